/*
 * Fills in the figures for one return row, held at index V. The constructor puts fixed amounts and
 * rates into the shared objects GN, OX, AN and YN. The overridden properties and hooks pass those
 * constants, or fields of HX, UX, JX and T, on to the base class WEZ. OPX does the main work. It
 * fills the XLP row at index V of table P428 by applying five rate bands to T.FX. It then adds up
 * amounts such as the one from basicPersonalAmount, caps some of them, subtracts the totals and
 * ends with a capped figure in E.LX. PKX runs OPX when it is given the matching key.
 */
using System.Data;
namespace A
{
    public class TZZ : WEZ
    {
        /// <summary>
        /// These fixed amounts are read only inside this class, through OPX and the property
        /// overrides below. ageAmount also goes into AN.K in the constructor, and
        /// medicalThresholdLimit goes into OX.VP.
        /// </summary>
        private double basicPersonalAmount = 19369d;
        private double spouseAmount = 19369d;
        private double eligibleDependantAmount = 19369d;
        /// <summary>
        /// PensionIncomeAmount uses this value as the upper cap on C.JP.
        /// </summary>
        private double pensionAmountLimit = 1491d;
        /// <summary>
        /// OPX uses this as the upper limit on the 3% figure that becomes row.PM.
        /// </summary>
        private double medicalThresholdLimit = 2503d;
        private double ageAmount = 5397d;
        private double ageAmountThreshold = 40179d;
        private double firstLimitAmount = 19369d;
        private double secondLimitAmount = 18619d;
        private double thirdLimitAmount = 29038d;

        /// <summary>
        /// Seeds the shared parameter objects with fixed values. OX.VP and AN.K are copied from the
        /// fields above, so changing those fields changes these values too.
        /// </summary>
        public TZZ(NTZ engine, int index)
            : base(engine, index)
        {
            this.GN.K = 2300.0;
            this.GN.P = 1000.0;
            this.GN.Z = 0.0;
            this.GN.M = 0.75;
            this.GN.O = 0.0;
            this.GN.B = 200.0;
            this.GN.U = 0.5;
            this.GN.S = 150.0;
            this.GN.R = 1100.0;
            this.GN.Q = 0.3333;
            this.GN.W = 600.0;
            this.OX.S = 0.15;
            this.VN = 11212.0;
            this.JN = 11212.0;
            this.OX.AX = 14940.0;
            this.OX.YX = 11212.0;
            this.OX.VX = 3057.0;
            this.OX.EX = 26152.0;
            this.XC = 14940.0;
            this.ZC = 11212.0;
            this.MC = 3057.0;
            this.OC = 26152.0;
            this.OX.VP = this.medicalThresholdLimit;
            this.OX.JP = 100000000.0;
            this.AN.K = this.ageAmount;
            this.AN.P = 1491.0;
            this.YN.K = 0.0;
            this.YN.P = 0.0;
            this.YN.Z = 5000.0;
            this.DN = 490.0;
            this.EN = 245.0;
            this.TN = 245.0;
            this.KC = 123.0;
        }

        /// <summary>
        /// If PS2 row V is missing, or is not an ILP, the method returns early. In that case BX,
        /// BKX and CFX are left untouched.
        /// </summary>
        public override void OKX()
        {
            this.HX.OZ = "";
            this.HX.DP = "";
            this.HX.EP = "";
            this.HX.TP = "";
            this.HX.WO = 0.0;
            this.HX.ZB = 0.0;
            this.HX.BB = 0.0;
            this.HX.IM = 0.0;
            this.HX.JO = 0.0;
            // If V is past the end of PS2, the DataRowCollection indexer throws. If the row is of
            // another type, the as cast gives null.
            ZenleRex.TaxEngine.TaxDataRep.ILP row = this.A.BM.PS2.Rows[this.V] as ZenleRex.TaxEngine.TaxDataRep.ILP;
            if (row == null)
                return;
            row.Z = row.M = row.O = row.B = row.S = row.Q = 0.0;
            row.U = row.W = row.L = 0.0;
            this.BX.FZ = 0.0;
            this.BX.C = "";
            this.BX.D = "";
            this.BX.E = "";
            // This setter writes to HX.EZ, so this line clears HX.EZ.
            this.BKX = 0.0;
            this.CFX();
        }

        protected override double SPX
        {
            get
            {
                return this.ageAmount;
            }
        }

        protected override double RPX
        {
            get
            {
                return this.ageAmountThreshold;
            }
        }

