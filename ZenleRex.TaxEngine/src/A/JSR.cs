/*
 * Computes, checks and exports one slot of a four-part income form whose data sit in four typed
 * DataTable rows, plus one extra row for fishing slots. The constructor finds the rows whose R
 * equals the slot number, and the slot's range picks the activity kind, the line map and the
 * title. XP then runs the whole calculation in a fixed order: part 3 amounts and class balances,
 * income, part 4, net income, part 2, and last a step that depends on the kind. BP checks the
 * computed rows, while TE, AP and TSS read the same rows through the chosen line map to fill two
 * XML objects and one fixed-width text record. The static HAS and UAS copy a slot's rows into a
 * linked return, or blank them in place.
 */
namespace A
{
    /// <summary>
    /// Slots 0–29 fall into four kinds through the TAS, MAS, OAS and NAS ranges. Exactly one of
    /// them is true for a slot in that range and none is true outside it, so every kind switch in
    /// the class does nothing for other slot numbers, and the constructor then leaves lineMap and
    /// formTitle unset.
    /// </summary>
    public class JSR : CFR
    {
        /// <summary>
        /// The T2124P1 row for this slot. It receives the income chain, the expense total JR, the
        /// net result MR and OR, and the part 4 total VU. Most validation and export reads start
        /// from it.
        /// </summary>
        private ZenleRex.TaxEngine.TaxDataRep.ZVS part1Row;

        /// <summary>
        /// The T2124P2 row for this slot. XP copies MR into its A, applies the share KI and runs
        /// the deduction chain ending in W. It also holds the five partner entries that BP and the
        /// XML builders read.
        /// </summary>
        private ZenleRex.TaxEngine.TaxDataRep.DVS part2Row;

        /// <summary>
        /// The T2124P3 row for this slot. It holds ten class slots, addressed by column names built
        /// from a prefix plus the slot number 1–10, and the addition and disposition entries that
        /// are summed per class.
        /// </summary>
        private ZenleRex.TaxEngine.TaxDataRep.BVS part3Row;

        /// <summary>
        /// The T2124P4 row for this slot. CalculatePart4 and CalculateAdditionalIncome fill it, and
        /// its total VI flows back into part1Row.VU.
        /// </summary>
        private ZenleRex.TaxEngine.TaxDataRep.PVS part4Row;

        /// <summary>
        /// The matching FCCA1972 row. Only fishing slots look it up; other slots keep null, so XP
        /// adds its amount D to HR for fishing slots only.
        /// </summary>
        private ZenleRex.TaxEngine.TaxDataRep.DWS cca1972Row;

        /// <summary>
        /// Built in the constructor from a prefix for the kind and the slot's number within that
        /// kind. Every message from BP and XP carries it, and its prefix decides whether BP runs
        /// the name and address checks.
        /// </summary>
        private string formTitle;

        /// <summary>
        /// The number of class slots in part3Row. It is the inclusive upper bound of the 1-based
        /// slot loops in XP, so columns for slots above it are never read or written.
        /// </summary>
        private static int classSlotCount;

        /// <summary>
        /// Range bounds: kinds cover SB to UB-1, UB to RB-1, RB to KB-1 and KB to JB-1, and a
        /// second business range covers JB to HB-1. TAS, MAS, OAS and NAS repeat these values as
        /// literals, so a change here must also be made in those properties.
        /// </summary>
        public const int SB = 0;

        public const int UB = 6;

        public const int RB = 12;

        public const int KB = 18;

        public const int JB = 24;

        public const int HB = 30;

        /// <summary>
        /// Class numbers the class loop in XP accepts. A slot's class must equal one entry exactly,
        /// and the loop marks each entry as it is used so that a class entered in two slots can be
        /// reported.
        /// </summary>
        private static double[] ccaClasses;

        /// <summary>
        /// The static map chosen for this slot's kind. Each row holds a line code, a column name
        /// and a marker for the source row. TE, AP and TSS all walk it, so a row added to a map
        /// changes all three outputs.
        /// </summary>
        private string[,] lineMap;

        /// <summary>
        /// The slot number passed to the constructor. The kind tests read it, and so do the cases
        /// that apply only to slots 0, 6, 12 and 18.
        /// </summary>
        protected int QB;

        /// <summary>
        /// Protected references to the same four row objects as the private fields. The constructor
        /// assigns them once.
        /// </summary>
        protected ZenleRex.TaxEngine.TaxDataRep.ZVS WB;

        protected ZenleRex.TaxEngine.TaxDataRep.DVS XB;

        protected ZenleRex.TaxEngine.TaxDataRep.BVS YB;

        protected ZenleRex.TaxEngine.TaxDataRep.PVS CB;

        /// <summary>
        /// Shared by business and farming slots (TAS and MAS). Professional and fishing slots use
        /// the two maps below, which have fewer rows.
        /// </summary>
        private static string[,] businessLineMap;

        private static string[,] professionalLineMap;

        private static string[,] fishingLineMap;

        /// <summary>
        /// Each lookup loop assigns the row before it tests R. When no row matches U, the field
        /// keeps the last row of the table; an empty table leaves the field null.
        /// </summary>
        public JSR(VIR S, int U) : base(S)
        {
            foreach (System.Data.DataRow row in C.OR.T2124P1.Rows)
            {
                part1Row = row as ZenleRex.TaxEngine.TaxDataRep.ZVS;
                if ((int)part1Row.R == U)
                {
                    break;
                }
            }
            foreach (System.Data.DataRow row in C.OR.T2124P2.Rows)
            {
                part2Row = row as ZenleRex.TaxEngine.TaxDataRep.DVS;
                if ((int)part2Row.R == U)
                {
                    break;
                }
            }
            foreach (System.Data.DataRow row in C.OR.T2124P3.Rows)
            {
                part3Row = row as ZenleRex.TaxEngine.TaxDataRep.BVS;
                if ((int)part3Row.R == U)
                {
                    break;
                }
            }
            foreach (System.Data.DataRow row in C.OR.T2124P4.Rows)
            {
                part4Row = row as ZenleRex.TaxEngine.TaxDataRep.PVS;
                if ((int)part4Row.R == U)
                {
                    break;
                }
            }
            // Assigned only after all four lookups, so the aliases point at the final rows the
            // loops settled on.
            WB = part1Row;
            XB = part2Row;
            YB = part3Row;
            CB = part4Row;
            // Cleared before the kind branches. Only the fishing branch searches FCCA1972, so the
            // other kinds keep null here and XP adds nothing extra to HR.
            cca1972Row = null;
            QB = U;
            // The business branch covers two ranges, slots 0–5 and 24–29, and both use the
            // business map and the same HS and GS values.
            if (TAS)
            {
                lineMap = businessLineMap;
                // Numbering in the title continues across the two business ranges: slot 0 gives 1,
                // slot 5 gives 6, slot 24 gives 24 - 24 + 7 = 7, and slot 29 gives 12.
                int formNumber = (U >= JB) ? (U - JB + 7) : (U + 1);
                formTitle = (UUR.R(421487) + formNumber + UUR.R(2289));
                // HS and GS get opposite markers here. The professional branch swaps them and the
                // fishing branch puts the same marker in both. XP writes the same pair again when
                // it raises WAU.UseT2125Professional or WAU.UseT2125Business.
                part1Row.HS = UUR.R(522);
                part1Row.GS = UUR.R(13916);
                return;
            }
            if (MAS)
            {
                lineMap = businessLineMap;
                // Slots 6–11 are numbered 1–6 in the title: slot 6 gives 6 - 6 + 1 = 1 and slot 11
                // gives 6.
                formTitle = (UUR.R(421510) + (U - 6 + 1) + UUR.R(2289));
                part1Row.HS = UUR.R(522);
                part1Row.GS = UUR.R(13916);
                return;
            }
            if (OAS)
            {
                lineMap = professionalLineMap;
                // Slots 12–17 are numbered 1–6 as well; slot 14, for example, gives 14 - 12 + 1 =
                // 3.
                formTitle = (UUR.R(421547) + (U - RB + 1) + UUR.R(2289));
                part1Row.GS = UUR.R(522);
                part1Row.HS = UUR.R(13916);
                return;
            }
            // Fishing slots 18–23 have their own map and title. They are the only slots that
            // search FCCA1972, and that search follows the same last-row rule as the lookups
            // above.
            if (NAS)
            {
                lineMap = fishingLineMap;
                formTitle = (UUR.R(421570) + (U - KB + 1) + UUR.R(2289));
                part1Row.GS = UUR.R(13916);
                part1Row.HS = UUR.R(13916);
                foreach (System.Data.DataRow row in C.OR.FCCA1972.Rows)
                {
                    cca1972Row = (row as ZenleRex.TaxEngine.TaxDataRep.DWS);
                    if ((int)cca1972Row.R == U)
                    {
                        break;
                    }
                }
            }
        }

