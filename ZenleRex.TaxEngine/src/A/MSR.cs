/*
 * Computes, checks and exports the figures of one rental property, which are held in row ED of the
 * T776P1 and T776P2 tables, with one MSR instance per property. XP runs ComputeProperty for each
 * of the BB property forms and then calls TRS. ComputeProperty builds the CCA lines, the capped
 * expense totals, GR and GU, and it sets claimedAllowance. UKS depends on GR and GU being set
 * first: it takes a remaining allowance amount, cuts this property's claims to fit it, finishes
 * net income and splits the result over four partner slots. BP validates the entered values, and
 * TE and AP turn the same rows into an electronic-return item and a text record, both driven by
 * ReturnLineMap; the static HAS and UAS copy the rows to a linked return or blank them.
 */
using System;
using System.Collections.Specialized;
using System.Data;
using ZenleRex.TaxEngine.CRAXML;
using static ZenleRex.TaxEngine.TaxDataRep;



namespace A
{
    /// <summary>
    /// Rental property form (T776), one instance per property.
    /// </summary>
    public class MSR : CFR
    {
        // -----------------------------------------------------------------------------
        // CONSTANTS
        // -----------------------------------------------------------------------------
        public static int BB = 12;  // max # of properties
        /// <summary>
        /// IB bounds every CCA line loop here, running from 1 to IB inclusive. Each line's columns
        /// are found by appending the line number to a base column name, so each base name needs IB
        /// numbered columns in the table.
        /// </summary>
        protected static int IB = 6;  // max # of CCA lines per property
        /// <summary>
        /// BD lists the CCA class numbers ComputeProperty recognises, and its positions index the
        /// classSeen flags. A class that is not listed gets no sums and keeps a rate of 0, and it
        /// is never reported as a duplicate. The entries must stay distinct so that each class
        /// matches a single slot.
        /// </summary>
        protected static double[] BD = new double[] { 1, 2, 3, 4, 5, 6, 7, 8, 9, 10, 10.1, 11, 12, 13, 14,
                                                14.1, 14.11, 16, 17, 18, 20, 21, 22, 23, 25,
                                                26, 27, 28, 29, 30, 31, 32, 33, 34, 35, 37,
                                                38, 39, 40, 41, 42, 43, 43.1, 43.2, 44, 45, 46, 50, 52, 53, 54, 55 };
        // -----------------------------------------------------------------------------
        // OTHER
        // -----------------------------------------------------------------------------
        /// <summary>
        /// quickref for the part 1 record
        /// </summary>
        protected QZS QZ;
        /// <summary>
        /// quickref for the part 2 record
        /// </summary>
        private WZS rowPart2;
        /// <summary>
        /// index of this property's records
        /// </summary>
        protected int ED;
        /// <summary>
        /// rate year default for T776 ("RI" field)
        /// </summary>
        private static string DefaultRateYear = UUR.R(422422);
        /// <summary>
        /// period start default ("T" field)
        /// </summary>
        private static string DefaultPeriodStart = UUR.R(17506);
        /// <summary>
        /// period end default ("M" field)
        /// </summary>
        private static string DefaultPeriodEnd = UUR.R(17528);

        /// <summary>
        /// total allowance claimed over all CCA lines, set in XP
        /// </summary>
        private double claimedAllowance = 0;
      
        /// <summary>
        /// return lines: line code, field name and record marker
        /// </summary>
        private static string[,] ReturnLineMap = new string[,]
        {
            { UUR.R(422554), UUR.R(422563), UUR.R(498) },
            { UUR.R(421623), UUR.R(405886), UUR.R(498) },
            { UUR.R(413492), UUR.R(421647), UUR.R(498) },
            { UUR.R(421811), UUR.R(421820), UUR.R(498) },
            { UUR.R(421911), UUR.R(421920), UUR.R(498) },
            { UUR.R(421931), UUR.R(421940), UUR.R(498) },
            { UUR.R(421951), UUR.R(421960), UUR.R(498) },
            { UUR.R(421971), UUR.R(421980), UUR.R(498) },
            { UUR.R(422002), UUR.R(405523), UUR.R(498) },
            { UUR.R(8124), UUR.R(405534), UUR.R(498) },
            { UUR.R(422031), UUR.R(422040), UUR.R(498) },
            { UUR.R(422051), UUR.R(422060), UUR.R(498) },
            { UUR.R(422091), UUR.R(422100), UUR.R(498) },
            { UUR.R(339), UUR.R(405545), UUR.R(498) },
            { UUR.R(422111), UUR.R(422120), UUR.R(498) },
            { UUR.R(8133), UUR.R(422131), UUR.R(498) },
            { UUR.R(422574), UUR.R(422583), UUR.R(498) },
            { UUR.R(13675), UUR.R(422594), UUR.R(498) },
            { UUR.R(8142), UUR.R(405638), UUR.R(498) },
            { UUR.R(422605), UUR.R(422614), UUR.R(498) },
            { UUR.R(422625), UUR.R(422634), UUR.R(498) },
            { UUR.R(419604), UUR.R(419613), UUR.R(498) },
            { UUR.R(419995), UUR.R(420004), UUR.R(498) },
            { UUR.R(421204), UUR.R(405682), UUR.R(498) },
            { UUR.R(13702), UUR.R(420015), UUR.R(498) },
            { UUR.R(421213), UUR.R(421222), UUR.R(501) },
            { UUR.R(421233), UUR.R(421242), UUR.R(501) },
            { UUR.R(421253), UUR.R(421262), UUR.R(501) },
            { UUR.R(421273), UUR.R(421282), UUR.R(501) },
            { UUR.R(420028), UUR.R(420037), UUR.R(501) },
            { UUR.R(420048), UUR.R(420057), UUR.R(501) }
        }; 
        // -----------------------------------------------------------------------------
        // MEMBER FUNCTIONS
        // -----------------------------------------------------------------------------
        #region MSR FUNCITONS
        /// <summary>
        /// MSR Constructor
        /// </summary>
        /// <param name="S">? owner</param>
        /// <param name="U">? index of this property's records</param>
        public MSR ( VIR S, int U ) : base( S )
        {
            // Both rows are taken at the same index U, so part 1 and part 2 of a property share
            // the index kept in ED. The as casts give null instead of throwing when a row has
            // another type, and ComputeProperty tests for that null.
            QZ = C.OR.T776P1.Rows[U] as QZS;
            rowPart2 = C.OR.T776P2.Rows[U] as WZS;
            // RI is assigned again on every compute, so this only matters before the first
            // computation.
            QZ.RI = DefaultRateYear;      // rate year default
            // ED is the row index that RAS, AAS and UKS use when they reach this property's row
            // through the table rather than through the quickrefs.
            ED = U;
        }

        /// <summary>
        /// index of this property's records
        /// </summary>
        protected int QB
        {
            // This is read-only access to ED, which is never changed after construction.
            get { return ED; }
        }

        /// <summary>
        /// flag for derived forms, false by default
        /// </summary>
        protected virtual bool HUI
        {
            // The base form always answers false, and derived forms can override it.
            get { return false; }
        }
        #endregion



        // -----------------------------------------------------------------------------
        // STATIC FUNCTIONS
        // -----------------------------------------------------------------------------
        #region HAS/UAS FUNCTIONS

