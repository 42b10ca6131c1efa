/*
 * Computes a chain of derived amounts on one ZQE row of O.AS.T777, then emits that row's nonzero
 * mapped amounts in three forms. The constructor binds the row, and GG clamps inputs and fills
 * intermediate and total fields in a fixed order, setting CI last. CX tests CI, and WX writes only
 * when CX holds. HG, WX and OX each read the fifteen columns named in lineMap and skip values
 * whose integer part is zero, producing one string, carriage-return-ended lines, or
 * GenericReturnLineType entries. EEE separately passes a row's columns, bar two, to DCS calls.
 */
using System;
using System.Data;
using System.IO;
using System.Collections.Specialized;
using ZenleRex.TaxEngine.CRAXML;
using static ZenleRex.TaxEngine.TaxDataRep;

namespace A
{
    /// <summary>
    /// The base is built from the DCS argument, while the computed state lives in row rather than
    /// in this object.
    /// </summary>
    public class YCS : PV
    {
        /// <summary>
        /// The constructor sets this once. It is null when the selected row is not a ZQE, and GG
        /// then exits early.
        /// </summary>
        private ZQE row;

        /// <summary>
        /// The static constructor fills this with 15 rows. Column 0 is the code written by HG, WX
        /// and OX, and column 1 is the column name used to index row, so the two must stay paired
        /// row by row.
        /// </summary>
        private static string[,] lineMap;

        public YCS(DCS C, int E)
            : base(C)
        {
            // Rows[E] throws for an index outside the table, while the as cast turns a row of any
            // other type into null instead of throwing.
            row = O.AS.T777.Rows[E] as ZQE;
        }

        static YCS()
        {
            string[,] array = new string[15, 3];
            array[0, 0] = OIS.N(410080);
            array[0, 1] = OIS.N(410089);
            array[0, 2] = OIS.N(489);
            array[1, 0] = OIS.N(410100);
            array[1, 1] = OIS.N(410109);
            array[1, 2] = OIS.N(489);
            array[2, 0] = OIS.N(409336);
            array[2, 1] = OIS.N(392772);
            array[2, 2] = OIS.N(489);
            array[3, 0] = OIS.N(318);
            array[3, 1] = OIS.N(409325);
            array[3, 2] = OIS.N(489);
            array[4, 0] = OIS.N(339);
            array[4, 1] = OIS.N(392794);
            array[4, 2] = OIS.N(489);
            array[5, 0] = OIS.N(409414);
            array[5, 1] = OIS.N(409423);
            array[5, 2] = OIS.N(489);
            array[6, 0] = OIS.N(409345);
            array[6, 1] = OIS.N(392783);
            array[6, 2] = OIS.N(489);
            array[7, 0] = OIS.N(409474);
            array[7, 1] = OIS.N(409483);
            array[7, 2] = OIS.N(489);
            array[8, 0] = OIS.N(410120);
            array[8, 1] = OIS.N(410129);
            array[8, 2] = OIS.N(489);
            array[9, 0] = OIS.N(410140);
            array[9, 1] = OIS.N(410149);
            array[9, 2] = OIS.N(489);
            array[10, 0] = OIS.N(410160);
            array[10, 1] = OIS.N(410169);
            array[10, 2] = OIS.N(489);
            array[11, 0] = OIS.N(410180);
            array[11, 1] = OIS.N(410189);
            array[11, 2] = OIS.N(489);
            array[12, 0] = OIS.N(410200);
            array[12, 1] = OIS.N(410209);
            array[12, 2] = OIS.N(489);
            array[13, 0] = OIS.N(408538);
            array[13, 1] = OIS.N(392887);
            array[13, 2] = OIS.N(489);
            array[14, 0] = OIS.N(409494);
            array[14, 1] = OIS.N(13873);
            array[14, 2] = OIS.N(489);
            lineMap = array;
        }

