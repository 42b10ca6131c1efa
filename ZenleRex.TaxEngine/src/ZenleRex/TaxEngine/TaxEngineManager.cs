using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Data;
using System.IO;
using System.Security.Cryptography;
using System.Text;
using ICSharpCode.SharpZipLib.Zip;

namespace ZenleRex.TaxEngine
{
	/// <summary>
	/// The session of open tax returns that the forms and dialogs read and write. Each return is a
	/// DataSet addressed by table, column and row; one return is active at a time and every call
	/// without a return id goes to it. Two returns can be linked as spouses. A return is saved to
	/// a .tax file: a header, then a zip entry per return holding its DataSet as XML, encrypted
	/// with the return's password when it has one.
	/// </summary>
	public partial class TaxEngineManager
	{
		public const int TAX_YEAR = 2023;
		public const string TAX_YEARST = "2023";

		public static bool DesignMode;

		public static string InstallDir
		{
			get { return ApplicationStorage.InstallDir; }
		}

		public delegate void ProcessChangeFormEventHandler(object sender, string toForm);
		public delegate void ProcessErrorEventHandler(object sender, string strError, string strFrenchError, TaxEngineSeverity iSeverity);
		public delegate void ProcessStartLoadingEventHandler(object sender, string mess);
		public delegate void ProcessEndProcessingEventHandler(object source);
		public delegate void ProcessRefreshLinkedReturnsHandler(object sender);
		public delegate void ProcessRefreshLinkedReturnsToStartHandler(object source);
		public delegate void ProcessRefreshLinkedReturnsEndHandler(object source);

		public class ProcessColumnChangedEventArgs : EventArgs
		{
			public string tableName;
			public string columnName;
			public int row;
			public object newValue;
		}

		public event ProcessChangeFormEventHandler ProcessChangeForm;
		public event ProcessErrorEventHandler ProcessError;
		public event ProcessStartLoadingEventHandler ProcessStartLoading;
		public event ProcessEndProcessingEventHandler ProcessEndProcessing;
		public event ProcessRefreshLinkedReturnsHandler RefreshLinkedReturns;
		public event ProcessRefreshLinkedReturnsToStartHandler RefreshLinkedReturnsToStart;
		public event ProcessRefreshLinkedReturnsEndHandler RefreshLinkedReturnsEnd;

		private const string FileMagic = "ZRTX";
		private const string ProvFormsTable = "ProvForms";
		private const int RecentCount = 4;
		private static readonly byte[] Salt = Encoding.ASCII.GetBytes("ZenleRex.Tax");

		private class TaxReturn
		{
			public int Id;
			public DataSet Data;
			public string FileName = "";
			public string Password = "";
			public bool Saved = true;
			public TaxReturn Spouse;
		}

		private readonly List<TaxReturn> returns;
		private TaxReturn current;
		private int nextId = 1;
		private int transactionDepth;
		private bool disableNotification;
		private bool enableInMemDbNotification;
		private bool loading;
		private DataTable printMappingTable;

		public TaxEngineManager()
		{
			returns = new List<TaxReturn>();
		}

		private TaxEngineManager(List<TaxReturn> returns, TaxReturn current)
		{
			this.returns = returns;
			this.current = current;
		}

		private TaxReturn Current
		{
			get
			{
				if (current == null)
					throw new InvalidOperationException("No tax return is open.");
				return current;
			}
		}

		private TaxReturn Find(int returnId)
		{
			foreach (TaxReturn r in returns)
				if (r.Id == returnId)
					return r;
			throw new ArgumentException("No open tax return has the id " + returnId + ".");
		}

		private TaxReturn AddReturn(DataSet data)
		{
			TaxReturn r = new TaxReturn();
			r.Id = nextId++;
			r.Data = data;
			returns.Add(r);
			return r;
		}

		/// <summary>
		/// A new, empty return: the typed TaxDataRep.
		/// </summary>
		private DataSet NewData()
		{
			return new TaxDataRep();
		}

