/*
 * Computes one return's figures for another YPC variant, with its own fixed amounts and a
 * five-bracket schedule. QQ clears a grid of row cells, sets bracket limits, picks one bracket
 * from C, builds credit and income totals, and runs CalculateTaxAfterCredits twice. The first run,
 * with KE at zero, feeds HZ; the second, with KE read from input, gives the final TF.
 * CalculateTaxAfterCredits calls CalculateCarryoverSchedule, which fills the CCB row and Z.SF
 * before TF reads SF. RQ fills the SAB row, using CalculateAmountsSchedule for Y.XB, and writes
 * its total through GT. GP routes keys to QQ or RQ.
 */
using System;
using System.Collections.Specialized;
using System.Data;

using static ZenleRex.TaxEngine.TaxDataRep;

namespace A
{
	public sealed class DQC: YPC
	{
		#region " Business Rule Constants and Limits "

		/// <summary>
		/// Fixed amounts read in QQ. The spouse and dependant limits cap values after subtraction,
		/// not the base amount.
		/// </summary>
		private const double BasicPersonalAmount = 11354;
		private const double SpouseAmountBase = 10960;
		private const double SpouseAmountLimit = 9964;
		private const double DependantAmountLimit = 9964;

		#endregion

		#region " Constructor "

		/// <summary>
		/// X.E and GE.A share 32424, X.C and GE.B share 4356, and IE, JE and X.HB share 4250. Keep
		/// each group in step.
		/// </summary>
		public DQC(ZGD nEnv, int nPortableTaxReturnGroupNumber): base(nEnv, nPortableTaxReturnGroupNumber)
		{
			FE.A = 1150;
			FE.B = 500;
			FE.C = 0.0;
			FE.D = .75;
			FE.E = 0.0;
			FE.F = 100.0;
			FE.G = .5;
			FE.H = 75.0;
			FE.I = 550;
			FE.J = .3333;
			FE.K = 300.00;

			X.C = 4356;
			X.E = 32424;
			X.G = .15;

			X.K = 10960;
			X.O = 11020.0;

			IE = 4250;
			X.BB = 18635.0;

			JE = 4250;
			X.HB = 4250;

			X.JB = 2468;

			X.MB = 7285.0;
			X.NB = 11535.0;
			X.QB = 7285.0;
			X.DC = 2020.0;
			X.EC = 100000000.0;

			GE.A = 32424;
			GE.B = 4356;
			GE.C = 1000;

			HE.A = 60;
			HE.B = 200;
			HE.C = 5000;
		}


		#endregion

		#region " Tax Definition Function and Property Overrides "

		public override void JP()
		{
			// Unlike the ZAB fields below, these Y and Z fields and KP are reset before the row
			// lookup, so a missing row still leaves them cleared.
			Z.NF = 0;
			Z.OF = 0;

			Y.NB = 0;
			Y.PB = 0;

			Y.QB = 0;

			Y.VB = 0;
			Y.WB = 0;
			Y.AD = 0;

			Y.P = "";
			Y.Q = "";
			Y.R = "";

			// KP's setter writes Z.WC.
			KP = 0;

			var ZAB_1 = PJY.B(N.KD).Rows[O] as ZenleRex.TaxEngine.TaxDataRep.ZAB;

			if (ZAB_1 == null)
				return;

			ZAB_1.C = 0.0;
			ZAB_1.D = 0.0;
			ZAB_1.E = 0.0;
			ZAB_1.F = 0.0;
			ZAB_1.H = 0.0;
			ZAB_1.I = 0.0;
			ZAB_1.G = 0.0;
			ZAB_1.J = 0.0;
			ZAB_1.K = 0.0;

			GW();
		}


		protected override bool TO
		{
			get
			{
				return KT(Y, BID.B(12153));
			}
		}

		/// <summary>
		/// Y.O gets the 1044486 string only when A is true and both N.YB and N.BC are false. Every
		/// other combination gets 1044132.
		/// </summary>
		public override void FP(System.Boolean A)
		{
			if (A)
			{
				if (N.YB == false)
					if (N.BC == false)
					{
						Y.O = BID.B(1044486);
					}
					else
					{
						Y.O = BID.B(1044132);
					}
				else
				{
					Y.O = BID.B(1044132);
				}
			}
			else
			{
				Y.O = BID.B(1044132);
			}
		}

