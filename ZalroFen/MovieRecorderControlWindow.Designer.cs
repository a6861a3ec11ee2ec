namespace ZalroFen
{
	partial class MovieRecorderControlWindow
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
			this.btnRecord = new System.Windows.Forms.Button();
			this.btnStop = new System.Windows.Forms.Button();
			this.lblStatus = new System.Windows.Forms.Label();
			this.ToolTips = new System.Windows.Forms.ToolTip(this.components);
			this.SuspendLayout();
			// 
			// btnRecord
			// 
			this.btnRecord.Image = global::ZalroFen.Properties.Resources.RecordButton_32;
			this.btnRecord.Location = new System.Drawing.Point(4, 4);
			this.btnRecord.Name = "btnRecord";
			this.btnRecord.Size = new System.Drawing.Size(40, 40);
			this.btnRecord.TabIndex = 0;
			this.ToolTips.SetToolTip(this.btnRecord, "Start Recording");
			this.btnRecord.UseVisualStyleBackColor = true;
			this.btnRecord.Click += new System.EventHandler(this.btnRecord_Click);
			// 
			// btnStop
			// 
			this.btnStop.Enabled = false;
			this.btnStop.Image = global::ZalroFen.Properties.Resources.StopButton_32;
			this.btnStop.Location = new System.Drawing.Point(44, 4);
			this.btnStop.Name = "btnStop";
			this.btnStop.Size = new System.Drawing.Size(40, 40);
			this.btnStop.TabIndex = 1;
			this.ToolTips.SetToolTip(this.btnStop, "Stop Recording");
			this.btnStop.UseVisualStyleBackColor = true;
			this.btnStop.Click += new System.EventHandler(this.btnStop_Click);
			// 
			// lblStatus
			// 
			this.lblStatus.AutoEllipsis = true;
			this.lblStatus.Location = new System.Drawing.Point(90, 4);
			this.lblStatus.Name = "lblStatus";
			this.lblStatus.Size = new System.Drawing.Size(150, 40);
			this.lblStatus.TabIndex = 2;
			this.lblStatus.Text = "Stopped";
			this.lblStatus.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// MovieRecorderControlWindow
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(244, 48);
			this.Controls.Add(this.lblStatus);
			this.Controls.Add(this.btnStop);
			this.Controls.Add(this.btnRecord);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
			this.Name = "MovieRecorderControlWindow";
			this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
			this.Text = " Movie Controls";
			this.ResumeLayout(false);

		}

		#endregion

		private System.Windows.Forms.Button btnRecord;
		private System.Windows.Forms.Button btnStop;
		private System.Windows.Forms.Label lblStatus;
		private System.Windows.Forms.ToolTip ToolTips;
	}
}
