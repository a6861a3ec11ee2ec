/*
 * Lists the maps of the attached scene viewer control as top-level nodes, with each map's layers
 * beneath them, and tags every node with a NodeInfo holding its scene object and a checked flag.
 * Clicking a layer's image toggles its visibility, writes it to the layer, raises
 * LayerVisibleChanged and refreshes the viewer. Dragging a layer onto a sibling or onto its own
 * map reorders both the map's layer collection and the nodes, with a thin panel marking the drop
 * position. Context menus activate maps or zoom, reload or edit layers, and property edits are
 * copied into the SceneFile. Setting Scene hooks active-map changes and rebuilds the tree; map
 * nodes are drawn by hand, with the active map in bold.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using ZalroFenViewer;
using ZalroFen.Shared;
using ZalroFen.Properties;

namespace ZalroFen
{
	/// <summary>
	/// A treeview control for listing the scene maps and layers
	/// </summary>
	public class SceneViewerTOC : TreeView
	{
		private ImageList Images;
		private Panel pnlDragPosition;
		private ContextMenuStrip MapMenu;
		private ToolStripItem mnuActivateMap;
		private ContextMenuStrip LayerMenu;
		private ToolStripItem mnuZoomToLayer;
		private ToolStripItem mnuRefreshLayer;
		private ToolStripItem mnuLayerProperties;

		private System.Drawing.Font _boldFont;

		private AxZalroFenViewer.AxSceneViewerControl _sceneControl;
		private int _uncheckedImageIndex;
		private int _checkedImageIndex;
		private int _mapImageIndex;
		private TreeNode _dragHoverNode;
		private SceneFile _sceneFile;

		public SceneViewerTOC()
		{
			this.CheckBoxes = false;
			this.ShowLines = false;
			this.ShowPlusMinus = true;
			this.ShowRootLines = false;
			this.HideSelection = false;
			this.DrawMode = TreeViewDrawMode.OwnerDrawAll;

			this.AllowDrop = true;

			MapMenu = new ContextMenuStrip();
			mnuActivateMap = MapMenu.Items.Add("Activate");
			mnuActivateMap.Click += new EventHandler(mnuActivateMap_Click);

			LayerMenu = new ContextMenuStrip();
			mnuZoomToLayer = LayerMenu.Items.Add("Zoom To");
			mnuZoomToLayer.Click += new EventHandler(mnuZoomToLayer_Click);
			mnuRefreshLayer = LayerMenu.Items.Add("Refresh");
			mnuRefreshLayer.Click += new EventHandler(mnuRefreshLayer_Click);
			mnuLayerProperties = LayerMenu.Items.Add("Properties...");
			mnuLayerProperties.Click += new EventHandler(mnuLayerProperties_Click);
	
			this.Images = new ImageList();

			// Each index is read from the count before its image is added, so it equals the slot
			// that image lands in: 0 for unchecked, 1 for checked, 2 for the map image.
			_uncheckedImageIndex = Images.Images.Count;
			Images.Images.Add(Resources.UncheckedBox_16);

			_checkedImageIndex = Images.Images.Count;
			Images.Images.Add(Resources.CheckedBox_16);

			_mapImageIndex = Images.Images.Count;
			// Map nodes get a blank 16x16 bitmap rather than a check box picture.
			Images.Images.Add(new System.Drawing.Bitmap(16, 16));

			this.ImageList = Images;

			// Built from the control's Font as it is at construction; a later Font change does not
			// update this bold copy.
			_boldFont = new System.Drawing.Font(Font, System.Drawing.FontStyle.Bold);

			// The drop marker is a 3-pixel light panel inset 4 pixels from each side, holding a
			// 1-pixel gray line at y=1, hidden until SetDragHoverNode places it under a node; the
			// Left|Right anchor stretches it as the tree resizes.
			pnlDragPosition = new Panel();
			pnlDragPosition.Anchor = AnchorStyles.Left | AnchorStyles.Right;
			pnlDragPosition.Location = new System.Drawing.Point(4, 0);
			pnlDragPosition.Size = new System.Drawing.Size(this.Width - 8, 3);
			pnlDragPosition.BackColor = System.Drawing.Color.LightGray;
			pnlDragPosition.Visible = false;
			this.Controls.Add(pnlDragPosition);
			pnlDragPosition.BringToFront();
			Panel pnl = new Panel();
			pnl.Anchor = AnchorStyles.Left | AnchorStyles.Right;
			pnl.Location = new System.Drawing.Point(0, 1);
			pnl.Size = new System.Drawing.Size(pnlDragPosition.Width, 1);
			pnl.BackColor = System.Drawing.Color.Gray;
			pnlDragPosition.Controls.Add(pnl);
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				MapMenu.Dispose();
				LayerMenu.Dispose();
				_boldFont.Dispose();
				Images.Dispose();
				// The control outlives this tree, so its event no longer reaches it.
				if (_sceneControl != null)
					_sceneControl.ActiveMapChanged -= new EventHandler(Scene_ActiveMapChanged);
			}

			// Clears the scene object references held in every NodeInfo and empties the node
			// collections, whether or not disposing is true.
			DisposeNodes(this.Nodes);

			_sceneControl = null;
			SetDragHoverNode(null);

			base.Dispose(disposing);
		}

		~SceneViewerTOC()
		{
			// The finalizer only drops the reference to the viewer control.
			_sceneControl = null;
		}

		public ILayer SelectedLayer
		{
			get
			{
				ILayer layer = null;
				if (this.SelectedNode != null)
				{
					// The cast assumes every node's Tag is a NodeInfo; the result is null when the
					// selected node holds a map.
					NodeInfo info = (NodeInfo)SelectedNode.Tag;
					layer = info.SceneObject as ILayer;
				}
				return layer;
			}
		}

		public IMap SelectedMap
		{
			get
			{
				IMap map = null;
				TreeNode node = this.SelectedNode;
				if (node != null)
				{
					NodeInfo info = (NodeInfo)node.Tag;
					// A layer node is swapped for its parent, so the containing map is returned
					// whether the map itself or one of its layers is selected.
					if (info.SceneObject is ILayer && node.Parent != null)
					{
						info = (NodeInfo)node.Parent.Tag;
					}
					map = info.SceneObject as IMap;
				}
				return map;
			}
		}

		public AxZalroFenViewer.AxSceneViewerControl Scene
		{
			get
			{
				return _sceneControl;
			}
			set
			{
				// Assigning the same control does nothing; any other value, null included, moves
				// the ActiveMapChanged handler and rebuilds the tree, so null leaves it empty.
				if (_sceneControl != value)
				{
					if (_sceneControl != null)
					{
						_sceneControl.ActiveMapChanged -= new EventHandler(Scene_ActiveMapChanged);
					}
					_sceneControl = value;

					if (_sceneControl != null)
					{
						_sceneControl.ActiveMapChanged += new EventHandler(Scene_ActiveMapChanged);
					}

					ListScene();
				}
			}
		}

		public SceneFile SceneFile
		{
			get
			{
				return _sceneFile;
			}
			set
			{
				_sceneFile = value;
			}
		}

		public void RefreshLayer(ILayer layer)
		{
			// Passing null starts the search at the root nodes, from where it recurses into every
			// map's layers.
			TreeNode node = FindLayerNode(layer, null);
			if (node != null)
			{
				RefreshNodeFromSceneObject(node);
			}
		}

		public void RefreshMap(IMap map)
		{
			TreeNode node = FindMapNode(map);
			if (node != null)
			{
				RefreshNodeFromSceneObject(node);
			}
		}

		private void ListScene()
		{
			try
			{
				// BeginUpdate is paired with EndUpdate in finally so painting resumes even if
				// listing throws; ExpandAll then runs so every map shows its layers.
				BeginUpdate();

				Nodes.Clear();
				if (_sceneControl != null && _sceneControl.Scene != null)
				{
					ListMaps(Nodes, _sceneControl.Scene.Maps);
				}
			}
			finally
			{
				EndUpdate();
			}

			ExpandAll();
		}

		private void ListMaps(TreeNodeCollection nodes, IMapCollection maps)
		{
			for (uint i = 0; i < maps.Count; i++)
			{
				IMap map = maps[i];
				ListMap(nodes, map);
			}
		}

		private void ListMap(TreeNodeCollection nodes, IMap map)
		{
			TreeNode node = nodes.Add(map.Name);
			// Map nodes are always created checked.
			NodeInfo info = new NodeInfo(map, true);
			node.Tag = info;
			node.ImageIndex = _mapImageIndex;
			node.SelectedImageIndex = node.ImageIndex;

			// Reads _sceneControl.ActiveMap, so this must only run with a control attached, which
			// ListScene checks before listing.
			if (map == _sceneControl.ActiveMap)
			{
				node.NodeFont = _boldFont;
			}

			ListLayers(node.Nodes, map.Layers);
		}

		private void ListLayers(TreeNodeCollection nodes, ILayerCollection layers)
		{
			for (uint i = 0; i < layers.Count; i++)
			{
				ILayer layer = layers[i];
				ListLayer(nodes, layer);
			}
		}

		private void ListLayer(TreeNodeCollection nodes, ILayer layer)
		{
			TreeNode node = nodes.Add(layer.Name);

			// The node's checked state starts as the layer's Visible value at listing time.
			NodeInfo info = new NodeInfo(layer, layer.Visible);
			node.Tag = info;

			node.ImageIndex = info.Checked? _checkedImageIndex : _uncheckedImageIndex;
			node.SelectedImageIndex = node.ImageIndex;
		}

		/// <summary>
		/// Expects info.Checked to have been changed already; it redraws the image from it, and for
		/// a layer writes Visible before raising the event, so handlers see the new value, then
		/// refreshes the viewer.
		/// </summary>
		private void ApplyNodeVisibility(TreeNode node)
		{
			NodeInfo info = node.Tag as NodeInfo;
			if (info != null)
			{
				node.ImageIndex = info.Checked ? _checkedImageIndex : _uncheckedImageIndex;
				node.SelectedImageIndex = node.ImageIndex;
				if (info.SceneObject is ILayer)
				{
					ILayer layer = (ILayer)info.SceneObject;
					layer.Visible = info.Checked;

					OnLayerVisibleChanged(new TOCLayerEventArgs(layer));

					_sceneControl.Refresh();
				}
				else if (info.SceneObject is IMap)
				{
					// if we toggle it, then we force it on
					// if we toggle it once we set all things true to what they were
					// so we can toggle back and forth
					SetChildNodeVisibility(node);
				}
			}
		}

		/// <summary>
		/// When the map is checked, each layer takes its own remembered Checked; when not, all are
		/// hidden while their flags stay. Example: A checked, B unchecked; map unchecked hides
		/// both, checked again shows A only. Layer images are not changed here.
		/// </summary>
		private void SetChildNodeVisibility(TreeNode parentNode)
		{
			NodeInfo parentInfo = parentNode.Tag as NodeInfo;
			foreach (TreeNode node in parentNode.Nodes)
			{
				NodeInfo info = node.Tag as NodeInfo;
				if (info != null && info.SceneObject is ILayer)
				{
					ILayer layer = (ILayer)info.SceneObject;
					if (parentInfo.Checked)
					{
						layer.Visible = info.Checked;
					}
					else
					{
						layer.Visible = false;
					}
				}
			}
		}

		/// <summary>
		/// Copies state from the scene object into the node, the reverse of ApplyNodeVisibility; it
		/// neither raises LayerVisibleChanged nor refreshes the viewer.
		/// </summary>
		private void RefreshNodeFromSceneObject(TreeNode node)
		{
			NodeInfo info = (NodeInfo)node.Tag;

			if (info.SceneObject is ILayer)
			{
				ILayer layer = (ILayer)info.SceneObject;
				node.Text = layer.Name;
				info.Checked = layer.Visible;
				node.ImageIndex = layer.Visible ? _checkedImageIndex : _uncheckedImageIndex;
				node.SelectedImageIndex = node.ImageIndex;
			}
			else if (info.SceneObject is IMap)
			{
				IMap map = (IMap)info.SceneObject;
				node.Text = map.Name;
			}
		}

		/// <summary>
		/// Depth-first search by reference equality; the first matching node is returned.
		/// </summary>
		private TreeNode FindLayerNode(ILayer layer, TreeNodeCollection nodes)
		{
			if (nodes == null)
			{
				nodes = Nodes;
			}

			foreach (TreeNode node in nodes)
			{
				NodeInfo info = (NodeInfo)node.Tag;
				if (info.SceneObject == layer)
				{
					return node;
				}

				if (node.Nodes.Count > 0)
				{
					TreeNode found = FindLayerNode(layer, node.Nodes);
					if (found != null)
					{
						return found;
					}
				}
			}

			return null;
		}

		/// <summary>
		/// Only the top-level nodes are searched, which is where maps are listed.
		/// </summary>
		private TreeNode FindMapNode(IMap map)
		{
			foreach (TreeNode node in Nodes)
			{
				NodeInfo info = (NodeInfo)node.Tag;
				if (info.SceneObject == map)
				{
					return node;
				}
			}

			return null;
		}

		/// <summary>
		/// Children are handled before the collection is cleared, and clearing waits until the loop
		/// ends so the collection is not changed while it is enumerated.
		/// </summary>
		private void DisposeNodes(TreeNodeCollection nodes)
		{
			foreach (TreeNode node in nodes)
			{
				if (node.Tag is NodeInfo)
				{
					NodeInfo info = (NodeInfo)node.Tag;
					info.SceneObject = null;
				}
				DisposeNodes(node.Nodes);
			}
			nodes.Clear();
		}

		private void SetDragHoverNode(TreeNode node)
		{
			_dragHoverNode = node;
			if (pnlDragPosition != null)
			{
				if (_dragHoverNode == null)
				{
					pnlDragPosition.Visible = false;
				}
				else
				{
					// Puts the marker one pixel above the hovered node's bottom edge: a bottom of
					// 48 gives Top 47, with the gray line at 48.
					pnlDragPosition.Top = _dragHoverNode.Bounds.Bottom - 1;
					pnlDragPosition.Visible = true;
				}
			}
		}

		#region Base TreeView overrides

		protected override void OnDragOver(System.Windows.Forms.DragEventArgs drgevent)
		{
			// Starts at None; only a layer dropped on a different sibling layer, or on its own map
			// node, earns Move.
			drgevent.Effect = DragDropEffects.None;

			TreeNode oldHover = _dragHoverNode;
			TreeNode newHover = null;

			if (drgevent.Data.GetDataPresent(typeof(TreeNode)))
			{
				// Drag coordinates arrive in screen space and must be converted before HitTest.
				System.Drawing.Point hoverPoint = this.PointToClient(new System.Drawing.Point(drgevent.X, drgevent.Y));
				TreeNode dragNode = (TreeNode)drgevent.Data.GetData(typeof(TreeNode));
				TreeViewHitTestInfo info = this.HitTest(hoverPoint);
				if (info.Node != null)
				{
					TreeNode hoverNode = info.Node;
					NodeInfo hoverInfo = hoverNode.Tag as NodeInfo;
					NodeInfo dragInfo = dragNode.Tag as NodeInfo;
					if (dragInfo != null && hoverInfo != null && dragInfo.SceneObject is ILayer && dragInfo.SceneObject != hoverInfo.SceneObject)
					{
						if (hoverInfo.SceneObject is ILayer || hoverInfo.SceneObject is IMap)
						{
							// they are both in the same group
							if ((hoverInfo.SceneObject is ILayer && dragNode.Parent == hoverNode.Parent) ||
								(hoverInfo.SceneObject is IMap && dragNode.Parent == hoverNode))
							{
								drgevent.Effect = DragDropEffects.Move;
								newHover = hoverNode;
							}
						}
					}
				}
			}
			
			SetDragHoverNode(newHover);

			// Repaints only when the hover target changed, not on every drag-over event.
			if (oldHover != _dragHoverNode)
			{
				this.Refresh();
			}

			base.OnDragOver(drgevent);
		}

		protected override void OnDragDrop(System.Windows.Forms.DragEventArgs drgevent)
		{
			SetDragHoverNode(null);
			
			if (drgevent.Data.GetDataPresent(typeof(TreeNode)))
			{
				System.Drawing.Point hoverPoint = this.PointToClient(new System.Drawing.Point(drgevent.X, drgevent.Y));
				TreeNode dragNode = (TreeNode)drgevent.Data.GetData(typeof(TreeNode));
				TreeViewHitTestInfo info = this.HitTest(hoverPoint);
				if (info.Node != null)
				{
					TreeNode hoverNode = info.Node;
					NodeInfo hoverInfo = hoverNode.Tag as NodeInfo;
					NodeInfo dragInfo = dragNode.Tag as NodeInfo;
					// Repeats the OnDragOver test so a drop only acts on targets that showed the
					// Move effect.
					if (dragInfo != null && hoverInfo != null && dragInfo.SceneObject is ILayer && dragInfo.SceneObject != hoverInfo.SceneObject)
					{
						if (hoverInfo.SceneObject is ILayer || hoverInfo.SceneObject is IMap)
						{
							// they are both in the same group
							if ((hoverInfo.SceneObject is ILayer && dragNode.Parent == hoverNode.Parent) ||
								(hoverInfo.SceneObject is IMap && dragNode.Parent == hoverNode))
							{
								// reorganize scene objects first

								TreeNode mapNode = dragNode.Parent;
								IMap map = (IMap)((NodeInfo)mapNode.Tag).SceneObject;

								// the layer collection inserts above each layer
								// so we need to insert below in many cases.
								int nodeIndex;
								// Dropping on the map puts the layer first; otherwise it lands
								// just after the hovered layer. From 0 onto 2: index 2, and after
								// removal the hovered layer sits at 1, so 2 is below it. From 3
								// onto 1: index 2.
								if (hoverNode == mapNode)
								{
									// dragged to a map node, insert on top
									nodeIndex = 0;
								}
								else if (dragNode.Index < hoverNode.Index)
								{
									nodeIndex = hoverNode.Index;
								}
								else
								{
									nodeIndex = hoverNode.Index + 1;
								}
								ILayer layer = (ILayer)((NodeInfo)dragNode.Tag).SceneObject;
								// The scene collection is reordered first, then the node is
								// removed and reinserted at the same index so the tree follows the
								// collection's order.
								map.Layers.Move((ZalroFenViewer.Layer)layer, (uint)nodeIndex);
								mapNode.Nodes.Remove(dragNode);
								mapNode.Nodes.Insert(nodeIndex, dragNode);
								// The moved node is reselected after being removed and reinserted.
								this.SelectedNode = dragNode;
							}
						}
					}
				}
			}
			
			base.OnDragDrop(drgevent);
			// Repaints after every drop so the hidden marker leaves no trace.
			this.Refresh();
		}

		protected override void OnDragLeave(EventArgs e)
		{
			SetDragHoverNode(null);
			base.OnDragLeave(e);
		}

		protected override void OnDrawNode(DrawTreeNodeEventArgs e)
		{
			// Only map nodes are drawn here; layer nodes fall back to default drawing.
			e.DrawDefault = false;

			System.Drawing.Font font;
			System.Drawing.Graphics g;
			NodeInfo info;

			TreeNode node = e.Node;
			info = (NodeInfo)e.Node.Tag;
			g = e.Graphics;
			System.Drawing.Rectangle r = e.Bounds;

			if (info.SceneObject is IMap)
			{
				if (node.NodeFont == null)
				{
					font = this.Font;
				}
				else
				{
					font = node.NodeFont;
				}

				System.Drawing.SizeF sz = g.MeasureString(node.Text, font);
				System.Drawing.Brush backBrush;
				System.Drawing.Brush foreBrush;

				if (node != SelectedNode)
				{
					foreBrush = new System.Drawing.SolidBrush(this.ForeColor);
				}
				else
				{
					r = e.Bounds;
					// The highlight covers just the text plus 4 pixels: a text width of 57.3 gives
					// 62.
					r.Width = (int)Math.Ceiling(sz.Width) + 4;

					backBrush  = new System.Drawing.SolidBrush(System.Drawing.Color.FromKnownColor(System.Drawing.KnownColor.Highlight));
					g.FillRectangle(backBrush, r);
					backBrush.Dispose();

					foreBrush = new System.Drawing.SolidBrush(System.Drawing.Color.FromKnownColor(System.Drawing.KnownColor.HighlightText));
				}

				// Text is inset by one pixel, centred vertically and trimmed with an ellipsis when
				// too wide.
				System.Drawing.RectangleF layoutRectangle = new System.Drawing.RectangleF(
					r.X + 1,
					r.Y,
					r.Width - 1,
					r.Height);

				System.Drawing.StringFormat sf = new System.Drawing.StringFormat();
				sf.LineAlignment = System.Drawing.StringAlignment.Center;
				sf.Trimming = System.Drawing.StringTrimming.EllipsisCharacter;

				g.DrawString(node.Text, font, foreBrush, layoutRectangle, sf);
				foreBrush.Dispose();
				sf.Dispose();
			}
			else
			{
				e.DrawDefault = true;
			}

			base.OnDrawNode(e);
		}

		protected override void OnNodeMouseClick(TreeNodeMouseClickEventArgs e)
		{
			TreeNode node = e.Node;
			NodeInfo info = node.Tag as NodeInfo;
			if (e.Button == MouseButtons.Left)
			{
				if (info != null)
				{
					TreeViewHitTestInfo hitInfo = this.HitTest(e.Location);
					if (info.SceneObject is ILayer)
					{
						// Only a click on the image, the check box picture, toggles visibility;
						// clicks on the text just select.
						if (hitInfo.Location == TreeViewHitTestLocations.Image)
						{
							info.Checked = !info.Checked;
							ApplyNodeVisibility(node);
						}
					}
				}
			}
			else if (e.Button == MouseButtons.Right)
			{
				// The clicked node is selected first so the menu handlers, which read
				// SelectedLayer and SelectedMap, act on it.
				this.SelectedNode = e.Node;
				if (info != null)
				{
					if (info.SceneObject is IMap)
					{
						IMap map = (IMap)info.SceneObject;
						// Activate is disabled for the map that is already active.
						mnuActivateMap.Enabled = map != _sceneControl.ActiveMap;
						MapMenu.Show(this, e.Location);
					}
					else if (info.SceneObject is ILayer)
					{
						LayerMenu.Show(this, e.Location);
					}
				}
			}

			base.OnNodeMouseClick(e);
		}

		protected override void OnMouseDown(MouseEventArgs e)
		{
			TreeViewHitTestInfo info = this.HitTest(e.Location);
			// The selection is set here. The base runs on a node too: Mono's tree raises
			// NodeMouseClick (box toggles, context menus) only for a press it has seen.
			if (info.Node == null)
			{
				this.SelectedNode = null;
			}
			else
			{
				this.SelectedNode = info.Node;
			}
			base.OnMouseDown(e);
		}

		protected override void OnMouseMove(MouseEventArgs e)
		{
			// Holding the left button with a layer selected starts a drag carrying the TreeNode,
			// which OnDragOver and OnDragDrop read back; maps cannot be dragged, and base handling
			// is skipped while dragging.
			if (this.SelectedLayer != null && e.Button == MouseButtons.Left)
			{
				DoDragDrop(SelectedNode, DragDropEffects.Move); 
			}
			else
			{
				base.OnMouseMove(e);
			}
		}

		#endregion

		#region Events

		public event EventHandler<TOCLayerEventArgs> LayerVisibleChanged;

		/// <summary>
		/// Raised only from ApplyNodeVisibility, after the layer's Visible has been written.
		/// </summary>
		protected virtual void OnLayerVisibleChanged(TOCLayerEventArgs e)
		{
			if (LayerVisibleChanged != null)
			{
				LayerVisibleChanged(this, e);
			}
		}

		#endregion

		#region Private helper classes

		/// <summary>
		/// Information about the object within each TOC node for the treeview
		/// </summary>
		private class NodeInfo
		{
			/// <summary>
			/// Holds an IMap or an ILayer; for layers, Checked is the remembered on/off state that
			/// SetChildNodeVisibility restores.
			/// </summary>
			public object SceneObject;
			public bool Checked;

			public NodeInfo(object sceneObject, bool check)
			{
				SceneObject = sceneObject;
				Checked = check;
			}
		}

		#endregion

		#region TOC Control Events

		private void Scene_ActiveMapChanged(object sender, EventArgs e)
		{
			// set teh bold font on the new node
			foreach (TreeNode node in this.Nodes)
			{
				// Every map is reset to the normal font before the active one is bolded, so only
				// one map stays bold.
				node.NodeFont = this.Font;
			}
			TreeNode activeNode = this.FindMapNode(this.Scene.ActiveMap);
			if (activeNode != null)
			{
				activeNode.NodeFont = _boldFont;
			}
		}

		private void mnuActivateMap_Click(object sender, EventArgs e)
		{
			IMap map = this.SelectedMap;
			if (map != null)
			{
				// The viewer takes the concrete Map type, so the interface is cast.
				_sceneControl.ActiveMap = (Map)map;
			}
		}

		private void mnuZoomToLayer_Click(object sender, EventArgs e)
		{
			ILayer layer = this.SelectedLayer;
			if (layer != null)
			{
				_sceneControl.Scene.ZoomToLayer((Layer)SelectedLayer, 1.0f);
			}
		}

		private void mnuRefreshLayer_Click(object sender, EventArgs e)
		{
			ILayer layer = this.SelectedLayer;
			if (layer != null)
			{
				layer.ReloadAllFeatures();
			}
		}

		private void mnuLayerProperties_Click(object sender, EventArgs e)
		{
			ILayer layer = this.SelectedLayer;
			// Only an OK result copies the edits back; without a SceneFile or a layer with that
			// ID, they stay on the live layer only.
			if (layer != null && LayerPropertiesWindow.Show(this, layer) == System.Windows.Forms.DialogResult.OK)
			{
				// copy changed option back to scene document
				if (_sceneFile != null)
				{
					SceneFileLayer sceneLayer = _sceneFile.Maps.FindLayerByID(layer.ID);
					if (sceneLayer != null)
					{
						sceneLayer.Opacity = layer.Opacity;
						sceneLayer.LinkField = layer.HyperlinkField;
						// Marks the document as changed after Opacity and the link field are
						// copied into it.
						_sceneFile.HasUnsavedChanges = true;
					}
				}
			}
		}

		#endregion
	}

	/// <summary>
	/// Arguments associated with changes to layers in the TOC
	/// </summary>
	public class TOCLayerEventArgs : EventArgs
	{
		/// <summary>
		/// The layer whose visibility was changed, fixed at construction and read-only.
		/// </summary>
		private ILayer _layer;

		public TOCLayerEventArgs(ILayer layer)
		{
			_layer = layer;
		}

		public ILayer Layer
		{
			get
			{
				return _layer;
			}
		}
	}
}
