/*
 * Fills and recomputes several form rows held in R.XS at row index Z, for a subclass of XQ that
 * supplies its own constants, rates and message checks. NG routes a string key to HR or to JR. HR
 * builds the P428 row through three income tiers, sums many amounts and runs a chain of credit
 * steps twice, with KLD called between the two runs. JR builds the P479 and MB479A rows and ends
 * by writing WD.GD. Both call OZ first, and the helpers pass intermediate limits and results
 * through fields of the inherited MD, PD and WD objects, so each step reads values that earlier
 * steps left there.
 */
using System;
using System.Data;
using System.Collections.Specialized;
using ZenleRex.TaxEngine;
using static ZenleRex.TaxEngine.TaxDataRep;

namespace A
{
    /// <summary>
    /// Overrides base amount and threshold properties with the static values below, and adds its
    /// own form calculations on top of the base class.
    /// </summary>
    public class XCW : XQ
    {
        /// <summary>
        /// Re-entry guard for the sync block in JR. It is cleared while the two QKD.KU calls run,
        /// so if those calls lead back into JR the paired writes are not issued again, and it is
        /// set back to true afterwards.
        /// </summary>
        private bool canSync = true;

        /// <summary>
        /// Both arguments go to the base constructor before any field is set, so these values
        /// replace whatever the base constructor put in the same fields. Later steps read several
        /// of them: YD.JD and YD.CD shape the under-18 amount in HR, YD.AW caps form.ES, and QN.K
        /// caps form.QK.
        /// </summary>
        public XCW(XFK D, int W)
            : base(D, W)
        {
            FN.D = 1275.0;
            FN.W = 650.0;
            FN.K = 0.0;
            FN.S = 0.75;
            FN.U = 0.0;
            FN.N = 400.0;
            FN.L = 0.50;
            FN.M = 300.0;
            FN.V = 750.0;
            FN.A = 0.3333;
            FN.B = 475.0;

            YD.L = 0.15;
            // RN, ZN and YD.QD all receive the same 3605.0.
            RN = 3605.0;
            ZN = 3605.0;
            YD.QD = 3605.0;
            YD.RD = 2112.0;
            YD.JD = 6180.0;
            YD.CD = 9785.0;
            // YD.AW is the ceiling HR applies to the 3 percent amount in form.ES.
            YD.AW = 1728.0;
            YD.BW = 100000000.0;

            // QN.D and QN.W repeat AgeAmountThreshold and AgeAmount below, and QN.K is the cap HR
            // applies to form.QK.
            QN.D = 27749.0;
            QN.W = 3728.0;
            QN.K = 1000.0;

            GN.D = 120.0;
            GN.W = 400.0;
            GN.K = 5000.0;

            // MD.WU starts at zero. The WR setter overwrites it, and HR adds it to form.DU to form
            // form.KU.
            MD.WU = 0.0;
        }

        /// <summary>
        /// These are static and not readonly, so every XCW instance shares them. Six are returned
        /// by the overridden properties below, while BasicPersonalAmount, SpouseAmount and
        /// CreditLimit are read only inside HR.
        /// </summary>
        private static double BasicPersonalAmount = 9134.0;
        private static double SpouseAmount = 9134.0;
        /// <summary>
        /// Caps form.TL in HR before TL is combined with form.CN into KL.
        /// </summary>
        private static double CreditLimit = 1800.0;
        private static double AgeAmount = 3728.0;
        private static double AgeAmountThreshold = 27749.0;
        private static double EligibleDependantAmount = 9134.0;
        private static double LowIncomeThreshold = 8720.0;
        private static double HighIncomeThreshold = 15917.0;
        private static double DisabilityAmount = 6180.0;

        /// <summary>
        /// Resets shared MD and PD fields to empty strings or zero, sets PD.VK to 1.0 and gives
        /// four PD string fields one fixed key. It then zeroes nine amount columns of the PS2 row
        /// for Z and calls DSD.
        /// </summary>
        public override void XG()
        {
            MD.TK = "";
            MD.GW = "";
            MD.RW = "";
            MD.ZW = "";
            MD.TN = 0;
            MD.KN = 0;
            MD.IN = 0;
            MD.TL = 0.0;
            MD.EL = 0.0;

            PD.WD = OQK.W(1308028);
            PD.KD = OQK.W(1308028);
            PD.SD = OQK.W(1308028);
            PD.UD = OQK.W(1308028);

            PD.QD = 0;
            PD.ZD = 0;
            PD.TW = 0.0;
            PD.NW = 0.0;
            PD.IW = 0.0;
            PD.EW = 0.0;
            PD.TK = 0.0;
            PD.EK = 0.0;
            PD.GK = 0.0;
            PD.JK = 0.0;
            PD.CK = 0.0;
            PD.VK = 1.0;
            PD.AK = "";
            PD.C = "";
            PD.TD = "";
            PD.DD = "";
            PD.KS = 0.0;

            // Setting YG writes MD.KS through the override below, so MD.KS is zeroed even when no
            // PS2 row exists.
            YG = 0.0;
            ISD row = R.XS.PS2.Rows[Z] as ISD;
            // A missing PS2 row returns here, which skips both the row reset and DSD.
            if (row == null)
                return;

            row.K = row.S = row.U = row.N = row.M = row.V = 0.0;
            row.L = row.A = row.B = 0.0;
            DSD();
        }

        protected override double YZ
        {
            get { return AgeAmount; }
        }

        protected override double PZ
        {
            get { return AgeAmountThreshold; }
        }

        protected override double MZ
        {
            get { return EligibleDependantAmount; }
        }

        protected override double VZ
        {
            get { return LowIncomeThreshold; }
        }

        protected override double AZ
        {
            get { return HighIncomeThreshold; }
        }

        protected override double BZ
        {
            get { return DisabilityAmount; }
        }

        /// <summary>
        /// Adds a tier-dependent number to base.WG(D): 10.80 when MD.K is at most MD.Q, 12.75 when
        /// it is above MD.Q and at most MD.KD, and 17.40 above MD.KD. A value equal to MD.Q falls
        /// in the first tier because the test is &lt;=. The same three figures appear as 0.108,
        /// 0.1275 and 0.174 in HR's tier step.
        /// </summary>
        protected override double WG(double D)
        {
            double baseValue = base.WG(D);
            double rate;

            if (MD.K <= MD.Q)
            {
                rate = 10.80;
            }
            else if (MD.K <= MD.KD && MD.K > MD.Q)
            {
                rate = 12.75;
            }
            else
            {
                rate = 17.40;
            }

            return rate + baseValue;
        }

        /// <summary>
        /// The value lives in MD.KS rather than in this class, so any code reading MD.KS sees the
        /// same number.
        /// </summary>
        public override double YG
        {
            get { return MD.KS; }
            set { MD.KS = value; }
        }

        public override string ZQ
        {
            get { return OQK.W(330); }
        }

        protected override string RQ
        {
            get { return OQK.W(1308033); }
        }

        protected override double CR
        {
            get { return MD.QL; }
        }

