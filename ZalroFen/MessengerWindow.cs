using System;
using System.Windows.Forms;
using ZalroFen.Shared;

namespace ZalroFen
{
	/// <summary>
	/// Lists each message the ArcMap link's messenger receives, as it comes.
	/// </summary>
	public partial class MessengerWindow : Form
	{
		private ZalroFenMessenger _messenger;

		/// <summary>
		/// A window following the messages of the given messenger until it is closed.
		/// </summary>
		public MessengerWindow(ZalroFenMessenger messenger)
		{
			InitializeComponent();
			_messenger = messenger;
		}

		protected override void OnLoad(EventArgs e)
		{
			base.OnLoad(e);
			// Hooked once the window has its handle, so every message can be handed to its thread.
			_messenger.MessageReceived += new EventHandler<MessageEventArgs>(Messenger_MessageReceived);
		}

		protected override void OnFormClosed(FormClosedEventArgs e)
		{
			_messenger.MessageReceived -= new EventHandler<MessageEventArgs>(Messenger_MessageReceived);
			base.OnFormClosed(e);
		}

		/// <summary>
		/// Raised on the messenger's thread; the line is added on the window's own thread.
		/// </summary>
		private void Messenger_MessageReceived(object sender, MessageEventArgs e)
		{
			if (this.InvokeRequired)
			{
				EventHandler<MessageEventArgs> me = new EventHandler<MessageEventArgs>(Messenger_MessageReceived);
				this.BeginInvoke(me, new object[] { sender, e });
				return;
			}

			if (!this.IsDisposed)
			{
				lstMessages.Items.Add(String.Format("{0:HH:mm:ss.fff}  {1}", DateTime.Now, e.Message));
				lstMessages.TopIndex = lstMessages.Items.Count - 1;
			}
		}
	}
}
