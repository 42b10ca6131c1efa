/*
 * Keeps one tax year's data in a typed DataSet (ZenleRexDB) in step with a storage object (YR) and
 * a calculation engine (ZJC). The storage constructor reads the inventory table first. It then
 * loads each listed table, either straight into the DataSet or by spreading transient rows over
 * grouped tables, and pushes every stored value into the engine. After that it handles engine
 * change events so engine edits flow back into DataSet rows. Saving is either full (HB) or
 * incremental (JB), and both are refused once savingBlocked is set. Static maps built once by
 * TableGroups decide engine aliases, storage group names, direct tables and which tables count as
 * changed.
 */
using System;
using System.Collections;
using System.Collections.Specialized;
using System.Data;

using ZenleRex.TaxEngine;

namespace A {
  internal sealed class ZZB {
    /// <summary>
    /// Table name to the group name used when the table is stored; static and shared by every
    /// instance, built once in TableGroups.
    /// </summary>
    private static Hashtable groupByTable;
    /// <summary>
    /// Reverse of groupByTable: group name to all its member table names joined with HDD.B(981439);
    /// FillTable splits this value with SplitNames.
    /// </summary>
    private static Hashtable tablesByGroup;
    /// <summary>
    /// Table name to the name of another table whose row at the same index SaveRow checks when a
    /// row of the first table is empty.
    /// </summary>
    private static Hashtable linkedTables;
    /// <summary>
    /// Tables that PushToEngine never adds to changedTables, however many non-empty values they
    /// hold.
    /// </summary>
    private static Hashtable ignoredChangeTables;
    /// <summary>
    /// Tables where PushToEngine also treats non-empty text as content; for the rest only non-zero
    /// numbers count.
    /// </summary>
    private static Hashtable emptyTextTables;
    /// <summary>
    /// DataSet table name to the engine table name that PushToEngine reads and writes instead.
    /// </summary>
    private static Hashtable tableAliases;
    /// <summary>
    /// Tables loaded and saved as whole DataTables through storage, not as transient rows under a
    /// group name.
    /// </summary>
    private static StringCollection directTables;
    /// <summary>
    /// Engine table names in which OnEngineValueChanged replaces HDD.B(6087) with engine.MC to get
    /// the DataSet table name.
    /// </summary>
    private static StringCollection prefixedTables;

    /// <summary>
    /// Chooses the storage call in SaveRow; an Update on an empty row is turned into a Delete
    /// there.
    /// </summary>
    private enum ChangeKind { Insert = 1, Update = 2, Delete = 3 };

    private YR                                  storage;
    private ZJC                                 engine;
    private ZenleRexDB                         taxDb;
    private ZenleRexDB.UserInventoryDataTable  inventory;
    private TransientDb                         transientDb;
    /// <summary>
    /// Next id for a new inventory entry, one above the largest loaded id: loaded ids 3 and 7 give
    /// 8, no rows gives 1. SaveRow increments it per entry added.
    /// </summary>
    private int                                 nextInventoryId;
    /// <summary>
    /// Year the data was loaded from or last saved to, -1 when nothing was loaded; JB compares it
    /// with taxYear to choose between incremental and full save.
    /// </summary>
    private int                                 loadedYear;
    private int                                 taxYear;
    /// <summary>
    /// Set only by OnEngineValueChanged and only reset by the constructors; once true, HB and JB
    /// return false.
    /// </summary>
    private bool                                savingBlocked;
    /// <summary>
    /// Tables holding at least one non-empty value after the last PushToEngine; exposed through AB.
    /// </summary>
    private StringCollection                    changedTables;
    /// <summary>
    /// Distinct engine forms touched by PushToEngine; exposed through BB.
    /// </summary>
    private System.Collections.Generic.List <RR> changedForms;

    /// <summary>
    /// Order matters: ids and table names come from the inventory, tables are then filled and
    /// pushed, and AcceptChanges runs after the push. The handler is attached last, so values
    /// pushed while loading never reach OnEngineValueChanged through this instance.
    /// </summary>
    public ZZB(ZJC taxEngine, YR dataStore, int year) {
      // Reading TableGroups builds the static maps that LoadTables and FillTable use.
      Hashtable groups = TableGroups;
      savingBlocked = false;
      engine = taxEngine;
      storage = dataStore;
      taxYear = year;
      loadedYear = year;
      transientDb = new TransientDb();
      taxDb = new ZenleRexDB();
      inventory = taxDb.UserInventory;
      storage.Y(inventory, taxYear);
      nextInventoryId = 0;
      // Inventory ids are cast straight to int, so every inventory row is expected to carry one.
      foreach (DataRow row in inventory.Rows) {
        int id = (int) row[HDD.B(19393)];
        nextInventoryId = id > nextInventoryId ? id : nextInventoryId;
      }
      nextInventoryId += 1;
      LoadTables();
      changedTables = new StringCollection();
      changedForms = new System.Collections.Generic.List <RR>();
      PushToEngine();
      // Marks all loaded rows Unchanged, so EB, HB and JB only see edits made after construction.
      taxDb.AcceptChanges();
      engine.O += new ZJC.VJC(OnEngineValueChanged);
    }

