/*
 * Computes a chain of derived amounts on one typed data row, then emits selected amounts in two
 * output forms. The constructor binds the instance to one row picked by index. XP fills the
 * derived columns in place, working through four parallel capped groups, then three allowance
 * blocks keyed on a code, then totals that end in E and FI. AP, TE and ZP only read row values,
 * including ones XP writes such as E and FI, so XP should run first for them to be current. AP
 * builds a delimited text record and TE fills a request object, both driven by the lineFields
 * table; the static UAS clears a row's input columns through the project object.
 */
using System;
using System.Windows.Forms;
using System.Data;
using System.Collections.Specialized;
using System.Resources;

namespace A
{
    using ZenleRex.TaxEngine.CRAXML;
    using SD = ZenleRex.TaxEngine.TaxDataRep;

    public class OSR: QZ
    {
        private SD.LZS drRow;

        public OSR(VIR prj, int index): base(prj)
        {
            // The row is taken from C.OR.T777 by position. The as cast leaves drRow null when that
            // row is not an SD.LZS, a case XP tolerates; an index outside the row range throws
            // here.
            drRow = (C.OR.T777.Rows[index]) as SD.LZS;
        }

        /// <summary>
        /// Each of the 15 rows pairs an output line code in column 0 with the name of the row
        /// column holding its amount in column 1; the row order set here is the order in which AP
        /// and TE emit lines.
        /// </summary>
        static string[,] lineFields;
        /// <summary>
        /// Runs once, before the first OSR is created or lineFields is first read, so the table is
        /// always filled before AP or TE loop over it.
        /// </summary>
        static OSR()
        {
            string[,] items = new string[15, 3];
            items[0, 0] = "12f";
            items[0, 1] = "Z";
            items[0, 2] = "s";
            items[1, 0] = "12g";
            items[1, 1] = "AA";
            items[1, 2] = "s";
            items[2, 0] = "12a";
            items[2, 1] = "E";
            items[2, 2] = "s";
            items[3, 0] = "12b";
            items[3, 1] = "C";
            items[3, 2] = "s";
            items[4, 0] = "12c";
            items[4, 1] = "G";
            items[4, 2] = "s";
            items[5, 0] = "12h";
            items[5, 1] = "BC";
            items[5, 2] = "s";
            items[6, 0] = "12d";
            items[6, 1] = "J";
            items[6, 2] = "s";
            items[7, 0] = "12e";
            items[7, 1] = "BF";
            items[7, 2] = "s";
            items[8, 0] = "12j";
            items[8, 1] = "BL";
            items[8, 2] = "s";
            items[9, 0] = "12k";
            items[9, 1] = "BO";
            items[9, 2] = "s";
            items[10, 0] = "12l";
            items[10, 1] = "BR";
            items[10, 2] = "s";
            items[11, 0] = "12m";
            items[11, 1] = "BU";
            items[11, 2] = "s";
            items[12, 0] = "12n";
            items[12, 1] = "BX";
            items[12, 2] = "s";
            items[13, 0] = "12i";
            items[13, 1] = "BI";
            items[13, 2] = "s";
            items[14, 0] = "12o";
            items[14, 1] = "BM";
            items[14, 2] = "s";
            lineFields = items;
        }

