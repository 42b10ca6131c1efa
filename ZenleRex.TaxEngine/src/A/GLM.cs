/*
 * Holds one return's data set in a private FileStore (a CQM data set plus an EZM link) and exposes
 * typed read and write helpers over its tables. Loads start in one of the constructors, JK or OA,
 * which add a zero-filled row where a table is empty and hook column-change handlers. Edits then
 * flow through SetValue or direct row writes into OnColumnChanged or OnIndexedColumnChanged, which
 * raise the S and C events unless a batch (updating) or silent mode absorbs them. HA, AM, UM and
 * CA write the data to a UQM database through the link. Coupling with a partner return is kept in
 * the TL flag, with the partner resolved by id through PQM.
 */
namespace A {
  using System;
  using System.Collections;
  using System.Collections.Generic;
  using System.Collections.Specialized;
  using System.Data;
  using System.IO;
  using ZenleRex.TaxEngine;

  public class GLM {
    /// <summary>
    /// Public static flag that nothing in this class reads or writes.
    /// </summary>
    public static bool V=false;
    /// <summary>
    /// Silent mode, set through WM: like a batch, it keeps column changes from raising events
    /// unless forceNotify is set, and it never marks the data dirty.
    /// </summary>
    private bool silent=false;
    /// <summary>
    /// Fixed year that WA subtracts a stored four-digit prefix from; K holds the same number as
    /// text.
    /// </summary>
    public const int Z=2022;
    public const string K="2022";
    public static string A=YNM.K(476322);
    /// <summary>
    /// Pairs of table name and field name that LU checks in row order; the same table may appear in
    /// many pairs.
    /// </summary>
    private static string[,] specialFields=new string[,] { { YNM.K(9253), YNM.K(476327) }, { YNM.K(9253), YNM.K(476342) }, { YNM.K(20536), YNM.K(476357) }, { YNM.K(5196), YNM.K(476376) }, { YNM.K(8696), YNM.K(15891) }, { YNM.K(4285), YNM.K(4305) }, { YNM.K(17895), YNM.K(476393) }, { YNM.K(17895), YNM.K(476410) }, { YNM.K(17895), YNM.K(476427) }, { YNM.K(17895), YNM.K(9427) }, { YNM.K(21333), YNM.K(4189) }, { YNM.K(1504), YNM.K(476444) }, { YNM.K(1504), YNM.K(476453) }, { YNM.K(1504), YNM.K(476462) }, { YNM.K(1504), YNM.K(476471) }, { YNM.K(1504), YNM.K(476480) }, { YNM.K(1504), YNM.K(476489) }, { YNM.K(1504), YNM.K(476498) }, { YNM.K(1579), YNM.K(476507) }, { YNM.K(1579), YNM.K(476530) }, { YNM.K(1579), YNM.K(476553) }, { YNM.K(1579), YNM.K(476576) }, { YNM.K(1579), YNM.K(476599) }, { YNM.K(1579), YNM.K(476622) }, { YNM.K(1579), YNM.K(476645) }, { YNM.K(1579), YNM.K(476668) }, { YNM.K(1579), YNM.K(476691) }, { YNM.K(1579), YNM.K(476714) }, { YNM.K(1579), YNM.K(476737) }, { YNM.K(1579), YNM.K(476760) }, { YNM.K(1579), YNM.K(476783) }, { YNM.K(1579), YNM.K(476806) }, { YNM.K(1579), YNM.K(476829) }, { YNM.K(1579), YNM.K(476844) }, { YNM.K(1430), YNM.K(4189) }, { YNM.K(1430), YNM.K(19554) }, { YNM.K(20726), YNM.K(476859) }, { YNM.K(20726), YNM.K(476870) }, { YNM.K(20726), YNM.K(476881) }, { YNM.K(15641), YNM.K(9585) }, { YNM.K(20939), YNM.K(476892) } };
    /// <summary>
    /// Row used for every single-row read and write; nothing in this class sets it to anything but
    /// 0.
    /// </summary>
    private int currentRow=0;
    /// <summary>
    /// Batch flag: while true, change handlers swallow events unless forceNotify is set, and
    /// nothing is marked dirty.
    /// </summary>
    private bool updating=false;
    /// <summary>
    /// When set during a batch, column changes still raise the S event through CZ, but the C event
    /// and the dirty flag wait until updating and silent are both false.
    /// </summary>
    private bool forceNotify=false;
    /// <summary>
    /// File id of this return (W) and the id PQM.CK assigns (D); both are -1 until set, and GM
    /// resets them to -1.
    /// </summary>
    public int W=-1;
    public int D=-1;
    /// <summary>
    /// Null only for an instance built by HZ or after GM; most members then return early or throw.
    /// </summary>
    private FileStore store;
    /// <summary>
    /// Lazily built map from key to handler; NX fills it and LX or GM drop it.
    /// </summary>
    private Hashtable handlers;
    private LQM linkedInfo;
    public string T="";
    /// <summary>
    /// When not empty, HA, AM and UM write this text into a fixed field before saving.
    /// </summary>
    public string UZ="";
    /// <summary>
    /// Single-entry cache for TK: only the most recent form name and its result are kept.
    /// </summary>
    private string lastFormName="";
    /// <summary>
    /// Caches for the partner's id and instance; Uncouple resets both, and FA and XA retry the
    /// lookup while they are unset.
    /// </summary>
    private int spouseFileId=-1;
    /// <summary>
    /// Fallback code that BA returns when the stored code field is empty.
    /// </summary>
    private string province="";
    private string customText="";
    private string customLabel="";
    private int customIndex=-1;
    private bool lastFormResult;
    /// <summary>
    /// Table named by KU(string); edits to it during a batch set watchedTableChanged so AU(string)
    /// can raise one table event.
    /// </summary>
    private string watchedTable="";
    private GLM spouseFile;
    private bool watchedTableChanged;
    /// <summary>
    /// Re-entry guard for WU so that a sync started from the partner does not loop back into this
    /// return.
    /// </summary>
    private bool syncingSpouse;
    /// <summary>
    /// Lookup table set through IF and read by YF.
    /// </summary>
    private DataTable fieldMap;
    /// <summary>
    /// Tables listed here read as typed zeros or empty strings in the QF, AF, GF and XF readers; OF
    /// adds a table and PF clears the list.
    /// </summary>
    private StringCollection excludedTables;

    /// <summary>
    /// Raised through PZ only for changes made outside a batch and outside silent mode; those paths
    /// also mark the data dirty.
    /// </summary>
    public event VLM C;

    /// <summary>
    /// Raised through CZ for every detected change, including forced ones during a batch.
    /// </summary>
    public event VLM S;

    /// <summary>
    /// Raised once per table name while JK or PrepareTables normalize loaded tables.
    /// </summary>
    public event ZLM E;

    /// <summary>
    /// Raised by XU with a table name and a row index; XU(string) passes row 0.
    /// </summary>
    public event KLM R;

    public event ALM VZ;

    public event MLM KZ;

    public event ULM AZ;

    public event FLM MZ;

    /// <summary>
    /// Forwards a change to C listeners; callers set the dirty flag first.
    /// </summary>
    protected virtual void PZ(RQM change) {
      if (this.C != null)
        this.C(this, change);
    }

    protected virtual void CZ(RQM change) {
      if (this.S != null)
        this.S(this, change);
    }

    /// <summary>
    /// Leaves store null, so an instance from HZ can only use the members that check for a missing
    /// store.
    /// </summary>
    private GLM() {
      this.currentRow = 0;
      this.silent = this.updating = this.forceNotify = false;
      this.W = -1;
      this.D = -1;
      this.T = "";
    }

    /// <summary>
    /// Builds an empty return: InitializeTables adds one zero-filled row per table, and only then
    /// is the coupled flag set on the new data.
    /// </summary>
    public GLM(bool coupled) {
      this.currentRow = 0;
      this.silent = this.updating = this.forceNotify = false;
      this.store = new FileStore();
      this.InitializeTables();
      this.store.Data.TL = coupled;
      this.W = -1;
      this.T = "";
      this.store.Link = new EZM(this);
    }

    /// <summary>
    /// Chooses the data layout from fileInfo.K: when it starts and ends with the two fixed markers,
    /// a TaxQCDataRep is loaded as new and the code is fixed; otherwise DA derives the code from
    /// the same text.
    /// </summary>
    public GLM(UQM database, KQM fileInfo) {
      this.currentRow = 0;
      this.silent = this.updating = this.forceNotify = false;
      this.T = "";
      this.store = new FileStore();
      if (fileInfo.K.StartsWith(YNM.K(473838)) && fileInfo.K.EndsWith(YNM.K(473843))) {
        this.JK(new TaxQCDataRep(), fileInfo.N, true);
        this.province = YNM.K(1412);
      } else
        this.province = this.DA(fileInfo.K);
      this.InitializeTables();
      // Without a database the return keeps W at -1 and gets no link; with one, the tables from YL
      // and OL are normalized only after the link has been created.
      if (database != null) {
        database.Open();
        this.W = fileInfo.N;
        this.store.Link = new EZM(this, database, fileInfo.N);
        this.PrepareTables(this.store.Data.YL());
        this.PrepareTables(this.store.Data.OL());
        this.store.Link.LZ = this.W;
      }
    }

    /// <summary>
    /// Wraps an existing store: W is read back from the first row of the info table, and D comes
    /// from PQM.CK, so the store must already hold a file id.
    /// </summary>
    private GLM(FileStore source, bool coupled) {
      this.currentRow = 0;
      this.T = "";
      this.silent = this.updating = this.forceNotify = false;
      this.store = source;
      this.store.Data.TL = coupled;
      this.W = Convert.ToInt32(this.YM(YNM.K(1020)).Rows[this.currentRow][YNM.K(3630)]);
      this.D = PQM.CK(this);
      DataTable table = this.YM(YNM.K(15589));
      // Rows of these two tables that have no row index get their position, so the lookup that
      // compares index with position finds them directly; for example the third row gets 2.
      foreach (DataRow row in table.Rows) {
        if (row.IsNull(YNM.K(3623)))
          row[YNM.K(3623)] = table.Rows.IndexOf(row);
      }
      table = this.YM(YNM.K(15614));
      foreach (DataRow row in table.Rows) {
        if (row.IsNull(YNM.K(3623)))
          row[YNM.K(3623)] = table.Rows.IndexOf(row);
      }
      this.PrepareTables(this.store.Data.YL());
      this.PrepareTables(this.store.Data.OL());
      // The link is made after the tables are prepared, and DZ(this) hands it this return.
      this.store.Link = new EZM(this);
      this.store.Link.LZ = this.W;
      this.store.Link.DZ(this);
    }

    private string Signature => new string(new char[8]
    {
      '?',
      '?',
      'R',
      'a',
      '?',
      '.',
      '\'',
      '9'
    });

    /// <summary>
    /// Returns an instance without a store; see the private constructor.
    /// </summary>
    public static GLM HZ() => new GLM();

    /// <summary>
    /// Setting this writes the new id into every row of every table through SetFileId when it
    /// differs from the stored one, then updates the link, creating it if needed.
    /// </summary>
    public int EZ {
      get => this.W;
      set {
        this.W = value;
        if ((int) this.YM(YNM.K(1020)).Rows[this.currentRow][YNM.K(3630)] != this.W)
          this.SetFileId(this.W);
        if (this.store.Link != null) {
          this.store.Link.LZ = this.W;
        } else {
          this.store.Link = new EZM(this);
          this.store.Link.LZ = this.W;
          this.store.Link.DZ(this);
        }
      }
    }

    public int RZ {
      get => this.D;
      internal set => this.D = value;
    }

    /// <summary>
    /// Returns null when there is no link; setting it without a link is ignored.
    /// </summary>
    public UQM VK {
      get => this.store.Link == null ? null : this.store.Link.JZ;
      set {
        if (this.store.Link == null)
          return;
        this.store.Link.JZ = value;
      }
    }

    public LQM ZK {
      get => this.linkedInfo;
      set => this.linkedInfo = value;
    }

    /// <summary>
    /// True when there is no store or no link; otherwise the inverse of Link.BZ.
    /// </summary>
    public bool KK => this.store == null || this.store.Link == null ? true : !this.store.Link.BZ;

    public bool AK(int fileId) => PQM.KA(fileId).KK;

    /// <summary>
    /// PQM.DK holds entries of the form key, separator, value; this drops the first entry for this
    /// return's key and inserts the new one at the front before PQM.IK is called.
    /// </summary>
    public void MK(string value) {
      StringCollection entries = PQM.DK;
      string key = this.FK;
      // Removing inside the foreach is allowed only because the loop breaks at once; a second
      // removal would invalidate the enumerator.
      foreach (string entry in entries) {
        if (entry.Substring(0, entry.IndexOf(YNM.K(473266))).Equals(key)) {
          entries.Remove(entry);
          break;
        }
      }
      entries.Insert(0, key + YNM.K(473266) + value);
      PQM.IK();
    }

    public void UK() {
      StringCollection entries = PQM.DK;
      string key = this.FK;
      foreach (string entry in entries) {
        if (entry.Substring(0, entry.IndexOf(YNM.K(473266))).Equals(key)) {
          entries.Remove(entry);
          break;
        }
      }
      PQM.IK();
    }

    /// <summary>
    /// Builds the key used in PQM.DK from two fields of the first info row.
    /// </summary>
    public string FK {
      get {
        DataTable info = this.YM(YNM.K(1020));
        string first = info.Rows[this.currentRow][YNM.K(14922)].ToString();
        string second = info.Rows[this.currentRow][YNM.K(14941)].ToString();
        string key = first + YNM.K(280) + second;
        // For a coupled return the second part is a different field, and the two parts are put in
        // ordinal order, so both orderings give one key: with parts B and A the key is A,
        // separator, B.
        if (this.AA) {
          second = info.Rows[this.currentRow][YNM.K(626)].ToString();
          key = second.CompareTo(first) >= 0 ? first + YNM.K(10974) + second : second + YNM.K(10974) + first;
        }
        return key;
      }
    }

