/*
 * Keeps one set of tax data as ADO.NET tables inside a private state object and gives typed read
 * and write access to its screens, fields, occurrence rows, name lists and linked-engine pairing.
 * Engines are registered with TaxManager under integer ids, so the overloads that take an id look
 * up that engine and forward to it. A file is read by skipping a fixed header, unzipping its
 * entries, DES-decrypting the bytes and parsing XML, and saving runs the same steps in reverse,
 * with header bytes 4 to 6 recording the key mode, extra data and linking. ColumnChanged handlers
 * on every table turn cell edits into ElementDataChanging and ElementDataChanged events, unless
 * the mLoading or mIsUpdating flags hold them back. An optional DataManager with a TaxConnection
 * keeps the data synchronized with a connection.
 */
using System;
using System.Collections;
using System.Collections.Specialized;
using System.Data;
using System.IO;
using System.Runtime.InteropServices;
using System.Security.Cryptography;
using System.Text;
using System.Windows.Forms;
using ICSharpCode.SharpZipLib.Zip;
using Microsoft.Win32;

namespace ZenleRex.TaxEngine {
	public sealed partial class TaxEngine
	{
		/// <summary>
		/// Native routine used in the finally blocks of the encrypt and decrypt paths to overwrite
		/// the characters of a pinned key string before its handle is freed.
		/// </summary>
		[DllImport("Kernel32.dll")]
		public static extern bool RtlZeroMemory(IntPtr Destination, int Length);

		/// <summary>
		/// When true, a field read that finds no table or column shows an Abort/Retry/Ignore
		/// message box first; it is read only by GetFieldData(state, screen, element).
		/// </summary>
		public static bool showErrors = false;
		public static int TaxYear = 2008;
		public static string sec = "SECRET_PLACEHOLDER";

		/// <summary>
		/// Rows of organization name and issuer name; IsTrustedIssuer returns true only when both
		/// strings of one row match exactly and case-sensitively.
		/// </summary>
		private static string[,] _trustedIssuers = { {"Equifax Secure CA", 
													  "Equifax Secure Global eBusiness CA"},
													 {"Equifax Secure CA",
													  "Equifax Secure eBusiness CA 1-Kun"},
													 {"Microsoft",
													 "Microsoft IT Secure Services BCL CA"},
													 {"Thawte, Inc.",
													 "Thawte Class 3 Extended SGC CA"},
													 {"Entrust.net",
													 "Entrust.net WAP CA"}};

		/// <summary>
		/// True while Load runs; like mIsUpdating, it keeps the column-change handlers quiet.
		/// </summary>
		private bool mLoading;
		/// <summary>
		/// Re-entrancy guard for UpdateFieldData: while it is set, a nested update still marks the
		/// data modified but writes nothing.
		/// </summary>
		private bool loopPrevention;
		/// <summary>
		/// Holds the data set and its optional DataManager; it is null after Release and stays null
		/// on an engine from GetTaxEngine, which the IsLinked and IsTaxDataEmpty getters check for.
		/// </summary>
		private TaxEngineState mState;
		/// <summary>
		/// Row index for single-row screens; every constructor sets it to 0 and no code here
		/// changes it, so non-occurrence fields are always read from and written to the first row.
		/// </summary>
		private int mRow;
		private bool mIsUpdating;
		/// <summary>
		/// When true, the change handlers still raise ElementDataChanging during updates or loads,
		/// but not ElementDataChanged.
		/// </summary>
		private bool mForceEvents;
		/// <summary>
		/// Tax year cached from the GLOBALS row; -1 until a constructor or TaxYearNbr fills it, and
		/// again after Release.
		/// </summary>
		public int tyNbr;
		/// <summary>
		/// Id assigned by TaxManager.Register in the private state constructor; set back to -1 by
		/// Release.
		/// </summary>
		public int stApply;
		/// <summary>
		/// Built on first use by GetScreenHandler, mapping screen keys to shared handler objects;
		/// cleared by Release.
		/// </summary>
		private Hashtable mScreenMap;
		private TaxContext mContext;
		/// <summary>
		/// Stops SynchronizeSharedTable from re-entering while TaxManager syncs a table across
		/// engines.
		/// </summary>
		private bool mSyncing;
		/// <summary>
		/// Optional table of key, screen and element columns used by GetMappedValue; it can be set
		/// from outside but not read back.
		/// </summary>
		private DataTable mMappingTable;
		/// <summary>
		/// Set once a user picks Abort in a missing-field message box, after which no further boxes
		/// appear anywhere in the process.
		/// </summary>
		private static bool _errorsAborted = false;

		/// <summary>
		/// Leaves mState null, so members that use mState without a null check throw until Load
		/// creates the state.
		/// </summary>
		private TaxEngine()
		{
			mRow = 0;
			mLoading = mIsUpdating = mForceEvents = false;
			tyNbr = -1;
			stApply = -1;
		}

		/// <summary>
		/// CreateNewTaxData must run first because it creates mState, which the next lines use. A
		/// DataManager is attached at once but not loaded, and this constructor does not register
		/// the engine with TaxManager.
		/// </summary>
		public TaxEngine(bool blnLinked)
		{
			mRow = 0;
			mLoading = mIsUpdating = mForceEvents = false;
			CreateNewTaxData();
			mState.Data.IsLinked = blnLinked;
			tyNbr = -1;
			mState.DataManager = new DataManager(this);
		}

		/// <summary>
		/// Load fills the state first; tyNbr is then read from the GLOBALS row, and PrepareTables
		/// runs again so any table still empty gets one default row. The DataManager is cleared and
		/// is later made on demand by EnsureDataManager or TaxYearNbr.
		/// </summary>
		public TaxEngine(string szTaxFile, string szPass)
		{
			mRow = 0;
			mLoading = mIsUpdating = mForceEvents = false;
			Load(szTaxFile, szPass);
			tyNbr = Convert.ToInt32(GetElementData(QQScreen.GLOBALS).Rows[mRow][TMisc.KeyTaxYear]);
			PrepareTables(mState.Data.GetDataTables());
			PrepareTables(mState.Data.GetExtraDataTables());
			mState.DataManager = null;
		}

		/// <summary>
		/// For the TaxQC format, a separate extra-data set is first given default rows stamped with
		/// the login's tax year. With a connection, it opens the connection, builds a connected
		/// DataManager, reads tyNbr from GLOBALS and passes it back to the manager after the tables
		/// are prepared.
		/// </summary>
		public TaxEngine(TaxConnection CurrentConnection, TaxLoginData szLoginData)
		{
			mRow = 0;
			mLoading = mIsUpdating = mForceEvents = false;
			CreateNewTaxData();

			if (szLoginData.Format.Equals("TaxQC"))
			{
				SetTaxData(new TaxQCDataRep(), szLoginData.TaxYear, true);
			}

			if (CurrentConnection != null)
			{
				CurrentConnection.Open();

				mState.DataManager = new DataManager(this, CurrentConnection, szLoginData.TaxYear);
				tyNbr = Convert.ToInt32(GetElementData(QQScreen.GLOBALS).Rows[mRow][TMisc.KeyTaxYear]);

				PrepareTables(mState.Data.GetDataTables());
				PrepareTables(mState.Data.GetExtraDataTables());

				mState.DataManager.TaxYear = tyNbr;
			}
		}

		/// <summary>
		/// Used by Load for the second half of a linked file. Registers the new engine with
		/// TaxManager, numbers the unnumbered name-list rows, normalizes the tables and then builds
		/// and loads its own DataManager for the year read from GLOBALS.
		/// </summary>
		private TaxEngine(TaxEngineState state, bool blnLinked)
		{
			mRow = 0;
			mLoading = mIsUpdating = mForceEvents = false;

			mState = state;
			mState.Data.IsLinked = blnLinked;

			tyNbr = Convert.ToInt32(GetElementData(QQScreen.GLOBALS).Rows[mRow][TMisc.KeyTaxYear]);
			stApply = TaxManager.Register(this);

			DataTable table = GetElementData(TDTable.PRIMARY_LIST);
			// A row loaded without a data index gets its position as one, so the third row gets 2;
			// occurrence lookups by KeyDataIndex can then find it.
			foreach (DataRow dr in table.Rows)
			{
				if (dr.IsNull(TMisc.KeyDataIndex))
				{
					dr[TMisc.KeyDataIndex] = table.Rows.IndexOf(dr);
				}
			}

			table = GetElementData(TDTable.SECONDARY_LIST);
			foreach (DataRow dr in table.Rows)
			{
				if (dr.IsNull(TMisc.KeyDataIndex))
				{
					dr[TMisc.KeyDataIndex] = table.Rows.IndexOf(dr);
				}
			}

			PrepareTables(mState.Data.GetDataTables());
			PrepareTables(mState.Data.GetExtraDataTables());

			mState.DataManager = new DataManager(this);
			mState.DataManager.TaxYear = tyNbr;
			mState.DataManager.Load(this);
		}

		/// <summary>
		/// Raised after a field has been changed.
		/// </summary>
		public event ElementDataChangedHandler ElementDataChanged;

		/// <summary>
		/// Raised before a field is changed.
		/// </summary>
		public event ElementDataChangedHandler ElementDataChanging;

		/// <summary>
		/// Raised with a table name each time PrepareTables or the file path of SetTaxData finishes
		/// normalizing a table.
		/// </summary>
		public event TableCreationHandler TableCreation;
		/// <summary>
		/// Raised through OnTableDropped for each name in the DataManager's dropped-table list
		/// during ApplyDataManagerChanges.
		/// </summary>
		public event TableDroppedHandler TableDropped;

		/// <summary>
		/// Method called when the ElementDataChanged event is raised.
		/// </summary>
		/// <param name="elementDataChangedArgs"></param>
		protected void OnElementDataChanged(ElementDataChangedEventArgs elementDataChangedArgs)
		{
			if (ElementDataChanged != null)
			{
				ElementDataChanged (this, elementDataChangedArgs);
			}
		}

		/// <summary>
		/// Method called when the ElementDataChanging event is raised.
		/// </summary>
		/// <param name="elementDataChangingArgs"></param>
		protected void OnElementDataChanging(ElementDataChangedEventArgs elementDataChangingArgs)
		{
			if (ElementDataChanging != null)
			{
				ElementDataChanging (this, elementDataChangingArgs);
			}
		}

		/// <summary>
		/// Fallback eight-character key used when a tax file has no user password; each read builds
		/// a new string from the character array.
		/// </summary>
		private string PASSWORD
		{
			get		
			{				
				char[] chars = new char[8];
				chars[0] = 'C';
				chars[1] = 'H';
				chars[2] = 'A';
				chars[3] = 'N';
				chars[4] = 'G';
				chars[5] = 'E';
				chars[6] = 'M';
				chars[7] = 'E';

				return new string(chars);
			}
		}

		/// <summary>
		/// Returns a new, empty TaxEngine object.
		/// </summary>
		/// <returns></returns>
		public static TaxEngine GetTaxEngine()
		{
			return new TaxEngine();
		}

		/// <summary>
		/// Gets/Sets the current tax year number for this TaxEngine object.
		/// </summary>
		public int TaxYearNbr
		{
			get 
			{ 
				return tyNbr; 					
			}
			// Sets the cached year, then rewrites KeyTaxYear in every row of every table only when
			// the new year differs from the one stored in GLOBALS, and finally points the existing
			// DataManager at the year or creates and loads a new one.
			set 
			{
				tyNbr = value;

				// The direct (int) unbox needs the stored value to be a boxed Int32; any other
				// stored type throws InvalidCastException.
				int nbr = (int)GetElementData(QQScreen.GLOBALS).Rows[mRow][TMisc.KeyTaxYear];

				if (nbr != tyNbr)
				{
					UpdatelTaxYearNbr(tyNbr);
				}

				if (mState.DataManager != null) 
				{
					mState.DataManager.TaxYear = tyNbr;
				}
				else 
				{
					mState.DataManager = new DataManager(this);
					mState.DataManager.TaxYear = tyNbr;
					mState.DataManager.Load(this);
				}
			}
		}

