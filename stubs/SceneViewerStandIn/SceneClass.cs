// Stand-in for the native scene control's scene: its maps read from the scene XML, its camera and
// camera flights, selection-wide commands, environment and screen capture (a blank picture).
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Runtime.InteropServices;
using System.Xml;
using stdole;
using ZalroFenViewer;

namespace SceneViewerStandIn
{
	/// <summary>
	/// A scene: maps of layers, the camera and the environment.
	/// </summary>
	[ComVisible(true), ClassInterface(ClassInterfaceType.None)]
	public class SceneClass : IScene, Scene
	{
		private const int E_NOTIMPL = unchecked((int)0x80004001);
		private const int E_INVALIDARG = unchecked((int)0x80070057);

		private SceneViewerControlClass _control;
		private Guid _id;
		private string _name;
		private MapCollectionClass _maps = new MapCollectionClass();
		private EnvironmentClass _environment = new EnvironmentClass();
		private Vector3Class _position, _direction, _focus;
		private Vector3Class _skyBoxOffset = new Vector3Class();
		private float _fov = 45, _brightness = 1;

		// The camera flight under way, if any.
		private Vector3Class _fromPosition, _fromDirection, _fromFocus, _toPosition, _toDirection, _toFocus;
		private float _flightTime, _flownTime;
		private bool _flying;

		internal SceneClass(SceneViewerControlClass control, Guid id, string name)
		{
			_control = control;
			_id = id;
			_name = name;
			Extent.World.GetView(out _position, out _direction, out _focus);
		}

		/// <summary>
		/// Reads the scene XML: the Scene root's ID and Name, its Map elements (ID, Name) and
		/// their Layer elements (ID, Name, Source, Visible, Opacity, LinkField).
		/// </summary>
		internal static SceneClass FromXml(SceneViewerControlClass control, string xml)
		{
			XmlDocument document = new XmlDocument();
			try
			{
				document.LoadXml(xml);
			}
			catch (XmlException ex)
			{
				// Refused as a text that is no scene is: COM interop hands the caller an error with a text.
				throw new ArgumentException("The text is not XML: " + ex.Message, ex);
			}
			XmlElement root = document.DocumentElement;
			if (root.Name != "Scene")
				throw new ArgumentException("The XML is not a scene.");
			string id = root.GetAttribute("ID");
			SceneClass scene = new SceneClass(control, id.Length == 0 ? Guid.Empty : new Guid(id), root.GetAttribute("Name"));
			foreach (XmlElement mapElement in root.SelectNodes("Map"))
			{
				MapClass map = new MapClass(ReadUInt(mapElement, "ID"), mapElement.GetAttribute("Name"));
				foreach (XmlElement layerElement in mapElement.SelectNodes("Layer"))
				{
					LayerClass layer = new LayerClass(control, ReadUInt(layerElement, "ID"), layerElement.GetAttribute("Name"), layerElement.GetAttribute("Source"));
					string visible = layerElement.GetAttribute("Visible").Trim();
					layer.Visible = visible.Length == 0 || visible == "1" || visible.Equals("true", StringComparison.OrdinalIgnoreCase);
					string opacity = layerElement.GetAttribute("Opacity");
					if (opacity.Length > 0)
						layer.Opacity = float.Parse(opacity, NumberStyles.Float, CultureInfo.InvariantCulture);
					layer.HyperlinkField = layerElement.GetAttribute("LinkField");
					map.Layers.Add(layer);
				}
				scene._maps.Add(map);
			}
			scene.PlaceLayers();
			return scene;
		}

		/// <summary>
		/// A scene of one map holding the model file as its one layer.
		/// </summary>
		internal static SceneClass FromModel(SceneViewerControlClass control, string filename)
		{
			string name = Path.GetFileName(filename);
			SceneClass scene = new SceneClass(control, Guid.Empty, Path.GetFileNameWithoutExtension(filename));
			MapClass map = new MapClass(1, name);
			map.Layers.Add(new LayerClass(control, 1, name, Path.GetFullPath(filename)));
			scene._maps.Add(map);
			scene.PlaceLayers();
			return scene;
		}

		private static uint ReadUInt(XmlElement element, string name)
		{
			string s = element.GetAttribute(name);
			return s.Length == 0 ? 0 : uint.Parse(s, CultureInfo.InvariantCulture);
		}

		/// <summary>
		/// The stand-in has no geometry: it lays its layers side by side on the ground of the
		/// world, each in a strip of its own, in the order they were read.
		/// </summary>
		private void PlaceLayers()
		{
			List<LayerClass> layers = AllLayers();
			for (int i = 0; i < layers.Count; i++)
				layers[i].Extent = Extent.World.Strip(i, layers.Count);
		}

