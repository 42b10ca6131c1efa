/*
 * Computes one return's figures by filling in the hooks of the base class YPC with fixed
 * constants, bracket tables and credit formulas. QQ builds the bracketed tax: it runs DR first,
 * sums personal and medical amounts, applies surtax and reductions through
 * ApplySurtaxAndReduction, and saves part of the sum in personalAmountsTotal for ER. RQ works out
 * the credits through ComputeChildActivityAmounts, PoliticalContributionCredit,
 * ComputeTrainingCredits and finally ComputeBenefitCredits. RO and SO only read values and collect
 * messages, some of them on Y.UC and Y.VC as last written by ComputeTrainingCredits. Writes that
 * must not trigger other updates are wrapped in a save, set and restore of N.UD.
 */
using static ZenleRex.TaxEngine.TaxDataRep;
using System;
using System.Data;

namespace A
{
    /// <summary>
    /// Every override below is reached through YPC; the private helpers and the
    /// personalAmountsTotal field share state only through the data rows and through
    /// personalAmountsTotal.
    /// </summary>
    public sealed class KQC : YPC
    {

    #region Fields

        /// <summary>
        /// Set by QQ to the running sum right after SC is added, before KC, VC, IC, YC, DD and the
        /// "09"/"1878" amount; ER returns it, so ER gives 0 until QQ has run once.
        /// </summary>
        private double personalAmountsTotal;
        /// <summary>
        /// These figures are static and not readonly, so every KQC instance reads the same values;
        /// QQ passes this one with the factor PW to IT to fill SB.
        /// </summary>
        private static double BasicPersonalAmount = 9405d;
        /// <summary>
        /// QQ uses this figure unchanged when N.BC is set and passes it with the factor to IT
        /// otherwise; the spouse's U.PB is then taken from it through HT.
        /// </summary>
        private static double SpouseAmountBase = 8784d;
        /// <summary>
        /// Ceiling on WB when YB is filled in QQ; it has the same value the constructor gives KE,
        /// which caps ZB.
        /// </summary>
        private static double SpouseAmountLimit = 7986d;
        /// <summary>
        /// Ceiling on 3% of P.OB for AD: P.OB of 50000 gives 1500, which is kept, and 100000 gives
        /// 3000, which is cut to 2128.
        /// </summary>
        private static double MedicalExpenseThreshold = 2128d;
        /// <summary>
        /// Tax in JE above this threshold is passed to IT with 0.2; a JE below it gives a negative
        /// difference, which is clamped to a surtax of 0.
        /// </summary>
        private static double FirstSurtaxThreshold = 4213d;
        /// <summary>
        /// Second threshold, paired with 0.36. For a JE of 6000 the two differences are 1787 and
        /// 608; a JE of 5000 gives a positive first difference and a negative second one.
        /// </summary>
        private static double SecondSurtaxThreshold = 5392d;
        /// <summary>
        /// Fixed part of the reduction in QE, granted whenever the reduction applies at all.
        /// </summary>
        private static double BasicTaxReduction = 217d;
        /// <summary>
        /// Each counted child adds this to TE, and each counted dependant adds the same figure to
        /// VE: 2 children and 1 dependant give XE = 217 + 802 + 401 = 1420.
        /// </summary>
        private static double ChildTaxReduction = 401d;
        private static double DisabledDependantTaxReduction = 401d;
    #endregion
        #region Constructors

        /// <summary>
        /// Fills the FE tier table read by PoliticalContributionCredit, plus X, GE and HE values.
        /// Of the X values this class itself reads only X.MB, X.NB and KE, together with GE.C.
        /// </summary>
        public KQC(ZGD A, int B) : base(A, B)
        {
            // FE.F, FE.I and FE.A are the tier bounds (372, 1240, 2821); C, E, D are the first
            // tier's offset, base and rate; F, H, G and I, K, J play the same roles in tiers two
            // and three; FE.B is the flat result above FE.A.
            FE.A = 2821d;
            FE.B = 1240d;
            FE.C = 0d;
            FE.D = 0.75d;
            FE.E = 0d;
            FE.F = 372d;
            FE.G = 0.5d;
            FE.H = 279d;
            FE.I = 1240d;
            FE.J = 0.3333d;
            FE.K = 713d;
            // Of these assignments QQ reads only KE, X.MB and X.NB; X.MB and X.NB are the add-on
            // and ceiling for QC.
            X.C = 4592d;
            X.E = 34183d;
            X.G = 0.15d;
            X.K = 8784d;
            KE = 7986d;
            X.O = 10734d;
            IE = 4433d;
            X.BB = 19598d;
            JE = 4433d;
            X.HB = 4432d;
            X.JB = 2595d;
            X.MB = 7598d;
            X.NB = 12030d;
            X.QB = 7598d;
            X.DC = 2128d;
            X.EC = 11474d;
            GE.A = 34183d;
            GE.B = 4592d;
            // Ceiling on NC in QQ: a Q.GC of 900 is kept and 2000 becomes 1300.
            GE.C = 1300d;
            HE.A = 151d;
            HE.B = 506d;
            HE.C = 6503d;
        }

    #endregion
        #region Methods

        /// <summary>
        /// Sets a fixed group of Z and Y fields back to their defaults, including the "01" and "47"
        /// codes, then zeroes nine columns of this return's row in the PJY table. If that row is
        /// not a ZAB, the cast gives null and the method returns before touching it.
        /// </summary>
        public override void JP()
        {
            Z.EC = 0d;
            Z.FC = "";
            Z.SE = 0;
            Z.UE = 0;
            Z.GF = 0d;
            Z.IF = 0d;
            Z.LF = 0d;
            Y.AB = 0d;
            Y.BB = 0d;
            Y.CB = 0d;
            Y.OB = 0d;
            Y.IB = "01";
            Y.LB = "01";
            Y.DC = 0d;
            Y.EC = 0d;
            Y.JC = 0d;
            Y.XE = "";
            Y.YE = "";
            Y.ZE = "";
            Y.AF = "";
            Y.BF = "47";
            Y.CF = "";
            Y.AD = 0d;
            Y.P = "";
            Y.Q = "";
            Y.R = "";
            // KP's setter writes Z.WC, so this line resets that field as well.
            KP = 0d;
            // Row O of the table for key N.KD is the row for this return; the same O, N.KD pattern
            // picks the row in every table used below.
            var genericTable_R = PJY.B(N.KD).Rows[O] as ZAB;
            if (genericTable_R == null)
            {
                return;
            }

            genericTable_R.C = genericTable_R.D = genericTable_R.E = genericTable_R.F = genericTable_R.H = genericTable_R.I = 0d;
            genericTable_R.G = genericTable_R.J = genericTable_R.K = 0d;
        }

        /// <summary>
        /// Pass-through onto Z.WC; the property keeps no state of its own.
        /// </summary>
        public override double KP
        {
            get
            {
                return Z.WC;
            }

            set
            {
                Z.WC = value;
            }
        }

        /// <summary>
        /// Unless N.JD is set, JB is cleared in one of two cases, each with its own message. The
        /// second message carries HB cut to an int, so 1234.9 is sent as "1234". KB is then always
        /// worked out again from HB and the JB that may just have been cleared.
        /// </summary>
        protected override void QP()
        {
            if (!N.JD)
            {
                if (LS(S.JB) && NS(S.HB) && S.GB > 0d)
                {
                    S.JB = 0d;
                    N.EF(NPC.C, OPC.JB);
                }
                else if (S.JB > S.HB)
                {
                    S.JB = 0d;
                    N.IF(NPC.C, OPC.BB, "20", Convert.ToString((int) S.HB));
                }
            }

            // Runs after the clearing, so KB never reflects a JB that was just rejected.
            S.KB = HT(S.HB, S.JB);
        }

        public override string XO
        {
            get
            {
                return "70";
            }
        }

