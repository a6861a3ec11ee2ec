/*
 * Exposes a COM collection of Map objects with uint indexing, Add, and three lookups.
 * FindLayerByID returns a Layer, GetMapOfLayer returns the Map for a layer ID, and GetByID returns
 * a Map by its own ID. Layer IDs and map IDs are both uint, so the type system will not stop a
 * layer ID from being passed to GetByID. MapCollection shares the GUID and names
 * MapCollectionClass as coclass.
 */
namespace ZalroFenViewer
{
	
	
	/// <summary>
	/// Interface IMapCollection
	/// </summary>
	[System.Runtime.InteropServices.ComImportAttribute()]
	[System.Runtime.InteropServices.TypeLibTypeAttribute(System.Runtime.InteropServices.TypeLibTypeFlags.FDispatchable | System.Runtime.InteropServices.TypeLibTypeFlags.FDual | System.Runtime.InteropServices.TypeLibTypeFlags.FNonExtensible)]
	[System.Runtime.InteropServices.GuidAttribute("3BDB9FB9-72A7-4561-8F74-6AF88E4C5AC3")]
	public interface IMapCollection
	{
		
		/// <summary>
		/// Interface IMapCollection
		/// </summary>
		[System.Runtime.InteropServices.DispIdAttribute(1)]
		uint Count
		{
			// Count sits at slot 7, followed by the indexer getter at 8, Add 9, FindLayerByID 10,
			// GetMapOfLayer 11 and GetByID 12.
			[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
			get;
		}
				
		/// <summary>
		/// Interface IMapCollection
		/// </summary>
		[System.Runtime.InteropServices.DispIdAttribute(2)]
		Map this[[System.Runtime.InteropServices.InAttribute()] uint index]
		{
			// The indexer returns a Map interface pointer. With no PreserveSig, a position the COM
			// object rejects surfaces as a COMException, while a null pointer it returns comes
			// back as null.
			[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
			[return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)]
			get;
		}
				
		/// <summary>
		/// Interface IMapCollection
		/// </summary>
		[System.Runtime.InteropServices.DispIdAttribute(3)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		void Add([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)] Map value);
				
		/// <summary>
		/// Interface IMapCollection
		/// </summary>
		[System.Runtime.InteropServices.DispIdAttribute(4)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		[return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)]
		Layer FindLayerByID([System.Runtime.InteropServices.InAttribute()] uint ID);
				
		/// <summary>
		/// Interface IMapCollection
		/// </summary>
		[System.Runtime.InteropServices.DispIdAttribute(5)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		[return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)]
		Map GetMapOfLayer([System.Runtime.InteropServices.InAttribute()] uint layerID);
				
		/// <summary>
		/// Interface IMapCollection
		/// </summary>
		[System.Runtime.InteropServices.DispIdAttribute(6)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		[return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)]
		Map GetByID([System.Runtime.InteropServices.InAttribute()] uint mapID);
	}
	
	/// <summary>
	/// Coclass interface of MapCollectionClass.
	/// </summary>
	[System.Runtime.InteropServices.ComImportAttribute()]
	[System.Runtime.InteropServices.GuidAttribute("3BDB9FB9-72A7-4561-8F74-6AF88E4C5AC3")]
	[System.Runtime.InteropServices.CoClassAttribute(typeof(MapCollectionClass))]
	public interface MapCollection : IMapCollection
	{
	}
}
