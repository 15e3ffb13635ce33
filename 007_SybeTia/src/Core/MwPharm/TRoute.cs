/*
 * Pairs a route name with its roaType; supported and selected both start false, and ReadDrug sets
 * selected.
 */
using renneRen;

namespace SybeTia.Core.MwPharm
{
	public class TRoute
	{
		
		public string name;
		public TXRoaType roaType;
		public bool supported;
		public bool selected;

		public TRoute(string name, TXRoaType roaType)
		{
			this.name = name;
			this.roaType = roaType;
			this.supported = false;
			this.selected = false;
		}
	}
}
