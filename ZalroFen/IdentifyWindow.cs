/*
 * Shows what is selected in the scene viewer as a tree of map, layer and selected object, and
 * shows a two-column attribute list for the tree node the user picks. The static Show keeps at
 * most one window open and connects it to the viewer through the SceneControl setter. When the
 * viewer's selection changes, ShowSelectedTree rebuilds the tree and the first object node is
 * selected, which raises AfterSelect. That handler either loads the layer's fields with ShowTable
 * and then fills their values with ShowRecord, or lists the coordinates of a point picked on the
 * terrain. Mouse-down events remember the last click on an object with oid 0, so that a later
 * selection holding only oid 0 can be shown as that point.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;

using ZalroFenViewer;

namespace ZalroFen
{
    public partial class IdentifyWindow : System.Windows.Forms.Form
    {
        /// <summary>
        /// The layer whose fields ShowTable last put in the list; ShowRecord and ShowError read it,
        /// so ShowTable must run first.
        /// </summary>
        private ZalroFenViewer.ILayer _layer;
        private AxZalroFenViewer.AxSceneViewerControl _sceneControl;
        /// <summary>
        /// These two are set only by a mouse-down on an object with oid 0 and cleared by any other
        /// mouse-down; ShowSelectedTree reads them when a layer's selection is just oid 0.
        /// </summary>
        private ZalroFenViewer.ILayer _lastClickLayer = null;
        private ZalroFenViewer.IVector3 _lastClickLocation = null;

        /// <summary>
        /// The one open window, or null; set by Show and cleared by CloseInstance or by
        /// Instance_FormClosed.
        /// </summary>
        private static IdentifyWindow _instance;

        /// <summary>
        /// Display the Identify window for the specified scene viewer.
        /// </summary>
        /// <param name="owner">A <see cref="IWin32Window"/> that will be the owner of the IdentifyWindow.</param>
        /// <param name="sceneControl">The <see cref="AxZalroFenViewer.AxSceneViewerControl"/> to inspect.</param>
        /// <returns>The Identify window that was shown.</returns>
        public static IdentifyWindow Show(IWin32Window owner, AxZalroFenViewer.AxSceneViewerControl sceneControl)
        {
            // An already open window is returned as it is; the sceneControl passed here is not
            // applied to it.
            if (_instance == null)
            {
                _instance = new IdentifyWindow();
                _instance.SceneControl = sceneControl;
                _instance.Show(owner);
                // The handler clears _instance when the user closes the window, so the next Show
                // creates a new one.
                _instance.FormClosed += new FormClosedEventHandler(Instance_FormClosed);
            }
            return _instance;
        }

        /// <summary>
        /// Close the Identify window.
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
        /// When the IdentifyWindow is closed clear fields that refer to it.
        /// </summary>
        private static void Instance_FormClosed(object sender, FormClosedEventArgs e)
        {
            Form closingForm = (Form)sender;

            closingForm.FormClosed -= new FormClosedEventHandler(Instance_FormClosed);

            // A closing form that is not the current instance leaves _instance untouched.
            if (closingForm == _instance)
                _instance = null;
        }

        /// <summary>
        /// Gets a reference to the current instance of the Identify window, or null if no Identify window is open.
        /// </summary>
        public static IdentifyWindow Instance
        {
            get
            {
                return _instance;
            }
        }

        #region Constructor
        public IdentifyWindow()
        {
            //
            // Required for Windows Form Designer support
            //
            InitializeComponent();
        }
        #endregion

        #region Properties
        public AxZalroFenViewer.AxSceneViewerControl SceneControl
        {
            set
            {
                // Assigning the same control again does nothing, so handlers are never attached
                // twice; on a change, the old control's three handlers are removed before the new
                // control's are added.
                if(_sceneControl != value) 
                {
                    if(_sceneControl != null)
                    {
                        _sceneControl.SelectionChanged -= new EventHandler(SceneControl_SelectionChanged);
                        _sceneControl.ObjectMouseDown -= new AxZalroFenViewer.ISceneViewerControlEvents_ObjectMouseDownEventHandler(SceneControl_ObjectMouseDown);
                        _sceneControl.ObjectsPicked -= new AxZalroFenViewer.ISceneViewerControlEvents_ObjectsPickedEventHandler(SceneControl_ObjectsPicked);
                    }

                    _sceneControl = value;

                    if(_sceneControl != null) 
                    {
                        _sceneControl.SelectionChanged += new EventHandler(SceneControl_SelectionChanged);
                        _sceneControl.ObjectMouseDown += new AxZalroFenViewer.ISceneViewerControlEvents_ObjectMouseDownEventHandler(SceneControl_ObjectMouseDown);
                        _sceneControl.ObjectsPicked += new AxZalroFenViewer.ISceneViewerControlEvents_ObjectsPickedEventHandler(SceneControl_ObjectsPicked);
                    }
                }
            }
        }
        #endregion

        #region Methods

        private void ShowTable(ILayer layer)
        {
            // Stored before the try so that ShowError in the catch can read the layer's Source.
            _layer = layer;
            lstFields.Items.Clear();

            try
            {
                // Each field becomes one row: the alias as text, an empty second column for
                // ShowRecord to fill, and the field name in Tag. ShowRecord matches values to rows
                // by position, so row order must follow the order of GetFields.
                foreach (FieldInfo fi in ArcUtil.GetFields(layer))
                {
                    ListViewItem newItem = lstFields.Items.Add(fi.Alias);
                    newItem.SubItems.Add("");
                    newItem.Tag = fi.Name;
                }
                lstFields.Visible = true;

                lblDatasetError.Visible = false;

                // With no fields the tree is taken out of the splitter and placed alone on the
                // form; the else branch puts the splitter back and returns the tree to its left
                // panel, undoing this case.
                if (lstFields.Items.Count == 0)
                {
					// no attributes, don't show the attributes section
                    Splitter.Panel1.Controls.Clear();
                    Controls.Clear();
                    Controls.Add(treeSelection);
                }
                else
                {
                    Controls.Clear();
                    Controls.Add(Splitter);
                    Splitter.Panel1.Controls.Add(treeSelection);
                }
            }
            catch(Exception)
            {
                // Any exception while reading fields swaps the list for the error label naming the
                // layer's source.
                ShowError(_layer.Source);
            }
        }

        private void ShowError(string sourcePath)
        {
            // The label fills the same panel as the list, so only one of the two is shown at a
            // time.
            lblDatasetError.Text = string.Format("Couldn't open data source at \"{0}\".  No attribute information is available.", sourcePath);
            lblDatasetError.Visible = true;
            lstFields.Visible = false;
        }

        #region TreeView stuff
        /// <summary>
        /// Finds the top-level node whose Tag is this exact map object, or null if there is none.
        /// </summary>
        private TreeNode GetMapNode(IMap map)
        {
            foreach(TreeNode mapNode in treeSelection.Nodes)
                if(mapNode.Tag == (object)map)
                    return mapNode;
            return null;
        }

        /// <summary>
        /// Finds the child of mapNode whose Tag is this exact layer object, or null.
        /// </summary>
        private TreeNode GetLayerNode(TreeNode mapNode, ILayer layer)
        {
            foreach(TreeNode layerNode in mapNode.Nodes)
                if(layerNode.Tag == (object)layer)
                    return layerNode;
            return null;
        }

        /// <summary>
        /// Searches maps in order, then layers, and returns the first child of the first layer that
        /// has any. Returns null when no layer has object nodes, for example when an oid-0
        /// selection had no matching terrain click.
        /// </summary>
        private TreeNode GetFirstObjectNode()
        {
            foreach (TreeNode mapNode in treeSelection.Nodes)
            {
                foreach (TreeNode layerNode in mapNode.Nodes)
                {
                    if (layerNode.Nodes.Count > 0)
                        return layerNode.Nodes[0];
                }
            }

            return null;
        }

        /// <summary>
        /// Shows the current selection in the scene window, in tree view format.
        /// </summary>
        private void ShowSelectedTree()
        {
            // The tree is rebuilt from scratch on each call.
            treeSelection.Nodes.Clear();

            IScene scene = _sceneControl.Scene;
            IMap map;
            IMapCollection maps = scene.Maps;
            ILayer layer;
            ILayerCollection layers;
            IFeatureSelection sel;

            // Maps
            for (uint i = 0; i < maps.Count; i++)
            {
                // The map node is made only when its first layer with a selection is found, so
                // maps with nothing selected get no node.
                TreeNode mapNode = null;
                map = maps[i];

                // Layers
                layers = map.Layers;
                for (uint k = 0; k < layers.Count; k++)
                {
                    layer = layers[k];

                    sel = layer.Selection;
                    if (sel.Count > 0)
                    {
                        if (mapNode == null)
                        {
                            mapNode = treeSelection.Nodes.Add(map.Name);
                            mapNode.Tag = map;
                        }
                        TreeNode layerNode = mapNode.Nodes.Add(layer.Name);
                        layerNode.Tag = layer;

                        // A selection of exactly one oid equal to 0 is read as a terrain pick.
                        // Example: if the layer has selection [0] and _lastClickLayer is that
                        // layer, it gets one child "x, y, z" tagged with the point; for any other
                        // layer the layer node gets no children.
                        if (sel.Count == 1 && sel[0] == 0)
                        {
                            // this might be a selection from within a raster, and we've
                            // got no oid because it was picked from the terrain
                            if(layer == _lastClickLayer)
                            {
                                // see if we did a mouse-down on this layer with oid == 0
                                TreeNode objectNode = layerNode.Nodes.Add(string.Format("{0}, {1}, {2}", 
                                    _lastClickLocation.X, _lastClickLocation.Y, _lastClickLocation.Z));
                                objectNode.Tag = _lastClickLocation;
                            }
                        }
                        else
                        {
                            // Objects
                            for (uint j = 0; j < sel.Count; j++)
                            {
								// Object nodes are tagged with the uint oid;
								// treeSelection_AfterSelect uses that type to tell features from
								// terrain points.
								uint oid = sel[j];
                                TreeNode objectNode = layerNode.Nodes.Add(oid.ToString());
                                objectNode.Tag = oid;
                            }
                        }
                    }
                }
            }

            treeSelection.ExpandAll();
        }

        /// <summary>
        /// Builds the tree from a pick result list, grouping objects of the same map and layer
        /// under shared nodes. Each object node shows its distance from the camera and has no Tag,
        /// so selecting it leaves the attribute list empty.
        /// </summary>
        private void ShowTree(IPickResultCollection objects)
        {
            treeSelection.Nodes.Clear();
            
            for(int i=0; i<objects.Count; i++)
            {
                ISceneObject sceneObject = objects[i];
                ILayer layer = sceneObject.Layer;
                // The map is found from the layer's ID, because the pick result only gives the
                // layer.
                IMap map = _sceneControl.Scene.Maps.GetMapOfLayer(layer.ID);
                
                // find the map node
                TreeNode mapNode = null;
                foreach(TreeNode node in treeSelection.Nodes)
                    if(node.Tag == (object)map) 
                    {
                        mapNode = node;
                        break;
                    }

                if(mapNode == null) 
                {
                    mapNode = treeSelection.Nodes.Add(map.Name);
                    mapNode.Tag = map;
                }

                // find the layer node
                TreeNode layerNode = null;
                foreach(TreeNode node in mapNode.Nodes)
                    if(node.Tag == (object)layer) 
                    {
                        layerNode = node;
                        break;
                    }

                if(layerNode == null) 
                {
                    layerNode = mapNode.Nodes.Add(layer.Name);
                    layerNode.Tag = layer;
                }

                // and the object node.  We don't have any fields to display for
                // objects picked from the terrain, so we just use the distance from 
                // the camera as the node text
                double dist = objects.get_distance(i);
                layerNode.Nodes.Add(dist.ToString());
            }

            treeSelection.ExpandAll();
        }

        private void ShowRecord(int oid)
        {
            // Value i goes into the second column of row i. This relies on ShowTable having just
            // filled the rows for the same _layer.
            int i=0;
            try 
            {
                foreach(string val in ArcUtil.GetRow(_layer, oid))
                {
                    lstFields.Items[i].SubItems[1].Text = val;
                    i++;
                }
            }
            catch(Exception)
            {
                // A record that cannot be read is reported as ShowTable reports its fields.
                ShowError(_layer.Source);
            }
        }
        #endregion
                #endregion

        #region Form Event Overrides
        protected override void OnLoad(EventArgs e)
        {
            // The wait cursor is restored in finally, even if building the tree throws.
            Cursor.Current = Cursors.WaitCursor;
            try
            {
                ShowSelectedTree();
                // Setting SelectedNode raises AfterSelect, which fills the attribute list.
                TreeNode selected = GetFirstObjectNode();
                if(selected != null)
                    treeSelection.SelectedNode = selected;
            }
            finally
            {
                Cursor.Current = Cursors.Default;
            }

            //select default position
            if (AppSettings.IdentifyWindowLocation.IsEmpty)
            {
                // An empty saved location means none was stored, so the window is centred on the
                // viewer window; otherwise the saved location is applied again.
                ViewerWindow.Instance.CenterWindow(this);
            }
            else
                AppSettings.IdentifyWindowLocation.Apply(this);

            base.OnLoad(e);
        }

        protected override void OnClosing(System.ComponentModel.CancelEventArgs e)
        {
            // The location is saved for the next Show, and the viewer's handlers are removed so
            // the viewer stops calling into the closing form.
            AppSettings.IdentifyWindowLocation = new WindowLocation(this, true);
            if(_sceneControl != null) {
                _sceneControl.SelectionChanged -= new EventHandler(SceneControl_SelectionChanged);
                _sceneControl.ObjectMouseDown -= new AxZalroFenViewer.ISceneViewerControlEvents_ObjectMouseDownEventHandler(SceneControl_ObjectMouseDown);
                _sceneControl.ObjectsPicked -= new AxZalroFenViewer.ISceneViewerControlEvents_ObjectsPickedEventHandler(SceneControl_ObjectsPicked);
            }
            base.OnClosing(e);
        }
        #endregion

        #region Event Handlers for scene control
        private void SceneControl_SelectionChanged(object sender, EventArgs e)
        {
            // Viewer events can arrive off the UI thread. Invoke runs the handler again on the
            // form's thread, and the return stops this call from also running it.
            if(InvokeRequired)
            {
                Invoke(new EventHandler(SceneControl_SelectionChanged), new object[] {sender, e});
                return;
            }

            ShowSelectedTree();		

            TreeNode selected = GetFirstObjectNode();
            if(selected != null)
            {
                treeSelection.SelectedNode = selected;
            }
            else
            {
                // With no object node to select, the list is cleared so values from an earlier
                // selection are not left on show.
                lstFields.Items.Clear();
            }
        }

        private void SceneControl_ObjectMouseDown(object sender, AxZalroFenViewer.ISceneViewerControlEvents_ObjectMouseDownEvent e)  
        {
            // Only clicks on oid 0, taken as terrain, are remembered; any other click forgets the
            // last one.
            if(e.sceneObject.oid == 0)
            {
                _lastClickLayer = e.sceneObject.Layer;
                _lastClickLocation = e.sceneObject.Location;
            }
            else
            {
                _lastClickLayer = null;
                _lastClickLocation = null;
            }
        }

        private void SceneControl_ObjectsPicked(object sender, AxZalroFenViewer.ISceneViewerControlEvents_ObjectsPickedEvent e) 
        {   
            if(InvokeRequired)
            {
                Invoke(new AxZalroFenViewer.ISceneViewerControlEvents_ObjectsPickedEventHandler(SceneControl_ObjectsPicked), new object[] {sender, e});
            }
        }
        #endregion

        #region Control Event Handlers
        private void treeSelection_AfterSelect(object sender, TreeViewEventArgs e)
        {
            TreeNode node = e.Node;
            if (node != null)
            {
                lstFields.Items.Clear();

                // The Tag type decides what the list shows: a uint means a feature and an IVector3
                // a terrain point. Map and layer nodes leave the list empty.
                if (node.Tag is uint)
                {
                    // a feature: show the attributes of its layer and record
                    uint oid = (uint)node.Tag;
                    // In the tree from ShowSelectedTree, an object node's parent is its layer
                    // node, whose Tag is the ILayer.
                    ILayer layer = (ILayer)node.Parent.Tag;
                    ShowTable(layer);
                    ShowRecord((int)oid);
                }
                else if (node.Tag is IVector3)
                {
                    // a location picked from the terrain
                    IVector3 location = (IVector3)node.Tag;
                    // Terrain point rows are built here directly without ShowTable, so _layer
                    // keeps its previous value.
                    lstFields.Items.Add("X").SubItems.Add(location.X.ToString());
                    lstFields.Items.Add("Y").SubItems.Add(location.Y.ToString());
                    lstFields.Items.Add("Elevation").SubItems.Add(location.Z.ToString());
                }
            }
        }
        #endregion
    }
}
