/*
 * Copies values from an NJK source's DataTables into a UBG engine, field by field and row by row.
 * N reads the first Client row and passes each column the table has to the engine through
 * SafeWrite. It then calls a fixed series of Bridge methods, plus one extra Bridge picked by
 * engine.OG, and finally copies the Profile and user forms tables row by row. Most Bridge methods
 * read their tables through source.MN and pass cells to engine.OW, some under a different element
 * name and some added to a value from another table. Each Bridge method and SafeWrite catch and
 * drop their own exceptions, while an exception from N's own statements reaches the caller.
 */
using System;
using System.Data;
using ZenleRex.TaxEngine;

namespace A
{
    /// <summary>
    /// Holds one engine reference and moves source data into it; besides the constructor, N is the
    /// only public member, and the other methods are private helpers called from N.
    /// </summary>
    public class KEN
    {
        /// <summary>
        /// Set once by the constructor and never replaced; values reach this object through OW, or
        /// in BridgeWashington through the typed rows of its YJ.
        /// </summary>
        private UBG engine;

        /// <summary>
        /// Stores the engine without a null check; no source data is read until N is called.
        /// </summary>
        public KEN(UBG engine)
        {
            this.engine = engine;
        }

        /// <summary>
        /// Moves one source into the engine in a fixed order: Client fields, the general Bridge
        /// methods, the Bridge picked by engine.OG, then the Profile and user forms tables. N has
        /// no try block of its own, so an exception from a statement here, rather than inside
        /// SafeWrite or a Bridge method, leaves the engine partly filled and reaches the caller.
        /// </summary>
        public void N(NJK source)
        {
            DataTable table = source.MN("Client");
            // The Client table must exist and hold at least one row; only row 0 is read, and with
            // no rows the indexer throws out of N.
            DataRow row = table.Rows[0];

            // Each Client field is copied only when the source table has that column, so a missing
            // column leaves the engine's element untouched; the engine element has the same name
            // as the column, and instance 0 is used for all of them.
            if (table.Columns["FS"] != null)
            {
                // FS is the only client field also stored on the engine property HS. A null FS
                // cell leaves HS as it is, since converting it would throw out of N.
                if (!row.IsNull("FS"))
                    this.engine.HS = Convert.ToInt32(row["FS"]);
                // The FS cell goes to SafeWrite even when it is null; only the HS assignment above
                // is skipped in that case.
                SafeWrite("Client", "FS", 0, row["FS"]);
            }
            if (table.Columns["BP"] != null)
                SafeWrite("Client", "BP", 0, row["BP"]);
            if (table.Columns["PBP"] != null)
                SafeWrite("Client", "PBP", 0, row["PBP"]);
            if (table.Columns["ATP"] != null)
                SafeWrite("Client", "ATP", 0, row["ATP"]);
            if (table.Columns["NTP"] != null)
                SafeWrite("Client", "NTP", 0, row["NTP"]);
            if (table.Columns["YI"] != null)
                SafeWrite("Client", "YI", 0, row["YI"]);
            if (table.Columns["BI"] != null)
                SafeWrite("Client", "BI", 0, row["BI"]);
            // From SP on, several fields also skip null cells, so a null there keeps the engine's
            // earlier value, while fields such as BP, D2 or ST pass a DBNull cell straight to
            // SafeWrite.
            if (table.Columns["SP"] != null)
            {
                if (!row.IsNull("SP"))
                    SafeWrite("Client", "SP", 0, row["SP"]);
            }
            if (table.Columns["FN"] != null)
            {
                if (!row.IsNull("FN"))
                    SafeWrite("Client", "FN", 0, row["FN"]);
            }
            if (table.Columns["NU"] != null)
            {
                if (!row.IsNull("NU"))
                    SafeWrite("Client", "NU", 0, row["NU"]);
            }
            if (table.Columns["SN"] != null)
            {
                if (!row.IsNull("SN"))
                    SafeWrite("Client", "SN", 0, row["SN"]);
            }
            if (table.Columns["DD"] != null)
            {
                if (!row.IsNull("DD"))
                    SafeWrite("Client", "DD", 0, row["DD"]);
            }
            if (table.Columns["FilingStatus"] != null)
            {
                if (!row.IsNull("FilingStatus"))
                    SafeWrite("Client", "FilingStatus", 0, row["FilingStatus"]);
            }
            if (table.Columns["D1"] != null)
            {
                if (!row.IsNull("D1"))
                    SafeWrite("Client", "D1", 0, row["D1"]);
            }
            if (table.Columns["D2"] != null)
                SafeWrite("Client", "D2", 0, row["D2"]);
            if (table.Columns["SS"] != null)
                SafeWrite("Client", "SS", 0, row["SS"]);
            if (table.Columns["KO"] != null)
                SafeWrite("Client", "KO", 0, row["KO"]);
            if (table.Columns["CD"] != null)
                SafeWrite("Client", "CD", 0, row["CD"]);
            if (table.Columns["Pension"] != null)
                SafeWrite("Client", "Pension", 0, row["Pension"]);
            if (table.Columns["PI"] != null)
                SafeWrite("Client", "PI", 0, row["PI"]);
            if (table.Columns["Annuity"] != null)
                SafeWrite("Client", "Annuity", 0, row["Annuity"]);
            if (table.Columns["IRA"] != null)
                SafeWrite("Client", "IRA", 0, row["IRA"]);
            if (table.Columns["FD"] != null)
                SafeWrite("Client", "FD", 0, row["FD"]);
            if (table.Columns["TotalBenefit"] != null)
            {
                if (!row.IsNull("TotalBenefit"))
                    SafeWrite("Client", "TotalBenefit", 0, row["TotalBenefit"]);
            }
            if (table.Columns["ST"] != null)
                SafeWrite("Client", "ST", 0, row["ST"]);
            if (table.Columns["Over65"] != null)
                SafeWrite("Client", "Over65", 0, row["Over65"]);
            if (table.Columns["AT"] != null)
                SafeWrite("Client", "AT", 0, row["AT"]);
            if (table.Columns["SB"] != null)
                SafeWrite("Client", "SB", 0, row["SB"]);
            if (table.Columns["PS"] != null)
                SafeWrite("Client", "PS", 0, row["PS"]);
            BridgeDForm(source);
            string profileValue = source.DW("ProfileIncY1", REN.W(412730));
            // This flag element is overwritten on every call: "Y" when the source value equals the
            // REN.W string, otherwise an empty string.
            this.engine.OW("ProfileIncY1", REN.W(412711), profileValue.Equals(REN.W(1005)) ? "Y" : "");
            // Unlike the flag above, this one is set only when the number is positive; zero or a
            // negative value leaves whatever the engine already had.
            if (source.XW("differences", REN.W(12841)) > 0.0)
                this.engine.OW("differences", REN.W(412761), "Y");
            // BG goes straight to OW without SafeWrite, so a failure here propagates out of N.
            this.engine.OW("differences", "BG", source.XW("StudioPageFive", "FedGROSS"));
            // The Bridge calls below run in this order, and each catches its own exceptions, so a
            // failure in one does not stop the next. BridgeD3469 and the mode switch after these
            // calls both read engine.OG, which must already hold the mode when N runs.
            BridgeEditPca(source);
            BridgeQcPrint(source);
            BridgeEditPcaWi(source);
            BridgePartnershipRows(source);
            BridgeD3469(source);
            BridgeInflation(source);
            BridgeCheckboxes(source);
            BridgeD3464(source);
            BridgeQcwa(source);
            BridgeKCorp(source);
            BridgeKGeneral(source);
            BridgeSCorp(source);
            BridgeSchedule6(source);
            string mode = this.engine.OG;
            // At most one mode Bridge runs: engine.OG is compared with each value in turn and the
            // first match wins. The == operator accepts a null OG, which matches none of them.
            if (mode == REN.W(678))
                Bridge1040A(source);
            else if (mode == REN.W(908))
                Bridge40C(source);
            else if (mode == REN.W(5317))
                Bridge40E(source);
            else if (mode == REN.W(970))
                Bridge40SE(source);
            else if (mode == REN.W(7513))
                Bridge40S1(source);
            else if (mode == "EditPcaDefault")
                BridgeWashington(source);
            int index = 0;
            // Instance 0 of each Profile table is seeded first: _SEQNO gets UBG.N - 1, and each
            // column gets the XW value read without a row index.
            this.engine.OW("Profile", "_SEQNO", index, UBG.N - 1);
            // Columns come from the engine's own ProfileIncY1 table, not the source's, so only
            // columns the engine defines are copied; FS and GFSE are skipped in this and each
            // later column loop in N.
            foreach (DataColumn column in this.engine.MN.ProfileIncY1.Columns)
            {
                if (!column.ColumnName.Equals("FS") && !column.ColumnName.Equals("GFSE"))
                    this.engine.OW("Profile", column.ColumnName, index, source.XW("ProfileIncY1", column.ColumnName));
            }
            // The next three loops repeat the instance 0 seed for the NetInc, TaxableInc and
            // Result tables, with the engine property name for each coming from REN.W.
            foreach (DataColumn column in this.engine.MN.ProfileNetIncY1.Columns)
            {
                if (!column.ColumnName.Equals("FS") && !column.ColumnName.Equals("GFSE"))
                    this.engine.OW(REN.W(31888), column.ColumnName, index, source.XW("ProfileNetIncY1", column.ColumnName));
            }
            foreach (DataColumn column in this.engine.MN.ProfileTaxableIncY1.Columns)
            {
                if (!column.ColumnName.Equals("FS") && !column.ColumnName.Equals("GFSE"))
                    this.engine.OW(REN.W(31950), column.ColumnName, index, source.XW("ProfileTaxableIncY1", column.ColumnName));
            }
            foreach (DataColumn column in this.engine.MN.ProfileResultY1.Columns)
            {
                if (!column.ColumnName.Equals("FS") && !column.ColumnName.Equals("GFSE"))
                    this.engine.OW(REN.W(31919), column.ColumnName, index, source.XW("ProfileResultY1", column.ColumnName));
            }
            // Source rows then fill instances from 1 up: source row i goes to instance i + 1, so
            // three source rows land in instances 1, 2 and 3 and instance 0 keeps the seed above.
            // The row count comes from the source's YN table and the column list from the
            // engine's.
            for (int index1 = 0; index1 < ((DataTable)source.YN.ProfileIncY1).Rows.Count; ++index1)
            {
                foreach (DataColumn column in this.engine.MN.ProfileIncY1.Columns)
                {
                    if (!column.ColumnName.Equals("FS") && !column.ColumnName.Equals("GFSE"))
                        this.engine.OW("Profile", column.ColumnName, index1 + 1, source.XW("Profile", column.ColumnName, index1));
                }
            }
            for (int index1 = 0; index1 < ((DataTable)source.YN.ProfileNetIncY1).Rows.Count; ++index1)
            {
                foreach (DataColumn column in this.engine.MN.ProfileNetIncY1.Columns)
                {
                    if (!column.ColumnName.Equals("FS") && !column.ColumnName.Equals("GFSE"))
                        this.engine.OW(REN.W(31888), column.ColumnName, index1 + 1, source.XW(REN.W(31888), column.ColumnName, index1));
                }
            }
            for (int index1 = 0; index1 < ((DataTable)source.YN.ProfileTaxableIncY1).Rows.Count; ++index1)
            {
                foreach (DataColumn column in this.engine.MN.ProfileTaxableIncY1.Columns)
                {
                    if (!column.ColumnName.Equals("FS") && !column.ColumnName.Equals("GFSE"))
                        this.engine.OW(REN.W(31950), column.ColumnName, index1 + 1, source.XW(REN.W(31950), column.ColumnName, index1));
                }
            }
            for (int index1 = 0; index1 < ((DataTable)source.YN.ProfileResultY1).Rows.Count; ++index1)
            {
                foreach (DataColumn column in this.engine.MN.ProfileResultY1.Columns)
                {
                    if (!column.ColumnName.Equals("FS") && !column.ColumnName.Equals("GFSE"))
                        this.engine.OW(REN.W(31919), column.ColumnName, index1 + 1, source.XW(REN.W(31919), column.ColumnName, index1));
                }
            }
            // User forms follow the same i + 1 shift but have no instance 0 seed, and their values
            // are read through DW instead of XW; a source table with no rows adds nothing.
            for (int index1 = 0; index1 < ((DataTable)source.YN.UserFedForms).Rows.Count; ++index1)
            {
                foreach (DataColumn column in this.engine.MN.UserFedForms.Columns)
                {
                    if (!column.ColumnName.Equals("FS") && !column.ColumnName.Equals("GFSE"))
                        this.engine.OW("Forms", column.ColumnName, index1 + 1, source.DW("Forms", column.ColumnName, index1));
                }
            }
            for (int index1 = 0; index1 < ((DataTable)source.YN.UserProvForms).Rows.Count; ++index1)
            {
                foreach (DataColumn column in this.engine.MN.UserProvForms.Columns)
                {
                    if (!column.ColumnName.Equals("FS") && !column.ColumnName.Equals("GFSE"))
                        this.engine.OW(REN.W(32646), column.ColumnName, index1 + 1, source.DW(REN.W(32646), column.ColumnName, index1));
                }
            }
        }