    /// <summary>
    /// File name from two info fields and a fixed suffix, with two separator strings replaced; it
    /// is put under ApplicationStorage.TaxFileSaveDir only when that folder exists.
    /// </summary>
    private string DefaultFileName {
      get {
        string first = this.QF(YNM.K(1020), YNM.K(14922)).ToString();
        string second = this.QF(YNM.K(1020), YNM.K(14941)).ToString();
        string name = first + second + YNM.K(473948);
        name = name.Replace(YNM.K(280), YNM.K(19284));
        name = name.Replace(YNM.K(383), YNM.K(19284));
        string folder = ApplicationStorage.TaxFileSaveDir;
        string path = name;
        if (folder != null && Directory.Exists(folder))
          path = folder + name;
        return path;
      }
    }

    /// <summary>
    /// Returns the text after the separator for the first matching key, or an empty string; the
    /// value is taken from one character after where the separator starts.
    /// </summary>
    public string GK(string key) {
      foreach (string entry in PQM.DK) {
        if (entry.Substring(0, entry.IndexOf(YNM.K(473266))).Equals(key))
          return entry.Substring(entry.IndexOf(YNM.K(473266)) + 1);
      }
      return "";
    }

    internal DataSet QK => this.store.Data.XL;

    /// <summary>
    /// Does nothing when XL already holds a data set; otherwise loads a new TaxQCDataRep under the
    /// current file id.
    /// </summary>
    public void NK() {
      if (this.QK != null)
        return;
      this.JK(new TaxQCDataRep(), this.EZ, true);
    }

    /// <summary>
    /// With isNew, each table gets one zero-filled row carrying fileId; otherwise the XML in
    /// store.Data.GL is read into data and then normalized. In both cases the data set is stored in
    /// XL only after its tables have handlers.
    /// </summary>
    internal void JK(DataSet data, int fileId, bool isNew) {
      if (isNew) {
        foreach (DataTable table in data.Tables) {
          DataRow row = table.NewRow();
          foreach (DataColumn column in table.Columns) {
            // The data type's name is compared with two fixed type names: matching columns start
            // at 0.0 or 0, others stay null.
            if (column.DataType.ToString().Equals(YNM.K(19110)))
              row[column.ColumnName] = 0.0;
            else if (column.DataType.ToString().Equals(YNM.K(19137)))
              row[column.ColumnName] = 0;
          }
          row[YNM.K(3630)] = fileId;
          table.Rows.Add(row);
          // Tables with a row-index column get the indexed handler, which reports the row's index,
          // plus a delete handler; other tables report index -1.
          if (this.HasRowIndex(table)) {
            DataColumnChangeEventHandler columnHandler = new DataColumnChangeEventHandler(this.OnIndexedColumnChanged);
            try {
              // Removing before adding keeps one subscription per table; removing a delegate that
              // was never added is a no-op, and delegates to the same method and target compare
              // equal.
              table.ColumnChanged -= columnHandler;
            }
            catch (Exception) {
            }
            table.ColumnChanged += columnHandler;
            DataRowChangeEventHandler deleteHandler = new DataRowChangeEventHandler(this.OnRowDeleted);
            try {
              table.RowDeleted -= deleteHandler;
            }
            catch (Exception) {
            }
            table.RowDeleted += deleteHandler;
          } else {
            DataColumnChangeEventHandler columnHandler = new DataColumnChangeEventHandler(this.OnColumnChanged);
            try {
              table.ColumnChanged -= columnHandler;
            }
            catch (Exception) {
            }
            table.ColumnChanged += columnHandler;
          }
        }
        this.store.Data.XL = data;
      } else {
        // A null or empty source stream is rejected before reading.
        if (this.store.Data.GL == null || this.store.Data.GL.Length == 0L)
          throw new ApplicationException(YNM.K(473961));
        // The schema in the XML is ignored, so only columns that data already declares are filled.
        data.ReadXml(this.store.Data.GL, XmlReadMode.IgnoreSchema);
        // GL is cleared after reading, so a second load from it fails the check above.
        this.store.Data.GL = null;
        foreach (DataTable table in data.Tables) {
          // An empty table gets one zero-filled row, and AcceptChanges makes it the original
          // version so HasChanged treats later edits against it.
          if (table.Rows.Count == 0) {
            DataRow newRow = table.NewRow();
            foreach (DataColumn column in table.Columns) {
              if (column.DataType.ToString().Equals(YNM.K(19110)))
                newRow[column.ColumnName] = 0.0;
              if (column.DataType.ToString().Equals(YNM.K(19137)))
                newRow[column.ColumnName] = 0;
            }
            newRow[YNM.K(3630)] = fileId;
            table.Rows.Add(newRow);
            table.AcceptChanges();
          } else {
            foreach (DataRow row in table.Rows) {
              foreach (DataColumn column in table.Columns) {
                if (column.DataType.ToString().Equals(YNM.K(19110))) {
                  try {
                    // Null numeric cells become zero; a cell whose null check throws an
                    // InvalidCastException is also set to zero.
                    if (row.IsNull(column.ColumnName))
                      row[column.ColumnName] = 0.0;
                  }
                  catch (InvalidCastException) {
                    row[column.ColumnName] = 0.0;
                  }
                } else if (column.DataType.ToString().Equals(YNM.K(19137))) {
                  try {
                    if (row.IsNull(column.ColumnName))
                      row[column.ColumnName] = 0;
                  }
                  catch (InvalidCastException) {
                    row[column.ColumnName] = 0;
                  }
                }
              }
            }
          }
          // Raises E for every table, after that table is normalized.
          this.OnTableLoaded(table.TableName);
        }
        // Handlers are hooked after all tables are normalized, so the zero-filling above raises no
        // change events.
        foreach (DataTable table in data.Tables) {
          if (this.HasRowIndex(table)) {
            DataColumnChangeEventHandler columnHandler = new DataColumnChangeEventHandler(this.OnIndexedColumnChanged);
            try {
              table.ColumnChanged -= columnHandler;
            }
            catch (Exception) {
            }
            table.ColumnChanged += columnHandler;
          } else {
            DataColumnChangeEventHandler columnHandler = new DataColumnChangeEventHandler(this.OnColumnChanged);
            try {
              table.ColumnChanged -= columnHandler;
            }
            catch (Exception) {
            }
            table.ColumnChanged += columnHandler;
          }
        }
        this.store.Data.XL = data;
      }
    }

    /// <summary>
    /// Decides which change handler a table gets: tables with the row-index column use
    /// OnIndexedColumnChanged.
    /// </summary>
    private bool HasRowIndex(DataTable table) => table.Columns.Contains(YNM.K(3623));

    /// <summary>
    /// Same seeding and handler wiring as the isNew path of JK, for the tables in TM, without a
    /// file id.
    /// </summary>
    private void InitializeTables() {
      foreach (DataTable table in this.TM) {
        DataRow row = table.NewRow();
        foreach (DataColumn column in table.Columns) {
          if (column.DataType.ToString().Equals(YNM.K(19110)))
            row[column.ColumnName] = 0.0;
          else if (column.DataType.ToString().Equals(YNM.K(19137)))
            row[column.ColumnName] = 0;
        }
        table.Rows.Add(row);
        if (this.HasRowIndex(table)) {
          DataColumnChangeEventHandler columnHandler = new DataColumnChangeEventHandler(this.OnIndexedColumnChanged);
          try {
            table.ColumnChanged -= columnHandler;
          }
          catch (Exception) {
          }
          table.ColumnChanged += columnHandler;
        } else {
          DataColumnChangeEventHandler columnHandler = new DataColumnChangeEventHandler(this.OnColumnChanged);
          try {
            table.ColumnChanged -= columnHandler;
          }
          catch (Exception) {
          }
          table.ColumnChanged += columnHandler;
        }
      }
    }

    /// <summary>
    /// Marks this return coupled, creates a new coupled return, registers it through PQM.CK and
    /// returns the id it received.
    /// </summary>
    public int DK() {
      this.store.Data.TL = true;
      GLM spouse = new GLM(true);
      PQM.CK(spouse);
      return spouse.RZ;
    }

    /// <summary>
    /// Asks store.Data.SL only when the name differs from the last call; a repeated name returns
    /// the stored result even if the data has changed since.
    /// </summary>
    public bool TK(string formName) {
      if (this.lastFormName.Equals(formName))
        return this.lastFormResult;
      bool result = this.store.Data.SL(formName);
      this.lastFormName = formName;
      this.lastFormResult = result;
      return result;
    }

    /// <summary>
    /// True when a fixed field equals YNM.K(619); otherwise true only when the status field equals
    /// one of two fixed values.
    /// </summary>
    public bool IK {
      get {
        if (this.XF(YNM.K(4518), YNM.K(1351)).Equals(YNM.K(619)))
          return true;
        string status = this.XF(YNM.K(1020), YNM.K(15007));
        return !status.Equals(YNM.K(595)) ? status.Equals(YNM.K(598)) : true;
      }
    }

    /// <summary>
    /// The stored value must be exactly 8 characters; only its first 4 are compared.
    /// </summary>
    public bool YK {
      get {
        string date = this.QF(YNM.K(1020), YNM.K(18638)).ToString();
        return date.Length == 8 && date.Substring(0, 4).Equals(YNM.K(119));
      }
    }

    public bool PK {
      get {
        string date = this.QF(YNM.K(1020), YNM.K(18638)).ToString();
        return date.Length == 8;
      }
    }

    public bool CK {
      get {
        string date = this.QF(YNM.K(1020), YNM.K(18638)).ToString();
        // Accepts a four-character prefix equal to YNM.K(119) or to "2023".
        return date.Length == 8 && (date.Substring(0, 4).Equals(YNM.K(119)) || date.Substring(0, 4).Equals(Convert.ToString(2023)));
      }
    }

    /// <summary>
    /// Same test as YK, but read from the partner return whose id FA gives.
    /// </summary>
    public bool HK {
      get {
        string date = this.QF(this.FA, YNM.K(1020), YNM.K(18638)).ToString();
        return date.Length == 8 && date.Substring(0, 4).Equals(YNM.K(119));
      }
    }

    /// <summary>
    /// True when the second date field holds exactly 8 characters; RK needs this to parse.
    /// </summary>
    public bool EK {
      get => this.QF(YNM.K(1020), YNM.K(9977)).ToString().Length == 8;
    }

    /// <summary>
    /// Returns the day before the stored yyyyMMdd date. For example 20220301 gives Feb 28. Day
    /// 01 of January stays Jan 1.
    /// </summary>
    public DateTime RK {
      get {
        string date = this.QF(YNM.K(1020), YNM.K(9977)).ToString();
        // Throws when the text is shorter than 8 characters or not numeric, so callers check EK
        // first.
        int year = Convert.ToInt32(date.Substring(0, 4));
        int month = Convert.ToInt32(date.Substring(4, 2));
        int day = Convert.ToInt32(date.Substring(6, 2));
        if (day > 1)
          --day;
        else if (month > 1) {
          --month;
          day = DateTime.DaysInMonth(year, month);
        } else {
          month = 1;
          day = 1;
        }
        return new DateTime(year, month, day);
      }
    }

    /// <summary>
    /// Same length test as EK, read from the partner return.
    /// </summary>
    public bool VA => this.QF(this.FA, YNM.K(1020), YNM.K(9977)).ToString().Length == 8;

    /// <summary>
    /// Scans the dependant rows, skips rows for which TK() or WK() returns true, and returns K of
    /// the first row whose U and Q equal the two keys; -1 when none match.
    /// </summary>
    public int ZA(string firstKey, string secondKey) {
      foreach (DataRow row in this.DM.Dependant.Rows) {
        TaxDataRep.LQA dependant = row as TaxDataRep.LQA;
        if (dependant != null && !dependant.TK() && !dependant.WK() && firstKey.Equals(dependant.U) && secondKey.Equals(dependant.Q))
          return dependant.K;
      }
      return -1;
    }

    /// <summary>
    /// True when the value equals YNM.K(1102), YNM.K(619) or the field name itself; a read that
    /// throws gives false.
    /// </summary>
    public bool KA(string tableName, string field) {
      try {
        string value = this.XF(tableName, field);
        if (value.Equals(YNM.K(1102)))
          return true;
        if (value.Equals(YNM.K(619)))
          return true;
        if (value.Equals(field))
          return true;
      }
      catch (Exception) {
      }
      return false;
    }

    /// <summary>
    /// The coupled flag lives in store.Data.TL; without a store it reads false and setting it does
    /// nothing.
    /// </summary>
    public bool AA {
      get => this.store != null && this.store.Data.TL;
      set {
        if (this.store == null)
          return;
        this.store.Data.TL = value;
      }
    }

    /// <summary>
    /// Returns -1 when not coupled; otherwise the cached partner id, or the RZ of the return that
    /// PQM.KA finds for the stored partner id. A failed lookup is not cached, so later calls try
    /// again.
    /// </summary>
    public int FA {
      get {
        if (!this.AA)
          return -1;
        if (this.spouseFileId != -1)
          return this.spouseFileId;
        GLM spouse = PQM.KA(this.GF(YNM.K(1020), YNM.K(15197)));
        if (spouse != null) {
          this.spouseFileId = spouse.RZ;
          return this.spouseFileId;
        }
        return -1;
      }
    }

    /// <summary>
    /// Cached partner instance, null when not coupled; while the lookup returns null, each call
    /// repeats it.
    /// </summary>
    public GLM XA {
      get {
        if (!this.AA)
          return null;
        if (this.spouseFile == null) {
          int spouseId = this.GF(YNM.K(1020), YNM.K(15197));
          this.spouseFile = PQM.KA(spouseId);
        }
        return this.spouseFile;
      }
    }

    /// <summary>
    /// Raises AZ before setting the coupled flag, so AZ handlers still see the old value of AA.
    /// </summary>
    public void GA(int spouseId) {
      if (this.AZ != null)
        this.AZ();
      this.AA = true;
    }

