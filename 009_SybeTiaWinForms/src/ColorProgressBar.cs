/*
 * Draws a horizontal progress bar whose track is split into coloured ranges. OnPaint makes two
 * passes of FillWithBgColour over RangeColors. The first pass paints each range and each gap
 * between ranges as a translucent fill, with an opaque strip Separator pixels high along the
 * bottom. The second pass paints opaque bars from each range's start up to the current value, and
 * the border is drawn last. Minimum, Maximum and Value keep min ≤ val ≤ max with max > min ≥ 0, so
 * the pixel-per-unit divisions never divide by zero.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace SybeTia.WinForms
{
    public partial class ColorProgressBar : UserControl
    {
        /// <summary>
        /// Ranges are read in list order, and each gap is taken to end at the next entry's Minimum,
        /// so entries should ascend. An empty list gets one range covering the whole scale in
        /// ForeColor on the first paint, and that range stays in the list.
        /// </summary>
        public List<RangeColor> RangeColors = new List<RangeColor>();
        private double max = 100, min, val;
        private Color defaultColor = Color.YellowGreen;


        public ColorProgressBar()
        {
            InitializeComponent();
            Separator = 2;
            Alpha = 50;
        }

        #region Properties

        public Color DefaultColor { get; set; }
        /// <summary>
        /// Opacity from 0 to 255 of the translucent fills; the DefaultValue attributes match the
        /// constructor's values, so the designer does not serialize them when unchanged.
        /// </summary>
        [DefaultValue(50)]
        public byte Alpha { get; set; }

        /// <summary>
        /// Height in pixels of the opaque strip along the bottom edge; the white highlight line is
        /// drawn just above it.
        /// </summary>
        [DefaultValue(2)]
        public int Separator { get; set; }

        public double Minimum
        {
            get { return min; }
            // A negative value becomes 0, and a value at or above the maximum is ignored, so max
            // stays above min; the current value is pulled up if it now lies below.
            set
            {
                if (value < 0)
                    min = 0;
                else if (value < max)
                    min = value;
                if (val < min)
                    val = min;
                Invalidate();
            }
        }

        public double Maximum
        {
            get { return max; }
            set
            {
                // A value at or below the minimum leaves the maximum unchanged, as the minimum
                // does, so the range never becomes zero.
                if (value > min)
                    max = value;
                if (val > max)
                    val = max;
                Invalidate();
            }
        }

        public double Value
        {
            get { return val; }
            set
            {
                double prev = val;
                if (value < min)
                    val = min;
                else
                {
                    if (value > max)
                        val = max;
                    else
                        val = value;
                }

                // Only the strip between the old and new bar ends is repainted. Example: width
                // 200, range 0..100, value going from 30 to 60 gives an old end of 60 px and a new
                // end of 120 px, so the region is X 58, width 62.
                float f;
                Rectangle newSize = ClientRectangle;
                Rectangle prevSize = ClientRectangle;
                f = ((float)(val - min) / (float)(max - min));
                newSize.Width = (int)Math.Ceiling((double)(newSize.Width * f));
                f = ((float)(prev - min) / (float)(max - min));
                prevSize.Width = (int)(prevSize.Width * f);

                Rectangle updatedRegion = new Rectangle();
                // When the bar shrinks, the region starts at the new end. Example: 60 to 30 on the
                // same 200 px bar gives X 60, width 62. The two extra pixels widen the region past
                // the rounded ends.
                if (newSize.Width > prevSize.Width)
                {
                    updatedRegion.X = prevSize.Size.Width - 2;
                    updatedRegion.Width = newSize.Width - prevSize.Width + 2;
                }
                else
                {
                    updatedRegion.X = newSize.Size.Width;
                    updatedRegion.Width = prevSize.Width - newSize.Width + 2;
                }

                updatedRegion.Height = Height;

                Invalidate(updatedRegion);
            }
        }
        #endregion

        #region Standard drawings

        protected override void OnResize(EventArgs e)
        {
            Invalidate();
            base.OnResize(e);
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            Graphics g = e.Graphics;


            // The background pass runs first so the opaque value bars of the second pass cover it;
            // the border comes after both so no bar hides it.
            FillWithBgColour(g, true);
            
            FillWithBgColour(g, false);

            Draw3DBorder(g);

            base.OnPaint(e);
        }

        protected void FillWithBgColour(Graphics g, bool DrawBg)
        {
            // Top of the bottom strip. Rectangles moved here keep the full client height and are
            // clipped at the bottom edge, leaving Separator pixels visible.
            int startPoint = ClientRectangle.Bottom - Separator;
            Rectangle recFill = new Rectangle();
            int knownPoint = 0;
            Rectangle recDraw = new Rectangle();
            // Pixels per unit of scale; for example, 200 px over 0..100 gives 2.
            double multiplier = Width / ((double)max - (double)min);
           
            recFill = recDraw = ClientRectangle;

            if (RangeColors.Count < 1)
            {
                RangeColor x = new RangeColor();
                x.Minimum = min;
                x.Maximum = max;
                x.BarColor = ForeColor;
                RangeColors.Add(x);
            }
            foreach (RangeColor range in RangeColors)
            {
                double valx;
                try
                {
                    // The gap after this range ends at the next range's Minimum; for the last
                    // range the index is out of bounds, and the catch uses Maximum instead.
                    valx = RangeColors[RangeColors.IndexOf(range) + 1].Minimum;
                }
                catch { valx = Maximum; }

                if (DrawBg)
                {
                    recDraw.Y = startPoint;
                    // Only a positive gap between this range's end and the next start is painted,
                    // in faded ForeColor with its own opaque bottom strip.
                    if (valx > range.Maximum)
                    {
                        recFill.X = recDraw.X = (int)Math.Ceiling((range.Maximum - min) * multiplier);
                        recFill.Width = recDraw.Width = (int)((valx - range.Maximum) * multiplier);
                        using (SolidBrush b = new SolidBrush(Color.FromArgb(  // Blednejsi pozadi 
                            Alpha, ForeColor)))
                            g.FillRectangle(b, recFill);
                        recDraw.Y = startPoint;      // Tenka cara
                        using (SolidBrush b = new SolidBrush(ForeColor))
                            g.FillRectangle(b, recDraw);
                        Console.WriteLine("prvni - " + (recFill.X + recFill.Width).ToString());
                        knownPoint = recFill.Width + recFill.X;
                    }

                    recFill.X = recDraw.X = (int)((range.Minimum - min) * multiplier);
                    // If rounding puts this range's start one pixel inside the last gap fill, the
                    // translucent fill starts at the gap's end instead, so the two translucent
                    // fills do not overlap; the opaque strip keeps the rounded X.
                    if (knownPoint - 1 == recFill.X)
                        recFill.X = knownPoint;

                    Console.WriteLine("druhy - " + recFill.X.ToString());

                    // Width is rounded up from the range's full span. Example: range 20..50 at 2
                    // px per unit gives X 40, width 60.
                    recFill.Width = recDraw.Width = (int)Math.Ceiling((range.Maximum - range.Minimum) * multiplier);
                    using (SolidBrush b = new SolidBrush(Color.FromArgb(
                        Alpha, range.BarColor)))
                        g.FillRectangle(b, recFill);

                    using (SolidBrush b = new SolidBrush(range.BarColor))
                        g.FillRectangle(b, recDraw);
                    
                }
                else
                {
                    // In the value pass, the gap after a range is filled with opaque ForeColor,
                    // capped at the current value.
                    if (valx > range.Maximum)
                    {
                        if(val < valx)                    // Aby tenka cara nepreskakovala (vpravo pres Label)
                            valx = val;
                        recFill.X = (int)((range.Maximum - min) * multiplier);
                        recFill.Width = (int)Math.Ceiling((valx - range.Maximum) *multiplier);
                        using (SolidBrush b = new SolidBrush(ForeColor))
                            g.FillRectangle(b, recFill);
                    }
                    // The range's own bar runs from its start to the value, capped at the range's
                    // end. Example: range 20..50, value 35, 2 px per unit gives X 40, width 30.
                    if (val < range.Maximum)
                        valx = val;
                    else
                        valx = range.Maximum;
                    recFill.X = (int)((range.Minimum - min) * multiplier);
                    recFill.Width = (int)Math.Ceiling((valx - range.Minimum) * multiplier);
                    using (SolidBrush b = new SolidBrush(range.BarColor))
                        g.FillRectangle(b, recFill);
                }
            }
            
            // Drawn after all ranges, so the 2 px white line sits on top of the fills, just above
            // the bottom strip.
            using (Pen p = new Pen(Brushes.White, 2))
                g.DrawLine(p, 
                    new Point(0, startPoint - 2), new Point(Width, startPoint - 2));     // Horni odlesk na tmavo
            
        }

        /// <summary>
        /// Dark grey on top and left and white on bottom and right give a sunken edge; PenWidth,
        /// the 1 px width of the stock white pen, keeps the right and bottom lines inside the
        /// client area.
        /// </summary>
        private void Draw3DBorder(Graphics g)
        {
            int PenWidth = (int)Pens.White.Width;

            g.DrawLine(Pens.DarkGray, new Point(ClientRectangle.Left, ClientRectangle.Top),
                                            new Point(ClientRectangle.Width - PenWidth, ClientRectangle.Top));
            g.DrawLine(Pens.DarkGray, new Point(ClientRectangle.Left, ClientRectangle.Top),
                                            new Point(ClientRectangle.Left, ClientRectangle.Height - PenWidth));
            g.DrawLine(Pens.White, new Point(ClientRectangle.Left, ClientRectangle.Height - PenWidth),
                                            new Point(ClientRectangle.Width - PenWidth, ClientRectangle.Height - PenWidth));
            g.DrawLine(Pens.White, new Point(ClientRectangle.Width - PenWidth, ClientRectangle.Top),
                                           new Point(ClientRectangle.Width - PenWidth, ClientRectangle.Height - PenWidth));
        }
        #endregion

    }

}