        /// <summary>
        /// Used to wrap in try catch so any exceptions can be ignored.
        /// </summary>
        private void SafeWrite(string property, string element, int instance, object data)
        {
            // Only errors raised inside OW are caught here. Arguments such as row["X"] are
            // evaluated by the caller before this method starts, so a missing column throws in the
            // caller, not in this try.
            try
            {
                this.engine.OW(property, element, instance, data);
            }
            catch (Exception ex)
            {
            }
        }

        /// <summary>
        /// Used to wrap in try catch so any exceptions can be ignored.
        /// </summary>
        private void SafeWrite(string property, string element, object data)
        {
            // Same as the overload above without an instance argument; the Bridge methods that
            // read only row 0 of a table call this one.
            try
            {
                this.engine.OW(property, element, data);
            }
            catch (Exception ex)
            {
            }
        }

        /// <summary>
        /// Copies AA and SE from the first KEN_D row, with AA replaced by fixed text when the
        /// column named by REN.W(4184) holds an int above zero.
        /// </summary>
        private void BridgeDForm(NJK source)
        {
            try
            {
                DataTable table = source.MN("KEN_D");
                if (table != null && table.Rows.Count != 0)
                {
                    DataRow row = table.Rows[0];
                    // The (int) cast unboxes the cell, so a DBNull or non-int value throws; the
                    // outer catch then ends the method and SE is not passed on.
                    if (table.Columns["AA"] != null && table.Columns[REN.W(4184)] != null && (int)row[REN.W(4184)] > 0)
                        SafeWrite("KEN_D", "AA", "KEN_D.AA");

                    // When that value is positive, AA receives the literal text "KEN_D.AA" instead
                    // of the row's AA cell; otherwise the row's AA cell is passed if the column
                    // exists. Example: a value of 2 sends the text, a value of 0 sends row["AA"].
                    if (table.Columns[REN.W(4184)] != null && (int)row[REN.W(4184)] > 0)
                    {
                        SafeWrite("KEN_D", "AA", "KEN_D.AA");
                    }
                    else
                    {
                        if (table.Columns["AA"] != null)
                            SafeWrite("KEN_D", "AA", row["AA"]);
                    }
                    // SE is copied whichever way AA went.
                    if (table.Columns["SE"] != null)
                        SafeWrite("KEN_D", "SE", row["SE"]);
                }
            }
            catch (Exception ex)
            {
            }
        }