        /// <summary>
        /// Recomputes every derived amount on the row in place and always returns an empty string.
        /// Later statements use earlier results, so the order must be kept. With no row it returns
        /// at once and writes nothing.
        /// </summary>
        public override string XP()
        {
            if (drRow == null)
            {
                return "";
            }

            // KU is first held to no more than PS, so KU 500 with PS 300 becomes 300; that capped
            // value then feeds PU, UR and LU below.
            if (drRow.KU > drRow.PS)
            {
                drRow.KU = drRow.PS;
            }

            // First group: each difference is floored at zero. With CS 1000, PS 300 and SU 200, TU
            // is 1100; with KU 300, PU = 200 - 300 + 300 = 200.
            drRow.TU = drRow.CS + drRow.PS - drRow.SU;
            if (drRow.TU < 0)
            {
                drRow.TU = 0;
            }

            drRow.PU = drRow.SU - drRow.PS + drRow.KU;
            if (drRow.PU < 0)
            {
                drRow.PU = 0;
            }

            drRow.UR = AHI(drRow.KU - drRow.PU, 0.5);
            if (drRow.UR < 0)
            {
                drRow.UR = 0;
            }

            // Read once and reused by all four groups. When it is false, each group's capped field
            // is overwritten with its maximum. When it is true, the stored value is kept and is
            // only trimmed down to the maximum.
            bool notYetEntered = NHI((DataRow)drRow, "net06a_NotYetEntered");
            drRow.LU = AHI(drRow.PS - drRow.KU - drRow.SU, 0.5);
            if (drRow.LU < 0)
            {
                drRow.LU = 0;
            }

            // VU combines TU with the two AHI results, and 20% of VU is the ceiling for GR, so VU
            // 1000 gives a ceiling of 200.
            drRow.VU = drRow.TU + drRow.UR - drRow.LU;
            double timeWorkedAtHomeExemptionMax = drRow.VU * 0.2;
            if (!notYetEntered)
            {
                // C.IA is forced true only around this assignment and then restored, so the flag
                // is unchanged once the group ends; each group repeats this save, set and restore
                // pattern.
                bool savedFlag = C.IA;
                C.IA = true;
                drRow.GR = timeWorkedAtHomeExemptionMax;
                C.IA = savedFlag;
            }
            if (drRow.GR > timeWorkedAtHomeExemptionMax)
            {
                // When C.MR is true, an entered GR above the ceiling is left as it is; otherwise
                // it is cut to the ceiling.
                if (!C.MR)
                {
                    drRow.GR = timeWorkedAtHomeExemptionMax;
                }
            }

            // GR is settled at this point; it is also copied to B later, so its final value here
            // also feeds UI.
            drRow.QR = RHI(drRow.TU, drRow.GR);
            // The second group repeats the first with VS, ES, UU and JU, and its ceiling on MR is
            // 30%.
            drRow.MU = drRow.VS + drRow.ES - drRow.UU;
            if (drRow.MU < 0)
            {
                drRow.MU = 0;
            }

            drRow.EU = drRow.UU - drRow.ES + drRow.JU;
            if (drRow.EU < 0)
            {
                drRow.EU = 0;
            }

            drRow.AR = AHI(drRow.JU - drRow.EU, 0.5);
            if (drRow.AR < 0)
            {
                drRow.AR = 0;
            }

            drRow.XU = AHI(drRow.ES - drRow.JU - drRow.UU, 0.5);
            if (drRow.XU < 0)
            {
                drRow.XU = 0;
            }

            drRow.ZU = drRow.MU + drRow.AR - drRow.XU;
            timeWorkedAtHomeExemptionMax = drRow.ZU * 0.3;
            if (!notYetEntered)
            {
                bool savedFlag = C.IA;
                C.IA = true;
                drRow.MR = timeWorkedAtHomeExemptionMax;
                C.IA = savedFlag;
            }

            if (drRow.MR > timeWorkedAtHomeExemptionMax)
            {
                if (!C.MR)
                {
                    drRow.MR = timeWorkedAtHomeExemptionMax;
                }
            }

            drRow.WR = RHI(drRow.MU, drRow.MR);
            drRow.OU = drRow.ZS + drRow.FU - drRow.RU;
            if (drRow.OU < 0)
            {
                drRow.OU = 0;
            }

            drRow.FR = drRow.RU - drRow.FU + drRow.HU;
            if (drRow.FR < 0)
            {
                drRow.FR = 0;
            }

            // The cast forces floating-point division, so the factor is 2.333...; 1 / 3 in integer
            // arithmetic is 0 and would give 2. The fourth group builds 1 + 1 / (double)2 = 1.5
            // the same way.
            drRow.KR = AHI(drRow.HU - drRow.FR, 2 + 1 / (double)3);
            if (drRow.KR < 0)
            {
                drRow.KR = 0;
            }

            drRow.YU = AHI(drRow.FU - drRow.HU - drRow.RU, 0.5);
            if (drRow.YU < 0)
            {
                drRow.YU = 0;
            }

            drRow.DU = drRow.OU + drRow.KR - drRow.YU;
            timeWorkedAtHomeExemptionMax = drRow.DU * 0.3;
            if (!notYetEntered)
            {
                bool savedFlag = C.IA;
                C.IA = true;
                drRow.OR = timeWorkedAtHomeExemptionMax;
                C.IA = savedFlag;
            }

            if (drRow.OR > timeWorkedAtHomeExemptionMax)
            {
                if (!C.MR)
                {
                    drRow.OR = timeWorkedAtHomeExemptionMax;
                }
            }

            drRow.XR = RHI(drRow.OU, drRow.OR);
            drRow.WU = drRow.BS + drRow.IU - drRow.AU;
            if (drRow.WU < 0)
            {
                drRow.WU = 0;
            }

            drRow.IR = drRow.AU - drRow.IU + drRow.GU;
            if (drRow.IR < 0)
            {
                drRow.IR = 0;
            }

            drRow.JR = AHI(drRow.GU - drRow.IR, 1 + 1 / (double)2);
            if (drRow.JR < 0)
            {
                drRow.JR = 0;
            }

            drRow.CU = AHI(drRow.IU - drRow.GU - drRow.AU, 0.5);
            if (drRow.CU < 0)
            {
                drRow.CU = 0;
            }

            drRow.BU = drRow.WU + drRow.JR - drRow.CU;
            // The fourth group's ceiling is 40% of BU; its C.MR check is folded into a single
            // condition but works as in the other groups.
            timeWorkedAtHomeExemptionMax = drRow.BU * 0.4;
            if (!notYetEntered)
            {
                bool savedFlag = C.IA;
                C.IA = true;
                drRow.NR = timeWorkedAtHomeExemptionMax;
                C.IA = savedFlag;
            }

            if (drRow.NR > timeWorkedAtHomeExemptionMax && !C.MR)
            {
                drRow.NR = timeWorkedAtHomeExemptionMax;
            }

            drRow.YR = RHI(drRow.WU, drRow.NR);
            string text = "";
            bool useAlternate = false;
            // An eight-character code is cut to its first four characters, so "52101234" becomes
            // "5210" and takes the same branch as a four-character "5210".
            text = drRow.ZQ() ? "" : drRow.CR;
            if (text.Length == 8)
            {
                text = text.Substring(0, 4);
            }

            // Decided once, from BA, or set to false when PL() holds, and shared by all three
            // allowance blocks. When it is true, OA, NA and QA are not reset and keep their
            // previous values.
            bool skipAllowance;
            if (!drRow.PL())
            {
                skipAllowance = NHI(drRow.BA);
            }
            else
            {
                skipAllowance = false;
            }

            useAlternate = !AJI(drRow.AA);
            if (!skipAllowance)
            {
                // OA is zeroed before the branches, so any case that no branch covers ends with OA
                // at zero.
                drRow.OA = 0.0;
                if (text.Equals("5210"))
                {
                    if (!AJI(drRow.AA))
                    {
                        useAlternate = true;
                        drRow.OA = drRow.AA * 0.5;
                    }
                }
                else if (AJI(drRow.HA))
                {
                    drRow.OA = drRow.FA;
                }
                else if (UJI(drRow.FA))
                {
                    if (UJI(drRow.HA))
                    {
                        drRow.OA = drRow.FA * 0.5;
                    }
                }
            }

            // WA is held to 30% of OA, so OA 1000 trims a WA of 450 to 300; this step runs even
            // when skipAllowance kept an older OA.
            timeWorkedAtHomeExemptionMax = drRow.OA * 0.3;
            if (drRow.WA > timeWorkedAtHomeExemptionMax)
            {
                drRow.WA = timeWorkedAtHomeExemptionMax;
            }

            // If UJI(HA) holds, VA is zero; otherwise useAlternate decides whether AA or FA is
            // combined with WA through RHI.
            if (UJI(drRow.HA))
            {
                drRow.VA = 0.0;
            }
            else if (useAlternate)
            {
                drRow.VA = RHI(drRow.AA, drRow.WA);
            }
            else
            {
                drRow.VA = RHI(drRow.FA, drRow.WA);
            }

            // The second allowance block repeats the pattern with VR, KA, GA and IA and writes NA,
            // XA and ZA.
            text = drRow.BQ() ? "" : drRow.VR;
            if (text.Length == 8)
            {
                text = text.Substring(0, 4);
            }

            useAlternate = !AJI(drRow.KA);
            if (!skipAllowance)
            {
                drRow.NA = 0.0;
                if (text.Equals("5210"))
                {
                    if (AJI(drRow.KA))
                    {
                        useAlternate = true;
                        drRow.NA = drRow.KA * 0.5;
                    }
                }
                else if (AJI(drRow.GA))
                {
                    drRow.NA = drRow.IA;
                }
                else if (UJI(drRow.IA))
                {
                    if (UJI(drRow.GA))
                    {
                        drRow.NA = drRow.IA * 0.5;
                    }
                }
            }

            timeWorkedAtHomeExemptionMax = drRow.NA * 0.3;
            if (drRow.XA > timeWorkedAtHomeExemptionMax)
            {
                drRow.XA = timeWorkedAtHomeExemptionMax;
            }

            if (UJI(drRow.GA))
            {
                drRow.ZA = 0.0;
            }
            else if (useAlternate)
            {
                drRow.ZA = RHI(drRow.KA, drRow.XA);
            }
            else
            {
                drRow.ZA = RHI(drRow.IA, drRow.XA);
            }

            useAlternate = !AJI(drRow.JA);
            // The third block uses ZR, JA, TA and RA in the same way to write QA, YA and DA.
            text = drRow.FW() ? "" : drRow.ZR;
            if (text.Length == 8)
            {
                text = text.Substring(0, 4);
            }

            if (!skipAllowance)
            {
                drRow.QA = 0.0;
                if (text.Equals("5210"))
                {
                    if (AJI(drRow.JA))
                    {
                        useAlternate = true;
                        drRow.QA = drRow.JA * 0.5;
                    }
                }
                else if (AJI(drRow.TA))
                {
                    drRow.QA = drRow.RA;
                }
                else if (UJI(drRow.RA))
                {
                    if (UJI(drRow.TA))
                    {
                        drRow.QA = drRow.RA * 0.5;
                    }
                }
            }

            timeWorkedAtHomeExemptionMax = drRow.QA * 0.3;
            if (drRow.YA > timeWorkedAtHomeExemptionMax)
            {
                drRow.YA = timeWorkedAtHomeExemptionMax;
            }

            if (UJI(drRow.TA))
            {
                drRow.DA = 0.0;
            }
            else if (useAlternate)
            {
                drRow.DA = RHI(drRow.JA, drRow.YA);
            }
            else
            {
                drRow.DA = RHI(drRow.RA, drRow.YA);
            }

            // GR is not part of TI; it reaches the totals separately through B.
            drRow.CA = drRow.WA + drRow.XA + drRow.YA;
            drRow.TI = drRow.MR + drRow.OR + drRow.NR + drRow.CA;
            drRow.WI = drRow.KI + drRow.JI + drRow.HI + drRow.GI + drRow.TI + drRow.MI + drRow.OI + drRow.NI;
            // XI is WI scaled by RI / AI with the ratio capped at 1. RI 30, AI 40 and WI 800 give
            // 600, while RI 50 with AI 40 caps the ratio and gives 800. When UJI(AI) is false, XI
            // is 0.
            if (UJI(drRow.AI))
            {
                double ratio = drRow.RI / drRow.AI;
                if (ratio > 1)
                {
                    ratio = 1.0;
                }

                drRow.XI = ratio * drRow.WI;
            }
            else
            {
                drRow.XI = 0.0;
            }

            drRow.CI = RHI(drRow.XI, drRow.YI);
            drRow.DI = drRow.VI + drRow.ZI;
            drRow.EI = drRow.BI + drRow.PI;
            drRow.AS = drRow.DI + drRow.EI + drRow.FS + drRow.IS + drRow.SS;
            // saDayLimitPercent stays 0 unless XS is positive; LS 15 with XS 30 gives 0.5.
            // ppDayLimitPercent defaults to 1 and becomes YS / 168 once YS exceeds 0.0001, so YS
            // 84 gives 0.5.
            double saDayLimitPercent = 0.0;
            if (drRow.XS > 0.0)
            {
                saDayLimitPercent = drRow.LS / drRow.XS;
            }

            double ppDayLimitPercent = 1;
            if (drRow.YS > 0.0001)
            {
                ppDayLimitPercent = drRow.YS / 168;
            }

            // PI + ZI is combined with AS through RHI before the first AHI step and added back
            // before the second, so that sum skips the saDayLimitPercent step but still passes
            // through the ppDayLimitPercent step.
            drRow.JS = AHI(RHI(drRow.AS, drRow.PI + drRow.ZI), saDayLimitPercent);
            drRow.JS += drRow.PI + drRow.ZI;
            drRow.JS = AHI(drRow.JS, ppDayLimitPercent);
            drRow.GS = drRow.HS + drRow.JS;
            drRow.T = drRow.CI;
            drRow.M = drRow.O * 0.5;
            drRow.B = drRow.GR;
            // UI adds thirteen row values, including T, M and B set just above, so those three
            // assignments must stay before this line.
            drRow.UI = drRow.A + drRow.K + drRow.T + drRow.M + drRow.N + drRow.Q + drRow.W + drRow.L + drRow.V + drRow.Z + drRow.D + drRow.B + drRow.P;
            drRow.QS = drRow.UI + drRow.OS;
            drRow.TS = RHI(drRow.MS, drRow.QS);
            drRow.WS = RHI(drRow.GS, drRow.TS);
            // E is GS held to no more than TS, so GS 900 with TS 600 gives 600; FI then adds E to
            // UI and is the value ZP reads.
            drRow.E = drRow.GS;
            if (drRow.E > drRow.TS)
            {
                drRow.E = drRow.TS;
            }

            drRow.FI = drRow.UI + drRow.E;
            return "";
        }

