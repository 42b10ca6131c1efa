/*
 * Keeps one filer's data as named DataTables inside a private holder and offers typed reads and
 * writes by table name, column name and, for tables with repeated rows, a row index held in a
 * dedicated index column. Every table gets a default row whose double and int columns start at
 * zero. Column-change handlers attached to each table raise the O and N events unless the updating
 * or suspended flags mute them. Another ZJC can be coupled to this one through an id stored in a
 * column of the main table, and several members forward reads, writes and update brackets to it
 * through XCD. The calculation object in holder.Engine is built lazily around a YR, EF builds its
 * calculator map on first use, and CD tears everything down.
 */
namespace A
{
    using ZenleRex.TaxEngine;
    using System;
    using System.Collections;
    using System.Collections.Generic;
    using System.Collections.Specialized;
    using System.Data;
    using System.Windows.Forms;
    using System.Xml;

    /// <summary>
    /// An instance is live while holder is non-null; CD nulls it and the private constructor never
    /// sets it, and most members reach holder.Data or holder.Engine without checking it.
    /// </summary>
    public sealed class ZJC
    {
        /// <summary>
        /// Static switch. When it is true, and prompts have not been turned off, a failed lookup in
        /// GetValue shows an Abort/Retry/Ignore message box before returning.
        /// </summary>
        public static bool A;
        public static int B;
        /// <summary>
        /// Four-character text that YB and ZB compare with the first four characters of an
        /// eight-character column value.
        /// </summary>
        public static string C;
        /// <summary>
        /// Fixed rows of string pairs searched by YD. A first value may appear in more than one
        /// row, each time with a different second value.
        /// </summary>
        private static string[,] knownPairs;
        /// <summary>
        /// Built on the first EF call. Keys are table names, optionally followed by a suffix and a
        /// row index, and several keys point at one shared calculator instance. CD clears it and
        /// sets it to null.
        /// </summary>
        private Hashtable calculators;
        /// <summary>
        /// Set through ID. It mutes the change handlers like updating does, but it does not take
        /// part in the watched-table tracking or the XCD calls that QD makes.
        /// </summary>
        private bool eventsSuspended;
        /// <summary>
        /// Fallback value that MC returns when the main table's column is empty. It is filled in by
        /// the VR constructor or by MC's setter.
        /// </summary>
        private string provinceCode;
        private QR qrInfo;
        private DataHolder holder;
        /// <summary>
        /// Row used by every single-row read and write. No shown code changes it from 0, so those
        /// calls always hit the first row of a table.
        /// </summary>
        private int rowIndex;
        /// <summary>
        /// While this is true, the change handlers raise nothing unless notifyWhileUpdating is also
        /// true. Even then only O fires, and the data is not flagged as modified.
        /// </summary>
        private bool updating;
        private bool notifyWhileUpdating;
        /// <summary>
        /// Owner id read from the id column of the main table and stamped into new rows. A value of
        /// -1 means unset. K, exposed through EB, follows the same -1 convention.
        /// </summary>
        public int J;
        public int K;
        /// <summary>
        /// RD(string) names a table in watchedTable. OnColumnChanged sets watchedTableChanged when
        /// that table changes during the update, and SD(string) then raises Q once for it.
        /// </summary>
        private bool watchedTableChanged;
        private string watchedTable;
        /// <summary>
        /// Guard that makes AE ignore calls that arrive while its own XCD refresh sequence is
        /// running.
        /// </summary>
        private bool refreshingLinked;
        private DataTable lookupTable;
        /// <summary>
        /// Static, so once any instance's prompt is answered with Abort, no instance shows a
        /// lookup-failure message box again.
        /// </summary>
        private static bool errorPromptsDisabled;
        /// <summary>
        /// Table names for which the getters return a typed zero or an empty string instead of
        /// reading data. Filled by WE and cleared by XE.
        /// </summary>
        private StringCollection excludedTables;

        /// <summary>
        /// Raised through RaiseDataChanged after an unmuted column change has flagged the data as
        /// modified, and also directly by the four-argument WD.
        /// </summary>
        public event VJC N;

        /// <summary>
        /// Raised through RaiseValueChanged for every column change that reaches a handler,
        /// including those during an update when notifyWhileUpdating is set.
        /// </summary>
        public event VJC O;

        /// <summary>
        /// Raised by OnTableLoaded once per table after SB or PrepareTables has filled its
        /// defaults.
        /// </summary>
        public event WJC P;

        /// <summary>
        /// Raised by WD(string), by SD(string) when the watched table changed, and by XD for each
        /// table the engine reports.
        /// </summary>
        public event XJC Q;

        /// <summary>
        /// Raised when the coupled state changes, by IC and by ClearLink.
        /// </summary>
        public event YJC R;

        static ZJC()
        {
            A = false;
            B = 2010;
            C = HDD.B(981764);
            knownPairs = new string[,]
            {
                { HDD.B(1344), HDD.B(32213) },
                { HDD.B(1344), HDD.B(32228) },
                { HDD.B(10906), HDD.B(67175) },
                { HDD.B(1310), HDD.B(1494) },
                { HDD.B(8144), HDD.B(14647) },
                { HDD.B(15647), HDD.B(28218) },
                { HDD.B(14462), HDD.B(55326) },
                { HDD.B(14462), HDD.B(845) },
                { HDD.B(19703), HDD.B(2040) },
                { HDD.B(15742), HDD.B(42266) }
            };
            errorPromptsDisabled = false;
        }

        /// <summary>
        /// Used only by CB. Holder stays null, so DD reports false and MD returns null.
        /// </summary>
        private ZJC()
        {
            this.provinceCode = "";
            this.watchedTable = "";
            this.rowIndex = 0;
            this.eventsSuspended = this.updating = this.notifyWhileUpdating = false;
            this.J = -1;
            this.K = -1;
        }

        public ZJC(bool coupled)
        {
            this.provinceCode = "";
            this.watchedTable = "";
            this.rowIndex = 0;
            this.eventsSuspended = this.updating = this.notifyWhileUpdating = false;
            // The holder must exist before InitializeTables, which walks holder.Data's table
            // collection to add one default row per table.
            this.holder = new DataHolder();
            this.InitializeTables();
            // The coupled flag is stored on holder.Data rather than on this object, so FC reads it
            // back from there.
            this.holder.Data.QG = coupled;
            this.J = -1;
            // The engine is created last, after the tables hold their default rows. J stays -1
            // because this constructor reads no id from the data.
            this.holder.Engine = new ZZB(this);
        }

        public ZJC(YR taxData, VR file)
        {
            this.provinceCode = "";
            this.watchedTable = "";
            this.rowIndex = 0;
            this.eventsSuspended = this.updating = this.notifyWhileUpdating = false;
            this.holder = new DataHolder();
            // When file.C equals one fixed code, a TaxQCDataRep set is loaded with default rows
            // and provinceCode gets a fixed value. Any other code is turned into provinceCode
            // through NC.
            if (file.C.Equals(HDD.B(1150006)))
            {
                this.SB(new TaxQCDataRep(), file.G, true);
                this.provinceCode = HDD.B(394);
            }
            else
            {
                // J and K are not assigned in this constructor, so both keep the int default of 0
                // when taxData is null.
                this.provinceCode = this.NC(file.C);
            }
            this.InitializeTables();
            if (taxData != null)
            {
                // W is called on the YR before the engine is built around it, the same order UC
                // and ZC use.
                taxData.W();
                this.holder.Engine = new ZZB(this, taxData, file.G);
                // Reads the owner id from the main table's first row. PrepareTables then stamps
                // this same value into the default rows it creates, so that row must already
                // exist.
                this.J = Convert.ToInt32(this.MD(HDD.B(437)).Rows[this.rowIndex][HDD.B(454)]);
                // Both collections are prepared: empty tables get a default row, null numeric
                // cells become zero, and change handlers are attached. TG may return null, which
                // PrepareTables ignores.
                this.PrepareTables(this.holder.Data.SG());
                this.PrepareTables(this.holder.Data.TG());
                // The engine is told the owner id only after the tables are prepared.
                this.holder.Engine.CB = this.J;
            }
        }

        private ZJC(DataHolder source, bool coupled)
        {
            this.provinceCode = "";
            this.watchedTable = "";
            this.rowIndex = 0;
            this.eventsSuspended = this.updating = this.notifyWhileUpdating = false;
            // Takes an existing holder, so the data set and the engine slot are shared with
            // whichever object supplied it.
            this.holder = source;
            this.holder.Data.QG = coupled;
            this.J = Convert.ToInt32(this.MD(HDD.B(437)).Rows[this.rowIndex][HDD.B(454)]);
            // K comes from XCD.UB for this instance, while J comes from the data itself.
            this.K = XCD.UB(this);
            DataTable table = this.MD(HDD.B(26557));
            // Rows whose index column is null take their position in Rows. For example, an
            // unnumbered third row gets 2. Rows that are already numbered keep their values.
            foreach (DataRow row in table.Rows)
            {
                if (row.IsNull(HDD.B(19393)))
                {
                    row[HDD.B(19393)] = table.Rows.IndexOf(row);
                }
            }
            table = this.MD(HDD.B(26609));
            foreach (DataRow row in table.Rows)
            {
                if (row.IsNull(HDD.B(19393)))
                {
                    row[HDD.B(19393)] = table.Rows.IndexOf(row);
                }
            }
            this.PrepareTables(this.holder.Data.SG());
            this.PrepareTables(this.holder.Data.TG());
            // A fresh engine replaces whatever the shared holder held. CB is set before GB is
            // called, the same order used everywhere an engine is built.
            this.holder.Engine = new ZZB(this);
            this.holder.Engine.CB = this.J;
            this.holder.Engine.GB(this);
        }

        protected void RaiseDataChanged(UJC args)
        {
            // Does nothing when no handler is attached to N.
            if (this.N != null)
            {
                this.N(this, args);
            }
        }

        protected void RaiseValueChanged(UJC args)
        {
            if (this.O != null)
            {
                this.O(this, args);
            }
        }

        /// <summary>
        /// Factory for an empty instance with no holder. DD is false until something else supplies
        /// data.
        /// </summary>
        public static ZJC CB()
        {
            return new ZJC();
        }

        /// <summary>
        /// Releases this instance. It drops the calculator map, passes the coupled partner's id
        /// (when coupled) and then J to XCD.VB, resets J and K to -1, disposes the data set and
        /// nulls the holder so DD becomes false.
        /// </summary>
        public void CD()
        {
            if (this.calculators != null)
            {
                this.calculators.Clear();
                this.calculators = null;
            }
            if (this.holder != null)
            {
                if (this.holder.Data.QG)
                {
                    // The partner's id has to be read here, while the main table still exists,
                    // because the data set is disposed a few lines below.
                    int linkedId = this.SE(HDD.B(437), HDD.B(63810));
                    XCD.VB(linkedId);
                }
                XCD.VB(this.J);
                this.J = -1;
                this.K = -1;
                // The reference to the loaded DataSet is cleared before the data set is disposed
                // and dropped.
                this.holder.Data.JG = null;
                this.holder.Data.Dispose();
                this.holder.Data = null;
                this.holder = null;
            }
            // Forces a collection right after the large table graph has been released.
            System.GC.Collect();
        }