        protected override string WO
        {
            get
            {
                return "29";
            }
        }

        protected override double BR
        {
            get
            {
                return QHD.D;
            }
        }

        /// <summary>
        /// Writes nothing unless N.GC is set; A then picks between the N.QE(N.HC, "14", "72") value
        /// and 0 for the same "12"/"5702" target.
        /// </summary>
        protected override void TQ(bool A)
        {
            if (N.GC)
            {
                if (A)
                {
                    GT("12", "5702", N.QE(N.HC, "14", "72"));
                }
                else
                {
                    GT("12", "5702", 0d);
                }
            }
        }

        /// <summary>
        /// Same figure as the rate used for the top bracket in QQ.
        /// </summary>
        protected override double YP
        {
            get
            {
                return 0.1216d;
            }
        }

        /// <summary>
        /// Write-only: the value goes straight to Z.TD.
        /// </summary>
        protected override double ZP
        {
            set
            {
                Z.TD = value;
            }
        }

        /// <summary>
        /// AQ and BQ return the same two figures that QQ passes to BBB for YD.
        /// </summary>
        protected override double AQ
        {
            get
            {
                return 0.064d;
            }
        }

        protected override double BQ
        {
            get
            {
                return 0.045d;
            }
        }

        /// <summary>
        /// CQ, DQ and SQ read straight from Z; SQ feeds PoliticalContributionCredit in RQ, which
        /// may zero Z.AG just before reading it.
        /// </summary>
        protected override double CQ
        {
            get
            {
                return Z.EF;
            }
        }

        protected override double DQ
        {
            get
            {
                return Z.RF;
            }
        }

        protected override double SQ
        {
            get
            {
                return Z.AG;
            }
        }

        protected override double RP
        {
            get
            {
                return 47.97d;
            }
        }

        /// <summary>
        /// UQ, VQ and XQ each return a single N.QE lookup for index A with a fixed pair of codes.
        /// </summary>
        protected override double UQ(int A)
        {
            return N.QE(A, "14", "725");
        }

        protected override double VQ(int A)
        {
            return N.QE(A, "14", "73");
        }

        protected override double XQ(int A)
        {
            return N.QE(A, "25", "161");
        }

        /// <summary>
        /// Sum of eight N.QE lookups for index A; the "09"/"1878" item also goes into the QQ total
        /// through IS.
        /// </summary>
        protected override double YQ(int A)
        {
            return N.QE(A, "14", "71") + N.QE(A, "17", "4321") + N.QE(A, "17", "43207") + N.QE(A, "17", "10892") + N.QE(A, "14", "12877") + N.QE(A, "14", "74") + N.QE(A, "17", "43222") + N.QE(A, "09", "1878");
        }

        /// <summary>
        /// Gives whatever the last QQ run stored, or 0 before any run.
        /// </summary>
        protected override double ER()
        {
            return personalAmountsTotal;
        }

        protected override bool TO
        {
            get
            {
                return LS(Y.YB);
            }
        }

        /// <summary>
        /// Empty, so calls through YPC have no effect here.
        /// </summary>
        public override void IP(bool A)
        {
        }

        /// <summary>
        /// Starts from the base class's list and adds messages to it. Every check below runs on its
        /// own, so one return can add several messages. All checks only read values and change no
        /// data.
        /// </summary>
        protected override System.Collections.Specialized.StringCollection RO
        {
            get
            {
                var genericTable_N = EIZ.B(N.KD).Rows[O] as NAB;
                var messages = base.RO;
                if (N.GC)
                {
                    // The casts to int cut off fractions, so an AB or BB between -1 and 1, such as
                    // 0.6, counts as zero here.
                    if ((int) Y.AB != 0 || (int) Y.BB != 0)
                    {
                        if ((int) N.IC.QE("75", "1740") != 0 || (int) N.IC.QE("75", "26") != 0)
                        {
                            messages.Add(QPC.H(OPC.HM));
                        }
                    }
                }

                // The two following messages are raised only when none of these five V fields
                // passes LS.
                bool hasOtherEntry = (LS(V.YB) || LS(V.AC) || LS(V.CC) || LS(V.EC) || LS(V.GC));
                if (!hasOtherEntry)
                {
                    if (LS(Y.VC))
                    {
                        messages.Add(QPC.H(OPC.HF));
                    }

                    if (LS(Y.UC))
                    {
                        messages.Add(QPC.H(OPC.IF));
                    }
                }

                // With A16 marked, J must not fail the NS check.
                if (KT(genericTable_N, "A16"))
                {
                    if (NS(genericTable_N.J))
                    {
                        messages.Add(QPC.H(OPC.ZJ));
                    }
                }

                // A17 without A18 raises a message when H, J, L and N all pass NS.
                if (KT(genericTable_N, "A17"))
                {
                    if (!KT(genericTable_N, "A18"))
                    {
                        if (NS(genericTable_N.H))
                        {
                            if (NS(genericTable_N.J))
                            {
                                if (NS(genericTable_N.L))
                                {
                                    if (NS(genericTable_N.N))
                                    {
                                        messages.Add(QPC.H(OPC.CK));
                                    }
                                }
                            }
                        }
                    }
                }

                // These two checks together require the A07 mark and a spouse status entry to be
                // both present or both absent; either mismatch adds its own message.
                if (KT(genericTable_N, "A07") && !HasSpouseStatusEntry)
                {
                    messages.Add(QPC.H(OPC.DK));
                }

                if (!KT(genericTable_N, "A07") && HasSpouseStatusEntry)
                {
                    messages.Add(QPC.H(OPC.EK));
                }

                // None of A16, A17 or A19 is marked, yet one of the related amounts or the A18
                // mark is present.
                if (!KT(genericTable_N, "A16"))
                {
                    if (!KT(genericTable_N, "A17"))
                    {
                        if (!KT(genericTable_N, "A19"))
                        {
                            if (LS(genericTable_N.H) || LS(genericTable_N.J) || LS(genericTable_N.L) || KT(genericTable_N, "A18") || LS(genericTable_N.N))
                            {
                                messages.Add(QPC.H(OPC.AK));
                            }
                        }
                    }
                }

                // Applies only when KD is set and both this return and the JD data mark one of
                // A16, A17 or A19.
                if (KD)
                {
                    if (KT(genericTable_N, "A16") || KT(genericTable_N, "A17") || KT(genericTable_N, "A19"))
                    {
                        if (JD.FC("1", "A16") || JD.FC("1", "A17") || JD.FC("1", "A19"))
                        {
                            messages.Add(QPC.H(OPC.BK));
                        }
                    }
                }

                if (KT(genericTable_N, "A19"))
                {
                    if (NS(genericTable_N.H))
                    {
                        if (NS(genericTable_N.J))
                        {
                            if (NS(genericTable_N.L))
                            {
                                if (NS(genericTable_N.N))
                                {
                                    messages.Add(QPC.H(OPC.FK));
                                }
                            }
                        }
                    }
                }

                // A51 equal to "1860" requires OE to be filled in.
                if (JS(Y, "A51").Equals("1860"))
                {
                    if (JS(Y, "OE").Length == 0)
                    {
                        messages.Add(QPC.H(OPC.JF));
                    }
                }

                // A51 of "1860" or "1861", or any OE entry, with neither UC nor VC passing the NS
                // checks raises OF.
                if (JS(Y, "A51").Equals("1860") || JS(Y, "A51").Equals("1861") || JS(Y, "OE").Length != 0)
                {
                    if (NS(Y.UC))
                    {
                        if (NS(Y.VC))
                        {
                            messages.Add(QPC.H(OPC.OF));
                        }
                    }
                }

                // A84 and UC must agree: a code other than "20" expects UC to pass NS, and an
                // empty code or "20" expects UC not to pass LS. Y.UC is written by
                // ComputeTrainingCredits.
                if (JS(Y, "A84").Length != 0)
                {
                    if (!JS(Y, "A84").Equals("20"))
                    {
                        if (NS(Y.UC))
                        {
                            messages.Add(QPC.H(OPC.KF));
                        }
                    }
                }

                if (JS(Y, "A84").Length == 0 || JS(Y, "A84").Equals("20"))
                {
                    if (LS(Y.UC))
                    {
                        messages.Add(QPC.H(OPC.LF));
                    }
                }

                // Same pairing as for A84, this time between A95 and Y.VC, which
                // ComputeTrainingCredits also writes.
                if (JS(Y, "A95").Length != 0)
                {
                    if (!JS(Y, "A95").Equals("20"))
                    {
                        if (NS(Y.VC))
                        {
                            messages.Add(QPC.H(OPC.MF));
                        }
                    }
                }

                if (JS(Y, "A95").Length == 0 || JS(Y, "A95").Equals("20"))
                {
                    if (LS(Y.VC))
                    {
                        messages.Add(QPC.H(OPC.NF));
                    }
                }

                return messages;
            }
        }