		public int StApply
		{
			get 
			{
				return stApply;
			}
			internal set 
			{
				stApply = value;
			}
		}

		/// <summary>
		/// Passes through to the DataManager's connection; with no DataManager the getter returns
		/// null and the setter discards the value.
		/// </summary>
		public TaxConnection Connection
		{
			get
			{
				if (mState.DataManager != null)
				{
					return mState.DataManager.Connection;
				}
				return null;
			}
			set
			{
				if (mState.DataManager != null)
				{
					mState.DataManager.Connection = value;
				}
			}
		}

		public TaxContext Context
		{
			get
			{
				return mContext;
			}
			set
			{
				mContext = value;
			}
		}

		/// <summary>
		/// Checks whether the tax data is empty.
		/// </summary>
		public bool IsTaxDataEmpty
		{
			get 
			{
				// A null state counts as empty. Otherwise a DataManager is created and loaded on
				// demand, so reading this property can start a load.
				if (mState == null) 
				{
					return true;
				}

				EnsureDataManager();
				return !mState.DataManager.HasData;
			}
		}

		/// <summary>
		/// Checks whether the tax data of the given tax engine is empty.
		/// </summary>
		/// <param name="st">Tax engine number.</param>
		public bool IsTaxDataEmptyForState(int st)
		{
			// The result of TaxManager.Find is used directly, so an id it cannot find throws
			// NullReferenceException here.
			return TaxManager.Find(st).IsTaxDataEmpty;
		}

		public StringCollection LicenseString
		{
			get
			{				
				StringCollection licenseCollection = new StringCollection();
				RegistryKey localMachine;

				// Returns an empty collection when the key does not exist under the local machine
				// hive.
				localMachine = Registry.LocalMachine.OpenSubKey(TRegistry.TKey);
				if (localMachine != null ) 
				{
					// Reads the numbered registry value pairs 1 to 4. A pair is kept only when
					// both the license value and its checksum are non-empty, so a value 2 with no
					// checksum 2 adds nothing; kept pairs are joined as "license,checksum".
					for (int i = 1; i < 5; i++) 
					{
						string licenseString = (string)localMachine.GetValue(TReg.ZCLTX+ Convert.ToString(i));

						string licenseChecksum = (string)localMachine.GetValue(TReg.CLTX_CHK + Convert.ToString(i));

						if (licenseString != null)
						{
							if (!licenseString.Equals("") && licenseChecksum != null)
							{
								if (!licenseChecksum.Equals(""))
								{								
									licenseCollection.Add(licenseString + "," + licenseChecksum);													
								}
							}
						}
					}
				}

				return licenseCollection;
			}
		}

		/// <summary>
		/// Puts the given entry for the issued state at the first position of TaxManager.OrderedLicenseStrings.
		/// </summary>
		/// <param name="strLicense">New entry.</param>
		public void ApplyLicenseString(string strLicense)
		{
			// Entries in the shared list are "state,license" strings keyed by the text before the
			// first comma. Save and Load both call this with the file path as the license text.
			StringCollection licenseStrings = TaxManager.OrderedLicenseStrings;
			string strState = IssuedState;

			foreach (string s in licenseStrings)
			{
				// An entry with no comma makes IndexOf return -1, and Substring then throws
				// ArgumentOutOfRangeException.
				string szLicenseState = s.Substring(0,s.IndexOf(","));

				if (szLicenseState.Equals(strState))
				{
					// Removing during foreach works only because break leaves the loop right after
					// the Remove, before the enumerator moves on.
					licenseStrings.Remove(s);
					break;
				}
			}

			// The new entry goes to the front, so GetLicenseString, which returns the first match,
			// finds it; the shared data set is then refreshed.
			licenseStrings.Insert(0, strState + "," + strLicense);

			TaxManager.UpdateDataSet();
		}

		/// <summary>
		/// Returns the state id of the state that the current tax data is for.
		/// </summary>
		public string IssuedState
		{
			get
			{
				// An unlinked engine returns "ABBR - ON" from the GLOBALS row.
				DataTable issuedStateTable = GetElementData(QQScreen.GLOBALS);

				string strAbbr = issuedStateTable.Rows[mRow][TQQCStateMaster.ABBR].ToString();
				string strON = issuedStateTable.Rows[mRow][TQQCStateMaster.ON].ToString();

				string issuedState = strAbbr + " - " + strON;

				if (IsLinked)
				{
					string strLinked = issuedStateTable.Rows[mRow][TQQCStateMaster.LINKEDABBR].ToString();

					// The two abbreviations are put in sorted order so both engines of a pair
					// build the same key; abbreviations "B" and "A" give "A", the separator and
					// "B" from either side.
					if (strLinked.CompareTo(strAbbr) < 0)
					{
						issuedState = strLinked + TMisc.LINK_SEPARATOR + strAbbr;
					}
					else
					{
						issuedState = strAbbr + TMisc.LINK_SEPARATOR + strLinked;
					}
				}

				return issuedState;
			}
		}

		/// <summary>
		/// Returns the text after the first comma of the first entry whose state part matches
		/// exactly, or an empty string when no entry matches.
		/// </summary>
		public string GetLicenseString(string strState)
		{
			foreach (string s in TaxManager.OrderedLicenseStrings)
			{
				string szLicenseState = s.Substring(0, s.IndexOf(","));

				if (szLicenseState.Equals(strState))
				{
					return s.Substring(s.IndexOf(",") + 1);
				}
			}

			return "";
		}

		internal DataSet ExtraData
		{
			get
			{
				return mState.Data.ExtraData;
			}
		}

		/// <summary>
		/// With blnNew, each table of the given set gets one zeroed row stamped with taxYear and
		/// its change handlers, and the set becomes the extra data; no XML is read. Otherwise the
		/// extra-data bytes left by ReadTaxData must be present and are read once.
		/// </summary>
		internal void SetTaxData(DataSet data, int taxYear, bool blnNew)
		{
			if (blnNew)
			{
				foreach (DataTable table in data.Tables)
				{
					DataRow dr = table.NewRow();

					foreach (DataColumn dcol in table.Columns)
					{
						// Types are compared by their name strings; only Double and Int32 columns
						// get defaults, and all other columns stay DBNull.
						if (dcol.DataType.ToString().Equals(TSystem.DOUBLE))
						{
							dr[dcol.ColumnName] = 0.0;
						}
						else if (dcol.DataType.ToString().Equals(TSystem.INT32))
						{
							dr[dcol.ColumnName] = 0;
						}
					}

					dr[TMisc.KeyTaxYear] = taxYear;
					table.Rows.Add(dr);

					if (mState.Data.IsOccurrenceTable(table.TableName))
					{
						// Only this path also hooks RowDeleted on occurrence tables.
						table.ColumnChanged += new DataColumnChangeEventHandler(OnOccurrenceColumnChanged);
						table.RowDeleted += new DataRowChangeEventHandler(OnRowDeleted);
					}
					else
					{
						table.ColumnChanged += new DataColumnChangeEventHandler(OnColumnChanged);
					}
				}

				mState.Data.ExtraData = data;
				return;
			}

			// Throws when ReadTaxData left no extra-data stream or left one of zero length.
			if (mState.Data.ExtraDataStream == null || mState.Data.ExtraDataStream.Length == 0)
			{
				throw new ApplicationException(TMessages.NO_EXTRA_DATA);
			}

			// IgnoreSchema keeps only the tables and columns already defined in data. The stream
			// reference is cleared afterwards, so a second call throws NO_EXTRA_DATA.
			data.ReadXml(mState.Data.ExtraDataStream, XmlReadMode.IgnoreSchema);
			mState.Data.ExtraDataStream = null;

			foreach (DataTable table in data.Tables)
			{
				// An empty table gets one default row, committed with AcceptChanges so it is not
				// held as a pending insert.
				if (table.Rows.Count == 0)
				{
					DataRow dr = table.NewRow();

					foreach (DataColumn dcol in table.Columns)
					{
						if (dcol.DataType.ToString().Equals(TSystem.DOUBLE))
						{
							dr[dcol.ColumnName] = 0.0;
						}
						if (dcol.DataType.ToString().Equals(TSystem.INT32))
						{
							dr[dcol.ColumnName] = 0;
						}
					}

					dr[TMisc.KeyTaxYear] = taxYear;
					table.Rows.Add(dr);
					table.AcceptChanges();
				}
				else
				{
					foreach (DataRow dr in table.Rows)
					{
						foreach (DataColumn dcol in table.Columns)
						{
							if (dcol.DataType.ToString().Equals(TSystem.DOUBLE))
							{
								// An InvalidCastException while checking or reading the cell is
								// treated like a null, and the cell is set to zero.
								try
								{
									if (dr.IsNull(dcol.ColumnName))
									{
										dr[dcol.ColumnName] = 0.0;
									}
								}
								catch (InvalidCastException)
								{
									dr[dcol.ColumnName] = 0.0;
								}
								continue;
							}

							if (dcol.DataType.ToString().Equals(TSystem.INT32))
							{
								try
								{
									if (dr.IsNull(dcol.ColumnName))
									{
										dr[dcol.ColumnName] = 0;
									}
								}
								catch (InvalidCastException)
								{
									dr[dcol.ColumnName] = 0;
								}
							}
						}
					}
				}

				// TableCreation is raised once per table, whether the table was empty or filled.
				OnTableCreation(table.TableName);
			}

			// Handlers are attached in a second pass after all rows are normalized, so the
			// default-value writes above raise no change events.
			foreach (DataTable table in data.Tables)
			{
				if (mState.Data.IsOccurrenceTable(table.TableName))
				{
					table.ColumnChanged += new DataColumnChangeEventHandler(OnOccurrenceColumnChanged);
				}
				else
				{
					table.ColumnChanged += new DataColumnChangeEventHandler(OnColumnChanged);
				}
			}

			mState.Data.ExtraData = data;
		}

		private void CreateNewTaxData()
		{
			// Replaces mState first, because DataTables below reads the tables from it. Every main
			// table gets one row with zeroed numeric columns before its handler is attached;
			// unlike SetTaxData and PrepareTables, no tax year is stamped.
			mState = new TaxEngineState();

			foreach (DataTable table in DataTables)
			{
				DataRow dr = table.NewRow();

				foreach (DataColumn dcol in table.Columns)
				{
					if (dcol.DataType.ToString().Equals(TSystem.DOUBLE))
					{
						dr[dcol.ColumnName] = 0.0;
					}
					else if (dcol.DataType.ToString().Equals(TSystem.INT32))
					{
						dr[dcol.ColumnName] = 0;
					}
				}

				table.Rows.Add(dr);

				if (mState.Data.IsOccurrenceTable(table.TableName))
				{
					table.ColumnChanged += new DataColumnChangeEventHandler(OnOccurrenceColumnChanged);
				}
				else
				{
					table.ColumnChanged += new DataColumnChangeEventHandler(OnColumnChanged);
				}
			}
		}

		public int CreateLinkedTaxData()
		{
			// Marks this engine linked, builds a new linked engine, registers it and returns its
			// id. This engine's LINKEDNBR field is not written here.
			mState.Data.IsLinked = true;
			TaxEngine engine = new TaxEngine(true);
			TaxManager.Register(engine);
			return engine.StApply;
		}

		public bool IsOccurrenceTable(string screen)
		{
			return mState.Data.IsOccurrenceTable(screen);
		}

		public bool IsSpecialVersion
		{
			get
			{
				// True when the OPTIONS override flag equals Y, or when the GLOBALS version code
				// equals either of two constants.
				if (GetElementDataAsString(QQScreen.OPTIONS, TDField.OVERRIDE).Equals(TDValue.Y))
				{
					return true;
				}

				string strVersion = GetElementDataAsString(QQScreen.GLOBALS, TDField.VERSIONCODE);

				return strVersion.Equals(TDValue.CODE1) || strVersion.Equals(TDValue.CODE2);
			}
		}