		internal List<MapClass> MapList
		{
			get { return _maps.List; }
		}

		/// <summary>Every layer of every map, in order.</summary>
		internal List<LayerClass> AllLayers()
		{
			List<LayerClass> layers = new List<LayerClass>();
			foreach (MapClass map in _maps.List)
				layers.AddRange(map.LayerList);
			return layers;
		}

		internal SceneViewerControlClass Control
		{
			get { return _control; }
		}

		/// <summary>The scene's name.</summary>
		public string Name
		{
			get { return _name; }
		}

		/// <summary>The scene's ID (Guid.Empty when it has none).</summary>
		public Guid SceneID
		{
			get { return _id; }
		}

		/// <summary>The maps.</summary>
		public MapCollection Maps
		{
			get { return _maps; }
		}

		/// <summary>The environment.</summary>
		public IEnvironment Environment
		{
			get { return _environment; }
		}

		#region Camera

		/// <summary>Where the camera is (a copy).</summary>
		public Vector3 CameraPosition
		{
			get { return _position.Clone(); }
		}

		/// <summary>Where the camera looks, of length 1 (a copy).</summary>
		public Vector3 CameraDirection
		{
			get { return _direction.Clone(); }
		}

		/// <summary>The point the camera looks at (a copy).</summary>
		public Vector3 FocusPoint
		{
			get { return _focus.Clone(); }
		}

		internal Vector3Class Position
		{
			get { return _position; }
		}

		internal Vector3Class Focus
		{
			get { return _focus; }
		}

		/// <summary>Field of view, in degrees.</summary>
		public float CameraFOV
		{
			get { return _fov; }
			set { _fov = value; }
		}

		/// <summary>Brightness, 0..1.</summary>
		public float Brightness
		{
			get { return _brightness; }
			set { _brightness = value; }
		}

		/// <summary>Offset of the sky box.</summary>
		public Vector3 SkyBoxOffset
		{
			get { return _skyBoxOffset.Clone(); }
			set { _skyBoxOffset = Vector3Class.Copy(value); }
		}

		/// <summary>
		/// Flies the camera there at speed units a second; 0 moves it at once.
		/// </summary>
		public void FlyTo(Vector3 position, Vector3 direction, Vector3 FocusPoint, float speed)
		{
			Vector3Class to = Vector3Class.Copy(position);
			float time = speed > 0 ? ((Vector3Class)to.Subtract(_position)).Length / speed : 0;
			StartFlight(to, Vector3Class.Copy(direction), Vector3Class.Copy(FocusPoint), time);
		}

		/// <summary>Flies the camera to the view of a layer's extent in flyTime seconds.</summary>
		public void ZoomToLayer(Layer Layer, float flyTime)
		{
			FlyToExtent(((LayerClass)Layer).Extent, flyTime);
		}

		/// <summary>
		/// Flies the camera to the view of the selection: the picked ground points, and the
		/// extent of each layer with other selected features. Nothing selected, nothing moves.
		/// </summary>
		public void ZoomToSelection(float flyTime)
		{
			Extent extent = null;
			foreach (LayerClass layer in AllLayers())
			{
				FeatureSelectionClass selection = layer.SelectionObject;
				if (selection.Count == 0)
					continue;
				Extent part = selection.Count == 1 && selection[0] == 0 && layer.PickLocation != null
					? new Extent(layer.PickLocation, layer.PickLocation) : layer.Extent;
				extent = extent == null ? part : extent.Union(part);
			}
			if (extent != null)
				FlyToExtent(extent, flyTime);
		}

		internal void FlyToExtent(Extent extent, float flyTime)
		{
			Vector3Class position, direction, focus;
			extent.GetView(out position, out direction, out focus);
			StartFlight(position, direction, focus, flyTime);
		}

		/// <summary>
		/// Starts a flight of flyTime seconds, which the frames carry out; with no time the camera
		/// moves at once. FlyToFinished follows the last move.
		/// </summary>
		private void StartFlight(Vector3Class position, Vector3Class direction, Vector3Class focus, float flyTime)
		{
			direction.Normalize();
			if (flyTime <= 0)
			{
				_flying = false;
				MoveCamera(position, direction, focus);
				_control.Raise(s => s.FlyToFinished());
				return;
			}
			_fromPosition = _position;
			_fromDirection = _direction;
			_fromFocus = _focus;
			_toPosition = position;
			_toDirection = direction;
			_toFocus = focus;
			_flightTime = flyTime;
			_flownTime = 0;
			_flying = true;
		}

