/*
 * Moves prior-year values from a VAGB source into an OBB target. Source tables are read through KD
 * and NE, and each value is handed to the target's AE call. FYC keeps one target for its lifetime,
 * and B is the only public entry point. B copies the TPAC0 header row, then calls the private Copy
 * methods in a fixed order, then one region method picked by target.NC, and finally fills three
 * history rows. Nearly every write goes through the SetValue wrappers, which discard exceptions,
 * and each Copy method has its own catch, so a failed field or section is skipped silently. The
 * history-row writes in B and the conversion into target.DB are not wrapped, so their errors do
 * reach the caller.
 */
namespace A
{
    using System;
    using System.Data;

    using ZenleRex.TaxEngine;

    /// <summary>
    /// Copies prior-year return data from a VAGB source into the OBB target. One instance serves
    /// one target; B runs the whole carry-over.
    /// </summary>
    public sealed class FYC
    {
        /// <summary>
        /// Set once by the constructor and read by every method, so every write in a carry-over
        /// goes to this one object. Nothing in the class reassigns it after construction.
        /// </summary>
        private OBB target;

        /// <summary>
        /// The argument is stored as given with no null check. With a null target, B throws at
        /// target.DB when the source has TPAC0_F005, and SetValue calls fail silently because their
        /// exceptions are swallowed.
        /// </summary>
        public FYC(OBB target)
        {
            this.target = target;
        }

