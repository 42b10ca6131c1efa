/*
 * Keeps an in-memory DataSet copy of one file's data in step with a calculation engine and a
 * persistent store. The first constructor reads the inventory and loads each listed table, either
 * whole or by spreading transient rows over local tables. It then pushes every non-null value into
 * the engine and finally subscribes to the engine's change event, so later engine edits come back
 * into local rows. Static lookups, built once by TableTargets, decide the store target of each
 * local table, which tables load whole, which are left out of the non-empty report and which names
 * are aliases. JB saves only changed rows, but falls back to HB's full rewrite when nothing was
 * saved before or the file id changed, and a file id mismatch seen in a change event blocks both.
 */
namespace ZenleRex.Inventory
{
    using ZenleRex.TaxEngine;
    using System;
    using System.Collections;
    using System.Collections.Generic;
    using System.Collections.Specialized;
    using System.Data;

    internal sealed class BQC
    {
        /// <summary>
        /// Maps a local table name to the store target it is saved under. Several local tables can
        /// share one target, and some map to themselves.
        /// </summary>
        private static Hashtable tableTargets;
        /// <summary>
        /// Reverse of tableTargets: each target maps to its local table names joined by the
        /// BID.B(1056941) text. SplitList later splits that value on ';' when importing transient
        /// rows.
        /// </summary>
        private static Hashtable targetSources;
        /// <summary>
        /// Looked up by SaveRow to test the partner table's row at the same position before an
        /// all-empty row is skipped.
        /// </summary>
        private static Hashtable linkedTables;
        /// <summary>
        /// Tables whose rows are never added to nonEmptyTables, because PushToEngine treats them as
        /// already reported.
        /// </summary>
        private static Hashtable ignoredTables;
        /// <summary>
        /// Tables whose string values count when testing emptiness in PushToEngine. For other
        /// tables IsEmpty treats every non-numeric value as empty.
        /// </summary>
        private static Hashtable textTables;
        /// <summary>
        /// Maps alternate table names to one of the two year tables, so PushToEngine writes them
        /// into the engine under the shared name.
        /// </summary>
        private static Hashtable tableAliases;
        /// <summary>
        /// Tables loaded and saved whole through the store, instead of through transient rows and
        /// target names.
        /// </summary>
        private static StringCollection directTables;
        /// <summary>
        /// The two table names that OnEngineValueChanged rewrites, replacing the BID.B(1045326)
        /// text with engine.NC before looking for a local table.
        /// </summary>
        private static StringCollection yearTables;
        private ZFD store;
        private ZGD engine;
        private ZenleRexDB database;
        private ZenleRexDB.UserInventoryDataTable inventory;
        private TransientDb transientDb;
        /// <summary>
        /// Next id for a new inventory row. It is set one past the highest id found at load.
        /// </summary>
        private int nextInventoryId;
        /// <summary>
        /// File id under which the data was last loaded or saved, or -1 when there was none. JB
        /// compares it with fileId to choose between an incremental save and a full one.
        /// </summary>
        private int savedFileId;
        private int fileId;
        /// <summary>
        /// Set when a change event arrives while the engine reports a different file id. From then
        /// on, HB and JB return false without writing.
        /// </summary>
        private bool fileMismatch;
        /// <summary>
        /// Names of tables that held at least one non-empty value in the last PushToEngine. Each
        /// name appears at most once.
        /// </summary>
        private StringCollection nonEmptyTables;
        /// <summary>
        /// Distinct items returned by engine.GF during pushes, compared by reference.
        /// </summary>
        private List<SPC> engineItems;

        public BQC(ZGD engine, ZFD store, int fileId)
        {
            // Reading TableTargets builds all the static lookups, which LoadTables and
            // PushToEngine need before they run.
            Hashtable targets = TableTargets;
            this.fileMismatch = false;
            this.engine = engine;
            this.store = store;
            this.fileId = fileId;
            // Starting savedFileId equal to fileId makes the first JB an incremental save of later
            // edits.
            this.savedFileId = fileId;
            this.transientDb = new TransientDb();
            this.database = new ZenleRexDB();
            this.inventory = LHZ.B(this.database);
            // The inventory rows that store.DB supplies for this file drive both the id scan below
            // and LoadTables.
            this.store.DB(this.inventory, this.fileId);
            this.nextInventoryId = 0;
            // Finds the highest value in the BID.B(3114) column. For example, ids 1, 4 and 2 give
            // nextInventoryId 5, and an empty inventory gives 1.
            foreach (DataRow row in this.inventory.Rows)
            {
                int id = (int) row[BID.B(3114)];
                if (id > this.nextInventoryId)
                {
                    this.nextInventoryId = id;
                }
            }
            this.nextInventoryId++;
            this.LoadTables();
            this.nonEmptyTables = new StringCollection();
            this.engineItems = new List<SPC>();
            // Pushing comes before AcceptChanges, so the loaded rows end up unchanged and only
            // later edits show in HasChanges.
            this.PushToEngine();
            this.database.AcceptChanges();
            // The handler is attached last, so events raised while the loaded values were pushed
            // cannot reach it.
            this.engine.O += new ZGD.VGD(this.OnEngineValueChanged);
        }

