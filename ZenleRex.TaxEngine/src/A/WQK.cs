/*
 * Carries data from a source SBN into the single XFK held in target: first a fixed list of columns
 * from the first row of the table under key 799, then a fixed sequence of CarryForward steps plus
 * at most one province step chosen from target.IK, then multi-row profile and user-form tables.
 * Reads come from DataTables returned by source.IS and from source.PU, BU, CU and HS. Writes go to
 * target.KU, with table and column names given as OQK.W calls on integer keys, usually the same
 * table key on both sides. The constructor only stores the target, and W is the one public entry
 * that drives every private step. Most writes sit inside catch-all blocks, so a failing value or
 * step is skipped while W goes on, but W's own table reads and the direct KU calls in its profile
 * loops have no catch and can throw out of W.
 */
namespace A
{
    using ZenleRex.TaxEngine;
    using System;
    using System.Data;

    /// <summary>
    /// Keeps one XFK target for its whole lifetime; every call to W writes into that same target,
    /// so calling W with two different sources layers the second source's values over the first
    /// wherever they share cells.
    /// </summary>
    public class WQK
    {
        /// <summary>
        /// Set once by the constructor and not reassigned in this class; every write here goes
        /// through it, and W and the province steps also read its IK, XS and EW members.
        /// </summary>
        private XFK target;

        /// <summary>
        /// Stores D without checking it, so a null D is only noticed when W first uses the target.
        /// </summary>
        public WQK(XFK D)
        {
            this.target = D;
        }

