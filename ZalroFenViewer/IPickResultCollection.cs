/*
 * Holds sceneObject entries, each added with a double distance and read back by int position
 * through the indexer and get_distance. Both readers take an int index and Count is an int, unlike
 * the uint-based collections elsewhere, so the declaration puts no lower bound on the index.
 * PickResultCollection shares the GUID and names PickResultCollectionClass as coclass.
 */
namespace ZalroFenViewer
{
	
	
	/// <summary>
	/// Interface IPickResultCollection
	/// </summary>
	[System.Runtime.InteropServices.ComImportAttribute()]
	[System.Runtime.InteropServices.TypeLibTypeAttribute(System.Runtime.InteropServices.TypeLibTypeFlags.FDispatchable | System.Runtime.InteropServices.TypeLibTypeFlags.FDual | System.Runtime.InteropServices.TypeLibTypeFlags.FNonExtensible)]
	[System.Runtime.InteropServices.GuidAttribute("F138C0EA-7699-4BAE-BC70-C4F41A5F3965")]
	public interface IPickResultCollection
	{
		
		/// <summary>
		/// Interface IPickResultCollection
		/// </summary>
		[System.Runtime.InteropServices.DispIdAttribute(1)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		void Add([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)] sceneObject sceneObject, [System.Runtime.InteropServices.InAttribute()] double distance);
				
		/// <summary>
		/// Interface IPickResultCollection
		/// </summary>
		[System.Runtime.InteropServices.DispIdAttribute(2)]
		int Count
		{
			// Count is declared after Add, so its getter is slot 8, with Add at 7, the indexer at
			// 9 and get_distance at 10.
			[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
			get;
		}
				
		/// <summary>
		/// Interface IPickResultCollection
		/// </summary>
		[System.Runtime.InteropServices.DispIdAttribute(3)]
		sceneObject this[[System.Runtime.InteropServices.InAttribute()] int index]
		{
			// The indexer returns a sceneObject interface pointer, while get_distance is a plain
			// method rather than an indexed property, so callers invoke it with the same int index
			// they pass here.
			[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
			[return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)]
			get;
		}
				
		/// <summary>
		/// Interface IPickResultCollection
		/// </summary>
		[System.Runtime.InteropServices.DispIdAttribute(4)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		double get_distance([System.Runtime.InteropServices.InAttribute()] int index);
	}
	
	/// <summary>
	/// Coclass interface of PickResultCollectionClass.
	/// </summary>
	[System.Runtime.InteropServices.ComImportAttribute()]
	[System.Runtime.InteropServices.GuidAttribute("F138C0EA-7699-4BAE-BC70-C4F41A5F3965")]
	[System.Runtime.InteropServices.CoClassAttribute(typeof(PickResultCollectionClass))]
	public interface PickResultCollection : IPickResultCollection
	{
	}
}