		/// <summary>
		/// The data of a new return: one row in each table, its numbers at 0.
		/// </summary>
		private DataSet NewReturnData()
		{
			DataSet data = NewData();
			foreach (DataTable table in data.Tables)
			{
				DataRow row = table.NewRow();
				foreach (DataColumn column in table.Columns)
					if (column.DataType == typeof(double) || column.DataType == typeof(int))
						row[column] = ToColumnType(0, column.DataType);
				table.Rows.Add(row);
			}
			return data;
		}

		#region returns

		/// <summary>
		/// Opens a new, empty return and makes it the active one; returns its id.
		/// </summary>
		public int NewReturn()
		{
			TaxReturn r = AddReturn(NewReturnData());
			r.Saved = false;
			current = r;
			return r.Id;
		}

		public int NumberOfReturns()
		{
			return returns.Count;
		}

		/// <summary>
		/// Makes the return with the given id, or else the one with the given SIN, the active
		/// one and returns its id; -1 when no open return has it.
		/// </summary>
		public int Activate(int returnId)
		{
			foreach (TaxReturn r in returns)
			{
				if (r.Id == returnId)
				{
					current = r;
					return r.Id;
				}
			}
			foreach (TaxReturn r in returns)
			{
				if (HasSin(r, returnId))
				{
					current = r;
					return r.Id;
				}
			}
			return -1;
		}

		/// <summary>
		/// True when a column named SIN in the first row of one of the return's tables holds it.
		/// </summary>
		private static bool HasSin(TaxReturn r, int sin)
		{
			foreach (DataTable table in r.Data.Tables)
			{
				DataColumn column = table.Columns["SIN"];
				if (column != null && table.Rows.Count != 0 && ToDouble(table.Rows[0][column]) == sin)
					return true;
			}
			return false;
		}

		/// <summary>
		/// Closes the active return; the first return still open becomes the active one.
		/// </summary>
		public void Close()
		{
			if (current == null)
				return;
			if (current.Spouse != null)
				current.Spouse.Spouse = null;
			returns.Remove(current);
			current = returns.Count != 0 ? returns[0] : null;
		}

		public bool DataSaved
		{
			get { return current == null || (current.Saved && (current.Spouse == null || current.Spouse.Saved)); }
		}

		public bool Loading
		{
			get { return loading; }
			set { loading = value; }
		}

		public string ReturnName
		{
			get { return Path.GetFileNameWithoutExtension(Current.FileName); }
		}

		/// <summary>
		/// The file of the open return with the given name; "" when none has it.
		/// </summary>
		public string FileName(string returnName)
		{
			foreach (TaxReturn r in returns)
				if (r.FileName.Length != 0 && Path.GetFileNameWithoutExtension(r.FileName) == returnName)
					return r.FileName;
			return "";
		}

		/// <summary>
		/// True when another open return has this SIN in a column named SIN.
		/// </summary>
		public bool SinExists(int sin)
		{
			foreach (TaxReturn r in returns)
				if (r != current && HasSin(r, sin))
					return true;
			return false;
		}

		public string Password
		{
			get { return Current.Password; }
			set { Current.Password = value ?? ""; Current.Saved = false; }
		}

		#endregion

		#region linked returns

		public bool IsLinkedReturns
		{
			get { return current != null && current.Spouse != null; }
		}

		public int SpouseReturnId
		{
			get { return IsLinkedReturns ? current.Spouse.Id : -1; }
		}

		/// <summary>
		/// A manager over the same open returns with the spouse's return active; null when the
		/// active return is not linked.
		/// </summary>
		public TaxEngineManager SpouseEngineMgr
		{
			get { return IsLinkedReturns ? new TaxEngineManager(returns, current.Spouse) : null; }
		}

		/// <summary>
		/// Opens a new, empty return linked to the active one as its spouse's; the active return
		/// stays active. Returns the spouse return's id.
		/// </summary>
		public int NewSpouseReturn()
		{
			TaxReturn spouse = AddReturn(NewReturnData());
			spouse.Saved = false;
			Link(Current, spouse);
			return spouse.Id;
		}

		public void ActivateSpouseReturn()
		{
			if (IsLinkedReturns)
				current = current.Spouse;
		}

		private static void Link(TaxReturn primary, TaxReturn spouse)
		{
			primary.Spouse = spouse;
			spouse.Spouse = primary;
		}

