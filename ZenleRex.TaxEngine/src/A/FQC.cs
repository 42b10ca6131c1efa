/*
 * Holds the fixed amounts and rates for one tax calculation and runs it against rows keyed by the
 * record index O. The constructor loads amounts into the inherited FE, X, GE and HE tables, and JP
 * clears earlier results. QQ zeroes the worksheet cells, picks a bracket, adds up the credit
 * amounts and then runs CalculateTaxPayable twice: first with LE at zero, so HZ sees the result
 * before LE applies, then with LE loaded. CalculateTaxPayable calls CalculateCreditClaim, which
 * writes Z.PF, before it subtracts PF to reach RF. GP sends one command key to QQ.
 */
using System;
using System.Collections.Specialized;
using ZenleRex.TaxEngine;
using ZenleRex.TaxEngine.TaxDefinition;
using static ZenleRex.TaxEngine.TaxDataRep;

namespace A
{
	public sealed class FQC : YPC
	{
		/// <summary>
		/// Loads fixed amounts into the inherited tables that the calculation reads later; for
		/// example, GE.C caps g.NC in QQ, and X.MB and X.NB bound g.QC.
		/// </summary>
		public FQC(ZGD A, int B) : base(A, B)
		{
			FE.A = 1075;
			FE.B = 500;
			FE.C = 0;
			FE.D = 75 / 100d;
			FE.E = 0;
			FE.F = 200;
			FE.G = 50 / 100d;
			FE.H = 150;
			FE.I = 550;
			FE.J = 0.3333;
			FE.K = 325;
			X.C = 4494;
			X.E = 33455;
			X.G = 15 / 100d;
			X.K = 8597;
			X.O = 10514;
			IE = 4347;
			X.BB = 19190;
			JE = 4346;
			X.HB = 4347;
			X.JB = 2545;
			X.MB = 7451;
			X.NB = 11798;
			X.QB = 7451;
			X.DC = 2083;
			X.EC = 1e8d;
			GE.A = 33455;
			GE.B = 4494;
			GE.C = 1000;
			HE.A = 120;
			HE.B = 400;
			HE.C = 5000;
			S.DB = 0;
		}

		/// <summary>
		/// These are static, so every FQC instance shares them; QQ and CalculateTaxPayable use them
		/// as base amounts and caps.
		/// </summary>
		private static double BasicPersonalAmount = 9203;
		private static double SpouseAmountBase = 8597;
		private static double SpouseAmountLimit = 7815;
		private static double EligibleDependantLimit = 7815;
		private static double MedicalExpenseThreshold = 2083;
		private static double LowIncomeReductionBase = 561;
		private static double LowIncomeReductionSpouse = 561;
		private static double LowIncomeReductionDependant = 561;
		private static double LowIncomeReductionLimit = 1122;
		private static double LowIncomeThreshold = 15360;
		private static double CreditLimit = 2000;

		/// <summary>
		/// Clears result fields on Z and Y, and clears Z.WC through KP; if there is no ZAB row for
		/// O it returns before the row cells are zeroed and before GW runs.
		/// </summary>
		public override void JP()
		{
			Z.RE = BID.B(1057316);
			Z.OE = 0;
			Z.NF = 0;
			Z.PF = 0;
			Y.AD = 0;
			Y.P = "";
			Y.Q = "";
			Y.R = "";
			KP = 0;
			if (!(PJY.B(N.KD).Rows[O] is ZAB i))
			{
				return;
			}
			i.C = i.D = i.E = i.F = i.H = i.I = 0;
			i.G = i.J = i.K = 0;
			GW();
		}

		public override double KP
		{
			get
			{
				return Z.WC;
			}
			set
			{
				Z.WC = value;
			}
		}

		public override string XO
		{
			get
			{
				return BID.B(1044461);
			}
		}

		protected override string WO
		{
			get
			{
				return BID.B(1057382);
			}
		}

		protected override double YP
		{
			get
			{
				return 0.143;
			}
		}

		protected override double ZP
		{
			set
			{
				Z.TD = value;
			}
		}

		protected override double AQ
		{
			get
			{
				return 12 / 100d;
			}
		}

		protected override double BQ
		{
			get
			{
				return 0.053;
			}
		}

		protected override double CQ
		{
			get
			{
				return Z.LE;
			}
		}

		protected override double DQ
		{
			get
			{
				return Z.RF;
			}
		}

		protected override double SQ
		{
			get
			{
				return Z.AG;
			}
		}

		protected override double RP
		{
			get
			{
				return 43.3d;
			}
		}

		protected override double UQ(int A)
		{
			return N.QE(A, BID.B(743), BID.B(2726));
		}

		protected override double VQ(int A)
		{
			return N.QE(A, BID.B(743), BID.B(2830));
		}

