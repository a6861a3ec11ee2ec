/*
 * Declares an ordered collection of Layer objects held by a COM object. It uses uint positions for
 * the indexer, Insert and Move, offers lookup by layer ID through GetByID, and returns a signed
 * int from IndexOf. SuspendUpdate and ResumeUpdate sit at DispIds 7 and 8, and nothing in these
 * declarations makes a caller pair them. Layers cross as interface pointers, so Add, Remove,
 * Insert, Move and IndexOf pass the COM object itself. LayerCollection shares the GUID and names
 * LayerCollectionClass as coclass.
 */
namespace ZalroFenViewer
{
	
	
	/// <summary>
	/// Interface ILayerCollection
	/// </summary>
	[System.Runtime.InteropServices.ComImportAttribute()]
	[System.Runtime.InteropServices.TypeLibTypeAttribute(System.Runtime.InteropServices.TypeLibTypeFlags.FDispatchable | System.Runtime.InteropServices.TypeLibTypeFlags.FDual | System.Runtime.InteropServices.TypeLibTypeFlags.FNonExtensible)]
	[System.Runtime.InteropServices.GuidAttribute("3160FDB4-76A9-4C12-8AE4-BC7B3C953DD6")]
	public interface ILayerCollection
	{
		
		/// <summary>
		/// Interface ILayerCollection
		/// </summary>
		[System.Runtime.InteropServices.DispIdAttribute(1)]
		uint Count
		{
			// Count is a uint while IndexOf returns an int, so comparing the two needs a cast.
			// With a Count of 0, Count - 1 wraps to 4294967295 rather than -1.
			[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
			get;
		}
				
		/// <summary>
		/// Interface ILayerCollection
		/// </summary>
		[System.Runtime.InteropServices.DispIdAttribute(2)]
		Layer this[[System.Runtime.InteropServices.InAttribute()] uint index]
		{
			// The indexer getter occupies slot 8 after Count at 7, followed by Add 9, GetByID 10,
			// Remove 11, Insert 12, SuspendUpdate 13, ResumeUpdate 14, Move 15 and IndexOf 16.
			// Each Layer it returns is a runtime callable wrapper, whose native reference is
			// released when the wrapper is collected or passed to Marshal.ReleaseComObject.
			[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
			[return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)]
			get;
		}
				
		/// <summary>
		/// Interface ILayerCollection
		/// </summary>
		[System.Runtime.InteropServices.DispIdAttribute(3)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		void Add([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)] Layer value);
				
		/// <summary>
		/// Interface ILayerCollection
		/// </summary>
		[System.Runtime.InteropServices.DispIdAttribute(4)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		[return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)]
		Layer GetByID([System.Runtime.InteropServices.InAttribute()] uint ID);
				
		/// <summary>
		/// Interface ILayerCollection
		/// </summary>
		[System.Runtime.InteropServices.DispIdAttribute(5)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		void Remove([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)] Layer pVal);
				
		/// <summary>
		/// Interface ILayerCollection
		/// </summary>
		[System.Runtime.InteropServices.DispIdAttribute(6)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		void Insert([System.Runtime.InteropServices.InAttribute()] uint index, [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)] Layer pVal);
				
		/// <summary>
		/// Interface ILayerCollection
		/// </summary>
		[System.Runtime.InteropServices.DispIdAttribute(7)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		void SuspendUpdate();
				
		/// <summary>
		/// Interface ILayerCollection
		/// </summary>
		[System.Runtime.InteropServices.DispIdAttribute(8)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		void ResumeUpdate();
				
		/// <summary>
		/// Interface ILayerCollection
		/// </summary>
		[System.Runtime.InteropServices.DispIdAttribute(9)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		void Move([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)] Layer pVal, [System.Runtime.InteropServices.InAttribute()] uint newIndex);
				
		/// <summary>
		/// Interface ILayerCollection
		/// </summary>
		[System.Runtime.InteropServices.DispIdAttribute(10)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		int IndexOf([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)] Layer pVal);
	}
	
	/// <summary>
	/// Coclass interface of LayerCollectionClass.
	/// </summary>
	[System.Runtime.InteropServices.ComImportAttribute()]
	[System.Runtime.InteropServices.GuidAttribute("3160FDB4-76A9-4C12-8AE4-BC7B3C953DD6")]
	[System.Runtime.InteropServices.CoClassAttribute(typeof(LayerCollectionClass))]
	public interface LayerCollection : ILayerCollection
	{
	}
}