        /// <summary>
        /// True until CD runs. It is always false for an instance made by CB.
        /// </summary>
        public bool DD
        {
            get
            {
                return (this.holder != null);
            }
        }

        /// <summary>
        /// The setter stores the new id, rewrites the id column in every row of both collections
        /// when the main table's first row holds a different value, and then points the engine at
        /// the id, building an engine if none exists.
        /// </summary>
        public int DB
        {
            get
            {
                return this.J;
            }
            set
            {
                this.J = value;
                // The direct (int) cast needs the cell to hold a boxed int, unlike the
                // Convert.ToInt32 reads elsewhere.
                int currentId = (int)this.MD(HDD.B(437)).Rows[this.rowIndex][HDD.B(454)];
                if (currentId != this.J)
                {
                    // ApplyOwnerId raises updating while it writes, so this rewrite fires no N or
                    // O events.
                    this.ApplyOwnerId(this.J);
                }
                if (this.holder.Engine != null)
                {
                    this.holder.Engine.CB = this.J;
                }
                else
                {
                    this.holder.Engine = new ZZB(this);
                    this.holder.Engine.CB = this.J;
                    this.holder.Engine.GB(this);
                }
            }
        }

        public int EB
        {
            get
            {
                return this.K;
            }
            internal set
            {
                this.K = value;
            }
        }

        public int ED()
        {
            return XCD.XB();
        }

        /// <summary>
        /// Gets or replaces the YR held by the engine. It returns null when there is no engine, and
        /// the setter does nothing in that case.
        /// </summary>
        public YR FB
        {
            get
            {
                if (this.holder.Engine != null)
                {
                    return this.holder.Engine.DB;
                }
                return null;
            }
            set
            {
                if (this.holder.Engine != null)
                {
                    this.holder.Engine.DB = value;
                }
            }
        }

        public int FD(int ownerId)
        {
            return XCD.BC(ownerId);
        }

        public QR GB
        {
            get
            {
                return this.qrInfo;
            }
            set
            {
                this.qrInfo = value;
            }
        }

        /// <summary>
        /// True when there is no holder or no engine. Otherwise it is the opposite of the engine's
        /// EB flag.
        /// </summary>
        public bool HB
        {
            get
            {
                if ((this.holder == null) || (this.holder.Engine == null))
                {
                    return true;
                }
                return !this.holder.Engine.EB;
            }
        }

        public bool HD(int ownerId)
        {
            return XCD.YB(ownerId);
        }

        public bool IB(int ownerId)
        {
            return XCD.AC(ownerId).HB;
        }

        public void IC(int linkedId)
        {
            // Sets the coupled flag on the data and raises R so that subscribers can react.
            this.FC = true;
            if (this.R != null)
            {
                this.R();
            }
        }

        /// <summary>
        /// Moves this instance's entry to the front of the XCD.PB list. Each entry is a key, a
        /// separator and a path. The first entry whose key part equals LB is removed, the new entry
        /// goes in at index 0, and XCD.RB is called.
        /// </summary>
        public void JB(string path)
        {
            StringCollection entries = XCD.PB;
            string key = this.LB;
            foreach (string entry in entries)
            {
                // Every entry must contain the separator. Otherwise IndexOf returns -1 and
                // Substring throws ArgumentOutOfRangeException.
                string entryKey = entry.Substring(0, entry.IndexOf(HDD.B(1149082)));
                if (entryKey.Equals(key))
                {
                    entries.Remove(entry);
                    // The break right after Remove stops the foreach before it moves on over a
                    // collection it has just changed.
                    break;
                }
            }
            entries.Insert(0, key + HDD.B(1149082) + path);
            XCD.RB();
        }

        /// <summary>
        /// Removes this instance's entry from the PB list, then clears the coupled state on the
        /// partner (if XCD finds one) and on this instance. Each ClearLink raises R on its own
        /// instance.
        /// </summary>
        public void JC()
        {
            StringCollection entries = XCD.PB;
            string key = this.LB;
            foreach (string entry in entries)
            {
                string entryKey = entry.Substring(0, entry.IndexOf(HDD.B(1149082)));
                if (entryKey.Equals(key))
                {
                    entries.Remove(entry);
                    break;
                }
            }
            // The partner's id must be read before ClearLink changes this instance's main-table
            // values.
            int linkedId = this.SE(HDD.B(437), HDD.B(63810));
            ZJC linked = XCD.AC(linkedId);
            if (linked != null)
            {
                linked.ClearLink();
            }
            this.ClearLink();
        }

        /// <summary>
        /// Same removal as JB, without inserting a new entry, followed by the same XCD.RB call.
        /// </summary>
        public void KB()
        {
            StringCollection entries = XCD.PB;
            string key = this.LB;
            foreach (string entry in entries)
            {
                string entryKey = entry.Substring(0, entry.IndexOf(HDD.B(1149082)));
                if (entryKey.Equals(key))
                {
                    entries.Remove(entry);
                    break;
                }
            }
            XCD.RB();
        }

        /// <summary>
        /// Writes a fixed value into one column of the main table, clears the coupled flag, marks
        /// the data as modified and raises R.
        /// </summary>
        private void ClearLink()
        {
            this.ZD(HDD.B(437), HDD.B(63785), HDD.B(2120));
            this.holder.Data.QG = false;
            // RG is set even when the ZD write above was skipped because the column already held
            // that value.
            this.holder.Data.RG = true;
            if (this.R != null)
            {
                this.R();
            }
        }

        /// <summary>
        /// Builds the key used in the PB list from two columns of the main row, joined by one
        /// separator. When coupled, a third column replaces the second and the two parts are put in
        /// CompareTo order with a different separator. For example, values "B" and "A" give "A",
        /// separator, "B" whichever column holds which.
        /// </summary>
        public string LB
        {
            get
            {
                DataTable table = this.MD(HDD.B(437));
                string first = table.Rows[this.rowIndex][HDD.B(17108)].ToString();
                string second = table.Rows[this.rowIndex][HDD.B(17127)].ToString();
                string key = first + HDD.B(371) + second;
                if (this.FC)
                {
                    second = table.Rows[this.rowIndex][HDD.B(7138)].ToString();
                    if (second.CompareTo(first) < 0)
                    {
                        key = second + HDD.B(8834) + first;
                    }
                    else
                    {
                        key = first + HDD.B(8834) + second;
                    }
                }
                return key;
            }
        }

        /// <summary>
        /// Appends a row whose double and int columns are zeroed, whose id column holds the main
        /// table's owner id and whose index column holds the row count before the add, and returns
        /// that index. A table with three rows gets a new row with index 3.
        /// </summary>
        public int LC(string tableName)
        {
            DataTable table = this.MD(tableName);
            // Events are muted while the row is built and added. Afterwards updating is set to
            // false, not restored to its earlier value.
            this.updating = true;
            DataRow row = table.NewRow();
            int count = table.Rows.Count;
            int ownerId = Convert.ToInt32(this.MD(HDD.B(437)).Rows[this.rowIndex][HDD.B(454)]);
            foreach (DataColumn column in table.Columns)
            {
                // Columns are matched by the full name of their DataType against two fixed
                // strings. Columns of other types keep their DataColumn default.
                if (column.DataType.ToString().Equals(HDD.B(10933)))
                {
                    row[column.ColumnName] = 0.0;
                }
                if (column.DataType.ToString().Equals(HDD.B(10960)))
                {
                    row[column.ColumnName] = 0;
                }
            }
            row[HDD.B(454)] = ownerId;
            row[HDD.B(19393)] = count;
            table.Rows.Add(row);
            this.updating = false;
            return count;
        }

        public void NB()
        {
        }

        public void OB(string value)
        {
        }

        /// <summary>
        /// Returns the text after the separator for the first PB entry whose key part equals key,
        /// or an empty string when no entry matches. Entries have the same separator requirement as
        /// in JB.
        /// </summary>
        public string PB(string key)
        {
            foreach (string entry in XCD.PB)
            {
                string entryKey = entry.Substring(0, entry.IndexOf(HDD.B(1149082)));
                if (entryKey.Equals(key))
                {
                    return entry.Substring(entry.IndexOf(HDD.B(1149082)) + 1);
                }
            }
            return "";
        }

        /// <summary>
        /// Opens a SQLite driver for path and name, calls OJU.B on it, loads the first user in
        /// NJU.B's list into this instance through RC, and then calls MJU.B. An empty user list
        /// makes users[0] throw ArgumentOutOfRangeException.
        /// </summary>
        public void QC(string path, string name)
        {
            SQLiteDbDriver driver = PJU.B(path, name);
            OJU.B(driver);
            List<UserId> users = NJU.B(driver, null);
            this.RC(driver, users[0]);
            MJU.B(driver);
        }

        internal DataSet QB
        {
            get
            {
                return this.holder.Data.JG;
            }
        }

        /// <summary>
        /// Builds and stores a set from LYO.B(), with one default row per table, only when none is
        /// stored yet. Later calls keep the first set.
        /// </summary>
        public void RB()
        {
            if (this.QB == null)
            {
                this.SB(LYO.B(), this.DB, true);
            }
        }

        /// <summary>
        /// Linear search of the driver's users by SIN. Nothing is loaded when no user matches.
        /// </summary>
        public void RC(SQLiteDbDriver driver, int sin)
        {
            UserId user = null;
            foreach (UserId candidate in NJU.B(driver, null))
            {
                if (candidate.SIN == sin)
                {
                    user = candidate;
                    break;
                }
            }
            if (user != null)
            {
                this.RC(driver, user);
            }
        }

        /// <summary>
        /// Loads one user's data through a TaxEngineManager. When a column of the main table
        /// differs from a fixed value, only this record is copied in by CVB. When it equals that
        /// value, the partner's SIN is read from another column and looked up. If the partner is
        /// found, both managers are prepared, the partner is loaded into a new instance from
        /// XCD.SB(false), and both instances are flagged coupled. If not, only this record loads
        /// and the coupled flag is cleared.
        /// </summary>
        public void RC(SQLiteDbDriver driver, UserId user)
        {
            int userIndex = VJU.B(driver, user);
            TaxEngineManager manager = UJU.B(userIndex);
            SJU.B(manager, userIndex);
            RJU.B(manager, HDD.B(1655));
            string linkState = XJU.B(manager, HDD.B(437), HDD.B(63785));
            if (!linkState.Equals(HDD.B(476)))
            {
                new CVB(this).B(manager);
            }
            else
            {
                int linkedSin = Convert.ToInt32(WJU.B(manager, HDD.B(437), HDD.B(63810)));
                UserId linkedUser = null;
                foreach (UserId candidate in NJU.B(driver, null))
                {
                    if (candidate.SIN == linkedSin)
                    {
                        linkedUser = candidate;
                        break;
                    }
                }
                if (linkedUser != null)
                {
                    int linkedIndex = VJU.B(driver, linkedUser);
                    TaxEngineManager linkedManager = UJU.B(linkedIndex);
                    TJU.B(manager, true);
                    TJU.B(linkedManager, true);
                    SJU.B(linkedManager, linkedIndex);
                    RJU.B(linkedManager, HDD.B(1655));
                    new CVB(this).B(manager);
                    ZJC linked = XCD.SB(false);
                    new CVB(linked).B(linkedManager);
                    linked.FC = true;
                    this.FC = true;
                    // The partner's manager is passed to QJU.B and the reference dropped before
                    // this record's manager gets the same treatment below.
                    QJU.B(linkedManager);
                    linkedManager = null;
                }
                else
                {
                    new CVB(this).B(manager);
                    this.FC = false;
                }
            }
            QJU.B(manager);
            manager = null;
            // Forces a collection after both managers have been released.
            System.GC.Collect();
        }

