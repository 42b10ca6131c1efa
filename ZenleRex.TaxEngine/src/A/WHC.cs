/*
 * Supplies a DS subclass with its own constants, rates and row arithmetic. BN fills XXB row K with
 * inputs, a four-band schedule scaled through BP and a sum of amounts. It then runs ComputeNetTax
 * twice: first with HE at zero for OU, then with HE read from EO. CN fills the matching YXB row
 * and stores a total capped at 942 in O.Z. ON derives U.CB from a three-band schedule of U.BB and
 * V.LE from V.XF.
 */
using System;
using System.Collections.Specialized;
using ZenleRex.TaxEngine;
using ZenleRex.TaxEngine.TaxDatabaseNative;
using ZenleRex.TaxEngine.TaxForms;
namespace A
{
	public sealed class WHC : DS
	{
		/// <summary>
		/// Seeds values read later: T.MB and T.NB bound NC in BN, T.DC caps XC, and YD.C caps KC at
		/// 1000. V.QD starts at zero.
		/// </summary>
		public WHC(ZS A, int B) : base(A, B)
		{
			T.C = 6195.0;
			T.E = 32312.0;
			T.G = 0.15;
			T.K = 12664.0;
			T.O = 10154.0;
			AE = 4198.0;
			T.BB = 18534.0;
			BE = 4198.0;
			T.HB = 4198.0;
			T.JB = 2459.0;
			T.MB = 10270.0;
			T.NB = 14468.0;
			T.QB = 10270.0;
			T.DC = 2011.0;
			T.EC = 5000.0;
			YD.A = 32312.0;
			YD.B = 6195.0;
			YD.C = 1000.0;
			ZD.A = 120.0;
			ZD.B = 400.0;
			ZD.C = 5000.0;
			V.QD = 0.0;
		}

		public override void YL(bool A)
		{
			if (A)
			{
				U.S = NIC.B(423);
			}
			else
			{
				U.S = NIC.B(208);
			}
		}

		/// <summary>
		/// V.TC is cleared twice, directly and through the DM setter. Row fields and QR are handled
		/// only when row K exists.
		/// </summary>
		public override void CM()
		{
			V.TC = 0.0;
			U.JB = 0.0;
			U.AD = 0.0;
			U.P = "";
			U.Q = "";
			U.R = "";
			DM = 0.0;
			TaxDataRep.FYB row = WIC.B(J.DD).Rows[K] as TaxDataRep.FYB;
			if (row != null)
			{
				row.C = (row.D = (row.E = (row.F = (row.H = (row.I = 0.0)))));
				row.G = (row.J = (row.K = 0.0));
				QR();
			}
		}

		public override double DM
		{
			get
			{
				return V.TC;
			}
			set
			{
				V.TC = value;
			}
		}

		public override string SL
		{
			get
			{
				return NIC.B(358);
			}
		}

		protected override string RL
		{
			get
			{
				return NIC.B(734243);
			}
		}

		protected override double DN
		{
			get
			{
				return V.XF;
			}
		}

		protected override double OM
		{
			get
			{
				return 0.1405;
			}
		}

		protected override double PM
		{
			set
			{
				V.QD = value;
			}
		}

		protected override double QM
		{
			get
			{
				return 0.115;
			}
		}

		protected override double RM
		{
			get
			{
				return 0.06;
			}
		}

		protected override double SM
		{
			get
			{
				return V.HE;
			}
		}

		protected override double TM
		{
			get
			{
				return V.SE;
			}
		}

		protected override StringCollection PL
		{
			get
			{
				StringCollection result = new StringCollection();
				// The XC message is added only when CP holds, U.EB passes HO and U.JB passes JO.
				if (CP)
				{
					if (HO(U.EB) && JO(U.JB))
					{
						result.Add(TR.H(RR.XC));
					}
				}
				return result;
			}
		}

		private static double basicPersonalAmount = 12664.0;

		private static double spouseAmount = 12664.0;

		protected override double FN(int A)
		{
			return J.IE(A, NIC.B(136832), NIC.B(638));
		}

		protected override double GN(int A)
		{
			return J.IE(A, NIC.B(136832), NIC.B(1056));
		}

		protected override double IN(int A)
		{
			return J.IE(A, NIC.B(823), NIC.B(133149));
		}

