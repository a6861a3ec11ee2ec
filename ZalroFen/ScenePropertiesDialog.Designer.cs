namespace ZalroFen
{
	partial class ScenePropertiesDialog
	{
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region Windows Form Designer generated code

		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			this.tabPages = new System.Windows.Forms.TabControl();
			this.pageGeneral = new System.Windows.Forms.TabPage();
			this.lblName = new System.Windows.Forms.Label();
			this.txtName = new System.Windows.Forms.TextBox();
			this.lblSceneID = new System.Windows.Forms.Label();
			this.lblSceneIDValue = new System.Windows.Forms.Label();
			this.lblPackage = new System.Windows.Forms.Label();
			this.lblPackageValue = new System.Windows.Forms.Label();
			this.pageDisplay = new System.Windows.Forms.TabPage();
			this.lstLayers = new System.Windows.Forms.ListView();
			this.colMap = new System.Windows.Forms.ColumnHeader();
			this.colLayer = new System.Windows.Forms.ColumnHeader();
			this.colVisible = new System.Windows.Forms.ColumnHeader();
			this.colOpacity = new System.Windows.Forms.ColumnHeader();
			this.colSource = new System.Windows.Forms.ColumnHeader();
			this.pageTours = new System.Windows.Forms.TabPage();
			this.lstTours = new System.Windows.Forms.ListView();
			this.colTour = new System.Windows.Forms.ColumnHeader();
			this.btnRename = new System.Windows.Forms.Button();
			this.btnDelete = new System.Windows.Forms.Button();
			this.btnMoveUp = new System.Windows.Forms.Button();
			this.btnMoveDown = new System.Windows.Forms.Button();
			this.btnOK = new System.Windows.Forms.Button();
			this.btnCancel = new System.Windows.Forms.Button();
			this.ToolTips = new System.Windows.Forms.ToolTip(this.components);
			this.tabPages.SuspendLayout();
			this.pageGeneral.SuspendLayout();
			this.pageDisplay.SuspendLayout();
			this.pageTours.SuspendLayout();
			this.SuspendLayout();
			// 
			// tabPages
			// 
			this.tabPages.Controls.Add(this.pageGeneral);
			this.tabPages.Controls.Add(this.pageDisplay);
			this.tabPages.Controls.Add(this.pageTours);
			this.tabPages.Location = new System.Drawing.Point(8, 8);
			this.tabPages.Name = "tabPages";
			this.tabPages.SelectedIndex = 0;
			this.tabPages.Size = new System.Drawing.Size(424, 280);
			this.tabPages.TabIndex = 0;
			// 
			// pageGeneral
			// 
			this.pageGeneral.Controls.Add(this.lblName);
			this.pageGeneral.Controls.Add(this.txtName);
			this.pageGeneral.Controls.Add(this.lblSceneID);
			this.pageGeneral.Controls.Add(this.lblSceneIDValue);
			this.pageGeneral.Controls.Add(this.lblPackage);
			this.pageGeneral.Controls.Add(this.lblPackageValue);
			this.pageGeneral.Location = new System.Drawing.Point(4, 22);
			this.pageGeneral.Name = "pageGeneral";
			this.pageGeneral.Padding = new System.Windows.Forms.Padding(3);
			this.pageGeneral.Size = new System.Drawing.Size(416, 254);
			this.pageGeneral.TabIndex = 0;
			this.pageGeneral.Text = "General";
			this.pageGeneral.UseVisualStyleBackColor = true;
			// 
			// lblName
			// 
			this.lblName.Location = new System.Drawing.Point(8, 16);
			this.lblName.Name = "lblName";
			this.lblName.Size = new System.Drawing.Size(72, 20);
			this.lblName.TabIndex = 0;
			this.lblName.Text = "Name:";
			// 
			// txtName
			// 
			this.txtName.Location = new System.Drawing.Point(84, 13);
			this.txtName.Name = "txtName";
			this.txtName.Size = new System.Drawing.Size(320, 20);
			this.txtName.TabIndex = 1;
			// 
			// lblSceneID
			// 
			this.lblSceneID.Location = new System.Drawing.Point(8, 48);
			this.lblSceneID.Name = "lblSceneID";
			this.lblSceneID.Size = new System.Drawing.Size(72, 20);
			this.lblSceneID.TabIndex = 2;
			this.lblSceneID.Text = "Scene ID:";
			// 
			// lblSceneIDValue
			// 
			this.lblSceneIDValue.Location = new System.Drawing.Point(84, 48);
			this.lblSceneIDValue.Name = "lblSceneIDValue";
			this.lblSceneIDValue.Size = new System.Drawing.Size(320, 20);
			this.lblSceneIDValue.TabIndex = 3;
			// 
			// lblPackage
			// 
			this.lblPackage.Location = new System.Drawing.Point(8, 76);
			this.lblPackage.Name = "lblPackage";
			this.lblPackage.Size = new System.Drawing.Size(72, 20);
			this.lblPackage.TabIndex = 4;
			this.lblPackage.Text = "Package:";
			// 
			// lblPackageValue
			// 
			this.lblPackageValue.AutoEllipsis = true;
			this.lblPackageValue.Location = new System.Drawing.Point(84, 76);
			this.lblPackageValue.Name = "lblPackageValue";
			this.lblPackageValue.Size = new System.Drawing.Size(320, 40);
			this.lblPackageValue.TabIndex = 5;
			// 
			// pageDisplay
			// 
			this.pageDisplay.Controls.Add(this.lstLayers);
			this.pageDisplay.Location = new System.Drawing.Point(4, 22);
			this.pageDisplay.Name = "pageDisplay";
			this.pageDisplay.Padding = new System.Windows.Forms.Padding(3);
			this.pageDisplay.Size = new System.Drawing.Size(416, 254);
			this.pageDisplay.TabIndex = 1;
			this.pageDisplay.Text = "Display";
			this.pageDisplay.UseVisualStyleBackColor = true;
			// 
			// lstLayers
			// 
			this.lstLayers.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
			this.colMap,
			this.colLayer,
			this.colVisible,
			this.colOpacity,
			this.colSource});
			this.lstLayers.Dock = System.Windows.Forms.DockStyle.Fill;
			this.lstLayers.FullRowSelect = true;
			this.lstLayers.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.Nonclickable;
			this.lstLayers.Location = new System.Drawing.Point(3, 3);
			this.lstLayers.Name = "lstLayers";
			this.lstLayers.Size = new System.Drawing.Size(410, 248);
			this.lstLayers.TabIndex = 0;
			this.lstLayers.UseCompatibleStateImageBehavior = false;
			this.lstLayers.View = System.Windows.Forms.View.Details;
			// 
			// colMap
			// 
			this.colMap.Text = "Map";
			this.colMap.Width = 80;
			// 
			// colLayer
			// 
			this.colLayer.Text = "Layer";
			this.colLayer.Width = 90;
			// 
			// colVisible
			// 
			this.colVisible.Text = "Visible";
			this.colVisible.Width = 50;
			// 
			// colOpacity
			// 
			this.colOpacity.Text = "Opacity";
			this.colOpacity.Width = 55;
			// 
			// colSource
			// 
			this.colSource.Text = "Source";
			this.colSource.Width = 130;
			// 
			// pageTours
			// 
			this.pageTours.Controls.Add(this.lstTours);
			this.pageTours.Controls.Add(this.btnRename);
			this.pageTours.Controls.Add(this.btnDelete);
			this.pageTours.Controls.Add(this.btnMoveUp);
			this.pageTours.Controls.Add(this.btnMoveDown);
			this.pageTours.Location = new System.Drawing.Point(4, 22);
			this.pageTours.Name = "pageTours";
			this.pageTours.Padding = new System.Windows.Forms.Padding(3);
			this.pageTours.Size = new System.Drawing.Size(416, 254);
			this.pageTours.TabIndex = 2;
			this.pageTours.Text = "Tours";
			this.pageTours.UseVisualStyleBackColor = true;
			// 
			// lstTours
			// 
			this.lstTours.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
			this.colTour});
			this.lstTours.FullRowSelect = true;
			this.lstTours.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.None;
			this.lstTours.HideSelection = false;
			this.lstTours.LabelEdit = true;
			this.lstTours.Location = new System.Drawing.Point(8, 8);
			this.lstTours.MultiSelect = false;
			this.lstTours.Name = "lstTours";
			this.lstTours.Size = new System.Drawing.Size(316, 238);
			this.lstTours.TabIndex = 0;
			this.lstTours.UseCompatibleStateImageBehavior = false;
			this.lstTours.View = System.Windows.Forms.View.Details;
			this.lstTours.AfterLabelEdit += new System.Windows.Forms.LabelEditEventHandler(this.lstTours_AfterLabelEdit);
			this.lstTours.SelectedIndexChanged += new System.EventHandler(this.lstTours_SelectedIndexChanged);
			// 
			// colTour
			// 
			this.colTour.Text = "Tour";
			this.colTour.Width = 290;
			// 
			// btnRename
			// 
			this.btnRename.Location = new System.Drawing.Point(332, 8);
			this.btnRename.Name = "btnRename";
			this.btnRename.Size = new System.Drawing.Size(75, 23);
			this.btnRename.TabIndex = 1;
			this.btnRename.Text = "Rename";
			this.btnRename.UseVisualStyleBackColor = true;
			this.btnRename.Click += new System.EventHandler(this.btnRename_Click);
			// 
			// btnDelete
			// 
			this.btnDelete.Location = new System.Drawing.Point(332, 36);
			this.btnDelete.Name = "btnDelete";
			this.btnDelete.Size = new System.Drawing.Size(75, 23);
			this.btnDelete.TabIndex = 2;
			this.btnDelete.Text = "Delete";
			this.btnDelete.UseVisualStyleBackColor = true;
			this.btnDelete.Click += new System.EventHandler(this.btnDelete_Click);
			// 
			// btnMoveUp
			// 
			this.btnMoveUp.Image = global::ZalroFen.Properties.Resources.ArrowUp_16;
			this.btnMoveUp.Location = new System.Drawing.Point(332, 72);
			this.btnMoveUp.Name = "btnMoveUp";
			this.btnMoveUp.Size = new System.Drawing.Size(28, 28);
			this.btnMoveUp.TabIndex = 3;
			this.ToolTips.SetToolTip(this.btnMoveUp, "Move Up");
			this.btnMoveUp.UseVisualStyleBackColor = true;
			this.btnMoveUp.Click += new System.EventHandler(this.btnMoveUp_Click);
			// 
			// btnMoveDown
			// 
			this.btnMoveDown.Image = global::ZalroFen.Properties.Resources.ArrowDown_16;
			this.btnMoveDown.Location = new System.Drawing.Point(332, 100);
			this.btnMoveDown.Name = "btnMoveDown";
			this.btnMoveDown.Size = new System.Drawing.Size(28, 28);
			this.btnMoveDown.TabIndex = 4;
			this.ToolTips.SetToolTip(this.btnMoveDown, "Move Down");
			this.btnMoveDown.UseVisualStyleBackColor = true;
			this.btnMoveDown.Click += new System.EventHandler(this.btnMoveDown_Click);
			// 
			// btnOK
			// 
			this.btnOK.Location = new System.Drawing.Point(276, 296);
			this.btnOK.Name = "btnOK";
			this.btnOK.Size = new System.Drawing.Size(75, 23);
			this.btnOK.TabIndex = 1;
			this.btnOK.Text = "OK";
			this.btnOK.UseVisualStyleBackColor = true;
			this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
			// 
			// btnCancel
			// 
			this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.btnCancel.Location = new System.Drawing.Point(357, 296);
			this.btnCancel.Name = "btnCancel";
			this.btnCancel.Size = new System.Drawing.Size(75, 23);
			this.btnCancel.TabIndex = 2;
			this.btnCancel.Text = "Cancel";
			this.btnCancel.UseVisualStyleBackColor = true;
			// 
			// ScenePropertiesDialog
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.CancelButton = this.btnCancel;
			this.ClientSize = new System.Drawing.Size(440, 327);
			this.Controls.Add(this.tabPages);
			this.Controls.Add(this.btnOK);
			this.Controls.Add(this.btnCancel);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "ScenePropertiesDialog";
			this.ShowIcon = false;
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "Scene Properties";
			this.tabPages.ResumeLayout(false);
			this.pageGeneral.ResumeLayout(false);
			this.pageGeneral.PerformLayout();
			this.pageDisplay.ResumeLayout(false);
			this.pageTours.ResumeLayout(false);
			this.ResumeLayout(false);

		}

		#endregion

		private System.Windows.Forms.TabControl tabPages;
		private System.Windows.Forms.TabPage pageGeneral;
		private System.Windows.Forms.Label lblName;
		private System.Windows.Forms.TextBox txtName;
		private System.Windows.Forms.Label lblSceneID;
		private System.Windows.Forms.Label lblSceneIDValue;
		private System.Windows.Forms.Label lblPackage;
		private System.Windows.Forms.Label lblPackageValue;
		private System.Windows.Forms.TabPage pageDisplay;
		private System.Windows.Forms.ListView lstLayers;
		private System.Windows.Forms.ColumnHeader colMap;
		private System.Windows.Forms.ColumnHeader colLayer;
		private System.Windows.Forms.ColumnHeader colVisible;
		private System.Windows.Forms.ColumnHeader colOpacity;
		private System.Windows.Forms.ColumnHeader colSource;
		private System.Windows.Forms.TabPage pageTours;
		private System.Windows.Forms.ListView lstTours;
		private System.Windows.Forms.ColumnHeader colTour;
		private System.Windows.Forms.Button btnRename;
		private System.Windows.Forms.Button btnDelete;
		private System.Windows.Forms.Button btnMoveUp;
		private System.Windows.Forms.Button btnMoveDown;
		private System.Windows.Forms.Button btnOK;
		private System.Windows.Forms.Button btnCancel;
		private System.Windows.Forms.ToolTip ToolTips;
	}
}