        /// <summary>
        /// Extends the base message list with up to three messages. The first needs HJ(MD.ZK) and
        /// either PD.QD or the MB428A row's Z at zero. The second needs CJ(MD.DK) and HJ(WD.BD).
        /// The third needs the filer, or the spouse under LTD, to be from 18 through 24.
        /// </summary>
        protected override StringCollection OQ
        {
            get
            {
                TKD form = R.XS.MB428A.Rows[Z] as TKD;
                StringCollection messages = base.OQ;
                if (HJ(MD.ZK))
                {
                    if ((PD.QD == 0) || (form.Z == 0))
                    {
                        messages.Add(DCW.V(CJW.KY));
                    }
                }

                if (CJ(MD.DK))
                {
                    if (HJ(WD.BD))
                    {
                        messages.Add(DCW.V(CJW.SY));
                    }
                }

                // spouseAge stays 0 when LTD is false, which never meets the lower bound of 18, so
                // only the filer's age counts then. For example, age 24 adds the message and age
                // 25 does not.
                int spouseAge = 0;
                int age = VJ();

                if (LTD)
                    spouseAge = AJ();

                if (
                    ((age >= 18) && (age < 25)) ||
                    ((spouseAge >= 18) && (spouseAge < 25))
                    )
                {
                    messages.Add(DCW.V(CJW.UY));
                }

                return messages;
            }
        }

        /// <summary>
        /// Extends the base list with up to five messages drawn from the MB479A and MBT4164 rows
        /// for Z and from MD, UD and ND values. Each check is independent, so several messages can
        /// be added in one call.
        /// </summary>
        protected override StringCollection BQ
        {
            get
            {
                DKD form = R.XS.MB479A.Rows[Z] as DKD;
                IKD credit = R.XS.MBT4164.Rows[Z] as IKD;

                StringCollection messages = base.BQ;

                if (HJ(form.R) && HJ(MD.BL))
                {
                    messages.Add(DCW.V(CJW.IB));
                }

                if (form.R > ND.S)
                {
                    messages.Add(DCW.V(CJW.WB));
                }

                if (HJ(PD.LS))
                {
                    if (CJ(UD.WD + UD.BD + UD.GD))
                    {
                        messages.Add(DCW.V(CJW.KB));
                    }
                }

                // Both CJ tests, on UD.WD and on UD.JD, must pass for this message when form.KD is
                // positive.
                if (form.KD > 0.0)
                {
                    if (CJ(UD.WD))
                        if (CJ(UD.JD))
                            messages.Add(DCW.V(CJW.SB));
                }

                if (credit.S > 0.0)
                {
                    if (CJ(UD.JD))
                        messages.Add(DCW.V(CJW.UB));
                }

                return messages;
            }
        }

        protected override double EZ
        {
            get { return DQK.S; }
        }

        /// <summary>
        /// Tests PD against the same key that JR checks on the P479 row before it fills the fixed
        /// amounts.
        /// </summary>
        protected override bool FQ
        {
            get { return PTD(PD, OQK.W(7378)); }
        }

        /// <summary>
        /// Stores one of two fixed keys in PD.WD, chosen by D.
        /// </summary>
        public override void SG(bool D)
        {
            if (D)
            {
                PD.WD = OQK.W(881);
                return;
            }

            PD.WD = OQK.W(7012);
        }

        /// <summary>
        /// Matches the rate of the highest tier used in HR and WG.
        /// </summary>
        protected override double DR
        {
            get { return 0.174; }
        }

        /// <summary>
        /// Write-only. The value goes to MD.WU, which HR later adds into form.KU.
        /// </summary>
        protected override double WR
        {
            set { MD.WU = value; }
        }

        protected override double KR
        {
            // KR and UR return the same two numbers that HR passes to EED for form.IU.
            get { return 0.08; }
        }

        protected override double UR
        {
            get { return 0.007835; }
        }

        protected override double NR
        {
            get { return MD.SL; }
        }

        /// <summary>
        /// Returns the final value that ApplyTaxCredits leaves in WD.N.
        /// </summary>
        protected override double IR
        {
            get { return WD.N; }
        }

        protected override double FG
        {
            get { return 50.4; }
        }

        protected override double DZ()
        {
            return QKD.RU(QKD.XS.P428, OQK.W(5400));
        }

        protected override double WZ()
        {
            return QKD.RU(QKD.XS.P428, OQK.W(4667));
        }

        /// <summary>
        /// Reads an income value. Above MD.Q it returns UTD of a P428 value with 9.25925925925926;
        /// otherwise it returns the income itself, so the boundary matches WG's first tier.
        /// </summary>
        protected override double SZ()
        {
            double income = QKD.RU(QKD.XS.UserTaxableIncome, OQK.W(14381));
            if (income > MD.Q)
                return UTD(QKD.RU(QKD.XS.P428, OQK.W(3781)), 9.25925925925926);
            else
                return income;
        }

        /// <summary>
        /// Sums ten values fetched through QKD.RU: eight from P428 and one each from UserFederalTax
        /// and RC269.
        /// </summary>
        protected override double UZ()
        {
            return QKD.RU(QKD.XS.P428, OQK.W(7496)) +
                QKD.RU(QKD.XS.P428, OQK.W(4587)) +
                QKD.RU(QKD.XS.P428, OQK.W(3750)) +
                QKD.RU(QKD.XS.P428, OQK.W(3763)) +
                QKD.RU(QKD.XS.P428, OQK.W(38971)) +
                QKD.RU(QKD.XS.P428, OQK.W(39001)) +
                QKD.RU(QKD.XS.P428, OQK.W(7533)) +
                QKD.RU(QKD.XS.UserFederalTax, OQK.W(14456)) +
                QKD.RU(QKD.XS.P428, OQK.W(39031)) +
                QKD.RU(QKD.XS.RC269, OQK.W(13161));
        }

        /// <summary>
        /// Sets the four P479 fields WD, KD, SD and UD together to one of two keys. When neither
        /// form.ML() nor form.BL() holds, PTD(form, key) picks the key and form.Z is also
        /// rewritten. Otherwise D picks the key and form.Z is left unchanged.
        /// </summary>
        public override void EG(bool D)
        {
            HKD form = R.XS.P479.Rows[Z] as HKD;
            if (!(form.ML() || form.BL()))
            {
                if (PTD(form, OQK.W(39685)))
                {
                    form.WD = OQK.W(881);
                    form.KD = OQK.W(881);
                    form.SD = OQK.W(881);
                    form.UD = OQK.W(881);
                    form.Z = OQK.W(7012);
                }
                else
                {
                    form.WD = OQK.W(1308028);
                    form.KD = OQK.W(1308028);
                    form.SD = OQK.W(1308028);
                    form.UD = OQK.W(1308028);
                    form.Z = OQK.W(881);
                }
            }
            else
            {
                if (D)
                {
                    form.WD = OQK.W(881);
                    form.KD = OQK.W(881);
                    form.SD = OQK.W(881);
                    form.UD = OQK.W(881);
                }
                else
                {
                    form.WD = OQK.W(1308028);
                    form.KD = OQK.W(1308028);
                    form.SD = OQK.W(1308028);
                    form.UD = OQK.W(1308028);
                }
            }
        }

