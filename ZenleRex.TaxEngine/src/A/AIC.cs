/*
 * Supplies a DS subclass with its own constants, rates and row arithmetic. The constructor seeds
 * T, YD and ZD values that BN, CN and RN read later, and the overridden properties return either
 * fixed rates or V fields. BN fills XXB row K of the table for J.DD from inputs, a four-band
 * schedule and a long sum of amounts, then passes the result to OU and either UU or O.F. CN fills
 * the matching YXB row and stores its total in O.Z. ZL sends a change key either to
 * ComputeSupplementaryCredit followed by BN, or to a flag update before handing off to the base
 * class.
 */
using System;
using System.Collections.Specialized;
using ZenleRex.TaxEngine;
using ZenleRex.TaxEngine.TaxDatabaseNative;
using ZenleRex.TaxEngine.TaxForms;
namespace A
{
	public sealed class AIC : DS
	{
		/// <summary>
		/// Seeds values read later in this class: T.MB and T.NB bound NC in BN, T.DC caps XC, YD.C
		/// caps KC at 2000, and ZD.A and ZD.B are the per-unit multipliers in RN.
		/// </summary>
		public AIC(ZS A, int B) : base(A, B)
		{
			T.C = 8733.0;
			T.E = 32312.0;
			T.G = 0.15;
			T.K = 11644.0;
			T.O = 10154.0;
			AE = 4198.0;
			T.BB = 18534.0;
			BE = 4198.0;
			T.HB = 4198.0;
			T.JB = 2459.0;
			T.MB = 11644.0;
			T.NB = 15842.0;
			T.QB = 11644.0;
			T.DC = 2011.0;
			T.EC = 10000.0;
			YD.A = 32312.0;
			YD.B = 8733.0;
			YD.C = 2000.0;
			ZD.A = 120.0;
			ZD.B = 400.0;
			ZD.C = 5000.0;
		}

		public override void YL(bool A)
		{
		}

		/// <summary>
		/// The V and U fields are reset in every case. The FYB row fields, DM and QR are touched
		/// only when row K exists.
		/// </summary>
		public override void CM()
		{
			V.KE = 0.0;
			V.OE = "";
			V.BC = 0;
			U.ZB = 0.0;
			U.AD = 0.0;
			U.P = "";
			U.Q = "";
			U.R = "";
			TaxDataRep.FYB row = WIC.B(J.DD).Rows[K] as TaxDataRep.FYB;
			if (row != null)
			{
				row.C = (row.D = (row.E = (row.F = (row.H = (row.I = 0.0)))));
				row.G = (row.J = (row.K = (row.M = 0.0)));
				DM = 0.0;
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
				return NIC.B(353);
			}
		}

		protected override string RL
		{
			get
			{
				return NIC.B(735261);
			}
		}

		protected override double OM
		{
			get
			{
				return 0.115;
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
				return 0.062;
			}
		}

		protected override double RM
		{
			get
			{
				return 0.04;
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
				return V.LE;
			}
		}

		protected override double DN
		{
			get
			{
				return V.XF;
			}
		}

		protected override StringCollection OL
		{
			get
			{
				StringCollection oL = base.OL;
				// Adds the NG message only when both the EO value and V.MC pass HO.
				if (HO(EO(NIC.B(618), NIC.B(625))) && HO(V.MC))
				{
					oL.Add(TR.H(RR.NG));
				}
				if (HO(U.IC))
				{
					// The EK message is added when U.IC passes HO but none of the six R fields
					// does.
					if (!HO(R.P) && !HO(R.AB) && !HO(R.EB) && !HO(R.GB) && !HO(R.IB) && !HO(R.LB))
					{
						oL.Add(TR.H(RR.EK));
					}
				}
				return oL;
			}
		}

		protected override StringCollection PL
		{
			get
			{
				StringCollection stringCollection = new StringCollection();
				// Yields at most one message, when HW holds and V.BC is zero.
				if (HW && V.BC == 0)
				{
					stringCollection.Add(TR.J(RR.MF, NIC.B(146380), NIC.B(644590)));
				}
				return stringCollection;
			}
		}

		/// <summary>
		/// BN scales this by the rate to get SB, and uses spouseAmount as the starting value for
		/// UB.
		/// </summary>
		private static double basicPersonalAmount = 11644.0;

		private static double spouseAmount = 11644.0;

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