    /// <summary>
    /// Builds an instance with no storage and no year; HB and JB return true without writing until
    /// storage is set through DB.
    /// </summary>
    public ZZB(ZJC taxEngine) {
      savingBlocked = false;
      engine = taxEngine;
      storage = null;
      taxYear = -1;
      loadedYear = -1;
      transientDb = new TransientDb();
      taxDb = new ZenleRexDB();
      inventory = taxDb.UserInventory;
      nextInventoryId = 0;
      engine.O += new ZJC.VJC(OnEngineValueChanged);
      changedTables = new StringCollection();
      // Read only to make sure the static maps exist.
      Hashtable groups = TableGroups;
    }

    /// <summary>
    /// Builds every static map on first use, guarded by groupByTable being null, and returns
    /// groupByTable; later calls return the cached table.
    /// </summary>
    private static Hashtable TableGroups {
      get {
        if (groupByTable != null) {
          return groupByTable;
        }
        groupByTable = new Hashtable();
        tablesByGroup = new Hashtable();
        linkedTables = new Hashtable();
        directTables = new StringCollection();
        ignoredChangeTables = new Hashtable();
        emptyTextTables = new Hashtable();
        prefixedTables = new StringCollection();

        prefixedTables.Add(HDD.B(15518));
        prefixedTables.Add(HDD.B(5700));

        // Each alias maps onto one of the two prefixed names, so many DataSet tables feed the same
        // engine table.
        tableAliases = new Hashtable();
        tableAliases.Add(HDD.B(25679), HDD.B(15518));
        tableAliases.Add(HDD.B(25718), HDD.B(15518));
        tableAliases.Add(HDD.B(25842), HDD.B(15518));
        tableAliases.Add(HDD.B(25899), HDD.B(15518));
        tableAliases.Add(HDD.B(25936), HDD.B(15518));
        tableAliases.Add(HDD.B(26003), HDD.B(15518));
        tableAliases.Add(HDD.B(26062), HDD.B(15518));
        tableAliases.Add(HDD.B(26040), HDD.B(15518));
        tableAliases.Add(HDD.B(26099), HDD.B(15518));
        tableAliases.Add(HDD.B(26143), HDD.B(15518));
        tableAliases.Add(HDD.B(26206), HDD.B(15518));
        tableAliases.Add(HDD.B(26701), HDD.B(15518));
        tableAliases.Add(HDD.B(25690), HDD.B(5700));
        tableAliases.Add(HDD.B(25729), HDD.B(5700));
        tableAliases.Add(HDD.B(25853), HDD.B(5700));
        tableAliases.Add(HDD.B(25910), HDD.B(5700));
        tableAliases.Add(HDD.B(25947), HDD.B(5700));
        tableAliases.Add(HDD.B(26014), HDD.B(5700));
        tableAliases.Add(HDD.B(26073), HDD.B(5700));
        tableAliases.Add(HDD.B(26051), HDD.B(5700));
        tableAliases.Add(HDD.B(26110), HDD.B(5700));
        tableAliases.Add(HDD.B(26154), HDD.B(5700));
        tableAliases.Add(HDD.B(26217), HDD.B(5700));
        tableAliases.Add(HDD.B(26712), HDD.B(5700));

        emptyTextTables.Add(HDD.B(1860), null);
        ignoredChangeTables.Add(HDD.B(437), null);
        ignoredChangeTables.Add(HDD.B(1655), null);
        ignoredChangeTables.Add(HDD.B(11067), null);
        ignoredChangeTables.Add(HDD.B(1111), null);
        ignoredChangeTables.Add(HDD.B(1764), null);
        ignoredChangeTables.Add(HDD.B(4123), null);
        ignoredChangeTables.Add(HDD.B(13144), null);
        ignoredChangeTables.Add(HDD.B(1165), null);
        ignoredChangeTables.Add(HDD.B(1985), null);
        ignoredChangeTables.Add(HDD.B(26653), null);
        ignoredChangeTables.Add(HDD.B(1556), null);
        ignoredChangeTables.Add(HDD.B(542), null);
        ignoredChangeTables.Add(HDD.B(5388), null);
        ignoredChangeTables.Add(HDD.B(1933), null);
        ignoredChangeTables.Add(HDD.B(826), null);
        ignoredChangeTables.Add(HDD.B(1217), null);
        ignoredChangeTables.Add(HDD.B(12986), null);
        ignoredChangeTables.Add(HDD.B(858), null);
        ignoredChangeTables.Add(HDD.B(1071), null);
        ignoredChangeTables.Add(HDD.B(5346), null);
        ignoredChangeTables.Add(HDD.B(1236), null);
        ignoredChangeTables.Add(HDD.B(1603), null);
        ignoredChangeTables.Add(HDD.B(10773), null);
        ignoredChangeTables.Add(HDD.B(26337), null);
        ignoredChangeTables.Add(HDD.B(8279), null);
        ignoredChangeTables.Add(HDD.B(1588), null);
        ignoredChangeTables.Add(HDD.B(14114), null);
        ignoredChangeTables.Add(HDD.B(26352), null);
        ignoredChangeTables.Add(HDD.B(8253), null);
        ignoredChangeTables.Add(HDD.B(1618), null);
        ignoredChangeTables.Add(HDD.B(26252), null);
        ignoredChangeTables.Add(HDD.B(8294), null);
        ignoredChangeTables.Add(HDD.B(1633), null);
        ignoredChangeTables.Add(HDD.B(26393), null);

        directTables.Add(HDD.B(437));
        directTables.Add(HDD.B(5159));
        directTables.Add(HDD.B(25701));
        directTables.Add(HDD.B(26582));

        directTables.Add(HDD.B(981071));
        directTables.Add(HDD.B(26557));
        directTables.Add(HDD.B(26609));

        groupByTable.Add(HDD.B(1655), HDD.B(981098));
        groupByTable.Add(HDD.B(11067), HDD.B(981098));
        groupByTable.Add(HDD.B(1111), HDD.B(981098));
        groupByTable.Add(HDD.B(1764), HDD.B(981098));
        groupByTable.Add(HDD.B(4123), HDD.B(981119));
        groupByTable.Add(HDD.B(13144), HDD.B(981119));
        groupByTable.Add(HDD.B(1165), HDD.B(981119));
        groupByTable.Add(HDD.B(1618), HDD.B(981130));
        groupByTable.Add(HDD.B(26252), HDD.B(981130));
        groupByTable.Add(HDD.B(8294), HDD.B(981141));
        groupByTable.Add(HDD.B(26267), HDD.B(981156));
        groupByTable.Add(HDD.B(26282), HDD.B(981156));
        groupByTable.Add(HDD.B(1603), HDD.B(981167));
        groupByTable.Add(HDD.B(10773), HDD.B(981167));
        groupByTable.Add(HDD.B(26337), HDD.B(981167));
        groupByTable.Add(HDD.B(8279), HDD.B(981167));
        groupByTable.Add(HDD.B(1588), HDD.B(981178));
        groupByTable.Add(HDD.B(14114), HDD.B(981178));
        groupByTable.Add(HDD.B(26352), HDD.B(981178));
        groupByTable.Add(HDD.B(8253), HDD.B(981178));
        groupByTable.Add(HDD.B(5519), HDD.B(5519));
        groupByTable.Add(HDD.B(23509), HDD.B(5519));
        groupByTable.Add(HDD.B(14501), HDD.B(981189));
        groupByTable.Add(HDD.B(26367), HDD.B(981189));
        groupByTable.Add(HDD.B(26380), HDD.B(981189));
        groupByTable.Add(HDD.B(1633), HDD.B(827300));
        groupByTable.Add(HDD.B(26393), HDD.B(827300));
        groupByTable.Add(HDD.B(22797), HDD.B(981198));
        groupByTable.Add(HDD.B(15702), HDD.B(15702));
        groupByTable.Add(HDD.B(15709), HDD.B(15702));
        groupByTable.Add(HDD.B(1010), HDD.B(981207));
        groupByTable.Add(HDD.B(5449), HDD.B(981207));
        groupByTable.Add(HDD.B(26636), HDD.B(981218));
        groupByTable.Add(HDD.B(5591), HDD.B(981218));
        groupByTable.Add(HDD.B(1703), HDD.B(981229));
        groupByTable.Add(HDD.B(744), HDD.B(981242));
        groupByTable.Add(HDD.B(10906), HDD.B(981253));
        groupByTable.Add(HDD.B(5618), HDD.B(981264));
        groupByTable.Add(HDD.B(858), HDD.B(981275));
        groupByTable.Add(HDD.B(1071), HDD.B(981294));
        groupByTable.Add(HDD.B(5346), HDD.B(981313));
        groupByTable.Add(HDD.B(12237), HDD.B(981332));
        groupByTable.Add(HDD.B(1985), HDD.B(48518));
        groupByTable.Add(HDD.B(898), HDD.B(981343));
        groupByTable.Add(HDD.B(26653), HDD.B(981350));
        groupByTable.Add(HDD.B(1556), HDD.B(981361));
        groupByTable.Add(HDD.B(542), HDD.B(981374));
        groupByTable.Add(HDD.B(5388), HDD.B(981383));
        groupByTable.Add(HDD.B(1933), HDD.B(981390));
        groupByTable.Add(HDD.B(12892), HDD.B(981397));
        groupByTable.Add(HDD.B(826), HDD.B(981406));
        groupByTable.Add(HDD.B(1217), HDD.B(981417));
        groupByTable.Add(HDD.B(12986), HDD.B(981428));

        groupByTable.Add(HDD.B(1310), HDD.B(981198));

        // Inverts the map: four tables mapped to HDD.B(981098) give one entry listing all four
        // names. The order of names follows Hashtable enumeration, not insertion order.
        foreach (object key in groupByTable.Keys) {
          string group = groupByTable[key] as string;
          if (!tablesByGroup.Contains(group)) {
            tablesByGroup.Add(group, key);
          } else {
            string names = tablesByGroup[group] + HDD.B(981439) + (string)key;
            tablesByGroup[group] = names;
          }
        }

        return groupByTable;
      }
    }

