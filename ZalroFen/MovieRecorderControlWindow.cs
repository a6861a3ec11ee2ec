using System;
using System.ComponentModel;
using System.IO;
using System.Windows.Forms;
using AxZalroFenViewer;

namespace ZalroFen
{
	/// <summary>
	/// Movie controls window: records the live view of the scene control to a movie file.
	/// </summary>
	public partial class MovieRecorderControlWindow : Form
	{
		private static MovieRecorderControlWindow _instance;
		private AxSceneViewerControl _viewer;
		private ZalroFenViewer.IMovieRecorder _recorder;	// Set while recording.

		/// <summary>
		/// Opens the movie controls window; while one is open, returns it and ignores the arguments.
		/// </summary>
		/// <param name="owner">The parent window.</param>
		/// <param name="sceneControl">The scene viewer to record.</param>
		/// <returns>The movie controls window.</returns>
		public static MovieRecorderControlWindow Show(IWin32Window owner, AxSceneViewerControl sceneControl)
		{
			if (_instance == null)
			{
				_instance = new MovieRecorderControlWindow(sceneControl);
				_instance.Show(owner);
				_instance.FormClosed += new FormClosedEventHandler(Instance_FormClosed);
			}
			return _instance;
		}

		/// <summary>
		/// Closes the movie controls window, if it is open.
		/// </summary>
		public static void CloseInstance()
		{
			if (_instance != null)
			{
				_instance.Close();
				_instance = null;
			}
		}

		private static void Instance_FormClosed(object sender, FormClosedEventArgs e)
		{
			Form form = (Form)sender;
			form.FormClosed -= Instance_FormClosed;
			if (form == _instance)
				_instance = null;
		}

		/// <summary>
		/// Gets the open movie controls window, or null.
		/// </summary>
		public static MovieRecorderControlWindow Instance
		{
			get { return _instance; }
		}

		/// <summary>
		/// Creates the window for a scene viewer.
		/// </summary>
		/// <param name="sceneControl">The scene viewer to record.</param>
		public MovieRecorderControlWindow(AxSceneViewerControl sceneControl)
		{
			_viewer = sceneControl;

			InitializeComponent();

			if (AppSettings.MovieControlWindowLocation.IsEmpty)
				ViewerWindow.Instance.CenterWindow(this);
			else
				AppSettings.MovieControlWindowLocation.Apply(this);
		}

		#region Recording
		/// <summary>
		/// Asks for a file and starts recording, with the movie format and size of the preferences
		/// (as the tour movie of TourControlWindow).
		/// </summary>
		private void StartRecording()
		{
			if (String.IsNullOrEmpty(AppSettings.MovieCompressorName))
			{
				MessageBox.Show(this,
					"You must set the movie compression format in the Preferences window " +
					"before you can record movies.",
					"Start Recording", MessageBoxButtons.OK, MessageBoxIcon.Information);
				return;
			}

			SaveFileDialog dlg = new SaveFileDialog();
			dlg.Title = "Save Movie As...";
			dlg.Filter = "Movie Files (*.avi)|*.avi|All Files (*.*)|*.*";
			dlg.InitialDirectory = AppSettings.MovieFolder;
			dlg.AddExtension = true;
			if (dlg.ShowDialog(this) == DialogResult.OK)
			{
				ZalroFenViewer.IMovieRecorder recorder = new ZalroFenViewer.MovieRecorderClass();
				recorder.OutputFileName = dlg.FileName;
				if (AppSettings.MovieUseWindowSize)
				{
					recorder.OutputWidth = (uint)_viewer.Width;
					recorder.OutputHeight = (uint)_viewer.Height;
				}
				else
				{
					recorder.OutputWidth = (uint)AppSettings.MovieWidth;
					recorder.OutputHeight = (uint)AppSettings.MovieHeight;
				}
				recorder.FramesPerSecond = (float)AppSettings.MovieFrameRate;
				recorder.LoadOptions(AppSettings.GetMovieFormat());

				recorder.StartRecording(_viewer.Scene);
				_recorder = recorder;
				lblStatus.Text = "Recording " + Path.GetFileName(dlg.FileName);
				EnableButtons();
			}
		}

		private void StopRecording()
		{
			if (_recorder != null)
			{
				// Cleared first, so a failing stop does not leave the window recording.
				ZalroFenViewer.IMovieRecorder recorder = _recorder;
				_recorder = null;
				lblStatus.Text = "Stopped";
				EnableButtons();
				if (recorder.Recording)
					recorder.StopRecording();
			}
		}

		private void EnableButtons()
		{
			btnRecord.Enabled = (_recorder == null);
			btnStop.Enabled = (_recorder != null);
		}
		#endregion

		#region Events
		/// <summary>
		/// Saves the window's place and stops a recording in progress.
		/// </summary>
		protected override void OnClosing(CancelEventArgs e)
		{
			AppSettings.MovieControlWindowLocation = new WindowLocation(this, false);
			AppSettings.Save();

			StopRecording();

			base.OnClosing(e);
		}

		private void btnRecord_Click(object sender, EventArgs e)
		{
			try
			{
				StartRecording();
			}
			catch (Exception ex)
			{
				Util.ShowError(this, ex);
			}
		}

		private void btnStop_Click(object sender, EventArgs e)
		{
			try
			{
				StopRecording();
			}
			catch (Exception ex)
			{
				Util.ShowError(this, ex);
			}
		}
		#endregion
	}
}