        /// <summary>
        /// Builds a new list, so none of the base class's messages are included here, unlike RO.
        /// </summary>
        protected override System.Collections.Specialized.StringCollection SO
        {
            get
            {
                var messages = new System.Collections.Specialized.StringCollection();
                if (LS(Q.CC))
                {
                    if (NS(Y.OC))
                    {
                        messages.Add(QPC.H(OPC.LN));
                    }
                }

                // Any nonzero Q.JB, positive or negative, requires Z.SE to be nonzero.
                if (Q.JB != 0d)
                {
                    if (Z.SE == 0)
                    {
                        messages.Add(QPC.H(OPC.MN));
                    }
                }

                return messages;
            }
        }

        /// <summary>
        /// A is 1-based and is turned into a 0-based index for IS and GT. The first three amounts
        /// are capped by QHD.L, QHD.M and QHD.N, the same limits QQ applies to ZC; the fourth is
        /// added uncapped.
        /// </summary>
        protected override void VP(int A)
        {
            double first, second, third, fourth;
            int index = A - 1;
            first = IS("14", "46", index);
            second = IS("14", "55", index);
            third = IS("14", "64", index);
            fourth = IS("14", "73", index);
            if (first > QHD.L)
            {
                first = QHD.L;
            }

            if (second > QHD.M)
            {
                second = QHD.M;
            }

            if (third > QHD.N)
            {
                third = QHD.N;
            }

            GT("14", "37", index, first + second + third + fourth);
        }

        /// <summary>
        /// Tiered result with bounds from FE. Up to 372: amount × 0.75, so 300 gives 225. Up to
        /// 1240: (amount − 372) × 0.5 + 279, so 500 gives 343. Up to 2821: (amount − 1240) × 0.3333
        /// + 713, so 2000 gives about 966.31. Each tier meets the next: 372 gives 279 and 1240
        /// gives 713.
        /// </summary>
        private double PoliticalContributionCredit(double amount)
        {
            if (amount <= FE.F)
            {
                return (amount - FE.C) * FE.D + FE.E;
            }
            else if (amount > FE.F && amount <= FE.I)
            {
                return (amount - FE.F) * FE.G + FE.H;
            }
            else if (amount > FE.I && amount <= FE.A)
            {
                return (amount - FE.I) * FE.J + FE.K;
            }

            // Anything above FE.A gets the flat FE.B; the third tier reaches about 1239.95 at
            // 2821, so the step to 1240 is small.
            return FE.B;
        }

