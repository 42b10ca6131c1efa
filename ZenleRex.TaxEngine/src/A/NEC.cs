/*
 * Reports whether a string belongs to a fixed set of 27 codes, and holds fourteen public static
 * double values. The set comes from JDD.B text lookups. It is built on the first call that gets a
 * non-null argument, stored in the shared static HDD.O, and reused by every later call. The
 * doubles are plain mutable fields, so any code can read or reassign them.
 */
using System.Collections.Generic;
using System.Windows.Forms;
using System.Management;
using System.Runtime.CompilerServices;

namespace A
{
    public sealed class NEC
    {
        /// <summary>
        /// Returns true only when code exactly matches one of the dictionary keys, using the
        /// default case-sensitive string comparison; any other string returns false.
        /// </summary>
        public static bool O(string code)
        {
            string value = code;
            // A null argument skips the dictionary entirely and falls through to return false, so
            // the set is not built on a null call.
            if (value != null)
            {
                // The set is built lazily on first use and kept in HDD.O, so later calls skip the
                // 27 JDD.B lookups.
                if (HDD.O == null)
                {
                    // If JDD.B returns the same string for two of these numbers, Dictionary.Add
                    // throws ArgumentException and HDD.O stays null.
                    Dictionary<string, int> dictionary = new Dictionary<string, int>(27);
                    dictionary.Add(JDD.B(560), 0);
                    dictionary.Add(JDD.B(16261), 1);
                    dictionary.Add(JDD.B(947), 2);
                    dictionary.Add(JDD.B(53482), 3);
                    dictionary.Add(JDD.B(5621), 4);
                    dictionary.Add(JDD.B(1266), 5);
                    dictionary.Add(JDD.B(875), 6);
                    dictionary.Add(JDD.B(394), 7);
                    dictionary.Add(JDD.B(1674), 8);
                    dictionary.Add(JDD.B(591), 9);
                    dictionary.Add(JDD.B(5453), 10);
                    dictionary.Add(JDD.B(2103), 11);
                    dictionary.Add(JDD.B(5579), 12);
                    dictionary.Add(JDD.B(1120), 13);
                    dictionary.Add(JDD.B(907), 14);
                    dictionary.Add(JDD.B(1706), 15);
                    dictionary.Add(JDD.B(16625), 16);
                    dictionary.Add(JDD.B(50023), 17);
                    dictionary.Add(JDD.B(8475), 18);
                    dictionary.Add(JDD.B(16350), 19);
                    dictionary.Add(JDD.B(20424), 20);
                    dictionary.Add(JDD.B(2140), 21);
                    dictionary.Add(JDD.B(22840), 22);
                    dictionary.Add(JDD.B(1751), 23);
                    dictionary.Add(JDD.B(50293), 24);
                    dictionary.Add(JDD.B(49923), 25);
                    dictionary.Add(JDD.B(23712), 26);
                    HDD.O = dictionary;
                }
                int num;
                // The stored index only selects a switch case; any key that is found leads to
                // true.
                if (HDD.O.TryGetValue(value, out num))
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
            // This point is reached for null input and for strings that are not in the set.
            return false;
        }

        /// <summary>
        /// These fields are not readonly, so an assignment anywhere changes the value seen by every
        /// reader.
        /// </summary>
        public static double A = 11128.0;

        public static double B = 11611.0;

        public static double C = 10000.0;

        public static double D = 11107.0;

        public static double E = 11128.0;

        public static double F = 10782.0;

        public static double G = 11128.0;

        public static double H = 10000.0;

        public static double I = 10000.0;

        public static double J = 5000.0;

        public static double K = 2000.0;

        public static double L = 12590.0;

        /// <summary>
        /// M equals L halved (12590 / 2 = 6295), and N equals L divided by five (12590 / 5 = 2518).
        /// These are literals, not computed, so changing L leaves M and N unchanged.
        /// </summary>
        public static double M = 6295.0;

        public static double N = 2518.0;
    }
}
