using System;
using System.Runtime.InteropServices;
using ZalroFenViewer;

namespace ZalroFenViewer
{
	/// <summary>
	/// Interface defining the main properties of a map layer collection.
	/// </summary>
	[System.Runtime.InteropServices.GuidAttribute("B0696C5F-E461-4FF0-89D6-75B1FC498665")]
	[System.Runtime.InteropServices.ComImport]
	[TypeLibType(TypeLibTypeFlags.FCanCreate)]
	[System.Runtime.InteropServices.ClassInterfaceAttribute(
		System.Runtime.InteropServices.ClassInterfaceType.None)]
	public class MapCollectionClass : IMapCollection, MapCollection
	{
		/// <summary>
		/// Gets the number of items in the collection.
		/// </summary>
		[DispId(1)]
		public virtual extern UInt32 Count
		{
			get;
		}

		/// <summary>
		/// Gets the item at the given zero-based index.
		/// </summary>
		[DispId(2)]
		public virtual extern Map this[[In] UInt32 index]
		{
			[return: MarshalAs(UnmanagedType.Interface)]
			get;
		}

		/// <summary>
		/// Adds a map to the collection.
		/// </summary>
		[DispId(3)]
		public virtual extern void Add(
			[In, MarshalAs(UnmanagedType.Interface)] 
			Map value);

		/// <summary>
		/// Finds the layer that has the given identifier.
		/// </summary>
		[DispId(4)]
		[return: MarshalAs(UnmanagedType.Interface)]
		public virtual extern Layer FindLayerByID(
			[In] 
			UInt32 ID);

		/// <summary>
		/// Gets the map that holds the layer with the given identifier.
		/// </summary>
		[DispId(5)]
		[return: MarshalAs(UnmanagedType.Interface)]
		public virtual extern Map GetMapOfLayer(
			[In] 
			UInt32 layerID);

		/// <summary>
		/// Gets the map that has the given identifier.
		/// </summary>
		[DispId(6)]
		[return: MarshalAs(UnmanagedType.Interface)]
		public virtual extern Map GetByID(
			[In] 
			UInt32 mapID);
	}
}
