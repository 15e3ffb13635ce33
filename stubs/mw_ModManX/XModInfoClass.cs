// The model-manager stand-in: the built model's symbols (object.name) and the simulation time.
using System;
using System.Collections.Generic;

namespace mw_ModManX
{
	public class XSymbolClass : XSymbol
	{
		internal TSymType Type;
		internal double Init;
		public double Value { get; set; }
		public byte State { get; set; }

		public XSymbol _Symbols(TSymType SymType, object SymID, object ObjID) { throw new NotSupportedException(); }
		public XObservation Observations(int ObsIndex) { throw new NotSupportedException(); }
		public XCorrelation Correlations(int SymIndex) { throw new NotSupportedException(); }
		public double PropValue(TPropValue PropIndex) { throw new NotSupportedException(); }
	}

	public class XModInfoClass : XModInfo
	{
		internal Dictionary<string, XSymbolClass> symbols = new Dictionary<string, XSymbolClass>(StringComparer.OrdinalIgnoreCase);
		public double Tsim { get; internal set; }

		internal XSymbolClass Get(string name, TSymType type)
		{
			XSymbolClass s;
			if (!symbols.TryGetValue(name, out s)) symbols[name] = s = new XSymbolClass();
			s.Type = type;
			return s;
		}

		internal double P(string name)
		{
			XSymbolClass s;
			return symbols.TryGetValue(name, out s) ? s.Value : 0;
		}

		public XSymbol Symbols(TSymType SymType, object SymID, object ObjID)
		{
			XSymbolClass s;
			string key = ObjID is string ? ObjID + "." + SymID : Convert.ToString(SymID);
			return symbols.TryGetValue(key, out s) && (SymType == TSymType.SYM_ANY || SymType == s.Type) ? s : null;
		}

		public XSubModel SubModels(object ObjID) { throw new NotSupportedException(); }
		public XObservation Observations(int ObsIndex, TSymType SymType, int SymIndex, int ObjIndex) { throw new NotSupportedException(); }
		public XCorrelation Correlations(int SymIndex1, int SymIndex2) { throw new NotSupportedException(); }
	}
}