    /// <summary>
    /// FK is read before anything is uncoupled, because uncoupling changes the form of the key and
    /// the stored entry would then not be found.
    /// </summary>
    public void QA() {
      StringCollection entries = PQM.DK;
      string key = this.FK;
      foreach (string entry in entries) {
        if (entry.Substring(0, entry.IndexOf(YNM.K(473266))).Equals(key)) {
          entries.Remove(entry);
          break;
        }
      }
      // The partner is uncoupled first, then this return; each raises AZ.
      GLM spouse = PQM.KA(this.GF(YNM.K(1020), YNM.K(15197)));
      if (spouse != null)
        spouse.Uncouple();
      this.Uncouple();
    }

    /// <summary>
    /// Writes a fixed value into the info table, clears the coupled flag, marks the data dirty and
    /// drops both partner caches before raising AZ.
    /// </summary>
    private void Uncouple() {
      this.BU(YNM.K(1020), YNM.K(15235), YNM.K(696));
      this.store.Data.TL = false;
      this.store.Data.IL = true;
      this.spouseFile = null;
      this.spouseFileId = -1;
      if (this.AZ == null)
        return;
      this.AZ();
    }

    /// <summary>
    /// Appends a zero-filled row whose index is the current row count, for example 3 when three
    /// rows exist, and returns that index; updating is set so seeding the row raises no events.
    /// </summary>
    public int JA(string tableName) {
      DataTable table = this.YM(tableName);
      this.updating = true;
      DataRow row = table.NewRow();
      int count = table.Rows.Count;
      int fileId = Convert.ToInt32(this.YM(YNM.K(1020)).Rows[this.currentRow][YNM.K(3630)]);
      foreach (DataColumn column in table.Columns) {
        if (column.DataType.ToString().Equals(YNM.K(19110)))
          row[column.ColumnName] = 0.0;
        if (column.DataType.ToString().Equals(YNM.K(19137)))
          row[column.ColumnName] = 0;
      }
      row[YNM.K(3630)] = fileId;
      row[YNM.K(3623)] = count;
      table.Rows.Add(row);
      this.updating = false;
      return count;
    }

    /// <summary>
    /// Uses the code field when it is not empty, normalized through DA; otherwise the stored
    /// fallback. The setter only changes the fallback.
    /// </summary>
    public string BA {
      get {
        string code = this.XF(YNM.K(1020), YNM.K(8465));
        return code.Length <= 0 ? this.province : this.DA(code);
      }
      set => this.province = value;
    }

    /// <summary>
    /// Subtracts the first four characters of a stored field from Z: a value starting 1980 gives
    /// 42. Negative results become 0, and a short or non-numeric value also gives 0.
    /// </summary>
    public int WA() {
      try {
        int age = Z - Convert.ToInt32(this.XF(YNM.K(1020), YNM.K(14984)).Substring(0, 4));
        return age >= 0 ? age : 0;
      }
      catch (Exception) {
      }
      return 0;
    }

    /// <summary>
    /// Upper-cases the name; an exact match with one of 15 codes returns it unchanged, then prefix
    /// rules are tried in order, and anything else gives YNM.K(259).
    /// </summary>
    public string DA(string name) {
      string[] codes = new string[15]{YNM.K(3678), YNM.K(1015), YNM.K(798), YNM.K(4234), YNM.K(1077), YNM.K(7131), YNM.K(1082), YNM.K(3683), YNM.K(3668), YNM.K(4229), YNM.K(1412), YNM.K(3673), YNM.K(1010), YNM.K(32330), YNM.K(32325)};
      string upper = name.ToUpper();
      foreach (string code in codes) {
        if (upper.Equals(code))
          return upper;
      }
      // Order matters: this prefix is tested before the others, and the YNM.K(474112) text is
      // first tested as a prefix and only later as a substring anywhere in the name.
      if (upper.StartsWith(YNM.K(3668)))
        return YNM.K(3668);
      if (upper.StartsWith(YNM.K(474012)))
        return YNM.K(3678);
      if (upper.StartsWith(YNM.K(474021)))
        return YNM.K(1015);
      if (upper.StartsWith(YNM.K(474032)))
        return YNM.K(798);
      if (upper.StartsWith(YNM.K(474043)) || upper.StartsWith(YNM.K(474052)))
        return YNM.K(4234);
      if (upper.StartsWith(YNM.K(474063)) || upper.StartsWith(YNM.K(474072)))
        return YNM.K(1077);
      if (upper.StartsWith(YNM.K(474083)))
        return YNM.K(7131);
      if (upper.StartsWith(YNM.K(474092)))
        return YNM.K(1082);
      if (upper.StartsWith(YNM.K(474103)))
        return YNM.K(3683);
      if (upper.StartsWith(YNM.K(474112)))
        return YNM.K(4229);
      if (upper.StartsWith(YNM.K(474123)))
        return YNM.K(1412);
      if (upper.StartsWith(YNM.K(474128)))
        return YNM.K(3673);
      if (upper.StartsWith(YNM.K(474135)))
        return YNM.K(1010);
      if (upper.StartsWith(YNM.K(474142)))
        return YNM.K(1077);
      if (upper.IndexOf(YNM.K(474112)) != -1)
        return YNM.K(4229);
      if (upper.StartsWith(YNM.K(474153)))
        return YNM.K(7131);
      if (upper.StartsWith(YNM.K(474170)))
        return YNM.K(4234);
      if (upper.StartsWith(YNM.K(474185)))
        return YNM.K(1015);
      if (upper.StartsWith(YNM.K(474196)))
        return YNM.K(1082);
      return YNM.K(259);
    }

    /// <summary>
    /// Appends the padding string until the text has at least 8 characters, then cuts it to 8, so
    /// longer input loses its tail.
    /// </summary>
    private string PadTo8(string text) {
      string padded = text;
      while (padded.Length < 8)
        padded = padded + YNM.K(264);
      if (padded.Length > 8)
        padded = padded.Substring(0, 8);
      return padded;
    }

    /// <summary>
    /// Kept in the data set's ExtendedProperties under a fixed key; reads give an empty string when
    /// the key is absent, and the setter adds or replaces it.
    /// </summary>
    public string IA {
      get => this.store.Data.ExtendedProperties.ContainsKey(YNM.K(474207)) ? (string) this.store.Data.ExtendedProperties[YNM.K(474207)] : "";
      set {
        if (this.store.Data.ExtendedProperties.ContainsKey(YNM.K(474207)))
          this.store.Data.ExtendedProperties[YNM.K(474207)] = value;
        else
          this.store.Data.ExtendedProperties.Add(YNM.K(474207), value);
      }
    }

    /// <summary>
    /// Opens the archive and lists its entries before JYX.K runs; when that call fails, two
    /// fallback modes are tried only if PQM.HZ equals GQM.Z, otherwise the error is rethrown.
    /// </summary>
    public void YA(string location, string name) {
      GYX archive = new GYX(location, name);
      archive.C();
      List<LYX> entries = archive.R((string) null);
      try {
        JYX.K(archive, TYX.V);
      }
      catch {
        if (PQM.HZ == GQM.Z) {
          try {
            JYX.K(archive, TYX.Z);
          }
          catch {
            JYX.K(archive, TYX.K);
          }
        } else
          throw;
      }
      // Loads the first listed entry, so an archive with no entries throws here; E() is called
      // only after the load succeeds.
      this.OA(archive, entries[0]);
      archive.E();
    }

    /// <summary>
    /// Looks up the entry whose N equals fileId; no match leaves the return unchanged.
    /// </summary>
    public void OA(GYX archive, int fileId) {
      LYX found = null;
      foreach (LYX entry in archive.R((string) null)) {
        if (entry.N == fileId) {
          found = entry;
          break;
        }
      }
      if (found == null)
        return;
      this.OA(archive, found);
    }

    /// <summary>
    /// Loads the entry into a DOX; when a fixed field of that file does not equal YNM.K(619), the
    /// file is imported alone.
    /// </summary>
    public void OA(GYX archive, LYX entry) {
      int position = KOX.RK(archive, entry);
      DOX file = KOX.PK(position);
      KOX.VA(file, position);
      if (!file.FF(YNM.K(1020), YNM.K(15235)).Equals(YNM.K(619))) {
        file.FU(YNM.K(1020));
        file.FU(YNM.K(7238));
        // When the code is YNM.K(1412) the data set is replaced by a new TaxQCDataRep under the
        // entry's id before UE copies the file in.
        if (file.BA.Equals(YNM.K(1412)))
          this.JK(new TaxQCDataRep(), entry.N, true);
        new UE(this).Z(file);
      } else {
        // Otherwise the partner entry is found in the same archive by the id stored in the file.
        int spouseId = Convert.ToInt32(file.GF(YNM.K(1020), YNM.K(15197)));
        LYX spouseEntry = null;
        foreach (LYX candidate in archive.R((string) null)) {
          if (candidate.N == spouseId) {
            spouseEntry = candidate;
            break;
          }
        }
        if (spouseEntry != null) {
          int spousePosition = KOX.RK(archive, spouseEntry);
          // When the loaded file passes CK, it is released and the partner's file is imported into
          // this return instead, with its coupled flag cleared.
          if (file.CK) {
            file.XM();
            file = KOX.PK(spousePosition);
            file.AA = false;
            KOX.VA(file, spousePosition);
            file.FU(YNM.K(1020));
            file.FU(YNM.K(7238));
            new UE(this).Z(file);
          } else {
            DOX spouse = KOX.PK(spousePosition);
            // When neither file passes CK, both are imported as a couple: this file into this
            // return, the partner into a new return from PQM.YK(false), and both returns are then
            // marked coupled.
            if (!spouse.CK) {
              file.AA = true;
              spouse.AA = true;
              KOX.VA(spouse, spousePosition);
              file.FU(YNM.K(1020));
              file.FU(YNM.K(7238));
              spouse.FU(YNM.K(1020));
              spouse.FU(YNM.K(7238));
              file.FU(YNM.K(7238));
              spouse.FU(YNM.K(7238));
              file.FU(YNM.K(5287));
              if (file.BA.Equals(YNM.K(1412)))
                this.JK(new TaxQCDataRep(), entry.N, true);
              new UE(this).Z(file);
              GLM spouseReturn = PQM.YK(false);
              if (file.BA.Equals(YNM.K(1412)))
                spouseReturn.JK(new TaxQCDataRep(), spouseEntry.N, true);
              new UE(spouseReturn).Z(spouse);
              spouseReturn.AA = true;
              this.AA = true;
              spouse.XM();
            }
          }
        } else {
          // Without the partner in the archive, the file is imported alone and this return is left
          // uncoupled.
          file.FU(YNM.K(1020));
          file.FU(YNM.K(7238));
          if (file.BA.Equals(YNM.K(1412)))
            this.JK(new TaxQCDataRep(), entry.N, true);
          new UE(this).Z(file);
          this.AA = false;
        }
      }
      // The loaded file is released on every path before a full garbage collection is forced.
      file.XM();
      System.GC.Collect();
    }

    /// <summary>
    /// Creates a link for this return only when none exists.
    /// </summary>
    internal void PA() {
      if (this.store.Link != null)
        return;
      this.store.Link = new EZM(this);
      this.store.Link.LZ = this.W;
      this.store.Link.DZ(this);
    }

    /// <summary>
    /// Deletes this return's rows from the attached database, then replaces the link with a fresh
    /// one on the same database and writes through it with YZ.
    /// </summary>
    public void CA() {
      if (this.store.Link == null)
        return;
      if (this.store.Link.JZ != null) {
        this.store.Link.JZ.Open();
        this.store.Link.JZ.DeleteReturn(this.W);
      }
      EZM link = new EZM(this);
      link.LZ = this.W;
      link.DZ(this);
      link.JZ = this.store.Link.JZ;
      this.store.Link = link;
      if (this.store.Link.JZ == null)
        return;
      this.store.Link.YZ();
    }

    /// <summary>
    /// Attaches the database to the link, creating the link if needed; a different database
    /// replaces the current one after it is closed. A false result from YZ throws.
    /// </summary>
    public void HA(UQM database) {
      if (this.UZ.Length != 0)
        this.BU(YNM.K(9253), YNM.K(474224), this.UZ);
      if (this.store.Link == null) {
        this.store.Link = new EZM(this);
        this.store.Link.LZ = this.W;
        this.store.Link.DZ(this);
      }
      if (this.store.Link.JZ == null) {
        this.store.Link.JZ = database;
      } else if (database != null && this.store.Link.JZ != database) {
        this.store.Link.JZ.Close();
        this.store.Link.JZ = database;
      }
      if (this.store.Link.JZ != null) {
        this.store.Link.JZ.Open();
        if (!this.store.Link.YZ())
          throw new Exception(YNM.K(474237));
      }
      // After the write, the stored flags for this file are compared with the in-memory values
      // through SyncStoredFlags on the given database.
      this.SyncStoredFlags(database);
    }

    /// <summary>
    /// Writes this return to the database through a temporary link; store.Link is not replaced and
    /// any error is swallowed.
    /// </summary>
    public void EA(UQM database) {
      try {
        EZM link = new EZM(this) {
          LZ = this.W
        };
        link.DZ(this);
        link.JZ = database;
        link.YZ();
      }
      catch (Exception) {
      }
    }

    /// <summary>
    /// Closes the database and drops the link; VM only closes.
    /// </summary>
    public void RA() {
      if (this.store == null || this.store.Link == null)
        return;
      if (this.store.Link.JZ != null)
        this.store.Link.JZ.Close();
      this.store.Link = null;
    }

    public void VM() {
      if (this.store == null || this.store.Link == null || this.store.Link.JZ == null)
        return;
      this.store.Link.JZ.Close();
    }

