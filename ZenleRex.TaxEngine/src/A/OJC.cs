/*
 * Supplies the parameter values and calculation steps for one regional return on top of ES. The
 * constructor loads fixed amounts into the shared parameter blocks. DP fills the tax row through a
 * four-bracket schedule, credit lines and a reduction step run twice, then calls EP to fill the
 * credit row. Both DP and EP call UpdateRegionalCredit, which uses GetRegionalRate and publishes
 * its results into O.Q and O.H. YN clears the outputs before a recalculation.
 */
using System;
using System.Collections.Specialized;
using ZenleRex.TaxEngine;
namespace A
{
	public sealed class OJC : ES
	{
		/// <summary>
		/// DP multiplies this amount by the AU rate through GR to get taxRow.SB.
		/// </summary>
		static double PersonalAmount = 10382.0;

		/// <summary>
		/// This is a shared cap: the constructor copies it into T.DC, and DP caps 3% of L.NB at it.
		/// </summary>
		static double ThresholdCap = 2024.0;

		public OJC(ZJC context, int index) : base(context, index)
		{
			QE.A = 1150.0;
			QE.B = 500.0;
			QE.C = 0.0;
			QE.D = 0.75;
			QE.E = 0.0;
			QE.F = 100.0;
			QE.G = 0.5;
			QE.H = 75.0;
			QE.I = 550.0;
			QE.J = 0.3333;
			QE.K = 300.0;
			T.DC = OJC.ThresholdCap;
			T.EC = 10000.0;
			T.MB = global::A.TR.MC;
			T.NB = global::A.TR.NC;
			RE.A = 32506.0;
			RE.B = 6446.0;
			RE.C = 2000.0;
			SE.A = 120.0;
			SE.B = 400.0;
			SE.C = 5000.0;
			V.JC = 0.0;
		}

		public override void YN()
		{
			V.CC = 0.0;
			V.DC = "";
			U.BB = 0.0;
			U.CB = 0.0;
			U.MB = 0.0;
			U.NB = 0.0;
			U.PB = 0.0;
			U.QB = 0.0;
			U.TB = 0.0;
			U.DC = 0.0;
			U.EC = 0.0;
			U.GC = 0.0;
			U.IC = 0.0;
			U.AD = 0.0;
			U.P = "";
			U.Q = "";
			U.R = "";
			this.ZN = 0.0;
			// When the credit row for index K is missing, the method returns before the row fields
			// are zeroed and before RT runs.
			ZenleRex.TaxEngine.TaxDataRep.JSC creditRow = QDD.B(J.JD).Rows[K] as ZenleRex.TaxEngine.TaxDataRep.JSC;
			if (creditRow == null)
			{
				return;
			}
			creditRow.C = (creditRow.D = (creditRow.E = (creditRow.F = (creditRow.H = (creditRow.I = 0.0)))));
			creditRow.G = (creditRow.J = (creditRow.K = 0.0));
			RT();
		}

		/// <summary>
		/// The value is stored in V.ZC, so YN clearing ZN also clears that field.
		/// </summary>
		public override double ZN
		{
			get
			{
				return V.ZC;
			}
			set
			{
				V.ZC = value;
			}
		}

		protected override double MO
		{
			get
			{
				return 0.1276;
			}
		}

		protected override double NO
		{
			set
			{
				V.XD = value;
			}
		}

		protected override double OO
		{
			get
			{
				return 0.1083;
			}
		}

		protected override double PO
		{
			get
			{
				return 0.0445;
			}
		}

		protected override double QO
		{
			get
			{
				return V.ZE;
			}
		}

		protected override double RO
		{
			get
			{
				return V.RF;
			}
		}

		protected override double FP
		{
			get
			{
				return V.ZF;
			}
		}

		public override string ON
		{
			get
			{
				return HDD.B(429);
			}
		}

		protected override string NN
		{
			get
			{
				return HDD.B(1146811);
			}
		}

		protected override StringCollection IN
		{
			get
			{
				StringCollection stringCollection = base.IN;
				if (LQ(W.N) && LQ(M.LB))
				{
					stringCollection.Add(VZB.I(TZB.GH, HDD.B(429)));
				}
				return stringCollection;
			}
		}

		public override void UN(bool value)
		{
		}

		protected override double OP
		{
			get
			{
				return EVB.G;
			}
		}

		protected override double HP(int index)
		{
			return J.PE(index, HDD.B(15518), HDD.B(813));
		}