    /// <summary>
    /// Direct tables are filled by storage in place; other names go through transient rows that
    /// FillTable spreads over the table or its group. Any exception is swallowed, so one bad table
    /// does not stop the others loading.
    /// </summary>
    private void LoadTable(string tableName) {
      try {
        if (directTables.Contains(tableName)) {
          DataTable table = taxDb.Tables[tableName];
          storage.Y(table, taxYear);
        } else {
          DataTable values = VQO.B(transientDb);
          // Clearing first means FillTable only sees the rows storage adds for this name.
          values.Rows.Clear();
          storage.Y(tableName, taxYear, values);
          FillTable(tableName, values);
        }
      } catch (Exception) {}
    }

    /// <summary>
    /// When the filter HDD.B(981442) matches any inventory row, each inventory row's name in column
    /// HDD.B(64078) is loaded, and it may be a group name. Otherwise every DataSet table is tried
    /// by name.
    /// </summary>
    private void LoadTables() {
      DataRow[] entries = inventory.Select(HDD.B(981442));
      bool hasEntries = entries.GetLength(0) > 0;
      if (hasEntries) {
        foreach (DataRow row in inventory.Rows) {
          string tableName = row[HDD.B(64078)] as string;
          LoadTable(tableName);
        }
      } else {
        foreach (DataTable table in taxDb.Tables) {
          LoadTable(table.TableName);
        }
      }
    }

