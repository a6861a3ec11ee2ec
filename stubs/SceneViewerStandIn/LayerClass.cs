// Stand-in for the native scene control's maps and layers: the map and layer collections, the
// layers (display settings, selection, reloads) and their feature selections.
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using ZalroFenViewer;

namespace SceneViewerStandIn
{
	/// <summary>
	/// The maps of a scene.
	/// </summary>
	[ComVisible(true), ClassInterface(ClassInterfaceType.None)]
	public class MapCollectionClass : IMapCollection, MapCollection
	{
		internal readonly List<MapClass> List = new List<MapClass>();

		/// <summary>Number of maps.</summary>
		public uint Count
		{
			get { return (uint)List.Count; }
		}

		/// <summary>The map at a zero-based index.</summary>
		public Map this[uint index]
		{
			get { return List[(int)index]; }
		}

		/// <summary>Adds a map at the end.</summary>
		public void Add(Map value)
		{
			List.Add((MapClass)value);
		}

		/// <summary>The layer with this ID in any map; null when there is none.</summary>
		public Layer FindLayerByID(uint ID)
		{
			foreach (MapClass map in List)
			{
				Layer layer = map.Layers.GetByID(ID);
				if (layer != null)
					return layer;
			}
			return null;
		}

		/// <summary>The map holding the layer with this ID; null when there is none.</summary>
		public Map GetMapOfLayer(uint layerID)
		{
			foreach (MapClass map in List)
			{
				if (map.Layers.GetByID(layerID) != null)
					return map;
			}
			return null;
		}

		/// <summary>The map with this ID; null when there is none.</summary>
		public Map GetByID(uint mapID)
		{
			return List.Find(m => m.ID == mapID);
		}
	}

	/// <summary>
	/// A map: a named group of layers.
	/// </summary>
	[ComVisible(true), ClassInterface(ClassInterfaceType.None)]
	public class MapClass : IMap, Map
	{
		private LayerCollectionClass _layers;

		internal MapClass(uint id, string name)
		{
			ID = id;
			Name = name;
			_layers = new LayerCollectionClass(this);
		}

		/// <summary>The map's ID, as the scene XML gives it.</summary>
		internal uint ID { get; private set; }

		/// <summary>The map's name.</summary>
		public string Name { get; private set; }

		/// <summary>The layers, drawn in order.</summary>
		public LayerCollection Layers
		{
			get { return _layers; }
		}

		internal List<LayerClass> LayerList
		{
			get { return _layers.List; }
		}
	}

	/// <summary>
	/// The layers of a map, in drawing order.
	/// </summary>
	[ComVisible(true), ClassInterface(ClassInterfaceType.None)]
	public class LayerCollectionClass : ILayerCollection, LayerCollection
	{
		internal readonly List<LayerClass> List = new List<LayerClass>();
		private MapClass _map;

		internal LayerCollectionClass(MapClass map)
		{
			_map = map;
		}

		/// <summary>Number of layers.</summary>
		public uint Count
		{
			get { return (uint)List.Count; }
		}

		/// <summary>The layer at a zero-based index.</summary>
		public Layer this[uint index]
		{
			get { return List[(int)index]; }
		}

		/// <summary>Adds a layer at the end.</summary>
		public void Add(Layer value)
		{
			Insert(Count, value);
		}

		/// <summary>The layer with this ID; null when there is none.</summary>
		public Layer GetByID(uint ID)
		{
			return List.Find(l => l.ID == ID);
		}

		/// <summary>Takes a layer out.</summary>
		public void Remove(Layer pVal)
		{
			List.Remove((LayerClass)pVal);
		}

		/// <summary>Puts a layer in at an index (at the end when past it).</summary>
		public void Insert(uint index, Layer pVal)
		{
			LayerClass layer = (LayerClass)pVal;
			layer.Owner = _map;
			List.Insert((int)Math.Min(index, Count), layer);
		}

		/// <summary>Nothing is drawn, so there is no redraw to hold.</summary>
		public void SuspendUpdate()
		{
		}

		/// <summary>Nothing is drawn, so there is no redraw to hold.</summary>
		public void ResumeUpdate()
		{
		}

		/// <summary>Moves a layer of this map to an index of the collection without it.</summary>
		public void Move(Layer pVal, uint newIndex)
		{
			Remove(pVal);
			Insert(newIndex, pVal);
		}

		/// <summary>The index of a layer; -1 when it is not here.</summary>
		public int IndexOf(Layer pVal)
		{
			return List.IndexOf(pVal as LayerClass);
		}
	}

	/// <summary>
	/// A layer: a data source shown in a map, with its display settings and selection.
	/// </summary>
	[ComVisible(true), ClassInterface(ClassInterfaceType.None)]
	public class LayerClass : ILayer, Layer
	{
		private SceneViewerControlClass _control;
		private FeatureSelectionClass _selection;
		private float _opacity = 1;

