/*
 * Computes a three-bracket tax at 9.8%, 13.8% and 16.7% for one return, along with its credits,
 * surtax and reductions, by overriding hooks of WEZ. The constructor loads fixed constants into
 * inherited objects, and the many property overrides either return constant rates or read values
 * from those objects. OPX does the main work and fills the XLP row of table P428 at index V in a
 * strict order: personal and family amounts, bracket tax, non-refundable credit total, surtax,
 * then reductions and the final difference. Values written early in OPX, such as JP, VP, YP, EO
 * and SB, are read by later steps. OKX clears the same row, and PKX reruns UPX and adjusts values
 * when particular keys change before passing control to the base class.
 */
namespace A
{
    using System;
    using System.Collections.Specialized;
    using System.Data;
    using static ZenleRex.TaxEngine.TaxDataRep;

    public class UMZ : WEZ
    {
        /// <summary>
        /// Fixed amounts read only by OPX and by the SPX, RPX, FPX, WPX and IPX overrides.
        /// spouseAmountBase and baseAmount share the value 9342.
        /// </summary>
        private double basicPersonalAmount = 10000;
        private double spouseAmountBase = 9342;
        private double spouseAmountMaximum = 8493;
        private double dependantAmountMaximum = 8493;
        private double medicalExpenseCap = 1678;
        private double surtaxThreshold = 12500;
        private double ageAmount = 3764;
        private double ageAmountThreshold = 28019;
        private double baseAmount = 9342;
        private double lowerThreshold = 7412;
        private double upperThreshold = 14399;

        /// <summary>
        /// Runs the base constructor first, then overwrites inherited constants. Several values
        /// appear twice: OX.AX–EX mirror XC–OC, OX.VP equals medicalExpenseCap, and AN.K equals
        /// ageAmount.
        /// </summary>
        public UMZ(NTZ K, int P) : base(K, P)
        {
            GN.K = 1150;
            GN.P = 500;
            GN.Z = 0;
            GN.M = 0.75;
            GN.O = 0;
            GN.B = 100;
            GN.U = 0.5;
            GN.S = 75;
            GN.R = 550;
            GN.Q = 0.3333;
            GN.W = 300;
            OX.S = 0.15;
            this.VN = 2446;
            this.JN = 2446;
            OX.AX = 6890;
            OX.YX = 4019;
            OX.VX = 2354;
            OX.EX = 10909;
            this.XC = 6890;
            this.ZC = 4019;
            this.MC = 2354;
            this.OC = 10909;
            OX.VP = 1678;
            OX.JP = 100000000;
            AN.K = 3764;
            // AN.P is the cap that OPX later applies to xlp.VZ.
            AN.P = 1000;
            YN.K = 120;
            YN.P = 400;
            YN.Z = 5000;
            HX.XO = 0;
            E.LX = 0;
        }

        /// <summary>
        /// Resets the calculated fields of the current P428 row and of the PS2 row at index V. If
        /// the PS2 row is missing it returns early, which leaves the HX, BX and BKX values as they
        /// were.
        /// </summary>
        public override void OKX()
        {
            XLP xlp = this.A.BM.P428.Rows[V] as XLP;
            xlp.JP = 0.0;
            xlp.JZ = 0.0;
            xlp.EZ = 0.0;
            xlp.KM = 0.0;
            xlp.CO = 0.0;
            xlp.TO = MXM.Z(404663);
            xlp.KM = 0;
            xlp.KH = xlp.OH = 0;

            ILP ilp = this.A.BM.PS2.Rows[V] as ILP;
            if (ilp == null)
            {
                return;
            }
            ilp.B = ilp.O = ilp.Z = ilp.M = 0.0;
            ilp.Q = ilp.S = 0.0;
            ilp.L = ilp.U = ilp.W = 0.0;
            HX.OZ = "";
            HX.DP = HX.EP = HX.TP = "";
            BX.E = BX.D = BX.C = BX.T = "";
            BKX = 0.0;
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
                return this.baseAmount;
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
                return this.lowerThreshold;
            }
        }