        /// <summary>
        /// Adds twelve GJ values whose field names end in the numbers 9 through 20. It then adds
        /// MD.CW, MD.DK, one more GJ value, TD.XW and MD.KK.
        /// </summary>
        protected override double FZ()
        {
            double total = 0.0;

            for (int line = 9; line <= 20; line++)
            {
                total = total + GJ(OQK.W(16443), OQK.W(7970) + Convert.ToString(line));
            }

            total = total + MD.CW;
            total = total + MD.DK;
            total = total + GJ(OQK.W(8097), OQK.W(13161));
            total = total + TD.XW;
            total = total + MD.KK;
            return total;
        }

        /// <summary>
        /// Applies the same MD.Q test as SZ, but to KD.AD. Above MD.Q it returns UTD(MD.DU,
        /// 9.25925925925926); otherwise it returns KD.AD.
        /// </summary>
        protected override double QZ
        {
            get
            {
                if (KD.AD > MD.Q)
                    return UTD(MD.DU, 9.25925925925926);
                else
                    return KD.AD;
            }
        }

        /// <summary>
        /// Builds the MB428A row. DD totals a base 2065, 2065 for each of four conditions met, 2752
        /// for a fifth, and three values from UTD of Z, C and TD with 2752. DD is combined through
        /// STD with an income-based WD, scaled by YSD and published in MD.PK. A missing row returns
        /// early and leaves MD.PK untouched.
        /// </summary>
        private void CalculateFamilyTaxBenefit()
        {
            TKD form = R.XS.MB428A.Rows[Z] as TKD;
            if (form == null)
                return;

            form.S = 2065.0;

            // N needs LTD plus either the PTD key on the row or HJ(MD.BW).
            if (LTD && (PTD(form, OQK.W(29380)) || HJ(MD.BW)))
            {
                form.N = 2065.0;
            }
            else
            {
                form.N = 0.0;
            }

            if (RG)
                form.M = 2065.0;
            else
                form.M = 0.0;

            if (VJ() >= 65)
                form.V = 2065.0;
            else
                form.V = 0.0;

            double amount = JC(OQK.W(5087), OQK.W(4863));
            // A needs the first JC value to be positive and larger than the second. For example,
            // 300 against 200 qualifies, but 300 against 300 does not.
            if ((amount > 0.0) && (amount > JC(OQK.W(5087), OQK.W(4804))))
                form.A = 2065.0;
            else
                form.A = 0.0;

            amount = JC(OQK.W(5087), OQK.W(5183));
            // The positive test is on one JC value while the comparison uses two others, so B
            // depends on all three.
            if ((amount > 0.0) && (JC(OQK.W(5087), OQK.W(7496)) > JC(OQK.W(5087), OQK.W(4898))))
                form.B = 2752.0;
            else
                form.B = 0.0;

            // form.TD is recounted only under R.CW. Otherwise it keeps its earlier value when
            // form.R is derived from it.
            if (R.CW)
                CountDependantChildren(form);
            form.O = UTD(form.Z, 2752.0);
            form.Q = UTD(form.C, 2752.0);
            form.R = UTD(form.TD, 2752.0);
            form.DD = form.S + form.N + form.M + form.V + form.A + form.B + form.O + form.Q + form.R;

            // Income starts from C.LW, adds SD.BD under R.GW, and rises by the size of a negative
            // UD.ND. For example, C.LW 30000 with UD.ND -500 gives 30500.
            double income = C.LW;
            if (R.GW)
                income = income + SD.BD;
            if (UD.ND < 0.0)
                income = income - UD.ND;

            form.WD = UTD(income, 0.09);
            form.KD = STD(form.DD, form.WD);
            form.KD = form.KD * YSD;
            MD.PK = form.KD;
        }

