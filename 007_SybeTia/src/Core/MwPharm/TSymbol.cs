/*
 * Maps named model quantities onto entries of a fixed table and turns each one into a text line
 * for a model file. Create looks a name up in the static table, ignoring case, and copies the
 * matching entry with the given value, spread, status and distribution. It also marks metabolite
 * copies with an appended M. MakeLine must then be called to fill the line field. Entries without
 * an object are written as a bare value, and the rest as object.symbol followed by columns chosen
 * by their section.
 */
using System;

namespace SybeTia.Core.MwPharm {
    public class TSymbol {
        public string name = null;
        public string symbol = null;
        public string obj = null;
        public string section = null;
        public double value;
        /// <summary>
        /// Spread, written only for PARAMETERS and POPULATION entries.
        /// </summary>
        public double sd;
        public int status;
        public int dist;
        public string unit = null;
        /// <summary>
        /// Stays null until MakeLine runs, and Clone does not carry it over.
        /// </summary>
        public string line = null;
        /// <summary>
        /// True only for entries built with a null object, which MakeLine writes as a bare value.
        /// </summary>
        public bool keyval = false;

        public TSymbol(string name, string symbol, string obj, string section) {
            this.name = name;
            this.symbol = symbol;
            this.obj = obj;
            this.section = section;
            // This is set again on every construction, so a copy made by Clone stays in step with
            // its object.
            this.keyval = this.obj == null;
        }

        public static TSymbol Create(string name, double value, double sd, int state, int dist, bool isMetabolite) {
            TSymbol symbol = Symbol(name);
            if (symbol != null) {
                // The table entry is shared by every caller, so it is copied before the metabolite
                // suffix is added; changing it in place would alter every later lookup of that
                // name.
                symbol = symbol.Clone(value, sd, state, dist);
                if (isMetabolite) {
                    // For V1 the object becomes DispM and the line starts DispM.V1d; for Nc, which
                    // has no object, the symbol becomes NcompM and the entry stays a bare value.
                    if (symbol.obj != null)
                        symbol.obj = symbol.obj + "M";
                    else
                        symbol.symbol = symbol.symbol + "M";
                }
            } else {
                // A name not in the table becomes its own symbol under an empty object, so
                // MakeLine writes a dot and the name before the value, with no extra columns
                // because UNKNOWNS matches no case.
                symbol = new TSymbol(name, name, "", "UNKNOWNS");
            }

            return symbol;
        }

        public static TSymbol Symbol(string name) {
            // This is a linear scan in which the first entry whose name matches, ignoring case,
            // wins; the table entry itself is returned, not a copy.
            foreach (TSymbol symbol in symbolStock) {
                if (symbol.name.ToUpper() == name.ToUpper()) {
                    return symbol;
                }
            }
            // Null tells Create to build an unknown entry instead.
            return null;
        }

        public TSymbol Clone(double value, double sd, int status, int dist) {
            // Goes through the constructor so keyval is derived again; unit and line are not
            // copied.
            TSymbol symbol = new TSymbol(this.name, this.symbol, this.obj, this.section);
            symbol.value = value;
            symbol.sd = sd;
            symbol.status = status;
            symbol.dist = dist;
            return symbol;
        }

        public void MakeLine() {
            if (!keyval) {
                // Numbers are written in the invariant culture, as the model file's other numbers,
                // so the decimal separator is a point whatever the machine's settings.
                line = TUtility.FormatLine(2, obj + "." + symbol, value.ToString(System.Globalization.CultureInfo.InvariantCulture));
                // For a V1 entry the line holds Disp.V1d and the value, then status, sd and dist
                // because its section is PARAMETERS; CONSTANTS and any other unlisted section stop
                // after the value.
                switch (section) {
                    case "VARIABLES":
                        line = line + TUtility.FormatLine(2, status.ToString());
                        break;
                    case "PARAMETERS":
                        line = line + TUtility.FormatLine(2, status.ToString(), sd.ToString(System.Globalization.CultureInfo.InvariantCulture), dist.ToString());
                        break;
                    case "POPULATION":
                        line = line + TUtility.FormatLine(2, sd.ToString(System.Globalization.CultureInfo.InvariantCulture), dist.ToString());
                        break;
                }
            } else {
                // Key-value entries get no object prefix and no extra columns, only the number.
                line = value.ToString(System.Globalization.CultureInfo.InvariantCulture);
            }
        }