        protected override double IPX
        {
            get
            {
                return this.upperThreshold;
            }
        }

        public override double BKX
        {
            get
            {
                return HX.OM;
            }
            set
            {
                HX.OM = value;
            }
        }

        protected override double QKX()
        {
            return 0.0;
        }

        /// <summary>
        /// Adds the base result to a percentage chosen from HX.Z. At or below HX.A it adds 9.8, up
        /// to and including HX.KX it adds 13.8, and above that it adds 16.7. These match the three
        /// bracket rates OPX applies as fractions.
        /// </summary>
        protected override double ET(double K)
        {
            double num = base.ET(K);
            double num2 = 0.0;
            if (HX.Z <= HX.A)
            {
                num2 = 9.8;
            }
            else
            {
                if (HX.Z <= HX.KX && HX.Z > HX.A)
                {
                    num2 = 13.8;
                }
                else
                {
                    num2 = 16.7;
                }
            }
            return num2 + num;
        }

        public override string KT
        {
            get
            {
                return MXM.Z(3936);
            }
        }

        protected override double ZPX()
        {
            return HX.JH + base.JFX;
        }

        protected override string TE
        {
            get
            {
                return MXM.Z(405283);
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
        /// EKX and TKX return the top and bottom bracket rates as fractions. XXX and PXX return the
        /// same two rates that OPX passes to WZP.
        /// </summary>
        protected override double EKX
        {
            get
            {
                return 0.167;
            }
        }

        protected override double TKX
        {
            get
            {
                return 0.098;
            }
        }

        protected override double KXX
        {
            set
            {
                HX.XO = value;
            }
        }

        protected override double XXX
        {
            get
            {
                return 0.105;
            }
        }

        protected override double PXX
        {
            get
            {
                return 0.0274;
            }
        }

        protected override double ZXX
        {
            get
            {
                return HX.CB;
            }
        }

        protected override double MXX
        {
            get
            {
                return HX.XH;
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

        protected override double XE
        {
            get
            {
                return HX.EZ;
            }
        }

        /// <summary>
        /// Nonzero only when base.A.EP is set; otherwise it returns 0.
        /// </summary>
        protected override double ZE
        {
            get
            {
                if (base.A.EP)
                {
                    return UX.EZ;
                }
                return 0.0;
            }
        }

        protected override double IKX
        {
            get
            {
                return 51.37;
            }
        }

        protected override double GT
        {
            get
            {
                return HX.TM;
            }
        }

        /// <summary>
        /// Returns a new collection on each read, so it is empty when neither check adds anything.
        /// The first warning needs UUX, a false WUX check on AX and a positive HX.ZB. The second
        /// needs CZP and HX.NP equal to zero.
        /// </summary>
        protected override StringCollection VE
        {
            get
            {
                var stringCollection = new StringCollection();
                if (UUX)
                {
                    if (!WUX(AX, MXM.Z(404954)) && HX.ZB > 0.0)
                    {
                        int ab = stringCollection.Add(YZZ.R(LZZ.WARNING_23, MXM.Z(29716)));
                    }
                }
                if (CZP)
                {
                    if (HX.NP == 0)
                    {
                        int aj = stringCollection.Add(YZZ.Q(LZZ.YoungChildrenAmount, MXM.Z(29716), MXM.Z(404969)));
                    }
                }
                return stringCollection;
            }
        }

        protected override bool JE
        {
            get
            {
                return WUX(HX, MXM.Z(404695));
            }
        }

        /// <summary>
        /// Stores one of two fixed strings in HX.TO depending on the flag.
        /// </summary>
        public override void XKX(bool K)
        {
            if (K)
            {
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
        /// When JX.FX exceeds the first bracket limit HX.A, it passes UX.KO through OUX with the
        /// same constant MPX uses. Otherwise it uses JX.FX directly. Either way JX.WX is added.
        /// </summary>
        protected override double EXX()
        {
            var num = JX.FX;
            if (num > HX.A)
            {
                return OUX(UX.KO, 10.204081632653061) + JX.WX;
            }
            return num + JX.WX;
        }

        protected override double KPX()
        {
            return UX.KO;
        }

        protected override double TXX()
        {
            return UX.QP;
        }

        protected override double XPX()
        {
            return UX.AH + this.NFX;
        }

        protected override double PPX()
        {
            return UX.PM;
        }

        public override void MKX(bool K)
        {
        }

        /// <summary>
        /// Reading this getter has a side effect: it copies HX.KO into GX.C before returning. It
        /// uses the same rule as EXX, applied to T and HX.
        /// </summary>
        protected override double MPX
        {
            get
            {
                GX.C = HX.KO;
                if (T.FX > HX.A)
                {
                    return OUX(HX.KO, 10.204081632653061) + T.WX;
                }
                return T.FX + T.WX;
            }
        }

        /// <summary>
        /// Sets BX.MX to 500 when C.RP is positive and to 0 otherwise, then copies it into E.LX.
        /// PKX calls this before handling a field change.
        /// </summary>
        protected override void UPX()
        {
            if (C.RP > 0)
            {
                BX.MX = 500.0;
            }
            else
            {
                BX.MX = 0.0;
            }
            this.E.LX = BX.MX;
        }

        /// <summary>
        /// Calls CPX before fetching the row, so that step runs even when the P428 row is missing
        /// and OPX returns early. IZP runs only when a row is present.
        /// </summary>
        protected override void OPX()
        {
            this.CPX();
            var xlp = this.A.BM.P428.Rows[base.V] as XLP;
            if (xlp == null)
            {
                return;
            }
            this.IZP();
            // Bracket limits and fixed base amounts: A and KX are the upper limits of the first
            // two brackets, and C and ZX are added in the second and third brackets.
            xlp.A = 31984;
            xlp.C = 3134;
            xlp.KX = 63969;
            xlp.ZX = 7548;
            bool yp = this.A.YP;
            if (yp)
            {
                var xqx = this.XQX;
            }
            var pqx = this.PQX;
            double num = 0;
            xlp.Z = T.FX;
            // The basic personal amount is multiplied by the factor pqx. The dependant amount is
            // taken as the smaller of OX.V and the maximum passed through OUX with pqx.
            xlp.QP = this.basicPersonalAmount * pqx;
            xlp.WP = OX.Q;
            num = OX.V;
            var num2 = OUX(this.dependantAmountMaximum, pqx);
            xlp.VP = ((num > num2) ? num2 : num);
            // In one branch JP is clamped down to OX.XX only if it exceeds that value and A.OM is
            // false. In the other branch JP is replaced by OX.XX whenever HHX rejects the pair.
            // The JZ block below follows the same pattern with OX.GX.
            if (WUX(xlp, MXM.Z(404370)))
            {
                if (xlp.JP > OX.XX)
                {
                    if (!this.A.OM)
                    {
                        xlp.JP = OX.XX;
                    }
                }
            }
            else
            {
                if (!HHX(xlp.JP, OX.XX))
                {
                    xlp.JP = OX.XX;
                }
            }
            if (WUX(xlp, MXM.Z(404389)))
            {
                if (xlp.JZ > OX.GX)
                {
                    if (!this.A.OM)
                    {
                        xlp.JZ = OX.GX;
                    }
                }
            }
            else
            {
                if (!HHX(xlp.JZ, OX.GX))
                {
                    xlp.JZ = OX.GX;
                }
            }

            // CZ comes from OX.CX when VBX() is under 18, from OX.AX when C.NP is positive, and is
            // 0 otherwise. The result is then passed through OUX with XQX.
            if (VBX() < 18)
            {
                xlp.CZ = OX.CX;
            }
            else if (C.NP > 0.0)
            {
                xlp.CZ = OX.AX;
            }
            else
            {
                xlp.CZ = 0.0;
            }
            xlp.CZ = OUX(xlp.CZ, this.XQX);

            if (xlp.AW() || !WUX(xlp.TP))
            {
                xlp.EZ = HC;
            }
            xlp.RM = OX.YP;
            xlp.LZ = C.ZP;
            xlp.AZ = C.OP;
            xlp.YZ = C.HP;
            xlp.VZ = C.JP;
            // Caps VZ at AN.P, which is 1000 as set in the constructor.
            if (xlp.VZ > AN.P)
            {
                xlp.VZ = AN.P;
            }
            xlp.XM = C.KZ;
            xlp.PM = GX.PX;
            xlp.BM = this.OUX(IX.N, (this.A.YP ? pqx : 1.0));
            xlp.YM = this.KHX(this.YFX.UserSchedule9, YFX.UserSchedule9.Line16Column);
            xlp.JM = this.KHX(this.YFX.UserSchedule9, YFX.UserSchedule9.Line17Column);

            // Caps KM at 500, the same amount UPX can assign.
            if (xlp.KM > 500)
            {
                xlp.KM = 500;
            }

            // Chooses the bracket from income Z. With A=31984, KX=63969 and Z=50000, the middle
            // branch applies: V = 50000 − 31984 = 18016 goes to OUX with 0.138, and C=3134 is
            // added. Exactly 31984 stays in the first branch, and exactly 63969 stays in the
            // middle one.
            if (xlp.Z <= xlp.A)
            {
                xlp.O = xlp.Z;
                xlp.U = xlp.O - xlp.B;
                xlp.S = OUX(xlp.U, 0.098);
                xlp.Q = xlp.S + xlp.R;
                xlp.KO = xlp.Q;
            }
            else if (xlp.Z <= xlp.KX && xlp.Z > xlp.A)
            {
                xlp.L = xlp.Z;
                xlp.V = xlp.L - xlp.A;
                xlp.N = OUX(xlp.V, 0.138);
                xlp.D = xlp.N + xlp.C;
                xlp.KO = xlp.D;
            }
            else
            {
                xlp.T = xlp.Z;
                xlp.XX = xlp.T - xlp.KX;
                xlp.PX = OUX(xlp.XX, 0.167);
                xlp.MX = xlp.PX + xlp.ZX;
                xlp.KO = xlp.MX;
            }
            // The pqx factor is applied either to the base IP here, when yp is false, or to the
            // capped spouse amount YP further down, when yp is true. It is never applied to both.
            if (!yp)
            {
                xlp.IP = this.OUX(this.spouseAmountBase, pqx);
            }
            else
            {
                xlp.IP = this.spouseAmountBase;
            }
            // The spouse amount is the base less C.VX, capped at spouseAmountMaximum. It is forced
            // to 0 when ZB is false or UUX is false.
            if (UUX)
            {
                xlp.GP = C.VX;
                xlp.LP = this.MUX(xlp.IP, xlp.GP);
                xlp.YP = ((xlp.LP > this.spouseAmountMaximum) ? this.spouseAmountMaximum : xlp.LP);
                if (yp)
                {
                    xlp.YP = this.OUX(xlp.YP, pqx);
                }
                if (!ZB)
                {
                    xlp.YP = 0.0;
                }
            }
            else
            {
                xlp.YP = xlp.GP = 0.0;
            }

            // Only one of the dependant and spouse amounts survives. YP is zeroed only when VP is
            // larger and C.NX exceeds C.YX; in every other case VP is zeroed. For example,
            // VP=5000, YP=3000 and C.NX ≤ C.YX keeps YP=3000 and drops VP.
            if (xlp.VP > xlp.YP && C.NX > C.YX)
            {
                xlp.YP = 0.0;
            }
            else
            {
                xlp.VP = 0.0;
            }

            // A negative XX.UX is added back before the 3% is taken. For example, ZP=40000 and
            // UX=−2000 give 42000 × 0.03 = 1260, which is below the 1678 cap, so UM=1260.
            num = N.ZP;
            if (XX.UX < 0.0)
            {
                num -= XX.UX;
            }
            num *= 0.03;
            xlp.UM = ((num < this.medicalExpenseCap) ? num : this.medicalExpenseCap);
            xlp.HM = C.UZ;
            xlp.SM = this.MUX(xlp.HM, xlp.UM);
            xlp.QM = xlp.SM + xlp.RM;
            // NP is reset and refilled from num3 only when the WUX check on BX fails. In that case
            // EP must be false or N.ZP must be at most KX.CX. In every case NP is then capped at
            // num3, and each unit is worth 100 in NZ.
            var num3 = this.YZP(true);
            if (!WUX(BX, MXM.Z(8603)))
            {
                xlp.NP = 0;
                if (!this.A.EP || (this.A.EP && N.ZP <= KX.CX))
                {
                    xlp.NP = num3;
                }
            }
            if (xlp.NP > num3)
            {
                xlp.NP = num3;
            }
            xlp.NZ = (double)xlp.NP * 100.0;
            // Builds the running totals in sequence. Each of GH, AH, YH, VH, JH, NH and IM
            // includes the one before it, so changing an early term changes every later total.
            num = xlp.QP;
            num += xlp.WP;
            num += xlp.YP;
            num += xlp.VP;
            xlp.GH = num;
            xlp.AH = xlp.LZ + xlp.AZ + xlp.YZ + C.UP;
            xlp.YH = ((xlp.GH + xlp.AH) + xlp.JP) + xlp.NZ;
            xlp.VH = xlp.YH + xlp.VZ + xlp.JZ;
            xlp.JH = ((xlp.VH + xlp.CZ) + xlp.EZ) + xlp.KM;
            xlp.NH = (((xlp.JH + xlp.XM) + xlp.PM) + xlp.IZ) + xlp.BM;
            xlp.IM = (xlp.NH + xlp.QM) + this.JFX;
            // The credit total IM and YM are taken at the lowest rate of 0.098, and JM at the top
            // rate of 0.167. The resulting TM is then set against the bracket tax plus XO.
            xlp.AM = OUX(xlp.IM, 0.098);
            xlp.VM = OUX(xlp.YM, 0.098);
            xlp.NM = OUX(xlp.JM, 0.167);
            xlp.DM = xlp.VM + xlp.NM;
            xlp.TM = xlp.AM + xlp.DM;
            xlp.ZO = xlp.XO + xlp.KO;
            xlp.OO = xlp.TM;
            xlp.CH = MUX(xlp.ZO, xlp.OO);
            xlp.RO = this.D.S;
            // WZP receives the same two rates that XXX and PXX return. RO and GO are both scaled
            // by 0.575. GO is read from T691 only when the ZHX check on another T691 value passes.
            xlp.HO = this.WZP(0.105, 0.0274, true);
            xlp.FO = OUX(xlp.RO, 0.575);
            xlp.QO = xlp.HO + xlp.FO;
            xlp.WO = this.MUX(xlp.CH, xlp.QO);
            if (this.ZHX(this.KHX(this.A.BM.T691, MXM.Z(6852))))
            {
                xlp.GO = this.KHX(this.A.BM.T691, MXM.Z(404894));
            }
            else
            {
                xlp.GO = 0.0;
            }
            xlp.AO = OUX(xlp.GO, 0.575);
            xlp.YO = xlp.WO + xlp.AO;
            // Surtax is 10% of the amount by which YO exceeds surtaxThreshold, which is 12500, and
            // it is added to YO to give NO.
            xlp.VO = OUX(MUX(xlp.YO, this.surtaxThreshold), 0.1);
            xlp.NO = xlp.YO + xlp.VO;
            // Sets CO in order. It is cleared when ZHX holds and UUX is false, which also raises
            // A.DB and empties RH when RH matches. It is replaced by a P428 lookup when EP is set,
            // and forced to 0 when YP is set. The last applicable rule wins.
            if (ZHX(xlp.CO))
            {
                if (!UUX)
                {
                    xlp.CO = 0.0;
                    if (RH.Equals(MXM.Z(14794)))
                    {
                        this.A.DB(GZZ.Z, LZZ.NotMarriedField, MXM.Z(16315), MXM.Z(29716));
                        RH = "";
                    }
                }
            }
            if (this.A.EP)
            {
                xlp.CO = UFX.AO(UFX.BM.P428, MXM.Z(22706));
            }
            if (this.A.YP)
            {
                xlp.CO = 0.0;
            }
            xlp.EO = MUX(xlp.NO, xlp.CO);
            // BX.A combines two differences, L and U. It later becomes xlp.RB, the base for
            // reducing SB.
            BX.S = MUX(this.QFX, AX.GP);
            BX.R = KX.EX;
            BX.Q = BX.S + BX.R;
            BX.W = KX.DX;
            BX.L = MUX(BX.Q, BX.W);
            BX.Z = this.MUX(N.OP, this.KWX);
            BX.M = N.N;
            BX.O = BX.Z + BX.M;
            BX.B = XX.N;
            BX.U = MUX(BX.O, BX.B);
            BX.A = BX.L + BX.U;
            // A.TM is called only when VBX() is under 19 and ZHX holds for neither C.NX nor HX.VP.
            if (VBX() < 19 && !ZHX(C.NX) && !ZHX(HX.VP))
            {
                this.A.TM(MXM.Z(16587), MXM.Z(404695), MXM.Z(13916));
            }

            if (WUX(xlp, MXM.Z(404695)))
            {
                // flag is true when either A.IP or A.YP is set, and it blocks the 350 amounts XB,
                // ZB and BB. ZB and HB also require SUX, and HB adds 250 when JBX() is at least
                // 65. BB requires ZHX on VP and OHX on ZB.
                var flag = this.A.IP || this.A.YP;
                if (!flag)
                {
                    xlp.XB = 350.0;
                }
                else
                {
                    xlp.XB = 0.0;
                }
                xlp.OB = (ZHX(C.LX) ? 250 : 0);
                if (this.SUX)
                {
                    if (this.WUX(AX, MXM.Z(404954)) | flag)
                    {
                        xlp.ZB = 0.0;
                    }
                    else
                    {
                        xlp.ZB = 350.0;
                    }
                    xlp.HB = ((this.JBX() >= 65) ? 250 : 0);
                }
                else
                {
                    xlp.ZB = 0.0;
                    xlp.HB = 0.0;
                }
                if (ZHX(xlp.VP))
                {
                    if (OHX(xlp.ZB))
                    {
                        if (!flag)
                        {
                            xlp.BB = 350.0;
                        }
                        else
                        {
                            xlp.BB = 0.0;
                        }
                    }
                    else
                    {
                        xlp.BB = 0.0;
                    }
                }
                else
                {
                    xlp.BB = 0.0;
                }
                xlp.PB = 0;
                // PB takes the SKX count only when it is non-negative, and YP forces it to 0. Each
                // counted dependant is worth 300, so two dependants give UB=600.
                var skx = this.SKX;
                if (skx >= 0)
                {
                    xlp.PB = skx;
                }
                else if (this.A.EP)
                {
                    xlp.PB = 0;
                }
                if (this.A.YP)
                {
                    xlp.PB = 0;
                }
                xlp.UB = (double)xlp.PB * 300.0;
                xlp.SB = ((((xlp.XB + xlp.OB) + xlp.ZB) + xlp.HB) + xlp.BB) + xlp.UB;
            }
            else
            {
                // When the WUX check fails, every reduction component and the total SB are cleared
                // together.
                xlp.XB = (xlp.OB = (xlp.ZB = (xlp.HB = (xlp.BB =
                    (xlp.UB = (xlp.SB = 0.0))))));
                xlp.PB = 0;
            }
            xlp.RB = BX.A;
            // Takes 5% of the amount BX.A yields after MUX with 18000, and sets that against SB.
            // The resulting YB is then set against NO to give JB.
            xlp.QB = 18000;
            xlp.WB = this.MUX(xlp.RB, xlp.QB);
            xlp.IB = this.OUX(xlp.WB, 0.05);
            xlp.YB = this.MUX(xlp.SB, xlp.IB);
            xlp.JB = this.MUX(xlp.EO, xlp.YB);
            xlp.EB = OX.DP;
            xlp.DB = xlp.JB;
            xlp.TB = this.MUX(xlp.DB, xlp.EB);
            // DIX receives TB before CB is subtracted. DB and TB are then recomputed with CB, so
            // only the second TB reaches XH.
            this.DIX(xlp.TB);
            xlp.CB = this.KHX(MXM.Z(5386), MXM.Z(404564));
            xlp.DB = this.MUX(xlp.JB, xlp.CB);
            xlp.TB = this.MUX(xlp.DB, xlp.EB);
            xlp.BH = xlp.KH + xlp.OH;
            // The sum of KH and OH is capped at 7000 before it is set against TB.
            if (xlp.BH > 7000.0)
            {
                xlp.BH = 7000.0;
            }
            xlp.XH = this.MUX(xlp.TB, xlp.BH);
            this.MGX();
            xlp.ZH = this.MUX(xlp.YB, xlp.NO);
            this.BQX();
        }

        /// <summary>
        /// Counts dependant rows where RP() is false and O has exactly 8 characters. Its first four
        /// characters are read as a year, and a non-numeric year makes Convert.ToInt32 throw. The
        /// year must satisfy 2020 − year ≤ 18, JP() must be true or Q empty, and B and U must not
        /// both match the FS5 values. For example, a year of 2002 gives 18 and is counted, while
        /// 2001 gives 19 and is not.
        /// </summary>
        protected override int SKX
        {
            get
            {
                var num = 0;
                var xo = this.A.NO(this.A.BM.FS5, MXM.Z(9201));
                var so = this.A.NO(this.A.BM.FS5, MXM.Z(9214));

                foreach (DataRow dataRow in this.A.BM.Dependant.Rows)
                {
                    var dependant = dataRow as VWP;
                    if (!dependant.RP())
                    {
                        if (dependant.O.Length == 8)
                        {
                            int dob = Convert.ToInt32(dependant.O.Substring(0, 4));
                            if (2020 - dob <= 18)
                            {
                                if (dependant.JP() || dependant.Q.Length == 0)
                                {
                                    if (!dependant.B.Equals(xo) ||
                                        !dependant.U.Equals(so))
                                    {
                                        num++;
                                    }
                                }
                            }
                        }
                    }
                }
                return num;
            }
        }

        /// <summary>
        /// For either of two keys it runs UPX and then passes a fixed key to base.PKX in place of
        /// K. Other keys go straight to base.PKX(K).
        /// </summary>
        public override bool PKX(string K, string P, int Z)
        {
            if (K == MXM.Z(6252) || K == MXM.Z(29325))
            {
                UPX();
                if (this.A.EP && P.Equals(MXM.Z(8603)))
                {
                    // A.VM is saved, set to true while the KZ.TM updates run, and then restored to
                    // its earlier value. When the BX check passes, HX.NP is cleared and a related
                    // value is set to 0.
                    var vm = this.A.VM;
                    this.A.VM = true;
                    if (this.WUX(BX, MXM.Z(8603)))
                    {
                        this.A.KZ.TM(MXM.Z(6252), MXM.Z(8603), MXM.Z(1005));
                        if (HX.NP != 0)
                        {
                            HX.NP = 0;
                        }
                        this.A.KZ.TM(MXM.Z(16587), MXM.Z(404978), 0);
                    }
                    else
                    {
                        this.A.KZ.TM(MXM.Z(6252), MXM.Z(8603), MXM.Z(5195));
                    }
                    this.A.VM = vm;
                }
                return base.PKX(MXM.Z(16587));
            }
            return base.PKX(K);
        }
    }
}