        /// <summary>
        /// Recomputes the P428 row for Z. It clears a block of cells, sets the tier bounds, fills
        /// amount lines from YD, TD and other rows, and puts the tier result in DU. It then sums
        /// the amounts into VS, derives CS, AU and KL, and runs the credit chain twice with KLD in
        /// between. It ends with the dependant slots and ASD, and returns right after OZ when the
        /// row is missing.
        /// </summary>
        protected override void HR()
        {
            OZ();

            ZKD form = R.XS.P428.Rows[Z] as ZKD;
            if (form == null)
                return;

            for (int column = 2; column < 5; column++)
            {
                for (int line = 2; line < 9; line++)
                {
                    if (line != 5)
                        form[OQK.W(7970) + column + OQK.W(12857) + line] = 0.0;
                }
            }

            // Sets the tier bounds used below: K up to Q takes the first tier, above Q up to KD
            // the second, and above KD the third. C and ND are fixed amounts added to the second
            // and third tier results.
            form.Q = 31000.0;
            form.C = 3348.0;
            form.KD = 67000.0;
            form.ND = 7938.0;

            // factor is always YSD. spouseFactor becomes XSD only under R.GW and stays 1
            // otherwise, so OW is scaled by XSD only then.
            bool hasSpouse = R.GW;
            double spouseFactor = 1.0;
            double factor;

            if (hasSpouse)
            {
                spouseFactor = XSD;
            }
            factor = YSD;

            form.XW = UTD(BasicPersonalAmount, factor);

            double total = 0.0;

            form.K = KD.AD;
            form.YW = YD.V;
            form.OW = YD.Q;
            form.OW = UTD(form.OW, spouseFactor);
            // FW, GK and JK follow the same pattern. Without the PTD key, the field is forced to
            // the YD value, with DC guarding the write. With the key, the entered value stands
            // unless it exceeds the YD value and R.ES is false, in which case it is lowered to
            // that value.
            if (!PTD(form, OQK.W(38884)))
            {
                if (!DC(form.FW, YD.WD))
                    form.FW = YD.WD;
            }
            else if (form.FW > YD.WD)
            {
                if (R.ES == false)
                    form.FW = YD.WD;
            }

            if (!PTD(form, OQK.W(38903)))
            {
                if (!DC(form.GK, YD.OD))
                    form.GK = YD.OD;
            }
            else if (form.GK > YD.OD)
            {
                if (R.ES == false)
                    form.GK = YD.OD;
            }

            // Under 18, ZK is YD.HD plus YD.JD capped at YD.CD, or zero when YD.HD is not
            // positive. With the constructor's 6180 and 9785, a YD.HD of 5000 gives 11180, capped
            // to 9785. From 18 up, ZK is YD.JD only when TD.TK is positive. Every case then passes
            // through UTD with XSD.
            if (VJ() < 18)
            {
                total = YD.HD;
                if (total > 0.0)
                {
                    total = total + YD.JD;
                    if (total > YD.CD)
                        form.ZK = YD.CD;
                    else
                        form.ZK = total;
                }
                else
                    form.ZK = 0.0;
            }
            else if (TD.TK > 0.0)
                form.ZK = YD.JD;
            else
                form.ZK = 0.0;
            form.ZK = UTD(form.ZK, XSD);

            if (!PTD(form, OQK.W(38922)))
            {
                if (!DC(form.JK, YD.XW))
                    form.JK = YD.XW;
            }
            else if (form.JK > YD.XW)
            {
                if (R.ES == false)
                    form.JK = YD.XW;
            }

            form.YS = YD.VW;
            form.AK = TD.LW;
            form.BK = TD.IW;
            form.FK = TD.EW;
            form.QK = TD.JW;
            // Caps QK at QN.K, which the constructor sets to 1000.
            if (form.QK > QN.K)
                form.QK = QN.K;
            form.TS = TD.KK;
            form.WS = GJ(R.XS.PS11, OQK.W(4826));
            // LS uses factor only under R.GW; otherwise the multiplier passed is 1.0.
            form.LS = UTD(GJ(R.XS.PS2, OQK.W(7496)), R.GW ? factor : 1.0);
            form.FS = GJ(R.XS.UserSchedule9, OQK.W(3763));
            form.GS = GJ(R.XS.UserSchedule9, OQK.W(4628));

            // Only the chosen tier's fields are written. For example, K 50000 is above Q 31000 and
            // at most KD 67000, so R is 19000, Z is UTD(19000, 0.1275), and DU is Z plus C 3348.
            if (form.K <= form.Q)
            {
                form.U = form.K;
                form.L = form.U - form.N;
                form.M = UTD(form.L, 0.108);
                form.A = form.M + form.V;
                form.DU = form.A;
            }
            else if ((form.K <= form.KD) && (form.K > form.Q))
            {
                form.O = form.K;
                form.R = form.O - form.Q;
                form.Z = UTD(form.R, 0.1275);
                form.TD = form.Z + form.C;
                form.DU = form.TD;
            }
            else
            {
                form.WD = form.K;
                form.SD = form.WD - form.KD;
                form.UD = UTD(form.SD, 0.174);
                form.ED = form.UD + form.ND;
                form.DU = form.ED;
            }

            // Without a spouse (R.GW false), PW is SpouseAmount passed through UTD with factor.
            // With a spouse, it is the unscaled amount.
            if (hasSpouse == false)
                form.PW = UTD(SpouseAmount, factor);
            else
                form.PW = SpouseAmount;

            // Under LTD, VW and BW start as STD of PW and MW, with MW taken from TD.JD. BW is
            // rescaled under R.GW and zeroed when UU is false. Without LTD, all three are zero.
            if (LTD)
            {
                form.MW = TD.JD;
                form.VW = form.BW = STD(form.PW, form.MW);
                if (hasSpouse)
                    form.BW = UTD(form.VW, factor);

                if (UU == false)
                    form.BW = 0.0;
            }
            else
            {
                form.BW = form.MW = form.VW = 0.0;
            }

            // Keeps at most one of OW and BW. BW is dropped only when OW is larger and TD.TW
            // exceeds TD.HD; otherwise OW is dropped. For example, OW 500, BW 300 and TD.TW not
            // above TD.HD zero OW and keep 300.
            if ((form.OW > form.BW) && (TD.TW > TD.HD))
            {
                form.BW = 0.0;
            }
            else
            {
                form.OW = 0.0;
            }

            // ES is 3 percent of C.LW, raised by the size of a negative UD.ND and capped at YD.AW.
            // For example, C.LW 40000 and UD.ND -2000 give 1260, which is below the constructor's
            // 1728.
            double limit = YD.AW;
            total = C.LW;

            if (UD.ND < 0.0)
            {
                total = total - UD.ND;
            }

            total = total * 0.03;

            form.ES = total < limit ? total : limit;

            form.IS = TD.PK;
            form.XS = STD(form.IS, form.ES);
            form.PS = form.XS + form.YS;

            // R.HS is forced true around the NED calls and restored to its earlier value
            // afterwards. Under R.CW with MND false, the second call with 0.0 replaces the value
            // from LED().
            if (!PTD(form, OQK.W(38982)) || !LTD)
            {
                bool savedState = R.HS;
                R.HS = true;

                NED(form, LED());

                if (R.CW && (MND == false))
                {
                    NED(form, 0.0);
                }
                R.HS = savedState;
            }

            // DK is recomputed only when form.LM() holds or form.WK fails PTD. Under both LTD and
            // R.CW, the dependant sum applies only when C.LW exceeds SD.DW; otherwise DK becomes
            // 0. In the other case, a DK above 500 raises one message and clears PN, so the same
            // PN value does not raise it again.
            if (form.LM() || !PTD(form.WK))
            {
                bool eligible = true;
                if (LTD && R.CW)
                {
                    eligible = C.LW > SD.DW;
                }

                double benefit = SumDependantAmounts();

                bool savedState = R.HS;
                R.HS = true;

                if (eligible)
                {
                    if (!DC(form.DK, benefit))
                        form.DK = benefit;
                }
                else if (!DC(form.DK, 0.0))
                {
                    form.DK = 0.0;
                }
                R.HS = savedState;
            }
            else if (form.DK > 500.0)
            {
                if (PN.Equals(OQK.W(39001)))
                {
                    R.HN(JJW.D, CJW.AA, OQK.W(12819), OQK.W(1308060));
                    PN = "";
                }
            }

            XED();

            total = form.XW;
            total = total + form.YW;
            total = total + form.BW;
            total = total + form.OW;
            total = total + form.FW;
            total = total + form.AK;
            total = total + form.BK;
            total = total + form.FK;
            total = total + form.CW;
            total = total + TD.XW;
            total = total + form.KK;
            total = total + TD.YW;
            total = total + TD.MW;
            total = total + form.DK;
            total = total + form.QK;
            total = total + form.GK;
            total = total + form.ZK;
            total = total + form.JK;
            total = total + form.TS;
            total = total + form.WS;
            total = total + form.MK;
            total = total + form.LS;
            total = total + form.PS;

            // Runs after the listed lines are summed and before form.PK is added. Its own result
            // is stored in MD.PK.
            CalculateFamilyTaxBenefit();

            total = total + form.PK;
            total = total + GJ(OQK.W(8097), OQK.W(13161));
            form.VS = total;
            // The summed amounts and FS go through UTD with the first tier's 0.108, and GS with
            // the top tier's 0.174. UU and CS both receive the combined figure.
            form.OS = UTD(total, 0.108);
            form.QS = UTD(form.FS, 0.108);
            form.RS = UTD(form.GS, 0.174);
            form.HS = form.QS + form.RS;
            form.UU = form.CS = form.OS + form.HS;

            form.KU = form.DU + form.WU;
            form.EU = DD.L;
            form.YU = DD.M;
            // Passes EED the same two numbers that KR and UR return.
            form.IU = EED(0.08, 0.007835);
            form.XU = UTD(form.EU, 0.5);
            form.PU = UTD(form.YU, 0.5);
            form.VU = form.UU + form.IU + form.XU + form.PU;
            form.AU = STD(form.KU, form.VU);

            // The same HJ test decides both OU here and the KLD argument below. When it holds, OU
            // gets a value and KLD gets 0. When it fails, OU is 0 and KLD gets the first pass's
            // OL.
            if (HJ(GJ(OQK.W(4784), OQK.W(5798))))
            {
                form.OU = STD(GJ(OQK.W(4784), OQK.W(67576)), GJ(OQK.W(4784), OQK.W(67594)));
            }
            else
            {
                form.OU = 0.0;
            }

            form.BU = UTD(form.OU, 0.5);
            form.GU = form.AU + form.BU;
            form.HN = YD.FW;
            form.CN = STD(form.GU, form.HN);

            // Caps TL at CreditLimit, 1800, before it is combined into KL.
            if (form.TL > CreditLimit)
            {
                form.TL = CreditLimit;
            }

            form.KL = STD(form.CN, form.TL);
            // SL is zeroed so the first ApplyTaxCredits pass starts from KL without an SL value.
            // The second pass repeats the whole chain after SL is read from GJ.
            form.SL = 0.0;

            ApplyTaxCredits(form);

            if (HJ(GJ(OQK.W(4784), OQK.W(5798))))
            {
                KLD(0.0);
            }
            else
            {
                KLD(form.OL);
            }

            form.SL = GJ(OQK.W(3691), OQK.W(64468));

            ApplyTaxCredits(form);

            // ILD runs only for an age of 17 or less.
            if (VJ() <= 17)
            {
                ILD();
            }

            FillDependants();
            ASD();
        }