		protected override void LN(TaxDataRep.FYB A, bool B)
		{
			// When B is set, A.M is read at index J.BC; otherwise it is zeroed. Either way base.LN
			// then runs with the updated row.
			if (B)
			{
				int index = J.BC;
				A.M = J.IE(index, NIC.B(136832), NIC.B(720997));
			}
			else
			{
				A.M = 0.0;
			}
			base.LN(A, B);
		}

		protected override double KN
		{
			get
			{
				return EO(NIC.B(618), NIC.B(625));
			}
		}

		protected override double PN()
		{
			double result = 0.0;
			// Sums the twelve EO fields whose names end in 9 through 20, then adds V.MC and one
			// more EO value.
			for (int i = 9; i < 21; i++)
			{
				result += EO(NIC.B(136832), NIC.B(1435) + Convert.ToString(i));
			}
			result += V.MC;
			result += EO(NIC.B(2944), NIC.B(133479));
			return result;
		}

		public override void BM(bool A)
		{
		}

		protected override double QN
		{
			get
			{
				return BP(V.PD, 25.0);
			}
		}

		protected override void RN(TaxDataRep.EYB A)
		{
			A.F = A.E * ZD.A;
			A.G = A.E * 20.0;
			A.H = A.F + A.G;
			A.J = A.I * ZD.B;
			A.K = A.I * 65.0;
			A.L = A.J + A.K;
		}

		protected override void CN()
		{
			TaxDataRep.YXB row = YIC.B(J.DD).Rows[K] as TaxDataRep.YXB;
			// TB, IC and ZB are read as already stored in the row; nothing in CN computes them.
			if (row != null)
			{
				row.W = L.MB;
				row.X = P.H;
				row.Y = AP(row.W, row.X);
				if (!J.WB)
				{
					row.Z = EO(NIC.B(823), NIC.B(177339)) + EO(NIC.B(783), NIC.B(810)) * 0.15;
				}
				else
				{
					row.Z = 0.0;
				}
				row.BB = AP(row.Y, row.Z);
				row.CB = row.BB;
				row.EB = BP(row.CB, 0.02);
				// EB is capped at 1200 and NB at 255.12, so their sum PB is at most 1455.12.
				if (row.EB > 1200.0)
				{
					row.EB = 1200.0;
				}
				row.GB = 60000.0;
				// The second part is filled only when DP holds for the row and J.WB is false.
				// Every other case zeroes FB, JB and NB.
				if (DP(row, NIC.B(147102)))
				{
					if (!J.WB)
					{
						row.FB = row.BB;
						row.JB = AP(row.FB, row.GB);
						row.NB = BP(row.JB, 0.02);
						if (row.NB > 255.12)
						{
							row.NB = 255.12;
						}
					}
					else
					{
						row.FB = (row.JB = (row.NB = 0.0));
					}
				}
				else
				{
					row.FB = (row.JB = (row.NB = 0.0));
				}
				row.PB = row.EB + row.NB;
				ON();
				row.WB = row.PB;
				row.VB = V.IE;
				row.XB = AP(row.VB, row.WB);
				row.YB = row.TB;
				// YB is limited to XB. Below, HC is limited first to 30000 through ZB and then to
				// GC, the AP result of XB and YB.
				if (row.YB > row.XB)
				{
					row.YB = row.XB;
				}
				row.DC = row.XB;
				row.EC = row.YB;
				row.GC = AP(row.DC, row.EC);
				if (row.ZB > 30000.0)
				{
					row.ZB = 30000.0;
				}
				row.HC = row.ZB;
				if (row.HC > row.GC)
				{
					row.HC = row.GC;
				}
				row.KC = row.IC + row.PB + row.YB + row.HC;
				O.Z = row.KC;
			}
		}

