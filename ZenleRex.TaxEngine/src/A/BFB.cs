/*
 * Sets up and runs one form's calculations on rows that are fetched from per-J.GD tables at index
 * K. The constructor loads fixed amounts and thresholds into YC, T, ZC and AD, and WG clears the
 * instance's working fields. MH builds the main worksheet in an MLB row: a three-tier rate on
 * row.C, a large sum of deductions, a family credit from CalculateFamilyCredit, and then a chain
 * of four credit steps run through ApplyCredits. NH fills an NLB row with fixed-amount credits, an
 * age amount and a scaling factor, and stores its result in O.Y. V is the shared state: each step
 * writes to it and later steps read it, so the call order in MH and ApplyCredits matters.
 */
using System;
using System.Collections.Specialized;
using System.Data;
using TaxDataRep = ZenleRex.TaxEngine.TaxDataRep;

namespace A
{
    /// <summary>
    /// Sealed MN subclass; its overrides supply the rates, keys and field mappings that the base
    /// class reads.
    /// </summary>
    public sealed class BFB : MN
    {
        /// <summary>
        /// The base constructor runs first, so every constant set below replaces whatever the base
        /// left in YC, T, ZC, AD, BD and CD.
        /// </summary>
        public BFB(ZUB A, int B) : base(A, B)
        {
            YC.A = 1275.0;
            YC.B = 650.0;
            YC.C = 0.0;
            YC.D = 0.75;
            YC.E = 0.0;
            YC.F = 400.0;
            YC.G = 0.5;
            YC.H = 300.0;
            YC.I = 750.0;
            YC.J = 0.3333;
            YC.K = 475.0;
            T.C = 3728.0;
            T.E = 27749.0;
            T.G = 0.15;
            T.K = 8034.0;
            T.O = 8720.0;
            BD = 3605.0;
            T.BB = 15917.0;
            CD = 3605.0;
            T.HB = 3605.0;
            T.JB = 2112.0;
            T.MB = 6180.0;
            T.NB = 9785.0;
            T.QB = 6180.0;
            T.DC = 1728.0;
            T.EC = 10000.0;
            ZC.A = 27749.0;
            ZC.B = 3728.0;
            ZC.C = 1000.0;
            AD.A = 120.0;
            AD.B = 400.0;
            AD.C = 5000.0;
            // V.QD is the same field that the HH setter writes, and MH adds it into row.RD.
            V.QD = 0.0;
        }

        /// <summary>
        /// Static and set once, so these values are shared by every instance; BasicAmount and
        /// SpouseAmount equal T.K but do not follow it if T.K changes.
        /// </summary>
        private static double BasicAmount = 8034.0;

        private static double SpouseAmount = 8034.0;

        /// <summary>
        /// These two limits cap row.HF and row.IF in MH, so their capped sum row.JF is at most
        /// 3300.
        /// </summary>
        private static double FirstClaimLimit = 1800.0;

        private static double SecondClaimLimit = 1500.0;

        /// <summary>
        /// Resets the instance's working fields: strings to empty, counts and amounts to zero, and
        /// U.ZC to 1.0. It then clears nine amounts on the QLB row and calls EL.
        /// </summary>
        public override void WG()
        {
            V.ME = 0;
            V.PE = 0;
            V.RE = 0;
            V.HF = 0.0;
            V.IF = 0.0;
            V.OF = 0.0;
            U.R = "";
            U.S = "";
            U.T = "";
            U.U = "";
            U.GB = 0;
            U.JB = 0;
            U.NB = 0.0;
            U.TB = 0.0;
            U.VB = 0.0;
            U.WB = 0.0;
            U.NC = 0.0;
            U.UC = 0.0;
            U.ED = 0.0;
            U.ID = 0.0;
            U.JD = 0.0;
            U.ZC = 1.0;
            U.AD = "";
            U.O = "";
            U.P = "";
            U.Q = "";
            U.MD = 0.0;
            // The assignment goes through the XG setter, so it clears V.TC.
            XG = 0.0;
            // When the row at K is missing or is not a QLB, the method returns before the row is
            // cleared and before EL runs.
            if (!(CXB.B(J.GD).Rows[K] is TaxDataRep.QLB row))
            {
                return;
            }
            row.C = row.D = row.E = row.F = row.H = row.I = 0.0;
            row.G = row.J = row.K = 0.0;
            EL();
        }

        /// <summary>
        /// XG is a plain view of V.TC, so anything that reads or writes XG shares that field.
        /// </summary>
        public override double XG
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

        public override string MG
        {
            get
            {
                return "C";
            }
        }

        protected override string LG
        {
            get
            {
                return "MA";
            }
        }

        protected override double OH
        {
            get
            {
                return V.XF;
            }
        }