        /// <summary>
        /// Runs in three phases in a fixed order: column copies from the first row under key 799,
        /// then the CarryForward steps and one optional province step, then the profile and
        /// user-form tables row by row. The second phase is fully guarded step by step, while the
        /// first and third can throw out of W.
        /// </summary>
        public void W(SBN D)
        {
            // The table is indexed without a null or row-count check and W has no catch around it,
            // so a missing table or one with no rows throws out of W before any value is written.
            System.Data.DataTable table = D.IS(OQK.W(0x31f));
            System.Data.DataRow row = table.Rows[0];
            // 0x1cb5 and 7349 are the same integer, so this tests the column read below; the hex
            // and decimal forms used later for 472, 491 and 397 pair up the same way, so each test
            // matches the column it guards.
            if (table.Columns[OQK.W(0x1cb5)] != null)
            {
                // ZD is assigned directly rather than through SetValue, so a DBNull or non-numeric
                // cell makes Convert.ToInt32 throw, and that exception leaves W with nothing after
                // this point done.
                this.target.ZD = System.Convert.ToInt32(row[OQK.W(0x1cb5)]);
                // The column under key 7349 is copied here only as part of this block, and it is
                // the same key that the profile loops further down leave out of every column walk.
                this.SetValue(OQK.W(799), OQK.W(7349), 0, row[OQK.W(7349)]);
            }
            // In this run of copies the value is passed as stored whenever the source column
            // exists, so a DBNull cell is handed on to KU rather than skipped.
            if (table.Columns[OQK.W(75292)] != null)
            {
                this.SetValue(OQK.W(799), OQK.W(75292), 0, row[OQK.W(75292)]);
            }
            if (table.Columns[OQK.W(75311)] != null)
            {
                this.SetValue(OQK.W(799), OQK.W(75311), 0, row[OQK.W(75311)]);
            }
            if (table.Columns[OQK.W(16452)] != null)
            {
                this.SetValue(OQK.W(799), OQK.W(16452), 0, row[OQK.W(16452)]);
            }
            if (table.Columns[OQK.W(56481)] != null)
            {
                this.SetValue(OQK.W(799), OQK.W(56481), 0, row[OQK.W(56481)]);
            }
            if (table.Columns[OQK.W(15619)] != null)
            {
                this.SetValue(OQK.W(799), OQK.W(15619), 0, row[OQK.W(15619)]);
            }
            if (table.Columns[OQK.W(75597)] != null)
            {
                this.SetValue(OQK.W(799), OQK.W(75597), 0, row[OQK.W(75597)]);
            }
            // For this and the next several columns a null source cell is not passed at all, so
            // whatever the target already held in that cell stays untouched.
            if (table.Columns[OQK.W(75389)] != null)
            {
                if (!row.IsNull(OQK.W(75389)))
                {
                    this.SetValue(OQK.W(799), OQK.W(75389), 0, row[OQK.W(75389)]);
                }
            }
            if (table.Columns[OQK.W(75368)] != null)
            {
                if (!row.IsNull(OQK.W(75368)))
                {
                    this.SetValue(OQK.W(799), OQK.W(75368), 0, row[OQK.W(75368)]);
                }
            }
            if (table.Columns[OQK.W(75404)] != null)
            {
                if (!row.IsNull(OQK.W(75404)))
                {
                    this.SetValue(OQK.W(799), OQK.W(75404), 0, row[OQK.W(75404)]);
                }
            }
            if (table.Columns[OQK.W(3547)] != null)
            {
                if (!row.IsNull(OQK.W(3547)))
                {
                    this.SetValue(OQK.W(799), OQK.W(3547), 0, row[OQK.W(3547)]);
                }
            }
            if (table.Columns[OQK.W(428)] != null)
            {
                if (!row.IsNull(OQK.W(428)))
                {
                    this.SetValue(OQK.W(799), OQK.W(428), 0, row[OQK.W(428)]);
                }
            }
            if (table.Columns[OQK.W(75461)] != null)
            {
                if (!row.IsNull(OQK.W(75461)))
                {
                    this.SetValue(OQK.W(799), OQK.W(75461), 0, row[OQK.W(75461)]);
                }
            }
            if (table.Columns[OQK.W(75491)] != null)
            {
                if (!row.IsNull(OQK.W(75491)))
                {
                    this.SetValue(OQK.W(799), OQK.W(75491), 0, row[OQK.W(75491)]);
                }
            }
            // From here the copies go back to passing the value without a null test, as in the
            // first run.
            if (table.Columns[OQK.W(75500)] != null)
            {
                this.SetValue(OQK.W(799), OQK.W(75500), 0, row[OQK.W(75500)]);
            }
            if (table.Columns[OQK.W(75517)] != null)
            {
                this.SetValue(OQK.W(799), OQK.W(75517), 0, row[OQK.W(75517)]);
            }
            if (table.Columns[OQK.W(0x1d8)] != null)
            {
                this.SetValue(OQK.W(799), OQK.W(472), 0, row[OQK.W(472)]);
            }
            if (table.Columns[OQK.W(0x1eb)] != null)
            {
                this.SetValue(OQK.W(799), OQK.W(491), 0, row[OQK.W(491)]);
            }
            if (table.Columns[OQK.W(6665)] != null)
            {
                this.SetValue(OQK.W(799), OQK.W(6665), 0, row[OQK.W(6665)]);
            }
            if (table.Columns[OQK.W(1)] != null)
            {
                this.SetValue(OQK.W(799), OQK.W(1), 0, row[OQK.W(1)]);
            }
            if (table.Columns[OQK.W(4555)] != null)
            {
                this.SetValue(OQK.W(799), OQK.W(4555), 0, row[OQK.W(4555)]);
            }
            if (table.Columns[OQK.W(75580)] != null)
            {
                this.SetValue(OQK.W(799), OQK.W(75580), 0, row[OQK.W(75580)]);
            }
            if (table.Columns[OQK.W(0x18d)] != null)
            {
                this.SetValue(OQK.W(799), OQK.W(397), 0, row[OQK.W(397)]);
            }
            if (table.Columns[OQK.W(75683)] != null)
            {
                if (!row.IsNull(OQK.W(75683)))
                {
                    this.SetValue(OQK.W(799), OQK.W(75683), 0, row[OQK.W(75683)]);
                }
            }
            if (table.Columns[OQK.W(75664)] != null)
            {
                this.SetValue(OQK.W(799), OQK.W(75664), 0, row[OQK.W(75664)]);
            }
            if (table.Columns[OQK.W(14682)] != null)
            {
                this.SetValue(OQK.W(799), OQK.W(14682), 0, row[OQK.W(14682)]);
            }
            if (table.Columns[OQK.W(75639)] != null)
            {
                this.SetValue(OQK.W(799), OQK.W(75639), 0, row[OQK.W(75639)]);
            }
            if (table.Columns[OQK.W(75866)] != null)
            {
                this.SetValue(OQK.W(799), OQK.W(75866), 0, row[OQK.W(75866)]);
            }
            // Each of these steps catches its own exceptions, so a failure inside one ends only
            // the rest of that step and the next call still runs; the order here is also the order
            // in which their writes reach the target.
            this.CarryForwardStatus(D);
            this.CarryForwardGroup1(D);
            this.CarryForwardGroup2(D);
            this.CarryForwardGroup3(D);
            this.CarryForwardRowValues(D);
            this.CarryForwardProvinceValue(D);
            this.CarryForwardBalances(D);
            this.CarryForwardTotals(D);
            this.CarryForwardGroup4(D);
            this.CarryForwardGroup5(D);
            this.CarryForwardFlaggedEntries1(D);
            this.CarryForwardFlaggedEntries2(D);
            this.CarryForwardFlaggedEntries3(D);
            this.CarryForwardExcessEntries(D);
            // IK is read once into a local; when it is null no province step runs, and when it
            // matches none of the six keys none runs either.
            string province;
            if ((province = this.target.IK) != null)
            {
                if (province == OQK.W(330))
                {
                    this.CarryForwardProvince1(D);
                }
                else if (province == OQK.W(794))
                {
                    this.CarryForwardProvince2(D);
                }
                else if (province == OQK.W(5214))
                {
                    this.CarryForwardProvince3(D);
                }
                else if (province == OQK.W(856))
                {
                    this.CarryForwardProvince4(D);
                }
                else if (province == OQK.W(7334))
                {
                    this.CarryForwardProvince5(D);
                }
                else if (province == OQK.W(1100))
                {
                    // Key 1100 is the same one CarryForwardProvinceValue compares IK with, so that
                    // step and this branch act on the same condition.
                    this.CarryForwardQuebec(D);
                }
            }
            // Each profile table in the target gets row 0 from a single-row source table and rows
            // from 1 up from the source's KS rows shifted down by one, so row 0 holds the values
            // read now and the later rows hold the carried series.
            int rowIndex = 0;
            // Row 0 of the table under key 28026 gets XFK.W minus one under the column at key
            // 40407, set before the per-column values for the same row.
            this.target.KU(OQK.W(28026), OQK.W(40407), rowIndex, (XFK.W - 1));
            // The column list comes from the target's XS table, not the source's, and the columns
            // under keys 7349 and 5509 are skipped; 5509 is the column other steps here read as a
            // row id. The value for each column is read from the source table under key 5847,
            // while the target table key is 28026.
            foreach (System.Data.DataColumn column in this.target.XS.ProfileIncY1.Columns)
            {
                if ((!column.ColumnName.Equals(OQK.W(7349)) && !column.ColumnName.Equals(OQK.W(5509))))
                {
                    this.target.KU(OQK.W(28026), column.ColumnName, rowIndex, D.PU(OQK.W(5847), column.ColumnName));
                }
            }
            // Same row-0 fill, pairing source key 5883 with target key 28051.
            foreach (System.Data.DataColumn column in this.target.XS.ProfileNetIncY1.Columns)
            {
                if ((!column.ColumnName.Equals(OQK.W(7349)) && !column.ColumnName.Equals(OQK.W(5509))))
                {
                    this.target.KU(OQK.W(28051), column.ColumnName, rowIndex, D.PU(OQK.W(5883), column.ColumnName));
                }
            }
            // Same row-0 fill, pairing source key 5666 with target key 28113.
            foreach (System.Data.DataColumn column in this.target.XS.ProfileTaxableIncY1.Columns)
            {
                if ((!column.ColumnName.Equals(OQK.W(7349)) && !column.ColumnName.Equals(OQK.W(5509))))
                {
                    this.target.KU(OQK.W(28113), column.ColumnName, rowIndex, D.PU(OQK.W(5666), column.ColumnName));
                }
            }
            // Same row-0 fill, pairing source key 3316 with target key 28082.
            foreach (System.Data.DataColumn column in this.target.XS.ProfileResultY1.Columns)
            {
                if ((!column.ColumnName.Equals(OQK.W(7349)) && !column.ColumnName.Equals(OQK.W(5509))))
                {
                    this.target.KU(OQK.W(28082), column.ColumnName, rowIndex, D.PU(OQK.W(3316), column.ColumnName));
                }
            }
            // Source row i lands in target row i + 1 because row 0 is already taken; for example,
            // two source rows fill target rows 1 and 2. The bound is the source KS row count while
            // the columns are the target's, and these KU calls have no catch, so any failure here
            // leaves W.
            for (int i = 0; i < D.KS.ProfileIncY1.Rows.Count; i++)
            {
                foreach (System.Data.DataColumn column in this.target.XS.ProfileIncY1.Columns)
                {
                    if ((!column.ColumnName.Equals(OQK.W(7349)) && !column.ColumnName.Equals(OQK.W(5509))))
                    {
                        this.target.KU(OQK.W(28026), column.ColumnName, i + 1, D.PU(OQK.W(28026), column.ColumnName, i));
                    }
                }
            }
            // A while loop that keeps the same i to i + 1 shift as the for loops around it, for
            // the table under key 28051.
            int netRow = 0;
            while (netRow < D.KS.ProfileNetIncY1.Rows.Count)
            {
                foreach (System.Data.DataColumn column in this.target.XS.ProfileNetIncY1.Columns)
                {
                    if ((!column.ColumnName.Equals(OQK.W(7349)) && !column.ColumnName.Equals(OQK.W(5509))))
                    {
                        this.target.KU(OQK.W(28051), column.ColumnName, netRow + 1, D.PU(OQK.W(28051), column.ColumnName, netRow));
                    }
                }
                netRow++;
            }
            // Same shift for the table under key 28113.
            for (int j = 0; j < D.KS.ProfileTaxableIncY1.Rows.Count; j++)
            {
                foreach (System.Data.DataColumn column in this.target.XS.ProfileTaxableIncY1.Columns)
                {
                    if ((!column.ColumnName.Equals(OQK.W(7349)) && !column.ColumnName.Equals(OQK.W(5509))))
                    {
                        this.target.KU(OQK.W(28113), column.ColumnName, j + 1, D.PU(OQK.W(28113), column.ColumnName, j));
                    }
                }
            }
            // Same shift for the table under key 28082.
            for (int k = 0; k < D.KS.ProfileResultY1.Rows.Count; k++)
            {
                foreach (System.Data.DataColumn column in this.target.XS.ProfileResultY1.Columns)
                {
                    if ((!column.ColumnName.Equals(OQK.W(7349)) && !column.ColumnName.Equals(OQK.W(5509))))
                    {
                        this.target.KU(OQK.W(28082), column.ColumnName, k + 1, D.PU(OQK.W(28082), column.ColumnName, k));
                    }
                }
            }
            // User form tables get no row 0 fill and are read through BU instead of PU; source row
            // m still goes to target row m + 1, so target row 0 of these tables receives nothing
            // from W.
            for (int m = 0; m < D.KS.UserFedForms.Rows.Count; m++)
            {
                foreach (System.Data.DataColumn column in this.target.XS.UserFedForms.Columns)
                {
                    if ((!column.ColumnName.Equals(OQK.W(7349)) && !column.ColumnName.Equals(OQK.W(5509))))
                    {
                        this.target.KU(OQK.W(28434), column.ColumnName, m + 1, D.BU(OQK.W(28434), column.ColumnName, m));
                    }
                }
            }
            // Same shifted copy for the second user form table, under key 28459.
            for (int n = 0; n < D.KS.UserProvForms.Rows.Count; n++)
            {
                foreach (System.Data.DataColumn column in this.target.XS.UserProvForms.Columns)
                {
                    if ((!column.ColumnName.Equals(OQK.W(7349)) && !column.ColumnName.Equals(OQK.W(5509))))
                    {
                        this.target.KU(OQK.W(28459), column.ColumnName, n + 1, D.BU(OQK.W(28459), column.ColumnName, n));
                    }
                }
            }
        }