    /// <summary>
    /// Copies the rows for this file id from the two history tables of the current database to the
    /// target, creating both tables on the target first; every error is swallowed, so a failure can
    /// leave a partial copy.
    /// </summary>
    private void CopyHistory(UQM target) {
      try {
        if (target.Connection == null)
          target.Open();
        if (this.store.Link.JZ.Connection == null)
          this.store.Link.JZ.Open();
        IDbConnection source = this.store.Link.JZ.Connection;
        IDbConnection destination = target.Connection;
        target.CreateTable(this.DM.HistoryValues);
        target.CreateTable(this.DM.FileHistory);
        // One insert command is prepared and reused: its file-id parameter stays fixed, and the
        // other parameters are refilled from reader columns 0 to 4 in the order they were added.
        IDbCommand insert = destination.CreateCommand();
        insert.CommandText = YNM.K(11792);
        IDbDataParameter fileParam = insert.CreateParameter();
        fileParam.DbType = DbType.Int32;
        fileParam.ParameterName = YNM.K(3630);
        fileParam.Size = 0;
        fileParam.Value = this.EZ;
        insert.Parameters.Add(fileParam);
        IDbDataParameter indexParam = insert.CreateParameter();
        indexParam.DbType = DbType.Int32;
        indexParam.ParameterName = YNM.K(3623);
        indexParam.Size = 0;
        insert.Parameters.Add(indexParam);
        IDbDataParameter firstParam = insert.CreateParameter();
        firstParam.DbType = DbType.Int32;
        firstParam.ParameterName = YNM.K(11960);
        firstParam.Size = 0;
        insert.Parameters.Add(firstParam);
        IDbDataParameter secondParam = insert.CreateParameter();
        secondParam.DbType = DbType.Int32;
        secondParam.ParameterName = YNM.K(11969);
        secondParam.Size = 0;
        insert.Parameters.Add(secondParam);
        IDbDataParameter thirdParam = insert.CreateParameter();
        thirdParam.DbType = DbType.Int32;
        thirdParam.ParameterName = YNM.K(11976);
        thirdParam.Size = 0;
        insert.Parameters.Add(thirdParam);
        IDbDataParameter amountParam = insert.CreateParameter();
        amountParam.DbType = DbType.Double;
        amountParam.ParameterName = YNM.K(11981);
        amountParam.Size = 0;
        insert.Parameters.Add(amountParam);
        IDbCommand select = source.CreateCommand();
        select.CommandText = YNM.K(11986) + this.EZ.ToString();
        IDataReader reader = select.ExecuteReader();
        try {
          while (reader.Read()) {
            indexParam.Value = reader.GetInt32(0);
            firstParam.Value = reader.GetInt32(1);
            secondParam.Value = reader.GetInt32(2);
            thirdParam.Value = reader.GetInt32(3);
            amountParam.Value = reader.GetDouble(4);
            // A row whose insert fails is skipped and the copy goes on with the next one.
            try {
              insert.ExecuteNonQuery();
            }
            catch (Exception) {
            }
          }
        }
        finally {
          reader?.Close();
        }
        // Second pass for the text table: string parameter sizes are set from each value's length
        // before the insert.
        insert = destination.CreateCommand();
        insert.CommandText = YNM.K(11099);
        fileParam = insert.CreateParameter();
        fileParam.DbType = DbType.Int32;
        fileParam.ParameterName = YNM.K(3630);
        fileParam.Size = 0;
        fileParam.Value = this.EZ;
        insert.Parameters.Add(fileParam);
        indexParam = insert.CreateParameter();
        indexParam.DbType = DbType.Int32;
        indexParam.ParameterName = YNM.K(3623);
        indexParam.Size = 0;
        insert.Parameters.Add(indexParam);
        IDbDataParameter firstText = insert.CreateParameter();
        firstText.DbType = DbType.String;
        firstText.ParameterName = YNM.K(11259);
        insert.Parameters.Add(firstText);
        IDbDataParameter secondText = insert.CreateParameter();
        secondText.DbType = DbType.String;
        secondText.ParameterName = YNM.K(11276);
        insert.Parameters.Add(secondText);
        IDbDataParameter thirdText = insert.CreateParameter();
        thirdText.DbType = DbType.String;
        thirdText.ParameterName = YNM.K(11285);
        insert.Parameters.Add(thirdText);
        select = source.CreateCommand();
        select.CommandText = YNM.K(474260) + this.EZ.ToString();
        reader = select.ExecuteReader();
        try {
          while (reader.Read()) {
            indexParam.Value = reader.GetInt32(0);
            string first = reader.GetString(1);
            firstText.Size = first.Length;
            firstText.Value = first;
            string second = reader.GetString(2);
            secondText.Size = second.Length;
            secondText.Value = second;
            string third = reader.GetString(3);
            thirdText.Size = third.Length;
            thirdText.Value = third;
            try {
              insert.ExecuteNonQuery();
            }
            catch (Exception) {
            }
          }
        }
        finally {
          reader?.Close();
        }
      } catch (Exception) {
      }
    }

    /// <summary>
    /// Doubles single quotes for embedding in an SQL literal, so O'Neil becomes O''Neil; null
    /// passes through unchanged.
    /// </summary>
    private static string SqlText(string value) => value == null ? value : value.Replace("'", "''");

    /// <summary>
    /// Lists which stored sections exist for this file, then for each section found rewrites the
    /// stored values when they no longer match memory.
    /// </summary>
    private void SyncStoredFlags(UQM database) {
      // Set to false after the first query completes: an error before that is rethrown as
      // ApplicationException, one after it is swallowed.
      bool failedEarly = true;
      try {
        // Without a connection the method returns without error.
        if (database.Connection == null)
          return;
        IDbCommand command = database.Connection.CreateCommand();
        command.CommandText = YNM.K(474383) + this.EZ.ToString();
        command.CommandType = CommandType.Text;
        bool hasT1032 = false;
        bool hasFederalTax = false;
        bool hasSchedule9 = false;
        IDataReader reader = command.ExecuteReader();
        try {
          while (reader.Read()) {
            string name = !reader.IsDBNull(0) ? reader.GetString(0) : "";
            if (name == YNM.K(5287))
              hasT1032 = true;
            else if (name == YNM.K(464228))
              hasFederalTax = true;
            else if (name == YNM.K(464382))
              hasSchedule9 = true;
          }
        }
        finally {
          reader?.Close();
        }
        failedEarly = false;
        if (hasT1032) {
          command.CommandText = YNM.K(474571) + this.EZ.ToString();
          string storedFirst = "";
          string storedSecond = "";
          string storedThird = "";
          reader = command.ExecuteReader();
          try {
            while (reader.Read()) {
              string name = !reader.IsDBNull(0) ? reader.GetString(0) : "";
              string value = !reader.IsDBNull(1) ? reader.GetString(1) : "";
              if (name == YNM.K(5355))
                storedFirst = value;
              else if (name == YNM.K(5298))
                storedSecond = value;
              else if (name == YNM.K(18951))
                storedThird = value;
            }
          }
          finally {
            reader?.Close();
          }
          TaxDataRep.BBA election = this.DM.T1032.Rows[0] as TaxDataRep.BBA;
          // Each of the three values is compared only by whether it starts with YNM.K(1102); an
          // in-memory value counts as not starting with it when its DM, BM or WF test is true.
          bool differs = (!election.DM() && election.O.StartsWith(YNM.K(1102))) != storedFirst.StartsWith(YNM.K(1102))
            || (!election.BM() && election.T.StartsWith(YNM.K(1102))) != storedSecond.StartsWith(YNM.K(1102))
            || (!election.WF() && election.OZ.StartsWith(YNM.K(1102))) != storedThird.StartsWith(YNM.K(1102));
          // When any of the three differ, all four values, including YZ, are written back.
          if (differs) {
            command.CommandText = string.Format(YNM.K(474737), SqlText(election.O), YNM.K(5355), this.EZ);
            command.ExecuteNonQuery();
            command.CommandText = string.Format(YNM.K(474737), SqlText(election.T), YNM.K(5298), this.EZ);
            command.ExecuteNonQuery();
            command.CommandText = string.Format(YNM.K(474737), SqlText(election.OZ), YNM.K(18951), this.EZ);
            command.ExecuteNonQuery();
            command.CommandText = string.Format(YNM.K(474737), SqlText(election.YZ), YNM.K(18962), this.EZ);
            command.ExecuteNonQuery();
          }
        }
        if (hasFederalTax) {
          TaxDataRep.PTA federal = this.DM.UserFederalTax.Rows[0] as TaxDataRep.PTA;
          command.CommandText = YNM.K(474867) + this.EZ.ToString();
          double storedFirst = 0.0;
          double storedSecond = 0.0;
          reader = command.ExecuteReader();
          try {
            while (reader.Read()) {
              string name = !reader.IsDBNull(0) ? reader.GetString(0) : "";
              double amount = !reader.IsDBNull(1) ? reader.GetDouble(1) : 0.0;
              if (name == YNM.K(475035))
                storedFirst = amount;
              else if (name == YNM.K(475056))
                storedSecond = amount;
            }
          }
          finally {
            reader?.Close();
          }
          // Amounts count as equal within 0.001, so stored 100.0004 against 100.0 causes no write;
          // if either differs, both are written.
          if (!this.KX(storedFirst, federal.GM) || !this.KX(storedSecond, federal.QM)) {
            command.CommandText = string.Format(YNM.K(475077), federal.GM, YNM.K(475035), this.EZ);
            command.ExecuteNonQuery();
            command.CommandText = string.Format(YNM.K(475077), federal.QM, YNM.K(475056), this.EZ);
            command.ExecuteNonQuery();
          }
        }
        if (hasSchedule9) {
          TaxDataRep.QIA schedule = this.DM.UserSchedule9.Rows[0] as TaxDataRep.QIA;
          command.CommandText = YNM.K(475202) + this.EZ.ToString();
          double storedFirst = 0.0;
          double storedSecond = 0.0;
          reader = command.ExecuteReader();
          try {
            while (reader.Read()) {
              string name = !reader.IsDBNull(0) ? reader.GetString(0) : "";
              double amount = !reader.IsDBNull(1) ? reader.GetDouble(1) : 0.0;
              if (name == YNM.K(475352))
                storedFirst = amount;
              else if (name == YNM.K(16074))
                storedSecond = amount;
            }
          }
          finally {
            reader?.Close();
          }
          if (!this.KX(storedFirst, schedule.NK) || !this.KX(storedSecond, schedule.JK)) {
            command.CommandText = string.Format(YNM.K(475361), schedule.NK, YNM.K(475352), this.EZ);
            command.ExecuteNonQuery();
            command.CommandText = string.Format(YNM.K(475361), schedule.JK, YNM.K(16074), this.EZ);
            command.ExecuteNonQuery();
          }
        }
      }
      catch (Exception) {
        if (failedEarly)
          throw new ApplicationException(YNM.K(475486));
      }
    }

    /// <summary>
    /// Moves the return to a new database: MZ is raised, the history is copied from the old
    /// database before it is closed, and the link is dropped so HA builds a new one on the new
    /// database.
    /// </summary>
    public void AM(UQM database) {
      if (this.UZ.Length != 0)
        this.BU(YNM.K(9253), YNM.K(474224), this.UZ);
      if (this.MZ != null)
        this.MZ();
      if (this.store.Link != null) {
        if (this.store.Link.JZ != null) {
          this.CopyHistory(database);
          this.store.Link.JZ.Close();
        }
        this.store.Link = null;
      }
      this.HA(database);
    }

    /// <summary>
    /// Saves to the attached database and throws when there is no link or database; MZ is raised
    /// before the write.
    /// </summary>
    public void UM() {
      if (this.UZ.Length != 0)
        this.BU(YNM.K(9253), YNM.K(474224), this.UZ);
      if (this.store.Link == null || this.store.Link.JZ == null)
        throw new Exception(YNM.K(475541));
      if (this.MZ != null)
        this.MZ();
      this.store.Link.JZ.Open();
      if (!this.store.Link.YZ())
        throw new Exception(YNM.K(474237));
      this.SyncStoredFlags(this.store.Link.JZ);
    }

    /// <summary>
    /// Normalizes loaded tables like the XML path of JK: an empty table gets a zero-filled row
    /// carrying the file id from the first info row, and null numeric cells become zero.
    /// </summary>
    private void PrepareTables(DataTableCollection tables) {
      if (tables == null)
        return;
      foreach (DataTable table in tables) {
        if (table.Rows.Count == 0) {
          DataRow newRow = table.NewRow();
          int fileId = Convert.ToInt32(this.YM(YNM.K(1020)).Rows[this.currentRow][YNM.K(3630)]);
          foreach (DataColumn column in table.Columns) {
            if (column.DataType.ToString().Equals(YNM.K(19110)))
              newRow[column.ColumnName] = 0.0;
            if (column.DataType.ToString().Equals(YNM.K(19137)))
              newRow[column.ColumnName] = 0;
          }
          newRow[YNM.K(3630)] = fileId;
          table.Rows.Add(newRow);
          table.AcceptChanges();
        } else {
          foreach (DataRow row in table.Rows) {
            foreach (DataColumn column in table.Columns) {
              if (row.IsNull(column.Ordinal)) {
                if (column.DataType.ToString().Equals(YNM.K(19110)))
                  row[column.ColumnName] = 0.0;
                else if (column.DataType.ToString().Equals(YNM.K(19137)))
                  row[column.ColumnName] = 0;
              }
            }
          }
        }
        this.OnTableLoaded(table.TableName);
      }
      // Handlers are hooked in a second pass, so filling in values raises no change events.
      foreach (DataTable table in tables) {
        if (this.HasRowIndex(table)) {
          DataColumnChangeEventHandler columnHandler = new DataColumnChangeEventHandler(this.OnIndexedColumnChanged);
          try {
            table.ColumnChanged -= columnHandler;
          }
          catch (Exception) {
          }
          table.ColumnChanged += columnHandler;
        } else {
          DataColumnChangeEventHandler columnHandler = new DataColumnChangeEventHandler(this.OnColumnChanged);
          try {
            table.ColumnChanged -= columnHandler;
          }
          catch (Exception) {
          }
          table.ColumnChanged += columnHandler;
        }
      }
    }