        /// <summary>
        /// Builds the shared tables once for the type: the class list and the three line maps, each
        /// a rows-by-3 array of code, column name and source marker. TE, AP and TSS compare column
        /// 2 with UUR.R(498), UUR.R(501) and UUR.R(504) to choose part1Row, part2Row or part3Row.
        /// </summary>
        static JSR()
        {
            classSlotCount = 10;
            // The list includes decimal classes such as 10.1, 14.1, 14.11, 43.1 and 43.2. XP
            // compares with ==, so a slot value takes part only when it equals one of these
            // entries exactly.
            ccaClasses = new double[]
            {
                1.0,
                2.0,
                3.0,
                4.0,
                5.0,
                6.0,
                7.0,
                8.0,
                9.0,
                10.0,
                10.1,
                11.0,
                12.0,
                13.0,
                14.0,
                14.1,
                14.11,
                16.0,
                17.0,
                18.0,
                20.0,
                21.0,
                22.0,
                23.0,
                25.0,
                26.0,
                27.0,
                28.0,
                29.0,
                30.0,
                31.0,
                32.0,
                33.0,
                34.0,
                35.0,
                37.0,
                38.0,
                39.0,
                40.0,
                41.0,
                42.0,
                43.0,
                43.1,
                43.2,
                44.0,
                45.0,
                46.0,
                50.0,
                52.0,
                53.0,
                54.0,
                55.0
            };
            // Rows 0–34 carry the marker UUR.R(498), rows 35–41 UUR.R(501) and rows 42–47
            // UUR.R(504). The first block reads part1Row, the middle block part2Row and the last
            // block part3Row.
            string[,] businessLines = new string[48, 3];
            businessLines[0, 0] = (UUR.R(421583));
            businessLines[0, 1] = (UUR.R(421592));
            businessLines[0, 2] = (UUR.R(498));
            businessLines[1, 0] = (UUR.R(421603));
            businessLines[1, 1] = (UUR.R(421612));
            businessLines[1, 2] = (UUR.R(498));
            businessLines[2, 0] = (UUR.R(421623));
            businessLines[2, 1] = (UUR.R(421632));
            businessLines[2, 2] = (UUR.R(498));
            businessLines[3, 0] = (UUR.R(413492));
            businessLines[3, 1] = (UUR.R(421647));
            businessLines[3, 2] = (UUR.R(498));
            businessLines[4, 0] = (UUR.R(421660));
            businessLines[4, 1] = (UUR.R(421669));
            businessLines[4, 2] = (UUR.R(498));
            businessLines[5, 0] = (UUR.R(421680));
            businessLines[5, 1] = (UUR.R(421689));
            businessLines[5, 2] = (UUR.R(498));
            businessLines[6, 0] = (UUR.R(421700));
            businessLines[6, 1] = (UUR.R(421709));
            businessLines[6, 2] = (UUR.R(498));
            businessLines[7, 0] = (UUR.R(421720));
            businessLines[7, 1] = (UUR.R(421729));
            businessLines[7, 2] = (UUR.R(498));
            businessLines[8, 0] = (UUR.R(421740));
            businessLines[8, 1] = (UUR.R(421749));
            businessLines[8, 2] = (UUR.R(498));
            businessLines[9, 0] = (UUR.R(421760));
            businessLines[9, 1] = (UUR.R(421769));
            businessLines[9, 2] = (UUR.R(498));
            businessLines[10, 0] = (UUR.R(421780));
            businessLines[10, 1] = (UUR.R(421789));
            businessLines[10, 2] = (UUR.R(498));
            businessLines[11, 0] = (UUR.R(13666));
            businessLines[11, 1] = (UUR.R(421800));
            businessLines[11, 2] = (UUR.R(498));
            businessLines[12, 0] = (UUR.R(421811));
            businessLines[12, 1] = (UUR.R(421820));
            businessLines[12, 2] = (UUR.R(498));
            businessLines[13, 0] = (UUR.R(421831));
            businessLines[13, 1] = (UUR.R(421840));
            businessLines[13, 2] = (UUR.R(498));
            businessLines[14, 0] = (UUR.R(421851));
            businessLines[14, 1] = (UUR.R(421860));
            businessLines[14, 2] = (UUR.R(498));
            businessLines[15, 0] = (UUR.R(421871));
            businessLines[15, 1] = (UUR.R(421880));
            businessLines[15, 2] = (UUR.R(498));
            businessLines[16, 0] = (UUR.R(421891));
            businessLines[16, 1] = (UUR.R(421900));
            businessLines[16, 2] = (UUR.R(498));
            businessLines[17, 0] = (UUR.R(421911));
            businessLines[17, 1] = (UUR.R(421920));
            businessLines[17, 2] = (UUR.R(498));
            businessLines[18, 0] = (UUR.R(421931));
            businessLines[18, 1] = (UUR.R(421940));
            businessLines[18, 2] = (UUR.R(498));
            businessLines[19, 0] = (UUR.R(421951));
            businessLines[19, 1] = (UUR.R(421960));
            businessLines[19, 2] = (UUR.R(498));
            businessLines[20, 0] = (UUR.R(421971));
            businessLines[20, 1] = (UUR.R(421980));
            businessLines[20, 2] = (UUR.R(498));
            businessLines[21, 0] = (UUR.R(318));
            businessLines[21, 1] = (UUR.R(421991));
            businessLines[21, 2] = (UUR.R(498));
            businessLines[22, 0] = (UUR.R(422002));
            businessLines[22, 1] = (UUR.R(405523));
            businessLines[22, 2] = (UUR.R(498));
            businessLines[23, 0] = (UUR.R(8124));
            businessLines[23, 1] = (UUR.R(405534));
            businessLines[23, 2] = (UUR.R(498));
            businessLines[24, 0] = (UUR.R(422011));
            businessLines[24, 1] = (UUR.R(422020));
            businessLines[24, 2] = (UUR.R(498));
            businessLines[25, 0] = (UUR.R(422031));
            businessLines[25, 1] = (UUR.R(422040));
            businessLines[25, 2] = (UUR.R(498));
            businessLines[26, 0] = (UUR.R(422051));
            businessLines[26, 1] = (UUR.R(422060));
            businessLines[26, 2] = (UUR.R(498));
            businessLines[27, 0] = (UUR.R(422071));
            businessLines[27, 1] = (UUR.R(422080));
            businessLines[27, 2] = (UUR.R(498));
            businessLines[28, 0] = (UUR.R(422091));
            businessLines[28, 1] = (UUR.R(422100));
            businessLines[28, 2] = (UUR.R(498));
            businessLines[29, 0] = (UUR.R(339));
            businessLines[29, 1] = (UUR.R(405545));
            businessLines[29, 2] = (UUR.R(498));
            businessLines[30, 0] = (UUR.R(422111));
            businessLines[30, 1] = (UUR.R(422120));
            businessLines[30, 2] = (UUR.R(498));
            businessLines[31, 0] = (UUR.R(8133));
            businessLines[31, 1] = (UUR.R(422131));
            businessLines[31, 2] = (UUR.R(498));
            businessLines[32, 0] = (UUR.R(419604));
            businessLines[32, 1] = (UUR.R(419613));
            businessLines[32, 2] = (UUR.R(498));
            businessLines[33, 0] = (UUR.R(8151));
            businessLines[33, 1] = (UUR.R(422142));
            businessLines[33, 2] = (UUR.R(498));
            businessLines[34, 0] = (UUR.R(13675));
            businessLines[34, 1] = (UUR.R(422153));
            businessLines[34, 2] = (UUR.R(498));
            businessLines[35, 0] = (UUR.R(419995));
            businessLines[35, 1] = (UUR.R(420004));
            businessLines[35, 2] = (UUR.R(501));
            businessLines[36, 0] = (UUR.R(421204));
            businessLines[36, 1] = (UUR.R(405682));
            businessLines[36, 2] = (UUR.R(501));
            businessLines[37, 0] = (UUR.R(8142));
            businessLines[37, 1] = (UUR.R(405638));
            businessLines[37, 2] = (UUR.R(501));
            businessLines[38, 0] = (UUR.R(13702));
            businessLines[38, 1] = (UUR.R(420015));
            businessLines[38, 2] = (UUR.R(501));
            businessLines[39, 0] = (UUR.R(420108));
            businessLines[39, 1] = (UUR.R(420117));
            businessLines[39, 2] = (UUR.R(501));
            businessLines[40, 0] = (UUR.R(420128));
            businessLines[40, 1] = (UUR.R(420137));
            businessLines[40, 2] = (UUR.R(501));
            businessLines[41, 0] = (UUR.R(420148));
            businessLines[41, 1] = (UUR.R(420157));
            businessLines[41, 2] = (UUR.R(501));
            businessLines[42, 0] = (UUR.R(421213));
            businessLines[42, 1] = (UUR.R(421222));
            businessLines[42, 2] = (UUR.R(504));
            businessLines[43, 0] = (UUR.R(421233));
            businessLines[43, 1] = (UUR.R(421242));
            businessLines[43, 2] = (UUR.R(504));
            businessLines[44, 0] = (UUR.R(421253));
            businessLines[44, 1] = (UUR.R(421262));
            businessLines[44, 2] = (UUR.R(504));
            businessLines[45, 0] = (UUR.R(421273));
            businessLines[45, 1] = (UUR.R(421282));
            businessLines[45, 2] = (UUR.R(504));
            businessLines[46, 0] = (UUR.R(420028));
            businessLines[46, 1] = (UUR.R(420037));
            businessLines[46, 2] = (UUR.R(504));
            businessLines[47, 0] = (UUR.R(420048));
            businessLines[47, 1] = (UUR.R(420057));
            businessLines[47, 2] = (UUR.R(504));
            businessLineMap = businessLines;
            // Holds the same entries as the business map, minus business rows 4–11 and in the same
            // order. The marker therefore changes at rows 27 and 34 instead of 35 and 42.
            string[,] professionalLines = new string[40, 3];
            professionalLines[0, 0] = (UUR.R(421583));
            professionalLines[0, 1] = (UUR.R(421592));
            professionalLines[0, 2] = (UUR.R(498));
            professionalLines[1, 0] = (UUR.R(421603));
            professionalLines[1, 1] = (UUR.R(421612));
            professionalLines[1, 2] = (UUR.R(498));
            professionalLines[2, 0] = (UUR.R(421623));
            professionalLines[2, 1] = (UUR.R(421632));
            professionalLines[2, 2] = (UUR.R(498));
            professionalLines[3, 0] = (UUR.R(413492));
            professionalLines[3, 1] = (UUR.R(421647));
            professionalLines[3, 2] = (UUR.R(498));
            professionalLines[4, 0] = (UUR.R(421811));
            professionalLines[4, 1] = (UUR.R(421820));
            professionalLines[4, 2] = (UUR.R(498));
            professionalLines[5, 0] = (UUR.R(421831));
            professionalLines[5, 1] = (UUR.R(421840));
            professionalLines[5, 2] = (UUR.R(498));
            professionalLines[6, 0] = (UUR.R(421851));
            professionalLines[6, 1] = (UUR.R(421860));
            professionalLines[6, 2] = (UUR.R(498));
            professionalLines[7, 0] = (UUR.R(421871));
            professionalLines[7, 1] = (UUR.R(421880));
            professionalLines[7, 2] = (UUR.R(498));
            professionalLines[8, 0] = (UUR.R(421891));
            professionalLines[8, 1] = (UUR.R(421900));
            professionalLines[8, 2] = (UUR.R(498));
            professionalLines[9, 0] = (UUR.R(421911));
            professionalLines[9, 1] = (UUR.R(421920));
            professionalLines[9, 2] = (UUR.R(498));
            professionalLines[10, 0] = (UUR.R(421931));
            professionalLines[10, 1] = (UUR.R(421940));
            professionalLines[10, 2] = (UUR.R(498));
            professionalLines[11, 0] = (UUR.R(421951));
            professionalLines[11, 1] = (UUR.R(421960));
            professionalLines[11, 2] = (UUR.R(498));
            professionalLines[12, 0] = (UUR.R(421971));
            professionalLines[12, 1] = (UUR.R(421980));
            professionalLines[12, 2] = (UUR.R(498));
            professionalLines[13, 0] = (UUR.R(318));
            professionalLines[13, 1] = (UUR.R(421991));
            professionalLines[13, 2] = (UUR.R(498));
            professionalLines[14, 0] = (UUR.R(422002));
            professionalLines[14, 1] = (UUR.R(405523));
            professionalLines[14, 2] = (UUR.R(498));
            professionalLines[15, 0] = (UUR.R(8124));
            professionalLines[15, 1] = (UUR.R(405534));
            professionalLines[15, 2] = (UUR.R(498));
            professionalLines[16, 0] = (UUR.R(422011));
            professionalLines[16, 1] = (UUR.R(422020));
            professionalLines[16, 2] = (UUR.R(498));
            professionalLines[17, 0] = (UUR.R(422031));
            professionalLines[17, 1] = (UUR.R(422040));
            professionalLines[17, 2] = (UUR.R(498));
            professionalLines[18, 0] = (UUR.R(422051));
            professionalLines[18, 1] = (UUR.R(422060));
            professionalLines[18, 2] = (UUR.R(498));
            professionalLines[19, 0] = (UUR.R(422071));
            professionalLines[19, 1] = (UUR.R(422080));
            professionalLines[19, 2] = (UUR.R(498));
            professionalLines[20, 0] = (UUR.R(422091));
            professionalLines[20, 1] = (UUR.R(422100));
            professionalLines[20, 2] = (UUR.R(498));
            professionalLines[21, 0] = (UUR.R(339));
            professionalLines[21, 1] = (UUR.R(405545));
            professionalLines[21, 2] = (UUR.R(498));
            professionalLines[22, 0] = (UUR.R(422111));
            professionalLines[22, 1] = (UUR.R(422120));
            professionalLines[22, 2] = (UUR.R(498));
            professionalLines[23, 0] = (UUR.R(8133));
            professionalLines[23, 1] = (UUR.R(422131));
            professionalLines[23, 2] = (UUR.R(498));
            professionalLines[24, 0] = (UUR.R(419604));
            professionalLines[24, 1] = (UUR.R(419613));
            professionalLines[24, 2] = (UUR.R(498));
            professionalLines[25, 0] = (UUR.R(8151));
            professionalLines[25, 1] = (UUR.R(422142));
            professionalLines[25, 2] = (UUR.R(498));
            professionalLines[26, 0] = (UUR.R(13675));
            professionalLines[26, 1] = (UUR.R(422153));
            professionalLines[26, 2] = (UUR.R(498));
            professionalLines[27, 0] = (UUR.R(419995));
            professionalLines[27, 1] = (UUR.R(420004));
            professionalLines[27, 2] = (UUR.R(501));
            professionalLines[28, 0] = (UUR.R(421204));
            professionalLines[28, 1] = (UUR.R(405682));
            professionalLines[28, 2] = (UUR.R(501));
            professionalLines[29, 0] = (UUR.R(8142));
            professionalLines[29, 1] = (UUR.R(405638));
            professionalLines[29, 2] = (UUR.R(501));
            professionalLines[30, 0] = (UUR.R(13702));
            professionalLines[30, 1] = (UUR.R(420015));
            professionalLines[30, 2] = (UUR.R(501));
            professionalLines[31, 0] = (UUR.R(420108));
            professionalLines[31, 1] = (UUR.R(420117));
            professionalLines[31, 2] = (UUR.R(501));
            professionalLines[32, 0] = (UUR.R(420128));
            professionalLines[32, 1] = (UUR.R(420137));
            professionalLines[32, 2] = (UUR.R(501));
            professionalLines[33, 0] = (UUR.R(420148));
            professionalLines[33, 1] = (UUR.R(420157));
            professionalLines[33, 2] = (UUR.R(501));
            professionalLines[34, 0] = (UUR.R(421213));
            professionalLines[34, 1] = (UUR.R(421222));
            professionalLines[34, 2] = (UUR.R(504));
            professionalLines[35, 0] = (UUR.R(421233));
            professionalLines[35, 1] = (UUR.R(421242));
            professionalLines[35, 2] = (UUR.R(504));
            professionalLines[36, 0] = (UUR.R(421253));
            professionalLines[36, 1] = (UUR.R(421262));
            professionalLines[36, 2] = (UUR.R(504));
            professionalLines[37, 0] = (UUR.R(421273));
            professionalLines[37, 1] = (UUR.R(421282));
            professionalLines[37, 2] = (UUR.R(504));
            professionalLines[38, 0] = (UUR.R(420028));
            professionalLines[38, 1] = (UUR.R(420037));
            professionalLines[38, 2] = (UUR.R(504));
            professionalLines[39, 0] = (UUR.R(420048));
            professionalLines[39, 1] = (UUR.R(420057));
            professionalLines[39, 2] = (UUR.R(504));
            professionalLineMap = professionalLines;
            // Fishing has its own choice and order of lines. The marker changes to UUR.R(501) at
            // row 20 and to UUR.R(504) at row 26.
            string[,] fishingLines = new string[32, 3];
            fishingLines[0, 0] = (UUR.R(418464));
            fishingLines[0, 1] = (UUR.R(422166));
            fishingLines[0, 2] = (UUR.R(498));
            fishingLines[1, 0] = (UUR.R(413492));
            fishingLines[1, 1] = (UUR.R(421647));
            fishingLines[1, 2] = (UUR.R(498));
            fishingLines[2, 0] = (UUR.R(422175));
            fishingLines[2, 1] = (UUR.R(422184));
            fishingLines[2, 2] = (UUR.R(498));
            fishingLines[3, 0] = (UUR.R(422195));
            fishingLines[3, 1] = (UUR.R(422204));
            fishingLines[3, 2] = (UUR.R(498));
            fishingLines[4, 0] = (UUR.R(421891));
            fishingLines[4, 1] = (UUR.R(421900));
            fishingLines[4, 2] = (UUR.R(498));
            fishingLines[5, 0] = (UUR.R(422215));
            fishingLines[5, 1] = (UUR.R(422224));
            fishingLines[5, 2] = (UUR.R(498));
            fishingLines[6, 0] = (UUR.R(421911));
            fishingLines[6, 1] = (UUR.R(421920));
            fishingLines[6, 2] = (UUR.R(498));
            fishingLines[7, 0] = (UUR.R(421931));
            fishingLines[7, 1] = (UUR.R(421940));
            fishingLines[7, 2] = (UUR.R(498));
            fishingLines[8, 0] = (UUR.R(318));
            fishingLines[8, 1] = (UUR.R(421991));
            fishingLines[8, 2] = (UUR.R(498));
            fishingLines[9, 0] = (UUR.R(421851));
            fishingLines[9, 1] = (UUR.R(421860));
            fishingLines[9, 2] = (UUR.R(498));
            fishingLines[10, 0] = (UUR.R(422002));
            fishingLines[10, 1] = (UUR.R(405523));
            fishingLines[10, 2] = (UUR.R(498));
            fishingLines[11, 0] = (UUR.R(8124));
            fishingLines[11, 1] = (UUR.R(405534));
            fishingLines[11, 2] = (UUR.R(498));
            fishingLines[12, 0] = (UUR.R(422235));
            fishingLines[12, 1] = (UUR.R(422244));
            fishingLines[12, 2] = (UUR.R(498));
            fishingLines[13, 0] = (UUR.R(422031));
            fishingLines[13, 1] = (UUR.R(422040));
            fishingLines[13, 2] = (UUR.R(498));
            fishingLines[14, 0] = (UUR.R(422091));
            fishingLines[14, 1] = (UUR.R(422100));
            fishingLines[14, 2] = (UUR.R(498));
            fishingLines[15, 0] = (UUR.R(422255));
            fishingLines[15, 1] = (UUR.R(422264));
            fishingLines[15, 2] = (UUR.R(498));
            fishingLines[16, 0] = (UUR.R(8133));
            fishingLines[16, 1] = (UUR.R(422131));
            fishingLines[16, 2] = (UUR.R(498));
            fishingLines[17, 0] = (UUR.R(419604));
            fishingLines[17, 1] = (UUR.R(419613));
            fishingLines[17, 2] = (UUR.R(498));
            fishingLines[18, 0] = (UUR.R(8151));
            fishingLines[18, 1] = (UUR.R(422142));
            fishingLines[18, 2] = (UUR.R(498));
            fishingLines[19, 0] = (UUR.R(13675));
            fishingLines[19, 1] = (UUR.R(422153));
            fishingLines[19, 2] = (UUR.R(498));
            fishingLines[20, 0] = (UUR.R(421204));
            fishingLines[20, 1] = (UUR.R(405682));
            fishingLines[20, 2] = (UUR.R(501));
            fishingLines[21, 0] = (UUR.R(8142));
            fishingLines[21, 1] = (UUR.R(405638));
            fishingLines[21, 2] = (UUR.R(501));
            fishingLines[22, 0] = (UUR.R(13702));
            fishingLines[22, 1] = (UUR.R(420015));
            fishingLines[22, 2] = (UUR.R(501));
            fishingLines[23, 0] = (UUR.R(420108));
            fishingLines[23, 1] = (UUR.R(420117));
            fishingLines[23, 2] = (UUR.R(501));
            fishingLines[24, 0] = (UUR.R(420128));
            fishingLines[24, 1] = (UUR.R(420137));
            fishingLines[24, 2] = (UUR.R(501));
            fishingLines[25, 0] = (UUR.R(420148));
            fishingLines[25, 1] = (UUR.R(420157));
            fishingLines[25, 2] = (UUR.R(501));
            fishingLines[26, 0] = (UUR.R(421213));
            fishingLines[26, 1] = (UUR.R(421222));
            fishingLines[26, 2] = (UUR.R(504));
            fishingLines[27, 0] = (UUR.R(421233));
            fishingLines[27, 1] = (UUR.R(421242));
            fishingLines[27, 2] = (UUR.R(504));
            fishingLines[28, 0] = (UUR.R(421253));
            fishingLines[28, 1] = (UUR.R(421262));
            fishingLines[28, 2] = (UUR.R(504));
            fishingLines[29, 0] = (UUR.R(421273));
            fishingLines[29, 1] = (UUR.R(421282));
            fishingLines[29, 2] = (UUR.R(504));
            fishingLines[30, 0] = (UUR.R(420028));
            fishingLines[30, 1] = (UUR.R(420037));
            fishingLines[30, 2] = (UUR.R(504));
            fishingLines[31, 0] = (UUR.R(420048));
            fishingLines[31, 1] = (UUR.R(420057));
            fishingLines[31, 2] = (UUR.R(504));
            fishingLineMap = fishingLines;
        }

        /// <summary>
        /// Gives derived classes the matched part 1 row, the same object as WB.
        /// </summary>
        protected ZenleRex.TaxEngine.TaxDataRep.ZVS GAS
        {
            get
            {
                return this.part1Row;
            }
        }

        /// <summary>
        /// True for slots 0–5 and 24–29, the two business ranges. QB 3 and QB 27 both qualify; QB 6
        /// does not.
        /// </summary>
        protected bool TAS
        {
            get
            {
                return this.QB < 6 || (this.QB >= 24 && this.QB < 30);
            }
        }

        /// <summary>
        /// Slots 6–11. CalculateBusinessIncome runs for these slots as well, and slot 6 pulls its
        /// own amount into VR.
        /// </summary>
        protected bool MAS
        {
            get
            {
                return this.QB >= 6 && this.QB < 12;
            }
        }

        /// <summary>
        /// Slots 12–17. They get the professional map and CalculateProfessionalIncome, and slot 12
        /// pulls DR through PJI.
        /// </summary>
        protected bool OAS
        {
            get
            {
                return this.QB >= 12 && this.QB < 18;
            }
        }

        /// <summary>
        /// Slots 18–23. With the other three tests this covers 0–29 without overlap. Only these
        /// slots get cca1972Row and the RRS code check.
        /// </summary>
        protected bool NAS
        {
            get
            {
                return this.QB >= 18 && this.QB < 24;
            }
        }

        /// <summary>
        /// Reads the class stored in the slot's class column, the same column the class loop reads,
        /// and passes it to IAS. IAS looks only at the class, so the result is true for every class
        /// except those whose integer part is 52, whatever the amount. XP halves the base only when
        /// this returns true.
        /// </summary>
        private bool IsHalfYearRuleApplied(int slot, double amount)
        {
            return this.IAS(this.ToDouble(this.part3Row[UUR.R(23856) + slot]), amount);
        }

        /// <summary>
        /// A write-only hook whose body is empty in this class. CalculateBusinessIncome sets it to
        /// true when slot 0 picks up a DKI amount that UJI accepts, and only an override can react
        /// to that.
        /// </summary>
        protected virtual bool TUI
        {
            set
            {
            }
        }

        /// <summary>
        /// Truncates S to an int before comparing with 52, so 52.0 and 52.9 both return false. U
        /// does not take part in the result.
        /// </summary>
        protected bool IAS(double S, double U)
        {
            return (int)S != 52;
        }

        /// <summary>
        /// Maps a class number to the rate XP uses as a percentage (maximum = base × rate / 100).
        /// Decimal classes are tested first through JJI because the switch truncates S: without
        /// those tests, 43.2 would fall to case 43 and give 30.0 instead of 50.0, and 14.1 would
        /// give 100.0 instead of 5.0. Any class that is not listed returns 0.0, which makes the
        /// slot's maximum zero.
        /// </summary>
        protected double DRS(double S)
        {
            if (this.JJI(S, 10.1) || this.JJI(S, 43.1))
            {
                return 30.0;
            }
            if (this.JJI(S, 43.2))
            {
                return 50.0;
            }
            if (this.JJI(S, 8.1))
            {
                return 33.333;
            }
            if (this.JJI(S, 14.1))
            {
                return 5.0;
            }
            if (this.JJI(S, 14.11))
            {
                return 7.0;
            }
            // From here only the integer part counts, so DRS(10.5) would be treated as class 10
            // and return 30.0.
            switch ((int)S)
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
            case 50:
                return 55.0;
            case 30:
            case 55:
                return 40.0;
            case 31:
                return 5.0;
            case 32:
                return 10.0;
            case 42:
                return 12.0;
            case 33:
            case 37:
                return 15.0;
            case 35:
                return 7.0;
            case 45:
                return 45.0;
            default:
                return 0.0;
            }
        }

        /// <summary>
        /// Fishing slots check the code with RRS and all other kinds with URS. BP passes
        /// part1Row.D.
        /// </summary>
        private bool IsNaicsCodeValid(string code)
        {
            return this.NAS ? this.RRS(code) : this.URS(code);
        }

