/*
 * Supplies one jurisdiction's figures and rules to the WEZ calculation. The constructor and the
 * static fields load fixed amounts and rates, and the overridden properties hand the base class
 * either constants or values read from HX, UX and schedule rows. OPX is the main pass: it fills
 * the XLP row of P428 step by step, calls ComputeAdditionalTax, which writes HX.ZO, and then runs
 * ComputeTaxReductions twice, which reruns the education pass UPX on the SK479A row each time. NPX
 * fills the PS2 row through CopySpouseAmounts and ComputeSpouseTransfer, and PKX routes named
 * commands to OPX, UPX or the base handler.
 */
using System;
using ZenleRex.Globalization;
using ZenleRex.TaxEngine;
using ZenleRex.TaxEngine.TaxData;
using System.Collections.Specialized;
using System.Data;
using StructsX = ZenleRex.TaxEngine.StaticGlobals.StructsX;
using System.Xml.XPath;
using static ZenleRex.TaxEngine.TaxDataRep;
using ZenleRex.TaxEngine.vb;
using ZenleRex.TaxEngine.FormCIS;


namespace A
{
    /// <summary>
    /// <see cref="TLD" />
    /// </summary>
    public class UEZ : WEZ
    {
        // begin state constants
        private static double BasicAmount = 16065.0;
        /// <summary>
        /// These amounts feed OPX and ComputeSpouseTransfer here and, through SPX, RPX, FPX, WPX
        /// and IPX, the base class. EligibleDependantMax and SpouseAmountMax hold the same value as
        /// BasicAmount.
        /// </summary>
        private static double AgeAmount = 4894.0;
        private static double AgeAmountThreshold = 36430.0;
        private static double EligibleDependantBase = 17672;
        private static double EligibleDependantMax = 16065.0;
        private static double SpouseAmountMax = 16065.0;
        private static double SpouseBaseAmount = 17672.0;
        private static double DependantIncomeThreshold = 16179;
        /// <summary>
        /// Multiplied by the counted children in OPX: two children give 2 × 6094 = 12188 before OUX
        /// applies the rate.
        /// </summary>
        private static double ChildAmount = 6094.0;
        /// <summary>
        /// Besides the senior supplement in OPX, this is the upper limit ComputeSpouseTransfer
        /// checks K.E against.
        /// </summary>
        private static double SeniorSupplementAmount = 1292.0;
        private static double DependantIncomeLimit = 25628.0;
        // end state constants

        /// <summary>
        /// <see cref="TLD" />
        /// </summary>
        public UEZ(NTZ K, int P)
            : base(K, P)
        {
            // begin state constants
            GN.K = 1275.0;
            // Several values set here are read later in this class: AN.K is the bound checked for
            // K.M in ComputeSpouseTransfer, AN.P caps fr.CZ and K.M, OX.AX and OX.EX are the two
            // limits on K.O, OX.AX is also the KM amount when C.NP is above zero, and OX.VP caps
            // SM in OPX.
            GN.P = 650.0;
            GN.Z = 0.0;
            GN.M = 0.75;
            GN.O = 0.0;
            GN.B = 400.0;
            GN.U = 0.5;
            GN.S = 300.0;
            GN.R = 750.0;
            GN.Q = 0.3333;
            GN.W = 475.0;
            OX.S = 0.15;
            // VN, JN, OX.AX, OX.YX, XC and ZC share one value, as do OX.VX with MC and OX.EX with
            // OC.
            VN = 9464;
            JN = 9464;
            OX.AX = 9464;
            OX.YX = 9464;
            OX.VX = 2772;
            OX.EX = 18928;
            XC = 9464;
            ZC = 9464;
            MC = 2772;
            OC = 18928;
            OX.VP = 2268;
            AN.K = 4894.0;
            AN.P = 1000.0;
            YN.K = 0.0;
            YN.P = 0.0;
            YN.Z = 0.0;
            DN = 500;
            EN = 250;
            TN = 250;
            KC = 125;

            E.LX = 0.0;
            // end state constants
        }


        /// <summary>
        /// <see cref="TLD" />
        /// </summary>
        /// <inheritdoc />
        protected override double SPX => AgeAmount;
        /// <summary>
        /// <see cref="TLD" />
        /// </summary>
        /// <inheritdoc />
        protected override double RPX => AgeAmountThreshold;
        /// <summary>
        /// <see cref="TLD" />
        /// </summary>
        /// <inheritdoc />
        protected override double FPX => SpouseBaseAmount;
        /// <summary>
        /// <see cref="TLD" />
        /// </summary>
        /// <inheritdoc />
        protected override double QPX => HX.VP;
        /// <summary>
        /// <see cref="TLD" />
        /// </summary>
        /// <inheritdoc />
        protected override double WPX => DependantIncomeThreshold;
        /// <summary>
        /// <see cref="TLD" />
        /// </summary>
        /// <inheritdoc />
        protected override double IPX => DependantIncomeLimit;

