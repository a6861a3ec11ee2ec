/*
 * Declares the walk tool's dual COM interface, which declares every ITool member again with new
 * and adds none of its own, plus its coclass interface for WalkToolClass.
 */
namespace ZalroFenViewer
{
    using System;
    using System.Runtime.InteropServices;

    [ComImport]
    [TypeLibType(TypeLibTypeFlags.FDispatchable | TypeLibTypeFlags.FDual | TypeLibTypeFlags.FNonExtensible)]
    [Guid("D1F91000-F16E-4A9C-907C-495097893891")]
    public interface IWalkTool : ITool
    {
        /// <summary>
        /// Each member keeps ITool's DispId and position, so the slots of this dual interface line
        /// up with ITool's and a WalkTool can be used as any tool.
        /// </summary>
        [DispId(1)]
        new string Name { [return: MarshalAs(UnmanagedType.BStr)] get; }

        /// <summary>
        /// Activate receives the scene the tool will act on and returns an int.
        /// </summary>
        [DispId(3)]
        new int Activate([In, MarshalAs(UnmanagedType.Interface)] Scene Scene);

        [DispId(4)]
        new void Deactivate();

        [DispId(5)]
        new void ActivateWindow([In] int Active);

        [DispId(6)]
        new void KeyDown([In] uint key);

        [DispId(7)]
        new void KeyUp([In] uint key);

        [DispId(8)]
        new void MouseDown([In] uint button, [In] int X, [In] int Y);

        [DispId(9)]
        new void MouseUp([In] uint button, [In] int X, [In] int Y);

        /// <summary>
        /// MouseMove takes buttons, the set of buttons held, where MouseDown and MouseUp take the
        /// single button that changed.
        /// </summary>
        [DispId(10)]
        new void MouseMove([In] uint buttons, [In] int X, [In] int Y);

        [DispId(11)]
        new void MouseWheel([In] int delta);

        [DispId(12)]
        new void ProcessFrame([In] float frameTime);

        [DispId(14)]
        new void DoubleClick([In] uint button, [In] int X, [In] int Y);
    }

    /// <summary>
    /// Coclass interface of WalkToolClass.
    /// </summary>
    [ComImport]
    [Guid("D1F91000-F16E-4A9C-907C-495097893891")]
    [CoClass(typeof(WalkToolClass))]
    public interface WalkTool : IWalkTool
    {
    }
}