        /// <summary>
        /// For one class, sums the addition amounts among ten class/amount pairs of part3Row and
        /// writes two results for the slot: the plain total, and a second total that counts a pair
        /// only when its own row check is false and its flag passes NHI. XP derives RJ–GJ and HH–MH
        /// just before the class loop, so this method must run after those lines.
        /// </summary>
        private void SumAdditions(double ccaClass, int slot)
        {
            double total = 0.0;
            // Classes are compared with ==, so a pair counts only when its class equals the slot's
            // class exactly. RK = 8 with RJ = 1000 and AK = 8 with AJ = 500 give 1500 for class 8.
            if (part3Row.RK == ccaClass)
            {
                total += part3Row.RJ;
            }
            if (part3Row.AK == ccaClass)
            {
                total += part3Row.AJ;
            }
            if (part3Row.KK == ccaClass)
            {
                total += part3Row.KJ;
            }
            if (part3Row.JK == ccaClass)
            {
                total += part3Row.JJ;
            }
            if (part3Row.HK == ccaClass)
            {
                total += part3Row.HJ;
            }
            if (part3Row.GK == ccaClass)
            {
                total += part3Row.GJ;
            }
            if (part3Row.YJ == ccaClass)
            {
                total += part3Row.HH;
            }
            if (part3Row.CJ == ccaClass)
            {
                total += part3Row.GH;
            }
            if (part3Row.VJ == ccaClass)
            {
                total += part3Row.TH;
            }
            if (part3Row.ZJ == ccaClass)
            {
                total += part3Row.MH;
            }
            // The plain total goes into the column XP later reads back as this slot's additions.
            part3Row[UUR.R(24582) + slot] = total;
            // A second pass over the same pairs. Each pair also needs its row check (RP, KP and so
            // on) to be false and its flag column to pass NHI, so with non-negative amounts this
            // total can be at most the plain one.
            total = 0.0;
            if (part3Row.RK == ccaClass && !part3Row.RP() && this.NHI(part3Row.TJ))
            {
                total += part3Row.RJ;
            }
            if (part3Row.AK == ccaClass && !part3Row.KP() && this.NHI(part3Row.MJ))
            {
                total += part3Row.AJ;
            }
            if (part3Row.KK == ccaClass && !part3Row.HP() && this.NHI(part3Row.OJ))
            {
                total += part3Row.KJ;
            }
            if (part3Row.JK == ccaClass && !part3Row.TP() && this.NHI(part3Row.NJ))
            {
                total += part3Row.JJ;
            }
            if (part3Row.HK == ccaClass && !part3Row.OP() && this.NHI(part3Row.QJ))
            {
                total += part3Row.HJ;
            }
            if (part3Row.GK == ccaClass && !part3Row.QP() && this.NHI(part3Row.WJ))
            {
                total += part3Row.GJ;
            }
            if (part3Row.YJ == ccaClass && !part3Row.TFI() && this.NHI(part3Row.OH))
            {
                total += part3Row.HH;
            }
            if (part3Row.CJ == ccaClass && !part3Row.OFI() && this.NHI(part3Row.NH))
            {
                total += part3Row.GH;
            }
            if (part3Row.VJ == ccaClass && !part3Row.QFI() && this.NHI(part3Row.QH))
            {
                total += part3Row.TH;
            }
            if (part3Row.ZJ == ccaClass && !part3Row.LFI() && this.NHI(part3Row.WH))
            {
                total += part3Row.MH;
            }
            // Stored in the column XP reads as eligibleAdditions. Its name is the dispositions
            // column name plus the suffix UUR.R(405742).
            part3Row[UUR.R(405747) + slot + UUR.R(405742)] = total;
        }

        /// <summary>
        /// Matches classes the same way as SumAdditions, over six class/amount pairs whose amounts
        /// XP computes beforehand. The total goes into the column without the suffix, which XP
        /// reads as dispositions.
        /// </summary>
        private void SumDispositions(double ccaClass, int slot)
        {
            double total = 0.0;
            if (part3Row.YH == ccaClass)
            {
                total += part3Row.AG;
            }
            if (part3Row.CH == ccaClass)
            {
                total += part3Row.KG;
            }
            if (part3Row.VH == ccaClass)
            {
                total += part3Row.JG;
            }
            if (part3Row.GG == ccaClass)
            {
                total += part3Row.BG;
            }
            if (part3Row.TG == ccaClass)
            {
                total += part3Row.PG;
            }
            if (part3Row.MG == ccaClass)
            {
                total += part3Row.EG;
            }
            part3Row[UUR.R(405747) + slot] = total;
        }

        /// <summary>
        /// Fills part4Row from its own inputs in dependency order: four capped amounts, two groups
        /// of eight indexed columns scaled by a ratio, and the grand total VI, which is copied into
        /// part1Row.VU. XP calls it after the income step and before the net income step, and that
        /// step adds VU into JR.
        /// </summary>
        private void CalculatePart4()
        {
            double sum = 0.0;
            // The cap is ten times PI. With PI = 300 the cap DI is 3000, so ZI = 4000 leaves EI
            // and M at 3000, while ZI = 2000 passes through unchanged.
            part4Row.DI = 10.0 * part4Row.PI;
            part4Row.EI = part4Row.ZI;
            if (part4Row.EI > part4Row.DI)
            {
                part4Row.EI = part4Row.DI;
            }
            part4Row.M = part4Row.EI;
            // The same ten-times cap for the next pair: RS = 50 caps FS at 500 in AS and KI.
            part4Row.IS = 10.0 * part4Row.RS;
            part4Row.AS = part4Row.FS;
            if (part4Row.AS > part4Row.IS)
            {
                part4Row.AS = part4Row.IS;
            }
            part4Row.KI = part4Row.AS;
            // TS holds 85% of MS; MS = 1000 gives 850. The next cap compares the RHI result of QS
            // and JS with WS and stores the smaller value in LS and W.
            part4Row.TS = part4Row.MS * 0.85;
            part4Row.OS = this.RHI(part4Row.QS, part4Row.JS);
            part4Row.LS = part4Row.OS;
            if (part4Row.LS > part4Row.WS)
            {
                part4Row.LS = part4Row.WS;
            }
            part4Row.W = part4Row.LS;
            // The same pattern for the second group: ZS is 85% of BS, and IU, copied to TI, is the
            // RHI result of ES and YS capped at FU.
            part4Row.ZS = part4Row.BS * 0.85;
            part4Row.PS = this.RHI(part4Row.ES, part4Row.YS);
            part4Row.IU = part4Row.PS;
            if (part4Row.IU > part4Row.FU)
            {
                part4Row.IU = part4Row.FU;
            }
            part4Row.TI = part4Row.IU;
            sum = 0.0;
            for (int i = 3; i <= 10; i++)
            {
                sum += this.ToDouble(part4Row[UUR.R(406743) + i + UUR.R(498)]);
            }
            sum += part4Row.L;
            part4Row.B = sum;
            sum = 0.0;
            // The ratio A/K applies only when UJI accepts K, and it is capped at 1: A = 60 and K =
            // 100 give 0.6, A = 150 gives 1. When UJI rejects K the ratio stays 0, so P is 0. BP
            // reports A greater than K separately.
            if (this.UJI(part4Row.K))
            {
                sum = (double)part4Row.A / (double)part4Row.K;
                if (sum > 1.0)
                {
                    sum = 1.0;
                }
            }
            part4Row.P = part4Row.B * sum;
            part4Row.II = part4Row.P + part4Row.E + part4Row.FI;
            sum = 0.0;
            // The second group uses the suffix UUR.R(501) and adds MI.
            for (int j = 3; j <= 10; j++)
            {
                sum += this.ToDouble(part4Row[UUR.R(406743) + j + UUR.R(501)]);
            }
            sum += part4Row.MI;
            part4Row.QI = sum;
            sum = 0.0;
            // This ratio has no cap: UI = 150 and RI = 100 give 1.5, so WI is 1.5 times QI. When
            // UJI rejects RI, WI is 0.
            if (this.UJI(part4Row.RI))
            {
                sum = part4Row.UI / (double)part4Row.RI;
            }
            part4Row.WI = part4Row.QI * sum;
            part4Row.CI = part4Row.WI + part4Row.XI + part4Row.YI;
            part4Row.VI = part4Row.II + part4Row.CI;
            // Passes the part 4 total to part 1, where all three net income methods add VU into
            // JR.
            part1Row.VU = part4Row.VI;
        }

        /// <summary>
        /// The sum of AI and KI, the first two of the seven terms CalculatePart2Deductions adds
        /// into NI.
        /// </summary>
        protected double QAS
        {
            get
            {
                return part2Row.AI + part2Row.KI;
            }
        }

        /// <summary>
        /// Returns WI divided by QI when UJI accepts both, and 1.0 otherwise. It reflects the last
        /// run of CalculatePart2Deductions, which sets WI.
        /// </summary>
        protected double WAS
        {
            get
            {
                if (this.UJI(part2Row.WI) && this.UJI(this.part2Row.QI))
                {
                    return part2Row.WI / (double)part2Row.QI;
                }
                return 1.0;
            }
        }

        /// <summary>
        /// Builds the deduction chain: NI totals seven entries, WI is RHI of NI and QI, and CI adds
        /// XI and YI. The amount used, DI (copied to Q), is the smaller of CI and N, with N floored
        /// at zero. N must already be set; XP sets it just before the call.
        /// </summary>
        private void CalculatePart2Deductions()
        {
            part2Row.NI = part2Row.AI + part2Row.KI + part2Row.JI + (double)part2Row.HI + (double)part2Row.GI + part2Row.TI + (double)part2Row.MI;
            part2Row.WI = RHI(part2Row.NI, (double)part2Row.QI);
            part2Row.CI = part2Row.WI + (double)part2Row.XI + (double)part2Row.YI;
            // A negative N counts as 0. With CI = 5000, N = 3000 gives DI = 3000, and N = -200
            // gives DI = 0 as long as CI is not negative.
            if (part2Row.N < 0.0)
            {
                part2Row.VI = 0.0;
            }
            else
            {
                part2Row.VI = part2Row.N;
            }
            part2Row.ZI = this.RHI(part2Row.CI, part2Row.VI);
            if (part2Row.CI < part2Row.VI)
            {
                part2Row.DI = part2Row.CI;
            }
            else
            {
                part2Row.DI = part2Row.VI;
            }
            part2Row.Q = part2Row.DI;
        }

        private double ToDouble(object value)
        {
            double result;
            try
            {
                result = System.Convert.ToDouble(value);
            }
            catch (System.Exception)
            {
                result = 0.0;
            }
            return result;
        }

        /// <summary>
        /// The income step for business and farming slots. It clears the columns the professional
        /// step fills, takes an extra amount into VR only for slots 6 and 0, and carries the totals
        /// down to JU, which CalculateBusinessNetIncome starts from.
        /// </summary>
        private void CalculateBusinessIncome()
        {
            // These are the columns CalculateProfessionalIncome fills. Zeroing them means the
            // business result and everything read from these columns carries no value from them.
            part1Row.VR = 0.0;
            part1Row.DR = (part1Row.BR = 0.0);
            part1Row.PI = 0.0;
            part1Row.EI = 0.0;
            part1Row.FS = 0.0;
            part1Row.SS = 0.0;
            part1Row.RS = 0.0;
            part1Row.AS = 0.0;
            part1Row.KS = (part1Row.MS = 0.0);
            // Only slots 6 and 0 take an amount through PJI. Every other business or farming slot
            // keeps VR at 0, so its income comes from ZR and the other entries alone.
            if (this.MAS)
            {
                if (this.QB == 6)
                {
                    part1Row.VR = this.PJI(UUR.R(3461), UUR.R(3476) as string);
                }
            }
            else if (this.TAS && this.QB == 0)
            {
                // Slot 0 adds the DKI amount to the PJI amount. When UJI accepts the DKI part on
                // its own, TUI is set.
                double slipAmount = this.DKI(UUR.R(3500));
                part1Row.VR = this.PJI(UUR.R(3461), UUR.R(16528) as string) + slipAmount;
                if (this.UJI(slipAmount))
                {
                    this.TUI = true;
                }
            }
            // The chain is WI = VR + ZR; CI and DI from RHI; OS = TS = CI + DI; then CS = QS + XS
            // + WS + OS. UU totals five entries and KU is RHI of UU and AU, so JU = CS - KU is the
            // figure the net step subtracts expenses from.
            part1Row.WI = part1Row.VR + part1Row.ZR;
            part1Row.CI = this.RHI(part1Row.WI, part1Row.BI);
            part1Row.DI = this.RHI(part1Row.VI, part1Row.ZI);
            part1Row.OS = (part1Row.TS = part1Row.CI + part1Row.DI);
            part1Row.LS = part1Row.XS + part1Row.WS;
            part1Row.JS = part1Row.QS + part1Row.LS;
            part1Row.CS = part1Row.JS + part1Row.OS;
            part1Row.UU = part1Row.PS + part1Row.ES + part1Row.FU + part1Row.IU + part1Row.SU;
            part1Row.KU = this.RHI(part1Row.UU, part1Row.AU);
            part1Row.JU = part1Row.CS - part1Row.KU;
        }

        /// <summary>
        /// The income step for professional slots. It clears the business-only columns, takes DR
        /// through PJI only for slot 12, and builds CS = QS + XS + WS + OS, where OS is RS + AS +
        /// IS floored at zero.
        /// </summary>
        private void CalculateProfessionalIncome()
        {
            part1Row.VR = (part1Row.ZR = (part1Row.WI = (part1Row.TS = 0.0)));
            part1Row.VI = 0.0;
            part1Row.ZI = 0.0;
            if (this.QB == 12)
            {
                part1Row.DR = this.PJI(UUR.R(3461), UUR.R(16541) as string);
            }
            part1Row.PI = part1Row.DR + part1Row.BR;
            part1Row.RS = part1Row.PI - part1Row.SS;
            part1Row.IS = part1Row.EI - part1Row.FS;
            // MS and OS are floored together: RS = 800, AS = 0 and IS = -1000 give -200, so both
            // become 0.
            part1Row.OS = (part1Row.MS = part1Row.RS + part1Row.AS + part1Row.IS);
            if (part1Row.OS < 0.0)
            {
                part1Row.OS = (part1Row.MS = 0.0);
            }
            part1Row.LS = part1Row.XS + part1Row.WS;
            part1Row.JS = part1Row.QS + part1Row.LS;
            part1Row.CS = part1Row.JS + part1Row.OS;
        }

        /// <summary>
        /// The income step for fishing slots. Slot 18 replaces FA and takes VR from RHI of two PJI
        /// amounts; other slots set VR to 0 and keep whatever FA already holds. CS adds eight
        /// entries, CR and FA among them.
        /// </summary>
        private void CalculateFishingIncome()
        {
            if (this.QB == 18)
            {
                part1Row.FA = this.PJI(UUR.R(1236), UUR.R(13936) as string);
                part1Row.VR = this.RHI(this.PJI(UUR.R(1236), UUR.R(15656) as string), part1Row.FA);
            }
            else
            {
                part1Row.VR = 0.0;
            }
            part1Row.CR = part1Row.VR + part1Row.ZR;
            part1Row.CS = part1Row.NR + part1Row.QR + part1Row.WR + part1Row.XR + part1Row.YR + part1Row.CR + part1Row.FA + part1Row.IA;
        }

        /// <summary>
        /// Sums the expense columns into JR, VU from CalculatePart4 included, and adds HR, which XP
        /// sets from part 3, to get GR. MR = JU - GR is the net result XP hands to part 2.
        /// </summary>
        private void CalculateBusinessNetIncome()
        {
            part1Row.JR = part1Row.HU + part1Row.GU + part1Row.TU + part1Row.MU + part1Row.OU + part1Row.WU + part1Row.LU + part1Row.XU + part1Row.YU + part1Row.CU + part1Row.VU + part1Row.ZU + part1Row.DU + part1Row.BU + part1Row.PU + part1Row.EU + part1Row.FR + part1Row.IR + part1Row.UR + part1Row.AR;
            part1Row.GR = part1Row.JR + part1Row.HR;
            part1Row.MR = part1Row.JU - part1Row.GR;
            // OR mirrors MR but becomes 1.0 whenever the integer part of MR is 0: MR = 0.7 or MR =
            // -0.4 gives 1.0, while MR = 1.2 stays 1.2. The other two net methods use the same
            // rule.
            if ((int)part1Row.MR == 0)
            {
                part1Row.OR = 1.0;
            }
            else
            {
                part1Row.OR = part1Row.MR;
            }
            // ZS and BS take CS and JU here. The professional step sets ZS to 0 and BS to CS, and
            // the fishing step writes neither.
            part1Row.ZS = part1Row.CS;
            part1Row.BS = part1Row.JU;
        }

        /// <summary>
        /// Uses the same expense total as the business step, but MR starts from CS because the
        /// professional income chain has no KU deduction.
        /// </summary>
        private void CalculateProfessionalNetIncome()
        {
            part1Row.ZS = 0.0;
            part1Row.JR = part1Row.HU + part1Row.GU + part1Row.TU + part1Row.MU + part1Row.OU + part1Row.WU + part1Row.LU + part1Row.XU + part1Row.YU + part1Row.CU + part1Row.VU + part1Row.ZU + part1Row.DU + part1Row.BU + part1Row.PU + part1Row.EU + part1Row.FR + part1Row.IR + part1Row.UR + part1Row.AR;
            part1Row.GR = part1Row.JR + part1Row.HR;
            part1Row.MR = part1Row.CS - part1Row.GR;
            if ((int)part1Row.MR == 0)
            {
                part1Row.OR = 1.0;
            }
            else
            {
                part1Row.OR = part1Row.MR;
            }
            part1Row.ZS = 0.0;
            part1Row.BS = part1Row.CS;
        }

