/*
 * Rolls a prior-year return held by the 2020 engine forward into a new engine. Transfer reads
 * tables from the old engine and writes into the stored target, mostly through SetData; the QC
 * step also writes typed rows of the target's data repository directly. It first copies the Filer
 * columns and a few single values, then runs the area helpers in a fixed order, then the province
 * step chosen by the target's province symbol. It then fills section 0 of each history table from
 * the old return's current tables and moves each old history row p to section p + 1. Every helper
 * catches its own exceptions, but the steps written inline in Transfer do not, so a failure there
 * stops the run partway.
 */
using System;
using System.Text;
using System.Data;

namespace ZenleRex.TaxEngine
{
    /// <summary>
    /// Copies last year's return, read through the 2020 engine, into the engine given to the
    /// constructor. Most single values go through TrySetData, which swallows failures, so a
    /// value that cannot be copied is skipped rather than ending the run.
    /// </summary>
    public class TransferFrom2005Ret
    {
        /// <summary>
        /// Engine being filled. Every write in the class goes to it, while the source engine is
        /// passed to each method as an argument and never kept in a field.
        /// </summary>
        private TaxEngineManager taxEngine;

        /// <summary>
        /// Keeps the target engine only; nothing is read or written until Transfer is called with a
        /// source engine.
        /// </summary>
        public  TransferFrom2005Ret(TaxEngineManager taxEngine)
        {
            this.taxEngine = taxEngine;
        }

        /// <summary>
        /// Runs the whole transfer in one pass from the given 2020 engine into the stored target.
        /// The inline steps here are not inside a try block, so an exception from a null table, the
        /// first Filer row, an inline SetData call or a history loop leaves Transfer with the
        /// target partly written. The helper calls cannot throw out, because each one catches
        /// everything itself.
        /// </summary>
        public void Transfer(ZenleRex.TaxEngine2020.TaxEngineManager oldEngine)
        {
            // copie par colonne
            DataTable filerTable = oldEngine.FindTable("Filer");
            // Only the first Filer row is read. An empty table makes Rows[0] throw
            // IndexOutOfRangeException before anything has been written to the target, and a null
            // table from FindTable throws on the Rows access.
            DataRow fil = filerTable.Rows[0];

            // The column indexer returns null for a name the table lacks, so each Filer column is
            // copied only when the old schema has it. The SIN goes both to the engine property and
            // to the Filer sin column.
            if (filerTable.Columns["sin"] != null)
            {
                // Convert.ToInt32 throws on DBNull or on text that is not a number. This write is
                // not wrapped by TrySetData, so that failure propagates out of Transfer.
                taxEngine.SIN = Convert.ToInt32(fil["sin"]);
                TrySetData("Filer", "sin", 0, fil["sin"]);
            }
            // This column and the other unguarded ones pass DBNull.Value on to TrySetData when the
            // old value is null. What the target does with it is up to SetData, and any exception
            // it raises is dropped.
            if (filerTable.Columns["birthdate"] != null) { TrySetData("Filer", "birthdate", 0, fil["birthdate"]); }
            if (filerTable.Columns["divorce_spouse_sin"] != null) { TrySetData("Filer", "divorce_spouse_sin", 0, fil["divorce_spouse_sin"]); }
            if (filerTable.Columns["divorce_spouse_birthdate"] != null) { TrySetData("Filer", "divorce_spouse_birthdate", 0, fil["divorce_spouse_birthdate"]); }
            if (filerTable.Columns["divorce_spouse_firstname"] != null) { TrySetData("Filer", "divorce_spouse_firstname", 0, fil["divorce_spouse_firstname"]); }
            if (filerTable.Columns["divorce_spouse_lastname"] != null) { TrySetData("Filer", "divorce_spouse_lastname", 0, fil["divorce_spouse_lastname"]); }
            if (filerTable.Columns["divorce_spouse_initial"] != null) { TrySetData("Filer", "divorce_spouse_initial", 0, fil["divorce_spouse_initial"]); }
            // The IsNull test keeps a null source from overwriting the target, so a value already
            // present in the new engine stays when the old return left this field empty.
            if (filerTable.Columns["language"] != null) { if (!fil.IsNull("language")) { TrySetData("Filer", "language", 0, fil["language"]); } }
            if (filerTable.Columns["addr_line_1"] != null) { if (!fil.IsNull("addr_line_1")) { TrySetData("Filer", "addr_line_1", 0, fil["addr_line_1"]); } }
            if (filerTable.Columns["addr_line_2"] != null) { if (!fil.IsNull("addr_line_2")) { TrySetData("Filer", "addr_line_2", 0, fil["addr_line_2"]); } }
            if (filerTable.Columns["addr_line_3"] != null) { if (!fil.IsNull("addr_line_3")) { TrySetData("Filer", "addr_line_3", 0, fil["addr_line_3"]); } }
            if (filerTable.Columns["contac_name"] != null) { if (!fil.IsNull("contac_name")) { TrySetData("Filer", "contac_name", 0, fil["contac_name"]); } }
            if (filerTable.Columns["contac_phone"] != null) { if (!fil.IsNull("contac_phone")) { TrySetData("Filer", "contac_phone", 0, fil["contac_phone"]); } }
            if (filerTable.Columns["status"] != null) { if (!fil.IsNull("status")) { TrySetData("Filer", "status", 0, fil["status"]); } }
            if (filerTable.Columns["disabled_bool"] != null) { TrySetData("Filer", "disabled_bool", 0, fil["disabled_bool"]); }
            if (filerTable.Columns["disability_tax_credit"] != null) { TrySetData("Filer", "disability_tax_credit", 0, fil["disability_tax_credit"]); }
            if (filerTable.Columns["eligible"] != null) { TrySetData("Filer", "eligible", 0, fil["eligible"]); }
            if (filerTable.Columns["return_type"] != null) { TrySetData("Filer", "return_type", 0, fil["return_type"]); }
            if (filerTable.Columns["Notice_of_reass"] != null) { TrySetData("Filer", "Notice_of_reass", 0, fil["Notice_of_reass"]); }
            if (filerTable.Columns["send_to_canada"] != null) { TrySetData("Filer", "send_to_canada", 0, fil["send_to_canada"]); }
            if (filerTable.Columns["over_65_bool"] != null) { TrySetData("Filer", "over_65_bool", 0, fil["over_65_bool"]); }
            if (filerTable.Columns["fed_elections_bool"] != null) { TrySetData("Filer", "fed_elections_bool", 0, fil["fed_elections_bool"]); }
            if (filerTable.Columns["identical_contact_bool"] != null) { TrySetData("Filer", "identical_contact_bool", 0, fil["identical_contact_bool"]); }
            if (filerTable.Columns["billing_addr_line_1"] != null) { if (!fil.IsNull("billing_addr_line_1")) { TrySetData("Filer", "billing_addr_line_1", 0, fil["billing_addr_line_1"]); } }
            // Only the first billing line checks for null; the second and third are copied even
            // when the old value is null.
            if (filerTable.Columns["billing_addr_line_2"] != null) { TrySetData("Filer", "billing_addr_line_2", 0, fil["billing_addr_line_2"]); }
            if (filerTable.Columns["billing_addr_line_3"] != null) { TrySetData("Filer", "billing_addr_line_3", 0, fil["billing_addr_line_3"]); }
            if (filerTable.Columns["initial"] != null) { TrySetData("Filer", "initial", 0, fil["initial"]); }
            if (filerTable.Columns["immigration_date"] != null) { TrySetData("Filer", "immigration_date", 0, fil["immigration_date"]); }
            if (filerTable.Columns["emigration_date"] != null) { TrySetData("Filer", "emigration_date", 0, fil["emigration_date"]); }

            // Written straight through SetData instead of TrySetData, so a failure here, unlike
            // the Filer writes above, ends Transfer before any helper runs.
            this.taxEngine.SetData("PartisPolitiqu", "1006", oldEngine.GetValue("PartisPolitiqu", "Fed"));
            // Runs before the fixed helper sequence and catches its own exceptions, so a problem
            // in the election data does not stop the rest of the transfer.
            transferSorJointElection(oldEngine);

            // Sets 43807 to y only when the old SituationMat value s43822 is exactly the code
            // s43820, compared case-sensitively. Any other code writes an empty string, so the
            // target field is overwritten whichever way the test goes.
            this.taxEngine.SetData("SituationMat",
                    "43807",
                    oldEngine.GetString("SituationMat", "s43822").Equals("s43820") ? "y" : "");

            // Only a positive FedWLS sets 43837. Zero or a negative value writes nothing, which
            // leaves whatever the target already holds.
            if (oldEngine.GetValue("ConsoFortuneSD", "FedWLS") > 0)
                this.taxEngine.SetData("ConsoFortuneSD", "43837",
                    "y");
            // Tested on the old engine's province, while the switch below tests the new engine's.
            // When both are QC, ProvQC writes the same value a second time.
            if (oldEngine.ProvSymbol.Equals("QC"))
                this.taxEngine.SetData("ConsoFortuneSD", "43856",
                    oldEngine.GetValue("NumFiducieRep", "TP941"));

            // The helpers run in this order, each inside its own try block, so one that fails
            // stops only its own remaining writes and the next helper still runs. Each helper
            // takes its source values from the old engine only, never from values another helper
            // has just written.
            transferAMT(oldEngine);
            transfer5002Summary(oldEngine);
            transferCarryForward(oldEngine);
            transferBig(oldEngine);
            transferClaimBenAMT(oldEngine);
            transferRetSum(oldEngine);
            transferR_S_CorporateTax(oldEngine);
            transferLoan(oldEngine);
            transferClaimBene(oldEngine);
            businessIncomeTransfer(oldEngine);
            budgetAdTransfer(oldEngine);
            congeTaxTransfer(oldEngine);
            transferCapitalLosses(oldEngine);

            // Chooses the province step by the target engine's symbol. A symbol outside these six
            // cases gets no province transfer. The fourth case matches the single letter S, not a
            // two-letter code, and each branch catches its own exceptions.
            switch (this.taxEngine.ProvSymbol)
            {
                case "AB": ProvAB(oldEngine); break;
                case "NL": ProvNL(oldEngine); break;
                case "MB": ProvM(oldEngine); break;
                case "S": ProvS(oldEngine); break;
                case "NS": ProvNS(oldEngine); break;
                case "QC": ProvQC(oldEngine); break;
            }

            // Section 0 of the TP1_Y1 history gets YEAR 2020 and, for every other column in the
            // new schema except sin and Section, the value of the same-named column in the old
            // SituationMat table. YEAR is left out of the loop so the 2020 just written is not
            // replaced.
            this.taxEngine.SetData("TP1_Y1", "YEAR", 0, 2020);
            foreach (DataColumn col in this.taxEngine.DataCache.ProfileIncY1.Columns)
                if (col.ColumnName != "sin" && col.ColumnName != "Section" && col.ColumnName != "YEAR")
                    this.taxEngine.SetData("TP1_Y1", col.ColumnName, 0, oldEngine.GetValue("SituationMat", col.ColumnName));

            // Section 0 of TP1029_Y1 is filled from the old TP_M_Y1 values column by column. There
            // is no YEAR exclusion here, so a YEAR column in this schema is copied like any other.
            foreach (DataColumn col in this.taxEngine.DataCache.ProfileNetIncY1.Columns)
                if (col.ColumnName != "sin" && col.ColumnName != "Section")
                    this.taxEngine.SetData("TP1029_Y1", col.ColumnName, 0, oldEngine.GetValue("TP_M_Y1", col.ColumnName));

            // Same pattern: section 0 of TP25_Y1 takes the old TP_T_Y1 values of matching column
            // names.
            foreach (DataColumn col in this.taxEngine.DataCache.ProfileTaxableIncY1.Columns)
                if (col.ColumnName != "sin" && col.ColumnName != "Section")
                    this.taxEngine.SetData("TP25_Y1", col.ColumnName, 0, oldEngine.GetValue("TP_T_Y1", col.ColumnName));

            // Section 0 of Result_Y1 comes from the old Result_ALB_Y1 table, matched by column
            // name.
            foreach (DataColumn col in this.taxEngine.DataCache.ProfileResultY1.Columns)
                if (col.ColumnName != "sin" && col.ColumnName != "Section")
                    this.taxEngine.SetData("Result_Y1", col.ColumnName, 0, oldEngine.GetValue("Result_ALB_Y1", col.ColumnName));

            // Each old history row p moves to section p + 1, which leaves room for the section 0
            // written above. For example, an old TP1_Y1 holding two rows ends with three sections:
            // 0 for the year just closed, and 1 and 2 for the two older ones. The row count comes
            // from the old engine's cache and the column list from the new schema. YEAR is copied
            // in this loop, so older rows keep their own year.
            int p;
            for (p = 0; p < oldEngine.DataCache.ProfileIncY1.Rows.Count; p++)
            {
                foreach (DataColumn col in this.taxEngine.DataCache.ProfileIncY1.Columns)
                    if (col.ColumnName != "sin" && col.ColumnName != "Section")
                        this.taxEngine.SetData("TP1_Y1", col.ColumnName, p + 1, oldEngine.GetValue("TP1_Y1", col.ColumnName, p));
            }
            // Same shift by one for the TP1029_Y1 history, counting rows in the old
            // ProfileNetIncY1 cache.
            for (p = 0; p < oldEngine.DataCache.ProfileNetIncY1.Rows.Count; p++)
            {
                foreach (DataColumn col in this.taxEngine.DataCache.ProfileNetIncY1.Columns)
                    if (col.ColumnName != "sin" && col.ColumnName != "Section")
                        this.taxEngine.SetData("TP1029_Y1", col.ColumnName, p + 1, oldEngine.GetValue("TP1029_Y1", col.ColumnName, p));
            }

            // Same shift by one for the TP25_Y1 history.
            for (p = 0; p < oldEngine.DataCache.ProfileTaxableIncY1.Rows.Count; p++)
            {
                foreach (DataColumn col in this.taxEngine.DataCache.ProfileTaxableIncY1.Columns)
                    if (col.ColumnName != "sin" && col.ColumnName != "Section")
                        this.taxEngine.SetData("TP25_Y1", col.ColumnName, p + 1, oldEngine.GetValue("TP25_Y1", col.ColumnName, p));
            }

            // Same shift by one for the Result_Y1 history. Section 0 came from Result_ALB_Y1
            // above, but the older rows come from the old Result_Y1 itself.
            for (p = 0; p < oldEngine.DataCache.ProfileResultY1.Rows.Count; p++)
            {
                foreach (DataColumn col in this.taxEngine.DataCache.ProfileResultY1.Columns)
                    if (col.ColumnName != "sin" && col.ColumnName != "Section")
                        this.taxEngine.SetData("Result_Y1", col.ColumnName, p + 1, oldEngine.GetValue("Result_Y1", col.ColumnName, p));
            }

            // User form rows keep the Section they had in the old engine, without the shift used
            // for the history tables. The (int) cast needs Section to be a boxed int. This loop is
            // not guarded, so a null Section throws out of Transfer after everything above has
            // been written.
            foreach (DataRow originalRow in oldEngine.DataCache.UserFedForms.Rows)
            {
                int i = (int)originalRow["Section"];
                foreach (DataColumn prop in this.taxEngine.DataCache.UserFedForms.Columns)
                {
                    if (prop.ColumnName != "sin" && prop.ColumnName != "Section")
                    {
                        string s = oldEngine.GetString("user_fed_forms", prop.ColumnName, i);
                        // Only non-empty text is written, so a blank old field leaves the target's
                        // value as it was.
                        if (s.Length > 0)
                            this.taxEngine.SetData("user_fed_forms", prop.ColumnName, i, s);
                    }
                }
            }

            // Provincial user forms follow the same rule as the federal ones: the same Section,
            // and non-empty text only.
            foreach (DataRow originalRow in oldEngine.DataCache.UserProvForms.Rows)
            {
                int j = (int)originalRow["Section"];
                foreach (DataColumn prop in this.taxEngine.DataCache.UserProvForms.Columns)
                {
                    if (prop.ColumnName != "sin" && prop.ColumnName != "Section")
                    {
                        string s = oldEngine.GetString("user_prov_forms", prop.ColumnName, j);
                        if (s.Length > 0)
                            this.taxEngine.SetData("user_prov_forms", prop.ColumnName, j, s);
                    }
                }
            }
        }

