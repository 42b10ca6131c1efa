/*
 * Sets up and runs a set of chained form computations over rows of shared tables, each row fetched
 * at index K from a table selected by J.DD. The constructor seeds fixed thresholds on shared
 * objects, and CM clears values before QR runs. BN picks a rate band for one income figure and
 * adds up many amounts scaled by the same 0.108 factor. It then runs the schedule methods in a
 * fixed order, where each reads a V value the step before it wrote and writes one the next step
 * reads. CN builds a second row with its own caps and an age-gated supplement, then runs
 * ComputeScheduleM. ZL maps changed field names onto BN or CN.
 */
namespace A
{
    #region Using Directives
    using System;
    using System.Collections.Specialized;
    using System.Data;
    #endregion

    public sealed class BIC : DS
    {
        /// <summary>
        /// Passed through BP with the XR rate to fill row.SB in BN. The field is static and not
        /// readonly, so every instance shares it.
        /// </summary>
        private static double PersonalAmountBase = 8134d;
        /// <summary>
        /// Copied as is into row.UB in BN, which is the amount row.VB is later taken away from.
        /// </summary>
        private static double SpouseAmountBase = 8134d;
        /// <summary>
        /// Upper bound for row.HF in BN, applied before row.HF is taken away from row.GF.
        /// </summary>
        private static double TransferLimit = 1800d;

        /// <summary>
        /// Only fixed constants are set here, on XD, T, YD and ZD plus AE and BE. BN and CN read
        /// some of them later: T.MB and T.NB in the AO() &lt; 18 branch, YD.C as the cap on row.KC,
        /// and T.DC as the limit on row.XC.
        /// </summary>
        public BIC(ZS zs, int rowIndex) : base(zs, rowIndex)
        {
            XD.A = 1275;
            XD.B = 650;
            XD.C = 0;
            XD.D = 0.75;
            XD.E = 0;
            XD.F = 400;
            XD.G = 0.5;
            XD.H = 300;
            XD.I = 750;
            XD.J = 0.3333;
            XD.K = 475;
            T.C = 3728;
            T.E = 27749;
            T.G = 0.15;
            T.K = 8134;
            T.O = 8720;

            AE = 3605;
            T.BB = 15917;
            BE = 3605;

            T.HB = 3605;
            T.JB = 2112;
            T.MB = 6180;
            T.NB = 9785;
            T.QB = 6180;

            T.DC = 1728;
            T.EC = 10000;

            YD.A = 27749;
            YD.B = 3728;
            YD.C = 1000;
            ZD.A = 120;
            ZD.B = 400;
            ZD.C = 5000;
            V.QD = 0;
        }

        /// <summary>
        /// Clears the V and U values that BN and CN later fill, including V.TC through the DM
        /// setter. If the current row of the WIC table is missing or of another type, the method
        /// returns early and QR is never called.
        /// </summary>
        public override void CM()
        {
            V.ME = 0;
            V.PE = 0;
            V.RE = 0;
            V.HF = 0;
            V.OF = 0;
            U.S = NIC.B(137262);
            U.T = NIC.B(137262);
            U.U = NIC.B(137262);
            U.V = NIC.B(137262);
            U.HB = 0;
            U.KB = 0;
            U.OB = 0;
            U.UB = 0;
            U.WB = 0;
            U.XB = 0;
            U.OC = 0;
            U.VC = 0;
            U.FD = 0;
            U.JD = 0;
            U.KD = 0;
            U.AD = 1.0;
            U.BD = string.Empty;
            U.P = string.Empty;
            U.Q = string.Empty;
            U.R = string.Empty;
            U.ND = 0;
            DM = 0;

            ZenleRex.TaxEngine.TaxDataRep.FYB r = WIC.B(J.DD).Rows[K] as ZenleRex.TaxEngine.TaxDataRep.FYB;
            if (r == null) {
                return;
            }
            // Chained assignments set each listed field to zero, so that QR starts from an empty
            // row.
            r.C = r.D = r.E = r.F = r.H = r.I = 0.0;
            r.G = r.J = r.K = 0.0;
            this.QR();
        }

        /// <summary>
        /// Reading or writing DM goes straight to V.TC, so the DM = 0 line in CM clears V.TC.
        /// </summary>
        public override double DM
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

        public override String SL
        {
            get
            {
                return NIC.B(333);
            }
        }

        protected override String RL
        {
            get
            {
                return NIC.B(735288);
            }
        }

        protected override double DN
        {
            get
            {
                return V.XF;
            }
        }

        protected override StringCollection PL
        {
            get
            {
                StringCollection messages = base.PL;
                // Adds exactly one message to the base list, and only when the HO test on V.NC
                // passes while U.HB is still zero.
                if (HO(V.NC)) {
                    if (U.HB == 0) {
                        messages.Add(global::A.TR.H(global::A.RR.UH));
                    }
                }
                return messages;
            }
        }

        #region Base Calculation
        protected override double MN
        {
            get
            {
                return global::A.CT.C;
            }
        }

        protected override bool QL
        {
            get
            {
                return DP(U, NIC.B(137066));
            }
        }

