/*
 * Computes the row at index O in one long chain, pulling values from P, Q, R, T, V and other
 * forms, and decides from the final ZD which result to return. ComputeAdjustment reads T.Q and T.P
 * and must run before DC takes its VG. ComputeCarryForward needs OC and UC set and itself runs
 * ComputeAvailableAmount. Depending on ZD, a group of columns is either zeroed or filled, and R.Y
 * may be written.
 */
using System;
using static ZenleRex.TaxEngine.TaxDataRep;

namespace A
{
	public sealed class OHD : SPC
	{
		public OHD(ZGD A) : base(A)
		{
		}

		/// <summary>
		/// TE spreads SE = SD - AD by the ratio QD / UE. It is zero when UE is not positive, so no
		/// division by zero occurs.
		/// </summary>
		private void ComputeAvailableAmount(GDB row)
		{
			row.ME = row.TD;
			row.NE = row.WC;
			row.OE = this.IS(BID.B(1232), BID.B(2671));
			row.PE = this.HT(row.NE, row.OE);
			row.QE = row.SD;
			row.RE = row.AD;
			row.SE = row.QE - row.RE;
			if (row.UE > 0.0)
			{
				row.TE = row.SE * row.QD / row.UE;
			}
			else
			{
				row.TE = 0.0;
			}
			row.VE = row.PE + row.TE;
			row.WE = this.HT(row.ME, row.VE);
		}

		/// <summary>
		/// DF takes as much of XE as CF allows and EF keeps the rest: XE = 500 with CF = 300 gives
		/// DF = 300 and EF = 200. GF adds the available amount, and IF subtracts HF from it.
		/// </summary>
		private void ComputeCarryForward(GDB row)
		{
			row.YE = row.UC;
			row.ZE = this.IS(BID.B(1232), BID.B(2671));
			row.AF = row.YE - row.ZE;
			row.BF = row.OC;
			row.CF = this.HT(row.AF, row.BF);
			row.DF = row.XE;
			if (row.DF > row.CF)
			{
				row.DF = row.CF;
			}
			row.EF = row.XE - row.DF;
			this.ComputeAvailableAmount(row);
			row.FF = row.WE;
			row.GF = row.EF + row.FF;
			row.IF = row.GF - row.HF;
		}

		private void ComputeAdjustment(GDB row)
		{
			row.JF = row.Z;
			if (this.NS(row.BG))
			{
				row.RG = 0.0;
			}
			row.KF = this.T.Q;
			// LF is Z less the amount NHD left in T.Q, and ZF is LF capped at YF, the weighted sum
			// of the multiplied fields.
			row.LF = row.JF - row.KF;
			row.MF = row.TF * 2.0;
			row.NF = row.UF * 3.0 / 2.0;
			row.OF = row.VF * 4.0 / 3.0;
			// SF takes XF unless NS(row.XF) holds, in which case it is computed from T.P and RF.
			if (this.NS(row.XF))
			{
				row.SF = this.HT(this.T.P, row.RF);
			}
			else
			{
				row.SF = row.XF;
			}
			row.QF = row.SF * 2.0;
			row.YF = row.MF + row.NF + row.OF + row.PF + row.QF;
			row.ZF = row.LF;
			if (row.ZF > row.YF)
			{
				row.ZF = row.YF;
			}
			row.AG = row.BG * 2.0;
			row.CG = row.HG * 2.0;
			row.EG = row.JG * 4.0 / 3.0;
			row.FG = row.KG * 3.0 / 2.0;
			row.GG = row.LG * 2.0;
			row.MG = row.CG + row.EG + row.FG + row.GG;
			row.NG = this.HT(row.AG, row.MG);
			row.OG = row.YF - row.ZF;
			row.PG = row.NG;
			if (row.PG > row.OG)
			{
				row.PG = row.OG;
			}
			// 80% of PG, capped at 2000: PG = 3000 gives QG = 2400 and RG = 2000. SG adds 80% of
			// ZF with no cap, and T.P is subtracted to give VG.
			row.QG = row.PG * 0.8;
			row.RG = row.QG;
			if (row.RG > 2000.0)
			{
				row.RG = 2000.0;
			}
			row.SG = row.ZF * 0.8;
			row.TG = row.RG + row.SG;
			row.UG = this.T.P;
			row.VG = row.TG - row.UG;
		}