        /// <summary>
        /// <see cref="TLD" />
        /// </summary>
        public override void OKX()
        {
            // The HX and BX fields are cleared before the row check, so they are reset even when
            // PS2 has no ILP row at V and the method returns early.
            HX.OZ = "";
            HX.DP = "";
            HX.EP = "";
            HX.TP = "";
            HX.WH = "";
            HX.NP = 0;
            HX.AM = 0.0;
            HX.NZ = 0.0;
            HX.DZ = 0.0;
            HX.QB = 0.0;
            HX.WB = 0.0;
            HX.MH = 0.0;
            HX.OH = 0.0;
            HX.SH = 0.0;
            HX.RH = 0.0;
            HX.FH = 0.0;
            HX.TO = "";
            BX.FZ = 0.0;
            BX.C = "";
            BX.D = "";
            BX.E = "";
            BX.T = "";
            BKX = 0.0;
            // The pattern match returns early both for a null entry and for a row of another type.
            if (!(this.A.BM.PS2.Rows[V] is ILP fLP))
            {
                return;
            }
            // The chained assignment zeroes eight fields at once and the next line three more; CFX
            // runs only once all eleven are zero.
            fLP.L = (fLP.Z = (fLP.M = (fLP.O = (fLP.B = (fLP.U = (fLP.S = (fLP.W = 0.0)))))));
            fLP.Q = (fLP.A = (fLP.V = 0.0));
            CFX();
        }
        /// <summary>
        /// <see cref="TLD" />
        /// </summary>
        /// <inheritdoc />
        public override double BKX
        {
            // Always reads 0.0, and the empty setter drops any assigned value, so the assignment
            // in OKX leaves it at 0.0.
            get { return 0.0; }
            set { }
        }
        /// <summary>
        /// <see cref="TLD" />
        /// </summary>
        /// <inheritdoc />
        protected override double ET(double K)
        {
            // The result is the base ET for K plus a fixed rate chosen by where HX.Z falls against
            // HX.A and HX.KX. For example, with HX.A = 40000 and HX.KX = 100000, HX.Z = 60000
            // takes the middle branch and returns the base value plus 12.75.
            double baseRate = base.ET(K);
            double rate = 0.0;

            // HX.Z equal to HX.A stays in the lowest branch, and HX.Z equal to HX.KX stays in the
            // middle one.
            if (HX.Z <= HX.A)
                rate = 10.75;
            else if (HX.Z > HX.A && HX.Z <= HX.KX)
                rate = 12.75;
            else
                rate = 14.75;

            return rate + baseRate;
        }
        /// <summary>
        /// <see cref="TLD" />
        /// </summary>
        /// <inheritdoc />
        public override string KT => "Passthrough entity reporting fee";
        /// <summary>
        /// <see cref="TLD" />
        /// </summary>
        /// <inheritdoc />
        protected override string TE => "Sonderausgaben pauschal";
        /// <summary>
        /// <see cref="TLD" />
        /// </summary>
        /// <inheritdoc />
        protected override double NXX => HX.QH;
        /// <summary>
        /// <see cref="TLD" />
        /// </summary>
        /// <inheritdoc />
        protected override double ZPX()
        {
            // OPX adds the same JFX term when it builds fr.GM.
            return HX.JH + JFX;
        }
        /// <summary>
        /// <see cref="TLD" />
        /// </summary>
        /// <inheritdoc />
        protected override int GPX => 0;
        /// <summary>
        /// <see cref="TLD" />
        /// </summary>
        /// <inheritdoc />
        protected override double LPX => (this.A.BM.UserSchedule11.Rows[0] as QJP).B;
        /// <summary>
        /// <see cref="TLD" />
        /// </summary>
        /// <inheritdoc />
        protected override int APX => (this.A.BM.UserSchedule11.Rows[0] as QJP).W;
        /// <summary>
        /// <see cref="TLD" />
        /// </summary>
        /// <inheritdoc />
        protected override int YPX => (this.A.BM.UserSchedule11.Rows[0] as QJP).C;
        /// <summary>
        /// <see cref="TLD" />
        /// </summary>
        /// <inheritdoc />
        protected override double EKX => 0.145;
        /// <summary>
        /// <see cref="TLD" />
        /// </summary>
        /// <inheritdoc />
        protected override double TKX => 0.105;
        /// <summary>
        /// <see cref="TLD" />
        /// </summary>
        /// <inheritdoc />
        protected override double KXX
        {
            // Write-only: there is no getter, and any assigned value goes into HX.HO.
            set { HX.HO = value; }
        }
        /// <summary>
        /// <see cref="TLD" />
        /// </summary>
        /// <inheritdoc />
        protected override double XXX => 0.11;
        /// <summary>
        /// <see cref="TLD" />
        /// </summary>
        /// <inheritdoc />
        protected override double PXX => 0.03362;
        /// <summary>
        /// <see cref="TLD" />
        /// </summary>
        /// <inheritdoc />
        protected override double ZXX => HX.EO;
        /// <summary>
        /// <see cref="TLD" />
        /// </summary>
        /// <inheritdoc />
        protected override double MXX => HX.XH;
        /// <summary>
        /// <see cref="TLD" />
        /// </summary>
        /// <inheritdoc />
        protected override double OXX => IX.W;
        /// <summary>
        /// <see cref="TLD" />
        /// </summary>
        /// <inheritdoc />
        protected override double BXX => GX.N;
        /// <summary>
        /// <see cref="TLD" />
        /// </summary>
        /// <inheritdoc />
        protected override double HXX => HX.KM;
        /// <summary>
        /// <see cref="TLD" />
        /// </summary>
        /// <inheritdoc />
        protected override double UXX => HX.XM;
        /// <summary>
        /// <see cref="TLD" />
        /// </summary>
        /// <inheritdoc />
        protected override double XE => HX.XM;
        /// <summary>
        /// <see cref="TLD" />
        /// </summary>
        /// <inheritdoc />
        protected override double ZE
        {
            get
            {
                // UX.XM counts only when this.A.EP is set; otherwise this is 0.0.
                if (this.A.EP)
                    return UX.XM;
                else
                    return 0.0;
            }
        }
        /// <summary>
        /// <see cref="TLD" />
        /// </summary>
        /// <inheritdoc />
        protected override double IKX => 47.5;
        /// <summary>
        /// <see cref="TLD" />
        /// </summary>
        /// <inheritdoc />
        protected override double GT => HX.KO;
        /// <summary>
        /// <see cref="TLD" />
        /// </summary>
        /// <inheritdoc />
        public override void XKX(bool K)
        {
        }
        /// <summary>
        /// <see cref="TLD" />
        /// </summary>
        /// <inheritdoc />
        protected override double CXX()
        {
            // This hook and the six that follow return 0.0, so the base class always gets zero
            // from each of them.
            return 0.0;
        }
        /// <summary>
        /// <see cref="TLD" />
        /// </summary>
        /// <inheritdoc />
        protected override double DXX()
        {
            return 0.0;
        }
        /// <summary>
        /// <see cref="TLD" />
        /// </summary>
        /// <inheritdoc />
        protected override double EXX()
        {
            return 0.0;
        }
        /// <summary>
        /// <see cref="TLD" />
        /// </summary>
        /// <inheritdoc />
        protected override double TXX()
        {
            return 0.0;
        }
        /// <summary>
        /// <see cref="TLD" />
        /// </summary>
        /// <inheritdoc />
        protected override double KPX()
        {
            return 0.0;
        }
        /// <summary>
        /// <see cref="TLD" />
        /// </summary>
        /// <inheritdoc />
        protected override double XPX()
        {
            return 0.0;
        }
        /// <summary>
        /// <see cref="TLD" />
        /// </summary>
        /// <inheritdoc />
        protected override double PPX()
        {
            return 0.0;
        }
        /// <summary>
        /// <see cref="TLD" />
        /// </summary>
        /// <inheritdoc />
        public override void MKX(bool K)
        {
        }
        /// <summary>
        /// <see cref="TLD" />
        /// </summary>
        /// <inheritdoc />
        protected override double MPX
        {
            get
            {
                // Above HX.A, the income is rebuilt from HX.XO through OUX with the factor
                // 9.523809523809524 instead of using T.FX. In both branches T.WX is added exactly
                // once.
                if (T.FX > HX.A)
                {
                    return OUX(HX.XO, 9.523809523809524) + T.WX;
                }
                return T.FX + T.WX;
            }
        }
        /// <summary>
        /// <see cref="TLD" />
        /// </summary>
        /// <inheritdoc />
        protected override StringCollection YE
        {
            get
            {
                UAP uAP = this.A.BM.SK479A.Rows[V] as UAP;
                // The base class's messages come first, and only education-program messages are
                // appended here.
                StringCollection stringCollection = base.YE;
                // Programs 1, 2 and 3 use M/O/B, U/S/R and Q/W/L. A program is skipped only when
                // its type is 0 and ZHX rejects both its amount and its cap field. Otherwise it is
                // reported incomplete when its type is 0 or when OHX flags the amount or the cap.
                if(!(uAP.M == 0 && !ZHX(uAP.O)) || ZHX(uAP.B))
                {
                    if(uAP.M == 0 || OHX(uAP.O) || OHX(uAP.B))
                    {
                        stringCollection.Add(YZZ.R(LZZ.SKEduRebateIncomple, " Education Program 1 "));
                    }
                }
                if(!(uAP.U == 0 && !ZHX(uAP.S)) || ZHX(uAP.R))
                {
                    if(uAP.U == 0 || OHX(uAP.S) || OHX(uAP.R))
                    {
                        stringCollection.Add(YZZ.R(LZZ.SKEduRebateIncomple, " Education Program 2 "));
                    }
                }
                if(!(uAP.Q == 0 && !ZHX(uAP.W)) || ZHX(uAP.L))
                {
                    if(uAP.Q == 0 || OHX(uAP.W) || OHX(uAP.L))
                    {
                        stringCollection.Add(YZZ.R(LZZ.SKEduRebateIncomple, " Education Program 3 "));
                    }
                }
                // Programs must be filled in order. A type of 0 on program 1 while 2 or 3 has one,
                // or on program 2 while 3 has one, adds the conflict message. For example, M = 0,
                // U = 2, Q = 0 conflicts, while M = 1, U = 0, Q = 0 does not.
                if((uAP.M == 0 && (uAP.U != 0 || uAP.Q != 0)) || (uAP.U == 0 && uAP.Q != 0))
                {
                    stringCollection.Add(YZZ.S(LZZ.SKEduRebateProgConflict));
                }
                return stringCollection;
            }
        }
        /// <summary>
        /// <see cref="TLD" />
        /// </summary>
        /// <inheritdoc />
        protected override StringCollection VE
        {
            get
            {
                // Returns a fresh empty list, so none of the base class's messages appear here.
                return new StringCollection();
            }
        }


