/*
 * BCW extends XQ to fill one row, picked by Z, of several data-set tables. It supplies constants
 * through property overrides. HR computes a banded amount with credits and reductions, JR computes
 * credit, supplement and benefit figures, and BQ and OQ return string collections of entries. HR
 * and JR both call OZ first, which sets MD.PL from a stepped income worksheet. HR stores a partial
 * credit sum in creditSubtotal, which FZ returns. JR runs UpdateChildAmounts, TieredCreditAmount
 * and CalculateSupplements before its final sum, then CalculateBenefitSummary; reading BQ and
 * calling NG also write PD or supplement fields as a side effect.
 */
using System;
using System.Collections.Generic;
using TaxDataRep = ZenleRex.TaxEngine.TaxDataRep;

namespace A
{
    public class BCW : XQ
    {
        /// <summary>
        /// Set by each HR run to the credit sum taken just after row.JK, and returned by FZ; it
        /// stays 0 until HR has run on this instance.
        /// </summary>
        private double creditSubtotal;

        /// <summary>
        /// Passes D and W to XQ, then loads the FN, YD, QN and GN values and HN, RN and ZN, which
        /// the calculations below read.
        /// </summary>
        public BCW(XFK D, int W) : base(D, W)
        {
            // FN is the band table read by TieredCreditAmount: N, V and D are the band tops, S, L
            // and A the slopes, U, M and B the starting values, and W the flat result above D. The
            // offsets make the bands meet: 399 × 0.75 = 299.25 (M), 299.25 + (1330 − 399) × 0.5 =
            // 764.75 (B), and 764.75 + (3026 − 1330) × 0.3333 ≈ 1330 (W).
            FN.D = 3026.0;
            FN.W = 1330.0;
            FN.K = 0.0;
            FN.S = 0.75;
            FN.U = 0.0;
            FN.N = 399.0;
            FN.L = 0.5;
            FN.M = 299.25;
            FN.V = 1330.0;
            FN.A = 0.3333;
            FN.B = 764.75;
            // HR caps row.OW at HN after UTD with the YSD factor, and uses YD.JD and YD.CD for
            // row.ZK: YD.JD is added to YD.HD in the under-18 case and YD.CD caps the result.
            YD.L = 0.15;
            HN = 8500.0;
            RN = 4719.0;
            ZN = 4719.0;
            YD.QD = 4717.0;
            YD.RD = 2763.0;
            YD.JD = 8088.0;
            YD.CD = 12805.0;
            YD.AW = 2266.0;
            YD.BW = 12214.0;
            // QN.K caps row.QK in HR, so a TD.JW of 2000 gives 1384; QN.D and QN.W hold the same
            // numbers as firstCreditThreshold and firstCreditAmount.
            QN.D = 36387.0;
            QN.W = 4888.0;
            QN.K = 1384.0;
            GN.D = 161.0;
            GN.W = 539.0;
            GN.K = 6922.0;
        }

        /// <summary>
        /// Static amounts shared by every BCW instance: basicPersonalAmount feeds row.XW, the
        /// spouse amounts feed row.PW and cap row.BW, medicalThresholdCap caps row.ES, the surtax
        /// thresholds set row.EN and row.YN, the reduction amounts feed CalculateTaxReduction, and
        /// the credit amounts are exposed through YZ to BZ.
        /// </summary>
        private static double basicPersonalAmount = 10011.0;
        private static double spouseBaseAmount = 9350.0;
        private static double spouseMaximumAmount = 8500.0;
        private static double medicalThresholdCap = 2266.0;
        private static double surtaxFirstThreshold = 4484.0;
        private static double surtaxSecondThreshold = 5739.0;
        private static double reductionBaseAmount = 231.0;
        private static double reductionPerChild = 427.0;
        private static double reductionPerDependant = 427.0;
        private static double firstCreditAmount = 4888.0;
        private static double firstCreditThreshold = 36387.0;
        private static double secondCreditAmount = 9350.0;
        private static double thirdCreditAmount = 11426.0;
        private static double fourthCreditAmount = 20862.0;
        private static double fifthCreditAmount = 8088.0;

        /// <summary>
        /// Clears MD and PD fields, sets PD.GD and PD.HD to "ON" and PD.CU to "BC", and clears YG,
        /// and with it MD.KS. It then zeroes nine numeric fields of the PS2 row at Z. When that row
        /// is missing or not an ISD, the method returns after the MD and PD resets, so those resets
        /// happen in every case.
        /// </summary>
        public override void XG()
        {
            MD.CW = 0.0;
            MD.TK = "";
            MD.GW = "";
            MD.RW = "";
            MD.ZW = "";
            MD.GL = "";
            MD.KN = 0;
            MD.IN = 0;
            MD.ZN = 0.0;
            MD.JN = 0.0;
            MD.DL = 0.0;
            MD.FL = 0.0;
            PD.PD = 0.0;
            PD.MD = 0.0;
            PD.VD = 0.0;
            PD.TW = 0.0;
            PD.GD = "ON";
            PD.HD = "ON";
            PD.AW = 0.0;
            PD.BW = 0.0;
            PD.RW = 0.0;
            PD.RU = "";
            PD.ZU = "";
            PD.HU = "";
            PD.JU = "";
            PD.CU = "BC";
            PD.TN = "";
            PD.VK = 0.0;
            PD.C = "";
            PD.TD = "";
            PD.DD = "";
            YG = 0.0;

            // Rows[Z] throws when Z is outside the table; the as cast gives null for a row of
            // another type, which the next check handles.
            TaxDataRep.ISD row = R.XS.PS2.Rows[Z] as TaxDataRep.ISD;

            if (row == null)
            {
                return;
            }
            row.K = row.S = row.U = row.N = row.M = row.V = 0.0;
            row.L = row.A = row.B = 0.0;
        }

        /// <summary>
        /// YZ, MZ, VZ, AZ and BZ hand the static credit amounts to the base class, and PZ hands it
        /// the 36387 threshold; changing a static field changes what the base class reads for every
        /// instance.
        /// </summary>
        protected override double YZ
        {
            get
            {
                return firstCreditAmount;
            }
        }

        protected override double PZ
        {
            get
            {
                return firstCreditThreshold;
            }
        }

        protected override double MZ
        {
            get
            {
                return secondCreditAmount;
            }
        }

        protected override double VZ
        {
            get
            {
                return thirdCreditAmount;
            }
        }

        protected override double AZ
        {
            get
            {
                return fourthCreditAmount;
            }
        }

        protected override double BZ
        {
            get
            {
                return fifthCreditAmount;
            }
        }

        /// <summary>
        /// YG has no field of its own and is stored in MD.KS, so the assignment in XG clears MD.KS.
        /// </summary>
        public override double YG
        {
            get
            {
                return MD.KS;
            }
            set
            {
                MD.KS = value;
            }
        }

        /// <summary>
        /// When R.ES is false, WD.TW is cleared and a record raised in two cases: the HJ/CJ test
        /// passes with a positive WD.HD, or WD.TW exceeds WD.JD. In the second case the record
        /// carries "100" and WD.JD truncated to an int, so 1234.9 is reported as "1234". WD.DW is
        /// recomputed from WD.JD and WD.TW in every case, including when R.ES is true and WD.TW
        /// keeps its entered value.
        /// </summary>
        protected override void OG()
        {
            if (!R.ES)
            {
                if (HJ(WD.TW) && CJ(WD.JD) && WD.HD > 0.0)
                {
                    WD.TW = 0.0;
                    R.QN(JJW.K, CJW.JD);
                }
                else if (WD.TW > WD.JD)
                {
                    WD.TW = 0.0;
                    R.HN(JJW.K, CJW.BD, "100", Convert.ToString(((int)WD.JD)));
                }
            }
            WD.DW = STD(WD.JD, WD.TW);
        }

        public override string ZQ
        {
            get
            {
                return "5587";
            }
        }

        protected override string RQ
        {
            get
            {
                return "BC428 British Columbia Tax And Credit Summary";
            }
        }

        protected override double EZ
        {
            get
            {
                return DQK.U;
            }
        }

        /// <summary>
        /// Picks a band rate by comparing D with the four MD limits, scales it, and adds
        /// base.WG(D). Example: D above MD.Q but not above MD.KD gives 9.15; with MD.YN positive
        /// this becomes 9.15 × 1.56 = 14.274 before the base rate is added. A D above MD.FD falls
        /// into the last else and gets 13.16.
        /// </summary>
        protected override double WG(double D)
        {
            double firstLimit = MD.Q;
            double secondLimit = MD.KD;
            double thirdLimit = MD.YD;
            double fourthLimit = MD.FD;

            double baseRate = base.WG(D);
            double rate = 0.0;

            if (D <= firstLimit)
            {
                rate = 5.05;
            }
            else if (D <= secondLimit && D > firstLimit)
            {
                rate = 9.15;
            }
            else if (D <= thirdLimit && D > secondLimit)
            {
                rate = 11.16;
            }
            else if (D <= fourthLimit && D > thirdLimit)
            {
                rate = 12.16;
            }
            else
            {
                rate = 13.16;
            }

            // MD.YN is checked first, so when both MD.YN and MD.EN are positive only the 1.56
            // multiplier applies; with neither positive, the band rate is used unchanged.
            if (MD.YN > 0.0)
            {
                rate *= 1.56;
            }
            else if (MD.EN > 0.0)
            {
                rate *= 1.2;
            }

            return rate + baseRate;
        }