        #region Utility

        /// <summary>
        /// Writes one sectioned value and discards any exception, so callers can copy long field
        /// lists without checking each one. A failed write leaves no trace, and the target keeps
        /// whatever value it held before.
        /// </summary>
        private void TrySetData(string dataTable, string column, int section, object value)
        {
            try
            {
                this.taxEngine.SetData(dataTable, column, section, value);
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Overload for fields written without a section index. It calls the three-argument SetData
        /// and drops any exception in the same way.
        /// </summary>
        private void TrySetData(string dataTable, string column, object value)
        {
            try
            {
                this.taxEngine.SetData(dataTable, column, value);
            }
            catch (Exception)
            {
            }
        }
        #endregion

        #region Opening

        /// <summary>
        /// Reads only the first SorJointElection row. When the existing test finds an election,
        /// will_sor_election_type becomes sor. Otherwise nothing is written to it, so a target
        /// value already set is kept. The spouse SIN column is copied whenever the old table has
        /// it, null or not.
        /// </summary>
        private void transferSorJointElection(ZenleRex.TaxEngine2020.TaxEngineManager oldEngine)
        {
            try
            {
                DataTable opening = oldEngine.FindTable("SorJointElection");

                // A missing table or one with no rows writes nothing for the election.
                if (opening != null && opening.Rows.Count > 0)
                {

                    DataRow row = opening.Rows[0];

                    // The (int) cast requires a non-null elect_sor_type_qc to be a boxed int. A
                    // null value counts as no Quebec election, so the old type text decides.
                    if ((opening.Columns["elect_sor_type_qc"] != null && !row.IsNull("elect_sor_type_qc") && (int)row["elect_sor_type_qc"] > 0)
                        || oldEngine.GetString("SorJointElection", "will_sor_election_type").StartsWith("sor"))
                    {
                        TrySetData("SorJointElection", "will_sor_election_type", "sor");
                    }

                    // The spouse SIN is copied on its own, independent of whether an election was
                    // found above.
                    if (opening.Columns["elect_sor_spouse_sin"] != null)
                        TrySetData("SorJointElection", "elect_sor_spouse_sin", row["elect_sor_spouse_sin"]);
                }
            }
            catch (Exception)
            {
            }
        }
        #endregion

        #region BusinessEntry
        private void transferR_S_CorporateTax(ZenleRex.TaxEngine2020.TaxEngineManager oldEngine)
        {
            try
            {
                double taxesPayables = 0.0;

                DataTable rAndSTable = oldEngine.FindTable("R_S_CorporateTax");

                // With no table or no rows, the method returns before writing anything, including
                // the computed totals further down.
                if (rAndSTable == null || rAndSTable.Rows.Count == 0) return;
                DataRow row = rAndSTable.Rows[0];

                // Each single value below is copied only when the old table has the column, and
                // the target column keeps the same name.
                if (rAndSTable.Columns["corp_group_id"] != null)
                    TrySetData("R_S_CorporateTax", "corp_group_id", row["corp_group_id"]);

                if (rAndSTable.Columns["Fed"] != null)
                    TrySetData("R_S_CorporateTax", "Fed", row["Fed"]);

                if (rAndSTable.Columns["allied_dep_ok_bool"] != null)
                    TrySetData("R_S_CorporateTax", "allied_dep_ok_bool", row["allied_dep_ok_bool"]);

                if (rAndSTable.Columns["totl_assets_end_cycle"] != null)
                    TrySetData("R_S_CorporateTax", "totl_assets_end_cycle", row["totl_assets_end_cycle"]);

                if (rAndSTable.Columns["total_revenue"] != null)
                    TrySetData("R_S_CorporateTax", "total_revenue", row["total_revenue"]);

                if (rAndSTable.Columns["corp_surtax_ontaux"] != null)
                    TrySetData("R_S_CorporateTax", "corp_surtax_ontaux", row["corp_surtax_ontaux"]);

                if (rAndSTable.Columns["inco_calcu_adju_special_im"] != null)
                    TrySetData("R_S_CorporateTax", "inco_calcu_adju_special_im", row["inco_calcu_adju_special_im"]);

                // Only fedneftax goes into taxes_payable, even though the test is on totrev211. A
                // missing or empty fedneftax adds nothing.
                if (rAndSTable.Columns["totrev211"] != null)
                {
                    // The reset keeps taxes_payable independent of any earlier use of the
                    // variable. The value is written whenever the totrev211 column exists, even
                    // when it is 0.0.
                    taxesPayables = 0.0;
                    if (rAndSTable.Columns["fedneftax"] != null && !row.IsNull("fedneftax"))
                        taxesPayables += Convert.ToDouble(row["fedneftax"]);

                    TrySetData("R_S_CorporateTax", "taxes_payable", taxesPayables);
                }

                if (rAndSTable.Columns["fed_large_incorp_ta"] != null)
                    TrySetData("R_S_CorporateTax", "fed_large_incorp_ta", row["fed_large_incorp_ta"]);

                // interest_received becomes last year's diff_act_from_last_year from TP_M_Y1 plus
                // the old interest_received, for example 100.0 + 250.0 = 350.0. A missing column
                // counts as 0.0, and the sum is written even when both columns are missing.
                double diff = 0.0;

                DataTable corpAl = oldEngine.FindTable("TP_M_Y1");

                if (corpAl != null && corpAl.Rows.Count != 0)
                {
                    DataRow diffRow = corpAl.Rows[0];

                    if (corpAl.Columns["diff_act_from_last_year"] != null)
                        diff = Convert.ToDouble(diffRow["diff_act_from_last_year"]);
                }

                if (rAndSTable.Columns["interest_received"] != null)
                    diff += Convert.ToDouble(row["interest_received"]);

                TrySetData("R_S_CorporateTax", "interest_received", diff);

                // federalTax is read once from TP_T_Y1 and used twice: it is added to ncriii2v
                // here and to diff_tax_from_last_year at the end of the method.
                double federalTax = 0.0;
                double resourceAlloc = 0.0;
                taxesPayables = 0.0;

                corpAl = oldEngine.FindTable("TP_T_Y1");

                if (corpAl != null)
                {
                    if (corpAl.Rows.Count != 0)
                    {
                        DataRow taxRow = corpAl.Rows[0];

                        if (corpAl.Columns["federal_tax"] != null)
                            federalTax = Convert.ToDouble(taxRow["federal_tax"]);

                        if (corpAl.Columns["resource_alloc"] != null)
                            resourceAlloc = Convert.ToDouble(taxRow["resource_alloc"]);
                    }
                }

                // ncriii2v = old ncriii2v + federal tax, for example 1,000.0 + 200.0 = 1,200.0. A
                // missing ncriii2v column starts the sum from 0.0.
                if (rAndSTable.Columns["ncriii2v"] != null)
                    taxesPayables = Convert.ToDouble(row["ncriii2v"]);

                taxesPayables += federalTax;
                TrySetData("R_S_CorporateTax", "ncriii2v", taxesPayables);

                // RnD_te is looked up here for rndres1 to rndres17 and again below. row is
                // reassigned to its first row, so the R_S_CorporateTax row is not used after this
                // point.
                DataTable rndTable = oldEngine.FindTable("RnD_te");

                if (rndTable != null)
                {
                    if (rndTable.Rows.Count != 0)
                    {
                        row = rndTable.Rows[0];

                        // Copies rndres1 through rndres17 under the same names, skipping any
                        // number whose column the old table lacks.
                        for (int i = 1; i <= 17; i++)
                        {
                            string istr = Convert.ToString(i);

                            if (rndTable.Columns["rndres" + istr] != null)
                            {
                                TrySetData("RnD_te", "rndres" + istr, row["rndres" + istr]);
                            }

                        }

                        // resource_alloc from TP_T_Y1 plus this diff_res_from_last_year gives the
                        // value written below, for example 40.0 + 60.0 = 100.0. Without RnD_te
                        // rows, only resource_alloc is written.
                        if (rndTable.Columns["diff_res_from_last_year"] != null)
                        {
                            resourceAlloc += Convert.ToDouble(row["diff_res_from_last_year"]);
                        }

                    }
                }
                TrySetData("RnD_te", "diff_res_from_last_year", resourceAlloc);

                double total = 0.0;

                corpAl = oldEngine.FindTable("CorpAl");

                if (corpAl != null && corpAl.Rows.Count != 0)
                {
                    DataRow totalRow = corpAl.Rows[0];

                    if (corpAl.Columns["allied_dep_ok_bool"] != null)
                        total = Convert.ToDouble(totalRow["allied_dep_ok_bool"]);
                }

                // Looked up again for the position-based copy that follows; the earlier lookup is
                // not reused.
                rndTable = oldEngine.FindTable("RnD_te");

                if (rndTable != null && rndTable.Rows.Count != 0)
                {
                    row = rndTable.Rows[0];

                    // Loops positions 1 to 17. Position 8 copies rndonlypercent and rndonlyamount,
                    // position 9 copies claimgainlosspercent and claimgainlossamount, and every
                    // other position copies the column of that number. As a result, column8 and
                    // column9 are never copied.
                    for (int i = 1; i <= 17; i++)
                    {
                        if (i == 8)
                        {
                            if (rndTable.Columns["rndonlypercent"] != null)
                                TrySetData("RnD_te", "rndonlypercent",
                                row["rndonlypercent"]);

                            if (rndTable.Columns["rndonlyamount"] != null)
                                TrySetData("RnD_te", "rndonlyamount",
                                row["rndonlyamount"]);

                        }
                        else if (i == 9)
                        {
                            if (rndTable.Columns["claimgainlosspercent"] != null)
                                TrySetData("RnD_te", "claimgainlosspercent",
                                row["claimgainlosspercent"]);

                            if (rndTable.Columns["claimgainlossamount"] != null)
                                TrySetData("RnD_te", "claimgainlossamount",
                                row["claimgainlossamount"]);
                        }
                        else
                        {
                            string istr = Convert.ToString(i);

                            if (rndTable.Columns["column" + istr] != null)
                                TrySetData("RnD_te", "column" + istr,
                                row["column" + istr]);
                        }
                    }

                    // totclaimintamount = CorpAl value above + old totclaimintamount, for example
                    // 10.0 + 5.0 = 15.0. It is written even when RnD_te is missing.
                    if (rndTable.Columns["totclaimintamount"] != null)
                        total += Convert.ToDouble(row["totclaimintamount"]);
                }

                TrySetData("RnD_te", "totclaimintamount", total);

                // diff_tax_from_last_year = old diff_tax_from_last_year + federal tax. With no
                // RnD_te rows, the old part is 0.0 and only the federal tax is written, for
                // example 200.0.
                taxesPayables = 0.0;

                if (rndTable != null && rndTable.Rows.Count != 0)
                {

                    row = rndTable.Rows[0];

                    if (rndTable.Columns["min_tax"] != null)
                        TrySetData("RnD_te", "min_tax", row["min_tax"]);

                    if (rndTable.Columns["tax_on_taxable_inc"] != null)
                        TrySetData("RnD_te", "tax_on_taxable_inc",
                            row["tax_on_taxable_inc"]);

                    if (rndTable.Columns["int_div_tax"] != null)
                        TrySetData("RnD_te", "int_div_tax",
                            row["int_div_tax"]);

                    if (rndTable.Columns["total_tax"] != null)
                        TrySetData("RnD_te", "total_tax",
                            row["total_tax"]);

                    if (rndTable.Columns["refunsth_payable"] != null)
                        TrySetData("RnD_te", "refunsth_payable",
                            row["refunsth_payable"]);

                    if (rndTable.Columns["part1ptax"] != null)
                        TrySetData("RnD_te", "part1ptax",
                            row["part1ptax"]);

                    if (rndTable.Columns["part1ptax"] != null)
                        TrySetData("RnD_te", "part1ptax",
                            row["part1ptax"]);

                    if (rndTable.Columns["diff_tax_from_last_year"] != null)
                        taxesPayables = Convert.ToDouble(row["diff_tax_from_last_year"]);
                }

                taxesPayables += federalTax;
                TrySetData("RnD_te", "diff_tax_from_last_year", taxesPayables);
            }
            catch (Exception)
            {
            }

        }

        /// <summary>
        /// Rolls the carry-forward: last year's current_year_amount becomes this year's
        /// prior_year_amount. The outer try covers a failing GetValue, which TrySetData cannot
        /// catch because its argument is evaluated before the call.
        /// </summary>
        private void transferCarryForward(ZenleRex.TaxEngine2020.TaxEngineManager oldEngine)
        {
            try
            {
                TrySetData("CarryForward", "prior_year_amount", oldEngine.GetValue("CarryForward", "current_year_amount"));
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Carries forward only the capital gains rows that closed at a loss. A row counts when
        /// both stored amounts parse as numbers and the proceeds fall short of the cost by more
        /// than 1.0. Rows that are not losses are not copied at all.
        /// </summary>
        private void transferCapitalLosses(ZenleRex.TaxEngine2020.TaxEngineManager oldEngine)
        {
            try
            {
                DataTable gains = oldEngine.FindTable("CapitalGains");
                int i = 0;
                // A null CapitalGains table throws on Rows inside the try, and the method ends
                // with nothing written.
                while (i < gains.Rows.Count)
                {
                    DataRow row = gains.Rows[i];
                    // A null or non-int Section makes the cast throw, which ends the whole loop in
                    // the outer catch, not just this row.
                    int section = (int)row["Section"];
                    bool isLoss = false;

                    if (!row.IsNull("totl_assets_end_cycle") && !row.IsNull("total_revenue"))
                    {
                        double cost = 0.0;
                        double proceeds = 0.0;
                        // double.TryParse runs on the ToString text under the current culture, and
                        // text that does not parse leaves the row treated as not a loss. The
                        // one-unit margin works like this: cost 5,000.0 and proceeds 4,999.5 give
                        // 5,000.5 < 5,000.0, which is false, so there is no loss; proceeds of
                        // 3,000.0 give a loss of 2,000.0.
                        if (double.TryParse(row["totl_assets_end_cycle"].ToString(), out cost)
                            && double.TryParse(row["total_revenue"].ToString(), out proceeds)
                            && proceeds + 1.0 < cost)
                        {
                            // Sets the loss type and amount before the full column copy. If the
                            // source row has non-null loss_type or loss_amount columns, that copy
                            // writes them afterwards and replaces these values.
                            TrySetData("CapitalGains", "loss_type", section, "carryforward");
                            TrySetData("CapitalGains", "loss_amount", section, cost - proceeds);
                            isLoss = true;
                        }
                    }

                    if (isLoss)
                    {
                        try
                        {
                            // Copies every non-null column of the loss row to the same section,
                            // leaving out the sin and Section keys and any column whose name
                            // starts with calc_.
                            foreach (DataColumn col in gains.Columns)
                            {
                                if (!row.IsNull(col.ColumnName)
                                    && col.ColumnName != "sin"
                                    && col.ColumnName != "Section"
                                    && !col.ColumnName.StartsWith("calc_"))
                                    TrySetData("CapitalGains", col.ColumnName, section, row[col.ColumnName]);
                            }
                        }
                        catch (Exception)
                        {
                        }
                    }
                    i++;
                }
            }
            catch (Exception)
            {
            }
        }
        #endregion

        #region ClaimBenefi

        /// <summary>
        /// Fills 9455g of InterestDivid from last year's interest. It also fills 9455g of
        /// ClaimBenAMT from a source chosen by the target's province: the interest for QC, and the
        /// old inco_calcu_adju_special_im otherwise. Both branches test the same ProvSymbol, so at
        /// most one of them writes ClaimBenAMT.
        /// </summary>
        private void transferClaimBenAMT(ZenleRex.TaxEngine2020.TaxEngineManager oldEngine)
        {

            DataTable idtable;
            DataRow row;
            try
            {
                // The InterestDivid copy runs for every province; only the second write depends on
                // QC.
                idtable = oldEngine.FindTable("InterestDivid");

                if (idtable != null)
                {
                    if (idtable.Rows.Count != 0)
                    {
                        row = idtable.Rows[0];
                        if (idtable.Columns["interest_received"] != null)
                            TrySetData("InterestDivid", "9455g", row["interest_received"]);
                        // This read has no column check. row is indexed before TrySetData runs, so
                        // a missing interest_received column throws into the method's catch.
                        if (taxEngine.ProvSymbol.Equals("QC"))
                            TrySetData("ClaimBenAMT"
                                , "9455g", row["interest_received"]);
                    }
                }

                // The ClaimBenAMT table of the old engine is read only when the target is not QC.
                if (!taxEngine.ProvSymbol.Equals("QC"))
                {
                    idtable = oldEngine.FindTable("ClaimBenAMT");
                    if (idtable != null)
                    {
                        if (idtable.Rows.Count != 0)
                        {
                            row = idtable.Rows[0];
                            if (idtable.Columns["inco_calcu_adju_special_im"] != null)
                                TrySetData("ClaimBenAMT", "9455g", row["inco_calcu_adju_special_im"]);
                        }
                    }
                }
            }
            catch (Exception)
            {
            }

        }

        /// <summary>
        /// Maps three ClaimBenefi columns of the first row onto the numeric field names 3738, 796
        /// and 858 in the target. Absent columns are skipped.
        /// </summary>
        private void transferClaimBene(ZenleRex.TaxEngine2020.TaxEngineManager oldEngine)
        {

            DataTable idtable;
            DataRow row;

            try
            {
                idtable = oldEngine.FindTable("ClaimBenefi");

                if (idtable != null)
                {
                    if (idtable.Rows.Count != 0)
                    {
                        row = idtable.Rows[0];
                        if (idtable.Columns["spouseage"] != null)
                            TrySetData("ClaimBenefi", "3738", row["spouseage"]);

                        if (idtable.Columns["employment_related"] != null)
                            TrySetData("ClaimBenefi", "796", row["employment_related"]);

                        if (idtable.Columns["employee_child_supp"] != null)
                            TrySetData("ClaimBenefi", "858", row["employee_child_supp"]);
                    }
                }


            }
            catch (Exception)
            {
            }

        }
        #endregion

        #region Loan
        /// <summary>
        /// Copies SharesAndLoans from the first Loan row into field 1025a.
        /// </summary>
        private void transferLoan(ZenleRex.TaxEngine2020.TaxEngineManager oldEngine)
        {
            DataTable idtable;
            DataRow row;

            try
            {
                idtable = oldEngine.FindTable("Loan");

                if (idtable != null)
                {
                    if (idtable.Rows.Count != 0)
                    {
                        row = idtable.Rows[0];
                        if (idtable.Columns["SharesAndLoans"] != null)
                            TrySetData("Loan", "1025a", row["SharesAndLoans"]);
                    }
                }

            }
            catch (Exception)
            {
            }
        }
        #endregion

        #region 5002

        /// <summary>
        /// Copies the first TP5002_Summary row's Line into the lowercase line column. A source
        /// table without a Line column makes IsNull throw, and the catch absorbs it.
        /// </summary>
        private void transfer5002Summary(ZenleRex.TaxEngine2020.TaxEngineManager oldEngine)
        {
            DataTable idtable;
            DataRow row;
            try
            {
                idtable = oldEngine.FindTable("TP5002_Summary");
                if (idtable != null)
                {
                    if (idtable.Rows.Count != 0)
                    {
                        row = idtable.Rows[0];
                        if (!row.IsNull("Line"))
                            TrySetData("TP5002_Summary", "line", row["Line"]);
                    }
                }
            }
            catch (Exception)
            {
            }


        }
        #endregion

        #region RetSum
        /// <summary>
        /// Copies return summary and payment fields from the first rows of several tables, then
        /// writes two running totals. federal_balance is the old balance plus federal_tax from
        /// TP_T_Y1, and credits_balance is the old balance plus total_credit from CreditSummary.
        /// </summary>
        private void transferRetSum(ZenleRex.TaxEngine2020.TaxEngineManager oldEngine)
        {
            DataTable idtable;
            DataRow row;
            try
            {
                // The first CorpAl row is copied before any totals are read, so those two fields
                // are written even if a later conversion fails.
                idtable = oldEngine.FindTable("CorpAl");
                if (idtable != null)
                {
                    if (idtable.Rows.Count != 0)
                    {
                        row = idtable.Rows[0];
                        // CorpAl columns go to target columns with different names: Fed to
                        // corp_group_id and total_revenue to totl_assets_end_cycle.
                        if (idtable.Columns["Fed"] != null)
                            TrySetData("CorpAl", "corp_group_id", row["Fed"]);
                        if (idtable.Columns["total_revenue"] != null)
                            TrySetData("CorpAl", "totl_assets_end_cycle", row["total_revenue"]);
                    }
                }

                double federalTax = 0.0;
                double federalBalance = 0.0;
                double creditsBalance = 0.0;
                double credits = 0.0;

                idtable = oldEngine.FindTable("TP_T_Y1");
                if (idtable != null)
                {
                    if (idtable.Rows.Count != 0)
                    {
                        row = idtable.Rows[0];
                        if (idtable.Columns["federal_tax"] != null)
                            federalTax = Convert.ToDouble(row["federal_tax"]);
                    }
                }

                // total_credit of the first CreditSummary row is the credit added to last year's
                // credits_balance below.
                idtable = oldEngine.FindTable("CreditSummary");
                if (idtable != null)
                {
                    if (idtable.Rows.Count != 0)
                    {
                        row = idtable.Rows[0];
                        if (idtable.Columns["total_credit"] != null)
                            credits = Convert.ToDouble(row["total_credit"]);
                    }
                }

                // The payment and bank fields keep their names. The two balance columns are only
                // read here and are written after this block, once the current-year additions are
                // known.
                idtable = oldEngine.FindTable("RetSummary");
                if (idtable != null)
                {
                    if (idtable.Rows.Count != 0)
                    {
                        row = idtable.Rows[0];
                        if (idtable.Columns["SoldeReporte"] != null)
                            TrySetData("RetSummary", "SoldeReporte", row["SoldeReporte"]);
                        if (idtable.Columns["Solde"] != null)
                            TrySetData("RetSummary", "Solde", row["Solde"]);
                        if (idtable.Columns["Rembours"] != null)
                            TrySetData("RetSummary", "Rembours", row["Rembours"]);
                        if (idtable.Columns["modpmtdeno"] != null)
                            TrySetData("RetSummary", "modpmtdeno", row["modpmtdeno"]);
                        if (idtable.Columns["banknumber"] != null)
                            TrySetData("RetSummary", "banknumber", row["banknumber"]);
                        if (idtable.Columns["branknumber"] != null)
                            TrySetData("RetSummary", "branknumber", row["branknumber"]);
                        if (idtable.Columns["federal_balance"] != null)
                            federalBalance = Convert.ToDouble(row["federal_balance"]);
                        if (idtable.Columns["accnumber"] != null)
                            TrySetData("RetSummary", "accnumber", row["accnumber"]);
                        if (idtable.Columns["aut_prel_a_jour"] != null)
                            TrySetData("RetSummary", "aut_prel_a_jour", row["aut_prel_a_jour"]);
                        if (idtable.Columns["AuthReleaseLine"] != null)
                            TrySetData("RetSummary", "AuthReleaseLine", row["AuthReleaseLine"]);
                        if (idtable.Columns["pmt_method"] != null)
                            TrySetData("RetSummary", "pmt_method", row["pmt_method"]);
                        if (idtable.Columns["credits_balance"] != null)
                            creditsBalance = Convert.ToDouble(row["credits_balance"]);
                    }
                }

                // For example, an old federal_balance of 500.0 with federal_tax of 200.0 writes
                // 700.0, and a credits_balance of 30.0 with total_credit of 20.0 writes 50.0.
                // Missing tables or columns count as 0.0, so both totals are written even when
                // nothing was found.
                federalBalance += federalTax;
                TrySetData("RetSummary", "federal_balance", federalBalance);
                creditsBalance += credits;
                TrySetData("RetSummary", "credits_balance", creditsBalance);
            }
            catch (Exception)
            {
            }
        }
        #endregion

        #region AMT
        /// <summary>
        /// Copies ExempTeacher of the first TaxExmod row into field 9455g of the same table.
        /// </summary>
        private void transferAMT(ZenleRex.TaxEngine2020.TaxEngineManager oldEngine)

        {
            DataTable idtable;
            DataRow row;
            try
            {
                idtable = oldEngine.FindTable("TaxExmod");

                if (idtable != null)
                {
                    if (idtable.Rows.Count != 0)
                    {
                        row = idtable.Rows[0];

                        if (idtable.Columns["ExempTeacher"] != null)
                            TrySetData("TaxExmod", "9455g", row["ExempTeacher"]);
                    }
                }
            }
            catch (Exception)
            {
            }
        }

        #endregion

        /// <summary>
        /// Copies each ExpenRep row's listed columns. Unlike most sectioned copies here, the
        /// section written is the row's position i in the old table, not its Section column, so
        /// rows are numbered from 0 in table order.
        /// </summary>
        private void transferBig(ZenleRex.TaxEngine2020.TaxEngineManager oldEngine)
        {
            try
            {
                // An absent or empty ExpenRep table ends the method with nothing written.
                DataTable idtable = oldEngine.FindTable("ExpenRep");
                if (idtable == null || idtable.Rows.Count == 0)
                    return;

                int i = 0;
                while (i < idtable.Rows.Count)
                {
                    DataRow row = idtable.Rows[i];

                    // Null values are skipped per column, so a partly filled row writes only the
                    // fields it has.
                    if (idtable.Columns["last_name"] != null)
                        if (!row.IsNull(idtable.Columns["last_name"]))
                            TrySetData("ExpenRep", "last_name", i, row["last_name"]);
                    if (idtable.Columns["first_name"] != null)
                        if (!row.IsNull(idtable.Columns["first_name"]))
                            TrySetData("ExpenRep", "first_name", i, row["first_name"]);
                    if (idtable.Columns["child_dep_num"] != null)
                        if (!row.IsNull(idtable.Columns["child_dep_num"]))
                            TrySetData("ExpenRep", "child_dep_num", i, row["child_dep_num"]);
                    if (idtable.Columns["care_disability"] != null)
                        if (!row.IsNull(idtable.Columns["care_disability"]))
                            TrySetData("ExpenRep", "care_disability", i, row["care_disability"]);
                    if (idtable.Columns["childcare_infirm_dep"] != null)
                        if (!row.IsNull(idtable.Columns["childcare_infirm_dep"]))
                            TrySetData("ExpenRep", "childcare_infirm_dep", i, row["childcare_infirm_dep"]);
                    if (idtable.Columns["dep_initial"] != null)
                        if (!row.IsNull(idtable.Columns["dep_initial"]))
                            TrySetData("ExpenRep", "dep_initial", i, row["dep_initial"]);
                    if (idtable.Columns["dep_birthdate"] != null)
                        if (!row.IsNull(idtable.Columns["dep_birthdate"]))
                            TrySetData("ExpenRep", "dep_birthdate", i, row["dep_birthdate"]);
                    if (idtable.Columns["dep_sin"] != null)
                        if (!row.IsNull(idtable.Columns["dep_sin"]))
                            TrySetData("ExpenRep", "dep_sin", i, row["dep_sin"]);
                    if (idtable.Columns["relationship"] != null)
                        if (!row.IsNull(idtable.Columns["relationship"]))
                            TrySetData("ExpenRep", "relationship", i, row["relationship"]);
                    i++;
                }
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Copies T182_te_T2 rows and their matching TP182ResAA rows into the same sections. Rows
        /// whose min_tax_oa is y are left out, and skipped records this by row position so that the
        /// TP182ResAA row at the same position is left out too.
        /// </summary>
        private void budgetAdTransfer(ZenleRex.TaxEngine2020.TaxEngineManager oldEngine)
        {
            try
            {
                // Column names copied under the same name from each kept T182_te_T2 row.
                string[] columns = new string[]
                {
                    "T182Line12",
                    "T182Line2a",
                    "T182Line6a",
                    "T182Line7148",
                    "T182Line7100",
                    "retrofara",
                    "repaygovyrs",
                    "repaygovyrs2",
                    "T182Line7140",
                    "T182Line7",
                    "T182Line7150",
                    "T182Line3",
                    "T182Line4",
                    "T182Line5",
                    "T182Line8",
                    "T182Line9",
                    "T182Line10",
                    "T182Line11",
                    "T182Line13",
                    "T182Line14",
                    "T182Line15",
                    "T182Line16",
                    "T182Line17",
                    "T182Line18",
                    "T182Line19",
                    "T182Line20",
                    "T182Line21",
                    "T182Line22",
                    "T182Line23",
                    "T182Line24",
                    "T182Line25",
                    "T182Line26",
                    "T182Line27",
                    "T182Line28",
                    "T182Line29",
                    "T182Line30",
                    "T182Line31"
                };
                // Names read from each kept TP182ResAA row. targetColumns gives the name written
                // for the entry at the same index.
                string[] sourceColumns = new string[]
                {
                    "column1",
                    "column2",
                    "column3",
                    "column4",
                    "column5",
                    "column6",
                    "column7",
                    "column8",
                    "column9",
                    "column10",
                    "column11",
                    "column12"
                };
                string[] targetColumns = new string[]
                {
                    "column1",
                    "column2",
                    "column3",
                    "column4",
                    "column5",
                    "column6",
                    "line7",
                    "line8",
                    "line9",
                    "line10",
                    "line11",
                    "line12"
                };
                // A null table, or a listed column missing from the table, makes Rows or IsNull
                // throw. The single outer catch then ends the whole method, including the second
                // table.
                DataTable oldEngineTable = oldEngine.FindTable("T182_te_T2");
                bool[] skipped = new bool[oldEngineTable.Rows.Count];
                for (int x = 0; x < oldEngineTable.Rows.Count; x++)
                {
                    DataRow oldEngineRow = oldEngineTable.Rows[x];
                    // A null Section skips the row but leaves skipped[x] false, so the TP182ResAA
                    // row at the same position is still copied.
                    if (oldEngineRow.IsNull("Section"))
                        continue;
                    if (!oldEngineRow.IsNull("min_tax_oa"))
                    {
                        // Equals on the boxed value matches only the string y. Any other value, or
                        // a y stored as a different type, lets the row through.
                        if (oldEngineRow["min_tax_oa"].Equals("y"))
                        {
                            skipped[x] = true;
                            continue;
                        }
                    }
                    skipped[x] = false;

                    // Convert.ToInt32 accepts a numeric or numeric-text Section, and that number
                    // becomes the target section, so rows land in the same sections they had
                    // before.
                    int oldEngineRowIndex = System.Convert.ToInt32(oldEngineRow["Section"]);
                    foreach (string s in columns)
                    {
                        if (!oldEngineRow.IsNull(s))
                            TrySetData("T182_te_T2", s, oldEngineRowIndex, oldEngineRow[s]);
                    }
                }

                // A null TP182ResAA table throws here and ends the method after the first table
                // has already been copied.
                oldEngineTable = oldEngine.FindTable("TP182ResAA");
                for (int x = 0; x < oldEngineTable.Rows.Count; x++)
                {
                    DataRow row = oldEngineTable.Rows[x];
                    if (row.IsNull("Section"))
                        continue;

                    // Rows are paired with the first table by position x, not by Section. For
                    // example, skipped = [true, false] drops TP182ResAA row 0 and copies row 1.
                    // Any row beyond the first table's length is copied, because no flag exists
                    // for it.
                    if (x >= skipped.Length || !skipped[x])
                    {
                        int oldEngineRowIndex = System.Convert.ToInt32(row["Section"]);
                        // sourceColumns[k] goes to targetColumns[k]: column1 to column6 keep their
                        // names, and column7 to column12 become line7 to line12.
                        for (int k = 0; k < sourceColumns.Length; k++)
                        {
                            string source = sourceColumns[k];
                            if (!row.IsNull(source))
                                TrySetData("TP182ResAA", targetColumns[k], oldEngineRowIndex, row[source]);
                        }
                    }
                }
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Copies business income rows, their CCA rows and their asset rows. Any business whose
        /// disposed_bool is y is left out, and by row position so are the CCA and asset rows at the
        /// same positions.
        /// </summary>
        private void businessIncomeTransfer(ZenleRex.TaxEngine2020.TaxEngineManager oldEngine)
        {
            try
            {
                string[] columns = new string[]
                {
                    "bus_line1",
                    "bus_line2",
                    "bus_line3",
                    "bus_line4",
                    "bus_line5",
                    "bus_line6",
                    "bus_line7",
                    "bus_line8",
                    "bus_line9",
                    "bus_line10",
                    "bus_line11",
                    "bus_line12",
                    "bus_line13"
                };
                string[] sourceColumns = new string[]
                {
                    "column1",
                    "column2",
                    "column3",
                    "column4",
                    "column5",
                    "column6",
                    "column6a",
                    "diff_res_from_last_year",
                    "column6b",
                    "column6c",
                    "column7",
                    "column8",
                    "column9",
                    "column10",
                    "column11",
                    "column12",
                    "column13",
                    "column14",
                    "column15",
                    "column16"
                };
                string[] targetColumns = new string[]
                {
                    "column1",
                    "column2",
                    "column3",
                    "column4",
                    "column5",
                    "column6",
                    "column6a",
                    "diff_res_from_last_year",
                    "column6b",
                    "column6c",
                    "line7",
                    "line8",
                    "line9",
                    "line10",
                    "line11",
                    "line12",
                    "line13",
                    "line14",
                    "line15",
                    "line16"
                };
                // Asset columns keep their names; closing_ucc is handled separately after them.
                string[] assetColumns = new string[]
                {
                    "asset_class",
                    "asset_desc",
                    "asset_cost",
                    "T182Line9",
                    "asset_proceeds",
                    "asset_addition",
                    "asset_disposal",
                    "T182Line15",
                    "asset_rate",
                    "asset_cca",
                    "asset_ucc",
                    "T182Line20"
                };
                DataTable oldEngineTable = oldEngine.FindTable("BusinessInc");
                // One flag per row position of BusinessInc. BusinessIncCCA and BusinessIncAssets
                // both read it at the same position.
                bool[] skipped = new bool[oldEngineTable.Rows.Count];
                for (int x = 0; x < oldEngineTable.Rows.Count; x++)
                {
                    DataRow oldEngineRow = oldEngineTable.Rows[x];
                    if (oldEngineRow.IsNull("Section"))
                        continue;
                    if (!oldEngineRow.IsNull("disposed_bool"))
                    {
                        if (oldEngineRow["disposed_bool"].Equals("y"))
                        {
                            skipped[x] = true;
                            continue;
                        }
                    }
                    skipped[x] = false;

                    int oldEngineRowIndex = System.Convert.ToInt32(oldEngineRow["Section"]);
                    // This inner try catches the exception IsNull raises for a listed column the
                    // table lacks. That row stops at the missing name, but later rows are still
                    // copied.
                    try
                    {
                        foreach (string s in columns)
                        {
                            if (!oldEngineRow.IsNull(s))
                                TrySetData("BusinessInc", s, oldEngineRowIndex, oldEngineRow[s]);
                        }
                    }
                    catch (Exception)
                    {
                    }
                }

                oldEngineTable = oldEngine.FindTable("BusinessIncCCA");
                // There is no inner try here, so a missing source column in BusinessIncCCA ends
                // the whole method and the asset step below does not run.
                for (int x = 0; x < oldEngineTable.Rows.Count; x++)
                {
                    DataRow row = oldEngineTable.Rows[x];
                    if (row.IsNull("Section"))
                        continue;

                    if (x >= skipped.Length || !skipped[x])
                    {
                        int oldEngineRowIndex = System.Convert.ToInt32(row["Section"]);
                        // The two arrays run in step by index. The first ten entries keep their
                        // names, and column7 to column16 become line7 to line16.
                        for (int k = 0; k < sourceColumns.Length; k++)
                        {
                            string source = sourceColumns[k];
                            if (!row.IsNull(source))
                                TrySetData("BusinessIncCCA", targetColumns[k], oldEngineRowIndex, row[source]);
                        }
                    }
                }

                oldEngineTable = oldEngine.FindTable("BusinessIncAssets");
                for (int x = 0; x < oldEngineTable.Rows.Count; x++)
                {
                    DataRow row = oldEngineTable.Rows[x];
                    if (row.IsNull("Section"))
                        continue;

                    if (x >= skipped.Length || !skipped[x])
                    {
                        int oldEngineRowIndex = System.Convert.ToInt32(row["Section"]);
                        try
                        {
                            foreach (string s in assetColumns)
                            {
                                if (!row.IsNull(s))
                                    TrySetData("BusinessIncAssets", s, oldEngineRowIndex, row[s]);
                            }
                            // Last year's closing_ucc becomes this year's opening_ucc in the same
                            // section. For example, a closing 8,000.0 opens the new year at
                            // 8,000.0.
                            if (!row.IsNull("closing_ucc"))
                                TrySetData("BusinessIncAssets", "opening_ucc", oldEngineRowIndex, row["closing_ucc"]);
                        }
                        catch (Exception)
                        {
                        }
                    }
                }
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Copies T2200S45Table rows and the matching T2200S45Detail and TP2200S45ResAA rows into
        /// the same sections. Any row whose min_tax_oa is y is dropped, and the flag applies to the
        /// other two tables by row position, as in budgetAdTransfer.
        /// </summary>
        private void congeTaxTransfer(ZenleRex.TaxEngine2020.TaxEngineManager oldEngine)
        {
            try
            {
                string[] columns = new string[]
                {
                    "column18",
                    "repaygovnotc",
                    "T2200S45ML77",
                    "column30",
                    "column29",
                    "column22",
                    "T2200S45ML77",
                    "T2200S45MLL77",
                    "T2200S45MLL78",
                    "column28",
                    "T2200S45column",
                    "column26",
                    "column21",
                    "Is146class",
                    "T2200S45MLL81",
                    "column19",
                    "retrofara",
                    "repaygovyrs",
                    "repaygovyrs2",
                    "column31"
                };
                string[] sourceColumns = new string[]
                {
                    "T2200S45R1",
                    "T2200S45R2",
                    "T2200S45R3",
                    "T2200S45R4",
                    "T2200S45R5",
                    "T2200S45R6",
                    "T2200S45R7",
                    "T2200S45R8",
                    "T2200S45R9",
                    "T2200S45R10",
                    "T2200S45R11",
                    "T2200S45R12"
                };
                string[] targetColumns = new string[]
                {
                    "T2200S45R1",
                    "T2200S45R2",
                    "T2200S45R3",
                    "T2200S45R4",
                    "T2200S45R5",
                    "T2200S45R6",
                    "T2200S45L7",
                    "T2200S45L8",
                    "T2200S45L9",
                    "T2200S45L10",
                    "T2200S45L11",
                    "T2200S45L12"
                };
                DataTable oldEngineTable = oldEngine.FindTable("T2200S45Table");
                // One flag per T2200S45Table row position, read by both later tables.
                bool[] skipped = new bool[oldEngineTable.Rows.Count];
                for (int x = 0; x < oldEngineTable.Rows.Count; x++)
                {
                    DataRow oldEngineRow = oldEngineTable.Rows[x];
                    if (oldEngineRow.IsNull("Section"))
                        continue;
                    if (!oldEngineRow.IsNull("min_tax_oa"))
                    {
                        if (oldEngineRow["min_tax_oa"].Equals("y"))
                        {
                            skipped[x] = true;
                            continue;
                        }
                    }
                    skipped[x] = false;

                    int oldEngineRowIndex = System.Convert.ToInt32(oldEngineRow["Section"]);
                    foreach (string s in columns)
                    {
                        if (!oldEngineRow.IsNull(s))
                            TrySetData("T2200S45Table", s, oldEngineRowIndex, oldEngineRow[s]);
                    }
                }

                // Detail rows use the same position-based flags. A null table or missing column
                // throws into the single outer catch and ends the method.
                oldEngineTable = oldEngine.FindTable("T2200S45Detail");
                for (int x = 0; x < oldEngineTable.Rows.Count; x++)
                {
                    DataRow row = oldEngineTable.Rows[x];
                    if (row.IsNull("Section"))
                        continue;

                    if (x >= skipped.Length || !skipped[x])
                    {
                        int oldEngineRowIndex = System.Convert.ToInt32(row["Section"]);
                        // Only ucc_end moves from the detail rows, into opening_ucc of the same
                        // section, so each section opens the new year at the balance it closed
                        // with.
                        if (!row.IsNull("ucc_end"))
                            TrySetData("T2200S45Detail", "opening_ucc", oldEngineRowIndex, row["ucc_end"]);
                    }
                }

                // The braces that follow only add a scope. The ResAA rows use the same flags.
                oldEngineTable = oldEngine.FindTable("TP2200S45ResAA");
                {
                    for (int x = 0; x < oldEngineTable.Rows.Count; x++)
                    {
                        DataRow row = oldEngineTable.Rows[x];
                        if (row.IsNull("Section"))
                            continue;

                        if (x >= skipped.Length || !skipped[x])
                        {
                            int oldEngineRowIndex = System.Convert.ToInt32(row["Section"]);
                            // R1 to R6 keep their names, while R7 to R12 are written as L7 to L12.
                            for (int k = 0; k < sourceColumns.Length; k++)
                            {
                                string source = sourceColumns[k];
                                if (!row.IsNull(source))
                                    TrySetData("TP2200S45ResAA", targetColumns[k], oldEngineRowIndex, row[source]);
                            }
                        }
                    }
                }
            }
            catch (Exception)
            {
            }
        }

        #region Provinces

        /// <summary>
        /// Copies Fed of the first AB428 row and ExempTeacher of the first AB479 row into field
        /// 9455g of the same tables.
        /// </summary>
        private void ProvAB(ZenleRex.TaxEngine2020.TaxEngineManager oldEngine)
        {
            DataTable idtable;
            DataRow row;
            try
            {
                idtable = oldEngine.FindTable("AB428");
                if (idtable != null && idtable.Rows.Count != 0)
                {
                    row = idtable.Rows[0];
                    if (idtable.Columns["Fed"] != null)
                        TrySetData("AB428", "9455g", row["Fed"]);
                }

                idtable = oldEngine.FindTable("AB479");
                if (idtable != null && idtable.Rows.Count != 0)
                {
                    row = idtable.Rows[0];
                    if (idtable.Columns["ExempTeacher"] != null)
                        TrySetData("AB479", "9455g", row["ExempTeacher"]);
                }
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Carries the first NL428 row's allied_dep_ok_bool into NL_credit.
        /// </summary>
        private void ProvNL(ZenleRex.TaxEngine2020.TaxEngineManager oldEngine)
        {
            try
            {
                DataTable idtable = oldEngine.FindTable("NL428");
                if (idtable != null && idtable.Rows.Count != 0)
                {
                    DataRow row = idtable.Rows[0];
                    if (idtable.Columns["allied_dep_ok_bool"] != null)
                        TrySetData("NL428", "NL_credit", row["allied_dep_ok_bool"]);
                }
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// MB_line of the first MB428 row becomes Line1.
        /// </summary>
        private void ProvM(ZenleRex.TaxEngine2020.TaxEngineManager oldEngine)
        {
            try
            {
                DataTable idtable = oldEngine.FindTable("MB428");
                if (idtable != null && idtable.Rows.Count != 0)
                {
                    DataRow row = idtable.Rows[0];
                    if (idtable.Columns["MB_line"] != null)
                        TrySetData("MB428", "Line1", row["MB_line"]);
                }
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// ExempTeacher of the first S428 row becomes Line1.
        /// </summary>
        private void ProvS(ZenleRex.TaxEngine2020.TaxEngineManager oldEngine)
        {
            try
            {
                DataTable idtable = oldEngine.FindTable("S428");
                if (idtable != null && idtable.Rows.Count != 0)
                {
                    DataRow row = idtable.Rows[0];
                    if (idtable.Columns["ExempTeacher"] != null)
                        TrySetData("S428", "Line1", row["ExempTeacher"]);
                }
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Fills Line1 of NS428, NS479 and NS_AFC from the first row of each old table. All three
        /// share one try, so an exception in one lookup skips the ones after it.
        /// </summary>
        private void ProvNS(ZenleRex.TaxEngine2020.TaxEngineManager oldEngine)
        {
            DataTable idtable;
            DataRow row;
            try
            {
                idtable = oldEngine.FindTable("NS428");
                if (idtable != null && idtable.Rows.Count != 0)
                {
                    row = idtable.Rows[0];
                    if (idtable.Columns["corp_group_id"] != null)
                        TrySetData("NS428", "Line1", row["corp_group_id"]);
                }

                idtable = oldEngine.FindTable("NS479");
                if (idtable != null && idtable.Rows.Count != 0)
                {
                    row = idtable.Rows[0];
                    if (idtable.Columns["NS_line"] != null)
                        TrySetData("NS479", "Line1", row["NS_line"]);
                }

                idtable = oldEngine.FindTable("NS_AFC");
                if (idtable != null && idtable.Rows.Count != 0)
                {
                    row = idtable.Rows[0];
                    if (idtable.Columns["NS_line"] != null)
                        TrySetData("NS_AFC", "Line1", row["NS_line"]);
                }
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Writes values straight into typed rows of the target's data repository instead of going
        /// through SetData, then rebuilds the TP_D_Y1 history and runs the two business steps. If
        /// DataRep is not a TaxQCDataRep, the as cast gives null, the first row access throws, and
        /// the catch skips the whole step, business transfers included.
        /// </summary>
        private void ProvQC(ZenleRex.TaxEngine2020.TaxEngineManager oldEngine)
        {
            try
            {
                TaxQCDataRep dataRep = this.taxEngine.DataRep as TaxQCDataRep;
                (dataRep.TP_D.Rows[0] as TaxQCDataRep.TP_DRow).Sex = oldEngine.GetString("TP_D", "Sex");
                (dataRep.TP59.Rows[0] as TaxQCDataRep.TP59Row).Line58 = oldEngine.GetValue("TP59", "Line58");
                (dataRep.TP_M.Rows[0] as TaxQCDataRep.TP_MRow).Line46 = oldEngine.GetValue("TP_M", "Line46");
                (dataRep.TP_T.Rows[0] as TaxQCDataRep.TP_TRow).Line34 = oldEngine.GetValue("TP_T", "Line34");
                // Writes the same value Transfer may already have written when the old engine was
                // QC; here the write depends only on the target being QC.
                this.taxEngine.SetData("ConsoFortuneSD", "43856", oldEngine.GetValue("NumFiducieRep", "TP941"));

                TaxQCDataRep.TP1029_BFRow balance = dataRep.TP1029_BF.Rows[0] as TaxQCDataRep.TP1029_BFRow;
                // Line20 = Line199 + Line275 + Line276 of the old TP_D, minus the GetMultiValue
                // result for CaseA of RL1, raised to 0.0 when negative. For example, 1,000.0 +
                // 200.0 + 50.0 − 1,500.0 = −250.0 is stored as 0.0.
                balance.Line20 = oldEngine.GetValue("TP_D", "Line199")
                    + oldEngine.GetValue("TP_D", "Line275")
                    + oldEngine.GetValue("TP_D", "Line276")
                    - oldEngine.GetMultiValue(oldEngine.DataCache.RL1, "CaseA");
                if (balance.Line20 < 0.0)
                    balance.Line20 = 0.0;
                balance.Line21 = oldEngine.GetValue("Schedule_B", "Line1");
                // Line22 = Schedule_B Line22a − TP752 Line10, also raised to 0.0 when negative, so
                // 300.0 − 500.0 stores 0.0. Line21, Line23 and Line56 are copied without a floor.
                balance.Line22 = oldEngine.GetValue("Schedule_B", "Line22a") - oldEngine.GetValue("TP752", "Line10");
                if (balance.Line22 < 0.0)
                    balance.Line22 = 0.0;
                balance.Line23 = oldEngine.GetValue("Schedule_B", "Line23");
                // Line24 is copied from TP1029 and, like Line20 and Line22, set to 0.0 when
                // negative.
                balance.Line24 = oldEngine.GetValue("TP1029", "Line24");
                if (balance.Line24 < 0.0)
                    balance.Line24 = 0.0;
                balance.Line56 = oldEngine.GetValue("TP_D", "Line56");

                // Same history scheme as the federal tables in Transfer: section 0 gets YEAR 2020
                // and the old TP_D values of matching column names, with YEAR kept out of that
                // loop.
                this.taxEngine.SetData("TP_D_Y1", "YEAR", 0, 2020);
                foreach (DataColumn col in dataRep.TP_D_Y1.Columns)
                    if (col.ColumnName != "sin" && col.ColumnName != "Section" && col.ColumnName != "YEAR")
                        this.taxEngine.SetData("TP_D_Y1", col.ColumnName, 0, oldEngine.GetValue("TP_D", col.ColumnName));

                // Each old TP_D_Y1 row p goes to section p + 1. Here the row count comes from
                // RowCount on the old engine, not from its data cache.
                for (int p = 0; p < oldEngine.RowCount("TP_D_Y1"); p++)
                {
                    foreach (DataColumn col in dataRep.TP_D_Y1.Columns)
                        if (col.ColumnName != "sin" && col.ColumnName != "Section")
                            this.taxEngine.SetData("TP_D_Y1", col.ColumnName, p + 1, oldEngine.GetValue("TP_D_Y1", col.ColumnName, p));
                }

                // The business steps run last, and only if the typed-row writes above succeeded,
                // since an earlier exception jumps straight to the catch.
                qcBusinessTransfer(oldEngine);
                qcBusinessSummaryTransfer(oldEngine);
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Copies TP80 business rows, skipping those whose disposed_bool is y, then the TP80_CCA
        /// rows at the positions that were not skipped. Each CCA row also feeds BusinessIncCCA:
        /// tp_class1 to tp_class9 go to line17 to line25 of the same section.
        /// </summary>
        private void qcBusinessTransfer(ZenleRex.TaxEngine2020.TaxEngineManager oldEngine)
        {
            try
            {
                string[] columns = new string[]
                {
                    "tp_line1",
                    "tp_line2",
                    "tp_line3",
                    "tp_line4",
                    "tp_line5",
                    "tp_line6",
                    "tp_line7",
                    "tp_line8"
                };
                // Copied under the same names from each kept TP80_CCA row.
                string[] ccaColumns = new string[]
                {
                    "tp_cca1",
                    "tp_cca2",
                    "tp_cca3",
                    "tp_cca4",
                    "tp_cca5",
                    "tp_cca6",
                    "tp_cca7",
                    "tp_cca8",
                    "tp_cca9",
                    "tp_cca10",
                    "tp_cca11",
                    "tp_cca12",
                    "tp_cca13",
                    "tp_cca14",
                    "tp_cca15",
                    "tp_cca16",
                    "tp_cca17",
                    "tp_cca18",
                    "tp_cca19",
                    "tp_cca20",
                    "tp_cca21"
                };
                string[] targetColumns = new string[]
                {
                    "line17",
                    "line18",
                    "line19",
                    "line20",
                    "line21",
                    "line22",
                    "line23",
                    "line24",
                    "line25"
                };
                string[] sourceColumns = new string[]
                {
                    "tp_class1",
                    "tp_class2",
                    "tp_class3",
                    "tp_class4",
                    "tp_class5",
                    "tp_class6",
                    "tp_class7",
                    "tp_class8",
                    "tp_class9"
                };
                // A null TP80 or TP80_CCA table throws on Rows and ends this method.
                DataTable oldEngineTable = oldEngine.FindTable("TP80");
                // One flag per TP80 row position; a TP80_CCA row beyond that length has no flag
                // and is copied.
                bool[] skipped = new bool[oldEngineTable.Rows.Count];
                for (int x = 0; x < oldEngineTable.Rows.Count; x++)
                {
                    DataRow oldEngineRow = oldEngineTable.Rows[x];
                    if (oldEngineRow.IsNull("Section"))
                        continue;
                    if (!oldEngineRow.IsNull("disposed_bool"))
                    {
                        if (oldEngineRow["disposed_bool"].Equals("y"))
                        {
                            skipped[x] = true;
                            continue;
                        }
                    }
                    skipped[x] = false;

                    int oldEngineRowIndex = System.Convert.ToInt32(oldEngineRow["Section"]);
                    try
                    {
                        foreach (string s in columns)
                        {
                            if (!oldEngineRow.IsNull(s))
                                TrySetData("TP80", s, oldEngineRowIndex, oldEngineRow[s]);
                        }
                    }
                    catch (Exception)
                    {
                    }
                }

                oldEngineTable = oldEngine.FindTable("TP80_CCA");
                for (int x = 0; x < oldEngineTable.Rows.Count; x++)
                {
                    DataRow row = oldEngineTable.Rows[x];
                    if (row.IsNull("Section"))
                        continue;

                    // As in the federal business transfer, pairing with TP80 is by row position,
                    // not by Section.
                    if (x >= skipped.Length || !skipped[x])
                    {
                        int oldEngineRowIndex = System.Convert.ToInt32(row["Section"]);
                        // The inner try limits a missing column to this row; later CCA rows are
                        // still copied.
                        try
                        {
                            foreach (string s in ccaColumns)
                            {
                                if (!row.IsNull(s))
                                    TrySetData("TP80_CCA", s, oldEngineRowIndex, row[s]);
                            }
                            // Last year's tp_closing_ucc becomes tp_opening_ucc of the same
                            // section.
                            if (!row.IsNull("tp_closing_ucc"))
                                TrySetData("TP80_CCA", "tp_opening_ucc", oldEngineRowIndex, row["tp_closing_ucc"]);
                            // sourceColumns and targetColumns both hold nine names and pair by
                            // index, so tp_class1 lands in line17 and tp_class9 in line25.
                            for (int k = 0; k < sourceColumns.Length; k++)
                            {
                                string source = sourceColumns[k];
                                if (!row.IsNull(source))
                                    TrySetData("BusinessIncCCA", targetColumns[k], oldEngineRowIndex, row[source]);
                            }
                        }
                        catch (Exception)
                        {
                        }
                    }
                }
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Copies tp_line1, tp_line3 and tp_line9 of every TP80_Summary row that has a Section into
        /// the same sections, with no disposed filter.
        /// </summary>
        private void qcBusinessSummaryTransfer(ZenleRex.TaxEngine2020.TaxEngineManager oldEngine)
        {
            try
            {
                string[] columns = new string[]
                {
                    "tp_line1",
                    "tp_line3",
                    "tp_line9"
                };
                DataTable oldEngineTable = oldEngine.FindTable("TP80_Summary");
                for (int x = 0; x < oldEngineTable.Rows.Count; x++)
                {
                    DataRow row = oldEngineTable.Rows[x];
                    if (row.IsNull("Section"))
                        continue;

                    // The old Section number becomes the target section; a null table or a missing
                    // listed column ends the method in its catch.
                    int oldEngineRowIndex = System.Convert.ToInt32(row["Section"]);
                    foreach (string s in columns)
                    {
                        if (!row.IsNull(s))
                            TrySetData("TP80_Summary", s, oldEngineRowIndex, row[s]);
                    }
                }
            }
            catch (Exception)
            {
            }
        }
        #endregion
    }
}
