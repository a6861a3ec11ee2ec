/*
 * Drives the viewer window on sample.xml to check tool switching, mouse navigation, the
 * environment window, the preferences dialog and screenshots, mostly by calling handlers by name.
 * Tests that change preferences run inside KeepingSettings. It snapshots every value and its kind
 * under the viewer's registry key, runs the test, writes them back and reloads AppSettings, so
 * later tests start from the same settings. The preferences test also checks that a stream wrapped
 * by MemoryIStream is still writable after the wrapper has been collected.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using AxZalroFenViewer;
using Microsoft.Win32;
using Xunit;
using ZalroFenViewer;

namespace ZalroFen.Tests
{
    /// <summary>
    /// Navigation tools, environment controls, preferences and screenshots, through the viewer's window.
    /// </summary>
    public class NavigationTests
    {
        private static ViewerWindow ShowSample()
        {
            return TestUtil.ShowViewer(Path.Combine(TestUtil.Samples, "sample.xml"));
        }

        /// <summary>Runs the action and then puts the viewer's settings in the registry and in AppSettings back.</summary>
        private static void KeepingSettings(Action action)
        {
            // CreateSubKey opens the key or creates it when absent, so the snapshot also works
            // where no settings were saved.
            RegistryKey key = Registry.CurrentUser.CreateSubKey(AppSettings.VIEWER_REG_KEY);
            Dictionary<string, object> values = new Dictionary<string, object>();
            // Kinds are kept with the values so each value is written back with its original
            // registry type.
            Dictionary<string, RegistryValueKind> kinds = new Dictionary<string, RegistryValueKind>();
            foreach (string name in key.GetValueNames())
            {
                values[name] = key.GetValue(name);
                kinds[name] = key.GetValueKind(name);
            }
            // Mono shares one handle among a key's instances: AppSettings closing its own ends this one.
            key.Close();
            try
            {
                action();
            }
            finally
            {
                // The key is opened again for the restore because the first handle was closed
                // before the action.
                key = Registry.CurrentUser.CreateSubKey(AppSettings.VIEWER_REG_KEY);
                foreach (string name in values.Keys)
                    key.SetValue(name, values[name], kinds[name]);
                key.Close();
                // Reloading brings AppSettings in line with the restored registry values.
                AppSettings.Load();
            }
        }

        [Fact]
        public void ActivatingEachToolChecksOnlyItsMenuItemAndButton()
        {
            string[] tools = { "Navigate", "Fly", "Walk", "Zoom", "Pick", "Link" };
            using (ViewerWindow window = ShowSample())
            {
                AxSceneViewerControl viewer = (AxSceneViewerControl)TestUtil.Get(window, "SceneViewer");
                foreach (string tool in tools)
                {
                    // Fly and Zoom are activated through their toolbar button handlers and the
                    // others through menu handlers, so both kinds of handler are exercised.
                    TestUtil.Call(window, (tool == "Fly" || tool == "Zoom" ? "btnTool" : "mnuTool") + tool + "_Click", null, EventArgs.Empty);
                    Assert.Equal(tool, viewer.CurrentTool.Name);
                    foreach (string other in tools)
                    {
                        // Only the active tool's menu item and toolbar button are checked; every
                        // other pair must be unchecked.
                        Assert.Equal(other == tool, ((ToolStripMenuItem)TestUtil.Get(window, "mnuTool" + other)).Checked);
                        Assert.Equal(other == tool, ((ToolStripButton)TestUtil.Get(window, "btnTool" + other)).Checked);
                    }
                }
                window.Close();
            }
        }

        [Fact]
        public void ADragWithTheManeuverToolMovesTheCamera()
        {
            using (ViewerWindow window = ShowSample())
            {
                AxSceneViewerControl viewer = (AxSceneViewerControl)TestUtil.Get(window, "SceneViewer");
                Assert.Equal("Navigate", viewer.CurrentTool.Name);
                int moves = 0;
                // Counts CameraPositionChanged events raised during the drag.
                viewer.CameraPositionChanged += (s, e) => moves++;
                Vector3 before = viewer.Scene.CameraPosition;

                // Press at (100,100), move to (140,130) and release: a drag of 40 by 30 pixels
                // with the left button.
                TestUtil.Call(viewer, "OnMouseDown", new MouseEventArgs(MouseButtons.Left, 1, 100, 100, 0));
                TestUtil.Call(viewer, "OnMouseMove", new MouseEventArgs(MouseButtons.Left, 0, 140, 130, 0));
                TestUtil.Call(viewer, "OnMouseUp", new MouseEventArgs(MouseButtons.Left, 1, 140, 130, 0));

                Vector3 after = viewer.Scene.CameraPosition;
                Assert.True(moves > 0);
                // Only X and Y are compared, as tuples of the floats read before and after.
                Assert.NotEqual(Tuple.Create(before.X, before.Y), Tuple.Create(after.X, after.Y));
                window.Close();
            }
        }

        [Fact]
        public void EnvironmentFogSliderSetsTheSquaredDensityAndTheTimeOfDayLabelReadsHoursAndMinutes()
        {
            KeepingSettings(() =>
            {
                using (ViewerWindow window = ShowSample())
                {
                    AxSceneViewerControl viewer = (AxSceneViewerControl)TestUtil.Get(window, "SceneViewer");
                    TestUtil.Call(window, "mnuEnvControls_Click", null, EventArgs.Empty);
                    EnvironmentWindow env = EnvironmentWindow.Instance;

                    ((TrackBar)TestUtil.Get(env, "trkFogDistance")).Value = 5000;
                    TestUtil.Call(env, "trkFogDistance_Scroll", null, EventArgs.Empty);
                    // Slider position 5000 must give a fog density of 0.0025, compared to six
                    // decimal places.
                    Assert.Equal(0.0025f, viewer.Scene.Environment.FogDensity, 6);

                    TrackBar tod = (TrackBar)TestUtil.Get(env, "trkTOD");
                    Label label = (Label)TestUtil.Get(env, "lblTimeOfDay");
                    // The label must change as soon as the value is set. The expected texts fit
                    // tenths of an hour: 125 is 12.5 h, read 12:30, and 240 is 24 h, read 0:00.
                    tod.Value = 125;
                    Assert.Equal("12:30", label.Text);
                    tod.Value = 240;
                    Assert.Equal("0:00", label.Text);

                    // A sky offset being typed: a lone minus sign leaves the offset as it is.
                    ((TextBox)TestUtil.Get(env, "txtSkyOffsetX")).Text = "-";
                    window.Close();
                }
            });
        }

        [Fact]
        public void PreferencesApplyWritesTheChosenValuesToSettingsWhichLoadBack()
        {
            KeepingSettings(() =>
            {
                AppSettings.Load();
                using (OptionsDialog dialog = new OptionsDialog())
                {
                    dialog.Show();
                    Button apply = (Button)TestUtil.Get(dialog, "btnApply");
                    // Apply starts disabled on a freshly shown dialog.
                    Assert.False(apply.Enabled);
                    ((TrackBar)TestUtil.Get(dialog, "trkFlyToSpeed")).Value = 2500;
                    ((NumericUpDown)TestUtil.Get(dialog, "udMovieFrameRate")).Value = 24;
                    ((ComboBox)TestUtil.Get(dialog, "cboScreenShotFormat")).Text = "bmp";
                    // Changing the fly-to speed, the frame rate and the screenshot format enables
                    // Apply.
                    Assert.True(apply.Enabled);
                    TestUtil.Call(dialog, "btnApply_Click", null, EventArgs.Empty);
                    // After Apply, the button is disabled again.
                    Assert.False(apply.Enabled);
                    dialog.Close();
                }
                // The in-memory values are overwritten so that only Load, reading storage, can
                // bring back the chosen ones.
                AppSettings.FlyToSpeed = 1;
                AppSettings.MovieFrameRate = 1;
                AppSettings.ScreenShotFormat = "png";

                AppSettings.Load();
                Assert.Equal(2500, AppSettings.FlyToSpeed);
                Assert.Equal(24, AppSettings.MovieFrameRate);
                Assert.Equal("bmp", AppSettings.ScreenShotFormat);
            });

            // A movie format stream handed to a MemoryIStream stays the caller's after the wrapper is collected.
            MemoryStream format = new MemoryStream();
            // The wrapper is built on a thread that then ends, so nothing keeps it reachable.
            System.Threading.Thread wrapping = new System.Threading.Thread(() => new MemoryIStream(format));
            wrapping.Start();
            wrapping.Join();
            // Collecting and waiting for finalizers lets any finalizer of the wrapper run before
            // the check.
            GC.Collect();
            GC.WaitForPendingFinalizers();
            // A disposed MemoryStream reports CanWrite as false, so true means the stream was not
            // disposed along with the wrapper.
            Assert.True(format.CanWrite);
        }

        [Fact]
        public void AScreenshotIsWrittenToTheScreenshotFolderOrItsRefusalUnder64BitMonoIsReported()
        {
            using (ViewerWindow window = ShowSample())
            {
                // Files already in the folder are listed first, so only a new file counts.
                string[] before = Directory.GetFiles(AppSettings.ScreenShotFolder);
                // Any message box shown during the save is closed, and its text is returned.
                string shown = TestUtil.CloseMessageBoxesDuring(() => TestUtil.Call(window, "mnuSaveScreenshot_Click", null, EventArgs.Empty));
                // An IntPtr.Size of 4 means a 32-bit process, where a new file is expected;
                // otherwise a message naming 32-bit Mono must have been shown.
                if (IntPtr.Size == 4)
                    Assert.NotEmpty(Directory.GetFiles(AppSettings.ScreenShotFolder).Except(before));
                else
                    Assert.Contains("32-bit Mono", shown);
                window.Close();
            }
        }
    }
}