        /// <summary>
        /// Acts only when R.CW holds. With D true, it writes P428Line26, passed through UTD with
        /// the YSD factor, to the "11670"/"11671" pair through KTD; with D false, it writes 0.0
        /// there.
        /// </summary>
        protected override void TZ(bool D)
        {
            if (R.CW)
            {
                if (D)
                {
                    float factor = YSD;
                    KTD("11670", "11671", UTD(QKD.RU(QKD.XS.P428, "P428Line26"), factor));
                }
                else
                {
                    KTD("11670", "11671", 0.0);
                }
            }
        }

        /// <summary>
        /// DR, KR, UR and FG are fixed values read by the base class; UR's 0.042863 is the same
        /// number HR passes to EED for row.GU.
        /// </summary>
        protected override double DR
        {
            get
            {
                return 0.2053;
            }
        }

        /// <summary>
        /// WR has only a setter; assigning it stores the value in MD.UU.
        /// </summary>
        protected override double WR
        {
            set
            {
                MD.UU = value;
            }
        }

        protected override double KR
        {
            get
            {
                return 0.01;
            }
        }

        protected override double UR
        {
            get
            {
                return 0.042863;
            }
        }

        protected override double NR
        {
            get
            {
                return MD.GN;
            }
        }

        protected override double IR
        {
            get
            {
                return MD.EL;
            }
        }

        /// <summary>
        /// CR returns MD.QL, which JR clears in the part-year case before passing CR to
        /// TieredCreditAmount.
        /// </summary>
        protected override double CR
        {
            get
            {
                return MD.QL;
            }
        }

        protected override double FG
        {
            get
            {
                return 53.53;
            }
        }

        protected override double DZ()
        {
            return QKD.RU(QKD.XS.P428, "P428Line20");
        }

        protected override double WZ()
        {
            return QKD.RU(QKD.XS.P428, "P428Line17");
        }

        /// <summary>
        /// Returns the UserTaxableIncome "559" value itself when it does not exceed MD.Q. Above
        /// MD.Q it instead derives a figure from P428Line15 through UTD with 100 / 5.05, about
        /// 19.80. QZ applies the same MD.Q test and factor to KD.AD and MD.KU.
        /// </summary>
        protected override double SZ()
        {
            double result = QKD.RU(QKD.XS.UserTaxableIncome, "559");

            if (result > MD.Q)
            {
                return UTD(QKD.RU(QKD.XS.P428, "P428Line15"), 100.0 / 5.05);
            }
            else
            {
                return result;
            }
        }

        /// <summary>
        /// Sums eight values read through QKD.RU: three P428 lines, four UserFederalTax lines and
        /// one RC269 line.
        /// </summary>
        protected override double UZ()
        {
            return QKD.RU(QKD.XS.P428, "P428Line25") + QKD.RU(QKD.XS.UserFederalTax, "11268") + QKD.RU(QKD.XS.UserFederalTax, "11269") + QKD.RU(QKD.XS.UserFederalTax, "11270") + QKD.RU(QKD.XS.P428, "P428Line27") + QKD.RU(QKD.XS.P428, "P428Line26") + QKD.RU(QKD.XS.UserFederalTax, "11271") + QKD.RU(QKD.XS.RC269, "C269Line655");
        }

        /// <summary>
        /// Returns the partial credit sum captured by the most recent HR run, which leaves out the
        /// terms added after row.JK there.
        /// </summary>
        protected override double FZ()
        {
            return creditSubtotal;
        }

        protected override bool FQ
        {
            get
            {
                return HJ(PD.XW);
            }
        }

        public override void EG(bool D)
        {
        }

        /// <summary>
        /// Builds on base.BQ, appending one entry for each condition met, in the order below. The
        /// getter also trims PD.OS: when it is longer than six characters, every "$" is removed and
        /// the first six characters are kept, so "$1,234.56" becomes "1,234.". If removing "$"
        /// leaves fewer than six characters, Substring throws, the catch swallows it, and PD.OS
        /// keeps the "$"-free text.
        /// </summary>
        protected override System.Collections.Specialized.StringCollection BQ
        {
            get
            {
                try
                {
                    if (!PD.ZV()) 
                    {
                        if (PD.OS.Length > 6)
                        {
                            PD.OS = PD.OS.Replace("$", "");
                            PD.OS = PD.OS.Substring(0, 6);
                        }
                    }
                }
                catch (Exception)
                {

                }

                TaxDataRep.FKD benefitRow = R.XS.OnBen.Rows[Z] as TaxDataRep.FKD;
                System.Collections.Specialized.StringCollection result = base.BQ;

                // Only when R.CW holds: RV is added when benefitRow.V or benefitRow.B truncates to
                // a nonzero int, R3013 is not set, and Line30135 column 62 or 63 truncates to
                // nonzero. Because of the int casts, a value such as 0.6 counts as zero.
                if (R.CW)
                {
                    if ((int)benefitRow.V != 0 || (int)benefitRow.B != 0)
                    {
                        if (!PTD(benefitRow, "R3013"))
                        {
                            if ((int)R.DK.RU("Line30135", "62") != 0 || (int)R.DK.RU("Line30135", "63") != 0)
                            {
                                result.Add(DCW.V(CJW.RV));
                            }
                        }
                    }
                }

                // The EK and IK entries are considered only when HJ fails for all five UD fields;
                // each is then added on its own test.
                if (!(HJ(UD.PW) || HJ(UD.VW) || HJ(UD.BW) || HJ(UD.FW) || HJ(UD.GW)))
                {
                    if (HJ(PD.EK))
                    {
                        result.Add(DCW.V(CJW.XN));
                    }
                    if (HJ(PD.IK))
                    {
                        result.Add(DCW.V(CJW.YN));
                    }
                }

                if (PTD(benefitRow, "R3021"))
                {
                    if (CJ(benefitRow.B))
                    {
                        result.Add(DCW.V(CJW.TP));
                    }
                }

                if (PTD(benefitRow, "R3019"))
                {
                    if (!PTD(benefitRow, "R3020") && CJ(benefitRow.V) && CJ(benefitRow.B) && CJ(benefitRow.Q) && CJ(benefitRow.Z))
                    {
                        result.Add(DCW.V(CJW.KP));
                    }
                }

                // These two blocks exclude each other on R3013, so at most one of UP and NP is
                // added: UP when R3013 is set without other-person details, NP when details exist
                // without R3013.
                if (PTD(benefitRow, "R3013"))
                {
                    if (!HasOtherPersonDetails)
                    {
                        result.Add(DCW.V(CJW.UP));
                    }
                }

                if (!PTD(benefitRow, "R3013"))
                {
                    if (HasOtherPersonDetails)
                    {
                        result.Add(DCW.V(CJW.NP));
                    }
                }

                // DP is added only when none of R3021, R3019 and R3020 is set, yet HJ holds for
                // one of the V, B, Q or Z benefit values or R3014 is set.
                if (!PTD(benefitRow, "R3021") && !PTD(benefitRow, "R3019") && !PTD(benefitRow, "R3020") && (HJ(benefitRow.V) || HJ(benefitRow.B) || HJ(benefitRow.Q) || PTD(benefitRow, "R3014") || HJ(benefitRow.Z)))
                {
                    result.Add(DCW.V(CJW.DP));
                }

                // WP needs CS, no R3013, one of R3021, R3019 or R3020 set, and a JW hit on
                // Line30135 column 62, 63 or 64.
                if (CS)
                {
                    if (!PTD(benefitRow, "R3013"))
                    {
                        if (PTD(benefitRow, "R3021") || PTD(benefitRow, "R3019") || PTD(benefitRow, "R3020"))
                        {
                            if (QKD.JW("Line30135", "62") || QKD.JW("Line30135", "63") || QKD.JW("Line30135", "64"))
                            {
                                result.Add(DCW.V(CJW.WP));
                            }
                        }
                    }
                }

                if (PTD(benefitRow, "R3020"))
                {
                    if (CJ(benefitRow.V) && CJ(benefitRow.B) && CJ(benefitRow.Q) && CJ(benefitRow.Z))
                    {
                        result.Add(DCW.V(CJW.LP));
                    }
                }

                // PN is added when C23 is "2" and E23 is empty. QN below also fires for C23 "3" or
                // any non-empty E23, provided CJ holds for both PD.IK and PD.EK.
                if (RJ(PD, "C23").Equals("2"))
                {
                    if (RJ(PD, "C23").Equals("2") && RJ(PD, "E23").Length == 0)
                    {
                        result.Add(DCW.V(CJW.PN));
                    }
                }

                if (RJ(PD, "C23").Equals("2") || RJ(PD, "C23").Equals("3") || RJ(PD, "E23").Length != 0)
                {
                    if (CJ(PD.IK) && CJ(PD.EK))
                    {
                        result.Add(DCW.V(CJW.QN));
                    }
                }

                // Two pairs of blocks follow: R3009_23 with PD.IK, then R3020_23 with PD.EK. Each
                // pair splits on the field's value. A non-empty value other than "100" tests CJ
                // and adds MN (or AN); an empty value or "100" tests HJ and adds VN (or FN). So
                // each pair adds at most one entry.
                if (RJ(PD, "R3009_23").Length != 0)
                {
                    if (!RJ(PD, "R3009_23").Equals("100"))
                    {
                        if (CJ(PD.IK))
                        {
                            result.Add(DCW.V(CJW.MN));
                        }
                    }
                }

                if (RJ(PD, "R3009_23").Length == 0 || RJ(PD, "R3009_23").Equals("100"))
                {
                    if (HJ(PD.IK))
                    {
                        result.Add(DCW.V(CJW.VN));
                    }
                }

                if (RJ(PD, "R3020_23").Length != 0)
                {
                    if (!RJ(PD, "R3020_23").Equals("100"))
                    {
                        if (CJ(PD.EK))
                        {
                            result.Add(DCW.V(CJW.AN));
                        }
                    }
                }
                if (RJ(PD, "R3020_23").Length == 0 || RJ(PD, "R3020_23").Equals("100"))
                {
                    if (HJ(PD.EK))
                    {
                        result.Add(DCW.V(CJW.FN));
                    }
                }
                // regionMatches and spouseInRegion differ only by LTD, so the HR entry below
                // depends on the same region test as the MC entry: neither is added when LTD holds
                // and regionMatches is true. ZR and the YC entry share the MD.FL threshold
                // condition, so they appear together.
                bool regionMatches = !SD.IL() && SD.LW.Equals("NSW");
                if (MD.FL > GJ("P428", "P428Threshold"))
                {
                    result.Add(DCW.V(CJW.ZR));
                }
                if (HJ(MD.FL))
                {
                    if (!HJ(UD.JD))
                    {
                        if (!LTD || !regionMatches)
                        {
                            result.Add(DCW.V(CJW.HR));
                        }
                    }
                }
                if (MD.FL > GJ("P428", "P428Threshold"))
                {
                    result.Add(DCW.A(CJW.YC, "83668"));
                }
                bool spouseInRegion = LTD && !SD.IL() && SD.LW.Equals("NSW");
                if (HJ(MD.FL))
                {
                    if (CJ(UD.HD) && !spouseInRegion)
                    {
                        result.Add(DCW.A(CJW.MC, "83668"));
                    }
                }

                return result;
            }
        }