		private void ClearLink(TaxReturn r)
		{
			r.Spouse = null;
			r.Saved = false;
		}

		/// <summary>
		/// Separates the active return from its spouse's; both stay open as single returns.
		/// </summary>
		public void UnlinkReturns()
		{
			if (!IsLinkedReturns)
				return;
			OnRefreshLinkedReturnsToStart();
			ClearLink(current.Spouse);
			ClearLink(current);
			if (RefreshLinkedReturns != null)
				RefreshLinkedReturns(this);
			OnRefreshLinkedReturnsEnd();
		}

		private void OnRefreshLinkedReturnsToStart()
		{
			if (RefreshLinkedReturnsToStart != null)
				RefreshLinkedReturnsToStart(this);
		}

		private void OnRefreshLinkedReturnsEnd()
		{
			if (RefreshLinkedReturnsEnd != null)
				RefreshLinkedReturnsEnd(this);
		}

		#endregion

		#region data by table and column

		public DataTable FindTable(string tableName)
		{
			return Current.Data.Tables[tableName];
		}

		public int RowCount(string tableName)
		{
			DataTable table = FindTable(tableName);
			return table == null ? 0 : table.Rows.Count;
		}

		private static object Read(DataSet data, string tableName, string columnName, int row)
		{
			DataTable table = data.Tables[tableName];
			if (table == null || !table.Columns.Contains(columnName) || row < 0 || row >= table.Rows.Count)
				return DBNull.Value;
			return table.Rows[row][columnName];
		}

		/// <summary>
		/// The stored value, or DBNull when the table, column or row holds none.
		/// </summary>
		public object GetData(string tableName, string columnName)
		{
			return GetData(tableName, columnName, 0);
		}

		/// <summary>
		/// With no return open (the start page's summary preview, the open of a first file), every
		/// field reads as 0, which the window takes for the id of no return.
		/// </summary>
		public object GetData(string tableName, string columnName, int row)
		{
			return current == null ? (object)0 : Read(current.Data, tableName, columnName, row);
		}

		public object GetData(int returnId, string tableName, string columnName)
		{
			return Read(Find(returnId).Data, tableName, columnName, 0);
		}

		public object GetPrintData(string tableName, string columnName)
		{
			return GetData(tableName, columnName);
		}

		public DataTable PrintMappingTable
		{
			get { return printMappingTable; }
			set { printMappingTable = value; }
		}

		public string GetString(string tableName, string columnName)
		{
			return GetData(tableName, columnName).ToString();
		}

		public string GetString(string tableName, string columnName, int row)
		{
			return GetData(tableName, columnName, row).ToString();
		}

		public string GetString(DataTable table, string columnName, int row)
		{
			if (table == null || !table.Columns.Contains(columnName) || row < 0 || row >= table.Rows.Count)
				return "";
			return table.Rows[row][columnName].ToString();
		}

		private static double ToDouble(object value)
		{
			double d;
			return double.TryParse(value.ToString().Replace("$", "").Trim(), System.Globalization.NumberStyles.Any, System.Globalization.CultureInfo.InvariantCulture, out d) ? d : 0.0;
		}

		/// <summary>
		/// The value as a number; 0 when it is empty or not a number.
		/// </summary>
		public double GetValue(string tableName, string columnName)
		{
			return ToDouble(GetData(tableName, columnName));
		}

		public double GetValue(string tableName, string columnName, int row)
		{
			return ToDouble(GetData(tableName, columnName, row));
		}

		public int GetNumber(string tableName, string columnName)
		{
			return GetNumber(tableName, columnName, 0);
		}

		public int GetNumber(string tableName, string columnName, int row)
		{
			return (int)Math.Round(GetValue(tableName, columnName, row));
		}

		/// <summary>
		/// The sum of the column over every row of a table that holds several entries.
		/// </summary>
		public double GetMultiValue(string tableName, string columnName)
		{
			return GetMultiValue(FindTable(tableName), columnName);
		}

		public double GetMultiValue(DataTable table, string columnName)
		{
			double total = 0.0;
			if (table != null && table.Columns.Contains(columnName))
				foreach (DataRow row in table.Rows)
					total += ToDouble(row[columnName]);
			return total;
		}

