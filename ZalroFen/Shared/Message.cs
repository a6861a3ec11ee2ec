// The messages of the link between the viewer and ArcMap (the Scenario 3D extension).
//
// Wire format (TCP on 127.0.0.1, the same in both directions), one frame per message:
//   int32   length of the rest of the frame in bytes
//   int32   the MessageType number
//   int32   the number of values that follow
//   per value: its name, then its text, each a string as .NET's BinaryWriter writes it
//           (the UTF-8 byte count as a 7-bit encoded integer, then the UTF-8 bytes)
// Integers are little-endian. Numbers are written in the invariant culture, booleans as
// "True"/"False", OID lists as decimal numbers joined by commas (empty for none).
//
// Type  Kind                  Values
//   1   SceneIDRequest        -
//   2   SceneIDReturn         SceneID (a GUID)
//   3   SelectionChanged      Layer<layer ID> = the layer's selected OIDs, one value per listed layer
//   4   LayerChanged          LayerID, Visible
//   5   ViewConeChanged       X, Y, Z (camera position), DX, DY, DZ (direction), FOV (field of view)
//   6   ViewConeAcknowledged  -
//   7   ActiveMapChanged      MapID
//   8   SettingChanged        Name, Value
//   9   ReloadFeatures        LayerID, OIDs (none: the whole layer)
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Text;

namespace ZalroFen.Shared
{
	/// <summary>
	/// The kinds of message; the numbers are those on the wire.
	/// </summary>
	public enum MessageType
	{
		SceneIDRequest = 1,
		SceneIDReturn = 2,
		SelectionChanged = 3,
		LayerChanged = 4,
		ViewConeChanged = 5,
		ViewConeAcknowledged = 6,
		ActiveMapChanged = 7,
		SettingChanged = 8,
		ReloadFeatures = 9
	}

	/// <summary>
	/// A message of the link: its kind and its named values. The typed messages below build and read
	/// the values of each kind.
	/// </summary>
	public class Message
	{
		private MessageType _type;
		private Dictionary<string, string> _values;

		/// <summary>
		/// A message of the given kind without values.
		/// </summary>
		public Message(MessageType type)
		{
			_type = type;
			_values = new Dictionary<string, string>();
		}

		/// <summary>
		/// A typed view of a received message: same kind, same values.
		/// </summary>
		protected Message(Message message)
		{
			_type = message._type;
			_values = message._values;
		}

		/// <summary>
		/// The kind of the message.
		/// </summary>
		public MessageType Type
		{
			get { return _type; }
		}

		/// <summary>
		/// The text of a value, null when the message has none of that name.
		/// </summary>
		protected string GetValue(string name)
		{
			string value;
			return _values.TryGetValue(name, out value) ? value : null;
		}

		/// <summary>Sets the text of a value.</summary>
		protected void SetValue(string name, string value)
		{
			_values[name] = value;
		}

		/// <summary>The names of the values.</summary>
		protected IEnumerable<string> ValueNames
		{
			get { return _values.Keys; }
		}

		/// <summary>
		/// Brings the values up to date before the message is written or shown.
		/// </summary>
		protected virtual void StoreValues()
		{
		}

		/// <summary>
		/// Writes the message as one frame (see the top of this file).
		/// </summary>
		internal void Write(BinaryWriter writer)
		{
			StoreValues();
			MemoryStream body = new MemoryStream();
			BinaryWriter bodyWriter = new BinaryWriter(body, Encoding.UTF8);
			bodyWriter.Write((int)_type);
			bodyWriter.Write(_values.Count);
			foreach (KeyValuePair<string, string> value in _values)
			{
				bodyWriter.Write(value.Key);
				bodyWriter.Write(value.Value ?? "");
			}
			bodyWriter.Flush();
			writer.Write((int)body.Length);
			writer.Write(body.GetBuffer(), 0, (int)body.Length);
			writer.Flush();
		}

		/// <summary>
		/// Reads one frame; EndOfStreamException when the stream ends first.
		/// </summary>
		internal static Message Read(BinaryReader reader)
		{
			int length = reader.ReadInt32();
			byte[] frame = reader.ReadBytes(length);
			if (frame.Length < length)
				throw new EndOfStreamException();
			BinaryReader bodyReader = new BinaryReader(new MemoryStream(frame), Encoding.UTF8);
			Message message = new Message((MessageType)bodyReader.ReadInt32());
			int count = bodyReader.ReadInt32();
			for (int i = 0; i < count; i++)
			{
				string name = bodyReader.ReadString();
				message._values[name] = bodyReader.ReadString();
			}
			return message;
		}

