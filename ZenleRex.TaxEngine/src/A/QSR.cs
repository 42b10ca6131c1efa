/*
 * Copies values from a CKJ source into the VIR target given to the constructor, table by table and
 * column by column, with every table and column named through UUR.R keys. U is the single entry
 * point. It copies columns from the first row of one source table, then calls the private Copy
 * helpers in a fixed order, then at most one regional helper chosen by the target's HU value, and
 * finally fills the multi-row profile and user form tables. Most writes go through the two
 * SetValue wrappers, which discard any exception from target.GA, and every helper has its own
 * catch, so a failure ends only that helper. Writes made directly through target.GA or target.DI
 * inside U are not wrapped, so their exceptions leave U.
 */
using System;
using System.Data;

using ZenleRex.TaxEngine;

namespace A
{
    /// <summary>
    /// Holds one target and exposes one public method, U. The target is fixed at construction, so
    /// calling U again with another source writes into the same target again.
    /// </summary>
    public class QSR
    {
        /// <summary>
        /// Destination of every write in this class, through GA, DI, HS and the tables whose
        /// columns are read via OR. Its HU value is read to pick the regional copy step.
        /// </summary>
        private VIR target;

        /// <summary>
        /// Stores the target without a null check, so a null target only shows up once U first
        /// touches it.
        /// </summary>
        public QSR(VIR target)
        {
            this.target = target;
        }