        /// <summary>
        /// Runs DR, clears the calculation row, picks a tax bracket, builds personal, spouse,
        /// medical and other amounts, sums them, applies surtax and reductions twice, and stores
        /// the result in S.F or through MZ, depending on age. If the row is not an RAB, nothing
        /// past DR happens.
        /// </summary>
        protected override void QQ()
        {
            // DR runs first so that its row and Z.PF are up to date before anything else here.
            DR();
            var genericTable_P = QJY.B(N.KD).Rows[O] as RAB;
            if (genericTable_P == null)
            {
                return;
            }

            int i, j;
            double amount;
            float factor;
            bool isSpecialReturn, firstOverride, secondOverride;
            double firstLimit, secondLimit, thirdLimit;
            bool previousUpdating;
            double baseTax;
            // Clears 18 columns: i runs from 2 to 4 and j from 2 to 8, with j = 5 left alone.
            for (i = 2; i < 5; i++)
            {
                for (j = 2; j < 9; j++)
                {
                    if (j != 5)
                    {
                        genericTable_P["A1525" + i + "343" + j] = 0d;
                    }
                }
            }

            amount = 0d;
            genericTable_P.C = IS("25", "161");
            // Bracket table: M, T and Z are the upper bounds of the first three brackets, and P, W
            // and CB are the fixed amounts added to the portion of income above each bracket's
            // lower bound.
            genericTable_P.M = 39020d;
            genericTable_P.P = 1971d;
            genericTable_P.T = 78043d;
            genericTable_P.W = 5541d;
            genericTable_P.Z = 500000d;
            genericTable_P.CB = 52632d;
            // One float factor, read once, is applied to several amounts below through IT.
            factor = PW;
            genericTable_P.SB = IT(BasicPersonalAmount, factor);
            genericTable_P.TB = IT(X.I, factor);
            genericTable_P.ZB = X.M;

            // KE caps the raw X.M before IT applies the factor, so the cap applies to the unscaled
            // value.
            if (genericTable_P.ZB > KE)
            {
                genericTable_P.ZB = KE;
            }

            genericTable_P.ZB = IT(genericTable_P.ZB, factor);
            genericTable_P.AC = IT(BT("1618", "1857"), factor);
            amount = Q.GC;
            genericTable_P.NC = amount > GE.C ? GE.C : amount;
            genericTable_P.OC = IT(BT("1618", "1871"), factor);

            // Below age 18 a positive amount gets X.MB added and is capped at X.NB: 3000 gives
            // 10598, and 5000 gives 12598, which becomes 12030. At 18 or older, a positive Q.IC
            // gives X.MB flat. Every path then goes through IT with the factor.
            if (CS() < 18)
            {
                amount = IS("1618", "1882");
                if (amount > 0d)
                {
                    amount += X.MB;
                    genericTable_P.QC = amount > X.NB ? X.NB : amount;
                }
                else
                {
                    genericTable_P.QC = 0d;
                }
            }
            else if (Q.IC > 0d)
            {
                genericTable_P.QC = X.MB;
            }
            else
            {
                genericTable_P.QC = 0d;
            }

            genericTable_P.QC = IT(genericTable_P.QC, factor);
            genericTable_P.SC = IT(IS("1618", "1891"), factor);
            genericTable_P.VC = IS("16", "210");
            genericTable_P.YC = IT(IS("12", "71"), factor);
            genericTable_P.CD = IS("1618", "1892");

            // The upper bounds are tested in order, so a C of exactly 39020 stays in the first
            // bracket. A C of 50000 takes the second: N = 50000 − 39020 = 10980, which goes to IT
            // with 0.0915, and P (1971) is added. A zero or negative C also lands in the first
            // bracket.
            if (genericTable_P.C <= genericTable_P.M)
            {
                genericTable_P.E = genericTable_P.C;
                genericTable_P.G = genericTable_P.E - genericTable_P.F;
                genericTable_P.H = IT(genericTable_P.G, 0.0505d);
                genericTable_P.J = genericTable_P.H + genericTable_P.I;
                genericTable_P.SD = genericTable_P.J;
            }
            else if (genericTable_P.C <= genericTable_P.T && genericTable_P.C > genericTable_P.M)
            {
                genericTable_P.L = genericTable_P.C;
                genericTable_P.N = genericTable_P.L - genericTable_P.M;
                genericTable_P.O = IT(genericTable_P.N, 0.0915d);
                genericTable_P.Q = genericTable_P.O + genericTable_P.P;
                genericTable_P.SD = genericTable_P.Q;
            }
            else if (genericTable_P.C <= genericTable_P.Z && genericTable_P.C > genericTable_P.T)
            {
                genericTable_P.S = genericTable_P.C;
                genericTable_P.U = genericTable_P.S - genericTable_P.T;
                genericTable_P.V = IT(genericTable_P.U, 0.1116d);
                genericTable_P.X = genericTable_P.V + genericTable_P.W;
                genericTable_P.SD = genericTable_P.X;
            }
            else
            {
                genericTable_P.Y = genericTable_P.C;
                genericTable_P.AB = genericTable_P.Y - genericTable_P.Z;
                genericTable_P.BB = IT(genericTable_P.AB, 0.1216d);
                genericTable_P.DB = genericTable_P.BB + genericTable_P.CB;
                genericTable_P.SD = genericTable_P.DB;
            }

            // N.BC decides whether the spouse base is scaled by the factor, and below whether YB
            // is scaled by OW.
            isSpecialReturn = N.BC;
            if (isSpecialReturn)
            {
                genericTable_P.UB = SpouseAmountBase;
            }
            else
            {
                genericTable_P.UB = IT(SpouseAmountBase, factor);
            }

            // Without JT all three spouse columns are zero. With JT, YB is WB capped at 7986, then
            // set to zero unless OD is set.
            if (JT)
            {
                genericTable_P.VB = U.PB;
                genericTable_P.WB = HT(genericTable_P.UB, genericTable_P.VB);
                genericTable_P.YB = genericTable_P.WB > SpouseAmountLimit ? SpouseAmountLimit : genericTable_P.WB;
                if (isSpecialReturn)
                {
                    genericTable_P.YB = IT(genericTable_P.YB, OW);
                }

                if (!OD)
                {
                    genericTable_P.YB = 0d;
                }
            }
            else
            {
                genericTable_P.YB = genericTable_P.VB = genericTable_P.WB = 0d;
            }

            // One of the two is always zeroed, YB when both SS checks pass and ZB otherwise, so
            // they are never both claimed.
            if (SS(genericTable_P.ZB, genericTable_P.YB) && SS(Q.HB, Q.FB))
            {
                genericTable_P.YB = 0d;
            }
            else
            {
                genericTable_P.ZB = 0d;
            }

            amount = P.OB * 0.03d;
            genericTable_P.AD = amount < MedicalExpenseThreshold ? amount : MedicalExpenseThreshold;
            firstOverride = KT(Q, "A1576");
            secondOverride = KT(Q, "A1577");
            firstLimit = QHD.L;
            secondLimit = QHD.M;
            thirdLimit = QHD.N;
            // UC and XC are capped at QHD.L unless their own A1576 or A1577 override is marked. VC
            // and YC are capped at QHD.M, and WC and ZC at QHD.N, with no override.
            genericTable_P.ZC = (Q.UC > firstLimit && !firstOverride ? firstLimit : Q.UC) + (Q.XC > firstLimit && !secondOverride ? firstLimit : Q.XC);
            genericTable_P.ZC += (Q.VC > secondLimit ? secondLimit : Q.VC) + (Q.YC > secondLimit ? secondLimit : Q.YC);
            genericTable_P.ZC += (Q.WC > thirdLimit ? thirdLimit : Q.WC) + (Q.ZC > thirdLimit ? thirdLimit : Q.ZC);
            genericTable_P.ZC += Q.ID;
            genericTable_P.ZC += BT("43", "753678");
            genericTable_P.ZC += Q.HD;
            // FD is cut to ZC and written back into Q, so the input itself changes; the
            // subtraction below can then only fall below zero through a negative FD, and the next
            // check floors that case at 0.
            if (Q.FD > genericTable_P.ZC)
            {
                Q.FD = genericTable_P.ZC;
            }

            genericTable_P.ZC -= Q.FD;
            if (genericTable_P.ZC < 0d)
            {
                genericTable_P.ZC = 0d;
            }

            genericTable_P.BD = HT(genericTable_P.ZC, genericTable_P.AD);
            genericTable_P.DD = genericTable_P.BD + genericTable_P.CD;
            // N.UD is forced true around the YAB writes, and the finally block restores the saved
            // value even if YAB throws.
            previousUpdating = N.UD;
            N.UD = true;
            try
            {
                // With N.GC set and WY not set, the second YAB call writes 0 over the value ZAB()
                // gave just before.
                if (!KT(genericTable_P, "A1387") || !JT)
                {
                    YAB(genericTable_P, ZAB());
                    if (N.GC)
                    {
                        if (!WY)
                        {
                            YAB(genericTable_P, 0d);
                        }
                    }
                }
            }
            finally
            {
                N.UD = previousUpdating;
            }

            // This sum stops after SC to capture personalAmountsTotal, then continues through the
            // remaining amounts into FD.
            amount = genericTable_P.SB;
            amount += genericTable_P.TB;
            amount += genericTable_P.YB;
            amount += genericTable_P.ZB;
            amount += genericTable_P.AC;
            amount += Q.RB;
            amount += Q.SB;
            amount += Q.TB;
            amount += Q.UB;
            amount += genericTable_P.NC;
            amount += genericTable_P.EC;
            amount += genericTable_P.OC;
            amount += genericTable_P.QC;
            amount += genericTable_P.SC;
            personalAmountsTotal = amount;
            amount += Q.KC;
            amount += genericTable_P.VC;
            amount += genericTable_P.IC;
            amount += genericTable_P.YC;
            amount += genericTable_P.DD;
            amount += IS("09", "1878");
            genericTable_P.WC = genericTable_P.IC;
            genericTable_P.FD = amount;
            // The whole total goes to IT with the lowest bracket rate, 0.0505; KD and MD treat two
            // IS amounts the same way with 0.0505 and 0.1116, and OD adds those two.
            genericTable_P.ID = IT(amount, 0.0505d);
            genericTable_P.JD = IS("21", "532861");
            genericTable_P.KD = IT(genericTable_P.JD, 0.0505d);
            genericTable_P.LD = IS("21", "532941");
            genericTable_P.MD = IT(genericTable_P.LD, 0.1116d);
            genericTable_P.OD = genericTable_P.KD + genericTable_P.MD;
            genericTable_P.WD = genericTable_P.QD = genericTable_P.ID + genericTable_P.OD;
            // TD is not assigned in this method; UD adds whatever value TD holds to the bracket
            // result SD.
            genericTable_P.UD = genericTable_P.SD + genericTable_P.TD;
            genericTable_P.YD = BBB(0.064d, 0.045d);
            genericTable_P.AE = IT(R.H, 0.385d);
            genericTable_P.CE = IT(R.I, 0.3367d);
            genericTable_P.EE = genericTable_P.WD + genericTable_P.YD + genericTable_P.AE + genericTable_P.CE;
            genericTable_P.FE = HT(genericTable_P.UD, genericTable_P.EE);
            genericTable_P.HE = IS("36", "386081");
            genericTable_P.GE = IT(genericTable_P.HE, 0.3367d);
            genericTable_P.JE = genericTable_P.FE + genericTable_P.GE;
            // Saved so that JE can be put back for the second pass of ApplySurtaxAndReduction.
            baseTax = genericTable_P.JE;
            // First pass: the surtax is worked out on baseTax plus YD and AE, and HZ receives the
            // DF from that pass.
            genericTable_P.JE = baseTax + genericTable_P.YD + genericTable_P.AE;
            ApplySurtaxAndReduction(genericTable_P);
            HZ(genericTable_P.DF);
            genericTable_P.EF = IS("34", "355131");
            // Second pass, on baseTax alone: it overwrites KE through DF, so FF and RF use the
            // second DF and HZ keeps the first.
            genericTable_P.JE = baseTax;
            ApplySurtaxAndReduction(genericTable_P);
            genericTable_P.FF = HT(genericTable_P.DF, genericTable_P.EF);
            genericTable_P.RF = genericTable_P.FF + genericTable_P.PF;
            // Up to age 17 MZ handles the result; from 18, RF goes straight into S.F. SW runs in
            // both cases.
            if (CS() <= 17)
            {
                MZ();
            }
            else
            {
                S.F = genericTable_P.RF;
            }

            SW();
        }

