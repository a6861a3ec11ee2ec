/*
 * Declares the dual COM interface for a collection of sceneObject items that can be added, removed
 * or cleared, plus the coclass interface that lets new create a SceneObjectCollectionClass.
 */
namespace ZalroFenViewer
{
    using System;
    using System.Runtime.InteropServices;

    /// <summary>
    /// The same type-library flags as the other interfaces here.
    /// </summary>
    [ComImport]
    [Guid("991DFB16-0991-4DE4-BCB9-BEF6D1E255F1")]
    [TypeLibType(TypeLibTypeFlags.FDispatchable | TypeLibTypeFlags.FDual | TypeLibTypeFlags.FNonExtensible)]
    public interface ISceneObjectCollection
    {
        /// <summary>
        /// Item is passed to native code as an interface pointer, so Add and Remove work on the
        /// same object the caller holds.
        /// </summary>
        [DispId(3)]
        void Add([In, MarshalAs(UnmanagedType.Interface)] sceneObject Item);

        [DispId(4)]
        void Remove([In, MarshalAs(UnmanagedType.Interface)] sceneObject Item);

        [DispId(5)]
        void Clear();
    }

    /// <summary>
    /// Coclass interface of SceneObjectCollectionClass.
    /// </summary>
    [ComImport]
    [Guid("991DFB16-0991-4DE4-BCB9-BEF6D1E255F1")]
    [CoClass(typeof(SceneObjectCollectionClass))]
    public interface SceneObjectCollection : ISceneObjectCollection
    {
    }
}
