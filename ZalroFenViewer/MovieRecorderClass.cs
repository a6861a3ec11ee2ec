using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using ZalroFenViewer;

namespace ZalroFenViewer
{
    /// <summary>
    /// Class of the movie recorder, which records the scene.
    /// </summary>
    [System.Runtime.InteropServices.GuidAttribute("B318903F-A1D4-4A4F-9711-AF955ED67DFB")]
    [System.Runtime.InteropServices.ComImport]
    [TypeLibType(TypeLibTypeFlags.FCanCreate)]
    [System.Runtime.InteropServices.ClassInterfaceAttribute(
        System.Runtime.InteropServices.ClassInterfaceType.None)]
    public class MovieRecorderClass : IMovieRecorder, MovieRecorder
    {
        /// <summary>
        /// Gets or sets the file the movie is written to.
        /// </summary>
        [DispId(1)]
        public virtual extern string OutputFileName
        {
            [return: MarshalAs(UnmanagedType.BStr)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
            [param: In, MarshalAs(UnmanagedType.BStr)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            set;
        }

        /// <summary>
        /// Gets or sets the width of the movie, in pixels.
        /// </summary>
        [DispId(2)]
        public virtual extern UInt32 OutputWidth
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
            [param: In]
            [MethodImpl(MethodImplOptions.InternalCall)]
            set;
        }

        /// <summary>
        /// Gets or sets the height of the movie, in pixels.
        /// </summary>
        [DispId(3)]
        public virtual extern UInt32 OutputHeight
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
            [param: In]
            [MethodImpl(MethodImplOptions.InternalCall)]
            set;
        }

        /// <summary>
        /// Starts recording the scene.
        /// </summary>
        /// <param name="Scene">The scene to record.</param>
        [DispId(4)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void StartRecording(
            [In, MarshalAs(UnmanagedType.Interface)]
            Scene Scene);

        /// <summary>
        /// Stops the recording.
        /// </summary>
        [DispId(5)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void StopRecording();

        /// <summary>
        /// Gets or sets the frame rate of the movie.
        /// </summary>
        [DispId(6)]
        public virtual extern float FramesPerSecond
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
            [param: In]
            [MethodImpl(MethodImplOptions.InternalCall)]
            set;
        }

        /// <summary>
        /// Gets whether the recorder is recording.
        /// </summary>
        [DispId(7)]
        public virtual extern bool Recording
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
        }
        /// <summary>
        /// Show the options changing dialog and save options
        /// </summary>
        /// <param name="hWndParent">The parent window handle.</param>
        /// <param name="optionStream">The stream where options must be saved.</param>
        /// <returns>True if the options were changed by the user.( User clicked on the Ok button in the dialog)</returns>
        /// <remarks>
        /// The identifier of the parent window is defined to be a 32-bit integer.
        /// </remarks>
        [DispId(8)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern bool ShowOptionsDialog(
            [In]
            UInt32 hWndParent,
            [In, MarshalAs(UnmanagedType.Interface)]
            IStream optionStream);

        /// <summary>
        /// Load the options of the tool.
        /// </summary>
        /// <param name="optionStream">The stream where options must were saved.</param>
        [DispId(9)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void LoadOptions(
            [In, MarshalAs(UnmanagedType.Interface)]
            IStream optionStream);
    }
}
