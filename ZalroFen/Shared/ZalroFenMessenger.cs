using System;
using System.Diagnostics;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;

namespace ZalroFen.Shared
{
	/// <summary>
	/// One end of the link between the viewer and ArcMap: TCP on 127.0.0.1, one frame per message
	/// (see Message.cs). The viewer's side connects to a port (Connect); the ArcMap side listens on one
	/// (Listen) and talks to one peer at a time. Every event is raised on the messenger's receiving
	/// thread.
	/// </summary>
	public class ZalroFenMessenger : IDisposable
	{
		private object _lock = new object();
		private TcpListener _listener;
		private TcpClient _client;
		private BinaryWriter _writer;
		private volatile bool _closed;

		/// <summary>
		/// Every message received, before its typed event.
		/// </summary>
		public event EventHandler<MessageEventArgs> MessageReceived;
		/// <summary>
		/// An ActiveMapChanged message was received.
		/// </summary>
		public event EventHandler<MapEventArgs> ActiveMapChanged;
		/// <summary>
		/// A LayerChanged message was received.
		/// </summary>
		public event EventHandler<LayerEventArgs> LayerVisibilityChanged;
		/// <summary>
		/// A SettingChanged message was received.
		/// </summary>
		public event EventHandler<SettingEventArgs> SettingChanged;
		/// <summary>
		/// A ViewConeAcknowledged message was received.
		/// </summary>
		public event EventHandler ViewConeAcknowledged;
		/// <summary>
		/// A ReloadFeatures message was received.
		/// </summary>
		public event EventHandler<ReloadFeaturesEventArgs> ReloadFeatures;
		/// <summary>
		/// A peer connected to the listening side.
		/// </summary>
		public event EventHandler ClientConnected;
		/// <summary>
		/// The peer went away (not raised when this messenger is closed).
		/// </summary>
		public event EventHandler ClientDisconnected;

		/// <summary>
		/// Connects to the listener on the given port of 127.0.0.1; false when nobody listens there.
		/// </summary>
		public bool Connect(string port)
		{
			TcpClient client = new TcpClient();
			try
			{
				client.Connect(IPAddress.Loopback, Int32.Parse(port));
			}
			catch (SocketException)
			{
				client.Close();
				return false;
			}
			if (!Attach(client))
				return false;
			StartThread(delegate { Receive(client); });
			return true;
		}

		/// <summary>
		/// Listens on the given port of 127.0.0.1 and takes the peers that connect, one at a time.
		/// Throws SocketException when the port is taken.
		/// </summary>
		public void Listen(string port)
		{
			_listener = new TcpListener(IPAddress.Loopback, Int32.Parse(port));
			_listener.Start();
			StartThread(ListenLoop);
		}

		/// <summary>
		/// Whether a peer is connected.
		/// </summary>
		public bool IsConnected
		{
			get { return _client != null; }
		}

		/// <summary>
		/// Sends a message to the peer; without one it is dropped. A failed send drops the peer.
		/// </summary>
		public void SendMessage(Message message)
		{
			lock (_lock)
			{
				if (_writer == null)
					return;
				try
				{
					message.Write(_writer);
				}
				catch (IOException)
				{
					CloseClient(_client);
				}
				catch (ObjectDisposedException)
				{
					CloseClient(_client);
				}
			}
		}

		/// <summary>
		/// Ends the link: stops listening and drops the peer. Safe to call from an event handler.
		/// </summary>
		public void Close()
		{
			_closed = true;
			lock (_lock)
			{
				if (_listener != null)
				{
					_listener.Stop();
					_listener = null;
				}
				if (_client != null)
				{
					CloseClient(_client);
					_client = null;
					_writer = null;
				}
			}
		}

		/// <summary>
		/// Closes the messenger.
		/// </summary>
		public void Dispose()
		{
			Close();
		}