        /// <summary>
        /// HAS copies the property records to the linked return
        /// </summary>
        /// <param name="S">? Engine</param>
        /// <param name="U">? property index</param>
        /// <returns>? success </returns>
        public static bool HAS ( VIR S, int U )
        {
            // columns that are not copied to the linked return
            string[] colList = new string[] {
                                             UUR.R(3394)
                                             ,UUR.R(420423)
                                             ,UUR.R(421363)
                                             ,UUR.R(421370)
                                             ,UUR.R(421377)
                                             ,UUR.R(4197)
            };
            // The copy needs S.IU to hold. Otherwise an error is reported and false is returned.
            // This return happens before the try block, so the finally block below does not run in
            // that case.
            if (!S.IU)
            {
                S.UJ(QAU.R, WAU.FormCopyLinkError);
                return false;
            }
            // linked is the return that receives the rows, and S stays the source that every value
            // is read from.
            VIR linked = JIR.VS(S.SU);
            QZS part1 = S.OR.T776P1.Rows[U] as QZS;
            WZS part2 = S.OR.T776P2.Rows[U] as WZS;
            // Both the linked id and each owner slot are upper-cased, so the match ignores case.
            string curEntityId = linked.JK(UUR.R(923), UUR.R(414411)).ToUpper();
            string prefix = ""; 
            // The four owner slots are tried in order, and a slot is skipped when its check method
            // (CK, AJ, YJ or RH) is true. The first slot whose value matches the linked id picks
            // the prefix, so an id found in two slots is filed under the earlier one.
            if (!part1.CK() && part1.AI.ToUpper().Equals(curEntityId))
            {
                prefix = UUR.R(498); 
            }
            else if (!part1.AJ() && part1.MI.ToUpper().Equals(curEntityId))
            {
                prefix = UUR.R(501); 
            }
            else if (!part1.YJ() && part1.YI.ToUpper().Equals(curEntityId))
            {
                prefix = UUR.R(504); 
            }
            else if (!part1.RH() && part1.PI.ToUpper().Equals(curEntityId))
            {
                prefix = UUR.R(1896); 
            }

            // An empty prefix means the linked id is in none of the four slots, so the copy is
            // refused with an error and false is returned.
            if (prefix.Length == 0)
            {
                S.KJ(QAU.R, WAU.FormCopyPartError, UUR.R(501));
                return false;
            }
            try
            {
                linked.ER(UUR.R(176));
                foreach (DataColumn dc in part1.Table.Columns)
                {
                    // Despite its name, required becomes true when the column is listed in
                    // colList, and such a column is skipped. Every other part 1 column is copied
                    // value for value at the same index U.
                    bool required = false;
                    foreach (string cn in colList)
                    {
                        if (cn.Equals(dc.ColumnName)) { required = true; }
                    }
                    // Each value is read from the source with MK and written with GA into the same
                    // column and row index of the linked return.
                    if (!required) { linked.GA(UUR.R(176), dc.ColumnName, U, S.MK(UUR.R(176), dc.ColumnName, U)); }
                }

                linked.ER(UUR.R(30198));
                // Part 2 is copied in full except for the two columns tested below, which UAS also
                // leaves alone.
                foreach (DataColumn dc in part2.Table.Columns)
                {
                    if (!dc.ColumnName.Equals(UUR.R(3394)))
                    {
                        if (!dc.ColumnName.Equals(UUR.R(3387)))
                        {
                            linked.GA(UUR.R(30198), dc.ColumnName, U,
                                   S.MK(UUR.R(30198), dc.ColumnName, U));
                        }
                    }
                }
                linked.ER(UUR.R(176));
                // The matched slot on the linked return receives the source's two JK identity
                // values, its U value and its UI value. These four writes overwrite whatever the
                // column loop copied into that slot.
                linked.GA(UUR.R(176), UUR.R(402021) + prefix + UUR.R(416819), U, S.JK(UUR.R(923), UUR.R(414411)));
                linked.GA(UUR.R(176), UUR.R(402021) + prefix + UUR.R(416830), U, S.JK(UUR.R(923), UUR.R(414430)));
                linked.GA(UUR.R(176), UUR.R(402021) + prefix + UUR.R(407527), U, part1.U);
                linked.GA(UUR.R(176), UUR.R(402021) + prefix + UUR.R(4197), U, part1.UI);
                // The source and linked percent values swap places. The linked row's own 4197
                // column, which colList kept out of the copy, receives what the source held in the
                // matched slot, read from S with UK.
                linked.GA(UUR.R(176), UUR.R(4197), U, S.UK(UUR.R(176), UUR.R(402021) + prefix + UUR.R(4197), U));
            }
            catch (Exception)
            {
                // An exception anywhere in the copy returns false, but the finally block still
                // runs its writes first.
                return false;
            }
            finally
            {

                // These writes run after both success and failure.
                linked.FA(UUR.R(176));
                linked.IA = false;
                                
                string hEmail = linked.JK(UUR.R(923), UUR.R(16596));
                // With an empty hEmail only one UUR.R(224) ends up between the two JK values,
                // otherwise hEmail is wrapped in UUR.R(224) on both sides; ComputeProperty builds
                // K with the same layout.
                if (hEmail.Length == 0) { hEmail = UUR.R(224); } else { hEmail = UUR.R(224) + hEmail + UUR.R(224); }
                linked.GA(UUR.R(176), UUR.R(420423), U,
                       linked.JK(UUR.R(923), UUR.R(414411))
                       + hEmail
                       + linked.JK(UUR.R(923), UUR.R(414430)));
                // The 420287 column receives the same constant that DefaultRateYear holds.
                linked.KA(UUR.R(176), UUR.R(420287), U, UUR.R(422422));
               
            }
            return true;
        }

        /// <summary>
        /// UAS clears the property records
        /// </summary>
        /// <param name="S">? engine</param>
        /// <param name="U">? property index</param>
        public static bool UAS ( VIR S, int U )
        {
            // Every column of row U in both tables is blanked except the two columns that HAS also
            // skips in part 2, so those two keep their values.
            QZS part1 = S.OR.T776P1.Rows[U] as QZS;
            WZS part2 = S.OR.T776P2.Rows[U] as WZS;
            try
            {
                S.ER(UUR.R(176));
                foreach (DataColumn dc in part1.Table.Columns)
                {
                    if (!dc.ColumnName.Equals(UUR.R(3394)))
                    {
                       if (!dc.ColumnName.Equals(UUR.R(3387)))
                        {
                            S.GA(UUR.R(176), dc.ColumnName, U, "");
                        }
                    }
                }
                S.ER(UUR.R(30198));
                foreach (DataColumn dc in part2.Table.Columns)
                {
                    if (!dc.ColumnName.Equals(UUR.R(3394)))
                    {
                        if (!dc.ColumnName.Equals(UUR.R(3387)))
                        {
                            S.GA(UUR.R(30198), dc.ColumnName, U, "");
                        }
                    }
                }
            }
            catch (Exception)
            {
                return false;
            }
            finally
            {
                // This runs after success and failure. The 420287 column, which HAS sets to the
                // DefaultRateYear constant, is blanked here instead.
                S.FA(UUR.R(30198));
                S.IA = false;
                S.KA(UUR.R(176), UUR.R(420287), U, "");
             
            }
            return true;
        }
        #endregion



        // ---------------------------------------------------------------------
        // EXECUTE
        // ---------------------------------------------------------------------
        #region HISTORY

        /// <summary>
        /// A converter of null to 0
        /// </summary>
        /// <param name="value"></param>
        /// <returns></returns>
        private double ToDoubleOrZero(Object value)
        {
            try { return Convert.ToDouble(value); }
            catch (Exception) { return 0; }
        }

        /// <summary>
        /// Tells whether the net addition of a CCA line is halved
        /// </summary>
        /// <param name="line">? CCA line index</param>
        /// <param name="amount">? net addition of the line</param>
        /// <returns>? true when halved</returns>
        protected bool IAS(int line, double amount)
        {
            // The class comes from this line's class column (base name plus line number). A
            // missing or unreadable class reads as 0, which falls to the default and counts as
            // halved.
            int ccaClass = (int)ToDoubleOrZero(rowPart2[UUR.R(23856) + line]);
            switch (ccaClass)
            {
                case 12:
                    // Class 12 escapes halving only when MJI holds for the amount against 500.001;
                    // otherwise it breaks out and returns true. For example, class 8 returns true,
                    // so ComputeProperty halves a net addition of 1000 to 500.
                    if (MJI(amount, 500.001))
                    { return false; }
                    break;
                // These classes are never halved, whatever the amount.
                case 13:
                case 14:
                case 27:
                case 34:
                case 52:
                    return false;
                default:
                    break;
            }
            return true;
        }