        /// <summary>
        /// Sets U.S to one of two fixed codes, chosen by the flag.
        /// </summary>
        public override void YL(bool nonResident)
        {
            if (nonResident) {
                U.S = NIC.B(423);
            }
            else {
                U.S = NIC.B(208);
            }
        }

        protected override double OM
        {
            // The 0.174 here is the same rate BN applies to the top band (row.V) and to row.JD.
            get
            {
                return 0.174; // 17.4%
            }
        }

        protected override double PM
        {
            set
            {
                V.QD = value;
            }
        }

        protected override double QM
        {
            // QM and RM return the same 0.11 and 0.025 that BN passes directly to DW when it fills
            // row.VD.
            get
            {
                return 0.11; // 11%
            }
        }

        protected override double RM
        {
            get
            {
                return 0.025; // 2.5%
            }
        }

        protected override double SM
        {
            get
            {
                return V.LF;
            }
        }

        protected override double TM
        {
            get
            {
                return V.VF;
            }
        }

        /// <summary>
        /// FN, GN and IN each read one entry for the given row index through J.IE, using a fixed
        /// pair of keys.
        /// </summary>
        protected override double FN(int rowIndex)
        {
            return J.IE(rowIndex, NIC.B(136832), NIC.B(638));
        }

        protected override double GN(int rowIndex)
        {
            return J.IE(rowIndex, NIC.B(136832), NIC.B(1056));
        }

        protected override double IN(int rowIndex)
        {
            return J.IE(rowIndex, NIC.B(823), NIC.B(133149));
        }

        /// <summary>
        /// Adds seven entries. Six share one section key and the last comes from another section.
        /// That last key pair is also added in PN and near the end of BN.
        /// </summary>
        protected override double JN(int rowIndex)
        {
            return   J.IE(rowIndex, NIC.B(136832), NIC.B(596))
                   + J.IE(rowIndex, NIC.B(136832), NIC.B(1707))
                   + J.IE(rowIndex, NIC.B(136832), NIC.B(5035))
                   + J.IE(rowIndex, NIC.B(136832), NIC.B(141707))
                   + J.IE(rowIndex, NIC.B(136832), NIC.B(146059))
                   + J.IE(rowIndex, NIC.B(136832), NIC.B(948))
                   + J.IE(rowIndex, NIC.B(2944), NIC.B(133479));
        }

        /// <summary>
        /// Writes all four fields with one code when active is true, and all four with a second
        /// code otherwise.
        /// </summary>
        public override void BM(bool active)
        {
            ZenleRex.TaxEngine.TaxDataRep.YXB r = YIC.B(J.DD).Rows[K] as ZenleRex.TaxEngine.TaxDataRep.YXB;
            if (active) {
                r.S = NIC.B(423);
                r.T = NIC.B(423);
                r.U = NIC.B(423);
                r.V = NIC.B(423);
                return;
            }
            r.S = NIC.B(137262);
            r.T = NIC.B(137262);
            r.U = NIC.B(137262);
            r.V = NIC.B(137262);
        }

        /// <summary>
        /// Builds twelve keys by appending 9 through 20 to one prefix and adds up their values. It
        /// then adds V.EC, V.CC and the same extra entry that JN includes.
        /// </summary>
        protected override double PN()
        {
            double d = 0;
            for (int dependantIndex = 9; dependantIndex <= 20; dependantIndex++) {
                d += EO(NIC.B(136832), NIC.B(1435) + Convert.ToString(dependantIndex));
            }
            d += V.EC;
            d += V.CC;
            d += EO(NIC.B(2944), NIC.B(133479));
            return d;
        }

        protected override double QN
        {
            get
            {
                // The factor 9.25925925925926 equals 1 / 0.108, the reciprocal of the lowest band
                // rate that BN uses.
                return BP(V.PD, 9.25925925925926);
            }
        }
        #endregion
        #region Tax Calculation
        private void AdjustedSalesTax()
        {
            ZenleRex.TaxEngine.TaxDataRep.FXB r = UDU.B(J.DD).Rows[K] as ZenleRex.TaxEngine.TaxDataRep.FXB;
            if (r == null) {
                return;
            }
            float rf = XR;
            r.D = BP(2065d, rf);
            if (CP && (DP(r, NIC.B(149658)) || HO(V.YB))) {
                r.F = BP(2065d, rf);
            }else {
                r.F = 0;
            }
            if (KM) {
                r.H = BP(2065d, rf);
            }else {
                r.H = 0;
            }
            if (AO() >= 65) {
                r.I = BP(2065d, rf);
            }else {
                r.I = 0;
            }
            double d = WO(NIC.B(618), NIC.B(1886));
            // J is filled only when the first entry is positive and also larger than the second
            // entry from the same section.
            if (d > 0 && d > WO(NIC.B(618), NIC.B(607))) {
                r.J = BP(2065d, rf);
            }else {
               r.J = 0;
            }
            d = WO(NIC.B(618), NIC.B(1733));
            // d is tested only for being positive; the comparison that decides the case uses two
            // other entries from the same section.
            if (d > 0 && WO(NIC.B(618), NIC.B(596)) > WO(NIC.B(618), NIC.B(2123))) {
                r.K = BP(2752d, rf);
            }
            else {
                r.K = 0;
            }
            if (J.AC) {
                CountDependantChildren(r);
            }
            // Each count is multiplied by 2752 before scaling. For example, with r.O = 1 and r.Q =
            // 2, L is BP(2752, rf) and N is BP(5504, rf).
            r.L = BP(r.O * 2752d, rf);
            r.M = BP(r.P * 2752d, rf);
            r.N = BP(r.Q * 2752d, rf);
            r.R = r.D + r.F + r.H + r.I + r.J + r.K + r.L + r.M + r.N;
            r.S = BP(L.MB, 0.09);
            r.T = AP(r.R, r.S);
            V.GC = r.T;
        }

