/*
 * Wraps a COM-created tool that takes a Scene in Activate and then receives Deactivate, an
 * ActivateWindow flag, key codes, mouse button and X,Y positions, wheel deltas, double clicks and
 * per-frame ProcessFrame ticks. FlyToolClass carries FCanCreate and the class GUID, so `new
 * FlyToolClass()` or `new FlyTool()` asks COM to create the object. Each extern member is routed
 * through IFlyTool, which is listed first and is therefore the default interface.
 * ClassInterfaceType.None stops the runtime from generating a class interface, so there is no
 * second layout to keep in step. The DispIds mirror IFlyTool's and need not be contiguous.
 */
namespace ZalroFenViewer
{
	
	
	/// <summary>
	/// The FlyTool.
	/// </summary>
	[System.Runtime.InteropServices.ComImportAttribute()]
	[System.Runtime.InteropServices.TypeLibTypeAttribute(System.Runtime.InteropServices.TypeLibTypeFlags.FCanCreate)]
	[System.Runtime.InteropServices.ClassInterfaceAttribute(System.Runtime.InteropServices.ClassInterfaceType.None)]
	[System.Runtime.InteropServices.GuidAttribute("6FBE0B31-63DC-422E-A825-1416232313EB")]
	public class FlyToolClass : IFlyTool, FlyTool
	{
		
		/// <summary>
		/// The FlyTool.
		/// </summary>
		[System.Runtime.InteropServices.DispIdAttribute(1)]
		public virtual extern string Name
		{
			// Name comes back as a BSTR, which the marshaler converts into a managed string and
			// then releases, so callers get an ordinary string with no native memory to free. The
			// property is read-only, and IFlyTool declares no setter slot for it.
			[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
			[return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)]
			get;
		}
				
		/// <summary>
		/// The FlyTool.
		/// </summary>
		[System.Runtime.InteropServices.DispIdAttribute(3)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		public virtual extern int Activate([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)] Scene Scene);
				
		/// <summary>
		/// The FlyTool.
		/// </summary>
		[System.Runtime.InteropServices.DispIdAttribute(4)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		public virtual extern void Deactivate();
				
		/// <summary>
		/// The FlyTool.
		/// </summary>
		[System.Runtime.InteropServices.DispIdAttribute(5)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		public virtual extern void ActivateWindow([System.Runtime.InteropServices.InAttribute()] int Active);
				
		/// <summary>
		/// The FlyTool.
		/// </summary>
		[System.Runtime.InteropServices.DispIdAttribute(6)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		public virtual extern void KeyDown([System.Runtime.InteropServices.InAttribute()] uint key);
				
		/// <summary>
		/// The FlyTool.
		/// </summary>
		[System.Runtime.InteropServices.DispIdAttribute(7)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		public virtual extern void KeyUp([System.Runtime.InteropServices.InAttribute()] uint key);
				
		/// <summary>
		/// The FlyTool.
		/// </summary>
		[System.Runtime.InteropServices.DispIdAttribute(8)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		public virtual extern void MouseDown([System.Runtime.InteropServices.InAttribute()] uint button, [System.Runtime.InteropServices.InAttribute()] int X, [System.Runtime.InteropServices.InAttribute()] int Y);
				
		/// <summary>
		/// The FlyTool.
		/// </summary>
		[System.Runtime.InteropServices.DispIdAttribute(9)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		public virtual extern void MouseUp([System.Runtime.InteropServices.InAttribute()] uint button, [System.Runtime.InteropServices.InAttribute()] int X, [System.Runtime.InteropServices.InAttribute()] int Y);
				
		/// <summary>
		/// The FlyTool.
		/// </summary>
		[System.Runtime.InteropServices.DispIdAttribute(10)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		public virtual extern void MouseMove([System.Runtime.InteropServices.InAttribute()] uint buttons, [System.Runtime.InteropServices.InAttribute()] int X, [System.Runtime.InteropServices.InAttribute()] int Y);
				
		/// <summary>
		/// The FlyTool.
		/// </summary>
		[System.Runtime.InteropServices.DispIdAttribute(11)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		public virtual extern void MouseWheel([System.Runtime.InteropServices.InAttribute()] int delta);
				
		/// <summary>
		/// The FlyTool.
		/// </summary>
		[System.Runtime.InteropServices.DispIdAttribute(12)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		public virtual extern void ProcessFrame([System.Runtime.InteropServices.InAttribute()] float frameTime);
				
		/// <summary>
		/// The FlyTool.
		/// </summary>
		[System.Runtime.InteropServices.DispIdAttribute(14)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		public virtual extern void DoubleClick([System.Runtime.InteropServices.InAttribute()] uint button, [System.Runtime.InteropServices.InAttribute()] int X, [System.Runtime.InteropServices.InAttribute()] int Y);
	}
}
