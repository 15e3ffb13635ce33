using System;
using System.Drawing;
using System.Windows.Forms;

namespace SybeTia.WinForms
{
    public partial class ColorMapPanel : UserControl
    {
        private ColorMapType colorMapType;
        private int colorCount;
        private double colorMapPanelWidth;
        private int colorMapPanelHeight;
        /// <summary>
        /// Every color is drawn at this alpha, and no property exposes it.
        /// </summary>
        private byte alpha = 255;
        private int positionX;
        /// <summary>
        /// The strip starts one pixel in from the top, or from the left when vertical.
        /// </summary>
        private int positionY = 1;
        private double minimum = 0.0;
        private double maximum = 1.0;
        private bool isHorizontal = true;

        /// <summary>
        /// Gets or sets horizontal(true) or vertical(false) panel
        /// </summary>
        public bool IsHorizontal
        {
            get
            {
                return isHorizontal;
            }
            set
            {
                isHorizontal = value;
            }
        }

        /// <summary>
        /// Gets or sets Minimum value
        /// </summary>
        public double Minimum
        {
            get
            {
                return minimum;
            }
            set
            {
                minimum = value;
            }
        }

        /// <summary>
        /// Gets or sets Maximum value
        /// </summary>
        public double Maximum
        {
            get
            {
                return maximum;
            }
            set
            {
                maximum = value;
            }
        }

        /// <summary>
        /// The Width of ColormapPanel, or its height when vertical, as read at the last draw
        /// </summary>
        public double ColorMapPanelWidth
        {
            get
            {
                return colorMapPanelWidth;
            }
            set
            {
                colorMapPanelWidth = value;
            }
        }

        /// <summary>
        /// Gets or sets the number of Colors of Colormap
        /// </summary>
        public int ColorCount
        {
            get
            {
                return colorCount;
            }
            set
            {
                colorCount = value;
            }
        }

        /// <summary>
        /// Gets or sets type of colormap
        /// </summary>
        public ColorMapType ColorMapType
        {
            get
            {
                return colorMapType;
            }
            set
            {
                colorMapType = value;
            }
        }

        /// <summary>
        /// Initializes ColorMapPanel
        /// </summary>
        public ColorMapPanel()
        {
            InitializeComponent();
            colorMapPanelHeight = this.Height;
            colorMapPanelWidth = this.Width;
            // Double buffering together with the repaint on resize keeps the strip from
            // flickering.
            this.DoubleBuffered = true;
        }

        /// <summary>
        /// Method for window resize event
        /// </summary>
        protected override void OnResize(EventArgs e)
        {
            // Tile widths depend on the current width, so every resize repaints the whole strip.
            this.Invalidate();
            base.OnResize(e);
        }

        /// <summary>
        /// Method for Paint event
        /// </summary>
        protected override void OnPaint(PaintEventArgs e)
        {
            // With no colors nothing is drawn, which also keeps colorWidth from dividing by zero.
            if (colorCount > 0)
            {
                Graphics g = e.Graphics;
                CreateColormap(colorMapType, colorCount, minimum, maximum, alpha, g);
            }
            base.OnPaint(e);
        }

        /// <summary>
        /// Method for Creation of Colormap
        /// </summary>
        public void CreateColormap(ColorMapType colorMapType, int clrCount, double minimum, double maximum, byte alpha, Graphics g)
        {
            // Size is read again on every draw, because the control may have been resized since
            // construction. When vertical, the strip runs along the height, so the two swap.
            colorMapPanelHeight = isHorizontal ? this.Height : this.Width;
            colorMapPanelWidth = isHorizontal ? this.Width : this.Height;
            Color[] clrs = ColorMap.Create(colorMapType, clrCount, minimum, maximum, alpha);
            // If the width of the Panel is smaller than the color count, create panel with the width of the panel.
            if (colorMapPanelWidth < clrCount)
            {
                // Each color gets at least one pixel. For example width 100 with 256 colors draws
                // 100 colors one pixel wide.
                clrs = ColorMap.Create(colorMapType, (int)colorMapPanelWidth, minimum, maximum, alpha);
                clrCount = (int)colorMapPanelWidth;
            }
            // colorWidth may be fractional and positions are rounded. For example width 432 with
            // 10 colors gives 43.2, so tiles start at 0, 43, 86 and 130.
            double colorWidth = colorMapPanelWidth / clrCount;
            for (int i = 0; i < clrCount; i++)
            {
                positionX = (int)Math.Round(i * colorWidth, MidpointRounding.AwayFromZero);
                Rectangle rect;
                // Vertical layout swaps the coordinates of the same rectangle, so the control's
                // height, read above as the width, sets the step between colors.
                if (isHorizontal == true)
                { rect = new Rectangle(positionX, positionY, (int)colorWidth, colorMapPanelHeight); }
                else
                { rect = new Rectangle(positionY, positionX, colorMapPanelHeight, (int)colorWidth); }
                // The outline in the same color draws one pixel past the fill's right and bottom
                // edge, covering the gap left when colorWidth is truncated.
                using (Pen p = new Pen(clrs[i]))
                using (SolidBrush b = new SolidBrush(clrs[i]))
                {
                    g.FillRectangle(b, rect);
                    g.DrawRectangle(p, rect);
                }
            }
        }

        /// <summary>
        /// Method for Creation of Colormap the color scheme( the color order) relative to Width.
        /// </summary>
        private void CreateWidthColormap(ColorMapType colorMapType, int clrCount, double minimum, double maximum, byte alpha, Graphics g)
        {

        }
    }
}
