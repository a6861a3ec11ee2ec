using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Globalization;
using System.IO;
using System.Text;
using System.Xml;

namespace ZalroFen.Shared
{
	/*
	 * The scene XML (a package holds it as scene.xml). Scalar values are attributes:
	 *
	 * <Scene ID="{guid}" Name="...">
	 *   <Map ID="1" Name="...">
	 *     <Layer ID="10" Name="..." Source="table.csv" Visible="true" Opacity="0.5" LinkField="URL" />
	 *   </Map>
	 *   <Bookmarks>
	 *     <Bookmark Name="...">
	 *       <CameraPosition X="0" Y="0" Z="100" />
	 *       <CameraDirection X="0" Y="1" Z="0" />
	 *       <FocusPoint X="0" Y="50" Z="0" />
	 *     </Bookmark>
	 *   </Bookmarks>
	 *   <Tours>
	 *     <Tour Name="...">
	 *       <Bookmark Time="0.25"> (the three vectors as above) </Bookmark>
	 *     </Tour>
	 *   </Tours>
	 * </Scene>
	 *
	 * Time is the seconds since the previous frame. Numbers use the invariant culture, Visible is
	 * true/false (1/0 read too). Elements and attributes not listed here are kept as they are.
	 */

	/// <summary>
	/// The scene XML as a model: maps and layers as stored, bookmarks and tours. Save writes the
	/// model back into the document it was read from, so whatever it does not model survives.
	/// </summary>
	public class SceneFile
	{
		private XmlDocument _document;

		/// <summary>
		/// Reads a scene XML document from the stream; the caller closes the stream.
		/// </summary>
		public SceneFile(Stream stream)
		{
			_document = new XmlDocument();
			_document.Load(stream);
			XmlElement root = _document.DocumentElement;
			if (root.Name != "Scene")
				throw new InvalidDataException("The scene XML has no Scene root element.");

			Name = ReadString(root, "Name");
			Bookmarks = new List<SceneFileBookmark>();
			Tours = new List<SceneFileTour>();
			List<SceneFileMap> maps = new List<SceneFileMap>();
			foreach (XmlElement map in root.GetElementsByTagName("Map"))
				maps.Add(new SceneFileMap(map));
			Maps = new SceneFileMapCollection(maps);

			XmlElement bookmarks = root["Bookmarks"];
			if (bookmarks != null)
				foreach (XmlElement bookmark in Children(bookmarks, "Bookmark"))
					Bookmarks.Add(new SceneFileBookmark(bookmark));

			XmlElement tours = root["Tours"];
			if (tours != null)
				foreach (XmlElement tour in Children(tours, "Tour"))
					Tours.Add(new SceneFileTour(tour));
		}

		/// <summary>
		/// The scene's name.
		/// </summary>
		public string Name { get; set; }

		/// <summary>
		/// The maps with their layers, in file order.
		/// </summary>
		public SceneFileMapCollection Maps { get; private set; }

		/// <summary>
		/// The scene's camera bookmarks.
		/// </summary>
		public List<SceneFileBookmark> Bookmarks { get; private set; }

		/// <summary>
		/// The scene's flythrough tours.
		/// </summary>
		public List<SceneFileTour> Tours { get; private set; }

		/// <summary>
		/// Set by whoever changes the model; cleared by Save.
		/// </summary>
		public bool HasUnsavedChanges { get; set; }

		/// <summary>
		/// Writes the scene XML with the model's values to the stream, leaving it open, and
		/// clears HasUnsavedChanges.
		/// </summary>
		public void Save(Stream stream)
		{
			XmlElement root = _document.DocumentElement;
			WriteString(root, "Name", Name);
			foreach (SceneFileMap map in Maps)
				map.Write();
			WriteList(root, "Bookmarks", "Bookmark", Bookmarks, delegate(SceneFileBookmark b) { return b.Write(_document, false); });
			WriteList(root, "Tours", "Tour", Tours, delegate(SceneFileTour t) { return t.Write(_document); });

			XmlDeclaration declaration = _document.FirstChild as XmlDeclaration;
			if (declaration != null)
				declaration.Encoding = "utf-8";
			XmlWriterSettings settings = new XmlWriterSettings();
			settings.Encoding = new UTF8Encoding(false);
			settings.Indent = true;
			settings.IndentChars = "\t";
			settings.CloseOutput = false;
			using (XmlWriter writer = XmlWriter.Create(stream, settings))
			{
				_document.Save(writer);
			}
			stream.Flush();
			HasUnsavedChanges = false;
		}