		/// <summary>
		/// One readable line: the kind, then each value as name=text.
		/// </summary>
		public override string ToString()
		{
			StoreValues();
			StringBuilder text = new StringBuilder(_type.ToString());
			string separator = ": ";
			foreach (KeyValuePair<string, string> value in _values)
			{
				text.Append(separator).Append(value.Key).Append('=').Append(value.Value);
				separator = "; ";
			}
			return text.ToString();
		}

		internal static string FormatOIDs(List<uint> oids)
		{
			StringBuilder text = new StringBuilder();
			foreach (uint oid in oids)
			{
				if (text.Length > 0)
					text.Append(',');
				text.Append(oid.ToString(CultureInfo.InvariantCulture));
			}
			return text.ToString();
		}

		internal static List<uint> ParseOIDs(string text)
		{
			List<uint> oids = new List<uint>();
			if (!String.IsNullOrEmpty(text))
			{
				foreach (string oid in text.Split(','))
					oids.Add(UInt32.Parse(oid, CultureInfo.InvariantCulture));
			}
			return oids;
		}

		internal static string FormatNumber(double value)
		{
			return value.ToString("R", CultureInfo.InvariantCulture);
		}

		internal static uint ParseID(string text)
		{
			return UInt32.Parse(text, CultureInfo.InvariantCulture);
		}
	}

	/// <summary>
	/// SceneIDReturn: the ID of the scene open at the other end.
	/// </summary>
	public class SceneIDMessage : Message
	{
		/// <summary>The answer to SceneIDRequest.</summary>
		public SceneIDMessage(Guid sceneID)
			: base(MessageType.SceneIDReturn)
		{
			SetValue("SceneID", sceneID.ToString());
		}

		/// <summary>Reads a received message of this kind.</summary>
		public SceneIDMessage(Message message)
			: base(message)
		{
		}

		/// <summary>The ID of the scene.</summary>
		public Guid SceneID
		{
			get { return new Guid(GetValue("SceneID")); }
		}
	}

	/// <summary>
	/// SelectionChanged: the selected features of each listed layer; a listed layer without
	/// features has nothing selected.
	/// </summary>
	public class SelectionChangedMessage : Message
	{
		private const string LayerPrefix = "Layer";
		private Dictionary<uint, List<uint>> _features;

		/// <summary>
		/// An empty selection, filled with AddSelectedFeature.
		/// </summary>
		public SelectionChangedMessage()
			: base(MessageType.SelectionChanged)
		{
			_features = new Dictionary<uint, List<uint>>();
		}

		/// <summary>Reads a received message of this kind.</summary>
		public SelectionChangedMessage(Message message)
			: base(message)
		{
			_features = new Dictionary<uint, List<uint>>();
			foreach (string name in ValueNames)
			{
				if (name.StartsWith(LayerPrefix, StringComparison.Ordinal))
					_features[ParseID(name.Substring(LayerPrefix.Length))] = ParseOIDs(GetValue(name));
			}
		}

		/// <summary>
		/// Lists a layer, with no features unless some are added.
		/// </summary>
		public void AddLayer(uint layerID)
		{
			if (!_features.ContainsKey(layerID))
				_features[layerID] = new List<uint>();
		}

		/// <summary>Adds a selected feature of a layer.</summary>
		public void AddSelectedFeature(uint layerID, uint oid)
		{
			AddLayer(layerID);
			_features[layerID].Add(oid);
		}

		/// <summary>
		/// The IDs of the listed layers.
		/// </summary>
		public ICollection<uint> Layers
		{
			get { return _features.Keys; }
		}

		/// <summary>
		/// The selected OIDs of a listed layer (empty for a layer not listed).
		/// </summary>
		public List<uint> GetSelectedFeatures(uint layerID)
		{
			List<uint> oids;
			return _features.TryGetValue(layerID, out oids) ? oids : new List<uint>();
		}

