/*
 * Declares the dual COM interface for a three-component float vector held in native code. Scene,
 * camera and event members pass positions and directions as these objects, and the coclass
 * interface lets .NET code create one.
 */
namespace ZalroFenViewer
{
    using System;
    using System.Runtime.InteropServices;

    [ComImport]
    [TypeLibType(TypeLibTypeFlags.FDispatchable | TypeLibTypeFlags.FDual | TypeLibTypeFlags.FNonExtensible)]
    [Guid("2AA15D7C-F947-4FDB-AA13-5EB3F8FB54B9")]
    public interface IVector3
    {
        [DispId(1)]
        float X { get; }

        [DispId(2)]
        float Y { get; }

        [DispId(3)]
        float Z { get; }

        [DispId(4)]
        void Set([In] float X, [In] float Y, [In] float Z);

        /// <summary>
        /// Query returns all three components in one call, where X, Y and Z need three separate
        /// calls into native code.
        /// </summary>
        [DispId(5)]
        void Query(out float X, out float Y, out float Z);

        /// <summary>
        /// Normalize and Set return nothing, so any change they make lands on this object; call
        /// Clone first if the original must stay as it is.
        /// </summary>
        [DispId(6)]
        void Normalize();

        [DispId(7)]
        [return: MarshalAs(UnmanagedType.Interface)]
        Vector3 Clone();

        /// <summary>
        /// Add and Subtract return a Vector3 result; for example (1,2,3) plus (4,5,6) gives
        /// (5,7,9).
        /// </summary>
        [DispId(9)]
        [return: MarshalAs(UnmanagedType.Interface)]
        Vector3 Add([In, MarshalAs(UnmanagedType.Interface)] Vector3 v);

        [DispId(10)]
        [return: MarshalAs(UnmanagedType.Interface)]
        Vector3 Subtract([In, MarshalAs(UnmanagedType.Interface)] Vector3 v);
    }

    /// <summary>
    /// Coclass interface of Vector3Class: new Vector3() makes a Vector3Class.
    /// </summary>
    [ComImport]
    [Guid("2AA15D7C-F947-4FDB-AA13-5EB3F8FB54B9")]
    [CoClass(typeof(Vector3Class))]
    public interface Vector3 : IVector3
    {
    }
}
