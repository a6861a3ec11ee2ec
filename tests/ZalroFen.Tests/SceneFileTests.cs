/*
 * Drives the viewer window through its private members, read and called by reflection, to check
 * how scene files are opened, saved, reloaded and rejected, and when exit asks to save. Tests that
 * save or change a scene work on a fresh temporary copy of the samples from TestUtil.CopySamples,
 * so the shared samples folder stays as it is. ChangeSaveAndReloadCopyOf makes the same edits for
 * an XML scene and for a package. AssertSampleWithChanges then checks the reloaded SceneFile
 * against the sample's known content plus those edits. Modal prompts are closed by TestUtil's
 * timer, and their texts are returned for the asserts.
 */
using System;
using System.IO;
using System.Windows.Forms;
using AxZalroFenViewer;
using Xunit;
using ZalroFen.Shared;

namespace ZalroFen.Tests
{
    /// <summary>
    /// Scene files: the viewer's open, save and reload of an XML scene and a package, and the question on exit.
    /// </summary>
    public class SceneFileTests
    {
        /// <summary>
        /// Reads the window's private _sceneFile, the SceneFile held for the loaded scene; the last
        /// test expects it to be null after a failed load.
        /// </summary>
        private static SceneFile SceneFileOf(ViewerWindow window)
        {
            return (SceneFile)TestUtil.Get(window, "_sceneFile");
        }

        /// <summary>
        /// Opens a copy of the sample in the viewer, renames the scene, sets the Trees layer's opacity
        /// in the control and adds a bookmark, saves (File > Save), reloads (File > Reload Scene), checks
        /// the scene file read again and returns the copy's path.
        /// </summary>
        private static string ChangeSaveAndReloadCopyOf(string sample)
        {
            string file = Path.Combine(TestUtil.CopySamples(), sample);
            using (ViewerWindow window = TestUtil.ShowViewer(file))
            {
                // Kept so that, after the reload, the test can check that the window holds a new
                // SceneFile object and not this edited one.
                SceneFile sceneFile = SceneFileOf(window);
                sceneFile.Name = "Changed Town";
                AxSceneViewerControl control = (AxSceneViewerControl)TestUtil.Get(window, "SceneViewer");
                // The opacity is changed on the control's live scene, not on the SceneFile, so the
                // reloaded file shows 0.25 only if saving takes it from the control.
                control.Scene.Maps.GetByID(1).Layers.GetByID(12).Opacity = 0.25f;
                TestUtil.Call(window, "CreateBookmark", "Added");
                // Save, then reload: the reloaded SceneFile is read again from the written file,
                // so every asserted edit must have gone through it.
                TestUtil.Call(window, "mnuSaveScene_Click", null, EventArgs.Empty);
                TestUtil.Call(window, "mnuReloadScene_Click", null, EventArgs.Empty);
                Assert.NotSame(sceneFile, SceneFileOf(window));
                AssertSampleWithChanges(SceneFileOf(window));
                window.Close();
            }
            return file;
        }

        /// <summary>
        /// Checks the sample's untouched content (map names, the Trees source, hidden layer 21,
        /// layer 11's link field, bookmarks and the tour) together with the three edits: the name,
        /// opacity 0.25 and the bookmark Added after the two existing ones.
        /// </summary>
        private static void AssertSampleWithChanges(SceneFile scene)
        {
            Assert.Equal("Changed Town", scene.Name);
            Assert.Equal(new[] { "Town", "Streets" }, new[] { scene.Maps[0].Name, scene.Maps[1].Name });
            SceneFileLayer trees = scene.Maps.FindLayerByID(12);
            Assert.Equal("trees.csv", trees.Source);
            Assert.Equal(0.25f, trees.Opacity);
            Assert.False(scene.Maps.GetByID(2).Layers.GetByID(21).Visible);
            Assert.Equal("URL", scene.Maps.FindLayerByID(11).LinkField);
            Assert.Equal(new[] { "Overview", "Town Hall", "Added" }, scene.Bookmarks.ConvertAll(b => b.Name));
            Assert.Equal(150, scene.Bookmarks[0].CameraPosition.Z);
            Assert.Equal("Approach", scene.Tours[0].Name);
            Assert.Equal(new double[] { 0, 2, 2 }, scene.Tours[0].Bookmarks.ConvertAll(b => b.Time));
        }

        [Fact]
        public void AnXmlSceneIsSavedInPlaceAndReloadedWithItsChanges()
        {
            string file = ChangeSaveAndReloadCopyOf("sample.xml");
            // Environment is none of the edits, so finding it in the saved text shows that the
            // save kept scene content it did not change.
            Assert.Contains("<Environment Sky=\"true\" />", File.ReadAllText(file));
        }

