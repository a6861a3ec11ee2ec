using System;
using System.IO;
using System.Windows.Forms;

namespace ZalroFen.HelpServer
{
	/// <summary>
	/// Opens the viewer's help file, which ships beside the program, through Windows Forms' Help
	/// (under Mono, Help hands the address to the program named by MONO_HELP_VIEWER).
	/// </summary>
	public static class HelpServer
	{
		/// <summary>
		/// The help file's name, in the program's folder.
		/// </summary>
		private const string HelpFileName = "ZalroFenHelp.html";

		/// <summary>
		/// Shows the help's table of contents.
		/// </summary>
		public static void DisplayTOC()
		{
			ShowSection(null, "contents");
		}

		/// <summary>
		/// Shows the help's index.
		/// </summary>
		public static void DisplayIndex()
		{
			ShowSection(null, "index");
		}

		/// <summary>
		/// Shows the help's search page.
		/// </summary>
		/// <param name="hWnd">Handle of the window that asks.</param>
		public static void DisplaySearch(int hWnd)
		{
			ShowSection(Control.FromHandle(new IntPtr(hWnd)), "search");
		}

		/// <summary>
		/// The help file is one HTML page and each part is an anchor in it. Help.ShowHelp(parent, url)
		/// is used for all three: Mono's navigator overloads and ShowHelpIndex do nothing.
		/// </summary>
		private static void ShowSection(Control parent, string anchor)
		{
			string path = Path.Combine(Application.StartupPath, HelpFileName);
			Help.ShowHelp(parent, new Uri(path).AbsoluteUri + "#" + anchor);
		}
	}
}
