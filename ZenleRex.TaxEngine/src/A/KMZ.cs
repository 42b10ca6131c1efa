/*
 * Builds a set of tax-form rows from base-class state, and supplies the rates, amounts and row
 * fields that the abstract members of WEZ ask for. PKX routes a form key either to
 * CalculateForm1231 and then OPX, or straight to UPX. OPX fills the P428 row: it picks one of
 * seven brackets, sums the credit lines, applies reductions, then calls CalculateTaxReduction,
 * MGX, UPX and BQX in that order. UPX fills the P479 row and the two employer rows, and calls
 * CalculateForm1014 along the way. Every row is fetched from a this.A.BM table at index this.V,
 * and intermediate results pass between methods through shared objects such as HX, BX and N. HE,
 * YE and VE gather validation messages, and OKX clears the fields these calculations write.
 */
namespace A
{
    using ZenleRex.TaxEngine;
    using static ZenleRex.TaxEngine.TaxDataRep;
    using System;
    using System.Collections.Specialized;
    using System.Data;

    public class KMZ : WEZ
    {
        /// <summary>
        /// Fixed amounts that OPX, CaregiverAmount and CalculateTaxReduction scale with base.OUX
        /// and a proration or bankruptcy factor; several of them are also returned directly by the
        /// overrides FPX, SPX, RPX and IPX.
        /// </summary>
        private static double BasicPersonalAmount = 10949.0;
        private static double SpouseAmountBase = 10314.0;
        private static double SpouseAmountMax = 9376.0;
        private static double DependantAmountBase = 10314.0;
        private static double DependantAmountMax = 9376.0;
        private static double AgeAmount = 4910.0;
        private static double AgeAmountThreshold = 36552.0;
        private static double CaregiverBase = 21007.0;
        private static double TaxReductionLimit = 34556.0;
        private static double TaxReductionAmount = 476.0;
        private static double TaxReductionThreshold = 21185.0;
        private static double TaxReductionRate = 0.0356;

        /// <summary>
        /// Seeds the parameter fields that the base class reads. OC is derived rather than typed
        /// in: XC + ZC = 8212 + 4791 = 13003, the same figure written to OX.EX. JN (4792) later
        /// caps the claim in CaregiverAmount, and AN.P (1000) caps form428.VZ in OPX.
        /// </summary>
        public KMZ(NTZ K, int P) : base(K, P)
        {
            GN.K = 1150.0;
            GN.P = 500.0;
            GN.Z = 0.0;
            GN.M = 0.75;
            GN.O = 0.0;
            GN.B = 100.0;
            GN.U = 0.5;
            GN.S = 75.0;
            GN.R = 550.0;
            GN.Q = 0.3333;
            GN.W = 300.0;
            OX.S = 0.15;
            this.JN = 4792.0;
            OX.AX = 8212.0;
            OX.YX = 4791.0;
            OX.VX = 2782.0;
            OX.EX = 13003.0;
            this.XC = 8212.0;
            this.ZC = 4791.0;
            this.MC = 2782.0;
            this.OC = this.XC + this.ZC;
            OX.VP = 2277.0;
            OX.JP = 100000000.0;
            AN.K = 4910.0;
            AN.P = 1000.0;
            YN.K = 0.0;
            YN.P = 0.0;
            YN.Z = 5000.0;
        }

        public override string KT
        {
            get
            {
                return MXM.Z(918);
            }
        }

        public override double BKX
        {
            get
            {
                return HX.PM;
            }
            set
            {
                HX.PM = value;
            }
        }

        protected override double BPX
        {
            get
            {
                return IKM.P;
            }
        }

        protected override double CXX()
        {
            return UFX.AO((DataTable)UFX.BM.P428, MXM.Z(4047));
        }

        protected override double DXX()
        {
            return UFX.AO((DataTable)UFX.BM.P428, MXM.Z(3849));
        }

        /// <summary>
        /// Equals the top-bracket rate that OPX applies above 220000.
        /// </summary>
        protected override double EKX
        {
            get
            {
                return 0.205;
            }
        }

        /// <summary>
        /// Takes one of two routes depending on whether JX.FX is above HX.A. Above it, the result
        /// is base.OUX of UX.TM with a fixed factor, plus JX.WX. At or below it, the result is
        /// JX.FX itself plus JX.WX.
        /// </summary>
        protected override double EXX()
        {
            double fX = JX.FX;
            if (fX > HX.A)
            {
                return base.OUX(UX.TM, 19.76284584980237) + JX.WX;
            }
            return fX + JX.WX;
        }

        protected override double FPX
        {
            get
            {
                return DependantAmountBase;
            }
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
                return AgeAmountThreshold;
            }
        }

        protected override double HXX
        {
            get
            {
                return HX.CZ;
            }
        }

        protected override double IKX
        {
            get
            {
                return 53.5;
            }
        }

        protected override double IPX
        {
            get
            {
                return CaregiverBase;
            }
        }

        protected override bool JE
        {
            get
            {
                return WUX(BX, MXM.Z(404427));
            }
        }

        protected override bool JPX
        {
            get
            {
                return false;
            }
        }

        protected override double KPX()
        {
            return UX.TM;
        }

        protected override double KXX
        {
            set
            {
                HX.KO = value;
            }
        }