		protected override void BN()
		{
			ON();
			TaxDataRep.XXB row = XIC.B(J.DD).Rows[K] as TaxDataRep.XXB;
			if (row != null)
			{
				// Clears 24 cells, four values of i times six of j. Cells with j = 5 keep their
				// values.
				for (int i = 2; i <= 5; i++)
				{
					for (int j = 2; j < 9; j++)
					{
						if (j != 5)
						{
							row[NIC.B(1435) + i.ToString() + NIC.B(133146) + j.ToString()] = 0.0;
						}
					}
				}
				double amount = 0.0;
				row.C = P.BB;
				row.M = 38832.0;
				row.P = 1553.0;
				row.T = 77664.0;
				row.W = 4272.0;
				row.Z = 126264.0;
				row.CB = 8646.0;
				// XR is narrowed to float here, so precision beyond float is lost in every amount
				// scaled by rate below.
				float rate = (float)XR;
				row.SB = BP(basicPersonalAmount, rate);
				row.TB = BP(EO(NIC.B(137255), NIC.B(137307)), rate);
				row.ZB = BP(T.M, rate);
				row.AC = BP(WO(NIC.B(137255), NIC.B(137349)), rate);
				row.LC = BP(WO(NIC.B(137255), NIC.B(137370)), rate);
				// When AO() is under 18, NC is the EO amount plus T.MB, capped at T.NB. An amount
				// of 3000 gives 14644; 5000 gives 16644, which is cut to 15842; zero or less gives
				// 0. Otherwise NC is T.MB only when M.BC is positive.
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
				row.PC = BP(WO(NIC.B(137255), NIC.B(137412)), rate);
				row.HC = M.NB;
				row.IC = M.OB;
				row.JC = M.PB;
				row.KC = M.ZB;
				if (row.KC > YD.C)
				{
					row.KC = YD.C;
				}
				row.RC = M.DC;
				row.SC = EO(NIC.B(1855), NIC.B(5173));
				row.VC = BP(EO(NIC.B(618), NIC.B(596)), rate);
				row.GD = EO(NIC.B(5248), NIC.B(137454));
				row.ID = EO(NIC.B(5248), NIC.B(137469));
				// Cut-offs M, T and Z pick one of four bands for PD. For example, C = 50000 falls
				// in the second band: N = 11168, O = 781.76 and PD = Q = 2334.76. Anything above Z
				// uses the last band.
				if (row.C <= row.M)
				{
					row.E = row.C;
					row.G = row.E - row.F;
					row.H = row.G * 0.04;
					row.J = row.H + row.I;
					row.PD = row.J;
				}
				else
				{
					if (row.C <= row.T && row.C > row.M)
					{
						row.L = row.C;
						row.N = row.L - row.M;
						row.O = row.N * 0.07;
						row.Q = row.O + row.P;
						row.PD = row.Q;
					}
					else
					{
						if (row.C <= row.Z && row.C > row.T)
						{
							row.S = row.C;
							row.U = row.S - row.T;
							row.V = row.U * 0.09;
							row.X = row.V + row.W;
							row.PD = row.X;
						}
						else
						{
							row.Y = row.C;
							row.AB = row.Y - row.Z;
							row.BB = BP(row.AB, 0.115);
							row.DB = row.BB + row.CB;
							row.PD = row.DB;
						}
					}
				}
				row.UB = spouseAmount;
				// YB is filled only when CP holds, and is then zeroed again unless OD holds.
				// Without CP, YB and VB are both zero.
				if (CP)
				{
					row.VB = Q.MB;
					row.WB = (row.YB = AP(row.UB, row.VB));
					row.YB = BP(row.WB, rate);
					if (!OD)
					{
						row.YB = 0.0;
					}
				}
				else
				{
					row.YB = (row.VB = 0.0);
				}
				// One of ZB and YB is always zeroed here. ZB is zeroed when it does not exceed YB
				// or when M.HB is at most M.FB; otherwise YB is zeroed.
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
				row.ZC = EO(NIC.B(137255), NIC.B(137433));
				row.AD = row.YC + row.ZC;
				int eligibleCount = EW(false);
				// BC is recomputed only when DP fails for U. It then takes eligibleCount, unless
				// J.AC holds and L.MB does not exceed Q.MB. In all cases it is clamped to
				// eligibleCount, and each unit adds 1200 to MC, so 2 gives 2400.
				if (!DP(U, NIC.B(137066)))
				{
					row.BC = 0;
					if (!J.AC || (J.AC && L.MB > Q.MB))
					{
						row.BC = eligibleCount;
					}
				}
				if (row.BC > eligibleCount)
				{
					row.BC = eligibleCount;
				}
				row.MC = row.BC * 1200.0;
				amount = row.SB;
				amount += row.TB;
				amount += row.YB;
				amount += row.ZB;
				amount += row.AC;
				amount += row.MC;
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
				// FD is 4 percent of the summed amount CD, so CD = 20000 gives FD = 800.
				row.FD = amount * 0.04;
				row.HD = row.GD * 0.04;
				row.JD = BP(row.ID, 0.115);
				row.LD = row.HD + row.JD;
				row.ND = row.FD + row.LD;
				row.RD = row.QD + row.PD;
				row.TD = row.ND;
				row.WD = N.H;
				row.YD = N.I;
				row.VD = DW(0.062, 0.04);
				row.XD = row.WD * 0.45;
				row.ZD = row.YD * 0.45;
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
				row.DE = row.EE * 0.45;
				row.GE = row.CE + row.DE;
				OU(row.GE);
				row.HE = EO(NIC.B(2097), NIC.B(137533));
				row.IE = AP(row.GE, row.HE);
				// KE is 513 only when DP holds for the row and J.WB is false.
				if (DP(row, NIC.B(137294)))
				{
					if (!J.WB)
					{
						row.KE = 513.0;
					}
					else
					{
						row.KE = 0.0;
					}
				}
				else
				{
					row.KE = 0.0;
				}
				row.LE = AP(row.IE, row.KE);
				// When AO() is at most 17, UU runs instead of storing LE in O.F. AS runs in both
				// cases.
				if (AO() <= 17)
				{
					UU();
				}
				else
				{
					O.F = row.LE;
				}
				AS();
			}
		}