        /// <summary>
        /// Table to get maximum CCA claim percent from CCA class number
        /// </summary>
        /// <param name="ccaClass">? CCA class number</param>
        /// <returns>? 0 for an unknown class, values 4 to 100</returns>
        protected double DRS(double ccaClass)
        {
            // The fractional classes are tested before the integer cast because the cast
            // truncates. For example, 14.1 would become 14 and get 100 instead of 5, and 14.11
            // would get 100 instead of 7.
            if (JJI(ccaClass, 10.1) || JJI(ccaClass, 43.1))
            {
                return 30;
            }
            else if (JJI(ccaClass, 43.2))
            {
                return 50;
            }
            else
                if (JJI(ccaClass, 14.1))
                {
                    return 5;
                }
                else
                    if (JJI(ccaClass, 14.11))
                    {
                        return 7;
                    }

            // For example, 29 gives 50. Class 36 and any unlisted class (15, 19, 24, 48, 51, any
            // negative) reach the default and return 0, which ComputeProperty stores as the line's
            // rate, so that line's maximum claim is 0.
            switch ((int)(ccaClass))
            {
                case 1:
                    return 4;
                case 2:
                case 4:
                    return 6;
                case 3:
                case 26:
                    return 5;
                case 5:
                case 6:
                    return 10;
                case 7:
                    return 15;
                case 8:
                    return 20;
                case 9:
                case 39:
                case 41:
                case 44:
                    return 25;
                case 10:
                case 28:
                case 38:
                case 40:
                case 43:
                case 46:
                case 54:
                    return 30;
                case 11:
                    return 35;
                case 12:
                case 13:
                case 14:
                case 23:
                case 25:
                case 27:
                case 34:
                case 52:
                    return 100;
                case 17:
                    return 8;
                case 18:
                    return 60;
                case 20:
                    return 20;
                case 21:
                case 22:
                case 29:
                case 53:
                    return 50;
                case 16:
                case 30:
                    return 40;
                case 31:
                    return 5;
                case 32:
                    return 10;
                case 42:
                    return 12;
                case 33:
                case 37:
                    return 15;
                case 35:
                    return 7;
                case 45:
                    return 45;
                case 50:
                    return 55;
                case 55:
                    return 40;
                case 36:
                default: break;
            }
            return 0;
        }

        /// <summary>
        /// Set single real value
        /// </summary>
        /// <param name="table">? table alias</param>
        /// <param name="field">? field name</param>
        /// <param name="value">? value</param>
        protected void RAS(string table, string field, double value)
        {
            // The row index is always ED, so RAS and AAS reach only this property's row of the
            // named table.
            UHI(table, field, ED, value);
        }

        /// <summary>
        /// Get single real value
        /// </summary>
        /// <param name="table">? table alias</param>
        /// <param name="field">? field name</param>
        /// <returns>? value</returns>
        protected double AAS(string table, string field)
        {
            // This reads through the same fixed row index ED as RAS.
            return FJI(table, field, ED);
        }

        /// <summary>
        /// Override for single real value update, CCA amount per line
        /// </summary>
        /// <param name="field">? field name</param>
        /// <param name="value">? value</param>
        protected virtual void GUI(string field, double value)
        {

        }

        /// <summary>
        /// update the sums of one CCA class on a part 2 line
        /// </summary>
        /// <param name="ccaClass">? CCA class</param>
        /// <param name="line">? part 2 line index</param>
        private void UpdateClassAdditions( double ccaClass, int line)
        {
            // There are six addition entries, each with its own class column (VU, ZU, DU, XR, YR,
            // CR) and amount (HR, GR, MR, KA, JA, HA). Every entry whose class equals ccaClass is
            // added, which pools one class onto the single line that owns it. Example: class 8
            // entries of 3000 and 1000 plus a class 10 entry of 500 give 4000 on the class 8 line.
            double sum = 0; // all lines
            if (rowPart2.VU == ccaClass) { sum += rowPart2.HR; }
            if (rowPart2.ZU == ccaClass) { sum += rowPart2.GR; }
            if (rowPart2.DU == ccaClass) { sum += rowPart2.MR; }
            if (rowPart2.XR == ccaClass) { sum += rowPart2.KA; }
            if (rowPart2.YR == ccaClass) { sum += rowPart2.JA; }
            if (rowPart2.CR == ccaClass) { sum += rowPart2.HA; }    
            // The total goes to the table through RAS and then to the virtual GUI hook, which is
            // empty in the base form.
            RAS(UUR.R(30198), UUR.R(24582) + line, sum); // value to table
            GUI(UUR.R(24582) + line, sum);

            // The second sum counts only entries whose own check (GW, MW, NW, EL, IX or UX) is
            // false and whose flag column passes NHI. ComputeProperty reads it back as the flagged
            // amount.
            sum = 0; // flagged lines only
            if (rowPart2.VU == ccaClass)
            {
                if (!rowPart2.GW())
                {
                    if (NHI(rowPart2.OR)) { sum += rowPart2.HR; }
                }
            }
            if (rowPart2.ZU == ccaClass)
            {
                if (!rowPart2.MW())
                {
                    if (NHI(rowPart2.NR)) { sum += rowPart2.GR; }
                }
            }
            if (rowPart2.DU == ccaClass)
            {
                if (!rowPart2.NW())
                {
                    if (NHI(rowPart2.QR)) { sum += rowPart2.MR; }
                }
            }
            if (rowPart2.XR == ccaClass)
            {
                if (!rowPart2.EL())
                {
                    if (NHI(rowPart2.GA)) { sum += rowPart2.KA; }
                }
            }
            if (rowPart2.YR == ccaClass)
            {
                if (!rowPart2.IX())
                {
                    if (NHI(rowPart2.TA)) { sum += rowPart2.JA; }
                }
            }
            if (rowPart2.CR == ccaClass)
            {
                if (!rowPart2.UX())
                {
                    if (NHI(rowPart2.OA)) { sum += rowPart2.HA; }
                }
            }
            // This flagged total is written straight into the row and does not go through GUI.
            rowPart2[UUR.R(405747) + line + UUR.R(405742)] = sum;
        }

        /// <summary>
        /// update the disposition sum of one CCA class on a part 2 line
        /// </summary>
        /// <param name="ccaClass">? CCA class</param>
        /// <param name="line">? part 2 line index</param>
        private void UpdateClassDispositions(double ccaClass, int line)
        {
            // The six disposition entries are pooled the same way, with class columns QA, WA, XA,
            // KK, JK and HK and amounts IK, UK, RK, VK, ZK and DK. ComputeProperty computes those
            // amounts just before its class loop.
            double sum = 0;
            if (rowPart2.QA == ccaClass) { sum += rowPart2.IK; }
            if (rowPart2.WA == ccaClass) { sum += rowPart2.UK; }
            if (rowPart2.XA == ccaClass) { sum += rowPart2.RK; }
            if (rowPart2.KK == ccaClass) { sum += rowPart2.VK; }
            if (rowPart2.JK == ccaClass) { sum += rowPart2.ZK; }
            if (rowPart2.HK == ccaClass) { sum += rowPart2.DK; }
            // The total is written through RAS and GUI like the additions total; dispositions have
            // no flagged variant.
            RAS(UUR.R(30198), UUR.R(405747) + line, sum); // value to table
            GUI(UUR.R(405747) + line, sum);
        }