        /// <summary>
        /// Copies D3429 checkboxes and several DeclareColumns cells, and builds five sums, each
        /// combining a D3429 or DeclareColumns cell with a value from another table. An empty or
        /// missing D3429 table returns before anything is passed on, sums included.
        /// </summary>
        private void BridgeCheckboxes(NJK source)
        {
            try
            {
                double num = 0.0;
                DataTable table = source.MN("D3429");
                if (table == null || table.Rows.Count == 0)
                    return;
                DataRow row = table.Rows[0];
                if (table.Columns["D1Boxck"] != null)
                    SafeWrite("D3429", "D1Boxck", row["D1Boxck"]);
                if (table.Columns["D2Boxck"] != null)
                    SafeWrite("D3429", "D2Boxck", row["D2Boxck"]);
                if (table.Columns["B1Boxck"] != null)
                    SafeWrite("D3429", "B1Boxck", row["B1Boxck"]);
                if (table.Columns["B2Boxck"] != null)
                    SafeWrite("D3429", "B2Boxck", row["B2Boxck"]);
                if (table.Columns["D1BoxCk"] != null)
                    SafeWrite("D3429", "D1BoxCk", row["D1BoxCk"]);
                if (table.Columns["MPEBoxck"] != null)
                    SafeWrite("D3429", "MPEBoxck", row["MPEBoxck"]);
                if (table.Columns["AABoxck"] != null)
                    SafeWrite("D3429", "AABoxck", row["AABoxck"]);
                // When D3429 has an EY column, the Over65Boxck cell, or 0 if it is null, is passed
                // under the REN.W(7858) element. row.IsNull throws if Over65Boxck is not a column,
                // and the outer catch then ends the method.
                if (table.Columns["EY"] != null)
                {
                    num = 0.0;
                    if (!row.IsNull("Over65Boxck"))
                        num += Convert.ToDouble(row["Over65Boxck"]);
                    SafeWrite("D3429", REN.W(7858), num);
                }
                if (table.Columns["XY"] != null)
                    SafeWrite("D3429", "XY", row["XY"]);
                // CY = ProfileNetIncY1 LA + D3429 CY, each counted as 0 when its table, column or
                // cell is missing. Example: LA 1200 and CY 300 send 1500; with neither, 0 is still
                // sent.
                double num1 = 0.0;
                DataTable tableValue1 = source.MN("ProfileNetIncY1");
                if (tableValue1 != null && tableValue1.Rows.Count != 0)
                {
                    DataRow valueRow = tableValue1.Rows[0];
                    if (tableValue1.Columns["LA"] != null && !valueRow.IsNull("LA"))
                        num1 = Convert.ToDouble(valueRow["LA"]);
                }
                if (table.Columns["CY"] != null && !row.IsNull("CY"))
                    num1 += Convert.ToDouble(row["CY"]);
                SafeWrite("D3429", "CY", num1);
                // num2 holds ProfileTaxableIncY1 ND and is used twice: added to ND2Boxck here and
                // to IAATI at the end. num3 starts from NP and later takes DeclareColumns NQ.
                double num2 = 0.0;
                num = 0.0;
                double num3 = 0.0;
                DataTable tableValue2 = source.MN("ProfileTaxableIncY1");
                if (tableValue2 != null && tableValue2.Rows.Count != 0)
                {
                    DataRow valueRow = tableValue2.Rows[0];
                    if (tableValue2.Columns["ND"] != null && !valueRow.IsNull("ND"))
                        num2 = Convert.ToDouble(valueRow["ND"]);
                    if (tableValue2.Columns["NP"] != null && !valueRow.IsNull("NP"))
                        num3 = Convert.ToDouble(valueRow["NP"]);
                }
                // ND2Boxck = D3429 ND2Boxck + ND; for example 4 and 6 send 10.
                if (table.Columns["ND2Boxck"] != null && !row.IsNull("ND2Boxck"))
                    num = Convert.ToDouble(row["ND2Boxck"]);
                num += num2;
                SafeWrite("D3429", "ND2Boxck", num);
                DataTable tableValue3 = source.MN("DeclareColumns");
                if (tableValue3 != null && tableValue3.Rows.Count != 0)
                {
                    // row now refers to the DeclareColumns row; the NQ read below uses it, not the
                    // D3429 row.
                    row = tableValue3.Rows[0];
                    // EA1 through EA17 are copied as they are; absent columns are skipped.
                    for (int index = 1; index <= 17; ++index)
                    {
                        string str = Convert.ToString(index);
                        if (tableValue3.Columns["EA" + str] != null)
                            SafeWrite("DeclareColumns", "EA" + str, row["EA" + str]);
                    }
                    if (tableValue3.Columns["NQ"] != null && !row.IsNull("NQ"))
                        num3 += Convert.ToDouble(row["NQ"]);
                }
                // NQ = ProfileTaxableIncY1 NP + DeclareColumns NQ, and it is sent even when
                // DeclareColumns is empty, in which case it is NP alone.
                SafeWrite("DeclareColumns", "NQ", num3);
                // IANI starts from AB4 B1Boxck and adds DeclareColumns IANI; with AB4 missing or
                // empty it is the DeclareColumns value alone.
                double num4 = 0.0;
                DataTable tableValue4 = source.MN("AB4");
                if (tableValue4 != null && tableValue4.Rows.Count != 0)
                {
                    DataRow valueRow = tableValue4.Rows[0];
                    if (tableValue4.Columns["B1Boxck"] != null && !valueRow.IsNull("B1Boxck"))
                        num4 = Convert.ToDouble(valueRow["B1Boxck"]);
                }
                DataTable dataTable = source.MN("DeclareColumns");
                if (dataTable != null)
                {
                    if (dataTable.Rows.Count != 0)
                    {
                        row = dataTable.Rows[0];
                        // Of positions 1 to 17, 8 and 9 copy the IAEA and IANQ pairs, and the
                        // other fifteen copy the matching IAUN column.
                        for (int index = 1; index <= 17; ++index)
                        {
                            if (index == 8)
                            {
                                if (dataTable.Columns["IAEA8"] != null)
                                    SafeWrite("DeclareColumns", "IAEA8", row["IAEA8"]);
                                if (dataTable.Columns["IANQ8"] != null)
                                    SafeWrite("DeclareColumns", "IANQ8", row["IANQ8"]);
                            }
                            else if (index == 9)
                            {
                                if (dataTable.Columns["IAEA9"] != null)
                                    SafeWrite("DeclareColumns", "IAEA9", row["IAEA9"]);
                                if (dataTable.Columns["IANQ9"] != null)
                                    SafeWrite("DeclareColumns", "IANQ9", row["IANQ9"]);
                            }
                            else
                            {
                                string str = Convert.ToString(index);
                                if (dataTable.Columns["IAUN" + str] != null)
                                    SafeWrite("DeclareColumns", "IAUN" + str, row["IAUN" + str]);
                            }
                        }
                        if (dataTable.Columns["IANI"] != null && !row.IsNull("IANI"))
                            num4 += Convert.ToDouble(row["IANI"]);
                    }
                }
                SafeWrite("DeclareColumns", "IANI", num4);
                // IAATI = DeclareColumns IAATI + ND, the same ND that went into ND2Boxck; for
                // example IAATI 100 and ND 6 send 106.
                double num5 = 0.0;
                if (dataTable != null)
                {
                    if (dataTable.Rows.Count != 0)
                    {
                        row = dataTable.Rows[0];
                        if (dataTable.Columns["FTI3"] != null)
                            SafeWrite("DeclareColumns", "FTI3", row["FTI3"]);
                        if (dataTable.Columns["FTO3"] != null)
                            SafeWrite("DeclareColumns", "FTO3", row["FTO3"]);
                        if (dataTable.Columns["FTI2"] != null)
                            SafeWrite("DeclareColumns", "FTI2", row["FTI2"]);
                        if (dataTable.Columns["FTO2"] != null)
                            SafeWrite("DeclareColumns", "FTO2", row["FTO2"]);
                        if (dataTable.Columns["FTI1"] != null)
                            SafeWrite("DeclareColumns", "FTI1", row["FTI1"]);
                        if (dataTable.Columns["FTO1"] != null)
                            SafeWrite("DeclareColumns", "FTO1", row["FTO1"]);
                        if (dataTable.Columns["FTO1"] != null)
                            SafeWrite("DeclareColumns", "FTO1", row["FTO1"]);
                        if (dataTable.Columns["IAATI"] != null && !row.IsNull("IAATI"))
                            num5 = Convert.ToDouble(row["IAATI"]);
                    }
                }
                num5 += num2;
                SafeWrite("DeclareColumns", "IAATI", num5);
            }
            catch (Exception ex)
            {
            }
        }

