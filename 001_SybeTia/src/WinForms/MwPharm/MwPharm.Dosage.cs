using System;
using System.Drawing;
using System.Linq;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using renneRen;
using SybeTia.Core.MwPharm;

namespace SybeTia.WinForms.MwPharm
{
    /// <summary>
    /// Dosage half of the main window: the advised regimen of the selected patient and drug, the
    /// profile of a regimen the user enters, and the model export for the sensitivity analysis.
    /// </summary>
    public partial class MwPharm
    {
        private ToolStripMenuItem[] DosageItems()
        {
            return new[] { Item("&Calculation and model export...", () => Open(() => ShowDosage(PatientId, DrugId))) };
        }

        /// <summary>
        /// Advised regimen for the route (numbered as WrapperClass.getROA_ByNumber reads it), or the
        /// program's message when the drug lacks what the calculation needs.
        /// </summary>
        internal static string Advise(int patientId, int drugId, int roa, double tinf)
        {
            var drug = dcx.Drugs.First(d => d.DrugId == drugId);
            var patient = dcx.Patients.First(p => p.PatientId == patientId);
            Func<int, double> target = no => dcx.ConstantValues.Where(c => c.ConNO == no && c.DrugId == drugId).Select(c => c.Value).FirstOrDefault() ?? 0;
            IXRegimen r = WrapperClass.WrappedDrugConsRegimen(1, patientId, drugId, (byte)drug.Nc, 0, 0, 0, 0, 0, 0, 0, target(2), target(1), tinf, roa, 0, 0, 0,
                Convert.ToDouble(patient.Ccr), Convert.ToDouble(patient.Ccr2), true, false).Dosage.Regimen(TXRegType.rtIndGui);
            return r.Dm > 0 ? Describe(r) : LocalizedText.GetStringMain("119");
        }

        /// <summary>
        /// The entered regimen and its profile on the engine that holds the advised one.
        /// </summary>
        internal static string Recalculate(int patientId, double dl, double dm, int ndos, double tint, double tinf)
        {
            IXRegimen r = WrapperClass.Regimen_Profile_Recalculate(true, 1, 1, patientId, dl, dm, ndos, tint, tinf);
            try
            {
                // The shared-engine branch only sets the plan regimen, so its profile is calculated here.
                TActiveX.DosManX.Dosage.CalcProf(TXRegType.rtIndPlan);
            }
            catch (COMException ex)
            {
                return String.Format(LocalizedText.GetStringMain("121"), ex.Message);
            }
            IXProfile p = (IXProfile)r;
            return Describe(r) + String.Format(";  Cmin = {0:0.00} {3}, Cmax = {1:0.00} {3}, pSS = {2:0.0} %", p.Cmin, p.Cmax, p.pSS, TActiveX.DosManX.Database.UnitInfo.ConcUnit);
        }

        /// <summary>
        /// Writes the model of the patient and drug into the program's Models folder and makes it
        /// the file of the sensitivity analysis.
        /// </summary>
        internal static string ExportModel(int patientId, int drugId)
        {
            TModel model = new TModel(patientId, drugId);
            TModelReader.ReadModel(model, true);
            model.Build(true);
            string name = "Patient" + patientId + "-Drug" + drugId + ".mod";
            model.Save(name, "\\Models\\");
            return SimulationOutputFile = TActiveX.AppPath + "\\Models\\" + name;
        }

        static string Describe(IXRegimen r)
        {
            return String.Format("Dl = {0:0.###} {4}, Dm = {1:0.###} {4}, Tint = {2:0.#} h, Ndos = {3}", r.Dl, r.Dm, r.Tint, r.Ndos, TActiveX.DosManX.Database.UnitInfo.DoseUnit);
        }

        private static DialogResult ShowDosage(int patientId, int drugId)
        {
            var form = new Form { Text = "Dosage", ClientSize = new Size(660, 190), FormBorderStyle = FormBorderStyle.FixedDialog, MaximizeBox = false, MinimizeBox = false };
            Func<Control, int, int, int, Control> at = (c, x, y, w) => { c.SetBounds(x, y, w, 23); form.Controls.Add(c); return c; };
            Func<string, int, int, TextBox> box = (text, x, y) => { at(new Label { Text = text, TextAlign = ContentAlignment.MiddleRight }, x, y, 50); return (TextBox)at(new TextBox(), x + 52, y, 56); };
            at(new Label { Text = "Route", TextAlign = ContentAlignment.MiddleRight }, 8, 10, 50);
            var route = (ComboBox)at(new ComboBox { DropDownStyle = ComboBoxStyle.DropDownList }, 60, 10, 56);
            route.Items.AddRange(new object[] { "EV", "IF", "IFS", "IN", "IM" });
            route.SelectedIndex = 3;
            TextBox tinf = box("Tinf (h)", 120, 10), dl = box("Dl", 8, 80), dm = box("Dm", 120, 80), ndos = box("Ndos", 232, 80), tint = box("Tint (h)", 344, 80);
            tinf.Text = "0";
            Control advised = at(new Label(), 8, 42, 644), profile = at(new Label(), 8, 112, 644), file = at(new Label(), 120, 150, 532);
            EventHandler advise = (s, e) =>
            {
                advised.Text = Advise(patientId, drugId, route.SelectedIndex, Convert.ToDouble(tinf.Text));
                IXRegimen r = TActiveX.DosManX.Dosage.Regimen(TXRegType.rtIndGui);
                dl.Text = r.Dl.ToString("0.###"); dm.Text = r.Dm.ToString("0.###"); ndos.Text = r.Ndos.ToString(); tint.Text = r.Tint.ToString("0.#");
            };
            at(new Button { Text = "Advise" }, 240, 10, 90).Click += advise;
            at(new Button { Text = "Profile" }, 462, 80, 90).Click += (s, e) => profile.Text = Recalculate(patientId,
                Convert.ToDouble(dl.Text), Convert.ToDouble(dm.Text), Convert.ToInt32(ndos.Text), Convert.ToDouble(tint.Text), Convert.ToDouble(tinf.Text));
            at(new Button { Text = "Export model" }, 8, 150, 100).Click += (s, e) => file.Text = ExportModel(patientId, drugId);
            form.Load += advise;
            return form.ShowDialog();
        }
    }
}