        /// <summary>
        /// Fills the surtax columns from row.JE, then the reduction columns, and ends with DF.
        /// Callers set JE first; each call overwrites every column it writes, so only the last
        /// call's values remain.
        /// </summary>
        private void ApplySurtaxAndReduction(RAB row)
        {
            double surtax;
            surtax = IT(row.JE - FirstSurtaxThreshold, 0.2d);
            row.KE = surtax < 0d ? 0d : surtax;
            surtax = IT(row.JE - SecondSurtaxThreshold, 0.36d);
            row.LE = surtax < 0d ? 0d : surtax;
            row.NE = row.KE + row.LE;
            row.OE = row.JE + row.NE;
            // If the GE check fails, or U.NG() is false and U.AC has exactly four characters, no
            // reduction is granted and QE, TE and VE are zero.
            if (NS(row.GE) && (U.NG() || U.AC.Length != 4))
            {
                row.QE = BasicTaxReduction;
                // A count of -1 means no counting took place; SE is then zeroed when N.GC is set
                // and otherwise keeps its earlier value.
                int count = CountDependantChildren(true);
                if (count >= 0)
                {
                    row.SE = count;
                }
                else if (N.GC)
                {
                    row.SE = 0;
                }

                count = EBB;
                if (count >= 0)
                {
                    row.UE = count;
                    if (N.GC)
                    {
                        // With N.GC set and both "12" lookups passing LS, one extra dependant is
                        // added to EBB's count.
                        if (LS(N.QE("12", "64")))
                        {
                            if (LS(N.QE("12", "71")))
                            {
                                row.UE += 1;
                            }
                        }
                    }
                }
                else if (N.GC)
                {
                    row.UE = 0;
                }

                // N.BC removes the per-person reductions but keeps the fixed 217.
                if (N.BC)
                {
                    row.SE = 0;
                    row.UE = 0;
                }

                row.TE = row.SE * ChildTaxReduction;
                row.VE = row.UE * DisabledDependantTaxReduction;
            }
            else
            {
                row.QE = row.TE = row.VE = 0d;
            }

            row.XE = row.QE + row.TE + row.VE;
            // BF takes ZE down by AF, which was set from OE just before, and DF is OE reduced by
            // BF.
            row.ZE = IT(row.XE, 2d);
            row.AF = row.OE;
            row.BF = HT(row.ZE, row.AF);
            row.DF = HT(row.OE, row.BF);
        }

        /// <summary>
        /// Returns the number of qualifying dependant rows, or -1 when no count is to be made. Each
        /// row must not pass XB(), must have an E of exactly eight characters whose first four
        /// parse as a year, must be at most 18 years below ZGD.B, and must pass HC() or have an
        /// empty J.
        /// </summary>
        private int CountDependantChildren(bool forTaxReduction)
        {
            // && binds tighter than ||: the count runs when JT is false, or when N.GC is set and
            // either forTaxReduction is false or WY is set.
            if (!JT || N.GC && (WY && forTaxReduction != false || !forTaxReduction))
            {
                int count = 0;
                int birthYear;
                BZ dependant;
                foreach (DataRow row in NPY.B(N.KD).Rows)
                {
                    dependant = row as BZ;

                    if (!dependant.XB())
                    {
                        if (dependant.E.Length == 8)
                        {
                            // E only has to be eight characters long; if its first four are not
                            // digits, Convert.ToInt32 throws a FormatException.
                            birthYear = Convert.ToInt32(dependant.E.Substring(0, 4));
                            // A birth year exactly 18 below ZGD.B counts, and one 19 below does
                            // not.
                            if (ZGD.B - birthYear <= 18)
                            {
                                if (dependant.HC() || dependant.J.Length == 0)
                                {
                                    count += 1;
                                }
                            }
                        }
                    }
                }

                return count;
            }

            return -1;
        }

        /// <summary>
        /// False only when N.YB is not set, CB lacks A1389, all three status fields are empty and
        /// CB.FB is not 1; every other path returns true.
        /// </summary>
        private bool OmitsSpouseIncome
        {
            get
            {
                if (!N.YB)
                {
                    if (!KT(CB, "A1389"))
                    {
                        if (JS(Y, "A1395").Length == 0)
                        {
                            if (JS(Y, "A1396").Length == 0)
                            {
                                if (JS(Y, "A1397").Length == 0)
                                {
                                    return CB.FB == 1;
                                }
                            }
                        }
                    }
                }

                return true;
            }
        }

        /// <summary>
        /// True when any one of the three status fields has text.
        /// </summary>
        private bool HasSpouseStatusEntry
        {
            get
            {
                if (JS(Y, "A1395").Length == 0)
                {
                    if (JS(Y, "A1396").Length == 0)
                    {
                        return !(JS(Y, "A1397").Length == 0);
                    }
                }

                return true;
            }
        }

        /// <summary>
        /// When T.BB exceeds Z.M, the result comes from Z.SD through IT with a fixed factor;
        /// otherwise T.BB is returned unchanged.
        /// </summary>
        protected override double FR
        {
            get
            {
                if (T.BB > Z.M)
                {
                    return IT(Z.SD, 19.801980198019802d);
                }

                return T.BB;
            }
        }

        /// <summary>
        /// N.GC reverses the mapping: with it, A true gives "05" and false gives "23"; without it,
        /// true gives "23" and false gives "05".
        /// </summary>
        public override void FP(bool A)
        {
            if (N.GC)
            {
                if (!A)
                {
                    Y.IB = "23";
                }
                else
                {
                    Y.IB = "05";
                }
            }
            else
            {
                if (A)
                {
                    Y.IB = "23";
                }
                else
                {
                    Y.IB = "05";
                }
            }
        }

        /// <summary>
        /// Clears restricted entries, then works out each credit in order and adds them into WC,
        /// which goes to S.DB. The benefit credits come last. Each of the two restrictions adds its
        /// own message for every entry it clears, so both can fire for the same item.
        /// </summary>
        protected override void RQ()
        {
            DR();
            var genericTable_O = RJY.B(N.KD).Rows[O] as SAB;
            var genericTable_N = EIZ.B(N.KD).Rows[O] as NAB;
            bool firstRestriction = N.YB;
            bool secondRestriction = N.BC;
            if (firstRestriction || secondRestriction)
            {
                if (LS(genericTable_N.H))
                {
                    genericTable_N.H = 0d;
                    if (firstRestriction)
                    {
                        N.IF(NPC.C, OPC.SJ, "2070", "35");
                    }

                    if (secondRestriction)
                    {
                        N.IF(NPC.C, OPC.TJ, "2070", "35");
                    }
                }

                if (LS(genericTable_N.J))
                {
                    genericTable_N.J = 0d;
                    if (firstRestriction)
                    {
                        N.IF(NPC.C, OPC.SJ, "2070", "36");
                    }

                    if (secondRestriction)
                    {
                        N.IF(NPC.C, OPC.TJ, "2070", "36");
                    }
                }

                if (KT(genericTable_N, "A18"))
                {
                    genericTable_O.Z = 0d;
                    if (firstRestriction)
                    {
                        N.IF(NPC.C, OPC.SJ, "2070", "37");
                    }

                    if (secondRestriction)
                    {
                        N.IF(NPC.C, OPC.TJ, "2070", "37");
                    }
                }
            }

            // Runs first so that W and X are current before OC adds them.
            ComputeChildActivityAmounts(genericTable_O);
            genericTable_O.OC = genericTable_O.W + genericTable_O.X;
            genericTable_O.PC = IT(genericTable_O.OC, 0.1d);
            genericTable_O.AB = GBB();
            // Z is set here from AB whatever happened above, including when the A18 branch set it
            // to 0.
            genericTable_O.Z = IT(genericTable_O.AB, 0.15d);
            // Zeroing Z.AG before SQ is read makes PoliticalContributionCredit return (0 − 0) ×
            // 0.75 + 0 = 0.
            if (secondRestriction)
            {
                Z.AG = 0d;
                genericTable_O.JC = 0d;
            }

            genericTable_O.RC = PoliticalContributionCredit(SQ);
            genericTable_O.SC = IT(genericTable_O.JC, 0.05d);
            genericTable_O.TC = genericTable_O.PC + genericTable_O.Z + genericTable_O.RC + genericTable_O.SC;
            // Writes Y.UC and Y.VC; the WC total below adds this row's own UC and VC columns.
            ComputeTrainingCredits();
            genericTable_O.WC = genericTable_O.TC + genericTable_O.UC + genericTable_O.VC;
            S.DB = genericTable_O.WC;
            ComputeBenefitCredits();
        }

