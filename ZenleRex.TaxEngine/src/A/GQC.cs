/*
 * Holds another set of fixed amounts and rates for the shared calculation, applied to rows keyed
 * by O. QQ places g.C in one of three brackets taken from an input value, adds up the credits and
 * runs CalculateTaxPayable twice: with NE at zero so HZ sees TF, then with NE loaded.
 * CalculateTaxPayable chains two credit claims: the first reads Z.AF and writes Z.BF, and the
 * second reads Z.DF and writes Z.YE, each before its subtraction. RQ totals a separate row into
 * S.DB. GP routes two keys to QQ and one to RQ.
 */
using System;
using System.Collections.Specialized;
using ZenleRex.TaxEngine;
using ZenleRex.TaxEngine.TaxDefinition;
using static ZenleRex.TaxEngine.TaxDataRep;

namespace A
{
	public sealed class GQC : YPC
	{
		/// <summary>
		/// Loads the fixed amounts for this calculation; GE.C caps g.NC, X.MB and X.NB bound g.QC,
		/// and X.DC caps g.AD in QQ.
		/// </summary>
		public GQC(ZGD A, int B) : base(A, B)
		{
			S.DB = 0;
			FE.A = 1150;
			FE.B = 500;
			FE.C = 0;
			FE.D = 75 / 100d;
			FE.E = 0;
			FE.F = 100;
			FE.G = 50 / 100d;
			FE.H = 75;
			FE.I = 550;
			FE.J = 0.3333;
			FE.K = 300;
			X.C = 5258;
			X.E = 28814;
			X.G = 15 / 100d;
			X.K = 7405;
			X.O = 8237;
			IE = 2616;
			X.BB = 15399;
			JE = 2615;
			X.HB = 2616;
			X.JB = 2223;
			X.MB = 5558;
			X.NB = 8174;
			X.QB = 5558;
			X.DC = 1794;
			X.EC = 1e8d;
			GE.A = 28814;
			GE.B = 5258;
			GE.C = 1000;
			HE.A = 60;
			HE.B = 200;
			HE.C = 5000;
			S.DB = 0;
		}

		/// <summary>
		/// These are instance fields, unlike the static set in FQC; QQ reads them as base amounts
		/// and limits.
		/// </summary>
		private double BasicPersonalAmount = 8237;
		private double EligibleDependantLimit = 6731;
		private double SpouseAmountBase = 7405;
		private double SpouseAmountLimit = 6731;

		public override void JP()
		{
			Z.RE = BID.B(1057316);
			Z.ZE = 0;
			Z.BF = 0;
			Z.EF = 0;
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

		protected override double BR
		{
			get
			{
				return QHD.F;
			}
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
				return BID.B(1043584);
			}
		}

		protected override string WO
		{
			get
			{
				return BID.B(1057414);
			}
		}

		/// <summary>
		/// Adds up to three messages: when RAB.XD exceeds V.N − V.P, when YBB.E exceeds YBB.C −
		/// YBB.F, and when YBB.E exceeds RAB.XD.
		/// </summary>
		protected override StringCollection RO
		{
			get
			{
				var e = QJY.B(N.KD).Rows[O] as RAB;
				var v = base.RO;
				if (e.XD > V.N - V.P)
				{
					v.Add(QPC.H(OPC.CN));
				}
				var i = YPY.B(N.KD).Rows[O] as YBB;
				if (i.E > i.C - i.F)
				{
					v.Add(QPC.H(OPC.DN));
				}
				if (i.E > e.XD)
				{
					v.Add(QPC.H(OPC.EN));
				}
				return v;
			}
		}

		protected override double YP
		{
			get
			{
				return 0.133;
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
				return 11 / 100d;
			}
		}

		protected override double BQ
		{
			get
			{
				return 5 / 100d;
			}
		}

		protected override double CQ
		{
			get
			{
				return Z.NE;
			}
		}

		protected override double DQ
		{
			get
			{
				return Z.TF;
			}
		}

		protected override double SQ
		{
			get
			{
				return Z.AG;
			}
		}

