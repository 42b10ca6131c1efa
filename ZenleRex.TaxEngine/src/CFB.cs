/*
 * Wraps one SQLite tax file. It creates or opens the file through a connection string that carries
 * a key, remembers which tables the file holds, and reads and writes records carried in DataRow
 * objects. CreateTaxFile or LoadTaxFile must run first, because the other methods use the
 * connection and the table-name list that the private LoadTaxFile fills. Two storage shapes are
 * handled. In wide tables a DataRow maps column for column onto a table row. In narrow tables
 * named by a string, each non-empty column becomes its own row keyed by struct id, field name and
 * group. SQLite errors are rethrown as plain exceptions whose message has one marker text replaced
 * by another.
 */
using System;
using System.IO;
using System.Data.SQLite;
using System.Data;

namespace src
{
    /// <summary>
    /// Summary description for CFeaturesBD.
    /// </summary>
    public sealed class CFB : CLB
    {
        #region Data members
        /// <summary>
        /// Null until LoadTaxFile opens it, and set back to null by CloseConnection.
        /// </summary>
        private SQLiteConnection m_connection = null;
        private string m_strDbFile;
        private string m_strDbKey;
        /// <summary>
        /// Names from the file's schema at load time, plus each table that AddTable creates.
        /// AddTable checks it to avoid creating a table twice, GetTablesAndStructField checks it
        /// before querying, and DeleteRecordsFromFillTable takes its delete targets from it.
        /// </summary>
        private System.Collections.Specialized.StringCollection m_tablesLoaded;
        /// <summary>
        /// Stays 0 until a load completes. It is then taken from the static counter shared by all
        /// instances, so the first instance to load gets 1 and the next gets 2.
        /// </summary>
        private int m_FBDBId; // Numero unico por cada instancia de ésta clase. (Incrementa para cada instancia.)
        /// <summary>
        /// Set by LoadTaxFile right after the connection opens and cleared by CloseConnection.
        /// LoadTaxFile returns at once while it is true.
        /// </summary>
        private bool m_bIsOpen;

        private string m_strTaxInDate = "";
        private string m_strGeneralInstructions = "";
        /// <summary>
        /// -1 means the header row was not read: either the file is new or its header table has no
        /// rows. The same holds for m_nSpecify.
        /// </summary>
        private int m_nAmountIncludesTax = -1;
        private int m_nSpecify = -1;

        /// <summary>
        /// Next id to hand out. The post-increment in LoadTaxFile returns the current value and
        /// then advances it.
        /// </summary>
        private static int AUTOINCREMENTAL = 1;
        /// <summary>
        /// For example, an instance loaded third returns "FBDBId: 3", and one never loaded returns
        /// "FBDBId: 0".
        /// </summary>
        public string FBDBId { get { return "FBDBId: " + m_FBDBId; } }
        #endregion

        // Solo llamar a éste contructor desde OpenTaxFile, nunca desde cualquier clase por eso el método OpenTaxFile es privado e interno, pues es llamado desde ahí.
        // Además en éste constructor no se valida la existencia del archivo, pues, de hacerlo así al abrir un archivo inválido lo crearía.
        public CFB(string strDbFile)
        {
            // The key is the DATABASE_FILE_EXTENSION property's text alone.
            m_strDbFile = strDbFile;
            m_strDbKey = DATABASE_FILE_EXTENSION;
            m_tablesLoaded = new System.Collections.Specialized.StringCollection();
            m_bIsOpen = false;
        }

        /// <summary>
        /// Same as the one-argument constructor, except that strSeed is appended to the key text.
        /// Reopening the same file has to use the same seed for the key to match.
        /// </summary>
        public CFB(string strDbFile, string strSeed)
        {
            m_strDbFile = strDbFile;
            m_strDbKey = DATABASE_FILE_EXTENSION + strSeed;
            m_tablesLoaded = new System.Collections.Specialized.StringCollection();
            m_bIsOpen = false;
        }

        public string DBName { get { return m_strDbFile; } }
        private string FBKEYNAME
        {
            get
            {
                return "FB_KEY_PLACEHOLDER";
            }
        }
        private string DATABASE_FILE_EXTENSION
        {
            get
            {
                return "DB_KEY_PLACEHOLDER";
            }
        }


        #region Misc
        /// <summary>
        /// Passes false, so the header row gets the current TaxFileVersion number.
        /// </summary>
        public void CreateTaxFile()
        {
            CreateTaxFile(false);
        }

        // Se utiliza para crear el archivo de Taxes, si lo hace correctamente crea todas las tablas de sistema necesarias y
        // Se vuelve a cargar todo, debe ser el estado final del objeto tal como si lo hubiera cargado.
        public void CreateTaxFile(bool bIgnoreTaxType)
        {
            // Checked before opening because opening a missing file through SQLite creates it.
            // After this check the open is expected to create the file.
            if (System.IO.File.Exists(m_strDbFile)) // Nunca se debe llamar al éste método si el archivo de taxes ya existe, pues eso es prorrogativa de OpenTaxFile
            {
                throw new IOException("El archivo de TAX ya existe");
            }

            LoadTaxFile(true); // LoadTaxFile carga el esquema de SQLite, y, si finaliza exitosamente el archivo ya existe físicamente.	
            // The system table gets an integer primary key and a 250-character data column.
            string strXSql = "CREATE TABLE " + CN.GNTable + " (" + CN.GNId + "  INTEGER PRIMARY KEY, " + CN.GNData + " CHAR(250))";
            try
            {
                using (System.Data.Common.DbCommand command = DBCFactory.CreateSQLiteCommand(m_connection))
                {
                    command.CommandText = strXSql;
                    int nRecordsAffected = command.ExecuteNonQuery(); // Creo la tabla de sistema
                    // The version text is GN.EI, then XYGR.Version, then the enum value as a
                    // decimal string.
                    string strTax = GN.EI + XYGR.Version + System.Convert.ToString((int)TaxFileVersion.Current);
                    // With bIgnoreTaxType the version digit is always 3, whatever the current enum
                    // value is.
                    if (bIgnoreTaxType)
                        strTax = GN.EI + XYGR.Version + System.Convert.ToString(3);
                    // Placeholders map by position: index gets 1, data gets the version text,
                    // tax-in date gets today's short date, and instructions and
                    // amount-includes-tax get the two BN values.
                    string strValues = String.Format("INSERT INTO {0} ({1},{2},{3},{4},{5}) VALUES (1,'{7}','{6}',{8},{9})", 
                        CN.GNTable, CN.GNIndex, CN.GNData, CN.GNTaxInDate, CN.GNGeneralInstructions, CN.GNAmountIncludesTax, System.DateTime.Now.ToShortDateString(), strTax, BN.Interj, BN.Abbrev);
                    command.CommandText = strValues;
                    int aux = command.ExecuteNonQuery();
                }
            }
            catch (System.Data.SQLite.SQLiteException sqlE)
            {
                // Only SQLite errors are caught here. The file already exists on disk at this
                // point, so a failure leaves a created file behind and a later CreateTaxFile call
                // throws IOException.
                string strMsg = sqlE.Message; // error, create table non-fatal, creo
                strMsg = strMsg.Replace(XYGR.FATALTABLE, XYGR.EXCEPTIONABLETABLE);
                throw new Exception(strMsg); // relanzo la excepción
            }
        }