		/// <summary>
		/// Checks is TaxData has been set properly.
		/// </summary>
		public bool IsTaxDataSet
		{
			get
			{
				// Counts as set only when the text is exactly eight characters long; the length is
				// checked, not the digits.
				string strEffOn = GetElementDataAsString(QQScreen.GLOBALS,TDScreen.EFFECTIVEON);      
			
				return strEffOn.Length== 8;
			}
		}

		/// <summary>
		/// Checks is the linked TaxData has been set properly.
		/// </summary>
		public bool IsLinkedTaxDataSet
		{
			get
			{
				// Reads the same field from the partner engine, using the id from
				// LinkedTaxEngineId.
				string strEffOn = GetFieldData(LinkedTaxEngineId, QQScreen.GLOBALS, TDScreen.EFFECTIVEON).ToString();
			
				return strEffOn.Length == 8;
			}
		}

		/// <summary>
		/// Checks is TaxData's JTCheckIssom field has been set properly.
		/// </summary>
		public bool IsJTCheckIssomDateSet
		{
			get
			{
				string strEffOn = GetElementDataAsString(QQScreen.GLOBALS,TDScreen.JTCHECKISSDATE);     
			
				return strEffOn.Length == 8;
			}
		}

		/// <summary>
		/// Returns JTCheckIssom date in DateTime format.
		/// </summary>
		public System.DateTime DateJTCheckIssued
		{
			get
			{
				// Parses an eight-digit year-month-day value and returns the day before it. Day 15
				// gives day 14; day 1 of month 3 in a leap year steps back to month 2 and takes
				// DaysInMonth, giving 29. Day 1 of month 1 stays unchanged. Text that is shorter
				// or not numeric throws from Substring or Convert.
				string strDate = GetElementDataAsString(QQScreen.GLOBALS, TDScreen.JTCHECKISSDATE);
				int m_yr = Convert.ToInt32(strDate.Substring(0,4));
				int m_mo = Convert.ToInt32(strDate.Substring(4,2));
				int m_day = Convert.ToInt32(strDate.Substring(6,2));

				if(m_day > 1)
				{
					m_day--;
				}
				else if(m_mo > 1)
				{
					m_mo--;
					m_day = DateTime.DaysInMonth(m_yr, m_mo);
				}
				else
				{
					m_mo = 1;
					m_day = 1;
				}

				DateTime dateJTCheckIssued = new DateTime(m_yr, m_mo, m_day);

				return(dateJTCheckIssued);
			}
		}

		/// <summary>
		/// Checks is the linked TaxData's JTCheckIssom field has been set properly.
		/// </summary>
		public bool IsLinkedJTCheckIssomDateSet
		{
			get
			{
				string strEffOn = GetFieldData(LinkedTaxEngineId, QQScreen.GLOBALS, TDScreen.JTCHECKISSDATE).ToString();

				return strEffOn.Length == 8;
			}
		}

		public bool IsElementSet(string screen, string element)
		{
			// True when the value equals YES, Y or the element's own name; any exception counts as
			// false.
			try
			{
				string strValue = GetElementDataAsString(screen, element);

				if (strValue.Equals(TDValue.YES))
				{
					return true;
				}

				if (strValue.Equals(TDValue.Y))
				{
					return true;
				}

				if (strValue.Equals(element))
				{
					return true;
				}
			}
			catch(System.Exception)
			{
			}
		
			return false;
		}

		public bool IsLinked
		{
			get
			{
				// A null state reads as unlinked, and writes to it are ignored.
				if (mState == null)
				{
					return false;
				}
				return mState.Data.IsLinked;
			}
			set
			{
				if (mState == null)
				{
					return;
				}
				mState.Data.IsLinked = value;
			}
		}

		public int LinkedTaxEngineId
		{
			get
			{
				// Reads the partner number stored in GLOBALS and returns that registered engine's
				// id, or -1 when TaxManager.Find gives null.
				int nbr = GetElementDataAsInt(QQScreen.GLOBALS, TDField.LINKEDNBR);
				TaxEngine engine = TaxManager.Find(nbr);

				if (engine != null)
				{
					return engine.StApply;
				}
				return -1;
			}
		}

		public void Unlink()
		{
			// IssuedState is read before ClearLink runs, so the license entry removed is the
			// linked, paired-abbreviation key. Link status is then cleared on the partner, when it
			// is found, and on this engine, and each is marked modified.
			StringCollection licenseStrings = TaxManager.OrderedLicenseStrings;
			string strState = IssuedState;

			foreach (string s in licenseStrings)
			{
				string szLicenseState = s.Substring(0, s.IndexOf(","));

				if (szLicenseState.Equals(strState))
				{
					licenseStrings.Remove(s);
					break;
				}
			}

			int nbr = GetElementDataAsInt(QQScreen.GLOBALS, TDField.LINKEDNBR);
			TaxEngine engine = TaxManager.Find(nbr);

			if (engine != null)
			{
				engine.ClearLink();
			}

			ClearLink();
		}

		private void ClearLink()
		{
			// Written through the normal update path, so change events can fire before IsLinked
			// turns false.
			UpdateFieldData(QQScreen.GLOBALS, TDField.LINKSTATUS, TDValue.UNLINKED);
			mState.Data.IsLinked = false;
			mState.Data.IsModified = true;
		}

		public int AddOccurrence(string screen)
		{
			// Appends a zeroed row whose data index equals the row count before the add; a table
			// with 3 rows gets index 3, and 3 is returned. mIsUpdating holds back the handlers
			// during the add and is set back to false afterwards, even if it was true on entry.
			DataTable table = GetElementData(screen);
			mIsUpdating = true;

			DataRow dr = table.NewRow();
			int count = table.Rows.Count;
			int typeNbr = Convert.ToInt32(GetElementData(QQScreen.GLOBALS).Rows[mRow][TMisc.KeyTaxYear]);

			foreach (DataColumn dcol in table.Columns)
			{
				if (dcol.DataType.ToString().Equals(TSystem.DOUBLE))
				{
					dr[dcol.ColumnName] = 0.0;
				}
				if (dcol.DataType.ToString().Equals(TSystem.INT32))
				{
					dr[dcol.ColumnName] = 0;
				}
			}

			dr[TMisc.KeyTaxYear] = typeNbr;
			dr[TMisc.KeyDataIndex] = count;
			table.Rows.Add(dr);

			mIsUpdating = false;
			return count;
		}

		public string Province
		{
			get
			{
				return NormalizeProvince(GetElementDataAsString(QQScreen.GLOBALS, TDField.PROVINCE));
			}
		}

		public string NormalizeProvince(string province)
		{
			// An exact match with one of the fourteen codes returns the uppercased input.
			// Otherwise the prefix tests run in a fixed order and the first hit wins, so Code08's
			// own text is tested before every other prefix; anything left returns Unknown. A null
			// province throws on ToUpper.
			string[] codes = new string[] {
				TProvince.Code00, TProvince.Code01, TProvince.Code02, TProvince.Code03,
				TProvince.Code04, TProvince.Code05, TProvince.Code06, TProvince.Code07,
				TProvince.Code08, TProvince.Code09, TProvince.Code10, TProvince.Code11,
				TProvince.Code12, TProvince.Code13 };

			string strUpper = province.ToUpper();

			foreach (string code in codes)
			{
				if (strUpper.Equals(code))
				{
					return strUpper;
				}
			}

			if (strUpper.StartsWith(TProvince.Code08)) return TProvince.Code08;
			if (strUpper.StartsWith(TProvince.Prefix00)) return TProvince.Code00;
			if (strUpper.StartsWith(TProvince.Prefix01)) return TProvince.Code01;
			if (strUpper.StartsWith(TProvince.Prefix02)) return TProvince.Code02;
			if (strUpper.StartsWith(TProvince.Prefix03) || strUpper.StartsWith(TProvince.Prefix03Alt)) return TProvince.Code03;
			if (strUpper.StartsWith(TProvince.Prefix04) || strUpper.StartsWith(TProvince.Prefix04Alt)) return TProvince.Code04;
			if (strUpper.StartsWith(TProvince.Prefix05)) return TProvince.Code05;
			if (strUpper.StartsWith(TProvince.Prefix06)) return TProvince.Code06;
			if (strUpper.StartsWith(TProvince.Prefix07)) return TProvince.Code07;
			if (strUpper.StartsWith(TProvince.Prefix09)) return TProvince.Code09;
			if (strUpper.StartsWith(TProvince.Prefix10)) return TProvince.Code10;
			if (strUpper.StartsWith(TProvince.Prefix11)) return TProvince.Code11;
			if (strUpper.StartsWith(TProvince.Prefix12)) return TProvince.Code12;
			if (strUpper.StartsWith(TProvince.Prefix04Other)) return TProvince.Code04;
			// Prefix09 is tried again here as a substring anywhere in the text, but only after
			// every earlier prefix test has failed.
			if (strUpper.IndexOf(TProvince.Prefix09) != -1) return TProvince.Code09;
			if (strUpper.StartsWith(TProvince.Prefix05Alt)) return TProvince.Code05;
			if (strUpper.StartsWith(TProvince.Prefix03Other)) return TProvince.Code03;
			if (strUpper.StartsWith(TProvince.Prefix01Alt)) return TProvince.Code01;
			if (strUpper.StartsWith(TProvince.Prefix06Alt)) return TProvince.Code06;

			return TProvince.Unknown;
		}

		private byte[] ReadTaxFile(string strFile, MemoryStream output, bool blnIgnoreHeader)
		{
			// Reads the fixed-length header, unzips every entry after it into output and returns
			// the header so the caller can read flag bytes 4 to 6. Only the header's last byte is
			// compared with TaxManager.FileHeader; a mismatch throws INVALID_FILE unless
			// blnIgnoreHeader is set.
			FileStream fs = File.OpenRead(strFile);
			byte[] header = new byte[TaxManager.FileHeader.Length];
			fs.Read(header, 0, TaxManager.FileHeader.Length);

			if (header[TaxManager.FileHeader.Length - 1] != TaxManager.FileHeader[TaxManager.FileHeader.Length - 1])
			{
				if (!blnIgnoreHeader)
				{
					throw new ArgumentException(TMessages.INVALID_FILE);
				}
			}

			// Seeks past the header explicitly, so the zip reader starts at the archive even when
			// Read returned fewer bytes.
			fs.Seek(TaxManager.FileHeader.Length, SeekOrigin.Begin);

			ZipInputStream zipStream = new ZipInputStream(fs);
			ZipEntry entry;

			while ((entry = zipStream.GetNextEntry()) != null)
			{
				string directoryName = Path.GetDirectoryName(entry.Name);
				string fileName = Path.GetFileName(entry.Name);

				// A directory part in an entry name is created under the current directory only
				// when the resolved path still starts with it; "..\x", for example, resolves
				// outside and is skipped.
				if (directoryName.Length != 0)
				{
					string baseDirectory = Path.GetFullPath(Directory.GetCurrentDirectory());
					if (!baseDirectory.EndsWith(Path.DirectorySeparatorChar.ToString()))
					{
						baseDirectory += Path.DirectorySeparatorChar;
					}

					string fullDirectory = Path.GetFullPath(Path.Combine(baseDirectory, directoryName));
					if (fullDirectory.StartsWith(baseDirectory, StringComparison.OrdinalIgnoreCase))
					{
						Directory.CreateDirectory(fullDirectory);
					}
				}

				// Every file entry is appended to the same output stream; WriteTaxFile writes only
				// one entry.
				if (fileName != string.Empty)
				{
					int size = 2048;
					byte[] data = new byte[2048];

					while (true)
					{
						size = zipStream.Read(data, 0, data.Length);
						if (size <= 0)
						{
							break;
						}
						output.Write(data, 0, size);
					}

					output.Flush();
				}
			}

			zipStream.Close();
			fs.Close();

			return header;
		}