		#region XML helpers
		/// <summary>
		/// Puts the items' elements (from write), in list order, in place of the elements named
		/// itemName under the parent's container element (made when needed); other children stay.
		/// </summary>
		internal static void WriteList<T>(XmlElement parent, string containerName, string itemName, List<T> items, Func<T, XmlElement> write)
		{
			XmlElement container = containerName == null ? parent : parent[containerName];
			if (container == null)
			{
				if (items.Count == 0)
					return;
				container = (XmlElement)parent.AppendChild(parent.OwnerDocument.CreateElement(containerName));
			}
			foreach (XmlElement old in Children(container, itemName))
				container.RemoveChild(old);
			foreach (T item in items)
				container.AppendChild(write(item));
		}

		internal static List<XmlElement> Children(XmlElement parent, string name)
		{
			List<XmlElement> children = new List<XmlElement>();
			foreach (XmlNode node in parent.ChildNodes)
				if (node is XmlElement && node.Name == name)
					children.Add((XmlElement)node);
			return children;
		}

		internal static string ReadString(XmlElement e, string name)
		{
			return e.HasAttribute(name) ? e.GetAttribute(name) : null;
		}

		internal static uint ReadUInt(XmlElement e, string name)
		{
			string s = e.GetAttribute(name);
			return s.Length == 0 ? 0 : uint.Parse(s, CultureInfo.InvariantCulture);
		}

		internal static double ReadDouble(XmlElement e, string name)
		{
			string s = e.GetAttribute(name);
			return s.Length == 0 ? 0 : double.Parse(s, NumberStyles.Float, CultureInfo.InvariantCulture);
		}

		internal static bool ReadBool(XmlElement e, string name)
		{
			string s = e.GetAttribute(name).Trim();
			return s == "1" || s.Equals("true", StringComparison.OrdinalIgnoreCase);
		}

		/// <summary>
		/// Sets the attribute when it differs; a null value removes it.
		/// </summary>
		internal static void WriteString(XmlElement e, string name, string value)
		{
			if (value == null)
				e.RemoveAttribute(name);
			else if (ReadString(e, name) != value)
				e.SetAttribute(name, value);
		}

		/// <summary>
		/// Sets the attribute unless it already reads as the value, so unchanged text stays.
		/// </summary>
		internal static void WriteDouble(XmlElement e, string name, double value)
		{
			if (!e.HasAttribute(name) || ReadDouble(e, name) != value)
				e.SetAttribute(name, XmlConvert.ToString(value));
		}

		internal static void WriteBool(XmlElement e, string name, bool value)
		{
			if (!e.HasAttribute(name) || ReadBool(e, name) != value)
				e.SetAttribute(name, XmlConvert.ToString(value));
		}
		#endregion
	}

	/// <summary>
	/// The scene's maps; the model neither adds nor removes maps.
	/// </summary>
	public class SceneFileMapCollection : ReadOnlyCollection<SceneFileMap>
	{
		internal SceneFileMapCollection(IList<SceneFileMap> maps) : base(maps)
		{
		}

		/// <summary>
		/// The map with this ID, or null.
		/// </summary>
		public SceneFileMap GetByID(uint mapID)
		{
			foreach (SceneFileMap map in this)
				if (map.ID == mapID)
					return map;
			return null;
		}

		/// <summary>
		/// The layer with this ID in any map, or null.
		/// </summary>
		public SceneFileLayer FindLayerByID(uint layerID)
		{
			foreach (SceneFileMap map in this)
			{
				SceneFileLayer layer = map.Layers.GetByID(layerID);
				if (layer != null)
					return layer;
			}
			return null;
		}
	}

	/// <summary>
	/// A map of the scene XML and its layers.
	/// </summary>
	public class SceneFileMap
	{
		private XmlElement _element;

		internal SceneFileMap(XmlElement element)
		{
			_element = element;
			ID = SceneFile.ReadUInt(element, "ID");
			Name = SceneFile.ReadString(element, "Name");
			List<SceneFileLayer> layers = new List<SceneFileLayer>();
			foreach (XmlElement layer in element.GetElementsByTagName("Layer"))
				layers.Add(new SceneFileLayer(layer));
			Layers = new SceneFileLayerCollection(layers);
		}

		/// <summary>
		/// The map's ID, as the control reports it.
		/// </summary>
		public uint ID { get; private set; }

