/*
 * Lets the user choose which map layers the Select Tool may select from. OnLoad lists each layer
 * that Util.GetLayers returns for Map as a checkable item, shows its current selectable state and
 * selection count, and keeps the layer in the item's Tag. OK writes each checked state back to its
 * layer and clears selections on unchecked layers. Cancel closes without changing anything. Map is
 * read in OnLoad, so it is set before the form is shown.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using ZalroFenViewer;

namespace ZalroFen
{
	public class SetSelectableLayersDialog : Form
	{
		private System.ComponentModel.IContainer components;

		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.ListView lstLayers;
		private System.Windows.Forms.Button btnOK;
		private System.Windows.Forms.Button btnCancel;
		private ColumnHeader colLayer;

		/// <summary>
		/// True while code rather than the user changes check states, so lstLayers_ItemChecked does
		/// nothing for those events.
		/// </summary>
		bool _ignoreControls;
		IMap _map;

		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new ComponentResourceManager(typeof(SetSelectableLayersDialog));
			this.label1 = new System.Windows.Forms.Label();
			this.lstLayers = new System.Windows.Forms.ListView();
			this.colLayer = new System.Windows.Forms.ColumnHeader();
			this.btnOK = new System.Windows.Forms.Button();
			this.btnCancel = new System.Windows.Forms.Button();
			this.SuspendLayout();
			// 
			// label1
			// 
			this.label1.Anchor = ((AnchorStyles)(((AnchorStyles.Top | AnchorStyles.Left) 
			            | AnchorStyles.Right)));
			this.label1.Location = new System.Drawing.Point(4, 4);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(337, 36);
			this.label1.TabIndex = 0;
			this.label1.Text = "Choose which layers you want to be able to select using the Select Tool.";
			// 
			// lstLayers
			// 
			this.lstLayers.CheckBoxes = true;
			this.lstLayers.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.colLayer});
			this.lstLayers.FullRowSelect = true;
			this.lstLayers.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.None;
			this.lstLayers.HideSelection = false;
			this.lstLayers.Location = new System.Drawing.Point(8, 44);
			this.lstLayers.MultiSelect = false;
			this.lstLayers.Name = "lstLayers";
			this.lstLayers.Size = new System.Drawing.Size(328, 248);
			this.lstLayers.TabIndex = 1;
			this.lstLayers.UseCompatibleStateImageBehavior = false;
			this.lstLayers.View = System.Windows.Forms.View.Details;
			this.lstLayers.ItemChecked += new System.Windows.Forms.ItemCheckedEventHandler(this.lstLayers_ItemChecked);
			// 
			// colLayer
			// 
			this.colLayer.Text = "Layer";
			this.colLayer.Width = 299;
			// 
			// btnOK
			// 
			this.btnOK.Location = new System.Drawing.Point(96, 304);
			this.btnOK.Name = "btnOK";
			this.btnOK.Size = new System.Drawing.Size(75, 23);
			this.btnOK.TabIndex = 2;
			this.btnOK.Text = "OK";
			this.btnOK.UseVisualStyleBackColor = true;
			this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
			// 
			// btnCancel
			// 
			this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.btnCancel.Location = new System.Drawing.Point(176, 304);
			this.btnCancel.Name = "btnCancel";
			this.btnCancel.Size = new System.Drawing.Size(75, 23);
			this.btnCancel.TabIndex = 3;
			this.btnCancel.Text = "Cancel";
			this.btnCancel.UseVisualStyleBackColor = true;
			// 
			// SetSelectableLayersDialog
			// 
			this.AcceptButton = this.btnOK;
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.CancelButton = this.btnCancel;
			this.ClientSize = new System.Drawing.Size(345, 335);
			this.Controls.Add(this.btnCancel);
			this.Controls.Add(this.btnOK);
			this.Controls.Add(this.lstLayers);
			this.Controls.Add(this.label1);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "SetSelectableLayersDialog";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "Set Selectable Layers";
			this.ResumeLayout(false);

		}

		public SetSelectableLayersDialog()
		{
			InitializeComponent();
			_ignoreControls = false;
		}

		public IMap Map
		{
			get { return _map; }
			set { _map = value; }
		}

		public void Apply()
		{
		}

		protected override void OnLoad(EventArgs e)
		{
			base.OnLoad(e);

			// Checking the items as they are listed is no user's check: Ctrl held from a shortcut
			// must not spread one layer's state to the others.
			_ignoreControls = true;
			foreach (ILayer layer in Util.GetLayers(_map))
			{
				ListViewItem item = lstLayers.Items.Add(layer.Name);
				// The count is added to the item text so the user sees that unchecking will clear
				// a selection.
				if (layer.Selection.Count > 0)
					item.Text += string.Format(" ({0} selected features)", layer.Selection.Count);
				item.Checked = layer.Selectable;
				// The layer is kept in Tag so OK can write the checked state back to it.
				item.Tag = layer;
			}
			_ignoreControls = false;
		}

		/// <summary>
		/// Unchecked layers lose their current selection as well as their selectable flag.
		/// </summary>
		private void btnOK_Click(object sender, EventArgs e)
		{
			foreach (ListViewItem item in lstLayers.Items)
			{
				ILayer layer = (ILayer)item.Tag;
				layer.Selectable = item.Checked;
				if (!layer.Selectable)
					layer.Selection.Clear();
			}
			// Setting DialogResult closes the modal dialog with OK, while Cancel needs no handler
			// because btnCancel.DialogResult and CancelButton give that result.
			this.DialogResult = System.Windows.Forms.DialogResult.OK;
		}

		private void lstLayers_ItemChecked(object sender, ItemCheckedEventArgs e)
		{
			if (!_ignoreControls)
			{
				// Setting items below raises ItemChecked again; this flag stops that from
				// recursing.
				_ignoreControls = true;
				// Holding only Ctrl while checking an item applies that checked state to every
				// layer.
				if (Control.ModifierKeys == Keys.Control)
				{
					foreach (ListViewItem item in lstLayers.Items)
					{
						item.Checked = e.Item.Checked;
					}
				}
				_ignoreControls = false;
			}
		}
	}
}
