/*
 * Computes one form's tax worksheet for a single return. DP first runs QP, which derives a capped
 * levy into U.CB and a separate amount into V.NE. DP then fills the XRC row at index K with fixed
 * bracket thresholds, credit amounts scaled by AU, the bracket tax in RD and the net tax chain
 * through ComputeNetTax. EP fills a YRC row whose total, capped at 942, goes to O.DB. YN clears
 * what this form writes; the property overrides supply rates and fields to ES, and HP through RP
 * sum input fields through J.PE and IQ.
 */
using System;
using System.Collections.Specialized;
using ZenleRex.TaxEngine;
using static ZenleRex.TaxEngine.TaxDataRep;
using ZenleRex.Tools;


namespace A
{
	public sealed class AKC : ES
	{
		/// <summary>
		/// Loads this form's fixed amounts into the shared T, RE and SE tables and zeroes V.SD; DP
		/// reads T.MB, T.NB, T.DC and RE.C from here, so a change here changes those caps.
		/// </summary>
		public AKC(ZJC MyTaxMgr, int Form) : base(MyTaxMgr, Form)
		{
			T.C = 6232.0;
			T.E = 32506.0;
			T.G = 0.15;
			T.K = 12740.0;
			T.O = 10215.0;
			this.TE = 4223.0;
			T.BB = 18645.0;
			this.UE = 4223.0;
			T.HB = 4223.0;
			T.JB = 2473.0;
			T.MB = 10332.0;
			T.NB = 14555.0;
			T.QB = 10332.0;
			T.DC = 2024.0;
			T.EC = 5000.0;

			this.RE.A = 32506.0;
			this.RE.B = 6232.0;
			this.RE.C = 1000.0;

			SE.A = 120.0;
			SE.B = 400.0;
			SE.C = 5000.0;

			V.SD = 0.0;
		}

		/// <summary>
		/// DP copies SpouseBaseAmount into row.UB unscaled, while BasicAmount passes through ES.GR
		/// with the AU factor.
		/// </summary>
		private static double BasicAmount = 12740.0;
		private static double SpouseBaseAmount = 12740.0;

		/// <summary>
		/// Clears the result fields and the JSC row at index K; ES.RT runs only when that row
		/// exists, so a missing row leaves everything after the field resets untouched.
		/// </summary>
		public override void YN()
		{
			V.VC = 0.0;
			U.JB = 0.0;
			U.AD = 0.0;
			U.P  = "";
			U.Q  = "";
			U.R  = "";
			this.ZN = 0.0;
			JSC row = this.QDD.B(this.J.JD).Rows[this.K] as JSC;
			if (row != null)
			{
				row.C = row.D = row.E = row.F = row.H = row.I = 0.0;
				row.G = row.J = row.K = 0.0;
				ES.RT();
			}
		}

		public override double ZN
		{
			get
			{
				return V.VC;
			}
			set
			{
				V.VC = value;
			}
		}

		public override string ON
		{
			get
			{
				string result = HDD.B(424);

				return result;
			}
		}

		protected override string NN
		{
			get
			{
				string result = HDD.B(1150019);

				return result;
			}
		}

		protected override double FP
		{
			get
			{
				double result = V.ZF;

				return result;
			}
		}

		protected override double MO
		{
			get
			{
				return 0.1405;
			}
		}

		protected override double NO
		{
			set
			{
				V.SD = value;
			}
		}

		protected override double OO
		{
			get
			{
				return 0.113225;
			}
		}

		protected override double PO
		{
			get
			{
				return 0.06;
			}
		}

		protected override double QO
		{
			get
			{
				return V.JE;
			}
		}

		protected override double RO
		{
			get
			{
				return V.UE;
			}
		}

		protected override StringCollection JN
		{
			get
			{
				StringCollection stringCollection = new StringCollection();

				// A message is added only when all three checks pass: HR is set, LQ accepts U.EB
				// and NQ accepts U.JB; otherwise the collection comes back empty.
				if (this.HR)
				{
					if (this.LQ(U.EB))
					{
						if (this.NQ(U.JB))
						{
							stringCollection.Add(VZB.H(TZB.XC));
						}
					}
				}

				return stringCollection;
			}
		}

