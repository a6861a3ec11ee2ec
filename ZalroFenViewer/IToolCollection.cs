namespace ZalroFenViewer
{
    using System;
    using System.Runtime.InteropServices;

    /// <summary>
    /// The tools of a scene viewer control, in a fixed order.
    /// </summary>
    [ComImport]
    [Guid("25CCB6C0-F896-4A6C-AE3F-41AFC7FA3BAB")]
    [TypeLibType(TypeLibTypeFlags.FDispatchable | TypeLibTypeFlags.FDual | TypeLibTypeFlags.FNonExtensible)]
    public interface IToolCollection
    {
        [DispId(1)]
        uint Count { get; }

        /// <summary>
        /// The tool at a zero-based index below Count.
        /// </summary>
        [DispId(2)]
        ITool this[[In] uint index] { [return: MarshalAs(UnmanagedType.Interface)] get; }
    }
}
