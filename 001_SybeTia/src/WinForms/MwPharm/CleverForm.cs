using System.Windows.Forms;

namespace SybeTia.WinForms.MwPharm
{
    /// <summary>
    /// Base form of PatientSelection and HistoryEdit.
    /// </summary>
    public class CleverForm : Form
    {
    }
}