        /// <summary>
        /// Unlike BQ, starts from an empty collection rather than base.OQ. PB needs HJ on WD.BD and
        /// CJ on PD.TK. VB needs a positive AG, MD.ZN exactly 0.0 and a positive MD.QN, plus the
        /// same SD test that gates the per-child amounts in CalculateTaxReduction.
        /// </summary>
        protected override System.Collections.Specialized.StringCollection OQ
        {
            get
            {
                TaxDataRep.FKD benefitRow = R.XS.OnBen.Rows[Z] as TaxDataRep.FKD;
                System.Collections.Specialized.StringCollection result = new System.Collections.Specialized.StringCollection();
                if (HJ(WD.BD))
                {
                    if (CJ(PD.TK))
                    {
                        result.Add(DCW.V(CJW.PB));
                    }
                }

                if (AG > 0 && MD.ZN == 0.0 && MD.QN > 0.0)
                {
                    if (SD.QL() || SD.PW.Length != 4)
                    {
                        result.Add(DCW.V(CJW.VB));
                    }
                }
                return result;
            }
        }

        /// <summary>
        /// D is one-based; index = D − 1 selects the PS2 row. The first value is capped at DQK.O
        /// unless PTD reports its E26 flag, the second at DQK.Q and the third at DQK.R, while the
        /// fourth is taken as read; the sum goes to F29. Example: 3000, 500, 200 and 100 with DQK.O
        /// at 2000, no flag, and the other caps not reached give 2000 + 500 + 200 + 100 = 2800.
        /// </summary>
        protected override void HG(int D)
        {
            double first, second, third, fourth;
            int index = D - 1;
            bool keepFirst = PTD("PS2", "P428R2C2E26", index);
            first = GJ("PS2", "P428R2C2E26", index);
            second = GJ("PS2", "P428R2C2E27", index);
            third = GJ("PS2", "P428R2C2E28", index);
            fourth = GJ("PS2", "P428R2C2E29", index);

            if (!keepFirst && first > DQK.O)
            {
                first = DQK.O;
            }
            if (second > DQK.Q)
            {
                second = DQK.Q;
            }
            if (third > DQK.R)
            {
                third = DQK.R;
            }

            KTD("PS2", "P428R2C2F29", index, first + second + third + fourth);
        }

        /// <summary>
        /// Maps an amount through the FN bands set in the constructor. Example: 200 gives 200 ×
        /// 0.75 = 150; 1000 gives (1000 − 399) × 0.5 + 299.25 = 599.75; 2000 gives (2000 − 1330) ×
        /// 0.3333 + 764.75 ≈ 988.06; anything above 3026 returns 1330. An amount of 0 gives 0, and
        /// a negative amount falls in the first band and gives a negative result.
        /// </summary>
        private double TieredCreditAmount(double amount)
        {
            if (amount <= FN.N)
            {
                return ((amount - FN.K) * FN.S + FN.U);
            }
            if (amount > FN.N && amount <= FN.V)
            {
                return ((amount - FN.N) * FN.L + FN.M);
            }
            if (amount > FN.V && amount <= FN.D)
            {
                return ((amount - FN.V) * FN.A + FN.B);
            }
            return FN.W;
        }

