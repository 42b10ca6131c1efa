/*
 * Holds fixed amounts as public static fields, and a membership test O for 27 string keys. O
 * builds its key map once into the shared FDD.O, constructed with FDD.DG, and later calls reuse
 * that map; every mapped key returns true.
 */
using System.Collections.Generic;

namespace A
{
	public sealed class EVB
	{
		/// <summary>
		/// These are public static and not readonly, so a write here is seen by every later reader
		/// in the process.
		/// </summary>
		public static double A = 10975.0;

		public static double B = 11507.0;

		public static double C = 10000.0;

		public static double D = 10911.0;

		public static double E = 10975.0;

		public static double F = 10570.0;

		public static double G = 10975.0;

		public static double H = 10000.0;

		public static double I = 10000.0;

		public static double J = 5000.0;

		public static double K = 2000.0;

		public static double L = 12367.0;

		public static double M = 6184.0;

		public static double N = 2473.0;

		/// <summary>
		/// Returns false for null or for any key not in the map; the indices matter only for the
		/// switch, where each of 0 to 26 returns true.
		/// </summary>
		public static bool O(string A)
		{
			string text;
    		if ((text = A) != null)
            {
    		    // The map is built only while FDD.O is null, so a value already stored there is
    		    // used as it is.
    		    if (FDD.O == null)
    		    {
                    Dictionary<string, int> dictionary = new Dictionary<string, int>(FDD.DG);
                    // Add throws ArgumentException if a key is already present, so the 27 keys
                    // must differ under the map's key comparison.
                    dictionary.Add(FDD.B(511), 0);
                    dictionary.Add(FDD.B(17809), 1);
                    dictionary.Add(FDD.B(898), 2);
                    dictionary.Add(FDD.B(26799), 3);
                    dictionary.Add(FDD.B(17898), 4);
                    dictionary.Add(FDD.B(15266), 5);
                    dictionary.Add(FDD.B(826), 6);
                    dictionary.Add(FDD.B(8307), 7);
                    dictionary.Add(FDD.B(1556), 8);
                    dictionary.Add(FDD.B(542), 9);
                    dictionary.Add(FDD.B(17941), 10);
                    dictionary.Add(FDD.B(1985), 11);
                    dictionary.Add(FDD.B(18050), 12);
                    dictionary.Add(FDD.B(1071), 13);
                    dictionary.Add(FDD.B(858), 14);
                    dictionary.Add(FDD.B(1588), 15);
                    dictionary.Add(FDD.B(18074), 16);
                    dictionary.Add(FDD.B(18064), 17);
                    dictionary.Add(FDD.B(17961), 18);
                    dictionary.Add(FDD.B(13839), 19);
                    dictionary.Add(FDD.B(26656), 20);
                    dictionary.Add(FDD.B(2022), 21);
                    dictionary.Add(FDD.B(18180), 22);
                    dictionary.Add(FDD.B(1633), 23);
                    dictionary.Add(FDD.B(15129), 24);
                    dictionary.Add(FDD.B(26436), 25);
                    dictionary.Add(FDD.B(13981), 26);
                    FDD.O = dictionary;
    		    }
                int num;
                // An unknown key skips the switch and falls through to false.
                if (FDD.O.TryGetValue(text, out num))
                {
                    switch (num)
                    {
                        case 0:
                        case 1:
                        case 2:
                        case 3:
                        case 4:
                        case 5:
                        case 6:
                        case 7:
                        case 8:
                        case 9:
                        case 10:
                        case 11:
                        case 12:
                        case 13:
                        case 14:
                        case 15:
                        case 16:
                        case 17:
                        case 18:
                        case 19:
                        case 20:
                        case 21:
                        case 22:
                        case 23:
                        case 24:
                        case 25:
                        case 26:
                            return true;
                    }
                }
            }
			return false;
		}
	}
}
