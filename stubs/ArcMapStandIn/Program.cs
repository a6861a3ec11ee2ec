// Stand-in for ArcMap with the Scenario 3D extension: the ArcMap end of the viewer's link.
// It listens on 127.0.0.1, answers SceneIDRequest with the scene ID it was started with,
// acknowledges every view cone, prints every message it receives, and sends what is typed on
// its standard input (see Usage).
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Threading;
using ZalroFen.Shared;

namespace ArcMapStandIn
{
	/// <summary>
	/// The console program: ArcMapStandIn scene-ID [port].
	/// </summary>
	static class Program
	{
		private const string Usage =
			"Usage: ArcMapStandIn <scene ID> [port]   (port 27601 by default)\n" +
			"Commands:\n" +
			"  select <layer ID> [OID ...]    select these features of the layer (none: clear it)\n" +
			"  visible <layer ID> true|false  show or hide a layer\n" +
			"  map <map ID>                   make a map active\n" +
			"  setting <name> <value>         change a setting, e.g. setting LinkViewer false\n" +
			"  reload <layer ID> [OID ...]    reload these features (none: the whole layer)\n" +
			"  quit";

		private static Guid _sceneID;
		private static ZalroFenMessenger _messenger;

		static int Main(string[] args)
		{
			if (args.Length < 1 || args.Length > 2 || !Guid.TryParse(args[0], out _sceneID))
			{
				Console.WriteLine(Usage);
				return 1;
			}
			string port = args.Length > 1 ? args[1] : "27601";

			_messenger = new ZalroFenMessenger();
			_messenger.ClientConnected += delegate { Console.WriteLine("viewer connected"); };
			_messenger.ClientDisconnected += delegate { Console.WriteLine("viewer disconnected"); };
			_messenger.MessageReceived += Messenger_MessageReceived;
			try
			{
				_messenger.Listen(port);
			}
			catch (Exception ex)
			{
				Console.WriteLine("Cannot listen on 127.0.0.1:{0}: {1}", port, ex.Message);
				return 1;
			}
			Console.WriteLine(Usage);
			Console.WriteLine("Scene {0}, listening on 127.0.0.1:{1}", _sceneID, port);

			string line;
			while ((line = Console.ReadLine()) != null)
			{
				string[] words = line.Split(new char[] { ' ', '\t' }, StringSplitOptions.RemoveEmptyEntries);
				if (words.Length == 0)
					continue;
				if (words[0] == "quit")
					break;
				Message message = null;
				try
				{
					message = ParseCommand(words);
				}
				catch (FormatException) { }
				catch (OverflowException) { }
				if (message == null)
					Console.WriteLine(Usage);
				else
					Send(message);
			}
			if (line == null)
			{
				// Without a console (started in the background), serve until stopped.
				Console.WriteLine("Standard input closed; serving until stopped.");
				Thread.Sleep(Timeout.Infinite);
			}
			_messenger.Close();
			return 0;
		}

		/// <summary>
		/// The message a command line asks for; null for an unknown command or a missing argument.
		/// </summary>
		private static Message ParseCommand(string[] words)
		{
			switch (words[0])
			{
				case "select":
					if (words.Length < 2)
						return null;
					SelectionChangedMessage selection = new SelectionChangedMessage();
					uint layerID = ParseUInt(words[1]);
					selection.AddLayer(layerID);
					foreach (uint oid in ParseOIDs(words))
						selection.AddSelectedFeature(layerID, oid);
					return selection;
				case "visible":
					if (words.Length != 3)
						return null;
					return new LayerChangedMessage(ParseUInt(words[1]), Boolean.Parse(words[2]));
				case "map":
					if (words.Length != 2)
						return null;
					return new ActiveMapChangedMessage(ParseUInt(words[1]));
				case "setting":
					if (words.Length != 3)
						return null;
					return new SettingChangedMessage(words[1], words[2]);
				case "reload":
					if (words.Length < 2)
						return null;
					return new ReloadFeaturesMessage(ParseUInt(words[1]), ParseOIDs(words));
			}
			return null;
		}

		private static List<uint> ParseOIDs(string[] words)
		{
			List<uint> oids = new List<uint>();
			for (int i = 2; i < words.Length; i++)
				oids.Add(ParseUInt(words[i]));
			return oids;
		}

		private static uint ParseUInt(string text)
		{
			return UInt32.Parse(text, CultureInfo.InvariantCulture);
		}

		private static void Send(Message message)
		{
			if (!_messenger.IsConnected)
			{
				Console.WriteLine("no viewer connected, not sent: {0}", message);
				return;
			}
			_messenger.SendMessage(message);
			Console.WriteLine("> {0}", message);
		}

		/// <summary>
		/// Prints each message and answers what ArcMap answers: the scene ID and view cone
		/// acknowledgements.
		/// </summary>
		private static void Messenger_MessageReceived(object sender, MessageEventArgs e)
		{
			Console.WriteLine("< {0}", e.Message);
			switch (e.Message.Type)
			{
				case MessageType.SceneIDRequest:
					Send(new SceneIDMessage(_sceneID));
					break;
				case MessageType.ViewConeChanged:
					Send(new Message(MessageType.ViewConeAcknowledged));
					break;
			}
		}
	}
}
