/*
 * Specializes the shared MN calculation with its own constants, rates and input keys. The
 * constructor loads fixed amounts into the inherited YC, T, ZC and AD tables, and the overrides
 * supply rates and sums read through J.LE and PI. MH fills the MLB row at index K: it places m.C
 * in one of four ranges, gathers credit amounts, computes a net figure twice through ComputeNetTax
 * and then calls NH. NH fills the NLB row and limits each credit line to the room still left,
 * writing O.Y. Both MH and NH call ComputeRefundableCredit, which writes O.M and O.G.
 */
using System;
using static ZenleRex.TaxEngine.TaxDataRep;
using System.Collections.Specialized;

namespace A
{
	public sealed class FWB : MN
	{
		/// <summary>
		/// Values set here go into tables inherited from MN, so they are ready before any override
		/// reads them. T.DC copies the static MedicalExpenseThreshold, so the table entry and the
		/// cap used in MH share one value.
		/// </summary>
		public FWB(ZUB A, int B)
			: base(A, B)
		{
			//I
            YC.A = 1150;
            YC.B = 500;
            YC.C = 0;
            YC.D = 0.75;
            YC.E = 0;
            YC.F = 100;
            YC.G = 0.5;
            YC.H = 75;
            YC.I = 550;
            YC.J = 0.3333;
            YC.K = 300;

            //T
            T.DC = MedicalExpenseThreshold;
            T.EC = 10000;
            T.MB = 7021;
            T.NB = 11116;

            //Z
            ZC.A = 31524;
            ZC.B = 5276;
            ZC.C = 2000;


            //AD
            AD.A = 120;
            AD.B = 400;
            AD.C = 5000;

            V.HC = 0;
		}
        /// <summary>
        /// BasicAmount is passed to KJ together with the value of KL to fill m.SB in MH.
        /// </summary>
        static private double BasicAmount = 9600;
        /// <summary>
        /// Caps three percent of L.MB in MH. With L.MB = 50000, three percent is 1500 and is kept;
        /// with 80000, 2400 is cut to 1962.
        /// </summary>
        static private double MedicalExpenseThreshold = 1962;

        /// <summary>
        /// Resets the V and U inputs, then zeroes the QLB row at K. If the row at K is not a QLB,
        /// the method returns before EL runs.
        /// </summary>
        public override void WG()
        {
            V.CC = 0;
            V.DC = "";

            U.AB = 0;
            U.BB = 0;
            U.LB = 0;
            U.MB = 0;
            U.OB = 0;
            U.PB = 0;
            U.SB = 0;
            U.CC = 0;
            U.DC = 0;
            U.FC = 0;
            U.HC = 0;
            U.ZC = 0;
            U.O = "";
            U.P = "";
            U.Q = "";

            XG = 0;

            QLB q = CXB.B(J.GD).Rows[K] as QLB;
            if (q == null)
            {
                return;
            }

            q.C = q.D = q.E = q.F = q.H = q.I = 0.0;
            q.G = q.J =
                q.K = 0.0;
            EL();
            return;
        }

        /// <summary>
        /// XG is stored in V.XC, so setting XG to 0 in WG clears that field.
        /// </summary>
        public override double XG {
            set{V.XC = value;}
            get{return V.XC;}
        }
	   /// <summary>
	   /// These are the same literals MH uses directly: 0.1276 for the top range, and 0.11 and
	   /// 0.0445 passed to FP.
	   /// </summary>
	   protected override double GH { get { return 0.1276; } }
       protected override double HH { set { V.VD = value; } }
       protected override double IH { get { return 0.11; } }
       protected override double JH { get { return 0.0445; } }

       protected override double KH { get { return V.XE; } }

       protected override double LH{ get{ return V.PF; }}

       protected override double OH{ get{ return V.XF; }}

        public override string MG { get { return PWB.B(104529); } }
		protected override string LG { get { return PWB.B(891127); } }

        /// <summary>
        /// Adds one message to the base list only when both W.N and M.KB pass SI; otherwise the
        /// base list is returned unchanged.
        /// </summary>
        protected override StringCollection IG
        {
            get
            {
                StringCollection es = base.IG;
                if (SI(W.N))
                {
                    if (SI(M.KB))
                    {
                        es.Add(global::A.XM.H(global::A.VM.AH, PWB.B(104529)));
                    }
                }

                return es;
            }
        }

		public override void SG(bool A)
		{
		}

	    protected override double XH
        {
			get
			{
                return RN.G;
			}
		}

        protected override double QH(int A)
        {
            return J.LE(A, PWB.B(116820), PWB.B(104795));
        }
        protected override double RH(int A)
        {
            return J.LE(A, PWB.B(116820), PWB.B(105051));
        }
        protected override double TH(int A)
        {
            return J.LE(A, PWB.B(105578), PWB.B(113602));
        }

