/*
 * Stores tax data in a password-protected SQLite file and serves it through DbDriverInterface. A
 * caller builds the driver with a file name, then calls CreateNewDb for a new file or Open for an
 * existing one. Both paths run OpenWorker, which opens the connection, caches the table names it
 * finds in tableList, and on Open reads the first __DatabaseLogEntry row into the creation date,
 * description, version and hardware id fields. One group of methods (InsertRow, UpdateRow and
 * DeleteRow with a table name) keeps each non-empty DataRow column as its own row, keyed by
 * rowtype, rowname and sin. The other group (Load and the overloads taking only a DataRow) keeps a
 * DataRow as one SQL row, keyed by rowtype and, when present, sin. Most SQLite errors are rethrown
 * as plain Exception with the text "There is not " removed.
 */
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Data;
using System.Data.Common;
using System.Data.SQLite;
using System.Linq;
using System.Text;
using System.IO;

using ZenleRex;
using ZenleRex.TaxEngine;
using AppKit;
using Native.Security;
using NativeDatabase;
using Foundation;
using Native;

namespace ZenleRex.TaxEngine
{
	/// <summary>
	/// One instance serves one file. The connection lives from CreateNewDb or Open until Close, and
	/// Close lets the same instance open the file again.
	/// </summary>
	public class SQLiteDbDriver : DbDriverInterface
	{
		/// <summary>
		/// Stays null until OpenWorker runs, and Close sets it back to null. Every method except
		/// ChangePassword and Close uses it without a null check, so the file must be open before
		/// those methods are called.
		/// </summary>
		SQLiteConnection m_dbcon = null;
		string Filename;
		/// <summary>
		/// Goes into the connection string on each open. ChangePassword replaces it, so a later
		/// reopen uses the new key.
		/// </summary>
		string m_password;
		/// <summary>
		/// Holds the table names known to exist. OpenWorker fills it from the schema and
		/// CreateTable appends to it. Close does not clear it, so a reopen on the same instance
		/// appends the names again, and StringCollection keeps the duplicates.
		/// </summary>
		StringCollection tableList;
		/// <summary>
		/// Static, so every instance in the process draws from it. Each successful open takes the
		/// current value and then increments it.
		/// </summary>
		static int COUNTER = 1;
		/// <summary>
		/// Feeds ConnectionName. If the third successful open in the process is made through this
		/// instance, it holds 3.
		/// </summary>
		int connectionnumber;
		bool isOpen = false;
		/// <summary>
		/// Filled from the first log row on Open. After CreateNewDb it holds today's date as a
		/// culture short date string.
		/// </summary>
		string m_creationDate = "";
		string m_productType = "";
		/// <summary>
		/// Holds the text after "HID:" in the log row, or the id fetched while a new file is being
		/// created. ListUsers copies it into every UserId it returns.
		/// </summary>
		string m_hardwareId = "";

		/// <summary>
		/// Both stay at -1 until a log row is read. A newly created file leaves them at -1, even
		/// though its log row stores the SchemaVersion numbers.
		/// </summary>
		int m_MajorVersion = -1;
		int m_MinorVersion = -1;

		public int NewUniqueNumber(string sequenceName)
		{
			return 1;
		}

		/// <summary>
		/// Returns null before the first open and after Close.
		/// </summary>
		public IDbConnection Connection
		{
			get { return m_dbcon; }
		}

		/// <summary>
		/// Built from the open counter. For example, connectionnumber 3 gives "SQLite_3". Before
		/// any open the counter field is 0, giving "SQLite_0".
		/// </summary>
		public string ConnectionName
		{
			get
			{
				return "SQLite_"+ connectionnumber.ToString();
			}
		}

		public string ConnectionDescription
		{
			get { return Filename; }
		}

		/// <summary>
		/// Used by both constructors whenever no password, or an empty one, is given.
		/// </summary>
		private string DefaultPassword
		{
			get { return "DB_PASSWORD_PLACEHOLDER"; }
		}

		#region Constructors

		/// <summary>
		/// Only stores settings. The file is not touched until CreateNewDb or Open.
		/// </summary>
		public SQLiteDbDriver(string filename)
		{
			Filename = filename;
			m_password = DefaultPassword;
			tableList = new StringCollection();
			isOpen = false;
		}

		public SQLiteDbDriver(string filename, string password)
		{
			Filename = filename;
			// A null or empty password falls back to the default, so a file with an empty password
			// cannot be reached through this constructor.
			if (string.IsNullOrEmpty(password))
			{
				m_password = DefaultPassword;
			}
			else
			{
				m_password = password;
			}
			
			tableList = new StringCollection();
			isOpen = false;
		}

        #endregion
        
	/// <summary>
	/// Writes a non-backup log row for the given product type.
	/// </summary>
	public void CreateNewDb(ProductVersionType productType)
	{
			CreateNewDb(false, productType);
	}

