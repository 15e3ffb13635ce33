// Dosing-engine stand-in: managed classes under the renneRen coclass names. Patient values come
// from published formulas, regimens from a linear compartment model of Drug.NormParm.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Runtime.InteropServices;
using System.Runtime.Serialization.Formatters.Binary;

namespace renneRen
{
    public class XDosManClass : XDosMan
    {
        XDosageClass G = new XDosageClass();
        public IXPatient Patient { get { return G.P; } }
        public IXDrug Drug { get { return G.D; } }
        public IXSettings Settings { get { return G.S; } }
        public IXDosage Dosage { get { return G; } }
        public IXDatabase Database { get { return new XDatabaseClass(); } }
        public void Reset() { G = new XDosageClass(); }
        public void CalcParms() { G.P.CalcParms(); }
        public double NormCLcr() { throw new NotSupportedException(); }
        public void Save(string FileName) { using (var f = File.Create(FileName)) new BinaryFormatter().Serialize(f, G); }
        public void Load(string FileName) { using (var f = File.OpenRead(FileName)) G = (XDosageClass)new BinaryFormatter().Deserialize(f); }
    }

    // Creatinine is held in mg/dL (CrCor converts µmol/L); CLcr is in L/h per m² of body surface.
    [Serializable]
    public class XPatientClass : IXPatient
    {
        public double Bw { get; set; }
        public double Bh { get; set; }
        public double Age { get; set; }
        public TXSex Sex { get; set; }
        public TXRace Race { get; set; }
        public TXRFunc RFunc { get; set; }
        public double Ccr { get; set; }
        public double Ccr0 { get; set; }
        public double dt { get; set; }
        public double LF { get; set; }
        public double VF { get; set; }
        public double CLcr { get; set; }
        public double CrCor { get { return 1 / 88.4; } }
        public double Bsa { get; private set; }
        public double Bmi { get; private set; }
        public double Lbm { get; private set; }
        public double Pcr { get; private set; }

        public XPatientClass() { Reset(); }

        public void Reset()
        {
            Bw = 70; Bh = 1.75; Age = 40; Sex = TXSex.stMale; Race = TXRace.stWhite; RFunc = TXRFunc.Cockcroft_Gault;
            Ccr = Ccr0 = 1; dt = 24; LF = VF = 1;
            CalcParms();
        }

        public void CalcParms()
        {
            bool f = Sex == TXSex.stFemale;
            double s = Ccr, s0 = Ccr0 > 0 ? Ccr0 : Ccr, a = Age, k = f ? 0.7 : 0.9, c;
            Bsa = 0.007184 * Math.Pow(Bw, 0.425) * Math.Pow(Bh * 100, 0.725);
            Bmi = Bw / (Bh * Bh);
            Lbm = f ? 0.252 * Bw + 47.3 * Bh - 48.3 : 0.407 * Bw + 26.7 * Bh - 19.2;
            if (RFunc == TXRFunc.Rfnone) c = CLcr * Bsa / 0.06;
            else if (RFunc == TXRFunc.Ckd_Epi)
                c = 141 * Math.Pow(Math.Min(s / k, 1), f ? -0.329 : -0.411) * Math.Pow(Math.Max(s / k, 1), -1.209) * Math.Pow(0.993, a)
                    * (f ? 1.018 : 1) * (Race == TXRace.stBlack ? 1.159 : 1) * Bsa / 1.73;
            else if (RFunc >= TXRFunc.Jelliffe && RFunc <= TXRFunc.Jelliffe_Eth)
            {
                // Jelliffe (2002): creatinine production corrected for the change from Ccr0 to Ccr over dt hours
                double m = (s + s0) / 2, e = Bw * (f ? 25.3 - 0.175 * a : 29.305 - 0.203 * a) * (1.035 - 0.0337 * m);
                c = (e - (dt > 0 ? 4 * Bw * (s - s0) * 24 / dt : 0)) / (14.4 * m) * Bsa / 1.73;
            }
            else c = (140 - a) * Bw / (72 * s) * (f ? 0.85 : 1);
            CLcr = c * 0.06 / Bsa;
            Pcr = c * 0.06 * s * 10;
        }
    }

    [Serializable]
    public class XDrugParmClass : IXDrugParm
    {
        public byte Ncomp { get; set; } = 1;
        public double CLm { get; set; }
        public double CLr { get; set; }
        public double V1 { get; set; }
        public double fd { get; set; }
        public double CL12 { get; set; }
        public double V2 { get; set; }
        public double CL13 { get; set; }
        public double V3 { get; set; }
        public double Vmax { get; set; }
        public double Km { get; set; }
        public double F { get; set; } = 1;
        public double ka { get; set; }
    }

    [Serializable]
    public class XDrugClass : IXDrug
    {
        internal XDrugParmClass N = new XDrugParmClass();
        public IXDrugParm NormParm { get { return N; } }
        public void Reset() { throw new NotSupportedException(); }
        public void CalcParms() { throw new NotSupportedException(); }
    }

