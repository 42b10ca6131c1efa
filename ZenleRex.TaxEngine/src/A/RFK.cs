/*
 * Fills the row at index Z of table T1A from SD, UD, KD and C. Signed amounts are split into
 * paired columns, numbered columns are summed, and values are chained through STD. A GJ lookup on
 * UserSchedule3 sets the limit used to cap OW, GW and RW.
 */
using System;

namespace A
{
	public class RFK : a
	{
		public RFK(XFK D)
			: base(D)
		{
		}

		public override string MQ()
		{
			ZenleRex.TaxEngine.TaxDataRep.DND row = R.XS.T1A.Rows[Z] as ZenleRex.TaxEngine.TaxDataRep.DND;
			if (row == null)
			{
				return OQK.W(5847);
			}
			row.U = KD.AD;
			row.K = SD.K + OQK.W(116) + SD.S;
			row.K = row.K.ToUpper();
			// S is set only when all four SD checks are false. Otherwise it keeps its earlier
			// value.
			if (!SD.MS() && !SD.QS() && !SD.RS() && !SD.HS())
			{
				row.S = SD.C + OQK.W(15486) + SD.WD + OQK.W(116) + SD.KD + OQK.W(15486) + SD.SD;
			}
			// Each signed amount is split across two columns. A positive amount goes in the first
			// and zeroes the second. Zero or less puts 0 in the first and the magnitude in the
			// second, so -250 gives N = 0 and KD = 250.
			double amount = UD.S + UD.L - C.U - C.A - C.YD - C.MD;
			if (amount > 0.0)
			{
				row.N = amount;
				row.KD = 0.0;
			}
			else
			{
				row.N = 0.0;
				row.KD = -amount;
			}
			amount = UD.Z + UD.DD - C.SD;
			if (amount > 0.0)
			{
				row.L = amount;
				row.SD = 0.0;
			}
			else
			{
				row.L = 0.0;
				row.SD = -amount;
			}
			amount = UD.WD;
			if (amount > 0.0)
			{
				row.M = amount;
				row.UD = 0.0;
			}
			else
			{
				row.M = 0.0;
				row.UD = -amount;
			}
			amount = UD.SD;
			if (amount > 0.0)
			{
				row.V = amount;
				row.ND = 0.0;
			}
			else
			{
				row.V = 0.0;
				row.ND = -amount;
			}
			amount = UD.AD;
			if (amount > 0.0)
			{
				row.A = amount;
				row.ED = 0.0;
			}
			else
			{
				row.A = 0.0;
				row.ED = -amount;
			}
			amount = UD.QD;
			if (amount > 0.0)
			{
				row.B = amount;
				row.XD = 0.0;
			}
			else
			{
				row.B = 0.0;
				row.XD = -amount;
			}
			amount = UD.RD;
			if (amount > 0.0)
			{
				row.O = amount;
				row.YD = 0.0;
			}
			else
			{
				row.O = 0.0;
				row.YD = -amount;
			}
			amount = UD.HD;
			if (amount > 0.0)
			{
				row.Q = amount;
				row.PD = 0.0;
			}
			else
			{
				row.Q = 0.0;
				row.PD = -amount;
			}
			amount = UD.DW;
			if (amount > 0.0)
			{
				row.R = amount;
				row.MD = 0.0;
			}
			else
			{
				row.R = 0.0;
				row.MD = -amount;
			}
			row.Z = UD.ND;
			row.C = UD.NW;
			row.VD = KD.DD;
			row.AD = KD.WD;
			row.BD = C.DD;
			row.FD = KD.S;
			row.QD = KD.U;
			row.GD = KD.M;
			row.RD = KD.UD + KD.YD;
			row.OD = KD.K;
			row.TD = UD.M + UD.V + UD.B + UD.A + UD.Q + UD.R + UD.KD + UD.ED + UD.XD + UD.OD;
			amount = 0.0;
			for (int i = 1; i <= 12; i++)
			{
				// Column names are built by appending "1" to "12" as text, and "1" to "17" below.
				amount += MTD(row[OQK.W(1397395) + System.Convert.ToString(i)]);
			}
			row.DD = amount;
			amount = 0.0;
			for (int j = 1; j <= 17; j++)
			{
				amount += MTD(row[OQK.W(1397402) + System.Convert.ToString(j)]);
			}
			row.HD = amount;
			row.WD = C.M + C.V + C.R + C.Z + C.C + C.WD + C.KD + C.UD + C.ND + C.VD + C.NW - C.BD;
			row.ZD = STD(row.DD, row.WD);
			row.JD = STD(row.HD, row.ZD);
			row.IW = STD(row.NW, row.LW);
			row.CD = row.IW;
			// CD is capped at JD, so EW, which copies it, is bounded too.
			if (row.CD > row.JD)
			{
				row.CD = row.JD;
			}
			row.TW = STD(row.JD, row.CD);
			row.SW = row.DW + row.WW + row.KW;
			row.UW = STD(row.TW, row.SW);
			row.EW = row.CD;
			row.MW = row.XW + row.YW + row.PW;
			row.VW = STD(row.EW, row.MW);
			row.AW = GJ(R.XS.UserSchedule3, OQK.W(80043));
			// AW keeps only the magnitude of a negative GJ result. For example, -400 gives 400,
			// while 120 gives 0.
			if (row.AW < 0.0)
			{
				row.AW = -row.AW;
			}
			else
			{
				row.AW = 0.0;
			}
			// When R.ES is false, OW, GW and RW are capped in turn so their running sum stays
			// within AW. With AW = 1000, OW = 600, GW = 300 and RW = 500, the first two stay and
			// RW becomes STD(1000, 900).
			if (!R.ES)
			{
				if (row.OW > row.AW)
				{
					row.OW = row.AW;
				}
				if (row.OW + row.GW > row.AW)
				{
					row.GW = STD(row.AW, row.OW);
				}
				if (row.OW + row.GW + row.RW > row.AW)
				{
					row.RW = STD(row.AW, row.OW + row.GW);
				}
			}
			row.QW = row.OW + row.GW + row.RW;
			row.HW = STD(row.AW, row.QW);
			row.CW = row.TK + row.DK + row.WK;
			row.KK = STD(row.JW, row.CW);
			row.XK = row.NK + row.IK + row.EK;
			row.YK = STD(row.UK, row.XK);
			// Returns the same value as the missing-row path.
			return OQK.W(5847);
		}
	}
}
