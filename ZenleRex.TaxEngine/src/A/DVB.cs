/*
 * Specializes the ES calculation with fixed amounts and rates set in the constructor, plus
 * overrides that return constants or read V and J. DP fills an XRC row: it picks one of four rate
 * tiers for C, builds a second total from 4% of many amounts, combines the two through FR, and
 * then stores NE in O.F or calls VW. EP fills a YRC row and writes its KC to O.DB. For one key, VN
 * runs ComputeCreditSchedule, which sets U.IC, and then runs DP.
 */
using A;
using static ZenleRex.TaxEngine.TaxDataRep;
using System;
using System.Collections.Specialized;

namespace A
{
	public sealed class DVB : ES
	{
		/// <summary>
		/// DP passes this with AU to GR to get XRC.SB; T.K, T.MB and T.QB hold the same value
		/// separately.
		/// </summary>
		private static double BasicPersonalAmount = 11714.0;

		private static double SpouseAmountBase = 11714.0;

		/// <summary>
		/// DP later reads T.MB, T.NB, T.DC and RE.C, and TP multiplies by SE.A and SE.B.
		/// </summary>
		public DVB(ZJC A, int B) : base(A, B)
		{
			T.C = 8786.0;
			T.E = 32506.0;
			T.G = 0.15;
			T.K = 11714.0;
			T.O = 10215.0;
			this.TE = 4223.0;
			T.BB = 18645.0;
			this.UE = 4223.0;
			T.HB = 4223.0;
			T.JB = 2473.0;
			T.MB = 11714.0;
			T.NB = 15937.0;
			T.QB = 11714.0;
			T.DC = 2024.0;
			T.EC = 10000.0;
			this.RE.A = 32506.0;
			this.RE.B = 8786.0;
			this.RE.C = 2000.0;
			this.SE.A = 120.0;
			this.SE.B = 400.0;
			this.SE.C = 5000.0;
		}

		/// <summary>
		/// If the row at K is not a JSC, it returns after clearing V and U, so ZN (V.VC) and RT are
		/// reached only when the row exists.
		/// </summary>
		public override void YN()
		{
			V.ME = 0.0;
			V.QE = "";
			V.BC = 0;
			U.ZB = 0.0;
			U.AD = 0.0;
			U.P = "";
			U.Q = "";
			U.R = "";
			JSC jSC = this.QDD.B(this.J.JD).Rows[this.K] as JSC;
			if (jSC == null)
			{
				return;
			}
			jSC.C = 0.0;
			jSC.D = 0.0;
			jSC.E = 0.0;
			jSC.F = 0.0;
			jSC.H = 0.0;
			jSC.I = 0.0;
			jSC.G = 0.0;
			jSC.J = 0.0;
			jSC.K = 0.0;
			jSC.M = 0.0;
			this.ZN = 0.0;
			this.RT();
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
				return HDD.B(419);
			}
		}

		protected override string NN
		{
			get
			{
				return HDD.B(773135);
			}
		}

		protected override double MO
		{
			get
			{
				return 0.115;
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
				return 0.061;
			}
		}

		protected override double PO
		{
			get
			{
				return 0.04;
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
				return V.NE;
			}
		}

		protected override double FP
		{
			get
			{
				return V.ZF;
			}
		}

		public override void UN(bool A)
		{
		}

		/// <summary>
		/// Adds TZB.QG when the MP source value and V.OC both pass LQ, and adds TZB.IK when U.IC
		/// passes LQ but none of the six R members does.
		/// </summary>
		protected override StringCollection IN
		{
			get
			{
				StringCollection iN = base.IN;
				if (this.LQ(this.IQ(HDD.B(793), HDD.B(800))) && this.LQ(V.OC))
				{
					iN.Add(VZB.H(TZB.QG));
				}
                if (this.LQ(this.U.IC) && (!this.LQ(this.R.R) && !this.LQ(this.R.CB) && !this.LQ(this.R.GB) && !this.LQ(this.R.IB) && !this.LQ(this.R.KB))
                    && !this.LQ(this.R.NB))
                {
                    iN.Add(VZB.H(TZB.IK));
                }
				return iN;
			}
		}