		private void WriteTaxFile(MemoryStream data, string strFile, int level, int bufferSize, byte encryption, bool blnHasExtraData)
		{
			// Replaces strFile with the header template, with byte 4 set to the key mode, byte 5
			// set to 1 when extra data exists and byte 6 set to 1 when linked, then zips the whole
			// stream into one named entry at the given level.
			if (File.Exists(strFile))
			{
				File.Delete(strFile);
			}

			FileStream fs = File.Create(strFile);
			byte[] header = new byte[TaxManager.FileHeader.Length];

			for (int i = 0; i < TaxManager.FileHeader.Length; i++)
			{
				header[i] = TaxManager.FileHeader[i];
			}

			header[4] = encryption;

			if (blnHasExtraData)
			{
				header[5] = 1;
			}

			if (mState.Data.IsLinked)
			{
				header[6] = 1;
			}

			fs.Write(header, 0, header.Length);

			ZipOutputStream zipStream = new ZipOutputStream(fs);
			ZipEntry entry = new ZipEntry(TMisc.ZIP_ENTRY_NAME);
			zipStream.PutNextEntry(entry);
			zipStream.SetLevel(level);

			byte[] buffer = new byte[bufferSize];
			// Copies in chunks of bufferSize bytes, 512 at level 6 when called from Save. The
			// first read before the loop handles streams no longer than one buffer without
			// entering the loop.
			data.Position = 0;
			int total = data.Read(buffer, 0, buffer.Length);
			zipStream.Write(buffer, 0, total);

			try
			{
				while (total < data.Length)
				{
					int read = data.Read(buffer, 0, buffer.Length);
					zipStream.Write(buffer, 0, read);
					total += read;
				}

				zipStream.Flush();
			}
			catch (Exception ex)
			{
				// On failure the zip and file streams are finished and closed before the exception
				// is thrown again.
				zipStream.Finish();
				zipStream.Close();
				fs.Close();
				throw ex;
			}

			zipStream.Finish();
			zipStream.Close();
			fs.Close();
		}

		private static void Encrypt(MemoryStream input, MemoryStream output, string strKey)
		{
			// The key's ASCII bytes serve as both the DES key and the IV, so the key must be eight
			// ASCII characters; PadPassword and the fallback each give eight. FlushFinalBlock
			// writes the padded last block.
			input.Position = 0;
			output.Position = 0;

			DESCryptoServiceProvider des = new DESCryptoServiceProvider();
			des.Key = Encoding.ASCII.GetBytes(strKey);
			des.IV = Encoding.ASCII.GetBytes(strKey);

			ICryptoTransform encryptor = des.CreateEncryptor();
			CryptoStream cryptoStream = new CryptoStream(output, encryptor, CryptoStreamMode.Write);

			byte[] data = new byte[input.Length];
			input.Read(data, 0, data.Length);
			cryptoStream.Write(data, 0, data.Length);
			cryptoStream.FlushFinalBlock();
		}

		private static void Decrypt(MemoryStream input, MemoryStream output, string strKey)
		{
			// Decrypts through a StreamReader and writes the text back with a StreamWriter, so the
			// bytes pass through a text decoding instead of being copied raw. A wrong key usually
			// fails while the padding is read and is rethrown as INVALID_PASSWORD.
			DESCryptoServiceProvider des = new DESCryptoServiceProvider();
			des.Key = Encoding.ASCII.GetBytes(strKey);
			des.IV = Encoding.ASCII.GetBytes(strKey);

			ICryptoTransform decryptor = des.CreateDecryptor();
			input.Position = 0;
			CryptoStream cryptoStream = new CryptoStream(input, decryptor, CryptoStreamMode.Read);

			output.Position = 0;
			StreamWriter writer = new StreamWriter(output);

			try
			{
				writer.Write(new StreamReader(cryptoStream).ReadToEnd());
				writer.Flush();
			}
			catch (Exception ex)
			{
				writer.Flush();
				throw new ArgumentException(TMessages.INVALID_PASSWORD, ex);
			}
		}

		private string PadPassword(string strPassword)
		{
			// Forces exactly eight characters: FILLER is appended until the length reaches eight,
			// then the text is cut to eight. A 5-character password gets filler added, and a
			// 12-character one keeps its first 8.
			string strPadded = strPassword;

			while (strPadded.Length < 8)
			{
				strPadded += TMisc.FILLER;
			}

			if (strPadded.Length > 8)
			{
				strPadded = strPadded.Substring(0, 8);
			}

			return strPadded;
		}

		public string Password
		{
			get
			{
				// The password lives in the data's extended properties under PASSWORD_KEY; when
				// that entry is absent it reads as empty, and EncryptTaxData then uses the
				// fallback key.
				if (mState.Data.ExtendedProperties.ContainsKey(TMisc.PASSWORD_KEY))
				{
					return (string)mState.Data.ExtendedProperties[TMisc.PASSWORD_KEY];
				}
				return "";
			}
			set
			{
				if (mState.Data.ExtendedProperties.ContainsKey(TMisc.PASSWORD_KEY))
				{
					mState.Data.ExtendedProperties[TMisc.PASSWORD_KEY] = value;
					return;
				}
				mState.Data.ExtendedProperties.Add(TMisc.PASSWORD_KEY, value);
			}
		}

		public byte EncryptTaxData(MemoryStream output)
		{
			// Serializes the data to XML, encrypts it into output and returns the key-mode byte
			// for header[4]: 2 when a password is stored, 1 for the fallback key. With extra data
			// or a link, the stream starts with a 10-character, space-padded decimal length of the
			// main XML, followed by that XML and then the extra or linked XML; a 1234-byte main
			// XML gives "1234" plus six spaces.
			string strPassword = "";

			if (mState.Data.ExtendedProperties.ContainsKey(TMisc.PASSWORD_KEY))
			{
				strPassword = mState.Data.ExtendedProperties[TMisc.PASSWORD_KEY].ToString();
			}

			// string.Copy makes a separate instance to pin and clear, so the stored password and
			// the fallback text are left as they are.
			string strKey = string.Copy(strPassword.Length != 0 ? strPassword : PASSWORD);
			GCHandle handle = GCHandle.Alloc(strKey, GCHandleType.Pinned);

			try
			{
				MemoryStream data = new MemoryStream();

				if (!mState.Data.IsLinked)
				{
					if (mState.Data.ExtraData != null)
					{
						MemoryStream main = new MemoryStream();
						// The main XML is first written to a scratch stream only to measure its
						// byte length, then written again into data after the prefix.
						mState.Data.WriteXml(main, XmlWriteMode.IgnoreSchema);

						int length = (int)main.Length;
						string strLength = Convert.ToString(length, 10).PadRight(10, ' ');
						byte[] lengthBytes = new ASCIIEncoding().GetBytes(strLength);

						data.Position = 0;
						data.Write(lengthBytes, 0, lengthBytes.Length);
						mState.Data.WriteXml(data, XmlWriteMode.IgnoreSchema);
						mState.Data.ExtraData.WriteXml(data, XmlWriteMode.IgnoreSchema);
						data.Position = 0;
					}
					else
					{
						mState.Data.WriteXml(data, XmlWriteMode.IgnoreSchema);
					}
				}
				else
				{
					// In a linked file the partner's data, found through LINKEDNBR, follows the
					// main XML; extra data is not written in this mode, and only this branch
					// clears IsModified.
					int nbr = GetElementDataAsInt(QQScreen.GLOBALS, TDField.LINKEDNBR);
					TaxEngine linked = TaxManager.Find(nbr);
					TaxDataRep linkedData = linked.Data;

					MemoryStream main = new MemoryStream();
					mState.Data.WriteXml(main, XmlWriteMode.IgnoreSchema);

					long length = main.Length;
					string strLength = Convert.ToString(length, 10).PadRight(10, ' ');
					byte[] lengthBytes = new ASCIIEncoding().GetBytes(strLength);

					data.Position = 0;
					data.Write(lengthBytes, 0, lengthBytes.Length);
					mState.Data.WriteXml(data, XmlWriteMode.IgnoreSchema);
					linkedData.WriteXml(data, XmlWriteMode.IgnoreSchema);
					data.Position = 0;

					mState.Data.IsModified = false;
				}

				output.Position = 0;
				data.Position = 0;
				Encrypt(data, output, strKey);
			}
			finally
			{
				RtlZeroMemory(handle.AddrOfPinnedObject(), strKey.Length * 2);
				handle.Free();
			}

			return (byte)(strPassword.Length != 0 ? 2 : 1);
		}

		private TaxEngineState ReadTaxData(MemoryStream input, string strPassword, bool blnHasExtraData, bool blnLinked)
		{
			// Reads into the current mState.
			return ReadTaxData(input, strPassword, mState, blnHasExtraData, blnLinked);
		}

		private TaxEngineState ReadTaxData(MemoryStream input, string strPassword, TaxEngineState state, bool blnHasExtraData, bool blnLinked)
		{
			// Decrypts input and fills state.Data. Without either flag the whole plaintext is one
			// XML document. Otherwise the first 10 bytes give the main length, and the rest
			// becomes either the extra-data stream, read later by SetTaxData, or a new state for
			// the linked engine, which is returned. The result is null unless the file is linked
			// without extra data.
			string strKey = string.Copy(strPassword.Length != 0 ? strPassword : PASSWORD);
			TaxEngineState linkedState = null;
			GCHandle handle = GCHandle.Alloc(strKey, GCHandleType.Pinned);

			try
			{
				MemoryStream data = new MemoryStream();
				Decrypt(input, data, strKey);
				data.Position = 0;

				if (!blnLinked && !blnHasExtraData)
				{
					state.Data.ReadXml(data, XmlReadMode.IgnoreSchema);
				}
				else
				{
					byte[] lengthBytes = new byte[10];
					data.Read(lengthBytes, 0, lengthBytes.Length);
					// A prefix that is not numeric makes Convert.ToInt32 throw FormatException.
					int length = Convert.ToInt32(new ASCIIEncoding().GetString(lengthBytes).Trim(), 10);

					// Rejects a prefix larger than the whole plaintext. The second part's size is
					// total minus length minus 10, so 5000 bytes with a prefix of 3000 leaves
					// 1990.
					if (length > data.Length)
					{
						throw new ApplicationException(TMessages.CORRUPT_FILE);
					}

					byte[] buffer = new byte[length];
					data.Read(buffer, 0, length);
					MemoryStream main = new MemoryStream(buffer, 0, length);
					main.Position = 0;
					state.Data.ReadXml(main, XmlReadMode.IgnoreSchema);

					int restLength = (int)(data.Length - length - lengthBytes.Length);
					buffer = new byte[restLength];
					data.Read(buffer, 0, restLength);
					MemoryStream rest = new MemoryStream(buffer, 0, restLength);
					rest.Position = 0;

					if (blnHasExtraData)
					{
						state.Data.ExtraDataStream = rest;
					}
					else
					{
						linkedState = new TaxEngineState();
						linkedState.Data.ReadXml(rest, XmlReadMode.IgnoreSchema);
					}
				}
			}
			finally
			{
				RtlZeroMemory(handle.AddrOfPinnedObject(), PASSWORD.Length * 2);
				handle.Free();
			}

			return linkedState;
		}

