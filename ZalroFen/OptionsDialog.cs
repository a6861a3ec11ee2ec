/*
 * Shows a modal preferences dialog with three tabs: the fly-to speed for navigation, movie
 * recording, and screenshots. OnLoad copies AppSettings into the controls while _ignoreChanges is
 * set, then selects the tab given by InitialTab. After that, each control's change handler calls
 * Changed, which turns Close into Cancel and enables Apply. Apply copies every control back into
 * AppSettings, passes on a movie format stream only if one was chosen, saves, and restores the
 * clean button state. OK runs Apply and then closes with DialogResult.OK. Show sets InitialTab
 * before ShowDialog, because OnLoad reads it while the dialog is being shown.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Windows.Forms;

namespace ZalroFen
{
    /// <summary>
    /// Modal preferences dialog. Edits stay in the controls until Apply or OK writes them to
    /// AppSettings and saves.
    /// </summary>
    public class OptionsDialog : Form
    {
        #region Fields

        /// <summary>
        /// Read only once, in OnLoad. A value set after the dialog has loaded does not change the
        /// selected tab.
        /// </summary>
        private OptionsTab _initialTab;
        /// <summary>
        /// True only while ShowSettings fills the controls. Changed checks it, so loading never
        /// counts as an edit.
        /// </summary>
        private bool _ignoreChanges;
        /// <summary>
        /// Holds the compressor settings the recorder wrote, reset to its start. It stays null
        /// until btnChooseMovieFormat_Click succeeds, and once set it stays set for the life of the
        /// dialog.
        /// </summary>
        private MemoryIStream _movieFormat;

        #endregion Fields

        #region Static Methods

        /// <summary>
        /// The using block disposes the form after ShowDialog returns, so the result is taken
        /// first. The tab must be assigned before ShowDialog, since OnLoad reads it during showing.
        /// </summary>
        public static DialogResult Show(IWin32Window owner, OptionsTab initialTab)
        {
            using (OptionsDialog dlg = new OptionsDialog())
            {
                dlg.InitialTab = initialTab;
            
                return dlg.ShowDialog(owner);
            }
        }

        #endregion Static Methods

        #region Construction and Destruction

        /// <summary>
        /// The fields are set before InitializeComponent runs. The designer hooks each handler
        /// after it sets that control's starting value, so building the form calls none of the
        /// handlers.
        /// </summary>
        public OptionsDialog()
        {
            _initialTab = OptionsTab.Navigation;
            _movieFormat = null;
            _ignoreChanges = false;

            InitializeComponent();
        }

        /// <summary>
        /// components owns the ToolTips. It is disposed only on an explicit Dispose, not from the
        /// finalizer path where disposing is false.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #endregion Construction and Destruction

        #region Properties

        /// <summary>
        /// Defaults to Navigation from the constructor. It is only useful before the dialog is
        /// shown.
        /// </summary>
        public OptionsTab InitialTab
        {
            [System.Diagnostics.DebuggerStepThrough]
            get { return _initialTab; }
            [System.Diagnostics.DebuggerStepThrough]
            set { _initialTab = value; }
        }

        #endregion Properties

        #region Overrides

        /// <summary>
        /// Called once, from OnLoad, before the tab is chosen. Each control takes its starting
        /// value from AppSettings here, overriding the designer's defaults.
        /// </summary>
        private void ShowSettings()
        {
            // Loading the controls fires their ValueChanged and CheckedChanged handlers. This flag
            // stops those handlers from marking the dialog as changed. The finally block clears it
            // even if a setter throws.
            _ignoreChanges = true;
            try
            {
                // The folder boxes are read-only, so after loading only the browse buttons can
                // change them.
                txtMovieFolder.Text = AppSettings.MovieFolder;
                // A NumericUpDown throws if Value is set outside Minimum to Maximum. The frame
                // rate must be 1 to 60, and each width and height 1 to 10000, or loading fails
                // here.
                udMovieFrameRate.Value = Convert.ToDecimal(AppSettings.MovieFrameRate);
                udMovieWidth.Value = Convert.ToDecimal(AppSettings.MovieWidth);
                udMovieHeight.Value = Convert.ToDecimal(AppSettings.MovieHeight);
                // If the stored flag differs from the designer's checked state, CheckedChanged
                // runs here and enables or disables the size boxes to match. Changed still does
                // nothing because the flag is set.
                rdoMovieUseWindowSize.Checked = AppSettings.MovieUseWindowSize;
                // Both buttons are set from one stored flag, so exactly one of each pair is
                // checked.
                rdoMovieCustomSize.Checked = !rdoMovieUseWindowSize.Checked;

                // Uses the same pattern as the movie tab. Its radio buttons keep the screenshot
                // size boxes enabled only for a custom size.
                txtScreenshotFolder.Text = AppSettings.ScreenShotFolder;
                // The list is drop-down only, so this selects the matching entry: bmp, jpg, png or
                // tif.
                cboScreenShotFormat.Text = AppSettings.ScreenShotFormat;
                rdoScreenShotUseWindowSize.Checked = AppSettings.ScreenShotUseWindowSize;
                rdoScreenShotCustomSize.Checked = !rdoScreenShotUseWindowSize.Checked;
                udScreenShotWidth.Value = Convert.ToDecimal(AppSettings.ScreenShotWidth);
                udScreenShotHeight.Value = Convert.ToDecimal(AppSettings.ScreenShotHeight);

                // Shows the stored compressor name only. The settings stream itself is not loaded
                // into the dialog.
                txtMovieFormat.Text = AppSettings.MovieCompressorName;

                // The trackbar runs from 0 to 5000, and a stored speed outside that throws.
                trkFlyToSpeed.Value = AppSettings.FlyToSpeed;
                // The designer's value 1000 raises no ValueChanged, so the label is set here.
                trkFlyToSpeed_ValueChanged(trkFlyToSpeed, EventArgs.Empty);
            }
            finally
            {
                _ignoreChanges = false;
            }
        }

        /// <summary>
        /// Writes every control to AppSettings and saves. It then resets the buttons to their clean
        /// state: Close, with Apply disabled.
        /// </summary>
        private bool Apply()
        {
            // Every control is written on each Apply, even ones that did not change, so stored
            // values always match what the dialog shows.
            AppSettings.FlyToSpeed = trkFlyToSpeed.Value;

            AppSettings.MovieFolder = txtMovieFolder.Text;
            // The up-down controls hold whole numbers, so converting to int keeps the value. For
            // example, a frame rate of 15 is stored as 15.
            AppSettings.MovieFrameRate = Convert.ToInt32(udMovieFrameRate.Value);
            // Only the window-size button is stored; the custom-size button is its opposite, as
            // ShowSettings shows.
            AppSettings.MovieUseWindowSize = rdoMovieUseWindowSize.Checked;
            AppSettings.MovieWidth = Convert.ToInt32(udMovieWidth.Value);
            AppSettings.MovieHeight = Convert.ToInt32(udMovieHeight.Value);

            AppSettings.ScreenShotFolder = txtScreenshotFolder.Text;
            AppSettings.ScreenShotFormat = cboScreenShotFormat.Text;
            AppSettings.ScreenShotUseWindowSize = rdoScreenShotUseWindowSize.Checked;
            AppSettings.ScreenShotWidth = Convert.ToInt32(udScreenShotWidth.Value);
            AppSettings.ScreenShotHeight = Convert.ToInt32(udScreenShotHeight.Value);

            // This is null unless a format was chosen in this session. A null value keeps the
            // stored format.
            if (_movieFormat != null)
            {
                // Once a format has been chosen, every later Apply in this dialog passes the same
                // stream object.
                AppSettings.SetMovieFormat(_movieFormat);
            }

            // Save runs after all the setters, so one call writes the whole set.
            AppSettings.Save();

            bool ok = true;
            if (ok)
            {
                btnClose.Text = "Close";
                btnApply.Enabled = false;
            }
            // btnOK_Click closes the dialog only when this returns true.
            return ok;
        }

        /// <summary>
        /// Marks unsaved edits. Close becomes Cancel and Apply is enabled. Because btnClose returns
        /// DialogResult.Cancel, closing drops only the edits made since the last Apply.
        /// </summary>
        private void Changed()
        {
            // Outside ShowSettings, any edit, even one back to the original value, marks the
            // dialog as changed. Only Apply clears that state.
            if (!_ignoreChanges)
            {
                btnClose.Text = "Cancel";
                btnApply.Enabled = true;
            }
        }

        protected override void OnLoad(EventArgs e)
        {
            // Settings are loaded before base.OnLoad raises Load, so Load handlers see the stored
            // values.
            ShowSettings();

            // The tab is picked after base.OnLoad, so it overrides the designer's SelectedIndex of
            // 0.
            base.OnLoad(e);
            
            // Any other value leaves the designer's first tab, Navigation, selected.
            switch (_initialTab)
            {
                case OptionsTab.Movies:
                    Tabs.SelectedTab = tabMovies;
                    break;
                case OptionsTab.Navigation:
                    Tabs.SelectedTab = tabNavigation;
                    break;
                case OptionsTab.Screenshots:
                    Tabs.SelectedTab = tabScreenshots;
                    break;
            }
        }

        #endregion Overrides

        #region Event Handlers

        /// <summary>
        /// Setting DialogResult closes the modal dialog, and Show returns OK.
        /// </summary>
        private void btnOK_Click(object sender, EventArgs e)
        {
            // The settings are saved before DialogResult is set, so the caller sees OK only after
            // the values are stored.
            if (Apply())
            {
                this.DialogResult = DialogResult.OK;
            }
        }

        private void btnApply_Click(object sender, EventArgs e)
        {
            // The dialog stays open, and Apply resets the buttons so that Close no longer discards
            // anything.
            Apply();
        }

        /// <summary>
        /// A speed of 0 means the camera jumps to the bookmark instead of flying, so the label says
        /// so.
        /// </summary>
        private void trkFlyToSpeed_ValueChanged(object sender, EventArgs e)
        {
            // 0 is the trackbar's default Minimum, so the left end of the scale shows the word
            // rather than a number.
            if (trkFlyToSpeed.Value == 0)
            {
                lblFlyToSpeed.Text = "Instantaneous";
            }
            else
            {
                // A value of 2500, for example, shows the label text "2500".
                lblFlyToSpeed.Text = trkFlyToSpeed.Value.ToString();
            }

            Changed();
        }

        /// <summary>
        /// Custom width and height can be edited only while the window-size option is off. Checking
        /// the other button in the group unchecks this one, so this handler also runs then.
        /// </summary>
        private void rdoMovieUseWindowSize_CheckedChanged(object sender, EventArgs e)
        {
            // The two radio buttons share grpMovieSize, so turning one on turns the other off and
            // this handler keeps the boxes in step.
            udMovieHeight.Enabled = !rdoMovieUseWindowSize.Checked;
            udMovieWidth.Enabled = !rdoMovieUseWindowSize.Checked;

            Changed();
        }

        private void btnBrowseMovieFolder_Click(object sender, EventArgs e)
        {
            // A null or empty result means no folder was picked, so the path and the changed state
            // stay as they were.
            string folder = FileSystem.BrowseFolder(this, txtMovieFolder.Text, "Select the default folder for movies that you record.");
            // BrowseFolder starts from the current path text.
            if (!string.IsNullOrEmpty(folder))
            {
                txtMovieFolder.Text = folder;
                Changed();
            }
        }

        private void udMovieFrameRate_ValueChanged(object sender, EventArgs e)
        {
            // When ShowSettings loads the value, this runs but Changed ignores it.
            Changed();
        }

        private void udMovieWidth_ValueChanged(object sender, EventArgs e)
        {
            Changed();
        }

        private void udMovieHeight_ValueChanged(object sender, EventArgs e)
        {
            Changed();
        }

        private void btnChooseMovieFormat_Click(object sender, EventArgs e)
        {
            // The recorder writes the chosen compressor settings into the stream. If the dialog is
            // cancelled, the stream is dropped and any earlier choice is kept.
            ZalroFenViewer.IMovieRecorder recorder = new ZalroFenViewer.MovieRecorderClass();

            MemoryIStream stream = new MemoryIStream();
            // The dialog's window handle is passed so the recorder's options dialog has an owner.
            // A false result leaves the display and _movieFormat unchanged.
            bool ok = recorder.ShowOptionsDialog((uint)this.Handle.ToInt32(), stream);
            if (ok)
            {
                // The first 256 bytes of the stream contain the compressor name, in Unicode
                byte[] bytes = new byte[256];
                // The stream is reset before the name is read and again before it is kept, so
                // SetMovieFormat gets it from the start.
                stream.Reset();
                // The name is read from the stream's start, where the recorder placed it.
                stream.InnerStream.Read(bytes, 0, 256);
                // 256 bytes of UTF-16 hold up to 128 characters.
                this.txtMovieFormat.Text = Encoding.Unicode.GetString(bytes);

                // Reset the stream
                stream.Reset();
                // Choosing a format does not call Changed, so Apply stays disabled unless another
                // setting changes. OK still saves the format.
                _movieFormat = stream;
            }
        }

        private void btnBrowseScreenshotFolder_Click(object sender, EventArgs e)
        {
            // As with the movie folder, a cancelled browse leaves the path and the buttons as they
            // were.
            string folder = FileSystem.BrowseFolder(this, txtScreenshotFolder.Text, "Select the folder for screenshots that you take.");
            if (!string.IsNullOrEmpty(folder))
            {
                txtScreenshotFolder.Text = folder;
                Changed();
            }
        }

        private void rdoScreenShotUseWindowSize_CheckedChanged(object sender, EventArgs e)
        {
            // This keeps the screenshot size boxes in the same enabled state as the movie ones.
            udScreenShotHeight.Enabled = !rdoScreenShotUseWindowSize.Checked;
            udScreenShotWidth.Enabled = !rdoScreenShotUseWindowSize.Checked;

            Changed();
        }

        private void cboScreenShotFormat_SelectedIndexChanged(object sender, EventArgs e)
        {
            // This also runs when ShowSettings sets the Text, where Changed ignores it.
            Changed();
        }

        private void udScreenShotWidth_ValueChanged(object sender, EventArgs e)
        {
            // Only changes made after loading mark the dialog as changed.
            Changed();
        }

        private void udScreenShotHeight_ValueChanged(object sender, EventArgs e)
        {
            Changed();
        }

        #endregion

        #region Windows Form Designer generated code

        /// <summary>
        /// This is the container that owns ToolTips. Dispose releases it.
        /// </summary>
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.TabControl Tabs;
        private System.Windows.Forms.TabPage tabNavigation;
        private System.Windows.Forms.Label lblFlyToSpeed;
        private System.Windows.Forms.TrackBar trkFlyToSpeed;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Button btnOK;
        private System.Windows.Forms.Button btnApply;
        private System.Windows.Forms.Button btnClose;
        private System.Windows.Forms.TabPage tabMovies;
        private System.Windows.Forms.NumericUpDown udMovieFrameRate;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.GroupBox grpMovieSize;
        private System.Windows.Forms.NumericUpDown udMovieHeight;
        private System.Windows.Forms.NumericUpDown udMovieWidth;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.RadioButton rdoMovieCustomSize;
        private System.Windows.Forms.RadioButton rdoMovieUseWindowSize;
        private System.Windows.Forms.Button btnBrowseScreenshotFolder;
        private System.Windows.Forms.ToolTip ToolTips;
        private System.Windows.Forms.TextBox txtScreenshotFolder;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.Button btnBrowseMovieFolder;
        private System.Windows.Forms.TextBox txtMovieFolder;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.TabPage tabScreenshots;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.NumericUpDown udScreenShotHeight;
        private System.Windows.Forms.NumericUpDown udScreenShotWidth;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.RadioButton rdoScreenShotCustomSize;
        private System.Windows.Forms.RadioButton rdoScreenShotUseWindowSize;
        private System.Windows.Forms.ComboBox cboScreenShotFormat;
        private System.Windows.Forms.Button btnChooseMovieFormat;
        private System.Windows.Forms.TextBox txtMovieFormat;
        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.GroupBox grpNavSpeed;

        /// <summary>
        /// Builds the three tab pages and the OK, Close and Apply buttons, with the value ranges
        /// that ShowSettings relies on: frame rate 1 to 60, sizes 1 to 10000, and speed 0 to 5000.
        /// Close carries DialogResult.Cancel and is the CancelButton, so Esc and Close both end the
        /// dialog without Apply.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(OptionsDialog));
            this.Tabs = new System.Windows.Forms.TabControl();
            this.tabNavigation = new System.Windows.Forms.TabPage();
            this.grpNavSpeed = new System.Windows.Forms.GroupBox();
            this.label3 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.trkFlyToSpeed = new System.Windows.Forms.TrackBar();
            this.lblFlyToSpeed = new System.Windows.Forms.Label();
            this.tabMovies = new System.Windows.Forms.TabPage();
            this.btnChooseMovieFormat = new System.Windows.Forms.Button();
            this.txtMovieFormat = new System.Windows.Forms.TextBox();
            this.label12 = new System.Windows.Forms.Label();
            this.btnBrowseMovieFolder = new System.Windows.Forms.Button();
            this.udMovieFrameRate = new System.Windows.Forms.NumericUpDown();
            this.txtMovieFolder = new System.Windows.Forms.TextBox();
            this.label4 = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.grpMovieSize = new System.Windows.Forms.GroupBox();
            this.udMovieHeight = new System.Windows.Forms.NumericUpDown();
            this.udMovieWidth = new System.Windows.Forms.NumericUpDown();
            this.label6 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.rdoMovieCustomSize = new System.Windows.Forms.RadioButton();
            this.rdoMovieUseWindowSize = new System.Windows.Forms.RadioButton();
            this.tabScreenshots = new System.Windows.Forms.TabPage();
            this.cboScreenShotFormat = new System.Windows.Forms.ComboBox();
            this.label11 = new System.Windows.Forms.Label();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.udScreenShotHeight = new System.Windows.Forms.NumericUpDown();
            this.udScreenShotWidth = new System.Windows.Forms.NumericUpDown();
            this.label9 = new System.Windows.Forms.Label();
            this.label10 = new System.Windows.Forms.Label();
            this.rdoScreenShotCustomSize = new System.Windows.Forms.RadioButton();
            this.rdoScreenShotUseWindowSize = new System.Windows.Forms.RadioButton();
            this.txtScreenshotFolder = new System.Windows.Forms.TextBox();
            this.label8 = new System.Windows.Forms.Label();
            this.btnBrowseScreenshotFolder = new System.Windows.Forms.Button();
            this.btnOK = new System.Windows.Forms.Button();
            this.btnApply = new System.Windows.Forms.Button();
            this.btnClose = new System.Windows.Forms.Button();
            this.ToolTips = new System.Windows.Forms.ToolTip(this.components);
            this.Tabs.SuspendLayout();
            this.tabNavigation.SuspendLayout();
            this.grpNavSpeed.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.trkFlyToSpeed)).BeginInit();
            this.tabMovies.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.udMovieFrameRate)).BeginInit();
            this.grpMovieSize.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.udMovieHeight)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.udMovieWidth)).BeginInit();
            this.tabScreenshots.SuspendLayout();
            this.groupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.udScreenShotHeight)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.udScreenShotWidth)).BeginInit();
            this.SuspendLayout();
            // 
            // Tabs
            // 
            this.Tabs.Controls.Add(this.tabNavigation);
            this.Tabs.Controls.Add(this.tabMovies);
            this.Tabs.Controls.Add(this.tabScreenshots);
            this.Tabs.Location = new System.Drawing.Point(0, 0);
            this.Tabs.Name = "Tabs";
            this.Tabs.SelectedIndex = 0;
            this.Tabs.Size = new System.Drawing.Size(472, 292);
            this.Tabs.TabIndex = 0;
            // 
            // tabNavigation
            // 
            this.tabNavigation.BackColor = System.Drawing.SystemColors.ControlLight;
            this.tabNavigation.Controls.Add(this.grpNavSpeed);
            this.tabNavigation.Location = new System.Drawing.Point(4, 22);
            this.tabNavigation.Name = "tabNavigation";
            this.tabNavigation.Size = new System.Drawing.Size(464, 266);
            this.tabNavigation.TabIndex = 1;
            this.tabNavigation.Text = "Navigation";
            this.tabNavigation.UseVisualStyleBackColor = true;
            // 
            // grpNavSpeed
            // 
            this.grpNavSpeed.Controls.Add(this.label3);
            this.grpNavSpeed.Controls.Add(this.label1);
            this.grpNavSpeed.Controls.Add(this.label2);
            this.grpNavSpeed.Controls.Add(this.trkFlyToSpeed);
            this.grpNavSpeed.Controls.Add(this.lblFlyToSpeed);
            this.grpNavSpeed.Location = new System.Drawing.Point(8, 12);
            this.grpNavSpeed.Name = "grpNavSpeed";
            this.grpNavSpeed.Size = new System.Drawing.Size(448, 120);
            this.grpNavSpeed.TabIndex = 5;
            this.grpNavSpeed.TabStop = false;
            this.grpNavSpeed.Text = "Navigation Speed";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(332, 96);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(31, 13);
            this.label3.TabIndex = 4;
            this.label3.Text = "5000";
            // 
            // label1
            // 
            this.label1.Location = new System.Drawing.Point(8, 20);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(436, 32);
            this.label1.TabIndex = 2;
            this.label1.Text = "This is the speed at which the camera will move when navigating to a bookmark, in units per second.";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(24, 96);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(13, 13);
            this.label2.TabIndex = 3;
            this.label2.Text = "1";
            // 
            // trkFlyToSpeed
            // 
            this.trkFlyToSpeed.LargeChange = 100;
            this.trkFlyToSpeed.Location = new System.Drawing.Point(16, 56);
            this.trkFlyToSpeed.Maximum = 5000;
            this.trkFlyToSpeed.Name = "trkFlyToSpeed";
            this.trkFlyToSpeed.Size = new System.Drawing.Size(344, 45);
            this.trkFlyToSpeed.TabIndex = 0;
            this.trkFlyToSpeed.TickFrequency = 100;
            this.trkFlyToSpeed.Value = 1000;
            this.trkFlyToSpeed.ValueChanged += new System.EventHandler(this.trkFlyToSpeed_ValueChanged);
            // 
            // lblFlyToSpeed
            // 
            this.lblFlyToSpeed.Location = new System.Drawing.Point(364, 56);
            this.lblFlyToSpeed.Name = "lblFlyToSpeed";
            this.lblFlyToSpeed.Size = new System.Drawing.Size(80, 32);
            this.lblFlyToSpeed.TabIndex = 1;
            this.lblFlyToSpeed.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // tabMovies
            // 
            this.tabMovies.BackColor = System.Drawing.SystemColors.ControlLight;
            this.tabMovies.Controls.Add(this.btnChooseMovieFormat);
            this.tabMovies.Controls.Add(this.txtMovieFormat);
            this.tabMovies.Controls.Add(this.label12);
            this.tabMovies.Controls.Add(this.btnBrowseMovieFolder);
            this.tabMovies.Controls.Add(this.udMovieFrameRate);
            this.tabMovies.Controls.Add(this.txtMovieFolder);
            this.tabMovies.Controls.Add(this.label4);
            this.tabMovies.Controls.Add(this.label7);
            this.tabMovies.Controls.Add(this.grpMovieSize);
            this.tabMovies.Location = new System.Drawing.Point(4, 22);
            this.tabMovies.Name = "tabMovies";
            this.tabMovies.Size = new System.Drawing.Size(464, 266);
            this.tabMovies.TabIndex = 2;
            this.tabMovies.Text = "Movies";
            this.tabMovies.UseVisualStyleBackColor = true;
            // 
            // btnChooseMovieFormat
            // 
            this.btnChooseMovieFormat.Location = new System.Drawing.Point(392, 54);
            this.btnChooseMovieFormat.Name = "btnChooseMovieFormat";
            this.btnChooseMovieFormat.Size = new System.Drawing.Size(64, 23);
            this.btnChooseMovieFormat.TabIndex = 5;
            this.btnChooseMovieFormat.Text = "Choose...";
            this.ToolTips.SetToolTip(this.btnChooseMovieFormat, "Browse");
            this.btnChooseMovieFormat.UseVisualStyleBackColor = true;
            this.btnChooseMovieFormat.Click += new System.EventHandler(this.btnChooseMovieFormat_Click);
            // 
            // txtMovieFormat
            // 
            this.txtMovieFormat.Location = new System.Drawing.Point(116, 56);
            this.txtMovieFormat.Name = "txtMovieFormat";
            this.txtMovieFormat.ReadOnly = true;
            this.txtMovieFormat.Size = new System.Drawing.Size(268, 20);
            this.txtMovieFormat.TabIndex = 4;
            // 
            // label12
            // 
            this.label12.AutoSize = true;
            this.label12.Location = new System.Drawing.Point(8, 60);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(71, 13);
            this.label12.TabIndex = 3;
            this.label12.Text = "Movie Format";
            // 
            // btnBrowseMovieFolder
            // 
            this.btnBrowseMovieFolder.Image = global::ZalroFen.Properties.Resources.Open_16;
            this.btnBrowseMovieFolder.Location = new System.Drawing.Point(420, 20);
            this.btnBrowseMovieFolder.Name = "btnBrowseMovieFolder";
            this.btnBrowseMovieFolder.Size = new System.Drawing.Size(28, 28);
            this.btnBrowseMovieFolder.TabIndex = 1;
            this.ToolTips.SetToolTip(this.btnBrowseMovieFolder, "Browse");
            this.btnBrowseMovieFolder.UseVisualStyleBackColor = true;
            this.btnBrowseMovieFolder.Click += new System.EventHandler(this.btnBrowseMovieFolder_Click);
            // 
            // udMovieFrameRate
            // 
            this.udMovieFrameRate.Location = new System.Drawing.Point(116, 80);
            this.udMovieFrameRate.Maximum = new decimal(new int[] { 60, 0, 0, 0 });
            this.udMovieFrameRate.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
            this.udMovieFrameRate.Name = "udMovieFrameRate";
            this.udMovieFrameRate.Size = new System.Drawing.Size(60, 20);
            this.udMovieFrameRate.TabIndex = 2;
            this.udMovieFrameRate.Value = new decimal(new int[] { 15, 0, 0, 0 });
            this.udMovieFrameRate.ValueChanged += new System.EventHandler(this.udMovieFrameRate_ValueChanged);
            // 
            // txtMovieFolder
            // 
            this.txtMovieFolder.Location = new System.Drawing.Point(20, 24);
            this.txtMovieFolder.Name = "txtMovieFolder";
            this.txtMovieFolder.ReadOnly = true;
            this.txtMovieFolder.Size = new System.Drawing.Size(396, 20);
            this.txtMovieFolder.TabIndex = 0;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(8, 84);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(94, 13);
            this.label4.TabIndex = 1;
            this.label4.Text = "Movie Frame Rate";
            // 
            // label7
            // 
            this.label7.Location = new System.Drawing.Point(8, 8);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(168, 20);
            this.label7.TabIndex = 2;
            this.label7.Text = "Movie Folder";
            // 
            // grpMovieSize
            // 
            this.grpMovieSize.Controls.Add(this.udMovieHeight);
            this.grpMovieSize.Controls.Add(this.udMovieWidth);
            this.grpMovieSize.Controls.Add(this.label6);
            this.grpMovieSize.Controls.Add(this.label5);
            this.grpMovieSize.Controls.Add(this.rdoMovieCustomSize);
            this.grpMovieSize.Controls.Add(this.rdoMovieUseWindowSize);
            this.grpMovieSize.Location = new System.Drawing.Point(8, 108);
            this.grpMovieSize.Name = "grpMovieSize";
            this.grpMovieSize.Size = new System.Drawing.Size(200, 112);
            this.grpMovieSize.TabIndex = 0;
            this.grpMovieSize.TabStop = false;
            this.grpMovieSize.Text = "Size";
            // 
            // udMovieHeight
            // 
            this.udMovieHeight.Enabled = false;
            this.udMovieHeight.Location = new System.Drawing.Point(80, 80);
            this.udMovieHeight.Maximum = new decimal(new int[] { 10000, 0, 0, 0 });
            this.udMovieHeight.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
            this.udMovieHeight.Name = "udMovieHeight";
            this.udMovieHeight.Size = new System.Drawing.Size(68, 20);
            this.udMovieHeight.TabIndex = 5;
            this.udMovieHeight.Value = new decimal(new int[] { 240, 0, 0, 0 });
            this.udMovieHeight.ValueChanged += new System.EventHandler(this.udMovieHeight_ValueChanged);
            // 
            // udMovieWidth
            // 
            this.udMovieWidth.Enabled = false;
            this.udMovieWidth.Location = new System.Drawing.Point(80, 56);
            this.udMovieWidth.Maximum = new decimal(new int[] { 10000, 0, 0, 0 });
            this.udMovieWidth.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
            this.udMovieWidth.Name = "udMovieWidth";
            this.udMovieWidth.Size = new System.Drawing.Size(68, 20);
            this.udMovieWidth.TabIndex = 4;
            this.udMovieWidth.Value = new decimal(new int[] { 320, 0, 0, 0 });
            this.udMovieWidth.ValueChanged += new System.EventHandler(this.udMovieWidth_ValueChanged);
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(32, 84);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(38, 13);
            this.label6.TabIndex = 3;
            this.label6.Text = "Height";
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(32, 60);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(35, 13);
            this.label5.TabIndex = 2;
            this.label5.Text = "Width";
            // 
            // rdoMovieCustomSize
            // 
            this.rdoMovieCustomSize.AutoSize = true;
            this.rdoMovieCustomSize.Location = new System.Drawing.Point(8, 36);
            this.rdoMovieCustomSize.Name = "rdoMovieCustomSize";
            this.rdoMovieCustomSize.Size = new System.Drawing.Size(83, 17);
            this.rdoMovieCustomSize.TabIndex = 1;
            this.rdoMovieCustomSize.Text = "Custom Size";
            this.rdoMovieCustomSize.UseVisualStyleBackColor = true;
            // 
            // rdoMovieUseWindowSize
            // 
            this.rdoMovieUseWindowSize.AutoSize = true;
            this.rdoMovieUseWindowSize.Checked = true;
            this.rdoMovieUseWindowSize.Location = new System.Drawing.Point(8, 16);
            this.rdoMovieUseWindowSize.Name = "rdoMovieUseWindowSize";
            this.rdoMovieUseWindowSize.Size = new System.Drawing.Size(109, 17);
            this.rdoMovieUseWindowSize.TabIndex = 0;
            this.rdoMovieUseWindowSize.TabStop = true;
            this.rdoMovieUseWindowSize.Text = "Use Window Size";
            this.rdoMovieUseWindowSize.UseVisualStyleBackColor = true;
            this.rdoMovieUseWindowSize.CheckedChanged += new System.EventHandler(this.rdoMovieUseWindowSize_CheckedChanged);
            // 
            // tabScreenshots
            // 
            this.tabScreenshots.BackColor = System.Drawing.SystemColors.ControlLight;
            this.tabScreenshots.Controls.Add(this.cboScreenShotFormat);
            this.tabScreenshots.Controls.Add(this.label11);
            this.tabScreenshots.Controls.Add(this.groupBox1);
            this.tabScreenshots.Controls.Add(this.txtScreenshotFolder);
            this.tabScreenshots.Controls.Add(this.label8);
            this.tabScreenshots.Controls.Add(this.btnBrowseScreenshotFolder);
            this.tabScreenshots.Location = new System.Drawing.Point(4, 22);
            this.tabScreenshots.Name = "tabScreenshots";
            this.tabScreenshots.Size = new System.Drawing.Size(464, 266);
            this.tabScreenshots.TabIndex = 3;
            this.tabScreenshots.Text = "Screenshots";
            this.tabScreenshots.UseVisualStyleBackColor = true;
            // 
            // cboScreenShotFormat
            // 
            this.cboScreenShotFormat.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboScreenShotFormat.FormattingEnabled = true;
            this.cboScreenShotFormat.Items.AddRange(new object[] {
            "bmp",
            "jpg",
            "png",
            "tif"});
            this.cboScreenShotFormat.Location = new System.Drawing.Point(116, 56);
            this.cboScreenShotFormat.Name = "cboScreenShotFormat";
            this.cboScreenShotFormat.Size = new System.Drawing.Size(100, 21);
            this.cboScreenShotFormat.TabIndex = 6;
            this.cboScreenShotFormat.SelectedIndexChanged += new System.EventHandler(this.cboScreenShotFormat_SelectedIndexChanged);
            // 
            // label11
            // 
            this.label11.Location = new System.Drawing.Point(8, 60);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(104, 20);
            this.label11.TabIndex = 7;
            this.label11.Text = "Image Format";
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.udScreenShotHeight);
            this.groupBox1.Controls.Add(this.udScreenShotWidth);
            this.groupBox1.Controls.Add(this.label9);
            this.groupBox1.Controls.Add(this.label10);
            this.groupBox1.Controls.Add(this.rdoScreenShotCustomSize);
            this.groupBox1.Controls.Add(this.rdoScreenShotUseWindowSize);
            this.groupBox1.Location = new System.Drawing.Point(8, 84);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(200, 112);
            this.groupBox1.TabIndex = 6;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Size";
            // 
            // udScreenShotHeight
            // 
            this.udScreenShotHeight.Enabled = false;
            this.udScreenShotHeight.Location = new System.Drawing.Point(80, 80);
            this.udScreenShotHeight.Maximum = new decimal(new int[] { 10000, 0, 0, 0 });
            this.udScreenShotHeight.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
            this.udScreenShotHeight.Name = "udScreenShotHeight";
            this.udScreenShotHeight.Size = new System.Drawing.Size(68, 20);
            this.udScreenShotHeight.TabIndex = 5;
            this.udScreenShotHeight.Value = new decimal(new int[] { 480, 0, 0, 0 });
            this.udScreenShotHeight.ValueChanged += new System.EventHandler(this.udScreenShotHeight_ValueChanged);
            // 
            // udScreenShotWidth
            // 
            this.udScreenShotWidth.Enabled = false;
            this.udScreenShotWidth.Location = new System.Drawing.Point(80, 56);
            this.udScreenShotWidth.Maximum = new decimal(new int[] { 10000, 0, 0, 0 });
            this.udScreenShotWidth.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
            this.udScreenShotWidth.Name = "udScreenShotWidth";
            this.udScreenShotWidth.Size = new System.Drawing.Size(68, 20);
            this.udScreenShotWidth.TabIndex = 4;
            this.udScreenShotWidth.Value = new decimal(new int[] { 640, 0, 0, 0 });
            this.udScreenShotWidth.ValueChanged += new System.EventHandler(this.udScreenShotWidth_ValueChanged);
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Location = new System.Drawing.Point(32, 84);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(38, 13);
            this.label9.TabIndex = 3;
            this.label9.Text = "Height";
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Location = new System.Drawing.Point(32, 60);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(35, 13);
            this.label10.TabIndex = 2;
            this.label10.Text = "Width";
            // 
            // rdoScreenShotCustomSize
            // 
            this.rdoScreenShotCustomSize.AutoSize = true;
            this.rdoScreenShotCustomSize.Location = new System.Drawing.Point(8, 36);
            this.rdoScreenShotCustomSize.Name = "rdoScreenShotCustomSize";
            this.rdoScreenShotCustomSize.Size = new System.Drawing.Size(83, 17);
            this.rdoScreenShotCustomSize.TabIndex = 1;
            this.rdoScreenShotCustomSize.Text = "Custom Size";
            this.rdoScreenShotCustomSize.UseVisualStyleBackColor = true;
            // 
            // rdoScreenShotUseWindowSize
            // 
            this.rdoScreenShotUseWindowSize.AutoSize = true;
            this.rdoScreenShotUseWindowSize.Checked = true;
            this.rdoScreenShotUseWindowSize.Location = new System.Drawing.Point(8, 16);
            this.rdoScreenShotUseWindowSize.Name = "rdoScreenShotUseWindowSize";
            this.rdoScreenShotUseWindowSize.Size = new System.Drawing.Size(109, 17);
            this.rdoScreenShotUseWindowSize.TabIndex = 0;
            this.rdoScreenShotUseWindowSize.TabStop = true;
            this.rdoScreenShotUseWindowSize.Text = "Use Window Size";
            this.rdoScreenShotUseWindowSize.UseVisualStyleBackColor = true;
            this.rdoScreenShotUseWindowSize.CheckedChanged += new System.EventHandler(this.rdoScreenShotUseWindowSize_CheckedChanged);
            // 
            // txtScreenshotFolder
            // 
            this.txtScreenshotFolder.Location = new System.Drawing.Point(20, 24);
            this.txtScreenshotFolder.Name = "txtScreenshotFolder";
            this.txtScreenshotFolder.ReadOnly = true;
            this.txtScreenshotFolder.Size = new System.Drawing.Size(396, 20);
            this.txtScreenshotFolder.TabIndex = 3;
            // 
            // label8
            // 
            this.label8.Location = new System.Drawing.Point(8, 8);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(168, 20);
            this.label8.TabIndex = 5;
            this.label8.Text = "Screenshot Folder";
            // 
            // btnBrowseScreenshotFolder
            // 
            this.btnBrowseScreenshotFolder.Image = global::ZalroFen.Properties.Resources.Open_16;
            this.btnBrowseScreenshotFolder.Location = new System.Drawing.Point(420, 20);
            this.btnBrowseScreenshotFolder.Name = "btnBrowseScreenshotFolder";
            this.btnBrowseScreenshotFolder.Size = new System.Drawing.Size(28, 28);
            this.btnBrowseScreenshotFolder.TabIndex = 4;
            this.ToolTips.SetToolTip(this.btnBrowseScreenshotFolder, "Browse");
            this.btnBrowseScreenshotFolder.UseVisualStyleBackColor = true;
            this.btnBrowseScreenshotFolder.Click += new System.EventHandler(this.btnBrowseScreenshotFolder_Click);
            // 
            // btnOK
            // 
            this.btnOK.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
            this.btnOK.Location = new System.Drawing.Point(120, 297);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(75, 23);
            this.btnOK.TabIndex = 1;
            this.btnOK.Text = "OK";
            this.btnOK.UseVisualStyleBackColor = true;
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // btnApply
            // 
            this.btnApply.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
            this.btnApply.Enabled = false;
            this.btnApply.Location = new System.Drawing.Point(280, 297);
            this.btnApply.Name = "btnApply";
            this.btnApply.Size = new System.Drawing.Size(75, 23);
            this.btnApply.TabIndex = 2;
            this.btnApply.Text = "Apply";
            this.btnApply.UseVisualStyleBackColor = true;
            this.btnApply.Click += new System.EventHandler(this.btnApply_Click);
            // 
            // btnClose
            // 
            this.btnClose.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
            this.btnClose.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnClose.Location = new System.Drawing.Point(200, 297);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(75, 23);
            this.btnClose.TabIndex = 3;
            this.btnClose.Text = "Close";
            this.btnClose.UseVisualStyleBackColor = true;
            // 
            // OptionsDialog
            // 
            this.AcceptButton = this.btnOK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnClose;
            this.ClientSize = new System.Drawing.Size(474, 325);
            this.Controls.Add(this.btnClose);
            this.Controls.Add(this.btnApply);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.Tabs);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "OptionsDialog";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Scenario 3D Preferences";
            this.Tabs.ResumeLayout(false);
            this.tabNavigation.ResumeLayout(false);
            this.grpNavSpeed.ResumeLayout(false);
            this.grpNavSpeed.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.trkFlyToSpeed)).EndInit();
            this.tabMovies.ResumeLayout(false);
            this.tabMovies.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.udMovieFrameRate)).EndInit();
            this.grpMovieSize.ResumeLayout(false);
            this.grpMovieSize.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.udMovieHeight)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.udMovieWidth)).EndInit();
            this.tabScreenshots.ResumeLayout(false);
            this.tabScreenshots.PerformLayout();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.udScreenShotHeight)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.udScreenShotWidth)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion
    }
}
