using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

namespace ZalroFen
{
	public partial class IdentifyWindow : System.Windows.Forms.Form
	{
		private System.ComponentModel.IContainer components;
		private System.Windows.Forms.ListView lstFields;
		private System.Windows.Forms.ColumnHeader colFieldName;
		private System.Windows.Forms.ColumnHeader colValue;
		private System.Windows.Forms.SplitContainer Splitter;
		private System.Windows.Forms.TreeView treeSelection;
		private System.Windows.Forms.Label lblDatasetError;

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(IdentifyWindow));
            this.lstFields = new System.Windows.Forms.ListView();
            this.colFieldName = new System.Windows.Forms.ColumnHeader();
            this.colValue = new System.Windows.Forms.ColumnHeader();
            this.Splitter = new System.Windows.Forms.SplitContainer();
            this.treeSelection = new System.Windows.Forms.TreeView();
            this.lblDatasetError = new System.Windows.Forms.Label();
            this.Splitter.Panel1.SuspendLayout();
            this.Splitter.Panel2.SuspendLayout();
            this.Splitter.SuspendLayout();
            this.SuspendLayout();
            // 
            // lstFields
            // 
            this.lstFields.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.colFieldName,
            this.colValue});
            this.lstFields.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lstFields.FullRowSelect = true;
            this.lstFields.GridLines = true;
            this.lstFields.Location = new System.Drawing.Point(0, 0);
            this.lstFields.Name = "lstFields";
            this.lstFields.Size = new System.Drawing.Size(232, 348);
            this.lstFields.TabIndex = 0;
            this.lstFields.UseCompatibleStateImageBehavior = false;
            this.lstFields.View = System.Windows.Forms.View.Details;
            // 
            // colFieldName
            // 
            this.colFieldName.Text = "Attribute";
            this.colFieldName.Width = 96;
            // 
            // colValue
            // 
            this.colValue.Text = "Value";
            this.colValue.Width = 106;
            // 
            // Splitter
            // 
            this.Splitter.Dock = System.Windows.Forms.DockStyle.Fill;
            this.Splitter.Location = new System.Drawing.Point(0, 0);
            this.Splitter.Name = "Splitter";
            // 
            // Splitter.Panel1
            // 
            this.Splitter.Panel1.Controls.Add(this.treeSelection);
            // 
            // Splitter.Panel2
            // 
            this.Splitter.Panel2.Controls.Add(this.lstFields);
            this.Splitter.Panel2.Controls.Add(this.lblDatasetError);
            this.Splitter.Size = new System.Drawing.Size(400, 348);
            this.Splitter.SplitterDistance = 164;
            this.Splitter.TabIndex = 1;
            // 
            // treeSelection
            // 
            this.treeSelection.Dock = System.Windows.Forms.DockStyle.Fill;
            this.treeSelection.HideSelection = false;
            this.treeSelection.Location = new System.Drawing.Point(0, 0);
            this.treeSelection.Name = "treeSelection";
            this.treeSelection.Size = new System.Drawing.Size(164, 348);
            this.treeSelection.TabIndex = 0;
            this.treeSelection.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.treeSelection_AfterSelect);
            // 
            // lblDatasetError
            // 
            this.lblDatasetError.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblDatasetError.Location = new System.Drawing.Point(0, 0);
            this.lblDatasetError.Name = "lblDatasetError";
            this.lblDatasetError.Size = new System.Drawing.Size(232, 348);
            this.lblDatasetError.TabIndex = 1;
            this.lblDatasetError.Text = "Dataset Error";
            this.lblDatasetError.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // IdentifyWindow
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(400, 348);
            this.Controls.Add(this.Splitter);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimumSize = new System.Drawing.Size(300, 300);
            this.Name = "IdentifyWindow";
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.Text = "Attributes";
            this.Splitter.Panel1.ResumeLayout(false);
            this.Splitter.Panel2.ResumeLayout(false);
            this.Splitter.ResumeLayout(false);
            this.ResumeLayout(false);

		}
		#endregion
	}
}