        /// <summary>
        /// Text form of a cell at a row index. Excluded tables and any exception give an empty
        /// string.
        /// </summary>
        public string RE(string tableName, string columnName, int index)
        {
            try
            {
                if (this.IsExcluded(tableName))
                {
                    return "";
                }
                return this.GetValue(this.holder, tableName, columnName, index).ToString();
            }
            catch (Exception)
            {
                return "";
            }
        }

        /// <summary>
        /// There is no try block here. The private GetValue overloads catch their own failures and
        /// return an empty string or a fallback value instead of throwing.
        /// </summary>
        public string RE(string tableName, string columnName)
        {
            if (this.IsExcluded(tableName))
            {
                return "";
            }
            return this.GetValue(this.holder, tableName, columnName).ToString();
        }

        /// <summary>
        /// Forwards the read to the instance that XCD.ZB returns for ownerId.
        /// </summary>
        public int SE(int ownerId, string tableName, string columnName)
        {
            ZJC other = XCD.ZB(ownerId);
            return other.SE(tableName, columnName);
        }

        /// <summary>
        /// Integer read of a single-row cell. Excluded tables give 0, and so does any conversion
        /// failure. For example, an empty string makes Convert.ToInt32 throw FormatException, which
        /// is caught and returned as 0.
        /// </summary>
        public int SE(string tableName, string columnName)
        {
            try
            {
                if (this.IsExcluded(tableName))
                {
                    return 0;
                }
                return Convert.ToInt32(this.GetValue(this.holder, tableName, columnName));
            }
            catch (Exception)
            {
                return 0;
            }
        }

        /// <summary>
        /// With createRows set, appends one default row to each table (numeric columns zeroed, id
        /// column set to ownerId), attaches handlers and stores the set. Otherwise it reads the XML
        /// held in KG into the set, fills defaults, raises P for each table, attaches handlers and
        /// stores the set as JG.
        /// </summary>
        internal void SB(DataSet dataSet, int ownerId, bool createRows)
        {
            if (createRows)
            {
                foreach (DataTable table in dataSet.Tables)
                {
                    DataRow row = table.NewRow();
                    foreach (DataColumn column in table.Columns)
                    {
                        if (column.DataType.ToString().Equals(HDD.B(10933)))
                        {
                            row[column.ColumnName] = 0.0;
                        }
                        else if (column.DataType.ToString().Equals(HDD.B(10960)))
                        {
                            row[column.ColumnName] = 0;
                        }
                    }
                    row[HDD.B(454)] = ownerId;
                    table.Rows.Add(row);
                    if (this.HasIndexColumn(table))
                    {
                        // Removing a handler before adding it means repeated calls leave exactly
                        // one subscription per table instead of stacking duplicates.
                        table.ColumnChanged -= new DataColumnChangeEventHandler(this.OnIndexedColumnChanged);
                        table.ColumnChanged += new DataColumnChangeEventHandler(this.OnIndexedColumnChanged);
                        table.RowDeleted -= new DataRowChangeEventHandler(this.OnRowDeleted);
                        table.RowDeleted += new DataRowChangeEventHandler(this.OnRowDeleted);
                    }
                    else
                    {
                        table.ColumnChanged -= new DataColumnChangeEventHandler(this.OnColumnChanged);
                        table.ColumnChanged += new DataColumnChangeEventHandler(this.OnColumnChanged);
                    }
                }
                this.holder.Data.JG = dataSet;
            }
            else
            {
                // The read path requires a non-empty KG stream and throws ApplicationException
                // without one.
                if ((this.holder.Data.KG == null) || (this.holder.Data.KG.Length == 0L))
                {
                    throw new ApplicationException(HDD.B(1149098));
                }
                XmlReaderSettings settings = new XmlReaderSettings();
                // With DTD processing set to Prohibit the reader throws on any document type
                // declaration, and with no resolver it fetches nothing outside the stream.
                settings.DtdProcessing = DtdProcessing.Prohibit;
                settings.XmlResolver = null;
                using (XmlReader reader = XmlReader.Create(this.holder.Data.KG, settings))
                {
                    // IgnoreSchema reads data into the tables the set already defines and discards
                    // anything that does not match that schema.
                    dataSet.ReadXml(reader, XmlReadMode.IgnoreSchema);
                }
                // KG is cleared after reading, so a second call with createRows false throws the
                // ApplicationException above.
                this.holder.Data.KG = null;
                foreach (DataTable table in dataSet.Tables)
                {
                    // A table with no rows from the XML gets one default row, marked accepted so
                    // it is not left as a pending Added change.
                    if (table.Rows.Count == 0)
                    {
                        DataRow newRow = table.NewRow();
                        foreach (DataColumn column in table.Columns)
                        {
                            if (column.DataType.ToString().Equals(HDD.B(10933)))
                            {
                                newRow[column.ColumnName] = 0.0;
                            }
                            if (column.DataType.ToString().Equals(HDD.B(10960)))
                            {
                                newRow[column.ColumnName] = 0;
                            }
                        }
                        newRow[HDD.B(454)] = ownerId;
                        table.Rows.Add(newRow);
                        table.AcceptChanges();
                    }
                    else
                    {
                        foreach (DataRow row in table.Rows)
                        {
                            foreach (DataColumn column in table.Columns)
                            {
                                if (column.DataType.ToString().Equals(HDD.B(10933)))
                                {
                                    try
                                    {
                                        if (row.IsNull(column.ColumnName))
                                        {
                                            row[column.ColumnName] = 0.0;
                                        }
                                        // A column already matched as double skips the int test
                                        // through continue. Any InvalidCastException raised while
                                        // a cell is checked or set is answered by writing the zero
                                        // again.
                                        continue;
                                    }
                                    catch (InvalidCastException)
                                    {
                                        row[column.ColumnName] = 0.0;
                                        continue;
                                    }
                                }
                                if (column.DataType.ToString().Equals(HDD.B(10960)))
                                {
                                    try
                                    {
                                        if (row.IsNull(column.ColumnName))
                                        {
                                            row[column.ColumnName] = 0;
                                        }
                                    }
                                    catch (InvalidCastException)
                                    {
                                        row[column.ColumnName] = 0;
                                    }
                                }
                            }
                        }
                    }
                    // P is raised for each table only after its defaults have been filled.
                    this.OnTableLoaded(table.TableName);
                }
                // Handlers are attached in a separate pass after every table is filled, so on a
                // set that had none, the default writes above do not reach this instance's
                // handlers.
                foreach (DataTable table in dataSet.Tables)
                {
                    if (this.HasIndexColumn(table))
                    {
                        table.ColumnChanged -= new DataColumnChangeEventHandler(this.OnIndexedColumnChanged);
                        table.ColumnChanged += new DataColumnChangeEventHandler(this.OnIndexedColumnChanged);
                    }
                    else
                    {
                        table.ColumnChanged -= new DataColumnChangeEventHandler(this.OnColumnChanged);
                        table.ColumnChanged += new DataColumnChangeEventHandler(this.OnColumnChanged);
                    }
                }
                this.holder.Data.JG = dataSet;
            }
        }

        /// <summary>
        /// The index column decides which handler a table gets and whether reads and writes with a
        /// row index look rows up by that column.
        /// </summary>
        private bool HasIndexColumn(DataTable table)
        {
            return table.Columns.Contains(HDD.B(19393));
        }

        /// <summary>
        /// Adds one default row to every table in KD, whether or not it already has rows, and
        /// attaches handlers. Unlike SB, it leaves the id column unset.
        /// </summary>
        private void InitializeTables()
        {
            foreach (DataTable table in this.KD)
            {
                DataRow row = table.NewRow();
                foreach (DataColumn column in table.Columns)
                {
                    if (column.DataType.ToString().Equals(HDD.B(10933)))
                    {
                        row[column.ColumnName] = 0.0;
                    }
                    else if (column.DataType.ToString().Equals(HDD.B(10960)))
                    {
                        row[column.ColumnName] = 0;
                    }
                }
                table.Rows.Add(row);
                if (this.HasIndexColumn(table))
                {
                    table.ColumnChanged -= new DataColumnChangeEventHandler(this.OnIndexedColumnChanged);
                    table.ColumnChanged += new DataColumnChangeEventHandler(this.OnIndexedColumnChanged);
                }
                else
                {
                    table.ColumnChanged -= new DataColumnChangeEventHandler(this.OnColumnChanged);
                    table.ColumnChanged += new DataColumnChangeEventHandler(this.OnColumnChanged);
                }
            }
        }

        /// <summary>
        /// Marks this instance coupled, builds a new coupled instance with its own tables and
        /// engine, passes it to XCD.UB, and returns the new instance's EB as read after that call.
        /// </summary>
        public int VB()
        {
            this.holder.Data.QG = true;
            ZJC linked = new ZJC(true);
            XCD.UB(linked);
            return linked.EB;
        }

        public bool WB(string name)
        {
            return this.holder.Data.VG(name);
        }

        /// <summary>
        /// Adds a table name once, ignoring duplicates. From then on the getters that check
        /// exclusion return a typed zero or an empty string for that table.
        /// </summary>
        public void WE(string tableName)
        {
            if (this.excludedTables == null)
            {
                this.excludedTables = new StringCollection();
            }
            if (!this.excludedTables.Contains(tableName))
            {
                this.excludedTables.Add(tableName);
            }
        }

        /// <summary>
        /// True when one column equals a fixed value. Otherwise it is true only when a status
        /// column of the main table equals one of two other fixed values.
        /// </summary>
        public bool XB
        {
            get
            {
                if (this.RE(HDD.B(1804), HDD.B(461)).Equals(HDD.B(476)))
                {
                    return true;
                }
                string status = this.RE(HDD.B(437), HDD.B(63743));
                if (!status.Equals(HDD.B(483)))
                {
                    return status.Equals(HDD.B(486));
                }
                return true;
            }
        }

        public void XE()
        {
            this.excludedTables = null;
        }