        protected override string TE
        {
            get
            {
                return MXM.Z(404434);
            }
        }

        protected override double MXX
        {
            get
            {
                return HX.OH;
            }
        }

        /// <summary>
        /// Uses the same two-way rule as EXX, but reads T and HX.TM instead of JX and UX.TM.
        /// </summary>
        protected override double MPX
        {
            get
            {
                if (T.FX > HX.A)
                {
                    return base.OUX(HX.TM, 19.76284584980237) + T.WX;
                }
                return T.FX + T.WX;
            }
        }

        protected override double NXX
        {
            get
            {
                return HX.QH;
            }
        }

        protected override double OXX
        {
            get
            {
                return IX.S;
            }
        }

        protected override double PPX()
        {
            return UX.XM;
        }

        /// <summary>
        /// Matches the second argument that OPX passes to WZP when it computes form428.OO.
        /// </summary>
        protected override double PXX
        {
            get
            {
                return 0.0196;
            }
        }

        protected override double QKX()
        {
            return 0.0;
        }

        protected override double QPX
        {
            get
            {
                return HX.VP;
            }
        }

        /// <summary>
        /// Equals the lowest-bracket rate that OPX uses for form428.S and form428.GM.
        /// </summary>
        protected override double TKX
        {
            get
            {
                return 0.0506;
            }
        }

        protected override double TXX()
        {
            return UX.QP;
        }

        protected override double UXX
        {
            get
            {
                return HX.EZ;
            }
        }

        protected override double WPX
        {
            get
            {
                return 0.0;
            }
        }

        protected override double XE
        {
            get
            {
                return HX.EZ;
            }
        }

        protected override double XPX()
        {
            return UX.AH + NFX;
        }

        /// <summary>
        /// Matches the first argument that OPX passes to WZP when it computes form428.OO.
        /// </summary>
        protected override double XXX
        {
            get
            {
                return 0.12;
            }
        }

        protected override double ZE
        {
            get
            {
                if (this.A.EP)
                {
                    return UX.EZ;
                }
                return 0.0;
            }
        }

        protected override double ZPX()
        {
            return HX.JH;
        }

        protected override double ZXX
        {
            get
            {
                return HX.YO;
            }
        }

        /// <summary>
        /// Chooses a percentage by checking HX.Z against six ascending limits, then adds the result
        /// of base.ET(K); K itself only reaches the base call. The seven percentages are the
        /// bracket rates of OPX scaled by 100. If HX holds the limits that OPX writes (41725,
        /// 83451, 95812, and so on), then HX.Z = 90000 fails the first two tests, passes the third,
        /// and yields 10.5.
        /// </summary>
        protected override double ET(double K)
        {
            double baseRate = base.ET(K);
            double rate;
            if (HX.Z <= HX.A)
            {
                rate = 5.06;
            }
            else if (HX.Z <= HX.KX)
            {
                rate = 7.7;
            }
            else if (HX.Z <= HX.BX)
            {
                rate = 10.5;
            }
            else if (HX.Z <= HX.WX)
            {
                rate = 12.29;
            }
            else if (HX.Z <= HX.VX)
            {
                rate = 14.7;
            }
            else if (HX.Z <= HX.TX)
            {
                rate = 16.8;
            }
            else
            {
                rate = 20.5;
            }
            return rate + baseRate;
        }

        /// <summary>
        /// Writes the first key to BX.V only when K is true and neither A.IP nor A.YP is set. Any
        /// other combination writes the second key.
        /// </summary>
        public override void MKX(bool K)
        {
            if (K)
            {
                if (!this.A.IP)
                {
                    if (!this.A.YP)
                    {
                        BX.V = MXM.Z(1005);
                        return;
                    }
                }
            }
            BX.V = MXM.Z(5195);
        }

        /// <summary>
        /// The form key that triggers OPX runs CalculateForm1231 first, so the 1231 row and HX.MH
        /// are current when OPX begins. The five other listed keys all lead to UPX, and any
        /// remaining key goes to the base handler.
        /// </summary>
        public override bool PKX(string K)
        {
            if (K == MXM.Z(30105))
            {
                this.CalculateForm1231();
                this.OPX();
                return true;
            }
            if (K == MXM.Z(28957) || K == MXM.Z(28976) || K == MXM.Z(28942) || K == MXM.Z(8616) || K == MXM.Z(29896))
            {
                this.UPX();
                return true;
            }
            return base.PKX(K);
        }

        /// <summary>
        /// Applies the same rule as MKX, but the result goes to BX.N instead of BX.V.
        /// </summary>
        public override void XKX(bool K)
        {
            if (K)
            {
                if (!this.A.IP)
                {
                    if (!this.A.YP)
                    {
                        BX.N = MXM.Z(1005);
                        return;
                    }
                }
            }
            BX.N = MXM.Z(5195);
        }

        protected override double BXX
        {
            get
            {
                return GX.N;
            }
        }

        /// <summary>
        /// Adds a message only when the amount read through KHX passes ZHX and JHX is false.
        /// </summary>
        private void ValidateEmployer1(StringCollection K)
        {
            if (ZHX(base.KHX(MXM.Z(28957), MXM.Z(4791))))
            {
                if (!JHX)
                {
                    K.Add(YZZ.R(LZZ.T1014_1NeedSelEmpl, MXM.Z(404461)));
                }
            }
        }

