using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Text.RegularExpressions;

namespace ZalroFen
{
	public partial class BookmarksWindow : Form
	{
		private ZalroFen.Shared.SceneFile _scene;
		private AxZalroFenViewer.AxSceneViewerControl _viewer;

		private static BookmarksWindow _instance;

		/// <summary>
		/// Display the Bookmarks window for the open document.
		/// </summary>
		/// <param name="owner">A <see cref="IWin32Window"/> that will be the owner of the bookmarks window.</param>
		/// <param name="sceneFile">The open Scene File</param>
		/// <param name="sceneControl">The scene viewer </param>
		/// <returns>The bookmarks window that was shown.</returns>
		public static BookmarksWindow Show(IWin32Window owner, ZalroFen.Shared.SceneFile sceneFile, AxZalroFenViewer.AxSceneViewerControl sceneControl)
		{
			if (_instance == null)
			{
				// Only one Bookmarks window exists at a time; a second call returns the open
				// instance and ignores the new scene and viewer arguments.
				_instance = new BookmarksWindow(sceneFile, sceneControl);
                _instance.Show(owner);
				// The handler clears _instance when the user closes the window, so the next Show
				// creates a fresh one instead of returning a disposed form.
				_instance.FormClosed += new FormClosedEventHandler(Instance_FormClosed);
			}
			return _instance;
		}

		/// <summary>
		/// Close the Bookmarks window.
		/// </summary>
		public static void CloseInstance()
		{
			if (_instance != null)
			{
				_instance.Close();
				// Close has already raised FormClosed and cleared _instance; setting it again
				// covers a window that was never shown.
				_instance = null;
			}
		}

		private static void Instance_FormClosed(object sender, FormClosedEventArgs e)
		{
			Form closingForm = (Form)sender;

			closingForm.FormClosed -= new FormClosedEventHandler(Instance_FormClosed);

			// Only clear the field if it still points at this form, so a newer instance is not
			// lost when an older one finishes closing.
			if (closingForm == _instance)
				_instance = null;
		}

		/// <summary>
		/// Gets a reference to the current instance of the Bookmarks window, or null if no Bookmarks window is open.
		/// </summary>
		public static BookmarksWindow Instance
		{
			get
			{
				return _instance;
			}
		}

		#region Constructor
		public BookmarksWindow(ZalroFen.Shared.SceneFile scene, AxZalroFenViewer.AxSceneViewerControl viewer)
		{
			_scene = scene;
			_viewer = viewer;

			//Required for Windows Form Designer support
			InitializeComponent();

			//select default position
			if (AppSettings.BookmarkWindowLocation.IsEmpty)
			{
				ViewerWindow.Instance.CenterWindow(this);
			}
			else
				AppSettings.BookmarkWindowLocation.Apply(this);
		}
		#endregion

		#region Actions
		private void CreateNew()
		{
			// The camera state is copied into SceneFileVector values so the bookmark keeps this
			// view after the camera moves.
			ZalroFenViewer.IVector3 camPos = _viewer.Scene.CameraPosition;
			ZalroFenViewer.IVector3 camDir = _viewer.Scene.CameraDirection;
			ZalroFenViewer.IVector3 focalPoint = _viewer.Scene.FocusPoint;

			ZalroFen.Shared.SceneFileBookmark sceneFileBookmark = new ZalroFen.Shared.SceneFileBookmark();
			sceneFileBookmark.Name = GetNewBookmarkName();
			sceneFileBookmark.CameraPosition = new ZalroFen.Shared.SceneFileVector(camPos.X, camPos.Y, camPos.Z);
			sceneFileBookmark.CameraDirection = new ZalroFen.Shared.SceneFileVector(camDir.X, camDir.Y, camDir.Z);
			sceneFileBookmark.FocusPoint = new ZalroFen.Shared.SceneFileVector(focalPoint.X, focalPoint.Y, focalPoint.Z);
			// The scene is changed now, even if the name edit below is cancelled.
			_scene.Bookmarks.Add(sceneFileBookmark);
			_scene.HasUnsavedChanges = true;

			ListViewItem item = ListBookmark(sceneFileBookmark);

			// Focus and selection must be set before BeginEdit so the new name opens in edit mode
			// on the single new item.
			lstBookmarks.Select();
			lstBookmarks.SelectedItems.Clear();
			item.Selected = true;
			item.BeginEdit();

			// Notify anyone who's listening that the bookmarks have changed
			OnBookmarksChanged(EventArgs.Empty);
		}

