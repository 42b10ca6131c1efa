/*
 * Computes the values of one SMC row for record index K, with input drawn from the shared V, M, L,
 * Q, R, N and T objects and from XQ, PR and J.QE lookups. The constructor loads fixed parameters,
 * and LO resets the V result fields and zeroes an ANC row. RP does the main work: it places row.C
 * in one of four bands, sums many amounts into row.FD, and then calls CalculateTaxPayable twice,
 * first with row.LE at zero and then with a looked-up LE. CalculateTaxPayable calls
 * CalculateAdditionalCredit, which writes V.PF before row.RF is taken. IO runs RP when it receives
 * one command key.
 */
using System;
using System.Data;
using static ZenleRex.TaxEngine.TaxDataRep;
namespace A
{
    public sealed class EYC : PR
    {
        public EYC(OBB A, int B)
            : base(A, B)
        {
            // Replaces the YD, T, ZD and AE parameters with fixed values. RP reads T.MB and T.NB
            // for the under-18 amount and ZD.C as the cap on row.NC.
            this.YD.A = 1075;
            this.YD.B = 500;
            this.YD.C = 0;
            this.YD.D = 0.75;
            this.YD.E = 0;
            this.YD.F = 200;
            this.YD.G = 0.5;
            this.YD.H = 150;
            this.YD.I = 550;
            this.YD.J = 0.3333;
            this.YD.K = 325;
            this.T.C = 4371;
            this.T.E = 32543;
            this.T.G = 0.15;
            this.T.K = 8363;
            this.T.O = 10227;
            this.BE = 4228;
            this.T.BB = 18667;
            this.CE = 4228;
            this.T.HB = 4228;
            this.T.JB = 2476;
            this.T.MB = 7248;
            this.T.NB = 11476;
            this.T.QB = 7248;
            this.T.DC = 2026;
            this.T.EC = 100000000;
            this.ZD.A = 32543;
            this.ZD.B = 4371;
            this.ZD.C = 1000;
            this.AE.A = 120;
            this.AE.B = 400;
            this.AE.C = 5000;
            this.O.DB = 0;
        }
        /// <summary>
        /// Class-wide fixed amounts that RP and CalculateTaxPayable use as caps or thresholds, for
        /// example EligibleDependantLimit at row.ZB and AdditionalCreditLimit at row.NF.
        /// </summary>
        private static double BasicPersonalAmount = 8953;
        private static double SpouseAmountBase = 8363;
        private static double SpouseAmountLimit = 7602;
        private static double EligibleDependantLimit = 7602;
        private static double MedicalExpenseThreshold = 2026;
        private static double LowIncomeReductionBasic = 545;
        private static double LowIncomeReductionSpouse = 545;
        private static double LowIncomeReductionDependant = 545;
        private static double LowIncomeReductionLimit = 1090;
        private static double LowIncomeThreshold = 14941;
        private static double AdditionalCreditLimit = 2000;
        /// <summary>
        /// Clears V's result fields and sets MO to zero, which goes through the setter to V.WC. It
        /// then zeroes nine cells of the ANC row at index K. If that row is missing, it returns
        /// before BV runs.
        /// </summary>
        public override void LO()
        {
            this.V.RE = JDD.B(50566);
            this.V.OE = 0;
            this.V.NF = 0;
            this.V.PF = 0;
            this.U.AD = 0;
            this.U.P = "";
            this.U.Q = "";
            this.U.R = "";
            this.MO = 0;
            ANC row = this.SDD.B(this.J.KD).Rows[this.K] as ANC;
            if (row == null)
                return;
            row.C = row.D = row.E = row.F = row.H = row.I = 0;
            row.G = row.J = row.K = 0;
            this.BV();
        }
        /// <summary>
        /// Stored in V.WC, so the reset in LO and any assignment to MO both land on the V object.
        /// </summary>
        public override double MO
        {
            get
            {
                return this.V.WC;
            }
            set
            {
                this.V.WC = value;
            }
        }
        public override string ZN
        {
            get
            {
                return JDD.B(438);
            }
        }
        protected override string YN
        {
            get
            {
                return JDD.B(996313);
            }
        }
        /// <summary>
        /// Equals the multiplier that RP applies to the top band.
        /// </summary>
        protected override double ZO
        {
            get
            {
                return 0.143;
            }
        }