        /// <summary>
        /// Passes one value to KU for the given row and discards any exception, so a missing target
        /// column, a bad type or a row index out of range drops only that value. The caller
        /// evaluates the value before this try, so an exception while reading the source cell is
        /// not caught here but by the caller's own catch, if any.
        /// </summary>
        private void SetValue(string tableName, string columnName, int rowIndex, object value)
        {
            try
            {
                this.target.KU(tableName, columnName, rowIndex, value);
            }
            catch (System.Exception)
            {
            }
        }

        /// <summary>
        /// Same as the overload above for the calls that give no row index, with the same rule that
        /// a failing KU call drops only that value.
        /// </summary>
        private void SetValue(string tableName, string columnName, object value)
        {
            try
            {
                this.target.KU(tableName, columnName, value);
            }
            catch (System.Exception)
            {
            }
        }

        /// <summary>
        /// Works on the first row of the table under key 4063: when the 4070 cell holds a positive
        /// int, 4102 gets the fixed value under key 881, otherwise the source's own 4102 value is
        /// passed on, and 5746 is copied as stored.
        /// </summary>
        private void CarryForwardStatus(SBN source)
        {
            try
            {
                System.Data.DataTable table = source.IS(OQK.W(4063));
                if (((table != null) && (table.Rows.Count != 0)))
                {
                    System.Data.DataRow row = table.Rows[0];
                    if (table.Columns[OQK.W(4102)] != null)
                    {
                        if (((int)row[OQK.W(4070)]) > 0)
                        {
                            this.SetValue(OQK.W(4063), OQK.W(4102), OQK.W(881));
                        }
                    }
                    // The (int) cast unboxes and needs the cell to hold a boxed int; any other
                    // type, DBNull included, throws, and the catch then ends the step before 5746
                    // is copied.
                    if ((table.Columns[OQK.W(4070)] != null) && (((int)row[OQK.W(4070)]) > 0))
                    {
                        this.SetValue(OQK.W(4063), OQK.W(4102), OQK.W(881));
                    }
                    else if (table.Columns[OQK.W(4102)] != null)
                    {
                        this.SetValue(OQK.W(4063), OQK.W(4102), row[OQK.W(4102)]);
                    }
                    if (table.Columns[OQK.W(5746)] != null)
                    {
                        this.SetValue(OQK.W(4063), OQK.W(5746), row[OQK.W(5746)]);
                    }
                }
            }
            catch (System.Exception)
            {
            }
        }

        private void CarryForwardTotals(SBN source)
        {
            try
            {
                double amount = 0.0;
                System.Data.DataTable table = source.IS(OQK.W(15769));
                // A missing or empty 15769 table ends the step before any sum is built, including
                // those whose inputs live in other tables.
                if (((table == null) || (table.Rows.Count == 0)))
                {
                    return;
                }
                System.Data.DataRow row = table.Rows[0];
                if (table.Columns[OQK.W(3750)] != null)
                {
                    this.SetValue(OQK.W(15769), OQK.W(3750), row[OQK.W(3750)]);
                }
                if (table.Columns[OQK.W(3763)] != null)
                {
                    this.SetValue(OQK.W(15769), OQK.W(3763), row[OQK.W(3763)]);
                }
                if (table.Columns[OQK.W(4628)] != null)
                {
                    this.SetValue(OQK.W(15769), OQK.W(4628), row[OQK.W(4628)]);
                }
                if (table.Columns[OQK.W(4654)] != null)
                {
                    this.SetValue(OQK.W(15769), OQK.W(4654), row[OQK.W(4654)]);
                }
                if (table.Columns[OQK.W(4667)] != null)
                {
                    this.SetValue(OQK.W(15769), OQK.W(4667), row[OQK.W(4667)]);
                }
                if (table.Columns[OQK.W(4154)] != null)
                {
                    this.SetValue(OQK.W(15769), OQK.W(4154), row[OQK.W(4154)]);
                }
                if (table.Columns[OQK.W(4252)] != null)
                {
                    this.SetValue(OQK.W(15769), OQK.W(4252), row[OQK.W(4252)]);
                }
                // Presence is tested on the column at key 7533, but the value is read from 5400
                // and written under 7705; a null 5400 cell gives 0.
                if (table.Columns[OQK.W(7533)] != null)
                {
                    amount = 0.0;
                    if (!row.IsNull(OQK.W(5400)))
                    {
                        amount += System.Convert.ToDouble(row[OQK.W(5400)]);
                    }
                    this.SetValue(OQK.W(15769), OQK.W(7705), amount);
                }
                if (table.Columns[OQK.W(3216)] != null)
                {
                    this.SetValue(OQK.W(15769), OQK.W(3216), row[OQK.W(3216)]);
                }
                // netIncome is the 40768 value of the first row under key 5883 plus this table's
                // own 3702 value; for example 1200 plus 300 writes 1500 under 3702, and with
                // neither column present 0 is written.
                double netIncome = 0.0;
                System.Data.DataTable otherTable = source.IS(OQK.W(5883));
                if (((otherTable != null) && (otherTable.Rows.Count != 0)))
                {
                    System.Data.DataRow otherRow = otherTable.Rows[0];
                    if (otherTable.Columns[OQK.W(40768)] != null)
                    {
                        netIncome = System.Convert.ToDouble(otherRow[OQK.W(40768)]);
                    }
                }
                if (table.Columns[OQK.W(3702)] != null)
                {
                    netIncome += System.Convert.ToDouble(row[OQK.W(3702)]);
                }
                this.SetValue(OQK.W(15769), OQK.W(3702), netIncome);
                // adjustment (41466) and carryover (41451) both come from the first row under key
                // 5666; adjustment is added later to both the 4839 total and the 63073 total.
                double adjustment = 0.0;
                amount = 0.0;
                double carryover = 0.0;
                otherTable = source.IS(OQK.W(5666));
                if (((otherTable != null) && (otherTable.Rows.Count != 0)))
                {
                    System.Data.DataRow taxableRow = otherTable.Rows[0];
                    if (otherTable.Columns[OQK.W(41466)] != null)
                    {
                        adjustment = System.Convert.ToDouble(taxableRow[OQK.W(41466)]);
                    }
                    if (otherTable.Columns[OQK.W(41451)] != null)
                    {
                        carryover = System.Convert.ToDouble(taxableRow[OQK.W(41451)]);
                    }
                }
                if (table.Columns[OQK.W(4839)] != null)
                {
                    amount = System.Convert.ToDouble(row[OQK.W(4839)]);
                }
                // For example a 4839 value of 2000 and an adjustment of 150 write 2150; with no
                // 4839 column the adjustment alone is written.
                amount += adjustment;
                this.SetValue(OQK.W(15769), OQK.W(4839), amount);
                System.Data.DataTable schedule = source.IS(OQK.W(28395));
                if (((schedule != null) && (schedule.Rows.Count != 0)))
                {
                    row = schedule.Rows[0];
                    // Walks the numbers 1 to 17 (0x11 is 17), appending each to the 1787 key's
                    // name, so the names end in 1 through 17; any that the schedule lacks are
                    // skipped.
                    for (int i = 1; i <= 0x11; i++)
                    {
                        string suffix = System.Convert.ToString(i);
                        if (schedule.Columns[OQK.W(1787) + suffix] != null)
                        {
                            this.SetValue(OQK.W(28395), OQK.W(1787) + suffix, row[OQK.W(1787) + suffix]);
                        }
                    }
                    if (schedule.Columns[OQK.W(63511)] != null)
                    {
                        carryover += System.Convert.ToDouble(row[OQK.W(63511)]);
                    }
                }
                // carryover is written even when the schedule is missing, and then holds just the
                // 41451 value from the 5666 table.
                this.SetValue(OQK.W(28395), OQK.W(63511), carryover);
                double balance = 0.0;
                // balance starts from the 4628 value of the first row under key 4680, read from
                // the source rather than the target.
                otherTable = source.IS(OQK.W(4680));
                if (((otherTable != null) && (otherTable.Rows.Count != 0)))
                {
                    System.Data.DataRow balanceRow = otherTable.Rows[0];
                    if (otherTable.Columns[OQK.W(4628)] != null)
                    {
                        balance = System.Convert.ToDouble(balanceRow[OQK.W(4628)]);
                    }
                }
                schedule = source.IS(OQK.W(28395));
                if (((schedule != null) && (schedule.Rows.Count != 0)))
                {
                    row = schedule.Rows[0];
                    // Same 1 to 17 walk with the 307 key prefix, except that 8 and 9 copy two
                    // fixed column keys each in place of the prefixed name.
                    for (int j = 1; j <= 0x11; j++)
                    {
                        if (j == 8)
                        {
                            if (schedule.Columns[OQK.W(21654)] != null)
                            {
                                this.SetValue(OQK.W(28395), OQK.W(21654), row[OQK.W(21654)]);
                            }
                            if (schedule.Columns[OQK.W(32768)] != null)
                            {
                                this.SetValue(OQK.W(28395), OQK.W(32768), row[OQK.W(32768)]);
                            }
                        }
                        else if (j == 9)
                        {
                            if (schedule.Columns[OQK.W(22767)] != null)
                            {
                                this.SetValue(OQK.W(28395), OQK.W(22767), row[OQK.W(22767)]);
                            }
                            if (schedule.Columns[OQK.W(32773)] != null)
                            {
                                this.SetValue(OQK.W(28395), OQK.W(32773), row[OQK.W(32773)]);
                            }
                        }
                        else
                        {
                            string suffix = System.Convert.ToString(j);
                            if (schedule.Columns[OQK.W(307) + suffix] != null)
                            {
                                this.SetValue(OQK.W(28395), OQK.W(307) + suffix, row[OQK.W(307) + suffix]);
                            }
                        }
                    }
                    if (schedule.Columns[OQK.W(66939)] != null)
                    {
                        balance += System.Convert.ToDouble(row[OQK.W(66939)]);
                    }
                }
                // balance is the 4680 table's 4628 value plus the schedule's 66939 value; for
                // example 700 plus 50 writes 750, and it is written even without a schedule row.
                this.SetValue(OQK.W(28395), OQK.W(66939), balance);
                amount = 0.0;
                // schedule still holds the table fetched just above, so a null or empty one skips
                // these copies and leaves amount at 0.
                if (schedule != null)
                {
                    if (schedule.Rows.Count != 0)
                    {
                        row = schedule.Rows[0];
                        if (schedule.Columns[OQK.W(51577)] != null)
                        {
                            this.SetValue(OQK.W(28395), OQK.W(51577), row[OQK.W(51577)]);
                        }
                        if (schedule.Columns[OQK.W(51582)] != null)
                        {
                            this.SetValue(OQK.W(28395), OQK.W(51582), row[OQK.W(51582)]);
                        }
                        if (schedule.Columns[OQK.W(67044)] != null)
                        {
                            this.SetValue(OQK.W(28395), OQK.W(67044), row[OQK.W(67044)]);
                        }
                        if (schedule.Columns[OQK.W(67054)] != null)
                        {
                            this.SetValue(OQK.W(28395), OQK.W(67054), row[OQK.W(67054)]);
                        }
                        if (schedule.Columns[OQK.W(63061)] != null)
                        {
                            this.SetValue(OQK.W(28395), OQK.W(63061), row[OQK.W(63061)]);
                        }
                        if (schedule.Columns[OQK.W(67059)] != null)
                        {
                            this.SetValue(OQK.W(28395), OQK.W(67059), row[OQK.W(67059)]);
                        }
                        if (schedule.Columns[OQK.W(67059)] != null)
                        {
                            this.SetValue(OQK.W(28395), OQK.W(67059), row[OQK.W(67059)]);
                        }
                        if (schedule.Columns[OQK.W(63073)] != null)
                        {
                            amount = System.Convert.ToDouble(row[OQK.W(63073)]);
                        }
                    }
                }
                // amount is the schedule's 63073 value plus the same adjustment already added to
                // 4839; with no schedule row, the written value is the adjustment alone.
                amount += adjustment;
                this.SetValue(OQK.W(28395), OQK.W(63073), amount);
            }
            catch (System.Exception)
            {
            }
        }