        // Debería llamarse SOLO si el archivo existe físicamente
        public void LoadTaxFile()
        {
            // Blocks the open-creates-file behaviour of SQLite, so a wrong path fails here instead
            // of producing an empty database.
            if (!System.IO.File.Exists(m_strDbFile))
            {
                throw new IOException("El archivo de TAX " + m_strDbFile + " no existe");
            }
            LoadTaxFile(false);
        }

        // Pre: no importa
        // Post: Loadeo la metainfo de un archivo de Taxes.
        private void LoadTaxFile(bool bIsNew)
        {
            // A second call on an open instance does nothing, so the tables list and FBDBId are
            // not refreshed.
            if (m_bIsOpen)
                return;
            try
            {
                m_connection = DBCFactory.CreateSQLiteConnection();
                m_connection.ConnectionString = "Data Source=" + m_strDbFile + ";PRAGMA KEY='" + m_strDbKey;
                m_connection.Open();
                // Marked open before the schema read. If a later step throws, the instance still
                // counts as open and further calls return at once.
                m_bIsOpen = true;
                // The schema's "Tables" rows supply TABLE_NAME for every table already in the
                // file. For a newly created file this is usually empty.
                DataTable masterTable = m_connection.GetSchema("Tables");
                if (masterTable != null)
                {
                    foreach (DataRow row in masterTable.Rows)
                    {
                        string strTableName = (string)row["TABLE_NAME"];
                        // StringCollection accepts duplicates. After CloseConnection and a new
                        // load, each name is added a second time.
                        int nAdded = m_tablesLoaded.Add(strTableName);
                    }
                }

                if (!bIsNew) // Lo cargo solo si no es nuevo.
                {
                    // Only the first header row is read, and its four columns are read by position
                    // in the order listed here.
                    string strGN = "SELECT " + GN.TDate + ", " + GN.GRIns + ", " + GN.GRAmInTax + ", " + GN.Ver + " FROM " + CN.GNTable + " LIMIT 1";

                    SQLiteCommand command = DBCFactory.CreateSQLiteCommand(strGN, m_connection);
                    SQLiteDataReader dataReader = DBCFactory.ExecuteSQLiteCommandReader(command);

                    // An empty header table is not an error. The defaults stay ("" and -1), and
                    // only the instance id is assigned.
                    if (dataReader == null || !dataReader.HasRows)
                    {
                        m_FBDBId = AUTOINCREMENTAL++;
                        return;
                    }

                    if (dataReader.Read())
                    {
                        // The first two columns are read as strings and the last two as 32-bit
                        // integers. A null or differently typed value throws, and the catch blocks
                        // below rewrap it.
                        m_strTaxInDate = dataReader.GetString(0);
                        m_strGeneralInstructions = dataReader.GetString(1);
                        m_nAmountIncludesTax = dataReader.GetInt32(2);
                        m_nSpecify = dataReader.GetInt32(3);
                    }
                }
                else
                    m_strTaxInDate = System.DateTime.Now.ToShortDateString();

                // Reached only after a complete load, both for new files and for files whose
                // header row was read.
                m_FBDBId = AUTOINCREMENTAL++;
            }
            catch (System.Data.SQLite.SQLiteException sqlE)
            {
                // Opening a file that is not a database fails with NotADatabase. It is turned into
                // the fixed NOTAREALTAXFILE message so callers can tell a wrong file from other
                // errors.
                if (DBCFactory.GetSQLiteExceptionErrorNumber(sqlE) == SQLiteErrorCode.NotADatabase) // error no es Bd, debe suceder si abro cualquier cosa, si el archivo no es una base de datos
                {
                    throw new Exception(XYGR.NOTAREALTAXFILE);
                }
                else
                    throw new Exception(sqlE.Message.Replace(XYGR.FATALTABLE, XYGR.EXCEPTIONABLETABLE)); // relanzo la excepción
            }
            catch (System.Exception ex) // error loading table, creo que pueden pasar algunos errores
            {
                // Every other failure, such as a cast error while reading the header, is rewrapped
                // the same way. The original exception type and stack are not kept.
                throw new Exception(ex.Message.Replace(XYGR.FATALTABLE, XYGR.EXCEPTIONABLETABLE)); // relanzo la excepción
            }
        }

        // Attaches other tax file, with auxiliary table.
        public void AttachAux(string aux)
        {
            // Does nothing when no connection exists, for example before loading or after
            // CloseConnection.
            if (m_connection != null)
            {
                bool bOpenedHere = false;
                // Opened here only when the instance is not marked open, and in that case closed
                // again after the switch, so the caller's open state is kept.
                if (!m_bIsOpen)
                {
                    m_connection.Open();
                    bOpenedHere = true;
                }
                // Switches the connection to the database named by aux.
                m_connection.ChangeDatabase(aux);
                if (bOpenedHere)
                    m_connection.Close();               
            }
        }

        // Shutdown stuff, close the connection and dispose it.
        public void CloseConnection()
        {
            // Acts only when a connection exists and is marked open. Afterwards LoadTaxFile can
            // open a new connection, because m_bIsOpen is false again.
            if (m_connection != null)
            {
                if (m_bIsOpen)
                {
                    m_connection.Close();
                    m_connection.Dispose();
                    // Nulling the field also makes AttachAux a no-op until the next load.
                    m_connection = null;
                    m_bIsOpen = false;
                    System.GC.Collect();
                }
            }
        }