	/// <summary>
	/// Refuses to overwrite an existing file. OpenWorker(true) then opens the path, which SQLite
	/// creates as an empty file, and its schema read finds no tables yet. After that, the log table
	/// is created and receives exactly one row.
	/// </summary>
	public void CreateNewDb(bool backup, ProductVersionType productType)
    {
        if (File.Exists(Filename))
        {
            throw new System.IO.IOException("File already Exist.");
        }
        OpenWorker(true);

        // HI is declared INTEGER, but it receives text such as "HID:<id>". SQLite's type affinity
        // keeps non-numeric text as TEXT, so the full string survives.
        string command =
            "CREATE TABLE IF NOT EXISTS __DatabaseLogEntry " +
            "     (EntryNo INTEGER NOT NULL PRIMARY KEY,  " +
            "     CreationDate TEXT NULL DEFAULT ( datetime( 'now', 'localtime' ) )," +
            "     Description TEXT," +
            "     MajorVersion INTEGER,							" +
            "     MinorVersion INTEGER   							" +
			"    ,HI INTEGER DEFAULT 0 								"+
            "     )                                                ";

        try
        {
            using (SQLiteCommand dbcmd = m_dbcon.CreateCommand())
            {
                dbcmd.CommandText = command;
                int ret = dbcmd.ExecuteNonQuery();
                // Combines the engine version, the build and the numeric product type. For
                // example, version 2.1, build 45 and product type value 3 give "2.1 - 45-3".
                // OpenWorker later reads this text back as ProductType.
                string verType = TaxFormProcessor.CurrentVersion + " - " + TaxFormProcessor.BuildNumber + "-" + Convert.ToString((int)productType);
				if  (backup)
				{
					// For a backup, the build and product type are dropped and a fixed 2 follows
					// the version. Version 2.1 gives "2.1 - 2".
					verType = TaxFormProcessor.CurrentVersion + " - " + Convert.ToString(2);
				}
				// Set here because OpenWorker(true) skips the log read that would otherwise fill
				// this field.
				m_hardwareId = ApplicationStorage.GetCurrentHardwareId();
				string extraData = "HID:" + m_hardwareId;

                string logStatement = @"INSERT INTO __DatabaseLogEntry
                    (CreationDate,                       Description,						MajorVersion,                    MinorVersion,   HI)
                    VALUES
                    (@creationDate, @description, @majorVersion, @minorVersion, @extraData)"; // Columns with NULL will get their dflts

                dbcmd.CommandText = logStatement;
                // Supplies an explicit date as a current-culture short date string, so the
                // column's datetime default does not apply. The format therefore depends on the
                // machine culture at creation time.
                dbcmd.Parameters.AddWithValue("@creationDate", System.DateTime.Now.ToShortDateString());
                dbcmd.Parameters.AddWithValue("@description", verType);
                dbcmd.Parameters.AddWithValue("@majorVersion", SchemaVersion.MajorVersion);
                dbcmd.Parameters.AddWithValue("@minorVersion", SchemaVersion.MinorVersion);
                dbcmd.Parameters.AddWithValue("@extraData", extraData);
                int retl = dbcmd.ExecuteNonQuery();
            }
        }
        catch (SQLiteException ex)
        {
            // Callers receive a plain Exception, so they cannot tell a SQLite failure from any
            // other failure by its type.
            throw new Exception(ex.Message.Replace("There is not ", ""));
        }
    }

	/// <summary>
	/// Takes the product type from TaxApplication.ProductType.
	/// </summary>
	public void CreateNewDb(bool backup)
	{
		this.CreateNewDb(backup, TaxApplication.ProductType);
	}

    public void CreateNewDb()
    {
        CreateNewDb(false, TaxApplication.ProductType);
    }

    /// <summary>
    /// The file must already exist. Otherwise an IOException is thrown before any connection is
    /// made.
    /// </summary>
    public void Open()
    {
        if (!File.Exists(Filename))
        {
            throw new System.IO.IOException("File:" + Filename + "Not Exist.");
        }
	
        OpenWorker(false);
    }

	

   /// <summary>
   /// Does nothing when isOpen is already set, so a second Open neither reconnects nor takes a new
   /// counter value. isOpen is set right after the connection opens, before the schema and log
   /// reads. An exception from those reads therefore leaves the instance marked open.
   /// </summary>
   void OpenWorker(bool justCreated)
    {
        if (! isOpen)
        {
            try
            {
                m_dbcon = new SQLiteConnection();
                // Built by concatenation. The Password keyword makes System.Data.SQLite open the
                // file as an encrypted database with this key.
                m_dbcon.ConnectionString = "Data Source=" + Filename + ";Password=" + m_password;
                m_dbcon.Open();
                isOpen = true;
                // Every table name in the schema goes into tableList, including
                // __DatabaseLogEntry. This cache is what lets CreateTable skip existing tables and
                // lets ListUsers and DeleteReturn know which tables to touch.
                DataTable t = m_dbcon.GetSchema("Tables");
                if (t != null)
                {
                    foreach (DataRow row in t.Rows)
                    {
                        string tbl = (string)row["TABLE_NAME"];
                        int x = tableList.Add(tbl);
                    }
                }
                // On Open, only the first log row is read. If the log table is empty, the counter
                // is still taken and the fields keep their defaults.
                if (!justCreated)
                {
                    String sql =
                        "select CreationDate, Description, MajorVersion, MinorVersion, HI FROM __DatabaseLogEntry";
                    DbCommand cmd = new SQLiteCommand(sql, m_dbcon);
                    SQLiteDataReader dr = cmd.ExecuteReader() as SQLiteDataReader;

                    if (dr == null || !dr.HasRows)
                    {
                        connectionnumber = COUNTER++;
                        return;
                    }
                    if (dr.Read())
                    {
                        m_creationDate = dr.GetString(0);
                        m_productType = dr.GetString(1);
                        m_MajorVersion = dr.GetInt32(2);
                        m_MinorVersion = dr.GetInt32(3);
                        string extraData = dr.GetString(4);
                        // Keeps the text between the first and second colon. "HID:AB12" gives
                        // "AB12", "HID:AB:CD" gives "AB", and text without "HID:" gives an empty
                        // id.
                        m_hardwareId = extraData.Contains("HID:") ? extraData.Split(':')[1] : "";
                    }
                }
                else
                {
                    // In the create path only the date is set. ProductType stays empty and both
                    // version numbers stay at -1.
                    m_creationDate = System.DateTime.Now.ToShortDateString();
                }
                connectionnumber = COUNTER++;
            }
            catch (SQLiteException ex)
            {
                // A wrong key makes SQLite report that the file is not a database. That result
                // code becomes the "Incorrect Password!" message.
                if (ex.ResultCode == SQLiteErrorCode.NotADb)
                {
                    throw new Exception("Incorrect Password!");
                }
                else
                {
                    throw new Exception(ex.Message.Replace("There is not ", ""));
                }
            }
            catch (Exception ex)
            {
                // Non-SQLite failures during open are also rewrapped, for example an invalid cast
                // while reading the log columns. Their original exception type is lost.
                throw new Exception(ex.Message.Replace("There is not ", ""));
            }
        }
    }

        

        #region Database Management Methods

	    /// <summary>
	    /// Does nothing after Close, because Close nulls the connection. The reopen branch runs
	    /// only when a connection object exists while isOpen is false, as after an open attempt
	    /// that threw inside m_dbcon.Open.
	    /// </summary>
	    public void ChangePassword(string newPassword)
	    {
            if (m_dbcon != null)
            {
                var reopenFlag = false;
                if (!isOpen)
                {
                    m_dbcon.Open();
                    reopenFlag = true;
                }
                m_dbcon.ChangePassword(newPassword);
                m_password = newPassword;
                if (reopenFlag)
                    m_dbcon.Close();
            }
	    }