		protected override double JN(int A)
		{
			return J.IE(A, NIC.B(136832), NIC.B(596)) + J.IE(A, NIC.B(136832), NIC.B(1707)) + J.IE(A, NIC.B(136832), NIC.B(5035)) + J.IE(A, NIC.B(136832), NIC.B(463)) + J.IE(A, NIC.B(136832), NIC.B(948)) + J.IE(A, NIC.B(2944), NIC.B(133479));
		}

		protected override double PN()
		{
			double result = 0.0;
			// Sums the twelve EO fields with suffixes 9 through 20, plus one more EO value.
			for (int i = 9; i < 21; i++)
			{
				result += EO(NIC.B(136832), NIC.B(1435) + Convert.ToString(i));
			}
			result += EO(NIC.B(2944), NIC.B(133479));
			return result;
		}

		protected override double QN
		{
			get
			{
				return BP(V.PD, 16.949152542372882);
			}
		}

		public override void BM(bool A)
		{
		}

		protected override void BN()
		{
			ON();
			TaxDataRep.XXB row = XIC.B(J.DD).Rows[K] as TaxDataRep.XXB;
			if (row != null)
			{
				// Clears 18 cells, i from 2 to 4 times six values of j. Cells with j = 5 are left
				// untouched.
				for (int i = 2; i < 5; i++)
				{
					for (int j = 2; j < 9; j++)
					{
						if (j != 5)
						{
							row[NIC.B(1435) + i.ToString() + NIC.B(133146) + j.ToString()] = 0.0;
						}
					}
				}
				row.M = 36885.0;
				row.P = 2176.0;
				row.T = 73772.0;
				row.W = 5348.0;
				row.Z = 119936.0;
				row.CB = 10981.0;
				float rate = (float)XR;
				row.SB = BP(basicPersonalAmount, rate);
				double amount = 0.0;
				row.C = EO(NIC.B(823), NIC.B(133149));
				row.TB = BP(EO(NIC.B(137255), NIC.B(137307)), rate);
				row.ZB = BP(WO(NIC.B(137255), NIC.B(137328)), rate);
				row.AC = BP(WO(NIC.B(137255), NIC.B(137349)), rate);
				row.LC = BP(WO(NIC.B(137255), NIC.B(137370)), rate);
				// When AO() is under 18, NC is the EO amount plus T.MB, capped at T.NB. For
				// example, 3000 gives 13270, while 5000 gives 15270, which is cut to 14468.
				if (AO() < 18)
				{
					amount = EO(NIC.B(137255), NIC.B(137391));
					if (amount > 0.0)
					{
						amount += T.MB;
						row.NC = ((amount <= T.NB) ? amount : T.NB);
					}
					else
					{
						row.NC = 0.0;
					}
				}
				else
				{
					if (M.BC > 0)
					{
						row.NC = T.MB;
					}
					else
					{
						row.NC = 0.0;
					}
				}
				row.NC = BP(row.NC, rate);
				row.PC = BP(T.YB, rate);
				row.ZC = T.CC;
				row.HC = M.NB;
				row.IC = M.OB;
				row.JC = M.PB;
				row.KC = M.ZB;
				if (row.KC > YD.C)
				{
					row.KC = YD.C;
				}
				row.RC = M.DC;
				row.WD = N.H;
				row.YD = N.I;
				row.SC = WO(NIC.B(1855), NIC.B(5173));
				row.VC = BP(WO(NIC.B(618), NIC.B(596)), rate);
				row.GD = EO(NIC.B(5248), NIC.B(137454));
				row.ID = EO(NIC.B(5248), NIC.B(137469));
				// C picks one of four bands using cut-offs 36885, 73772 and 119936. For example, C
				// = 50000 lands in the second band: N = 13115 is scaled by BP at 0.086, and P =
				// 2176 is added to give PD.
				if (row.C <= row.M)
				{
					row.E = row.C;
					row.G = row.E - row.F;
					row.H = BP(row.G, 0.059);
					row.J = row.H + row.I;
					row.PD = row.J;
				}
				else
				{
					if (row.C <= row.T && row.C > row.M)
					{
						row.L = row.C;
						row.N = row.L - row.M;
						row.O = BP(row.N, 0.086);
						row.Q = row.O + row.P;
						row.PD = row.Q;
					}
					else
					{
						if (row.C <= row.Z && row.C > row.T)
						{
							row.S = row.C;
							row.U = row.S - row.T;
							row.V = BP(row.U, 0.122);
							row.X = row.V + row.W;
							row.PD = row.X;
						}
						else
						{
							row.Y = row.C;
							row.AB = row.Y - row.Z;
							row.BB = BP(row.AB, 0.1405);
							row.DB = row.BB + row.CB;
							row.PD = row.DB;
						}
					}
				}
				row.UB = spouseAmount;
				if (CP)
				{
					row.VB = Q.MB;
					row.YB = AP(row.UB, row.VB);
					row.YB = BP(row.YB, rate);
					if (!OD)
					{
						row.YB = 0.0;
					}
				}
				else
				{
					row.YB = (row.VB = (row.WB = 0.0));
				}
				// One of ZB and YB is always set to zero here, as decided by the same test on YB,
				// M.HB and M.FB.
				if (row.ZB <= row.YB || M.HB <= M.FB)
				{
					row.ZB = 0.0;
				}
				else
				{
					row.YB = 0.0;
				}
				// XC is 3 percent of L.MB, capped at T.DC. For example, 50000 gives 1500, while
				// 100000 gives 3000, which is cut to 2011.
				amount = L.MB * 0.03;
				row.XC = ((amount < T.DC) ? amount : T.DC);
				row.WC = EO(NIC.B(4184), NIC.B(137484));
				row.YC = AP(row.WC, row.XC);
				row.AD = row.YC + row.ZC;
				amount = row.SB;
				amount += row.TB;
				amount += row.YB;
				amount += row.ZB;
				amount += row.AC;
				amount += row.HC;
				amount += row.IC;
				amount += row.JC;
				amount += row.KC;
				amount += row.LC;
				amount += row.NC;
				amount += row.PC;
				amount += row.RC;
				amount += row.SC;
				amount += row.TC;
				amount += row.VC;
				amount += row.AD;
				amount += EO(NIC.B(2944), NIC.B(133479));
				row.CD = amount;
				row.FD = BP(amount, 0.059);
				row.HD = BP(row.GD, 0.059);
				row.JD = BP(row.ID, 0.1405);
				row.LD = row.HD + row.JD;
				row.TD = (row.ND = row.FD + row.LD);
				row.RD = row.PD + row.QD;
				row.VD = DW(0.115, 0.06);
				row.XD = BP(row.WD, 0.45);
				row.ZD = BP(row.YD, 0.45);
				row.BE = row.TD + row.VD + row.XD + row.ZD;
				row.CE = AP(row.RD, row.BE);
				if (HO(EO(NIC.B(539), NIC.B(548))))
				{
					row.EE = EO(NIC.B(539), NIC.B(146079));
				}
				else
				{
					row.EE = 0.0;
				}
				row.DE = BP(row.EE, 0.45);
				row.GE = row.CE + row.DE;
				// The first pass runs with HE at zero, so OU receives SE before the HE amount. HE
				// is then read and SE recomputed, and that second SE is what O.F gets when AO()
				// exceeds 17.
				row.HE = 0.0;
				ComputeNetTax(row);
				OU(row.SE);
				row.HE = EO(NIC.B(2097), NIC.B(137533));
				ComputeNetTax(row);
				if (AO() <= 17)
				{
					UU();
				}
				else
				{
					O.F = row.SE;
				}
				AS();
			}
		}

