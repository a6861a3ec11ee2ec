namespace ZalroFenViewer
{
    using System;
    using System.Runtime.InteropServices;

    /// <summary>
    /// The GUID identifies the native interface; changing it breaks the QueryInterface cast on the
    /// control.
    /// </summary>
    [ComImport]
    [Guid("E46E00E5-D201-4E20-AD21-BFE8BCC65E50")]
    [TypeLibType(0x10c0)]
    public interface ISceneViewerControl
    {
        /// <summary>
        /// DispIds must match the native type library; the gaps in numbering are members this
        /// declaration leaves out.
        /// </summary>
        [DispId(1)]
        void LoadScene([In][MarshalAs(UnmanagedType.BStr)] string Location, [In][MarshalAs(UnmanagedType.BStr)] string xml);

        [DispId(2)]
        void LoadModel([In][MarshalAs(UnmanagedType.BStr)] string filename);

        [DispId(3)]
        void Initialize();

        [DispId(6)]
        void ZoomFullExtent();

        [DispId(8)]
        void PauseRendering();

        [DispId(9)]
        void ResumeRendering();

        [DispId(12)]
        void RenderOneFrame([In] float elapsedTime);

        [DispId(13)]
        void ForceTimeSinceLastFrame([In] float timeSinceLastFrame);

        /// <summary>
        /// 0x13 is 19 in decimal; hex and decimal DispIds are mixed but only the value matters.
        /// </summary>
        [DispId(0x13)]
        void CloseScene();

        [DispId(0x15)]
        void LogMessage([In, MarshalAs(UnmanagedType.BStr)] string message);

        [DispId(0x18)]
        void ClosePackage();

        [DispId(0x19)]
        void OpenPackage();
    }
}
