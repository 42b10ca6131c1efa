/*
 * Computes another form's tax worksheet with five brackets. DP runs QP, then fills the XRC row at
 * index K with thresholds, credits scaled by AU, a per-unit amount from RZ and the bracket tax. It
 * then calls ComputeCredits twice around RW. ComputeCredits derives an income figure in U.C
 * through U.M and a flat credit reduced by an amount drawn from U.M and 15,000. It also applies
 * capped items and calls UpdateScheduleRow, which fills an SRC row and writes V.TF before UF is
 * taken. VN recomputes through DP or updates flags when certain fields change.
 */
using System;
using System.Collections.Specialized;
using System.Data;
using ZenleRex.TaxEngine;
using static ZenleRex.TaxEngine.TaxDataRep;
using ZenleRex.Tools;

namespace A
{
	public sealed class BKC : ES
	{
		/// <summary>
		/// Zeroes the QE table and loads this form's fixed amounts into T, RE and SE; DP reads
		/// T.MB, T.NB and RE.C from here.
		/// </summary>
		public BKC(ZJC MyTaxMgr, int Form) : base(MyTaxMgr, Form)
		{
			this.QE.A = 0.0;
			this.QE.B = 0.0;
			this.QE.C = 0.0;
			this.QE.D = 0.0;
			this.QE.E = 0.0;
			this.QE.F = 0.0;
			this.QE.G = 0.0;
			this.QE.H = 0.0;
			this.QE.I = 0.0;
			this.QE.J = 0.0;
			this.QE.K = 0.0;
			T.C = 4019.0;
			T.E = 29919.0;
			T.G = 0.15;
			T.K = 7688.0;
			T.O = 8231.0;
			this.TE = 2716.0;
			T.BB = 18027.0;
			this.UE = 4753.0;
			T.HB = 3348.0;
			T.JB = 2277.0;
			T.MB = 4887.0;
			T.NB = 8235.0;
			T.QB = 4887.0;
			T.DC = 1637.0;
			T.EC = 10000.0;

			this.RE.A = 29919.0;
            this.RE.B = 4019.0;
			this.RE.C = 1138.0;

			SE.A = 60.0;
			SE.B = 200.0;
			SE.C = 5000.0;
		}

		/// <summary>
		/// Fixed amounts used by DP. BasicAmount is multiplied by AU. SpouseBaseAmount and the two
		/// max amounts bound the spouse and dependant credits. UnitAmount prices each counted unit,
		/// and ThresholdCap caps the 3 percent figure.
		/// </summary>
		private static double BasicAmount = 8231.0;
		private static double SpouseBaseAmount = 7688.0;
		private static double SpouseMaxAmount = 6989.0;
		private static double DependantMaxAmount = 6989.0;
		private static double UnitAmount = 100.0;
		private static double ThresholdCap = 1637.0;

		/// <summary>
		/// Clears every value the form writes and the JSC row at index K; ES.RT runs only when that
		/// row exists.
		/// </summary>
		public override void YN()
		{
			V.SC = 0.0;
			V.VE = 0.0;
			V.PF = 0.0;
			V.OF = 0.0;
			V.QF = 0.0;
			V.VF = 0.0;
			V.QE = "";
			U.AB = 0.0;
			U.DB = 0.0;
			U.EB = 0.0;
			U.PB = 0.0;
			U.QB = 0.0;
			U.TB = 0.0;
			U.DC = 0.0;
			U.EC = 0.0;
			U.HC = 0.0;
			U.IC = 0.0;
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
				string result = HDD.B(379);

				return result;
			}
		}

		protected override string NN
		{
			get
			{
				string result = HDD.B(1150048);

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
				return 0.21;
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
				return 0.0885;
			}
		}

		protected override double PO
		{
			get
			{
				return 0.077;
			}
		}

		protected override double QO
		{
			get
			{
				return V.ME;
			}
		}

		protected override double RO
		{
			get
			{
				return V.UF;
			}
		}

		protected override StringCollection IN
		{
			get
			{
				// Extends the base messages with one more when IR finds the flag on V set and NQ
				// accepts V.RF.
				StringCollection stringCollection = base.IN;

				if (this.IR(this.V, HDD.B(32576)))
				{
					if (this.NQ(V.RF))
					{
						stringCollection.Add(VZB.H(TZB.HK));
					}
				}

				return stringCollection;
			}
		}

