/*
 * Declares managed wrappers for COM classes of a 3D scene viewer, along with fixed-layout value
 * structures. Each class is marked ComImport with a CLSID in its Guid attribute, so creating one
 * with new asks COM to create the registered object. Every extern member has no managed body; the
 * runtime forwards each call to the COM object through the interfaces that class lists. The
 * control class also raises events, which the runtime wires to the COM connection point of its
 * source interface. The walk and zoom tool classes expose the same input members under the same
 * dispatch IDs.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
namespace ZalroFenViewer
{
	/// <summary>
	/// FControl flags this coclass as a control in the type library. ClassInterface None stops the
	/// runtime from generating a class interface, so only the listed interfaces are exposed.
	/// ComSourceInterfaces takes a NUL-separated list of full interface names, which is why the
	/// string ends in two NUL characters.
	/// </summary>
	[ComImport, Guid("747BC773-BBAF-483D-B6D1-8770B322265F"), TypeLibType(TypeLibTypeFlags.FCanCreate | TypeLibTypeFlags.FControl), ClassInterface(ClassInterfaceType.None), ComSourceInterfaces("ZalroFenViewer.ISceneViewerControlEvents\0\0")]
	public class SceneViewerControlClass : ISceneViewerControl, SceneViewerControl, ISceneViewerControlEvents_Event
	{
		/// <summary>
		/// Both strings are marshaled one way as BSTR values, so the COM side receives its own
		/// copies for the length of the call.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(1)]
		public virtual extern void LoadScene([In, MarshalAs(UnmanagedType.BStr)] string Location, [In, MarshalAs(UnmanagedType.BStr)] string xml);

		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(2)]
		public virtual extern void LoadModel([In, MarshalAs(UnmanagedType.BStr)] string filename);

		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(3)]
		public virtual extern void Initialize();

		/// <summary>
		/// Has a getter only. The returned wrapper is the Scene type that WalkToolClass.Activate
		/// and ZoomToolClass.Activate take, so a host can pass this value straight to a tool.
		/// </summary>
		[DispId(4)]
		public virtual extern Scene Scene { [MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.Interface)] get; }

		[DispId(5)]
		public virtual extern IToolCollection Tools { [MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.Interface)] get; }

		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(6)]
		public virtual extern void ZoomFullExtent();

		/// <summary>
		/// Readable and writable. The setter marshals the assigned object as an interface pointer,
		/// so any object implementing ITool can be handed to the COM side.
		/// </summary>
		[DispId(7)]
		public virtual extern ITool CurrentTool { [MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.Interface)] get; [MethodImpl(MethodImplOptions.InternalCall)] [param: In, MarshalAs(UnmanagedType.Interface)] set; }

		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(8)]
		public virtual extern void PauseRendering();

		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(9)]
		public virtual extern void ResumeRendering();

		[DispId(10)]
		public virtual extern Map ActiveMap { [MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.Interface)] get; [MethodImpl(MethodImplOptions.InternalCall)] [param: In, MarshalAs(UnmanagedType.Interface)] set; }

		/// <summary>
		/// Each DispId here identifies the member to late-bound callers that go through IDispatch,
		/// so these numbers must stay in step with the COM type library.
		/// </summary>
		[DispId(11)]
		public virtual extern bool ShowDebugInfo { [MethodImpl(MethodImplOptions.InternalCall)] get; [MethodImpl(MethodImplOptions.InternalCall)] [param: In] set; }

		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(12)]
		public virtual extern void RenderOneFrame([In] float elapsedTime);

		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(13)]
		public virtual extern void ForceTimeSinceLastFrame([In] float timeSinceLastFrame);

		[DispId(14)]
		public virtual extern bool ShowCompass { [MethodImpl(MethodImplOptions.InternalCall)] get; [MethodImpl(MethodImplOptions.InternalCall)] [param: In] set; }

		[DispId(15)]
		public virtual extern bool ShowLocationInfo { [MethodImpl(MethodImplOptions.InternalCall)] get; [MethodImpl(MethodImplOptions.InternalCall)] [param: In] set; }

		[DispId(16)]
		public virtual extern bool SolidGround { [MethodImpl(MethodImplOptions.InternalCall)] get; [MethodImpl(MethodImplOptions.InternalCall)] [param: In] set; }

		[DispId(17)]
		public virtual extern bool UseNullRenderer { [MethodImpl(MethodImplOptions.InternalCall)] get; [MethodImpl(MethodImplOptions.InternalCall)] [param: In] set; }

		[DispId(18)]
		public virtual extern bool Wireframe { [MethodImpl(MethodImplOptions.InternalCall)] get; [MethodImpl(MethodImplOptions.InternalCall)] [param: In] set; }

		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(19)]
		public virtual extern void CloseScene();

		/// <summary>
		/// Has no setter, so managed code can only read this flag and cannot assign it.
		/// </summary>
		[DispId(20)]
		public virtual extern bool RenderingPaused { [MethodImpl(MethodImplOptions.InternalCall)] get; }

		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(21)]
		public virtual extern void LogMessage([In, MarshalAs(UnmanagedType.BStr)] string message);

		/// <summary>
		/// Typed double, unlike the float PriorityMultiplier below, so callers must convert values
		/// to the matching type.
		/// </summary>
		[DispId(22)]
		public virtual extern double FarClipDistance { [MethodImpl(MethodImplOptions.InternalCall)] get; [MethodImpl(MethodImplOptions.InternalCall)] [param: In] set; }

		[DispId(23)]
		public virtual extern float PriorityMultiplier { [MethodImpl(MethodImplOptions.InternalCall)] get; [MethodImpl(MethodImplOptions.InternalCall)] [param: In] set; }

		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(24)]
		public virtual extern void ClosePackage();

		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(25)]
		public virtual extern void OpenPackage();

		/// <summary>
		/// The events of ISceneViewerControlEvents_Event; the host receives them through the
		/// connection point of ISceneViewerControlEvents instead.
		/// </summary>
		public virtual extern event ISceneViewerControlEvents_ObjectMouseDownEventHandler ObjectMouseDown;
		public virtual extern event ISceneViewerControlEvents_CameraPositionChangedEventHandler CameraPositionChanged;
		public virtual extern event ISceneViewerControlEvents_ActiveMapChangedEventHandler ActiveMapChanged;
		public virtual extern event ISceneViewerControlEvents_LoadStartedEventHandler LoadStarted;
		public virtual extern event ISceneViewerControlEvents_LoadingItemEventHandler LoadingItem;
		public virtual extern event ISceneViewerControlEvents_LoadedItemEventHandler LoadedItem;
		public virtual extern event ISceneViewerControlEvents_LoadFinishedEventHandler LoadFinished;
		public virtual extern event ISceneViewerControlEvents_SelectionChangedEventHandler SelectionChanged;
		public virtual extern event ISceneViewerControlEvents_FlyToFinishedEventHandler FlyToFinished;
		public virtual extern event ISceneViewerControlEvents_BeforeFrameEventHandler BeforeFrame;
		public virtual extern event ISceneViewerControlEvents_AfterFrameEventHandler AfterFrame;
		public virtual extern event ISceneViewerControlEvents_ResourceLoadFailedEventHandler ResourceLoadFailed;
		public virtual extern event ISceneViewerControlEvents_LayerOpacityChangedEventHandler LayerOpacityChanged;
		public virtual extern event ISceneViewerControlEvents_QueryFieldValueEventHandler QueryFieldValue;
		public virtual extern event ISceneViewerControlEvents_ObjectsPickedEventHandler ObjectsPicked;
	}

	/// <summary>
	/// A creatable coclass with no generated class interface, reached only through IVector3 and
	/// Vector3.
	/// </summary>
	[ComImport, TypeLibType(TypeLibTypeFlags.FCanCreate), Guid("7FAC83D2-9828-42F0-8286-96C8C535A855"), ClassInterface(ClassInterfaceType.None)]
	public class Vector3Class : IVector3, Vector3
	{
		/// <summary>
		/// X, Y and Z are read-only here. The members that take coordinates are Set, which passes
		/// all three values in a single call, and the arithmetic methods below.
		/// </summary>
		[DispId(1)]
		public virtual extern float X { [MethodImpl(MethodImplOptions.InternalCall)] get; }

		[DispId(2)]
		public virtual extern float Y { [MethodImpl(MethodImplOptions.InternalCall)] get; }

		[DispId(3)]
		public virtual extern float Z { [MethodImpl(MethodImplOptions.InternalCall)] get; }

		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(4)]
		public virtual extern void Set([In] float X, [In] float Y, [In] float Z);

		/// <summary>
		/// Returns all three components through out parameters. One crossing into COM replaces
		/// three separate property reads.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(5)]
		public virtual extern void Query(out float X, out float Y, out float Z);

		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(6)]
		public virtual extern void Normalize();

		/// <summary>
		/// The result comes back as an interface pointer wrapped as a Vector3 and is not tied to
		/// this managed instance.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(7)]
		[return: MarshalAs(UnmanagedType.Interface)]
		public virtual extern Vector3 Clone();

		/// <summary>
		/// The argument is marshaled as an interface pointer. The result is wrapped the same way as
		/// the return value of Clone.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(9)]
		[return: MarshalAs(UnmanagedType.Interface)]
		public virtual extern Vector3 Add([In, MarshalAs(UnmanagedType.Interface)] Vector3 v);

		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(10)]
		[return: MarshalAs(UnmanagedType.Interface)]
		public virtual extern Vector3 Subtract([In, MarshalAs(UnmanagedType.Interface)] Vector3 v);
	}

	/// <summary>
	/// Lists the same members with the same dispatch IDs as ZoomToolClass, so late-bound code can
	/// drive either tool with identical calls.
	/// </summary>
	[ComImport, TypeLibType(TypeLibTypeFlags.FCanCreate), Guid("E0F71C32-C49A-49DC-9CDA-F086321A5324"), ClassInterface(ClassInterfaceType.None)]
	public class WalkToolClass : IWalkTool, WalkTool
	{
		[DispId(1)]
		public virtual extern string Name { [MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.BStr)] get; }

		/// <summary>
		/// Takes the Scene object, as exposed by SceneViewerControlClass.Scene, and returns an int
		/// from the COM side.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(3)]
		public virtual extern int Activate([In, MarshalAs(UnmanagedType.Interface)] Scene Scene);

		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(4)]
		public virtual extern void Deactivate();

		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(5)]
		public virtual extern void ActivateWindow([In] int Active);

		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(6)]
		public virtual extern void KeyDown([In] uint key);

		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(7)]
		public virtual extern void KeyUp([In] uint key);

		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(8)]
		public virtual extern void MouseDown([In] uint button, [In] int X, [In] int Y);

		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(9)]
		public virtual extern void MouseUp([In] uint button, [In] int X, [In] int Y);

		/// <summary>
		/// The first parameter is named buttons rather than button, unlike MouseDown and MouseUp.
		/// Coordinates are signed ints in all three mouse methods.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(10)]
		public virtual extern void MouseMove([In] uint buttons, [In] int X, [In] int Y);

		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(11)]
		public virtual extern void MouseWheel([In] int delta);

		/// <summary>
		/// The frame time is passed by value as a single-precision float.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(12)]
		public virtual extern void ProcessFrame([In] float frameTime);

		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(14)]
		public virtual extern void DoubleClick([In] uint button, [In] int X, [In] int Y);
	}

	/// <summary>
	/// Same member layout as WalkToolClass. The only differences are its CLSID and the interfaces
	/// it lists.
	/// </summary>
	[ComImport, TypeLibType(TypeLibTypeFlags.FCanCreate), ClassInterface(ClassInterfaceType.None), Guid("4D38547D-ABB2-42EC-A816-92E3827BD58C")]
	public class ZoomToolClass : IZoomTool, ZoomTool
	{
		[DispId(1)]
		public virtual extern string Name { [MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.BStr)] get; }

		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(3)]
		public virtual extern int Activate([In, MarshalAs(UnmanagedType.Interface)] Scene Scene);

		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(4)]
		public virtual extern void Deactivate();

		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(5)]
		public virtual extern void ActivateWindow([In] int Active);

		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(6)]
		public virtual extern void KeyDown([In] uint key);

		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(7)]
		public virtual extern void KeyUp([In] uint key);

		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(8)]
		public virtual extern void MouseDown([In] uint button, [In] int X, [In] int Y);

		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(9)]
		public virtual extern void MouseUp([In] uint button, [In] int X, [In] int Y);

		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(10)]
		public virtual extern void MouseMove([In] uint buttons, [In] int X, [In] int Y);

		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(11)]
		public virtual extern void MouseWheel([In] int delta);

		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(12)]
		public virtual extern void ProcessFrame([In] float frameTime);

		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(14)]
		public virtual extern void DoubleClick([In] uint button, [In] int X, [In] int Y);
	}

	/// <summary>
	/// Holds one 64-bit value split into two unsigned 32-bit halves. Pack 4 keeps it 4-byte aligned
	/// where a single ulong would want 8. To rebuild the value, use ((ulong)dwHighDateTime &lt;&lt;
	/// 32) | dwLowDateTime; for example, high 1 and low 5 give 4294967301.
	/// </summary>
	[StructLayout(LayoutKind.Sequential, Pack = 4)]
	public struct _FILETIME
	{
		public uint dwLowDateTime;
		public uint dwHighDateTime;
	}

	/// <summary>
	/// Wraps one signed 64-bit field. Sequential layout with Pack 8 gives it the size and alignment
	/// of a plain long.
	/// </summary>
	[StructLayout(LayoutKind.Sequential, Pack = 8)]
	public struct _LARGE_INTEGER
	{
		public long QuadPart;
	}

	/// <summary>
	/// The unsigned counterpart of _LARGE_INTEGER, with the same 8-byte size and alignment.
	/// </summary>
	[StructLayout(LayoutKind.Sequential, Pack = 8)]
	public struct _ULARGE_INTEGER
	{
		public ulong QuadPart;
	}

	/// <summary>
	/// Fields are laid out in declaration order with up to 8-byte alignment, so reordering or
	/// retyping a field moves every later offset.
	/// </summary>
	[StructLayout(LayoutKind.Sequential, Pack = 8)]
	public struct tagSTATSTG
	{
		/// <summary>
		/// Marshaled as a pointer to a NUL-terminated UTF-16 string, so it takes pointer size in
		/// the struct: 4 bytes in a 32-bit process, 8 in a 64-bit one.
		/// </summary>
		[MarshalAs(UnmanagedType.LPWStr)]
		public string pwcsName;
		public uint type;
		/// <summary>
		/// Aligned to 8 bytes. In a 64-bit process, pwcsName (8 bytes) plus type (4 bytes) end at
		/// offset 12, so 4 padding bytes put cbSize at offset 16. In a 32-bit process it starts at
		/// offset 8 with no padding.
		/// </summary>
		public _ULARGE_INTEGER cbSize;
		/// <summary>
		/// The three _FILETIME fields use 4-byte alignment, so they follow each other with no gaps,
		/// 8 bytes each.
		/// </summary>
		public _FILETIME mtime;
		public _FILETIME ctime;
		public _FILETIME atime;
		public uint grfMode;
		public uint grfLocksSupported;
		/// <summary>
		/// The Guid is stored inline as 16 bytes, not as a pointer.
		/// </summary>
		public Guid clsid;
		public uint grfStateBits;
		public uint reserved;
	}
}