        /// <summary>
        /// Flag for negative or zero rental income with an allowance claimed
        /// </summary>
        public bool SKS
        {
            get
            {
                // When PA is set, the code is treated as empty. The property counts as shared when
                // the code equals UUR.R(402021) or starts with UUR.R(1005), which is the same test
                // ComputeProperty and UKS apply.
                string code = (!QZ.PA() ? QZ.Z : "");
                bool fullShare = code.Equals(UUR.R(402021)) || code.StartsWith(UUR.R(1005));
                double claim = claimedAllowance;
                // The single & evaluates both sides. The allowance is scaled by UI/100 only when
                // UI is non-zero and the code is shared. Example: a claimedAllowance of 2000 with
                // UI 40 gives 800.
                if ((QZ.UI != 0) & fullShare)
                { claim = claim * (QZ.UI / 100); } // prorated
                // XR is set by UKS, so the answer reflects the last UKS run. The flag is true only
                // when XR is negative or passes AJI and some allowance is claimed; a positive XR
                // always gives false.
                if (QZ.XR < 0 || AJI(QZ.XR))
                { return claim > 0; }
                return false;
            }
        }

        /// <summary>
        /// computes all properties
        /// </summary>
        /// <returns></returns>
        public override string XP()
        {
            string result = "";
            for (int index = 0; index < BB; index++)
            {
                // Each pass fetches the form at that index through C.AJ and computes it. result is
                // overwritten on every pass, so only the last property's code is returned.
                result = (C.AJ(UUR.R(176), index) as MSR).ComputeProperty();
            }
            // TRS runs once, after every property has been computed.
            TRS(); // total properties
            return result;
        }