		protected override StringCollection JN
		{
			get
			{
				StringCollection stringCollection = new StringCollection();
				// At most one message, added only when UZ is set and V.BC is zero; VN can set V.BC
				// to zero.
				if (this.UZ && V.BC == 0)
				{
                    stringCollection.Add(VZB.J(TZB.PF, HDD.B(26062), HDD.B(773162)));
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

		protected override void NP(JSC A, bool B)
		{
			// A.M comes from J.PE at J.GC rather than at a passed index, and base NP runs after
			// A.M is set in both branches.
			if (B)
			{
				int gC = this.J.GC;
				A.M = this.J.PE(gC, HDD.B(15518), HDD.B(49768));
				base.NP(A, B);
				return;
			}
			A.M = 0.0;
			base.NP(A, B);
		}

		protected override double MP
		{
			get
			{
                return this.IQ(HDD.B(793), HDD.B(800));
			}
		}

		protected override double RP()
		{
			double num = 0.0;
			for (int i = 9; i < 21; i++)
			{
                num += this.IQ(HDD.B(15518), HDD.B(1676) + Convert.ToString(i));
			}
			return num + V.OC + this.IQ(HDD.B(2883), HDD.B(11464)) + this.M.QB;
		}

		public override void XN(bool A)
		{
		}

		protected override double SP
		{
			get
			{
                return this.GR(V.RD, 25.0);
			}
		}

		protected override void TP(ISC A)
		{
			A.F = A.E * this.SE.A;
			A.G = A.E * 20.0;
			A.H = A.F + A.G;
			A.J = A.I * this.SE.B;
			A.K = A.I * 65.0;
			A.L = A.J + A.K;
		}

		/// <summary>
		/// Returns unchanged if the row is not a YRC; QP runs after PB is set and before V.KE is
		/// read.
		/// </summary>
		protected override void EP()
		{
			YRC yRC = this.SDD.B(this.J.JD).Rows[this.K] as YRC;
			if (yRC == null)
			{
				return;
			}
			yRC.W = this.L.NB;
			yRC.X = this.P.H;
			yRC.Y = this.FR(yRC.W, yRC.X);
            yRC.Z = ((!this.J.AC) ? (this.IQ(HDD.B(1111), HDD.B(68534)) + this.IQ(HDD.B(1071), HDD.B(1098)) * 0.15) : 0.0);
			yRC.BB = this.FR(yRC.Y, yRC.Z);
			yRC.CB = yRC.BB;
			yRC.EB = this.GR(yRC.CB, 0.02);
			if (yRC.EB > 1200.0)
			{
				yRC.EB = 1200.0;
			}
			yRC.GB = 60000.0;
            // NB is filled only when the IR flag is set and J.AC is false, and is capped at
            // 255.12; otherwise PB equals EB.
            if (this.IR(yRC, HDD.B(27166)) && !this.J.AC)
            {
                yRC.FB = yRC.BB;
                yRC.JB = this.FR(yRC.FB, yRC.GB);
                yRC.NB = this.GR(yRC.JB, 0.02);
                if (yRC.NB > 255.12)
                {
                    yRC.NB = 255.12;
                }
            }
            else
            {
			    yRC.FB = (yRC.JB = (yRC.NB = 0.0));
            }
			yRC.PB = yRC.EB + yRC.NB;
			this.QP();
			yRC.WB = yRC.PB;
			yRC.VB = V.KE;
			yRC.XB = this.FR(yRC.VB, yRC.WB);
			yRC.YB = yRC.TB;
			if (yRC.YB > yRC.XB)
			{
				yRC.YB = yRC.XB;
			}
			yRC.DC = yRC.XB;
			yRC.EC = yRC.YB;
			yRC.GC = this.FR(yRC.DC, yRC.EC);
			if (yRC.ZB > 30000.0)
			{
			    yRC.ZB = 30000.0;
			}
			yRC.HC = yRC.ZB;
			if (yRC.HC > yRC.GC)
			{
				yRC.HC = yRC.GC;
			}
			yRC.KC = yRC.IC + yRC.PB + yRC.YB + yRC.HC;
			this.O.DB = yRC.KC;
		}

		/// <summary>
		/// QP runs first even when the row is missing; later steps read cells set earlier, so the
		/// order of the steps matters.
		/// </summary>
		protected override void DP()
		{
			this.QP();
			XRC xRC = this.RDD.B(this.J.JD).Rows[this.K] as XRC;
			if (xRC == null)
			{
				return;
			}
			for (int i = 2; i <= 5; i++)
			{
				for (int j = 2; j < 9; j++)
				{
					if (j != 5)
					{
						xRC[HDD.B(1676) + i + HDD.B(11159) + j] = 0.0;
					}
				}
			}
			double num = 0.0;
			xRC.C = this.P.BB;
			// Each base is about the running total at the start of its tier: 39065 × 0.04 ≈ 1563,
			// 1563 + 39065 × 0.07 ≈ 4297, 4297 + 48891 × 0.09 ≈ 8697.
			xRC.M = 39065.0;
			xRC.P = 1563.0;
			xRC.T = 78130.0;
			xRC.W = 4297.0;
			xRC.Z = 127021.0;
			xRC.CB = 8697.0;
			float aU = this.AU;
			xRC.SB = this.GR(BasicPersonalAmount, aU);
			xRC.TB = this.GR(this.IQ(HDD.B(19604), HDD.B(25244)), aU);
			xRC.ZB = this.GR(this.T.M, aU);
			xRC.AC = this.GR(this.AR(HDD.B(19604), HDD.B(25286)), aU);
			xRC.NC = this.GR(this.AR(HDD.B(19604), HDD.B(25307)), aU);
			// Under 18, PC is the IQ value plus T.MB capped at T.NB before the GR scaling (2000
			// gives 13714, 5000 gives 15937), or 0 if that value is not positive.
			if (this.EQ() < 18)
			{
				num = this.IQ(HDD.B(19604), HDD.B(25328));
				if (num > 0.0)
				{
					num += this.T.MB;
					xRC.PC = ((num <= this.T.NB) ? num : this.T.NB);
				}
				else
				{
					xRC.PC = 0.0;
				}
			}
			else
			{
				if (this.M.CC > 0.0)
				{
					xRC.PC = this.T.MB;
				}
				else
				{
					xRC.PC = 0.0;
				}
			}
			xRC.PC = this.GR(xRC.PC, aU);
			xRC.RC = this.GR(this.AR(HDD.B(19604), HDD.B(25349)), aU);
			xRC.JC = this.M.NB;
			xRC.KC = this.M.OB;
			xRC.LC = this.M.PB;
			xRC.MC = this.M.AC;
			if (xRC.MC > this.RE.C)
			{
				xRC.MC = this.RE.C;
			}
			xRC.TC = this.M.EC;
            xRC.UC = this.IQ(HDD.B(2138), HDD.B(5541));
            xRC.XC = this.GR(this.IQ(HDD.B(793), HDD.B(771)), aU);
            xRC.ID = this.IQ(HDD.B(5618), HDD.B(25391));
            xRC.KD = this.IQ(HDD.B(5618), HDD.B(25406));
			// Tiers for C: 4% up to M, then 7% over M plus P, 9% over T plus W, and GR with 0.115
			// over Z plus CB. C = 50000 gives N = 10935, O = 765.45, RD = 2328.45.
			if (xRC.C <= xRC.M)
			{
				xRC.E = xRC.C;
				xRC.G = xRC.E - xRC.F;
				xRC.H = xRC.G * 0.04;
				xRC.J = xRC.H + xRC.I;
				xRC.RD = xRC.J;
			}
			else
			{
				if (xRC.C <= xRC.T && xRC.C > xRC.M)
				{
					xRC.L = xRC.C;
					xRC.N = xRC.L - xRC.M;
					xRC.O = xRC.N * 0.07;
					xRC.Q = xRC.O + xRC.P;
					xRC.RD = xRC.Q;
				}
				else
				{
					if (xRC.C <= xRC.Z && xRC.C > xRC.T)
					{
						xRC.S = xRC.C;
						xRC.U = xRC.S - xRC.T;
						xRC.V = xRC.U * 0.09;
						xRC.X = xRC.V + xRC.W;
						xRC.RD = xRC.X;
					}
					else
					{
						xRC.Y = xRC.C;
						xRC.AB = xRC.Y - xRC.Z;
						xRC.BB = this.GR(xRC.AB, 0.115);
						xRC.DB = xRC.BB + xRC.CB;
						xRC.RD = xRC.DB;
					}
				}
			}
			xRC.UB = DVB.SpouseAmountBase;
			if (this.HR)
			{
				xRC.VB = this.Q.PB;
				xRC.WB = (xRC.YB = this.FR(xRC.UB, xRC.VB));
				xRC.YB = this.GR(xRC.WB, aU);
				if (!this.DD)
				{
					xRC.YB = 0.0;
				}
			}
			else
			{
				xRC.YB = (xRC.VB = 0.0);
			}
			// Only one of YB and ZB is kept: ZB when it exceeds YB and M.HB exceeds M.FB,
			// otherwise YB.
			if (xRC.ZB > xRC.YB && this.M.HB > this.M.FB)
			{
				xRC.YB = 0.0;
			}
			else
			{
				xRC.ZB = 0.0;
			}
			// L.NB = 80000 gives 2400, which is capped to T.DC = 2024.
			num = this.L.NB * 0.03;
			xRC.ZC = ((num < this.T.DC) ? num : this.T.DC);
            xRC.YC = this.IQ(HDD.B(4123), HDD.B(25421));
			xRC.AD = this.FR(xRC.YC, xRC.ZC);
            xRC.BD = this.IQ(HDD.B(19604), HDD.B(25370));
			xRC.CD = xRC.AD + xRC.BD;
			int num2 = this.RZ(false);
			// BC is reset from RZ only when the IR check on U fails and J.FC is off or L.NB
			// exceeds Q.PB; it is then capped at RZ, and each unit adds 1200.
			if (!this.IR(this.U, HDD.B(19415)))
			{
				xRC.BC = 0;
				if (!this.J.FC || (this.J.FC && this.L.NB > this.Q.PB))
				{
					xRC.BC = num2;
				}
			}
			if (xRC.BC > num2)
			{
				xRC.BC = num2;
			}
			xRC.OC = xRC.BC * 1200.0;
			num = xRC.SB;
			num += xRC.TB;
			num += xRC.YB;
			num += xRC.ZB;
			num += xRC.AC;
			num += xRC.OC;
			num += xRC.JC;
			num += xRC.KC;
			num += xRC.LC;
			num += this.M.QB;
			num += xRC.MC;
			num += xRC.NC;
			num += xRC.PC;
			num += xRC.RC;
			num += xRC.TC;
			num += xRC.UC;
			num += xRC.HC;
			num += xRC.XC;
			num += xRC.CD;
            num += this.IQ(HDD.B(2883), HDD.B(11464));
			xRC.ED = num;
			xRC.HD = num * 0.04;
			xRC.JD = xRC.ID * 0.04;
			xRC.LD = this.GR(xRC.KD, 0.115);
			xRC.ND = xRC.JD + xRC.LD;
			xRC.PD = xRC.HD + xRC.ND;
			// TD adds SD to the tier result RD; DE collects VD, the QZ result and 45% of YD and
			// AE, and EE is FR of TD and DE.
			xRC.TD = xRC.SD + xRC.RD;
			xRC.VD = xRC.PD;
            xRC.YD = this.N.H;
            xRC.AE = this.N.I;
			xRC.XD = this.QZ(0.061, 0.04);
			xRC.ZD = xRC.YD * 0.45;
			xRC.BE = xRC.AE * 0.45;
			xRC.DE = xRC.VD + xRC.XD + xRC.ZD + xRC.BE;
			xRC.EE = this.FR(xRC.TD, xRC.DE);
            if (this.LQ(this.IQ(HDD.B(658), HDD.B(667))))
			{
                xRC.GE = this.IQ(HDD.B(658), HDD.B(773171));
			}
			else
			{
				xRC.GE = 0.0;
			}
			xRC.FE = xRC.GE * 0.45;
			xRC.IE = xRC.EE + xRC.FE;
			this.RW(xRC.IE);
            xRC.JE = this.IQ(HDD.B(2237), HDD.B(25492));
			xRC.KE = this.FR(xRC.IE, xRC.JE);
			if (this.IR(xRC, HDD.B(25552)) && !this.J.AC)
			{
				xRC.ME = 516.0;
			}
			else
			{
				xRC.ME = 0.0;
			}
			xRC.NE = this.FR(xRC.KE, xRC.ME);
			// When EQ is 17 or less, VW is called instead of storing NE; DU runs in both cases.
			if (this.EQ() <= 17)
			{
				this.VW();
			}
			else
			{
				this.O.F = xRC.NE;
			}
			this.DU();
		}

		/// <summary>
		/// Puts Y in U.IC, which IN tests. Two paths pass G or N through GR with 0.1, add F or M,
		/// then apply FR with J or Q and GR with 0.3 or 0.5; their sum is capped at W, and Y,
		/// copied only when the IR flag is unset, is capped at 20000.
		/// </summary>
		private void ComputeCreditSchedule()
		{
			TRC tRC = this.XUN.B(this.J.JD).Rows[this.K] as TRC;
			if (tRC == null)
			{
				return;
			}
			tRC.H = this.GR(tRC.G, 0.1);
			tRC.I = tRC.F + tRC.H;
			tRC.K = this.FR(tRC.I, tRC.J);
			tRC.L = this.GR(tRC.K, 0.3);
			tRC.O = this.GR(tRC.N, 0.1);
			tRC.P = tRC.M + tRC.O;
			tRC.R = this.FR(tRC.P, tRC.Q);
			tRC.S = this.GR(tRC.R, 0.5);
			tRC.T = tRC.L;
			tRC.U = tRC.S;
			tRC.V = tRC.T + tRC.U;
			tRC.X = tRC.V;
			if (tRC.X > tRC.W)
			{
				tRC.X = tRC.W;
			}
            if (!this.IR(tRC, HDD.B(32796)))
			{
				tRC.Y = tRC.X;
			}
			if (tRC.Y > 20000.0)
			{
				tRC.Y = 20000.0;
			}
			this.U.IC = tRC.Y;
		}

		/// <summary>
		/// U.TB follows V.ZF: unchanged up to 100, 500 above 900, and otherwise 100 plus half the
		/// excess; ZF = 500 gives 300 and ZF = 900 gives 500, meeting the top band.
		/// </summary>
		protected override void QP()
		{
			base.QP();
			if (V.ZF <= 100.0)
			{
				this.U.TB = V.ZF;
				return;
			}
			if (V.ZF > 900.0)
			{
				this.U.TB = 500.0;
				return;
			}
			this.T.TC = V.ZF;
			this.T.UC = 100.0;
			this.T.VC = this.T.TC - this.T.UC;
			this.T.WC = this.T.VC * 0.5;
			this.T.XC = 100.0;
			this.U.TB = (this.T.YC = this.T.WC + this.T.XC);
		}

		/// <summary>
		/// For the first two keys, with J.FC set and B naming one field, it writes one of two
		/// values via J.HC.ZD according to the IR flag on U, clears V.BC when the flag is set, then
		/// calls base VN; a third key runs ComputeCreditSchedule and then DP.
		/// </summary>
		public override bool VN(string A, string B, int C)
		{
			string a;
            if ((a = A) != null)
            {

                if (a == HDD.B(5700) || a == HDD.B(25864))
                {
                    if (this.J.FC)
                    {
                        if (B.Equals(HDD.B(19415)))
                        {
                            // J.TD is forced true only around the ZD writes.
                            bool tD = this.J.TD;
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
                            this.J.TD = tD;
                        }
                    }
                    return base.VN(HDD.B(15518));
                }
                if (a == HDD.B(26084))
                {
                    this.ComputeCreditSchedule();
                    this.DP();
                    return true;
                }
            }
			return base.VN(A);
		}
	}
}