    /// <summary>
    /// Writes the id into every row of both table collections; updating is saved and restored
    /// rather than cleared, so a batch already running stays open.
    /// </summary>
    private void SetFileId(int fileId) {
      bool wasUpdating = this.updating;
      this.updating = true;
      foreach (DataTable table in this.TM) {
        foreach (DataRow row in table.Rows)
          row[YNM.K(3630)] = fileId;
      }
      if (this.IM != null) {
        foreach (DataTable table in this.IM) {
          foreach (DataRow row in table.Rows)
            row[YNM.K(3630)] = fileId;
        }
      }
      this.updating = wasUpdating;
    }

    /// <summary>
    /// Releases the return: the partner id, when coupled, and this id are handed to PQM.HK, then
    /// the data set is disposed and the store dropped, so QM reads false afterwards.
    /// </summary>
    public void GM() {
      if (this.handlers != null) {
        this.handlers.Clear();
        this.handlers = null;
      }
      if (this.store != null) {
        if (this.store.Data.TL)
          PQM.HK(this.GF(YNM.K(1020), YNM.K(15197)));
        PQM.HK(this.W);
        this.W = -1;
        this.D = -1;
        this.store.Data.XL = null;
        this.store.Data.Dispose();
        this.store.Data = null;
        this.store = null;
      }
      System.GC.Collect();
    }

    public bool QM => this.store != null;

    public int LM() => PQM.RK();

    public int NM(int fileId) => PQM.AA(fileId);

    /// <summary>
    /// Does nothing unless coupled; otherwise passes the stored partner id to PQM.AA.
    /// </summary>
    public void JM() {
      if (!this.store.Data.TL)
        return;
      PQM.AA(this.GF(YNM.K(1020), YNM.K(15197)));
    }

    public bool BM(int fileId) => PQM.VA(fileId);

    public bool WM {
      get => this.silent;
      set => this.silent = value;
    }

    public TaxDataRep DM => this.store.Data;

    public DataTableCollection TM => this.store.Data.YL();

    public DataTableCollection IM => this.store.Data.OL();

    /// <summary>
    /// Null without a store; otherwise the lookup goes through FileStore's single-name cache.
    /// </summary>
    public DataTable YM(string tableName) => this.store == null ? null : this.store.Table(tableName);

    public string OM {
      get => this.customText;
      set => this.customText = value;
    }

    public string PM {
      get => this.customLabel;
      set => this.customLabel = value;
    }

    public int CM {
      get => this.customIndex;
      set => this.customIndex = value;
    }

    /// <summary>
    /// Compares the current value with the original; a null original counts as 0, 0.0 or an empty
    /// string. Doubles within 1E-05 are equal: original 5.0 against 5.000001 is unchanged. Types
    /// other than double, string and int always count as changed.
    /// </summary>
    private bool HasChanged(Type type, object original, object current) {
      bool wasNull = original == DBNull.Value;
      if (type == typeof (double)) {
        if (wasNull && this.AX((double) current, 0.0) || !wasNull && this.AX((double) current, (double) original))
          return false;
      } else if (type == typeof (string)) {
        if (wasNull && string.IsNullOrEmpty((string) current) || !wasNull && ((string) current).Equals((string) original))
          return false;
      } else if (type == typeof (int) && (wasNull && (int) current == 0 || !wasNull && (int) current == (int) original))
        return false;
      return true;
    }

    /// <summary>
    /// Handles edits to tables without a row-index column and reports them with index -1.
    /// </summary>
    private void OnColumnChanged(object sender, DataColumnChangeEventArgs e) {
      // While updating or silent, edits are absorbed unless forceNotify is set. During a
      // watched-table batch they also record that the watched table changed, so AU(string) can
      // send a single table notification at the end.
      if (this.updating && !string.IsNullOrEmpty(this.watchedTable) && this.watchedTable.Equals(e.Row.Table.TableName))
        this.watchedTableChanged = true;
      if ((this.updating || this.silent) && !this.forceNotify)
        return;
      // The Original version is the value at the last AcceptChanges; SetValue accepts after every
      // write, so each write is compared with the previous one.
      if (!this.HasChanged(e.Row.Table.Columns[e.Column.ColumnName].DataType, e.Row.HasVersion(DataRowVersion.Original) ? e.Row[e.Column.ColumnName, DataRowVersion.Original] : DBNull.Value, e.Row[e.Column.ColumnName]))
        return;
      RQM change = new RQM(e.Row.Table.TableName, e.Column.ColumnName, -1, e.Row[e.Column.ColumnName]);
      // S is raised even for a forced change during a batch; C and the dirty flag follow only when
      // neither updating nor silent is set.
      this.CZ(change);
      if (this.updating || this.silent)
        return;
      this.store.Data.IL = true;
      this.PZ(change);
    }

    /// <summary>
    /// Raises a change for the given cell without comparing values, with the same batch and silent
    /// rules as the column handlers.
    /// </summary>
    public void EM(string tableName, string field, int index, object value) {
      RQM change = new RQM(tableName, field, index, value);
      this.CZ(change);
      if (this.updating || this.silent)
        return;
      this.store.Data.IL = true;
      this.PZ(change);
    }

    private void OnIndexedColumnChanged(object sender, DataColumnChangeEventArgs e) {
      if ((this.updating || this.silent) && !this.forceNotify)
        return;
      // Rows whose row index or file id is still null are ignored, as are values that HasChanged
      // finds equal.
      if (e.Row.IsNull(YNM.K(3623)) || e.Row.IsNull(YNM.K(3630)) || !this.HasChanged(e.Row.Table.Columns[e.Column.ColumnName].DataType, e.Row.HasVersion(DataRowVersion.Original) ? e.Row[e.Column.ColumnName, DataRowVersion.Original] : DBNull.Value, e.Row[e.Column.ColumnName]))
        return;
      RQM change = new RQM(e.Row.Table.TableName, e.Column.ColumnName, Convert.ToInt32(e.Row[YNM.K(3623)]), e.Row[e.Column.ColumnName]);
      this.CZ(change);
      if (this.updating || this.silent)
        return;
      this.store.Data.IL = true;
      this.PZ(change);
    }

    private void OnRowDeleted(object sender, DataRowChangeEventArgs e) {
    }

    /// <summary>
    /// Setting this to false ends the batch by calling PQM.GK with this return; setting it to true
    /// only starts it.
    /// </summary>
    public bool ZU {
      get => this.updating;
      set {
        this.updating = value;
        if (this.updating)
          return;
        PQM.GK(this);
      }
    }

    public void KU() => this.KU(false);

    /// <summary>
    /// Starts a batch; with notify true, changes still raise S during the batch.
    /// </summary>
    public void KU(bool notify) {
      this.forceNotify = notify;
      this.ZU = true;
    }

    /// <summary>
    /// Ends a batch through ZU with forceNotify left on.
    /// </summary>
    public void AU() {
      this.forceNotify = true;
      this.ZU = false;
    }

    /// <summary>
    /// Ignored while a batch is already running; otherwise starts a forced batch that watches one
    /// table.
    /// </summary>
    public void KU(string tableName) {
      if (this.ZU)
        return;
      this.forceNotify = true;
      this.ZU = true;
      this.watchedTableChanged = false;
      this.watchedTable = tableName;
    }

    /// <summary>
    /// Does nothing unless KU(string) set a watched table; raises R once only when that table
    /// changed and the name matches, then clears the watch.
    /// </summary>
    public void AU(string tableName) {
      if (string.IsNullOrEmpty(this.watchedTable))
        return;
      this.forceNotify = true;
      this.ZU = false;
      if (this.watchedTableChanged && tableName.Equals(this.watchedTable))
        this.XU(tableName);
      this.watchedTableChanged = false;
      this.watchedTable = "";
    }

    public bool MU {
      get => this.forceNotify;
      set => this.forceNotify = value;
    }

    /// <summary>
    /// Starts a batch on this return and its partner; updating is set before the partner is called,
    /// so the partner's call back into this method returns at once.
    /// </summary>
    public void UU() {
      if (this.updating)
        return;
      this.forceNotify = true;
      this.updating = true;
      // Stops here when not coupled or when no partner id can be found.
      if (!this.AA || this.FA == -1)
        return;
      PQM.ZA(this.FA).UU();
    }

    /// <summary>
    /// Ends the batch on this return after PQM.FK, then on the partner; updating is cleared first,
    /// which stops the partner's call back into this method.
    /// </summary>
    public void FU() {
      if (!this.updating)
        return;
      PQM.FK(this);
      this.forceNotify = false;
      this.updating = false;
      if (!this.AA || this.FA == -1)
        return;
      PQM.ZA(this.FA).FU();
    }

    /// <summary>
    /// Raises R for a whole table with row 0.
    /// </summary>
    public void XU(string tableName) {
      if (this.R == null)
        return;
      this.R(this, tableName, 0);
    }

    public void XU(string tableName, int row) {
      if (this.R == null)
        return;
      this.R(this, tableName, row);
    }

    /// <summary>
    /// Raises C directly, without raising S, setting the dirty flag or checking batch state.
    /// </summary>
    public void XU(string tableName, string field, int index, string value) {
      RQM change = new RQM(tableName, field, index, value);
      this.PZ(change);
    }

    /// <summary>
    /// With a link present: raises VZ, then R for each table name in Link.GZ, then R for the table
    /// named by each handler in Link.QZ, then KZ.
    /// </summary>
    public void GU() {
      if (this.store.Link == null)
        return;
      if (this.VZ != null)
        this.VZ(this);
      foreach (string tableName in this.store.Link.GZ)
        this.XU(tableName);
      if (this.store.Link.QZ != null) {
        StringCollection tableNames = new StringCollection();
        // Handler names are gathered first, then R is raised for each with updating set.
        this.updating = true;
        foreach (ME handler in this.store.Link.QZ)
          tableNames.Add(handler.KVZ());
        foreach (string tableName in tableNames)
          this.XU(tableName);
        this.updating = false;
      }
      if (this.KZ == null)
        return;
      this.KZ(this);
    }

    /// <summary>
    /// True for any pair listed in specialFields; otherwise only for table YNM.K(2215) with one
    /// exact field name or one of several field prefixes.
    /// </summary>
    public bool LU(string tableName, string field) {
      int index = 0;
      while (index < GLM.specialFields.GetLength(0)) {
        if (GLM.specialFields[index, 0].Equals(tableName) && GLM.specialFields[index, 1].Equals(field))
          return true;
        ++index;
      }
      return tableName.Equals(YNM.K(2215)) && (field.Equals(YNM.K(475644)) || field.StartsWith(YNM.K(475653)) || field.StartsWith(YNM.K(475662)) || field.StartsWith(YNM.K(9968)) || field.StartsWith(YNM.K(475671)) || field.StartsWith(YNM.K(475680)) || field.StartsWith(YNM.K(475689)) || field.StartsWith(YNM.K(475698)) || field.StartsWith(YNM.K(475707)) || field.StartsWith(YNM.K(475716)) || field.StartsWith(YNM.K(475725)) || field.StartsWith(YNM.K(475734)) || field.StartsWith(YNM.K(475743)));
    }

    /// <summary>
    /// Writes row 0 directly without AcceptChanges, so the change handler compares with the older
    /// accepted value; errors are swallowed.
    /// </summary>
    public void BU(DataTable table, DataColumn column, object value) {
      try {
        table.Rows[0][column.Ordinal] = value;
      }
      catch (Exception) {
      }
    }

    /// <summary>
    /// Writes directly when the row at that position carries that index; otherwise SetValue finds
    /// the row by index or creates it.
    /// </summary>
    public void BU(DataTable table, DataColumn column, int index, object value) {
      try {
        if (index < table.Rows.Count && index == (int) table.Rows[index][YNM.K(3623)])
          table.Rows[index][column.Ordinal] = value;
        else
          this.SetValue(this.store, table, column.ColumnName, index, value);
      }
      catch (Exception) {
      }
    }

    /// <summary>
    /// Index -1 and index 0 both write the single current row in SetValue.
    /// </summary>
    public void BU(string tableName, string field, object value) => this.SetValue(this.store, tableName, field, -1, value);

    public void BU(string tableName, string field, int index, object value) => this.SetValue(this.store, tableName, field, index, value);

    public void BU(DataTable table, string field, int index, object value) => this.SetValue(this.store, table, field, index, value);

    public void BU(DataTable table, string field, object value) => this.SetValue(this.store, table, field, 0, value);

    /// <summary>
    /// Writes into the return that PQM.ZA finds for the id; the overload without an index ignores a
    /// negative id.
    /// </summary>
    public void BU(int fileId, string tableName, string field, int index, object value) => PQM.ZA(fileId).BU(tableName, field, index, value);

    public void BU(int fileId, string tableName, string field, object value) {
      if (fileId < 0)
        return;
      PQM.ZA(fileId).BU(tableName, field, 0, value);
    }

    /// <summary>
    /// Looks up the table by name and swallows any error, including one from a missing store entry.
    /// </summary>
    private void SetValue(FileStore source, string tableName, string field, int index, object value) {
      try {
        if (source == null)
          return;
        this.SetValue(source, source.Table(tableName), field, index, value);
      }
      catch (Exception) {
      }
    }

