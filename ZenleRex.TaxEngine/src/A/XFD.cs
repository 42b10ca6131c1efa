/*
 * Computes one return as a subclass of YPC. The constructor loads fixed amounts and rates into
 * shared parameter groups, JP clears results, and GP sends command codes to QQ for the full
 * calculation or to RQ for the child worksheet. QQ prices income in three brackets at 11, 13 and
 * 15 percent, takes 11 percent of a long sum of amounts, and subtracts the adjustment from
 * CalculateMinimumTaxAdjustment. It then runs CalculateNetTax twice, first with QE at zero and
 * then with QE read from 8962 Box12. CalculateNetTax calls CalculateSupplementCredits and RQ, so
 * both rerun on every pass. CR and CheckEarnedIncome clamp an earned-income worksheet, and
 * CountQualifyingChildren copies up to four dependents into a row.
 */
namespace A
{
    public sealed class XFD : YPC
    {
        /// <summary>
        /// The base constructor runs first with A and B, and then these assignments overwrite the
        /// shared parameter groups. Several values here are read later as caps: GE.C (1000) limits
        /// M2.QC in QQ and row.F in CheckEarnedIncome, GE.B (4552) limits row.D, HE.C (5000) limits
        /// row.H, X.MB and X.NB (8803 and 17606) bound row.G and M2.UC, and X.DC (2109) caps M2.CD.
        /// </summary>
        public XFD(ZGD A, int B) : base(A, B)
        {
            FE.A = 1275;
            FE.B = 650;
            FE.C = 0;
            FE.D = 0.75;
            FE.E = 0;
            FE.F = 400;
            FE.G = 0.5;
            FE.H = 300;
            FE.I = 750;
            FE.J = 0.3333;
            FE.K = 475;
            X.C = 4552;
            X.E = 33884;
            X.G = 0.15;
            X.K = 16437;
            X.O = 15049;
            this.IE = 8803;
            X.BB = 23837;
            this.JE = 8803;
            X.HB = 8803;
            X.JB = 2579;
            X.MB = 8803;
            X.NB = 17606;
            X.QB = 8803;
            X.DC = 2109;
            GE.A = 33884;
            GE.B = 4552;
            GE.C = 1000;
            HE.A = 120;
            HE.B = 400;
            HE.C = 5000;
            // S.DB starts at zero here and is only given a value when RQ runs.
            S.DB = 0;
        }
        /// <summary>
        /// QQ scales BasicAmount by the factor PW through IT before storing it in M2.SB, so this
        /// value is not used unscaled.
        /// </summary>
        private static double BasicAmount = 14942;
        /// <summary>
        /// SpouseAmount is scaled by PW only when N.BC is false. Otherwise it is used as is and the
        /// capped result is scaled afterwards.
        /// </summary>
        private static double SpouseAmount = 16437;
        /// <summary>
        /// SpouseAmountLimit caps M2.YB in QQ after U.PB has been subtracted from the spouse
        /// amount.
        /// </summary>
        private static double SpouseAmountLimit = 14942;
        /// <summary>
        /// DependantAmountLimit caps M2.ZB, which is taken from X.M. For example, X.M = 20000 gives
        /// 14942.
        /// </summary>
        private static double DependantAmountLimit = 14942;
        /// <summary>
        /// QQ multiplies ChildAmount by the count in M2.BC. For example, two children give 2 × 5668
        /// = 11336 in M2.KC.
        /// </summary>
        private static double ChildAmount = 5668;
        /// <summary>
        /// AgeAmount is added as M2.LC when CS() is at least 65. CheckEarnedIncome also uses it as
        /// the upper bound for row.E.
        /// </summary>
        private static double AgeAmount = 1202;
        /// <summary>
        /// Clears the result fields and the text fields, and stamps both date fields with the same
        /// fixed date. Assigning KP writes Z.ZC through the property below. If no ZAB row exists at
        /// index O, the method returns before GW is called; otherwise the worksheet amounts are
        /// zeroed first, so GW starts from a clean row.
        /// </summary>
        public override void JP()
        {
            Z.BC = 0;
            Z.KD = 0;
            Z.VE = 0;
            Z.DF = 0;
            Z.EF = 0;
            Z.KF = 0;
            Z.PF = 0;
            Z.SF = 0;
            Z.TF = 0;
            Z.XF = 0;
            Z.YF = 0;
            Z.ZF = 0;
            Z.RE = "04/22/2011";
            Y.AD = 0;
            Y.P = "";
            Y.Q = "";
            Y.R = "";
            Y.S = "04/22/2011";
            this.KP = 0;
            ZenleRex.TaxEngine.TaxDataRep.ZAB M2 = this.PJY.B(N.KD).Rows[this.O] as ZenleRex.TaxEngine.TaxDataRep.ZAB;
            if (M2 is null)
            {
                return;
            }
            M2.C = M2.D = M2.E = M2.F = M2.G = M2.H = M2.J = M2.K = 0;
            M2.I = M2.L = M2.M = 0;
            GW();
        }
        /// <summary>
        /// Stored in Z.ZC and not in a field of this class, so the reset in JP and any reader of
        /// Z.ZC see the same value.
        /// </summary>
        public override double KP
        {
            get
            {
                return Z.ZC;
            }
            set
            {
                Z.ZC = value;
            }
        }
        public override string XO
        {
            get
            {
                return "World Income";
            }
        }
        protected override string WO
        {
            get
            {
                return "Earned Income Tax Credit Eligibility";
            }
        }
        protected override double SQ
        {
            get
            {
                // Comes straight from Z.AG, so SQ reflects whatever the last calculation left
                // there.
                return Z.AG;
            }
        }
        /// <summary>
        /// Adds the fourteen W2 boxes Box9 through Box22, inclusive of both ends, then TB Box1 and
        /// Q.UB. Boxes outside that range are not counted.
        /// </summary>
        protected override double ER()
        {
            double eR = 0;
            for (int i = 9; i <= 22; i += 1)
            {
                eR += this.IS("W2", "Box" + System.Convert.ToString(i));
            }
            eR += this.IS("TB", "Box1");
            eR += this.Q.UB;
            return eR;
        }
        protected override double YP
        {
            get
            {
                // Equals the top-bracket rate that QQ and CalculateMinimumTaxAdjustment apply
                // above their upper threshold.
                return 0.15;
            }
        }
        protected override double ZP
        {
            set
            {
                Z.AE = value;
            }
        }
        protected override double AQ
        {
            get
            {
                // Equals the lowest-bracket rate, and the same 0.11 is passed as the first
                // argument to BBB in QQ.
                return 0.11;
            }
        }
        protected override double BQ
        {
            get
            {
                // Matches the second literal that QQ passes to BBB.
                return 0.04;
            }
        }
        protected override double CQ
        {
            get
            {
                return Z.QE;
            }
        }
        protected override double DQ
        {
            get
            {
                return Z.VF;
            }
        }
        protected override double RP
        {
            get
            {
                return 44;
            }
        }
        /// <summary>
        /// FP, IP and the four rate hooks below are overridden with empty bodies or zero results,
        /// so the base class gets nothing from them for this return.
        /// </summary>
        public override void FP(bool A)
        {
        }
        protected override double UQ(int A)
        {
            return 0;
        }
        protected override double VQ(int A)
        {
            return 0;
        }
        protected override double XQ(int A)
        {
            return 0;
        }
        protected override double YQ(int A)
        {
            return 0;
        }
        public override void IP(bool A)
        {
        }
        /// <summary>
        /// Only when T.BB exceeds Z.M does this scale Z.UD by 100/11, about 9.0909, which is the
        /// reciprocal of the 0.11 rate. Otherwise T.BB is returned unchanged.
        /// </summary>
        protected override double FR
        {
            get
            {
                if (this.T.BB > Z.M)
                {
                    return this.IT(Z.UD, 100.0 / 11);
                }
                return this.T.BB;
            }
        }
        /// <summary>
        /// Extends the base message list. Each of the three child groups (D with E and F, G with H
        /// and I, J with K and L) counts as filled when its count is non-zero or LS holds for
        /// either amount. A filled group adds its entry only when its count is zero or NS holds for
        /// one of its amounts.
        /// </summary>
        protected override System.Collections.Specialized.StringCollection RO
        {
            get
            {
                ZenleRex.TaxEngine.TaxDataRep.MBB M4 = this.PVGB.B(N.KD).Rows[this.O] as ZenleRex.TaxEngine.TaxDataRep.MBB;
                System.Collections.Specialized.StringCollection llResult = base.RO;
                bool flag = M4.D != 0 || this.LS(M4.E) || this.LS(M4.F);
                bool hasData = flag;
                if (hasData)
                {
                    // The &= narrows the first test, so the first, second and third groups can
                    // each add at most one entry.
                    flag &= M4.D == 0 || this.NS(M4.E) || this.NS(M4.F);
                    if (flag)
                    {
                        var entry = QPC.I(OPC.LK, "Earned Income Tax Credit");
                        llResult.Add(entry);
                    }
                }
                flag = M4.G != 0 || this.LS(M4.H) || this.LS(M4.I);
                hasData = flag;
                if (hasData)
                {
                    flag &= M4.G == 0 || this.NS(M4.H) || this.NS(M4.I);
                    if (flag)
                    {
                        var entry = QPC.I(OPC.LK, "1st Child Health Insurance Premium Credit");
                        llResult.Add(entry);
                    }
                }
                flag = M4.J != 0 || this.LS(M4.K) || this.LS(M4.L);
                hasData = flag;
                if (hasData)
                {
                    flag &= M4.J == 0 || this.NS(M4.K) || this.NS(M4.L);
                    if (flag)
                    {
                        var entry = QPC.I(OPC.LK, "2nd Child Health Insurance Premium Credit");
                        llResult.Add(entry);
                    }
                }

                // Flags groups filled out of order: a later count set while an earlier one is
                // zero. For example, D = 0 with G = 2 adds the MK entry, and D = 1, G = 0, J = 3
                // also adds it.
                flag = M4.D == 0 && (M4.G != 0 || M4.J != 0) || M4.G == 0 && M4.J != 0;
                hasData = flag;
                if (hasData)
                {
                    var entry = QPC.H(OPC.MK);
                    llResult.Add(entry);
                }

                return llResult;
            }
        }
        /// <summary>
        /// Returns true at once when PS(amount, 0) holds. Otherwise it tests the amount against a
        /// ceiling chosen by the number of children (1: 3000, 2: 6400, 3: 15000, 4: 20000). Any
        /// other count, including 0, falls through to the else branch and passes. On failure the
        /// ceiling text is reported under label and false is returned, and RQ then zeroes the
        /// amount.
        /// </summary>
        private bool ValidateChildAmount(int children, double amount, string label)
        {
            string message = "";
            bool valid = false;

            if (this.PS(amount, 0))
            {
                return true;
            }

            // The count decides which ceiling applies. For example, 2 children with an amount that
            // fails PS(amount, 6400) gives the message "Two Children = $6,400".
            if (children == 1 && !this.PS(amount, 3000))
            {
                message = "Single Child = $3,000";
            }
            else if (children == 2 && !this.PS(amount, 6400))
            {
                message = "Two Children = $6,400";
            }
            else if (children == 3 && !this.PS(amount, 15000))
            {
                message = "Three Children = $15,000";
            }
            else if (children == 4 && !this.PS(amount, 20000))
            {
                message = "Four Children = $20,000";
            }
            else
            {
                valid = true;
            }

            if (!valid)
            {
                N.IF(NPC.C, OPC.KK, label, message);
            }

            return valid;
        }
        /// <summary>
        /// Builds the child worksheet in RQ, which CalculateNetTax calls on every pass. Counts
        /// outside 0 to 4 are reset to 0 before ValidateChildAmount runs, so a reset count skips
        /// the ceiling checks.
        /// </summary>
        protected override void RQ()
        {
            ZenleRex.TaxEngine.TaxDataRep.SAB N2 = (this.RJY.B(N.KD).Rows[this.O]) as ZenleRex.TaxEngine.TaxDataRep.SAB;
            ZenleRex.TaxEngine.TaxDataRep.MBB M2 = this.PVGB.B(N.KD).Rows[this.O] as ZenleRex.TaxEngine.TaxDataRep.MBB;
            if (M2 is null)
            {
                return;
            }
            if (M2.D < 0 || M2.D > 4)
            {
                M2.D = 0;
                var severity = NPC.C;
                var code = OPC.JK;
                var title = "Error";
                var message = "Number of qualifying children must be 1 - 4";
                N.IF(severity, code, title, message);
            }
            if (M2.G < 0 || M2.G > 4)
            {
                M2.G = 0;
                var severity = NPC.C;
                var code = OPC.JK;
                var title = "Error";
                var message = "Number of qualifying children must be 1 - 4";
                N.IF(severity, code, title, message);
            }
            if (M2.J < 0 || M2.J > 4)
            {
                M2.J = 0;
                var severity = NPC.C;
                var code = OPC.JK;
                var title = "Error";
                var message = "Number of qualifying children must be 1 - 4";
                N.IF(severity, code, title, message);
            }
            if (!this.ValidateChildAmount(M2.D, M2.E, "Child 1"))
            {
                M2.E = 0;
            }
            if (!this.ValidateChildAmount(M2.G, M2.H, "Child 2"))
            {
                M2.H = 0;
            }
            if (!this.ValidateChildAmount(M2.J, M2.K, "Child 3"))
            {
                M2.K = 0;
            }

            // Each child amount is limited by its paired field, taking the smaller of E and F, H
            // and I, and K and L.
            M2.M = M2.E;
            if (M2.M > M2.F)
            {
                M2.M = M2.F;
            }
            M2.N = M2.H;
            if (M2.N > M2.I)
            {
                M2.N = M2.I;
            }
            M2.O = M2.K;
            if (M2.O > M2.L)
            {
                M2.O = M2.L;
            }

            // Each of the four amounts LB to OB is capped at 150, so N2.X can be at most 600.
            M2.PB = M2.LB;
            if (M2.PB > 150)
            {
                M2.PB = 150;
            }
            M2.QB = M2.MB;
            if (M2.QB > 150)
            {
                M2.QB = 150;
            }
            M2.RB = M2.NB;
            if (M2.RB > 150)
            {
                M2.RB = 150;
            }
            M2.SB = M2.OB;
            if (M2.SB > 150)
            {
                M2.SB = 150;
            }

            N2.X = M2.PB + M2.QB + M2.RB + M2.SB;

            // R adds M2.C to Q, which is IT applied to the three limited child amounts and 0.10. T
            // is then the smaller of R and Z.VF.
            M2.P = M2.M + M2.N + M2.O;
            M2.Q = this.IT(M2.P, 0.10);
            M2.R = M2.C + M2.Q;
            M2.S = Z.VF;
            M2.T = M2.S;
            if (M2.T > M2.R)
            {
                M2.T = M2.R;
            }

            M2.U = this.HT(M2.R, M2.T);
            // N2.W takes M2.U only when OS holds for S.F. S.F is the value CalculateNetTax set on
            // its previous pass, because RQ runs before S.F is reassigned there.
            N2.W = this.OS(S.F) ? M2.U : 0;
            N2.Y = N2.W + N2.X;
            // S.DB publishes the worksheet total. The constructor set it to zero, and it changes
            // only here.
            S.DB = N2.Y;
        }
        /// <summary>
        /// DR runs before the RAB row is read. The nested loop zeroes the cells Q2..Q4 crossed with
        /// R2..R8, skipping column 5, which is 18 cells. The bracket constants are then written
        /// back onto the row.
        /// </summary>
        protected override void QQ()
        {
            this.DR();
            ZenleRex.TaxEngine.TaxDataRep.RAB M2 = this.QJY.B(N.KD).Rows[this.O] as ZenleRex.TaxEngine.TaxDataRep.RAB;
            if (M2 is null)
            {
                return;
            }
            for (int i = 2; i <= 4; i += 1)
            {
                for (int j = 2; j <= 8; j += 1)
                {
                    if (j != 5)
                    {
                        M2["Q" + i + "R" + j] = 0.0;
                    }
                }
            }
            // M and T are the two bracket thresholds, and P and W are the fixed tax at each
            // threshold. The numbers line up: 42065 × 0.11 ≈ 4627, and (120185 − 42065) × 0.13 +
            // 4627 ≈ 14783.
            M2.M = 42065;
            M2.P = 4627;
            M2.T = 120185;
            M2.W = 14783;

            float factor = this.PW;
            M2.SB = this.IT(BasicAmount, factor);
            double amount = 0;
            M2.C = this.IS("1040", "Box1");
            amount = X.M;
            M2.ZB = amount > DependantAmountLimit ? DependantAmountLimit : amount;
            M2.AC = X.S;
            // The count of qualifying children also caps M2.BC, whether or not the EITC check set
            // BC.
            int children = this.CountQualifyingChildren();
            bool flag = this.KT(Y, "EITC");
            if (!flag)
            {
                M2.BC = 0;
                // BC is reset to zero and takes the child count unless N.GC is set with P.OB at or
                // above U.PB.
                if (!N.GC || (N.GC && P.OB < U.PB))
                {
                    M2.BC = children;
                }
            }
            if (M2.BC > children)
            {
                M2.BC = children;
            }
            // When N.YB is set, a non-zero BC is cleared and an error is reported, so no child
            // amount is added.
            flag = N.YB;
            if (flag)
            {
                if (M2.BC != 0)
                {
                    M2.BC = 0;
                    if (flag)
                    {
                        N.IF(NPC.C, OPC.SJ, "Error", "Investmant income is too high");
                    }
                }
            }

            M2.KC = M2.BC * ChildAmount;
            if (this.CS() >= 65)
            {
                M2.LC = AgeAmount;
            }
            else
            {
                M2.LC = 0;
            }
            M2.TB = this.IS("TP", "Box3");
            M2.MC = Q.RB;
            M2.NC = Q.SB;
            M2.OC = Q.TB;
            M2.QC = Q.GC;
            // QC is capped at GE.C (1000), and RC at 10000.
            if (M2.QC > GE.C)
            {
                M2.QC = GE.C;
            }
            if (M2.RC > 10000)
            {
                M2.RC = 10000;
            }

            M2.SC = X.FB;
            // Under 18: a positive TP Box4 is added to X.MB and the total is capped at X.NB. For
            // example, 10000 + 8803 = 18803 is capped to 17606. Otherwise X.MB applies only when
            // Q.IC is positive.
            if (this.CS() < 18)
            {
                amount = this.IS("TP", "Box4");
                if (amount > 0)
                {
                    amount += X.MB;
                    M2.UC = amount > X.NB ? X.NB : amount;
                }
                else
                {
                    M2.UC = 0;
                }
            }
            else if (Q.IC > 0)
            {
                M2.UC = X.MB;
            }
            else
            {
                M2.UC = 0;
            }

            M2.VC = X.YB;
            M2.WC = Q.KC;
            M2.YC = this.BT("1040", "Box36");
            M2.AD = this.IT(this.IS("WORK", "Box29"), factor);

            M2.ND = this.IS("PR", "Box1");
            M2.PD = this.IS("PR", "Box4");

            // Picks one of three brackets by M2.C and leaves the result in M2.UD. For example, C =
            // 50000 takes the middle branch: (50000 − 42065) × 0.13 = 1031.55, plus 4627 gives
            // 5658.55.
            if ((M2.C <= M2.M))
            {
                M2.E = M2.C;
                M2.G = M2.E - M2.F;
                M2.H = M2.G * 0.11;
                M2.J = M2.H + M2.I;
                M2.UD = M2.J;
            }
            else if ((M2.C <= M2.T))
            {
                M2.L = M2.C;
                M2.N = M2.L - M2.M;
                M2.O = M2.N * 0.13;
                M2.Q = M2.O + M2.P;
                M2.UD = M2.Q;
            }
            else
            {
                M2.S = M2.C;
                M2.U = M2.S - M2.T;
                M2.V = M2.U * 0.15;
                M2.X = M2.V + M2.W;
                M2.UD = M2.X;
            }

            // With N.BC false the spouse amount is scaled by PW before the subtraction. With N.BC
            // true it is scaled after the cap instead.
            flag = N.BC;
            if (!flag)
            {
                M2.UB = this.IT(SpouseAmount, factor);
            }
            else
            {
                M2.UB = SpouseAmount;
            }

            if (JT)
            {
                // The spouse amount minus U.PB, floored at zero and then capped. For example,
                // 16437 − 1000 = 15437 is capped to 14942. YB is cleared when OD is false.
                M2.VB = U.PB;
                amount = M2.UB - M2.VB;
                amount = amount < 0 ? 0 : amount;
                M2.WB = amount;
                M2.YB = amount > SpouseAmountLimit ? SpouseAmountLimit : amount;

                if (flag)
                {
                    M2.YB = this.IT(M2.YB, factor);
                }
                if (!OD)
                {
                    M2.YB = 0;
                }
            }
            else
            {
                M2.YB = M2.VB = M2.WB = 0;
            }

            // Keeps at most one of YB and ZB. A larger ZB survives only when Q.HB exceeds Q.FB,
            // which clears YB; in every other case ZB is zeroed.
            if (M2.ZB > M2.YB)
            {
                if (Q.HB > Q.FB)
                {
                    M2.YB = 0;
                }
                else
                {
                    M2.ZB = 0;
                }
            }
            else
            {
                M2.ZB = 0;
            }

            M2.FD = Q.JD;

            // CD is the smaller of 3 percent of P.OB and X.DC. For example, P.OB = 50000 gives
            // 1500, which stays below 2109.
            amount = P.OB * 0.03;
            M2.CD = amount < X.DC ? amount : X.DC;
            M2.BD = this.IS("2106", "Box7");
            M2.DD = this.HT(M2.BD, M2.CD);
            M2.HD = M2.DD + M2.FD;

            // Adds twenty-three amounts, including Q.UB and TB Box1, which also feed ER. Eleven
            // percent of the total becomes M2.MD.
            amount = M2.SB;
            amount += M2.TB;
            amount += M2.YB;
            amount += M2.ZB;
            amount += M2.AC;
            amount += M2.KC;
            amount += M2.LC;
            amount += M2.MC;
            amount += Q.UB;
            amount += M2.NC;
            amount += M2.OC;
            amount += M2.QC;
            amount += M2.RC;
            amount += M2.SC;
            amount += M2.UC;
            amount += M2.VC;
            amount += M2.WC;
            amount += M2.YC;
            amount += M2.IC;
            amount += M2.AD;
            amount += M2.HD;
            amount += M2.KD;
            amount += this.IS("TB", "Box1");
            M2.ID = amount;
            M2.MD = amount * 0.11;

            // ND is taken at 11 percent and PD at 15 percent, and their sum SD is added to MD to
            // give TD.
            M2.OD = M2.ND * 0.11;
            M2.QD = M2.PD * 0.15;
            M2.SD = M2.OD + M2.QD;

            M2.TD = M2.MD + M2.SD;
            // CalculateMinimumTaxAdjustment must run before YD is computed, because it is the step
            // that sets Z.WD.
            this.CalculateMinimumTaxAdjustment();
            M2.YD = M2.UD - M2.WD;
            M2.CE = M2.YD + M2.AE;

            M2.EE = M2.TD;
            // The two literals are the same rates that AQ and BQ return.
            M2.FE = this.BBB(0.11, 0.04);

            M2.HE = R.H;
            // HE and IE come from R and are each passed through IT with 0.5 before being added
            // into KE with EE and FE.
            M2.GE = this.IT(M2.HE, 0.5);
            M2.IE = R.I;
            M2.JE = this.IT(M2.IE, 0.5);

            M2.KE = M2.EE + M2.FE + M2.GE + M2.JE;
            M2.LE = this.HT(M2.CE, M2.KE);

            // The 8863 amount is used only when LS holds for Box8. It is taken as HT of Box9 and
            // Box10, and half of it is added to LE to give OE.
            flag = this.LS(this.IS("8863", "Box8"));
            if (flag)
            {
                M2.ME = this.HT(this.IS("8863", "Box9"), this.IS("8863", "Box10"));
            }
            else
            {
                M2.ME = 0;
            }
            M2.NE = this.IT(M2.ME, 0.5);
            M2.OE = M2.LE + M2.NE;

            // The first pass runs with QE at zero. HZ then gets the S.F that pass produced, and
            // the second pass repeats the whole chain with QE taken from 8962 Box12. For a CS() of
            // 17 or less, MZ runs before SW.
            M2.QE = 0;
            this.CalculateNetTax(M2);
            this.HZ(S.F);
            M2.QE = this.IS("8962", "Box12");

            this.CalculateNetTax(M2);
            if ((this.CS() <= 17))
            {
                this.MZ();
            }
            this.SW();
        }
        /// <summary>
        /// Runs OE through a chain of HT reductions, from TE down to VF and WF, and also calls
        /// CalculateSupplementCredits and RQ. That makes the result depend on their side effects,
        /// and QQ relies on S.F being set here.
        /// </summary>
        private void CalculateNetTax(ZenleRex.TaxEngine.TaxDataRep.RAB row)
        {
            row.TE = this.HT(row.OE, row.QE);
            row.XE = this.HT(row.TE, row.VE);
            row.AF = X.GC;
            row.BF = this.HT(row.XE, row.AF);
            // DF and EF are each capped at 1000, and so is their sum. For example, 800 + 600 =
            // 1400 becomes 1000.
            if (row.DF > 1000)
            {
                row.DF = 1000;
            }
            if (row.EF > 1000)
            {
                row.EF = 1000;
            }
            row.FF = row.DF + row.EF;
            if (row.FF > 1000)
            {
                row.FF = 1000;
            }
            row.HF = this.HT(row.BF, row.FF);
            // CalculateSupplementCredits writes Z.JF and Z.LF, so it runs before row.JF and row.LF
            // are read. A non-zero JF replaces the sum KF + LF.
            this.CalculateSupplementCredits();
            row.MF = row.KF + row.LF;
            if (row.JF == 0)
            {
                row.NF = row.MF;
            }
            else
            {
                row.NF = row.JF;
            }
            row.OF = this.HT(row.HF, row.NF);
            row.RF = this.HT(row.OF, row.PF);
            row.UF = row.SF + row.TF;
            row.VF = this.HT(row.RF, row.UF);
            ZenleRex.TaxEngine.TaxDataRep.MBB M2 = this.PVGB.B(N.KD).Rows[this.O] as ZenleRex.TaxEngine.TaxDataRep.MBB;
            // RQ runs after row.VF is set, because its M2.S is read from Z.VF. M2.T is read only
            // after RQ returns.
            this.RQ();
            S.F = this.HT(row.VF, M2.T);
            row.WF = this.HT(row.UF, row.RF);
            // Unless N.JD is set, XF, YF and ZF are trimmed so that their sum fits in WF, with ZF
            // cut first, then YF, then XF. For example, with WF = 500, XF = 200, YF = 250 and ZF =
            // 100, ZF becomes 50. With WF = 300 instead, ZF becomes 0 and YF becomes 100.
            if (!N.JD)
            {
                if (row.XF + row.YF + row.ZF > row.WF)
                {
                    double remaining = row.WF - (row.XF + row.YF);
                    if (remaining >= 0)
                    {
                        row.ZF = remaining;
                        return;
                    }
                    else
                    {
                        row.ZF = 0;
                        remaining = row.WF - row.XF;
                        if (remaining >= 0)
                        {
                            row.YF = remaining;
                            return;
                        }
                        else
                        {
                            row.YF = 0;
                            row.XF = row.WF;
                        }
                    }
                }
            }
        }
        /// <summary>
        /// Returns 0 when the WEB or ZZ row is missing. Otherwise it walks every BZ row, skips the
        /// filer's own name when LS holds for Q.HB, and keeps dependents with an eight-character E
        /// whose first four digits are within 18 of ZGD.B. The first four kept are copied into
        /// slots 1 to 4, but MaxCr counts every kept dependent, so five matches return 5.
        /// </summary>
        private int CountQualifyingChildren()
        {
            ZenleRex.TaxEngine.TaxDataRep.ZZ N4 = this.BVY.B(N.KD).Rows[this.O] as ZenleRex.TaxEngine.TaxDataRep.ZZ;
            ZenleRex.TaxEngine.TaxDataRep.WEB N2 = this.DUY.B(N.KD).Rows[this.O] as ZenleRex.TaxEngine.TaxDataRep.WEB;
            ZenleRex.TaxEngine.TaxDataRep.JZ N5 = this.GQY.B(N.KD).Rows[this.O] as ZenleRex.TaxEngine.TaxDataRep.JZ;
            if (N2 is null || N4 is null)
            {
                return 0;
            }
            int MaxCr = 0;
            int NumCr = 1;
            foreach (System.Data.DataRow Dr in this.NPY.B(N.KD).Rows)
            {
                ZenleRex.TaxEngine.TaxDataRep.BZ dependent = Dr as ZenleRex.TaxEngine.TaxDataRep.BZ;
                if (dependent.ZB() == false)
                {
                    if (dependent.ZB() == false)
                    {
                        if (dependent.F.Length != 0)
                        {
                            if (dependent.G.Length != 0)
                            {
                                // Skips a dependent whose first and last names both match the
                                // FName and LName values in N5, but only when LS holds for Q.HB.
                                if (this.JS(N5, "FName").Equals(dependent.F))
                                {
                                    if (this.JS(N5, "LName").Equals(dependent.G))
                                    {
                                        if (this.LS(Q.HB))
                                        {
                                            continue;
                                        }
                                    }
                                }
                                if (dependent.XB() == false)
                                {
                                    if (dependent.E.Length == 8)
                                    {
                                        // The variable named age holds the first four characters
                                        // of E, and E is split as four, two and two characters
                                        // into the Year, Mo and Day fields.
                                        int age = System.Convert.ToInt32(dependent.E.Substring(0, 4));
                                        if (ZGD.B - age <= 18)
                                        {
                                            // When HC() is false and J is non-empty, the dependent
                                            // is skipped before it is counted.
                                            if (dependent.HC() == false)
                                            {
                                                if (dependent.J.Length != 0)
                                                {
                                                    continue;
                                                }
                                            }
                                            if (NumCr <= 4)
                                            {
                                                string t = System.Convert.ToString(NumCr++);
                                                N4["Name" + t] = dependent.D;
                                                N4["Year" + t] = dependent.E.Substring(0, 4);
                                                N4["Mo" + t] = dependent.E.Substring(4, 2);
                                                N4["Day" + t] = dependent.E.Substring(6, 2);
                                                N4["StudentInGradeSchool" + t] = (dependent.DC() ? "" : dependent.H);
                                                N4["FullTimeStudent" + t] = (dependent.PC() ? "" : dependent.N);
                                            }
                                            MaxCr++;
                                        }
                                    }
                                }
                            }
                        } // dependent.F.Length <> 0
                    } // not dependent.ZB()
                } // not dependent.ZB()
            }
            // Clears the slots that were left unfilled. If all four slots were used, NumCr is 5
            // and the loop does not run.
            for (int i = NumCr; i <= 4; i += 1)
            {
                string t = System.Convert.ToString(i);
                N4["Name" + t] = "";
                N4["Year" + t] = "";
                N4["Mo" + t] = "";
                N4["Day" + t] = "";
                N4["FullTimeStudent" + t] = "";
                N4["StudentInGradeSchool" + t] = "";
            }
            return MaxCr;
        }
        /// <summary>
        /// Copies amounts from entry N.HC only when load is true and KT fails for the Dependents
        /// check. Every other case zeroes C through K but leaves I, L and M as they were.
        /// </summary>
        private void LoadOtherEarnedIncome(ZenleRex.TaxEngine.TaxDataRep.ZAB row, bool load)
        {
            if (load)
            {
                if (!this.KT(this.OJY.B(N.KD), "Dependents"))
                {
                    int index = N.HC;
                    row.F = this.IS("EIC", "Q2");
                    row.C = N.QE(index, "W2", "Box4");
                    row.D = N.QE(index, "W2", "Box7");
                    row.E = N.QE(index, "W2", "Box11");
                    row.G = N.QE(index, "W2", "Box10");
                    row.H = this.WQ(index);
                    row.J = N.QE(index, "1040", "Box4");
                    // K adds six amounts: W2 boxes 3, 5, 6, 8 and 11, and TB Box1. Box11 also
                    // feeds row.E.
                    row.K = N.QE(index, "W2", "Box3") + N.QE(index, "W2", "Box5") + N.QE(index, "W2", "Box6") + N.QE(index, "W2", "Box8") + N.QE(index, "W2", "Box11") + N.QE(index, "TB", "Box1");
                    return;
                }
            }
            row.C = 0;
            row.E = 0;
            row.F = 0;
            row.D = 0;
            row.G = 0;
            row.H = 0;
            row.J = 0;
            row.K = 0;
        }
        protected override double TP
        {
            get
            {
                // Reads the same WORK Box29 that QQ scales by PW into M2.AD.
                return this.IS("WORK", "Box29");
            }
        }
        protected override void CR()
        {
            ZenleRex.TaxEngine.TaxDataRep.ZAB M2 = this.PJY.B(N.KD).Rows[this.O] as ZenleRex.TaxEngine.TaxDataRep.ZAB;
            if (M2 is null)
            {
                return;
            }
            // Loads other earned income only when N.GC is set. CheckEarnedIncome always runs
            // afterwards, so the loaded amounts are clamped in the same call.
            if (N.GC)
            {
                this.LoadOtherEarnedIncome(M2, true);
            }
            this.CheckEarnedIncome(M2);
        }
        /// <summary>
        /// When JT is false or the EIC check passes, the row is zeroed and the method returns. A
        /// warning is given first only if the check failed and some amount was entered. Otherwise D
        /// and E are bounded, F is capped at 1000 without a message, G and H are bounded, and the
        /// totals I, L and M are derived.
        /// </summary>
        private void CheckEarnedIncome(ZenleRex.TaxEngine.TaxDataRep.ZAB row)
        {
            if (!this.JT || this.KT(this.NJY.B(N.KD), "EIC"))
            {
                if (!this.KT(this.NJY.B(N.KD), "EIC"))
                {
                    if (this.LS(row.C + row.D + row.E + row.F + row.G + row.H) || this.LS(row.J + row.K))
                    {
                        string t = "Earned income for EITC worksheet screen will be ignored - see Interview Screen EIC/Dependents";
                        // QPC.E chooses the shorter wording of the same warning.
                        if (QPC.E)
                        {
                            t = "EITC from Worksheet will be Ignored - see Interview Screen EIC/Dependents";
                        }
                        N.HF(NPC.C, OPC.EB, t);
                    }
                }
                row.C = row.D = row.E = row.F = row.G = row.H = row.J = row.K = 0;
                row.I = row.L = row.M = 0;
                return;
            }

            // D and E are checked against GE.B and AgeAmount when DS() is at least 65 or when a
            // field of U read by key is empty. Otherwise both are cleared.
            if ((this.DS() >= 65) || (this.JS(U, "CrR1S72Xed97fyi9i52TIQ").Length == 0))
            {
                if (row.D > GE.B)
                {
                    row.D = 0;
                    var severity = NPC.C;
                    var code = OPC.BB;
                    var title = "Must Be Positive and not greater than";
                    var message = System.Convert.ToString(GE.B);
                    N.IF(severity, code, title, message);
                }
                if (row.E > AgeAmount)
                {
                    row.E = 0;
                    var severity = NPC.C;
                    var code = OPC.BB;
                    var title = "Must Be Positive and not greater than";
                    var message = System.Convert.ToString((int)AgeAmount);
                    N.IF(severity, code, title, message);
                }
            }
            else
            {
                row.D = row.E = 0;
            }
            // Under N.GC, LoadOtherEarnedIncome has already set F, so it is read from EIC Q2 only
            // when N.GC is not set.
            if (!N.GC)
            {
                row.F = this.IS("EIC", "Q2");
            }
            if (row.F > GE.C)
            {
                row.F = GE.C;
            }
            // The bound on G depends on age. X.NB applies when DS() is between 1 and 17, and X.MB
            // applies otherwise, including when DS() is zero.
            if ((DS() < 18) && (DS() != 0))
            {
                if (row.G > X.NB)
                {
                    row.G = 0;
                    var severity = NPC.C;
                    var code = OPC.BB;
                    var title = "Must Be Positive and not greater than";
                    var message = System.Convert.ToString((int)X.NB);
                    N.IF(severity, code, title, message);
                }
            }
            else if (row.G > X.MB)
            {
                row.G = 0;
                var severity = NPC.C;
                var code = OPC.BB;
                var title = "Must Be Positive and not greater than";
                var message = System.Convert.ToString((int)X.MB);
                N.IF(severity, code, title, message);
            }
            if (row.H > HE.C)
            {
                row.H = 0;
                var severity = NPC.C;
                var code = OPC.BB;
                var title = "Must Be Positive and not greater than";
                var message = System.Convert.ToString((int)HE.C);
                N.IF(severity, code, title, message);
            }
            row.I = row.C + row.D + row.E + row.F + row.G + row.H;
            row.L = this.HT(row.J, row.K);
            row.M = this.HT(row.I, row.L);
            // When XD is false, the computed totals are discarded along with the inputs.
            if (!this.XD)
            {
                row.C = row.D = row.E = row.F = row.G = row.H = row.J = row.K = 0;
                row.I = row.L = row.M = 0;
            }
        }
        /// <summary>
        /// Zeroes the cells Q1..Q3 crossed with R18..R24, skipping column 21, which is 18 cells,
        /// and sets the same bracket constants that QQ uses. The amount S is then taxed in three
        /// brackets, R is added at 11 percent, and the total is subtracted from Z.UD. The result
        /// goes to Z.WD, which QQ reads right after this call.
        /// </summary>
        private void CalculateMinimumTaxAdjustment()
        {
            ZenleRex.TaxEngine.TaxDataRep.DCB M6 = this.QVGB.B(N.KD).Rows[this.O] as ZenleRex.TaxEngine.TaxDataRep.DCB;
            ZenleRex.TaxEngine.TaxDataRep.CEB M10 = this.TPY.B(N.KD).Rows[this.O] as ZenleRex.TaxEngine.TaxDataRep.CEB;
            if (M6 is null)
            {
                return;
            }

            for (int i = 1; i <= 3; i += 1)
            {
                for (int j = 18; j <= 24; j += 1)
                {
                    if (j != 21)
                    {
                        M6["Q" + i + "R" + j] = 0.0;
                    }
                }
            }
            M6.AB = 42065;
            M6.DB = 4627;
            M6.GB = 120185;
            M6.JB = 14783;
            M6.C = T.BB;
            M6.D = M10.T + M10.OB + M10.GC;
            M6.I = M10.SF;
            M6.E = this.IS("6251", "Box26") + this.IS("6251", "Box27");
            // F adds three M10 fields to 6251 Box26 and Box27. Half of F plus M10.SF gives J, and
            // R is the smaller of J and K + L − Box39, reduced by Box40 through HT.
            M6.F = M6.D + M6.E;
            M6.H = M6.F * 0.5;
            M6.J = M6.H + M6.I;
            M6.K = V.V;
            M6.L = M6.I;
            M6.M = M6.K + M6.L;
            M6.N = this.IS("1040", "Box39");
            M6.O = M6.M - M6.N;
            M6.P = M6.J < M6.O ? M6.J : M6.O;
            M6.Q = this.IS("1040", "Box40");
            M6.R = this.HT(M6.P, M6.Q);
            // A non-positive R zeroes S and QB, so the bracket tax is computed on zero and SB
            // cannot be positive.
            if (M6.R <= 0)
            {
                M6.S = 0;
                M6.QB = 0;
            }
            else
            {
                M6.S = this.HT(M6.C, M6.R);
                M6.QB = Z.UD;
            }
            M6.LB = 0;
            if ((M6.S <= M6.AB))
            {
                M6.T = M6.S;
                M6.V = M6.T - M6.U;
                M6.W = M6.V * 0.11;
                M6.Y = M6.W + M6.X;
                M6.LB = M6.Y;
            }
            else if ((M6.S <= M6.GB))
            {
                // This inner test always holds, because the else-if is only reached when S exceeds
                // AB.
                if ((M6.S > M6.AB))
                {
                    M6.Z = M6.S;
                    M6.BB = M6.Z - M6.AB;
                    M6.CB = M6.BB * 0.13;
                    M6.EB = M6.CB + M6.DB;
                    M6.LB = M6.EB;
                }
            }
            else
            {
                // For example, S = 130000 gives 130000 − 120185 = 9815, then 9815 × 0.15 =
                // 1472.25, plus 14783 gives 16255.25.
                M6.FB = M6.S;
                M6.HB = M6.FB - M6.GB;
                M6.IB = M6.HB * 0.15;
                M6.KB = M6.IB + M6.JB;
                M6.LB = M6.KB;
            }
            M6.MB = M6.R;
            M6.OB = M6.MB * 0.11;
            M6.PB = M6.LB + M6.OB;
            M6.RB = M6.PB;
            M6.SB = M6.QB - M6.RB;
            Z.WD = M6.SB;
        }
        /// <summary>
        /// Builds a name and a text line from fields of U, resolves the N and O choices, and sets J
        /// or M from the code in E. It returns the two amounts through Z.JF and Z.LF.
        /// </summary>
        private void CalculateSupplementCredits()
        {
            ZenleRex.TaxEngine.TaxDataRep.NBB MEX = this.RVGB.B(N.KD).Rows[this.O] as ZenleRex.TaxEngine.TaxDataRep.NBB;
            string middle = "";

            // middle is always empty in this method, so the name is first name, one space, last
            // name.
            string first = this.JS(U, "FirstName");
            string separator;
            // The middle part is put between the first and last names only when it is not empty.
            if (middle.Length == 0)
            {
                separator = " ";
            }
            else
            {
                separator = " " + middle + " ";
            }
            MEX.C = first + separator + this.JS(U, "LastName");

            MEX.D = "";
            // Each of the four parts is appended only when its U check returns false, with " and "
            // or a space after the first three.
            if (!U.RD())
            {
                MEX.D = MEX.D + U.P + " and ";
            }
            if (!U.XD())
            {
                MEX.D = MEX.D + U.S + " ";
            }
            if (!U.ZD())
            {
                MEX.D = MEX.D + U.T + " and ";
            }
            if (!U.BE())
            {
                MEX.D = MEX.D + U.U;
            }
            // N and O cannot both be "Yes": when PB() and NB() are false and both are "Yes", both
            // become "No" and the TH notice is raised.
            if (!MEX.PB())
            {
                if (MEX.O.Equals("Yes") && !MEX.NB())
                {
                    if (MEX.N.Equals("Yes"))
                    {
                        MEX.O = "No";
                        MEX.N = "No";
                        N.EF(NPC.C, OPC.TH);
                    }
                }
            }
            bool firstEligible = !(!MEX.X() && MEX.F.Equals("AMT") && !MEX.Z() && MEX.G.Equals("AMT")
                && !MEX.BB() && MEX.H.Equals("AMT") && !MEX.DB() && MEX.I.Equals("AMT"));
            // J and M are zeroed first, so a code in E outside "1" to "4" leaves both at zero.
            MEX.J = 0;
            MEX.M = 0;
            if (firstEligible && !MEX.NB() && MEX.N.Equals("Yes"))
            {
                if (!MEX.V())
                {
                    if (MEX.E.Equals("1"))
                    {
                        MEX.J = 148.50;
                    }
                    else if (MEX.E.Equals("2"))
                    {
                        MEX.J = 550;
                    }
                    else if (MEX.E.Equals("3"))
                    {
                        MEX.J = 990;
                    }
                    else if (MEX.E.Equals("4"))
                    {
                        MEX.J = 1375;
                    }
                }
            }
            else
            {
                // The second path is reached only when the first path is not taken. secondEligible
                // is false only when K and L both equal "AMT" and neither check is set.
                bool secondEligible = !(!MEX.HB() && MEX.K.Equals("AMT") && !MEX.JB() && MEX.L.Equals("AMT"));
                if (secondEligible)
                {
                    if (!MEX.PB())
                    {
                        if (MEX.O.Equals("Yes") && !MEX.V())
                        {
                            if (MEX.E.Equals("1"))
                            {
                                MEX.M = 33;
                            }
                            else if (MEX.E.Equals("2"))
                            {
                                MEX.M = 110;
                            }
                            else if (MEX.E.Equals("3"))
                            {
                                MEX.M = 165;
                            }
                            else if (MEX.E.Equals("4"))
                            {
                                MEX.M = 275;
                            }
                        }
                    }
                }
            }
            Z.JF = MEX.J;
            Z.LF = MEX.M;
        }
        /// <summary>
        /// "CR" and "CP" both run QQ, and "TR" runs RQ. Each of these returns true without calling
        /// the base class. Any code not listed is passed to base.GP unchanged.
        /// </summary>
        public override bool GP(string A, string B, int C)
        {
            switch (A)
            {
                case "CR":
                    QQ();
                    return true;
                case "CP":
                    QQ();
                    return true;
                case "TR":
                    RQ();
                    return true;
                // Under N.GC with a matching B, N.UD is set to true while the flag and a W2 value
                // are written through N.IC.AE, and the saved value is restored afterwards. Every
                // "CN" call ends by passing "W2", not A, to base.GP.
                case "CN":
                    if (N.GC)
                    {
                        if (B.Equals("RtJAGpqZTEuvAMBM+kxelw"))
                        {
                            var previous = N.UD;
                            N.UD = true;
                            if (KT(Y, "RtJAGpqZTEuvAMBM+kxelw"))
                            {
                                N.IC.AE("CN", "RtJAGpqZTEuvAMBM+kxelw", "Yes");
                                // When the flag is set, Z.BC is cleared before the W2 value is set
                                // to zero.
                                if (Z.BC != 0)
                                {
                                    Z.BC = 0;
                                }
                                N.IC.AE("W2", "d1/sTj+wLUSGc+8K/xQN/g", 0);
                            }
                            else
                            {
                                N.IC.AE("CN", "RtJAGpqZTEuvAMBM+kxelw", "No");
                            }
                            N.UD = previous;
                        }
                    }
                    return base.GP("W2");
            }
            return base.GP(A);
        }
    }
}