        private void BridgeInflation(NJK source)
        {
            try
            {
                DataTable table = source.MN("AB4");
                if (table != null)
                {
                    if (table.Rows.Count != 0)
                    {
                        DataRow row = table.Rows[0];
                        // The AB4 values change name on the way: the source's D2Boxck becomes
                        // D1Boxck, and D1BoxCk becomes B2Boxck.
                        if (table.Columns["D2Boxck"] != null)
                            SafeWrite("AB4", "D1Boxck", row["D2Boxck"]);
                        if (table.Columns["D1BoxCk"] != null)
                            SafeWrite("AB4", "B2Boxck", row["D1BoxCk"]);
                    }
                }
                double data1 = 0.0;
                double data2 = 0.0;
                double data3 = 0.0;
                double data4 = 0.0;
                DataTable tableValue1 = source.MN("ProfileTaxableIncY1");
                if (tableValue1 != null && tableValue1.Rows.Count != 0)
                {
                    DataRow row = tableValue1.Rows[0];
                    if (tableValue1.Columns["ND"] != null)
                        data2 = Convert.ToDouble(row["ND"]);
                }
                DataTable tableValue2 = source.MN("D3804");
                if (tableValue2 != null && tableValue2.Rows.Count != 0)
                {
                    DataRow row = tableValue2.Rows[0];
                    if (tableValue2.Columns["AF"] != null)
                        data4 = Convert.ToDouble(row["AF"]);
                }
                DataTable tableValue3 = source.MN("Infla3a");
                if (tableValue3 != null)
                {
                    if (tableValue3.Rows.Count != 0)
                    {
                        DataRow row = tableValue3.Rows[0];
                        if (tableValue3.Columns["L1"] != null)
                            SafeWrite("Infla3a", "L1", row["L1"]);
                        if (tableValue3.Columns["LN"] != null)
                            SafeWrite("Infla3a", "LN", row["LN"]);
                        if (tableValue3.Columns["L2"] != null)
                            SafeWrite("Infla3a", "L2", row["L2"]);
                        if (tableValue3.Columns["LO"] != null)
                            SafeWrite("Infla3a", "LO", row["LO"]);
                        if (tableValue3.Columns["L3"] != null)
                            SafeWrite("Infla3a", "L3", row["L3"]);
                        if (tableValue3.Columns["LP"] != null)
                            SafeWrite("Infla3a", "LP", row["LP"]);
                        // LR and LT are not copied here; they are held for the sums below, so the
                        // engine receives each only once, already adjusted.
                        if (tableValue3.Columns["LR"] != null)
                            data3 = Convert.ToDouble(row["LR"]);
                        if (tableValue3.Columns["L5"] != null)
                            SafeWrite("Infla3a", "L5", row["L5"]);
                        if (tableValue3.Columns["L6"] != null)
                            SafeWrite("Infla3a", "L6", row["L6"]);
                        if (tableValue3.Columns["L7"] != null)
                            SafeWrite("Infla3a", "L7", row["L7"]);
                        if (tableValue3.Columns["LS"] != null)
                            SafeWrite("Infla3a", "LS", row["LS"]);
                        if (tableValue3.Columns["LT"] != null)
                            data1 = Convert.ToDouble(row["LT"]);
                    }
                }
                // Example: LR 50 with ND 20 sends 70; LT 10 with AF 5 sends 15. Missing tables or
                // columns count as 0, and both sums are still sent.
                data3 += data2;
                SafeWrite("Infla3a", "LR", data3);
                data1 += data4;
                SafeWrite("Infla3a", "LT", data1);
            }
            catch (Exception ex)
            {
            }
        }