        /// <summary>
        /// Returns OIS.N(6264) without touching anything when row is null, and otherwise fills the
        /// derived fields and returns OIS.N(6300). Four parallel blocks each build a base, a
        /// positive part and a negative part, floor each at zero, and take a rate of the net (0.2,
        /// 0.3, 0.3, 0.4) as a cap. Each block then derives an allowed amount through PMI. The
        /// totals at the end read these results, so the blocks must run first.
        /// </summary>
        public override string GG()
        {
            if (row == null)
            {
                return OIS.N(6264);
            }
            // YE is clamped to WE before any use, and the row keeps the clamped value. This
            // guarantees UN below never exceeds QE.
            if (row.YE > row.WE)
            {
                row.YE = row.WE;
            }
            // For example, FE 1000, WE 500, QE 300 and YE 700 clamp YE to 500. MN is then 1200, UN
            // is 300 - 500 + 500 = 300, and YE - UN leaves 200 for XN.
            row.MN = row.FE + row.WE - row.QE;
            if (row.MN < 0.0)
            {
                row.MN = 0.0;
            }
            row.UN = row.QE - row.WE + row.YE;
            if (row.UN < 0.0)
            {
                row.UN = 0.0;
            }
            row.XN = BMI(row.YE - row.UN, 0.5);
            if (row.XN < 0.0)
            {
                row.XN = 0.0;
            }
            // flag comes from YMI with the same key that EEE later passes to C.NM. When flag is
            // false, each block overwrites its claimed amount (SS, MS, KS, ZS) with the cap.
            bool flag = YMI(row, OIS.N(409990));
            row.RN = BMI(row.WE - row.YE - row.QE, 0.5);
            if (row.RN < 0.0)
            {
                row.RN = 0.0;
            }
            row.HN = row.MN + row.XN - row.RN;
            double num = row.HN * 0.2;
            if (!flag)
            {
                // CM is forced true only for this write and then restored, so its earlier value
                // holds for the rest of the run. The same save-set-restore wraps the MS, KS and ZS
                // writes.
                bool cM = O.CM;
                O.CM = true;
                row.SS = num;
                O.CM = cM;
            }
            // A claimed amount above the cap is cut back only while O.TS is false. With O.TS true,
            // a larger SS is kept as it stands.
            if (row.SS > num && !O.TS)
            {
                row.SS = num;
            }
            row.RS = PMI(row.MN, row.SS);
            row.KN = row.TE + row.BE - row.VE;
            if (row.KN < 0.0)
            {
                row.KN = 0.0;
            }
            row.QN = row.VE - row.BE + row.CN;
            if (row.QN < 0.0)
            {
                row.QN = 0.0;
            }
            row.YN = BMI(row.CN - row.QN, 0.5);
            if (row.YN < 0.0)
            {
                row.YN = 0.0;
            }
            row.FN = BMI(row.BE - row.CN - row.VE, 0.5);
            if (row.FN < 0.0)
            {
                row.FN = 0.0;
            }
            row.WN = row.KN + row.YN - row.FN;
            num = row.WN * 0.3;
            if (!flag)
            {
                bool cM2 = O.CM;
                O.CM = true;
                row.MS = num;
                O.CM = cM2;
            }
            if (row.MS > num && !O.TS)
            {
                row.MS = num;
            }
            row.FS = PMI(row.KN, row.MS);
            row.DN = row.AE + row.JE - row.GE;
            if (row.DN < 0.0)
            {
                row.DN = 0.0;
            }
            row.VN = row.GE - row.JE + row.IN;
            if (row.VN < 0.0)
            {
                row.VN = 0.0;
            }
            // This block weights its positive part with 7/3 in BMI instead of 0.5, and the fourth
            // block uses 1.5. All negative parts use 0.5.
            row.CS = BMI(row.IN - row.VN, 7.0 / 3.0);
            if (row.CS < 0.0)
            {
                row.CS = 0.0;
            }
            row.TN = BMI(row.JE - row.IN - row.GE, 0.5);
            if (row.TN < 0.0)
            {
                row.TN = 0.0;
            }
            row.PN = row.DN + row.CS - row.TN;
            num = row.PN * 0.3;
            if (!flag)
            {
                bool cM3 = O.CM;
                O.CM = true;
                row.KS = num;
                O.CM = cM3;
            }
            if (row.KS > num && !O.TS)
            {
                row.KS = num;
            }
            row.TS = PMI(row.DN, row.KS);
            row.ZN = row.HE + row.UE - row.XE;
            if (row.ZN < 0.0)
            {
                row.ZN = 0.0;
            }
            row.GN = row.XE - row.UE + row.EN;
            if (row.GN < 0.0)
            {
                row.GN = 0.0;
            }
            row.IS = BMI(row.EN - row.GN, 1.5);
            if (row.IS < 0.0)
            {
                row.IS = 0.0;
            }
            row.AN = BMI(row.UE - row.EN - row.XE, 0.5);
            if (row.AN < 0.0)
            {
                row.AN = 0.0;
            }
            row.JN = row.ZN + row.IS - row.AN;
            num = row.JN * 0.4;
            if (!flag)
            {
                bool cM4 = O.CM;
                O.CM = true;
                row.ZS = num;
                O.CM = cM4;
            }
            if (row.ZS > num && !O.TS)
            {
                row.ZS = num;
            }
            row.AS = PMI(row.ZN, row.ZS);
            string s = OIS.N(357);
            bool flag2 = false;
            // An 8-character value keeps only its first four characters before it is compared with
            // DCS.N, and any other length is compared as it is. The second and third blocks repeat
            // this with WS and OS.
            s = (row.EW() ? OIS.N(357) : row.HS);
            if (s.Length == 8)
            {
                s = s.Substring(0, 4);
            }
            bool flag3;
            // When EP() is true, YMI is not called and flag3 is false, so all three blocks below
            // recompute their amounts.
            if (!row.EP())
            {
                flag3 = YMI(row.WM);
            }
            else
            {
                flag3 = false;
            }
            // Like the second and third vehicle blocks, this block starts from BSI.
            flag2 = BSI(row.GS);
            // With flag3 true, NM is not reset and keeps whatever the row held. Otherwise NM
            // starts at 0 and takes half of GS when s matches DCS.N and BSI(GS) holds, all of JS
            // when BSI(CM) holds, or half of JS when OSI holds for both JS and CM. flag2, already
            // true when BSI(GS) holds, picks GS over JS as the base for TM.
            if (!flag3)
            {
                row.NM = 0.0;
                if (s.Equals(DCS.N))
                {
                    if (BSI(row.GS))
                    {
                        flag2 = true;
                        row.NM = row.GS * 0.5;
                    }
                }
                else if (BSI(row.CM))
                {
                    row.NM = row.JS;
                }
                else if (OSI(row.JS) && OSI(row.CM))
                {
                    row.NM = row.JS * 0.5;
                }
            }
            // DM is capped at 30 percent of NM and is changed only when it is larger. For example,
            // NM 4000 caps DM at 1200.
            num = row.NM * 0.3;
            if (row.DM > num)
            {
                row.DM = num;
            }
            // OSI(CM) zeroes TM before flag2 is consulted, so it takes priority over both PMI
            // branches.
            if (OSI(row.CM))
            {
                row.TM = 0.0;
            }
            else if (flag2)
            {
                row.TM = PMI(row.GS, row.DM);
            }
            else
            {
                row.TM = PMI(row.JS, row.DM);
            }
            s = (row.SW() ? OIS.N(357) : row.WS);
            if (s.Length == 8)
            {
                s = s.Substring(0, 4);
            }
            flag2 = BSI(row.XS);
            if (!flag3)
            {
                row.SM = 0.0;
                if (s.Equals(DCS.N))
                {
                    if (BSI(row.XS))
                    {
                        flag2 = true;
                        row.SM = row.XS * 0.5;
                    }
                }
                else if (BSI(row.IM))
                {
                    row.SM = row.QS;
                }
                else if (OSI(row.QS) && OSI(row.IM))
                {
                    row.SM = row.QS * 0.5;
                }
            }
            num = row.SM * 0.3;
            if (row.ZM > num)
            {
                row.ZM = num;
            }
            if (OSI(row.IM))
            {
                row.AM = 0.0;
            }
            else if (flag2)
            {
                row.AM = PMI(row.XS, row.ZM);
            }
            else
            {
                row.AM = PMI(row.QS, row.ZM);
            }
            // Here flag2 is set before s is derived, the reverse of the first two blocks.
            flag2 = BSI(row.YS);
            s = (row.KW() ? OIS.N(357) : row.OS);
            if (s.Length == 8)
            {
                s = s.Substring(0, 4);
            }
            if (!flag3)
            {
                row.KM = 0.0;
                if (s.Equals(DCS.N))
                {
                    if (BSI(row.YS))
                    {
                        flag2 = true;
                        row.KM = row.YS * 0.5;
                    }
                }
                else if (BSI(row.EM))
                {
                    row.KM = row.VS;
                }
                else if (OSI(row.VS) && OSI(row.EM))
                {
                    row.KM = row.VS * 0.5;
                }
            }
            num = row.KM * 0.3;
            if (row.RM > num)
            {
                row.RM = num;
            }
            if (OSI(row.EM))
            {
                row.HM = 0.0;
            }
            else if (flag2)
            {
                row.HM = PMI(row.YS, row.RM);
            }
            else
            {
                row.HM = PMI(row.VS, row.RM);
            }
            // FM sums the three capped amounts. FI then adds MS, KS and ZS but not SS, which
            // reaches EI only through U below.
            row.FM = row.DM + row.ZM + row.RM;
            row.FI = row.MS + row.KS + row.ZS + row.FM;
            row.OI = row.KI + row.DI + row.ZI + row.RI + row.FI + row.TI + row.AI + row.HI;
            // When OSI(MI) is false, PI is 0 and the division is never evaluated. For example, NI
            // 6, MI 12 and OI 1000 give PI = 6 / 12 * 1000 = 500.
            row.PI = (OSI(row.MI) ? (row.NI / row.MI * row.OI) : 0.0);
            row.JI = PMI(row.PI, row.BI);
            row.CE = row.UI + row.QI + row.VI + row.GI + row.XI;
            row.EE = PMI(row.CE, row.IE);
            row.SE = row.NE + row.EE;
            row.K = row.JI;
            row.D = row.Z * 0.5;
            row.U = row.SS;
            // EI adds thirteen row fields, including K, D and U set just above, so those
            // assignments must come first.
            row.EI = row.S + row.M + row.K + row.D + row.R + row.T + row.A + row.W + row.P + row.B + row.L + row.U + row.Q;
            row.ZE = row.EI + row.DE;
            row.ME = PMI(row.KE, row.ZE);
            row.RE = PMI(row.SE, row.ME);
            // V is SE limited to ME, the same two values RE passes to PMI. CI then adds V to EI as
            // the last value GG writes.
            row.V = row.SE;
            if (row.V > row.ME)
            {
                row.V = row.ME;
            }
            row.CI = row.EI + row.V;
            return OIS.N(6300);
        }

