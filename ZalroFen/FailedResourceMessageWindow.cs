using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace ZalroFen
{
	/// <summary>
	/// Lists the resources that failed to load with the last scene.
	/// </summary>
	public partial class FailedResourceMessageWindow : Form
	{
		/// <summary>
		/// Creates an empty list; fill it with <see cref="AddResources"/>.
		/// </summary>
		public FailedResourceMessageWindow()
		{
			InitializeComponent();
		}

		/// <summary>
		/// Adds the paths of resources that failed to load to the list.
		/// </summary>
		/// <param name="resources">The resource paths.</param>
		public void AddResources(IEnumerable<string> resources)
		{
			lstResources.BeginUpdate();
			foreach (string resource in resources)
				lstResources.Items.Add(resource);
			lstResources.EndUpdate();
		}
	}
}