		protected override double XQ(int A)
		{
			return N.QE(A, BID.B(2489), BID.B(16180));
		}

		/// <summary>
		/// Adds seven N.QE lookups for index A; each one takes a group key and a field key.
		/// </summary>
		protected override double YQ(int A)
		{
			return N.QE(A, BID.B(743), BID.B(2715)) + N.QE(A, BID.B(743), BID.B(2778)) + N.QE(A, BID.B(743), BID.B(3439)) + N.QE(A, BID.B(743), BID.B(2791)) + N.QE(A, BID.B(743), BID.B(2856)) + N.QE(A, BID.B(1773), BID.B(43222)) + N.QE(A, BID.B(943), BID.B(18785));
		}

		/// <summary>
		/// Adds one extra message only when N.GC, the KT test on Z and the JD.FC check all hold;
		/// otherwise it returns the base list unchanged.
		/// </summary>
		protected override StringCollection RO
		{
			get
			{
				StringCollection v = base.RO;
				if (N.GC && KT(Z, BID.B(13451)))
				{
					if (JD.FC(BID.B(743), BID.B(13451)))
					{
						v.Add(QPC.H(OPC.PQ));
					}
				}
				return v;
			}
		}

		/// <summary>
		/// The loop adds twelve cells whose keys are the prefix followed by 9 through 20, then one
		/// more IS value and Q.UB.
		/// </summary>
		protected override double ER()
		{
			double v = 0;
			for (int i = 9; i < 21; i++)
			{
				v += IS(BID.B(743), BID.B(1044585) + Convert.ToString(i));
			}
			v += IS(BID.B(943), BID.B(18785));
			v += Q.UB;
			return v;
		}

		protected override bool TO
		{
			get
			{
				return KT(Z, BID.B(13451));
			}
		}

		public override void IP(bool A)
		{
		}

		/// <summary>
		/// Returns T.BB unchanged unless it exceeds Z.M, in which case it returns Z.SD passed
		/// through IT with the fixed factor.
		/// </summary>
		protected override double FR
		{
			get
			{
				if (T.BB > Z.M)
				{
					return IT(Z.SD, 10.989010989010989);
				}
				return T.BB;
			}
		}

