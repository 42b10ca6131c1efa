using System;
using System.Collections;
using System.Collections.Specialized;
using System.Data;
using System.Runtime.CompilerServices;

namespace ZenleRex.TaxEngine
{
	/// <summary>
	/// A database connection that holds tax data: each engine table is a table of the same name
	/// whose rows carry the tax year key; SelectTaxYear picks the year read and written.
	/// </summary>
	public class TaxConnection
	{
		private readonly IDbConnection connection;
		private int taxYear;

		public TaxConnection(IDbConnection connection)
		{
			this.connection = connection;
		}

		internal IDbConnection DbConnection
		{
			get { return connection; }
		}

		internal int TaxYear
		{
			get { return taxYear; }
		}

		public void Open()
		{
			if (connection.State != ConnectionState.Open)
			{
				connection.Open();
			}
		}

		public void Close()
		{
			connection.Close();
		}

		public void SelectTaxYear(int nbr)
		{
			taxYear = nbr;
		}
	}

	/// <summary>
	/// What a connected engine is opened with: the data format ("TaxQC" adds Quebec's data) and
	/// the tax year.
	/// </summary>
	public class TaxLoginData
	{
		private readonly string format;
		private readonly int taxYear;

		public TaxLoginData(string format, int taxYear)
		{
			this.format = format;
			this.taxYear = taxYear;
		}

		public string Format
		{
			get { return format; }
		}

		public int TaxYear
		{
			get { return taxYear; }
		}
	}

	/// <summary>
	/// The context the host gives an engine.
	/// </summary>
	public class TaxContext
	{
	}

	/// <summary>
	/// Keeps an engine's data in step with a TaxConnection: made with a connection it reads the
	/// engine's tables of that tax year from it; Synchronize writes them back. A table the
	/// database refuses is listed in DroppedTables.
	/// </summary>
	public sealed class DataManager
	{
		private static readonly ConditionalWeakTable<TaxEngine, ArrayList> screenHandlers = new ConditionalWeakTable<TaxEngine, ArrayList>();

		private TaxEngine engine;
		private TaxConnection connection;
		private int taxYear;
		private readonly StringCollection droppedTables = new StringCollection();

		public DataManager(TaxEngine engine)
		{
			this.engine = engine;
		}

		public DataManager(TaxEngine engine, TaxConnection connection, int taxYear)
		{
			this.engine = engine;
			this.connection = connection;
			this.taxYear = taxYear;
			connection.SelectTaxYear(taxYear);
			Read();
		}

		internal static void AddHandler(TaxEngine engine, ScreenHandler handler)
		{
			screenHandlers.GetOrCreateValue(engine).Add(handler);
		}

		public int TaxYear
		{
			get { return taxYear; }
			set { taxYear = value; }
		}

		public TaxConnection Connection
		{
			get { return connection; }
			set { connection = value; }
		}

		public StringCollection DroppedTables
		{
			get { return droppedTables; }
		}

		/// <summary>
		/// The screen handlers made for the engine; they are refreshed after a synchronization.
		/// </summary>
		public ArrayList Handlers
		{
			get
			{
				ArrayList handlers;
				return screenHandlers.TryGetValue(engine, out handlers) ? handlers : null;
			}
		}

		public void Load(TaxEngine engine)
		{
			this.engine = engine;
		}

		/// <summary>
		/// Whether any row of the engine's tables holds a value besides its key columns: a
		/// non-empty text, a non-zero number or any other value.
		/// </summary>
		public bool HasData
		{
			get
			{
				foreach (DataTable table in engine.DataTables)
				{
					foreach (DataRow row in table.Rows)
					{
						foreach (DataColumn column in table.Columns)
						{
							if (column.ColumnName == TMisc.KeyTaxYear || column.ColumnName == TMisc.KeyDataIndex || row.IsNull(column))
							{
								continue;
							}
							object value = row[column];
							if (value is string ? ((string)value).Length != 0 : !(value is double || value is int || value is short) || Convert.ToDouble(value) != 0)
							{
								return true;
							}
						}
					}
				}
				return false;
			}
		}

		public bool Synchronize()
		{
			if (connection == null || connection.DbConnection.State != ConnectionState.Open)
			{
				return false;
			}

			connection.SelectTaxYear(taxYear);
			droppedTables.Clear();
			foreach (DataTable table in engine.DataTables)
			{
				try
				{
					Execute("DELETE FROM [" + table.TableName + "] WHERE [" + TMisc.KeyTaxYear + "] = @p0", taxYear);
					foreach (DataRow row in table.Rows)
					{
						string columns = "", values = "";
						object[] args = new object[table.Columns.Count];
						for (int i = 0; i < table.Columns.Count; i++)
						{
							columns += (i == 0 ? "[" : ", [") + table.Columns[i].ColumnName + "]";
							values += (i == 0 ? "@p" : ", @p") + i;
							args[i] = table.Columns[i].ColumnName == TMisc.KeyTaxYear ? taxYear : row[i];
						}
						Execute("INSERT INTO [" + table.TableName + "] (" + columns + ") VALUES (" + values + ")", args);
					}
				}
				catch (Exception)
				{
					droppedTables.Add(table.TableName);
				}
			}
			return true;
		}

		private void Read()
		{
			connection.Open();
			foreach (DataTable table in engine.DataTables)
			{
				using (IDbCommand command = CreateCommand("SELECT * FROM [" + table.TableName + "] WHERE [" + TMisc.KeyTaxYear + "] = @p0", taxYear))
				{
					try
					{
						using (IDataReader reader = command.ExecuteReader())
						{
							table.Rows.Clear();
							table.Load(reader, LoadOption.OverwriteChanges);
						}
					}
					catch (Exception)
					{
						droppedTables.Add(table.TableName);
					}
				}
			}
		}

		private void Execute(string sql, params object[] args)
		{
			using (IDbCommand command = CreateCommand(sql, args))
			{
				command.ExecuteNonQuery();
			}
		}

		private IDbCommand CreateCommand(string sql, params object[] args)
		{
			IDbCommand command = connection.DbConnection.CreateCommand();
			command.CommandText = sql;
			for (int i = 0; i < args.Length; i++)
			{
				IDbDataParameter parameter = command.CreateParameter();
				parameter.ParameterName = "@p" + i;
				parameter.Value = args[i] ?? DBNull.Value;
				command.Parameters.Add(parameter);
			}
			return command;
		}
	}
}
