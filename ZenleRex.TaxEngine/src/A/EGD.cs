/*
 * Checks a ZFD against this engine before it is used and throws an exception carrying a message if
 * the check fails. The first check compares two numbers on the ZFD with the static pair A and B,
 * which default to 3 and 0. The second check inspects the code string in A.AB: a marker substring,
 * its first character and its last character, against the GGD value passed in. A failure either
 * throws at once or sets a message that is thrown at the end.
 */
using System;
using System.Data.Common;
using ZenleRex.TaxEngine;

namespace A
{
    public static class EGD
    {
        public static int A;
        public static int B;

        public static void C(ZFD A, GGD B)
        {
            // The pair mismatch throws before the code string is read. Both pairs are formatted
            // with the same pattern so the message shows them side by side.
            if (A.BB != EGD.A || A.CB != EGD.B)
            {
                string fileVersion;
                string engineVersion;
                fileVersion = string.Format(BID.B(1129815), A.BB, A.CB);
                engineVersion = string.Format(BID.B(1129815), EGD.A, EGD.B);
                throw new Exception(BID.B(1129836) + fileVersion + BID.B(1129891) + engineVersion + BID.B(1129976) + ZGD.C);
            }
            string message = "";
            try
            {
                string code;
                code = A.AB;
                // The checks run in order and the first one that matches sets the message. If the
                // marker is present, the first-character and last-character checks are skipped.
                if (code.Contains(BID.B(1130043)))
                    message = BID.B(1130052);
                else
                    if (!code.Substring(0, 1).Equals(SPC.UR.Substring(0, 1)))
                        message = BID.B(1130244);
                    else
                    {
                        string lastChar;
                        lastChar = code.Substring(code.Length - 1, 1);
                        string expectedChar;
                        // The last character must equal the decimal digits of the GGD value. For
                        // example, a value of 1 expects "1". A code ending in "3" gets its own
                        // message, and otherwise the message depends on whether B is 0.
                        expectedChar = Convert.ToString((int)B);
                        if (!lastChar.Equals(expectedChar))
                            if (lastChar.Equals(Convert.ToString(3)))
                            {
                                message = BID.B(1130414);
                            }
                            else
                                if ((int)B == 0)
                                {
                                    message = BID.B(1130644);
                                }
                                else
                                {
                                    message = BID.B(1130826);
                                }

                    }
            }
            catch (Exception)
            {
                // An exception here, for example from Substring on an empty or null code, becomes
                // a generic message. A message that was already chosen is kept.
                if (message.Length == 0)
                    message = BID.B(1131008);
            }
            if (message.Length != 0)
                throw new Exception(message);
        }



        /// <summary>
        /// These defaults are the pair that every ZFD must match.
        /// </summary>
        static EGD()
        {
            A = 3;
            B = 0;
        }
    }

}
