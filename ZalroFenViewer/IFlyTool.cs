/*
 * Defines the early-bound and dispatch layout the runtime uses to call a COM fly tool. ITool is
 * listed as a base, but a ComImport interface gets vtable slots only from the members it declares
 * itself, so all members are declared here in full. The order is Name, Activate, Deactivate,
 * ActivateWindow, KeyDown, KeyUp, MouseDown, MouseUp, MouseMove, MouseWheel, ProcessFrame and
 * DoubleClick, at slots 7 through 18 after IUnknown and IDispatch. Inserting, dropping or
 * reordering a member shifts every later slot and sends calls to the wrong native method. FlyTool
 * shares the GUID and names FlyToolClass as coclass, so `new FlyTool()` creates the object.
 */
namespace ZalroFenViewer
{
	
	
	/// <summary>
	/// The FlyTool.
	/// </summary>
	[System.Runtime.InteropServices.ComImportAttribute()]
	[System.Runtime.InteropServices.TypeLibTypeAttribute(System.Runtime.InteropServices.TypeLibTypeFlags.FDispatchable | System.Runtime.InteropServices.TypeLibTypeFlags.FDual | System.Runtime.InteropServices.TypeLibTypeFlags.FNonExtensible)]
	[System.Runtime.InteropServices.GuidAttribute("5EDD5C52-FE21-43CF-93F0-51AFB6ECA58A")]
	public interface IFlyTool : ITool
	{
		
		/// <summary>
		/// The FlyTool.
		/// </summary>
		[System.Runtime.InteropServices.DispIdAttribute(1)]
		string Name
		{
			// Name is get-only and marshaled as a BSTR. Because it holds slot 7, anything added
			// above it would shift Activate and every input handler. Activate's int is the
			// method's retval; with no PreserveSig, the HRESULT itself becomes a COMException on
			// failure.
			[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
			[return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)]
			get;
		}
				
		/// <summary>
		/// The FlyTool.
		/// </summary>
		[System.Runtime.InteropServices.DispIdAttribute(3)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		int Activate([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)] Scene Scene);
				
		/// <summary>
		/// The FlyTool.
		/// </summary>
		[System.Runtime.InteropServices.DispIdAttribute(4)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		void Deactivate();
				
		/// <summary>
		/// The FlyTool.
		/// </summary>
		[System.Runtime.InteropServices.DispIdAttribute(5)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		void ActivateWindow([System.Runtime.InteropServices.InAttribute()] int Active);
				
		/// <summary>
		/// The FlyTool.
		/// </summary>
		[System.Runtime.InteropServices.DispIdAttribute(6)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		void KeyDown([System.Runtime.InteropServices.InAttribute()] uint key);
				
		/// <summary>
		/// The FlyTool.
		/// </summary>
		[System.Runtime.InteropServices.DispIdAttribute(7)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		void KeyUp([System.Runtime.InteropServices.InAttribute()] uint key);
				
		/// <summary>
		/// The FlyTool.
		/// </summary>
		[System.Runtime.InteropServices.DispIdAttribute(8)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		void MouseDown([System.Runtime.InteropServices.InAttribute()] uint button, [System.Runtime.InteropServices.InAttribute()] int X, [System.Runtime.InteropServices.InAttribute()] int Y);
				
		/// <summary>
		/// The FlyTool.
		/// </summary>
		[System.Runtime.InteropServices.DispIdAttribute(9)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		void MouseUp([System.Runtime.InteropServices.InAttribute()] uint button, [System.Runtime.InteropServices.InAttribute()] int X, [System.Runtime.InteropServices.InAttribute()] int Y);
				
		/// <summary>
		/// The FlyTool.
		/// </summary>
		[System.Runtime.InteropServices.DispIdAttribute(10)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		void MouseMove([System.Runtime.InteropServices.InAttribute()] uint buttons, [System.Runtime.InteropServices.InAttribute()] int X, [System.Runtime.InteropServices.InAttribute()] int Y);
				
		/// <summary>
		/// The FlyTool.
		/// </summary>
		[System.Runtime.InteropServices.DispIdAttribute(11)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		void MouseWheel([System.Runtime.InteropServices.InAttribute()] int delta);
				
		/// <summary>
		/// The FlyTool.
		/// </summary>
		[System.Runtime.InteropServices.DispIdAttribute(12)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		void ProcessFrame([System.Runtime.InteropServices.InAttribute()] float frameTime);
				
		/// <summary>
		/// The FlyTool.
		/// </summary>
		[System.Runtime.InteropServices.DispIdAttribute(14)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		void DoubleClick([System.Runtime.InteropServices.InAttribute()] uint button, [System.Runtime.InteropServices.InAttribute()] int X, [System.Runtime.InteropServices.InAttribute()] int Y);
	}
	
	/// <summary>
	/// Coclass interface of FlyToolClass.
	/// </summary>
	[System.Runtime.InteropServices.ComImportAttribute()]
	[System.Runtime.InteropServices.GuidAttribute("5EDD5C52-FE21-43CF-93F0-51AFB6ECA58A")]
	[System.Runtime.InteropServices.CoClassAttribute(typeof(FlyToolClass))]
	public interface FlyTool : IFlyTool
	{
	}
}
