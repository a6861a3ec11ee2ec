/*
 * Starts the viewer through TestUtil.ShowViewer and checks what the initial load shows: the
 * sample's table of contents and title, and the window that lists a table that failed to load.
 */
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace ZalroFen.Tests
{
    /// <summary>
    /// The program starts: the main window as Program.Main makes it.
    /// </summary>
    public class ViewerStartTests
    {
        [Fact]
        public void TheInitialSceneFillsTheTableOfContentsAndTheTitle()
        {
            using (ViewerWindow window = TestUtil.ShowViewer(Path.Combine(TestUtil.Samples, "sample.xml")))
            {
                TreeView toc = (TreeView)TestUtil.Get(window, "TOC");
                // Two maps: Town with Buildings and Trees, and Streets with Roads; the nodes
                // follow map and layer order.
                Assert.Equal(2, toc.Nodes.Count);
                Assert.Equal("Town", toc.Nodes[0].Text);
                Assert.Equal(new[] { "Buildings", "Trees" }, new[] { toc.Nodes[0].Nodes[0].Text, toc.Nodes[0].Nodes[1].Text });
                Assert.Equal("Roads", toc.Nodes[1].Nodes[0].Text);
                Assert.StartsWith("Sample Town", window.Text);
                window.Close();
            }
        }

        [Fact]
        public void ATableThatCannotBeLoadedIsListedAfterLoading()
        {
            string dir = TestUtil.CopySamples();
            // Deleting trees.csv from the copy makes that one table fail while the rest of the
            // scene loads.
            File.Delete(Path.Combine(dir, "trees.csv"));
            List<string> listed = new List<string>();
            Timer timer = new Timer();
            timer.Interval = 100;
            // The list window opens while ShowViewer pumps messages; each tick copies its entries
            // and closes it.
            timer.Tick += delegate
            {
                FailedResourceMessageWindow shown = Application.OpenForms.OfType<FailedResourceMessageWindow>().FirstOrDefault();
                if (shown != null)
                {
                    listed.AddRange(((ListBox)TestUtil.Get(shown, "lstResources")).Items.Cast<string>());
                    shown.Close();
                }
            };
            timer.Start();
            using (ViewerWindow window = TestUtil.ShowViewer(Path.Combine(dir, "sample.xml")))
            {
                timer.Dispose();
                // Exactly one resource must be listed, and it is compared by file name, so a
                // listed full path also passes.
                Assert.Equal("trees.csv", Path.GetFileName(Assert.Single(listed)));
                window.Close();
            }
        }
    }
}
