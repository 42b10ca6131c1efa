/*
 * Computes one row of a tax form and its worksheet for the index V, reading inputs from many
 * shared objects and writing results back into rows of the A.BM tables. The constructor seeds
 * fixed amounts, OKX clears earlier results, and OPX does the main pass: it sets proration state,
 * fills the spouse worksheet lines, picks one of five brackets for the taxable amount, totals
 * credits, and runs CalculateTaxReduction twice with DIX between the passes. The protected
 * overrides hand rates, thresholds and field values to the WEZ base class, while HE, YE and VE
 * build warning lists. PKX sends some incoming keys to a full OPX recompute and the rest to the
 * base class.
 */
using System;
using System.Collections.Specialized;
using ZenleRex;
using ZenleRex.TaxEngine;
using static ZenleRex.TaxEngine.TaxDataRep;
using System.Data;
using ZenleRex.TaxEngine.TaxInputDataRep;
using ZenleRex.TaxEngine.TaxInputUserRep;
using ZenleRex.TaxEngine.TaxDataLogic;
using ZenleRex.TaxEngine.TaxShvalLogic;

namespace A
{
    /// <summary>
    /// Overrides of WEZ hooks supply this class's constants and field mappings. The computation
    /// itself runs in OPX and the helpers it calls, each working on the row at index V of the
    /// tables under A.BM.
    /// </summary>
    public class MMZ : WEZ
    {
        /// <summary>
        /// Seeds fixed amounts after the base constructor has run. GN fields start at zero, and the
        /// OX amounts AX, YX, VX and EX are mirrored into XC, ZC, MC and OC with equal values, so
        /// changing one of a pair means changing its twin.
        /// </summary>
        public MMZ(NTZ K, int P) : base(K, P)
        {
            GN.K = 0.0;
            GN.P = 0.0;
            GN.Z = 0.0;
            GN.M = 0.0;
            GN.O = 0.0;
            GN.B = 0.0;
            GN.U = 0.0;
            GN.S = 0.0;
            GN.R = 0.0;
            GN.Q = 0.0;
            GN.W = 0.0;
            OX.S = 0.15;
            VN = 2798.0;
            JN = 4898.0;
            OX.AX = 7341.0;
            OX.YX = 3449.0;
            OX.VX = 2346.0;
            OX.EX = 10790.0;
            XC = 7341.0;
            ZC = 3449.0;
            MC = 2346.0;
            OC = 10790.0;
            OX.VP = 1637.0;
            OX.JP = 100000000.0;
            // Static readonly fields are initialised before any instance constructor runs, so AN.K
            // receives 5606 here and not zero.
            AN.K = MaximumAgeAmount;
            AN.P = 1173.0;
            YN.K = 60.0;
            YN.P = 200.0;
            YN.Z = 5000.0;
        }
        /// <summary>
        /// Named amounts read by the worksheet methods. Several repeat the same figure (8481,
        /// 11481, 3000, 25000) under separate names, so changing one base amount means checking its
        /// siblings too.
        /// </summary>
        private static readonly double BasicAmount = 8481.0;
        private static readonly double MaximumBasicAmount = 11481.0;
        private static readonly double BasicSupplement = 3000.0;
        private static readonly double SupplementThreshold = 25000.0;
        private static readonly double SupplementUpperThreshold = 75000.0;
        private static readonly double SupplementReductionRate = 0.06;
        private static readonly double AgeAmount = 4141.0;
        private static readonly double AgeIncomeThreshold = 30828.0;
        private static readonly double AgeSupplement = 1465.0;
        private static readonly double AgeSupplementThreshold = 25000.0;
        private static readonly double AgeSupplementReductionRate = 0.0293;
        private static readonly double MaximumAgeAmount = 5606.0;
        private static readonly double SpouseBaseAmount = 9329.0;
        private static readonly double SpouseMinimumIncome = 848.0;
        private static readonly double SpouseAmountLimit = 8481.0;
        private static readonly double MaximumSpouseAmount = 11481.0;
        private static readonly double SpouseSupplement = 3000.0;
        private static readonly double SpouseSupplementThreshold = 25000.0;
        private static readonly double YoungChildMonthlyAmount = 100.0;
        private static readonly double MedicalExpenseThreshold = 1637.0;
        private static readonly double DependantBaseAmount = 9329.0;
        private static readonly double DependantMinimumIncome = 848.0;
        private static readonly double DependantAmountLimit = 8481.0;
        private static readonly double DependantSupplement = 3000.0;
        private static readonly double DependantSupplementThreshold = 25000.0;
        private static readonly double MaximumDependantAmount = 11481.0;
        private static readonly double InfirmDependantAmount = 8481.0;
        private static readonly double InfirmDependantIncomeThreshold = 18575.0;

