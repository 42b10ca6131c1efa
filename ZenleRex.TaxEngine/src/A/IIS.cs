/*
 * Takes the DataTables of a PSD and passes chosen cell values, one column at a time, to engine.DM,
 * with E as the only public entry point. E reads row 0 of table OIS.N(927) itself, then calls a
 * fixed series of private CarryForward helpers. Each helper reads one or more tables through
 * source.WS and passes selected cells, sometimes under another column name and sometimes after
 * adding amounts taken from other tables. Most helper calls go through the two SetValue overloads,
 * which discard exceptions, and every helper has its own try/catch, so a failure ends only the
 * rest of that helper. E finishes by filling row 0 of four profile tables from single values of
 * other source tables, rows 1 onward from the source's own rows shifted down by one, and the user
 * form rows the same way. The engine reference is the only state the class keeps.
 */
namespace A {
    using ZenleRex.TaxEngine;
    using System;
    using System.Data;

    /// <summary>
    /// Keeps nothing besides the engine reference, so everything E passes on comes from the PSD
    /// given to that call.
    /// </summary>
    public class IIS {
        /// <summary>
        /// Set once by the constructor and never reassigned; every DM call here, direct or through
        /// SetValue, and every read of ZN, AS or KE goes to this object.
        /// </summary>
        private DCS engine;

        /// <summary>
        /// The argument is stored as given, with no check.
        /// </summary>
        public IIS(DCS engine) {
            this.engine = engine;
        }