        /// <summary>
        /// Chains five steps. Each step combines the previous stage's result with one credit field
        /// through STD, then calls an MBT helper that recomputes its own row and stores a value in
        /// MD or PD. EL is capped at 27000 and YL at 67500 before use. The final value lands in
        /// WD.N, which IR returns.
        /// </summary>
        private void ApplyTaxCredits(ZKD form)
        {
            form.UL = STD(form.KL, form.SL);
            CalculateMbt1256();

            if (form.EL > 27000.0)
            {
                form.EL = 27000.0;
            }

            form.XL = STD(form.UL, form.EL);
            CalculateMbt1256Part1();

            if (form.YL > 67500.0)
            {
                form.YL = 67500.0;
            }

            form.PL = STD(form.XL, form.YL);
            CalculateMbt1256Part2();

            form.VL = STD(form.PL, form.ML);
            CalculateMbt1241();

            form.OL = STD(form.VL, form.BL);
            CalculateMbt1005();

            WD.N = STD(form.OL, form.FL);
        }

        /// <summary>
        /// Writes up to four dependants into numbered slots 1 to 4 of the MBDep row, using the same
        /// skip rules as CountDependantChildren. The slot number advances only when a dependant is
        /// written, and every slot from the next free one through 4 is then cleared. A missing row
        /// returns early.
        /// </summary>
        private void FillDependants()
        {
            WKD form = R.XS.MBDep.Rows[Z] as WKD;
            if (form == null)
                return;

            int index = 1;

            foreach (DataRow row in R.XS.Dependant.Rows)
            {
                JDD dependant = row as JDD;

                if (dependant.XW() == true)
                    continue;

                // U must be exactly 8 characters and is split into parts of 4, 2 and 2. A
                // non-numeric first four characters make Convert.ToInt32 throw. An XFK.W minus
                // birthYear of 18 still passes the age test, while 19 is skipped.
                if (dependant.U.Length != 8)
                    continue;

                var birthYear = Convert.ToInt32(dependant.U.Substring(0, 4));
                if (!(((XFK.W - birthYear) <= 18) && (index <= 4)))
                    continue;

                // Skips dependants whose GW() is false and whose A is non-empty, the inverse of
                // the counting condition in CountDependantChildren.
                if ((dependant.GW() == false) && (dependant.A.Length != 0))
                    continue;

                var suffix = Convert.ToString(index++);
                form[OQK.W(9137) + suffix] = dependant.S;
                form[OQK.W(17456) + suffix] = dependant.U.Substring(0, 4);
                form[OQK.W(17461) + suffix] = dependant.U.Substring(4, 2);
                form[OQK.W(17466) + suffix] = dependant.U.Substring(6, 2);
                // These two slot fields are written empty when BW() or WK() respectively is true.
                form[OQK.W(1308065) + suffix] = (dependant.BW() ? "" : dependant.M);
                form[OQK.W(17471) + suffix] = (dependant.WK() ? "" : dependant.R);
            }

            for (int position = index; position <= 4; position++)
            {
                var suffix = Convert.ToString(position);
                form[OQK.W(9137) + suffix] = "";
                form[OQK.W(17456) + suffix] = "";
                form[OQK.W(17461) + suffix] = "";
                form[OQK.W(17466) + suffix] = "";
                form[OQK.W(17471) + suffix] = "";
                form[OQK.W(1308065) + suffix] = "";
            }
        }

        /// <summary>
        /// Counts dependants within 18 years of XFK.W that have an 8-character U, are not flagged
        /// by XW(), and have GW() true or an empty A. The count goes to form.TD and PD.TW. Counting
        /// runs only without LTD or when C.LW exceeds SD.DW; otherwise both keep the zero set
        /// first.
        /// </summary>
        private void CountDependantChildren(TKD form)
        {
            double income = C.LW;
            double spouseIncome = SD.DW;

            form.TD = 0;
            PD.TW = 0.0;

            if (!LTD || (income > spouseIncome))
            {
                int count = 0;

                foreach (DataRow row in R.XS.Dependant.Rows)
                {
                    JDD dependant = row as JDD;
                    if (dependant.XW() == true)
                        continue;

                    if (dependant.U.Length != 8)
                        continue;

                    var birthYear = Convert.ToInt32(dependant.U.Substring(0, 4));

                    if (XFK.W - birthYear > 18)
                        continue;

                    if (dependant.GW() || (dependant.A.Length == 0))
                        count++;
                }

                form.TD = count;
                PD.TW = count;
            }
        }

        /// <summary>
        /// Returns true under R.OW. Otherwise it returns false only when SD.FD differs from the key
        /// or PTD on BD fails, all three PD fields read through RJ are empty, and BD.OD is not 1.
        /// Every other path returns true.
        /// </summary>
        private bool SkipSpouseIncome
        {
            get
            {
                if (R.OW == true)
                    return true;

                if ((!SD.FD.Equals(OQK.W(372))) || (!PTD(BD, OQK.W(1043))))
                {
                    if (RJ(PD, OQK.W(5224)).Length == 0)
                        if (RJ(PD, OQK.W(5235)).Length == 0)
                            if (RJ(PD, OQK.W(5246)).Length == 0)
                                return BD.OD == 1;
                }

                return true;
            }
        }