		/// <summary>
		/// Chains three AP steps from GE through HE and LE to SE. QE is capped at 30000 in the row
		/// before the last step, so a second call keeps the same cap.
		/// </summary>
		private void ComputeNetTax(TaxDataRep.XXB row)
		{
			row.IE = AP(row.GE, row.HE);
			row.NE = AP(row.IE, row.LE);
			if (row.QE > 30000.0)
			{
				row.QE = 30000.0;
			}
			row.SE = AP(row.NE, row.QE);
		}

		protected override void CN()
		{
			TaxDataRep.YXB row = YIC.B(J.DD).Rows[K] as TaxDataRep.YXB;
			if (row == null)
			{
				return;
			}
			row.W = L.MB;
			row.X = P.H + P.C;
			row.Z = P.X;
			row.Y = AP(row.W, row.X);
			row.BB = AP(row.Y, row.Z);
			ON();
			if (J.WB)
			{
				row.CB = 0.0;
			}
			// Without CP, DB is 350 and EB is 0. With CP, both are 350 only when DP holds for the
			// row and J.WB is false, and a flag is then written through J.TD if J.AC holds.
			// Otherwise both are 0.
			if (!CP)
			{
				row.DB = 350.0;
				row.EB = 0.0;
				row.JB = 0.0;
			}
			else if (DP(row, NIC.B(137066)) && !J.WB)
			{
				row.DB = 350.0;
				row.EB = 350.0;
				if (J.AC)
				{
					J.TD(J.BC, NIC.B(5348), NIC.B(137066), (object)NIC.B(208));
				}
			}
			else
			{
				if (J.AC && !J.YB)
				{
					J.TD(J.BC, NIC.B(5348), NIC.B(137066), (object)NIC.B(423));
				}
				row.DB = 0.0;
				row.EB = 0.0;
				row.JB = 0.0;
			}
			row.FB = row.DB + row.EB;
			row.GB = row.CB;
			// Whenever J.AC holds, JB is replaced by a stored value, even if the branches above
			// zeroed it.
			if (J.AC)
			{
				row.JB = J.IE(J.BC, NIC.B(5348), NIC.B(5061));
			}
			row.MB = row.GB + row.JB;
			row.NB = AP(row.FB, row.MB);
			row.PB = row.CB + row.NB;
			if (row.PB > 942.0)
			{
				row.PB = 942.0;
			}
			O.Z = row.PB;
		}