    /// <summary>
    /// Converts the value to the column's type, skips writes that change nothing, and accepts the
    /// table after writing so the next comparison starts from the new value.
    /// </summary>
    private void SetValue(FileStore source, DataTable table, string field, int index, object value) {
      object newValue = value;
      if (source == null || value == null || table == null)
        return;
      string tableName = table.TableName;
      string typeName = "";
      try {
        typeName = table.Columns[field].DataType.ToString();
        // An empty value becomes a typed zero for double, int and short columns; a missing column
        // makes the method return here without writing.
        if (newValue.ToString().Length == 0) {
          if (typeName == YNM.K(19110))
            newValue = 0.0;
          else if (typeName == YNM.K(19137))
            newValue = 0;
          else if (typeName == YNM.K(469961))
            newValue = (short) 0;
        }
      }
      catch (Exception) {
        return;
      }
      // Values for text columns are trimmed; text written to a numeric column has YNM.K(25029)
      // removed and is parsed, for example "12.5" gives 12.5 and "abc" gives 0.0.
      if (typeName.Equals(YNM.K(20129)))
        newValue = newValue.ToString().Trim();
      else if (newValue.GetType().ToString().Equals(YNM.K(20129))) {
        string text = newValue.ToString().Replace(YNM.K(25029), "");
        if (typeName == YNM.K(19110)) {
          double number;
          newValue = double.TryParse(text, out number) ? (object) number : 0.0;
        } else if (typeName == YNM.K(19137)) {
          int number;
          newValue = int.TryParse(text, out number) ? (object) number : 0;
        } else if (typeName == YNM.K(469961)) {
          short number;
          newValue = short.TryParse(text, out number) ? (object) number : (short) 0;
        }
      }
      // Compared as boxed objects, so an int 5 written to a double column never equals the stored
      // 5.0 and is written anyway.
      if (this.FindValue(table, field, index).Equals(newValue))
        return;
      this.store.Data.IL = true;
      if (table.Columns[field] == null)
        return;
      // Changing the file id in the info table rewrites it in the current row of every table, with
      // events absorbed.
      if (field.Equals(YNM.K(3630)) && tableName.Equals(YNM.K(1020))) {
        bool wasUpdating = this.updating;
        this.updating = true;
        foreach (DataTable other in source.Data.YL())
          other.Rows[this.currentRow][YNM.K(3630)] = newValue;
        DataTableCollection extraTables = source.Data.OL();
        if (extraTables != null) {
          foreach (DataTable other in extraTables)
            other.Rows[this.currentRow][YNM.K(3630)] = newValue;
        }
        this.updating = wasUpdating;
      } else if (index > 0) {
        bool found = false;
        // For index > 0 the row at that position is used when its index matches; otherwise every
        // row carrying that index is written.
        if (index < table.Rows.Count && index == (int) table.Rows[index][YNM.K(3623)]) {
          found = true;
          table.Rows[index][field] = newValue;
        } else {
          foreach (DataRow row in table.Rows) {
            if (index == (int) row[YNM.K(3623)]) {
              found = true;
              row[field] = newValue;
            }
          }
        }
        // When no row has the index, a zero-filled row is appended with the file id and index
        // while events are absorbed; updating is restored before the value is written, so that
        // last write raises a change.
        if (!found) {
          try {
            bool wasUpdating = this.updating;
            this.updating = true;
            DataRow newRow = table.NewRow();
            foreach (DataColumn column in table.Columns) {
              if (column.DataType.ToString().Equals(YNM.K(19110)))
                newRow[column.ColumnName] = 0.0;
              if (column.DataType.ToString().Equals(YNM.K(19137)))
                newRow[column.ColumnName] = 0;
            }
            newRow[YNM.K(3630)] = this.EZ;
            newRow[YNM.K(3623)] = index;
            table.Rows.Add(newRow);
            this.updating = wasUpdating;
            newRow[field] = newValue;
          }
          catch (Exception) {
            return;
          }
        }
      } else
        table.Rows[this.currentRow][field] = newValue;
      // Accepting makes the written value the original version, which HasChanged uses for the next
      // edit.
      table.AcceptChanges();
    }

    /// <summary>
    /// Acts only on table YNM.K(5287) of a coupled return, and only outside a sync already running;
    /// PQM.QK, WK and NK run in that order, and the guard is cleared even when one of them throws.
    /// </summary>
    public void WU(string tableName) {
      if (this.syncingSpouse || !this.AA || !tableName.Equals(YNM.K(5287)))
        return;
      try {
        this.syncingSpouse = true;
        PQM.QK(this);
        PQM.WK(tableName);
        PQM.NK(this);
      }
      catch (Exception) {
        this.syncingSpouse = false;
      }
      this.syncingSpouse = false;
    }

    /// <summary>
    /// Counts rows whose first column equals the first column of the current UserInfo row; both
    /// must hold ints, and a missing table gives 0.
    /// </summary>
    public int DU(string tableName) {
      int count = 0;
      DataTable table = this.YM(tableName);
      if (table == null)
        return count;
      int fileId = (int) this.store.Data.UserInfo.Rows[this.currentRow][0];
      foreach (DataRow row in table.Rows) {
        if (fileId == (int) row[0])
          ++count;
      }
      return count;
    }

    public int DU(DataTable table) {
      int count = 0;
      if (table == null)
        return count;
      int fileId = (int) this.store.Data.UserInfo.Rows[this.currentRow][0];
      foreach (DataRow row in table.Rows) {
        if (fileId == (int) row[0])
          ++count;
      }
      return count;
    }

    /// <summary>
    /// Adds a row for the name unless one exists; its index is one above the highest index seen,
    /// for example 4 when the indexes are 0 to 3.
    /// </summary>
    private void AddNamedRow(string name, string tableName) {
      bool exists = false;
      DataTable table = this.YM(tableName);
      int highestIndex = 0;
      foreach (DataRow row in table.Rows) {
        if (row[YNM.K(26943)].ToString().Equals(name)) {
          exists = true;
          break;
        }
        int index = Convert.ToInt32(row[YNM.K(3623)]);
        if (index > highestIndex)
          highestIndex = index;
      }
      if (exists)
        return;
      // The row is added before its fields are set, so each assignment goes through the table's
      // change handler; AcceptChanges runs last.
      DataRow newRow = table.NewRow();
      table.Rows.Add(newRow);
      newRow[YNM.K(3630)] = this.W;
      newRow[YNM.K(3623)] = highestIndex + 1;
      newRow[YNM.K(26943)] = name;
      table.AcceptChanges();
    }

    /// <summary>
    /// The name is cleared before the row is removed, so listeners see the change; only the first
    /// match is removed.
    /// </summary>
    private void RemoveNamedRow(string name, string tableName) {
      DataTable table = this.YM(tableName);
      foreach (DataRow row in table.Rows) {
        if (row[YNM.K(26943)].ToString().Equals(name)) {
          row[YNM.K(26943)] = "";
          table.Rows.Remove(row);
          table.AcceptChanges();
          break;
        }
      }
    }

    public void YU(string name) => this.AddNamedRow(name, YNM.K(15589));

    public void OU(string name) => this.AddNamedRow(name, YNM.K(15614));

    public void PU(string name) => this.AddNamedRow(name, YNM.K(33770));

    public void CU(string name) => this.RemoveNamedRow(name, YNM.K(15589));

    public void SU(string name) => this.RemoveNamedRow(name, YNM.K(15614));

    public void HU(string name) => this.RemoveNamedRow(name, YNM.K(33770));

    /// <summary>
    /// Lists the name column of every row, empty names included.
    /// </summary>
    public StringCollection EU(string tableName) {
      StringCollection names = new StringCollection();
      foreach (DataRow row in this.YM(tableName).Rows)
        names.Add(row[YNM.K(26943)].ToString());
      return names;
    }

    public StringCollection RU() => this.EU(YNM.K(15589));

    public StringCollection VF() => this.EU(YNM.K(15614));

    public StringCollection ZF() => this.EU(YNM.K(33770));

    /// <summary>
    /// Tries the value as an int, then falls back to AF, which truncates: 12.9 gives 12.
    /// </summary>
    public int KF(string tableName, string field) {
      try {
        return (int) this.QF(tableName, field);
      }
      catch (Exception) {
      }
      return (int) this.AF(tableName, field);
    }

    public int KF(DataTable table, string field) {
      try {
        return (int) this.QF(table, field);
      }
      catch (Exception) {
      }
      return (int) this.AF(table, field);
    }

    public int KF(string tableName, string field, int index) {
      try {
        return (int) this.QF(tableName, field, index);
      }
      catch (Exception) {
      }
      return (int) this.AF(tableName, field, index);
    }

    /// <summary>
    /// An int value fails the double cast and is parsed from its text instead, so 5 gives 5.0; an
    /// excluded table gives 0.0.
    /// </summary>
    public double AF(string tableName, string field) {
      try {
        return this.IsExcluded(tableName) ? 0.0 : (double) this.QF(tableName, field);
      }
      catch (Exception) {
      }
      double result;
      double.TryParse(this.QF(tableName, field).ToString(), out result);
      return result;
    }

    public double AF(DataTable table, string field) {
      try {
        return (double) this.QF(table, field);
      }
      catch (Exception) {
      }
      return 0.0;
    }

    /// <summary>
    /// Reads row 0 only; a null table or a value that is not a double gives 0.0.
    /// </summary>
    public double AF(DataTable table, DataColumn column) {
      if (table == null)
        return 0.0;
      try {
        return (double) table.Rows[0][column.Ordinal];
      }
      catch (Exception) {
      }
      return 0.0;
    }

    public double AF(int fileId, string tableName, string field) {
      try {
        return (double) this.QF(fileId, tableName, field);
      }
      catch (Exception) {
      }
      return 0.0;
    }

    public double MF(string tableName) => this.SF(tableName, YNM.K(475752));

    public double MF(DataTable table) => this.SF(table, YNM.K(475752));

    /// <summary>
    /// The enum value is the row index into the Properties table: XLM.K reads row 2.
    /// </summary>
    public string UF(XLM property) => this.XF(this.DM.Properties, YNM.K(475765), (int) property);

    public void FF(XLM property, string value) => this.BU(this.DM.Properties, YNM.K(475765), (int) property, value);

    public string XF(int fileId, string tableName, string field) {
      try {
        return this.QF(fileId, tableName, field).ToString();
      }
      catch (Exception) {
      }
      return "";
    }

    public string XF(DataTable table, DataColumn column) {
      try {
        return table == null || table.Rows.Count == 0 || table.Rows[0].IsNull(column.Ordinal) ? "" : table.Rows[0][column.Ordinal].ToString();
      }
      catch (Exception) {
      }
      return "";
    }

    /// <summary>
    /// Row lookup: -1 means row 0 when rows exist, 0 means row 0 when only one row exists;
    /// otherwise the row at that position is used when its index matches, then the first row
    /// carrying the index. No match gives an empty string.
    /// </summary>
    public string XF(DataTable table, DataColumn column, int index) {
      try {
        if (table == null)
          return "";
        if (index == -1 && table.Rows.Count > 0 || index == 0 && table.Rows.Count == 1)
          return table.Rows[0][column.Ordinal].ToString();
        if (index < table.Rows.Count && index == (int) table.Rows[index][YNM.K(3623)])
          return table.Rows[index][column.Ordinal].ToString();
        foreach (DataRow row in table.Rows) {
          if (index == (int) row[YNM.K(3623)])
            return row[column.Ordinal].ToString();
        }
        return "";
      }
      catch (Exception) {
        return "";
      }
    }

    public double AF(DataTable table, DataColumn column, int index) {
      try {
        if (table == null)
          return 0.0;
        if (index == -1 && table.Rows.Count > 0 || index == 0 && table.Rows.Count == 1)
          return (double) table.Rows[0][column.Ordinal];
        if (index < table.Rows.Count && index == (int) table.Rows[index][YNM.K(3623)])
          return (double) table.Rows[index][column.Ordinal];
        foreach (DataRow row in table.Rows) {
          if (index == (int) row[YNM.K(3623)])
            return (double) row[column.Ordinal];
        }
        return 0.0;
      }
      catch (Exception) {
        return 0.0;
      }
    }

    /// <summary>
    /// Uses the same row lookup as FindValue; excluded tables and non-double values give 0.0.
    /// </summary>
    public double AF(string tableName, string field, int index) {
      try {
        return this.IsExcluded(tableName) ? 0.0 : (double) this.ReadValue(this.store, tableName, field, index);
      }
      catch (Exception) {
      }
      return 0.0;
    }

    public double AF(DataTable table, string field, int index) {
      try {
        return (double) this.QF(table, field, index);
      }
      catch (Exception) {
      }
      return 0.0;
    }

    public int GF(string tableName, string field, int index) {
      try {
        return this.IsExcluded(tableName) ? 0 : Convert.ToInt32(this.ReadValue(this.store, tableName, field, index));
      }
      catch (Exception) {
      }
      return 0;
    }

    public int GF(string tableName, string field) {
      try {
        return this.IsExcluded(tableName) ? 0 : Convert.ToInt32(this.ReadValue(this.store, tableName, field));
      }
      catch (Exception) {
      }
      return 0;
    }

    public int GF(int fileId, string tableName, string field) => PQM.ZA(fileId).GF(tableName, field);

    public int GF(DataTable table, DataColumn column, int index) {
      try {
        if (table == null)
          return 0;
        if (index == -1 && table.Rows.Count > 0 || index == 0 && table.Rows.Count == 1)
          return (int) table.Rows[0][column.Ordinal];
        if (index < table.Rows.Count && index == (int) table.Rows[index][YNM.K(3623)])
          return (int) table.Rows[index][column.Ordinal];
        foreach (DataRow row in table.Rows) {
          if (index == (int) row[YNM.K(3623)])
            return (int) row[column.Ordinal];
        }
        return 0;
      }
      catch (Exception) {
        return 0;
      }
    }

    public int GF(DataTable table, string field, int index) {
      try {
        if (table == null)
          return 0;
        if (index == -1 && table.Rows.Count > 0 || index == 0 && table.Rows.Count == 1)
          return (int) table.Rows[0][field];
        if (index < table.Rows.Count && index == (int) table.Rows[index][YNM.K(3623)])
          return (int) table.Rows[index][field];
        foreach (DataRow row in table.Rows) {
          if (index == (int) row[YNM.K(3623)])
            return (int) row[field];
        }
        return 0;
      }
      catch (Exception) {
        return 0;
      }
    }

