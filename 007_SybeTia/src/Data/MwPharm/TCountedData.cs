/*
 * Holds one process-wide value, CL, in a static field.
 */
namespace SybeTia.Data.MwPharm {
	public class TCountedData {
		public static double CL;
	}
}
