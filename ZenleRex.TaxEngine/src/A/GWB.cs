/*
 * Specializes MN with a second set of constants, rates and input keys. The constructor loads T, ZC
 * and AD and sets BD and CD. MH clears the same 24 MLB fields, gathers amounts scaled by KL,
 * places m.C in one of four ranges and credits the totals at 4 and 45 percent. It then subtracts
 * an input amount and a fixed 500, and either stores m.LE in O.F or calls YN, then NL. NH fills
 * the NLB row from L.MB and P.H and writes O.Y. The ZH override recomputes U.SB from V.XF after
 * the base version runs.
 */
using System;
using static ZenleRex.TaxEngine.TaxDataRep;
using System.Collections.Specialized;

namespace A
{
    public sealed class GWB : MN
    {
        /// <summary>
        /// T.MB, T.NB and T.DC set here are read later in MH for m.NC and the three-percent cap.
        /// </summary>
        public GWB(ZUB A, int B)
            : base(A, B)
        {
            // Read only constants
            T.C = 8520;
            T.E = 31524;
            T.G = 0.15;
            T.K = 11360;
            T.O = 9906;
            BD = 4095;
            T.BB = 18081;
            CD = 4095;
            T.HB = 4095;
            T.JB = 2399;
            T.MB = 11360;
            T.NB = 15455;
            T.QB = 11360;
            T.DC = 1962;
            T.EC = 10000;

            //Z
            ZC.A = 31524;
            ZC.B = 8520;
            ZC.C = 2000;

            //AD
            AD.A = 120;
            AD.B = 400;
            AD.C = 5000;
        }
        /// <summary>
        /// Both amounts are scaled by KL through KJ in MH, for m.SB and m.UB.
        /// </summary>
        private static double BasicAmount = 11360;
        private static double SpouseAmount = 11360;

        /// <summary>
        /// Resets the V and U fields and zeroes the QLB row at K, including q.M. XG and EL run only
        /// when that row exists.
        /// </summary>
        public override void WG()
        {
            V.KE = 0;
            V.OE = "";
            V.BC = 0;

            U.YB = 0;
            U.ZC = 0;
            U.O = "";
            U.P = "";
            U.Q = "";

            QLB q = CXB.B(J.GD).Rows[K] as QLB;
            if (q == null)
            {
                return;
            }

            q.C = q.D = q.E = q.F = q.H = q.I = 0.0;
            q.G = q.J =
                q.K = q.M = 0.0;

            XG = 0;
            EL();
            return;
        }

        public override double XG
        {
            set { V.TC = value; }
            get { return V.TC; }
        }
        public override string MG { get { return PWB.B(104519); } }
        protected override string LG { get { return PWB.B(891163); } }
        protected override double GH { get { return 0.115; } }
        protected override double HH { set { V.QD = value; } }
        protected override double IH { get { return 0.062; } }
        protected override double JH { get { return 0.04; } }

        protected override double KH { get { return V.HE; } }

        protected override double LH { get { return V.LE; } }
        protected override double OH { get { return V.XF; } }

        public override void SG(bool A)
        {
            return;
        }
        /// <summary>
        /// Adds one message only when both the PI lookup and V.MC pass SI.
        /// </summary>
        protected override StringCollection IG
        {
            get
            {
                StringCollection es = base.IG;
                if (SI(PI(PWB.B(104775), PWB.B(104782))))
                {
                    if (SI(V.MC))
                    {
                        es.Add(XM.G(VM.LG));
                    }
                }
                return es;
            }
        }
        /// <summary>
        /// Builds a fresh list instead of extending the base one. The list holds one message only
        /// when JP is true and V.BC is zero.
        /// </summary>
        protected override StringCollection JG
        {
            get
            {
                StringCollection es = new StringCollection();
                if (JP)
                {
                    if (V.BC == 0)
                    {
                        es.Add(XM.I(VM.LF, PWB.B(121880), PWB.B(117366)));
                    }
                }

                return es;
            }
        }

