/*
 * Sets constants in its instance and static constructors, then fills the RAB row in QQ and the SAB
 * row in RQ for the row that N.KD and O select. Both run DR, which derives Y.CB from Y.BB through
 * a three-band table and Z.OE from Z.AG. QQ computes band tax, subtracts credits and calls
 * ComputeNetTax twice, so HZ sees net tax without KE while the row keeps the version with KE. The
 * QQ result goes to S.F or MZ. RQ caps its total at 942 and stores it in S.DB.
 */
using System;
using ZenleRex.TaxEngine;
using static ZenleRex.TaxEngine.TaxDataRep;
using System.Collections.Specialized;

namespace A
{
	public sealed class JQC : YPC
	{
		/// <summary>
		/// Mutable statics, set by the static constructor before first use and read by QQ.
		/// </summary>
		private static double BasicPersonalAmount;
		private static double SpouseAmount;
		/// <summary>
		/// Runs after the base constructor; its last line zeroes Z.TD, the field that ZP writes.
		/// </summary>
		public JQC(ZGD A, int B) : base(A, B)
		{
			X.C = 6496d;
			X.E = 33884d;
			X.G = 0.15d;
			X.K = 13280d;
			X.O = 10648d;
			IE = 4402d;
			X.BB = 19435d;
			JE = 4402d;
			X.HB = 4402d;
			X.JB = 2578d;
			X.MB = 10770d;
			X.NB = 15172d;
			X.QB = 10770d;
			X.DC = 2109d;
			X.EC = 5000d;
			GE.A = 33884d;
			GE.B = 6496d;
			GE.C = 1000d;
			HE.A = 120d;
			HE.B = 400d;
			HE.C = 5000d;
			Z.TD = 0d;
		}
		static JQC()
		{
			BasicPersonalAmount = 13280d;
			SpouseAmount = 13280d;
		}
		/// <summary>
		/// Z.WC is cleared twice, directly and through KP, both before the row check; only the
		/// column resets and GW depend on the ZAB row existing.
		/// </summary>
		public override void JP()
		{
			Z.WC = 0d;
			Y.JB = 0d;
			Y.AD = 0d;
			Y.P = "";
			Y.Q = "";
			Y.R = "";
			KP = 0d;
			ZAB row = PJY.B(N.KD).Rows[O] as ZAB;
			if (row == null)
			{
				return;
			}
			row.C = (row.D = (row.E = (row.F = 0d)));
			row.H = (row.I = 0d);
			row.G = (row.J = (row.K = 0d));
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
				return BID.B(1043579);
			}
		}
		protected override string WO
		{
			get
			{
				return BID.B(1057520);
			}
		}
		protected override double SQ
		{
			get
			{
				return Z.AG;
			}
		}
		protected override double YP
		{
			get
			{
				return 0.1405d;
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
				return 0.115d;
			}
		}
		protected override double BQ
		{
			get
			{
				return 0.06d;
			}
		}
		protected override double CQ
		{
			get
			{
				return Z.KE;
			}
		}
		protected override double DQ
		{
			get
			{
				return Z.VE;
			}
		}
		protected override double RP
		{
			get
			{
				return 43.05d;
			}
		}
		protected override StringCollection SO
		{
			get
			{
				StringCollection result = new StringCollection();
				// Yields one entry only when JT is true, Y.EB passes LS and Y.JB passes NS.
				if (JT && LS(Y.EB) && NS(Y.JB))
				{
					result.Add(QPC.H(OPC.TD));
				}
				return result;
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
			return N.QE(A, BID.B(743), BID.B(2715)) + N.QE(A, BID.B(743), BID.B(2778)) + N.QE(A, BID.B(743), BID.B(3439)) + N.QE(A, BID.B(743), BID.B(2791)) + N.QE(A, BID.B(743), BID.B(2856)) + N.QE(A, BID.B(1773), BID.B(43222)) + N.QE(A, BID.B(943), BID.B(18785));
		}

		/// <summary>
		/// Twelve IS lookups with key suffixes 9 to 20, plus one more IS value and Q.UB.
		/// </summary>
		protected override double ER()
		{
			double num = 0d;
			for (int j = 9; j < 21; j++)
			{
				num += IS(BID.B(743), BID.B(1044585) + Convert.ToString(j));
			}
			num += IS(BID.B(943), BID.B(18785));
			return num + Q.UB;
		}
		protected override double FR
		{
			get
			{
				double result;
				if (T.BB > Z.M)
				{
					result = IT(Z.SD, 16.949152542372882d);
				}
				else
				{
					result = T.BB;
				}
				return result;
			}
		}
		public override void IP(bool A)
		{
        }
		/// <summary>
		/// Clears 18 indexed columns (i from 2 to 4, j from 2 to 8, skipping 5), sets band
		/// thresholds, then builds band tax, credits and net tax.
		/// </summary>
		protected override void QQ()
		{
			DR();
			RAB row = QJY.B(N.KD).Rows[O] as RAB;
			if (row == null)
			{
				return;
			}
			for (int i = 2; i < 5; i++)
			{
				for (int j = 2; j < 9; j++)
				{
					if (j != 5)
					{
						row[BID.B(1044585) + i + BID.B(1051540) + j] = 0d;
					}
				}
			}
			row.M = 38679d;
			row.P = 2282d;
			row.T = 77360d;
			row.W = 5609d;
			row.Z = 125771d;
			row.CB = 11515d;
			float creditFactor = PW;
			row.SB = IT(BasicPersonalAmount, creditFactor);
			double amount = 0d;
			// The band input C comes from an IS lookup.
			row.C = IS(BID.B(2489), BID.B(16180));
			row.TB = IT(IS(BID.B(914), BID.B(16456)), creditFactor);
			row.ZB = IT(BT(BID.B(914), BID.B(16536)), creditFactor);
			row.AC = IT(BT(BID.B(914), BID.B(16658)), creditFactor);
			row.OC = IT(BT(BID.B(914), BID.B(16927)), creditFactor);
			if (CS() < 18)
			{
				amount = IS(BID.B(914), BID.B(17049));
				if (amount > 0d)
				{
					amount += X.MB;
					row.QC = ((amount > X.NB) ? X.NB : amount);
				}
				else
				{
					row.QC = 0d;
				}
			}
			else
			{
				if (Q.IC > 0d)
				{
					row.QC = X.MB;
				}
				else
				{
					row.QC = 0d;
				}
			}
			row.QC = IT(row.QC, creditFactor);
			row.SC = IT(X.YB, creditFactor);
			row.CD = X.CC;
			row.KC = Q.RB;
			row.LC = Q.SB;
			row.MC = Q.TB;
			row.NC = Q.GC;
			if (row.NC > GE.C)
			{
				row.NC = GE.C;
			}
			row.UC = Q.KC;
			row.ZD = R.H;
			row.BE = R.I;
			row.VC = BT(BID.B(898), BID.B(2765));
			row.YC = IT(BT(BID.B(907), BID.B(2715)), creditFactor);
			row.JD = IS(BID.B(2141), BID.B(53286));
			row.LD = IS(BID.B(2141), BID.B(53301));
			// Up to M: 0.059 on C minus F, plus I. Up to T: 0.086 above M, plus P. Up to Z: 0.122
			// above T, plus W. Above Z: 0.1405 above Z, plus CB. Only the chosen band's columns
			// are written.
			if (row.C <= row.M)
			{
				row.E = row.C;
				row.G = row.E - row.F;
				row.H = IT(row.G, 0.059d);
				row.J = row.H + row.I;
				row.SD = row.J;
			}
			else
			{
				if (row.C <= row.T && row.C > row.M)
				{
					row.L = row.C;
					row.N = row.L - row.M;
					row.O = IT(row.N, 0.086d);
					row.Q = row.O + row.P;
					row.SD = row.Q;
				}
				else
				{
					if (row.C <= row.Z && row.C > row.T)
					{
						row.S = row.C;
						row.U = row.S - row.T;
						row.V = IT(row.U, 0.122d);
						row.X = row.V + row.W;
						row.SD = row.X;
					}
					else
					{
						row.Y = row.C;
						row.AB = row.Y - row.Z;
						row.BB = IT(row.AB, 0.1405d);
						row.DB = row.BB + row.CB;
						row.SD = row.DB;
					}
				}
			}
			// The credit factor is applied once: before HT when N.BC is false, and after HT when
			// it is true.
			bool unprorated = N.BC;
			if (!unprorated)
			{
				row.UB = IT(SpouseAmount, creditFactor);
			}
			else
			{
				row.UB = SpouseAmount;
			}
			if (JT)
			{
				row.VB = U.PB;
				row.YB = HT(row.UB, row.VB);
				if (unprorated)
				{
					row.YB = IT(row.YB, creditFactor);
				}
				if (!OD)
				{
					row.YB = 0d;
				}
			}
			else
			{
				// WB is cleared here too; with JT true, WB is not written.
				row.YB = (row.VB = (row.WB = 0d));
			}
			// Afterwards at least one of ZB and YB is zero.
			if (row.ZB <= row.YB || Q.HB <= Q.FB)
			{
				row.ZB = 0d;
			}
			else
			{
				row.YB = 0d;
			}
			// P.OB times 0.03, capped at X.DC of 2109: 50000 gives 1500, while 80000 gives 2400,
			// which is capped to 2109.
			amount = P.OB * 0.03d;
			row.AD = ((amount < X.DC) ? amount : X.DC);
			row.ZC = IS(BID.B(1773), BID.B(43599));
			row.BD = HT(row.ZC, row.AD);
			row.DD = (row.BD + row.CD);
			amount = row.SB;
			amount += row.TB;
			amount += row.YB;
			amount += row.ZB;
			amount += row.AC;
			amount += row.KC;
			amount += row.LC;
			amount += Q.UB;
			amount += row.MC;
			amount += row.NC;
			amount += row.OC;
			amount += row.QC;
			amount += row.SC;
			amount += row.UC;
			amount += row.VC;
			amount += row.IC;
			amount += row.YC;
			amount += row.DD;
			amount += IS(BID.B(943), BID.B(18785));
			row.FD = amount;
			row.ID = IT(amount, 0.059d);
			row.KD = IT(row.JD, 0.059d);
			row.MD = IT(row.LD, 0.1405d);
			row.OD = (row.KD + row.MD);
			// WD equals QD and feeds EE.
			row.QD = (row.WD = row.ID + row.OD);
			row.UD = row.SD + row.TD;
			row.YD = BBB(0.115, 0.06);
			row.AE = IT(row.ZD, 0.45d);
			row.CE = IT(row.BE, 0.45d);
			row.EE = (row.WD + row.YD + row.AE + row.CE);
			row.FE = HT(row.UD, row.EE);
			if (LS(IS(BID.B(1632), BID.B(38608))))
			{
				row.HE = IS(BID.B(1632), BID.B(38809));
			}
			else
			{
				row.HE = 0d;
			}
			row.GE = IT(row.HE, 0.45d);
			row.JE = (row.FE + row.GE);
			// KE is zeroed for the first ComputeNetTax, so HZ gets VE without KE; the second pass
			// reloads KE and leaves the final VE in the row.
			row.KE = 0d;
			ComputeNetTax(row);
			HZ(row.VE);
			row.KE = IS(BID.B(1489), BID.B(35513));
			ComputeNetTax(row);
			if (CS() > 17)
			{
				S.F = row.VE;
			}
			else
			{
				MZ();
			}
			SW();
		}
		/// <summary>
		/// Chains HT through KE, OE and TE; OE and TE are read from the row, and TE is capped at
		/// 30000 in place.
		/// </summary>
		private void ComputeNetTax(RAB row)
		{
			row.LE = HT(row.JE, row.KE);
			row.QE = HT(row.LE, row.OE);
			if (row.TE > 30000d)
			{
				row.TE = 30000d;
			}
			row.VE = HT(row.QE, row.TE);
		}
		/// <summary>
		/// Sets Y.S to one of two fixed strings chosen by A.
		/// </summary>
		public override void FP(bool A)
		{
			if (A)
			{
				Y.S = BID.B(1044486);
				return;
			}
			Y.S = BID.B(1044132);
		}
		/// <summary>
		/// Returns early when the row is missing. FB is 350 when JT is false, 700 when KT passes
		/// with N.BC false, and 0 otherwise. When N.GC is true, JB is replaced by an N.QE value. PB
		/// is CB plus HT of FB against MB, capped at 942, and is stored in S.DB.
		/// </summary>
		protected override void RQ()
		{
			SAB row = RJY.B(N.KD).Rows[O] as SAB;
			if (row == null)
			{
				return;
			}
			row.W = P.OB;
			// X combines T.H and T.C; BB is Y after HT with Z.
			row.X = T.H + T.C;
			row.Z = T.X;
			row.Y = HT(row.W, row.X);
			row.BB = HT(row.Y, row.Z);
			DR();
			// CB is zeroed only when N.BC is true; otherwise the stored CB is used.
			if (N.BC)
			{
				row.CB = 0d;
			}
			if (!JT)
			{
				row.DB = 350d;
				row.EB = 0d;
				row.JB = 0d;
			}
			else
			{
				if (KT(row, BID.B(13985)) && !N.BC)
				{
					row.DB = 350d;
					row.EB = 350d;
					if (N.GC)
					{
						N.AE(N.HC, BID.B(752), BID.B(13985), BID.B(1044132));
					}
				}
				else
				{
					if (N.GC && !N.DC)
					{
						N.AE(N.HC, BID.B(752), BID.B(13985), BID.B(1044486));
					}
					row.DB = 0d;
					row.EB = 0d;
					row.JB = 0d;
				}
			}
			row.FB = row.DB + row.EB;
			row.GB = row.CB;
			if (N.GC)
			{
				row.JB = N.QE(N.HC, BID.B(752), BID.B(2682));
			}
			row.MB = row.GB + row.JB;
			row.NB = HT(row.FB, row.MB);
			row.PB = row.CB + row.NB;
			if (row.PB > 942d)
			{
				row.PB = 942d;
			}
			S.DB = row.PB;
		}
		/// <summary>
		/// Band table for Y.BB, built on each call. For example, 5000 gives 130; 30000 gives 18000
		/// × 0.0125 = 225, plus 312, for 537; 60000 gives 120 plus 762, for 882. At 12000 and 48000
		/// the neighbouring bands meet at 312 and 762.
		/// </summary>
		protected override void DR()
		{
			base.DR();
			VPC brackets = default(VPC);
			brackets.C = 0d;
			brackets.D = 0.026d;
			brackets.E = 0d;
			brackets.F = 12000d;
			brackets.G = 0.0125d;
			brackets.H = 312d;
			brackets.I = 48000d;
			brackets.J = 0.01d;
			brackets.K = 762d;
			double income = Y.BB;
			if (income <= brackets.F)
			{
				X.HC = income;
				X.IC = brackets.C;
				X.JC = X.HC - X.IC;
				X.KC = X.JC * brackets.D;
				X.LC = brackets.E;
				X.GC = X.MC = X.KC + X.LC;
			}
			else
			{
				if (income > brackets.F && income <= brackets.I)
				{
					X.NC = income;
					X.OC = brackets.F;
					X.PC = X.NC - X.OC;
					X.QC = X.PC * brackets.G;
					X.RC = brackets.H;
					X.GC = X.SC = X.QC + X.RC;
				}
				else
				{
					if (income > brackets.I)
					{
						X.TC = income;
						X.UC = brackets.I;
						X.VC = X.TC - X.UC;
						X.WC = X.VC * brackets.J;
						X.XC = brackets.K;
						X.GC = X.YC = X.WC + X.XC;
					}
				}
			}
			// The 942 cap is first reached at an income of 66000.
			if (X.GC > 942d)
			{
				X.GC = 942d;
			}
			Y.CB = X.GC;
			X.T = Z.AG;
			X.U = 100d;
			X.Y = 100d;
			// Below 100, Z.OE takes Z.AG and X.V, X.X and X.Z are cleared. Otherwise Z.OE is half
			// the HT result plus 100, capped at 500.
			if (X.T < 100d)
			{
				Z.OE = Z.AG;
				X.V = (X.X = (X.Z = 0d));
				return;
			}
			X.V = HT(X.T, X.U);
			X.X = X.V * 0.5d;
			X.Z = X.X + X.Y;
			if (X.Z > 500d)
			{
				X.Z = 500d;
			}
			Z.OE = X.Z;
		}
	}
}