        private void ValidateEmployer2(StringCollection K)
        {
            if (ZHX(base.KHX(MXM.Z(28976), MXM.Z(4791))))
            {
                if (!JHX)
                {
                    K.Add(YZZ.R(LZZ.T1014_1NeedSelEmpl, MXM.Z(404476)));
                }
            }
        }

        /// <summary>
        /// Checks the P479 fields in pairs. Each of NX and DX requires its int partner (PB, ZB) to
        /// have exactly nine characters when converted to a string, so 12345678 fails on length. A
        /// partner that is greater than zero while its amount fails OHX produces the same message
        /// with its two keys in reverse order.
        /// </summary>
        private void ValidateForm479(StringCollection K)
        {
            if (QHX(BX.MP, BX.ZP))
            {
                K.Add(YZZ.S(LZZ.ERROR_56));
            }
            if (ZHX(BX.BP) && ZHX(BX.HP))
            {
                K.Add(YZZ.S(LZZ.L6055_L6063));
            }
            if (ZHX(BX.NX))
            {
                if (BX.IY() || BX.PB.ToString().Length != 9)
                {
                    K.Add(YZZ.Q(LZZ.BC479_F6049X_Error, MXM.Z(404491), MXM.Z(404502)));
                }
            }
            if (!BX.IY() && BX.PB > 0)
            {
                if (base.OHX(BX.NX))
                {
                    K.Add(YZZ.Q(LZZ.BC479_F6049X_Error, MXM.Z(404502), MXM.Z(404491)));
                }
            }
            if (ZHX(BX.DX))
            {
                if (BX.LY() || BX.ZB.ToString().Length != 9)
                {
                    K.Add(YZZ.Q(LZZ.BC479_F6049X_Error, MXM.Z(404513), MXM.Z(404524)));
                }
            }
            if (!BX.LY())
            {
                if (BX.ZB > 0 && base.OHX(BX.DX))
                {
                    K.Add(YZZ.Q(LZZ.BC479_F6049X_Error, MXM.Z(404524), MXM.Z(404513)));
                }
            }
        }

        /// <summary>
        /// Validates only the single form named by K. Any key other than the three handled here
        /// returns an empty collection.
        /// </summary>
        protected override StringCollection HE(string K)
        {
            StringCollection errors = new StringCollection();
            if (!(K == MXM.Z(404535)))
            {
                if (!(K == MXM.Z(28957)))
                {
                    if (K == MXM.Z(28976))
                    {
                        this.ValidateEmployer2(errors);
                    }
                }
                else
                {
                    this.ValidateEmployer1(errors);
                }
            }
            else
            {
                this.ValidateForm479(errors);
            }
            return errors;
        }

        /// <summary>
        /// K is the bankrupt flag, P is the bankruptcy factor and Z is the proration. Without
        /// bankruptcy, IPX is multiplied by Z only when ZQX is true. With bankruptcy, IPX is used
        /// unscaled here. The claim is then reduced by KX.CX, capped at JN (4792), reduced by HX.YP
        /// and finally scaled by P. The result is 0 when UUX is false or when the row field fails
        /// OHX.
        /// </summary>
        private double CaregiverAmount(bool K, double P, double Z)
        {
            // The row is read before the early exits and is not checked for null before fs5.B is
            // used.
            HIP fs5 = this.A.BM.FS5.Rows[this.V] as HIP;
            if (!this.UUX)
            {
                return 0.0;
            }
            if (base.OHX(fs5.B))
            {
                return 0.0;
            }
            double amount = !K ? base.OUX(this.IPX, (!this.ZQX) ? 1.0 : Z) : this.IPX;
            double claim = base.MUX(amount, KX.CX);
            if (claim > this.JN)
            {
                claim = this.JN;
            }
            return base.OUX(base.MUX(claim, HX.YP), P);
        }

        /// <summary>
        /// The reduction applies only while N.OP is below 34556. In that case EO (476 prorated) is
        /// lowered by 3.56% of whatever N.OP exceeds the prorated threshold by, as computed through
        /// MUX and OUX. At 34556 or above, all five reduction fields are set to zero.
        /// </summary>
        private void CalculateTaxReduction(XLP K)
        {
            K.VO = base.MUX(K.AO, K.YO);
            K.ZB = base.OUX(TaxReductionThreshold, this.PQX);
            if (N.OP < TaxReductionLimit)
            {
                K.EO = base.OUX(TaxReductionAmount, this.PQX);
                K.XB = N.OP;
                K.BB = base.MUX(K.XB, K.ZB);
                K.SB = base.OUX(K.BB, TaxReductionRate);
                K.RB = base.MUX(K.EO, K.SB);
            }
            else
            {
                K.SB = (K.RB = (K.BB = (K.XB = (K.EO = 0.0))));
            }
            // Half of D.N is taken off at this step, after the reduction RB has been applied.
            K.WB = D.N * 0.5;
            K.QB = base.MUX(K.VO, K.RB);
            K.IB = base.MUX(K.QB, K.WB);
            K.DB = OX.DP;
            K.EB = base.MUX(K.IB, K.DB);
            // The combined amount is capped at 2000, so TB = 1500 and KH = 800 give XH = 2000
            // instead of 2300.
            K.XH = K.TB + K.KH;
            if (K.XH > 2000.0)
            {
                K.XH = 2000.0;
            }
            K.ZH = base.MUX(K.EB, K.XH);
            // CalculateForm1231 runs just before the last step, which reads K.MH.
            this.CalculateForm1231();
            K.OH = base.MUX(K.ZH, K.MH);
        }

