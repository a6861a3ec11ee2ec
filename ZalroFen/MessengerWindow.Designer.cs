namespace ZalroFen
{
	partial class MessengerWindow
	{
		private System.ComponentModel.IContainer components = null;
		private System.Windows.Forms.ListBox lstMessages;

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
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
			this.lstMessages = new System.Windows.Forms.ListBox();
			this.SuspendLayout();
			// 
			// lstMessages
			// 
			this.lstMessages.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
			| System.Windows.Forms.AnchorStyles.Left) 
			| System.Windows.Forms.AnchorStyles.Right)));
			this.lstMessages.FormattingEnabled = true;
			this.lstMessages.HorizontalScrollbar = true;
			this.lstMessages.IntegralHeight = false;
			this.lstMessages.Location = new System.Drawing.Point(4, 4);
			this.lstMessages.Name = "lstMessages";
			this.lstMessages.Size = new System.Drawing.Size(476, 353);
			this.lstMessages.TabIndex = 0;
			// 
			// MessengerWindow
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(484, 361);
			this.Controls.Add(this.lstMessages);
			this.MinimizeBox = false;
			this.Name = "MessengerWindow";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "Messages from ArcMap";
			this.ResumeLayout(false);

		}
		#endregion
	}
}