        /// <summary>
        /// Fishing uses its own expense list: XA = TA + OA + NA - WA goes into JR beside a shorter
        /// set of expense columns than the other kinds have, and MR = CS - GR.
        /// </summary>
        private void CalculateFishingNetIncome()
        {
            part1Row.QA = part1Row.TA + part1Row.OA + part1Row.NA;
            part1Row.XA = part1Row.QA - part1Row.WA;
            part1Row.JR = part1Row.KA + part1Row.JA + part1Row.OU + part1Row.HA + part1Row.WU + part1Row.LU + part1Row.CU + part1Row.TU + part1Row.VU + part1Row.ZU + part1Row.GA + part1Row.BU + part1Row.FR + part1Row.XA + part1Row.AR;
            part1Row.GR = part1Row.JR + part1Row.HR;
            part1Row.MR = part1Row.CS - part1Row.GR;
            if ((int)part1Row.MR == 0)
            {
                part1Row.OR = 1.0;
                return;
            }
            part1Row.OR = part1Row.MR;
        }

        /// <summary>
        /// Runs the full calculation and returns UUR.R(6938). It returns an empty string early,
        /// after raising DateNotValid and clearing the bad date, when a start or end date has a
        /// length other than 0 or 8. The steps depend on each other in order: part 3 amounts feed
        /// the class sums, the class loop sets WA, WA feeds HR, HR and VU feed MR, MR feeds part 2,
        /// and part 2's W feeds CalculateAdditionalIncome.
        /// </summary>
        public override string XP()
        {
            string startDate = IJI(part1Row, UUR.R(421293));
            // An empty date passes; only a non-empty value whose length is not 8 stops the run.
            // The start date check clears T and the end date check clears M.
            if (startDate.Length != 8)
            {
                if (startDate.Length != 0)
                {
                    C.UJ(QAU.R, WAU.DateNotValid);
                    part1Row.T = "";
                    return "";
                }
            }
            string endDate = IJI(part1Row, UUR.R(421304));
            if (endDate.Length != 8)
            {
                if (endDate.Length != 0)
                {
                    C.UJ(QAU.R, WAU.DateNotValid);
                    part1Row.M = "";
                    return "";
                }
            }
            // When NHI accepts this kind's flag column, a warning is raised and HS and GS are
            // written again with the values the constructor gave this kind.
            if (TAS || MAS)
            {
                if (NHI(part1Row, UUR.R(421315)))
                {
                    C.UJ(QAU.R, WAU.UseT2125Professional);
                    part1Row.HS = UUR.R(522);
                    part1Row.GS = UUR.R(13916);
                }
            }
            else if (OAS)
            {
                if (NHI(part1Row, UUR.R(421326)))
                {
                    C.UJ(QAU.R, WAU.UseT2125Business);
                    part1Row.GS = UUR.R(522);
                    part1Row.HS = UUR.R(13916);
                }
            }
            // KI is a percentage of at most 100. A larger value is reported with formTitle and
            // reset to 0, which part 2 then treats as the whole amount, as the KI == 0 case below
            // shows.
            if (part1Row.KI > 100.0)
            {
                C.KJ(QAU.R, WAU.InvaliPerValue, formTitle);
                part1Row.KI = 0.0;
            }
            // A takes FI.U when PA() is true or K is empty. K is then rebuilt on every run from
            // two FI columns joined by UUR.R(224).
            if (part1Row.PA() || part1Row.K.Length == 0)
            {
                part1Row.A = 0;
                part1Row.A = FI.U;
            }
            part1Row.K = IJI((System.Data.DataRow)FI, UUR.R(414411)) + UUR.R(224) + IJI((System.Data.DataRow)FI, UUR.R(414430));

            // Each amount is RHI of its two inputs, followed by the group totals XJ, XH, HG and
            // FT. SumAdditions and SumDispositions read RJ–GJ, HH–MH and AG–EG, so these lines
            // must run before the class loop.
            part3Row.RJ = RHI(part3Row.YK, part3Row.PK);
            part3Row.AJ = RHI(part3Row.CK, part3Row.EK);
            part3Row.KJ = RHI(part3Row.VK, part3Row.FJ);
            part3Row.JJ = RHI(part3Row.ZK, part3Row.IJ);
            part3Row.HJ = RHI(part3Row.DK, part3Row.SJ);
            part3Row.GJ = RHI(part3Row.BK, part3Row.UJ);
            part3Row.XJ = part3Row.RJ + part3Row.AJ + part3Row.KJ + part3Row.JJ + part3Row.HJ + part3Row.GJ;
            part3Row.HH = RHI(part3Row.FH, part3Row.RH);
            part3Row.GH = RHI(part3Row.IH, part3Row.AH);
            part3Row.TH = RHI(part3Row.SH, part3Row.KH);
            part3Row.MH = RHI(part3Row.UH, part3Row.JH);
            part3Row.XH = part3Row.HH + part3Row.GH + part3Row.TH + part3Row.MH;
            part3Row.AG = RHI(part3Row.PH, part3Row.IG);
            part3Row.KG = RHI(part3Row.EH, part3Row.SG);
            part3Row.JG = RHI(part3Row.FG, part3Row.RG);
            part3Row.HG = part3Row.AG + part3Row.KG + part3Row.JG;
            part3Row.BG = RHI(part3Row.WG, part3Row.CG);
            part3Row.PG = RHI(part3Row.XG, part3Row.VG);
            part3Row.EG = RHI(part3Row.YG, part3Row.DG);
            part3Row.FT = part3Row.BG + part3Row.PG + part3Row.EG;

            //DEPRECIATION
            // make checks to make sure that each class of asset flows only once
            bool[] classSeen = new bool[ccaClasses.Length];
            // classSeen runs parallel to ccaClasses and marks which classes an earlier slot in
            // this run has already taken.
            for (int i = 0; i < ccaClasses.Length; i++)
            {
                classSeen[i] = false;
            }
            // For each slot 1–10, the rate column is reset; a listed class is then either summed
            // and rated (first use) or reported and cleared (repeat). If slots 1 and 3 both hold
            // class 8, slot 1 is processed, while slot 3 is reported, its class set to 0 and its
            // rate left at 0. A class UJI rejects, or one not in the list, gets rate 0, and its
            // sum columns are not rewritten.
            for (int slot = 1; slot <= classSlotCount; slot++)
            {
                double ccaClass = this.ToDouble(part3Row[UUR.R(23856) + slot]);
                part3Row[UUR.R(405724) + slot] = 0.0;
                if (this.UJI(ccaClass))
                {
                    for (int k = 0; k < ccaClasses.Length; k++)
                    {
                        if (!classSeen[k] && ccaClass == ccaClasses[k])
                        {
                            // first occurrence
                            classSeen[k] = true;
                            this.SumAdditions(ccaClass, slot);
                            this.SumDispositions(ccaClass, slot);
                            part3Row[UUR.R(405724) + slot] = this.DRS(ccaClass);
                            break;
                        }
                        if (classSeen[k] && ccaClass == ccaClasses[k])
                        {
                            // second occurrence
                            C.KJ(QAU.R, WAU.CCA_CLASS_DUP, System.Convert.ToString(ccaClass));
                            part3Row[UUR.R(23856) + slot] = 0.0;
                            break;
                        }
                    }
                }
            }
            // The second pass works out each slot's balance, eligible amounts, half-year
            // reduction, maximum, claim and closing value from the columns the first pass wrote.
            for (int slot = 1; slot <= classSlotCount; slot++)
            {
                double openingBalance = this.ToDouble(part3Row[UUR.R(23861) + slot]);
                double additions = this.ToDouble(part3Row[UUR.R(24582) + slot]);
                double eligibleAdditions = this.ToDouble(part3Row[UUR.R(405747) + slot + UUR.R(405742)]);
                double dispositions = this.ToDouble(part3Row[UUR.R(405747) + slot]);
                // Opening 10000, additions 2000 and dispositions 500 give a balance of 11500.
                // netEligible is dispositions - additions + eligibleAdditions, floored at zero.
                double balance = openingBalance + additions - dispositions;
                double netEligible = dispositions - additions + eligibleAdditions;
                if (netEligible < 0.0)
                {
                    netEligible = 0.0;
                }
                part3Row[UUR.R(405752) + slot] = balance;
                part3Row[UUR.R(405767) + slot + UUR.R(405742)] = netEligible;
                // The factor applied to the eligible amount is 0.5 by default, 2.3333333333333335
                // for 43.1 and 54, 1.5 for 55 and 1.0 for 43.2 and 53. The test for 55 stands
                // apart from the first test, but no class matches both, so the result does not
                // depend on their order.
                double factor = 0.5;
                double ccaClass = this.ToDouble(part3Row[UUR.R(23856) + slot]);
                if (this.JJI(ccaClass, 43.1) || this.JJI(ccaClass, 54.0))
                {
                    factor = 2.3333333333333335;
                }
                if (this.JJI(ccaClass, 55.0))
                {
                    factor = 1.5;
                }
                else if (this.JJI(ccaClass, 43.2) || this.JJI(ccaClass, 53.0))
                {
                    factor = 1.0;
                }
                // AHI combines RHI of eligibleAdditions and netEligible with the factor. The
                // result goes into the rate column name plus the suffix, and it is added to the
                // balance below.
                double enhancedAmount = this.AHI(this.RHI(eligibleAdditions, netEligible), factor);
                part3Row[UUR.R(405724) + slot + UUR.R(405742)] = enhancedAmount;
                // The base is RHI of the additions and dispositions plus eligibleAdditions. The
                // reduction is half of it unless the class's integer part is 52; then
                // IsHalfYearRuleApplied returns false and the reduction stays 0.
                double halfYearBase = this.RHI(additions, dispositions + eligibleAdditions);
                double halfYearReduction = 0.0;
                if (this.IsHalfYearRuleApplied(slot, halfYearBase))
                {
                    halfYearReduction = halfYearBase / 2.0;
                }
                part3Row[UUR.R(405762) + slot] = halfYearReduction;
                // The rate from the first pass is used as a percentage: a base of 10000 at rate 20
                // gives a maximum of 2000. A repeated or unlisted class has rate 0 and so a
                // maximum of 0.
                part3Row[UUR.R(405767) + slot] = this.RHI(balance + enhancedAmount, halfYearReduction);
                double maximumCca = this.ToDouble(part3Row[UUR.R(405767) + slot]) * this.ToDouble(part3Row[UUR.R(405724) + slot]) / 100.0;
                // When NHI does not accept UUR.R(19978) on part3Row, the claim is set to the
                // maximum. C.IA is set to true only around that write and restored afterwards, so
                // the caller's setting survives.
                if (!NHI(part3Row, UUR.R(19978)))
                {
                    bool previousIA = C.IA;
                    C.IA = true;
                    if (!this.JJI(part3Row[UUR.R(405772) + slot], maximumCca))
                    {
                        part3Row[UUR.R(405772) + slot] = maximumCca;
                    }
                    C.IA = previousIA;
                }
                // The claim is capped at the maximum in every case: a claim of 2500 against a
                // maximum of 2000 becomes 2000, and a smaller claim is kept.
                if (maximumCca < this.ToDouble(part3Row[UUR.R(405772) + slot]))
                {
                    part3Row[UUR.R(405772) + slot] = maximumCca;
                }
                // The closing value is balance - claim, for example 11500 - 2000 = 9500.
                part3Row[UUR.R(21439) + slot] = this.ToDouble(part3Row[UUR.R(405752) + slot]) - this.ToDouble(part3Row[UUR.R(405772) + slot]);
            }
            // WA receives the total of the ten claims in two cases: NHI rejects UUR.R(421337) and
            // WA differs from the total (written with C.IA raised as above), or else MJI accepts
            // the total against part3Row.HA. In any other case WA keeps its value.
            double totalCca = 0.0;
            for (int slot = 1; slot <= classSlotCount; slot++)
            {
                totalCca += this.ToDouble(part3Row[UUR.R(405772) + slot]);
            }
            if (!NHI(part3Row, UUR.R(421337)) && !this.JJI(part3Row.WA, totalCca))
            {
                bool previousIA = C.IA;
                C.IA = true;
                if (!this.JJI(part3Row.WA, totalCca))
                {
                    part3Row.WA = totalCca;
                }
                C.IA = previousIA;
            }
            else if (this.MJI(totalCca, part3Row.HA))
            {
                part3Row.WA = totalCca;
            }
            // Only fishing slots have cca1972Row. Each of its two amounts is multiplied by its
            // rate divided by 100, and their sum D is added to HR: Q = 10000 with L = 10 gives V =
            // 1000.
            double cca1972Amount = 0.0;
            if (cca1972Row != null)
            {
                if (NAS)
                {
                    // calculate CCA 1972
                    double firstRate = cca1972Row.L / 100.0;
                    double secondRate = cca1972Row.C / 100.0;
                    cca1972Row.V = cca1972Row.Q * firstRate;
                    cca1972Row.Z = cca1972Row.W * secondRate;
                    cca1972Row.D = cca1972Row.V + cca1972Row.Z;
                    cca1972Row.B = this.RHI(cca1972Row.Q, cca1972Row.V);
                    cca1972Row.P = this.RHI(cca1972Row.W, cca1972Row.Z);
                    cca1972Amount = cca1972Row.D;
                }
            }
            // HR is the deduction each net income method adds to the expense total.
            part1Row.HR = part3Row.WA + cca1972Amount;
            // Income for the kind runs first, then part 4, then net income for the kind. The net
            // step reads part1Row.VU written by CalculatePart4, and JU or CS written by the income
            // step.
            if (TAS || MAS)
            {
                CalculateBusinessIncome();
            }
            else if (OAS)
            {
                CalculateProfessionalIncome();
            }
            else if (NAS)
            {
                CalculateFishingIncome();
            }
            CalculatePart4();
            if (TAS || MAS)
            {
                CalculateBusinessNetIncome();
            }
            else if (OAS)
            {
                CalculateProfessionalNetIncome();
            }
            else if (NAS)
            {
                CalculateFishingNetIncome();
            }
            // Part 2 takes MR and applies this filer's share KI. MR = 10000 with KI = 50 gives K =
            // 5000; KI = 0 counts as a full share, so K = 10000.
            part2Row.A = part1Row.MR;
            if (part1Row.KI == 0.0)
            {
                part2Row.K = part2Row.A;
            }
            else
            {
                part2Row.K = part2Row.A * part1Row.KI / 100.0;
            }
            // N = T - O, where O totals five part 2 entries. CalculatePart2Deductions needs N and
            // sets Q, and W = N - Q is the figure the rest of the method uses.
            part2Row.T = part2Row.K + part2Row.M;

            part2Row.RI = part2Row.P + part2Row.E + part2Row.FI + part2Row.II + part2Row.UI;
            part2Row.O = part2Row.RI;
            part2Row.N = part2Row.T - part2Row.O;
            this.CalculatePart2Deductions();
            part2Row.W = part2Row.N - part2Row.Q;
            // VS copies CS, but it is 1.0 when RJI accepts W and KJI accepts CS. L copies W, but
            // it is 1.0 when KJI accepts W and RJI accepts CS. Afterwards, if AJI rejects either
            // figure, each of the two that KJI accepts is set to 1.0.
            if (this.RJI(this.part2Row.W) && this.KJI(part1Row.CS))
            {
                part1Row.VS = 1.0;
            }
            else
            {
                part1Row.VS = part1Row.CS;
            }
            // Called with W after VS is set and before L; it fills the additional-income columns
            // of part4Row.
            this.CalculateAdditionalIncome(part2Row.W);
            if (this.KJI(part2Row.W) && this.RJI(part1Row.CS))
            {
                part2Row.L = 1.0;
            }
            else
            {
                part2Row.L = part2Row.W;
            }
            if (!this.AJI(part1Row.CS) || !this.AJI(part2Row.W))
            {
                if (this.KJI(part1Row.CS))
                {
                    part1Row.VS = 1.0;
                }
                if (this.KJI(part2Row.W))
                {
                    part2Row.L = 1.0;
                }
            }
            // The final step for the kind: QRS, WRS, LRS or XRS, chosen by the same ranges as the
            // earlier switches.
            if (TAS)
            {
                QRS();
            }
            else if (MAS)
            {
                WRS();
            }
            else if (OAS)
            {
                LRS();
            }
            else if (NAS)
            {
                XRS();
            }
            // Five part 2 figures are MR times a percentage entry divided by 100: MR = 8000 with
            // RS = 25 gives SS = 2000. They use MR, not the share-adjusted K.
            part2Row.SS = part1Row.MR * part2Row.RS / 100.0;
            part2Row.TS = part1Row.MR * part2Row.MS / 100.0;
            part2Row.YS = part1Row.MR * part2Row.CS / 100.0;
            part2Row.FU = part1Row.MR * part2Row.IU / 100.0;
            part2Row.JU = part1Row.MR * part2Row.HU / 100.0;
            return UUR.R(6938);
        }

