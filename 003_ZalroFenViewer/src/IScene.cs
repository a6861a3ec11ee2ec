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
    [TypeLibType(0x10c0)]
    public interface IScene
    {
        [DispId(10)]
        void FlyTo([In, MarshalAs(UnmanagedType.Interface)] Vector3 position, [In, MarshalAs(UnmanagedType.Interface)] Vector3 direction, [In, MarshalAs(UnmanagedType.Interface)] Vector3 FocusPoint, [In] float speed);

        [DispId(0xb)]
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
        /// flyTime, like ZoomToSelection, sets how long the camera flight lasts.
        /// </summary>
        [DispId(15)]
        void ZoomToLayer([In, MarshalAs(UnmanagedType.Interface)] Layer Layer, [In] float flyTime);
    }
}