        /// <summary>
        /// Fills the P428 row at Z. OZ runs first so MD.PL is current, then the method stops if the
        /// row is missing. Order matters below: the credit lines feed row.VS, the banded amount
        /// row.KU feeds row.IU, the two CalculateTaxReduction passes feed row.SL, and the result
        /// ends in WD.N before ASD runs.
        /// </summary>
        protected override void HR()
        {
            OZ();
            TaxDataRep.ZKD row = R.XS.P428.Rows[Z] as TaxDataRep.ZKD;
            if (row == null)
            {
                return;
            }

            // Zeroes columns 2, 3, 4, 6, 7 and 8 of rows 2 to 6, 30 cells, and leaves column 5 as
            // it was.
            for (int r = 2; r <= 6; r++)
            {
                for (int c = 2; c < 9; c++)
                {
                    if (c != 5)
                    {
                        row["R" + r + "C" + c] = 0.0;
                    }
                }
            }

            double amount = 0;
            row.K = GJ("P428R5C6", "3");

            // These are the band limits Q, KD, YD and FD and the base amounts C, ND, VD and RD
            // used by the band selection below. Each base equals the lower bands taken at their
            // factors: 41536 × 0.0505 ≈ 2098; 2098 + 41539 × 0.0915 ≈ 5898; 5898 + 66925 × 0.1116
            // ≈ 13367; 13367 + 70000 × 0.1216 = 21879.
            row.Q = 41536.0;
            row.C = 2098.0;
            row.KD = 83075.0;
            row.ND = 5898.0;
            row.YD = 150000.0;
            row.VD = 13367.0;
            row.FD = 220000.0;
            row.RD = 21879.0;
            // scale is XSD only when R.GW holds, and applies to row.OW; factor (YSD) applies to
            // row.XW and to the HN cap in every case.
            bool partYear = R.GW;
            double scale = 1.0;
            if (partYear)
            {
                scale = XSD;
            }

            float factor = YSD;
            row.XW = UTD(basicPersonalAmount, factor);
            row.YW = YD.V;
            row.OW = YD.Q;
            // row.OW is first capped at the factor-scaled HN (8500) and only then scaled, so the
            // cap is measured before the part-year scaling.
            double cap = UTD(HN, factor);

            if (row.OW > cap)
            {
                row.OW = cap;
            }
            row.OW = UTD(row.OW, scale);

            // row.FW, row.GK and row.JK follow the same pattern. Without the row's PTD flag, the
            // field is reset to its YD value whenever DC reports a difference. With the flag, it
            // is only lowered to the YD value, and only when R.ES is false, so a larger entered
            // value survives when R.ES holds.
            if (!PTD(row, "R9R3"))
            {
                if (!DC(row.FW, YD.WD))
                {
                    row.FW = YD.WD;
                }
            }
            else if (row.FW > YD.WD)
            {
                if (!R.ES)
                {
                    row.FW = YD.WD;
                }
            }

            amount = TD.JW;
            row.QK = amount > QN.K ? QN.K : amount;

            if (!PTD(row, "R9R6"))
            {
                if (!DC(row.GK, YD.OD))
                {
                    row.GK = YD.OD;
                }
            }
            else if (row.GK > YD.OD)
            {
                if (!R.ES)
                {
                    row.GK = YD.OD;
                }
            }

            // When VJ() is below 18, a positive YD.HD is added to YD.JD and capped at YD.CD: with
            // the constructor's 8088 and 12805, a YD.HD of 6000 gives 14088, capped to 12805. A
            // YD.HD of zero or less gives 0. From 18 on, YD.JD applies only when TD.TK is
            // positive.
            if (VJ() < 18)
            {
                amount = YD.HD;
                if (amount > 0.0)
                {
                    amount += YD.JD;
                    row.ZK = amount > YD.CD ? YD.CD : amount;
                }
                else
                {
                    row.ZK = 0.0;
                }
            }
            else
            {
                if (TD.TK > 0.0)
                {
                    row.ZK = YD.JD;
                }
                else
                {
                    row.ZK = 0.0;
                }
            }
            // XSD is applied here whether or not R.GW holds.
            row.ZK = UTD(row.ZK, XSD);

            if (!PTD(row, "R17R6"))
            {
                if (!DC(row.JK, YD.XW))
                {
                    row.JK = YD.XW;
                }
            }
            else if (row.JK > YD.XW)
            {
                if (!R.ES)
                {
                    row.JK = YD.XW;
                }
            }
            row.WS = GJ(R.XS.PS11, "REC2F15");
            // row.LS uses the factor only when R.GW holds, and 1.0 otherwise.
            row.LS = UTD(GJ(R.XS.PS2, "P428R20C6"), R.GW ? factor : 1.0);
            row.YS = YD.VW;

            // Exactly one branch runs, chosen by row.K against the band limits. Each writes that
            // band's own fields and sets row.KU to UTD of the excess over the lower limit with the
            // band's factor, plus the band's base amount. The first branch instead subtracts row.N
            // and adds row.V.
            if (row.K <= row.Q)
            {
                row.U = row.K;
                row.L = row.U - row.N;
                row.M = UTD(row.L, 0.0505);
                row.A = row.M + row.V;
                row.KU = row.A;
            }
            else if (row.K <= row.KD && row.K > row.Q)
            {
                row.O = row.K;
                row.R = row.O - row.Q;
                row.Z = UTD(row.R, 0.0915);
                row.TD = row.Z + row.C;
                row.KU = row.TD;
            }
            else if (row.K <= row.YD && row.K > row.KD)
            {
                row.WD = row.K;
                row.SD = row.WD - row.KD;
                row.UD = UTD(row.SD, 0.1116);
                row.ED = row.UD + row.ND;
                row.KU = row.ED;
            }
            else if (row.K <= row.FD && row.K > row.YD)
            {
                row.XD = row.K;
                row.PD = row.XD - row.YD;
                row.MD = UTD(row.PD, 0.1216);
                row.AD = row.MD + row.VD;
                row.KU = row.AD;
            }
            else
            {
                row.OD = row.K;
                row.QD = row.OD - row.FD;
                row.GD = UTD(row.QD, 0.1316);
                row.ZD = row.GD + row.RD;
                row.KU = row.ZD;
            }
            // In the part-year case row.PW is the unscaled 9350; otherwise it goes through UTD
            // with the factor. With LTD, row.VW comes from row.PW and TD.JD, and row.BW is capped
            // at 8500, scaled by XSD in the part-year case, and cleared when UU is false. Without
            // LTD, all three fields are 0.
            bool partYearSpouse = R.GW;
            if (partYearSpouse)
            {
                row.PW = spouseBaseAmount;
            }
            else
            {
                row.PW = UTD(spouseBaseAmount, factor);
            }

            if (LTD)
            {
                row.MW = TD.JD;
                row.VW = STD(row.PW, row.MW);
                row.BW = row.VW > spouseMaximumAmount ? spouseMaximumAmount : row.VW;
                if (partYearSpouse)
                {
                    row.BW = UTD(row.BW, XSD);
                }
                if (!UU)
                {
                    row.BW = 0.0;
                }
            }
            else
            {
                row.BW = row.MW = row.VW = 0.0;
            }

            // Either branch clears one of row.OW and row.BW, so at most one of them is non-zero
            // when the credit sum below adds both.
            if (EC(row.OW, row.BW) && EC(TD.TW, TD.HD))
            {
                row.BW = 0.0;
            }
            else
            {
                row.OW = 0.0;
            }

            // Base for row.ES: C.LW, plus the size of a negative UD.ND (subtracting a negative
            // adds it), times 0.03, capped at 2266. Example: C.LW 50000 and UD.ND −1000 give 51000
            // × 0.03 = 1530; C.LW 100000 alone gives 3000, capped to 2266.
            amount = C.LW;
            if (UD.ND < 0.0)
            {
                amount -= UD.ND;
            }
            amount *= 0.03;
            row.ES = amount < medicalThresholdCap ? amount : medicalThresholdCap;

            // row.IS sums capped amounts. TD.AK and TD.QK are capped at DQK.O unless their R5R6 or
            // R8R6 flag is set, TD.BK and TD.GK at DQK.Q, and TD.FK and TD.RK at DQK.R; the
            // remaining terms are added as read.
            bool keepFirstAmount = PTD(TD, "R5R6");
            bool keepSecondAmount = PTD(TD, "R8R6");
            double firstLimit = DQK.O;
            double secondLimit = DQK.Q;
            double thirdLimit = DQK.R;
            double firstAmount;

            if (TD.AK > firstLimit)
            {
                if (keepFirstAmount)
                {
                    firstAmount = TD.AK;
                }
                else
                {
                    firstAmount = firstLimit;
                }
            }
            else
            {
                firstAmount = TD.AK;
            }

            double secondAmount;
            if (TD.QK > firstLimit)
            {
                if (keepSecondAmount)
                {
                    secondAmount = TD.QK;
                }
                else
                {
                    secondAmount = firstLimit;
                }
            }
            else
            {
                secondAmount = TD.QK;
            }
            row.IS = firstAmount + secondAmount;
            row.IS += (TD.BK > secondLimit ? secondLimit : TD.BK) + (TD.GK > secondLimit ? secondLimit : TD.GK);
            row.IS += (TD.FK > thirdLimit ? thirdLimit : TD.FK) + (TD.RK > thirdLimit ? thirdLimit : TD.RK);
            row.IS += TD.IS;
            row.IS += JC(R.XS.T4, "REC2F16") + JC(R.XS.UserT4A, "REC16");
            row.IS += TD.LS;
            row.IS += TD.XS;
            // TD.KS is lowered to row.IS only when R.ES is false; when R.ES holds and TD.KS is
            // larger, the subtraction goes negative and the floor below brings row.IS back to 0.
            if (TD.KS > row.IS)
            {
                if (!R.ES)
                {
                    TD.KS = row.IS;
                }
            }
            row.IS -= TD.KS;

            if (row.IS < 0.0)
            {
                row.IS = 0.0;
            }
            row.XS = STD(row.IS, row.ES);
            row.PS = row.XS + row.YS;

            // R.HS is forced true while NED runs and restored in finally, so an exception from NED
            // still leaves R.HS at its earlier value. NED runs when the R25R6 flag is not set or
            // LTD is false; when R.CW holds and MND is false, a second call with 0.0 replaces the
            // LED() value.
            bool previousHs = R.HS;
            R.HS = true;

            try
            {
                if (!PTD(row, "R25R6") || !LTD)
                {
                    NED(row, LED());
                    if (R.CW)
                    {
                        if (!MND)
                        {
                            NED(row, 0.0);
                        }
                    }
                }
            }
            finally
            {
                R.HS = previousHs;
            }

            // creditSubtotal is taken after row.JK, so it leaves out TD.KK, row.WS, row.MK,
            // row.LS, row.PS and the RC269 value; FZ returns that partial sum, while row.VS holds
            // the full total.
            amount = row.XW;
            amount += row.YW;
            amount += row.BW;
            amount += row.OW;
            amount += row.FW;
            amount += TD.LW;
            amount += TD.IW;
            amount += TD.EW;
            amount += TD.XW;
            amount += row.QK;
            amount += row.CW;
            amount += row.GK;
            amount += row.ZK;
            amount += row.JK;
            creditSubtotal = amount;
            amount += TD.KK;
            amount += row.WS;
            amount += row.MK;
            amount += row.LS;
            amount += row.PS;
            amount += GJ(R.XS.RC269, "REC2F86");
            row.KS = row.MK;
            row.VS = amount;
            row.OS = UTD(amount, 0.0505);
            // Two Schedule9 values go through UTD with 0.0505 and 0.1116, the first and third band
            // factors; their sum row.HS is added to row.OS, giving both row.CS and row.XU.
            row.FS = GJ(R.XS.UserSchedule9, "REC8");
            row.QS = UTD(row.FS, 0.0505);
            row.GS = GJ(R.XS.UserSchedule9, "REC12");
            row.RS = UTD(row.GS, 0.1116);
            row.HS = row.QS + row.RS;
            row.XU = row.CS = row.OS + row.HS;
            // row.IU adds row.UU to the banded amount, and row.BU and row.AU both take STD of it
            // with row.XU. row.JU is row.RU capped at row.ZU, and row.UN is what STD leaves after
            // row.JU and then row.UU; row.UN is the base of the two threshold amounts below.
            row.IU = row.KU + row.UU;
            row.BU = row.AU = STD(row.IU, row.XU);
            row.GU = EED(0.1, 0.042863);
            row.RU = STD(row.BU, row.GU);
            row.ZU = UTD(DD.M, 0.3367);
            row.JU = row.RU;

            if (row.JU > row.ZU)
            {
                row.JU = row.ZU;
            }
            row.CU = STD(row.AU, row.JU);
            row.UN = STD(row.CU, row.UU);
            // row.EN uses 4484 with 0.2 and row.YN uses 5739 with 0.36. Each is floored at 0, so a
            // row.UN below a threshold adds nothing for that threshold, and row.MN is their sum.
            amount = UTD(row.UN - surtaxFirstThreshold, 0.2);
            row.EN = amount < 0.0 ? 0.0 : amount;
            amount = UTD(row.UN - surtaxSecondThreshold, 0.36);
            row.YN = amount < 0.0 ? 0.0 : amount;
            row.MN = row.EN + row.YN;
            // Two passes follow. The first runs with row.AN and row.DN at 0 and hands its row.SL
            // to KLD. The second sets row.AN to row.GU and row.DN to MinimumTaxAddition and
            // recomputes row.SL, which row.EL then reads. Moving KLD after the second pass would
            // change what KLD receives.
            row.DN = 0.0;
            row.AN = 0.0;
            CalculateTaxReduction(row);
            KLD(row.SL);
            row.UL = GJ(R.XS.T2209, "REC2F81");
            row.AN = row.GU;
            row.DN = MinimumTaxAddition;
            CalculateTaxReduction(row);
            row.EL = STD(row.SL, row.UL);
            row.XL = UTD(row.FL, 0.25);
            row.YL = STD(row.EL, row.XL);
            row.ML = row.YL + row.PL;

            // When VJ() is 17 or less, ILD runs and its WD.N replaces row.EL, so row.YL and row.ML
            // are recomputed. WD.N is read here before the next line overwrites it with row.ML,
            // and ASD runs last with that value.
            if (VJ() <= 17)
            {
                ILD();
                row.EL = WD.N;
                row.YL = STD(row.EL, row.XL);
                row.ML = row.YL + row.PL;
            }

            WD.N = row.ML;
            ASD();
        }