        /// <summary>
        /// Fills the additional-income columns of part4Row from the net income XP passes in. The
        /// first block counts days against a fixed year-end date, the second fills AU and JU, and
        /// each needs both dates at eight characters plus its own flag. XP is the sum of both
        /// results, or the plain net income when neither block ran.
        /// </summary>
        private void CalculateAdditionalIncome(double netIncome)
        {
            string startDate = IJI(part1Row, UUR.R(421293));
            string endDate = IJI(part1Row, UUR.R(421304));
            part4Row.GU = 0.0;
            part4Row.HU = netIncome;
            // SU is filled only when JJ(), GJ() and MJ() are all false on part1Row; otherwise it
            // keeps its previous value.
            if (!part1Row.JJ() && !part1Row.GJ() && !part1Row.MJ())
            {
                part4Row.SU = (part1Row.II + part1Row.UI) + part1Row.RI;
            }
            bool calculated = false;
            // -1 marks the two day counts as not computed. They stay -1 when the block below is
            // skipped or the dates cannot be built.
            part4Row.YU = (part4Row.CU = -1);
            if (startDate.Length == 8 && endDate.Length == 8 && NHI(part4Row, UUR.R(416487)))
            {
                int startYear = -1;
                int startMonth = -1;
                int startDay = -1;
                int endYear = -1;
                int endMonth = -1;
                int endDay = -1;
                // Dates are read as four digits of year, then two of month and two of day. A parse
                // or DateTime failure is caught: YU and CU stay -1, GU stays 0, and the totals
                // after the try block still run.
                try
                {
                    startYear = System.Convert.ToInt32(startDate.Substring(0, 4));
                    startMonth = System.Convert.ToInt32(startDate.Substring(4, 2));
                    startDay = System.Convert.ToInt32(startDate.Substring(6, 2));
                    endYear = System.Convert.ToInt32(endDate.Substring(0, 4));
                    endMonth = System.Convert.ToInt32(endDate.Substring(4, 2));
                    endDay = System.Convert.ToInt32(endDate.Substring(6, 2));
                    System.DateTime start = new System.DateTime(startYear, startMonth, startDay);
                    System.DateTime end = new System.DateTime(endYear, endMonth, endDay);
                    System.DateTime yearEnd = new System.DateTime(2020, 12, 31);
                    // Both counts include the first and the last day, so a period from one day to
                    // the next gives CU = 2.
                    part4Row.YU = (int)(yearEnd - start).TotalDays + 1;
                    part4Row.CU = (int)(end - start).TotalDays + 1;
                    // For a period ending before the year end, the ratio is the days left after
                    // the end divided by the days in the period. A 200-day period ending 100 days
                    // before the year end gives 0.5, which AHI combines with the net income; a
                    // negative result is floored at 0. Otherwise MU is set to 0.
                    if (end < yearEnd)
                    {
                        double fiscalDays = (int)(end - start).TotalDays + 1;
                        System.TimeSpan remaining = yearEnd - end;
                        double ratio = (double)((int)remaining.TotalDays) / (double)fiscalDays;
                        part4Row.GU = this.AHI(netIncome, ratio);
                        if (part4Row.GU < 0.0)
                        {
                            part4Row.GU = 0.0;
                        }
                    }
                    else
                    {
                        part4Row.MU = 0.0;
                    }
                }
                catch (System.Exception)
                {
                }
                // TU = GU + HU and OU = TU - MU, where MU is either the entered value or the 0 set
                // above.
                part4Row.HU = netIncome;
                part4Row.TU = part4Row.GU + part4Row.HU;
                part4Row.OU = part4Row.TU - part4Row.MU;
                calculated = true;
            }
            else
            {
                part4Row.MU = 0.0;
                part4Row.HU = 0.0;
                part4Row.TU = 0.0;
                part4Row.OU = 0.0;
            }
            // The second block needs both dates as well, plus its own flag. Without them AU and JU
            // are zeroed, so they add nothing to XU.
            if (startDate.Length == 8 && endDate.Length == 8 && NHI(part4Row, UUR.R(421352)))
            {
                part4Row.AU = part4Row.UU + part4Row.RU;
                part4Row.JU = part4Row.AU - part4Row.KU;
                calculated = true;
            }
            else
            {
                part4Row.AU = 0.0;
                part4Row.JU = 0.0;
            }
            part4Row.XU = part4Row.JU + part4Row.OU;
            // When neither block ran, XU falls back to the net income itself.
            if (!calculated)
            {
                part4Row.XU = netIncome;
            }
        }

        /// <summary>
        /// True only when D has six characters and both dates have eight, the same lengths the
        /// validation and export code checks for.
        /// </summary>
        private bool IsIdentificationComplete()
        {
            return this.part1Row.D.Length == 6 && this.part1Row.T.Length == 8 && this.part1Row.M.Length == 8;
        }

        /// <summary>
        /// Returns 2, 3 or 4 for the kind, but only when KJI rejects CS or W; otherwise it returns
        /// 0. ZP, BP and the first field of AP all depend on it, so a slot where KJI accepts both
        /// figures is treated as having nothing to report.
        /// </summary>
        private int ActivityType
        {
            get
            {
                if ((this.TAS || this.MAS) && (!this.KJI(this.part1Row.CS) || !this.KJI(this.part2Row.W)))
                {
                    return 2;
                }
                if (this.OAS && (!this.KJI(this.part1Row.CS) || !this.KJI(this.part2Row.W)))
                {
                    return 3;
                }
                if (this.NAS && (!this.KJI(this.part1Row.CS) || !this.KJI(this.part2Row.W)))
                {
                    return 4;
                }
                return 0;
            }
        }

        /// <summary>
        /// True whenever ActivityType is not 0.
        /// </summary>
        public override bool ZP
        {
            get
            {
                return this.ActivityType != 0;
            }
        }

        /// <summary>
        /// Collects validation messages for this slot, each carrying formTitle, and a slot whose
        /// ActivityType is 0 gets none. When VR or DR passes UJI but every identification field is
        /// missing or short, only the not-filled messages come back. Otherwise it checks the
        /// numbers, dates, code, name and address, partner entries, percentages and two value
        /// relations.
        /// </summary>
        protected override System.Collections.Specialized.StringCollection BP
        {
            get
            {
                System.Collections.Specialized.StringCollection messages = new System.Collections.Specialized.StringCollection();
                if (this.ActivityType == 0)
                {
                    return messages;
                }
                // Each of the five field tests holds when its field fails its row check or is
                // empty or short, and all five must hold. Once any one of T, M, D, N or L passes
                // its test, BP moves on to the full checks.
                if ((this.UJI(this.part1Row.VR) || this.UJI(this.part1Row.DR)) && (this.part1Row.FK() || this.part1Row.T.Length != 8) && (this.part1Row.UK() || this.part1Row.M.Length != 8) && (this.part1Row.BK() || this.part1Row.D.Length == 0) && (this.part1Row.JK() || this.part1Row.N.Length == 0) && (this.part1Row.QK() || this.part1Row.L.Length == 0))
                {
                    string slipName = UUR.R(23555);
                    string boxName = UUR.R(13501);
                    // Slot 6 changes both the slip and the box text in the message, and slot 12
                    // only the box text; other slots keep the defaults.
                    if (this.QB == 6)
                    {
                        slipName = UUR.R(28777);
                        boxName = UUR.R(13534);
                    }
                    else if (this.QB == 12)
                    {
                        boxName = UUR.R(13512);
                    }
                    // Slot 0 gets the T3 wording when UJI accepts the UserT3 amount; every other
                    // case gets the general message.
                    if (this.QB == 0 && this.UJI(this.PJI(C.OR.UserT3 as System.Data.DataTable, UUR.R(3500) as string)))
                    {
                        messages.Add(XAU.N(WAU.BusFormNotFilled_T3, formTitle));
                    }
                    else
                    {
                        messages.Add(XAU.W(WAU.BusFormNotFilled, formTitle, slipName, boxName));
                    }
                    // Slot 6 adds a second message when CKI() is at least 60 and AJI accepts the
                    // UserT4AP amount.
                    if (this.QB == 6 && this.CKI() >= 60 && this.AJI(this.PJI(C.OR.UserT4AP as System.Data.DataTable, UUR.R(3476) as string)) && this.QB == 6)
                    {
                        messages.Add(XAU.N(WAU.BusFormNotFilledT4AP, this.formTitle));
                    }
                    return messages;
                }
                // The number is the concatenation of three columns. An empty result is allowed,
                // and any length other than 15 is reported: parts of 9, 2 and 4 characters give 15
                // and pass.
                string businessNumber = IJI(this.part1Row, UUR.R(421363)) + IJI(this.part1Row, UUR.R(421370)) + IJI(this.part1Row, UUR.R(421377));
                if (businessNumber.Length != 0 && businessNumber.Length != 15)
                {
                    messages.Add(XAU.N(WAU.InvalidBN, formTitle));
                }
                // VHI adds any date messages. The year check runs only when the list is still
                // empty: it compares the first four characters of the end date with a fixed year
                // and raises EndFisNotDec31NoT1139 unless NHI accepts part4Row's UUR.R(416487)
                // flag.
                this.VHI(messages, IJI(this.part1Row, UUR.R(421293)), IJI(this.part1Row, UUR.R(421304)), NHI(this.part1Row, UUR.R(416522)), formTitle);
                if (messages.Count == 0 && System.Convert.ToInt32(IJI(this.part1Row, UUR.R(421304)).Substring(0, 4)) != 2020 && !NHI(this.part4Row, UUR.R(416487)))
                {
                    messages.Add(XAU.N(WAU.EndFisNotDec31NoT1139, formTitle));
                }
                // An empty or invalid code is reported. The list of allowed codes shown in the
                // message depends on XAU.A and on whether the slot is a fishing slot.
                if (IJI(this.part1Row, UUR.R(416596)).Length == 0 || !this.IsNaicsCodeValid(part1Row.D))
                {
                    string codeList;
                    if (XAU.A)
                    {
                        codeList = (this.NAS ? UUR.R(412919) : UUR.R(413257));
                    }
                    else
                    {
                        codeList = (this.NAS ? UUR.R(412842) : UUR.R(413144));
                    }
                    messages.Add(XAU.W(WAU.NAICS_Not_Valid, formTitle, IJI(this.part1Row, UUR.R(416596)), codeList));
                }
                // Titles starting with UUR.R(421384) skip the name and address checks. The address
                // tests stop at the first failure: a missing street or a postal code that is not
                // six characters, then QZ.LJI, then XJI.
                if (!this.formTitle.StartsWith(UUR.R(421384)))
                {
                    if (this.JGI(IJI(this.part1Row, UUR.R(421395))).Length == 0)
                    {
                        messages.Add(XAU.N(WAU.SFDBusinessNameMissing, this.formTitle));
                    }
                    if (IJI(this.part1Row, UUR.R(413476)).Length == 0 || IJI(this.part1Row, UUR.R(413487)).Length != 6)
                    {
                        messages.Add(XAU.N(WAU.SFDAddressMissing, formTitle));
                    }
                    else if (!global::A.QZ.LJI(IJI(this.part1Row, UUR.R(413487))))
                    {
                        messages.Add(XAU.N(WAU.SFDInvalidPostalCode, formTitle));
                    }
                    else if (!this.XJI(IJI(this.part1Row, UUR.R(413487))))
                    {
                        messages.Add(XAU.N(WAU.SFDInvalidPCForProv, formTitle));
                    }
                }
                // A non-empty number must be exactly nine characters and parse as an int;
                // "12345678" fails on length.
                string number = IJI(this.part1Row, UUR.R(421406)).Trim();
                if (number.Length != 0)
                {
                    int parsed = 0;
                    if (number.Length != 9 || !int.TryParse(number, out parsed))
                    {
                        messages.Add(XAU.N(WAU.PartNumberError, formTitle));
                    }
                }
                // A non-empty tax shelter number must be eight characters and pass QZ.WKI.
                number = IJI(this.part1Row, UUR.R(421413)).Trim();
                if (number.Length != 0 && (number.Length != 8 || !global::A.QZ.WKI(number)))
                {
                    messages.Add(XAU.N(WAU.TaxShelterNumberError, formTitle));
                }
                double totalPercent = 0.0;
                // Checks partners 1–5. A first name without a last name adds a message, and so
                // does a percentage whose integer part is 100 or more, or is 0 while a first name
                // is present. 99.9 passes; 0.5 with a first name fails. All percentages go into
                // the running total.
                for (int i = 1; i <= 5; i++)
                {
                    string index = System.Convert.ToString(i);
                    string firstNameKey = UUR.R(402021) + index + UUR.R(420423);
                    string lastNameKey = UUR.R(402021) + index + UUR.R(21255);
                    if (!this.part2Row.IsNull(firstNameKey) && this.part2Row[firstNameKey].ToString().Length != 0 && (this.part2Row.IsNull(lastNameKey) || this.part2Row[lastNameKey].ToString().Length == 0))
                    {
                        messages.Add(XAU.N(WAU.PartNameError, formTitle));
                    }
                    double percent = this.QHI(this.part2Row[UUR.R(402021) + index + UUR.R(421422)]);
                    totalPercent += percent;
                    int wholePercent = (int)percent;
                    if (wholePercent >= 100 || wholePercent == 0 && !this.part2Row.IsNull(firstNameKey) && this.part2Row[firstNameKey].ToString().Length != 0)
                    {
                        messages.Add(XAU.N(WAU.PartPercError, formTitle));
                    }
                }
                // TPPercIsMissing is raised when OJI accepts the partner total against 0 and JJI
                // finds KI equal to 0.
                if (this.OJI(totalPercent, 0.0) && this.JJI(this.part1Row.KI, 0.0))
                {
                    messages.Add(XAU.N(WAU.TPPercIsMissing, formTitle));
                }
                // A total above 100 once this filer's KI is added is reported. Partners at 30 and
                // 40 plus KI = 40 give 110.
                totalPercent += this.part1Row.KI;
                if (totalPercent > 100.0)
                {
                    messages.Add(XAU.Q(WAU.TotPercError, formTitle, string.Format(UUR.R(6090), totalPercent)));
                }
                // For business and farming slots, AU greater than UU is reported;
                // CalculateBusinessIncome combines these two into KU.
                if ((this.TAS || this.MAS) && this.part1Row.AU > this.part1Row.UU)
                {
                    messages.Add(XAU.N(WAU.ClosInvNoOpenInv, formTitle));
                }
                // A greater than K is reported when UJI accepts K. CalculatePart4 caps the A/K
                // ratio at 1 in that case.
                if (this.UJI(this.part4Row.K) && this.part4Row.A > this.part4Row.K)
                {
                    messages.Add(XAU.N(WAU.T2125ChartA, formTitle));
                }
                return messages;
            }
        }

        /// <summary>
        /// Forwards to the three-argument GE and drops U.
        /// </summary>
        public override int GE(System.IO.StreamWriter S, bool U, int R, int A)
        {
            return this.GE(S, R, A);
        }

