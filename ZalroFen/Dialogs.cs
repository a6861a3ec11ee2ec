using System;
using System.Collections.Generic;
using System.Windows.Forms;
using ZalroFen.Shared;

namespace ZalroFen
{
	/// <summary>
	/// Prompts shared by the viewer's windows.
	/// </summary>
	public static class Dialogs
	{
		/// <summary>
		/// Asks the name of a new bookmark: not empty and not one of the existing names (case ignored).
		/// </summary>
		/// <param name="owner">The window that owns the prompt.</param>
		/// <param name="bookmarks">The bookmarks whose names are taken.</param>
		/// <returns>The new name, or an empty string if the user cancelled.</returns>
		public static string PromptNewBookmarkName(IWin32Window owner, IEnumerable<SceneFileBookmark> bookmarks)
		{
			List<string> names = new List<string>();
			foreach (SceneFileBookmark bookmark in bookmarks)
				names.Add(bookmark.Name);
			return PromptNewName(owner, "Save Bookmark", "Enter a name for the new bookmark:", "bookmark", names);
		}

		/// <summary>
		/// Asks the name of a new tour: not empty and not one of the existing names (case ignored).
		/// </summary>
		/// <param name="owner">The window that owns the prompt.</param>
		/// <param name="tours">The tours whose names are taken.</param>
		/// <returns>The new name, or an empty string if the user cancelled.</returns>
		public static string PromptNewTourName(IWin32Window owner, IEnumerable<SceneFileTour> tours)
		{
			List<string> names = new List<string>();
			foreach (SceneFileTour tour in tours)
				names.Add(tour.Name);
			return PromptNewName(owner, "New Tour", "Enter a name for the new tour:", "tour", names);
		}

		private static string PromptNewName(IWin32Window owner, string title, string prompt, string kind, List<string> names)
		{
			// The validater says why a name is refused; the input box then stays open.
			InputBoxValidater validater = delegate(string value)
			{
				return ValidateNewName(value, title, kind, names);
			};
			return InputBox(owner, prompt, title, validater);
		}

		/// <summary>
		/// Refuses an empty name and one of the names taken (case ignored), saying why in a
		/// message box with the given title.
		/// </summary>
		internal static bool ValidateNewName(string value, string title, string kind, IEnumerable<string> names)
		{
			string message = null;
			if (value.Trim().Length == 0)
				message = "Please enter a name for the " + kind + ".";
			foreach (string name in names)
			{
				if (String.Compare(name, value, true) == 0)
					message = "A " + kind + " named '" + value + "' already exists, please choose a different name.";
			}
			if (message == null)
				return true;
			MessageBox.Show(Form.ActiveForm, message, title, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
			return false;
		}

		/// <summary>
		/// Shows an input box whose OK button closes it only when the validater accepts the value.
		/// </summary>
		/// <returns>The value entered (trimmed), or an empty string if the user cancelled.</returns>
		private static string InputBox(IWin32Window owner, string prompt, string title, InputBoxValidater validater)
		{
			using (InputBoxDialog dlg = new InputBoxDialog(prompt, title, validater))
			{
				if (dlg.ShowDialog(owner) == DialogResult.OK)
					return dlg.Value;
			}
			return "";
		}
	}
}