        /// <summary>
        /// Builds an empty instance with no store and file id -1. Nothing is loaded or pushed, and
        /// HB and JB write nothing until a store is set through DB. Because savedFileId is -1, the
        /// first JB goes through HB.
        /// </summary>
        public BQC(ZGD engine)
        {
            this.fileMismatch = false;
            this.engine = engine;
            this.store = null;
            this.fileId = -1;
            this.savedFileId = -1;
            this.transientDb = new TransientDb();
            this.database = new ZenleRexDB();
            this.inventory = LHZ.B(this.database);
            this.nextInventoryId = 0;
            this.engine.O += new ZGD.VGD(this.OnEngineValueChanged);
            this.nonEmptyTables = new StringCollection();
            // Read only so the static lookups exist before any other member uses them.
            Hashtable targets = TableTargets;
        }

        private static Hashtable TableTargets
        {
            get
            {
                // All static lookups are built together on the first read and reused after that.
                if (tableTargets != null)
                {
                    return tableTargets;
                }
                tableTargets = new Hashtable();
                targetSources = new Hashtable();
                linkedTables = new Hashtable();
                directTables = new StringCollection();
                ignoredTables = new Hashtable();
                textTables = new Hashtable();
                yearTables = new StringCollection();
                yearTables.Add(BID.B(743));
                yearTables.Add(BID.B(752));
                tableAliases = new Hashtable();
                // Twelve alias names map to the first year table, and twelve map to the second.
                tableAliases.Add(BID.B(55997), BID.B(743));
                tableAliases.Add(BID.B(56019), BID.B(743));
                tableAliases.Add(BID.B(56063), BID.B(743));
                tableAliases.Add(BID.B(56094), BID.B(743));
                tableAliases.Add(BID.B(56116), BID.B(743));
                tableAliases.Add(BID.B(56138), BID.B(743));
                tableAliases.Add(BID.B(56182), BID.B(743));
                tableAliases.Add(BID.B(56160), BID.B(743));
                tableAliases.Add(BID.B(56204), BID.B(743));
                tableAliases.Add(BID.B(56226), BID.B(743));
                tableAliases.Add(BID.B(56408), BID.B(743));
                tableAliases.Add(BID.B(57338), BID.B(743));
                tableAliases.Add(BID.B(56008), BID.B(752));
                tableAliases.Add(BID.B(56030), BID.B(752));
                tableAliases.Add(BID.B(56074), BID.B(752));
                tableAliases.Add(BID.B(56105), BID.B(752));
                tableAliases.Add(BID.B(56127), BID.B(752));
                tableAliases.Add(BID.B(56149), BID.B(752));
                tableAliases.Add(BID.B(56193), BID.B(752));
                tableAliases.Add(BID.B(56171), BID.B(752));
                tableAliases.Add(BID.B(56215), BID.B(752));
                tableAliases.Add(BID.B(56237), BID.B(752));
                tableAliases.Add(BID.B(56419), BID.B(752));
                tableAliases.Add(BID.B(57349), BID.B(752));
                // textTables and ignoredTables store null values; only their keys are tested.
                textTables.Add(BID.B(239), null);
                ignoredTables.Add(BID.B(1881), null);
                ignoredTables.Add(BID.B(1860), null);
                ignoredTables.Add(BID.B(1933), null);
                ignoredTables.Add(BID.B(2489), null);
                ignoredTables.Add(BID.B(2524), null);
                ignoredTables.Add(BID.B(1773), null);
                ignoredTables.Add(BID.B(1898), null);
                ignoredTables.Add(BID.B(1827), null);
                ignoredTables.Add(BID.B(2283), null);
                ignoredTables.Add(BID.B(2311), null);
                ignoredTables.Add(BID.B(2330), null);
                ignoredTables.Add(BID.B(2351), null);
                ignoredTables.Add(BID.B(2368), null);
                ignoredTables.Add(BID.B(2415), null);
                ignoredTables.Add(BID.B(2434), null);
                ignoredTables.Add(BID.B(2453), null);
                ignoredTables.Add(BID.B(2237), null);
                ignoredTables.Add(BID.B(2210), null);
                ignoredTables.Add(BID.B(2183), null);
                ignoredTables.Add(BID.B(1124), null);
                ignoredTables.Add(BID.B(1369), null);
                ignoredTables.Add(BID.B(1384), null);
                ignoredTables.Add(BID.B(1399), null);
                ignoredTables.Add(BID.B(1414), null);
                ignoredTables.Add(BID.B(1429), null);
                ignoredTables.Add(BID.B(1444), null);
                ignoredTables.Add(BID.B(1459), null);
                ignoredTables.Add(BID.B(1474), null);
                ignoredTables.Add(BID.B(1135), null);
                ignoredTables.Add(BID.B(1150), null);
                ignoredTables.Add(BID.B(1165), null);
                ignoredTables.Add(BID.B(1641), null);
                ignoredTables.Add(BID.B(1654), null);
                // BID.B(1881) is both a direct table and an ignored one. OnEngineValueChanged also
                // reads the engine's file id from it.
                directTables.Add(BID.B(1881));
                directTables.Add(BID.B(161));
                directTables.Add(BID.B(27));
                directTables.Add(BID.B(57300));
                directTables.Add(BID.B(1056575));
                directTables.Add(BID.B(1802));
                directTables.Add(BID.B(1960));
                // When several local tables share a target, the loop below gathers them back under
                // that target in targetSources.
                tableTargets.Add(BID.B(1860), BID.B(1056602));
                tableTargets.Add(BID.B(1933), BID.B(1056602));
                tableTargets.Add(BID.B(2489), BID.B(1056602));
                tableTargets.Add(BID.B(2524), BID.B(1056602));
                tableTargets.Add(BID.B(1773), BID.B(1056623));
                tableTargets.Add(BID.B(1898), BID.B(1056623));
                tableTargets.Add(BID.B(1827), BID.B(1056623));
                tableTargets.Add(BID.B(1135), BID.B(1056634));
                tableTargets.Add(BID.B(1150), BID.B(1056634));
                tableTargets.Add(BID.B(1165), BID.B(1056645));
                tableTargets.Add(BID.B(1202), BID.B(1056660));
                tableTargets.Add(BID.B(1217), BID.B(1056660));
                tableTargets.Add(BID.B(1369), BID.B(1056671));
                tableTargets.Add(BID.B(1384), BID.B(1056671));
                tableTargets.Add(BID.B(1399), BID.B(1056671));
                tableTargets.Add(BID.B(1414), BID.B(1056671));
                tableTargets.Add(BID.B(1429), BID.B(1056682));
                tableTargets.Add(BID.B(1444), BID.B(1056682));
                tableTargets.Add(BID.B(1459), BID.B(1056682));
                tableTargets.Add(BID.B(1474), BID.B(1056682));
                // A table mapped to itself saves under its own name but still has an entry in
                // targetSources.
                tableTargets.Add(BID.B(1500), BID.B(1500));
                tableTargets.Add(BID.B(1511), BID.B(1500));
                tableTargets.Add(BID.B(1593), BID.B(1056693));
                tableTargets.Add(BID.B(1606), BID.B(1056693));
                tableTargets.Add(BID.B(1619), BID.B(1056693));
                tableTargets.Add(BID.B(1641), BID.B(1056702));
                tableTargets.Add(BID.B(1654), BID.B(1056702));
                tableTargets.Add(BID.B(1676), BID.B(1056711));
                tableTargets.Add(BID.B(1711), BID.B(1711));
                tableTargets.Add(BID.B(1718), BID.B(1711));
                tableTargets.Add(BID.B(1742), BID.B(1056720));
                tableTargets.Add(BID.B(2060), BID.B(1056720));
                tableTargets.Add(BID.B(1987), BID.B(1056731));
                tableTargets.Add(BID.B(2114), BID.B(1056731));
                tableTargets.Add(BID.B(2004), BID.B(1056742));
                tableTargets.Add(BID.B(2033), BID.B(1056755));
                tableTargets.Add(BID.B(2087), BID.B(1056766));
                tableTargets.Add(BID.B(2141), BID.B(1056777));
                tableTargets.Add(BID.B(2237), BID.B(1056788));
                tableTargets.Add(BID.B(2210), BID.B(1056807));
                tableTargets.Add(BID.B(2183), BID.B(1056826));
                tableTargets.Add(BID.B(2264), BID.B(1056845));
                tableTargets.Add(BID.B(2283), BID.B(40940));
                tableTargets.Add(BID.B(2296), BID.B(1056856));
                tableTargets.Add(BID.B(2311), BID.B(1056863));
                tableTargets.Add(BID.B(2330), BID.B(1056874));
                tableTargets.Add(BID.B(2351), BID.B(1056887));
                tableTargets.Add(BID.B(2368), BID.B(1056896));
                tableTargets.Add(BID.B(2383), BID.B(1056903));
                tableTargets.Add(BID.B(2398), BID.B(1056910));
                tableTargets.Add(BID.B(2415), BID.B(1056919));
                tableTargets.Add(BID.B(2434), BID.B(1056930));
                tableTargets.Add(BID.B(2453), BID.B(1044949));
                tableTargets.Add(BID.B(2472), BID.B(1056711));
                // For a target reached from two tables, the entry becomes the first name, the
                // separator and then the second. The order follows Hashtable key order, which is
                // not fixed.
                foreach (object source in tableTargets.Keys)
                {
                    string target = tableTargets[source] as string;
                    if (targetSources.Contains(target))
                    {
                        string joined = ((string) targetSources[target]) + BID.B(1056941) + ((string) source);
                        targetSources[target] = joined;
                    }
                    else
                    {
                        targetSources.Add(target, source);
                    }
                }
                return tableTargets;
            }
        }