		protected override void QQ()
		{
			DR();
			if (!(QJY.B(N.KD).Rows[O] is RAB g))
			{
				return;
			}
			int i, j;
			double v;
			float u;
			bool z;
			// Zeroes 18 cells, named prefix + i + separator + j, for i from 2 to 4 and j from 2 to
			// 8, skipping j = 5.
			for (i = 2; i < 5; i++)
			{
				for (j = 2; j < 9; j++)
				{
					if (j != 5)
					{
						g[BID.B(1044585) + i + BID.B(1051540) + j] = 0d;
					}
				}
			}
			v = 0;
			g.C = IS(BID.B(2489), BID.B(16180));
			// M, T and Z are the bracket limits; P, W and CB are the base amounts added in the
			// upper brackets.
			g.M = 38190;
			g.T = 76380;
			g.Z = 124178;
			g.P = 3475;
			g.W = 8096;
			g.CB = 14023;
			u = PW;
			g.SB = IT(BasicPersonalAmount, u);
			g.C = T.BB;
			// Example: T.BB = 50000 is above 38190 and at most 76380, so the second branch runs,
			// g.N = 11810 goes to IT with 0.121, and g.P 3475 is added to give g.SD.
			if (g.C <= g.M)
			{
				g.E = g.C;
				g.G = g.E - g.F;
				g.H = IT(g.G, 0.091);
				g.J = g.H + g.I;
				g.SD = g.J;
			}
			else
			{
				if (g.C <= g.T && g.C > g.M)
				{
					g.L = g.C;
					g.N = g.L - g.M;
					g.O = IT(g.N, 0.121);
					g.Q = g.O + g.P;
					g.SD = g.Q;
				}
				else if (g.C <= g.Z && g.C > g.T)
				{
					g.S = g.C;
					g.U = g.S - g.T;
					g.V = IT(g.U, 0.124);
					g.X = g.V + g.W;
					g.SD = g.X;
				}
				else
				{
					g.Y = g.C;
					g.AB = g.Y - g.Z;
					g.BB = IT(g.AB, 143d / 1000);
					g.DB = g.BB + g.CB;
					g.SD = g.DB;
				}
			}
			g.TB = IT(IS(BID.B(914), BID.B(16456)), u);
			v = BT(BID.B(914), BID.B(16536));
			g.ZB = IT(v > EligibleDependantLimit ? EligibleDependantLimit : v, u);
			g.AC = IT(BT(BID.B(914), BID.B(16658)), u);
			g.OC = IT(BT(BID.B(914), BID.B(16927)), u);
			// Under 18, a positive IS amount plus X.MB is capped at X.NB (6000 + 7451 = 13451, so
			// it becomes 11798); otherwise X.MB applies only when Q.IC is positive.
			if (CS() < 18)
			{
				v = IS(BID.B(914), BID.B(17049));
				if (v > 0)
				{
					v += X.MB;
					g.QC = v > X.NB ? X.NB : v;
				}
				else
				{
					g.QC = 0;
				}
			}
			else
			{
				if (Q.IC > 0)
				{
					g.QC = X.MB;
				}
				else
				{
					g.QC = 0;
				}
			}
			g.QC = IT(g.QC, u);
			g.SC = IT(BT(BID.B(914), BID.B(17330)), u);
			g.CD = BT(BID.B(914), BID.B(17418));
			g.KC = Q.RB;
			g.LC = Q.SB;
			g.MC = Q.TB;
			g.NC = Q.GC;
			if (g.NC > GE.C)
			{
				g.NC = GE.C;
			}
			g.UC = Q.KC;
			g.VC = IS(BID.B(898), BID.B(2765));
			g.YC = IT(IS(BID.B(907), BID.B(2715)), u);
			g.JD = IS(BID.B(2141), BID.B(53286));
			g.LD = IS(BID.B(2141), BID.B(53301));
			// With N.BC false, the base is passed through IT before the cap; with it true, the
			// capped result is passed through IT afterwards.
			z = N.BC;
			if (!z)
			{
				g.UB = IT(SpouseAmountBase, u);
			}
			else
			{
				g.UB = SpouseAmountBase;
			}
			if (JT)
			{
				g.VB = U.PB;
				// Example with N.BC true: U.PB = 2000 gives WB = 8597 − 2000 = 6597, which is
				// under the 7815 limit, so YB starts at 6597.
				v = g.UB - g.VB;
				v = v < 0 ? 0 : v;
				g.WB = v;
				g.YB = v > SpouseAmountLimit ? SpouseAmountLimit : v;
				if (z)
				{
					g.YB = IT(g.YB, u);
				}
				if (!OD)
				{
					g.YB = 0;
				}
			}
			else
			{
				g.YB = g.VB = g.WB = 0;
			}
			// Only one of YB and ZB survives: ZB is kept only when it is larger and Q.HB exceeds
			// Q.FB; otherwise ZB is zeroed.
			if (g.ZB > g.YB && Q.HB > Q.FB)
			{
				g.YB = 0;
			}
			else
			{
				g.ZB = 0;
			}
			// AD is the lesser of 3% of P.OB and 2083: 50000 gives 1500, while 100000 gives 3000,
			// which is held to 2083.
			v = P.OB * 0.03;
			g.AD = v < MedicalExpenseThreshold ? v : MedicalExpenseThreshold;
			g.ZC = IS(BID.B(1773), BID.B(43599));
			g.BD = HT(g.ZC, g.AD);
			g.DD = g.BD + g.CD;
			v = g.SB;
			v += g.TB;
			v += g.YB;
			v += g.ZB;
			v += g.AC;
			v += g.KC;
			v += g.LC;
			v += g.MC;
			v += g.NC;
			v += g.OC;
			v += Q.UB;
			v += g.QC;
			v += g.SC;
			v += g.UC;
			v += g.VC;
			v += g.IC;
			v += g.YC;
			v += g.DD;
			v += IS(BID.B(943), BID.B(18785));
			g.FD = v;
			g.ID = IT(v, 0.091);
			g.KD = IT(g.JD, 0.091);
			g.MD = IT(g.LD, 179.5d / 1000);
			g.OD = g.KD + g.MD;
			g.WD = g.QD = g.ID + g.OD;
			g.ZD = V.N;
			g.BE = R.H;
			g.DE = R.I;
			g.UD = g.SD + g.TD;
			g.YD = HT(g.UD, g.WD);
			g.AE = BBB(12d / 100, 0.053);
			g.CE = IT(g.BE, 57d / 100);
			g.EE = IT(g.DE, 57d / 100);
			g.FE = g.AE + g.CE + g.EE;
			g.GE = HT(g.YD, g.FE);
			if (LS(IS(BID.B(1632), BID.B(38608))))
			{
				g.IE = HT(IS(BID.B(1632), BID.B(38715)), IS(BID.B(1632), BID.B(38742)));
			}
			else
			{
				g.IE = 0;
			}
			g.JE = IT(g.IE, 57d / 100);
			g.KE = g.GE + g.JE;
			// OE is cleared and a notice raised when LS holds for OE without JT; when N.GC is set,
			// OE is then replaced from the N.HC lookup.
			if (LS(g.OE) && !JT)
			{
				g.OE = 0;
				N.IF(NPC.C, OPC.FB, BID.B(1057409), BID.B(56094));
			}
			if (N.GC)
			{
				g.OE = N.QE(N.HC, BID.B(743), BID.B(4995));
			}
			// The first pass runs with LE at zero so HZ receives RF before LE is applied; the
			// second pass recomputes RF with LE included.
			g.LE = 0;
			CalculateTaxPayable(g);
			HZ(g.RF);
			g.LE = IS(BID.B(1489), BID.B(35513));
			CalculateTaxPayable(g);
			// At 17 or younger MZ runs; otherwise S.F takes the final RF.
			if (CS() <= 17)
			{
				MZ();
			}
			else
			{
				S.F = g.RF;
			}
			g.SF = HT(g.HF, g.NE);
			SW();
		}