		/// <summary>
		/// The map's name.
		/// </summary>
		public string Name { get; set; }

		/// <summary>
		/// The map's layers, in file order.
		/// </summary>
		public SceneFileLayerCollection Layers { get; private set; }

		internal void Write()
		{
			SceneFile.WriteString(_element, "Name", Name);
			foreach (SceneFileLayer layer in Layers)
				layer.Write();
		}
	}

	/// <summary>
	/// A map's layers; the model neither adds nor removes layers.
	/// </summary>
	public class SceneFileLayerCollection : ReadOnlyCollection<SceneFileLayer>
	{
		internal SceneFileLayerCollection(IList<SceneFileLayer> layers) : base(layers)
		{
		}

		/// <summary>
		/// The layer with this ID, or null.
		/// </summary>
		public SceneFileLayer GetByID(uint layerID)
		{
			foreach (SceneFileLayer layer in this)
				if (layer.ID == layerID)
					return layer;
			return null;
		}
	}

	/// <summary>
	/// A layer of the scene XML.
	/// </summary>
	public class SceneFileLayer
	{
		private XmlElement _element;

		internal SceneFileLayer(XmlElement element)
		{
			_element = element;
			ID = SceneFile.ReadUInt(element, "ID");
			Name = SceneFile.ReadString(element, "Name");
			Source = SceneFile.ReadString(element, "Source");
			Visible = !element.HasAttribute("Visible") || SceneFile.ReadBool(element, "Visible");
			Opacity = element.HasAttribute("Opacity") ? (float)SceneFile.ReadDouble(element, "Opacity") : 1;
			LinkField = SceneFile.ReadString(element, "LinkField");
		}

		/// <summary>
		/// The layer's ID, as the control reports it.
		/// </summary>
		public uint ID { get; private set; }

		/// <summary>
		/// The layer's name.
		/// </summary>
		public string Name { get; set; }

		/// <summary>
		/// The layer's data source: relative, a CSV table in the package; rooted, a geodatabase dataset.
		/// </summary>
		public string Source { get; set; }

		/// <summary>
		/// Whether the layer is shown (true when the file does not say).
		/// </summary>
		public bool Visible { get; set; }

		/// <summary>
		/// The layer's opacity, 0..1 (1 when the file does not say).
		/// </summary>
		public float Opacity { get; set; }

		/// <summary>
		/// The attribute field that holds the layer's hyperlinks.
		/// </summary>
		public string LinkField { get; set; }

		internal void Write()
		{
			SceneFile.WriteString(_element, "Name", Name);
			SceneFile.WriteString(_element, "Source", Source);
			if (_element.HasAttribute("Visible") || !Visible)
				SceneFile.WriteBool(_element, "Visible", Visible);
			if (_element.HasAttribute("Opacity") ? (float)SceneFile.ReadDouble(_element, "Opacity") != Opacity : Opacity != 1)
				_element.SetAttribute("Opacity", XmlConvert.ToString(Opacity));
			SceneFile.WriteString(_element, "LinkField", LinkField);
		}
	}

	/// <summary>
	/// A point or direction of a bookmark.
	/// </summary>
	public class SceneFileVector
	{
		/// <summary>
		/// Makes a vector of the three coordinates.
		/// </summary>
		public SceneFileVector(double x, double y, double z)
		{
			X = x;
			Y = y;
			Z = z;
		}

		/// <summary>X coordinate.</summary>
		public double X { get; private set; }

		/// <summary>Y coordinate.</summary>
		public double Y { get; private set; }

		/// <summary>Z coordinate.</summary>
		public double Z { get; private set; }

		internal static SceneFileVector Read(XmlElement parent, string name)
		{
			XmlElement e = parent[name];
			if (e == null)
				return null;
			return new SceneFileVector(SceneFile.ReadDouble(e, "X"), SceneFile.ReadDouble(e, "Y"), SceneFile.ReadDouble(e, "Z"));
		}

		internal static void Write(XmlElement parent, string name, SceneFileVector vector)
		{
			if (vector == null)
				return;
			XmlElement e = parent[name];
			if (e == null)
				e = (XmlElement)parent.AppendChild(parent.OwnerDocument.CreateElement(name));
			SceneFile.WriteDouble(e, "X", vector.X);
			SceneFile.WriteDouble(e, "Y", vector.Y);
			SceneFile.WriteDouble(e, "Z", vector.Z);
		}
	}