        /// <summary>
        /// Builds one cRecord per row of the structure table left-joined to the name table, and
        /// then copies header-table texts onto matching records. A null or empty strFieldName
        /// returns every structure row, and any other value returns only rows of that type.
        /// </summary>
        public System.Collections.Generic.List<cRecord> GetTablesAndStructField(string strFieldName)
        {
            System.Collections.Generic.List<cRecord> ltRecords = new System.Collections.Generic.List<cRecord>();
            // No known tables means the file was never loaded, so an empty list is returned
            // without touching the connection.
            if (m_tablesLoaded.Count == 0) 
            {
                return ltRecords;
            }
            try
            {
                // Reopens a closed connection without changing m_bIsOpen.
                if (m_connection.State == System.Data.ConnectionState.Closed)
                {
                    m_connection.Open();
                }
                string strStruct = " SELECT ts." + TS.ID + ", ts." + TS.Data + ", ts." + TS.Info + ", ts." + TS.Type + ", nm." + NM.Name;
                // The left join keeps structure rows without a name row. Their name column is null
                // and becomes an empty note below. A structure id with several name rows yields
                // one record per name row.
                strStruct += " FROM " + CN.TSTable + " as ts LEFT JOIN " + CN.NMTable + " as nm ON ts." + TS.ID + "= nm." + NM.StructId;

                bool bFilterType = strFieldName != null && strFieldName.Length != 0;
                if (bFilterType) // Si me pide un tipo de campo especifico puedo optimizar la cantidad de tipo que me devuelve.
                    strStruct += " WHERE ts." + TS.Type + "=?";

                SQLiteCommand command = DBCFactory.CreateSQLiteCommand(strStruct, m_connection);
                if (bFilterType)
                {
                    // The filter value goes in as a parameter bound to the single "?" in the WHERE
                    // clause.
                    SQLiteParameter commandParamType = DBCFactory.CreateSQLiteCommandParameter(DbType.String, 0, TS.Type);
                    commandParamType.Value = strFieldName;
                    int auxType = DBCFactory.AddSQLiteParameterToCommand(DBCFactory.GetSQLiteCommandParameters(command), commandParamType);
                }
                SQLiteDataReader dataReader = DBCFactory.ExecuteSQLiteCommandReader(command);

                if (dataReader == null)
                    return ltRecords;

                while (dataReader.Read())
                {
                    string strId = dataReader.GetString(0);
                    string strData = dataReader.GetString(1);
                    // The info column is read as an integer and passed to cRecord as its locked
                    // value.
                    int nLocked = dataReader.GetInt32(2);
                    string strType = dataReader.GetString(3);
                    string strNote = "";
                    if (!dataReader.IsDBNull(4))
                    {
                        strNote = dataReader.GetString(4);
                    }
                    // Each record gets this instance as its owner.
                    cRecord rcd = new cRecord(strId, strData, nLocked, strType, this);
                    rcd.Note = strNote;
                    ltRecords.Add(rcd);
                }
                dataReader.Close();

                // Skipped on a file made by CreateTaxFile in this session, because the header
                // table it created is not added to m_tablesLoaded until the next load.
                if (m_tablesLoaded.Contains(CN.GNTable))
                {
                    strStruct = " SELECT " + GN.ID + ", " + GN.Data + ", " + GN.Info + ", " + GN.Infox + ", " + GN.Infoxx + " FROM " + CN.GNTable;

                    command = DBCFactory.CreateSQLiteCommand(strStruct, m_connection);
                    dataReader = DBCFactory.ExecuteSQLiteCommandReader(command);

                    if (dataReader == null)
                        return ltRecords;

                    // For each header row, the data, info and first extra column are copied to
                    // every record whose Id equals the row's id. Null columns become empty
                    // strings. Header rows that match no record are ignored.
                    while (dataReader.Read())
                    {
                        int nId = dataReader.GetInt32(0);
                        string strData = "";
                        string aux = "";
                        string aux1 = "";
                        if (!dataReader.IsDBNull(1))
                            strData = dataReader.GetString(1);
                        if (!dataReader.IsDBNull(2))
                            aux = dataReader.GetString(2);
                        if (!dataReader.IsDBNull(3))
                            aux1 = dataReader.GetString(3);
                        // Linear scan per header row, so with n records and m header rows there
                        // are n times m comparisons, and all duplicate ids receive the texts.
                        foreach (cRecord rr in ltRecords)
                        {
                            if (rr.Id == nId)
                            {
                                rr.GeneralNote = strData;
                                rr.Instructions = aux;
                                rr.Final = aux1;
                            }
                        }
                    }
                }
            }
            catch (System.Exception)
            {
            }
            return ltRecords;
        }

        public int FillCategoryCodes(string strCat)
        {
            // Returns 1 whatever category is passed and reads nothing.
            return 1;
        }

        /// <summary>
        /// Creates a wide table named after tbl, with an integer primary key id column followed by
        /// one column per DataTable column.
        /// </summary>
        public void AddTable(System.Data.DataTable tbl)
        {
            // A name already known, whether loaded from the schema or created earlier, is skipped
            // without comparing columns.
            if (m_tablesLoaded.Contains(tbl.TableName))
                return;

            // FIELD_ID INTEGER PRIMARY KEY,
            string strCreateTable = XYGR.Create + tbl.TableName + XYGR.Table +
                XYGR.LeftPar + XYGR.FieldId +
                // No hace falta notar el SN en FIELD_ID pues es evidente por ser Primary Key. 
                " " + XYGR.Inte + XYGR.Prim + " " + XYGR.Key;

            foreach (DataColumn dc in tbl.Columns)
            {
                strCreateTable = strCreateTable + " " + dc.ColumnName;

                // Only String, Double and Int32 map to a column type. Any other .NET type adds the
                // column name with no type, which SQLite accepts.
                switch (dc.DataType.Name)
                {
                    case "String":
                        strCreateTable += " " + XYGR.Char + " " + XYGR.Charw; // En CHAR160 guardaré campos del formulario, teóricamente el más largo debería ser "valor anterior"
                        break;
                    case "Double":
                        strCreateTable += " " + XYGR.Doub13; // DOUBLE_13 es IEEE 754 de 64 bits
                        break;
                    case "Int32": // ints
                        strCreateTable += " " + XYGR.Inte;
                        break;
                }
            }
            // A table with the group column gets a foreign key on the struct id into the structure
            // table. Any other table gets a foreign key on the index column into the header table.
            if (tbl.Columns.Contains(FN.Group))
                strCreateTable += XYGR.FKF + TS.ID + " " + XYGR.Refe + TS.TableName + " (" + TS.ID + ")";
            else
                strCreateTable += XYGR.FKI + GN.Index + " " + XYGR.Refe + GN.GNTable + " (" + GN.Index + ")";


            try
            {
                using (System.Data.Common.DbCommand command = DBCFactory.CreateSQLiteCommand(m_connection))
                {
                    command.CommandText = strCreateTable;
                    int nRecordsAffected = command.ExecuteNonQuery(); // Creo la tabla de forma no fatal
                    // The name is recorded only after the CREATE succeeds, so a failed create can
                    // be retried.
                    int nAdded = m_tablesLoaded.Add(tbl.TableName); // Me guardo la tabla para no crearla nunca de nuevo en caso de crear un registro.					
                }
            }
            catch (System.Data.SQLite.SQLiteException sqlE)
            {
                string strMsg = sqlE.Message; // error, create table non-fatal, creo
                strMsg = strMsg.Replace(XYGR.FATALTABLE, XYGR.EXCEPTIONABLETABLE);
                throw new Exception(strMsg); // relanzo la excepción
            }
        }