		protected override double HP(int A)
		{
			return this.J.PE(A, HDD.B(15518), HDD.B(813));
		}

		protected override double IP(int A)
		{
			return this.J.PE(A, HDD.B(15518), HDD.B(1297));
		}

		protected override double KP(int A)
		{
			return this.J.PE(A, HDD.B(1111), HDD.B(11162));
		}

		protected override double LP(int A)
		{
			return this.J.PE(A, HDD.B(15518), HDD.B(771)) + this.J.PE(A, HDD.B(15518), HDD.B(1948)) + this.J.PE(A, HDD.B(15518), HDD.B(5403)) + this.J.PE(A, HDD.B(15518), HDD.B(529)) + this.J.PE(A, HDD.B(15518), HDD.B(913)) + this.J.PE(A, HDD.B(4123), HDD.B(13466)) + this.J.PE(A, HDD.B(2883), HDD.B(11464));
		}

		/// <summary>
		/// Adds the twelve input fields whose names end in 9 through 20, then one more field and
		/// M.QB.
		/// </summary>
		protected override double RP()
		{
			double sum = 0.0;
			for (int i = 9; i < 21; i++)
			{
				sum += this.IQ(HDD.B(15518), HDD.B(1676) + Convert.ToString(i));
			}
			double total = sum;
			total += this.IQ(HDD.B(2883), HDD.B(11464));
			return total + this.M.QB;
		}

		protected override double SP
		{
			get
			{
				// The multiplier equals 1 divided by 0.059, the rate DP applies to the lowest
				// bracket and to the credit total.
				double result = ES.GR(this.V.RD, 16.949152542372882);

				return result;
			}
		}

		public override void XN(bool A)
		{
		}

