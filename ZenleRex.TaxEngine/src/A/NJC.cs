/*
 * Computes per-line differences on three related data rows at index K and sums them into group
 * totals. It then applies fixed fractions of the form r/(100+r) to each group. Everything happens
 * in FN, which writes results back into the rows and copies the combined amount IB into O.BB
 * before returning a status string.
 */
using System;
using ZenleRex.TaxEngine;
namespace A
{
	public sealed class NJC : RR
	{
		public NJC(ZJC context) : base(context)
		{
		}

		public override string FN()
		{
			// The three rows come from different tables but share index K. The second, third and
			// fourth loops read and write columns named by the same pattern on each row.
			ZenleRex.TaxEngine.TaxDataRep.UQC mainRow = TIU.B(J.JD).Rows[K] as ZenleRex.TaxEngine.TaxDataRep.UQC;
			ZenleRex.TaxEngine.TaxDataRep.YQC secondRow = SIU.B(J.JD).Rows[K] as ZenleRex.TaxEngine.TaxDataRep.YQC;
			ZenleRex.TaxEngine.TaxDataRep.ZQC thirdRow = RIU.B(J.JD).Rows[K] as ZenleRex.TaxEngine.TaxDataRep.ZQC;
			mainRow.C = Q.C + HDD.B(371) + JQ(Q, HDD.B(15527));
			mainRow.D = ZJC.C;
			double difference = (double)0;
			double total = (double)0;
			string suffix = string.Empty;
			// For suffixes 1 through 18, each pair of input columns gives a difference that is
			// stored in a third column and added to the running total.
			for (int i = 1; i <= 18; i++)
			{
				suffix = Convert.ToString(i);
				difference = Convert.ToDouble(mainRow[HDD.B(1146745) + suffix]) - Convert.ToDouble(mainRow[HDD.B(1146756) + suffix]);
				mainRow[HDD.B(1146767) + suffix] = difference;
				total += difference;
			}
			mainRow.G = (mainRow.LD = total);
			mainRow.H = (mainRow.MD = mainRow.ND - mainRow.OD);
			// total is reset before each loop so that one group's sum does not carry into the
			// next.
			total = (double)0;
			for (int i = 1; i <= 19; i++)
			{
				suffix = Convert.ToString(i);
				difference = Convert.ToDouble(mainRow[HDD.B(1146778) + suffix]) - Convert.ToDouble(mainRow[HDD.B(1146789) + suffix]);
				mainRow[HDD.B(1146800) + suffix] = difference;
				total += difference;
			}
			mainRow.WF = total;
			mainRow.CG = mainRow.XF - mainRow.YF;
			total = (double)0;
			for (int i = 1; i <= 19; i++)
			{
				suffix = Convert.ToString(i);
				difference = Convert.ToDouble(secondRow[HDD.B(1146778) + suffix]) - Convert.ToDouble(secondRow[HDD.B(1146789) + suffix]);
				secondRow[HDD.B(1146800) + suffix] = difference;
				total += difference;
			}
			mainRow.VF = total;
			mainRow.AG = FR(secondRow.HC, secondRow.IC);
			total = (double)0;
			for (int i = 1; i <= 19; i++)
			{
				suffix = Convert.ToString(i);
				difference = Convert.ToDouble(thirdRow[HDD.B(1146778) + suffix]) - Convert.ToDouble(thirdRow[HDD.B(1146789) + suffix]);
				thirdRow[HDD.B(1146800) + suffix] = difference;
				total += difference;
			}
			mainRow.UF = total;
			mainRow.BG = FR(thirdRow.HC, thirdRow.IC);
			mainRow.I = mainRow.G + mainRow.H;
			// Multiplying by 5/105 takes the 5-part share of a grossed-up amount: I = 105 gives J
			// = 5.
			mainRow.J = mainRow.I * 5.0 / 105.0;
			mainRow.O = mainRow.VF + mainRow.AG;
			mainRow.N = mainRow.UF + mainRow.BG;
			mainRow.M = mainRow.WF + mainRow.CG;
			mainRow.P = mainRow.M + mainRow.N + mainRow.O;
			mainRow.Q = mainRow.O * 12.0 / 112.0;
			mainRow.R = mainRow.N * 13.0 / 113.0;
			mainRow.U = mainRow.M * 15.0 / 115.0;
			mainRow.V = mainRow.Q + mainRow.R + mainRow.U;
			mainRow.CB = mainRow.X + mainRow.Z;
			mainRow.BB = mainRow.S + mainRow.T;
			mainRow.AB = mainRow.W + mainRow.Y;
			mainRow.DB = mainRow.AB + mainRow.BB + mainRow.CB;
			mainRow.EB = mainRow.CB * 7.0 / 107.0;
			mainRow.FB = mainRow.BB * 8.0 / 108.0;
			mainRow.GB = mainRow.AB * 10.0 / 110.0;
			mainRow.HB = mainRow.EB + mainRow.FB + mainRow.GB;
			// IB combines the 5, 12/13/15 and 7/8/10 shares, and it is the only result published
			// outside the rows.
			mainRow.IB = mainRow.J + mainRow.V + mainRow.HB;
			O.BB = mainRow.IB;
			return HDD.B(1764);
		}
	}
}