        /// <summary>
        /// Creates a table holding only the integer primary key id column, with no foreign key.
        /// Like the DataTable overload, it skips known names and records the name only on success.
        /// </summary>
        public void AddTable(string strDataTable)
        {
            if (m_tablesLoaded.Contains(strDataTable))
                return;

            // FIELD_ID INTEGER PRIMARY KEY,
            string strCreateTable = XYGR.Create + strDataTable + XYGR.Table +
                XYGR.LeftPar + XYGR.FieldId +
                // No hace falta notar el SN en FIELD_ID pues es evidente por ser Primary Key. 
                " " + XYGR.Inte + XYGR.Prim + " " + XYGR.Key + XYGR.RightParC;

            try
            {
                using (System.Data.Common.DbCommand command = DBCFactory.CreateSQLiteCommand(m_connection))
                {
                    command.CommandText = strCreateTable;
                    int nRecordsAffected = command.ExecuteNonQuery(); // Creo la tabla de forma no fatal
                    int nAdded = m_tablesLoaded.Add(strDataTable); // Me guardo la tabla para no crearla nunca de nuevo en caso de crear un registro.					
                }
            }
            catch (System.Data.SQLite.SQLiteException sqlE)
            {
                string strMsg = sqlE.Message; // error, create table non-fatal, creo
                strMsg = strMsg.Replace(XYGR.FATALTABLE, XYGR.EXCEPTIONABLETABLE);
                throw new Exception(strMsg); // relanzo la excepción
            }
        }

        #endregion

        #region Insert

        /// <summary>
        /// Open interval of 0.00001 around d2. For example, 0.000005 equals 0.0, but 0.00001 does
        /// not, because both bounds are strict.
        /// </summary>
        private bool MostlyEqual(double d1, double d2)
        {
            return d1 > d2-0.00001 && d1 < d2+0.00001;
        }

        // Inserta un registro en una determinada tabla data, 
        // El orden de los campos en el DataRow tiene que ser consistente con el de la tabla (Y eso se respeta, siempre y cuando, el DataTable en cuestión haya sido obtenido con CPop.GetPopulatedTable), que obtiene los campos a través de la tabla de estructura.
        public void AddRecordToTable(string strTable, System.Data.DataRow dr, out bool bExists)
        {
            try
            {
                bExists = false;
                System.Data.DataTable dt = dr.Table;

                // Rows without the struct id column are ignored with bExists false and nothing
                // written.
                if (!dt.Columns.Contains(TS.ID))
                {
                    return;
                }

                // The text ends after the opening parenthesis of VALUES. The seven parameters
                // added below fill it by position: struct id, field name, group, value type,
                // integer, double, string.
                string strInsert = XYGR.Insert + strTable + XYGR.Values + XYGR.LeftPar;
                SQLiteCommand command = DBCFactory.CreateSQLiteCommand(m_connection);
                command.CommandText = strInsert; // La hago asi por que con los parámetros, evito que se generen muchos strings de Insert

                SQLiteParameter commandParamStructId = DBCFactory.CreateSQLiteCommandParameter(DbType.Int32, 0, TS.ID);
                // The id must be stored as an int. Any other boxed type throws
                // InvalidCastException, which the SQLite catch does not handle.
                commandParamStructId.Value = (int)dr[TS.ID];
                int aux5 = DBCFactory.AddSQLiteParameterToCommand(DBCFactory.GetSQLiteCommandParameters(command), commandParamStructId);

                SQLiteParameter commandParamFieldName = DBCFactory.CreateSQLiteCommandParameter(DbType.String, 0, CN.FieldName);
                int aux1 = DBCFactory.AddSQLiteParameterToCommand(DBCFactory.GetSQLiteCommandParameters(command), commandParamFieldName);

                // A missing or null group column writes 0 as the group.
                SQLiteParameter commandParamGroup = DBCFactory.CreateSQLiteCommandParameter(DbType.Int32, 0, FN.Group);
                if (dt.Columns.Contains(FN.Group))
                {
                    if (dr.IsNull(FN.Group))
                        commandParamGroup.Value = 0;
                    else
                        commandParamGroup.Value = (int)dr[FN.Group];
                }
                else
                    commandParamGroup.Value = 0;

                int aux2 = DBCFactory.AddSQLiteParameterToCommand(DBCFactory.GetSQLiteCommandParameters(command), commandParamGroup);

                SQLiteParameter commandParamType = DBCFactory.CreateSQLiteCommandParameter(DbType.Int32, 0, MP.ValueType);
                int aux8 = DBCFactory.AddSQLiteParameterToCommand(DBCFactory.GetSQLiteCommandParameters(command), commandParamType);

                SQLiteParameter commandParamIVal = DBCFactory.CreateSQLiteCommandParameter(DbType.Int32, 0, MP.I_value);
                int aux3 = DBCFactory.AddSQLiteParameterToCommand(DBCFactory.GetSQLiteCommandParameters(command), commandParamIVal);

                SQLiteParameter commandParamFVal = DBCFactory.CreateSQLiteCommandParameter(DbType.Double, 0, MP.F_value);
                int aux6 = DBCFactory.AddSQLiteParameterToCommand(DBCFactory.GetSQLiteCommandParameters(command), commandParamFVal);

                SQLiteParameter commandParamSVal = DBCFactory.CreateSQLiteCommandParameter(DbType.String, 0, MAP.S_value);
                int aux4 = DBCFactory.AddSQLiteParameterToCommand(DBCFactory.GetSQLiteCommandParameters(command), commandParamSVal);
                // One INSERT runs per column, reusing the same command and parameter objects. Only
                // the field name and the value parameters change between executions.
                foreach (DataColumn dc in dt.Columns)
                {
                    if (!dr.IsNull(dc.Ordinal))
                    {
                        // Id and group are key parts rather than fields, so they never become rows
                        // of their own.
                        if (!dc.ColumnName.Equals(TS.ID) && !dc.ColumnName.Equals(FN.Group))
                        {
                            commandParamFieldName.Value = dc.ColumnName;
                            if (dc.DataType.ToString().Equals(KF.Double))
                            {
                                commandParamType.Value = AN.DblTypeInFndVal;
                                // Values that are zero or empty are not stored. Reading treats a
                                // missing field as its default, so 0.0, integer 0, false and ""
                                // cost no rows.
                                if (MostlyEqual((double)dr[dc.Ordinal],0.0))
                                    continue;
                                commandParamFVal.Value = dr[dc.Ordinal];
                                // Exactly one of the three value columns is non-null per row,
                                // chosen by the type code written beside it.
                                commandParamIVal.Value = System.DBNull.Value;
                                commandParamSVal.Value = System.DBNull.Value;
                            }
                            else if (dc.DataType.ToString().Equals(KF.Integer) || dc.DataType.ToString().Equals(KF.Long) || dc.DataType.ToString().Equals(KF.Boolean))
                            {
                                commandParamType.Value = AN.NumTypeInFndVal;
                                // Convert.ToInt64 handles int, long and bool alike. For example,
                                // false gives 0, so the column is skipped.
                                if (System.Convert.ToInt64(dr[dc.Ordinal]) == 0)
                                    continue;
                                commandParamIVal.Value = dr[dc.Ordinal];
                                commandParamFVal.Value = System.DBNull.Value;
                                commandParamSVal.Value = System.DBNull.Value;
                            }
                            else // Ver si hay que chequear String    
                            {
                                commandParamType.Value = AN.StrTypeInFndVal;
                                if (dr[dc.Ordinal].ToString().Length == 0)
                                    continue;
                                commandParamSVal.Value = dr[dc.Ordinal];
                                commandParamIVal.Value = System.DBNull.Value;
                                commandParamFVal.Value = System.DBNull.Value;
                            }
                            // Each insert must affect exactly one row. Any other count throws a
                            // plain exception naming the table.
                            int aux7 = command.ExecuteNonQuery();
                            if (aux7 != 1)
                                throw new Exception(XYGR.UNEXINS + dt.TableName + XYGR.RECORD);
                        }
                    }
                }
            }
            catch (System.Data.SQLite.SQLiteException sqlE)
            {
                // Example: id 7, null group, Amount 12.5 as double, Count 0 as int and Name ""
                // produce one insert (7, "Amount", 0, double type code, null, 12.5, null).
                string strMsg = sqlE.Message;
                // 19 INTEGRITY - FOREIGN KEY CONSTRAINT VIOLATION?
                if (DBCFactory.GetSQLiteExceptionErrorNumber(sqlE) == SQLiteErrorCode.Constraint) 
                {
                    bExists = true;
                    return;
                }
                strMsg = strMsg.Replace(XYGR.FATALTABLE, XYGR.EXCEPTIONABLETABLE);
                throw new Exception(strMsg); // relanzo la excepción
            }
        }

