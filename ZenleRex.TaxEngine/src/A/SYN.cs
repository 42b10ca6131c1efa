/*
 * Checks an MYN's TI and AI against C and E, then its FI key against an edition, throwing an
 * Exception whose message names the failed check.
 */
using System;

namespace A
{
	public static class SYN
	{
		public static int C = 10;
		public static int E = 0;

		public static void N(MYN license, ZYN edition)
		{
			// A TI of -1 is rejected first, with the message picked by UYN.Z.
			if (license.TI == -1L)
			{
				throw new Exception(((int)UYN.Z == 0) ? OIS.N(398538) : OIS.N(398014));
			}
			if (license.TI != (long)SYN.C || license.AI != (long)SYN.E)
			{
				string found = string.Format(OIS.N(398960), license.TI, license.AI);
				string expected = string.Format(OIS.N(398960), SYN.C, SYN.E);
				throw new Exception(OIS.N(398981) + found + OIS.N(399036) + expected + OIS.N(399121) + DCS.N);
			}
			// The key's first character must match PV.QNI's, and its last must equal the edition
			// number; a null or empty key throws here and gets the fallback message.
			string message = "";
			try
			{
				string key = license.FI;
				if (!key.Substring(0, 1).Equals(PV.QNI.Substring(0, 1)))
				{
					message = OIS.N(399166);
				}
				else
				{
					string lastChar = key.Substring(key.Length - 1, 1);
					if (!lastChar.Equals(Convert.ToString((int)edition)))
					{
						if (lastChar.Equals(Convert.ToString(2)))
						{
							message = OIS.N(399336);
						}
						else if (edition == 0)
						{
							message = OIS.N(399642);
						}
						else
						{
							message = OIS.N(399820);
						}
					}
				}
			}
			catch (Exception)
			{
				if (message.Length == 0)
				{
					message = OIS.N(400018);
				}
			}
			if (message.Length != 0)
			{
				throw new Exception(message);
			}
		}
    }
}