		protected override void DP()
		{
			// QP runs first so T.GC, U.CB and V.NE are current before the row is built.
			this.QP();

			XRC row = this.RDD.B(this.J.JD).Rows[this.K] as XRC;
			if (row == null)
			{
				return;
			}

			// Zeroes eighteen cells, three values of i by six of j with j equal to 5 skipped, so
			// results from an earlier pass do not carry into this one.
			for (int i = 2; i < 5; i++)
			{
				for (int j = 2; j < 9; j++)
				{
					if (j != 5)
					{
						row[HDD.B(1676) + i + HDD.B(11159) + j] = 0.0;
					}
				}
			}

			// Bracket thresholds M, T and Z, with the base tax carried into each higher bracket in
			// P, W and CB.
			row.M = 37106.0;
			row.P = 2189.0;
			row.T = 74214.0;
			row.W = 5381.0;
			row.Z = 120656.0;
			row.CB = 11046.0;
			
			float factor = this.AU;
			row.SB = ES.GR(BasicAmount, factor);
			double amount = 0.0;
			row.C = this.IQ(HDD.B(1111), HDD.B(11162));
			row.TB = ES.GR(this.IQ(HDD.B(19604), HDD.B(25244)), factor);
			row.ZB = ES.GR(this.AR(HDD.B(19604), HDD.B(25265)), factor);

			row.AC = ES.GR(this.AR(HDD.B(19604), HDD.B(25286)), factor);
			row.NC = ES.GR(this.AR(HDD.B(19604), HDD.B(25307)), factor);

			// Under 18 the input amount is raised by T.MB and capped at T.NB: 3,000 gives 13,332,
			// while 5,000 gives 15,332 and is cut to 14,555. At 18 or over, only M.CC above zero
			// earns the flat T.MB.
			if (this.EQ() < 18)
			{
				amount = this.IQ(HDD.B(19604), HDD.B(25328));
				if (amount > 0.0)
				{
					amount += T.MB;
					row.PC = (amount > T.NB ? T.NB : amount);
				}
				else
				{
					row.PC = 0.0;
				}
			}
			else if (this.M.CC > 0.0)
			{
				row.PC = T.MB;
			}
			else
			{
				row.PC = 0.0;
			}
			row.PC = ES.GR(row.PC, factor);

			row.RC = ES.GR(this.T.YB, factor);
			row.BD = this.T.CC;
			row.JC = this.M.NB;
			row.KC = this.M.OB;
			row.LC = this.M.PB;
			row.MC = this.M.AC;
			// Capped at RE.C, which is 1,000 for this form.
			if (row.MC > this.RE.C)
			{
				row.MC = this.RE.C;
			}
			row.TC = this.M.EC;
			row.YD = this.N.H;
			row.AE = this.N.I;
			row.UC = this.AR(HDD.B(2138), HDD.B(5541));
			row.XC = ES.GR(this.AR(HDD.B(793), HDD.B(771)), factor);

			row.ID = this.IQ(HDD.B(5618), HDD.B(25391));
			row.KD = this.IQ(HDD.B(5618), HDD.B(25406));

            // Picks one of four brackets by taxable income C and leaves the tax in RD. For 50,000
            // the second branch runs: N is 50,000 minus 37,106, or 12,894, and Q adds the base
            // 2,189 to ES.GR(12,894, 0.086). Only the chosen bracket's fields are written.
            if (row.C <= row.M)
            {
                row.E = row.C;
                row.G = row.E - row.F;
                row.H = ES.GR(row.G, 0.059);
                row.J = row.H + row.I;
                row.RD = row.J;
            }
            else if (row.C <= row.T && row.C > row.M)
            {
                row.L = row.C;
                row.N = row.L - row.M;
                row.O = ES.GR(row.N, 0.086);
                row.Q = row.O + row.P;
                row.RD = row.Q;
            }
			else
			{
				if (row.C <= row.Z && row.C > row.T)
				{
					row.S = row.C;
					row.U = row.S - row.T;
					row.V = ES.GR(row.U, 0.122);
					row.X = row.V + row.W;
					row.RD = row.X;
				}
				else
				{
					row.Y = row.C;
					row.AB = row.Y - row.Z;
					row.BB = ES.GR(row.AB, 0.1405);
					row.DB = row.BB + row.CB;
					row.RD = row.DB;
				}
			}

			row.UB = SpouseBaseAmount;

			// Without HR the spouse amount and its inputs are all zero; with HR it is still zeroed
			// when DD is false.
			if (this.HR)
			{
				row.VB = this.Q.PB;
				row.YB = ES.FR(row.UB, row.VB);
				row.YB = ES.GR(row.YB, factor);
				if (!this.DD)
				{
					row.YB = 0.0;
				}
			}
			else
			{
				row.YB = (row.VB = (row.WB = 0.0));
			}

			// Only one of YB and ZB survives: YB is dropped when ZB is larger and M.HB exceeds
			// M.FB, otherwise ZB is dropped.
			if (row.ZB > row.YB && this.M.HB > this.M.FB)
			{
				row.YB = 0.0;
			}
			else
			{
				row.ZB = 0.0;
			}

			// ZC is 3 percent of L.NB capped at T.DC: 50,000 gives 1,500, while 80,000 gives 2,400
			// and is held at 2,024.
			amount = this.L.NB * 0.03;
			row.ZC = (amount < this.T.DC ? amount : this.T.DC);

			row.YC = this.IQ(HDD.B(4123), HDD.B(25421));
			row.AD = ES.FR(row.YC, row.ZC);
			row.CD = row.AD + row.BD;

            // ED totals the credit amounts, and HD applies the lowest rate 0.059 to that total.
            amount = row.SB;
            amount += row.TB;
            amount += row.YB;
            amount += row.ZB;
            amount += row.AC;
            amount += row.JC;
            amount += row.KC;
			amount += this.M.QB;
			amount += row.LC;
			amount += row.MC;
			amount += row.NC;
			amount += row.PC;
			amount += row.RC;
			amount += row.TC;  
			amount += row.UC;
			amount += row.HC;
			amount += row.XC;
			amount += row.CD;
			amount += this.IQ(HDD.B(2883), HDD.B(11464));
			row.ED = amount;

			row.HD = ES.GR(row.ED, 0.059);

			row.JD = ES.GR(row.ID, 0.059);

			row.LD = ES.GR(row.KD, 0.1405);
			row.ND = row.JD + row.LD;
			row.VD = (row.PD = row.HD + row.ND);
			row.TD = row.RD + row.SD;
			row.XD = ES.QZ(0.113225, 0.06);
			row.ZD = ES.GR(row.YD, 0.45);
			row.BE = ES.GR(row.AE, 0.45);
			row.DE = row.VD + row.XD + row.ZD + row.BE;
			row.EE = ES.FR(row.TD, row.DE);
			// GE is read only when LQ accepts the controlling field; otherwise it stays zero.
			if (this.LQ(this.IQ(HDD.B(658), HDD.B(667))))
			{
				row.GE = this.IQ(HDD.B(658), HDD.B(773171));
			}
			else
			{
				row.GE = 0.0;
			}
			row.FE = ES.GR(row.GE, 0.45);
			row.IE = row.EE + row.FE;
			// ComputeNetTax runs twice. The first pass has JE at zero, so RW receives the tax
			// before JE. The second runs after JE is read from input, so UE reflects it.
			row.JE = 0.0;
			this.ComputeNetTax(row);
			this.RW(row.UE);
			row.JE = this.IQ(HDD.B(2237), HDD.B(25492));
			this.ComputeNetTax(row);

			// An EQ() of 17 or less calls VW; otherwise UE goes to O.F.
			if (this.EQ() <= 17)
			{
				this.VW();
			}
			else
			{
				this.O.F = row.UE;
			}

			this.DU();
		}
		