        /// <summary>
        /// Returns true as soon as any of the three BX text fields is non-empty, AX.IX equals 1, or
        /// the AX flag is set. Only when none of these hold does it fall back to A.IP.
        /// </summary>
        private bool SpouseIncomeExcluded
        {
            get
            {
                if (XHX(BX, MXM.Z(3951)).Length == 0)
                {
                    if (XHX(BX, MXM.Z(3962)).Length == 0)
                    {
                        if (XHX(BX, MXM.Z(3973)).Length == 0)
                        {
                            if (AX.IX != 1)
                            {
                                if (!WUX(AX, MXM.Z(14645)))
                                {
                                    return this.A.IP;
                                }
                            }
                        }
                    }
                }
                return true;
            }
        }

        /// <summary>
        /// Each of four flags turns on a fixed amount. The first two (1000 + 1000) form U, and the
        /// other two (2000 + 2500) form N, so with all four set U = 2000 and N = 4500. The result
        /// ends up in BX.OP.
        /// </summary>
        private void CalculateForm1014()
        {
            QWP training = this.A.BM.BCT1014.Rows[this.V] as QWP;
            if (training == null)
            {
                return;
            }
            if (WUX(training, MXM.Z(404594)))
            {
                training.Z = 1000.0;
            }
            else
            {
                training.Z = 0.0;
            }
            if (WUX(training, MXM.Z(404607)))
            {
                training.O = 1000.0;
            }
            else
            {
                training.O = 0.0;
            }
            training.U = training.Z + training.O;
            if (WUX(training, MXM.Z(404620)))
            {
                training.R = 2000.0;
            }
            else
            {
                training.R = 0.0;
            }
            if (WUX(training, MXM.Z(404633)))
            {
                training.V = 2500.0;
            }
            else
            {
                training.V = 0.0;
            }
            training.N = training.R + training.V;
            // Eligibility controls only whether U and N feed ZX and therefore the half taken at
            // PX. The total SX always adds U and N, whether or not the claim is eligible.
            bool eligible = ZHX(C.NP) || (!training.WP() && WUX(training.C));
            if (eligible)
            {
                training.T = training.U;
            }
            else
            {
                training.T = 0.0;
            }
            if (eligible)
            {
                training.KX = training.N;
            }
            else
            {
                training.KX = 0.0;
            }
            training.ZX = training.T + training.KX + training.XX;
            training.PX = base.OUX(training.ZX, 0.5);
            training.BX = training.U;
            training.HX = training.N;
            training.UX = training.PX;
            training.SX = training.BX + training.HX + training.UX;
            BX.OP = training.SX;
        }

        /// <summary>
        /// Appends to the base list the employer and P479 checks, followed by a three-way check on
        /// two answers. The first answer must be one of two keys. If it is the first key, the
        /// second answer must also be one of the two. If it is the second key, the second answer
        /// must not be the first key.
        /// </summary>
        protected override StringCollection YE
        {
            get
            {
                StringCollection errors = base.YE;
                this.ValidateEmployer1(errors);
                this.ValidateEmployer2(errors);
                this.ValidateForm479(errors);
                string firstAnswer = XHX(MXM.Z(923), MXM.Z(940));
                string secondAnswer = XHX(MXM.Z(923), MXM.Z(990));
                if (!firstAnswer.Equals(MXM.Z(522)) && !firstAnswer.Equals(MXM.Z(599)))
                {
                    errors.Add(YZZ.S(LZZ.BC_NT_Tlicho_Empty));
                }
                else if (firstAnswer.Equals(MXM.Z(522)) && !secondAnswer.Equals(MXM.Z(522)) && !secondAnswer.Equals(MXM.Z(599)))
                {
                    errors.Add(YZZ.S(LZZ.BC_Tlicho2_Error1));
                }
                else
                {
                    if (firstAnswer.Equals(MXM.Z(599)) && secondAnswer.Equals(MXM.Z(522)))
                    {
                        errors.Add(YZZ.S(LZZ.BC_Tlicho2_Error2));
                    }
                }
                if (HX.JM > base.KHX(MXM.Z(5553), MXM.Z(5595)))
                {
                    errors.Add(YZZ.R(LZZ.F5898F340, MXM.Z(28920)));
                }
                // When flag is true, the HX.JM/XX.EX check that follows adds no message.
                bool flag = this.UUX && !KX.DB() && KX.PP.Equals(MXM.Z(771));
                if (ZHX(HX.JM) && base.OHX(XX.EX) && !flag)
                {
                    errors.Add(YZZ.R(LZZ.F5898F141, MXM.Z(28920)));
                }
                this.FZP(errors);
                return errors;
            }
        }

