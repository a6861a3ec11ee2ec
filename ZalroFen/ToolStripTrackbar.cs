using System.Drawing;
using System.Windows.Forms;
using System;

namespace ZalroFen
{
    /// <summary>
    /// Small trackbar that can be added to a toolbar or toolstrip.
    /// </summary>
    public class ToolStripTrackbar : ToolStripControlHost
    {
        FlowLayoutPanel panel;
        Label label;
        TrackBar trackBar;

        /// <summary>
        /// The control hosts a flow panel that holds a label followed by the trackbar, and both
        /// start at fixed sizes.
        /// </summary>
        public ToolStripTrackbar()
            : base(new FlowLayoutPanel())
        {
            this.Size = new Size(80, 20);

            // The hosted control is the panel passed to the base constructor, so this cast always
            // succeeds.
            panel = (FlowLayoutPanel)this.Control;
            panel.BackColor = Color.Transparent;

            label = new Label();
            label.AutoSize = false;
            label.TextAlign = ContentAlignment.MiddleLeft;
            label.Size = new Size(10, 20);
            label.BackColor = Color.Transparent;

            trackBar = new TrackBar();
            trackBar.ValueChanged += new EventHandler(trackBar_ValueChanged);
            trackBar.AutoSize = false;
            trackBar.Size = new Size(80, 20);

            panel.Controls.Add(label);
            panel.Controls.Add(trackBar);
        }

        /// <summary>
        /// Gets or sets the minimum value.
        /// </summary>
        /// <value>Minimum value.</value>
        public int Minimum
        {
            get { return trackBar.Minimum; }
            set { trackBar.Minimum = value; }
        }

        /// <summary>
        /// Gets or sets the maximum value.
        /// </summary>
        /// <value>Maximum value.</value>
        public int Maximum
        {
            get { return trackBar.Maximum; }
            set { trackBar.Maximum = value; }
        }

        /// <summary>
        /// Gets or sets the current value.
        /// </summary>
        /// <value>The current value.</value>
        public int Value
        {
            get { return trackBar.Value; }
            set { trackBar.Value = value; }
        }

        /// <summary>
        /// Gets or sets the label to display.
        /// </summary>
        /// <value>The label.</value>
        public string Label
        {
            get { return label.Text; }
            // The label is widened to the measured text width rounded up plus a 10 pixel margin,
            // so a 41.2 pixel string gives a width of 52.
            set
            {
                // Measure the size of the text to set the label width dynamically.
                Graphics G = label.CreateGraphics();
                SizeF size = G.MeasureString(value, label.Font);
                G.Dispose();
                label.Width = (int)Math.Ceiling(size.Width) + 10;
                label.Text = value;
            }
        }

        /// <summary>
        /// Occurs when the value changes.
        /// </summary>
        public event EventHandler ValueChanged;

        /// <summary>
        /// Calls the ValueChanged event.
        /// </summary>
        /// <param name="e">Event paremeters.</param>
        protected virtual void OnValueChanged(EventArgs e)
        {
            // The event is raised only while a handler is attached.
            if (ValueChanged != null) ValueChanged(this, e);
        }

        /// <summary>
        /// Changes from the inner trackbar are passed on as this control's own ValueChanged event.
        /// </summary>
        private void trackBar_ValueChanged(object sender, EventArgs e)
        {
            OnValueChanged(e);
        }
    }
}