        /// <summary>
        /// Runs the whole copy in a fixed order: top-level columns of the first row, status and
        /// flag values, the common helpers, the regional helper selected by target.HU, then the
        /// row-indexed profile tables and the user form tables. HU is read partway through, so it
        /// has to be set on the target before U is called.
        /// </summary>
        public void U(CKJ source)
        {
            // Every write in this block uses the same table key as this read and row 0, so source
            // and target share table and column keys here.
            DataTable table = source.MR(UUR.R(923));
            // U requires this table to hold at least one row: row 0 is indexed without a count
            // check and outside any catch, so an empty table throws before anything is written.
            DataRow dr = table.Rows[0];

            // Columns[name] gives null for a column the table lacks, so each block copies only
            // columns present in the source. This column also feeds target.DI through
            // Convert.ToInt32, which throws on DBNull or non-numeric text; that conversion has no
            // catch, so such a value ends U here.
            if (table.Columns[UUR.R(3394)] != null)
            {
                this.target.DI = Convert.ToInt32(dr[UUR.R(3394)]);
                SetValue(UUR.R(923), UUR.R(3394), 0, dr[UUR.R(3394)]);
            }

            // From here each present column is copied whatever its value, so a DBNull is passed to
            // GA as well, and SetValue drops any exception GA raises for it.
            if (table.Columns[UUR.R(414411)] != null)
            {
                SetValue(UUR.R(923), UUR.R(414411), 0, dr[UUR.R(414411)]);
            }

            if (table.Columns[UUR.R(414430)] != null)
            {
                SetValue(UUR.R(923), UUR.R(414430), 0, dr[UUR.R(414430)]);
            }

            if (table.Columns[UUR.R(16596)] != null)
            {
                SetValue(UUR.R(923), UUR.R(16596), 0, dr[UUR.R(16596)]);
            }

            if (table.Columns[UUR.R(431524)] != null)
            {
                SetValue(UUR.R(923), UUR.R(431524), 0, dr[UUR.R(431524)]);
            }

            if (table.Columns[UUR.R(15626)] != null)
            {
                SetValue(UUR.R(923), UUR.R(15626), 0, dr[UUR.R(15626)]);
            }

            if (table.Columns[UUR.R(414511)] != null)
            {
                SetValue(UUR.R(923), UUR.R(414511), 0, dr[UUR.R(414511)]);
            }

            // These blocks add a DBNull test, so a null source value makes no write and the target
            // keeps whatever it already held.
            if (table.Columns[UUR.R(431535)] != null)
                if (!dr.IsNull(UUR.R(431535)))
                {
                    SetValue(UUR.R(923), UUR.R(431535), 0, dr[UUR.R(431535)]);
                }

            if (table.Columns[UUR.R(409985)] != null)
                if (!dr.IsNull(UUR.R(409985)))
                {
                    SetValue(UUR.R(923), UUR.R(409985), 0, dr[UUR.R(409985)]);
                }

            if (table.Columns[UUR.R(431550)] != null)
                if (!dr.IsNull(UUR.R(431550)))
                {
                    SetValue(UUR.R(923), UUR.R(431550), 0, dr[UUR.R(431550)]);
                }

            if (table.Columns[UUR.R(6527)] != null)
                if (!dr.IsNull(UUR.R(6527)))
                {
                    SetValue(UUR.R(923), UUR.R(6527), 0, dr[UUR.R(6527)]);
                }

            if (table.Columns[UUR.R(560)] != null)
                if (!dr.IsNull(UUR.R(560)))
                {
                    SetValue(UUR.R(923), UUR.R(560), 0, dr[UUR.R(560)]);
                }

            if (table.Columns[UUR.R(431571)] != null)
                if (!dr.IsNull(UUR.R(431571)))
                {
                    SetValue(UUR.R(923), UUR.R(431571), 0, dr[UUR.R(431571)]);
                }

            if (table.Columns[UUR.R(431584)] != null)
                if (!dr.IsNull(UUR.R(431584)))
                {
                    SetValue(UUR.R(923), UUR.R(431584), 0, dr[UUR.R(431584)]);
                }

            // Back to presence-only checks: these columns are copied even when they hold DBNull.
            if (table.Columns[UUR.R(431593)] != null)
                SetValue(UUR.R(923), UUR.R(431593), 0, dr[UUR.R(431593)]);

            if (table.Columns[UUR.R(431610)] != null)
                SetValue(UUR.R(923), UUR.R(431610), 0, dr[UUR.R(431610)]);

            if (table.Columns[UUR.R(604)] != null)
                SetValue(UUR.R(923), UUR.R(604), 0, dr[UUR.R(604)]);

            if (table.Columns[UUR.R(623)] != null)
                SetValue(UUR.R(923), UUR.R(623), 0, dr[UUR.R(623)]);

            if (table.Columns[UUR.R(7653)] != null)
                SetValue(UUR.R(923), UUR.R(7653), 0, dr[UUR.R(7653)]);

            if (table.Columns[UUR.R(107)] != null)
                SetValue(UUR.R(923), UUR.R(107), 0, dr[UUR.R(107)]);

            if (table.Columns[UUR.R(4032)] != null)
                SetValue(UUR.R(923), UUR.R(4032), 0, dr[UUR.R(4032)]);

            if (table.Columns[UUR.R(402415)] != null)
                SetValue(UUR.R(923), UUR.R(402415), 0, dr[UUR.R(402415)]);

            if (table.Columns[UUR.R(529)] != null)
                SetValue(UUR.R(923), UUR.R(529), 0, dr[UUR.R(529)]);

            // Null-checked like the earlier group; the columns after it are presence-only again.
            if (table.Columns[UUR.R(431631)] != null)
                if (!dr.IsNull(UUR.R(431631)))
                {
                    SetValue(UUR.R(923), UUR.R(431631), 0, dr[UUR.R(431631)]);
                }

            if (table.Columns[UUR.R(414538)] != null)
                SetValue(UUR.R(923), UUR.R(414538), 0, dr[UUR.R(414538)]);

            if (table.Columns[UUR.R(14754)] != null)
                SetValue(UUR.R(923), UUR.R(14754), 0, dr[UUR.R(14754)]);

            if (table.Columns[UUR.R(414557)] != null)
                SetValue(UUR.R(923), UUR.R(414557), 0, dr[UUR.R(414557)]);

            if (table.Columns[UUR.R(431660)] != null)
                SetValue(UUR.R(923), UUR.R(431660), 0, dr[UUR.R(431660)]);

            if (table.Columns[UUR.R(7670)] != null)
                SetValue(UUR.R(923), UUR.R(7670), 0, dr[UUR.R(7670)]);

            // Runs before the direct GA writes below; it catches its own exceptions, so a failure
            // inside it never stops U.
            CopyStatus(source);

            // Writes UUR.R(522) when the text from IK equals UUR.R(1036) exactly and an empty
            // string otherwise, so this target value is always overwritten. The string comparison
            // is ordinal and case-sensitive.
            this.target.GA(UUR.R(6938), UUR.R(431675), source.IK(UUR.R(6938), UUR.R(431694)).Equals(UUR.R(1036)) ? UUR.R(522) : "");

            // Only a positive amount sets this flag; zero or a negative amount makes no write, so
            // a value already in the target is not cleared.
            if (source.BA(UUR.R(5928), UUR.R(17573)) > 0)
                this.target.GA(UUR.R(5928), UUR.R(431725), UUR.R(522));

            // Copies the BA amount with no presence test. This GA call is outside any catch, so an
            // exception here leaves U.
            this.target.GA(UUR.R(5928), UUR.R(431748), source.BA(UUR.R(21010), UUR.R(22614)));

            // The helpers run one after another. Each catches its own exceptions, so a failure in
            // one skips only the rest of that helper and the next one still runs.
            CopyCredit(source);
            CopyOptionalField(source);
            CopySingleAmount(source);
            CopyMultiRowTable(source);
            CopyBalance(source);
            CopyDeductionSummary(source);
            CopyIncomeSummary(source);
            CopyPreviousAmount(source);
            CopyMappedFields(source);
            CopyInvestmentRows(source);
            CopyPropertyRows(source);
            CopyBusinessRows(source);
            CopyLossRows(source);

            // Picks at most one regional helper by comparing target.HU with six keys; when none
            // matches, no regional data is copied. String == handles null, so a null HU simply
            // matches none.
            string region = this.target.HU;
            if (region == UUR.R(701))
                CopyRegionData1(source);
            else if (region == UUR.R(918))
                CopyRegionData2(source);
            else if (region == UUR.R(3941))
                CopyRegionData3(source);
            else if (region == UUR.R(980))
                CopyRegionData4(source);
            else if (region == UUR.R(7802))
                CopyRegionData5(source);
            else if (region == UUR.R(1269))
                CopyQuebecData(source);

            // Row 0 of each profile table receives the current amounts, and rows 1 onward receive
            // the source's profile rows, each shifted up by one.
            int index = 0;

            // Writes a fixed integer into row 0 of the first profile table before its other
            // columns; like the other direct GA calls in U it has no catch around it.
            this.target.GA(UUR.R(29749), UUR.R(431767), index, 2019);

            // Iterates the target's columns, not the source's, and reads each by the same name
            // through source.BA from a matching single-row source table. Columns UUR.R(3394) and
            // UUR.R(3387) are skipped, so these loops never write those two columns.
            foreach (DataColumn dc in this.target.OR.ProfileIncY1.Columns)
            {
                if (dc.ColumnName.Equals(UUR.R(3394)))
                    continue;
                if (dc.ColumnName.Equals(UUR.R(3387)))
                    continue;
                this.target.GA(UUR.R(29749), dc.ColumnName, index, source.BA(UUR.R(6938), dc.ColumnName));
            }

            // Same pattern for the other three profile tables; each pairs a target table key with
            // a different source table key for row 0.
            foreach (DataColumn dc in this.target.OR.ProfileNetIncY1.Columns)
            {
                if (dc.ColumnName.Equals(UUR.R(3394)))
                    continue;
                if (dc.ColumnName.Equals(UUR.R(3387)))
                    continue;
                this.target.GA(UUR.R(29774), dc.ColumnName, index, source.BA(UUR.R(6974), dc.ColumnName));
            }

            foreach (DataColumn dc in this.target.OR.ProfileTaxableIncY1.Columns)
            {
                if (dc.ColumnName.Equals(UUR.R(3394)))
                    continue;
                if (dc.ColumnName.Equals(UUR.R(3387)))
                    continue;
                this.target.GA(UUR.R(29836), dc.ColumnName, index, source.BA(UUR.R(6700), dc.ColumnName));
            }

            foreach (DataColumn dc in this.target.OR.ProfileResultY1.Columns)
            {
                if (dc.ColumnName.Equals(UUR.R(3394)))
                    continue;
                if (dc.ColumnName.Equals(UUR.R(3387)))
                    continue;
                this.target.GA(UUR.R(29805), dc.ColumnName, index, source.BA(UUR.R(5886), dc.ColumnName));
            }

            // Copies source profile row i into target row i + 1, which keeps row 0 for the current
            // amounts. For example, a source with two rows fills target rows 1 and 2, and row 0
            // keeps what the loops above wrote.
            for (int i = 0; i < source.JR.ProfileIncY1.Rows.Count; i++)
            {
                foreach (DataColumn dc in this.target.OR.ProfileIncY1.Columns)
                {
                    if (dc.ColumnName.Equals(UUR.R(3394)))
                        continue;
                    if (dc.ColumnName.Equals(UUR.R(3387)))
                        continue;
                    this.target.GA(UUR.R(29749), dc.ColumnName, i + 1, source.BA(UUR.R(29749), dc.ColumnName, i));
                }
            }

            // Same shift by one for the remaining three profile tables, each sized by its own
            // source row count.
            for (int i = 0; i < source.JR.ProfileNetIncY1.Rows.Count; i++)
            {
                foreach (DataColumn dc in this.target.OR.ProfileNetIncY1.Columns)
                {
                    if (dc.ColumnName.Equals(UUR.R(3394)))
                        continue;
                    if (dc.ColumnName.Equals(UUR.R(3387)))
                        continue;
                    this.target.GA(UUR.R(29774), dc.ColumnName, i + 1, source.BA(UUR.R(29774), dc.ColumnName, i));
                }
            }

            for (int i = 0; i < source.JR.ProfileTaxableIncY1.Rows.Count; i++)
            {
                foreach (DataColumn dc in this.target.OR.ProfileTaxableIncY1.Columns)
                {
                    if (dc.ColumnName.Equals(UUR.R(3394)))
                        continue;
                    if (dc.ColumnName.Equals(UUR.R(3387)))
                        continue;
                    this.target.GA(UUR.R(29836), dc.ColumnName, i + 1, source.BA(UUR.R(29836), dc.ColumnName, i));
                }
            }

            for (int i = 0; i < source.JR.ProfileResultY1.Rows.Count; i++)
            {
                foreach (DataColumn dc in this.target.OR.ProfileResultY1.Columns)
                {
                    if (dc.ColumnName.Equals(UUR.R(3394)))
                        continue;
                    if (dc.ColumnName.Equals(UUR.R(3387)))
                        continue;
                    this.target.GA(UUR.R(29805), dc.ColumnName, i + 1, source.BA(UUR.R(29805), dc.ColumnName, i));
                }
            }

            // Unlike the profile tables, user form rows are addressed by the value in column
            // UUR.R(3387), not by position. The (int) cast is an unboxing, so that value must be a
            // boxed int; DBNull or any other type throws out of U.
            for (int i = 0; i < source.JR.UserFedForms.Rows.Count; i++)
            {
                int formKey = (int)source.JR.UserFedForms.Rows[i][UUR.R(3387)];
                foreach (DataColumn dc in this.target.OR.UserFedForms.Columns)
                {
                    if (dc.ColumnName.Equals(UUR.R(3394)))
                        continue;
                    if (dc.ColumnName.Equals(UUR.R(3387)))
                        continue;
                    // Only non-empty text is written, so an empty source value never clears a
                    // value the target already holds.
                    string value = source.IK(UUR.R(30501), dc.ColumnName, formKey);
                    if (value.Length != 0)
                        this.target.GA(UUR.R(30501), dc.ColumnName, formKey, value);
                }
            }

            // Same key-based copy for UserProvForms under table key UUR.R(30553), with the same
            // unboxing rule for the key.
            for (int i = 0; i < source.JR.UserProvForms.Rows.Count; i++)
            {
                int formKey = (int)source.JR.UserProvForms.Rows[i][UUR.R(3387)];
                foreach (DataColumn dc in this.target.OR.UserProvForms.Columns)
                {
                    if (dc.ColumnName.Equals(UUR.R(3394)))
                        continue;
                    if (dc.ColumnName.Equals(UUR.R(3387)))
                        continue;
                    string value = source.IK(UUR.R(30553), dc.ColumnName, formKey);
                    if (value.Length != 0)
                        this.target.GA(UUR.R(30553), dc.ColumnName, formKey, value);
                }
            }
        }

        /// <summary>
        /// Row-indexed write that swallows any exception from GA, so a failing cell is skipped
        /// silently and the copy goes on with the next one.
        /// </summary>
        private void SetValue(string tableName, string columnName, int rowKey, object value)
        {
            try
            {
                this.target.GA(tableName, columnName, rowKey, value);
            }
            catch (Exception e)
            {
            }
        }

        /// <summary>
        /// Same as the overload above but without a row argument; the helpers that copy single-row
        /// tables use this form.
        /// </summary>
        private void SetValue(string tableName, string columnName, object value)
        {
            try
            {
                this.target.GA(tableName, columnName, value);
            }
            catch (Exception e)
            {
            }
        }