        /// <summary>
        /// Both branches fire on the same BX condition. When A.EP is set, the message is suppressed
        /// if the KZ value already starts with the key that BX.N is compared against.
        /// </summary>
        protected override StringCollection VE
        {
            get
            {
                StringCollection errors = new StringCollection();
                if (this.A.EP)
                {
                    if (BX.UH() || (!BX.N.Equals(MXM.Z(1005))))
                    {
                        if (!this.A.KZ.NO(MXM.Z(6252), MXM.Z(404427), 0).StartsWith(MXM.Z(1005)))
                        {
                            errors.Add(YZZ.S(LZZ.BCNoSaleTaxCheck));
                        }
                    }
                }
                if (!this.A.EP)
                {
                    if (BX.UH() || (!BX.N.Equals(MXM.Z(1005))))
                    {
                        errors.Add(YZZ.S(LZZ.BCNoSaleTaxCheck));
                    }
                }
                return errors;
            }
        }

        /// <summary>
        /// Clears the HX and BX fields written elsewhere in this class. Setting BKX also resets
        /// HX.PM. When the PS2 row is missing, the method returns before the row fields are cleared
        /// and before CFX runs.
        /// </summary>
        public override void OKX()
        {
            HX.OZ = (HX.DP = (HX.EP = (HX.TP = "")));
            HX.TB = (HX.KH = (HX.JM = 0.0));
            BX.NX = (BX.DX = (BX.EX = (BX.ZP = (BX.MP = (BX.AP = (BX.FZ = 0.0))))));
            BX.C = (BX.D = (BX.E = (BX.T = "")));
            BX.XB = (BX.PB = (BX.ZB = 0));
            this.BKX = 0.0;
            ILP row = this.A.BM.PS2.Rows[this.V] as ILP;
            if (row == null)
            {
                return;
            }
            row.Z = (row.M = (row.O = (row.B = (row.S = (row.Q = 0.0)))));
            row.U = (row.W = (row.L = 0.0));
            this.CFX();
        }