        /// <summary>
        /// Runs the whole carry-over. The order is the top-level TPAC0 fields, then the general
        /// sections, then the region-specific section chosen by target.NC, then the three history
        /// years. Unlike the Copy methods, this body has no try/catch, so an exception here ends
        /// the remaining steps.
        /// </summary>
        public void B(VAGB source)
        {
            // This table is not null-checked, unlike the others. A missing table or one with no
            // rows throws here before anything is copied.
            DataTable dt = source.KD("TPAC0");
            // Only the first TPAC0 row is read and any further rows are ignored. Every header
            // field below is written to target row index 0 through the indexed SetValue overload.
            DataRow row = dt.Rows[0];

            // Each field is copied only when the source schema has the column, so sources with
            // fewer columns still load. Fields absent from the source keep their current target
            // values.
            if (dt.Columns["TPAC0_F005"] != null)
            {
                // The conversion is not wrapped and is not null-checked. A DBNull or non-numeric
                // value here throws and aborts all of B.
                this.target.DB = Convert.ToInt32(row["TPAC0_F005"]);
                // The same cell is used twice: once converted into target.DB and once passed
                // unchanged to SetValue for TPAC0 row 0. Example: a cell holding 7 sets DB to 7
                // and passes the boxed 7 to AE.
                this.SetValue("TPAC0", "TPAC0_F005", 0, row["TPAC0_F005"]);
            }
            // This field and the ones through F082 are copied whenever the column exists, DBNull
            // included. If AE rejects a DBNull, SetValue swallows the error and the field stays as
            // it was.
            if (dt.Columns["TPAC0_F008"] != null)
            {
                this.SetValue("TPAC0", "TPAC0_F008", 0, row["TPAC0_F008"]);
            }
            if (dt.Columns["TPAC0_F012"] != null)
            {
                this.SetValue("TPAC0", "TPAC0_F012", 0, row["TPAC0_F012"]);
            }
            if (dt.Columns["TPAC0_F038"] != null)
            {
                this.SetValue("TPAC0", "TPAC0_F038", 0, row["TPAC0_F038"]);
            }
            if (dt.Columns["TPAC0_F054"] != null)
            {
                this.SetValue("TPAC0", "TPAC0_F054", 0, row["TPAC0_F054"]);
            }
            if (dt.Columns["TPAC0_F067"] != null)
            {
                this.SetValue("TPAC0", "TPAC0_F067", 0, row["TPAC0_F067"]);
            }
            if (dt.Columns["TPAC0_F082"] != null)
            {
                this.SetValue("TPAC0", "TPAC0_F082", 0, row["TPAC0_F082"]);
            }
            // From here on, some fields also skip DBNull. For those, a null source keeps the
            // target's existing value instead of overwriting it with DBNull. The unguarded fields
            // pass DBNull through to AE.
            if (dt.Columns["TPAC0_F338"] != null)
            {
                // The column check has to come first. IsNull with a name that is not in the table
                // throws ArgumentException, and B has no catch for it.
                if (!row.IsNull("TPAC0_F338"))
                {
                    this.SetValue("TPAC0", "TPAC0_F338", 0, row["TPAC0_F338"]);
                }
            }
            if (dt.Columns["TPAC0_F339"] != null)
            {
                if (!row.IsNull("TPAC0_F339"))
                {
                    this.SetValue("TPAC0", "TPAC0_F339", 0, row["TPAC0_F339"]);
                }
            }
            if (dt.Columns["TPAC0_F342"] != null)
            {
                if (!row.IsNull("TPAC0_F342"))
                {
                    this.SetValue("TPAC0", "TPAC0_F342", 0, row["TPAC0_F342"]);
                }
            }
            if (dt.Columns["TPAC0_F493"] != null)
            {
                if (!row.IsNull("TPAC0_F493"))
                {
                    this.SetValue("TPAC0", "TPAC0_F493", 0, row["TPAC0_F493"]);
                }
            }
            if (dt.Columns["TPAC0_F495"] != null)
            {
                if (!row.IsNull("TPAC0_F495"))
                {
                    this.SetValue("TPAC0", "TPAC0_F495", 0, row["TPAC0_F495"]);
                }
            }
            if (dt.Columns["TPAC0_F1722"] != null)
            {
                if (!row.IsNull("TPAC0_F1722"))
                {
                    this.SetValue("TPAC0", "TPAC0_F1722", 0, row["TPAC0_F1722"]);
                }
            }
            if (dt.Columns["TPAC0_F1817"] != null)
            {
                if (!row.IsNull("TPAC0_F1817"))
                {
                    this.SetValue("TPAC0", "TPAC0_F1817", 0, row["TPAC0_F1817"]);
                }
            }
            // From F2003 onward the fields are unguarded again. The one exception is F69914
            // further down, which skips DBNull once more.
            if (dt.Columns["TPAC0_F2003"] != null)
            {
                this.SetValue("TPAC0", "TPAC0_F2003", 0, row["TPAC0_F2003"]);
            }
            if (dt.Columns["TPAC0_F2018"] != null)
            {
                this.SetValue("TPAC0", "TPAC0_F2018", 0, row["TPAC0_F2018"]);
            }
            if (dt.Columns["TPAC0_F63036"] != null)
            {
                this.SetValue("TPAC0", "TPAC0_F63036", 0, row["TPAC0_F63036"]);
            }
            if (dt.Columns["TPAC0_F63037"] != null)
            {
                this.SetValue("TPAC0", "TPAC0_F63037", 0, row["TPAC0_F63037"]);
            }
            if (dt.Columns["TPAC0_F92202"] != null)
            {
                this.SetValue("TPAC0", "TPAC0_F92202", 0, row["TPAC0_F92202"]);
            }
            if (dt.Columns["TPAC0_F69845"] != null)
            {
                this.SetValue("TPAC0", "TPAC0_F69845", 0, row["TPAC0_F69845"]);
            }
            // F67 and F067 are different column names, so both are looked up and copied
            // separately.
            if (dt.Columns["TPAC0_F67"] != null)
            {
                this.SetValue("TPAC0", "TPAC0_F67", 0, row["TPAC0_F67"]);
            }
            if (dt.Columns["TPAC0_F69980"] != null)
            {
                this.SetValue("TPAC0", "TPAC0_F69980", 0, row["TPAC0_F69980"]);
            }
            if (dt.Columns["TPAC0_F69909"] != null)
            {
                this.SetValue("TPAC0", "TPAC0_F69909", 0, row["TPAC0_F69909"]);
            }
            // F69914 is the only field after F1817 that keeps the DBNull guard, so a null cell
            // here leaves the target's value in place.
            if (dt.Columns["TPAC0_F69914"] != null)
            {
                if (!row.IsNull("TPAC0_F69914"))
                {
                    this.SetValue("TPAC0", "TPAC0_F69914", 0, row["TPAC0_F69914"]);
                }
            }
            // These last three header fields are unguarded. After them B touches no more TPAC0
            // header values.
            if (dt.Columns["TPAC0_F049270"] != null)
            {
                this.SetValue("TPAC0", "TPAC0_F049270", 0, row["TPAC0_F049270"]);
            }
            if (dt.Columns["TPAC0_F00334"] != null)
            {
                this.SetValue("TPAC0", "TPAC0_F00334", 0, row["TPAC0_F00334"]);
            }
            if (dt.Columns["TPAC0_F049289"] != null)
            {
                this.SetValue("TPAC0", "TPAC0_F049289", 0, row["TPAC0_F049289"]);
            }
            // These section copies each catch their own exceptions, so one failing section does
            // not stop the later ones.
            this.CopyVA00(source);
            // Each call below passes its own target table names to SetValue or AE, and no two
            // sections use the same table. So no section overwrites a cell that another section
            // wrote.
            this.CopyPra0(source);
            this.CopyPra1(source);
            this.CopyIESt(source);
            this.CopyVA01(source);
            this.CopyInfo(source);
            this.CopyEstimates(source);
            this.CopyVA01A(source);
            this.CopyPAPAC0F2(source);
            this.CopyPAPAC0F3(source);
            this.CopyPAPAC0F4(source);
            this.CopyPAPAC0F1(source);
            this.CopySch2(source);

            // end general things
            switch (this.target.NC)
            {
                // NC is compared as an exact string. Any value other than 222 to 227, including a
                // null NC, goes to default, and then no region section is copied.
                case "222":
                    this.CopyRegion222(source);
                    break;

                case "223":
                    this.CopyRegion223(source);
                    break;

                case "224":
                    this.CopyRegion224(source);
                    break;

                case "225":
                    this.CopyRegion225(source);
                    break;

                case "226":
                    this.CopyRegion226(source);
                    break;

                case "227":
                    {
                        this.CopyRegion227(source);
                        break;
                    }
                default:
                    break;
            }
            // History row 0 gets tax year 2010, filled from the *_Cur source tables. Every target
            // column is copied here, including TPAC0_F005 and TPAC0_F025966, which rows 1 and 2
            // skip.
            int year = 0;
            // This call is not wrapped in SetValue, so its exceptions propagate out of B.
            this.target.AE("PrimaryFederal", "TaxYear", year, 2010); 
            // If TaxYear is one of the target's PrimaryFederal columns, this loop reaches it too.
            // It then passes NE's TaxYear value from PrimaryFederal_Cur, which replaces the 2010
            // just set.
            foreach (DataColumn col2 in this.target.KD.PrimaryFederal.Columns)
            {
                // The loop walks the target's columns, not the source's. Each column name is
                // looked up in the source table with NE.
                this.target.AE("PrimaryFederal", col2.ColumnName, year, source.NE("PrimaryFederal_Cur", col2.ColumnName));
            }
            // Only PrimaryFederal gets an explicit TaxYear. State1, OnLine94Table and SE rows at
            // the same index get only what NE returns for their columns.
            foreach (DataColumn col3 in this.target.KD.State1.Columns)
            {
                this.target.AE("State1", col3.ColumnName, year, source.NE("State1_Cur", col3.ColumnName));
            }
            foreach (DataColumn col4 in this.target.KD.OnLine94Table.Columns)
            {
                this.target.AE("OnLine94Table", col4.ColumnName, year, source.NE("OnLine94Table_Cur", col4.ColumnName));
            }
            // NE's result goes straight to AE with no wrapper in all four loops. An exception from
            // either call stops B here and leaves the later history rows unwritten.
            foreach (DataColumn col5 in this.target.KD.SE.Columns)
            {
                this.target.AE("SE", col5.ColumnName, year, source.NE("SE_Cur", col5.ColumnName));
            }

            // History row 1 gets tax year 2009, taken from the unsuffixed source tables.
            year = 1;
            // The TaxYear caveat from row 0 applies here too. If a TaxYear column exists in the
            // target, the loop below fills it from PrimaryFederal's own TaxYear and 2009 is
            // replaced.
            this.target.AE("PrimaryFederal", "TaxYear", year, 2009);
            // The two exclusions are exact, case-sensitive string comparisons. Every other target
            // column, TaxYear included, is passed to NE with the unsuffixed table name.
            foreach (DataColumn col6 in this.target.KD.PrimaryFederal.Columns)
            {
                // TPAC0_F005 and TPAC0_F025966 are never copied into history rows 1 and 2.
                if (!col6.ColumnName.Equals("TPAC0_F005"))
                {
                    if (!col6.ColumnName.Equals("TPAC0_F025966"))
                    {
                        this.target.AE("PrimaryFederal", col6.ColumnName, year, source.NE("PrimaryFederal", col6.ColumnName));
                    }
                }
            }
            // Column names come from the target schema, so a column the source table lacks is
            // still passed to NE. Whatever NE returns then goes to AE.
            foreach (DataColumn col7 in this.target.KD.State1.Columns)
            {
                if (!col7.ColumnName.Equals("TPAC0_F005"))
                {
                    if (!col7.ColumnName.Equals("TPAC0_F025966"))
                    {
                        this.target.AE("State1", col7.ColumnName, year, source.NE("State1", col7.ColumnName));
                    }
                }
            }
            foreach (DataColumn col8 in this.target.KD.OnLine94Table.Columns)
            {
                if (!col8.ColumnName.Equals("TPAC0_F005"))
                {
                    if (!col8.ColumnName.Equals("TPAC0_F025966"))
                    {
                        this.target.AE("OnLine94Table", col8.ColumnName, year, source.NE("OnLine94Table", col8.ColumnName));
                    }
                }
            }
            foreach (DataColumn col9 in this.target.KD.SE.Columns)
            {
                if (!col9.ColumnName.Equals("TPAC0_F005"))
                {
                    if (!col9.ColumnName.Equals("TPAC0_F025966"))
                    {
                        this.target.AE("SE", col9.ColumnName, year, source.NE("SE", col9.ColumnName));
                    }
                }
            }


            // History row 2 gets tax year 2008, taken from the *_Prev source tables.
            year = 2;
            // Row 2 mirrors row 1 but reads the _Prev tables. The exclusions match row 1, so
            // changing one block's exclusions without the other makes the two years fill different
            // columns.
            this.target.AE("PrimaryFederal", "TaxYear", year, 2008);
            foreach (DataColumn col10 in this.target.KD.PrimaryFederal.Columns)
            {
                if (!col10.ColumnName.Equals("TPAC0_F005"))
                {
                    if (!col10.ColumnName.Equals("TPAC0_F025966"))
                    {
                        this.target.AE("PrimaryFederal", col10.ColumnName, year, source.NE("PrimaryFederal_Prev", col10.ColumnName));
                    }
                }
            }
            foreach (DataColumn col11 in this.target.KD.State1.Columns)
            {
                if (!col11.ColumnName.Equals("TPAC0_F005"))
                {
                    if (!col11.ColumnName.Equals("TPAC0_F025966"))
                    {
                        this.target.AE("State1", col11.ColumnName, year, source.NE("State1_Prev", col11.ColumnName));
                    }
                }
            }
            foreach (DataColumn col12 in this.target.KD.OnLine94Table.Columns)
            {
                if (!col12.ColumnName.Equals("TPAC0_F005"))
                {
                    if (!col12.ColumnName.Equals("TPAC0_F025966"))
                    {
                        this.target.AE("OnLine94Table", col12.ColumnName, year, source.NE("OnLine94Table_Prev", col12.ColumnName));
                    }
                }
            }
            foreach (DataColumn col13 in this.target.KD.SE.Columns)
            {
                if (!col13.ColumnName.Equals("TPAC0_F005"))
                {
                    if (!col13.ColumnName.Equals("TPAC0_F025966"))
                    {
                        this.target.AE("SE", col13.ColumnName, year, source.NE("SE_Prev", col13.ColumnName));
                    }
                }
            }
        }