        /// <summary>
        /// Releases the connection and resets isOpen, so Open or CreateNewDb on this instance can
        /// run OpenWorker again.
        /// </summary>
        public void Close()
        {
            if (m_dbcon != null)
            {
                if (isOpen)
                {
                    m_dbcon.Close();
                    m_dbcon.Dispose();
                    m_dbcon = null;
                    isOpen = false;
                    System.GC.Collect();
                }
            }
        }

        /// <summary>
        /// Returns one UserId per T1 row, with e-file details added from T1Return when that table
        /// is cached. It returns an empty list when no tables are cached, for example right after
        /// CreateNewDb. Every error is swallowed, and the rows gathered before the error are
        /// returned.
        /// </summary>
        public List<UserId> ListUsers(string filter)
        {
            List<UserId> retList = new List<UserId>();

            if (tableList.Count == 0)
                return retList;

            try
            {
                // When the connection is null, this throws, and the catch-all turns that into an
                // empty result.
                if (m_dbcon.State == System.Data.ConnectionState.Closed)
                    m_dbcon.Open();

                // The left join keeps taxpayers that have no CW row, and their work phone and
                // email columns read as NULL. The reader below uses fixed ordinals, so the column
                // order here must match the indices 0 to 16 used there.
                string command = "select " +
                    "     T1.Name_Last,           " +
                    "     T1.Name_First,          " +
                    "     T1.SIN,                 " +
                    "     T1.LivingOnDec31,       " +
                    "     T1.PhoneNumber          " +
                    "     ,Ad_AptNumb            " +
                    "     ,Ad_StreetNumb         	" +
                    "     ,Ad_StreetName      		" +
                    "     ,Ad_PoBox              	" +
                    "     ,Ad_CareOf             	" +
                    "     ,Ad_RR              		" +
                    "     ,Ad_City            		" +
                    "     ,Ad_ProvTerr       	    " +
                    "     ,Ad_PostalCode        	" +
                    "     ,CW.W_PhoneNumber         " +
                    "     ,W_PhoneExt            	" +
                    "     ,CW.Email                 " +
                    " from T1                       " +
                    " left  join cw on T1.SIN = CW.SIN  ";
                // The filter is appended directly after "IN (", so the caller must supply the id
                // list and the closing parenthesis. A filter of "3,7)" yields "WHERE RowId IN
                // (3,7)".
                if ((filter != null) && (filter.Length > 0))
                {
                    command = command + " WHERE RowId IN (" + filter;
                }
                DbCommand dbcmd = new SQLiteCommand(command, m_dbcon);
                SQLiteDataReader reader = dbcmd.ExecuteReader() as SQLiteDataReader;
                if (reader != null)
                {
                    while (reader.Read())
                    {
                        string lastname = "";
                        if (!reader.IsDBNull(0))
                        {
                            lastname = reader.GetString(0);
                        }
                        string firstname = "";
                        if (!reader.IsDBNull(1))
                        {
                            firstname = reader.GetString(1);
                        }
                        // A NULL SIN becomes 0, a NULL LivingOnDec31 becomes "C", and NULL names
                        // or phone become empty strings.
                        int sin = 0;
                        if (!reader.IsDBNull(2))
                        {
                            sin = reader.GetInt32(2);
                        }
                        string status = "C";
                        if (!reader.IsDBNull(3))
                        {
                            status = reader.GetString(3);
                        }
                        string phone = "";
                        if (!reader.IsDBNull(4))
                        {
                             phone = reader.GetString(4);
                        }

                        UserId userid = new UserId(lastname, firstname, sin, status, this);
                        userid.PhoneNumber = phone;
						userid.HrwrID = this.m_hardwareId;
                        if (!reader.IsDBNull(5))
                        {
                            userid.Ad_AptNumb = reader.GetString(5);
                        }
                        if (!reader.IsDBNull(6))
                        {
                            userid.Ad_StreetNumb = reader.GetString(6); 
                        }
                        if (!reader.IsDBNull(7))
                        {
                            userid.Ad_StreetName = reader.GetString(7);
                        }
                        if (!reader.IsDBNull(8))
                        {
                            userid.Ad_PoBox = reader.GetString(8);
                        }
                        if (!reader.IsDBNull(9))
                        {
                            userid.Ad_CareOf = reader.GetString(9);
                        }
                        if (!reader.IsDBNull(10))
                        {
                            userid.Ad_RR = reader.GetString(10);
                        }
                        if (!reader.IsDBNull(11))
                        {
                            userid.Ad_City = reader.GetString(11);
                        }
                        if (!reader.IsDBNull(12))
                        {
                            userid.Ad_ProvTerr = reader.GetString(12);
                        }
                        if (!reader.IsDBNull(13))
                        {
                            userid.Ad_PostalCode = reader.GetString(13);
                        }
                        if (!reader.IsDBNull(14))
                        {
                            userid.W_PhoneNumber = reader.GetString(14);
                        }
                        if (!reader.IsDBNull(15))
                        {
                            userid.W_PhoneExt = reader.GetString(15);
                        }
                        if (!reader.IsDBNull(16))
                        {
                            userid.Email = reader.GetString(16);
                        }
                        retList.Add(userid);
                    }
                    reader.Close();
                    reader.Dispose();
                    dbcmd.Dispose();

                    // The check is case-sensitive against the cached names, so a table stored
                    // under a different case is treated as absent.
                    if (tableList.Contains("T1Return"))
                    {
                    dbcmd = new SQLiteCommand("SELECT T1Return.SIN, EFILEConfirmation, FileTime, Description, EFILEConfirmationQC, FileTimeQC FROM T1Return", m_dbcon);
                    reader = dbcmd.ExecuteReader() as SQLiteDataReader;
                    if (reader != null)
                    {
                        while (reader.Read())
                        {
                            // A NULL SIN here throws, and the catch-all then returns the list
                            // without the remaining e-file details.
                            int SIN = reader.GetInt32(0);
                            string efileConfirmation = "";
                            string fileTime = "";
							string desc = "";
							string efileConfirmationQC = "";
							string  fileTimeQC = "";
                            if (!reader.IsDBNull(1))
                            {
                               efileConfirmation = reader.GetString(1);
                            }
                            if (!reader.IsDBNull(2))
                            {
                                fileTime = reader.GetString(2);
                            }
							if (!reader.IsDBNull(3))
							{
								desc = reader.GetString(3);
							}
							if (!reader.IsDBNull(4))
							{
								efileConfirmationQC = reader.GetString(4);
							}
							if (!reader.IsDBNull(5))
							{
								fileTimeQC = reader.GetString(5);
							}
                            // Every user with a matching SIN is updated. If T1Return has several
                            // rows for one SIN, the values from the last row read win.
                            foreach (UserId userid in retList)
                            {
                                if (userid.SIN == SIN)
                                {
                                    userid.EFILEConfirmation = efileConfirmation;
                                    userid.FileTime = fileTime;
									userid.Desc = desc;
									userid.EFILEConfirmationQC = efileConfirmationQC;
									userid.FileTimeQC = fileTimeQC;
                                }
                            }
                        }
                        reader.Dispose();
                        dbcmd.Dispose();
                    }
                }
                }
            }
            catch (System.Exception)
            {
            }
            return retList;
        }