		protected override StringCollection JN
		{
			get
			{
				StringCollection stringCollection = new StringCollection();

				if (this.HR)
				{
					// Adds one message when HR is set, the flag on Y is clear and V.SE is
					// positive, and another when UZ is set and V.BC is zero.
					if (!this.IR(this.Y, HDD.B(19400)) && V.SE > 0.0)
					{
						stringCollection.Add(VZB.I(TZB.OF, HDD.B(26003)));
					}
				}

				if (this.UZ)
				{
					if (V.BC == 0)
					{
						stringCollection.Add(VZB.J(TZB.PF, HDD.B(26003), HDD.B(773162)));
					}
				}

				return stringCollection;
			}
		}

		protected override bool KN
		{
			get
			{
				return this.IR(V, HDD.B(25552));
			}
		}

		public override void UN(bool A)
		{
			if (A)
			{
				V.QE = HDD.B(489);
				return;
			}

			V.QE = HDD.B(297);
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

		protected override double RP()
		{
			double sum = 0.0;
			for (int i = 9; i < 21; i++)
			{
				sum += this.IQ(HDD.B(15518), HDD.B(1676) + Convert.ToString(i));
			}
			sum += V.OC;
			double total = sum;
			total += this.IQ(HDD.B(2883), HDD.B(11464));
			return total + this.M.QB;
		}

		/// <summary>
		/// Has the same effect as UN: stores one of two fixed strings in V.QE.
		/// </summary>
		public override void XN(bool A)
		{
			if (A)
			{
				V.QE = HDD.B(489);
				return;
			}

			V.QE = HDD.B(297);
		}

		protected override double SP
		{
			get
			{
				// The multiplier equals 1 divided by 0.0879, the rate DP applies to the lowest
				// bracket.
				double result = ES.GR(this.V.RD, 11.376564277588168);

				return result;
			}
		}

		/// <summary>
		/// Adds 500 for each dependant row that UB() does not exclude, whose E holds eight
		/// characters and whose first four, read as a year, are within 18 of ZJC.B: a difference of
		/// 18 adds 500, while 19 adds nothing. Non-digit characters there make Convert.ToInt32
		/// throw a FormatException.
		/// </summary>
		private double ChildAmount
		{
			get
			{
				double total = 0.0;
				foreach (DataRow dataRow in this.HED.B(this.J.JD).Rows)
				{
					KQC dependant = dataRow as KQC;
					if (!dependant.UB())
					{
						if (dependant.E.Length == 8)
						{
							int birthYear = Convert.ToInt32(dependant.E.Substring(0, 4));
							if (ZJC.B - birthYear <= 18)
							{
								total += 500.0;
							}
						}
					}
				}
				return total;
			}
		}

		protected override void DP()
		{
			this.QP();

			XRC row = this.RDD.B(this.J.JD).Rows[this.K] as XRC;
			if (row == null)
			{
				return;
			}

			// Zeroes eighteen cells before the row is rebuilt, skipping j equal to 5.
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

			// Thresholds M, T, Z and GB, with the base tax carried into each higher bracket.
			row.M = 29590.0;
			row.P = 2601.0;
			row.T = 59180.0;
			row.W = 7025.0;
			row.Z = 93000.0; 
			row.CB = 12662.0;
			row.GB = 150000.0;
			row.JB = 22637.0;

			float factor = this.AU;
			// The basic and TB amounts are multiplied by AU directly, while the later credits go
			// through ES.GR.
			row.SB = BasicAmount * factor;
			double amount = 0.0;
			row.C = this.IQ(HDD.B(1111), HDD.B(11162));
			row.TB = this.IQ(HDD.B(19604), HDD.B(25244)) * factor;
			amount = this.AR(HDD.B(19604), HDD.B(25265));
			// The dependant amount is capped at 6,989 before scaling.
			row.ZB = amount > DependantMaxAmount ? DependantMaxAmount : amount;
			row.ZB = ES.GR(row.ZB, factor);
			row.AC = ES.GR(this.AR(HDD.B(19604), HDD.B(25286)), factor);
			row.NC = ES.GR(this.AR(HDD.B(19604), HDD.B(25307)), factor);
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
			row.RC = ES.GR(this.IQ(HDD.B(19604), HDD.B(25349)), factor);
			row.JC = this.M.NB;
			row.KC = this.M.OB;
			row.LC = this.M.PB;
			row.MC = this.M.AC;
			if (row.MC > this.RE.C)
			{
				row.MC = this.RE.C;
			}
			row.TC = this.M.EC;
			row.YD = this.N.H;
			row.AE = this.N.I;
			row.UC = this.IQ(HDD.B(2138), HDD.B(5541));
			row.XC = ES.GR(this.IQ(HDD.B(793), HDD.B(771)), factor);
			row.ID = this.IQ(HDD.B(5618), HDD.B(25391));
			row.KD = this.IQ(HDD.B(5618), HDD.B(25406));
			row.WD = this.R.N;
			// Picks one of five brackets by C and leaves the tax in RD. For 100,000 the fourth
			// branch runs: AB is 100,000 minus 93,000, or 7,000, and DB adds the base 12,662 to
			// ES.GR(7,000, 0.175).
			if (row.C <= row.M)
			{
				row.E = row.C;
				row.G = row.E - row.F;
				row.H = ES.GR(row.G, 0.0879);
				row.J = row.H + row.I;
				row.RD = row.J;
			}
			else if (row.C <= row.T && row.C > row.M)
			{
				row.L = row.C;
				row.N = row.L - row.M;
				row.O = ES.GR(row.N, 0.1495);
				row.Q = row.O + row.P;
				row.RD = row.Q;
			}
			else if (row.C <= row.Z && row.C > row.T)
			{
				row.S = row.C;
				row.U = row.S - row.T;
				row.V = ES.GR(row.U, 0.1667);
				row.X = row.V + row.W;
				row.RD = row.X;
			}
			else if (row.C <= row.GB && row.C > row.Z)
			{
				row.Y = row.C;
				row.AB = row.Y - row.Z;
				row.BB = ES.GR(row.AB, 0.175);
				row.DB = row.BB + row.CB;
				row.RD = row.DB;
			}
			else
			{
				row.FB = row.C;
				row.HB = row.FB - row.GB;
				row.IB = ES.GR(row.HB, 0.21);
				row.KB = row.IB + row.JB;
				row.RD = row.KB;
			}
			row.UB = SpouseBaseAmount;
			if (this.HR)
			{
				row.VB = this.Q.PB;
				// The spouse amount is 7,688 less the spouse's PB, floored at zero and capped at
				// 6,989. PB of 500 leaves 7,188, cut to 6,989, while PB of 7,000 leaves 688.
				amount = row.UB - row.VB;
				amount = ((amount < 0.0) ? 0.0 : amount);
				row.WB = amount;
				row.YB = ((amount > SpouseMaxAmount) ? SpouseMaxAmount : amount);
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
			// 3 percent of L.NB capped at ThresholdCap: 60,000 gives 1,800, which is held at
			// 1,637.
			amount = this.L.NB * 0.03;
			row.ZC = ((amount < ThresholdCap) ? amount : ThresholdCap);
			row.BD = this.IQ(HDD.B(19604), HDD.B(25370));
			row.YC = this.IQ(HDD.B(4123), HDD.B(25421));
			row.AD = ES.FR(row.YC, row.ZC);
			row.CD = row.AD + row.BD;
			// BC is set from RZ only when the flag on U is clear and either FC is off or L.NB is
			// below the spouse's PB. BC is never above count. When AC is set, it is also capped by
			// the two digits at position 4 of the text from JQ, which needs at least six
			// characters. Each unit adds 100, so three units give 300 in OC.
			int count = this.RZ(true);
			if (!this.IR(this.U, HDD.B(19415)))
			{
				row.BC = 0;
				if (!this.J.FC || (this.J.FC && this.L.NB < this.Q.PB))
				{
					row.BC = count;
				}
			}
			if (row.BC > count)
			{
				row.BC = count;
			}

			if (this.J.AC)
			{
				string text = this.JQ(HDD.B(437), HDD.B(3619));
				int maxCount = Convert.ToInt32(text.Substring(4, 2));
				if (row.BC > maxCount)
				{
					row.BC = maxCount;
				}
			}
			row.OC = row.BC * UnitAmount;

            // ED totals every credit amount, OC included, and HD applies the lowest rate 0.0879 to
            // it.
            amount = row.SB;
            amount += row.TB;
            amount += row.YB;
            amount += row.ZB;
            amount += row.AC;
            amount += row.OC;
            amount += row.JC;
            amount += row.KC;
            amount += row.LC;
            amount += row.MC;
			amount += this.M.QB;	
			amount += row.NC;
			amount += row.PC;	
			amount += row.RC;	
			amount += row.SC;
			amount += row.TC;	
			amount += row.UC;
			amount += row.HC;	
			amount += row.XC;
			amount += row.CD;
			amount += this.IQ(HDD.B(2883), HDD.B(11464));
			row.ED = amount;	
			row.HD = ES.GR(row.ED, 0.0879);
			row.JD = ES.GR(row.ID, 0.0879);
			row.LD = ES.GR(row.KD, 0.21);
			row.ND = row.JD + row.LD;
			row.VD = (row.PD = row.HD + row.ND);
			row.TD = row.RD + row.SD;
			this.V.XD = ES.QZ(0.0885, 0.077);
			row.ZD = ES.GR(row.YD, 0.575);
			row.BE = ES.GR(row.AE, 0.575);
			row.DE = row.VD + row.XD + row.ZD + row.BE;
			row.EE = ES.FR(row.TD, row.DE);
			if (this.LQ(this.IQ(HDD.B(658), HDD.B(667))))
			{
				row.GE = this.IQ(HDD.B(658), HDD.B(773171));
			}
			else
			{
				row.GE = 0.0;
			}
			row.FE = ES.GR(row.GE, 0.575);
			row.IE = row.EE + row.FE;
			// ComputeCredits runs first with ME at zero, so RW receives UF before ME. It runs
			// again after ME is read from input.
			row.JE = 0.0;
			row.KE = row.IE + row.JE;
			row.ME = 0.0;
			this.ComputeCredits(row);
			this.RW(row.UF);
			row.ME = this.IQ(HDD.B(2237), HDD.B(25492));
			this.ComputeCredits(row);
			if (this.EQ() <= 17)
			{
				this.VW();
			}
			else
			{
				this.O.F = row.UF;
			}
			// VF is set to 500 when it is positive and PQ rejects it against 500. It is zeroed
			// entirely when AC is set, before going to O.DB.
			if (row.VF > 0.0 && !ES.PQ(row.VF, 500.0))
			{
				row.VF = 500.0;
			}

			if (this.J.AC)
			{
				row.VF = 0.0;
			}
			this.O.DB = row.VF;
			this.DU();
		}
		
		/// <summary>
		/// Derives NE, builds the income figure U.M from the spouse's and own amounts, and works
		/// the remaining credits down to UF. Each ES.FR step takes the previous result and the next
		/// deduction, so the order of the steps below is the order of the deductions.
		/// </summary>
		private void ComputeCredits(XRC A)
		{
			A.NE = ES.FR(A.KE, A.ME);

			double netIncome = ES.FR(this.L.NB, GV + this.U.HF);
			this.U.H = ES.FR(this.Q.PB, this.Y.FC + this.Y.ED);
			this.U.I = this.Q.RB + this.Q.TB;
			this.U.J = this.U.H + this.U.I;
			this.U.K = this.Q.QB + this.Q.SB;
			this.U.L = ES.FR(this.U.J, this.U.K);
			this.U.C = netIncome;
			this.U.D = this.L.K + this.L.IB;
			this.U.E = this.U.C + this.U.D;
			this.U.F = this.R.L + this.R.S;
			this.U.G = ES.FR(this.U.E, this.U.F);
			this.U.M = this.U.L + this.U.G;

			// Under 19, when LQ rejects both M.HB and V.ZB, a field is written through J.ZD.
			if (this.EQ() < 19)
			{
				if (!this.LQ(this.M.HB))
				{
					if (!this.LQ(V.ZB))
					{
						this.J.ZD(HDD.B(15518), HDD.B(25552), HDD.B(14152));
					}
				}
			}

			// The flat credit applies only when the flag is set on the row and AC is off. It gives
			// 300 for PE, 300 for SE under HR with the Y flag clear, and 300 for UE under HO,
			// where HO with HR moves SE back to zero. It adds 165 per unit from CO. With PE 300,
			// SE 300 and two units, YE is 300 plus 300 plus 330, or 930.
			if (this.IR(A, HDD.B(25552)) && !this.J.AC)
			{
				A.PE = 300.0;
				if (this.HR && !this.IR(this.Y, HDD.B(19400)))
				{
					A.SE = 300.0;
				}
				else
				{
					A.SE = 0.0;
				}

				if (this.HO)
				{
					A.UE = 300.0;
					if (this.HR)
					{
						A.SE = 0.0;
					}
				}
				else
				{
					A.UE = 0.0;
				}

				int d = CO;
				// A negative CO sets VE to zero only when FC is set; otherwise VE keeps its
				// earlier value.
				if (d >= 0)
				{
					A.VE = d;
				}
				else if (this.J.FC)
				{
					A.VE = 0.0;
				}
				A.WE = A.VE * 165.0;

				A.YE = A.PE + A.SE + A.UE + A.WE;
				A.CF = this.U.M;
				// GF is ES.GR at 0.05 of ES.FR(U.M, 15,000), and IF is ES.FR of YE and GF.
				A.DF = 15000.0;
				A.EF = ES.FR(A.CF, A.DF);
				A.GF = ES.GR(A.EF, 0.05);
				A.IF = ES.FR(A.YE, A.GF);
			}
			else
			{
				A.PE = A.SE = A.UE = A.WE = A.YE = A.CF = A.DF = A.EF = A.GF = A.IF = 0.0;
			}

			A.JF = ES.FR(A.NE, A.IF);
			// KF is ES.GR(ZF, 0.75) capped at 750, and MF is ES.GR(PF, 0.2) capped at 2,000.
			A.KF = ES.GR(A.ZF, 0.75);
			if (A.KF > 750.0)
			{
				A.KF = 750.0;
			}
			A.LF = ES.FR(A.JF, A.KF);
			A.MF = ES.GR(A.PF, 0.2);
			if (A.MF > 2000.0)
			{
				A.MF = 2000.0;
			}
			A.NF = ES.FR(A.LF, A.MF);
			A.QF = ES.FR(A.NF, A.OF);
			// RF is kept only when PQ matches it to 2,500 or 1,250; any other positive value is
			// reset to zero.
			if (A.RF > 0.0 && !ES.PQ(A.RF, 2500.0) && !ES.PQ(A.RF, 1250.0))
			{
				A.RF = 0.0;
			}
			A.SF = ES.FR(A.QF, A.RF);
			A.XF = ES.FR(A.SF, A.WF);
			// Runs after XF and before UF because it writes V.TF, and UF is then taken from XF and
			// A.TF.
			this.UpdateScheduleRow();
			A.UF = ES.FR(A.XF, A.TF);
		}

		/// <summary>
		/// Fills the SRC row at index K: E is C plus D, H is E capped at 17,500 and then at V.SF,
		/// and H becomes V.TF. For E of 20,000 and SF of 12,000, F is 17,500 and H is 12,000.
		/// Unless J.ID is set, L, M and N are cleared when RQ holds for their sum against K.
		/// </summary>
		private void UpdateScheduleRow()
		{
			SRC row = this.AKU.B(this.J.JD).Rows[this.K] as SRC;
			if (row == null)
			{
				return;
			}
			row.E = row.C + row.D;
			row.F = row.E;
			if (row.F > 17500.0)
			{
				row.F = 17500.0;
			}
			row.G = V.SF;
			row.H = row.F;
			if (row.H > row.G)
			{
				row.H = row.G;
			}
			V.TF = row.H;
			row.I = row.E;
			row.J = row.H;
			row.K = ES.FR(row.I, row.J);
			if (!this.J.ID)
			{
				if (ES.RQ(row.L + row.M + row.N, row.K))
				{
					row.L = (row.M = (row.N = 0.0));
				}
			}
			row.O = row.L + row.M + row.N;

			row.Q = ES.FR(row.K, row.O);
		}

		/// <summary>
		/// Left empty, so this form writes nothing through EP.
		/// </summary>
		protected override void EP()
		{
		}

		/// <summary>
		/// Handles a change to field A. One name recomputes through DP and returns true. For two
		/// others, when FC is set and B names the flag, the flag's value is written through
		/// J.HC.ZD, V.BC is cleared when the flag is set, and a fixed name is passed to base.VN. A
		/// null B with FC set throws on B.Equals; any other A goes straight to base.VN.
		/// </summary>
		public override bool VN(string A, string B, int C)
		{
			if (A != null)
			{
				if (A == HDD.B(26025))
				{
					this.DP();
					return true;
				}

				if (A == HDD.B(5700) || A == HDD.B(25864))
				{
					if (this.J.FC)
					{
						if (B.Equals(HDD.B(19415)))
						{
							// J.TD is saved and restored so the forced true value covers only
							// these writes.
							bool previous = this.J.TD;
							this.J.TD = true;
							if (this.IR(this.U, HDD.B(19415)))
							{
								this.J.HC.ZD(HDD.B(5700), HDD.B(19415), HDD.B(489));
								if (V.BC != 0)
								{
									V.BC = 0;
								}
								this.J.HC.ZD(HDD.B(15518), HDD.B(28504), 0);
							}
							else
							{
								this.J.HC.ZD(HDD.B(5700), HDD.B(19415), HDD.B(297));
							}
							this.J.TD = previous;
						}
					}
					return base.VN(HDD.B(15518));
				}
			}
			return base.VN(A);
		}
	}
}