		public DataSet DecryptDataSet(MemoryStream input, string strPassword, DataSet data, bool blnHasExtraData, bool blnLinked)
		{
			// Uses the same layout as ReadTaxData but fills caller-supplied DataSets with inferred
			// schema. When extra data is present, the bytes after the main XML are not read; only
			// a linked file without extra data returns a second set.
			string strKey = strPassword.Length != 0 ? strPassword : PASSWORD;
			DataSet linkedData = null;
			GCHandle handle = GCHandle.Alloc(strKey, GCHandleType.Pinned);

			try
			{
				MemoryStream decrypted = new MemoryStream();
				Decrypt(input, decrypted, strKey);
				decrypted.Position = 0;

				if (!blnLinked && !blnHasExtraData)
				{
					data.ReadXml(decrypted, XmlReadMode.InferSchema);
				}
				else
				{
					byte[] lengthBytes = new byte[10];
					decrypted.Read(lengthBytes, 0, lengthBytes.Length);
					int length = Convert.ToInt32(new ASCIIEncoding().GetString(lengthBytes).Trim(), 10);

					if (length > decrypted.Length)
					{
						throw new ApplicationException(TMessages.CORRUPT_FILE);
					}

					byte[] buffer = new byte[length];
					decrypted.Read(buffer, 0, length);
					MemoryStream main = new MemoryStream(buffer, 0, length);
					main.Position = 0;
					data.ReadXml(main, XmlReadMode.InferSchema);

					if (blnLinked && !blnHasExtraData)
					{
						linkedData = new DataSet();

						int linkedLength = (int)(decrypted.Length - length - lengthBytes.Length);
						buffer = new byte[linkedLength];
						decrypted.Read(buffer, 0, linkedLength);
						MemoryStream linked = new MemoryStream(buffer, 0, linkedLength);
						linked.Position = 0;
						linkedData.ReadXml(linked, XmlReadMode.InferSchema);
					}
				}
			}
			finally
			{
				RtlZeroMemory(handle.AddrOfPinnedObject(), PASSWORD.Length * 2);
				handle.Free();
			}

			return linkedData;
		}

		public void Import(string strFile, string strPassword)
		{
			// Reads the file into plain DataSets without checking the header and passes them to
			// TaxDataImporter; nothing happens when no table was read. A linked second set goes
			// into a new engine from TaxManager.CreateTaxEngine, and both that engine and
			// TaxManager.Current are flagged linked.
			DataSet data = new DataSet();
			DataSet linkedData = ReadDataSet(strFile, strPassword, data);

			if (data == null || data.Tables == null || data.Tables.Count == 0)
			{
				return;
			}

			TaxDataImporter importer = new TaxDataImporter(this);
			importer.Import(data);

			if (linkedData != null)
			{
				TaxEngine linked = TaxManager.CreateTaxEngine(false);
				importer = new TaxDataImporter(linked);
				importer.Import(linkedData);
				linked.IsLinked = true;
				TaxManager.Current.IsLinked = true;
			}
		}

		public void Save(string strFile)
		{
			MemoryStream data = new MemoryStream();
			// EncryptTaxData runs while the arguments are evaluated, before WriteTaxFile opens the
			// file. The file path is then recorded as this state's license entry, and the modified
			// flag is cleared.
			WriteTaxFile(data, strFile, 6, 512, EncryptTaxData(data), mState.Data.ExtraData != null);
			ApplyLicenseString(strFile);
			mState.Data.IsModified = false;
		}

		internal void EnsureDataManager()
		{
			// Creates and loads a DataManager for tyNbr only when none exists; IsTaxDataEmpty
			// relies on this.
			if (mState.DataManager == null)
			{
				mState.DataManager = new DataManager(this);
				mState.DataManager.TaxYear = tyNbr;
				mState.DataManager.Load(this);
			}
		}

		public void RefreshDataManager()
		{
			// Replaces an existing manager with a newly loaded one but keeps its connection, which
			// is opened and moved to tyNbr first and synchronized afterwards. Without a manager
			// nothing happens.
			if (mState.DataManager != null)
			{
				if (mState.DataManager.Connection != null)
				{
					mState.DataManager.Connection.Open();
					mState.DataManager.Connection.SelectTaxYear(tyNbr);
				}

				DataManager manager = new DataManager(this);
				manager.TaxYear = tyNbr;
				manager.Load(this);
				manager.Connection = mState.DataManager.Connection;
				mState.DataManager = manager;

				if (mState.DataManager.Connection != null)
				{
					mState.DataManager.Synchronize();
				}
			}
		}

		public void Connect(TaxConnection connection)
		{
			// Makes sure a loaded manager exists. A null connection keeps the current one, and a
			// different one closes and replaces it. Whatever connection results is opened and
			// synchronized, and SYNC_FAILED is thrown when Synchronize returns false.
			if (mState.DataManager == null)
			{
				mState.DataManager = new DataManager(this);
				mState.DataManager.TaxYear = tyNbr;
				mState.DataManager.Load(this);
			}

			if (mState.DataManager.Connection == null)
			{
				mState.DataManager.Connection = connection;
			}
			else if (connection != null)
			{
				if ((object)mState.DataManager.Connection != (object)connection)
				{
					mState.DataManager.Connection.Close();
					mState.DataManager.Connection = connection;
				}
			}

			if (mState.DataManager.Connection != null)
			{
				mState.DataManager.Connection.Open();

				if (!mState.DataManager.Synchronize())
				{
					throw new Exception(TMessages.SYNC_FAILED);
				}
			}
		}

		public void SynchronizeTo(TaxConnection connection)
		{
			// Synchronizes through a temporary manager to another connection without touching
			// mState.DataManager; every exception is swallowed, so the caller gets no sign of
			// failure.
			try
			{
				DataManager manager = new DataManager(this);
				manager.TaxYear = tyNbr;
				manager.Load(this);
				manager.Connection = connection;
				manager.Synchronize();
			}
			catch (Exception)
			{
			}
		}

		public void Disconnect()
		{
			// Closes the connection and drops the manager; later access creates a new, unconnected
			// one through EnsureDataManager or TaxYearNbr.
			if (mState != null && mState.DataManager != null)
			{
				if (mState.DataManager.Connection != null)
				{
					mState.DataManager.Connection.Close();
				}

				mState.DataManager = null;
			}
		}

		public void Reconnect(TaxConnection connection)
		{
			// Unlike Connect, it always discards the old manager first, so Connect builds a fresh
			// one for the new connection.
			if (mState.DataManager != null)
			{
				if (mState.DataManager.Connection != null)
				{
					mState.DataManager.Connection.Close();
				}

				mState.DataManager = null;
			}

			Connect(connection);
		}

		public void Synchronize()
		{
			// Needs a manager with a connection and throws NO_CONNECTION otherwise; the connection
			// is opened before each synchronization.
			if (mState.DataManager == null || mState.DataManager.Connection == null)
			{
				throw new Exception(TMessages.NO_CONNECTION);
			}

			mState.DataManager.Connection.Open();

			if (!mState.DataManager.Synchronize())
			{
				throw new Exception(TMessages.SYNC_FAILED);
			}
		}

		public void Load(string strFile)
		{
			// Loads with no password, so only files saved with the fallback key can be read.
			Load(strFile, "");
		}

		public DataSet ReadDataSet(string strFile, string strPassword, DataSet data)
		{
			// Skips the header check and chooses on header[4]: 1 uses the fallback key, 2 the
			// padded password, and any other value throws UNKNOWN_FORMAT. The caller's DataSet is
			// filled in place; the return is the linked set or null.
			DataSet linkedData = null;
			MemoryStream stream = new MemoryStream();

			byte[] header = ReadTaxFile(strFile, stream, true);
			byte encryption = header[4];
			bool blnHasExtraData = header[5] == 1;
			bool blnLinked = header[6] == 1;

			if (encryption == 1)
			{
				linkedData = DecryptDataSet(stream, "", data, blnHasExtraData, blnLinked);
			}
			else if (encryption == 2)
			{
				linkedData = DecryptDataSet(stream, PadPassword(strPassword), data, blnHasExtraData, blnLinked);
			}
			else
			{
				throw new ApplicationException(TMessages.UNKNOWN_FORMAT);
			}

			stream.Close();
			return linkedData;
		}

		public void Load(string strFile, string strPassword)
		{
			// Swaps in an empty state and reads the file with the header check enforced; on any
			// failure the previous state and the loading flag are put back before the exception is
			// rethrown. mLoading stays true throughout, so table edits raise no events.
			TaxEngineState linkedState = null;
			mLoading = true;

			TaxEngineState oldState = mState;
			mState = new TaxEngineState();
			TaxManager.BeginLoad(this, strFile);

			try
			{
				MemoryStream data = new MemoryStream();
				byte[] header = ReadTaxFile(strFile, data, false);
				byte encryption = header[4];
				bool blnHasExtraData = header[5] == 1;
				bool blnLinked = header[6] == 1;

				if (encryption == 1)
				{
					linkedState = ReadTaxData(data, "", blnHasExtraData, blnLinked);
				}
				else if (encryption == 2)
				{
					linkedState = ReadTaxData(data, PadPassword(strPassword), blnHasExtraData, blnLinked);
				}
				else
				{
					throw new ApplicationException(TMessages.UNKNOWN_FORMAT);
				}
			}
			catch (Exception ex)
			{
				mState = oldState;
				mLoading = false;
				throw ex;
			}

			// An existing key is set through PadPassword even for an empty password, giving eight
			// filler characters, while a newly added key stores an empty string when there is no
			// password.
			if (mState.Data.ExtendedProperties.ContainsKey(TMisc.PASSWORD_KEY))
			{
				mState.Data.ExtendedProperties[TMisc.PASSWORD_KEY] = PadPassword(strPassword);
			}
			else
			{
				mState.Data.ExtendedProperties.Add(TMisc.PASSWORD_KEY, strPassword.Length == 0 ? "" : PadPassword(strPassword));
			}

			if (linkedState != null)
			{
				linkedState.Data.IsLinked = true;
				mState.Data.IsLinked = true;
			}

			// Rows without a data index get their position, as in the private constructor, before
			// the tables are prepared.
			DataTable table = GetElementData(TDTable.PRIMARY_LIST);
			foreach (DataRow dr in table.Rows)
			{
				if (dr.IsNull(TMisc.KeyDataIndex))
				{
					dr[TMisc.KeyDataIndex] = table.Rows.IndexOf(dr);
				}
			}

			table = GetElementData(TDTable.SECONDARY_LIST);
			foreach (DataRow dr in table.Rows)
			{
				if (dr.IsNull(TMisc.KeyDataIndex))
				{
					dr[TMisc.KeyDataIndex] = table.Rows.IndexOf(dr);
				}
			}

			PrepareTables(mState.Data.GetDataTables());
			PrepareTables(mState.Data.GetExtraDataTables());

			if (linkedState != null)
			{
				// The constructor registers the linked engine with TaxManager, so the local
				// variable does not need to be kept.
				TaxEngine linked = new TaxEngine(linkedState, true);

				if (mState.DataManager != null)
				{
					linkedState.DataManager = new DataManager(linked);
					linkedState.DataManager.Connection = mState.DataManager.Connection;
				}
			}

			// TaxManager.Refresh runs while mLoading is still true; the flag drops only
			// afterwards.
			TaxManager.Refresh(this);
			mLoading = false;
			ApplyLicenseString(strFile);
		}

		private void PrepareTables(DataTableCollection tables)
		{
			// An empty table gets one default row stamped with the GLOBALS tax year, while a
			// filled table has its null Double and Int32 cells set to zero; TableCreation is
			// raised for every table. A null collection, such as missing extra tables, is skipped.
			if (tables == null)
			{
				return;
			}

			foreach (DataTable table in tables)
			{
				if (table.Rows.Count == 0)
				{
					DataRow dr = table.NewRow();
					// Reads the GLOBALS row for each empty table, so GLOBALS must already hold a
					// row when one is reached.
					int typeNbr = Convert.ToInt32(GetElementData(QQScreen.GLOBALS).Rows[mRow][TMisc.KeyTaxYear]);

					foreach (DataColumn dcol in table.Columns)
					{
						if (dcol.DataType.ToString().Equals(TSystem.DOUBLE))
						{
							dr[dcol.ColumnName] = 0.0;
						}
						if (dcol.DataType.ToString().Equals(TSystem.INT32))
						{
							dr[dcol.ColumnName] = 0;
						}
					}

					dr[TMisc.KeyTaxYear] = typeNbr;
					table.Rows.Add(dr);
					table.AcceptChanges();
				}
				else
				{
					foreach (DataRow dr in table.Rows)
					{
						foreach (DataColumn dcol in table.Columns)
						{
							if (dr.IsNull(dcol.Ordinal))
							{
								if (dcol.DataType.ToString().Equals(TSystem.DOUBLE))
								{
									dr[dcol.ColumnName] = 0.0;
								}
								else if (dcol.DataType.ToString().Equals(TSystem.INT32))
								{
									dr[dcol.ColumnName] = 0;
								}
							}
						}
					}
				}

				OnTableCreation(table.TableName);
			}

			foreach (DataTable table in tables)
			{
				if (mState.Data.IsOccurrenceTable(table.TableName))
				{
					// Each handler is removed before it is added, so repeated calls on the same
					// tables, as in the file-loading constructor, leave one subscription per
					// table.
					table.ColumnChanged -= new DataColumnChangeEventHandler(OnOccurrenceColumnChanged);
					table.ColumnChanged += new DataColumnChangeEventHandler(OnOccurrenceColumnChanged);
				}
				else
				{
					table.ColumnChanged -= new DataColumnChangeEventHandler(OnColumnChanged);
					table.ColumnChanged += new DataColumnChangeEventHandler(OnColumnChanged);
				}
			}
		}

