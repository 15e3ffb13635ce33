/*
 * Builds lookup tables of colors for numeric data. Generate samples a chosen curve at evenly
 * spaced points and stores the colors in a private buffer, and ToColor later maps a value back to
 * one entry of that buffer. Each curve is a public static function that takes an alpha and a
 * position, usually between 0 and 1. It returns a Color whose red, green and blue come from simple
 * or piecewise linear formulas scaled to 0..255. The static Create methods run Generate on a new
 * instance and return its array. ToColor reads Minimum and Maximum, which Generate does not set,
 * so callers set them to the generated range before looking up colors.
 */
using System;
using System.Drawing;

namespace SybeTia.WinForms
{
    /// <summary>
    /// Selects which curve Generate samples; any value outside these members is drawn with Autumn
    /// by the default branch.
    /// </summary>
    public enum ColorMapType
    {
        /// <summary>
        /// The old standard
        /// </summary>
        Autumn,
        Jet,
        Hot,
        Cold,
        Bone,
        Temperature,
        Hue,
        Winter,
        Pink,
        Gray,
    };
    /// <summary>
    /// Generate a color map for a given length.  After the color map is created,
    /// the color associated with a value is given by ToColor or the underlying buffer.
    /// ex. blueRed.ToColor(100)
    /// 
    /// See A COLOR GUIDE TO OCEANOGRAPHIC VECTOR FIELD ANALYSIS VISUALIZATION
    /// for more information.
    /// </summary>
    public class ColorMap
    {
        /// <summary>
        /// The minimum value in the color map.
        /// </summary>
        public Double Minimum { get; set; }
        /// <summary>
        /// The maximum value; must be greater than Minimum
        /// </summary>
        public Double Maximum { get; set; }
        /// <summary>
        /// Holds the colors from the most recent Generate call; it is null until Generate runs, so
        /// ToColor needs Generate to be called first.
        /// </summary>
        private Color[] buffer;