        public override bool ZP
        {
            get
            {
                // Reflects FI as last written by XP, so it is current only after XP has run.
                return RJI(drRow.FI);
            }
        }

        protected override StringCollection BP
        {
            get
            {
                // A new, empty collection is returned on every call.
                StringCollection stringList = new StringCollection();
                bool flag = this.ZP;
                return stringList;
            }
        }

        public override string AP()
        {
            string text;

            // The record is built by concatenating fixed literals, AGI results and FI.U in
            // sequence. The position of each piece in that sequence is part of the output layout,
            // so reordering these lines changes the record.
            text = "FQQ";

            text += "1WA0004";
            text += "80";
            text += "</NEC4>";
            text += FI.U.ToString();

            text += AGI("", 30);
            text += AGI("", 30);

            text += "18RF4S332C";
            text += "18RF4SU332C";
            text += "18RF4SU332C";
            text += "Northwind Vendor Ltd.";
            text += "Sample Filing Software";

            text += "2<Data><OSR>";
            text += "80";
            text += AGI("", 15);
            text += "<NEC4>";
            text += AGI("", 96);
            text += AGI("", 96);
            text += "</NEC4>";
            for (int block = 0; block < 3; block++)
            {
                text += AGI("", 30);
                text += AGI("", 30);
                text += "18RF4SU332C";
                text += "</NEC4>";
            }

            // first suppresses the "<></>" separator before the earliest emitted line, so
            // separators appear only between lines.
            bool first = true;
            for (int i = 0; i < lineFields.GetLength(0); i++)
            {
                // Each amount is rounded to two places and then truncated toward zero by the int
                // cast, so only the whole-unit part is written. 123.456 becomes "12f123" and -45.7
                // becomes "12a-45"; 0.4 truncates to 0 and is skipped without a separator.
                double amount = QHI(drRow[lineFields[i, 1]]);
                if (UJI(amount))
                {
                    amount = Math.Round(amount, 2);
                    if ((int)amount != 0)
                    {
                        if (!first)
                        {
                            text += "<></>";
                        }
                        else
                        {
                            first = false;
                        }

                        // The sign is written apart from the absolute value, so a negative amount
                        // comes out as the code, then a minus sign, then the digits.
                        string amt = Convert.ToString((int)Math.Abs(amount));

                        text += lineFields[i, 0] + (amount < 0 ? "-" : "") + amt;
                    }
                }
            }

            text += "</Data>";
            return text;
        }

