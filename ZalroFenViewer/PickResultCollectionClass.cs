using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace ZalroFenViewer
{
	/// <summary>
	/// Interface defining the main properties of a pick result.
	/// </summary>
	[System.Runtime.InteropServices.GuidAttribute("709E1FFF-D0CE-4D98-B30F-AA79C3E40082")]
	[System.Runtime.InteropServices.ComImport]
	[TypeLibType(TypeLibTypeFlags.FCanCreate)]
	[System.Runtime.InteropServices.ClassInterfaceAttribute(
		System.Runtime.InteropServices.ClassInterfaceType.None)]
	public class PickResultCollectionClass : IPickResultCollection, PickResultCollection
	{
		/// <summary>
		/// Adds a scene object to the collection.
		/// </summary>
		/// <param name="sceneObject">The picked object to add.</param>
		/// <param name="distance">The distance associated with the picked object.</param>
		[DispId(1)]
		public virtual extern void Add(
			[In, MarshalAs(UnmanagedType.Interface)] 
			sceneObject sceneObject,
			[In]
			Double distance);

		/// <summary>
		/// Gets the number of picked objects in the collection.
		/// </summary>
		[DispId(2)]
		public virtual extern Int32 Count
		{
			get;
		}

		/// <summary>
		/// Gets the picked object at the given zero-based index.
		/// </summary>
		[DispId(3)]
		public virtual extern sceneObject this[[In] Int32 index]
		{
			[return: MarshalAs(UnmanagedType.Interface)]
			get;
		}

		/// <summary>
		/// Gets the distance associated with the picked object at the specified index.
		/// </summary>
		/// <param name="index">
		/// The zero-based index of the item to get. 
		/// This index must be equal to or greater than zero and less than <see cref="count"/>.
		/// </param>
		[SpecialName]
		[DispId(4)]
		public virtual extern Double get_distance([In] Int32 index);
	}
}