		/// <summary>
		/// A frame of time seconds: carries the flight on.
		/// </summary>
		internal void Step(float time)
		{
			if (!_flying)
				return;
			_flownTime += time;
			float t = Math.Min(1, _flownTime / _flightTime);
			Vector3Class direction = Vector3Class.Lerp(_fromDirection, _toDirection, t);
			direction.Normalize();
			if (direction.Length == 0)
				direction = _toDirection;
			MoveCamera(Vector3Class.Lerp(_fromPosition, _toPosition, t), direction, Vector3Class.Lerp(_fromFocus, _toFocus, t));
			if (t >= 1)
			{
				_flying = false;
				_control.Raise(s => s.FlyToFinished());
			}
		}

		/// <summary>
		/// Moves the camera and its focus point by an offset (a tool's drag); stops a flight.
		/// </summary>
		internal void Move(Vector3Class offset)
		{
			_flying = false;
			MoveCamera((Vector3Class)_position.Add(offset), _direction, (Vector3Class)_focus.Add(offset));
		}

		/// <summary>
		/// Moves the camera distance units along its direction (a tool's wheel); stops a flight.
		/// </summary>
		internal void MoveForward(float distance)
		{
			_flying = false;
			MoveCamera((Vector3Class)_position.Add(_direction.Times(distance)), _direction, _focus);
		}

		private void MoveCamera(Vector3Class position, Vector3Class direction, Vector3Class focus)
		{
			_position = position;
			_direction = direction;
			_focus = focus;
			_control.Raise(s => s.CameraPositionChanged(_position.Clone(), _direction.Clone()));
		}

		#endregion

		/// <summary>
		/// Clears the selection of every layer; SelectionChanged follows once if any had one.
		/// </summary>
		public void ClearSelection()
		{
			bool changed = false;
			foreach (LayerClass layer in AllLayers())
				changed |= layer.SelectionObject.Replace(null);
			if (changed)
				_control.Raise(s => s.SelectionChanged());
		}

		/// <summary>
		/// A picture of the scene of this size (the window's for 0 x 0) as an OLE picture whose
		/// Handle is a bitmap handle. The stand-in draws nothing, so the bitmap is blank. Under
		/// 64-bit Mono a bitmap handle (a GDI+ pointer) does not fit the picture's 32-bit Handle,
		/// so there it refuses.
		/// </summary>
		public IPicture CaptureScreen(uint width, uint height)
		{
			Size size = width == 0 && height == 0 ? _control.WindowSize : new Size((int)width, (int)height);
			if (size.Width <= 0 || size.Height <= 0)
				throw new COMException("There is no window size to capture.", E_INVALIDARG);
			if (IntPtr.Size != 4)
				throw new COMException("CaptureScreen needs 32-bit Mono: under 64-bit Mono a bitmap handle does not fit the picture's 32-bit Handle.", E_NOTIMPL);
			using (Bitmap bitmap = new Bitmap(size.Width, size.Height))
			{
				using (Graphics graphics = Graphics.FromImage(bitmap))
					graphics.Clear(Color.SkyBlue);
				return new PictureClass(bitmap.GetHbitmap().ToInt32(), size);
			}
		}
	}

	/// <summary>
	/// A box in scene coordinates, and the camera view onto it.
	/// </summary>
	internal class Extent
	{
		/// <summary>The stand-in's world: 2000 units square on the ground around the origin.</summary>
		internal static readonly Extent World = new Extent(new Vector3Class(-1000, -1000, 0), new Vector3Class(1000, 1000, 0));

		private Vector3Class _min, _max;

		internal Extent(Vector3Class min, Vector3Class max)
		{
			_min = min;
			_max = max;
		}

		internal Extent Union(Extent other)
		{
			return new Extent(
				new Vector3Class(Math.Min(_min.X, other._min.X), Math.Min(_min.Y, other._min.Y), Math.Min(_min.Z, other._min.Z)),
				new Vector3Class(Math.Max(_max.X, other._max.X), Math.Max(_max.Y, other._max.Y), Math.Max(_max.Z, other._max.Z)));
		}

		/// <summary>Strip index of count, west to east.</summary>
		internal Extent Strip(int index, int count)
		{
			float width = (_max.X - _min.X) / count;
			return new Extent(new Vector3Class(_min.X + index * width, _min.Y, _min.Z), new Vector3Class(_min.X + (index + 1) * width, _max.Y, _max.Z));
		}

		/// <summary>True when the point lies within the box on the ground (x and y).</summary>
		internal bool Holds(Vector3Class point)
		{
			return point.X >= _min.X && point.X <= _max.X && point.Y >= _min.Y && point.Y <= _max.Y;
		}