        /// <summary>
        /// Moves two first-row values of the table under key 4680 into other columns of that table
        /// key, 3763 into 3750 and 4667 into 4654, then builds two sums for the table under key
        /// 16770.
        /// </summary>
        private void CarryForwardBalances(SBN source)
        {
            try
            {
                System.Data.DataTable table = source.IS(OQK.W(4680));
                if (((table != null) && (table.Rows.Count != 0)))
                {
                    System.Data.DataRow row = table.Rows[0];
                    if (table.Columns[OQK.W(3763)] != null)
                    {
                        this.SetValue(OQK.W(4680), OQK.W(3750), row[OQK.W(3763)]);
                    }
                    if (table.Columns[OQK.W(4667)] != null)
                    {
                        this.SetValue(OQK.W(4680), OQK.W(4654), row[OQK.W(4667)]);
                    }
                }
                // addition comes from the 5666 table's 41466 column and previousBalance from the
                // 1255 table's 15604 column; each stays 0 when its table, row or column is
                // missing.
                double addition = 0.0;
                double total = 0.0;
                double balance = 0.0;
                double previousBalance = 0.0;
                System.Data.DataTable taxableTable = source.IS(OQK.W(5666));
                if (((taxableTable != null) && (taxableTable.Rows.Count != 0)))
                {
                    System.Data.DataRow taxableRow = taxableTable.Rows[0];
                    if (taxableTable.Columns[OQK.W(41466)] != null)
                    {
                        addition = System.Convert.ToDouble(taxableRow[OQK.W(41466)]);
                    }
                }
                System.Data.DataTable balanceTable = source.IS(OQK.W(1255));
                if (((balanceTable != null) && (balanceTable.Rows.Count != 0)))
                {
                    System.Data.DataRow balanceRow = balanceTable.Rows[0];
                    if (balanceTable.Columns[OQK.W(15604)] != null)
                    {
                        previousBalance = System.Convert.ToDouble(balanceRow[OQK.W(15604)]);
                    }
                }
                // table is reused for the 16770 table; unlike the 4680 block, a missing or empty
                // table here still lets the sums below run, with total and balance at 0.
                table = source.IS(OQK.W(16770));
                if (((table != null) && (table.Rows.Count != 0)))
                {
                    System.Data.DataRow accountRow = table.Rows[0];
                    if (table.Columns[OQK.W(29245)] != null)
                    {
                        this.SetValue(OQK.W(16770), OQK.W(29245), accountRow[OQK.W(29245)]);
                    }
                    if (table.Columns[OQK.W(25382)] != null)
                    {
                        this.SetValue(OQK.W(16770), OQK.W(25382), accountRow[OQK.W(25382)]);
                    }
                    if (table.Columns[OQK.W(29254)] != null)
                    {
                        this.SetValue(OQK.W(16770), OQK.W(29254), accountRow[OQK.W(29254)]);
                    }
                    if (table.Columns[OQK.W(29263)] != null)
                    {
                        this.SetValue(OQK.W(16770), OQK.W(29263), accountRow[OQK.W(29263)]);
                    }
                    if (table.Columns[OQK.W(29272)] != null)
                    {
                        this.SetValue(OQK.W(16770), OQK.W(29272), accountRow[OQK.W(29272)]);
                    }
                    if (table.Columns[OQK.W(29281)] != null)
                    {
                        this.SetValue(OQK.W(16770), OQK.W(29281), accountRow[OQK.W(29281)]);
                    }
                    // The 29290 value is held back for the sum below instead of being copied
                    // directly.
                    if (table.Columns[OQK.W(29290)] != null)
                    {
                        total = System.Convert.ToDouble(accountRow[OQK.W(29290)]);
                    }
                    if (table.Columns[OQK.W(29299)] != null)
                    {
                        this.SetValue(OQK.W(16770), OQK.W(29299), accountRow[OQK.W(29299)]);
                    }
                    if (table.Columns[OQK.W(29304)] != null)
                    {
                        this.SetValue(OQK.W(16770), OQK.W(29304), accountRow[OQK.W(29304)]);
                    }
                    if (table.Columns[OQK.W(17773)] != null)
                    {
                        this.SetValue(OQK.W(16770), OQK.W(17773), accountRow[OQK.W(17773)]);
                    }
                    if (table.Columns[OQK.W(7598)] != null)
                    {
                        this.SetValue(OQK.W(16770), OQK.W(7598), accountRow[OQK.W(7598)]);
                    }
                    // The 15642 value is likewise held back and combined with previousBalance
                    // below.
                    if (table.Columns[OQK.W(15642)] != null)
                    {
                        balance = System.Convert.ToDouble(accountRow[OQK.W(15642)]);
                    }
                }
                // Both sums are written even with no 16770 row; for example total 5000 plus
                // addition 150 writes 5150, and balance 800 plus previousBalance 200 writes 1000.
                total += addition;
                this.SetValue(OQK.W(16770), OQK.W(29290), total);
                balance += previousBalance;
                this.SetValue(OQK.W(16770), OQK.W(15642), balance);
            }
            catch (System.Exception)
            {
            }
        }