		protected override double IP(int index)
		{
			return J.PE(index, HDD.B(15518), HDD.B(913));
		}

		protected override double KP(int index)
		{
			return J.PE(index, HDD.B(1111), HDD.B(11162));
		}

		protected override double LP(int index)
		{
			return J.PE(index, HDD.B(15518), HDD.B(771)) + J.PE(index, HDD.B(15518), HDD.B(1948)) + J.PE(index, HDD.B(15518), HDD.B(5403)) + J.PE(index, HDD.B(15518), HDD.B(529)) + J.PE(index, HDD.B(15518), HDD.B(516)) + J.PE(index, HDD.B(15518), HDD.B(2058)) + J.PE(index, HDD.B(15518), HDD.B(25218)) + J.PE(index, HDD.B(15518), HDD.B(25207)) + J.PE(index, HDD.B(15518), HDD.B(13694)) + J.PE(index, HDD.B(4123), HDD.B(13466)) + J.PE(index, HDD.B(2883), HDD.B(11464));
		}

		protected override double RP()
		{
			double total = 0.0;
			// This loop covers suffixes 9 through 23 only, while DP's similar loop runs to 25.
			for (int i = 9; i < 24; i++)
			{
				total += IQ(HDD.B(15518), HDD.B(1676) + Convert.ToString(i));
			}
			total += IQ(HDD.B(15518), HDD.B(25218));
			total += M.LB;
			total += M.QB;
			return total + IQ(HDD.B(2883), HDD.B(11464));
		}

		public override void XN(bool value)
		{
		}

		protected override double SP
		{
			get
			{
				return GR(V.VD, 14.204545454545453);
			}
		}

		protected override void EP()
		{
			ZenleRex.TaxEngine.TaxDataRep.YRC creditRow = SDD.B(J.JD).Rows[K] as ZenleRex.TaxEngine.TaxDataRep.YRC;
			if (creditRow == null)
			{
				return;
			}
			// BB is zeroed and reported when EQ() is below 19, so every later sum sees it as 0.
			if (this.EQ() < 19 && LQ(creditRow.BB))
			{
				creditRow.BB = 0.0;
				J.DF(SZB.C, TZB.Z);
			}
			creditRow.X = T.GC;
			creditRow.Y = (creditRow.EB = O.F);
			creditRow.Z = creditRow.X;
			if (creditRow.Z > creditRow.Y)
			{
				creditRow.Z = creditRow.Y;
			}
			creditRow.DB = creditRow.BB + creditRow.CB;
			creditRow.FB = creditRow.Z;
			creditRow.GB = creditRow.EB - creditRow.FB;
			creditRow.JB = creditRow.DB;
			// JB is DB limited first by GB and then by a flat 25000. With DB 30000 and GB 28000,
			// it ends at 25000.
			if (creditRow.JB > creditRow.GB)
			{
				creditRow.JB = creditRow.GB;
			}
			if (creditRow.JB > 25000.0)
			{
				creditRow.JB = 25000.0;
			}
			// A QB over 1250 is dropped to 0 with a message rather than capped.
			if (creditRow.QB > 1250.0)
			{
				creditRow.QB = 0.0;
				J.GF(SZB.C, TZB.M, HDD.B(434), HDD.B(1146838));
			}
			creditRow.VB = creditRow.QB + creditRow.TB;
			creditRow.WB = O.F;
			creditRow.XB = creditRow.Z + creditRow.JB;
			creditRow.YB = creditRow.WB - creditRow.XB;
			creditRow.ZB = creditRow.VB;
			if (creditRow.ZB > creditRow.YB)
			{
				creditRow.ZB = creditRow.YB;
			}
			creditRow.KC = creditRow.JB + creditRow.ZB + creditRow.IC;
			// This call must come after KC is set, because UpdateRegionalCredit copies KC into GD.
			// It must also come before MC, which reads the ID it computes.
			this.UpdateRegionalCredit();
			creditRow.MC = creditRow.ID;
			creditRow.NC = creditRow.Z + creditRow.KC + creditRow.MC;
			O.DB = creditRow.NC;
			// The unused part DB - JB is spread over MB, NB and PB in that order. Each is cut to
			// what is left, and once one is cut the later ones become 0. With 100 left, MB 60 and
			// NB 50 give MB 60, NB 40 and PB 0. This step is skipped when J.ID is set.
			double remaining = creditRow.DB - creditRow.JB;
			creditRow.AC = remaining;
			if (!J.ID)
			{
				if (creditRow.MB > remaining)
				{
					creditRow.MB = remaining;
					creditRow.NB = (creditRow.PB = 0.0);
				}
				else
				{
					remaining -= creditRow.MB;
					if (creditRow.NB > remaining)
					{
						creditRow.NB = remaining;
						creditRow.PB = 0.0;
					}
					else
					{
						remaining -= creditRow.NB;
						if (creditRow.PB > remaining)
						{
							creditRow.PB = remaining;
						}
					}
				}
			}
			// The same ordered allocation runs here without any condition, over DC, EC and GC,
			// using VB - ZB.
			remaining = creditRow.VB - creditRow.ZB;
			creditRow.BC = remaining;
			if (creditRow.DC > remaining)
			{
				creditRow.DC = remaining;
				creditRow.EC = (creditRow.GC = 0.0);
			}
			else
			{
				remaining -= creditRow.DC;
				if (creditRow.EC > remaining)
				{
					creditRow.EC = remaining;
					creditRow.GC = 0.0;
				}
				else
				{
					remaining -= creditRow.EC;
					if (creditRow.GC > remaining)
					{
						creditRow.GC = remaining;
					}
				}
			}
			this.DU();
		}