        protected override double FPX
        {
            get
            {
                return this.firstLimitAmount;
            }
        }

        protected override double QPX
        {
            get
            {
                return this.HX.QP;
            }
        }

        protected override double WPX
        {
            get
            {
                return this.secondLimitAmount;
            }
        }

        protected override double IPX
        {
            get
            {
                return this.thirdLimitAmount;
            }
        }

        /// <summary>
        /// The body is empty, so calls on this type do nothing.
        /// </summary>
        public override void XKX(bool flag)
        {
        }

        protected override double MPX
        {
            get
            {
                // If T.FX is above C.L, it is replaced by OUX(HX.W, 10.0). Either way T.WX is then
                // added.
                if (this.T.FX > this.C.L)
                    return this.OUX(this.HX.W, 10.0) + this.T.WX;
                return this.T.FX + this.T.WX;
            }
        }

        protected override System.Collections.Specialized.StringCollection YE
        {
            get
            {
                // The collection from the base is passed to FZP and then returned as the same
                // instance.
                System.Collections.Specialized.StringCollection items = base.YE;
                this.FZP(items);
                return items;
            }
        }

        public override double BKX
        {
            get
            {
                return this.HX.EZ;
            }
            set
            {
                this.HX.EZ = value;
            }
        }

        protected override double GT
        {
            get
            {
                return this.HX.AM;
            }
        }

        /// <summary>
        /// Adds a step value to the base result, chosen by where HX.Z falls among HX.A, HX.KX,
        /// HX.BX and HX.WX. For example, if HX.Z is above HX.A but at or below HX.KX, the method
        /// returns base plus 12. Anything above HX.WX gets 15.
        /// </summary>
        protected override double ET(double amount)
        {
            double baseValue = base.ET(amount);
            double rate = 0.0;
            if (this.HX.Z <= this.HX.A)
                rate = 10.0;
            else if (this.HX.Z <= this.HX.KX && this.HX.Z > this.HX.A)
                rate = 12.0;
            else if (this.HX.Z <= this.HX.BX && this.HX.Z > this.HX.KX)
                rate = 13.0;
            else if (this.HX.Z <= this.HX.WX && this.HX.Z > this.HX.BX)
                rate = 14.0;
            else
                rate = 15.0;
            return rate + baseValue;
        }

        /// <summary>
        /// Adds the HX amount fields, the L5120 column total from RC269 found through KHX, and
        /// C.UP.
        /// </summary>
        protected override double ZPX()
        {
            return this.HX.MP + this.HX.OP + this.HX.UP + this.HX.QP + this.HX.WP
                + this.HX.YP + this.HX.VP + this.HX.JP + this.HX.LZ + this.HX.AZ + this.HX.YZ
                + this.HX.VZ + this.HX.MZ + this.KHX((DataTable)this.A.BM.RC269, this.A.BM.RC269.L5120Column)
                + this.C.UP;
        }

        protected override int GPX
        {
            get
            {
                return 0;
            }
        }

        protected override double LPX
        {
            get
            {
                // Reads the first row of UserSchedule11, as do APX and YPX. On an empty table the
                // indexer throws. If the row is not a QJP, the member access throws
                // NullReferenceException.
                return (this.A.BM.UserSchedule11.Rows[0] as ZenleRex.TaxEngine.TaxDataRep.QJP).B;
            }
        }

        protected override int APX
        {
            get
            {
                return (this.A.BM.UserSchedule11.Rows[0] as ZenleRex.TaxEngine.TaxDataRep.QJP).W;
            }
        }

        protected override int YPX
        {
            get
            {
                return (this.A.BM.UserSchedule11.Rows[0] as ZenleRex.TaxEngine.TaxDataRep.QJP).C;
            }
        }

        /// <summary>
        /// Does nothing unless A.EP is set. When flag is true it writes UX.LZ into PS2 under the
        /// key, and otherwise it writes zero.
        /// </summary>
        protected override void VPX(bool flag)
        {
            if (!this.A.EP)
                return;
            if (flag)
                this.ZUX((DataTable)this.A.BM.PS2, MXM.Z(5837), this.UX.LZ);
            else
                this.ZUX((DataTable)this.A.BM.PS2, MXM.Z(5837), 0.0);
        }

        protected override double CXX()
        {
            return this.UX.OP;
        }

        protected override double DXX()
        {
            return this.UX.YZ;
        }