		/// <summary>
		/// The total of a column over the T3 slips, or over the T5 slips.
		/// </summary>
		public double GetT3Value(string columnName)
		{
			return GetMultiValue("T3", columnName);
		}

		public double GetT3Value(DataColumn column)
		{
			return GetT3Value(column.ColumnName);
		}

		public double GetT5Value(string columnName)
		{
			return GetMultiValue("T5", columnName);
		}

		public double GetT5Value(DataColumn column)
		{
			return GetT5Value(column.ColumnName);
		}

		/// <summary>
		/// The data of the active return.
		/// </summary>
		public DataSet DataRep
		{
			get { return Current.Data; }
		}

		/// <summary>
		/// True for a set check box: true, a non-zero number, or Y, YES, X.
		/// </summary>
		public bool IsChecked(string tableName, string columnName)
		{
			return IsSet(GetString(tableName, columnName));
		}

		/// <summary>
		/// The check box in the given row, which may be another return's (a spouse's form).
		/// </summary>
		public bool IsChecked(DataRow row, string columnName)
		{
			return row.Table.Columns.Contains(columnName) && IsSet(row[columnName].ToString());
		}

		private static bool IsSet(string text)
		{
			string value = text.Trim().ToUpperInvariant();
			double d;
			if (double.TryParse(value, System.Globalization.NumberStyles.Any, System.Globalization.CultureInfo.InvariantCulture, out d))
				return d != 0.0;
			return value == "TRUE" || value == "Y" || value == "YES" || value == "X";
		}

		public bool IsNumeric(string tableName, string columnName)
		{
			DataTable table = FindTable(tableName);
			if (table == null || !table.Columns.Contains(columnName))
				return false;
			Type type = table.Columns[columnName].DataType;
			return type == typeof(double) || type == typeof(decimal) || type == typeof(float) || type == typeof(int) || type == typeof(short) || type == typeof(long);
		}

		/// <summary>
		/// Amounts cannot be negative unless their column is marked CanBeNegative.
		/// </summary>
		public bool CanBeNegative(string tableName, string columnName)
		{
			DataTable table = FindTable(tableName);
			if (table == null || !table.Columns.Contains(columnName))
				return false;
			return Convert.ToString(table.Columns[columnName].ExtendedProperties["CanBeNegative"]) == "true";
		}

		public void SetData(string tableName, string columnName, object value)
		{
			SetData(tableName, columnName, 0, value);
		}

		/// <summary>
		/// With no return open (a field left while the last return closes), nothing is written.
		/// </summary>
		public void SetData(string tableName, string columnName, int row, object value)
		{
			if (current != null)
				Write(current, tableName, columnName, row, value);
		}

		public void SetData(int returnId, string tableName, string columnName, object value)
		{
			Write(Find(returnId), tableName, columnName, 0, value);
		}

		public void SetData(int returnId, string tableName, string columnName, int row, object value)
		{
			Write(Find(returnId), tableName, columnName, row, value);
		}

		/// <summary>
		/// A column that does not exist yet is added with the type of its first value; rows are
		/// added up to the one written. A value is converted to the column's type: text written
		/// to a number column loses its $ sign, and empty or non-numeric text becomes 0.
		/// </summary>
		private void Write(TaxReturn r, string tableName, string columnName, int row, object value)
		{
			if (tableName == null || tableName.Length == 0 || columnName == null || columnName.Length == 0 || row < 0)
				return;
			if (value == null)
				value = DBNull.Value;
			DataTable table = r.Data.Tables[tableName] ?? r.Data.Tables.Add(tableName);
			DataColumn column = table.Columns[columnName];
			if (column == null)
			{
				Type type = value is double || value is float || value is decimal ? typeof(double)
					: value is int || value is short || value is long ? typeof(int)
					: value is bool ? typeof(bool) : typeof(string);
				column = table.Columns.Add(columnName, type);
			}
			object stored = ToColumnType(value, column.DataType);
			while (table.Rows.Count <= row)
				table.Rows.Add(table.NewRow());
			if (table.Rows[row][column].Equals(stored))
				return;
			table.Rows[row][column] = stored;
			r.Saved = false;
			EndProcessing();
		}