        protected override void OPX()
        {
            // Scratch value that is reused for the spouse, dependant, HM and QO steps in turn.
            double amount = 0.0;
            XLP form428 = this.A.BM.P428.Rows[this.V] as XLP;
            if (form428 == null)
            {
                return;
            }
            this.IZP();
            // The first six values are bracket upper limits. The next six are fixed amounts added
            // to each bracket's product in the tests that follow.
            form428.A = 41725.0;
            form428.KX = 83451.0;
            form428.BX = 95812.0;
            form428.WX = 116344.0;
            form428.VX = 157748.0;
            form428.TX = 220000.0;
            form428.C = 2111.0;
            form428.ZX = 5324.0;
            form428.SX = 6622.0;
            form428.LX = 9145.0;
            form428.CX = 15231.0;
            form428.PP = 25689.0;
            // Set to XQX only under bankruptcy; it then scales the caregiver amount through
            // CaregiverAmount.
            bool bankrupt = this.A.YP;
            double bankruptcyFactor = 1.0;
            if (bankrupt)
            {
                bankruptcyFactor = this.XQX;
            }
            double proration = this.PQX;
            form428.QP = base.OUX(BasicPersonalAmount, proration);
            form428.Z = base.KHX(MXM.Z(6700), MXM.Z(10525));
            // Exactly one branch runs, and it writes only its own lines plus TM. For example, Z =
            // 50000 is above 41725 and at most 83451, so V = 50000 − 41725 = 8275, N =
            // base.OUX(8275, 0.077), and TM = N + 2111. The first branch differs from the others:
            // it subtracts the row's own B and adds its own R, both of which this method leaves
            // unchanged.
            if (form428.Z <= form428.A)
            {
                form428.O = form428.Z;
                form428.U = form428.O - form428.B;
                form428.S = base.OUX(form428.U, 0.0506);
                form428.Q = form428.S + form428.R;
                form428.TM = form428.Q;
            }
            else if (form428.Z <= form428.KX)
            {
                form428.L = form428.Z;
                form428.V = form428.L - form428.A;
                form428.N = base.OUX(form428.V, 0.077);
                form428.D = form428.N + form428.C;
                form428.TM = form428.D;
            }
            else if (form428.Z <= form428.BX)
            {
                form428.T = form428.Z;
                form428.XX = form428.T - form428.KX;
                form428.PX = base.OUX(form428.XX, 0.105);
                form428.MX = form428.PX + form428.ZX;
                form428.TM = form428.MX;
            }
            else if (form428.Z <= form428.WX)
            {
                form428.OX = form428.Z;
                form428.HX = form428.OX - form428.BX;
                form428.UX = base.OUX(form428.HX, 0.1229);
                form428.RX = form428.UX + form428.SX;
                form428.TM = form428.RX;
            }
            else if (form428.Z <= form428.VX)
            {
                form428.QX = form428.Z;
                form428.IX = form428.QX - form428.WX;
                form428.GX = base.OUX(form428.IX, 0.147);
                form428.AX = form428.GX + form428.LX;
                form428.TM = form428.AX;
            }
            else if (form428.Z <= form428.TX)
            {
                form428.YX = form428.Z;
                form428.JX = form428.YX - form428.VX;
                form428.NX = base.OUX(form428.JX, 0.168);
                form428.DX = form428.NX + form428.CX;
                form428.TM = form428.DX;
            }
            else
            {
                form428.EX = form428.Z;
                form428.KP = form428.EX - form428.TX;
                form428.XP = base.OUX(form428.KP, 0.205);
                form428.ZP = form428.XP + form428.PP;
                form428.TM = form428.ZP;
            }
            form428.WP = OX.Q;
            // Without bankruptcy the spouse base is prorated before the cap. With bankruptcy the
            // base is used as is, and YP is prorated after the cap instead.
            if (!bankrupt)
            {
                form428.IP = base.OUX(SpouseAmountBase, proration);
            }
            else
            {
                form428.IP = SpouseAmountBase;
            }
            if (this.UUX)
            {
                form428.GP = C.VX;
                amount = base.MUX(form428.IP, form428.GP);
                // Caps the result at 9376, so an amount of 10000 becomes 9376.
                form428.YP = ((amount > SpouseAmountMax) ? SpouseAmountMax : amount);
                if (bankrupt)
                {
                    form428.YP = base.OUX(form428.YP, proration);
                }
                if (!this.ZB)
                {
                    form428.YP = 0.0;
                }
            }
            else
            {
                form428.YP = (form428.GP = 0.0);
            }
            // The dependant amount is capped at the prorated maximum. After that only one of VP
            // and YP is kept: VP becomes 0 when it is not larger than YP or when C.NX does not
            // exceed C.YX; otherwise YP becomes 0.
            amount = OX.V;
            double dependantMax = base.OUX(DependantAmountMax, proration);
            form428.VP = ((amount > dependantMax) ? dependantMax : amount);
            if (form428.VP <= form428.YP || C.NX <= C.YX)
            {
                form428.VP = 0.0;
            }
            else
            {
                form428.YP = 0.0;
            }
            form428.LZ = C.ZP;
            form428.AZ = C.OP;
            form428.YZ = C.HP;
            form428.VZ = C.JP;
            form428.MZ = C.YP;
            if (form428.VZ > AN.P)
            {
                form428.VZ = AN.P;
            }
            double caregiver = this.CaregiverAmount(bankrupt, bankruptcyFactor, proration);
            // When the row flag is not set, JZ is overwritten with OX.GX plus the caregiver amount
            // unless HHX reports a match. When the flag is set, JZ is only lowered to that figure,
            // and not at all when A.OM is true.
            if (!WUX(form428, MXM.Z(404389)))
            {
                if (!HHX(form428.JZ, OX.GX + caregiver))
                {
                    form428.JZ = OX.GX + caregiver;
                }
            }
            else
            {
                if (form428.JZ > OX.GX + caregiver && !this.A.OM)
                {
                    form428.JZ = OX.GX + caregiver;
                }
            }
            // Under 18 the amount comes from OX.CX. At 18 or older it is OX.AX (8212 from the
            // constructor) when C.NP is positive, otherwise 0. Either way it is scaled by XQX, not
            // by the bankruptcy-only factor.
            if (this.VBX() < 18)
            {
                form428.CZ = OX.CX;
            }
            else
            {
                if (C.NP > 0.0)
                {
                    form428.CZ = OX.AX;
                }
                else
                {
                    form428.CZ = 0.0;
                }
            }
            form428.CZ = base.OUX(form428.CZ, this.XQX);
            // EZ is overwritten only in this case; otherwise it keeps its earlier value.
            if (form428.AW() || !WUX(form428.TP))
            {
                form428.EZ = this.HC;
            }
            form428.KM = C.KZ;
            form428.XM = GX.PX;
            form428.OM = base.OUX(IX.N, (!this.A.YP) ? 1.0 : proration);
            form428.BM = C.UZ;
            // A negative XX.UX adds its size to N.ZP before the 3% is taken, and the result is
            // capped at OX.VP (2277). For example, ZP = 50000 and UX = −2000 give 52000 × 0.03 =
            // 1560, while ZP = 100000 gives 3000, which is capped to 2277.
            amount = N.ZP;
            if (XX.UX < 0.0)
            {
                amount -= XX.UX;
            }
            amount *= 0.03;
            form428.HM = ((amount > OX.VP) ? OX.VP : amount);
            form428.UM = base.MUX(form428.BM, form428.HM);
            form428.SM = OX.YP;
            form428.RM = form428.UM + form428.SM;
            // The credit lines are summed in stages, and the full total QM is multiplied through
            // OUX by the lowest rate, 0.0506, to get GM.
            form428.GH = form428.QP + form428.WP + form428.YP + form428.VP + form428.JZ;
            form428.AH = form428.LZ + form428.AZ + form428.YZ + C.UP + C.RP + C.QP + form428.MZ;
            form428.YH = form428.GH + form428.AH;
            form428.VH = form428.YH + form428.VZ;
            form428.JH = form428.VH + form428.CZ + form428.EZ;
            form428.NH = form428.JH + form428.KM + form428.XM + form428.IZ + form428.OM;
            form428.QM = form428.NH + form428.RM + this.JFX;
            form428.GM = base.OUX(form428.QM, 0.0506);
            // The schedule amount is split three ways. Up to 200 goes to M at 0.0506. From the
            // rest (O), the part R, capped at S, goes at 0.205, and what remains goes at 0.168.
            // For example, WX = 1000 gives M = 200 and O = 800.
            ALP extension = this.A.BM.PWS_EXT.Rows[this.V] as ALP;
            AJP schedule9 = this.A.BM.UserSchedule9.Rows[this.V] as AJP;
            extension.Z = (extension.M = schedule9.WX);
            if (extension.M > 200.0)
            {
                extension.M = 200.0;
            }
            extension.O = extension.Z - extension.M;
            extension.B = this.T.FX;
            extension.U = 220000.0;
            extension.S = base.MUX(extension.B, extension.U);
            extension.R = extension.O;
            if (extension.R > extension.S)
            {
                extension.R = extension.S;
            }
            extension.Q = base.OUX(extension.R, 0.205);
            extension.W = extension.O;
            extension.L = extension.R;
            extension.A = base.MUX(extension.W, extension.L);
            extension.V = base.OUX(extension.A, 0.168);
            extension.N = extension.M;
            extension.C = base.OUX(extension.N, 0.0506);
            extension.D = extension.Q + extension.V + extension.C;
            form428.NM = extension.D;
            form428.WM = form428.GM + form428.NM;
            form428.CM = base.OUX(form428.JM, 0.25);
            form428.DM = form428.WM + form428.CM;
            form428.XO = form428.TM + form428.KO;
            form428.ZO = form428.DM;
            // These two rates are the same values returned by XXX and PXX.
            form428.OO = this.WZP(0.12, 0.0196, true);
            form428.BO = D.S;
            form428.SO = base.OUX(form428.BO, 0.337);
            form428.BH = form428.TM - form428.ZO - form428.OO;
            form428.HH = C.M - C.RM - D.B;
            form428.PH = D.U;
            // HO is computed only when HH is positive, which also avoids dividing by zero. For
            // example, BH = 1000, HH = 4000 and PH = 200 give 1000 / 4000 × 200 = 50.
            if (form428.HH > 0.0)
            {
                form428.HO = form428.BH / form428.HH * form428.PH;
            }
            else
            {
                form428.HO = 0.0;
            }
            form428.FO = form428.ZO + form428.OO + form428.HO + form428.SO;
            // The difference is floored at 0 before it is stored in QO.
            amount = form428.XO - form428.FO;
            form428.QO = ((amount > 0.0) ? amount : 0.0);
            if (ZHX(base.KHX(this.A.BM.T691, MXM.Z(6852))))
            {
                form428.IO = base.MUX(base.KHX(this.A.BM.T691, MXM.Z(404546)), base.KHX(this.A.BM.T691, MXM.Z(404555)));
            }
            else
            {
                form428.IO = 0.0;
            }
            form428.WO = base.OUX(form428.IO, 0.337);
            form428.AO = form428.QO + form428.WO;
            // DIX receives QO before YO is read and before CalculateTaxReduction, which starts
            // from AO and YO.
            this.DIX(form428.QO);
            form428.YO = base.KHX(this.A.BM.T2209, MXM.Z(404564));
            this.CalculateTaxReduction(form428);
            // UPX runs after the P428 row is complete, so the credit calculation sees this pass's
            // values.
            this.MGX();
            this.UPX();
            this.BQX();
        }

