/*
 * Computes, checks and exports one numbered form. The form is held as five aligned table rows (the
 * same index Z in T2042P1 through T2042P5), plus a disposition row and a matching T1139F row. KVZ
 * does the calculation: it fills derived amounts on those rows in a fixed order, calling
 * SumClassAmounts, SumReducedClassAmounts, GetClassRate, ComputePart5, ComputePart4 and
 * ComputeAdjustment along the way. GVZ validates the same rows, while CVZ, JR and JUK turn them
 * into an XML data object, a fixed-width text record and a second XML declaration; all three walk
 * the shared static returnLineMap. CVZ runs KVZ itself, whereas JR and JUK read whatever the rows
 * already hold. The static NGK, TGK and LGK work on a whole GLM: passing qualifying rows to V.XU,
 * copying one form into another GLM, and blanking a form.
 */
using ZenleRex.TaxEngine;
using ZenleRex.TaxEngine.CRAXML;
using ZenleRex.TaxEngine.MRQXML;
using static ZenleRex.TaxEngine.TaxDataRep;
using System;
using System.Collections.Generic;
using System.Data;
using System.Xml;
using System.Xml.Serialization;
namespace A
{
    /// <summary>
    /// An instance is tied to one form index for its lifetime. Its row fields are references into
    /// the live DataTables, so every assignment in KVZ and its helpers lands directly in the shared
    /// data.
    /// </summary>
    public class CLM : FQM
    {
        /// <summary>
        /// The 52 class numbers KVZ accepts, compared by exact double equality, so a fractional
        /// entry such as 10.1 or 14.11 matches only when the stored value is exactly that double.
        /// Its length also sizes the classSeen array in KVZ.
        /// </summary>
        private static double[] classNumbers;
        /// <summary>
        /// Number of class slots per form, set to 6 in the static constructor. NGK and the main
        /// per-class loop in KVZ run from 1 to RH, while the class-matching loop and the
        /// claim-total loop in KVZ hard-code the bound 7, so both describe slots 1 to 6 and must
        /// stay in step.
        /// </summary>
        protected static int RH;
        /// <summary>
        /// The six row fields below all come from row Z of their tables in the constructor; a row
        /// of another type leaves its field null, and KVZ checks only part1Row through part4Row for
        /// null.
        /// </summary>
        private EWA part1Row;
        private VDA part2Row;
        private ZDA part3Row;
        /// <summary>
        /// Companion row to part3Row; its column names are the part3 names with YNM.K(477138)
        /// appended, as the per-class loop in KVZ builds them.
        /// </summary>
        private KDA part3DispositionRow;
        private ADA part4Row;
        /// <summary>
        /// Read and written only by ComputePart5 within this class.
        /// </summary>
        private UDA part5Row;
        /// <summary>
        /// T1139F row picked in the constructor; ComputeAdjustment reads and writes its fields when
        /// its date and KE checks pass.
        /// </summary>
        protected HBA KE;
        /// <summary>
        /// Index of this form's rows. It is bound into MLZ and CGZ by the two form-value wrappers,
        /// passed to UXK to find the attachment row, and shown 1-based in GVZ messages.
        /// </summary>
        private int formIndex;
        /// <summary>
        /// 83 rows of three strings: column 0 is the return-line code written to output, column 1
        /// the column name read, and column 2 a selector naming the source row. CVZ, JR and JUK map
        /// the selector the same way: YNM.K(595) picks part1Row, YNM.K(598) part2Row, YNM.K(601)
        /// part3Row, and any other value, such as YNM.K(2132), falls through to part4Row.
        /// </summary>
        private static string[,] returnLineMap;
        public CLM(GLM V, int Z)
            : base(V)
        {
            // Every part table must have a row at index Z; indexing past the end throws before any
            // field is set.
            part1Row = P.DM.T2042P1.Rows[Z] as EWA;
            part2Row = P.DM.T2042P2.Rows[Z] as VDA;
            part3Row = P.DM.T2042P3.Rows[Z] as ZDA;
            part3DispositionRow = P.DM.T2042P3_1.Rows[Z] as KDA;
            part4Row = P.DM.T2042P4.Rows[Z] as ADA;
            part5Row = P.DM.T2042P5.Rows[Z] as UDA;
            // Each row is assigned to KE before its K is tested. When no row has K equal to Z, the
            // loop leaves KE on the last row visited, and with an empty table KE stays null.
            foreach (DataRow row in P.DM.T1139F.Rows)
            {
                KE = row as HBA;
                if (KE.K == Z)
                {
                    break;
                }
            }
            // Kept so the form-value wrappers, UXK and GVZ all address the same index the rows
            // were fetched with.
            formIndex = Z;
        }
        static CLM()
        {
            // Lookups in KVZ scan the whole array, so order does not affect matching. Every entry
            // here has its own rate case in GetClassRate.
            classNumbers = new double[52] { 1.0, 2.0, 3.0, 4.0, 5.0, 6.0, 7.0, 8.0, 9.0, 10.0, 10.1, 11.0, 12.0, 13.0, 14.0, 14.1, 14.11, 16.0, 17.0, 18.0, 20.0, 21.0, 22.0, 23.0, 25.0, 26.0, 27.0, 28.0, 29.0, 30.0, 31.0, 32.0, 33.0, 34.0, 35.0, 37.0, 38.0, 39.0, 40.0, 41.0, 42.0, 43.0, 43.1, 43.2, 44.0, 45.0, 46.0, 50.0, 52.0, 53.0, 54.0, 55.0 };
            RH = 6;
            // CVZ, JR and JUK emit entries in this row order, so reordering rows changes output
            // order. The declared 83 must equal the initializer's row count, or C# rejects the
            // array.
            returnLineMap = new string[83, 3]
            {
                { YNM.K(480961), YNM.K(480970), YNM.K(595) },
                { YNM.K(480981), YNM.K(480990), YNM.K(595) },
                { YNM.K(481001), YNM.K(481010), YNM.K(595) },
                { YNM.K(481021), YNM.K(481030), YNM.K(595) },
                { YNM.K(481041), YNM.K(481050), YNM.K(595) },
                { YNM.K(481061), YNM.K(481070), YNM.K(595) },
                { YNM.K(481081), YNM.K(481090), YNM.K(595) },
                { YNM.K(481101), YNM.K(481110), YNM.K(595) },
                { YNM.K(481121), YNM.K(481130), YNM.K(595) },
                { YNM.K(481141), YNM.K(481150), YNM.K(595) },
                { YNM.K(481161), YNM.K(481170), YNM.K(595) },
                { YNM.K(481181), YNM.K(481190), YNM.K(595) },
                { YNM.K(481201), YNM.K(481210), YNM.K(595) },
                { YNM.K(481221), YNM.K(481230), YNM.K(595) },
                { YNM.K(481241), YNM.K(481250), YNM.K(595) },
                { YNM.K(481261), YNM.K(481270), YNM.K(595) },
                { YNM.K(481281), YNM.K(481290), YNM.K(595) },
                { YNM.K(481301), YNM.K(481310), YNM.K(595) },
                { YNM.K(481321), YNM.K(481330), YNM.K(595) },
                { YNM.K(481341), YNM.K(481350), YNM.K(595) },
                { YNM.K(481361), YNM.K(481370), YNM.K(595) },
                { YNM.K(481381), YNM.K(481390), YNM.K(595) },
                { YNM.K(481401), YNM.K(481410), YNM.K(595) },
                { YNM.K(481421), YNM.K(481430), YNM.K(595) },
                { YNM.K(481441), YNM.K(481450), YNM.K(595) },
                { YNM.K(481461), YNM.K(481470), YNM.K(595) },
                { YNM.K(478810), YNM.K(478819), YNM.K(595) },
                { YNM.K(481481), YNM.K(481490), YNM.K(595) },
                { YNM.K(478890), YNM.K(478899), YNM.K(595) },
                { YNM.K(481501), YNM.K(481510), YNM.K(595) },
                { YNM.K(478910), YNM.K(478919), YNM.K(595) },
                { YNM.K(479050), YNM.K(481521), YNM.K(595) },
                { YNM.K(473091), YNM.K(481536), YNM.K(595) },
                { YNM.K(479117), YNM.K(479126), YNM.K(598) },
                { YNM.K(479137), YNM.K(479146), YNM.K(598) },
                { YNM.K(479157), YNM.K(479166), YNM.K(598) },
                { YNM.K(481549), YNM.K(481558), YNM.K(598) },
                { YNM.K(481569), YNM.K(481578), YNM.K(598) },
                { YNM.K(481589), YNM.K(481598), YNM.K(598) },
                { YNM.K(479197), YNM.K(479206), YNM.K(598) },
                { YNM.K(479730), YNM.K(479739), YNM.K(598) },
                { YNM.K(479237), YNM.K(479246), YNM.K(598) },
                { YNM.K(479790), YNM.K(479799), YNM.K(598) },
                { YNM.K(479810), YNM.K(479819), YNM.K(598) },
                { YNM.K(481609), YNM.K(481618), YNM.K(598) },
                { YNM.K(479830), YNM.K(479839), YNM.K(598) },
                { YNM.K(479257), YNM.K(479266), YNM.K(598) },
                { YNM.K(479297), YNM.K(479306), YNM.K(598) },
                { YNM.K(481629), YNM.K(481638), YNM.K(598) },
                { YNM.K(479850), YNM.K(479859), YNM.K(598) },
                { YNM.K(479870), YNM.K(479879), YNM.K(598) },
                { YNM.K(479910), YNM.K(479919), YNM.K(598) },
                { YNM.K(479930), YNM.K(479939), YNM.K(598) },
                { YNM.K(479950), YNM.K(479959), YNM.K(598) },
                { YNM.K(479970), YNM.K(479979), YNM.K(598) },
                { YNM.K(481649), YNM.K(481658), YNM.K(598) },
                { YNM.K(480010), YNM.K(480019), YNM.K(598) },
                { YNM.K(480030), YNM.K(480039), YNM.K(598) },
                { YNM.K(480210), YNM.K(480219), YNM.K(598) },
                { YNM.K(480230), YNM.K(480239), YNM.K(598) },
                { YNM.K(481669), YNM.K(481678), YNM.K(598) },
                { YNM.K(480190), YNM.K(480199), YNM.K(598) },
                { YNM.K(481689), YNM.K(481698), YNM.K(598) },
                { YNM.K(14886), YNM.K(481709), YNM.K(598) },
                { YNM.K(480510), YNM.K(480519), YNM.K(598) },
                { YNM.K(480530), YNM.K(480539), YNM.K(598) },
                { YNM.K(480581), YNM.K(480590), YNM.K(598) },
                { YNM.K(481722), YNM.K(466044), YNM.K(598) },
                { YNM.K(482), YNM.K(466013), YNM.K(598) },
                { YNM.K(14904), YNM.K(480601), YNM.K(598) },
                { YNM.K(473100), YNM.K(472967), YNM.K(598) },
                { YNM.K(481731), YNM.K(481740), YNM.K(598) },
                { YNM.K(481751), YNM.K(481760), YNM.K(598) },
                { YNM.K(481771), YNM.K(481780), YNM.K(601) },
                { YNM.K(481791), YNM.K(481800), YNM.K(601) },
                { YNM.K(481811), YNM.K(481820), YNM.K(601) },
                { YNM.K(480614), YNM.K(480623), YNM.K(2132) },
                { YNM.K(480634), YNM.K(480643), YNM.K(2132) },
                { YNM.K(480654), YNM.K(480663), YNM.K(2132) },
                { YNM.K(480674), YNM.K(480683), YNM.K(2132) },
                { YNM.K(480694), YNM.K(480703), YNM.K(2132) },
                { YNM.K(480714), YNM.K(480723), YNM.K(2132) },
                { YNM.K(480734), YNM.K(480743), YNM.K(2132) }
            };
        }
        /// <summary>
        /// Passes every T2042P3 row that has a positive amount in any of its RH addition columns to
        /// V.XU, keyed by YNM.K(17162) and the row's YNM.K(3623) value. Rows are gathered first and
        /// XU is called only after enumeration ends, so XU never runs while Rows is being iterated.
        /// Any exception, including a failed int cast of the key column, ends the method silently
        /// and skips the remaining calls.
        /// </summary>
        public static void NGK(GLM V)
        {
            try
            {
                List<DataRow> rowsToUpdate = new List<DataRow>();
                foreach (DataRow row in V.DM.T2042P3.Rows)
                {
                    for (int classIndex = 1; classIndex <= RH; classIndex++)
                    {
                        if (ToDouble(row[YNM.K(477133) + classIndex.ToString()]) > 0.001)
                        {
                            rowsToUpdate.Add(row);
                            break;
                        }
                    }
                }
                foreach (DataRow updateRow in rowsToUpdate)
                {
                    // The key column is unboxed straight to int, so it must hold an int value for
                    // the call to run.
                    V.XU(YNM.K(17162), (int)updateRow[YNM.K(3623)]);
                }
            }
            catch
            {
            }
        }
        /// <summary>
        /// Writes through MLZ with this form's index bound in, so callers pass only the form and
        /// field names.
        /// </summary>
        private void SetFormValue(string form, string field, double value)
        {
            MLZ(form, field, formIndex, value);
        }
        /// <summary>
        /// Reads through CGZ with the same bound index; KVZ uses it to read slot class numbers and
        /// slot claims.
        /// </summary>
        private double GetFormValue(string form, string field)
        {
            return CGZ(form, field, formIndex);
        }
        private static double ToDouble(object value)
        {
            try
            {
                return Convert.ToDouble(value);
            }
            catch (Exception)
            {
                return 0.0;
            }
        }
        /// <summary>
        /// Decides from the slot's stored class number, truncated to int before the switch. So 14.1
        /// and 14.11 become 14 and return false, while 10.1 becomes 10 and returns true.
        /// </summary>
        private bool AppliesHalfYearRule(int classIndex, double amount)
        {
            int exceptionCode = (int)ToDouble(part3Row[YNM.K(477123) + classIndex.ToString()]);
            switch (exceptionCode)
            {
                case 12:
                case 13:
                case 14:
                case 27:
                case 34:
                    return false;
                default:
                    return true;
            }
        }
        /// <summary>
        /// The fractional classes are tested before the switch because the switch truncates.
        /// Without those checks, 43.2 would fall to case 43 and get 30 instead of 50, and 14.11
        /// would fall to case 14 and get 100 instead of 7. Rates are percentages; KVZ divides by
        /// 100 when applying them.
        /// </summary>
        private double GetClassRate(double classNumber)
        {
            if (AQZ(classNumber, 10.1) || AQZ(classNumber, 43.1))
            {
                return 30.0;
            }
            if (AQZ(classNumber, 43.2))
            {
                return 50.0;
            }
            if (AQZ(classNumber, 14.1))
            {
                return 5.0;
            }
            if (AQZ(classNumber, 14.11))
            {
                return 7.0;
            }
            switch ((int)classNumber)
            {
                case 1:
                    return 4.0;
                case 2:
                case 4:
                    return 6.0;
                case 3:
                case 26:
                    return 5.0;
                case 5:
                case 6:
                    return 10.0;
                case 7:
                    return 15.0;
                case 8:
                    return 20.0;
                case 9:
                case 39:
                case 41:
                case 44:
                    return 25.0;
                case 10:
                case 28:
                case 38:
                case 40:
                case 43:
                case 46:
                case 54:
                    return 30.0;
                case 11:
                    return 35.0;
                case 12:
                case 13:
                case 14:
                case 23:
                case 25:
                case 27:
                case 34:
                case 52:
                    return 100.0;
                case 16:
                    return 40.0;
                case 17:
                    return 8.0;
                case 18:
                    return 60.0;
                case 20:
                    return 20.0;
                case 21:
                case 22:
                case 29:
                case 53:
                    return 50.0;
                case 30:
                case 55:
                    return 40.0;
                case 31:
                    return 5.0;
                case 32:
                    return 10.0;
                case 33:
                case 37:
                    return 15.0;
                case 42:
                    return 12.0;
                case 35:
                    return 7.0;
                case 45:
                    return 45.0;
                case 50:
                    return 55.0;
                // Every entry of classNumbers has a case above, so this 0 default is reached only
                // by numbers outside that list.
                default:
                    return 0.0;
            }
        }
        /// <summary>
        /// Gathers the amounts that part2Row and part3Row attach to one class number: four
        /// class/amount pairs on part2Row and two on part3Row, compared by exact equality. Example:
        /// IK = 8 with JA = 1,000 and part3Row.A = 8 with D = 500 give 1,500 for the slot. KVZ
        /// computes JA, BA, WA, DA, D and T first, and later reads the same column name back from
        /// part3Row as the slot's start amount.
        /// </summary>
        private void SumClassAmounts(double classNumber, int classIndex)
        {
            double total = 0.0;
            if (part2Row.IK == classNumber)
            {
                total += part2Row.JA;
            }
            if (part2Row.YK == classNumber)
            {
                total += part2Row.BA;
            }
            if (part2Row.PK == classNumber)
            {
                total += part2Row.WA;
            }
            if (part2Row.CK == classNumber)
            {
                total += part2Row.DA;
            }
            if (part3Row.A == classNumber)
            {
                total += part3Row.D;
            }
            if (part3Row.M == classNumber)
            {
                total += part3Row.T;
            }
            // Writes zero when nothing matches, so a slot whose class has no amounts is cleared
            // rather than left stale.
            SetFormValue(YNM.K(17615), YNM.K(477092) + classIndex.ToString(), total);
        }
        /// <summary>
        /// Same pattern for the reduction column, using the four pairs on part3Row whose amounts
        /// FZ, XZ, YZ and OZ KVZ sets just before. KVZ reads the result back from part3Row as
        /// reducedAmount.
        /// </summary>
        private void SumReducedClassAmounts(double classNumber, int classIndex)
        {
            double total = 0.0;
            if (part3Row.S == classNumber)
            {
                total += part3Row.FZ;
            }
            if (part3Row.E == classNumber)
            {
                total += part3Row.XZ;
            }
            if (part3Row.QZ == classNumber)
            {
                total += part3Row.YZ;
            }
            if (part3Row.LZ == classNumber)
            {
                total += part3Row.OZ;
            }
            SetFormValue(YNM.K(17615), YNM.K(477097) + classIndex.ToString(), total);
        }
        /// <summary>
        /// Must run after KVZ has set part2Row.QK. It floors QK at zero into JZ, then feeds the
        /// smaller of LZ and JZ back as part2Row.NK, which KVZ subtracts from QK right after.
        /// Example: LZ 3,000 and QK 2,000 give WZ = NK = 2,000. With QK -500, JZ becomes 0, and NK
        /// is 0 whenever LZ is not negative.
        /// </summary>
        private void ComputePart4()
        {
            // UZ, XZ and LZ are chained sums, so each must be computed before the next reads it.
            part4Row.UZ = part4Row.C + part4Row.S + part4Row.E + part4Row.R + part4Row.VZ + part4Row.KZ + part4Row.AZ;
            part4Row.XZ = part4Row.UZ - part4Row.FZ;
            part4Row.LZ = part4Row.XZ + part4Row.GZ + part4Row.QZ;
            if (part2Row.QK < 0.0)
            {
                part4Row.JZ = 0.0;
            }
            else
            {
                part4Row.JZ = part2Row.QK;
            }
            part4Row.BZ = ULZ(part4Row.LZ, part4Row.JZ);
            // Picks LZ only when it is strictly below JZ; on a tie it takes JZ, which is the same
            // value.
            part4Row.WZ = ((!(part4Row.LZ < part4Row.JZ)) ? part4Row.JZ : part4Row.LZ);
            part2Row.NK = part4Row.WZ;
        }
        /// <summary>
        /// Recomputes all derived amounts of this form in place. It returns YNM.K(7238) both when a
        /// required row is missing and after a full run, so callers cannot tell the two apart from
        /// the result. Steps run in dependency order: pair amounts, the proceeds cap, class sums
        /// and rates, the per-slot claim loop, deduction totals, the two-pass part1 total, and
        /// finally the income chain through ComputePart4 and ComputeAdjustment. part5Row and the
        /// disposition row are not checked for null.
        /// </summary>
        public override string KVZ()
        {
            if (part1Row == null || part2Row == null || part3Row == null || part4Row == null)
            {
                return YNM.K(7238);
            }
            // The test reads M before the next statement overwrites it. A is reset to AZ.Z
            // whenever TA() is true or the stored M was empty, and M is then always rebuilt from
            // AZ.K and AZ.A joined by YNM.K(280).
            if (part1Row.TA() || part1Row.M.Length == 0)
            {
                part1Row.A = AZ.Z;
            }
            part1Row.M = AZ.K + YNM.K(280) + AZ.A;
            // These pair amounts must be set before the class loop, because SumClassAmounts and
            // SumReducedClassAmounts read JA, BA, WA, DA, D, T, FZ, XZ, YZ and OZ.
            part2Row.JA = ULZ(part2Row.ZA, part2Row.XA);
            part2Row.BA = ULZ(part2Row.KA, part2Row.GA);
            part2Row.WA = ULZ(part2Row.AA, part2Row.QA);
            part2Row.DA = ULZ(part2Row.FA, part2Row.NA);
            part2Row.PA = part2Row.JA + part2Row.BA + part2Row.WA + part2Row.DA;
            part3Row.D = ULZ(part3Row.L, part3Row.B);
            part3Row.T = ULZ(part3Row.N, part3Row.W);
            part3Row.C = part3Row.D + part3Row.T;
            part3Row.FZ = ULZ(part3Row.KZ, part3Row.MZ);
            part3Row.XZ = ULZ(part3Row.AZ, part3Row.UZ);
            part3Row.GZ = part3Row.FZ + part3Row.XZ;
            part3Row.YZ = ULZ(part3Row.WZ, part3Row.TZ);
            part3Row.OZ = ULZ(part3Row.DZ, part3Row.IZ);
            part3Row.PZ = part3Row.YZ + part3Row.OZ;
            // Default cap on each slot's proceeds in the per-class loop. It stays 1,500,000 when
            // the part4 test below zeroes VA and RK in its first branch.
            double proceedsLimit = 1500000.0;
            double limitPercent = part3Row.WF;
            // When NG() is true or EK lacks the YNM.K(1102) prefix, VA and RK are zeroed and the
            // default cap is kept. Otherwise eight part3Row values are summed into VA. A sum over
            // 100 zeroes VA and RK, while a valid sum sets RK from the 1,500,000 base and WF
            // divided by 100.
            if (part4Row.NG() || !part4Row.EK.StartsWith(YNM.K(1102)))
            {
                part4Row.VA = (part4Row.RK = 0.0);
            }
            else
            {
                part4Row.VA = 0.0;
                for (int arrangement = 1; arrangement < 9; arrangement++)
                {
                    part4Row.VA += ToDouble(part3Row[YNM.K(480871) + arrangement.ToString()]);
                }
                if (part4Row.VA > 100.0)
                {
                    part4Row.VA = (part4Row.RK = 0.0);
                }
                else
                {
                    part4Row.RK = FLZ(proceedsLimit, limitPercent / 100.0);
                }
                // Runs for both inner branches, so a sum over 100 makes the cap 0 and forces every
                // slot's proceeds to 0 below.
                proceedsLimit = part4Row.RK;
            }
            // A new bool array already starts all false in C#, so the clearing loop only restates
            // that.
            bool[] classSeen = new bool[classNumbers.Length];
            for (int i = 0; i < classNumbers.Length; i++)
            {
                classSeen[i] = false;
            }
            // For slots 1 to 6, a class number that passes EGZ and appears in classNumbers gets
            // its start amount, reduction and rate written. classSeen counts each class number
            // once per run: if slots 2 and 5 both hold class 8, only slot 2 gets sums and a rate,
            // and slot 5's columns keep what they held. A number not in the list gets nothing
            // written.
            for (int classIndex = 1; classIndex < 7; classIndex++)
            {
                double classNumber = GetFormValue(YNM.K(17615), YNM.K(477123) + classIndex.ToString());
                if (EGZ(classNumber))
                {
                    for (int i = 0; i < classNumbers.Length; i++)
                    {
                        if (!classSeen[i] && classNumber == classNumbers[i])
                        {
                            classSeen[i] = true;
                            SumClassAmounts(classNumber, classIndex);
                            SumReducedClassAmounts(classNumber, classIndex);
                            SetFormValue(YNM.K(17615), YNM.K(477128) + classIndex.ToString(), GetClassRate(classNumber));
                        }
                    }
                }
            }
            // Runs after all SetFormValue writes for the form and before the loop below reads
            // those columns straight from part3Row.
            P.YM(YNM.K(17615));
            // Per-slot claim calculation. Each slot reads its own columns from part3Row and the
            // disposition row, writes intermediate amounts back to both, and ends by storing the
            // final claim and the closing amount.
            for (int classIndex = 1; classIndex <= RH; classIndex++)
            {
                double additions = ToDouble(part3Row[YNM.K(477133) + classIndex.ToString()]);
                double startAmount = ToDouble(part3Row[YNM.K(477092) + classIndex.ToString()]);
                double dispositionStartAmount = ToDouble(part3DispositionRow[YNM.K(477092) + classIndex.ToString() + YNM.K(477138)]);
                double reducedAmount = ToDouble(part3Row[YNM.K(477097) + classIndex.ToString()]);
                double dispositionReducedAmount = ToDouble(part3DispositionRow[YNM.K(477097) + classIndex.ToString() + YNM.K(477138)]);
                // Example: additions 10,000, start 2,000 and reduction 500 give available 11,500.
                // It is stored in the YNM.K(477143) column, which is read back at the end of the
                // slot to compute the closing amount.
                double available = additions + startAmount - reducedAmount;
                part3Row[YNM.K(477143) + classIndex.ToString()] = available;
                double dispositionAvailable = dispositionStartAmount - dispositionReducedAmount;
                part3DispositionRow[YNM.K(477143) + classIndex.ToString() + YNM.K(477138)] = dispositionAvailable;
                double proceeds = 0.0;
                // P.MU is forced true for the writes in this block and restored in finally, even
                // if a write throws. The proceeds column takes the disposition available amount
                // unless the YNM.K(477148) flag is set, then is capped first at that amount and
                // then at proceedsLimit. When P.WM is true, no default or cap is applied and the
                // stored value is used as is. Example: 2,000,000 available under the default cap
                // gives proceeds of 1,500,000.
                bool savedMU = P.MU;
                P.MU = true;
                try
                {
                    if (!WLZ(part3DispositionRow, YNM.K(477148)) && !P.WM)
                    {
                        part3DispositionRow[YNM.K(477161) + classIndex.ToString() + YNM.K(477138)] = dispositionAvailable;
                    }
                    proceeds = ToDouble(part3DispositionRow[YNM.K(477161) + classIndex.ToString() + YNM.K(477138)]);
                    if (proceeds > dispositionAvailable && !P.WM)
                    {
                        proceeds = dispositionAvailable;
                        part3DispositionRow[YNM.K(477161) + classIndex.ToString() + YNM.K(477138)] = proceeds;
                    }
                    if (proceeds > proceedsLimit && !P.WM)
                    {
                        proceeds = proceedsLimit;
                        part3DispositionRow[YNM.K(477161) + classIndex.ToString() + YNM.K(477138)] = proceeds;
                    }
                }
                finally
                {
                    P.MU = savedMU;
                }
                // This and acceleratedBase both subtract the final capped proceeds, so changing
                // the caps above changes every later figure in the slot.
                double ordinaryAmount = startAmount - proceeds;
                part3DispositionRow[YNM.K(17630) + classIndex.ToString() + YNM.K(477138)] = ordinaryAmount;
                // Read from part3Row with the YNM.K(466119) suffix, a different column family from
                // the YNM.K(477138) disposition columns.
                double dispositionReduced = ToDouble(part3Row[YNM.K(477097) + classIndex.ToString() + YNM.K(466119)]);
                double acceleratedBase = available - proceeds;
                part3DispositionRow[YNM.K(17467) + classIndex.ToString() + YNM.K(477138)] = acceleratedBase;
                // Floored at zero before it is stored. The suffixed YNM.K(477166) column written
                // here is separate from the unsuffixed one that classBase fills below. Example:
                // reduction 500, ordinaryAmount 2,000 and dispositionReduced 0 give -1,500, stored
                // as 0.
                double remaining = reducedAmount - ordinaryAmount + dispositionReduced;
                if (remaining < 0.0)
                {
                    remaining = 0.0;
                }
                part3Row[YNM.K(477166) + classIndex.ToString() + YNM.K(466119)] = remaining;
                // The multiplier for the accelerated amount comes from the slot's class number,
                // read without truncation. 43.1 and 54 give 7/3, 55 gives 1.5, 43.2 and 53 give
                // 1.0, and all others keep 0.5. No number passes more than one test, so the
                // if/else-if layout does not change the result.
                double factor = 0.5;
                double exceptionCode = ToDouble(part3Row[YNM.K(477123) + classIndex.ToString()]);
                if (AQZ(exceptionCode, 43.1) || AQZ(exceptionCode, 54.0))
                {
                    factor = 7.0 / 3.0;
                }
                if (AQZ(exceptionCode, 55.0))
                {
                    factor = 1.5;
                }
                else if (AQZ(exceptionCode, 43.2) || AQZ(exceptionCode, 53.0))
                {
                    factor = 1.0;
                }
                // Stored under the rate column name plus the YNM.K(466119) suffix, so the slot's
                // rate column itself is not overwritten.
                double acceleratedAmount = FLZ(ULZ(dispositionReduced, remaining), factor);
                part3Row[YNM.K(477128) + classIndex.ToString() + YNM.K(466119)] = acceleratedAmount;
                // Combines ordinaryAmount with both reductions through ULZ; the result is the base
                // for the half-year amount.
                double netAdditions = ULZ(ordinaryAmount, dispositionReduced + reducedAmount);
                double halfYearAmount = 0.0;
                // Half of netAdditions is set aside unless the slot's class truncates to 12, 13,
                // 14, 27 or 34. Example: netAdditions 8,000 gives 4,000, but for class 14.1 it
                // stays 0.
                if (AppliesHalfYearRule(classIndex, netAdditions))
                {
                    halfYearAmount = netAdditions / 2.0;
                }
                part3Row[YNM.K(477171) + classIndex.ToString()] = halfYearAmount;
                // Combines acceleratedBase plus the accelerated amount with halfYearAmount through
                // ULZ. The result goes into the unsuffixed YNM.K(477166) column that the
                // maximum-claim line reads next.
                double classBase = ULZ(acceleratedBase + acceleratedAmount, halfYearAmount);
                part3Row[YNM.K(477166) + classIndex.ToString()] = classBase;
                double maximumClaim = ToDouble(part3Row[YNM.K(477166) + classIndex.ToString()]) * ToDouble(part3Row[YNM.K(477128) + classIndex.ToString()]) / 100.0 + proceeds;
                // Unless the YNM.K(477176) flag is set, the claim is replaced with the maximum
                // whenever AQZ reports the two as different, with P.MU forced true. The cap after
                // this block applies in every case: a claim above the maximum is lowered, and a
                // smaller entered claim survives only when the flag is set.
                if (!WLZ(part3Row, YNM.K(477176)))
                {
                    savedMU = P.MU;
                    P.MU = true;
                    if (!AQZ(part3Row[YNM.K(477161) + classIndex.ToString()], maximumClaim))
                    {
                        part3Row[YNM.K(477161) + classIndex.ToString()] = maximumClaim;
                    }
                    P.MU = savedMU;
                }
                if (maximumClaim < ToDouble(part3Row[YNM.K(477161) + classIndex.ToString()]))
                {
                    part3Row[YNM.K(477161) + classIndex.ToString()] = maximumClaim;
                }
                // Closing amount for the slot: available minus the final claim, both read back
                // from part3Row. Example: available 11,500 and claim 3,000 leave 8,500.
                part3Row[YNM.K(17630) + classIndex.ToString()] = ToDouble(part3Row[YNM.K(477143) + classIndex.ToString()]) - ToDouble(part3Row[YNM.K(477161) + classIndex.ToString()]);
            }
            // Sums the six slot claims as read through GetFormValue, not from part3Row, into RK.
            double totalClaim = 0.0;
            for (int classIndex = 1; classIndex < 7; classIndex++)
            {
                totalClaim += GetFormValue(YNM.K(17615), YNM.K(477161) + classIndex.ToString());
            }
            part3Row.RK = totalClaim;
            // Two amount-times-percent products are added to the claim total to form the ceiling
            // for part2Row.PZ. Example: DU 20,000 at IU 10 gives OU 2,000.
            part3Row.OU = part3Row.DU * part3Row.IU / 100.0;
            part3Row.PU = part3Row.TU * part3Row.YU / 100.0;
            part3Row.HU = part3Row.OU + part3Row.PU;
            double maximumDeduction = part3Row.HU + part3Row.RK;
            // Same override pattern as the per-slot claim: without the YNM.K(480882) flag, PZ is
            // set to the ceiling, with P.MU restored in finally. PZ is then capped at the ceiling
            // whatever the flag says.
            if (!WLZ(part2Row, YNM.K(480882)))
            {
                if (!AQZ(part2Row.PZ, maximumDeduction))
                {
                    bool savedMU = P.MU;
                    try
                    {
                        P.MU = true;
                        part2Row.PZ = maximumDeduction;
                    }
                    finally
                    {
                        P.MU = savedMU;
                    }
                }
            }
            if (part2Row.PZ > maximumDeduction)
            {
                part2Row.PZ = maximumDeduction;
            }
            // GK must be set here, because QK is computed further down as FK minus GK.
            part4Row.P = part4Row.B + part4Row.D + part4Row.O;
            part2Row.GK = part4Row.P;
            part1Row.VA = 0.0;
            // part1Row.VA is zeroed, then recomputed in two passes. Pass one sums XA with VA = 0,
            // and pass two uses the VA produced at the end of pass one. The VA produced at the end
            // of pass two is stored but not folded into KA or XA again. Each pass also refreshes
            // UZ.ZA, reruns ComputePart5 and rebuilds part2Row OZ and SZ.
            for (int pass = 0; pass < 2; pass++)
            {
                part1Row.KA = part1Row.ZA + part1Row.VA;
                // The last term, KA, already contains VA, so XA picks up the VA from the previous
                // pass.
                part1Row.XA = part1Row.YZ + part1Row.OZ + part1Row.PZ + part1Row.CZ + part1Row.SZ + part1Row.HZ + part1Row.EZ + part1Row.RZ + part1Row.VK + part1Row.ZK + part1Row.KK + part1Row.AK + part1Row.MK + part1Row.UK + part1Row.FK + part1Row.XK + part1Row.GK + part1Row.QK + part1Row.NK + part1Row.JK + part1Row.BK + part1Row.WK + part1Row.DK + part1Row.TK + part1Row.IK + part1Row.YK + part1Row.PK + part1Row.CK + part1Row.HK + part1Row.EK + part1Row.RK + part1Row.KA;
                UZ.ZA = part1Row.XA;
                ComputePart5();
                // YZ must be set before the long sum on the next line, which includes it together
                // with the QZ that ComputePart5 has just written.
                part2Row.YZ = part2Row.DZ + part2Row.IZ;
                part2Row.OZ = part2Row.M + part2Row.U + part2Row.Q + part2Row.L + part2Row.N + part2Row.B + part2Row.W + part2Row.D + part2Row.T + part2Row.O + part2Row.P + part2Row.C + part2Row.S + part2Row.E + part2Row.R + part2Row.VZ + part2Row.KZ + part2Row.AZ + part2Row.MZ + part2Row.UZ + part2Row.FZ + part2Row.XZ + part2Row.GZ + part2Row.QZ + part2Row.LZ + part2Row.JZ + part2Row.BZ + part2Row.YZ;
                part2Row.SZ = part2Row.OZ + part2Row.PZ;
                // UXK maps this form's index to a row of T2043Att. That table must hold an XDA row
                // at the returned index for attachmentRow.N to be read.
                int index = UXK(formIndex);
                XDA attachmentRow = P.DM.T2043Att.Rows[index] as XDA;
                // Rounds to a whole number with ties away from zero, so 16.5 becomes 17, where
                // default rounding would give 16.
                part1Row.VA = Math.Round(FLZ(FLZ(attachmentRow.N, 0.173), 0.01), MidpointRounding.AwayFromZero);
            }
            // The (int) cast truncates toward zero, so any HZ strictly between -1 and 1, such as
            // 0.7 or -0.4, stores 1.0 in EZ; every other value is copied.
            part2Row.HZ = part1Row.XA - part2Row.SZ;
            if ((int)part2Row.HZ == 0)
            {
                part2Row.EZ = 1.0;
            }
            else
            {
                part2Row.EZ = part2Row.HZ;
            }
            part2Row.ZK = part2Row.HZ + part2Row.RZ + part2Row.VK;
            // When ZQZ(QZ) is true, the whole ZK is kept; otherwise QZ is applied as a percentage.
            // Example: ZK 50,000 with QZ 40 gives KK 20,000.
            if (ZQZ(part1Row.QZ))
            {
                part2Row.KK = part2Row.ZK;
            }
            else
            {
                part2Row.KK = part2Row.ZK * part1Row.QZ / 100.0;
            }
            // MK is zeroed on every run before FK sums it.
            part2Row.MK = 0.0;
            part2Row.FK = part2Row.KK + part2Row.AK + part2Row.MK + part2Row.UK;
            part2Row.QK = part2Row.FK - part2Row.GK;
            // ComputePart4 reads QK and writes NK, so it must sit between the QK line and the JK
            // line.
            ComputePart4();
            part2Row.JK = part2Row.QK - part2Row.NK;
            // GA and DK are set to 1.0 only when one of JK and XA passes RGZ and the other passes
            // KQZ; otherwise GA copies XA and DK copies JK. The two tests check the pair in
            // opposite roles.
            if (RGZ(part2Row.JK) && KQZ(part1Row.XA))
            {
                part1Row.GA = 1.0;
            }
            else
            {
                part1Row.GA = part1Row.XA;
            }
            // ComputeAdjustment fills part4Row.HK, which is copied into part2Row.BK below, so it
            // must run first.
            ComputeAdjustment(part2Row.JK);
            if (KQZ(part2Row.JK) && RGZ(part1Row.XA))
            {
                part2Row.DK = 1.0;
            }
            else
            {
                part2Row.DK = part2Row.JK;
            }
            part2Row.BK = part4Row.HK;
            // Three part4 amounts are ZK times a part4 percentage. Example: ZK 50,000 with SZ 25
            // gives CZ 12,500.
            part4Row.CZ = part2Row.ZK * part4Row.SZ / 100.0;
            part4Row.VK = part2Row.ZK * part4Row.ZK / 100.0;
            part4Row.UK = part2Row.ZK * part4Row.FK / 100.0;
            // YXK is the last step, after every part row has been written.
            YXK();
            return YNM.K(7238);
        }
        /// <summary>
        /// Fills part5Row from its own inputs and hands the final total to part2Row.QZ, which KVZ
        /// adds into part2Row.OZ on each pass. Two capped pairs share a pattern: a limit of ten
        /// times one field, then the entered value lowered to that limit. Example: EZ 5 and CZ 80
        /// give SZ 50 and RZ 50, copied to Q.
        /// </summary>
        private void ComputePart5()
        {
            double total = 0.0;
            part5Row.SZ = 10.0 * part5Row.EZ;
            part5Row.RZ = part5Row.CZ;
            if (part5Row.RZ > part5Row.SZ)
            {
                part5Row.RZ = part5Row.SZ;
            }
            part5Row.Q = part5Row.RZ;
            part5Row.ZK = 10.0 * part5Row.AK;
            part5Row.MK = part5Row.VK;
            if (part5Row.MK > part5Row.ZK)
            {
                part5Row.MK = part5Row.ZK;
            }
            part5Row.FZ = part5Row.MK;
            // Scales NK by 0.85; example: NK 1,000 gives QK 850. HK is scaled the same way into CK
            // further down.
            part5Row.QK = part5Row.NK * 0.85;
            // JK is BK minus FK, then capped at WK into DK and copied to W. EK, ZA and LZ follow
            // the same subtract-then-cap pattern against VA.
            part5Row.JK = part5Row.BK - part5Row.FK;
            part5Row.DK = part5Row.JK;
            if (part5Row.DK > part5Row.WK)
            {
                part5Row.DK = part5Row.WK;
            }
            part5Row.W = part5Row.DK;
            part5Row.CK = part5Row.HK * 0.85;
            part5Row.EK = part5Row.RK - part5Row.IK;
            part5Row.ZA = part5Row.EK;
            if (part5Row.ZA > part5Row.VA)
            {
                part5Row.ZA = part5Row.VA;
            }
            part5Row.LZ = part5Row.ZA;
            total = 0.0;
            for (int i = 3; i <= 10; i++)
            {
                total += ToDouble(part5Row[YNM.K(15746) + i.ToString() + YNM.K(595)]);
            }
            total += part5Row.D;
            part5Row.S = total;
            total = 0.0;
            // The ratio A/M is taken only when EGZ accepts M; otherwise the ratio stays 0 and so
            // does E. Example: A 1, M 4 and S 8,000 give E 2,000.
            if (EGZ(part5Row.M))
            {
                total = part5Row.A / part5Row.M;
            }
            part5Row.E = part5Row.S * total;
            part5Row.KZ = part5Row.E + part5Row.R + part5Row.VZ;
            total = 0.0;
            // The second block mirrors the first, with the YNM.K(598) suffix, JZ and the ratio
            // AZ/MZ, and ends in OZ. PZ then adds the two block totals.
            for (int j = 3; j <= 10; j++)
            {
                total += ToDouble(part5Row[YNM.K(15746) + j.ToString() + YNM.K(598)]);
            }
            total += part5Row.JZ;
            part5Row.DZ = total;
            total = 0.0;
            if (EGZ(part5Row.MZ))
            {
                total = part5Row.AZ / part5Row.MZ;
            }
            part5Row.TZ = part5Row.DZ * total;
            part5Row.OZ = part5Row.TZ + part5Row.IZ + part5Row.YZ;
            part5Row.PZ = part5Row.KZ + part5Row.OZ;
            part2Row.QZ = part5Row.PZ;
        }
        /// <summary>
        /// Derives part4Row.DK, IK and HK from the given income. Both dates are read as
        /// eight-character strings laid out as four digits of year, two of month and two of day.
        /// The T1139F row is used only when both dates have length 8, KE.NA() is false and KE.XZ
        /// equals YNM.K(480897). Otherwise no adjustment is made and HK is the income itself.
        /// </summary>
        private void ComputeAdjustment(double income)
        {
            string beginDate = SGZ(part1Row, YNM.K(21177));
            string endDate = SGZ(part1Row, YNM.K(21203));
            part4Row.DK = 0.0;
            part4Row.WK = income;
            // XK is refreshed only when none of MU(), FU() and GU() is true; otherwise it keeps
            // its earlier value.
            if (!part1Row.MU() && !part1Row.FU() && !part1Row.GU())
            {
                part4Row.XK = part1Row.UZ + part1Row.FZ + part1Row.XZ;
            }
            if (beginDate.Length == 8 && endDate.Length == 8 && !KE.NA() && KE.XZ.Equals(YNM.K(480897)))
            {
                try
                {
                    int beginYear = Convert.ToInt32(beginDate.Substring(0, 4));
                    int beginMonth = Convert.ToInt32(beginDate.Substring(4, 2));
                    int beginDay = Convert.ToInt32(beginDate.Substring(6, 2));
                    int endYear = Convert.ToInt32(endDate.Substring(0, 4));
                    int endMonth = Convert.ToInt32(endDate.Substring(4, 2));
                    int endDay = Convert.ToInt32(endDate.Substring(6, 2));
                    DateTime periodBegin = new DateTime(beginYear, beginMonth, beginDay);
                    DateTime periodEnd = new DateTime(endYear, endMonth, endDay);
                    DateTime yearEnd = new DateTime(2022, 12, 31);
                    // A period ending before the fixed year-end date extends the income over the
                    // remaining days. W is the remaining days divided by the period days, with the
                    // period counted inclusive (+1) and the remainder exclusive. Example: a
                    // 181-day period with 184 days left gives W of about 1.0166, which FLZ applies
                    // to L.
                    if (periodEnd < yearEnd)
                    {
                        int periodDays = (int)(periodEnd - periodBegin).TotalDays + 1;
                        KE.A = income;
                        KE.U = KZ.E;
                        KE.Q = KE.M;
                        // KE.Q is KE.M capped at KE.U, which was just set from KZ.E.
                        if (KE.Q > KE.U)
                        {
                            KE.Q = KE.U;
                        }
                        KE.L = ULZ(KE.A, KE.Q);
                        KE.B = Convert.ToString(periodDays);
                        int remainingDays = (int)(yearEnd - periodEnd).TotalDays;
                        KE.N = Convert.ToString(remainingDays);
                        // periodDays is an int, so the 0.1 test means at least one day. An end
                        // date one day before the begin date gives 0 days and W of 0.
                        KE.W = ((periodDays > 0.1) ? ((double)remainingDays / (double)periodDays) : 0.0);
                        KE.D = FLZ(KE.L, KE.W);
                        KE.AZ = KE.D;
                        part4Row.DK = KE.D;
                        part4Row.IK = KE.UZ;
                    }
                    else
                    {
                        // Otherwise the period reaches the year end. The fraction is the days from
                        // period begin to year end over ME.WQZ, counted without the +1 used above,
                        // and IK is cleared.
                        int daysInYear = ME.WQZ;
                        int elapsedDays = (int)(yearEnd - periodBegin).TotalDays;
                        KE.E = Convert.ToString(elapsedDays);
                        KE.R = Convert.ToString(daysInYear);
                        KE.VZ = ((daysInYear > 0.1) ? ((double)elapsedDays / (double)daysInYear) : 0.0);
                        KE.C = KE.O;
                        if (KE.C > KE.P)
                        {
                            KE.C = KE.P;
                        }
                        KE.S = ULZ(KE.T, KE.C);
                        KE.KZ = FLZ(KE.S, KE.VZ);
                        KE.AZ = KE.KZ;
                        part4Row.DK = KE.KZ;
                        part4Row.IK = 0.0;
                    }
                }
                catch (Exception)
                {
                }
                // Runs after the try even when a bad date, such as month 13, threw inside it. In
                // that case DK stays 0, and MZ and HK are built from whatever KE.A, KE.AZ and
                // KE.UZ already held.
                KE.MZ = KE.A + KE.AZ;
                KE.FZ = ULZ(KE.MZ, KE.UZ);
                part4Row.HK = KE.FZ;
            }
            else
            {
                part4Row.IK = 0.0;
                part4Row.DK = 0.0;
                part4Row.HK = income;
            }
        }
        /// <summary>
        /// GVZ reports nothing unless at least one of part1Row.XA and part2Row.JK fails KQZ.
        /// </summary>
        public override bool FVZ => !KQZ(part1Row.XA) || !KQZ(part2Row.JK);
        /// <summary>
        /// Builds the list of validation messages for this form, each carrying the same location.
        /// Checks are independent except within an if/else-if chain, where only the first failing
        /// condition is reported.
        /// </summary>
        protected override YZM GVZ
        {
            get
            {
                YZM errors = new YZM();
                if (!FVZ)
                {
                    return errors;
                }
                // formIndex + 1 makes the first form appear as number 1 in every message.
                string formName = YNM.K(480904) + Convert.ToString(formIndex + 1) + YNM.K(2525);
                IZM location = new IZM(YNM.K(572) + formName, 0, 0, 0, 0, 0);
                // CLZ receives both dates, the YNM.K(16803) flag and the form name, and adds its
                // own messages to the same list.
                CLZ(errors, SGZ(part1Row, YNM.K(21177)), SGZ(part1Row, YNM.K(21203)), WLZ(part1Row, YNM.K(16803)), formName, location);
                // An empty code is reported the same way as one that QXK rejects.
                if (SGZ(part1Row, YNM.K(17371)).Length == 0 || !QXK(SGZ(part1Row, YNM.K(17371))))
                {
                    errors.L(BZM.B(NZM.NAICS_Not_Valid, formName, SGZ(part1Row, YNM.K(17371))), location);
                }
                string postalCode = SGZ(part1Row, YNM.K(17285));
                // Reports at most one address problem. A missing street or a postal code that is
                // not exactly six characters comes first, then a failing ME.JQZ format test, then
                // a BQZ mismatch reported together with P.BA.
                if (SGZ(part1Row, YNM.K(17231)).Length == 0 || SGZ(part1Row, YNM.K(17285)).Length != 6)
                {
                    errors.L(BZM.N(NZM.SFDAddressMissing, formName), location);
                }
                else if (!ME.JQZ(postalCode))
                {
                    errors.L(BZM.B(NZM.SFDInvalidPostalCode, formName, postalCode), location);
                }
                else if (!BQZ(postalCode))
                {
                    errors.L(BZM.W(NZM.SFDInvalidPCForProv, formName, postalCode, P.BA), location);
                }
                // A missing accounting method is reported first. Otherwise, a method other than
                // YNM.K(480917) is reported when any of JZ, BZ, RZ and VK on part2Row passes EGZ.
                if (part1Row.YM())
                {
                    errors.L(BZM.N(NZM.AccountMethodMissing, formName), location);
                }
                else if (!part1Row.E.Equals(YNM.K(480917)) && (EGZ(part2Row.JZ) || EGZ(part2Row.BZ) || EGZ(part2Row.RZ) || EGZ(part2Row.VK)))
                {
                    errors.L(BZM.N(NZM.SeAccountMethodCash, formName), location);
                }
                string fieldText = SGZ(part1Row, YNM.K(17420));
                if (fieldText.Length != 0)
                {
                    long partnershipNumber = 0L;
                    // An empty partnership number is allowed; a non-empty one must be exactly nine
                    // characters and parse as a long.
                    if (fieldText.Length != 9 || !long.TryParse(fieldText, out partnershipNumber))
                    {
                        errors.L(BZM.N(NZM.PartNumberError, formName), location);
                    }
                }
                fieldText = SGZ(part1Row, YNM.K(17326));
                // The tax shelter field follows the same rule, with eight characters and ME.LGZ as
                // the test.
                if (fieldText.Length != 0 && (fieldText.Length != 8 || !ME.LGZ(fieldText)))
                {
                    errors.L(BZM.N(NZM.TaxShelterNumberError, formName), location);
                }
                // Three more part1Row fields are required only when P.BA equals YNM.K(1412), and
                // each empty one is reported separately.
                if (P.BA.Equals(YNM.K(1412)))
                {
                    fieldText = SGZ(part1Row, YNM.K(17356));
                    if (fieldText.Length == 0)
                    {
                        errors.L(BZM.N(NZM.QC_FARM_MAIN_PRUDUCT, formName), location);
                    }
                    fieldText = SGZ(part1Row, YNM.K(17274));
                    if (fieldText.Length == 0)
                    {
                        errors.L(BZM.N(NZM.QC_FARM_MAIN_PROV, formName), location);
                    }
                    fieldText = SGZ(part1Row, YNM.K(17220));
                    if (fieldText.Length == 0)
                    {
                        errors.L(BZM.N(NZM.QC_FARM_NAME_PROV, formName), location);
                    }
                }
                // Checks up to three partners. Each has a percent column and two name columns,
                // whose names are built from YNM.K(462389), the partner number and a suffix.
                for (int partner = 1; partner <= 3; partner++)
                {
                    string partnerNumber = Convert.ToString(partner);
                    string givenNameField = YNM.K(462389) + partnerNumber + YNM.K(26943);
                    string familyNameField = YNM.K(462389) + partnerNumber + YNM.K(25837);
                    // Truncated to int, so 99.9 passes as 99 while 100 fails. 0.4 counts as 0 and
                    // is an error only if either name is filled.
                    int percent = (int)DLZ(part4Row[YNM.K(462389) + partnerNumber + YNM.K(4490)]);
                    if (percent >= 100 || (percent == 0 && ((!part4Row.IsNull(givenNameField) && part4Row[givenNameField].ToString().Length != 0) || (!part4Row.IsNull(familyNameField) && part4Row[familyNameField].ToString().Length != 0))))
                    {
                        errors.L(BZM.N(NZM.PartPercError, formName), location);
                    }
                    // A given name needs a family name; a family name alone passes this check.
                    if (!part4Row.IsNull(givenNameField) && part4Row[givenNameField].ToString().Length != 0)
                    {
                        if (!part4Row.IsNull(familyNameField) && part4Row[familyNameField].ToString().Length != 0)
                        {
                            continue;
                        }
                        errors.L(BZM.N(NZM.PartNameError, formName), location);
                    }
                }
                return errors;
            }
        }
        /// <summary>
        /// Runs KVZ with P.ZU forced true, fills a new FarmingActivityDataType from the rows and
        /// returnLineMap, and stores it in V under the FarmingActivityData choice.
        /// </summary>
        public override void CVZ(SelectedFinancialDataType V, int Z)
        {
            FarmingActivityDataType farmingActivityDataType = new FarmingActivityDataType();
            bool savedZU = P.ZU;
            P.ZU = true;
            _ = KVZ();
            P.ZU = savedZU;
            // The three fields are joined and kept only when the result is exactly 15 characters;
            // otherwise BusinessNumber stays unset.
            string businessNumber = SGZ(part1Row, YNM.K(16276)) + SGZ(part1Row, YNM.K(16283)) + SGZ(part1Row, YNM.K(16290));
            if (businessNumber.Length == 15)
            {
                farmingActivityDataType.BusinessNumber = businessNumber;
            }
            farmingActivityDataType.NAICSCode = SGZ(part1Row, YNM.K(17371));
            string fieldText = SGZ(part1Row, YNM.K(17420));
            if (fieldText.Length == 9)
            {
                farmingActivityDataType.PartnershipNumber = fieldText;
            }
            fieldText = SGZ(part1Row, YNM.K(17326));
            if (fieldText.Length == 8)
            {
                farmingActivityDataType.TaxShelterNumber = fieldText;
            }
            farmingActivityDataType.FiscalPeriodStartDate = FJZ(SGZ(part1Row, YNM.K(21177)));
            farmingActivityDataType.FiscalPeriodEndDate = FJZ(SGZ(part1Row, YNM.K(21203)));
            // GNZ's output is cut to 30 characters, and an empty name becomes YNM.K(280), so
            // FarmName always receives a value.
            fieldText = GNZ(SGZ(part1Row, YNM.K(17220)));
            if (fieldText.Length > 30)
            {
                fieldText = fieldText.Substring(0, 30);
            }
            if (fieldText.Length == 0)
            {
                fieldText = YNM.K(280);
            }
            farmingActivityDataType.FarmName = new FarmName();
            farmingActivityDataType.FarmName.Value = fieldText;
            // The place and then the province are appended to the street with YNM.K(418); the
            // province is appended only when it is two characters.
            fieldText = QNZ(SGZ(part1Row, YNM.K(17231)));
            string province = SGZ(part1Row, YNM.K(17274));
            string place = SGZ(part1Row, YNM.K(17263));
            if (place.Length > 0)
            {
                fieldText = fieldText + YNM.K(418) + place;
            }
            if (province.Length == 2)
            {
                fieldText = fieldText + YNM.K(418) + province;
            }
            string postalCode = SGZ(part1Row, YNM.K(17285));
            // The address is written only with non-empty text and a six-character postal code. It
            // is cut to 30 characters after place and province are appended, so a long street can
            // push them out.
            if (fieldText.Length != 0 && postalCode.Length == 6)
            {
                if (fieldText.Length > 30)
                {
                    fieldText = fieldText.Substring(0, 30);
                }
                farmingActivityDataType.FarmAddress = new BusinessAddressType();
                farmingActivityDataType.FarmAddress.AddressPostalCode = postalCode;
                farmingActivityDataType.FarmAddress.BusinessAddressStreetText = new BusinessAddressStreetText();
                farmingActivityDataType.FarmAddress.BusinessAddressStreetText.Value = fieldText;
            }
            // YNM.K(480917) selects Item2 and anything else Item1, including an empty method.
            if (part1Row.E.Equals(YNM.K(480917)))
            {
                farmingActivityDataType.AccountingMethodCode = AccountingMethodCode.Item2;
            }
            else
            {
                farmingActivityDataType.AccountingMethodCode = AccountingMethodCode.Item1;
            }
            if (WLZ(part1Row, YNM.K(16803)))
            {
                farmingActivityDataType.FinalBusinessYearIndicator = FinalBusinessYearIndicator.Item1;
                farmingActivityDataType.FinalBusinessYearIndicatorSpecified = true;
            }
            // Skipped when DU() is true, when EGZ rejects QZ, or when AQZ finds QZ equal to 100.
            // QZ is scaled by 100, rounded and left-padded with YNM.K(264) to four characters, and
            // a longer result is dropped. Example: 45.5 gives 4550, 5 gives 500 padded to four,
            // and 150 gives 15000, which is omitted.
            if (!part1Row.DU() && EGZ(part1Row.QZ) && !AQZ(part1Row.QZ, 100.0))
            {
                string ownershipText = Convert.ToString((int)Math.Round(part1Row.QZ * 100.0));
                while (ownershipText.Length < 4)
                {
                    ownershipText = YNM.K(264) + ownershipText;
                }
                if (ownershipText.Length == 4)
                {
                    farmingActivityDataType.BusinessOwnershipPercent = ownershipText;
                    farmingActivityDataType.BusinessOwnershipPercentSpecified = true;
                }
            }
            int webPageCount = 0;
            // The web page count is sent only when it parses as a nonzero int, and the internet
            // percentage is considered only inside that case.
            if (!part1Row.IU() && part1Row.LZ.Length != 0 && int.TryParse(part1Row.LZ, out webPageCount) && webPageCount != 0)
            {
                farmingActivityDataType.IncomeEarnedWebPageCount = part1Row.LZ;
                double internetPercent = 0.0;
                // Values above 100 are capped, then truncated and padded to three characters, so
                // 12.9 is sent as 12.
                if (!part1Row.AF() && part1Row.IZ.Length > 0 && double.TryParse(part1Row.IZ, out internetPercent) && internetPercent > 0.0)
                {
                    if (internetPercent > 100.0)
                    {
                        internetPercent = 100.0;
                    }
                    string percentText = Convert.ToString((int)internetPercent);
                    while (percentText.Length < 3)
                    {
                        percentText = YNM.K(264) + percentText;
                    }
                    farmingActivityDataType.InternetGrossIncomePercentage = percentText;
                    farmingActivityDataType.InternetGrossIncomePercentageSpecified = true;
                }
            }
            // The five web addresses are counted, then the array is sized and filled with the same
            // five conditions in the same order. The two passes must stay identical, or the fill
            // overruns the array or leaves null entries. Only addresses longer than five
            // characters count.
            int count = 0;
            if (!part1Row.OU() && part1Row.JZ.Length > 5)
            {
                count++;
            }
            if (!part1Row.CU() && part1Row.BZ.Length > 5)
            {
                count++;
            }
            if (!part1Row.HU() && part1Row.WZ.Length > 5)
            {
                count++;
            }
            if (!part1Row.RU() && part1Row.DZ.Length > 5)
            {
                count++;
            }
            if (!part1Row.ZF() && part1Row.TZ.Length > 5)
            {
                count++;
            }
            farmingActivityDataType.WebPageAddressText = new WebPageAddressText[count];
            count = 0;
            if (!part1Row.OU() && part1Row.JZ.Length > 5)
            {
                farmingActivityDataType.WebPageAddressText[count] = new WebPageAddressText();
                farmingActivityDataType.WebPageAddressText[count].Value = part1Row.JZ;
                count++;
            }
            if (!part1Row.CU() && part1Row.BZ.Length > 5)
            {
                farmingActivityDataType.WebPageAddressText[count] = new WebPageAddressText();
                farmingActivityDataType.WebPageAddressText[count].Value = part1Row.BZ;
                count++;
            }
            if (!part1Row.HU() && part1Row.WZ.Length > 5)
            {
                farmingActivityDataType.WebPageAddressText[count] = new WebPageAddressText();
                farmingActivityDataType.WebPageAddressText[count].Value = part1Row.WZ;
                count++;
            }
            if (!part1Row.RU() && part1Row.DZ.Length > 5)
            {
                farmingActivityDataType.WebPageAddressText[count] = new WebPageAddressText();
                farmingActivityDataType.WebPageAddressText[count].Value = part1Row.DZ;
                count++;
            }
            if (!part1Row.ZF() && part1Row.TZ.Length > 5)
            {
                farmingActivityDataType.WebPageAddressText[count] = new WebPageAddressText();
                farmingActivityDataType.WebPageAddressText[count].Value = part1Row.TZ;
            }
            count = 0;
            // Return lines use the same count-then-fill pattern. An amount is kept when its
            // truncation to int is nonzero, so any value strictly between -1 and 1, such as 0.75,
            // is omitted, while 1.257 is kept and rounded to 1.26.
            for (int i = 0; i < returnLineMap.GetLength(0); i++)
            {
                string source = returnLineMap[i, 2];
                DataRow sourceRow = (source == YNM.K(595)) ? (DataRow)part1Row : ((source == YNM.K(598)) ? (DataRow)part2Row : ((source == YNM.K(601)) ? (DataRow)part3Row : part4Row));
                // This count test must match the fill test below; otherwise the array size and the
                // number of filled entries would differ.
                if ((int)DLZ(sourceRow[returnLineMap[i, 1]]) != 0)
                {
                    count++;
                }
            }
            GenericReturnLineType[] returnLines = new GenericReturnLineType[count];
            int lineIndex = 0;
            for (int j = 0; j < returnLineMap.GetLength(0); j++)
            {
                string source = returnLineMap[j, 2];
                DataRow sourceRow = (source == YNM.K(595)) ? (DataRow)part1Row : ((source == YNM.K(598)) ? (DataRow)part2Row : ((source == YNM.K(601)) ? (DataRow)part3Row : part4Row));
                double amount = DLZ(sourceRow[returnLineMap[j, 1]]);
                if ((int)amount != 0)
                {
                    amount = Math.Round(amount, 2);
                    // ENZ builds each line from the code, the rounded amount, YNM.K(464276) and
                    // part1Row.K.
                    returnLines[lineIndex++] = ENZ(returnLineMap[j, 0], amount, YNM.K(464276), part1Row.K);
                }
            }
            farmingActivityDataType.ReturnLine = returnLines;
            // A partner counts when its percent, scaled by 10,000 and rounded, is above 0 and
            // below 999,999.99, and at least one name is filled. Example: 33.3333 gives 333,333
            // and counts, while 100 gives 1,000,000 and is left out.
            int partnerCount = 0;
            for (int partner = 1; partner <= 3; partner++)
            {
                string partnerNumber = Convert.ToString(partner);
                string givenNameField = YNM.K(462389) + partnerNumber + YNM.K(26943);
                string familyNameField = YNM.K(462389) + partnerNumber + YNM.K(25837);
                int ownership = (int)Math.Round(DLZ(part4Row[YNM.K(462389) + partnerNumber + YNM.K(4490)]) * 10000.0);
                if (ownership > 0 && !(ownership >= 999999.99))
                {
                    if ((part4Row.IsNull(givenNameField) || part4Row[givenNameField].ToString().Length == 0) && (part4Row.IsNull(familyNameField) || part4Row[familyNameField].ToString().Length == 0))
                    {
                        continue;
                    }
                    partnerCount++;
                }
            }
            // The fill loop repeats the count conditions, so exactly partnerCount entries are
            // created; when none qualify, PartnerCoOwnerData is not set.
            if (partnerCount != 0)
            {
                farmingActivityDataType.PartnerCoOwnerData = new PartnerCoOwnerDataType[partnerCount];
                lineIndex = 0;
                for (int partner = 1; partner <= 3; partner++)
                {
                    string partnerNumber = Convert.ToString(partner);
                    int ownership = (int)Math.Round(DLZ(part4Row[YNM.K(462389) + partnerNumber + YNM.K(4490)]) * 10000.0);
                    if (ownership <= 0 || ownership >= 999999.99)
                    {
                        continue;
                    }
                    string givenNameField = YNM.K(462389) + partnerNumber + YNM.K(26943);
                    string familyNameField = YNM.K(462389) + partnerNumber + YNM.K(25837);
                    // A name object is created only for the name parts that are filled, so an
                    // entry with just a family name gets a PartnerName without GivenName.
                    if ((!part4Row.IsNull(givenNameField) && part4Row[givenNameField].ToString().Length != 0) || (!part4Row.IsNull(familyNameField) && part4Row[familyNameField].ToString().Length != 0))
                    {
                        PartnerCoOwnerDataType partnerCoOwnerDataType = new PartnerCoOwnerDataType();
                        farmingActivityDataType.PartnerCoOwnerData[lineIndex++] = partnerCoOwnerDataType;
                        if (!part4Row.IsNull(givenNameField) && part4Row[givenNameField].ToString().Length != 0)
                        {
                            partnerCoOwnerDataType.PartnerName = new IndividualNameType();
                            partnerCoOwnerDataType.PartnerName.GivenName = new GivenName1();
                            partnerCoOwnerDataType.PartnerName.GivenName.Value = XNZ(part4Row[givenNameField].ToString(), 30);
                        }
                        if (!part4Row.IsNull(familyNameField) && part4Row[familyNameField].ToString().Length != 0)
                        {
                            if (partnerCoOwnerDataType.PartnerName == null)
                            {
                                partnerCoOwnerDataType.PartnerName = new IndividualNameType();
                            }
                            partnerCoOwnerDataType.PartnerName.FamilyName = new FamilyName1();
                            partnerCoOwnerDataType.PartnerName.FamilyName.Value = XNZ(part4Row[familyNameField].ToString(), 30);
                        }
                        // The scaled ownership is left-padded with YNM.K(264) to six characters;
                        // example: 5 scaled to 50,000 becomes a six-character string.
                        string ownershipText = Convert.ToString(ownership);
                        while (ownershipText.Length < 6)
                        {
                            ownershipText = YNM.K(264) + ownershipText;
                        }
                        partnerCoOwnerDataType.PartnerBusinessOwnershipPercent = ownershipText;
                    }
                }
            }
            V.Item = farmingActivityDataType;
            V.ItemElementName = ItemChoiceType.FarmingActivityData;
        }
        /// <summary>
        /// Builds one fixed-width text record from the current row values without running KVZ
        /// first. Fields are appended in a fixed order and width, so changing any width or order
        /// shifts every field after it.
        /// </summary>
        public override string JR()
        {
            string record = YNM.K(480926);
            record += YNM.K(259);
            // YNM.K(598) is written only when an accounting method is present and equals
            // YNM.K(480917); otherwise YNM.K(595) is written.
            if (!part1Row.YM() && part1Row.E.Equals(YNM.K(480917)))
            {
                record += YNM.K(598);
            }
            else
            {
                record += YNM.K(595);
            }
            // The code is padded with '0' to six characters.
            record += FNZ(SGZ(part1Row, YNM.K(17371)), 6, '0');
            record += AZ.Z;
            record += FNZ(GNZ(SGZ(part1Row, YNM.K(17220))), 30);
            string address = QNZ(SGZ(part1Row, YNM.K(17231)));
            string province = SGZ(part1Row, YNM.K(17274));
            string place = SGZ(part1Row, YNM.K(17263));
            if (place.Length > 0)
            {
                address = address + YNM.K(418) + place;
            }
            if (province.Length == 2)
            {
                address = address + YNM.K(418) + province;
            }
            record += FNZ(address, 30);
            record += FNZ(SGZ(part1Row, YNM.K(17285)), 6, ' ');
            record += SGZ(part1Row, YNM.K(21177));
            record += SGZ(part1Row, YNM.K(21203));
            record += FNZ(SGZ(part1Row, YNM.K(17420)), 9, '0');
            // Defaults to YNM.K(332). It is replaced by QZ scaled by 100 and rounded only when QZ
            // passes EGZ and is below 100, and either way it is padded to four characters.
            string fieldText = YNM.K(332);
            if (!part1Row.DU() && EGZ(part1Row.QZ) && part1Row.QZ < 100.0)
            {
                fieldText = Convert.ToString((int)Math.Round(part1Row.QZ * 100.0));
            }
            record += FNZ(fieldText, 4, '0');
            record += FNZ(SGZ(part1Row, YNM.K(17326)), 8, ' ');
            // One character chosen by the YNM.K(17153) flag: YNM.K(595) when the flag is set,
            // YNM.K(598) when it is not.
            record = ((!WLZ(part1Row, YNM.K(17153))) ? (record + YNM.K(598)) : (record + YNM.K(595)));
            string businessNumber = SGZ(part1Row, YNM.K(16276)) + SGZ(part1Row, YNM.K(16283)) + SGZ(part1Row, YNM.K(16290));
            record += FNZ(businessNumber, 15);
            // The web page count goes through JNZ at width 4 when present; otherwise the fixed
            // YNM.K(358) filler is written.
            record += ((!part1Row.IU() && part1Row.LZ.Length > 0) ? JNZ(part1Row.LZ, 4, ' ') : YNM.K(358));
            record += JNZ(SGZ(part1Row, YNM.K(466816)), 96, ' ');
            record += JNZ(SGZ(part1Row, YNM.K(466834)), 96, ' ');
            // Unlike CVZ, the internet percentage is written whenever it parses, including 0. It
            // is capped at 100 and truncated.
            double internetPercent = 0.0;
            if (!part1Row.AF() && part1Row.IZ.Length > 0 && double.TryParse(part1Row.IZ, out internetPercent))
            {
                if (internetPercent > 100.0)
                {
                    internetPercent = 100.0;
                }
                fieldText = Convert.ToString((int)internetPercent);
                record += FNZ(fieldText, 3, ' ');
            }
            else
            {
                record += YNM.K(367);
            }
            // Three partner blocks are always written as blank 30-character name fields followed
            // by YNM.K(296) and YNM.K(267); no partner data from part4Row goes into this record.
            for (int i = 0; i < 3; i++)
            {
                record += FNZ(YNM.K(280), 30);
                record += FNZ(YNM.K(280), 30);
                record += YNM.K(296);
                record += YNM.K(267);
            }
            // Amounts that fail EGZ are skipped; the rest are rounded to cents and kept only when
            // the truncated value is nonzero. Each kept entry is the line code, YNM.K(10974) for
            // negatives, and the whole-unit magnitude, with YNM.K(383) before every entry except
            // the first. Example: -1,234.56 becomes the code, the negative marker and 1234.
            bool isFirst = true;
            for (int j = 0; j < returnLineMap.GetLength(0); j++)
            {
                string source = returnLineMap[j, 2];
                DataRow sourceRow = (source == YNM.K(595)) ? (DataRow)part1Row : ((source == YNM.K(598)) ? (DataRow)part2Row : ((source == YNM.K(601)) ? (DataRow)part3Row : part4Row));
                double amount = DLZ(sourceRow[returnLineMap[j, 1]]);
                if (!EGZ(amount))
                {
                    continue;
                }
                amount = Math.Round(amount, 2);
                if ((int)amount != 0)
                {
                    if (!isFirst)
                    {
                        record += YNM.K(383);
                    }
                    else
                    {
                        isFirst = false;
                    }
                    // The address variable is reused here to hold the amount text.
                    address = Convert.ToString((int)Math.Abs(amount));
                    record = record + returnLineMap[j, 0] + ((amount < 0.0) ? YNM.K(10974) : "") + address;
                }
            }
            // YNM.K(404) closes the record after the last amount.
            return record + YNM.K(404);
        }
        /// <summary>
        /// Fills the TP1DDeclarationFormulaire_TP1DFederales object V from part1Row and
        /// returnLineMap, with Z stored in DF9002. Like JR, it reads the rows without running KVZ.
        /// </summary>
        public void JUK(TP1DDeclarationFormulaire_TP1DFederales V, byte Z)
        {
            V.DF9002 = Z;
            V.DF9002Specified = true;
            V.DF9003 = Convert.ToString(part1Row.Z);
            // Both name parts pass through LNZ and are cut to 30 characters.
            string fieldText = LNZ(AZ.K);
            if (fieldText.Length > 30)
            {
                fieldText = fieldText.Substring(0, 30);
            }
            V.DF9004 = fieldText;
            fieldText = LNZ(AZ.A);
            if (fieldText.Length > 30)
            {
                fieldText = fieldText.Substring(0, 30);
            }
            V.DF9005 = fieldText;
            V.DF9006 = YNM.K(2140);
            uint naicsCode = 0u;
            // DF9007 is set only when the code parses as an unsigned int; otherwise it keeps its
            // default.
            if (uint.TryParse(SGZ(part1Row, YNM.K(17371)), out naicsCode))
            {
                V.DF9007 = naicsCode;
            }
            fieldText = SGZ(part1Row, YNM.K(17220));
            if (fieldText.Length > 30)
            {
                fieldText = fieldText.Substring(0, 30);
            }
            if (fieldText.Length != 0)
            {
                V.DF9008 = fieldText;
            }
            fieldText = QNZ(SGZ(part1Row, YNM.K(17231)));
            if (fieldText.Length != 0)
            {
                if (fieldText.Length > 30)
                {
                    fieldText = fieldText.Substring(0, 30);
                }
                V.DF9009 = fieldText;
            }
            // The place goes through LNZ and is cut to 30 characters; the province goes through
            // AJZ without a length test.
            string province = SGZ(part1Row, YNM.K(17274));
            fieldText = LNZ(SGZ(part1Row, YNM.K(17263)));
            if (fieldText.Length > 30)
            {
                fieldText = fieldText.Substring(0, 30);
            }
            V.DF900A = fieldText;
            V.DF900B = AJZ(province);
            fieldText = SGZ(part1Row, YNM.K(17285));
            if (fieldText.Length == 6)
            {
                V.DF9010 = fieldText;
            }
            V.DF9011 = UJZ(SGZ(part1Row, YNM.K(21177)));
            V.DF9012 = UJZ(SGZ(part1Row, YNM.K(21203)));
            // This test does not call YM() first, unlike JR; E equal to YNM.K(480917) selects
            // YNM.K(598).
            V.DF9015 = ((!part1Row.E.Equals(YNM.K(480917))) ? YNM.K(595) : YNM.K(598));
            fieldText = SGZ(part1Row, YNM.K(17420));
            if (fieldText.Length != 0)
            {
                long partnershipNumber = 0L;
                if (fieldText.Length == 9 && long.TryParse(fieldText, out partnershipNumber))
                {
                    V.DF9016 = fieldText;
                }
            }
            fieldText = SGZ(part1Row, YNM.K(17326));
            if (fieldText.Length == 8)
            {
                V.DF9018 = fieldText;
            }
            // Set whenever DU() is false and EGZ accepts QZ, 100 included, formatted with the
            // YNM.K(476971) format string.
            if (!part1Row.DU() && EGZ(part1Row.QZ))
            {
                V.DF9017 = string.Format(YNM.K(476971), part1Row.QZ);
                V.DF9017Specified = true;
            }
            if (WLZ(part1Row, YNM.K(16803)))
            {
                V.DF9019 = indicateur.Item1;
            }
            // The YNM.K(480931) field is sent only at exactly 16 characters.
            fieldText = SGZ(part1Row, YNM.K(480931));
            if (fieldText.Length == 16)
            {
                V.DF9020 = fieldText;
            }
            // The financial section is built by serialising an empty object to an XmlDocument,
            // appending one element per return line, and deserialising the document back with
            // XmlSerializer. Appended elements therefore reach the typed object only when their
            // names match its members.
            TP1DDeclarationFormulaire_TP1DFederalesInformations_financieres financialInformation = new TP1DDeclarationFormulaire_TP1DFederalesInformations_financieres();
            V.Informations_financieres = financialInformation;
            XmlDocument xmlDocument = ME.LJZ(NJZ(V.Informations_financieres));
            XmlElement documentElement = xmlDocument.DocumentElement;
            for (int i = 0; i < returnLineMap.GetLength(0); i++)
            {
                string source = returnLineMap[i, 2];
                DataRow sourceRow = (source == YNM.K(595)) ? (DataRow)part1Row : ((source == YNM.K(598)) ? (DataRow)part2Row : ((source == YNM.K(601)) ? (DataRow)part3Row : part4Row));
                double amount = DLZ(sourceRow[returnLineMap[i, 1]]);
                // The threshold here is 0.02 in either direction, so an amount such as 0.5 is sent
                // here while CVZ and JR drop it. Element names are YNM.K(480938) plus the line
                // code.
                if (amount > 0.02 || amount < -0.02)
                {
                    XmlNode xmlNode = xmlDocument.CreateElement(YNM.K(480938) + returnLineMap[i, 0]);
                    xmlNode.InnerText = string.Format(YNM.K(476971), amount);
                    documentElement.AppendChild(xmlNode);
                }
            }
            V.Informations_financieres = QJZ(xmlDocument, new XmlSerializer(typeof(TP1DDeclarationFormulaire_TP1DFederalesInformations_financieres))) as TP1DDeclarationFormulaire_TP1DFederalesInformations_financieres;
        }
        /// <summary>
        /// Copies form Z of V into the same index of the GLM that PQM.ZA returns for V.FA, and
        /// writes values read from V into one partner slot of the target's part4 table. It returns
        /// false without copying when V.AA is false or no partner slot matches, and false when any
        /// copy throws, in which case the finally block still runs.
        /// </summary>
        public static bool TGK(GLM V, int Z)
        {
            // Part1 columns that are not copied; YNM.K(17443) is written separately after the
            // part1 loop.
            string[] excludedColumns = new string[6] { YNM.K(3630), YNM.K(480943), YNM.K(16276), YNM.K(16283), YNM.K(16290), YNM.K(17443) };
            if (!V.AA)
            {
                V.QX(LZM.K, NZM.FormCopyLinkError);
                return false;
            }
            GLM target = PQM.ZA(V.FA);
            EWA part1 = V.DM.T2042P1.Rows[Z] as EWA;
            VDA part2 = V.DM.T2042P2.Rows[Z] as VDA;
            ZDA part3 = V.DM.T2042P3.Rows[Z] as ZDA;
            ADA part4 = V.DM.T2042P4.Rows[Z] as ADA;
            UDA part5 = V.DM.T2042P5.Rows[Z] as UDA;
            // The partner name from the target is matched against the three part4 name fields in
            // order, by case-insensitive equality or case-sensitive containment. An empty name is
            // contained in every string, so it matches the first slot whose guard is false. Slots
            // 1 to 3 map to YNM.K(595), YNM.K(598) and YNM.K(601).
            string partnerName = target.XF(YNM.K(1020), YNM.K(14922));
            string partnerSlot = "";
            if (!part4.RU() && (part4.YZ.Equals(partnerName, StringComparison.OrdinalIgnoreCase) || part4.YZ.Contains(partnerName)))
            {
                partnerSlot = YNM.K(595);
            }
            else if (!part4.QF() && (part4.HZ.Equals(partnerName, StringComparison.OrdinalIgnoreCase) || part4.HZ.Contains(partnerName)))
            {
                partnerSlot = YNM.K(598);
            }
            else if (!part4.CF() && (part4.KK.Equals(partnerName, StringComparison.OrdinalIgnoreCase) || part4.KK.Contains(partnerName)))
            {
                partnerSlot = YNM.K(601);
            }
            // With no matching slot, an error naming the partner is raised through V.BX and the
            // target is left unchanged.
            if (partnerSlot.Length == 0)
            {
                V.BX(LZM.K, NZM.FormCopyPartError, YNM.K(27209), partnerName);
                return false;
            }
            try
            {
                // KU is called with each table key before that table's columns are written, and
                // AU(YNM.K(217)) is called once in finally. Each value comes from V.QF for the
                // same table, column and index.
                target.KU(YNM.K(217));
                foreach (DataColumn column in part1.Table.Columns)
                {
                    bool excluded = false;
                    foreach (string excludedColumn in excludedColumns)
                    {
                        if (excludedColumn.Equals(column.ColumnName))
                        {
                            excluded = true;
                        }
                    }
                    if (!excluded)
                    {
                        target.BU(YNM.K(217), column.ColumnName, Z, V.QF(YNM.K(217), column.ColumnName, Z));
                    }
                }
                // The target's part1 YNM.K(17443) takes the percent value of the matched partner
                // slot from V's part4.
                target.BU(YNM.K(217), YNM.K(17443), Z, V.AF(YNM.K(1456), YNM.K(462389) + partnerSlot + YNM.K(4490), Z));
                target.KU(YNM.K(18597));
                // Parts 2 to 5 copy every column except the two key columns YNM.K(3630) and
                // YNM.K(3623).
                foreach (DataColumn column2 in part2.Table.Columns)
                {
                    if (!column2.ColumnName.Equals(YNM.K(3630)) && !column2.ColumnName.Equals(YNM.K(3623)))
                    {
                        target.BU(YNM.K(18597), column2.ColumnName, Z, V.QF(YNM.K(18597), column2.ColumnName, Z));
                    }
                }
                target.KU(YNM.K(17615));
                foreach (DataColumn column3 in part3.Table.Columns)
                {
                    if (!column3.ColumnName.Equals(YNM.K(3630)) && !column3.ColumnName.Equals(YNM.K(3623)))
                    {
                        target.BU(YNM.K(17615), column3.ColumnName, Z, V.QF(YNM.K(17615), column3.ColumnName, Z));
                    }
                }
                target.KU(YNM.K(1456));
                foreach (DataColumn column4 in part4.Table.Columns)
                {
                    if (!column4.ColumnName.Equals(YNM.K(3630)) && !column4.ColumnName.Equals(YNM.K(3623)))
                    {
                        target.BU(YNM.K(1456), column4.ColumnName, Z, V.QF(YNM.K(1456), column4.ColumnName, Z));
                    }
                }
                // In the target's matched part4 slot, the names come from V's YNM.K(1020) record,
                // the percent from V's part1 QZ, and the YNM.K(480952) column from V's
                // YNM.K(17177) table.
                target.BU(YNM.K(1456), YNM.K(462389) + partnerSlot + YNM.K(480943), Z, V.XF(YNM.K(1020), YNM.K(14922)));
                target.BU(YNM.K(1456), YNM.K(462389) + partnerSlot + YNM.K(25837), Z, V.XF(YNM.K(1020), YNM.K(14941)));
                target.BU(YNM.K(1456), YNM.K(462389) + partnerSlot + YNM.K(4490), Z, part1.QZ);
                target.BU(YNM.K(1456), YNM.K(462389) + partnerSlot + YNM.K(480952), Z, V.XF(YNM.K(17177), YNM.K(462389) + partnerSlot + YNM.K(480952), Z));
                target.KU(YNM.K(33602));
                foreach (DataColumn column5 in part5.Table.Columns)
                {
                    if (!column5.ColumnName.Equals(YNM.K(3630)) && !column5.ColumnName.Equals(YNM.K(3623)))
                    {
                        target.BU(YNM.K(33602), column5.ColumnName, Z, V.QF(YNM.K(33602), column5.ColumnName, Z));
                    }
                }
            }
            catch (Exception)
            {
                // Returning false here still lets the finally block run first.
                return false;
            }
            finally
            {
                // Runs after success and after a caught failure, so even a failed copy leaves
                // target.MU false and rewrites the target's YNM.K(17371) column from V.
                target.AU(YNM.K(217));
                target.MU = false;
                target.XU(YNM.K(217), YNM.K(17371), Z, V.XF(YNM.K(217), YNM.K(17371), Z));
            }
            return true;
        }
        /// <summary>
        /// Blanks every column except the two key columns in all five part tables at index Z of V,
        /// by writing empty strings through BU. It returns false if any write throws; the finally
        /// block still calls AU, sets MU false and clears YNM.K(17371) through XU.
        /// </summary>
        public static bool LGK(GLM V, int Z)
        {
            EWA part1 = V.DM.T2042P1.Rows[Z] as EWA;
            VDA part2 = V.DM.T2042P2.Rows[Z] as VDA;
            ZDA part3 = V.DM.T2042P3.Rows[Z] as ZDA;
            ADA part4 = V.DM.T2042P4.Rows[Z] as ADA;
            UDA part5 = V.DM.T2042P5.Rows[Z] as UDA;
            try
            {
                V.KU(YNM.K(217));
                foreach (DataColumn column in part1.Table.Columns)
                {
                    // Each table is opened with KU before its columns are blanked, in the same
                    // table order TGK uses.
                    if (!column.ColumnName.Equals(YNM.K(3630)) && !column.ColumnName.Equals(YNM.K(3623)))
                    {
                        V.BU(YNM.K(217), column.ColumnName, Z, "");
                    }
                }
                V.KU(YNM.K(18597));
                foreach (DataColumn column2 in part2.Table.Columns)
                {
                    if (!column2.ColumnName.Equals(YNM.K(3630)) && !column2.ColumnName.Equals(YNM.K(3623)))
                    {
                        V.BU(YNM.K(18597), column2.ColumnName, Z, "");
                    }
                }
                V.KU(YNM.K(17615));
                foreach (DataColumn column3 in part3.Table.Columns)
                {
                    if (!column3.ColumnName.Equals(YNM.K(3630)) && !column3.ColumnName.Equals(YNM.K(3623)))
                    {
                        V.BU(YNM.K(17615), column3.ColumnName, Z, "");
                    }
                }
                V.KU(YNM.K(1456));
                foreach (DataColumn column4 in part4.Table.Columns)
                {
                    if (!column4.ColumnName.Equals(YNM.K(3630)) && !column4.ColumnName.Equals(YNM.K(3623)))
                    {
                        V.BU(YNM.K(1456), column4.ColumnName, Z, "");
                    }
                }
                V.KU(YNM.K(33602));
                foreach (DataColumn column5 in part5.Table.Columns)
                {
                    if (!column5.ColumnName.Equals(YNM.K(3630)) && !column5.ColumnName.Equals(YNM.K(3623)))
                    {
                        V.BU(YNM.K(33602), column5.ColumnName, Z, "");
                    }
                }
            }
            catch (Exception)
            {
                return false;
            }
            finally
            {
                V.AU(YNM.K(217));
                V.MU = false;
                V.XU(YNM.K(217), YNM.K(17371), Z, "");
            }
            return true;
        }
    }
}