        /// <summary>
        /// Copies nine columns from every K3813 row, using the row's position as the instance, so
        /// the third row goes to instance 2; null cells are skipped and leave the engine's value
        /// for that instance.
        /// </summary>
        private void BridgePartnershipRows(NJK source)
        {
            try
            {
                DataTable tableValue = source.MN("K3813");
                if (tableValue != null && tableValue.Rows.Count != 0)
                {
                    for (int index = 0; index < tableValue.Rows.Count; ++index)
                    {
                        DataRow row = tableValue.Rows[index];
                        if (tableValue.Columns["A1"] != null && !row.IsNull(tableValue.Columns["A1"]))
                            SafeWrite("K3813", "A1", index, row["A1"]);
                        if (tableValue.Columns["IE"] != null && !row.IsNull(tableValue.Columns["IE"]))
                            SafeWrite("K3813", "IE", index, row["IE"]);
                        if (tableValue.Columns["YV"] != null && !row.IsNull(tableValue.Columns["YV"]))
                            SafeWrite("K3813", "YV", index, row["YV"]);
                        if (tableValue.Columns["E1"] != null && !row.IsNull(tableValue.Columns["E1"]))
                            SafeWrite("K3813", "E1", index, row["E1"]);
                        if (tableValue.Columns["IF"] != null && !row.IsNull(tableValue.Columns["IF"]))
                            SafeWrite("K3813", "IF", index, row["IF"]);
                        if (tableValue.Columns["IG"] != null && !row.IsNull(tableValue.Columns["IG"]))
                            SafeWrite("K3813", "IG", index, row["IG"]);
                        if (tableValue.Columns["B1"] != null && !row.IsNull(tableValue.Columns["B1"]))
                            SafeWrite("K3813", "B1", index, row["B1"]);
                        if (tableValue.Columns["AQ"] != null && !row.IsNull(tableValue.Columns["AQ"]))
                            SafeWrite("K3813", "AQ", index, row["AQ"]);
                        if (tableValue.Columns["S5"] != null && !row.IsNull(tableValue.Columns["S5"]))
                            SafeWrite("K3813", "S5", index, row["S5"]);
                    }
                }
            }
            catch (Exception ex)
            {
            }
        }

