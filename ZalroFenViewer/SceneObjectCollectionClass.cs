using System.Runtime.InteropServices;
using ZalroFenViewer;

namespace ZalroFenViewer
{
	/// <summary>
	/// Interface defining the main properties of a scene object collection.
	/// </summary>
	[ClassInterfaceAttribute(ClassInterfaceType.None)]
	[System.Runtime.InteropServices.GuidAttribute("94063900-C4A0-436C-9914-4034B2FA0016")]
	[System.Runtime.InteropServices.ComImport]
	[TypeLibType(TypeLibTypeFlags.FCanCreate)]
	public class SceneObjectCollectionClass : ISceneObjectCollection, SceneObjectCollection
	{
		//**Method definitions
		/// <summary>
		/// Adds an item to the collection.
		/// </summary>
		/// <param name="Item">The object to insert.</param>
		[DispId(3)]
		public virtual extern void Add(
			[In, MarshalAs(UnmanagedType.Interface)] 
			sceneObject Item);

		/// <summary>
		/// Removes the first occurrence of a specific object from the collection.
		/// </summary>
		/// <param name="Item">The object to remove from the collection.</param>
		[DispId(4)]
		public virtual extern void Remove(
			[In, MarshalAs(UnmanagedType.Interface)] 
			sceneObject Item);

		/// <summary>
		/// Removes all items from the collection.
		/// </summary>
		[DispId(5)]
		public virtual extern void Clear();
	}
}