        /// <summary>
        /// M is 20% of Z, so Z = 500 gives M = 100. R is U capped at HX.ZH. Q is reset to R when
        /// the row flag is not set, or when Q exceeds R and A.OM is false. The final Q is published
        /// to HX.MH for CalculateTaxReduction.
        /// </summary>
        private void CalculateForm1231()
        {
            BYP form1231 = this.A.BM.T1231.Rows[this.V] as BYP;
            if (form1231 == null)
            {
                return;
            }
            form1231.M = form1231.Z * 0.2;
            form1231.O = form1231.M;
            form1231.U = form1231.O + form1231.B;
            form1231.S = HX.ZH;
            form1231.R = form1231.U;
            if (form1231.R > form1231.S)
            {
                form1231.R = form1231.S;
            }
            if (!WUX(form1231, MXM.Z(404648)) || (form1231.Q > form1231.R && !this.A.OM))
            {
                // A.VM is forced to true only while Q is written, and its previous value is then
                // restored.
                bool vM = this.A.VM;
                this.A.VM = true;
                form1231.Q = form1231.R;
                this.A.VM = vM;
            }
            HX.MH = form1231.Q;
            form1231.L = form1231.U;
            form1231.A = form1231.Q;
            form1231.V = base.MUX(form1231.L, form1231.A);
            form1231.E = form1231.N + form1231.C + form1231.D;
            // Unless A.OM is set, the three lines are cleared together whenever their sum E
            // exceeds V, so T is then computed from E = N + C + D as they stood before the
            // clearing.
            if (!this.A.OM && form1231.E > form1231.V)
            {
                form1231.N = (form1231.C = (form1231.D = 0.0));
            }
            form1231.T = base.MUX(form1231.V, form1231.E);
        }

