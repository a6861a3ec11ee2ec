/*
 * Controls a COM movie recorder. Output file name, width, height and frames per second are
 * read-write properties. StartRecording takes a Scene, StopRecording takes nothing, and Recording
 * reports state. Options can be shown in a dialog or loaded from a stream. Each accessor takes a
 * slot, so the early-bound order is OutputFileName 7-8, OutputWidth 9-10, OutputHeight 11-12,
 * StartRecording 13, StopRecording 14, FramesPerSecond 15-16, Recording 17, ShowOptionsDialog 18
 * and LoadOptions 19. MovieRecorder shares the GUID and names MovieRecorderClass as coclass.
 */
namespace ZalroFenViewer
{
	
	
	/// <summary>
	/// Interface IMovieRecorder
	/// </summary>
	[System.Runtime.InteropServices.ComImportAttribute()]
	[System.Runtime.InteropServices.TypeLibTypeAttribute(System.Runtime.InteropServices.TypeLibTypeFlags.FDispatchable | System.Runtime.InteropServices.TypeLibTypeFlags.FDual | System.Runtime.InteropServices.TypeLibTypeFlags.FNonExtensible)]
	[System.Runtime.InteropServices.GuidAttribute("46B9B53A-5373-4306-9EF7-56E61760162F")]
	public interface IMovieRecorder
	{
		
		/// <summary>
		/// Interface IMovieRecorder
		/// </summary>
		[System.Runtime.InteropServices.DispIdAttribute(1)]
		string OutputFileName
		{
			// The getter returns a BSTR that is converted to a managed string and freed.
			[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
			[return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)]
			get;
			// The setter passes the managed string as a temporary BSTR, and a null string reaches
			// the object as a null pointer.
			[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
			[param: System.Runtime.InteropServices.InAttribute()] [param: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)]
			set;
		}
				
		/// <summary>
		/// Interface IMovieRecorder
		/// </summary>
		[System.Runtime.InteropServices.DispIdAttribute(2)]
		uint OutputWidth
		{
			// OutputWidth is a uint, so a negative int such as -1 must be cast and would arrive as
			// 4294967295.
			[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
			get;
			// The setter sits at slot 10 and passes the value in only.
			[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
			[param: System.Runtime.InteropServices.InAttribute()]
			set;
		}
				
		/// <summary>
		/// Interface IMovieRecorder
		/// </summary>
		[System.Runtime.InteropServices.DispIdAttribute(3)]
		uint OutputHeight
		{
			// OutputHeight has the same uint type and marshaling as OutputWidth, with its getter
			// at slot 11.
			[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
			get;
			// The setter sits at slot 12, just before StartRecording at 13.
			[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
			[param: System.Runtime.InteropServices.InAttribute()]
			set;
		}
				
		/// <summary>
		/// Interface IMovieRecorder
		/// </summary>
		[System.Runtime.InteropServices.DispIdAttribute(4)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		void StartRecording([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)] Scene Scene);
				
		/// <summary>
		/// Interface IMovieRecorder
		/// </summary>
		[System.Runtime.InteropServices.DispIdAttribute(5)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		void StopRecording();
				
		/// <summary>
		/// Interface IMovieRecorder
		/// </summary>
		[System.Runtime.InteropServices.DispIdAttribute(6)]
		float FramesPerSecond
		{
			// FramesPerSecond is a float, so a value such as 29.97 is representable. The
			// declaration sets no lower bound, so zero or negative values pass through unchanged.
			[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
			get;
			// The setter takes slot 16. Because FramesPerSecond is declared after the two
			// recording methods, its DispId 6 and its vtable position follow different sequences.
			[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
			[param: System.Runtime.InteropServices.InAttribute()]
			set;
		}
				
		/// <summary>
		/// Interface IMovieRecorder
		/// </summary>
		[System.Runtime.InteropServices.DispIdAttribute(7)]
		bool Recording
		{
			// Recording has no setter and marshals as a VARIANT_BOOL. It is the only way to read
			// state through this interface, since StartRecording and StopRecording return nothing.
			[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
			get;
		}
				
		/// <summary>
		/// Interface IMovieRecorder
		/// </summary>
		[System.Runtime.InteropServices.DispIdAttribute(8)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		bool ShowOptionsDialog([System.Runtime.InteropServices.InAttribute()] uint hWndParent, [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)] IStream optionStream);
				
		/// <summary>
		/// Interface IMovieRecorder
		/// </summary>
		[System.Runtime.InteropServices.DispIdAttribute(9)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		void LoadOptions([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)] IStream optionStream);
	}
	
	/// <summary>
	/// Coclass interface of MovieRecorderClass.
	/// </summary>
	[System.Runtime.InteropServices.ComImportAttribute()]
	[System.Runtime.InteropServices.GuidAttribute("46B9B53A-5373-4306-9EF7-56E61760162F")]
	[System.Runtime.InteropServices.CoClassAttribute(typeof(MovieRecorderClass))]
	public interface MovieRecorder : IMovieRecorder
	{
	}
}
