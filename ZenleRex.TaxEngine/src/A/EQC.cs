/*
 * Computes a set of linked worksheet rows for the entry at index O, taken from tables reached
 * through N.KD, and writes the results back into those rows and into the shared Z, Y and S
 * objects. GP routes named triggers to one of two calculations. RQ fills the SAB and YZ rows with
 * amounts, percentages and day-prorated figures. QQ fills the RAB row through a three-band rate
 * schedule, a long sum of added amounts and a chain of capped credit worksheets. The four
 * worksheet methods called from ApplyCreditWorksheets each read a limit from Z, cap their row's
 * amounts against it and write the accepted amount back to Z, so their call order matters.
 */
using ZenleRex.TaxEngine;
using static ZenleRex.TaxEngine.TaxDataRep;
using System;
using System.Collections.Specialized;
using System.Data;

namespace A
{
	public sealed class EQC : YPC
	{
		/// <summary>
		/// Cleared while RQ issues its paired JD.AE updates and set again afterwards; if those
		/// updates lead back into RQ, the cleared flag keeps the pair from being issued a second
		/// time.
		/// </summary>
		private bool allowSync = true;
		/// <summary>
		/// Loads fixed parameter values into FE, X, GE and HE and resets Z.TD; later calculations
		/// read these instead of literals.
		/// </summary>
		public EQC(ZGD A, int B) : base(A, B)
		{
			this.FE.A = 1275.0;
			this.FE.B = 650.0;
			this.FE.C = 0.0;
			this.FE.D = 0.75;
			this.FE.E = 0.0;
			this.FE.F = 400.0;
			this.FE.G = 0.5;
			this.FE.H = 300.0;
			this.FE.I = 750.0;
			this.FE.J = 0.3333;
			this.FE.K = 475.0;
			this.X.C = 3728.0;
			this.X.E = 27749.0;
			this.X.G = 0.15;
			this.X.K = 8634.0;
			this.X.O = 8720.0;
			this.IE = 3605.0;
			this.X.BB = 15917.0;
			this.JE = 3605.0;
			this.X.HB = 3605.0;
			this.X.JB = 2112.0;
			this.X.MB = 6180.0;
			this.X.NB = 9785.0;
			this.X.QB = 6180.0;
			this.X.DC = 1728.0;
			this.X.EC = 100000000.0;
			this.GE.A = 27749.0;
			this.GE.B = 3728.0;
			this.GE.C = 1000.0;
			this.HE.A = 120.0;
			this.HE.B = 400.0;
			this.HE.C = 5000.0;
			this.Z.TD = 0.0;
		}
		/// <summary>
		/// BasicAmount and SpouseBasicAmount equal X.K and feed rAB.SB and rAB.UB in QQ;
		/// ReductionLimit caps rAB.KF there.
		/// </summary>
		private static double BasicAmount = 8634.0;
		private static double SpouseBasicAmount = 8634.0;
		private static double ReductionLimit = 1800.0;
		/// <summary>
		/// Resets the per-entry Y and Z fields, then zeroes the ZAB row's amounts and calls GW.
		/// </summary>
		public override void JP()
		{
			this.Z.PE = 0;
			this.Z.SE = 0;
			this.Z.UE = 0;
			this.Z.KF = 0.0;
			this.Z.RF = 0.0;
			this.Y.S = BID.B(1057316);
			this.Y.T = BID.B(1057316);
			this.Y.U = BID.B(1057316);
			this.Y.V = BID.B(1057316);
			this.Y.HB = 0;
			this.Y.KB = 0;
			this.Y.OB = 0.0;
			this.Y.UB = 0.0;
			this.Y.WB = 0.0;
			this.Y.XB = 0.0;
			this.Y.OC = 0.0;
			this.Y.VC = 0.0;
			this.Y.FD = 0.0;
			this.Y.JD = 0.0;
			this.Y.KD = 0.0;
			this.Y.AD = 1.0;
			this.Y.BD = "";
			this.Y.P = "";
			this.Y.Q = "";
			this.Y.R = "";
			this.Y.ND = 0.0;
			this.KP = 0.0;
			ZAB zAB = PJY.B(this.N.KD).Rows[this.O] as ZAB;
			// A missing row ends the method before the zeroing and before GW, but the Y and Z
			// resets above have already happened.
			if (zAB == null)
			{
				return;
			}
			zAB.C = (zAB.D = (zAB.E = (zAB.F = (zAB.H = (zAB.I = 0.0)))));
			zAB.G = (zAB.J = (zAB.K = 0.0));
			this.GW();
		}
		public override double KP
		{
			get
			{
				return this.Z.WC;
			}
			set
			{
				this.Z.WC = value;
			}
		}
		public override string XO
		{
			get
			{
				return BID.B(1043803);
			}
		}
		protected override string WO
		{
			get
			{
				return BID.B(1057321);
			}
		}
		protected override double SQ
		{
			get
			{
				return this.Z.AG;
			}
		}
		protected override StringCollection SO
		{
			get
			{
				// Starts from the base collection and adds at most one entry for each of the two
				// conditions.
				StringCollection sO = base.SO;
				if (this.LS(this.Z.QC) && this.Y.HB == 0)
				{
					sO.Add(QPC.H(OPC.GJ));
				}
				if (this.NS(this.Z.GC) && this.LS(this.Q.CC))
				{
					sO.Add(QPC.H(OPC.HJ));
				}
				return sO;
			}
		}
		protected override StringCollection RO
		{
			get
			{
				YZ yZ = SHZ.B(this.N.KD).Rows[this.O] as YZ;
				StringCollection rO = base.RO;
				// Every condition is checked on its own, so one call can add up to four entries.
				if (this.LS(yZ.N) && this.LS(this.Z.XF))
				{
					rO.Add(QPC.H(OPC.IN));
				}
				if (yZ.N > this.W.D)
				{
					rO.Add(QPC.H(OPC.FN));
				}
				if (this.LS(this.Y.PD) && this.NS(this.V.R + this.V.DB + this.V.HB))
				{
					rO.Add(QPC.H(OPC.GN));
				}
				if (yZ.T > 0.0 && this.NS(this.V.R) && this.NS(this.V.LB))
				{
					rO.Add(QPC.H(OPC.HN));
				}
				return rO;
			}
		}
		protected override double BR
		{
			get
			{
				return this.QHD.C;
			}
		}
		protected override bool TO
		{
			get
			{
				return this.KT(this.Y, BID.B(13985));
			}
		}
		public override void FP(bool A)
		{
			if (A)
			{
				this.Y.S = BID.B(1044486);
				return;
			}
			this.Y.S = BID.B(1044132);
		}
		/// <summary>
		/// 0.174 is the same rate as the top band in QQ, and AQ and BQ hold the same 0.08 and
		/// 0.0175 that QQ passes to BBB.
		/// </summary>
		protected override double YP
		{
			get
			{
				return 0.174;
			}
		}
		protected override double ZP
		{
			set
			{
				this.Z.TD = value;
			}
		}
		protected override double AQ
		{
			get
			{
				return 0.08;
			}
		}
		protected override double BQ
		{
			get
			{
				return 0.0175;
			}
		}
		protected override double CQ
		{
			get
			{
				return this.Z.OF;
			}
		}
		protected override double DQ
		{
			get
			{
				return this.Z.YF;
			}
		}
		protected override double RP
		{
			get
			{
				return 46.4;
			}
		}
		protected override double UQ(int A)
		{
			return this.N.QE(A, BID.B(743), BID.B(2726));
		}
		protected override double VQ(int A)
		{
			return this.N.QE(A, BID.B(743), BID.B(2830));
		}
		protected override double XQ(int A)
		{
			return this.N.QE(A, BID.B(2489), BID.B(16180));
		}
		protected override double YQ(int A)
		{
			// Sums ten field reads for row A, seven from one table and three from two others.
			return this.N.QE(A, BID.B(743), BID.B(2715)) + this.N.QE(A, BID.B(743), BID.B(2778)) + this.N.QE(A, BID.B(743), BID.B(3439)) + this.N.QE(A, BID.B(743), BID.B(2791)) + this.N.QE(A, BID.B(743), BID.B(12877)) + this.N.QE(A, BID.B(743), BID.B(12907)) + this.N.QE(A, BID.B(743), BID.B(2856)) + this.N.QE(A, BID.B(1773), BID.B(43222)) + this.N.QE(A, BID.B(1773), BID.B(44044)) + this.N.QE(A, BID.B(943), BID.B(18785));
		}
		public override void IP(bool A)
		{
			// When neither IG nor KG holds, the row's own KT flag picks the value for S to V, and
			// O is set to the opposite value; otherwise A decides S to V and O is left as it is.
			SAB sAB = RJY.B(this.N.KD).Rows[this.O] as SAB;
			if (!sAB.IG() && !sAB.KG())
			{
				if (this.KT(sAB, BID.B(13937)))
				{
					sAB.S = BID.B(1044486);
					sAB.T = BID.B(1044486);
					sAB.U = BID.B(1044486);
					sAB.V = BID.B(1044486);
					sAB.O = BID.B(1044132);
					return;
				}
				sAB.S = BID.B(1057316);
				sAB.T = BID.B(1057316);
				sAB.U = BID.B(1057316);
				sAB.V = BID.B(1057316);
				sAB.O = BID.B(1044486);
				return;
			}
			else
			{
				if (A)
				{
					sAB.S = BID.B(1044486);
					sAB.T = BID.B(1044486);
					sAB.U = BID.B(1044486);
					sAB.V = BID.B(1044486);
					return;
				}
				sAB.S = BID.B(1057316);
				sAB.T = BID.B(1057316);
				sAB.U = BID.B(1057316);
				sAB.V = BID.B(1057316);
				return;
			}
		}
		protected override double ER()
		{
			double num = 0.0;
			// Adds the twelve fields whose names end in 9 through 20, then five further amounts.
			for (int i = 9; i <= 20; i++)
			{
				num += this.IS(BID.B(743), BID.B(1044585) + Convert.ToString(i));
			}
			num += this.Z.EC;
			num += this.Z.GC;
			num += this.IS(BID.B(943), BID.B(18785));
			num += this.Q.UB;
			return num + this.Q.QD;
		}
		protected override double FR
		{
			get
			{
				// Only when T.BB exceeds Z.M is the result derived from Z.SD; otherwise T.BB is
				// returned unchanged.
				if (this.T.BB > this.Z.M)
				{
					return this.IT(this.Z.SD, 9.25925925925926);
				}
				return this.T.BB;
			}
		}
		private void CalcFamilyCreditWorksheet()
		{
			XZ xZ = THZ.B(this.N.KD).Rows[this.O] as XZ;
			if (xZ == null)
			{
				return;
			}
			// markup stays 1 for every IT call up to the sum, so only the final T is scaled by PW.
			float markup = 1f;
			xZ.D = 2065.0;
			if (this.JT && (this.KT(xZ, BID.B(9162)) || this.LS(this.Z.YB)))
			{
				xZ.F = this.IT(2065.0, (double)markup);
			}
			else
			{
				xZ.F = 0.0;
			}
			if (this.UP)
			{
				xZ.H = this.IT(2065.0, (double)markup);
			}
			else
			{
				xZ.H = 0.0;
			}
			if (this.CS() >= 65)
			{
				xZ.I = this.IT(2065.0, (double)markup);
			}
			else
			{
				xZ.I = 0.0;
			}
			double num = this.BT(BID.B(907), BID.B(2627));
			// J gets the base amount only when the first field is positive and larger than the
			// second.
			if (num > 0.0 && num > this.BT(BID.B(907), BID.B(2704)))
			{
				xZ.J = this.IT(2065.0, (double)markup);
			}
			else
			{
				xZ.J = 0.0;
			}
			num = this.BT(BID.B(907), BID.B(2649));
			if (num > 0.0 && this.BT(BID.B(907), BID.B(2715)) > this.BT(BID.B(907), BID.B(2660)))
			{
				xZ.K = this.IT(2752.0, (double)markup);
			}
			else
			{
				xZ.K = 0.0;
			}
			// The count is refreshed only when N.GC holds; otherwise xZ.Q keeps its stored value.
			// O and P are never set here.
			if (this.N.GC)
			{
				this.CountChildren(xZ);
			}
			// Each counted item adds 2752; for example Q = 2 passes 5504 to IT.
			xZ.L = this.IT((double)xZ.O * 2752.0, (double)markup);
			xZ.M = this.IT((double)xZ.P * 2752.0, (double)markup);
			xZ.N = this.IT((double)xZ.Q * 2752.0, (double)markup);
			// R is the 2065 base plus every amount granted above.
			xZ.R = xZ.D + xZ.F + xZ.H + xZ.I + xZ.J + xZ.K + xZ.L + xZ.M + xZ.N;
			double num2 = this.P.OB;
			if (this.N.BC)
			{
				num2 += this.U.EB;
			}
			// S is derived from P.OB, plus U.EB when N.BC holds, at a 0.09 rate, and T is then
			// derived from R and S by HT.
			xZ.S = this.IT(num2, 0.09);
			xZ.T = this.HT(xZ.R, xZ.S);
			markup = this.PW;
			xZ.T *= (double)markup;
			this.Z.HC = xZ.T;
		}
		protected override void QQ()
		{
			// DR runs first so base values are in place before the row is read.
			this.DR();
			RAB rAB = QJY.B(this.N.KD).Rows[this.O] as RAB;
			if (rAB == null)
			{
				return;
			}
			// Clears 3 × 6 = 18 fields, with i from 2 to 4 and j from 2 to 8, skipping j = 5.
			for (int i = 2; i < 5; i++)
			{
				for (int j = 2; j < 9; j++)
				{
					if (j != 5)
					{
						rAB[BID.B(1044585) + i + BID.B(1051540) + j] = 0.0;
					}
				}
			}
			// Band limits and fixed base amounts for the three-band schedule below.
			rAB.M = 31000.0;
			rAB.P = 3348.0;
			rAB.T = 67000.0;
			rAB.W = 7938.0;
			float pW = this.PW;
			rAB.SB = this.IT(BasicAmount, (double)pW);
			double num = 0.0;
			rAB.C = this.IS(BID.B(2489), BID.B(16180));
			rAB.TB = this.IT(this.IS(BID.B(914), BID.B(16456)), (double)pW);
			rAB.ZB = this.IT(this.BT(BID.B(914), BID.B(16536)), (double)pW);
			rAB.AC = this.IT(this.BT(BID.B(914), BID.B(16658)), (double)pW);
			rAB.OC = this.IT(this.BT(BID.B(914), BID.B(16927)), (double)pW);
			// Example for age under 18: a field value of 2000 plus 6180 gives 8180, under the 9785
			// ceiling; 5000 gives 11180, which is cut to 9785. At 18 or over, the full 6180 is
			// granted only when Q.IC is positive.
			if (this.CS() < 18)
			{
				num = this.IS(BID.B(914), BID.B(17049));
				if (num > 0.0)
				{
					num += this.X.MB;
					rAB.QC = ((num > this.X.NB) ? this.X.NB : num);
				}
				else
				{
					rAB.QC = 0.0;
				}
			}
			else
			{
				if (this.Q.IC > 0.0)
				{
					rAB.QC = this.X.MB;
				}
				else
				{
					rAB.QC = 0.0;
				}
			}
			rAB.QC = this.IT(rAB.QC, (double)pW);
			rAB.SC = this.IT(this.IS(BID.B(914), BID.B(17330)), (double)pW);
			rAB.CD = this.IS(BID.B(914), BID.B(17418));
			rAB.KC = this.Q.RB;
			rAB.LC = this.Q.SB;
			rAB.MC = this.Q.TB;
			rAB.NC = this.Q.GC;
			// NC is capped at GE.C, which is 1000.
			if (rAB.NC > this.GE.C)
			{
				rAB.NC = this.GE.C;
			}
			rAB.UC = this.Q.KC;
			rAB.VC = this.IS(BID.B(898), BID.B(2765));
			rAB.YC = this.IT(this.IS(BID.B(907), BID.B(2715)), (double)pW);
			rAB.JD = this.IS(BID.B(2141), BID.B(53286));
			rAB.LD = this.IS(BID.B(2141), BID.B(53301));
			// Example: C = 50000 is above 31000 and at most 67000, so the middle band applies with
			// N = 19000 at 0.1275 plus 3348. C = 80000 takes the top band with U = 13000 at 0.174
			// plus 7938. Only the chosen band's fields are written.
			if (rAB.C <= rAB.M)
			{
				rAB.E = rAB.C;
				rAB.G = rAB.E - rAB.F;
				rAB.H = this.IT(rAB.G, 0.108);
				rAB.J = rAB.H + rAB.I;
				rAB.SD = rAB.J;
			}
			else
			{
				if (rAB.C <= rAB.T && rAB.C > rAB.M)
				{
					rAB.L = rAB.C;
					rAB.N = rAB.L - rAB.M;
					rAB.O = this.IT(rAB.N, 0.1275);
					rAB.Q = rAB.O + rAB.P;
					rAB.SD = rAB.Q;
				}
				else
				{
					rAB.S = rAB.C;
					rAB.U = rAB.S - rAB.T;
					rAB.V = this.IT(rAB.U, 0.174);
					rAB.X = rAB.V + rAB.W;
					rAB.SD = rAB.X;
				}
			}
			bool bC = this.N.BC;
			if (!bC)
			{
				// When N.BC holds, UB keeps the raw amount and PW is applied later to YB instead.
				rAB.UB = this.IT(SpouseBasicAmount, (double)pW);
			}
			else
			{
				rAB.UB = SpouseBasicAmount;
			}
			if (this.JT)
			{
				rAB.VB = this.U.PB;
				rAB.WB = (rAB.YB = this.HT(rAB.UB, rAB.VB));
				if (bC)
				{
					rAB.YB = this.IT(rAB.WB, (double)pW);
				}
				if (!this.OD)
				{
					rAB.YB = 0.0;
				}
			}
			else
			{
				rAB.YB = (rAB.VB = (rAB.WB = 0.0));
			}
			// At least one of ZB and YB ends as zero: YB is dropped only when ZB is larger and
			// Q.HB exceeds Q.FB, otherwise ZB is dropped.
			if (rAB.ZB > rAB.YB && this.Q.HB > this.Q.FB)
			{
				rAB.YB = 0.0;
			}
			else
			{
				rAB.ZB = 0.0;
			}
			double dC = this.X.DC;
			// Example: P.OB = 40000 gives 1200, below the 1728 ceiling; 100000 gives 3000, which
			// is cut to 1728.
			num = this.P.OB * 0.03;
			rAB.AD = ((num < dC) ? num : dC);
			rAB.ZC = this.IS(BID.B(1773), BID.B(43599));
			rAB.BD = this.HT(rAB.ZC, rAB.AD);
			rAB.DD = rAB.BD + rAB.CD;
			if (!this.KT(rAB, BID.B(12888)) || !this.JT)
			{
				// N.UD is forced true around the YAB calls and its old value is restored. When
				// N.GC holds and WY does not, a second call with 0.0 follows the first.
				bool uD = this.N.UD;
				this.N.UD = true;
				this.YAB(rAB, this.ZAB());
				if (this.N.GC && !this.WY)
				{
					this.YAB(rAB, 0.0);
				}
				this.N.UD = uD;
			}
			num = rAB.SB;
			num += rAB.TB;
			num += rAB.YB;
			num += rAB.ZB;
			num += rAB.AC;
			num += rAB.KC;
			num += rAB.LC;
			num += rAB.MC;
			num += rAB.EC;
			num += this.Q.UB;
			num += this.Q.QD;
			num += rAB.GC;
			num += rAB.NC;
			num += rAB.OC;
			num += rAB.QC;
			num += rAB.SC;
			num += rAB.UC;
			num += rAB.VC;
			num += rAB.IC;
			num += rAB.YC;
			num += rAB.DD;
			// Runs at this point in the sum, ahead of the rAB.HC term; its result is written to
			// Z.HC.
			this.CalcFamilyCreditWorksheet();
			num += rAB.HC;
			num += this.IS(BID.B(943), BID.B(18785));
			rAB.FD = num;
			// The total and JD are rated at 0.108 and LD at 0.174, and the three results are
			// combined into QD and WD.
			rAB.ID = this.IT(num, 0.108);
			rAB.KD = this.IT(rAB.JD, 0.108);
			rAB.MD = this.IT(rAB.LD, 0.174);
			rAB.OD = rAB.KD + rAB.MD;
			rAB.WD = (rAB.QD = rAB.ID + rAB.OD);
			rAB.UD = rAB.SD + rAB.TD;
			rAB.ZD = this.R.H;
			rAB.BE = this.R.I;
			rAB.YD = this.BBB(0.08, 0.0175);
			rAB.AE = this.IT(rAB.ZD, 0.5);
			rAB.CE = this.IT(rAB.BE, 0.5);
			rAB.EE = rAB.WD + rAB.YD + rAB.AE + rAB.CE;
			rAB.FE = this.HT(rAB.UD, rAB.EE);
			if (this.LS(this.IS(BID.B(1632), BID.B(38608))))
			{
				rAB.HE = this.HT(this.IS(BID.B(1632), BID.B(38715)), this.IS(BID.B(1632), BID.B(38742)));
			}
			else
			{
				rAB.HE = 0.0;
			}
			rAB.GE = this.IT(rAB.HE, 0.5);
			rAB.JE = rAB.FE + rAB.GE;
			rAB.HF = this.X.GC;
			rAB.JF = this.HT(rAB.JE, rAB.HF);
			// KF is cut to 1800 before it is applied to JF.
			if (rAB.KF > ReductionLimit)
			{
				rAB.KF = ReductionLimit;
			}
			rAB.NF = this.HT(rAB.JF, rAB.KF);
			// The credit chain runs twice: first with OF = 0 so that HZ receives a YF free of OF,
			// then again with OF read from its field.
			rAB.OF = 0.0;
			this.ApplyCreditWorksheets(rAB);
			if (this.LS(this.IS(BID.B(1632), BID.B(38608))))
			{
				this.HZ(0.0);
			}
			else
			{
				this.HZ(rAB.YF);
			}
			rAB.OF = this.IS(BID.B(1489), BID.B(35513));
			this.ApplyCreditWorksheets(rAB);
			// For CS() up to 17, MZ runs instead of copying YF to S.F.
			if (this.CS() <= 17)
			{
				this.MZ();
			}
			else
			{
				this.S.F = rAB.YF;
			}
			this.FillChildRows();
			this.SW();
		}
		private void ApplyCreditWorksheets(RAB A)
		{
			// Each line is derived by HT from the line before it and the amount the matching
			// worksheet just wrote, so the order of the calls is fixed.
			A.PF = this.HT(A.NF, A.OF);
			this.CalcDonationCredit();
			// These caps of 9000 and 45000 repeat the caps that CalcDonationCredit and
			// CalcCapitalCredit apply inside their own rows.
			if (A.RF > 9000.0)
			{
				A.RF = 9000.0;
			}
			A.SF = this.HT(A.PF, A.RF);
			this.CalcCapitalCredit();
			if (A.TF > 45000.0)
			{
				A.TF = 45000.0;
			}
			A.UF = this.HT(A.SF, A.TF);
			this.CalcTransferCredit();
			A.WF = this.HT(A.UF, A.VF);
			this.CalcFundCredit();
			A.YF = this.HT(A.WF, A.XF);
		}
		/// <summary>
		/// Copies up to four qualifying rows into numbered slots 1 to 4 of the ZZ row, then blanks
		/// any slot left unused.
		/// </summary>
		private void FillChildRows()
		{
			ZZ zZ = BVY.B(this.N.KD).Rows[this.O] as ZZ;
			if (zZ == null)
			{
				return;
			}
			int num = 1;
			foreach (DataRow dataRow in NPY.B(this.N.KD).Rows)
			{
				BZ bZ = dataRow as BZ;
				// Only rows whose E has 8 characters are used. The first four are parsed as an
				// integer, so non-digits there make Convert.ToInt32 throw.
				if (!bZ.XB() && bZ.E.Length == 8)
				{
					int value = Convert.ToInt32(bZ.E.Substring(0, 4));
					if (ZGD.B - value <= 18 && num <= 4 && (bZ.HC() || bZ.J.Length == 0))
					{
						string text = Convert.ToString(num++);
						zZ[BID.B(1052277) + text] = bZ.D;
						zZ[BID.B(1052282) + text] = bZ.E.Substring(0, 4);
						zZ[BID.B(1052287) + text] = bZ.E.Substring(4, 2);
						zZ[BID.B(1052292) + text] = bZ.E.Substring(6, 2);
						// Slots get an empty string in place of H or N when DC or PC holds.
						zZ[BID.B(1057348) + text] = (bZ.DC() ? "" : bZ.H);
						zZ[BID.B(40495) + text] = (bZ.PC() ? "" : bZ.N);
					}
				}
			}
			// Example: three qualifying rows leave num = 4, so only slot 4 is blanked. Four rows
			// leave num = 5 and nothing is blanked.
			for (int i = num; i <= 4; i++)
			{
				string text2 = Convert.ToString(i);
				zZ[BID.B(1052277) + text2] = (zZ[BID.B(1052282) + text2] = (zZ[BID.B(1052287) + text2] = (zZ[BID.B(1052292) + text2] = (zZ[BID.B(40495) + text2] = (zZ[BID.B(1057348) + text2] = "")))));
			}
		}
		/// <summary>
		/// Counts rows with the same filter as FillChildRows, but with no four-row cap, and stores
		/// the count in A.Q and Y.OB.
		/// </summary>
		private void CountChildren(XZ A)
		{
			double num = this.IS(BID.B(1933), BID.B(15542));
			double num2 = this.IS(BID.B(1881), BID.B(47508));
			A.Q = 0;
			this.Y.OB = 0.0;
			// Both counters stay zero unless JT is false or the first amount exceeds the second.
			if (!this.JT || num > num2)
			{
				int num3 = 0;
				foreach (DataRow dataRow in NPY.B(this.N.KD).Rows)
				{
					BZ bZ = dataRow as BZ;
					if (!bZ.XB() && bZ.E.Length == 8)
					{
						int value = Convert.ToInt32(bZ.E.Substring(0, 4));
						if (ZGD.B - value <= 18 && (bZ.HC() || bZ.J.Length == 0))
						{
							num3++;
						}
					}
				}
				A.Q = num3;
				this.Y.OB = (double)num3;
			}
		}
		/// <summary>
		/// Any one of these conditions zeroes the spouse lines H to L in RQ.
		/// </summary>
		private bool SkipSpouseAmounts
		{
			get
			{
				return this.N.YB || (this.U.GB.Equals(BID.B(1043444)) && this.KT(this.CB, BID.B(10359))) || this.JS(this.Y, BID.B(13952)).Length != 0 || this.JS(this.Y, BID.B(13963)).Length != 0 || this.JS(this.Y, BID.B(13974)).Length != 0 || this.CB.FB == 1;
			}
		}
		/// <summary>
		/// Fills the SAB row from fixed amounts and shared values, caps and floors several lines,
		/// then carries the total through the YZ row into S.DB.
		/// </summary>
		protected override void RQ()
		{
			this.DR();
			SAB sAB = RJY.B(this.N.KD).Rows[this.O] as SAB;
			if (sAB == null)
			{
				return;
			}
			// Choosing one of the two paired options sets S to V to match and flips the paired
			// field to the opposite value.
			if (this.N.GC && this.CE.Equals(BID.B(752)) && (this.DE.Equals(BID.B(13937)) || this.DE.Equals(BID.B(12153))))
			{
				if (this.DE.Equals(BID.B(13937)) && this.KT(sAB, BID.B(13937)))
				{
					sAB.S = BID.B(1044486);
					sAB.T = BID.B(1044486);
					sAB.U = BID.B(1044486);
					sAB.V = BID.B(1044486);
					if (this.allowSync)
					{
						this.allowSync = false;
						this.JD.AE(BID.B(752), BID.B(13937), BID.B(1044132));
						this.JD.AE(BID.B(752), BID.B(12153), BID.B(1044486));
						this.allowSync = true;
					}
				}
				else
				{
					if (this.DE.Equals(BID.B(12153)) && this.KT(sAB, BID.B(12153)))
					{
						sAB.S = BID.B(1057316);
						sAB.T = BID.B(1057316);
						sAB.U = BID.B(1057316);
						sAB.V = BID.B(1057316);
						if (this.allowSync)
						{
							this.allowSync = false;
							this.JD.AE(BID.B(752), BID.B(12153), BID.B(1044132));
							this.JD.AE(BID.B(752), BID.B(13937), BID.B(1044486));
							this.allowSync = true;
						}
					}
				}
			}
			double num = this.HT(this.P.OB, this.WX);
			bool flag = false;
			// flag records that the spouse lines were zeroed; later it can withdraw flag3.
			if (!this.SkipSpouseAmounts && this.CB.FB == 0)
			{
				sAB.H = this.U.PB;
				sAB.I = this.U.RB + this.U.TB;
				sAB.J = sAB.H + sAB.I;
				sAB.K = this.U.QB + this.U.SB;
				sAB.L = this.HT(sAB.J, sAB.K);
			}
			else
			{
				flag = true;
				sAB.H = (sAB.I = (sAB.J = (sAB.K = (sAB.L = 0.0))));
			}
			sAB.C = num;
			sAB.D = this.P.L + this.P.JB;
			sAB.E = sAB.C + sAB.D;
			sAB.F = this.V.L + this.V.S;
			sAB.G = this.HT(sAB.E, sAB.F);
			sAB.M = sAB.L + sAB.G;
			float markup = this.PW;
			bool jT = this.JT;
			// Sets a field through N.AE before the KT check below reads its row.
			if (!jT && this.CS() < 19)
			{
				this.N.AE(BID.B(752), BID.B(13985), BID.B(1051727));
			}
			if (this.KT(sAB, BID.B(13985)))
			{
				sAB.Z = 195.0;
				if (this.CS() >= 65)
				{
					sAB.BB = 113.0;
				}
				else
				{
					sAB.BB = 0.0;
				}
				if (this.Z.ZB > 0.0)
				{
					sAB.GB = 195.0;
				}
				else
				{
					sAB.GB = 0.0;
				}
				// flag3 gates CB, DB and EB; each of those also needs its own KT field, and DB and
				// EB have one more condition each.
				bool flag2 = this.U.GB.Equals(BID.B(1043441)) || this.U.GB.Equals(BID.B(1043450)) || (this.U.GB.Equals(BID.B(1043444)) && this.JS(this.CB, BID.B(10359)).Equals(BID.B(1043522)));
				bool flag3 = flag2 && this.CB.FB == 0 && this.NS(sAB.GB) && !this.ABB;
				if (flag && !flag2 && this.NS(this.Z.YB))
				{
					flag3 = false;
				}
				if (flag3 && this.KT(sAB, BID.B(13998)))
				{
					sAB.CB = 195.0;
				}
				else
				{
					sAB.CB = 0.0;
				}
				if (flag3 && this.KT(sAB, BID.B(14011)) && this.DS() >= 65)
				{
					sAB.DB = 113.0;
				}
				else
				{
					sAB.DB = 0.0;
				}
				if (flag3 && this.KT(sAB, BID.B(14024)) && (!this.N.GC || this.N.SE(this.N.HC, BID.B(1827), BID.B(43452)).Equals(BID.B(1044486))))
				{
					sAB.EB = 113.0;
				}
				else
				{
					sAB.EB = 0.0;
				}
				sAB.FB = sAB.CB + sAB.DB + sAB.EB;
				// Example: HB = 2, KB = 1 and OB = 0 give 226 + 62 + 0 = 288.
				sAB.JB = (double)sAB.HB * 113.0;
				sAB.MB = (double)sAB.KB * 62.0;
				sAB.NB = (double)sAB.OB * 26.0;
				sAB.PB = sAB.Z + sAB.BB + sAB.FB + sAB.GB + sAB.JB + sAB.MB + sAB.NB;
				// Raising M here also changes FC and the CS() >= 55 check further down, since both
				// read M.
				if (this.N.BC)
				{
					sAB.M += this.U.EB;
				}
				sAB.QB = this.IT(sAB.M, 0.01);
				sAB.TB = this.HT(sAB.PB, sAB.QB);
			}
			else
			{
				// When the KT field is off, the thirteen fields numbered 4 to 16 are zeroed.
				for (int i = 4; i < 17; i++)
				{
					sAB[BID.B(1044585) + i] = 0.0;
				}
			}
			sAB.XC = sAB.TB;
			// An XB above 700 is reset to zero and reported through N.IF.
			if (sAB.XB > 700.0)
			{
				sAB.XB = 0.0;
				this.N.IF(NPC.C, OPC.BB, BID.B(1043447), BID.B(1057355));
			}
			sAB.VB = this.IT(sAB.UB, 0.2);
			sAB.YB = sAB.VB + sAB.WB + sAB.XB;
			sAB.ZB = 250.0;
			sAB.DC = this.HT(sAB.YB, sAB.ZB);
			sAB.EC = 1025.0;
			// HC never ends below 700: from 65 on, 1025 less FC is raised back to 700 if it falls
			// short. IC is then the smaller of DC and HC.
			if (this.CS() < 65)
			{
				sAB.HC = 700.0;
				sAB.GC = 0.0;
				sAB.FC = 0.0;
			}
			else
			{
				sAB.FC = this.IT(sAB.M, 0.01);
				sAB.GC = (sAB.HC = this.HT(sAB.EC, sAB.FC));
			}
			if (sAB.HC < 700.0)
			{
				sAB.HC = 700.0;
			}
			sAB.IC = ((sAB.DC < sAB.HC) ? sAB.DC : sAB.HC);
			sAB.KC = sAB.XB;
			sAB.MC = this.HT(sAB.IC, sAB.KC);
			// TC is the smallest of NC, PC and SC, where SC = DC − IC and is never negative,
			// because IC is at most DC.
			if (this.CS() >= 55 && this.KT(this.Z, BID.B(13451)) && this.QS(sAB.M, 23800.0))
			{
				sAB.NC = this.CalcAgeCreditAmount(sAB);
				sAB.PC = this.HT(sAB.OC, 160.0);
				sAB.QC = sAB.DC;
				sAB.RC = sAB.IC;
				sAB.SC = sAB.QC - sAB.RC;
				double num2 = (sAB.NC < sAB.PC) ? sAB.NC : sAB.PC;
				sAB.TC = ((num2 < sAB.SC) ? num2 : sAB.SC);
			}
			else
			{
				sAB.OC = 0.0;
				sAB.NC = (sAB.PC = (sAB.QC = (sAB.RC = (sAB.SC = (sAB.TC = 0.0)))));
			}
			sAB.UC = sAB.MC + sAB.TC;
			sAB.WC = this.HT(sAB.UC, sAB.VC);
			sAB.YC = sAB.WC + sAB.XC;
			sAB.DD = 0.0;
			// DD shows AD as a percentage: AD = 0.5 gives 50. An AD of exactly 1 gives 100, and
			// the NS case gives 101.
			if (this.NS(this.V.QB))
			{
				sAB.AD = 1.0;
				sAB.BD = "";
				sAB.DD = 0.0;
			}
			else
			{
				if (sAB.AD == 1.0)
				{
					sAB.DD = 100.0;
				}
				else
				{
					if (this.NS(sAB.AD))
					{
						sAB.DD = 101.0;
					}
					else
					{
						sAB.DD = sAB.AD * 100.0;
					}
				}
			}
			sAB.ED = sAB.YC * sAB.AD;
			YZ yZ = SHZ.B(this.N.KD).Rows[this.O] as YZ;
			// Day counts above 365 are reset to 0 before the proration.
			if (yZ.D > 365)
			{
				yZ.D = 0;
			}
			if (yZ.G > 365)
			{
				yZ.G = 0;
			}
			if (yZ.J > 365)
			{
				yZ.J = 0;
			}
			// Each day count is prorated against 1275, which is also FE.A: 73 days gives 73 / 365
			// × 1275 = 255.
			yZ.E = (double)yZ.D / 365.0 * 1275.0;
			yZ.H = (double)yZ.G / 365.0 * 1275.0;
			yZ.K = (double)yZ.J / 365.0 * 1275.0;
			yZ.L = yZ.E + yZ.H + yZ.K;
			yZ.M = sAB.ED + yZ.L;
			// O is capped at 500 and R at 8000; R's rate scales with OW.
			yZ.O = this.IT(yZ.N, 0.05);
			if (yZ.O > 500.0)
			{
				yZ.O = 500.0;
			}
			double oW = this.OW;
			yZ.R = this.IT(yZ.Q, 0.4 * oW);
			if (yZ.R > 8000.0)
			{
				yZ.R = 8000.0;
			}
			yZ.P = yZ.M + yZ.O;
			yZ.S = yZ.P + yZ.R;
			sAB.GD = yZ.S + sAB.FD;
			// The rebate worksheet runs between GD and ID; it reads Z.YF, so QQ must have set it
			// for current figures.
			this.CalcRebateWorksheet();
			sAB.ID = sAB.GD + sAB.HD;
			yZ.U = this.IT(yZ.T, 0.1 * (double)markup);
			yZ.V = yZ.U + sAB.ID;
			sAB.LD = sAB.JD + sAB.KD;
			sAB.MD = yZ.V + sAB.LD;
			sAB.OD = sAB.MD + sAB.ND;
			// Final total of the SAB row, stored in S.DB.
			this.S.DB = sAB.OD + (double)sAB.PD;
		}
		/// <summary>
		/// K is the smaller of F and J and is written to Y.HD. V is then derived from N and U by
		/// HT.
		/// </summary>
		private void CalcRebateWorksheet()
		{
			EAB eAB = XPY.B(this.N.KD).Rows[this.O] as EAB;
			if (eAB == null)
			{
				return;
			}
			eAB.E = this.IT(eAB.D, 0.1);
			eAB.F = eAB.C + eAB.E;
			eAB.G = eAB.F;
			eAB.H = this.Z.YF;
			eAB.J = eAB.H + eAB.I;
			eAB.K = eAB.G;
			if (eAB.K > eAB.J)
			{
				eAB.K = eAB.J;
			}
			this.Y.HD = eAB.K;
			eAB.L = eAB.F;
			eAB.M = eAB.K;
			eAB.N = this.HT(eAB.L, eAB.M);
			eAB.U = eAB.O + eAB.S + eAB.T;
			// Unless N.JD holds, U and its three parts are zeroed whenever RS holds for U against
			// N.
			if (!this.N.JD && this.RS(eAB.U, eAB.N))
			{
				eAB.U = (eAB.O = (eAB.S = (eAB.T = 0.0)));
			}
			eAB.V = this.HT(eAB.N, eAB.U);
		}
		/// <summary>
		/// Example: M = 23800 gives 8700 / 100 = 87, and 175 − 174 = 1. Above 23800 the result is
		/// 0.
		/// </summary>
		private double CalcAgeCreditAmount(SAB A)
		{
			double m = A.M;
			double num = 15100.0;
			double num2 = 23800.0;
			double num3 = 100.0;
			if (m <= num)
			{
				return 175.0;
			}
			if (m > num2)
			{
				return 0.0;
			}
			// Drops 2 for each full 100 of income above 15,100. Example: 15,350 gives
			// (250/100 = 2) * 2 = 4, so 175 - 4 = 171.
			return 175.0 - (double)((int)((m - num) / num3) * 2);
		}
		private void CalcTransferCredit()
		{
			BAB bAB = UHZ.B(this.N.KD).Rows[this.O] as BAB;
			if (bAB == null)
			{
				return;
			}
			bAB.F = this.IT(bAB.D, 0.3);
			bAB.G = bAB.C + bAB.F;
			bAB.H = this.Z.UF;
			bAB.I = ((bAB.G < bAB.H) ? bAB.G : bAB.H);
			if (this.KT(bAB, BID.B(9767)))
			{
				if (bAB.J > bAB.I)
				{
					bAB.J = bAB.I;
				}
			}
			else
			{
				// N.UD is forced true only for the PS check, then restored.
				bool uD = this.N.UD;
				this.N.UD = true;
				if (!this.PS(bAB.J, bAB.I))
				{
					bAB.J = bAB.I;
				}
				this.N.UD = uD;
			}
			this.Z.VF = bAB.J;
			bAB.L = bAB.G;
			bAB.M = bAB.J;
			bAB.N = this.HT(bAB.L, bAB.M);
		}
		private void CalcFundCredit()
		{
			AAB aAB = VHZ.B(this.N.KD).Rows[this.O] as AAB;
			if (aAB == null)
			{
				return;
			}
			// A non-numeric C is cleared. A number below 7 or above ZGD.B − 2000 is cleared and
			// reported through N.EF.
			if (!aAB.V() && aAB.C.Length != 0)
			{
				int num = 0;
				if (!int.TryParse(aAB.C, out num))
				{
					aAB.C = "";
				}
				else
				{
					int num2 = ZGD.B - 2000;
					if (num < 7 || num > num2)
					{
						aAB.C = "";
						this.N.EF(NPC.C, OPC.GK);
					}
				}
			}
			bool yB = this.N.YB;
			if (yB && this.LS(aAB.F))
			{
				aAB.F = 0.0;
				if (yB)
				{
					this.N.IF(NPC.C, OPC.SJ, BID.B(1057362), BID.B(1057373));
				}
			}
			aAB.I = aAB.G + aAB.F;
			aAB.J = this.IT(aAB.I, 0.1);
			// J is capped at 2500 and L at 25000.
			if (aAB.J > 2500.0)
			{
				aAB.J = 2500.0;
			}
			aAB.K = aAB.I;
			aAB.L = this.IT(aAB.K, 0.6);
			if (aAB.L > 25000.0)
			{
				aAB.L = 25000.0;
			}
			aAB.O = aAB.M + aAB.N;
			aAB.P = this.HT(aAB.L, aAB.O);
			aAB.Q = this.Z.WF;
			// When N.YB holds, R is the smaller of P and Z.WF; otherwise J is a third limit. R
			// goes to Z.XF.
			if (this.N.YB)
			{
				aAB.R = aAB.P;
				if (aAB.R > aAB.Q)
				{
					aAB.R = aAB.Q;
				}
			}
			else
			{
				aAB.R = aAB.J;
				if (aAB.R > aAB.P)
				{
					aAB.R = aAB.P;
				}
				if (aAB.R > aAB.Q)
				{
					aAB.R = aAB.Q;
				}
			}
			this.Z.XF = aAB.R;
			// When NS(F) holds, D is cleared; otherwise D copies C unless V() holds.
			if (this.NS(aAB.F))
			{
				aAB.D = "";
			}
			else
			{
				if (!aAB.V())
				{
					aAB.D = aAB.C;
				}
				else
				{
					aAB.D = "";
				}
			}
			aAB.S = this.HT(aAB.P, aAB.R);
		}
		/// <summary>
		/// C is capped at 135000 and F at 45000. The accepted amount H is also kept within Z.SF and
		/// written to Z.TF.
		/// </summary>
		private void CalcCapitalCredit()
		{
			DAB dAB = WHZ.B(this.N.KD).Rows[this.O] as DAB;
			if (dAB == null)
			{
				return;
			}
			if (dAB.C > 135000.0)
			{
				dAB.C = 135000.0;
			}
			dAB.E = dAB.D + dAB.C;
			dAB.F = dAB.E;
			if (dAB.F > 45000.0)
			{
				dAB.F = 45000.0;
			}
			dAB.G = this.Z.SF;
			dAB.H = dAB.F;
			if (dAB.H > dAB.G)
			{
				dAB.H = dAB.G;
			}
			this.Z.TF = dAB.H;
			dAB.I = this.HT(dAB.E, dAB.H);
		}
		/// <summary>
		/// D and F are each capped at 9000. H is kept within Z.PF and written to Z.RF. The
		/// remaining lines total L, M and N against K.
		/// </summary>
		private void CalcDonationCredit()
		{
			CAB cAB = XHZ.B(this.N.KD).Rows[this.O] as CAB;
			if (cAB == null)
			{
				return;
			}
			if (cAB.D > 9000.0)
			{
				cAB.D = 9000.0;
			}
			cAB.E = cAB.C + cAB.D;
			cAB.F = cAB.E;
			if (cAB.F > 9000.0)
			{
				cAB.F = 9000.0;
			}
			cAB.G = this.Z.PF;
			cAB.H = cAB.F;
			if (cAB.H > cAB.G)
			{
				cAB.H = cAB.G;
			}
			this.Z.RF = cAB.H;
			cAB.I = cAB.E;
			cAB.J = cAB.H;
			cAB.K = this.HT(cAB.I, cAB.J);
			cAB.O = cAB.L + cAB.M + cAB.N;
			cAB.P = this.HT(cAB.K, cAB.O);
		}
		protected override void DR()
		{
			base.DR();
		}
		/// <summary>
		/// The first two keys run RQ and the next five run QQ; each returns true. Any other key
		/// goes to the base class.
		/// </summary>
		public override bool GP(string A)
		{
			if (A == BID.B(468) || A == BID.B(556))
			{
				this.RQ();
				return true;
			}
			if (A == BID.B(507) || A == BID.B(492) || A == BID.B(522) || A == BID.B(537) || A == BID.B(455))
			{
				this.QQ();
				return true;
			}
			return base.GP(A);
		}
	}
}