		/// <summary>
		/// Chains the net tax: KE from IE and JE, PE from KE and NE, then UE from PE and SE after
		/// SE is capped at 30,000.
		/// </summary>
		private void ComputeNetTax(XRC A)
		{
			A.KE = ES.FR(A.IE, A.JE);
			A.PE = ES.FR(A.KE, A.NE);
			if (A.SE > 30000.0)
			{
				A.SE = 30000.0;
			}
			A.UE = ES.FR(A.PE, A.SE);
		}

		/// <summary>
		/// Stores one of two fixed strings in U.S depending on A.
		/// </summary>
		public override void UN(bool A)
		{
			if (A)
			{
				this.U.S = HDD.B(489);
				return;
			}
			this.U.S = HDD.B(297);
		}

		/// <summary>
		/// Builds the YRC row: BB is derived from L.NB and the P amounts, then DB and EB get 350
		/// each or zero, and the total PB goes to O.DB.
		/// </summary>
		protected override void EP()
		{
			YRC row = this.SDD.B(this.J.JD).Rows[this.K] as YRC;
			if (row == null)
			{
				return;
			}

			row.W = this.L.NB;
			row.X = this.P.H + this.P.C;
			row.Z = this.P.X;
			row.Y  = ES.FR(row.W,  row.X);
			row.BB = ES.FR(row.Y, row.Z);
			
			// QP is called here as well, so this method does not depend on DP having run.
			this.QP();
			if (this.J.AC)
			{
				row.CB = 0.0;
			}

			// Without HR only DB gets 350. With HR, both DB and EB get 350 when the row flag is
			// set and AC is off, and J.ZD writes the flag's value into GC when FC is set.
			if (!this.HR)
			{
				row.DB=350.0;
				row.EB=0.0;
				row.JB=0.0;
			}
			else if (this.IR(row, HDD.B(19415)) && !this.J.AC)
			{
				row.DB=350.0;
				row.EB=350.0;
				if (this.J.FC)
				{
					this.J.ZD(this.J.GC, HDD.B(5700), HDD.B(19415), HDD.B(297));
				}
			}
			else
			{
				if (this.J.FC)
				{
					if(!this.J.CC)
					{
						this.J.ZD(this.J.GC, HDD.B(5700), HDD.B(19415), HDD.B(489));
					}
				}
				row.DB=0.0;
				row.EB=0.0;
				row.JB=0.0;
			}
			row.FB = row.DB + row.EB;
			row.GB = row.CB;
			if (this.J.FC)
			{
				// When FC is set, JB is replaced by the value read from GC, overriding any zero
				// set above.
				row.JB=this.J.PE(this.J.GC, HDD.B(5700), HDD.B(5429));
			}
			row.MB = row.GB + row.JB;
			row.NB = ES.FR(row.FB, row.MB);
			row.PB = row.CB + row.NB;
			// PB is capped at 942, the same limit QP applies to T.GC.
			if (row.PB > 942.0)
			{
                row.PB = 942.0;
			}
			this.O.DB = row.PB;
		}
		