		/// <summary>
		/// U.BB falls into three bands: 2.6 percent up to 12000; 312 plus 1.25 percent of the
		/// excess up to 48000; and 762 plus 1 percent beyond. So 30000 gives 537 and 66000 gives
		/// 942. The 942 cap means any larger amount also yields 942 in U.CB.
		/// </summary>
		protected override void ON()
		{
			base.ON();
			DS.a brackets = default(DS.a);
			brackets.C = 0.0;
			brackets.D = 0.026;
			brackets.E = 0.0;
			brackets.F = 12000.0;
			brackets.G = 0.0125;
			brackets.H = 312.0;
			brackets.I = 48000.0;
			brackets.J = 0.01;
			brackets.K = 762.0;
			double income = U.BB;
			if (income <= brackets.F)
			{
				T.HC = income;
				T.IC = brackets.C;
				T.JC = T.HC - T.IC;
				T.KC = T.JC * brackets.D;
				T.LC = brackets.E;
				T.MC = T.KC + T.LC;
				T.GC = T.MC;
			}
			else
			{
				if (income > brackets.F && income <= brackets.I)
				{
					T.NC = income;
					T.OC = brackets.F;
					T.PC = T.NC - T.OC;
					T.QC = T.PC * brackets.G;
					T.RC = brackets.H;
					T.SC = T.QC + T.RC;
					T.GC = T.SC;
				}
				else
				{
					if (income > brackets.I)
					{
						T.TC = income;
						T.UC = brackets.I;
						T.VC = T.TC - T.UC;
						T.WC = T.VC * brackets.J;
						T.XC = brackets.K;
						T.YC = T.WC + T.XC;
						T.GC = T.YC;
					}
				}
			}
			if (T.GC > 942.0)
			{
				T.GC = 942.0;
			}
			U.CB = T.GC;
			T.T = V.XF;
			T.U = 100.0;
			T.Y = 100.0;
			// Below 100, V.LE equals V.XF. From 100 on it is half of AP of V.XF and 100, plus 100,
			// capped at 500, with T.V, T.X and T.Z holding the steps.
			if (T.T < 100.0)
			{
				V.LE = V.XF;
				T.V = (T.X = (T.Z = 0.0));
			}
			else
			{
				T.V = AP(T.T, T.U);
				T.X = T.V * 0.5;
				T.Z = T.X + T.Y;
				if (T.Z > 500.0)
				{
					T.Z = 500.0;
				}
				V.LE = T.Z;
			}
		}
	}
}