        /// <summary>
        /// Reads CI as GG last left it, and the result decides whether WX writes anything.
        /// </summary>
        public override bool CX => PSI(row.CI);

        /// <summary>
        /// Always returns an empty collection. Reading CX here only evaluates PSI(row.CI).
        /// </summary>
        protected override StringCollection EX
        {
            get
            {
                StringCollection stringCollection = new StringCollection();
                bool cX = CX;
                return stringCollection;
            }
        }

        /// <summary>
        /// Builds one string from fixed OIS.N and BKI pieces, CI.E and three repeated groups. It
        /// then appends each mapped value that passes OSI and whose integer part is nonzero after
        /// rounding to two places. Each item after the first is preceded by OIS.N(327). A negative
        /// value gets the OIS.N(9604) marker and then its absolute integer part.
        /// </summary>
        public override string HG()
        {
            string text = OIS.N(409999);
            text += OIS.N(203);
            text = text + OIS.N(208) + OIS.N(211);
            text += CI.E.ToString();
            text += BKI(OIS.N(224), 30);
            text += BKI(OIS.N(224), 30);
            text += OIS.N(227);
            text += OIS.N(240);
            text += OIS.N(240);
            text += OIS.N(257);
            text += OIS.N(276);
            text += OIS.N(285);
            text += OIS.N(208);
            text += BKI(OIS.N(224), 15);
            text += OIS.N(302);
            text += BKI(OIS.N(224), 96);
            text += BKI(OIS.N(224), 96);
            text += OIS.N(311);
            for (int i = 0; i < 3; i++)
            {
                text += BKI(OIS.N(224), 30);
                text += BKI(OIS.N(224), 30);
                text = text + OIS.N(240) + OIS.N(211);
            }
            bool flag = true;
            for (int j = 0; j < lineMap.GetLength(0); j++)
            {
                double num = CKI(row[lineMap[j, 1]]);
                if (OSI(num))
                {
                    // Rounding happens before the zero test, and the int cast truncates toward
                    // zero. So 12.996 is written as 13, 12.99 is written as 12, and 0.4 is
                    // dropped.
                    num = Math.Round(num, 2);
                    if ((int)num != 0)
                    {
                        if (!flag)
                        {
                            text += OIS.N(327);
                        }
                        else
                        {
                            flag = false;
                        }
                        string text2 = Convert.ToString((int)Math.Abs(num));
                        text = text + lineMap[j, 0] + ((num < 0.0) ? OIS.N(9604) : OIS.N(357)) + text2;
                    }
                }
            }
            return text + OIS.N(348);
        }