        /// <summary>
        /// Skips tables already in tableList. IF NOT EXISTS covers tables present in the file but
        /// missing from the cache. The DataTable must have a rowtype column, because it is always
        /// part of the primary key.
        /// </summary>
        public void CreateTable(DataTable table)
        {
            if (tableList.Contains(table.TableName)) {
                return;
            }
            string command = "CREATE TABLE IF NOT EXISTS " + table.TableName + "(";
            foreach (DataColumn col in table.Columns)
            {
                if (!command.EndsWith("("))
                    command += ", ";
                command += col.ColumnName + " ";
                string ss = col.DataType.Name;

                // Only String, Double and Int32 get a declared type. Any other column type is
                // written with no type, which SQLite accepts.
                switch (ss)
                {
                    case "String":
                        command += "TEXT ";
                        break;
                    case "Double":
                        command += "REAL ";
                        break;
                    case "Int32":
                        command += "INTEGER DEFAULT 0 ";
                        break;
                }
            }

            // Trace: a table T2 with columns sin (Int32), rowtype (Int32) and Amount (Double)
            // gives "CREATE TABLE IF NOT EXISTS T2(sin INTEGER DEFAULT 0 , rowtype INTEGER DEFAULT
            // 0 , Amount REAL , PRIMARY KEY (sin, rowtype) )".
            if (table.Columns.Contains(T1FieldNames.SIN))
            {
                command += ", PRIMARY KEY (sin, rowtype) )";
            }
            else
            {
                command += ", PRIMARY KEY (rowtype) )";
            }

            try
            {
                using (DbCommand dbcmd = m_dbcon.CreateCommand())
                {
                    dbcmd.CommandText = command;
                    int r = dbcmd.ExecuteNonQuery();
                    // Added to the cache only after the statement succeeds, so a failed create
                    // leaves the table unknown to later calls.
                    int m = tableList.Add(table.TableName);
                    dbcmd.Dispose();
                }
            }
            catch (SQLiteException ex)
            {
                throw new Exception(ex.Message.Replace("There is not ", ""));
            }
        }

        /// <summary>
        /// Same cache check as CreateTable(DataTable). The table starts with only the Sin and rowtype columns.
        /// </summary>
        public void CreateTable(string tableName)
        {
            if (tableList.Contains(tableName))
            {
                return;
            }
            // The column is declared as Sin while the key names sin. SQLite matches identifiers
            // regardless of case, so both refer to the same column.
            string command = "CREATE TABLE IF NOT EXISTS " + tableName + "(Sin INTEGER NOT NULL DEFAULT 0, rowtype INTEGER NOT NULL DEFAULT 0, PRIMARY KEY (sin, rowtype) )";

            try
            {
                using (DbCommand dbcmd = m_dbcon.CreateCommand())
                {
                    dbcmd.CommandText = command;
                    int r = dbcmd.ExecuteNonQuery();
                    int m = tableList.Add(tableName);
                    dbcmd.Dispose();
                }
            }
            catch (SQLiteException ex)
            {
                throw new Exception(ex.Message.Replace("There is not ", ""));
            }
        }

		/// <summary>
		/// Treats values within 0.00001 of each other as equal, with both ends excluded. For
		/// example, 0.000005 counts as zero, so InsertRow skips it and UpdateRow deletes its stored
		/// row.
		/// </summary>
		private bool doubleEquals(double x, double y)
		{
			return ( (x > y - 0.00001) && (x < y + 0.00001) );
		}
			