		private static object ToColumnType(object value, Type type)
		{
			if (value == DBNull.Value)
				return value;
			if (type == typeof(string))
				return value.ToString().Trim();
			if (type == typeof(double) || type == typeof(decimal) || type == typeof(float))
				return System.Convert.ChangeType(ToDouble(value), type);
			if (type == typeof(int) || type == typeof(short) || type == typeof(long))
				return System.Convert.ChangeType(Math.Round(ToDouble(value)), type);
			if (type == typeof(bool) && value is string)
				return ((string)value).Trim().Length != 0 && ((string)value).Trim() != "0" && !((string)value).Trim().Equals("false", StringComparison.OrdinalIgnoreCase);
			return System.Convert.ChangeType(value, type);
		}

		/// <summary>
		/// Asks the open forms to read the table again.
		/// </summary>
		public void RefreshTable(string tableName)
		{
			EndProcessing();
		}

		#endregion

		#region notification and transactions

		public bool DisableNotification
		{
			get { return disableNotification; }
			set { disableNotification = value; }
		}

		/// <summary>
		/// Set, changes are announced even while DisableNotification is set.
		/// </summary>
		public bool EnableInMemDbNotification
		{
			get { return enableInMemDbNotification; }
			set { enableInMemDbNotification = value; }
		}

		/// <summary>
		/// Changes made until the matching CommitTransaction are announced once, at the commit.
		/// </summary>
		public void StartTransaction()
		{
			transactionDepth++;
		}

		public void CommitTransaction()
		{
			if (transactionDepth > 0)
				transactionDepth--;
			EndProcessing();
		}

		private void EndProcessing()
		{
			if ((disableNotification && !enableInMemDbNotification) || loading || transactionDepth != 0)
				return;
			if (ProcessEndProcessing != null)
				ProcessEndProcessing(this);
		}

		public void GotoForm(object sender, string toForm)
		{
			if (ProcessChangeForm != null)
				ProcessChangeForm(sender, toForm);
		}

		public void ReportError(TaxEngineSeverity severity, MSGID id)
		{
			Report(severity, TaxEngineNLS.ErrorMessage(id));
		}

		public void ReportError1(TaxEngineSeverity severity, MSGID id, string arg)
		{
			Report(severity, TaxEngineNLS.ErrorMessage1(id, arg));
		}

		public void ReportError2(TaxEngineSeverity severity, MSGID id, string arg1, string arg2)
		{
			Report(severity, TaxEngineNLS.ErrorMessage1(id, arg1 + " " + arg2));
		}

		private void Report(TaxEngineSeverity severity, string message)
		{
			if (ProcessError != null)
				ProcessError(this, message, message, severity);
		}

		#endregion

		#region taxpayer and province

		/// <summary>
		/// Married (01) or common-law (02), from USERINFO.MaritalStatus.
		/// </summary>
		public bool IsMaried
		{
			get
			{
				string status = GetString("USERINFO", "MaritalStatus");
				return status == "01" || status == "02";
			}
		}

		public int SIN
		{
			get { return (int)GetValue("USERINFO", "SIN"); }
			set { SetData("USERINFO", "SIN", value.ToString("000000000")); }
		}

		/// <summary>
		/// Died in the tax year: USERRETURNINFO.KEYQDY is 2.
		/// </summary>
		public bool IsDeceased
		{
			get { return GetString("USERRETURNINFO", "KEYQDY") == "2"; }
		}

		public bool IsBankrupt
		{
			get { return IsChecked("USERRETURNINFO", "Bankrupt"); }
		}

		private static readonly string[,] Provinces = {
			{"NL", "NEWFOUNDLAND", "10"}, {"PE", "PRINCE EDWARD ISLAND", "11"}, {"NS", "NOVA SCOTIA", "12"},
			{"NB", "NEW BRUNSWICK", "13"}, {"QC", "QUEBEC", "24"}, {"ON", "ONTARIO", "35"},
			{"MB", "MANITOBA", "46"}, {"SK", "SASKATCHEWAN", "47"}, {"AB", "ALBERTA", "48"},
			{"BC", "BRITISH COLUMBIA", "59"}, {"YT", "YUKON", "60"}, {"NT", "NORTHWEST TERRITORIES", "61"},
			{"NU", "NUNAVUT", "62"} };