		protected override bool TO
		{
			get
			{
				return KT(Z, BID.B(13451));
			}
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

		protected override double RP
		{
			get
			{
				return 42.3d;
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

		protected override double YQ(int A)
		{
			return N.QE(A, BID.B(743), BID.B(2715)) + N.QE(A, BID.B(743), BID.B(2778)) + N.QE(A, BID.B(743), BID.B(3439)) + N.QE(A, BID.B(743), BID.B(2791)) + N.QE(A, BID.B(743), BID.B(12877)) + N.QE(A, BID.B(743), BID.B(2856)) + N.QE(A, BID.B(1773), BID.B(43222)) + N.QE(A, BID.B(1773), BID.B(43237)) + N.QE(A, BID.B(1933), BID.B(15347)) + N.QE(A, BID.B(943), BID.B(18785));
		}

		/// <summary>
		/// Adds the cells with suffixes 9 through 20, then Z.EC, one more IS value, Q.UB, Q.VB and
		/// P.M.
		/// </summary>
		protected override double ER()
		{
			double v = 0;
			for (int i = 9; i < 21; i++)
			{
				v += IS(BID.B(743), BID.B(1044585) + Convert.ToString(i));
			}
			v += Z.EC;
			v += IS(BID.B(943), BID.B(18785));
			v += Q.UB;
			v += Q.VB;
			v += P.M;
			return v;
		}

		/// <summary>
		/// Sets Z.RE to one of two strings, the same way FP does.
		/// </summary>
		public override void IP(bool A)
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
		/// Returns T.BB unless it exceeds Z.M, in which case it returns Z.SD passed through IT with
		/// this file's factor.
		/// </summary>
		protected override double FR
		{
			get
			{
				if (T.BB > Z.M)
				{
					return IT(Z.SD, 12.987012987012987);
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
			bool z, h;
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
			// Bracket limits M and T, with base amounts P and W for the upper two brackets.
			g.M = 32893;
			g.P = 2533;
			g.T = 65785;
			g.W = 6644;
			u = PW;
			g.SB = IT(BasicPersonalAmount, u);
			v = 0;
			g.C = IS(BID.B(2489), BID.B(16180));
			g.TB = IT(IS(BID.B(914), BID.B(16456)), u);
			v = BT(BID.B(914), BID.B(16536));
			g.ZB = IT(v > EligibleDependantLimit ? EligibleDependantLimit : v, u);
			g.AC = IT(BT(BID.B(914), BID.B(16658)), u);
			g.OC = IT(BT(BID.B(914), BID.B(16927)), u);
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
			g.SC = IT(IS(BID.B(914), BID.B(17330)), u);
			g.CD = IS(BID.B(914), BID.B(17418));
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
			// The bracket test uses g.C from the IS lookup. Example: 70000 is above 65785, so U =
			// 4215 goes to IT with 0.133 and W 6644 is added.
			if (g.C <= g.M)
			{
				g.E = g.C;
				g.G = g.E - g.F;
				g.H = IT(g.G, 0.077);
				g.J = g.H + g.I;
				g.SD = g.J;
			}
			else
			{
				if (g.C <= g.T && g.C > g.M)
				{
					g.L = g.C;
					g.N = g.L - g.M;
					g.O = IT(g.N, 12.5d / 100);
					g.Q = g.O + g.P;
					g.SD = g.Q;
				}
				else
				{
					g.S = g.C;
					g.U = g.S - g.T;
					g.V = IT(g.U, 0.133);
					g.X = g.V + g.W;
					g.SD = g.X;
				}
			}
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
				v = g.UB - g.VB;
				v = v < 0 ? 0 : v;
				g.XB = v;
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
			if (g.ZB > g.YB && Q.HB > Q.FB)
			{
				g.YB = 0;
			}
			else
			{
				g.ZB = 0;
			}
			v = P.OB * 0.03;
			// Same 3% rule as FQC, but the cap is X.DC (1794): 50000 gives 1500, while 80000 gives
			// 2400, which is held to 1794.
			g.AD = v < X.DC ? v : X.DC;
			g.ZC = IS(BID.B(1773), BID.B(43599));
			g.BD = HT(g.ZC, g.AD);
			g.DD = g.BD + g.CD;
			// N.UD is forced true while YAB runs, and the finally block restores its earlier value
			// even if YAB throws.
			h = N.UD;
			N.UD = true;
			try
			{
				// YAB runs when the KT test fails or JT is false; when N.GC is set and WY is
				// false, it runs again with 0.
				if (!KT(g, BID.B(12888)) || !JT)
				{
					YAB(g, ZAB());
					if (N.GC)
					{
						if (!WY)
						{
							YAB(g, 0);
						}
					}
				}
			}
			finally
			{
				N.UD = h;
			}
			v = g.SB;
			v += g.TB;
			v += g.YB;
			v += g.ZB;
			v += g.AC;
			v += g.KC;
			v += g.LC;
			v += g.MC;
			v += g.NC;
			v += g.EC;
			v += Q.UB;
			v += Q.VB;
			v += P.M;
			v += g.OC;
			v += g.QC;
			v += g.SC;
			v += g.UC;
			v += g.VC;
			v += g.IC;
			v += g.YC;
			v += g.DD;
			v += IS(BID.B(943), BID.B(18785));
			g.FD = v;
			g.ID = IT(v, 0.077);
			g.KD = IT(g.JD, 0.077);
			g.MD = IT(g.LD, 0.133);
			g.OD = g.KD + g.MD;
			g.WD = g.QD = g.ID + g.OD;
			g.UD = g.SD + g.TD;
			g.ZD = R.H;
			g.BE = R.I;
			Z.YD = BBB(11d / 100, 5d / 100);
			g.AE = IT(g.ZD, 0.513);
			g.CE = IT(g.BE, 0.513);
			// EE adds WD, YD and the two amounts passed through IT with 0.513; FE is HT of UD
			// against that total.
			g.EE = g.WD + g.YD + g.AE + g.CE;
			g.FE = HT(g.UD, g.EE);
			if (LS(IS(BID.B(1632), BID.B(38608))))
			{
				g.HE = IS(BID.B(1632), BID.B(38809));
			}
			else
			{
				g.HE = 0;
			}
			g.GE = IT(g.HE, 0.513);
			g.JE = g.FE + g.GE;
			// The first pass runs with NE at zero so HZ gets TF; the second pass recomputes with
			// NE loaded.
			g.NE = 0;
			CalculateTaxPayable(g);
			HZ(g.TF);
			g.NE = IS(BID.B(1489), BID.B(35513));
			CalculateTaxPayable(g);
			if (CS() <= 17)
			{
				MZ();
			}
			else
			{
				S.F = g.TF;
			}
			g.XF = HT(g.SF, g.GF);
			SW();
		}

		/// <summary>
		/// Under 18 a positive ZE is reported and cleared, and ZE is capped at 2000. Each credit
		/// claim must run before the HT that consumes its Z field.
		/// </summary>
		private void CalculateTaxPayable(RAB A)
		{
			A.OE = HT(A.JE, A.NE);
			A.TE = X.GC;
			A.VE = HT(A.OE, A.TE);
			if (CS() < 18)
			{
				if (A.ZE > 0)
				{
					N.IF(NPC.C, OPC.GB, BID.B(1057441), BID.B(56116));
					A.ZE = 0;
				}
			}
			if (A.ZE > 2000)
			{
				A.ZE = 2000;
			}
			A.AF = HT(A.VE, A.ZE);
			CalculateFirstCreditClaim();
			A.DF = HT(A.AF, A.BF);
			CalculateSecondCreditClaim();
			A.GF = HT(A.DF, A.YE);
			// EF comes from the N.HC lookup when N.GC is set, is zeroed under N.BC, and is also
			// zeroed when LS holds for it without JT.
			if (N.GC)
			{
				A.EF = N.QE(N.HC, BID.B(743), BID.B(13847));
			}
			if (N.BC)
			{
				A.EF = 0;
			}
			if (!JT)
			{
				if (LS(A.EF))
				{
					A.EF = 0;
				}
			}
			A.FF = HT(A.GF, A.EF);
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
			// Reduction: 589, plus 296 for a spouse, plus 296 when LS holds for ZB, capped at 885
			// (all three give 1181, held to 885); the threshold is 28195 if either extra part
			// applies, else 16849, and PF takes 16% of the excess.
			if ((!JT || NS(A.EF) && KT(A, BID.B(13451))) && !N.BC)
			{
				A.HF = 589;
				if (JT)
				{
					A.JF = 296;
				}
				else
				{
					A.JF = 0;
				}
				if (LS(A.ZB))
				{
					A.KF = 296;
				}
				else
				{
					A.KF = 0;
				}
				A.LF = A.HF + A.JF + A.KF;
				if (A.LF > 885)
				{
					A.LF = 885;
				}
				A.MF = Y.M;
				if (LS(A.JF) || LS(A.KF))
				{
					A.NF = 28195;
				}
				else
				{
					A.NF = 16849;
				}
				A.OF = HT(A.MF, A.NF);
				A.PF = IT(A.OF, 16 / 100d);
				A.SF = HT(A.LF, A.PF);
			}
			else
			{
				// Without the reduction, the cells with suffixes 62 through 71 are zeroed.
				for (int i = 62; i <= 71; i++)
				{
					A[BID.B(1044585) + Convert.ToString(i)] = 0d;
				}
			}
			A.TF = HT(A.FF, A.SF);
		}

		/// <summary>
		/// Under 18, a positive C is reported and zeroed; E = C + D, capped at 50000, and the
		/// lesser of that and Z.AF goes to Z.BF. For example, C = 30000, D = 30000 and Z.AF = 1200
		/// give Z.BF = 1200.
		/// </summary>
		private void CalculateFirstCreditClaim()
		{
			if (!(ZHZ.B(N.KD).Rows[O] is JAB e))
			{
				return;
			}
			if (CS() < 18)
			{
				if (e.C > 0)
				{
					N.IF(NPC.C, OPC.GB, BID.B(1043441), BID.B(1057446));
					e.C = 0;
				}
			}
			e.E = e.C + e.D;
			e.F = e.E;
			if (e.F > 50000)
			{
				e.F = 50000;
			}
			e.G = Z.AF;
			e.H = e.F;
			if (e.H > e.G)
			{
				e.H = e.G;
			}
			Z.BF = e.H;
			e.I = e.E;
			e.J = e.H;
			e.K = HT(e.I, e.J);
			e.O = e.L + e.M + e.N;
			e.P = HT(e.K, e.O);
		}

		/// <summary>
		/// Same steps as the first claim but with no age check: the lesser of the capped E and Z.DF
		/// goes to Z.YE.
		/// </summary>
		private void CalculateSecondCreditClaim()
		{
			if (!(AIZ.B(N.KD).Rows[O] is KAB e))
			{
				return;
			}
			e.E = e.C + e.D;
			e.F = e.E;
			if (e.F > 50000)
			{
				e.F = 50000;
			}
			e.G = Z.DF;
			e.H = e.F;
			if (e.H > e.G)
			{
				e.H = e.G;
			}
			Z.YE = e.H;
			e.I = e.E;
			e.J = e.H;
			e.K = HT(e.I, e.J);
			e.O = e.L + e.M + e.N;
			e.P = HT(e.K, e.O);
		}

		/// <summary>
		/// D is C passed through IT with 15%; H = D + E + F, and S.DB takes H.
		/// </summary>
		protected override void RQ()
		{
			if (!(BIZ.B(N.KD).Rows[O] is IAB A))
			{
				return;
			}
			A.D = IT(A.C, 15 / 100d);
			A.G = A.E + A.F;
			A.H = A.D + A.G;
			S.DB = A.H;
		}

		public override bool GP(string A)
		{
			if (A == BID.B(637) || A == BID.B(652))
			{
				QQ();
				return true;
			}
			if (A == BID.B(622))
			{
				RQ();
				return true;
			}
			return base.GP(A);
		}
	}
}
