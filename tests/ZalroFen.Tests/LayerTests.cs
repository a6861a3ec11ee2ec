/*
 * Drives the viewer window against the sample scene package to check feature attributes,
 * selection, opacity, layer order and picking. OpenPackage works on a copy of the samples. When
 * asked, it rewrites the Trees layer's source inside the package's scene.xml so the layer reads a
 * table written by the test, and then shows the viewer. The control is fetched from the window by
 * its field name, and tests reach layers, tools and selection through its Scene. ShownAttributes
 * opens the Feature Attributes window, selects one feature and reads back either its rows or the
 * fact that its error label is showing, closing that window again in every case.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.IO.Compression;
using System.Windows.Forms;
using AxZalroFenViewer;
using Xunit;
using ZalroFen.ESRI;
using ZalroFenViewer;

namespace ZalroFen.Tests
{
    /// <summary>
    /// Layers, selection and feature attributes: the viewer with a copy of the sample package.
    /// </summary>
    public class LayerTests
    {
        /// <summary>
        /// The viewer shown with a copy of the sample package, loaded; treesSource, when given,
        /// replaces the Trees layer's source.
        /// </summary>
        private static ViewerWindow OpenPackage(string treesSource)
        {
            // The package edited below is the one in the copy, so the samples themselves are left
            // as they are.
            string package = Path.Combine(TestUtil.CopySamples(), "sample.scene");
            if (treesSource != null)
            {
                // The archive takes ownership of the file stream and disposes it with itself, so
                // the package is written and released before the viewer opens it.
                using (ZipArchive zip = new ZipArchive(File.Open(package, FileMode.Open), ZipArchiveMode.Update))
                {
                    ZipArchiveEntry entry = zip.GetEntry("scene.xml");
                    string xml;
                    using (StreamReader reader = new StreamReader(entry.Open()))
                        xml = reader.ReadToEnd();
                    // Deleting and recreating the entry gives a fresh empty stream, so no bytes of
                    // the old text remain after a shorter new one.
                    entry.Delete();
                    // Only the exact text Source="trees.csv" is replaced; where it is absent the
                    // XML is written back unchanged.
                    using (StreamWriter writer = new StreamWriter(zip.CreateEntry("scene.xml").Open()))
                        writer.Write(xml.Replace("Source=\"trees.csv\"", "Source=\"" + treesSource + "\""));
                }
            }
            // With a null treesSource the copied package is shown without any edit.
            return TestUtil.ShowViewer(package);
        }

        /// <summary>A geodatabase table (a table file at a rooted path) of one tree, OID 7.</summary>
        private static string WriteTable()
        {
            string table = Path.Combine(TestUtil.CopySamples(), "trees_gdb.csv");
            // One quoted header row and one record: OID 7 with SPECIES Elm, which the tests on
            // layer 12 expect back.
            File.WriteAllText(table, "\"OID\",\"SPECIES\"\n\"7\",\"Elm\"\n");
            return table;
        }

        private static AxSceneViewerControl Control(ViewerWindow window)
        {
            // Every test reaches the scene, its layers and the current tool through this control.
            return (AxSceneViewerControl)TestUtil.Get(window, "SceneViewer");
        }

        /// <summary>
        /// Selects the feature and returns what the Feature Attributes window shows for it, as
        /// "alias=value"; null when it shows its error text instead.
        /// </summary>
        private static List<string> ShownAttributes(ViewerWindow window, uint layerID, uint oid)
        {
            // The window is open before the feature is selected, so what is read afterwards is its
            // response to that selection.
            IdentifyWindow identify = IdentifyWindow.Show(window, Control(window));
            try
            {
                // The selection is made on the layer found by ID in the control's maps, not
                // through any window.
                Control(window).Scene.Maps.FindLayerByID(layerID).Selection.Add(oid);
                ListView fields = (ListView)TestUtil.Get(identify, "lstFields");
                Label error = (Label)TestUtil.Get(identify, "lblDatasetError");
                // DoEvents lets queued window messages run so the list and the error label are up
                // to date before they are read.
                Application.DoEvents();
                if (error.Visible)
                    return null;
                List<string> shown = new List<string>();
                // The item text is the alias and sub-item 1 the value, giving entries such as
                // NAME=Library.
                foreach (ListViewItem item in fields.Items)
                    shown.Add(item.Text + "=" + item.SubItems[1].Text);
                return shown;
            }
            finally
            {
                // CloseInstance runs even when a lookup throws, so no Feature Attributes window
                // outlives the test.
                IdentifyWindow.CloseInstance();
            }
        }

        [Fact]
        public void AFeatureOfThePackagesCsvTableShowsItsAttributes()
        {
            using (ViewerWindow window = OpenPackage(null))
            {
                // Layer 11 is Buildings; its feature OID 2 must show these four fields in this
                // order.
                Assert.Equal(new[] { "OID=2", "NAME=Library", "HEIGHT=12", "URL=http://localhost/library.html" }, ShownAttributes(window, 11, 2));
                window.Close();
            }
        }

        [Fact]
        public void AFeatureOfAGeodatabaseTableShowsItsAttributesThroughArcObjects()
        {
            string table = WriteTable();
            using (ViewerWindow window = OpenPackage(table))
            {
                // Layer 12, Trees, now reads the written table, so feature 7 shows its two
                // columns.
                Assert.Equal(new[] { "OID=7", "SPECIES=Elm" }, ShownAttributes(window, 12, 7));
                int found;
                // The catalog wrapper is asked to resolve the same full path and must report
                // exactly one match.
                new IGxCatalogWrapper().GetObjectFromFullName(table, out found);
                Assert.Equal(1, found);
                window.Close();
            }
        }

        [Fact]
        public void ADataSourceThatCannotBeOpenedShowsTheErrorText()
        {
            string table = WriteTable();
            using (ViewerWindow window = OpenPackage(table))
            {
                // Removing the table after loading leaves a source that cannot be opened when the
                // feature is identified, so the error label must show instead of rows.
                File.Delete(table);
                Assert.Null(ShownAttributes(window, 12, 7));
                window.Close();
            }
        }

        [Fact]
        public void AnUnknownFieldGivesAnEmptyValue()
        {
            using (ViewerWindow window = OpenPackage(WriteTable()))
            {
                // HEIGHT is a field of the Buildings data but not of the written table, so asking
                // for it on OID 7 of layer 12 must give an empty string.
                Assert.Equal("", ArcUtil.GetFieldValue(Control(window).Scene.Maps.FindLayerByID(12), 7, "HEIGHT"));
                window.Close();
            }
        }

        [Fact]
        public void TheHyperlinkToolGetsTheFieldValueFromTheViewer()
        {
            using (ViewerWindow window = OpenPackage(null))
            {
                // Buildings feature 3 is selected before the link tool is activated; the tool must
                // report that feature's URL.
                Control(window).Scene.Maps.FindLayerByID(11).Selection.Add(3);
                TestUtil.Call(window, "mnuToolLink_Click", window, EventArgs.Empty);
                // Standard error is swapped for a StringWriter because the link is expected there
                // as a "Hyperlink:" line.
                TextWriter stderr = Console.Error;
                StringWriter log = new StringWriter();
                Console.SetError(log);
                try
                {
                    Control(window).CurrentTool.MouseDown(1, 10, 10);
                }
                finally
                {
                    // Restored in finally so a throwing MouseDown does not leave later output
                    // going into the capture.
                    Console.SetError(stderr);
                }
                Assert.Contains("Hyperlink: http://localhost/station.html", log.ToString());
                window.Close();
            }
        }

        [Fact]
        public void ClosingLayerPropertiesOtherThanByOKPutsTheOpacityBack()
        {
            using (ViewerWindow window = OpenPackage(null))
            {
                ILayer trees = Control(window).Scene.Maps.FindLayerByID(12);
                // The opacity before any change, to compare with after the window closes.
                float before = trees.Opacity;
                LayerPropertiesWindow properties = new LayerPropertiesWindow();
                properties.Layer = trees;
                properties.Show(window);
                ((TrackBar)TestUtil.Get(properties, "trkTransparency")).Value = 10;
                // Setting Value in code does not raise Scroll, so the handler is called directly;
                // slider position 10 gives opacity 0.1.
                TestUtil.Call(properties, "trkTransparency_Scroll", null, EventArgs.Empty);
                Assert.Equal(0.1f, trees.Opacity);
                // As the title bar's close button closes it.
                properties.Close();
                // Closing by any way but OK must put back the value read before the window opened.
                Assert.Equal(before, trees.Opacity);
                window.Close();
            }
        }

        [Fact]
        public void TheOpacitySliderFollowsTheSelectedLayerOfAModel()
        {
            string model = Path.Combine(TestUtil.CopySamples(), "house.3ds");
            // An empty house.3ds is opened directly as the initial scene, not through a package.
            File.WriteAllText(model, "");
            using (ViewerWindow window = new ViewerWindow())
            {
                window.InitialSceneFile = model;
                window.Show();
                Application.DoEvents();
                TreeView toc = (TreeView)TestUtil.Get(window, "TOC");
                // The first layer under the first map node is selected, so the slider follows that
                // layer.
                toc.SelectedNode = toc.Nodes[0].Nodes[0];
                // Opacity changed on the layer itself, not through the slider, must move the
                // slider: 0.3 reads as 30.
                Control(window).Scene.Maps[0].Layers[0].Opacity = 0.3f;
                Assert.Equal(30, ((TrackBar)TestUtil.Get(window, "trkOpacity")).Value);
                window.Close();
            }
        }

        [Fact]
        public void DroppingALayerOnAnotherOfItsMapMovesItThereInTheControl()
        {
            using (ViewerWindow window = OpenPackage(null))
            {
                TreeView toc = (TreeView)TestUtil.Get(window, "TOC");
                TreeNode town = toc.Nodes[0];
                Rectangle trees = town.Nodes[1].Bounds;
                // A point 2 pixels inside the Trees node's bounds, converted to screen coordinates
                // because DragEventArgs carries screen positions.
                Point drop = toc.PointToScreen(new Point(trees.X + 2, trees.Y + 2));
                // The dragged data is the Buildings node itself, dropped on Trees with Move both
                // allowed and chosen.
                TestUtil.Call(toc, "OnDragDrop", new DragEventArgs(new DataObject(town.Nodes[0]), 0, drop.X, drop.Y, DragDropEffects.Move, DragDropEffects.Move));

                ILayerCollection layers = Control(window).Scene.Maps[0].Layers;
                // Both the control's layer list and the TOC nodes must show Buildings moved after
                // Trees.
                Assert.Equal(new[] { "Trees", "Buildings" }, new[] { layers[0].Name, layers[1].Name });
                Assert.Equal(new[] { "Trees", "Buildings" }, new[] { town.Nodes[0].Text, town.Nodes[1].Text });
                window.Close();
            }
        }

        [Fact]
        public void TheSelectToolSelectsTheSelectableLayerWhoseStripHoldsTheClick()
        {
            using (ViewerWindow window = OpenPackage(null))
            {
                AxSceneViewerControl control = Control(window);
                // Layer 11 is Buildings and layer 12 is Trees.
                ILayer buildings = control.Scene.Maps.FindLayerByID(11), trees = control.Scene.Maps.FindLayerByID(12);
                TestUtil.Call(window, "mnuToolPick_Click", window, EventArgs.Empty);
                // The stand-in lays Buildings, Trees and Roads in thirds of x -1000..1000, one unit a
                // pixel from the focus point at the window's centre: x 0 is in the Trees strip.
                int x = control.ClientSize.Width / 2 - (int)control.Scene.FocusPoint.X, y = control.ClientSize.Height / 2;

                // While Trees is not selectable, a click in its strip selects nothing in either
                // layer.
                trees.Selectable = false;
                control.CurrentTool.MouseDown(1, x, y);
                Assert.Equal(new uint[] { 0, 0 }, new[] { buildings.Selection.Count, trees.Selection.Count });

                trees.Selectable = true;
                // Once Trees is selectable again, the same click selects one Trees feature.
                control.CurrentTool.MouseDown(1, x, y);
                Assert.Equal(new uint[] { 0, 1 }, new[] { buildings.Selection.Count, trees.Selection.Count });

                // 667 pixels to the left puts the click at scene x -667, inside the Buildings
                // third from -1000 to -333.
                control.CurrentTool.MouseDown(1, x - 667, y);
                Assert.Equal(1u, buildings.Selection.Count);
                window.Close();
            }
        }
    }
}
