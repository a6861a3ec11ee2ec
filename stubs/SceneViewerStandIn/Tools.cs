// Stand-in for the native scene control's tools: the navigation tools move the camera, the Select
// (Pick) tool picks a ground point and the Hyperlink (Link) tool asks for a feature's hyperlink;
// with the pick results and picked scene objects they hand out.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Runtime.InteropServices;
using ZalroFenViewer;

namespace SceneViewerStandIn
{
	/// <summary>
	/// The tools of a control, made once, in the order Navigate, Fly, Walk, Zoom, Pick, Link.
	/// </summary>
	[ComVisible(true), ClassInterface(ClassInterfaceType.None)]
	public class ToolCollectionClass : IToolCollection
	{
		private List<ToolBase> _tools;

		internal ToolCollectionClass(SceneViewerControlClass control)
		{
			_tools = new List<ToolBase>
			{
				new NavigateToolClass(control), new FlyToolClass(control), new WalkToolClass(control),
				new ZoomToolClass(control), new PickToolClass(control), new LinkToolClass(control),
			};
		}

		/// <summary>Number of tools.</summary>
		public uint Count
		{
			get { return (uint)_tools.Count; }
		}

		/// <summary>The tool at a zero-based index.</summary>
		public ITool this[uint index]
		{
			get { return _tools[(int)index]; }
		}
	}

	/// <summary>
	/// A tool fed the window's input; by default it does nothing with it.
	/// </summary>
	public abstract class ToolBase : ITool
	{
		protected readonly SceneViewerControlClass Control;

		protected ToolBase(SceneViewerControlClass control, string name)
		{
			Control = control;
			Name = name;
		}

		/// <summary>The tool's name.</summary>
		public string Name { get; private set; }

		/// <summary>Becomes the current tool; 0 is success.</summary>
		public virtual int Activate(Scene Scene)
		{
			return 0;
		}

		/// <summary>Stops being the current tool.</summary>
		public virtual void Deactivate()
		{
		}

		/// <summary>The window got or lost the focus.</summary>
		public void ActivateWindow(int Active)
		{
		}

		/// <summary>A key went down.</summary>
		public void KeyDown(uint key)
		{
		}

		/// <summary>A key went up.</summary>
		public void KeyUp(uint key)
		{
		}

		/// <summary>A mouse button went down at X, Y of the window.</summary>
		public virtual void MouseDown(uint button, int X, int Y)
		{
		}

		/// <summary>A mouse button went up.</summary>
		public virtual void MouseUp(uint button, int X, int Y)
		{
		}

		/// <summary>The mouse moved, with these buttons held.</summary>
		public virtual void MouseMove(uint buttons, int X, int Y)
		{
		}

		/// <summary>The wheel turned (120 a notch, positive away from the user).</summary>
		public virtual void MouseWheel(int delta)
		{
		}

		/// <summary>A frame of frameTime seconds went by.</summary>
		public void ProcessFrame(float frameTime)
		{
		}

		/// <summary>A double click.</summary>
		public void DoubleClick(uint button, int X, int Y)
		{
		}
	}

	/// <summary>
	/// A navigation tool: a drag (any button) moves the camera and its focus point one unit a
	/// pixel, the wheel moves the camera along its direction, ten units a notch.
	/// </summary>
	public abstract class NavigationTool : ToolBase
	{
		private bool _dragging;
		private int _x, _y;

		protected NavigationTool(SceneViewerControlClass control, string name)
			: base(control, name)
		{
		}

		/// <summary>Stops a drag.</summary>
		public override void Deactivate()
		{
			_dragging = false;
		}

		/// <summary>Starts a drag.</summary>
		public override void MouseDown(uint button, int X, int Y)
		{
			_dragging = true;
			_x = X;
			_y = Y;
		}

		/// <summary>Ends a drag.</summary>
		public override void MouseUp(uint button, int X, int Y)
		{
			_dragging = false;
		}

		/// <summary>Moves the camera by the drag.</summary>
		public override void MouseMove(uint buttons, int X, int Y)
		{
			SceneClass scene = Control.SceneObject;
			if (_dragging && scene != null && (X != _x || Y != _y))
				Drag(scene, X - _x, Y - _y);
			_x = X;
			_y = Y;
		}

		/// <summary>Moves the camera along its direction.</summary>
		public override void MouseWheel(int delta)
		{
			SceneClass scene = Control.SceneObject;
			if (scene != null && delta != 0)
				scene.MoveForward(delta / 12f);
		}

		/// <summary>
		/// Drags the ground: the camera moves against the drag (west for a drag to the right,
		/// north for a drag down).
		/// </summary>
		protected virtual void Drag(SceneClass scene, int dx, int dy)
		{
			scene.Move(new Vector3Class(-dx, dy, 0));
		}
	}

	/// <summary>The Maneuver tool.</summary>
	[ComVisible(true), ClassInterface(ClassInterfaceType.None)]
	public class NavigateToolClass : NavigationTool, INavigateTool, NavigateTool
	{
		internal NavigateToolClass(SceneViewerControlClass control)
			: base(control, "Navigate")
		{
		}
	}

	/// <summary>The Fly tool.</summary>
	[ComVisible(true), ClassInterface(ClassInterfaceType.None)]
	public class FlyToolClass : NavigationTool, IFlyTool, FlyTool
	{
		internal FlyToolClass(SceneViewerControlClass control)
			: base(control, "Fly")
		{
		}
	}

	/// <summary>The Walk tool.</summary>
	[ComVisible(true), ClassInterface(ClassInterfaceType.None)]
	public class WalkToolClass : NavigationTool, IWalkTool, WalkTool
	{
		internal WalkToolClass(SceneViewerControlClass control)
			: base(control, "Walk")
		{
		}
	}