        /// <summary>
        /// Clears the string and numeric outputs on HX and BX, and also BKX, whose setter writes
        /// HX.PM. It then zeroes the PS2 row at V and calls CFX. If the row at V is not an ILP, the
        /// method returns before that row reset and before CFX runs.
        /// </summary>
        public override void OKX()
        {
            HX.OZ = "";
            HX.DP = "";
            HX.EP = "";
            HX.TP = "";
            HX.TZ = 0.0;
            HX.OB = 0.0;
            HX.PH = 0.0;
            HX.XH = 0.0;
            HX.ZH = 0.0;
            HX.MH = 0.0;
            HX.UH = 0.0;
            HX.SH = 0.0;
            HX.TO = "";
            BX.UX = 0.0;
            BX.FX = 0.0;
            BX.QX = 0.0;
            BX.DX = 0.0;
            BX.EX = 0.0;
            BX.XP = 0.0;
            BX.QP = 0.0;
            BX.WP = 0.0;
            BX.LP = 0.0;
            BX.AP = 0.0;
            BX.FZ = 0.0;
            BX.C = "";
            BX.D = "";
            BX.E = "";
            BKX = 0.0;
            ILP row = A.BM.PS2.Rows[V] as ILP;
            if (row == null) {
                return;
            }
            // The chained assignment sets both S and Q to zero in one statement.
            row.S = (row.Q = 0.0);
            row.B = 0.0;
            row.O = 0.0;
            row.M = 0.0;
            row.Z = 0.0;
            row.L = 0.0;
            row.W = 0.0;
            row.U = 0.0;
            CFX();
        }

        protected override double SPX
        {
            get
            {
                return AgeAmount;
            }
        }

        protected override double RPX
        {
            get
            {
                return AgeIncomeThreshold;
            }
        }

        protected override double FPX
        {
            get
            {
                return DependantBaseAmount;
            }
        }

        protected override double QPX
        {
            get
            {
                return HX.VP;
            }
        }

        protected override double WPX
        {
            get
            {
                return InfirmDependantAmount;
            }
        }

        protected override double IPX
        {
            get
            {
                return InfirmDependantIncomeThreshold;
            }
        }

        /// <summary>
        /// BKX is stored in HX.PM, so the reset in OKX also clears HX.PM.
        /// </summary>
        public override double BKX
        {
            get {
                return HX.PM;
            }
            set {
                HX.PM = value;
            }
        }

        /// <summary>
        /// This hook always yields zero for this class.
        /// </summary>
        protected override double QKX()
        {
            return 0.0;
        }

        /// <summary>
        /// Adds to the base result a percentage chosen by where HX.Z falls among HX.A, HX.KX, HX.BX
        /// and HX.WX. The figures match OPX's bracket rates times 100. For example, HX.Z above
        /// HX.KX but not above HX.BX takes the third branch and adds 16.67. Each lower-bound test
        /// is already implied by the earlier branches failing, so the chain acts as an ascending
        /// ladder.
        /// </summary>
        protected override double ET(double K)
        {
            double num = base.ET(K);
            double num2 = 0.0;
            if (HX.Z <= HX.A) {
                num2 = 8.79;
            }
            else if (HX.Z <= HX.KX && HX.Z > HX.A) {
                num2 = 14.95;
            }
            else if (HX.Z <= HX.BX && HX.Z > HX.KX) {
                num2 = 16.67;
            }
            else if (HX.Z <= HX.WX && HX.Z > HX.BX) {
                num2 = 17.5;
            }
            else {
                num2 = 21.0;
            }
            return num2 + num;
        }

        public override string KT
        {
            get
            {
                return MXM.Z(7802);
            }
        }

        protected override string TE
        {
            get
            {
                return MXM.Z(404927);
            }
        }

        protected override double NXX
        {
            get
            {
                return HX.QH;
            }
        }

        /// <summary>
        /// The 0.21 here and the 0.0879 below equal the highest and lowest bracket rates applied in
        /// OPX, so keep them in step with that ladder.
        /// </summary>
        protected override double EKX
        {
            get
            {
                return 0.21;
            }
        }

        protected override double TKX
        {
            get
            {
                return 0.0879;
            }
        }

        protected override double KXX
        {
            set
            {
                HX.KO = value;
            }
        }

        /// <summary>
        /// The 0.0885 here and the 0.0299 in PXX are the same two rates OPX passes to WZP.
        /// </summary>
        protected override double XXX
        {
            get
            {
                return 0.0885;
            }
        }

        protected override double PXX
        {
            get
            {
                return 0.0299;
            }
        }

        protected override double ZXX
        {
            get
            {
                return HX.NO;
            }
        }

        protected override double MXX
        {
            get
            {
                return HX.OH;
            }
        }

        protected override double OXX
        {
            get
            {
                return IX.S;
            }
        }

        protected override double BXX
        {
            get
            {
                return GX.N;
            }
        }

        protected override double HXX
        {
            get
            {
                return HX.CZ;
            }
        }

        protected override double UXX
        {
            get
            {
                return HX.EZ;
            }
        }

        /// <summary>
        /// XE and UXX both read HX.EZ.
        /// </summary>
        protected override double XE
        {
            get
            {
                return HX.EZ;
            }
        }

        /// <summary>
        /// Reports UX.EZ only while A.EP is set; otherwise it contributes zero.
        /// </summary>
        protected override double ZE
        {
            get
            {
                if (A.EP) {
                    return UX.EZ;
                }
                return 0.0;
            }
        }

        protected override double IKX
        {
            get
            {
                return 54.0;
            }
        }

        protected override double EPX
        {
            get
            {
                return N.ZP;
            }
        }

        /// <summary>
        /// Appends up to two messages. The first is added when HX.SH exceeds a value read through
        /// KHX. The second needs HX.SH and XX.EX to pass ZHX and OHX, flag to be false, and FHX to
        /// hold for the Schedule 9 value against HX.SH. HE and YE both call this, so the two paths
        /// report the same warnings.
        /// </summary>
        private void AddScheduleWarnings(StringCollection messages)
        {
            if (HX.SH > KHX(MXM.Z(5553), MXM.Z(5595))) {
                messages.Add(YZZ.R(LZZ.F5898F340, MXM.Z(29528)));
            }
            // flag is true only when UUX holds, KX.DB() is false and KX.PP equals a fixed key. In
            // that case the second warning is suppressed.
            bool flag = UUX && !KX.DB() && KX.PP.Equals(MXM.Z(771));
            double num = KHX(A.BM.UserSchedule9, MXM.Z(15317));
            if (ZHX(HX.SH) && OHX(XX.EX) && !flag && FHX(num, HX.SH)) {
                messages.Add(YZZ.R(LZZ.F5898F141, MXM.Z(29528)));
            }
        }