        /// <summary>
        /// Builds the business XML block from part1Row and part2Row. Most optional elements are set
        /// only when their text has the exact length expected or passes its parse, so other input
        /// is left out. The name and address are the exceptions: they are cut to 30 characters.
        /// </summary>
        private ZenleRex.TaxEngine.CRAXML.BusinessActivityDataType CreateBusinessActivityData()
        {
            ZenleRex.TaxEngine.CRAXML.BusinessActivityDataType businessActivityData = new ZenleRex.TaxEngine.CRAXML.BusinessActivityDataType();
            string businessNumber = IJI(this.part1Row, UUR.R(421363)) + IJI(this.part1Row, UUR.R(421370)) + IJI(this.part1Row, UUR.R(421377));
            if (businessNumber.Length != 0 && businessNumber.Length == 15)
            {
                businessActivityData.BusinessNumber = businessNumber;
            }
            businessActivityData.NAICSCode = part1Row.D;
            // The accounting method is written only for slots 6–11, and only when JI equals one of
            // two marker strings; any other value leaves it unset.
            if (MAS)
            {
                if (!part1Row.YJ())
                {
                    if (part1Row.JI.Equals(UUR.R(421429)))
                    {
                        businessActivityData.AccountingMethodCode = ZenleRex.TaxEngine.CRAXML.AccountingMethodCode.Item1;
                    }
                    else if (part1Row.JI.Equals(UUR.R(420326)))
                    {
                        businessActivityData.AccountingMethodCode = ZenleRex.TaxEngine.CRAXML.AccountingMethodCode.Item2;
                    }
                }
            }
            string value = IJI(part1Row, UUR.R(421406));
            if (value.Length == 9)
            {
                businessActivityData.PartnershipNumber = value;
            }
            value = IJI(part1Row, UUR.R(421413));
            if (value.Length == 8)
            {
                businessActivityData.TaxShelterNumber = value;
            }
            businessActivityData.FiscalPeriodStartDate = this.ATI(part1Row.T);
            businessActivityData.FiscalPeriodEndDate = this.ATI(part1Row.M);
            value = this.JGI(IJI(part1Row, UUR.R(421395)));
            if (value.Length > 30)
            {
                value = value.Substring(0, 30);
            }
            if (value.Length != 0)
            {
                businessActivityData.BusinessName = new ZenleRex.TaxEngine.CRAXML.BusinessName();
                businessActivityData.BusinessName.Value = value;
            }
            // The street text comes from HGI, with part1Row.C appended after UUR.R(362) when
            // present. The address element is created only with a six-character postal code, and
            // the joined text is cut to 30 characters.
            value = this.HGI(IJI(part1Row, UUR.R(413476)));
            if (!part1Row.XK() && part1Row.C.Length != 0)
            {
                value = value + UUR.R(362) + part1Row.C;
            }
            string postalCode = IJI(part1Row, UUR.R(413487));
            if (value.Length != 0 && postalCode.Length == 6)
            {
                if (value.Length > 30)
                {
                    value = value.Substring(0, 30);
                }
                businessActivityData.BusinessAddress = new ZenleRex.TaxEngine.CRAXML.BusinessAddressType();
                businessActivityData.BusinessAddress.AddressPostalCode = postalCode;
                businessActivityData.BusinessAddress.BusinessAddressStreetText = new ZenleRex.TaxEngine.CRAXML.BusinessAddressStreetText();
                businessActivityData.BusinessAddress.BusinessAddressStreetText.Value = value;
            }
            // Item1 when NHI accepts UUR.R(416522), otherwise Item2 when O equals UUR.R(421436);
            // in all other cases the indicator stays unspecified.
            if (NHI(part1Row, UUR.R(416522)))
            {
                businessActivityData.FinalBusinessYearIndicator = ZenleRex.TaxEngine.CRAXML.FinalBusinessYearIndicator.Item1;
                businessActivityData.FinalBusinessYearIndicatorSpecified = true;
            }
            else if (!part1Row.AK() && part1Row.O.Equals(UUR.R(421436)))
            {
                businessActivityData.FinalBusinessYearIndicator = ZenleRex.TaxEngine.CRAXML.FinalBusinessYearIndicator.Item2;
                businessActivityData.FinalBusinessYearIndicatorSpecified = true;
            }
            // KI times 100 is rounded, then prefixed with UUR.R(208) while shorter than four
            // characters, and only a four-character result is used. KI = 50 gives 5000, KI = 5.5
            // gives 550 before padding, and KI = 100 gives 10000, which is left out.
            if (this.UJI(part1Row.KI))
            {
                string ownershipPercent = System.Convert.ToString((int)System.Math.Round(part1Row.KI * 100.0));
                while (ownershipPercent.Length < 4)
                {
                    ownershipPercent = UUR.R(208) + ownershipPercent;
                }
                if (ownershipPercent.Length == 4)
                {
                    businessActivityData.BusinessOwnershipPercent = ownershipPercent;
                    businessActivityData.BusinessOwnershipPercentSpecified = true;
                }
            }
            // The web page count must parse as an int other than 0. Only then is the internet
            // percentage read: clamped to 100, truncated, and padded to three characters, so 12.7
            // gives 12 before padding.
            int webPageCount = 0;
            if (!part1Row.VJ() && part1Row.HI.Length != 0)
            {
                if (int.TryParse(part1Row.HI, out webPageCount) && webPageCount != 0)
                {
                    businessActivityData.IncomeEarnedWebPageCount = part1Row.HI;
                    double internetPercent = 0.0;
                    if (!part1Row.KH() && part1Row.QI.Length > 0 && double.TryParse(part1Row.QI, out internetPercent) && internetPercent > 0.0)
                    {
                        if (internetPercent > 100.0)
                        {
                            internetPercent = 100.0;
                        }
                        string internetPercentText = System.Convert.ToString((int)internetPercent);
                        while (internetPercentText.Length < 3)
                        {
                            internetPercentText = UUR.R(208) + internetPercentText;
                        }
                        businessActivityData.InternetGrossIncomePercentage = internetPercentText;
                        businessActivityData.InternetGrossIncomePercentageSpecified = true;
                    }
                }
            }
            // Two passes with identical conditions: count the addresses longer than five
            // characters, size the array, then fill it in the same order. A change to one pass
            // must be copied to the other or the array size will not match. Here the array is
            // built even without a valid page count, and it may be empty.
            int addressCount = 0;
            if (!part1Row.DJ() && part1Row.GI.Length > 5)
            {
                addressCount++;
            }
            if (!part1Row.PJ() && part1Row.TI.Length > 5)
            {
                addressCount++;
            }
            if (!part1Row.FH() && part1Row.MI.Length > 5)
            {
                addressCount++;
            }
            if (!part1Row.SH() && part1Row.OI.Length > 5)
            {
                addressCount++;
            }
            if (!part1Row.RH() && part1Row.NI.Length > 5)
            {
                addressCount++;
            }
            businessActivityData.WebPageAddressText = new ZenleRex.TaxEngine.CRAXML.WebPageAddressText[addressCount];
            addressCount = 0;
            if (!part1Row.DJ() && part1Row.GI.Length > 5)
            {
                businessActivityData.WebPageAddressText[addressCount] = new ZenleRex.TaxEngine.CRAXML.WebPageAddressText();
                businessActivityData.WebPageAddressText[addressCount].Value = part1Row.GI;
                addressCount++;
            }
            if (!part1Row.PJ() && part1Row.TI.Length > 5)
            {
                businessActivityData.WebPageAddressText[addressCount] = new ZenleRex.TaxEngine.CRAXML.WebPageAddressText();
                businessActivityData.WebPageAddressText[addressCount].Value = part1Row.TI;
                addressCount++;
            }
            if (!part1Row.FH() && part1Row.MI.Length > 5)
            {
                businessActivityData.WebPageAddressText[addressCount] = new ZenleRex.TaxEngine.CRAXML.WebPageAddressText();
                businessActivityData.WebPageAddressText[addressCount].Value = part1Row.MI;
                addressCount++;
            }
            if (!part1Row.SH() && part1Row.OI.Length > 5)
            {
                businessActivityData.WebPageAddressText[addressCount] = new ZenleRex.TaxEngine.CRAXML.WebPageAddressText();
                businessActivityData.WebPageAddressText[addressCount].Value = part1Row.OI;
                addressCount++;
            }
            if (!part1Row.RH() && part1Row.NI.Length > 5)
            {
                businessActivityData.WebPageAddressText[addressCount] = new ZenleRex.TaxEngine.CRAXML.WebPageAddressText();
                businessActivityData.WebPageAddressText[addressCount].Value = part1Row.NI;
            }
            // Partners follow the same two-pass pattern: count the entries with a first or last
            // name, then fill an array of exactly that size.
            int partnerCount = 0;
            for (int i = 1; i <= 5; i++)
            {
                string index = System.Convert.ToString(i);
                string firstNameKey = UUR.R(402021) + index + UUR.R(420423);
                string lastNameKey = UUR.R(402021) + index + UUR.R(21255);
                if ((!part2Row.IsNull(firstNameKey) && part2Row[firstNameKey].ToString().Length != 0) || (!part2Row.IsNull(lastNameKey) && part2Row[lastNameKey].ToString().Length != 0))
                {
                    partnerCount++;
                }
            }
            if (partnerCount != 0)
            {
                businessActivityData.PartnerCoOwnerData = new ZenleRex.TaxEngine.CRAXML.PartnerCoOwnerDataType[partnerCount];
                partnerCount = 0;
                for (int j = 1; j <= 5; j++)
                {
                    string index = System.Convert.ToString(j);
                    string firstNameKey = UUR.R(402021) + index + UUR.R(420423);
                    string lastNameKey = UUR.R(402021) + index + UUR.R(21255);
                    if ((!part2Row.IsNull(firstNameKey) && part2Row[firstNameKey].ToString().Length != 0) || (!part2Row.IsNull(lastNameKey) && part2Row[lastNameKey].ToString().Length != 0))
                    {
                        ZenleRex.TaxEngine.CRAXML.PartnerCoOwnerDataType partner = new ZenleRex.TaxEngine.CRAXML.PartnerCoOwnerDataType();
                        businessActivityData.PartnerCoOwnerData[partnerCount++] = partner;
                        if (!part2Row.IsNull(firstNameKey) && part2Row[firstNameKey].ToString().Length != 0)
                        {
                            partner.PartnerName = new ZenleRex.TaxEngine.CRAXML.IndividualNameType();
                            partner.PartnerName.GivenName = new ZenleRex.TaxEngine.CRAXML.GivenName1();
                            partner.PartnerName.GivenName.Value = this.KGI(part2Row[firstNameKey].ToString(), 30);
                        }
                        if (!part2Row.IsNull(lastNameKey) && part2Row[lastNameKey].ToString().Length != 0)
                        {
                            if (partner.PartnerName == null)
                            {
                                partner.PartnerName = new ZenleRex.TaxEngine.CRAXML.IndividualNameType();
                            }
                            partner.PartnerName.FamilyName = new ZenleRex.TaxEngine.CRAXML.FamilyName1();
                            partner.PartnerName.FamilyName.Value = this.KGI(part2Row[lastNameKey].ToString(), 30);
                        }
                        // The percentage is scaled by 10000, rounded and left-padded to six
                        // characters, and a result of 0 leaves it unset. 25.5 gives 255000; 2.5
                        // gives 25000 before padding.
                        int partnerPercent = (int)System.Math.Round(this.QHI(part2Row[UUR.R(402021) + index + UUR.R(421422)]) * 10000.0);
                        if (partnerPercent != 0)
                        {
                            string partnerPercentText = System.Convert.ToString(partnerPercent);
                            while (partnerPercentText.Length < 6)
                            {
                                partnerPercentText = UUR.R(208) + partnerPercentText;
                            }
                            partner.PartnerBusinessOwnershipPercent = partnerPercentText;
                        }
                    }
                }
            }
            return businessActivityData;
        }

        /// <summary>
        /// The professional version of CreateBusinessActivityData, with three differences: the
        /// business number is accepted at any length up to 15, no accounting method is written, and
        /// the address has no C suffix.
        /// </summary>
        private ZenleRex.TaxEngine.CRAXML.ProfessionalActivityDataType CreateProfessionalActivityData()
        {
            ZenleRex.TaxEngine.CRAXML.ProfessionalActivityDataType professionalActivityData = new ZenleRex.TaxEngine.CRAXML.ProfessionalActivityDataType();
            string businessNumber = IJI(part1Row, UUR.R(421363)) + IJI(part1Row, UUR.R(421370)) + IJI(part1Row, UUR.R(421377));
            if (businessNumber.Length != 0 && businessNumber.Length <= 15)
            {
                professionalActivityData.BusinessNumber = businessNumber;
            }
            professionalActivityData.NAICSCode = part1Row.D;
            string value = IJI(part1Row, UUR.R(421406));
            if (value.Length == 9)
            {
                professionalActivityData.PartnershipNumber = value;
            }
            value = IJI(part1Row, UUR.R(421413));
            if (value.Length == 8)
            {
                professionalActivityData.TaxShelterNumber = value;
            }
            professionalActivityData.FiscalPeriodStartDate = this.ATI(part1Row.T);
            professionalActivityData.FiscalPeriodEndDate = this.ATI(part1Row.M);
            value = this.JGI(IJI(part1Row, UUR.R(421395)));
            if (value.Length > 30)
            {
                value = value.Substring(0, 30);
            }
            if (value.Length != 0)
            {
                professionalActivityData.BusinessName = new ZenleRex.TaxEngine.CRAXML.BusinessName();
                professionalActivityData.BusinessName.Value = value;
            }
            value = this.HGI(IJI(part1Row, UUR.R(413476)));
            string postalCode = IJI(part1Row, UUR.R(413487));
            if (value.Length != 0 && postalCode.Length == 6)
            {
                if (value.Length > 30)
                {
                    value = value.Substring(0, 30);
                }
                professionalActivityData.BusinessAddress = new ZenleRex.TaxEngine.CRAXML.BusinessAddressType();
                professionalActivityData.BusinessAddress.AddressPostalCode = postalCode;
                professionalActivityData.BusinessAddress.BusinessAddressStreetText = new ZenleRex.TaxEngine.CRAXML.BusinessAddressStreetText();
                professionalActivityData.BusinessAddress.BusinessAddressStreetText.Value = value;
            }
            if (NHI(part1Row, UUR.R(416522)))
            {
                professionalActivityData.FinalBusinessYearIndicator = ZenleRex.TaxEngine.CRAXML.FinalBusinessYearIndicator.Item1;
                professionalActivityData.FinalBusinessYearIndicatorSpecified = true;
            }
            else if (!part1Row.AK() && part1Row.O.Equals(UUR.R(421436)))
            {
                professionalActivityData.FinalBusinessYearIndicator = ZenleRex.TaxEngine.CRAXML.FinalBusinessYearIndicator.Item2;
                professionalActivityData.FinalBusinessYearIndicatorSpecified = true;
            }
            if (this.UJI(part1Row.KI))
            {
                string ownershipPercent = System.Convert.ToString((int)System.Math.Round(part1Row.KI * 100.0));
                while (ownershipPercent.Length < 4)
                {
                    ownershipPercent = UUR.R(208) + ownershipPercent;
                }
                if (ownershipPercent.Length == 4)
                {
                    professionalActivityData.BusinessOwnershipPercent = ownershipPercent;
                    professionalActivityData.BusinessOwnershipPercentSpecified = true;
                }
            }
            // The web address array is built inside the page-count check here, so
            // WebPageAddressText stays unset when the count is missing or 0.
            int webPageCount = 0;
            if (!part1Row.VJ() && part1Row.HI.Length != 0 && int.TryParse(part1Row.HI, out webPageCount) && webPageCount != 0)
            {
                professionalActivityData.IncomeEarnedWebPageCount = part1Row.HI;
                double internetPercent = 0.0;
                if (!part1Row.KH() && part1Row.QI.Length > 0 && double.TryParse(part1Row.QI, out internetPercent) && internetPercent > 0.0)
                {
                    if (internetPercent > 100.0)
                    {
                        internetPercent = 100.0;
                    }
                    string internetPercentText = System.Convert.ToString((int)internetPercent);
                    while (internetPercentText.Length < 3)
                    {
                        internetPercentText = UUR.R(208) + internetPercentText;
                    }
                    professionalActivityData.InternetGrossIncomePercentage = internetPercentText;
                    professionalActivityData.InternetGrossIncomePercentageSpecified = true;
                }
                int addressCount = 0;
                if (!part1Row.DJ() && part1Row.GI.Length > 5)
                {
                    addressCount++;
                }
                if (!part1Row.PJ() && part1Row.TI.Length > 5)
                {
                    addressCount++;
                }
                if (!part1Row.FH() && part1Row.MI.Length > 5)
                {
                    addressCount++;
                }
                if (!part1Row.SH() && part1Row.OI.Length > 5)
                {
                    addressCount++;
                }
                if (!part1Row.RH() && part1Row.NI.Length > 5)
                {
                    addressCount++;
                }
                professionalActivityData.WebPageAddressText = new ZenleRex.TaxEngine.CRAXML.WebPageAddressText[addressCount];
                addressCount = 0;
                if (!part1Row.DJ() && part1Row.GI.Length > 5)
                {
                    professionalActivityData.WebPageAddressText[addressCount] = new ZenleRex.TaxEngine.CRAXML.WebPageAddressText();
                    professionalActivityData.WebPageAddressText[addressCount].Value = part1Row.GI;
                    addressCount++;
                }
                if (!part1Row.PJ() && part1Row.TI.Length > 5)
                {
                    professionalActivityData.WebPageAddressText[addressCount] = new ZenleRex.TaxEngine.CRAXML.WebPageAddressText();
                    professionalActivityData.WebPageAddressText[addressCount].Value = part1Row.TI;
                    addressCount++;
                }
                if (!part1Row.FH() && part1Row.MI.Length > 5)
                {
                    professionalActivityData.WebPageAddressText[addressCount] = new ZenleRex.TaxEngine.CRAXML.WebPageAddressText();
                    professionalActivityData.WebPageAddressText[addressCount].Value = part1Row.MI;
                    addressCount++;
                }
                if (!part1Row.SH() && part1Row.OI.Length > 5)
                {
                    professionalActivityData.WebPageAddressText[addressCount] = new ZenleRex.TaxEngine.CRAXML.WebPageAddressText();
                    professionalActivityData.WebPageAddressText[addressCount].Value = part1Row.OI;
                    addressCount++;
                }
                if (!part1Row.RH() && part1Row.NI.Length > 5)
                {
                    professionalActivityData.WebPageAddressText[addressCount] = new ZenleRex.TaxEngine.CRAXML.WebPageAddressText();
                    professionalActivityData.WebPageAddressText[addressCount].Value = part1Row.NI;
                }
            }
            // The partner block matches the business version: names go through KGI with 30, and
            // percentages are scaled by 10000 and padded to six characters.
            int partnerCount = 0;
            for (int i = 1; i <= 5; i++)
            {
                string index = System.Convert.ToString(i);
                string firstNameKey = UUR.R(402021) + index + UUR.R(420423);
                string lastNameKey = UUR.R(402021) + index + UUR.R(21255);
                if ((!part2Row.IsNull(firstNameKey) && part2Row[firstNameKey].ToString().Length != 0) || (!part2Row.IsNull(lastNameKey) && part2Row[lastNameKey].ToString().Length != 0))
                {
                    partnerCount++;
                }
            }
            if (partnerCount != 0)
            {
                professionalActivityData.PartnerCoOwnerData = new ZenleRex.TaxEngine.CRAXML.PartnerCoOwnerDataType[partnerCount];
                partnerCount = 0;
                for (int j = 1; j <= 5; j++)
                {
                    string index = System.Convert.ToString(j);
                    string firstNameKey = UUR.R(402021) + index + UUR.R(420423);
                    string lastNameKey = UUR.R(402021) + index + UUR.R(21255);
                    if ((!part2Row.IsNull(firstNameKey) && part2Row[firstNameKey].ToString().Length != 0) || (!part2Row.IsNull(lastNameKey) && part2Row[lastNameKey].ToString().Length != 0))
                    {
                        ZenleRex.TaxEngine.CRAXML.PartnerCoOwnerDataType partner = new ZenleRex.TaxEngine.CRAXML.PartnerCoOwnerDataType();
                        professionalActivityData.PartnerCoOwnerData[partnerCount++] = partner;
                        if (!part2Row.IsNull(firstNameKey) && part2Row[firstNameKey].ToString().Length != 0)
                        {
                            partner.PartnerName = new ZenleRex.TaxEngine.CRAXML.IndividualNameType();
                            partner.PartnerName.GivenName = new ZenleRex.TaxEngine.CRAXML.GivenName1();
                            partner.PartnerName.GivenName.Value = this.KGI(part2Row[firstNameKey].ToString(), 30);
                        }
                        if (!part2Row.IsNull(lastNameKey) && part2Row[lastNameKey].ToString().Length != 0)
                        {
                            if (partner.PartnerName == null)
                            {
                                partner.PartnerName = new ZenleRex.TaxEngine.CRAXML.IndividualNameType();
                            }
                            partner.PartnerName.FamilyName = new ZenleRex.TaxEngine.CRAXML.FamilyName1();
                            partner.PartnerName.FamilyName.Value = this.KGI(part2Row[lastNameKey].ToString(), 30);
                        }
                        int partnerPercent = (int)System.Math.Round(this.QHI(part2Row[UUR.R(402021) + index + UUR.R(421422)]) * 10000.0);
                        if (partnerPercent != 0)
                        {
                            string partnerPercentText = System.Convert.ToString(partnerPercent);
                            while (partnerPercentText.Length < 6)
                            {
                                partnerPercentText = UUR.R(208) + partnerPercentText;
                            }
                            partner.PartnerBusinessOwnershipPercent = partnerPercentText;
                        }
                    }
                }
            }
            return professionalActivityData;
        }