    /// <summary>
    /// Splits on ';' and keeps empty parts, so an empty string gives one empty name.
    /// </summary>
    private StringCollection SplitNames(string names) {
      string[] parts = names.Split(';');
      StringCollection result = new StringCollection();
      foreach (string part in parts) {
        result.Add(part);
      }
      return result;
    }

    /// <summary>
    /// Picks the first listed table that has the column, then returns its row for that year (and
    /// id, when the table has the id column HDD.B(19393)) or appends a new one. It returns null
    /// when a listed name is missing from the DataSet, which also ends the search, or when no
    /// listed table has the column.
    /// </summary>
    private DataRow FindOrCreateRow(StringCollection tableNames, int year, int id, string column) {
      foreach (string tableName in tableNames) {
        DataTable table = taxDb.Tables[tableName];
        if (table == null) {
          return null;
        }
        if (table.Columns.Contains(column)) {
          bool hasId = table.Columns.Contains(HDD.B(19393));
          string filter = HDD.B(981487) + year;
          if (hasId) {
            filter += HDD.B(981500) + id;
          }
          DataRow[] found = table.Select(filter);
          if (found.GetLength(0) == 0) {
            DataRow row = table.NewRow();
            row[HDD.B(454)] = year;
            // An id of -1 leaves the new row's id unset.
            if (hasId && id != -1) {
              row[HDD.B(19393)] = id;
            }
            table.Rows.Add(row);
            return row;
          } else {
            return found[0];
          }
        }
      }
      return null;
    }

    /// <summary>
    /// Targets are the group's member tables or, for a plain table, the table itself. For each
    /// transient row, B is used as the year, C as the column and E as the id unless O() is true.
    /// M() true skips the row.
    /// </summary>
    private void FillTable(string tableName, DataTable values) {
      StringCollection targets;
      if (!tablesByGroup.Contains(tableName)) {
        targets = new StringCollection();
        targets.Add(tableName);
      } else {
        targets = SplitNames(tablesByGroup[tableName] as string);
      }
      foreach (DataRow row in values.Rows) {
        TransientDb.QJC value = row as TransientDb.QJC;
        int id = -1;
        if (!value.O()) {
          id = value.E;
        }
        DataRow target = FindOrCreateRow(targets, value.B, id, value.C);
        if (target != null) {
          if (!value.M()) {
            // D picks the value: 2 writes the double G, 1 the int F, 3 the text H. When S(), Q()
            // or U() is true, the value written is 0.0, 0 or an empty string instead.
            switch (value.D) {
              case 2: {
                if (!value.S()) {
                  target[value.C] = value.G;
                } else {
                  target[value.C] = 0.0;
                }
                break;
              }
              case 1: {
                if (!value.Q()) {
                  target[value.C] = value.F;
                } else {
                  target[value.C] = 0;
                }
                break;
              }
              case 3: {
                if (!value.U()) {
                  target[value.C] = value.H;
                } else {
                  target[value.C] = "";
                }
                break;
              }
            }
            // Accepting each row keeps loaded values from showing up as pending changes.
            target.AcceptChanges();
          }
        }
      }
    }

