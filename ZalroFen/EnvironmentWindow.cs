/*
 * Lets the user view and change the scene viewer's environment from one tool window: fog, sky,
 * shadows, lighting, time of day, latitude, view distance and field of view, plus brightness and
 * sky-box offset controls that the designer hides. Static Show creates one instance, keeps it in
 * _instance and returns it until that form closes or CloseInstance runs. OnLoad copies the
 * viewer's current values into the controls while _ignoreControls is set, so the change handlers
 * do not write them back. After that, each handler converts its control's value into the viewer's
 * units and assigns it. OnClosing saves the window location and some values to AppSettings.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using AxZalroFenViewer;

namespace ZalroFen
{
	public partial class EnvironmentWindow : Form
	{
        /// <summary>
        /// Displays an instance of this window.
        /// </summary>
        /// <param name="owner"></param>
        /// <param name="sceneControl"></param>
        /// <returns></returns>
        public static EnvironmentWindow Show(IWin32Window owner, AxSceneViewerControl sceneControl)
        {
            // If a window is already tracked, it is returned unchanged, and owner and sceneControl
            // are ignored.
            if (_instance == null)
            {
                _instance = new EnvironmentWindow(sceneControl);
                _instance.Show(owner);
                // Clears _instance when the user closes the window, so the next Show builds a
                // fresh one.
                _instance.FormClosed += new FormClosedEventHandler(Instance_FormClosed);
            }
            return _instance;
        }

        /// <summary>
        /// Closes the instance, if it's opened.
        /// </summary>
        public static void CloseInstance()
        {
            if (_instance != null)
            {
                _instance.Close();
                _instance = null;
            }
        }

        /// <summary>
        /// Detaches itself from the closed form. It clears _instance only when the closing form is
        /// the tracked one, so an older form closing cannot drop a newer instance.
        /// </summary>
        static void Instance_FormClosed(object sender, FormClosedEventArgs e)
        {
            Form form = (Form)sender;
            form.FormClosed -= Instance_FormClosed;
            if (form == _instance)
                _instance = null;
        }

        /// <summary>
        /// Returns an instance of this window, if it exists, or null.
        /// </summary>
        public static EnvironmentWindow Instance
        {
            get { return _instance; }
        }

		private AxSceneViewerControl _viewer;
        /// <summary>
        /// Set only while OnLoad fills the controls. The viewer-writing handlers test it so that
        /// loading values neither pushes them back nor triggers refreshes.
        /// </summary>
        private bool _ignoreControls = false;
        private static EnvironmentWindow _instance;

		/// <summary>
		/// The designer sets StartPosition to Manual, so a location applied after
		/// InitializeComponent is kept. With no saved location, the window is centred by
		/// ViewerWindow instead.
		/// </summary>
		public EnvironmentWindow(AxSceneViewerControl viewer)
		{
            _viewer = viewer;

			InitializeComponent();

            if (AppSettings.EnvironmentWindowLocation.IsEmpty)
                ViewerWindow.Instance.CenterWindow(this);
            else
                AppSettings.EnvironmentWindowLocation.Apply(this);
		}

        protected override void OnLoad(EventArgs e)
        {
            ZalroFenViewer.IEnvironment environ = _viewer.Scene.Environment;

            // Any exception while filling the controls is swallowed. Assignments after the failing
            // one are skipped, and those controls keep their designer defaults.
            _ignoreControls = true;
            try
            {
                chkFog.Checked = environ.Fog;
                chkSky.Checked = environ.Sky;
                chkShadows.Checked = environ.Shadows;
                chkLighting.Checked = environ.Lighting;

                // TimeOfDay is read as a fraction of a day on the 0..240 track and clamped, e.g.
                // 0.5 gives 120, which shows as 12:00.
                trkTOD.Value = Math.Max(trkTOD.Minimum, Math.Min(trkTOD.Maximum,
                    (int)(trkTOD.Maximum * environ.TimeOfDay)));
                
                // Shifts latitude from -90..90 onto the 0..180 track, e.g. -30 becomes 60.
                trkLatitude.Value = Math.Max(trkLatitude.Minimum, Math.Min(trkLatitude.Maximum,
                    (int)environ.Latitude + 90));

                // Brightness is scaled by 100 and clamped to 0..100, e.g. 0.75 becomes 75.
                trkBrightness.Value = Math.Max(trkBrightness.Minimum, Math.Min(trkBrightness.Maximum,
                    (int)(100 * _viewer.Scene.Brightness)));
                txtSkyOffsetX.Text = _viewer.Scene.SkyBoxOffset.X.ToString();
                txtSkyOffsetY.Text = _viewer.Scene.SkyBoxOffset.Y.ToString();
                txtSkyOffsetZ.Text = _viewer.Scene.SkyBoxOffset.Z.ToString();

                float fogDensity = environ.FogDensity;
                // Inverse of trkFogDistance_Scroll: v = ceil(sqrt(density) * 100000). For example,
                // density 0.0001 gives sqrt 0.01 and then 1000. Densities above 0.01 clamp to
                // 10000.
                trkFogDistance.Value = Math.Max(trkFogDistance.Minimum, Math.Min(trkFogDistance.Maximum,
                    (int)Math.Ceiling(Math.Sqrt(fogDensity)* (trkFogDistance.Maximum * 10))));

                int viewDist = (int)_viewer.FarClipDistance;
                // The track maximum is raised to fit a larger far-clip distance instead of
                // clamping it.
                if (trkViewDistance.Maximum < viewDist)
                    trkViewDistance.Maximum = viewDist;
                trkViewDistance.Value = viewDist;

                trkFOV.Value = Math.Max(trkFOV.Minimum, Math.Min(trkFOV.Maximum, (int)_viewer.Scene.CameraFOV));
            }
            catch (Exception) { }
            
            _ignoreControls = false;

            base.OnLoad(e);
        }

        /// <summary>
        /// Saves the fog track position rather than the density itself. Shadows are saved
        /// separately, in their own handler.
        /// </summary>
        protected override void OnClosing(CancelEventArgs e)
        {
            AppSettings.EnvironmentWindowLocation = new WindowLocation(this, false);
            AppSettings.FOV = trkFOV.Value;
            AppSettings.FogDistance = trkFogDistance.Value;
            AppSettings.ShowFog = chkFog.Checked;
            AppSettings.Save();

            base.OnClosing(e);
        }

        private void chkFog_CheckedChanged(object sender, EventArgs e)
        {
            if (!_ignoreControls)
            {
                _viewer.Scene.Environment.Fog = chkFog.Checked;
                _viewer.Refresh();
            }
            // Runs even while _ignoreControls is set, so the fog group, which starts disabled,
            // matches the loaded fog state.
            grpFog.Enabled = chkFog.Checked;
        }

        private void trkFogDistance_Scroll(object sender, EventArgs e)
        {
            if (!_ignoreControls)
            {
                // Maps track value v to density (v/100000)². For example, 10000 gives 0.01 and
                // 5000 gives 0.0025, so density grows quadratically along the track.
                float val = ((float)trkFogDistance.Value) / (trkFogDistance.Maximum * 10);
                _viewer.Scene.Environment.FogDensity = val * val;
                _viewer.Refresh();
            }
        }

        private void chkSky_CheckedChanged(object sender, EventArgs e)
        {
            if (!_ignoreControls)
            {
                _viewer.Scene.Environment.Sky = chkSky.Checked;
                _viewer.Refresh();
            }
        }

        private void chkShadows_CheckedChanged(object sender, EventArgs e)
        {
            if (!_ignoreControls)
            {
                _viewer.Scene.Environment.Shadows = chkShadows.Checked;
                _viewer.Refresh();
                // This is the only handler that also stores its value in AppSettings and saves it
                // at once.
                AppSettings.Shadows = chkShadows.Checked;
                AppSettings.Save();
            }
        }

        private void trkTOD_Scroll(object sender, EventArgs e)
        {
            if (!_ignoreControls)
            {
                // Track value over 240, e.g. 60 gives 0.25.
                _viewer.Scene.Environment.TimeOfDay = ((float)trkTOD.Value) / trkTOD.Maximum;
            }
        }

        private void trkLatitude_Scroll(object sender, EventArgs e)
        {
            if (!_ignoreControls)
            {
                // Converts 0..180 back to -90..90.
                _viewer.Scene.Environment.Latitude = trkLatitude.Value - 90;
            }
        }

        private void chkLighting_CheckedChanged(object sender, EventArgs e)
        {
            if (!_ignoreControls)
            {
                _viewer.Scene.Environment.Lighting = chkLighting.Checked;
            }
        }

        private void trkViewDistance_Scroll(object sender, EventArgs e)
        {
            if (!_ignoreControls)
            {
                _viewer.FarClipDistance = trkViewDistance.Value;
            }
        }

        private void trkFOV_Scroll(object sender, EventArgs e)
        {
            if (!_ignoreControls)
            {
                _viewer.Scene.CameraFOV = trkFOV.Value;
            }
        }

        /// <summary>
        /// TrackBar raises Scroll only for user moves, while ValueChanged also fires when OnLoad
        /// sets Value. These label handlers therefore track loaded values and are not gated by
        /// _ignoreControls.
        /// </summary>
        private void trkViewDistance_ValueChanged(object sender, EventArgs e)
        {
            lblViewDistance.Text = trkViewDistance.Value.ToString();
        }

        private void trkFOV_ValueChanged(object sender, EventArgs e)
        {
            lblFOV.Text = string.Format("{0}°", trkFOV.Value);
        }

        private void trkTOD_ValueChanged(object sender, EventArgs e)
        {
            // Ten steps per hour, 6 minutes each: value 135 gives hour 13 and minute 6*5=30, shown
            // as 13:30.
            int hour = (int)Math.Floor(((double)trkTOD.Value) / 10);
            int minute = 6 * (trkTOD.Value - hour * 10);
            // Value 240 yields hour 24, which DateTime rejects, so it wraps to 0:00.
            if (hour == 24)
                hour = 0;
            // Only the hour and minute are formatted; the date parts just need to be valid.
            DateTime time = new DateTime(200, 1, 1, hour, minute, 0);
            lblTimeOfDay.Text = time.ToString("H:mm");
        }

        private void trkLatitude_ValueChanged(object sender, EventArgs e)
        {
            // Track value 90 is the equator: 60 shows "30° S", 120 shows "30° N", and 90 shows "0°
            // N".
            int val = trkLatitude.Value;
            if (val < 90)
                lblLatitude.Text = string.Format("{0}° S", 90 - val);
            else
                lblLatitude.Text = string.Format("{0}° N", val - 90);
        }

        private void trkBrightness_Scroll(object sender, EventArgs e)
        {
            if (!_ignoreControls)
            {
                // Maps track 0..100 to brightness 0.0..1.0.
                _viewer.Scene.Brightness = ((float)trkBrightness.Value) / 100.0f;
            }
        }

        private void txtSkyOffsetX_TextChanged(object sender, EventArgs e)
        {
            if (!_ignoreControls)
            {
                ZalroFenViewer.Vector3Class offset = new ZalroFenViewer.Vector3Class();
                // All three boxes are parsed on every change; while one is empty or not a number
                // (such as a lone minus sign being typed) the offset is left as it is.
                float x, y, z;
                if (!float.TryParse(txtSkyOffsetX.Text, out x) || !float.TryParse(txtSkyOffsetY.Text, out y) || !float.TryParse(txtSkyOffsetZ.Text, out z))
                    return;
                offset.Set(x, y, z);
                // A new vector is built and assigned as a whole, not edited in place.
                _viewer.Scene.SkyBoxOffset = offset;
            }
        }

        /// <summary>
        /// Same as the X handler: editing any box re-reads all three.
        /// </summary>
        private void txtSkyOffsetY_TextChanged(object sender, EventArgs e)
        {
            if (!_ignoreControls)
            {
                ZalroFenViewer.Vector3Class offset = new ZalroFenViewer.Vector3Class();
                float x, y, z;
                if (!float.TryParse(txtSkyOffsetX.Text, out x) || !float.TryParse(txtSkyOffsetY.Text, out y) || !float.TryParse(txtSkyOffsetZ.Text, out z))
                    return;
                offset.Set(x, y, z);
                _viewer.Scene.SkyBoxOffset = offset;
            }
        }

        /// <summary>
        /// Same as the X handler: editing any box re-reads all three.
        /// </summary>
        private void txtSkyOffsetZ_TextChanged(object sender, EventArgs e)
        {
            if (!_ignoreControls)
            {
                ZalroFenViewer.Vector3Class offset = new ZalroFenViewer.Vector3Class();
                float x, y, z;
                if (!float.TryParse(txtSkyOffsetX.Text, out x) || !float.TryParse(txtSkyOffsetY.Text, out y) || !float.TryParse(txtSkyOffsetZ.Text, out z))
                    return;
                offset.Set(x, y, z);
                _viewer.Scene.SkyBoxOffset = offset;
            }
        }
	}
}