        /// <summary>
        /// The fishing version: the business number must be exactly 15 characters, the name goes
        /// into BoatName, no address is written, and an accounting method is always set.
        /// </summary>
        private ZenleRex.TaxEngine.CRAXML.FishingActivityDataType CreateFishingActivityData()
        {
            ZenleRex.TaxEngine.CRAXML.FishingActivityDataType fishingActivityData = new ZenleRex.TaxEngine.CRAXML.FishingActivityDataType();
            string businessNumber = IJI(part1Row, UUR.R(421363)) + IJI(part1Row, UUR.R(421370)) + IJI(part1Row, UUR.R(421377));
            if (businessNumber.Length == 15)
            {
                fishingActivityData.BusinessNumber = businessNumber;
            }
            fishingActivityData.NAICSCode = part1Row.D;
            // Item1 unless YJ() is true or JI equals UUR.R(420326); either of those gives Item2.
            if (!part1Row.YJ() && !part1Row.JI.Equals(UUR.R(420326)))
            {
                fishingActivityData.AccountingMethodCode = ZenleRex.TaxEngine.CRAXML.AccountingMethodCode.Item1;
            }
            else
            {
                fishingActivityData.AccountingMethodCode = ZenleRex.TaxEngine.CRAXML.AccountingMethodCode.Item2;
            }
            string value = IJI(part1Row, UUR.R(421406));
            if (value.Length == 9)
            {
                fishingActivityData.PartnershipNumber = value;
            }
            value = IJI(part1Row, UUR.R(421413));
            if (value.Length == 8)
            {
                fishingActivityData.TaxShelterNumber = value;
            }
            fishingActivityData.FiscalPeriodStartDate = this.ATI(part1Row.T);
            fishingActivityData.FiscalPeriodEndDate = this.ATI(part1Row.M);
            value = this.JGI(IJI(part1Row, UUR.R(421395)));
            if (value.Length > 30)
            {
                value = value.Substring(0, 30);
            }
            if (value.Length != 0)
            {
                fishingActivityData.BoatName = new ZenleRex.TaxEngine.CRAXML.BoatName();
                fishingActivityData.BoatName.Value = value;
            }
            if (NHI(part1Row, UUR.R(416522)))
            {
                fishingActivityData.FinalBusinessYearIndicator = ZenleRex.TaxEngine.CRAXML.FinalBusinessYearIndicator.Item1;
                fishingActivityData.FinalBusinessYearIndicatorSpecified = true;
            }
            else if (!part1Row.AK() && part1Row.O.Equals(UUR.R(421436)))
            {
                fishingActivityData.FinalBusinessYearIndicator = ZenleRex.TaxEngine.CRAXML.FinalBusinessYearIndicator.Item2;
                fishingActivityData.FinalBusinessYearIndicatorSpecified = true;
            }
            if (this.UJI(part1Row.KI))
            {
                string ownershipPercent = System.Convert.ToString((int)System.Math.Round(part1Row.KI * 100.0));
                while (ownershipPercent.Length < 4)
                {
                    ownershipPercent = UUR.R(208) + ownershipPercent;
                }
                if (ownershipPercent.Length == 4)
                {
                    fishingActivityData.BusinessOwnershipPercent = ownershipPercent;
                    fishingActivityData.BusinessOwnershipPercentSpecified = true;
                }
            }
            int webPageCount = 0;
            if (!part1Row.VJ() && part1Row.HI.Length != 0 && int.TryParse(part1Row.HI, out webPageCount) && webPageCount != 0)
            {
                fishingActivityData.IncomeEarnedWebPageCount = part1Row.HI;
                double internetPercent = 0.0;
                if (!part1Row.KH() && part1Row.QI.Length > 0 && double.TryParse(part1Row.QI, out internetPercent) && internetPercent > 0.0)
                {
                    if (internetPercent > 100.0)
                    {
                        internetPercent = 100.0;
                    }
                    string internetPercentText = System.Convert.ToString((int)internetPercent);
                    while (internetPercentText.Length < 3)
                    {
                        internetPercentText = UUR.R(208) + internetPercentText;
                    }
                    fishingActivityData.InternetGrossIncomePercentage = internetPercentText;
                    fishingActivityData.InternetGrossIncomePercentageSpecified = true;
                }
                int addressCount = 0;
                if (!part1Row.DJ() && part1Row.GI.Length > 5)
                {
                    addressCount++;
                }
                if (!part1Row.PJ() && part1Row.TI.Length > 5)
                {
                    addressCount++;
                }
                if (!part1Row.FH() && part1Row.MI.Length > 5)
                {
                    addressCount++;
                }
                if (!part1Row.SH() && part1Row.OI.Length > 5)
                {
                    addressCount++;
                }
                if (!part1Row.RH() && part1Row.NI.Length > 5)
                {
                    addressCount++;
                }
                fishingActivityData.WebPageAddressText = new ZenleRex.TaxEngine.CRAXML.WebPageAddressText[addressCount];
                addressCount = 0;
                if (!part1Row.DJ() && part1Row.GI.Length > 5)
                {
                    fishingActivityData.WebPageAddressText[addressCount] = new ZenleRex.TaxEngine.CRAXML.WebPageAddressText();
                    fishingActivityData.WebPageAddressText[addressCount].Value = part1Row.GI;
                    addressCount++;
                }
                if (!part1Row.PJ() && part1Row.TI.Length > 5)
                {
                    fishingActivityData.WebPageAddressText[addressCount] = new ZenleRex.TaxEngine.CRAXML.WebPageAddressText();
                    fishingActivityData.WebPageAddressText[addressCount].Value = part1Row.TI;
                    addressCount++;
                }
                if (!part1Row.FH() && part1Row.MI.Length > 5)
                {
                    fishingActivityData.WebPageAddressText[addressCount] = new ZenleRex.TaxEngine.CRAXML.WebPageAddressText();
                    fishingActivityData.WebPageAddressText[addressCount].Value = part1Row.MI;
                    addressCount++;
                }
                if (!part1Row.SH() && part1Row.OI.Length > 5)
                {
                    fishingActivityData.WebPageAddressText[addressCount] = new ZenleRex.TaxEngine.CRAXML.WebPageAddressText();
                    fishingActivityData.WebPageAddressText[addressCount].Value = part1Row.OI;
                    addressCount++;
                }
                if (!part1Row.RH() && part1Row.NI.Length > 5)
                {
                    fishingActivityData.WebPageAddressText[addressCount] = new ZenleRex.TaxEngine.CRAXML.WebPageAddressText();
                    fishingActivityData.WebPageAddressText[addressCount].Value = part1Row.NI;
                }
            }
            // Only partners whose scaled percentage is 1–999999 are counted and exported. A named
            // partner with no percentage, or with 100 or more, is left out, and for those kept the
            // percentage is always written.
            int partnerCount = 0;
            for (int i = 1; i <= 5; i++)
            {
                string index = System.Convert.ToString(i);
                int partnerPercent = (int)System.Math.Round(this.QHI(part2Row[UUR.R(402021) + index + UUR.R(421422)]) * 10000.0);
                if (partnerPercent > 0 && partnerPercent <= 999999)
                {
                    string firstNameKey = UUR.R(402021) + index + UUR.R(420423);
                    string lastNameKey = UUR.R(402021) + index + UUR.R(21255);
                    if ((!part2Row.IsNull(firstNameKey) && part2Row[firstNameKey].ToString().Length != 0) || (!part2Row.IsNull(lastNameKey) && part2Row[lastNameKey].ToString().Length != 0))
                    {
                        partnerCount++;
                    }
                }
            }
            if (partnerCount != 0)
            {
                fishingActivityData.PartnerCoOwnerData = new ZenleRex.TaxEngine.CRAXML.PartnerCoOwnerDataType[partnerCount];
                partnerCount = 0;
                for (int j = 1; j <= 5; j++)
                {
                    string index = System.Convert.ToString(j);
                    int partnerPercent = (int)System.Math.Round(this.QHI(part2Row[UUR.R(402021) + index + UUR.R(421422)]) * 10000.0);
                    if (partnerPercent > 0 && partnerPercent <= 999999)
                    {
                        string firstNameKey = UUR.R(402021) + index + UUR.R(420423);
                        string lastNameKey = UUR.R(402021) + index + UUR.R(21255);
                        if ((!part2Row.IsNull(firstNameKey) && part2Row[firstNameKey].ToString().Length != 0) || (!part2Row.IsNull(lastNameKey) && part2Row[lastNameKey].ToString().Length != 0))
                        {
                            ZenleRex.TaxEngine.CRAXML.PartnerCoOwnerDataType partner = new ZenleRex.TaxEngine.CRAXML.PartnerCoOwnerDataType();
                            fishingActivityData.PartnerCoOwnerData[partnerCount++] = partner;
                            if (!part2Row.IsNull(firstNameKey) && part2Row[firstNameKey].ToString().Length != 0)
                            {
                                partner.PartnerName = new ZenleRex.TaxEngine.CRAXML.IndividualNameType();
                                partner.PartnerName.GivenName = new ZenleRex.TaxEngine.CRAXML.GivenName1();
                                partner.PartnerName.GivenName.Value = this.KGI(part2Row[firstNameKey].ToString(), 30);
                            }
                            if (!part2Row.IsNull(lastNameKey) && part2Row[lastNameKey].ToString().Length != 0)
                            {
                                if (partner.PartnerName == null)
                                {
                                    partner.PartnerName = new ZenleRex.TaxEngine.CRAXML.IndividualNameType();
                                }
                                partner.PartnerName.FamilyName = new ZenleRex.TaxEngine.CRAXML.FamilyName1();
                                partner.PartnerName.FamilyName.Value = this.KGI(part2Row[lastNameKey].ToString(), 30);
                            }
                            string partnerPercentText = System.Convert.ToString(partnerPercent);
                            while (partnerPercentText.Length < 6)
                            {
                                partnerPercentText = UUR.R(208) + partnerPercentText;
                            }
                            partner.PartnerBusinessOwnershipPercent = partnerPercentText;
                        }
                    }
                }
            }
            return fishingActivityData;
        }

        /// <summary>
        /// Fills the CRAXML financial data for this slot: one return line per lineMap entry whose
        /// amount has a nonzero integer part, then the block for this kind. The block is built only
        /// when AJI does not accept both CS and W; otherwise S is left untouched.
        /// </summary>
        public override void TE(ZenleRex.TaxEngine.CRAXML.SelectedFinancialDataType S, int U)
        {
            int lineCount = 0;
            // The first pass counts lines so the array has no empty cells, and the second pass
            // must use the same source choice and test. Because of the int cast, amounts between
            // -1 and 1 are skipped: 0.75 is left out, while 12.3456 is kept and rounded to 12.35.
            for (int i = 0; i < this.lineMap.GetLength(0); i++)
            {
                System.Data.DataRow sourceRow;
                // Column 2 chooses the row: UUR.R(498) gives part1Row, UUR.R(501) part2Row,
                // UUR.R(504) part3Row, and any other value part4Row.
                string source = this.lineMap[i, 2];
                if (source == UUR.R(498))
                {
                    sourceRow = this.part1Row;
                }
                else if (source == UUR.R(501))
                {
                    sourceRow = this.part2Row;
                }
                else if (source == UUR.R(504))
                {
                    sourceRow = this.part3Row;
                }
                else
                {
                    sourceRow = this.part4Row;
                }
                double amount = this.QHI(sourceRow[this.lineMap[i, 1]]);
                if ((int)amount != 0)
                {
                    lineCount++;
                }
            }
            ZenleRex.TaxEngine.CRAXML.GenericReturnLineType[] returnLines = new ZenleRex.TaxEngine.CRAXML.GenericReturnLineType[lineCount];
            int lineIndex = 0;
            for (int j = 0; j < this.lineMap.GetLength(0); j++)
            {
                System.Data.DataRow sourceRow;
                string source = this.lineMap[j, 2];
                if (source == UUR.R(498))
                {
                    sourceRow = this.part1Row;
                }
                else if (source == UUR.R(501))
                {
                    sourceRow = this.part2Row;
                }
                else if (source == UUR.R(504))
                {
                    sourceRow = this.part3Row;
                }
                else
                {
                    sourceRow = this.part4Row;
                }
                double amount = this.QHI(sourceRow[this.lineMap[j, 1]]);
                if ((int)amount != 0)
                {
                    amount = System.Math.Round(amount, 2);
                    // Each line carries its code, the rounded amount, UUR.R(421441) and
                    // part1Row.R.
                    returnLines[lineIndex++] = this.BGI(this.lineMap[j, 0], amount, UUR.R(421441), part1Row.R);
                }
            }
            // The checks follow the kind order, and the line array is attached to whichever block
            // is built.
            if ((this.TAS || this.MAS) && (!this.AJI(part1Row.CS) || !this.AJI(part2Row.W)))
            {
                ZenleRex.TaxEngine.CRAXML.BusinessActivityDataType businessActivityData = CreateBusinessActivityData();
                businessActivityData.ReturnLine = returnLines;
                S.Item = businessActivityData;
                S.ItemElementName = ZenleRex.TaxEngine.CRAXML.ItemChoiceType.BusinessActivityData;
                return;
            }
            if (this.OAS && (!this.AJI(part1Row.CS) || !this.AJI(part2Row.W)))
            {
                ZenleRex.TaxEngine.CRAXML.ProfessionalActivityDataType professionalActivityData = CreateProfessionalActivityData();
                professionalActivityData.ReturnLine = returnLines;
                S.Item = professionalActivityData;
                S.ItemElementName = ZenleRex.TaxEngine.CRAXML.ItemChoiceType.ProfessionalActivityData;
                return;
            }
            if (this.NAS && (!this.AJI(part1Row.CS) || !this.AJI(part2Row.W)))
            {
                ZenleRex.TaxEngine.CRAXML.FishingActivityDataType fishingActivityData = CreateFishingActivityData();
                fishingActivityData.ReturnLine = returnLines;
                S.Item = fishingActivityData;
                S.ItemElementName = ZenleRex.TaxEngine.CRAXML.ItemChoiceType.FishingActivityData;
            }
        }

        /// <summary>
        /// Builds one text record for this slot by joining fixed-width fields in a set order, then
        /// the nonzero lines, then UUR.R(348). Field positions depend on this order and on each
        /// width, so changing one field moves every field after it.
        /// </summary>
        public override string AP()
        {
            // The record starts with UUR.R(208), the ActivityType digit and UUR.R(203).
            string record = UUR.R(208) + System.Convert.ToString(this.ActivityType);
            record += UUR.R(203);
            // The accounting method marker is UUR.R(208) when JI is missing or empty, UUR.R(501)
            // when JI equals UUR.R(420326), and UUR.R(498) otherwise.
            if (part1Row.YJ() || part1Row.JI.Length == 0)
            {
                record += UUR.R(208);
            }
            else if (!part1Row.JI.Equals(UUR.R(420326)))
            {
                record += UUR.R(498);
            }
            else
            {
                record += UUR.R(501);
            }
            record += this.AGI(part1Row.D, 6, '0');
            record += FI.U.ToString();
            record += this.AGI(this.JGI(IJI(part1Row, UUR.R(421395))), 30);
            string address = IJI(part1Row, UUR.R(413476));
            if (!part1Row.XK() && part1Row.C.Length != 0)
            {
                address = address + UUR.R(362) + part1Row.C;
            }
            record += this.AGI(this.HGI(address), 30);
            record += this.AGI(IJI(part1Row, UUR.R(413487)), 6, ' ');
            record += this.part1Row.T;
            record += this.part1Row.M;
            record += this.AGI(IJI(part1Row, UUR.R(421406)), 9, '0');
            // The ownership field is UUR.R(276) unless UJI accepts KI and KI is below 100; then it
            // is KI times 100, rounded. Either way AGI fits it to four characters with '0', and KI
            // = 37.5 gives 3750.
            string ownershipPercent = UUR.R(276);
            if (this.UJI(part1Row.KI) && part1Row.KI < 100.0)
            {
                ownershipPercent = System.Convert.ToString((int)System.Math.Round(part1Row.KI * 100.0));
            }
            record += this.AGI(ownershipPercent, 4, '0');
            record += this.AGI(IJI(part1Row, UUR.R(421413)), 8, ' ');
            if (NHI(part1Row, UUR.R(416522)))
            {
                record += UUR.R(498);
            }
            else
            {
                record += UUR.R(501);
            }
            string businessNumber = IJI(part1Row, UUR.R(421363)) + IJI(part1Row, UUR.R(421370)) + IJI(part1Row, UUR.R(421377));
            record += this.AGI(businessNumber, 15);
            // The web page count is fitted to four characters, or UUR.R(302) is written when it is
            // missing. Two more part 1 texts take 96 characters each.
            if (!part1Row.VJ() && part1Row.HI.Length > 0)
            {
                record += this.MGI(part1Row.HI, 4, ' ');
            }
            else
            {
                record += UUR.R(302);
            }
            record += this.MGI(IJI(part1Row, UUR.R(406531)), 96, ' ');
            record += this.MGI(IJI(part1Row, UUR.R(406549)), 96, ' ');
            double internetPercent = 0.0;
            // The internet percentage is clamped to 100, truncated and fitted to three characters,
            // or UUR.R(311) is written when it is missing or unparsable. Unlike the XML builders,
            // a zero or negative value is still written.
            if (!part1Row.KH() && part1Row.QI.Length > 0 && double.TryParse(part1Row.QI, out internetPercent))
            {
                if (internetPercent > 100.0)
                {
                    internetPercent = 100.0;
                }
                string internetPercentText = System.Convert.ToString((int)internetPercent);
                record += this.AGI(internetPercentText, 3, ' ');
            }
            else
            {
                record += UUR.R(311);
            }
            // Only partners 1–3 go into the record. Each takes two 30-character name fields,
            // UUR.R(240), and a six-character percentage: scaled by 10000, left-padded, longer
            // text cut to its first six characters, or UUR.R(211) when the percentage is zero.
            for (int i = 1; i <= 3; i++)
            {
                string index = System.Convert.ToString(i);
                string firstNameKey = UUR.R(402021) + index + UUR.R(420423);
                string lastNameKey = UUR.R(402021) + index + UUR.R(21255);
                if (!part2Row.IsNull(firstNameKey) && part2Row[firstNameKey].ToString().Length != 0)
                {
                    record += this.AGI(this.part2Row[firstNameKey].ToString(), 30);
                }
                else
                {
                    record += this.AGI(UUR.R(224), 30);
                }
                if (!part2Row.IsNull(lastNameKey) && part2Row[lastNameKey].ToString().Length != 0)
                {
                    record += this.AGI(this.part2Row[lastNameKey].ToString(), 30);
                }
                else
                {
                    record += this.AGI(UUR.R(224), 30);
                }
                record += UUR.R(240);
                string partnerPercentText = UUR.R(211);
                int partnerPercent = (int)System.Math.Round(this.QHI(part2Row[UUR.R(402021) + index + UUR.R(421422)]) * 10000.0);
                if (partnerPercent != 0)
                {
                    partnerPercentText = System.Convert.ToString(partnerPercent);
                    while (partnerPercentText.Length < 6)
                    {
                        partnerPercentText = UUR.R(208) + partnerPercentText;
                    }
                    partnerPercentText = partnerPercentText.Substring(0, 6);
                }
                record += partnerPercentText;
            }
            bool firstLine = true;
            // Appends each line whose amount passes UJI and has a nonzero integer part after
            // rounding to two places, separated by UUR.R(327). A line is the code, UUR.R(10272)
            // when the amount is negative, and the absolute whole amount: -1234.56 gives the code,
            // the marker, then 1234.
            for (int j = 0; j < this.lineMap.GetLength(0); j++)
            {
                System.Data.DataRow sourceRow;
                string source = this.lineMap[j, 2];
                if (source == UUR.R(498))
                {
                    sourceRow = this.part1Row;
                }
                else if (source == UUR.R(501))
                {
                    sourceRow = this.part2Row;
                }
                else if (source == UUR.R(504))
                {
                    sourceRow = this.part3Row;
                }
                else
                {
                    sourceRow = this.part4Row;
                }
                double amount = this.QHI(sourceRow[this.lineMap[j, 1]]);
                if (this.UJI(amount))
                {
                    amount = System.Math.Round(amount, 2);
                    if ((int)amount != 0)
                    {
                        if (!firstLine)
                        {
                            record += UUR.R(327);
                        }
                        else
                        {
                            firstLine = false;
                        }
                        string amountText = System.Convert.ToString((int)System.Math.Abs(amount));
                        record = record + this.lineMap[j, 0] + ((amount < 0.0) ? UUR.R(10272) : "") + amountText;
                    }
                }
            }
            record += UUR.R(348);
            return record;
        }