        /// <summary>
        /// Calls ON first, then clears grid cells, sets the band limits, gathers the scaled amounts
        /// and computes the band result in PD. It totals the amounts into CD and derives the rates,
        /// then runs ApplyDeductionSchedules twice around OU. It finishes with the child columns
        /// and AS.
        /// </summary>
        protected override void BN()
        {
            ON();
            ZenleRex.TaxEngine.TaxDataRep.XXB row = XIC.B(J.DD).Rows[K] as ZenleRex.TaxEngine.TaxDataRep.XXB;
            if (row == null) {
                return;
            }
            // Keys are the prefix plus i, a separator and j. With i from 2 to 4 and j in 2, 3, 4,
            // 6, 7 and 8, eighteen cells are zeroed, and column 5 keeps its value in each group.
            for (int i = 2; i < 5; i++) {
                for (int j = 2; j < 9; j++) {
                    if (j != 5)
                        row[NIC.B(1435) + i + NIC.B(133146) + j] = 0.0;
                }
            }
            // The fixed amounts match the band tops: 31000 × 0.108 = 3348, and 3348 + (67000 −
            // 31000) × 0.1275 = 3348 + 4590 = 7938.
            row.M = 31000;
            row.P = 3348;
            row.T = 67000;
            row.W = 7938;
            float rate = XR;
            row.SB = BP(PersonalAmountBase, rate);
            double d = 0;
            row.C = EO(NIC.B(823), NIC.B(133149));
            row.TB = BP(EO(NIC.B(137255), NIC.B(137307)), rate);
            row.ZB = BP(WO(NIC.B(137255), NIC.B(137328)), rate);
            row.AC = BP(WO(NIC.B(137255), NIC.B(137349)), rate);
            row.LC = BP(WO(NIC.B(137255), NIC.B(137370)), rate);
            // In the AO() < 18 branch, a positive entry gets T.MB (6180) added and is then capped
            // at T.NB (9785). An entry of 2000 gives 8180, while 5000 gives 11180, which is cut to
            // 9785. Otherwise row.NC is T.MB only when M.BC is positive.
            if (AO() < 18) {
                d = EO(NIC.B(137255), NIC.B(137391));
                if (d > 0) {
                    d += T.MB;
                    row.NC = d > T.NB ? T.NB : d;
                }
                else {
                    row.NC = 0;
                }
            }
            else if (M.BC > 0) {
                row.NC = T.MB;
            }
            else {
                row.NC = 0;
            }
            row.NC = BP(row.NC, rate);
            row.PC = BP(EO(NIC.B(137255), NIC.B(137412)), rate);
            row.ZC = EO(NIC.B(137255), NIC.B(137433));
            row.HC = M.NB;
            row.IC = M.OB;
            row.JC = M.PB;
            row.KC = M.ZB;
            // row.KC cannot exceed YD.C, which the constructor sets to 1000.
            if (row.KC > YD.C) {
                row.KC = YD.C;
            }
            row.RC = M.DC;
            row.SC = EO(NIC.B(1855), NIC.B(5173));
            row.VC = BP(EO(NIC.B(618), NIC.B(596)), rate);
            row.GD = EO(NIC.B(5248), NIC.B(137454));
            row.ID = EO(NIC.B(5248), NIC.B(137469));
            // Picks one of three bands for row.C. Up to 31000 it uses 0.108 on the whole amount.
            // Up to 67000 it uses 0.1275 above 31000 plus 3348. Above that it uses 0.174 above
            // 67000 plus 7938. Whichever branch runs, its total is copied into row.PD.
            if (row.C <= row.M) {
                row.E = row.C;
                row.G = row.E - row.F;
                row.H = BP(row.G, 0.108);
                row.J = row.H + row.I;
                row.PD = row.J;
            }
            else {
                if ((row.C <= row.T) && (row.C > row.M)) {
                    row.L = row.C;
                    row.N = row.L - row.M;
                    row.O = BP(row.N, 0.1275);
                    row.Q = row.O + row.P;
                    row.PD = row.Q;
                }
                else {
                    row.S = row.C;
                    row.U = row.S - row.T;
                    row.V = BP(row.U, 0.174);
                    row.X = row.V + row.W;
                    row.PD = row.X;
                }
            }
            // With CP set, VB is Q.MB and YB is BP(AP(UB, VB), rate), zeroed when OD is false.
            // Without CP, all three values are zero.
            row.UB = SpouseAmountBase;
            if (CP) {
                row.VB = Q.MB;
                row.WB = row.YB = AP(row.UB, row.VB);
                row.YB = BP(row.WB, rate);
                if (!OD) {
                    row.YB = 0;
                }
            }
            else {
                row.YB = row.VB = row.WB = 0;
            }
            // Only one of YB and ZB is kept. ZB stays only when it is larger than YB and M.HB
            // exceeds M.FB; otherwise ZB is dropped.
            if (row.ZB > row.YB && M.HB > M.FB) {
                row.YB = 0;
            }
            else {
                row.ZB = 0;
            }
            // row.XC is the smaller of 3% of L.MB and T.DC (1728). For example, 40000 gives 1200,
            // while 80000 gives 2400, which is cut to 1728.
            double limit = T.DC;
            d = L.MB * 0.03;
            row.XC = d < limit ? d : limit;
            row.WC = EO(NIC.B(4184), NIC.B(137484));
            row.YC = AP(row.WC, row.XC);
            row.AD = row.YC + row.ZC;

            // Unless the DP flag on the row is set with CP true, EC is recomputed from BW() while
            // J.ND is forced true, and J.ND is then restored. J.AC without IU then forces EC to
            // zero. When the flag is set, the value already entered is kept but capped at BW().
            if (!DP(row, NIC.B(141760)) || !CP)
            {
                bool bTMP1 = J.ND; J.ND = true;
                row.EC = BW();
                if (J.AC) {
                    if (!IU) {
                        row.EC = 0;
                    }
                }
                J.ND = bTMP1;
            }
            else {
                double credit = BW();
                if (row.EC > credit) {
                    row.EC = credit;
                }
            }

            // Follows the same pattern for CC: it is copied from M.UB while J.ND is forced true.
            // An entered value above HM raises a message and is reset to zero.
            if (!DP(row, NIC.B(149551)) || !CP)
            {
                bool bTMP = J.ND; J.ND = true;
                row.CC = M.UB;
                J.ND = bTMP;
            }
            else if (row.CC > HM) {
                J.TE(global::A.QR.C, global::A.RR.LH);
                row.CC = 0;
            }

            // Adds nineteen row amounts. AdjustedSalesTax is called only at this point, after all
            // the inputs it reads have been set, and before row.GC and the extra entry join the
            // total in row.CD.
            d = row.SB;
            d += row.TB;
            d += row.YB;
            d += row.ZB;
            d += row.AC;
            d += row.HC;
            d += row.IC;
            d += row.JC;
            d += row.EC;
            d += row.CC;
            d += row.KC;
            d += row.LC;
            d += row.NC;
            d += row.PC;
            d += row.RC;
            d += row.SC;
            d += row.TC;
            d += row.VC;
            d += row.AD;
            AdjustedSalesTax();
            d += row.GC;
            d += EO(NIC.B(2944), NIC.B(133479));
            row.CD = d;
            // FD and HD use 0.108, and JD uses 0.174. row.TD and row.ND both get FD + LD, and
            // row.BE combines this with VD and the halves of N.H and N.I.
            row.FD = BP(d, 0.108);
            row.HD = BP(row.GD, 0.108);
            row.JD = BP(row.ID, 0.174);
            row.LD = row.HD + row.JD;
            row.TD = row.ND = row.FD + row.LD;
            row.RD = row.PD + row.QD;
            row.WD = N.H;
            row.YD = N.I;
            row.VD = DW(0.11, 0.025);
            row.XD = row.WD * 0.5;
            row.ZD = row.YD * 0.5;
            row.BE = row.TD + row.VD + row.XD + row.ZD;
            row.CE = AP(row.RD, row.BE);
            // EE stays zero unless the HO test on the entry passes. Half of EE is then added to CE
            // as DE.
            if (HO(EO(NIC.B(539), NIC.B(548)))) {
                row.EE = AP(EO(NIC.B(539), NIC.B(137499)), EO(NIC.B(539), NIC.B(137508)));
            }
            else {
                row.EE = 0;
            }
            row.DE = row.EE * 0.5;
            row.GE = row.CE + row.DE;
            row.EF = T.GC;
            row.GF = AP(row.GE, row.EF);
            if (row.HF > TransferLimit) {
                row.HF = TransferLimit;
            }
            row.KF = AP(row.GF, row.HF);
            // The first pass runs with LF at zero, and OU gets the resulting VF, or 0 when the HO
            // test passes. LF is then read from its entry and the chain runs again, so the final
            // VF includes LF while OU keeps the earlier value.
            row.LF = 0;
            ApplyDeductionSchedules(row);
            if (HO(EO(NIC.B(539), NIC.B(548)))) {
                OU(0);
            }
            else {
                OU(row.VF);
            }
            row.LF = EO(NIC.B(2097), NIC.B(137533));
            ApplyDeductionSchedules(row);

            // When AO() is 17 or less, UU runs and O.F is left unchanged; otherwise O.F takes the
            // final VF.
            if (AO() <= 17) {
                UU();
            } else {
                O.F = row.VF;
            }
            FillDependantChildren();
            AS();
        }