        /// <summary>
        /// Header date read at load, or today's short date for a file created in this session.
        /// Empty if the header table had no rows.
        /// </summary>
        public string TaxInDate
        { get { return m_strTaxInDate; } }

        public string GeneralInstructions
        { get { return m_strGeneralInstructions; } }

        /// <summary>
        /// -1 unless a header row was read. The same holds for AmountSpecify, which comes from the
        /// header's fourth column.
        /// </summary>
        public int AmountIncludesTax
        { get { return m_nAmountIncludesTax; } }

        public int AmountSpecify
        { get { return m_nSpecify; } }
        #endregion

        /// <summary>
        /// Uses the destination table's own name as the source table.
        /// </summary>
        public void GetDataRow(System.Data.DataTable dst, int id)
        {
            GetDataRow(dst.TableName, id, dst);
        }

        public void GetDataRow(string tableName, int id, System.Data.DataTable dst)
        {
            // The id is appended as an integer literal, and every column of each matching row is
            // selected.
            string strStruct = XYGR.SelectAll + XYGR.From + tableName + XYGR.Where + TS.ID + XYGR.Equal + id;
            
            SQLiteCommand command = DBCFactory.CreateSQLiteCommand(strStruct, m_connection);
            SQLiteDataReader dataReader = DBCFactory.ExecuteSQLiteCommandReader(command);

            // On early returns nothing is added to dst.
            if (dataReader == null)
                return;

            if (!dataReader.HasRows)
                return;

            while (dataReader.Read())
            {
                // One new DataRow is added per result row. Result columns that are absent from dst
                // are ignored.
                System.Data.DataRow newRow = dst.NewRow();
                for (int i = 0; i < dataReader.FieldCount; ++i)
                {
                    string strName = dataReader.GetName(i);
                    if (dst.Columns.Contains(strName))
                    {
                        // Null values leave the DataRow column at its default value instead of
                        // setting DBNull explicitly.
                        if (!dataReader.IsDBNull(i))
                        {
                            newRow[strName] = dataReader.GetValue(i);
                        }
                    }
                }
                dst.Rows.Add(newRow);
            }
            dataReader.Close();
        }