        /// <summary>
        /// Loads one table for fileId. A direct table is filled whole by store.DB. Any other table
        /// is read as transient rows and spread over local tables by ImportTransientRows. Any
        /// exception is swallowed, so a failing table keeps what it had and loading goes on with
        /// the next one.
        /// </summary>
        private void LoadTable(string tableName)
        {
            try
            {
                if (directTables.Contains(tableName))
                {
                    DataTable table = DON.D(this.database)[tableName];
                    this.store.DB(table, this.fileId);
                    return;
                }
                DataTable values = MHZ.B(this.transientDb);
                // Clearing first means only rows read by this call are imported.
                values.Rows.Clear();
                this.store.DB(tableName, this.fileId, values);
                this.ImportTransientRows(tableName, values);
            }
            catch (Exception)
            {
            }
        }

        private void LoadTables()
        {
            // If the filter matches at least one inventory row, the table named in every inventory
            // row is loaded. If it matches none, each table in the data set is tried by name.
            DataRow[] rows = this.inventory.Select(BID.B(1056944));
            bool hasRows = rows.GetLength(0) > 0;
            if (hasRows)
            {
                foreach (DataRow row in this.inventory.Rows)
                {
                    string tableName = row[BID.B(73922)] as string;
                    this.LoadTable(tableName);
                }
            }
            else
            {
                foreach (DataTable table in DON.D(this.database))
                {
                    this.LoadTable(table.TableName);
                }
            }
        }

