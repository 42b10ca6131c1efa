/*
 * Computes one return's figures for a form set, using HCD as a subclass of ES that fills shared
 * constants in its constructor and overrides ES members. DP builds the XRC row. It first calls QP,
 * which fills the KSC row and V.OF. It then picks a tax bracket for r3.C, sums credit amounts
 * (keeping a partial total in creditAmountsSubtotal for RP) and runs ApplySurtaxAndReduction twice
 * around RW. EP builds the YRC row from the same QP refresh and ends with CalculateCareAmounts,
 * which writes U.UC and U.VC. IN and JN only read row and field state to build message lists.
 */
using System;
using System.Collections.Specialized;
using System.Data;
using ZenleRex.TaxEngine;
namespace A
{
    public sealed class HCD : ES
    {
        /// <summary>
        /// Assigned only in DP, partway through the credit sum, and read only by RP. It stays at
        /// the double default of 0 until DP has run on this instance.
        /// </summary>
        double creditAmountsSubtotal;
        /// <summary>
        /// These assignments run after the base constructor, so they replace any value ES's
        /// constructor gave the same members. Several numbers repeat elsewhere: 8353, 7594 and 2024
        /// also appear as the static fields below. Changing one copy does not change the other.
        /// </summary>
        public HCD(ZJC A, int B)
            : base(A, B)
        {
            // The QE values define the three tiers read by TieredAmount, and they join without
            // jumps. 372 × 0.75 = 279 (QE.H), then (1240 − 372) × 0.5 + 279 = 713 (QE.K), and
            // (2821 − 1240) × 0.3333 + 713 ≈ 1240 (QE.B, the flat amount above 2821).
            QE.A = 2821;
            QE.B = 1240;
            QE.C = 0.00;
            QE.D = 0.75;
            QE.E = 0;
            QE.F = 372;
            QE.G = 0.5;
            QE.H = 279;
            QE.I = 1240;
            QE.J = 0.3333;
            QE.K = 713;
            T.C = 4366;
            T.E = 32506;
            T.G = 0.15;
            T.K = 8353;
            VE = 7594;
            T.O = 10207;
            TE = 4215;
            T.BB = 18637;
            UE = 4216;
            T.HB = 4214;
            T.JB = 2468;
            T.MB = 7225;
            T.NB = 11439;
            T.QB = 7225;
            T.DC = 2024;
            T.EC = 10911;
            RE.A = 32506;
            RE.B = 4366;
            RE.C = 1237;
            SE.A = 144;
            SE.B = 481;
            SE.C = 6184;
        }
        /// <summary>
        /// BasicAmount feeds r3.SB in DP. The spouse amounts feed r3.UB and the cap on r3.YB.
        /// MedicalThreshold caps r3.ZC, and the surtax thresholds and reductions are read only by
        /// ApplySurtaxAndReduction.
        /// </summary>
        static double BasicAmount = 8943;
        static double SpouseBaseAmount = 8353;
        static double SpouseMaxAmount = 7594;
        static double MedicalThreshold = 2024;
        static double SurtaxFirstThreshold = 4006.00;
        static double SurtaxSecondThreshold = 5127.00;
        static double BasicReduction = 206.00;
        static double ChildReduction = 382.00;
        static double DependantReduction = 382.00;
        /// <summary>
        /// Resets V and U fields to zero or fixed strings, then clears the JSC row at index K. If
        /// that row is not a JSC, the `as` cast yields null and the method returns after the field
        /// resets, leaving the row untouched.
        /// </summary>
        public override void YN()
        {
            V.EC = 0.00;
            V.FC = "";
            V.RE = 0;
            V.TE = 0;
            V.FF = V.HF = V.KF = 0.00;
            U.AB = U.BB = U.CB = U.OB = 0.00;
            U.IB = "06012013";
            U.LB = "06012013";
            U.DC = U.EC = U.JC = 0.00;
            U.VE = U.WE = U.XE = U.YE = "";
            U.ZE = "01012009";
            U.AF = "";
            U.AD = 0.00;
            U.P = U.Q = U.R = "";
            // ZN is backed by V.VC, so this also zeroes V.VC.
            ZN = 0.00;
            TaxDataRep.JSC r05row = QDD.B(J.JD).Rows[K] as TaxDataRep.JSC;
            if (r05row == null)
                return;
            r05row.C = r05row.D = r05row.E = r05row.F = r05row.H = r05row.I = 0.00;
            r05row.G = r05row.J = r05row.K = 0.00;
        }
        public override double ZN { get { return V.VC; } set { V.VC = value; } }
        /// <summary>
        /// When J.ID is false, O.JB is checked against O.HB before O.KB is derived. Either failing
        /// check clears O.JB and reports through J. The second report passes O.HB cast to int,
        /// which truncates any fraction. O.KB is computed in every case.
        /// </summary>
        protected override void EO()
        {
            if (!J.ID)
            {
                if (LQ(O.JB) && NQ(O.HB) && O.GB > 0.00)
                {
                    O.JB = 0.00;
                    J.DF(SZB.C, TZB.U);
                }
                else if (O.JB > O.HB)
                {
                    O.JB = 0.00;
                    J.GF(SZB.C, TZB.M, "", Convert.ToString((int)O.HB));
                }
            }
            O.KB = FR(O.HB, O.JB);
        }
        public override string ON { get { return "1"; } }
        protected override string NN { get { return "1-C"; } }
        protected override double OP { get { return EVB.D; } }
        /// <summary>
        /// Nothing is written unless J.FC is set. A then chooses between the J.PE lookup and zero
        /// for the same "I"/"Q3" cell.
        /// </summary>
        protected override void GP(bool A)
        {
            if (J.FC)
            {
                if (A)
                    ER("I", "Q3", J.PE(J.GC, "", "40"));
                else
                    ER("I", "Q3", 0.00);
            }
        }
        /// <summary>
        /// .1116 is the same rate as the top bracket in DP. OO and PO repeat the 0.064 and 0.045
        /// passed to QZ there, so each pair must change together.
        /// </summary>
        protected override double MO { get { return .1116; } }
        protected override double NO { set { V.SD = value; } }
        protected override double OO { get { return .064; } }
        protected override double PO { get { return .045; } }
        protected override double QO { get { return V.DF; } }
        protected override double RO { get { return V.QF; } }
        protected override double FP { get { return V.ZF; } }
        protected override double HP(int A) { return J.PE(A, "", "B"); }
        protected override double IP(int A) { return J.PE(A, "", "7"); }
        protected override double KP(int A) { return J.PE(A, "/0", "M"); }
        /// <summary>
        /// Adds eight separate J.PE lookups for year A, drawn from the "", "/2" and "/3" groups.
        /// </summary>
        protected override double LP(int A) { return J.PE(A, "", "1") + J.PE(A, "/3", "D") + J.PE(A, "/3", "H") + J.PE(A, "/3", "L") + J.PE(A, "", "E") + J.PE(A, "", "G") + J.PE(A, "/3", "P") + J.PE(A, "/2", "G"); }
        /// <summary>
        /// Returns the credit subtotal from the most recent DP call. It excludes M.EC, UC, HC, XC,
        /// CD and the last IQ term, which DP adds after storing the subtotal.
        /// </summary>
        protected override double RP() { return creditAmountsSubtotal; }
        protected override bool KN { get { return LQ(U.YB); } }
        public override void XN(bool A)
        {
        }
        /// <summary>
        /// Extends the list from base.IN with more messages. Several checks branch on the JQ(U,
        /// "/1") text ("0", "2", "3" or empty) and the JQ(U, "/3") text.
        /// </summary>
        protected override StringCollection IN
        {
            get
            {
                TaxDataRep.URC r30row = BDEB.B(J.JD).Rows[K] as TaxDataRep.URC;
                StringCollection strings = base.IN;
                if (LQ(V.IF))
                {
                    if (NQ(V.GF))
                        strings.Add(VZB.H(TZB.JE));
                }
                if ((J.FC) && ((U.AB != 0) || (U.BB != 0)) && ((J.HC.PE("", "0") != 0) || (J.HC.PE("", "D") != 0)))
                    strings.Add(VZB.H(TZB.LK));
                // The KE and LE messages are considered only when none of the five R fields passes
                // LQ.
                if (!(LQ(R.YB) || LQ(R.AC) || LQ(R.CC) || LQ(R.EC) || LQ(R.GC)))
                {
                    if (LQ(U.VC))
                        strings.Add(VZB.H(TZB.KE));
                    if (LQ(U.UC))
                        strings.Add(VZB.H(TZB.LE));
                }
                if (IR(r30row, "/1"))
                {
                    if (NQ(r30row.K))
                        strings.Add(VZB.H(TZB.PI));
                }
                if (JQ(U, "/1").Equals("0"))
                {
                    if (JQ(U, "/3").Length == 0)
                        strings.Add(VZB.H(TZB.ME));
                }
                if ((JQ(U, "/1").Equals("0") || JQ(U, "/1").Equals("3")) || JQ(U, "/3").Length != 0)
                {
                    if (NQ(U.UC) && NQ(U.VC))
                        strings.Add(VZB.H(TZB.RE));
                }
                // This block and the one at 170 have complementary conditions. A non-empty "/1"
                // value other than "2" checks NQ(U.UC) for NE, and an empty value or "2" checks
                // LQ(U.UC) for OE. The pair at 175 and 183 does the same for U.VC.
                if (JQ(U, "/1").Length != 0)
                {
                    if (!JQ(U, "/1").Equals("2"))
                    {
                        if (NQ(U.UC))
                            strings.Add(VZB.H(TZB.NE));
                    }
                }
                if (JQ(U, "/1").Length == 0 || JQ(U, "/1").Equals("2"))
                {
                    if (LQ(U.UC))
                        strings.Add(VZB.H(TZB.OE));
                }
                if (JQ(U, "/1").Length != 0)
                {
                    if (!JQ(U, "/1").Equals("2"))
                    {
                        if (NQ(U.VC))
                            strings.Add(VZB.H(TZB.PE));
                    }
                }
                if (JQ(U, "/1").Length == 0 || JQ(U, "/1").Equals("2"))
                {
                    if (LQ(U.VC))
                        strings.Add(VZB.H(TZB.QE));
                }
                return strings;
            }
        }
        /// <summary>
        /// Builds a fresh list rather than extending base.JN. QI is added when no "/1", "/2" or
        /// "/3" flag is set on the row but one of H, J, L or N passes LQ. Those are the values EP
        /// does not copy into I, K, M and O in that case.
        /// </summary>
        protected override StringCollection JN
        {
            get
            {
                TaxDataRep.URC r30row = BDEB.B(J.JD).Rows[K] as TaxDataRep.URC;
                StringCollection strings = new StringCollection();
                if (!IR(r30row, "/1") && !IR(r30row, "/2") && !IR(r30row, "/3") &&
                    (LQ(r30row.H) || LQ(r30row.J) || LQ(r30row.L) || LQ(r30row.N))) { strings.Add(VZB.H(TZB.QI)); };
                if (LQ(M.WB))
                {
                    if (NQ(U.OC))
                        strings.Add(VZB.H(TZB.KL));
                }
                return strings;
            }
        }
        /// <summary>
        /// A is one-based, so row A − 1 is updated. Three of the four "/0" amounts are capped at
        /// EVB.L, EVB.M and EVB.N, while the "V" amount is added uncapped. The total goes to column
        /// "J" of the same row.
        /// </summary>
        protected override void IO(int A)
        {
            int r1 = (A - 1);
            double r2 = IQ("/0", "6", r1);
            double r3 = IQ("/0", "9", r1);
            double r4 = IQ("/0", "S", r1);
            double r5 = IQ("/0", "V", r1);
            if (r2 > EVB.L)
                r2 = EVB.L;
            if (r3 > EVB.M)
                r3 = EVB.M;
            if (r4 > EVB.N)
                r4 = EVB.N;
            ER("/0", "J", r1, r2 + r3 + r4 + r5);
        }
        /// <summary>
        /// Picks a tier by comparing A with QE.F, QE.I and QE.A in turn. For example, 800 falls in
        /// the second tier: (800 − 372) × 0.5 + 279 = 493. Any value above 2821 returns the flat
        /// 1240. A negative input uses the first tier and gives a negative result, because QE.C and
        /// QE.E are zero.
        /// </summary>
        double TieredAmount(double A)
        {
            if (A <= QE.F)
                return (A - QE.C) * QE.D + QE.E;
            if (A > QE.F && A <= QE.I)
                return (A - QE.F) * QE.G + QE.H;
            if (A > QE.I && A <= QE.A)
                return (A - QE.I) * QE.J + QE.K;
            return QE.B;
        }
        protected override void DP()
        {
            // QP must run first so that the KSC row and V.OF are refreshed before this row is
            // built.
            QP();
            TaxDataRep.XRC r3 = RDD.B(J.JD).Rows[K] as TaxDataRep.XRC;
            if (r3 == null)
                return;
            // Clears the 18 cells named "/1" + row + column, for rows 2–4 and columns 2–8. Column
            // 5 is skipped.
            for (int cell_row = 2; cell_row < 5; cell_row++)
                for (int cell_column = 2; cell_column < 9; cell_column++)
                    if (cell_column != 5)
                        r3["/1" + cell_row + "" + cell_column] = 0.00;
            double result = 0.00;
            r3.C = IQ("", "");
            // These are the bracket bounds and base amounts. 37106 × 0.0505 ≈ 1874 (P), and 1874 +
            // (74214 − 37106) × 0.0915 ≈ 5269 (W), so the three brackets below meet without gaps.
            r3.M = 37106;
            r3.P = 1874;
            r3.T = 74214;
            r3.W = 5269;
            // AU is read once and reused for every GR call in this method.
            float AU = this.AU;
            r3.SB = GR(BasicAmount, AU);
            r3.TB = GR(T.I, AU);
            r3.ZB = T.M;
            // T.M is capped at VE (7594) before GR is applied.
            if (r3.ZB > VE)
                r3.ZB = VE;
            r3.ZB = GR(r3.ZB, AU);
            r3.AC = GR(AR("0", ""), AU);
            result = M.AC;
            // M.AC is capped at RE.C, so 1500 becomes 1237 and 900 stays 900.
            r3.MC = (result > RE.C) ? RE.C : result;
            r3.NC = GR(AR("0", ""), AU);
            // When EQ() is below 18, a positive IQ value is raised by T.MB and capped at T.NB. For
            // example, 5000 + 7225 = 12225 becomes 11439. Otherwise PC is T.MB when M.CC is
            // positive, and zero if not.
            if ((EQ() < 18))
            {
                result = IQ("0", "");
                if (result > 0.00)
                {
                    result = result + T.MB;
                    r3.PC = (result > T.NB) ? T.NB : result;
                }
                else
                    r3.PC = 0.00;
            }
            else if (M.CC > 0.00)
                r3.PC = T.MB;
            else
                r3.PC = 0.00;
            r3.PC = GR(r3.PC, AU);
            r3.RC = GR(IQ("0", ""), AU);
            r3.UC = IQ("/2", "/0");
            r3.XC = GR(IQ("", ""), AU);
            r3.BD = IQ("0", "");
            // Only the columns of the chosen bracket are written, and RD takes that bracket's
            // total. For example, C = 50000 takes the middle branch with N = 50000 − 37106 = 12894
            // at 0.0915.
            if (r3.C <= r3.M)
            {
                r3.E = r3.C;
                r3.G = r3.E - r3.F;
                r3.H = GR(r3.G, 0.0505);
                r3.J = r3.H + r3.I;
                r3.RD = r3.J;
            }
            else if (r3.C <= r3.T && r3.C > r3.M)
            {
                r3.L = r3.C;
                r3.N = r3.L - r3.M;
                r3.O = GR(r3.N, 0.0915);
                r3.Q = r3.O + r3.P;
                r3.RD = r3.Q;
            }
            else
            {
                r3.S = r3.C;
                r3.U = r3.S - r3.T;
                r3.V = GR(r3.U, 0.1116);
                r3.X = r3.V + r3.W;
                r3.RD = r3.X;
            }
            // YB is filled only when HR is set. The FR result is capped at 7594 before GR, and YB
            // is forced to zero when DD is false.
            r3.UB = SpouseBaseAmount;
            if (HR)
            {
                r3.VB = Q.PB;
                r3.WB = FR(r3.UB, r3.VB);
                r3.YB = GR(r3.WB > SpouseMaxAmount ? SpouseMaxAmount : r3.WB, AU);
                if (!DD)
                    r3.YB = 0.00;
            }
            else
                r3.YB = r3.VB = r3.WB = 0.00;
            // Only one of ZB and YB survives. YB is zeroed when both SQ tests pass, and ZB is
            // zeroed otherwise, even if YB is already zero.
            if (SQ(r3.ZB, r3.YB) && SQ(M.HB, M.FB))
                r3.YB = 0.00;
            else
                r3.ZB = 0.00;
            // 3% of L.NB, capped at 2024. For example, 50000 gives 1500, and 80000 gives 2400,
            // which is cut to 2024.
            result = L.NB * 0.03;
            r3.ZC = (result < MedicalThreshold) ? result : MedicalThreshold;
            bool firstOverLimitAllowed = IR(M, "/9");
            bool secondOverLimitAllowed = IR(M, "/I");
            double _6 = EVB.L;
            double _9 = EVB.M;
            double _S = EVB.N;
            // OC and RC are each capped at EVB.L unless the "/9" or "/I" flag on M allows the full
            // amount. PC and SC are capped at EVB.M, and QC and TC at EVB.N. CD, the AR term and
            // BD are then added uncapped.
            r3.YC = ((M.OC > _6) ? (firstOverLimitAllowed ? M.OC : _6) : ((M.OC > _6) ? _6 : M.OC)) + ((M.RC > _6) ? (secondOverLimitAllowed ? M.RC : _6) : ((M.RC > _6) ? _6 : M.RC));
            r3.YC += ((M.PC > _9) ? _9 : M.PC) + ((M.SC > _9) ? _9 : M.SC);
            r3.YC += ((M.QC > _S) ? _S : M.QC) + ((M.TC > _S) ? _S : M.TC);
            r3.YC += M.CD;
            r3.YC += AR("", "0[");
            r3.YC += M.BD;
            // M.ZC is lowered to the sum when larger, which also changes the shared M row. The
            // subtraction then cannot go below zero unless the sum itself was negative, and the
            // clamp below handles that case.
            if (M.ZC > r3.YC)
                M.ZC = r3.YC;
            r3.YC -= M.ZC;
            if (r3.YC < 0.00)
                r3.YC = 0.00;
            r3.AD = FR(r3.YC, r3.ZC);
            r3.CD = r3.AD + r3.BD;
            // J.TD is forced true only around the NZ calls, and the finally block restores the
            // saved value even if one of them throws.
            bool TD = J.TD;
            J.TD = true;
            try
            {
                // Without the "0I" flag or without HR, the OZ() value goes to NZ, followed by zero
                // when J.FC is set and KW is not. With both, NZ is called only when r3.EC exceeds
                // OZ().
                if (!IR(r3, "0I") || !HR)
                {
                    NZ(r3, OZ());
                    if (J.FC && !KW)
                        NZ(r3, 0.00);
                }
                else
                {
                    double _4 = OZ();
                    if (r3.EC > _4)
                        NZ(r3, _4);
                }
            }
            finally
            {
                J.TD = TD;
            }
            result = r3.SB;
            result += r3.TB;
            result += r3.YB;
            result += r3.ZB;
            result += r3.AC;
            result += M.NB;
            result += M.OB;
            result += M.PB;
            result += M.QB;
            result += r3.MC;
            result += r3.EC;
            result += r3.NC;
            result += r3.PC;
            result += r3.RC;
            // The subtotal is captured here on purpose, before the six remaining terms are added
            // to the grand total in ED.
            creditAmountsSubtotal = result;
            result += M.EC;
            result += r3.UC;
            result += r3.HC;
            result += r3.XC;
            result += r3.CD;
            result += IQ("0", "[");
            r3.ED = result;
            // The 0.0505 and 0.1116 rates are the lowest and highest bracket rates used above.
            r3.HD = GR(result, 0.0505);
            r3.ID = IQ("0", "0");
            r3.JD = GR(r3.ID, 0.0505);
            r3.KD = IQ("0", "&");
            r3.LD = GR(r3.KD, 0.1116);
            r3.ND = r3.JD + r3.LD;
            r3.VD = r3.PD = r3.HD + r3.ND;
            r3.TD = r3.RD + r3.SD;
            r3.XD = QZ(0.064, 0.045);
            r3.ZD = GR(N.H, 0.385);
            r3.BE = GR(N.I, 0.3367);
            r3.DE = r3.VD + r3.XD + r3.ZD + r3.BE;
            r3.EE = FR(r3.TD, r3.DE);
            r3.GE = IQ("2", "3");
            r3.FE = GR(r3.GE, 0.3367);
            r3.IE = r3.EE + r3.FE;
            // IE is saved, then raised by XD and ZD for a first ApplySurtaxAndReduction pass, and
            // that pass's CF goes to RW. IE is then restored and the pass repeated, so the row
            // keeps figures based on the unraised IE. RW must stay between the two passes.
            double _2 = r3.IE;
            r3.IE = _2 + r3.XD + r3.ZD;
            ApplySurtaxAndReduction(r3);
            RW(r3.CF);
            r3.DF = IQ("/7", "//");
            r3.IE = _2;
            ApplySurtaxAndReduction(r3);
            // Each of FF and HF is cleared and reported when it exceeds 7500. J.AC then zeroes
            // both regardless.
            if (r3.FF > 7500)
            {
                r3.FF = 0;
                J.GF(SZB.C, TZB.M, "", "2675");
            }
            if (r3.HF > 7500)
            {
                r3.HF = 0;
                J.GF(SZB.C, TZB.M, "", "2675");
            }
            r3.EF = FR(r3.CF, r3.DF);
            if (J.AC)
            {
                r3.FF = 0.00;
                r3.HF = 0.00;
            }
            // 10% of FF capped at 1125, and 5% of HF capped at 375. For example, FF 6000 gives 600
            // and HF 4000 gives 200.
            result = r3.FF * 0.1;
            r3.GF = result > 1125 ? 1125 : result;
            result = r3.HF * 0.05;
            r3.IF = result > 375 ? 375 : result;
            r3.MF = r3.GF + r3.IF;
            r3.NF = FR(r3.EF, r3.MF);
            r3.QF = r3.NF + r3.OF;
            // When EQ() is above 17, the final QF is copied to O.F; otherwise VW runs instead. DU
            // runs in both cases.
            if (EQ() > 17)
                O.F = r3.QF;
            else
                VW();
            DU();
        }
        /// <summary>
        /// Two surtax tiers apply to IE. For IE 6000, (6000 − 4006) × 0.2 = 398.8 and (6000 − 5127)
        /// × 0.36 = 314.28, so NE = 6713.08. Negative tier results become zero.
        /// </summary>
        void ApplySurtaxAndReduction(TaxDataRep.XRC A)
        {
            double surtax = (A.IE - SurtaxFirstThreshold) * 0.2;
            A.JE = surtax < 0.00 ? 0.00 : surtax;
            surtax = (A.IE - SurtaxSecondThreshold) * 0.36;
            A.KE = surtax < 0.00 ? 0.00 : surtax;
            A.ME = A.JE + A.KE;
            A.NE = A.IE + A.ME;
            // Reductions apply only when FE passes NQ; otherwise PE, SE and UE are zeroed. A count
            // of −1 leaves RE or TE as the row already held it, unless J.FC is set, which forces
            // zero.
            if (NQ(A.FE))
            {
                A.PE = BasicReduction;
                int count = this.CountDependants(true);
                if (count >= 0)
                    A.RE = count;
                else if (J.FC)
                    A.RE = 0;
                count = this.TZ;
                if (count >= 0)
                {
                    A.TE = count;
                    if (J.FC)
                        if ((LQ(J.PE("", "Q")) && LQ(J.PE("", ""))))
                            A.TE += 1;
                }
                else if (J.FC)
                    A.TE = 0;
                if (J.AC)
                {
                    A.RE = 0;
                    A.TE = 0;
                }
                // Each child and each dependant adds 382. With two children and one dependant, WE
                // = 206 + 764 + 382 = 1352 and YE = 2704.
                A.SE = A.RE * ChildReduction;
                A.UE = A.TE * DependantReduction;
            }
            else
                A.PE = A.SE = A.UE = 0.00;
            A.WE = A.PE + A.SE + A.UE;
            A.YE = A.WE * 2.00;
            A.ZE = A.NE;
            A.AF = FR(A.YE, A.ZE);
            A.CF = FR(A.NE, A.AF);
        }
        /// <summary>
        /// Returns −1 when HR is set, unless J.FC is also set together with KW or a false A.
        /// Callers treat −1 as "no count".
        /// </summary>
        int CountDependants(bool A)
        {
            if (HR && !(J.FC && (KW || !A)))
                return -1;
            int result = 0;
            foreach (DataRow row in HED.B(J.JD).Rows)
            {
                TaxDataRep.KQC dependant = row as TaxDataRep.KQC;
                // Rows whose E text is not exactly eight characters are skipped. The first four
                // characters are converted with Convert.ToInt32, which throws FormatException on
                // non-digits, and nothing here catches that.
                if (dependant.UB())
                    continue;
                if (dependant.E.Length != 8)
                    continue;
                int birthYear = System.Convert.ToInt32(dependant.E.Substring(0, 4));
                // A row counts only if ZJC.B minus the year is at most 18: a gap of 18 counts, 19
                // does not. A row with EC() false and a non-empty J is also skipped.
                if ((ZJC.B - birthYear > 18) || (!dependant.EC() && dependant.J.Length != 0))
                    continue;
                result++;
            }
            return result;
        }
        /// <summary>
        /// True when J.YB or the "3" flag on Y is set, or when any of the "/3", "/4" or "/5" texts
        /// on U is non-empty. Otherwise true exactly when Y.FB is 1.
        /// </summary>
        bool SpouseAmountsExcluded
        {
            get
            {
                if (J.YB || IR(Y, "3") || JQ(U, "/3").Length != 0 || JQ(U, "/4").Length != 0 || JQ(U, "/5").Length != 0)
                    return true;
                return Y.FB == 1;
            }
        }
        /// <summary>
        /// 19.801980198019802 equals 1 / 0.0505, the lowest rate used in DP.
        /// </summary>
        protected override double SP { get { return GR(V.RD, 19.801980198019802); } }
        /// <summary>
        /// J.FC reverses which of the two strings A selects.
        /// </summary>
        public override void UN(bool A)
        {
            if (J.FC)
                U.IB = A ? "067" : "07";
            else
                U.IB = A ? "07" : "067";
        }
        /// <summary>
        /// Fills the YRC row and adjusts the URC row at K. The line totals end in S3row.WC, which
        /// is copied to O.DB.
        /// </summary>
        protected override void EP()
        {
            bool hasSpouse = false;
            QP();
            TaxDataRep.YRC S3row = SDD.B(J.JD).Rows[K] as TaxDataRep.YRC;
            TaxDataRep.URC r30row = BDEB.B(J.JD).Rows[K] as TaxDataRep.URC;
            double netIncome = FR(L.NB, GV + U.HF);
            // hasSpouse becomes true in the else branch, so it is set whenever spouse amounts are
            // excluded or Y.FB is non-zero. All five spouse columns are then zero.
            if (!SpouseAmountsExcluded && Y.FB == 0)
            {
                S3row.H = FR(Q.PB, Y.ED);
                S3row.I = Q.RB + Q.TB;
                S3row.J = S3row.H + S3row.I;
                S3row.K = Q.QB + Q.SB;
                S3row.L = FR(S3row.J, S3row.K);
            }
            else
            {
                hasSpouse = true;
                S3row.H = 0;
                S3row.I = 0;
                S3row.J = 0;
                S3row.K = 0;
                S3row.L = 0;
            }
            S3row.C = netIncome;
            S3row.D = L.K + L.IB;
            S3row.E = S3row.C + S3row.D;
            S3row.F = R.L + R.S;
            S3row.G = FR(S3row.E, S3row.F);
            S3row.M = S3row.L + S3row.G;
            int age = EQ();
            if (IR(r30row, "2"))
                S3row.Z = 25.00;
            else
                S3row.Z = 0.00;
            bool hoh = J.YB;
            bool rdHoh = J.AC;
            // Under either J.YB or J.AC, the H and J amounts and the Z amount are cleared. One
            // message is reported per flag that is set.
            if (hoh || rdHoh)
            {
                if (LQ(r30row.H))
                {
                    r30row.H = 0.00;
                    if (hoh)
                        J.GF(SZB.C, TZB.II, "", "A");
                    if (rdHoh)
                        J.GF(SZB.C, TZB.JI, "", "A");
                }
                if (LQ(r30row.J))
                {
                    r30row.J = 0.00;
                    if (hoh)
                        J.GF(SZB.C, TZB.II, "", "");
                    if (rdHoh)
                        J.GF(SZB.C, TZB.JI, "", "");
                }
                if (IR(r30row, "2"))
                {
                    S3row.Z = 0.00;
                    if (hoh)
                        J.GF(SZB.C, TZB.II, "", "2M");
                    if (rdHoh)
                        J.GF(SZB.C, TZB.JI, "", "2M");
                }
            }
            // I, K, M and O mirror H, J, L and N only when one of the "/1", "/2" or "/3" flags is
            // set; otherwise they are zeroed.
            if (IR(r30row, "/1") || IR(r30row, "/2") || IR(r30row, "/3"))
            {
                r30row.I = r30row.H;
                r30row.K = r30row.J;
                r30row.M = r30row.L;
                r30row.O = r30row.N;
            }
            else
            {
                r30row.I = 0.00;
                r30row.K = 0.00;
                r30row.M = 0.00;
                r30row.O = 0.00;
            }
            // When EQ() is below 16, X, BB and Z are zeroed, and r30row.K is zeroed too, which
            // changes the source row.
            if (age >= 16)
            {
                S3row.X = GR(r30row.I, 0.2);
                S3row.BB = S3row.X + r30row.K + S3row.Z;
            }
            else
            {
                S3row.BB = 0.00;
                S3row.X = 0.00;
                r30row.K = 0.00;
                S3row.Z = 0.00;
            }
            bool creditsExcluded = IR(Y, "");
            S3row.CB = GR(r30row.O, 0.2);
            S3row.FB = S3row.CB + r30row.M + S3row.BB;
            S3row.JB = FR(S3row.FB, S3row.Z);
            S3row.MB = S3row.JB;
            // MB is JB capped at 200.
            if (S3row.MB > 200.00)
                S3row.MB = 200.00;
            S3row.NB = GR(S3row.BB, 0.1);
            // Below 65, NB is capped at 650 and QB is 50; from 65, NB is capped at 400 and QB is
            // 425. For example, NB 800 under 65 gives TB = 700, so VB is BB capped at 700.
            if (age < 65)
            {
                S3row.PB = (S3row.NB < 650.00) ? S3row.NB : 650.00;
                S3row.QB = 50;
            }
            else
            {
                S3row.PB = (S3row.NB < 400.00) ? S3row.NB : 400.00;
                S3row.QB = 425.00;
            }
            S3row.TB = S3row.PB + S3row.QB;
            S3row.VB = S3row.BB;
            if (S3row.VB > S3row.TB)
                S3row.VB = S3row.TB;
            // Both MB and VB are zeroed when the "" flag on Y is set. They are also zeroed when
            // EQ() is below 18 with neither HR nor hasSpouse set.
            if (((age < 18) && !HR && !hasSpouse) || creditsExcluded)
            {
                S3row.MB = 0.00;
                S3row.VB = 0.00;
            }
            S3row.WB = S3row.MB + S3row.VB;
            // _10 is true whenever HR is set and the "/0" flag on Y is not. In that case the
            // higher threshold of each age group is used: 25000 instead of 20000 below 65, and
            // 30000 instead of 25000 from 65. M lands in exactly one of RB, SB, UB or XB, and the
            // other three are zero.
            bool _10 = (!HR || IR(Y, "/0")) ? (LQ(T.M) && (RV(JQ(RFD.B(J.JD).Rows[0] as DataRow, "/3")) < 18)) : true;
            if (EQ() < 65)
            {
                if (!_10)
                {
                    S3row.RB = S3row.M;
                    S3row.SB = 0.00;
                    S3row.YB = GR(FR(S3row.M, 20000.00), 0.02);
                }
                else
                {
                    S3row.SB = S3row.M;
                    S3row.RB = 0.00;
                    S3row.YB = GR(FR(S3row.M, 25000.00), 0.02);
                }
                S3row.UB = S3row.XB = 0.00;
            }
            else
            {
                if (!_10)
                {
                    S3row.UB = S3row.M;
                    S3row.XB = 0.00;
                    S3row.YB = GR(FR(S3row.M, 25000.00), 0.02);
                }
                else
                {
                    S3row.XB = S3row.M;
                    S3row.UB = 0.00;
                    S3row.YB = GR(FR(S3row.M, 30000.00), 0.02);
                }
                S3row.RB = S3row.SB = 0.00;
            }
            S3row.ZB = FR(S3row.WB, S3row.YB);
            // Without the "3" flag, the whole DC–MC chain is zeroed, and NC then comes from FR of
            // ZB and zero.
            if (IR(S3row, "3"))
            {
                S3row.DC = S3row.ZB;
                S3row.GC = S3row.DC + S3row.EC;
                S3row.HC = S3row.MB;
                S3row.IC = FR(S3row.GC, S3row.HC);
                S3row.KC = S3row.BB;
                S3row.MC = FR(S3row.IC, S3row.KC);
            }
            else
            {
                S3row.DC = 0;
                S3row.GC = 0;
                S3row.HC = 0;
                S3row.IC = 0;
                S3row.KC = 0;
                S3row.MC = 0;
            }
            S3row.NC = FR(S3row.ZB, S3row.MC);
            if (!IR(S3row, "/6"))
                S3row.OC = M.WB;
            S3row.PC = GR(S3row.OC, 0.1);
            // Zeroing V.ZF here matters because FP reads V.ZF. RC then becomes TieredAmount(0),
            // which is 0.
            if (rdHoh)
            {
                V.ZF = 0.00;
                S3row.JC = 0.00;
            }
            S3row.RC = TieredAmount(FP);
            S3row.SC = S3row.JC * 0.05;
            S3row.TC = S3row.NC + S3row.PC + S3row.RC + S3row.SC;
            // Refreshes U.UC and U.VC before WC is summed. UC and VC in this sum are read from
            // S3row, not set in this method.
            CalculateCareAmounts();
            S3row.WC = S3row.TC + S3row.UC + S3row.VC;
            O.DB = S3row.WC;
        }
        /// <summary>
        /// Runs base.QP first, then clears the 30 cells named "/2" + row + column (rows 1–5,
        /// columns 1–6) and picks an amount from P.BB for V.OF.
        /// </summary>
        protected override void QP()
        {
            base.QP();
            DataRow pageRow = NDD.B(J.JD).Rows[K];
            TaxDataRep.KSC r05row = TDD.B(J.JD).Rows[K] as TaxDataRep.KSC;
            if (r05row == null)
                return;
            for (int cell_row = 1; cell_row < 6; cell_row++)
                for (int cell_column = 1; cell_column < 7; cell_column++)
                    r05row["/2" + cell_row + "" + cell_column] = 0.00;
            double result = 0.00;
            double income = 0.00;
            income = P.BB;
            r05row.GC = income;
            if (income < 20000.00)
                result = 0.00;
            // Flat bands alternate with 6% or 25% ramps. For example, 22000 gives 2000 × 0.06 =
            // 120, 37000 gives 1000 × 0.06 + 300 = 360, and 48300 gives 300 × 0.25 + 450 = 525.
            // Exactly 20000 matches no branch and stays 0.
            if (income >= 25000.00 && income <= 36000.00)
                result = 300.00;
            else if (income >= 38500.00 && income <= 48000.00)
                result = 450.00;
            else if (income >= 48600.00 && income <= 72000.00)
                result = 600.00;
            else if (income >= 72600.00 && income <= 200000.00)
                result = 750;
            else if (income >= 200600.00)
                result = 900;
            else if (income > 20000.00 && income < 25000.00)
            {
                r05row.HC = income;
                r05row.IC = r05row.HC - 20000.00;
                r05row.JC = r05row.IC * 0.06;
                result = r05row.JC;
            }
            else if (income > 36000.00 && income < 38500.00)
            {
                r05row.NC = income;
                r05row.OC = r05row.NC - 36000.00;
                r05row.PC = r05row.OC * 0.06;
                r05row.QC = r05row.PC + 300.00;
                result = r05row.QC;
            }
            else if (income > 48000.00 && income < 48600.00)
            {
                r05row.TC = income;
                r05row.UC = r05row.TC - 48000.00;
                r05row.VC = r05row.UC * 0.25;
                r05row.WC = r05row.VC + 450.00;
                result = r05row.WC;
            }
            else if (income > 72000.00 && income < 72600.00)
            {
                r05row.ZC = income;
                r05row.AD = r05row.ZC - 72000.00;
                r05row.BD = r05row.AD * 0.25;
                r05row.CD = r05row.BD + 600.00;
                result = r05row.CD;
            }
            else if (income > 200000.00 && income < 200600.00)
            {
                r05row.FD = income;
                r05row.GD = r05row.FD - 200000.00;
                r05row.HD = r05row.GD * 0.25;
                r05row.ID = r05row.HD + 750;
                result = r05row.ID;
            }
            V.OF = result;
        }
        /// <summary>
        /// Recomputes the two care amounts on the VRC row at K and writes them to U.UC and U.VC.
        /// Each amount is capped by a count parsed from a U text field. Nothing is written if the
        /// row is not a VRC.
        /// </summary>
        void CalculateCareAmounts()
        {
            TaxDataRep.VRC r1 = CDEB.B(J.JD).Rows[K] as TaxDataRep.VRC;
            if (r1 == null)
                return;
            r1.F = 0.00;
            r1.H = 0.00;
            r1.I = 0.00;
            r1.J = 0.00;
            r1.K = 0.00;
            r1.M = 0.00;
            r1.O = 0.00;
            r1.P = 0.00;
            r1.Q = 0.00;
            r1.R = 0.00;
            r1.S = 0.00;
            // Between 400000 and 600000, the extra I + J amount is scaled by Q, which is 1 − M /
            // 200000 floored at zero. If M were 100000, O would be 0.5 and Q 0.5. At 600000 or
            // more the 25%/35% rates apply; at 400000 or less, 30%/45%.
            if (r1.L > 400000.00 && r1.L < 600000.00)
            {
                r1.F = GR(r1.E, 0.25);
                r1.H = GR(r1.G, 0.35);
                r1.I = GR(r1.E, 0.05);
                r1.J = GR(r1.G, 0.1);
                r1.K = r1.I + r1.J;
                r1.M = FR(r1.L, 400000.00);
                r1.O = r1.M / 200000;
                r1.P = 1.00 - r1.O;
                if (r1.P > 0.00)
                    r1.Q = r1.P;
                else
                    r1.Q = 0.00;
                r1.R = GR(r1.K, r1.Q);
                r1.S = r1.F + r1.H + r1.R;
            }
            else if (r1.L >= 600000.00)
                r1.S = GR(r1.E, 0.25) + GR(r1.G, 0.35);
            else if (r1.L <= 400000.00)
                r1.S = GR(r1.E, 0.3) + GR(r1.G, 0.45);
            string countText = U.VE;
            int count = 0;
            // count stays 0 when U.WO() is true or U.VE does not parse. Any exception is swallowed
            // and leaves count at whatever value it then holds.
            try
            {
                if (U.WO() || !int.TryParse(countText, out count))
                    count = 0;
            }
            catch (Exception)
            {
            }
            int periodsPerUnit = global::A.TR.YT;
            int firstPeriods = 0;
            int secondPeriods = 0;
            // Each period value is capped at periodsPerUnit × count and the cap written back. A
            // failed conversion leaves it 0. With count 0 the cap is 0, so both values become 0
            // and the divisions below are skipped.
            try { if (!r1.KB()) { firstPeriods = System.Convert.ToInt32(r1.C); if (firstPeriods > periodsPerUnit * count) { firstPeriods = periodsPerUnit * count; r1.C = firstPeriods; } } } catch (Exception) { }
            try { if (!r1.MB()) { secondPeriods = System.Convert.ToInt32(r1.D); if (secondPeriods > periodsPerUnit * count) { secondPeriods = periodsPerUnit * count; r1.D = secondPeriods; } } } catch (Exception) { }
            // If the two capped values together still exceed the cap, both are cleared on the row
            // and locally, and J.DF reports it.
            if ((firstPeriods + secondPeriods) > (periodsPerUnit * count))
            {
                r1.C = r1.D = firstPeriods = secondPeriods = 0;
                J.DF(SZB.C, TZB.WJ);
            }
            double firstShare = 0.00;
            double secondShare = 0.00;
            if (firstPeriods > 0)
                firstShare = (double)firstPeriods / (double)(periodsPerUnit * count);
            if (secondPeriods > 0)
                secondShare = (double)secondPeriods / (double)(periodsPerUnit * count);
            if (firstShare > 1.00)
                firstShare = 1.00;
            if (secondShare > 1.00)
                secondShare = 1.00;
            // For example, count 2 with firstPeriods at half the cap gives a share of 0.5 and a
            // limit of 5000 × 0.5 × 2 = 5000.
            double limit = (5000.00 * firstShare * ((double)count)) + (10000.00 * secondShare * ((double)count));
            if (r1.S > limit)
                r1.S = limit;
            U.UC = r1.S;
            r1.U = 0.00;
            r1.W = 0.00;
            r1.X = 0.00;
            r1.Y = 0.00;
            r1.AB = 0.00;
            r1.CB = 0.00;
            r1.DB = 0.00;
            r1.EB = 0.00;
            r1.GB = 0.00;
            r1.HB = 0.00;
            // Same three-band shape as the first amount, based on r1.Z with 10%/25% rates and a 5%
            // scaled extra. At 400000 or less the rates are 15%/30%.
            if (r1.Z > 400000.00 && r1.Z < 600000.00)
            {
                r1.U = GR(r1.T, 0.1);
                r1.W = GR(r1.V, 0.25);
                r1.X = r1.T + r1.V;
                r1.Y = GR(r1.X, 0.05);
                r1.AB = FR(r1.Z, 400000.00);
                r1.CB = r1.AB / 200000;
                r1.DB = 1.00 - r1.CB;
                if (r1.DB > 0.00)
                    r1.EB = r1.DB;
                else
                    r1.EB = 0.00;
                r1.GB = GR(r1.Y, r1.EB);
                r1.HB = r1.U + r1.W + r1.GB;
            }
            else if (r1.Z >= 600000.00)
                r1.HB = GR(r1.T, 0.1) + GR(r1.V, 0.25);
            else if (r1.Z <= 400000.00)
                r1.HB = GR(r1.T, 0.15) + GR(r1.V, 0.3);
            // On an empty field or a parse failure, count is 0.
            count = 0;
            try { if (!U.YO()) { count = System.Convert.ToInt32(U.WE); } } catch (Exception) { count = 0; }
            // The cap is 3000 per counted unit when r1.V passes LQ, and 1000 per unit otherwise.
            if (LQ(r1.V))
                limit = (3000.00 * count);
            else
                limit = (1000.00 * count);
            if (r1.HB > limit)
                r1.HB = limit;
            U.VC = r1.HB;
        }
        /// <summary>
        /// "3C" and "3E" first recompute the care amounts and then pass "Q", not A, to the base
        /// method. Every other value, "3Q" included, goes to base.VN unchanged.
        /// </summary>
        public override bool VN(string A)
        {
            switch (A)
            {
                case "3Q":
                    return (base.VN(A));
                case "3C":
                case "3E":
                    this.CalculateCareAmounts();
                    return base.VN("Q");
            }

            return (base.VN(A));
        }
    }
}