		public override void FP(bool A)
		{
			if (A)
			{
				Z.RE = BID.B(1044486);
			}
			else
			{
				Z.RE = BID.B(1044132);
			}
		}

		/// <summary>
		/// Computes NE from KE minus LE, then builds the Y totals in steps, then the reduction, the
		/// capped NF, the credit claim and finally RF.
		/// </summary>
		private void CalculateTaxPayable(RAB A)
		{
			A.NE = A.KE - A.LE;
			A.QE = HT(A.NE, A.OE);
			double v = HT(P.OB, WX + Y.JF);
			Y.H = HT(U.PB, CB.FC + CB.HD);
			Y.I = U.RB + U.TB;
			Y.J = Y.H + Y.I;
			Y.K = U.QB + U.SB;
			Y.L = HT(Y.J, Y.K);
			Y.C = v;
			Y.D = P.L + P.JB;
			Y.E = Y.C + Y.D;
			Y.F = V.L + V.S;
			Y.G = HT(Y.E, Y.F);
			Y.M = Y.L + Y.G;
			// Reduction: 561 each for the base, spouse and dependant parts, all zeroed when N.BC
			// is set, with the sum capped at 1122 (three parts give 1683, held to 1122); FF is 3%
			// of HT(Y.M, 15360).
			if (KT(A, BID.B(13451)) && NS(A.OE))
			{
				A.TE = LowIncomeReductionBase;
				if (JT)
				{
					A.VE = LowIncomeReductionSpouse;
				}
				else
				{
					A.VE = 0;
				}
				if (A.ZB > 0)
				{
					A.XE = LowIncomeReductionDependant;
				}
				else
				{
					A.XE = 0;
				}
				if (N.BC)
				{
					A.TE = A.VE = A.XE = 0;
				}
				A.ZE = A.TE + A.VE + A.XE;
				if (A.ZE > LowIncomeReductionLimit)
				{
					A.ZE = LowIncomeReductionLimit;
				}
				A.AF = Y.M;
				A.BF = LowIncomeThreshold;
				A.DF = HT(A.AF, A.BF);
				A.FF = A.DF * 0.03;
				A.HF = HT(A.ZE, A.FF);
			}
			else
			{
				// Without the reduction, the cells with suffixes 53 through 62 are zeroed.
				for (int i = 53; i <= 62; i++)
				{
					A[BID.B(1044585) + Convert.ToString(i)] = 0d;
				}
				A.AF = 0;
				A.BF = LowIncomeThreshold;
			}
			A.JF = HT(A.QE, A.HF);
			A.LF = X.GC;
			A.MF = HT(A.JF, A.LF);
			if (A.NF > CreditLimit)
			{
				A.NF = CreditLimit;
			}
			A.OF = HT(A.MF, A.NF);
			// This must run before RF is set, because it writes Z.PF, which PF supplies.
			CalculateCreditClaim();
			A.RF = HT(A.OF, A.PF);
		}

		/// <summary>
		/// E = C + D, capped at 75000 in F; H is the lesser of F and Z.OF and is stored in Z.PF.
		/// For example, C = 50000 and D = 40000 give F = 75000, and Z.OF = 3000 then gives H =
		/// 3000.
		/// </summary>
		private void CalculateCreditClaim()
		{
			if (!(YHZ.B(N.KD).Rows[O] is GAB e))
			{
				return;
			}
			e.E = e.C + e.D;
			e.F = e.E;
			if (e.F > 75000)
			{
				e.F = 75000;
			}
			e.G = Z.OF;
			e.H = e.F;
			if (e.H > e.G)
			{
				e.H = e.G;
			}
			Z.PF = e.H;
			e.I = e.E;
			e.J = e.H;
			e.K = HT(e.I, e.J);
			e.M = e.O + e.L + e.P;
			e.N = HT(e.K, e.M);
		}

		protected override void RQ()
		{
		}

		/// <summary>
		/// One command key runs QQ and reports that it was handled; any other key goes to the base.
		/// </summary>
		public override bool GP(string A)
		{
			if (A == BID.B(592))
			{
				QQ();
				return true;
			}
			return base.GP(A);
		}
	}
}
