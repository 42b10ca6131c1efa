/*
 * Computes one specific tax return on top of the ES base class, with every input and output stored
 * in typed table rows. Each row is fetched from a table selected by J.JD at index K, and a method
 * returns without doing anything when that row is missing or has another type. The constructor
 * fills the QE, T, RE and SE parameter groups with fixed values. DP runs a five-bracket rate
 * schedule, gathers credits, computes net tax twice, and then calls EP and DU. VN picks which of
 * these recalculations to run from a key string, so changes to one schedule can re-trigger the
 * others.
 */
using System;

namespace A
{
    public sealed class XZB : ES
    {
        /// <summary>
        /// The fixed amounts are written after base(A, B) has run, so they replace any values the
        /// base constructor set for these fields. Several values are repeated: T.E and RE.A are
        /// both 31413, T.C and RE.B are both 4220, and TE, UE and T.HB are all 4118.
        /// </summary>
        public XZB(ZJC A, int B)
            : base(A, B)
        {
            QE.A = 1150;
            QE.B = 500;
            QE.C = 0;
            QE.D = 0.75;
            QE.E = 0;
            QE.F = 100;

            QE.G = 0.5;
            QE.H = 75;
            QE.I = 550;
            QE.J = 0.3333;
            QE.K = 300;

            T.C = 4220;
            T.E = 31413;
            T.G = 0.15;
            T.K = 10618;
            T.O = 10677;
            TE = 4118;
            T.BB = 18054;
            UE = 4118;
            T.HB = 4118;

            T.JB = 2391;
            T.MB = 7058;
            T.NB = 11176;
            T.QB = 7058;

            T.DC = 1957;
            T.EC = 10000;

            RE.A = 31413;
            RE.B = 4220;
            // RE.C is the cap that DP applies to row.MC.
            RE.C = 1000;

            SE.A = 60;
            SE.B = 200;
            SE.C = 5000;
        }

        /// <summary>
        /// These statics feed DP. BasicPersonalAmount and SpouseAmountBase start the personal and
        /// spouse amounts, and both limits clamp a value before it is passed to GR with the factor
        /// FF.
        /// </summary>
        private static double BasicPersonalAmount = 11000;
        private static double SpouseAmountBase = 10618;
        private static double SpouseAmountLimit = 9653;
        private static double DependantAmountLimit = 9653;

        /// <summary>
        /// Zeroes the listed V and U fields, the three U strings and ZN (which writes V.VC through
        /// the property), then clears nine columns of the JSC row before calling RT. If the row is
        /// missing, RT is never reached.
        /// </summary>
        public override void YN() {
            V.MF = 0;
            V.NF = 0;

            U.NB = 0;
            U.PB = 0;
            U.QB = 0;
            U.VB = 0;
            U.WB = 0;
            U.AD = 0;

            U.P = "";
            U.Q = "";
            U.R = "";

            ZN = 0;

            ZenleRex.TaxEngine.TaxDataRep.JSC row = QDD.B(J.JD).Rows[K] as ZenleRex.TaxEngine.TaxDataRep.JSC;

            if (row == null)
                return;

            row.C = row.D = row.E = row.F = row.H = row.I = 0;
            row.G = row.J = row.K = 0;

            RT();
        }

        protected override bool KN { get { return IR(U, HDD.B(27166)); } }

        /// <summary>
        /// U.O gets HDD.B(489) only when A is true and both J.YB and J.AC are false; every other
        /// combination gives HDD.B(297). XN applies the same rule to U.N.
        /// </summary>
        public override void UN(bool A)
        {
            if (A)
            {
                if (!J.YB)
                {
                    if (!J.AC)
                    {
                        U.O = HDD.B(489);
                        return;
                    }
                }
            }
            U.O = HDD.B(297);
        }

        public override double ZN { 
            get { return V.VC; } 
            set { V.VC = value; } 
        }
        
        public override string ON { 
            get { return HDD.B(414); } 
        }

        protected override string NN { get { return HDD.B(980938); } }
        protected override double FP { get { return V.ZF; } }
        protected override double MO { get { return 0.147; } }
        protected override double NO { set { V.SD = value; } }
        protected override double OO { get { return 0.1083; } }
        protected override double PO { get { return 0.034; } }
        protected override double QO { get { return V.JE; } }
        protected override double RO { get { return V.SF; } }
        protected override double OP { get { return EVB.E; } }