        /// <summary>
        /// Recomputes the P479 row for Z, then the MB479A row and MBT4164, and finishes with WD.GD.
        /// It first syncs paired keys when R.CW holds and YN and PN match. It then builds income
        /// totals in K through Q, fills fixed amounts only when the row passes the PTD key check,
        /// and derives capped credits, age-based amounts and day-prorated supplements.
        /// </summary>
        protected override void JR()
        {
            OZ();

            DKD credits = R.XS.MB479A.Rows[Z] as DKD;

            HKD form = R.XS.P479.Rows[Z] as HKD;

            if (form == null)
                return;

            // When PN names one of the two keys and PTD confirms it on the row, the four fields
            // are set. QKD.KU then writes OQK.W(7012) to the named key and OQK.W(881) to the
            // other. canSync stops that pair being rewritten if the call leads back here.
            if (R.CW == true)
                if (YN.Equals(OQK.W(5276)))
                    if (PN.Equals(OQK.W(39685)) || PN.Equals(OQK.W(38544)))
                    {
                        if (PN.Equals(OQK.W(39685)) && PTD(form, OQK.W(39685)))
                        {
                            form.WD = OQK.W(881);
                            form.KD = OQK.W(881);
                            form.SD = OQK.W(881);
                            form.UD = OQK.W(881);
                            if (canSync)
                            {
                                canSync = false;
                                QKD.KU(OQK.W(5276), OQK.W(39685), OQK.W(7012));
                                QKD.KU(OQK.W(5276), OQK.W(38544), OQK.W(881));
                                canSync = true;
                            }
                        }
                        else if (PN.Equals(OQK.W(38544)) && PTD(form, OQK.W(38544)))
                        {
                            form.WD = OQK.W(1308028);
                            form.KD = OQK.W(1308028);
                            form.SD = OQK.W(1308028);
                            form.UD = OQK.W(1308028);
                            if (canSync)
                            {
                                canSync = false;
                                QKD.KU(OQK.W(5276), OQK.W(38544), OQK.W(7012));
                                QKD.KU(OQK.W(5276), OQK.W(39685), OQK.W(881));
                                canSync = true;
                            }
                        }
                    }

            double income = STD(C.LW, IUD);

            bool noSpouseIncome = false;
            // Spouse amounts are filled only when SkipSpouseIncome is false and BD.OD is 0.
            // Otherwise all five are zero and noSpouseIncome is set.
            if (!SkipSpouseIncome && (BD.OD == 0))
            {
                form.M = SD.DW;
                form.V = SD.KW + SD.UW;
                form.A = form.M + form.V;
                form.B = SD.WW + SD.SW;
                form.O = STD(form.A, form.B);
            }
            else
            {
                noSpouseIncome = true;
                form.M = 0.0;
                form.V = 0.0;
                form.A = 0.0;
                form.B = 0.0;
                form.O = 0.0;
            }

            form.K = income;
            form.S = C.R + C.WW;
            form.U = form.K + form.S;
            form.N = UD.Q + UD.KD;
            form.L = STD(form.U, form.N);
            // Q joins the spouse total O with the filer's L. Later steps base WW, OW and the UC
            // threshold checks on it, and inside the PTD branch SD.BD is first added to it under
            // R.GW.
            form.Q = form.O + form.L;

            float factor = YSD;

            // Without LTD and under age 19, a key is written through R.KU. The same key is checked
            // by PTD on the row just after.
            if (!LTD && (VJ() < 19))
            {
                R.KU(OQK.W(5276), OQK.W(7378), OQK.W(13122));
            }

            if (PTD(form, OQK.W(7378)))
            {
                form.YD = 195.0;

                if (VJ() >= 65)
                    form.MD = 113.0;
                else
                    form.MD = 0.0;

                if (MD.OW > 0.0)
                    form.FD = 195.0;
                else
                    form.FD = 0.0;

                bool spouseQualifies;
                if (SD.FD.Equals(OQK.W(366)) || SD.FD.Equals(OQK.W(369)))
                    spouseQualifies = true;
                else if (SD.FD.Equals(OQK.W(372)))
                    spouseQualifies = RJ(BD, OQK.W(1043)).Equals(OQK.W(390));
                else
                    spouseQualifies = false;

                // The spouse amounts need spouseQualifies, BD.OD at 0, CJ(form.FD) and IED false,
                // plus each line's own PTD key.
                bool claimForSpouse = spouseQualifies && (BD.OD == 0) && CJ(form.FD) && !IED;

                if (noSpouseIncome && !spouseQualifies)
                {
                    if (CJ(MD.BW))
                        claimForSpouse = false;
                }

                if (claimForSpouse && PTD(form, OQK.W(39700)))
                    form.VD = 195.0;
                else
                    form.VD = 0.0;

                if (claimForSpouse && PTD(form, OQK.W(39713)) && (AJ() >= 65))
                    form.AD = 113.0;
                else
                    form.AD = 0.0;

                if (claimForSpouse && PTD(form, OQK.W(39726)))
                {
                    // Under R.CW, BD is 113 only when a worksheet field equals OQK.W(881). Outside
                    // R.CW, 113 applies whenever the PTD key holds.
                    if (R.CW && !QKD.CU(QKD.XS.UserFedWorkSheet, OQK.W(12762)).Equals(OQK.W(881)))
                        form.BD = 0.0;
                    else
                        form.BD = 113.0;
                }
                else
                    form.BD = 0.0;

                form.OD = form.VD + form.AD + form.BD;
                form.RD = form.QD * 113.0;
                form.JD = form.ZD * 62.0;
                form.CD = form.TW * 26.0;
                form.DW = form.YD + form.MD + form.OD + form.FD + form.RD + form.JD + form.CD;

                if (R.GW)
                    form.Q = form.Q + SD.BD;

                form.WW = UTD(form.Q, 0.01);
                form.UW = STD(form.DW, form.WW);
            }
            else
            {
                for (int line = 4; line < 17; line++)
                {
                    form[OQK.W(7970) + line] = 0.0;
                }
            }

            form.YK = form.UW;

            // EW above 700 is reset to 0 and a message is raised, so 700 is the largest value
            // kept.
            if (form.EW > 700.0)
            {
                form.EW = 0.0;
                R.HN(JJW.K, CJW.BD, OQK.W(100), OQK.W(1308072));
            }

            // AW is STD of LW plus IW plus EW against 250. BW's 1100 feeds QW from age 65.
            form.LW = UTD(form.NW, 0.2);
            form.XW = form.LW + form.IW + form.EW;
            form.YW = 250.0;
            form.AW = STD(form.XW, form.YW);
            form.BW = 1100.0;

            // Under 65, QW is 700. From 65, QW is STD(1100, OW) with OW from UTD(Q, 0.01). Either
            // way it is then raised to at least 700. GW is the smaller of AW and QW, so AW 500
            // with QW 700 gives 500.
            int age = VJ();
            if (age < 65)
            {
                form.QW = 700.0;
                form.FW = 0.0;
                form.OW = 0.0;
            }
            else
            {
                form.OW = UTD(form.Q, 0.01);
                form.FW = form.QW = STD(form.BW, form.OW);
            }

            if (form.QW < 700.0)
                form.QW = 700.0;

            form.GW = form.AW < form.QW ? form.AW : form.QW;
            form.JW = STD(form.GW, form.EW);

            // The MB479A credit applies only from age 55, with the PTD key on MD and UC on Q
            // against 63500. XD is capped at 470.
            credits.YD = 40000.0;
            if ((age >= 55) && PTD(MD, OQK.W(39433)) && UC(form.Q, 63500.0))
            {
                credits.ED = form.GW;
                credits.XD = STD(credits.ND, credits.ED);
                if (credits.XD > 470.0)
                    credits.XD = 470.0;
                credits.PD = STD(form.Q, credits.YD);
                credits.MD = UTD(credits.PD, 0.02);
                credits.VD = STD(credits.XD, credits.MD);
            }
            else
            {
                credits.ED = credits.XD = credits.PD = credits.MD = credits.VD = 0.0;
            }

            credits.AD = form.JW + credits.VD;

            // Uses 23800, the same upper bound ReducedSeniorsAmount applies to form.Q. NK is the
            // smallest of CW, HW and UK.
            if ((age >= 55) && PTD(MD, OQK.W(39433)) && UC(form.Q, 23800.0))
            {
                form.CW = ReducedSeniorsAmount(form);
                form.DK = STD(form.TK, 160.0);
                form.HW = STD(form.DK, credits.VD);
                form.WK = form.AW;
                form.KK = form.GW;
                form.UK = STD(form.WK, form.KK);
                double lowest = form.CW < form.HW ? form.CW : form.HW;
                form.NK = lowest < form.UK ? lowest : form.UK;
            }
            else
            {
                form.TK = 0.0;
                form.CW = form.DK = form.WK = form.KK = form.UK = form.HW = form.NK = 0.0;
            }

            // PK joins the reduced IK with YK, which holds the UW carried from above.
            form.IK = credits.AD + form.NK;
            form.XK = STD(form.IK, form.EK);
            form.PK = form.XK + form.YK;

            // FK encodes VK: 100 when VK is exactly 1.0, 101 when CJ(VK) holds, and otherwise VK
            // times 100, so 0.25 gives 25. When CJ(UD.SW) holds, VK is reset to 1.0 and FK stays
            // 0. QK then scales PK by VK.
            form.FK = 0.0;
            if (CJ(UD.SW))
            {
                form.VK = 1.0;
                form.AK = "";
                form.FK = 0.0;
            }
            else if (form.VK == 1.0)
                form.FK = 100.0;
            else if (CJ(form.VK))
                form.FK = 101.0;
            else
                form.FK = form.VK * 100.0;

            form.QK = form.PK * form.VK;

            int days = a.OC;

            // Refers to the same MB479A row object already held in credits, since both read
            // Rows[Z] of that table.
            DKD supplement = R.XS.MB479A.Rows[Z] as DKD;
            // A day count above days is reset to 0, not lowered to days. The counts that remain
            // are prorated to 1400, so 182 of 365 gives about 698.08.
            if (supplement.S > days)
            {
                supplement.S = 0;
            }

            if (supplement.L > days)
            {
                supplement.L = 0;
            }

            if (supplement.A > days)
            {
                supplement.A = 0;
            }

            supplement.U = (double)supplement.S / (double)days * 1400.0;
            supplement.M = (double)supplement.L / (double)days * 1400.0;
            supplement.B = (double)supplement.A / (double)days * 1400.0;
            supplement.O = supplement.U + supplement.M + supplement.B;

            supplement.Q = form.QK + supplement.O;

            // Z is capped at 500 and DD at 8000. DD's multiplier is 0.4 times XSD.
            supplement.Z = UTD(supplement.R, 0.05);
            if (supplement.Z > 500.0)
                supplement.Z = 500.0;

            double spouseFactor = XSD;

            supplement.DD = UTD(supplement.TD, 0.4 * spouseFactor);
            if (supplement.DD > 8000.0)
                supplement.DD = 8000.0;

            supplement.C = supplement.Q + supplement.Z;
            supplement.WD = supplement.C + supplement.DD;

            form.RK = supplement.WD + form.GK;

            // Runs after RK and before HK, and writes PD.ZK from the MBT4164 row.
            CalculateMbt4164();

            form.HK = form.RK + form.ZK;

            // The multiplier is 0.1 times factor, the YSD value held as a float.
            supplement.SD = UTD(supplement.KD, 0.1 * factor);
            supplement.UD = supplement.SD + form.HK;

            form.TS = form.JK + form.CK;
            form.WS = supplement.UD + form.TS;
            form.SS = form.WS + form.KS;
            form.IS = form.SS + form.LS;

            // ES and YS are each capped at 27000 before they are added into WD.GD.
            if (form.ES > 27000.0)
            {
                form.ES = 27000.0;
            }

            form.XS = form.IS + form.ES;

            if (form.YS > 27000.0)
            {
                form.YS = 27000.0;
            }

            WD.GD = form.XS + form.YS;
        }