        /// <summary>
        /// Adds to the base collection in place, with one extra message when SI(V.NC) holds and
        /// U.GB is zero.
        /// </summary>
        protected override StringCollection JG
        {
            get
            {
                StringCollection messages = base.JG;
                if (SI(V.NC) && U.GB == 0)
                {
                    messages.Add(XM.G(VM.SH));
                }
                return messages;
            }
        }

        protected override double XH
        {
            get
            {
                return RN.C;
            }
        }

        protected override bool KG
        {
            get
            {
                return MJ(U, "MD");
            }
        }

        /// <summary>
        /// Stores the flag as the string "1" or "0", not as a bool.
        /// </summary>
        public override void SG(bool A)
        {
            U.R = (A ? "1" : "0");
        }

        /// <summary>
        /// GH returns 0.174, the same rate MH applies to its top tier. IH (0.11) and JH (0.0315)
        /// are the same pair of values MH passes to FP.
        /// </summary>
        protected override double GH
        {
            get
            {
                return 0.174;
            }
        }

        protected override double HH
        {
            set
            {
                V.QD = value;
            }
        }

        protected override double IH
        {
            get
            {
                return 0.11;
            }
        }

        protected override double JH
        {
            get
            {
                return 0.0315;
            }
        }

        protected override double KH
        {
            get
            {
                return V.LF;
            }
        }

        protected override double LH
        {
            get
            {
                return V.VF;
            }
        }

        /// <summary>
        /// QH, RH and UH read "MA" fields through J.LE for index A. TH reads from "MS".
        /// </summary>
        protected override double QH(int A)
        {
            return J.LE(A, "MA", "M");
        }

        protected override double RH(int A)
        {
            return J.LE(A, "MA", "AE");
        }

        protected override double TH(int A)
        {
            return J.LE(A, "MS", "W");
        }

        /// <summary>
        /// Adds six separate "MA" fields for index A.
        /// </summary>
        protected override double UH(int A)
        {
            return J.LE(A, "MA", "H") + J.LE(A, "MA", "N") + J.LE(A, "MA", "X") + J.LE(A, "MA", "AJ") + J.LE(A, "MA", "AN") + J.LE(A, "MA", "P");
        }

        /// <summary>
        /// Writes the same "1"/"0" string to all four columns R, S, T and U.
        /// </summary>
        public override void VG(bool A)
        {
            TaxDataRep.NLB row = EXB.B(J.GD).Rows[K] as TaxDataRep.NLB;
            string value = (A ? "1" : "0");
            row.R = value;
            row.S = value;
            row.T = value;
            row.U = value;
        }

        /// <summary>
        /// The loop reads twelve fields, "F9" through "F20" inclusive, and the sum then adds V.EC
        /// and V.CC.
        /// </summary>
        protected override double AI()
        {
            double total = 0.0;
            for (int i = 9; i <= 20; i++)
            {
                total += PI("MA", "F" + Convert.ToString(i));
            }
            total += V.EC;
            total += V.CC;
            return total;
        }

        protected override double BI
        {
            get
            {
                // Passes V.PD to KJ with a fixed factor.
                return KJ(V.PD, 9.174311926605505);
            }
        }

        /// <summary>
        /// Fills the XKB row item by item and stores the net result credit.T in V.GC. MH calls it
        /// just before adding row.GC to its total.
        /// </summary>
        private void CalculateFamilyCredit()
        {
            TaxDataRep.XKB credit = NEI.B(J.GD).Rows[K] as TaxDataRep.XKB;
            if (credit == null)
            {
                return;
            }
            // KL is read once, so every item below is passed to KJ with the same factor.
            float factor = KL;
            credit.D = KJ(2065.0, factor);
            if (LJ && (MJ(credit, "IF") || SI(V.YB)))
            {
                credit.F = KJ(2065.0, factor);
            }
            else
            {
                credit.F = 0.0;
            }
            if (EH)
            {
                credit.H = KJ(2065.0, factor);
            }
            else
            {
                credit.H = 0.0;
            }
            if (LI() >= 65)
            {
                credit.I = KJ(2065.0, factor);
            }
            else
            {
                credit.I = 0.0;
            }
            double value = GJ("PA1", "TD3");
            // Item J needs TD3 to be positive and also greater than T9.
            if (value > 0.0 && value > GJ("PA1", "T9"))
            {
                credit.J = KJ(2065.0, factor);
            }
            else
            {
                credit.J = 0.0;
            }
            value = GJ("PA1", "TA3");
            // TA3 only has to be positive. The real test compares T7 with TC3, and the item uses
            // 2752.0 instead of 2065.0.
            if (value > 0.0 && GJ("PA1", "T7") > GJ("PA1", "TC3"))
            {
                credit.K = KJ(2752.0, factor);
            }
            else
            {
                credit.K = 0.0;
            }
            // Without J.VB the count credit.Q is not reset here and keeps its earlier value. O and
            // P are never set in this method.
            if (J.VB)
            {
                CountDependants(credit);
            }
            // Each count is scaled by 2752 before KJ: for example, Q = 2 gives KJ(5504, factor).
            credit.L = KJ(credit.O * 2752.0, factor);
            credit.M = KJ(credit.P * 2752.0, factor);
            credit.N = KJ(credit.Q * 2752.0, factor);
            credit.R = credit.D + credit.F + credit.H + credit.I + credit.J + credit.K + credit.L + credit.M + credit.N;
            credit.S = KJ(L.MB, 0.09);
            credit.T = JJ(credit.R, credit.S);
            V.GC = credit.T;
        }

