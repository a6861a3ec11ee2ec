namespace ZalroFenViewer
{
    using System;
    using System.Runtime.InteropServices;

    /// <summary>
    /// Fog, sky, shadows, lighting and sun of a scene.
    /// </summary>
    [ComImport]
    [Guid("043F5501-2B0F-4AD2-9A90-B5F22C888086")]
    [TypeLibType(TypeLibTypeFlags.FDispatchable | TypeLibTypeFlags.FDual | TypeLibTypeFlags.FNonExtensible)]
    public interface IEnvironment
    {
        [DispId(1)]
        bool Fog { get; [param: In] set; }

        [DispId(2)]
        IColor FogColor { [return: MarshalAs(UnmanagedType.Interface)] get; [param: In, MarshalAs(UnmanagedType.Interface)] set; }

        /// <summary>
        /// Distance from the camera at which the fog begins.
        /// </summary>
        [DispId(3)]
        float FogStartDistance { get; [param: In] set; }

        [DispId(4)]
        float FogDensity { get; [param: In] set; }

        [DispId(5)]
        bool Sky { get; [param: In] set; }

        [DispId(6)]
        bool Shadows { get; [param: In] set; }

        [DispId(7)]
        bool Lighting { get; [param: In] set; }

        /// <summary>
        /// Fraction of the day, 0..1 (0.5 is noon).
        /// </summary>
        [DispId(8)]
        float TimeOfDay { get; [param: In] set; }

        /// <summary>
        /// Latitude of the sun's position, in degrees from -90 (south) to 90 (north).
        /// </summary>
        [DispId(9)]
        float Latitude { get; [param: In] set; }
    }
}