        [Fact]
        public void APackageIsRebuiltWithItsChangesAndKeepsItsOtherEntries()
        {
            // The package is opened only after the helper has disposed the viewer window;
            // scene.xml is read back from inside the rebuilt package.
            ScenePackage package = new ScenePackage(ChangeSaveAndReloadCopyOf("sample.scene"));
            package.Open();
            Assert.Contains("<Environment Sky=\"true\" />", new StreamReader(package.GetFile("scene.xml")).ReadToEnd());
            foreach (string table in new[] { "buildings.csv", "trees.csv", "roads.csv" })
                Assert.Equal(File.ReadAllText(Path.Combine(TestUtil.Samples, table)), new StreamReader(package.GetFile(table)).ReadToEnd());
            package.Close();
        }

        [Fact]
        public void ASavedBookmarkOrAMoveOfTheOpacitySliderMakesExitAskToSave()
        {
            foreach (string change in new[] { "bookmark", "opacity" })
            {
                // Each case gets its own window on its own fresh copy, so the unsaved bookmark of
                // the first case cannot carry into the second.
                using (ViewerWindow window = TestUtil.ShowViewer(Path.Combine(TestUtil.CopySamples(), "sample.scene")))
                {
                    if (change == "bookmark")
                        TestUtil.Call(window, "CreateBookmark", "Added");
                    else
                    {
                        TreeView toc = (TreeView)TestUtil.Get(window, "TOC");
                        // The second layer under the first map is Trees in the sample's table of
                        // contents; selecting it makes the opacity slider act on that layer.
                        toc.SelectedNode = toc.Nodes[0].Nodes[1];
                        // Selecting a layer alone must not mark the scene as changed; only the
                        // slider move that follows should.
                        Assert.False(SceneFileOf(window).HasUnsavedChanges);
                        ((TrackBar)TestUtil.Get(window, "trkOpacity")).Value = 40;
                        // Setting TrackBar.Value in code does not raise Scroll, so the handler is
                        // called directly, as a user's drag would call it.
                        TestUtil.Call(window, "trkOpacity_Scroll", null, EventArgs.Empty);
                    }
                    // The exit prompt is modal; the timer closes it, and the collected text is the
                    // box's caption, a colon and its message.
                    string asked = TestUtil.CloseMessageBoxesDuring(() => TestUtil.Call(window, "mnuExit_Click", null, EventArgs.Empty));
                    Assert.Contains("Do you want to save the changes made to this scene?", asked);
                }
            }
        }

        [Fact]
        public void AClosingHandlerThatCancelsLeavesTheViewerAsItWas()
        {
            using (ViewerWindow window = TestUtil.ShowViewer(Path.Combine(TestUtil.Samples, "sample.xml")))
            {
                // Cancels every close; with this handler attached, Close must leave the window
                // shown and its scene control in place.
                System.ComponentModel.CancelEventHandler cancel = (s, e) => e.Cancel = true;
                window.Closing += cancel;
                window.Close();
                Assert.True(window.Visible);
                Assert.NotNull(TestUtil.Get(window, "SceneViewer"));
                // Detached so that the second Close really closes the window before it is
                // disposed.
                window.Closing -= cancel;
                window.Close();
            }
        }

        [Fact]
        public void AMissingFileAndAFileThatIsNoSceneAreReportedAndLeaveNoSceneFileLoaded()
        {
            string dir = TestUtil.CopySamples();
            string notScene = Path.Combine(dir, "notes.txt");
            // Content that is neither XML nor a zip, saved under a .txt name.
            File.WriteAllText(notScene, "neither XML nor a zip");
            using (ViewerWindow window = TestUtil.ShowViewer(Path.Combine(dir, "sample.xml")))
            {
                string missing = Path.Combine(dir, "missing.scene");
                // LoadScene is called on a window that already holds a scene; each failure must
                // show a message and leave _sceneFile null instead of the earlier scene.
                string errors = TestUtil.CloseMessageBoxesDuring(() => TestUtil.Call(window, "LoadScene", missing));
                Assert.Contains("'" + missing + "' does not exists", errors);
                Assert.Null(SceneFileOf(window));

                errors = TestUtil.CloseMessageBoxesDuring(() => TestUtil.Call(window, "LoadScene", notScene));
                Assert.Contains("'" + notScene + "' is not a valid scene file", errors);
                Assert.Null(SceneFileOf(window));

                string notXml = Path.Combine(dir, "notes.xml");
                // An .xml name over text that is not XML: the message comes from parsing, so only
                // the caption and a non-blank first character of the message are fixed.
                File.WriteAllText(notXml, "not xml");
                errors = TestUtil.CloseMessageBoxesDuring(() => TestUtil.Call(window, "LoadScene", notXml));
                Assert.Matches("^ZalroFen Error: \\S", errors);
                Assert.Null(SceneFileOf(window));

                TestUtil.Call(window, "LoadScene", Path.Combine(dir, "sample.xml"));
                // A valid load after the failures must finish while messages are pumped and bring
                // back the sample's SceneFile.
                Assert.True(TestUtil.PumpUntil(() => !(bool)TestUtil.Get(window, "_loading")));
                Assert.Equal("Sample Town", SceneFileOf(window).Name);
                window.Close();
            }
        }
    }
}
