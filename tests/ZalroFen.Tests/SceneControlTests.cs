using System;
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;
using AxZalroFenViewer;
using Xunit;
using ZalroFenViewer;

namespace ZalroFen.Tests
{
    /// <summary>
    /// The scene control boundary: 001's wrapper over the control reached through the ole32 shim.
    /// </summary>
    public class SceneControlTests
    {
        private static List<string> LoadSample(AxSceneViewerControl control, string dir)
        {
            List<string> events = new List<string>();
            bool finished = false;
            control.LoadStarted += (s, e) => events.Add("started " + e.itemCount);
            control.LoadingItem += (s, e) => events.Add("loading " + e.itemName);
            control.LoadedItem += (s, e) => events.Add("loaded " + e.itemName + " " + e.itemsLoaded);
            control.ResourceLoadFailed += (s, e) => events.Add("failed " + Path.GetFileName(e.resourcePath));
            control.LoadFinished += (s, e) => { events.Add("finished"); finished = true; };
            control.Initialize();
            control.LoadScene(dir, File.ReadAllText(Path.Combine(dir, "sample.xml")));
            Assert.True(TestUtil.PumpUntil(() => finished));
            return events;
        }

        [Fact]
        public void SceneXmlLoadsMapsAndLayersWithTheirIDs()
        {
            Form form;
            AxSceneViewerControl control = TestUtil.ShowControl(out form);
            using (form)
            {
                LoadSample(control, TestUtil.Samples);

                MapCollection maps = control.Scene.Maps;
                Assert.Equal("Sample Town", control.Scene.Name);
                Assert.Equal(new Guid("3f2b8c1e-5d4a-4e9b-9c7d-1a2b3c4d5e6f"), control.Scene.SceneID);
                Assert.Equal(2u, maps.Count);
                Assert.Equal("Town", maps[0].Name);
                Assert.Equal("Streets", maps[1].Name);
                Assert.Equal(new[] { "Buildings", "Trees" }, new[] { maps[0].Layers[0].Name, maps[0].Layers[1].Name });
                Assert.Equal(21u, maps[1].Layers[0].ID);
                Assert.False(maps[1].Layers[0].Visible);
                Assert.Equal("Trees", maps.FindLayerByID(12).Name);
                Assert.Equal("Streets", maps.GetMapOfLayer(21).Name);
            }
        }

        [Fact]
        public void LoadEventsComeInOrderAndAMissingSourceFails()
        {
            string dir = TestUtil.CopySamples();
            File.Delete(Path.Combine(dir, "trees.csv"));
            Form form;
            AxSceneViewerControl control = TestUtil.ShowControl(out form);
            using (form)
            {
                List<string> events = LoadSample(control, dir);

                Assert.Equal("started 3", events[0]);
                Assert.Equal("loading Buildings", events[1]);
                Assert.Equal("loaded Buildings 1", events[2]);
                Assert.Contains("failed trees.csv", events);
                Assert.Equal("loaded Roads 3", events[events.Count - 2]);
                Assert.Equal("finished", events[events.Count - 1]);
            }
        }

        [Fact]
        public void AVectorMadeWithNewFliesTheCamera()
        {
            Form form;
            AxSceneViewerControl control = TestUtil.ShowControl(out form);
            using (form)
            {
                LoadSample(control, TestUtil.Samples);
                bool arrived = false;
                control.FlyToFinished += (s, e) => arrived = true;
                Vector3 position = new Vector3Class();
                position.Set(12.5f, -40f, 30f);
                Vector3 direction = new Vector3Class();
                direction.Set(0, 1, 0);
                Vector3 focus = new Vector3Class();
                focus.Set(12.5f, 0, 30f);

                control.Scene.FlyTo(position, direction, focus, 1000);

                Assert.True(TestUtil.PumpUntil(() => arrived));
                Vector3 camera = control.Scene.CameraPosition;
                Assert.Equal(12.5f, camera.X, 3);
                Assert.Equal(-40f, camera.Y, 3);
                Assert.Equal(30f, camera.Z, 3);
            }
        }
    }
}