		/// <summary>
		/// The two-letter symbol of a province given by symbol, name or CRA province code; the
		/// text itself when it names none.
		/// </summary>
		public string ProvicialSymbol(string province)
		{
			string key = province.Trim().ToUpperInvariant();
			for (int i = 0; i < Provinces.GetLength(0); i++)
				if (key == Provinces[i, 0] || key == Provinces[i, 2] || (key.Length > 2 && Provinces[i, 1].StartsWith(key)))
					return Provinces[i, 0];
			return province;
		}

		/// <summary>
		/// The active return's province of residence (USERINFO.Province) as its two-letter symbol.
		/// </summary>
		public string ProvSymbol
		{
			get { return ProvicialSymbol(GetString("USERINFO", "Province")); }
		}

		/// <summary>
		/// The provincial forms opened for the active return; they are saved with it.
		/// </summary>
		public StringCollection GetProvForms()
		{
			StringCollection forms = new StringCollection();
			DataTable table = FindTable(ProvFormsTable);
			if (table != null)
				foreach (DataRow row in table.Rows)
					forms.Add(row[0].ToString());
			return forms;
		}

		public void AddProvForm(string name)
		{
			if (GetProvForms().Contains(name))
				return;
			DataTable table = FindTable(ProvFormsTable);
			if (table == null)
			{
				table = Current.Data.Tables.Add(ProvFormsTable);
				table.Columns.Add("Name", typeof(string));
			}
			table.Rows.Add(name);
			Current.Saved = false;
		}

		public void RemoveProvForm(string name)
		{
			DataTable table = FindTable(ProvFormsTable);
			if (table == null)
				return;
			for (int i = table.Rows.Count - 1; i >= 0; i--)
				if (table.Rows[i][0].ToString() == name)
					table.Rows.RemoveAt(i);
			Current.Saved = false;
		}

		#endregion

		#region files

		/// <summary>
		/// The last saved or opened returns, newest first, each as "name|path".
		/// </summary>
		public StringCollection RecentReturns
		{
			get
			{
				StringCollection recent = new StringCollection();
				for (int i = 1; i <= RecentCount; i++)
				{
					string path = ApplicationStorage.KZ("RecentReturns", "Path" + i);
					if (path.Length != 0)
						recent.Add(ApplicationStorage.KZ("RecentReturns", "Name" + i) + "|" + path);
				}
				return recent;
			}
		}

		/// <summary>
		/// The returns to look among for last year's: the recent ones, newest first.
		/// </summary>
		public StringCollection Year2005Returns
		{
			get { return RecentReturns; }
		}

		private void AddRecent(string fileName)
		{
			StringCollection recent = RecentReturns;
			string entry = Path.GetFileNameWithoutExtension(fileName) + "|" + fileName;
			for (int i = recent.Count - 1; i >= 0; i--)
				if (recent[i].Substring(recent[i].IndexOf('|') + 1).Equals(fileName, StringComparison.OrdinalIgnoreCase))
					recent.RemoveAt(i);
			recent.Insert(0, entry);
			for (int i = 1; i <= RecentCount; i++)
			{
				string e = i <= recent.Count ? recent[i - 1] : "|";
				ApplicationStorage.AZ("RecentReturns", "Name" + i, e.Substring(0, e.IndexOf('|')));
				ApplicationStorage.AZ("RecentReturns", "Path" + i, e.Substring(e.IndexOf('|') + 1));
			}
		}

		private static ICryptoTransform Cipher(string password, bool encrypt)
		{
			Rijndael aes = Rijndael.Create();
			Rfc2898DeriveBytes key = new Rfc2898DeriveBytes(password, Salt, 1000);
			aes.Key = key.GetBytes(32);
			aes.IV = key.GetBytes(16);
			return encrypt ? aes.CreateEncryptor() : aes.CreateDecryptor();
		}