        /// <summary>
        /// Returns 0 when CJ holds for the T691 REC2F3 value. Otherwise the value goes through UTD
        /// with 0.3367 and is added to MD.UN. The two threshold parts use the same 4484 and 5739
        /// values and the same 0.2 and 0.36 multipliers as row.EN and row.YN in HR. The result is
        /// the scaled value plus what STD leaves of the parts' sum against MD.MN.
        /// </summary>
        private double MinimumTaxAddition
        {
            get
            {
                double value = GJ(R.XS.T691, "REC2F3");

                if (CJ(value))
                {
                    return 0.0;
                }

                value = UTD(value, 0.3367);

                double total = value + MD.UN;

                double first = STD(total, 4484.0) * 0.2;
                double second = STD(total, 5739.0) * 0.36;
                double combined = first + second;
                double excess = STD(combined, MD.MN);

                double result = value + excess;

                return result;
            }
        }

        /// <summary>
        /// Derives row.SL from row.CU, row.MN, row.AN and row.DN. Per-child and per-dependant
        /// amounts apply only when CJ fails for row.QN and the SD test holds; otherwise row.HN and
        /// row.CN are 0 and row.TL is just the 231 base. Example: row.ZN 2 and row.JN 1 give row.HN
        /// 854, row.CN 427 and row.TL 231 + 854 + 427 = 1512.
        /// </summary>
        private void CalculateTaxReduction(TaxDataRep.ZKD row)
        {
            row.VN = row.CU + row.MN;
            row.QN = STD(row.VN, row.AN);
            row.GN = row.QN + row.DN;
            row.RN = reductionBaseAmount;

            if (!CJ(row.QN))
            {
                if (SD.QL() ||
                    SD.PW.Length != 4)
                {
                    // A count of −1 from CountChildren means the count does not apply: row.ZN
                    // keeps its value unless R.CW holds, which sets it to 0. When MD.IZ() is false
                    // and PTD holds for MD.GL, row.ZN is only lowered to the count, never raised,
                    // so an entered 1 with 3 counted rows stays 1.
                    int count = CountChildren(true);

                    if (count >= 0)
                    {
                        if (!MD.IZ())
                        {
                            if (PTD(MD.GL))
                            {
                                if (row.ZN > count)
                                {
                                    row.ZN = count;
                                }
                            }
                            else
                            {
                                row.ZN = count;
                            }
                        }
                        else
                        {
                            row.ZN = count;
                        }
                    }
                    else if (R.CW)
                    {
                        row.ZN = 0.0;
                    }

                    // MED gives the dependant count on the same −1 convention; with R.CW, one more
                    // is added when HJ holds for both PS2 REC19 and P428R20C6.
                    count = MED;

                    if (count >= 0)
                    {
                        row.JN = count;
                        if (R.CW)
                        {
                            if (HJ(R.RU(R.XS.PS2, "REC19")))
                            {
                                if (HJ(R.RU(R.XS.PS2, "P428R20C6")))
                                {
                                    row.JN += 1;
                                }
                            }
                        }
                    }
                    else if (R.CW)
                    {
                        row.JN = 0.0;
                    }

                    // When R.GW holds, both counts drop to 0 after being set, so no per-child or
                    // per-dependant amount applies.
                    if (R.GW)
                    {
                        row.ZN = 0.0;
                        row.JN = 0.0;
                    }
                    row.HN = row.ZN * reductionPerChild;
                    row.CN = row.JN * reductionPerDependant;
                }
                else
                {
                    row.HN = row.CN = 0.0;
                }
            }
            else
            {
                row.HN = row.CN = 0.0;
            }

            row.TL = row.RN + row.HN + row.CN;
            row.DL = UTD(row.TL, 2);
            row.WL = row.GN;
            row.KL = STD(row.DL, row.WL);
            row.SL = STD(row.GN, row.KL);
        }

        /// <summary>
        /// Counts dependant rows whose XW() is false and whose U is exactly eight characters, with
        /// a four-character prefix no more than 18 below XFK.W, and for which GW() holds or A is
        /// empty. If XFK.W is W, a prefix of W − 18 counts and W − 19 does not. A non-numeric
        /// prefix makes Convert.ToInt32 throw, and nothing here catches it.
        /// </summary>
        private int CountChildren(bool forReduction)
        {
            // With forReduction true, rows are counted when LTD is false or when both R.CW and MND
            // hold; with false, when LTD is false or R.CW holds. Every other case returns −1.
            if (!LTD || (R.CW && ((MND && forReduction != false) || !forReduction)))
            {
                int result = 0;
                System.Collections.IEnumerator rows = R.XS.Dependant.Rows.GetEnumerator();
                try
                {
                    while (rows.MoveNext())
                    {
                        System.Data.DataRow dataRow = (System.Data.DataRow)rows.Current;

                        TaxDataRep.JDD dependant = dataRow as TaxDataRep.JDD;

                        if (!dependant.XW())
                        {
                            if (dependant.U.Length == 8)
                            {
                                int year = Convert.ToInt32(dependant.U.Substring(0, 4));
                                if ((XFK.W - year) <= 18)
                                {
                                    if (dependant.GW() || dependant.A.Length == 0)
                                    {
                                        result++;
                                    }
                                }
                            }
                        }
                    }
                }
                finally
                {
                    // The enumerator is disposed in finally when it implements IDisposable, as a
                    // foreach loop would do.
                    IDisposable disposable = rows as IDisposable;
                    if (disposable != null)
                    {
                        disposable.Dispose();
                    }
                }
                return result;
            }
            return -1;
        }

        /// <summary>
        /// False only when R.OW is false, the R71R1 flag on BD is not set, the three BC428 name and
        /// birth fields are empty, and BD.OD is not 1; every other case returns true.
        /// CalculateBenefitSummary also requires BD.OD == 0 before using the spouse figures.
        /// </summary>
        private bool SpouseExcluded
        {
            get
            {
                if (!R.OW)
                {
                    if (!PTD(BD, "R71R1"))
                    {
                        if (RJ(PD, "BC428_First_Name").Length == 0)
                        {
                            if (RJ(PD, "BC428_Surname").Length == 0)
                            {
                                if (RJ(PD, "BC428_Birth_Day").Length == 0)
                                {
                                    return (BD.OD == 1);
                                }
                            }
                        }
                    }
                }
                return true;
            }
        }