        /// <summary>
        /// INPUT:  S - An empty data structure to be populated with the data from this form
        /// OUTPUT: Nothing.
        /// 
        /// Fill in the data structure S with the employment expense lines of this form.
        /// </summary>
        /// <param name="S"></param>
        public override void TE(SelectedFinancialDataType S, int T)
        {
            // Step 1: Count the number of non-zero items.
            EmploymentExpenseDataType request = new EmploymentExpenseDataType();
            // Both passes test (int)val != 0 on the unrounded value, so the first pass's count
            // matches the slots the second pass fills; changing one test without the other breaks
            // the array size. Unlike AP, there is no UJI check here, and truncation comes before
            // rounding. So 0.999 is treated as zero and skipped here, while AP rounds it to 1 and
            // emits it.
            int itemCount = 0;
            double val;

            for (int i = 0; i < lineFields.GetLength(0); i++)
            {
                val = QHI(drRow[lineFields[i, 1]]);
                if ((int)val != 0)
                {
                    itemCount++;
                }
            }

            // Step 2: Allocate enough space for all of the items
            GenericReturnLineType[] requestreturnline = new GenericReturnLineType[itemCount];

            // Step 3: Fill in the array
            int cnt = 0;
            for (int i = 0; i < lineFields.GetLength(0); i++)
            {
                val = QHI(drRow[lineFields[i, 1]]);
                if ((int)val != 0)
                {
                    // Rounding happens only after the zero test, so BGI receives two decimals:
                    // 12.3456 is passed as 12.35, not as a truncated 12.
                    val = Math.Round(val, 2);
                    requestreturnline[cnt++] = BGI(lineFields[i, 0], val, "", drRow.R);
                }
            }

            request.ReturnLine = requestreturnline;

            // Step 4: Put this data here
            S.Item = request;
            S.ItemElementName = ItemChoiceType.EmploymentExpenseData;
        }