	/// <summary>The Zoom tool: a drag up moves the camera forward, a drag down back.</summary>
	[ComVisible(true), ClassInterface(ClassInterfaceType.None)]
	public class ZoomToolClass : NavigationTool, IZoomTool, ZoomTool
	{
		internal ZoomToolClass(SceneViewerControlClass control)
			: base(control, "Zoom")
		{
		}

		/// <summary>Moves the camera along its direction by the vertical drag.</summary>
		protected override void Drag(SceneClass scene, int dx, int dy)
		{
			scene.MoveForward(-dy);
		}
	}

	/// <summary>
	/// The Select tool. A click picks the ground point under the cursor (the focus point moved by
	/// the click's offset from the window's centre, one unit a pixel) in the visible, selectable
	/// layer of the active map whose strip holds it: the point becomes its selection (oid 0), and
	/// ObjectMouseDown, ObjectsPicked and SelectionChanged follow. With no such layer,
	/// ObjectsPicked has nothing.
	/// </summary>
	[ComVisible(true), ClassInterface(ClassInterfaceType.None)]
	public class PickToolClass : ToolBase, IPickTool, PickTool
	{
		internal PickToolClass(SceneViewerControlClass control)
			: base(control, "Pick")
		{
		}

		/// <summary>Picks at X, Y.</summary>
		public override void MouseDown(uint button, int X, int Y)
		{
			SceneClass scene = Control.SceneObject;
			MapClass map = Control.ActiveMapObject;
			if (scene == null)
				return;
			PickResultCollectionClass results = new PickResultCollectionClass();
			Size size = Control.WindowSize;
			Vector3Class focus = scene.Focus;
			Vector3Class point = new Vector3Class(focus.X + X - size.Width / 2, focus.Y - (Y - size.Height / 2), focus.Z);
			LayerClass layer = map == null ? null : map.LayerList.Find(l => l.Visible && l.Selectable && l.Extent.Holds(point));
			if (layer == null)
			{
				Control.Raise(s => s.ObjectsPicked(results));
				return;
			}
			SceneObjectClass picked = new SceneObjectClass(layer, 0, point);
			results.Add(picked, ((Vector3Class)point.Subtract(scene.Position)).Length);
			layer.PickLocation = point;
			layer.SelectionObject.Replace(0);
			Control.Raise(s => s.ObjectMouseDown(picked));
			Control.Raise(s => s.ObjectsPicked(results));
			Control.Raise(s => s.SelectionChanged());
		}
	}

	/// <summary>
	/// The Hyperlink tool. A click asks the viewer (QueryFieldValue) for the hyperlink field's
	/// value of the first selected feature (oid not 0) of the first visible layer of the active
	/// map that has a hyperlink field, and logs "Hyperlink: " and the answer.
	/// </summary>
	[ComVisible(true), ClassInterface(ClassInterfaceType.None)]
	public class LinkToolClass : ToolBase, ILinkTool, LinkTool
	{
		internal LinkToolClass(SceneViewerControlClass control)
			: base(control, "Link")
		{
		}

		/// <summary>Follows the hyperlink of the selected feature.</summary>
		public override void MouseDown(uint button, int X, int Y)
		{
			MapClass map = Control.ActiveMapObject;
			LayerClass layer = map == null ? null : map.LayerList.Find(l => l.Visible && !string.IsNullOrEmpty(l.HyperlinkField));
			if (layer == null)
				return;
			FeatureSelectionClass selection = layer.SelectionObject;
			for (uint i = 0; i < selection.Count; i++)
			{
				uint oid = selection[i];
				if (oid != 0)
				{
					string value = null;
					Control.Raise(s => s.QueryFieldValue(map.ID, layer.ID, oid, layer.HyperlinkField, out value));
					Control.LogMessage("Hyperlink: " + value);
					return;
				}
			}
		}
	}

	/// <summary>
	/// Objects picked by a click, each with its distance from the camera.
	/// </summary>
	[ComVisible(true), ClassInterface(ClassInterfaceType.None)]
	public class PickResultCollectionClass : IPickResultCollection, PickResultCollection
	{
		private List<sceneObject> _objects = new List<sceneObject>();
		private List<double> _distances = new List<double>();

		/// <summary>Adds a picked object.</summary>
		public void Add(sceneObject sceneObject, double distance)
		{
			_objects.Add(sceneObject);
			_distances.Add(distance);
		}

		/// <summary>Number of picked objects.</summary>
		public int Count
		{
			get { return _objects.Count; }
		}

		/// <summary>The picked object at a zero-based index.</summary>
		public sceneObject this[int index]
		{
			get { return _objects[index]; }
		}

		/// <summary>The distance of a picked object from the camera.</summary>
		public double get_distance(int index)
		{
			return _distances[index];
		}
	}

	/// <summary>
	/// An object hit in the scene: a feature of a layer, or the ground when oid is 0.
	/// </summary>
	[ComVisible(true), ClassInterface(ClassInterfaceType.None)]
	public class SceneObjectClass : ISceneObject, sceneObject
	{
		private LayerClass _layer;
		private uint _oid;
		private Vector3Class _location;

		internal SceneObjectClass(LayerClass layer, uint oid, Vector3Class location)
		{
			_layer = layer;
			_oid = oid;
			_location = location;
		}

		/// <summary>The layer hit.</summary>
		public Layer Layer
		{
			get { return _layer; }
		}

		/// <summary>The feature's object ID; 0 for the ground.</summary>
		public uint oid
		{
			get { return _oid; }
		}

		/// <summary>The point hit (a copy).</summary>
		public Vector3 Location
		{
			get { return _location.Clone(); }
		}
	}
}
