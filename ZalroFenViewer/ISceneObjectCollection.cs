namespace ZalroFenViewer
{
    using System;
    using System.Runtime.InteropServices;

    /// <summary>
    /// TypeLibType 4288 equals 0x10c0, the same flags used on the other interfaces here.
    /// </summary>
    [ComImport]
    [Guid("991DFB16-0991-4DE4-BCB9-BEF6D1E255F1")]
    [TypeLibType(4288)]
    public interface ISceneObjectCollection
    {
        /// <summary>
        /// Add and Remove take the sceneObject coclass interface; DispIds 1 and 2 are absent from
        /// this declaration.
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