        /// <summary>
        /// Splits on ';' and keeps empty parts: "a;b" gives two names, and "a;" gives "a" plus an
        /// empty string.
        /// </summary>
        private StringCollection SplitList(string list)
        {
            string text = list;
            string[] parts = text.Split(new char[] { ';' });
            StringCollection values = new StringCollection();
            foreach (string part in parts)
            {
                values.Add(part);
            }
            return values;
        }

        /// <summary>
        /// Returns the row for rowFileId in the first named table that has columnName, also
        /// matching the index when that table has the index column, and adds the row when none
        /// matches. A name with no local table ends the search with null. Example: with tables X
        /// and Y where only Y has the column, X is skipped and Y's matching or new row is returned.
        /// </summary>
        private DataRow FindOrCreateRow(StringCollection tableNames, int rowFileId, int index, string columnName)
        {
            foreach (string tableName in tableNames)
            {
                DataTable table = DON.D(this.database)[tableName];
                if (table == null)
                {
                    return null;
                }
                if (table.Columns.Contains(columnName))
                {
                    bool hasIndex = table.Columns.Contains(BID.B(3114));
                    // The filter text is built from BID.B pieces plus the file id and, for indexed
                    // tables, the index.
                    string filter = BID.B(1056989) + rowFileId;
                    if (hasIndex)
                    {
                        filter = filter + BID.B(1057002) + index;
                    }
                    DataRow[] rowArray = table.Select(filter);
                    if (rowArray.GetLength(0) == 0)
                    {
                        DataRow row = table.NewRow();
                        row[BID.B(2620)] = rowFileId;
                        // An index of -1 means the item carries none, so the index column stays
                        // null on the new row.
                        if (hasIndex && (index != -1))
                        {
                            row[BID.B(3114)] = index;
                        }
                        // The row is added unaccepted; ImportTransientRows accepts it after
                        // writing the value.
                        table.Rows.Add(row);
                        return row;
                    }
                    return rowArray[0];
                }
            }
            return null;
        }

        /// <summary>
        /// Spreads transient rows over local tables. Each row is located by item.B, the index and
        /// item.C, and item.D picks what is copied. Code 2 copies item.G, or 0.0 when item.S() is
        /// true. Code 1 copies item.F, or 0 when item.Q() is true. Code 3 copies item.H, or "" when
        /// item.U() is true. For example, D 1 with F 5 and Q() false writes 5. Any other code
        /// copies nothing, but the row is still accepted.
        /// </summary>
        private void ImportTransientRows(string tableName, DataTable values)
        {
            StringCollection targets;
            // SaveRow records target names in the inventory, so a shared target read here fans out
            // to each local table that maps to it.
            if (!BQC.targetSources.Contains(tableName))
            {
                targets = new StringCollection();
                targets.Add(tableName);
            }
            else
            {
                targets = this.SplitList(BQC.targetSources[tableName] as string);
            }
            foreach (DataRow row in values.Rows)
            {
                TransientDb.THD item;
                if (row is TransientDb.THD)
                {
                    item = (TransientDb.THD) row;
                }
                else
                {
                    item = null;
                }
                // -1 stands for no index, and FindOrCreateRow then leaves the index column null on
                // a new row.
                int index = -1;
                if (!item.O())
                {
                    index = item.E;
                }
                DataRow target = this.FindOrCreateRow(targets, item.B, index, item.C);
                if (target != null)
                {
                    if (!item.M())
                    {
                        // Accepting each written row keeps the load from appearing as a pending
                        // change in HasChanges.
                        switch (item.D)
                        {
                            case 2:
                                if (!item.S())
                                {
                                    target[item.C] = item.G;
                                    break;
                                }
                                target[item.C] = 0.0;
                                break;

                            case 1:
                                if (!item.Q())
                                {
                                    target[item.C] = item.F;
                                    break;
                                }
                                target[item.C] = 0;
                                break;

                            case 3:
                                if (!item.U())
                                {
                                    target[item.C] = item.H;
                                    break;
                                }
                                target[item.C] = "";
                                break;
                        }
                        target.AcceptChanges();
                    }
                }
            }
        }