        private void ApplyDeductionSchedules(ZenleRex.TaxEngine.TaxDataRep.XXB row)
        {
            row.MF = AP(row.KF, row.LF);
            ComputeScheduleK();
            if (row.OF > 9000) {
                row.OF = 9000;
            }
            row.PF = AP(row.MF, row.OF);
            ComputeScheduleL();
            if (row.QF > 45000) {
                row.QF = 45000;
            }
            row.RF = AP(row.PF, row.QF);
            ComputeScheduleJ();
            row.TF = AP(row.RF, row.SF);
            ComputeScheduleI();
            row.VF = AP(row.TF, row.UF);
        }

        private void FillDependantChildren() {
            ZenleRex.TaxEngine.TaxDataRep.HXB columnArray = QLC.B(J.DD).Rows[K] as ZenleRex.TaxEngine.TaxDataRep.HXB;
            if (columnArray == null) {
                return;
            }
            int nCount = 1;
            ZenleRex.TaxEngine.TaxDataRep.MWB child;
            int birthYear;
            string strNo;
            int i;
            string strIndex;
            foreach (DataRow dataRow in LJC.B(J.DD).Rows) {
                child = dataRow as ZenleRex.TaxEngine.TaxDataRep.MWB;
                if (!child.MB()) {
                    if (child.E.Length == 8) {
                        // Convert.ToInt32 throws FormatException if the first four characters of E
                        // are not numeric.
                        birthYear = Convert.ToInt32(child.E.Substring(0, 4));
                        // nCount starts at 1 and goes up only when a child is written, so a fifth
                        // qualifying child is skipped.
                        if (global::A.ZS.B - birthYear <= 18 && nCount <= 4) {
                            if (child.UB() || child.I.Length == 0) {
                                strNo = Convert.ToString(nCount++);
                                columnArray[NIC.B(137161) + strNo] = child.D;
                                columnArray[NIC.B(137166) + strNo] = child.E.Substring(0, 4);
                                columnArray[NIC.B(137171) + strNo] = child.E.Substring(4, 2);
                                columnArray[NIC.B(137176) + strNo] = child.E.Substring(6, 2);
                                columnArray[NIC.B(644909) + strNo] = child.SB() ? "" : child.H;
                                columnArray[NIC.B(137181) + strNo] = child.CC() ? "" : child.M;
                            }
                        }
                    }
                }
            }
            // Clears the slots that were not used. With two qualifying children, slots 3 and 4 are
            // blanked here, so stale values from an earlier run do not remain.
            for (i = nCount; i <= 4; i++) {
                strIndex = Convert.ToString(i);
                columnArray[NIC.B(137161) + strIndex] = "";
                columnArray[NIC.B(137166) + strIndex] = "";
                columnArray[NIC.B(137171) + strIndex] = "";
                columnArray[NIC.B(137176) + strIndex] = "";
                columnArray[NIC.B(137181) + strIndex] = "";
                columnArray[NIC.B(644909) + strIndex] = "";
            }
        }