        // Note the internal use of the column ordinal to avoid case conversion bug
        public void InsertRow(string tableName, DataRow row, out bool tryUpdate)
        {
            // Writes one key-value row for each column that has a value. Example: a row with
            // rowtype 5, sin 123, Amount 12.5, Count 0 and Note "x" gives
            // (5,"Amount",123,DOUBLE,null,12.5,null) and (5,"Note",123,STRING,null,null,"x").
            // Count is skipped. On a key conflict, the rows inserted before it stay, and tryUpdate
            // tells the caller to use UpdateRow(tableName, row).
            try
            {
                // Set first, so every normal exit reports false unless the constraint branch below
                // changes it.
                tryUpdate = false;
                DataTable table = row.Table;
                // A row without a rowtype column is ignored without any error.
                if (!table.Columns.Contains(T1FieldNames.RowType))
                {
                    return;
                }

                string insertcommand =
                    "insert into " + tableName + " (rowtype,rowname,sin,datatype,intvalue,doublevalue,stringvalue) " +
                    "VALUES (?,?,?,?,?,?,?)";

                SQLiteCommand sqlcommand = m_dbcon.CreateCommand();
                sqlcommand.CommandText = insertcommand;

                SQLiteParameter paramrowtype = new SQLiteParameter(DbType.Int32, 0, T1FieldNames.RowType);
                // rowtype must hold a boxed Int32. Any other type throws InvalidCastException,
                // which this method does not catch.
                paramrowtype.Value = (int)(row[T1FieldNames.RowType]);
                sqlcommand.Parameters.Add(paramrowtype);

                SQLiteParameter paramrowname = new SQLiteParameter(DbType.String, 0, T1FieldNames.RowName);
                sqlcommand.Parameters.Add(paramrowname);

                // A DataTable without a sin column, or a row whose sin is null, is stored under
                // sin 0.
                SQLiteParameter paramSin = new SQLiteParameter(DbType.Int32, 0, T1FieldNames.SIN);
                if (table.Columns.Contains(T1FieldNames.SIN))
                {
                    if (row.IsNull(T1FieldNames.SIN))
                    {
                        paramSin.Value = 0;
                    }
                    else
                    {
                        paramSin.Value = (int)row[T1FieldNames.SIN];
                    }
                }
                else
                {
                    paramSin.Value = 0;
                }
                sqlcommand.Parameters.Add(paramSin);

                SQLiteParameter paramdatatype = new SQLiteParameter(DbType.Int32, 0, T1FieldNames.DataType);
                sqlcommand.Parameters.Add(paramdatatype);

                SQLiteParameter paramintval = new SQLiteParameter(DbType.Int32, 0, T1FieldNames.IntValue);
                sqlcommand.Parameters.Add(paramintval);

                SQLiteParameter paramdoubleval = new SQLiteParameter(DbType.Double, 0, T1FieldNames.DoubleValue);
                sqlcommand.Parameters.Add(paramdoubleval);

                SQLiteParameter paramstringval = new SQLiteParameter(DbType.String, 0, T1FieldNames.StringValue);
                sqlcommand.Parameters.Add(paramstringval);
                

                // The rowtype, rowname and sin parameter objects stay bound across iterations.
                // Only rowname and the value parameters change for each column.
                foreach (DataColumn column in table.Columns)
                {
                    if (row.IsNull(column.Ordinal))
                    {
                        continue;
                    }
                    if (column.ColumnName.Equals(T1FieldNames.RowType))
                    {
                        continue;
                    }
                    if (column.ColumnName.Equals(T1FieldNames.SIN))
                    {
                        continue;
                    }
                    paramrowname.Value = column.ColumnName;
					// The value kind comes from comparing the column's full type name with shared
					// constants. Int32, UInt32 and Int64 all count as integers, and every other
					// type is stored as text through ToString.
					if (column.DataType.ToString().Equals(ZenleRex.Constants.DB_TYPE_DOUBLE)) { 
						paramdatatype.Value = DataRowType.DOUBLE;
						if (doubleEquals((double) row[column.Ordinal], 0))
                        {
                            continue;
                        }
                        paramdoubleval.Value = row[column.Ordinal];
                        paramintval.Value = DBNull.Value;
                        paramstringval.Value = DBNull.Value;
                    }
					else if (column.DataType.ToString().Equals(ZenleRex.Constants.DB_TYPE_INT32)  || 
					 column.DataType.ToString().Equals(ZenleRex.Constants.DB_TYPE_UINT32) || column.DataType.ToString().Equals(ZenleRex.Constants.DB_TYPE_INT64))
					{ 
                        paramdatatype.Value = DataRowType.INTEGER;
                        // Convert.ToInt64 lets one zero test cover all three integer column types.
                        if (Convert.ToInt64(row[column.Ordinal]) == 0)
                        {
                            continue;
                        }
                        paramintval.Value = row[column.Ordinal];
                        paramdoubleval.Value = DBNull.Value;
                        paramstringval.Value = DBNull.Value;
                    }
                    else
                    {
                        paramdatatype.Value = DataRowType.STRING;
                        if (row[column.Ordinal].ToString().Length == 0)
                        {
                            continue;
                        }
                        paramstringval.Value = row[column.Ordinal];
                        paramintval.Value = DBNull.Value;
                        paramdoubleval.Value = DBNull.Value;
                    }
                    // A count other than 1 throws a plain Exception, which the SQLiteException
                    // handler below does not catch.
                    int r = sqlcommand.ExecuteNonQuery();
                    if (r != 1)
                    {
                        throw new Exception("Error inserting in table " + table.TableName + ".");
                    }
                }
                sqlcommand.Dispose();
            }
            catch (SQLiteException ex)
            {
                string s = ex.Message;
                if (ex.ResultCode == SQLiteErrorCode.Constraint) //1=GENERIC 11=CORRUPT 8=READONLY 19=CONSTRAINT
                {
                    tryUpdate = true;
                    return;
                }
                s = s.Replace("There is not ", "");
                throw new Exception(s);
            }
        }

        /// <summary>
        /// Holds the date read from the log on Open, or today's date after CreateNewDb. It is empty
        /// before either call.
        /// </summary>
        public string CreationDate
        {
            get { return m_creationDate; }
        }

        /// <summary>
        /// Holds the log Description text, such as "2.1 - 45-3". It stays empty after CreateNewDb.
        /// </summary>
        public string ProductType
        {
            get { return m_productType; }
        }

        public int MajorVersion
        {
            get
            {
                return m_MajorVersion;
            }
        }

        public int MinorVersion
        {
            get
            {
                return m_MinorVersion;
            }
        }

		/// <summary>
		/// Reads the table that has the same name as the DataTable.
		/// </summary>
		public void Load(DataTable table, int sin)
		{
			Load(table.TableName, sin, table);
		}

        /// <summary>
        /// Appends, and does not clear, one DataRow per SQL row whose sin matches. Only columns
        /// that share a name with a DataTable column are copied, and NULLs keep the column default.
        /// This fits the one-row-per-DataRow layout, not the key-value rows. SQLite errors here are
        /// not rewrapped.
        /// </summary>
        public void Load(string tableName, int sin, DataTable table)
        {
            SQLiteCommand dbcmd = new SQLiteCommand("SELECT * FROM " + tableName + "  WHERE sin=" + sin.ToString(), m_dbcon);
            SQLiteDataReader sqlReader = dbcmd.ExecuteReader() as SQLiteDataReader;
            if ((sqlReader == null)||(!sqlReader.HasRows) )
            {
                return;
            }
            while (sqlReader.Read())
            {
                DataRow row = table.NewRow();
                for (int idx = 0; idx < sqlReader.FieldCount; idx++)
                {
                    string s = sqlReader.GetName(idx);
                    if (table.Columns.Contains(s))
                    {
                        if (!sqlReader.IsDBNull(idx))
                        {
                            row[s] = sqlReader.GetValue(idx);
                        }
                    }
                }
                table.Rows.Add(row);
            }
            sqlReader.Close();
            sqlReader.Dispose();
            dbcmd.Dispose();
        }

