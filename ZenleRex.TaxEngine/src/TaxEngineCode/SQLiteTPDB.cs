/*
 * Stores and reads taxpayer data in an SQLite file through System.Data.SQLite, behind the ITPDB
 * interface. The constructors only record a path and a password, so Create (which refuses an
 * existing file) or Open (which requires one) must run first, because every query method uses the
 * connection they set up. Open also caches the database's table names, and that list decides what
 * GetTaxpayerInfoList reads, what PutTable skips and what DeleteTaxpayer clears. Open reads one
 * undo_info row into fields exposed by read-only properties. Rows are written either as ordinary
 * wide tables or into a named table holding one record per payer, column and table id with typed
 * value slots. SQL fragments and column names come from resource keys via
 * Strings.PlatformCompatibility.TextRetrieve, and SQLite errors are mostly rethrown as plain
 * exceptions with one piece of message text replaced.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Data;
using System.Data.SQLite;
using System.Collections.Specialized;
using System.Text;

namespace TaxEngineCode
{
    /// <summary>
    /// provides an SQLite-based interface to a taxpayer database
    /// </summary>
    public sealed class SQLiteTPDB : ITPDB
    {
        /// <summary>
        /// Connection created by Open and released by Close. It is null before the first Open and
        /// after Close, and most query methods use it without a null check, so Open or Create must
        /// come first.
        /// </summary>
        private SQLiteConnection conn = null;
        private string backingFile;
        /// <summary>
        /// Password placed in the connection string. It falls back to SQLiteDbPassword when the
        /// constructor receives none.
        /// </summary>
        private string password;
        /// <summary>
        /// Names of the tables known to exist. Open fills it from the schema and PutTable extends
        /// it. Close never clears it, so opening again after a Close appends the same names a
        /// second time.
        /// </summary>
        private StringCollection tables = null;
        /// <summary>
        /// Taken from NEXTCONTEXTID on every successful Open, so reopening gives this instance a
        /// new Context value.
        /// </summary>
        private int contextID;
        private Boolean open;
        /// <summary>
        /// These four keep their defaults (empty text or -1) unless Open finds an undo_info row.
        /// The partial-import path sets only appliedDate, to today's date.
        /// </summary>
        private string appliedDate = "";
        private string lastImportBatchName = "";
        private int lastImportDate = -1;
        private int valueType = -1;

        //next context ID to be allocated
        private static int NEXTCONTEXTID = 1;


        /// <summary>
        /// Constructor for an SQLiteTPDB...doesn't actually open or create any backing store
        /// </summary>
        /// <param name="backingFile">path to file which is the backing store for this database (may
        /// or may not exist)</param>
        public SQLiteTPDB(String backingFile)
        {
            this.backingFile = backingFile;
            // This constructor always uses the default password from SQLiteDbPassword.
            this.password = SQLiteDbPassword;
            this.tables = new System.Collections.Specialized.StringCollection();
            this.open = false;
        }

        /// <summary>
        /// Constructor for an SQLiteTPDB...doesn't actually open or create any backing store
        /// </summary>
        /// <param name="backingFile">path to file which is the backing store for this database (may
        /// or may not exist)</param>
        /// <param name="pwd">the password to use when opening this database</param>
        public SQLiteTPDB(String backingFile, String pwd)
        {
            this.backingFile = backingFile;
            // A null or empty pwd falls back to the default, so this constructor never puts an
            // empty password into the connection string.
            if ((pwd == null) || (pwd.Length == 0))
                this.password = SQLiteDbPassword;
            else
                this.password = pwd;
            this.tables = new System.Collections.Specialized.StringCollection();
            this.open = false;
        }

        //contextid for database
        public string Context
        {
            // For example, after the third Open in the process this returns "SQLite_3". Before any
            // Open it returns "SQLite_0", because contextID still holds its default.
            get 
            { 
                //needs a "tag" so compareable to other TPDB contextids
                return "SQLite_" + this.contextID;
            }
        }

        //path to the backing file of this database
        public string BackingFile
        {
            get
            {
                return this.backingFile;
            }
        }


        /// <summary>
        /// Builds the default password from a character array on every read. Both constructors use
        /// it when no password is given.
        /// </summary>
        private string SQLiteDbPassword
        {
            get 
            { 
                char[] sarray = {'C', 'H', 'A', 'N', 'G', 'E', 'M', 'E'};
                return new string(sarray);
            }
        }


        /// <summary>
        /// Same as Create(false): a database not meant for partial import, using form variant B.
        /// </summary>
        public void Create()
        {
            Create(false);
        }


        /// <summary>
        /// Passes form variant B whenever only the partial-import hint is given.
        /// </summary>
        public void Create(Boolean forPartialImport)
        {
            Create(forPartialImport, Derivation.Logic.FormVariant.B);
        }


        /// <summary>
        /// Creates a database for the given year variant without the partial-import hint.
        /// </summary>
        public void Create(Derivation.Logic.FormVariant yearVariant)
        {
            Create(false, yearVariant);
        }

        /// <summary>
        /// creates a new backing file of the proper structure...throws an exception if the
        /// backing file already exists
        /// </summary>
        /// <param name="forPartialImport">a hint if the backing file will be updated locally
        /// rather than through SQL calls</param>
        /// <param name="yearVariant">year variant of the database</param>
        public void Create(Boolean forPartialImport, Derivation.Logic.FormVariant yearVariant)
        {
            // An existing file raises IOException before any connection is made, so Create never
            // overwrites data.
            if (System.IO.File.Exists(backingFile))
                throw new System.IO.IOException(
                    Strings.PlatformCompatibility.TextRetrieve("EXISTMSG_ERROR"));

            // Open(true) skips the undo_info query, which a brand-new file has no table for yet,
            // and stamps appliedDate with today's date. Opening a missing path here creates the
            // file.
            Open(true);
            //make SQLite completely drop the database schema so we can rebuild it from scratch...
            string initStr = "PRAGMA writable_schema = 1; "
                + "delete from sqlite_master where type in ('table', 'index', 'trigger');"
                + "PRAGMA writable_schema = 0; VACUUM;";
            try
            {
                using (var cmd = conn.CreateCommand())
                {
                    cmd.CommandText = initStr;
                    int retval = cmd.ExecuteNonQuery();

                    // The variant name is the product name, then the separator text, then the
                    // integer value of yearVariant written as decimal digits.
                    string variantName = ProductInfo.Name
                        + Strings.PlatformCompatibility.TextRetrieve("VariantSeparator")
                        + Convert.ToString((int)yearVariant);
                    // With the partial-import hint the recorded variant number is always 3,
                    // whatever yearVariant was.
                    if (forPartialImport)
                    {
                        variantName = ProductInfo.Name
                            + Strings.PlatformCompatibility.TextRetrieve("VariantSeparator")
                            + Convert.ToString(3);
                    }

                    // Build label made of the prefix text, BuildInfo.Version and the suffix text.
                    string buildName = Strings.PlatformCompatibility.TextRetrieve("BuildPrefix")
                        + BuildInfo.Version
                        + Strings.PlatformCompatibility.TextRetrieve("BuildSuffix");

                    // record the creation information of this database
                    string infoFormat = Strings.PlatformCompatibility.TextRetrieve("SQLInsertDbInfo");
                    // These fill the format's numbered placeholders by position: the creation date
                    // in the current culture's short date form, the variant name, the schema major
                    // and minor versions, and the build name.
                    object[] infoArgs =
                    {
                        System.DateTime.Now.ToShortDateString(),
                        variantName,
                        SchemaVersion.Major,
                        SchemaVersion.Minor,
                        buildName
                    };
                    // The values are formatted into the SQL text rather than bound as parameters,
                    // so any quoting of text values has to come from the format text itself.
                    cmd.CommandText = string.Format(infoFormat, infoArgs);
                    retval = cmd.ExecuteNonQuery();
                }
            }
            catch (SQLiteException se)
            {
                // Replaces the SQLError3 text with the SQLError4 text in the SQLite message and
                // rethrows it as a plain Exception. Most catch blocks in this class do the same,
                // so callers see System.Exception, not SQLiteException.
                string msg = se.Message;
                msg = msg.Replace(Strings.PlatformCompatibility.TextRetrieve("SQLError3"),
                    Strings.PlatformCompatibility.TextRetrieve("SQLError4"));
                throw new System.Exception(msg);
            }
        }


        /// <summary>
        /// open the database...throws an exception if the backing file doesn't exist
        /// </summary>
        public void Open()
        {
            // Checked here because opening a missing path would otherwise create a new empty file
            // there, as Create relies on.
            if (System.IO.File.Exists(backingFile) == false)
                throw new System.IO.IOException(
                    Strings.PlatformCompatibility.TextRetrieve("NoFileMsg1") + backingFile
                    + Strings.PlatformCompatibility.TextRetrieve("NoFileMsg2"));

            // The non-partial open reads undo_info, so the file must already contain that table.
            Open(false);
        }

        /// <summary>
        /// open the database...but relies on caller to set partial-import flag if there is
        /// any chance of a partial import...
        /// </summary>
        /// <remarks> partialFlag is _ignored_ if this database is already open
        /// </remarks>
        /// <param name="partialFlag">a flag indicating if the database will potentially get a
        /// partial import...if so, the undo info is not read</param>
        private void Open(Boolean partialFlag)
        {
            // A second Open is a no-op, so the table list, the context ID and the undo fields keep
            // the values from the first open.
            if (open == true)
            {
                return;
            }

            try
            {
                conn = new SQLiteConnection();
                // Data Source names the file, and Password is the key used to open it. Both are
                // joined into the string as they are.
                conn.ConnectionString = "Data Source=" + backingFile + "; Password=" + password;
                conn.Open();
                open = true;     // try to remember to set this ASAP...at _least_ before
                                 // any further exceptions can happen...

                // make note of the tables we've got available
                DataTable t = conn.GetSchema("Tables");
                // GetSchema("Tables") returns one row per table. The name comes from the column
                // whose name the TableNameColName key supplies.
                if (t != null)
                {
                    foreach (System.Data.DataRow r in t.Rows)
                    {
                        string ss = (string)r[Strings.PlatformCompatibility.TextRetrieve(
                            "TableNameColName")];
                        // Appended without a duplicate check, which matters when the same instance
                        // is opened again.
                        tables.Add(ss);
                    }
                }

                //retrieve the undo information from the database...

                if (partialFlag == false)
                {
                    // Only the first row of undo_info is read, and any further rows are ignored.
                    string sv =
                        "select applied_date, batch_name, action_date, action_type from undo_info";
                    SQLiteCommand cmd = new SQLiteCommand(sv, this.conn);
                    SQLiteDataReader rdr = cmd.ExecuteReader();

                    // With an empty undo_info the undo fields keep their defaults. A context ID is
                    // still taken, and the early return skips the assignment further down, so the
                    // counter advances only once.
                    if ((rdr == null) || (rdr.HasRows == false))
                    {
                        this.contextID = NEXTCONTEXTID++;
                        return;
                    }

                    if (rdr.Read())
                    {
                        // GetString and GetInt32 need non-NULL values of the right type. Otherwise
                        // they throw, and the generic catch below rethrows the error.
                        this.appliedDate = rdr.GetString(0);
                        this.lastImportBatchName = rdr.GetString(1);
                        this.lastImportDate = rdr.GetInt32(2);
                        this.valueType = rdr.GetInt32(3);
                    }
                }
                else
                    this.appliedDate = System.DateTime.Now.ToShortDateString();

                //finally, after opening and doing all the checking...increment our contextID
                this.contextID = NEXTCONTEXTID++;
            }
            catch (SQLiteException se)
            {
                // A file that SQLite cannot read as a database gets its own resource message, and
                // the SQLite text is dropped.
                if (se.ResultCode == SQLiteErrorCode.NotADb)
                {
                    throw new Exception(
                        Strings.PlatformCompatibility.TextRetrieve("SpringWarning12"));
                }

                throw new System.Exception(se.Message.Replace(
                    Strings.PlatformCompatibility.TextRetrieve("SQLError3"),
                    Strings.PlatformCompatibility.TextRetrieve("SQLError4")));
            }
            catch (System.Exception e)
            {
                // Covers failures that are not SQLite errors, such as cast errors from the reader
                // calls above, with the same message rewrite.
                throw new System.Exception(e.Message.Replace(
                    Strings.PlatformCompatibility.TextRetrieve("SQLError3"),
                    Strings.PlatformCompatibility.TextRetrieve("SQLError4")));
            }
        }

        /// <summary>
        /// switch the connection of this database to another database
        /// </summary>
        /// <param name="otherDB">the other database</param>

        public void Attach(string otherDB)
        {
            // Does nothing when there is no connection. When the instance is not marked open, the
            // existing connection is opened only for the switch and closed again, and the open
            // flag is left unchanged.
            if (conn != null)
            {
                Boolean closeNeeded = false;
                if (open == false)
                {
                    conn.Open();
                    closeNeeded = true;
                }
                conn.ChangeDatabase(otherDB);
                if (closeNeeded == true)
                {
                    conn.Close();
                }
            }
        }


        /// <summary>
        /// Acts only when the connection exists and is marked open. Afterwards conn is null, so
        /// every query method needs a new Open, while the table list is kept.
        /// </summary>
        public void Close()
        {
            if (conn != null)
            {
                if (open)
                {
                    conn.Close();
                    conn.Dispose();
                    conn = null;
                    open = false;
                    GC.Collect();   // even though we're explicitly closing, we don't know all
                                    // other references consumed going into this ctx, and we
                                    // want collection of the garbage, so just make the effort...
                }
            }
        }

        /// <summary>
        /// get list of taxpayers in this database
        /// </summary>
        /// <param name="condition">SQL clause for filtering target list or null for no filter</param>
        /// <returns></returns>
        public System.Collections.Generic.List<TaxpayerInfo> GetTaxpayerInfoList(string condition)
        {
            // The list is built up and returned even when it stays empty.
            System.Collections.Generic.List<TaxpayerInfo> retVal =
                new System.Collections.Generic.List<TaxpayerInfo>();

            // With no known tables the method returns an empty list without touching conn, which
            // may be null at that point.
            if (tables.Count == 0)
            {
                return retVal;
            }

            try
            {
                // Reopens a connection that was closed outside Open and Close, for example by
                // Attach, without changing the open flag.
                if (conn.State == ConnectionState.Closed)
                {
                    conn.Open();
                }

                // get the list of taxpayers

                String retrieveCondition =
                    "select PAYER_ID, NAME, REG_NO, STATEMENT_TYPE, NOTES from TAXPAYER_INFO";
                // The condition is appended word for word after "where", so it must be a complete
                // SQL boolean expression. Null and empty both mean no filter. For example,
                // "STATEMENT_TYPE = 2" gives the base select followed by " where STATEMENT_TYPE =
                // 2".
                if (condition != null)
                    if (condition.Length != 0)
                        retrieveCondition = retrieveCondition + " where " + condition;

                SQLiteCommand cmd = new SQLiteCommand(retrieveCondition, conn);
                SQLiteDataReader rdr = cmd.ExecuteReader();
                if (rdr == null)
                {
                    return retVal;
                }

                while (rdr.Read())
                {
                    // Columns are read by position in the select list. PAYER_ID, NAME and REG_NO
                    // must be non-NULL text and STATEMENT_TYPE an integer. Only NOTES may be NULL,
                    // and it then becomes an empty string.
                    string payerID = rdr.GetString(0);
                    string name = rdr.GetString(1);
                    int stmtType = rdr.GetInt32(3);
                    string regNo = rdr.GetString(2);
                    string notes = "";
                    if (! rdr.IsDBNull(4))
                        notes = rdr.GetString(4);

                    // The constructor takes the statement type before the registration number,
                    // unlike the select order, and receives a reference to this database.
                    TaxpayerInfo ti = new TaxpayerInfo(payerID, name, stmtType, regNo, this);
                    ti.Notes = notes;
                    retVal.Add(ti);
                }

                rdr.Close();
                rdr.Dispose();
                cmd.Dispose();

                // now that we've query'ed the basic taxpayer info, see if any amends exist,
                // and update it...

                if (tables.Contains("AMEND_INFO"))
                {
                    // Runs only when AMEND_INFO is in the cached table list. Because it uses
                    // select *, the table's own column order matters: the payer number must be
                    // first as an integer, then date, reason and status as text, each of which may
                    // be NULL.
                    cmd = new SQLiteCommand("select * from AMEND_INFO", conn);
                    rdr = cmd.ExecuteReader();

                    if (rdr == null)
                    {
                        return retVal;
                    }

                    while (rdr.Read())
                    {
                        // Compared with each listed taxpayer's PayerNumber to attach the amend
                        // details.
                        int amendPayer = rdr.GetInt32(0);
                        string amendDate = "";
                        string amendReason = "";
                        string amendStatus = "";
                        if (!rdr.IsDBNull(1))
                            amendDate = rdr.GetString(1);
                        if (!rdr.IsDBNull(2))
                            amendReason = rdr.GetString(2);
                        if (!rdr.IsDBNull(3))
                            amendStatus = rdr.GetString(3);

                        // Scans the whole list for every amend row. Every taxpayer with a matching
                        // number is updated, and a later amend row for the same payer overwrites
                        // an earlier one. Amend rows whose payer is not in the list, for example
                        // one filtered out by condition, change nothing.
                        foreach (TaxpayerInfo ti in retVal)
                        {
                            if (ti.PayerNumber == amendPayer)
                            {
                                ti.AmendDate = amendDate;
                                ti.AmendReason = amendReason;
                                ti.AmendStatus = amendStatus;
                            }
                        }
                    }
                    rdr.Dispose();
                    cmd.Dispose();
                }
            }
            catch (System.Exception e)
            {
                // Every failure, SQLite or not, comes out as a plain Exception with the usual
                // message rewrite.
                throw new System.Exception(e.Message.Replace(
                    Strings.PlatformCompatibility.TextRetrieve("SQLError3"),
                    Strings.PlatformCompatibility.TextRetrieve("SQLError4")));
            }

            return retVal;
        }

        /// <summary>
        /// gets the number of records matching the passed condition
        /// </summary>
        /// <param name="condition">SQL filter clause</param>
        /// <returns></returns>
        public int GetTaxpayerCount(string condition)
        {
            return 1;
        }

        /// <summary>
        /// Adds the passed DataTable as a table in the DB by creating the (appropriate) extra schema for
        /// that table...does nothing if the table already exists...
        /// </summary>
        public void PutTable(System.Data.DataTable t)
        {
            // Only names in the cached list count as existing. StringCollection.Contains compares
            // case-sensitively, so "Payers" and "PAYERS" are treated as different tables here.
            if (tables.Contains(t.TableName))
            {
                return;
            }

            // The statement starts with the SQLCreateTable resource text followed directly by the
            // table name and " ( ".
            string stmt =
                Strings.PlatformCompatibility.TextRetrieve("SQLCreateTable")
                + t.TableName + " ( ";

            // String columns become CHAR(254), Int32 columns INTEGER and Double columns REAL. For
            // example, an Int32 column PAYER_ID followed by a String column NAME gives "PAYER_ID
            // INTEGER, NAME  CHAR(254), ".
            foreach (System.Data.DataColumn dc in t.Columns)
            {
                stmt = stmt + dc.ColumnName + " ";
                switch (dc.DataType.Name)
                {
                    case "String":
                        stmt += " CHAR(254), ";
                        break;

                    case "Int32":
                        stmt += " INTEGER, ";
                        break;

                    case "Double":
                        stmt += " REAL, ";
                        break;
                }
            }

            // The column list ends in ", ". The text appended after it depends on whether the
            // table has the TableIDCol column, and that text must complete the statement.
            if (t.Columns.Contains(Strings.PlatformCompatibility.TextRetrieve("TableIDCol")))
                stmt = stmt + Strings.PlatformCompatibility.TextRetrieve("SQLConsistencyCheck");
            else
                stmt = stmt + Strings.PlatformCompatibility.TextRetrieve("SQLPrimaryKeyCheck");

            try
            {
                using (var cmd = conn.CreateCommand())
                {
                    cmd.CommandText = stmt;
                    int retVal = cmd.ExecuteNonQuery();
                    // The name is added to the cache only after the create succeeds, so a failed
                    // create leaves the table unknown and a later call tries again.
                    tables.Add(t.TableName);
                    cmd.Dispose();
                }
            }
            catch (SQLiteException se)
            {
                string msg = se.Message;
                msg = msg.Replace(Strings.PlatformCompatibility.TextRetrieve("SQLError3"),
                    Strings.PlatformCompatibility.TextRetrieve("SQLError4"));
                throw new System.Exception(msg);
            }
        }

        /// <summary>
        /// put a table with the given name...
        /// </summary>
        /// <param name="name">name of the table to create in the DB...but not the
        /// structure of the table(!!)</param>
        public void PutTable(string name)
        {
            if (tables.Contains(name))
            {
                return;
            }

            // The whole column layout comes from the EmptyTable resource text, so every table made
            // this way has the same structure.
            string stmt =
                Strings.PlatformCompatibility.TextRetrieve("SQLCreateTable")
                + name + Strings.PlatformCompatibility.TextRetrieve("EmptyTable");

            try
            {
                using (var cmd = conn.CreateCommand())
                {
                    cmd.CommandText = stmt;
                    int retVal = cmd.ExecuteNonQuery();
                    // Recorded only after the create succeeds, as in the DataTable overload.
                    int addVal = tables.Add(name);
                    cmd.Dispose();
                }
            }
            catch (SQLiteException se)
            {
                string msg = se.Message;
                msg = msg.Replace(Strings.PlatformCompatibility.TextRetrieve("SQLError3"),
                    Strings.PlatformCompatibility.TextRetrieve("SQLError4"));
                throw new System.Exception(msg);
            }
        }

        //true if the two values are equal within a small tolerance
        private bool AreClose(double a, double b)
        {
            // Open interval of half-width 1e-05 around b. For example, AreClose(0.000009, 0) is
            // true, while AreClose(0.00001, 0) is false because the bounds are exclusive.
            return a > b - 1e-05 && a < b + 1e-05;
        }

        /// <summary>
        /// stores the row as one record per non-empty column in the named table
        /// </summary>
        /// <param name="name">name of the table holding one record per column value</param>
        /// <param name="row">the row to store</param>
        /// <param name="duplicate">set if the records already exist</param>
        public void PutRow(string name, System.Data.DataRow row, out bool duplicate)
        {
            try
            {
                // Set first so the out parameter has a value on every path, including the early
                // return.
                duplicate = false;
                System.Data.DataTable t = row.Table;
                // A row whose table has no payer ID column is skipped silently, with duplicate
                // false.
                if (t.Columns.Contains(Strings.PlatformCompatibility.TextRetrieve("PayerIDCol"))
                    == false)
                {
                    return;
                }

                // A single insert command is reused for every column, and only the parameter
                // values change per iteration.
                string stmt =
                    Strings.PlatformCompatibility.TextRetrieve("SQLInsertToNamedTable") + name
                    + Strings.PlatformCompatibility.TextRetrieve("SQLNormalizedValues");

                SQLiteCommand cmd = conn.CreateCommand();
                cmd.CommandText = stmt;

                // These parameters are built from a DbType, a size and a source column, so they
                // carry no parameter name. They bind to the statement's placeholders by position,
                // which means the Add order (payer, column, table, type, int, double, string) must
                // match SQLNormalizedValues.
                SQLiteParameter payerParm = new SQLiteParameter(DbType.Int32, 0,
                    Strings.PlatformCompatibility.TextRetrieve("PayerIDCol"));
                // The payer ID cell must hold an Int32. The cast throws for any other type or for
                // DBNull.
                payerParm.Value = (int)row[Strings.PlatformCompatibility.TextRetrieve("PayerIDCol")];
                cmd.Parameters.Add(payerParm);

                SQLiteParameter colParm = new SQLiteParameter(DbType.String, 0,
                    Strings.PlatformCompatibility.TextRetrieve("ColumnNameCol"));
                cmd.Parameters.Add(colParm);

                SQLiteParameter tableParm = new SQLiteParameter(DbType.Int32, 0,
                    Strings.PlatformCompatibility.TextRetrieve("TableIDCol"));
                // A missing table ID column and a NULL table ID both store 0, so such rows share
                // table id 0.
                if (t.Columns.Contains(Strings.PlatformCompatibility.TextRetrieve("TableIDCol")))
                {
                    if (row.IsNull(Strings.PlatformCompatibility.TextRetrieve("TableIDCol")))
                        tableParm.Value = 0;
                    else
                        tableParm.Value = (int)row[Strings.PlatformCompatibility.TextRetrieve("TableIDCol")];
                }
                else
                    tableParm.Value = 0;
                cmd.Parameters.Add(tableParm);

                SQLiteParameter typeParm = new SQLiteParameter(DbType.Int32, 0,
                    Strings.PlatformCompatibility.TextRetrieve("ValueTypeCol"));
                cmd.Parameters.Add(typeParm);
                SQLiteParameter intParm = new SQLiteParameter(DbType.Int32, 0,
                    Strings.PlatformCompatibility.TextRetrieve("IntValueCol"));
                cmd.Parameters.Add(intParm);
                SQLiteParameter doubleParm = new SQLiteParameter(DbType.Double, 0,
                    Strings.PlatformCompatibility.TextRetrieve("DoubleValueCol"));
                cmd.Parameters.Add(doubleParm);
                SQLiteParameter stringParm = new SQLiteParameter(DbType.String, 0,
                    Strings.PlatformCompatibility.TextRetrieve("StringValueCol"));
                cmd.Parameters.Add(stringParm);

                // Null cells, the payer ID and the table ID produce no record. Each remaining
                // column becomes one insert carrying its name, a type tag and its value in exactly
                // one of the three value slots, with the other two set to NULL.
                foreach (System.Data.DataColumn dc in t.Columns)
                {
                    if (row.IsNull(dc.Ordinal))
                    {
                        continue;
                    }
                    if (dc.ColumnName.Equals(
                        Strings.PlatformCompatibility.TextRetrieve("PayerIDCol")))
                    {
                        continue;
                    }
                    if (dc.ColumnName.Equals(
                        Strings.PlatformCompatibility.TextRetrieve("TableIDCol")))
                    {
                        continue;
                    }

                    colParm.Value = dc.ColumnName;
                    // The type is matched by its full name from DataType.ToString() against
                    // resource texts.
                    string typeName = dc.DataType.ToString();
                    if (typeName.Equals(
                        Strings.PlatformCompatibility.TextRetrieve("DoubleTypeName")))
                    {
                        typeParm.Value = StoredValueType.Double;
                        // A double within 1e-05 of zero counts as empty and is not stored. For
                        // example, 0.000004 is skipped, while 0.5 gets a record with type Double.
                        if (AreClose((double)row[dc.Ordinal], 0d))
                        {
                            continue;
                        }
                        doubleParm.Value = row[dc.Ordinal];
                        intParm.Value = DBNull.Value;
                        stringParm.Value = DBNull.Value;
                    }
                    else if (typeName.Equals(Strings.PlatformCompatibility.TextRetrieve("IntTypeName"))
                        || typeName.Equals(Strings.PlatformCompatibility.TextRetrieve("IntegralTypeName2"))
                        || typeName.Equals(Strings.PlatformCompatibility.TextRetrieve("IntegralTypeName3")))
                    {
                        typeParm.Value = StoredValueType.Int;
                        // All three integral type names go through Convert.ToInt64 for the zero
                        // test, so a zero of any of them is skipped. Non-zero values are bound
                        // through the Int32 slot.
                        if (Convert.ToInt64(row[dc.Ordinal]) == 0)
                        {
                            continue;
                        }
                        intParm.Value = row[dc.Ordinal];
                        doubleParm.Value = DBNull.Value;
                        stringParm.Value = DBNull.Value;
                    }
                    else
                    {
                        typeParm.Value = StoredValueType.Text;
                        // Any other type is stored as text. The value is skipped when its
                        // ToString() is empty, but the value object itself is bound, not its
                        // string.
                        if (row[dc.Ordinal].ToString().Length == 0)
                        {
                            continue;
                        }
                        stringParm.Value = row[dc.Ordinal];
                        intParm.Value = DBNull.Value;
                        doubleParm.Value = DBNull.Value;
                    }

                    // Every stored column must insert exactly one record. Otherwise an exception
                    // naming the source table is thrown.
                    int nrd = cmd.ExecuteNonQuery();
                    if (nrd != 1)
                    {
                        throw new System.Exception(
                            Strings.PlatformCompatibility.TextRetrieve("SQLExecReportsError3")
                            + t.TableName + Strings.PlatformCompatibility.TextRetrieve("QuoteSemicolon"));
                    }
                }

                cmd.Dispose();
            }
            catch (SQLiteException se)
            {
                string msg = se.Message;
                // Any constraint violation, such as a record that already exists for the same key,
                // ends the whole row with duplicate set to true. Records inserted for earlier
                // columns of the row stay in the table.
                if (se.ResultCode == SQLiteErrorCode.Constraint)
                {
                    duplicate = true;
                    return;
                }
                msg = msg.Replace(
                    Strings.PlatformCompatibility.TextRetrieve("SQLError3"),
                    Strings.PlatformCompatibility.TextRetrieve("SQLError4"));
                throw new System.Exception(msg);
            }
        }

        /// <summary>
        /// Value of the first undo_info row's applied_date, or today's date after a partial-import
        /// open.
        /// </summary>
        public string AppliedDate
        {
            get
            {
                return this.appliedDate;
            }
        }

        /// <summary>
        /// Empty until an undo_info row has been read.
        /// </summary>
        public string LastImportBatchName
        {
            get
            {
                return this.lastImportBatchName;
            }
        }

        /// <summary>
        /// Stays -1 until an undo_info row has been read.
        /// </summary>
        public int LastImportDate
        {
            get
            {
                return this.lastImportDate;
            }
        }

        /// <summary>
        /// Stays -1 until an undo_info row has been read.
        /// </summary>
        public int ValueType
        {
            get
            {
                return this.valueType;
            }
        }


        /// <summary>
        /// Reads from the table that has the same name as tbl.
        /// </summary>
        public void Copy(DataTable tbl, int dbID)
        {
            Copy(tbl.TableName, dbID, tbl);
        }

        //reads the rows of the named table into the passed DataTable
        //  * column values are copied only if the column exists in both tables
        //  * NULL values are not copied
        public void Copy(string name, int dbID, DataTable tbl)
        {
            // The number dbID is appended to the SQLAttachedWhere text to select the rows of the
            // named table.
            string stmt = Strings.PlatformCompatibility.TextRetrieve("SQLSelectAttached") + 
                name + Strings.PlatformCompatibility.TextRetrieve("SQLAttachedWhere") + dbID;

            SQLiteCommand cmd = new SQLiteCommand(stmt, conn);
            SQLiteDataReader drd = cmd.ExecuteReader();
            // No rows leaves tbl unchanged.
            if ((drd == null) || (drd.HasRows == false))
            {
                return;
            }

            while (drd.Read())
            {
                System.Data.DataRow row = tbl.NewRow();
                // Result columns are matched to tbl by name. Extra result columns and NULL values
                // are dropped, and tbl columns missing from the result keep their defaults.
                for (int ord = 0; ord < drd.FieldCount; ord++)
                {
                    string colName = drd.GetName(ord);
                    if ((tbl.Columns.Contains(colName)) && (drd.IsDBNull(ord) == false))
                    {
                            row[colName] = drd.GetValue(ord);
                    }
                }
                // Each result row becomes a new row in tbl, so copying twice appends the rows
                // twice. Rows.Add also applies tbl's constraints.
                tbl.Rows.Add(row);
            }

            drd.Close();
            drd.Dispose();

            cmd.Dispose();
        }

        /// <summary>
        /// Inserts the whole row into the table named by row.Table.TableName, with one positional
        /// parameter per column in column order.
        /// </summary>
        public void PutRow(System.Data.DataRow row)
        {

            try
            {
                System.Data.DataTable t = row.Table;
                string stmt =
                    Strings.PlatformCompatibility.TextRetrieve("SQLInsertToNamedTable")
                    + t.TableName
                    + Strings.PlatformCompatibility.TextRetrieve("SQLValuesStart");
                string valuesPut = Strings.PlatformCompatibility.TextRetrieve("SQLVALUESbracket");

                // The column list and the placeholder list are built in the same loop, so both
                // have one entry per column. The TrimEnd calls below then strip the trailing
                // commas and spaces left by the last separator.
                foreach (System.Data.DataColumn dc in t.Columns)
                {
                    stmt = stmt + dc.ColumnName
                        + Strings.PlatformCompatibility.TextRetrieve("SQLColumnsNext");
                    valuesPut = valuesPut +
                        Strings.PlatformCompatibility.TextRetrieve("SQLValuesNext");
                }

                String tmpvpu = valuesPut.TrimEnd(new char[] { ',', ' ' });
                String tmpstmt = stmt.TrimEnd(new char[] { ',', ' ' });
                stmt = tmpstmt;
                valuesPut = tmpvpu;
                // The statement is completed with the placeholder list and the QuoteSemicolon
                // text.
                stmt = stmt + valuesPut
                    + Strings.PlatformCompatibility.TextRetrieve("QuoteSemicolon");

                SQLiteCommand cmd = conn.CreateCommand();
                cmd.CommandText = stmt;

                foreach (System.Data.DataColumn dc in t.Columns)
                {
                    // The int type name maps to Int32 and the double type name to Double. Every
                    // other type, including the other integral types accepted by the per-column
                    // methods, is bound as String.
                    DbType dt = DbType.String;
                    if (
                        dc.DataType.ToString().Equals(Strings.PlatformCompatibility.TextRetrieve("IntTypeName")) == true)
                    {
                        dt = DbType.Int32;
                    }
                    else if (
                        dc.DataType.ToString().Equals(
                        Strings.PlatformCompatibility.TextRetrieve("DoubleTypeName")) == true)
                    {
                        dt = DbType.Double;
                    }

                    SQLiteParameter parm = new SQLiteParameter(dt, 0, dc.ColumnName);
                    // A null cell leaves the parameter's Value unset.
                    if (row.IsNull(dc.Ordinal) == false)
                    {
                        parm.Value = row[dc.Ordinal];
                    }
                    cmd.Parameters.Add(parm);
                }

                int retval = cmd.ExecuteNonQuery();
                cmd.Dispose();
                // The command is disposed before this check, so it is released whether or not the
                // count is 1.
                if (retval != 1)
                {
                    throw new System.Exception(Strings.PlatformCompatibility.TextRetrieve
                        ("SQLExecReportsError3") + t.TableName
                        + Strings.PlatformCompatibility.TextRetrieve("QuoteSemicolon"));
                }
            }
            catch (SQLiteException se)
            {
                string msg = se.Message;
                // An SQLite error whose message contains this exact text is swallowed, so
                // inserting a row whose payer_id and table_id pair already exists does nothing.
                // The check looks at the message text, not the result code. Exceptions that are
                // not SQLiteException, including the row-count one above, reach the caller
                // unchanged.
                if (msg.Contains("columns payer_id, table_id are not unique") == false)
                {
                    msg = msg.Replace(
                        Strings.PlatformCompatibility.TextRetrieve("SQLError3"),
                        Strings.PlatformCompatibility.TextRetrieve("SQLError4"));
                    throw new System.Exception(msg);
                }
            }
        }

        /// <summary>
        /// Updates the row keyed by payer ID, and by table ID when the table has that column. If
        /// the update does not hit exactly one row and no row has this payer ID, the row is
        /// inserted instead.
        /// </summary>
        public void RevisePut(System.Data.DataRow row)
        {
            try
            {
                System.Data.DataTable t = row.Table;
                bool hasTableID = t.Columns.Contains(
                    Strings.PlatformCompatibility.TextRetrieve("TableIDCol"));

                // Every column except the payer ID and table ID is written into the SET list, each
                // followed by the SQLParameterName text.
                string stmt =
                    Strings.PlatformCompatibility.TextRetrieve("SQLUpdatePre") + t.TableName +
                    Strings.PlatformCompatibility.TextRetrieve("SQLSetNow");

                foreach (System.Data.DataColumn dc in t.Columns)
                {
                    if (dc.ColumnName.Equals(
                        Strings.PlatformCompatibility.TextRetrieve("PayerIDCol")))
                    {
                        //never update this column...
                        continue;
                    }
                    if (dc.ColumnName.Equals(
                        Strings.PlatformCompatibility.TextRetrieve("TableIDCol")))
                    {
                        //never update this column...
                        continue;
                    }

                    stmt = stmt + dc.ColumnName
                        + Strings.PlatformCompatibility.TextRetrieve("SQLParameterName");
                }

                // Removes the separator left after the last column.
                stmt = stmt.TrimEnd(new char[] { ',', ' ' });

                // we always update for a particular taxpayer id
                stmt = stmt + Strings.PlatformCompatibility.TextRetrieve("SQLWHEREPayer");
                // The table ID condition is added only when the row's table has that column.
                if (hasTableID)
                {
                    stmt = stmt + Strings.PlatformCompatibility.TextRetrieve("SQLAndTable");
                }

                SQLiteCommand cmd = conn.CreateCommand();
                cmd.CommandText = stmt;

                SQLiteParameter parm;
                // Parameters are added in the same column order as the SET list, then payer ID and
                // table ID last, to match the positional placeholders in the WHERE part.
                foreach (System.Data.DataColumn dc in t.Columns)
                {
                    if (dc.ColumnName.Equals(
                        Strings.PlatformCompatibility.TextRetrieve("PayerIDCol")))
                    {
                        continue;
                    }
                    if (dc.ColumnName.Equals(
                        Strings.PlatformCompatibility.TextRetrieve("TableIDCol")))
                    {
                        continue;
                    }

                    DbType dt = DbType.String;
                    if (dc.DataType.ToString().Equals(
                        Strings.PlatformCompatibility.TextRetrieve("IntTypeName")))
                    {
                        dt = DbType.Int32;
                    }
                    else if (dc.DataType.ToString().Equals(
                        Strings.PlatformCompatibility.TextRetrieve("DoubleTypeName")))
                    {
                        dt = DbType.Double;
                    }

                    parm = new SQLiteParameter(dt, 0, dc.ColumnName);
                    if (row.IsNull(dc.Ordinal))
                    {
                        // A null cell binds DBNull, so the column is cleared in the database.
                        // PutRow leaves the value unset instead.
                        parm.Value = DBNull.Value;
                    }
                    else
                    {
                        parm.Value = row[dc.Ordinal];
                    }

                    cmd.Parameters.Add(parm);
                }

                parm = new SQLiteParameter(DbType.Int32, 0,
                    Strings.PlatformCompatibility.TextRetrieve("PayerIDCol"));
                // The payer value is bound as it is, without the Int32 cast the per-column methods
                // use.
                parm.Value = row[Strings.PlatformCompatibility.TextRetrieve("PayerIDCol")];
                cmd.Parameters.Add(parm);

                if (hasTableID)
                {
                    parm = new SQLiteParameter(DbType.Int32, 0,
                        Strings.PlatformCompatibility.TextRetrieve("TableIDCol"));
                    // A NULL table ID matches rows stored with table id 0.
                    if (row.IsNull(Strings.PlatformCompatibility.TextRetrieve("TableIDCol")))
                        parm.Value = 0;
                    else
                        parm.Value = (int)row[Strings.PlatformCompatibility.TextRetrieve("TableIDCol")];
                    cmd.Parameters.Add(parm);
                }

                int nrd = cmd.ExecuteNonQuery();
                cmd.Dispose();
                // When the update does not hit exactly one row, the table is searched for any row
                // with this payer ID. None means the row is new and PutRow inserts it; otherwise
                // an exception is thrown. For example, updating payer 7 in a table with no payer-7
                // rows changes 0 rows, the search finds nothing, and the row is inserted.
                if (nrd != 1)
                {
                    object[] sParam =
                    {
                        Strings.PlatformCompatibility.TextRetrieve("SelectString"),
                        t.TableName,
                        Strings.PlatformCompatibility.TextRetrieve("SQLAttachedWhere"),
                        row[Strings.PlatformCompatibility.TextRetrieve("PayerIDCol")]
                    };
                    // The search text puts the payer ID into the SQL as text and filters by payer
                    // only. With a table ID column, a payer that has rows under other table ids
                    // therefore takes the exception path.
                    string sSel = string.Concat(sParam);
                    SQLiteCommand cmdTmp = new SQLiteCommand(sSel, conn);
                    SQLiteDataReader drd = cmdTmp.ExecuteReader();
                    if ((drd == null) || (drd.HasRows == false))
                    {
                        if (drd != null) drd.Close();
                        if (cmdTmp != null) cmdTmp.Dispose();
                        // PutRow swallows a duplicate payer and table pair and raises plain
                        // exceptions, which pass through this method's SQLiteException catch
                        // untouched.
                        PutRow(row);
                    }
                    else
                    {
                        if (drd != null) drd.Close();
                        if (cmdTmp != null) cmdTmp.Dispose();
                        throw new System.Exception(
                            Strings.PlatformCompatibility.TextRetrieve("SQLExecRevisereports3")
                            + t.TableName + Strings.PlatformCompatibility.TextRetrieve("QuoteSemicolon"));
                    }
                }
            }
            catch (SQLiteException se)
            {
                string msg = se.Message;
                msg = msg.Replace(
                    Strings.PlatformCompatibility.TextRetrieve("SQLError3"),
                    Strings.PlatformCompatibility.TextRetrieve("SQLError4"));
                // A rewritten message containing the UnableModifyRow text gets two more resource
                // texts appended before it is thrown.
                if (msg.Contains(Strings.PlatformCompatibility.TextRetrieve("UnableModifyRow")))
                {
                    msg = msg + Strings.PlatformCompatibility.TextRetrieve("UnableModifyRow2");
                    msg = msg + Strings.PlatformCompatibility.TextRetrieve("SpringWarning11");
                }
                throw new System.Exception(msg);
            }
        }

        /// <summary>
        /// updates the records of the row in the named table holding one record per column
        /// value...empty values are deleted, missing records are inserted
        /// </summary>
        public void RevisePut(string name, System.Data.DataRow row)
        {
            // Keeps the per-column records in step with the row. Empty values delete their record,
            // and other values update it or insert it when missing.
            try
            {
                System.Data.DataTable t = row.Table;
                // As in the per-column PutRow, a row without a payer ID column is ignored.
                if (t.Columns.Contains(Strings.PlatformCompatibility.TextRetrieve("PayerIDCol"))
                    == false)
                {
                    return;
                }

                string stmt =
                    Strings.PlatformCompatibility.TextRetrieve("SQLUpdatePre") + name
                    + Strings.PlatformCompatibility.TextRetrieve("SQLNormalizedSet");
                // The update command is reused, and its text and parameter list are reset before
                // each update and each insert.
                SQLiteCommand cmd = conn.CreateCommand();

                // The parameter objects are created once and shared by the update, insert and
                // delete commands. Only their values change per column.
                SQLiteParameter payerParm = new SQLiteParameter(DbType.Int32, 0,
                    Strings.PlatformCompatibility.TextRetrieve("PayerIDCol"));
                payerParm.Value = (int)row[Strings.PlatformCompatibility.TextRetrieve("PayerIDCol")];
                SQLiteParameter colParm = new SQLiteParameter(DbType.String, 0,
                    Strings.PlatformCompatibility.TextRetrieve("ColumnNameCol"));
                SQLiteParameter tableParm = new SQLiteParameter(DbType.Int32, 0,
                    Strings.PlatformCompatibility.TextRetrieve("TableIDCol"));
                // A missing or NULL table ID becomes 0, the same key the per-column PutRow stores.
                if (t.Columns.Contains(Strings.PlatformCompatibility.TextRetrieve("TableIDCol")))
                {
                    if (row.IsNull(Strings.PlatformCompatibility.TextRetrieve("TableIDCol")))
                        tableParm.Value = 0;
                    else
                        tableParm.Value = (int)row[Strings.PlatformCompatibility.TextRetrieve("TableIDCol")];
                }
                else
                    tableParm.Value = 0;

                SQLiteParameter typeParm = new SQLiteParameter(DbType.Int32, 0,
                    Strings.PlatformCompatibility.TextRetrieve("ValueTypeCol"));
                SQLiteParameter intParm = new SQLiteParameter(DbType.Int32, 0,
                    Strings.PlatformCompatibility.TextRetrieve("IntValueCol"));
                SQLiteParameter doubleParm = new SQLiteParameter(DbType.Double, 0,
                    Strings.PlatformCompatibility.TextRetrieve("DoubleValueCol"));
                SQLiteParameter stringParm = new SQLiteParameter(DbType.String, 0,
                    Strings.PlatformCompatibility.TextRetrieve("StringValueCol"));

                // The delete is keyed by payer, column name and table id, and removes a single
                // column's record when its new value is empty.
                SQLiteCommand delCmd = conn.CreateCommand();
                delCmd.CommandText = Strings.PlatformCompatibility.TextRetrieve("SQLDeletePre") + name
                    + Strings.PlatformCompatibility.TextRetrieve("SQLNormalizedWhere");
                delCmd.Parameters.Clear();
                delCmd.Parameters.Add(payerParm);
                delCmd.Parameters.Add(colParm);
                delCmd.Parameters.Add(tableParm);

                // For each column, a null, a near-zero number or empty text deletes its record;
                // any other value updates it, with an insert when the update does not hit exactly
                // one record. For example, X going from 5 to 0 deletes X's record, and X going
                // from no record to 3 updates nothing and then inserts one.
                foreach (System.Data.DataColumn dc in t.Columns)
                {
                    if (dc.ColumnName.Equals(
                        Strings.PlatformCompatibility.TextRetrieve("PayerIDCol")))
                    {
                        //never update this column...
                        continue;
                    }
                    if (dc.ColumnName.Equals(
                        Strings.PlatformCompatibility.TextRetrieve("TableIDCol")))
                    {
                        //never update this column...
                        continue;
                    }

                    colParm.Value = dc.ColumnName;
                    // Deleting a record that does not exist is harmless, since the delete's row
                    // count is not checked.
                    if (row.IsNull(dc.Ordinal))
                    {
                        delCmd.ExecuteNonQuery();
                        continue;
                    }

                    string typeName = dc.DataType.ToString();
                    if (typeName.Equals(
                        Strings.PlatformCompatibility.TextRetrieve("DoubleTypeName")))
                    {
                        typeParm.Value = StoredValueType.Double;
                        // The same emptiness tests as the per-column PutRow decide deletion, so
                        // both methods agree on what is stored.
                        if (AreClose((double)row[dc.Ordinal], 0d))
                        {
                            delCmd.ExecuteNonQuery();
                            continue;
                        }
                        doubleParm.Value = row[dc.Ordinal];
                        intParm.Value = DBNull.Value;
                        stringParm.Value = DBNull.Value;
                    }
                    else if (typeName.Equals(Strings.PlatformCompatibility.TextRetrieve("IntTypeName"))
                        || typeName.Equals(Strings.PlatformCompatibility.TextRetrieve("IntegralTypeName2"))
                        || typeName.Equals(Strings.PlatformCompatibility.TextRetrieve("IntegralTypeName3")))
                    {
                        typeParm.Value = StoredValueType.Int;
                        if (Convert.ToInt64(row[dc.Ordinal]) == 0)
                        {
                            delCmd.ExecuteNonQuery();
                            continue;
                        }
                        intParm.Value = row[dc.Ordinal];
                        doubleParm.Value = DBNull.Value;
                        stringParm.Value = DBNull.Value;
                    }
                    else
                    {
                        typeParm.Value = StoredValueType.Text;
                        if (row[dc.Ordinal].ToString().Length == 0)
                        {
                            delCmd.ExecuteNonQuery();
                            continue;
                        }
                        stringParm.Value = row[dc.Ordinal];
                        intParm.Value = DBNull.Value;
                        doubleParm.Value = DBNull.Value;
                    }

                    cmd.CommandText = stmt;
                    // The update binds the type and the three value slots first and the key
                    // (payer, column, table) last. The insert below uses the key-first order of
                    // SQLNormalizedValues, as in the per-column PutRow.
                    cmd.Parameters.Clear();
                    cmd.Parameters.Add(typeParm);
                    cmd.Parameters.Add(intParm);
                    cmd.Parameters.Add(doubleParm);
                    cmd.Parameters.Add(stringParm);
                    cmd.Parameters.Add(payerParm);
                    cmd.Parameters.Add(colParm);
                    cmd.Parameters.Add(tableParm);
                    int nrd = cmd.ExecuteNonQuery();
                    if (nrd != 1)
                    {
                        // no record yet for this column, so insert one
                        cmd.CommandText =
                            Strings.PlatformCompatibility.TextRetrieve("SQLInsertToNamedTable") + name
                            + Strings.PlatformCompatibility.TextRetrieve("SQLNormalizedValues");
                        cmd.Parameters.Clear();
                        cmd.Parameters.Add(payerParm);
                        cmd.Parameters.Add(colParm);
                        cmd.Parameters.Add(tableParm);
                        cmd.Parameters.Add(typeParm);
                        cmd.Parameters.Add(intParm);
                        cmd.Parameters.Add(doubleParm);
                        cmd.Parameters.Add(stringParm);
                        // The insert must add exactly one record, or an exception naming the
                        // source table is thrown.
                        nrd = cmd.ExecuteNonQuery();
                        if (nrd != 1)
                        {
                            throw new System.Exception(
                                Strings.PlatformCompatibility.TextRetrieve("SQLExecReportsError3")
                                + t.TableName
                                + Strings.PlatformCompatibility.TextRetrieve("QuoteSemicolon"));
                        }
                    }
                }

                if (cmd != null) cmd.Dispose();
                if (delCmd != null) delCmd.Dispose();
            }
            catch (SQLiteException se)
            {
                string msg = se.Message;
                msg = msg.Replace(
                    Strings.PlatformCompatibility.TextRetrieve("SQLError3"),
                    Strings.PlatformCompatibility.TextRetrieve("SQLError4"));
                throw new System.Exception(msg);
            }
        }

        /// <summary>
        /// deletes the records of every column of the row from the named table holding one
        /// record per column value
        /// </summary>
        public void DeleteRow(string name, System.Data.DataRow row)
        {
            // Removes every column's record for this payer and table id, one delete per column
            // other than the two IDs, whatever the cell holds. Exceptions are not caught here, so
            // SQLite errors reach the caller with their original message.
            System.Data.DataTable t = row.Table;
            SQLiteCommand cmd = conn.CreateCommand();
            cmd.CommandText = Strings.PlatformCompatibility.TextRetrieve("SQLDeletePre") + name
                + Strings.PlatformCompatibility.TextRetrieve("SQLNormalizedWhere");

            SQLiteParameter payerParm = new SQLiteParameter(DbType.Int32, 0,
                Strings.PlatformCompatibility.TextRetrieve("PayerIDCol"));
            // The payer ID cell must hold an Int32, or the cast throws.
            payerParm.Value = (int)row[Strings.PlatformCompatibility.TextRetrieve("PayerIDCol")];
            SQLiteParameter colParm = new SQLiteParameter(DbType.String, 0,
                Strings.PlatformCompatibility.TextRetrieve("ColumnNameCol"));
            SQLiteParameter tableParm = new SQLiteParameter(DbType.Int32, 0,
                Strings.PlatformCompatibility.TextRetrieve("TableIDCol"));
            if (t.Columns.Contains(Strings.PlatformCompatibility.TextRetrieve("TableIDCol")))
            {
                if (row.IsNull(Strings.PlatformCompatibility.TextRetrieve("TableIDCol")))
                    tableParm.Value = 0;
                else
                    tableParm.Value = (int)row[Strings.PlatformCompatibility.TextRetrieve("TableIDCol")];
            }
            else
                tableParm.Value = 0;

            cmd.Parameters.Add(payerParm);
            cmd.Parameters.Add(colParm);
            cmd.Parameters.Add(tableParm);

            foreach (System.Data.DataColumn dc in t.Columns)
            {
                if (dc.ColumnName.Equals(
                    Strings.PlatformCompatibility.TextRetrieve("PayerIDCol")))
                {
                    continue;
                }
                if (dc.ColumnName.Equals(
                    Strings.PlatformCompatibility.TextRetrieve("TableIDCol")))
                {
                    continue;
                }

                colParm.Value = dc.ColumnName;
                // The row count is ignored, so a column with no stored record simply deletes
                // nothing.
                cmd.ExecuteNonQuery();
            }

            if (cmd != null) cmd.Dispose();
        }

        /// <summary>
        /// deletes the row from its table
        /// </summary>
        public void DeleteRow(System.Data.DataRow row)
        {
            // Deletes every row in the row's table that matches this payer ID, and also the table
            // ID when the table has that column. In a table without that column, all of the
            // payer's rows go.
            System.Data.DataTable t = row.Table;
            SQLiteCommand cmd = conn.CreateCommand();
            cmd.CommandText = Strings.PlatformCompatibility.TextRetrieve("SQLDeletePre") + t.TableName
                + Strings.PlatformCompatibility.TextRetrieve("SQLWHEREPayer");
            bool hasTableID = t.Columns.Contains(
                Strings.PlatformCompatibility.TextRetrieve("TableIDCol"));
            if (hasTableID)
            {
                cmd.CommandText += Strings.PlatformCompatibility.TextRetrieve("SQLAndTable");
            }

            SQLiteParameter parm = new SQLiteParameter(DbType.Int32, 0,
                Strings.PlatformCompatibility.TextRetrieve("PayerIDCol"));
            parm.Value = (int)row[Strings.PlatformCompatibility.TextRetrieve("PayerIDCol")];
            cmd.Parameters.Add(parm);

            if (hasTableID)
            {
                parm = new SQLiteParameter(DbType.Int32, 0,
                    Strings.PlatformCompatibility.TextRetrieve("TableIDCol"));
                // A NULL table ID matches rows stored with table id 0, as in RevisePut.
                if (row.IsNull(Strings.PlatformCompatibility.TextRetrieve("TableIDCol")))
                    parm.Value = 0;
                else
                    parm.Value = (int)row[Strings.PlatformCompatibility.TextRetrieve("TableIDCol")];
                cmd.Parameters.Add(parm);
            }

            int nrd = cmd.ExecuteNonQuery();
            cmd.Dispose();
        }

        /// <summary>
        /// deletes all records of the taxpayer from every table except the undo table
        /// </summary>
        public void DeleteTaxpayer(int payerID)
        {
            // A single command with one payer parameter is reused for every table, and only its
            // text changes.
            SQLiteCommand cmd = conn.CreateCommand();
            SQLiteParameter parm = new SQLiteParameter(DbType.Int32, 0,
                Strings.PlatformCompatibility.TextRetrieve("PayerIDCol"));
            parm.Value = payerID;
            cmd.Parameters.Add(parm);

            // Walks the cached table list, so it reaches the tables seen at Open or added by
            // PutTable. Each of them must have the column the SQLWHEREPayer text refers to, or
            // that delete throws and the tables after it are left untouched.
            foreach (string tableName in tables)
            {
                // The undo table is skipped by a case-sensitive name match.
                if (tableName.Equals(Strings.PlatformCompatibility.TextRetrieve("UndoTableName")))
                {
                    continue;
                }

                cmd.CommandText = Strings.PlatformCompatibility.TextRetrieve("SQLDeletePre") + tableName
                    + Strings.PlatformCompatibility.TextRetrieve("SQLWHEREPayer");
                cmd.ExecuteNonQuery();
            }

            cmd.Dispose();
        }
    }
}