		private void ListBookmarks()
		{
			lstBookmarks.Items.Clear();
			foreach (ZalroFen.Shared.SceneFileBookmark bookmark in _scene.Bookmarks)
			{
				ListBookmark(bookmark);
			}
		}

		private ListViewItem ListBookmark(ZalroFen.Shared.SceneFileBookmark mark)
		{
			ListViewItem item = lstBookmarks.Items.Add(mark.Name);
			item.Tag = mark;

			return item;
		}

		private void DeleteSelected()
		{
			if (lstBookmarks.SelectedItems.Count > 0)
			{
				if (System.Windows.Forms.MessageBox.Show(this, "Are you sure you want to delete the selected bookmarks?", "Delete Bookmarks", System.Windows.Forms.MessageBoxButtons.YesNo) == System.Windows.Forms.DialogResult.Yes)
				{
					lstBookmarks.BeginUpdate();
					// Each item is removed from both the scene and the list, so the two stay in
					// step whatever the list's sort order.
					foreach (ListViewItem item in lstBookmarks.SelectedItems)
					{
						_scene.Bookmarks.Remove((ZalroFen.Shared.SceneFileBookmark)item.Tag);
						lstBookmarks.Items.Remove(item);
					}
					lstBookmarks.EndUpdate();
					_scene.HasUnsavedChanges = true;

					// Notify anyone who's listening that the bookmarks have changed
					OnBookmarksChanged(EventArgs.Empty);
				}
			}
		}

		private bool ValidateName(string name, ListViewItem ignoreItem)
		{
			// Make sure there aren't any existing bookmarks with this name
			foreach (ListViewItem item in lstBookmarks.Items)
			{
				// Names are compared without regard to case, so "Home" and "home" count as
				// duplicates. The item being renamed is skipped so it can keep its own name.
				if (item.Text.ToLower() == name.ToLower() && item != ignoreItem)
				{
					System.Windows.Forms.MessageBox.Show(this, "A bookmark named '"+name+"' already exists, please choose a different name.", "Rename Bookmark");
					return false;
				}
			}

			return true;
		}

		private void GoToBookmark(ZalroFen.Shared.SceneFileBookmark mark)
		{
			ZalroFenViewer.Vector3 pos = new ZalroFenViewer.Vector3Class();
			ZalroFenViewer.Vector3 dir = new ZalroFenViewer.Vector3Class();
			ZalroFenViewer.Vector3 focal = new ZalroFenViewer.Vector3Class();
			// Bookmark coordinates are narrowed to float for the viewer, so very large world
			// coordinates may lose precision.
			pos.Set((float)mark.CameraPosition.X, (float)mark.CameraPosition.Y, (float)mark.CameraPosition.Z);
			dir.Set((float)mark.CameraDirection.X, (float)mark.CameraDirection.Y, (float)mark.CameraDirection.Z);
			focal.Set((float)mark.FocusPoint.X, (float)mark.FocusPoint.Y, (float)mark.FocusPoint.Z);

			int speed = AppSettings.FlyToSpeed;

			_viewer.Scene.FlyTo(pos, dir, focal, speed);
		}

