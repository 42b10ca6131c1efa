/*
 * Computes one record's tax worksheets: each method pulls the row at index this.K from a table
 * chosen by this.J.KD, fills derived fields, and leaves values behind in this.V, this.U and this.O
 * for later steps. IO sends one form name to SP and five others to RP; both begin with EQ. RP
 * works out a bracketed tax, adds up amounts, subtracts a credit chain twice through ApplyCredits,
 * and fills up to four child slots. SP builds a TMC row and an AMC row, then runs
 * CalculateCreditWorksheet. The credit helpers read and write fixed this.V fields, so their call
 * order matters.
 */
using System;
using System.Collections;
using System.Collections.Specialized;
using System.Data;
using System.Resources;
using System.Collections.Generic;

using ZenleRex.TaxEngine;
using static ZenleRex.TaxEngine.TaxDataRep;

namespace A
{
    /// <summary>
    /// Plugs year-specific constants and form rules into PR by overriding its abstract hooks.
    /// </summary>
    public sealed class KXC : PR
    {
        /// <summary>
        /// Cleared while SP writes the paired checkboxes through FD.AE and set back right after, so
        /// a nested SP call made during those writes skips the mirroring.
        /// </summary>
        private bool syncEnabled = true;
        /// <summary>
        /// After base construction, overwrites shared constants with this class's values. Several
        /// repeat literals used elsewhere: YD.A (1275) is the per-day rate in SP's AMC block, T.K
        /// matches BasicPersonalAmount, T.MB and T.NB are RP's add-on and cap for row.QC, T.DC caps
        /// row.AD, and ZD.C caps row.NC.
        /// </summary>
        public KXC(OBB A, int B) : base(A, B)
        {
            YD.A = 1275D;
            YD.B = 650D;
            YD.C = 0.0D;
            YD.D = 0.75D;
            YD.E = 0.0D;
            YD.F = 400D;
            YD.G = 0.5D;
            YD.H = 300D;
            YD.I = 750D;
            YD.J = 0.3333D;
            YD.K = 475D;
            this.T.C = 3728.0D;
            this.T.E = 27749D;
            this.T.G = 0.15D;
            this.T.K = 8384D;
            this.T.O = 8720D;
            this.BE = 3605D;
            this.T.BB = 15917D;
            this.CE = 3605D;
            this.T.HB = 3605D;
            this.T.JB = 2112D;
            this.T.MB = 6180D;
            this.T.NB = 9785D;
            this.T.QB = 6180D;
            this.T.DC = 1728D;
            this.T.EC = 100000000D;
            // ZD.A and ZD.B repeat the values just put in T.E and T.C.
            ZD.A = 27749D;
            ZD.B = 3728D;
            ZD.C = 1000D;
            AE.A = 120D;
            AE.B = 400D;
            AE.C = 5000D;
            this.V.TD = 0.0D;
        }
        /// <summary>
        /// Scaled by LV into row.SB in RP.
        /// </summary>
        private static double BasicPersonalAmount = 8384D;
        /// <summary>
        /// Scaled by LV into row.UB in RP before the spouse's own amount is taken off.
        /// </summary>
        private static double SpouseAmount = 8384D;
        /// <summary>
        /// Cap on row.KF in RP, applied before row.NF is derived.
        /// </summary>
        private static double CreditLimit = 1800D;
        /// <summary>
        /// Resets per-record working values to their starting state. MO = 0 clears V.WC through the
        /// property below. If the ANC row is missing it returns early, so the row amounts are not
        /// zeroed and BV is not called.
        /// </summary>
        public override void LO()
        {
            this.V.PE = 0;
            this.V.SE = 0;
            this.V.UE = 0;
            this.V.KF = 0.0D;
            this.V.RF = 0.0D;
            // The same value that KO and SP write to S..V in their unchecked branch.
            this.U.S = JDD.B(50566);
            this.U.T = JDD.B(50566);
            this.U.U = JDD.B(50566);
            this.U.V = JDD.B(50566);
            this.U.HB = 0;
            this.U.KB = 0;
            this.U.OB = 0.0D;
            this.U.UB = 0.0D;
            this.U.WB = 0.0D;
            this.U.XB = 0.0D;
            this.U.OC = 0.0D;
            this.U.VC = 0.0D;
            this.U.FD = 0.0D;
            this.U.JD = 0.0D;
            this.U.KD = 0.0D;
            this.U.AD = 1.0D;
            this.U.BD = JDD.B(297);
            this.U.P = JDD.B(297);
            this.U.Q = JDD.B(297);
            this.U.R = JDD.B(297);
            this.U.ND = 0.0D;
            this.MO = 0.0D;
            // Rows[this.K] picks this record's row; the 'as' cast yields null when the row is not
            // an ANC.
            TaxDataRep.ANC row = SDD.B(this.J.KD).Rows[this.K] as TaxDataRep.ANC;
            if ((row == null))
            {
                return;
            }
            row.C = row.D = row.E = row.F = row.H = row.I = 0.0D;
            row.G = row.J = row.K = 0.0D;
            this.BV();
        }
        /// <summary>
        /// Backed by V.WC, so setting MO and setting V.WC are the same.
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
                return JDD.B(448);
            }
        }
        protected override string YN
        {
            get
            {
                return JDD.B(991551);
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
        /// Adds message FI to the base list when V.QC passes AR but U.HB is zero.
        /// </summary>
        protected override StringCollection UN
        {
            get
            {
                StringCollection messages = (StringCollection) base.UN;
                if ((this.AR(this.V.QC) == true))
                {
                    if (this.U.HB == 0)
                    {
                        messages.Add(XEC.H(VEC.FI));
                    }
                }
                return messages;
            }
        }
        /// <summary>
        /// Reads the same HJEB table that SP fills as creditRow.
        /// </summary>
        protected override StringCollection TN
        {
            get
            {
                AMC row = HJEB.B(this.J.KD).Rows[this.K] as AMC;
                StringCollection messages = (StringCollection) base.TN;
                // Message XL needs both row.N and V.XF to pass AR; V.XF is the amount
                // CalculateFourthCredit allows.
                if ((this.AR(row.N) == true))
                {
                    if ((this.AR(this.V.XF) == true))
                    {
                        messages.Add(XEC.H(VEC.XL));
                    }
                }
                // Message VL is added whenever row.N exceeds S.D, with no other condition.
                if ((row.N > this.S.D))
                {
                    messages.Add(XEC.H(VEC.VL));
                }
                // Message WL needs U.PD to pass AR and the sum R.R + R.DB + R.HB to pass CR.
                if ((this.AR(this.U.PD) == true))
                {
                    if ((this.CR(this.R.R + this.R.DB + this.R.HB)))
                    {
                        messages.Add(XEC.H(VEC.WL));
                    }
                }
                return messages;
            }
        }
        protected override double CQ
        {
            get
            {
                return NEC.C;
            }
        }
        /// <summary>
        /// Checks the same U key (19511) that SP checks on its TMC row before computing fields Z
        /// through TB.
        /// </summary>
        protected override bool VN
        {
            get
            {
                return this.XR((DataRow)this.U, JDD.B(19511));
            }
        }
        /// <summary>
        /// A true flag writes the value KO uses for "checked"; false writes the value that LO uses
        /// for an empty field.
        /// </summary>
        public override void HO(bool A)
        {
            if ((A))
            {
                this.U.S = JDD.B(538);
                return;
            }
            this.U.S = JDD.B(297);
        }
        /// <summary>
        /// Equals the top-band rate that RP applies to row.U and row.LD.
        /// </summary>
        protected override double ZO
        {
            get
            {
                return 0.174D;
            }
        }
        protected override double AP
        {
            set
            {
                this.V.TD = value;
            }
        }
        /// <summary>
        /// BP and CP hold the same two rates that RP passes to VZ for row.YD.
        /// </summary>
        protected override double BP
        {
            get
            {
                return 0.11D;
            }
        }
        protected override double CP
        {
            get
            {
                return 0.0175D;
            }
        }
        protected override double DP
        {
            get
            {
                return this.V.OF;
            }
        }
        protected override double EP
        {
            get
            {
                return this.V.YF;
            }
        }
        /// <summary>
        /// VP, WP, YP and ZP look up single amounts for record A through J.QE using a form key and
        /// a field key. YP uses the same key pair that RP reads into row.C.
        /// </summary>
        protected override double VP(int A)
        {
            return this.J.QE(A, JDD.B(17957), JDD.B(862));
        }
        protected override double WP(int A)
        {
            return this.J.QE(A, JDD.B(17957), JDD.B(1415));
        }
        protected override double YP(int A)
        {
            return this.J.QE(A, JDD.B(1160), JDD.B(13801));
        }
        protected override double ZP(int A)
        {
            // Adds ten lookups: seven from one form, two from a second form, and the field that FQ
            // and RP also add separately.
            return this.J.QE(A, JDD.B(17957), JDD.B(820)) + this.J.QE(A, JDD.B(17957), JDD.B(2077)) + this.J.QE(A, JDD.B(17957), JDD.B(1346)) + this.J.QE(A, JDD.B(17957), JDD.B(578)) + this.J.QE(A, JDD.B(17957), JDD.B(50611)) + this.J.QE(A, JDD.B(17957), JDD.B(57338)) + this.J.QE(A, JDD.B(17957), JDD.B(962)) + this.J.QE(A, JDD.B(4241), JDD.B(15992)) + this.J.QE(A, JDD.B(4241), JDD.B(5362)) + this.J.QE(A, JDD.B(3001), JDD.B(14122));
        }
        /// <summary>
        /// Sets the four S..V fields from one flag. When neither IG() nor KG() is true, argument A
        /// is ignored: checkbox 54479 on the row picks the values, and O gets the opposite value.
        /// Otherwise A picks S..V and O is left as it is.
        /// </summary>
        public override void KO(bool A)
        {
            TMC row = UDD.B(this.J.KD).Rows[this.K] as TMC;
            if (((row.IG() == false) && (row.KG() == false)))
            {
                if ((this.XR((DataRow)row, JDD.B(54479)) == true))
                {
                    row.S = JDD.B(538);
                    row.T = JDD.B(538);
                    row.U = JDD.B(538);
                    row.V = JDD.B(538);
                    row.O = JDD.B(297);
                    return;
                }
                row.S = JDD.B(50566);
                row.T = JDD.B(50566);
                row.U = JDD.B(50566);
                row.V = JDD.B(50566);
                row.O = JDD.B(538);
                return;
            }
            if ((A == true))
            {
                row.S = JDD.B(538);
                row.T = JDD.B(538);
                row.U = JDD.B(538);
                row.V = JDD.B(538);
            }
            else
            {
                row.S = JDD.B(50566);
                row.T = JDD.B(50566);
                row.U = JDD.B(50566);
                row.V = JDD.B(50566);
            }
        }
        /// <summary>
        /// Adds fields named by the key from JDD.B(1794) followed by the numbers 9 through 20
        /// (twelve fields), then V.EC, V.GC, the 3001/14122 field, M.QB and M.MD.
        /// </summary>
        protected override double FQ()
        {
            double total;
            total = 0.0D;
            int line = 9;
            while ((line <= 20))
            {
                total += this.XQ(JDD.B(17957), JDD.B(1794) + Convert.ToString(line));
                line += 1;
            }
            total += this.V.EC;
            total += this.V.GC;
            total += this.XQ(JDD.B(3001), JDD.B(14122));
            total += this.M.QB;
            total += this.M.MD;
            return total;
        }
        /// <summary>
        /// Returns P.BB unless P.BB is greater than V.M; in that case V.SD scaled by VR with the
        /// fixed factor is returned.
        /// </summary>
        protected override double GQ
        {
            get
            {
                if ((this.P.BB > this.V.M))
                {
                    return this.VR(this.V.SD, 9.25925925925926D);
                }
                return this.P.BB;
            }
        }
        /// <summary>
        /// Fills the ZLC row and stores the result in V.HC. RP calls it in the middle of its total
        /// and reads row.HC right after. A missing row leaves V.HC as it was.
        /// </summary>
        private void CalculateFamilyTaxReduction()
        {
            ZLC row = IJEB.B(this.J.KD).Rows[this.K] as ZLC;
            if ((row == null))
            {
                return;
            }
            // Stays 1 for every VR call below; it is replaced by LV only for the final scaling of
            // row.T.
            float factor = 1F;
            row.D = 2065D;
            // row.F needs WR together with either checkbox 30185 on the row or V.YB passing AR.
            if (((this.WR == true) && ((this.XR((DataRow)row, JDD.B(30185)) == true) || (this.AR(this.V.YB) == true))))
            {
                row.F = this.VR(row.D, factor);
            }
            else
            {
                row.F = 0.0D;
            }
            if ((this.UO == true))
            {
                row.H = this.VR(row.D, factor);
            }
            else
            {
                row.H = 0.0D;
            }
            if ((this.SQ() >= 65))
            {
                row.I = this.VR(row.D, factor);
            }
            else
            {
                row.I = 0.0D;
            }
            double amount = this.PR(JDD.B(842), JDD.B(2287));
            // row.J needs the 2287 amount to be positive and also greater than the 831 amount.
            if (((amount > 0.0D) && (amount > this.PR(JDD.B(842), JDD.B(831)))))
            {
                row.J = this.VR(row.D, factor);
            }
            else
            {
                row.J = 0.0D;
            }
            amount = this.PR(JDD.B(842), JDD.B(1922));
            // row.K uses the 2752 unit instead of row.D and needs a positive 1922 amount with the
            // 820 amount greater than the 755 amount.
            if (((amount > 0.0D) && (this.PR(JDD.B(842), JDD.B(820)) > this.PR(JDD.B(842), JDD.B(755)))))
            {
                row.K = this.VR(2752D, factor);
            }
            else
            {
                row.K = 0.0D;
            }
            // Recounts row.Q only when J.GC is set; otherwise row.Q keeps its stored count.
            if ((this.J.GC == true))
            {
                this.CountDependantChildren(row);
            }
            // Each count is multiplied by 2752 and scaled; for example, row.Q = 2 makes row.N =
            // VR(5504, 1).
            row.L = this.VR((row.O * 2752D), factor);
            row.M = this.VR((row.P * 2752D), factor);
            row.N = this.VR((row.Q * 2752D), factor);
            // row.R adds the base row.D to every conditional amount and per-child amount.
            row.R = (((((((row.D + row.F) + row.H) + row.I) + row.J) + row.K) + row.L) + row.M) + row.N;
            double familyIncome = this.L.OB;
            if ((this.J.BC == true))
            {
                familyIncome += this.Q.EB;
            }
            // Family income is L.OB plus Q.EB when J.BC is set; 9% of it is taken off row.R
            // through UR to give row.T.
            row.S = this.VR(familyIncome, 0.09D);
            row.T = this.UR(row.R, row.S);
            factor = this.LV;
            row.T *= factor;
            this.V.HC = row.T;
        }
        /// <summary>
        /// Builds the SMC row, in this order: the bracketed tax, the summed amounts, then the
        /// credit chain run twice. The first ApplyCredits pass runs with row.OF at zero and passes
        /// its result to FY. The second pass takes off the amount read into row.OF. Dependants are
        /// filled and OV runs last.
        /// </summary>
        protected override void RP()
        {
            this.EQ();
            SMC row = TDD.B(this.J.KD).Rows[this.K] as SMC;
            if ((row == null))
            {
                return;
            }
            int line = 2;
            while ((line < 5))
            {
                int column = 2;
                while ((column < 9))
                {
                    if ((column != 5))
                    {
                        row[JDD.B(1794) + Convert.ToString(line) + JDD.B(13798) + Convert.ToString(column)] = 0.0D;
                    }
                    column += 1;
                }
                line += 1;
            }
            // Band limits and bases. 3348 equals 31000 × 0.108, and 7938 equals 3348 + (67000 −
            // 31000) × 0.1275, so each base equals the lower bands' rates applied to their full
            // widths.
            row.M = 31000D;
            row.P = 3348D;
            row.T = 67000D;
            row.W = 7938D;
            float factor = this.LV;
            row.SB = this.VR(KXC.BasicPersonalAmount, factor);
            double amount = 0.0D;
            row.C = this.XQ(JDD.B(1160), JDD.B(13801));
            row.TB = this.VR(this.XQ(JDD.B(19700), JDD.B(50622)), factor);
            row.ZB = this.VR(this.PR(JDD.B(19700), JDD.B(50643)), factor);
            row.AC = this.VR(this.PR(JDD.B(19700), JDD.B(50664)), factor);
            row.OC = this.VR(this.PR(JDD.B(19700), JDD.B(50685)), factor);
            // Under 18, a positive 50706 amount has T.MB added and is capped at T.NB. For example,
            // 5000 becomes 11180 and is capped to 9785. From 18 on, the flat T.MB applies only
            // when M.EC is positive.
            if ((this.SQ() < 18))
            {
                amount = this.XQ(JDD.B(19700), JDD.B(50706));
                if ((amount > 0.0D))
                {
                    amount += this.T.MB;
                    row.QC = ((amount <= this.T.NB) ? amount : this.T.NB);
                }
                else
                {
                    row.QC = 0.0D;
                }
            }
            else
            {
                if ((this.M.EC > 0.0D))
                {
                    row.QC = this.T.MB;
                }
                else
                {
                    row.QC = 0.0D;
                }
            }
            row.QC = this.VR(row.QC, factor);
            row.SC = this.VR(this.XQ(JDD.B(19700), JDD.B(50727)), factor);
            row.CD = this.XQ(JDD.B(19700), JDD.B(50748));
            row.KC = this.M.NB;
            row.LC = this.M.OB;
            row.MC = this.M.PB;
            row.NC = this.M.CC;
            // row.NC cannot go above ZD.C (1000).
            if ((row.NC > ZD.C))
            {
                row.NC = ZD.C;
            }
            row.UC = this.M.GC;
            row.VC = this.XQ(JDD.B(2256), JDD.B(5763));
            row.YC = this.VR(this.XQ(JDD.B(842), JDD.B(820)), factor);
            row.JD = this.XQ(JDD.B(5840), JDD.B(50769));
            row.LD = this.XQ(JDD.B(5840), JDD.B(50784));
            // Picks one band for row.C. For example, 40000 falls in the middle band, so N = 9000,
            // O = VR(9000, 0.1275) and Q = O + 3348. Only one of J, Q and X becomes row.SD; fields
            // of the other bands keep their earlier values.
            if ((row.C <= row.M))
            {
                row.E = row.C;
                row.G = row.E - row.F;
                row.H = this.VR(row.G, 0.108D);
                row.J = row.H + row.I;
                row.SD = row.J;
            }
            else
            {
                if (((row.C <= row.T) && (row.C > row.M)))
                {
                    row.L = row.C;
                    row.N = row.L - row.M;
                    row.O = this.VR(row.N, 0.1275D);
                    row.Q = row.O + row.P;
                    row.SD = row.Q;
                }
                else
                {
                    row.S = row.C;
                    row.U = row.S - row.T;
                    row.V = this.VR(row.U, 0.174D);
                    row.X = row.V + row.W;
                    row.SD = row.X;
                }
            }
            row.UB = this.VR(KXC.SpouseAmount, factor);
            // With WR set, the spouse's Q.PB is taken off the scaled spouse amount. The result is
            // scaled again when J.BC is set and dropped when KD is false.
            if ((this.WR == true))
            {
                row.VB = this.Q.PB;
                row.WB = this.UR(row.UB, row.VB);
                row.YB = row.WB;
                if ((this.J.BC == true))
                {
                    row.YB = this.VR(row.WB, factor);
                }
                if ((this.KD == false))
                {
                    row.YB = 0.0D;
                }
            }
            else
            {
                row.YB = (row.VB = (row.WB = 0.0D));
            }
            // Keeps at most one of row.YB and row.ZB: ZB wins only when it is larger and M.HB is
            // above M.FB; otherwise ZB is zeroed.
            if (((row.ZB > row.YB) && (this.M.HB > this.M.FB)))
            {
                row.YB = 0.0D;
            }
            else
            {
                row.ZB = 0.0D;
            }
            // row.AD is 3% of L.OB capped at T.DC. For example, 40000 gives 1200, while 80000
            // gives 2400, which is capped to 1728.
            double limit = this.T.DC;
            amount = this.L.OB * 0.03D;
            row.AD = ((amount < limit) ? amount : limit);
            row.ZC = this.XQ(JDD.B(4241), JDD.B(50799));
            row.BD = this.UR(row.ZC, row.AD);
            row.DD = row.BD + row.CD;
            // Runs SZ when checkbox 50814 is off or WR is false. J.UD is forced true for these
            // calls and then restored, so the setting seen by the rest of the code stays the same.
            if (((this.XR((DataRow)row, JDD.B(50814)) == false) || (this.WR == false)))
            {
                bool savedFlag = this.J.UD;
                this.J.UD = true;
                this.SZ(row, this.TZ());
                if (((this.J.GC == true) && (this.VX == false)))
                {
                    this.SZ(row, 0.0D);
                }
                this.J.UD = savedFlag;
            }
            amount = row.SB;
            amount += row.TB;
            amount += row.YB;
            amount += row.ZB;
            amount += row.AC;
            amount += row.KC;
            amount += row.LC;
            amount += row.MC;
            amount += row.EC;
            amount += this.M.QB;
            amount += this.M.MD;
            amount += row.GC;
            amount += row.NC;
            amount += row.OC;
            amount += row.QC;
            amount += row.SC;
            amount += row.UC;
            amount += row.VC;
            amount += row.IC;
            amount += row.YC;
            amount += row.DD;
            // Must run before row.HC is added, because this call computes the family amount that
            // the next line reads.
            this.CalculateFamilyTaxReduction();
            amount += row.HC;
            amount += this.XQ(JDD.B(3001), JDD.B(14122));
            row.FD = amount;
            // The summed amounts are scaled at the lowest band rate, and JD and LD are scaled at
            // the lowest and highest rates.
            row.ID = this.VR(amount, 0.108D);
            row.KD = this.VR(row.JD, 0.108D);
            row.MD = this.VR(row.LD, 0.174D);
            row.OD = row.KD + row.MD;
            row.WD = (row.QD = (row.ID + row.OD));
            row.UD = row.SD + row.TD;
            row.ZD = this.N.H;
            row.BE = this.N.I;
            // Uses the same two rates that BP and CP expose.
            row.YD = this.VZ(0.11D, 0.0175D);
            row.AE = this.VR(row.ZD, 0.5D);
            row.CE = this.VR(row.BE, 0.5D);
            row.EE = (((row.WD + row.YD) + row.AE) + row.CE);
            row.FE = this.UR(row.UD, row.EE);
            // row.HE is non-zero only when the 707/716 field passes AR; half of it is added to
            // row.FE.
            if ((this.AR(this.XQ(JDD.B(707), JDD.B(716))) == true))
            {
                row.HE = this.UR(this.XQ(JDD.B(707), JDD.B(46111)), this.XQ(JDD.B(707), JDD.B(50980)));
            }
            else
            {
                row.HE = 0.0D;
            }
            row.GE = this.VR(row.HE, 0.5D);
            row.JE = row.FE + row.GE;
            row.HF = this.T.GC;
            row.JF = this.UR(row.JE, row.HF);
            // Caps row.KF in place, so the stored field is changed as well as the amount taken
            // off.
            if ((row.KF > KXC.CreditLimit))
            {
                row.KF = KXC.CreditLimit;
            }
            row.NF = this.UR(row.JF, row.KF);
            row.OF = 0.0D;
            // First pass, with row.OF at zero. FY receives that result, or zero when the 707/716
            // field passes AR.
            this.ApplyCredits(row);
            if ((this.AR(this.XQ(JDD.B(707), JDD.B(716))) == true))
            {
                this.FY(0.0D);
            }
            else
            {
                this.FY(row.YF);
            }
            // Second pass, after row.OF is loaded, so row.YF and the this.V chain fields end up
            // reflecting the deduction.
            row.OF = this.XQ(JDD.B(2355), JDD.B(50833));
            this.ApplyCredits(row);
            // At 17 or younger, KY handles the result; otherwise row.YF is copied to O.F.
            if ((this.SQ() <= 17))
            {
                this.KY();
            }
            else
            {
                this.O.F = row.YF;
            }
            this.FillDependantChildren();
            this.OV();
        }
        /// <summary>
        /// Runs four credits in order, each taking the remaining amount after the one before.
        /// CalculateFirstCredit reads V.PF and writes V.RF, Second reads V.SF and writes V.TF,
        /// Third reads V.UF and writes V.VF, and Fourth reads V.WF and writes V.XF. Moving a call
        /// breaks that hand-off.
        /// </summary>
        private void ApplyCredits(SMC row)
        {
            row.PF = this.UR(row.NF, row.OF);
            this.CalculateFirstCredit();
            // Repeats CalculateFirstCredit's 9000 cap on the value read back into row.RF.
            if ((row.RF > 9000D))
            {
                row.RF = 9000D;
            }
            row.SF = this.UR(row.PF, row.RF);
            this.CalculateSecondCredit();
            if ((row.TF > 45000D))
            {
                row.TF = 45000D;
            }
            row.UF = this.UR(row.SF, row.TF);
            this.CalculateThirdCredit();
            row.WF = this.UR(row.UF, row.VF);
            this.CalculateFourthCredit();
            row.YF = this.UR(row.WF, row.XF);
        }
        /// <summary>
        /// Copies up to four qualifying dependants into child slots 1 to 4, then blanks any unused
        /// slots. It uses the same tests as CountDependantChildren plus the four-slot limit, so
        /// three qualifying dependants fill slots 1 to 3 and slot 4 is blanked.
        /// </summary>
        private void FillDependantChildren()
        {
            BMC row = XOD.B(this.J.KD).Rows[this.K] as BMC;
            if ((row == null))
            {
                return;
            }
            int childIndex = 1;
            IEnumerator rows = LED.B(this.J.KD).Rows.GetEnumerator();
            try
            {
                while (rows.MoveNext())
                {
                    DataRow current = (DataRow) rows.Current;
                    FLC dependant = current as FLC;
                    if ((dependant.VB() == false))
                    {
                        // Only eight-character E values count. The first four characters are
                        // parsed as a year and characters 4–5 and 6–7 go to their own fields;
                        // Convert.ToInt32 throws FormatException when those first four characters
                        // are not an integer.
                        if ((dependant.E.Length == 8))
                        {
                            int birthYear = Convert.ToInt32(dependant.E.Substring(0, 4));
                            // Dependants beyond the fourth that pass the tests are skipped,
                            // because childIndex stops going up at 5.
                            if ((((OBB.B - birthYear) <= 18) && (childIndex <= 4)))
                            {
                                // A dependant counts when FC() is true or J is empty.
                                if (((dependant.FC() == true) || (dependant.J.Length == 0)))
                                {
                                    string suffix = Convert.ToString(childIndex);
                                    childIndex += 1;

                                    row[JDD.B(19606) + suffix] = dependant.D;
                                    row[JDD.B(19611) + suffix] = dependant.E.Substring(0, 4);
                                    row[JDD.B(19616) + suffix] = dependant.E.Substring(4, 2);
                                    row[JDD.B(19621) + suffix] = dependant.E.Substring(6, 2);
                                    // BC() and NC() pick the value used for an empty field instead
                                    // of H and N.
                                    row[JDD.B(53067) + suffix] = ((dependant.BC() == true) ? JDD.B(297) : dependant.H);
                                    row[JDD.B(19626) + suffix] = ((dependant.NC() == true) ? JDD.B(297) : dependant.N);
                                }
                            }
                        }
                    }
                }
            }
            finally
            {
                // Disposes the enumerator the same way a foreach loop would, including when an
                // exception ends the loop.
                IDisposable disposable = rows as IDisposable;
                if ((disposable != null))
                {
                    disposable.Dispose();
                }
            }

            // Starts at the first unused slot; when all four slots are used, childIndex is 5 and
            // nothing is blanked.
            int emptyIndex = childIndex;
            while ((emptyIndex <= 4))
            {
                string suffix = Convert.ToString(emptyIndex);
                row[JDD.B(19606) + suffix] = JDD.B(297);
                row[JDD.B(19611) + suffix] = JDD.B(297);
                row[JDD.B(19616) + suffix] = JDD.B(297);
                row[JDD.B(19621) + suffix] = JDD.B(297);
                row[JDD.B(19626) + suffix] = JDD.B(297);
                row[JDD.B(53067) + suffix] = JDD.B(297);

                emptyIndex += 1;
            }
        }
        /// <summary>
        /// Counts dependants by the tests FillDependantChildren uses, but with no four-slot limit,
        /// and stores the count in row.Q and U.OB. Both are zeroed first, so they stay zero unless
        /// WR is false or the 13687 amount is greater than the 486 amount.
        /// </summary>
        private void CountDependantChildren(ZLC row)
        {
            double firstAmount = this.XQ(JDD.B(13687), JDD.B(13714));
            double secondAmount = this.XQ(JDD.B(486), JDD.B(13729));
            row.Q = 0;
            this.U.OB = 0.0D;
            if (((this.WR == false) || (firstAmount > secondAmount)))
            {
                int count = 0;
                IEnumerator rows = LED.B(this.J.KD).Rows.GetEnumerator();
                try
                {
                    while (rows.MoveNext())
                    {
                        DataRow current = (DataRow) rows.Current;
                        FLC dependant = current as FLC;
                        if ((dependant.VB() == false))
                        {
                            if ((dependant.E.Length == 8))
                            {
                                int birthYear = Convert.ToInt32(dependant.E.Substring(0, 4));
                                if (((OBB.B - birthYear) <= 18))
                                {
                                    if (((dependant.FC() == true) || (dependant.J.Length == 0)))
                                    {
                                        count += 1;
                                    }
                                }
                            }
                        }
                    }
                }
                finally
                {
                    IDisposable disposable = rows as IDisposable;
                    if ((disposable != null))
                    {
                        disposable.Dispose();
                    }
                }
                row.Q = count;
                this.U.OB = count;
            }
        }
        private bool ExcludesSpouseIncome
        {
            get
            {
                // Returns Y.FB == 1 only when J.YB is off, checkbox 15724 on Y is off and the
                // three U text fields are empty; in every other case it returns true.
                if ((this.J.YB == false) && (this.XR((DataRow)this.Y, JDD.B(15724)) == false) && (this.YQ((DataRow)this.U, JDD.B(621)).Length == 0) && (this.YQ((DataRow)this.U, JDD.B(632)).Length == 0) && (this.YQ((DataRow)this.U, JDD.B(643)).Length == 0))
                {
                    return this.Y.FB == 1;
                }
                return true;
            }
        }
        /// <summary>
        /// Fills the TMC row, then the AMC row, then the credit worksheet, and finally writes O.DB.
        /// A missing TMC row stops the whole method after EQ.
        /// </summary>
        protected override void SP()
        {
            this.EQ();
            TaxDataRep.TMC row = UDD.B(this.J.KD).Rows[this.K] as TaxDataRep.TMC;

            if (row == null)
            {
                return;
            }

            // With J.GC set and a change to form 5922, the two checkboxes 54479 and 50912 are kept
            // in step. The checked one sets S..V to the matching values, and both boxes are
            // rewritten through FD.AE while syncEnabled is off.
            if (this.J.GC)
            {
                if (VD.Equals(JDD.B(5922)))
                {
                    if (WD.Equals(JDD.B(54479)) || WD.Equals(JDD.B(50912)))
                    {
                        if (WD.Equals(JDD.B(54479)))
                        {
                            if ((this.XR((DataRow)row, JDD.B(54479)) == true))
                            {
                                row.S = JDD.B(538);
                                row.T = JDD.B(538);
                                row.U = JDD.B(538);
                                row.V = JDD.B(538);
                                if (this.syncEnabled == true)
                                {
                                    this.syncEnabled = false;
                                    FD.AE(JDD.B(5922), JDD.B(54479), JDD.B(297));
                                    FD.AE(JDD.B(5922), JDD.B(50912), JDD.B(538));
                                    this.syncEnabled = true;
                                }
                            }
                        }
                        else
                        {
                            if (WD.Equals(JDD.B(50912)))
                            {
                                if ((this.XR((DataRow)row, JDD.B(50912)) == true))
                                {
                                    row.S = JDD.B(50566);
                                    row.T = JDD.B(50566);
                                    row.U = JDD.B(50566);
                                    row.V = JDD.B(50566);
                                    if (this.syncEnabled == true)
                                    {
                                        this.syncEnabled = false;
                                        FD.AE(JDD.B(5922), JDD.B(50912), JDD.B(297));
                                        FD.AE(JDD.B(5922), JDD.B(54479), JDD.B(538));
                                        this.syncEnabled = true;
                                    }
                                }
                            }
                        }
                    }
                }
            }

            // Spouse lines H..L are filled only when ExcludesSpouseIncome is false and Y.FB is
            // zero; otherwise they are zeroed and spouseExcluded is recorded for the eligibility
            // test below.
            double netIncome = this.UR(this.L.OB, this.RW);
            bool spouseExcluded = false;
            if (this.ExcludesSpouseIncome == false && this.Y.FB == 0)
            {
                row.H = this.Q.PB;
                row.I = this.Q.RB + this.Q.TB;
                row.J = row.H + row.I;
                row.K = this.Q.QB + this.Q.SB;
                row.L = this.UR(row.J, row.K);
            }
            else
            {
                spouseExcluded = true;
                row.H = (row.I = (row.J = (row.K = (row.L = 0.0D))));
            }
            row.C = netIncome;
            row.D = this.L.L + this.L.JB;
            row.E = row.C + row.D;
            row.F = this.R.L + this.R.S;
            row.G = this.UR(row.E, row.F);
            // row.M adds the spouse total to the reduced own-income total; the amount paths below
            // build on it.
            row.M = row.L + row.G;
            float factor = this.LV;
            // When WR is false and SQ() is under 19, writes to the 5922/19511 field before that
            // same checkbox is read on the next test.
            if ((this.WR == false) && (this.SQ() < 19))
            {
                this.J.AE(JDD.B(5922), JDD.B(19511), JDD.B(16663));
            }
            // Fields Z through TB are computed only when checkbox 19511 is set; otherwise the loop
            // below zeroes the fields named key + 4 through key + 16, which is thirteen fields.
            if ((this.XR((DataRow)row, JDD.B(19511)) == true))
            {
                row.Z = 195D;

                if (this.SQ() >= 65)
                {
                    row.BB = 113D;
                }
                else
                {
                    row.BB = 0.0D;
                }

                if (this.V.ZB > 0)
                {
                    row.GB = 195D;
                }
                else
                {
                    row.GB = 0.0D;
                }

                // Q.GB must equal one of two values, or a third value combined with Y field 510
                // equal to a fixed value.
                bool qualifyingStatus = this.Q.GB.Equals(JDD.B(532)) || this.Q.GB.Equals(JDD.B(535)) || (this.Q.GB.Equals(JDD.B(7323)) && this.YQ((DataRow)this.Y, JDD.B(510)).Equals(JDD.B(525)));
                bool eligible = qualifyingStatus && this.Y.FB == 0 && this.CR(row.GB) && !this.UZ;
                // When spouse income is excluded, a V.YB passing CR cancels eligibility.
                if (spouseExcluded == true)
                {
                    if (this.CR(this.V.YB) == true)
                    {
                        eligible = false;
                    }
                }
                if ((eligible == true) && (this.XR((DataRow)row, JDD.B(57442)) == true))
                {
                    row.CB = 195D;
                }
                else
                {
                    row.CB = 0.0D;
                }
                if ((eligible == true) && (this.XR((DataRow)row, JDD.B(57455)) == true) && (this.TQ() >= 65))
                {
                    row.DB = 113D;
                }
                else
                {
                    row.DB = 0.0D;
                }
                if (((eligible == true) && (this.XR((DataRow)row, JDD.B(57468)) == true)) && ((this.J.GC == false) || this.J.SE(this.J.HC, JDD.B(1214), JDD.B(15885)).Equals(JDD.B(538))))
                {
                    row.EB = 113D;
                }
                else
                {
                    row.EB = 0.0D;
                }
                row.FB = ((row.CB + row.DB) + row.EB);
                // Per-count amounts: for example, HB = 2 gives 226, and with Z = 195 and BB = 113
                // alone, PB = 534.
                row.JB = (double)row.HB * 113D;
                row.MB = (double)row.KB * 62D;
                row.NB = (double)row.OB * 26D;
                row.PB = (((((row.Z + row.BB) + row.FB) + row.GB) + row.JB) + row.MB) + row.NB;
                // Q.EB is added to row.M here, after row.M was set above; the later 1% test and
                // the 23800 test both see the larger value.
                if (this.J.BC == true)
                {
                    row.M += this.Q.EB;
                }
                row.QB = row.M * 0.01;
                row.TB = this.UR(row.PB, row.QB);
            }
            else
            {
                int line = 4;

                while ((line <= 16))
                {
                    row[JDD.B(1794) + Convert.ToString(line)] = 0.0D;
                    line += 1;
                }
            }
            row.XC = row.TB;
            // An XB above 700 is reset to zero and a message is raised instead of keeping the
            // value.
            if ((row.XB > 700D))
            {
                row.XB = 0.0D;
                this.J.HF(UEC.C, VEC.M, JDD.B(483), JDD.B(991578));
            }
            row.VB = this.VR(row.UB, 0.2D);
            row.YB = (row.VB + row.WB) + row.XB;
            row.ZB = 250D;

            row.DC = this.UR(row.YB, row.ZB);
            row.EC = 950D;

            // Under 65, HC is a flat 700. From 65 on, HC is 950 less 1% of row.M, and the next
            // test raises anything under 700 back to 700.
            if (this.SQ() < 65)
            {
                row.HC = 700D;
                row.GC = (row.FC = 0.0D);
            }
            else
            {
                row.FC = this.VR(row.M, 0.01D);
                row.GC = (row.HC = this.UR(row.EC, row.FC));
            }
            if (row.HC < 700D)
            {
                row.HC = 700D;
            }

            // row.IC is the smaller of DC and HC; XB is then taken off it.
            row.IC = ((row.DC < row.HC) ? row.DC : row.HC);
            row.KC = row.XB;
            row.MC = this.UR(row.IC, row.KC);

            // Needs age 55 or over, checkbox 50598 on V and FR(row.M, 23800). row.TC is the
            // smallest of the reduced amount, OC less 160, and DC − IC; otherwise all these
            // fields, including OC, are zeroed.
            if (this.SQ() >= 55 && this.XR((DataRow)this.V, JDD.B(50598)))
            {
                if (this.FR(row.M, 23800D))
                {
                    row.NC = this.CalculateReducedAmount(row);
                    row.PC = this.UR(row.OC, 160D);
                    row.QC = row.DC;
                    row.RC = row.IC;
                    row.SC = row.QC - row.RC;
                    double smaller = (row.NC < row.PC) ? row.NC : row.PC;
                    row.TC = ((smaller < row.SC) ? smaller : row.SC);
                }
                else
                {
                    row.OC = 0.0D;
                    row.NC = (row.PC = (row.QC = (row.RC = (row.SC = (row.TC = 0.0D)))));
                }
            }
            else
            {
                row.OC = 0.0D;
                row.NC = (row.PC = (row.QC = (row.RC = (row.SC = (row.TC = 0.0D)))));
            }
            row.UC = row.MC + row.TC;
            row.WC = this.UR(row.UC, row.VC);
            row.YC = row.WC + row.XC;
            row.DD = 0.0D;
            // row.DD records row.AD as a whole number. It is 100 for a factor of 1, 101 when AD
            // passes CR, and otherwise AD × 100, so 0.5 gives 50 and row.ED becomes half of
            // row.YC.
            if (this.CR(this.R.QB))
            {
                row.AD = 1.0D;
                row.BD = JDD.B(297);
                row.DD = 0.0D;
            }
            else
            {
                if (row.AD == 1.0D)
                {
                    row.DD = 100.0D;
                }
                else
                {
                    if (this.CR(row.AD))
                    {
                        row.DD = 101.0D;
                    }
                    else
                    {
                        row.DD = row.AD * 100.0D;
                    }
                }
            }
            row.ED = row.YC * row.AD;
            TaxDataRep.AMC creditRow = HJEB.B(this.J.KD).Rows[this.K] as TaxDataRep.AMC;
            // A day count above 365 is reset to 0, not capped, so 400 gives 0.
            if ((creditRow.D > 365))
            {
                creditRow.D = 0;
            }
            if ((creditRow.G > 365))
            {
                creditRow.G = 0;
            }
            if ((creditRow.J > 365))
            {
                creditRow.J = 0;
            }
            // 365.0 keeps the division in floating point. For example, 73 days give 73 / 365 ×
            // 1275 = 255.
            creditRow.E = (creditRow.D / 365.0) * 1275.0;
            creditRow.H = (creditRow.G / 365.0) * 1275.0;
            creditRow.K = (creditRow.J / 365.0) * 1275.0;
            creditRow.L = ((creditRow.E + creditRow.H) + creditRow.K);
            creditRow.M = row.ED + creditRow.L;
            // row.O is capped at 500 and row.R at 8000; row.R scales by KV, while row.O uses the
            // LV factor.
            creditRow.O = this.VR(creditRow.N, 0.05D * factor);
            if ((creditRow.O > 500.0))
            {
                creditRow.O = 500.0;
            }
            double yearFactor = this.KV;
            creditRow.R = this.VR(creditRow.Q, 0.4D * yearFactor);
            if ((creditRow.R > (double)8000))
            {
                creditRow.R = (double)8000;
            }
            creditRow.P = creditRow.M + creditRow.O;
            creditRow.S = creditRow.P + creditRow.R;
            row.GD = creditRow.S + row.FD;
            // Must run before row.HD is read, because the worksheet writes U.HD on the way.
            this.CalculateCreditWorksheet();
            row.ID = row.GD + row.HD;
            row.LD = row.JD + row.KD;
            row.MD = row.ID + row.LD;
            row.OD = row.MD + row.ND;
            this.O.DB = row.OD + row.PD;
        }
        /// <summary>
        /// Works out the GMC row. The amount allowed in K is the smaller of C + 10% of D and V.YF +
        /// I, and it is written to U.HD. A missing row leaves U.HD unchanged.
        /// </summary>
        private void CalculateCreditWorksheet()
        {
            GMC row = OED.B(this.J.KD).Rows[this.K] as GMC;
            if ((row == null))
            {
                return;
            }
            row.E = row.D * 0.1;
            row.F = row.C + row.E;
            row.G = row.F;
            row.H = this.V.YF;
            row.J = row.H + row.I;
            row.K = row.G;
            if ((row.K > row.J))
            {
                row.K = row.J;
            }
            this.U.HD = row.K;
            row.L = row.F;
            row.M = row.K;
            row.N = this.UR(row.L, row.M);
            row.U = ((row.O + row.S) + row.T);
            // Unless J.JD is set, O, S and T are all zeroed when GR(U, N) holds, so nothing is
            // carried to V.
            if ((this.J.JD == false) && (this.GR(row.U, row.N) == true))
            {
                row.U = (row.O = (row.S = (row.T = 0.0D)));
            }
            row.V = this.UR(row.N, row.U);
        }
        /// <summary>
        /// Reads only row.M. SP calls it just after FR(row.M, 23800) succeeds, so the above-23800
        /// branch is a guard.
        /// </summary>
        private double CalculateReducedAmount(TMC row)
        {
            double income = row.M;
            double lowerThreshold = 15100D;
            double upperThreshold = 23800D;
            double step = 100D;
            if ((income <= lowerThreshold))
            {
                return 175.0D;
            }
            if ((income > upperThreshold))
            {
                return 0.0D;
            }
            // Reduction starts at 175 and drops 2 for each full 100 of income above the lower
            // threshold. Example: income 15,250 gives (15,250 - 15,100) / 100 = 1 step
            // (truncated), so 175 - 2 = 173. At 23,800 it gives 87 steps, so 175 - 174 = 1.
            return (175.0D - ((int)((income - lowerThreshold) / step)) * 2D);
        }
        /// <summary>
        /// Allows the smaller of C + 30% of D and the remaining amount V.UF. The entered J is
        /// limited to that amount and stored in V.VF. row.N keeps the unused part of G.
        /// </summary>
        private void CalculateThirdCredit()
        {
            DMC row = JJEB.B(this.J.KD).Rows[this.K] as DMC;
            if ((row == null))
            {
                return;
            }
            row.F = this.VR(row.D, 0.3);
            row.G = row.C + row.F;
            row.H = this.V.UF;

            row.I = ((row.G < row.H) ? row.G : row.H);

            if ((this.XR((DataRow)row, JDD.B(58075)) == true))
            {
                if ((row.J > row.I))
                {
                    row.J = row.I;
                }
            }
            else
            {
                bool savedFlag = this.J.UD;
                this.J.UD = true;
                if ((this.k(row.J, row.I) == false))
                {
                    row.J = row.I;
                }
                this.J.UD = savedFlag;
            }
            this.V.VF = row.J;
            row.L = row.G;
            row.M = row.J;
            row.N = this.UR(row.L, row.M);
        }
        /// <summary>
        /// Works out the allowed amount into V.XF from the amount still remaining in V.WF, and
        /// checks the text in C first.
        /// </summary>
        private void CalculateFourthCredit()
        {
            CMC row = KJEB.B(this.J.KD).Rows[this.K] as CMC;
            if ((row == null))
            {
                return;
            }
            if ((row.V() == false))
            {
                // A non-numeric C is cleared. A numeric C outside 7 through OBB.B − 2000 is also
                // cleared and raises message DJ; if OBB.B − 2000 were 25, the values 7 to 25 would
                // be kept.
                if ((row.C.Length != 0))
                {
                    int year = 0;
                    if ((int.TryParse(row.C, out year) == false))
                    {
                        row.C = JDD.B(297);
                    }
                    else
                    {
                        int lastYear = OBB.B - 2000;
                        if (((year < 7) || (year > lastYear)))
                        {
                            row.C = JDD.B(297);
                            this.J.EF(UEC.C, VEC.DJ);
                        }
                    }
                }
            }
            if (this.J.YB == true)
            {
                // Under J.YB, a positive-looking F is zeroed and a message is raised.
                if ((this.AR(row.F) == true))
                {
                    row.F = 0.0D;
                    if (this.J.YB == true)
                    {
                        this.J.HF(UEC.C, VEC.QI, JDD.B(991585), JDD.B(991596));
                    }
                }
            }
            // J is 10% of G + F capped at 2500. L is 60% of the same sum capped at 25000, less M +
            // N.
            row.I = row.G + row.F;
            row.J = this.VR(row.I, 0.1D);
            if ((row.J > 2500D))
            {
                row.J = 2500D;
            }
            row.K = row.I;
            row.L = this.VR(row.K, 0.6D);
            if (row.L > 25000D)
            {
                row.L = 25000D;
            }
            row.O = row.M + row.N;
            row.P = this.UR(row.L, row.O);
            row.Q = this.V.WF;
            // Under J.YB the 10% limit J is skipped, so R is the smaller of P and Q; otherwise R
            // is the smallest of J, P and Q.
            if (this.J.YB == true)
            {
                row.R = row.P;
                if ((row.R > row.Q))
                {
                    row.R = row.Q;
                }
            }
            else
            {
                row.R = row.J;
                if ((row.R > row.P))
                {
                    row.R = row.P;
                }
                if ((row.R > row.Q))
                {
                    row.R = row.Q;
                }
            }
            this.V.XF = row.R;
            // D copies C only when F fails CR and V() is false; otherwise it is cleared.
            if (this.CR(row.F))
            {
                row.D = JDD.B(297);
            }
            else
            {
                if ((row.V() == false))
                {
                    row.D = row.C;
                }
                else
                {
                    row.D = JDD.B(297);
                }
            }
            row.S = this.UR(row.P, row.R);
        }
        /// <summary>
        /// Allows up to 45000 of D + C (C is first capped at 135000), limited by V.SF, and stores
        /// it in V.TF. For example, D 10000 and C 150000 give E 145000 and F 45000; with V.SF at
        /// 20000 the amount allowed is 20000.
        /// </summary>
        private void CalculateSecondCredit()
        {
            FMC row = LJEB.B(this.J.KD).Rows[this.K] as FMC;
            if ((row == null))
            {
                return;
            }
            if ((row.C > 135000D))
            {
                row.C = 135000D;
            }
            row.E = row.D + row.C;
            row.F = row.E;
            if ((row.F > 45000D))
            {
                row.F = 45000D;
            }
            row.G = this.V.SF;
            row.H = row.F;
            if ((row.H > row.G))
            {
                row.H = row.G;
            }
            this.V.TF = row.H;
            row.I = this.UR(row.E, row.H);
        }
        /// <summary>
        /// Allows up to 9000 of C + D (D is first capped at 9000), limited by V.PF, and stores it
        /// in V.RF; row.K and row.P carry the unused part forward.
        /// </summary>
        private void CalculateFirstCredit()
        {
            EMC row = MJEB.B(this.J.KD).Rows[this.K] as EMC;
            if ((row == null))
            {
                return;
            }
            if ((row.D > 9000D))
            {
                row.D = 9000D;
            }
            row.E = row.C + row.D;
            row.F = row.E;
            if ((row.F > 9000D))
            {
                row.F = 9000D;
            }
            row.G = this.V.PF;
            row.H = row.F;
            if ((row.H > row.G))
            {
                row.H = row.G;
            }
            this.V.RF = row.H;
            row.I = row.E;
            row.J = row.H;
            row.K = this.UR(row.I, row.J);
            row.O = (row.L + row.M + row.N);
            row.P = this.UR(row.K, row.O);
        }
        /// <summary>
        /// Adds nothing to base.EQ; RP and SP both call it before doing their own work.
        /// </summary>
        protected override void EQ()
        {
            base.EQ();
        }

        /// <summary>
        /// Runs the matching calculation for a form name and returns true; null or unknown names go
        /// to base.IO.
        /// </summary>
        public override bool IO(string A)
        {
            string formName = A;
            if ((formName != null))
            {
                // The name-to-index map is built on the first call and kept in HDD.U for later
                // calls.
                if (HDD.U == null)
                {
                    var dictionary = new Dictionary<string, int>(6);
                    dictionary.Add(JDD.B(54113), 0);
                    dictionary.Add(JDD.B(54126), 1);
                    dictionary.Add(JDD.B(5950), 2);
                    dictionary.Add(JDD.B(54141), 3);
                    dictionary.Add(JDD.B(54156), 4);
                    dictionary.Add(JDD.B(54100), 5);
                    HDD.U = dictionary;
                }

                int index;

                if (HDD.U.TryGetValue(formName, out index))
                {
                    switch (index)
                    {
                        // Index 0 runs SP; indexes 1 to 5 all run RP.
                        case 0:
                            this.SP();
                            return true;
                        case 1:
                        case 2:
                        case 3:
                        case 4:
                        case 5:
                            this.RP();
                            return true;
                    }
                }

            }
            return base.IO(A);
        }
    }
}
