// The model-manager stand-in: classes, model file, model building and the simulation of a linear
// compartment model (object Disp: V1d..V3d in L; CL = CLm + fr * Pat.CLcr, CL12, CL13 in L/h).
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Runtime.InteropServices;

namespace mw_ModManX
{
	public class XModManClass : XModMan
	{
		XModFileClass classes = new XModFileClass();
		XModFileClass modFile = new XModFileClass();
		XModInfoClass modInfo = new XModInfoClass();
		// event time (h from Sys.Toff), input object, amount, infusion duration
		List<Tuple<double, string, double, double>> doses = new List<Tuple<double, string, double, double>>();

		public event IXModManEvents_SimOutputEventHandler SimOutput;
		public IXModFile ModFile { get { return modFile; } }
		public XModInfo ModInfo { get { return modInfo; } }

		static double Num(string s) { return double.Parse(s, CultureInfo.InvariantCulture); }

		static string[] Cols(string line) { return line.Split(new[] { ' ', '\t' }, StringSplitOptions.RemoveEmptyEntries); }

		public void LoadClasses(string Filename)
		{
			classes.SetName(Filename);
			classes.ReadFile();
		}

		public void LoadModel(string Filename)
		{
			modFile.SetName(Filename);
			modFile.ReadFile();
		}

		public void ClearModel()
		{
			modFile = new XModFileClass();
			modInfo = new XModInfoClass();
			doses.Clear();
		}

		public void Reset()
		{
			modInfo.Tsim = 0;
			foreach (XSymbolClass s in modInfo.symbols.Values) if (s.Type == TSymType.SYM_VAR) s.Value = s.Init;
		}

		public void BuildModel(TCalcMode Mode, TCommand Cmd)
		{
			modInfo = new XModInfoClass();
			doses.Clear();
			foreach (string line in modFile.Section("OBJECTS", false))
			{
				string[] c = Cols(line);
				if (!classes.names.Contains(c[1], StringComparer.OrdinalIgnoreCase))
					throw new COMException("Unknown class " + c[1] + " of object " + c[0]);
				foreach (string def in classes.Section(c[1], false))
					modInfo.Get(c[0] + "." + def.Substring(0, def.IndexOf('=')).Trim(), TSymType.SYM_CON).Value = Num(def.Substring(def.IndexOf('=') + 1));
			}
			string[] sects = { "CONSTANTS", "PARAMETERS", "VARIABLES" };
			TSymType[] types = { TSymType.SYM_CON, TSymType.SYM_PAR, TSymType.SYM_VAR };
			DateTime toff = DateTime.MinValue;
			string[] fmt = { "dd-MM-yyyy HH:mm", "dd-MM-yyyy HH:mm:ss" };
			for (int k = 0; k < 3; k++)
				foreach (string line in modFile.Section(sects[k], false))
				{
					string[] c = Cols(line);
					double v;
					if (c[0].Equals("Sys.Toff", StringComparison.OrdinalIgnoreCase))
						toff = DateTime.ParseExact(c[1] + " " + c[2], fmt, CultureInfo.InvariantCulture, DateTimeStyles.None);
					else if (c.Length > 1 && double.TryParse(c[1], NumberStyles.Float, CultureInfo.InvariantCulture, out v))
					{
						XSymbolClass s = modInfo.Get(c[0], types[k]);
						s.Value = s.Init = v;
						if (k > 0 && c.Length > 2) s.State = (byte)Num(c[2]);
					}
				}
			foreach (string line in modFile.Section("EVENTS", false))
			{
				string[] c = Cols(line);
				double dose;
				if (c.Length < 7 || !double.TryParse(c[3], NumberStyles.Float, CultureInfo.InvariantCulture, out dose)) continue;
				DateTime t = DateTime.ParseExact(c[0] + " " + c[1], fmt, CultureInfo.InvariantCulture, DateTimeStyles.None);
				if (toff == DateTime.MinValue) toff = t;
				for (int i = 0; i < Math.Max(1, (int)Num(c[6])); i++)
					doses.Add(Tuple.Create((t - toff).TotalHours + i * Num(c[5]), c[2], dose, Num(c[4])));
			}
		}

