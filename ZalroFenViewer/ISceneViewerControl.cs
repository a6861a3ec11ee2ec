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
    [TypeLibType(TypeLibTypeFlags.FDispatchable | TypeLibTypeFlags.FDual | TypeLibTypeFlags.FNonExtensible)]
    public interface ISceneViewerControl
    {
        /// <summary>
        /// DispIds must match the native type library.
        /// </summary>
        [DispId(1)]
        void LoadScene([In][MarshalAs(UnmanagedType.BStr)] string Location, [In][MarshalAs(UnmanagedType.BStr)] string xml);

        [DispId(2)]
        void LoadModel([In][MarshalAs(UnmanagedType.BStr)] string filename);

        [DispId(3)]
        void Initialize();

        /// <summary>
        /// Null until Initialize or a load has made a scene.
        /// </summary>
        [DispId(4)]
        Scene Scene { [return: MarshalAs(UnmanagedType.Interface)] get; }

        [DispId(5)]
        IToolCollection Tools { [return: MarshalAs(UnmanagedType.Interface)] get; }

        [DispId(6)]
        void ZoomFullExtent();

        /// <summary>
        /// The tool that receives the host's input; one of Tools.
        /// </summary>
        [DispId(7)]
        ITool CurrentTool { [return: MarshalAs(UnmanagedType.Interface)] get; [param: In, MarshalAs(UnmanagedType.Interface)] set; }

        [DispId(8)]
        void PauseRendering();

        [DispId(9)]
        void ResumeRendering();

        /// <summary>
        /// The map that map-wide commands act on.
        /// </summary>
        [DispId(10)]
        Map ActiveMap { [return: MarshalAs(UnmanagedType.Interface)] get; [param: In, MarshalAs(UnmanagedType.Interface)] set; }

        [DispId(11)]
        bool ShowDebugInfo { get; [param: In] set; }

        [DispId(12)]
        void RenderOneFrame([In] float elapsedTime);

        [DispId(13)]
        void ForceTimeSinceLastFrame([In] float timeSinceLastFrame);

        [DispId(14)]
        bool ShowCompass { get; [param: In] set; }

        [DispId(15)]
        bool ShowLocationInfo { get; [param: In] set; }

        [DispId(16)]
        bool SolidGround { get; [param: In] set; }

        [DispId(17)]
        bool UseNullRenderer { get; [param: In] set; }

        [DispId(18)]
        bool Wireframe { get; [param: In] set; }

        /// <summary>
        /// Closes the scene that is shown.
        /// </summary>
        [DispId(19)]
        void CloseScene();

        /// <summary>
        /// True between PauseRendering and ResumeRendering.
        /// </summary>
        [DispId(20)]
        bool RenderingPaused { get; }

        [DispId(21)]
        void LogMessage([In, MarshalAs(UnmanagedType.BStr)] string message);

        [DispId(22)]
        double FarClipDistance { get; [param: In] set; }

        [DispId(23)]
        float PriorityMultiplier { get; [param: In] set; }

        [DispId(24)]
        void ClosePackage();

        [DispId(25)]
        void OpenPackage();
    }

    /// <summary>
    /// Coclass interface of SceneViewerControlClass: a variable of this type can be made with new.
    /// </summary>
    [ComImport]
    [Guid("E46E00E5-D201-4E20-AD21-BFE8BCC65E50")]
    [CoClass(typeof(SceneViewerControlClass))]
    public interface SceneViewerControl : ISceneViewerControl
    {
    }
}