        /// <summary>
        /// Builds the main worksheet. ZH runs first, and a missing MLB row ends the method before
        /// anything is written, including the later NL call.
        /// </summary>
        protected override void MH()
        {
            ZH();
            TaxDataRep.MLB row = DXB.B(J.GD).Rows[K] as TaxDataRep.MLB;
            if (row == null)
            {
                return;
            }
            // Clears SA{i}-{j} for i from 2 to 4 and j from 2 to 8, skipping j = 5: 3 × 6 = 18
            // cells, for example SA2-2 through SA4-8 without SA2-5.
            for (int i = 2; i < 5; i++)
            {
                for (int j = 2; j < 9; j++)
                {
                    if (j != 5)
                    {
                        row["SA" + Convert.ToString(i) + "-" + Convert.ToString(j)] = 0.0;
                    }
                }
            }
            // Tier bounds and base amounts: M and T are the upper bounds of the first two tiers,
            // and P and W are the fixed amounts added in the second and third tiers.
            row.M = 30544.0;
            row.P = 3329.0;
            row.T = 66000.0;
            row.W = 7850.0;
            float factor = KL;
            row.SB = KJ(BasicAmount, factor);
            double amount = 0.0;
            row.C = PI("SA-Wkflo New", "W3Plus4");
            row.TB = KJ(PI("SA-Wkflo OLD", "3Plus4"), factor);
            row.ZB = KJ(GJ("SA-Wkflo OLD", "2D3"), factor);
            row.AC = KJ(GJ("SA-Wkflo OLD", "2G3"), factor);
            row.LC = KJ(GJ("SA-Wkflo OLD", "2J3"), factor);
            // Under 18: 2L3 plus T.MB, capped at T.NB. For example, 1000 gives 7180, while 5000
            // gives 11180, which is capped to 9785. At 18 or over, the flat T.MB applies only when
            // M.YB is positive.
            if (LI() < 18)
            {
                amount = PI("SA-Wkflo OLD", "2L3");
                if (amount > 0.0)
                {
                    amount += T.MB;
                    row.NC = ((amount > T.NB) ? T.NB : amount);
                }
                else
                {
                    row.NC = 0.0;
                }
            }
            else if (M.YB > 0.0)
            {
                row.NC = T.MB;
            }
            else
            {
                row.NC = 0.0;
            }
            row.NC = KJ(row.NC, factor);
            row.PC = KJ(PI("SA-Wkflo OLD", "2N3"), factor);
            row.ZC = PI("SA-Wkflo OLD", "4F3");
            row.HC = M.MB;
            row.IC = M.NB;
            row.JC = M.OB;
            row.KC = M.WB;
            // KC is capped at ZC.C (1000).
            if (row.KC > ZC.C)
            {
                row.KC = ZC.C;
            }
            row.RC = M.AC;
            row.SC = PI("SA-FmIncAdj OLD", "D1");
            row.VC = KJ(PI("SA1", "TC3"), factor);
            row.GD = PI("SA4", "B13");
            row.ID = PI("SA4", "J13");
            if (row.C <= row.M)
            {
                row.E = row.C;
                row.G = row.E - row.F;
                row.H = KJ(row.G, 0.109);
                row.J = row.H + row.I;
                row.PD = row.J;
            }
            else if (row.C <= row.T && row.C > row.M)
            {
                row.L = row.C;
                row.N = row.L - row.M;
                row.O = KJ(row.N, 0.1275);
                row.Q = row.O + row.P;
                row.PD = row.Q;
            }
            else
            {
                row.S = row.C;
                row.U = row.S - row.T;
                row.V = KJ(row.U, 0.174);
                row.X = row.V + row.W;
                row.PD = row.X;
            }
            // When LJ is false, the spouse amounts VB, WB and YB are all zero.
            row.UB = KJ(SpouseAmount, factor);
            if (LJ)
            {
                row.VB = Q.MB;
                row.WB = (row.YB = JJ(row.UB, row.VB));
            }
            else
            {
                row.YB = (row.VB = (row.WB = 0.0));
            }
            // Only the larger of ZB and YB survives. On a tie ZB is zeroed: ZB = 500 and YB = 800
            // leaves YB = 800 and ZB = 0.
            if (row.ZB > row.YB)
            {
                row.YB = 0.0;
            }
            else
            {
                row.ZB = 0.0;
            }
            // XC is the smaller of 3% of L.MB and T.DC (1728). For example, 40000 gives 1200, and
            // 80000 gives 2400, capped to 1728.
            double limit = T.DC;
            amount = L.MB * 0.03;
            row.XC = ((amount < limit) ? amount : limit);
            row.WC = PI("SA3", "U3");
            row.YC = JJ(row.WC, row.XC);
            row.AD = row.YC + row.ZC;
            // If the SA4-9 flag is off or LJ is false, EC comes from DP() and is zeroed when J.VB
            // is set without PN. Otherwise the entered EC is kept but capped at DP().
            if (!MJ(row, "SA4-9") || !LJ)
            {
                row.EC = DP();
                if (J.VB && !this.PN)
                {
                    row.EC = 0.0;
                }
            }
            else
            {
                double maximum = DP();
                if (row.EC > maximum)
                {
                    row.EC = maximum;
                }
            }
            // If the flag is off or LJ is false, CC takes M.TB. An entered CC above BH is reported
            // through J.VE and zeroed.
            if (!MJ(row, "SA4-11") || !LJ)
            {
                row.CC = M.TB;
            }
            else if (row.CC > BH)
            {
                J.VE(UM.C, VM.JH);
                row.CC = 0.0;
            }
            // Nineteen row fields are added here. row.TC is not assigned in this method, so its
            // stored value is used.
            double total = row.SB;
            total += row.TB;
            total += row.YB;
            total += row.ZB;
            total += row.AC;
            total += row.HC;
            total += row.IC;
            total += row.JC;
            total += row.EC;
            total += row.CC;
            total += row.KC;
            total += row.LC;
            total += row.NC;
            total += row.PC;
            total += row.RC;
            total += row.SC;
            total += row.TC;
            total += row.VC;
            total += row.AD;
            // CalculateFamilyCredit must run before row.GC is added.
            CalculateFamilyCredit();
            total += row.GC;
            row.CD = total;
            // FD and HD use the first-tier rate, and JD uses the top rate; TD and ND both receive
            // FD + LD.
            row.FD = KJ(total, 0.109);
            row.HD = KJ(row.GD, 0.109);
            row.JD = KJ(row.ID, 0.174);
            row.LD = row.HD + row.JD;
            row.TD = (row.ND = row.FD + row.LD);
            row.RD = row.PD + row.QD;
            row.WD = N.H;
            row.YD = N.I;
            // XD and ZD are half of N.H and N.I.
            row.VD = FP(0.11, 0.0315);
            row.XD = row.WD * 0.5;
            row.ZD = row.YD * 0.5;
            row.BE = row.TD + row.VD + row.XD + row.ZD;
            row.CE = JJ(row.RD, row.BE);
            // EE counts only when the SA4-1 flag is set, and only half of it (DE) is added to GE.
            if (SI(PI("SA4", "SA4-1")))
            {
                row.EE = JJ(PI("SA4", "AM3"), PI("SA4", "AN3"));
            }
            else
            {
                row.EE = 0.0;
            }
            row.DE = row.EE * 0.5;
            row.GE = row.CE + row.DE;
            row.EF = T.GC;
            row.GF = JJ(row.GE, row.EF);
            // Caps the two claims so that row.JF stays within 1800 + 1500.
            if (row.HF > FirstClaimLimit)
            {
                row.HF = FirstClaimLimit;
            }
            if (row.IF > SecondClaimLimit)
            {
                row.IF = SecondClaimLimit;
            }
            row.JF = row.HF + row.IF;
            row.KF = JJ(row.GF, row.JF);
            // ApplyCredits runs twice. The first pass, with LF = 0, produces the VF that is passed
            // to VN, or 0 when SA4-1 is set. The second pass, with LF from SA5 AF3, produces the
            // final VF, so VN always receives the value from before LF.
            row.LF = 0.0;
            ApplyCredits(row);
            if (SI(PI("SA4", "SA4-1")))
            {
                VN(0.0);
            }
            else
            {
                VN(row.VF);
            }
            row.LF = PI("SA5", "AF3");
            ApplyCredits(row);
            // At 17 or under YN handles the result; otherwise the final VF is copied to O.F.
            if (LI() <= 17)
            {
                YN();
            }
            else
            {
                O.F = row.VF;
            }
            // FillDependants and NL run last, after every amount above is final.
            FillDependants();
            NL();
        }

