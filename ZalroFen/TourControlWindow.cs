/*
 * Runs a single tool window that plays, records and films tours of a scene shown in a 3D viewer
 * control. The static Show and CloseInstance methods keep at most one window in _instance, and the
 * FormClosed handler clears it again. Buttons, the combo box and the trackbar pass the user's
 * actions to a TourManager. The manager's status, played-time and current-tour events flow back to
 * update the buttons, the time label and the trackbar. The trackbar counts hundredths of a second.
 * _ignoreTrackBar and _ignoreCombo stop the code's own changes to those controls from being sent
 * back to the manager.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using AxZalroFenViewer;
using ZalroFen.Shared;

namespace ZalroFen
{
	/// <summary>
	/// Tour control window form.
	/// </summary>
	public class TourControlWindow : System.Windows.Forms.Form
	{
		/// <summary>
		/// Closes the tour control window, if it is open.
		/// </summary>
		public static void CloseInstance()
		{
			// Close raises FormClosed, whose handler also clears _instance when the closed form is
			// this instance, so the field ends up null either way.
			if (_instance != null)
			{
				_instance.Close();
				_instance = null;
			}
		}

		/// <summary>
		/// Opens the tour control window.
		/// </summary>
		/// <param name="owner">The parent window.</param>
		public static TourControlWindow Show(IWin32Window owner, SceneFile sceneFile, AxSceneViewerControl sceneControl)
		{
			// When a window is already open, it is returned as it is, and the sceneFile and
			// sceneControl passed in this call are not used.
			if (_instance == null)
			{
				_instance = new TourControlWindow(sceneFile, sceneControl);
                _instance.Show(owner);
				_instance.FormClosed += new FormClosedEventHandler(Instance_FormClosed);
			}
			return _instance;
		}

		/// <summary>
		/// Detaches itself from the closed form. It clears _instance only when that form is still
		/// the current instance, so closing an older form cannot drop a newer one.
		/// </summary>
		private static void Instance_FormClosed(object sender, FormClosedEventArgs e)
		{
			Form frm = (Form)sender;
			frm.FormClosed -= Instance_FormClosed;
			if (object.ReferenceEquals(frm, _instance))
				_instance = null;
		}

		private AxSceneViewerControl _sceneControl = null;	// 3D viewer control that we are operating on.
		private SceneFile _sceneFile = null;			// Scene file object.
		private TourManager _tourManager = null;		// Object that does the work.
		/// <summary>
		/// True while SetTrackBarTime moves the thumb to follow playback, so trkTime_ValueChanged
		/// does not send that position back through SetPosition.
		/// </summary>
		private bool _ignoreTrackBar;
		/// <summary>
		/// True while TourManager_CurrentTourChanged writes the tour name into the combo, so any
		/// selection change it causes does not set CurrentTour and rewind again.
		/// </summary>
		private bool _ignoreCombo;

		/// <summary>
		/// Gets the single instance of the TourControlWindow class.
		/// </summary>
		/// <value>The instance.</value>
        public static TourControlWindow Instance
        {
            get { return _instance; }
        }
        private static TourControlWindow _instance = null;

		public TourControlWindow(SceneFile sceneFile, AxSceneViewerControl sceneControl)
		{
			_sceneFile = sceneFile;
			_sceneControl = sceneControl;
			_tourManager = new TourManager(sceneFile, sceneControl);
			_ignoreTrackBar = false;

			_tourManager.StatusChanged += new EventHandler(TourManager_StatusChanged);
			_tourManager.PlayedTimeChanged += new EventHandler(TourManager_PlayedTimeChanged);
			_tourManager.CurrentTourChanged += new EventHandler(TourManager_CurrentTourChanged);

			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();

            // On first use no location has been saved, so the window is centred on the viewer.
            // Otherwise the location stored by OnClosing is restored.
            if (AppSettings.TourControlWindowLocation.IsEmpty)
                ViewerWindow.Instance.CenterWindow(this);
            else
                AppSettings.TourControlWindowLocation.Apply(this);
		}


		/// <summary>
		/// Disables and enables buttons and other controls depending on the current
		/// status.
		/// </summary>
		private void EnableButtons()
		{
			// Playing, Recording and RecordingMovie disable the same controls and leave only Stop
			// usable. btnRewind is left as it was in these states.
			switch (_tourManager.Status)
			{
				case PlayStatus.Playing:
					btnPlay.Enabled = false;
					btnRecord.Enabled = false;
					btnNew.Enabled = false;
					btnRecordMovie.Enabled = false;
					btnPrevFrame.Enabled = false;
					btnNextFrame.Enabled = false;

					trkTime.Enabled = false;
					btnStop.Enabled = true;

					break;
				case PlayStatus.Recording:
					btnPlay.Enabled = false;
					btnRecord.Enabled = false;
					btnNew.Enabled = false;

					btnRecordMovie.Enabled = false;
					btnPrevFrame.Enabled = false;
					btnNextFrame.Enabled = false;
					trkTime.Enabled = false;
					btnStop.Enabled = true;
					break;
				case PlayStatus.RecordingMovie:
					btnPlay.Enabled = false;
					btnRecord.Enabled = false;
					btnNew.Enabled = false;

					btnRecordMovie.Enabled = false;
					btnPrevFrame.Enabled = false;
					btnNextFrame.Enabled = false;
					trkTime.Enabled = false;
					btnStop.Enabled = true;
					break;
				case PlayStatus.Stopped:
					btnStop.Enabled = false;

					// Play, Record and Create Movie all need a selected tour. New is available
					// whenever the manager is stopped.
					if (_tourManager.CurrentTour == null)
					{
						btnPlay.Enabled = false;
						btnRecordMovie.Enabled = false;
						btnRecord.Enabled = false;
					}
					else
					{
						btnPlay.Enabled = true;
						btnRecordMovie.Enabled = true;
						btnRecord.Enabled = true;
					}

					btnNew.Enabled = true;

					// Rewind and Step Backward need a time past 0, and Step Forward a time before
					// the end. With no current tour, these buttons and the trackbar keep their
					// previous state.
					if (_tourManager.CurrentTour != null)
					{
                        btnRewind.Enabled = _tourManager.PlayedTime > 0;
                        btnPrevFrame.Enabled = _tourManager.PlayedTime > 0;
                        btnNextFrame.Enabled = _tourManager.PlayedTime < _tourManager.TourLength;
                        trkTime.Enabled = true;
					}


					break;
			}
		}


		/// <summary>
		/// Rebuilds the combo from the scene file's tours. Setting SelectedIndex raises
		/// cboPath_SelectedIndexChanged, and _ignoreCombo does not block that, so the selected tour
		/// becomes the manager's current tour and is rewound.
		/// </summary>
		private void ListTours()
		{
            cboPath.Items.Clear();
			foreach (SceneFileTour tour in _sceneFile.Tours)
			{
				cboPath.Items.Add(tour);
			}
            if (cboPath.Items.Count > 0)
            {
                cboPath.Enabled = true;
                // The current tour (a new one from NewTour) stays selected; else the first.
                cboPath.SelectedIndex = _tourManager.CurrentTour == null ? 0 : cboPath.Items.IndexOf(_tourManager.CurrentTour);
            }
            else
                cboPath.Enabled = false;
		}

		/// <summary>
		/// Works in hundredths of a second. For example, a 12.345 s tour gives Maximum ceil(1234.5)
		/// = 1235 and TickFrequency 1235 / 20 = 61. A 0 s tour gives Maximum 0 and TickFrequency 1.
		/// Resetting the value to 0 is not guarded, so the change also moves the manager to time 0.
		/// </summary>
		private void SetupTrackbar(bool resetPosition)
		{
			double secs = _tourManager.TourLength;
			if (resetPosition)
				trkTime.Value = 0;
			trkTime.Maximum = (int) Math.Ceiling(secs * 100);
			trkTime.TickFrequency = Math.Max(1, trkTime.Maximum / 20);
		}

		/// <summary>
		/// Rounds up and clamps to the end. For example, 12.349 s becomes ceil(1234.9) = 1235. A
		/// time past the last tick is held at Maximum.
		/// </summary>
		private void SetTrackBarTime(double time)
		{
			_ignoreTrackBar = true;
			int val = (int)Math.Ceiling(time * 100);
			if (val > trkTime.Maximum)
				val = trkTime.Maximum;
			trkTime.Value = val;
			_ignoreTrackBar = false;
		}

        private void RecordMovie()
        {
            // A compressor name must be set in the settings before a recording can start. Without
            // one, the user is told and nothing is recorded.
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
            // If the dialog is cancelled, nothing happens. Otherwise the recorder takes its size
            // from the viewer control or from the fixed settings, then the frame rate and format,
            // and is handed to the tour manager.
            if (dlg.ShowDialog(this) == DialogResult.OK)
            {
                // Set properties of the output movie.
                ZalroFenViewer.IMovieRecorder recorder = new ZalroFenViewer.MovieRecorderClass();
                recorder.OutputFileName = dlg.FileName;
                if (AppSettings.MovieUseWindowSize)
                {
                    recorder.OutputWidth = (uint)_sceneControl.Width;
                    recorder.OutputHeight = (uint)_sceneControl.Height;
                }
                else
                {
                    recorder.OutputWidth = (uint)AppSettings.MovieWidth;
                    recorder.OutputHeight = (uint)AppSettings.MovieHeight;
                }
                recorder.FramesPerSecond = (float)AppSettings.MovieFrameRate;
                recorder.LoadOptions(AppSettings.GetMovieFormat());

                _tourManager.RecordMovie(recorder);
            }
        }

		private void NewTour()
		{
			// A null or empty name, for example after the prompt is cancelled, leaves everything
			// as it was. ListTours then selects the tour the manager now holds as current.
			string newName = Dialogs.PromptNewTourName(this, _sceneFile.Tours);
			if (!String.IsNullOrEmpty(newName))
			{
				_tourManager.NewTour(newName);
				ListTours();
				EnableButtons();
			}
		}


		/// <summary>
		/// Occurs when the tour manager changes its status.
		/// </summary>
		/// <param name="sender">Object with the event sink.</param>
		/// <param name="e">Event parameters.</param>
		private void TourManager_StatusChanged(object sender, EventArgs e)
		{
			// The manager may raise this event off the UI thread. BeginInvoke posts the same
			// handler to the form's thread and returns without waiting.
			if (this.InvokeRequired)
			{
				EventHandler handler = TourManager_StatusChanged;
				this.BeginInvoke(handler, sender, e);
				return;
			}
			
			EnableButtons();
		}

		/// <summary>
		/// This event occurs every time TourManager starts playing, or when the current
		/// played time changes.
		/// </summary>
		/// <param name="sender">Object with the event sink.</param>
		/// <param name="e">Event parameters.</param>
		private void TourManager_PlayedTimeChanged(object sender, EventArgs e)
		{
			if (this.InvokeRequired)
			{
				EventHandler handler = TourManager_PlayedTimeChanged;
				this.BeginInvoke(handler, sender, e);
				return;
			}

			// While recording, the tour keeps getting longer, so the trackbar range is
			// recalculated and the thumb is not moved. In other states the thumb follows the
			// played time.
			if (_tourManager.Status == PlayStatus.Recording)
			{
				lblTime.Text = Format.FormatTimeSpan(_tourManager.PlayedTime);
				SetupTrackbar(false);
			}
			else
			{
				lblTime.Text = Format.FormatTimeSpan(_tourManager.PlayedTime);
				SetTrackBarTime(_tourManager.PlayedTime);
			}
			EnableButtons();

			// Prevent the window from locking up if a message box appears somewhere.
			Application.DoEvents();
		}

		/// <summary>
		/// Reads CurrentTour.Name, so the manager must have a current tour when it raises this
		/// event. The thumb is reset to 0 for the new tour.
		/// </summary>
		private void TourManager_CurrentTourChanged(object sender, EventArgs e)
		{
			_ignoreCombo = true;
			cboPath.Text = _tourManager.CurrentTour.Name;
			_ignoreCombo = false;
			SetupTrackbar(true);
		}


		#region Events

		/// <summary>
		/// Raises the load event.
		/// </summary>
		/// <param name="e">Event arguments.</param>
		protected override void OnLoad(EventArgs e)
		{
			// Initialize the tour list when the window opens.
			ListTours();
			EnableButtons();

			base.OnLoad (e);
		}

		/// <summary>
		/// Raises the closing event.
		/// </summary>
		/// <param name="e">Event arguments.</param>
		protected override void OnClosing(CancelEventArgs e)
		{
            // The window position is saved before any running tour is stopped, and the constructor
            // reads it on the next open.
            AppSettings.TourControlWindowLocation = new WindowLocation(this, false);
            AppSettings.Save();

			// Stop any tour that is running.
			if (_tourManager.Status != PlayStatus.Stopped)
				_tourManager.Stop();

			base.OnClosing (e);
		}

		private void btnNew_Click(object sender, System.EventArgs e)
		{
			NewTour();
		}


		private void btnPlay_Click(object sender, System.EventArgs e)
		{
            if (_tourManager.CurrentTour != null)
				_tourManager.Play();
		}

		private void btnStop_Click(object sender, System.EventArgs e)
		{
			_tourManager.Stop();
		}

		
		private void btnRecord_Click(object sender, System.EventArgs e)
		{
            if (_tourManager.CurrentTour != null)
				_tourManager.Record();		
		}

		private void btnRewind_Click(object sender, System.EventArgs e)
		{
            if (_tourManager.CurrentTour != null)
				_tourManager.Rewind();		
		}

        private void btnPrevFrame_Click(object sender, System.EventArgs e)
		{
            if (_tourManager.CurrentTour != null)
				_tourManager.PreviousFrame();		
		}

        private void btnNextFrame_Click(object sender, System.EventArgs e)
		{
            if (_tourManager.CurrentTour != null)
				_tourManager.NextFrame();		
		}

		/// <summary>
		/// Turns hundredths back into seconds, so a value of 250 moves the manager to 2.5 s. Moves
		/// made by SetTrackBarTime are skipped.
		/// </summary>
		private void trkTime_ValueChanged(object sender, System.EventArgs e)
		{
            if (!_ignoreTrackBar)
            {
                double time = (double)trkTime.Value / 100.0;
                _tourManager.SetPosition(time);
            }
		}

		/// <summary>
		/// A user's choice becomes the manager's current tour and starts from the beginning.
		/// Nothing happens when no item is selected or while _ignoreCombo is set.
		/// </summary>
		private void cboPath_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			if (!_ignoreCombo)
			{
				if (cboPath.SelectedIndex >= 0)
				{
					_tourManager.CurrentTour = (SceneFileTour) cboPath.SelectedItem;
					_tourManager.Rewind();
				}
			}
		}

        /// <summary>
        /// Record a new movie with the movie recorder.
        /// </summary>
        private void btnRecordMovie_Click(object sender, EventArgs e)
        {
            // Errors from the save dialog or the movie recorder are shown to the user instead of
            // leaving the click handler.
            try
            {
                RecordMovie();
            }
            catch (Exception ex)
            {
                Util.ShowError(this, ex);
            }
        }

		#endregion

		#region Dispose and Component Designer generated code

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
			// The tour manager is disposed on every call, whether disposing is true or false.
			_tourManager.Dispose();

			if (disposing)
            {

                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

		private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Button btnRecord;
        private System.Windows.Forms.Button btnStop;
        private System.Windows.Forms.ComboBox cboPath;
        private System.Windows.Forms.Button btnPlay;
        private System.Windows.Forms.Button btnNew;
        private System.Windows.Forms.ToolTip ToolTips;
        private System.Windows.Forms.Label lblTime;
        private System.Windows.Forms.Button btnRewind;
        private System.Windows.Forms.Button btnPrevFrame;
        private System.Windows.Forms.Button btnNextFrame;
        private System.Windows.Forms.TrackBar trkTime;
        private Button btnRecordMovie;

		/// <summary> 
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(TourControlWindow));
			this.cboPath = new System.Windows.Forms.ComboBox();
			this.ToolTips = new System.Windows.Forms.ToolTip(this.components);
			this.btnNextFrame = new System.Windows.Forms.Button();
			this.btnPrevFrame = new System.Windows.Forms.Button();
			this.btnRewind = new System.Windows.Forms.Button();
			this.btnNew = new System.Windows.Forms.Button();
			this.btnPlay = new System.Windows.Forms.Button();
			this.btnStop = new System.Windows.Forms.Button();
			this.btnRecord = new System.Windows.Forms.Button();
			this.btnRecordMovie = new System.Windows.Forms.Button();
			this.lblTime = new System.Windows.Forms.Label();
			this.trkTime = new System.Windows.Forms.TrackBar();
			((System.ComponentModel.ISupportInitialize)(this.trkTime)).BeginInit();
			this.SuspendLayout();
			// 
			// cboPath
			// 
			this.cboPath.DisplayMember = "Name";
			this.cboPath.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cboPath.FormattingEnabled = true;
			this.cboPath.Location = new System.Drawing.Point(4, 8);
			this.cboPath.Name = "cboPath";
			this.cboPath.Size = new System.Drawing.Size(180, 21);
			this.cboPath.TabIndex = 2;
			this.cboPath.SelectedIndexChanged += new System.EventHandler(this.cboPath_SelectedIndexChanged);
			// 
			// btnNextFrame
			// 
			this.btnNextFrame.Enabled = false;
			this.btnNextFrame.Image = global::ZalroFen.Properties.Resources.NextFrame_16;
			this.btnNextFrame.Location = new System.Drawing.Point(300, 4);
			this.btnNextFrame.Name = "btnNextFrame";
			this.btnNextFrame.Size = new System.Drawing.Size(28, 28);
			this.btnNextFrame.TabIndex = 9;
			this.ToolTips.SetToolTip(this.btnNextFrame, "Step Forward");
			this.btnNextFrame.UseVisualStyleBackColor = true;
			this.btnNextFrame.Click += new System.EventHandler(this.btnNextFrame_Click);
			// 
			// btnPrevFrame
			// 
			this.btnPrevFrame.Enabled = false;
			this.btnPrevFrame.Image = global::ZalroFen.Properties.Resources.PreviousFrame_16;
			this.btnPrevFrame.Location = new System.Drawing.Point(272, 4);
			this.btnPrevFrame.Name = "btnPrevFrame";
			this.btnPrevFrame.Size = new System.Drawing.Size(28, 28);
			this.btnPrevFrame.TabIndex = 8;
			this.ToolTips.SetToolTip(this.btnPrevFrame, "Step Backward");
			this.btnPrevFrame.UseVisualStyleBackColor = true;
			this.btnPrevFrame.Click += new System.EventHandler(this.btnPrevFrame_Click);
			// 
			// btnRewind
			// 
			this.btnRewind.Enabled = false;
			this.btnRewind.Image = global::ZalroFen.Properties.Resources.Rewind_16;
			this.btnRewind.Location = new System.Drawing.Point(244, 4);
			this.btnRewind.Name = "btnRewind";
			this.btnRewind.Size = new System.Drawing.Size(28, 28);
			this.btnRewind.TabIndex = 7;
			this.ToolTips.SetToolTip(this.btnRewind, "Rewind");
			this.btnRewind.UseVisualStyleBackColor = true;
			this.btnRewind.Click += new System.EventHandler(this.btnRewind_Click);
			// 
			// btnNew
			// 
			this.btnNew.Enabled = false;
			this.btnNew.Image = global::ZalroFen.Properties.Resources.New_16;
			this.btnNew.Location = new System.Drawing.Point(188, 4);
			this.btnNew.Name = "btnNew";
			this.btnNew.Size = new System.Drawing.Size(28, 28);
			this.btnNew.TabIndex = 5;
			this.ToolTips.SetToolTip(this.btnNew, "New Path");
			this.btnNew.UseVisualStyleBackColor = true;
			this.btnNew.Click += new System.EventHandler(this.btnNew_Click);
			// 
			// btnPlay
			// 
			this.btnPlay.Enabled = false;
			this.btnPlay.Image = ((System.Drawing.Image)(resources.GetObject("btnPlay.Image")));
			this.btnPlay.Location = new System.Drawing.Point(216, 4);
			this.btnPlay.Name = "btnPlay";
			this.btnPlay.Size = new System.Drawing.Size(28, 28);
			this.btnPlay.TabIndex = 3;
			this.ToolTips.SetToolTip(this.btnPlay, "Start Playback");
			this.btnPlay.UseVisualStyleBackColor = true;
			this.btnPlay.Click += new System.EventHandler(this.btnPlay_Click);
			// 
			// btnStop
			// 
			this.btnStop.Enabled = false;
			this.btnStop.Image = ((System.Drawing.Image)(resources.GetObject("btnStop.Image")));
			this.btnStop.Location = new System.Drawing.Point(328, 4);
			this.btnStop.Name = "btnStop";
			this.btnStop.Size = new System.Drawing.Size(28, 28);
			this.btnStop.TabIndex = 1;
			this.ToolTips.SetToolTip(this.btnStop, "Stop Playback");
			this.btnStop.UseVisualStyleBackColor = true;
			this.btnStop.Click += new System.EventHandler(this.btnStop_Click);
			// 
			// btnRecord
			// 
			this.btnRecord.Enabled = false;
			this.btnRecord.Image = ((System.Drawing.Image)(resources.GetObject("btnRecord.Image")));
			this.btnRecord.Location = new System.Drawing.Point(356, 4);
			this.btnRecord.Name = "btnRecord";
			this.btnRecord.Size = new System.Drawing.Size(28, 28);
			this.btnRecord.TabIndex = 0;
			this.ToolTips.SetToolTip(this.btnRecord, "Start Recording");
			this.btnRecord.UseVisualStyleBackColor = true;
			this.btnRecord.Click += new System.EventHandler(this.btnRecord_Click);
			// 
			// btnRecordMovie
			// 
			this.btnRecordMovie.Enabled = false;
			this.btnRecordMovie.Image = global::ZalroFen.Properties.Resources.Movie_16;
			this.btnRecordMovie.Location = new System.Drawing.Point(384, 4);
			this.btnRecordMovie.Name = "btnRecordMovie";
			this.btnRecordMovie.Size = new System.Drawing.Size(28, 28);
			this.btnRecordMovie.TabIndex = 11;
			this.ToolTips.SetToolTip(this.btnRecordMovie, "Create Movie");
			this.btnRecordMovie.UseVisualStyleBackColor = true;
			this.btnRecordMovie.Click += new System.EventHandler(this.btnRecordMovie_Click);
			// 
			// lblTime
			// 
			this.lblTime.Location = new System.Drawing.Point(352, 36);
			this.lblTime.Name = "lblTime";
			this.lblTime.Size = new System.Drawing.Size(56, 23);
			this.lblTime.TabIndex = 6;
			// 
			// trkTime
			// 
			this.trkTime.Enabled = false;
			this.trkTime.LargeChange = 50;
			this.trkTime.Location = new System.Drawing.Point(4, 32);
			this.trkTime.Maximum = 1000;
			this.trkTime.Name = "trkTime";
			this.trkTime.Size = new System.Drawing.Size(344, 45);
			this.trkTime.TabIndex = 10;
			this.trkTime.TickFrequency = 50;
			this.trkTime.ValueChanged += new System.EventHandler(this.trkTime_ValueChanged);
			// 
			// TourControlWindow
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(415, 63);
			this.Controls.Add(this.btnRecordMovie);
			this.Controls.Add(this.trkTime);
			this.Controls.Add(this.btnNextFrame);
			this.Controls.Add(this.btnPrevFrame);
			this.Controls.Add(this.btnRewind);
			this.Controls.Add(this.lblTime);
			this.Controls.Add(this.btnNew);
			this.Controls.Add(this.btnPlay);
			this.Controls.Add(this.cboPath);
			this.Controls.Add(this.btnStop);
			this.Controls.Add(this.btnRecord);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
			this.Name = "TourControlWindow";
			this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
			this.Text = " Flythrough Controls";
			((System.ComponentModel.ISupportInitialize)(this.trkTime)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();

		}
		#endregion
	}
}
