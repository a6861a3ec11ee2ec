using System;
using System.Runtime.InteropServices;
using ZalroFenViewer;

namespace ZalroFenViewer
{
	/// <summary>
	/// Interface defining the main properties of a layer collection.
	/// </summary>
	[System.Runtime.InteropServices.GuidAttribute("916B6D53-2681-4C67-846D-CC032649D503")]
	[System.Runtime.InteropServices.ComImport]
	[TypeLibType(TypeLibTypeFlags.FCanCreate)]
	[System.Runtime.InteropServices.ClassInterfaceAttribute(
		System.Runtime.InteropServices.ClassInterfaceType.None)]
	public class LayerCollectionClass : ILayerCollection, LayerCollection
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
		public virtual extern Layer this[[In] UInt32 index]
		{
			[return: MarshalAs(UnmanagedType.Interface)]
			get;
		}

		/// <summary>
		/// Adds an instance of a layer to the collection of layers.
		/// </summary>
		/// <param name="value">The layer to add to the collection of layers.</param>
		/// <seealso cref="Remove"/>
		[DispId(3)]
		public virtual extern void Add([In, MarshalAs(UnmanagedType.Interface)] Layer value);

		/// <summary>
		/// Gets the layer that has the same identifier that <paramref name="ID"/> in the collection.
		/// </summary>
		/// <param name="ID">The identifier of the layer item to get.</param>
		/// <remarks>
		/// The behavior is indeterminate when the index id not in the valid range and the operation fails without error.
		/// </remarks>
		[DispId(4)]
		[return: MarshalAs(UnmanagedType.Interface)]
		public virtual extern Layer GetByID([In] UInt32 ID);

		/// <summary>
		/// Removes a layer from the collection of layers.
		/// </summary>
		/// <param name="pVal">The layer to remove from the collection of layers.</param>
		/// <remarks>
		/// An exception is thrown if the operation failed.
		/// </remarks>
		[DispId(5)]
		public virtual extern void Remove([In, MarshalAs(UnmanagedType.Interface)] Layer pVal);

		/// <summary>
		/// Inserts an instance of a layer to the collection of layers at the specified 
		/// index.
		/// </summary>
		/// <param name="index">The index at which to insert 'pVal'.</param>
		/// <param name="pVal">The object to insert.</param>
		[DispId(6)]
		public virtual extern void Insert([In] UInt32 index, [In, MarshalAs(UnmanagedType.Interface)] Layer pVal);

		/// <summary>
		/// Suspends the repaint of the map in which the collection belongs.
		/// </summary>
		/// <remarks>
		/// The method is called before several modifications in the collection and the repaint
		/// won't follow any modification before <see cref="ResumeUpdate"/> is called.<br></br>
		/// The method is ignored when the repaint is not accelerated.
		/// </remarks>
		[DispId(7)]
		public virtual extern void SuspendUpdate();

		/// <summary>
		/// Resumes a previously suspended repaint in the map in which the collection belongs.
		/// </summary>
		[DispId(8)]
		public virtual extern void ResumeUpdate();

		/// <summary>
		/// Moves a layer into another index.
		/// </summary>
		/// <param name="pVal">The layer insert.</param>
		/// <param name="newIndex">The index at which to insert 'pVal'.</param>
		[DispId(9)]
		public virtual extern void Move([In, MarshalAs(UnmanagedType.Interface)] Layer pVal, [In] UInt32 newIndex);

		/// <summary>
		/// Returns the index of the layer in the list, or -1 if not found.
		/// </summary>
		/// <param name="pVal">The item to search for an index.</param>
		[DispId(10)]
		public virtual extern Int32 IndexOf([In, MarshalAs(UnmanagedType.Interface)] Layer pVal);
	}
}