        //Generate the color map
        public static Color[] Create(ColorMapType colorScheme, int length, byte alpha)
        {
            // The instance exists only to fill its buffer; that buffer array is what the caller
            // gets back.
            ColorMap colorMap = new ColorMap();
            colorMap.Generate(colorScheme, length, alpha);
            return colorMap.buffer;
        }
        /// <summary>
        /// Same as the overload above, but the curve is sampled over minimum..maximum instead of
        /// 0..1, and those values are passed straight to the curve function as its x.
        /// </summary>
        public static Color[] Create(ColorMapType colorScheme, int length, double minimum, double maximum, byte alpha)
        {
            ColorMap colorMap = new ColorMap();
            colorMap.Generate(colorScheme, length, minimum, maximum, alpha);
            return colorMap.buffer;
        }
        /// <summary>
        /// Generates and returns a predefined color map.  We use the same colormaps used in Matlab.
        /// </summary>
        /// <param name="length">The number of elements in the colormap array.</param>
        /// <param name="colorScheme">The colormap to use.</param>
        public void Generate(ColorMapType colorScheme, int length, double minimum, double maximum, byte alpha)
        {
            // Each call replaces any earlier buffer; a length of zero gives an empty array and no
            // loop runs, while a negative length throws here.
            buffer = new Color[length];
            switch (colorScheme)
            {
                case ColorMapType.Jet:
                    for (int i = 0; i < buffer.Length; ++i)
                    {
                        // The step is (maximum - minimum) / length, so the last entry stops one
                        // step short of maximum: with 0..1 and length 4 the samples are 0, 0.25,
                        // 0.5 and 0.75.
                        double value = minimum + ((maximum - minimum) / (length) * i);
                        buffer[i] = Jet(alpha, value);
                    }
                    break;
                case ColorMapType.Hot:
                    for (int i = 0; i < buffer.Length; ++i)
                    {
                        double value = minimum + ((maximum - minimum) / (length) * i);
                        buffer[i] = Hot(alpha, value);
                    }
                    break;
                case ColorMapType.Cold:
                    for (int i = 0; i < buffer.Length; ++i)
                    {
                        double value = minimum + ((maximum - minimum) / (length) * i);
                        buffer[i] = Cold(alpha, value);
                    }
                    break;
                case ColorMapType.Bone:
                    for (int i = 0; i < buffer.Length; ++i)
                    {
                        double value = minimum + ((maximum - minimum) / (length) * i);
                        buffer[i] = Bone(alpha, value);
                    }
                    break;
                case ColorMapType.Temperature:
                    for (int i = 0; i < buffer.Length; ++i)
                    {
                        double value = minimum + ((maximum - minimum) / (length) * i);
                        buffer[i] = Temperature(alpha, value);
                    }
                    break;
                case ColorMapType.Hue:
                    for (int i = 0; i < buffer.Length; ++i)
                    {
                        double value = minimum + ((maximum - minimum) / (length) * i);
                        buffer[i] = Hue(alpha, value);
                    }
                    break;
                case ColorMapType.Autumn:
                    for (int i = 0; i < buffer.Length; ++i)
                    {
                        double value = minimum + ((maximum - minimum) / (length) * i);
                        buffer[i] = Autumn(alpha, value);
                    }
                    break;
                case ColorMapType.Winter:
                    for (int i = 0; i < buffer.Length; ++i)
                    {
                        double value = minimum + ((maximum - minimum) / (length) * i);
                        buffer[i] = Winter(alpha, value);
                    }
                    break;
                case ColorMapType.Pink:
                    for (int i = 0; i < buffer.Length; ++i)
                    {
                        double value = minimum + ((maximum - minimum) / (length) * i);
                        buffer[i] = Pink(alpha, value);
                    }
                    break;
                case ColorMapType.Gray:
                    for (int i = 0; i < buffer.Length; ++i)
                    {
                        double value = minimum + ((maximum - minimum) / (length) * i);
                        buffer[i] = Gray(alpha, value);
                    }
                    break;
                // Reached only for values that name no member of ColorMapType, and they get the
                // same Autumn colors as the Autumn case.
                default:
                    for (int i = 0; i < buffer.Length; ++i)
                    {
                        double value = minimum + ((maximum - minimum) / (length) * i);
                        buffer[i] = Autumn(alpha, value);
                    }
                    break;
            }
        }
        /// <summary>
        /// This doesn't create a color map per se, but it performs based on similar setting.
        /// For each point along a colormap there is corresponding "RelativePosition" on a 0..1
        /// range.
        /// </summary>
        /// <param name="colorScheme"></param>
        /// <param name="length"></param>
        public void Generate(ColorMapType colorScheme, int length, byte alpha)
        {
            // Samples over 0..1, so entry i holds the curve's color at i / length.
            Generate(colorScheme, length, 0, 1, alpha);
        }
        /// <summary>
        /// Returns a color for a given value
        /// </summary>
        /// <param name="value"></param>
        public Color ToColor(double value)
        {
            // Scales the value to an index from 0 to Length - 1 and truncates it; with Minimum 0,
            // Maximum 10 and 5 entries, value 5 gives 0.5 * 4 = 2, so buffer[2] is returned. The
            // value must lie within Minimum..Maximum for the index to fall inside the buffer.
            int i = (int)(((value - Minimum) / (Maximum - Minimum)) * (buffer.Length - 1));
            return buffer[i];
        }
        public static Color Autumn(byte alpha, double x)
        {
            byte red=0xFF;
            byte green=0x00;
            byte blue = 0x14;

            // Red and blue stay fixed and green rises with x, so x = 0.5 gives green 127 and the
            // colors run from red toward yellow.
            green = (byte)(x * 0xFF);

            return Color.FromArgb(alpha, red, green, blue);
        }
        public static Color Winter(byte alpha, double x)
        {
            byte red = 0x00;
            byte green = 0x00;
            byte blue = 120;

            // Red stays 0 and blue stays 120 while green rises with x, moving from dark blue
            // toward green.
            green = (byte)(x * 0xFF); 

            return Color.FromArgb(alpha, red, green, blue);
        }
        public static Color Pink(byte alpha, double x)
        {
            byte red = 0xF0;
            byte green = 0x00;
            byte blue = 0x78;

            green = (byte)(x * 0xFF);
            // Blue rises by half of green: at x = 1, green is 255 and blue is 120 + 127 = 247.
            blue += (byte)(green / 2);

            return Color.FromArgb(alpha, red, green, blue);
        }