        /// <summary>
        /// computes the records of this property
        /// </summary>
        /// <returns>result code</returns>
        private string ComputeProperty()
        {
            // A missing row in either table stops this property with a code, and claimedAllowance
            // keeps its earlier value.
            if (QZ == null || rowPart2 == null)
            { return UUR.R(6938); }
            // When U is 0, FA holds or K is empty, A ends up as FI.U.
            if (QZ.U == 0 || QZ.FA() || QZ.K.Length == 0)
            {
                QZ.A = 0;
                QZ.A = FI.U;
            }
            // name and email string
            string emailPart = IJI(FI, UUR.R(16596));
            if (emailPart.Length == 0) { emailPart = UUR.R(224); } else { emailPart = UUR.R(224) + emailPart + UUR.R(224); }
            // K is rebuilt on every compute, so any value typed into it is replaced.
            QZ.K = FI.R + emailPart + FI.A;

            // RI is forced back to DefaultRateYear each time. T and M are reset to their defaults
            // only when RA or KA flags them or they are not exactly 8 characters, so a value of
            // another length is replaced and not reported.
            QZ.RI = DefaultRateYear; // rate year default
            if (QZ.RA() || QZ.T.Length != 8)
            { QZ.T = DefaultPeriodStart; }
            if (QZ.KA() || QZ.M.Length != 8)
            { QZ.M = DefaultPeriodEnd; }

            // C.IA is saved, set true around the writes below, and restored in finally, so the
            // previous value returns even if a write throws.
            bool savedFlag = C.IA;
            bool isShared = false;
            try
            {
                string ownerCode = (!QZ.PA() ? QZ.Z : "");
                string partnerCode = (!QZ.FK() ? QZ.D : "");
                // When the owner code is shared and JIR.QS.XR equals UUR.R(405614), D is
                // overwritten. Otherwise, when the partner code matches and JIR.QS.XR equals
                // UUR.R(422440), Z is overwritten, so at most one code changes per compute.
                // isShared is kept for the split of FR below.
                isShared = ownerCode.Equals(UUR.R(402021)) || ownerCode.StartsWith(UUR.R(1005));
                if (isShared && JIR.QS.XR.Equals(UUR.R(405614)))
                {
                    C.IA = true;
                    QZ.D = UUR.R(5195);
                }
                else if (partnerCode.StartsWith(UUR.R(1005)) || partnerCode.Equals(UUR.R(422435)))
                {
                    if (JIR.QS.XR.Equals(UUR.R(422440)))
                    {
                        C.IA = true;
                        QZ.Z = UUR.R(5195);
                    }
                }
            }
            finally { C.IA = savedFlag; }
            
            // Each RHI result fills a derived amount, and WR, NA, AK and BK each add three of
            // them. The six additions and six dispositions are what the class sums pick up, so
            // this block must run before the CCA line loop.
            rowPart2.HR = RHI(rowPart2.FR, rowPart2.AR);
            rowPart2.GR = RHI(rowPart2.IR, rowPart2.KR);
            rowPart2.MR = RHI(rowPart2.UR, rowPart2.JR);
            rowPart2.WR = rowPart2.HR + rowPart2.GR + rowPart2.MR;
            rowPart2.KA = RHI(rowPart2.BR, rowPart2.IA);
            rowPart2.JA = RHI(rowPart2.ER, rowPart2.RA);
            rowPart2.HA = RHI(rowPart2.FA, rowPart2.AA);
            rowPart2.NA = rowPart2.KA + rowPart2.JA + rowPart2.HA;
            rowPart2.IK = RHI(rowPart2.ZA, rowPart2.PA);
            rowPart2.UK = RHI(rowPart2.DA, rowPart2.EA);
            rowPart2.RK = RHI(rowPart2.BA, rowPart2.FK);
            rowPart2.AK = rowPart2.IK + rowPart2.UK + rowPart2.RK;
            rowPart2.VK = RHI(rowPart2.NK, rowPart2.XK);
            rowPart2.ZK = RHI(rowPart2.QK, rowPart2.YK);
            rowPart2.DK = RHI(rowPart2.WK, rowPart2.CK);
            rowPart2.BK = rowPart2.VK + rowPart2.ZK + rowPart2.DK;

            // CCA lines
            bool[] classSeen = new bool[BD.Length]; // flags for classes already used
            // The flags start cleared on every compute, so duplicates are judged within this
            // property only.
            for (int k = 0; k < BD.Length; k++) { classSeen[k] = false; }
            // In this first pass, each line's rate column is reset to 0 and filled only when its
            // class is listed in BD and has not appeared on an earlier line.
            for (int line = 1; line <= IB; line++)
            {
                double ccaClass = ToDoubleOrZero(rowPart2[UUR.R(23856) + line]);
                rowPart2[UUR.R(405724) + line] = 0d;
                // A line whose class fails UJI gets no sums and keeps a rate of 0.
                if (UJI(ccaClass))
                {
                    for (int k = 0; k < BD.Length; k++)
                    {
                        if (!classSeen[k] && ccaClass == BD[k])
                        {
                            classSeen[k] = true;
                            UpdateClassAdditions(ccaClass, line);
                            UpdateClassDispositions(ccaClass, line);
                            rowPart2[UUR.R(405724) + line] = DRS(ccaClass);
                        }
                        else if (classSeen[k] && ccaClass == BD[k])
                        {
                            // A later line with the same class gets a message, and its class
                            // column is set to 0. break ends the search, and the line keeps its
                            // reset rate of 0.
                            C.KJ(QAU.R, WAU.CCA_CLASS_DUP, Convert.ToString(ccaClass)); // duplicate class is cleared
                            rowPart2[UUR.R(23856) + line] = 0d;
                            break; // no other messages
                        }
                    }
                }
            }

                // The second pass runs for every line, whether its class was accepted or not. It
                // turns the pooled sums into undeducted, adjustment, adjusted, the half amount,
                // the base, the claim and the closing value.
                for (int line = 1; line <= IB; line++)
                {
                    double opening = ToDoubleOrZero(rowPart2[UUR.R(23861) + line]);
                    double additions = ToDoubleOrZero(rowPart2[UUR.R(24582) + line]);
                    double flagged = ToDoubleOrZero(rowPart2[UUR.R(405747) + line + UUR.R(405742)]);
                    double dispositions = ToDoubleOrZero(rowPart2[UUR.R(405747) + line]);
                    // Example: opening 10000, additions 2000, dispositions 500 and flagged 0 give
                    // undeducted 11500 and an adjustment of 500 - 2000 + 0 = -1500, which the
                    // floor raises to 0.
                    double undeducted = opening + additions - dispositions;
                    double adjustment = dispositions - additions + flagged;
                    if (adjustment < 0) { adjustment = 0; }   // floor cut
                    rowPart2[UUR.R(405752) + line] = undeducted;
                    rowPart2[UUR.R(405767) + line + UUR.R(405742)] = adjustment;
                    // The factor stays 0.5 unless JJI matches the line's class with 43.1
                    // (2.333...) or with 43.2 or 53 (1). The factor is passed to AHI together with
                    // RHI of the flagged amount and the adjustment.
                    double factor = 0.5;
                    double lineClass = ToDoubleOrZero(rowPart2[UUR.R(23856) + line]);
                    if (JJI(lineClass, 43.1)) { factor = 2.33333333333333333; }
                    else if (JJI(lineClass, 43.2) || JJI(lineClass, 53)) { factor = 1; }
                    double adjusted = AHI(RHI(flagged, adjustment), factor);
                    rowPart2[UUR.R(405724) + line + UUR.R(405742)] = adjusted;
                    // netAddition is RHI of the additions against dispositions plus the flagged
                    // amount. IAS decides by class whether half of it is stored, and when IAS
                    // answers false the stored half amount is 0.
                    double netAddition = RHI(additions, dispositions + flagged);
                    double halfAmount = 0;
                    if (IAS(line, netAddition)) { halfAmount = netAddition / 2; }
                    rowPart2[UUR.R(405762) + line] = halfAmount;
                    // The base for the rate is RHI of undeducted plus adjusted against the half
                    // amount.
                    rowPart2[UUR.R(405767) + line] = RHI(undeducted + adjusted, halfAmount);
                    // maxClaim is the base times the rate percent. Example: a base of 11000 at
                    // class 1's rate of 4 gives 440.
                    double maxClaim = ToDoubleOrZero(rowPart2[UUR.R(405767) + line]) *
                               ToDoubleOrZero(rowPart2[UUR.R(405724) + line]) / 100;
                    // When the NHI check on the 19978 column fails, the claim column is set to
                    // maxClaim while C.IA is held true, so the maximum becomes the claim by
                    // default.
                    if (!NHI(rowPart2, UUR.R(19978)))
                    {
                        savedFlag = C.IA;
                        C.IA = true;
                        if (!JJI(rowPart2[UUR.R(405772) + line], maxClaim))
                        {
                            rowPart2[UUR.R(405772) + line] = maxClaim;
                        }
                        C.IA = savedFlag;
                    }
                    // Any claim above maxClaim, whether entered or carried over, is cut down to
                    // it, and a smaller claim is kept. Example: a claim of 600 against a maximum
                    // of 440 becomes 440.
                    if (maxClaim < ToDoubleOrZero(rowPart2[UUR.R(405772) + line])) // adjust down to the maximum
                    {
                        rowPart2[UUR.R(405772) + line] = maxClaim;
                    }
                    // The closing value is undeducted minus the final claim, for example 11500 -
                    // 440 = 11060. UKS recomputes it for any line whose claim it lowers.
                    rowPart2[UUR.R(21439) + line] = ToDoubleOrZero(rowPart2[UUR.R(405752) + line]) -
                                            ToDoubleOrZero(rowPart2[UUR.R(405772) + line]);
                }
            
            double total = 0; // sum of all lines
            // The claims are read back through AAS, and the total goes to both GU and
            // claimedAllowance. UKS later scales GU down, while claimedAllowance keeps the full
            // total for SKS.
            for (int line = 1; line <= IB; line++) { total += AAS(UUR.R(30198), UUR.R(405772) + line); }
            claimedAllowance = rowPart2.GU = total;

            // sum to grand total
            QZ.LS = QZ.OS + QZ.QS + QZ.WS;
            // LS is OS + QS + WS, and YS adds XS to it.
            QZ.YS = QZ.LS + QZ.XS;
            // Each of the 13 pairs is capped so that the first column never exceeds its partner;
            // for example, HU 1500 against VS 1200 becomes 1200. PU then sums the 13 partner
            // columns, BU the 13 capped ones, and EU is their difference.
            if (QZ.HU > QZ.VS) { QZ.HU = QZ.VS; }
            if (QZ.GU > QZ.ZS) { QZ.GU = QZ.ZS; }
            if (QZ.TU > QZ.BS) { QZ.TU = QZ.BS; }
            if (QZ.MU > QZ.PS) { QZ.MU = QZ.PS; }
            if (QZ.OU > QZ.ES) { QZ.OU = QZ.ES; }
            if (QZ.WU > QZ.FU) { QZ.WU = QZ.FU; }
            if (QZ.LU > QZ.IU) { QZ.LU = QZ.IU; }
            if (QZ.XU > QZ.SU) { QZ.XU = QZ.SU; }
            if (QZ.YU > QZ.UU) { QZ.YU = QZ.UU; }
            if (QZ.CU > QZ.RU) { QZ.CU = QZ.RU; }
            if (QZ.VU > QZ.AU) { QZ.VU = QZ.AU; }
            if (QZ.ZU > QZ.KU) { QZ.ZU = QZ.KU; }
            if (QZ.DU > QZ.JU) { QZ.DU = QZ.JU; }
            QZ.PU = QZ.VS + QZ.ZS + QZ.BS + QZ.PS + QZ.ES +
                          QZ.FU + QZ.IU + QZ.SU + QZ.UU + QZ.RU + QZ.AU + QZ.KU + QZ.JU;
            QZ.BU = QZ.HU + QZ.GU + QZ.TU + QZ.MU + QZ.OU +
                          QZ.WU + QZ.LU + QZ.XU + QZ.YU + QZ.CU + QZ.VU + QZ.ZU + QZ.DU;
            QZ.EU = QZ.PU - QZ.BU;
            QZ.FR = QZ.YS - QZ.EU;
            // IR keeps FR whole when UI passes AJI or the property is shared, and otherwise takes
            // UI percent of it. Example: FR 20000 with UI 50 gives IR 10000.
            if (AJI(QZ.UI) | isShared)
            { QZ.IR = QZ.FR; }
            else
            { QZ.IR = QZ.FR * QZ.UI / 100; }
            // The AR, JR, GR chain ends in GR, which UKS reduces by the claimed allowance, so UKS
            // has to run after this method.
            QZ.AR = QZ.IR - QZ.UR;
            QZ.JR = QZ.AR + QZ.KR;
            QZ.GR = QZ.JR - QZ.HR;
            // A fixed success code is returned whenever both rows exist.
            return UUR.R(4941);
        }