        /// <summary>
        /// Uses the same filters as FillDependantChildren but with no limit of four. It counts only
        /// when CP is false or the first entry is larger than the second; otherwise row.Q and U.OB
        /// stay at zero. AdjustedSalesTax multiplies row.Q by 2752 to get row.N.
        /// </summary>
        private void CountDependantChildren(ZenleRex.TaxEngine.TaxDataRep.FXB row)
        {
            double ownAmount = EO(NIC.B(133073), NIC.B(133100));
            double spouseAmount = EO(NIC.B(371), NIC.B(133115));
            row.Q = 0;
            U.OB = 0;
            if (!CP || ownAmount > spouseAmount) {
                int count = 0;
                ZenleRex.TaxEngine.TaxDataRep.MWB child;
                int birthYear;
                foreach (DataRow dataRow in LJC.B(J.DD).Rows)  {
                    child = dataRow as ZenleRex.TaxEngine.TaxDataRep.MWB;
                    if (!child.MB()) {
                        if (child.E.Length == 8) {
                            birthYear = Convert.ToInt32(child.E.Substring(0, 4));
                            if (global::A.ZS.B - birthYear <= 18) {
                                if (child.UB() || child.I.Length == 0) {
                                    count++;
                                }
                            }
                        }
                    }
                }
                row.Q = count;
                U.OB = count;
            }
        }

        /// <summary>
        /// True as soon as any of the three U fields is non-empty. When all three are empty, the
        /// result depends only on Y.AB being 1.
        /// </summary>
        private bool HasSpecialStatus {
            get {
                if (FO(U, NIC.B(506)).Length == 0) {
                    if (FO(U, NIC.B(517)).Length == 0) {
                        if (FO(U, NIC.B(528)).Length == 0) {
                            return Y.AB == 1;
                        }
                    }
                }
                return true;
            }
        }