		protected override void TP(ZenleRex.TaxEngine.TaxDataRep.ISC row)
		{
			// Each count is scaled by a per-unit amount plus a fixed add-on. With SE.A at 120, E =
			// 2 gives F 240, G 40 and H 280.
			row.F = row.E * SE.A;
			row.G = row.E * 20.0;
			row.H = row.F + row.G;
			row.J = row.I * SE.B;
			row.K = row.I * 65.0;
			row.L = row.J + row.K;
		}

		protected override void DP()
		{
			ZenleRex.TaxEngine.TaxDataRep.XRC taxRow = RDD.B(J.JD).Rows[K] as ZenleRex.TaxEngine.TaxDataRep.XRC;
			if (taxRow == null)
			{
				return;
			}
			this.QP();
			// This clears a grid of cells whose names are built from i (2 to 5) and j (2 to 8),
			// skipping j = 5.
			for (int i = 2; i <= 5; i++)
			{
				for (int j = 2; j < 9; j++)
				{
					if (j != 5)
					{
						taxRow[HDD.B(1676) + i + HDD.B(11159) + j] = 0.0;
					}
				}
			}
			taxRow.C = P.BB;
			taxRow.M = 40970.0;
			taxRow.P = 2884.0;
			taxRow.T = 81941.0;
			taxRow.W = 6850.0;
			taxRow.Z = 127021.0;
			taxRow.CB = 12007.0;
			// Four brackets use the thresholds M, T and Z. The bracket containing C takes the
			// excess over its lower threshold at that bracket's rate via GR, plus the bracket's
			// base amount. For C = 50000 the second branch runs: N = 9030, then Q = GR(9030,
			// 0.0968) + 2884.
			if (taxRow.C <= taxRow.M)
			{
				taxRow.E = taxRow.C;
				taxRow.G = taxRow.E - taxRow.F;
				taxRow.H = GR(taxRow.G, 0.0704);
				taxRow.J = taxRow.H + taxRow.I;
				taxRow.VD = taxRow.J;
			}
			else
			{
				if (taxRow.C <= taxRow.T && taxRow.C > taxRow.M)
				{
					taxRow.L = taxRow.C;
					taxRow.N = taxRow.L - taxRow.M;
					taxRow.O = GR(taxRow.N, 0.0968);
					taxRow.Q = taxRow.O + taxRow.P;
					taxRow.VD = taxRow.Q;
				}
				else
				{
					if (taxRow.C <= taxRow.Z && taxRow.C > taxRow.T)
					{
						taxRow.S = taxRow.C;
						taxRow.U = taxRow.S - taxRow.T;
						taxRow.V = GR(taxRow.U, 0.1144);
						taxRow.X = taxRow.V + taxRow.W;
						taxRow.VD = taxRow.X;
					}
					else
					{
						taxRow.Y = taxRow.C;
						taxRow.AB = taxRow.Y - taxRow.Z;
						taxRow.BB = GR(taxRow.AB, 0.1276);
						taxRow.DB = taxRow.BB + taxRow.CB;
						taxRow.VD = taxRow.DB;
					}
				}
			}
			float rate = this.AU;
			taxRow.SB = GR(PersonalAmount, rate);
			taxRow.TB = M.DB;
			taxRow.YB = M.FB;
			taxRow.ZB = M.HB;
			taxRow.AC = M.MB;
			taxRow.JC = M.NB;
			taxRow.KC = M.OB;
			taxRow.LC = M.PB;
			taxRow.MC = M.RB;
			taxRow.NC = M.TB;
			taxRow.EC = M.ZB;
			taxRow.PC = taxRow.EC;
			taxRow.RC = M.AC;
			taxRow.TC = M.BC;
			taxRow.UC = M.CC;
			taxRow.VC = M.DC;
			taxRow.XC = M.EC;
			taxRow.YC = IQ(HDD.B(2138), HDD.B(5541));
			taxRow.AD = GR(IQ(HDD.B(793), HDD.B(771)), rate);
			// Only the larger of YB and ZB is kept. On a tie, ZB is zeroed and YB stays.
			if (taxRow.ZB > taxRow.YB)
			{
				taxRow.YB = 0.0;
			}
			else
			{
				taxRow.ZB = 0.0;
			}
			taxRow.BD = M.LC;
			// CD is 3% of L.NB, capped at ThresholdCap. L.NB 50000 gives 1500, while L.NB 100000
			// gives 3000, which is cut to 2024.
			double amount = L.NB * 0.03;
			taxRow.CD = ((amount < OJC.ThresholdCap) ? amount : OJC.ThresholdCap);
			taxRow.ED = FR(taxRow.BD, taxRow.CD);
			taxRow.GD = M.DD;
			taxRow.HD = taxRow.ED + taxRow.GD;
			amount = 0.0;
			for (int i = 9; i <= 25; i++)
			{
				amount += Convert.ToDouble(taxRow[HDD.B(1676) + i]);
			}
			amount += taxRow.HC;
			amount += taxRow.AD;
			amount += M.QB;
			taxRow.CC = M.WB;
			amount += taxRow.CC;
			amount += M.LB;
			amount += taxRow.HD;
			amount += IQ(HDD.B(2883), HDD.B(11464));
			taxRow.JD = amount;
			taxRow.ND = GR(amount, 0.0704);
			taxRow.PD = GR(IQ(HDD.B(5618), HDD.B(25391)), 0.0704);
			taxRow.RD = GR(IQ(HDD.B(5618), HDD.B(25406)), 0.1276);
			taxRow.SD = taxRow.PD + taxRow.RD;
			taxRow.BE = (taxRow.TD = taxRow.ND + taxRow.SD);
			taxRow.ZD = taxRow.VD + taxRow.XD;
			taxRow.DE = QZ(0.1083, 0.0445);
			taxRow.EE = N.H * 0.44;
			taxRow.FE = N.I * 0.44;
			taxRow.IE = taxRow.BE + taxRow.DE + taxRow.EE + taxRow.FE;
			taxRow.JE = FR(taxRow.ZD, taxRow.IE);
			if (LQ(IQ(HDD.B(658), HDD.B(667))))
			{
				taxRow.GE = IQ(HDD.B(658), HDD.B(773171));
			}
			else
			{
				taxRow.GE = 0.0;
			}
			taxRow.KE = taxRow.GE * 0.44;
			taxRow.ME = taxRow.JE + taxRow.KE;
			taxRow.NE = taxRow.ME;
			taxRow.PE = 6000.0;
			taxRow.SE = FR(taxRow.NE, taxRow.PE);
			this.UpdateRegionalCredit();
			taxRow.WE = taxRow.SE * 0.05;
			taxRow.YE = taxRow.ME + taxRow.WE;
			taxRow.CF = L.NB;
			taxRow.DF = R.L;
			taxRow.EF = FR(taxRow.CF, taxRow.DF);
			taxRow.JF = 15000.0;
			// The 300 amount and the IF base apply only when EF is below 25000 and either HR is
			// false or KW is true; otherwise both are 0.
			if (taxRow.EF < 25000.0 && (!HR || KW))
			{
				taxRow.GF = 300.0;
				taxRow.IF = taxRow.EF;
			}
			else
			{
				taxRow.GF = 0.0;
				taxRow.IF = 0.0;
			}
			// ComputeTaxAfterReduction runs twice. The first run has ZE at 0, so RW receives a
			// result unaffected by any stale ZE; the second run has ZE loaded and gives RF.
			taxRow.ZE = 0.0;
			this.RW(this.ComputeTaxAfterReduction(taxRow));
			taxRow.ZE = IQ(HDD.B(2237), HDD.B(25492));
			taxRow.RF = this.ComputeTaxAfterReduction(taxRow);
			// For EQ() of 17 or less, VW runs and O.F is not set here. Otherwise O.F takes RF,
			// which EP then reads for Y, EB and WB.
			if (this.EQ() <= 17)
			{
				this.VW();
			}
			else
			{
				O.F = taxRow.RF;
			}
			this.EP();
		}

