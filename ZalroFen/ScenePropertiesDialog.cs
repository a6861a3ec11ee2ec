using System;
using System.Collections.Generic;
using System.Windows.Forms;
using ZalroFenViewer;
using ZalroFen.Shared;

namespace ZalroFen
{
	/// <summary>
	/// Scene properties: the pages of <see cref="ScenePropertiesDialogPage"/>. Edits stay in the
	/// dialog until OK writes them to the scene file; Cancel changes nothing.
	/// </summary>
	public partial class ScenePropertiesDialog : Form
	{
		private SceneFile _sceneFile;

		/// <summary>
		/// Creates the dialog for an open scene.
		/// </summary>
		/// <param name="scene">The scene shown by the control.</param>
		/// <param name="sceneFile">The scene file that OK writes to.</param>
		/// <param name="package">The scene's package, or null for an XML scene.</param>
		public ScenePropertiesDialog(IScene scene, SceneFile sceneFile, ScenePackage package)
		{
			_sceneFile = sceneFile;

			InitializeComponent();

			// General
			txtName.Text = sceneFile.Name;
			lblSceneIDValue.Text = scene.SceneID.ToString("B").ToUpper();
			lblPackageValue.Text = (package != null) ? package.Filename : "None (XML scene)";

			// Display: a row per layer, the map named on its first row (a map without layers gets a
			// row of its own). List groups are not drawn by Mono.
			foreach (SceneFileMap map in sceneFile.Maps)
			{
				string mapName = map.Name;
				foreach (SceneFileLayer layer in map.Layers)
				{
					lstLayers.Items.Add(new ListViewItem(new string[] {
						mapName, layer.Name, layer.Visible ? "Yes" : "No", layer.Opacity.ToString("0.##"), layer.Source }));
					mapName = "";
				}
				if (mapName.Length > 0)
					lstLayers.Items.Add(mapName);
			}

			// Tours: each row holds its tour; its text is the pending name.
			foreach (SceneFileTour tour in sceneFile.Tours)
				lstTours.Items.Add(tour.Name).Tag = tour;
			EnableTourButtons();
		}

		#region Tours
		private void EnableTourButtons()
		{
			int index = (lstTours.SelectedIndices.Count > 0) ? lstTours.SelectedIndices[0] : -1;
			btnRename.Enabled = index >= 0;
			btnDelete.Enabled = index >= 0;
			btnMoveUp.Enabled = index > 0;
			btnMoveDown.Enabled = index >= 0 && index < lstTours.Items.Count - 1;
		}

		private void MoveSelectedTour(int offset)
		{
			ListViewItem item = lstTours.SelectedItems[0];
			int index = item.Index + offset;
			lstTours.Items.Remove(item);
			lstTours.Items.Insert(index, item);
			item.Selected = true;
			item.Focused = true;
			lstTours.Select();
			EnableTourButtons();
		}

		/// <summary>
		/// Refuses an empty name and one that another tour has (case ignored), saying why.
		/// </summary>
		private bool ValidateTourName(string name, ListViewItem ignoreItem)
		{
			List<string> names = new List<string>();
			foreach (ListViewItem item in lstTours.Items)
			{
				if (item != ignoreItem)
					names.Add(item.Text);
			}
			return Dialogs.ValidateNewName(name, "Rename Tour", "tour", names);
		}

		private void lstTours_SelectedIndexChanged(object sender, EventArgs e)
		{
			EnableTourButtons();
		}

		private void lstTours_AfterLabelEdit(object sender, LabelEditEventArgs e)
		{
			// Label is null when the edit was cancelled.
			if (e.Label != null && e.Label != lstTours.Items[e.Item].Text)
			{
				ListViewItem item = lstTours.Items[e.Item];
				if (!ValidateTourName(e.Label, item))
				{
					// The editor reopens after this edit has ended.
					e.CancelEdit = true;
					this.BeginInvoke(new MethodInvoker(item.BeginEdit));
				}
			}
		}

		private void btnRename_Click(object sender, EventArgs e)
		{
			lstTours.Select();
			lstTours.SelectedItems[0].BeginEdit();
		}

		private void btnDelete_Click(object sender, EventArgs e)
		{
			lstTours.Items.Remove(lstTours.SelectedItems[0]);
			EnableTourButtons();
		}

		private void btnMoveUp_Click(object sender, EventArgs e)
		{
			MoveSelectedTour(-1);
		}

		private void btnMoveDown_Click(object sender, EventArgs e)
		{
			MoveSelectedTour(1);
		}
		#endregion

		/// <summary>
		/// Writes the name and the tours (their order, names and deletions) to the scene file.
		/// </summary>
		private void btnOK_Click(object sender, EventArgs e)
		{
			_sceneFile.Name = txtName.Text;

			List<SceneFileTour> tours = new List<SceneFileTour>();
			foreach (ListViewItem item in lstTours.Items)
			{
				SceneFileTour tour = (SceneFileTour)item.Tag;
				tour.Name = item.Text;
				tours.Add(tour);
			}
			_sceneFile.Tours.Clear();
			_sceneFile.Tours.AddRange(tours);

			this.DialogResult = DialogResult.OK;
			this.Close();
		}
	}
}