    /// <summary>
    /// UD and VD bracket the whole push, and VD sits in finally so it runs even if a write throws.
    /// Every non-null value of every table is sent with ZD. The id is added for tables that have
    /// the id column.
    /// </summary>
    private void PushToEngine()
    {      
      engine.UD();
      try
      {
        // changedTables is replaced, not cleared, so a collection fetched earlier through AB keeps
        // its old contents.
        changedTables = new StringCollection();
        foreach (DataTable table in taxDb.Tables)
        {
          bool hasId = table.Columns.Contains(HDD.B(19393));
          // Stays -1 for tables without an id column; that -1 is what EF receives for them.
          int id = -1;
          // Starting as true for ignored tables keeps them out of changedTables; for the rest it
          // turns true after the first non-empty value, so a name is added at most once.
          bool flagged = ignoredChangeTables.Contains(table.TableName);
          string engineName = table.TableName;
          if (tableAliases.ContainsKey(engineName))
          {
            engineName = tableAliases[engineName] as string;
          }
          DataTable engineTable = engine.MD(engineName);
          foreach (DataRow row in table.Rows)
          {
            if (hasId)
            {
              id = (int)row[HDD.B(19393)];
            }
            foreach (DataColumn column in table.Columns)
            {
              if (!row.IsNull(column.ColumnName))
              {
                // With no engine table found, every column is sent; otherwise columns the engine
                // table lacks are skipped.
                if (engineTable != null)
                {
                  if (!engineTable.Columns.Contains(column.ColumnName))
                  {
                    continue;
                  }
                }
                if (hasId)
                {
                  engine.ZD(engineName, column.ColumnName, id, row[column.ColumnName]);
                }
                else
                {
                  engine.ZD(engineName, column.ColumnName, row[column.ColumnName]);
                }

                RR form = engine.EF(engineName, id);
                if (form != null)
                {
                  bool known = false;
                  // Compares references, so each form object is recorded once across pushes.
                  foreach (RR existing in changedForms)
                  {
                    if (existing == form)
                    {
                      known = true;
                    }
                  }
                  if (!known)
                  {
                    changedForms.Add(form);
                  }
                }

                if (!flagged)
                {
                  // Outside emptyTextTables, a text value counts as empty, so only non-zero
                  // numbers mark the table as changed.
                  if (!IsEmpty(row[column.ColumnName], emptyTextTables.Contains(table.TableName)))
                  {
                    changedTables.Add(table.TableName);
                    flagged = true;
                  }
                }
              }
            }
          }
        }
      }
      finally
      {
        engine.VD();
      }
    }

    /// <summary>
    /// Returns the live collection, not a copy.
    /// </summary>
    public StringCollection AB
    {
      get
      {
        return changedTables;
      }
    }

    /// <summary>
    /// Not cleared between pushes, so forms collect over the instance's lifetime.
    /// </summary>
    public System.Collections.Generic.List <RR> BB
    {
      get
      {
        return changedForms;
      }
    }

    /// <summary>
    /// Setting a year other than loadedYear rewrites the year column of every row that has one. For
    /// data loaded as year N, setting N+1 changes all those rows to N+1 and marks them Modified. JB
    /// then removes year N through FB and saves everything again. Setting it back later does not
    /// undo rows already rewritten.
    /// </summary>
    public int CB
    {
      get
      {
        return taxYear;
      }

      set
      {
        taxYear = value;
        if (loadedYear != taxYear)
        {
          foreach (DataTable table in taxDb.Tables)
          {
            foreach (DataRow row in table.Rows)
            {
              if (!row.IsNull(HDD.B(454)))
              {
                row[HDD.B(454)] = taxYear;
              }
            }
          }
        }        
      }
    }

    public YR DB {
      get {
        return storage;
      }

      set {
        storage = value;
      }
    }

    public bool EB {
      get {
        return taxDb.HasChanges();
      }
    }

    /// <summary>
    /// Does nothing without storage; JB calls it with loadedYear before a full save under a new
    /// year.
    /// </summary>
    public void FB(int year) {
      if (storage != null) {
        storage.FB(year);
      }
    }

