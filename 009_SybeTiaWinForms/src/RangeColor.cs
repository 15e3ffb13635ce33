/*
 * Pairs a value range, Minimum to Maximum, with the color drawn for it.
 */
using System.Drawing;

namespace SybeTia.WinForms
{
    public struct RangeColor
    {
        public double Minimum;
        public double Maximum;
        public Color BarColor;
    }
}