        /// <summary>
        /// A chain of five steps, each one reducing the previous balance through JJ. Each helper
        /// reads its limit from V (MF, PF, RF, TF) and writes its credit to V (OF, QF, SF, UF)
        /// before the matching row field is capped and used.
        /// </summary>
        private void ApplyCredits(TaxDataRep.MLB row)
        {
            row.MF = JJ(row.KF, row.LF);
            ApplyFirstCredit();
            // Only the first two credits are capped here, at 9000 and 45000. SF and UF are used as
            // the helpers leave them.
            if (row.OF > 9000.0)
            {
                row.OF = 9000.0;
            }
            row.PF = JJ(row.MF, row.OF);
            ApplySecondCredit();
            if (row.QF > 45000.0)
            {
                row.QF = 45000.0;
            }
            row.RF = JJ(row.PF, row.QF);
            ApplyThirdCredit();
            row.TF = JJ(row.RF, row.SF);
            ApplyFourthCredit();
            row.VF = JJ(row.TF, row.UF);
        }

        /// <summary>
        /// Copies up to four children from SXB into the numbered slots Qpn1 to Qpn4, with their
        /// date parts, and blanks the slots that are left.
        /// </summary>
        private void FillDependants()
        {
            TaxDataRep.YKB row = LZB.B(J.GD).Rows[K] as TaxDataRep.YKB;
            if (row == null)
            {
                return;
            }
            int index = 1;
            foreach (DataRow dataRow in SXB.B(J.GD).Rows)
            {
                TaxDataRep.MKB child = dataRow as TaxDataRep.MKB;
                // Skips rows where IB() holds, where E is not 8 characters long, where ZUB.B minus
                // the year in the first four characters is over 18, or where four slots are
                // already filled.
                if (child.IB() || child.E.Length != 8 || ZUB.B - Convert.ToInt32(child.E.Substring(0, 4)) > 18 || index > 4)
                {
                    continue;
                }
                string suffix = Convert.ToString(index++);
                row["Qpn" + suffix] = child.D;
                // E is split as characters 0-3, 4-5 and 6-7: for example, "20120315" gives "2012",
                // "03" and "15".
                row["QPy" + suffix] = child.E.Substring(0, 4);
                row["QPm" + suffix] = child.E.Substring(4, 2);
                row["QPd" + suffix] = child.E.Substring(6, 2);
                // uxp is written only when OB() is false, and irn_ptl only when YB() is false;
                // otherwise each is blank.
                row["QC_uxp" + suffix] = ((!child.OB()) ? child.H : "");
                row["QC_irn_ptl" + suffix] = ((!child.YB()) ? child.M : "");
            }
            // For example, two qualifying children leave index at 3, so slots 3 and 4 are blanked.
            int position = index;
            while (position <= 4)
            {
                string suffix = Convert.ToString(position);
                row["Qpn" + suffix] = "";
                row["QPy" + suffix] = "";
                row["QPm" + suffix] = "";
                row["QPd" + suffix] = "";
                row["QC_irn_ptl" + suffix] = "";
                row["QC_uxp" + suffix] = "";
                position++;
            }
        }