        /// <summary>
        /// Wraps AE so that a failure on one field is swallowed and the copying goes on. A column
        /// missing in the target, or a value that does not convert, leaves that field unset with no
        /// error reported.
        /// </summary>
        private void SetValue(string table, string column, int index, object value)
        {
            try
            {
                // Catching Exception covers every error AE raises, so callers cannot tell a
                // written field from a skipped one. Nothing is logged or returned.
                this.target.AE(table, column, index, value);
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Same swallowing wrapper as above for the AE overload that takes no row index.
        /// </summary>
        private void SetValue(string table, string column, object value)
        {
            try
            {
                // Used by the single-row sections, which pass no row index. Which row this AE
                // overload writes is decided inside AE.
                this.target.AE(table, column, value);
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Copies the estimate tables, and several of them are copied as sums. A null or empty
        /// TPAC0_ESt skips the whole method, including the TPAC0_M parts. Any conversion failure
        /// abandons the rest through the outer catch.
        /// </summary>
        private void CopyEstimates(VAGB dynamicClass)
        {
            try
            {
                // num is a scratch accumulator reused for three sums: F1372, F2320 and F072554. It
                // is reset to 0.0 or reassigned before each one, so nothing leaks from one sum
                // into the next.
                double num = 0.0;
                DataTable dt = dynamicClass.KD("TPAC0_ESt");
                if ((dt == null) || (dt.Rows.Count == 0))
                {
                    return;
                }
                // Only row 0 of TPAC0_ESt is used. The plain copies below pass DBNull cells to AE
                // unchanged.
                DataRow row = dt.Rows[0];
                if (dt.Columns["TPAC0_F1346"] != null)
                {
                    SetValue("TPAC0_ESt", "TPAC0_F1346", row["TPAC0_F1346"]);
                }
                if (dt.Columns["TPAC0_F578"] != null)
                {
                    SetValue("TPAC0_ESt", "TPAC0_F578", row["TPAC0_F578"]);
                }
                if (dt.Columns["TPAC0_F565"] != null)
                {
                    SetValue("TPAC0_ESt", "TPAC0_F565", row["TPAC0_F565"]);
                }
                if (dt.Columns["TPAC0_F2176"] != null)
                {
                    SetValue("TPAC0_ESt", "TPAC0_F2176", row["TPAC0_F2176"]);
                }
                if (dt.Columns["TPAC0_F1415"] != null)
                {
                    SetValue("TPAC0_ESt", "TPAC0_F1415", row["TPAC0_F1415"]);
                }
                if (dt.Columns["TPAC0_F608"] != null)
                {
                    SetValue("TPAC0_ESt", "TPAC0_F608", row["TPAC0_F608"]);
                }
                if (dt.Columns["TPAC0_F2243"] != null)
                {
                    SetValue("TPAC0_ESt", "TPAC0_F2243", row["TPAC0_F2243"]);
                }
                // The test is on the F962 column, but the sum is written to F1372. F862 is added
                // only when F962 exists. Example: F962 = 100 and F862 = 50 gives F1372 = 150. If
                // the F862 column is absent, IsNull throws and the rest of the method is skipped.
                if (dt.Columns["TPAC0_F962"] != null)
                {
                    num = 0.0;
                    if (!row.IsNull("TPAC0_F962"))
                    {
                        num += Convert.ToDouble(row["TPAC0_F962"]);
                    }
                    if (!row.IsNull("TPAC0_F862"))
                    {
                        num += Convert.ToDouble(row["TPAC0_F862"]);
                    }
                    // F1372 is written as 0.0 when both cells are null. It is not written at all
                    // when the F962 column is missing.
                    SetValue("TPAC0_ESt", "TPAC0_F1372", num);
                }
                if (dt.Columns["TPAC0_F1389"] != null)
                {
                    SetValue("TPAC0_ESt", "TPAC0_F1389", row["TPAC0_F1389"]);
                }
                // F1303 becomes the sum of TPAC0_F1_ESt.F059991 and the estimate's own F1303.
                // Example: 200 + 300 = 500. It is written even when both are absent, as 0.
                double num2 = 0.0;
                // dt3 is reused for three source tables in turn, and each use checks for null and
                // zero rows again before reading Rows[0].
                DataTable dt3 = dynamicClass.KD("TPAC0_F1_ESt");
                if (dt3 != null)
                {
                    if (dt3.Rows.Count != 0)
                    {
                        DataRow row3 = dt3.Rows[0];
                        if (dt3.Columns["TPAC0_F1_F059991"] != null)
                        {
                            // Unlike F1303 below, this read has no IsNull check. A DBNull here
                            // throws, and the outer catch abandons everything after it, including
                            // all TPAC0_M copies.
                            num2 = Convert.ToDouble(row3["TPAC0_F1_F059991"]);
                        }
                    }
                }
                // The && short-circuits, so IsNull runs only once the column is known to exist.
                if (dt.Columns["TPAC0_F1303"] != null && !row.IsNull("TPAC0_F1303"))
                {
                    num2 += Convert.ToDouble(row["TPAC0_F1303"]);
                }
                SetValue("TPAC0_ESt", "TPAC0_F1303", num2);
                double num3 = 0.0;
                num = 0.0;
                // num3 and num5 come from the interest/capital table. num3 is added to F2320 and
                // to F072554, and num5 is added to F070295.
                double num5 = 0.0;
                dt3 = dynamicClass.KD("TPAC0_F_Intrest_Capital");
                if (dt3 != null)
                {
                    if (dt3.Rows.Count != 0)
                    {
                        DataRow row4 = dt3.Rows[0];
                        if (dt3.Columns["TPAC0_F_F013363"] != null)
                        {
                            // num3 starts at 0.0, so a missing interest table or column adds
                            // nothing to either F2320 or F072554.
                            num3 = Convert.ToDouble(row4["TPAC0_F_F013363"]);
                        }
                        if (dt3.Columns["TPAC0_F_F053074"] != null)
                        {
                            num5 = Convert.ToDouble(row4["TPAC0_F_F053074"]);
                        }
                    }
                }
                if (dt.Columns["TPAC0_F2320"] != null && !row.IsNull("TPAC0_F2320"))
                {
                    // When F2320 is missing or null, num keeps the 0.0 set above, and F2320 is
                    // written as the interest amount alone. Example: no F2320 and interest 250
                    // writes 250.
                    num = Convert.ToDouble(row["TPAC0_F2320"]);
                }
                num += num3;
                // F2320 = the estimate's F2320 + interest F013363. Example: 1000 + 250 = 1250.
                SetValue("TPAC0_ESt", "TPAC0_F2320", num);
                // row is reused here: it switches from the TPAC0_ESt row to the TPAC0_M row, so
                // any later read of the estimate row would need its own variable.
                DataTable dt2 = dynamicClass.KD("TPAC0_M");
                if (dt2 != null)
                {
                    if (dt2.Rows.Count != 0)
                    {
                        row = dt2.Rows[0];
                        // Copies TPAC0_M fields TPAC0_F1 through TPAC0_F17 unchanged, skipping any
                        // the source lacks.
                        for (int i = 1; i <= 17; i++)
                        {
                            // Names are built with no zero padding. Example: i = 12 builds
                            // TPAC0_F12, so a column named TPAC0_F012 would not match.
                            string str = Convert.ToString(i);
                            if (dt2.Columns[("TPAC0_F" + str)] != null)
                            {
                                SetValue("TPAC0_M", ("TPAC0_F" + str), row[("TPAC0_F" + str)]);
                            }
                        }
                        if (dt2.Columns["TPAC0_F070295"] != null)
                        {
                            // This read has no IsNull check. A DBNull F070295 throws, and then
                            // F070295, F072474 and F072554 are all left unwritten.
                            num5 += Convert.ToDouble(row["TPAC0_F070295"]);
                        }
                    }
                }
                // F070295 = interest F053074 + M.F070295. It is written even when TPAC0_M is
                // missing, as the interest part alone or 0.
                SetValue("TPAC0_M", "TPAC0_F070295", num5);
                double num6 = 0.0;
                dt3 = dynamicClass.KD("TPAC0_M_SE");
                if (dt3 != null)
                {
                    if (dt3.Rows.Count != 0)
                    {
                        DataRow row5 = dt3.Rows[0];
                        if (dt3.Columns["TPAC0_F565"] != null)
                        {
                            // num6 starts from the M_SE table's F565 with no IsNull check. A
                            // DBNull there throws and the outer catch ends the method.
                            num6 = Convert.ToDouble(row5["TPAC0_F565"]);
                        }
                    }
                }
                // This re-reads TPAC0_M for a second pass. For indexes 8 and 9 the F09162 pattern
                // is replaced by named columns. Every other index i copies TPAC0_F09162{i}, so 1
                // gives TPAC0_F091621 and 17 gives TPAC0_F0916217.
                dt2 = dynamicClass.KD("TPAC0_M");
                if (dt2 != null)
                {
                    if (dt2.Rows.Count != 0)
                    {
                        row = dt2.Rows[0];
                        for (int i = 1; i <= 17; i++)
                        {
                            // Because of this branch and the else below, TPAC0_F091628 and
                            // TPAC0_F091629 are never copied, even when the source has those
                            // columns.
                            if (i == 8)
                            {
                                if (dt2.Columns["TPAC0_F020615"] != null)
                                {
                                    SetValue("TPAC0_M", "TPAC0_F020615", row["TPAC0_F020615"]);
                                }
                                if (dt2.Columns["TPAC0_F043479"] != null)
                                {
                                    SetValue("TPAC0_M", "TPAC0_F043479", row["TPAC0_F043479"]);
                                }
                                // This continue and the else on index 9 keep indexes 8 and 9 from
                                // reaching the F09162 pattern.
                                continue;
                            }
                            if (i == 9)
                            {
                                if (dt2.Columns["TPAC0_F021218"] != null)
                                {
                                    SetValue("TPAC0_M", "TPAC0_F021218", row["TPAC0_F021218"]);
                                }
                                if (dt2.Columns["TPAC0_F043491"] != null)
                                {
                                    SetValue("TPAC0_M", "TPAC0_F043491", row["TPAC0_F043491"]);
                                }
                            }
                            else
                            {
                                string str2 = Convert.ToString(i);
                                if (dt2.Columns["TPAC0_F09162" + str2] != null)
                                {
                                    SetValue("TPAC0_M", "TPAC0_F09162" + str2, row["TPAC0_F09162" + str2]);
                                }
                            }
                        }
                        // F072474 is read after the loop from the same TPAC0_M row, again without
                        // an IsNull check.
                        if (dt2.Columns["TPAC0_F072474"] != null)
                        {
                            num6 += Convert.ToDouble(row["TPAC0_F072474"]);
                        }
                    }
                }
                // F072474 = the M_SE table's F565 + M.F072474.
                SetValue("TPAC0_M", "TPAC0_F072474", num6);
                // This block uses dt2 as the second pass left it, so it sees the same TPAC0_M
                // table. When that table is null or empty, F072554 gets only the interest part.
                num = 0.0;
                if (dt2 != null)
                {
                    if (dt2.Rows.Count != 0)
                    {
                        row = dt2.Rows[0];
                        if (dt2.Columns["TPAC0_F069351"] != null)
                        {
                            SetValue("TPAC0_M", "TPAC0_F069351", row["TPAC0_F069351"]);
                        }
                        if (dt2.Columns["TPAC0_F072529"] != null)
                        {
                            SetValue("TPAC0_M", "TPAC0_F072529", row["TPAC0_F072529"]);
                        }
                        if (dt2.Columns["TPAC0_F072534"] != null)
                        {
                            SetValue("TPAC0_M", "TPAC0_F072534", row["TPAC0_F072534"]);
                        }
                        if (dt2.Columns["TPAC0_F072539"] != null)
                        {
                            SetValue("TPAC0_M", "TPAC0_F072539", row["TPAC0_F072539"]);
                        }
                        if (dt2.Columns["TPAC0_F072544"] != null)
                        {
                            SetValue("TPAC0_M", "TPAC0_F072544", row["TPAC0_F072544"]);
                        }
                        if (dt2.Columns["TPAC0_F072549"] != null)
                        {
                            SetValue("TPAC0_M", "TPAC0_F072549", row["TPAC0_F072549"]);
                        }
                        if (dt2.Columns["TPAC0_F072549"] != null)
                        {
                            SetValue("TPAC0_M", "TPAC0_F072549", row["TPAC0_F072549"]);
                        }
                        if (dt2.Columns["TPAC0_F072554"] != null)
                        {
                            // num was reset to 0.0 just above. With no F072554 column, the write
                            // below therefore carries num3 alone. Example: interest 250 and no M
                            // column writes 250.
                            num = Convert.ToDouble(row["TPAC0_F072554"]);
                        }
                    }
                }
                // F072554 = M.F072554 + interest F013363, the same addend used for F2320 above.
                num += num3;
                SetValue("TPAC0_M", "TPAC0_F072554", num);
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Copies the M_SE and INFO fields. Two INFO fields are rebuilt as sums with other tables,
        /// and each sum is written even when INFO is missing.
        /// </summary>
        private void CopyInfo(VAGB source)
        {
            try
            {
                // Only the M_SE remapping depends on this check. The INFO sums below run whether
                // or not M_SE exists.
                DataTable dt = source.KD("TPAC0_M_SE");
                if ((dt != null) && (dt.Rows.Count != 0))
                {
                    DataRow row = dt.Rows[0];
                    if (dt.Columns["TPAC0_F578"] != null)
                    {
                        // The target column differs from the source column: F578 goes to F1346 and
                        // F1415 goes to F2176.
                        SetValue("TPAC0_M_SE", "TPAC0_F1346", row["TPAC0_F578"]);
                    }
                    if (dt.Columns["TPAC0_F1415"] != null)
                    {
                        SetValue("TPAC0_M_SE", "TPAC0_F2176", row["TPAC0_F1415"]);
                    }
                }
                // num holds interest F013363, num2 INFO F054634, num3 INFO F017188, and num4 the
                // F021312 field of TPAC0_F_Ausbildungsfreibetrag. They all start at 0.0, so a
                // missing table adds nothing to the sums.
                double num = 0.0;
                double num2 = 0.0;
                double num3 = 0.0;
                double num4 = 0.0;
                DataTable dt2 = source.KD("TPAC0_F_Intrest_Capital");
                if (dt2 != null)
                {
                    if (dt2.Rows.Count != 0)
                    {
                        DataRow row = dt2.Rows[0];
                        if (dt2.Columns["TPAC0_F_F013363"] != null)
                        {
                            // No summed cell in this method is guarded against DBNull. A DBNull in
                            // any of them throws, and the catch drops every later write, both sums
                            // included.
                            num = Convert.ToDouble(row["TPAC0_F_F013363"]);
                        }
                    }
                }
                dt2 = source.KD("TPAC0_F_Ausbildungsfreibetrag");
                if (dt2 != null)
                {
                    if (dt2.Rows.Count != 0)
                    {
                        DataRow row = dt2.Rows[0];
                        if (dt2.Columns["TPAC0_F_F021312"] != null)
                        {
                            num4 = Convert.ToDouble(row["TPAC0_F_F021312"]);
                        }
                    }
                }
                // dt now holds the INFO table. M_SE is not read again after this point.
                dt = source.KD("TPAC0_INFO");
                if (dt != null)
                {
                    if (dt.Rows.Count != 0)
                    {
                        DataRow row = dt.Rows[0];
                        if (dt.Columns["TPAC0_F054598"] != null)
                        {
                            SetValue("TPAC0_INFO", "TPAC0_F054598", row["TPAC0_F054598"]);
                        }
                        if (dt.Columns["TPAC0_F036850"] != null)
                        {
                            SetValue("TPAC0_INFO", "TPAC0_F036850", row["TPAC0_F036850"]);
                        }
                        if (dt.Columns["TPAC0_F029048"] != null)
                        {
                            SetValue("TPAC0_INFO", "TPAC0_F029048", row["TPAC0_F029048"]);
                        }
                        if (dt.Columns["TPAC0_F054607"] != null)
                        {
                            SetValue("TPAC0_INFO", "TPAC0_F054607", row["TPAC0_F054607"]);
                        }
                        if (dt.Columns["TPAC0_F054616"] != null)
                        {
                            SetValue("TPAC0_INFO", "TPAC0_F054616", row["TPAC0_F054616"]);
                        }
                        if (dt.Columns["TPAC0_F054625"] != null)
                        {
                            SetValue("TPAC0_INFO", "TPAC0_F054625", row["TPAC0_F054625"]);
                        }
                        // F054634 and F017188 are read into locals instead of being copied,
                        // because each is written only once, as a sum, after this block.
                        if (dt.Columns["TPAC0_F054634"] != null)
                        {
                            num2 = Convert.ToDouble(row["TPAC0_F054634"]);
                        }
                        if (dt.Columns["TPAC0_F026747"] != null)
                        {
                            SetValue("TPAC0_INFO", "TPAC0_F026747", row["TPAC0_F026747"]);
                        }
                        if (dt.Columns["TPAC0_F054643"] != null)
                        {
                            SetValue("TPAC0_INFO", "TPAC0_F054643", row["TPAC0_F054643"]);
                        }
                        if (dt.Columns["TPAC0_F021941"] != null)
                        {
                            SetValue("TPAC0_INFO", "TPAC0_F021941", row["TPAC0_F021941"]);
                        }
                        if (dt.Columns["TPAC0_F01013"] != null)
                        {
                            SetValue("TPAC0_INFO", "TPAC0_F01013", row["TPAC0_F01013"]);
                        }
                        if (dt.Columns["TPAC0_F017188"] != null)
                        {
                            num3 = Convert.ToDouble(row["TPAC0_F017188"]);
                        }
                    }
                }
                // F054634 = INFO.F054634 + interest F013363. F017188 = INFO.F017188 + the F021312
                // field of the TPAC0_F_Ausbildungsfreibetrag table. Example: 400 + 100 = 500.
                num2 += num;
                // Both sums are written even when INFO is absent. Example: only the interest table
                // present, holding 250, makes F054634 equal 250.
                SetValue("TPAC0_INFO", "TPAC0_F054634", num2);
                num3 += num4;
                SetValue("TPAC0_INFO", "TPAC0_F017188", num3);
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Copies every TPAC0_IESt row to the same row index in the target. Null cells are skipped
        /// so the target keeps its values.
        /// </summary>
        private void CopyIESt(VAGB source)
        {
            try
            {
                // This is the one section that keeps the source row index. Source row i goes to
                // target row i, so a three-row source fills target rows 0, 1 and 2.
                DataTable dt = source.KD("TPAC0_IESt");
                if ((dt != null) && (dt.Rows.Count != 0))
                {
                    for (int i = 0; i < dt.Rows.Count; i++)
                    {
                        DataRow row = dt.Rows[i];
                        if (dt.Columns["TPAC0_F054681"] != null)
                        {
                            // IsNull is given the DataColumn object, fetched from the collection
                            // again for each test. The result is the same as the by-name form.
                            if (!row.IsNull(dt.Columns["TPAC0_F054681"]))
                            {
                                SetValue("TPAC0_IESt", "TPAC0_F054681", i, row["TPAC0_F054681"]);
                            }
                        }
                        if (dt.Columns["TPAC0_F020443"] != null)
                        {
                            if (!row.IsNull(dt.Columns["TPAC0_F020443"]))
                            {
                                SetValue("TPAC0_IESt", "TPAC0_F020443", i, row["TPAC0_F020443"]);
                            }
                        }
                        if (dt.Columns["TPAC0_F020461"] != null)
                        {
                            if (!row.IsNull(dt.Columns["TPAC0_F020461"]))
                            {
                                SetValue("TPAC0_IESt", "TPAC0_F020461", i, row["TPAC0_F020461"]);
                            }
                        }
                        if (dt.Columns["TPAC0_F016369"] != null)
                        {
                            if (!row.IsNull(dt.Columns["TPAC0_F016369"]))
                            {
                                SetValue("TPAC0_IESt", "TPAC0_F016369", i, row["TPAC0_F016369"]);
                            }
                        }
                        if (dt.Columns["TPAC0_F054716"] != null)
                        {
                            if (!row.IsNull(dt.Columns["TPAC0_F054716"]))
                            {
                                SetValue("TPAC0_IESt", "TPAC0_F054716", i, row["TPAC0_F054716"]);
                            }
                        }
                        if (dt.Columns["TPAC0_F054692"] != null)
                        {
                            if (!row.IsNull(dt.Columns["TPAC0_F054692"]))
                            {
                                SetValue("TPAC0_IESt", "TPAC0_F054692", i, row["TPAC0_F054692"]);
                            }
                        }
                        if (dt.Columns["TPAC0_F016424"] != null)
                        {
                            if (!row.IsNull(dt.Columns["TPAC0_F016424"]))
                            {
                                SetValue("TPAC0_IESt", "TPAC0_F016424", i, row["TPAC0_F016424"]);
                            }
                        }
                        if (dt.Columns["TPAC0_F016409"] != null)
                        {
                            if (!row.IsNull(dt.Columns["TPAC0_F016409"]))
                            {
                                SetValue("TPAC0_IESt", "TPAC0_F016409", i, row["TPAC0_F016409"]);
                            }
                        }
                        if (dt.Columns["TPAC0_F016381"] != null)
                        {
                            if (!row.IsNull(dt.Columns["TPAC0_F016381"]))
                            {
                                SetValue("TPAC0_IESt", "TPAC0_F016381", i, row["TPAC0_F016381"]);
                            }
                        }
                    }
                }
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Both sources are written to column VA01_F2287 of their own target tables.
        /// </summary>
        private void CopyVA01(VAGB source)
        {
            try
            {
                // The two source tables are handled independently, so a missing VA01 still lets
                // VA1 be copied.
                DataTable dt = source.KD("VA01");
                if ((dt != null) && (dt.Rows.Count != 0))
                {
                    DataRow row = dt.Rows[0];
                    if (dt.Columns["TPAC0_F1303"] != null)
                    {
                        // Source column TPAC0_F1303 is renamed to VA01_F2287 in the target VA01
                        // table.
                        SetValue("VA01", "VA01_F2287", row["TPAC0_F1303"]);
                    }
                }
                dt = source.KD("VA1");
                if ((dt != null) && (dt.Rows.Count != 0))
                {
                    DataRow row = dt.Rows[0];
                    if (dt.Columns["TPAC0_F2243"] != null)
                    {
                        SetValue("VA1", "VA01_F2287", row["TPAC0_F2243"]);
                    }
                }
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Copies one field of VA01A row 0, renaming TPAC0_F012171 to VA01A_F73416. A missing
        /// table, empty table or missing column leaves the target unchanged.
        /// </summary>
        private void CopyVA01A(VAGB source)
        {
            try
            {
                DataTable dt = source.KD("VA01A");
                if ((dt != null) && (dt.Rows.Count != 0))
                {
                    DataRow row = dt.Rows[0];
                    if (dt.Columns["TPAC0_F012171"] != null)
                    {
                        SetValue("VA01A", "VA01A_F73416", row["TPAC0_F012171"]);
                    }
                }
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Copies TPAC0_F02077 into VA01_F2287 of the target VA00 table. CopyVA01 uses the same
        /// target column name in VA01 and VA1.
        /// </summary>
        private void CopyVA00(VAGB source)
        {
            try
            {
                DataTable dt = source.KD("VA00");
                if ((dt != null) && (dt.Rows.Count != 0))
                {
                    DataRow row = dt.Rows[0];
                    if (dt.Columns["TPAC0_F02077"] != null)
                    {
                        SetValue("VA00", "VA01_F2287", row["TPAC0_F02077"]);
                    }
                }
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Copies three fields of PAPAC0_F2 row 0, each under a different target name. Each column
        /// is checked separately, so any subset of the three may be copied.
        /// </summary>
        private void CopyPAPAC0F2(VAGB source)
        {
            try
            {
                DataTable dt = source.KD("PAPAC0_F2");
                if ((dt != null) && (dt.Rows.Count != 0))
                {
                    DataRow row = dt.Rows[0];
                    if (dt.Columns["PAPAC0_F2_F983916"] != null)
                    {
                        SetValue("PAPAC0_F2", "PAPAC0_F2_F066560", row["PAPAC0_F2_F983916"]);
                    }
                    if (dt.Columns["PAPAC0_F2_F983975"] != null)
                    {
                        SetValue("PAPAC0_F2", "PAPAC0_F2_F066639", row["PAPAC0_F2_F983975"]);
                    }
                    if (dt.Columns["PAPAC0_F2_F984016"] != null)
                    {
                        SetValue("PAPAC0_F2", "PAPAC0_F2_F066700", row["PAPAC0_F2_F984016"]);
                    }
                }
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Copies one Pra1 field of row 0, renamed from TPAC0_Pra1_F080327 to TPAC0_Pra1_F016933.
        /// </summary>
        private void CopyPra1(VAGB source)
        {
            try
            {
                DataTable dt = source.KD("TPAC0_Pra1");
                if ((dt != null) && (dt.Rows.Count != 0))
                {
                    DataRow row = dt.Rows[0];
                    if (dt.Columns["TPAC0_Pra1_F080327"] != null)
                    {
                        SetValue("TPAC0_Pra1", "TPAC0_Pra1_F016933", row["TPAC0_Pra1_F080327"]);
                    }
                }
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Unlike its neighbours, this method calls IsNull without testing for the column first. If
        /// the source lacks TPAC0_Pra0_F085073, IsNull throws and the catch turns the call into a
        /// no-op. A null cell is skipped, so the target's F068119 keeps its value.
        /// </summary>
        private void CopyPra0(VAGB source)
        {
            try
            {
                DataTable dt = source.KD("TPAC0_Pra0");
                if ((dt != null) && (dt.Rows.Count != 0))
                {
                    DataRow row = dt.Rows[0];
                    if (!row.IsNull("TPAC0_Pra0_F085073"))
                    {
                        SetValue("TPAC0_Pra0", "TPAC0_Pra0_F068119", row["TPAC0_Pra0_F085073"]);
                    }
                }
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Copies a Sch2 row only when F2176 exceeds F1415 by more than 1. Target rows are
        /// addressed by the row's F025966 value, not by position.
        /// </summary>
        private void CopySch2(VAGB source)
        {
            try
            {
                // A missing Sch2 table gives a null dt, and the outer catch turns that into a
                // no-op.
                DataTable dt = source.KD("Sch2");
                // The target row comes from F025966, not from the row's position, so source order
                // matters only when two rows share a key.
                for (int i = 0; i < dt.Rows.Count; i++)
                {
                    DataRow row = dt.Rows[i];
                    // This is a direct cast, so a DBNull or non-int F025966 throws, and the outer
                    // catch skips all remaining rows.
                    int num2 = (int)row["TPAC0_F025966"];
                    // flag records whether the difference test passed. The rest of the row is
                    // copied only when it did.
                    bool flag = false;
                    if (!row.IsNull("TPAC0_F2176"))
                    {
                        if (!row.IsNull("TPAC0_F1415"))
                        {
                            double num5;
                            double num6;
                            // Both values go through ToString and TryParse, so a non-numeric cell
                            // fails quietly and the row is skipped instead of throwing. TryParse
                            // uses the current culture to read the text.
                            if (double.TryParse(row["TPAC0_F2176"].ToString(), out num5))
                            {
                                if (double.TryParse(row["TPAC0_F1415"].ToString(), out num6))
                                {
                                    // Example: F2176 = 500 and F1415 = 200 writes 300 to
                                    // Sch2_F000831. A difference of 1 or less copies nothing for
                                    // that row.
                                    if ((num6 + 1.0) < num5)
                                    {
                                        // The value written here is the string "VA01_F01931"
                                        // itself, not a field read from the row.
                                        SetValue("Sch2", "VA01_F167634", num2, "VA01_F01931");
                                        // num2 is the row's F025966 key, used as the target row
                                        // index. Two source rows with the same key write the same
                                        // target row, and the later row wins.
                                        SetValue("Sch2", "Sch2_F000831", num2, num5 - num6);
                                        flag = true;
                                    }
                                }
                            }
                        }
                    }
                    if (flag)
                    {
                        // An exception inside this column loop ends copying for this row only, and
                        // the outer loop goes on to the next row.
                        try
                        {
                            // After the difference is written, every non-null source column is
                            // copied, except the key columns and the COPY_OF_ columns. A source
                            // column named Sch2_F000831 would overwrite the computed difference.
                            foreach (DataColumn col in dt.Columns)
                            {
                                if (!row.IsNull(col.ColumnName))
                                {
                                    if (!col.ColumnName.Equals("TPAC0_F005"))
                                    {
                                        if (!col.ColumnName.Equals("TPAC0_F025966"))
                                        {
                                            if (!col.ColumnName.StartsWith("COPY_OF_"))
                                            {
                                                // The text written to VA01_F167634 above stays
                                                // unless the source row has its own non-null
                                                // VA01_F167634 column, in which case the source
                                                // value replaces it.
                                                SetValue("Sch2", col.ColumnName, num2, row[col.ColumnName]);
                                            }
                                        }
                                    }
                                }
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
        /// Copies the PAPAC0_F4 slips keyed by F025966, and rows marked "M" in F068175 are
        /// excluded. Their flags are then used to skip the rows at the same position in PAPAC0_F4A.
        /// </summary>
        private void CopyPAPAC0F4(VAGB source)
        {
            try
            {
                // strArray names are copied under the same names. strArray2 source names go to
                // strArray3 target names by position, and only the last four of the eight differ.
                string[] strArray = new string[]
                                        {
                                            "TPAC0_F072772", "TPAC0_F01931", "TPAC0_F072808", "TPAC0_F072823", "TPAC0_F072834", "TPAC0_F061562",
                                            "TPAC0_F061569", "TPAC0_F061576", "TPAC0_F00353", "TPAC0_F062330", "TPAC0_F09421", "TPAC0_F09467",
                                            "TPAC0_F09445", "TPAC0_F026063", "TPAC0_F09489", "TPAC0_F09518", "TPAC0_F09544", "TPAC0_F09570",
                                            "TPAC0_F026076", "TPAC0_F09596", "TPAC0_F09625", "TPAC0_F09651", "TPAC0_F09677", "TPAC0_F09715",
                                            "TPAC0_F09689", "TPAC0_F09740", "TPAC0_F09766", "TPAC0_F09792", "TPAC0_F09830", "TPAC0_F09804",
                                            "TPAC0_F072893", "TPAC0_F072906", "TPAC0_F072919", "TPAC0_F072932", "TPAC0_F072941", "TPAC0_F072954"
                                        };
                string[] strArray2 = new string[]
                                         {
                                             "TPAC0_F017264", "TPAC0_F017271", "TPAC0_F017278", "TPAC0_F017285",
                                             "TPAC0_F043327", "TPAC0_F043336", "TPAC0_F043345", "TPAC0_F043354"
                                         };
                string[] strArray3 = new string[]
                                         {
                                             "TPAC0_F017264", "TPAC0_F017271", "TPAC0_F017278", "TPAC0_F017285",
                                             "TPAC0_F020659", "TPAC0_F026347", "TPAC0_F026354", "TPAC0_F026361"
                                         };
                // A row with a null key leaves its flag false, so its F4A row at the same index is
                // still copied.
                DataTable dt = source.KD("PAPAC0_F4");
                // flagArray has one slot per F4 row and every slot starts false. The first loop
                // fills it and the second loop reads it by position.
                bool[] flagArray = new bool[dt.Rows.Count];
                for (int i = 0; i < dt.Rows.Count; i++)
                {
                    DataRow row = dt.Rows[i];
                    if (!row.IsNull("TPAC0_F025966"))
                    {
                        // A row is excluded only when F068175 holds the exact string M. Any other
                        // value, such as m or M with spaces, lets the row through, and excluded
                        // rows write nothing to PAPAC0_F4.
                        if ((!row.IsNull("TPAC0_F068175")) && row["TPAC0_F068175"].Equals("M"))
                        {
                            flagArray[i] = true;
                        }
                        else
                        {
                            flagArray[i] = false;
                            // Convert.ToInt32 accepts numeric cells and numeric strings. A key
                            // that does not convert throws, and the outer catch then ends the
                            // whole method, so F4A is not copied at all.
                            int num2 = Convert.ToInt32(row["TPAC0_F025966"]);
                            foreach (string str in strArray)
                            {
                                if (!row.IsNull(str))
                                {
                                    // num2 is the key used as the target row index, so rows that
                                    // share a key overwrite each other in source order.
                                    SetValue("PAPAC0_F4", str, num2, row[str]);
                                }
                            }
                        }
                    }
                }
                // Neither table is null-checked. If KD gives null for PAPAC0_F4, nothing is
                // copied. If only F4A is null, the F4 copies above stay and the method stops here.
                dt = source.KD("PAPAC0_F4A");
                for (int j = 0; j < dt.Rows.Count; j++)
                {
                    DataRow row = dt.Rows[j];
                    if (!row.IsNull("TPAC0_F025966"))
                    {
                        // The link between the two tables is by row position, not by key. This
                        // assumes F4 and F4A rows are in the same order. The bounds check lets F4A
                        // have more rows than F4.
                        if ((j < flagArray.Length) && flagArray[j])
                        {
                            continue;
                        }
                        // The F4A row's own key picks the target row, while the skip came from the
                        // F4 row at the same position. Example: an M on F4 row 1 skips F4A row 1
                        // even when its key differs.
                        int num4 = Convert.ToInt32(row["TPAC0_F025966"]);
                        // Source names in strArray2 map to target names in strArray3 by position.
                        // num5 advances past null cells too, so each value keeps its own target name.
                        int num5 = 0;
                        // Example: a value in source TPAC0_F043336, the sixth name, is written to
                        // target TPAC0_F026347.
                        foreach (string str2 in strArray2)
                        {
                            if (!row.IsNull(str2))
                            {
                                SetValue("PAPAC0_F4A", strArray3[num5], num4, row[str2]);
                            }
                            num5++;
                        }
                    }
                }
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Follows the same pattern as CopyPAPAC0F4, flagging by F062223 on PAPAC0_F3. Those flags
        /// skip rows at matching positions in both F3A and F3_LH.
        /// </summary>
        private void CopyPAPAC0F3(VAGB source)
        {
            try
            {
                // strArray is copied from PAPAC0_F3 under the same names. strArray2 maps to
                // strArray3 for F3A by position, and strArray4 is copied from F3_LH under the same
                // names.
                string[] strArray = new string[]
                                        {
                                            "TPAC0_F043468", "TPAC0_F069247", "TPAC0_F069238", "TPAC0_F069258", "TPAC0_F069321", "TPAC0_F069328", "TPAC0_F069335",
                                            "TPAC0_F036954", "TPAC0_F062207", "TPAC0_F069312", "TPAC0_F069275", "TPAC0_F069231", "TPAC0_F069342"
                                        };
                string[] strArray2 = new string[]
                                         {
                                             "TPAC0_F017264", "TPAC0_F017271", "TPAC0_F017278", "TPAC0_F017285",
                                             "TPAC0_F043327", "TPAC0_F043336", "TPAC0_F043345", "TPAC0_F043354"
                                         };
                string[] strArray3 = new string[]
                                         {
                                             "TPAC0_F017264", "TPAC0_F017271", "TPAC0_F017278", "TPAC0_F017285",
                                             "TPAC0_F020659", "TPAC0_F026347", "TPAC0_F026354", "TPAC0_F026361"
                                         };
                string[] strArray4 = new string[]
                                         {
                                             "TPAC0_F070168", "TPAC0_F070181", "TPAC0_F09489", "TPAC0_F070192", "TPAC0_F070205", "TPAC0_F09596",
                                             "TPAC0_F070216", "TPAC0_F070244", "TPAC0_F09689"
                                         };
                DataTable dt = source.KD("PAPAC0_F3");
                // One flag array from F3 serves both F3A and F3_LH. A row excluded in F3 removes
                // the rows at the same index in both tables.
                bool[] flagArray = new bool[dt.Rows.Count];
                for (int i = 0; i < dt.Rows.Count; i++)
                {
                    DataRow row = dt.Rows[i];
                    if (!row.IsNull("TPAC0_F025966"))
                    {
                        // Equals compares the boxed cell with the string "M", so only an exact,
                        // case-sensitive "M" string excludes the row.
                        if ((!row.IsNull("TPAC0_F062223")) && row["TPAC0_F062223"].Equals("M"))
                        {
                            flagArray[i] = true;
                        }
                        else
                        {
                            flagArray[i] = false;
                            int num2 = Convert.ToInt32(row["TPAC0_F025966"]);
                            // This inner try lets a missing column stop copying for this row only,
                            // and the next F3 row is still processed. In CopyPAPAC0F4 the same
                            // error ends the method.
                            try
                            {
                                for (int j = 0; j < strArray.Length; j++)
                                {
                                    if (!row.IsNull(strArray[j]))
                                    {
                                        SetValue("PAPAC0_F3", strArray[j], num2, row[strArray[j]]);
                                    }
                                }
                            }
                            catch (Exception)
                            {
                            }
                        }
                    }
                }
                dt = source.KD("PAPAC0_F3A");
                for (int k = 0; k < dt.Rows.Count; k++)
                {
                    DataRow row = dt.Rows[k];
                    if (!row.IsNull("TPAC0_F025966"))
                    {
                        if ((k < flagArray.Length) && flagArray[k])
                        {
                            continue;
                        }
                        // There is no inner try here. A missing strArray2 column in F3A throws to
                        // the outer catch and skips the rest of F3A and all of F3_LH.
                        int num4 = Convert.ToInt32(row["TPAC0_F025966"]);
                        // The same positional mapping applies here as in CopyPAPAC0F4.
                        int num5 = 0;
                        for (int m = 0; m < strArray2.Length; m++)
                        {
                            if (!row.IsNull(strArray2[m]))
                            {
                                SetValue("PAPAC0_F3A", strArray3[num5], num4, row[strArray2[m]]);
                            }
                            num5++;
                        }
                    }
                }
                // F3_LH is reached only when the F3 and F3A loops finished without escaping to the
                // outer catch.
                dt = source.KD("PAPAC0_F3_LH");
                for (int n = 0; n < dt.Rows.Count; n++)
                {
                    DataRow row = dt.Rows[n];
                    if (!row.IsNull("TPAC0_F025966"))
                    {
                        if ((n < flagArray.Length) && flagArray[n])
                        {
                            continue;
                        }
                        int num7 = Convert.ToInt32(row["TPAC0_F025966"]);
                        // This has the same per-row protection as the F3 loop: a missing LH column
                        // stops copying for this row only.
                        try
                        {
                            // The bound 9 matches strArray4's length. Adding a name to the array
                            // without changing this bound leaves it uncopied.
                            for (int num8 = 0; num8 < 9; num8++)
                            {
                                if (!row.IsNull(strArray4[num8]))
                                {
                                    SetValue("PAPAC0_F3_LH", strArray4[num8], num7, row[strArray4[num8]]);
                                }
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
        /// Copies PAPAC0_F1, excluding rows marked "M" in F068175, and uses the same positional
        /// skip on PAPAC0_F1_LH.
        /// </summary>
        private void CopyPAPAC0F1(VAGB source)
        {
            try
            {
                // PAPAC0_F1 values keep their source names. Only the LH copy below renames
                // columns.
                string[] strArray = new string[]
                                        {
                                            "TPAC0_F020382", "TPAC0_F068186", "TPAC0_F068260", "TPAC0_F068203", "TPAC0_F068214", "TPAC0_F068225",
                                            "TPAC0_F068260", "TPAC0_F068275", "TPAC0_F068232", "TPAC0_F068249", "TPAC0_F068292", "TPAC0_F068311",
                                            "TPAC0_F068326", "TPAC0_F068341", "TPAC0_F068358", "TPAC0_F068375", "TPAC0_F061562", "TPAC0_F061569",
                                            "TPAC0_F061576", "TPAC0_F068405"
                                        };
                string[] strArray2 = new string[]
                                         {
                                             "TPAC0_F065587", "TPAC0_F065594", "TPAC0_F065601", "TPAC0_F065657", "TPAC0_F065664", "TPAC0_F065671",
                                             "TPAC0_F983528", "TPAC0_F983537", "TPAC0_F983546", "TPAC0_F983681", "TPAC0_F983690", "TPAC0_F983699"
                                         };
                string[] strArray3 = new string[]
                                         {
                                             "TPAC0_F065587", "TPAC0_F065594", "TPAC0_F065601", "TPAC0_F065657", "TPAC0_F065664", "TPAC0_F065671",
                                             "TPAC0_F065608", "TPAC0_F065615", "TPAC0_F065622", "TPAC0_F065678", "TPAC0_F065685", "TPAC0_F065692"
                                         };
                // The flag test uses F068175, as in CopyPAPAC0F4, not F062223 as in CopyPAPAC0F3.
                DataTable dt = source.KD("PAPAC0_F1");
                bool[] flagArray = new bool[dt.Rows.Count];
                for (int i = 0; i < dt.Rows.Count; i++)
                {
                    DataRow row = dt.Rows[i];
                    if (!row.IsNull("TPAC0_F025966"))
                    {
                        if ((!row.IsNull("TPAC0_F068175")) && row["TPAC0_F068175"].Equals("M"))
                        {
                            flagArray[i] = true;
                        }
                        else
                        {
                            flagArray[i] = false;
                            // As in CopyPAPAC0F4, there is no inner try. A bad key or a missing
                            // listed column ends the method, and PAPAC0_F1_LH is then not copied.
                            int num2 = Convert.ToInt32(row["TPAC0_F025966"]);
                            foreach (string str in strArray)
                            {
                                if (!row.IsNull(str))
                                {
                                    SetValue("PAPAC0_F1", str, num2, row[str]);
                                }
                            }
                        }
                    }
                }
                dt = source.KD("PAPAC0_F1_LH");
                for (int j = 0; j < dt.Rows.Count; j++)
                {
                    DataRow row = dt.Rows[j];
                    if (!row.IsNull("TPAC0_F025966"))
                    {
                        if ((j < flagArray.Length) && flagArray[j])
                        {
                            continue;
                        }
                        int num4 = Convert.ToInt32(row["TPAC0_F025966"]);
                        // strArray2 and strArray3 share their first six names. Only the last six
                        // are renamed, and each value keeps its own target name as in the other
                        // slip copies.
                        int num5 = 0;
                        // Example: a value in source TPAC0_F983537, the eighth name, is written to
                        // target TPAC0_F065615.
                        foreach (string str2 in strArray2)
                        {
                            if (!row.IsNull(str2))
                            {
                                SetValue("PAPAC0_F1_LH", strArray3[num5], num4, row[str2]);
                            }
                            num5++;
                        }
                    }
                }
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Region "222": each section writes to VA01_F2287 in its own target table.
        /// </summary>
        private void CopyRegion222(VAGB source)
        {
            try
            {
                // The three source tables are read in turn, each with its own null and row checks,
                // so any one can be missing without affecting the others. Only row 0 of each is
                // used.
                DataTable dt = source.KD("TPAC_Sonstiges");
                if ((dt != null) && (dt.Rows.Count != 0))
                {
                    DataRow row = dt.Rows[0];
                    if (dt.Columns["TPAC0_F578"] != null)
                    {
                        // Source TPAC0_F578 goes to VA01_F2287 here. The other two tables take
                        // F02077 and F2176 as their source columns.
                        SetValue("TPAC_Sonstiges", "VA01_F2287", row["TPAC0_F578"]);
                    }
                }
                dt = source.KD("TPAC_F01_Sonstiges");
                if ((dt != null) && (dt.Rows.Count != 0))
                {
                    DataRow row = dt.Rows[0];
                    if (dt.Columns["TPAC0_F02077"] != null)
                    {
                        SetValue("TPAC_F01_Sonstiges", "VA01_F2287", row["TPAC0_F02077"]);
                    }
                }
                dt = source.KD("TPAC1_Sonstiges");
                if ((dt != null) && (dt.Rows.Count != 0))
                {
                    DataRow row = dt.Rows[0];
                    if (dt.Columns["TPAC0_F2176"] != null)
                    {
                        SetValue("TPAC1_Sonstiges", "VA01_F2287", row["TPAC0_F2176"]);
                    }
                }
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Region 223 copies F565 from TPAC_M row 0 into the target's TPAC0_F05896, and nothing
        /// else is copied for this region.
        /// </summary>
        private void CopyRegion223(VAGB source)
        {
            try
            {
                DataTable dt = source.KD("TPAC_M");
                if ((dt != null) && (dt.Rows.Count != 0))
                {
                    DataRow row = dt.Rows[0];
                    if (dt.Columns["TPAC0_F565"] != null)
                    {
                        SetValue("TPAC_M", "TPAC0_F05896", row["TPAC0_F565"]);
                    }
                }
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Region 224 copies F05763 from TPAC_L into F05874, the target column name that regions
        /// 225 and 226 fill from F02077.
        /// </summary>
        private void CopyRegion224(VAGB source)
        {
            try
            {
                DataTable dt = source.KD("TPAC_L");
                if ((dt != null) && (dt.Rows.Count != 0))
                {
                    DataRow row = dt.Rows[0];
                    if (dt.Columns["TPAC0_F05763"] != null)
                    {
                        SetValue("TPAC_L", "TPAC0_F05874", row["TPAC0_F05763"]);
                    }
                }
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Region 225 nests the null and row-count tests, which has the same effect as the combined
        /// test used elsewhere.
        /// </summary>
        private void CopyRegion225(VAGB source)
        {
            try
            {
                DataTable dt = source.KD("TPAC_L_US");
                if (dt != null)
                {
                    if ((dt.Rows.Count != 0))
                    {
                        DataRow row = dt.Rows[0];
                        if (dt.Columns["TPAC0_F02077"] != null)
                        {
                            SetValue("TPAC_L_US", "TPAC0_F05874", row["TPAC0_F02077"]);
                        }
                    }
                }
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Region 226 mirrors region 225, with TPAC_Sa as both the source and the target table.
        /// </summary>
        private void CopyRegion226(VAGB source)
        {
            try
            {
                DataTable dt = source.KD("TPAC_Sa");
                if ((dt != null) && (dt.Rows.Count != 0))
                {
                    DataRow row = dt.Rows[0];
                    if (dt.Columns["TPAC0_F02077"] != null)
                    {
                        SetValue("TPAC_Sa", "TPAC0_F05874", row["TPAC0_F02077"]);
                    }
                }
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Region "227": sets fields on row 0 of three TaxQCDataRep tables. This assumes target.QB
        /// is a TaxQCDataRep that holds at least one row in each. Otherwise the cast or the Rows[0]
        /// access throws, and the catch skips the rest.
        /// </summary>
        private void CopyRegion227(VAGB source)
        {
            try
            {
                // The three values are set on the row objects directly, not through SetValue, so
                // no per-field catch wraps them. A failure in any one skips the later ones and the
                // history row.
                TaxQCDataRep rep = (TaxQCDataRep)this.target.QB;
                TaxQCDataRep.YV yv = (TaxQCDataRep.YV) rep.YV.Rows[0];
                // Only this first value is read with PE. The other two use NE, like the history
                // copies.
                yv.G = source.PE("FA.FCRC1", "FA10_F00458");
                TaxQCDataRep.KX kx = (TaxQCDataRep.KX) rep.KX.Rows[0];
                kx.FD = source.NE("FA.FA20", "FA20_F00340");
                TaxQCDataRep.RW rw = (TaxQCDataRep.RW)rep.RW.Rows[0];
                rw.C = source.NE("FA.FA30", "FA30_F01583");

                // Fills history row 0 with tax year 2010. Each column is looked up by its name in
                // the FA.FCRC1 source.
                const int year = 0;
                // Unlike B's history rows, these AE calls sit inside this method's catch. A
                // failure here quietly ends region 227 instead of stopping B.
                this.target.AE("TPax0_PST_Berechtigte_Person", "TaxYear", year, 2010);
                // The columns come from rep's own TPax0_PST_Berechtigte_Person table, not from
                // target.KD. If that table has a TaxYear column, the loop replaces 2010 with NE's
                // value for it.
                foreach (DataColumn col in rep.TPax0_PST_Berechtigte_Person.Columns)
                {
                    this.target.AE("TPax0_PST_Berechtigte_Person", col.ColumnName, year, source.NE("FA.FCRC1", col.ColumnName));
                }
            }
            catch (Exception)
            {
            }
        }
    }
}