        /// <summary>
        /// Works only on the first row of table UUR.R(4275); an absent or empty table ends the
        /// method with nothing written.
        /// </summary>
        private void CopyStatus(CKJ source)
        {
            try
            {
                DataTable table = source.MR(UUR.R(4275));
                if (table == null || table.Rows.Count == 0)
                    return;
                DataRow row = table.Rows[0];
                // && binds tighter than ||, so the flag is written when the count column exists
                // and holds a positive int, or when the current text already starts with
                // UUR.R(1005). The (int) unboxing throws if that column holds anything but an int,
                // and the catch then skips the copy below too.
                if ((table.Columns[UUR.R(5640)] != null && (int)row[UUR.R(5640)] > 0 || source.IK(UUR.R(4275), UUR.R(5672)).StartsWith(UUR.R(1005))))
                    this.SetValue(UUR.R(4275), UUR.R(5672), (object)UUR.R(1005));
                // Copied whatever its value once the column exists, DBNull included.
                if (table.Columns[UUR.R(6765)] != null)
                    this.SetValue(UUR.R(4275), UUR.R(6765), row[UUR.R(6765)]);
            }
            catch (Exception ex)
            {
            }
        }

        private void CopyIncomeSummary(CKJ source)
        {
            try
            {
                DataTable summaryTable = source.MR(UUR.R(15791));
                if (summaryTable == null || summaryTable.Rows.Count == 0)
                    return;
                DataRow row = summaryTable.Rows[0];
                if (summaryTable.Columns[UUR.R(3784)] != null)
                    this.SetValue(UUR.R(15791), UUR.R(3784), row[UUR.R(3784)]);
                if (summaryTable.Columns[UUR.R(3756)] != null)
                    this.SetValue(UUR.R(15791), UUR.R(3756), row[UUR.R(3756)]);
                if (summaryTable.Columns[UUR.R(3797)] != null)
                    this.SetValue(UUR.R(15791), UUR.R(3797), row[UUR.R(3797)]);
                if (summaryTable.Columns[UUR.R(3836)] != null)
                    this.SetValue(UUR.R(15791), UUR.R(3836), row[UUR.R(3836)]);
                if (summaryTable.Columns[UUR.R(3849)] != null)
                    this.SetValue(UUR.R(15791), UUR.R(3849), row[UUR.R(3849)]);
                if (summaryTable.Columns[UUR.R(3476)] != null)
                    this.SetValue(UUR.R(15791), UUR.R(3476), row[UUR.R(3476)]);
                if (summaryTable.Columns[UUR.R(3582)] != null)
                    this.SetValue(UUR.R(15791), UUR.R(3582), row[UUR.R(3582)]);
                // Presence of column UUR.R(8773) gates the write, but the amount is read from
                // column UUR.R(4047) and written to column UUR.R(8912). If UUR.R(4047) is absent,
                // IsNull throws and the catch ends the method.
                if (summaryTable.Columns[UUR.R(8773)] != null)
                {
                    double otherAmount = 0.0;
                    if (!row.IsNull(UUR.R(4047)))
                        otherAmount += Convert.ToDouble(row[UUR.R(4047)]);
                    this.SetValue(UUR.R(15791), UUR.R(8912), (object)otherAmount);
                }
                if (summaryTable.Columns[UUR.R(3500)] != null)
                    this.SetValue(UUR.R(15791), UUR.R(3500), row[UUR.R(3500)]);
                // Total for UUR.R(4065): the net table's UUR.R(431782) plus the summary's own
                // UUR.R(4065). For example 1200 + 300 writes 1500; when both are absent, 0 is
                // still written and replaces the target value.
                double netAmount = 0.0;
                DataTable netTable = source.MR(UUR.R(6974));
                if (netTable != null && netTable.Rows.Count != 0)
                {
                    DataRow netRow = netTable.Rows[0];
                    if (netTable.Columns[UUR.R(431782)] != null)
                        netAmount = Convert.ToDouble(netRow[UUR.R(431782)]);
                }
                if (summaryTable.Columns[UUR.R(4065)] != null)
                    netAmount += Convert.ToDouble(row[UUR.R(4065)]);
                this.SetValue(UUR.R(15791), UUR.R(4065), (object)netAmount);
                // taxableAmount is read once and added into two totals below, the UUR.R(3984) sum
                // and the final UUR.R(431869) sum; scheduleAmount starts from the same table's
                // UUR.R(431812).
                double taxableAmount = 0.0;
                double summaryAmount = 0.0;
                double scheduleAmount = 0.0;
                DataTable taxableTable = source.MR(UUR.R(6700));
                if (taxableTable != null && taxableTable.Rows.Count != 0)
                {
                    DataRow taxableRow = taxableTable.Rows[0];
                    if (taxableTable.Columns[UUR.R(431797)] != null)
                        taxableAmount = Convert.ToDouble(taxableRow[UUR.R(431797)]);
                    if (taxableTable.Columns[UUR.R(431812)] != null)
                        scheduleAmount = Convert.ToDouble(taxableRow[UUR.R(431812)]);
                }
                if (summaryTable.Columns[UUR.R(3984)] != null)
                    summaryAmount = Convert.ToDouble(row[UUR.R(3984)]);
                // Sum of the summary's UUR.R(3984) and the taxable table's UUR.R(431797); for
                // example 800 + 200 writes 1000.
                double combinedAmount = summaryAmount + taxableAmount;
                this.SetValue(UUR.R(15791), UUR.R(3984), (object)combinedAmount);
                // Column names are the UUR.R(1870) key followed by the numbers 1 to 17, such as
                // the key plus "12"; each present one is copied as it stands.
                DataTable scheduleTable = source.MR(UUR.R(30185));
                if (scheduleTable != null && scheduleTable.Rows.Count != 0)
                {
                    row = scheduleTable.Rows[0];
                    for (int index = 1; index <= 17; ++index)
                    {
                        string str = Convert.ToString(index);
                        if (scheduleTable.Columns[UUR.R(1870) + str] != null)
                            this.SetValue(UUR.R(30185), UUR.R(1870) + str, row[UUR.R(1870) + str]);
                    }
                    // scheduleAmount already holds UUR.R(431812) from the taxable table, so the
                    // written total is that plus this column; for example 50 + 25 writes 75.
                    if (scheduleTable.Columns[UUR.R(21453)] != null)
                        scheduleAmount += Convert.ToDouble(row[UUR.R(21453)]);
                }
                this.SetValue(UUR.R(30185), UUR.R(21453), (object)scheduleAmount);

                // carryAmount starts from column UUR.R(3797) of table UUR.R(4941) and gains the
                // detail table's UUR.R(431837) before being written to that column.
                double carryAmount = 0.0;
                DataTable otherTable = source.MR(UUR.R(4941));
                if (otherTable != null && otherTable.Rows.Count != 0)
                {
                    DataRow otherRow = otherTable.Rows[0];
                    if (otherTable.Columns[UUR.R(3797)] != null)
                        carryAmount = Convert.ToDouble(otherRow[UUR.R(3797)]);
                }
                // Fetches the same table key as scheduleTable above, so both loops read from and
                // write to one table.
                DataTable detailTable = source.MR(UUR.R(30185));
                if (detailTable != null && detailTable.Rows.Count != 0)
                {
                    row = detailTable.Rows[0];
                    for (int index = 1; index <= 17; ++index)
                    {
                        // Positions 8 and 9 copy two named columns each instead of a column built
                        // from the UUR.R(475) prefix; every other position uses the prefix plus
                        // its number.
                        if (index == 8)
                        {
                            if (detailTable.Columns[UUR.R(21416)] != null)
                                this.SetValue(UUR.R(30185), UUR.R(21416), row[UUR.R(21416)]);
                            if (detailTable.Columns[UUR.R(431827)] != null)
                                this.SetValue(UUR.R(30185), UUR.R(431827), row[UUR.R(431827)]);
                        }
                        else if (index == 9)
                        {
                            if (detailTable.Columns[UUR.R(22499)] != null)
                                this.SetValue(UUR.R(30185), UUR.R(22499), row[UUR.R(22499)]);
                            if (detailTable.Columns[UUR.R(431832)] != null)
                                this.SetValue(UUR.R(30185), UUR.R(431832), row[UUR.R(431832)]);
                        }
                        else
                        {
                            string str = Convert.ToString(index);
                            if (detailTable.Columns[UUR.R(475) + str] != null)
                                this.SetValue(UUR.R(30185), UUR.R(475) + str, row[UUR.R(475) + str]);
                        }
                    }
                    if (detailTable.Columns[UUR.R(431837)] != null)
                        carryAmount += Convert.ToDouble(row[UUR.R(431837)]);
                }
                this.SetValue(UUR.R(30185), UUR.R(431837), (object)carryAmount);
                // lossAmount stays 0 unless the detail table has a first row with column
                // UUR.R(431869).
                double lossAmount = 0.0;
                if (detailTable != null && detailTable.Rows.Count != 0)
                {
                    row = detailTable.Rows[0];
                    if (detailTable.Columns[UUR.R(406743)] != null)
                        this.SetValue(UUR.R(30185), UUR.R(406743), row[UUR.R(406743)]);
                    if (detailTable.Columns[UUR.R(431844)] != null)
                        this.SetValue(UUR.R(30185), UUR.R(431844), row[UUR.R(431844)]);
                    if (detailTable.Columns[UUR.R(431849)] != null)
                        this.SetValue(UUR.R(30185), UUR.R(431849), row[UUR.R(431849)]);
                    if (detailTable.Columns[UUR.R(431854)] != null)
                        this.SetValue(UUR.R(30185), UUR.R(431854), row[UUR.R(431854)]);
                    if (detailTable.Columns[UUR.R(431859)] != null)
                        this.SetValue(UUR.R(30185), UUR.R(431859), row[UUR.R(431859)]);
                    if (detailTable.Columns[UUR.R(431864)] != null)
                        this.SetValue(UUR.R(30185), UUR.R(431864), row[UUR.R(431864)]);
                    if (detailTable.Columns[UUR.R(431864)] != null)
                        this.SetValue(UUR.R(30185), UUR.R(431864), row[UUR.R(431864)]);
                    if (detailTable.Columns[UUR.R(431869)] != null)
                        lossAmount = Convert.ToDouble(row[UUR.R(431869)]);
                }
                // Adds the taxable amount a second time: lossAmount 40 and taxableAmount 200 write
                // 240.
                double lossTotal = lossAmount + taxableAmount;
                this.SetValue(UUR.R(30185), UUR.R(431869), (object)lossTotal);
            }
            catch (Exception ex)
            {
            }
        }