		public override System.Double KP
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
				return BID.B(1044476);
			}
		}

		protected override string WO
		{
			get
			{
				return BID.B(1057244);
			}
		}

		protected override System.Double SQ
		{
			get
			{
				return Z.AG;
			}
		}

		protected override System.Double YP
		{
			get
			{
				return (.1470);
			}
		}

		protected override System.Double ZP
		{
			set
			{
				Z.TD = value;
			}
		}
		protected override System.Double AQ
		{
			get
			{
				return (.1000);
			}
		}
		protected override System.Double BQ
		{
			get
			{
				return .034;
			}
		}
		protected override System.Double CQ
		{
			get
			{
				return Z.KE;
			}
		}

		protected override System.Double DQ
		{
			get
			{
				return Z.TF;
			}
		}

		protected override System.Double BR
		{
			get
			{
				return QHD.E;
			}
		}
		protected override System.Double RP
		{
			get
			{
				return 43.7;
			}
		}

		protected override System.Double UQ(System.Int32 A)
		{
			return N.QE(A, BID.B(743), BID.B(2726));
		}

		protected override System.Double VQ(System.Int32 A)
		{
			return N.QE(A, BID.B(743), BID.B(2830));
		}

		protected override System.Double XQ(System.Int32 A)
		{
			return N.QE(A, BID.B(2489), BID.B(16180));
		}

		protected override System.Double YQ(System.Int32 A)
		{

			return N.QE(A, BID.B(743), BID.B(2715)) + N.QE(A, BID.B(743), BID.B(2778)) + N.QE(A, BID.B(743), BID.B(3439)) +
				N.QE(A, BID.B(743), BID.B(2791)) + N.QE(A, BID.B(743), BID.B(12877)) + N.QE(A, BID.B(743), BID.B(2856)) +
				N.QE(A, BID.B(1773), BID.B(43222)) + N.QE(A, BID.B(1773), BID.B(44044)) + N.QE(A, BID.B(943), BID.B(18785));
		}

		protected override System.Double ER()
		{
			double e = 0.0;

			// Sums 12 keys, suffixes 9 through 20, plus three Q fields that CQC's version does not
			// add.
			for (int v = 9; v <= 20; v++)
			{
				e += IS(BID.B(743), BID.B(1044585) + System.Convert.ToString(v));
			}
			e += IS(BID.B(743), BID.B(12877));
			e += IS(BID.B(943), BID.B(18785));
			e += Q.UB;
			e += Q.CC;
			e += Q.QD;

			return e;
		}

		/// <summary>
		/// Same choice as FP, applied to Y.N.
		/// </summary>
		public override void IP(System.Boolean A)
		{
			if (A)
			{
				if (N.YB == false)
					if (N.BC == false)
					{
						Y.N = BID.B(1044486);
					}
					else
					{
						Y.N = BID.B(1044132);
					}
				else
				{
					Y.N = BID.B(1044132);
				}
			}
			else
			{
				Y.N = BID.B(1044132);
			}
		}

		protected override StringCollection RO
		{
			get
			{
				var XEnumerable = base.RO;

				// Each of the two inputs adds its own message when LS accepts it and YS is false.
				if (LS(IS(BID.B(59), BID.B(2660))))
				{
					if (YS == false)
						XEnumerable.Add(QPC.I(OPC.CL, BID.B(1057271)));
				}

				if (LS(IS(BID.B(78), BID.B(2660))))
				{
					if (YS == false)
						XEnumerable.Add(QPC.I(OPC.CL, BID.B(1057286)));
				}

				return XEnumerable;
			}
		}

		#endregion

		/// <summary>
		/// Above Z.M, scales Z.SD by 1 / .0506, about 19.76, through IT.
		/// </summary>
		protected override System.Double FR
		{
			get
			{
				if (T.BB > Z.M)
				{
					return IT(Z.SD, (1.0 / .0506));
				}
				else
				{
					return T.BB;
				}
			}
		}

		protected override void QQ()
		{
			double w = 0.0;
			var RAB_1 = QJY.B(N.KD).Rows[O] as ZenleRex.TaxEngine.TaxDataRep.RAB;

			if (RAB_1 == null)
				return;

			// Clears 30 cells: i runs over 2–6 and j over 2–4 and 6–8, skipping 5.
			for (int i = 2; i < 7; i++)
			{
				for (int j = 2; j < 9; j++)
				{
					if (j != 5)
						RAB_1[BID.B(1044585) + i + BID.B(1051540) + j] = 0.0;
				}
			}

			// Bracket limits (M, T, Z, GB) and base amounts (P, W, CB, JB) are rewritten on every
			// pass, replacing whatever the row held.
			RAB_1.M = 37013.0;
			RAB_1.T = 74028.0;
			RAB_1.Z = 84993.0;
			RAB_1.GB = 103205.0;
			RAB_1.P = 1873.0;
			RAB_1.W = 4723.0;
			RAB_1.CB = 5874.0;
			RAB_1.JB = 8112.0;

			float x = PW;
			RAB_1.SB = IT(BasicPersonalAmount, x);
			RAB_1.C = IS(BID.B(2489), BID.B(16180));

			// Exactly one branch runs, and a C equal to a limit stays in the lower bracket. For
			// example, C = 50000 falls in the second: N = 12987, O = IT(12987, .077), and SD = O +
			// 1873. Only the chosen branch's fields are written; the others keep earlier values.
			if (RAB_1.C <= RAB_1.M)
			{
				RAB_1.E = RAB_1.C;
				RAB_1.G = RAB_1.E - RAB_1.F;
				RAB_1.H = IT(RAB_1.G, .0506);
				RAB_1.J = RAB_1.H + RAB_1.I;
				RAB_1.SD = RAB_1.J;
			}
			else if (RAB_1.C <= RAB_1.T)
			{
				RAB_1.L = RAB_1.C;
				RAB_1.N = RAB_1.L - RAB_1.M;
				RAB_1.O = IT(RAB_1.N, .077);
				RAB_1.Q = RAB_1.O + RAB_1.P;
				RAB_1.SD = RAB_1.Q;
			}
			else if (RAB_1.C <= RAB_1.Z)
			{
				RAB_1.S = RAB_1.C;
				RAB_1.U = RAB_1.S - RAB_1.T;
				RAB_1.V = IT(RAB_1.U, .105);
				RAB_1.X = RAB_1.V + RAB_1.W;
				RAB_1.SD = RAB_1.X;
			}
			else if (RAB_1.C <= RAB_1.GB)
			{
				RAB_1.Y = RAB_1.C;
				RAB_1.AB = RAB_1.Y - RAB_1.Z;
				RAB_1.BB = IT(RAB_1.AB, .1229);
				RAB_1.DB = RAB_1.BB + RAB_1.CB;
				RAB_1.SD = RAB_1.DB;
			}
			else
			{
				RAB_1.FB = RAB_1.C;
				RAB_1.HB = RAB_1.FB - RAB_1.GB;
				RAB_1.IB = IT(RAB_1.HB, .147);
				RAB_1.KB = RAB_1.IB + RAB_1.JB;
				RAB_1.SD = RAB_1.KB;
			}

			RAB_1.TB = IT(X.I, x);

			bool S_1 = N.BC;
			if (S_1 == false)
				RAB_1.UB = IT(SpouseAmountBase, x);
			else
				RAB_1.UB = SpouseAmountBase;

			if (JT == true)
			{
				RAB_1.VB = IS(BID.B(1881), BID.B(47508));
				w = HT(RAB_1.UB, RAB_1.VB);
				// The subtraction result is capped at 9964 before any PW scaling.
				RAB_1.YB = w > SpouseAmountLimit ? SpouseAmountLimit : w;
				if (S_1)
					RAB_1.YB = IT(RAB_1.YB, x);

				if (OD == false)
					RAB_1.YB = 0.0;
			}
			else
			{
				RAB_1.YB = RAB_1.VB = 0.0;
			}

			w = X.M;
			RAB_1.ZB = w > DependantAmountLimit ? DependantAmountLimit : w;
			RAB_1.ZB = IT(RAB_1.ZB, x);

			// The dependant amount is kept only if it beats YB and Q.HB exceeds Q.FB. Otherwise it
			// is zeroed, even when YB is zero too.
			if (RAB_1.ZB > RAB_1.YB && Q.HB > Q.FB)
			{
				RAB_1.YB = 0.0;
			}
			else
			{
				RAB_1.ZB = 0.0;
			}

			RAB_1.AC = IT(X.S, x);
			RAB_1.KC = IS(BID.B(1773), BID.B(43192));
			RAB_1.LC = IS(BID.B(1773), BID.B(43207));
			RAB_1.MC = IS(BID.B(1773), BID.B(10892));
			RAB_1.NC = IS(BID.B(1773), BID.B(43422));
			RAB_1.EC = Q.FC;

			// Capped at GE.C, which the constructor sets to 1000.
			if (RAB_1.NC > GE.C)
				RAB_1.NC = GE.C;

			RAB_1.OC = IT(X.FB, x);

			if (CS() < 18)
			{
				w = IS(BID.B(914), BID.B(17049));
				if (w > 0)
				{
					w += X.MB;
					RAB_1.QC = w > X.NB ? X.NB : w;
				}
				else
				{
					RAB_1.QC = 0.0;
				}
			}
			else
			{
				if (Q.IC > 0.0)
				{
					RAB_1.QC = X.MB;
				}
				else
				{
					RAB_1.QC = 0.0;
				}
			}

			RAB_1.QC = IT(RAB_1.QC, x);

			RAB_1.SC = IT(X.YB, x);
			RAB_1.UC = IS(BID.B(1773), BID.B(43482));
			RAB_1.VC = IS(BID.B(898), BID.B(2765));
			RAB_1.YC = IT(IS(BID.B(907), BID.B(2715)), x);
			RAB_1.ZC = IS(BID.B(1773), BID.B(43599));

			// Plain multiplication here, capped at X.DC (2020).
			w = IS(BID.B(1933), BID.B(15542)) * .03;
			RAB_1.AD = w > X.DC ? X.DC : w;
			RAB_1.BD = HT(RAB_1.ZC, RAB_1.AD);
			RAB_1.CD = X.CC;
			RAB_1.DD = RAB_1.BD + RAB_1.CD;

			w = 0.0;

			// Reads 14 columns, suffixes 9 through 22, two more than ER sums.
			for (int v = 9; v <= 22; v++)
			{
				w += System.Convert.ToDouble(RAB_1[BID.B(1044585) + v]);
			}
			w += RAB_1.IC;
			w += RAB_1.YC;
			w += Q.UB;
			w += Q.CC;
			w += Q.QD;
			w += RAB_1.DD;
			w += RAB_1.EC;
			w += IS(BID.B(943), BID.B(18785));

			RAB_1.FD = w;

			RAB_1.ID = IT(RAB_1.FD, .0506);
			RAB_1.JD = IS(BID.B(2141), BID.B(53286));
			RAB_1.KD = IT(RAB_1.JD, .0506);
			RAB_1.LD = IS(BID.B(2141), BID.B(53301));
			RAB_1.MD = IT(RAB_1.LD, .147);
			RAB_1.OD = RAB_1.KD + RAB_1.MD;
			RAB_1.QD = RAB_1.ID + RAB_1.OD;

			RAB_1.UD = RAB_1.SD + RAB_1.TD;
			RAB_1.WD = RAB_1.QD;
			RAB_1.YD = BBB(.1, .034);
			RAB_1.ZD = R.I;
			RAB_1.CE = IT(RAB_1.ZD, .337);

			RAB_1.UF = RAB_1.SD - RAB_1.WD - RAB_1.YD;
			RAB_1.VF = Q.D - Q.PD - R.G;
			RAB_1.QF = R.H;

			// AE is UF's share of VF, applied to QF: UF 2000, VF 40000 and QF 10000 give 500. A VF
			// of zero or less gives 0 and avoids division by zero.
			if (RAB_1.VF > 0)
				RAB_1.AE = RAB_1.UF / RAB_1.VF * RAB_1.QF;
			else
				RAB_1.AE = 0.0;

			RAB_1.EE = RAB_1.WD + RAB_1.YD + RAB_1.AE + RAB_1.CE;

			w = RAB_1.UD - RAB_1.EE;
			RAB_1.FE = w > 0 ? w : 0.0;

			if (LS(IS(BID.B(1632), BID.B(38608))))
				RAB_1.HE = HT(IS(BID.B(1632), BID.B(38715)), IS(BID.B(1632), BID.B(38742)));
			else
				RAB_1.HE = 0.0;

			RAB_1.GE = IT(RAB_1.HE, .337);
			RAB_1.JE = RAB_1.FE + RAB_1.GE;

			// The first pass runs with KE zero so HZ sees TF before the input amount. The second
			// pass recomputes every derived field with KE from input.
			RAB_1.KE = 0.0;
			CalculateTaxAfterCredits(RAB_1);

			HZ(RAB_1.TF);

			RAB_1.KE = IS(BID.B(1489), BID.B(35513));
			CalculateTaxAfterCredits(RAB_1);

			if (CS() <= 17)
				MZ();
			else
				S.F = RAB_1.TF;

			RQ();
			SW();
		}

		/// <summary>
		/// Each result feeds the next through HT. The P.OB branch uses 30507 as the limit; at or
		/// above it, QE, TE, XE, AF and BF are all zero.
		/// </summary>
		private void CalculateTaxAfterCredits(ZenleRex.TaxEngine.TaxDataRep.RAB row)
		{
			row.LE = HT(row.JE, row.KE);

			row.VE = IT(17913, PW);

			if (P.OB < 30507.0)
			{
				row.QE = IT(403, PW);
				row.TE = P.OB;

				row.XE = HT(row.TE, row.VE);
				row.AF = IT(row.XE, .032);
				row.BF = HT(row.QE, row.AF);
			}
			else
			{
				row.QE = row.TE = row.XE = row.AF = row.BF = 0.0;
			}

			row.EF = R.O * 0.5;
			row.DF = HT(row.LE, row.BF);
			row.FF = HT(row.DF, row.EF);

			row.LF = X.GC;
			row.MF = HT(row.FF, row.LF);

			row.PF = row.NF + row.OF;
			// The sum of NF and OF is capped at 2000.
			if (row.PF > 2000)
				row.PF = 2000;

			row.RF = HT(row.MF, row.PF);

			// Must run before TF is computed, because TF reads SF.
			CalculateCarryoverSchedule();

			row.TF = HT(row.RF, row.SF);
		}

		/// <summary>
		/// Returns true when any of the three Y fields is non-empty, CB.FB is 1 or the CB flag is
		/// set. Otherwise the result follows N.YB.
		/// </summary>
		private bool IsEligible
		{
			get
			{
				if ((JS(Y, BID.B(13952)).Length == 0) &&
					(JS(Y, BID.B(13963)).Length == 0) &&
					(JS(Y, BID.B(13974)).Length == 0) &&
					(CB.FB != 1) &&
					(KT(CB, BID.B(10389)) == false))
				{
					return N.YB;
				}
				else
				{
					return true;
				}
			}
		}

		protected override void RQ()
		{
			// XY_2 and YY_2 may be null; their totals then count as zero.
			var SAB_1 = RJY.B(N.KD).Rows[O] as ZenleRex.TaxEngine.TaxDataRep.SAB;
			var XY_2 = PHZ.B(N.KD).Rows[O] as ZenleRex.TaxEngine.TaxDataRep.XY;
			YY YY_2 = OHZ.B(N.KD).Rows[O] as ZenleRex.TaxEngine.TaxDataRep.YY;

			if (SAB_1 == null)
				return;

			SAB_1.W = GBB();
			SAB_1.X = IT(SAB_1.W, .1);

			SAB_1.TB = SAB_1.NB + SAB_1.PB + SAB_1.QB;
			// The sum of NB, PB and QB is capped at 60000.
			if (SAB_1.TB > 60000)
				SAB_1.TB = 60000;

			CalculateAmountsSchedule();

			// The ternary also stores the sum in the row's F field as a side effect.
			SAB_1.YB = XY_2 == null ? 0.0 : (XY_2.F = XY_2.C + XY_2.D + XY_2.E);

			SAB_1.ZB = YY_2 == null ? 0.0 : (YY_2.F = YY_2.C + YY_2.D + YY_2.E);

			SAB_1.DC = SAB_1.ZB + SAB_1.XB + SAB_1.YB;

			SAB_1.EC = SAB_1.X + SAB_1.TB + SAB_1.VB + SAB_1.DC;

			GT(BID.B(2524), BID.B(15906), SAB_1.EC);
		}

		/// <summary>
		/// Each set flag adds a fixed amount: 1000 and 1000 into G, then 2000, 2500 and 2500 into
		/// R, so G is at most 2000 and R at most 7000. S and T copy G and R only when flag 3417 is
		/// set. V is IT(W, .5). CB adds G, R and V into Y.XB. If the row is missing, Y.XB is left
		/// unchanged.
		/// </summary>
		private void CalculateAmountsSchedule()
		{
			var WY_1 = QHZ.B(N.KD).Rows[O] as ZenleRex.TaxEngine.TaxDataRep.WY;

			if (WY_1 != null)
			{
				if (KT(WY_1, BID.B(3285)))
				{
					WY_1.C = 1000;
				}
				else
				{
					WY_1.C = 0.0;
				}

				if (KT(WY_1, BID.B(3298)))
				{
					WY_1.E = 1000;
				}
				else
				{
					WY_1.E = 0.0;
				}

				WY_1.G = WY_1.C + WY_1.E;


				if (KT(WY_1, BID.B(3322)))
				{
					WY_1.I = 2000;
				}
				else
				{
					WY_1.I = 0.0;
				}


				if (KT(WY_1, BID.B(3346)))
				{
					WY_1.K = 2500;
				}
				else
				{
					WY_1.K = 0.0;
				}

				if (KT(WY_1, BID.B(3376)))
				{
					WY_1.M = 2500;
				}
				else
				{
					WY_1.M = 0.0;
				}

				WY_1.N = WY_1.K + WY_1.M;
				WY_1.R = WY_1.I + WY_1.N;


				if (KT(WY_1, BID.B(3417)))
				{
					WY_1.S = WY_1.G;
					WY_1.T = WY_1.R;
				}
				else
				{
					WY_1.S = 0.0;
					WY_1.T = 0.0;
				}

				WY_1.W = WY_1.S + WY_1.T + WY_1.U;

				WY_1.V = IT(WY_1.W, .5);

				WY_1.Z = WY_1.G;
				WY_1.AB = WY_1.R;
				WY_1.BB = WY_1.V;

				WY_1.CB = WY_1.Z + WY_1.AB + WY_1.BB;

				Y.XB = WY_1.CB;
			}
		}

		private void CalculateCarryoverSchedule()
		{
			var CCB_1 = RHZ.B(N.KD).Rows[O] as ZenleRex.TaxEngine.TaxDataRep.CCB;

			if (CCB_1 == null)
				return;

			// D is a fifth of C: 5000 gives 1000.
			CCB_1.D = CCB_1.C * 0.2;
			CCB_1.E = CCB_1.D;
			CCB_1.G = CCB_1.E + CCB_1.F;

			CCB_1.H = Z.RF;
			CCB_1.I = CCB_1.G;

			if (CCB_1.I > CCB_1.H)
				CCB_1.I = CCB_1.H;


			if (!((KT(CCB_1, BID.B(1057301)))) || CCB_1.J > CCB_1.I && N.JD == false)
			{
				bool tmp_vetting = N.UD;
				N.UD = true;
				CCB_1.J = CCB_1.I;
				N.UD = tmp_vetting;
			}
			Z.SF = CCB_1.J;

			CCB_1.L = CCB_1.G;
			CCB_1.M = CCB_1.J;
			CCB_1.N = HT(CCB_1.L, CCB_1.M);

			CCB_1.R = CCB_1.P + CCB_1.Q;
			if (N.JD == false)
			{
				if (CCB_1.R > CCB_1.N)
				{
					// O, P and Q are zeroed, but R keeps its earlier sum, which S then uses.
					CCB_1.O = CCB_1.P = CCB_1.Q = 0.0;
				}
			}
			CCB_1.S = HT(CCB_1.N, CCB_1.R);
		}

		public override bool GP(string A)
		{
			if (A != null)
			{
				if (A == BID.B(1276))
				{
					// QQ runs the carryover again inside both CalculateTaxAfterCredits passes.
					CalculateCarryoverSchedule();

					QQ();
					return true;
				}

				// These five keys recompute only RQ, not the QQ chain.
				if (A == BID.B(59) || A == BID.B(78) || A == BID.B(44) ||
					A == BID.B(206) || A == BID.B(215))
				{
					RQ();
					return true;
				}
			}

			/* if it wasn't handled, let the parent handle it. */
			return base.GP(A);
		}

	}
}