        /// <summary>
        /// Copies nine columns for every row of the table under key 3558, using the source row
        /// position as the target row index, so source row 2 writes target row 2.
        /// </summary>
        private void CarryForwardRowValues(SBN source)
        {
            try
            {
                System.Data.DataTable table = source.IS(OQK.W(3558));
                if (((table == null) || (table.Rows.Count == 0)))
                {
                    return;
                }
                for (int rowIndex = 0; rowIndex < table.Rows.Count; rowIndex++)
                {
                    System.Data.DataRow row = table.Rows[rowIndex];
                    if (table.Columns[OQK.W(29676)] != null)
                    {
                        // Null cells are skipped, so the target cell keeps its earlier value
                        // instead of receiving DBNull.
                        if (!row.IsNull(table.Columns[OQK.W(29676)]))
                        {
                            this.SetValue(OQK.W(3558), OQK.W(29676), rowIndex, row[OQK.W(29676)]);
                        }
                    }
                    if (table.Columns[OQK.W(21482)] != null)
                    {
                        if (!row.IsNull(table.Columns[OQK.W(21482)]))
                        {
                            this.SetValue(OQK.W(3558), OQK.W(21482), rowIndex, row[OQK.W(21482)]);
                        }
                    }
                    if (table.Columns[OQK.W(21500)] != null)
                    {
                        if (!row.IsNull(table.Columns[OQK.W(21500)]))
                        {
                            this.SetValue(OQK.W(3558), OQK.W(21500), rowIndex, row[OQK.W(21500)]);
                        }
                    }
                    if (table.Columns[OQK.W(5981)] != null)
                    {
                        if (!row.IsNull(table.Columns[OQK.W(5981)]))
                        {
                            this.SetValue(OQK.W(3558), OQK.W(5981), rowIndex, row[OQK.W(5981)]);
                        }
                    }
                    if (table.Columns[OQK.W(29711)] != null)
                    {
                        if (!row.IsNull(table.Columns[OQK.W(29711)]))
                        {
                            this.SetValue(OQK.W(3558), OQK.W(29711), rowIndex, row[OQK.W(29711)]);
                        }
                    }
                    if (table.Columns[OQK.W(29687)] != null)
                    {
                        if (!row.IsNull(table.Columns[OQK.W(29687)]))
                        {
                            this.SetValue(OQK.W(3558), OQK.W(29687), rowIndex, row[OQK.W(29687)]);
                        }
                    }
                    if (table.Columns[OQK.W(14865)] != null)
                    {
                        if (!row.IsNull(table.Columns[OQK.W(14865)]))
                        {
                            this.SetValue(OQK.W(3558), OQK.W(14865), rowIndex, row[OQK.W(14865)]);
                        }
                    }
                    if (table.Columns[OQK.W(14850)] != null)
                    {
                        if (!row.IsNull(table.Columns[OQK.W(14850)]))
                        {
                            this.SetValue(OQK.W(3558), OQK.W(14850), rowIndex, row[OQK.W(14850)]);
                        }
                    }
                    if (table.Columns[OQK.W(5988)] != null)
                    {
                        if (!row.IsNull(table.Columns[OQK.W(5988)]))
                        {
                            this.SetValue(OQK.W(3558), OQK.W(5988), rowIndex, row[OQK.W(5988)]);
                        }
                    }
                }
            }
            catch (System.Exception)
            {
            }
        }

        /// <summary>
        /// The 3702 value of the first row under key 3187 is written under 4863 of that table key;
        /// the 6173 table's 4863 gets that same value when target.IK equals key 1100 and the 6173
        /// source table's own 4252 value otherwise. A null IK makes Equals throw, and the catch
        /// ends the step.
        /// </summary>
        private void CarryForwardProvinceValue(SBN source)
        {
            try
            {
                System.Data.DataTable table = source.IS(OQK.W(3187));
                if (((table != null) && (table.Rows.Count != 0)))
                {
                    System.Data.DataRow row = table.Rows[0];
                    if (table.Columns[OQK.W(3702)] != null)
                    {
                        this.SetValue(OQK.W(3187), OQK.W(4863), row[OQK.W(3702)]);
                    }
                    if (this.target.IK.Equals(OQK.W(1100)))
                    {
                        // This read has no column check, so a missing 3702 column throws before
                        // SetValue is entered and the catch ends the step.
                        this.SetValue(OQK.W(6173), OQK.W(4863), row[OQK.W(3702)]);
                    }
                }
                // Sits outside the 3187 block, so it runs even when that table is missing or
                // empty.
                if (!this.target.IK.Equals(OQK.W(1100)))
                {
                    table = source.IS(OQK.W(6173));
                    if (((table != null) && (table.Rows.Count != 0)))
                    {
                        System.Data.DataRow provinceRow = table.Rows[0];
                        if (table.Columns[OQK.W(4252)] != null)
                        {
                            this.SetValue(OQK.W(6173), OQK.W(4863), provinceRow[OQK.W(4252)]);
                        }
                    }
                }
            }
            catch (System.Exception)
            {
            }
        }

        /// <summary>
        /// Copies one first-row value of the table under key 83 from column 6220 into column 68832.
        /// </summary>
        private void CarryForwardGroup4(SBN source)
        {
            try
            {
                System.Data.DataTable table = source.IS(OQK.W(83));
                if (((table != null) && (table.Rows.Count != 0)))
                {
                    System.Data.DataRow row = table.Rows[0];
                    if (table.Columns[OQK.W(6220)] != null)
                    {
                        this.SetValue(OQK.W(83), OQK.W(68832), row[OQK.W(6220)]);
                    }
                }
            }
            catch (System.Exception)
            {
            }
        }

        /// <summary>
        /// Copies one first-row value of the table under key 4909 from column 4587 into column
        /// 4863.
        /// </summary>
        private void CarryForwardGroup1(SBN source)
        {
            try
            {
                System.Data.DataTable table = source.IS(OQK.W(4909));
                if (((table != null) && (table.Rows.Count != 0)))
                {
                    System.Data.DataRow row = table.Rows[0];
                    if (table.Columns[OQK.W(4587)] != null)
                    {
                        this.SetValue(OQK.W(4909), OQK.W(4863), row[OQK.W(4587)]);
                    }
                }
            }
            catch (System.Exception)
            {
            }
        }

        /// <summary>
        /// Copies three first-row values of the table under key 28304 into other columns: 57022
        /// into 56891, 57142 into 57029 and 57226 into 57149, each only if its source column
        /// exists.
        /// </summary>
        private void CarryForwardGroup5(SBN source)
        {
            try
            {
                System.Data.DataTable table = source.IS(OQK.W(28304));
                if (((table != null) && (table.Rows.Count != 0)))
                {
                    System.Data.DataRow row = table.Rows[0];
                    if (table.Columns[OQK.W(57022)] != null)
                    {
                        this.SetValue(OQK.W(28304), OQK.W(56891), row[OQK.W(57022)]);
                    }
                    if (table.Columns[OQK.W(57142)] != null)
                    {
                        this.SetValue(OQK.W(28304), OQK.W(57029), row[OQK.W(57142)]);
                    }
                    if (table.Columns[OQK.W(57226)] != null)
                    {
                        this.SetValue(OQK.W(28304), OQK.W(57149), row[OQK.W(57226)]);
                    }
                }
            }
            catch (System.Exception)
            {
            }
        }

        /// <summary>
        /// Copies one first-row value of the table under key 4951 from column 81308 into column
        /// 15302.
        /// </summary>
        private void CarryForwardGroup3(SBN source)
        {
            try
            {
                System.Data.DataTable table = source.IS(OQK.W(4951));
                if (((table != null) && (table.Rows.Count != 0)))
                {
                    System.Data.DataRow row = table.Rows[0];
                    if (table.Columns[OQK.W(81308)] != null)
                    {
                        this.SetValue(OQK.W(4951), OQK.W(15302), row[OQK.W(81308)]);
                    }
                }
            }
            catch (System.Exception)
            {
            }
        }