        /// <summary>
        /// N is K plus UTD(S, 0.1) and is copied to PD.ZK. Nothing is written when the row is
        /// missing.
        /// </summary>
        private void CalculateMbt4164()
        {
            IKD form = R.XS.MBT4164.Rows[Z] as IKD;
            if (form == null)
                return;

            form.U = UTD(form.S, 0.1);
            form.N = form.K + form.U;
            PD.ZK = form.N;
        }

        /// <summary>
        /// Maps form.Q to an amount: 175 up to 15100, 0 above 23800, and a step-down in between. At
        /// exactly 23800, 87 full steps leave 1.
        /// </summary>
        private double ReducedSeniorsAmount(HKD form)
        {
            double income = form.Q;
            double lowerThreshold = 15100.0;
            double upperThreshold = 23800.0;
            double step = 100.0;

            if (income <= lowerThreshold)
                return 175.0;

            if (income > upperThreshold)
                return 0.0;

            // Each full 100 of income above 15100 removes 2 from 175; e.g. income 15250 gives
            // (int)(150/100)=1, so 175-2=173. The count starts at 15100 (lowerThreshold).
            return 175.0 - (int)((income - lowerThreshold) / step) * 2.0;
        }

        /// <summary>
        /// L is K plus UTD(S, 0.3), and V is the smaller of L and MD.VL. With the PTD key, an
        /// entered A above V is lowered to V. Without the key, A is set to V while R.HS is forced
        /// true. A goes to MD.BL, and R is STD(L, A).
        /// </summary>
        private void CalculateMbt1241()
        {
            SKD form = R.XS.MBT1241.Rows[Z] as SKD;
            if (form == null)
                return;

            form.N = UTD(form.S, 0.3);
            form.L = form.K + form.N;
            form.M = MD.VL;
            form.V = form.L < form.M ? form.L : form.M;

            if (PTD(form, OQK.W(35744)))
            {
                if (form.A > form.V)
                    form.A = form.V;
            }
            else
            {
                bool savedState = R.HS;
                R.HS = true;
                if (!DC(form.A, form.V))
                    form.A = form.V;
                R.HS = savedState;
            }

            MD.BL = form.A;
            form.O = form.L;
            form.Q = form.A;
            form.R = STD(form.O, form.Q);
        }