        /// <summary>
        /// Rebuilds the FIZ row from income figures and fills HC, LC, JC and NC in the benefit row.
        /// JC is filled only when keepEntries holds, and LC only for age 18 or more with A19
        /// marked. NC spreads the sum of the three over twelve.
        /// </summary>
        private void ComputeBenefitCredits()
        {
            var genericTable_Q = FIZ.B(N.KD).Rows[O] as QAB;
            var genericTable_N = EIZ.B(N.KD).Rows[O] as NAB;
            var benefitRow = PTY.B(N.KD).Rows[O] as OBB;
            bool spouseExcluded = false;
            bool keepEntries = !U.LG() && U.ZB.Equals("3");
            double netIncome = HT(P.OB, WX + Y.JF);
            // When keepEntries is false, every column except A1717 and A1718 is reset before
            // recomputation; when true, columns that are not assigned below keep their earlier
            // values.
            if (!keepEntries)
            {
                foreach (DataColumn column in FIZ.B(N.KD).Columns)
                {
                    if (!column.ColumnName.Equals("A1717"))
                    {
                        if (!column.ColumnName.Equals("A1718"))
                        {
                            genericTable_Q[column.ColumnName] = 0d;
                        }
                    }
                }
            }

            // The spouse's figures are used only when OmitsSpouseIncome is false and CB.FB is 0;
            // otherwise all five are zero and spouseExcluded is set for the age check further
            // down.
            if (!OmitsSpouseIncome && CB.FB == 0)
            {
                genericTable_Q.H = HT(U.PB, CB.HD);
                genericTable_Q.I = U.RB + U.TB;
                genericTable_Q.J = genericTable_Q.H + genericTable_Q.I;
                genericTable_Q.K = U.QB + U.SB;
                genericTable_Q.L = HT(genericTable_Q.J, genericTable_Q.K);
            }
            else
            {
                spouseExcluded = true;
                genericTable_Q.H = 0d;
                genericTable_Q.I = 0d;
                genericTable_Q.J = 0d;
                genericTable_Q.K = 0d;
                genericTable_Q.L = 0d;
            }

            genericTable_Q.C = netIncome;
            genericTable_Q.D = P.L + P.JB;
            genericTable_Q.E = genericTable_Q.C + genericTable_Q.D;
            genericTable_Q.F = V.L + V.S;
            genericTable_Q.G = HT(genericTable_Q.E, genericTable_Q.F);
            genericTable_Q.M = genericTable_Q.L + genericTable_Q.G;
            bool copyPriorValues = N.GC;
            bool hasSpouse = JT && !KT(CB, "A1384");
            // Only the first row of the GQY table is checked for the dependant's age.
            bool hasYoungDependant = LS(X.M) && HY(JS(GQY.B(N.KD).Rows[0], "A2204")) < 18;
            benefitRow.HC = 0d;
            benefitRow.LC = 0d;
            benefitRow.JC = 0d;
            // With N.GC set, the three prior figures are copied from JD; otherwise they are
            // zeroed.
            if (copyPriorValues)
            {
                benefitRow.IC = JD.QE("10", "1863");
                benefitRow.MC = JD.QE("10", "1864");
                benefitRow.KC = JD.QE("10", "1865");
            }
            else
            {
                benefitRow.IC = benefitRow.MC = benefitRow.KC = 0d;
            }

            if (keepEntries)
            {
                genericTable_Q.RB = 278d;
                if (hasSpouse)
                {
                    genericTable_Q.SB = 278d;
                }
                else
                {
                    genericTable_Q.SB = 0d;
                }

                // A count of -1, meaning no counting took place, gives W = 0.
                int dependantCount = CountDependantChildren(false);
                if (dependantCount >= 0)
                {
                    genericTable_Q.W = dependantCount;
                }
                else
                {
                    genericTable_Q.W = 0d;
                }

                if (hasSpouse || genericTable_Q.W > 0d)
                {
                    genericTable_Q.XB = 26763d;
                }
                else
                {
                    genericTable_Q.XB = 21410d;
                }

                // With a spouse and 2 children: TB = 556 and UB = 278 + 278 + 556 = 1112. VB takes
                // M above XB (26763 here) through IT with 0.04, and WB, which also goes into JC,
                // is UB reduced by VB.
                genericTable_Q.TB = genericTable_Q.W * 278d;
                genericTable_Q.UB = genericTable_Q.RB + genericTable_Q.SB + genericTable_Q.TB;
                genericTable_Q.VB = IT(HT(genericTable_Q.M, genericTable_Q.XB), 0.04d);
                benefitRow.JC = genericTable_Q.WB = HT(genericTable_Q.UB, genericTable_Q.VB);
            }

            var age = CS();
            if (KT(genericTable_N, "A18"))
            {
                // A18 adds 25 to P below, but only when the A17 branch runs; otherwise O is reset
                // to 0.
                genericTable_Q.O = 25d;
            }
            else
            {
                genericTable_Q.O = 0d;
            }

            if (age >= 16 && KT(genericTable_N, "A17"))
            {
                // Needs age 16 or more and A17; otherwise P, N and O are all zero.
                genericTable_Q.N = IT(genericTable_N.H, 0.2d);
                genericTable_Q.P = genericTable_Q.N + genericTable_N.J + genericTable_Q.O;
            }
            else
            {
                genericTable_Q.P = 0d;
                genericTable_Q.N = 0d;
                genericTable_Q.O = 0d;
            }

            var excluded = KT(CB, "A1385");
            genericTable_Q.Q = IT(genericTable_N.N, 0.2d);
            genericTable_Q.S = genericTable_Q.Q + genericTable_N.L + genericTable_Q.P;
            genericTable_Q.T = HT(genericTable_Q.S, genericTable_Q.O);
            genericTable_Q.U = genericTable_Q.T;
            // U is T capped at 214.
            if (genericTable_Q.U > 214d)
            {
                genericTable_Q.U = 214d;
            }

            genericTable_Q.V = IT(genericTable_Q.P, 0.1d);
            if (age < 64)
            {
                // An age below 64 uses a cap of 684 and a base of 54. An age of 64 or more
                // uses a cap of 428 and a base of 455. DB is then limited to X plus Y.
                genericTable_Q.X = genericTable_Q.V < 684d ? genericTable_Q.V : 684d;
                genericTable_Q.Y = 54d;
            }
            else
            {
                genericTable_Q.X = genericTable_Q.V < 428d ? genericTable_Q.V : 428d;
                genericTable_Q.Y = 455d;
            }

            genericTable_Q.BB = genericTable_Q.X + genericTable_Q.Y;
            // DB is P capped at BB, where BB is X plus Y.
            genericTable_Q.DB = genericTable_Q.P;
            if (genericTable_Q.DB > genericTable_Q.BB)
            {
                genericTable_Q.DB = genericTable_Q.BB;
            }

            // Read as (age < 18 and no JT and spouse not excluded) or A1385 marked; either case
            // zeroes both parts of EB.
            if (age < 18 && !JT && !spouseExcluded || excluded)
            {
                genericTable_Q.U = 0d;
                genericTable_Q.DB = 0d;
            }

            genericTable_Q.EB = genericTable_Q.U + genericTable_Q.DB;
            // The thresholds rise with age and with a spouse or young dependant: 21410 or 26763
            // below 64, and 26763 or 32116 from 64. M is stored in exactly one of Z, AB, CB or FB
            // to show which case applied.
            if (CS() < 64)
            {
                if (!hasSpouse && !hasYoungDependant)
                {
                    genericTable_Q.Z = genericTable_Q.M;
                    genericTable_Q.AB = 0d;
                    genericTable_Q.GB = IT(HT(genericTable_Q.M, 21410d), 0.02d);
                }
                else
                {
                    genericTable_Q.AB = genericTable_Q.M;
                    genericTable_Q.Z = 0d;
                    genericTable_Q.GB = IT(HT(genericTable_Q.M, 26763d), 0.02d);
                }

                genericTable_Q.CB = genericTable_Q.FB = 0d;
            }
            else
            {
                if (!hasSpouse && !hasYoungDependant)
                {
                    genericTable_Q.CB = genericTable_Q.M;
                    genericTable_Q.FB = 0d;
                    genericTable_Q.GB = IT(HT(genericTable_Q.M, 26763d), 0.02d);
                }
                else
                {
                    genericTable_Q.FB = genericTable_Q.M;
                    genericTable_Q.CB = 0d;
                    genericTable_Q.GB = IT(HT(genericTable_Q.M, 32116d), 0.02d);
                }

                genericTable_Q.Z = genericTable_Q.AB = 0d;
            }

            genericTable_Q.HB = HT(genericTable_Q.EB, genericTable_Q.GB);
            // Without the A1718 mark the whole IB to PB chain is zero, so QB equals HB.
            if (KT(genericTable_Q, "A1718"))
            {
                genericTable_Q.IB = genericTable_Q.HB;
                genericTable_Q.LB = genericTable_Q.IB + genericTable_Q.KB;
                genericTable_Q.MB = genericTable_Q.U;
                genericTable_Q.NB = HT(genericTable_Q.LB, genericTable_Q.MB);
                genericTable_Q.OB = genericTable_Q.P;
                genericTable_Q.PB = HT(genericTable_Q.NB, genericTable_Q.OB);
            }
            else
            {
                genericTable_Q.IB = 0d;
                genericTable_Q.LB = 0d;
                genericTable_Q.MB = 0d;
                genericTable_Q.NB = 0d;
                genericTable_Q.OB = 0d;
                genericTable_Q.PB = 0d;
            }

            benefitRow.HC = genericTable_Q.QB = HT(genericTable_Q.HB, genericTable_Q.PB);
            if (age >= 18 && KT(genericTable_N, "A19"))
            {
                if (!hasSpouse && !hasYoungDependant)
                {
                    // A base of 139 (or 214 with a spouse or young dependant) is reduced by 1% of
                    // M above 37468 (or 48174).
                    benefitRow.LC = HT(139d, HT(genericTable_Q.M, 37468d) * 0.01d);
                }
                else
                {
                    benefitRow.LC = HT(214d, HT(genericTable_Q.M, 48174d) * 0.01d);
                }
            }
            else
            {
                benefitRow.LC = 0d;
            }

            // For example, HC 600, LC 240 and JC 360 give 1200 / 12 = 100.
            benefitRow.NC = (benefitRow.HC + benefitRow.LC + benefitRow.JC) / 12d;
        }