        /// <summary>
        /// Copies one first-row value of the table under key 7605 from column 59769 into column
        /// 1882 when it is not null.
        /// </summary>
        private void CarryForwardGroup2(SBN source)
        {
            try
            {
                System.Data.DataTable table = source.IS(OQK.W(7605));
                if (((table != null) && (table.Rows.Count != 0)))
                {
                    System.Data.DataRow row = table.Rows[0];
                    // IsNull is called without first testing that the column exists; an absent
                    // column makes it throw and the catch ends the step.
                    if (!row.IsNull(OQK.W(59769)))
                    {
                        this.SetValue(OQK.W(7605), OQK.W(1882), row[OQK.W(59769)]);
                    }
                }
            }
            catch (System.Exception)
            {
            }
        }

        /// <summary>
        /// For each row of the table under key 6146, the row's 5509 id is the target row index, not
        /// its position. A row qualifies when its 4654 and 4667 cells both parse as doubles and
        /// 4667 plus 1 is below 4654; it then gets the fixed value under key 1397917 in 29480, the
        /// difference in 4804, and a copy of its other columns.
        /// </summary>
        private void CarryForwardExcessEntries(SBN source)
        {
            try
            {
                System.Data.DataTable table = source.IS(OQK.W(6146));
                if (((table != null) && (table.Rows.Count != 0)))
                {
                    for (int rowIndex = 0; rowIndex < table.Rows.Count; rowIndex++)
                    {
                        System.Data.DataRow row = table.Rows[rowIndex];
                        // The (int) cast unboxes, so the id must be stored as an int; otherwise
                        // the outer catch ends the loop for this and every later row.
                        int id = (int)row[OQK.W(5509)];
                        bool copied = false;
                        double limit = 0.0;
                        double used = 0.0;
                        // For example 4654 = 500 and 4667 = 120 gives 121 < 500, so 380 is
                        // written; 4667 = 499.5 gives 500.5, which fails, and so does any row with
                        // a null or unparsable cell.
                        if (((!row.IsNull(OQK.W(4654)) && !row.IsNull(OQK.W(4667))) && (double.TryParse(row[OQK.W(4654)].ToString(), out limit) && double.TryParse(row[OQK.W(4667)].ToString(), out used))) && ((used + 1.0) < limit))
                        {
                            this.SetValue(OQK.W(6146), OQK.W(29480), id, OQK.W(1397917));
                            this.SetValue(OQK.W(6146), OQK.W(4804), id, limit - used);
                            copied = true;
                        }
                        if (copied)
                        {
                            try
                            {
                                // Runs after the two computed values, so a source column sharing a
                                // name with 29480 or 4804 is passed again after them; columns
                                // under 7349 and 5509, names starting with the 7970 prefix and
                                // null cells are left out.
                                foreach (System.Data.DataColumn column in table.Columns)
                                {
                                    if ((((!row.IsNull(column.ColumnName) && !column.ColumnName.Equals(OQK.W(7349))) && !column.ColumnName.Equals(OQK.W(5509))) && !column.ColumnName.StartsWith(OQK.W(7970))))
                                    {
                                        this.SetValue(OQK.W(6146), column.ColumnName, id, row[column.ColumnName]);
                                    }
                                }
                            }
                            catch (System.Exception)
                            {
                            }
                        }
                    }
                }
            }
            catch (System.Exception)
            {
            }
        }

        /// <summary>
        /// Works on two tables paired by row position, the main table under key 70 and its detail
        /// table under 28408. A main row whose 59816 cell equals the key 390 string is not copied
        /// and marks the detail row at the same position to be skipped as well; each copied row
        /// writes to the target row given by its own id column.
        /// </summary>
        private void CarryForwardFlaggedEntries2(SBN source)
        {
            try
            {
                // Each entry column is copied under its own name; one missing from the source
                // makes IsNull throw, and with no inner catch that ends the whole step, detail
                // copy included.
                string[] entryColumns = new string[] { OQK.W(68155), OQK.W(1397992), OQK.W(68191), OQK.W(68206), OQK.W(68217), OQK.W(51175), OQK.W(51182), OQK.W(51189), OQK.W(5544), OQK.W(51294), OQK.W(51676), OQK.W(51751), OQK.W(51896), OQK.W(61099), OQK.W(39871), OQK.W(51691), OQK.W(51766), OQK.W(51907), OQK.W(61127), OQK.W(39884), OQK.W(51706), OQK.W(51781), OQK.W(51918), OQK.W(61155), OQK.W(39897), OQK.W(51721), OQK.W(51796), OQK.W(51929), OQK.W(68276), OQK.W(39910), OQK.W(68289), OQK.W(68302), OQK.W(68315), OQK.W(68328), OQK.W(68337), OQK.W(68350) };
                // sourceColumns and targetColumns are read in step: source column p is written
                // under target column p, so both lists must keep the same length and order. The
                // first six keys match, and from the seventh on they are renamed, 64012 to 21687,
                // 64021 to 55932, and so on.
                string[] sourceColumns = new string[] { OQK.W(15673), OQK.W(15680), OQK.W(15687), OQK.W(15694), OQK.W(63497), OQK.W(21673), OQK.W(64012), OQK.W(64021), OQK.W(64030), OQK.W(64039), OQK.W(64048), OQK.W(64057) };
                string[] targetColumns = new string[] { OQK.W(15673), OQK.W(15680), OQK.W(15687), OQK.W(15694), OQK.W(63497), OQK.W(21673), OQK.W(21687), OQK.W(55932), OQK.W(55939), OQK.W(55946), OQK.W(63534), OQK.W(63541) };
                System.Data.DataTable table = source.IS(OQK.W(70));
                // A null table throws here and the catch ends the step; otherwise each slot starts
                // false and stays false for rows with a null id.
                bool[] skipped = new bool[table.Rows.Count];
                for (int i = 0; i < table.Rows.Count; i++)
                {
                    System.Data.DataRow row = table.Rows[i];
                    // Rows with a null id are passed over without being marked, so the detail row
                    // at that position is still copied if it has its own id.
                    if (row.IsNull(OQK.W(5509)))
                    {
                        continue;
                    }
                    if ((!row.IsNull(OQK.W(59816)) && row[OQK.W(59816)].Equals(OQK.W(390))))
                    {
                        skipped[i] = true;
                        continue;
                    }
                    skipped[i] = false;
                    int id = System.Convert.ToInt32(row[OQK.W(5509)]);
                    foreach (string column in entryColumns)
                    {
                        if (!row.IsNull(column))
                        {
                            this.SetValue(OQK.W(70), column, id, row[column]);
                        }
                    }
                }
                table = source.IS(OQK.W(28408));
                for (int j = 0; j < table.Rows.Count; j++)
                {
                    System.Data.DataRow detailRow = table.Rows[j];
                    // Detail rows past the end of the main table are never skipped, since only
                    // positions the main table marked are tested.
                    if (!detailRow.IsNull(OQK.W(5509)) && ((j >= skipped.Length) || !skipped[j]))
                    {
                        int detailId = System.Convert.ToInt32(detailRow[OQK.W(5509)]);
                        int columnIndex = 0;
                        foreach (string column in sourceColumns)
                        {
                            if (!detailRow.IsNull(column))
                            {
                                this.SetValue(OQK.W(28408), targetColumns[columnIndex], detailId, detailRow[column]);
                            }
                            columnIndex++;
                        }
                    }
                }
            }
            catch (System.Exception)
            {
            }
        }