    /// <summary>
    /// Copies another engine's non-empty rows into matching DataSet tables and always returns true.
    /// When the source lacks a table name, a name whose first two characters equal source.MC is
    /// retried with that text replaced by HDD.B(6087).
    /// </summary>
    public bool GB(ZJC source) {
      foreach (DataTable table in taxDb.Tables) {
        DataTable sourceTable = source.MD(table.TableName);
        if (sourceTable == null) {
          string prefix = source.MC;
          if (!table.TableName.Substring(0, 2).Equals(prefix)) {
            continue;
          }
          string genericName = table.TableName.Replace(prefix, HDD.B(6087));
          sourceTable = source.MD(genericName);
          if (sourceTable == null) {
            continue;
          }
        }
        foreach (DataRow sourceRow in sourceTable.Rows) {
          // The year column is ignored; a row of zeros and empty strings is not copied.
          bool empty = true;
          for (int i = 0; i < sourceTable.Columns.Count; i++) {
            if (!sourceTable.Columns[i].ColumnName.Equals(HDD.B(454))) {
              if (!IsEmpty(sourceRow[i], true)) {
                empty = false;
                break;
              }
            }
          }
          if (!empty) {
            DataRow row = table.NewRow();
            // New rows take source.DB in the year column. The id column is always copied, and
            // other columns only when the source has them and they are non-empty.
            row[HDD.B(454)] = source.DB;
            for (int i = 0; i < table.Columns.Count; i++) {
              if (!table.Columns[i].ColumnName.Equals(HDD.B(454))) {
                if (table.Columns[i].ColumnName.Equals(HDD.B(19393))) {
                  row[i] = sourceRow[table.Columns[i].ColumnName];
                } else if (sourceRow.Table.Columns.Contains(table.Columns[i].ColumnName)) {
                  if (!IsEmpty(sourceRow[table.Columns[i].ColumnName], true)) {
                    row[i] = sourceRow[table.Columns[i].ColumnName];
                  }
                }
              }
            }
            table.Rows.Add(row);
          }
        }
      }
      return true;
    }

    /// <summary>
    /// Full save of every row as an insert, and of each deleted row as a delete. The summary table
    /// is written last and its row errors are ignored. Returns true when there is nothing to save, and false only when saving is
    /// blocked.
    /// </summary>
    public bool HB(bool acceptChanges) {
      // With no storage or no pending changes, this returns true before savingBlocked is checked.
      if ((storage == null) || !taxDb.HasChanges()) {
        return true;
      }

      if (savingBlocked) {
        return false;
      }

      bool opened = false;
      foreach (DataTable table in taxDb.Tables) {
        // Reset for each table, so the first row SaveRow writes for a table opens storage for it.
        opened = false;

        // The summary table HDD.B(26582) is held back here and written after the loop.
        if (table.TableName.Equals(HDD.B(26582))) {
          continue;
        }

        string name    = table.TableName;
        bool direct    = directTables.Contains(name);

        // Grouped tables are saved under their group name; reading TableGroups also makes sure the
        // maps exist.
        if (TableGroups.ContainsKey(table.TableName)) {
          name = (string)groupByTable[table.TableName];
        }

        foreach (DataRow row in table.Rows) {
          // Every live row is sent as an Insert whether or not it changed; for grouped tables
          // SaveRow falls back to an update when storage reports the row exists.
          opened = SaveRow(row, opened, name, direct, row.RowState == DataRowState.Deleted ? ChangeKind.Delete : ChangeKind.Insert);
        }
      }

      DataTable summary = taxDb.Tables[HDD.B(26582)];  
      opened = false;
      foreach (DataRow row in summary.Rows) {
        try {
          opened = SaveRow(row, opened, summary.TableName, true, row.RowState == DataRowState.Deleted ? ChangeKind.Delete : ChangeKind.Insert);
        } catch (Exception) {
        }
      }

      // Without AcceptChanges the rows stay pending, and a later JB would write them again.
      if (acceptChanges) {
        taxDb.AcceptChanges();
      }

      loadedYear = taxYear;

      return true;
    }