        /// <summary>
        /// Returns E unchanged and writes nothing unless CX holds. Otherwise it writes four header
        /// lines, the first ending in N, then one line per mapped value. Every line ends with char
        /// 13 alone and increments E, so the result is E plus the number of lines written.
        /// </summary>
        public override int WX(StreamWriter C, int E, int N)
        {
            char c = Convert.ToChar(13);
            if (!CX)
            {
                return E;
            }
            string text = Convert.ToString(N);
            C.Write(OIS.N(410004) + text + c);
            E++;
            C.Write(OIS.N(410033) + c);
            E++;
            C.Write(OIS.N(410046) + c);
            E++;
            C.Write(OIS.N(410067) + c);
            E++;
            for (int i = 0; i < lineMap.GetLength(0); i++)
            {
                double num = CKI(row[lineMap[i, 1]]);
                // Here the zero test runs on the unrounded value, and the written integer keeps
                // its sign. So 0.999 is skipped and -12.7 is written as -12.
                if ((int)num != 0)
                {
                    num = Math.Round(num, 2);
                    string value = Convert.ToString((int)num);
                    C.Write(OIS.N(9569) + lineMap[i, 0] + OIS.N(7484) + value + c);
                    E++;
                }
            }
            return E;
        }

        /// <summary>
        /// Counts qualifying values first so the array is exactly long enough, then fills it. Both
        /// passes must use the same (int) != 0 test, or the second pass would leave null slots or
        /// run past the end.
        /// </summary>
        public override void OX(SelectedFinancialDataType C, int E)
        {
            EmploymentExpenseDataType employmentExpenseDataType = new EmploymentExpenseDataType();
            int num = 0;
            for (int i = 0; i < lineMap.GetLength(0); i++)
            {
                double num2 = CKI(row[lineMap[i, 1]]);
                if ((int)num2 != 0)
                {
                    num++;
                }
            }
            GenericReturnLineType[] array = new GenericReturnLineType[num];
            num = 0;
            for (int j = 0; j < lineMap.GetLength(0); j++)
            {
                double value = CKI(row[lineMap[j, 1]]);
                if ((int)value != 0)
                {
                    value = Math.Round(value, 2);
                    // Each entry is built by RDI from the line code, the value rounded to two
                    // places, OIS.N(189) and row.N.
                    array[num++] = RDI(lineMap[j, 0], value, OIS.N(189), row.N);
                }
            }
            employmentExpenseDataType.ReturnLine = array;
            // Item and ItemElementName are set together, so the element name matches the
            // EmploymentExpenseDataType stored in Item.
            C.Item = employmentExpenseDataType;
            C.ItemElementName = ItemChoiceType.EmploymentExpenseData;
        }

        /// <summary>
        /// Passes every column of row E except the two named ones to C.DM, returning true, or false
        /// if any step inside the try throws. The row lookup sits outside the try, so a bad index
        /// throws to the caller. A row that is not a ZQE yields null and fails inside the try
        /// instead.
        /// </summary>
        public static bool EEE(DCS C, int E)
        {
            ZQE expenseRow = C.AS.T777.Rows[E] as ZQE;
            try
            {
                C.XS(tMS: true);
                foreach (DataColumn dataColumn in expenseRow.Table.Columns)
                {
                    if (!dataColumn.ColumnName.Equals(OIS.N(7862)) && !dataColumn.ColumnName.Equals(OIS.N(5857)))
                    {
                        C.DM(OIS.N(189), dataColumn.ColumnName, E, OIS.N(357));
                    }
                }
                return true;
            }
            catch (Exception)
            {
                return false;
            }
            finally
            {
                // This runs whether the loop finished or threw, so YS follows XS on both paths. NM
                // then receives the same key that GG passes to YMI.
                C.YS();
                C.NM(OIS.N(189), OIS.N(409990), E, OIS.N(357));
            }
        }
    }
}