        protected override double HP(int A) { return J.PE(A, HDD.B(15518), HDD.B(813)); }
        protected override double IP(int A) { return J.PE(A, HDD.B(15518), HDD.B(1297)); }
        protected override double KP(int A) { return J.PE(A, HDD.B(1111), HDD.B(11162)); }
        protected override double LP(int A) { return J.PE(A, HDD.B(15518), HDD.B(771)) + J.PE(A, HDD.B(15518), HDD.B(1948)) + J.PE(A, HDD.B(15518), HDD.B(5403)) + J.PE(A, HDD.B(15518), HDD.B(529)) + J.PE(A, HDD.B(15518), HDD.B(25207)) + J.PE(A, HDD.B(15518), HDD.B(913)) + J.PE(A, HDD.B(4123), HDD.B(13466)) + J.PE(A, HDD.B(2883), HDD.B(11464)); }

        /// <summary>
        /// Adds the IQ lookups for the twelve keys ending in 9 through 20, two further single
        /// lookups, and M.QB. DP sums a similar but wider range, 9 through 22, straight from its
        /// row.
        /// </summary>
        protected override double RP()
        {
            double result = 0;
            for (int I = 9; I <= 20; ++I)
                result += IQ(HDD.B(15518), HDD.B(1676) + Convert.ToString(I));
            result += IQ(HDD.B(15518), HDD.B(25207));
            result += IQ(HDD.B(2883), HDD.B(11464));
            result += M.QB;
            return result;
        }

        public override void XN(bool A)
        {
            if (A)
            {
                if (!J.YB)
                {
                    if (!J.AC)
                    { U.N = HDD.B(489); return; }
                }
            }
            U.N = HDD.B(297);
        }

        protected override System.Collections.Specialized.StringCollection IN
        {
            get
            {
                // The extra entry is added to the collection returned by base.IN, and only when
                // the LQ check passes and XQ is false.
                System.Collections.Specialized.StringCollection result = base.IN;
                if (LQ(IQ(HDD.B(25755), HDD.B(706))))
                    if (!XQ)
                        result.Add(VZB.H(TZB.KJ));
                return result;
            }
        }

        protected override double SP
        {
            get { return GR(V.RD, 19.76284584980237); }
        }