		/// <summary>
		/// Get the name to use for a new bookmark.
		/// </summary>
		/// <returns>A unique new bookmark name.</returns>
		/// <remarks>
		/// This checks the name of all existing bookmarks and returns a name that is not in use.
		/// The default name is 'New Bookmark', if that is in use 'New Bookmark (x)' will be returned with 
		/// an increasing number after the name to distinguish multiple bookmarks.
		/// </remarks>
		private string GetNewBookmarkName()
		{
			// Anchored, so a name that only contains the pattern, such as "My New Bookmark (2)",
			// is not read as a default name.
			Regex regex = new Regex("^New Bookmark \\([0-9]+\\)$", RegexOptions.IgnoreCase);
			int defaultUsedIndex = -1;
			foreach (ListViewItem item in lstBookmarks.Items)
			{
				if (item.Text.ToLower() == "new bookmark")
				{
					// A plain "New Bookmark" reserves number 1, so the next default name is "New
					// Bookmark (1)" unless a higher number is found.
					if (defaultUsedIndex == -1) defaultUsedIndex = 1;
				}
				else
				{
					if (regex.IsMatch(item.Text))
					{
						// The number sits between the 14 characters of "New Bookmark (" and the
						// closing ")". For "New Bookmark (3)" (length 16) this reads Substring(14,
						// 1) = "3", and the next name is "New Bookmark (4)".
						int index = int.Parse(item.Text.Substring(14, item.Text.Length-15));
						if (index >= defaultUsedIndex) defaultUsedIndex = index + 1;
					}
				}
			}

			// With no default-named bookmarks the index stays -1, and the plain name is returned.
			if (defaultUsedIndex > 0)
			{
				return string.Format("New Bookmark ({0})", defaultUsedIndex);
			}
			else
			{
				return "New Bookmark";
			}
		}
		#endregion

		#region Events
		public event EventHandler BookmarksChanged;

		protected virtual void OnBookmarksChanged(EventArgs e)
		{
			if (BookmarksChanged != null)
				BookmarksChanged(this, e);
		}
		#endregion

		#region Form Event Overrides
		protected override void OnLoad(EventArgs e)
		{
			ListBookmarks();

			base.OnLoad(e);
		}

		protected override void OnClosing(System.ComponentModel.CancelEventArgs e)
		{
			// The position is saved on every close so the next window opens where this one was.
			AppSettings.BookmarkWindowLocation = new WindowLocation(this, false);
			AppSettings.Save();

			base.OnClosing(e);
		}
		#endregion

		#region Control Eent Handlers
		private void lstBookmarks_SizeChanged(object sender, EventArgs e)
		{
			// colName can be null while InitializeComponent is still sizing the list. The 24-pixel
			// margin keeps a horizontal scrollbar from appearing.
			if (colName != null)
				colName.Width = lstBookmarks.Width - 24;
		}

		private void lstBookmarks_SelectedIndexChanged(object sender, EventArgs e)
		{
			btnDelete.Enabled = (lstBookmarks.SelectedItems.Count > 0);
			btnGoToBookmark.Enabled = btnDelete.Enabled;
		}

		private void btnNew_Click(object sender, EventArgs e)
		{
			CreateNew();
		}

		private void btnDelete_Click(object sender, EventArgs e)
		{
			DeleteSelected();	
		}

		private void lstBookmarks_MouseDoubleClick(object sender, MouseEventArgs e)
		{
			if (lstBookmarks.SelectedItems.Count == 1)
			{
				GoToBookmark((ZalroFen.Shared.SceneFileBookmark)lstBookmarks.SelectedItems[0].Tag);
			}
		}

		private void btnGoToBookmark_Click(object sender, EventArgs e)
		{
			if (lstBookmarks.SelectedItems.Count == 1)
			{
				GoToBookmark((ZalroFen.Shared.SceneFileBookmark)lstBookmarks.SelectedItems[0].Tag);
			}		
		}

		private void lstBookmarks_AfterLabelEdit(object sender, LabelEditEventArgs e)
		{
			// Label is null when the edit is cancelled; the name is then left unchanged.
			if (e.Label != null)
			{
				ListViewItem item = lstBookmarks.Items[e.Item];
				if (!ValidateName(e.Label, item))
				{
					// Reopening the editor makes the user pick another name. Cancelling the event
					// keeps the rejected text out of the list, as it is kept out of the bookmark.
					e.CancelEdit = true;
					item.BeginEdit();
				}
				else
				{
					ZalroFen.Shared.SceneFileBookmark bookmark = (ZalroFen.Shared.SceneFileBookmark)item.Tag;
					// The list text and the bookmark Name are kept equal; ValidateName and
					// GetNewBookmarkName read the list text.
					bookmark.Name = e.Label;
					_scene.HasUnsavedChanges = true;

					// Notify anyone who's listening that the bookmarks have changed
					OnBookmarksChanged(EventArgs.Empty);
				}
			}
		}
		#endregion
	}
}
