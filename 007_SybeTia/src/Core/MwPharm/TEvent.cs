/*
 * Holds one timed history record for a patient and drug; each nullable field stays null when its
 * column was NULL.
 */
using System;

namespace SybeTia.Core.MwPharm
{
	public class TEvent
	{
		/// <summary>
		/// Index 0 is left empty.
		/// </summary>
		public static string[] input = {"","Iora","Imus","Iinj","Iinf"};
		public DateTime time;

		public double? dose = null;
		public int? roa = null;
		public int? ndos = null;
		public double? tint = null;
		public double? tinf = null;
		public double? conc = null;
		public double? bw = null;
		public double? ccr = null;
		public double? qec = null;
		public double? nec = null;
		public double? tec = null;
		public double? dec = null;

		public TEvent(DateTime time)
		{
			this.time = time;			
		}
	}
}
