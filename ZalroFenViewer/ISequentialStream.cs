/*
 * Declares the COM ISequentialStream interface, whose read and write entries pass the buffer
 * through its first byte by reference.
 */
namespace ZalroFenViewer
{
    using System;
    using System.Runtime.InteropServices;

    [ComImport]
    [Guid("0C733A30-2A1C-11CE-ADE5-00AA0044773D")]
    [InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    public interface ISequentialStream
    {
        void RemoteRead(out byte pv, [In] uint cb, out uint pcbRead);
        void RemoteWrite([In] ref byte pv, [In] uint cb, out uint pcbWritten);
    }
}
