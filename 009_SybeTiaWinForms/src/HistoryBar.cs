using System;
using System.Windows.Forms;
using System.Drawing;
using System.ComponentModel;

namespace SybeTia.WinForms
{
    /// <summary>
    /// Implements a simple bar graph that is useful for showing streaming history.
    /// </summary>
    public partial class HistoryBar : UserControl
    {
        private double[] history;
        private Pen     barPen;
        private Pen     lastBarPen;
        private Pen     upperWarnningPen;
        private Pen     lowerWarnningPen;
        private Pen     interpolatedPen;

        /// <summary>
        /// The history values to draw.
        /// </summary>
        [RefreshProperties(RefreshProperties.Repaint)]
        public double[] History
        {
            get {return this.history;}
            // Only assigning a new array repaints; changing elements in place needs an explicit
            // Invalidate.
            set {this.history = value; this.Invalidate();}
        }

        /// <summary>
        /// Used to indicate which values are interpolated rather than actual readings.
        /// </summary>
        public bool[] Interpolated { get; set; }

        /// <summary>
        /// The maximum value of the bar.
        /// </summary>
        [RefreshProperties(RefreshProperties.Repaint)]
        [DefaultValue(200)]
        public int Max { get; set; }

        /// <summary>
        /// The minimum value of the bar.
        /// </summary>
        [DefaultValue(0)]
        [RefreshProperties(RefreshProperties.Repaint)]
        public int Min { get; set; }

        /// <summary>
        /// The point the turns the upper warnning color on.
        /// </summary>
        [DefaultValue(150)]
        public int UpperWarning { get; set; }

        /// <summary>
        /// The point the turns the lower warnning color on.
        /// </summary>
        [DefaultValue(30)]
        public int LowerWarning { get; set; }
        
        /// <summary>
        /// The color of the normal bars.
        /// </summary>
        [DefaultValue(typeof(Color),"Orange")]
        public Color BarColor { get; set; }

        /// <summary>
        /// The color of the final bar in the list.
        /// </summary>
        [DefaultValue(typeof(Color),"Red")]
        public Color LastBarColor { get; set; }

        /// <summary>
        /// The color of the warning grid lines.
        /// </summary>
        [DefaultValue(typeof(Color),"Silver")]
        public Color WarningGridColor { get; set; }

        /// <summary>
        /// The color of the upper warning region.
        /// </summary>
        [DefaultValue(typeof(Color),"Red")]
        public Color UpperWarningColor { get; set; }

        /// <summary>
        /// The color of the lower warning region.
        /// </summary>
        [DefaultValue(typeof(Color),"Red")]
        public Color LowerWarningColor { get; set; }

        /// <summary>
        /// The color of the interpolated bar.
        /// </summary>
        [DefaultValue(typeof(Color), "LightGray")]
        public Color InterpolatedBarColor { get; set; }

        /// <summary>
        /// The background color of the control.
        /// </summary>
        [DefaultValue(typeof(Color),"Control")]
        public Color BackgroundColor
        {
            get { return this.BackColor; }
            set { this.BackColor = value; this.Invalidate();}
        }

        /// <summary>
        /// The width of the last bar in the list.
        /// </summary>
        [DefaultValue(0)]
        public int LastBarWidth { get; set; }
        
        /// <summary>
        /// The gap between the last bar and the others.
        /// </summary>
        [DefaultValue(0)]
        public int LastBarGap {get; set; }

        /// <summary>
        /// If true, the last value is the first value that appears.
        /// </summary>
        [DefaultValue(true)]
        public bool LastValueIsFirst {get;set;}

        ///<summary>
        /// Creates a history bar.
        ///</summary>
        public HistoryBar()
        {
            InitializeComponent();

            //default values for the display
            this.Min = 0;
            // These values match the DefaultValue attributes, so the designer leaves unchanged
            // properties out of generated code.
            this.Max = 200;
            this.LowerWarning = 30;
            this.UpperWarning = 150;
            this.BarColor = Color.Orange;
            this.LastBarColor = Color.Red;
            this.UpperWarningColor = Color.Red;
            this.LowerWarningColor = Color.Red;
            this.WarningGridColor = Color.Silver;
            this.InterpolatedBarColor = Color.LightGray;
            this.LastBarWidth = 0;
            this.LastBarGap = 0;
            this.LastValueIsFirst = true;

            // start it with some history so that it charts something
            Random r = new Random();
            // The chart starts with 50 random samples in Min up to Max so it shows something until
            // History is set.
            this.history = new double[50];
            for (int i = 0; i < this.history.Length; i++)
            { this.history[i] = r.Next(this.Min, this.Max); }
        }