    [Serializable]
    public class XTargetsClass : IXTargets
    {
        public double Cmin { get; set; }
        public double Cmax { get; set; }
        public double Cav { get; set; }
    }

    [Serializable]
    public class XSettingsClass : IXSettings
    {
        internal XTargetsClass T = new XTargetsClass();
        internal SortedDictionary<int, double> Dose = new SortedDictionary<int, double>(), Time = new SortedDictionary<int, double>();
        public IXTargets Targets { get { return T; } }
        public double pSSdos { get; set; } = 90;
        public double Tpeak { get; set; }
        public double Ttrough { get; set; }
        public TXDLTarget DLTarget { get; set; }
        public TXDMTarget DMTarget { get; set; }

        public XSettingsClass() { double[] t = { 2, 4, 6, 8, 12, 24, 48 }; for (int i = 0; i < t.Length; i++) Time[i + 1] = t[i]; }
        public double get_TimeUnits(int Index) { return Time[Index]; }
        public void set_TimeUnits(int Index, double Value) { Time[Index] = Value; }
        public void set_DoseUnits(int Index, double Value) { Dose[Index] = Value; }
        public void ClearDoseUnits() { Dose.Clear(); }
        public void ClearTimeUnits() { Time.Clear(); }
        public double get_DoseCombi(int Index) { throw new NotSupportedException(); }
        public void set_DoseCombi(int Index, double Value) { throw new NotSupportedException(); }
    }

    [Serializable]
    public class XRegimenClass : XRegimen, IXProfile
    {
        public string Name { get; set; }
        public double Dl { get; set; }
        public double Dm { get; set; }
        public double Tint { get; set; }
        public double Tinf { get; set; }
        public int Ndos { get; set; }
        public TXRoaType Roa { get; set; }
        public bool NoCalc { get; set; }
        public double Cmin { get; set; }
        public double Cmax { get; set; }
        public double pSS { get; set; }
    }

    [Serializable]
    public class XDosageClass : IXDosage
    {
        internal XPatientClass P = new XPatientClass();
        internal XDrugClass D = new XDrugClass();
        internal XSettingsClass S = new XSettingsClass();
        XRegimenClass[] R = Enumerable.Range(0, 10).Select(i => new XRegimenClass { Name = ((TXRegType)i).ToString() }).ToArray();

        public XRegimen Regimen(TXRegType RegType) { return R[(int)RegType]; }

        // Each regimen to calculate gets the longest time unit whose steady-state swing fits the
        // targets, a maintenance dose inside them (or at Cav), and a loading dose reaching the steady peak.
        public void CalcDos(bool Reset)
        {
            double lo = S.T.Cmin, hi = S.T.Cmax;
            Need(lo, 20, "Cmin"); Need(hi - lo, 21, "Cmax");
            foreach (var r in R.Where(x => !x.NoCalc))
            {
                double[] b = null;
                foreach (double t in S.Time.Values.Where(x => x > 0).OrderBy(x => x))
                {
                    var s = Run(r, t, 1, 1, 0);
                    if (b == null || s[0] / s[1] <= hi / lo) { b = s; r.Tint = t; }
                }
                r.Dm = S.DMTarget == TXDMTarget.dmCav && S.T.Cav > 0 ? S.T.Cav * Cl() * r.Tint / (r.Roa == TXRoaType.staOral ? D.N.F : 1) : Math.Sqrt(lo * hi / (b[0] * b[1]));
                r.Dl = r.Dm * b[0] / b[2];
                r.Ndos = (int)b[3];
                if (!Inf(r)) r.Tinf = 0;
            }
        }

        public void CalcPracDos(TXRegType RegType)
        {
            var r = R[(int)RegType];
            Func<double, double> prac = d => S.Dose.Values.Where(u => u > 0).Select(u => Math.Max(1, Math.Round(d / u)) * u).DefaultIfEmpty(d).OrderBy(x => Math.Abs(x - d)).First();
            r.Dm = prac(r.Dm); r.Dl = prac(r.Dl);
            r.Tint = S.Time.Values.Where(x => x > 0).DefaultIfEmpty(r.Tint).OrderBy(x => Math.Abs(x - r.Tint)).First();
        }

        // Steady-state Cmin and Cmax of Dm every Tint, and the percent of that trough reached after Ndos doses starting with Dl.
        public void CalcProf(TXRegType RegType)
        {
            var r = R[(int)RegType];
            Need(r.Tint, 22, "Tint"); Need(r.Dm, 23, "Dm");
            var s = Run(r, r.Tint, r.Dm, r.Dm, 0);
            r.Cmax = s[0]; r.Cmin = s[1];
            r.pSS = 100 * Run(r, r.Tint, r.Dl > 0 ? r.Dl : r.Dm, r.Dm, Math.Max(r.Ndos, 1))[1] / s[1];
        }

        bool Inf(XRegimenClass r) { return (r.Roa == TXRoaType.staInfusionR || r.Roa == TXRoaType.staInfusionS) && r.Tinf > 0; }