        /// <summary>
        /// Runs ON, then fills the YXB row. row.M = r.L + r.G is the base for both 1% amounts (QB
        /// and GC) and for the test that gates the supplement.
        /// </summary>
        protected override void CN()
        {
            ON();
            ZenleRex.TaxEngine.TaxDataRep.YXB r = YIC.B(J.DD).Rows[K] as ZenleRex.TaxEngine.TaxDataRep.YXB;
            if (r == null)  {
                return;
            }
            double d1 = AP(L.MB, this.ET);
            // Since HasSpecialStatus returns true whenever Y.AB is 1, this branch runs only when
            // all three fields are empty and Y.AB is 0.
            if (!HasSpecialStatus && Y.AB == 0) {
                r.H = Q.MB;
                r.I = Q.OB + Q.QB;
                r.J = r.H + r.I;
                r.K = Q.NB + Q.PB;
                r.L = AP(r.J, r.K);
            }
            else {
                r.H = 0;
                r.I = 0;
                r.J = 0;
                r.K = 0;
                r.L = 0;
            }
            r.C = d1;
            r.D = L.K + L.IB;
            r.E = r.C + r.D;
            r.F = R.K + R.Q;
            r.G = AP(r.E, r.F);
            r.M = r.L + r.G;
            // Runs before the DP test below, which uses the same key (the same key also appears in
            // QL).
            if (!CP && AO() < 19) {
                J.TD(NIC.B(5348), NIC.B(137066), NIC.B(10443));
            }
            // Fixed amounts of 195 and 113 are set or zeroed by their own tests. JB, MB and NB
            // multiply the counts HB, KB and OB by 113, 62 and 26. PB adds them up, and TB is
            // AP(PB, 1% of M); for example, M = 30000 gives QB = 300.
            if (DP(r, NIC.B(137066))) {
                r.Z = 195;
                if (AO() >= 65) {
                    r.BB = 113;
                }else {
                    r.BB = 0;
                }
                if (V.ZB > 0) {
                    r.GB = 195;
                }else {
                    r.GB = 0;
                }
                bool b1;
                if (Q.EB.Equals(NIC.B(417))) {
                    b1 = true;
                }else {
                    if (Q.EB.Equals(NIC.B(420))) {
                        b1 = true;
                    } else if (Q.EB.Equals(NIC.B(6937))) {
                        b1 = FO(Y, NIC.B(395)).Equals(NIC.B(410));
                    }
                    else {
                        b1 = false;
                    }
                }
                bool b2;
                // b2 needs b1, Y.AB equal to 0, the JO test on r.GB and CW being false. CB, DB and
                // EB can only be non-zero when b2 holds.
                if (b1 && Y.AB == 0 && JO(r.GB)) {
                    b2 = !CW;
                }
                else {
                    b2 = false;
                }
                if (b2 && DP(r, NIC.B(149704))) {
                    r.CB = 195;
                }
                else {
                    r.CB = 0;
                }
                if (b2 && DP(r, NIC.B(149717)) && BO() >= 65) {
                    r.DB = 113;
                }
                else {
                    r.DB = 0;
                }
                if (b2 && DP(r, NIC.B(149730))) {
                    if (J.AC && !J.KE(J.BC, NIC.B(877), NIC.B(134937)).Equals(NIC.B(423))) {
                        r.EB = 0;
                    }
                    else {
                        r.EB = 113;
                    }
                }
                else {
                    r.EB = 0;
                }
                r.FB = r.CB + r.DB + r.EB;
                r.JB = r.HB * 113;
                r.MB = r.KB * 62;
                r.NB = r.OB * 26;
                r.PB = r.Z + r.BB + r.FB + r.GB + r.JB + r.MB + r.NB;
                r.QB = r.M * 0.01;
                r.TB = AP(r.PB, r.QB);
            }else {
                // Clears the thirteen cells from index 4 to 16 when the DP flag is not set.
                for (int i = 4; i < 17; i++) {
                        r[NIC.B(1435) + i] = 0.0;
                }
            }
            r.XC = r.TB;
            // An XB above 650 is reset to zero with a message, and then still used in YB, in KC
            // and in MC.
            if (r.XB > 650) {
                r.XB = 0;
                J.WE(global::A.QR.C, global::A.RR.M, NIC.B(368), NIC.B(735315));
            }
            r.VB = r.UB * 0.2;
            r.YB = r.VB + r.WB + r.XB;
            r.ZB = 250;
            r.DC = AP(r.YB, r.ZB);
            // HC is EC minus 1% of M, with a floor of 650. Under 65 with M = 20000, 675 − 200 =
            // 475 becomes 650, while M = 2000 gives 655. IC is the smaller of DC and HC.
            if (AO() < 65) {
                r.EC = 675;
            } else {
                r.EC = 800;
            }
            r.GC = r.M * 0.01;
            r.HC = r.EC - r.GC;
            if (r.HC < 650) {
                r.HC = 650;
            }
            r.IC = r.DC < r.HC ? r.DC : r.HC;
            r.KC = r.XB;
            r.MC = AP(r.IC, r.KC);
            // The supplement applies only when AO() is at least 55, the DP flag on V is set and
            // the MO test on M against 23800 passes. TC is the smallest of NC, PC and SC, where SC
            // is DC − IC.
            if (AO() >= 55 && DP(V, NIC.B(137294)) && MO(r.M, 23800)) {
                r.NC = ComputeAgeSupplement(r);
                r.PC = AP(r.OC, 160);
                r.QC = r.DC;
                r.RC = r.IC;
                r.SC = r.QC - r.RC;
                double d = r.NC < r.PC ? r.NC : r.PC;
                r.TC = d < r.SC ? d : r.SC;
            }
            else {
                r.OC = 0;
                r.NC = r.PC = r.QC = r.RC = r.SC = r.TC = 0;
            }
            r.UC = r.MC + r.TC;
            r.WC = AP(r.UC, r.VC);
            r.YC = r.WC + r.XC;
            r.DD = 0;
            // DD holds AD as a percentage. A JO test passing on R.OB forces AD to 1 and DD to 0.
            // An AD of exactly 1 gives 100, a JO test passing on AD gives 101, and any other AD
            // gives AD × 100; for example, 0.5 gives 50, and ED is then half of YC.
            if (JO(R.OB)) {
                r.AD = 1;
                r.BD = "";
                r.DD = 0;
            } else if (r.AD == 1) {
                r.DD = 100;
            }
            else if (JO(r.AD)) {
                r.DD = 101;
            }
            else {
                r.DD = r.AD * 100;
            }
            r.ED = r.YC * r.AD;
            ZenleRex.TaxEngine.TaxDataRep.GXB columnArray = VDU.B(J.DD).Rows[K] as ZenleRex.TaxEngine.TaxDataRep.GXB;
            // Each day count above 365 is reset to zero and then prorated against 1020. For
            // example, 73 days gives 73 / 365 × 1020 = 204. The three results are added into L.
            if (columnArray.D > 365) {
                columnArray.D = 0;
            }
            if (columnArray.G > 365) {
                columnArray.G = 0;
            }
            if (columnArray.J > 365)  {
                columnArray.J = 0;
            }
            columnArray.E = columnArray.D / 365d * 1020d;
            columnArray.H = columnArray.G / 365d * 1020d;
            columnArray.K = columnArray.J / 365d * 1020d;
            columnArray.L = columnArray.E + columnArray.H + columnArray.K;
            columnArray.M = r.ED + columnArray.L;
            r.GD = columnArray.M + r.FD;

            // Must run before row.ID so that HD and KD reflect the current M row. O.Z then takes
            // MD + ND.
            ComputeScheduleM();
            r.ID = r.GD + r.HD;
            r.LD = r.JD + r.KD;
            r.MD = r.ID + r.LD;
            O.Z = r.MD + r.ND;
        }