        /// <summary>
        /// Write-only: the value is stored in V.TD and there is no getter.
        /// </summary>
        protected override double AP
        {
            set
            {
                V.TD = value;
            }
        }
        /// <summary>
        /// BP and CP equal the two arguments that RP passes to VZ when it computes row.AE.
        /// </summary>
        protected override double BP
        {
            get
            {
                return 0.12;
            }
        }
        protected override double CP
        {
            get
            {
                return 0.053;
            }
        }
        protected override double DP
        {
            get
            {
                return this.V.LE;
            }
        }
        protected override double EP
        {
            get
            {
                return this.V.RF;
            }
        }
        protected override double TP
        {
            get
            {
                return this.V.AG;
            }
        }
        /// <summary>
        /// Each of these lookups passes year index A and two string keys to J.QE. ZP adds seven
        /// such lookups together.
        /// </summary>
        protected override double VP(int A)
        {
            return J.QE(A, JDD.B(17957), JDD.B(862));
        }
        protected override double WP(int A)
        {
            return J.QE(A, JDD.B(17957), JDD.B(1415));
        }
        protected override double YP(int A)
        {
            return J.QE(A, JDD.B(1160), JDD.B(13801));
        }
        protected override double ZP(int A)
        {
            return J.QE(A, JDD.B(17957), JDD.B(820)) + J.QE(A, JDD.B(17957), JDD.B(2077)) + J.QE(A, JDD.B(17957), JDD.B(1346)) + J.QE(A, JDD.B(17957), JDD.B(578)) + J.QE(A, JDD.B(17957), JDD.B(962)) + J.QE(A, JDD.B(4241), JDD.B(15992)) + J.QE(A, JDD.B(3001), JDD.B(14122));
        }
        /// <summary>
        /// The loop runs for i from 9 to 20, which is 12 keys built by appending the number to one
        /// prefix. One more lookup and M.QB are then added.
        /// </summary>
        protected override double FQ()
        {
            double total = 0;
            int i = 0;
            for (i = 9; i <= 20; i++)
            {
                total = total + this.XQ(JDD.B(17957), JDD.B(1794) + Convert.ToString(i));
            }
            total = total + this.XQ(JDD.B(3001), JDD.B(14122));
            total = total + this.M.QB;
            return total;
        }
        /// <summary>
        /// Reads the same flag key from V that CalculateTaxPayable checks on the row before
        /// applying the reduction branch.
        /// </summary>
        protected override bool VN
        {
            get
            {
                return this.XR((DataRow)this.V, JDD.B(50598));
            }
        }
        public override void KO(bool A)
        {
        }
        /// <summary>
        /// When P.BB exceeds V.M, the result comes from V.SD through VR. Otherwise P.BB is returned
        /// as is.
        /// </summary>
        protected override double GQ
        {
            get
            {
                if (this.P.BB > this.V.M)
                {
                    return VR(this.V.SD, 10.989010989010989);
                }
                else
                {
                    return this.P.BB;
                }
            }
        }
        protected override void RP()
        {
            // EQ runs before the row lookup. If no SMC row exists at index K, the method stops
            // after EQ and nothing else runs, including OV.
            this.EQ();
            SMC row = this.TDD.B(this.J.KD).Rows[this.K] as SMC;
            if (row == null)
                return;
            int i = 0;
            int j = 0;
            double amount = 0;
            float factor = 0;
            // Zeroes 18 computed cells, with i from 2 to 4 and j from 2 to 8, skipping j = 5. The
            // keys are built by concatenation, so the names have to match the row's columns.
            for (i = 2; i <= 4; i++)
            {
                for (j = 2; j <= 8; j++)
                {
                    if (j != 5)
                    {
                        row[JDD.B(1794) + i + JDD.B(13798) + j] = 0d;
                    }
                }
            }
            amount = 0;
            row.C = this.XQ(JDD.B(1160), JDD.B(13801));
            // These set the band thresholds M, T and Z and the fixed base amounts P, W and CB that
            // the band branches add.
            row.M = 37150;
            row.T = 74300;
            row.Z = 120796;
            row.P = 3381;
            row.W = 7876;
            row.CB = 13641;
            // LV is stored in a float and passed to VR for many of the amounts below.
            factor = this.LV;
            row.SB = VR(BasicPersonalAmount, factor);
            row.C = this.P.BB;
            // Only one band's cells are filled. For example, row.C = 50000 fails the test against
            // 37150 but passes the test against 74300, so N = 50000 − 37150 = 12850, O = VR(12850,
            // 0.121), and SD = O + 3381.
            if (row.C <= row.M)
            {
                row.E = row.C;
                row.G = row.E - row.F;
                row.H = VR(row.G, 0.091);
                row.J = row.H + row.I;
                row.SD = row.J;
            }
            else if (row.C <= row.T)
            {
                row.L = row.C;
                row.N = row.L - row.M;
                row.O = VR(row.N, 0.121);
                row.Q = row.O + row.P;
                row.SD = row.Q;
            }
            else if (row.C <= row.Z)
            {
                row.S = row.C;
                row.U = row.S - row.T;
                row.V = VR(row.U, 0.124);
                row.X = row.V + row.W;
                row.SD = row.X;
            }
            else
            {
                row.Y = row.C;
                row.AB = row.Y - row.Z;
                row.BB = VR(row.AB, 0.143);
                row.DB = row.BB + row.CB;
                row.SD = row.DB;
            }
            row.TB = VR(this.XQ(JDD.B(19700), JDD.B(50622)), factor);
            amount = this.PR(JDD.B(19700), JDD.B(50643));
            // The dependant amount is capped at 7602 before VR is applied. For example, 9000
            // becomes 7602.
            row.ZB = VR((amount > EligibleDependantLimit ? EligibleDependantLimit : amount), factor);
            row.AC = VR(this.PR(JDD.B(19700), JDD.B(50664)), factor);
            row.OC = VR(this.PR(JDD.B(19700), JDD.B(50685)), factor);
            // Under 18, a positive looked-up amount is raised by T.MB (7248) and capped at T.NB
            // (11476). For example, 3000 gives 10248, while 5000 gives 12248, which is capped to
            // 11476. From 18 up, T.MB applies only when M.EC is positive.
            if (this.SQ() < 18)
            {
                amount = this.XQ(JDD.B(19700), JDD.B(50706));
                if (amount > 0)
                {
                    amount = amount + this.T.MB;
                    row.QC = amount > this.T.NB ? this.T.NB : amount;
                }
                else
                {
                    row.QC = 0;
                }
            }
            else if (this.M.EC > 0)
            {
                row.QC = this.T.MB;
            }
            else
            {
                row.QC = 0;
            }
            row.QC = VR(row.QC, factor);
            row.SC = VR(this.PR(JDD.B(19700), JDD.B(50727)), factor);
            row.CD = this.PR(JDD.B(19700), JDD.B(50748));
            row.KC = this.M.NB;
            row.LC = this.M.OB;
            row.MC = this.M.PB;
            row.NC = this.M.CC;
            // Capped at ZD.C, which the constructor sets to 1000.
            if (row.NC > this.ZD.C)
            {
                row.NC = this.ZD.C;
            }
            row.UC = this.M.GC;
            row.VC = this.XQ(JDD.B(2256), JDD.B(5763));
            row.YC = VR(this.XQ(JDD.B(842), JDD.B(820)), factor);
            row.JD = this.XQ(JDD.B(5840), JDD.B(50769));
            row.LD = this.XQ(JDD.B(5840), JDD.B(50784));
            row.UB = VR(SpouseAmountBase, factor);
            // When WR is set, WB = UB − Q.PB, floored at zero, and YB is WB capped at 7602. YB is
            // scaled by factor only when J.BC is set, and it is zeroed when KD is false.
            if (this.WR)
            {
                row.VB = this.Q.PB;
                amount = row.UB - row.VB;
                amount = amount < 0 ? 0 : amount;
                row.WB = amount;
                row.YB = amount > SpouseAmountLimit ? SpouseAmountLimit : amount;
                if (this.J.BC)
                {
                    row.YB = VR(row.YB, factor);
                }
                if (!this.KD)
                {
                    row.YB = 0;
                }
            }
            else
            {
                row.YB = row.VB = row.WB = 0;
            }
            // Only one of YB and ZB survives. ZB is kept, and YB zeroed, only when ZB exceeds YB
            // and M.HB exceeds M.FB. In every other case ZB is zeroed.
            if (row.ZB > row.YB && this.M.HB > this.M.FB)
            {
                row.YB = 0;
            }
            else
            {
                row.ZB = 0;
            }
            // AD is 3% of L.OB, capped at 2026. For example, L.OB = 50000 gives 1500, which stays,
            // and L.OB = 100000 gives 3000, which is capped to 2026.
            amount = this.L.OB * 0.03;
            row.AD = amount < MedicalExpenseThreshold ? amount : MedicalExpenseThreshold;
            row.ZC = this.XQ(JDD.B(4241), JDD.B(50799));
            row.BD = this.UR(row.ZC, row.AD);
            row.DD = row.BD + row.CD;
            // Sums 19 amounts into row.FD. M.QB and the XQ pair used here are also summed in FQ.
            amount = row.SB;
            amount = amount + row.TB;
            amount = amount + row.YB;
            amount = amount + row.ZB;
            amount = amount + row.AC;
            amount = amount + row.KC;
            amount = amount + row.LC;
            amount = amount + row.MC;
            amount = amount + row.NC;
            amount = amount + row.OC;
            amount = amount + this.M.QB;
            amount = amount + row.QC;
            amount = amount + row.SC;
            amount = amount + row.UC;
            amount = amount + row.VC;
            amount = amount + row.IC;
            amount = amount + row.YC;
            amount = amount + row.DD;
            amount = amount + this.XQ(JDD.B(3001), JDD.B(14122));
            row.FD = amount;
            // FD and JD are multiplied through VR by 0.091, and LD by 0.1795. WD and QD both
            // receive ID + OD.
            row.ID = VR(amount, 0.091);
            row.KD = VR(row.JD, 0.091);
            row.MD = VR(row.LD, 0.1795);
            row.OD = row.KD + row.MD;
            row.WD = row.QD = row.ID + row.OD;
            row.ZD = this.R.N;
            row.BE = this.N.H;
            row.DE = this.N.I;
            row.UD = row.SD + row.TD;
            row.YD = this.UR(row.UD, row.WD);
            row.AE = VZ(0.12, 0.053);
            row.CE = VR(row.BE, 0.57);
            row.EE = VR(row.DE, 0.57);
            row.FE = row.AE + row.CE + row.EE;
            row.GE = this.UR(row.YD, row.FE);
            // IE is filled only when AR accepts the first lookup. Otherwise it is zero, and so is
            // JE.
            if (this.AR(this.XQ(JDD.B(707), JDD.B(716))))
            {
                row.IE = this.UR(this.XQ(JDD.B(707), JDD.B(46111)), this.XQ(JDD.B(707), JDD.B(50980)));
            }
            else
            {
                row.IE = 0;
            }
            row.JE = VR(row.IE, 0.57);
            row.KE = row.GE + row.JE;
            // OE is zeroed and a message is sent through J.HF when AR accepts OE but WR is false.
            // When J.GC is set, the next step replaces OE with a J.QE lookup whatever happened
            // here.
            if (AR(row.OE))
            {
                if (!WR)
                {
                    row.OE = 0;
                    J.HF(UEC.C, VEC.Q, JDD.B(996340), JDD.B(53295));
                }
            }
            if (this.J.GC)
            {
                row.OE = J.QE(J.HC, JDD.B(17957), JDD.B(15567));
            }
            // The first pass runs with LE = 0, so FY receives the RF obtained before LE is
            // subtracted from KE. The second pass, with the looked-up LE, leaves the final row
            // values.
            row.LE = 0;
            CalculateTaxPayable(row);
            FY(row.RF);
            row.LE = this.XQ(JDD.B(2355), JDD.B(50833));
            CalculateTaxPayable(row);
            // At 17 or below, KY runs. Otherwise O.F takes the final RF.
            if (this.SQ() <= 17)
            {
                this.KY();
            }
            else
            {
                this.O.F = row.RF;
            }
            row.SF = this.UR(row.HF, row.NE);
            this.OV();
        }