        /// <summary>
        /// Picks the source of the REN.W(4981) element of EditPcaDefaultD40: in the EditPcaDefault
        /// mode it is D3469 CY, in any other mode it is the source's EditPcaDefaultD40 AABoxck.
        /// D3469's own element takes CY whenever the table has a row with that column.
        /// </summary>
        private void BridgeD3469(NJK source)
        {
            try
            {
                DataTable table = source.MN("D3469");
                if (table != null)
                {
                    if (table.Rows.Count != 0)
                    {
                        DataRow row = table.Rows[0];
                        if (table.Columns["CY"] != null)
                            SafeWrite("D3469", REN.W(4981), row["CY"]);
                        // row["CY"] is read here without a column check; if CY is absent, the
                        // indexer throws before SafeWrite runs and the catch ends the method.
                        if (this.engine.OG.Equals("EditPcaDefault"))
                            SafeWrite("EditPcaDefaultD40", REN.W(4981), row["CY"]);
                    }
                }
                if (!this.engine.OG.Equals("EditPcaDefault"))
                {
                    table = source.MN("EditPcaDefaultD40");
                    if (table != null)
                    {
                        if (table.Rows.Count != 0)
                        {
                            DataRow row = table.Rows[0];
                            if (table.Columns["AABoxck"] != null)
                                SafeWrite("EditPcaDefaultD40", REN.W(4981), row["AABoxck"]);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
            }
        }

        /// <summary>
        /// Passes D3464 AD under the engine element AB; only row 0 is read.
        /// </summary>
        private void BridgeD3464(NJK source)
        {
            try
            {
                DataTable table = source.MN("D3464");
                if (table != null)
                {
                    if (table.Rows.Count != 0)
                    {
                        DataRow row = table.Rows[0];
                        if (table.Columns["AD"] != null)
                            SafeWrite("D3464", "AB", row["AD"]);
                    }
                }
            }
            catch (Exception ex)
            {
            }
        }

        /// <summary>
        /// Passes EditPca KF_Adjust under the element REN.W(4981) when the table has a row with
        /// that column.
        /// </summary>
        private void BridgeEditPca(NJK source)
        {
            try
            {
                DataTable table = source.MN("EditPca");
                if (table != null)
                {
                    if (table.Rows.Count != 0)
                    {
                        DataRow row = table.Rows[0];
                        if (table.Columns["KF_Adjust"] != null)
                            SafeWrite("EditPca", REN.W(4981), row["KF_Adjust"]);
                    }
                }
            }
            catch (Exception ex)
            {
            }
        }

        /// <summary>
        /// Renames three QCWA1BF columns on the way: CA to XX, AA_Local to ZZ, OA to NS.
        /// </summary>
        private void BridgeQcwa(NJK source)
        {
            try
            {
                DataTable table = source.MN("QCWA1BF");
                if (table != null)
                {
                    if (table.Rows.Count != 0)
                    {
                        DataRow row = table.Rows[0];
                        if (table.Columns["CA"] != null)
                            SafeWrite("QCWA1BF", "XX", row["CA"]);
                        if (table.Columns["AA_Local"] != null)
                            SafeWrite("QCWA1BF", "ZZ", row["AA_Local"]);
                        if (table.Columns["OA"] != null)
                            SafeWrite("QCWA1BF", "NS", row["OA"]);
                    }
                }
            }
            catch (Exception ex)
            {
            }
        }

        /// <summary>
        /// Passes EditPcaDefaultWI KR_Adjust under the element EP.
        /// </summary>
        private void BridgeEditPcaWi(NJK source)
        {
            try
            {
                DataTable table = source.MN("EditPcaDefaultWI");
                if (table != null)
                {
                    if (table.Rows.Count != 0)
                    {
                        DataRow row = table.Rows[0];
                        if (table.Columns["KR_Adjust"] != null)
                            SafeWrite("EditPcaDefaultWI", "EP", row["KR_Adjust"]);
                    }
                }
            }
            catch (Exception ex)
            {
            }
        }

        /// <summary>
        /// Passes P0 as D0 when it is not null. There is no column check, so a table without P0
        /// makes IsNull throw and the catch ends the method.
        /// </summary>
        private void BridgeQcPrint(NJK source)
        {
            try
            {
                DataTable table = source.MN("QCPRNT");
                if (table != null)
                {
                    if (table.Rows.Count != 0)
                    {
                        DataRow row = table.Rows[0];
                        if (!row.IsNull("P0"))
                            SafeWrite("QCPRNT", "D0", row["P0"]);
                    }
                }
            }
            catch (Exception ex)
            {
            }
        }

        /// <summary>
        /// Scans every Schedule6 row and copies a row only when its B2Boxck value is more than 1
        /// above D1BoxCk. The instance is the row's GFSE value, not its position. The table is not
        /// checked for null, so a missing table throws at Rows and the catch leaves nothing sent.
        /// </summary>
        private void BridgeSchedule6(NJK source)
        {
            try
            {
                DataTable table = source.MN("Schedule6");
                int index = 0;
                while (index < table.Rows.Count)
                {
                    DataRow row = table.Rows[index];
                    // The (int) cast needs GFSE to be a boxed int; a null or another type throws,
                    // and the outer catch stops the scan, so the rows after it are skipped.
                    int data1 = (int)row["GFSE"];
                    bool flag = false;
                    if (!row.IsNull("B2Boxck") && !row.IsNull("D1BoxCk"))
                    {
                        double result1 = 0.0;
                        double result2 = 0.0;
                        // Both cells are parsed from their ToString text with the current culture.
                        // Example: B2Boxck 10 and D1BoxCk 8 give 9 < 10, so the row qualifies and
                        // UB gets 2; B2Boxck 9 with D1BoxCk 8 gives 9 < 9, which fails, and
                        // nothing is sent.
                        if (double.TryParse(row["B2Boxck"].ToString(), out result1) && double.TryParse(row["D1BoxCk"].ToString(), out result2) && result2 + 1.0 < result1)
                        {
                            SafeWrite("Schedule6", "InputField", data1, "NeedSchedule");
                            SafeWrite("Schedule6", "UB", data1, result1 - result2);
                            flag = true;
                        }
                    }
                    if (flag)
                    {
                        try
                        {
                            // Every non-null column is then copied except FS, GFSE and any name
                            // starting with Prt_Label_Machine. Because this runs after the two
                            // calls above, a source column named InputField or UB would be passed
                            // last.
                            foreach (DataColumn column in table.Columns)
                            {
                                if (!row.IsNull(column.ColumnName) && !column.ColumnName.Equals("FS") && !column.ColumnName.Equals("GFSE") && !column.ColumnName.StartsWith("Prt_Label_Machine"))
                                    SafeWrite("Schedule6", column.ColumnName, data1, row[column.ColumnName]);
                            }
                        }
                        catch (Exception ex)
                        {
                        }
                    }
                    ++index;
                }
            }
            catch (Exception ex)
            {
            }
        }

        /// <summary>
        /// Copies KEN_K_Gen rows and their KEN_K_RTC rows, skipping any pair whose KEN_K_Gen row
        /// has KE equal to "Y". Pairing is by row position: KEN_K_RTC row i is skipped only when
        /// KEN_K_Gen row i was flagged, and RTC rows past the end of KEN_K_Gen are copied whenever
        /// their GFSE is not null.
        /// </summary>
        private void BridgeKGeneral(NJK source)
        {
            try
            {
                // ETC lists the KEN_K_Gen columns copied under their own names.
                string[] ETC = new string[]
                {
          "BX",
          "CO",
          "RC",
          "RE",
          "RF",
          "TH",
          "TI",
          "TJ",
          "TX",
          "UU",
          "VW",
          "WX",
          REN.W(413243),
          "X1",
          "YB",
          "YC",
          "YF",
          "YG",
          "YH",
          "YL",
          "YK",
          REN.W(413362),
          "XK",
          REN.W(413388),
          "YM",
          "YN",
          "YO",
          "YP",
          "YQ",
          "YS",
          "RV",
          "YT",
          "UW",
          "YU",
          "YV",
          REN.W(413507)
                };
                // Codes and ADR are read in parallel: the cell in column Codes[i] is passed under
                // element ADR[i], so both arrays must keep the same length and order. The first
                // six names match; from YX on, the engine name differs from the source column.
                string[] Codes = new string[]
                {
          "JD",
          "AJ",
          REN.W(15535),
          "AR",
          "BR",
          "YW",
          "YX",
          "YY",
          "YZ",
          REN.W(413547),
          REN.W(413556),
          REN.W(413565)
                };
                string[] ADR = new string[]
                {
          "JD",
          "AJ",
          REN.W(15535),
          "AR",
          "BR",
          "YW",
          REN.W(24401),
          REN.W(413574),
          "ZD",
          REN.W(413588),
          REN.W(413595),
          REN.W(413602)
                };
                DataTable table = source.MN("KEN_K_Gen");
                // data records which KEN_K_Gen rows were flagged; entries default to false, so a
                // row with a null GFSE is not flagged and its RTC partner is still considered.
                bool[] data = new bool[table.Rows.Count];
                int index1 = 0;
                while (index1 < table.Rows.Count)
                {
                    DataRow row = table.Rows[index1];
                    if (!row.IsNull("GFSE"))
                    {
                        // row["KE"].Equals("Y") is an object comparison, so only a string cell
                        // exactly equal to "Y" sets the flag.
                        if (!row.IsNull("KE") && row["KE"].Equals("Y"))
                        {
                            data[index1] = true;
                        }
                        else
                        {
                            data[index1] = false;
                            // The instance is the row's GFSE value, so two rows with the same GFSE
                            // go to the same instance, and the later row's non-null cells are
                            // passed last.
                            int instance = Convert.ToInt32(row["GFSE"]);
                            foreach (string element in ETC)
                            {
                                // row.IsNull throws for a name that is not a column of the table,
                                // and with no inner try that ends the whole method, including the
                                // RTC pass.
                                if (!row.IsNull(element))
                                    SafeWrite("KEN_K_Gen", element, instance, row[element]);
                            }
                        }
                    }
                    ++index1;
                }
                table = source.MN("KEN_K_RTC");
                int index2 = 0;
                while (index2 < table.Rows.Count)
                {
                    DataRow row = table.Rows[index2];
                    // Example: KEN_K_Gen rows with KE "Y" and "N" give data = [true, false];
                    // KEN_K_RTC row 0 is skipped, row 1 is copied, and a row 2 is copied because
                    // it lies beyond data.
                    if (!row.IsNull("GFSE") && (index2 >= data.Length || !data[index2]))
                    {
                        int instance = Convert.ToInt32(row["GFSE"]);
                        int index3 = 0;
                        foreach (string element in Codes)
                        {
                            if (!row.IsNull(element))
                                SafeWrite("KEN_K_RTC", ADR[index3], instance, row[element]);
                            ++index3;
                        }
                    }
                    ++index2;
                }
            }
            catch (Exception ex)
            {
            }
        }

        /// <summary>
        /// Uses the flag-and-pair pattern of BridgeKGeneral on KEN_KCorp, flagged by the column
        /// named by REN.W(397399). Two tables depend on those flags: KEN_KCorp_RTC and
        /// KEN_KCorp_RTE, both matched to KEN_KCorp by row position.
        /// </summary>
        private void BridgeKCorp(NJK source)
        {
            try
            {
                string[] ETC = new string[]
                {
          REN.W(402121),
          "AP",
          REN.W(387163),
          "BC",
          REN.W(402146),
          "AS",
          REN.W(402160),
          REN.W(394435),
          REN.W(397468),
          REN.W(387553),
          REN.W(402132),
          "AV",
          "BE"
                };
                // Here Codes and ADR have twenty entries each and pair by position; the first ten
                // names match and the rest are renamed.
                string[] Codes = new string[]
                {
          "JD",
          "AJ",
          REN.W(15535),
          "AR",
          "BR",
          "YW",
          REN.W(413616),
          "NQ",
          REN.W(413623),
          REN.W(413630),
          "YX",
          "YY",
          "YZ",
          REN.W(413547),
          REN.W(413556),
          REN.W(413565),
          "BK",
          "BL",
          "BM",
          "BN"
                };
                string[] ADR = new string[]
                {
          "JD",
          "AJ",
          REN.W(15535),
          "AR",
          "BR",
          "YW",
          REN.W(413616),
          "NQ",
          REN.W(413623),
          REN.W(413630),
          REN.W(24401),
          REN.W(413574),
          "ZD",
          REN.W(413588),
          REN.W(413595),
          REN.W(413602),
          REN.W(413677),
          REN.W(24408),
          REN.W(413684),
          REN.W(413691)
                };
                // Elements lists the KEN_KCorp_RTE columns copied under their own names.
                string[] Elements = new string[]
                {
          "KG",
          "KI",
          "KK",
          "YB",
          "JC",
          "JE",
          "JG",
          "YL",
          "KJ",
          "KL",
          "JB",
          "YM"
                };
                DataTable table = source.MN("KEN_KCorp");
                bool[] data = new bool[table.Rows.Count];
                int index1 = 0;
                while (index1 < table.Rows.Count)
                {
                    DataRow row = table.Rows[index1];
                    if (!row.IsNull("GFSE"))
                    {
                        if (!row.IsNull(REN.W(397399)) && row[REN.W(397399)].Equals("Y"))
                        {
                            data[index1] = true;
                        }
                        else
                        {
                            data[index1] = false;
                            int instance = Convert.ToInt32(row["GFSE"]);
                            // With this inner try, a missing ETC column only cuts short the
                            // current row; the scan goes on to the next KEN_KCorp row.
                            try
                            {
                                foreach (string element in ETC)
                                {
                                    if (!row.IsNull(element))
                                        SafeWrite("KEN_KCorp", element, instance, row[element]);
                                }
                            }
                            catch (Exception ex)
                            {
                            }
                        }
                    }
                    ++index1;
                }
                table = source.MN("KEN_KCorp_RTC");
                int index2 = 0;
                // The RTC pass has no inner try, so an exception here ends the method and the RTE
                // pass never runs.
                while (index2 < table.Rows.Count)
                {
                    DataRow row = table.Rows[index2];
                    if (!row.IsNull("GFSE") && (index2 >= data.Length || !data[index2]))
                    {
                        int instance = Convert.ToInt32(row["GFSE"]);
                        int index3 = 0;
                        foreach (string element in Codes)
                        {
                            if (!row.IsNull(element))
                                SafeWrite("KEN_KCorp_RTC", ADR[index3], instance, row[element]);
                            ++index3;
                        }
                    }
                    ++index2;
                }
                table = source.MN("KEN_KCorp_RTE");
                int index4 = 0;
                while (index4 < table.Rows.Count)
                {
                    DataRow row = table.Rows[index4];
                    if (!row.IsNull("GFSE") && (index4 >= data.Length || !data[index4]))
                    {
                        int instance = Convert.ToInt32(row["GFSE"]);
                        // Per-row try: a failure in one RTE row stops that row's copy, including
                        // the renamed REN.W(413817) cell, but the loop continues with the next
                        // row.
                        try
                        {
                            foreach (string element in Elements)
                            {
                                if (!row.IsNull(element))
                                    SafeWrite("KEN_KCorp_RTE", element, instance, row[element]);
                            }
                            // This cell goes to the engine under a different element name,
                            // REN.W(413830).
                            if (!row.IsNull(REN.W(413817)))
                                SafeWrite("KEN_KCorp_RTE", REN.W(413830), instance, row[REN.W(413817)]);
                        }
                        catch (Exception ex)
                        {
                        }
                    }
                    ++index4;
                }
            }
            catch (Exception ex)
            {
            }
        }

        /// <summary>
        /// Uses the same flag-and-pair pattern for KEN_SCorp, flagged by KE as in BridgeKGeneral,
        /// with DK2CK and KEN_SCorp_RTC as the paired tables. None of these loops has an inner try,
        /// so the first exception ends the method and the remaining tables are skipped.
        /// </summary>
        private void BridgeSCorp(NJK source)
        {
            try
            {
                string[] ETC = new string[]
                {
          "I1",
          "AO",
          "AH",
          "C5",
          "BQ",
          "AW",
          "AH",
          "AU",
          "AY",
          REN.W(401074),
          "C8",
          REN.W(401085),
          "P2",
          REN.W(413913),
          "AC",
          "AI",
          "TH",
          "TI",
          "TJ",
          "BF"
                };
                // Twelve source columns pair by position with twelve engine names; the first six
                // match and the last six are renamed.
                string[] Codes = new string[]
                {
          REN.W(413947),
          REN.W(413954),
          REN.W(413961),
          REN.W(413968),
          REN.W(413975),
          REN.W(413982),
          REN.W(413989),
          REN.W(413998),
          REN.W(414007),
          REN.W(414016),
          REN.W(414025),
          REN.W(414034)
                };
                string[] ADR = new string[]
                {
          REN.W(413947),
          REN.W(413954),
          REN.W(413961),
          REN.W(413968),
          REN.W(413975),
          REN.W(413982),
          REN.W(414043),
          REN.W(414050),
          REN.W(414057),
          REN.W(414064),
          REN.W(414071),
          REN.W(414078)
                };
                DataTable table = source.MN("KEN_SCorp");
                bool[] data = new bool[table.Rows.Count];
                int index1 = 0;
                while (index1 < table.Rows.Count)
                {
                    DataRow row = table.Rows[index1];
                    if (!row.IsNull("GFSE"))
                    {
                        if (!row.IsNull("KE") && row["KE"].Equals("Y"))
                        {
                            data[index1] = true;
                        }
                        else
                        {
                            data[index1] = false;
                            int instance = Convert.ToInt32(row["GFSE"]);
                            foreach (string element in ETC)
                            {
                                if (!row.IsNull(element))
                                    SafeWrite("KEN_SCorp", element, instance, row[element]);
                            }
                        }
                    }
                    ++index1;
                }
                // Each DK2CK row passes one cell, REN.W(414085), under the element REN.W(413830),
                // the same element name BridgeKCorp uses for its RTE rename.
                table = source.MN("DK2CK");
                int index2 = 0;
                while (index2 < table.Rows.Count)
                {
                    DataRow row = table.Rows[index2];
                    if (!row.IsNull("GFSE") && (index2 >= data.Length || !data[index2]))
                    {
                        int instance = Convert.ToInt32(row["GFSE"]);
                        if (!row.IsNull(REN.W(414085)))
                            SafeWrite("DK2CK", REN.W(413830), instance, row[REN.W(414085)]);
                    }
                    ++index2;
                }
                table = source.MN("KEN_SCorp_RTC");
                int index3 = 0;
                while (index3 < table.Rows.Count)
                {
                    DataRow row = table.Rows[index3];
                    if (!row.IsNull("GFSE") && (index3 >= data.Length || !data[index3]))
                    {
                        int instance = Convert.ToInt32(row["GFSE"]);
                        int index4 = 0;
                        foreach (string element in Codes)
                        {
                            if (!row.IsNull(element))
                                SafeWrite("KEN_SCorp_RTC", ADR[index4], instance, row[element]);
                            ++index4;
                        }
                    }
                    ++index3;
                }
            }
            catch (Exception ex)
            {
            }
        }

        /// <summary>
        /// Runs only when engine.OG matched the first mode value. It copies one column from each of
        /// D1040A, D1040C and BusExp into the REN.W(4981) element of that table; a missing or empty
        /// table skips only its own copy.
        /// </summary>
        private void Bridge1040A(NJK source)
        {
            try
            {
                DataTable table = source.MN("D1040A");
                if (table != null)
                {
                    if (table.Rows.Count != 0)
                    {
                        DataRow row = table.Rows[0];
                        if (table.Columns["D2Boxck"] != null)
                            SafeWrite("D1040A", REN.W(4981), row["D2Boxck"]);
                    }
                }
                table = source.MN("D1040C");
                if (table != null)
                {
                    if (table.Rows.Count != 0)
                    {
                        DataRow row = table.Rows[0];
                        if (table.Columns["KF_Adjust"] != null)
                            SafeWrite("D1040C", REN.W(4981), row["KF_Adjust"]);
                    }
                }
                table = source.MN("BusExp");
                if (table != null)
                {
                    if (table.Rows.Count != 0)
                    {
                        DataRow row = table.Rows[0];
                        if (table.Columns["B2Boxck"] != null)
                            SafeWrite("BusExp", REN.W(4981), row["B2Boxck"]);
                    }
                }
            }
            catch (Exception ex)
            {
            }
        }

        /// <summary>
        /// Mode-specific: passes D40C B1Boxck under REN.W(5290).
        /// </summary>
        private void Bridge40C(NJK source)
        {
            try
            {
                DataTable table = source.MN("D40C");
                if (table != null)
                {
                    if (table.Rows.Count != 0)
                    {
                        DataRow row = table.Rows[0];
                        if (table.Columns["B1Boxck"] != null)
                            SafeWrite("D40C", REN.W(5290), row["B1Boxck"]);
                    }
                }
            }
            catch (Exception ex)
            {
            }
        }

        /// <summary>
        /// Mode-specific: passes D40E BD under REN.W(5212); Bridge40SE and Bridge40S1 use the same
        /// element name for their own tables.
        /// </summary>
        private void Bridge40E(NJK source)
        {
            try
            {
                DataTable table = source.MN("D40E");
                if (table != null)
                {
                    if (table.Rows.Count != 0)
                    {
                        DataRow row = table.Rows[0];
                        if (table.Columns["BD"] != null)
                            SafeWrite("D40E", REN.W(5212), row["BD"]);
                    }
                }
            }
            catch (Exception ex)
            {
            }
        }

        /// <summary>
        /// Mode-specific: passes D40SE KF_Adjust under REN.W(5212).
        /// </summary>
        private void Bridge40SE(NJK source)
        {
            try
            {
                DataTable table = source.MN("D40SE");
                if (table != null)
                {
                    if (table.Rows.Count != 0)
                    {
                        DataRow row = table.Rows[0];
                        if (table.Columns["KF_Adjust"] != null)
                            SafeWrite("D40SE", REN.W(5212), row["KF_Adjust"]);
                    }
                }
            }
            catch (Exception ex)
            {
            }
        }

        /// <summary>
        /// Mode-specific: passes D40S1 D1Boxck under REN.W(5212).
        /// </summary>
        private void Bridge40S1(NJK source)
        {
            try
            {
                DataTable table = source.MN("D40S1");
                if (table != null)
                {
                    if (table.Rows.Count != 0)
                    {
                        DataRow row = table.Rows[0];
                        if (table.Columns["D1Boxck"] != null)
                            SafeWrite("D40S1", REN.W(5212), row["D1Boxck"]);
                    }
                }
            }
            catch (Exception ex)
            {
            }
        }

        /// <summary>
        /// Runs only in the EditPcaDefault mode. It sets fields on row 0 of typed tables in
        /// engine.YJ directly, then fills TaxQCScheduleDSpeedY1 through OW in the same
        /// seed-then-shift layout N uses for the Profile tables.
        /// </summary>
        private void BridgeWashington(NJK source)
        {
            try
            {
                // The as cast yields null when YJ is not a TaxQCDataRep; the next line then
                // throws, and the catch ends the method with nothing set. Each Rows[0] also needs
                // that table to have a row.
                TaxQCDataRep ys = this.engine.YJ as TaxQCDataRep;
                (ys.TP_D.Rows[0] as TaxQCDataRep.GTG).T = source.DW("D", REN.W(414117));
                (ys.TP59.Rows[0] as TaxQCDataRep.WAG).XG = source.XW("KMG", "WAGrossInc");
                (ys.TP_M.Rows[0] as TaxQCDataRep.PTG).W = source.XW("MMG", "StateDistGI");
                (ys.TP_T.Rows[0] as TaxQCDataRep.KMG).W = source.XW("TMG", "StateDistNI");
                // BG receives the same StudioPageFive FedGROSS value that N passed before the
                // Bridge calls.
                this.engine.OW("differences", "BG", source.XW("StudioPageFive", "FedGROSS"));
                TaxQCDataRep.QMG rowQz = ys.TP1029_BF.Rows[0] as TaxQCDataRep.QMG;
                // Q is three D values added together, minus the RL1 Part1NoGainOrLossAmtSum total,
                // floored at 0. Example: 500 + 300 + 200 - 1200 = -200, so Q becomes 0; with a
                // total of 700 it would be 300.
                rowQz.Q = source.XW("D", REN.W(414124)) + source.XW("D", REN.W(7742)) + source.XW("D", REN.W(13736)) - source.WO((DataTable)source.YN.RL1, "Part1NoGainOrLossAmtSum");
                if (rowQz.Q < 0.0)
                    rowQz.Q = 0.0;
                rowQz.V = source.XW("RL1", REN.W(5212));
                // C = RL1 Part3NoGainOrLossAmtSum minus RL2 WAGrossPen, floored at 0; for example
                // 800 - 900 gives 0, and 900 - 800 gives 100.
                rowQz.C = source.XW("RL1", "Part3NoGainOrLossAmtSum") - source.XW("RL2", "WAGrossPen");
                if (rowQz.C < 0.0)
                    rowQz.C = 0.0;
                rowQz.R = source.XW("RL1", "Part3NoAmountIRAAmtSum");
                // L is floored at 0 like Q and C; V, R and CS are stored as read, negatives
                // included.
                rowQz.L = source.XW("QF", "Part1NoAmtAdjustSum");
                if (rowQz.L < 0.0)
                    rowQz.L = 0.0;
                rowQz.CS = source.XW("D", "StateDistGW");
                int instance1 = 0;
                // Instance 0 gets _SEQNO UBG.N - 1 and the D value of each TP_D_Y1 column. The
                // source rows counted by WW then go to instances 1 and up, so the row at index 0
                // lands in instance 1.
                this.engine.OW("TaxQCScheduleDSpeedY1", "_SEQNO", instance1, UBG.N - 1);
                foreach (DataColumn column in ys.TP_D_Y1.Columns)
                {
                    if (!column.ColumnName.Equals("FS") && !column.ColumnName.Equals("GFSE"))
                        this.engine.OW("TaxQCScheduleDSpeedY1", column.ColumnName, instance1, source.XW("D", column.ColumnName));
                }
                for (int index = 0; index < source.WW("TaxQCScheduleDSpeedY1"); ++index)
                {
                    foreach (DataColumn column in ys.TP_D_Y1.Columns)
                    {
                        if (!column.ColumnName.Equals("FS") && !column.ColumnName.Equals("GFSE"))
                            this.engine.OW("TaxQCScheduleDSpeedY1", column.ColumnName, index + 1, source.XW("TaxQCScheduleDSpeedY1", column.ColumnName, index));
                    }
                }
            }
            catch (Exception ex)
            {
            }
        }
    }
}