        // Inserta el DataRow completo, una columna por cada campo de la tabla.
        public void AddRecordToTable(System.Data.DataRow row)
        {
            try
            {
                System.Data.DataTable table = row.Table;
                string strInsert = XYGR.Insert + table.TableName + " (";
                string strParams = ") VALUES (";
                foreach (DataColumn dc in table.Columns)
                {
                    strInsert += dc.ColumnName + ", ";
                    strParams += "?, ";
                }
                // TrimEnd removes the trailing ", " left after the last column and placeholder.
                strParams = strParams.TrimEnd(',', ' ');
                strInsert = strInsert.TrimEnd(',', ' ');
                strInsert += strParams;
                strInsert += ")";
                SQLiteCommand command = DBCFactory.CreateSQLiteCommand(m_connection);
                command.CommandText = strInsert;

                foreach (DataColumn dc in table.Columns)
                {
                    // Integer and double columns get matching DbTypes. Every other type, long and
                    // bool included, is sent as String.
                    DbType dbType = DbType.String;

                    if (dc.DataType.ToString().Equals(KF.Integer))
                    {
                        dbType = DbType.Int32;
                    }
                    else if (dc.DataType.ToString().Equals(KF.Double))
                    {
                        dbType = DbType.Double;
                    }
                    SQLiteParameter commandParam = DBCFactory.CreateSQLiteCommandParameter(dbType, 0, dc.ColumnName);

                    // A null column leaves the parameter without an assigned value, so the column
                    // is still listed and gets a parameter.
                    if (!row.IsNull(dc.Ordinal))
                    {
                        commandParam.Value = row[dc.Ordinal];
                    }
                    int mmn = DBCFactory.AddSQLiteParameterToCommand(DBCFactory.GetSQLiteCommandParameters(command), commandParam);
                }

                int aux = command.ExecuteNonQuery();
                // Exactly one row must be inserted. Otherwise a plain exception naming the table
                // is thrown.
                if (aux != 1)
                    throw new Exception(XYGR.UNEXINS + table.TableName + XYGR.RECORD);
            }
            catch (System.Data.SQLite.SQLiteException sqlE)
            {
                string strMsg = sqlE.Message;
                strMsg = strMsg.Replace(XYGR.FATALTABLE, XYGR.EXCEPTIONABLETABLE);
                throw new Exception(strMsg); // relanzo la excepción
            }
        }

        // Hace el update reemplazando los datos por los del DataRow
        public void UpdateRecord(System.Data.DataRow row)
        {
            try
            {
                System.Data.DataTable table = row.Table;
                bool bHasGroup = table.Columns.Contains(FN.Group);
                string strUpdate = XYGR.Update_T + table.TableName + XYGR.Set_B;

                foreach (DataColumn dc in table.Columns)
                {
                    if (!dc.ColumnName.Equals(TS.ID) && !dc.ColumnName.Equals(FN.Group))
                    {
                        // The id and group columns are left out of SET because they form the WHERE
                        // key.
                        strUpdate += dc.ColumnName + XYGR.EqlParams;
                    }
                }
                strUpdate = strUpdate.TrimEnd(',', ' ');
                // Parameter order must follow the text: all SET columns in table order, then the
                // id, then the group.
                strUpdate += " WHERE " + TS.ID + " = ?";
                if (bHasGroup)
                    strUpdate += " AND " + FN.Group + " = ?";
                SQLiteCommand command = DBCFactory.CreateSQLiteCommand(m_connection);
                command.CommandText = strUpdate;

                foreach (DataColumn dc in table.Columns)
                {
                    if (!dc.ColumnName.Equals(TS.ID) && !dc.ColumnName.Equals(FN.Group))
                    {
                        DbType dbType = DbType.String;

                        if (dc.DataType.ToString().Equals(KF.Integer))
                        {
                            dbType = DbType.Int32;
                        }
                        else if (dc.DataType.ToString().Equals(KF.Double))
                        {
                            dbType = DbType.Double;
                        }
                        SQLiteParameter commandParam = DBCFactory.CreateSQLiteCommandParameter(dbType, 0, dc.ColumnName);

                        if (!row.IsNull(dc.Ordinal))
                            commandParam.Value = row[dc.Ordinal];
                        else
                            commandParam.Value = System.DBNull.Value;
                        int mmn = DBCFactory.AddSQLiteParameterToCommand(DBCFactory.GetSQLiteCommandParameters(command), commandParam);
                    }
                }
                SQLiteParameter commandParamWhereClause = DBCFactory.CreateSQLiteCommandParameter(DbType.Int32, 0, TS.ID);                
                commandParamWhereClause.Value = row[TS.ID];
                int aux171 = DBCFactory.AddSQLiteParameterToCommand(DBCFactory.GetSQLiteCommandParameters(command), commandParamWhereClause);

                if (bHasGroup)
                {
                    SQLiteParameter commandParamGroup = DBCFactory.CreateSQLiteCommandParameter(DbType.Int32, 0, FN.Group);
                    // A null group matches rows stored with group 0, the same default the narrow
                    // methods use.
                    if (row.IsNull(FN.Group))
                        commandParamGroup.Value = 0;
                    else
                        commandParamGroup.Value = (int)row[FN.Group];
                    int aux172 = DBCFactory.AddSQLiteParameterToCommand(DBCFactory.GetSQLiteCommandParameters(command), commandParamGroup);
                }

                int aux = command.ExecuteNonQuery();
                // An update that matches no row, or more than one, throws. This method never
                // inserts a missing row.
                if (aux != 1)
                    throw new Exception(XYGR.UNEXINS + table.TableName + XYGR.RECORD);
            }
            catch (System.Data.SQLite.SQLiteException sqlE)
            {
                string strMsg = sqlE.Message;
                strMsg = strMsg.Replace(XYGR.FATALTABLE, XYGR.EXCEPTIONABLETABLE);
                // When the table lacks a column the DataRow has, two hint texts are appended to
                // the error message.
                if (strMsg.Contains(XYGR.NOSUCHCOLUMN))
                {
                    strMsg += XYGR.UPDCOLUMNHINT;
                    strMsg += XYGR.UPDREPUBLISHHINT;
                }
                throw new Exception(strMsg); // relanzo la excepción
            }
        }