		public override string OO()
		{
			GDB row = KZGB.B(N.KD).Rows[this.O] as GDB;
			if (row == null)
			{
				return BID.B(1860);
			}
			// Captured before ZD is recomputed; it decides the return value when ZD ends up empty.
			bool initiallyEmpty = this.NS(row.ZD);
			row.C = this.P.MB - this.P.NB - this.T.AB;
			row.F = this.HT(row.D, row.E);
			row.I = this.HT(row.G, row.H);
			row.M = row.J + row.K + row.L;
			row.Q = row.O + row.P;
			row.R = this.HT(row.N, row.Q);
			double extraIncome = this.IS(CQY.B(N.KD), BID.B(2649));
			if (extraIncome < 0.0)
			{
				extraIncome = 0.0;
			}
			row.S = this.IS(BID.B(2060), BID.B(52255)) + extraIncome;
			row.W = this.IS(BID.B(1180), BID.B(2627)) + this.IS(BID.B(1180), BID.B(2638));
			// A negative S zeroes Y, Z, AB and CB, while BB still takes V.V. Otherwise AB is 30%
			// of Z, so Z = 1000 gives AB = 300.
			if (row.S < 0.0)
			{
				row.Y = 0.0;
				row.CB = 0.0;
				row.Z = 0.0;
				row.BB = V.V;
				row.AB = 0.0;
			}
			else
			{
				row.Y = row.T + row.U + row.W + row.X;
				row.Z = row.S - row.Y;
				row.AB = row.Z * 0.3;
				row.BB = V.V;
				// CB equals AB, capped at BB.
				if (row.Z > 0.0)
				{
					row.CB = row.AB;
					if (row.CB > row.BB)
					{
						row.CB = row.BB;
					}
				}
				else
				{
					row.CB = row.AB;
					if (row.CB > row.BB)
					{
						row.CB = row.BB;
					}
				}
			}
			row.DB = row.C + row.F + row.I + row.M + row.R + row.CB;
			row.EB = row.DB;
			row.FB = this.T.D;
			row.GB = this.HT(this.BT(BID.B(1528), BID.B(13168)) + this.IS(BID.B(1243), BID.B(2660)) * 0.5, this.IS(CQY.B(N.KD), BID.B(18858)));
			row.IB = row.GB;
			row.JB = row.HB;
			row.KB = this.HT(row.IB, row.JB);
			row.LB = row.KB * 0.4;
			row.MB = row.HB + row.LB;
			row.NB = this.HT(row.GB, row.MB);
			row.OB = this.BT(BID.B(1528), BID.B(4904));
			row.RB = row.OB + row.PB + row.QB;
			row.SB = row.RB * 0.6;
			row.UB = row.EB + row.FB + row.NB + row.SB + row.TB;
			row.BC = V.N;
			row.XB = V.P;
			row.YB = row.XB * 0.2;
			row.AC = this.HT(row.BC, row.XB);
			row.ZB = row.AC * 0.275362;
			row.VB = row.YB + row.ZB;
			row.CC = this.P.P;
			row.WB = row.CC * 0.6;
			// Must run before DC, which takes its VG result.
			this.ComputeAdjustment(row);
			row.DC = row.VG;
			row.EC = row.VB + row.WB + row.DC;
			row.FC = this.HT(row.UB, row.EC);
			// IC is HT of FC and the fixed 40000, and JC takes 15% of it.
			row.GC = 40000.0;
			row.HC = this.HT(row.FC, row.GC);
			row.IC = row.HC;
			row.JC = row.IC * 0.15;
			row.KC = this.Q.PD;
			row.LC = this.Q.GC + this.Q.JC + this.Q.PC + this.Q.QC;
			row.MC = row.LC * 0.15;
			row.NC = row.KC - row.MC + this.R.O;
			row.OC = this.HT(row.JC, row.NC);
			row.PC = this.R.E;
			row.QC = this.Q.PD;
			row.RC = this.R.G;
			row.SC = this.R.H;
			row.TC = row.QC + row.RC + row.SC;
			row.UC = this.HT(row.PC, row.TC);
			// Runs before WC, AD, QD, SD and TD are recomputed below, so ComputeAvailableAmount
			// sees whatever those fields hold at this point.
			this.ComputeCarryForward(row);
			row.VC = row.DF;
			row.WC = row.UC - row.VC;
			row.AD = this.IS(BID.B(1489), BID.B(2726));
			row.YC = this.IS(BID.B(1358), BID.B(31091));
			row.ZC = row.WC + row.XC + row.YC;
			row.CD = row.AD + row.BD;
			row.DD = this.HT(row.ZC, row.CD);
			row.ED = this.R.S;
			if (this.U.V.Equals(BID.B(1131137)))
			{
				row.FD = 0.0;
			}
			else
			{
				row.FD = this.IS(BID.B(1358), BID.B(31297));
			}
			row.GD = this.R.V;
			row.HD = row.ED + row.FD + row.GD;
			row.ID = this.HT(row.DD, row.HD);
			row.JD = this.IS(BID.B(1489), BID.B(16252));
			row.KD = this.IS(BID.B(1489), BID.B(9162));
			row.LD = row.JD + row.KD;
			row.MD = row.LD * 0.15;
			row.OD = this.IS(BID.B(1489), BID.B(2627));
			row.ND = row.OD * 0.666666;
			row.QD = row.ND + row.PD;
			// RD is MD capped at QD, and SD is RD raised to at least AD.
			row.RD = row.MD;
			if (row.RD > row.QD)
			{
				row.RD = row.QD;
			}
			row.SD = row.RD;
			if (row.SD < row.AD)
			{
				row.SD = row.AD;
			}
			row.TD = row.OC;
			row.UD = row.SD;
			row.VD = this.HT(row.TD, row.UD);
			row.WD = row.ID;
			row.XD = row.XC;
			row.YD = this.HT(row.WD, row.XD);
			row.ZD = this.HT(row.VD, row.YD);
			// When N.YB is set, ZD is forced to zero before the test below.
			if (N.YB)
			{
				row.ZD = 0.0;
			}
			if (this.NS(row.ZD))
			{
				// Twelve columns, suffixed 96 to 107, are cleared while BE, FE and KE are still
				// refreshed. This branch returns BID.B(1860) only if ZD was not empty on entry;
				// otherwise it falls through to BID.B(1134556).
				for (int i = 96; i <= 107; i++)
				{
					row[BID.B(1134553) + Convert.ToString(i)] = 0.0;
				}
				row.BE = this.IS(BID.B(1232), BID.B(2752));
				row.FE = this.IS(BID.B(1232), BID.B(2752));
				row.KE = this.IS(BID.B(1232), BID.B(2778));
				if (!initiallyEmpty)
				{
					return BID.B(1860);
				}
			}
			else
			{
				row.AE = row.WC;
				row.DE = row.TD;
				row.HE = row.VD;
				row.BE = this.IS(BID.B(1232), BID.B(2752));
				// EE is CE raised to at least DE, and LE is JE raised to at least KE; BE and FE
				// read the same input.
				row.CE = this.HT(row.AE, row.BE);
				row.EE = row.CE;
				if (row.EE < row.DE)
				{
					row.EE = row.DE;
				}
				row.FE = this.IS(BID.B(1232), BID.B(2752));
				row.GE = row.EE + row.FE;
				row.JE = row.HE + row.IE;
				row.KE = this.IS(BID.B(1232), BID.B(2778));
				row.LE = row.JE;
				if (row.LE < row.KE)
				{
					row.LE = row.KE;
				}
				// When LS holds, LE is published to R.Y and BID.B(1860) is returned instead of
				// BID.B(1134556).
				if (this.LS(row.ZD))
				{
					this.R.Y = row.LE;
					return BID.B(1860);
				}
			}
			return BID.B(1134556);
		}
	}
}