	/// <summary>
	/// A camera bookmark, or a frame of a tour.
	/// </summary>
	public class SceneFileBookmark
	{
		private XmlElement _element;

		/// <summary>
		/// Makes an empty bookmark.
		/// </summary>
		public SceneFileBookmark()
		{
		}

		internal SceneFileBookmark(XmlElement element)
		{
			_element = element;
			Name = SceneFile.ReadString(element, "Name");
			CameraPosition = SceneFileVector.Read(element, "CameraPosition");
			CameraDirection = SceneFileVector.Read(element, "CameraDirection");
			FocusPoint = SceneFileVector.Read(element, "FocusPoint");
			Time = SceneFile.ReadDouble(element, "Time");
		}

		/// <summary>
		/// The bookmark's name (tour frames need none).
		/// </summary>
		public string Name { get; set; }

		/// <summary>
		/// Where the camera is.
		/// </summary>
		public SceneFileVector CameraPosition { get; set; }

		/// <summary>
		/// Where the camera looks.
		/// </summary>
		public SceneFileVector CameraDirection { get; set; }

		/// <summary>
		/// The point the camera looks at.
		/// </summary>
		public SceneFileVector FocusPoint { get; set; }

		/// <summary>
		/// In a tour, the seconds since the previous frame.
		/// </summary>
		public double Time { get; set; }

		/// <summary>
		/// Updates (or makes) the bookmark's element; Time is written for tour frames.
		/// </summary>
		internal XmlElement Write(XmlDocument document, bool withTime)
		{
			if (_element == null || _element.OwnerDocument != document)
				_element = document.CreateElement("Bookmark");
			SceneFile.WriteString(_element, "Name", Name);
			if (withTime)
				SceneFile.WriteDouble(_element, "Time", Time);
			SceneFileVector.Write(_element, "CameraPosition", CameraPosition);
			SceneFileVector.Write(_element, "CameraDirection", CameraDirection);
			SceneFileVector.Write(_element, "FocusPoint", FocusPoint);
			return _element;
		}
	}

	/// <summary>
	/// A flythrough tour: frames one after another, each Time seconds after the one before.
	/// </summary>
	public class SceneFileTour
	{
		private XmlElement _element;

		/// <summary>
		/// Makes an empty tour.
		/// </summary>
		public SceneFileTour()
		{
			Bookmarks = new List<SceneFileBookmark>();
		}

		internal SceneFileTour(XmlElement element) : this()
		{
			_element = element;
			Name = SceneFile.ReadString(element, "Name");
			foreach (XmlElement bookmark in SceneFile.Children(element, "Bookmark"))
				Bookmarks.Add(new SceneFileBookmark(bookmark));
		}

		/// <summary>
		/// The tour's name.
		/// </summary>
		public string Name { get; set; }

		/// <summary>
		/// The tour's frames, in order.
		/// </summary>
		public List<SceneFileBookmark> Bookmarks { get; private set; }

		/// <summary>
		/// The tour's length in seconds: the sum of its frames' Times.
		/// </summary>
		public double GetLength()
		{
			double length = 0;
			foreach (SceneFileBookmark bookmark in Bookmarks)
				length += bookmark.Time;
			return length;
		}

		/// <summary>
		/// The frame whose span holds the time. Frame i spans [T(i-1), T(i)), T(i) being the sum
		/// of the Times of frames 0..i, so its span is the Time that leads up to it and 0 gives
		/// the first frame. At or past the end, the last frame; null for a tour without frames.
		/// </summary>
		public SceneFileBookmark GetValueAt(double time)
		{
			double end = 0;
			foreach (SceneFileBookmark bookmark in Bookmarks)
			{
				end += bookmark.Time;
				if (time < end)
					return bookmark;
			}
			return Bookmarks.Count > 0 ? Bookmarks[Bookmarks.Count - 1] : null;
		}

		/// <summary>
		/// The name, as lists of tours show it.
		/// </summary>
		public override string ToString()
		{
			return Name;
		}

		/// <summary>
		/// Updates (or makes) the tour's element and its frames.
		/// </summary>
		internal XmlElement Write(XmlDocument document)
		{
			if (_element == null || _element.OwnerDocument != document)
				_element = document.CreateElement("Tour");
			SceneFile.WriteString(_element, "Name", Name);
			SceneFile.WriteList(_element, null, "Bookmark", Bookmarks, delegate(SceneFileBookmark b) { return b.Write(document, true); });
			return _element;
		}
	}
}
