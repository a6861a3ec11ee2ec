namespace ZalroFenViewer
{
    using stdole;
    using System;
    using System.Runtime.InteropServices;

    /// <summary>
    /// The stdole import supplies IPicture for CaptureScreen.
    /// </summary>
    [ComImport]
    [Guid("FDD4AA29-E10D-4482-9914-234CADCCB761")]
    [TypeLibType(TypeLibTypeFlags.FDispatchable | TypeLibTypeFlags.FDual | TypeLibTypeFlags.FNonExtensible)]
    public interface IScene
    {
        [DispId(1)]
        string Name { [return: MarshalAs(UnmanagedType.BStr)] get; }

        /// <summary>
        /// The scene's ID from its XML, which the ArcMap link matches.
        /// </summary>
        [DispId(2)]
        Guid SceneID { get; }

        [DispId(3)]
        MapCollection Maps { [return: MarshalAs(UnmanagedType.Interface)] get; }

        [DispId(4)]
        Vector3 CameraPosition { [return: MarshalAs(UnmanagedType.Interface)] get; }

        [DispId(5)]
        Vector3 CameraDirection { [return: MarshalAs(UnmanagedType.Interface)] get; }

        [DispId(6)]
        Vector3 FocusPoint { [return: MarshalAs(UnmanagedType.Interface)] get; }

        /// <summary>
        /// Field of view of the camera, in degrees.
        /// </summary>
        [DispId(7)]
        float CameraFOV { get; [param: In] set; }

        /// <summary>
        /// 0..1, shown by the program as 0..100.
        /// </summary>
        [DispId(8)]
        float Brightness { get; [param: In] set; }

        [DispId(9)]
        Vector3 SkyBoxOffset { [return: MarshalAs(UnmanagedType.Interface)] get; [param: In, MarshalAs(UnmanagedType.Interface)] set; }

        [DispId(10)]
        void FlyTo([In, MarshalAs(UnmanagedType.Interface)] Vector3 position, [In, MarshalAs(UnmanagedType.Interface)] Vector3 direction, [In, MarshalAs(UnmanagedType.Interface)] Vector3 FocusPoint, [In] float speed);

        [DispId(11)]
        void ClearSelection();

        /// <summary>
        /// Width and height are unsigned, so negative sizes cannot be passed; the result is an OLE
        /// picture object.
        /// </summary>
        [DispId(12)]
        [return: MarshalAs(UnmanagedType.Interface)]
        IPicture CaptureScreen([In] uint width, [In] uint height);

        [DispId(13)]
        void ZoomToSelection([In] float flyTime);

        /// <summary>
        /// Fog, sky, lighting and sun of the scene; may be null.
        /// </summary>
        [DispId(14)]
        IEnvironment Environment { [return: MarshalAs(UnmanagedType.Interface)] get; }

        /// <summary>
        /// flyTime, like ZoomToSelection, sets how long the camera flight lasts.
        /// </summary>
        [DispId(15)]
        void ZoomToLayer([In, MarshalAs(UnmanagedType.Interface)] Layer Layer, [In] float flyTime);
    }

    /// <summary>
    /// Coclass interface of SceneClass.
    /// </summary>
    [ComImport]
    [Guid("FDD4AA29-E10D-4482-9914-234CADCCB761")]
    [CoClass(typeof(SceneClass))]
    public interface Scene : IScene
    {
    }
}