        // Actualiza cada campo del registro; si no existía lo inserta, y si quedó vacío lo borra.
        public void UpdateRecord(string strTable, System.Data.DataRow row)
        {
            try
            {
                System.Data.DataTable table = row.Table;
                // Rows without the struct id column are ignored.
                if (!table.Columns.Contains(TS.ID))
                    return;

                string strUpdate = XYGR.Update_T + strTable + " SET " + MP.ValueType + " = ?, " + MP.I_value + " = ?, " + MP.F_value + " = ?, " + MAP.S_value + " = ? WHERE " + TS.ID + " = ? AND " + CN.FieldName + " = ? AND " + FN.Group + " = ?";
                System.Data.SQLite.SQLiteCommand command = DBCFactory.CreateSQLiteCommand(m_connection);

                SQLiteParameter commandParamStructId = DBCFactory.CreateSQLiteCommandParameter(DbType.Int32, 0, TS.ID);
                commandParamStructId.Value = (int)row[TS.ID];

                SQLiteParameter commandParamFieldName = DBCFactory.CreateSQLiteCommandParameter(DbType.String, 0, CN.FieldName);

                SQLiteParameter commandParamGroup = DBCFactory.CreateSQLiteCommandParameter(DbType.Int32, 0, FN.Group);
                if (table.Columns.Contains(FN.Group))
                {
                    if (row.IsNull(FN.Group))
                        commandParamGroup.Value = 0;
                    else
                        commandParamGroup.Value = (int)row[FN.Group];
                }
                else
                    commandParamGroup.Value = 0;

                // These parameter objects are shared by the update, insert and delete commands.
                // Setting a Value once affects whichever command runs next.
                SQLiteParameter commandParamType = DBCFactory.CreateSQLiteCommandParameter(DbType.Int32, 0, MP.ValueType);
                SQLiteParameter commandParamIVal = DBCFactory.CreateSQLiteCommandParameter(DbType.Int32, 0, MP.I_value);
                SQLiteParameter commandParamFVal = DBCFactory.CreateSQLiteCommandParameter(DbType.Double, 0, MP.F_value);
                SQLiteParameter commandParamSVal = DBCFactory.CreateSQLiteCommandParameter(DbType.String, 0, MAP.S_value);

                // Borra el campo cuando queda vacío
                System.Data.SQLite.SQLiteCommand deleteCommand = DBCFactory.CreateSQLiteCommand(m_connection);
                // Delete key parameters in WHERE order: struct id, field name, group.
                deleteCommand.CommandText = XYGR.DeleteFrom + strTable + XYGR.Where + TS.ID + " = ? AND " + CN.FieldName + " = ? AND " + FN.Group + " = ?";
                DBCFactory.GetSQLiteCommandParameters(deleteCommand).Clear();
                int aux5 = DBCFactory.AddSQLiteParameterToCommand(DBCFactory.GetSQLiteCommandParameters(deleteCommand), commandParamStructId);
                int aux1 = DBCFactory.AddSQLiteParameterToCommand(DBCFactory.GetSQLiteCommandParameters(deleteCommand), commandParamFieldName);
                int aux2 = DBCFactory.AddSQLiteParameterToCommand(DBCFactory.GetSQLiteCommandParameters(deleteCommand), commandParamGroup);

                foreach (DataColumn dc in table.Columns)
                {
                    if (!dc.ColumnName.Equals(TS.ID) && !dc.ColumnName.Equals(FN.Group))
                    {
                        // The field name is set before any branch, so a delete or update targets
                        // this column's row.
                        commandParamFieldName.Value = dc.ColumnName;

                        if (row.IsNull(dc.Ordinal))
                        {
                            // A deleted field that was never stored is harmless. The affected-row
                            // count is not checked.
                            int nDeleted = deleteCommand.ExecuteNonQuery();
                            continue;
                        }

                        if (dc.DataType.ToString().Equals(KF.Double))
                        {
                            commandParamType.Value = AN.DblTypeInFndVal;
                            // Same zero tests as the narrow insert, so a value that insert would
                            // skip is removed here. For example, changing Amount from 12.5 to 0.0
                            // deletes its row.
                            if (MostlyEqual((double)row[dc.Ordinal],0.0))
                            {
                                int nDeleted = deleteCommand.ExecuteNonQuery();
                                continue;
                            }
                            commandParamFVal.Value = row[dc.Ordinal];
                            commandParamIVal.Value = System.DBNull.Value;
                            commandParamSVal.Value = System.DBNull.Value;
                        }
                        else if (dc.DataType.ToString().Equals(KF.Integer) || dc.DataType.ToString().Equals(KF.Long) || dc.DataType.ToString().Equals(KF.Boolean))
                        {
                            commandParamType.Value = AN.NumTypeInFndVal;
                            if (System.Convert.ToInt64(row[dc.Ordinal]) == 0)
                            {
                                int nDeleted = deleteCommand.ExecuteNonQuery();
                                continue;
                            }
                            commandParamIVal.Value = row[dc.Ordinal];
                            commandParamFVal.Value = System.DBNull.Value;
                            commandParamSVal.Value = System.DBNull.Value;
                        }
                        else // Ver si hay que chequear String    
                        {
                            commandParamType.Value = AN.StrTypeInFndVal;
                            if (row[dc.Ordinal].ToString().Length == 0)
                            {
                                int nDeleted = deleteCommand.ExecuteNonQuery();
                                continue;
                            }
                            commandParamSVal.Value = row[dc.Ordinal];
                            commandParamIVal.Value = System.DBNull.Value;
                            commandParamFVal.Value = System.DBNull.Value;
                        }

                        command.CommandText = strUpdate;
                        // Cleared every time because the same command switches between the UPDATE
                        // and INSERT texts, which need the parameters in different orders.
                        DBCFactory.GetSQLiteCommandParameters(command).Clear();
                        // UPDATE order: the four SET values (type, integer, double, string), then
                        // the three WHERE keys (id, field, group).
                        int aux8 = DBCFactory.AddSQLiteParameterToCommand(DBCFactory.GetSQLiteCommandParameters(command), commandParamType);
                        int aux3 = DBCFactory.AddSQLiteParameterToCommand(DBCFactory.GetSQLiteCommandParameters(command), commandParamIVal);
                        int aux6 = DBCFactory.AddSQLiteParameterToCommand(DBCFactory.GetSQLiteCommandParameters(command), commandParamFVal);
                        int aux4 = DBCFactory.AddSQLiteParameterToCommand(DBCFactory.GetSQLiteCommandParameters(command), commandParamSVal);
                        aux5 = DBCFactory.AddSQLiteParameterToCommand(DBCFactory.GetSQLiteCommandParameters(command), commandParamStructId);
                        aux1 = DBCFactory.AddSQLiteParameterToCommand(DBCFactory.GetSQLiteCommandParameters(command), commandParamFieldName);
                        aux2 = DBCFactory.AddSQLiteParameterToCommand(DBCFactory.GetSQLiteCommandParameters(command), commandParamGroup);
                        int aux = command.ExecuteNonQuery();

                        // Si no actualizó nada quiere decir que el valor no estaba insertado, hago el Insert.
                        if (aux != 1) 
                        {
                            command.CommandText = XYGR.Insert + strTable + XYGR.Values + XYGR.LeftPar; // La hago asi por que con los parámetros, evito que se generen muchos strings de Insert
                            DBCFactory.GetSQLiteCommandParameters(command).Clear();
                            // INSERT order matches the narrow insert: id, field, group, type,
                            // integer, double, string. For example, a new Name "X" that matched no
                            // stored row is inserted here.
                            aux5 = DBCFactory.AddSQLiteParameterToCommand(DBCFactory.GetSQLiteCommandParameters(command), commandParamStructId);
                            aux1 = DBCFactory.AddSQLiteParameterToCommand(DBCFactory.GetSQLiteCommandParameters(command), commandParamFieldName);
                            aux2 = DBCFactory.AddSQLiteParameterToCommand(DBCFactory.GetSQLiteCommandParameters(command), commandParamGroup);
                            aux8 = DBCFactory.AddSQLiteParameterToCommand(DBCFactory.GetSQLiteCommandParameters(command), commandParamType);
                            aux3 = DBCFactory.AddSQLiteParameterToCommand(DBCFactory.GetSQLiteCommandParameters(command), commandParamIVal);
                            aux6 = DBCFactory.AddSQLiteParameterToCommand(DBCFactory.GetSQLiteCommandParameters(command), commandParamFVal);
                            aux4 = DBCFactory.AddSQLiteParameterToCommand(DBCFactory.GetSQLiteCommandParameters(command), commandParamSVal);
                            aux = command.ExecuteNonQuery();
                            if (aux != 1)
                                throw new Exception(XYGR.UNEXINS + table.TableName + XYGR.RECORD);
                        }
                    }
                }
            }
            catch (System.Data.SQLite.SQLiteException sqlE)
            {
                string strMsg = sqlE.Message;
                strMsg = strMsg.Replace(XYGR.FATALTABLE, XYGR.EXCEPTIONABLETABLE);
                throw new Exception(strMsg); // relanzo la excepción
            }
        }

