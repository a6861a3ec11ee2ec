using System;
using System.Reflection;
using System.Windows.Forms;

namespace ZalroFen
{
	/// <summary>
	/// The about box: the program's art, product name and version, read from its assembly.
	/// </summary>
	public partial class AboutWindow : Form
	{
		/// <summary>
		/// Creates the about box.
		/// </summary>
		public AboutWindow()
		{
			InitializeComponent();

			Assembly assembly = typeof(AboutWindow).Assembly;
			string product = assembly.GetName().Name;
			object[] attributes = assembly.GetCustomAttributes(typeof(AssemblyProductAttribute), false);
			if (attributes.Length > 0 && ((AssemblyProductAttribute)attributes[0]).Product.Length > 0)
				product = ((AssemblyProductAttribute)attributes[0]).Product;

			this.Text = "About " + product;
			lblProduct.Text = product;
			lblVersion.Text = "Version " + assembly.GetName().Version.ToString();
		}
	}
}