		double ComputeTaxAfterReduction(ZenleRex.TaxEngine.TaxDataRep.XRC taxRow)
		{
			// The reduction QF is NF capped at 80% of AF. AF 1000 gives OF 800, so an NF of 900 is
			// cut to 800.
			taxRow.AF = FR(taxRow.YE, taxRow.ZE);
			taxRow.KF = FR(taxRow.IF, taxRow.JF);
			taxRow.MF = taxRow.KF * 0.03;
			taxRow.NF = FR(taxRow.GF, taxRow.MF);
			taxRow.OF = taxRow.AF * 0.8;
			taxRow.QF = taxRow.NF;
			if (taxRow.QF > taxRow.OF)
			{
				taxRow.QF = taxRow.OF;
			}
			return FR(taxRow.AF, taxRow.QF);
		}

		protected override double JO
		{
			get
			{
				// When the NQ check passes, this returns the amount that UpdateRegionalCredit last
				// stored in O.Q. Otherwise it returns N.L at the regional rate, or 0 when no
				// region applies.
				if (this.NQ(IQ(HDD.B(658), HDD.B(667))))
				{
					return O.Q;
				}
				bool hasRegion = false;
				double rate = this.GetRegionalRate(out hasRegion);
				if (hasRegion)
				{
					return GR(N.L, rate);
				}
				return 0.0;
			}
		}