        // Borra de la tabla cada campo del registro.
        public void DeleteRecordFromTable(string strTable, System.Data.DataRow dr)
        {
            System.Data.DataTable dt = dr.Table;

            SQLiteCommand command = DBCFactory.CreateSQLiteCommand(m_connection);
            command.CommandText = XYGR.DeleteFrom + strTable + XYGR.Where + TS.ID + " = ? AND " + CN.FieldName + " = ? AND " + FN.Group + " = ?";
            SQLiteParameter delParamStructId = DBCFactory.CreateSQLiteCommandParameter(DbType.Int32, 0, TS.ID);
            // The id must be stored as an int.
            delParamStructId.Value = (int)dr[TS.ID];
            SQLiteParameter delParamFieldName = DBCFactory.CreateSQLiteCommandParameter(DbType.String, 0, CN.FieldName);
            SQLiteParameter delParamGroup = DBCFactory.CreateSQLiteCommandParameter(DbType.Int32, 0, FN.Group);
            if (dt.Columns.Contains(FN.Group))
            {
                if (dr.IsNull(FN.Group))
                    delParamGroup.Value = 0;
                else
                    delParamGroup.Value = (int)dr[FN.Group];
            }
            else
                delParamGroup.Value = 0;
            int aux1 = DBCFactory.AddSQLiteParameterToCommand(DBCFactory.GetSQLiteCommandParameters(command), delParamStructId);
            int aux2 = DBCFactory.AddSQLiteParameterToCommand(DBCFactory.GetSQLiteCommandParameters(command), delParamFieldName);
            int aux3 = DBCFactory.AddSQLiteParameterToCommand(DBCFactory.GetSQLiteCommandParameters(command), delParamGroup);

            // Only the field name changes between executions, so one command covers all columns.
            foreach (DataColumn dc in dt.Columns)
            {
                if (!dc.ColumnName.Equals(TS.ID) && !dc.ColumnName.Equals(FN.Group))
                {
                    delParamFieldName.Value = dc.ColumnName;
                    int aux = command.ExecuteNonQuery();
                }
            }
        }

        // Borra el registro (y su grupo, si la tabla lo tiene) de la tabla del DataRow.
        public void DeleteRecordFromTable(System.Data.DataRow dr)
        {
            System.Data.DataTable dt = dr.Table;

            SQLiteCommand command = DBCFactory.CreateSQLiteCommand(m_connection);
            command.CommandText = XYGR.DeleteFrom + dt.TableName + XYGR.Where + TS.ID + " = ?";
            bool bHasGroup = dt.Columns.Contains(FN.Group);
            if (bHasGroup)
                command.CommandText += " AND " + FN.Group + " = ?";

            SQLiteParameter delParamStructId = DBCFactory.CreateSQLiteCommandParameter(DbType.Int32, 0, TS.ID);
            delParamStructId.Value = (int)dr[TS.ID];
            int aux13 = DBCFactory.AddSQLiteParameterToCommand(DBCFactory.GetSQLiteCommandParameters(command), delParamStructId);

            if (bHasGroup)
            {
                SQLiteParameter delParamGroup = DBCFactory.CreateSQLiteCommandParameter(DbType.Int32, 0, FN.Group);
                if (dr.IsNull(FN.Group))
                    delParamGroup.Value = 0;
                else
                    delParamGroup.Value = (int)dr[FN.Group];
                int aux135 = DBCFactory.AddSQLiteParameterToCommand(DBCFactory.GetSQLiteCommandParameters(command), delParamGroup);
            }

            // The number of rows deleted is not checked, so a missing row passes silently.
            int aux = command.ExecuteNonQuery();
        }

        /// <summary>
        /// Deletes every row with the given struct id from each known table except the header
        /// table, one command per table.
        /// </summary>
        public void DeleteRecordsFromFillTable(int nStructId)
        {
            // One parameter is added once and kept while only the command text changes per table.
            System.Data.SQLite.SQLiteCommand command = DBCFactory.CreateSQLiteCommand(m_connection);
            SQLiteParameter commandParamStructId = DBCFactory.CreateSQLiteCommandParameter(DbType.Int32, 0, TS.ID);
            commandParamStructId.Value = nStructId;
            int aux1 = DBCFactory.AddSQLiteParameterToCommand(DBCFactory.GetSQLiteCommandParameters(command), commandParamStructId);

            // Only tables in m_tablesLoaded are cleared. Each of them needs the id column, or the
            // SQLite error escapes unwrapped and stops the loop.
            foreach (string tableName in m_tablesLoaded)
            {
                if (!tableName.Equals(CN.GNTable))
                {
                    command.CommandText = XYGR.DeleteFrom + tableName + XYGR.Where + TS.ID + XYGR.Equal + "?";

                    int aux = command.ExecuteNonQuery();
                }
            }
        }
    }
}