    public string XF(string tableName, string field, int index) {
      try {
        return this.IsExcluded(tableName) ? "" : this.ReadValue(this.store, tableName, field, index).ToString();
      }
      catch (Exception) {
      }
      return "";
    }

    public string XF(DataTable table, string field, int index) {
      try {
        return this.IsExcluded(table) ? "" : this.FindValue(table, field, index).ToString();
      }
      catch (Exception) {
      }
      return "";
    }

    public string XF(string tableName, string field) => !this.IsExcluded(tableName) ? this.ReadValue(this.store, tableName, field).ToString() : "";

    public string XF(DataTable table, string field) => !this.IsExcluded(table) ? this.QF(table, field).ToString() : "";

    public object QF(int fileId, string tableName, string field, int index) => PQM.ZA(fileId).QF(tableName, field, index);

    public object QF(int fileId, string tableName, string field) => PQM.ZA(fileId).QF(tableName, field);

    /// <summary>
    /// Returns an empty string when the lookup throws.
    /// </summary>
    private object ReadValue(FileStore source, string tableName, string field, int index) {
      try {
        return this.QF(source.Table(tableName), field, index);
      }
      catch (Exception) {
      }
      return "";
    }

    /// <summary>
    /// Returns the row index stored at the position, or -1 when the position is out of range or the
    /// cell cannot be read as an int.
    /// </summary>
    public int JF(DataTable table, int position) {
      try {
        return table.Rows.Count <= position ? -1 : (int) table.Rows[position][YNM.K(3623)];
      }
      catch (Exception) {
      }
      return -1;
    }

    /// <summary>
    /// Compares each cell with the text through object.Equals, so only string cells can match; the
    /// first match wins.
    /// </summary>
    public DataRow BF(DataTable table, DataColumn column, string text) {
      try {
        foreach (DataRow row in table.Rows) {
          if (row[column].Equals(text))
            return row;
        }
        return null;
      }
      catch (Exception) {
        return null;
      }
    }

    /// <summary>
    /// Typed default for a missing value: 0.0 for double, 0 for int, and an empty string for any
    /// other type or a missing column.
    /// </summary>
    private object DefaultFor(DataTable table, string field) {
      try {
        if (table.Columns[field].DataType == typeof (double))
          return 0.0;
        if (table.Columns[field].DataType != typeof (int))
          return "";
        return 0;
      }
      catch (Exception) {
      }
      return "";
    }

    /// <summary>
    /// Finds a value by row index with the same rules as XF(DataTable, DataColumn, int); null cells
    /// give DefaultFor's typed zero.
    /// </summary>
    private object FindValue(DataTable table, string field, int index) {
      try {
        if (table == null)
          return "";
        if (index == -1 && table.Rows.Count > 0 || index == 0 && table.Rows.Count == 1)
          return table.Rows[0].IsNull(field) ? this.DefaultFor(table, field) : table.Rows[0][field];
        if (index < table.Rows.Count && !table.Rows[index].IsNull(YNM.K(3623)) && index == (int) table.Rows[index][YNM.K(3623)])
          return table.Rows[index].IsNull(field) ? this.DefaultFor(table, field) : table.Rows[index][field];
        // In the scan, rows whose index or value is null are skipped, so a later row carrying the
        // same index can supply the value.
        foreach (DataRow row in table.Rows) {
          if (!row.IsNull(YNM.K(3623)) && index == (int) row[YNM.K(3623)] && !row.IsNull(field))
            return row[field];
        }
        return this.DefaultFor(table, field);
      }
      catch (Exception) {
        return this.DefaultFor(table, field);
      }
    }

    /// <summary>
    /// Reads a double through FindValue by table name; excluded tables and failed casts give 0.0.
    /// </summary>
    public double TF(string tableName, string field, int index) {
      try {
        if (this.IsExcluded(tableName))
          return 0.0;
        return (double) this.FindValue(this.store.Table(tableName), field, index);
      }
      catch (Exception) {
      }
      return 0.0;
    }

    public DataTable IF {
      set => this.fieldMap = value;
    }

    /// <summary>
    /// Finds the row whose key column equals key and reads the table and field it names; without a
    /// map or a match it returns 0.0.
    /// </summary>
    public object YF(string source, string key) {
      if (this.fieldMap == null)
        return 0.0;
      foreach (DataRow row in this.fieldMap.Rows) {
        if (row[YNM.K(3975)].Equals(key))
          return this.QF(row[YNM.K(3964)].ToString(), row[YNM.K(3908)].ToString());
      }
      return 0.0;
    }

    /// <summary>
    /// Adds the table to the exclusion list once, creating the list on first use.
    /// </summary>
    public void OF(string tableName) {
      if (this.excludedTables == null)
        this.excludedTables = new StringCollection();
      if (this.excludedTables.Contains(tableName))
        return;
      this.excludedTables.Add(tableName);
    }

    public void PF() => this.excludedTables = null;

    private bool IsExcluded(string tableName) => this.excludedTables != null && this.excludedTables.Contains(tableName);

    private bool IsExcluded(DataTable table) => this.excludedTables != null && this.excludedTables.Contains(table.TableName);

    /// <summary>
    /// For an excluded table this returns the column's typed zero, or an empty string when the
    /// column is missing, without reading any row.
    /// </summary>
    public object QF(string tableName, string field, int index) {
      if (this.excludedTables != null && this.excludedTables.Contains(tableName)) {
        DataTable table = this.store.Table(tableName);
        if (!table.Columns.Contains(field))
          return "";
        DataColumn column = table.Columns[field];
        if (column.DataType == typeof (double))
          return 0.0;
        if (column.DataType != typeof (int))
          return "";
        return 0;
      }
      return this.ReadValue(this.store, tableName, field, index);
    }

    public object QF(DataTable table, string field, int index) {
      if (this.excludedTables != null && this.excludedTables.Contains(table.TableName)) {
        if (!table.Columns.Contains(field))
          return "";
        DataColumn column = table.Columns[field];
        if (column.DataType == typeof (double))
          return 0.0;
        if (column.DataType != typeof (int))
          return "";
        return 0;
      }
      return this.FindValue(table, field, index);
    }

    public object QF(DataTable table, string field) => this.ReadValue(this.store, table, field);

    public object QF(string tableName, string field) {
      if (this.excludedTables != null && this.excludedTables.Contains(tableName)) {
        DataTable table = this.store.Table(tableName);
        if (!table.Columns.Contains(field))
          return "";
        DataColumn column = table.Columns[field];
        if (column.DataType == typeof (double))
          return 0.0;
        if (column.DataType != typeof (int))
          return "";
        return 0;
      }
      return this.ReadValue(this.store, tableName, field);
    }

    /// <summary>
    /// Reads the current row; when that fails it returns YNM.K(264) instead of throwing.
    /// </summary>
    private object ReadValue(FileStore source, DataTable table, string field) {
      try {
        return table.Rows[this.currentRow][field];
      }
      catch (Exception) {
      }
      return YNM.K(264);
    }

    private object ReadValue(FileStore source, string tableName, string field) {
      try {
        if (source == null)
          return "";
        DataTable table = source.Table(tableName);
        return table == null ? YNM.K(264) : this.ReadValue(source, table, field);
      }
      catch (Exception) {
      }
      return YNM.K(264);
    }

    /// <summary>
    /// Sums the column over all rows, skipping nulls and any value that is not a double.
    /// </summary>
    public double SF(DataTable table, string field) {
      double total = 0.0;
      for (int index = 0; index < table.Rows.Count; ++index) {
        try {
          if (!table.Rows[index].IsNull(table.Columns[field]))
            total += (double) table.Rows[index][field];
        } catch (Exception) {
        }
      }
      return total;
    }

    /// <summary>
    /// Sums int values; the total is an int converted to double on return.
    /// </summary>
    public double HF(DataTable table, string field) {
      int total = 0;
      for (int index = 0; index < table.Rows.Count; ++index) {
        try {
          if (!table.Rows[index].IsNull(table.Columns[field]))
            total += (int) table.Rows[index][field];
        } catch (Exception) {
        }
      }
      return total;
    }

    public double SF(DataTable table, DataColumn column) {
      if (table == null || column == null)
        return 0.0;
      double total = 0.0;
      for (int index = 0; index < table.Rows.Count; ++index) {
        try {
          if (!table.Rows[index].IsNull(column.Ordinal))
            total += (double) table.Rows[index][column.Ordinal];
        }
        catch (Exception) {
          try {
            total += Convert.ToDouble(table.Rows[index][column.Ordinal]);
          }
          catch (Exception) {
          }
        }
      }
      return total;
    }

    /// <summary>
    /// Returns the first row whose cells, apart from file id and row index, are all null, empty,
    /// YNM.K(264) or YNM.K(3637); with none, VX adds a row whose index is one above the index of
    /// the last row.
    /// </summary>
    public DataRow RF(string tableName) {
      DataTable table = this.YM(tableName);
      DataRow emptyRow = null;
      // With no rows at all, lastIndex stays -1 and VX is asked for index 0.
      int lastIndex = -1;
      foreach (DataRow row in table.Rows) {
        bool isEmpty = true;
        lastIndex = (int) row[YNM.K(3623)];
        int column = 0;
        while (column < table.Columns.Count) {
          if (!table.Columns[column].ColumnName.Equals(YNM.K(3630)) && !table.Columns[column].ColumnName.Equals(YNM.K(3623)) && !row.IsNull(column)) {
            string text = row[column].ToString();
            if (text.Length != 0 && !text.Equals(YNM.K(264)) && !text.Equals(YNM.K(3637))) {
              isEmpty = false;
              break;
            }
          }
          ++column;
        }
        if (isEmpty) {
          emptyRow = row;
          break;
        }
      }
      if (emptyRow == null)
        emptyRow = this.VX(table, lastIndex + 1);
      return emptyRow;
    }

    /// <summary>
    /// Index 0 reuses the existing first row, setting its index and file id; any other index
    /// appends a zero-filled row.
    /// </summary>
    public DataRow VX(DataTable table, int index) {
      if (index == 0) {
        table.Rows[0][YNM.K(3623)] = 0;
        table.Rows[0][YNM.K(3630)] = this.EZ;
        return table.Rows[0];
      }
      DataRow row = table.NewRow();
      foreach (DataColumn column in table.Columns) {
        if (column.DataType.ToString().Equals(YNM.K(19110)))
          row[column.ColumnName] = 0.0;
        else if (column.DataType.ToString().Equals(YNM.K(19137)))
          row[column.ColumnName] = 0;
      }
      row[YNM.K(3623)] = index;
      row[YNM.K(3630)] = this.EZ;
      table.Rows.Add(row);
      return row;
    }

    public double SF(string tableName, string field) {
      if (this.IsExcluded(tableName))
        return 0.0;
      DataTable table = this.YM(tableName);
      return table == null ? 0.0 : this.SF(table, field);
    }

    /// <summary>
    /// True when the column's type name contains any of four fixed fragments; a missing table or
    /// column gives false.
    /// </summary>
    public bool ZX(string tableName, string field) {
      DataTable table = this.YM(tableName);
      if (table != null && table.Columns[field] != null) {
        string typeName = table.Columns[field].DataType.ToString();
        if (typeName.Contains(YNM.K(469276)) || typeName.Contains(YNM.K(475778)) || typeName.Contains(YNM.K(475785)) || typeName.Contains(YNM.K(475800)))
          return true;
      }
      return false;
    }

    /// <summary>
    /// Equality within 0.001: KX(1.0005, 1.0) is true, KX(1.002, 1.0) is false. AX uses 1E-05.
    /// </summary>
    protected bool KX(double V, double Z) => V > Z - 0.001 && V < Z + 0.001;

    protected bool AX(double V, double Z) => V > Z - 1E-05 && V < Z + 1E-05;

    /// <summary>
    /// Rounds the amount to cents away from zero, scales it, and rounds again: 250.00 with share
    /// 0.25 gives 62.50.
    /// </summary>
    private double RoundedShare(double amount, double share) => Math.Round(Math.Round(amount, 2, MidpointRounding.AwayFromZero) * share, 2, MidpointRounding.AwayFromZero);

    /// <summary>
    /// Sums one column over the T5 rows, each scaled by its percentage share and by Q; rows that
    /// cannot be read are skipped.
    /// </summary>
    private double SumWeightedT5(string field, DataColumn column) {
      double total = 0.0;
      double factor = 1.0;
      DataTable t5 = this.DM.T5;
      if (t5 == null)
        return 0.0;
      foreach (DataRow row in t5.Rows) {
        try {
          TaxDataRep.PDA slip = row as TaxDataRep.PDA;
          double share = 1.0;
          // The share is U divided by 100 unless slip.SZ() is true: 150 is capped at 1, a share of
          // 0 counts as 1, and a negative one becomes 0.
          if (!slip.SZ())
            share = slip.U / 100.0;
          if (share < 0.0)
            share = 0.0;
          else if (this.AX(share, 0.0) || share > 1.0)
            share = 1.0;
          // A factor of zero or less counts as 1; the product share times factor is not capped, so
          // share 0.5 with factor 2 adds the full amount.
          if (!slip.EZ())
            factor = slip.Q;
          if (this.AX(factor, 0.0) || factor < 0.0)
            factor = 1.0;
          // With a column given, it is read by ordinal; otherwise by field name.
          if (column != null) {
            if (!row.IsNull(column.Ordinal))
              total += this.RoundedShare((double) row[column.Ordinal], share * factor);
          } else if (!row.IsNull(field))
            total += this.RoundedShare((double) row[field], share * factor);
        }
        catch (Exception) {
        }
      }
      return total;
    }