        /// <summary>
        /// <see cref="TLD" />
        /// </summary>
        private bool IsEducationAmountValid(int K, double P, string Z)
        {
            string limitText = "";
            bool valid = false;

            // True is returned at once when HHX accepts the amount against 0.0, and no limit is
            // checked.
            if (HHX(P, 0.0))
                return true;

            // Types 1 to 4 each have a limit checked with HHX, and every other type, including 0,
            // counts as valid. For example, type 2 with an amount that HHX rejects against 6400
            // sets limitText to "$6,400" and leaves valid false.
            if (K == 1)
            {
                if (!HHX(P, 3000.0))
                    limitText = "$3,000";
                else
                    valid = true;
            }
            else if (K == 2)
            {
                if (!HHX(P, 6400.0))
                    limitText = "$6,400";
                else
                    valid = true;
            }
            else if (K == 3)
            {
                if (!HHX(P, 15000.0))
                    limitText = "$15,000";
                else
                    valid = true;
            }
            else if (K == 4)
            {
                if (!HHX(P, 20000.0))
                    limitText = "$20,000";
                else
                    valid = true;
            }
            else
                valid = true;
            // Only a type from 1 to 4 that failed its limit reaches this report; UPX then zeroes
            // the amount.
            if (!valid)
                this.A.DB(GZZ.Z, LZZ.SKEduRebateError, Z, limitText);

            return valid;
        }