        protected override double QH(int A)
        {
            return J.LE( A, PWB.B(116820), PWB.B(104795));
        }
        protected override double RH(int A)
        {
            return J.LE( A, PWB.B(116820), PWB.B(105159));
        }
        protected override double TH(int A)
        {
            return J.LE( A, PWB.B(105578), PWB.B( 113602 ) );
        }
        protected override double UH(int A)
        {
            return

                J.LE(A, PWB.B(116820), PWB.B(104753)) +
                J.LE(A, PWB.B(116820), PWB.B(105747)) +
                J.LE(A, PWB.B(116820), PWB.B(108058)) +
                J.LE(A, PWB.B(116820), PWB.B(104620)) +
                J.LE(A, PWB.B(116820), PWB.B(105051));
        }

        /// <summary>
        /// Sets A.M before handing the row to the base version: it is looked up for J.WB when B is
        /// true and zero otherwise.
        /// </summary>
        protected override void WH(ZenleRex.TaxEngine.TaxDataRep.QLB A, bool B)
        {
            if (B)
            {
                int i = J.WB;
                A.M = J.LE(i, PWB.B(116820), PWB.B(591893));
                base.WH(A, B);
            }
            else
            {
                
                A.M = 0.0;
                base.WH(A, B);
            }
        }
        protected override double VH { get { return PI(PWB.B(104775), PWB.B(104782)); } }

        protected override double AI()
        {
            double d = 0d;

            // Sums twelve PI values for the suffixes 9 through 20, then adds V.MC.
            for (int i = 9; i < 21; i++)
            {
                d += PI(PWB.B(116820), PWB.B(105538) + Convert.ToString(i));
            }
            d += V.MC;

            return d;
        }

        public override void VG(bool A)
        {
            return;
        }

        protected override double BI
        {
            // The factor 2 / 0.08 is 25.
            get { return KJ(V.PD, 2.0 / 0.08); }
        }

        protected override void CI(PLB A)
        {
            A.F = A.E * AD.A;
            A.G = A.E * 20;
            A.H = A.F + A.G;
            A.J = A.I * AD.B;
            A.K = A.I * 65;
            A.L = A.J + A.K;
        }

        protected override void NH()
        {
            NLB n = EXB.B(J.GD).Rows[K] as NLB;
            if (n == null)
            {
                return;
            }

            n.V = L.MB;
            n.W = P.H;
            n.X = JJ(n.V, n.W);
            
            // n.Y is zero when J.RB holds. Otherwise it is one PI value plus 15 percent of
            // another.
            if (!J.RB)
            {
                n.Y = PI(PWB.B(105578), PWB.B(151047)) + PI(PWB.B(104940), PWB.B(104967)) * 0.15;
            }
            else
            {
                n.Y = 0;
            }

            n.AB = JJ(n.X, n.Y);
            n.BB = n.AB;
            // n.DB is KJ of n.AB at 0.02, capped at 1200.
            n.DB = KJ(n.BB, 0.02);
            if (n.DB > 1200)
            {
                n.DB = 1200;
            }
            n.FB = 60000;
            // The second amount applies only when MJ passes and J.RB is false: n.AB is combined
            // with 60000 through JJ and then with 0.02 through KJ, capped at 255.12. Otherwise all
            // three fields are zero.
            if (MJ(n, PWB.B(122782)))
            {
                if (!J.RB)
                {
                    n.EB = n.AB;
                    n.IB = JJ(n.EB, n.FB);
                    n.MB = KJ(n.IB, 0.02);
                    if (n.MB > 255.12)
                    {
                        n.MB = 255.12;
                    }
                }
                else
                {
                    n.EB = n.IB = n.MB = 0;
                }
            }
            else
            {
                n.EB = n.IB = n.MB = 0;
            }
            n.OB = n.DB + n.MB;
            // ZH is called after n.OB is known and before the remaining lines read V.IE and n.SB.
            ZH();
            n.VB = n.OB;
            n.UB = V.IE;
            n.WB = JJ(n.UB, n.VB);
            // n.XB is n.SB limited to n.WB. n.GC is n.YB capped first at 30000 and then at the
            // room n.FC left after n.DC. n.HC adds the three parts and goes to O.Y.
            n.XB = n.SB;
            if (n.XB > n.WB)
            {
                n.XB = n.WB;
            }
            n.CC = n.WB;
            n.DC = n.XB;
            n.FC = JJ(n.CC, n.DC);
            if (n.YB > 30000)
            {
                n.YB = 30000;
            }
            n.GC = n.YB;
            if (n.GC > n.FC)
            {
                n.GC = n.FC;
            }
            n.HC = n.OB + n.XB + n.GC;
            O.Y = n.HC;

        }