        /// <summary>
        /// Adds up capped fees per dependant into W (child amounts) and X (disabled amounts) on the
        /// SAB row, unless A1934 is marked. Each dependant's V and W fees count only where FD() and
        /// HD() are false.
        /// </summary>
        private void ComputeChildActivityAmounts(SAB row)
        {
            if (KT(row, "A1934"))
            {
                return;
            }

            bool applies;
            // Only the JT and N.GC case can switch the write-back off, and it does so when P.OB
            // does not exceed U.PB.
            if (JT)
            {
                if (N.GC)
                {
                    applies = P.OB > U.PB;
                }
                else
                {
                    applies = true;
                }
            }
            else
            {
                applies = true;
            }

            double childAmount = 0d;
            double disabledAmount = 0d;
            foreach (DataRow dataRow in NPY.B(N.KD).Rows)
            {
                var dependant = dataRow as BZ;
                if (!dependant.XB())
                {
                    if (dependant.E.Length == 8)
                    {
                        int birthYear = Convert.ToInt32(dependant.E.Substring(0, 4));
                        if (!dependant.LC())
                        {
                            // A "5250" dependant under 18 who fails LC() takes this branch and
                            // skips the general one: fees of 700 add 526 to childAmount, and any
                            // fees of 100 or more also add 526 to disabledAmount, so fees of 80
                            // add 80 and nothing more.
                            if (dependant.L.Equals("5250") && ZGD.B - birthYear < 18)
                            {
                                double disabledFees = 0d;
                                if (!dependant.FD())
                                {
                                    disabledFees += dependant.V;
                                }

                                if (!dependant.HD())
                                {
                                    disabledFees += dependant.W;
                                }

                                if (disabledFees <= 526d)
                                {
                                    childAmount += disabledFees;
                                }
                                else
                                {
                                    childAmount += 526d;
                                }

                                if (!(disabledFees >= 100d)) continue;
                                disabledAmount += 526d;
                                continue;
                            }
                        }

                        // Other dependants count up to age 16, with fees capped at 526 each: V of
                        // 300 plus W of 400 adds 526.
                        if (ZGD.B - birthYear <= 16)
                        {
                            double fees = 0d;
                            if (!dependant.FD())
                            {
                                fees += dependant.V;
                            }

                            if (!dependant.HD())
                            {
                                fees += dependant.W;
                            }

                            if (fees <= 526d)
                            {
                                childAmount += fees;
                            }
                            else
                            {
                                childAmount += 526d;
                            }
                        }
                    }
                }
            }

            // N.UD is held true during the writes and then restored; unlike QQ there is no
            // finally, so an exception here would leave it true.
            bool previousUpdating = N.UD;
            N.UD = true;
            if (applies)
            {
                // A column is written only when PS fails for the current and new value; when
                // applies is false, both columns are driven to 0.
                if (!PS(row.W, childAmount))
                {
                    row.W = childAmount;
                }

                if (!PS(row.X, disabledAmount))
                {
                    row.X = disabledAmount;
                }
            }
            else
            {
                if (!PS(row.W, 0d))
                {
                    row.W = 0d;
                }

                if (!PS(row.X, 0d))
                {
                    row.X = 0d;
                }
            }

            N.UD = previousUpdating;
        }

