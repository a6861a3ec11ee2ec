/*
 * Checks the link with ArcMap in two ways. The first test joins two messengers over loopback,
 * sends each message kind from the viewer side and then from the ArcMap side, and checks the
 * decoded values and the events each kind raises. It ends with the disconnect as seen by the
 * viewer. Search creates the viewer's own messenger type by name and points it at a listener on
 * port 27601 that answers any message with a chosen scene ID. It then reports whether the viewer
 * stayed connected.
 */
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Linq;
using ZalroFen.Shared;
using Xunit;

namespace ZalroFen.Tests
{
    /// <summary>
    /// The link with ArcMap: the messenger over a loopback connection, and the viewer's search.
    /// </summary>
    public class MessengerTests
    {
        // Outside the ports 27601-27604 that viewers search, so no viewer of another run joins in.
        private const string LoopbackPort = "27609";

        [Fact]
        public void EachMessageKindCrossesWithItsValuesAndRaisesItsEvent()
        {
            using (ZalroFenMessenger arcMap = new ZalroFenMessenger())
            using (ZalroFenMessenger viewer = new ZalroFenMessenger())
            {
                // Received messages and event texts go into thread-safe queues whose counts the
                // PumpUntil checks poll.
                ConcurrentQueue<Message> atArcMap = new ConcurrentQueue<Message>();
                ConcurrentQueue<string> atViewer = new ConcurrentQueue<string>();
                bool connected = false, disconnected = false;
                arcMap.MessageReceived += (s, e) => atArcMap.Enqueue(e.Message);
                arcMap.ClientConnected += delegate { connected = true; };
                // Each message arriving at the viewer adds two entries: one from MessageReceived
                // and one from its own typed event.
                viewer.MessageReceived += (s, e) => atViewer.Enqueue("message " + e.Message.Type);
                viewer.ActiveMapChanged += (s, e) => atViewer.Enqueue("map " + e.MapID);
                viewer.LayerVisibilityChanged += (s, e) => atViewer.Enqueue("layer " + e.LayerID + " " + e.Visible);
                viewer.SettingChanged += (s, e) => atViewer.Enqueue("setting " + e.SettingName + " " + e.Value);
                viewer.ViewConeAcknowledged += (s, e) => atViewer.Enqueue("acknowledged");
                viewer.ReloadFeatures += (s, e) => atViewer.Enqueue("reload " + e.LayerID + " " + String.Join(",", e.OIDs));
                viewer.ClientDisconnected += delegate { disconnected = true; };
                // The ArcMap side listens before the viewer connects, and Connect is asserted to
                // succeed.
                arcMap.Listen(LoopbackPort);
                Assert.True(viewer.Connect(LoopbackPort));

                Guid sceneID = Guid.NewGuid();
                SelectionChangedMessage selection = new SelectionChangedMessage();
                selection.AddSelectedFeature(11, 5);
                // 4000000000 is above the largest Int32, so the check covers OIDs in the upper
                // unsigned range crossing the link.
                selection.AddSelectedFeature(11, 4000000000);
                // Layer 12 is added with no features, so it is listed but its feature list comes
                // back empty.
                selection.AddLayer(12);
                viewer.SendMessage(new Message(MessageType.SceneIDRequest));
                viewer.SendMessage(new SceneIDMessage(sceneID));
                viewer.SendMessage(selection);
                // 3e6 is expected back as 3000000 in the message's text form.
                viewer.SendMessage(new ViewConeChangedMessage(1.5, -2.25, 3e6, 0, 0.6, -0.8, 45));
                // Waits until all four messages have arrived and ClientConnected has been raised
                // at the ArcMap side.
                Assert.True(TestUtil.PumpUntil(() => atArcMap.Count == 4 && connected));
                Message[] received = atArcMap.ToArray();
                Assert.Equal(MessageType.SceneIDRequest, received[0].Type);
                Assert.Equal(sceneID, new SceneIDMessage(received[1]).SceneID);
                SelectionChangedMessage selected = new SelectionChangedMessage(received[2]);
                // Layer IDs are sorted before comparing, so their order in the message does not
                // matter.
                Assert.Equal(new uint[] { 11, 12 }, selected.Layers.OrderBy(id => id));
                Assert.Equal(new uint[] { 5, 4000000000 }, selected.GetSelectedFeatures(11));
                Assert.Empty(selected.GetSelectedFeatures(12));
                Assert.Equal("ViewConeChanged: X=1.5; Y=-2.25; Z=3000000; DX=0; DY=0.6; DZ=-0.8; FOV=45", received[3].ToString());

                arcMap.SendMessage(new ActiveMapChangedMessage(2));
                arcMap.SendMessage(new LayerChangedMessage(21, false));
                arcMap.SendMessage(new SettingChangedMessage("LinkViewer", "False"));
                arcMap.SendMessage(new Message(MessageType.ViewConeAcknowledged));
                arcMap.SendMessage(new ReloadFeaturesMessage(11, new List<uint> { 3, 4 }));
                arcMap.SendMessage(new ReloadFeaturesMessage(12, new List<uint>()));
                // Six messages at two entries each make 12.
                Assert.True(TestUtil.PumpUntil(() => atViewer.Count == 12));
                // The empty OID list gives "reload 12 " with nothing after the space, because
                // joining no items gives an empty string.
                Assert.Equal(new[] {
                    "message ActiveMapChanged", "map 2", "message LayerChanged", "layer 21 False",
                    "message SettingChanged", "setting LinkViewer False", "message ViewConeAcknowledged", "acknowledged",
                    "message ReloadFeatures", "reload 11 3,4", "message ReloadFeatures", "reload 12 " }, atViewer);

                // Closing the ArcMap messenger must raise ClientDisconnected at the viewer.
                arcMap.Close();
                Assert.True(TestUtil.PumpUntil(() => disconnected));
            }
        }

