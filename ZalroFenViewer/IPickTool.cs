/*
 * Declares the call layout of a COM pick tool, which takes a Scene on Activate and then receives
 * window, key, mouse, wheel, double-click and frame events like the other tools. Each member is
 * given here in full because a ComImport interface builds its vtable only from its own
 * declarations. The listed order places Name at slot 7 and DoubleClick at 18. Any change to that
 * order breaks early-bound calls, while late-bound calls resolved by DispId would still reach the
 * right member. PickTool shares the GUID and names PickToolClass as coclass, so `new PickTool()`
 * asks COM to create that class.
 */
namespace ZalroFenViewer
{
	
	
	/// <summary>
	/// Interface IPickTool
	/// </summary>
	[System.Runtime.InteropServices.ComImportAttribute()]
	[System.Runtime.InteropServices.TypeLibTypeAttribute(System.Runtime.InteropServices.TypeLibTypeFlags.FDispatchable | System.Runtime.InteropServices.TypeLibTypeFlags.FDual | System.Runtime.InteropServices.TypeLibTypeFlags.FNonExtensible)]
	[System.Runtime.InteropServices.GuidAttribute("BA6EBBFE-4086-4F54-8B9C-4A8AC9A353C2")]
	public interface IPickTool : ITool
	{
		
		/// <summary>
		/// Interface IPickTool
		/// </summary>
		[System.Runtime.InteropServices.DispIdAttribute(1)]
		string Name
		{
			// Name is read-only and is returned as a BSTR that the marshaler frees after copying.
			// No member uses PreserveSig, so a failing HRESULT from the tool surfaces as a
			// COMException, and Activate's int result is the retval. Mouse positions are signed
			// ints, so negative values such as -5 can be passed.
			[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
			[return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)]
			get;
		}
				
		/// <summary>
		/// Interface IPickTool
		/// </summary>
		[System.Runtime.InteropServices.DispIdAttribute(3)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		int Activate([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)] Scene Scene);
				
		/// <summary>
		/// Interface IPickTool
		/// </summary>
		[System.Runtime.InteropServices.DispIdAttribute(4)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		void Deactivate();
				
		/// <summary>
		/// Interface IPickTool
		/// </summary>
		[System.Runtime.InteropServices.DispIdAttribute(5)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		void ActivateWindow([System.Runtime.InteropServices.InAttribute()] int Active);
				
		/// <summary>
		/// Interface IPickTool
		/// </summary>
		[System.Runtime.InteropServices.DispIdAttribute(6)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		void KeyDown([System.Runtime.InteropServices.InAttribute()] uint key);
				
		/// <summary>
		/// Interface IPickTool
		/// </summary>
		[System.Runtime.InteropServices.DispIdAttribute(7)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		void KeyUp([System.Runtime.InteropServices.InAttribute()] uint key);
				
		/// <summary>
		/// Interface IPickTool
		/// </summary>
		[System.Runtime.InteropServices.DispIdAttribute(8)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		void MouseDown([System.Runtime.InteropServices.InAttribute()] uint button, [System.Runtime.InteropServices.InAttribute()] int X, [System.Runtime.InteropServices.InAttribute()] int Y);
				
		/// <summary>
		/// Interface IPickTool
		/// </summary>
		[System.Runtime.InteropServices.DispIdAttribute(9)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		void MouseUp([System.Runtime.InteropServices.InAttribute()] uint button, [System.Runtime.InteropServices.InAttribute()] int X, [System.Runtime.InteropServices.InAttribute()] int Y);
				
		/// <summary>
		/// Interface IPickTool
		/// </summary>
		[System.Runtime.InteropServices.DispIdAttribute(10)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		void MouseMove([System.Runtime.InteropServices.InAttribute()] uint buttons, [System.Runtime.InteropServices.InAttribute()] int X, [System.Runtime.InteropServices.InAttribute()] int Y);
				
		/// <summary>
		/// Interface IPickTool
		/// </summary>
		[System.Runtime.InteropServices.DispIdAttribute(11)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		void MouseWheel([System.Runtime.InteropServices.InAttribute()] int delta);
				
		/// <summary>
		/// Interface IPickTool
		/// </summary>
		[System.Runtime.InteropServices.DispIdAttribute(12)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		void ProcessFrame([System.Runtime.InteropServices.InAttribute()] float frameTime);
				
		/// <summary>
		/// Interface IPickTool
		/// </summary>
		[System.Runtime.InteropServices.DispIdAttribute(14)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		void DoubleClick([System.Runtime.InteropServices.InAttribute()] uint button, [System.Runtime.InteropServices.InAttribute()] int X, [System.Runtime.InteropServices.InAttribute()] int Y);
	}
	
	/// <summary>
	/// Coclass interface of PickToolClass.
	/// </summary>
	[System.Runtime.InteropServices.ComImportAttribute()]
	[System.Runtime.InteropServices.GuidAttribute("BA6EBBFE-4086-4F54-8B9C-4A8AC9A353C2")]
	[System.Runtime.InteropServices.CoClassAttribute(typeof(PickToolClass))]
	public interface PickTool : IPickTool
	{
	}
}