        /// <summary>
        /// <see cref="TLD" />
        /// </summary>
        protected override void UPX()
        {
            DataRow fr = this.A.BM.P479.Rows[V];
            UAP uAP1 = this.A.BM.SK479A.Rows[V] as UAP;
            // Without an SK479A UAP row at V, nothing is checked or written.
            if (uAP1 == null)
                return;
            // Type codes outside 0..4 are reset to 0 before the amounts are checked. The amount
            // then passes IsEducationAmountValid, which accepts any amount for type 0.
            if (uAP1.M < 0 || uAP1.M > 4)
            {
                uAP1.M = 0;
                this.A.DB(GZZ.Z, LZZ.SKEduTypeError, "Line 25a", "education program 1");
            }
            if (uAP1.U < 0 || uAP1.U > 4)
            {
                uAP1.U = 0;
                this.A.DB(GZZ.Z, LZZ.SKEduTypeError, "Line 25a", "education program 2");
            }
            if (uAP1.Q < 0 || uAP1.Q > 4)
            {
                uAP1.Q = 0;
                this.A.DB(GZZ.Z, LZZ.SKEduTypeError, "Line 25a", "education program 3");
            }
            // An amount that fails its type's limit is zeroed, not clamped to the limit.
            if (!IsEducationAmountValid(uAP1.M, uAP1.O, "Line 25b education program 1"))
                uAP1.O = 0.0;
            if (!IsEducationAmountValid(uAP1.U, uAP1.S, "Line 25b education program 2"))
                uAP1.S = 0.0;
            if (!IsEducationAmountValid(uAP1.Q, uAP1.W, "Line 25b education program 3"))
                uAP1.W = 0.0;
            // Each program's amount is capped by its paired field: A = min(O, B), V = min(S, R), N
            // = min(W, L). For example, O = 2500 with B = 2000 gives A = 2000.
            uAP1.A = uAP1.O;
            if (uAP1.A > uAP1.B)
                uAP1.A = uAP1.B;
            uAP1.V = uAP1.S;
            if (uAP1.V > uAP1.R)
                uAP1.V = uAP1.R;
            uAP1.N = uAP1.W;
            if (uAP1.N > uAP1.L)
                uAP1.N = uAP1.L;
            // The three capped amounts are summed, passed to OUX with 0.1, and the result D is
            // added to Z to give E.
            uAP1.C = uAP1.A + uAP1.V + uAP1.N;
            uAP1.D = OUX(uAP1.C, 0.1);
            uAP1.E = uAP1.Z + uAP1.D;

            // KX takes HX.HH but no more than E, and XX is MUX of E and KX. ComputeTaxReductions
            // reads KX right after calling this method.
            uAP1.T = HX.HH;
            uAP1.KX = uAP1.T;
            if (uAP1.KX > uAP1.E)
                uAP1.KX = uAP1.E;
            uAP1.XX = MUX(uAP1.E, uAP1.KX);
        }
        /// <summary>
        /// <see cref="TLD" />
        /// </summary>
        protected override void OPX()
        {
            // CPX runs before the P428 row is checked, so it runs even when there is no XLP row at
            // V; IZP runs only when the row exists.
            CPX();
            if (!(this.A.BM.P428.Rows[V] is XLP fr))
                return;

            IZP();

            // A and KX split the three branches that compute XO below, and C and ZX are the
            // amounts added in the middle and top branches. ComputeAdditionalTax sets the same
            // four values on its own row.
            fr.A = 45225.0;
            fr.C = 4749.0;
            fr.KX = 129214.0;
            fr.ZX = 15247.0;
            // percent stays 1.0 unless this.A.YP is set, in which case it is XQX. It is used only
            // for the senior supplement.
            bool epOn = this.A.YP;
            double percent = 1.0;
            if (epOn)
                percent = XQX;
            // PQX is read once into a float and reused for every OUX scaling below.
            float fedRate = PQX;
            fr.QP = OUX(BasicAmount, fedRate);
            double ewp = 0.0;
            fr.Z = T.FX;
            ewp = OX.V;
            // VP is OX.V but no more than SpouseAmountMax passed through OUX with the rate.
            double spouseLimit = OUX(SpouseAmountMax, fedRate);
            fr.VP = ewp > spouseLimit ? spouseLimit : ewp;

            // Unless WUX flags SQ891c, JP is replaced by OX.XX whenever HHX rejects it. Otherwise
            // JP is only capped at OX.XX, and even that cap is skipped when this.A.OM is set.
            if (!WUX(fr, "SQ891c"))
            {
                if (!HHX(fr.JP, OX.XX))
                    fr.JP = OX.XX;
            }
            else if (fr.JP > OX.XX && !this.A.OM)
                fr.JP = OX.XX;
            // CountEligibleChildren is called on every pass, so its MBDep slot writes happen
            // whether or not NP is then taken from the count.
            int childCount = CountEligibleChildren();
            // When WUX does not flag T778a on BX, NP becomes the count. The exception is when
            // this.A.EP is set and N.ZP is not below KX.CX; then NP stays 0.
            if (!WUX(BX, "T778a"))
            {
                fr.NP = 0;
                if (!this.A.EP || (this.A.EP && (N.ZP < KX.CX)))
                    fr.NP = childCount;
            }
            // Whatever its source, NP never exceeds the count, and this.A.IP forces it to 0.
            if (fr.NP > childCount)
                fr.NP = childCount;
            if (this.A.IP)
                fr.NP = 0;
            fr.LZ = fr.NP * ChildAmount;
            // With ZQX false, OUX gets 1.0, so the child amount is not scaled by fedRate.
            fr.LZ = OUX(fr.LZ, (!ZQX) ? 1.0 : fedRate);
            // The supplement applies only when VBX() is 65 or more. It is scaled by percent when
            // this.A.YP is set, and otherwise by fedRate or 1.0 as ZQX chooses.
            if (VBX() >= 65)
            {
                if (epOn)
                    fr.AZ = OUX(SeniorSupplementAmount, percent);
                else
                    fr.AZ = OUX(SeniorSupplementAmount, (!ZQX) ? 1.0 : fedRate);
            }
            else
                fr.AZ = 0.0;

            fr.WP = OX.Q;
            fr.YZ = C.ZP;
            fr.VZ = C.OP;
            fr.JZ = C.HP;
            fr.CZ = C.JP;
            // CZ is capped at AN.P (1000 from the constructor) and DZ at 10000. DZ keeps whatever
            // value the row already holds.
            if (fr.CZ > AN.P)
                fr.CZ = AN.P;
            if (fr.DZ > 10000.0)
                fr.DZ = 10000.0;
            // Same pattern as JP, using the SQ914 flag and OX.GX.
            if (!WUX(fr, "SQ914"))
            {
                if (!HHX(fr.EZ, OX.GX))
                    fr.EZ = OX.GX;
            }
            else if (fr.EZ > OX.GX && !this.A.OM)
                fr.EZ = OX.GX;

            // VBX() below 18 takes OX.CX; otherwise a positive C.NP takes OX.AX and anything else
            // gives 0. The result is then passed to OUX with XQX.
            if (VBX() < 18)
                fr.KM = OX.CX;
            else if (C.NP > 0.0)
                fr.KM = OX.AX;
            else
                fr.KM = 0.0;

            fr.KM = OUX(fr.KM, XQX);
            // XM takes HC when fr.AW() holds or WUX rejects fr.TP; otherwise its existing value is
            // kept.
            if (fr.AW() || !WUX(fr.TP))
            {
                fr.XM = HC;
            }


            fr.PM = C.KZ;
            fr.OM = GX.PX;
            // IX.N is scaled by fedRate only when this.A.YP is set.
            fr.HM = OUX(IX.N, (this.A.YP) ? fedRate : 1.0);

            fr.JM = KHX(YFX.UserSchedule9, YFX.UserSchedule9.Line16Column);
            fr.CM = KHX(YFX.UserSchedule9, YFX.UserSchedule9.Line17Column);
            // XO uses three branches split at A and KX with rates 0.105, 0.125 and 0.145. For
            // example, Z = 50000 gives (50000 - 45225) × 0.125 = 596.875, plus C = 4749, so XO =
            // 5345.875. The lowest branch subtracts B and adds R, which keep the row's existing
            // values.
            if (fr.Z <= fr.A)
            {
                fr.O = fr.Z;
                fr.U = fr.O - fr.B;
                fr.S = fr.U * 0.105;
                fr.Q = fr.S + fr.R;
                fr.XO = fr.Q;
            }
            else if (fr.Z > fr.A && fr.Z <= fr.KX)
            {
                fr.L = fr.Z;
                fr.V = fr.L - fr.A;
                fr.N = fr.V * 0.125;
                fr.D = fr.N + fr.C;
                fr.XO = fr.D;
            }
            else
            {
                fr.T = fr.Z;
                fr.XX = fr.T - fr.KX;
                fr.PX = fr.XX * 0.145;
                fr.MX = fr.PX + fr.ZX;
                fr.XO = fr.MX;
            }
            // The base is scaled here only when this.A.YP is off. When it is on, YP is scaled
            // after the cap instead.
            if (!epOn)
                fr.IP = OUX(EligibleDependantBase, fedRate);
            else
                fr.IP = EligibleDependantBase;

            // Under UUX, GP = C.VX is subtracted from IP, floored at 0 into LP and capped at
            // EligibleDependantMax into YP, and ZB false zeroes YP. For example, IP = 17672 and GP
            // = 3000 give LP = 14672, which is under the 16065 cap, so YP = 14672 before any
            // scaling.
            if (UUX)
            {
                fr.GP = C.VX;
                ewp = fr.IP - fr.GP;
                ewp = ((!(ewp < 0.0)) ? ewp : 0.0);
                fr.LP = ewp;
                fr.YP = ((!(ewp > EligibleDependantMax)) ? ewp : EligibleDependantMax);
                if (epOn)
                    fr.YP = OUX(fr.YP, fedRate);
                if (!ZB)
                    fr.YP = 0.0;
            }
            else
            {
                fr.YP = (fr.LP = (fr.GP = 0.0));
            }

            // YP and VP cannot both stay when YP and C.YX are positive. YP is dropped if VP is
            // larger and C.NX exceeds C.YX; in every other case VP is dropped.
            if (fr.YP > 0 && C.YX > 0)
            {
                if (fr.VP > fr.YP && C.NX > C.YX)
                    fr.YP = 0.0;
                else
                    fr.VP = 0.0;
            }

            fr.QM = C.ZM;
            // SM is 3% of N.ZP, with a negative XX.UX added back by its magnitude, capped at
            // OX.VP. For example, N.ZP = 50000 and XX.UX = -10000 give 60000 × 0.03 = 1800.
            ewp = N.ZP;
            if (XX.UX < 0.0)
                ewp -= XX.UX;
            ewp *= 0.03;
            fr.SM = (ewp < OX.VP) ? ewp : OX.VP;
            fr.UM = C.UZ;
            fr.RM = MUX(fr.UM, fr.SM);
            fr.IM = fr.RM + fr.QM;
            // NZ is 3000 only when fr.OD() is false, WUX accepts fr.WH and OHX flags both C.QP and
            // C.RP; otherwise it is 0.
            fr.NZ = ((!fr.OD() && WUX(fr.WH) && OHX(C.QP) && OHX(C.RP)) ? 3000.0 : 0.0);

            // GH sums the seven amounts set above, and AH adds YZ, VZ, JZ, three C values, NZ and
            // DZ.
            ewp = fr.QP;
            ewp += fr.WP;
            ewp += fr.YP;
            ewp += fr.VP;
            ewp += fr.JP;
            ewp += fr.LZ;
            ewp += fr.AZ;
            fr.GH = ewp;

            ewp = fr.YZ;
            ewp += fr.VZ;
            ewp += fr.JZ;
            ewp += C.UP;
            ewp += C.RP;
            ewp += C.QP;
            ewp += fr.NZ;
            ewp += fr.DZ;
            fr.AH = ewp;

            // Totals build up in order through YH, VH, JH, NH and GM. GM also adds IM and JFX, and
            // VM passes GM to OUX with 0.105.
            fr.YH = fr.GH + fr.AH;

            fr.VH = fr.YH + fr.CZ + fr.EZ;

            fr.JH = fr.VH + fr.KM + fr.XM;

            fr.NH = fr.JH + fr.PM + fr.OM + fr.HM;

            fr.GM = fr.NH + fr.IM + JFX;
            fr.VM = OUX(fr.GM, 0.105);

            // JM and CM from UserSchedule9 get 0.105 and 0.145 separately, and their sum TM joins
            // VM in KO.
            fr.NM = OUX(fr.JM, 0.105);

            fr.DM = OUX(fr.CM, 0.145);

            fr.TM = fr.NM + fr.DM;

            fr.KO = fr.VM + fr.TM;
            // ComputeAdditionalTax is called before OO is derived from XO and ZO; it stores its
            // result in HX.ZO.
            ComputeAdditionalTax();
            fr.OO = fr.XO - fr.ZO;

            fr.SO = fr.OO + fr.HO;

            fr.FO = fr.KO;

            // QO comes from WZP with the same 0.11 and 0.03362 that XXX and PXX return, and AO is
            // D.S passed to OUX with 0.5.
            fr.QO = WZP(0.11, 0.03362, true);
            fr.GO = D.S;
            fr.AO = OUX(fr.GO, 0.5);

            fr.YO = fr.FO + fr.QO + fr.AO;

            fr.VO = MUX(fr.SO, fr.YO);
            // JO is MUX of TL18e and T691Line22 only when ZHX accepts V11834, and 0 otherwise. NO
            // then passes JO to OUX with 0.5.
            if(ZHX(KHX(this.A.BM.T691, "V11834"))){ fr.JO = MUX(KHX(this.A.BM.T691, "TL18e"), KHX(this.A.BM.T691, "T691Line22"));}
            else{ fr.JO = 0;}
            fr.NO = OUX(fr.JO, 0.5);

            fr.CO = fr.VO + fr.NO;

            // ComputeTaxReductions runs twice. The first pass has EO at 0, so DIX gets an XH that
            // does not depend on EO; the second pass runs once EO is read from T2209 V11835.
            fr.EO = 0.0;
            ComputeTaxReductions(fr);

            DIX(fr.XH);

            fr.EO = KHX(this.A.BM.T2209, "V11835");
            ComputeTaxReductions(fr);

            // MGX runs here only when VBX() is 17 or less; ComputeTaxReductions has already called
            // it on both passes.
            if (VBX() <= 17)
                MGX();

            BQX();
        }
        /// <summary>
        /// <see cref="TLD" />
        /// </summary>
        private void ComputeTaxReductions(XLP K)
        {
            // Each step feeds the next through MUX: CO with EO gives XB, XB with OX.DP gives RB,
            // RB with IB gives YB, and YB with BH gives HH.
            K.XB = MUX(K.CO, K.EO);
            K.SB = OX.DP;
            K.RB = MUX(K.XB, K.SB);
            // QB and WB are each capped at 875, and so is their sum. For example, QB = 600 and WB
            // = 500 give IB = 875.
            if (K.QB > 875.0)
                K.QB = 875.0;
            if (K.WB > 875.0)
                K.WB = 875.0;
            K.IB = K.QB + K.WB;
            if (K.IB > 875.0)
                K.IB = 875.0;
            K.YB = MUX(K.RB, K.IB);
            K.BH = K.MH + K.OH;
            K.HH = MUX(K.YB, K.BH);
            // The row is fetched before UPX runs and read after it, so XH uses the KX that this
            // UPX pass has just computed.
            UAP uAP1 = this.A.BM.SK479A.Rows[V] as UAP;
            UPX();
            K.XH = MUX(K.HH, uAP1.KX);
            K.ZH = K.KH;
            K.UH = MUX(K.BH, K.ZH);
            MGX();
            // Unless this.A.OM is set, SH + RH + FH is cut down to UH by trimming FH first, then
            // RH, then SH. For example, UH = 1000, SH = 400, RH = 300 and FH = 500 sum to 1200, so
            // FH becomes 300. With UH = 500 instead, FH becomes 0 and RH becomes 100.
            if (!this.A.OM && K.SH + K.RH + K.FH > K.UH)
            {
                double remaining = K.UH - (K.SH + K.RH);
                if (remaining >= 0.0)
                {
                    K.FH = remaining;
                    return;
                }
                K.FH = 0.0;
                remaining = K.UH - K.SH;
                if (remaining >= 0.0)
                {
                    K.RH = remaining;
                    return;
                }
                // This is reached only when SH alone exceeds UH: RH is zeroed and SH takes all of
                // UH.
                K.RH = 0.0;
                K.SH = K.UH;
            }
        }
        /// <summary>
        /// <see cref="TLD" />
        /// </summary>
        private int CountEligibleChildren()
        {
            OGP dependantDS1 = this.A.BM.MBDep.Rows[V] as OGP;
            UNP uNP = this.A.BM.UserT778.Rows[V] as UNP;
            DataRow fs = this.A.BM.FS5.Rows[V];
            HIP fiP1 = fs as HIP;
            // When the MBDep or UserT778 row at V is missing or of another type, 0 is returned and
            // no slot is touched.
            if (uNP == null || dependantDS1 == null)
            {
                return 0;
            }
            int count = 0;
            int i = 1;
            // Each Dependant row is filtered in turn. Only rows that pass every test are counted,
            // and the first four of those are also written into slots 1 to 4 of the MBDep row.
            foreach (VWP current in this.A.BM.Dependant.Rows)
            {
                if (current.QP()) continue;
                if (current.B.Length == 0 ||
                    current.U.Length == 0)
                    continue;

                // A dependant whose B and U match the QP8a and PP8a values of the FS5 row is
                // skipped when ZHX accepts C.NX.
                if (XHX(fiP1, "QP8a").Equals(current.B) &&
                    XHX(fiP1, "PP8a").Equals(current.U) &&
                    ZHX(C.NX))
                    continue;

                if (current.RP()) continue;

                if (current.O.Length != 8) continue; // need full dob

                int age = System.Convert.ToInt32(current.O.Substring(0, 4));
                // The first four characters of O are taken as a year and subtracted from 2020. A
                // year of 2002 gives 18 and is kept, while 2001 gives 19 and is skipped.
                if (2020 - age > 18) continue; // not under 19 ignore
                // A row where JP() is false is skipped if Q is not empty.
                if (!current.JP() &&
                   current.Q.Length != 0)
                    continue;

                // Past the fourth qualifying child no slot is written, but the count still grows:
                // five children fill slots 1 to 4 and return 5.
                if (i <= 4)
                {
                    string endStr = System.Convert.ToString(i++);
                    dependantDS1["F" + endStr] = current.M;
                    dependantDS1["FD" + endStr] = current.O.Substring(0, 4);
                    dependantDS1["DD" + endStr] = current.O.Substring(4, 2);
                    dependantDS1["GD" + endStr] = current.O.Substring(6, 2);
                    // TD and OE are left blank when LP() or MZ() holds, instead of copying S or V.
                    dependantDS1["TD" + endStr] = current.LP() ? "" : current.S;
                    dependantDS1["OE" + endStr] = current.MZ() ? "" : current.V;
                }

                count++;
            }
            // Slots from i up to 4 are emptied, so no slot keeps values from an earlier run. With
            // two counted children, slots 3 and 4 are cleared.
            for (int j = i; j <= 4; j++)
            {
                string endStr = System.Convert.ToString(j);
                dependantDS1["F" + endStr] = "";
                dependantDS1["FD" + endStr] = "";
                dependantDS1["DD" + endStr] = "";
                dependantDS1["GD" + endStr] = "";
                dependantDS1["OE" + endStr] = "";
                dependantDS1["TD" + endStr] = "";
            }
            return count;
        }
        /// <summary>
        /// <see cref="TLD" />
        /// </summary>
        private void CopySpouseAmounts(ILP K, bool P)
        {
            // Values are copied only when P is true and WUX does not flag the ClearColumn of
            // UserSchedule2; in any other case ClearSpouseTransfer zeroes the fields.
            if (P)
            {
                if (!WUX(YFX.UserSchedule2, YFX.UserSchedule2.ClearColumn))
                {
                    float fr = PQX;
                    K.M = KHX(YFX.UserSchedule2, YFX.UserSchedule2.Line2Column);
                    if (K.M > AN.P)
                        K.M = AN.P;

                    K.KX = UX.LZ;
                    if (!IZX)
                        K.Z = OUX(UX.WP, fr);
                    else
                        K.Z = UX.WP;

                    K.E = UX.AZ;
                    K.O = UX.KM;
                    K.R = UX.XO;
                    double fred = JX.FX;
                    // Uses the same income derivation as MPX; JX.WX is added once after this
                    // branch.
                    if (fred > HX.A)
                    {
                        fred = OUX(UX.XO, 9.523809523809524);
                    }
                    K.S = fred + JX.WX;
                    K.Q = UX.QP;
                    // W adds NFX to UX.AH.
                    K.W = UX.AH + NFX;
                    K.L = UX.OM;
                    return;
                }
            }
            ClearSpouseTransfer(K);
        }
        /// <summary>
        /// <see cref="TLD" />
        /// </summary>
        protected override double AKX => KHX(YFX.PS2, YFX.PS2.Line11Column);
        /// <summary>
        /// <see cref="TLD" />
        /// </summary>
        protected override void NPX()
        {
            // Nothing happens without an ILP row at V. Amounts are copied from UX only when
            // this.A.EP is set, but ComputeSpouseTransfer always runs, so existing values are
            // still checked and totalled.
            if (!(this.A.BM.PS2.Rows[V] is ILP iLP)) return;

            if (this.A.EP) CopySpouseAmounts(iLP, true);

            ComputeSpouseTransfer(iLP);
        }
        /// <summary>
        /// <see cref="TLD" />
        /// </summary>
        private void ClearSpouseTransfer(ILP K)
        {
            // Zeroes twelve fields, including the totals U, A, V and N.
            K.KX = 0.0;
            K.Z = 0.0;
            K.E = 0.0;
            K.M = 0.0;
            K.O = 0.0;
            K.U = 0.0;
            K.S = 0.0;
            K.W = 0.0;
            K.L = 0.0;
            K.A = 0.0;
            K.V = 0.0;
            K.N = 0.0;
        }
        /// <summary>
        /// <see cref="TLD" />
        /// </summary>
        private void ComputeSpouseTransfer(ILP K)
        {
            // Everything is cleared when UUX is off or WUX flags the NETFILE L5522_b column.
            if (!UUX || WUX(YFX.NETFILE, YFX.NETFILE.L5522_bColumn))
            {
                ClearSpouseTransfer(K);
                return;
            }
            // When JBX() is 65 or more, or the spouse birth date is empty, M above AN.K and E
            // above SeniorSupplementAmount are zeroed and reported. Otherwise Z and E are simply
            // zeroed.
            if (JBX() >= 65 || XHX(KX, YFX.UserInfo.SpouseDOBColumn).Length == 0)
            {
                if (K.M > AN.K)
                {
                    K.M = 0.0;
                    this.A.DB(GZZ.Z, LZZ.Min_To_Max, "", System.Convert.ToString(AN.K));
                }
                if (K.E > SeniorSupplementAmount)
                {
                    K.E = 0.0;
                    this.A.DB(GZZ.Z, LZZ.Min_To_Max, "", System.Convert.ToString((int)SeniorSupplementAmount));
                }
            }
            else
            {
                K.Z = K.E = 0.0;
            }
            if (!this.A.EP)
                K.M = KHX(YFX.UserSchedule2, YFX.UserSchedule2.Line2Column);
            if (K.M > AN.P)
                K.M = AN.P;
            // Nonzero JBX() values below 18 use the OX.EX limit, while 0 and values of 18 or more
            // use OX.AX. An O over its limit is zeroed and reported, not clamped.
            if (JBX() < 18 && JBX() != 0)
            {
                if (K.O > OX.EX)
                {
                    K.O = 0.0;
                    this.A.DB(GZZ.Z, LZZ.Min_To_Max, "", System.Convert.ToString((int)OX.EX));
                }
            }
            else if (K.O > OX.AX)
            {
                K.O = 0.0;
                this.A.DB(GZZ.Z, LZZ.Min_To_Max, "", System.Convert.ToString((int)OX.AX));
            }
            // U sums five amounts and A sums three copied values; V = MUX(S, A) and N = MUX(U, V).
            K.U = K.KX + K.Z + K.E + K.M + K.O;
            K.A = K.Q + K.W + K.L;
            K.V = MUX(K.S, K.A);
            K.N = MUX(K.U, K.V);
            // VB false wipes the whole result, including the totals just computed.
            if (!VB)
                ClearSpouseTransfer(K);
        }
        /// <summary>
        /// <see cref="TLD" />
        /// </summary>
        private void ComputeAdditionalTax()
        {
            // A T1237 HYP row at V is required, and uSK is read from UserSchedule3 at the same
            // index.
            if (!(this.A.BM.T1237.Rows[V] is HYP fr)) return;
            IJP uSK = this.A.BM.UserSchedule3.Rows[V] as IJP;

            // Zeroes V91{i}aH{j} for i from 1 to 3 and j from 18 to 24 except 21, eighteen cells,
            // before recomputing.
            for (int i = 1; i < 4; i++)
            {
                for (int j = 18; j < 25; j++)
                {
                    if (j != 21) fr["V91" + i.ToString() + "aH" + j.ToString()] = 0.0;
                }
            }

            fr.HX = 45225.0;
            fr.RX = 4749.0;
            fr.WX = 129214.0;
            fr.LX = 15247.0;
            fr.Z = T.FX;
            // M sums three UserSchedule3 values and O two T2017 values; S is half their total.
            fr.M = uSK.KX + uSK.NX + uSK.IP;
            fr.O = KHX(this.A.BM.T2017, XTK.VHX) + KHX(this.A.BM.T2017, XTK.OHX);
            fr.B = fr.M + fr.O;
            fr.S = fr.B * 0.5;
            fr.W = XX.UX;
            fr.L = fr.R;
            fr.V = T.E;
            // C is the smaller of S and W - V, and E = MUX(C, T.T). For example, S = 2000, W =
            // 5000 and V = 4000 give N = 1000, so C = 1000.
            fr.N = fr.W - fr.V;
            fr.C = fr.S < fr.N ? fr.S : fr.N;
            fr.D = T.T;
            fr.E = MUX(fr.C, fr.D);
            // With E at or below 0, T and DX are both 0. Otherwise T = MUX(Z, E) and DX takes
            // HX.XO.
            if (fr.E <= 0.0)
            { fr.T = 0.0; fr.DX = 0.00; }
            else
            {
                fr.T = MUX(fr.Z, fr.E);
                fr.DX = HX.XO;
            }
            fr.YX = 0.0;
            // These are the same three branches and rates as OPX's XO, applied to T. For example,
            // T = 60000 gives (60000 - 45225) × 0.125 + 4749 = 6595.875.
            if (fr.T <= fr.HX)
            {
                fr.KX = fr.T;
                fr.PX = fr.KX - fr.XX;
                fr.ZX = fr.PX * 0.105;
                fr.OX = fr.ZX + fr.MX;
                fr.YX = fr.OX;
            }
            else if (fr.T > fr.HX && fr.T <= fr.WX)
            {
                fr.BX = fr.T;
                fr.UX = fr.BX - fr.HX;
                fr.SX = fr.UX * 0.125;
                fr.FX = fr.SX + fr.RX;
                fr.YX = fr.FX;
            }
            else
            {
                fr.QX = fr.T;
                fr.IX = fr.QX - fr.WX;
                fr.GX = fr.IX * 0.145;
                fr.AX = fr.GX + fr.LX;
                fr.YX = fr.AX;
            }
            fr.VX = fr.E;
            // E is passed to OUX again with 0.105, and TX = DX - (YX + NX) is what OPX later finds
            // in HX.ZO.
            fr.NX = OUX(fr.VX, 0.105);
            fr.CX = fr.YX + fr.NX;
            fr.EX = fr.CX;
            fr.TX = fr.DX - fr.EX;
            HX.ZO = fr.TX;
        }
        /// <summary>
        /// <see cref="TLD" />
        /// </summary>
        public override bool PKX(string K, string P, int Z)
        {
            // The two named strings run OPX or UPX directly and return true without calling the
            // base. XTK.GHX is handled below, and any other K goes to the base PKX.
            if (K == "SuppUMMSEPreCalc")
            {
                OPX();
                return true;
            }
            if (K == "ON343CompCalc")
            {
                UPX();
                return true;
            }
            if (K == XTK.GHX)
            {
                if (this.A.EP)
                {
                    if (P.Equals("T778a"))
                    {
                        // this.A.VM is forced to true only around the T778a update and restored
                        // afterwards, so the caller's setting survives.
                        bool check = this.A.VM;
                        this.A.VM = true;
                        // When WUX flags T778a on BX, T778a is set to "None", NP is zeroed and
                        // XTK.AHX is pushed with XTK.UHX and 0. Otherwise T778a is set to "1".
                        if (WUX(BX, "T778a"))
                        {
                            this.A.KZ.TM(XTK.GHX, "T778a", "None");
                            if(HX.NP != 0)
                            {
                                HX.NP = 0;
                            }
                            this.A.KZ.TM(XTK.AHX, XTK.UHX, 0);
                        }
                        else
                        {
                            this.A.KZ.TM(XTK.GHX, "T778a", "1");
                        }
                        this.A.VM = check;
                    }
                }
                // Every XTK.GHX call, whether or not EP or P matched, ends in base.PKX with
                // XTK.AHX instead of the original K.
                return base.PKX(XTK.AHX);
            }
            return base.PKX(K);
        }
    }
};