        /// <summary>
        /// Sums nine J.LE lookups for entry A, all under the same first key.
        /// </summary>
        protected override double UH(int A)
        {
            return
                J.LE(A, PWB.B(116820), PWB.B(104753)) +
                J.LE(A, PWB.B(116820), PWB.B(105747)) +
                J.LE(A, PWB.B(116820), PWB.B(108058)) +
                J.LE(A, PWB.B(116820), PWB.B(104620)) +
                J.LE(A, PWB.B(116820), PWB.B(104607)) +
                J.LE(A, PWB.B(116820), PWB.B(105791)) +
                J.LE(A, PWB.B(116820), PWB.B(125112)) +
                J.LE(A, PWB.B(116820), PWB.B(121351)) +
                J.LE(A, PWB.B(116820), PWB.B(114418));
        }

        /// <summary>
        /// Adds the PI values for the prefix with 9 through 23 appended (fifteen keys), then one
        /// more PI value and M.KB.
        /// </summary>
        protected override double AI()
        {
            double d = 0d;

            for (int i = 9; i < 24; i++)
            {
                d += PI(PWB.B(116820), PWB.B(105538) + Convert.ToString(i));
            }

            d += PI(PWB.B(116820), PWB.B(125112));
            d += M.KB;

            return d;
        }

        public override void VG(bool A)
        {
            return;
        }

        protected override double BI
        {
            // The factor 50 / 3.52 is about 14.2045.
            get { return KJ(V.TD, 50.0 / 3.52); }
        }

        /// <summary>
        /// Relies on MH having set O.F first. O.F feeds n.X, n.DB and n.VB, so the first credit
        /// block is limited by O.F less n.Y, and the second by O.F less n.Y and n.IB.
        /// </summary>
        protected override void NH()
        {
            NLB n = EXB.B(J.GD).Rows[K] as NLB;
            if (n == null)
            {
                return;
            }

            // When LI() is below 19, a nonzero n.AB is cleared and a message is raised through
            // J.VE.
            if (LI() < 19)
            {
                if (SI(n.AB))
                {
                    n.AB = 0;
                    J.VE(UM.C, VM.Z);
                }
            }

            n.W = T.GC;
            n.X = n.DB = O.F;
            n.Y = n.W;
            // n.Y is T.GC capped at O.F. With T.GC = 3000 and O.F = 2000, n.Y becomes 2000.
            if (n.Y > n.X)
            {
                n.Y = n.X;
            }

            n.CB = n.AB + n.BB;
            n.EB = n.Y;
            n.FB = n.DB - n.EB;
            // n.IB is limited first to the room n.FB and then to 25000. For example, 30000 claimed
            // with 40000 of room gives 25000.
            n.IB = n.CB;
            if (n.IB > n.FB)
            {
                n.IB = n.FB;
            }

            if (n.IB > 25000)
            {
                n.IB = 25000;
            }

            // An n.PB above 1250 is set to zero with a message, not cut down to 1250.
            if (n.PB > 1250)
            {
                n.PB = 0;
                J.YE(UM.C, VM.M, PWB.B(103501), PWB.B(891154));
            }

            n.UB = n.PB + n.SB;
            n.VB = O.F;
            n.WB = n.Y + n.IB;
            n.XB = n.VB - n.WB;
            n.YB = n.UB;
            if (n.YB > n.XB)
            {
                n.YB = n.XB;
            }

            n.JC = n.IB + n.YB + n.HC;
            // Runs after n.JC is set because it copies n.JC into n.FD; n.LC then takes the n.HD
            // that it computed.
            ComputeRefundableCredit();
            n.LC = n.HD;
            n.MC = n.Y + n.JC + n.LC;
            O.Y = n.MC;

            // The unused part of the first block is shared out over n.LB, n.MB and n.OB in that
            // order. A line larger than the remainder is cut to it, and the later lines become
            // zero. For example, with a remainder of 1000, n.LB = 600 and n.MB = 500: n.LB stays,
            // n.MB is cut to 400 and n.OB is zeroed. The split is skipped when J.FD is set.
            double d = n.CB - n.IB;
            n.ZB = d;
            if (!J.FD)
            {
                if (n.LB > d)
                {
                    n.LB = d;
                    n.MB =
                        n.OB = 0;
                }
                else
                {
                    d -= n.LB;
                    if (n.MB > d)
                    {
                        n.MB = d;
                        n.OB = 0;
                    }
                    else
                    {
                        d -= n.MB;
                        if (n.OB > d)
                        {
                            n.OB = d;
                        }
                    }
                }
            }

            // The same ordered split covers n.CC, n.DC and n.FC against the unused part of the
            // second block, with no J.FD check.
            d = n.UB - n.YB;
            n.AC = d;
            if (n.CC > d)
            {
                n.CC = d;
                n.DC =
                    n.FC = 0;
            }
            else
            {
                d -= n.CC;
                if (n.DC > d)
                {
                    n.DC = d;
                    n.FC = 0;
                }
                else
                {
                    d -= n.DC;
                    if (n.FC > d)
                    {
                        n.FC = d;
                    }
                }
            }

            NL();
        }