        /// <summary>
        /// Renames two columns of table UUR.R(4941) and writes two totals into table UUR.R(16972)
        /// from amounts spread over four source tables. Both totals are written even when their
        /// sources are absent, as 0 plus whatever was found.
        /// </summary>
        private void CopyDeductionSummary(CKJ source)
        {
            try
            {
                DataTable firstTable = source.MR(UUR.R(4941));
                if (firstTable != null && firstTable.Rows.Count != 0)
                {
                    DataRow row = firstTable.Rows[0];
                    // Source and target columns differ: UUR.R(3756) goes to UUR.R(3784) and
                    // UUR.R(3849) goes to UUR.R(3836), both under the same table key.
                    if (firstTable.Columns[UUR.R(3756)] != null)
                        this.SetValue(UUR.R(4941), UUR.R(3784), row[UUR.R(3756)]);
                    if (firstTable.Columns[UUR.R(3849)] != null)
                        this.SetValue(UUR.R(4941), UUR.R(3836), row[UUR.R(3849)]);
                }
                double taxableAmount = 0.0;
                double claimAmount = 0.0;
                double creditAmount = 0.0;
                double extraAmount = 0.0;
                DataTable taxableTable = source.MR(UUR.R(6700));
                if (taxableTable != null && taxableTable.Rows.Count != 0)
                {
                    DataRow row = taxableTable.Rows[0];
                    if (taxableTable.Columns[UUR.R(431797)] != null)
                        taxableAmount = Convert.ToDouble(row[UUR.R(431797)]);
                }
                // extraAmount from table UUR.R(1436) feeds only creditTotal.
                DataTable extraTable = source.MR(UUR.R(1436));
                if (extraTable != null && extraTable.Rows.Count != 0)
                {
                    DataRow row = extraTable.Rows[0];
                    if (extraTable.Columns[UUR.R(15611)] != null)
                        extraAmount = Convert.ToDouble(row[UUR.R(15611)]);
                }
                DataTable deductionTable = source.MR(UUR.R(16972));
                if (deductionTable != null && deductionTable.Rows.Count != 0)
                {
                    DataRow row = deductionTable.Rows[0];
                    if (deductionTable.Columns[UUR.R(431874)] != null)
                        this.SetValue(UUR.R(16972), UUR.R(431874), row[UUR.R(431874)]);
                    if (deductionTable.Columns[UUR.R(26392)] != null)
                        this.SetValue(UUR.R(16972), UUR.R(26392), row[UUR.R(26392)]);
                    if (deductionTable.Columns[UUR.R(431883)] != null)
                        this.SetValue(UUR.R(16972), UUR.R(431883), row[UUR.R(431883)]);
                    if (deductionTable.Columns[UUR.R(431892)] != null)
                        this.SetValue(UUR.R(16972), UUR.R(431892), row[UUR.R(431892)]);
                    if (deductionTable.Columns[UUR.R(431901)] != null)
                        this.SetValue(UUR.R(16972), UUR.R(431901), row[UUR.R(431901)]);
                    if (deductionTable.Columns[UUR.R(431910)] != null)
                        this.SetValue(UUR.R(16972), UUR.R(431910), row[UUR.R(431910)]);
                    // Read rather than copied, so the sum written below replaces this target value
                    // instead of the raw source value.
                    if (deductionTable.Columns[UUR.R(431919)] != null)
                        claimAmount = Convert.ToDouble(row[UUR.R(431919)]);
                    if (deductionTable.Columns[UUR.R(431928)] != null)
                        this.SetValue(UUR.R(16972), UUR.R(431928), row[UUR.R(431928)]);
                    if (deductionTable.Columns[UUR.R(431933)] != null)
                        this.SetValue(UUR.R(16972), UUR.R(431933), row[UUR.R(431933)]);
                    if (deductionTable.Columns[UUR.R(25260)] != null)
                        this.SetValue(UUR.R(16972), UUR.R(25260), row[UUR.R(25260)]);
                    if (deductionTable.Columns[UUR.R(8838)] != null)
                        this.SetValue(UUR.R(16972), UUR.R(8838), row[UUR.R(8838)]);
                    if (deductionTable.Columns[UUR.R(15649)] != null)
                        creditAmount = Convert.ToDouble(row[UUR.R(15649)]);
                }
                // For example a claim of 300 and a taxable amount of 1000 write 1300; with no
                // deduction table, the taxable amount alone is written.
                double claimTotal = claimAmount + taxableAmount;
                this.SetValue(UUR.R(16972), UUR.R(431919), (object)claimTotal);
                // Same pattern: 150 from the deduction table plus 50 extra writes 200.
                double creditTotal = creditAmount + extraAmount;
                this.SetValue(UUR.R(16972), UUR.R(15649), (object)creditTotal);
            }
            catch (Exception ex)
            {
            }
        }

        /// <summary>
        /// Copies nine columns of every row of table UUR.R(5739), addressed by row position i
        /// rather than by a key column, so source row 2 lands at target row 2. Absent columns and
        /// DBNull values are skipped, leaving those target cells as they were.
        /// </summary>
        private void CopyMultiRowTable(CKJ source)
        {
            try
            {
                DataTable table = source.MR(UUR.R(5739));
                if (table == null || table.Rows.Count == 0)
                    return;
                for (int i = 0; i < table.Rows.Count; i++)
                {
                    DataRow row = table.Rows[i];
                    if (
                        table.Columns[UUR.R(414391)] != null &&
                        !row.IsNull(table.Columns[UUR.R(414391)])
                        )
                        this.SetValue(UUR.R(5739), UUR.R(414391), i, row[UUR.R(414391)]);

                    if (
                        table.Columns[UUR.R(21308)] != null &&
                        !row.IsNull(table.Columns[UUR.R(21308)])
                        )
                        this.SetValue(UUR.R(5739), UUR.R(21308), i, row[UUR.R(21308)]);

                    if (
                        table.Columns[UUR.R(21326)] != null &&
                        !row.IsNull(table.Columns[UUR.R(21326)])
                        )
                        this.SetValue(UUR.R(5739), UUR.R(21326), i, row[UUR.R(21326)]);

                    if (
                        table.Columns[UUR.R(7066)] != null &&
                        !row.IsNull(table.Columns[UUR.R(7066)])
                        )
                        this.SetValue(UUR.R(5739), UUR.R(7066), i, row[UUR.R(7066)]);

                    if (
                        table.Columns[UUR.R(431938)] != null &&
                        !row.IsNull(table.Columns[UUR.R(431938)])
                        )
                        this.SetValue(UUR.R(5739), UUR.R(431938), i, row[UUR.R(431938)]);

                    if (
                        table.Columns[UUR.R(431951)] != null &&
                        !row.IsNull(table.Columns[UUR.R(431951)])
                        )
                        this.SetValue(UUR.R(5739), UUR.R(431951), i, row[UUR.R(431951)]);

                    if (
                        table.Columns[UUR.R(14915)] != null &&
                        !row.IsNull(table.Columns[UUR.R(14915)])
                        )
                        this.SetValue(UUR.R(5739), UUR.R(14915), i, row[UUR.R(14915)]);

                    if (
                        table.Columns[UUR.R(14900)] != null &&
                        !row.IsNull(table.Columns[UUR.R(14900)])
                        )
                        this.SetValue(UUR.R(5739), UUR.R(14900), i, row[UUR.R(14900)]);

                    if (
                        table.Columns[UUR.R(7073)] != null &&
                        !row.IsNull(table.Columns[UUR.R(7073)])
                        )
                        this.SetValue(UUR.R(5739), UUR.R(7073), i, row[UUR.R(7073)]);
                }
            }
            catch (Exception ex)
            {
            }
        }