        /// <summary>
        /// Only the one key matched below produces messages. Any other key returns an empty
        /// collection, never null.
        /// </summary>
        protected override StringCollection HE(string K)
        {
            StringCollection stringCollection = new StringCollection();
            if (K == MXM.Z(404856)) {
                AddScheduleWarnings(stringCollection);
            }
            return stringCollection;
        }

        /// <summary>
        /// Starts from the base class's list and appends the schedule warnings after whatever the
        /// base reports.
        /// </summary>
        protected override StringCollection YE {
            get
            {
                StringCollection stringCollection = base.YE;
                AddScheduleWarnings(stringCollection);
                return stringCollection;
            }
        }

        /// <summary>
        /// Builds a fresh list with up to three warnings. The third condition parses as (ZHX(C.RP)
        /// || ZHX(C.QP)) &amp;&amp; OHX(HX.UH), or else OHX(C.RP) &amp;&amp; OHX(C.QP) &amp;&amp;
        /// ZHX(HX.UH), because &amp;&amp; binds tighter than ||.
        /// </summary>
        protected override StringCollection VE {
            get {
                StringCollection stringCollection = new StringCollection();
                if (UUX && !WUX(AX, MXM.Z(404954)) && HX.XB > 0.0) {
                    stringCollection.Add(YZZ.R(LZZ.WARNING_23, MXM.Z(29528)));
                }
                if (CZP && HX.NP == 0) {
                    stringCollection.Add(YZZ.Q(LZZ.YoungChildrenAmount, MXM.Z(29528), MXM.Z(404969)));
                }
                if ((ZHX(C.RP) || ZHX(C.QP)) && OHX(HX.UH) || OHX(C.RP) && OHX(C.QP) && ZHX(HX.UH)) {
                    stringCollection.Add(YZZ.S(LZZ.NS428FireFighter));
                }
                return stringCollection;
            }
        }

        protected override bool JE {
            get
            {
                return WUX(HX, MXM.Z(404695));
            }
        }

        /// <summary>
        /// Maps the flag to one of two fixed keys in HX.TO. MKX below performs the identical
        /// mapping.
        /// </summary>
        public override void XKX(bool K)
        {
            if (K) {
                HX.TO = MXM.Z(1005);
                return;
            }
            HX.TO = MXM.Z(5195);
        }

        protected override double CXX()
        {
            return UX.WP;
        }

        protected override double DXX()
        {
            return UX.CZ;
        }

        /// <summary>
        /// When JX.FX exceeds HX.A, the result is built from UX.TM passed through OUX with the
        /// constant, instead of from JX.FX itself. Either way JX.WX is added.
        /// </summary>
        protected override double EXX()
        {
            double num = JX.FX;
            if (num > HX.A) {
                return OUX(UX.TM, 11.376564277588168)+ JX.WX;
            }
            return num + JX.WX;
        }

        protected override double TXX()
        {
            return UX.QP;
        }

        protected override double KPX()
        {
            return UX.TM;
        }

        protected override double XPX()
        {
            return UX.AH + UFX.AO(UFX.BM.RC269, MXM.Z(14671));
        }

        protected override double PPX()
        {
            return UX.XM;
        }

        /// <summary>
        /// Sums twelve columns named by a fixed prefix followed by 9 through 20 (the loop stops
        /// before 21). It then adds HX.NZ, one more KHX value and C.UP.
        /// </summary>
        protected override double ZPX()
        {
            double num = 0.0;
            for (int i = 9; i < 21; i++) {
                num += KHX(MXM.Z(16587), MXM.Z(9192) + Convert.ToString(i));
            }
            num += HX.NZ;
            num += KHX(MXM.Z(4311), MXM.Z(14671));
            return num + C.UP;
        }

        public override void MKX(bool K)
        {
            if (K) {
                HX.TO = MXM.Z(1005);
                return;
            }
            HX.TO = MXM.Z(5195);
        }

        /// <summary>
        /// The getter has a side effect: each read copies HX.TM into GX.C before returning. It
        /// mirrors EXX but reads T and HX instead of JX and UX.
        /// </summary>
        protected override double MPX {
            get {
                GX.C = HX.TM;
                if (T.FX > HX.A) {
                    return OUX(HX.TM, 11.376564277588168) + T.WX;
                }
                return T.FX + T.WX;
            }
        }

        /// <summary>
        /// Adds 500 for each dependant row whose RP() is false and whose O text has exactly eight
        /// characters. The first four characters are parsed as a year, and the row counts when 2020
        /// minus that year is at most 18. For example, a year of 2005 gives 15, so 500 is added,
        /// while 2001 gives 19 and adds nothing. Convert.ToInt32 throws FormatException if those
        /// four characters are not an integer.
        /// </summary>
        private double YoungChildrenAmount {
            get
            {
                double num = 0.0;
                foreach (DataRow dataRow in A.BM.Dependant.Rows) {
                    VWP dependant = dataRow as VWP;
                    if (!dependant.RP() && dependant.O.Length == 8) {
                        int birthYear = Convert.ToInt32(dependant.O.Substring(0, 4));
                        if (2020 - birthYear <= 18) {
                            num += 500.0;
                        }
                    }
                }
                return num;
            }
        }

