/*
 * Looks up the row at index Z in table T1229 and fills it with sums and derived figures. Seven
 * groups of three numbered columns and one group of six are summed through MTD. Those sums are
 * combined, floored at zero, capped and subtracted, in an order where each step reads earlier
 * results. The result ends up in C.ED and in a KTD call.
 */
namespace A
{
	public class GFK : a
	{
		public GFK(XFK D)
			: base(D)
		{
		}

		public override string MQ()
		{
			ZenleRex.TaxEngine.TaxDataRep.HUD row = R.XS.T1229.Rows[Z] as ZenleRex.TaxEngine.TaxDataRep.HUD;
			if (row == null)
			{
				// A missing row, or one of another type, returns early with nothing written.
				return OQK.W(5847);
			}
            double total2;
			int i;
			double total = total2 = 0.0;
			row.BK = total2;
			// Each loop appends 1 to 3 to a base column name from OQK.W and sums those cells.
			// Total is reset between groups so each group gets its own sum.
			for (i = 1; i <= 3; i++)
			{
				total += MTD(row[OQK.W(1397325) + i]);
			}
			row.V = total;
			total = 0.0;
			for (i = 1; i <= 3; i++)
			{
				total += MTD(row[OQK.W(1397334) + i]);
			}
			row.Q = total;
			total = 0.0;
			for (i = 1; i <= 3; i++)
			{
				total += MTD(row[OQK.W(1397343) + i]);
			}
			row.TD = total;
			total = 0.0;
			for (i = 1; i <= 3; i++)
			{
				total += MTD(row[OQK.W(1397352) + i]);
			}
			row.SD = total;
			total = 0.0;
			for (i = 1; i <= 3; i++)
			{
				total += MTD(row[OQK.W(1397361) + i]);
			}
			row.XD = total;
			total = 0.0;
			for (i = 1; i <= 3; i++)
			{
				total += MTD(row[OQK.W(1397370) + i]);
			}
			row.VD = total;
			total = 0.0;
			for (i = 1; i <= 3; i++)
			{
				total += MTD(row[OQK.W(1397379) + i]);
			}
			row.FD = total;
			row.ZD = row.V;
			row.CD = row.ZD + row.HD + row.JD;
			row.PW = row.SD;
			row.AW = row.PW + row.MW + row.VW;
			row.DK = row.TK;
			total = 0.0;
			for (i = 1; i <= 6; i++)
			{
				total += MTD(row[OQK.W(1397388) + i]);
			}
			row.NW = total;
			row.GW = row.BW + row.OW + row.FW + row.QW;
			row.UK = row.WK + row.KK;
			row.LW = row.RD + row.CD - row.NW;
			row.RW = row.YW + row.AW - row.GW;
			row.NK = row.CW + row.DK - row.UK;
			row.IW = row.LW;
			if (row.IW < 0.0)
			{
				row.IW = 0.0;
			}
			// Each figure is floored at zero. For example, RW = -100 gives ZW = -30, which becomes
			// 0.
			row.ZW = row.RW * 0.3;
			if (row.ZW < 0.0)
			{
				row.ZW = 0.0;
			}
			row.IK = row.NK * 0.1;
			if (row.IK < 0.0)
			{
				row.IK = 0.0;
			}
			// Capping EW at IW keeps XW at or above zero when LW is positive. For example, LW =
			// 500 and EW = 700 gives EW = 500 and XW = 0.
			if (row.EW > row.IW)
			{
				row.EW = row.IW;
			}
			row.XW = row.LW - row.EW;
			if (row.HW > row.ZW)
			{
				row.HW = row.ZW;
			}
			row.JW = row.RW - row.HW;
			if (row.EK > row.IK)
			{
				row.EK = row.IK;
			}
			row.XK = row.NK - row.EK;
			row.MK = row.EW + row.HW + row.EK;
			row.FK = row.AK * row.BK / 100.0 * 0.25;
			row.QK = row.MK + row.VK + row.FK;
			// C.ED takes this total only once MQ has run.
			C.ED = row.QK;
			row.GK = row.FD;
			row.ZK = row.GK - row.RK;
			KTD(OQK.W(7605), OQK.W(59331), row.ZK);
			return OQK.W(5883);
		}
	}
}