        [Fact]
        public void TheViewerTakesTheListenerWithItsSceneIDOnly()
        {
            Guid sceneID = Guid.NewGuid();
            // Only the matching ID may be taken; with a different answer the viewer must leave.
            Assert.True(Search(sceneID, sceneID));
            Assert.False(Search(sceneID, Guid.NewGuid()));
        }

        /// <summary>
        /// A ViewerMessenger searches for the scene while a listener on the first searched port
        /// answers with the given ID; true when the viewer took it.
        /// </summary>
        private static bool Search(Guid sceneID, Guid answer)
        {
            using (ZalroFenMessenger arcMap = new ZalroFenMessenger())
            {
                bool answered = false, left = false, connected = false;
                // Any message from the viewer is answered with the given ID.
                arcMap.MessageReceived += delegate(object s, MessageEventArgs e)
                {
                    arcMap.SendMessage(new SceneIDMessage(answer));
                    answered = true;
                };
                // left becomes true only for a disconnect after an answer was sent, so leaving
                // before the answer does not count.
                arcMap.ClientDisconnected += delegate { left = answered; };
                arcMap.Listen("27601");

                // The messenger type is looked up by name in the viewer's assembly and built with
                // its parameterless constructor.
                object viewer = Activator.CreateInstance(typeof(ViewerWindow).Assembly.GetType("ZalroFen.ViewerMessenger"));
                // The Connected event is hooked through reflection to learn when the viewer
                // accepts the listener.
                viewer.GetType().GetEvent("Connected").AddEventHandler(viewer, new EventHandler(delegate { connected = true; }));
                try
                {
                    TestUtil.Call(viewer, "BeginSearch", sceneID);
                    // A viewer leaves a listener of another scene once answered.
                    TestUtil.PumpUntil(() => answer == sceneID ? connected : left);
                    // The result of PumpUntil is not asserted; the outcome is connected together
                    // with a non-null _messenger field.
                    return connected && TestUtil.Get(viewer, "_messenger") != null;
                }
                finally
                {
                    // Dispose runs in finally, inside the using block, so the viewer stops before
                    // the listener is disposed.
                    TestUtil.Call(viewer, "Dispose");
                }
            }
        }
    }
}