        /// <summary>
        /// True when any of the three BC428 fields has text, and false only when all three are
        /// empty.
        /// </summary>
        private bool HasOtherPersonDetails
        {
            get
            {
                if (RJ(PD, "BC428_First_Name").Length == 0)
                {
                    if (RJ(PD, "BC428_Surname").Length == 0)
                    {
                        return (RJ(PD, "BC428_Birth_Day").Length != 0);
                    }
                }
                return true;
            }
        }

        /// <summary>
        /// Same shape as SZ: KD.AD itself up to MD.Q, and above it MD.KU through UTD with 100 /
        /// 5.05.
        /// </summary>
        protected override double QZ
        {
            get
            {
                if (KD.AD > MD.Q)
                {
                    return UTD(MD.KU, 100.0 / 5.05);
                }
                return KD.AD;
            }
        }

        /// <summary>
        /// The mapping of D to "ON" or "TP" flips with R.CW: with R.CW, true gives "TP"; without
        /// it, true gives "ON".
        /// </summary>
        public override void SG(bool D)
        {
            if (R.CW)
            {
                if (!D)
                {
                    PD.GD = "ON";
                }
                else
                {
                    PD.GD = "TP";
                }
            }
            else
            {
                if (D)
                {
                    PD.GD = "ON";
                }
                else
                {
                    PD.GD = "TP";
                }
            }
        }

        /// <summary>
        /// Fills the P479 credit row at Z. OZ runs first; then come the R3019 copy, the clearing of
        /// benefit values in the non-resident or part-year case, and the credit lines, in an order
        /// where each sum reads fields already written.
        /// </summary>
        protected override void JR()
        {
            OZ();
            TaxDataRep.HKD creditRow = R.XS.P479.Rows[Z] as TaxDataRep.HKD;
            TaxDataRep.FKD benefitRow = R.XS.OnBen.Rows[Z] as TaxDataRep.FKD;

            double netAmount = STD(C.LW, IUD + PD.XN);

            bool nonResident = R.OW;
            bool partYear = R.GW;

            // With R.CW and YN equal to "R3019", KU is given benefitRow.K under the R3019/R3013
            // keys, or an empty string when ND() holds.
            if (R.CW)
            {
                if (YN.Equals("R3019"))
                {
                    R.DK.KU("R3019", "R3013", benefitRow.ND() ? "" : benefitRow.K);
                }
            }

            // When R.OW or R.GW holds, benefit values that pass HJ are cleared, and R3020 clears
            // creditRow.YD. Each cleared item raises one record per status, so a case that is both
            // non-resident and part-year gets two records per item.
            if (nonResident || partYear)
            {
                if (HJ(benefitRow.V))
                {
                    benefitRow.V = 0.0;
                    if (nonResident)
                    {
                        R.HN(JJW.K, CJW.OY, "R3014", "Item 3101 ");
                    }
                    if (partYear)
                    {
                        R.HN(JJW.K, CJW.FY, "R3014", "Item 3101 ");
                    }
                }
                if (HJ(benefitRow.B))
                {
                    benefitRow.B = 0.0;
                    if (nonResident)
                    {
                        R.HN(JJW.K, CJW.OY, "R3014", "Item 3102 ");
                    }
                    if (partYear)
                    {
                        R.HN(JJW.K, CJW.FY, "R3014", "Item 3102 ");
                    }
                }
                if (PTD(benefitRow, "R3020"))
                {
                    creditRow.YD = 0.0;
                    if (nonResident)
                    {
                        R.HN(JJW.K, CJW.OY, "R3014", "Item 3103 ");
                    }
                    if (partYear)
                    {
                        R.HN(JJW.K, CJW.FY, "R3014", "Item 3103 ");
                    }
                }
            }

            // UpdateChildAmounts must run first, since creditRow.TK adds the ND and ED fields it
            // writes.
            UpdateChildAmounts(creditRow);
            creditRow.TK = creditRow.ND + creditRow.ED;
            creditRow.DK = UTD(creditRow.TK, 0.1);
            // PD is returned by RND, and YD takes 15% of it unless it was zeroed above;
            // CalculateSupplements must run before XK, because XK sums IK and EK.
            creditRow.PD = RND();
            creditRow.YD = (nonResident || partYear) && PTD(benefitRow, "R3020") ? 0.0 : UTD(creditRow.PD, 0.15);
            // In the part-year case, MD.QL is cleared before TieredCreditAmount reads it through
            // CR, so creditRow.KK is 0 (0 × 0.75 + 0 in the first band). creditRow.RW is also
            // cleared, so creditRow.UK comes from 0.
            if (partYear)
            {
                MD.QL = 0.0;
                creditRow.RW = 0.0;
            }
            creditRow.KK = TieredCreditAmount(CR);
            creditRow.UK = UTD(creditRow.RW, 0.05);
            creditRow.NK = creditRow.DK + creditRow.YD + creditRow.KK + creditRow.UK;
            CalculateSupplements();
            creditRow.XK = creditRow.NK + creditRow.IK + creditRow.EK;
            // WD.GD receives the final total before CalculateBenefitSummary runs.
            WD.GD = creditRow.XK;
            CalculateBenefitSummary();
            // Applies the same six-character trim as BQ: to PD.OS unless ZV() holds, and to PD.FS
            // unless JV() holds. An exception is swallowed, keeping any assignment already made.
            try
            {
                if (!PD.ZV())
                {
                    if (PD.OS.Length > 6)
                    {
                        PD.OS = PD.OS.Replace("$", "");
                        PD.OS = PD.OS.Substring(0, 6);
                    }
                }
                if (!PD.JV())
                {
                    if (PD.FS.Length > 6)
                    {
                        PD.FS = PD.FS.Replace("$", "");
                        PD.FS = PD.FS.Substring(0, 6);
                    }
                }
            }
            catch (Exception)
            {

            }
        }