        /// <summary>
        /// Runs every step in a fixed order: the header row of OIS.N(927), the helpers from
        /// CarryForwardFilingInfo through CarryForwardUnusedAmounts, at most one province helper
        /// chosen by engine.ZN, then the multi-row profile and user form tables. E has no try/catch
        /// of its own, so exceptions from reading the header row or from its direct engine.DM calls
        /// reach the caller, while those inside helpers or SetValue do not.
        /// </summary>
        public void E(PSD source) {
            // Only row 0 is read; a null table or one with no rows makes the next line throw,
            // which ends E before any helper runs.
            DataTable table = source.WS(OIS.N(927));
            DataRow row = table.Rows[0];

            // table.Columns[name] returns null for an absent column, so each block is skipped when
            // the source lacks that column; otherwise the cell is passed under the same table and
            // column name at row 0.
            if (table.Columns[OIS.N(7862)] != null) {
                // This conversion sits outside SetValue, so a DBNull or non-numeric cell throws
                // out of E here.
                engine.QI = Convert.ToInt32(row[OIS.N(7862)]);
                SetValue(OIS.N(927), OIS.N(7862), 0, row[OIS.N(7862)]);
            }
            // Blocks in this first run pass the cell even when it holds DBNull; whether that value
            // is accepted is left to engine.DM inside SetValue.
            if (table.Columns[OIS.N(401730)] != null) {
                SetValue(OIS.N(927), OIS.N(401730), 0, row[OIS.N(401730)]);
            }
            if (table.Columns[OIS.N(401749)] != null) {
                SetValue(OIS.N(927), OIS.N(401749), 0, row[OIS.N(401749)]);
            }
            if (table.Columns[OIS.N(16199)] != null) {
                SetValue(OIS.N(927), OIS.N(16199), 0, row[OIS.N(16199)]);
            }
            if (table.Columns[OIS.N(419088)] != null) {
                SetValue(OIS.N(927), OIS.N(419088), 0, row[OIS.N(419088)]);
            }
            if (table.Columns[OIS.N(15321)] != null) {
                SetValue(OIS.N(927), OIS.N(15321), 0, row[OIS.N(15321)]);
            }
            if (table.Columns[OIS.N(401830)] != null) {
                SetValue(OIS.N(927), OIS.N(401830), 0, row[OIS.N(401830)]);
            }
            // In this group an extra IsNull check means a null cell produces no DM call for that
            // column at all.
            if (table.Columns[OIS.N(419099)] != null) {
                if (!row.IsNull(OIS.N(419099))) {
                    SetValue(OIS.N(927), OIS.N(419099), 0, row[OIS.N(419099)]);
                }
            }
            if (table.Columns[OIS.N(397142)] != null) {
                if (!row.IsNull(OIS.N(397142))) {
                    SetValue(OIS.N(927), OIS.N(397142), 0, row[OIS.N(397142)]);
                }
            }
            if (table.Columns[OIS.N(419114)] != null) {
                if (!row.IsNull(OIS.N(419114))) {
                    SetValue(OIS.N(927), OIS.N(419114), 0, row[OIS.N(419114)]);
                }
            }
            if (table.Columns[OIS.N(3742)] != null) {
                if (!row.IsNull(OIS.N(3742))) {
                    SetValue(OIS.N(927), OIS.N(3742), 0, row[OIS.N(3742)]);
                }
            }
            if (table.Columns[OIS.N(551)] != null) {
                if (!row.IsNull(OIS.N(551))) {
                    SetValue(OIS.N(927), OIS.N(551), 0, row[OIS.N(551)]);
                }
            }
            if (table.Columns[OIS.N(419135)] != null) {
                if (!row.IsNull(OIS.N(419135))) {
                    SetValue(OIS.N(927), OIS.N(419135), 0, row[OIS.N(419135)]);
                }
            }
            if (table.Columns[OIS.N(419148)] != null) {
                if (!row.IsNull(OIS.N(419148))) {
                    SetValue(OIS.N(927), OIS.N(419148), 0, row[OIS.N(419148)]);
                }
            }
            // Back to unconditional copying: these columns are passed even when their cell is
            // null.
            if (table.Columns[OIS.N(419157)] != null) {
                SetValue(OIS.N(927), OIS.N(419157), 0, row[OIS.N(419157)]);
            }
            if (table.Columns[OIS.N(419174)] != null) {
                SetValue(OIS.N(927), OIS.N(419174), 0, row[OIS.N(419174)]);
            }
            if (table.Columns[OIS.N(595)] != null) {
                SetValue(OIS.N(927), OIS.N(595), 0, row[OIS.N(595)]);
            }
            if (table.Columns[OIS.N(614)] != null) {
                SetValue(OIS.N(927), OIS.N(614), 0, row[OIS.N(614)]);
            }
            if (table.Columns[OIS.N(6987)] != null) {
                SetValue(OIS.N(927), OIS.N(6987), 0, row[OIS.N(6987)]);
            }
            if (table.Columns[OIS.N(107)] != null) {
                SetValue(OIS.N(927), OIS.N(107), 0, row[OIS.N(107)]);
            }
            if (table.Columns[OIS.N(4939)] != null) {
                SetValue(OIS.N(927), OIS.N(4939), 0, row[OIS.N(4939)]);
            }
            if (table.Columns[OIS.N(389565)] != null) {
                SetValue(OIS.N(927), OIS.N(389565), 0, row[OIS.N(389565)]);
            }
            if (table.Columns[OIS.N(520)] != null) {
                SetValue(OIS.N(927), OIS.N(520), 0, row[OIS.N(520)]);
            }
            // The only column in this later run that is checked for null before being passed.
            if (table.Columns[OIS.N(419195)] != null) {
                if (!row.IsNull(OIS.N(419195))) {
                    SetValue(OIS.N(927), OIS.N(419195), 0, row[OIS.N(419195)]);
                }
            }
            if (table.Columns[OIS.N(401857)] != null) {
                SetValue(OIS.N(927), OIS.N(401857), 0, row[OIS.N(401857)]);
            }
            if (table.Columns[OIS.N(14459)] != null) {
                SetValue(OIS.N(927), OIS.N(14459), 0, row[OIS.N(14459)]);
            }
            if (table.Columns[OIS.N(401876)] != null) {
                SetValue(OIS.N(927), OIS.N(401876), 0, row[OIS.N(401876)]);
            }
            if (table.Columns[OIS.N(419224)] != null) {
                SetValue(OIS.N(927), OIS.N(419224), 0, row[OIS.N(419224)]);
            }
            if (table.Columns[OIS.N(7004)] != null) {
                SetValue(OIS.N(927), OIS.N(7004), 0, row[OIS.N(7004)]);
            }
            // CarryForwardFilingInfo runs before the three direct DM calls that follow and the
            // other helpers after them; each helper catches its own exceptions, so one failing
            // helper does not stop the later ones.
            CarryForwardFilingInfo(source);
            // Passes OIS.N(513) when the CK value equals OIS.N(1023) and an empty string
            // otherwise, so the call is made in both cases; an exception from CK or DM leaves E.
            engine.DM(OIS.N(6264), OIS.N(419239), source.CK(OIS.N(6264), OIS.N(419258)).Equals(OIS.N(1023)) ? OIS.N(513) : "");
            // Only a strictly positive VM value leads to this call; zero or a negative value makes
            // no call at all, unlike the line above, which always passes something.
            if (source.VM(OIS.N(3321), OIS.N(13304)) > 0d) {
                engine.DM(OIS.N(3321), OIS.N(419289), OIS.N(513));
            }
            // Passes the VM value unchanged; CarryForwardQuebec makes this same call again with
            // the same arguments.
            engine.DM(OIS.N(3321), OIS.N(419312), source.VM(OIS.N(22411), OIS.N(24257)));
            CarryForwardOpeningBalance(source);
            CarryForwardOptionalField(source);
            CarryForwardComputedValue(source);
            CarryForwardRowItems(source);
            CarryForwardProvincialBalance(source);
            CarryForwardAccumulatedTotals(source);
            CarryForwardCarryovers(source);
            CarryForwardSingleField(source);
            CarryForwardRenamedFields(source);
            CarryForwardSecondAssetList(source);
            CarryForwardFirstAssetList(source);
            CarryForwardThirdAssetList(source);
            CarryForwardUnusedAmounts(source);
            // engine.ZN is compared by ordinal string equality against six values; at most one
            // province helper runs, and a value matching none of them runs none.
            string province = engine.ZN;
            if (province == OIS.N(692)) {
                CarryForwardProvincialFormA(source);
            } else if (province == OIS.N(922)) {
                CarryForwardProvincialFormB(source);
            } else if (province == OIS.N(5572)) {
                CarryForwardProvincialFormC(source);
            } else if (province == OIS.N(984)) {
                CarryForwardProvincialFormD(source);
            } else if (province == OIS.N(7136)) {
                CarryForwardProvincialFormE(source);
            } else if (province == OIS.N(1256)) {
                CarryForwardQuebec(source);
            }
            // Row 0 of each of the four profile tables below takes single values from other source
            // tables, and rows 1 and up take the source's own rows of the same table name, each
            // moved down one place. Example: with three source rows, source rows 0, 1 and 2 are
            // passed as rows 1, 2 and 3.
            int yearIndex = 0;
            // Column OIS.N(419331) of row 0 receives DCS.E - 1, a value set here and not read from
            // the source.
            engine.DM(OIS.N(30792), OIS.N(419331), yearIndex, (DCS.E - 1));
            // Column names come from the engine's AS.ProfileIncY1, not from the source, so only
            // columns that engine table has are requested; OIS.N(7862) and OIS.N(5857) are skipped
            // in every loop of this kind.
            foreach (DataColumn column in engine.AS.ProfileIncY1.Columns) {
                if (!column.ColumnName.Equals(OIS.N(7862))) {
                    if (!column.ColumnName.Equals(OIS.N(5857))) {
                        engine.DM(OIS.N(30792), column.ColumnName, yearIndex, source.VM(OIS.N(6264), column.ColumnName));
                    }
                }
            }
            // The next three loops repeat this for OIS.N(30817) read from OIS.N(6300),
            // OIS.N(30879) from OIS.N(6054) and OIS.N(30848) from OIS.N(3511), each against its
            // own engine table's columns.
            foreach (DataColumn column in engine.AS.ProfileNetIncY1.Columns) {
                if (!column.ColumnName.Equals(OIS.N(7862))) {
                    if (!column.ColumnName.Equals(OIS.N(5857))) {
                        engine.DM(OIS.N(30817), column.ColumnName, yearIndex, source.VM(OIS.N(6300), column.ColumnName));
                    }
                }
            }
            foreach (DataColumn column in engine.AS.ProfileTaxableIncY1.Columns) {
                if (!column.ColumnName.Equals(OIS.N(7862))) {
                    if (!column.ColumnName.Equals(OIS.N(5857))) {
                        engine.DM(OIS.N(30879), column.ColumnName, yearIndex, source.VM(OIS.N(6054), column.ColumnName));
                    }
                }
            }
            foreach (DataColumn column in engine.AS.ProfileResultY1.Columns) {
                if (!column.ColumnName.Equals(OIS.N(7862))) {
                    if (!column.ColumnName.Equals(OIS.N(5857))) {
                        engine.DM(OIS.N(30848), column.ColumnName, yearIndex, source.VM(OIS.N(3511), column.ColumnName));
                    }
                }
            }
            // The bound is the source's TS.ProfileIncY1 row count while the columns come from the
            // engine's AS.ProfileIncY1; source row i is read with VM and passed as row i + 1.
            for (int index = 0; index < source.TS.ProfileIncY1.Rows.Count; index++) {
                foreach (DataColumn column in engine.AS.ProfileIncY1.Columns) {
                    if (!column.ColumnName.Equals(OIS.N(7862))) {
                        if (!column.ColumnName.Equals(OIS.N(5857))) {
                            engine.DM(OIS.N(30792), column.ColumnName, index + 1, source.VM(OIS.N(30792), column.ColumnName, index));
                        }
                    }
                }
            }
            // Same shift for the other three profile tables, each bounded by its own source row
            // count.
            for (int index = 0; index < source.TS.ProfileNetIncY1.Rows.Count; index++) {
                foreach (DataColumn column in engine.AS.ProfileNetIncY1.Columns) {
                    if (!column.ColumnName.Equals(OIS.N(7862))) {
                        if (!column.ColumnName.Equals(OIS.N(5857))) {
                            engine.DM(OIS.N(30817), column.ColumnName, index + 1, source.VM(OIS.N(30817), column.ColumnName, index));
                        }
                    }
                }
            }
            for (int index = 0; index < source.TS.ProfileTaxableIncY1.Rows.Count; index++) {
                foreach (DataColumn column in engine.AS.ProfileTaxableIncY1.Columns) {
                    if (!column.ColumnName.Equals(OIS.N(7862))) {
                        if (!column.ColumnName.Equals(OIS.N(5857))) {
                            engine.DM(OIS.N(30879), column.ColumnName, index + 1, source.VM(OIS.N(30879), column.ColumnName, index));
                        }
                    }
                }
            }
            for (int index = 0; index < source.TS.ProfileResultY1.Rows.Count; index++) {
                foreach (DataColumn column in engine.AS.ProfileResultY1.Columns) {
                    if (!column.ColumnName.Equals(OIS.N(7862))) {
                        if (!column.ColumnName.Equals(OIS.N(5857))) {
                            engine.DM(OIS.N(30848), column.ColumnName, index + 1, source.VM(OIS.N(30848), column.ColumnName, index));
                        }
                    }
                }
            }
            // The two user form tables use CK instead of VM and E gives them no row 0 from
            // elsewhere, so only rows 1 and up are passed, source row i again going to row i + 1.
            for (int index = 0; index < source.TS.UserFedForms.Rows.Count; index++) {
                foreach (DataColumn column in engine.AS.UserFedForms.Columns) {
                    if (!column.ColumnName.Equals(OIS.N(7862))) {
                        if (!column.ColumnName.Equals(OIS.N(5857))) {
                            engine.DM(OIS.N(31517), column.ColumnName, index + 1, source.CK(OIS.N(31517), column.ColumnName, index));
                        }
                    }
                }
            }
            for (int index = 0; index < source.TS.UserProvForms.Rows.Count; index++) {
                foreach (DataColumn column in engine.AS.UserProvForms.Columns) {
                    if (!column.ColumnName.Equals(OIS.N(7862))) {
                        if (!column.ColumnName.Equals(OIS.N(5857))) {
                            engine.DM(OIS.N(31569), column.ColumnName, index + 1, source.CK(OIS.N(31569), column.ColumnName, index));
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Calls engine.DM with a row index and discards any exception, whatever its cause, so a
        /// rejected value only skips that one cell and the caller goes on with its next column.
        /// </summary>
        private void SetValue(string table, string column, int row, object value) {
            try {
                engine.DM(table, column, row, value);
            } catch (Exception) {
            }
        }

        /// <summary>
        /// Same as the overload above but without a row index; the helpers use it for single-row
        /// tables.
        /// </summary>
        private void SetValue(string table, string column, object value) {
            try {
                engine.DM(table, column, value);
            } catch (Exception) {
            }
        }

        /// <summary>
        /// Passes at most two cells of table OIS.N(4376); a null or empty table makes the method
        /// return without any call.
        /// </summary>
        private void CarryForwardFilingInfo(PSD source) {
            try {
                DataTable table = source.WS(OIS.N(4376));
                if (table == null || (table.Rows.Count == 0)) {
                    return;
                }
                DataRow row = table.Rows[0];
                // && binds tighter than ||, so the constant OIS.N(1009) is passed when column
                // OIS.N(4383) exists and holds a number above zero, or when source.XE returns true
                // regardless of that column. The (int) cast unboxes and needs an Int32 cell; a
                // DBNull or other type throws, and the catch below then also skips the OIS.N(6134)
                // copy.
                if (table.Columns[OIS.N(4383)] != null && (((int) row[OIS.N(4383)]) > 0) || source.XE(OIS.N(4376), OIS.N(4415))) {
                    SetValue(OIS.N(4376), OIS.N(4415), OIS.N(1009));
                }
                if (table.Columns[OIS.N(6134)] != null) {
                    SetValue(OIS.N(4376), OIS.N(6134), row[OIS.N(6134)]);
                }
            } catch (Exception) {
            }
        }

        private void CarryForwardCarryovers(PSD source) {
            try {
                // amount is reused for three different sums in this method and reset before each.
                double amount = 0.0;
                DataTable table = source.WS(OIS.N(15486));
                // Without this table nothing is passed at all, including the totals below that
                // draw on other tables.
                if (table == null || (table.Rows.Count == 0)) {
                    return;
                }
                DataRow row = table.Rows[0];
                // These columns keep their names in the target.
                if (table.Columns[OIS.N(3998)] != null) {
                    SetValue(OIS.N(15486), OIS.N(3998), row[OIS.N(3998)]);
                }
                if (table.Columns[OIS.N(4011)] != null) {
                    SetValue(OIS.N(15486), OIS.N(4011), row[OIS.N(4011)]);
                }
                if (table.Columns[OIS.N(5012)] != null) {
                    SetValue(OIS.N(15486), OIS.N(5012), row[OIS.N(5012)]);
                }
                if (table.Columns[OIS.N(5038)] != null) {
                    SetValue(OIS.N(15486), OIS.N(5038), row[OIS.N(5038)]);
                }
                if (table.Columns[OIS.N(5051)] != null) {
                    SetValue(OIS.N(15486), OIS.N(5051), row[OIS.N(5051)]);
                }
                if (table.Columns[OIS.N(4467)] != null) {
                    SetValue(OIS.N(15486), OIS.N(4467), row[OIS.N(4467)]);
                }
                if (table.Columns[OIS.N(4560)] != null) {
                    SetValue(OIS.N(15486), OIS.N(4560), row[OIS.N(4560)]);
                }
                // When this column exists, the value passed under OIS.N(8211) is the OIS.N(5748)
                // cell, or 0 when that cell is null.
                if (table.Columns[OIS.N(8050)] != null) {
                    amount = 0.0;
                    if (!row.IsNull(OIS.N(5748))) {
                        amount = amount + Convert.ToDouble(row[OIS.N(5748)]);
                    }
                    SetValue(OIS.N(15486), OIS.N(8211), amount);
                }
                if (table.Columns[OIS.N(3394)] != null) {
                    SetValue(OIS.N(15486), OIS.N(3394), row[OIS.N(3394)]);
                }
                // carried is OIS.N(419346) from row 0 of source table OIS.N(6300) plus this
                // table's own OIS.N(3950); for example 1200 and 300 pass 1500. It is passed even
                // when both are absent, as 0.
                double carried = 0.0;
                DataTable other = source.WS(OIS.N(6300));
                if (other != null && (other.Rows.Count != 0)) {
                    DataRow netRow = other.Rows[0];
                    if (other.Columns[OIS.N(419346)] != null) {
                        carried = Convert.ToDouble(netRow[OIS.N(419346)]);
                    }
                }
                if (table.Columns[OIS.N(3950)] != null) {
                    carried = carried + Convert.ToDouble(row[OIS.N(3950)]);
                }
                SetValue(OIS.N(15486), OIS.N(3950), carried);
                // taxableAmount and additional both come from row 0 of source table OIS.N(6054);
                // taxableAmount is added twice below, once to OIS.N(5234) and once to
                // OIS.N(419433).
                double taxableAmount = 0.0;
                amount = 0.0;
                double additional = 0.0;
                other = source.WS(OIS.N(6054));
                if (other != null && (other.Rows.Count != 0)) {
                    DataRow taxableRow = other.Rows[0];
                    if (other.Columns[OIS.N(419361)] != null) {
                        taxableAmount = Convert.ToDouble(taxableRow[OIS.N(419361)]);
                    }
                    if (other.Columns[OIS.N(419376)] != null) {
                        additional = Convert.ToDouble(taxableRow[OIS.N(419376)]);
                    }
                }
                if (table.Columns[OIS.N(5234)] != null) {
                    amount = Convert.ToDouble(row[OIS.N(5234)]);
                }
                // Example: OIS.N(5234) of 1000 and a taxableAmount of 500 pass 1500.
                amount = amount + taxableAmount;
                SetValue(OIS.N(15486), OIS.N(5234), amount);
                other = source.WS(OIS.N(31237));
                if (other != null && (other.Rows.Count != 0)) {
                    row = other.Rows[0];
                    // Names are built by appending the numbers 1 to 17 as text to OIS.N(1857);
                    // only names the table actually has are copied.
                    for (int line = 1; line <= 17; line++) {
                        string suffix = Convert.ToString(line);
                        if (other.Columns[OIS.N(1857) + suffix] != null) {
                            SetValue(OIS.N(31237), OIS.N(1857) + suffix, row[OIS.N(1857) + suffix]);
                        }
                    }
                    // additional becomes the OIS.N(6054) figure plus this table's OIS.N(23117),
                    // and it is passed even when OIS.N(31237) is null or empty, in which case only
                    // the first part remains.
                    if (other.Columns[OIS.N(23117)] != null) {
                        additional = additional + Convert.ToDouble(row[OIS.N(23117)]);
                    }
                }
                SetValue(OIS.N(31237), OIS.N(23117), additional);
                double balance = 0.0;
                // balance starts from OIS.N(5012) of source table OIS.N(5075) before the second
                // pass over OIS.N(31237) adds to it.
                other = source.WS(OIS.N(5075));
                if (other != null && (other.Rows.Count != 0)) {
                    DataRow balanceRow = other.Rows[0];
                    if (other.Columns[OIS.N(5012)] != null) {
                        balance = Convert.ToDouble(balanceRow[OIS.N(5012)]);
                    }
                }
                other = source.WS(OIS.N(31237));
                if (other != null && (other.Rows.Count != 0)) {
                    row = other.Rows[0];
                    // Numbers 8 and 9 do not use the OIS.N(466) pattern; each is replaced by its
                    // own pair of fixed column names, while the other fifteen numbers use the
                    // built name.
                    for (int line = 1; line <= 17; line++) {
                        if (line == 8) {
                            if (other.Columns[OIS.N(23080)] != null) {
                                SetValue(OIS.N(31237), OIS.N(23080), row[OIS.N(23080)]);
                            }
                            if (other.Columns[OIS.N(419391)] != null) {
                                SetValue(OIS.N(31237), OIS.N(419391), row[OIS.N(419391)]);
                            }
                        } else if (line == 9) {
                            if (other.Columns[OIS.N(24161)] != null) {
                                SetValue(OIS.N(31237), OIS.N(24161), row[OIS.N(24161)]);
                            }
                            if (other.Columns[OIS.N(419396)] != null) {
                                SetValue(OIS.N(31237), OIS.N(419396), row[OIS.N(419396)]);
                            }
                        } else {
                            string suffix = Convert.ToString(line);
                            if (other.Columns[OIS.N(466) + suffix] != null) {
                                SetValue(OIS.N(31237), OIS.N(466) + suffix, row[OIS.N(466) + suffix]);
                            }
                        }
                    }
                    // Example: OIS.N(5012) of 800 and OIS.N(419401) of 150 pass 950.
                    if (other.Columns[OIS.N(419401)] != null) {
                        balance = balance + Convert.ToDouble(row[OIS.N(419401)]);
                    }
                }
                SetValue(OIS.N(31237), OIS.N(419401), balance);
                // other and row still refer to table OIS.N(31237) and its row 0 from the second
                // pass; if that table was null or empty, this block is skipped and only
                // taxableAmount is passed below.
                amount = 0.0;
                if (other != null && (other.Rows.Count != 0)) {
                    row = other.Rows[0];
                    if (other.Columns[OIS.N(393968)] != null) {
                        SetValue(OIS.N(31237), OIS.N(393968), row[OIS.N(393968)]);
                    }
                    if (other.Columns[OIS.N(419408)] != null) {
                        SetValue(OIS.N(31237), OIS.N(419408), row[OIS.N(419408)]);
                    }
                    if (other.Columns[OIS.N(419413)] != null) {
                        SetValue(OIS.N(31237), OIS.N(419413), row[OIS.N(419413)]);
                    }
                    if (other.Columns[OIS.N(419418)] != null) {
                        SetValue(OIS.N(31237), OIS.N(419418), row[OIS.N(419418)]);
                    }
                    if (other.Columns[OIS.N(419423)] != null) {
                        SetValue(OIS.N(31237), OIS.N(419423), row[OIS.N(419423)]);
                    }
                    if (other.Columns[OIS.N(419428)] != null) {
                        SetValue(OIS.N(31237), OIS.N(419428), row[OIS.N(419428)]);
                    }
                    if (other.Columns[OIS.N(419428)] != null) {
                        SetValue(OIS.N(31237), OIS.N(419428), row[OIS.N(419428)]);
                    }
                    if (other.Columns[OIS.N(419433)] != null) {
                        amount = Convert.ToDouble(row[OIS.N(419433)]);
                    }
                }
                // Example: OIS.N(419433) of 200 plus a taxableAmount of 500 passes 700.
                amount = amount + taxableAmount;
                SetValue(OIS.N(31237), OIS.N(419433), amount);
            } catch (Exception) {
            }
        }

        /// <summary>
        /// In OIS.N(5075) each copy moves a value into another column: OIS.N(4011) into OIS.N(3998)
        /// and OIS.N(5051) into OIS.N(5038). Two totals of OIS.N(16557) are then each raised by one
        /// amount from another table, and both are passed even when OIS.N(16557) is null or empty.
        /// </summary>
        private void CarryForwardAccumulatedTotals(PSD source) {
            try {
                DataTable table = source.WS(OIS.N(5075));
                if (table != null) {
                    if (table.Rows.Count != 0) {
                        DataRow row = table.Rows[0];
                        if (table.Columns[OIS.N(4011)] != null) {
                            SetValue(OIS.N(5075), OIS.N(3998), row[OIS.N(4011)]);
                        }
                        if (table.Columns[OIS.N(5051)] != null) {
                            SetValue(OIS.N(5075), OIS.N(5038), row[OIS.N(5051)]);
                        }
                    }
                }
                // taxableAmount comes from the same source cell as in CarryForwardCarryovers, so
                // that figure is added to a third total here.
                double taxableAmount = 0.0;
                double total = 0.0;
                double balance = 0.0;
                double addition = 0.0;
                DataTable other = source.WS(OIS.N(6054));
                if (other != null) {
                    if (other.Rows.Count != 0) {
                        DataRow taxableRow = other.Rows[0];
                        if (other.Columns[OIS.N(419361)] != null) {
                            taxableAmount = Convert.ToDouble(taxableRow[OIS.N(419361)]);
                        }
                    }
                }
                // addition is OIS.N(15306) of row 0 of source table OIS.N(1423), or 0 when that
                // table, row or column is absent.
                other = source.WS(OIS.N(1423));
                if (other != null && (other.Rows.Count != 0)) {
                    DataRow additionRow = other.Rows[0];
                    if (other.Columns[OIS.N(15306)] != null) {
                        addition = Convert.ToDouble(additionRow[OIS.N(15306)]);
                    }
                }
                table = source.WS(OIS.N(16557));
                if (table != null) {
                    if (table.Rows.Count != 0) {
                        DataRow totalsRow = table.Rows[0];
                        if (table.Columns[OIS.N(419438)] != null) {
                            SetValue(OIS.N(16557), OIS.N(419438), totalsRow[OIS.N(419438)]);
                        }
                        if (table.Columns[OIS.N(27455)] != null) {
                            SetValue(OIS.N(16557), OIS.N(27455), totalsRow[OIS.N(27455)]);
                        }
                        if (table.Columns[OIS.N(419447)] != null) {
                            SetValue(OIS.N(16557), OIS.N(419447), totalsRow[OIS.N(419447)]);
                        }
                        if (table.Columns[OIS.N(419456)] != null) {
                            SetValue(OIS.N(16557), OIS.N(419456), totalsRow[OIS.N(419456)]);
                        }
                        if (table.Columns[OIS.N(419465)] != null) {
                            SetValue(OIS.N(16557), OIS.N(419465), totalsRow[OIS.N(419465)]);
                        }
                        if (table.Columns[OIS.N(419474)] != null) {
                            SetValue(OIS.N(16557), OIS.N(419474), totalsRow[OIS.N(419474)]);
                        }
                        // OIS.N(419483) and OIS.N(15344) are not copied as they stand; they are
                        // held in total and balance and passed after the sums below.
                        if (table.Columns[OIS.N(419483)] != null) {
                            total = Convert.ToDouble(totalsRow[OIS.N(419483)]);
                        }
                        if (table.Columns[OIS.N(419492)] != null) {
                            SetValue(OIS.N(16557), OIS.N(419492), totalsRow[OIS.N(419492)]);
                        }
                        if (table.Columns[OIS.N(419497)] != null) {
                            SetValue(OIS.N(16557), OIS.N(419497), totalsRow[OIS.N(419497)]);
                        }
                        if (table.Columns[OIS.N(26717)] != null) {
                            SetValue(OIS.N(16557), OIS.N(26717), totalsRow[OIS.N(26717)]);
                        }
                        if (table.Columns[OIS.N(8115)] != null) {
                            SetValue(OIS.N(16557), OIS.N(8115), totalsRow[OIS.N(8115)]);
                        }
                        if (table.Columns[OIS.N(15344)] != null) {
                            balance = Convert.ToDouble(totalsRow[OIS.N(15344)]);
                        }
                    }
                }
                // Example: total 2000 with taxableAmount 500 passes 2500; balance 300 with
                // addition 40 passes 340.
                total = total + taxableAmount;
                SetValue(OIS.N(16557), OIS.N(419483), total);
                balance = balance + addition;
                SetValue(OIS.N(16557), OIS.N(15344), balance);
            } catch (Exception) {
            }
        }

        /// <summary>
        /// Unlike the single-row helpers, this one walks every row of OIS.N(3753) and passes each
        /// non-null cell at the row's position in the source table, not at a number stored in the
        /// row; a null cell gets no call.
        /// </summary>
        private void CarryForwardRowItems(PSD source) {
            try {
                DataTable table = source.WS(OIS.N(3753));
                if (table == null || (table.Rows.Count == 0)) {
                    return;
                }
                for (int index = 0; index < table.Rows.Count; index++) {
                    DataRow row = table.Rows[index];
                    if (table.Columns[OIS.N(401710)] != null) {
                        if (!row.IsNull(table.Columns[OIS.N(401710)])) {
                            SetValue(OIS.N(3753), OIS.N(401710), index, row[OIS.N(401710)]);
                        }
                    }
                    if (table.Columns[OIS.N(22728)] != null) {
                        if (!row.IsNull(table.Columns[OIS.N(22728)])) {
                            SetValue(OIS.N(3753), OIS.N(22728), index, row[OIS.N(22728)]);
                        }
                    }
                    if (table.Columns[OIS.N(22746)] != null) {
                        if (!row.IsNull(table.Columns[OIS.N(22746)])) {
                            SetValue(OIS.N(3753), OIS.N(22746), index, row[OIS.N(22746)]);
                        }
                    }
                    if (table.Columns[OIS.N(6392)] != null) {
                        if (!row.IsNull(table.Columns[OIS.N(6392)])) {
                            SetValue(OIS.N(3753), OIS.N(6392), index, row[OIS.N(6392)]);
                        }
                    }
                    if (table.Columns[OIS.N(419502)] != null) {
                        if (!row.IsNull(table.Columns[OIS.N(419502)])) {
                            SetValue(OIS.N(3753), OIS.N(419502), index, row[OIS.N(419502)]);
                        }
                    }
                    if (table.Columns[OIS.N(419515)] != null) {
                        if (!row.IsNull(table.Columns[OIS.N(419515)])) {
                            SetValue(OIS.N(3753), OIS.N(419515), index, row[OIS.N(419515)]);
                        }
                    }
                    if (table.Columns[OIS.N(14620)] != null) {
                        if (!row.IsNull(table.Columns[OIS.N(14620)])) {
                            SetValue(OIS.N(3753), OIS.N(14620), index, row[OIS.N(14620)]);
                        }
                    }
                    if (table.Columns[OIS.N(14605)] != null) {
                        if (!row.IsNull(table.Columns[OIS.N(14605)])) {
                            SetValue(OIS.N(3753), OIS.N(14605), index, row[OIS.N(14605)]);
                        }
                    }
                    if (table.Columns[OIS.N(6399)] != null) {
                        if (!row.IsNull(table.Columns[OIS.N(6399)])) {
                            SetValue(OIS.N(3753), OIS.N(6399), index, row[OIS.N(6399)]);
                        }
                    }
                }
            } catch (Exception) {
            }
        }

        /// <summary>
        /// Column OIS.N(5258) of OIS.N(6584) is filled from one of two places depending on
        /// engine.ZN: for OIS.N(1256) it gets OIS.N(3950) of the OIS.N(3365) row, otherwise
        /// OIS.N(4560) of the source's own OIS.N(6584) table.
        /// </summary>
        private void CarryForwardProvincialBalance(PSD source) {
            try {
                DataTable table = source.WS(OIS.N(3365));
                if (table != null) {
                    if (table.Rows.Count != 0) {
                        DataRow row = table.Rows[0];
                        if (table.Columns[OIS.N(3950)] != null) {
                            // The source's OIS.N(3950) is passed under OIS.N(5258) of the same
                            // table name.
                            SetValue(OIS.N(3365), OIS.N(5258), row[OIS.N(3950)]);
                        }
                        if (engine.ZN.Equals(OIS.N(1256))) {
                            SetValue(OIS.N(6584), OIS.N(5258), row[OIS.N(3950)]);
                        }
                    }
                }
                // Skipped for OIS.N(1256), so the two sources above never both reach OIS.N(6584).
                if (!engine.ZN.Equals(OIS.N(1256))) {
                    table = source.WS(OIS.N(6584));
                    if (table != null && (table.Rows.Count != 0)) {
                        DataRow provincialRow = table.Rows[0];
                        if (table.Columns[OIS.N(4560)] != null) {
                            SetValue(OIS.N(6584), OIS.N(5258), provincialRow[OIS.N(4560)]);
                        }
                    }
                }
            } catch (Exception) {
            }
        }

        /// <summary>
        /// Moves OIS.N(6631) of row 0 into column OIS.N(419526) of the same table name; nothing
        /// else is read.
        /// </summary>
        private void CarryForwardSingleField(PSD source) {
            try {
                DataTable table = source.WS(OIS.N(189));
                if (table != null) {
                    if (table.Rows.Count != 0) {
                        DataRow row = table.Rows[0];
                        if (table.Columns[OIS.N(6631)] != null) {
                            SetValue(OIS.N(189), OIS.N(419526), row[OIS.N(6631)]);
                        }
                    }
                }
            } catch (Exception) {
            }
        }

        /// <summary>
        /// Moves OIS.N(4971) of row 0 into OIS.N(5258) of table OIS.N(5304).
        /// </summary>
        private void CarryForwardOpeningBalance(PSD source) {
            try {
                DataTable table = source.WS(OIS.N(5304));
                if (table != null) {
                    if (table.Rows.Count != 0) {
                        DataRow row = table.Rows[0];
                        if (table.Columns[OIS.N(4971)] != null) {
                            SetValue(OIS.N(5304), OIS.N(5258), row[OIS.N(4971)]);
                        }
                    }
                }
            } catch (Exception) {
            }
        }

        /// <summary>
        /// Each of three source columns goes to a differently named target column of OIS.N(31146),
        /// each guarded on its own, so an absent source column skips only its own pair.
        /// </summary>
        private void CarryForwardRenamedFields(PSD source) {
            try {
                DataTable table = source.WS(OIS.N(31146));
                if (table != null) {
                    if (table.Rows.Count != 0) {
                        DataRow row = table.Rows[0];
                        if (table.Columns[OIS.N(419543)] != null) {
                            SetValue(OIS.N(31146), OIS.N(419550), row[OIS.N(419543)]);
                        }
                        if (table.Columns[OIS.N(419559)] != null) {
                            SetValue(OIS.N(31146), OIS.N(419566), row[OIS.N(419559)]);
                        }
                        if (table.Columns[OIS.N(419575)] != null) {
                            SetValue(OIS.N(31146), OIS.N(419582), row[OIS.N(419575)]);
                        }
                    }
                }
            } catch (Exception) {
            }
        }

        /// <summary>
        /// Passes a VM value of OIS.N(5346) under another column of the same table name; no table
        /// or column check is made, and any exception from VM is caught here.
        /// </summary>
        private void CarryForwardComputedValue(PSD source) {
            try {
                SetValue(OIS.N(5346), OIS.N(15012), source.VM(OIS.N(5346), OIS.N(419591)));
            } catch (Exception) {
            }
        }

        /// <summary>
        /// The cell is passed only when OIS.N(419606) is not null; row.IsNull throws when that
        /// column is absent, and the catch then ends the method without a call.
        /// </summary>
        private void CarryForwardOptionalField(PSD source) {
            try {
                DataTable table = source.WS(OIS.N(8122));
                if (table != null) {
                    if (table.Rows.Count != 0) {
                        DataRow row = table.Rows[0];
                        if (!row.IsNull(OIS.N(419606))) {
                            SetValue(OIS.N(8122), OIS.N(1959), row[OIS.N(419606)]);
                        }
                    }
                }
            } catch (Exception) {
            }
        }

        /// <summary>
        /// For each row, passes the difference between OIS.N(5038) and OIS.N(5051) when it is more
        /// than 1 and then the row's other non-null cells; a row whose difference is 1 or less, or
        /// where either value is null or not a number, gets no call. The target row is the number
        /// stored in OIS.N(5857), not the row's position.
        /// </summary>
        private void CarryForwardUnusedAmounts(PSD source) {
            try {
                // A null table throws at the Rows access below and the outer catch then returns
                // with nothing passed.
                DataTable table = source.WS(OIS.N(6557));
                for (int index = 0; index < table.Rows.Count; index++) {
                    DataRow row = table.Rows[index];
                    // The (int) cast unboxes, so OIS.N(5857) must hold an Int32; a DBNull or other
                    // type throws and the outer catch ends the whole loop, skipping later rows
                    // too.
                    int rowNumber = (int) row[OIS.N(5857)];
                    bool carried = false;
                    if (!row.IsNull(OIS.N(5038))) {
                        if (!row.IsNull(OIS.N(5051))) {
                            double limit = 0.0;
                            double used = 0.0;
                            // Both values go through ToString and double.TryParse with the current
                            // culture, so a cell that does not parse leaves carried false for this
                            // row.
                            if (double.TryParse(row[OIS.N(5038)].ToString(), out limit)) {
                                // The +1.0 means more than one unit must remain. Example: limit
                                // 500 and used 120 give 121 < 500, so OIS.N(419630) goes to
                                // OIS.N(419615) and 380 to OIS.N(5199); limit 100 and used 99.5
                                // give 100.5, not below 100, so the row is dropped.
                                if (double.TryParse(row[OIS.N(5051)].ToString(), out used) && ((used + 1.0) < limit)) {
                                    SetValue(OIS.N(6557), OIS.N(419615), rowNumber, OIS.N(419630));
                                    SetValue(OIS.N(6557), OIS.N(5199), rowNumber, limit - used);
                                    carried = true;
                                }
                            }
                        }
                    }
                    if (carried) {
                        try {
                            // Copies every non-null column except OIS.N(7862), OIS.N(5857) and
                            // names starting with OIS.N(8491), which includes OIS.N(5038) and
                            // OIS.N(5051) themselves; the inner catch ends only this row's copy
                            // and the loop goes on.
                            foreach (DataColumn column in table.Columns) {
                                if (!row.IsNull(column.ColumnName)) {
                                    if (!column.ColumnName.Equals(OIS.N(7862))) {
                                        if (!column.ColumnName.Equals(OIS.N(5857))) {
                                            if (!column.ColumnName.StartsWith(OIS.N(8491))) {
                                                SetValue(OIS.N(6557), column.ColumnName, rowNumber, row[column.ColumnName]);
                                            }
                                        }
                                    }
                                }
                            }
                        } catch (Exception) {
                        }
                    }
                }
            } catch (Exception) {
            }
        }

        /// <summary>
        /// Passes a main table and a detail table, keyed by the number in OIS.N(5857) of each row:
        /// main table OIS.N(176) under unchanged names, then detail table OIS.N(31250) with renamed
        /// columns. A main row whose OIS.N(407601) equals OIS.N(513) is left out, together with the
        /// detail row at the same position.
        /// </summary>
        private void CarryForwardFirstAssetList(PSD source) {
            try {
                // Columns copied from the main table under unchanged names; a null cell is
                // skipped.
                string[] columns = new string[] { OIS.N(419705), OIS.N(419722), OIS.N(409873), OIS.N(409825), OIS.N(409836), OIS.N(404200), OIS.N(404207), OIS.N(404214), OIS.N(5892), OIS.N(392863), OIS.N(419741), OIS.N(419756), OIS.N(419771), OIS.N(419782), OIS.N(419795), OIS.N(419808), OIS.N(419823), OIS.N(419838), OIS.N(419849), OIS.N(419862), OIS.N(419875), OIS.N(419890), OIS.N(419905), OIS.N(419916), OIS.N(419929), OIS.N(419942), OIS.N(419957), OIS.N(419972), OIS.N(419983), OIS.N(419996), OIS.N(409851), OIS.N(420009), OIS.N(392898), OIS.N(409864), OIS.N(420022), OIS.N(420035) };
                // sourceColumns and targetColumns are parallel: the k-th source name is passed
                // under the k-th target name. Both hold twelve names; the first six match and the
                // last six differ.
                string[] sourceColumns = new string[] { OIS.N(15390), OIS.N(15397), OIS.N(15404), OIS.N(15411), OIS.N(393110), OIS.N(23110), OIS.N(420048), OIS.N(420057), OIS.N(420066), OIS.N(420075), OIS.N(420084), OIS.N(420093) };
                string[] targetColumns = new string[] { OIS.N(15390), OIS.N(15397), OIS.N(15404), OIS.N(15411), OIS.N(393110), OIS.N(23110), OIS.N(23124), OIS.N(420102), OIS.N(420109), OIS.N(420116), OIS.N(420123), OIS.N(420130) };
                DataTable table = source.WS(OIS.N(176));
                // One flag per main-table position; rows with a null OIS.N(5857) keep the default
                // false. A null main table throws here and the catch ends the method with nothing
                // passed.
                bool[] skipped = new bool[table.Rows.Count];
                for (int index = 0; index < table.Rows.Count; index++) {
                    DataRow row = table.Rows[index];
                    if (!row.IsNull(OIS.N(5857))) {
                        if (!row.IsNull(OIS.N(407601))) {
                            // The boxed cell's Equals is true only when it holds a string equal to
                            // OIS.N(513), so a value of any other type never marks the row.
                            if (row[OIS.N(407601)].Equals(OIS.N(513))) {
                                skipped[index] = true;
                                continue;
                            }
                        }
                        skipped[index] = false;
                        // Convert.ToInt32 gives the target row, so two source rows carrying the
                        // same number both go to one target row, the later one passed last.
                        int rowNumber = Convert.ToInt32(row[OIS.N(5857)]);
                        foreach (string column in columns) {
                            if (!row.IsNull(column)) {
                                SetValue(OIS.N(176), column, rowNumber, row[column]);
                            }
                        }
                    }
                }
                // A null detail table throws at Rows and the catch ends the method after the main
                // table has already been passed.
                table = source.WS(OIS.N(31250));
                {
                    for (int index = 0; index < table.Rows.Count; index++) {
                        DataRow detail = table.Rows[index];
                        if (!detail.IsNull(OIS.N(5857))) {
                            // Detail rows are matched to main rows by position, not by
                            // OIS.N(5857): one is left out only when the main row at the same
                            // index was flagged, and detail rows beyond the main table's length
                            // are always passed. Example: three main rows with row 1 flagged and
                            // four detail rows pass detail rows 0, 2 and 3.
                            if (index >= skipped.Length || !skipped[index]) {
                                int rowNumber = Convert.ToInt32(detail[OIS.N(5857)]);
                                int target = 0;
                                foreach (string column in sourceColumns) {
                                    if (!detail.IsNull(column)) {
                                        SetValue(OIS.N(31250), targetColumns[target], rowNumber, detail[column]);
                                    }
                                    // target advances even for a null cell, so the pairing between
                                    // the two arrays never shifts.
                                    target++;
                                }
                            }
                        }
                    }
                }
            } catch (Exception) {
            }
        }

        /// <summary>
        /// Same scheme as CarryForwardFirstAssetList with main table OIS.N(146) and flag column
        /// OIS.N(403832); the one skipped array is applied by position to two detail tables,
        /// OIS.N(31209) with renamed columns and OIS.N(14800) with unchanged ones.
        /// </summary>
        private void CarryForwardSecondAssetList(PSD source) {
            try {
                string[] columns = new string[] { OIS.N(408729), OIS.N(400795), OIS.N(393747), OIS.N(408795), OIS.N(408697), OIS.N(408704), OIS.N(408711), OIS.N(400806), OIS.N(403906), OIS.N(408747), OIS.N(408740), OIS.N(420137), OIS.N(408812) };
                // Twenty parallel pairs; the first ten keep their names, and the pairs from
                // OIS.N(420048) through OIS.N(420093) go to the same target names as in
                // CarryForwardFirstAssetList.
                string[] sourceColumns = new string[] { OIS.N(15390), OIS.N(15397), OIS.N(15404), OIS.N(15411), OIS.N(393110), OIS.N(23110), OIS.N(420144), OIS.N(23117), OIS.N(420151), OIS.N(420158), OIS.N(420048), OIS.N(420057), OIS.N(420066), OIS.N(420075), OIS.N(420084), OIS.N(420093), OIS.N(420167), OIS.N(420176), OIS.N(420185), OIS.N(420194) };
                string[] targetColumns = new string[] { OIS.N(15390), OIS.N(15397), OIS.N(15404), OIS.N(15411), OIS.N(393110), OIS.N(23110), OIS.N(420144), OIS.N(23117), OIS.N(420151), OIS.N(420158), OIS.N(23124), OIS.N(420102), OIS.N(420109), OIS.N(420116), OIS.N(420123), OIS.N(420130), OIS.N(420205), OIS.N(23131), OIS.N(420212), OIS.N(420219) };
                // Copied from OIS.N(14800) under unchanged names.
                string[] detailColumns = new string[] { OIS.N(420228), OIS.N(420241), OIS.N(420256), OIS.N(419795), OIS.N(420267), OIS.N(420280), OIS.N(420295), OIS.N(419862), OIS.N(420306), OIS.N(420319), OIS.N(420334), OIS.N(419929) };
                DataTable table = source.WS(OIS.N(146));
                bool[] skipped = new bool[table.Rows.Count];
                for (int index = 0; index < table.Rows.Count; index++) {
                    DataRow row = table.Rows[index];
                    if (!row.IsNull(OIS.N(5857))) {
                        if (!row.IsNull(OIS.N(403832))) {
                            if (row[OIS.N(403832)].Equals(OIS.N(513))) {
                                skipped[index] = true;
                                continue;
                            }
                        }
                        skipped[index] = false;
                        int rowNumber = Convert.ToInt32(row[OIS.N(5857)]);
                        // This inner try lets a failure while copying one main row move on to the
                        // next row instead of ending the method.
                        try {
                            foreach (string column in columns) {
                                if (!row.IsNull(column)) {
                                    SetValue(OIS.N(146), column, rowNumber, row[column]);
                                }
                            }
                        } catch (Exception) {
                        }
                    }
                }
                table = source.WS(OIS.N(31209));
                {
                    for (int index = 0; index < table.Rows.Count; index++) {
                        DataRow detail = table.Rows[index];
                        if (!detail.IsNull(OIS.N(5857))) {
                            if (index >= skipped.Length || !skipped[index]) {
                                int rowNumber = Convert.ToInt32(detail[OIS.N(5857)]);
                                int target = 0;
                                foreach (string column in sourceColumns) {
                                    if (!detail.IsNull(column)) {
                                        SetValue(OIS.N(31209), targetColumns[target], rowNumber, detail[column]);
                                    }
                                    target++;
                                }
                            }
                        }
                    }
                    // OIS.N(14800) uses the flags built from OIS.N(146), again matched by
                    // position.
                    table = source.WS(OIS.N(14800));
                    {
                        for (int index = 0; index < table.Rows.Count; index++) {
                            DataRow detail = table.Rows[index];
                            if (!detail.IsNull(OIS.N(5857))) {
                                if (index >= skipped.Length || !skipped[index]) {
                                    int rowNumber = Convert.ToInt32(detail[OIS.N(5857)]);
                                    try {
                                        foreach (string column in detailColumns) {
                                            if (!detail.IsNull(column)) {
                                                SetValue(OIS.N(14800), column, rowNumber, detail[column]);
                                            }
                                        }
                                        // One further rename: OIS.N(420345) is passed as
                                        // OIS.N(420358), the same target name
                                        // CarryForwardThirdAssetList uses for table OIS.N(1300).
                                        if (!detail.IsNull(OIS.N(420345))) {
                                            SetValue(OIS.N(14800), OIS.N(420358), rowNumber, detail[OIS.N(420345)]);
                                        }
                                    } catch (Exception) {
                                    }
                                }
                            }
                        }
                    }
                }
            } catch (Exception) {
            }
        }

        /// <summary>
        /// Same scheme with main table OIS.N(161), tested on the same flag column OIS.N(407601) as
        /// CarryForwardFirstAssetList, followed by detail table OIS.N(1300), which passes one
        /// renamed column, and OIS.N(31179), which uses twelve parallel pairs.
        /// </summary>
        private void CarryForwardThirdAssetList(PSD source) {
            try {
                string[] columns = new string[] { OIS.N(22664), OIS.N(407627), OIS.N(420373), OIS.N(407720), OIS.N(407709), OIS.N(407644), OIS.N(420373), OIS.N(420388), OIS.N(420405), OIS.N(407683), OIS.N(420422), OIS.N(407694), OIS.N(407612), OIS.N(420441), OIS.N(420458), OIS.N(407660), OIS.N(404200), OIS.N(404207), OIS.N(404214), OIS.N(407757) };
                string[] sourceColumns = new string[] { OIS.N(420475), OIS.N(420482), OIS.N(420489), OIS.N(420496), OIS.N(420503), OIS.N(420510), OIS.N(420517), OIS.N(420526), OIS.N(420535), OIS.N(420544), OIS.N(420553), OIS.N(420562) };
                // The first six names match their sources; the last six are renamed.
                string[] targetColumns = new string[] { OIS.N(420475), OIS.N(420482), OIS.N(420489), OIS.N(420496), OIS.N(420503), OIS.N(420510), OIS.N(420571), OIS.N(420578), OIS.N(420585), OIS.N(420592), OIS.N(420599), OIS.N(420606) };
                DataTable table = source.WS(OIS.N(161));
                bool[] skipped = new bool[table.Rows.Count];
                for (int index = 0; index < table.Rows.Count; index++) {
                    DataRow row = table.Rows[index];
                    if (!row.IsNull(OIS.N(5857))) {
                        if (!row.IsNull(OIS.N(407601))) {
                            if (row[OIS.N(407601)].Equals(OIS.N(513))) {
                                skipped[index] = true;
                                continue;
                            }
                        }
                        skipped[index] = false;
                        int rowNumber = Convert.ToInt32(row[OIS.N(5857)]);
                        foreach (string column in columns) {
                            if (!row.IsNull(column)) {
                                SetValue(OIS.N(161), column, rowNumber, row[column]);
                            }
                        }
                    }
                }
                // Both detail tables here reuse the flags of OIS.N(161) by position.
                table = source.WS(OIS.N(1300));
                {
                    for (int index = 0; index < table.Rows.Count; index++) {
                        DataRow detail = table.Rows[index];
                        if (!detail.IsNull(OIS.N(5857))) {
                            if (index >= skipped.Length || !skipped[index]) {
                                int rowNumber = Convert.ToInt32(detail[OIS.N(5857)]);
                                // Only the OIS.N(420613) cell is read from OIS.N(1300), passed
                                // under OIS.N(420358).
                                if (!detail.IsNull(OIS.N(420613))) {
                                    SetValue(OIS.N(1300), OIS.N(420358), rowNumber, detail[OIS.N(420613)]);
                                }
                            }
                        }
                    }
                    table = source.WS(OIS.N(31179));
                    {
                        for (int index = 0; index < table.Rows.Count; index++) {
                            DataRow detail = table.Rows[index];
                            if (!detail.IsNull(OIS.N(5857))) {
                                if (index >= skipped.Length || !skipped[index]) {
                                    int rowNumber = Convert.ToInt32(detail[OIS.N(5857)]);
                                    int target = 0;
                                    foreach (string column in sourceColumns) {
                                        if (!detail.IsNull(column)) {
                                            SetValue(OIS.N(31179), targetColumns[target], rowNumber, detail[column]);
                                        }
                                        target++;
                                    }
                                }
                            }
                        }
                    }
                }
            } catch (Exception) {
            }
        }

        /// <summary>
        /// Called only when engine.ZN equals OIS.N(692); two single-row tables each give one cell
        /// under OIS.N(5258) of their own table name, OIS.N(4011) from OIS.N(30390) and OIS.N(4971)
        /// from OIS.N(30405).
        /// </summary>
        private void CarryForwardProvincialFormA(PSD source) {
            try {
                DataTable table = source.WS(OIS.N(30390));
                if (table != null) {
                    if (table.Rows.Count != 0) {
                        DataRow row = table.Rows[0];
                        if (table.Columns[OIS.N(4011)] != null) {
                            SetValue(OIS.N(30390), OIS.N(5258), row[OIS.N(4011)]);
                        }
                    }
                }
                // The second table is read even when the first was null or empty.
                table = source.WS(OIS.N(30405));
                if (table != null) {
                    if (table.Rows.Count != 0) {
                        DataRow secondRow = table.Rows[0];
                        if (table.Columns[OIS.N(4971)] != null) {
                            SetValue(OIS.N(30405), OIS.N(5258), secondRow[OIS.N(4971)]);
                        }
                    }
                }
            } catch (Exception) {
            }
        }

        /// <summary>
        /// Called only for OIS.N(922); moves OIS.N(5012) to OIS.N(5545) of OIS.N(31157).
        /// </summary>
        private void CarryForwardProvincialFormB(PSD source) {
            try {
                DataTable table = source.WS(OIS.N(31157));
                if (table != null) {
                    if (table.Rows.Count != 0) {
                        DataRow row = table.Rows[0];
                        if (table.Columns[OIS.N(5012)] != null) {
                            SetValue(OIS.N(31157), OIS.N(5545), row[OIS.N(5012)]);
                        }
                    }
                }
            } catch (Exception) {
            }
        }

        /// <summary>
        /// Called only for OIS.N(5572); moves OIS.N(5221) to OIS.N(5467) of OIS.N(30489).
        /// </summary>
        private void CarryForwardProvincialFormC(PSD source) {
            try {
                DataTable table = source.WS(OIS.N(30489));
                if (table != null) {
                    if (table.Rows.Count != 0) {
                        DataRow row = table.Rows[0];
                        if (table.Columns[OIS.N(5221)] != null) {
                            SetValue(OIS.N(30489), OIS.N(5467), row[OIS.N(5221)]);
                        }
                    }
                }
            } catch (Exception) {
            }
        }

        /// <summary>
        /// Called only for OIS.N(984); moves OIS.N(4971) to OIS.N(5467) of OIS.N(30541).
        /// </summary>
        private void CarryForwardProvincialFormD(PSD source) {
            try {
                DataTable table = source.WS(OIS.N(30541));
                if (table != null) {
                    if (table.Rows.Count != 0) {
                        DataRow row = table.Rows[0];
                        if (table.Columns[OIS.N(4971)] != null) {
                            SetValue(OIS.N(30541), OIS.N(5467), row[OIS.N(4971)]);
                        }
                    }
                }
            } catch (Exception) {
            }
        }

        /// <summary>
        /// Called only for OIS.N(7136); moves OIS.N(3998) to OIS.N(5467) of OIS.N(30593).
        /// </summary>
        private void CarryForwardProvincialFormE(PSD source) {
            try {
                DataTable table = source.WS(OIS.N(30593));
                if (table != null) {
                    if (table.Rows.Count != 0) {
                        DataRow row = table.Rows[0];
                        if (table.Columns[OIS.N(3998)] != null) {
                            SetValue(OIS.N(30593), OIS.N(5467), row[OIS.N(3998)]);
                        }
                    }
                }
            } catch (Exception) {
            }
        }

        /// <summary>
        /// Called only for OIS.N(1256). Sets fields directly on row 0 of several typed tables of
        /// engine.KE, then fills the OIS.N(31298) history with the same row 0 plus shifted rows
        /// pattern E uses for its profile tables.
        /// </summary>
        private void CarryForwardQuebec(PSD source) {
            try {
                // The as cast yields null when engine.KE is not a TaxQCDataRep; the next line then
                // throws and the catch ends the method with nothing set. Each typed table must
                // also have a row 0.
                TaxQCDataRep report = engine.KE as TaxQCDataRep;
                ((TaxQCDataRep.TTN) report.TP_D.Rows[0]).D = source.CK(OIS.N(14922), OIS.N(420630));
                ((TaxQCDataRep.FHN) report.TP59.Rows[0]).VN = source.VM(OIS.N(21671), OIS.N(24893));
                ((TaxQCDataRep.MAN) report.TP_M.Rows[0]).N = source.VM(OIS.N(22420), OIS.N(29701));
                ((TaxQCDataRep.WAN) report.TP_T.Rows[0]).N = source.VM(OIS.N(22506), OIS.N(5269));
                // Same call with the same arguments as the one in E.
                engine.DM(OIS.N(3321), OIS.N(419312), source.VM(OIS.N(22411), OIS.N(24257)));
                TaxQCDataRep.VAN balances = (TaxQCDataRep.VAN) report.TP1029_BF.Rows[0];
                // A is three VM amounts of OIS.N(14922) minus the RK amount, floored at zero.
                // Example: 400 + 250 + 100 - 900 = -150, stored as 0.
                balances.A = (source.VM(OIS.N(14922), OIS.N(420637)) + source.VM(OIS.N(14922), OIS.N(8076))) + source.VM(OIS.N(14922), OIS.N(25589)) - source.RK(source.TS.RL1, OIS.N(17056));
                if (balances.A < 0.0) {
                    balances.A = 0.0;
                }
                balances.W = source.VM(OIS.N(24719), OIS.N(5467));
                // O subtracts a VM value of another table and is floored at zero like A; W and P
                // are stored as they are, with no floor.
                balances.O = source.VM(OIS.N(24719), OIS.N(420652)) - source.VM(OIS.N(420667), OIS.N(15141));
                if (balances.O < 0.0) {
                    balances.O = 0.0;
                }
                balances.P = source.VM(OIS.N(24719), OIS.N(5095));
                // B is floored at zero; PI below is not.
                balances.B = source.VM(OIS.N(14946), OIS.N(14909));
                if (balances.B < 0.0) {
                    balances.B = 0.0;
                }
                balances.PI = source.VM(OIS.N(14922), OIS.N(420684));
                // Row 0 gets DCS.E - 1 in OIS.N(419331) and the OIS.N(14922) values; columns come
                // from report.TP_D_Y1, skipping OIS.N(7862) and OIS.N(5857).
                int yearIndex = 0;
                engine.DM(OIS.N(31298), OIS.N(419331), yearIndex, (DCS.E - 1));
                foreach (DataColumn column in report.TP_D_Y1.Columns) {
                    if (!column.ColumnName.Equals(OIS.N(7862))) {
                        if (!column.ColumnName.Equals(OIS.N(5857))) {
                            engine.DM(OIS.N(31298), column.ColumnName, yearIndex, source.VM(OIS.N(14922), column.ColumnName));
                        }
                    }
                }
                // The loop bound is source.ZM(OIS.N(31298)); source row i is passed as row i + 1,
                // so two source rows fill rows 1 and 2. These DM calls are direct, but the
                // method's catch still covers them.
                for (int index = 0; index < source.ZM(OIS.N(31298)); index++) {
                    foreach (DataColumn column in report.TP_D_Y1.Columns) {
                        if (!column.ColumnName.Equals(OIS.N(7862))) {
                            if (!column.ColumnName.Equals(OIS.N(5857))) {
                                engine.DM(OIS.N(31298), column.ColumnName, index + 1, source.VM(OIS.N(31298), column.ColumnName, index));
                            }
                        }
                    }
                }
            } catch (Exception) {
            }
        }
    }
}
