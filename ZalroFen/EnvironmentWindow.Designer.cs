namespace ZalroFen
{
	partial class EnvironmentWindow
	{
		/// <summary>
		/// Required designer variable
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		/// <summary>
		/// Clean up any resources being used
		/// </summary>
		/// <param name="disposing">true if managed resources should be disposed; otherwise, false</param>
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
            this.grpViewDistance = new System.Windows.Forms.GroupBox();
            this.lblViewDistance = new System.Windows.Forms.Label();
            this.trkViewDistance = new System.Windows.Forms.TrackBar();
            this.chkLighting = new System.Windows.Forms.CheckBox();
            this.grpTOD = new System.Windows.Forms.GroupBox();
            this.lblTimeOfDay = new System.Windows.Forms.Label();
            this.trkTOD = new System.Windows.Forms.TrackBar();
            this.chkShadows = new System.Windows.Forms.CheckBox();
            this.chkSky = new System.Windows.Forms.CheckBox();
            this.chkFog = new System.Windows.Forms.CheckBox();
            this.grpFog = new System.Windows.Forms.GroupBox();
            this.trkFogDistance = new System.Windows.Forms.TrackBar();
            this.grpFOV = new System.Windows.Forms.GroupBox();
            this.lblFOV = new System.Windows.Forms.Label();
            this.trkFOV = new System.Windows.Forms.TrackBar();
            this.grpLatitude = new System.Windows.Forms.GroupBox();
            this.lblLatitude = new System.Windows.Forms.Label();
            this.trkLatitude = new System.Windows.Forms.TrackBar();
            this.trkBrightness = new System.Windows.Forms.TrackBar();
            this.txtSkyOffsetX = new System.Windows.Forms.TextBox();
            this.txtSkyOffsetY = new System.Windows.Forms.TextBox();
            this.txtSkyOffsetZ = new System.Windows.Forms.TextBox();
            this.grpViewDistance.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.trkViewDistance)).BeginInit();
            this.grpTOD.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.trkTOD)).BeginInit();
            this.grpFog.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.trkFogDistance)).BeginInit();
            this.grpFOV.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.trkFOV)).BeginInit();
            this.grpLatitude.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.trkLatitude)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.trkBrightness)).BeginInit();
            this.SuspendLayout();
            // 
            // grpViewDistance
            // 
            this.grpViewDistance.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.grpViewDistance.Controls.Add(this.lblViewDistance);
            this.grpViewDistance.Controls.Add(this.trkViewDistance);
            this.grpViewDistance.Location = new System.Drawing.Point(8, 160);
            this.grpViewDistance.Name = "grpViewDistance";
            this.grpViewDistance.Size = new System.Drawing.Size(300, 52);
            this.grpViewDistance.TabIndex = 5;
            this.grpViewDistance.TabStop = false;
            this.grpViewDistance.Text = "View Distance";
            // 
            // lblViewDistance
            // 
            this.lblViewDistance.Location = new System.Drawing.Point(244, 16);
            this.lblViewDistance.Name = "lblViewDistance";
            this.lblViewDistance.Size = new System.Drawing.Size(52, 32);
            this.lblViewDistance.TabIndex = 4;
            this.lblViewDistance.Text = "5000";
            this.lblViewDistance.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // trkViewDistance
            // 
            this.trkViewDistance.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.trkViewDistance.AutoSize = false;
            this.trkViewDistance.LargeChange = 1000;
            this.trkViewDistance.Location = new System.Drawing.Point(4, 16);
            this.trkViewDistance.Maximum = 50000;
            this.trkViewDistance.Minimum = 1000;
            this.trkViewDistance.Name = "trkViewDistance";
            this.trkViewDistance.Size = new System.Drawing.Size(240, 32);
            this.trkViewDistance.SmallChange = 100;
            this.trkViewDistance.TabIndex = 0;
            this.trkViewDistance.TickFrequency = 5000;
            this.trkViewDistance.Value = 5000;
            this.trkViewDistance.ValueChanged += new System.EventHandler(this.trkViewDistance_ValueChanged);
            this.trkViewDistance.Scroll += new System.EventHandler(this.trkViewDistance_Scroll);
            // 
            // chkLighting
            // 
            this.chkLighting.AutoSize = true;
            this.chkLighting.Location = new System.Drawing.Point(12, 18);
            this.chkLighting.Name = "chkLighting";
            this.chkLighting.Size = new System.Drawing.Size(63, 17);
            this.chkLighting.TabIndex = 0;
            this.chkLighting.Text = "Lighting";
            this.chkLighting.UseVisualStyleBackColor = true;
            this.chkLighting.CheckedChanged += new System.EventHandler(this.chkLighting_CheckedChanged);
            // 
            // grpTOD
            // 
            this.grpTOD.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.grpTOD.Controls.Add(this.lblTimeOfDay);
            this.grpTOD.Controls.Add(this.trkTOD);
            this.grpTOD.Location = new System.Drawing.Point(8, 272);
            this.grpTOD.Name = "grpTOD";
            this.grpTOD.Size = new System.Drawing.Size(300, 52);
            this.grpTOD.TabIndex = 7;
            this.grpTOD.TabStop = false;
            this.grpTOD.Text = "Time of Day";
            // 
            // lblTimeOfDay
            // 
            this.lblTimeOfDay.Location = new System.Drawing.Point(244, 16);
            this.lblTimeOfDay.Name = "lblTimeOfDay";
            this.lblTimeOfDay.Size = new System.Drawing.Size(52, 32);
            this.lblTimeOfDay.TabIndex = 6;
            this.lblTimeOfDay.Text = "0:00";
            this.lblTimeOfDay.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // trkTOD
            // 
            this.trkTOD.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.trkTOD.AutoSize = false;
            this.trkTOD.LargeChange = 10;
            this.trkTOD.Location = new System.Drawing.Point(4, 16);
            this.trkTOD.Maximum = 240;
            this.trkTOD.Name = "trkTOD";
            this.trkTOD.Size = new System.Drawing.Size(240, 32);
            this.trkTOD.TabIndex = 0;
            this.trkTOD.TickFrequency = 10;
            this.trkTOD.ValueChanged += new System.EventHandler(this.trkTOD_ValueChanged);
            this.trkTOD.Scroll += new System.EventHandler(this.trkTOD_Scroll);
            // 
            // chkShadows
            // 
            this.chkShadows.AutoSize = true;
            this.chkShadows.Location = new System.Drawing.Point(12, 68);
            this.chkShadows.Name = "chkShadows";
            this.chkShadows.Size = new System.Drawing.Size(70, 17);
            this.chkShadows.TabIndex = 2;
            this.chkShadows.Text = "Shadows";
            this.chkShadows.UseVisualStyleBackColor = true;
            this.chkShadows.CheckedChanged += new System.EventHandler(this.chkShadows_CheckedChanged);
            // 
            // chkSky
            // 
            this.chkSky.AutoSize = true;
            this.chkSky.Location = new System.Drawing.Point(12, 42);
            this.chkSky.Name = "chkSky";
            this.chkSky.Size = new System.Drawing.Size(44, 17);
            this.chkSky.TabIndex = 1;
            this.chkSky.Text = "Sky";
            this.chkSky.UseVisualStyleBackColor = true;
            this.chkSky.CheckedChanged += new System.EventHandler(this.chkSky_CheckedChanged);
            // 
            // chkFog
            // 
            this.chkFog.AutoSize = true;
            this.chkFog.Location = new System.Drawing.Point(12, 96);
            this.chkFog.Name = "chkFog";
            this.chkFog.Size = new System.Drawing.Size(44, 17);
            this.chkFog.TabIndex = 3;
            this.chkFog.Text = "Fog";
            this.chkFog.UseVisualStyleBackColor = true;
            this.chkFog.CheckedChanged += new System.EventHandler(this.chkFog_CheckedChanged);
            // 
            // grpFog
            // 
            this.grpFog.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.grpFog.Controls.Add(this.trkFogDistance);
            this.grpFog.Enabled = false;
            this.grpFog.Location = new System.Drawing.Point(8, 100);
            this.grpFog.Name = "grpFog";
            this.grpFog.Size = new System.Drawing.Size(300, 56);
            this.grpFog.TabIndex = 4;
            this.grpFog.TabStop = false;
            // 
            // trkFogDistance
            // 
            this.trkFogDistance.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.trkFogDistance.AutoSize = false;
            this.trkFogDistance.LargeChange = 500;
            this.trkFogDistance.Location = new System.Drawing.Point(4, 16);
            this.trkFogDistance.Maximum = 10000;
            this.trkFogDistance.Name = "trkFogDistance";
            this.trkFogDistance.Size = new System.Drawing.Size(240, 36);
            this.trkFogDistance.SmallChange = 100;
            this.trkFogDistance.TabIndex = 0;
            this.trkFogDistance.TickFrequency = 500;
            this.trkFogDistance.Scroll += new System.EventHandler(this.trkFogDistance_Scroll);
            // 
            // grpFOV
            // 
            this.grpFOV.Controls.Add(this.lblFOV);
            this.grpFOV.Controls.Add(this.trkFOV);
            this.grpFOV.Location = new System.Drawing.Point(8, 216);
            this.grpFOV.Name = "grpFOV";
            this.grpFOV.Size = new System.Drawing.Size(300, 52);
            this.grpFOV.TabIndex = 6;
            this.grpFOV.TabStop = false;
            this.grpFOV.Text = "Field of View";
            // 
            // lblFOV
            // 
            this.lblFOV.Location = new System.Drawing.Point(244, 16);
            this.lblFOV.Name = "lblFOV";
            this.lblFOV.Size = new System.Drawing.Size(52, 32);
            this.lblFOV.TabIndex = 5;
            this.lblFOV.Text = "60°";
            this.lblFOV.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // trkFOV
            // 
            this.trkFOV.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.trkFOV.AutoSize = false;
            this.trkFOV.LargeChange = 10;
            this.trkFOV.Location = new System.Drawing.Point(4, 16);
            this.trkFOV.Maximum = 179;
            this.trkFOV.Minimum = 10;
            this.trkFOV.Name = "trkFOV";
            this.trkFOV.Size = new System.Drawing.Size(240, 32);
            this.trkFOV.TabIndex = 0;
            this.trkFOV.TickFrequency = 10;
            this.trkFOV.Value = 60;
            this.trkFOV.ValueChanged += new System.EventHandler(this.trkFOV_ValueChanged);
            this.trkFOV.Scroll += new System.EventHandler(this.trkFOV_Scroll);
            // 
            // grpLatitude
            // 
            this.grpLatitude.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.grpLatitude.Controls.Add(this.lblLatitude);
            this.grpLatitude.Controls.Add(this.trkLatitude);
            this.grpLatitude.Location = new System.Drawing.Point(8, 328);
            this.grpLatitude.Name = "grpLatitude";
            this.grpLatitude.Size = new System.Drawing.Size(300, 52);
            this.grpLatitude.TabIndex = 8;
            this.grpLatitude.TabStop = false;
            this.grpLatitude.Text = "Latitude";
            // 
            // lblLatitude
            // 
            this.lblLatitude.Location = new System.Drawing.Point(244, 16);
            this.lblLatitude.Name = "lblLatitude";
            this.lblLatitude.Size = new System.Drawing.Size(52, 32);
            this.lblLatitude.TabIndex = 7;
            this.lblLatitude.Text = "0° N";
            this.lblLatitude.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // trkLatitude
            // 
            this.trkLatitude.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.trkLatitude.AutoSize = false;
            this.trkLatitude.LargeChange = 10;
            this.trkLatitude.Location = new System.Drawing.Point(4, 16);
            this.trkLatitude.Maximum = 180;
            this.trkLatitude.Name = "trkLatitude";
            this.trkLatitude.Size = new System.Drawing.Size(240, 32);
            this.trkLatitude.TabIndex = 0;
            this.trkLatitude.TickFrequency = 10;
            this.trkLatitude.Value = 90;
            this.trkLatitude.ValueChanged += new System.EventHandler(this.trkLatitude_ValueChanged);
            this.trkLatitude.Scroll += new System.EventHandler(this.trkLatitude_Scroll);
            // 
            // trkBrightness
            // 
            this.trkBrightness.LargeChange = 10;
            this.trkBrightness.Location = new System.Drawing.Point(96, 8);
            this.trkBrightness.Maximum = 100;
            this.trkBrightness.Name = "trkBrightness";
            this.trkBrightness.Size = new System.Drawing.Size(204, 45);
            this.trkBrightness.TabIndex = 9;
            this.trkBrightness.TickFrequency = 10;
            this.trkBrightness.Visible = false;
            this.trkBrightness.Scroll += new System.EventHandler(this.trkBrightness_Scroll);
            // 
            // txtSkyOffsetX
            // 
            this.txtSkyOffsetX.Location = new System.Drawing.Point(92, 68);
            this.txtSkyOffsetX.Name = "txtSkyOffsetX";
            this.txtSkyOffsetX.Size = new System.Drawing.Size(64, 20);
            this.txtSkyOffsetX.TabIndex = 10;
            this.txtSkyOffsetX.Visible = false;
            this.txtSkyOffsetX.TextChanged += new System.EventHandler(this.txtSkyOffsetX_TextChanged);
            // 
            // txtSkyOffsetY
            // 
            this.txtSkyOffsetY.Location = new System.Drawing.Point(160, 68);
            this.txtSkyOffsetY.Name = "txtSkyOffsetY";
            this.txtSkyOffsetY.Size = new System.Drawing.Size(64, 20);
            this.txtSkyOffsetY.TabIndex = 11;
            this.txtSkyOffsetY.Visible = false;
            this.txtSkyOffsetY.TextChanged += new System.EventHandler(this.txtSkyOffsetY_TextChanged);
            // 
            // txtSkyOffsetZ
            // 
            this.txtSkyOffsetZ.Location = new System.Drawing.Point(228, 68);
            this.txtSkyOffsetZ.Name = "txtSkyOffsetZ";
            this.txtSkyOffsetZ.Size = new System.Drawing.Size(64, 20);
            this.txtSkyOffsetZ.TabIndex = 12;
            this.txtSkyOffsetZ.Visible = false;
            this.txtSkyOffsetZ.TextChanged += new System.EventHandler(this.txtSkyOffsetZ_TextChanged);
            // 
            // EnvironmentWindow
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(312, 387);
            this.Controls.Add(this.txtSkyOffsetZ);
            this.Controls.Add(this.txtSkyOffsetY);
            this.Controls.Add(this.txtSkyOffsetX);
            this.Controls.Add(this.trkBrightness);
            this.Controls.Add(this.grpLatitude);
            this.Controls.Add(this.grpFOV);
            this.Controls.Add(this.chkLighting);
            this.Controls.Add(this.grpViewDistance);
            this.Controls.Add(this.chkSky);
            this.Controls.Add(this.grpTOD);
            this.Controls.Add(this.chkFog);
            this.Controls.Add(this.chkShadows);
            this.Controls.Add(this.grpFog);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.Name = "EnvironmentWindow";
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.Text = " Environment Controls";
            this.grpViewDistance.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.trkViewDistance)).EndInit();
            this.grpTOD.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.trkTOD)).EndInit();
            this.grpFog.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.trkFogDistance)).EndInit();
            this.grpFOV.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.trkFOV)).EndInit();
            this.grpLatitude.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.trkLatitude)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.trkBrightness)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

		}
		#endregion
        
		private System.Windows.Forms.GroupBox grpViewDistance;
        private System.Windows.Forms.TrackBar trkViewDistance;
		private System.Windows.Forms.CheckBox chkLighting;
        private System.Windows.Forms.GroupBox grpTOD;
        private System.Windows.Forms.TrackBar trkTOD;
		private System.Windows.Forms.CheckBox chkShadows;
        private System.Windows.Forms.CheckBox chkSky;
        private System.Windows.Forms.CheckBox chkFog;
        private System.Windows.Forms.GroupBox grpFog;
        private System.Windows.Forms.TrackBar trkFogDistance;
        private System.Windows.Forms.GroupBox grpFOV;
		private System.Windows.Forms.TrackBar trkFOV;
        private System.Windows.Forms.GroupBox grpLatitude;
        private System.Windows.Forms.TrackBar trkLatitude;
        private System.Windows.Forms.Label lblViewDistance;
        private System.Windows.Forms.Label lblFOV;
        private System.Windows.Forms.Label lblTimeOfDay;
        private System.Windows.Forms.Label lblLatitude;
        private System.Windows.Forms.TrackBar trkBrightness;
        private System.Windows.Forms.TextBox txtSkyOffsetX;
        private System.Windows.Forms.TextBox txtSkyOffsetY;
        private System.Windows.Forms.TextBox txtSkyOffsetZ;
	}
}