        /// <summary>
        /// Fills the basic-amount lines of the PLP worksheet row at V. With ZQX set, base amounts
        /// are scaled through OUX by K, otherwise by 1.0. T.FX alone selects the path: at or below
        /// 25000 W takes the maximum amount, at or above 75000 W takes the basic amount, and in
        /// between O through Q work out the reduced supplement. Only that middle path writes O, U,
        /// S, R and Q; the other paths leave those fields with their prior values. W is finally put
        /// through OUX with P.
        /// </summary>
        protected override void TPX(double K, double P)
        {
            PLP worksheet = A.BM.P428WS.Rows[V] as PLP;
            worksheet.Z = OUX(BasicAmount, ZQX ? K : 1.0);
            worksheet.M = OUX(BasicSupplement, ZQX ? K : 1.0);
            worksheet.B = SupplementThreshold;
            if (T.FX <= SupplementThreshold) {
                worksheet.W = OUX(MaximumBasicAmount, ZQX ? K : 1.0);
            }
            else if (T.FX >= SupplementUpperThreshold) {
                worksheet.W = OUX(BasicAmount, ZQX ? K : 1.0);
            }
            else {
                // The path above was chosen on T.FX alone, but the reduction here works on T.FX
                // plus AX.BM, which OPX sets from KX.FX under proration.
                worksheet.O = T.FX + AX.BM;
                worksheet.U = OUX(MUX(worksheet.O, worksheet.B), ZQX ? K : 1.0);
                worksheet.S = OUX(worksheet.U, SupplementReductionRate);
                worksheet.R = MUX(worksheet.M, worksheet.S);
                worksheet.Q = worksheet.Z + worksheet.R;
                // Q is capped at the maximum scaled by K, applied regardless of ZQX.
                double num = OUX(MaximumBasicAmount, K);
                if (worksheet.Q > num) {
                    worksheet.Q = num;
                }
                worksheet.W = worksheet.Q;
            }
            worksheet.W = OUX(worksheet.W, P);
        }

        /// <summary>
        /// Zeroes the five age-amount lines that XZX writes, A, N, C, D and E.
        /// </summary>
        protected override void KZX()
        {
            PLP worksheet = A.BM.P428WS.Rows[V] as PLP;
            worksheet.A = (worksheet.N = (worksheet.C = (worksheet.D = (worksheet.E = 0.0))));
        }

        /// <summary>
        /// Derives the age-amount lines. D is the supplement after the income-based reduction, and
        /// it is put through P before OX.Q is added to form E. E is then capped at
        /// OUX(MaximumAgeAmount, K).
        /// </summary>
        protected override void XZX(double K, double P)
        {
            PLP worksheet = A.BM.P428WS.Rows[V] as PLP;
            worksheet.L = OUX(AgeSupplement, ZQX ? K : 1.0);
            worksheet.V = OUX(AgeSupplementThreshold, ZQX ? K : 1.0);
            worksheet.A = T.FX + AX.BM;
            worksheet.N = MUX(worksheet.A, worksheet.V);
            worksheet.C = OUX(worksheet.N, AgeSupplementReductionRate);
            worksheet.D = MUX(worksheet.L, worksheet.C);
            worksheet.D = OUX(worksheet.D, P);
            worksheet.E = OX.Q + worksheet.D;
            double num = OUX(MaximumAgeAmount, K);
            if (worksheet.E > num) {
                worksheet.E = num;
            }
        }

        /// <summary>
        /// Always true for this class.
        /// </summary>
        protected override bool PZX
        {
            get
            {
                return true;
            }
        }

        /// <summary>
        /// Writes the spouse lines of the worksheet row. T is always set, but the KX-to-RX chain
        /// runs only when UUX and ZB both hold; otherwise those lines are zeroed, so OPX's later
        /// read of RX sees zero. The income C.VX is first raised to at least SpouseMinimumIncome
        /// scaled by factor and then taken from T. Any exception is caught and discarded, leaving
        /// the lines already written in place.
        /// </summary>
        private void CalculateSpouseAmount(double factor, double proration)
        {
            PLP worksheet = A.BM.P428WS.Rows[V] as PLP;
            try {
                worksheet.T = OUX(SpouseBaseAmount, ZQX ? factor : 1.0);
                if (UUX && ZB) {
                    worksheet.KX = C.VX;
                    double num = OUX(SpouseMinimumIncome, factor);
                    if (worksheet.KX < num) {
                        worksheet.KX = num;
                    }
                    worksheet.XX = MUX(worksheet.T, worksheet.KX);
                    num = OUX(SpouseAmountLimit, factor);
                    if (worksheet.XX > num) {
                        worksheet.XX = num;
                    }
                    worksheet.PX = OUX(SpouseSupplement, ZQX ? factor : 1.0);
                    worksheet.MX = OUX(SpouseSupplementThreshold, ZQX ? factor : 1.0);
                    worksheet.ZX = T.FX + AX.BM;
                    worksheet.OX = MUX(worksheet.ZX, SpouseSupplementThreshold);
                    worksheet.BX = OUX(worksheet.OX, 0.06);
                    worksheet.HX = MUX(worksheet.PX, worksheet.BX);
                    worksheet.UX = C.VX;
                    worksheet.SX = MUX(worksheet.HX, worksheet.UX);
                    worksheet.RX = worksheet.XX + worksheet.SX;
                    num = OUX(MaximumSpouseAmount, factor);
                    if (worksheet.RX > num) {
                        worksheet.RX = num;
                    }
                }
                else {
                    worksheet.RX = (worksheet.SX = (worksheet.UX = (worksheet.HX = (worksheet.BX = (worksheet.OX = (worksheet.ZX = (worksheet.XX = (worksheet.KX = 0.0))))))));
                }
            }
            catch (Exception) {
            }
        }