    /// <summary>
    /// Returns whether storage is open for the current table, and callers pass the value back in on
    /// the next row. Empty rows are dropped, or turned into deletes. Each group name is recorded
    /// once in the inventory, and then the row is written directly or under its group name.
    /// </summary>
    private bool SaveRow(DataRow row, bool opened, string name, bool direct, ChangeKind kind) {
      DataTable table     = row.Table;
      ChangeKind action   = kind;
      bool empty          = true;
      // A Deleted row has no current version, so its values are read from Original.
      DataRowVersion version = row.RowState == DataRowState.Deleted ? DataRowVersion.Original : DataRowVersion.Default;
      for (int i = 0; i < table.Columns.Count; i++) {
        if (!table.Columns[i].ColumnName.Equals(HDD.B(454))) {
          // Text counts here, so a row with any non-empty string or non-zero number in a column
          // other than the year is not empty.
          if (!IsEmpty(row[i, version], true)) {
            empty = false;
            break;
          }
        }
      }
      if (empty) {
        if (linkedTables.Contains(table.TableName)) {
          string linkedName   = (string)linkedTables[table.TableName];
          // The linked row is taken by position, so both tables must hold rows in the same order
          // and count.
          int index           = table.Rows.IndexOf(row);
          DataTable linked    = row.Table.DataSet.Tables[linkedName];
          DataRow linkedRow   = linked.Rows[index];
          for (int i = 0; i < linked.Columns.Count; i++) {
            if (!linked.Columns[i].ColumnName.Equals(HDD.B(454))) {
              if (!IsEmpty(linkedRow[i], direct || emptyTextTables.Contains(name))) {
                empty = false;
                break;
              }
            }
          }
        }
        if (empty) {
          // For example, a modified row whose numbers were all set to 0 is written as a delete. An
          // empty Insert returns without opening storage, and an empty Delete goes on.
          if (action == ChangeKind.Update) {
            action = ChangeKind.Delete;
          } else if (kind != ChangeKind.Delete) {
            return opened;
          }
        }
      }
      // If BB throws, opened stays false and the next row of the table tries again.
      if (!opened) {
        try {
          if (direct) {
            storage.BB(table);
          } else {
            storage.BB(name);
          }
          opened = true;
        } catch (Exception) {
        }
      }
      // Adds an inventory entry for this year the first time a name is saved; with nextInventoryId
      // 8 the entry gets 8 and the counter becomes 9.
      if (!name.Equals(inventory.TableName)) {
        DataRow[] found   = inventory.Select(HDD.B(981523) + name + HDD.B(981550));
        if (found.GetLength(0) == 0) {
          DataRow entry   = inventory.NewRow();
          entry[HDD.B(454)] = taxYear;
          entry[HDD.B(64078)] = name;
          entry[HDD.B(19393)] = nextInventoryId++;
          inventory.Rows.Add(entry);
        }
       
      }

      if (direct)
      {
        switch (action)
        {
          case ChangeKind.Insert:
            {
              storage.CB(row);
              break;
            }
          case ChangeKind.Update:
            {
              storage.DB(row);
              break;
            }
          case ChangeKind.Delete:
            {
              storage.EB(row);
              break;
            }
        }
      }
      else
      {
        switch (action)
        {
          case ChangeKind.Insert:
            {
              bool exists = false;
              // CB reports through exists whether the row is already stored, and then the row is
              // updated instead.
              storage.CB(name, row, out exists);
              if (exists)
              {
                storage.DB(name, row);
              }
              break;
            }
          case ChangeKind.Update:
            {
              storage.DB(name, row);
              break;
            }
          case ChangeKind.Delete:
            {
              storage.EB(name, row);
              break;
            }
        }       
      }
      return opened;
    }

    /// <summary>
    /// Incremental save. It does a full HB when nothing was loaded, or after FB(loadedYear) when
    /// the year changed. Otherwise each table except the summary goes through SaveTableChanges.
    /// </summary>
    public bool JB() {
      try {
        if (storage != null) {
          if (!taxDb.HasChanges()) {
            return true;
          }
        } else {
          return true;
        }
        if (savingBlocked) {
          return false;
        }
        if (loadedYear == -1) {
          return HB(true);
        } else if (loadedYear != taxYear) {
          FB(loadedYear);
          return HB(true);
        }
        foreach (DataTable table in taxDb.Tables) {
          if (!table.TableName.Equals(HDD.B(26582))) {
            SaveTableChanges(table);
          }
        }
      } finally {
        // This block runs on every exit, early returns included. The summary table's pending
        // changes are attempted and loadedYear is set each time, and any exception from the
        // summary is swallowed.
        try {
          SaveTableChanges(taxDb.Tables[HDD.B(26582)]);
        } catch (Exception) {
        }
        loadedYear = taxYear;
      }
      return true;
    }

    /// <summary>
    /// Deleted rows are taken from the live table first, and their removals are written before
    /// the live rows are handled. AcceptChanges on each row clears its state, so it is not written
    /// twice.
    /// </summary>
    private void SaveTableChanges(DataTable table) {
      bool opened    = false;

      string name    = table.TableName;
      bool direct    = directTables.Contains(name);

      if (TableGroups.ContainsKey(table.TableName)) {
        name = (string)groupByTable[table.TableName];
      }

      // Used only to test whether any deleted rows exist.
      DataTable deleted      = table.GetChanges(DataRowState.Deleted);

      if (deleted != null) {
        // Returns the rows still held in Deleted state; accepting them removes them from the
        // table, so the loop below never sees them.
        foreach (DataRow row in table.Select(null, null, DataViewRowState.Deleted)) {
          if (row.RowState != DataRowState.Unchanged) {
            switch (row.RowState) {
              case DataRowState.Deleted: {
                opened = SaveRow(row, opened, name, direct, ChangeKind.Delete);
                break;
              }
            }
            row.AcceptChanges();
          }
        }
      }

      foreach (DataRow row in table.Rows) {
        if (row.RowState != DataRowState.Unchanged) {
          switch (row.RowState) {
            // Added rows become inserts and Modified rows updates; SaveRow may still turn an empty
            // update into a delete.
            case DataRowState.Added: {
              opened = SaveRow(row, opened, name, direct, ChangeKind.Insert);
              break;
            }
            case DataRowState.Modified: {
              opened = SaveRow(row, opened, name, direct, ChangeKind.Update);
              break;
            }
            case DataRowState.Deleted: {
              opened = SaveRow(row, opened, name, direct, ChangeKind.Delete);
              break;
            }
          }
          row.AcceptChanges();
        }
      }
    }