        /// <summary>
        /// Inserts all columns as one SQL row. Trace: columns sin, rowtype and Amount give "INSERT
        /// INTO T2 (sin , rowtype , Amount )  VALUES (?, ?, ? ) ;". The parameters are added in the
        /// same column order, which the positional placeholders depend on.
        /// </summary>
        public void InsertRow(DataRow row)
        {
            try
            {
                DataTable table = row.Table;
                string FieldList = "INSERT INTO " + table.TableName + " (";
                string ValueList = " )  VALUES (";
	
                DataColumnCollection coll = table.Columns;
	
                foreach (DataColumn col in coll)
                {
                    FieldList += col.ColumnName + " , ";
                    ValueList += "?, ";
                }
                // Trimming removes the trailing ", " left by the loop above.
                ValueList = ValueList.TrimEnd(new char[] { ',', ' ' });
                FieldList = FieldList.TrimEnd(new char[] { ',', ' ' });

                FieldList += ValueList;
                FieldList += " ) ;";
                SQLiteCommand command = m_dbcon.CreateCommand();
                command.CommandText = FieldList;

                foreach (DataColumn col in coll)
                {
                    // Only Int32 and Double get numeric parameter types. Every other column is
                    // bound as String.
                    DbType dt = DbType.String;
                    if (col.DataType.ToString().Equals(ZenleRex.Constants.DB_TYPE_INT32))
                    {
                        dt = DbType.Int32;
                    }
                    else if(col.DataType.ToString().Equals(ZenleRex.Constants.DB_TYPE_DOUBLE)) {
                        dt = DbType.Double;
                    }

                    SQLiteParameter paramval = new SQLiteParameter(dt, 0, col.ColumnName);
                    // A null column leaves the parameter value unset.
                    if (!row.IsNull(col.Ordinal))
                    {
                        paramval.Value = row[col.Ordinal];
                    }
                    int i = command.Parameters.Add(paramval);
                }
                int retCode = command.ExecuteNonQuery();
                command.Dispose();
                if (retCode != 1)
                {
                    throw new Exception("Error inserting in table " + table.TableName + ".");
                }
            }
            catch (SQLiteException ex)
            {
                string s = ex.Message;
                // A UNIQUE violation returns silently, leaving the row already stored unchanged.
                // UpdateRow relies on this when it falls back to an insert.
                if (s.Contains("UNIQUE"))
                {
                    return;
                }
                s = s.Replace("There is not ", "");
                throw new Exception(s);
            }
        }

        /// <summary>
        /// Updates every column except rowtype and sin in the row that matches the key. Trace:
        /// columns sin, rowtype, Amount and Note give "UPDATE T2 SET Amount = ?, Note = ? WHERE
        /// rowtype=? AND sin=?". A table whose only columns are rowtype and sin leaves the SET list
        /// empty, and the statement fails to parse.
        /// </summary>
        public void UpdateRow(DataRow row)
        {
            try
            {
                DataTable table = row.Table;
                bool hasSin = table.Columns.Contains(T1FieldNames.SIN);
                string updateString = "UPDATE " + table.TableName + " SET ";

                foreach (DataColumn col in table.Columns)
                {
                    if (col.ColumnName.Equals(T1FieldNames.RowType))
                    {
                        continue;
                    }
                    if (col.ColumnName.Equals(T1FieldNames.SIN))
                    {
                        continue;
                    }
                    updateString += col.ColumnName + " = ?, ";
                }
                updateString = updateString.TrimEnd(new char[] { ',', ' ' });
                updateString += " WHERE rowtype=?";

                if (hasSin)
                {
                    updateString += " AND sin=?";
                }
                SQLiteCommand command = m_dbcon.CreateCommand();
                command.CommandText = updateString;

                // The parameters must be added in the same column order as the SET list built
                // above, then rowtype, then sin, because the placeholders are positional.
                foreach (DataColumn col in table.Columns)
                {
                    if (col.ColumnName.Equals(T1FieldNames.RowType))
                    {
                        continue;
                    }
                    if (col.ColumnName.Equals(T1FieldNames.SIN))
                    {
                        continue;
                    }
                    DbType dt = DbType.String;
                    if (col.DataType.ToString().Equals(ZenleRex.Constants.DB_TYPE_DOUBLE))
                    {
                        dt = DbType.Double;
                    }
                    else if (col.DataType.ToString().Equals(ZenleRex.Constants.DB_TYPE_INT32))
                    {
                        dt = DbType.Int32;
                    }
                    SQLiteParameter paramval = new SQLiteParameter(dt, 0, col.ColumnName);
                    if (!row.IsNull(col.Ordinal))
                    {
                        paramval.Value = row[col.Ordinal];
                    }
                    else
                    {
                        paramval.Value = DBNull.Value;
                    }
                    int i = command.Parameters.Add(paramval);
                }

                SQLiteParameter paramrowtype = new SQLiteParameter(DbType.Int32, 0, T1FieldNames.RowType);
                paramrowtype.Value = row[T1FieldNames.RowType];
                command.Parameters.Add(paramrowtype);

                if (hasSin)
                {
                    SQLiteParameter paramsin = new SQLiteParameter(DbType.Int32, 0, T1FieldNames.SIN);
                    if (row.IsNull(T1FieldNames.SIN))
                    {
                        paramsin.Value = 0;
                    }
                    else
                    {
                        paramsin.Value = (int)row[T1FieldNames.SIN];
                    }
                    int j = command.Parameters.Add(paramsin);
                }
                int retCode = command.ExecuteNonQuery();
                command.Dispose();

                // When the count is not 1, a probe query checks for the key. If no row exists, the
                // row is inserted through InsertRow. If a row does exist, the update is reported
                // as failed.
                if (retCode != 1)
                {
                    SQLiteCommand dbcmd = new SQLiteCommand("SELECT * FROM " + table.TableName + "  WHERE rowtype=?" + (hasSin ? " AND sin=?" : ""), m_dbcon);
                    dbcmd.Parameters.Add(new SQLiteParameter(DbType.Int32, paramrowtype.Value));
                    if (hasSin)
                        dbcmd.Parameters.Add(new SQLiteParameter(DbType.Int32, row.IsNull(T1FieldNames.SIN) ? 0 : (int)row[T1FieldNames.SIN]));
                    SQLiteDataReader sqlReader = dbcmd.ExecuteReader();
                    if ((sqlReader == null) || (!sqlReader.HasRows))
                    {
                        if (sqlReader != null)
                            sqlReader.Close();
                        this.InsertRow(row);
                    }
                    else
                    {
                        if (sqlReader != null)
                            sqlReader.Close();
                        throw new Exception("Error updating in table " + table.TableName + ".");
                    }
                }
            }

            catch (SQLiteException ex)
            {
                string s = ex.Message;
                s = s.Replace("There is not ", "");
				// Messages containing the shared generic-error constant get extra text suggesting
				// an unrecognized database version.
				if (s.Contains(ZenleRex.Constants.DB_GENERIC_ERR_STRING))
                {
                    s = s + ". It is likely that your database is a version not recognized by this software.";
                    s = s + " This is expected to be a temporary issue during testing. Please contact support.";
                }
                throw new Exception(s);
            }
        }

