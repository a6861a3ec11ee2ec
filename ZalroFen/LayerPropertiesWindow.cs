/*
 * Shows a modal dialog for one layer: its name and source, a slider that changes the layer's
 * opacity as it moves, and a list for choosing the field that holds hyperlinks. Show builds the
 * window, sets Layer and runs it. Layer must be set before the form loads, since OnLoad reads it.
 * OnLoad saves the starting opacity and then fills the controls, taking field names from
 * ArcUtil.GetFields.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using ZalroFenViewer;

namespace ZalroFen
{
	/// <summary>
	/// A small window which shows properties for a specified layer
	/// </summary>
	public class LayerPropertiesWindow : System.Windows.Forms.Form
	{
		private System.ComponentModel.IContainer components;
		private System.Windows.Forms.RichTextBox txtSource;
		private System.Windows.Forms.Button btnClose;
		private System.Windows.Forms.Label lblLayerName;
		private System.Windows.Forms.GroupBox grpTransparency;
		private System.Windows.Forms.TrackBar trkTransparency;
		private System.Windows.Forms.GroupBox grpSource;
		private System.Windows.Forms.GroupBox groupBox1;
		private System.Windows.Forms.ComboBox cboLinkField;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.Button btnOK;

		private ILayer _layer;
		/// <summary>
		/// Set while ShowLayer positions the slider; the Scroll handler writes to the layer only
		/// when this is false.
		/// </summary>
		private bool _ignoreControls;
		/// <summary>
		/// Opacity at load time, written back by Cancel and by any close other than OK.
		/// </summary>
		private float _originalOpacity;
	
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
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(LayerPropertiesWindow));
			this.txtSource = new System.Windows.Forms.RichTextBox();
			this.btnClose = new System.Windows.Forms.Button();
			this.lblLayerName = new System.Windows.Forms.Label();
			this.grpTransparency = new System.Windows.Forms.GroupBox();
			this.trkTransparency = new System.Windows.Forms.TrackBar();
			this.grpSource = new System.Windows.Forms.GroupBox();
			this.groupBox1 = new System.Windows.Forms.GroupBox();
			this.cboLinkField = new System.Windows.Forms.ComboBox();
			this.label1 = new System.Windows.Forms.Label();
			this.btnOK = new System.Windows.Forms.Button();
			this.grpTransparency.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.trkTransparency)).BeginInit();
			this.grpSource.SuspendLayout();
			this.groupBox1.SuspendLayout();
			this.SuspendLayout();
			// 
			// txtSource
			// 
			this.txtSource.BackColor = System.Drawing.SystemColors.Control;
			this.txtSource.Location = new System.Drawing.Point(4, 16);
			this.txtSource.Name = "txtSource";
			this.txtSource.ReadOnly = true;
			this.txtSource.Size = new System.Drawing.Size(368, 56);
			this.txtSource.TabIndex = 1;
			this.txtSource.Text = "";
			// 
			// btnClose
			// 
			this.btnClose.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
			this.btnClose.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.btnClose.Location = new System.Drawing.Point(194, 262);
			this.btnClose.Name = "btnClose";
			this.btnClose.Size = new System.Drawing.Size(75, 23);
			this.btnClose.TabIndex = 3;
			this.btnClose.Text = "Cancel";
			this.btnClose.UseVisualStyleBackColor = true;
			this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
			// 
			// lblLayerName
			// 
			this.lblLayerName.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lblLayerName.Location = new System.Drawing.Point(4, 4);
			this.lblLayerName.Name = "lblLayerName";
			this.lblLayerName.Size = new System.Drawing.Size(376, 28);
			this.lblLayerName.TabIndex = 4;
			this.lblLayerName.Text = "Layer Name";
			// 
			// grpTransparency
			// 
			this.grpTransparency.Controls.Add(this.trkTransparency);
			this.grpTransparency.Location = new System.Drawing.Point(4, 112);
			this.grpTransparency.Name = "grpTransparency";
			this.grpTransparency.Size = new System.Drawing.Size(376, 68);
			this.grpTransparency.TabIndex = 5;
			this.grpTransparency.TabStop = false;
			this.grpTransparency.Text = "Transparency";
			// 
			// trkTransparency
			// 
			this.trkTransparency.LargeChange = 10;
			this.trkTransparency.Location = new System.Drawing.Point(8, 16);
			this.trkTransparency.Maximum = 100;
			this.trkTransparency.Name = "trkTransparency";
			this.trkTransparency.Size = new System.Drawing.Size(364, 45);
			this.trkTransparency.TabIndex = 0;
			this.trkTransparency.TickFrequency = 10;
			this.trkTransparency.TickStyle = System.Windows.Forms.TickStyle.Both;
			this.trkTransparency.Scroll += new System.EventHandler(this.trkTransparency_Scroll);
			// 
			// grpSource
			// 
			this.grpSource.Controls.Add(this.txtSource);
			this.grpSource.Location = new System.Drawing.Point(4, 32);
			this.grpSource.Name = "grpSource";
			this.grpSource.Size = new System.Drawing.Size(376, 76);
			this.grpSource.TabIndex = 6;
			this.grpSource.TabStop = false;
			this.grpSource.Text = "Data Source";
			// 
			// groupBox1
			// 
			this.groupBox1.Controls.Add(this.cboLinkField);
			this.groupBox1.Controls.Add(this.label1);
			this.groupBox1.Location = new System.Drawing.Point(4, 184);
			this.groupBox1.Name = "groupBox1";
			this.groupBox1.Size = new System.Drawing.Size(372, 72);
			this.groupBox1.TabIndex = 7;
			this.groupBox1.TabStop = false;
			this.groupBox1.Text = "Hyperlinks";
			// 
			// cboLinkField
			// 
			this.cboLinkField.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cboLinkField.FormattingEnabled = true;
			this.cboLinkField.Location = new System.Drawing.Point(4, 44);
			this.cboLinkField.Name = "cboLinkField";
			this.cboLinkField.Size = new System.Drawing.Size(192, 21);
			this.cboLinkField.TabIndex = 1;
			// 
			// label1
			// 
			this.label1.Location = new System.Drawing.Point(4, 20);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(364, 24);
			this.label1.TabIndex = 0;
			this.label1.Text = "Select the field that contains hyperlinks for this layer";
			// 
			// btnOK
			// 
			this.btnOK.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
			this.btnOK.Location = new System.Drawing.Point(114, 262);
			this.btnOK.Name = "btnOK";
			this.btnOK.Size = new System.Drawing.Size(75, 23);
			this.btnOK.TabIndex = 8;
			this.btnOK.Text = "OK";
			this.btnOK.UseVisualStyleBackColor = true;
			this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
			// 
			// LayerPropertiesWindow
			// 
			this.AcceptButton = this.btnOK;
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.CancelButton = this.btnClose;
			this.ClientSize = new System.Drawing.Size(382, 290);
			this.Controls.Add(this.btnOK);
			this.Controls.Add(this.groupBox1);
			this.Controls.Add(this.grpSource);
			this.Controls.Add(this.grpTransparency);
			this.Controls.Add(this.lblLayerName);
			this.Controls.Add(this.btnClose);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "LayerPropertiesWindow";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "LayerPropertiesWindow";
			this.grpTransparency.ResumeLayout(false);
			this.grpTransparency.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.trkTransparency)).EndInit();
			this.grpSource.ResumeLayout(false);
			this.groupBox1.ResumeLayout(false);
			this.ResumeLayout(false);

		}

		/// <summary>
		/// Show the layer properties window
		/// </summary>
		static public DialogResult Show(IWin32Window owner, ILayer layer)
		{
			using (LayerPropertiesWindow win = new LayerPropertiesWindow())
			{
				win.Layer = layer;
				return win.ShowDialog(owner);
			}
		}

		/// <summary>
		/// Construct a layer properties window
		/// </summary>
		public LayerPropertiesWindow()
		{
			InitializeComponent();
		}

		/// <summary>
		/// Property - the layer shown in this window
		/// </summary>
		public ILayer Layer
		{
			get {return _layer;}
			set {_layer = value;}
		}

		private void ShowLayer()
		{
			// Setup title
			this.Text = " " + _layer.Name + " - Layer Properties";
			lblLayerName.Text = _layer.Name;

			// Populate fields
			txtSource.Text = _layer.Source;

			// Initialize updates
			_ignoreControls = true;
			// Opacity maps to slider steps by a factor of 100 and the cast truncates, so 0.357
			// gives 35.
			trkTransparency.Value = (int) (_layer.Opacity * 100);
			_ignoreControls = false;

			// Populate link field
			try
			{
				// Each field's name is its stored value and its alias is what is shown; the entry
				// equal to the current hyperlink field becomes selected. The list is disabled if
				// reading the fields fails or if there are no fields.
				foreach (FieldInfo field in ArcUtil.GetFields(_layer))
				{
					cboLinkField.Items.Add(new ComboItem(field.Name, field.Alias));
					if (field.Name == _layer.HyperlinkField)
						cboLinkField.SelectedIndex = (cboLinkField.Items.Count - 1);
				}
			}
			catch
			{
				cboLinkField.Enabled = false;
			}
			if (cboLinkField.Items.Count == 0)
			{
				cboLinkField.Enabled = false;
			}
		}

		/// <summary>
		/// Open the window
		/// </summary>
		protected override void OnLoad(EventArgs e)
		{
			_originalOpacity = _layer.Opacity;
			ShowLayer();
			base.OnLoad(e);
		}

		private void trkTransparency_Scroll(object sender, EventArgs e)
		{
			// Applies at once, so the scene shows the change before OK is pressed; for example,
			// slider 35 gives opacity 0.35.
			if (! _ignoreControls)
				_layer.Opacity = ((float) trkTransparency.Value) / 100;
		}

		private void btnClose_Click(object sender, EventArgs e)
		{
			// Setting DialogResult closes the modal window; OnClosing then restores the same value
			// again.
			_layer.Opacity = _originalOpacity;
			DialogResult = DialogResult.Cancel;
		}

		/// <summary>
		/// Closing other than by OK, such as by the title-bar close button, puts the original
		/// opacity back as Cancel does.
		/// </summary>
		protected override void OnClosing(CancelEventArgs e)
		{
			if (DialogResult != DialogResult.OK)
				_layer.Opacity = _originalOpacity;
			base.OnClosing(e);
		}

		private void btnOK_Click(object sender, EventArgs e)
		{
			// With no selection, an empty string is stored as the hyperlink field; a disabled list
			// (the fields could not be read) leaves it as it is.
			if (cboLinkField.SelectedIndex >= 0)
				_layer.HyperlinkField = (string) ComboItem.GetValue(cboLinkField);
			else if (cboLinkField.Enabled)
				_layer.HyperlinkField = "";
			DialogResult = DialogResult.OK;
		}
	}
}