		internal LayerClass(SceneViewerControlClass control, uint id, string name, string source)
		{
			_control = control;
			_selection = new FeatureSelectionClass(control);
			ID = id;
			Name = name;
			Source = source;
			Visible = true;
			Selectable = true;
			HyperlinkField = "";
		}

		/// <summary>The map that holds the layer.</summary>
		internal MapClass Owner { get; set; }

		/// <summary>Where the stand-in lays the layer's features.</summary>
		internal Extent Extent { get; set; }

		/// <summary>The ground point last picked in this layer (its selected oid 0).</summary>
		internal Vector3Class PickLocation { get; set; }

		internal FeatureSelectionClass SelectionObject
		{
			get { return _selection; }
		}

		/// <summary>The layer's ID, as the scene XML gives it.</summary>
		public uint ID { get; private set; }

		/// <summary>The layer's name.</summary>
		public string Name { get; private set; }

		/// <summary>The data source: a path relative to the scene, or rooted.</summary>
		public string Source { get; private set; }

		/// <summary>Shown.</summary>
		public bool Visible { get; set; }

		/// <summary>0 (clear) to 1 (opaque); a change raises LayerOpacityChanged.</summary>
		public float Opacity
		{
			get { return _opacity; }
			set
			{
				if (value != _opacity)
				{
					_opacity = value;
					if (Owner != null)
						_control.Raise(s => s.LayerOpacityChanged(Owner.ID, ID));
				}
			}
		}

		/// <summary>The attribute field that holds a feature's hyperlink.</summary>
		public string HyperlinkField { get; set; }

		/// <summary>Whether the Select tool picks in this layer.</summary>
		public bool Selectable { get; set; }

		/// <summary>The selected features.</summary>
		public FeatureSelection Selection
		{
			get { return _selection; }
		}

		/// <summary>Loads the layer's source again (in the next frames).</summary>
		public void ReloadFeature(uint oid)
		{
			_control.Reload(this);
		}

		/// <summary>Loads the layer's source again (in the next frames).</summary>
		public void ReloadAllFeatures()
		{
			_control.Reload(this);
		}

		/// <summary>The stand-in shows no features; a removed one is no longer selected.</summary>
		public void RemoveFeature(uint oid)
		{
			_selection.Remove(oid);
		}

		/// <summary>The stand-in shows no features; removed ones are no longer selected.</summary>
		public void RemoveAllFeatures()
		{
			_selection.Clear();
		}
	}

	/// <summary>
	/// The selected features (object IDs) of a layer. Each change raises SelectionChanged, or one
	/// SelectionChanged comes at EndUpdate for the changes after BeginUpdate.
	/// </summary>
	[ComVisible(true), ClassInterface(ClassInterfaceType.None)]
	public class FeatureSelectionClass : IFeatureSelection, FeatureSelection
	{
		private SceneViewerControlClass _control;
		private List<uint> _oids = new List<uint>();
		private int _updates;
		private bool _changed;

		internal FeatureSelectionClass(SceneViewerControlClass control)
		{
			_control = control;
		}

		/// <summary>Number of selected features.</summary>
		public uint Count
		{
			get { return (uint)_oids.Count; }
		}

		/// <summary>The object ID at a zero-based index.</summary>
		public uint this[uint index]
		{
			get { return _oids[(int)index]; }
		}

		/// <summary>Selects a feature.</summary>
		public void Add(uint oid)
		{
			if (!_oids.Contains(oid))
			{
				_oids.Add(oid);
				Changed();
			}
		}

		/// <summary>Unselects a feature.</summary>
		public void Remove(uint oid)
		{
			if (_oids.Remove(oid))
				Changed();
		}

		/// <summary>Holds SelectionChanged until the matching EndUpdate.</summary>
		public void BeginUpdate()
		{
			_updates++;
		}

		/// <summary>Raises SelectionChanged once if the selection changed since BeginUpdate.</summary>
		public void EndUpdate()
		{
			if (_updates > 0 && --_updates == 0 && _changed)
			{
				_changed = false;
				_control.Raise(s => s.SelectionChanged());
			}
		}

		/// <summary>Unselects every feature.</summary>
		public void Clear()
		{
			if (Replace(null))
				Changed();
		}

		/// <summary>
		/// Makes the selection just this feature (none for null) without an event; true when it
		/// changed.
		/// </summary>
		internal bool Replace(uint? oid)
		{
			if (oid == null ? _oids.Count == 0 : _oids.Count == 1 && _oids[0] == oid)
				return false;
			_oids.Clear();
			if (oid != null)
				_oids.Add(oid.Value);
			return true;
		}

		private void Changed()
		{
			if (_updates > 0)
				_changed = true;
			else
				_control.Raise(s => s.SelectionChanged());
		}
	}
}