		/// <summary>
		/// Looking north and down at 45 degrees onto the centre, from as far as the box is wide
		/// (at least 100 units).
		/// </summary>
		internal void GetView(out Vector3Class position, out Vector3Class direction, out Vector3Class focus)
		{
			focus = Vector3Class.Lerp(_min, _max, 0.5f);
			float size = Math.Max(100, Math.Max(_max.X - _min.X, _max.Y - _min.Y));
			position = new Vector3Class(focus.X, focus.Y - size, focus.Z + size);
			direction = (Vector3Class)focus.Subtract(position);
			direction.Normalize();
		}
	}

	/// <summary>
	/// Fog, sky, shadows, lighting and sun of a scene.
	/// </summary>
	[ComVisible(true), ClassInterface(ClassInterfaceType.None)]
	public class EnvironmentClass : IEnvironment
	{
		private ColorClass _fogColor = new ColorClass();

		internal EnvironmentClass()
		{
			_fogColor.SetRGB(255, 255, 255);
			FogDensity = 0.0001f;
			Sky = true;
			Lighting = true;
			TimeOfDay = 0.5f;
			Latitude = 45;
		}

		/// <summary>Fog on.</summary>
		public bool Fog { get; set; }

		/// <summary>Colour of the fog (a copy).</summary>
		public IColor FogColor
		{
			get
			{
				ColorClass color = new ColorClass();
				color.SetRGB(_fogColor.R, _fogColor.G, _fogColor.B);
				return color;
			}
			set { _fogColor.SetRGB(value.R, value.G, value.B); }
		}

		/// <summary>Distance from the camera where the fog begins.</summary>
		public float FogStartDistance { get; set; }

		/// <summary>Density of the fog.</summary>
		public float FogDensity { get; set; }

		/// <summary>Sky on.</summary>
		public bool Sky { get; set; }

		/// <summary>Shadows on.</summary>
		public bool Shadows { get; set; }

		/// <summary>Lighting on.</summary>
		public bool Lighting { get; set; }

		/// <summary>Fraction of the day, 0..1.</summary>
		public float TimeOfDay { get; set; }

		/// <summary>Latitude of the sun, -90..90 degrees.</summary>
		public float Latitude { get; set; }
	}

	/// <summary>
	/// An OLE picture of a bitmap handle.
	/// </summary>
	[ComVisible(true), ClassInterface(ClassInterfaceType.None)]
	public class PictureClass : IPicture
	{
		private const short PICTYPE_BITMAP = 1;
		private int _handle;
		private Size _size;

		internal PictureClass(int handle, Size size)
		{
			_handle = handle;
			_size = size;
		}

		/// <summary>The bitmap handle, as Bitmap.FromHbitmap takes it.</summary>
		public int Handle
		{
			get { return _handle; }
		}

		/// <summary>No palette.</summary>
		public int hPal
		{
			get { return 0; }
			set { throw new NotImplementedException(); }
		}

		/// <summary>A bitmap.</summary>
		public short Type
		{
			get { return PICTYPE_BITMAP; }
		}

		/// <summary>Width in HIMETRIC units (at 96 dpi).</summary>
		public int Width
		{
			get { return _size.Width * 2540 / 96; }
		}

		/// <summary>Height in HIMETRIC units (at 96 dpi).</summary>
		public int Height
		{
			get { return _size.Height * 2540 / 96; }
		}

		/// <summary>Not used by the callers.</summary>
		public void Render(int hdc, int x, int y, int cx, int cy, int xSrc, int ySrc, int cxSrc, int cySrc, IntPtr prcWBounds)
		{
			throw new NotImplementedException();
		}

		/// <summary>Not selected into a device context.</summary>
		public int CurDC
		{
			get { return 0; }
		}

		/// <summary>Not used by the callers.</summary>
		public void SelectPicture(int hdcIn, out int phdcOut, out int phbmpOut)
		{
			throw new NotImplementedException();
		}

		/// <summary>Kept as asked; nothing depends on it.</summary>
		public bool KeepOriginalFormat { get; set; }

		/// <summary>Nothing to refresh.</summary>
		public void PictureChanged()
		{
		}

		/// <summary>Not used by the callers.</summary>
		public void SaveAsFile(IntPtr pstm, bool fSaveMemCopy, out int pcbSize)
		{
			throw new NotImplementedException();
		}

		/// <summary>No attributes.</summary>
		public int Attributes
		{
			get { return 0; }
		}

		/// <summary>Not used by the callers.</summary>
		public void SetHdc(int hdc)
		{
			throw new NotImplementedException();
		}
	}
}