        protected override void DP()
        {
            double d;
            ZenleRex.TaxEngine.TaxDataRep.XRC row = RDD.B(J.JD).Rows[K] as ZenleRex.TaxEngine.TaxDataRep.XRC;

            if (row == null)
                return;

            for (int line = 2; line < 7; ++line)
                for (int column = 2; column < 9; ++column)
                    if (column != 5) { row[HDD.B(1676) + line + HDD.B(11159) + column] = 0; }

            // These are the bracket thresholds (M, T, Z, GB) and the fixed amounts carried in from
            // lower brackets (P, W, CB, JB) that the if/else chain below uses.
            row.M = 35859;
            row.T = 71719;
            row.Z = 82342;
            row.GB = 99987;
            row.P = 1814;
            row.W = 4575;
            row.CB = 5690;
            row.JB = 7859;
            float FF;
            FF = AU;
            row.SB = GR(BasicPersonalAmount, FF);
            row.C = IQ(HDD.B(1111), HDD.B(11162));

            // Exactly one branch runs, chosen by row.C. For example, with C = 50000, the value is
            // above M (35859) and at most T (71719), so the second branch runs. It computes N =
            // 50000 − 35859 = 14141, passes that to GR with 0.0770, and adds P (1814). Whichever
            // branch runs writes its result to row.RD.
            if (row.C <= row.M)
            {
                row.E = row.C;
                row.G = row.E - row.F;
                row.H = GR(row.G, 0.0506);
                row.J = row.H + row.I;
                row.RD = row.J;
            }
            else if ((row.C > row.M)
                    && (row.C <= row.T))
            {
                row.L = row.C;
                row.N = row.L - row.M;
                row.O = GR(row.N, 0.0770);
                row.Q = row.O + row.P;
                row.RD = row.Q;
            }
            else if ((row.C > row.T)
                  && (row.C <= row.Z))
            {
                row.S = row.C;
                row.U = row.S - row.T;
                row.V = GR(row.U, 0.1050);
                row.X = row.V + row.W;
                row.RD = row.X;
            }
            else if ((row.C > row.Z)
                   && (row.C <= row.GB))
            {
                row.Y = row.C;
                row.AB = row.Y - row.Z;
                row.BB = GR(row.AB, 0.1229);
                row.DB = row.BB + row.CB;
                row.RD = row.DB;
            }
            else
            {
                row.FB = row.C;
                row.HB = row.FB - row.GB;
                row.IB = GR(row.HB, 0.1470);
                row.KB = row.IB + row.JB;
                row.RD = row.KB;
            }

            row.TB = GR(T.I, FF);
            row.UB = SpouseAmountBase;

            // The spouse amount is SpouseAmountBase reduced through FR by VB. It is clamped to at
            // most 9653 before GR is applied, and it is zeroed when DD is false. When HR is false,
            // both VB and YB are 0.
            if (HR)
            {
                row.VB = IQ(HDD.B(437), HDD.B(11109));
                d = FR(row.UB, row.VB);
                row.YB = d > SpouseAmountLimit ? SpouseAmountLimit : d;
                row.YB = GR(row.YB, FF);

                if (!DD)
                {
                    row.YB = 0;
                }
            }
            else
            {
                row.YB = row.VB = 0;
            }

            d = T.M;
            // Only one of YB and ZB survives. ZB is kept and YB is cleared only when ZB is greater
            // than YB and M.HB exceeds M.FB; in every other case ZB is cleared.
            row.ZB = d > DependantAmountLimit ? DependantAmountLimit : d;
            row.ZB = GR(row.ZB, FF);
            if ((row.ZB > row.YB) && (M.HB > M.FB))
                row.YB = 0;
            else
                row.ZB = 0;

            row.AC = GR(T.S, FF);
            row.JC = IQ(HDD.B(4123), HDD.B(13421));
            row.KC = IQ(HDD.B(4123), HDD.B(13436));
            row.LC = IQ(HDD.B(4123), HDD.B(13451));
            row.MC = IQ(HDD.B(4123), HDD.B(13344));
            row.EC = M.ZB;

            // Caps MC at RE.C, which the constructor sets to 1000.
            if (row.MC > RE.C)
            {
                row.MC = RE.C;
            }

            row.NC = GR(T.FB, FF);

            // When EQ() is under 18, a positive lookup is raised by T.MB and capped at T.NB (7058
            // and 11176 from the constructor). A zero or negative lookup gives 0. For 18 or more,
            // PC is T.MB when M.CC is positive and 0 otherwise.
            if (EQ() <18)
            {
                d = IQ(HDD.B(19604), HDD.B(25328));
                if (d > 0)
                {
                    d = d + (T.MB);
                    row.PC = (d > (T.NB)) ? (T.NB) : d;
                }
                else
                    row.PC = 0;
            }
            else
                if (M.CC > 0)
                row.PC = (T.MB);
            else
                row.PC = 0;

            row.PC = GR(row.PC, FF);

            row.RC = GR(T.YB, FF);
            row.TC = IQ(HDD.B(4123), HDD.B(62965));
            row.UC = IQ(HDD.B(2138), HDD.B(5541));
            row.XC = GR(IQ(HDD.B(793), HDD.B(771)), FF);
            row.YC = IQ(HDD.B(4123), HDD.B(25421));

            // ZC is 3% of the looked-up amount, capped at T.DC. For example, 100000 gives 3000,
            // which is capped to 1957.
            d = IQ(HDD.B(11067), HDD.B(11094)) * 0.03;
            row.ZC = (d > T.DC) ? T.DC : d;

            row.AD = FR(row.YC, row.ZC);
            row.BD = T.CC;
            row.CD = row.AD + row.BD;
            d = 0;

            // Sums the fourteen row cells for suffixes 9 through 22, plus the separately computed
            // amounts, to produce ED.
            for (int I = 9; I <= 22; ++I)
                d += Convert.ToDouble(row[HDD.B(1676) + I]);

            d += row.HC;
            d += row.XC;
            d += M.QB;
            d += row.CD;
            d += row.EC;
            d += IQ(HDD.B(2883), HDD.B(11464));
            row.ED = d;
            row.HD = GR(row.ED, 0.0506);

            row.ID = IQ(HDD.B(5618), HDD.B(25391));
            row.JD = GR(row.ID, 0.0506);
            row.KD = IQ(HDD.B(5618), HDD.B(25406));
            row.LD = GR(row.KD, 0.1470);
            row.ND = row.JD + row.LD;
            row.PD = row.HD + row.ND;

            row.TD = row.RD + row.SD;
            row.VD = row.PD;
            row.XD = QZ(0.1083, 0.034);
            row.YD = N.I;
            row.BE = GR(row.YD, 0.337);
            row.TF = row.RD - row.VD - row.XD;
            row.UF = M.D - M.JD - N.G;
            row.PF = N.H;

            // Guards the division. When UF is zero or negative, ZD is 0 instead of a division by
            // zero or a negative share.
            if (row.UF > 0)
            {
                row.ZD = row.TF / row.UF * row.PF;
            }
            else
            {
                row.ZD = 0;
            }

            row.DE = row.VD + row.XD + row.ZD + row.BE;
            d = row.TD - row.DE;
            // EE is never negative: a shortfall of DE against TD gives 0.
            row.EE = d > 0 ? d : 0;

            if (LQ(IQ(HDD.B(658), HDD.B(667))))
            {
                row.GE = FR(IQ(HDD.B(658), HDD.B(25474)), IQ(HDD.B(658), HDD.B(25483)));
            }
            else
            {
                row.GE = 0;
            }

            row.FE = GR(row.GE, 0.337);
            row.IE = row.EE + row.FE;
            // Net tax is computed twice. The first pass runs with JE = 0 and its SF is handed to
            // RW. Then JE is loaded from a lookup and the pass is repeated, so the final SF
            // includes JE.
            row.JE = 0;

            CalculateNetTax(row);
            RW(row.SF);
            row.JE = IQ(HDD.B(2237), HDD.B(25492));
            CalculateNetTax(row);

            // When EQ() is at most 17, VW runs instead of O.F being set to SF.
            if (EQ() <=17)
            { VW(); }
            else
                O.F = row.SF;

            EP();
            DU();
        }