        /// <summary>
        /// Each name ending in an underscore shares the object and symbol of the name without it
        /// but sits in POPULATION, so the individual and population forms of a parameter write to
        /// the same object.symbol with different columns. Entries with a null object are the
        /// key-value ones.
        /// </summary>
        private static TSymbol[] symbolStock = {
                new TSymbol("RFunc", "RFunc", "Pat", "CONSTANTS"),
				new TSymbol("Sex", "Sex", "Pat", "CONSTANTS"),
				new TSymbol("Bw", "Bw", "Pat", "VARIABLES"),
				new TSymbol("Bh", "Bh", "Pat", "VARIABLES"),
				new TSymbol("Ccr", "Ccr", "Pat", "VARIABLES"),
				new TSymbol("V1", "V1d", "Disp", "PARAMETERS"),
				new TSymbol("V1_", "V1d", "Disp", "POPULATION"),
				new TSymbol("CLm", "CLm", "Disp", "PARAMETERS"),
				new TSymbol("CLm_", "CLm", "Disp", "POPULATION"),
				new TSymbol("fr", "fr", "Disp", "PARAMETERS"),
				new TSymbol("fr_", "fr", "Disp", "POPULATION"),
				new TSymbol("Km", "Km", "Disp", "PARAMETERS"),
				new TSymbol("Km_", "Km", "Disp", "POPULATION"),
				new TSymbol("Vmax", "Vmax", "Disp", "PARAMETERS"),
				new TSymbol("Vmax_", "Vmax", "Disp", "POPULATION"),
				new TSymbol("V2", "V2d", "Disp", "PARAMETERS"),
				new TSymbol("V2_", "V2d", "Disp", "POPULATION"),
				new TSymbol("CL12", "CL12", "Disp", "PARAMETERS"),
				new TSymbol("CL12_", "CL12", "Disp", "POPULATION"),
				new TSymbol("V3", "V3d", "Disp", "PARAMETERS"),
				new TSymbol("V3_", "V3d", "Disp", "POPULATION"),
				new TSymbol("CL13", "CL13", "Disp", "PARAMETERS"),
				new TSymbol("CL13_", "CL13", "Disp", "POPULATION"),
				new TSymbol("F_po", "F", "Iora", "PARAMETERS"),
				new TSymbol("F_po_", "F", "Iora", "POPULATION"),
				new TSymbol("ka_po", "k01", "Iora", "PARAMETERS"),
				new TSymbol("ka_po_", "k01", "Iora", "POPULATION"),
				new TSymbol("t0_po", "t0", "Iora", "PARAMETERS"),
				new TSymbol("t0_po_", "t0", "Iora", "POPULATION"),
				new TSymbol("F_im", "F", "Imus", "PARAMETERS"),
				new TSymbol("F_im_", "F", "Imus", "POPULATION"),
				new TSymbol("ka_im", "k01", "Imus", "PARAMETERS"),
				new TSymbol("ka_im_", "k01", "Imus", "POPULATION"),
				new TSymbol("t0_im", "t0", "Imus", "PARAMETERS"),
				new TSymbol("t0_im_", "t0", "Imus", "POPULATION"),
				new TSymbol("C0", "C0", "Disp", "PARAMETERS"),
				new TSymbol("D0o", "D0", "Iora", "PARAMETERS"),
				new TSymbol("D0i", "D0", "Imus", "PARAMETERS"),
				new TSymbol("TimeWeight", "TimeW", null, "AUXILIARY"),
				new TSymbol("GammaSD", "GammaSD", null, "AUXILIARY"),
				new TSymbol("fu", "fu", "Disp", "CONSTANTS"),
				new TSymbol("fd", "fd", "Disp", "CONSTANTS"),
				new TSymbol("Eec", "EX", "Rdia", "CONSTANTS"),
				new TSymbol("fm", "fm", "Tmeta", "PARAMETERS"),
				new TSymbol("fm_", "fm", "Tmeta", "POPULATION"),
				new TSymbol("ke0", "ke0", "Emod", "PARAMETERS"),
				new TSymbol("ke0_", "ke0", "Emod", "POPULATION"),
				new TSymbol("EC50", "EC50", "Emod", "PARAMETERS"),
				new TSymbol("EC50_", "EC50", "Emod", "POPULATION"),
				new TSymbol("E0", "E0", "Emod", "PARAMETERS"),
				new TSymbol("E0_", "E0", "Emod", "POPULATION"),
				new TSymbol("Emax", "Emax", "Emod", "PARAMETERS"),
				new TSymbol("Emax_", "Emax", "Emod", "POPULATION"),
				new TSymbol("gamma", "j", "Emod", "PARAMETERS"),
				new TSymbol("gamma_", "j", "Emod", "POPULATION"),
				new TSymbol("pN0", "pN0", "Emod", "PARAMETERS"),
				new TSymbol("pN0_", "pN0", "Emod", "POPULATION"),
				new TSymbol("pNmax", "pNmax", "Emod", "PARAMETERS"),
				new TSymbol("pNmax_", "pNmax", "Emod", "POPULATION"),
				new TSymbol("lambda", "lambda", "Emod", "PARAMETERS"),
				new TSymbol("lambda_", "lambda", "Emod", "POPULATION"),
				new TSymbol("MW", "MW", "Disp", "CONSTANTS"),
				new TSymbol("sd0", "s0", null, "ASSAY"),
				new TSymbol("sd1", "s1", null, "ASSAY"),
				new TSymbol("sd2", "s2", null, "ASSAY"),
				new TSymbol("sd3", "s3", null, "ASSAY"),
				new TSymbol("logparm", "ParDist", null, "FITTING"),
				new TSymbol("logparm2", "PopDist", null, "FITTING"),
				new TSymbol("logconc", "VarDist", null, "FITTING"),
				new TSymbol("Nc", "Ncomp", null, "AUXILIARY"),
				new TSymbol("linkcomp", "Lcomp", null, "AUXILIARY"),
				new TSymbol("pdmodel", "PDmod", null, "AUXILIARY"),
				new TSymbol("doscav", "DosCav", null, "AUXILIARY"),
				new TSymbol("Tinf", "Tinf", null, "AUXILIARY"),
				new TSymbol("Cmin", "Cmin", null, "AUXILIARY"),
				new TSymbol("Cmax", "Cmax", null, "AUXILIARY"),
				new TSymbol("Cav", "Cav", null, "AUXILIARY"),
				new TSymbol("Ctox", "Ctox", null, "AUXILIARY"),
				new TSymbol("Gmax", "Gmax", null, "AUXILIARY"),
				new TSymbol("Dos01", "Dos01", null, "DOSAGES"),
				new TSymbol("Dos02", "Dos02", null, "DOSAGES"),
				new TSymbol("Dos03", "Dos03", null, "DOSAGES"),
				new TSymbol("Dos04", "Dos04", null, "DOSAGES"),
				new TSymbol("Dos05", "Dos05", null, "DOSAGES"),
				new TSymbol("Dos06", "Dos06", null, "DOSAGES"),
				new TSymbol("Dos07", "Dos07", null, "DOSAGES"),
				new TSymbol("Dos08", "Dos08", null, "DOSAGES"),
				new TSymbol("Dos09", "Dos09", null, "DOSAGES"),
				new TSymbol("Dos10", "Dos10", null, "DOSAGES")
        };
    }
}