        /// <summary>
        /// Writes the dependant lines. The chain runs only when DP() is false, the dependant's D
        /// text is not empty, YKX holds and XV.TGX accepts it; otherwise every line from WX to JX
        /// is zeroed. CX is capped at the K-scaled maximum and then put through P.
        /// </summary>
        protected override void ZZX(double K, double P)
        {
            PLP worksheet = A.BM.P428WS.Rows[V] as PLP;
            HIP dependant = A.BM.FS5.Rows[V] as HIP;
            // QX and WX are cleared before the try, so they hold zero even if the body throws
            // before reaching them.
            worksheet.QX = (worksheet.WX = 0.0);
            try {
                worksheet.FX = OUX(FPX, ZQX ? K : 1.0);
                if (!dependant.DP() && dependant.D.Length != 0 && YKX && XV.TGX(A, dependant.D)) {
                    worksheet.QX = dependant.KX;
                    double num = OUX(DependantMinimumIncome, K);
                    if (worksheet.QX < num) {
                        worksheet.QX = num;
                    }
                    worksheet.WX = MUX(worksheet.FX, worksheet.QX);
                    num = OUX(DependantAmountLimit, K);
                    if (worksheet.WX > num) {
                        worksheet.WX = num;
                    }
                    worksheet.IX = OUX(DependantSupplement, ZQX ? K : 1.0);
                    worksheet.LX = OUX(DependantSupplementThreshold, ZQX ? K : 1.0);
                    worksheet.GX = T.FX + AX.BM;
                    worksheet.AX = MUX(worksheet.GX, DependantSupplementThreshold);
                    worksheet.YX = OUX(worksheet.AX, 0.06);
                    worksheet.VX = MUX(worksheet.IX, worksheet.YX);
                    worksheet.NX = dependant.KX;
                    worksheet.JX = MUX(worksheet.VX, worksheet.NX);
                    worksheet.CX = worksheet.WX + worksheet.JX;
                    num = OUX(MaximumDependantAmount, K);
                    if (worksheet.CX > num) {
                        worksheet.CX = num;
                    }
                    worksheet.CX = OUX(worksheet.CX, P);
                }
                else {
                    worksheet.JX = (worksheet.NX = (worksheet.VX = (worksheet.YX = (worksheet.AX = (worksheet.GX = (worksheet.QX = (worksheet.WX = (worksheet.CX = 0.0))))))));
                }
            }
            catch (Exception) {
            }
        }