        /// <summary>
        /// Same positional pairing as CarryForwardFlaggedEntries2 on main table 40 with flag column
        /// 51166, applied to two detail tables, the amounts under 28367 and the details under
        /// 15121, both filtered by the one skip array.
        /// </summary>
        private void CarryForwardFlaggedEntries1(SBN source)
        {
            try
            {
                string[] entryColumns = new string[] { OQK.W(38092), OQK.W(12240), OQK.W(61942), OQK.W(61951), OQK.W(62023), OQK.W(62030), OQK.W(62037), OQK.W(12251), OQK.W(51150), OQK.W(62014), OQK.W(61977), OQK.W(61935), OQK.W(62044) };
                // The 20 source keys pair by position with the 20 target keys: the first ten keep
                // their names and the last ten are renamed, for example 64012 to 21687 and 64093
                // to 63562.
                string[] sourceColumns = new string[] { OQK.W(15673), OQK.W(15680), OQK.W(15687), OQK.W(15694), OQK.W(63497), OQK.W(21673), OQK.W(63504), OQK.W(63511), OQK.W(63518), OQK.W(63525), OQK.W(64012), OQK.W(64021), OQK.W(64030), OQK.W(64039), OQK.W(64048), OQK.W(64057), OQK.W(64066), OQK.W(64075), OQK.W(64084), OQK.W(64093) };
                string[] targetColumns = new string[] { OQK.W(15673), OQK.W(15680), OQK.W(15687), OQK.W(15694), OQK.W(63497), OQK.W(21673), OQK.W(63504), OQK.W(63511), OQK.W(63518), OQK.W(63525), OQK.W(21687), OQK.W(55932), OQK.W(55939), OQK.W(55946), OQK.W(63534), OQK.W(63541), OQK.W(63548), OQK.W(21694), OQK.W(63555), OQK.W(63562) };
                string[] detailColumns = new string[] { OQK.W(63261), OQK.W(47552), OQK.W(63285), OQK.W(39871), OQK.W(63296), OQK.W(46971), OQK.W(63320), OQK.W(39884), OQK.W(63331), OQK.W(47050), OQK.W(63355), OQK.W(39897) };
                System.Data.DataTable table = source.IS(OQK.W(40));
                bool[] skipped = new bool[table.Rows.Count];
                for (int i = 0; i < table.Rows.Count; i++)
                {
                    System.Data.DataRow row = table.Rows[i];
                    if (row.IsNull(OQK.W(5509)))
                    {
                        continue;
                    }
                    if ((!row.IsNull(OQK.W(51166)) && row[OQK.W(51166)].Equals(OQK.W(390))))
                    {
                        skipped[i] = true;
                        continue;
                    }
                    skipped[i] = false;
                    int id = System.Convert.ToInt32(row[OQK.W(5509)]);
                    // This inner catch confines a missing entry column to the rest of the current
                    // row; the next main row still runs.
                    try
                    {
                        foreach (string column in entryColumns)
                        {
                            if (!row.IsNull(column))
                            {
                                this.SetValue(OQK.W(40), column, id, row[column]);
                            }
                        }
                    }
                    catch (System.Exception)
                    {
                    }
                }
                table = source.IS(OQK.W(28367));
                for (int j = 0; j < table.Rows.Count; j++)
                {
                    System.Data.DataRow amountRow = table.Rows[j];
                    if (!amountRow.IsNull(OQK.W(5509)) && ((j >= skipped.Length) || !skipped[j]))
                    {
                        int amountId = System.Convert.ToInt32(amountRow[OQK.W(5509)]);
                        int columnIndex = 0;
                        foreach (string column in sourceColumns)
                        {
                            if (!amountRow.IsNull(column))
                            {
                                this.SetValue(OQK.W(28367), targetColumns[columnIndex], amountId, amountRow[column]);
                            }
                            columnIndex++;
                        }
                    }
                }
                // The detail table is filtered by the same positional marks as the amount table,
                // while its columns keep their names.
                table = source.IS(OQK.W(15121));
                for (int k = 0; k < table.Rows.Count; k++)
                {
                    System.Data.DataRow detailRow = table.Rows[k];
                    if (!detailRow.IsNull(OQK.W(5509)) && ((k >= skipped.Length) || !skipped[k]))
                    {
                        int detailId = System.Convert.ToInt32(detailRow[OQK.W(5509)]);
                        // The per-row catch keeps a bad detail row from ending the loop for the
                        // rows after it.
                        try
                        {
                            foreach (string column in detailColumns)
                            {
                                if (!detailRow.IsNull(column))
                                {
                                    this.SetValue(OQK.W(15121), column, detailId, detailRow[column]);
                                }
                            }
                        }
                        catch (System.Exception)
                        {
                        }
                    }
                }
            }
            catch (System.Exception)
            {
            }
        }

        /// <summary>
        /// Same pattern as CarryForwardFlaggedEntries2 on main table 55 with flag column 59816 and
        /// detail table 28337, with no inner catch, so a missing entry column ends the whole step.
        /// </summary>
        private void CarryForwardFlaggedEntries3(SBN source)
        {
            try
            {
                string[] entryColumns = new string[] { OQK.W(21418), OQK.W(59827), OQK.W(59901), OQK.W(59844), OQK.W(59855), OQK.W(59866), OQK.W(59901), OQK.W(59916), OQK.W(59873), OQK.W(59890), OQK.W(59933), OQK.W(59952), OQK.W(59967), OQK.W(59982), OQK.W(59999), OQK.W(60016), OQK.W(51175), OQK.W(51182), OQK.W(51189), OQK.W(60046) };
                // The 12 keys pair by position: 0 to 5 keep their names, 55468, 55477 and 55486
                // write under 55286, 55293 and 55300, and 55684, 55693 and 55702 under 55516,
                // 55523 and 55530.
                string[] sourceColumns = new string[] { OQK.W(55265), OQK.W(55272), OQK.W(55279), OQK.W(55495), OQK.W(55502), OQK.W(55509), OQK.W(55468), OQK.W(55477), OQK.W(55486), OQK.W(55684), OQK.W(55693), OQK.W(55702) };
                string[] targetColumns = new string[] { OQK.W(55265), OQK.W(55272), OQK.W(55279), OQK.W(55495), OQK.W(55502), OQK.W(55509), OQK.W(55286), OQK.W(55293), OQK.W(55300), OQK.W(55516), OQK.W(55523), OQK.W(55530) };
                System.Data.DataTable table = source.IS(OQK.W(55));
                bool[] skipped = new bool[table.Rows.Count];
                for (int i = 0; i < table.Rows.Count; i++)
                {
                    System.Data.DataRow row = table.Rows[i];
                    if (row.IsNull(OQK.W(5509)))
                    {
                        continue;
                    }
                    if ((!row.IsNull(OQK.W(59816)) && row[OQK.W(59816)].Equals(OQK.W(390))))
                    {
                        skipped[i] = true;
                        continue;
                    }
                    skipped[i] = false;
                    int id = System.Convert.ToInt32(row[OQK.W(5509)]);
                    foreach (string column in entryColumns)
                    {
                        if (!row.IsNull(column))
                        {
                            this.SetValue(OQK.W(55), column, id, row[column]);
                        }
                    }
                }
                table = source.IS(OQK.W(28337));
                for (int j = 0; j < table.Rows.Count; j++)
                {
                    System.Data.DataRow detailRow = table.Rows[j];
                    if (!detailRow.IsNull(OQK.W(5509)) && ((j >= skipped.Length) || !skipped[j]))
                    {
                        int detailId = System.Convert.ToInt32(detailRow[OQK.W(5509)]);
                        int columnIndex = 0;
                        foreach (string column in sourceColumns)
                        {
                            if (!detailRow.IsNull(column))
                            {
                                this.SetValue(OQK.W(28337), targetColumns[columnIndex], detailId, detailRow[column]);
                            }
                            columnIndex++;
                        }
                    }
                }
            }
            catch (System.Exception)
            {
            }
        }

        /// <summary>
        /// Runs when target.IK matches key 330; moves one first-row value in each of three tables
        /// into that table's 4863 column, each table checked separately so a missing one skips only
        /// its own copy.
        /// </summary>
        private void CarryForwardProvince1(SBN source)
        {
            try
            {
                System.Data.DataTable table = source.IS(OQK.W(27783));
                if (((table != null) && (table.Rows.Count != 0)))
                {
                    System.Data.DataRow row = table.Rows[0];
                    if (table.Columns[OQK.W(3763)] != null)
                    {
                        this.SetValue(OQK.W(27783), OQK.W(4863), row[OQK.W(3763)]);
                    }
                }
                System.Data.DataTable secondTable = source.IS(OQK.W(27798));
                if (((secondTable != null) && (secondTable.Rows.Count != 0)))
                {
                    System.Data.DataRow secondRow = secondTable.Rows[0];
                    if (secondTable.Columns[OQK.W(4587)] != null)
                    {
                        this.SetValue(OQK.W(27798), OQK.W(4863), secondRow[OQK.W(4587)]);
                    }
                }
                System.Data.DataTable thirdTable = source.IS(OQK.W(27851));
                if (((thirdTable != null) && (thirdTable.Rows.Count != 0)))
                {
                    System.Data.DataRow thirdRow = thirdTable.Rows[0];
                    if (thirdTable.Columns[OQK.W(4654)] != null)
                    {
                        this.SetValue(OQK.W(27851), OQK.W(4863), thirdRow[OQK.W(4654)]);
                    }
                }
            }
            catch (System.Exception)
            {
            }
        }

