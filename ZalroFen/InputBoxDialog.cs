using System;
using System.Windows.Forms;

namespace ZalroFen
{
	/// <summary>
	/// The input box of <see cref="Dialogs"/>: a prompt, a text box, OK and Cancel.
	/// </summary>
	public partial class InputBoxDialog : Form
	{
		private InputBoxValidater _validater;

		/// <summary>
		/// Creates an input box.
		/// </summary>
		/// <param name="prompt">The text above the box.</param>
		/// <param name="title">The window title.</param>
		/// <param name="validater">Decides whether OK may close the box; null accepts every value.</param>
		public InputBoxDialog(string prompt, string title, InputBoxValidater validater)
		{
			_validater = validater;

			InitializeComponent();

			lblPrompt.Text = prompt;
			this.Text = title;
		}

		/// <summary>
		/// Gets the value entered, without leading and trailing spaces.
		/// </summary>
		public string Value
		{
			get { return txtValue.Text.Trim(); }
		}

		private void btnOK_Click(object sender, EventArgs e)
		{
			if (_validater == null || _validater(this.Value))
			{
				this.DialogResult = DialogResult.OK;
				this.Close();
			}
			else
			{
				txtValue.Focus();
				txtValue.SelectAll();
			}
		}
	}
}