        /// <summary>
        /// Zeroes credit.Q and U.NB first, so the early return for LJ with T2 at or below the
        /// IRNPTL threshold leaves both at zero.
        /// </summary>
        private void CountDependants(TaxDataRep.XKB credit)
        {
            double income = PI("PA", "T2");
            double threshold = PI("PA-Constant", "IRNPTL");
            credit.Q = 0;
            U.NB = 0.0;
            if (LJ && income <= threshold)
            {
                return;
            }
            int count = 0;
            foreach (DataRow dataRow in SXB.B(J.GD).Rows)
            {
                TaxDataRep.MKB child = dataRow as TaxDataRep.MKB;
                // Unlike FillDependants, there is no limit of four. A year exactly 18 below ZUB.B
                // still counts; 19 below does not.
                if (child.IB() || child.E.Length != 8)
                {
                    continue;
                }
                int birthYear = Convert.ToInt32(child.E.Substring(0, 4));
                if (ZUB.B - birthYear <= 18)
                {
                    count++;
                }
            }
            credit.Q = count;
            U.NB = count;
        }

        /// <summary>
        /// True when any of U's NC, UC or ED fields has text, or when Y.AB is 1.
        /// </summary>
        private bool HasOtherClaimant
        {
            get
            {
                if (QI(U, "NC").Length != 0)
                {
                    return true;
                }
                if (QI(U, "UC").Length != 0)
                {
                    return true;
                }
                if (QI(U, "ED").Length != 0)
                {
                    return true;
                }
                return Y.AB == 1;
            }
        }