        /// <summary>
        /// For example, A.E = 2 gives 2 × 120 + 2 × 20 = 280, and A.I = 1 gives 400 + 65 = 465.
        /// </summary>
        protected override void CI(PLB A)
        {
            A.F = A.E * AD.A;
            A.G = A.E * 20;
            A.H = A.F + A.G;
            A.J = A.I * AD.B;
            A.K = A.I * 65;
            A.L = A.J + A.K;
        }

        protected override void MH()
		{
            double d;
            MLB m = DXB.B(J.GD).Rows[K] as MLB;
            if (m == null)
            {
                return;
            }

            ZH();

            // Clears the fields named by the prefix, i from 2 to 5, a separator and j from 2 to 8,
            // skipping j = 5. That resets 24 fields before the recomputation.
            for (int i = 2; i <= 5; i++)
            {
                for (int j = 2; j < 9; j++)
                {
                    if (j != 5)
                    {
                        m[PWB.B(105538) + i + PWB.B(113599) + j] = 0.0;
                    }
                }
            }

            m.C = P.BB;

            // Using Constants
            m.M = 37885;
            m.P = 2667;
            m.T = 75769;
            m.W = 6334;
            m.Z = 123184;
            m.CB = 11759;
            
            // Each range adds the result for the excess over its lower bound to a fixed base, and
            // each base matches the ranges below it. For example, 37885 × 0.0704 ≈ 2667, and 2667
            // + 37884 × 0.0968 ≈ 6334.
            if (m.C <= m.M)
            {
                m.E = m.C;
                m.G = m.E - m.F;
                m.H = KJ(m.G, 0.07040);
                m.J = m.H + m.I;
                m.TD = m.J;
            }
            else if (m.C <= m.T)
            {
                m.L = m.C;
                m.N = m.L - m.M;
                m.O = KJ(m.N, 0.09680);
                m.Q = m.O + m.P;
                m.TD = m.Q;
            }
            else if (m.C <= m.Z)
            {
                m.S = m.C;
                m.U = m.S - m.T;
                m.V = KJ(m.U, 0.11440);
                m.X = m.V + m.W;
                m.TD = m.X;
            }
            else
            {
                m.Y = m.C;
                m.AB = m.Y - m.Z;
                m.BB = KJ(m.AB, 0.12760);
                m.DB = m.BB + m.CB;
                m.TD = m.DB;
            }

            float d1;
            // d1 holds KL so that the same factor scales both m.SB and m.YC.
            d1 = KL;
            m.SB = KJ(BasicAmount, d1);
            m.TB = M.DB;
            m.YB = M.FB;
            m.ZB = M.GB;
            m.AC = M.LB;
            m.HC = M.MB;
            m.IC = M.NB;
            m.JC = M.OB;
            m.KC = M.PB;
            m.LC = M.QB;
            m.EC = M.VB;
            m.NC = m.EC;
            m.PC = M.WB;
            m.RC = M.XB;
            m.SC = M.YB;
            m.TC = M.ZB;
            m.VC = M.AC;
            m.WC = PI(PWB.B(105871), PWB.B(108196));
            m.YC = KJ(PI(PWB.B(104775), PWB.B(104753)), d1);

            // Only the larger of m.ZB and m.YB is kept and the other becomes zero; on a tie, m.ZB
            // is zeroed.
            if (m.ZB > m.YB)
            {
                m.YB = 0;
            }
            else
            {
                m.ZB = 0;
            }
            m.ZC = M.EC;

            d = L.MB * 0.03;
            m.AD = d < MedicalExpenseThreshold ? d : MedicalExpenseThreshold;
            m.CD = JJ(m.ZC, m.AD);
            m.ED = M.LC;
            m.FD = m.CD + m.ED;
            d = 0.0;
            // Adds the nineteen fields named by the prefix with 9 through 27 appended.
            for (int i = 9; i <= 27; i++)
            {
                d += Convert.ToDouble(m[PWB.B(105538) + i]);
            }

            // m.CC takes M.TB when MJ fails or LJ holds. Otherwise an entered m.CC above BH is
            // reset to zero with a message.
            if (!MJ(m, PWB.B(125123)) || LJ)
            {
                m.CC = M.TB;
            }
            else if (m.CC > BH)
            {
                J.VE(UM.C, VM.JH);
                m.CC = 0;
            }
            d += m.CC;
            d += M.KB;
            d += m.FD;
            m.HD = d;
            m.LD = KJ(d, 0.0704);
            m.ND = KJ(PI(PWB.B(108271), PWB.B(117514)), 0.0704);
            m.PD = KJ(PI(PWB.B(108271), PWB.B(117529)), 0.1276);
            m.QD = m.ND + m.PD;
            m.ZD = m.RD = m.LD + m.QD;
            m.XD = m.TD + m.VD;
            m.BE = FP(0.11, 0.0445);
            m.CE = N.H * 0.44;
            m.DE = N.I * 0.44;
            m.GE = m.ZD + m.BE + m.CE + m.DE;
            m.HE = JJ(m.XD, m.GE);
            if (SI(PI(PWB.B(104696), PWB.B(104705))))
            {
                m.EE = PI(PWB.B(104696), PWB.B(117580));
            }
            else
            {
                m.EE = 0.0;
            }
            m.IE = m.EE * 0.44;
            m.KE = m.HE + m.IE;
            m.LE = m.KE;
            m.NE = 6000;
            m.QE = JJ(m.LE, m.NE);
            // This first call reads n.JC before NH refreshes it; NH calls the method again once
            // n.JC is set.
            ComputeRefundableCredit();

            m.UE = m.QE * 0.05;
            m.WE = m.KE + m.UE;
            m.AF = L.MB;
            m.BF = R.K;
            m.CF = JJ(m.AF, m.BF);

            m.HF = 15000;
            // m.EF is 300 and m.GF copies m.CF only when m.CF is under 25000 and either LJ is
            // false or PN is true. Every other case zeroes both.
            if (m.CF < 25000)
            {
                if (!LJ || PN)
                {
                    m.EF = 300;
                    m.GF = m.CF;
                }
                else
                {
                    m.EF = 0;
                    m.GF = 0;
                }
            }
            else
            {
                m.EF = 0;
                m.GF = 0;
            }
            // ComputeNetTax runs first with m.XE at zero and its result goes to VN. It then runs
            // again with m.XE read from input, and that result goes to m.PF.
            m.XE = 0;
            VN(ComputeNetTax(m));
            m.XE = PI(PWB.B( 106133 ), PWB.B( 117589 ));
            m.PF = ComputeNetTax(m);
            // For LI() of 17 or less, YN runs instead of storing m.PF in O.F, so NH uses whatever
            // O.F holds at that point.
            if (LI() <= 17)
            {
                YN();
            }
            else
            {
                O.F = m.PF;
            }

            NH();
		}