        /// <summary>
        /// Fills the P479 row and the two employer rows. It returns early only when the P479 row is
        /// missing; the employer rows are used later without a null check.
        /// </summary>
        protected override void UPX()
        {
            ZLP form479 = this.A.BM.P479.Rows[this.V] as ZLP;
            WWP employer1 = this.A.BM.BCT1014_1.Rows[this.V] as WWP;
            IWP employer2 = this.A.BM.BCT1014_2.Rows[this.V] as IWP;
            if (form479 == null)
            {
                return;
            }
            form479.MX = base.MUX(N.ZP, this.KWX);
            bool spouseExcluded;
            // The five spouse lines are zeroed when SpouseIncomeExcluded holds or AX.IX is
            // non-zero. Otherwise they are built from QFX, AX.GP and the KX fields.
            if (this.SpouseIncomeExcluded)
            {
                spouseExcluded = true;
                form479.S = (form479.R = (form479.Q = (form479.W = (form479.L = 0.0))));
            }
            else
            {
                if (AX.IX != 0)
                {
                    spouseExcluded = true;
                    form479.S = (form479.R = (form479.Q = (form479.W = (form479.L = 0.0))));
                }
                else
                {
                    spouseExcluded = false;
                    form479.S = base.MUX(this.QFX, AX.GP);
                    form479.R = KX.EX + KX.KP;
                    form479.Q = form479.S + form479.R;
                    form479.W = KX.DX + KX.TX;
                    form479.L = base.MUX(form479.Q, form479.W);
                }
            }
            form479.Z = base.MUX(N.OP, this.KWX);
            form479.M = N.N + N.CX;
            form479.O = form479.Z + form479.M;
            form479.B = XX.N + XX.OX;
            form479.U = base.MUX(form479.O, form479.B);
            form479.SX = form479.L + form479.U;
            // The base amount is 18000 with a 75 addition when UUX holds and the spouse is
            // included; in every other case it is 15000 with no addition. FX is SX reduced by that
            // base through MUX.
            if (this.UUX && !spouseExcluded)
            {
                form479.RX = 18000.0;
                form479.WX = 75.0;
            }
            else
            {
                if (!this.UUX)
                {
                    if (form479.UH() || form479.N.Equals(""))
                    {
                        form479.N = MXM.Z(1005);
                    }
                }
                form479.WX = 0.0;
                form479.RX = 15000.0;
            }
            form479.FX = base.MUX(form479.SX, form479.RX);
            try
            {
                // When A.IP or A.YP is set and N holds the first key, N is switched to the second
                // key and one message is posted for each flag that is set.
                if (this.A.IP || this.A.YP)
                {
                    if (!form479.UH() && form479.N.Equals(MXM.Z(1005)))
                    {
                        form479.N = MXM.Z(5195);
                        if (this.A.IP)
                        {
                            this.A.DB(GZZ.Z, LZZ.DeceasedNoCredits, MXM.Z(28931), MXM.Z(404571));
                        }
                        if (this.A.YP)
                        {
                            this.A.DB(GZZ.Z, LZZ.BankruptNoCredits, MXM.Z(28931), MXM.Z(404571));
                        }
                    }
                }
                if (this.A.EP && (!form479.UH()) && form479.N.Equals(MXM.Z(1005)))
                {
                    this.A.KZ.TM(MXM.Z(6252), MXM.Z(404427), 0, MXM.Z(5195));
                }
                bool granted = false;
                // The credit needs the matching key in V (when UH holds and BH does not) or in N
                // (when UH does not hold). The age must be at least 14, and also at least 19
                // unless UUX holds. So a 17-year-old qualifies with UUX, a 17-year-old without it
                // does not, and a 13-year-old never does.
                if ((form479.UH() && (!form479.BH()) && form479.V.Equals(MXM.Z(1005))) || (!form479.UH() && form479.N.Equals(MXM.Z(1005))))
                {
                    int age = this.VBX();
                    if ((age >= 19 || this.UUX) && age >= 14)
                    {
                        form479.QX = 75.0;
                        form479.AX = base.OUX(form479.FX, 0.02);
                        granted = true;
                    }
                }
                // Zeroing WX here also removes the 75 set for the UUX case, so a claim that is not
                // granted carries no amounts.
                if (!granted)
                {
                    form479.WX = (form479.QX = (form479.AX = 0.0));
                }
            }
            catch (Exception)
            {
                form479.WX = (form479.QX = (form479.AX = 0.0));
            }
            form479.IX = form479.QX + form479.WX;
            // The credit is floored at 0, so AX larger than IX gives JX = 0.
            double credit = form479.IX - form479.AX;
            form479.JX = ((credit > 0.0) ? credit : 0.0);
            form479.MX = this.WXP();
            form479.OX = base.OUX(form479.MX, 0.1);
            form479.LP = form479.JX + form479.OX;
            form479.XP = form479.NX + form479.DX + form479.EX;
            // The sum of the three lines is capped at 120000.
            if (form479.XP > 120000.0)
            {
                form479.XP = 120000.0;
            }
            // CalculateForm1014 updates BX.OP before the employer totals and QP are summed.
            this.CalculateForm1014();
            // Each employer total is written both to its own row field B and to the P479 line, so
            // the two always match.
            form479.BP = (employer1.B = employer1.Z + employer1.M + employer1.O);
            form479.HP = (employer2.B = employer2.Z + employer2.M + employer2.O);
            form479.QP = form479.HP + form479.OP + form479.BP;
            form479.WP = form479.LP + form479.XP + form479.ZP + form479.QP;
            this.E.LX = form479.WP;
        }
    }
}