        /// <summary>
        /// Builds the NLB row: credits that depend on exclusion, fixed-amount items, an age amount,
        /// and a scaling by ZC. The total ends in O.Y.
        /// </summary>
        protected override void NH()
        {
            ZH();
            TaxDataRep.NLB row = EXB.B(J.GD).Rows[K] as TaxDataRep.NLB;
            if (row == null)
            {
                return;
            }
            double income = JJ(L.MB, NM);
            bool excluded = false;
            // Being excluded zeroes H to L and also blocks the BB, CB and DB items further down.
            if (HasOtherClaimant || Y.AB != 0)
            {
                excluded = true;
                row.H = 0.0;
                row.I = 0.0;
                row.J = 0.0;
                row.K = 0.0;
                row.L = 0.0;
            }
            else
            {
                row.H = Q.MB;
                row.I = Q.OB + Q.QB;
                row.J = row.H + row.I;
                row.K = Q.NB + Q.PB;
                row.L = JJ(row.J, row.K);
            }
            row.C = income;
            row.D = L.K + L.IB;
            row.E = row.C + row.D;
            row.F = R.K + R.Q;
            row.G = JJ(row.E, row.F);
            row.M = row.L + row.G;
            // Runs only when LJ is false and LI() is under 19.
            if (!LJ && LI() < 19)
            {
                J.VD("PA-Constant", "NC", "AAA1");
            }
            // With the NC flag off, the thirteen columns A4 to A16 are cleared instead.
            if (MJ(row, "NC"))
            {
                row.Y = 190.0;
                if (LI() < 65)
                {
                    row.AB = 0.0;
                }
                else
                {
                    row.AB = 110.0;
                }
                if (V.ZB > 0.0)
                {
                    row.FB = 190.0;
                }
                else
                {
                    row.FB = 0.0;
                }
                // && binds tighter than ||, so the "7402" status qualifies only together with the
                // 7401 value check.
                bool eligibleStatus = Q.EB.Equals("4") || Q.EB.Equals("6") || Q.EB.Equals("7402") && QI(Y, "7401").Equals("8025");
                bool eligible = eligibleStatus && !excluded && Y.AB == 0 && UI(row.FB) && !EP;
                if (eligible && MJ(row, "BB"))
                {
                    row.BB = 190.0;
                }
                else
                {
                    row.BB = 0.0;
                }
                // CB also requires MI(), not LI(), to be at least 65.
                if (eligible && MJ(row, "CB") && MI() >= 65)
                {
                    row.CB = 110.0;
                }
                else
                {
                    row.CB = 0.0;
                }
                if (eligible && MJ(row, "DB"))
                {
                    // With J.VB set, DB is paid only when the P3_FB_Elig5 value is exactly "1".
                    if (J.VB && !J.ME(J.WB, "P3_FB_Elig5", "P3_FB_M3").Equals("1"))
                    {
                        row.DB = 0.0;
                    }
                    else
                    {
                        row.DB = 110.0;
                    }
                }
                else
                {
                    row.DB = 0.0;
                }
                row.EB = row.BB + row.CB + row.DB;
                // Each count gets a fixed rate: GB = 2 gives IB = 220.
                row.IB = row.GB * 110.0;
                row.LB = row.JB * 60.0;
                row.MB = row.NB * 25.0;
                row.OB = row.Y + row.AB + row.EB + row.FB + row.IB + row.LB + row.MB;
                // PB is 1% of row.M: M = 20000 gives PB = 200, which is taken from OB through JJ.
                row.PB = row.M * 0.01;
                row.SB = JJ(row.OB, row.PB);
            }
            else
            {
                for (int i = 4; i <= 16; i++)
                {
                    row["A" + Convert.ToString(i)] = 0.0;
                }
            }
            row.WC = row.SB;
            // A WB above 600 is reset to 0 and reported through J.YE.
            if (row.WB > 600.0)
            {
                row.WB = 0.0;
                J.YE(UM.C, VM.M, "DCDD", "AAAA");
            }
            row.UB = row.TB * 0.2;
            row.XB = row.UB + row.VB + row.WB;
            row.YB = 250.0;
            row.CC = JJ(row.XB, row.YB);
            // The cap GC is 675 or 800 minus 1% of M, with a floor of 600. For example, at age 70
            // with M = 15000 it is 650; with M = 30000 it is 500, raised to 600.
            if (LI() < 65)
            {
                row.DC = 675.0;
            }
            else
            {
                row.DC = 800.0;
            }
            row.FC = row.M * 0.01;
            row.GC = row.DC - row.FC;
            if (row.GC < 600.0)
            {
                row.GC = 600.0;
            }
            row.HC = ((row.CC < row.GC) ? row.CC : row.GC);
            row.JC = row.WB;
            row.LC = JJ(row.HC, row.JC);
            // The age block needs LI() to be at least 55, the DG flag on V, and XI(row.M, 23800).
            // SC is the smallest of MC, OC and the part of CC above the cap (RC). Otherwise NC is
            // also cleared.
            if (LI() >= 55 && MJ(V, "DG") && XI(row.M, 23800.0))
            {
                row.MC = CalculateAgeAmount(row);
                row.OC = JJ(row.NC, 160.0);
                row.PC = row.CC;
                row.QC = row.HC;
                row.RC = row.PC - row.QC;
                double lesser = (row.MC < row.OC) ? row.MC : row.OC;
                row.SC = ((lesser < row.RC) ? lesser : row.RC);
            }
            else
            {
                row.NC = 0.0;
                row.MC = (row.OC = (row.PC = (row.QC = (row.RC = (row.SC = 0.0)))));
            }
            row.TC = row.LC + row.SC;
            row.VC = JJ(row.TC, row.UC);
            row.XC = row.VC + row.WC;
            row.CD = 0.0;
            // When UI(R.NB) holds, ZC is forced to 1.0. Otherwise CD shows ZC as a percentage (0.5
            // gives 50), with 101 as the result when UI(ZC) holds. DD is then XC scaled by ZC.
            if (UI(R.NB))
            {
                row.ZC = 1.0;
                row.AD = "";
                row.CD = 0.0;
            }
            else if (row.ZC == 1.0)
            {
                row.CD = 100.0;
            }
            else if (UI(row.ZC))
            {
                row.CD = 101.0;
            }
            else
            {
                row.CD = row.ZC * 100.0;
            }
            row.DD = row.XC * row.ZC;
            row.FD = row.DD + row.ED;
            // Runs between FD and HD; it works on a DLB row and sets U.GD.
            CalculateReduction();
            row.HD = row.FD + row.GD;
            row.KD = row.ID + row.JD;
            row.LD = row.HD + row.KD;
            O.Y = row.LD + row.MD;
        }

