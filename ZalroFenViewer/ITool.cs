namespace ZalroFenViewer
{
    using System;
    using System.Runtime.InteropServices;

    /// <summary>
    /// The vtable order of members here must match the native interface, because TypeLibTypeFlags.FDual
    /// marks it dual rather than dispatch-only.
    /// </summary>
    [ComImport]
    [TypeLibType(TypeLibTypeFlags.FDispatchable | TypeLibTypeFlags.FDual | TypeLibTypeFlags.FNonExtensible)]
    [Guid("F8A0AFF5-FD3D-42ED-87C7-CA5F81D905ED")]
    public interface ITool
    {
        /// <summary>
        /// The tool's name, such as "Navigate" or "Walk".
        /// </summary>
        [DispId(1)]
        string Name { [return: MarshalAs(UnmanagedType.BStr)] get; }

        /// <summary>
        /// Returns an int status from the native side rather than throwing.
        /// </summary>
        [DispId(3)]
        int Activate([In, MarshalAs(UnmanagedType.Interface)] Scene Scene);

        [DispId(4)]
        void Deactivate();

        [DispId(5)]
        void ActivateWindow([In] int Active);

        [DispId(6)]
        void KeyDown([In] uint key);

        [DispId(7)]
        void KeyUp([In] uint key);

        [DispId(8)]
        void MouseDown([In] uint button, [In] int X, [In] int Y);

        [DispId(9)]
        void MouseUp([In] uint button, [In] int X, [In] int Y);

        /// <summary>
        /// MouseMove takes a buttons value, while MouseDown and MouseUp take a single button.
        /// </summary>
        [DispId(10)]
        void MouseMove([In] uint buttons, [In] int X, [In] int Y);

        [DispId(11)]
        void MouseWheel([In] int delta);

        [DispId(12)]
        void ProcessFrame([In] float frameTime);

        [DispId(14)]
        void DoubleClick([In] uint button, [In] int X, [In] int Y);
    }
}
