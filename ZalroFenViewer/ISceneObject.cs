namespace ZalroFenViewer
{
    using System;
    using System.Runtime.InteropServices;

    /// <summary>
    /// An object hit in the scene: a feature of a layer, or the terrain when oid is 0.
    /// </summary>
    [ComImport]
    [Guid("9CFE8629-EC45-4FE0-984E-76ACC9B18FCF")]
    [TypeLibType(TypeLibTypeFlags.FDispatchable | TypeLibTypeFlags.FDual | TypeLibTypeFlags.FNonExtensible)]
    public interface ISceneObject
    {
        [DispId(1)]
        Layer Layer { [return: MarshalAs(UnmanagedType.Interface)] get; }

        /// <summary>
        /// The feature's object ID within its layer; 0 for a terrain hit.
        /// </summary>
        [DispId(2)]
        uint oid { get; }

        /// <summary>
        /// The point that was hit, in scene coordinates.
        /// </summary>
        [DispId(3)]
        Vector3 Location { [return: MarshalAs(UnmanagedType.Interface)] get; }
    }

    /// <summary>
    /// The interface scene objects are handed out as; there is no creatable scene object class.
    /// </summary>
    [ComImport]
    [Guid("9CFE8629-EC45-4FE0-984E-76ACC9B18FCF")]
    public interface sceneObject : ISceneObject
    {
    }
}