		/// <summary>
		/// hasRegion becomes true for any non-empty Q.GC when Q.WG() is false, even if the code
		/// matches neither list and the rate stays 0. Codes in the first list give 0.95 and those
		/// in the second give 0.75. An exception anywhere in the checks is caught, and the values
		/// set so far are returned.
		/// </summary>
		double GetRegionalRate(out bool hasRegion)
		{
			double result = 0.0;
			hasRegion = false;
			try
			{
				if (!Q.WG())
				{
					if (Q.GC.ToString().Length != 0)
					{
						hasRegion = true;
						string code;
						if ((code = Q.GC) != null)
						{
							if (code == HDD.B(15408) || code == HDD.B(15441) || code == HDD.B(15452) || code == HDD.B(15463) || code == HDD.B(15485) || code == HDD.B(15496) || code == HDD.B(15507))
							{
								result = 0.95;
							}
							else
							{
								if (code == HDD.B(15397) || code == HDD.B(15419) || code == HDD.B(15430) || code == HDD.B(15474))
								{
									result = 0.75;
								}
							}
						}
					}
				}
			}
			catch (Exception)
			{
			}
			return result;
		}

		void UpdateRegionalCredit()
		{
			ZenleRex.TaxEngine.TaxDataRep.YRC creditRow = SDD.B(J.JD).Rows[K] as ZenleRex.TaxEngine.TaxDataRep.YRC;
			if (creditRow == null)
			{
				return;
			}
			bool hasRegion = false;
			double rate = this.GetRegionalRate(out hasRegion);
			creditRow.ND = rate;
			// With a region, ED is DD at the regional rate and ID is HD at 0.95. Their sum JD goes
			// to O.H, and ED goes to O.Q. DD comes from the IQ entry when the LQ check passes, and
			// from N.L otherwise.
			if (hasRegion)
			{
				if (LQ(IQ(HDD.B(658), HDD.B(667))))
				{
					creditRow.DD = IQ(HDD.B(658), HDD.B(11527));
				}
				else
				{
					creditRow.DD = N.L;
				}
				creditRow.ED = GR(creditRow.DD, rate);
				O.Q = creditRow.ED;
				creditRow.FD = V.RF;
				creditRow.GD = creditRow.KC;
				creditRow.HD = FR(creditRow.FD, creditRow.GD);
				creditRow.ID = GR(creditRow.HD, 0.95);
				creditRow.JD = creditRow.ED + creditRow.ID;
				O.H = creditRow.JD;
				return;
			}
			// Without a region, every derived field, O.H and O.Q are zeroed so that earlier
			// results do not linger.
			creditRow.DD = (creditRow.ED = (creditRow.FD = (creditRow.GD = (creditRow.HD = (creditRow.ID = (creditRow.JD = (O.H = 0.0)))))));
			O.Q = 0.0;
		}
	}
}