        /// <summary>
        /// Fills the TP1D declaration from part1Row and FI, with U in DF9002. Most text fields are
        /// cut to 30 characters, and fields of fixed length are set only at their exact length. The
        /// financial lines are added by building XML and reading it back into the typed object.
        /// </summary>
        public void TSS(ZenleRex.TaxEngine.MRQXML.TP1DDeclarationFormulaire_TP1DFederales S, byte U)
        {
            S.DF9002 = U;
            S.DF9002Specified = true;
            S.DF9003 = System.Convert.ToString(part1Row.U);
            S.DF9006 = UUR.R(1896);
            string value = this.GGI(FI.R);
            if (value.Length > 30)
            {
                value = value.Substring(0, 30);
            }
            S.DF9004 = value;
            value = this.GGI(FI.A);
            if (value.Length > 30)
            {
                value = value.Substring(0, 30);
            }
            S.DF9005 = value;
            // DF9007 is set only when the code parses as an unsigned int; otherwise it keeps its
            // default.
            uint naicsCode;
            if (uint.TryParse(IJI(part1Row, UUR.R(416596)), out naicsCode))
            {
                S.DF9007 = naicsCode;
            }
            value = IJI(part1Row, UUR.R(421395));
            // The name is stored as read, without the JGI pass or 30-character cut the other
            // builders apply.
            if (value.Length != 0)
            {
                S.DF9008 = value;
            }
            value = this.HGI(IJI(part1Row, UUR.R(413476)));
            if (value.Length != 0)
            {
                if (value.Length > 30)
                {
                    value = value.Substring(0, 30);
                }
                S.DF9009 = value;
            }
            string province = IJI(part1Row, UUR.R(421452));
            value = IJI(part1Row, UUR.R(421461));
            if (value.Length > 30)
            {
                value = value.Substring(0, 30);
            }
            S.DF900A = value;
            S.DF900B = this.STI(province);
            value = IJI(part1Row, UUR.R(413487));
            if (value.Length == 6)
            {
                S.DF9010 = value;
            }
            S.DF9011 = this.RTI(IJI(part1Row, UUR.R(421293)));
            S.DF9012 = this.RTI(IJI(part1Row, UUR.R(421304)));
            S.DF9015 = UUR.R(498);
            value = IJI(part1Row, UUR.R(421413));
            if (value.Length == 8)
            {
                S.DF9018 = value;
            }
            // The share is written only when WJ() is false and UJI accepts KI, formatted with
            // UUR.R(416234).
            if (!part1Row.WJ() && this.UJI(part1Row.KI))
            {
                S.DF9017Specified = true;
                S.DF9017 = string.Format(UUR.R(416234), part1Row.KI);
            }
            if (NHI(part1Row, UUR.R(416522)))
            {
                S.DF9019 = ZenleRex.TaxEngine.MRQXML.indicateur.Item1;
            }
            value = IJI(part1Row, UUR.R(420411));
            if (value.Length == 16)
            {
                S.DF9020 = value;
            }
            // Serializes an empty financial-information object to XML, then appends an element
            // named UUR.R(420418) plus the line code for each lineMap amount outside ±0.02, and
            // deserializes the document back. Each code thus reaches its property by element name.
            // A line of 0.5 is included here though TE drops it, and one of 0.01 is dropped.
            ZenleRex.TaxEngine.MRQXML.TP1DDeclarationFormulaire_TP1DFederalesInformations_financieres financialInformation = new ZenleRex.TaxEngine.MRQXML.TP1DDeclarationFormulaire_TP1DFederalesInformations_financieres();
            S.Informations_financieres = financialInformation;
            System.Xml.XmlDocument xmlDocument = global::A.QZ.GTI(this.TTI(S.Informations_financieres));
            System.Xml.XmlElement documentElement = xmlDocument.DocumentElement;
            for (int i = 0; i < this.lineMap.GetLength(0); i++)
            {
                System.Data.DataRow sourceRow;
                string source = this.lineMap[i, 2];
                if (source == UUR.R(498))
                {
                    sourceRow = this.part1Row;
                }
                else if (source == UUR.R(501))
                {
                    sourceRow = this.part2Row;
                }
                else if (source == UUR.R(504))
                {
                    sourceRow = this.part3Row;
                }
                else
                {
                    sourceRow = this.part4Row;
                }
                double amount = this.QHI(sourceRow[this.lineMap[i, 1]]);
                if (amount > 0.02 || amount < -0.02)
                {
                    System.Xml.XmlNode newChild = xmlDocument.CreateElement(UUR.R(420418) + this.lineMap[i, 0]);
                    newChild.InnerText = string.Format(UUR.R(416234), amount);
                    documentElement.AppendChild(newChild);
                }
            }
            S.Informations_financieres = (this.HTI(xmlDocument, new System.Xml.Serialization.XmlSerializer(typeof(ZenleRex.TaxEngine.MRQXML.TP1DDeclarationFormulaire_TP1DFederalesInformations_financieres))) as ZenleRex.TaxEngine.MRQXML.TP1DDeclarationFormulaire_TP1DFederalesInformations_financieres);
        }

        /// <summary>
        /// Copies this slot's four rows from return S into the return JIR.VS(S.SU), writing the
        /// names S.JK reads into the partner entry whose name matches the other return. It returns
        /// false without copying when S.IU is false or no partner name matches, and false when a
        /// write throws. The finally block runs after any return from try or catch.
        /// </summary>
        public static bool HAS(VIR S, int U)
        {
            // Columns left out of the part 1 copy; UUR.R(421478) is written separately below with
            // the matched partner's percentage.
            string[] excludedColumns = new string[]
            {
                UUR.R(3394),
                UUR.R(420423),
                UUR.R(421363),
                UUR.R(421370),
                UUR.R(421377),
                UUR.R(421478)
            };
            if (!S.IU)
            {
                S.UJ(QAU.R, WAU.FormCopyLinkError);
                return false;
            }
            ZenleRex.TaxEngine.TaxDataRep.ZVS part1 = null;
            ZenleRex.TaxEngine.TaxDataRep.DVS part2 = null;
            ZenleRex.TaxEngine.TaxDataRep.BVS part3 = null;
            ZenleRex.TaxEngine.TaxDataRep.PVS part4 = null;
            // The lookups below follow the constructor's rule: when no row matches U, the last row
            // of the table is used.
            VIR target = JIR.VS(S.SU);
            foreach (System.Data.DataRow row in S.OR.T2124P1.Rows)
            {
                part1 = (row as ZenleRex.TaxEngine.TaxDataRep.ZVS);
                if ((int)part1.R == U)
                {
                    break;
                }
            }
            foreach (System.Data.DataRow row in S.OR.T2124P2.Rows)
            {
                part2 = (row as ZenleRex.TaxEngine.TaxDataRep.DVS);
                if ((int)part2.R == U)
                {
                    break;
                }
            }
            foreach (System.Data.DataRow row in S.OR.T2124P3.Rows)
            {
                part3 = (row as ZenleRex.TaxEngine.TaxDataRep.BVS);
                if ((int)part3.R == U)
                {
                    break;
                }
            }
            foreach (System.Data.DataRow row in S.OR.T2124P4.Rows)
            {
                part4 = (row as ZenleRex.TaxEngine.TaxDataRep.PVS);
                if ((int)part4.R == U)
                {
                    break;
                }
            }
            string targetFirstName = target.JK(UUR.R(923), UUR.R(414411) as string).Trim();
            string partnerIndex = "";
            // BI, AS and OS are compared in that order with the target name, either equal after
            // trimming and ignoring case, or containing it (a case-sensitive match). The first
            // match picks UUR.R(498), UUR.R(501) or UUR.R(504) to build that partner's column
            // names.
            if (!part2.FJ() && (part2.BI.Trim().Equals(targetFirstName, System.StringComparison.OrdinalIgnoreCase) || part2.BI.Contains(targetFirstName)))
            {
                partnerIndex = UUR.R(498);
            }
            else if (!part2.QJ() && (part2.AS.Trim().Equals(targetFirstName, System.StringComparison.OrdinalIgnoreCase) || part2.AS.Contains(targetFirstName)))
            {
                partnerIndex = UUR.R(501);
            }
            else if (!part2.UH() && (part2.OS.Trim().Equals(targetFirstName, System.StringComparison.OrdinalIgnoreCase) || part2.OS.Contains(targetFirstName)))
            {
                partnerIndex = UUR.R(504);
            }
            if (partnerIndex.Length == 0)
            {
                S.KJ(QAU.R, WAU.FormCopyPartError, UUR.R(22884));
                return false;
            }
            try
            {
                // ER is called for each table before its columns are written; in the finally
                // block, FA is called only for UUR.R(146).
                target.ER(UUR.R(146));
                foreach (System.Data.DataColumn column in part1.Table.Columns)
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
                        target.GA(UUR.R(146), column.ColumnName, U, S.MK(UUR.R(146), column.ColumnName, U));
                    }
                }
                // The matched partner's percentage in S becomes the UUR.R(421478) column of the
                // copy.
                target.GA(UUR.R(146), UUR.R(421478), U, S.UK(UUR.R(15114), UUR.R(402021) + partnerIndex + UUR.R(421422), U));
                target.ER(UUR.R(15114));
                foreach (System.Data.DataColumn column in part2.Table.Columns)
                {
                    // Parts 2 to 4 skip the columns UUR.R(3394) and UUR.R(3387).
                    if (!column.ColumnName.Equals(UUR.R(3394)) && !column.ColumnName.Equals(UUR.R(3387)))
                    {
                        target.GA(UUR.R(15114), column.ColumnName, U, S.MK(UUR.R(15114), column.ColumnName, U));
                    }
                }
                // In the copied part 2, the matched partner slot gets the names from S, the share
                // part1.KI, and S's own value for that slot's UUR.R(420449) column.
                target.GA(UUR.R(15114), UUR.R(402021) + partnerIndex + UUR.R(420423), U, S.JK(UUR.R(923), UUR.R(414411)));
                target.GA(UUR.R(15114), UUR.R(402021) + partnerIndex + UUR.R(21255), U, S.JK(UUR.R(923), UUR.R(414430)));
                target.GA(UUR.R(15114), UUR.R(402021) + partnerIndex + UUR.R(421422), U, part1.KI);
                target.GA(UUR.R(15114), UUR.R(402021) + partnerIndex + UUR.R(420449), U, S.JK(UUR.R(15114), UUR.R(402021) + partnerIndex + UUR.R(420449), U));
                target.ER(UUR.R(30157));
                foreach (System.Data.DataColumn column in part3.Table.Columns)
                {
                    if (!column.ColumnName.Equals(UUR.R(3394)) && !column.ColumnName.Equals(UUR.R(3387)))
                    {
                        target.GA(UUR.R(30157), column.ColumnName, U, S.MK(UUR.R(30157), column.ColumnName, U));
                    }
                }
                target.ER(UUR.R(1287));
                foreach (System.Data.DataColumn column in part4.Table.Columns)
                {
                    if (!column.ColumnName.Equals(UUR.R(3394)) && !column.ColumnName.Equals(UUR.R(3387)))
                    {
                        target.GA(UUR.R(1287), column.ColumnName, U, S.MK(UUR.R(1287), column.ColumnName, U));
                    }
                }
            }
            catch (System.Exception)
            {
                return false;
            }
            finally
            {
                // Runs on success and on failure alike, including the return false in catch: FA
                // for the first table, IA cleared, and the code column UUR.R(416596) written from
                // S.
                target.FA(UUR.R(146));
                target.IA = false;
                target.KA(UUR.R(146), UUR.R(416596), U, S.JK(UUR.R(146), UUR.R(416596), U));
            }
            return true;
        }

        /// <summary>
        /// Blanks this slot in S by writing an empty string to every column of all four tables
        /// except UUR.R(3394) and UUR.R(3387). It returns false if any write throws, and the
        /// finally block always runs.
        /// </summary>
        public static bool UAS(VIR S, int U)
        {
            ZenleRex.TaxEngine.TaxDataRep.ZVS part1 = null;
            ZenleRex.TaxEngine.TaxDataRep.DVS part2 = null;
            ZenleRex.TaxEngine.TaxDataRep.BVS part3 = null;
            ZenleRex.TaxEngine.TaxDataRep.PVS part4 = null;
            foreach (System.Data.DataRow row in S.OR.T2124P1.Rows)
            {
                part1 = (row as ZenleRex.TaxEngine.TaxDataRep.ZVS);
                if ((int)part1.R == U)
                {
                    break;
                }
            }
            foreach (System.Data.DataRow row in S.OR.T2124P2.Rows)
            {
                part2 = (row as ZenleRex.TaxEngine.TaxDataRep.DVS);
                if ((int)part2.R == U)
                {
                    break;
                }
            }
            foreach (System.Data.DataRow row in S.OR.T2124P3.Rows)
            {
                part3 = (row as ZenleRex.TaxEngine.TaxDataRep.BVS);
                if ((int)part3.R == U)
                {
                    break;
                }
            }
            foreach (System.Data.DataRow row in S.OR.T2124P4.Rows)
            {
                part4 = (row as ZenleRex.TaxEngine.TaxDataRep.PVS);
                if ((int)part4.R == U)
                {
                    break;
                }
            }
            try
            {
                S.ER(UUR.R(146));
                foreach (System.Data.DataColumn column in part1.Table.Columns)
                {
                    if (!column.ColumnName.Equals(UUR.R(3394)) && !column.ColumnName.Equals(UUR.R(3387)))
                    {
                        S.GA(UUR.R(146), column.ColumnName, U, "");
                    }
                }
                S.ER(UUR.R(15114));
                foreach (System.Data.DataColumn column in part2.Table.Columns)
                {
                    if (!column.ColumnName.Equals(UUR.R(3394)) && !column.ColumnName.Equals(UUR.R(3387)))
                    {
                        S.GA(UUR.R(15114), column.ColumnName, U, "");
                    }
                }
                S.ER(UUR.R(30157));
                foreach (System.Data.DataColumn column in part3.Table.Columns)
                {
                    if (!column.ColumnName.Equals(UUR.R(3394)) && !column.ColumnName.Equals(UUR.R(3387)))
                    {
                        S.GA(UUR.R(30157), column.ColumnName, U, "");
                    }
                }
                S.ER(UUR.R(1287));
                foreach (System.Data.DataColumn column in part4.Table.Columns)
                {
                    if (!column.ColumnName.Equals(UUR.R(3394)) && !column.ColumnName.Equals(UUR.R(3387)))
                    {
                        S.GA(UUR.R(1287), column.ColumnName, U, "");
                    }
                }
            }
            catch (System.Exception)
            {
                return false;
            }
            finally
            {
                // The same closing steps as in HAS, except that the code column UUR.R(416596) is
                // written as empty.
                S.FA(UUR.R(146));
                S.IA = false;
                S.KA(UUR.R(146), UUR.R(416596), U, "");
            }
            return true;
        }
    }
}