        /// <summary>
        /// K is the smaller of F (C plus 10% of D) and V.VF + I, and is published to U.GD. Unless
        /// J.FD is set, all of O, R and S are zeroed when YI(T, N) holds.
        /// </summary>
        private void CalculateReduction()
        {
            TaxDataRep.DLB row = VXB.B(J.GD).Rows[K] as TaxDataRep.DLB;
            if (row == null)
            {
                return;
            }
            row.E = row.D * 0.1;
            row.F = row.C + row.E;
            row.G = row.F;
            row.H = V.VF;
            row.J = row.H + row.I;
            row.K = row.G;
            if (row.K > row.J)
            {
                row.K = row.J;
            }
            U.GD = row.K;
            row.L = row.F;
            row.M = row.K;
            row.N = JJ(row.L, row.M);
            row.T = row.O + row.R + row.S;
            if (!J.FD && YI(row.T, row.N))
            {
                row.T = (row.O = (row.R = (row.S = 0.0)));
            }
            row.U = JJ(row.N, row.T);
        }

        /// <summary>
        /// NH calls this only after XI(row.M, 23800) passes, and the same 23800 is the upper bound
        /// here.
        /// </summary>
        private double CalculateAgeAmount(TaxDataRep.NLB row)
        {
            double income = row.M;
            double lower = 15100.0;
            double upper = 23800.0;
            double step = 100.0;
            if (income <= lower)
            {
                return 175.0;
            }
            if (income > upper)
            {
                return 0.0;
            }
            // Each full 100 of income above 15100 takes 2 off the 175 base. For example, income
            // 15350 gives (int)(250 / 100) = 2 steps and 175 - 4 = 171. At the 23800 upper bound
            // it gives 175 - 87 * 2 = 1.
            return 175.0 - (int)((income - lower) / step) * 2.0;
        }

        private void ApplyThirdCredit()
        {
            TaxDataRep.ALB row = OEI.B(J.GD).Rows[K] as TaxDataRep.ALB;
            if (row == null)
            {
                return;
            }
            row.F = row.D * 0.1;
            row.G = row.C + row.F;
            row.H = V.RF;
            row.I = ((row.G < row.H) ? row.G : row.H);
            if (MJ(row, "V"))
            {
                if (row.J > row.I)
                {
                    row.J = row.I;
                }
            }
            else
            {
                row.J = row.I;
            }
            V.SF = row.J;
            row.L = row.G;
            row.M = row.J;
            // N is a plain difference and is not passed through JJ.
            row.N = row.L - row.M;
            row.R = row.Q + row.O + row.P;
            row.S = JJ(row.N, row.R);
        }

