/*
 * Shows a small dialog whose slider, from 0 to 1000, reads and sets the PriorityMultiplier of the
 * viewer passed to the constructor, with a label echoing the value. Changes apply at once and are
 * never undone on close.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using AxZalroFenViewer;

namespace ZalroFen
{
	/// <summary>
	/// Description of PriorityWindow.
	/// </summary>
	public class PriorityWindow : System.Windows.Forms.Form
	{
		private System.ComponentModel.IContainer components;
		private System.Windows.Forms.TrackBar trkPriority;
		private System.Windows.Forms.Label lblPriority;
	
		private AxSceneViewerControl _viewer;

		/// <summary>
		/// Dispose the window
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
				if (components != null) 
					components.Dispose();

			base.Dispose( disposing );
		}

		/// <summary>
		/// Setup the visual designer unuseable stuff
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PriorityWindow));
			this.trkPriority = new System.Windows.Forms.TrackBar();
			this.lblPriority = new System.Windows.Forms.Label();
			((System.ComponentModel.ISupportInitialize)(this.trkPriority)).BeginInit();
			this.SuspendLayout();
			// 
			// trkPriority
			// 
			this.trkPriority.LargeChange = 10;
			this.trkPriority.Location = new System.Drawing.Point(0, 0);
			this.trkPriority.Maximum = 1000;
			this.trkPriority.Name = "trkPriority";
			this.trkPriority.Size = new System.Drawing.Size(292, 45);
			this.trkPriority.TabIndex = 0;
			this.trkPriority.TickFrequency = 100;
			this.trkPriority.Scroll += new System.EventHandler(this.trkPriority_Scroll);
			// 
			// lblPriority
			// 
			this.lblPriority.Location = new System.Drawing.Point(0, 48);
			this.lblPriority.Name = "lblPriority";
			this.lblPriority.Size = new System.Drawing.Size(292, 23);
			this.lblPriority.TabIndex = 1;
			this.lblPriority.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// PriorityWindow
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(292, 73);
			this.Controls.Add(this.lblPriority);
			this.Controls.Add(this.trkPriority);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "PriorityWindow";
			this.Text = "PriorityWindow";
			((System.ComponentModel.ISupportInitialize)(this.trkPriority)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();

		}

		/// <summary>
		/// Construct a priority window attached to the specified viewer
		/// </summary>
		public PriorityWindow(AxSceneViewerControl viewer)
		{
			_viewer = viewer;
			InitializeComponent();
		}

		private void trkPriority_Scroll(object sender, EventArgs e)
		{
			lblPriority.Text = Convert.ToString(trkPriority.Value);
			_viewer.PriorityMultiplier = (float) trkPriority.Value;
		}

		/// <summary>
		/// Open the window
		/// </summary>
		protected override void OnLoad(EventArgs e)
		{
			// The cast truncates a fractional multiplier, such as 2.7 to 2. The label is filled
			// here because Scroll only fires when the user moves the slider.
			trkPriority.Value = (int) _viewer.PriorityMultiplier;
			lblPriority.Text = Convert.ToString(trkPriority.Value);
			base.OnLoad (e);
		}
	}
}