        public static Color Gray(byte alpha, double x)
        {
            byte red = 0x00;
            byte green = 0x00;
            byte blue = 0x00;

            // All three channels get the same value, so x = 0.5 gives (127, 127, 127).
            red += (byte)(x * 0xFF);
            green += (byte)(x * 0xFF);
            blue += (byte)(x * 0xFF);

            return Color.FromArgb(alpha, red, green, blue);
        }
        public static Color Temperature(byte alpha, double temperature)
        {
            byte red = 0x00, green = 0x00, blue = 0x00;

            // Blue fades into green over the lower half and green fades into red over the upper
            // half; 511 is about 2 * 255, so each half covers the full 0..255 span. For example, x
            // = 0.25 gives green 127 and blue 127, and x = 0.75 gives red 127 and green 127.
            if (temperature < 0.5)
            {
                green =(byte)(511.0 * (temperature));
                blue = (byte)(0xFF - (511.0 * (temperature)));
            }
            else
            {
                red = (byte)(511.0 * (temperature - 0.5));
                green = (byte)(0xFF - (511.0 * (temperature - 0.5)));
            }

            return Color.FromArgb(alpha, red, green, blue);
        }
        public static Color Jet(byte alpha, double x)
        {
            /*
                       1 if 3/8 <= x < 5/8
                       4(x - 5/8) + 1 if 5/8 <= x < 7/8
                       0 if 7/8 <= x <= 1
              jet_b(x) = 0 if 0 <= x < 1/8
                       4x + 1/2 if 1/8 <= x < 3/8 
                       1 if 3/8 <= x < 5/8
                       -4(x - 7/8) if 5/8 <= x < 7/8
             jet_g(x) = 0 if 7/8 <= x  <= 1                     */
            double red = 0.0, blue = 0.0, green = 0.0;

            // Five linear pieces with breaks at eighths: dark blue at 0 (blue 0.5), full blue at
            // 1/8, cyan at 3/8, yellow at 5/8 and red at 7/8, fading to half red at 1. At x = 0.5
            // the result is red 0.5, green 1 and blue 0.5.
            if (x < 1.0 / 8.0)
            {
                blue = x * 4.0 + 1.0 / 2.0;
                green = 0.0;
                red = 0.0;
            }
            else if (x < 3.0 / 8.0)
            {
                green = x * 4.0 - 1.0 / 2.0;
                blue = 1.0;
                red = 0.0;
            }
            else if (x < 5.0 / 8.0)
            {
                red = x * 4.0 - 3.0 / 2.0;
                blue = -x * 4.0 + 5.0 / 2.0;
                green = 1.0;
            }
            else if (x < 7.0 / 8.0)
            {
                green = -x * 4.0 + 7.0 / 2.0;
                red = 1.0;
                blue = 0.0;
            }
            else
            {
                red = -x * 4.0 + 9.0 / 2.0;
                green = 0.0;
                blue = 0.0;
            }

            // Each component is multiplied by 255 and truncated by the byte cast, so 0.5 becomes
            // 127.
            return Color.FromArgb(alpha, (byte)(0xFF * red), (byte)(0xFF * green), (byte)(0xFF * blue));
        }