        /// <summary>
        /// True only when the value has exactly eight characters and its first four equal C. A
        /// seven-character value gives false without any comparison.
        /// </summary>
        public bool YB
        {
            get
            {
                string value = this.TE(HDD.B(437), HDD.B(14129)).ToString();
                if (value.Length == 8)
                {
                    return value.Substring(0, 4).Equals(C);
                }
                return false;
            }
        }

        private bool IsExcluded(string tableName)
        {
            return ((this.excludedTables != null) && this.excludedTables.Contains(tableName));
        }

        /// <summary>
        /// Same test as YB, applied to the partner found through GC.
        /// </summary>
        public bool ZB
        {
            get
            {
                string value = this.TE(this.GC, HDD.B(437), HDD.B(14129)).ToString();
                if (value.Length == 8)
                {
                    return value.Substring(0, 4).Equals(C);
                }
                return false;
            }
        }

        /// <summary>
        /// Only the length is checked. BC also needs the eight characters to be digits.
        /// </summary>
        public bool AC
        {
            get
            {
                return (this.TE(HDD.B(437), HDD.B(3619)).ToString().Length == 8);
            }
        }

        /// <summary>
        /// Parses four year digits, two month digits and two day digits, and returns the day before
        /// that date. Day 15 becomes day 14. Day 1 of month 3 becomes the last day of month 2 in
        /// the same year, as given by DaysInMonth. Day 1 of month 1 is returned unchanged. A value
        /// that is too short throws from Substring, so check AC first.
        /// </summary>
        public DateTime BC
        {
            get
            {
                string value = this.TE(HDD.B(437), HDD.B(3619)).ToString();
                int year = Convert.ToInt32(value.Substring(0, 4));
                int month = Convert.ToInt32(value.Substring(4, 2));
                int day = Convert.ToInt32(value.Substring(6, 2));
                if (day > 1)
                {
                    day--;
                }
                else if (month > 1)
                {
                    month--;
                    day = DateTime.DaysInMonth(year, month);
                }
                else
                {
                    month = 1;
                    day = 1;
                }
                return new DateTime(year, month, day);
            }
        }

        public bool CC
        {
            get
            {
                return (this.TE(this.GC, HDD.B(437), HDD.B(3619)).ToString().Length == 8);
            }
        }

        /// <summary>
        /// Returns the 1-based position of the first row whose F and G equal first and second,
        /// counting only rows where neither YB() nor WB() is true, or 0 when none matches. For
        /// example, rows [skipped, X, Y] with Y matching give 2.
        /// </summary>
        public int DC(string first, string second)
        {
            int position = 1;
            foreach (DataRow row in HED.B(this.JD).Rows)
            {
                TaxDataRep.KQC item = row as TaxDataRep.KQC;
                if (row != null)
                {
                    if (item.YB() || item.WB())
                    {
                        continue;
                    }
                    if (first.Equals(item.F) && second.Equals(item.G))
                    {
                        return position;
                    }
                    position++;
                }
            }
            return 0;
        }

        /// <summary>
        /// EB of the partner instance, or -1 when XCD.AC finds none for the stored id.
        /// </summary>
        public int GC
        {
            get
            {
                int linkedId = this.SE(HDD.B(437), HDD.B(63810));
                ZJC linked = XCD.AC(linkedId);
                if (linked != null)
                {
                    return linked.EB;
                }
                return -1;
            }
        }

        /// <summary>
        /// The partner instance itself, which may be null.
        /// </summary>
        public ZJC HC
        {
            get
            {
                int linkedId = this.SE(HDD.B(437), HDD.B(63810));
                return XCD.AC(linkedId);
            }
        }

        /// <summary>
        /// True when the text value equals either of two fixed strings or the column name itself.
        /// Any other value, or an exception, gives false.
        /// </summary>
        public bool EC(string tableName, string columnName)
        {
            try
            {
                string value = this.RE(tableName, columnName);
                if (value.Equals(HDD.B(489)))
                {
                    return true;
                }
                if (value.Equals(HDD.B(476)))
                {
                    return true;
                }
                if (value.Equals(columnName))
                {
                    return true;
                }
            }
            catch (Exception)
            {
            }
            return false;
        }

        /// <summary>
        /// The flag lives on holder.Data. The getter returns false and the setter does nothing when
        /// there is no holder.
        /// </summary>
        public bool FC
        {
            get
            {
                return ((this.holder != null) && this.holder.Data.QG);
            }
            set
            {
                if (this.holder != null)
                {
                    this.holder.Data.QG = value;
                }
            }
        }

        /// <summary>
        /// Normalizes the main table's stored value through NC. An empty value falls back to
        /// provinceCode without normalizing it.
        /// </summary>
        public string MC
        {
            get
            {
                string value = this.RE(HDD.B(437), HDD.B(63667));
                if (value.Length == 0)
                {
                    return this.provinceCode;
                }
                return this.NC(value);
            }
            set
            {
                this.provinceCode = value;
            }
        }

        /// <summary>
        /// Maps free text to one of a fixed set of codes. An exact match of the upper-cased text
        /// returns it directly. Otherwise prefix tests run in a fixed order and the first hit wins,
        /// with several prefixes leading to the same code. Text that matches nothing gets a default
        /// code.
        /// </summary>
        public string NC(string value)
        {
            string[] codes = new string[] {
                                    HDD.B(409), HDD.B(414), HDD.B(399), HDD.B(389), HDD.B(374), HDD.B(379), HDD.B(424), HDD.B(419), HDD.B(115), HDD.B(384), HDD.B(394), HDD.B(404), HDD.B(429), HDD.B(5767)
                                 };
            // ToUpper with no arguments uses the current culture's casing rules.
            string upper = value.ToUpper();
            foreach (string code in codes)
            {
                if (upper.Equals(code))
                {
                    return upper;
                }
            }
            if (upper.StartsWith(HDD.B(115)))
            {
                return HDD.B(115);
            }
            if (upper.StartsWith(HDD.B(1149149)))
            {
                return HDD.B(409);
            }
            if (upper.StartsWith(HDD.B(1149158)))
            {
                return HDD.B(414);
            }
            if (upper.StartsWith(HDD.B(1149169)))
            {
                return HDD.B(399);
            }
            if (upper.StartsWith(HDD.B(1149180)) || upper.StartsWith(HDD.B(1149189)))
            {
                return HDD.B(389);
            }
            if (upper.StartsWith(HDD.B(1149200)) || upper.StartsWith(HDD.B(1149209)))
            {
                return HDD.B(374);
            }
            if (upper.StartsWith(HDD.B(1149220)))
            {
                return HDD.B(379);
            }
            if (upper.StartsWith(HDD.B(1149229)))
            {
                return HDD.B(424);
            }
            if (upper.StartsWith(HDD.B(1149240)))
            {
                return HDD.B(419);
            }
            if (upper.StartsWith(HDD.B(1149249)))
            {
                return HDD.B(384);
            }
            if (upper.StartsWith(HDD.B(1149260)))
            {
                return HDD.B(394);
            }
            if (upper.StartsWith(HDD.B(1149265)))
            {
                return HDD.B(404);
            }
            if (upper.StartsWith(HDD.B(1149272)))
            {
                return HDD.B(429);
            }
            if (upper.StartsWith(HDD.B(1149279)))
            {
                return HDD.B(374);
            }
            // This test looks for the fragment anywhere in the text, not only at the start, and
            // runs only after every earlier prefix test has failed.
            if (upper.IndexOf(HDD.B(1149249)) != -1)
            {
                return HDD.B(384);
            }
            if (upper.StartsWith(HDD.B(1149290)))
            {
                return HDD.B(379);
            }
            if (upper.StartsWith(HDD.B(1149307)))
            {
                return HDD.B(389);
            }
            if (upper.StartsWith(HDD.B(1149322)))
            {
                return HDD.B(414);
            }
            if (upper.StartsWith(HDD.B(1149333)))
            {
                return HDD.B(424);
            }
            return HDD.B(8849);
        }

        /// <summary>
        /// Reads or writes a string in the data set's ExtendedProperties under a fixed key,
        /// returning an empty string when the key is absent. The getter's cast throws if a
        /// non-string was stored under that key.
        /// </summary>
        public string PC
        {
            get
            {
                if (this.holder.Data.ExtendedProperties.ContainsKey(HDD.B(1149344)))
                {
                    return (string)this.holder.Data.ExtendedProperties[HDD.B(1149344)];
                }
                return "";
            }
            set
            {
                if (this.holder.Data.ExtendedProperties.ContainsKey(HDD.B(1149344)))
                {
                    this.holder.Data.ExtendedProperties[HDD.B(1149344)] = value;
                }
                else
                {
                    this.holder.Data.ExtendedProperties.Add(HDD.B(1149344), value);
                }
            }
        }

        /// <summary>
        /// Builds an engine only when none exists, setting CB before calling GB as elsewhere.
        /// </summary>
        internal void SC()
        {
            if (this.holder.Engine == null)
            {
                this.holder.Engine = new ZZB(this);
                this.holder.Engine.CB = this.J;
                this.holder.Engine.GB(this);
            }
        }

        /// <summary>
        /// Rebuilds the engine around the existing YR. W and FB(J) are called on the YR first, a
        /// new engine takes over the same YR and replaces the old one, and JB runs when a YR is
        /// present. Nothing happens when there is no engine.
        /// </summary>
        public void TC()
        {
            if (this.holder.Engine != null)
            {
                if (this.holder.Engine.DB != null)
                {
                    this.holder.Engine.DB.W();
                    this.holder.Engine.DB.FB(this.J);
                }
                ZZB engine = new ZZB(this);
                engine.CB = this.J;
                engine.GB(this);
                engine.DB = this.holder.Engine.DB;
                this.holder.Engine = engine;
                if (this.holder.Engine.DB != null)
                {
                    this.holder.Engine.JB();
                }
            }
        }

        /// <summary>
        /// Makes sure an engine exists and gives it taxData. Z is called on an older, different YR
        /// before it is replaced, while a null taxData keeps the current one. Then W and JB run,
        /// and an exception is thrown if JB returns false.
        /// </summary>
        public void UC(YR taxData)
        {
            if (this.holder.Engine == null)
            {
                this.holder.Engine = new ZZB(this);
                this.holder.Engine.CB = this.J;
                this.holder.Engine.GB(this);
            }
            if (this.holder.Engine.DB == null)
            {
                this.holder.Engine.DB = taxData;
            }
            else if (taxData != null)
            {
                if (this.holder.Engine.DB != taxData)
                {
                    this.holder.Engine.DB.Z();
                    this.holder.Engine.DB = taxData;
                }
            }
            if (this.holder.Engine.DB != null)
            {
                this.holder.Engine.DB.W();
                if (!this.holder.Engine.JB())
                {
                    throw new Exception(HDD.B(1149361));
                }
            }
        }