		/// <summary>
		/// Saves the active return, and its spouse's when they are linked, to one file.
		/// </summary>
		public void Save(string fileName)
		{
			TaxReturn r = Current;
			string password = r.Password;
			using (FileStream fs = File.Create(fileName))
			{
				byte[] header = Encoding.ASCII.GetBytes(FileMagic);
				fs.Write(header, 0, header.Length);
				fs.WriteByte((byte)(password.Length != 0 ? 2 : 1));
				fs.WriteByte((byte)(r.Spouse != null ? 1 : 0));
				using (ZipOutputStream zip = new ZipOutputStream(fs))
				{
					zip.IsStreamOwner = false;
					WriteEntry(zip, "return.xml", r.Data, password);
					if (r.Spouse != null)
						WriteEntry(zip, "spouse.xml", r.Spouse.Data, password);
				}
			}
			r.FileName = fileName;
			r.Saved = true;
			if (r.Spouse != null)
			{
				r.Spouse.FileName = fileName;
				r.Spouse.Saved = true;
			}
			AddRecent(fileName);
		}

		private static void WriteEntry(ZipOutputStream zip, string name, DataSet data, string password)
		{
			MemoryStream xml = new MemoryStream();
			data.WriteXml(xml, XmlWriteMode.WriteSchema);
			byte[] bytes = xml.ToArray();
			if (password.Length != 0)
				bytes = Cipher(password, true).TransformFinalBlock(bytes, 0, bytes.Length);
			zip.PutNextEntry(new ZipEntry(name));
			zip.Write(bytes, 0, bytes.Length);
			zip.CloseEntry();
		}

		private static byte[] ReadHeader(string fileName)
		{
			byte[] header = new byte[FileMagic.Length + 2];
			using (FileStream fs = File.OpenRead(fileName))
			{
				if (fs.Read(header, 0, header.Length) != header.Length || Encoding.ASCII.GetString(header, 0, FileMagic.Length) != FileMagic)
					throw new ArgumentException("Unknown file format");
			}
			return header;
		}

		public bool PasswordProtected(string fileName)
		{
			return ReadHeader(fileName)[FileMagic.Length] == 2;
		}

		/// <summary>
		/// Opens the returns saved in a file and makes the first one active; returns its id. A
		/// wrong password is refused with "File is password protected".
		/// </summary>
		public int Load(string fileName, string password)
		{
			password = password ?? "";
			if (ProcessStartLoading != null)
				ProcessStartLoading(this, fileName);
			byte[] header = ReadHeader(fileName);
			bool encrypted = header[FileMagic.Length] == 2;
			if (encrypted && password.Length == 0)
				throw new ArgumentException("File is password protected");
			List<DataSet> loaded = new List<DataSet>();
			using (FileStream fs = File.OpenRead(fileName))
			{
				fs.Seek(header.Length, SeekOrigin.Begin);
				using (ZipInputStream zip = new ZipInputStream(fs))
				{
					while (zip.GetNextEntry() != null)
					{
						MemoryStream entry = new MemoryStream();
						zip.CopyTo(entry);
						loaded.Add(ReadEntry(entry.ToArray(), encrypted ? password : ""));
					}
				}
			}
			if (loaded.Count == 0)
				throw new ArgumentException("Unknown file format");
			TaxReturn primary = null;
			foreach (DataSet data in loaded)
			{
				TaxReturn r = AddReturn(data);
				r.FileName = fileName;
				r.Password = encrypted ? password : "";
				if (primary == null)
					primary = r;
				else
					Link(primary, r);
			}
			current = primary;
			AddRecent(fileName);
			EndProcessing();
			return primary.Id;
		}

		private DataSet ReadEntry(byte[] bytes, string password)
		{
			try
			{
				if (password.Length != 0)
					bytes = Cipher(password, false).TransformFinalBlock(bytes, 0, bytes.Length);
				DataSet saved = new DataSet();
				saved.ReadXml(new MemoryStream(bytes), XmlReadMode.ReadSchema);
				DataSet data = NewData();
				data.Merge(saved, false, MissingSchemaAction.Add);
				return data;
			}
			catch (Exception ex) when (password.Length != 0 && (ex is CryptographicException || ex is System.Xml.XmlException))
			{
				throw new ArgumentException("File is password protected", ex);
			}
		}

		#endregion
	}
}