		/// <summary>
		/// Builds two totals from the UXB row, weighted by 0.3 and 0.5, and caps their sum at W.
		/// The result Y goes to U.IC, which OL tests.
		/// </summary>
		private void ComputeSupplementaryCredit()
		{
			TaxDataRep.UXB row = TDU.B(J.DD).Rows[K] as TaxDataRep.UXB;
			if (row != null)
			{
				row.H = BP(row.G, 0.1);
				row.I = row.F + row.H;
				row.K = AP(row.I, row.J);
				row.L = BP(row.K, 0.3);
				row.O = BP(row.N, 0.1);
				row.P = row.M + row.O;
				row.R = AP(row.P, row.Q);
				row.S = BP(row.R, 0.5);
				row.T = row.L;
				row.U = row.S;
				row.V = row.T + row.U;
				row.X = row.V;
				if (row.X > row.W)
				{
					row.X = row.W;
				}
				// X is copied into Y only when DP fails for the row; otherwise the stored Y is
				// kept. The 10000 cap applies either way.
				if (!DP(row, NIC.B(151547)))
				{
					row.Y = row.X;
				}
				if (row.Y > 10000.0)
				{
					row.Y = 10000.0;
				}
				U.IC = row.Y;
			}
		}

		/// <summary>
		/// U.TB follows V.XF in three ranges. Up to 100 it equals V.XF; above 900 it is 500; in
		/// between it is half the excess over 100, plus 100. So 500 gives 300, and 900 gives 500,
		/// which meets the cap.
		/// </summary>
		protected override void ON()
		{
			base.ON();
			if (V.XF <= 100.0)
			{
				U.TB = V.XF;
			}
			else
			{
				if (V.XF > 900.0)
				{
					U.TB = 500.0;
				}
				else
				{
					T.TC = V.XF;
					T.UC = 100.0;
					T.VC = T.TC - T.UC;
					T.WC = T.VC * 0.5;
					T.XC = 100.0;
					U.TB = (T.YC = T.WC + T.XC);
				}
			}
		}

		/// <summary>
		/// One key runs ComputeSupplementaryCredit before BN and returns true, so U.IC is refreshed
		/// first. Two other keys may rewrite a flag and then call base.ZL with a fixed key in place
		/// of A. Any other key goes straight to base.ZL.
		/// </summary>
		public override bool ZL(string A, string B, int C)
		{
			if (A != null)
			{
				if (A == NIC.B(146402))
				{
					ComputeSupplementaryCredit();
					BN();
					return true;
				}
				if (A == NIC.B(5348) || A == NIC.B(146243))
				{
					if (J.AC && B.Equals(NIC.B(137066)))
					{
						// J.ND is raised only around the J.CC.TD writes, then put back to its
						// earlier value.
						bool savedState = J.ND;
						J.ND = true;
						// When DP holds for U, the flag gets one value, V.BC is zeroed and a
						// second field is written as 0. Otherwise the flag gets the other value.
						if (DP(U, NIC.B(137066)))
						{
							J.CC.TD(NIC.B(5348), NIC.B(137066), (object)NIC.B(423));
							V.BC = 0;
							J.CC.TD(NIC.B(136832), NIC.B(151250), (object)0);
						}
						else
						{
							J.CC.TD(NIC.B(5348), NIC.B(137066), (object)NIC.B(208));
						}
						J.ND = savedState;
					}
					return base.ZL(NIC.B(136832));
				}
			}
			return base.ZL(A);
		}
	}
}