		private void StartThread(ThreadStart start)
		{
			Thread thread = new Thread(start);
			thread.IsBackground = true;
			thread.Name = "ZalroFenMessenger";
			thread.Start();
		}

		private bool Attach(TcpClient client)
		{
			lock (_lock)
			{
				if (_closed)
				{
					client.Close();
					return false;
				}
				client.NoDelay = true;
				_client = client;
				_writer = new BinaryWriter(client.GetStream(), Encoding.UTF8);
				return true;
			}
		}

		private static void CloseClient(TcpClient client)
		{
			// Shutdown wakes the receiving thread on every platform; Close alone may not.
			try { client.Client.Shutdown(SocketShutdown.Both); }
			catch (Exception) { }
			client.Close();
		}

		private void ListenLoop()
		{
			while (!_closed)
			{
				TcpClient client;
				try
				{
					client = _listener.AcceptTcpClient();
				}
				catch (Exception)
				{
					// The listener was stopped.
					return;
				}
				if (!Attach(client))
					return;
				Raise(ClientConnected, EventArgs.Empty);
				Receive(client);
			}
		}

		/// <summary>
		/// Reads and dispatches messages until the connection ends.
		/// </summary>
		private void Receive(TcpClient client)
		{
			try
			{
				BinaryReader reader = new BinaryReader(client.GetStream(), Encoding.UTF8);
				while (true)
					Dispatch(Message.Read(reader));
			}
			catch (Exception)
			{
				// The stream ended, was closed, or held no frame: the connection is over.
			}
			lock (_lock)
			{
				if (_client == client)
				{
					CloseClient(client);
					_client = null;
					_writer = null;
				}
			}
			if (!_closed)
				Raise(ClientDisconnected, EventArgs.Empty);
		}

		/// <summary>
		/// Raises MessageReceived, then the message's typed event. A handler's exception is traced
		/// and does not end the connection.
		/// </summary>
		private void Dispatch(Message message)
		{
			try
			{
				EventHandler<MessageEventArgs> received = MessageReceived;
				if (received != null)
					received(this, new MessageEventArgs(message));

				switch (message.Type)
				{
					case MessageType.ActiveMapChanged:
						EventHandler<MapEventArgs> mapHandler = ActiveMapChanged;
						if (mapHandler != null)
							mapHandler(this, new MapEventArgs(new ActiveMapChangedMessage(message).MapID));
						break;
					case MessageType.LayerChanged:
						EventHandler<LayerEventArgs> layerHandler = LayerVisibilityChanged;
						LayerChangedMessage layer = new LayerChangedMessage(message);
						if (layerHandler != null)
							layerHandler(this, new LayerEventArgs(layer.LayerID, layer.Visible));
						break;
					case MessageType.SettingChanged:
						EventHandler<SettingEventArgs> settingHandler = SettingChanged;
						SettingChangedMessage setting = new SettingChangedMessage(message);
						if (settingHandler != null)
							settingHandler(this, new SettingEventArgs(setting.SettingName, setting.Value));
						break;
					case MessageType.ViewConeAcknowledged:
						Raise(ViewConeAcknowledged, EventArgs.Empty);
						break;
					case MessageType.ReloadFeatures:
						EventHandler<ReloadFeaturesEventArgs> reloadHandler = ReloadFeatures;
						ReloadFeaturesMessage reload = new ReloadFeaturesMessage(message);
						if (reloadHandler != null)
							reloadHandler(this, new ReloadFeaturesEventArgs(reload.LayerID, reload.OIDs));
						break;
				}
			}
			catch (Exception ex)
			{
				Trace.WriteLine(String.Format("ZalroFenMessenger: handling {0} failed: {1}", message, ex));
			}
		}

		private void Raise(EventHandler handler, EventArgs e)
		{
			try
			{
				if (handler != null)
					handler(this, e);
			}
			catch (Exception ex)
			{
				Trace.WriteLine(String.Format("ZalroFenMessenger: an event handler failed: {0}", ex));
			}
		}
	}
}
