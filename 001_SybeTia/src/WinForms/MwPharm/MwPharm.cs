/*
 * Builds the main window in code and keeps its three grids filled from the shared data context
 * dcx. Each grid shows an anonymous projection whose first column is the row's id, so PatientId,
 * DrugId and HistoryId read the selection from cell 0. Changing the patient row reloads only the
 * history grid. Every menu item runs its dialog through Open, which reloads all lists afterwards
 * whatever the dialog returns. The Load handler checks the licence before the window is shown.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using SybeTia.Core.MwPharm;
using SybeTia.Data.MwPharm;

namespace SybeTia.WinForms.MwPharm
{
    /// <summary>
    /// Main window: lists patients, drugs and the selected patient's history, and opens every
    /// dialog of the program on the selection.
    /// </summary>
    public partial class MwPharm : Form
    {
        /// <summary>
        /// Static so that dialogs and static helpers share one context; each MwPharm constructor
        /// assigns a new one.
        /// </summary>
        public static DataClasses1DataContext dcx;
        public static string SimulationOutputFile = "";
        public static bool MessageWarningWasShown = false;
        public static bool MessageWarningWasShown2 = false;

        private MenuStrip menu;
        private DataGridView gridPatients;
        private DataGridView gridDrugs;
        private DataGridView gridHistory;
        private Label lbLicence;

        public MwPharm()
        {
            // Must come first: InitializeComponent hooks SelectionChanged to RefreshHistory, and
            // RefreshLists queries dcx.
            dcx = DataClasses1DataContext.DynamicConnection();
            InitializeComponent();
            RefreshLists();
        }

        /// <summary>
        /// Runs the SQL through dcx; a failing statement throws.
        /// </summary>
        public static void ExecuteSQLcommand(string sql)
        {
            dcx.ExecuteCommand(sql);
        }

        public int PatientId { get { return SelectedId(gridPatients); } }
        public int DrugId { get { return SelectedId(gridDrugs); } }
        public int HistoryId { get { return SelectedId(gridHistory); } }

        static int SelectedId(DataGridView grid)
        {
            // With no current row the id is 0, which is the same value the New... menu items pass
            // to their dialogs.
            return grid.CurrentRow == null ? 0 : Convert.ToInt32(grid.CurrentRow.Cells[0].Value);
        }

        public void RefreshLists()
        {
            gridPatients.DataSource = dcx.Patients.Select(p => new { p.PatientId, p.Number, p.FullName, p.Dob, p.Canceled }).ToList();
            gridDrugs.DataSource = dcx.Drugs.Select(d => new { d.DrugId, d.DrugName, d.DUnit, d.CUnit, d.Nc }).ToList();
            RefreshHistory();
        }

        void RefreshHistory()
        {
            int patientId = PatientId;
            gridHistory.DataSource = dcx.HistoryLists.Where(h => h.PatientId == patientId)
                .Select(h => new { h.HistoryId, h.DateTime, h.DrugName, h.Dose, h.Roa, h.Ndos, h.Tint, h.Tinf, h.Conc, h.Canceled }).ToList();
        }

        private void MwPharm_Load(object sender, EventArgs e)
        {
            // Licence gate: an expired trial or licence ends the program here.
            if (ProtectClass.Trial_Expired())
            {
                // Closing here stops the window before the licence label is filled or any warning
                // is shown.
                Close();
                return;
            }
            lbLicence.Text = ProtectClass.LicenceExpirationDate();
            try
            {
                lbLicence.Text = ProtectClass.LicenceRegisteredTo() + "   " + lbLicence.Text;
            }
            catch (EntryPointNotFoundException)
            {
                // No kernel32 volume serial here (Mono): the licence holder can't be read.
            }
            // The warning appears only when the setting allows it and ProtectClass reports that
            // the licence end is near.
            if (Properties.Settings.Default.ShowLicenceExpirationWarning && ProtectClass.Blizi_se_konec_licence())
                MessageBox.Show("The licence expires soon.", "MwPharm", MessageBoxButtons.OK, MessageBoxIcon.Warning);
        }

        private void Open(Func<DialogResult> dialog)
        {
            // The dialog's result is ignored, so the lists are reloaded even after a cancel and
            // any rows the dialog wrote appear at once.
            dialog();
            RefreshLists();
        }

        private void AddMenu(string title, params ToolStripMenuItem[] items)
        {
            var top = new ToolStripMenuItem(title);
            top.DropDownItems.AddRange(items);
            menu.Items.Add(top);
        }

        private static ToolStripMenuItem Item(string text, Action action)
        {
            return new ToolStripMenuItem(text, null, (s, e) => action());
        }

        private static DataGridView Grid(int top, int height)
        {
            return new DataGridView
            {
                Left = 8, Top = top, Width = 776, Height = height, ReadOnly = true, AllowUserToAddRows = false,
                SelectionMode = DataGridViewSelectionMode.FullRowSelect, MultiSelect = false,
                Anchor = AnchorStyles.Left | AnchorStyles.Right | AnchorStyles.Top
            };
        }

        private void InitializeComponent()
        {
            ClientSize = new System.Drawing.Size(792, 536);
            menu = new MenuStrip();
            gridPatients = Grid(52, 170);
            gridDrugs = Grid(230, 140);
            gridHistory = Grid(378, 150);
            lbLicence = new Label { Left = 8, Top = 30, Width = 776 };
            gridPatients.SelectionChanged += (s, e) => RefreshHistory();

            AddMenu("&Patient",
                Item("&New...", () => Open(() => { int id = 0; return PatientSelection.ShowForm(ref id); })),
                Item("&Edit...", () => Open(() => { int id = PatientId; return PatientSelection.ShowForm(ref id); })));
            AddMenu("&Drug",
                Item("&New...", () => Open(() => { int id = 0; return DrugEdit.ShowForm(ref id); })),
                Item("&Edit...", () => Open(() => { int id = DrugId; return DrugEdit.ShowForm(ref id); })),
                Item("&Individual parameters...", () => Open(() => { int d = DrugId, p = PatientId; return Parameters.ShowForm(ref d, ref p); })),
                Item("&Concentration targets...", () => Open(() => { int d = DrugId; return Concentration.ShowForm(ref d); })));
            AddMenu("&History",
                Item("&New...", () => Open(() => { int h = 0, p = PatientId, d = DrugId; return HistoryEdit.ShowForm(ref h, ref p, ref d); })),
                Item("&Edit...", () => Open(() => { int h = HistoryId, p = PatientId, d = DrugId; return HistoryEdit.ShowForm(ref h, ref p, ref d); })));
            AddMenu("D&osage", DosageItems());
            AddMenu("&Tools",
                Item("&Sensitivity analysis...", () => Open(SAGraph.ShowForm)),
                Item("&Import old data files...", () => Open(Importer.ShowForm)));

            MainMenuStrip = menu;
            Controls.AddRange(new Control[] { gridHistory, gridDrugs, gridPatients, lbLicence, menu });
            Text = "MwPharm";
            Load += MwPharm_Load;
        }
    }
}