        /// <summary>
        /// Fills the ONTR row at Z and three Summery fields. eligible needs VJ() of 19 or more,
        /// SD.OL() false and SD.YW equal to "687". When it fails, or R.FW holds, every ONTR column
        /// except REC18 and Schedule_63E is first set to 0.0.
        /// </summary>
        private void CalculateBenefitSummary()
        {
            TaxDataRep.RKD trillium = R.XS.ONTR.Rows[Z] as TaxDataRep.RKD;
            TaxDataRep.FKD benefits = R.XS.OnBen.Rows[Z] as TaxDataRep.FKD;
            TaxDataRep.DUD summary = R.XS.Summery.Rows[Z] as TaxDataRep.DUD;

            int age = VJ();
            bool spouseExcluded = false;
            double netAmount = STD(C.LW, IUD + PD.XN);
            bool eligible = age >= 19 && !SD.OL() && SD.YW.Equals("687");
            if (!eligible || R.FW)
            {
                foreach (System.Data.DataColumn column in R.XS.ONTR.Columns)
                {
                    if (!column.ColumnName.Equals("REC18"))
                    {
                        if (!column.ColumnName.Equals("Schedule_63E"))
                        {
                            trillium[column.ColumnName] = 0.0;
                        }
                    }
                }
            }

            // Spouse figures are used only when SpouseExcluded is false and BD.OD is 0. Otherwise
            // the five fields are 0 and spouseExcluded is set, which feeds the under-18 test
            // further down.
            if (!SpouseExcluded && BD.OD == 0)
            {
                trillium.M = SD.DW;
                trillium.V = SD.KW + SD.UW;
                trillium.A = trillium.M + trillium.V;
                trillium.B = SD.WW + SD.SW;
                trillium.O = STD(trillium.A, trillium.B);
            }
            else
            {
                spouseExcluded = true;

                trillium.M = 0.0;
                trillium.V = 0.0;
                trillium.A = 0.0;
                trillium.B = 0.0;
                trillium.O = 0.0;
            }


            // trillium.Q combines the spouse result trillium.O with trillium.L. trillium.L comes
            // from netAmount plus C.R and C.WW, taken against UD.Q and UD.KD. The thresholds below
            // are measured against trillium.Q.
            trillium.K = netAmount;

            trillium.S = C.R + C.WW;

            trillium.U = trillium.K + trillium.S;

            trillium.N = UD.Q + UD.KD;

            trillium.L = STD(trillium.U, trillium.N);

            trillium.Q = trillium.O + trillium.L;


            // The three summary fields are cleared on each call, so only branches taken below feed
            // summary.PD. FS5.Rows[0] throws if FS5 has no rows.
            bool checkRequired = R.CW;
            bool hasSpouse = LTD && !PTD(BD, "R69");
            bool hasYoungDependant = HJ(YD.Q) && ZUD(RJ(R.XS.FS5.Rows[0], "REC11")) < 18;
            summary.SD = 0;
            summary.XD = 0;
            summary.ND = 0;

            // summary UD, YD and ED are read from R63C65 only when R.CW holds, and are 0
            // otherwise.
            if (checkRequired)
            {
                summary.UD = QKD.RU("R63C65", "R2L12");
                summary.YD = QKD.RU("R63C65", "R2L16");
                summary.ED = QKD.RU("R63C65", "R2L17");
            }
            else
            {
                summary.UD = summary.YD = summary.ED = 0;
            }


            // When eligible, trillium.KW is 296, SW is 296 when hasSpouse holds, and UW is 296 per
            // counted row. Example: hasSpouse and two rows give NW = 296 + 296 + 592 = 1184. EW is
            // 28377 with hasSpouse or any counted row, else 22701. LW comes from trillium.Q over
            // EW with 0.04, and what STD leaves of NW against LW goes to both trillium.IW and
            // summary.ND.
            if (eligible)
            {
                trillium.KW = 296;
                if (hasSpouse)
                {
                    trillium.SW = 296;
                }
                else
                {
                    trillium.SW = 0;
                }

                // CountChildren(false) returns −1 when the count does not apply, and that is
                // stored as 0.
                int count = CountChildren(false);

                if (count >= 0)
                {
                    trillium.ND = count;
                }
                else
                {
                    trillium.ND = 0;
                }

                if (hasSpouse || trillium.ND > 0)
                {
                    trillium.EW = 28377;
                }
                else
                {
                    trillium.EW = 22701;
                }

                trillium.UW = trillium.ND * 296.0;
                trillium.NW = trillium.KW + trillium.SW + trillium.UW;
                trillium.LW = UTD(STD(trillium.Q, trillium.EW), 0.04);
                summary.ND = trillium.IW = STD(trillium.NW, trillium.LW);
            }

            // trillium.Z is 25 when R3014 is set, but the else below clears it again unless age is
            // 16 or more and R3013 is set; only then does the 25 reach trillium.C and trillium.KD.
            if (PTD(benefits, "R3014"))
            {
                trillium.Z = 25;
            }
            else
            {
                trillium.Z = 0;
            }

            if (age >= 16 && PTD(benefits, "R3013"))
            {
                trillium.R = UTD(benefits.V, 0.2);
                trillium.C = trillium.R + benefits.B + trillium.Z;
            }
            else
            {
                trillium.C = 0;
                trillium.R = 0;
                trillium.Z = 0;
            }

            bool excluded = PTD(BD, "R16");
            trillium.TD = UTD(benefits.Z, 0.2);
            trillium.WD = trillium.TD + benefits.Q + trillium.C;
            trillium.KD = STD(trillium.WD, trillium.Z);
            trillium.SD = trillium.KD;

            // trillium.SD is capped at 227.
            if (trillium.SD > 227)
            {
                trillium.SD = 227;
            }

            // Under 64, trillium.ED is UD capped at 739 and XD is 57; from 64 on, ED is UD capped
            // at 455 and XD is 483. AD is trillium.C capped at their sum MD, so at most 739 + 57 =
            // 796 under 64 and 455 + 483 = 938 from 64 on.
            trillium.UD = UTD(trillium.C, (0.1));

            if (age < 64)
            {
                trillium.ED = trillium.UD < 739.0 ? trillium.UD : 739.0;
                trillium.XD = 57;
            }
            else
            {
                trillium.ED = trillium.UD < 455.0 ? trillium.UD : 455.0;
                trillium.XD = 483;
            }

            trillium.MD = trillium.ED + trillium.XD;
            trillium.AD = trillium.C;

            if (trillium.AD > trillium.MD)
            {
                trillium.AD = trillium.MD;
            }

            // SD and AD are cleared when R16 is set, or when age is under 18 and neither LTD nor
            // spouseExcluded holds.
            if ((age < 18 && (!LTD && !spouseExcluded)) || excluded)
            {
                trillium.SD = 0;
                trillium.AD = 0;
            }
            trillium.BD = trillium.SD + trillium.AD;

            // Four cases pick the threshold for trillium.FD and which of YD, PD, VD and OD carries
            // trillium.Q. Under 64 with neither hasSpouse nor hasYoungDependant: 22746, in YD;
            // under 64 with either: 28433, in PD. From 64 on, with neither: 28433, in VD; with
            // either: 34119, in OD. The other three fields are 0. This test calls VJ() again
            // rather than reading age.
            if (VJ() < 64)
            {

                if (!hasSpouse && !hasYoungDependant)
                {
                    trillium.YD = trillium.Q;
                    trillium.PD = 0;
                    trillium.FD = UTD(STD(trillium.Q, 22746.0), (0.02));
                }
                else
                {
                    trillium.PD = trillium.Q;
                    trillium.YD = 0;
                    trillium.FD = UTD(STD(trillium.Q, 28433.0), (0.02));
                }
                trillium.VD = trillium.OD = 0;
            }
            else
            {
                if (!hasSpouse && !hasYoungDependant)
                {
                    trillium.VD = trillium.Q;
                    trillium.OD = 0;
                    trillium.FD = UTD(STD(trillium.Q, 28433.0), (0.02));
                }
                else
                {
                    trillium.OD = trillium.Q;
                    trillium.VD = 0;
                    trillium.FD = UTD(STD(trillium.Q, 34119.0), (0.02));
                }
                trillium.YD = trillium.PD = 0;
            }
            trillium.QD = STD(trillium.BD, trillium.FD);

            // The GD to DW chain is filled only when the Schedule_51Obtain flag is set; otherwise
            // it is all 0, so trillium.WW is what STD leaves of QD against 0.
            if (PTD(trillium, "Schedule_51Obtain"))
            {
                trillium.GD = trillium.QD;
                trillium.HD = trillium.GD + trillium.ZD;
                trillium.JD = trillium.SD;
                trillium.CD = STD(trillium.HD, trillium.JD);
                trillium.TW = trillium.C;
                trillium.DW = STD(trillium.CD, trillium.TW);
            }
            else
            {
                trillium.GD = 0;
                trillium.HD = 0;
                trillium.JD = 0;
                trillium.CD = 0;
                trillium.TW = 0;
                trillium.DW = 0;
            }

            summary.SD = trillium.WW = STD(trillium.QD, trillium.DW);

            // From age 18 on with R3021, summary.XD starts from 148 when neither hasSpouse nor
            // hasYoungDependant holds, or from 227 when either does. Each start is taken through
            // STD against 1% of what trillium.Q exceeds 39806 or 51179 by. Under 18, summary.XD
            // keeps the 0 set above.
            if (age >= 18)
            {
                if (PTD(benefits, "R3021"))
                {
                    if (!hasSpouse && !hasYoungDependant)
                    {
                        summary.XD = STD(148.0, STD(trillium.Q, 39806.0) * 0.01);
                    }
                    else
                    {
                        summary.XD = STD(227.0, STD(trillium.Q, 51179.0) * 0.01);
                    }
                }
                else
                {
                    summary.XD = 0;
                }
            }

            // summary.PD is the three yearly parts divided by 12; for example, 900 + 300 + 0 gives
            // 100.
            summary.PD = (summary.SD + summary.XD + summary.ND) / 12;
        }

        /// <summary>
        /// Writes row.ND and row.ED from the dependant rows unless the R8R1 flag is set, in which
        /// case both keep their values. eligible holds when LTD is false, R.CW is false, or C.LW
        /// exceeds SD.DW; when it fails, both totals are written as 0.
        /// </summary>
        private void UpdateChildAmounts(TaxDataRep.HKD row)
        {
            if (!PTD(row, "R8R1"))
            {
                double maximumPerChild = 560.0;
                bool eligible = !LTD || !R.CW || C.LW > SD.DW;
                double total = 0.0;
                double additional = 0.0;
                System.Collections.IEnumerator rows = R.XS.Dependant.Rows.GetEnumerator();
                try
                {
                    while (rows.MoveNext())
                    {
                        System.Data.DataRow dataRow = (System.Data.DataRow)rows.Current;

                        TaxDataRep.JDD dependant = dataRow as TaxDataRep.JDD;

                        if (!dependant.XW())
                        {
                            if (dependant.U.Length == 8)
                            {
                                int year = Convert.ToInt32(dependant.U.Substring(0, 4));

                                // Each row's amount is UD unless RK() holds, plus ND unless HK()
                                // holds. In this first case (JW() false, O equal to "78", under 18
                                // by year), the amount, capped at 560, goes to total, and a flat
                                // 560 goes to additional once the amount reaches 100. Example: 700
                                // adds 560 to each; 80 adds 80 to total only. Rows that miss this
                                // test but are 16 or under by year add only to total.
                                if (!dependant.JW() && dependant.O.Equals("78") && XFK.W - year < 18)
                                {
                                    double amount = 0.0;

                                    if (!dependant.RK())
                                    {
                                        amount += dependant.UD;
                                    }

                                    if (!dependant.HK())
                                    {
                                        amount += dependant.ND;
                                    }

                                    if (amount <= maximumPerChild)
                                    {
                                        total += amount;
                                    }
                                    else
                                    {
                                        total += maximumPerChild;
                                    }

                                    if (amount >= 100)
                                    {
                                        additional += maximumPerChild;
                                    }
                                }
                                else if (XFK.W - year <= 16)
                                {
                                    double amount = 0.0;

                                    if (!dependant.RK())
                                    {
                                        amount += dependant.UD;
                                    }

                                    if (!dependant.HK())
                                    {
                                        amount += dependant.ND;
                                    }

                                    if (amount <= maximumPerChild)
                                    {
                                        total += amount;
                                    }
                                    else
                                    {
                                        total += maximumPerChild;
                                    }
                                }
                            }
                        }
                    }
                }
                finally
                {
                    IDisposable disposable = rows as IDisposable;
                    if (disposable != null)
                    {
                        disposable.Dispose();
                    }
                }
                if (!eligible)
                {
                    total = 0.0;
                    additional = 0.0;
                }
                // R.HS is set true around the two writes and then restored; each field is written
                // only when DC reports it differs from the new value.
                bool previousHs = R.HS;
                R.HS = true;
                if (!DC(row.ND, total))
                {
                    row.ND = total;
                }
                if (!DC(row.ED, additional))
                {
                    row.ED = additional;
                }
                R.HS = previousHs;
            }
        }