        protected override void OPX()
        {
            // Under proration (A.YP), num takes XQX and AX.BM takes KX.FX; otherwise AX.BM is
            // zero. CalculateSpouseAmount below adds AX.BM to T.FX, so it has to be set first.
            bool prorate = A.YP;
            double num = 1.0;
            // factor is a float and widens to double when passed to the helpers.
            float factor = PQX;
            double num2 = 0.0;
            if (prorate) {
                num = XQX;
                AX.BM = KX.FX;
            }
            else {
                AX.BM = 0.0;
            }
            CPX();
            PLP worksheet = A.BM.P428WS.Rows[V] as PLP;
            XLP form = A.BM.P428.Rows[V] as XLP;
            IZP();
            // Fixed bracket table. A, KX, BX and WX are the upper limits, and C, ZX, SX and LX are
            // the base amounts each higher bracket starts from. For example, 29590 × 0.0879 ≈
            // 2601, and 2601 + (59180 − 29590) × 0.1495 ≈ 7025.
            form.A = 29590.0;
            form.C = 2601.0;
            form.KX = 59180.0;
            form.ZX = 7025.0;
            form.BX = 93000.0;
            form.SX = 12662.0;
            form.WX = 150000.0;
            form.LX = 22637.0;
            // Must run before form.YP reads worksheet.RX below.
            CalculateSpouseAmount(factor, num);
            form.Z = T.FX;
            // QP, WP and VP copy whatever W, E and CX the worksheet row holds at this point. YP is
            // the spouse result put through OUX with XQX.
            form.QP = worksheet.W;
            form.WP = worksheet.E;
            form.YP = OUX(worksheet.RX, XQX);
            form.VP = worksheet.CX;
            // When WUX reports false, JP is forced to OX.XX unless HHX already finds them
            // matching. When WUX reports true, JP keeps its value but is lowered to OX.XX if it is
            // larger and A.OM is unset. JZ below follows the same pattern against OX.GX.
            if (!WUX(form, MXM.Z(404370))) {
                if (!HHX(form.JP, OX.XX)) {
                    form.JP = OX.XX;
                }
            }
            else if (form.JP > OX.XX && !A.OM) {
                form.JP = OX.XX;
            }
            if (!WUX(form, MXM.Z(404389))) {
                if (!HHX(form.JZ, OX.GX)) {
                    form.JZ = OX.GX;
                }
            }
            else if (form.JZ > OX.GX && !A.OM) {
                form.JZ = OX.GX;
            }
            // Age under 18 takes OX.CX; otherwise OX.AX is used if C.NP is positive, else zero.
            // The result is then scaled by XQX.
            if (VBX() < 18) {
                form.CZ = OX.CX;
            }
            else if (C.NP > 0.0) {
                form.CZ = OX.AX;
            }
            else {
                form.CZ = 0.0;
            }
            form.CZ = OUX(form.CZ, XQX);
            if (form.AW() || !WUX(form.TP)) {
                form.EZ = HC;
            }
            form.LZ = C.ZP;
            form.AZ = C.OP;
            form.YZ = C.HP;
            form.VZ = C.JP;
            // VZ is capped at AN.P, which the constructor sets to 1173.
            if (form.VZ > AN.P) {
                form.VZ = AN.P;
            }
            form.KM = C.KZ;
            form.UO = D.S;
            form.XM = GX.PX;
            form.OM = OUX(IX.N, A.YP ? factor : 1.0);
            form.LM = KHX(YFX.UserSchedule9, YFX.UserSchedule9.Line16Column);
            form.YM = KHX(YFX.UserSchedule9, YFX.UserSchedule9.Line17Column);
            form.MO = XX.KX;
            // Exactly one branch writes TM, from the bracket where form.Z falls; the fields of the
            // other brackets keep their prior values. For example, Z = 70000 is above KX (59180)
            // and not above BX (93000), so T = 70000 and XX = 10820. PX then comes from OUX(10820,
            // 0.1667), and MX adds ZX (7025).
            if (form.Z <= form.A) {
                form.O = form.Z;
                form.U = form.O - form.B;
                form.S = OUX(form.U, 0.0879);
                form.Q = form.S + form.R;
                form.TM = form.Q;
            }
            else if (form.Z <= form.KX && form.Z > form.A) {
                form.L = form.Z;
                form.V = form.L - form.A;
                form.N = OUX(form.V, 0.1495);
                form.D = form.N + form.C;
                form.TM = form.D;
            }
            else if (form.Z <= form.BX && form.Z > form.KX) {
                form.T = form.Z;
                form.XX = form.T - form.KX;
                form.PX = OUX(form.XX, 0.1667);
                form.MX = form.PX + form.ZX;
                form.TM = form.MX;
            }
            else if (form.Z <= form.WX && form.Z > form.BX) {
                form.OX = form.Z;
                form.HX = form.OX - form.BX;
                form.UX = OUX(form.HX, 0.175);
                form.RX = form.UX + form.SX;
                form.TM = form.RX;
            }
            else {
                form.QX = form.Z;
                form.IX = form.QX - form.WX;
                form.GX = OUX(form.IX, 0.21);
                form.AX = form.GX + form.LX;
                form.TM = form.AX;
            }
            // Only one of VP and YP survives. VP is dropped when it does not exceed YP or when
            // C.NX is at most C.YX; otherwise YP is dropped.
            if (form.VP <= form.YP || C.NX <= C.YX) {
                form.VP = 0.0;
            }
            else {
                form.YP = 0.0;
            }
            // num2 starts from N.ZP, and a negative XX.UX is subtracted, which raises it. Three
            // percent of the result is then capped at 1637. For example, N.ZP 40000 and XX.UX
            // −2000 give 42000, and 3% of that is 1260, under the cap, so HM = 1260.
            num2 = N.ZP;
            if (XX.UX < 0.0) {
                num2 -= XX.UX;
            }
            num2 *= 0.03;
            form.HM = ((num2 < MedicalExpenseThreshold) ? num2 : MedicalExpenseThreshold);
            form.SM = OX.YP;
            form.BM = C.UZ;
            form.UM = MUX(form.BM, form.HM);
            form.RM = form.UM + form.SM;
            // num3 is used only when WUX(BX, key) is false, and then only if A.EP is unset or N.ZP
            // is below KX.CX. When WUX is true, NP keeps its prior value.
            int num3 = YZP(true);
            if (!WUX(BX, MXM.Z(8603))) {
                form.NP = 0;
                if (!A.EP || A.EP && N.ZP < KX.CX) {
                    form.NP = num3;
                }
            }
            // Under proration NP is capped by the integer in characters five and six of a UserInfo
            // value. Substring throws if the text is shorter than six characters, and
            // Convert.ToInt32 throws if those characters are not digits.
            if (A.YP) {
                int num4 = Convert.ToInt32(A.NO(A.BM.UserInfo, MXM.Z(9306)).Substring(4, 2));
                if (form.NP > num4) {
                    form.NP = num4;
                }
            }
            // NZ is NP times 100, so 7 gives 700.
            form.NZ = form.NP * YoungChildMonthlyAmount;
            num2 = form.QP;
            num2 += form.WP;
            num2 += form.YP;
            num2 += form.VP;
            // Running totals. GH sums the credit lines, AH sums LZ, AZ, YZ and C.UP, and YH is
            // their sum. VH, JH, NH and QM then each extend the previous subtotal, so the order of
            // these additions decides what each subtotal holds.
            num2 += form.JP;
            num2 += form.NZ;
            form.GH = num2;
            num2 = form.LZ;
            num2 += form.AZ;
            num2 += form.YZ;
            num2 += C.UP;
            form.AH = num2;
            num2 = (form.YH = form.GH + form.AH);
            num2 += form.VZ;
            num2 += form.JZ;
            form.VH = num2;
            num2 += form.CZ;
            num2 += form.EZ;
            form.JH = num2;
            num2 += form.TZ;
            num2 += form.KM;
            num2 += form.XM;
            num2 += form.IZ;
            num2 += form.OM;
            form.NH = num2;
            num2 += form.RM;
            num2 += KHX(A.BM.RC269, MXM.Z(14671));
            form.QM = num2;
            // GM applies the lowest rate to QM. AM and VM apply the lowest and highest rates to
            // the two Schedule 9 lines read earlier, and DM and ZO both take GM + NM.
            form.GM = OUX(num2, 0.0879);
            form.AM = OUX(form.LM, 0.0879);
            form.VM = OUX(form.YM, 0.21);
            form.NM = form.AM + form.VM;
            form.ZO = (form.DM = form.GM + form.NM);
            form.XO = form.TM + form.KO;
            // FO reads form.OO right after HX.OO is written here, and SO and WO below both apply
            // 0.575.
            HX.OO = WZP(0.0885, 0.0299, false);
            form.SO = OUX(form.UO, 0.575);
            form.FO = form.ZO + form.OO + form.SO;
            form.QO = MUX(form.XO, form.FO);
            // IO is taken from T691 only when ZHX holds for another of its columns; otherwise it
            // is zero.
            if (ZHX(KHX(A.BM.T691, MXM.Z(6852)))) {
                form.IO = KHX(A.BM.T691, MXM.Z(404894));
            }
            else {
                form.IO = 0.0;
            }
            form.WO = OUX(form.IO, 0.575);
            form.AO = form.QO + form.WO;
            // NO is zeroed so the first CalculateTaxReduction pass works from AO alone. DIX then
            // receives that pass's OH, NO is reloaded from T2209, and the reduction is recomputed
            // with it.
            form.NO = 0.0;
            CalculateTaxReduction(form);
            DIX(form.OH);
            form.NO = KHX(A.BM.T2209, MXM.Z(404564));
            CalculateTaxReduction(form);
            MGX();
            // A positive UH is held to 500 unless HHX already matches it to 500. Proration then
            // forces UH to zero, and E.LX receives the final value.
            if (form.UH > 0.0 && !HHX(form.UH, 500.0)) {
                form.UH = 500.0;
            }
            if (A.YP) {
                form.UH = 0.0;
            }
            E.LX = form.UH;
            BQX();
        }

