/*
 * Holds a set of public numeric constants and a membership test for string codes. O looks its
 * argument up in a 27-entry dictionary that is built on first use and kept in the shared static
 * ZHD.CB.
 */
namespace A
{
	public sealed class QHD
	{
		/// <summary>
		/// These fields are public, static and not readonly, so any code can change them, and the
		/// change is seen by every caller.
		/// </summary>
		public static double A = 11440.0;

		public static double B = 11820.0;

		public static double C = 10000.0;

		public static double D = 11474.0;

		public static double E = 11440.0;

		public static double F = 11116.0;

		public static double G = 11440.0;

		public static double H = 10000.0;

		public static double I = 10000.0;

		public static double J = 5000.0;

		public static double K = 2000.0;

		public static double L = 13005.0;

		public static double M = 6503.0;

		public static double N = 2601.0;

		/// <summary>
		/// Returns false for null or for any string that is not one of the 27 keys.
		/// </summary>
		public static bool O(string A)
		{
			string value = A;
			if (value != null)
			{
				// The dictionary is built only once and then reused by every later call through
				// ZHD.CB.
				if (ZHD.CB == null)
				{
					ZHD.CB = new System.Collections.Generic.Dictionary<string, int>(27)
					{
						{
							XIA.BRD,
							0
						},
						{
							XIA.CRD,
							1
						},
						{
							XIA.DRD,
							2
						},
						{
							XIA.ERD,
							3
						},
						{
							XIA.FRD,
							4
						},
						{
							XIA.GRD,
							5
						},
						{
							XIA.HRD,
							6
						},
						{
							XIA.IRD,
							7
						},
						{
							XIA.JRD,
							8
						},
						{
							XIA.KRD,
							9
						},
						{
							XIA.LRD,
							10
						},
						{
							XIA.MRD,
							11
						},
						{
							XIA.NRD,
							12
						},
						{
							XIA.ORD,
							13
						},
						{
							XIA.PRD,
							14
						},
						{
							XIA.QRD,
							15
						},
						{
							XIA.RRD,
							16
						},
						{
							XIA.SRD,
							17
						},
						{
							XIA.TRD,
							18
						},
						{
							XIA.URD,
							19
						},
						{
							XIA.VRD,
							20
						},
						{
							XIA.WRD,
							21
						},
						{
							XIA.XRD,
							22
						},
						{
							XIA.YRD,
							23
						},
						{
							XIA.ZRD,
							24
						},
						{
							XIA.ARD,
							25
						},
						{
							XIA.BYD,
							26
						}
					};
				}
				int index;
				if (ZHD.CB.TryGetValue(value, out index))
				{
					// Every index from 0 to 26 returns true, so a successful lookup alone decides
					// the result.
					switch (index)
					{
					case 0:
						return true;
					case 1:
						return true;
					case 2:
						return true;
					case 3:
						return true;
					case 4:
						return true;
					case 5:
						return true;
					case 6:
						return true;
					case 7:
						return true;
					case 8:
						return true;
					case 9:
						return true;
					case 10:
						return true;
					case 11:
						return true;
					case 12:
						return true;
					case 13:
						return true;
					case 14:
						return true;
					case 15:
						return true;
					case 16:
						return true;
					case 17:
						return true;
					case 18:
						return true;
					case 19:
						return true;
					case 20:
						return true;
					case 21:
						return true;
					case 22:
						return true;
					case 23:
						return true;
					case 24:
						return true;
					case 25:
						return true;
					case 26:
						return true;
					default:
						break;
					}
				}
			}
			return false;
		}
	}
}