        public static Color Hot(byte alpha, double x)
        {
            /*hot_r(x) = 1     if 0.4 <= x <= 1
             hot_r(x) = x  5/2 if 0 <= x 2/5
             hot_g(x) = 1     if 0.8 <= x <= 1
             hot_g(x) = x  5/2 - 1 if 0.4 <= x < 0.8
             hot_b(x) = 1     if 0.8 <= x <= 1
             hot_b(x) = 5x - 4    if 0.8 <= x 
             hot_b(x) = 0         */
            double red = 0.0, green = 0.0, blue = 0.0;
            // Red ramps up first, then green, then blue: x = 0.2 gives red 0.5; x = 0.6 gives red
            // 1 and green 0.5; x = 0.9 gives red 1, green 1 and blue 0.5.
            if (x < (2.0 / 5.0))
            {
                red = x * 5.0 / 2.0;
            }
            else if ((x >= (2.0 / 5.0)) && (x < (4.0 / 5.0)))
            {
                red = 1;
                green = (x * 5.0 / 2.0 - 1.0);
            }
            else
            {
                red = 1;
                green = 1;
                blue = (5 * x - 4);
            }

            return Color.FromArgb(alpha, (byte)(0xFF * red), (byte)(0xFF * green), (byte)(0xFF * blue));

        }

        public static Color Cold(byte alpha, double x)
        {
            // Red falls and green rises while blue stays full, going from magenta (255, 0, 255) at
            // x = 0 to cyan (0, 255, 255) at x = 1.
            return Color.FromArgb(alpha, (byte)(0xFF * (1 - x)), (byte)(0xFF * x), 0xFF);

        }
        public static Color Bone(byte alpha, double x)
        {
            //bone_r(x) = x  7/8   if 0 <= x < 3/4
            //bone_r(x) = x  7/8 + 1/8 if 3/4 <= x <= 1
            //bone_g(x) = x  7/8   if 0 <= x < 3/8
            //bone_g(x) = x  29/24 - 1/8 if 3/8 <= x < 3/4
            //bone_g(x) = x  7/8 + 1/8 if 3/4 <= x <= 1
            //bone_b(x) = x  29/24 if 0 <= x < 3/8
            //bone_b(x) = x  7/8 + 1/8 if 3/8 <= x <= 1
            double red = 0.0, green = 0.0, blue = 0.0;

            // A gray ramp with a blue tint in the lower part and a green tint in the middle part;
            // at x = 0.5 it gives red 0.4375, green about 0.479 and blue 0.5625.
            if (x < 3.0/4.0)
            {
                red = x * 7.0 / 8.0;
                if (x < (3.0 / 8.0))
                {
                    blue = x * 29.0 / 24.0;
                    green = x * 7.0 / 8.0;
                }
                else
                {
                    blue = (x * 7.0 / 8.0 + 1.0 / 8.0);
                    green = (x * 29.0 / 24.0 - 1.0 / 8.0);

                }
            }
            else
            {
                blue = (x * 7.0 / 8.0 + 1.0 / 8.0);
                red = (x * 11.0 / 8.0 - 3.0 / 8.0);
                green = (x * 7.0 / 8.0 + 1.0 / 8.0);

            }

            return Color.FromArgb(alpha, (byte)(0xFF * red), (byte)(0xFF * green), (byte)(0xFF * blue));

        }

        public static Color Hue(byte alpha, double x)
        {
            double red = 0.0, green = 0.0, blue = 0.0;

            // Turns x into an angle in degrees so that each third of the range blends two
            // neighboring primaries. Red goes to green up to 120, green to blue up to 240, and
            // blue back to red. For example, x = 0.5 becomes 180, giving green 1 and blue 1, while
            // x = 0 gives red 2 before the cap below.
            x *= 360.0;
            if (x < 120)
            {
                red = (120 - x) / 60;
                green = (x) / 60;
            }
            else if (x < 240)
            {
                green = (240 - x) / 60;
                blue = (x - 120) / 60;
            }
            else
            {
                red = (x - 240) / 60;
                blue = (360 - x) / 60;
            }
            //cap the components to 1
            red = Math.Min(red, 1);
            green = Math.Min(green, 1);
            blue = Math.Min(blue, 1);

            return Color.FromArgb(alpha, (byte)(0xFF * red), (byte)(0xFF * green), (byte)(0xFF * blue));
        }
    }
}