        /// <summary>
        /// Writes the first-row UUR.R(4065) of table UUR.R(5972) into its column UUR.R(4813), and
        /// fills column UUR.R(4813) of table UUR.R(7250) from one of two sources depending on
        /// target.HU.
        /// </summary>
        private void CopyBalance(CKJ source)
        {
            try
            {
                DataTable balanceTable = source.MR(UUR.R(5972));
                if (balanceTable != null && balanceTable.Rows.Count != 0)
                {
                    DataRow row = balanceTable.Rows[0];
                    if (balanceTable.Columns[UUR.R(4065)] != null)
                        this.SetValue(UUR.R(5972), UUR.R(4813), row[UUR.R(4065)]);
                    // When HU equals UUR.R(1269) the same value also goes to table UUR.R(7250).
                    // This read has no column check, so an absent UUR.R(4065) throws and the catch
                    // ends the method; a null HU also throws on Equals here.
                    if (this.target.HU.Equals(UUR.R(1269)))
                        this.SetValue(UUR.R(7250), UUR.R(4813), row[UUR.R(4065)]);
                }
                // Otherwise that value comes from table UUR.R(7250)'s own UUR.R(3582) column, so
                // only one of the two branches can supply it.
                if (!this.target.HU.Equals(UUR.R(1269)))
                {
                    DataTable otherTable = source.MR(UUR.R(7250));
                    if (otherTable != null && otherTable.Rows.Count != 0)
                    {
                        DataRow row = otherTable.Rows[0];
                        if (otherTable.Columns[UUR.R(3582)] != null)
                            this.SetValue(UUR.R(7250), UUR.R(4813), row[UUR.R(3582)]);
                    }
                }
            }
            catch (Exception ex)
            {
            }
        }

        /// <summary>
        /// Moves the first-row UUR.R(7297) of table UUR.R(189) into column UUR.R(431962) under the
        /// same table key; an absent table or column means no write.
        /// </summary>
        private void CopyPreviousAmount(CKJ source)
        {
            try
            {
                DataTable table = source.MR(UUR.R(189));
                if (table == null || table.Rows.Count == 0)
                    return;
                DataRow row = table.Rows[0];
                if (table.Columns[UUR.R(7297)] != null)
                    this.SetValue(UUR.R(189), UUR.R(431962), row[UUR.R(7297)]);
            }
            catch (Exception ex)
            {
            }
        }

        /// <summary>
        /// Moves column UUR.R(3730) of the first row of table UUR.R(5694) into column UUR.R(4813);
        /// nothing is written when the table is absent or empty.
        /// </summary>
        private void CopyCredit(CKJ source)
        {
            try
            {
                DataTable table = source.MR(UUR.R(5694));
                if (table == null || table.Rows.Count == 0)
                    return;
                DataRow row = table.Rows[0];
                if (table.Columns[UUR.R(3730)] != null)
                    this.SetValue(UUR.R(5694), UUR.R(4813), row[UUR.R(3730)]);
            }
            catch (Exception ex)
            {
            }
        }

        /// <summary>
        /// Three column renames within table UUR.R(30094), each gated only on the source column
        /// being present, so DBNull values are passed on.
        /// </summary>
        private void CopyMappedFields(CKJ source)
        {
            try
            {
                DataTable table = source.MR(UUR.R(30094));
                if (table == null || table.Rows.Count == 0)
                    return;
                DataRow row = table.Rows[0];
                if (table.Columns[UUR.R(431979)] != null)
                    this.SetValue(UUR.R(30094), UUR.R(431986), row[UUR.R(431979)]);
                if (table.Columns[UUR.R(431995)] != null)
                    this.SetValue(UUR.R(30094), UUR.R(432002), row[UUR.R(431995)]);
                if (table.Columns[UUR.R(432011)] != null)
                    this.SetValue(UUR.R(30094), UUR.R(432018), row[UUR.R(432011)]);
            }
            catch (Exception ex)
            {
            }
        }

        /// <summary>
        /// Copies the BA amount for column UUR.R(432027) into column UUR.R(15317) under the same
        /// table key with no presence or empty test, so the target column is written unless GA
        /// fails.
        /// </summary>
        private void CopySingleAmount(CKJ source)
        {
            try
            {
                this.SetValue(UUR.R(5553), UUR.R(15317), (object)source.BA(UUR.R(5553), UUR.R(432027)));
            }
            catch (Exception ex)
            {
            }
        }

        /// <summary>
        /// IsNull by name throws when column UUR.R(432042) is absent, and the catch then ends the
        /// method with nothing written; a DBNull value is skipped as well.
        /// </summary>
        private void CopyOptionalField(CKJ source)
        {
            try
            {
                DataTable table = source.MR(UUR.R(17128));
                if (table == null || table.Rows.Count == 0)
                    return;
                DataRow row = table.Rows[0];
                if (!row.IsNull(UUR.R(432042)))
                    this.SetValue(UUR.R(17128), UUR.R(2021), row[UUR.R(432042)]);
            }
            catch (Exception ex)
            {
            }
        }

        /// <summary>
        /// For each row of table UUR.R(7218), addressed by its UUR.R(3387) key, writes a flag and a
        /// difference when the current amount exceeds the previous one by more than 1, then copies
        /// that row's other columns. Rows failing the test get no writes at all.
        /// </summary>
        private void CopyLossRows(CKJ source)
        {
            try
            {
                DataTable table = source.MR(UUR.R(7218));
                // A null table throws on Rows and the catch ends the method; so does a key that is
                // not a boxed int, which also stops every later row.
                for (int index = 0; index < table.Rows.Count; ++index)
                {
                    DataRow row = table.Rows[index];
                    int key = (int)row[UUR.R(3387)];
                    bool changed = false;
                    if (!row.IsNull(UUR.R(3836)) && !row.IsNull(UUR.R(3849)))
                    {
                        double current;
                        // Both values are parsed from their ToString text with the current
                        // culture, and text that does not parse leaves the row unchanged.
                        if (double.TryParse(row[UUR.R(3836)].ToString(), out current))
                        {
                            double previous;
                            // previous + 1.0 < current means the difference must exceed 1: current
                            // 500 and previous 450 write 50, while current 100.5 and previous 100
                            // write nothing.
                            if (double.TryParse(row[UUR.R(3849)].ToString(), out previous) && previous + 1.0 < current)
                            {
                                this.SetValue(UUR.R(7218), UUR.R(432051), key, UUR.R(432066));
                                this.SetValue(UUR.R(7218), UUR.R(4848), key, current - previous);
                                changed = true;
                            }
                        }
                    }
                    // The full column copy runs only for rows that passed the test; it has its own
                    // catch, so a failure in one row does not stop the next.
                    if (changed)
                    {
                        try
                        {
                            foreach (DataColumn column in table.Columns)
                            {
                                // Skips DBNull values, the two key columns and any column whose
                                // name starts with UUR.R(9192). It runs after the flag and
                                // difference writes, so a non-null source value in either of those
                                // columns, if present, replaces what was just written.
                                if (!row.IsNull(column.ColumnName) &&
                                    !column.ColumnName.Equals(UUR.R(3394)) &&
                                    !column.ColumnName.Equals(UUR.R(3387)) &&
                                    !column.ColumnName.StartsWith(UUR.R(9192))
                                    )
                                    this.SetValue(UUR.R(7218), column.ColumnName, key, row[column.ColumnName]);
                            }
                        }
                        catch (Exception ex)
                        {
                        }
                    }
                }
            }
            catch (Exception ex)
            {
            }
        }