		private void UpdatelTaxYearNbr(int nbr)
		{
			// Stamps nbr into every row of the main and extra tables with mIsUpdating raised, so
			// the handlers stay quiet unless mForceEvents is set, then restores the earlier flag.
			bool ch = mIsUpdating;
			mIsUpdating = true;

			foreach (DataTable table in DataTables)
			{
				foreach (DataRow dr in table.Rows)
				{
					dr[TMisc.KeyTaxYear] = nbr;
				}
			}

			if (ExtraDataTables != null)
			{
				foreach (DataTable table in ExtraDataTables)
				{
					foreach (DataRow dr in table.Rows)
					{
						dr[TMisc.KeyTaxYear] = nbr;
					}
				}
			}

			mIsUpdating = ch;
		}

		public void Release()
		{
			// Unregisters this engine and, when linked, its partner's number, then disposes the
			// data and nulls the state. The partner is only removed from TaxManager, not released,
			// and afterwards most members here throw because they use mState.
			if (mScreenMap != null)
			{
				mScreenMap.Clear();
				mScreenMap = null;
			}

			if (mState != null)
			{
				if (mState.Data.IsLinked)
				{
					int nbr = GetElementDataAsInt(QQScreen.GLOBALS, TDField.LINKEDNBR);
					TaxManager.Remove(nbr);
				}

				TaxManager.Remove(stApply);
				tyNbr = -1;
				stApply = -1;

				mState.Data.ExtraData = null;
				mState.Data.Dispose();
				mState.Data = null;
				mState = null;
			}
		}

		public int CurrentTaxEngineId()
		{
			return TaxManager.GetCurrentId();
		}

		public int Activate(int nbr)
		{
			return TaxManager.Activate(nbr);
		}

		public void ActivateLinked()
		{
			// Does nothing for an unlinked engine; otherwise it activates the partner number
			// stored in GLOBALS.
			if (!mState.Data.IsLinked)
			{
				return;
			}

			int nbr = GetElementDataAsInt(QQScreen.GLOBALS, TDField.LINKEDNBR);
			TaxManager.Activate(nbr);
		}

		public bool IsTaxEngineLoaded(int nbr)
		{
			return TaxManager.Exists(nbr);
		}

		public bool Loading
		{
			get
			{
				return mLoading;
			}
			set
			{
				mLoading = value;
			}
		}

		internal TaxDataRep Data
		{
			get
			{
				return mState.Data;
			}
		}

		public DataTableCollection DataTables
		{
			get
			{
				return mState.Data.GetDataTables();
			}
		}

		public DataTableCollection ExtraDataTables
		{
			get
			{
				return mState.Data.GetExtraDataTables();
			}
		}

		public DataTable GetElementData(string screen)
		{
			// Returns whatever table the data object gives for the screen name; callers such as
			// UpdateFieldData check it for null.
			return mState.GetTable(screen);
		}

		private void OnColumnChanged(object sender, DataColumnChangeEventArgs e)
		{
			// While updating or loading, nothing is raised unless mForceEvents is set, and even
			// then only ElementDataChanging. Otherwise both events fire with occurrence -1, and
			// the data is marked modified between them. Both are raised after the cell has already
			// changed, since this handles ColumnChanged.
			if (mIsUpdating || mLoading)
			{
				if (!mForceEvents)
				{
					return;
				}
			}

			ElementDataChangedEventArgs args = new ElementDataChangedEventArgs(e.Row.Table.TableName, e.Column.ColumnName, -1, e.Row[e.Column.ColumnName]);
			OnElementDataChanging(args);

			if (mIsUpdating || mLoading)
			{
				return;
			}

			mState.Data.IsModified = true;
			OnElementDataChanged(args);
		}

		private void OnOccurrenceColumnChanged(object sender, DataColumnChangeEventArgs e)
		{
			if (mIsUpdating || mLoading)
			{
				if (!mForceEvents)
				{
					return;
				}
			}

			// The occurrence comes from KeyRowNumber; a row that lacks it or its tax year raises
			// nothing.
			if (e.Row.IsNull(TMisc.KeyRowNumber) || e.Row.IsNull(TMisc.KeyTaxYear))
			{
				return;
			}

			ElementDataChangedEventArgs args = new ElementDataChangedEventArgs(e.Row.Table.TableName, e.Column.ColumnName, Convert.ToInt32(e.Row[TMisc.KeyRowNumber]), e.Row[e.Column.ColumnName]);
			OnElementDataChanging(args);

			if (mIsUpdating || mLoading)
			{
				return;
			}

			mState.Data.IsModified = true;
			OnElementDataChanged(args);
		}

		private void OnRowDeleted(object sender, DataRowChangeEventArgs e)
		{
		}

		public bool IsUpdating
		{
			get
			{
				return mIsUpdating;
			}
			set
			{
				// Only clearing the flag through this property calls TaxManager.UpdateCompleted;
				// direct writes to mIsUpdating elsewhere do not.
				mIsUpdating = value;

				if (!mIsUpdating)
				{
					TaxManager.UpdateCompleted(this);
				}
			}
		}

		public void SuspendUpdates()
		{
			// Unlike BeginUpdate, it sets both flags whatever their state and does not reach the
			// linked engine; ResumeUpdates clears them through the property, which calls
			// UpdateCompleted.
			mForceEvents = true;
			IsUpdating = true;
		}

		public void ResumeUpdates()
		{
			mForceEvents = false;
			IsUpdating = false;
		}

		public void BeginUpdate()
		{
			// Returns at once if already updating; otherwise it raises both flags and then calls
			// the partner, whose own guard stops the call from coming back to this engine.
			if (mIsUpdating)
			{
				return;
			}

			mForceEvents = true;
			mIsUpdating = true;

			if (IsLinked)
			{
				if (LinkedTaxEngineId != -1)
				{
					TaxEngine engine = TaxManager.Get(LinkedTaxEngineId);
					engine.BeginUpdate();
				}
			}
		}

		public void EndUpdate()
		{
			if (!mIsUpdating)
			{
				return;
			}

			// TaxManager is refreshed before the flags drop; the flags are written directly, so
			// UpdateCompleted is not called, and the partner is ended the same way.
			TaxManager.Refresh(this);
			mForceEvents = false;
			mIsUpdating = false;

			if (IsLinked)
			{
				if (LinkedTaxEngineId != -1)
				{
					TaxEngine engine = TaxManager.Get(LinkedTaxEngineId);
					engine.EndUpdate();
				}
			}
		}

		public void OnTableDropped(string tableName)
		{
			if (TableDropped != null)
			{
				TableDropped(this, tableName);
			}
		}

		public void ApplyDataManagerChanges()
		{
			// Announces each table the manager dropped, then refreshes every screen handler with
			// mIsUpdating raised and sets it back to false afterwards.
			if (mState.DataManager != null)
			{
				foreach (string tableName in mState.DataManager.DroppedTables)
				{
					OnTableDropped(tableName);
				}

				if (mState.DataManager.Handlers != null)
				{
					mIsUpdating = true;

					foreach (ScreenHandler handler in mState.DataManager.Handlers)
					{
						handler.Refresh();
					}

					mIsUpdating = false;
				}
			}
		}

		public bool IsTrustedIssuer(string strOrganization, string strIssuer)
		{
			for (int i = 0; i < _trustedIssuers.GetLength(0); i++)
			{
				if (_trustedIssuers[i, 0].Equals(strOrganization))
				{
					if (_trustedIssuers[i, 1].Equals(strIssuer))
					{
						return true;
					}
				}
			}

			return false;
		}

		/// <summary>
		/// Updates the field of the selected screen with given element name and value.
		/// </summary>
		/// <param name="screen">The name of the screen.</param>
		/// <param name="element">Element name to be updated.</param>
		/// <param name="value">Value to be updated.</param>
		public void UpdateFieldData(string screen, string element, object value)
		{
			// Occurrence 0 takes the single-row path, writing row mRow.
			UpdateFieldData(mState, screen, element, 0, value);
		}

		/// <summary>
		/// Updates the field of the selected screen and element at the given occurrence number
		/// with the given value.
		/// </summary>
		/// <param name="screen">The name of the screen.</param>
		/// <param name="element">Element name to be updated.</param>
		/// <param name="occurrence">Occurrence number to be updated.</param>
		/// <param name="value">Value to be updated.</param>
		public void UpdateFieldData(string screen, string element, int occurrence, object value)
		{
			UpdateFieldData(mState, screen, element, occurrence, value);
		}

		/// <summary>
		/// Updates the field of the selected screen and element at the given occurrence number
		/// of the given tax engine with the given value.
		/// </summary>
		public void UpdateFieldData(int st, string screen, string element, int occurrence, object value)
		{
			TaxEngine e = TaxManager.Get(st);
			
			e.UpdateFieldData(screen, element, occurrence, value); 
		}

		/// <summary>
		/// Updates the field of the selected screen and element at the first occurrence number
		/// of the given tax engine with the given value.
		/// </summary>
		public void UpdateFieldData(int st, string screen, string element, object value)
		{
			TaxEngine e = TaxManager.Get(st); 
			e.UpdateFieldData(screen, element,0, value);
		}