        /// <summary>
        /// Limits the allowance claimed on this property to the amount still available
        /// </summary>
        /// <param name="S">? amount still available</param>
        /// <returns>? amount left after this property</returns>
        public double UKS(double S)
        {
            // S is the amount still available. This property takes from it, scaled by its share,
            // and returns what is left.
            double remaining = S;
            DataTable part2Table = C.OR.T776P2;
            // share stays 1 when UI passes AJI or the property is shared. Otherwise it is UI/100,
            // which turns GU into this owner's part before it is compared with the available
            // amount.
            bool isShared = !QZ.PA() && (QZ.Z.StartsWith(UUR.R(1005)) || QZ.Z.Equals(UUR.R(402021)));
            double share = 1;
            if (!(AJI(QZ.UI)) && (!isShared))
            {
                share = QZ.UI / 100;
            } // ownership scaling
            double used = rowPart2.GU * share;

            // Example: GU 4000 with UI 50 gives used 2000. With 1500 available, used becomes 1500,
            // remaining becomes 0 and GU becomes 1500 / 0.5 = 3000. With 5000 available, 3000 is
            // returned. A negative S, or one that passes AJI, sets GU to 0.
            if (remaining < 0 || AJI(remaining)) { used = 0; }
            else if (used > remaining) { used = remaining; remaining = 0; }
            else { remaining -= used; }
            rowPart2.GU = used / share;

            // The line claims are walked in order, and each claim that fits in left is kept. The
            // first claim that does not fit is set to the remainder and its closing value is
            // recomputed, and every later line is then set to 0 because left is 0. This adjustment
            // applies only while the NHI check on 19978 fails. Example: claims of 2000 and 1500
            // with GU 3000 become 2000 and 1000.
            double left = rowPart2.GU;
            double claim;
            for (int line = 1; line <= IB; line++)
            {
                double lineClaim = ToDoubleOrZero(rowPart2[UUR.R(405772) + line]);
                if (lineClaim < left) { left -= lineClaim; }
                else if (!NHI(rowPart2, UUR.R(19978)))
                {
                    bool savedFlag = C.IA;
                    try
                    {
                        C.IA = true;
                        // part2Table.Rows[ED] is the same row object that rowPart2 refers to,
                        // because the as cast returns the same reference.
                        if (!JJI(part2Table.Rows[ED][UUR.R(405772) + line], left))
                        {
                            part2Table.Rows[ED][UUR.R(405772) + line] = left;
                        }
                        RAS(UUR.R(30198), UUR.R(21439) + line, AAS(UUR.R(30198), UUR.R(405752) + line) - AAS(UUR.R(30198), UUR.R(405772) + line));
                        left = 0;
                    }
                    finally { C.IA = savedFlag; }
                }
            }

            // claim turns the final full-property GU back into this owner's part.
            claim = rowPart2.GU * share;
            // MR is set to claim while the NHI check on the 422451 column fails, and in every case
            // it is then capped at claim.
            if (!NHI(rowPart2, UUR.R(422451)))
            {
                if (!JJI(QZ.MR, claim))
                {
                    bool savedFlag = C.IA;
                    try { C.IA = true; QZ.MR = claim; }
                    finally { C.IA = savedFlag; }
                }
            }
            if (QZ.MR > claim) { QZ.MR = claim; }
            QZ.OR = QZ.GR - QZ.MR;
            // NR keeps OR whole when UI passes AJI or the property is not shared. It takes UI
            // percent of OR only for a shared property that has UI.
            if (AJI(QZ.UI) || !isShared)
            { QZ.NR = QZ.OR; }
            else
            { QZ.NR = QZ.OR * QZ.UI / 100; }

            QZ.XR = QZ.QR + QZ.NR - QZ.WR; // net income
            // CS becomes 1 only when RJI holds for XR and KJI holds for YS, and is YS otherwise.
            // YR becomes 1 only when KJI holds for XR and RJI holds for YS, and is XR otherwise.
            if (RJI(QZ.XR))
            { if (KJI(QZ.YS)) { QZ.CS = 1; } else { QZ.CS = QZ.YS; } }
            else { QZ.CS = QZ.YS; }
            if (KJI(QZ.XR))
            { if (RJI(QZ.YS)) { QZ.YR = 1; } else { QZ.YR = QZ.XR; } }
            else { QZ.YR = QZ.XR; }

            // income distribution to partners/co-owners
            claim = 0;
            // claim is filled only when UI passes UJI, as FR less MR. MR is taken as is for a
            // shared property and grossed up by 100/UI otherwise. Example: FR 12000, MR 1000, UI
            // 50, not shared gives 12000 - 2000 = 10000.
            if (UJI(QZ.UI))
            {
                claim = QZ.FR - (isShared ? QZ.MR : (QZ.MR * 100 / QZ.UI));
            }
            // Each of the four partner slots gets claim times its percent. A percent of 0 or less,
            // or above 100.00000001, gives 0. Example: 25 percent of 10000 gives 2500.
            for (int partner = 0; partner < 4; partner++)
            {
                string partnerNo = Convert.ToString(partner + 1);
                double percent = QHI(QZ[UUR.R(402021) + partnerNo + UUR.R(4197)]);
                if (percent > 0 && percent <= 100.00000001)
                { QZ[UUR.R(402021) + partnerNo + UUR.R(422462)] = (claim * percent / 100); }
                else
                { QZ[UUR.R(402021) + partnerNo + UUR.R(422462)] = 0d; }
            }

            // This is what remains of S after this property's part.
            return remaining;
        }

        #endregion



        #region VALIDATION


        /// <summary>
        /// pass/fail gate for the validity check
        /// </summary>
        public override bool ZP
        {
            get
            {
                // The gate fails only when KJI holds for both XR and YS, and passes in every other
                // case.
                if (KJI(QZ.XR))
                { return !KJI(QZ.YS); }
                return true;
            }
        }

        /// <summary>
        /// error list for the validity check
        /// </summary>
        protected override StringCollection BP
        {
            get
            {
                StringCollection errors = new StringCollection();              
                // When ZP fails, the list comes back empty, so these checks run only for forms
                // that pass the gate.
                if (!ZP) { return errors; }
                // Messages label the property as ED + 1, so the first property reads as 1.
                int propertyNo = ED + 1;
                // VHI gets the two period columns, the 420276 flag and the property label, and
                // adds its own errors to the list.
                VHI(errors, IJI(QZ, UUR.R(17497)), IJI(QZ, UUR.R(17523)), NHI(QZ, UUR.R(420276)),
                       UUR.R(422469) + propertyNo + UUR.R(2289));
                string pnum = IJI(QZ, UUR.R(422480));
                // A partnership number is optional, but a present one must be exactly 9 characters
                // that int.TryParse accepts. Nine digits always fit in an int, and a 9-character
                // value with a sign, such as -12345678, also parses.
                if (pnum.Length != 0) // partnership number can be ""
                {
                    int parsed = 0;
                    if (pnum.Length != 9 || !int.TryParse(pnum, out parsed))
                    { errors.Add(XAU.N(WAU.PartNumberError, UUR.R(422469) + propertyNo + UUR.R(2289))); }
                }
                pnum = IJI(QZ, UUR.R(422491)); // tax shelter number
                if (pnum.Length != 0)
                {
                    // The tax shelter number must be 8 characters and pass WKI. global::A.QZ names
                    // the class, because inside MSR the name QZ refers to the field.
                    if (pnum.Length != 8 || !global::A.QZ.WKI(pnum))
                    { errors.Add(XAU.N(WAU.TaxShelterNumberError, UUR.R(422469) + propertyNo + UUR.R(2289))); }
                }
                string addr = HGI(IJI(QZ, UUR.R(422506)));
                string postal = IJI(QZ, UUR.R(422519)).Trim();
                // An error is added when the HGI-treated address is empty, or when the trimmed
                // postal code is not 6 characters or fails LJI.
                if (addr.Length == 0 || postal.Length != 6 || !global::A.QZ.LJI(postal))
                { errors.Add(XAU.N(WAU.AddressMissing, UUR.R(422469) + propertyNo + UUR.R(2289))); }
                // partner/co_owners
                double sum = 0;
                // Four partner slots are checked, each adding its percent to sum.
                for (int partner = 0; partner < 4; partner++)
                {
                    string partnerNo = Convert.ToString(partner + 1);
                    if (IJI(QZ, UUR.R(402021) + partnerNo + UUR.R(416819)).Length != 0)
                    {
                        // A slot that has its 416819 value but not its 416830 value gets a name
                        // error.
                        if (IJI(QZ, UUR.R(402021) + partnerNo + UUR.R(416830)).Length == 0)
                        { errors.Add(XAU.N(WAU.PartNameError, UUR.R(422469) + propertyNo + UUR.R(2289))); }
                    }
                    double percent = QHI(QZ[UUR.R(402021) + partnerNo + UUR.R(4197)]);
                    sum += percent;
                    // The percent becomes hundredths by truncation, not rounding. A slot passes
                    // when it is below 10000 and is either unnamed or non-zero. Example: 25.5
                    // gives 2550 and passes, 100 gives 10000 and fails, and a named slot with
                    // 0.004 truncates to 0 and fails.
                    int hundredths = (int)(percent * 100);
                    if (hundredths < 10000)
                    {
                        if (IJI(QZ, UUR.R(402021) + partnerNo + UUR.R(416819)).Length == 0 || hundredths != 0)
                        { continue; }
                    }
                    errors.Add(XAU.N(WAU.PartPercError, UUR.R(422469) + propertyNo + UUR.R(2289)));
                }
                // When OJI holds for the partner total and 0, and JJI matches UI with 0, the
                // property's own percent is reported as missing.
                if (OJI(sum, 0))
                {
                    if (JJI(QZ.UI, 0))
                    { errors.Add(XAU.N(WAU.TPPercIsMissing, UUR.R(422469) + propertyNo + UUR.R(2289))); }
                }
                // sum must <= 100
                sum += QZ.UI;
                // The property's own UI is added to the partner total, and anything over 100 is
                // reported with the total. Example: partners at 30 and 30 plus UI 50 give 110.
                if (sum > 100)
                { errors.Add(XAU.Q(WAU.TotPercError, UUR.R(422469) + propertyNo + UUR.R(2289), string.Format(UUR.R(6090), sum))); }
                return errors;
            }
        }