		protected override void StoreValues()
		{
			foreach (KeyValuePair<uint, List<uint>> layer in _features)
				SetValue(LayerPrefix + layer.Key.ToString(CultureInfo.InvariantCulture), FormatOIDs(layer.Value));
		}
	}

	/// <summary>
	/// LayerChanged: a layer's visibility.
	/// </summary>
	public class LayerChangedMessage : Message
	{
		/// <summary>A layer shown or hidden.</summary>
		public LayerChangedMessage(uint layerID, bool visible)
			: base(MessageType.LayerChanged)
		{
			SetValue("LayerID", layerID.ToString(CultureInfo.InvariantCulture));
			SetValue("Visible", visible.ToString());
		}

		/// <summary>Reads a received message of this kind.</summary>
		public LayerChangedMessage(Message message)
			: base(message)
		{
		}

		/// <summary>The ID of the layer.</summary>
		public uint LayerID
		{
			get { return ParseID(GetValue("LayerID")); }
		}

		/// <summary>Whether the layer is visible.</summary>
		public bool Visible
		{
			get { return Boolean.Parse(GetValue("Visible")); }
		}
	}

	/// <summary>
	/// ViewConeChanged: the viewer's camera position, direction and field of view.
	/// </summary>
	public class ViewConeChangedMessage : Message
	{
		/// <summary>A camera position (x, y, z), direction (dx, dy, dz) and field of view.</summary>
		public ViewConeChangedMessage(double x, double y, double z, double dx, double dy, double dz, double fov)
			: base(MessageType.ViewConeChanged)
		{
			SetValue("X", FormatNumber(x));
			SetValue("Y", FormatNumber(y));
			SetValue("Z", FormatNumber(z));
			SetValue("DX", FormatNumber(dx));
			SetValue("DY", FormatNumber(dy));
			SetValue("DZ", FormatNumber(dz));
			SetValue("FOV", FormatNumber(fov));
		}
	}

	/// <summary>
	/// ActiveMapChanged: the map to make active.
	/// </summary>
	public class ActiveMapChangedMessage : Message
	{
		/// <summary>A map made active.</summary>
		public ActiveMapChangedMessage(uint mapID)
			: base(MessageType.ActiveMapChanged)
		{
			SetValue("MapID", mapID.ToString(CultureInfo.InvariantCulture));
		}

		/// <summary>Reads a received message of this kind.</summary>
		public ActiveMapChangedMessage(Message message)
			: base(message)
		{
		}

		/// <summary>The ID of the map.</summary>
		public uint MapID
		{
			get { return ParseID(GetValue("MapID")); }
		}
	}

	/// <summary>
	/// SettingChanged: a named setting and its new value.
	/// </summary>
	public class SettingChangedMessage : Message
	{
		/// <summary>A setting and its new value.</summary>
		public SettingChangedMessage(string settingName, string value)
			: base(MessageType.SettingChanged)
		{
			SetValue("Name", settingName);
			SetValue("Value", value);
		}

		/// <summary>Reads a received message of this kind.</summary>
		public SettingChangedMessage(Message message)
			: base(message)
		{
		}

		/// <summary>The name of the setting.</summary>
		public string SettingName
		{
			get { return GetValue("Name"); }
		}

		/// <summary>The new value as text.</summary>
		public string Value
		{
			get { return GetValue("Value"); }
		}
	}

	/// <summary>
	/// ReloadFeatures: features of a layer to read again; no OIDs means the whole layer.
	/// </summary>
	public class ReloadFeaturesMessage : Message
	{
		/// <summary>Features of a layer to reload; an empty list means the whole layer.</summary>
		public ReloadFeaturesMessage(uint layerID, List<uint> oids)
			: base(MessageType.ReloadFeatures)
		{
			SetValue("LayerID", layerID.ToString(CultureInfo.InvariantCulture));
			SetValue("OIDs", FormatOIDs(oids));
		}

		/// <summary>Reads a received message of this kind.</summary>
		public ReloadFeaturesMessage(Message message)
			: base(message)
		{
		}

		/// <summary>The ID of the layer.</summary>
		public uint LayerID
		{
			get { return ParseID(GetValue("LayerID")); }
		}

		/// <summary>The OIDs to reload; empty for the whole layer.</summary>
		public List<uint> OIDs
		{
			get { return ParseOIDs(GetValue("OIDs")); }
		}
	}
}