        /// <summary>
        /// Rebuilds the BX lines and the form's reduction chain from CO down to OH, each line being
        /// MUX of the previous line and one deduction. OPX calls it twice, and every field is
        /// assigned rather than added to, so the second pass does not build on the first.
        /// </summary>
        private void CalculateTaxReduction(XLP form)
        {
            form.CO = MUX(form.AO, form.NO);
            // BX.A joins two MUX results: L, from the S + R total against W, and U, from the Z + M
            // total against B.
            double num = MUX(N.ZP, KWX + BX.KB);
            BX.S = MUX(KX.CX, AX.GP);
            BX.R = KX.EX + KX.KP;
            BX.Q = BX.S + BX.R;
            BX.W = KX.DX + KX.TX;
            BX.L = MUX(BX.Q, BX.W);
            BX.Z = num;
            BX.M = N.N + N.CX;
            BX.O = BX.Z + BX.M;
            BX.B = XX.N + XX.OX;
            BX.U = MUX(BX.O, BX.B);
            BX.A = BX.L + BX.U;
            // A.TM uses the same key that the condition below tests through WUX, so this write
            // comes first.
            if (!A.OM && VBX() < 19 && !UUX && !ZHX(C.NX) && !ZHX(HX.VP)) {
                A.TM(MXM.Z(16587), MXM.Z(404695), MXM.Z(13916));
            }
            // These reduction lines apply only without proration, and only when UUX is false with
            // TV() true or TO empty, or when WUX reports the key. Otherwise every line from EO to
            // JB, plus OB, is zeroed.
            if (((!UUX && (form.TV() || form.TO.Length == 0)) || WUX(form, MXM.Z(404695))) && !A.YP) {
                // EO is 300, and XB and ZB add 300 each under their conditions; ZB clears XB when
                // UUX holds. SB is capped at 600, so EO 300 + ZB 300 passes unchanged.
                form.EO = 300.0;
                if (UUX && !WUX(AX, MXM.Z(404954))) {
                    form.XB = 300.0;
                }
                else {
                    form.XB = 0.0;
                }
                if (YKX) {
                    form.ZB = 300.0;
                    if (UUX) {
                        form.XB = 0.0;
                    }
                }
                else {
                    form.ZB = 0.0;
                }
                // A negative SKX leaves OB as it was unless A.EP is set, which zeroes it. For
                // example, OB = 2 gives BB = 330 and UB = SB + 330.
                double num2 = SKX;
                if (num2 >= 0.0) {
                    form.OB = num2;
                }
                else if (A.EP) {
                    form.OB = 0.0;
                }
                form.SB = form.EO + form.XB + form.ZB;
                if (form.SB > 600.0) {
                    form.SB = 600.0;
                }
                form.BB = form.OB * 165.0;
                form.UB = form.SB + form.BB;
                form.QB = BX.A;
                // WB is fixed at 15000. YB applies 0.05 to IB, the QB amount against WB, and JB
                // deducts YB from UB.
                form.WB = 15000.0;
                form.IB = MUX(form.QB, form.WB);
                form.YB = OUX(form.IB, 0.05);
                form.JB = MUX(form.UB, form.YB);
            }
            else {
                form.OB = (form.YB = (form.JB = (form.IB = (form.WB = (form.QB = (form.UB = (form.BB = (form.ZB = (form.XB = (form.EO = (form.SB = 0.0)))))))))));
            }
            form.CB = MUX(form.CO, form.JB);
            // DB and TB are each capped after OUX, at 750 and 2000.
            form.DB = OUX(form.QH, 0.75);
            if (form.DB > 750.0) {
                form.DB = 750.0;
            }
            form.EB = MUX(form.CB, form.DB);
            form.BH = OUX(form.SH, 0.25);
            form.HH = MUX(form.EB, form.BH);
            form.TB = OUX(form.PH, 0.2);
            if (form.TB > 2000.0) {
                form.TB = 2000.0;
            }
            form.KH = MUX(form.HH, form.TB);
            // Called before ZH and the NST225 and NST224 steps. It reads HX.KH and writes HX.XH.
            CalculateNst1285();
            form.ZH = MUX(form.KH, form.XH);
            // Reading Nst225Amount and Nst224Amount also rewrites their table rows, so each read
            // has side effects.
            form.CH = MUX(form.ZH, Nst225Amount);
            form.DH = MUX(form.CH, Nst224Amount);
            // MH is 1000 only for age 65 or over with T.FX under 24000. For example, age 70 with
            // 23999 qualifies, but 24000 does not.
            if (VBX() >= 65 && T.FX < 24000.0) {
                form.MH = 1000.0;
            }
            else {
                form.MH = 0.0;
            }
            form.OH = MUX(form.DH, form.MH);
        }