        #endregion



        // ---------------------------------------------------------------------
        // FORMAT T776 DOC STREAM
        // ---------------------------------------------------------------------
        #region CRA_xml

        /// <summary>
        /// fills the rental data item of the electronic return
        /// </summary>
        /// <param name="S">? financial data item</param>
        /// <param name="U">? data index</param>
        public override void TE(ZenleRex.TaxEngine.CRAXML.SelectedFinancialDataType S, int U)
        {
            // A RealEstateRentalDataType is filled from the part 1 and part 2 rows and attached to
            // S. Optional values are set only when they have the exact length checked here.
            RealEstateRentalDataType rental = new RealEstateRentalDataType();
            string qString = IJI(QZ, UUR.R(416890)) + IJI(QZ, UUR.R(416897)) + IJI(QZ, UUR.R(416904));
            // The business number joins three parts and is used only when the joined text is
            // exactly 15 characters.
            if (qString.Length == 15)
            { rental.BusinessNumber = qString; }
            // RI is forced to the same constant DefaultRateYear holds, and this happens during
            // export as well.
            QZ.RI = UUR.R(422422);
            rental.NAICSCode = IJI(QZ, UUR.R(420287));
            qString = IJI(QZ, UUR.R(422480));
            if (qString.Length == 9) { rental.PartnershipNumber = qString; }
            qString = IJI(QZ, UUR.R(422491));
            if (qString.Length == 8) { rental.TaxShelterNumber = qString; }
            rental.FiscalPeriodStartDate = ATI(IJI(QZ, UUR.R(17497)));
            rental.FiscalPeriodEndDate = ATI(IJI(QZ, UUR.R(17523)));


            // The street text is the HGI-treated address. KS follows with UUR.R(362) when CH is
            // false and KS is non-empty, and JS follows with UUR.R(224) when ZH is false and JS is
            // non-empty.
            qString = HGI(IJI(QZ, UUR.R(422506)));

            if (!QZ.CH())
            {
                if (QZ.KS.Length != 0)
                { qString = qString + UUR.R(362) + QZ.KS; }
            }
            if (!QZ.ZH())
            {
                if (QZ.JS.Length != 0)
                { qString = qString + UUR.R(224) + QZ.JS; }
            }
            string pc = IJI(QZ, UUR.R(422519));
            // The address block is written only when there is street text and the postal code is
            // exactly 6 characters. Street text longer than 30 characters is cut.
            if (qString.Length != 0)
            {
                if (pc.Length == 6)
                {
                    rental.BusinessAddress = new BusinessAddressType();
                    if (qString.Length > 30) { qString = qString.Substring(0, 30); }
                    rental.BusinessAddress.BusinessAddressStreetText = new BusinessAddressStreetText();
                    rental.BusinessAddress.BusinessAddressStreetText.Value = qString;
                    rental.BusinessAddress.AddressPostalCode = pc;
                }
            }

            // The indicator is always set, to Item1 when the 420276 flag passes NHI and to Item2
            // otherwise, and it is marked as specified.
            if (NHI(QZ, UUR.R(420276)))
            { rental.FinalBusinessYearIndicator = FinalBusinessYearIndicator.Item1; }
            else
            { rental.FinalBusinessYearIndicator = FinalBusinessYearIndicator.Item2; }
            rental.FinalBusinessYearIndicatorSpecified = true;

            if (UJI(QZ.UI)) // with shared ownership
            {
                // UI is rounded to hundredths and left-padded with UUR.R(208) to four characters,
                // and it is emitted only when the result is exactly four characters. For example,
                // 37.5 gives 3750, 5 gives a padded 500, and 100 gives 10000, which is left out.
                string percent = Convert.ToString((int)Math.Round(QZ.UI * 100));
                while (percent.Length < 4) { percent = UUR.R(208) + percent; }
                if (percent.Length == 4)
                {
                    rental.BusinessOwnershipPercent = percent;
                    rental.BusinessOwnershipPercentSpecified = true;
                }
            }

            // partners/co-owners
            bool[] hasPartner = new bool[5];
            int partnerCount = 0;
            // The first pass counts slots that have either value, so the array is allocated at
            // exactly that size. The second pass fills it in slot order with no gaps. Example:
            // filled slots 1 and 3 give two elements, with slot 3 in position 1.
            for (int partner = 0; partner < 4; partner++) {
                if (IJI(QZ, UUR.R(402021) + Convert.ToString(partner + 1) + UUR.R(416819)).Length != 0 ||
                    IJI(QZ, UUR.R(402021) + Convert.ToString(partner + 1) + UUR.R(416830)).Length != 0)
                { hasPartner[partner] = true; partnerCount++; }
                else { hasPartner[partner] = false; }
            }
            if (partnerCount != 0)
            {
                int slot = 0;
                rental.PartnerCoOwnerData = new PartnerCoOwnerDataType[partnerCount];
                for (int partner = 0; partner < 4; partner++)
                {
                    if (hasPartner[partner])
                    {
                        PartnerCoOwnerDataType partnerData = new PartnerCoOwnerDataType();
                        rental.PartnerCoOwnerData[slot++] = partnerData;
                        string partnerNo = Convert.ToString(partner + 1);
                        // Each name part is added only when its value exists, and whichever part
                        // comes first creates the name object. Both parts go through KGI with 30.
                        if (IJI(QZ, UUR.R(402021) + partnerNo + UUR.R(416819)).Length != 0)
                        {
                            partnerData.PartnerName = new IndividualNameType();
                            partnerData.PartnerName.GivenName = new GivenName1();
                            partnerData.PartnerName.GivenName.Value = KGI(IJI(QZ, UUR.R(402021) + partnerNo + UUR.R(416819)), 30);
                        }
                        if (IJI(QZ, UUR.R(402021) + partnerNo + UUR.R(416830)).Length != 0)
                        {
                            if (partnerData.PartnerName == null)
                            {
                                partnerData.PartnerName = new IndividualNameType();
                            }
                            partnerData.PartnerName.FamilyName = new FamilyName1();
                            partnerData.PartnerName.FamilyName.Value = KGI(IJI(QZ, UUR.R(402021) + partnerNo + UUR.R(416830)), 30);
                        }
                        // 6 digit owner percent
                        int share = (int)Math.Round(QHI(QZ[UUR.R(402021) + partnerNo + UUR.R(4197)]) * 10000);
                        // The percent is rounded in ten-thousandths, kept only when it falls
                        // between 1 and 999999, and left-padded to six characters. Example: 12.5
                        // gives 125000, and 100 gives 1000000, which is left out.
                        if (share > 0 && share < 1000000)
                        {
                            string shareText = Convert.ToString(share);
                            for (; shareText.Length < 6; shareText = UUR.R(208) + shareText) { };
                            partnerData.PartnerBusinessOwnershipPercent = shareText;
                        }
                    }
                }
            }
            int lineCount = 0;
            // Each ReturnLineMap row holds a line code, a field name and a marker. UUR.R(498)
            // reads the part 1 row and anything else reads the part 2 row. An amount counts when
            // its cents-rounded value cast to int is non-zero, so 0.75 is skipped.
            for (int line = 0; line < MSR.ReturnLineMap.GetLength(0); line++)
            {
                DataRow row = MSR.ReturnLineMap[line, 2].Equals(UUR.R(498)) ? (DataRow)QZ : rowPart2;
                if ((int)Math.Round(QHI(row[MSR.ReturnLineMap[line, 1]]), 2) != 0)
                { lineCount += 1; }
            }
            // One extra slot is counted when the int cast of FR is 0. The fill loop below applies
            // the same test as this count, so the two must stay in step or the array ends up over-
            // or under-filled.
            if ((int)QZ.FR == 0) { lineCount++; }
            rental.ReturnLine = new GenericReturnLineType[lineCount];
            lineCount = 0;
            for (int line = 0; line < MSR.ReturnLineMap.GetLength(0); line++)
            {
                DataRow row = MSR.ReturnLineMap[line, 2].Equals(UUR.R(498)) ? (DataRow)QZ : rowPart2;
                double amount = QHI(row[MSR.ReturnLineMap[line, 1]]);
                if ((int)Math.Round(amount, 2) != 0)
                {
                    // Each kept amount goes to BGI with its line code, the amount rounded to
                    // cents, UUR.R(403954) and QZ.R.
                    rental.ReturnLine[lineCount++] = BGI(MSR.ReturnLineMap[line, 0], Math.Round(amount, 2), UUR.R(403954), QZ.R);
                }
            }
            // The extra slot counted for a zero FR is the last one, filled by PGI with the
            // UUR.R(13675) line and a value of 1.
            if ((int)QZ.FR == 0) { rental.ReturnLine[lineCount] = PGI(UUR.R(13675), 1, "", 0L); }
            S.Item = rental;
            // S receives the rental item together with the matching element name.
            S.ItemElementName = ItemChoiceType.RealEstateRentalData;
        }
        #endregion


