// Stand-in for the native scene control's movie recorder. Its "movie" is a text file: a line with
// its format name, size and frame rate, then one line per frame of the control's frame loop.
using System;
using System.Globalization;
using System.IO;
using System.Runtime.InteropServices;
using System.Text;
using ZalroFenViewer;

namespace SceneViewerStandIn
{
	/// <summary>
	/// Records the frames of a scene to OutputFileName: each frame's time and camera position.
	/// </summary>
	[ComVisible(true), Guid("B318903F-A1D4-4A4F-9711-AF955ED67DFB"), ClassInterface(ClassInterfaceType.None)]
	public class MovieRecorderClass : IMovieRecorder, MovieRecorder
	{
		private const int E_INVALIDARG = unchecked((int)0x80070057);
		private const int NameBytes = 256;

		private string _format = "Stand-in frame log";
		private int _decimals = 3;
		private SceneClass _scene;
		private StreamWriter _writer;

		/// <summary>A recorder of 320 x 240 at 25 frames a second.</summary>
		public MovieRecorderClass()
		{
			OutputWidth = 320;
			OutputHeight = 240;
			FramesPerSecond = 25;
		}

		/// <summary>The file the movie goes to.</summary>
		public string OutputFileName { get; set; }

		/// <summary>Width of the movie.</summary>
		public uint OutputWidth { get; set; }

		/// <summary>Height of the movie.</summary>
		public uint OutputHeight { get; set; }

		/// <summary>Frame rate of the movie.</summary>
		public float FramesPerSecond { get; set; }

		/// <summary>True between StartRecording and StopRecording.</summary>
		public bool Recording
		{
			get { return _writer != null; }
		}

		/// <summary>
		/// Starts the movie: writes its first line and records the scene's frames from now on.
		/// </summary>
		public void StartRecording(Scene Scene)
		{
			if (Recording)
				throw new InvalidOperationException("The recorder is already recording.");
			if (string.IsNullOrEmpty(OutputFileName))
				throw new COMException("No output file name.", E_INVALIDARG);
			_scene = (SceneClass)Scene;
			_writer = new StreamWriter(OutputFileName, false);
			_writer.WriteLine(string.Format(CultureInfo.InvariantCulture, "{0} {1}x{2} {3} fps", _format, OutputWidth, OutputHeight, FramesPerSecond));
			_scene.Control.AddRecorder(this);
		}

		/// <summary>Ends the movie and closes its file.</summary>
		public void StopRecording()
		{
			if (Recording)
			{
				_scene.Control.RemoveRecorder(this);
				_writer.Close();
				_writer = null;
				_scene = null;
			}
		}

		/// <summary>
		/// A frame of the control's loop: its time and the camera position.
		/// </summary>
		internal void WriteFrame(float time)
		{
			string number = "F" + _decimals;
			Vector3Class position = _scene.Position;
			_writer.WriteLine(string.Join(" ", time.ToString(number, CultureInfo.InvariantCulture),
				position.X.ToString(number, CultureInfo.InvariantCulture), position.Y.ToString(number, CultureInfo.InvariantCulture),
				position.Z.ToString(number, CultureInfo.InvariantCulture)));
		}

		/// <summary>
		/// The stand-in has no dialog: it writes its options at once, the format name as the first
		/// 256 bytes (UTF-16) and then its setting, the decimals of the frame lines (4 bytes), and
		/// returns true.
		/// </summary>
		public bool ShowOptionsDialog(uint hWndParent, IStream optionStream)
		{
			byte[] options = new byte[NameBytes + 4];
			Encoding.Unicode.GetBytes(_format, 0, Math.Min(_format.Length, NameBytes / 2), options, 0);
			BitConverter.GetBytes(_decimals).CopyTo(options, NameBytes);
			uint written;
			optionStream.RemoteWrite(ref options[0], (uint)options.Length, out written);
			return true;
		}

		/// <summary>Reads back the options that ShowOptionsDialog wrote.</summary>
		public void LoadOptions(IStream optionStream)
		{
			byte[] options = new byte[NameBytes + 4];
			uint read;
			optionStream.RemoteRead(out options[0], (uint)options.Length, out read);
			if (read < options.Length)
				throw new COMException("The movie options are incomplete.", E_INVALIDARG);
			_format = Encoding.Unicode.GetString(options, 0, NameBytes).TrimEnd('\0');
			_decimals = BitConverter.ToInt32(options, NameBytes);
		}
	}
}