        /// <summary>
        /// Runs a throwaway engine over taxData without touching holder.Engine. Every exception is
        /// swallowed and JB's result is discarded.
        /// </summary>
        public void VC(YR taxData)
        {
            try
            {
                ZZB engine = new ZZB(this);
                engine.CB = this.J;
                engine.GB(this);
                engine.DB = taxData;
                engine.JB();
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Calls Z on the YR and drops the engine. SC, UC and the DB setter build a new engine when
        /// one is needed again.
        /// </summary>
        public void WC()
        {
            if ((this.holder != null) && (this.holder.Engine != null))
            {
                if (this.holder.Engine.DB != null)
                {
                    this.holder.Engine.DB.Z();
                }
                this.holder.Engine = null;
            }
        }

        /// <summary>
        /// Fills the tables of an already loaded collection the way SB's read path does: empty
        /// tables get a default row, and null double or int cells become zero. Then P is raised for
        /// each table and handlers are attached in a second pass. A null collection is ignored.
        /// </summary>
        private void PrepareTables(DataTableCollection tables)
        {
            if (tables == null)
            {
                return;
            }
            foreach (DataTable table in tables)
            {
                if (table.Rows.Count == 0)
                {
                    DataRow newRow = table.NewRow();
                    // The main table must already have a row, since the owner id for the default
                    // row is read from its first row.
                    int ownerId = Convert.ToInt32(this.MD(HDD.B(437)).Rows[this.rowIndex][HDD.B(454)]);
                    foreach (DataColumn column in table.Columns)
                    {
                        if (column.DataType.ToString().Equals(HDD.B(10933)))
                        {
                            newRow[column.ColumnName] = 0.0;
                        }
                        if (column.DataType.ToString().Equals(HDD.B(10960)))
                        {
                            newRow[column.ColumnName] = 0;
                        }
                    }
                    newRow[HDD.B(454)] = ownerId;
                    table.Rows.Add(newRow);
                    table.AcceptChanges();
                }
                else
                {
                    foreach (DataRow row in table.Rows)
                    {
                        foreach (DataColumn column in table.Columns)
                        {
                            // Only null cells are replaced. Cells that already hold values keep
                            // them.
                            if (row.IsNull(column.Ordinal))
                            {
                                if (column.DataType.ToString().Equals(HDD.B(10933)))
                                {
                                    row[column.ColumnName] = 0.0;
                                }
                                else if (column.DataType.ToString().Equals(HDD.B(10960)))
                                {
                                    row[column.ColumnName] = 0;
                                }
                            }
                        }
                    }
                }
                this.OnTableLoaded(table.TableName);
            }
            foreach (DataTable table in tables)
            {
                if (this.HasIndexColumn(table))
                {
                    table.ColumnChanged -= new DataColumnChangeEventHandler(this.OnIndexedColumnChanged);
                    table.ColumnChanged += new DataColumnChangeEventHandler(this.OnIndexedColumnChanged);
                }
                else
                {
                    table.ColumnChanged -= new DataColumnChangeEventHandler(this.OnColumnChanged);
                    table.ColumnChanged += new DataColumnChangeEventHandler(this.OnColumnChanged);
                }
            }
        }

        /// <summary>
        /// Writes ownerId into the id column of every row in both collections with updating raised,
        /// so no events fire, and then restores the earlier flag so that an enclosing update
        /// bracket stays open.
        /// </summary>
        private void ApplyOwnerId(int ownerId)
        {
            bool previous = this.updating;
            this.updating = true;
            foreach (DataTable table in this.KD)
            {
                foreach (DataRow row in table.Rows)
                {
                    row[HDD.B(454)] = ownerId;
                }
            }
            if (this.LD != null)
            {
                foreach (DataTable table in this.LD)
                {
                    foreach (DataRow row in table.Rows)
                    {
                        row[HDD.B(454)] = ownerId;
                    }
                }
            }
            this.updating = previous;
        }

        /// <summary>
        /// Only a coupled instance passes its partner's id to XCD.BC. Otherwise the call does
        /// nothing.
        /// </summary>
        public void GD()
        {
            if (!this.holder.Data.QG)
            {
                return;
            }
            int linkedId = this.SE(HDD.B(437), HDD.B(63810));
            XCD.BC(linkedId);
        }

        public bool ID
        {
            get
            {
                return this.eventsSuspended;
            }
            set
            {
                this.eventsSuspended = value;
            }
        }

        public TaxDataRep JD
        {
            get
            {
                return this.holder.Data;
            }
        }

        public DataTableCollection KD
        {
            // The main table collection that InitializeTables, ApplyOwnerId and SetValue walk.
            // LD's collection may be null, which those callers check.
            get
            {
                return this.holder.Data.SG();
            }
        }

        public DataTableCollection LD
        {
            get
            {
                return this.holder.Data.TG();
            }
        }

        /// <summary>
        /// Returns null when the holder is gone. Otherwise it returns the data set's lookup by
        /// name.
        /// </summary>
        public DataTable MD(string tableName)
        {
            if (this.holder == null)
            {
                return null;
            }
            return this.holder.GetTable(tableName);
        }

        /// <summary>
        /// Handles changes in tables without an index column. When muted without notification, it
        /// only records a change to the watched table during an update. When muted with
        /// notification, it raises O alone. When not muted, it raises O, flags the data as modified
        /// and raises N. The index passed in the event args is always -1.
        /// </summary>
        private void OnColumnChanged(object sender, DataColumnChangeEventArgs e)
        {
            if ((this.updating || this.eventsSuspended) && !this.notifyWhileUpdating)
            {
                if (this.updating && !string.IsNullOrEmpty(this.watchedTable) && this.watchedTable.Equals(e.Row.Table.TableName))
                {
                    this.watchedTableChanged = true;
                }
                return;
            }
            UJC args = new UJC(e.Row.Table.TableName, e.Column.ColumnName, -1, e.Row[e.Column.ColumnName]);
            this.RaiseValueChanged(args);
            if (this.updating || this.eventsSuspended)
            {
                return;
            }
            this.holder.Data.RG = true;
            this.RaiseDataChanged(args);
        }

        /// <summary>
        /// Same muting rules as OnColumnChanged, without watched-table tracking. Rows whose index
        /// or id column is still null, such as a new row being filled one column at a time, are
        /// skipped. The row's index is passed in the event args.
        /// </summary>
        private void OnIndexedColumnChanged(object sender, DataColumnChangeEventArgs e)
        {
            if ((this.updating || this.eventsSuspended) && !this.notifyWhileUpdating)
            {
                return;
            }
            if (e.Row.IsNull(HDD.B(19393)) || e.Row.IsNull(HDD.B(454)))
            {
                return;
            }
            UJC args = new UJC(e.Row.Table.TableName, e.Column.ColumnName, Convert.ToInt32(e.Row[HDD.B(19393)]), e.Row[e.Column.ColumnName]);
            this.RaiseValueChanged(args);
            if (this.updating || this.eventsSuspended)
            {
                return;
            }
            this.holder.Data.RG = true;
            this.RaiseDataChanged(args);
        }

        private void OnRowDeleted(object sender, DataRowChangeEventArgs e)
        {
        }

        /// <summary>
        /// Setting this to false calls XCD.JB(this) every time, even when the flag was already
        /// false.
        /// </summary>
        public bool QD
        {
            get
            {
                return this.updating;
            }
            set
            {
                this.updating = value;
                if (!this.updating)
                {
                    XCD.JB(this);
                }
            }
        }

        public void RD()
        {
            this.RD(false);
        }

        /// <summary>
        /// Starts an update bracket. The notify argument decides whether O still fires for changes
        /// made during the update.
        /// </summary>
        public void RD(bool notify)
        {
            this.notifyWhileUpdating = notify;
            this.QD = true;
        }

        /// <summary>
        /// Ends the bracket but leaves notifyWhileUpdating true, so an update later started by
        /// setting QD directly, rather than through RD, still lets O events through.
        /// </summary>
        public void SD()
        {
            this.notifyWhileUpdating = true;
            this.QD = false;
        }

        /// <summary>
        /// Does nothing if an update is already running. Otherwise it starts one with O muted and
        /// watches tableName.
        /// </summary>
        public void RD(string tableName)
        {
            if (this.QD)
            {
                return;
            }
            this.notifyWhileUpdating = false;
            this.QD = true;
            this.watchedTableChanged = false;
            this.watchedTable = tableName;
        }

        /// <summary>
        /// Ends the bracket only when a table is being watched. Q is raised once, and only when the
        /// watched table changed and tableName names it. For example, RD("T"), two writes to T and
        /// then SD("T") give a single Q. SD("U") ends the update without raising Q.
        /// </summary>
        public void SD(string tableName)
        {
            if (string.IsNullOrEmpty(this.watchedTable))
            {
                return;
            }
            this.notifyWhileUpdating = true;
            this.QD = false;
            if (this.watchedTableChanged && tableName.Equals(this.watchedTable))
            {
                this.WD(tableName);
            }
            this.watchedTableChanged = false;
            this.watchedTable = "";
        }

        public bool TD
        {
            get
            {
                return this.notifyWhileUpdating;
            }
            set
            {
                this.notifyWhileUpdating = value;
            }
        }

        /// <summary>
        /// Opens an update with notification on this instance and, when coupled, on its partner.
        /// Because updating is set before the partner is called, the partner's call back into this
        /// instance returns at the first check, which stops the recursion.
        /// </summary>
        public void UD()
        {
            if (this.updating)
            {
                return;
            }
            this.notifyWhileUpdating = true;
            this.updating = true;
            if (this.FC && (this.GC != -1))
            {
                ZJC linked = XCD.ZB(this.GC);
                linked.UD();
            }
        }

        /// <summary>
        /// Mirror of UD. XCD.HB runs while the flags are still set, and the flags are cleared
        /// before the partner is called, so the partner's call back returns at once. It sets the
        /// field directly, so XCD.JB from QD's setter is not called.
        /// </summary>
        public void VD()
        {
            if (!this.updating)
            {
                return;
            }
            XCD.HB(this);
            this.notifyWhileUpdating = false;
            this.updating = false;
            if (this.FC && (this.GC != -1))
            {
                ZJC linked = XCD.ZB(this.GC);
                linked.VD();
            }
        }

        public void WD(string tableName)
        {
            if (this.Q != null)
            {
                this.Q(this, tableName);
            }
        }

        public void WD(string tableName, string columnName, int index, string value)
        {
            this.RaiseDataChanged(new UJC(tableName, columnName, index, value));
        }

        /// <summary>
        /// Calls Z on the engine's YR but keeps the engine in place.
        /// </summary>
        public void XC()
        {
            if (this.holder != null)
            {
                if ((this.holder.Engine != null) && (this.holder.Engine.DB != null))
                {
                    this.holder.Engine.DB.Z();
                }
            }
        }

        /// <summary>
        /// Raises Q for each table name in the engine's AB. Then it gathers FN() from each
        /// calculator in BB and raises Q for those names with updating set, so writes made by Q
        /// handlers in that second batch fire no change events.
        /// </summary>
        public void XD()
        {
            if (this.holder.Engine != null)
            {
                foreach (string tableName in this.holder.Engine.AB)
                {
                    this.WD(tableName);
                }
                if (this.holder.Engine.BB != null)
                {
                    StringCollection tableNames = new StringCollection();
                    this.updating = true;
                    foreach (RR calculator in this.holder.Engine.BB)
                    {
                        tableNames.Add(calculator.FN());
                    }
                    foreach (string tableName in tableNames)
                    {
                        this.WD(tableName);
                    }
                    this.updating = false;
                }
            }
        }

        /// <summary>
        /// Drops the current engine, calling Z on its YR first, and then lets UC build a fresh
        /// engine around taxData.
        /// </summary>
        public void YC(YR taxData)
        {
            this.NB();
            if (this.holder.Engine != null)
            {
                if (this.holder.Engine.DB != null)
                {
                    this.holder.Engine.DB.Z();
                }
                this.holder.Engine = null;
            }
            this.UC(taxData);
        }

        /// <summary>
        /// Linear search of knownPairs for a row whose two values equal first and second exactly.
        /// </summary>
        public bool YD(string first, string second)
        {
            int index = 0;
            while (index < knownPairs.GetLength(0))
            {
                if (knownPairs[index, 0].Equals(first) && knownPairs[index, 1].Equals(second))
                {
                    return true;
                }
                index++;
            }
            return false;
        }

        /// <summary>
        /// Reruns the existing YR on the current engine. It throws when there is no engine or YR,
        /// and when JB returns false.
        /// </summary>
        public void ZC()
        {
            this.NB();
            if ((this.holder.Engine == null) || (this.holder.Engine.DB == null))
            {
                throw new Exception(HDD.B(1149384));
            }
            this.holder.Engine.DB.W();
            if (!this.holder.Engine.JB())
            {
                throw new Exception(HDD.B(1149361));
            }
        }

        /// <summary>
        /// Writes to the single-row position, since SetValue treats index 0 as rowIndex.
        /// </summary>
        public void ZD(string tableName, string columnName, object value)
        {
            this.SetValue(this.holder, tableName, columnName, 0, value);
        }

        public void ZD(string tableName, string columnName, int index, object value)
        {
            this.SetValue(this.holder, tableName, columnName, index, value);
        }

        public void ZD(DataTable table, string columnName, int index, object value)
        {
            this.SetValue(this.holder, table, columnName, index, value);
        }

        public void ZD(int ownerId, string tableName, string columnName, int index, object value)
        {
            ZJC other = XCD.ZB(ownerId);
            other.ZD(tableName, columnName, index, value);
        }

        /// <summary>
        /// A negative owner id, such as the -1 that GC returns when no partner exists, is ignored.
        /// </summary>
        public void ZD(int ownerId, string tableName, string columnName, object value)
        {
            if (ownerId < 0)
            {
                return;
            }
            ZJC other = XCD.ZB(ownerId);
            other.ZD(tableName, columnName, 0, value);
        }

        /// <summary>
        /// Any exception from the lookup or the write is swallowed, so a failed write through this
        /// overload leaves no trace.
        /// </summary>
        private void SetValue(DataHolder source, string tableName, string columnName, int index, object value)
        {
            try
            {
                if (source == null)
                {
                    return;
                }
                DataTable table = source.GetTable(tableName);
                this.SetValue(source, table, columnName, index, value);
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Normalizes the value to the column type and then writes it. Empty text becomes a typed
        /// zero. Text columns are trimmed. Text sent to a numeric column has one fixed fragment
        /// removed and is parsed, with 0 used when parsing fails: "abc" into an int column becomes
        /// 0. A missing column, a null value or a null table ends the call without writing.
        /// </summary>
        private void SetValue(DataHolder source, DataTable table, string columnName, int index, object value)
        {
            object newValue = value;
            if ((source == null) || (value == null))
            {
                return;
            }
            if (table == null)
            {
                return;
            }
            string tableName = table.TableName;
            string typeName = "";
            try
            {
                typeName = table.Columns[columnName].DataType.ToString();
                if (newValue.ToString().Length == 0)
                {
                    if (typeName == HDD.B(10933))
                    {
                        newValue = 0.0;
                    }
                    else if (typeName == HDD.B(10960))
                    {
                        newValue = 0;
                    }
                    else if (typeName == HDD.B(1149487))
                    {
                        newValue = (short)0;
                    }
                }
            }
            catch (Exception)
            {
                return;
            }
            if (typeName.Equals(HDD.B(15306)))
            {
                newValue = newValue.ToString().Trim();
            }
            else if (newValue.GetType().ToString().Equals(HDD.B(15306)))
            {
                string text = newValue.ToString().Replace(HDD.B(8831), "");
                if (typeName == HDD.B(10933))
                {
                    double doubleValue = 0.0;
                    if (double.TryParse(text, out doubleValue))
                    {
                        newValue = doubleValue;
                    }
                    else
                    {
                        newValue = 0.0;
                    }
                }
                else if (typeName == HDD.B(10960))
                {
                    int intValue = 0;
                    if (int.TryParse(text, out intValue))
                    {
                        newValue = intValue;
                    }
                    else
                    {
                        newValue = 0;
                    }
                }
                else if (typeName == HDD.B(1149487))
                {
                    short shortValue = 0;
                    if (short.TryParse(text, out shortValue))
                    {
                        newValue = shortValue;
                    }
                    else
                    {
                        newValue = (short)0;
                    }
                }
            }
            object currentValue = this.GetValue(source, table, columnName, index);
            // An equal current value ends the call without flagging the data. For example, writing
            // "" to a double column that holds 0.0 converts to 0.0 and stops here. Boxed Equals
            // compares type as well as value, so an int 5 never matches a double 5.0.
            if (currentValue.Equals(newValue))
            {
                return;
            }
            // The modified flag is set before the write, so it stays set even if the write below
            // fails.
            this.holder.Data.RG = true;
            if ((table != null) && (table.Columns[columnName] != null))
            {
                // Writing the id column of the main table rewrites the id in the first row of
                // every table in both collections, with events muted. No other column gets this
                // treatment.
                if (columnName.Equals(HDD.B(454)) && tableName.Equals(HDD.B(437)))
                {
                    bool previous = this.updating;
                    this.updating = true;
                    foreach (DataTable item in source.Data.SG())
                    {
                        item.Rows[this.rowIndex][HDD.B(454)] = newValue;
                    }
                    DataTableCollection otherTables = source.Data.TG();
                    if (otherTables != null)
                    {
                        foreach (DataTable item in otherTables)
                        {
                            item.Rows[this.rowIndex][HDD.B(454)] = newValue;
                        }
                    }
                    this.updating = previous;
                }
                else if (index > 0)
                {
                    bool found = false;
                    // Fast path: the row at position index is used when it carries that index.
                    // Otherwise every row is scanned and every row holding that index is written.
                    if ((index < table.Rows.Count) && (index == ((int)table.Rows[index][HDD.B(19393)])))
                    {
                        found = true;
                        table.Rows[index][columnName] = newValue;
                    }
                    else
                    {
                        foreach (DataRow row in table.Rows)
                        {
                            if (index == ((int)row[HDD.B(19393)]))
                            {
                                found = true;
                                row[columnName] = newValue;
                            }
                        }
                    }
                    // When no row holds the index, rows are appended from the current count up to
                    // index. Each gets zeroed numerics, the first row's id and its position as
                    // index, and the value goes into the last one. With 3 rows and index 5, rows
                    // 3, 4 and 5 are added and row 5 receives the value.
                    if (!found)
                    {
                        try
                        {
                            bool previous = this.updating;
                            this.updating = true;
                            DataRow newRow = null;
                            for (int i = table.Rows.Count; i <= index; i++)
                            {
                                newRow = table.NewRow();
                                foreach (DataColumn column in table.Columns)
                                {
                                    if (column.DataType.ToString().Equals(HDD.B(10933)))
                                    {
                                        newRow[column.ColumnName] = 0.0;
                                    }
                                    if (column.DataType.ToString().Equals(HDD.B(10960)))
                                    {
                                        newRow[column.ColumnName] = 0;
                                    }
                                }
                                newRow[HDD.B(454)] = table.Rows[0][HDD.B(454)];
                                newRow[HDD.B(19393)] = i;
                                table.Rows.Add(newRow);
                            }
                            // The previous updating state is restored before the final write, so
                            // that write goes through the handlers like any other change.
                            this.updating = previous;
                            if (newRow != null)
                            {
                                newRow[columnName] = newValue;
                            }
                        }
                        catch (Exception)
                        {
                            return;
                        }
                    }
                }
                else
                {
                    // An index of 0 or below writes to rowIndex, the first row.
                    table.Rows[this.rowIndex][columnName] = newValue;
                }
                // AcceptChanges commits the write and any appended rows, so nothing is left as a
                // pending change. Handlers have already fired by this point.
                table.AcceptChanges();
            }
        }

        /// <summary>
        /// For a coupled instance and one fixed table name, calls XCD.KB, OB and LB in that order.
        /// refreshingLinked is raised during the calls so any re-entry is ignored, and it is
        /// cleared afterwards, including when one of them throws.
        /// </summary>
        public void AE(string tableName)
        {
            if (!this.refreshingLinked && (this.FC && tableName.Equals(HDD.B(1236))))
            {
                try
                {
                    this.refreshingLinked = true;
                    XCD.KB(this);
                    XCD.OB(tableName);
                    XCD.LB(this);
                }
                catch (Exception)
                {
                    this.refreshingLinked = false;
                }
                this.refreshingLinked = false;
            }
        }

        /// <summary>
        /// Counts the rows whose id column equals the id in the first row of the table returned by
        /// XDD.C. The direct casts require int cells. A missing table gives 0.
        /// </summary>
        public int BE(string tableName)
        {
            int count = 0;
            DataTable table = this.MD(tableName);
            if (table != null)
            {
                int ownerId = (int)XDD.C(this.holder.Data).Rows[this.rowIndex][HDD.B(454)];
                foreach (DataRow row in table.Rows)
                {
                    if (ownerId == ((int)row[HDD.B(454)]))
                    {
                        count++;
                    }
                }
            }
            return count;
        }

        /// <summary>
        /// Adds value unless a row already holds it. The new row's index is the largest index seen
        /// plus one, so indices 1, 4 and 2 give 5 and an empty table gives 1.
        /// </summary>
        private void AddListItem(string value, string tableName)
        {
            bool exists = false;
            DataTable table = this.MD(tableName);
            int maxIndex = 0;
            foreach (DataRow row in table.Rows)
            {
                if (row[HDD.B(10648)].ToString().Equals(value))
                {
                    exists = true;
                    break;
                }
                int rowNumber = Convert.ToInt32(row[HDD.B(19393)]);
                if (rowNumber > maxIndex)
                {
                    maxIndex = rowNumber;
                }
            }
            if (!exists)
            {
                DataRow newRow = table.NewRow();
                // The row is added before its fields are set. If the indexed handler is attached,
                // it skips the id write while the index is still null and then reports the index
                // and value writes.
                table.Rows.Add(newRow);
                newRow[HDD.B(454)] = this.J;
                newRow[HDD.B(19393)] = maxIndex + 1;
                newRow[HDD.B(10648)] = value;
                table.AcceptChanges();
            }
        }

        public void EE(string value)
        {
            this.AddListItem(value, HDD.B(26557));
        }

        public void FE(string value)
        {
            this.AddListItem(value, HDD.B(26609));
        }

        public void GE(string value)
        {
            this.AddListItem(value, HDD.B(26672));
        }

        /// <summary>
        /// Removes the first row holding value and returns right away, so the foreach never
        /// continues over the changed collection. Remaining rows keep their indices, and the value
        /// is blanked before removal so handlers see that change.
        /// </summary>
        private void RemoveListItem(string value, string tableName)
        {
            DataTable table = this.MD(tableName);
            foreach (DataRow row in table.Rows)
            {
                if (row[HDD.B(10648)].ToString().Equals(value))
                {
                    row[HDD.B(10648)] = "";
                    table.Rows.Remove(row);
                    table.AcceptChanges();
                    return;
                }
            }
        }

        public void HE(string value)
        {
            this.RemoveListItem(value, HDD.B(26557));
        }

        public void IE(string value)
        {
            this.RemoveListItem(value, HDD.B(26609));
        }

        public void JE(string value)
        {
            this.RemoveListItem(value, HDD.B(26672));
        }

        /// <summary>
        /// Returns the value column of every row as text, in row order. The table must exist,
        /// because MD returns null for a missing one.
        /// </summary>
        public StringCollection KE(string tableName)
        {
            StringCollection items = new StringCollection();
            foreach (DataRow row in this.MD(tableName).Rows)
            {
                items.Add(row[HDD.B(10648)].ToString());
            }
            return items;
        }

        public StringCollection LE()
        {
            return this.KE(HDD.B(26557));
        }

        public StringCollection ME()
        {
            return this.KE(HDD.B(26609));
        }

        public StringCollection NE()
        {
            return this.KE(HDD.B(26672));
        }

        /// <summary>
        /// The (int) unboxing needs a boxed int. A double 3.0 or an empty string throws, and the
        /// result is 0.
        /// </summary>
        public int OE(string tableName, string columnName)
        {
            try
            {
                return (int)this.TE(tableName, columnName);
            }
            catch (Exception)
            {
                return 0;
            }
        }

        public int OE(string tableName, string columnName, int index)
        {
            try
            {
                return (int)this.TE(tableName, columnName, index);
            }
            catch (Exception)
            {
                return 0;
            }
        }

        /// <summary>
        /// The (double) unboxing needs a boxed double, so an int 5 in the cell gives 0.0, as do
        /// excluded tables and failures.
        /// </summary>
        public double PE(string tableName, string columnName)
        {
            try
            {
                if (this.IsExcluded(tableName))
                {
                    return 0.0;
                }
                return (double)this.TE(tableName, columnName);
            }
            catch (Exception)
            {
                return 0.0;
            }
        }

        public double PE(DataTable table, string columnName)
        {
            try
            {
                return (double)this.TE(table, columnName);
            }
            catch (Exception)
            {
                return 0.0;
            }
        }

        public double PE(int ownerId, string tableName, string columnName)
        {
            try
            {
                return (double)this.TE(ownerId, tableName, columnName);
            }
            catch (Exception)
            {
                return 0.0;
            }
        }

        /// <summary>
        /// Sums one column over positions 0 up to BE(tableName)-1, with BE evaluated again on every
        /// pass. Position 0 reads the first row, while positions from 1 up are looked up through
        /// the index column.
        /// </summary>
        public double QE(string tableName)
        {
            double total = 0.0;
            for (int i = 0; i < this.BE(tableName); i++)
            {
                total += this.PE(tableName, HDD.B(30014), i);
            }
            return total;
        }

        public string RE(int ownerId, string tableName, string columnName)
        {
            try
            {
                return this.TE(ownerId, tableName, columnName).ToString();
            }
            catch (Exception)
            {
                return "";
            }
        }

        public double PE(string tableName, string columnName, int index)
        {
            try
            {
                if (this.IsExcluded(tableName))
                {
                    return 0.0;
                }
                return (double)this.GetValue(this.holder, tableName, columnName, index);
            }
            catch (Exception)
            {
                return 0.0;
            }
        }

        public double PE(DataTable table, string columnName, int index)
        {
            try
            {
                return (double)this.GetValue(this.holder, table, columnName, index);
            }
            catch (Exception)
            {
                return 0.0;
            }
        }

        public int SE(string tableName, string columnName, int index)
        {
            try
            {
                if (this.IsExcluded(tableName))
                {
                    return 0;
                }
                return Convert.ToInt32(this.GetValue(this.holder, tableName, columnName, index));
            }
            catch (Exception)
            {
                return 0;
            }
        }

        /// <summary>
        /// For an excluded table, returns 0.0 or 0 for double or int columns and an empty string
        /// for any other type or a missing column. Otherwise it reads through GetValue.
        /// </summary>
        public object TE(string tableName, string columnName, int index)
        {
            if ((this.excludedTables != null) && this.excludedTables.Contains(tableName))
            {
                DataTable table = this.holder.GetTable(tableName);
                if (table.Columns.Contains(columnName))
                {
                    DataColumn column = table.Columns[columnName];
                    if (column.DataType == typeof(double))
                    {
                        return 0.0;
                    }
                    if (column.DataType == typeof(int))
                    {
                        return 0;
                    }
                    return "";
                }
                return "";
            }
            return this.GetValue(this.holder, tableName, columnName, index);
        }

        public object TE(int ownerId, string tableName, string columnName, int index)
        {
            ZJC other = XCD.ZB(ownerId);
            return other.TE(tableName, columnName, index);
        }

        public object TE(int ownerId, string tableName, string columnName)
        {
            ZJC other = XCD.ZB(ownerId);
            return other.TE(tableName, columnName);
        }

        /// <summary>
        /// An exception from the table lookup or the read gives an empty string.
        /// </summary>
        private object GetValue(DataHolder source, string tableName, string columnName, int index)
        {
            try
            {
                return this.GetValue(source, source.GetTable(tableName), columnName, index);
            }
            catch (Exception)
            {
                return "";
            }
        }

        public object TE(DataTable table, string columnName)
        {
            return this.GetValue(this.holder, table, columnName);
        }

        public object TE(string tableName, string columnName)
        {
            if ((this.excludedTables != null) && this.excludedTables.Contains(tableName))
            {
                DataTable table = this.holder.GetTable(tableName);
                if (table.Columns.Contains(columnName))
                {
                    DataColumn column = table.Columns[columnName];
                    if (column.DataType == typeof(double))
                    {
                        return 0.0;
                    }
                    if (column.DataType == typeof(int))
                    {
                        return 0;
                    }
                    return "";
                }
                return "";
            }
            return this.GetValue(this.holder, tableName, columnName);
        }

        /// <summary>
        /// A missing table returns a fixed fallback value. When A is set and prompts are on, a
        /// message box appears first: Abort turns prompts off for all instances and still returns
        /// the fallback, while Retry or Ignore return an empty string. So callers can get either
        /// result for the same missing table.
        /// </summary>
        private object GetValue(DataHolder source, string tableName, string columnName)
        {
            try
            {
                if (source == null)
                {
                    return "";
                }
                DataTable table = source.GetTable(tableName);
                if (table == null)
                {
                    if (ZJC.A && !errorPromptsDisabled)
                    {
                        DialogResult result = MessageBox.Show(HDD.B(1149512) + tableName + HDD.B(1149554), HDD.B(1149587), MessageBoxButtons.AbortRetryIgnore, MessageBoxIcon.Question);
                        if (result == DialogResult.Abort)
                        {
                            errorPromptsDisabled = true;
                        }
                        else
                        {
                            return "";
                        }
                    }
                    return HDD.B(434);
                }
                return this.GetValue(source, table, columnName);
            }
            catch (Exception)
            {
            }
            return HDD.B(434);
        }

        /// <summary>
        /// Index -1 or 0 reads the first row. Otherwise the row at that position is used if it
        /// carries the index, else all rows are scanned, and a miss gives a typed zero or an empty
        /// string. For example, with rows indexed 0, 1 and 3, index 3 is not below the count of 3,
        /// so the scan finds it at position 2.
        /// </summary>
        private object GetValue(DataHolder source, DataTable table, string columnName, int index)
        {
            try
            {
                if (table == null)
                {
                    return "";
                }
                if ((index == -1) || (index == 0))
                {
                    return table.Rows[0][columnName];
                }
                if ((index < table.Rows.Count) && (index == ((int)table.Rows[index][HDD.B(19393)])))
                {
                    return table.Rows[index][columnName];
                }
                foreach (DataRow row in table.Rows)
                {
                    // The (int) cast needs an int in the index column. Any other content throws,
                    // and the outer catch returns an empty string.
                    if (index == ((int)row[HDD.B(19393)]))
                    {
                        return row[columnName];
                    }
                }
                if (table.Columns[columnName].DataType == typeof(double))
                {
                    return 0.0;
                }
                if (table.Columns[columnName].DataType == typeof(int))
                {
                    return 0;
                }
                return "";
            }
            catch (Exception)
            {
                return "";
            }
        }

        /// <summary>
        /// Reads the cell at rowIndex. A missing column or row follows the same prompt-and-fallback
        /// path as a missing table.
        /// </summary>
        private object GetValue(DataHolder source, DataTable table, string columnName)
        {
            try
            {
                return table.Rows[this.rowIndex][columnName];
            }
            catch (Exception)
            {
                if (ZJC.A && !errorPromptsDisabled)
                {
                    DialogResult result = MessageBox.Show(HDD.B(1149512) + table.TableName + HDD.B(1149547) + columnName + HDD.B(1149554), HDD.B(1149587), MessageBoxButtons.AbortRetryIgnore, MessageBoxIcon.Question);
                    if (result == DialogResult.Abort)
                    {
                        errorPromptsDisabled = true;
                    }
                    else
                    {
                        return "";
                    }
                }
                return HDD.B(434);
            }
        }

        /// <summary>
        /// Adds up the non-null cells of a double column across all rows. Cells that do not hold a
        /// double throw on unboxing and are skipped one by one.
        /// </summary>
        public double ZE(DataTable table, string columnName)
        {
            double total = 0.0;
            for (int i = 0; i < table.Rows.Count; i++)
            {
                try
                {
                    if (!table.Rows[i].IsNull(table.Columns[columnName]))
                    {
                        total += (double)table.Rows[i][columnName];
                    }
                }
                catch (Exception)
                {
                }
            }
            return total;
        }

        /// <summary>
        /// Excluded or missing tables give 0.0.
        /// </summary>
        public double ZE(string tableName, string columnName)
        {
            if (this.IsExcluded(tableName))
            {
                return 0.0;
            }
            DataTable table = this.MD(tableName);
            if (table == null)
            {
                return 0.0;
            }
            return this.ZE(table, columnName);
        }

        public DataTable UE
        {
            set
            {
                this.lookupTable = value;
            }
        }

        /// <summary>
        /// Finds the first lookup row whose key column equals key and reads the cell named by two
        /// other columns of that row through TE. Returns 0.0 when there is no lookup table or no
        /// match. A non-string key cell never equals the string.
        /// </summary>
        public object VE(string category, string key)
        {
            if (this.lookupTable == null)
            {
                return 0.0;
            }
            foreach (DataRow row in this.lookupTable.Rows)
            {
                if (row[HDD.B(204)].Equals(key))
                {
                    return this.TE(row[HDD.B(279)].ToString(), row[HDD.B(230)].ToString());
                }
            }
            return 0.0;
        }

        /// <summary>
        /// True when the column's DataType full name contains any of four fixed fragments. A
        /// missing table or column gives false.
        /// </summary>
        public bool AF(string tableName, string columnName)
        {
            DataTable table = this.MD(tableName);
            if ((table != null) && (table.Columns[columnName] != null))
            {
                string fullName = table.Columns[columnName].DataType.ToString();
                if ((fullName.Contains(HDD.B(1149618)) || fullName.Contains(HDD.B(1149631))) || (fullName.Contains(HDD.B(1149638)) || fullName.Contains(HDD.B(1149653))))
                {
                    return true;
                }
            }
            return false;
        }

        public void BF(object target, string name)
        {
            XCD.MB(target, name);
        }

        private void OnTableLoaded(string tableName)
        {
            if (this.P != null)
            {
                this.P(this, tableName);
            }
        }

        public void DF(SZB source, TZB target)
        {
            XCD.NB(source, target);
        }

        /// <summary>
        /// Builds the calculator map on the first call, with updating raised so the index writes
        /// below fire no events. Each ZD call that writes i into the index column at index i
        /// appends any missing rows, so every repeated table ends up with one row per slot. Keys
        /// are bare table names for slot 0 and name plus a suffix and number for the other slots.
        /// The quebec flag swaps in AS and AAC instances and registers extra tables.
        /// </summary>
        public RR EF(string tableName, int index)
        {
            if (this.calculators == null)
            {
                this.calculators = new Hashtable();
                bool previous = this.updating;
                this.updating = true;
                RR identity = new JCD(this);
                // Hashtable.Add throws ArgumentException on a repeated key, so every name and
                // number combination registered here must be distinct.
                this.calculators.Add(HDD.B(5449), identity);
                this.calculators.Add(HDD.B(1010), identity);
                this.calculators.Add(HDD.B(25701), identity);
                YCD dependant = new YCD(this, 0);
                this.calculators.Add(HDD.B(1603), dependant);
                this.calculators.Add(HDD.B(10773), dependant);
                this.calculators.Add(HDD.B(26337), dependant);
                this.calculators.Add(HDD.B(8279), dependant);
                // Slots 1 to 5 plus slot 0 give six rows in each of these four tables.
                for (int i = 1; i < 6; i++)
                {
                    this.ZD(HDD.B(1603), HDD.B(19393), i, i);
                    this.ZD(HDD.B(10773), HDD.B(19393), i, i);
                    this.ZD(HDD.B(26337), HDD.B(19393), i, i);
                    this.ZD(HDD.B(8279), HDD.B(19393), i, i);
                    dependant = new YCD(this, i);
                    this.calculators.Add(HDD.B(1149664) + i, dependant);
                    this.calculators.Add(HDD.B(1149681) + i, dependant);
                    this.calculators.Add(HDD.B(1149698) + i, dependant);
                    this.calculators.Add(HDD.B(1149715) + i, dependant);
                }
                bool quebec = this.MC.Equals(HDD.B(394));
                ZR slip = null;
                if (quebec)
                {
                    slip = new AS(this, 0);
                    this.calculators.Add(HDD.B(26518), slip);
                    this.calculators.Add(HDD.B(26531), slip);
                    this.calculators.Add(HDD.B(18688), slip);
                    this.calculators.Add(HDD.B(26544), slip);
                }
                else
                {
                    slip = new ZR(this, 0);
                }
                this.calculators.Add(HDD.B(1588), slip);
                this.calculators.Add(HDD.B(14114), slip);
                this.calculators.Add(HDD.B(26352), slip);
                this.calculators.Add(HDD.B(8253), slip);
                // Slots 1 to 23 give 24 rows. From slot 18 on, an extra table is numbered, an
                // extra key is registered, and the ZR type is used even when quebec is true.
                for (int j = 1; j < 24; j++)
                {
                    this.ZD(HDD.B(1588), HDD.B(19393), j, j);
                    this.ZD(HDD.B(14114), HDD.B(19393), j, j);
                    this.ZD(HDD.B(26352), HDD.B(19393), j, j);
                    this.ZD(HDD.B(8253), HDD.B(19393), j, j);
                    if (j >= 18)
                    {
                        this.ZD(HDD.B(25774), HDD.B(19393), j, j);
                    }
                    if (!quebec || (j >= 18))
                    {
                        slip = new ZR(this, j);
                    }
                    else
                    {
                        this.ZD(HDD.B(26518), HDD.B(19393), j, j);
                        this.ZD(HDD.B(26531), HDD.B(19393), j, j);
                        this.ZD(HDD.B(18688), HDD.B(19393), j, j);
                        this.ZD(HDD.B(26544), HDD.B(19393), j, j);
                        this.ZD(HDD.B(981830), HDD.B(19393), j, j);
                        this.ZD(HDD.B(26461), HDD.B(19393), j, j);
                        slip = new AS(this, j);
                        this.calculators.Add(HDD.B(1149732) + j, slip);
                        this.calculators.Add(HDD.B(1149747) + j, slip);
                        this.calculators.Add(HDD.B(1149762) + j, slip);
                        this.calculators.Add(HDD.B(1149777) + j, slip);
                        this.calculators.Add(HDD.B(1149792) + j, slip);
                        this.calculators.Add(HDD.B(1149807) + j, slip);
                    }
                    this.calculators.Add(HDD.B(1149838) + j, slip);
                    this.calculators.Add(HDD.B(1149855) + j, slip);
                    this.calculators.Add(HDD.B(1149872) + j, slip);
                    this.calculators.Add(HDD.B(1149889) + j, slip);
                    if (j >= 18)
                    {
                        this.calculators.Add(HDD.B(1149906) + j, slip);
                    }
                }
                SJC summary = new SJC(this);
                this.calculators.Add(HDD.B(1618), summary);
                this.calculators.Add(HDD.B(26252), summary);
                this.calculators.Add(HDD.B(8294), summary);
                this.calculators.Add(HDD.B(26267), summary);
                this.calculators.Add(HDD.B(26282), summary);
                RZB receipt = null;
                if (quebec)
                {
                    receipt = new AAC(this, 0);
                    this.calculators.Add(HDD.B(23268), receipt);
                }
                else
                {
                    receipt = new RZB(this, 0);
                }
                this.calculators.Add(HDD.B(1633), receipt);
                this.calculators.Add(HDD.B(26393), receipt);
                // Slots 1 to 11 give 12 rows, and the tables that only exist when quebec is true
                // are numbered alongside.
                for (int k = 1; k < 12; k++)
                {
                    this.ZD(HDD.B(1633), HDD.B(19393), k, k);
                    this.ZD(HDD.B(26393), HDD.B(19393), k, k);
                    if (quebec)
                    {
                        this.ZD(HDD.B(23268), HDD.B(19393), k, k);
                        this.ZD(HDD.B(26436), HDD.B(19393), k, k);
                        receipt = new AAC(this, k);
                        this.calculators.Add(HDD.B(1149925) + k, receipt);
                        this.calculators.Add(HDD.B(1149938) + k, receipt);
                    }
                    else
                    {
                        receipt = new RZB(this, k);
                    }
                    this.calculators.Add(HDD.B(1149965) + k, receipt);
                    this.calculators.Add(HDD.B(1149980) + k, receipt);
                }
                ICD schedule = new ICD(this, 0);
                this.calculators.Add(HDD.B(1646), schedule);
                // Slots 1 and 2 give three rows for this table.
                for (int m = 1; m < 3; m++)
                {
                    this.ZD(HDD.B(1646), HDD.B(19393), m, m);
                    schedule = new ICD(this, m);
                    this.calculators.Add(HDD.B(1149995) + m, schedule);
                }
                GS gs = new GS(this);
                this.calculators.Add(HDD.B(14501), gs);
                this.calculators.Add(HDD.B(26367), gs);
                this.calculators.Add(HDD.B(26380), gs);
                NJC njc = new NJC(this);
                this.calculators.Add(HDD.B(25791), njc);
                this.calculators.Add(HDD.B(25804), njc);
                this.calculators.Add(HDD.B(25823), njc);
                FVB fvb = new FVB(this);
                this.calculators.Add(HDD.B(658), fvb);
                KCD kcd = new KCD(this);
                this.calculators.Add(HDD.B(5519), kcd);
                this.calculators.Add(HDD.B(23509), kcd);
                ZCD zcd = new ZCD(this);
                this.calculators.Add(HDD.B(26297), zcd);
                LJC ljc = new LJC(this);
                this.calculators.Add(HDD.B(26330), ljc);
                // Restores the earlier updating state, keeping any enclosing update bracket open.
                this.updating = previous;
            }
            RR calculator = null;
            // A non-zero index first tries the numbered key. If that is absent, or index is 0, the
            // bare table name is used. The result is null when neither key exists.
            if (index != 0)
            {
                calculator = this.calculators[tableName + HDD.B(11159) + index] as RR;
            }
            if (calculator == null)
            {
                calculator = this.calculators[tableName] as RR;
            }
            return calculator;
        }

        public void FF(SZB source, TZB target, string name)
        {
            string key = VZB.I(target, name);
            XCD.NB(key, source);
        }

        public void GF(SZB source, TZB target, string first, string second)
        {
            string key = VZB.J(target, first, second);
            XCD.NB(key, source);
        }

        public delegate void VJC(object sender, UJC args);

        public delegate void WJC(object sender, string tableName);

        public delegate void XJC(object sender, string tableName);

        public delegate void YJC();

        /// <summary>
        /// Pairs the data set with its engine. When the private constructor takes a holder, both
        /// owners share the same data and the same engine slot.
        /// </summary>
        private sealed class DataHolder
        {
            public GCD Data = new GCD();
            public ZZB Engine = null;

            public bool IsModified
            {
                get
                {
                    return this.Data.RG;
                }
            }

            public DataTable GetTable(string tableName)
            {
                return this.Data.UG(tableName);
            }
        }

        /// <summary>
        /// Change details passed with N and O: A is the table name, B the column name, C the row
        /// index (-1 for tables without an index column) and D the new value.
        /// </summary>
        public sealed class UJC : EventArgs
        {
            public readonly int C;
            public readonly object D;
            public readonly string A;
            public readonly string B;

            public UJC(string A, string B, int C, object D)
            {
                this.A = A;
                this.B = B;
                this.C = C;
                this.D = D;
            }
        }
    }
}