        /// <summary>
        /// Validates C, computes the fourth credit S within several caps, and publishes it to V.UF.
        /// </summary>
        private void ApplyFourthCredit()
        {
            TaxDataRep.ZKB row = PEI.B(J.GD).Rows[K] as TaxDataRep.ZKB;
            if (row == null)
            {
                return;
            }
            // Text that is not a number is cleared without a message. A number below 7 or above
            // ZUB.B minus 2000 is cleared and reported through J.VE.
            if (!row.W() && row.C.Length != 0)
            {
                int result = 0;
                if (!int.TryParse(row.C, out result))
                {
                    row.C = "";
                }
                else
                {
                    int latest = ZUB.B - 2000;
                    if (result < 7 || result > latest)
                    {
                        row.C = "";
                        J.VE(UM.C, VM.LI);
                    }
                }
            }
            // Under J.PB, a positive F is zeroed and reported through J.YE.
            bool restricted = J.PB;
            if (restricted && SI(row.F))
            {
                row.F = 0.0;
                if (restricted)
                {
                    J.YE(UM.C, VM.DI, "4D66", "4D75");
                }
            }
            row.I = KJ(row.F, 0.6);
            row.J = row.G + row.I;
            if (row.J > 25000.0)
            {
                row.J = 25000.0;
            }
            row.K = KJ(row.J, 0.1667);
            if (row.K > 2500.0)
            {
                row.K = 2500.0;
            }
            row.M = 25000.0;
            row.N = row.G;
            row.O = JJ(row.M, row.N);
            row.P = row.I;
            if (row.P > row.O)
            {
                row.P = row.O;
            }
            row.Q = row.L + row.P;
            row.R = V.TF;
            if (J.PB)
            {
                row.S = row.I;
                if (row.S > row.R)
                {
                    row.S = row.R;
                }
            }
            else
            {
                row.S = row.K;
                if (row.S > row.Q)
                {
                    row.S = row.Q;
                }
                if (row.S > row.R)
                {
                    row.S = row.R;
                }
            }
            V.UF = row.S;
            // D copies the validated C only when UI(F) fails and W() is false; otherwise it is
            // blank.
            if (UI(row.F))
            {
                row.D = "";
            }
            else if (!row.W())
            {
                row.D = row.C;
            }
            else
            {
                row.D = "";
            }
            row.T = JJ(row.Q, row.S);
        }

        /// <summary>
        /// C is capped at 135000 in place, then limited by V.PF. The used part becomes V.QF, and F
        /// keeps the rest through JJ.
        /// </summary>
        private void ApplySecondCredit()
        {
            TaxDataRep.CLB row = QEI.B(J.GD).Rows[K] as TaxDataRep.CLB;
            if (row == null)
            {
                return;
            }
            if (row.C > 135000.0)
            {
                row.C = 135000.0;
            }
            row.D = V.PF;
            row.E = row.C;
            if (row.E > row.D)
            {
                row.E = row.D;
            }
            V.QF = row.E;
            row.F = JJ(row.C, row.E);
        }

        /// <summary>
        /// For example, C = 5000 and D = 6000 give E = 11000 and F = 9000. With V.MF = 4000, H =
        /// 4000 becomes V.OF, and K = JJ(11000, 4000).
        /// </summary>
        private void ApplyFirstCredit()
        {
            TaxDataRep.BLB row = REI.B(J.GD).Rows[K] as TaxDataRep.BLB;
            if (row == null)
            {
                return;
            }
            if (row.D > 9000.0)
            {
                row.D = 9000.0;
            }
            row.E = row.C + row.D;
            row.F = row.E;
            if (row.F > 9000.0)
            {
                row.F = 9000.0;
            }
            row.G = V.MF;
            row.H = row.F;
            if (row.H > row.G)
            {
                row.H = row.G;
            }
            V.OF = row.H;
            row.I = row.E;
            row.J = row.H;
            row.K = JJ(row.I, row.J);
            row.O = row.L + row.M + row.N;
            row.P = JJ(row.K, row.O);
        }

        /// <summary>
        /// Only forwards to the base ZH; MH and NH both call it first.
        /// </summary>
        protected override void ZH()
        {
            base.ZH();
        }

        /// <summary>
        /// The keys S10, S10B, S10C, S10D and S4 trigger a full MH recalculation and return true.
        /// Any other key goes to the base.
        /// </summary>
        public override bool TG(string A)
        {
            if (A == "S10" || A == "S10B" || A == "S10C" || A == "S10D" || A == "S4")
            {
                MH();
                return true;
            }
            return base.TG(A);
        }
    }
}