        protected override double EXX()
        {
            // The same pattern as MPX, but with JX.FX, HX.A and UX.W.
            double income = this.JX.FX;
            if (income > this.HX.A)
                return this.OUX(this.UX.W, 10.0) + this.JX.WX;
            return income + this.JX.WX;
        }

        protected override double TXX()
        {
            return this.UX.MP;
        }

        protected override double KPX()
        {
            return this.UX.W;
        }

        protected override double XPX()
        {
            return this.UX.AH + this.NFX;
        }

        protected override double PPX()
        {
            return this.UX.CZ;
        }

        public override void MKX(bool flag)
        {
        }

        public override string KT
        {
            get
            {
                return MXM.Z(7245);
            }
        }

        protected override string TE
        {
            get
            {
                return MXM.Z(404330);
            }
        }

        protected override double BPX
        {
            get
            {
                return IKM.Z;
            }
        }

        protected override double EKX
        {
            get
            {
                return 0.15;
            }
        }

        protected override double TKX
        {
            get
            {
                return 0.1;
            }
        }

        protected override double KXX
        {
            set
            {
                this.HX.E = value;
            }
        }

        protected override double XXX
        {
            get
            {
                return 0.1;
            }
        }

        protected override double PXX
        {
            get
            {
                return 0.0218;
            }
        }

        protected override double ZXX
        {
            get
            {
                return this.HX.HO;
            }
        }

        protected override double MXX
        {
            get
            {
                return this.HX.CO;
            }
        }

        protected override double OXX
        {
            get
            {
                return this.IX.S;
            }
        }

        protected override double BXX
        {
            get
            {
                return this.GX.N;
            }
        }

        protected override double HXX
        {
            get
            {
                return this.HX.YZ;
            }
        }

        protected override double UXX
        {
            get
            {
                return this.HX.VZ;
            }
        }

        protected override double XE
        {
            get
            {
                return this.HX.VZ;
            }
        }

        protected override double ZE
        {
            get
            {
                // Returns UX.VZ only when A.EP is set, and otherwise returns zero.
                if (this.A.EP)
                    return this.UX.VZ;
                return 0.0;
            }
        }

        protected override double IKX
        {
            get
            {
                return 48.0;
            }
        }

        /// <summary>
        /// Caps C.JP at pensionAmountLimit. For example, 2000 gives 1491 and 800 gives 800. Values
        /// at or below the cap, including negatives, are returned unchanged.
        /// </summary>
        private double PensionIncomeAmount()
        {
            double pension = this.C.JP;
            if (pension <= this.pensionAmountLimit)
                return pension;
            return this.pensionAmountLimit;
        }

        protected override double NXX
        {
            get
            {
                // Uses HX.QH when it is positive, and otherwise falls back to HX.WO.
                if (this.HX.QH > 0.0)
                    return this.HX.QH;
                return this.HX.WO;
            }
        }

        /// <summary>
        /// The body is empty, so calls on this type do nothing.
        /// </summary>
        protected override void UPX()
        {
        }