        protected override void MH()
        {
            // ZH runs before the row lookup, so it runs even when the row at K is missing.
            ZH();
            MLB m = DXB.B(J.GD).Rows[K] as MLB;
            if (m == null)
            {
                return;
            }
            for (int i = 2; i <= 5;i++ )
            {
                for (int j = 2; j < 9; j++)
                {
                    if (j != 5)
                    {
                        m[PWB.B(105538) + i + PWB.B(113599) + j] = 0d;
                    }
                }
            }

            double d = 0.0;
                float f;

            m.C = P.BB;

            // Using Constants
            m.M = 37885;
            m.P = 1515;
            m.T = 75769; 
            m.W = 4167;
            m.Z = 123184;
            m.CB = 8435;
            f = KL;
            m.SB = KJ( BasicAmount, f );
            m.TB = KJ( PI(PWB.B(117321), PWB.B(117388)), f );
            m.ZB = KJ( T.M, f );
            m.AC = KJ( GJ(PWB.B(117321), PWB.B(117430)), f);
            m.LC = KJ( GJ( PWB.B(117321), PWB.B( 117451 ) ), f );
            // For LI() under 18, a positive entered amount plus T.MB is capped at T.NB; for
            // example, 2000 gives 13360, while 5000 is cut to 15455. Otherwise m.NC is T.MB when
            // M.YB is positive. KJ with f is applied afterwards in both cases.
            if (LI() < 18)
            {
                d = PI(PWB.B(117321), PWB.B(117472));
                if (d > 0)
                {
                    d += T.MB;
                    m.NC = d > T.NB ? T.NB : d;
                }
                else
                {
                    m.NC = 0;
                }
            }
            else
            {
                if (M.YB > 0)
                {
                    m.NC = T.MB;
                }
                else
                {
                    m.NC = 0;
                }
            }
            m.NC = KJ(m.NC, f);
            m.PC = KJ( GJ( PWB.B(117321), PWB.B(117493 ) ), f);
            m.HC = M.MB;
            m.IC = M.NB;
            m.JC = M.OB;
            m.KC = M.WB;
            // m.KC is capped at ZC.C, which is 2000.
            if (m.KC > ZC.C)
            {
                m.KC = ZC.C;
            }
            m.RC = M.AC;
            m.SC = PI(PWB.B(105871), PWB.B(108196));
            m.VC = KJ(PI(PWB.B(104775), PWB.B(104753)), f);
            m.GD = PI(PWB.B(108271), PWB.B(117514));
            m.ID = PI(PWB.B(108271), PWB.B(117529));

            // The first three ranges multiply directly and the top range uses KJ. Each base
            // matches the ranges below it: 37885 × 0.04 ≈ 1515, 1515 + 37884 × 0.07 ≈ 4167, and
            // 4167 + 47415 × 0.09 ≈ 8435.
            if (m.C <= m.M)
            {
                m.E = m.C;
                m.G = m.E - m.F;
                m.H = m.G * 0.04;
                m.J = m.H + m.I;
                m.PD = m.J;
            }
            else if (m.C <= m.T)
            {
                m.L = m.C;
                m.N = m.L - m.M;
                m.O = m.N * 0.07;
                m.Q = m.O + m.P;
                m.PD = m.Q;
            }
            else if (m.C <= m.Z)
            {
                m.S = m.C;
                m.U = m.S - m.T;
                m.V = m.U * 0.09;
                m.X = m.V + m.W;
                m.PD = m.X;
            }
            else
            {
                m.Y = m.C;
                m.AB = m.Y - m.Z;
                m.BB = KJ( m.AB, 0.115 );
                m.DB = m.BB + m.CB;
                m.PD = m.DB;
            }

            m.UB = KJ( SpouseAmount, f );
            // When LJ holds, m.YB is SpouseAmount reduced by Q.MB through JJ; otherwise it is
            // zero. After that, only the larger of m.ZB and m.YB is kept.
            if (LJ)
            {
                m.VB = Q.MB;
                m.WB =
                    m.YB = JJ(m.UB, m.VB);
            }
            else
            {
                m.YB =
                    m.VB = 0;
            }
            if( m.ZB > m.YB )
            {
                m.YB = 0;
            }
            else
            {
                m.ZB = 0;
            }
            d = L.MB * 0.03;
            m.XC = d < T.DC ? d : T.DC;
            m.WC = PI(PWB.B(113809), PWB.B(117565));
            m.YC = JJ(m.WC, m.XC);
            m.ZC = PI(PWB.B(117321), PWB.B(117544));
            m.AD = m.YC + m.ZC;

            // GP(false) is called just before m.BC is read. m.MC is m.BC times 1200, so an m.BC of
            // 2 gives 2400.
            GP( false );
            m.MC = m.BC * 1200;

            d = m.SB;
            d += m.TB;
            d += m.YB;
            d += m.ZB;
            d += m.AC;
            d += m.MC;
            d += m.HC;
            d += m.IC;
            d += m.JC;
            d += m.KC;
            d += m.LC;
            d += m.NC;
            d += m.PC;
            d += m.RC;
            d += m.SC;
            d += m.TC;
            d += m.VC;
            d += m.AD;
            m.CD = d;

            // The summed amounts are credited at 4 percent. m.HD also uses 4 percent, and m.JD
            // uses KJ with 0.115, the top-range rate.
            m.FD = d * 0.04;
            m.HD = m.GD * 0.04;
            m.JD = KJ( m.ID, 0.115 );
            m.LD = m.HD + m.JD;
            m.ND = m.FD + m.LD;
            m.RD = m.QD + m.PD;
            m.TD = m.ND;
            m.WD = N.H;
            m.YD = N.I;
            m.VD = FP(0.062, 0.04);
            // The two N amounts and m.EE are credited at 45 percent.
            m.XD = m.WD * 0.45;
            m.ZD = m.YD * 0.45;
            m.BE = m.TD + m.VD + m.XD + m.ZD;
            m.CE = JJ(m.RD, m.BE);
            if (SI(PI( PWB.B(104696), PWB.B( 104705 ) )))
            {
                m.EE = PI(PWB.B(104696), PWB.B(117580));
            }
            else
            {
                m.EE = 0;
            }
            m.DE = m.EE * 0.45;
            m.GE = m.CE + m.DE;
            // VN receives m.GE before the input reduction and the 500 amount are taken off.
            VN(m.GE);
            m.HE = PI(PWB.B(106133), PWB.B(117589));
            m.IE = JJ(m.GE, m.HE);
            // m.KE is 500 only when MJ passes and J.RB is false.
            if (MJ(m, PWB.B(117375)))
            {
                if (!J.RB)
                {
                    m.KE = 500;
                }
                else
                {
                    m.KE = 0;
                }
            }
            else
            {
                m.KE = 0;
            }
            m.LE = JJ(m.IE, m.KE);

            if (LI() <= 17)
            {
                YN();
            }
            else
            {
                O.F = m.LE;
            }
            NL();
        }

        /// <summary>
        /// After the base version, U.SB is V.XF up to 100, 500 above 900, and in between 100 plus
        /// half the excess over 100, with the steps stored in T.TC through T.YC. For example, V.XF
        /// = 500 gives 200 + 100 = 300. At 900 the middle formula also gives 500, so the ranges
        /// meet without a jump.
        /// </summary>
        protected override void ZH()
        {
            base.ZH();
            if (V.XF <= 100)
            {
                U.SB = V.XF;
            }
            else if (V.XF > 900)
            {
                U.SB = 500;
            }
            else
            {
                T.TC = V.XF;
                T.UC = 100;
                T.VC = T.TC - T.UC;
                T.WC = T.VC / 2;
                T.XC = 100;
                U.SB = T.YC = T.WC + T.XC;
            }
        }


    }
}