        #region TAX90
        /// <summary>
        /// T776 text record
        /// </summary>
        /// <returns>? T776 text block</returns>
        public override string AP()
        {
            #region header
            // The record is built by plain concatenation in a fixed order. Each AGI call is given
            // the width shown, so every field's position depends on all the earlier widths and on
            // the order of these lines.
            string text = UUR.R(399);
            text += UUR.R(203);
            text += UUR.R(208);
            text += UUR.R(422422);
            // FI.U is appended with no width given.
            text += FI.U.ToString(); 
            text += AGI(JGI(IJI(QZ, UUR.R(422528))), 30);
            text += AGI(HGI(IJI(QZ, UUR.R(422506))), 30);
            text += AGI(IJI(QZ, UUR.R(422519)), 6, ' ');
            text += IJI(QZ, UUR.R(17497));
            text += IJI(QZ, UUR.R(17523));
            text += AGI(IJI(QZ, UUR.R(422480)), 9, '0');
            // ownership percent
            string  percent = UUR.R(276);
            // The UUR.R(276) default is kept unless QK is false, UI passes UJI and UI is below
            // 100. In that case UI in hundredths is left-padded to four characters, so 37.5 gives
            // 3750.
            if (!QZ.QK())
            {
                if (UJI(QZ.UI))
                {
                    if (QZ.UI < 100)
                    {
                        percent = Convert.ToString((int)Math.Round(QZ.UI * 100));
                        while (percent.Length < 4) { percent = UUR.R(208) + percent; }
                    }
                }
            }
            text += percent;
            text += AGI(IJI(QZ, UUR.R(422491)), 8, ' ');

            // This follows the same 420276 flag that sets the final-year indicator in TE.
            if (NHI(QZ, UUR.R(420276)))
            {
                text += UUR.R(498);
            }
            else
            {
                text += UUR.R(501);
            }
            string businessNumber = IJI(QZ, UUR.R(416890)) + IJI(QZ, UUR.R(416897)) + IJI(QZ, UUR.R(416904));
            // The joined business number is written here whatever its length, while TE uses it
            // only at exactly 15 characters.
            text += AGI(businessNumber, 15);
            text += UUR.R(302);
            // Two blocks, each built from UUR.R(224) at a width of 96.
            text += AGI(UUR.R(224), 96);
            text += AGI(UUR.R(224), 96);
            text += UUR.R(311);
            #endregion

            #region partners and amounts
            // partner/co-owner
            for (int partner = 0; partner < 3; partner++)
            {
                // Only the first three partner slots go into this record. Each is written as two
                // values of width 30, an 8-wide value padded with '0', and a six-character share.
                string partnerNo = Convert.ToString(partner + 1);
                text += AGI(JGI(IJI(QZ, UUR.R(402021) + partnerNo + UUR.R(416819))), 30);
                text += AGI(IJI(QZ, UUR.R(402021) + partnerNo + UUR.R(416830)), 30);
                text += AGI(IJI(QZ, UUR.R(402021) + partnerNo + UUR.R(407527)), 8, '0');
                string share = UUR.R(211);
                // The share is rounded in ten-thousandths, and a zero keeps the UUR.R(211)
                // default. Otherwise it is padded to six characters and cut to the first six, so
                // 100 (1000000) is written as 100000.
                int hundredths = (int)Math.Round(QHI(QZ[UUR.R(402021) + partnerNo + UUR.R(4197)]) * 10000);
                if (hundredths != 0)
                {
                    share = Convert.ToString(hundredths);
                    while (share.Length < 6) { share = UUR.R(208) + share; }
                    share = share.Substring(0, 6);
                }
                text += share;
            }
            // amounts
            DataRow row;
            // Amount entries are joined with UUR.R(327) between them, and none comes before the
            // first.
            bool first = true;
            for (int line = 0; line < MSR.ReturnLineMap.GetLength(0); line++)
            {
                row = (MSR.ReturnLineMap[line, 2].Equals(UUR.R(498)) ? (DataRow)QZ : rowPart2);
                double amount = QHI(row[MSR.ReturnLineMap[line, 1]]);
                if (UJI(amount))
                {
                    // The amount is rounded to cents and then tested with an int cast, so amounts
                    // below 1 in size are skipped.
                    amount = Math.Round(amount, 2);
                    if ((int)amount != 0)
                    {
                        if (!first) { text += UUR.R(327); } else { first = false; }
                        // Only the integer part of the absolute value is written, with
                        // UUR.R(10272) marking a negative amount. For example, -1234.56 is written
                        // as the line code, the marker and 1234.
                        string digits = Convert.ToString((int)Math.Abs(amount));
                        text += MSR.ReturnLineMap[line, 0] + (amount < 0 ? UUR.R(10272) : "") + digits;
                    }
                }
            }
            // tail
            if (QZ.FR == 0)
            {
                // A zero FR adds this fixed tail, matching the extra return line that TE adds.
                text += UUR.R(422543);
            }
            // The record always closes with UUR.R(348).
            text += UUR.R(348);
            #endregion
            return text;
        }
        #endregion
    }
}