        /// <summary>
        /// Works down from KE to SF through a chain of FR steps. The reductions taken along the way
        /// are AF (income-tested), half of N.O, T.GC, the combined MF and NF capped at 2000, and
        /// RF. RF comes from CalculateDeductionSchedule, which must run before SF is set.
        /// </summary>
        private void CalculateNetTax(ZenleRex.TaxEngine.TaxDataRep.XRC A)
        {
            A.KE = FR(A.IE, A.JE);

            A.UE = GR(17354, AU);

            // The AF branch applies only when L.NB is below 29542. Otherwise every field in the
            // chain is zeroed, so CF equals FR(KE, 0).
            if (L.NB < 29542)
            {
                A.PE = GR(390, AU);
                A.SE = L.NB;
                A.WE = FR(A.SE, A.UE);
                A.ZE = GR(A.WE, 0.0320);
                A.AF = FR(A.PE, A.ZE);
            }
            else
            {
                A.PE = A.SE = A.WE = A.ZE = A.AF = 0;
            }
            
            A.DF = N.O * 0.5;
            A.CF = FR(A.KE, A.AF);
            A.EF = FR(A.CF, A.DF);
            A.KF = T.GC;
            A.LF = FR(A.EF, A.KF);
            A.OF = A.MF + A.NF;
            
            if(A.OF > 2000)
                A.OF = 2000;
            
            A.QF = FR(A.LF, A.OF);
            CalculateDeductionSchedule();
            A.SF = FR(A.QF, A.RF);
        }

        private bool HasIdentification
        {
            get
            {
                // Returns false only when all three U lookups are empty, Y.FB is not 1, the IR
                // check on Y fails and J.YB is false. Any one of these failing gives true.
                if ((JQ(U, HDD.B(572)).Length == 0)
                 && (JQ(U, HDD.B(583)).Length == 0)
                 && (JQ(U, HDD.B(594)).Length == 0)
                 && !(Y.FB == 1)
                 && !IR(Y, HDD.B(13209))
                 && !J.YB)
                        return false;
                return true;
            }
        }