        protected override void OPX()
        {
            ZenleRex.TaxEngine.TaxDataRep.XLP row = this.A.BM.P428.Rows[this.V] as ZenleRex.TaxEngine.TaxDataRep.XLP;
            if (row == null)
                return;
            // E.LX is cleared before any work starts. If anything below throws, it stays at zero
            // and is not written with the capped result at the end.
            this.E.LX = 0.0;
            this.IZP();
            // Band limits (A, KX, BX, WX) and the fixed amounts for bands two to five (C, ZX, SX,
            // LX) are written again on every run.
            row.A = 131220.0;
            row.KX = 157464.0;
            row.BX = 209952.0;
            row.WX = 314928.0;
            row.C = 13122.0;
            row.ZX = 16271.0;
            row.SX = 23095.0;
            row.LX = 37791.0;
            row.Z = this.T.FX;
            // Finds the band for row.Z. For example, with Z = 150000 the value is above 131220 and
            // not above 157464, so V = 18780. That gives N = OUX(18780, 0.12), and D = N + 13122.
            if (row.Z <= row.A)
            {
                row.O = row.Z;
                // The first band uses row.B and row.R as the row already holds them, because this
                // method does not set either of them.
                row.U = row.O - row.B;
                row.S = this.OUX(row.U, 0.1);
                row.Q = row.S + row.R;
                row.W = row.Q;
            }
            else if (row.Z <= row.KX && row.Z > row.A)
            {
                row.L = row.Z;
                row.V = row.L - row.A;
                row.N = this.OUX(row.V, 0.12);
                row.D = row.N + row.C;
                row.W = row.D;
            }
            else if (row.Z <= row.BX && row.Z > row.KX)
            {
                row.T = row.Z;
                row.XX = row.T - row.KX;
                row.PX = this.OUX(row.XX, 0.13);
                row.MX = row.PX + row.ZX;
                row.W = row.MX;
            }
            else if (row.Z <= row.WX && row.Z > row.BX)
            {
                row.OX = row.Z;
                row.HX = row.OX - row.BX;
                row.UX = this.OUX(row.HX, 0.14);
                row.RX = row.UX + row.SX;
                row.W = row.RX;
            }
            else
            {
                row.QX = row.Z;
                row.IX = row.QX - row.WX;
                row.GX = this.OUX(row.IX, 0.15);
                row.AX = row.GX + row.LX;
                row.W = row.AX;
            }
            // PQX is a float and is widened to double for each scaling call that follows.
            float factor = this.PQX;
            this.HX.MP = this.OUX(this.basicPersonalAmount, (double)factor);
            row.FX = row.W + row.E;
            row.OP = this.OX.Q;
            bool spouseFlag = this.A.YP;
            // The spouse amount is left unscaled when A.YP is true. row.KM below does the
            // opposite, and scales only when A.YP is true.
            this.HX.BP = spouseFlag ? this.spouseAmount : this.OUX(this.spouseAmount, (double)factor);
            if (this.UUX)
            {
                row.HP = this.C.VX;
                row.UP = this.MUX(row.BP, row.HP);
                if (spouseFlag)
                    row.UP = this.OUX(row.UP, (double)factor);
                // If ZB is false, row.UP ends at zero even after the lines above have worked it
                // out.
                if (!this.ZB)
                    row.UP = 0.0;
            }
            else
                row.UP = row.HP = 0.0;
            row.RP = this.OUX(this.eligibleDependantAmount, (double)factor);
            // row.FP and row.QP are only worked out when the keyed lookup returns a non-empty
            // value and YKX is true. Otherwise both are zero.
            if (this.XHX(MXM.Z(4254), MXM.Z(9201)).Length != 0 && this.YKX)
            {
                row.FP = this.KHX(MXM.Z(4254), MXM.Z(404357));
                row.QP = this.MUX(row.RP, row.FP);
            }
            else
                row.QP = row.FP = 0.0;
            // Keeps only the larger of row.UP and row.QP. On a tie, for example 500 and 500, the
            // test fails, so row.QP is zeroed and row.UP is kept.
            if (row.QP > row.UP)
                row.UP = 0.0;
            else
                row.QP = 0.0;
            // If WUX finds no entry for this key, the check goes through HHX. Otherwise row.WP is
            // capped at OX.XX only when A.OM is false. row.AZ below follows the same pattern with
            // OX.GX.
            if (!this.WUX((DataRow)row, MXM.Z(404370)))
            {
                if (!this.HHX(row.WP, this.OX.XX))
                    row.WP = this.OX.XX;
            }
            else if (row.WP > this.OX.XX && !this.A.OM)
                row.WP = this.OX.XX;
            row.YP = this.C.ZP;
            row.VP = this.C.OP;
            row.JP = this.C.HP;
            row.LZ = this.PensionIncomeAmount();
            if (!this.WUX((DataRow)row, MXM.Z(404389)))
            {
                if (!this.HHX(row.AZ, this.OX.GX))
                    row.AZ = this.OX.GX;
            }
            else if (row.AZ > this.OX.GX && !this.A.OM)
                row.AZ = this.OX.GX;
            // For ages 18 and up, this is zero unless C.NP is positive, in which case it is OX.AX.
            // Under 18 it is OX.CX. The value is then scaled by XQX.
            row.YZ = this.VBX() >= 18 ? (this.C.NP <= 0.0 ? 0.0 : this.OX.AX) : this.OX.CX;
            row.YZ = this.OUX(row.YZ, this.XQX);
            if (row.AW() || !this.WUX(row.TP))
                row.VZ = this.HC;
            row.JZ = this.C.KZ;
            row.XM = this.C.UZ;
            row.CZ = this.GX.PX;
            row.KM = this.OUX(this.IX.N, this.A.YP ? (double)factor : 1.0);
            double netIncome = this.N.ZP;
            // A negative XX.UX is subtracted, which raises the base. For example, 50000 with −2000
            // becomes 52000 before the 0.03 rate is applied.
            if (this.XX.UX < 0.0)
                netIncome -= this.XX.UX;
            double threshold = this.OUX(netIncome, 0.03);
            // The 3% figure is capped at medicalThresholdLimit, so anything above 2503 becomes
            // 2503.
            row.PM = threshold > this.medicalThresholdLimit ? this.medicalThresholdLimit : threshold;
            row.OM = this.MUX(row.XM, row.PM);
            row.BM = this.OX.YP;
            row.HM = row.OM + row.BM;
            row.GH = row.MP + row.OP + row.UP + row.QP + row.WP;
            // This sum is taken before the RZP block. row.MZ is added only afterwards, so row.AH
            // picks up whatever RZP leaves in the row.
            double contributions = row.YP + row.VP + row.JP + this.C.UP;
            bool previousState = this.A.VM;
            // A.VM is forced to true while RZP runs. The finally block puts the earlier value back
            // even if RZP throws.
            this.A.VM = true;
            try
            {
                if (!this.WUX((DataRow)row, MXM.Z(404408)) || !this.UUX)
                {
                    this.RZP(row, this.HPX());
                    // When A.EP is set and HIX is false, a second RZP call with zero follows the
                    // HPX one.
                    if (this.A.EP && !this.HIX)
                        this.RZP(row, 0.0);
                }
            }
            finally
            {
                this.A.VM = previousState;
            }
            // Running totals: each line adds more fields to the one before, ending in row.UM,
            // which is then scaled by 0.1.
            row.AH = contributions + row.MZ;
            row.YH = row.GH + row.AH;
            row.VH = row.YH + row.LZ + row.AZ;
            row.JH = row.VH + row.YZ + row.VZ;
            row.NH = row.JH + row.JZ + row.CZ + row.KM;
            row.UM = row.NH + row.HM + this.JFX;
            row.RM = this.OUX(row.UM, 0.1);
            row.SM = this.OUX(this.KHX((DataTable)this.A.BM.UserSchedule9, this.A.BM.UserSchedule9.Line16Column), 0.1);
            row.QM = this.OUX(this.KHX((DataTable)this.A.BM.UserSchedule9, this.A.BM.UserSchedule9.Line17Column), 0.21);
            row.GM = row.SM + row.QM;
            row.AM = row.RM + row.GM;
            // row.VM is row.FX minus row.AM, never less than zero.
            double remaining = row.FX - row.AM;
            row.VM = remaining > 0.0 ? remaining : 0.0;
            // The 0.1 and 0.0218 passed here are the same values that TKX/XXX and PXX return.
            row.NM = this.WZP(0.1, 0.0218, true);
            row.EM = this.D.S;
            row.TM = this.OUX(row.EM, 0.35);
            row.KO = row.AM + row.NM + row.TM;
            row.XO = this.MUX(row.FX, row.KO);
            // row.PO stays zero unless ZHX accepts the L95 total from T691. Otherwise it is MUX of
            // the L108 and L111 totals.
            row.PO = !this.ZHX(this.KHX((DataTable)this.A.BM.T691, this.A.BM.T691.L95Column)) ? 0.0 : this.MUX(this.KHX((DataTable)this.A.BM.T691, this.A.BM.T691.L108Column), this.KHX((DataTable)this.A.BM.T691, this.A.BM.T691.L111Column));
            row.ZO = this.OUX(row.PO, 0.35);
            row.OO = row.XO + row.ZO;
            this.DIX(row.NM + row.DM + row.OO);
            row.HO = this.KHX((DataTable)this.A.BM.T2209, this.A.BM.T2209.LP5Column);
            row.SO = this.MUX(row.OO, row.HO);
            // row.QO is read from OX.DP only after NZP has run with a positive HX.QH. Otherwise it
            // is zero.
            if (this.HX.QH > 0.0)
            {
                this.NZP(this.OX, this.HX.QH);
                row.QO = this.OX.DP;
            }
            else
                row.QO = 0.0;
            row.CO = this.MUX(row.SO, row.QO);
            this.MGX();
            // row.UB is capped at 60000 and then stored in E.LX. That replaces the zero set at the
            // start, and BQX runs only after this.
            row.UB = row.ZB + row.WO;
            if (row.UB > 60000.0)
                row.UB = 60000.0;
            this.E.LX = row.UB;
            this.BQX();
        }

        /// <summary>
        /// For the key that matches, it runs OPX and returns true. Any other name goes to the base
        /// handler.
        /// </summary>
        public override bool PKX(string name)
        {
            if (name == MXM.Z(30720))
            {
                this.OPX();
                return true;
            }
            return base.PKX(name);
        }
    }
}