        /// <summary>
        /// K is the smaller of F (C plus 10% of D) and J (V.VF + I), and it is also written to
        /// U.HD. When J.CD is false and the NO test on U against N passes, all four parts of U are
        /// zeroed. V is then AP(N, U).
        /// </summary>
        private void ComputeScheduleM() {
            ZenleRex.TaxEngine.TaxDataRep.MXB columnArray = OJC.B(J.DD).Rows[K] as ZenleRex.TaxEngine.TaxDataRep.MXB;
            if (columnArray == null)  {
                return;
            }
            columnArray.E = columnArray.D * 0.1;
            columnArray.F = columnArray.C + columnArray.E;
            columnArray.G = columnArray.F;
            columnArray.H = V.VF;
            columnArray.J = columnArray.H + columnArray.I;
            columnArray.K = columnArray.G;
            if (columnArray.K > columnArray.J) {
                columnArray.K = columnArray.J;
            }
            U.HD = columnArray.K;
            columnArray.L = columnArray.F;
            columnArray.M = columnArray.K;
            columnArray.N = AP(columnArray.L, columnArray.M);
            columnArray.U = columnArray.O + columnArray.S + columnArray.T;
            if (!J.CD) {
                if (NO(columnArray.U, columnArray.N)) {
                    columnArray.U = columnArray.O = columnArray.S = columnArray.T = 0;
                }
            }
            columnArray.V = AP(columnArray.N, columnArray.U);
        }

        /// <summary>
        /// Called by CN only after the MO test on row.M against 23800 has passed, and the result
        /// becomes row.NC.
        /// </summary>
        private double ComputeAgeSupplement(ZenleRex.TaxEngine.TaxDataRep.YXB row) {
            double threshold; double upperLimit; double step;
            double income = row.M;
            threshold = 15100;
            upperLimit = 23800;
            step = 100;
            if (income <= threshold) return 175;
            if (income > upperLimit) return 0;
            // Arithmetic check: an income of 15100 or less returns 175 and any income above 23800
            // returns 0. In between, the amount falls by 2 for each full step of 100 above
            // 15100. For income 15350 that is (15350 - 15100) / 100 = 2.5, truncated to 2, giving
            // 175 - 4 = 171. The cast truncates before the multiplication, so the result always
            // moves in whole steps of 2.
            return 175 - (int)((income - threshold) / step) * 2;
        }

        private void ComputeScheduleJ() {
            ZenleRex.TaxEngine.TaxDataRep.JXB columnArray = WDU.B(J.DD).Rows[K] as ZenleRex.TaxEngine.TaxDataRep.JXB;
            if (columnArray == null) {
                return;
            }
            columnArray.F = columnArray.D * 0.1;
            columnArray.G = columnArray.C + columnArray.F;
            columnArray.H = V.RF;
            columnArray.I = columnArray.G < columnArray.H ? columnArray.G : columnArray.H;
            if (!DP(columnArray, NIC.B(150345))) {
                bool isPrn =J.ND;
                J.ND=true;
                columnArray.J = columnArray.I;
                J.ND = isPrn;
            }
            else {
                if (columnArray.J > columnArray.I) {
                    columnArray.J = columnArray.I;
                }
            }
            V.SF = columnArray.J;
            columnArray.L = columnArray.G;
            columnArray.M = columnArray.J;
            columnArray.N = AP(columnArray.L, columnArray.M);
        }