		public void Simulate()
		{
			Reset();
			XModInfoClass m = modInfo;
			double v1 = m.P("Disp.V1d"), v2 = m.P("Disp.V2d"), v3 = m.P("Disp.V3d");
			if (v1 <= 0) throw new COMException("Disp.V1d must be positive");
			double q2 = m.P("Disp.CL12"), q3 = m.P("Disp.CL13");
			double k1 = (m.P("Disp.CLm") + m.P("Disp.fr") * m.P("Pat.CLcr") + q2 + q3) / v1, k21 = q2 > 0 ? q2 / v2 : 0, k31 = q3 > 0 ? q3 / v3 : 0;
			double dur = Num(modFile.ReadString("SIMULATION", "Duration", "0"));
			int n = (int)Num(modFile.ReadString("GENERAL", "Resolution", "100"));
			// inputs: (time, amount, infusion duration, absorption rate); an object with k01 absorbs with F after t0
			var inp = doses.Select(d => m.P(d.Item2 + ".k01") > 0
				? Tuple.Create(d.Item1 + m.P(d.Item2 + ".t0"), d.Item3 * m.P(d.Item2 + ".F"), 0.0, m.P(d.Item2 + ".k01"))
				: Tuple.Create(d.Item1, d.Item3, d.Item4, 0.0)).ToList();
			double[] ka = inp.Select(d => d.Item4).ToArray(), y = new double[3 + ka.Length];
			double[] outs = Enumerable.Range(0, n).Select(i => n > 1 ? dur * i / (n - 1) : 0).ToArray();
			double kmax = new[] { k1, k21, k31 }.Concat(ka).Max(), rate = 0;
			Func<double[], double[]> f = a =>
			{
				double[] d = new double[a.Length];
				d[0] = rate - k1 * a[0] + k21 * a[1] + k31 * a[2];
				d[1] = q2 / v1 * a[0] - k21 * a[1];
				d[2] = q3 / v1 * a[0] - k31 * a[2];
				for (int j = 3; j < a.Length; j++) { d[j] = -ka[j - 3] * a[j]; d[0] += ka[j - 3] * a[j]; }
				return d;
			};
			Func<double[], double[], double, double[]> add = (a, d, h) => a.Select((x, i) => x + h * d[i]).ToArray();
			double t = 0;
			int next = 0;
			foreach (double tb in outs.Concat(inp.SelectMany(d => new[] { d.Item1, d.Item1 + d.Item3 }).Where(x => x >= 0 && x < dur)).Distinct().OrderBy(x => x))
			{
				rate = inp.Where(d => d.Item3 > 0 && d.Item1 <= (t + tb) / 2 && (t + tb) / 2 < d.Item1 + d.Item3).Sum(d => d.Item2 / d.Item3);
				int steps = kmax > 0 ? (int)Math.Ceiling((tb - t) * kmax / 0.05) : 1;
				for (int s = 0; s < steps; s++)
				{
					double h = (tb - t) / steps;
					double[] a1 = f(y), a2 = f(add(y, a1, h / 2)), a3 = f(add(y, a2, h / 2)), a4 = f(add(y, a3, h));
					for (int i = 0; i < y.Length; i++) y[i] += h / 6 * (a1[i] + 2 * a2[i] + 2 * a3[i] + a4[i]);
				}
				t = tb;
				for (int j = 0; j < inp.Count; j++)
					if (inp[j].Item1 == tb && inp[j].Item3 <= 0) y[ka[j] > 0 ? 3 + j : 0] += inp[j].Item2;
				for (; next < n && outs[next] == tb; next++)
				{
					m.Tsim = tb;
					m.Get("Disp.C1", TSymType.SYM_VAR).Value = y[0] / v1;
					bool stop = false;
					if (SimOutput != null) SimOutput(next, 0, ref stop);
					if (stop) return;
				}
			}
		}

		public void Optimize() { throw new NotSupportedException(); }
		public void LoadModelFromString(string Filename, string Buffer, int Count) { throw new NotSupportedException(); }
		public void ClearClasses() { throw new NotSupportedException(); }
		public void MonteCarlo() { throw new NotSupportedException(); }
	}
}
