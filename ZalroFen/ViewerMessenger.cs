/*
 * Queues outgoing messages for one active ZalroFenMessenger and sends them from a background
 * thread started in the constructor. BeginSearch only sets a flag. The thread then drops queued
 * messages and closes earlier search connections. It tries ports 27601 to 27604 and sends a scene
 * ID request on each connection that opens. The first reply whose scene ID matches becomes the
 * active messenger, Connected is raised, and the other search connections are closed.
 */
using System;
using System.Collections.Generic;
using System.Threading;
using ZalroFen.Shared;

namespace ZalroFen
{
	class ViewerMessenger
	{
		ZalroFenMessenger _messenger;

		/// <summary>
		/// Connections opened by a search that still await a scene ID reply. It is locked because
		/// both the thread and the reply handler change it.
		/// </summary>
		List<ZalroFenMessenger> _searchMessengers;
		Thread _thread;
		Queue<Message> _messages;
		/// <summary>
		/// Set by BeginSearch and cleared by the thread once the search starts. A reply must match
		/// _sceneId to be accepted.
		/// </summary>
		bool _beginSearch;
		Guid _sceneId;

		public ViewerMessenger()
		{
			_beginSearch = false;
			_searchMessengers = new List<ZalroFenMessenger>();
			_messages = new Queue<Message>();
			_thread = new Thread(new ThreadStart(MessengerThread));
			// A background thread, so a messenger that is never disposed does not keep the process
			// alive.
			_thread.IsBackground = true;
			_thread.Start();
		}

		~ViewerMessenger()
		{
			Dispose();
		}

		public ZalroFenMessenger Messenger
		{
			get { return _messenger; }
			set { _messenger = value; }
		}

		public void Dispose()
		{
			// Abort is tried twice, 200 ms apart, with exceptions swallowed. Nulling the field
			// makes later calls, such as the finalizer's, skip this block.
			if (_thread != null)
			{
				try { _thread.Abort(); }
				catch (System.Exception) { }
				Thread.Sleep(200);
				try { _thread.Abort(); }
				catch (System.Exception) { }
				_thread = null;
			}
			CancelSearch();
		}

		public void SendMessage(Message m)
		{
			lock (_messages)
			{
				_messages.Enqueue(m);
			}
		}

		public void BeginSearch(Guid sceneId)
		{
			_beginSearch = true;
			_sceneId = sceneId;
		}

		public void CancelSearch()
		{
			if (_searchMessengers != null)
			{
				lock (_searchMessengers)
				{
					foreach (ZalroFenMessenger messenger in _searchMessengers)
					{
						try
						{
							messenger.Close();
						}
						catch (Exception) { }
					}
					_searchMessengers.Clear();
				}
			}
		}

		/// <summary>
		/// Nothing is queued while no messenger is active, so changes made during a search are lost
		/// rather than sent later.
		/// </summary>
		public void SendLayerVisibilityChanged(uint layerID, bool visible)
		{
			if (_messenger != null)
			{
				lock (_messages)
				{
					_messages.Enqueue(new LayerChangedMessage(layerID, visible));
				}
			}
		}

		public void SendViewConeChanged(double x, double y, double z, double dx, double dy, double dz, double fovAngle)
		{
			if (_messenger != null)
			{
				lock (_messages)
				{
					_messages.Enqueue(new ViewConeChangedMessage(x, y, z, dx, dy, dz, fovAngle));
				}
			}
		}

		/// <summary>
		/// Background loop: a pending search request takes priority over sending, and the loop
		/// sleeps 10 ms when idle. An error drops the connection and the loop goes on, so later
		/// searches and messages are still handled.
		/// </summary>
		private void MessengerThread()
		{
			while (true)
			{
				try
				{
					if (_beginSearch)
					{
						lock (_messages)
						{
							_messages.Clear();
						}
						CancelSearch();
						_beginSearch = false;

						// The old connection is dropped before searching. Messages queued up to
						// now were cleared above, so nothing is sent to the wrong scene.
						if (_messenger != null) _messenger.Dispose();
						_messenger = null;
						// At most four ports, 27601 to 27604, are tried. The loop ends early only
						// if a matching reply has already set _messenger from the handler.
						for (int port = 27601; port < 27601 + 4 && _messenger == null; port++)
						{
							ZalroFenMessenger messenger = new ZalroFenMessenger();
							lock (_searchMessengers)
							{
								_searchMessengers.Add(messenger);
							}
							if (messenger.Connect(port.ToString()))
							{
								messenger.MessageReceived += new EventHandler<MessageEventArgs>(SearchMessenger_MessageReceived);
								messenger.SendMessage(new Message(MessageType.SceneIDRequest));
							}
							else
							{
								// A failed connection leaves the list before closing, so
								// CancelSearch never closes it again.
								lock (_searchMessengers) { _searchMessengers.Remove(messenger); }
								messenger.Close();
							}
						}
					}
					else if (_messages.Count > 0 && _messenger != null)
					{
						// The whole queue is drained under the lock, so SendMessage callers wait
						// until every pending message has been sent.
						lock (_messages)
						{
							while (_messages.Count > 0)
							{
								Message m = _messages.Dequeue();
								_messenger.SendMessage(m);
							}
						}
					}
					else
						Thread.Sleep(10);
				}
				catch (Exception) 
				{
					CancelSearch();
					if (_messenger != null)
					{
						_messenger.Dispose();
						_messenger = null;
					}
				}
			}
		}

		private void SearchMessenger_MessageReceived(object sender, MessageEventArgs e)
		{
			// Replies that arrive after the search list was emptied are ignored.
			if (_searchMessengers != null && _searchMessengers.Count > 0)
			{
				if (e.Message.Type == MessageType.SceneIDReturn)
				{
					lock (_searchMessengers)
					{
						ZalroFenMessenger messenger = (ZalroFenMessenger)sender;
						SceneIDMessage idMessage = new SceneIDMessage(e.Message);
						if (idMessage.SceneID.Equals(_sceneId))
						{
							_messenger = messenger;
							// The chosen connection stops feeding this handler, so later traffic
							// on it is not treated as a search reply.
							messenger.MessageReceived -= SearchMessenger_MessageReceived;
							OnConnected(EventArgs.Empty);
							foreach (ZalroFenMessenger m in _searchMessengers)
							{
								if (!Object.ReferenceEquals(m, _messenger)) m.Close();
							}
							_searchMessengers.Clear();
						}
						else
						{
							// A connection reporting another scene is closed and removed, while
							// the others stay pending.
							messenger.Close();
							_searchMessengers.Remove(messenger);
						}
					}
				}
			}
		}

		public event EventHandler Connected;

		protected virtual void OnConnected(EventArgs e)
		{
			if (Connected != null)
				Connected(this, e);
		}

	}
}