        /// <summary>
        /// Runs the base DR, then clears 30 columns (i from 1 to 5, j from 1 to 6) and sets Z.PF
        /// from T.BB using flat tiers with linear ramps between them. A missing ABB row skips all
        /// of it, the base call included.
        /// </summary>
        protected override void DR()
        {
            base.DR();
            var genericTable_L = SJY.B(N.KD).Rows[O] as ABB;
            if (genericTable_L == null)
            {
                return;
            }

            int i, j;
            double premium, income;
            for (i = 1; i < 6; i++)
            {
                for (j = 1; j < 7; j++)
                {
                    genericTable_L["A151" + i + "343" + j] = 0d;
                }
            }

            premium = 0d;
            income = 0d;
            income = T.BB;
            genericTable_L.GC = income;

            // Incomes below 20000 match none of the branches below and stay at 0; so does exactly
            // 20000, since the first ramp needs more than 20000.
            if (income < 20000d)
            {
                premium = 0d;
            }

            // Flat tiers: 300, 450, 600, 750 and 900. The bounds are inclusive, so 36000 gives 300
            // and 200600 gives 900.
            if (income >= 25000d && income <= 36000d)
            {
                premium = 300d;
            }
            else if (income >= 38500d && income <= 48000d)
            {
                premium = 450d;
            }
            else if (income >= 48600d && income <= 72000d)
            {
                premium = 600d;
            }
            else if (income >= 72600d && income <= 200000d)
            {
                premium = 750d;
            }
            else if (income >= 200600d)
            {
                premium = 900d;
            }
            else if (income > 20000d && income < 25000d)
            {
                genericTable_L.HC = income;
                genericTable_L.IC = genericTable_L.HC - 20000d;
                genericTable_L.JC = genericTable_L.IC * 0.06d;
                premium = genericTable_L.JC;
            }
            else if (income > 36000d && income < 38500d)
            {
                genericTable_L.NC = income;
                genericTable_L.OC = genericTable_L.NC - 36000d;
                genericTable_L.PC = genericTable_L.OC * 0.06d;
                genericTable_L.QC = genericTable_L.PC + 300d;
                premium = genericTable_L.QC;
            }
            else if (income > 48000d && income < 48600d)
            {
                genericTable_L.TC = income;
                genericTable_L.UC = genericTable_L.TC - 48000d;
                genericTable_L.VC = genericTable_L.UC * 0.25d;
                genericTable_L.WC = genericTable_L.VC + 450d;
                premium = genericTable_L.WC;
            }
            else if (income > 72000d && income < 72600d)
            {
                genericTable_L.ZC = income;
                genericTable_L.AD = genericTable_L.ZC - 72000d;
                genericTable_L.BD = genericTable_L.AD * 0.25d;
                genericTable_L.CD = genericTable_L.BD + 600d;
                premium = genericTable_L.CD;
            }
            else if (income > 200000d && income < 200600d)
            {
                genericTable_L.FD = income;
                genericTable_L.GD = genericTable_L.FD - 200000d;
                genericTable_L.HD = genericTable_L.GD * 0.25d;
                genericTable_L.ID = genericTable_L.HD + 750d;
                premium = genericTable_L.ID;
            }

            Z.PF = premium;
        }

        /// <summary>
        /// Works out two credits that fall off with H and S, caps each at a per-count limit parsed
        /// from Y.XE or Y.YE, and stores them in Y.UC and Y.VC. RO, RQ and GP depend on this. A
        /// missing OAB row leaves Y.UC and Y.VC unchanged.
        /// </summary>
        private void ComputeTrainingCredits()
        {
            var genericTable_Z = GIZ.B(N.KD).Rows[O] as OAB;
            if (genericTable_Z == null)
            {
                return;
            }

            genericTable_Z.E = 0d;
            genericTable_Z.G = 0d;
            genericTable_Z.I = 0d;
            genericTable_Z.K = 0d;
            genericTable_Z.M = 0d;
            genericTable_Z.N = 0d;
            genericTable_Z.O = 0d;
            // Between 400000 and 600000 the 0.1 part of C is scaled down in step with H: at
            // 450000, I = 50000, K = 0.25 and M = 0.75. At or above 600000 only the 0.35 rate
            // remains, and at or below 400000 a single 0.45 rate applies.
            if (genericTable_Z.H > 400000d && genericTable_Z.H < 600000d)
            {
                genericTable_Z.E = IT(genericTable_Z.C, 0.35d);
                genericTable_Z.G = IT(genericTable_Z.C, 0.1d);
                genericTable_Z.I = genericTable_Z.H - 400000d;
                genericTable_Z.J = genericTable_Z.I;
                if (genericTable_Z.J < 0d)
                {
                    genericTable_Z.J = 0d;
                }

                genericTable_Z.K = genericTable_Z.J / 200000d;
                genericTable_Z.L = 1d - genericTable_Z.K;
                genericTable_Z.M = genericTable_Z.L;
                if (genericTable_Z.M < 0d)
                {
                    genericTable_Z.M = 0d;
                }

                genericTable_Z.N = IT(genericTable_Z.G, genericTable_Z.M);
                genericTable_Z.O = genericTable_Z.E + genericTable_Z.N;
            }
            else if (genericTable_Z.H >= 600000d)
            {
                genericTable_Z.O = IT(genericTable_Z.C, 0.35d);
            }
            else if (genericTable_Z.H <= 400000d)
            {
                genericTable_Z.O = IT(genericTable_Z.C, 0.45d);
            }

            int count = 0;
            try
            {
                // A true CP() or text that does not parse as an int gives a count of 0; an
                // exception also leaves count at 0, because it starts there.
                if (Y.CP() || !int.TryParse(Y.XE, out count))
                {
                    count = 0;
                }
            }
            catch (Exception)
            {
            }

            // An XE of "2" allows at most 20000; a count of 0 caps any positive O at 0.
            double limit = count * 10000d;
            if (genericTable_Z.O > limit)
            {
                genericTable_Z.O = limit;
            }

            Y.UC = genericTable_Z.O;
            genericTable_Z.Q = 0d;
            genericTable_Z.R = 0d;
            genericTable_Z.T = 0d;
            genericTable_Z.V = 0d;
            genericTable_Z.X = 0d;
            genericTable_Z.Y = 0d;
            genericTable_Z.Z = 0d;
            // Same phase-out as above, on S and P, with rates 0.25 and 0.05, or 0.3 at or below
            // 400000.
            if (genericTable_Z.S > 400000d && genericTable_Z.S < 600000d)
            {
                genericTable_Z.Q = IT(genericTable_Z.P, 0.25d);
                genericTable_Z.R = IT(genericTable_Z.P, 0.05d);
                genericTable_Z.T = genericTable_Z.S - 400000d;
                genericTable_Z.U = genericTable_Z.T;
                if (genericTable_Z.U < 0d)
                {
                    genericTable_Z.U = 0d;
                }

                genericTable_Z.V = genericTable_Z.U / 200000d;
                genericTable_Z.W = 1d - genericTable_Z.V;
                genericTable_Z.X = genericTable_Z.W;
                if (genericTable_Z.X < 0d)
                {
                    genericTable_Z.X = 0d;
                }

                genericTable_Z.Y = IT(genericTable_Z.R, genericTable_Z.X);
                genericTable_Z.Z = genericTable_Z.Q + genericTable_Z.Y;
            }
            else if (genericTable_Z.S >= 600000d)
            {
                genericTable_Z.Z = IT(genericTable_Z.P, 0.25d);
            }
            else if (genericTable_Z.S <= 400000d)
            {
                genericTable_Z.Z = IT(genericTable_Z.P, 0.3d);
            }

            count = 0;
            try
            {
                if (Y.EP() || !int.TryParse(Y.YE, out count))
                {
                    count = 0;
                }
            }
            catch (Exception)
            {
            }

            // An YE of "3" allows at most 9000.
            limit = count * 3000d;
            if (genericTable_Z.Z > limit)
            {
                genericTable_Z.Z = limit;
            }

            Y.VC = genericTable_Z.Z;
        }

        /// <summary>
        /// Codes "7", "A", "D", "F", "E" and "I" first refresh Y.UC and Y.VC, then defer to the
        /// base class under code "2". Every other code, "1" included, goes to the base class as
        /// given; a null code falls to the default case and is passed on as null.
        /// </summary>
        public override bool GP(string A)
        {
            switch (A ?? "")
            {
                case "1":
                    return base.GP(A);
                case "7":
                case "A":
                case "D":
                case "F":
                case "E":
                case "I":
                    ComputeTrainingCredits();
                    return base.GP("2");
                default:
                    return base.GP(A);
            }
        }

    #endregion
    }
}
