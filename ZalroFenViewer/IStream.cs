/*
 * Declares the standard COM IStream interface on top of ISequentialStream. It is IUnknown-based,
 * so calls go through the vtable in declaration order. This is why the two inherited methods are
 * declared again with new at the top: without them every later slot would shift.
 */
namespace ZalroFenViewer
{
    using System;
    using System.Runtime.InteropServices;

    [Guid("0000000C-0000-0000-C000-000000000046")]
    [ComImport]
    [InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    public interface IStream : ISequentialStream
    {
        new void RemoteRead(out byte pv, [In] uint cb, out uint pcbRead);
        new void RemoteWrite([In] ref byte pv, [In] uint cb, out uint pcbWritten);
        /// <summary>
        /// The 64-bit offsets and sizes travel in _LARGE_INTEGER and _ULARGE_INTEGER structs;
        /// dwOrigin picks the stream start, current position or end.
        /// </summary>
        void RemoteSeek([In] _LARGE_INTEGER dlibMove, [In] uint dwOrigin, out _ULARGE_INTEGER plibNewPosition);
        void SetSize([In] _ULARGE_INTEGER libNewSize);
        void RemoteCopyTo([In, MarshalAs(UnmanagedType.Interface)] IStream pstm, [In] _ULARGE_INTEGER cb, out _ULARGE_INTEGER pcbRead, out _ULARGE_INTEGER pcbWritten);
        void Commit([In] uint grfCommitFlags);
        void Revert();
        void LockRegion([In] _ULARGE_INTEGER libOffset, [In] _ULARGE_INTEGER cb, [In] uint dwLockType);
        void UnlockRegion([In] _ULARGE_INTEGER libOffset, [In] _ULARGE_INTEGER cb, [In] uint dwLockType);
        void Stat(out tagSTATSTG pstatstg, [In] uint grfStatFlag);
        void Clone([MarshalAs(UnmanagedType.Interface)] out IStream ppstm);
    }
}