        /// <summary>
        /// Under age 19, zeroes M, U and Z and returns 0. Otherwise Z is capped at 250000, O keeps
        /// Z + M, U is that sum limited to HX.ZH, and S records MUX(O, U). For example, Z 300000, M
        /// 0 and HX.ZH 1000 cap Z to 250000 and return 1000.
        /// </summary>
        private double Nst225Amount {
            get
            {
                JGP row = A.BM.NST225.Rows[V] as JGP;
                if (VBX() < 19) {
                    row.M = (row.U = (row.Z = 0.0));
                    return 0.0;
                }
                if (row.Z > 250000.0) {
                    row.Z = 250000.0;
                }
                row.B = HX.ZH;
                row.U = (row.O = row.Z + row.M);
                if (row.U > row.B) {
                    row.U = row.B;
                }
                row.S = MUX(row.O, row.U);
                return row.U;
            }
        }

        /// <summary>
        /// Same steps as Nst225Amount, with a cap of 75000 on Z and HX.CH as the limit for U.
        /// </summary>
        private double Nst224Amount
        {
            get
            {
                VGP row = A.BM.NST224.Rows[V] as VGP;
                if (VBX() < 19) {
                    row.M = (row.U = (row.Z = 0.0));
                    return 0.0;
                }
                if (row.Z > 75000.0) {
                    row.Z = 75000.0;
                }
                row.B = HX.CH;
                row.U = (row.O = row.Z + row.M);
                if (row.U > row.B) {
                    row.U = row.B;
                }
                row.S = MUX(row.O, row.U);
                return row.U;
            }
        }

        /// <summary>
        /// O is Z + M, and B is O capped at 17500. S is B limited to HX.KH and is copied to HX.XH.
        /// For example, Z 20000, M 0 and HX.KH 5000 give B = 17500 and S = 5000. Returns without
        /// writing HX.XH when the row at V is not a YGP.
        /// </summary>
        private void CalculateNst1285()
        {
            YGP row = A.BM.NST1285.Rows[V] as YGP;
            if (row == null) {
                return;
            }
            row.O = row.Z + row.M;
            row.B = row.O;
            if (row.B > 17500.0) {
                row.B = 17500.0;
            }
            row.U = HX.KH;
            row.S = row.B;
            if (row.S > row.U) {
                row.S = row.U;
            }
            HX.XH = row.S;
            row.R = row.O;
            row.Q = row.S;
            row.W = MUX(row.R, row.Q);
            // When not under A.OM and QHX holds for L + A + V against W, those three are cleared
            // before N and D are derived from them.
            if (!A.OM && QHX(row.L + row.A + row.V, row.W)) {
                row.L = (row.A = (row.V = 0.0));
            }
            row.N = row.L + row.A + row.V;
            row.D = MUX(row.W, row.N);
        }

        /// <summary>
        /// This class does nothing at this hook.
        /// </summary>
        protected override void UPX()
        {
        }

        /// <summary>
        /// Three keys trigger a full OPX recompute and return true. Two others, when A.EP is set
        /// and P matches a key, write a value through A.KZ.TM chosen by WUX(BX, key); in the true
        /// case they also clear HX.NP and another stored value. They then defer to the base PKX
        /// under a fixed key. Any other key goes straight to the base.
        /// </summary>
        public override bool PKX(string K, string P, int Z)
        {
            if (K == MXM.Z(29550) || K == MXM.Z(29565) || K == MXM.Z(29578)) {
                OPX();
                return true;
            }
            if (K == MXM.Z(6252) || K == MXM.Z(29325)) {
                if (A.EP && P.Equals(MXM.Z(8603))) {
                    // A.VM is set to true for the writes below and then restored to its saved
                    // value.
                    bool vm = A.VM;
                    A.VM = true;
                    if (WUX(BX, MXM.Z(8603))) {
                        A.KZ.TM(MXM.Z(6252), MXM.Z(8603), MXM.Z(1005));
                        if (HX.NP != 0) {
                            HX.NP = 0;
                        }
                        A.KZ.TM(MXM.Z(16587), MXM.Z(404978), 0);
                    }
                    else {
                        A.KZ.TM(MXM.Z(6252), MXM.Z(8603), MXM.Z(5195));
                    }
                    A.VM = vm;
                }
                return base.PKX(MXM.Z(16587));
            }
            return base.PKX(K);
        }
    }
}
