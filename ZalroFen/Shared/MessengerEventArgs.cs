using System;
using System.Collections.Generic;

namespace ZalroFen.Shared
{
	/// <summary>
	/// A message that the messenger received.
	/// </summary>
	public class MessageEventArgs : EventArgs
	{
		private Message _message;

		/// <summary>Holds the values given.</summary>
		public MessageEventArgs(Message message)
		{
			_message = message;
		}

		/// <summary>
		/// The message as received; wrap it in its typed message to read its values.
		/// </summary>
		public Message Message
		{
			get { return _message; }
		}
	}

	/// <summary>
	/// The other end made a map active.
	/// </summary>
	public class MapEventArgs : EventArgs
	{
		private uint _mapID;

		/// <summary>Holds the values given.</summary>
		public MapEventArgs(uint mapID)
		{
			_mapID = mapID;
		}

		/// <summary>
		/// The ID of the map.
		/// </summary>
		public uint MapID
		{
			get { return _mapID; }
		}
	}

	/// <summary>
	/// The other end showed or hid a layer.
	/// </summary>
	public class LayerEventArgs : EventArgs
	{
		private uint _layerID;
		private bool _visible;

		/// <summary>Holds the values given.</summary>
		public LayerEventArgs(uint layerID, bool visible)
		{
			_layerID = layerID;
			_visible = visible;
		}

		/// <summary>
		/// The ID of the layer.
		/// </summary>
		public uint LayerID
		{
			get { return _layerID; }
		}

		/// <summary>
		/// Whether the layer is now visible.
		/// </summary>
		public bool Visible
		{
			get { return _visible; }
		}
	}

	/// <summary>
	/// The other end changed a setting of the link.
	/// </summary>
	public class SettingEventArgs : EventArgs
	{
		private string _settingName;
		private string _value;

		/// <summary>Holds the values given.</summary>
		public SettingEventArgs(string settingName, string value)
		{
			_settingName = settingName;
			_value = value;
		}

		/// <summary>
		/// The name of the setting, such as "LinkViewer".
		/// </summary>
		public string SettingName
		{
			get { return _settingName; }
		}

		/// <summary>
		/// The new value as text.
		/// </summary>
		public string Value
		{
			get { return _value; }
		}
	}

	/// <summary>
	/// The other end asks for features of a layer to be read again.
	/// </summary>
	public class ReloadFeaturesEventArgs : EventArgs
	{
		private uint _layerID;
		private List<uint> _oids;

		/// <summary>Holds the values given.</summary>
		public ReloadFeaturesEventArgs(uint layerID, List<uint> oids)
		{
			_layerID = layerID;
			_oids = oids;
		}

		/// <summary>
		/// The ID of the layer.
		/// </summary>
		public uint LayerID
		{
			get { return _layerID; }
		}

		/// <summary>
		/// The features to reload; empty means the whole layer.
		/// </summary>
		public List<uint> OIDs
		{
			get { return _oids; }
		}
	}
}
