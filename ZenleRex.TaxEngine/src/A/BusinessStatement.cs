/*
 * Works out one income statement slot of a return (business, commission, professional or fishing,
 * chosen by the slot index) and turns it into messages and export data. The constructor finds the
 * row with the matching index in each of several tables and picks the line-code table for the
 * slot's kind. KVZ is the recalculation. It fills the class schedule, then income, the chart,
 * expenses and the partner and home-expense lines, writing every result back into those shared
 * rows. QVZ and GVZ build warning and error lists from the stored values. CVZ, JR and
 * FillQuebecData export through the chosen line-code table, so they show whatever the last KVZ run
 * stored. The static CopyToPartner and ClearForm work on another return's rows for an index and
 * need no instance.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Xml;
using System.Xml.Serialization;

using static ZenleRex.TaxEngine.TaxDataRep;
using ZenleRex.TaxEngine.CRAXML;

namespace A
{
    public partial class BusinessStatement : FQM
    {

        /// <summary>
        /// Number of class slots per row; the CCA columns carry suffixes 1 to classCount, and both
        /// RefreshClassRows and KVZ loop over exactly this many slots.
        /// </summary>
        private static int classCount = 10;

        // Ranges of form rows

        public const int FirstBusiness = 0;
        /// <summary>
        /// Slot indexes split into fixed bands: 0-5 business, 6-11 commission, 12-17 professional,
        /// 18-23 fishing, 24-29 further business; each band's first index is the one KVZ and GVZ
        /// treat as the first slot of that kind.
        /// </summary>
        public const int FirstCommission = 6;
        public const int FirstProfessional = 12;
        public const int FirstFishing = 18;
        /// <summary>
        /// Indexes from here up to RowLimit count as business again; the constructor numbers them
        /// from 7 so their titles follow the six regular business slots.
        /// </summary>
        public const int FirstExtraBusiness = 24;
        /// <summary>
        /// Exclusive upper bound of the last band; an index of 30 or more makes none of the four
        /// kind properties true, so the constructor sets no line-code table or titles for it.
        /// </summary>
        public const int RowLimit = 30;

        private QDA identRow;
        private LDA partnerRow;
        private NDA ccaRow;
        private JDA ccaAdjustRow;
        private BDA chartRow;
        /// <summary>
        /// Bound only for fishing slots; the constructor clears it for every other kind, and KVZ
        /// checks it for null before computing the fishing amounts.
        /// </summary>
        private WQA fishingRow;
        /// <summary>
        /// formTitle is the label passed into most messages; infoTitle names the place attached to
        /// each message through IZM in QVZ and GVZ.
        /// </summary>
        private string formTitle;
        private string infoTitle;

        /// <summary>
        /// Class numbers KVZ accepts in a slot, compared by exact double equality; a class that is
        /// not listed gets no rate, additions or dispositions, and KVZ neither clears it nor
        /// reports it.
        /// </summary>
        private static double[] allowedClasses = // Allowed Class Numbers
        new double[] { 1, 2, 3, 4, 5, 6, 7, 8, 9, 10, 10.1, 11, 12, 13,
                        14, 14.1, 14.11, 16, 17, 18, 20, 21, 22, 23, 25, 26, 27,
                        28, 29, 30, 31, 32, 33, 34, 35, 37, 38, 39, 40, 41, 42, 43,
                        43.1, 43.2, 44, 45, 46, 50, 52, 53, 54, 55 };

        /// <summary>
        /// Points at one of the three static tables below. Each row holds a line code, a column
        /// name and a selector key that picks identRow, partnerRow or ccaRow; any other selector
        /// falls back to chartRow.
        /// </summary>
        private string[,] lineCodes;

        /// <summary>
        /// The slot index decides the kind through IsBusiness, IsCommission, IsProfessional and
        /// IsFishing, and it picks which slot of each kind pulls amounts from other forms.
        /// </summary>
        protected int formIndex;
        /// <summary>
        /// Protected aliases to the same rows as the private fields, for other members of the
        /// class; t1139Row has no private twin and is used directly.
        /// </summary>
        protected QDA identData;
        protected LDA partnerData;
        protected NDA ccaData;
        protected JDA ccaAdjustData;
        protected BDA chartData;
        protected SBA t1139Row;

        /// <summary>
        /// Export lines for business and commission slots, 48 rows in the order CVZ, JR and
        /// FillQuebecData emit them; every selector here is one of the three keys that choose
        /// identRow, partnerRow or ccaRow.
        /// </summary>
        private static string[,] T2125Consts = {
            { YNM.K(482732), YNM.K(482741), YNM.K(595) },
            { YNM.K(482752), YNM.K(482456), YNM.K(595) },
            { YNM.K(482761), YNM.K(482770), YNM.K(595) },
            { YNM.K(473069), YNM.K(482785), YNM.K(595) },
            { YNM.K(482798), YNM.K(482467), YNM.K(595) },
            { YNM.K(482807), YNM.K(482478), YNM.K(595) },
            { YNM.K(482816), YNM.K(482500), YNM.K(595) },
            { YNM.K(482825), YNM.K(482489), YNM.K(595) },
            { YNM.K(482834), YNM.K(482511), YNM.K(595) },
            { YNM.K(482843), YNM.K(482852), YNM.K(595) },
            { YNM.K(482863), YNM.K(482872), YNM.K(595) },
            { YNM.K(14868), YNM.K(482883), YNM.K(595) },
            { YNM.K(482894), YNM.K(482269), YNM.K(595) },
            { YNM.K(482903), YNM.K(482280), YNM.K(595) },
            { YNM.K(482912), YNM.K(482291), YNM.K(595) },
            { YNM.K(482921), YNM.K(482302), YNM.K(595) },
            { YNM.K(482930), YNM.K(482313), YNM.K(595) },
            { YNM.K(482939), YNM.K(482324), YNM.K(595) },
            { YNM.K(482948), YNM.K(482335), YNM.K(595) },
            { YNM.K(482957), YNM.K(482346), YNM.K(595) },
            { YNM.K(482966), YNM.K(482357), YNM.K(595) },
            { YNM.K(374), YNM.K(482368), YNM.K(595) },
            { YNM.K(482975), YNM.K(465913), YNM.K(595) },
            { YNM.K(464), YNM.K(465924), YNM.K(595) },
            { YNM.K(482984), YNM.K(482379), YNM.K(595) },
            { YNM.K(482993), YNM.K(482390), YNM.K(595) },
            { YNM.K(483002), YNM.K(482401), YNM.K(595) },
            { YNM.K(483011), YNM.K(482412), YNM.K(595) },
            { YNM.K(483020), YNM.K(482423), YNM.K(595) },
            { YNM.K(395), YNM.K(465935), YNM.K(595) },
            { YNM.K(483029), YNM.K(482434), YNM.K(595) },
            { YNM.K(473), YNM.K(482445), YNM.K(595) },
            { YNM.K(480190), YNM.K(480199), YNM.K(595) },
            { YNM.K(491), YNM.K(483038), YNM.K(595) },
            { YNM.K(14877), YNM.K(483049), YNM.K(595) },
            { YNM.K(480581), YNM.K(480590), YNM.K(598) },
            { YNM.K(481722), YNM.K(466044), YNM.K(598) },
            { YNM.K(482), YNM.K(466013), YNM.K(598) },
            { YNM.K(14904), YNM.K(480601), YNM.K(598) },
            { YNM.K(480694), YNM.K(480703), YNM.K(598) },
            { YNM.K(480714), YNM.K(480723), YNM.K(598) },
            { YNM.K(480734), YNM.K(480743), YNM.K(598) },
            { YNM.K(481751), YNM.K(481760), YNM.K(601) },
            { YNM.K(481771), YNM.K(481780), YNM.K(601) },
            { YNM.K(481791), YNM.K(481800), YNM.K(601) },
            { YNM.K(481811), YNM.K(481820), YNM.K(601) },
            { YNM.K(480614), YNM.K(480623), YNM.K(601) },
            { YNM.K(480634), YNM.K(480643), YNM.K(601) }
        };

        /// <summary>
        /// Professional variant, 40 rows: the T2125Consts list without its fifth to twelfth rows,
        /// with the remaining rows in the same order.
        /// </summary>
        private static string[,] T2125ProConsts = {
            { YNM.K(482732), YNM.K(482741), YNM.K(595) },
            { YNM.K(482752), YNM.K(482456), YNM.K(595) },
            { YNM.K(482761), YNM.K(482770), YNM.K(595) },
            { YNM.K(473069), YNM.K(482785), YNM.K(595) },
            { YNM.K(482894), YNM.K(482269), YNM.K(595) },
            { YNM.K(482903), YNM.K(482280), YNM.K(595) },
            { YNM.K(482912), YNM.K(482291), YNM.K(595) },
            { YNM.K(482921), YNM.K(482302), YNM.K(595) },
            { YNM.K(482930), YNM.K(482313), YNM.K(595) },
            { YNM.K(482939), YNM.K(482324), YNM.K(595) },
            { YNM.K(482948), YNM.K(482335), YNM.K(595) },
            { YNM.K(482957), YNM.K(482346), YNM.K(595) },
            { YNM.K(482966), YNM.K(482357), YNM.K(595) },
            { YNM.K(374), YNM.K(482368), YNM.K(595) },
            { YNM.K(482975), YNM.K(465913), YNM.K(595) },
            { YNM.K(464), YNM.K(465924), YNM.K(595) },
            { YNM.K(482984), YNM.K(482379), YNM.K(595) },
            { YNM.K(482993), YNM.K(482390), YNM.K(595) },
            { YNM.K(483002), YNM.K(482401), YNM.K(595) },
            { YNM.K(483011), YNM.K(482412), YNM.K(595) },
            { YNM.K(483020), YNM.K(482423), YNM.K(595) },
            { YNM.K(395), YNM.K(465935), YNM.K(595) },
            { YNM.K(483029), YNM.K(482434), YNM.K(595) },
            { YNM.K(473), YNM.K(482445), YNM.K(595) },
            { YNM.K(480190), YNM.K(480199), YNM.K(595) },
            { YNM.K(491), YNM.K(483038), YNM.K(595) },
            { YNM.K(14877), YNM.K(483049), YNM.K(595) },
            { YNM.K(480581), YNM.K(480590), YNM.K(598) },
            { YNM.K(481722), YNM.K(466044), YNM.K(598) },
            { YNM.K(482), YNM.K(466013), YNM.K(598) },
            { YNM.K(14904), YNM.K(480601), YNM.K(598) },
            { YNM.K(480694), YNM.K(480703), YNM.K(598) },
            { YNM.K(480714), YNM.K(480723), YNM.K(598) },
            { YNM.K(480734), YNM.K(480743), YNM.K(598) },
            { YNM.K(481751), YNM.K(481760), YNM.K(601) },
            { YNM.K(481771), YNM.K(481780), YNM.K(601) },
            { YNM.K(481791), YNM.K(481800), YNM.K(601) },
            { YNM.K(481811), YNM.K(481820), YNM.K(601) },
            { YNM.K(480614), YNM.K(480623), YNM.K(601) },
            { YNM.K(480634), YNM.K(480643), YNM.K(601) }
        };

        /// <summary>
        /// Fishing variant, 32 rows, with several line codes and columns of its own among those
        /// shared with the other tables.
        /// </summary>
        private static string[,] T2121Consts = {
            { YNM.K(479050), YNM.K(483062), YNM.K(595) },
            { YNM.K(473069), YNM.K(482785), YNM.K(595) },
            { YNM.K(483071), YNM.K(483080), YNM.K(595) },
            { YNM.K(483091), YNM.K(483100), YNM.K(595) },
            { YNM.K(482930), YNM.K(482313), YNM.K(595) },
            { YNM.K(483111), YNM.K(483120), YNM.K(595) },
            { YNM.K(482939), YNM.K(482324), YNM.K(595) },
            { YNM.K(482948), YNM.K(482335), YNM.K(595) },
            { YNM.K(374), YNM.K(482368), YNM.K(595) },
            { YNM.K(482912), YNM.K(482291), YNM.K(595) },
            { YNM.K(482975), YNM.K(465913), YNM.K(595) },
            { YNM.K(464), YNM.K(465924), YNM.K(595) },
            { YNM.K(483131), YNM.K(483140), YNM.K(595) },
            { YNM.K(482993), YNM.K(482390), YNM.K(595) },
            { YNM.K(483020), YNM.K(482423), YNM.K(595) },
            { YNM.K(483151), YNM.K(483160), YNM.K(595) },
            { YNM.K(473), YNM.K(482445), YNM.K(595) },
            { YNM.K(480190), YNM.K(480199), YNM.K(595) },
            { YNM.K(491), YNM.K(483038), YNM.K(595) },
            { YNM.K(14877), YNM.K(483049), YNM.K(595) },
            { YNM.K(481722), YNM.K(466044), YNM.K(598) },
            { YNM.K(482), YNM.K(466013), YNM.K(598) },
            { YNM.K(14904), YNM.K(480601), YNM.K(598) },
            { YNM.K(480694), YNM.K(480703), YNM.K(598) },
            { YNM.K(480714), YNM.K(480723), YNM.K(598) },
            { YNM.K(480734), YNM.K(480743), YNM.K(598) },
            { YNM.K(481751), YNM.K(481760), YNM.K(601) },
            { YNM.K(481771), YNM.K(481780), YNM.K(601) },
            { YNM.K(481791), YNM.K(481800), YNM.K(601) },
            { YNM.K(481811), YNM.K(481820), YNM.K(601) },
            { YNM.K(480614), YNM.K(480623), YNM.K(601) },
            { YNM.K(480634), YNM.K(480643), YNM.K(601) }
        };

        /// <summary>
        /// Binds this statement to slot index in the owner's tables and fixes, by kind, the
        /// line-code table, the two titles and the two identRow flags XK and GK.
        /// </summary>
        public BusinessStatement(GLM owner, int index)
            : base(owner)
        {
            // Each scan assigns the row on every pass and stops at the first row whose K equals
            // index, so the matching row is what stays in the field; the same pattern repeats for
            // each table.
            foreach (DataRow row in P.DM.T2124P1.Rows)
            {
                identRow = row as QDA;
                if (identRow.K == index)
                {
                    break;
                }
            }

            foreach (DataRow row in P.DM.T2124P2.Rows)
            {
                partnerRow = row as LDA;
                if (partnerRow.K == index)
                {
                    break;
                }
            }

            foreach (DataRow row in P.DM.T2124P3.Rows)
            {
                ccaRow = row as NDA;
                if (ccaRow.K == index)
                {
                    break;
                }
            }

            foreach (DataRow row in P.DM.T2124P4.Rows)
            {
                chartRow = row as BDA;
                if (chartRow.K == index)
                {
                    break;
                }
            }

            foreach (DataRow row in P.DM.T2124P3_1.Rows)
            {
                ccaAdjustRow = row as JDA;
                if (ccaAdjustRow.K == index)
                {
                    break;
                }
            }

            foreach (DataRow row in P.DM.T1139.Rows)
            {
                t1139Row = row as SBA;
                if (t1139Row.K == index)
                {
                    break;
                }
            }

            // The protected fields get the same row objects, so writes through either name land in
            // the same DataRow.
            identData = identRow;
            partnerData = partnerRow;
            ccaData = ccaRow;
            chartData = chartRow;
            ccaAdjustData = ccaAdjustRow;
            // Cleared here and looked up again only in the fishing branch, so fishingRow is
            // non-null only for a fishing slot.
            fishingRow = null;

            // Set before the kind checks below, which read formIndex through the Is* properties.
            formIndex = index;

            if (IsBusiness)
            {
                lineCodes = T2125Consts;
                // Index 3 gives number 4, while index 24 gives 24 - 24 + 7 = 7, so the further
                // business slots are titled 7 to 12.
                int number = (index >= FirstExtraBusiness) ? index - FirstExtraBusiness + 7 : index + 1;

                formTitle = YNM.K(482572) + number.ToString() + YNM.K(2525);
                infoTitle = YNM.K(482595) + number.ToString() + YNM.K(2525);

                // Business and commission set XK and GK to one pair of keys, professional swaps
                // them, and fishing gives both the second key; KVZ restores the first pattern when
                // a slot of one kind carries the other kind's flag.
                identRow.XK = YNM.K(619);
                identRow.GK = YNM.K(18670);
            }
            else if (IsCommission)
            {
                lineCodes = T2125Consts;
                // Titles number slots within their own band: index 6 is commission 1 and index 11
                // is commission 6; the professional and fishing branches do the same.
                formTitle = YNM.K(482610) + (index - FirstCommission + 1).ToString() + YNM.K(2525);
                infoTitle = YNM.K(482647) + (index - FirstCommission + 1).ToString() + YNM.K(2525);

                identRow.XK = YNM.K(619);
                identRow.GK = YNM.K(18670);
            }
            else if (IsProfessional)
            {
                // Professional slots export through the shorter table, so the eight lines it
                // leaves out never appear for them.
                lineCodes = T2125ProConsts;
                formTitle = YNM.K(482664) + (index - FirstProfessional + 1).ToString() + YNM.K(2525);
                infoTitle = YNM.K(482689) + (index - FirstProfessional + 1).ToString() + YNM.K(2525);

                identRow.GK = YNM.K(619);
                identRow.XK = YNM.K(18670);
            }
            else if (IsFishing)
            {
                lineCodes = T2121Consts;
                formTitle = YNM.K(482704) + (index - FirstFishing + 1).ToString() + YNM.K(2525);
                infoTitle = YNM.K(482717) + (index - FirstFishing + 1).ToString() + YNM.K(2525);

                identRow.GK = YNM.K(18670);
                identRow.XK = YNM.K(18670);

                // The fishing slot also needs its own row from FCCA1972, found by the same
                // first-match scan on K.
                foreach (DataRow row in P.DM.FCCA1972.Rows)
                {
                    fishingRow = row as WQA;
                    if (fishingRow.K == index)
                    {
                        break;
                    }
                }
            }
        }

        /// <summary>
        /// Scans every CCA row for any slot whose opening-balance column (the one KVZ reads as
        /// opening) is above 0.001, then calls owner.XU once per such row with that row's value
        /// from column YNM.K(3623) cast to int.
        /// </summary>
        public static void RefreshClassRows(GLM owner)
        {
            try
            {
                // Rows are gathered first, so the XU calls below do not run while the Rows
                // collection is being enumerated.
                List<DataRow> rows = new List<DataRow>();
                foreach (DataRow row in owner.DM.T2124P3.Rows)
                {
                    for (int i = 1; i <= classCount; i++)
                    {
                        // The 0.001 threshold treats tiny leftovers as empty; break adds each row
                        // once even if several slots hold a balance.
                        if (ToDouble(row[YNM.K(28183) + i.ToString()]) > 0.001)
                        {
                            rows.Add(row);
                            break;
                        }
                    }
                }

                foreach (DataRow row in rows)
                {
                    // The cast to int throws if that column is null, and the surrounding catch
                    // then ends the pass without a message.
                    owner.XU(YNM.K(17162), (int)row[YNM.K(3623)]);
                }
            }
            catch
            {
            }
        }

        protected QDA Identification
        {
            get { return identRow; }
        }

        /// <summary>
        /// Two ranges count as business: indexes below FirstCommission and the band 24 to 29; for
        /// example index 5 and index 29 are business, index 30 is not.
        /// </summary>
        protected bool IsBusiness
        {
            get { return (formIndex < FirstCommission) || (formIndex >= FirstExtraBusiness && formIndex < RowLimit); }
        }

        protected bool IsCommission
        {
            get { return (formIndex >= FirstCommission) && (formIndex < FirstProfessional); }
        }

        protected bool IsProfessional
        {
            get { return (formIndex >= FirstProfessional) && (formIndex < FirstFishing); }
        }

        protected bool IsFishing
        {
            get { return (formIndex >= FirstFishing) && (formIndex < FirstExtraBusiness); }
        }

        /// <summary>
        /// Reads the class stored in slot row of the CCA row and passes it on, so callers in the
        /// slot loop need not look it up again.
        /// </summary>
        private bool AppliesHalfYearRule(int row, double amount)
        {
            double cls = ToDouble(ccaRow[YNM.K(28178) + row.ToString()]);

            return AppliesHalfYearRule(cls, amount);
        }

        protected virtual bool HasSlipIncome
        {
            set {}
        }

        /// <summary>
        /// Returns false only when the integer part of the class is 52, so 52.5 also returns false;
        /// every other class, including 0, returns true.
        /// </summary>
        protected bool AppliesHalfYearRule(double cls, double amount)
        {
            if (((int)cls) == 52)
                return false;

            return true;
        }

        /// <summary>
        /// Returns the rate as a percentage. The fractional classes are tested before the switch
        /// because the cast to int would send them to their whole-number case: 14.1 would get 100
        /// from case 14 instead of 5, and 43.2 would get 30 instead of 50.
        /// </summary>
        protected double CcaRate(double cls)
        {
            // Declining Balance Rates
            if (AQZ(cls, 10.1) || AQZ(cls, 43.1))
                return 30;
            else if (AQZ(cls, 43.2))
                return 50;
            else if (AQZ(cls, 8.1))
                return 33.333;
            else if (AQZ(cls, 14.1))
                return 5.0;
            else if (AQZ(cls, 14.11))
                return 7.0;
            else
                switch ((int)cls)
                {
                    // Cases are grouped by rate rather than by class order; for example class 3
                    // and class 26 both give 5, and class 12 and class 52 both give 100.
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
                        return 100;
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
                    // A class with no case returns 0, so in KVZ the maximum claim for that slot is
                    // only its expensed amount.
                    default:
                        return 0.0;
                }
        }

        /// <summary>
        /// NAICS validation depends on kind: fishing codes go through NXK and all other kinds
        /// through LXK; GVZ calls this on identRow.C.
        /// </summary>
        private bool IsValidNaics(string code)
        {
            if (IsFishing)
                return NXK(code);
            else
                return LXK(code);
        }

        /// <summary>
        /// Adds every addition amount whose paired class field equals cls. The ten amounts are the
        /// ones KVZ computes just before the slot loop, so this has to run after them. For example,
        /// VF = 8 and KF = 8 with cls 8 gives ZX + AX.
        /// </summary>
        private void SumAdditions(double cls, int row)
        {
            double total = 0;

            if (ccaRow.VF == cls)
                total += ccaRow.ZX;

            if (ccaRow.ZF == cls)
                total += ccaRow.KX;

            if (ccaRow.KF == cls)
                total += ccaRow.AX;

            if (ccaRow.AF == cls)
                total += ccaRow.MX;

            if (ccaRow.MF == cls)
                total += ccaRow.UX;

            if (ccaRow.UF == cls)
                total += ccaRow.FX;

            if (ccaRow.WX == cls)
                total += ccaRow.FG;

            if (ccaRow.DX == cls)
                total += ccaRow.XG;

            if (ccaRow.TX == cls)
                total += ccaRow.GG;

            if (ccaRow.IX == cls)
                total += ccaRow.QG;

            // The result goes to the slot's additions column; KVZ has already zeroed it, so a slot
            // whose class matches no pair ends with 0.
            ccaRow[YNM.K(28517) + row.ToString()] = total;

            // Unless P.WM is set, the column KVZ later reads as the accelerated amount is capped
            // at the slot's additions total, so 3000 with additions of 2000 becomes 2000.
            if (!P.WM && (double)ccaRow[YNM.K(466124) + row.ToString() + YNM.K(466119)] > (double)ccaRow[YNM.K(28517) + row.ToString()])
            {
                ccaRow[YNM.K(466124) + row.ToString() + YNM.K(466119)] = ccaRow[YNM.K(28517) + row.ToString()];
            }
        }

        /// <summary>
        /// Same matching as SumAdditions over six class/amount pairs, KQ, AQ and MQ and then YQ, OQ
        /// and CQ, all computed earlier in KVZ; the total goes to the slot's dispositions column.
        /// </summary>
        private void SumDispositions(double cls, int row)
        {
            double total = 0;

            if ((double)ccaRow.TG == cls)
                total += ccaRow.KQ;

            if (ccaRow.IG == cls)
                total += ccaRow.AQ;

            if (ccaRow.YG == cls)
                total += ccaRow.MQ;

            if (ccaRow.FQ == cls)
                total += ccaRow.YQ;

            if (ccaRow.XQ == cls)
                total += ccaRow.OQ;

            if (ccaRow.GQ == cls)
                total += ccaRow.CQ;

            ccaRow[YNM.K(466124) + row.ToString()] = total;
        }

        /// <summary>
        /// Fills the chart row and hands its grand total to identRow.CA, which the expense sums
        /// include, so KVZ calls this after income and before expenses.
        /// </summary>
        private void CalculateChart()
        {
            double total = 0;

            // SZ is ten times EZ and RZ is CZ capped at SZ: EZ 300 and CZ 4000 give SZ 3000 and RZ
            // 3000, and Q takes the capped value.
            chartRow.SZ = 10.0 * chartRow.EZ;
            chartRow.RZ = chartRow.CZ;
            if (chartRow.RZ > chartRow.SZ) chartRow.RZ = chartRow.SZ;
            chartRow.Q = chartRow.RZ;

            // Same cap for the second pair: ZK = 10 × AK, MK = VK capped at ZK, copied to FZ.
            chartRow.ZK = 10.0 * chartRow.AK;
            chartRow.MK = chartRow.VK;
            if (chartRow.MK > chartRow.ZK) chartRow.MK = chartRow.ZK;
            chartRow.FZ = chartRow.MK;

            // QK and, below, CK are 85 percent of NK and HK; JK and EK come from ULZ and are
            // capped at WK and VA before being copied on.
            chartRow.QK = chartRow.NK * 0.85;

            chartRow.JK = ULZ(chartRow.BK, chartRow.FK);
            chartRow.DK = chartRow.JK;
            if (chartRow.DK > chartRow.WK) chartRow.DK = chartRow.WK;
            chartRow.W = chartRow.DK;

            chartRow.CK = chartRow.HK * 0.85;

            chartRow.EK = ULZ(chartRow.RK, chartRow.IK);
            chartRow.ZA = chartRow.EK;
            if (chartRow.ZA > chartRow.VA) chartRow.ZA = chartRow.VA;
            chartRow.LZ = chartRow.ZA;

            total = 0;
            for (int i = 3; i <= 10; i++)
                total += ToDouble(chartRow[YNM.K(15746) + i.ToString() + YNM.K(595)]);
            total += chartRow.D;
            chartRow.S = total;

            // The share is A / M, capped at 1, and stays 0 when M fails EGZ. A = 6000 and M =
            // 20000 give 0.3, so S = 5000 yields E = 1500; A above M gives share 1, a case GVZ
            // also reports.
            total = 0;
            if (EGZ(chartRow.M))
            {
                total = (double)chartRow.A / (double)chartRow.M;
                if (total > 1)
                    total = 1;
            }

            chartRow.E = chartRow.S * total;
            chartRow.KZ = chartRow.E + chartRow.R + chartRow.VZ;

            // Second section with the other column suffix; its share AZ / MZ has no cap at 1.
            total = 0;
            for (int i = 3; i <= 10; i++)
                total += ToDouble(chartRow[YNM.K(15746) + i.ToString() + YNM.K(598)]);
            total += chartRow.JZ;
            chartRow.DZ = total;

            total = 0;
            if (EGZ(chartRow.MZ))
                total = chartRow.AZ / (double)chartRow.MZ;
            chartRow.TZ = chartRow.DZ * total;
            chartRow.OZ = chartRow.TZ + chartRow.IZ + chartRow.YZ;

            // PZ combines both section totals and is copied into identRow.CA for the expense sums.
            chartRow.PZ = chartRow.KZ + chartRow.OZ;
            identRow.CA = chartRow.PZ;
        }

        protected double PartnerSubtotal
        {
            get { return partnerRow.XZ + partnerRow.GZ; }
        }

        /// <summary>
        /// Returns YZ / IZ only when both pass EGZ, otherwise 1; YZ 200 and IZ 1000 give 0.2.
        /// </summary>
        protected double PartnerRatio
        {
            get
            {
                if (EGZ(partnerRow.YZ))
                {
                    if (EGZ(partnerRow.IZ))
                        return partnerRow.YZ / partnerRow.IZ;
                }

                return 1;
            }
        }

        /// <summary>
        /// Sums seven cost fields into TZ, takes ULZ of TZ and IZ, adds OZ and PZ into CZ, then
        /// limits the claim EZ to the income SZ left after other lines. KVZ must set partnerRow.W
        /// first, because SZ is taken from it.
        /// </summary>
        private void CalculateHomeExpenses()
        {
            partnerRow.TZ = partnerRow.XZ + partnerRow.GZ + partnerRow.QZ + partnerRow.LZ + partnerRow.JZ + partnerRow.BZ + partnerRow.WZ;
            partnerRow.YZ = ULZ(partnerRow.TZ, partnerRow.IZ);
            partnerRow.CZ = partnerRow.YZ + partnerRow.OZ + partnerRow.PZ;

            // Negative income is raised to 0, so no amount can be claimed against a loss: W of
            // -200 gives SZ 0 and, for a non-negative CZ, EZ 0.
            if (partnerRow.W < 0)
                partnerRow.SZ = 0;
            else
                partnerRow.SZ = partnerRow.W;

            partnerRow.HZ = ULZ(partnerRow.CZ, partnerRow.SZ);

            // EZ is the smaller of CZ and SZ, so CZ 5000 and W 3000 give 3000; D carries it back
            // to KVZ, which subtracts it from W.
            if (partnerRow.CZ < partnerRow.SZ)
                partnerRow.EZ = partnerRow.CZ;
            else
                partnerRow.EZ = partnerRow.SZ;

            partnerRow.D = partnerRow.EZ;
        }

        private static double ToDouble(object value)
        {
            try
            {
                return Convert.ToDouble(value);
            }
            catch (Exception)
            {
                return 0;
            }
        }

        private void CalculateBusinessIncome()
        {
            // Zeroes fields that CalculateProfessionalIncome reads or writes, so amounts left from
            // a professional calculation on this row do not carry into this one.
            identRow.OM = 0;
            identRow.EZ = identRow.CM = identRow.SM = 0;
            identRow.RZ = 0;
            identRow.VK = 0;
            identRow.KK = 0;
            identRow.AK = 0;
            identRow.MK = 0;
            identRow.NK = identRow.UK = 0;

            // For the further business slots this overwrites the QM value KVZ stores just before
            // the call, so their LM in CalculateBusinessExpenses excludes it.
            if (formIndex >= FirstExtraBusiness)
            {
                identRow.QM = 0;
            }

            // Only the first commission slot, index 6, pulls an amount through RQZ; any other
            // commission slot starts OM at 0.
            if (IsCommission)
            {
                if (formIndex == FirstCommission)
                    identRow.OM = RQZ(YNM.K(3752), YNM.K(3767));
            }
            else if (IsBusiness && formIndex == FirstBusiness)
            {
                double slipIncome = IGZ(YNM.K(3791)) + IGZ(YNM.K(20178));
                identRow.OM = RQZ(YNM.K(3752), YNM.K(14392)) + slipIncome;
                if (EGZ(slipIncome))
                    HasSlipIncome = true;
            }

            // Gross chain: TZ = OM + PM, then OZ and SZ through ULZ, JK = OZ + SZ, DK = TK + WK,
            // FK = BK + DK, and YK = FK + JK.
            identRow.TZ = identRow.OM + identRow.PM;
            identRow.OZ = ULZ(identRow.TZ, identRow.HZ);
            identRow.SZ = ULZ(identRow.PZ, identRow.CZ);
            identRow.QK = identRow.JK = identRow.OZ + identRow.SZ;
            identRow.DK = identRow.TK + identRow.WK;
            identRow.FK = identRow.BK + identRow.DK;
            identRow.YK = identRow.FK + identRow.JK;

            // Business and commission slots fill the five-part total AA and GA = ULZ(AA, XA);
            // other kinds zero these fields, so QA below equals YK for them.
            if (IsBusiness || IsCommission)
            {
                identRow.AA = identRow.EK + identRow.RK + identRow.VA + identRow.ZA + identRow.KA;
                identRow.GA = ULZ(identRow.AA, identRow.XA);
            }
            else
            {
                identRow.AA = identRow.EK = identRow.RK = identRow.VA = identRow.ZA = identRow.KA = identRow.GA = 0;
            }

            identRow.QA = identRow.YK - identRow.GA;
        }

        private void CalculateProfessionalIncome()
        {
            // Zeroes the fields the business path reads, so a row recalculated as professional
            // keeps none of them.
            identRow.QK = identRow.TZ = identRow.OM = identRow.PM = 0;
            identRow.PZ = 0;
            identRow.CZ = 0;

            // Only the first professional slot, index 12, pulls CM through RQZ; other professional
            // slots keep what CM already holds.
            if (formIndex == FirstProfessional)
                identRow.CM = RQZ(YNM.K(3752), YNM.K(14405));

            // EZ = CM + SM, AK = EZ - KK, ZK = RZ - VK, and NK and JK get AK + MK + ZK: CM 50000
            // and KK 2000 with the rest 0 give 48000.
            identRow.EZ = identRow.CM + identRow.SM;
            identRow.AK = identRow.EZ - identRow.KK;
            identRow.ZK = identRow.RZ - identRow.VK;
            identRow.NK = identRow.JK = identRow.AK + identRow.MK + identRow.ZK;

            // A negative result sets both JK and NK to 0, so YK below never adds a loss from these
            // lines.
            if (identRow.JK < 0)
                identRow.JK = identRow.NK = 0;

            identRow.DK = identRow.TK + identRow.WK;
            identRow.FK = identRow.BK + identRow.DK;
            identRow.YK = identRow.FK + identRow.JK;
        }

        private void CalculateFishingIncome()
        {
            // Only the first fishing slot, index 18, pulls EM and derives OM from it through ULZ;
            // other fishing slots start OM at 0 and leave EM as stored.
            if (formIndex == FirstFishing)
            {
                identRow.EM = RQZ(YNM.K(1379), YNM.K(481831));
                identRow.OM = ULZ(RQZ(YNM.K(1379), YNM.K(21136)), identRow.EM);
            }
            else
            {
                identRow.OM = 0;
            }

            identRow.YM = identRow.OM + identRow.PM;
            // YK adds eight fields, among them YM (OM + PM) and EM.
            identRow.YK = identRow.BM + identRow.WM + identRow.DM + identRow.TM + identRow.IM + identRow.YM + identRow.EM + identRow.RM;
        }

        private void CalculateBusinessExpenses()
        {
            // GM sums twenty expense fields, including CA from CalculateChart; LM adds QM from the
            // CCA step, and NM = QA - LM is the net result.
            identRow.GM = identRow.NA + identRow.JA + identRow.BA + identRow.WA + identRow.DA + identRow.TA + identRow.IA + identRow.YA + identRow.OA + identRow.PA +
                identRow.CA + identRow.HA + identRow.EA + identRow.RA + identRow.VM + identRow.ZM + identRow.KM + identRow.AM + identRow.UM + identRow.FM;
            identRow.LM = identRow.GM + identRow.QM;
            identRow.NM = identRow.QA - identRow.LM;

            // JM copies NM unless its integer part is 0, when it becomes 1: NM 0.6 or -0.4 gives
            // JM 1, while NM -3.2 stays -3.2.
            if ((int)identRow.NM == 0)
                identRow.JM = 1;
            else
                identRow.JM = identRow.NM;

            // CK and HK record YK and QA; the professional variant sets CK to 0 and HK to YK
            // instead.
            identRow.CK = identRow.YK;
            identRow.HK = identRow.QA;
        }

        private void CalculateProfessionalExpenses()
        {
            identRow.CK = 0;
            identRow.GM = identRow.NA + identRow.JA + identRow.BA + identRow.WA + identRow.DA + identRow.TA + identRow.IA + identRow.YA + identRow.OA + identRow.PA +
                identRow.CA + identRow.HA + identRow.EA + identRow.RA + identRow.VM + identRow.ZM + identRow.KM + identRow.AM + identRow.UM + identRow.FM;
            identRow.LM = identRow.GM + identRow.QM;
            // The professional net result is taken from YK, since this kind has no QA line.
            identRow.NM = identRow.YK - identRow.LM;

            if ((int)identRow.NM == 0)
                identRow.JM = 1;
            else
                identRow.JM = identRow.NM;

            identRow.CK = 0;
            identRow.HK = identRow.YK;
        }

        private void CalculateFishingExpenses()
        {
            // LU = FU + XU + GU and WU = LU - BU; WU is one of the fifteen fields in the fishing
            // GM, and this variant leaves CK and HK unset.
            identRow.LU = identRow.FU + identRow.XU + identRow.GU;
            identRow.WU = identRow.LU - identRow.BU;
            identRow.GM = identRow.KU + identRow.AU + identRow.DA + identRow.MU + identRow.TA + identRow.IA + identRow.PA + identRow.BA +
                identRow.CA + identRow.HA + identRow.UU + identRow.RA + identRow.KM + identRow.WU + identRow.FM;
            identRow.LM = identRow.GM + identRow.QM;
            identRow.NM = identRow.YK - identRow.LM;

            if ((int)identRow.NM == 0)
                identRow.JM = 1;
            else
                identRow.JM = identRow.NM;
        }

        /// <summary>
        /// Recalculates the whole slot and returns a fixed key, or an empty string when a date
        /// fails validation. The order matters: the CCA schedule fills QM, income fills YK and QA,
        /// the chart fills CA, expenses need all three, and the partner lines use NM.
        /// </summary>
        public override string KVZ()
        {
            string startDate = SGZ((DataRow)identRow, YNM.K(481844));

            // A start date must be empty or exactly 8 characters; anything else is reported, U is
            // blanked and the method returns before any amount is touched. The end date is checked
            // the same way and blanks Q.
            if (startDate.Length != 8 && startDate.Length != 0)
            {
                P.QX(LZM.K, NZM.DateNotValid);

                identRow.U = "";

                return "";
            }

            string endDate = SGZ((DataRow)identRow, YNM.K(481855));

            if (endDate.Length != 8 && endDate.Length != 0)
            {
                P.QX(LZM.K, NZM.DateNotValid);

                identRow.Q = "";
                return "";
            }

            // A business or commission slot carrying the professional flag, or a professional slot
            // carrying the business flag, is reported, and XK and GK are reset to the pattern the
            // constructor uses for this kind.
            if (IsBusiness || IsCommission)
            {
                if (WLZ((DataRow)identRow, YNM.K(481866)))
                {
                    P.QX(LZM.K, NZM.UseT2125Professional);

                    identRow.XK = YNM.K(619);
                    identRow.GK = YNM.K(18670);
                }
            }
            else if (IsProfessional)
            {
                if (WLZ((DataRow)identRow, YNM.K(481877)))
                {
                    P.QX(LZM.K, NZM.UseT2125Business);

                    identRow.GK = YNM.K(619);
                    identRow.XK = YNM.K(18670);
                }
            }

            // FZ acts as a percentage later, as the owner's share of NM and the ownership percent
            // in the exports, so values above 100 are reported and reset to 0; 0 then means the
            // whole NM.
            if (identRow.FZ > 100)
            {
                P.JX(LZM.K, NZM.InvaliPerValue, formTitle);

                identRow.FZ = 0;
            }

            // A is filled from AZ.Z only when CU() is true or M is empty, while M is rebuilt from
            // two AZ columns on every pass that gets this far.
            if (identRow.CU() || identRow.M.Length == 0)
            {
                identRow.A = AZ.Z;
            }

            identRow.M = SGZ((DataRow)AZ, YNM.K(14922)) + YNM.K(280) + SGZ((DataRow)AZ, YNM.K(14941));

            // Each group computes amounts with ULZ and sums them (BX, DG, UQ, SQ); these are the
            // amounts SumAdditions and SumDispositions later match to classes, so they have to be
            // set before the slot loop.
            ccaRow.ZX = ULZ(ccaRow.WF, ccaRow.PF);
            ccaRow.KX = ULZ(ccaRow.DF, ccaRow.CF);
            ccaRow.AX = ULZ(ccaRow.TF, ccaRow.SF);
            ccaRow.MX = ULZ(ccaRow.IF, ccaRow.HF);
            ccaRow.UX = ULZ(ccaRow.YF, ccaRow.RF);
            ccaRow.FX = ULZ(ccaRow.OF, ccaRow.VX);

            ccaRow.BX = ccaRow.ZX + ccaRow.KX + ccaRow.AX + ccaRow.MX + ccaRow.UX + ccaRow.FX;

            ccaRow.FG = ULZ(ccaRow.SX, ccaRow.VG);
            ccaRow.XG = ULZ(ccaRow.HX, ccaRow.KG);
            ccaRow.GG = ULZ(ccaRow.EX, ccaRow.AG);
            ccaRow.QG = ULZ(ccaRow.RX, ccaRow.MG);
            ccaRow.DG = ccaRow.FG + ccaRow.XG + ccaRow.GG + ccaRow.QG;

            ccaRow.KQ = ULZ(ccaRow.SG, ccaRow.RG);
            ccaRow.AQ = ULZ(ccaRow.HG, ccaRow.VQ);
            ccaRow.MQ = ULZ(ccaRow.EG, ccaRow.ZQ);
            ccaRow.UQ = ccaRow.KQ + ccaRow.AQ + ccaRow.MQ;

            ccaRow.YQ = ULZ(ccaRow.JQ, ccaRow.DQ);
            ccaRow.OQ = ULZ(ccaRow.BQ, ccaRow.TQ);
            ccaRow.CQ = ULZ(ccaRow.WQ, ccaRow.IQ);
            ccaRow.SQ = ccaRow.YQ + ccaRow.OQ + ccaRow.CQ;

            // Cap on the total expensed over all slots; ccaAdjustRow.VK tracks how much of it
            // earlier slots have used.
            double expensingLimit = 1500000;
            double limitShare = chartRow.NM;
            bool saved;

            // When the condition holds, ZL adds eight chart percentage columns; above 100 both ZL
            // and VL become 0, which leaves an expensing limit of 0, otherwise VL = FLZ(limit,
            // chartRow.NM / 100) becomes the limit.
            if (!ccaRow.PAZ() && ccaRow.RQ.StartsWith(YNM.K(1102)))
            {
                ccaRow.ZL = 0;

                for (int i = 1; i < 9; i++)
                    ccaRow.ZL += ToDouble(chartRow[YNM.K(480871) + i.ToString()]);

                if (ccaRow.ZL > 100)
                {
                    ccaRow.ZL = ccaRow.VL = 0;
                }
                else
                {
                    ccaRow.VL = FLZ(expensingLimit, limitShare / 100);
                }

                expensingLimit = ccaRow.VL;
            }
            else
            {
                // Otherwise ZL and VL are cleared and the limit stays at its starting value.
                ccaRow.ZL = ccaRow.VL = 0;
            }

            // Each class may be used in only one slot. A repeated class is reported once it is
            // seen again and then cleared from the later slot. The rate, additions and
            // dispositions for every slot are reset first so that cleared slots keep no old values.
            bool[] classUsed = new bool[allowedClasses.Length];

            for (int j = 0; j < allowedClasses.Length; j++)
                classUsed[j] = false;

            for (int i = 1; i <= classCount; i++)
            {
                double cls = ToDouble(ccaRow[YNM.K(28178) + i.ToString()]);

                ccaRow[YNM.K(466096) + i.ToString()] = 0d;
                ccaRow[YNM.K(28517) + i.ToString()] = 0d;
                ccaRow[YNM.K(466124) + i.ToString()] = 0d;

                if (EGZ(cls))
                {
                    for (int j = 0; j < allowedClasses.Length; j++)
                    {
                        //  Only apply this one time per class
                        if (!classUsed[j] && cls == allowedClasses[j])
                        {
                            // Marking the class used before summing means a later slot with the
                            // same class takes the other branch and is cleared.
                            classUsed[j] = true;

                            SumAdditions(cls, i);
                            SumDispositions(cls, i);

                            ccaRow[YNM.K(466096) + i.ToString()] = CcaRate(cls);
                        }
                        else if (classUsed[j] && cls == allowedClasses[j])
                        {
                            // The duplicate message is suppressed when P.WM is set, but the later
                            // slot is still cleared.
                            if (!P.WM)
                                P.JX(LZM.K, NZM.CCA_CLASS_DUP, Convert.ToString(cls));

                            // P.MU is set to true for this write and restored in finally, so its
                            // earlier value comes back even if the write throws; later writes in
                            // this method save and restore it the same way.
                            saved = P.MU;
                            P.MU = true;
                            try
                            {
                                ccaRow[YNM.K(28178) + i.ToString()] = 0d;
                            }
                            finally
                            {
                                P.MU = saved;
                            }

                            // The break ends the class search for this slot; the cleared slot
                            // keeps the zero rate, additions and dispositions written at the start
                            // of the pass.
                            break;
                        }
                    }
                }
            }

            // VK is zeroed before the slot loop and adds each slot's expensed amount, so every
            // slot sees what is left of the expensing limit.
            ccaAdjustRow.VK = 0;

            for (int i = 1; i <= classCount; i++)
            {
                string n = i.ToString();

                double opening = ToDouble(ccaRow[YNM.K(28183) + n]);
                double additions = ToDouble(ccaRow[YNM.K(28517) + n]);
                double adjustAdditions = ToDouble(ccaAdjustRow[YNM.K(28517) + n + YNM.K(477138)]);
                double dispositions = ToDouble(ccaRow[YNM.K(466124) + n]);
                double adjustDispositions = ToDouble(ccaAdjustRow[YNM.K(466124) + n + YNM.K(477138)]);

                // Balance before any claim: opening 10000 plus additions 2000 minus dispositions
                // 500 gives 11500.
                double balance = opening + additions - dispositions;
                ccaRow[YNM.K(466129) + n] = balance;

                // The eligible amount is ULZ of the adjustment additions and dispositions, stored
                // in the adjustment row's matching column.
                double eligible = ULZ(adjustAdditions, adjustDispositions);
                ccaAdjustRow[YNM.K(466129) + n + YNM.K(477138)] = eligible;

                double expensed = 0;

                saved = P.MU;
                P.MU = true;

                try
                {
                    // Unless the flag column YNM.K(481888) is set or P.WM is set, the expensed
                    // column is filled with the full eligible amount; with the flag set, the
                    // entered amount is kept and only the caps below apply.
                    if (!WLZ((DataRow)ccaAdjustRow, YNM.K(481888)) && !P.WM)
                        ccaAdjustRow[YNM.K(466149) + n + YNM.K(477138)] = eligible;

                    expensed = ToDouble(ccaAdjustRow[YNM.K(466149) + n + YNM.K(477138)]);

                    // The entered amount is capped first at eligible, then at what is left of the
                    // limit: limit 1500000 with VK already 1400000 and eligible 300000 leaves
                    // 100000. With P.WM set neither cap is written and the read amount stands.
                    if (expensed > eligible)
                    {
                        if (!P.WM)
                        {
                            expensed = eligible;
                            ccaAdjustRow[YNM.K(466149) + n + YNM.K(477138)] = expensed;
                        }
                    }

                    if (expensed > expensingLimit - ccaAdjustRow.VK)
                    {
                        if (!P.WM)
                        {
                            expensed = expensingLimit - ccaAdjustRow.VK;
                            ccaAdjustRow[YNM.K(466149) + n + YNM.K(477138)] = expensed;
                        }
                    }
                }
                finally
                {
                    P.MU = saved;
                }

                ccaAdjustRow.VK += expensed;

                // Additions not covered by the adjustment row are kept and unused eligible amount
                // is added: additions 2000, adjustment additions 1500, eligible 1500 and expensed
                // 1000 give 1000; a negative result becomes 0.
                double remaining = additions - adjustAdditions + eligible - expensed;
                if (remaining < 0)
                    remaining = 0;
                ccaAdjustRow[YNM.K(16827) + n + YNM.K(477138)] = remaining;

                // The accelerated amount is the column SumAdditions caps; afterExpensing is ULZ of
                // balance and expensed, stored in the adjustment row.
                double accelerated = ToDouble(ccaRow[YNM.K(466124) + n + YNM.K(466119)]);
                double afterExpensing = ULZ(balance, expensed);
                ccaAdjustRow[YNM.K(16672) + n + YNM.K(477138)] = afterExpensing;

                double netAccelerated = ULZ(dispositions + accelerated, remaining);
                ccaRow[YNM.K(466144) + n + YNM.K(466119)] = netAccelerated;

                // The factor that scales the accelerated adjustment defaults to 0.5; classes 43.1
                // and 54 get 2.3333333333333335, 55 gets 1.5, and 43.2 and 53 get 1.
                double factor = 0.5;
                double cls = ToDouble(ccaRow[YNM.K(28178) + n]);

                if (AQZ(cls, 43.1) || AQZ(cls, 54))
                    factor = 2.3333333333333335;

                if (AQZ(cls, 55))
                    factor = 1.5;
                else if (AQZ(cls, 43.2) || AQZ(cls, 53))
                    factor = 1;

                // The adjustment is FLZ of ULZ(accelerated, netAccelerated) and the factor, stored
                // in the accelerated row's rate-suffixed column.
                double acceleratedAdjustment = FLZ(ULZ(accelerated, netAccelerated), factor);
                ccaRow[YNM.K(466096) + n + YNM.K(466119)] = acceleratedAdjustment;

                // The half-year amount is half of halfYearBase, so a base of 3000 gives 1500; for
                // class 52 AppliesHalfYearRule returns false and it stays 0.
                double halfYearBase = ULZ(remaining + adjustDispositions, accelerated + dispositions);
                double halfYear = 0;
                if (AppliesHalfYearRule(i, halfYearBase))
                    halfYear = halfYearBase / 2;
                ccaRow[YNM.K(466139) + n] = halfYear;

                // rateBase combines afterExpensing and the accelerated adjustment, then takes ULZ
                // with the half-year amount; it is stored as the slot's base column.
                double rateBase = ULZ(afterExpensing + acceleratedAdjustment, halfYear);
                ccaRow[YNM.K(466144) + n] = rateBase;

                // The largest claim is the rate applied to rateBase plus the expensed amount:
                // rateBase 10000 at 20 percent with 1000 expensed gives 3000.
                double maximum = rateBase * ToDouble(ccaRow[YNM.K(466096) + n]) / 100 + expensed;

                // When the override flag YNM.K(24887) is not set, the claim column is set to the
                // maximum unless AQZ already finds it equal.
                if (!WLZ((DataRow)ccaRow, YNM.K(24887)))
                {
                    saved = P.MU;
                    P.MU = true;

                    if (!AQZ(ccaRow[YNM.K(466149) + n], maximum))
                        ccaRow[YNM.K(466149) + n] = maximum;

                    P.MU = saved;
                }

                // In every case the claim is then capped at the maximum, so an entered claim may
                // be lower than the maximum but never higher.
                if (maximum < ToDouble(ccaRow[YNM.K(466149) + n]))
                    ccaRow[YNM.K(466149) + n] = maximum;

                // Closing balance is the balance before the claim minus the claim; with 11500 and
                // a claim of 3000 it is 8500.
                ccaRow[YNM.K(16827) + n] = balance - ToDouble(ccaRow[YNM.K(466149) + n]);
            }

            // Total of all ten claim columns; it becomes ccaRow.BU, which QM carries into the
            // expense totals.
            double totalCca = 0;

            for (int i = 1; i <= classCount; i++)
            {
                totalCca += ToDouble(ccaRow[YNM.K(466149) + i.ToString()]);
            }

            // With the flag YNM.K(481901) unset, BU follows the total whenever AQZ finds them
            // different; with it set, BU is replaced only when XQZ of the total and ccaRow.MU
            // holds.
            if (!WLZ((DataRow)ccaRow, YNM.K(481901)) && !AQZ(ccaRow.BU, totalCca))
            {
                saved = P.MU;
                P.MU = true;

                if (!AQZ(ccaRow.BU, totalCca))
                {
                    ccaRow.BU = totalCca;
                }

                P.MU = saved;
            }
            else if (XQZ(totalCca, ccaRow.MU))
            {
                ccaRow.BU = totalCca;
            }

            double fishingCca = 0;

            // Fishing slots add their own amount at two entered rates: B = 20000 at D = 15 gives O
            // = 3000, the same is done for W at T, C = O + P, and S and E are the ULZ results of
            // each base with its amount.
            if (fishingRow != null && IsFishing)
            {
                double rateB = fishingRow.D / 100;
                double rateW = fishingRow.T / 100;
                fishingRow.O = fishingRow.B * rateB;
                fishingRow.P = fishingRow.W * rateW;
                fishingRow.C = fishingRow.O + fishingRow.P;
                fishingRow.S = ULZ(fishingRow.B, fishingRow.O);
                fishingRow.E = ULZ(fishingRow.W, fishingRow.P);
                fishingCca = fishingRow.C;
            }

            // QM feeds LM = GM + QM in every expense variant, though CalculateBusinessIncome
            // zeroes it again for the further business slots.
            identRow.QM = ccaRow.BU + fishingCca;

            // Income has to come before CalculateChart and the expense step, because expenses read
            // QA or YK from it and CA from the chart.
            if (IsBusiness || IsCommission)
            {
                CalculateBusinessIncome();
            }
            else if (IsProfessional)
            {
                CalculateProfessionalIncome();
            }
            else if (IsFishing)
            {
                CalculateFishingIncome();
            }

            CalculateChart();

            if (IsBusiness || IsCommission)
            {
                CalculateBusinessExpenses();
            }
            else if (IsProfessional)
            {
                CalculateProfessionalExpenses();
            }
            else if (IsFishing)
            {
                CalculateFishingExpenses();
            }

            // The owner's share of NM: with FZ at 0 the whole amount is kept, otherwise NM 40000
            // at FZ 60 gives M = 24000.
            partnerRow.A = identRow.NM;

            if (identRow.FZ == 0)
                partnerRow.M = partnerRow.A;
            else
                partnerRow.M = partnerRow.A * identRow.FZ / 100;

            // U adds M, Q, L (just zeroed) and N; B takes the five-field sum FZ of partnerRow, and
            // W = U - B is what CalculateHomeExpenses may claim against.
            partnerRow.L = 0;
            partnerRow.U = partnerRow.M + partnerRow.Q + partnerRow.L + partnerRow.N;
            partnerRow.FZ = partnerRow.VZ + partnerRow.KZ + partnerRow.AZ + partnerRow.MZ + partnerRow.UZ;
            partnerRow.B = partnerRow.FZ;
            partnerRow.W = partnerRow.U - partnerRow.B;

            CalculateHomeExpenses();

            // T, the result after home expenses, is what CalculateAdditionalIncome receives and
            // what FormType, CVZ and QVZ test.
            partnerRow.T = partnerRow.W - partnerRow.D;

            // PK takes YK unless RGZ(T) and KQZ(YK) both hold, when it is set to 1; O is handled
            // the same way with the tests reversed after CalculateAdditionalIncome.
            if (RGZ(partnerRow.T) && KQZ(identRow.YK))
                identRow.PK = 1;
            else
                identRow.PK = identRow.YK;

            // Runs after T is final, because its fallback copies T straight into chartRow.YA.
            CalculateAdditionalIncome(partnerRow.T);

            if (KQZ(partnerRow.T) && RGZ(identRow.YK))
                partnerRow.O = 1;
            else
                partnerRow.O = partnerRow.T;

            // When YK or T fails ZQZ, either of PK and O whose source passes KQZ is set to 1,
            // replacing the value set above.
            if (!ZQZ(identRow.YK) || !ZQZ(partnerRow.T))
            {
                if (KQZ(identRow.YK))
                    identRow.PK = 1;

                if (KQZ(partnerRow.T))
                    partnerRow.O = 1;
            }

            // Each kind then calls its own method from another part of the class, after every row
            // value here is final.
            if (IsBusiness)
            {
                CXK();
            }
            else if (IsCommission)
            {
                SXK();
            }
            else if (IsProfessional)
            {
                HXK();
            }
            else if (IsFishing)
            {
                EXK();
            }

            // Five partner amounts are NM times a percentage column over 100: NM 40000 with 25 in
            // UK gives MK = 10000.
            partnerRow.MK = identRow.NM * partnerRow.UK / 100;
            partnerRow.JK = identRow.NM * partnerRow.BK / 100;
            partnerRow.PK = identRow.NM * partnerRow.CK / 100;
            partnerRow.KA = identRow.NM * partnerRow.AA / 100;
            partnerRow.JA = identRow.NM * partnerRow.BA / 100;

            return YNM.K(7238);
        }

        /// <summary>
        /// Fills the chart's additional-income lines from the t1139 row when both dates are 8
        /// characters and that row passes its checks; otherwise WA and JA are cleared and YA takes
        /// netIncome as it is.
        /// </summary>
        private void CalculateAdditionalIncome(double netIncome)
        {
            string startDate = SGZ((DataRow)identRow, YNM.K(481844));
            string endDate = SGZ((DataRow)identRow, YNM.K(481855));

            // KA is rebuilt from three identRow fields only when none of MX(), FX() or GX() holds;
            // otherwise its stored value stays.
            if (!identRow.MX() && !identRow.FX() && !identRow.GX())
                chartRow.KA = identRow.KZ + identRow.AZ + identRow.MZ;

            // OA and PA default to -1, and the dates below replace them only when they parse.
            chartRow.OA = chartRow.PA = -1;

            // The dates are read as digits 1-4 year, 5-6 month and 7-8 day; text that is not a
            // valid date makes DateTime throw, the catch skips the rest of this block, and the
            // totals after it still run.
            if (startDate.Length == 8 && endDate.Length == 8 && !t1139Row.NA() && t1139Row.XZ.Equals(YNM.K(480897)))
            {
                try
                {
                    DateTime start = new DateTime(Convert.ToInt32(startDate.Substring(0, 4)), Convert.ToInt32(startDate.Substring(4, 2)), Convert.ToInt32(startDate.Substring(6, 2)));
                    DateTime end = new DateTime(Convert.ToInt32(endDate.Substring(0, 4)), Convert.ToInt32(endDate.Substring(4, 2)), Convert.ToInt32(endDate.Substring(6, 2)));
                    DateTime yearEnd = new DateTime(2022, 12, 31);

                    // Both counts include the first and last day: a period that starts and ends on
                    // the same day gives PA = 1.
                    chartRow.OA = (int)(yearEnd - start).TotalDays + 1;
                    chartRow.PA = (int)(end - start).TotalDays + 1;

                    // A period ending before the fixed year-end takes the first branch: A is net
                    // income, Q is M capped at KZ.E, and L = ULZ(A, Q) is spread over the days
                    // left.
                    if (end < yearEnd)
                    {
                        int fiscalDays = (int)(end - start).TotalDays + 1;

                        t1139Row.A = netIncome;
                        t1139Row.U = KZ.E;
                        t1139Row.Q = t1139Row.M;
                        if (t1139Row.Q > t1139Row.U)
                            t1139Row.Q = t1139Row.U;
                        t1139Row.L = ULZ(t1139Row.A, t1139Row.Q);
                        t1139Row.B = Convert.ToString(fiscalDays);

                        // Days from the end date to the year-end, excluding the end date; 200
                        // fiscal days and 100 remaining give W = 0.5, and a fiscal count not above
                        // 0.1 leaves W at 0.
                        int remainingDays = (int)(yearEnd - end).TotalDays;
                        t1139Row.N = Convert.ToString(remainingDays);
                        t1139Row.W = fiscalDays > 0.1 ? (double)remainingDays / (double)fiscalDays : 0;
                        t1139Row.D = FLZ(t1139Row.L, t1139Row.W);
                        t1139Row.AZ = t1139Row.D;

                        chartRow.JA = t1139Row.D;
                        chartRow.WA = t1139Row.UZ;
                    }
                    else
                    {
                        // Otherwise the day count comes from ME.WQZ and the ratio VZ is the days
                        // from start to year-end over that count, applied through FLZ to S =
                        // ULZ(T, C).
                        int fiscalDays = ME.WQZ;
                        int daysInYear = (int)(yearEnd - start).TotalDays;

                        t1139Row.E = Convert.ToString(daysInYear);
                        t1139Row.R = Convert.ToString(fiscalDays);
                        t1139Row.VZ = fiscalDays > 0.1 ? (double)daysInYear / (double)fiscalDays : 0;
                        // C is O capped at P, the same cap pattern the first branch applies to Q.
                        t1139Row.C = t1139Row.O;
                        if (t1139Row.C > t1139Row.P)
                            t1139Row.C = t1139Row.P;
                        t1139Row.S = ULZ(t1139Row.T, t1139Row.C);
                        t1139Row.KZ = FLZ(t1139Row.S, t1139Row.VZ);
                        t1139Row.AZ = t1139Row.KZ;

                        chartRow.JA = t1139Row.KZ;
                        chartRow.WA = 0;
                    }
                }
                catch (Exception)
                {
                }

                // MZ adds net income and the computed amount AZ, FZ removes UZ through ULZ, and
                // chartRow.YA gets FZ; return skips the fallback below.
                t1139Row.MZ = t1139Row.A + t1139Row.AZ;
                t1139Row.FZ = ULZ(t1139Row.MZ, t1139Row.UZ);
                chartRow.YA = t1139Row.FZ;
                return;
            }

            chartRow.WA = 0;
            chartRow.JA = 0;
            chartRow.YA = netIncome;
        }

        /// <summary>
        /// True only when C has 6 characters and both date fields have 8.
        /// </summary>
        private bool HasRequiredIdentification()
        {
            return identRow.C.Length == 6 && identRow.U.Length == 8 && identRow.Q.Length == 8;
        }

        /// <summary>
        /// Returns 2 for business or commission, 3 for professional, or 4 for fishing when YK or T
        /// fails KQZ, and 0 otherwise; FVZ, QVZ, GVZ and JR all depend on it.
        /// </summary>
        private int FormType
        {
            get
            {
                if (IsBusiness || IsCommission)
                {
                    if (!KQZ(identRow.YK) || !KQZ(partnerRow.T))
                        return 2;
                }
                else if (IsProfessional)
                {
                    if (!KQZ(identRow.YK) || !KQZ(partnerRow.T))
                        return 3;
                }
                else if (IsFishing)
                {
                    if (!KQZ(identRow.YK) || !KQZ(partnerRow.T))
                        return 4;
                }

                return 0;
            }
        }

        /// <summary>
        /// The statement counts as filled only when FormType is nonzero.
        /// </summary>
        public override bool FVZ
        {
            get { return FormType != 0; }
        }

        /// <summary>
        /// Builds the warning list; an empty list comes back when FormType is 0, and every message
        /// uses the same location built from infoTitle.
        /// </summary>
        protected override YZM QVZ
        {
            get
            {
                YZM result = new YZM();

                if (FormType == 0)
                    return result;

                // alternate picks between two message keys in each duplicate-claim warning below.
                bool alternate = PQM.WZ == XQM.Z;
                IZM location = new IZM(infoTitle, 0, 0, 0, 0, 0);

                // Flags a net result while gross income passes ZQZ; the message key depends on
                // whether P.BA equals a fixed key.
                if (ZQZ(identRow.YK) && !ZQZ(partnerRow.T))
                {
                    string message;

                    if (!P.BA.Equals(YNM.K(1412)))
                        message = YNM.K(481916);
                    else
                        message = YNM.K(481927);

                    result.L(BZM.B(NZM.NetIncomeWithoutGrossIncome, formTitle, message), location);
                }

                // Each of the four checks warns when an expense on identRow passes not-ZQZ and AQZ
                // finds it equal to a partnerRow amount (TA with QZ, IA with JZ, VM with BZ, YA
                // with LZ); the amount is formatted through YNM.K(6381).
                if (!ZQZ(identRow.TA) && AQZ(identRow.TA, partnerRow.QZ))
                {
                    result.L(BZM.W(NZM.DuplicateExpClaim, formTitle, string.Format(YNM.K(6381), identRow.TA), alternate ? YNM.K(481981) : YNM.K(481954)), location);
                }

                if (!ZQZ(identRow.IA) && AQZ(identRow.IA, partnerRow.JZ))
                {
                    result.L(BZM.W(NZM.DuplicateExpClaim, formTitle, string.Format(YNM.K(6381), identRow.IA), alternate ? YNM.K(482029) : YNM.K(482004)), location);
                }

                if (!ZQZ(identRow.VM) && AQZ(identRow.VM, partnerRow.BZ))
                {
                    result.L(BZM.W(NZM.DuplicateExpClaim, formTitle, string.Format(YNM.K(6381), identRow.VM), alternate ? YNM.K(482091) : YNM.K(482054)), location);
                }

                if (!ZQZ(identRow.YA) && AQZ(identRow.YA, partnerRow.LZ))
                {
                    result.L(BZM.W(NZM.DuplicateExpClaim, formTitle, string.Format(YNM.K(6381), identRow.YA), alternate ? YNM.K(482185) : YNM.K(482130)), location);
                }

                return result;
            }
        }

        /// <summary>
        /// Builds the error list in a fixed order; it returns early when FormType is 0 or when the
        /// form is judged not filled in.
        /// </summary>
        protected override YZM GVZ
        {
            get
            {
                YZM result = new YZM();

                if (FormType == 0)
                    return result;

                IZM location = new IZM(infoTitle, 0, 0, 0, 0, 0);

                // Income in OM or CM with none of the identifying fields (both dates, C, N, D)
                // filled counts as an unfilled form: one message is added, plus the extra one
                // below for the first commission slot, and the other checks are skipped.
                if ((EGZ(identRow.OM) || EGZ(identRow.CM))
                    && (identRow.HU() || identRow.U.Length != 8)
                    && (identRow.RU() || identRow.Q.Length != 8)
                    && (identRow.OF() || identRow.C.Length == 0)
                    && (identRow.AF() || identRow.N.Length == 0)
                    && (identRow.QF() || identRow.D.Length == 0))
                {
                    // The form and slip names default to one pair; the first commission slot
                    // changes both and the first professional slot changes only the slip name.
                    string formName = YNM.K(27764);
                    string slipName = YNM.K(14703);

                    if (formIndex == FirstCommission)
                    {
                        formName = YNM.K(32307);
                        slipName = YNM.K(14736);
                    }
                    else if (formIndex == FirstProfessional)
                    {
                        slipName = YNM.K(14714);
                    }

                    // The first business slot gets the other message when RQZ over UserT3 passes
                    // EGZ.
                    if (formIndex == FirstBusiness && EGZ(RQZ((DataTable)P.DM.UserT3, YNM.K(3791))))
                        result.L(BZM.N(NZM.BusFormNotFilled_T3, formTitle), location);
                    else
                        result.L(BZM.W(NZM.BusFormNotFilled, formTitle, formName, slipName), location);

                    // The extra message needs the first commission slot, a WGZ() value of 60 or
                    // more, and a UserT4AP amount that passes ZQZ.
                    if (formIndex == FirstCommission && WGZ() >= 60)
                    {
                        if (ZQZ(RQZ((DataTable)P.DM.UserT4AP, YNM.K(3767))) && formIndex == FirstCommission)
                            result.L(BZM.N(NZM.BusFormNotFilledT4AP, formTitle), location);
                    }

                    return result;
                }

                // The three parts are joined and must be empty or exactly 15 characters long.
                string businessNumber = SGZ((DataRow)identRow, YNM.K(16882)) + SGZ((DataRow)identRow, YNM.K(16889)) + SGZ((DataRow)identRow, YNM.K(16896));

                if (businessNumber.Length != 0 && businessNumber.Length != 15)
                    result.L(BZM.N(NZM.InvalidBN, formTitle), location);

                // CLZ adds any errors about the two dates and the final-year flag to result, at
                // the location given here.
                IZM dateLocation = new IZM(infoTitle, 0, 50, 430, 750, 500);
                CLZ(result, SGZ((DataRow)identRow, YNM.K(481844)), SGZ((DataRow)identRow, YNM.K(481855)), WLZ((DataRow)identRow, YNM.K(17153)), formTitle, dateLocation);

                // This runs only while result is still empty, so the Substring and ToInt32 on the
                // end date are not reached after earlier checks, the date checks included, have
                // added messages.
                if (result.Count == 0)
                {
                    if (Convert.ToInt32(SGZ((DataRow)identRow, YNM.K(481855)).Substring(0, 4)) != 2022)
                    {
                        // An end date outside the fixed year needs a t1139 row whose XZ starts
                        // with a given key; otherwise EndFisNotDec31NoT1139 is added.
                        if (t1139Row.NA() || !t1139Row.XZ.StartsWith(YNM.K(482246)))
                            result.L(BZM.N(NZM.EndFisNotDec31NoT1139, formTitle), location);
                    }
                }

                // An empty code column or a code that fails IsValidNaics for this kind gives one
                // error showing the entered code.
                if (SGZ((DataRow)identRow, YNM.K(16908)).Length == 0 || !IsValidNaics(identRow.C))
                    result.L(BZM.B(NZM.NAICS_Not_Valid, formTitle, SGZ((DataRow)identRow, YNM.K(16908))), location);

                // Name and address checks are skipped when formTitle starts with a given key; the
                // address checks go in order (missing, then postal code format, then province
                // match), so only the first failure is reported.
                if (!formTitle.StartsWith(YNM.K(482251)))
                {
                    string postalCode = SGZ((DataRow)identRow, YNM.K(16903));

                    if (GNZ(SGZ((DataRow)identRow, YNM.K(16834))).Length == 0)
                        result.L(BZM.N(NZM.SFDBusinessNameMissing, formTitle), location);

                    if (SGZ((DataRow)identRow, YNM.K(16845)).Length == 0 || SGZ((DataRow)identRow, YNM.K(16903)).Length != 6)
                        result.L(BZM.N(NZM.SFDAddressMissing, formTitle), location);
                    else if (!ME.JQZ(postalCode))
                        result.L(BZM.B(NZM.SFDInvalidPostalCode, formTitle, postalCode), location);
                    else if (!BQZ(postalCode))
                        result.L(BZM.W(NZM.SFDInvalidPCForProv, formTitle, postalCode, P.BA), location);
                }

                // A partnership number, if given, must be 9 characters that int.TryParse accepts;
                // 9 digits always fit in an int, so any 9-digit text passes.
                string number = SGZ((DataRow)identRow, YNM.K(16922)).Trim();

                if (number.Length != 0)
                {
                    int parsed = 0;
                    if (number.Length != 9 || !int.TryParse(number, out parsed))
                        result.L(BZM.N(NZM.PartNumberError, formTitle), location);
                }

                // A tax shelter number, if given, must be 8 characters that ME.LGZ accepts.
                number = SGZ((DataRow)identRow, YNM.K(16913)).Trim();

                if (number.Length != 0 && (number.Length != 8 || !ME.LGZ(number)))
                    result.L(BZM.N(NZM.TaxShelterNumberError, formTitle), location);

                // Five partner positions are checked; each percentage is added to totalPercent
                // before the per-partner checks.
                double totalPercent = 0;

                for (int partner = 1; partner <= 5; partner++)
                {
                    string p = Convert.ToString(partner);
                    string firstName = YNM.K(462389) + p + YNM.K(480943);
                    string lastName = YNM.K(462389) + p + YNM.K(25837);

                    // A first name without a last name is an error; a last name alone is not.
                    if (!partnerRow.IsNull(firstName) && partnerRow[firstName].ToString().Length != 0)
                    {
                        if (partnerRow.IsNull(lastName) || partnerRow[lastName].ToString().Length == 0)
                            result.L(BZM.N(NZM.PartNameError, formTitle), location);
                    }

                    double percent = DLZ(partnerRow[YNM.K(462389) + p + YNM.K(482262)]);
                    totalPercent += percent;
                    int wholePercent = (int)percent;

                    // A share is flagged when its whole part is 100 or more, or when it is 0 while
                    // a name is present: 25 passes, 0.5 with a name fails, and 100 fails.
                    if (wholePercent < 100)
                    {
                        if (wholePercent != 0)
                            continue;

                        if ((partnerRow.IsNull(firstName) || partnerRow[firstName].ToString().Length == 0)
                            && (partnerRow.IsNull(lastName) || partnerRow[lastName].ToString().Length == 0))
                            continue;
                    }

                    result.L(BZM.N(NZM.PartPercError, formTitle), location);
                }

                // Missing-percentage error when the partner total passes GQZ against 0 and the
                // owner's FZ is AQZ 0.
                if (GQZ(totalPercent, 0) && AQZ(identRow.FZ, 0))
                    result.L(BZM.N(NZM.TPPercIsMissing, formTitle), location);

                totalPercent += identRow.FZ;

                // The owner's FZ is added before the limit test, so partners at 30 and 30 with FZ
                // 50 give 110 and an error.
                if (totalPercent > 100)
                    result.L(BZM.B(NZM.TotPercError, formTitle, string.Format(YNM.K(6381), totalPercent)), location);

                // For business and commission, XA above AA gives ClosInvNoOpenInv.
                if ((IsBusiness || IsCommission) && identRow.XA > identRow.AA)
                    result.L(BZM.N(NZM.ClosInvNoOpenInv, formTitle), location);

                // Mirrors the cap in CalculateChart: A above M is reported even though the chart
                // caps the ratio at 1.
                if (EGZ(chartRow.M) && chartRow.A > chartRow.M)
                    result.L(BZM.N(NZM.T2125ChartA, formTitle), location);

                // These 26 columns are the identRow columns of T2125Consts; each one below -0.001
                // is listed in the message with its first character dropped.
                string[] expenseColumns = new string[] { YNM.K(482269), YNM.K(482280), YNM.K(482291), YNM.K(482302), YNM.K(482313), YNM.K(482324), YNM.K(482335),
                    YNM.K(482346), YNM.K(482357), YNM.K(482368), YNM.K(465913), YNM.K(465924), YNM.K(482379), YNM.K(482390), YNM.K(482401), YNM.K(482412),
                    YNM.K(482423), YNM.K(465935), YNM.K(482434), YNM.K(482445), YNM.K(482456), YNM.K(482467), YNM.K(482478), YNM.K(482489), YNM.K(482500),
                    YNM.K(482511) };

                string negatives = "";

                foreach (string column in expenseColumns)
                {
                    if ((double)identRow[column] < -0.001)
                        negatives = negatives + column.Substring(1) + YNM.K(280);
                }

                // Two partner-row amounts, N and Q, are checked the same way and appended with
                // their own labels.
                if (partnerRow.N < -0.001)
                    negatives += YNM.K(482522);

                if (partnerRow.Q < -0.001)
                    negatives += YNM.K(482533);

                // The message is added only when the list has more than two characters, so an
                // empty list adds nothing.
                if (negatives.Length > 2)
                    result.L(BZM.B(NZM.SFD_NegativeAmount, formTitle, negatives), location);

                return result;
            }
        }

        /// <summary>
        /// The detailed flag is not passed on; both numeric arguments go to the three-argument
        /// overload.
        /// </summary>
        public override int PVZ(StreamWriter writer, bool detailed, int first, int second)
        {
            return PVZ(writer, first, second);
        }

        /// <summary>
        /// Builds the business activity element for the return. Each optional part is set only when
        /// its text has the required length, and name and address are cut to 30 characters.
        /// </summary>
        private BusinessActivityDataType BuildBusinessActivity()
        {
            BusinessActivityDataType activity = new BusinessActivityDataType();

            // The business number is sent only when the three joined parts make exactly 15
            // characters; the professional builder also accepts shorter numbers.
            string businessNumber = SGZ((DataRow)identRow, YNM.K(16882)) + SGZ((DataRow)identRow, YNM.K(16889)) + SGZ((DataRow)identRow, YNM.K(16896));

            if (businessNumber.Length == 15)
                activity.BusinessNumber = businessNumber;

            activity.NAICSCode = identRow.C;

            // Only commission slots send an accounting method, and only when XZ equals one of two
            // keys; any other value leaves it unset.
            if (IsCommission && !identRow.WX())
            {
                if (identRow.XZ.Equals(YNM.K(482540)))
                    activity.AccountingMethodCode = AccountingMethodCode.Item1;
                else if (identRow.XZ.Equals(YNM.K(480917)))
                    activity.AccountingMethodCode = AccountingMethodCode.Item2;
            }

            string text = SGZ((DataRow)identRow, YNM.K(16922));

            if (text.Length == 9)
                activity.PartnershipNumber = text;

            text = SGZ((DataRow)identRow, YNM.K(16913));

            if (text.Length == 8)
                activity.TaxShelterNumber = text;

            activity.FiscalPeriodStartDate = FJZ(identRow.U);
            activity.FiscalPeriodEndDate = FJZ(identRow.Q);

            text = GNZ(SGZ((DataRow)identRow, YNM.K(16834)));

            if (text.Length > 30) text = text.Substring(0, 30);

            if (text.Length != 0)
            {
                activity.BusinessName = new BusinessName();
                activity.BusinessName.Value = text;
            }

            // The address text gets the separator and T when T is present, and is cut to 30
            // characters after that, so a long first part can push T out.
            text = QNZ(SGZ((DataRow)identRow, YNM.K(16845)));

            if (!identRow.BF() && identRow.T.Length != 0)
                text = text + YNM.K(418) + identRow.T;

            string postalCode = SGZ((DataRow)identRow, YNM.K(16903));

            if (text.Length != 0 && postalCode.Length == 6)
            {
                if (text.Length > 30) text = text.Substring(0, 30);

                activity.BusinessAddress = new BusinessAddressType();
                activity.BusinessAddress.AddressPostalCode = postalCode;
                activity.BusinessAddress.BusinessAddressStreetText = new BusinessAddressStreetText();
                activity.BusinessAddress.BusinessAddressStreetText.Value = text;
            }

            // The final-year flag gives Item1; otherwise L equal to a given key gives Item2; in
            // any other case the indicator stays unspecified.
            if (WLZ((DataRow)identRow, YNM.K(17153)))
            {
                activity.FinalBusinessYearIndicator = FinalBusinessYearIndicator.Item1;
                activity.FinalBusinessYearIndicatorSpecified = true;
            }
            else if (!identRow.ZF() && identRow.L.Equals(YNM.K(482547)))
            {
                activity.FinalBusinessYearIndicator = FinalBusinessYearIndicator.Item2;
                activity.FinalBusinessYearIndicatorSpecified = true;
            }

            if (EGZ(identRow.FZ))
            {
                // FZ × 100 is rounded and padded on the left to four characters: FZ 62.5 gives
                // 6250, FZ 5 gives 500 plus one pad; 100 or more gives five digits and fails the
                // length test, so no percent is sent.
                string percent = Convert.ToString((int)Math.Round(identRow.FZ * 100));

                while (percent.Length < 4) percent = YNM.K(264) + percent;

                if (percent.Length == 4)
                {
                    activity.BusinessOwnershipPercent = percent;
                    activity.BusinessOwnershipPercentSpecified = true;
                }
            }

            int pageCount = 0;

            // Page count and internet percentage are sent only when GZ parses to a nonzero
            // integer; the percentage is capped at 100, truncated and padded to three characters.
            if (!identRow.TX() && identRow.GZ.Length != 0 && int.TryParse(identRow.GZ, out pageCount) && pageCount != 0)
            {
                activity.IncomeEarnedWebPageCount = identRow.GZ;

                double internetPercent = 0;

                if (!identRow.AG() && identRow.DZ.Length > 0 && double.TryParse(identRow.DZ, out internetPercent) && internetPercent > 0)
                {
                    if (internetPercent > 100) internetPercent = 100;

                    string percent = Convert.ToString((int)internetPercent);

                    while (percent.Length < 3) percent = YNM.K(264) + percent;

                    activity.InternetGrossIncomePercentage = percent;
                    activity.InternetGrossIncomePercentageSpecified = true;
                }
            }

            // The first pass counts addresses longer than 5 characters to size the array and the
            // second fills it with the same five tests, so both passes must change together. In
            // this builder addresses are listed whether or not a page count was given.
            int webPages = 0;

            if (!identRow.YX() && identRow.QZ.Length > 5) webPages++;
            if (!identRow.PX() && identRow.LZ.Length > 5) webPages++;
            if (!identRow.SX() && identRow.JZ.Length > 5) webPages++;
            if (!identRow.EX() && identRow.BZ.Length > 5) webPages++;
            if (!identRow.VG() && identRow.WZ.Length > 5) webPages++;

            activity.WebPageAddressText = new WebPageAddressText[webPages];
            webPages = 0;

            if (!identRow.YX() && identRow.QZ.Length > 5)
            {
                activity.WebPageAddressText[webPages] = new WebPageAddressText();
                activity.WebPageAddressText[webPages].Value = identRow.QZ;
                webPages++;
            }

            if (!identRow.PX() && identRow.LZ.Length > 5)
            {
                activity.WebPageAddressText[webPages] = new WebPageAddressText();
                activity.WebPageAddressText[webPages].Value = identRow.LZ;
                webPages++;
            }

            if (!identRow.SX() && identRow.JZ.Length > 5)
            {
                activity.WebPageAddressText[webPages] = new WebPageAddressText();
                activity.WebPageAddressText[webPages].Value = identRow.JZ;
                webPages++;
            }

            if (!identRow.EX() && identRow.BZ.Length > 5)
            {
                activity.WebPageAddressText[webPages] = new WebPageAddressText();
                activity.WebPageAddressText[webPages].Value = identRow.BZ;
                webPages++;
            }

            if (!identRow.VG() && identRow.WZ.Length > 5)
            {
                activity.WebPageAddressText[webPages] = new WebPageAddressText();
                activity.WebPageAddressText[webPages].Value = identRow.WZ;
            }

            // Partners are counted and then filled in two passes with the same test, a first or
            // last name present, so the array has no empty entries.
            int partners = 0;

            for (int partner = 1; partner <= 5; partner++)
            {
                string p = Convert.ToString(partner);
                string firstName = YNM.K(462389) + p + YNM.K(480943);
                string lastName = YNM.K(462389) + p + YNM.K(25837);

                if ((partnerRow.IsNull(firstName) || partnerRow[firstName].ToString().Length == 0)
                    && (partnerRow.IsNull(lastName) || partnerRow[lastName].ToString().Length == 0))
                    continue;

                partners++;
            }

            if (partners != 0)
            {
                activity.PartnerCoOwnerData = new PartnerCoOwnerDataType[partners];
                int next = 0;

                for (int partner = 1; partner <= 5; partner++)
                {
                    string p = Convert.ToString(partner);
                    string firstName = YNM.K(462389) + p + YNM.K(480943);
                    string lastName = YNM.K(462389) + p + YNM.K(25837);

                    if ((partnerRow.IsNull(firstName) || partnerRow[firstName].ToString().Length == 0)
                        && (partnerRow.IsNull(lastName) || partnerRow[lastName].ToString().Length == 0))
                        continue;

                    PartnerCoOwnerDataType coOwner = new PartnerCoOwnerDataType();
                    activity.PartnerCoOwnerData[next++] = coOwner;

                    if (!partnerRow.IsNull(firstName) && partnerRow[firstName].ToString().Length != 0)
                    {
                        coOwner.PartnerName = new IndividualNameType();
                        coOwner.PartnerName.GivenName = new GivenName1();
                        coOwner.PartnerName.GivenName.Value = XNZ(partnerRow[firstName].ToString(), 30);
                    }

                    if (!partnerRow.IsNull(lastName) && partnerRow[lastName].ToString().Length != 0)
                    {
                        if (coOwner.PartnerName == null)
                            coOwner.PartnerName = new IndividualNameType();

                        coOwner.PartnerName.FamilyName = new FamilyName1();
                        coOwner.PartnerName.FamilyName.Value = XNZ(partnerRow[lastName].ToString(), 30);
                    }

                    // The percentage is scaled by 10000 and padded to six characters: 33.3333
                    // gives 333333 and 5 gives 50000 plus one pad; a zero share leaves the field
                    // unset.
                    int share = (int)Math.Round(DLZ(partnerRow[YNM.K(462389) + p + YNM.K(482262)]) * 10000);

                    if (share != 0)
                    {
                        string shareText = Convert.ToString(share);

                        while (shareText.Length < 6) shareText = YNM.K(264) + shareText;

                        coOwner.PartnerBusinessOwnershipPercent = shareText;
                    }
                }
            }

            return activity;
        }

        /// <summary>
        /// Professional version of the activity element, built from the same identRow columns as
        /// the business version.
        /// </summary>
        private ProfessionalActivityDataType BuildProfessionalActivity()
        {
            ProfessionalActivityDataType activity = new ProfessionalActivityDataType();

            string businessNumber = SGZ((DataRow)identRow, YNM.K(16882)) + SGZ((DataRow)identRow, YNM.K(16889)) + SGZ((DataRow)identRow, YNM.K(16896));

            // Here any business number from 1 to 15 characters is sent; there is no accounting
            // method and no T suffix on the address.
            if (businessNumber.Length != 0 && businessNumber.Length <= 15)
                activity.BusinessNumber = businessNumber;

            activity.NAICSCode = identRow.C;

            string text = SGZ((DataRow)identRow, YNM.K(16922));

            if (text.Length == 9)
                activity.PartnershipNumber = text;

            text = SGZ((DataRow)identRow, YNM.K(16913));

            if (text.Length == 8)
                activity.TaxShelterNumber = text;

            activity.FiscalPeriodStartDate = FJZ(identRow.U);
            activity.FiscalPeriodEndDate = FJZ(identRow.Q);

            text = GNZ(SGZ((DataRow)identRow, YNM.K(16834)));

            if (text.Length > 30) text = text.Substring(0, 30);

            if (text.Length != 0)
            {
                activity.BusinessName = new BusinessName();
                activity.BusinessName.Value = text;
            }

            text = QNZ(SGZ((DataRow)identRow, YNM.K(16845)));

            string postalCode = SGZ((DataRow)identRow, YNM.K(16903));

            if (text.Length != 0 && postalCode.Length == 6)
            {
                if (text.Length > 30) text = text.Substring(0, 30);

                activity.BusinessAddress = new BusinessAddressType();
                activity.BusinessAddress.AddressPostalCode = postalCode;
                activity.BusinessAddress.BusinessAddressStreetText = new BusinessAddressStreetText();
                activity.BusinessAddress.BusinessAddressStreetText.Value = text;
            }

            if (WLZ((DataRow)identRow, YNM.K(17153)))
            {
                activity.FinalBusinessYearIndicator = FinalBusinessYearIndicator.Item1;
                activity.FinalBusinessYearIndicatorSpecified = true;
            }
            else if (!identRow.ZF() && identRow.L.Equals(YNM.K(482547)))
            {
                activity.FinalBusinessYearIndicator = FinalBusinessYearIndicator.Item2;
                activity.FinalBusinessYearIndicatorSpecified = true;
            }

            if (EGZ(identRow.FZ))
            {
                string percent = Convert.ToString((int)Math.Round(identRow.FZ * 100));

                while (percent.Length < 4) percent = YNM.K(264) + percent;

                if (percent.Length == 4)
                {
                    activity.BusinessOwnershipPercent = percent;
                    activity.BusinessOwnershipPercentSpecified = true;
                }
            }

            int pageCount = 0;

            if (!identRow.TX() && identRow.GZ.Length != 0 && int.TryParse(identRow.GZ, out pageCount) && pageCount != 0)
            {
                activity.IncomeEarnedWebPageCount = identRow.GZ;

                double internetPercent = 0;

                if (!identRow.AG() && identRow.DZ.Length > 0 && double.TryParse(identRow.DZ, out internetPercent) && internetPercent > 0)
                {
                    if (internetPercent > 100) internetPercent = 100;

                    string percent = Convert.ToString((int)internetPercent);

                    while (percent.Length < 3) percent = YNM.K(264) + percent;

                    activity.InternetGrossIncomePercentage = percent;
                    activity.InternetGrossIncomePercentageSpecified = true;
                }

                // Unlike the business builder, web addresses are listed only inside the page-count
                // block, so without a valid page count none are sent.
                int webPages = 0;

                if (!identRow.YX() && identRow.QZ.Length > 5) webPages++;
                if (!identRow.PX() && identRow.LZ.Length > 5) webPages++;
                if (!identRow.SX() && identRow.JZ.Length > 5) webPages++;
                if (!identRow.EX() && identRow.BZ.Length > 5) webPages++;
                if (!identRow.VG() && identRow.WZ.Length > 5) webPages++;

                activity.WebPageAddressText = new WebPageAddressText[webPages];
                webPages = 0;

                if (!identRow.YX() && identRow.QZ.Length > 5)
                {
                    activity.WebPageAddressText[webPages] = new WebPageAddressText();
                    activity.WebPageAddressText[webPages].Value = identRow.QZ;
                    webPages++;
                }

                if (!identRow.PX() && identRow.LZ.Length > 5)
                {
                    activity.WebPageAddressText[webPages] = new WebPageAddressText();
                    activity.WebPageAddressText[webPages].Value = identRow.LZ;
                    webPages++;
                }

                if (!identRow.SX() && identRow.JZ.Length > 5)
                {
                    activity.WebPageAddressText[webPages] = new WebPageAddressText();
                    activity.WebPageAddressText[webPages].Value = identRow.JZ;
                    webPages++;
                }

                if (!identRow.EX() && identRow.BZ.Length > 5)
                {
                    activity.WebPageAddressText[webPages] = new WebPageAddressText();
                    activity.WebPageAddressText[webPages].Value = identRow.BZ;
                    webPages++;
                }

                if (!identRow.VG() && identRow.WZ.Length > 5)
                {
                    activity.WebPageAddressText[webPages] = new WebPageAddressText();
                    activity.WebPageAddressText[webPages].Value = identRow.WZ;
                }
            }

            int partners = 0;

            for (int partner = 1; partner <= 5; partner++)
            {
                string p = Convert.ToString(partner);
                string firstName = YNM.K(462389) + p + YNM.K(480943);
                string lastName = YNM.K(462389) + p + YNM.K(25837);

                if ((partnerRow.IsNull(firstName) || partnerRow[firstName].ToString().Length == 0)
                    && (partnerRow.IsNull(lastName) || partnerRow[lastName].ToString().Length == 0))
                    continue;

                partners++;
            }

            if (partners != 0)
            {
                activity.PartnerCoOwnerData = new PartnerCoOwnerDataType[partners];
                int next = 0;

                for (int partner = 1; partner <= 5; partner++)
                {
                    string p = Convert.ToString(partner);
                    string firstName = YNM.K(462389) + p + YNM.K(480943);
                    string lastName = YNM.K(462389) + p + YNM.K(25837);

                    if ((partnerRow.IsNull(firstName) || partnerRow[firstName].ToString().Length == 0)
                        && (partnerRow.IsNull(lastName) || partnerRow[lastName].ToString().Length == 0))
                        continue;

                    PartnerCoOwnerDataType coOwner = new PartnerCoOwnerDataType();
                    activity.PartnerCoOwnerData[next++] = coOwner;

                    if (!partnerRow.IsNull(firstName) && partnerRow[firstName].ToString().Length != 0)
                    {
                        coOwner.PartnerName = new IndividualNameType();
                        coOwner.PartnerName.GivenName = new GivenName1();
                        coOwner.PartnerName.GivenName.Value = XNZ(partnerRow[firstName].ToString(), 30);
                    }

                    if (!partnerRow.IsNull(lastName) && partnerRow[lastName].ToString().Length != 0)
                    {
                        if (coOwner.PartnerName == null)
                            coOwner.PartnerName = new IndividualNameType();

                        coOwner.PartnerName.FamilyName = new FamilyName1();
                        coOwner.PartnerName.FamilyName.Value = XNZ(partnerRow[lastName].ToString(), 30);
                    }

                    int share = (int)Math.Round(DLZ(partnerRow[YNM.K(462389) + p + YNM.K(482262)]) * 10000);

                    if (share != 0)
                    {
                        string shareText = Convert.ToString(share);

                        while (shareText.Length < 6) shareText = YNM.K(264) + shareText;

                        coOwner.PartnerBusinessOwnershipPercent = shareText;
                    }
                }
            }

            return activity;
        }

        /// <summary>
        /// Fishing version: the name column becomes BoatName and no address is sent.
        /// </summary>
        private FishingActivityDataType BuildFishingActivity()
        {
            FishingActivityDataType activity = new FishingActivityDataType();

            string businessNumber = SGZ((DataRow)identRow, YNM.K(16882)) + SGZ((DataRow)identRow, YNM.K(16889)) + SGZ((DataRow)identRow, YNM.K(16896));

            if (businessNumber.Length == 15)
                activity.BusinessNumber = businessNumber;

            activity.NAICSCode = identRow.C;

            // An accounting method is always set: Item2 when WX() holds or XZ equals the given
            // key, Item1 otherwise.
            if (!identRow.WX() && !identRow.XZ.Equals(YNM.K(480917)))
                activity.AccountingMethodCode = AccountingMethodCode.Item1;
            else
                activity.AccountingMethodCode = AccountingMethodCode.Item2;

            string text = SGZ((DataRow)identRow, YNM.K(16922));

            if (text.Length == 9)
                activity.PartnershipNumber = text;

            text = SGZ((DataRow)identRow, YNM.K(16913));

            if (text.Length == 8)
                activity.TaxShelterNumber = text;

            activity.FiscalPeriodStartDate = FJZ(identRow.U);
            activity.FiscalPeriodEndDate = FJZ(identRow.Q);

            text = GNZ(SGZ((DataRow)identRow, YNM.K(16834)));

            if (text.Length > 30) text = text.Substring(0, 30);

            if (text.Length != 0)
            {
                activity.BoatName = new BoatName();
                activity.BoatName.Value = text;
            }

            if (WLZ((DataRow)identRow, YNM.K(17153)))
            {
                activity.FinalBusinessYearIndicator = FinalBusinessYearIndicator.Item1;
                activity.FinalBusinessYearIndicatorSpecified = true;
            }
            else if (!identRow.ZF() && identRow.L.Equals(YNM.K(482547)))
            {
                activity.FinalBusinessYearIndicator = FinalBusinessYearIndicator.Item2;
                activity.FinalBusinessYearIndicatorSpecified = true;
            }

            if (EGZ(identRow.FZ))
            {
                string percent = Convert.ToString((int)Math.Round(identRow.FZ * 100));

                while (percent.Length < 4) percent = YNM.K(264) + percent;

                if (percent.Length == 4)
                {
                    activity.BusinessOwnershipPercent = percent;
                    activity.BusinessOwnershipPercentSpecified = true;
                }
            }

            int pageCount = 0;

            if (!identRow.TX() && identRow.GZ.Length != 0 && int.TryParse(identRow.GZ, out pageCount) && pageCount != 0)
            {
                activity.IncomeEarnedWebPageCount = identRow.GZ;

                double internetPercent = 0;

                if (!identRow.AG() && identRow.DZ.Length > 0 && double.TryParse(identRow.DZ, out internetPercent) && internetPercent > 0)
                {
                    if (internetPercent > 100) internetPercent = 100;

                    string percent = Convert.ToString((int)internetPercent);

                    while (percent.Length < 3) percent = YNM.K(264) + percent;

                    activity.InternetGrossIncomePercentage = percent;
                    activity.InternetGrossIncomePercentageSpecified = true;
                }

                int webPages = 0;

                if (!identRow.YX() && identRow.QZ.Length > 5) webPages++;
                if (!identRow.PX() && identRow.LZ.Length > 5) webPages++;
                if (!identRow.SX() && identRow.JZ.Length > 5) webPages++;
                if (!identRow.EX() && identRow.BZ.Length > 5) webPages++;
                if (!identRow.VG() && identRow.WZ.Length > 5) webPages++;

                activity.WebPageAddressText = new WebPageAddressText[webPages];
                webPages = 0;

                if (!identRow.YX() && identRow.QZ.Length > 5)
                {
                    activity.WebPageAddressText[webPages] = new WebPageAddressText();
                    activity.WebPageAddressText[webPages].Value = identRow.QZ;
                    webPages++;
                }

                if (!identRow.PX() && identRow.LZ.Length > 5)
                {
                    activity.WebPageAddressText[webPages] = new WebPageAddressText();
                    activity.WebPageAddressText[webPages].Value = identRow.LZ;
                    webPages++;
                }

                if (!identRow.SX() && identRow.JZ.Length > 5)
                {
                    activity.WebPageAddressText[webPages] = new WebPageAddressText();
                    activity.WebPageAddressText[webPages].Value = identRow.JZ;
                    webPages++;
                }

                if (!identRow.EX() && identRow.BZ.Length > 5)
                {
                    activity.WebPageAddressText[webPages] = new WebPageAddressText();
                    activity.WebPageAddressText[webPages].Value = identRow.BZ;
                    webPages++;
                }

                if (!identRow.VG() && identRow.WZ.Length > 5)
                {
                    activity.WebPageAddressText[webPages] = new WebPageAddressText();
                    activity.WebPageAddressText[webPages].Value = identRow.WZ;
                }
            }

            int partners = 0;

            // Fishing partners also need a scaled share above 0 and below 999999.99, so a 100
            // percent share, 1000000 after scaling, is left out; counting and filling use the same
            // tests.
            for (int partner = 1; partner <= 5; partner++)
            {
                string p = Convert.ToString(partner);
                int share = (int)Math.Round(DLZ(partnerRow[YNM.K(462389) + p + YNM.K(482262)]) * 10000);

                if (share > 0 && share < 999999.99)
                {
                    string firstName = YNM.K(462389) + p + YNM.K(480943);
                    string lastName = YNM.K(462389) + p + YNM.K(25837);

                    if ((partnerRow.IsNull(firstName) || partnerRow[firstName].ToString().Length == 0)
                        && (partnerRow.IsNull(lastName) || partnerRow[lastName].ToString().Length == 0))
                        continue;

                    partners++;
                }
            }

            if (partners != 0)
            {
                activity.PartnerCoOwnerData = new PartnerCoOwnerDataType[partners];
                int next = 0;

                for (int partner = 1; partner <= 5; partner++)
                {
                    string p = Convert.ToString(partner);
                    int share = (int)Math.Round(DLZ(partnerRow[YNM.K(462389) + p + YNM.K(482262)]) * 10000);

                    if (share > 0 && share < 999999.99)
                    {
                        string firstName = YNM.K(462389) + p + YNM.K(480943);
                        string lastName = YNM.K(462389) + p + YNM.K(25837);

                        if ((partnerRow.IsNull(firstName) || partnerRow[firstName].ToString().Length == 0)
                            && (partnerRow.IsNull(lastName) || partnerRow[lastName].ToString().Length == 0))
                            continue;

                        PartnerCoOwnerDataType coOwner = new PartnerCoOwnerDataType();
                        activity.PartnerCoOwnerData[next++] = coOwner;

                        if (!partnerRow.IsNull(firstName) && partnerRow[firstName].ToString().Length != 0)
                        {
                            coOwner.PartnerName = new IndividualNameType();
                            coOwner.PartnerName.GivenName = new GivenName1();
                            coOwner.PartnerName.GivenName.Value = XNZ(partnerRow[firstName].ToString(), 30);
                        }

                        if (!partnerRow.IsNull(lastName) && partnerRow[lastName].ToString().Length != 0)
                        {
                            if (coOwner.PartnerName == null)
                                coOwner.PartnerName = new IndividualNameType();

                            coOwner.PartnerName.FamilyName = new FamilyName1();
                            coOwner.PartnerName.FamilyName.Value = XNZ(partnerRow[lastName].ToString(), 30);
                        }

                        string shareText = Convert.ToString(share);

                        while (shareText.Length < 6) shareText = YNM.K(264) + shareText;

                        coOwner.PartnerBusinessOwnershipPercent = shareText;
                    }
                }
            }

            return activity;
        }

        /// <summary>
        /// Adds this slot's line items and activity element to data; data is left untouched unless
        /// YK or T fails ZQZ.
        /// </summary>
        public override void CVZ(SelectedFinancialDataType data, int index)
        {
            int count = 0;
            DataRow row;
            double amount;

            // The first pass counts amounts whose integer part is nonzero and the second fills an
            // array of exactly that size, so both passes must use the same test: 0.75 truncates to
            // 0 and is skipped.
            for (int i = 0; i < lineCodes.GetLength(0); i++)
            {
                string table = lineCodes[i, 2];

                // The selector key in the table's third column picks the source row; anything
                // other than the three known keys reads from chartRow.
                if (table == YNM.K(595)) row = identRow;
                else if (table == YNM.K(598)) row = partnerRow;
                else if (table == YNM.K(601)) row = ccaRow;
                else row = chartRow;

                amount = DLZ(row[lineCodes[i, 1]]);

                if ((int)amount != 0)
                    count++;
            }

            GenericReturnLineType[] lines = new GenericReturnLineType[count];
            int line = 0;

            for (int i = 0; i < lineCodes.GetLength(0); i++)
            {
                string table = lineCodes[i, 2];

                if (table == YNM.K(595)) row = identRow;
                else if (table == YNM.K(598)) row = partnerRow;
                else if (table == YNM.K(601)) row = ccaRow;
                else row = chartRow;

                amount = DLZ(row[lineCodes[i, 1]]);

                if ((int)amount != 0)
                {
                    // Amounts are rounded to cents before ENZ builds the line with the slot's K.
                    amount = Math.Round(amount, 2);
                    lines[line++] = this.ENZ(lineCodes[i, 0], amount, YNM.K(482552), identRow.K);
                }
            }

            // The lines go to the builder that matches the slot's kind, and ItemElementName is set
            // to the same choice.
            if (IsBusiness || IsCommission)
            {
                if (!ZQZ(identRow.YK) || !ZQZ(partnerRow.T))
                {
                    BusinessActivityDataType activity = BuildBusinessActivity();
                    activity.ReturnLine = lines;
                    data.Item = activity;
                    data.ItemElementName = ItemChoiceType.BusinessActivityData;
                }
            }
            else if (IsProfessional)
            {
                if (!ZQZ(identRow.YK) || !ZQZ(partnerRow.T))
                {
                    ProfessionalActivityDataType activity = BuildProfessionalActivity();
                    activity.ReturnLine = lines;
                    data.Item = activity;
                    data.ItemElementName = ItemChoiceType.ProfessionalActivityData;
                }
            }
            else if (IsFishing)
            {
                if (!ZQZ(identRow.YK) || !ZQZ(partnerRow.T))
                {
                    FishingActivityDataType activity = BuildFishingActivity();
                    activity.ReturnLine = lines;
                    data.Item = activity;
                    data.ItemElementName = ItemChoiceType.FishingActivityData;
                }
            }
        }

        /// <summary>
        /// Builds a fixed-width text record: kind, accounting method, identification fields padded
        /// by FNZ or JNZ, three partners, then the nonzero line items with a separator between them
        /// and a terminator at the end.
        /// </summary>
        public override string JR()
        {
            string record = YNM.K(264) + Convert.ToString(FormType);

            record += YNM.K(259);

            // One-character method code: one key when XZ is missing or empty, another when it
            // differs from the given key, and a third when it matches.
            if (identRow.WX() || identRow.XZ.Length == 0)
                record += YNM.K(264);
            else if (!identRow.XZ.Equals(YNM.K(480917)))
                record += YNM.K(595);
            else
                record += YNM.K(598);

            record += FNZ(identRow.C, 6, '0');

            record += AZ.Z.ToString();

            record += FNZ(GNZ(SGZ((DataRow)identRow, YNM.K(16834))), 30);

            string address = SGZ((DataRow)identRow, YNM.K(16845));

            if (!identRow.BF() && identRow.T.Length != 0)
                address = address + YNM.K(418) + identRow.T;

            record += FNZ(QNZ(address), 30);
            record += FNZ(SGZ((DataRow)identRow, YNM.K(16903)), 6, ' ');
            record += identRow.U;
            record += identRow.Q;
            record += FNZ(SGZ((DataRow)identRow, YNM.K(16922)), 9, '0');

            // The percent field keeps a default key unless FZ passes EGZ and is below 100; 62.5
            // then gives 6250, padded to four characters.
            string percent = YNM.K(332);

            if (EGZ(identRow.FZ) && identRow.FZ < 100)
                percent = Convert.ToString((int)Math.Round(identRow.FZ * 100));

            record += FNZ(percent, 4, '0');
            record += FNZ(SGZ((DataRow)identRow, YNM.K(16913)), 8, ' ');

            if (WLZ((DataRow)identRow, YNM.K(17153)))
                record += YNM.K(595);
            else
                record += YNM.K(598);

            string businessNumber = SGZ((DataRow)identRow, YNM.K(16882)) + SGZ((DataRow)identRow, YNM.K(16889)) + SGZ((DataRow)identRow, YNM.K(16896));
            record += FNZ(businessNumber, 15);

            // Page count is padded to four characters, or a fixed filler key is used when GZ is
            // empty or missing.
            if (!identRow.TX() && identRow.GZ.Length > 0)
                record += JNZ(identRow.GZ, 4, ' ');
            else
                record += YNM.K(358);

            record += JNZ(SGZ((DataRow)identRow, YNM.K(466816)), 96, ' ');
            record += JNZ(SGZ((DataRow)identRow, YNM.K(466834)), 96, ' ');

            double internetPercent = 0;

            // Internet percentage is capped at 100 and truncated; unlike the XML builders, a value
            // of 0 is still written here.
            if (!identRow.AG() && identRow.DZ.Length > 0 && double.TryParse(identRow.DZ, out internetPercent))
            {
                if (internetPercent > 100) internetPercent = 100;

                percent = Convert.ToString((int)internetPercent);
                record += FNZ(percent, 3, ' ');
            }
            else
                record += YNM.K(367);

            // Only the first three partner positions go into this record, each as two 30-character
            // names, a fixed key and a six-character share.
            for (int partner = 1; partner <= 3; partner++)
            {
                string p = Convert.ToString(partner);
                string firstName = YNM.K(462389) + p + YNM.K(480943);
                string lastName = YNM.K(462389) + p + YNM.K(25837);

                if (!partnerRow.IsNull(firstName) && partnerRow[firstName].ToString().Length != 0)
                    record += FNZ(partnerRow[firstName].ToString(), 30);
                else
                    record += FNZ(YNM.K(280), 30);

                if (!partnerRow.IsNull(lastName) && partnerRow[lastName].ToString().Length != 0)
                    record += FNZ(partnerRow[lastName].ToString(), 30);
                else
                    record += FNZ(YNM.K(280), 30);

                record += YNM.K(296);

                string shareText = YNM.K(267);
                // The share is scaled by 10000, padded to six characters and then cut to six, so
                // 100 percent, 1000000, keeps only its first six digits.
                int share = (int)Math.Round(DLZ(partnerRow[YNM.K(462389) + p + YNM.K(482262)]) * 10000);

                if (share != 0)
                {
                    shareText = Convert.ToString(share);

                    while (shareText.Length < 6) shareText = YNM.K(264) + shareText;

                    shareText = shareText.Substring(0, 6);
                }

                record += shareText;
            }

            // first keeps the separator from being written before the first line item.
            bool first = true;

            for (int i = 0; i < lineCodes.GetLength(0); i++)
            {
                DataRow row;
                string table = lineCodes[i, 2];

                if (table == YNM.K(595)) row = identRow;
                else if (table == YNM.K(598)) row = partnerRow;
                else if (table == YNM.K(601)) row = ccaRow;
                else row = chartRow;

                double amount = DLZ(row[lineCodes[i, 1]]);

                if (EGZ(amount))
                {
                    amount = Math.Round(amount, 2);

                    // After rounding, only amounts with a nonzero integer part are written;
                    // -1234.56 is written as the line code, the negative key and 1234.
                    if ((int)amount != 0)
                    {
                        if (!first)
                            record += YNM.K(383);
                        else
                            first = false;

                        string value = Convert.ToString((int)Math.Abs(amount));
                        record = record + lineCodes[i, 0] + (amount < 0 ? YNM.K(10974) : "") + value;
                    }
                }
            }

            record += YNM.K(404);

            return record;
        }

        /// <summary>
        /// Copies identification fields into the Quebec federal structure and adds one financial
        /// element per line code whose amount is outside ±0.02, so 0.5 appears here while CVZ skips
        /// it.
        /// </summary>
        public void FillQuebecData(ZenleRex.TaxEngine.MRQXML.TP1DDeclarationFormulaire_TP1DFederales fed, byte period)
        {
            fed.DF9002 = period;
            fed.DF9002Specified = true;
            fed.DF9003 = Convert.ToString(identRow.Z);
            fed.DF9006 = YNM.K(2132);

            // Both AZ names pass through LNZ and are cut to 30 characters.
            string text = LNZ(AZ.K);

            if (text.Length > 30) text = text.Substring(0, 30);

            fed.DF9004 = text;

            text = LNZ(AZ.A);

            if (text.Length > 30) text = text.Substring(0, 30);

            fed.DF9005 = text;

            // The code is sent only when the column parses as an unsigned integer.
            uint naics = 0;

            if (uint.TryParse(SGZ((DataRow)identRow, YNM.K(16908)), out naics))
                fed.DF9007 = naics;

            text = SGZ((DataRow)identRow, YNM.K(16834));

            if (text.Length != 0)
                fed.DF9008 = text;

            text = QNZ(SGZ((DataRow)identRow, YNM.K(16845)));

            if (text.Length != 0)
            {
                if (text.Length > 30) text = text.Substring(0, 30);

                fed.DF9009 = text;
            }

            // The province goes through AJZ; the column before it is cut to 30 characters.
            string province = SGZ((DataRow)identRow, YNM.K(482563));

            text = SGZ((DataRow)identRow, YNM.K(16865));

            if (text.Length > 30) text = text.Substring(0, 30);

            fed.DF900A = text;
            fed.DF900B = AJZ(province);

            text = SGZ((DataRow)identRow, YNM.K(16903));

            if (text.Length == 6)
                fed.DF9010 = text;

            fed.DF9011 = UJZ(SGZ((DataRow)identRow, YNM.K(481844)));
            fed.DF9012 = UJZ(SGZ((DataRow)identRow, YNM.K(481855)));
            fed.DF9015 = YNM.K(595);

            text = SGZ((DataRow)identRow, YNM.K(16913));

            if (text.Length == 8)
                fed.DF9018 = text;

            // The ownership percent is sent, formatted through YNM.K(476971), only when JX() is
            // false and FZ passes EGZ.
            if (!identRow.JX() && EGZ(identRow.FZ))
            {
                fed.DF9017Specified = true;
                fed.DF9017 = string.Format(YNM.K(476971), identRow.FZ);
            }

            if (WLZ((DataRow)identRow, YNM.K(17153)))
            {
                fed.DF9019 = ZenleRex.TaxEngine.MRQXML.indicateur.Item1;
            }

            // This column is sent only when it has exactly 16 characters.
            text = SGZ((DataRow)identRow, YNM.K(480931));

            if (text.Length == 16)
                fed.DF9020 = text;

            ZenleRex.TaxEngine.MRQXML.TP1DDeclarationFormulaire_TP1DFederalesInformations_financieres info = new ZenleRex.TaxEngine.MRQXML.TP1DDeclarationFormulaire_TP1DFederalesInformations_financieres();
            fed.Informations_financieres = info;

            // The empty financial object is serialized into a document, one element per line code
            // is appended by name, and QJZ reads it back through XmlSerializer, so each line code
            // reaches its property by element name with no per-line assignment code.
            XmlDocument document = ME.LJZ(NJZ(fed.Informations_financieres));
            XmlElement root = document.DocumentElement;

            for (int i = 0; i < lineCodes.GetLength(0); i++)
            {
                DataRow row;
                string table = lineCodes[i, 2];

                if (table == YNM.K(595)) row = identRow;
                else if (table == YNM.K(598)) row = partnerRow;
                else if (table == YNM.K(601)) row = ccaRow;
                else row = chartRow;

                double amount = DLZ(row[lineCodes[i, 1]]);

                if (amount > 0.02 || amount < -0.02)
                {
                    XmlNode node = document.CreateElement(YNM.K(480938) + lineCodes[i, 0]);
                    node.InnerText = string.Format(YNM.K(476971), amount);
                    root.AppendChild(node);
                }
            }

            // Elements whose names match no property of the generated type are skipped by
            // XmlSerializer during this read.
            fed.Informations_financieres = QJZ(document, new XmlSerializer(typeof(ZenleRex.TaxEngine.MRQXML.TP1DDeclarationFormulaire_TP1DFederalesInformations_financieres)))
                as ZenleRex.TaxEngine.MRQXML.TP1DDeclarationFormulaire_TP1DFederalesInformations_financieres;
        }

        /// <summary>
        /// Copies one slot's four rows from form into the partner's return and swaps roles: the
        /// slot holding the partner's name gets the filer's names and share. Returns false when the
        /// form is not linked, no partner name matches, or a copy throws.
        /// </summary>
        public static bool CopyToPartner(GLM form, int index)
        {
            // These identRow columns are not copied; one of them, YNM.K(16936), is filled below
            // from the partner's share instead.
            string[] skipColumns = new string[] { YNM.K(3630), YNM.K(480943), YNM.K(16882), YNM.K(16889), YNM.K(16896), YNM.K(16936) };

            if (!form.AA)
            {
                form.QX(LZM.K, NZM.FormCopyLinkError);
                return false;
            }

            QDA ident = null;
            LDA partners = null;
            NDA cca = null;
            BDA chart = null;
            // PQM.ZA gives the linked partner's return from form.FA; its name column is matched
            // against the partner entries below.
            GLM partnerReturn = PQM.ZA(form.FA);

            foreach (DataRow row in form.DM.T2124P1.Rows)
            {
                ident = row as QDA;
                if (ident.K == index)
                    break;
            }

            foreach (DataRow row in form.DM.T2124P2.Rows)
            {
                partners = row as LDA;
                if (partners.K == index)
                    break;
            }

            foreach (DataRow row in form.DM.T2124P3.Rows)
            {
                cca = row as NDA;
                if (cca.K == index)
                    break;
            }

            foreach (DataRow row in form.DM.T2124P4.Rows)
            {
                chart = row as BDA;
                if (chart.K == index)
                    break;
            }

            string partnerName = partnerReturn.XF(YNM.K(1020), YNM.K(14922)).Trim();
            string slot = "";

            // Only three partner name fields are tried, in order; each matches on case-insensitive
            // equality after trimming, or on a case-sensitive Contains, and the first match
            // decides the slot key.
            if (!partners.AX() && (partners.RZ.Trim().Equals(partnerName, StringComparison.OrdinalIgnoreCase) || partners.RZ.Contains(partnerName)))
                slot = YNM.K(595);
            else if (!partners.IX() && (partners.FK.Trim().Equals(partnerName, StringComparison.OrdinalIgnoreCase) || partners.FK.Contains(partnerName)))
                slot = YNM.K(598);
            else if (!partners.XG() && (partners.WK.Trim().Equals(partnerName, StringComparison.OrdinalIgnoreCase) || partners.WK.Contains(partnerName)))
                slot = YNM.K(601);

            if (slot.Length == 0)
            {
                form.BX(LZM.K, NZM.FormCopyPartError, YNM.K(27209), partnerName);
                return false;
            }

            try
            {
                // KU is called on each table key before that table's columns are written, and the
                // finally block calls AU on the first key.
                partnerReturn.KU(YNM.K(202));

                foreach (DataColumn column in ident.Table.Columns)
                {
                    bool skip = false;

                    foreach (string name in skipColumns)
                    {
                        if (name.Equals(column.ColumnName))
                            skip = true;
                    }

                    if (!skip)
                        partnerReturn.BU(YNM.K(202), column.ColumnName, index, form.QF(YNM.K(202), column.ColumnName, index));
                }

                // The partner's return gets the matched partner's percentage from this form as its
                // own ownership column.
                partnerReturn.BU(YNM.K(202), YNM.K(16936), index, form.AF(YNM.K(17177), YNM.K(462389) + slot + YNM.K(482262), index));

                partnerReturn.KU(YNM.K(17177));

                foreach (DataColumn column in partners.Table.Columns)
                {
                    if (!column.ColumnName.Equals(YNM.K(3630)) && !column.ColumnName.Equals(YNM.K(3623)))
                        partnerReturn.BU(YNM.K(17177), column.ColumnName, index, form.QF(YNM.K(17177), column.ColumnName, index));
                }

                // The matched slot is overwritten with the filer's first and last names, the
                // filer's FZ as share, and one more slot column copied from this form.
                partnerReturn.BU(YNM.K(17177), YNM.K(462389) + slot + YNM.K(480943), index, form.XF(YNM.K(1020), YNM.K(14922)));
                partnerReturn.BU(YNM.K(17177), YNM.K(462389) + slot + YNM.K(25837), index, form.XF(YNM.K(1020), YNM.K(14941)));
                partnerReturn.BU(YNM.K(17177), YNM.K(462389) + slot + YNM.K(482262), index, ident.FZ);
                partnerReturn.BU(YNM.K(17177), YNM.K(462389) + slot + YNM.K(480952), index, form.XF(YNM.K(17177), YNM.K(462389) + slot + YNM.K(480952), index));

                // CCA and chart columns are copied unchanged except for the two key columns.
                partnerReturn.KU(YNM.K(17162));

                foreach (DataColumn column in cca.Table.Columns)
                {
                    if (!column.ColumnName.Equals(YNM.K(3630)) && !column.ColumnName.Equals(YNM.K(3623)))
                        partnerReturn.BU(YNM.K(17162), column.ColumnName, index, form.QF(YNM.K(17162), column.ColumnName, index));
                }

                partnerReturn.KU(YNM.K(1430));

                foreach (DataColumn column in chart.Table.Columns)
                {
                    if (!column.ColumnName.Equals(YNM.K(3630)) && !column.ColumnName.Equals(YNM.K(3623)))
                        partnerReturn.BU(YNM.K(1430), column.ColumnName, index, form.QF(YNM.K(1430), column.ColumnName, index));
                }
            }
            catch (Exception)
            {
                return false;
            }
            finally
            {
                // The finally block also clears MU and writes the code column through XU, so these
                // steps run even when the copy fails and false is returned.
                partnerReturn.AU(YNM.K(202));
                partnerReturn.MU = false;
                partnerReturn.XU(YNM.K(202), YNM.K(16908), index, form.XF(YNM.K(202), YNM.K(16908), index));
            }

            return true;
        }

        /// <summary>
        /// Blanks every column except the two key columns in the slot's four rows by writing empty
        /// strings through BU; returns false if a write throws.
        /// </summary>
        public static bool ClearForm(GLM form, int index)
        {
            QDA ident = null;
            LDA partners = null;
            NDA cca = null;
            BDA chart = null;

            // The same first-match scans on K as the constructor find the four rows.
            foreach (DataRow row in form.DM.T2124P1.Rows)
            {
                ident = row as QDA;
                if (ident.K == index)
                    break;
            }

            foreach (DataRow row in form.DM.T2124P2.Rows)
            {
                partners = row as LDA;
                if (partners.K == index)
                    break;
            }

            foreach (DataRow row in form.DM.T2124P3.Rows)
            {
                cca = row as NDA;
                if (cca.K == index)
                    break;
            }

            foreach (DataRow row in form.DM.T2124P4.Rows)
            {
                chart = row as BDA;
                if (chart.K == index)
                    break;
            }

            try
            {
                form.KU(YNM.K(202));

                foreach (DataColumn column in ident.Table.Columns)
                {
                    if (!column.ColumnName.Equals(YNM.K(3630)) && !column.ColumnName.Equals(YNM.K(3623)))
                        form.BU(YNM.K(202), column.ColumnName, index, "");
                }

                form.KU(YNM.K(17177));

                foreach (DataColumn column in partners.Table.Columns)
                {
                    if (!column.ColumnName.Equals(YNM.K(3630)) && !column.ColumnName.Equals(YNM.K(3623)))
                        form.BU(YNM.K(17177), column.ColumnName, index, "");
                }

                form.KU(YNM.K(17162));

                foreach (DataColumn column in cca.Table.Columns)
                {
                    if (!column.ColumnName.Equals(YNM.K(3630)) && !column.ColumnName.Equals(YNM.K(3623)))
                        form.BU(YNM.K(17162), column.ColumnName, index, "");
                }

                form.KU(YNM.K(1430));

                foreach (DataColumn column in chart.Table.Columns)
                {
                    if (!column.ColumnName.Equals(YNM.K(3630)) && !column.ColumnName.Equals(YNM.K(3623)))
                        form.BU(YNM.K(1430), column.ColumnName, index, "");
                }
            }
            catch (Exception)
            {
                return false;
            }
            finally
            {
                // As in CopyToPartner, AU, clearing MU and the XU write of the code column run
                // whether or not the blanking finished.
                form.AU(YNM.K(202));
                form.MU = false;
                form.XU(YNM.K(202), YNM.K(16908), index, "");
            }

            return true;
        }
    }
}