        /// <summary>
        /// Chooses between two fixed strings for V.RE according to A.
        /// </summary>
        public override void HO(bool A)
        {
            if (A)
            {
                this.V.RE = JDD.B(538);
            }
            else
            {
                this.V.RE = JDD.B(297);
            }
        }


        private void CalculateTaxPayable(SMC row)
        {
            // NE = KE − LE, which is why RP's two passes differ. The U fields that follow are
            // rebuilt from Q, Y, L and R on every call, ending with U.M = U.L + U.G.
            row.NE = row.KE - row.LE;
            row.QE = UR(row.NE, row.OE);
            double adjustedIncome = UR(this.L.OB, RW + this.U.JF);
            this.U.H = UR(Q.PB, Y.FC + Y.GD);
            this.U.I = Q.RB + Q.TB;
            this.U.J = this.U.H + this.U.I;
            this.U.K = Q.QB + Q.SB;
            this.U.L = this.UR(this.U.J, this.U.K);
            this.U.C = adjustedIncome;
            this.U.D = this.L.L + this.L.JB;
            this.U.E = this.U.C + this.U.D;
            this.U.F = this.R.L + this.R.S;
            this.U.G = this.UR(this.U.E, this.U.F);
            this.U.M = this.U.L + this.U.G;
            // The reduction applies only when the row's flag is set and CR accepts OE. TE is
            // always 545, VE is 545 when WR is set, and XE is 545 when ZB is positive. All three
            // become 0 under J.BC, and their sum is capped at 1090, so three parts (1635) give
            // 1090.
            if (this.XR((DataRow)row, JDD.B(50598)) && this.CR(row.OE))
            {
                row.TE = LowIncomeReductionBasic;
                if (this.WR)
                {
                    row.VE = LowIncomeReductionSpouse;
                }
                else
                {
                    row.VE = 0;
                }
                if (row.ZB > 0)
                {
                    row.XE = LowIncomeReductionDependant;
                }
                else
                {
                    row.XE = 0;
                }
                if (this.J.BC)
                {
                    row.TE = row.VE = row.XE = 0;
                }
                row.ZE = row.TE + row.VE + row.XE;
                if (row.ZE > LowIncomeReductionLimit)
                {
                    row.ZE = LowIncomeReductionLimit;
                }
                row.AF = this.U.M;
                row.BF = LowIncomeThreshold;
                row.DF = this.UR(row.AF, row.BF);
                // FF is 3% of DF. For example, DF = 10000 gives FF = 300, which UR then combines
                // with ZE.
                row.FF = row.DF * 0.03;
                row.HF = this.UR(row.ZE, row.FF);
            }
            else
            {
                int i = 0;
                // Zeroes ten cells keyed by the prefix and the numbers 53 to 62. HF and other
                // values read after this are whatever the row then holds.
                for (i = 53; i <= 62; i++)
                {
                    row[JDD.B(1794) + Convert.ToString(i)] = 0d;
                }
                row.AF = 0;
                row.BF = LowIncomeThreshold;
            }
            row.JF = this.UR(row.QE, row.HF);
            row.LF = this.T.GC;
            row.MF = this.UR(row.JF, row.LF);
            // NF is capped at 2000 in the row itself, so the cap persists after this method
            // returns.
            if (row.NF > AdditionalCreditLimit)
            {
                row.NF = AdditionalCreditLimit;
            }
            row.OF = this.UR(row.MF, row.NF);

            // Must run after OF is computed, because it reads V.OF and sets V.PF. RF then uses
            // row.PF.
            CalculateAdditionalCredit();

            row.RF = this.UR(row.OF, row.PF);
        }
        private void CalculateAdditionalCredit()
        {
            // Works on a separate IMC row at the same index K. If that row is missing, V.PF is
            // left unchanged.
            IMC row = this.LKEB.B(this.J.KD).Rows[this.K] as IMC;
            if (row == null)
                return;
            // H is the smaller of C + D (capped at 75000) and V.OF. For example, C = 50000 and D =
            // 40000 give E = 90000 and F = 75000, and with V.OF = 20000 the result H is 20000. H
            // is also copied to V.PF.
            row.E = row.C + row.D;
            row.F = row.E;
            if (row.F > 75E3)
            {
                row.F = 75E3;
            }
            row.G = this.V.OF;
            row.H = row.F;
            if (row.H > row.G)
            {
                row.H = row.G;
            }
            this.V.PF = row.H;
            row.I = row.E;
            row.J = row.H;
            row.K = this.UR(row.I, row.J);
            row.M = row.O + row.L + row.P;
            row.N = this.UR(row.K, row.M);
        }
        protected override void SP()
        {
        }
        public override bool IO(string A)
        {
            string command;
            // Only one command key runs RP and returns true. Every other string, including null,
            // is passed to base.IO.
            if ((command = A) != null)
            {
                if (command == JDD.B(54190))
                {
                    this.RP();
                    return true;
                }
            }
            return base.IO(A);
        }
    }
}