    /// <summary>
    /// Same scaling as SumWeightedT5 for UserT3 rows, with N as the percentage and no factor.
    /// </summary>
    private double SumWeightedT3(string field, DataColumn column) {
      double total = 0.0;
      DataTable t3 = this.DM.UserT3;
      if (t3 == null)
        return 0.0;
      foreach (DataRow row in t3.Rows) {
        try {
          TaxDataRep.DIA slip = row as TaxDataRep.DIA;
          double share = 1.0;
          if (!slip.MK())
            share = slip.N / 100.0;
          if (share < 0.0)
            share = 0.0;
          else if (this.AX(share, 0.0) || share > 1.0)
            share = 1.0;
          if (column != null) {
            if (!row.IsNull(column.Ordinal))
              total += this.RoundedShare((double) row[column.Ordinal], share);
          } else if (!row.IsNull(field))
            total += this.RoundedShare((double) row[field], share);
        }
        catch (Exception) {
        }
      }
      return total;
    }

    public double UX(string field) => this.SumWeightedT5(field, null);

    public double UX(DataColumn column) => this.SumWeightedT5("", column);

    public double FX(string field) => this.SumWeightedT3(field, null);

    public double FX(DataColumn column) => this.SumWeightedT3("", column);

    public void XX(object source, string name) => PQM.JK(source, name);

    private void OnTableLoaded(string tableName) {
      if (this.E == null)
        return;
      this.E(this, tableName);
    }

    public void QX(LZM target, NZM kind) => PQM.BK(target, kind);

    /// <summary>
    /// Drops the handler map so the next NX rebuilds it, for example after BA changes the handler
    /// types chosen.
    /// </summary>
    public void LX() {
      if (this.handlers == null)
        return;
      this.handlers.Clear();
      this.handlers = null;
    }

    /// <summary>
    /// Builds the handler map on first use, then returns the handler for a table and row index.
    /// </summary>
    public ME NX(string tableName, int index) {
      if (this.handlers == null) {
        this.handlers = new Hashtable();
        bool wasUpdating = this.updating;
        // Building writes row indexes through BU, so updating is set to keep those writes from
        // raising events and restored afterwards.
        this.updating = true;
        ME infoHandler = new ILM(this);
        this.handlers.Add(YNM.K(1579), infoHandler);
        this.handlers.Add(YNM.K(1504), infoHandler);
        this.handlers.Add(YNM.K(32508), infoHandler);
        CLM rowHandler = new CLM(this, 0);
        this.handlers.Add(YNM.K(217), rowHandler);
        this.handlers.Add(YNM.K(18597), rowHandler);
        this.handlers.Add(YNM.K(17615), rowHandler);
        this.handlers.Add(YNM.K(33583), rowHandler);
        this.handlers.Add(YNM.K(1456), rowHandler);
        this.handlers.Add(YNM.K(33602), rowHandler);
        this.handlers.Add(YNM.K(33514), rowHandler);
        // For rows 1 to 5 each table gets a row carrying that index, created if missing, and a
        // separate handler bound to that row under a prefixed key plus the row number.
        for (int row = 1; row < 6; ++row) {
          this.BU(YNM.K(217), YNM.K(3623), row, row);
          this.BU(YNM.K(18597), YNM.K(3623), row, row);
          this.BU(YNM.K(17615), YNM.K(3623), row, row);
          this.BU(YNM.K(33583), YNM.K(3623), row, row);
          this.BU(YNM.K(1456), YNM.K(3623), row, row);
          this.BU(YNM.K(33602), YNM.K(3623), row, row);
          this.BU(YNM.K(20687), YNM.K(3623), row, row);
          rowHandler = new CLM(this, row);
          this.handlers.Add(YNM.K(475811) + row.ToString(), rowHandler);
          this.handlers.Add(YNM.K(475828) + row.ToString(), rowHandler);
          this.handlers.Add(YNM.K(475845) + row.ToString(), rowHandler);
          this.handlers.Add(YNM.K(475862) + row.ToString(), rowHandler);
          this.handlers.Add(YNM.K(475883) + row.ToString(), rowHandler);
          this.handlers.Add(YNM.K(475900) + row.ToString(), rowHandler);
          this.handlers.Add(YNM.K(475917) + row.ToString(), rowHandler);
        }
        // Whether BA equals YNM.K(1412) decides the handler types and which extra tables are
        // seeded; the map keeps that choice until LX clears it.
        bool isQuebec = this.BA.Equals(YNM.K(1412));
        SLM slipHandler;
        if (isQuebec) {
          slipHandler = new OGM(this, 0);
          this.handlers.Add(YNM.K(18528), slipHandler);
          this.handlers.Add(YNM.K(22439), slipHandler);
          this.handlers.Add(YNM.K(18541), slipHandler);
          this.handlers.Add(YNM.K(22452), slipHandler);
          this.handlers.Add(YNM.K(22486), slipHandler);
          this.handlers.Add(YNM.K(22084), slipHandler);
        } else
          slipHandler = new SLM(this, 0);
        this.handlers.Add(YNM.K(202), slipHandler);
        this.handlers.Add(YNM.K(17177), slipHandler);
        this.handlers.Add(YNM.K(17162), slipHandler);
        this.handlers.Add(YNM.K(33617), slipHandler);
        this.handlers.Add(YNM.K(1430), slipHandler);
        this.handlers.Add(YNM.K(33503), slipHandler);
        // Rows 1 to 29 follow the same pattern; keys must be unique, since Hashtable.Add throws on
        // a duplicate key.
        for (int row = 1; row < 30; ++row) {
          this.BU(YNM.K(202), YNM.K(3623), row, row);
          this.BU(YNM.K(17177), YNM.K(3623), row, row);
          this.BU(YNM.K(17162), YNM.K(3623), row, row);
          this.BU(YNM.K(33617), YNM.K(3623), row, row);
          this.BU(YNM.K(1430), YNM.K(3623), row, row);
          this.BU(YNM.K(33503), YNM.K(3623), row, row);
          // Rows 18 to 23 seed one more table and register one more key.
          if (row >= 18 && row < 24)
            this.BU(YNM.K(32630), YNM.K(3623), row, row);
          // Rows 18 to 23 always get an SLM handler; other rows get an OGM, with seven more tables
          // and keys, only when isQuebec is true.
          if (!isQuebec || row >= 18 && row < 24) {
            slipHandler = new SLM(this, row);
          } else {
            this.BU(YNM.K(18528), YNM.K(3623), row, row);
            this.BU(YNM.K(22439), YNM.K(3623), row, row);
            this.BU(YNM.K(18541), YNM.K(3623), row, row);
            this.BU(YNM.K(22452), YNM.K(3623), row, row);
            this.BU(YNM.K(22486), YNM.K(3623), row, row);
            this.BU(YNM.K(22426), YNM.K(3623), row, row);
            this.BU(YNM.K(22084), YNM.K(3623), row, row);
            slipHandler = new OGM(this, row);
            this.handlers.Add(YNM.K(475932) + row.ToString(), slipHandler);
            this.handlers.Add(YNM.K(475947) + row.ToString(), slipHandler);
            this.handlers.Add(YNM.K(475962) + row.ToString(), slipHandler);
            this.handlers.Add(YNM.K(475977) + row.ToString(), slipHandler);
            this.handlers.Add(YNM.K(475996) + row.ToString(), slipHandler);
            this.handlers.Add(YNM.K(476011) + row.ToString(), slipHandler);
            this.handlers.Add(YNM.K(476026) + row.ToString(), slipHandler);
          }
          this.handlers.Add(YNM.K(476057) + row.ToString(), slipHandler);
          this.handlers.Add(YNM.K(476074) + row.ToString(), slipHandler);
          this.handlers.Add(YNM.K(476091) + row.ToString(), slipHandler);
          this.handlers.Add(YNM.K(476108) + row.ToString(), slipHandler);
          this.handlers.Add(YNM.K(476129) + row.ToString(), slipHandler);
          this.handlers.Add(YNM.K(476146) + row.ToString(), slipHandler);
          if (row >= 18 && row < 24)
            this.handlers.Add(YNM.K(476159) + row.ToString(), slipHandler);
        }
        // One handler instance serves all five of these tables.
        YLM summaryHandler = new YLM(this);
        this.handlers.Add(YNM.K(176), summaryHandler);
        this.handlers.Add(YNM.K(33527), summaryHandler);
        this.handlers.Add(YNM.K(8758), summaryHandler);
        this.handlers.Add(YNM.K(33542), summaryHandler);
        this.handlers.Add(YNM.K(33557), summaryHandler);
        ZNM statementHandler;
        if (isQuebec) {
          statementHandler = new QKM(this, 0);
          this.handlers.Add(YNM.K(18579), statementHandler);
          this.handlers.Add(YNM.K(22171), statementHandler);
          this.handlers.Add(YNM.K(22059), statementHandler);
          this.handlers.Add(YNM.K(22113), statementHandler);
        } else
          statementHandler = new ZNM(this, 0);
        this.handlers.Add(YNM.K(232), statementHandler);
        this.handlers.Add(YNM.K(16814), statementHandler);
        this.handlers.Add(YNM.K(33649), statementHandler);
        this.handlers.Add(YNM.K(33662), statementHandler);
        // Rows 1 to 11 of the statement tables are seeded and registered the same way.
        for (int row = 1; row < 12; ++row) {
          this.BU(YNM.K(232), YNM.K(3623), row, row);
          this.BU(YNM.K(16814), YNM.K(3623), row, row);
          this.BU(YNM.K(33649), YNM.K(3623), row, row);
          this.BU(YNM.K(33662), YNM.K(3623), row, row);
          if (isQuebec) {
            this.BU(YNM.K(18579), YNM.K(3623), row, row);
            this.BU(YNM.K(22171), YNM.K(3623), row, row);
            this.BU(YNM.K(22059), YNM.K(3623), row, row);
            this.BU(YNM.K(22113), YNM.K(3623), row, row);
            statementHandler = new QKM(this, row);
            this.handlers.Add(YNM.K(476178) + row.ToString(), statementHandler);
            this.handlers.Add(YNM.K(476191) + row.ToString(), statementHandler);
            this.handlers.Add(YNM.K(476218) + row.ToString(), statementHandler);
          } else
            statementHandler = new ZNM(this, row);
          this.handlers.Add(YNM.K(476247) + row.ToString(), statementHandler);
          this.handlers.Add(YNM.K(476262) + row.ToString(), statementHandler);
          this.handlers.Add(YNM.K(476277) + row.ToString(), statementHandler);
          this.handlers.Add(YNM.K(476292) + row.ToString(), statementHandler);
        }
        // This family has rows 1 and 2 only.
        KNM pairHandler = new KNM(this, 0);
        this.handlers.Add(YNM.K(245), pairHandler);
        for (int row = 1; row < 3; ++row) {
          this.BU(YNM.K(245), YNM.K(3623), row, row);
          pairHandler = new KNM(this, row);
          this.handlers.Add(YNM.K(476311) + row.ToString(), pairHandler);
        }
        // Each of these handlers is shared by every key it is added under.
        object sharedHandler = new ELM(this);
        this.handlers.Add(YNM.K(15641), sharedHandler);
        this.handlers.Add(YNM.K(33636), sharedHandler);
        this.handlers.Add(YNM.K(15699), sharedHandler);
        sharedHandler = new QLM(this);
        this.handlers.Add(YNM.K(32731), sharedHandler);
        this.handlers.Add(YNM.K(32794), sharedHandler);
        this.handlers.Add(YNM.K(32813), sharedHandler);
        this.handlers.Add(YNM.K(32832), sharedHandler);
        this.handlers.Add(YNM.K(6398), new RLM(this));
        sharedHandler = new HLM(this);
        this.handlers.Add(YNM.K(5137), sharedHandler);
        this.handlers.Add(YNM.K(7690), sharedHandler);
        this.handlers.Add(YNM.K(15996), new OLM(this));
        this.handlers.Add(YNM.K(19177), new PLM(this));
        this.updating = wasUpdating;
      }
      ME handler = null;
      // For a non-zero index the per-row key is tried first; a missing key gives null from the
      // Hashtable, and the lookup falls back to the table's base handler.
      if (index != 0)
        handler = this.handlers[tableName + YNM.K(462401) + index.ToString()] as ME;
      if (handler == null)
        handler = this.handlers[tableName] as ME;
      return handler;
    }

    public void JX(LZM target, NZM kind, string text) => PQM.BK(BZM.N(kind, text), target);

    public void BX(LZM target, NZM kind, string text, string detail) => PQM.BK(BZM.B(kind, text, detail), target);

    /// <summary>
    /// Pairs the data set with its database link; Table caches the last table found by name.
    /// </summary>
    private class FileStore {
      public CQM Data;
      public EZM Link;
      private string cachedName = "";
      private DataTable cachedTable;

      public FileStore() {
        this.Data = new CQM();
        this.Link = null;
      }

      public bool IsDirty => this.Data.IL;

      public DataTable Table(string name) {
        // A null result is not cached under the new name, but the cached table becomes null, so
        // the next call looks up again.
        if (!this.cachedName.Equals(name) || this.cachedTable == null) {
          this.cachedTable = this.Data.PL(name);
          if (this.cachedTable != null)
            this.cachedName = name;
        }
        return this.cachedTable;
      }
    }

    /// <summary>
    /// Describes one change: table name, field, row index (-1 for tables without a row index) and
    /// the new value.
    /// </summary>
    public class RQM : EventArgs {
      public readonly string V;
      public readonly string Z;
      public readonly int K;
      public readonly object A;

      public RQM(string tableName, string field, int index, object value) {
        this.V = tableName;
        this.Z = field;
        this.K = index;
        this.A = value;
      }
    }

    /// <summary>
    /// The position of each member is the row index that UF and FF use in the Properties table.
    /// </summary>
    public enum XLM {
      V,
      Z,
      K,
      A,
      M,
      U,
      Q,
      L,
      N,
      B,
      W,
      D,
      T,
    }

    public delegate void VLM(object sender, RQM args);

    public delegate void ZLM(object sender, string tableName);

    public delegate void KLM(object sender, string tableName, int row);

    public delegate void ALM(object sender);

    public delegate void MLM(object sender);

    public delegate void ULM();

    public delegate void FLM();
  }
}