        /// <summary>
        /// Runs when IK matches key 794; moves the 4628 value of the first row under key 28315 into
        /// column 5172.
        /// </summary>
        private void CarryForwardProvince2(SBN source)
        {
            try
            {
                System.Data.DataTable table = source.IS(OQK.W(28315));
                if (((table != null) && (table.Rows.Count != 0)))
                {
                    System.Data.DataRow row = table.Rows[0];
                    if (table.Columns[OQK.W(4628)] != null)
                    {
                        this.SetValue(OQK.W(28315), OQK.W(5172), row[OQK.W(4628)]);
                    }
                }
            }
            catch (System.Exception)
            {
            }
        }

        /// <summary>
        /// Runs when IK matches key 5214; moves the 4826 value of the first row under key 27866
        /// into column 5094.
        /// </summary>
        private void CarryForwardProvince3(SBN source)
        {
            try
            {
                System.Data.DataTable table = source.IS(OQK.W(27866));
                if (((table != null) && (table.Rows.Count != 0)))
                {
                    System.Data.DataRow row = table.Rows[0];
                    if (table.Columns[OQK.W(4826)] != null)
                    {
                        this.SetValue(OQK.W(27866), OQK.W(5094), row[OQK.W(4826)]);
                    }
                }
            }
            catch (System.Exception)
            {
            }
        }

        /// <summary>
        /// Runs when IK matches key 856; moves the 4587 value of the first row under key 27909 into
        /// column 5094.
        /// </summary>
        private void CarryForwardProvince4(SBN source)
        {
            try
            {
                System.Data.DataTable table = source.IS(OQK.W(27909));
                if (((table != null) && (table.Rows.Count != 0)))
                {
                    System.Data.DataRow row = table.Rows[0];
                    if (table.Columns[OQK.W(4587)] != null)
                    {
                        this.SetValue(OQK.W(27909), OQK.W(5094), row[OQK.W(4587)]);
                    }
                }
            }
            catch (System.Exception)
            {
            }
        }

        /// <summary>
        /// Runs when IK matches key 7334; moves the 4587 value of the first row under key 27939
        /// into column 5094.
        /// </summary>
        private void CarryForwardProvince5(SBN source)
        {
            try
            {
                System.Data.DataTable table = source.IS(OQK.W(27939));
                if (((table != null) && (table.Rows.Count != 0)))
                {
                    System.Data.DataRow row = table.Rows[0];
                    if (table.Columns[OQK.W(4587)] != null)
                    {
                        this.SetValue(OQK.W(27939), OQK.W(5094), row[OQK.W(4587)]);
                    }
                }
            }
            catch (System.Exception)
            {
            }
        }

        /// <summary>
        /// Runs when IK matches key 1100. Sets fields of typed rows in the TaxQCDataRep taken from
        /// target.EW instead of using SetValue, then fills the 83767 history table through KU.
        /// Fields are set one at a time, so an exception part-way keeps those already set, and the
        /// catch drops the rest.
        /// </summary>
        private void CarryForwardQuebec(SBN source)
        {
            try
            {
                // The as cast yields null when EW is of another type, and the next line then
                // throws, which the catch turns into a step that does nothing.
                ZenleRex.TaxEngine.TaxQCDataRep quebecData = this.target.EW as ZenleRex.TaxEngine.TaxQCDataRep;
                // Each typed table is indexed at row 0 without a check, so it must already hold a
                // row for this step to go past that line.
                ZenleRex.TaxEngine.TaxQCDataRep.ZSK returnRow = quebecData.TP_D.Rows[0] as ZenleRex.TaxEngine.TaxQCDataRep.ZSK;
                returnRow.L = source.BU(OQK.W(5763), OQK.W(86944));
                ZenleRex.TaxEngine.TaxQCDataRep.QNK row59 = quebecData.TP59.Rows[0] as ZenleRex.TaxEngine.TaxQCDataRep.QNK;
                row59.GK = source.PU(OQK.W(20580), OQK.W(39608));
                ZenleRex.TaxEngine.TaxQCDataRep.OUK rowM = quebecData.TP_M.Rows[0] as ZenleRex.TaxEngine.TaxQCDataRep.OUK;
                rowM.K = source.PU(OQK.W(21165), OQK.W(27233));
                ZenleRex.TaxEngine.TaxQCDataRep.TNK rowT = quebecData.TP_T.Rows[0] as ZenleRex.TaxEngine.TaxQCDataRep.TNK;
                rowT.K = source.PU(OQK.W(21260), OQK.W(4874));
                this.target.KU(OQK.W(3143), OQK.W(72434), source.PU(OQK.W(21156), OQK.W(22839)));
                ZenleRex.TaxEngine.TaxQCDataRep.UNK balanceRow = quebecData.TP1029_BF.Rows[0] as ZenleRex.TaxEngine.TaxQCDataRep.UNK;
                // B is three PU values from the 5763 table minus the CU result over the RL1 table,
                // floored at 0; for example 400 + 250 + 100 - 900 = -150 stores 0.
                balanceRow.B = ((source.PU(OQK.W(5763), OQK.W(40422)) + source.PU(OQK.W(5763), OQK.W(7559))) + source.PU(OQK.W(5763), OQK.W(13604))) - source.CU((System.Data.DataTable)source.KS.RL1, OQK.W(17582));
                if (balanceRow.B < 0.0)
                {
                    balanceRow.B = 0.0;
                }
                balanceRow.O = source.PU(OQK.W(23315), OQK.W(5094));
                // Q is a difference floored at 0 the same way; O, R and GD are stored as read,
                // with no floor.
                balanceRow.Q = source.PU(OQK.W(23315), OQK.W(31843)) - source.PU(OQK.W(1398011), OQK.W(15431));
                if (balanceRow.Q < 0.0)
                {
                    balanceRow.Q = 0.0;
                }
                balanceRow.R = source.PU(OQK.W(23315), OQK.W(4700));
                // Z is floored at 0 but otherwise stored as read.
                balanceRow.Z = source.PU(OQK.W(15236), OQK.W(13634));
                if (balanceRow.Z < 0.0)
                {
                    balanceRow.Z = 0.0;
                }
                balanceRow.GD = source.PU(OQK.W(5763), OQK.W(87344));
                // Same layout as the profile tables in W: row 0 of the 83767 table gets XFK.W
                // minus one under 40407 and the per-column values of the 5763 source table, then
                // source rows 0 to n-1 of 83767 go to target rows 1 to n.
                int rowIndex = 0;
                this.target.KU(OQK.W(83767), OQK.W(40407), rowIndex, (XFK.W - 1));
                foreach (System.Data.DataColumn column in quebecData.TP_D_Y1.Columns)
                {
                    if ((!column.ColumnName.Equals(OQK.W(7349)) && !column.ColumnName.Equals(OQK.W(5509))))
                    {
                        this.target.KU(OQK.W(83767), column.ColumnName, rowIndex, source.PU(OQK.W(5763), column.ColumnName));
                    }
                }
                // The bound is the value HS returns for key 83767, called again on each pass of
                // the loop.
                for (int i = 0; i < source.HS(OQK.W(83767)); i++)
                {
                    foreach (System.Data.DataColumn column in quebecData.TP_D_Y1.Columns)
                    {
                        if ((!column.ColumnName.Equals(OQK.W(7349)) && !column.ColumnName.Equals(OQK.W(5509))))
                        {
                            this.target.KU(OQK.W(83767), column.ColumnName, i + 1, source.PU(OQK.W(83767), column.ColumnName, i));
                        }
                    }
                }
            }
            catch (System.Exception)
            {
            }
        }
    }
}
