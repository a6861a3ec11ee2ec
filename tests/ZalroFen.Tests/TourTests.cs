/*
 * Checks the tour manager and the bookmark windows against the scene control, which moves the
 * camera and raises frame events from Windows Forms timers on the test's thread, so each test
 * pumps messages with TestUtil.PumpUntil until a state is reached. Manager tests put the control
 * on a bare form and load the sample straight into it. Window tests open the full viewer on a copy
 * of the samples and reach its tour controls, bookmarks window and name prompt by reflection.
 * Modal dialogs are answered by timers on the same thread: one types into the prompt and presses
 * its buttons, while another closes message boxes and keeps their text.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using AxZalroFenViewer;
using Xunit;
using ZalroFen.Shared;
using ZalroFenViewer;

namespace ZalroFen.Tests
{
    /// <summary>
    /// Bookmarks, flythrough tours and movies: TourManager on the stand-in's frames, the bookmarks window, the name prompt.
    /// </summary>
    public class TourTests
    {
        /// <summary>The sample scene in the control with its first tool, as the viewer loads it, and its scene file.</summary>
        private static SceneFile LoadSample(AxSceneViewerControl control)
        {
            string xml = Path.Combine(TestUtil.Samples, "sample.xml");
            control.Initialize();
            // The scene text is loaded with the samples folder as its base, and a separate
            // SceneFile is then read from the same XML; the manager is given both.
            control.LoadScene(TestUtil.Samples, File.ReadAllText(xml));
            control.CurrentTool = control.Tools[0];
            using (FileStream stream = File.OpenRead(xml))
                return new SceneFile(stream);
        }

        /// <summary>A TourManager on the sample scene, its current tour the sample's tour.</summary>
        private static TourManager SampleTour(AxSceneViewerControl control)
        {
            SceneFile scene = LoadSample(control);
            TourManager tours = new TourManager(scene, control);
            // The sample's first tour, whose frame durations of 0, 2 and 2 seconds make the tour 4
            // seconds long for the seek and movie tests.
            tours.CurrentTour = scene.Tours[0];
            return tours;
        }

        private static (float, float, float) Position(SceneFileBookmark frame)
        {
            // Narrowed to float so that recorded frames compare equal to the control's float
            // camera coordinates.
            return ((float)frame.CameraPosition.X, (float)frame.CameraPosition.Y, (float)frame.CameraPosition.Z);
        }

        private static (float, float, float) Camera(AxSceneViewerControl control)
        {
            IVector3 position = control.Scene.CameraPosition;
            return (position.X, position.Y, position.Z);
        }

        [Fact]
        public void ARecordedTourPlaysBackToTheRecordedCameraPositionsAndStopsAtItsEnd()
        {
            Form form;
            AxSceneViewerControl control = TestUtil.ShowControl(out form);
            using (form)
            {
                TourManager tours = new TourManager(LoadSample(control), control);
                SceneFileTour tour = tours.NewTour("Recorded");
                tours.Record();
                Vector3 target = new Vector3Class();
                target.Set(200, 0, 50);
                // Records a one-second flight to (200, 0, 50), and pumping goes on until more than
                // 1.5 seconds of tour is recorded.
                control.Scene.FlyTo(target, control.Scene.CameraDirection, target, 1000);
                Assert.True(TestUtil.PumpUntil(() => tours.TourLength > 1.5));
                tours.Stop();
                Assert.All(tour.Bookmarks, frame => Assert.True(frame.Time > 0.2));

                List<(float, float, float)> played = new List<(float, float, float)>();
                // Every camera position reported during playback must be one of the recorded frame
                // positions.
                control.CameraPositionChanged += (s, e) => played.Add((e.position.X, e.position.Y, e.position.Z));
                tours.Rewind();
                // Playback starts with another tool current; after it stops, the current tool must
                // be Navigate.
                control.CurrentTool = control.Tools[2];
                tours.Play();
                Assert.True(TestUtil.PumpUntil(() => tours.Status == PlayStatus.Stopped));

                Assert.Equal("Navigate", control.CurrentTool.Name);
                // Played time must equal the tour length exactly, so playback stops at the end and
                // not one tick past it.
                Assert.Equal(tours.TourLength, tours.PlayedTime);
                List<(float, float, float)> recorded = tour.Bookmarks.Select(Position).ToList();
                Assert.All(played, position => Assert.Contains(position, recorded));
                Assert.Equal(recorded.Last(), Camera(control));
            }
        }

        [Fact]
        public void SeekingLandsOnTheFrameWhoseSpanHoldsTheTime()
        {
            Form form;
            AxSceneViewerControl control = TestUtil.ShowControl(out form);
            using (form)
            {
                TourManager tours = SampleTour(control);
                // The sample's frames take 0, 2 and 2 seconds: frame 1 spans [0, 2), frame 2 [2, 4) and after.
                foreach ((double time, int frame) in new[] { (1.0, 1), (3.0, 2), (9.0, 2) })
                {
                    // SetPosition moves the camera with no pumping: times 1, 3 and 9 land on
                    // frames 1, 2 and 2, and 9 is past the 4-second tour.
                    tours.SetPosition(time);
                    Assert.Equal(Position(tours.CurrentTour.Bookmarks[frame]), Camera(control));
                }
            }
        }

        [Fact]
        public void AMovieOfATourWritesOneFrameLinePerTimeStep()
        {
            Form form;
            AxSceneViewerControl control = TestUtil.ShowControl(out form);
            using (form)
            {
                TourManager tours = SampleTour(control);
                string file = Path.GetTempFileName();
                IMovieRecorder recorder = new MovieRecorderClass();
                recorder.OutputFileName = file;
                recorder.FramesPerSecond = 10;
                // At 10 frames per second, the 4-second tour gives 40 frame lines after a first
                // line, each starting with the 0.100 s step.
                tours.RecordMovie(recorder);
                Assert.True(TestUtil.PumpUntil(() => !recorder.Recording));

                string[] lines = File.ReadAllLines(file);
                Assert.Equal(40, lines.Length - 1);
                Assert.All(lines.Skip(1), line => Assert.StartsWith("0.100 ", line));
                Assert.Equal("0.100 40.000 -30.000 20.000", lines.Last());

                // Disposed mid-movie, the manager stops the recorder.
                recorder = new MovieRecorderClass();
                recorder.OutputFileName = file;
                recorder.FramesPerSecond = 10;
                tours.RecordMovie(recorder);
                tours.Dispose();
                // A short wait whose result is ignored, so that the assert below reports whether
                // disposing the manager ended the recording.
                TestUtil.PumpUntil(() => !recorder.Recording, 1000);
                Assert.False(recorder.Recording);
            }
        }

        [Fact]
        public void PlayingTwiceDoesNotDoubleThePlaybackSpeed()
        {
            Form form;
            AxSceneViewerControl control = TestUtil.ShowControl(out form);
            using (form)
            {
                double elapsed = 0;
                // Sums the frame intervals the control reports, which is the time that really
                // passed, to compare with the manager's played time.
                control.BeforeFrame += (s, e) => elapsed += e.timeSinceLastFrame;
                TourManager tours = SampleTour(control);
                tours.Play();
                // Play is called twice while already playing; played time must still match the
                // elapsed frame time to three decimals, not run at twice its rate.
                tours.Play();
                Assert.True(TestUtil.PumpUntil(() => elapsed > 0.5));
                Assert.Equal(elapsed, tours.PlayedTime, 3);
                tours.Stop();
            }
        }

        /// <summary>The viewer shown with a copy of the sample scene, and its scene file.</summary>
        private static ViewerWindow ShowViewer(out SceneFile scene)
        {
            // Opened on a copy of the samples, as these tests edit the scene.
            ViewerWindow window = TestUtil.ShowViewer(Path.Combine(TestUtil.CopySamples(), "sample.xml"));
            scene = (SceneFile)TestUtil.Get(window, "_sceneFile");
            return window;
        }

        [Fact]
        public void ANewTourBecomesTheCurrentTourOfTheFlythroughControls()
        {
            SceneFile scene;
            using (ViewerWindow window = ShowViewer(out scene))
            {
                TestUtil.Call(window, "btnShowTourControls_Click", null, EventArgs.Empty);
                TourControlWindow controls = TourControlWindow.Instance;
                // Opening the tour controls creates the TourControlWindow instance; its private
                // manager is taken so that a tour can be added without the name prompt.
                TourManager tours = (TourManager)TestUtil.Get(controls, "_tourManager");
                // NewTour below its name prompt.
                SceneFileTour tour = tours.NewTour("Drive");
                // ListTours refills the tour list, and the combo box must then select the new
                // current tour.
                TestUtil.Call(controls, "ListTours");

                Assert.Same(tour, tours.CurrentTour);
                Assert.Same(tour, ((ComboBox)TestUtil.Get(controls, "cboPath")).SelectedItem);

                Button recordMovie = (Button)TestUtil.Get(controls, "btnRecordMovie");
                Assert.True(recordMovie.Enabled);
                tours.Play();
                // Record Movie is enabled while stopped and disabled as soon as Play is called,
                // with no pumping in between.
                Assert.False(recordMovie.Enabled);
                tours.Stop();

                TourControlWindow.CloseInstance();
                // The tool window is closed and the changes marked as saved, so closing the viewer
                // shows no save question.
                scene.HasUnsavedChanges = false;
                window.Close();
            }
        }

        [Fact]
        public void NewBookmarksTakeDefaultNamesAndARenameToANameInUseIsRefused()
        {
            SceneFile scene;
            using (ViewerWindow window = ShowViewer(out scene))
            {
                // A name ending like a numbered default must not shift the numbering: the three
                // new bookmarks still take New Bookmark, (1) and (2).
                scene.Bookmarks[0].Name = "My New Bookmark (7)";
                TestUtil.Call(window, "mnuBookmarkWindow_Click", null, EventArgs.Empty);
                BookmarksWindow bookmarks = BookmarksWindow.Instance;
                for (int i = 0; i < 3; i++)
                    TestUtil.Call(bookmarks, "CreateNew");
                // Before any name is committed (Escape keeps the default name).
                Assert.True(scene.HasUnsavedChanges);

                ListView list = (ListView)TestUtil.Get(bookmarks, "lstBookmarks");
                // The list is in name order, not creation order, so the renamed first bookmark
                // comes first and Town Hall last.
                Assert.Equal(new[] { "My New Bookmark (7)", "New Bookmark", "New Bookmark (1)", "New Bookmark (2)", "Town Hall" },
                    list.Items.Cast<ListViewItem>().Select(item => item.Text));
                Assert.Equal(5, ((ToolStripMenuItem)TestUtil.Get(window, "mnuGoToBookmark")).DropDownItems.Count);

                // Renaming item 1 to Town Hall in other letter case must be refused; the edit is
                // cancelled and the bookmark keeps New Bookmark, read through the item's Tag.
                LabelEditEventArgs rename = new LabelEditEventArgs(1, "TOWN HALL");
                string messages = TestUtil.CloseMessageBoxesDuring(() => TestUtil.Call(bookmarks, "lstBookmarks_AfterLabelEdit", list, rename));
                Assert.Contains("A bookmark named 'TOWN HALL' already exists", messages);
                Assert.True(rename.CancelEdit);
                Assert.Equal("New Bookmark", ((SceneFileBookmark)list.Items[1].Tag).Name);

                BookmarksWindow.CloseInstance();
                scene.HasUnsavedChanges = false;
                window.Close();
            }
        }

        [Fact]
        public void TheNamePromptRefusesANameInUseAndCancelGivesAnEmptyName()
        {
            SceneFileBookmark overview = new SceneFileBookmark();
            overview.Name = "Overview";
            int step = 0;
            Timer timer = new Timer();
            timer.Interval = 100;
            timer.Tick += delegate
            {
                InputBoxDialog box = Application.OpenForms.OfType<InputBoxDialog>().FirstOrDefault();
                if (box == null)
                    return;
                // Stopped during its action: pressing OK opens a modal message box whose message
                // loop could otherwise run this tick again.
                timer.Stop();
                ((TextBox)TestUtil.Get(box, "txtValue")).Text = "OVERVIEW";
                ((Button)TestUtil.Get(box, step++ == 0 ? "btnOK" : "btnCancel")).PerformClick();
                timer.Start();
            };
            string name = null;
            timer.Start();
            // This call's timer closes the message box that refuses the name after OK, so the
            // prompt stays open for the Cancel pass.
            string messages = TestUtil.CloseMessageBoxesDuring(() => name = Dialogs.PromptNewBookmarkName(null, new[] { overview }));
            timer.Dispose();

            Assert.Contains("A bookmark named 'OVERVIEW' already exists", messages);
            // Two passes: the refused name keeps the prompt open, and Cancel closes it with an
            // empty name, not null.
            Assert.Equal(2, step);
            Assert.Equal("", name);
        }
    }
}
