using System;
using System.Drawing;
using System.Linq;

namespace SybeTia.WinForms
{
    /// <summary>
    /// Static helpers for moving colors between RGB, HSL and HSV and shifting their alpha or
    /// luminance.
    /// </summary>
    public class ColorMixer
    {
        /// <summary>
        /// Changes the alpha channel of the color from a range of 0.0 to 1.0.
        /// </summary>
        public static Color SetAlphaChannel(Color C, double Alpha)
        { return Color.FromArgb((int)(255 * Alpha), C.R, C.G, C.B); }

        /// <summary>
        /// Returns the color with the specified hue(color type), saturation and absolute luminance
        /// </summary>
        /// <param name="luminance">luminance between 0.0(black) and 1.0(white)</param>
        public static Color GetColorAbsolute(Color C, double luminance)
        {
            double H, S, L;
            RGB2HSL(C, out H, out S, out L);
            // The given luminance replaces L and is clamped to 0 to 1, while hue and saturation
            // are kept.
            L = luminance;
            if (L < 0) L = 0.0;
            else if (L > 1) L = 1;
            return HSL2RGB(H, S, L);
        }

        /// <summary>
        /// Returns the color with the specified relative luminance
        /// </summary>
        /// <param name="luminance">luminance between -1.0(black) and 1.0(white)</param>
        public static Color GetColorRelative(Color C, double luminance)
        {
            double H, S, L;
            RGB2HSL(C, out H, out S, out L);
            // The shift is added, then clamped. For example 0.4 + 0.3 gives 0.7, and 0.4 + 0.8
            // gives 1.2, which clamps to 1 (white).
            L += luminance;
            if (L < 0) L = 0.0;
            else if (L > 1) L = 1;
            return HSL2RGB(H, S, L);
        }

        /// <summary>
        /// Convert RGB to Hue, Saturation and Luminance
        /// </summary>
        /// <param name="C">RGB color</param>
        /// <param name="H">hue in degrees: 0.0 to 360.0 (double.NaN if Saturation == 0)</param>
        /// <param name="S">Saturation: 0.0(black) to 1.0(white)</param>
        /// <param name="L">Luminance: 0.0(black) to 1.0(white)</param>
        public static void RGB2HSL(Color C, out double H, out double S, out double L)
        {
            double R = (double)C.R / 255.0;
            double G = (double)C.G / 255.0;
            double B = (double)C.B / 255.0;
            double max = Math.Max(R, Math.Max(G, B));
            double min = Math.Min(R, Math.Min(G, B));
            L = 0.5 * (max + min);
            // Equal channels mean grey, so hue has no meaning and is NaN. When red is max and blue
            // exceeds green, the raw value is negative and 360 is added to keep it in 0 to 360.
            if (max == min)
                H = double.NaN;
            else if (max == R)
                if (G >= B)
                    H = ((G - B) / (max - min)) * 60.0;
                else
                    H = ((G - B) / (max - min)) * 60.0 + 360.0;
            else if (max == G)
                H = ((B - R) / (max - min)) * 60.0 + 120.0;
            else
                H = ((R - G) / (max - min)) * 60.0 + 240.0;

            // The lower bound stops a divide by zero for black, where L is 0, and the upper one for
            // white, where L is 1; outside them saturation is 0. Pure red (255,0,0) gives L 0.5
            // and S 1 / (2 * 0.5) = 1.
            if (0.0000001 <= L && L <= 0.5)
                S = (max - min) / (2 * L);
            else if (L > 0.5 && L < 1.0)
                S = (max - min) / (2 - 2 * L);
            else
                S = 0.0;
        }

        /// <summary>
        /// Converts Hue, Saturation and Luminance to RGB
        /// </summary>
        /// <param name="H">hue in degrees: 0.0 to 360.0 (double.NaN if Saturation == 0)</param>
        /// <param name="S">Saturation: 0.0(black) to 1.0(white)</param>
        /// <param name="L">Luminance: 0.0(black) to 1.0(white)</param>
        public static Color HSL2RGB(double H, double S, double L)
        {
            // The result starts as grey at luminance L. Q is the largest channel and P the
            // smallest. For example L 0.5 and S 1 give Q 1 and P 0.
            double R = L;
            double G = L;
            double B = L;
            double Q;

            if (L < 0.5)
                Q = L * (1.0 + S);
            else
                Q = L + S - L * S;

            // Q is 0 only when L is 0, so black keeps the grey start value and never divides by Q.
            if (Q > 0.0)
            {
                double P = L + L - Q;
                H /= 60.0;
                // Whole hue 360 gives sector 6, and % 6 wraps it to sector 0, so 360 and 0 both
                // map to red.
                int I = (int)H % 6;
                double X = Q * ((Q - P) / Q) * (H - (double)I); ;
                switch (I)
                {
                    case 0: R = Q;
                        G = P + X;
                        B = P;
                        break;
                    case 1: R = Q - X;
                        G = Q;
                        B = P;
                        break;
                    case 2: R = P;
                        G = Q;
                        B = P + X;
                        break;
                    case 3: R = P;
                        G = Q - X;
                        B = Q;
                        break;
                    case 4: R = P + X;
                        G = P;
                        B = Q;
                        break;
                    case 5: R = Q;
                        G = P;
                        B = Q - X;
                        break;
                    default:
                        break;
                }
            }
            return FromArgbFloat(R, G, B);
        }