        private void ComputeScheduleI() {
            ZenleRex.TaxEngine.TaxDataRep.IXB r = XDU.B(J.DD).Rows[K] as ZenleRex.TaxEngine.TaxDataRep.IXB;
            if (r == null) {
                return;
            }
            int i;  int j;
            // Unless W() is true, a non-empty C must parse as an integer from 7 up to ZS.B − 2000,
            // or it is cleared. A message is raised only when it parses but falls outside that
            // range; for example, if ZS.B − 2000 is 20, values from 7 to 20 are kept.
            if (!r.W()) {
                if (r.C.Length != 0) {
                    i = 0;
                    if (!int.TryParse(r.C, out i)) {
                        r.C = "";
                    }
                    else {
                        j = global::A.ZS.B - 2000;
                        if (i < 7  || i > j) {
                            r.C = "";
                            J.TE(global::A.QR.C, global::A.RR.NI);
                        }
                    }
                }
            }
            bool isPrints = J.UB;
            if (isPrints) {
                if (HO(r.F)) {
                    r.F = 0;
                    if (isPrints) {
                        J.WE(global::A.QR.C, global::A.RR.FI, NIC.B(735322), NIC.B(735333));
                    }
                }
            }
            // J is G + BP(F, 0.6), capped at 25000, and K is BP(J, 0.1667), capped at 2500. P is
            // I, capped at AP(25000, G).
            r.I = BP(r.F, 0.6);
            r.J = r.G + r.I;
            if (r.J > 25000) {
                r.J = 25000;
            }
            r.K = BP(r.J, 0.1667);
            if (r.K > 2500) {
                r.K = 2500;
            }
            r.M = 25000;
            r.N = r.G;
            r.O = AP(r.M, r.N);
            r.P = r.I;
            if (r.P > r.O) {
                r.P = r.O;
            }
            r.Q = r.L + r.P;
            r.R = V.TF;
            if (J.UB) {
                r.S = r.I;
                if (r.S > r.R) {
                    r.S = r.R;
                }
            } else {
                r.S = r.K;
                if (r.S > r.Q) {
                    r.S = r.Q;
                }
                if (r.S > r.R) {
                    r.S = r.R;
                }
            }
            V.UF = r.S;
            // D copies C only when the JO test on F fails and W() is false; in every other case it
            // is blanked.
            if (JO(r.F)) {
                r.D = "";
            }else if (!r.W()) {
                r.D = r.C;
            }else {
                r.D = "";
            }
            r.T = AP(r.Q, r.S);
        }

        /// <summary>
        /// C is capped at 135000, E = D + C, F is E capped at 45000, and H is the smaller of F and
        /// V.PF. For example, C = 150000 with D = 0 gives E = 135000, F = 45000 and H = min(45000,
        /// V.PF). V.QF takes H.
        /// </summary>
        private void ComputeScheduleL() {
            ZenleRex.TaxEngine.TaxDataRep.LXB r = YDU.B(J.DD).Rows[K] as ZenleRex.TaxEngine.TaxDataRep.LXB;
            if (r == null) {
                return;
            }
            if (r.C > 135000) {
                r.C = 135000;
            }
            r.E = r.D + r.C;
            r.F = r.E;
            if (r.F > 45000) {
                r.F = 45000;
            }
            r.G = V.PF;
            r.H = r.F;
            if (r.H > r.G) {
                r.H = r.G;
            }
            V.QF = r.H;
            r.I = AP(r.E, r.H);
        }

        /// <summary>
        /// D is capped at 9000 before being added to C, and F is the sum capped again at 9000. H,
        /// the smaller of F and V.MF, goes to V.OF. P is AP(AP(E, H), L + M + N).
        /// </summary>
        private void ComputeScheduleK() {
            ZenleRex.TaxEngine.TaxDataRep.KXB r = ZDU.B(J.DD).Rows[K] as ZenleRex.TaxEngine.TaxDataRep.KXB;
            if (r == null) {
                return;
            }
            if (r.D > 9000) {
                r.D = 9000;
            }
            r.E = r.C + r.D;
            r.F = r.E;
            if (r.F > 9000) {
                r.F = 9000;
            }
            r.G = V.MF;
            r.H = r.F;
            if (r.H > r.G) {
                r.H = r.G;
            }
            V.OF = r.H;
            r.I = r.E;
            r.J = r.H;
            r.K = AP(r.I, r.J);
            r.O = r.L + r.M + r.N;
            r.P = AP(r.K, r.O);
        }

        /// <summary>
        /// Only calls the base implementation. BN and CN both call it first.
        /// </summary>
        protected override void ON()
        {
            base.ON();
        }

        /// <summary>
        /// One field name triggers CN and five others trigger BN, and either case returns true. A
        /// null or any other name goes to base.ZL.
        /// </summary>
        public override bool ZL(string fieldName)
        {
            if (fieldName != null) {
                if (fieldName == NIC.B(146230)) {
                    CN();
                    return true;
                }
                if (fieldName == NIC.B(140860)
                    || fieldName == NIC.B(5376)
                    || fieldName == NIC.B(140875)
                    || fieldName == NIC.B(146254)
                    || fieldName == NIC.B(146206)) {
                    BN();
                    return true;
                }
            }
            return base.ZL(fieldName);
        }
        #endregion
    }
}