        /// <summary>
        /// Clears the input columns of one row through prj and reports whether that succeeded; it
        /// needs no OSR instance.
        /// </summary>
        public static bool UAS(VIR prj, int index)
        {
            // This lookup sits outside the try, so an index out of range throws to the caller and
            // the finally block does not run. A row that is not an SD.LZS gives null, which fails
            // inside the try and makes the method return false.
            SD.LZS drRow = (prj.OR.T777.Rows[index]) as SD.LZS;

            try
            {
                prj.ER(true);

                // Clear values in input columns
                foreach (DataColumn column in drRow.Table.Columns)
                {
                    // The two not-yet-entered columns are skipped, so clearing leaves them alone;
                    // the finally block passes net06a_NotYetEntered to prj.KA separately.
                    if (!column.ColumnName.Equals("net06a_NotYetEntered"))
                    {
                        if (!column.ColumnName.Equals("NotYetEntered"))
                        {
                            prj.GA("OSR", column.ColumnName, index, "");
                        }
                    }
                }
            }
            catch (Exception)
            {
                // Any exception during clearing is swallowed and reported as false, and columns
                // already cleared stay cleared.
                return false;
            }
            finally
            {
                // Runs on both success and failure, including after the catch returns, so once the
                // try is entered prj.FA() follows prj.ER(true) and the flag column is always
                // passed to prj.KA.
                prj.FA();

                // Reset check box boolean
                prj.KA("OSR", "net06a_NotYetEntered", index, "");
            }

            return true;
        }

    }
}
