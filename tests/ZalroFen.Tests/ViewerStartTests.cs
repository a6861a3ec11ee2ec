using System.IO;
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
                Assert.Equal(2, toc.Nodes.Count);
                Assert.Equal("Town", toc.Nodes[0].Text);
                Assert.Equal(new[] { "Buildings", "Trees" }, new[] { toc.Nodes[0].Nodes[0].Text, toc.Nodes[0].Nodes[1].Text });
                Assert.Equal("Roads", toc.Nodes[1].Nodes[0].Text);
                Assert.StartsWith("Sample Town", window.Text);
                window.Close();
            }
        }
    }
}