    /// <summary>
    /// The id column is written only when id is not -1, so tables without that column must be
    /// called with -1.
    /// </summary>
    private DataRow AddRow(DataTable table, int year, int id) {
      DataRow row = table.NewRow();
      row[HDD.B(454)] = year;
      if (id != -1) {
        row[HDD.B(19393)] = id;
      }
      table.Rows.Add(row);
      return row;
    }

    /// <summary>
    /// Open interval of 0.00001 around target: 0.000005 matches 0, 0.00001 does not.
    /// </summary>
    private bool NearlyEqual(double value, double target) {
      return value > target - 0.00001 && value < target + 0.00001;
    }

    /// <summary>
    /// Values of the two types cast here, int and double, are empty only when zero. Any other value
    /// is empty when checkText is false, and otherwise when its text is empty. DBNull's text is
    /// empty, so null cells count as empty either way.
    /// </summary>
    private bool IsEmpty(object value, bool checkText) {
      string typeName = value.GetType().ToString();
      if (typeName == HDD.B(10960)) {
        return (int)value == 0;
      }
      if (typeName == HDD.B(10933)) {
        return NearlyEqual((double)value, 0);
      }
      if (!checkText) {
        return true;
      }
      return value.ToString().Length == 0;
    }

    /// <summary>
    /// A change id of -1 reads the engine value without an id.
    /// </summary>
    private void CopyValue(DataRow row, ZJC.UJC change) {
      if (change.C != -1) {
        row[change.B] = engine.TE(change.A, change.B, change.C);
      } else {
        row[change.B] = engine.TE(change.A, change.B);
      }
    }

    /// <summary>
    /// Writes one engine value back into the DataSet row for the engine's year. It only acts when
    /// the DataSet has the table and column. A year mismatch or any failure sets savingBlocked, and
    /// a failure is rethrown to the engine.
    /// </summary>
    private void OnEngineValueChanged(object sender, ZJC.UJC change) {
      string tableName = change.A;

      if (prefixedTables.Contains(tableName)) {
        tableName = tableName.Replace(HDD.B(6087), engine.MC);
      }

      if (CVD.D(taxDb).Contains(tableName)) {
        DataTable table = taxDb.Tables[tableName];
        if (table.Columns.Contains(change.B)) {
          int year = engine.SE(HDD.B(437), HDD.B(454));
          if (year != taxYear) {
            savingBlocked = true;	// No longer allow saving
            return;
          }
          try {
            // Emptiness only decides whether to create a row; values are copied into existing rows
            // even when empty.
            bool empty      = IsEmpty(engine.TE(change.A, change.B, change.C), true);
            bool hasId      = !(change.C == -1);
            string filter   = string.Format(HDD.B(981553), year);
            DataRow[] rows  = table.Select(filter);
            if (rows.GetLength(0) == 0) {
              if (empty) {
                return;
              }
              DataRow added = AddRow(table, year, change.C);
              if (hasId) {
                added[change.B]       = engine.TE(change.A, change.B, change.C);
              } else {
                added[change.B]       = engine.TE(change.A, change.B);
              }
              return;
            }
            if (hasId) {
              foreach (DataRow existing in rows) {
                if (!existing.IsNull(HDD.B(19393))) {
                  if ((int)existing[HDD.B(19393)] == change.C) {
                    CopyValue(existing, change);
                    return;
                  }
                }
              }
              // An empty value for an id with no matching row adds nothing.
              if (empty) {
                return;
              }
              DataRow newRow = AddRow(table, year, change.C);
              newRow[change.B] = engine.TE(change.A, change.B, change.C);
              return;
            }

            // C is -1 at this point, so this throws only when the year filter matched more than
            // one row.
            if (!(change.C == -1) || rows.GetLength(0) != 1)
            {
              throw new Exception(HDD.B(981576) + change.A + HDD.B(772004) + change.B);
            }

            CopyValue(rows[0], change);
          } catch (Exception ex) {
            savingBlocked = true;	// No longer allow saving
            throw ex;
          }
        }
      }
    }
  }
}