		/// <summary>
		/// Computes a levy on U.BB from three tiers with rates 0.026, 0.0125 and 0.01 and fixed
		/// bases 0, 312 and 762. The bases meet at the tier edges: 12,000 times 0.026 is 312, and
		/// 36,000 times 0.0125 plus 312 is 762. For 30,000, 18,000 times 0.0125 is 225, plus 312
		/// gives 537.
		/// </summary>
		protected override void QP()
		{
			base.QP();

			ES.a constant_int_weird = default(ES.a);
			    
            constant_int_weird.C=0.0;
            constant_int_weird.D = 0.026;
            constant_int_weird.E = 0.0;
            constant_int_weird.F = 12000.0;
            constant_int_weird.G = 0.0125;
            constant_int_weird.H = 312.0;
            constant_int_weird.I = 48000.0;
            constant_int_weird.J = 0.01;
            constant_int_weird.K = 762.0;

			double income = this.U.BB;

			if (income <= constant_int_weird.F)
			{
				this.T.HC = income;
				this.T.IC = constant_int_weird.C;
				this.T.JC = this.T.HC-this.T.IC;

				this.T.KC = this.T.JC*constant_int_weird.D;
				this.T.LC = constant_int_weird.E;
				this.T.GC = (this.T.MC = this.T.KC+this.T.LC);
			}
			else if (income > constant_int_weird.F && income <= constant_int_weird.I)
			{
				this.T.NC = income;
				this.T.OC = constant_int_weird.F;
				this.T.PC = this.T.NC - this.T.OC;

				this.T.QC = this.T.PC*constant_int_weird.G;
				this.T.RC = constant_int_weird.H;
				this.T.GC = (this.T.SC = this.T.QC+this.T.RC);
			}
			else if (income > constant_int_weird.I)
			{
				this.T.TC = income;
				this.T.UC = constant_int_weird.I;
				this.T.VC = this.T.TC - this.T.UC;

				this.T.WC = this.T.VC*constant_int_weird.J;
				this.T.XC = constant_int_weird.K;
				this.T.GC = (this.T.YC = this.T.WC+this.T.XC);
			}

            // The levy is capped at 942, so 100,000, which gives 1,282 before the cap, ends at
            // 942.
            if (this.T.GC > 942.0)
			{
                this.T.GC = 942.0;
			}
			this.U.CB = this.T.GC;

			this.T.T = this.V.ZF;
			this.T.U = 100.0;
			this.T.Y = 100.0;

			// Below 100, V.NE takes V.ZF unchanged and the intermediates are zeroed. Otherwise Z
			// is half of ES.FR(ZF, 100) plus 100, capped at 500.
			if (this.T.T < 100.0)
			{
				this.V.NE = this.V.ZF;
				this.T.V = (this.T.X = (this.T.Z = 0.0));
				return;
			}
			this.T.V = ES.FR(this.T.T, this.T.U);
			this.T.X = this.T.V*0.5;
			this.T.Z = this.T.X + this.T.Y;

			if (this.T.Z > 500.0)
			{
				this.T.Z = 500.0;
			}

			this.V.NE = this.T.Z;
		}
	}
}