		private void UpdateFieldData(TaxEngineState state, string screen, string element,int occurrence, object value)
		{
			// Converts the value to the column's type and writes it only when it differs from the
			// current value. An empty value becomes a typed zero in numeric columns; string
			// columns get trimmed text; text for a numeric column has TAX.DOLLAR removed and is
			// parsed, so "12.50" gives 12.5 in a Double column and "abc" gives 0.0. A missing
			// table or column returns without writing.
			object old;
		
			object objValue = value;

			if (state == null)
			{
				return;
			}

			try
			{	
				DataTable table = state.GetTable(screen);

				if (table == null) 
				{
					return;
				}

				string type = "";

				// Make sure the data type matches the column type
				try 
				{
					// A missing column makes Columns[element] null, and the DataType access
					// throws; a null value throws on ToString. Both are caught below and return.
					type = table.Columns[element].DataType.ToString();
					// Assign "zero" value to value types that are empty strings
					if ((objValue.ToString().Length == 0))
					{
						switch (type) 
						{
							case TSystem.DOUBLE:
								objValue = 0.0;
								break;

							case TSystem.INT32:
								objValue = 0;
								break;

							case TSystem.INT16:
								objValue = (short)0;
								break;
						}
					}
				}
				catch (Exception)
				{
					return;
				}

				// Strings are handled differently than other objects
				if (type.Equals(TSystem.STRING)) 
				{
					objValue = objValue.ToString().Trim();
				}
				else if (objValue.GetType().ToString().Equals(TSystem.STRING)) 
				{
					string val = objValue.ToString().Replace(TAX.DOLLAR, ""); 

					switch (type) 
					{
						case TSystem.DOUBLE:
							double d = 0.0;
							if (double.TryParse(val, out d))
							{
								objValue = d;
							}
							else
							{
								objValue = 0.0;
							}
							break;

						case TSystem.INT32:
							int i = 0;
							if (int.TryParse(val, out i))
							{
								objValue = i;
							}
							else
							{
								objValue = 0;
							}
							break;

						case TSystem.INT16:
							short s = 0;
							if (short.TryParse(val, out s))
							{
								objValue = s;
							}
							else
							{
								objValue = (short)0;
							}
							break;
					}						
				}

				if (state.Data.IsOccurrenceTable(screen))
				{
					old = GetFieldData(state, screen, element,occurrence);
				}
				else 
				{
					old = GetFieldData(state, screen, element);
				}

				// Equals on boxed values depends on their types, so Int32 1 and Double 1.0 count
				// as different; a missing occurrence reads as "", so any value there differs.
				if (old.Equals(objValue))
				{
					return;
				}

				mState.Data.IsModified = true;

				// A call made again from a change event stops here after marking modified; the
				// finally of the outer call resets the guard.
				if (loopPrevention) return;

				loopPrevention = true;

				if (table != null) 
				{
					if (table.Columns[element] != null) 
					{
						// Changing KeyTaxYear in GLOBALS writes the new year into row mRow of
						// every main and extra table with events held back, instead of one cell;
						// every table needs that row, and tyNbr is not changed here.
						if (element.Equals(TMisc.KeyTaxYear) && screen.Equals(QQScreen.GLOBALS)) 
						{
							// Updating the tax year for all tables
							bool loop = mIsUpdating;
							mIsUpdating = true;

							foreach (DataTable dt in state.Data.GetDataTables()) 
							{
								dt.Rows[mRow][TMisc.KeyTaxYear] = objValue;
							}

							DataTableCollection extraTables = state.Data.GetExtraDataTables();
							if (extraTables != null)
							{
								foreach (DataTable dt in extraTables)
								{
									dt.Rows[mRow][TMisc.KeyTaxYear] = objValue;
								}
							}

							mIsUpdating = loop;
						}
						else if (occurrence > 0)
						{
							bool found = false;

							if (occurrence < table.Rows.Count)
							{
								if (occurrence == (int)table.Rows[occurrence][TMisc.KeyDataIndex])
								{
									found = true;
									table.Rows[occurrence][element] = objValue;
								}
							}

							if (!found)
							{
								foreach (DataRow dr in table.Rows)
								{
									if (occurrence == (int)dr[TMisc.KeyDataIndex])
									{
										found = true;
										dr[element] = objValue;
									}
								}
							}

							if (!found)
							{
								try
								{
									bool loop = mIsUpdating;
									mIsUpdating = true;

									DataRow newRow = null;

									// When no row matches, zeroed rows are added with indexes from
									// the row count up to occurrence, so occurrence 5 on a 3-row
									// table adds indexes 3, 4 and 5. The value goes only into the
									// last row, after mIsUpdating is restored, so that write can
									// raise events.
									for (int index = table.Rows.Count; index <= occurrence; index++)
									{
										newRow = table.NewRow();

										foreach (DataColumn dcol in table.Columns) 
										{
											if (dcol.DataType.ToString().Equals(TSystem.DOUBLE))
											{
												newRow[dcol.ColumnName] = 0.0;
											} 
											if (dcol.DataType.ToString().Equals(TSystem.INT32))
											{
												newRow[dcol.ColumnName] = 0;
											}
										}

										// Copies the tax year from the first row, so the table
										// must already hold one.
										newRow[TMisc.KeyTaxYear] = table.Rows[0][TMisc.KeyTaxYear];
										newRow[TMisc.KeyDataIndex] = index;
										table.Rows.Add(newRow);
									}

									mIsUpdating = loop;

									if (newRow != null)
									{
										newRow[element] = objValue;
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
							// row we are changing
							table.Rows[mRow][element] = objValue;
						}

						// Commits the edit, so the table keeps no pending row states.
						table.AcceptChanges();
					}
				}

				loopPrevention = false;
			}
			finally 
			{
				loopPrevention = false;
			}
		}

		public void SynchronizeSharedTable(string screen)
		{
			// Only linked engines pass on changes, and only for the SHARED screen; mSyncing blocks
			// change events raised during the sync from starting another one. On an exception
			// EndSync is skipped and the error is swallowed.
			if (mSyncing)
			{
				return;
			}

			if (!IsLinked)
			{
				return;
			}

			if (!screen.Equals(QQScreen.SHARED))
			{
				return;
			}

			try
			{
				mSyncing = true;
				TaxManager.BeginSync(this);
				TaxManager.SyncTable(screen);
				TaxManager.EndSync(this);
			}
			catch (Exception)
			{
				mSyncing = false;
			}

			mSyncing = false;
		}

		public bool IsCompatibleWith(TaxEngine engine)
		{
			// With exactly one COMPARISON row on each side, the key fields at occurrence 0 must
			// match. Otherwise compatibility means equal counts only, so 2 and 2 pass without
			// their contents being compared.
			int otherCount = engine.GetOccurrenceCount(QQScreen.COMPARISON);
			int count = GetOccurrenceCount(QQScreen.COMPARISON);

			if (otherCount == 1 && count == 1)
			{
				string strOther = engine.GetElementDataAsString(QQScreen.COMPARISON, TDField.COMPARISON_KEY, 0);
				string strThis = GetElementDataAsString(QQScreen.COMPARISON, TDField.COMPARISON_KEY, 0);
				return strOther.Equals(strThis);
			}

			return otherCount == count;
		}

		public int GetOccurrenceCount(string screen)
		{
			// Counts rows whose KeyTaxYear equals the GLOBALS year, so rows stamped with another
			// year are left out; both values must be boxed Int32 for the casts. A missing table
			// counts 0.
			int count = 0;
			DataTable table = GetElementData(screen);

			if (table == null)
			{
				return count;
			}

			int typeNbr = (int)TaxDataUtility.GetGlobals(mState.Data).Rows[mRow][TMisc.KeyTaxYear];

			foreach (DataRow dr in table.Rows)
			{
				if (typeNbr == (int)dr[TMisc.KeyTaxYear])
				{
					count++;
				}
			}

			return count;
		}

		private void AddName(string strName, string screen)
		{
			// Adds a row only when no row has the name yet. The new index is the highest existing
			// index plus one, so indexes 0, 1 and 4 give 5, and an empty table gives 1. The row is
			// added before its fields are set, so the handlers receive those writes.
			bool found = false;
			DataTable table = GetElementData(screen);
			int maxIndex = 0;

			foreach (DataRow dr in table.Rows)
			{
				if (dr[TMisc.KeyName].ToString().Equals(strName))
				{
					found = true;
					break;
				}

				int index = Convert.ToInt32(dr[TMisc.KeyDataIndex]);
				if (index > maxIndex)
				{
					maxIndex = index;
				}
			}

			if (!found)
			{
				DataRow newRow = table.NewRow();
				table.Rows.Add(newRow);
				newRow[TMisc.KeyTaxYear] = tyNbr;
				newRow[TMisc.KeyDataIndex] = maxIndex + 1;
				newRow[TMisc.KeyName] = strName;
				table.AcceptChanges();
			}
		}

		private void RemoveName(string strName, string screen)
		{
			// Removes only the first row with the name; blanking the name first raises a change
			// for that cell before the row goes.
			DataTable table = GetElementData(screen);

			foreach (DataRow dr in table.Rows)
			{
				if (dr[TMisc.KeyName].ToString().Equals(strName))
				{
					dr[TMisc.KeyName] = "";
					table.Rows.Remove(dr);
					table.AcceptChanges();
					break;
				}
			}
		}

		public void AddPrimaryName(string strName)
		{
			AddName(strName, TDTable.PRIMARY_LIST);
		}

		public void AddSecondaryName(string strName)
		{
			AddName(strName, TDTable.SECONDARY_LIST);
		}

		public void AddThirdName(string strName)
		{
			AddName(strName, TDTable.THIRD_LIST);
		}

		public void RemovePrimaryName(string strName)
		{
			RemoveName(strName, TDTable.PRIMARY_LIST);
		}

		public void RemoveSecondaryName(string strName)
		{
			RemoveName(strName, TDTable.SECONDARY_LIST);
		}

		public void RemoveThirdName(string strName)
		{
			RemoveName(strName, TDTable.THIRD_LIST);
		}

		public StringCollection GetNames(string screen)
		{
			// Returns every row's name as text, with DBNull giving an empty string, in table
			// order.
			StringCollection names = new StringCollection();
			DataTable table = GetElementData(screen);

			foreach (DataRow dr in table.Rows)
			{
				names.Add(dr[TMisc.KeyName].ToString());
			}

			return names;
		}

		public StringCollection GetPrimaryNames()
		{
			return GetNames(TDTable.PRIMARY_LIST);
		}

		public StringCollection GetSecondaryNames()
		{
			return GetNames(TDTable.SECONDARY_LIST);
		}

		public StringCollection GetThirdNames()
		{
			return GetNames(TDTable.THIRD_LIST);
		}

		public double GetElementDataAsDouble(string screen, string element)
		{
			try
			{
				return Convert.ToDouble(GetFieldData(screen, element));
			}
			catch (Exception)
			{
				return 0.0;
			}
		}

		public double GetElementDataAsDouble(int st, string screen, string element)
		{
			try
			{
				return Convert.ToDouble(GetFieldData(st, screen, element));
			}
			catch (Exception)
			{
				return 0.0;
			}
		}

		/// <summary>
		/// Reads the single-row field of engine st; any exception, including an id TaxManager.Get
		/// cannot resolve, gives "".
		/// </summary>
		public string GetElementDataAsString(int st, string screen, string element)
		{
			try
			{
				return GetFieldData(st, screen, element).ToString();
			}
			catch (Exception)
			{
				return "";
			}
		}

		public double GetElementDataAsDouble(string screen, string element, int occurrence)
		{
			try
			{
				return Convert.ToDouble(GetFieldData(mState, screen, element, occurrence));
			}
			catch (Exception)
			{
				return 0.0;
			}
		}

		public int GetElementDataAsInt(string screen, string element, int occurrence)
		{
			try
			{
				return Convert.ToInt32(GetFieldData(mState, screen, element, occurrence));
			}
			catch (Exception)
			{
				return 0;
			}
		}

		public int GetElementDataAsInt(string screen, string element)
		{
			try
			{
				return Convert.ToInt32(GetFieldData(mState, screen, element));
			}
			catch (Exception)
			{
				return 0;
			}
		}

		public string GetElementDataAsString(string screen, string element, int occurrence)
		{
			try
			{
				return GetFieldData(mState, screen, element, occurrence).ToString();
			}
			catch (Exception)
			{
				return "";
			}
		}

		/// <summary>
		/// Unlike the other typed getters it has no try/catch and relies on GetFieldData catching
		/// its own errors.
		/// </summary>
		public string GetElementDataAsString(string screen, string element)
		{
			return GetFieldData(mState, screen, element).ToString();
		}

		public object GetFieldData(string screen, string element, int occurrence)
		{
			return GetFieldData(mState, screen, element, occurrence);
		}

		public object GetFieldData(int st, string screen, string element, int occurrence)
		{
			TaxEngine e = TaxManager.Get(st);
			return e.GetFieldData(screen, element, occurrence);
		}

		public object GetFieldData(int st, string screen, string element)
		{
			TaxEngine e = TaxManager.Get(st);
			return e.GetFieldData(screen, element);
		}

		private object GetFieldData(TaxEngineState state, string screen, string element, int occurrence)
		{
			// Occurrence -1 reads the first row. Otherwise the row at that position is used when
			// its KeyDataIndex equals occurrence, or else the first row with that index; after
			// deletions, occurrence 4 may sit at position 2 and is found by the scan. No match, or
			// any error, gives "".
			try
			{
				DataTable table = state.GetTable(screen);

				if (occurrence == -1)
				{
					return table.Rows[0][element];
				}

				if (occurrence < table.Rows.Count)
				{
					if (occurrence == (int)table.Rows[occurrence][TMisc.KeyDataIndex])
					{
						return table.Rows[occurrence][element];
					}
				}

				foreach (DataRow dr in table.Rows)
				{
					if (occurrence == (int)dr[TMisc.KeyDataIndex])
					{
						return dr[element];
					}
				}

				return "";
			}
			catch (Exception)
			{
				return "";
			}
		}

		public DataTable MappingTable
		{
			set
			{
				mMappingTable = value;
			}
		}

		public object GetMappedValue(string screen, string key)
		{
			// Finds key in the mapping table's KEY column and reads that row's single-row screen
			// and element; returns 0.0 when no table is set or no row matches.
			if (mMappingTable == null)
			{
				return 0.0;
			}

			foreach (DataRow dr in mMappingTable.Rows)
			{
				if (dr[TMap.KEY].Equals(key))
				{
					return GetFieldData(dr[TMap.SCREEN].ToString(), dr[TMap.ELEMENT].ToString());
				}
			}

			return 0.0;
		}

		public object GetFieldData(string screen, string element)
		{
			return GetFieldData(mState, screen, element);
		}

		private object GetFieldData(TaxEngineState state, string screen, string element)
		{
			// Reads row mRow. A missing table or column returns FILLER. With showErrors on and no
			// Abort yet, a message box asks first: Retry or Ignore returns "", while Abort stops
			// all later boxes and still returns FILLER.
			try
			{
				DataTable table = state.GetTable(screen);

				if (table == null)
				{
					if (showErrors && !_errorsAborted)
					{
						DialogResult result = MessageBox.Show(TMessages.MISSING_PREFIX + screen + TMessages.MISSING_SUFFIX, TMessages.MISSING_CAPTION, MessageBoxButtons.AbortRetryIgnore, MessageBoxIcon.Question);

						if (result == DialogResult.Abort)
						{
							_errorsAborted = true;
						}
						else
						{
							return "";
						}
					}

					return TMisc.FILLER;
				}

				try
				{
					return table.Rows[mRow][element];
				}
				catch (Exception)
				{
					if (showErrors && !_errorsAborted)
					{
						DialogResult result = MessageBox.Show(TMessages.MISSING_PREFIX + screen + TMessages.MISSING_SEPARATOR + element + TMessages.MISSING_SUFFIX, TMessages.MISSING_CAPTION, MessageBoxButtons.AbortRetryIgnore, MessageBoxIcon.Question);

						if (result == DialogResult.Abort)
						{
							_errorsAborted = true;
						}
						else
						{
							return "";
						}
					}
				}
			}
			catch (Exception)
			{
			}

			return TMisc.FILLER;
		}

		public double SumElementData(string screen, string element)
		{
			// Sums the column over all rows whatever their tax year, skipping nulls and values
			// that fail to convert. A missing table gives 0, and a missing column makes each row's
			// check throw, which also gives 0.
			double total = 0.0;
			DataTable table = GetElementData(screen);

			if (table == null)
			{
				return 0.0;
			}

			for (int i = 0; i < table.Rows.Count; i++)
			{
				try
				{
					if (!table.Rows[i].IsNull(table.Columns[element]))
					{
						total += Convert.ToDouble(table.Rows[i][element]);
					}
				}
				catch (Exception)
				{
				}
			}

			return total;
		}

		public bool IsNumericElement(string screen, string element)
		{
			// Numeric means the column type's name contains any of four type-name parts.
			DataTable table = GetElementData(screen);

			if (table != null)
			{
				if (table.Columns[element] != null)
				{
					string type = table.Columns[element].DataType.ToString();

					if (type.Contains(TSystem.NUMERIC_1) || type.Contains(TSystem.NUMERIC_2) || type.Contains(TSystem.NUMERIC_3) || type.Contains(TSystem.NUMERIC_4))
					{
						return true;
					}
				}
			}

			return false;
		}

		public void Broadcast(object sender, string message)
		{
			TaxManager.Broadcast(sender, message);
		}

		private void OnTableCreation(string tableName)
		{
			if (TableCreation != null)
			{
				TableCreation(this, tableName);
			}
		}

		public void Subscribe(TaxObserver observer, TaxEventType eventType)
		{
			TaxManager.Subscribe(observer, eventType);
		}

		public ScreenHandler GetScreenHandler(string screen, int occurrence)
		{
			// The first call builds the map once: several screen names share one handler, and
			// occurrence handlers are keyed by a name constant plus the number. While building, it
			// writes KeyDataIndex for each occurrence through UpdateFieldData, which adds any
			// missing occurrence rows, with events held back unless mForceEvents is set.
			if (mScreenMap == null)
			{
				mScreenMap = new Hashtable();

				bool ch = mIsUpdating;
				mIsUpdating = true;

				ScreenHandler primary = new PrimaryScreen(this);
				mScreenMap.Add(TScreen.PRIMARY_A, primary);
				mScreenMap.Add(TScreen.PRIMARY_B, primary);
				mScreenMap.Add(TScreen.PRIMARY_C, primary);

				SlipScreen slip = new SlipScreen(this, 0);
				mScreenMap.Add(TScreen.SLIP_A, slip);
				mScreenMap.Add(TScreen.SLIP_B, slip);
				mScreenMap.Add(TScreen.SLIP_C, slip);
				mScreenMap.Add(TScreen.SLIP_D, slip);

				// Slip screens get handlers for occurrences 0 to 5, entry screens 0 to 23, detail
				// screens 0 to 11 and the extra screen 0 to 2.
				for (int i = 1; i < 6; i++)
				{
					UpdateFieldData(TScreen.SLIP_A, TMisc.KeyDataIndex, i, i);
					UpdateFieldData(TScreen.SLIP_B, TMisc.KeyDataIndex, i, i);
					UpdateFieldData(TScreen.SLIP_C, TMisc.KeyDataIndex, i, i);
					UpdateFieldData(TScreen.SLIP_D, TMisc.KeyDataIndex, i, i);

					slip = new SlipScreen(this, i);
					mScreenMap.Add(TScreen.SLIP_A_OCCURRENCE + i, slip);
					mScreenMap.Add(TScreen.SLIP_B_OCCURRENCE + i, slip);
					mScreenMap.Add(TScreen.SLIP_C_OCCURRENCE + i, slip);
					mScreenMap.Add(TScreen.SLIP_D_OCCURRENCE + i, slip);
				}

				EntryScreen entry = new EntryScreen(this, 0);
				mScreenMap.Add(TScreen.ENTRY_A, entry);
				mScreenMap.Add(TScreen.ENTRY_B, entry);
				mScreenMap.Add(TScreen.ENTRY_C, entry);
				mScreenMap.Add(TScreen.ENTRY_D, entry);

				for (int i = 1; i < 24; i++)
				{
					UpdateFieldData(TScreen.ENTRY_A, TMisc.KeyDataIndex, i, i);
					UpdateFieldData(TScreen.ENTRY_B, TMisc.KeyDataIndex, i, i);
					UpdateFieldData(TScreen.ENTRY_C, TMisc.KeyDataIndex, i, i);
					UpdateFieldData(TScreen.ENTRY_D, TMisc.KeyDataIndex, i, i);

					entry = new EntryScreen(this, i);
					mScreenMap.Add(TScreen.ENTRY_A_OCCURRENCE + i, entry);
					mScreenMap.Add(TScreen.ENTRY_B_OCCURRENCE + i, entry);
					mScreenMap.Add(TScreen.ENTRY_C_OCCURRENCE + i, entry);
					mScreenMap.Add(TScreen.ENTRY_D_OCCURRENCE + i, entry);
				}

				SummaryScreen summary = new SummaryScreen(this);
				mScreenMap.Add(TScreen.SUMMARY_A, summary);
				mScreenMap.Add(TScreen.SUMMARY_B, summary);
				mScreenMap.Add(TScreen.SUMMARY_C, summary);
				mScreenMap.Add(TScreen.SUMMARY_D, summary);
				mScreenMap.Add(TScreen.SUMMARY_E, summary);

				DetailScreen detail = new DetailScreen(this, 0);
				mScreenMap.Add(TScreen.DETAIL_A, detail);
				mScreenMap.Add(TScreen.DETAIL_B, detail);

				for (int i = 1; i < 12; i++)
				{
					UpdateFieldData(TScreen.DETAIL_A, TMisc.KeyDataIndex, i, i);
					UpdateFieldData(TScreen.DETAIL_B, TMisc.KeyDataIndex, i, i);

					detail = new DetailScreen(this, i);
					mScreenMap.Add(TScreen.DETAIL_A_OCCURRENCE + i, detail);
					mScreenMap.Add(TScreen.DETAIL_B_OCCURRENCE + i, detail);
				}

				ExtraScreen extra = new ExtraScreen(this, 0);
				mScreenMap.Add(TScreen.EXTRA_A, extra);

				for (int i = 1; i < 3; i++)
				{
					UpdateFieldData(TScreen.EXTRA_A, TMisc.KeyDataIndex, i, i);

					extra = new ExtraScreen(this, i);
					mScreenMap.Add(TScreen.EXTRA_A_OCCURRENCE + i, extra);
				}

				ReportScreen report = new ReportScreen(this);
				mScreenMap.Add(TScreen.REPORT_A, report);
				mScreenMap.Add(TScreen.REPORT_B, report);
				mScreenMap.Add(TScreen.REPORT_C, report);

				OptionsScreen options = new OptionsScreen(this);
				mScreenMap.Add(TScreen.OPTIONS_A, options);

				InfoScreen info = new InfoScreen(this);
				mScreenMap.Add(TScreen.INFO_A, info);

				CreditScreen credit = new CreditScreen(this);
				mScreenMap.Add(TScreen.CREDIT_A, credit);
				mScreenMap.Add(TScreen.CREDIT_B, credit);

				ScheduleScreen schedule = new ScheduleScreen(this);
				mScreenMap.Add(TScreen.SCHEDULE_A, schedule);

				ReviewScreen review = new ReviewScreen(this);
				mScreenMap.Add(TScreen.REVIEW_A, review);

				mIsUpdating = ch;
			}

			ScreenHandler handler = null;

			// A non-zero occurrence first tries screen, separator and number as the key, then
			// falls back to the base screen's handler; an unknown screen gives null.
			if (occurrence != 0)
			{
				handler = mScreenMap[screen + TScreen.OCCURRENCE_SEPARATOR + occurrence] as ScreenHandler;
			}

			if (handler == null)
			{
				handler = mScreenMap[screen] as ScreenHandler;
			}

			return handler;
		}

		public void Subscribe(TaxObserver observer, TaxEventType eventType, string screen)
		{
			// Subscribes to one event type narrowed to a screen, or in the next overload to one
			// element of a screen, through a key built by TaxEventKey.
			string key = TaxEventKey.Create(eventType, screen);
			TaxManager.Subscribe(key, observer);
		}

		public void Subscribe(TaxObserver observer, TaxEventType eventType, string screen, string element)
		{
			string key = TaxEventKey.Create(eventType, screen, element);
			TaxManager.Subscribe(key, observer);
		}

		/// <summary>
		/// Keeps the data object and its optional DataManager together, so Load can swap both at
		/// once and put the old pair back on failure.
		/// </summary>
		private sealed class TaxEngineState
		{
			public EngineData Data;
			public DataManager DataManager;

			public TaxEngineState()
			{
				this.Data = new EngineData();
				DataManager = null;
			}

			public bool IsModified
			{
				get
				{
					return this.Data.IsModified;
				}
			}

			public DataTable GetTable(string screen)
			{
				return this.Data.GetTable(screen);
			}
		}

		/// <summary>
		/// Occurrence is -1 for single-row tables and the KeyRowNumber value for occurrence tables;
		/// Value is the cell's content after the change.
		/// </summary>
		public sealed class ElementDataChangedEventArgs : EventArgs
		{
			public readonly string Screen;
			public readonly string Element;
			public readonly int Occurrence;
			public readonly object Value;

			public ElementDataChangedEventArgs(string screen, string element, int occurrence, object value)
			{
				this.Screen = screen;
				this.Element = element;
				this.Occurrence = occurrence;
				this.Value = value;
			}
		}

		public delegate void ElementDataChangedHandler(object sender, ElementDataChangedEventArgs args);
		public delegate void TableCreationHandler(object sender, string tableName);
		public delegate void TableDroppedHandler(object sender, string tableName);
	}
}