        /// <summary>
        /// Reduces A.WE by A.XE through JJ, then builds a further reduction: three percent of A.GF
        /// combined with A.HF, taken through JJ against A.EF. That reduction is capped at 80
        /// percent of A.YE, so a YE of 100 allows at most 80.
        /// </summary>
        private double ComputeNetTax(MLB A)
        {
            A.YE = JJ(A.WE, A.XE);

            A.IF = JJ(A.GF, A.HF);
            A.KF = A.IF * 0.03;
            A.LF = JJ(A.EF, A.KF);

            A.MF = A.YE * 0.8;
            A.OF = A.LF;
            if (A.OF > A.MF)
            {
                A.OF = A.MF;
            }

            return JJ(A.YE, A.OF);
        }

        /// <summary>
        /// Fills the refundable lines only when Q.AH() is false and Q.DC has nonempty text. An
        /// exception in that test leaves the flag false, so every line is zeroed.
        /// </summary>
        private void ComputeRefundableCredit()
        {
            NLB n = EXB.B(J.GD).Rows[K] as NLB;
            if (n == null)
            {
                return;
            }

            bool b = false;

            try
            {
                if (!Q.AH())
                {
                    if (Q.DC.ToString().Length != 0)
                    {
                        b = true;
                    }
                }
            }
            catch (Exception) { }

            if (b)
            {
                if (SI(PI(PWB.B(104696), PWB.B(104705))))
                {
                    n.CD = PI(PWB.B(104696), PWB.B(113931));
                }
                else
                {
                    n.CD = N.L;
                }

                // O.M gets 75 percent of n.CD, and O.G adds 95 percent of the JJ result of V.PF
                // and n.JC.
                n.DD = n.CD * 0.75;
                O.M = n.DD;

                n.ED = V.PF;
                n.FD = n.JC;
                n.GD = JJ(n.ED, n.FD);
                n.HD = n.GD * 0.95;
                n.ID = n.DD + n.HD;
                O.G = n.ID;
            }
            else
            {
                // O.M is cleared on this branch together with the refundable lines.
                O.M =
                n.CD =
                    n.DD =
                    n.ED =
                    n.FD =
                    n.GD =
                    n.HD =
                    n.ID =
                    O.G = 0;
            }

            return;
        }
	}
}