        /// <summary>
        /// Rewrites the key-value rows for one DataRow, column by column. A null, zero or empty
        /// value deletes the stored (rowtype, column name, sin) row. Any other value updates it,
        /// and it is inserted if the update changed no row. Example: Amount changing from 12.5 to 0
        /// deletes (5,"Amount",123), while a new Note "x" updates nothing and is then inserted.
        /// </summary>
        public void UpdateRow(string tableName, DataRow row)
        {
            try
            {
                DataTable table = row.Table;
				if (!table.Columns.Contains(T1FieldNames.RowType))
					{
						return;
					}
                string updatecommand =
                    "UPDATE " + tableName + " SET " +
                    "datatype=?,intvalue=?,doublevalue=?,stringvalue=? " +
                    " WHERE rowtype=? AND rowname = ? AND sin=?";

                // sqlcommand is reused for the update and the fallback insert. command holds the
                // delete statement.
                SQLiteCommand sqlcommand = m_dbcon.CreateCommand();

                SQLiteParameter paramrowtype = new SQLiteParameter(DbType.Int32, 0, T1FieldNames.RowType);
                paramrowtype.Value = (int)(row[T1FieldNames.RowType]);

                SQLiteParameter paramrowname = new SQLiteParameter(DbType.String, 0, T1FieldNames.RowName);
                
                SQLiteParameter paramSin = new SQLiteParameter(DbType.Int32, 0, T1FieldNames.SIN);
                if (table.Columns.Contains(T1FieldNames.SIN))
                {
                    if (row.IsNull(T1FieldNames.SIN))
                    {
                        paramSin.Value = 0;
                    }
                    else
                    {
                        paramSin.Value = (int)row[T1FieldNames.SIN];
                    }
                }
                else
                {
                    paramSin.Value = 0;
                }
                SQLiteParameter paramdatatype = new SQLiteParameter(DbType.Int32, 0, T1FieldNames.DataType);

                SQLiteParameter paramintval = new SQLiteParameter(DbType.Int32, 0, T1FieldNames.IntValue);

                SQLiteParameter paramdoubleval = new SQLiteParameter(DbType.Double, 0, T1FieldNames.DoubleValue);

                SQLiteParameter paramstringval = new SQLiteParameter(DbType.String, 0, T1FieldNames.StringValue);

                SQLiteCommand command = m_dbcon.CreateCommand();
                command.CommandText =
                    "DELETE FROM " + tableName + " WHERE rowtype=?" +
                    " AND rowname =? AND sin=?";
                // The delete statement keeps these three parameters for the whole loop. Setting
                // rowname before each run chooses which column's stored row is removed.
                command.Parameters.Clear();
                command.Parameters.Add(paramrowtype);
                command.Parameters.Add(paramrowname);
                command.Parameters.Add(paramSin);

                foreach (DataColumn column in table.Columns)
                { 
                    if (column.ColumnName.Equals(T1FieldNames.RowType))
                    {
                        continue;
                    }
                    if (column.ColumnName.Equals(T1FieldNames.SIN))
                    {
                        continue;
                    }
                    paramrowname.Value = column.ColumnName;
                    if (row.IsNull(column.Ordinal))
                    {
                        // delete the record
                        int deltest = command.ExecuteNonQuery();
                        continue;
                    }
					if (column.DataType.ToString().Equals(ZenleRex.Constants.DB_TYPE_DOUBLE)) { 
                        paramdatatype.Value = DataRowType.DOUBLE;
                        if (doubleEquals((double)row[column.Ordinal], 0))
                        {
                            // delete the record
                            int deltest = command.ExecuteNonQuery();

                            continue;
                        }
                        paramdoubleval.Value = row[column.Ordinal];
                        paramintval.Value = DBNull.Value;
                        paramstringval.Value = DBNull.Value;
                    }
					else if (column.DataType.ToString().Equals(ZenleRex.Constants.DB_TYPE_INT32)  || 
					 column.DataType.ToString().Equals(ZenleRex.Constants.DB_TYPE_UINT32) || column.DataType.ToString().Equals(ZenleRex.Constants.DB_TYPE_INT64))
					{ 
                        paramdatatype.Value = DataRowType.INTEGER;
                        if (Convert.ToInt64(row[column.Ordinal]) == 0)
                        {
                            // delete the record
                            int deltest = command.ExecuteNonQuery();
                            continue;
                        }
                        paramintval.Value = row[column.Ordinal];
                        paramdoubleval.Value = DBNull.Value;
                        paramstringval.Value = DBNull.Value;
                    }

                    else
                    {
                        paramdatatype.Value = DataRowType.STRING;
                        if (row[column.Ordinal].ToString().Length == 0)
                        {
                            // delete the record
                            int deltest = command.ExecuteNonQuery();
                            continue;
                        }
                        paramstringval.Value = row[column.Ordinal];
                        paramintval.Value = DBNull.Value;
                        paramdoubleval.Value = DBNull.Value;
                    }

                    // Cleared and rebuilt on every column, because the update and the insert bind
                    // the same parameter objects in different positional orders.
                    sqlcommand.CommandText = updatecommand;
                    sqlcommand.Parameters.Clear();
                    int i0 = sqlcommand.Parameters.Add(paramdatatype);
                    int i1 = sqlcommand.Parameters.Add(paramintval);
                    int i2 = sqlcommand.Parameters.Add(paramdoubleval);
                    int i3 = sqlcommand.Parameters.Add(paramstringval);
                    int i4 = sqlcommand.Parameters.Add(paramrowtype);
                    int i5 = sqlcommand.Parameters.Add(paramrowname);
                    int i6 = sqlcommand.Parameters.Add(paramSin);

                    int r = sqlcommand.ExecuteNonQuery();

                    // A count other than 1 means no stored row existed for this key, so the same
                    // values are inserted.
                    if (r != 1)
                    {
                        sqlcommand.CommandText =
                            "insert into " + tableName + " (rowtype,rowname,sin,datatype,intvalue,doublevalue,stringvalue) " +
                            "VALUES (?,?,?,?,?,?,?)";
                        sqlcommand.Parameters.Clear();
                        sqlcommand.Parameters.Add(paramrowtype);
                        sqlcommand.Parameters.Add(paramrowname);
                        sqlcommand.Parameters.Add(paramSin);
                        sqlcommand.Parameters.Add(paramdatatype);
                        sqlcommand.Parameters.Add(paramintval);
                        sqlcommand.Parameters.Add(paramdoubleval);
                        sqlcommand.Parameters.Add(paramstringval);

                        // A failed insert throws a plain Exception, which escapes the
                        // SQLiteException handler.
                        if (sqlcommand.ExecuteNonQuery() != 1)
                        {
                            throw new Exception("Error inserting in table " + table.TableName + ".");
                        }
                    }
                }

                if (sqlcommand != null)
                    sqlcommand.Dispose();
                if (command != null)
                    command.Dispose();
            }
            catch (SQLiteException ex)
            {
                throw new Exception(ex.Message.Replace("There is not ", ""));
            }
        }