        /// <summary>
        /// Copies table UUR.R(176) and then its detail table UUR.R(30198), both addressed by each
        /// row's UUR.R(3387) key. A main row whose UUR.R(420276) equals UUR.R(522) is marked
        /// skipped, and the detail row at the same position is skipped with it.
        /// </summary>
        private void CopyPropertyRows(CKJ source)
        {
            try
            {
                // Columns copied unchanged, by name, from each main row that is not skipped.
                string[] rowColumns = new string[37]
                {
          UUR.R(432141),
          UUR.R(432158),
          UUR.R(422528),
          UUR.R(422480),
          UUR.R(422491),
          UUR.R(416890),
          UUR.R(416897),
          UUR.R(416904),
          UUR.R(4197),
          UUR.R(405614),
          UUR.R(422440),
          UUR.R(432177),
          UUR.R(432192),
          UUR.R(432207),
          UUR.R(432218),
          UUR.R(432231),
          UUR.R(432244),
          UUR.R(432259),
          UUR.R(432274),
          UUR.R(432285),
          UUR.R(432298),
          UUR.R(432311),
          UUR.R(432326),
          UUR.R(432341),
          UUR.R(432352),
          UUR.R(432365),
          UUR.R(432378),
          UUR.R(432393),
          UUR.R(432408),
          UUR.R(432419),
          UUR.R(432432),
          UUR.R(422506),
          UUR.R(432445),
          UUR.R(405649),
          UUR.R(422519),
          UUR.R(432458),
          UUR.R(432471)
                };
                // sourceColumns and targetColumns are parallel: entry k of one is read and written
                // as entry k of the other. The first six entries match and the last six rename the
                // column.
                string[] sourceColumns = new string[12]
                {
          UUR.R(15695),
          UUR.R(15702),
          UUR.R(15709),
          UUR.R(15716),
          UUR.R(405866),
          UUR.R(21446),
          UUR.R(432484),
          UUR.R(432493),
          UUR.R(432502),
          UUR.R(432511),
          UUR.R(432520),
          UUR.R(432529)
                };
                string[] targetColumns = new string[12]
                {
          UUR.R(15695),
          UUR.R(15702),
          UUR.R(15709),
          UUR.R(15716),
          UUR.R(405866),
          UUR.R(21446),
          UUR.R(21460),
          UUR.R(432538),
          UUR.R(432545),
          UUR.R(432552),
          UUR.R(432559),
          UUR.R(432566)
                };
                // A null table throws on Rows and the catch ends the method before any write.
                DataTable mainTable = source.MR(UUR.R(176));
                // Indexed by row position. Rows with a null key are never marked, so the detail
                // row at that position is still copied.
                bool[] skipped = new bool[mainTable.Rows.Count];
                for (int i = 0; i < mainTable.Rows.Count; i++)
                {
                    DataRow row = mainTable.Rows[i];
                    if (!row.IsNull(UUR.R(3387)))
                    {
                        // Equals on the boxed value is true only when the column holds a string
                        // equal to UUR.R(522); any other type or text counts as not skipped.
                        if (!row.IsNull(UUR.R(420276)) && row[UUR.R(420276)].Equals(UUR.R(522)))
                        {
                            skipped[i] = true;
                        }
                        else
                        {
                            skipped[i] = false;
                            int key = Convert.ToInt32(row[UUR.R(3387)]);
                            foreach (string column in rowColumns)
                            {
                                // IsNull by name throws for a column the table lacks, and with no
                                // inner catch that ends the whole method, detail rows included.
                                if (!row.IsNull(column))
                                    this.SetValue(UUR.R(176), column, key, row[column]);
                            }
                        }
                    }
                }
                DataTable detailTable = source.MR(UUR.R(30198));
                for (int i = 0; i < detailTable.Rows.Count; i++)
                {
                    DataRow row = detailTable.Rows[i];
                    // Pairs detail rows with main rows by position, not by key: detail row i is
                    // dropped only if main row i was skipped. Rows past the end of the main table
                    // are always copied; with three main rows, detail row index 3 is copied.
                    if (!row.IsNull(UUR.R(3387)) && (i >= skipped.Length || !skipped[i]))
                    {
                        int key = Convert.ToInt32(row[UUR.R(3387)]);
                        for (int index = 0; index < sourceColumns.Length; ++index)
                        {
                            string sourceColumn = sourceColumns[index];
                            if (!row.IsNull(sourceColumn))
                                this.SetValue(UUR.R(30198), targetColumns[index], key, row[sourceColumn]);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
            }
        }

        /// <summary>
        /// Same main-then-detail pattern for tables UUR.R(146) and UUR.R(30157), with the skip flag
        /// read from UUR.R(416522), plus a third table, UUR.R(15114), filtered by the same
        /// positional flags.
        /// </summary>
        private void CopyInvestmentRows(CKJ source)
        {
            try
            {
                string[] rowColumns = new string[13]
                {
          UUR.R(421395),
          UUR.R(413476),
          UUR.R(406522),
          UUR.R(421461),
          UUR.R(421363),
          UUR.R(421370),
          UUR.R(421377),
          UUR.R(413487),
          UUR.R(416596),
          UUR.R(421413),
          UUR.R(421406),
          UUR.R(432573),
          UUR.R(421478)
                };
                // Parallel with targetColumns: the first ten entries keep their names and the last
                // ten are renamed on write.
                string[] sourceColumns = new string[20]
                {
          UUR.R(15695),
          UUR.R(15702),
          UUR.R(15709),
          UUR.R(15716),
          UUR.R(405866),
          UUR.R(21446),
          UUR.R(432580),
          UUR.R(21453),
          UUR.R(432587),
          UUR.R(432594),
          UUR.R(432484),
          UUR.R(432493),
          UUR.R(432502),
          UUR.R(432511),
          UUR.R(432520),
          UUR.R(432529),
          UUR.R(432603),
          UUR.R(432612),
          UUR.R(432621),
          UUR.R(432630)
                };
                string[] targetColumns = new string[20]
                {
          UUR.R(15695),
          UUR.R(15702),
          UUR.R(15709),
          UUR.R(15716),
          UUR.R(405866),
          UUR.R(21446),
          UUR.R(432580),
          UUR.R(21453),
          UUR.R(432587),
          UUR.R(432594),
          UUR.R(21460),
          UUR.R(432538),
          UUR.R(432545),
          UUR.R(432552),
          UUR.R(432559),
          UUR.R(432566),
          UUR.R(432641),
          UUR.R(21467),
          UUR.R(432648),
          UUR.R(432655)
                };
                // Copied under the same names into table UUR.R(15114); each such row also maps
                // UUR.R(432781) to UUR.R(432794).
                string[] extraColumns = new string[12]
                {
          UUR.R(432664),
          UUR.R(432677),
          UUR.R(432692),
          UUR.R(432231),
          UUR.R(432703),
          UUR.R(432716),
          UUR.R(432731),
          UUR.R(432298),
          UUR.R(432742),
          UUR.R(432755),
          UUR.R(432770),
          UUR.R(432365)
                };
                DataTable mainTable = source.MR(UUR.R(146));
                bool[] skipped = new bool[mainTable.Rows.Count];
                for (int i = 0; i < mainTable.Rows.Count; i++)
                {
                    DataRow row = mainTable.Rows[i];
                    if (!row.IsNull(UUR.R(3387)))
                    {
                        if (!row.IsNull(UUR.R(416522)) && row[UUR.R(416522)].Equals(UUR.R(522)))
                        {
                            skipped[i] = true;
                        }
                        else
                        {
                            skipped[i] = false;
                            int key = Convert.ToInt32(row[UUR.R(3387)]);
                            // This per-row catch means a missing column in one main row stops only
                            // that row, and the loop moves on to the next.
                            try
                            {
                                foreach (string column in rowColumns)
                                {
                                    if (!row.IsNull(column))
                                        this.SetValue(UUR.R(146), column, key, row[column]);
                                }
                            }
                            catch (Exception ex)
                            {
                            }
                        }
                    }
                }
                DataTable detailTable = source.MR(UUR.R(30157));
                for (int i = 0; i < detailTable.Rows.Count; i++)
                {
                    DataRow row = detailTable.Rows[i];
                    if (!row.IsNull(UUR.R(3387)) && (i >= skipped.Length || !skipped[i]))
                    {
                        int key = Convert.ToInt32(row[UUR.R(3387)]);
                        for (int index = 0; index < sourceColumns.Length; ++index)
                        {
                            string sourceColumn = sourceColumns[index];
                            if (!row.IsNull(sourceColumn))
                                this.SetValue(UUR.R(30157), targetColumns[index], key, row[sourceColumn]);
                        }
                    }
                }
                // Also uses the main table's flags by position, so the main, detail and extra
                // tables must list related rows in the same order for the skip to hit the right
                // rows.
                DataTable extraTable = source.MR(UUR.R(15114));
                for (int i = 0; i < extraTable.Rows.Count; i++)
                {
                    DataRow row = extraTable.Rows[i];
                    if (!row.IsNull(UUR.R(3387)) && (i >= skipped.Length || !skipped[i]))
                    {
                        int key = Convert.ToInt32(row[UUR.R(3387)]);
                        try
                        {
                            foreach (string column in extraColumns)
                            {
                                if (!row.IsNull(column))
                                    this.SetValue(UUR.R(15114), column, key, row[column]);
                            }
                            if (!row.IsNull(UUR.R(432781)))
                                this.SetValue(UUR.R(15114), UUR.R(432794), key, row[UUR.R(432781)]);
                        }
                        catch (Exception ex)
                        {
                        }
                    }
                }
            }
            catch (Exception ex)
            {
            }
        }

        /// <summary>
        /// Same main-then-detail pattern for table UUR.R(161), flagged by UUR.R(420276) as in
        /// CopyPropertyRows, with an extra link table UUR.R(1313) that contributes one renamed
        /// column per row.
        /// </summary>
        private void CopyBusinessRows(CKJ source)
        {
            try
            {
                string[] rowColumns = new string[20]
                {
          UUR.R(21244),
          UUR.R(420302),
          UUR.R(432809),
          UUR.R(420395),
          UUR.R(420384),
          UUR.R(420319),
          UUR.R(432809),
          UUR.R(432824),
          UUR.R(432841),
          UUR.R(420358),
          UUR.R(432858),
          UUR.R(420369),
          UUR.R(420287),
          UUR.R(432877),
          UUR.R(432894),
          UUR.R(420335),
          UUR.R(416890),
          UUR.R(416897),
          UUR.R(416904),
          UUR.R(420432)
                };
                // Parallel with targetColumns: the first six names match and the last six are
                // renamed on write.
                string[] sourceColumns = new string[12]
                {
          UUR.R(432911),
          UUR.R(432918),
          UUR.R(432925),
          UUR.R(432932),
          UUR.R(432939),
          UUR.R(432946),
          UUR.R(432953),
          UUR.R(432962),
          UUR.R(432971),
          UUR.R(432980),
          UUR.R(432989),
          UUR.R(432998)
                };
                string[] targetColumns = new string[12]
                {
          UUR.R(432911),
          UUR.R(432918),
          UUR.R(432925),
          UUR.R(432932),
          UUR.R(432939),
          UUR.R(432946),
          UUR.R(433007),
          UUR.R(433014),
          UUR.R(433021),
          UUR.R(433028),
          UUR.R(433035),
          UUR.R(433042)
                };
                // Main rows have no inner catch, so a missing column here ends the method before
                // the link and detail tables are read.
                DataTable mainTable = source.MR(UUR.R(161));
                bool[] skipped = new bool[mainTable.Rows.Count];
                for (int i = 0; i < mainTable.Rows.Count; i++)
                {
                    DataRow row = mainTable.Rows[i];
                    if (!row.IsNull(UUR.R(3387)))
                    {
                        if (!row.IsNull(UUR.R(420276)) && row[UUR.R(420276)].Equals(UUR.R(522)))
                        {
                            skipped[i] = true;
                        }
                        else
                        {
                            skipped[i] = false;
                            int key = Convert.ToInt32(row[UUR.R(3387)]);
                            foreach (string column in rowColumns)
                            {
                                if (!row.IsNull(column))
                                    this.SetValue(UUR.R(161), column, key, row[column]);
                            }
                        }
                    }
                }
                // Link rows are filtered by the same positional skip flags; column UUR.R(433049)
                // is written as UUR.R(432794).
                DataTable linkTable = source.MR(UUR.R(1313));
                for (int i = 0; i < linkTable.Rows.Count; i++)
                {
                    DataRow row = linkTable.Rows[i];
                    if (!row.IsNull(UUR.R(3387)) && (i >= skipped.Length || !skipped[i]))
                    {
                        int key = Convert.ToInt32(row[UUR.R(3387)]);
                        if (!row.IsNull(UUR.R(433049)))
                            this.SetValue(UUR.R(1313), UUR.R(432794), key, row[UUR.R(433049)]);
                    }
                }
                DataTable detailTable = source.MR(UUR.R(30127));
                for (int i = 0; i < detailTable.Rows.Count; i++)
                {
                    DataRow row = detailTable.Rows[i];
                    if (!row.IsNull(UUR.R(3387)) && (i >= skipped.Length || !skipped[i]))
                    {
                        int key = Convert.ToInt32(row[UUR.R(3387)]);
                        for (int index = 0; index < sourceColumns.Length; ++index)
                        {
                            string sourceColumn = sourceColumns[index];
                            if (!row.IsNull(sourceColumn))
                                this.SetValue(UUR.R(30127), targetColumns[index], key, row[sourceColumn]);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
            }
        }

        /// <summary>
        /// Copies column UUR.R(3756) of table UUR.R(29336) and column UUR.R(3730) of table
        /// UUR.R(29351), each into column UUR.R(4813) under its own table key. An absent or empty
        /// first table does not stop the second, though an exception does.
        /// </summary>
        private void CopyRegionData1(CKJ source)
        {
            try
            {
                DataTable firstTable = source.MR(UUR.R(29336));
                if (firstTable != null && firstTable.Rows.Count != 0)
                {
                    DataRow row = firstTable.Rows[0];
                    if (firstTable.Columns[UUR.R(3756)] != null)
                        this.SetValue(UUR.R(29336), UUR.R(4813), row[UUR.R(3756)]);
                }
                DataTable secondTable = source.MR(UUR.R(29351));
                if (secondTable != null && secondTable.Rows.Count != 0)
                {
                    DataRow row = secondTable.Rows[0];
                    if (secondTable.Columns[UUR.R(3730)] != null)
                        this.SetValue(UUR.R(29351), UUR.R(4813), row[UUR.R(3730)]);
                }
            }
            catch (Exception ex)
            {
            }
        }

        /// <summary>
        /// Moves column UUR.R(3797) of the first row of table UUR.R(30105) into column UUR.R(8625);
        /// an absent or empty table means no write.
        /// </summary>
        private void CopyRegionData2(CKJ source)
        {
            try
            {
                DataTable table = source.MR(UUR.R(30105));
                if (table == null || table.Rows.Count == 0)
                    return;
                DataRow row = table.Rows[0];
                if (table.Columns[UUR.R(3797)] != null)
                    this.SetValue(UUR.R(30105), UUR.R(8625), row[UUR.R(3797)]);
            }
            catch (Exception ex)
            {
            }
        }

        /// <summary>
        /// Moves column UUR.R(4870) of the first row of table UUR.R(29435) into column UUR.R(5837);
        /// an absent or empty table means no write.
        /// </summary>
        private void CopyRegionData3(CKJ source)
        {
            try
            {
                DataTable table = source.MR(UUR.R(29435));
                if (table == null || table.Rows.Count == 0)
                    return;
                DataRow row = table.Rows[0];
                if (table.Columns[UUR.R(4870)] != null)
                    this.SetValue(UUR.R(29435), UUR.R(5837), row[UUR.R(4870)]);
            }
            catch (Exception ex)
            {
            }
        }

        /// <summary>
        /// Moves column UUR.R(3730) of the first row of table UUR.R(29487) into column UUR.R(5837);
        /// an absent or empty table means no write.
        /// </summary>
        private void CopyRegionData4(CKJ source)
        {
            try
            {
                DataTable table = source.MR(UUR.R(29487));
                if (table == null || table.Rows.Count == 0)
                    return;
                DataRow row = table.Rows[0];
                if (table.Columns[UUR.R(3730)] != null)
                    this.SetValue(UUR.R(29487), UUR.R(5837), row[UUR.R(3730)]);
            }
            catch (Exception ex)
            {
            }
        }

        /// <summary>
        /// Three tables each feed one first-row value into column UUR.R(5837) under their own key.
        /// Each is tested for presence on its own, but an exception in one skips those after it.
        /// </summary>
        private void CopyRegionData5(CKJ source)
        {
            try
            {
                DataTable firstTable = source.MR(UUR.R(29550));
                if (firstTable != null && firstTable.Rows.Count != 0)
                {
                    DataRow row = firstTable.Rows[0];
                    if (firstTable.Columns[UUR.R(3784)] != null)
                        this.SetValue(UUR.R(29550), UUR.R(5837), row[UUR.R(3784)]);
                }
                DataTable secondTable = source.MR(UUR.R(29565));
                if (secondTable != null && secondTable.Rows.Count != 0)
                {
                    DataRow row = secondTable.Rows[0];
                    if (secondTable.Columns[UUR.R(4950)] != null)
                        this.SetValue(UUR.R(29565), UUR.R(5837), row[UUR.R(4950)]);
                }
                DataTable thirdTable = source.MR(UUR.R(29578));
                if (thirdTable != null && thirdTable.Rows.Count != 0)
                {
                    DataRow row = thirdTable.Rows[0];
                    if (thirdTable.Columns[UUR.R(4950)] != null)
                        this.SetValue(UUR.R(29578), UUR.R(5837), row[UUR.R(4950)]);
                }
            }
            catch (Exception ex)
            {
            }
        }

        /// <summary>
        /// Fills typed tables of target.HS directly, then the row-indexed table UUR.R(30246),
        /// clamping three amounts at zero. The cast and every Rows[0] access throw when HS is not
        /// that type or a table is empty, and the catch then skips everything after, including the
        /// two helpers at the end.
        /// </summary>
        private void CopyQuebecData(CKJ source)
        {
            try
            {
                TaxQCDataRep quebecData = (TaxQCDataRep)this.target.HS;

                TaxQCDataRep.SOU identityRow = (TaxQCDataRep.SOU)quebecData.TP_D.Rows[0];
                // Text value read through IK rather than an amount through BA.
                identityRow.M = source.IK(UUR.R(15227), UUR.R(433066));

                TaxQCDataRep.UQU tp59Row = (TaxQCDataRep.UQU)quebecData.TP59.Rows[0];
                tp59Row.CU = source.BA(UUR.R(20251), UUR.R(23347));

                TaxQCDataRep.BOU tpmRow = (TaxQCDataRep.BOU)quebecData.TP_M.Rows[0];
                tpmRow.R = source.BA(UUR.R(21019), UUR.R(28647));

                TaxQCDataRep.KNU tptRow = (TaxQCDataRep.KNU)quebecData.TP_T.Rows[0];
                tptRow.R = source.BA(UUR.R(21105), UUR.R(4824));

                this.target.GA(UUR.R(5928), UUR.R(431748), source.BA(UUR.R(21010), UUR.R(22614)));

                TaxQCDataRep.WNU tp1029Row = (TaxQCDataRep.WNU)quebecData.TP1029_BF.Rows[0];

                // Sum of three BA amounts minus what source.NK gives for the RL1 table and column
                // UUR.R(17564); for example 30000 + 2000 + 500 - 4000 gives 28500.
                double incomeAmount = source.BA(UUR.R(15227), UUR.R(433073)) +
                  source.BA(UUR.R(15227), UUR.R(8799)) +
                  source.BA(UUR.R(15227), UUR.R(24087)) -
                  source.NK((DataTable)source.JR.RL1, UUR.R(17564));

                tp1029Row.W = incomeAmount;
                // A negative result is stored as 0, so a computed -2500 becomes 0; the test reads
                // the value back from the row after assigning it.
                if (tp1029Row.W < 0.0) tp1029Row.W = 0.0;

                tp1029Row.L = source.BA(UUR.R(23173), UUR.R(5837));

                // Difference of two BA amounts from different source tables, clamped at 0 below in
                // the same way as W.
                double taxAmount = source.BA(UUR.R(23173), UUR.R(433088)) -
                  source.BA(UUR.R(433103), UUR.R(15446));

                tp1029Row.C = taxAmount;
                if (tp1029Row.C < 0.0) tp1029Row.C = 0.0;

                tp1029Row.V = source.BA(UUR.R(23173), UUR.R(4883));

                // Z takes a single BA amount, also clamped at 0, so a negative source amount is
                // never stored there.
                double creditAmount = source.BA(UUR.R(15251), UUR.R(15214));
                tp1029Row.Z = creditAmount;
                if (tp1029Row.Z < 0.0) tp1029Row.Z = 0.0;

                tp1029Row.XI = source.BA(UUR.R(15227), UUR.R(433120));
                int index = 0;
                // Same layout as the profile tables in U: row 0 gets a fixed integer and the
                // current amounts from table UUR.R(15227), and later rows get source rows shifted
                // by one.
                this.target.GA(UUR.R(30246), UUR.R(431767), index, 2019);
                foreach (DataColumn dc in quebecData.TP_D_Y1.Columns)
                {
                    if (dc.ColumnName.Equals(UUR.R(3394)))
                        continue;
                    if (dc.ColumnName.Equals(UUR.R(3387)))
                        continue;
                    this.target.GA(UUR.R(30246), dc.ColumnName, index, source.BA(UUR.R(15227), dc.ColumnName));
                }

                // The loop bound comes from source.JA for key UUR.R(30246), and source row i goes
                // to target row i + 1.
                for (int i = 0; i < source.JA(UUR.R(30246)); i++)
                {
                    foreach (DataColumn dc in quebecData.TP_D_Y1.Columns)
                    {
                        if (dc.ColumnName.Equals(UUR.R(3394)))
                            continue;
                        if (dc.ColumnName.Equals(UUR.R(3387)))
                            continue;
                        this.target.GA(UUR.R(30246), dc.ColumnName, i + 1, source.BA(UUR.R(30246), dc.ColumnName, i));
                    }
                }

                // These run inside this method's try, so any earlier exception here skips them;
                // each also has its own catch.
                CopyQuebecPropertyRows(source);
                CopyQuebecListRows(source);
            }
            catch (Exception ex)
            {
            }
        }

        /// <summary>
        /// Copies main table UUR.R(30449) and detail table UUR.R(30475) by key, with skip flags
        /// from UUR.R(416522) matched by position, as in CopyInvestmentRows.
        /// </summary>
        private void CopyQuebecPropertyRows(CKJ source)
        {
            try
            {
                string[] rowColumns = new string[8]
                {
          UUR.R(406912),
          UUR.R(406883),
          UUR.R(406894),
          UUR.R(406923),
          UUR.R(406934),
          UUR.R(405706),
          UUR.R(406945),
          UUR.R(406961)
                };
                // Detail columns copied under their own names.
                string[] detailColumns = new string[21]
                {
          UUR.R(433135),
          UUR.R(433148),
          UUR.R(433161),
          UUR.R(433174),
          UUR.R(433187),
          UUR.R(433200),
          UUR.R(433213),
          UUR.R(433226),
          UUR.R(433239),
          UUR.R(433252),
          UUR.R(433265),
          UUR.R(433274),
          UUR.R(433283),
          UUR.R(433296),
          UUR.R(433305),
          UUR.R(433314),
          UUR.R(433327),
          UUR.R(433336),
          UUR.R(433345),
          UUR.R(433358),
          UUR.R(433367)
                };
                // Parallel with sourceColumns: sourceColumns[k] is read and written as
                // targetColumns[k], and all nine are renamed.
                string[] targetColumns = new string[9]
                {
          UUR.R(433376),
          UUR.R(433389),
          UUR.R(433402),
          UUR.R(433415),
          UUR.R(433428),
          UUR.R(433441),
          UUR.R(433454),
          UUR.R(433467),
          UUR.R(433480)
                };
                string[] sourceColumns = new string[9]
                {
          UUR.R(433493),
          UUR.R(433508),
          UUR.R(433523),
          UUR.R(433538),
          UUR.R(433553),
          UUR.R(433568),
          UUR.R(433583),
          UUR.R(433598),
          UUR.R(433613)
                };
                DataTable mainTable = source.MR(UUR.R(30449));
                bool[] skipped = new bool[mainTable.Rows.Count];
                for (int i = 0; i < mainTable.Rows.Count; i++)
                {
                    DataRow row = mainTable.Rows[i];
                    if (!row.IsNull(UUR.R(3387)))
                    {
                        if (!row.IsNull(UUR.R(416522)) && row[UUR.R(416522)].Equals(UUR.R(522)))
                        {
                            skipped[i] = true;
                        }
                        else
                        {
                            skipped[i] = false;
                            int key = Convert.ToInt32(row[UUR.R(3387)]);
                            try
                            {
                                foreach (string column in rowColumns)
                                {
                                    if (!row.IsNull(column))
                                        this.SetValue(UUR.R(30449), column, key, row[column]);
                                }
                            }
                            catch (Exception ex)
                            {
                            }
                        }
                    }
                }
                DataTable detailTable = source.MR(UUR.R(30475));
                for (int i = 0; i < detailTable.Rows.Count; i++)
                {
                    DataRow row = detailTable.Rows[i];
                    // A detail row past the end of the main table has no flag and is copied.
                    if (!row.IsNull(UUR.R(3387)) && (i >= skipped.Length || !skipped[i]))
                    {
                        int key = Convert.ToInt32(row[UUR.R(3387)]);
                        try
                        {
                            foreach (string column in detailColumns)
                            {
                                if (!row.IsNull(column))
                                    this.SetValue(UUR.R(30475), column, key, row[column]);
                            }
                            // One more rename outside the arrays: UUR.R(433628) is written as
                            // UUR.R(433637).
                            if (!row.IsNull(UUR.R(433628)))
                                this.SetValue(UUR.R(30475), UUR.R(433637), key, row[UUR.R(433628)]);
                            // Runs inside the per-row catch, so a missing column stops only the
                            // remaining columns of this row.
                            for (int index = 0; index < sourceColumns.Length; ++index)
                            {
                                string sourceColumn = sourceColumns[index];
                                if (!row.IsNull(sourceColumn))
                                    this.SetValue(UUR.R(30475), targetColumns[index], key, row[sourceColumn]);
                            }
                        }
                        catch (Exception ex)
                        {
                        }
                    }
                }
            }
            catch (Exception ex)
            {
            }
        }

        /// <summary>
        /// Copies three columns by name from every keyed row of table UUR.R(22603); no skip flags
        /// apply, and rows with a null key are passed over.
        /// </summary>
        private void CopyQuebecListRows(CKJ source)
        {
            try
            {
                string[] columns = new string[3]
                {
          UUR.R(406912),
          UUR.R(406894),
          UUR.R(433646)
                };
                // A null table or a missing column throws, and the catch ends the method, leaving
                // the remaining rows uncopied.
                DataTable table = source.MR(UUR.R(22603));
                for (int i = 0; i < table.Rows.Count; i++)
                {
                    DataRow row = table.Rows[i];
                    if (!row.IsNull(UUR.R(3387)))
                    {
                        int key = Convert.ToInt32(row[UUR.R(3387)]);
                        foreach (string column in columns)
                        {
                            if (!row.IsNull(column))
                                this.SetValue(UUR.R(22603), column, key, row[column]);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
            }
        }
    }
}