        /// <summary>
        /// Converts RGB to Hue, Saturation and Value
        /// </summary>
        /// <param name="C">RGB color</param>
        /// <param name="H">hue in degrees: 0.0 to 360.0 (double.NaN if Saturation == 0)</param>
        /// <param name="S">Saturation: 0.0(black) to 1.0(white)</param>
        /// <param name="V">Value: 0.0(black) to 1.0(white)</param>
        public static void RGB2HSV(Color C, out double H, out double S, out double V)
        {
            // Unlike RGB2HSL, the channels stay on the 0 to 255 scale, so V comes out as 0 to 255
            // while S and H do not depend on the scale.
            double R = (double)C.R;
            double G = (double)C.G;
            double B = (double)C.B;
            double max = Math.Max(R, Math.Max(G, B));
            double min = Math.Min(R, Math.Min(G, B));
            double delta = max - min;

            V = max;
            // A delta of about 0 means grey or black: H and S are 0 here, not NaN as in RGB2HSL,
            // and this also keeps delta / max from dividing by a zero max.
            if (Math.Abs(delta) < 0.0000001)
            {
                H = S = 0.0;
                return;
            }
            else
                S = delta / max;

            if (R == max)
                H = 60.0 * (G - B) / delta;
            else if (G == max)
                H = 60.0 * (2.0 + (B - R) / delta);
            else
                H = 60.0 * (4.0 + (R - G) / delta);
            // Red as max with blue above green gives a negative hue. For example (255,0,128) gives
            // -30.1, which becomes 329.9.
            if (H < 0)
                H += 360.0;
            else if (H > 360.0)
                H -= 360;
        }

        /// <summary>
        /// Inputs are fractions of 0 to 1, scaled by 255 and truncated, so 0.5 gives 127. Values
        /// outside 0 to 1 make Color.FromArgb throw.
        /// </summary>
        public static Color FromArgbFloat(double r, double g, double b)
        {
            return Color.FromArgb((int)(255 * r), (int)(255 * g), (int)(255 * b));
        }

        /// <summary>
        /// Converts Hue, Saturation and Value to RGB
        /// </summary>
        /// <param name="H">hue in degrees: 0.0 to 360.0 (double.NaN if Saturation == 0)</param>
        /// <param name="S">Saturation: 0.0(black) to 1.0(white)</param>
        /// <param name="V">Value: 0.0(black) to 1.0(white)</param>
        public static Color HSV2RGB(double H, double S, double V)
        {
            // i is the 60 degree sector and f the fraction within it. For example H 90 gives i 1
            // and f 0.5, and H 360 wraps to sector 0.
            int i = ((int)(H / 60.0)) % 6;
            double f = (H / 60.0) - i;
            if (i == 0) return FromArgbFloat(V, V * (1.0 - (1.0 - f) * S), V * (1.0 - S));
            if (i == 1) return FromArgbFloat(V * (1.0 - f * S), V, V * (1.0 - S));
            if (i == 2) return FromArgbFloat(V * (1.0 - S), V, V * (1.0 - (1.0 - f) * S));
            if (i == 3) return FromArgbFloat(V * (1.0 - S), V * (1.0 - f * S), V);
            if (i == 4) return FromArgbFloat(V * (1.0 - (1.0 - f) * S), V * (1.0 - S), V);
            // Sector 5, 300 to 360 degrees, falls through to here.
            return FromArgbFloat(V, V * (1.0 - S), V * (1.0 - f * S));
        }

        /// <summary>
        /// Creates a random tone color with an specified value
        /// </summary>
        /// <param name="value">Value: 0.0(black) to 1.0(white)</param>
        public static Color RandomTone(double value)
        {
            // A new Random per call is seeded from the clock, so calls in quick succession can
            // return the same hue.
            Random R = new Random();
            double H = R.NextDouble() * 360.0;
            // Full saturation, with value passed as a 0 to 1 fraction.
            return HSV2RGB(H, 1, value);        
        }
    }
}
