namespace ZalroFen
{
	partial class BookmarksWindow : System.Windows.Forms.Form
	{
		
		//Required by the Windows Form Designer
		
		private System.ComponentModel.IContainer components;

		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}
	
		//NOTE: The following procedure is required by the Windows Form Designer
		//It can be modified using the Windows Form Designer.  
		//Do not modify it using the code editor.
		private void InitializeComponent()
		{
            this.lstBookmarks = new System.Windows.Forms.ListView();
            this.colName = new System.Windows.Forms.ColumnHeader();
            this.btnDelete = new System.Windows.Forms.Button();
            this.btnNew = new System.Windows.Forms.Button();
            this.btnGoToBookmark = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // lstBookmarks
            // 
            this.lstBookmarks.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lstBookmarks.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.colName});
            this.lstBookmarks.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.None;
            this.lstBookmarks.HideSelection = false;
            this.lstBookmarks.LabelEdit = true;
            this.lstBookmarks.Location = new System.Drawing.Point(4, 36);
            this.lstBookmarks.Name = "lstBookmarks";
            this.lstBookmarks.Size = new System.Drawing.Size(284, 228);
            this.lstBookmarks.Sorting = System.Windows.Forms.SortOrder.Ascending;
            this.lstBookmarks.TabIndex = 0;
            this.lstBookmarks.UseCompatibleStateImageBehavior = false;
            this.lstBookmarks.View = System.Windows.Forms.View.Details;
            this.lstBookmarks.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.lstBookmarks_MouseDoubleClick);
            this.lstBookmarks.AfterLabelEdit += new System.Windows.Forms.LabelEditEventHandler(this.lstBookmarks_AfterLabelEdit);
            this.lstBookmarks.SelectedIndexChanged += new System.EventHandler(this.lstBookmarks_SelectedIndexChanged);
            this.lstBookmarks.SizeChanged += new System.EventHandler(this.lstBookmarks_SizeChanged);
            // 
            // colName
            // 
            this.colName.Text = "Bookmark";
            this.colName.Width = 255;
            // 
            // btnDelete
            // 
            this.btnDelete.Enabled = false;
            this.btnDelete.Image = global::ZalroFen.Properties.Resources.Delete_16;
            this.btnDelete.Location = new System.Drawing.Point(60, 4);
            this.btnDelete.Name = "btnDelete";
            this.btnDelete.Size = new System.Drawing.Size(28, 28);
            this.btnDelete.TabIndex = 2;
            this.btnDelete.UseVisualStyleBackColor = true;
            this.btnDelete.Click += new System.EventHandler(this.btnDelete_Click);
            // 
            // btnNew
            // 
            this.btnNew.Image = global::ZalroFen.Properties.Resources.New_16;
            this.btnNew.Location = new System.Drawing.Point(4, 4);
            this.btnNew.Name = "btnNew";
            this.btnNew.Size = new System.Drawing.Size(28, 28);
            this.btnNew.TabIndex = 1;
            this.btnNew.UseVisualStyleBackColor = true;
            this.btnNew.Click += new System.EventHandler(this.btnNew_Click);
            // 
            // btnGoToBookmark
            // 
            this.btnGoToBookmark.Enabled = false;
            this.btnGoToBookmark.Image = global::ZalroFen.Properties.Resources.GreenArrow_16;
            this.btnGoToBookmark.Location = new System.Drawing.Point(32, 4);
            this.btnGoToBookmark.Name = "btnGoToBookmark";
            this.btnGoToBookmark.Size = new System.Drawing.Size(28, 28);
            this.btnGoToBookmark.TabIndex = 3;
            this.btnGoToBookmark.UseVisualStyleBackColor = true;
            this.btnGoToBookmark.Click += new System.EventHandler(this.btnGoToBookmark_Click);
            // 
            // BookmarksWindow
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(292, 266);
            this.Controls.Add(this.btnGoToBookmark);
            this.Controls.Add(this.btnDelete);
            this.Controls.Add(this.btnNew);
            this.Controls.Add(this.lstBookmarks);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.SizableToolWindow;
            this.Name = "BookmarksWindow";
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.Text = " Bookmarks";
            this.ResumeLayout(false);

		}
		private System.Windows.Forms.ListView lstBookmarks;
		private System.Windows.Forms.ColumnHeader colName;
		private System.Windows.Forms.Button btnNew;
		private System.Windows.Forms.Button btnDelete;
		private System.Windows.Forms.Button btnGoToBookmark;
	}
}
