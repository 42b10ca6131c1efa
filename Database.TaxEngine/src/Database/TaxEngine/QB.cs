/*
 * Wraps one Oracle connection. It opens the connection, caches the names of existing tables and
 * reads one login-history row, then creates tables and reads, inserts, updates and deletes rows
 * from DataTable and DataRow objects. The DataRow-only methods map each column to a column of the
 * same table. The overloads that also take a table name execute one statement per column instead,
 * passing the column name as a parameter next to the row id and owner row id. Open must run before
 * any data method, because those methods use the connection field and the table list it fills.
 * Oracle errors are rethrown as plain Exceptions that carry only an edited message.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Data.OracleClient;
using System.Data;
using System.Data.Common;
using System.Collections.Specialized;
using ZenleRex.TaxEngine;

namespace Database.TaxEngine
{
    /// <summary>
    /// Most data methods use the connection field without a null check, so they need a prior
    /// successful Open and must not be called after Close has set the field back to null.
    /// </summary>
    public sealed class QB : CN
    {
        /// <summary>
        /// Stays null until OpenConnection builds it, and Close disposes it and sets it back to
        /// null; ChangeDatabase and Close both test it for null before use.
        /// </summary>
        private OracleConnection connection = null;

        /// <summary>
        /// The database name (oracle instance).
        /// </summary>
        private string databaseName = "";

        /// <summary>
        /// The database login user ID.
        /// </summary>
        private string userID = "";

        /// <summary>
        /// The database login password.
        /// </summary>
        private string password = "";

        /// <summary>
        /// The complete connection string.
        /// </summary>
        private string connectionString = "";

        /// <summary>
        /// The list of tables that exist in the database.
        /// </summary>
        private StringCollection tableNames = null;

        /// <summary>
        /// The id of this connection, part of the id code.
        /// </summary>
        private int idCode = 0;

        /// <summary>
        /// The next id code to hand out.
        /// </summary>
        private static int nextIdCode = 1;

        /// <summary>
        /// If the connection is currently is opened or closed.
        /// </summary>
        private bool isOpen = false;

        /// <summary>
        /// The read-only login history record.
        /// </summary>
        private string loginHistory = "";

        /// <summary>
        /// The read-only previous login history record.
        /// </summary>
        private string previousLoginHistory = "";

        /// <summary>
        /// The read-only number of logins in the history.
        /// </summary>
        private int loginCount = -1;

        /// <summary>
        /// The read-only number of logins previous to this one.
        /// </summary>
        private int previousLoginCount = -1;

        /// <summary>
        /// Database connection.  Call Open() to open a connection using this string.
        /// </summary>
        /// <param name="a_ConnectionString"></param>
        public QB(string a_ConnectionString)
        {
            // Only the full connection string is kept, and the login parts are blanked, so
            // OpenConnection takes its first branch and uses the string as given.
            this.connectionString = a_ConnectionString;
            this.databaseName = this.userID = this.password = "";
            this.tableNames = new StringCollection();
            this.isOpen = false;
        }

        /// <summary>
        /// The connection string is left empty so that OpenConnection builds one from these three
        /// parts with OracleConnectionStringBuilder.
        /// </summary>
        public QB(string databaseName, string userID, string password)
        {
            this.connectionString = "";
            this.databaseName = databaseName;
            this.userID = userID;
            this.password = password;
            this.tableNames = new StringCollection();
            this.isOpen = false;
        }

        /// <summary>
        /// idCode is 0 until a connection is opened; afterwards it holds the value taken from the
        /// static counter, so the first instance opened in the process gives TB.B(1) followed by 1.
        /// </summary>
        public string GetIdCode { get { return TB.B(1) + idCode; } }

        /// <summary>
        /// When a full connection string was supplied, the result is the fixed text TB.B(16) and
        /// not that string. Otherwise it is assembled from the database name and user id only, so
        /// the password is never part of the result.
        /// </summary>
        public string DBConnectionString { get { if (!string.IsNullOrEmpty(connectionString)) { return TB.B(16); } return TB.B(51) + databaseName + TB.B(102) + userID + TB.B(117); } }

        /// <summary>
        /// Opens with newDatabase set to true, so the history table is not read, and then runs two
        /// statements in order. The second statement is formatted with today's date, the version with
        /// the edition, and the schema's major and minor version, as the SQLite driver's log entry.
        /// </summary>
        public void ExecuteNonQuery()
        {
            // open the connection
            this.OpenConnection(true);

            // execute the query
            string query = TB.B(120);
            // OpenConnection(true) does nothing if the connection is already open; otherwise it
            // skips the history query. The connection is left open afterwards.
            try
            {
                // Both statements run on the same command object, one after the other, so the
                // second runs only if the first did not throw.
                using (DbCommand command = connection.CreateCommand())
                {
                    command.CommandText = query;
                    command.ExecuteNonQuery();

                    // The format receives four values in order: today's short date, the current
                    // version text joined by TB.B(750) to the numeric ProductType, and the schema
                    // major and minor versions.
                    query = string.Format(TB.B(430), DateTime.Now.ToShortDateString(), TaxFormProcessor.CurrentVersion + TB.B(750) + Convert.ToString((int)TaxApplication.ProductType), SchemaVersion.MajorVersion, SchemaVersion.MinorVersion);
                    command.CommandText = query;
                    command.ExecuteNonQuery();
                }
            }
            catch (OracleException ex)
            {
                // Only OracleException is translated here, by replacing TB.B(759) with TB.B(784)
                // in its message. Errors raised while opening arrive already wrapped by
                // OpenConnection.
                string err = ex.Message;
                err = err.Replace(TB.B(759), TB.B(784));
                throw new Exception(err);
            }

            // The explicit return has no effect beyond ending the method.
            return;
        }

        /// <summary>
        /// Call this to open the database connection, and read the connection history table.
        /// </summary>
        public void Open()
        {
            // open the connection
            this.OpenConnection(false);
        }

        /// <summary>
        /// Call this to open the database connection, and read the connection history table.
        /// </summary>
        public void Open(out bool TCFGExists)
        {
            // open the connection
            this.OpenConnection(false);

            // The flag is computed from the table list read during OpenConnection. That is a
            // case-sensitive lookup of TB.B(813), the same name DeleteRowFromAllTables skips.
            TCFGExists = this.tableNames.Contains(TB.B(813));
        }

        /// <summary>
        /// Open the connection to the database, and read the list of tables.
        /// </summary>
        private void OpenConnection(bool newDatabase)
        {
            // if the connection is already open, then return
            if (isOpen != false) return;

            // Any failure inside this block, including in the schema or history reads, is rethrown
            // as a new Exception whose message is TB.B(981) followed by the edited original
            // message.
            try
            {
                // A supplied connection string takes priority; the builder path runs only when the
                // string is null or empty.
                if (!string.IsNullOrEmpty(this.connectionString))
                {
                    connection = new OracleConnection(this.connectionString);
                }
                else
                {
                    // The two indexed keys TB.B(840) and TB.B(853) are set by name on the builder,
                    // the first to the database name and the second to false, before the user id
                    // and password properties.
                    OracleConnectionStringBuilder conStrBuilder = new OracleConnectionStringBuilder();
                    conStrBuilder[TB.B(840)] = databaseName;
                    conStrBuilder[TB.B(853)] = false;
                    conStrBuilder.UserID = userID;
                    conStrBuilder.Password = password;

                    connection = new OracleConnection(conStrBuilder.ConnectionString);
                }
                // isOpen is set straight after the open succeeds and before the table list is
                // read, so a second call returns early even if a later step here failed.
                connection.Open();
                isOpen = true;

                // next get list of tables in database
                DataTable schemaTable = connection.GetSchema(TB.B(892));
                // Each row of the schema table contributes the string in column TB.B(905).
                // StringCollection accepts duplicates, so the list is only as unique as the schema
                // rows are.
                if (schemaTable != null)
                {
                    foreach (DataRow row in schemaTable.Rows)
                    {
                        string tableName = (string)row[TB.B(905)];
                        this.tableNames.Add(tableName);
                    }
                }

                // load connect history for this instance and user. 
                if (newDatabase != true)
                {
                    // Only the first row of the history query is read. Columns 0 and 1 must be
                    // non-null strings and columns 2 and 3 non-null integers, or the typed getters
                    // throw.
                    string sqlStatement = TB.B(926);
                    OracleCommand command = new OracleCommand(sqlStatement, connection);
                    OracleDataReader reader = command.ExecuteReader();
                    // When the history query returns no rows, the method returns here, after an id
                    // code is assigned.
                    if (reader == null || reader.HasRows == false) { this.idCode = QB.nextIdCode++; return; }
                    // If the reader has rows, the four history fields are overwritten; otherwise
                    // they keep their initial values of empty text and -1.
                    if (reader.Read())
                    {
                        loginHistory = reader.GetString(0);
                        previousLoginHistory = reader.GetString(1);
                        loginCount = reader.GetInt32(2);
                        previousLoginCount = reader.GetInt32(3);
                    }
                }
                else
                {
                    // For a new database no history is read: loginHistory becomes today's short
                    // date and both counts stay at -1.
                    loginHistory = DateTime.Now.ToShortDateString();
                }

                // The static counter is shared by every instance in the process, so instances
                // opened second and third get 2 and 3. Each path through a successful open assigns
                // exactly one value.
                this.idCode = QB.nextIdCode++; // set the id for this - will be part of string identifier. 
            }
            catch (Exception ex)
            {
                // Only the message text is carried into the new exception; the original exception
                // object is not attached.
                string err = ex.Message;
                err = err.Replace(TB.B(759), TB.B(784));
                throw new Exception(TB.B(981) + err);
            }
        }

        /// <summary>
        /// If the connection exists but is not marked open, it is opened just for the switch and
        /// closed again. isOpen is never changed here, so Close ignores a connection opened this
        /// way.
        /// </summary>
        public void ChangeDatabase(string tempString)
        {
            // When Open has never been called the field is null and the method does nothing.
            if (connection != null)
            {
                bool openedTempInit = false;
                if (!isOpen)
                {
                    connection.Open();
                    openedTempInit = true;
                }
                connection.ChangeDatabase(tempString);
                if (openedTempInit)
                {
                    connection.Close();
                }
            }
        }

        /// <summary>
        /// Call this to close the database connection, but only if the connection was previously opened by calling Open().
        /// </summary>
        public void Close()
        {
            // The connection is closed only when both checks pass. After ChangeDatabase's
            // temporary open, isOpen is still false, so nothing is closed here.
            if (connection != null)
            {
                if (isOpen != false)
                {
                    // Close is followed by Dispose and a null assignment, so a later Open builds a
                    // fresh OracleConnection. tableNames is kept, and the next open appends the
                    // schema names to it again.
                    connection.Close();
                    connection.Dispose();
                    connection = null;
                    isOpen = false;

                    // GC.Collect forces a full garbage collection after the connection is
                    // released.
                    GC.Collect();
                }
            }
        }

        /// <summary>
        /// Open all client entities (company entities) from the database.
        /// </summary>
        /// <param name="a_Where"></param>
        /// <returns></returns>
        public List<ZM> LoadEntities(string a_Where)
        {
            // The table list doubles as a sign that Open ran; with no known tables the method
            // returns an empty list without touching the connection.
            List<ZM> entityList = new List<ZM>();
            if (this.tableNames.Count == 0) return entityList;

            // Every exception in this block is caught and discarded, so the caller gets whatever
            // entities were read before the failure, possibly none.
            try
            {
                // A connection closed outside Close (for example by ChangeDatabase) is reopened
                // here rather than failing.
                if (connection.State == ConnectionState.Closed)
                {
                    connection.Open();
                }

                string sqlQuery = "";

                // The optional filter text is appended after TB.B(1226) exactly as given; a null
                // or empty filter leaves the base query unchanged.
                sqlQuery = TB.B(1092);
                if (!string.IsNullOrEmpty(a_Where))
                {
                    sqlQuery += TB.B(1226) + a_Where;
                }
                OracleCommand command = new OracleCommand(sqlQuery, connection);
                OracleDataReader reader = command.ExecuteReader();
                if (reader == null) return entityList;

                // Columns 0 to 3 must be non-null, with column 2 an integer; only column 4 is
                // null-checked and defaults to empty text, which is then stored in entity.D.
                while (reader.Read())
                {
                    string entityCode = reader.GetString(0);
                    string description = reader.GetString(1);
                    int entityID = reader.GetInt32(2);
                    string entityType = reader.GetString(3);
                    string databaseName = "";
                    if (!reader.IsDBNull(4)) databaseName = reader.GetString(4);
                    ZM entity = new ZM(entityCode, description, entityID, entityType, this);
                    entity.D = databaseName;
                    entityList.Add(entity);
                }
                // The first reader is closed before the optional second query runs on the same
                // connection.
                reader.Close();

                // optionally load client only info
                if (this.tableNames.Contains(TB.B(1241)))
                {
                    // The second query runs only when the table TB.B(1241) exists. Its values are
                    // matched to the entities already read rather than creating new ones.
                    command = new OracleCommand(TB.B(1260), connection);
                    reader = command.ExecuteReader();
                    if (reader == null) return entityList;

                    while (reader.Read())
                    {
                        // Columns 1 to 3 may be null and then default to empty text; column 0 must
                        // be a non-null integer.
                        int clientEntityID = reader.GetInt32(0);
                        string accpacID = "";
                        string accpacUsername = "";
                        string bogus = "";
                        if (!reader.IsDBNull(1)) accpacID = reader.GetString(1);
                        if (!reader.IsDBNull(2)) accpacUsername = reader.GetString(2);
                        if (!reader.IsDBNull(3)) bogus = reader.GetString(3);

                        // Each second-query row is compared against the whole entity list, so
                        // every entity whose G equals column 0 is updated. A later row with the
                        // same id overwrites an earlier one's values.
                        foreach (ZM entity in entityList)
                        {
                            if (entity.G == clientEntityID)
                            {
                                entity.E = accpacID;
                                entity.F = accpacUsername;
                                entity.M = bogus;
                            }
                        }
                    }
                }

            }
            catch (Exception)
            {
            }
            return entityList;
        }

        /// <summary>
        /// The argument is ignored and the result is always 1.
        /// </summary>
        public int GetEntityID(string a_ClientCode)
        {
            return 1;
        }

        /// <summary>
        /// The existence check is the case-sensitive lookup in the cached table list, so a table
        /// created outside this instance since Open is not seen.
        /// </summary>
        public void CreateTable(DataTable a_Table)
        {
            // if the table already exists, then return
            if (this.tableNames.Contains(a_Table.TableName)) return;

            // create the table in the database
            string tableDefinition = TB.B(1371) + a_Table.TableName + TB.B(1398);

            // The fragment appended after the table name depends only on whether the DataTable has
            // a TB.B(1405) column.
            if (a_Table.Columns.Contains(TB.B(1405))) tableDefinition += TB.B(1412);
            else tableDefinition += TB.B(1509);

            // Columns named TB.B(1556) and TB.B(1405) are skipped in the loop. Any TB.B(1563)
            // column is written as TB.B(1578), the same rename that InsertRow and UpdateRow apply
            // and LoadRows reverses.
            foreach (DataColumn column in a_Table.Columns)
            {
                string name = column.ColumnName;
                // reserved words cannot be used in Oracle 10g, so we must filter all _rowid columns into rowid columns.
                if (name.Equals(TB.B(1556))) continue;
                if (name.Equals(TB.B(1405))) continue;
                if (name.Equals(TB.B(1563))) name = TB.B(1578);
                tableDefinition += TB.B(1597) + name + TB.B(1600);
                // The SQL type is chosen from the CLR type's short name. Only three names are
                // mapped, the string-type case using column.MaxLength; any other type gets no type
                // text after the column name.
                string typeName = column.DataType.Name;
                if (typeName == TB.B(1603)) tableDefinition += TB.B(1640);
                else if (typeName == TB.B(1614)) tableDefinition += TB.B(1657);
                else if (typeName == TB.B(1627)) tableDefinition += TB.B(1684) + column.MaxLength + TB.B(117);
            } // foreach (DataColumn column in a_Table.Columns)

            // The closing text TB.B(117) is appended once after all columns.
            tableDefinition += TB.B(117);

            // The table name is added to the cached list only after the statement succeeds, so a
            // failed create can be retried.
            try
            {
                using (DbCommand command = connection.CreateCommand())
                {
                    command.CommandText = tableDefinition;
                    command.ExecuteNonQuery();

                    // the table was created successfully in the database
                    // add it to our list of tables
                    this.tableNames.Add(a_Table.TableName);
                }
            }
            catch (OracleException ex)
            {
                string err = ex.Message;
                err = err.Replace(TB.B(759), TB.B(784));
                throw new Exception(err);
            }
        }

        /// <summary>
        /// Creates a table whose column layout is the fixed text TB.B(1701), after the same
        /// existence check and caching as the DataTable overload.
        /// </summary>
        public void CreateTable(string a_TableName)
        {
            // if the table already exists, then return
            if (tableNames.Contains(a_TableName)) return;

            // create the table in the database
            string tableDefinition = TB.B(1371) + a_TableName + TB.B(1701);

            // Failures surface as a plain Exception with the TB.B(759) text replaced, and the
            // table name is then not cached.
            try
            {
                using (DbCommand command = connection.CreateCommand())
                {
                    command.CommandText = tableDefinition;
                    command.ExecuteNonQuery();

                    // the table was created successfully in the database
                    // add it to our list of tables
                    this.tableNames.Add(a_TableName);
                }
            }
            catch (OracleException ex)
            {
                string err = ex.Message;
                err = err.Replace(TB.B(759), TB.B(784));
                throw new Exception(err);
            }
        }

        /// <summary>
        /// The tolerance is 0.00001, with both bounds exclusive. For b = 0, a = 0.000005 counts as
        /// equal but a = 0.00001 does not. The two overloads taking a table name use it to treat
        /// near-zero doubles as zero.
        /// </summary>
        private bool AreEqual(double a, double b) { return (a > (b - 0.00001) && a < (b + 0.00001)); }

        /// <summary>
        /// Each qualifying column is written by its own execution of one reused command, with the
        /// column name as a parameter. The row id, owner id and data type tell the stored values
        /// apart.
        /// </summary>
        public void InsertRow(string a_TableName, DataRow a_DataRow, out bool a_Success)
        {
            try
            {
                // a_Success is assigned first so the out parameter is set on every path, including
                // the early return for a row without a row-id column.
                a_Success = false;
                DataTable table = a_DataRow.Table;

                // the row must have a row id
                if (!table.Columns.Contains(TB.B(1556)))
                    return;

                string sqlStatement = TB.B(1999) + a_TableName + TB.B(2024);
                OracleCommand command = this.connection.CreateCommand();
                command.CommandText = sqlStatement;
                // The cast unboxes the row-id cell, so that value must be a non-null int or an
                // InvalidCastException is thrown. That exception is not an OracleException and
                // passes out unchanged.
                OracleParameter pp_rowID = new OracleParameter(TB.B(1556), OracleType.Int32, 0);
                pp_rowID.Value = (int)a_DataRow[TB.B(1556)];
                command.Parameters.Add(pp_rowID);

                OracleParameter pp_FieldName = new OracleParameter(TB.B(2246), OracleType.VarChar, 0);
                command.Parameters.Add(pp_FieldName);

                // The owner id is 0 both when the column is absent and when it is null, so both
                // cases are passed the same value.
                OracleParameter pp_OwnerRowID = new OracleParameter(TB.B(1405), OracleType.Int32, 0);
                if (table.Columns.Contains(TB.B(1405)))
                {
                    if (a_DataRow.IsNull(TB.B(1405))) pp_OwnerRowID.Value = 0;
                    else pp_OwnerRowID.Value = (int)a_DataRow[TB.B(1405)];
                }
                else
                {
                    pp_OwnerRowID.Value = 0;
                }
                command.Parameters.Add(pp_OwnerRowID);

                OracleParameter pp_DataType = new OracleParameter(TB.B(2255), OracleType.Int32, 0);
                command.Parameters.Add(pp_DataType);

                // The parameter objects are created once; the loop only changes their values, so
                // whatever value a parameter last received is passed again unless it is reset.
                OracleParameter pp_Number2 = new OracleParameter(TB.B(2264), OracleType.Int32, 0);
                command.Parameters.Add(pp_Number2);

                OracleParameter pp_Double2 = new OracleParameter(TB.B(2277), OracleType.Double, 0);
                command.Parameters.Add(pp_Double2);

                OracleParameter pp_Clob2 = new OracleParameter(TB.B(2290), OracleType.VarChar, 0);
                command.Parameters.Add(pp_Clob2);

                // Null cells and the two id columns are skipped. A zero double (within AreEqual),
                // a zero integer or empty text is also skipped, so no statement runs for it.
                foreach (DataColumn column in table.Columns)
                {
                    if (a_DataRow.IsNull(column.Ordinal)) continue;
                    if (column.ColumnName.Equals(TB.B(1556))) continue;
                    if (column.ColumnName.Equals(TB.B(1405))) continue;

                    pp_FieldName.Value = column.ColumnName;

                    // Types are told apart by full type name. TB.B(2303) selects the double path;
                    // the three names TB.B(2330), TB.B(2355) and TB.B(2380) select the integer
                    // path; every other type is stored via its text form.
                    if (column.DataType.ToString().Equals(TB.B(2303))) // .net type for double (c#)
                    {
                        pp_DataType.Value = AN.cTypeFloat;
                        // The data-type parameter is set before the zero check, but skipping means
                        // nothing is executed for this column. For example, a value of 0.0 writes
                        // nothing, while 2.5 runs one statement.
                        if (AreEqual((double)a_DataRow[column.Ordinal], 0)) continue;
                        pp_Double2.Value = a_DataRow[column.Ordinal];
                        pp_Number2.Value = DBNull.Value;
                        pp_Clob2.Value = DBNull.Value;
                    }
                    else if (column.DataType.ToString().Equals(TB.B(2330)) || column.DataType.ToString().Equals(TB.B(2355)) || column.DataType.ToString().Equals(TB.B(2380)))
                    {
                        pp_DataType.Value = AN.cTypeNumber;
                        // Convert.ToInt64 lets any of the three integer types be tested against
                        // zero the same way.
                        if (Convert.ToInt64(a_DataRow[column.Ordinal]) == 0) continue;
                        pp_Number2.Value = a_DataRow[column.Ordinal];
                        pp_Double2.Value = DBNull.Value;
                        pp_Clob2.Value = DBNull.Value;
                    }
                    else
                    {
                        pp_DataType.Value = AN.cTypeClob;
                        if (a_DataRow[column.Ordinal].ToString().Length == 0) continue;
                        pp_Clob2.Value = a_DataRow[column.Ordinal];
                        pp_Number2.Value = DBNull.Value;
                        pp_Double2.Value = DBNull.Value;
                    }

                    // Each execution must affect exactly one row, or the method stops with an
                    // exception naming the table; earlier columns already executed are not undone
                    // here.
                    int success = command.ExecuteNonQuery();
                    if (success != 1)
                        throw new Exception(TB.B(2405) + table.TableName + TB.B(117));
                }
            }
            catch (OracleException ex)
            {
                string err = ex.Message;
                err = err.Replace(TB.B(759), TB.B(784));
                throw new Exception(err);
            }
        }

        /// <summary>
        /// These report the values OpenConnection read from the history row, or empty text and -1
        /// when nothing was read.
        /// </summary>
        public string LoginHistory { get { return loginHistory; } }
        public string PreviousLoginHistory { get { return previousLoginHistory; } }
        public int LoginCount { get { return loginCount; } }
        public int PreviousLoginCount { get { return previousLoginCount; } }

        /// <summary>
        /// Uses the DataTable's own name as the table to query.
        /// </summary>
        public void LoadRows(DataTable a_Table, int a_RowID) { LoadRows(a_Table.TableName, a_RowID, a_Table); }
        public void LoadRows(string a_TableName, int a_RowID, DataTable a_Table)
        {
            // The row id is appended to the query text as a number after TB.B(2469).
            string query = TB.B(2440) + a_TableName + TB.B(2469) + a_RowID;
            OracleCommand command = new OracleCommand(query, connection);
            OracleDataReader reader = command.ExecuteReader();

            // The table is not cleared first, so matching rows are appended to whatever rows it
            // already holds.
            if (reader == null) return;
            if (!reader.HasRows) return;
            while (reader.Read())
            {
                DataRow row = a_Table.NewRow();
                // Result columns are matched to table columns by name after mapping TB.B(1578)
                // back to TB.B(1563). Names the DataTable lacks are ignored, and database nulls
                // leave the new row's default in place.
                for (int i = 0; i < reader.FieldCount; ++i)
                {
                    string fieldName = reader.GetName(i);
                    if (fieldName.Equals(TB.B(1578))) fieldName = TB.B(1563);
                    if (a_Table.Columns.Contains(fieldName))
                        if (!reader.IsDBNull(i))
                            row[fieldName] = reader.GetValue(i);
                }
                a_Table.Rows.Add(row);
            }
            reader.Close();
        }

        /// <summary>
        /// Builds one statement per row that lists only the non-null columns and their
        /// placeholders. This overload writes into a table with one column per DataTable column.
        /// </summary>
        public void InsertRow(DataRow a_DataRow)
        {
            try
            {
                DataTable table = a_DataRow.Table;
                string sqlStatement = TB.B(1999) + table.TableName + TB.B(2496);
                string sqlValues = TB.B(2501);
                // Both lists are built in the same column order with the same null skip, so
                // placeholder positions match the parameters added in the second loop.
                foreach (DataColumn column in table.Columns)
                {
                    string columnName = column.ColumnName;
                    if (a_DataRow.IsNull(column.Ordinal)) continue;
                    if (columnName.Equals(TB.B(1563))) columnName = TB.B(1578);
                    sqlStatement += columnName + TB.B(2520);
                    sqlValues += TB.B(2525) + columnName + TB.B(2520);
                }

                // TrimEnd strips any trailing commas and spaces left after the last column from
                // both the column list and the value list before they are joined.
                sqlValues = sqlValues.TrimEnd(',', ' ');
                sqlStatement = sqlStatement.TrimEnd(',', ' ');
                sqlStatement += sqlValues;
                sqlStatement += TB.B(117);

                OracleCommand command = connection.CreateCommand();
                command.CommandText = sqlStatement;

                // Parameters are added in the same order and under the same renamed names as the
                // placeholders; unlike UpdateRow, the id columns are not skipped here.
                foreach (DataColumn column in table.Columns)
                {
                    string columnName = column.ColumnName;
                    if (columnName.Equals(TB.B(1563))) columnName = TB.B(1578);
                    if (a_DataRow.IsNull(column.Ordinal)) continue;
                    OracleType oracleType = OracleType.VarChar;
                    // Only TB.B(2330) maps to Int32 and TB.B(2303) to Double; every other type,
                    // including the other integer types, is passed as VarChar.
                    if (column.DataType.ToString().Equals(TB.B(2330))) oracleType = OracleType.Int32;
                    else if (column.DataType.ToString().Equals(TB.B(2303))) oracleType = OracleType.Double;
                    OracleParameter param = new OracleParameter(columnName, oracleType, 0);
                    param.Value = a_DataRow[column.Ordinal];
                    command.Parameters.Add(param);
                }

                // Anything other than exactly one inserted row raises an exception naming the
                // table.
                int success = command.ExecuteNonQuery();
                if (success != 1)
                    throw new Exception(TB.B(2405) + table.TableName + TB.B(117));
            }
            catch (OracleException ex)
            {
                string err = ex.Message;
                err = err.Replace(TB.B(759), TB.B(784));
                throw new Exception(err);
            }
        }

        /// <summary>
        /// Updates every non-id column of one row, including null ones, which are set to DBNull.
        /// The row is selected by its row id and, when the table has that column, by its owner id.
        /// </summary>
        public void UpdateRow(DataRow a_DataRow)
        {
            try
            {
                DataTable table = a_DataRow.Table;
                // This flag drives both the extra condition text and the extra parameter, so the
                // two stay in step.
                bool existsOwnerRowID = table.Columns.Contains(TB.B(1405));

                string sqlStatement = TB.B(2528) + table.TableName + TB.B(2543);
                // The SET list covers all columns except TB.B(1556) and TB.B(1405), with the
                // TB.B(1563) rename applied to both the column name and its placeholder.
                foreach (DataColumn column in table.Columns)
                {
                    string columnName = column.ColumnName;

                    if (columnName.Equals(TB.B(1556))) continue;
                    if (columnName.Equals(TB.B(1405))) continue;
                    if (columnName.Equals(TB.B(1563))) columnName = TB.B(1578);
                    sqlStatement += columnName + TB.B(2554) + columnName + TB.B(2520);
                }

                sqlStatement = sqlStatement.TrimEnd(',', ' ');
                sqlStatement += TB.B(2563);

                // The owner-id condition TB.B(2598) is appended after the base condition only when
                // the DataTable has the owner column.
                if (existsOwnerRowID)
                {
                    sqlStatement += TB.B(2598);
                }

                OracleCommand command = connection.CreateCommand();
                command.CommandText = sqlStatement;

                // Parameters follow the SET-list order, then the row id, then the owner id,
                // matching the order the text was built in.
                foreach (DataColumn column in table.Columns)
                {
                    string columnName = column.ColumnName;

                    if (columnName.Equals(TB.B(1556))) continue;
                    if (columnName.Equals(TB.B(1405))) continue;
                    if (columnName.Equals(TB.B(1563))) columnName = TB.B(1578);
                    OracleType oracleType = OracleType.VarChar;
                    if (column.DataType.ToString().Equals(TB.B(2330))) oracleType = OracleType.Int32;
                    else if (column.DataType.ToString().Equals(TB.B(2303))) oracleType = OracleType.Double;
                    OracleParameter param = new OracleParameter(columnName, oracleType, 0);
                    if (!a_DataRow.IsNull(column.Ordinal)) param.Value = a_DataRow[column.Ordinal];
                    else param.Value = DBNull.Value;
                    command.Parameters.Add(param);
                }

                // The row-id cell is passed without a cast or null check, typed as Int32.
                OracleParameter param3 = new OracleParameter(TB.B(1556), OracleType.Int32, 0);
                param3.Value = a_DataRow[TB.B(1556)];
                command.Parameters.Add(param3);

                if (existsOwnerRowID)
                {
                    OracleParameter param5 = new OracleParameter(TB.B(1405), OracleType.Int32, 0);
                    if (a_DataRow.IsNull(TB.B(1405))) param5.Value = 0;
                    else param5.Value = (int)a_DataRow[TB.B(1405)];
                    command.Parameters.Add(param5);
                }

                // Anything other than exactly one updated row raises an exception; a row id that
                // matches nothing therefore fails rather than inserting.
                int success = command.ExecuteNonQuery();
                if (success != 1)
                    throw new Exception(TB.B(2405) + table.TableName + TB.B(117));
            }
            catch (OracleException ex)
            {
                string err = ex.Message;
                err = err.Replace(TB.B(759), TB.B(784));
                // When the Oracle message contains TB.B(2629), two further texts, TB.B(2658) and
                // TB.B(2870), are appended before rethrowing.
                if (err.Contains(TB.B(2629)))
                {
                    err += TB.B(2658);
                    err += TB.B(2870);
                }
                throw new Exception(err);
            }
        }

        /// <summary>
        /// Syncs one row into a per-field table, one column at a time. An empty value deletes that
        /// field's entry, and any other value is updated first and inserted only if the update
        /// changes no row. A row whose table lacks TB.B(1556) is ignored.
        /// </summary>
        public void UpdateRow(string a_TableName, DataRow a_DataRow)
        {
            try
            {
                DataTable table = a_DataRow.Table;
                if (!table.Columns.Contains(TB.B(1556)))
                    return;

                string sqlStatement = TB.B(2528) + a_TableName + TB.B(3010);
                OracleCommand command = this.connection.CreateCommand();

                // The same parameter objects serve both the update and the delete command, and
                // their values are changed in place on each pass.
                OracleParameter pp_rowID = new OracleParameter(TB.B(1556), OracleType.Int32, 0);
                pp_rowID.Value = (int)a_DataRow[TB.B(1556)];

                OracleParameter pp_FieldName = new OracleParameter(TB.B(2246), OracleType.VarChar, 0);

                OracleParameter pp_OwnerRowID = new OracleParameter(TB.B(1405), OracleType.Int32, 0);
                if (table.Columns.Contains(TB.B(1405)))
                {
                    if (a_DataRow.IsNull(TB.B(1405))) pp_OwnerRowID.Value = 0;
                    else pp_OwnerRowID.Value = (int)a_DataRow[TB.B(1405)];
                }
                else
                {
                    pp_OwnerRowID.Value = 0;
                }

                OracleParameter pp_DataType = new OracleParameter(TB.B(2255), OracleType.Int32, 0);
                OracleParameter pp_Number2 = new OracleParameter(TB.B(2264), OracleType.Int32, 0);
                OracleParameter pp_Double2 = new OracleParameter(TB.B(2277), OracleType.Double, 0);
                OracleParameter pp_Clob2 = new OracleParameter(TB.B(2290), OracleType.VarChar, 0);

                // The delete text matches the one DeleteRow(string, DataRow) uses, and it takes
                // the row id, field name and owner id.
                OracleCommand deleteCommand = this.connection.CreateCommand();
                deleteCommand.CommandText = TB.B(3254) + a_TableName + TB.B(3279);

                // For example, with columns Amount = 0.0 and Name = "x", Amount runs the delete,
                // while Name runs the update and, if that affects no row, the insert.
                foreach (DataColumn column in table.Columns)
                {
                    if (column.ColumnName.Equals(TB.B(1556))) continue;
                    if (column.ColumnName.Equals(TB.B(1405))) continue;

                    pp_FieldName.Value = column.ColumnName;
                    // A null cell deletes any stored entry for that field; the number of rows
                    // deleted is not checked, so deleting a missing entry is not an error.
                    if (a_DataRow.IsNull(column.Ordinal))
                    {
                        // A parameter can belong to only one command's collection at a time, so
                        // both collections are cleared before the shared parameters are re-added
                        // to the delete command.
                        deleteCommand.Parameters.Clear();
                        command.Parameters.Clear();
                        deleteCommand.Parameters.Add(pp_rowID);
                        deleteCommand.Parameters.Add(pp_FieldName);
                        deleteCommand.Parameters.Add(pp_OwnerRowID);

                        deleteCommand.ExecuteNonQuery();
                        continue;
                    }

                    if (column.DataType.ToString().Equals(TB.B(2303))) // .net type for double (c#)
                    {
                        pp_DataType.Value = AN.cTypeFloat;
                        // A double within 0.00001 of zero is treated as empty and deleted, not
                        // stored.
                        if (AreEqual((double)a_DataRow[column.Ordinal], 0))
                        {
                            deleteCommand.Parameters.Clear();
                            command.Parameters.Clear();
                            deleteCommand.Parameters.Add(pp_rowID);
                            deleteCommand.Parameters.Add(pp_FieldName);
                            deleteCommand.Parameters.Add(pp_OwnerRowID);

                            deleteCommand.ExecuteNonQuery();
                            continue;
                        }

                        pp_Double2.Value = a_DataRow[column.Ordinal];
                        pp_Number2.Value = DBNull.Value;
                        pp_Clob2.Value = DBNull.Value;
                    }
                    else if (column.DataType.ToString().Equals(TB.B(2330)) || column.DataType.ToString().Equals(TB.B(2355)) || column.DataType.ToString().Equals(TB.B(2380)))
                    {
                        pp_DataType.Value = AN.cTypeNumber;
                        // Zero in any of the three integer types is treated as empty and deleted,
                        // not stored.
                        if (Convert.ToInt64(a_DataRow[column.Ordinal]) == 0)
                        {
                            deleteCommand.Parameters.Clear();
                            command.Parameters.Clear();
                            deleteCommand.Parameters.Add(pp_rowID);
                            deleteCommand.Parameters.Add(pp_FieldName);
                            deleteCommand.Parameters.Add(pp_OwnerRowID);

                            deleteCommand.ExecuteNonQuery();
                            continue;
                        }
                        pp_Number2.Value = a_DataRow[column.Ordinal];
                        pp_Double2.Value = DBNull.Value;
                        pp_Clob2.Value = DBNull.Value;
                    }
                    else
                    {
                        pp_DataType.Value = AN.cTypeClob;
                        // Empty text is treated as empty and deleted; any other type reaches this
                        // branch and is stored through its value here.
                        if (a_DataRow[column.Ordinal].ToString().Length == 0)
                        {
                            deleteCommand.Parameters.Clear();
                            command.Parameters.Clear();
                            deleteCommand.Parameters.Add(pp_rowID);
                            deleteCommand.Parameters.Add(pp_FieldName);
                            deleteCommand.Parameters.Add(pp_OwnerRowID);

                            deleteCommand.ExecuteNonQuery();
                            continue;
                        }
                        pp_Clob2.Value = a_DataRow[column.Ordinal];
                        pp_Number2.Value = DBNull.Value;
                        pp_Double2.Value = DBNull.Value;
                    }

                    // The text is reset on each pass because the insert fallback below replaces
                    // it; without this, the next column would start with an insert.
                    command.CommandText = sqlStatement;
                    deleteCommand.Parameters.Clear();
                    command.Parameters.Clear();
                    // The update statement takes the value parameters first and the three key
                    // parameters last. This order differs from the insert below, so each path
                    // rebuilds the collection.
                    command.Parameters.Add(pp_DataType);
                    command.Parameters.Add(pp_Number2);
                    command.Parameters.Add(pp_Double2);
                    command.Parameters.Add(pp_Clob2);
                    command.Parameters.Add(pp_rowID);
                    command.Parameters.Add(pp_FieldName);
                    command.Parameters.Add(pp_OwnerRowID);

                    // If the update affects exactly one row the column is done; any other count,
                    // including zero for a field not yet stored, falls back to an insert.
                    int success = command.ExecuteNonQuery();
                    if (success != 1)
                    {
                        // The insert text is the same one InsertRow(string, DataRow, out bool)
                        // uses, so its parameters are added in that method's order: keys first,
                        // then data type and values.
                        command.CommandText = TB.B(1999) + a_TableName + TB.B(2024);
                        command.Parameters.Clear();
                        deleteCommand.Parameters.Clear();
                        command.Parameters.Add(pp_rowID);
                        command.Parameters.Add(pp_FieldName);
                        command.Parameters.Add(pp_OwnerRowID);
                        command.Parameters.Add(pp_DataType);
                        command.Parameters.Add(pp_Number2);
                        command.Parameters.Add(pp_Double2);
                        command.Parameters.Add(pp_Clob2);

                        // The insert must affect exactly one row, or the method stops with an
                        // exception naming the DataTable.
                        success = command.ExecuteNonQuery();
                        if (success != 1)
                            throw new Exception(TB.B(2405) + table.TableName + TB.B(117));
                    }
                }
            }
            catch (OracleException ex)
            {
                string err = ex.Message;
                err = err.Replace(TB.B(759), TB.B(784));
                throw new Exception(err);
            }
        }

        /// <summary>
        /// Runs one delete per non-id column, passing the row id, column name and owner id. The
        /// number of rows deleted is not checked.
        /// </summary>
        public void DeleteRow(string a_TableName, DataRow a_DataRow)
        {
            DataTable table = a_DataRow.Table;
            OracleCommand command = this.connection.CreateCommand();

            command.CommandText = TB.B(3254) + a_TableName + TB.B(3279);
            OracleParameter p_rowID = new OracleParameter(TB.B(1556), OracleType.Int32, 0);
            // The row-id cell must hold a non-null int, since it is unboxed by the cast; this
            // method has no try block, so errors reach the caller untranslated.
            p_rowID.Value = (int)a_DataRow[TB.B(1556)];
            OracleParameter p_FieldName = new OracleParameter(TB.B(2246), OracleType.VarChar, 0);
            OracleParameter p_OwnerRowID = new OracleParameter(TB.B(1405), OracleType.Int32, 0);
            if (table.Columns.Contains(TB.B(1405)))
            {
                if (a_DataRow.IsNull(TB.B(1405))) p_OwnerRowID.Value = 0;
                else p_OwnerRowID.Value = (int)a_DataRow[TB.B(1405)];
            }
            else
            {
                p_OwnerRowID.Value = 0;
            }
            command.Parameters.Add(p_rowID);
            command.Parameters.Add(p_FieldName);
            command.Parameters.Add(p_OwnerRowID);

            // The three parameters are added once, and only the field-name value changes between
            // executions.
            foreach (DataColumn column in table.Columns)
            {
                if (column.ColumnName.Equals(TB.B(1556))) continue;
                if (column.ColumnName.Equals(TB.B(1405))) continue;
                p_FieldName.Value = column.ColumnName;

                command.ExecuteNonQuery();
            }
        }

        /// <summary>
        /// Deletes by row id alone, or by row id and owner id when the table has the owner column,
        /// using the DataTable's own name.
        /// </summary>
        public void DeleteRow(DataRow a_DataRow)
        {
            DataTable table = a_DataRow.Table;
            OracleCommand command = connection.CreateCommand();
            // The owner condition TB.B(3387) is appended to the text only when the column exists,
            // and the matching parameter is added below under the same test.
            command.CommandText = TB.B(3254) + table.TableName + TB.B(3358);

            bool existsOwnerRowID = table.Columns.Contains(TB.B(1405));
            if (existsOwnerRowID)
            {
                command.CommandText += TB.B(3387);
            }

            OracleParameter param3 = new OracleParameter(TB.B(1556), OracleType.Int32, 0);
            param3.Value = (int)a_DataRow[TB.B(1556)];
            command.Parameters.Add(param3);

            if (existsOwnerRowID)
            {
                OracleParameter param5 = new OracleParameter(TB.B(1405), OracleType.Int32, 0);
                // This test repeats the one guarding the block, so the else branch here is never
                // taken.
                if (table.Columns.Contains(TB.B(1405)))
                {
                    if (a_DataRow.IsNull(TB.B(1405))) param5.Value = 0;
                    else param5.Value = (int)a_DataRow[TB.B(1405)];
                }
                else
                {
                    param5.Value = 0;
                }

                command.Parameters.Add(param5);
            }

            // The number of deleted rows is not checked, so a row id that matches nothing is not
            // an error.
            command.ExecuteNonQuery();
        }

        /// <summary>
        /// Runs the same delete-by-row-id text against every table in the cached list, reusing one
        /// command and one parameter for all of them.
        /// </summary>
        public void DeleteRowFromAllTables(int a_RowID)
        {
            OracleCommand command = connection.CreateCommand();
            OracleParameter param3 = new OracleParameter(TB.B(1556), OracleType.Int32, 0);
            param3.Value = a_RowID;
            command.Parameters.Add(param3);
            // Only tables known to this instance are covered: those read at Open plus those made
            // by CreateTable. The table TB.B(813), tested in Open(out bool), is skipped.
            foreach (string tableName in this.tableNames)
            {
                if (tableName.Equals(TB.B(813))) continue;
                command.CommandText = TB.B(3254) + tableName + TB.B(3358);
                command.ExecuteNonQuery();
            }
        }

    }
}