        double Cl() { return D.N.CLm + D.N.CLr * P.CLcr * P.Bsa; }

        static void Need(double v, int code, string name)
        {
            if (!(v > 0)) throw new COMException(name + " is missing or zero", unchecked((int)0x80040000) + code);
        }

        // Doses (Dl first, then Dm) every tint into gut (oral), as infusion or bolus; n <= 0 runs to
        // steady state. Returns {last peak, last trough, first peak, doses until pSSdos % of the last trough}.
        double[] Run(XRegimenClass r, double tint, double dl, double dm, int n)
        {
            var p = D.N; double cl = Cl();
            Need(p.V1, (int)TXParmIndex.PAR_V1, "V1"); Need(cl, (int)TXParmIndex.PAR_CLm, "CLm");
            if (p.Ncomp > 1) { Need(p.V2, (int)TXParmIndex.PAR_V2, "V2"); Need(p.CL12, (int)TXParmIndex.PAR_CL12, "CL12"); }
            if (p.Ncomp > 2) { Need(p.V3, (int)TXParmIndex.PAR_V3, "V3"); Need(p.CL13, (int)TXParmIndex.PAR_CL13, "CL13"); }
            bool po = r.Roa == TXRoaType.staOral, inf = Inf(r);
            if (po) { Need(p.ka, (int)TXParmIndex.PAR_ka, "ka"); Need(p.F, (int)TXParmIndex.PAR_F, "F"); }
            double ka = p.ka, v1 = p.V1, v2 = p.Ncomp > 1 ? p.V2 : 1, v3 = p.Ncomp > 2 ? p.V3 : 1, q2 = p.Ncomp > 1 ? p.CL12 : 0, q3 = p.Ncomp > 2 ? p.CL13 : 0;
            int m = (int)Math.Max(50, Math.Ceiling(tint * Math.Max(po ? ka : 0, Math.Max((cl + q2 + q3) / v1, Math.Max(q2 / v2, q3 / v3))) / 0.2));
            double h = tint / m, peak = 0, first = 0;
            Func<double[], double, double[]> f = (x, u) => { double c = x[1] / v1, d2 = q2 * (c - x[2] / v2), d3 = q3 * (c - x[3] / v3); return new[] { -ka * x[0], ka * x[0] + u - cl * c - d2 - d3, d2, d3 }; };
            Func<double[], double[], double, double[]> add = (x, y, w) => x.Select((xi, j) => xi + w * y[j]).ToArray();
            var a = new double[4]; var tr = new List<double>();
            for (int i = 0; n > 0 ? i < n : i < 5000; i++)
            {
                double d = i == 0 ? dl : dm;
                if (po) a[0] += p.F * d; else if (!inf) a[1] += d;
                peak = a[1] / v1;
                for (int k = 0; k < m; k++)
                {
                    double u = inf && k * h < r.Tinf ? d / r.Tinf : 0;
                    var k1 = f(a, u); var k2 = f(add(a, k1, h / 2), u); var k3 = f(add(a, k2, h / 2), u); var k4 = f(add(a, k3, h), u);
                    a = add(add(add(add(a, k1, h / 6), k2, h / 3), k3, h / 3), k4, h / 6);
                    peak = Math.Max(peak, a[1] / v1);
                }
                if (i == 0) first = peak;
                tr.Add(a[1] / v1);
                if (n <= 0 && i > 0 && Math.Abs(tr[i] - tr[i - 1]) <= 1e-6 * tr[i]) break;
            }
            double ss = tr[tr.Count - 1];
            return new[] { peak, ss, first, tr.FindIndex(c => c >= S.pSSdos / 100 * ss) + 1 };
        }

        public void Simulate(TXRegType RegType) { throw new NotSupportedException(); }
        public void Generate(TXRegType RegType, TXGenType GenType) { throw new NotSupportedException(); }
        public double Conc(TXRegType RegType, double Tabs) { throw new NotSupportedException(); }
        public void CalcNumDos(TXRegType RegType) { throw new NotSupportedException(); }
        public void CopyReg(TXRegType Src, TXRegType Dst) { throw new NotSupportedException(); }
        public bool TestReg(TXRegType RegType, double PercOverCmax, double PercUnderCmin) { throw new NotSupportedException(); }
        public void CalcUnits() { throw new NotSupportedException(); }
    }

    public class XDatabaseClass : IXDatabase
    {
        public IXUnitInfo UnitInfo { get { return new XUnitInfoClass(); } }
        public void Fetch() { throw new NotSupportedException(); }
        public void SaveList(TXQueryOption Option) { throw new NotSupportedException(); }
        public void EnumList(TXQueryOption Option) { throw new NotSupportedException(); }
        public int GetID(string Str, TXQueryOption Option) { throw new NotSupportedException(); }
        public void Extract() { throw new NotSupportedException(); }
        public void Load() { throw new NotSupportedException(); }
    }

    public class XUnitInfoClass : IXUnitInfo
    {
        public string DoseUnit { get { return "mg"; } }
        public string ConcUnit { get { return "mg/L"; } }
    }
}