        /// <summary>
        /// Writes every non-null cell of every local table into the engine between engine.VD and
        /// engine.WD. The finally block keeps that pair balanced even if a write throws. Along the
        /// way it rebuilds nonEmptyTables and adds each new item returned by engine.GF to
        /// engineItems.
        /// </summary>
        private void PushToEngine()
        {
            this.engine.VD();
            try
            {
                this.nonEmptyTables = new StringCollection();
                foreach (DataTable table in DON.D(this.database))
                {
                    bool hasIndex = table.Columns.Contains(BID.B(3114));
                    // index stays -1 for tables without the index column. For indexed tables it
                    // takes each row's value in turn.
                    int index = -1;
                    bool reported = ignoredTables.Contains(table.TableName);
                    string engineTable = table.TableName;
                    // Aliased names are written to the engine under their year table name.
                    if (tableAliases.ContainsKey(engineTable))
                    {
                        engineTable = tableAliases[engineTable] as string;
                    }
                    DataTable engineData = this.engine.ND(engineTable);
                    foreach (DataRow row in table.Rows)
                    {
                        if (hasIndex)
                        {
                            index = (int) row[BID.B(3114)];
                        }
                        foreach (DataColumn column in table.Columns)
                        {
                            if (!row.IsNull(column.ColumnName))
                            {
                                // When the engine has a table under that name, columns it lacks
                                // are skipped. When it has none, every column is still written.
                                if (engineData != null)
                                {
                                    if (!engineData.Columns.Contains(column.ColumnName))
                                    {
                                        continue;
                                    }
                                }
                                if (hasIndex)
                                {
                                    this.engine.AE(engineTable, column.ColumnName, index, row[column.ColumnName]);
                                }
                                else
                                {
                                    this.engine.AE(engineTable, column.ColumnName, row[column.ColumnName]);
                                }
                                SPC item = this.engine.GF(engineTable, index);
                                if (item != null)
                                {
                                    bool known = false;
                                    foreach (SPC existing in this.engineItems)
                                    {
                                        if ((object) existing == (object) item)
                                        {
                                            known = true;
                                        }
                                    }
                                    if (!known)
                                    {
                                        this.engineItems.Add(item);
                                    }
                                }
                                // A table is added at most once per push because reported stays
                                // true after the first hit. For example, a row holding 0 and 0.0
                                // adds nothing, but one holding 12 adds its table.
                                if (!reported && !this.IsEmpty(row[column.ColumnName], textTables.Contains(table.TableName)))
                                {
                                    this.nonEmptyTables.Add(table.TableName);
                                    reported = true;
                                }
                            }
                        }
                    }
                }
            }
            finally
            {
                this.engine.WD();
            }
        }

        /// <summary>
        /// Returns the live collection held in the field, which the next PushToEngine replaces.
        /// </summary>
        public StringCollection AB
        {
            get => 
                this.nonEmptyTables;
        }

        public List<SPC> BB =>  this.engineItems;

