/*
 * Fills the detail, claim and limit rows at index O from the income row and other forms, then
 * publishes the smallest of four candidate limits to T.Q, where OHD.ComputeAdjustment reads it.
 * The detail row is reduced first because its total TD feeds both fixed ceilings in the limit row.
 * The claim row then yields two candidates, T and LB, and the limit row two more, E and Y.
 */
using System;
using static ZenleRex.TaxEngine.TaxDataRep;

namespace A
{
	public sealed class NHD : SPC
	{
		public NHD(ZGD A) : base(A)
		{
		}

		public override string OO()
		{
			CEB incomeRow = TPY.B(N.KD).Rows[this.O] as CEB;
			DDB claimRow = JZGB.B(N.KD).Rows[this.O] as DDB;
			EDB limitRow = RWY.B(N.KD).Rows[this.O] as EDB;
			FDB detailRow = IZGB.B(N.KD).Rows[this.O] as FDB;
			// Every row is checked for null here, since each is dereferenced below.
			if (incomeRow == null || claimRow == null || limitRow == null || detailRow == null)
			{
				// Returns BID.B(1860) with nothing written when any of the four rows is missing.
				return BID.B(1860);
			}
			detailRow.GC = this.HT(detailRow.BB, detailRow.MB);
			detailRow.HC = this.HT(detailRow.CB, detailRow.NB);
			double total = 0.0;
			// Columns suffixed 5 through 14 are combined pairwise through HT into the matching
			// result columns, ten in all, and their sum becomes claimRow.GB.
			for (int i = 5; i <= 14; i++)
			{
				string index = Convert.ToString(i);
				double amount = this.HT(Convert.ToDouble(detailRow[BID.B(1064669) + index]), Convert.ToDouble(detailRow[BID.B(19162) + index]));
				detailRow[BID.B(31154) + index] = amount;
				total += amount;
			}
			claimRow.GB = total;
			detailRow.PD = detailRow.OD / 3.0;
			detailRow.ND = detailRow.MD / 3.0;
			detailRow.LD = detailRow.KD * 0.25;
			// Because their reductions are subtracted, KD counts at 75% and MD and OD at
			// two-thirds; KD = 400 contributes 300.
			detailRow.TD = detailRow.JD + detailRow.KD - detailRow.LD + detailRow.MD - detailRow.ND + detailRow.OD - detailRow.PD + detailRow.QD - detailRow.RD + detailRow.SD;
			// C uses the same five inputs as limitRow.L below. Half of C plus SF becomes G,
			// floored at zero.
			claimRow.C = incomeRow.T + incomeRow.OB + incomeRow.GC + this.IS(BID.B(1347), BID.B(30423)) + this.IS(BID.B(1347), BID.B(30478));
			claimRow.E = claimRow.C;
			claimRow.D = claimRow.E * 0.5;
			claimRow.F = incomeRow.SF;
			claimRow.G = claimRow.D + claimRow.F;
			if (claimRow.G < 0.0)
			{
				claimRow.G = 0.0;
			}
			double extraIncome = this.IS(CQY.B(N.KD), BID.B(18869));
			if (extraIncome < 0.0)
			{
				extraIncome = 0.0;
			}
			claimRow.H = incomeRow.BG + extraIncome;
			claimRow.J = incomeRow.UF;
			if (claimRow.J < 0.0)
			{
				claimRow.J = 0.0;
			}
			claimRow.I = claimRow.J * 0.5;
			claimRow.K = claimRow.H - claimRow.I;
			claimRow.L = claimRow.F;
			claimRow.M = claimRow.K + claimRow.L;
			if (claimRow.M < 0.0)
			{
				claimRow.M = 0.0;
			}
			claimRow.N = ((claimRow.G < claimRow.M) ? claimRow.G : claimRow.M);
			// P is clamped to K first and to zero second, so a negative K leaves P at zero.
			claimRow.P = this.T.P;
			if (claimRow.P > claimRow.K)
			{
				claimRow.P = claimRow.K;
			}
			if (claimRow.P < 0.0)
			{
				claimRow.P = 0.0;
			}
			claimRow.Q = this.IS(BID.B(1702), BID.B(2693));
			claimRow.O = this.HT(claimRow.P, claimRow.Q);
			claimRow.R = this.P.P;
			claimRow.S = claimRow.O + claimRow.R;
			claimRow.T = this.HT(claimRow.N, claimRow.S);
			claimRow.BB = claimRow.N + claimRow.CB;
			claimRow.DB = claimRow.U + claimRow.V + claimRow.W + claimRow.X + claimRow.Y + claimRow.Z + claimRow.AB + claimRow.BB;
			claimRow.HB = claimRow.S;
			claimRow.IB = this.IS(BID.B(1702), BID.B(19277));
			claimRow.KB = claimRow.EB + claimRow.FB + claimRow.GB + claimRow.HB + claimRow.IB + claimRow.JB;
			claimRow.LB = this.HT(claimRow.DB, claimRow.KB);
			// The two fixed ceilings, 375000 and 250000, are each combined with the detail total
			// TD through HT.
			limitRow.C = 375000.0;
			limitRow.D = detailRow.TD;
			limitRow.E = this.HT(limitRow.C, limitRow.D);
			limitRow.G = incomeRow.T;
			limitRow.H = incomeRow.OB;
			limitRow.I = incomeRow.GC;
			limitRow.J = this.IS(BID.B(1347), BID.B(30423));
			limitRow.K = this.IS(BID.B(1347), BID.B(30478));
			limitRow.L = limitRow.G + limitRow.H + limitRow.I + limitRow.J + limitRow.K;
			limitRow.F = limitRow.L * 0.5;
			limitRow.M = incomeRow.SF;
			limitRow.N = limitRow.F + limitRow.M;
			if (limitRow.N < 0.0)
			{
				limitRow.N = 0.0;
			}
			limitRow.P = 250000.0;
			limitRow.Q = detailRow.TD;
			limitRow.R = this.HT(limitRow.P, limitRow.Q);
			limitRow.S = this.IS(BID.B(1347), BID.B(30394));
			limitRow.T = this.IS(BID.B(1347), BID.B(21745));
			limitRow.U = limitRow.S + limitRow.T;
			// W is R capped at half of S plus T.
			limitRow.V = limitRow.U * 0.5;
			limitRow.W = limitRow.R;
			if (limitRow.W > limitRow.V)
			{
				limitRow.W = limitRow.V;
			}
			limitRow.X = limitRow.N;
			if (limitRow.X < 0.0)
			{
				limitRow.X = 0.0;
			}
			limitRow.Y = limitRow.W + limitRow.X;
			// limit is the smallest of claimRow.T, claimRow.LB, limitRow.E and limitRow.Y; with
			// 5000, 4000, 6000 and 4500 it is 4000.
			double limit = claimRow.T;
			if (limit > claimRow.LB)
			{
				limit = claimRow.LB;
			}
			if (limit > limitRow.E)
			{
				limit = limitRow.E;
			}
			if (limit > limitRow.Y)
			{
				limit = limitRow.Y;
			}
			// When KT holds for this field, Z keeps its current value. Unless N.JD is set, a value
			// above limit is still cut down to it.
			if (!this.KT(limitRow, BID.B(37847)))
			{
				limitRow.Z = limit;
			}
			if (!N.JD && limitRow.Z > limit)
			{
				limitRow.Z = limit;
			}
			// T.Q is the output read elsewhere; this path returns BID.B(1860) as well.
			this.T.Q = limitRow.Z;
			return BID.B(1860);
		}
	}
}