        /// <summary>
        /// Deletes one key-value row per column other than rowtype and sin, whatever the column
        /// holds. Rows are keyed by rowtype, the column name, and sin, with sin falling back to 0.
        /// A missing match removes nothing and reports no error.
        /// </summary>
        public void DeleteRow(string tableName, DataRow row)
        {
            DataTable table = row.Table;

            SQLiteCommand command = m_dbcon.CreateCommand();
            command.CommandText =
            "DELETE FROM " + tableName + " WHERE rowtype=?" +
              " AND rowname =? AND sin=?";
            SQLiteParameter paramrowtype = new SQLiteParameter(DbType.Int32, 0, T1FieldNames.RowType);
            // The row must have an Int32 rowtype, or the cast throws. SQLite errors here propagate
            // without rewrapping.
            paramrowtype.Value = (int)row[T1FieldNames.RowType];

            SQLiteParameter paramrowname = new SQLiteParameter(DbType.String, 0, T1FieldNames.RowName);
            
            SQLiteParameter paramrowsin = new SQLiteParameter(DbType.Int32, 0, T1FieldNames.SIN);
            if (table.Columns.Contains(T1FieldNames.SIN))
            {
                if (row.IsNull(T1FieldNames.SIN))
                {
                    paramrowsin.Value = 0;
                }
                else
                {
                    paramrowsin.Value = (int)row[T1FieldNames.SIN];
                }
            }
            else
            {
                paramrowsin.Value = 0;
            }

            command.Parameters.Add(paramrowtype);
            int i = command.Parameters.Add(paramrowname);
            int j = command.Parameters.Add(paramrowsin);

            foreach (DataColumn column in table.Columns)
            {
                if (column.ColumnName.Equals(T1FieldNames.RowType))
                {
                    continue;
                }
                if (column.ColumnName.Equals(T1FieldNames.SIN))
                {
                    continue;
                }
                
                paramrowname.Value = column.ColumnName;
                int deltest = command.ExecuteNonQuery();
            }
            if (command != null)
                command.Dispose();
        }

        /// <summary>
        /// Deletes the SQL rows that match the row's rowtype and, when the table has a sin column,
        /// its sin (0 when null). The affected count is ignored, so deleting a missing row succeeds
        /// quietly.
        /// </summary>
        public void DeleteRow(DataRow row)
        {
            DataTable table = row.Table;
            SQLiteCommand command = m_dbcon.CreateCommand();
            command.CommandText = "DELETE FROM " + table.TableName + " WHERE rowtype=?";
            bool hasSin = table.Columns.Contains(T1FieldNames.SIN);
            if (hasSin)
            {
                command.CommandText += " AND sin=?";
            }

            SQLiteParameter paramrowtype = new SQLiteParameter(DbType.Int32, 0, T1FieldNames.RowType);
            paramrowtype.Value = (int)row[T1FieldNames.RowType];
            int i = command.Parameters.Add(paramrowtype);

            if (hasSin)
            {
                SQLiteParameter paramsin = new SQLiteParameter(DbType.Int32, 0, T1FieldNames.SIN);
                if (table.Columns.Contains(T1FieldNames.SIN))
                {
                    if (row.IsNull(T1FieldNames.SIN))
                    {
                        paramsin.Value = 0;
                    }
                    else
                    {
                        paramsin.Value = (int)row[T1FieldNames.SIN];
                    }
                }
                else
                {
                    paramsin.Value = 0;
                }
                int j = command.Parameters.Add(paramsin);
            }

            int retCode = command.ExecuteNonQuery();
            command.Dispose();
        }

		/// <summary>
		/// Removes one taxpayer's rows from every table cached at open or created since. The same
		/// sin parameter serves each statement, and only the text changes. The log table, which has
		/// no sin column, is skipped; any other cached table without one makes the delete throw,
		/// and tables after it are left untouched.
		/// </summary>
		public void DeleteReturn(int sin)
		{
			SQLiteCommand command = m_dbcon.CreateCommand();
			SQLiteParameter paramsin = new SQLiteParameter(DbType.Int32, 0, T1FieldNames.SIN);
			paramsin.Value = sin;
			int j = command.Parameters.Add(paramsin);

			// Duplicate names left by a reopen just repeat a delete that then matches nothing.
			// Passing 0 also removes key-value rows stored under sin 0 by DataTables without a sin
			// column.
			foreach (string table in this.tableList)
			{
				if (table.Equals(Constants.SUBDIR_NOTES))	// cannot delete notes, they are on a per-user basis
					continue;
				if (table.Equals("__DatabaseLogEntry"))
					continue;
				// Errors are not caught here, so a SQLiteException reaches the caller unwrapped,
				// unlike the create, insert and update methods.
				command.CommandText = "DELETE FROM " + table + " WHERE sin=?";
				int d = command.ExecuteNonQuery();
			}
			command.Dispose();
		}
    }
#endregion
}