        /// <summary>
        /// Runs base.OZ, then fills the PWS worksheet at Z and sets MD.PL from KD.AD in steps; if
        /// the worksheet row is missing, it returns before MD.PL is set. The flat steps are 300,
        /// 450, 600, 750 and 900, joined by ramps that reach each next step exactly: 5000 × 0.06 =
        /// 300, 300 + 2500 × 0.06 = 450, and 0.25 across each 600-wide gap, as in 450 + 600 × 0.25
        /// = 600.
        /// </summary>
        protected override void OZ()
        {
            base.OZ();
            System.Data.DataRow worksheetRow = R.XS.UserFedWorkSheet.Rows[Z];
            TaxDataRep.ESD worksheet = R.XS.PWS.Rows[Z] as TaxDataRep.ESD;
            if (worksheet == null)
            {
                return;
            }

            // Zeroes rows 1 to 5, columns 1 to 6 (30 cells), so ramp cells not written on this
            // call read 0.
            for (int r = 1; r < 6; r++)
            {
                for (int c = 1; c < 7; c++)
                {
                    worksheet["R" + r + "C" + c] = 0.0;
                }
            }
            double credit = 0.0;
            double income = 0.0;
            income = KD.AD;
            worksheet.FW = income;
            // Incomes of 20000 or less keep credit at 0, since the first ramp starts strictly
            // above 20000.
            if (income < 20000)
            {
                credit = 0;
            }

            if (income >= 25000 && income <= 36000)
            {
                credit = 300;
            }
            else if (income >= 38500 && income <= 48000)
            {
                credit = 450;
            }
            else if (income >= 48600 && income <= 72000)
            {
                credit = 600;
            }
            else if (income >= 72600 && income <= 200000)
            {
                credit = 750;
            }
            else if (income >= 200600)
            {
                credit = 900;
            }
            else if (income > 20000 && income < 25000)
            {
                // Example: an income of 22000 gives (22000 − 20000) × 0.06 = 120, stored in RW and
                // used as the credit.
                worksheet.QW = income;
                worksheet.GW = worksheet.QW - 20000;
                worksheet.RW = worksheet.GW * 0.06;
                credit = worksheet.RW;
            }
            else if (income > 36000 && income < 38500)
            {
                worksheet.CW = income;
                worksheet.TK = worksheet.CW - 36000;
                worksheet.DK = worksheet.TK * 0.06;
                worksheet.WK = worksheet.DK + 300;
                credit = worksheet.WK;
            }
            else if (income > 48000 && income < 48600)
            {
                // Example: an income of 48300 gives (48300 − 48000) × 0.25 + 450 = 525.
                worksheet.NK = income;
                worksheet.IK = worksheet.NK - 48000;
                worksheet.EK = worksheet.IK * 0.25;
                worksheet.XK = worksheet.EK + 450;
                credit = worksheet.XK;
            }
            else if (income > 72000 && income < 72600)
            {
                worksheet.MK = income;
                worksheet.VK = worksheet.MK - 72000;
                worksheet.AK = worksheet.VK * 0.25;
                worksheet.BK = worksheet.AK + 600;
                credit = worksheet.BK;
            }
            else if (income > 200000 && income < 200600)
            {
                worksheet.GK = income;
                worksheet.RK = worksheet.GK - 200000;
                worksheet.ZK = worksheet.RK * 0.25;
                worksheet.HK = worksheet.ZK + 750;
                credit = worksheet.HK;
            }
            MD.PL = credit;
        }

        /// <summary>
        /// Keeps exactly three digits after the point, padding with zeros and cutting without
        /// rounding: 1.5 becomes "1.500" and 2.34567 becomes "2.345".
        /// </summary>
        private string FormatThreeDecimals(double value)
        {
            string result = Convert.ToString(value);
            if (result.IndexOf(".") == -1)
            {
                return result + "00";
            }
            while (result.Length - result.IndexOf(".") < 4)
            {
                result += "0";
            }

            return result.Substring(0, result.IndexOf(".") + 4);
        }

        /// <summary>
        /// Computes two capped amounts on the OnSup row at Z and copies them to PD.IK and PD.EK; if
        /// the row is missing, it returns and both PD fields keep their values. JR calls it before
        /// summing its totals, and NG calls it for the schedule names.
        /// </summary>
        private void CalculateSupplements()
        {
            TaxDataRep.QKD supplement = R.XS.OnSup.Rows[Z] as TaxDataRep.QKD;
            if (supplement == null)
            {
                return;
            }

            supplement.U = UTD(supplement.K, 0.35);
            supplement.N = UTD(supplement.S, 0.25);
            supplement.L = supplement.U + supplement.N;
            supplement.M = UTD(supplement.K, 0.1);
            supplement.V = UTD(supplement.S, 0.05);
            supplement.A = supplement.M + supplement.V;
            supplement.B = supplement.L + supplement.A;
            // supplement.O is what STD leaves of supplement.B against 4000000, and dividing it by
            // 2000000 gives the ratio Q. supplement.Z is what STD leaves of 1 against that ratio,
            // and it scales supplement.A into supplement.C.
            supplement.O = STD(supplement.B, 4000000);
            supplement.Q = supplement.O / 2000000;
            supplement.R = supplement.Q;
            supplement.Z = STD(1.0, supplement.R);
            supplement.C = UTD(supplement.A, supplement.Z);
            supplement.TD = supplement.L + supplement.C;

            // The cap count comes from PD.RU: when EO() holds or the text is not an integer, the
            // count is 0, and so is the cap. Int32.TryParse already leaves num at 0 when parsing
            // fails.
            int num = 0;
            try
            {
                if (PD.EO())
                {
                    num = 0;
                }
                else if (Int32.TryParse(PD.RU, out num))
                {
                }
                else
                {
                    num = 0;
                }
            }
            catch (Exception)
            {
                
            }
            // The cap is 5000 per unit, or 10000 when HJ holds for supplement.K; a PD.RU of "3"
            // caps supplement.TD at 15000 or 30000.
            double num2 = (double)num * 5000.0;
            if (HJ(supplement.K))
            {
                num2 = (double)num * 10000.0;
            }
            if (supplement.TD > num2)
            {
                supplement.TD = num2;
            }
            PD.IK = supplement.TD;




            supplement.WD = UTD(supplement.DD, 0.25);
            supplement.KD = UTD(supplement.DD, 0.05);
            supplement.SD = supplement.WD + supplement.KD;
            supplement.UD = STD(supplement.SD, 4000000);
            supplement.ND = supplement.UD / 2000000;
            supplement.ED = supplement.ND;
            supplement.XD = STD(1.0, supplement.ED);
            supplement.YD = UTD(supplement.KD, supplement.XD);
            supplement.PD = supplement.YD + supplement.WD;
            // The second amount has the same structure on supplement.DD with 0.25 and 0.05, capped
            // at PD.ZU × 3000, so "2" caps it at 6000.
            num = 0;
            try
            {
                if (PD.YO() || !Int32.TryParse(PD.ZU, out num))
                {
                    num = 0;
                }
            }
            catch (Exception)
            {
                
            }
            double num3 = (double)num * 3000.0;
            if (supplement.PD > num3)
            {
                supplement.PD = num3;
            }
            PD.EK = supplement.PD;
        }

        /// <summary>
        /// The five schedule names first recompute the supplements, which updates PD.IK and PD.EK,
        /// and then all defer to base.NG under the single name "BC428MYBase". "RefDate" and every
        /// other name go to base.NG unchanged.
        /// </summary>
        public override bool NG(string D)
        {
            switch (D)
            {
                case "RefDate":
                    return base.NG(D);
                case "Schedule_63Base":
                case "Schedule_63E":
                case "BC428Base":
                case "ScheduleBase_63EN":
                case "ScheduleBase_63_EN":
                    this.CalculateSupplements();
                    string baseName = "BC428MYBase";
                    return base.NG(baseName);
            }

            return base.NG(D);
        }
    }
}