        /// <summary>
        /// Draws one bar on the chart.
        /// </summary>
        private void DrawBar(Graphics gr, int xpos, int width, int val, bool isLastBar, bool isInterpolated)
        {
            // The x position is measured from the right edge, so index 0 is drawn at the right.
            // For example width 321 turns xpos 3 into 318.
            if (LastValueIsFirst) { xpos = Width - xpos; }
            int v, uw;
            Pen p;
            // Integer scaling, so Max must differ from Min. For example height 100, Min 0, Max 200
            // and val 150 give v 75, and the default UpperWarning 150 gives uw 75.
            uw = Size.Height * (UpperWarning - Min) / (Max - Min);
            v = Size.Height * (val - Min) / (Max - Min);
            // The last bar uses its own pen over its full height and ignores the warning
            // thresholds.
            if (isLastBar)
            {
                if (isInterpolated) { p = interpolatedPen; } else { p = lastBarPen; }
                gr.DrawLine(p, xpos, Size.Height, xpos, Size.Height - v);
            }
            else if (val > UpperWarning)
            {
                // Above the upper warning, only the part above the threshold line takes the
                // warning pen; the part below it keeps the normal bar pen.
                if (isInterpolated) { p = interpolatedPen; } else { p = upperWarnningPen; }
                gr.DrawLine(p, xpos, Size.Height - v, xpos, Size.Height - uw);
                if (isInterpolated) { p = interpolatedPen; } else { p = barPen; }
                gr.DrawLine(p, xpos, Size.Height - uw, xpos, Size.Height);
            }
            else if (val < LowerWarning)
            {
                // Below the lower warning, the whole bar takes the warning pen.
                if (isInterpolated) { p = interpolatedPen; } else { p = lowerWarnningPen; }
                gr.DrawLine(p, xpos, Size.Height, xpos, Size.Height - v);
            }
            else
            {
                if (isInterpolated) { p = interpolatedPen; } else { p = barPen; }
                gr.DrawLine(p, xpos, Size.Height, xpos, Size.Height - v);
            }
        }
        
        /// <summary>
        /// The empty override stops the control erasing itself before OnPaint.
        /// </summary>
        protected override void OnPaintBackground(PaintEventArgs e)
        {
            //do not erase the background, causes flicker
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            // The background is filled here instead, inside the buffered paint, so the erase and
            // the bars reach the screen together.
            base.OnPaintBackground(e);

            // draw the warnning grid
            using (Pen gridPen = new Pen(WarningGridColor, 1.0f))
                e.Graphics.DrawLine(gridPen, 0, Size.Height - (Size.Height * (LowerWarning - Min) / (Max - Min)), Size.Width, Size.Height - (Size.Height * (LowerWarning - Min) / (Max - Min)));
            // Grid lines use the same integer scaling as the bars. With height 100 and the
            // defaults, the lower line is at y 85 and the upper at y 25.
            using (Pen gridPen = new Pen(WarningGridColor, 1.0f))
                e.Graphics.DrawLine(gridPen, 0, Size.Height - (Size.Height * (UpperWarning - Min) / (Max - Min)), Size.Width, Size.Height - (Size.Height * (UpperWarning - Min) / (Max - Min)));

            // Calculate the number of samples that are in the display
            int normalBarsWidth = Width - LastBarWidth - LastBarGap;
            int numHistorySamples;
            if (LastBarWidth > 0)
            {
                // When a last bar is shown, the final entry is drawn on its own and left out of
                // the normal bars. History must not be null here.
                numHistorySamples = history.Length - 1;
            }
            else
            {
                numHistorySamples = history.Length;
            }

            // Calculate the pitch (bar + gap in pixels)
            int barSize = (int)Math.Ceiling((double)normalBarsWidth / numHistorySamples);
            // A bar is at least one pixel wide. For example width 321 with 50 samples gives
            // Ceiling(6.42), which is 7.
            if (barSize < 1) { barSize = 1; }
            
            // prepare some pens to draw it
            barPen = new Pen(BarColor, (float)barSize);
            lastBarPen = new Pen(LastBarColor, (float)LastBarWidth);
            upperWarnningPen = new Pen(UpperWarningColor, (float)barSize);
            lowerWarnningPen = new Pen(LowerWarningColor, (float)barSize);
            interpolatedPen = new Pen(InterpolatedBarColor, (float)barSize);

            // draw the bars on the chart
            for (int i=0; i < numHistorySamples; i++)
            {
                // NaN entries are skipped and leave a gap.
                if (!double.IsNaN(history[i]))
                {
                    // When set, Interpolated needs at least as many entries as History, since it
                    // is indexed with the same i.
                    if (this.Interpolated!=null)
                    {
                        // Each bar is centered in its slot. For example i 0, width 321 and 50
                        // samples give x 3.
                        DrawBar(e.Graphics, (int)((0.5 + i) * normalBarsWidth / numHistorySamples), barSize, (int)history[i], false, this.Interpolated[i]);
                    }
                    else
                    {
                        DrawBar(e.Graphics, (int)((0.5 + i) * normalBarsWidth / numHistorySamples), barSize, (int)history[i], false, false);
                    }
                }
            }

            // draw the last bar of the chart
            if (this.LastBarWidth > 0 && (this.history.Length > 0))
            {
                if (this.history.Length > 0)
                {
                    if (!double.IsNaN(history[this.history.Length - 1]))
                    {
                        if (Interpolated != null)
                        {
                            // The last bar is centered in its reserved strip at the right edge.
                            // With LastValueIsFirst it is mirrored to LastBarWidth / 2 from the
                            // left.
                            DrawBar(e.Graphics, (this.Width - (LastBarWidth / 2)), LastBarWidth, (int)history[this.history.Length - 1], true, Interpolated[this.history.Length - 1]);
                        }
                        else
                        {
                            DrawBar(e.Graphics, (this.Width - (LastBarWidth / 2)), LastBarWidth, (int)history[this.history.Length - 1], true, false);
                        }
                    }
                }
            }

            // The pens are made anew on every paint, so they are released here.
            barPen.Dispose();
            lastBarPen.Dispose();
            upperWarnningPen.Dispose();
            lowerWarnningPen.Dispose();
            interpolatedPen.Dispose();
        }
    }
}