        private void CalculateMbt1005()
        {
            KKD form = R.XS.MBT1005.Rows[Z] as KKD;

            if (form == null)
                return;

            int year;

            // K is kept only as an integer from 7 through XFK.W minus 2000. Text that does not
            // parse is cleared silently, and an out-of-range number is cleared with a message. The
            // check is skipped when form.UD() holds or K is empty.
            if (!form.UD())
                if (form.K.Length != 0)
                {
                    year = 0;
                    if (!int.TryParse(form.K, out year))
                    {
                        form.K = "";
                    }
                    else
                    {
                        int lastYear = XFK.W - 2000;
                        if ((year < 7) || (year > lastYear))
                        {
                            form.K = "";
                            R.QN(JJW.K, CJW.EP);
                        }
                    }
                }

            // Under R.OW, an N that passes HJ is zeroed and a message is raised.
            bool interactive = R.OW;
            if (interactive == true)
                if (HJ(form.N))
                {
                    form.N = 0.0;
                    if (interactive == true)
                        R.HN(JJW.K, CJW.OY, OQK.W(1308079), OQK.W(1308090));
                }

            // A comes from UTD(V, 0.1) capped at 2500, and O from UTD(V, 0.6) capped at 25000. C
            // is STD of O against Q plus R.
            form.V = form.L + form.N;
            form.A = UTD(form.V, 0.1);
            if (form.A > 2500.0)
                form.A = 2500.0;

            form.B = form.V;
            form.O = UTD(form.B, 0.6);
            if (form.O > 25000.0)
                form.O = 25000.0;

            form.Z = form.Q + form.R;
            form.C = STD(form.O, form.Z);
            form.TD = MD.OL;

            // Under R.OW, DD is the smaller of C and TD; otherwise it is the smallest of A, C and
            // TD. For example, A 2500, C 1800 and TD 3000 give 1800 outside R.OW. DD is published
            // to MD.FL.
            if (R.OW)
            {
                form.DD = form.C;
                if (form.DD > form.TD)
                    form.DD = form.TD;
            }
            else
            {
                form.DD = form.A;
                if (form.DD > form.C)
                    form.DD = form.C;
                if (form.DD > form.TD)
                    form.DD = form.TD;
            }

            MD.FL = form.DD;

            // S copies K only when N fails CJ and form.UD() is false.
            if (CJ(form.N))
                form.S = "";
            else if (!form.UD())
                form.S = form.K;
            else
                form.S = "";

            form.WD = STD(form.C, form.DD);
        }

        /// <summary>
        /// Caps S at 229500 and U at 27000. V is their sum capped at 27000 and goes to PD.YS. Q is
        /// the smallest of MD.PL, A (L minus V) and O (67500 minus V), published to MD.ML. For
        /// example, S 10000, U 5000 and K 2000 give V 15000, A 2000 and O 52500, so Q is at most
        /// 2000.
        /// </summary>
        private void CalculateMbt1256Part2()
        {
            LKD form = R.XS.MBT1256_2.Rows[Z] as LKD;
            if (form == null)
                return;

            if (form.S > 229500.0)
                form.S = 229500.0;

            if (form.U > 27000.0)
                form.U = 27000.0;

            form.N = form.S + form.U;
            form.L = form.N + form.K;
            form.V = form.N;
            if (form.V > 27000.0)
                form.V = 27000.0;

            PD.YS = form.V;
            form.M = MD.PL;
            form.A = form.L - form.V;
            form.B = 67500.0;
            form.O = form.B - form.V;
            form.Q = form.M;
            if (form.Q > form.A)
                form.Q = form.A;
            if (form.Q > form.O)
                form.Q = form.O;

            MD.ML = form.Q;
            form.R = form.A - form.Q;
        }

        /// <summary>
        /// Caps S at 202500. V is the smaller of N (U plus S, capped at 67500 as L) and MD.XL, and
        /// is published to MD.YL. A is STD(N, M).
        /// </summary>
        private void CalculateMbt1256Part1()
        {
            NKD form = R.XS.MBT1256_1.Rows[Z] as NKD;
            if (form == null)
                return;

            if (form.S > 202500.0)
                form.S = 202500.0;

            form.N = form.U + form.S;
            form.L = form.N;
            if (form.L > 67500.0)
                form.L = 67500.0;

            form.M = MD.XL;
            form.V = form.L;
            if (form.V > form.M)
                form.V = form.M;

            MD.YL = form.V;
            form.A = STD(form.N, form.M);
        }

        /// <summary>
        /// N and L, which is K plus N, are each capped at 27000. V is STD(L, N), and B is the
        /// smaller of V and MD.UL, published to MD.EL. PD.ES receives N, and R is STD(K, B).
        /// </summary>
        private void CalculateMbt1256()
        {
            UKD form = R.XS.MBT1256.Rows[Z] as UKD;
            if (form == null)
                return;

            if (form.N > 27000.0)
                form.N = 27000.0;

            form.L = form.K + form.N;
            if (form.L > 27000.0)
                form.L = 27000.0;

            form.M = form.N;
            form.V = STD(form.L, form.M);
            form.A = MD.UL;
            form.B = form.V;
            if (form.B > form.A)
                form.B = form.A;

            MD.EL = form.B;
            PD.ES = form.M;
            form.O = form.K;
            form.Q = form.B;
            form.R = STD(form.O, form.Q);
        }

        /// <summary>
        /// Applies the same XW, 8-character and 18-year filters as the other dependant loops, and
        /// gives nothing to dependants with RK(). The first branch adds UD capped at 500, plus
        /// another 500 when UD is at least 100. Any other dependant within the age limit adds UD
        /// capped at 500. For example, UD 300 adds 800 in the first branch and 300 in the second.
        /// </summary>
        private double SumDependantAmounts()
        {
            double total = 0.0;

            foreach (DataRow row in R.XS.Dependant.Rows)
            {
                JDD dependant = row as JDD;
                if (dependant.XW() == true)
                    continue;

                if (dependant.U.Length != 8)
                    continue;

                var birthYear = Convert.ToInt32(dependant.U.Substring(0, 4));

                if (!dependant.JW() && dependant.O.Equals(OQK.W(369)) && ((XFK.W - birthYear) <= 18))
                {
                    if (dependant.RK())
                        continue;

                    if (dependant.UD <= 500.0)
                        total = total + dependant.UD;
                    else
                        total = total + 500.0;

                    if (dependant.UD >= 100.0)
                        total = total + 500.0;

                    continue;
                }

                if (((XFK.W - birthYear) <= 18) && !dependant.RK())
                {
                    if (dependant.UD <= 500.0)
                        total = total + dependant.UD;
                    else
                        total = total + 500.0;
                }
            }

            return total;
        }

        /// <summary>
        /// Calls base.OZ with nothing added. HR and JR call it before reading their rows.
        /// </summary>
        protected override void OZ()
        {
            base.OZ();
        }

        /// <summary>
        /// Two keys run JR and six run HR, each returning true. Any other key is passed to base.NG.
        /// </summary>
        public override bool NG(string D)
        {
            if (D == OQK.W(27759) || D == OQK.W(27851))
            {
                JR();
                return true;
            }

            if (D == OQK.W(27783) || D == OQK.W(335) || D == OQK.W(27798) ||
                D == OQK.W(27813) || D == OQK.W(27832) || D == OQK.W(27746))
            {
                HR();
                return true;
            }

            return base.NG(D);
        }
    }
}
