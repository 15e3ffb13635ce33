/*
 * Applies one shared look to a DataGridView: window background, control-coloured grid lines,
 * auto-sized headers, fixed 18 px rows that users cannot resize, and whole-row selection.
 */
using System.Drawing;

namespace SybeTia.WinForms
{
    /// <summary>
    /// Základní vzhled aplikace obsazující barvy komponent, styly gridu atd.
    /// </summary>
    public class StandardFace
    {
        public static void Setup(System.Windows.Forms.DataGridView grid)
        {
            grid.BackgroundColor = SystemColors.Window;
			grid.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
			grid.GridColor = SystemColors.Control;
			// Row headers appear only on editable grids, so ReadOnly must already be set when
			// Setup is called.
			if (grid.ReadOnly)
                grid.RowHeadersVisible = false;
            else
                grid.RowHeadersVisible = true;
			grid.RowTemplate.Height = 18;
			grid.RowTemplate.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            grid.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
        }
    }
}