        protected override void EP()
        {
            ZenleRex.TaxEngine.TaxDataRep.YRC row = SDD.B(J.JD).Rows[K] as ZenleRex.TaxEngine.TaxDataRep.YRC;

            if (row == null)
                return;

            // TB is the sum of three row fields capped at 60000. For example, 40000 + 15000 +
            // 10000 = 65000 becomes 60000.
            row.TB = row.NB + row.PB + row.QB;

            if (row.TB > 60000)
            {
                row.TB = 60000;
            }

            // CalculateCreditSchedule runs before the YB lookups are summed. YB and DC are both
            // written back through ER under their lookup keys.
            CalculateCreditSchedule();
            row.YB = IQ(HDD.B(25755), HDD.B(27315)) + IQ(HDD.B(25755), HDD.B(27326)) + IQ(HDD.B(25755), HDD.B(27337));
            ER(HDD.B(25755), HDD.B(706), row.YB);
            row.ZB = row.XB + row.YB;
            row.DC = row.TB + row.VB + row.ZB;
            ER(HDD.B(1764), HDD.B(34085), row.DC);
        }

        /// <summary>
        /// Each flag checked by IR adds a fixed amount: 1000 and 1000 into G, and 2000, 2500 and
        /// 2500 into R. The row is written back to U.XB at the end.
        /// </summary>
        private void CalculateCreditSchedule()
        {
            ZenleRex.TaxEngine.TaxDataRep.HQC row = RQO.B(J.JD).Rows[K] as ZenleRex.TaxEngine.TaxDataRep.HQC;
            if (row == null)
                return;

            if (IR(row, HDD.B(27202)))
                row.C = 1000;
            else
                row.C = 0;

            if (IR(row, HDD.B(27215)))
                row.E = 1000;
            else
                row.E = 0;

            row.G = row.C + row.E;

            if (IR(row, HDD.B(27228)))
                row.I = 2000;
            else
                row.I = 0;

            if (IR(row, HDD.B(27252)))
                row.K = 2500;
            else
                row.K = 0;

            if (IR(row, HDD.B(27267)))
                row.M = 2500;
            else
                row.M = 0;

            row.N = row.K + row.M;
            row.R = row.I + row.N;

            // The same IR flag controls both S and T. For example, with every flag set, G = 2000
            // and R = 7000, so W = 9000 + U and V is half of that. With this flag clear, S and T
            // are 0 and V is U / 2.
            bool C = IR(row, HDD.B(27241));

            if (C)
                row.S = row.G;
            else
                row.S = 0;

            if (C)
                row.T = row.R;
            else
                row.T = 0;

            row.W = row.S + row.T + row.U;
            row.V = row.W * 0.5;
            row.Z = row.G;
            row.AB = row.R;
            row.BB = row.V;
            row.CB = row.Z + row.AB + row.BB;
            U.XB = row.CB;
        }

        private void CalculateDeductionSchedule()
        {
            ZenleRex.TaxEngine.TaxDataRep.JTC row = SQO.B(J.JD).Rows[K] as ZenleRex.TaxEngine.TaxDataRep.JTC;
            if (row == null)
                return;
            row.D = row.C * 0.20;
            row.E = row.D;
            row.G = row.E + row.F;
            row.H = V.QF;
            row.I = row.G;
            if (row.I > row.H)
                row.I = row.H;
            row.J = row.I;
            V.RF = row.J;
            row.K = row.G;
            row.L = row.J;
            row.M = FR(row.K, row.L);
            row.Q = row.O + row.P;

            if (!J.ID && (row.Q > row.M))
                row.N = row.O = row.P = row.Q = 0;

            row.R = FR(row.M, row.Q);
        }

        /// <summary>
        /// Unrecognized keys go to the base class. The HDD.B(26308) key runs the deduction schedule
        /// and then a full DP, while both other keys run only EP.
        /// </summary>
        public override bool VN(string A)
        {
            if (A == HDD.B(26308))
            {
                CalculateDeductionSchedule();
                DP();
                return true;
            }
            if (A == HDD.B(25755) || A == HDD.B(25740))
            {
                EP();
                return true;
            }
            return base.VN(A);
        }
    }
}