        /// <summary>
        /// Setting a file id that differs from the last saved one writes it into every non-null
        /// BID.B(2620) cell in every table, which leaves those rows modified. For example, with
        /// saved id 7, setting 9 stamps 9 into those cells, and the next JB calls FB(7) before a
        /// full HB.
        /// </summary>
        public int CB
        {
            get
            {
                return this.fileId;
            }
            set
            {
                this.fileId = value;
                if (this.savedFileId != this.fileId)
                {
                    foreach (DataTable table in DON.D(this.database))
                    {
                        foreach (DataRow row in table.Rows)
                        {
                            if (!row.IsNull(BID.B(2620)))
                            {
                                row[BID.B(2620)] = this.fileId;
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// A null store makes HB and JB write nothing and FB do nothing.
        /// </summary>
        public ZFD DB
        {
            get => 
                this.store;
            set => 
                this.store = value;
        }

        /// <summary>
        /// True while any table holds rows that have not been accepted.
        /// </summary>
        public bool EB =>  this.database.HasChanges();

        public void FB(int previousFileId)
        {
            if (this.store != null)
            {
                this.store.GB(previousFileId);
            }
        }

        /// <summary>
        /// Appends rows from another engine's tables to the matching local tables, stamping
        /// source.DB into the file id column. When the source lacks a table, a local name whose
        /// first two characters equal source.NC is retried with that text replaced by
        /// BID.B(1045326), and other names are skipped. A source row is copied only if a column
        /// other than file id holds a non-empty value. Always returns true.
        /// </summary>
        public bool GB(ZGD source)
        {
            foreach (DataTable table in DON.D(this.database))
            {
                DataTable sourceTable = source.ND(table.TableName);
                if (sourceTable == null)
                {
                    string prefix = source.NC;
                    if (!table.TableName.Substring(0, 2).Equals(prefix))
                    {
                        continue;
                    }
                    string genericName = table.TableName.Replace(prefix, BID.B(1045326));
                    sourceTable = source.ND(genericName);
                    if (sourceTable == null)
                    {
                        continue;
                    }
                }
                foreach (DataRow row in sourceTable.Rows)
                {
                    bool allEmpty = true;
                    for (int i = 0; i < sourceTable.Columns.Count; i++)
                    {
                        if (!sourceTable.Columns[i].ColumnName.Equals(BID.B(2620)) && !this.IsEmpty(row[i], true))
                        {
                            allEmpty = false;
                            break;
                        }
                    }
                    if (!allEmpty)
                    {
                        DataRow newRow = table.NewRow();
                        newRow[BID.B(2620)] = source.DB;
                        for (int j = 0; j < table.Columns.Count; j++)
                        {
                            if (!table.Columns[j].ColumnName.Equals(BID.B(2620)))
                            {
                                if (table.Columns[j].ColumnName.Equals(BID.B(3114)))
                                {
                                    // The index column is copied even when it is 0, because
                                    // IsEmpty would treat a 0 index as empty.
                                    newRow[j] = row[table.Columns[j].ColumnName];
                                    continue;
                                }
                                // Other columns are copied only when the source has them and they
                                // are non-empty, so the rest stay null.
                                if (row.Table.Columns.Contains(table.Columns[j].ColumnName) && !this.IsEmpty(row[table.Columns[j].ColumnName], true))
                                {
                                    newRow[j] = row[table.Columns[j].ColumnName];
                                }
                            }
                        }
                        table.Rows.Add(newRow);
                    }
                }
            }
            return true;
        }

        /// <summary>
        /// This writes every row as an insert, and each deleted row as a delete. It skips the table
        /// named in the check and writes that table last, after all others. A recorded file
        /// mismatch stops the write entirely and returns false.
        /// </summary>
        public bool HB(bool acceptChanges)
        {
            // Without a store, or with nothing pending, nothing is written and the result is true.
            if ((this.store != null) && this.database.HasChanges())
            {
                if (this.fileMismatch)
                {
                    return false;
                }
                bool opened = false;
                foreach (DataTable table in DON.D(this.database))
                {
                    // opened restarts for each table, so SaveRow opens each target once, on its
                    // first written row.
                    opened = false;
                    if (!table.TableName.Equals(BID.B(57300)))
                    {
                        string target = table.TableName;
                        bool direct = directTables.Contains(target);
                        if (TableTargets.ContainsKey(table.TableName))
                        {
                            target = (string) tableTargets[table.TableName];
                        }
                        foreach (DataRow row in table.Rows)
                        {
                            // For mapped targets, SaveRow turns an insert into an update when the
                            // store reports the row already exists.
                            opened = this.SaveRow(row, opened, target, direct, row.RowState == DataRowState.Deleted ? SaveAction.Delete : SaveAction.Insert);
                        }
                    }
                }
                DataTable lastTable = DON.D(this.database)[BID.B(57300)];
                opened = false;
                // Failures on the table written last are swallowed row by row, so one bad row does
                // not stop the others.
                foreach (DataRow row in lastTable.Rows)
                {
                    try
                    {
                        opened = this.SaveRow(row, opened, lastTable.TableName, true, row.RowState == DataRowState.Deleted ? SaveAction.Delete : SaveAction.Insert);
                    }
                    catch (Exception)
                    {
                    }
                }
                // When acceptChanges is false the rows stay pending, and a later JB writes them
                // again through SaveTableChanges.
                if (acceptChanges)
                {
                    this.database.AcceptChanges();
                }
                this.savedFileId = this.fileId;
                return true;
            }
            return true;
        }

        /// <summary>
        /// Writes one row and returns whether its target is now open. A row whose non file id
        /// columns are all empty is not written as an insert, an update of such a row becomes a
        /// delete, and a delete goes ahead. The target is opened once through store.X. The
        /// inventory then gets an entry for the target if it lacks one. Finally the row goes to the
        /// store whole for direct tables, or under the target name otherwise.
        /// </summary>
        private bool SaveRow(DataRow row, bool opened, string target, bool direct, SaveAction requested)
        {
            DataTable table = row.Table;
            SaveAction action = requested;
            bool allEmpty = true;
            // A deleted row only has original values, and reading its default version would throw.
            DataRowVersion version = row.RowState == DataRowState.Deleted ? DataRowVersion.Original : DataRowVersion.Default;
            for (int i = 0; i < table.Columns.Count; i++)
            {
                // For example, a row holding 0, 0.0 and "" counts as empty. Ints equal to 0 and
                // doubles within 1E-05 of zero are empty, and text is tested here too.
                if (!table.Columns[i].ColumnName.Equals(BID.B(2620)) && !this.IsEmpty(row[i, version], true))
                {
                    allEmpty = false;
                    break;
                }
            }
            // An empty row still counts as filled when the row at the same position in its linked
            // table holds a value.
            if (allEmpty && linkedTables.Contains(table.TableName))
            {
                string linkedName = (string) linkedTables[table.TableName];
                int index = table.Rows.IndexOf(row);
                DataTable linkedTable = row.Table.DataSet.Tables[linkedName];
                DataRow linkedRow = linkedTable.Rows[index];
                for (int i = 0; i < linkedTable.Columns.Count; i++)
                {
                    if (!linkedTable.Columns[i].ColumnName.Equals(BID.B(2620)) && !this.IsEmpty(linkedRow[i], direct || textTables.Contains(target)))
                    {
                        allEmpty = false;
                        break;
                    }
                }
            }
            if (allEmpty)
            {
                if (action == SaveAction.Update)
                {
                    action = SaveAction.Delete;
                }
                else if (requested != SaveAction.Delete)
                {
                    return opened;
                }
            }
            // A failure to open is swallowed and opened stays false, so the next row tries to open
            // the target again.
            if (!opened)
            {
                try
                {
                    if (direct)
                    {
                        this.store.X(table);
                    }
                    else
                    {
                        this.store.X(target);
                    }
                    opened = true;
                }
                catch (Exception)
                {
                }
            }
            // Each written target is recorded once in the inventory with the current file id and a
            // fresh id, and LoadTables reads those entries on the next load.
            if (!target.Equals(this.inventory.TableName))
            {
                DataRow[] rowArray = this.inventory.Select(BID.B(1057025) + target + BID.B(1057052));
                if (rowArray.GetLength(0) == 0)
                {
                    DataRow entry = this.inventory.NewRow();
                    entry[BID.B(2620)] = this.fileId;
                    entry[BID.B(73922)] = target;
                    // For example, with nextInventoryId at 5 this entry gets 5 and the counter
                    // moves to 6.
                    entry[BID.B(3114)] = this.nextInventoryId++;
                    this.inventory.Rows.Add(entry);
                }
            }
            if (direct)
            {
                switch (action)
                {
                    case SaveAction.Insert:
                        this.store.Y(row);
                        break;

                    case SaveAction.Update:
                        this.store.EB(row);
                        break;

                    case SaveAction.Delete:
                        this.store.FB(row);
                        break;
                }
                return opened;
            }
            // Retrying an existing insert as an update lets HB's full rewrite also cover rows
            // already stored under the target.
            switch (action)
            {
                case SaveAction.Insert:
                {
                    bool exists = false;
                    this.store.Y(target, row, out exists);
                    if (exists)
                    {
                        this.store.EB(target, row);
                    }
                    break;
                }
                case SaveAction.Update:
                    this.store.EB(target, row);
                    break;

                case SaveAction.Delete:
                    this.store.FB(target, row);
                    break;
            }
            return opened;
        }

        /// <summary>
        /// Saves pending changes. With no earlier save it runs a full HB. After a file id change it
        /// calls FB with the old id and then HB. Otherwise it writes each table's changes through
        /// SaveTableChanges, except the one table kept for last. The finally block saves that table
        /// and records fileId as saved, even after an early return.
        /// </summary>
        public bool JB()
        {
            try
            {
                if ((this.store != null) && this.database.HasChanges())
                {
                    if (this.fileMismatch)
                    {
                        return false;
                    }
                    if (this.savedFileId == -1)
                    {
                        return this.HB(true);
                    }
                    if (this.savedFileId != this.fileId)
                    {
                        this.FB(this.savedFileId);
                        return this.HB(true);
                    }
                    foreach (DataTable table in DON.D(this.database))
                    {
                        if (!table.TableName.Equals(BID.B(57300)))
                        {
                            this.SaveTableChanges(table);
                        }
                    }
                }
            }
            finally
            {
                try
                {
                    this.SaveTableChanges(DON.D(this.database)[BID.B(57300)]);
                }
                catch (Exception)
                {
                }
                this.savedFileId = this.fileId;
            }
            return true;
        }

        /// <summary>
        /// Writes one table's pending changes: deleted rows first, then added rows as inserts and
        /// modified rows as updates. Each handled row is accepted straight after its SaveRow call.
        /// </summary>
        private void SaveTableChanges(DataTable table)
        {
            bool opened = false;
            string target = table.TableName;
            bool direct = directTables.Contains(target);
            if (TableTargets.ContainsKey(table.TableName))
            {
                target = (string) tableTargets[table.TableName];
            }
            DataTable changes = table.GetChanges(DataRowState.Deleted);
            if (changes != null)
            {
                // Accepting a deleted row removes it from Rows, so the loop below does not send it
                // a second time.
                foreach (DataRow row in table.Select(null, null, DataViewRowState.Deleted))
                {
                    if (row.RowState != DataRowState.Unchanged)
                    {
                        switch (row.RowState)
                        {
                            case DataRowState.Deleted:
                                opened = this.SaveRow(row, opened, target, direct, SaveAction.Delete);
                                break;
                        }
                        row.AcceptChanges();
                    }
                }
            }
            // Only added and modified rows normally remain pending here, and accepting them
            // changes their state without removing them from the collection.
            foreach (DataRow row in table.Rows)
            {
                if (row.RowState != DataRowState.Unchanged)
                {
                    switch (row.RowState)
                    {
                        case DataRowState.Added:
                            opened = this.SaveRow(row, opened, target, direct, SaveAction.Insert);
                            break;

                        case DataRowState.Modified:
                            opened = this.SaveRow(row, opened, target, direct, SaveAction.Update);
                            break;

                        case DataRowState.Deleted:
                            opened = this.SaveRow(row, opened, target, direct, SaveAction.Delete);
                            break;
                    }
                    row.AcceptChanges();
                }
            }
        }

        /// <summary>
        /// Adds a row stamped with the file id and, unless index is -1, the index. The row stays
        /// pending, so the next save writes it.
        /// </summary>
        private DataRow AddRow(DataTable table, int rowFileId, int index)
        {
            DataRow row = table.NewRow();
            row[BID.B(2620)] = rowFileId;
            if (index != -1)
            {
                row[BID.B(3114)] = index;
            }
            table.Rows.Add(row);
            return row;
        }

        /// <summary>
        /// True when value lies strictly within 1E-05 of expected. For example, 0.000005 matches 0,
        /// but 0.00001 does not.
        /// </summary>
        private bool NearlyEqual(double value, double expected) => 
            ((value > (expected - 1E-05)) && (value < (expected + 1E-05)));

        /// <summary>
        /// Compares the runtime type name with two BID.B names. For the first, the value is read as
        /// an int and is empty at 0; for the second, it is read as a double and is empty near 0.0.
        /// Any other value is empty when checkText is false, and otherwise only when its text is
        /// empty, which includes DBNull.
        /// </summary>
        private bool IsEmpty(object value, bool checkText)
        {
            string typeName = value.GetType().ToString();
            if (typeName == BID.B(1051515))
            {
                return ((int) value == 0);
            }
            if (typeName == BID.B(1051488))
            {
                return this.NearlyEqual((double) value, 0.0);
            }
            if (!checkText)
            {
                return true;
            }
            return (value.ToString().Length == 0);
        }

        /// <summary>
        /// Copies the engine's current value for the change's table and column into row, using the
        /// indexed UE overload unless change.C is -1.
        /// </summary>
        private void CopyValue(DataRow row, ZGD.UGD change)
        {
            if (change.C != -1)
            {
                row[change.B] = this.engine.UE(change.A, change.B, change.C);
            }
            else
            {
                row[change.B] = this.engine.UE(change.A, change.B);
            }
        }

        /// <summary>
        /// Mirrors an engine value change into the local table of the same name when that table has
        /// the changed column. If the file id read through engine.TE differs from fileId, it only
        /// records a mismatch. Otherwise, with no rows for the file a non-empty value gets a new
        /// row. With an index, the matching row is updated, or a non-empty value gets a new row.
        /// Without an index, exactly one row must match, or an exception is thrown.
        /// </summary>
        private void OnEngineValueChanged(object sender, ZGD.UGD change)
        {
            string tableName = change.A;
            // Year table names from the engine are renamed with engine.NC before the local lookup.
            if (yearTables.Contains(tableName))
            {
                tableName = tableName.Replace(BID.B(1045326), this.engine.NC);
            }
            if (DON.D(this.database).Contains(tableName))
            {
                DataTable table = DON.D(this.database)[tableName];
                if (table.Columns.Contains(change.B))
                {
                    int currentFileId = this.engine.TE(BID.B(1881), BID.B(2620));
                    if (currentFileId != this.fileId)
                    {
                        this.fileMismatch = true;
                    }
                    else
                    {
                        try
                        {
                            // Emptiness only decides whether a missing row is worth adding. An
                            // existing row is updated even with an empty value, so clearing a
                            // value in the engine reaches the local data.
                            bool isEmpty = this.IsEmpty(this.engine.UE(change.A, change.B, change.C), true);
                            bool hasIndex = change.C != -1;
                            // The filter selects every row for the current file, whatever its
                            // index.
                            string filter = string.Format(BID.B(1057055), currentFileId);
                            DataRow[] rowArray = table.Select(filter);
                            if (rowArray.GetLength(0) == 0)
                            {
                                if (!isEmpty)
                                {
                                    DataRow newRow = this.AddRow(table, currentFileId, change.C);
                                    if (hasIndex)
                                    {
                                        newRow[change.B] = this.engine.UE(change.A, change.B, change.C);
                                    }
                                    else
                                    {
                                        newRow[change.B] = this.engine.UE(change.A, change.B);
                                    }
                                }
                            }
                            else if (hasIndex)
                            {
                                foreach (DataRow row in rowArray)
                                {
                                    if (!row.IsNull(BID.B(3114)) && (((int) row[BID.B(3114)]) == change.C))
                                    {
                                        this.CopyValue(row, change);
                                        // Only the first row with the matching index is updated.
                                        return;
                                    }
                                }
                                if (!isEmpty)
                                {
                                    DataRow indexedRow = this.AddRow(table, currentFileId, change.C);
                                    indexedRow[change.B] = this.engine.UE(change.A, change.B, change.C);
                                }
                            }
                            else
                            {
                                if ((change.C != -1) || (rowArray.GetLength(0) != 1))
                                {
                                    throw new Exception(BID.B(1057078) + change.A + BID.B(1055618) + change.B);
                                }
                                this.CopyValue(rowArray[0], change);
                            }
                        }
                        catch (Exception exception)
                        {
                            // Any exception from the steps above propagates to the code that
                            // raised the change event.
                            throw exception;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// How SaveRow writes a row. HB and SaveTableChanges pick the action from the row state,
        /// and SaveRow may turn Update into Delete for an all-empty row.
        /// </summary>
        private enum SaveAction
        {
            Insert = 1,
            Update = 2,
            Delete = 3
        }
    }
}
