/*
 * Holds one tax record as a set of DataTables inside a private DataHolder, along with an optional
 * calculation object, and gives typed read and write access to cells by table name, column name
 * and an optional row key. Reads go through the UE overloads, which find a row by position or by
 * its SkatteDataRepTabelID value; the QE, TE, SE and PE wrappers convert the result and fall back
 * to zero or empty text on failure. Writes go through the AE overloads, which coerce strings to
 * the column type, skip unchanged values, grow keyed tables on demand and set the modified flag
 * QG. Tables that pass through SB, AddDefaultRows or NormalizeTables are hooked to OnColumnChanged
 * or OnTableColumnChanged, which raise events O and N unless the isUpdating and ignoreChanges
 * flags hold them back; the SD/TD and VD/WD pairs set those flags. A record can be linked to a
 * partner that BYC finds from the id in SKATTEDATA_HoVedarbejdsgiverRepID, and several members
 * read from, forward to or update that partner.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Data;
using System.IO;
using System.Windows.Forms;
using ZenleRex.TaxEngine;

namespace A
{
	/// <summary>
	/// Unkeyed reads and writes go to the row at rowIndex, which every constructor sets to 0 and no
	/// member changes, so they address the first row of each table.
	/// </summary>
	public sealed class OBB
	{
		/// <summary>
		/// Leaves holder null, so ED and GC report false and ND returns null; J and K start at -1.
		/// CB hands out instances made this way.
		/// </summary>
		private OBB()
		{
			this.rowIndex = 0;
			this.ignoreChanges = this.isUpdating = this.notifyWhileUpdating = false;
			this.J = -1;
			this.K = -1;
		}

		/// <summary>
		/// Builds an empty holder, gives each table in LD one zero-filled row through
		/// AddDefaultRows, stores the flag in PG and attaches a new calculation object without
		/// options. J is -1 and K keeps its default of 0.
		/// </summary>
		public OBB(bool isSecondary)
		{
			this.rowIndex = 0;
			this.ignoreChanges = this.isUpdating = this.notifyWhileUpdating = false;
			this.holder = new OBB.DataHolder();
			this.AddDefaultRows();
			this.holder.Data.PG = isSecondary;
			this.J = -1;
			this.holder.Calculation = new WBB(this);
		}

		/// <summary>
		/// When form.C matches one fixed code, SB first installs a new TaxQCDataRep as IG, with a
		/// zero-filled row tagged with form.G, and the form type is pinned to another fixed code;
		/// otherwise OC maps form.C to a form type. With null options no calculation object is
		/// made, and J and K keep their default of 0.
		/// </summary>
		public OBB(LR options, IR form)
		{
			this.rowIndex = 0;
			this.ignoreChanges = this.isUpdating = this.notifyWhileUpdating = false;
			this.holder = new OBB.DataHolder();
			if (form.C.Equals(JDD.B(50482)))
			{
				this.SB(new ZenleRex.TaxEngine.TaxQCDataRep(), form.G, true);
				this.formTypeOverride = JDD.B(443);
			}
			else
			{
				this.formTypeOverride = this.OC(form.C);
			}
			this.AddDefaultRows();
			if (options != null)
			{
				// W is called on the options before they go into the new WBB. J is read from the
				// first SkatteData row only after that WBB is built; normalization then fills gaps
				// in both table collections, and CB receives J.
				options.W();
				this.holder.Calculation = new WBB(this, options, form.G);
				this.J = Convert.ToInt32(this.ND("SkatteData").Rows[this.rowIndex]["SkatteDataRepID"]);
				this.NormalizeTables(this.holder.Data.RG());
				this.NormalizeTables(this.holder.Data.SG());
				this.holder.Calculation.CB = this.J;
			}
		}

		/// <summary>
		/// Wraps an existing DataHolder: J comes from the first SkatteData row, and K is whatever
		/// BYC.UB returns for this instance. Rows of ForskerordningDage and LonudbetalingDage that
		/// lack a SkatteDataRepTabelID get their position as their key, so a keyless row at
		/// position 2 gets 2. Both collections are then normalized, and a fresh calculation object
		/// receives J through CB before GB is called with this instance.
		/// </summary>
		private OBB(OBB.DataHolder dataHolder, bool isSecondary)
		{
			this.rowIndex = 0;
			this.ignoreChanges = this.isUpdating = this.notifyWhileUpdating = false;
			this.holder = dataHolder;
			this.holder.Data.PG = isSecondary;
			this.J = Convert.ToInt32(this.ND("SkatteData").Rows[this.rowIndex]["SkatteDataRepID"]);
			this.K = BYC.UB(this);
			DataTable dataTable = this.ND("ForskerordningDage");
			foreach (object o in dataTable.Rows)
			{
				DataRow dataRow = (DataRow)o;
				if (dataRow.IsNull("SkatteDataRepTabelID"))
				{
					dataRow["SkatteDataRepTabelID"] = dataTable.Rows.IndexOf(dataRow);
				}
			}
			dataTable = this.ND("LonudbetalingDage");
			foreach (object o2 in dataTable.Rows)
			{
				DataRow dataRow2 = (DataRow)o2;
				if (dataRow2.IsNull("SkatteDataRepTabelID"))
				{
					dataRow2["SkatteDataRepTabelID"] = dataTable.Rows.IndexOf(dataRow2);
				}
			}
			this.NormalizeTables(this.holder.Data.RG());
			this.NormalizeTables(this.holder.Data.SG());
			this.holder.Calculation = new WBB(this);
			this.holder.Calculation.CB = this.J;
			this.holder.Calculation.GB(this);
		}

		/// <summary>
		/// N carries committed changes: Z raises it from the column handlers only when neither
		/// isUpdating nor ignoreChanges is set, and the four-argument XD raises it directly.
		/// </summary>
		public event OBB.KBB N;

		/// <summary>
		/// O is raised through AB for every change the column handlers let through, including
		/// changes made during an update with notifyWhileUpdating on.
		/// </summary>
		public event OBB.KBB O;

		/// <summary>
		/// P is raised by OnTableLoaded, once per table, after SB or NormalizeTables has filled
		/// that table's rows.
		/// </summary>
		public event OBB.LBB P;

		/// <summary>
		/// Q is raised by the one-argument XD, which TD(string) and YD call with table names.
		/// </summary>
		public event OBB.MBB Q;

		/// <summary>
		/// R has no arguments and is raised by JC and ClearMainEmployerLink after the PG flag
		/// changes.
		/// </summary>
		public event OBB.NBB R;

		/// <summary>
		/// Skips the dispatch when N has no subscribers; AB does the same for O.
		/// </summary>
		protected void Z(OBB.JBB args)
		{
			if (this.N != null)
			{
				CBK.B(this.N, this, args);
			}
		}

		protected void AB(OBB.JBB args)
		{
			if (this.O != null)
			{
				CBK.B(this.O, this, args);
			}
		}

		private string SeparatorCharacters
		{
			get
			{
				return new string(new char[]
				{
					'’',
					'€',
					'R',
					'a',
					'\u00A0',
					'.',
					'\'',
					'9'
				});
			}
		}

		public static OBB CB()
		{
			return new OBB();
		}

		public int DB
		{
			get
			{
				return this.J;
			}
			// Setting DB stores J. When the first SkatteData row carries a different
			// SkatteDataRepID, SetRepId rewrites that column in every row of both collections; the
			// (int) cast needs the stored value to be a boxed Int32. A missing calculation object
			// is created and primed with GB, while an existing one only gets the new CB.
			set
			{
				this.J = value;
				int num = (int)this.ND("SkatteData").Rows[this.rowIndex]["SkatteDataRepID"];
				if (num != this.J)
				{
					this.SetRepId(this.J);
				}
				if (this.holder.Calculation == null)
				{
					this.holder.Calculation = new WBB(this);
					this.holder.Calculation.CB = this.J;
					this.holder.Calculation.GB(this);
					return;
				}
				this.holder.Calculation.CB = this.J;
			}
		}

		/// <summary>
		/// EB exposes K; only code in this assembly can set it.
		/// </summary>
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

		/// <summary>
		/// Reads and writes the options held by the calculation object; when there is none, the
		/// getter gives null and the setter does nothing.
		/// </summary>
		public LR FB
		{
			get
			{
				if (this.holder.Calculation != null)
				{
					return this.holder.Calculation.DB;
				}
				return null;
			}
			set
			{
				if (this.holder.Calculation != null)
				{
					this.holder.Calculation.DB = value;
				}
			}
		}

		public DR GB
		{
			get
			{
				return this.drValue;
			}
			set
			{
				this.drValue = value;
			}
		}

		/// <summary>
		/// True when there is no holder, no calculation object, or the calculation object's EB is
		/// false; it is false only when a live calculation object reports EB true.
		/// </summary>
		public bool HB
		{
			get
			{
				return this.holder == null || this.holder.Calculation == null || !this.holder.Calculation.EB;
			}
		}

		/// <summary>
		/// Looks the other record up through BYC.AC and returns its HB; the id must resolve to a
		/// record, because a null result would throw NullReferenceException.
		/// </summary>
		public bool IB(int id)
		{
			OBB linked = BYC.AC(id);
			return linked.HB;
		}

		/// <summary>
		/// Recent-file entries have the form key.fileName, with the key taken from LB; for example,
		/// key '100-7' and file 'a.tax' give '100-7.a.tax'. The first entry whose text before its
		/// first '.' equals the key is removed, and the new entry goes to the front, so each key
		/// appears once. Every entry must contain a '.', because Substring with a length of -1
		/// throws.
		/// </summary>
		public void JB(string fileName)
		{
			StringCollection recentFiles = BYC.PB;
			string fileKey = this.LB;
			foreach (string a in recentFiles)
			{
				string text = a.Substring(0, a.IndexOf("."));
				if (text.Equals(fileKey))
				{
					// The loop stops right after Remove because changing a StringCollection
					// invalidates its enumerator, and the next MoveNext would throw.
					recentFiles.Remove(a);
					break;
				}
			}
			recentFiles.Insert(0, fileKey + "." + fileName);
			BYC.RB();
		}

		/// <summary>
		/// Removes this record's entry, matched the same way as in JB, without adding a new one.
		/// </summary>
		public void KB()
		{
			StringCollection recentFiles = BYC.PB;
			string fileKey = this.LB;
			foreach (string a in recentFiles)
			{
				string text = a.Substring(0, a.IndexOf("."));
				if (text.Equals(fileKey))
				{
					recentFiles.Remove(a);
					break;
				}
			}
			BYC.RB();
		}

		/// <summary>
		/// The key is FNR-DNR from the first SkatteData row, for example '100-7'. For a linked
		/// record (GC), DNR is not used: FNR and Skattedata_TilledelseDNR are joined with '&gt;' in
		/// string.CompareTo order. So FNR '200' with '100' gives '100&gt;200', the same key the
		/// swapped pair would give.
		/// </summary>
		public string LB
		{
			get
			{
				DataTable dataTable = this.ND("SkatteData");
				string a = dataTable.Rows[this.rowIndex]["SKATTEDATA_FNR"].ToString();
				string str = dataTable.Rows[this.rowIndex]["SKATTEDATA_DNR"].ToString();
				string result = a + "-" + str;
				if (this.GC)
				{
					str = dataTable.Rows[this.rowIndex]["Skattedata_TilledelseDNR"].ToString();
					if (str.CompareTo(a) < 0)
					{
						result = str + ">" + a;
					}
					else
					{
						result = a + ">" + str;
					}
				}
				return result;
			}
		}

		private string DataFileName
		{
			get
			{
				string text = this.UE("SkatteData", "SKATTEDATA_FNR").ToString();
				string str = this.UE("SkatteData", "SKATTEDATA_DNR").ToString();
				string text2 = text + str + ".tax";
				text2 = text2.Replace("-", JDD.B(13798));
				text2 = text2.Replace(".", JDD.B(13798));
				string text3 = DBK.B();
				string result = text2;
				if (text3 != null && Directory.Exists(text3))
				{
					result = text3 + text2;
				}
				return result;
			}
		}

		public void NB()
		{
		}

		public void OB(string fileName)
		{
		}

		/// <summary>
		/// Returns the text after the first '.' of the entry whose key part equals fileKey, so
		/// '100-7.a.tax' gives 'a.tax'; an empty string means no entry matched.
		/// </summary>
		public string PB(string fileKey)
		{
			StringCollection recentFiles = BYC.PB;
			foreach (string a in recentFiles)
			{
				string text = a.Substring(0, a.IndexOf("."));
				if (text.Equals(fileKey))
				{
					string result = a.Substring(a.IndexOf(".") + 1);
					return result;
				}
			}
			return "";
		}

		/// <summary>
		/// IG holds the dataset that SB installs; RB creates one from MHE.B(), tagged with the
		/// current DB, only when none is set yet.
		/// </summary>
		internal DataSet QB
		{
			get
			{
				return this.holder.Data.IG;
			}
		}

		public void RB()
		{
			if (this.QB == null)
			{
				this.SB(MHE.B(), this.DB, true);
			}
		}

		/// <summary>
		/// In create mode, each table of dataSet gets one new row with 0.0 in Double columns, 0 in
		/// Int32 columns and repId in SkatteDataRepID; handlers are attached, and the dataset
		/// becomes IG. Otherwise the XML source held in JG is loaded, JG is dropped, the tables are
		/// repaired, and the dataset becomes IG. Every table needs a SkatteDataRepID column, or the
		/// assignment throws.
		/// </summary>
		internal void SB(DataSet dataSet, int repId, bool createNew)
		{
			if (createNew)
			{
				foreach (object o in dataSet.Tables)
				{
					DataTable dataTable = (DataTable)o;
					DataRow dataRow = dataTable.NewRow();
					foreach (object o2 in dataTable.Columns)
					{
						DataColumn dataColumn = (DataColumn)o2;
						if (dataColumn.DataType.ToString().Equals("System.Double"))
						{
							dataRow[dataColumn.ColumnName] = 0.0;
						}
						else
						{
							if (dataColumn.DataType.ToString().Equals("System.Int32"))
							{
								dataRow[dataColumn.ColumnName] = 0;
							}
						}
					}
					dataRow["SkatteDataRepID"] = repId;
					dataTable.Rows.Add(dataRow);
					// Tables with a SkatteDataRepTabelID column also get OnRowDeleted and report
					// changes, with their row key, through OnTableColumnChanged; other tables use
					// OnColumnChanged.
					if (this.HasTableId(dataTable))
					{
						DataColumnChangeEventHandler value = new DataColumnChangeEventHandler(this.OnTableColumnChanged);
						try
						{
							// Removing the handler before adding it keeps a single subscription
							// when the same table passes through here again; otherwise each pass
							// would add another copy and every change would raise the events once
							// per pass. Removing a handler that isn't attached does nothing.
							dataTable.ColumnChanged -= value;
						}
						catch (Exception)
						{
						}
						dataTable.ColumnChanged += value;
						DataRowChangeEventHandler value2 = new DataRowChangeEventHandler(this.OnRowDeleted);
						try
						{
							dataTable.RowDeleted -= value2;
						}
						catch (Exception)
						{
						}
						dataTable.RowDeleted += value2;
					}
					else
					{
						DataColumnChangeEventHandler value3 = new DataColumnChangeEventHandler(this.OnColumnChanged);
						try
						{
							dataTable.ColumnChanged -= value3;
						}
						catch (Exception)
						{
						}
						dataTable.ColumnChanged += value3;
					}
				}
				this.holder.Data.IG = dataSet;
				return;
			}
			// Load mode needs data waiting in JG; a null or zero-length JG throws
			// ApplicationException.
			if (this.holder.Data.JG == null || this.holder.Data.JG.Length == 0L)
			{
				throw new ApplicationException(JDD.B(49192));
			}
			// IgnoreSchema reads only into tables and columns that dataSet already defines;
			// anything else in the XML is skipped. JG is cleared afterwards, so a second load
			// without new data throws.
			dataSet.ReadXml(this.holder.Data.JG, XmlReadMode.IgnoreSchema);
			this.holder.Data.JG = null;
			foreach (object o3 in dataSet.Tables)
			{
				DataTable dataTable2 = (DataTable)o3;
				// An empty table gets one zero-filled row tagged with repId, followed by
				// AcceptChanges, so it reads as unchanged. In filled tables, null Double and Int32
				// cells are replaced by zero, and other columns stay null.
				if (dataTable2.Rows.Count == 0)
				{
					DataRow dataRow2 = dataTable2.NewRow();
					foreach (object o4 in dataTable2.Columns)
					{
						DataColumn dataColumn2 = (DataColumn)o4;
						if (dataColumn2.DataType.ToString().Equals("System.Double"))
						{
							dataRow2[dataColumn2.ColumnName] = 0.0;
						}
						if (dataColumn2.DataType.ToString().Equals("System.Int32"))
						{
							dataRow2[dataColumn2.ColumnName] = 0;
						}
					}
					dataRow2["SkatteDataRepID"] = repId;
					dataTable2.Rows.Add(dataRow2);
					dataTable2.AcceptChanges();
				}
				else
				{
					foreach (object obj in dataTable2.Rows)
					{
						DataRow dataRow3 = (DataRow)obj;
						foreach (object obj2 in dataTable2.Columns)
						{
							DataColumn dataColumn3 = (DataColumn)obj2;
							if (dataColumn3.DataType.ToString().Equals("System.Double"))
							{
								try
								{
									if (dataRow3.IsNull(dataColumn3.ColumnName))
									{
										dataRow3[dataColumn3.ColumnName] = 0.0;
									}
									continue;
								}
								catch (InvalidCastException)
								{
									dataRow3[dataColumn3.ColumnName] = 0.0;
									continue;
								}
							}
							if (dataColumn3.DataType.ToString().Equals("System.Int32"))
							{
								try
								{
									if (dataRow3.IsNull(dataColumn3.ColumnName))
									{
										dataRow3[dataColumn3.ColumnName] = 0;
									}
								}
								catch (InvalidCastException)
								{
									dataRow3[dataColumn3.ColumnName] = 0;
								}
							}
						}
					}
				}
				// P fires for each table once its rows are repaired, before the next loop attaches
				// this instance's column handlers.
				this.OnTableLoaded(dataTable2.TableName);
			}
			foreach (object o5 in dataSet.Tables)
			{
				DataTable dataTable3 = (DataTable)o5;
				if (this.HasTableId(dataTable3))
				{
					DataColumnChangeEventHandler value4 = new DataColumnChangeEventHandler(this.OnTableColumnChanged);
					try
					{
						dataTable3.ColumnChanged -= value4;
					}
					catch (Exception)
					{
					}
					dataTable3.ColumnChanged += value4;
				}
				else
				{
					DataColumnChangeEventHandler value5 = new DataColumnChangeEventHandler(this.OnColumnChanged);
					try
					{
						dataTable3.ColumnChanged -= value5;
					}
					catch (Exception)
					{
					}
					dataTable3.ColumnChanged += value5;
				}
			}
			this.holder.Data.IG = dataSet;
		}

		/// <summary>
		/// A SkatteDataRepTabelID column marks a keyed table, whose rows are addressed by that key
		/// rather than by position.
		/// </summary>
		private bool HasTableId(DataTable table)
		{
			return table.Columns.Contains("SkatteDataRepTabelID");
		}

		/// <summary>
		/// Only tables of LD get a row here; MD tables are untouched. The row has zero in Double
		/// and Int32 columns and the column default everywhere else.
		/// </summary>
		private void AddDefaultRows()
		{
			foreach (object o in this.LD)
			{
				DataTable dataTable = (DataTable)o;
				DataRow dataRow = dataTable.NewRow();
				foreach (object o2 in dataTable.Columns)
				{
					DataColumn dataColumn = (DataColumn)o2;
					if (dataColumn.DataType.ToString().Equals("System.Double"))
					{
						dataRow[dataColumn.ColumnName] = 0.0;
					}
					else if (dataColumn.DataType.ToString().Equals("System.Int32"))
					{
						dataRow[dataColumn.ColumnName] = 0;
					}
				}
				dataTable.Rows.Add(dataRow);
				if (this.HasTableId(dataTable))
				{
					DataColumnChangeEventHandler value = new DataColumnChangeEventHandler(this.OnTableColumnChanged);
					try
					{
						dataTable.ColumnChanged -= value;
					}
					catch (Exception)
					{
					}
					dataTable.ColumnChanged += value;
				}
				else
				{
					DataColumnChangeEventHandler value2 = new DataColumnChangeEventHandler(this.OnColumnChanged);
					try
					{
						dataTable.ColumnChanged -= value2;
					}
					catch (Exception)
					{
					}
					dataTable.ColumnChanged += value2;
				}
			}
		}

		/// <summary>
		/// Marks this record with PG, creates a new record through the isSecondary constructor,
		/// hands it to BYC.UB and returns that record's EB.
		/// </summary>
		public int VB()
		{
			this.holder.Data.PG = true;
			OBB linked = new OBB(true);
			BYC.UB(linked);
			return linked.EB;
		}

		public bool WB(string name)
		{
			return this.holder.Data.UG(name);
		}

		/// <summary>
		/// True when Lönekontroll.KontrolleraOm equals one fixed code, or when
		/// SKATTEDATA_Forskerordning is exactly '300' or '310'. These are string comparisons, so '
		/// 300' does not match.
		/// </summary>
		public bool XB
		{
			get
			{
				if (this.SE("Lönekontroll", "KontrolleraOm").Equals(JDD.B(525)))
				{
					return true;
				}
				string a = this.SE("SkatteData", "SKATTEDATA_Forskerordning");
				return a.Equals("300") || a.Equals("310");
			}
		}

		/// <summary>
		/// SKATTEDATA_INDK_AAR is read as text and must be exactly 8 characters long; its first
		/// four characters are compared with C. While C is '2012', '20120101' gives true, and a
		/// bare '2012' gives false.
		/// </summary>
		public bool YB
		{
			get
			{
				string text = this.UE("SkatteData", "SKATTEDATA_INDK_AAR").ToString();
				if (text.Length == 8)
				{
					return text.Substring(0, 4).Equals(OBB.C);
				}
				return false;
			}
		}

		/// <summary>
		/// Also accepts the year after B: with B at 2011 that is '2012', which equals C under the
		/// default values.
		/// </summary>
		public bool ZB
		{
			get
			{
				string text = this.UE("SkatteData", "SKATTEDATA_INDK_AAR").ToString();
				if (text.Length == 8)
				{
					if (!text.Substring(0, 4).Equals(OBB.C))
					{
						return text.Substring(0, 4).Equals(Convert.ToString(OBB.B + 1));
					}
					return true;
				}
				return false;
			}
		}

		/// <summary>
		/// Same test as YB, but on SKATTEDATA_INDK_AAR of the record that HC names, read through
		/// BYC.ZB.
		/// </summary>
		public bool AC
		{
			get
			{
				string text = this.UE(this.HC, "SkatteData", "SKATTEDATA_INDK_AAR").ToString();
				if (text.Length == 8)
				{
					return text.Substring(0, 4).Equals(OBB.C);
				}
				return false;
			}
		}

		/// <summary>
		/// BC is the length guard that CC needs; DC makes the same check on the linked record.
		/// </summary>
		public bool BC
		{
			get
			{
				string text = this.UE("SkatteData", "SKATTEDATA_ANT_DAGE_AAR").ToString();
				return text.Length == 8;
			}
		}

		public DateTime CC
		{
			get
			{
				string text = this.UE("SkatteData", "SKATTEDATA_ANT_DAGE_AAR").ToString();
				// The date is read as yyyymmdd, and the day before it is returned. For example,
				// "20110315" gives 14 Mar 2011, "20110301" gives 28 Feb 2011, and "20110101" stays
				// 1 Jan 2011. The caller must first check the length with BC, or Substring throws.
				int year = Convert.ToInt32(text.Substring(0, 4));
				int num = Convert.ToInt32(text.Substring(4, 2));
				int num2 = Convert.ToInt32(text.Substring(6, 2));
				if (num2 > 1)
				{
					num2--;
				}
				else if (num > 1)
				{
					num--;
					num2 = DateTime.DaysInMonth(year, num);
				}
				else
				{
					num = 1;
					num2 = 1;
				}
				return new DateTime(year, num, num2);
			}
		}

		public bool DC
		{
			get
			{
				string text = this.UE(this.HC, "SkatteData", "SKATTEDATA_ANT_DAGE_AAR").ToString();
				return text.Length == 8;
			}
		}

		/// <summary>
		/// Walks the rows of the table that LED.B returns for KD and numbers from 1 only those rows
		/// that are FLC and for which both ZB and XB are false. It returns the number of the first
		/// counted row whose F equals first and whose G equals second, or 0 when none does. With
		/// counted rows A, B and C and a match on C, the result is 3.
		/// </summary>
		public int EC(string first, string second)
		{
			int num = 1;
			IEnumerator enumerator = LED.B(this.KD).Rows.GetEnumerator();
			{
				while (enumerator.MoveNext())
				{
					DataRow dataRow = (DataRow)enumerator.Current;
					ZenleRex.TaxEngine.TaxDataRep.FLC flc = dataRow as ZenleRex.TaxEngine.TaxDataRep.FLC;
					if (flc != null)
					{
						if (!flc.ZB())
						{
							if (!flc.XB())
							{
								if (first.Equals(flc.F))
								{
									if (second.Equals(flc.G))
									{
										return num;
									}
								}
								num++;
							}
						}
					}
				}
			}
			return 0;
		}

		/// <summary>
		/// True when the cell text is '0', one fixed code, or the column's own name; anything else,
		/// and any exception, gives false.
		/// </summary>
		public bool FC(string tableName, string columnName)
		{
			try
			{
				string a = this.SE(tableName, columnName);
				if (a.Equals("0"))
				{
					return true;
				}
				if (a.Equals(JDD.B(525)))
				{
					return true;
				}
				if (a.Equals(columnName))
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
		/// Linked-state flag stored as PG in the data; it reads false and ignores writes once the
		/// holder is gone.
		/// </summary>
		public bool GC
		{
			get
			{
				return this.holder != null && this.holder.Data.PG;
			}
			set
			{
				if (this.holder != null)
				{
					this.holder.Data.PG = value;
				}
			}
		}

		/// <summary>
		/// Reads the partner's SkatteDataRepID from SKATTEDATA_HoVedarbejdsgiverRepID, looks the
		/// partner up through BYC.AC and returns its EB, or -1 when no record is found. IC returns
		/// the record itself, which may be null.
		/// </summary>
		public int HC
		{
			get
			{
				int num = this.TE("SkatteData", "SKATTEDATA_HoVedarbejdsgiverRepID");
				OBB linked = BYC.AC(num);
				if (linked != null)
				{
					return linked.EB;
				}
				return -1;
			}
		}

		public OBB IC
		{
			get
			{
				int id = this.TE("SkatteData", "SKATTEDATA_HoVedarbejdsgiverRepID");
				return BYC.AC(id);
			}
		}

		/// <summary>
		/// Marks this record as linked and, when R has subscribers, raises it through EBK.B.
		/// </summary>
		public void JC(int id)
		{
			this.GC = true;
			if (this.R != null)
			{
				EBK.B(this.R);
			}
		}

		/// <summary>
		/// The recent-file key is read and removed first, while GC still holds, so the '&gt;' form
		/// from LB is the one taken out. Then the link is cleared on the partner, when BYC.AC finds
		/// it, and on this record.
		/// </summary>
		public void KC()
		{
			StringCollection recentFiles = BYC.PB;
			string fileKey = this.LB;
			foreach (string a in recentFiles)
			{
				string text = a.Substring(0, a.IndexOf("."));
				if (text.Equals(fileKey))
				{
					recentFiles.Remove(a);
					break;
				}
			}
			int id = this.TE("SkatteData", "SKATTEDATA_HoVedarbejdsgiverRepID");
			OBB linked = BYC.AC(id);
			if (linked != null)
			{
				linked.ClearMainEmployerLink();
			}
			this.ClearMainEmployerLink();
		}

		/// <summary>
		/// Writes 'Ja' into SKATTEDATA_HoVedarbejdsgiver through AE, clears PG, sets the modified
		/// flag QG and raises R.
		/// </summary>
		private void ClearMainEmployerLink()
		{
			this.AE("SkatteData", "SKATTEDATA_HoVedarbejdsgiver", "Ja");
			this.holder.Data.PG = false;
			this.holder.Data.QG = true;
			if (this.R != null)
			{
				EBK.B(this.R);
			}
		}

		/// <summary>
		/// Appends a zero-filled row whose key is the current row count and whose SkatteDataRepID
		/// comes from the first SkatteData row, then returns that key; a table with 3 rows gets key
		/// 3. The table must have both id columns. isUpdating is saved and restored, so a call made
		/// during an update leaves it set.
		/// </summary>
		public int MC(string tableName)
		{
			DataTable dataTable = this.ND(tableName);
			bool h = this.isUpdating;
			this.isUpdating = true;
			DataRow dataRow = dataTable.NewRow();
			int count = dataTable.Rows.Count;
			int num = Convert.ToInt32(this.ND("SkatteData").Rows[this.rowIndex]["SkatteDataRepID"]);
			foreach (object o in dataTable.Columns)
			{
				DataColumn dataColumn = (DataColumn)o;
				if (dataColumn.DataType.ToString().Equals("System.Double"))
				{
					dataRow[dataColumn.ColumnName] = 0.0;
				}
				else
				{
					if (dataColumn.DataType.ToString().Equals("System.Int32"))
					{
						dataRow[dataColumn.ColumnName] = 0;
					}
				}
			}
			dataRow["SkatteDataRepID"] = num;
			dataRow["SkatteDataRepTabelID"] = count;
			dataTable.Rows.Add(dataRow);
			this.isUpdating = h;
			return count;
		}

		/// <summary>
		/// The form type follows SKATTEDATA_CPRCVR through OC; formTypeOverride, which the setter
		/// writes, is used only while that cell is empty.
		/// </summary>
		public string NC
		{
			get
			{
				string formCode = this.SE("SkatteData", "SKATTEDATA_CPRCVR");
				if (formCode.Length == 0)
				{
					return this.formTypeOverride;
				}
				return this.OC(formCode);
			}
			set
			{
				this.formTypeOverride = value;
			}
		}

		/// <summary>
		/// The input is upper-cased and first matched exactly against 14 fixed codes, each returned
		/// as is. Prefix tests then run in order, and the first hit decides, so text that starts
		/// with two listed prefixes maps by the earlier one; one code is also accepted anywhere in
		/// the text. Anything left unmatched gets a fixed default.
		/// </summary>
		public string OC(string formCode)
		{
			string[] array = new string[]
			{
				JDD.B(458),
				JDD.B(463),
				JDD.B(448),
				JDD.B(438),
				JDD.B(423),
				JDD.B(428),
				JDD.B(473),
				JDD.B(468),
				JDD.B(115),
				JDD.B(433),
				JDD.B(443),
				JDD.B(453),
				JDD.B(478),
				JDD.B(5989)
			};
			string text = formCode.ToUpper();
			foreach (string text2 in array)
			{
				if (text.Equals(text2))
				{
					return text2;
				}
			}
			if (text.StartsWith(JDD.B(115)))
			{
				return JDD.B(115);
			}
			if (text.StartsWith(JDD.B(49314)))
			{
				return JDD.B(458);
			}
			if (text.StartsWith(JDD.B(49323)))
			{
				return JDD.B(463);
			}
			if (text.StartsWith(JDD.B(49334)))
			{
				return JDD.B(448);
			}
			if (text.StartsWith(JDD.B(49345)) || text.StartsWith(JDD.B(49354)))
			{
				return JDD.B(438);
			}
			if (text.StartsWith(JDD.B(49365)) || text.StartsWith(JDD.B(49374)))
			{
				return JDD.B(423);
			}
			if (text.StartsWith(JDD.B(49385)))
			{
				return JDD.B(428);
			}
			if (text.StartsWith(JDD.B(49394)))
			{
				return JDD.B(473);
			}
			if (text.StartsWith(JDD.B(49405)))
			{
				return JDD.B(468);
			}
			if (text.StartsWith(JDD.B(49414)))
			{
				return JDD.B(433);
			}
			if (text.StartsWith(JDD.B(49425)))
			{
				return JDD.B(443);
			}
			if (text.StartsWith(JDD.B(49430)))
			{
				return JDD.B(453);
			}
			if (text.StartsWith(JDD.B(49437)))
			{
				return JDD.B(478);
			}
			if (text.StartsWith(JDD.B(49444)))
			{
				return JDD.B(423);
			}
			if (text.IndexOf(JDD.B(49414)) != -1)
			{
				return JDD.B(433);
			}
			if (text.StartsWith(JDD.B(49455)))
			{
				return JDD.B(428);
			}
			if (text.StartsWith(JDD.B(49472)))
			{
				return JDD.B(438);
			}
			if (text.StartsWith(JDD.B(49487)))
			{
				return JDD.B(463);
			}
			if (text.StartsWith(JDD.B(49498)))
			{
				return JDD.B(473);
			}
			return JDD.B(9071);
		}

		private string PadToEight(string value)
		{
			while (value.Length < 8)
			{
				value += JDD.B(483);
			}
			if (value.Length > 8)
			{
				value = value.Substring(0, 8);
			}
			return value;
		}

		/// <summary>
		/// Stored in the data's ExtendedProperties under ForgivableLoanJsonFile. The getter gives
		/// an empty string when the key is absent, and the setter adds or overwrites it. The stored
		/// value must be a string for the cast to succeed.
		/// </summary>
		public string QC
		{
			get
			{
				if (this.holder.Data.ExtendedProperties.ContainsKey("ForgivableLoanJsonFile"))
				{
					return (string)this.holder.Data.ExtendedProperties["ForgivableLoanJsonFile"];
				}
				return "";
			}
			set
			{
				if (this.holder.Data.ExtendedProperties.ContainsKey("ForgivableLoanJsonFile"))
				{
					this.holder.Data.ExtendedProperties["ForgivableLoanJsonFile"] = value;
					return;
				}
				this.holder.Data.ExtendedProperties.Add("ForgivableLoanJsonFile", value);
			}
		}

		/// <summary>
		/// Opens a CTGB for path and name, calls R, imports the first entry of its list through SC,
		/// then calls U. The list must hold at least one entry, or indexing throws
		/// ArgumentOutOfRangeException.
		/// </summary>
		public void RC(string path, string name)
		{
			CTGB ctgb = new CTGB(path, name);
			ctgb.R();
			List<TWHB> list = ctgb.S(null);
			this.SC(ctgb, list[0]);
			ctgb.U();
			ctgb = null;
		}

		/// <summary>
		/// Picks the first entry whose G equals repId and imports it; with no match, nothing
		/// happens.
		/// </summary>
		public void SC(CTGB store, int repId)
		{
			TWHB twhb = null;
			List<TWHB> list = store.S(null);
			using (List<TWHB>.Enumerator enumerator = list.GetEnumerator())
			{
				while (enumerator.MoveNext())
				{
					TWHB twhb2 = enumerator.Current;
					if (twhb2.G == repId)
					{
						twhb = twhb2;
						break;
					}
				}
			}
			if (twhb != null)
			{
				this.SC(store, twhb);
			}
		}

		/// <summary>
		/// The entry is loaded into a VAGB through OAGB, and UD('A1') is called on it. Unless
		/// SKATTEDATA_HoVedarbejdsgiver equals one fixed code, FYC copies the entry into this
		/// record. Otherwise the entry named by SKATTEDATA_HoVedarbejdsgiverRepID is looked up. If
		/// it is found, both loaded entries get FC; this record takes the first, a new record from
		/// BYC.SB(false) takes the second, and both records get GC. If it is not found, only this
		/// record is filled and GC is cleared.
		/// </summary>
		public void SC(CTGB store, TWHB entry)
		{
			int num = OAGB.DC(store, entry);
			VAGB vagb = OAGB.ZB(num);
			ULFB ulfb = OAGB.EC(vagb, num);
			vagb.UD("A1");
			string text = vagb.PE("SkatteData", "SKATTEDATA_HoVedarbejdsgiver");
			if (!text.Equals(JDD.B(525)))
			{
				// When MC equals one fixed code, the target record gets a fresh MHE.B() dataset,
				// tagged with the entry's G, before FYC copies data into it.
				if (vagb.MC.Equals(JDD.B(443)))
				{
					this.SB(MHE.B(), entry.G, true);
				}
				FYC fyc = new FYC(this);
				fyc.B(vagb);
			}
			else
			{
				int mainRepId = Convert.ToInt32(vagb.RE("SkatteData", "SKATTEDATA_HoVedarbejdsgiverRepID"));
				TWHB twhb = null;
				List<TWHB> list = store.S(null);
				using (List<TWHB>.Enumerator enumerator = list.GetEnumerator())
				{
					while (enumerator.MoveNext())
					{
						TWHB twhb2 = enumerator.Current;
						if (twhb2.G == mainRepId)
						{
							twhb = twhb2;
							break;
						}
					}
				}
				if (twhb != null)
				{
					int num2 = OAGB.DC(store, twhb);
					VAGB vagb2 = OAGB.ZB(num2);
					vagb.FC = true;
					vagb2.FC = true;
					ULFB ulfb2 = OAGB.EC(vagb2, num2);
					vagb2.UD("A1");
					if (vagb.MC.Equals(JDD.B(443)))
					{
						this.SB(MHE.B(), entry.G, true);
					}
					FYC fyc2 = new FYC(this);
					fyc2.B(vagb);
					OBB linked = BYC.SB(false);
					if (vagb.MC.Equals(JDD.B(443)))
					{
						linked.SB(MHE.B(), twhb.G, true);
					}
					fyc2 = new FYC(linked);
					fyc2.B(vagb2);
					linked.GC = true;
					this.GC = true;
					vagb2.AD();
					vagb2 = null;
				}
				else
				{
					if (vagb.MC.Equals(JDD.B(443)))
					{
						this.SB(MHE.B(), entry.G, true);
					}
					new FYC(this).B(vagb);
					this.GC = false;
				}
			}
			// AD is called on the loaded VAGB on every branch, before a forced garbage collection.
			vagb.AD();
			vagb = null;
			System.GC.Collect();
		}

		/// <summary>
		/// Creates and primes a calculation object only when none exists; the new object gets no
		/// options.
		/// </summary>
		internal void TC()
		{
			if (this.holder.Calculation == null)
			{
				this.holder.Calculation = new WBB(this);
				this.holder.Calculation.CB = this.J;
				this.holder.Calculation.GB(this);
			}
		}

		/// <summary>
		/// Does nothing without a calculation object. Otherwise the existing options, if any, get W
		/// and FB(J); a new WBB is built, primed with GB and given those options, and it replaces
		/// the old one. JB runs only when options are present, and its result is not checked here.
		/// </summary>
		public void UC()
		{
			if (this.holder.Calculation != null)
			{
				if (this.holder.Calculation.DB != null)
				{
					this.holder.Calculation.DB.W();
					this.holder.Calculation.DB.FB(this.J);
				}
				WBB wbb = new WBB(this);
				wbb.CB = this.J;
				wbb.GB(this);
				wbb.DB = this.holder.Calculation.DB;
				this.holder.Calculation = wbb;
				if (this.holder.Calculation.DB != null)
				{
					this.holder.Calculation.JB();
				}
			}
		}

		/// <summary>
		/// Ensures a calculation object exists, then settles its options. With none stored, the
		/// argument is taken even if null; with different non-null options, the old ones get Z
		/// before being replaced; null keeps the current ones. When options end up set, W and JB
		/// run, and a false result from JB throws.
		/// </summary>
		public void VC(LR options)
		{
			if (this.holder.Calculation == null)
			{
				this.holder.Calculation = new WBB(this);
				this.holder.Calculation.CB = this.J;
				this.holder.Calculation.GB(this);
			}
			if (this.holder.Calculation.DB == null)
			{
				this.holder.Calculation.DB = options;
			}
			else if (options != null && this.holder.Calculation.DB != options)
			{
				this.holder.Calculation.DB.Z();
				this.holder.Calculation.DB = options;
			}
			if (this.holder.Calculation.DB != null)
			{
				this.holder.Calculation.DB.W();
				bool? flag = new bool?(this.holder.Calculation.JB());
				if (!flag.GetValueOrDefault())
				{
					throw new Exception(JDD.B(49526));
				}
			}
		}

		/// <summary>
		/// Runs JB on a throwaway WBB primed from this record and given the options;
		/// holder.Calculation is left as it was, and any exception is discarded.
		/// </summary>
		public void WC(LR options)
		{
			try
			{
				WBB wbb = new WBB(this);
				wbb.CB = this.J;
				wbb.GB(this);
				wbb.DB = options;
				wbb.JB();
			}
			catch (Exception)
			{
			}
		}

		/// <summary>
		/// XC calls Z on the options and drops the calculation object; YC only calls Z and keeps
		/// both.
		/// </summary>
		public void XC()
		{
			if (this.holder != null && this.holder.Calculation != null)
			{
				if (this.holder.Calculation.DB != null)
				{
					this.holder.Calculation.DB.Z();
				}
				this.holder.Calculation = null;
			}
		}

		public void YC()
		{
			if (this.holder != null && this.holder.Calculation != null && this.holder.Calculation.DB != null)
			{
				this.holder.Calculation.DB.Z();
			}
		}

		/// <summary>
		/// Drops the current calculation object, after calling Z on its options, so VC builds a new
		/// one around the given options; with null options, the new object has none and no
		/// calculation runs.
		/// </summary>
		public void ZC(LR options)
		{
			this.NB();
			if (this.holder.Calculation != null)
			{
				if (this.holder.Calculation.DB != null)
				{
					this.holder.Calculation.DB.Z();
				}
				this.holder.Calculation = null;
			}
			this.VC(options);
		}

		/// <summary>
		/// Requires both a calculation object and options, throwing when either is missing, then
		/// runs W and JB and throws when JB returns false.
		/// </summary>
		public void AD()
		{
			this.NB();
			if (this.holder.Calculation == null || this.holder.Calculation.DB == null)
			{
				throw new Exception("Der kan ikke findes en skatteformels optioner");
			}
			this.holder.Calculation.DB.W();
			bool? flag = new bool?(this.holder.Calculation.JB());
			if (!flag.GetValueOrDefault())
			{
				throw new Exception(JDD.B(49526));
			}
		}

		/// <summary>
		/// A null collection is ignored. Empty tables get one zero-filled row, tagged with the
		/// first SkatteData row's SkatteDataRepID, followed by AcceptChanges; filled tables get
		/// zero in their null Double and Int32 cells. P fires for each table, then handlers are
		/// attached as in SB, without OnRowDeleted. SkatteData must already hold a row, or reading
		/// the tag throws.
		/// </summary>
		private void NormalizeTables(DataTableCollection tables)
		{
			if (tables == null)
			{
				return;
			}
			foreach (object o in tables)
			{
				DataTable dataTable = (DataTable)o;
				if (dataTable.Rows.Count == 0)
				{
					DataRow dataRow = dataTable.NewRow();
					int num = Convert.ToInt32(this.ND("SkatteData").Rows[this.rowIndex]["SkatteDataRepID"]);
					foreach (object o2 in dataTable.Columns)
					{
						DataColumn dataColumn = (DataColumn)o2;
						if (dataColumn.DataType.ToString().Equals("System.Double"))
						{
							dataRow[dataColumn.ColumnName] = 0.0;
						}
						if (dataColumn.DataType.ToString().Equals("System.Int32"))
						{
							dataRow[dataColumn.ColumnName] = 0;
						}
					}
					dataRow["SkatteDataRepID"] = num;
					dataTable.Rows.Add(dataRow);
					dataTable.AcceptChanges();
				}
				else
				{
					foreach (object obj in dataTable.Rows)
					{
						DataRow dataRow2 = (DataRow)obj;
						foreach (object obj2 in dataTable.Columns)
						{
							DataColumn dataColumn2 = (DataColumn)obj2;
							if (dataRow2.IsNull(dataColumn2.Ordinal))
							{
								if (dataColumn2.DataType.ToString().Equals("System.Double"))
								{
									dataRow2[dataColumn2.ColumnName] = 0.0;
								}
								else if (dataColumn2.DataType.ToString().Equals("System.Int32"))
								{
									dataRow2[dataColumn2.ColumnName] = 0;
								}
							}
						}
					}
				}
				this.OnTableLoaded(dataTable.TableName);
			}
			foreach (object o3 in tables)
			{
				DataTable dataTable2 = (DataTable)o3;
				if (this.HasTableId(dataTable2))
				{
					DataColumnChangeEventHandler value = new DataColumnChangeEventHandler(this.OnTableColumnChanged);
					try
					{
						dataTable2.ColumnChanged -= value;
					}
					catch (Exception)
					{
					}
					dataTable2.ColumnChanged += value;
				}
				else
				{
					DataColumnChangeEventHandler value2 = new DataColumnChangeEventHandler(this.OnColumnChanged);
					try
					{
						dataTable2.ColumnChanged -= value2;
					}
					catch (Exception)
					{
					}
					dataTable2.ColumnChanged += value2;
				}
			}
		}

		/// <summary>
		/// Writes repId into SkatteDataRepID of every row of every table in LD and, when present,
		/// MD. isUpdating is held during the writes, so the column handlers skip N and the modified
		/// flag and raise O only when notifyWhileUpdating is on; the previous state is restored
		/// afterwards.
		/// </summary>
		private void SetRepId(int repId)
		{
			bool h = this.isUpdating;
			this.isUpdating = true;
			foreach (object obj in this.LD)
			{
				DataTable dataTable = (DataTable)obj;
				foreach (object obj2 in dataTable.Rows)
				{
					DataRow dataRow = (DataRow)obj2;
					dataRow["SkatteDataRepID"] = repId;
				}
			}
			if (this.MD != null)
			{
				foreach (object obj3 in this.MD)
				{
					DataTable dataTable2 = (DataTable)obj3;
					foreach (object obj4 in dataTable2.Rows)
					{
						DataRow dataRow2 = (DataRow)obj4;
						dataRow2["SkatteDataRepID"] = repId;
					}
				}
			}
			this.isUpdating = h;
		}

		/// <summary>
		/// Tears the record down. The handler map is discarded; BYC.VB is called for the partner id
		/// when the record is linked, then for J; J and K become -1; the data is disposed and the
		/// holder dropped. The partner id is read before the holder goes, because TE needs the
		/// holder. Afterwards ED is false and ND returns null.
		/// </summary>
		public void DD()
		{
			if (this.handlerMap != null)
			{
				this.handlerMap.Clear();
				this.handlerMap = null;
			}
			if (this.holder != null)
			{
				if (this.holder.Data.PG)
				{
					int id = this.TE("SkatteData", "SKATTEDATA_HoVedarbejdsgiverRepID");
					BYC.VB(id);
				}
				BYC.VB(this.J);
				this.J = -1;
				this.K = -1;
				this.holder.Data.IG = null;
				this.holder.Data.Dispose();
				this.holder.Data = null;
				this.holder = null;
			}
			System.GC.Collect();
		}

		public bool ED
		{
			get
			{
				return this.holder != null;
			}
		}

		public int FD()
		{
			return BYC.XB();
		}

		public int GD(int id)
		{
			return BYC.BC(id);
		}

		/// <summary>
		/// Only a linked record passes its partner's SkatteDataRepID to BYC.BC.
		/// </summary>
		public void HD()
		{
			if (!this.holder.Data.PG)
			{
				return;
			}
			int id = this.TE("SkatteData", "SKATTEDATA_HoVedarbejdsgiverRepID");
			BYC.BC(id);
		}

		public bool ID(int id)
		{
			return BYC.YB(id);
		}

		/// <summary>
		/// While set, ignoreChanges makes the column handlers behave as they do during an update,
		/// but unlike isUpdating it never marks a table as pending.
		/// </summary>
		public bool JD
		{
			get
			{
				return this.ignoreChanges;
			}
			set
			{
				this.ignoreChanges = value;
			}
		}

		public TaxDataRep KD
		{
			get
			{
				return this.holder.Data;
			}
		}

		/// <summary>
		/// LD is the RG collection and MD the SG collection; MD may be null, so its callers check
		/// for that.
		/// </summary>
		public DataTableCollection LD
		{
			get
			{
				return this.holder.Data.RG();
			}
		}

		public DataTableCollection MD
		{
			get
			{
				return this.holder.Data.SG();
			}
		}

		/// <summary>
		/// Returns null once DD has dropped the holder; otherwise the lookup goes through the
		/// holder's GetTable.
		/// </summary>
		public DataTable ND(string tableName)
		{
			if (this.holder == null)
			{
				return null;
			}
			return this.holder.GetTable(tableName);
		}

		private void OnColumnChanged(object sender, DataColumnChangeEventArgs e)
		{
			if (this.isUpdating || this.ignoreChanges)
			{
				// While updating or ignoring changes without the notify flag, the event is
				// dropped. A change in the pending table is also remembered, to be sent later by
				// TD(string).
				if (this.isUpdating && !string.IsNullOrEmpty(this.pendingTableName) && this.pendingTableName.Equals(e.Row.Table.TableName))
				{
					this.pendingTableChanged = true;
				}
				if (!this.notifyWhileUpdating)
				{
					return;
				}
			}
			// Index -1 marks a change in a table without row keys.
			OBB.JBB args = new OBB.JBB(e.Row.Table.TableName, e.Column.ColumnName, -1, e.Row[e.Column.ColumnName]);
			this.AB(args);
			// O has already gone out; N and the modified flag QG follow only when neither
			// isUpdating nor ignoreChanges is set. For example, during SD(true) a change raises O
			// alone, while outside any update it raises O, sets QG and raises N.
			if (this.isUpdating || this.ignoreChanges)
			{
				return;
			}
			this.holder.Data.QG = true;
			this.Z(args);
		}

		/// <summary>
		/// Gated like OnColumnChanged, but it never records a pending table, so changes in keyed
		/// tables don't count toward TD(string).
		/// </summary>
		private void OnTableColumnChanged(object sender, DataColumnChangeEventArgs e)
		{
			if (this.isUpdating || this.ignoreChanges)
			{
				if (!this.notifyWhileUpdating)
				{
					return;
				}
			}
			// Rows still missing either id column are skipped; this covers rows whose ids are
			// written after they join the table, as in AddDate.
			if (e.Row.IsNull("SkatteDataRepTabelID") || e.Row.IsNull("SkatteDataRepID"))
			{
				return;
			}
			// The event carries the row's SkatteDataRepTabelID as its index.
			OBB.JBB args = new OBB.JBB(e.Row.Table.TableName, e.Column.ColumnName, Convert.ToInt32(e.Row["SkatteDataRepTabelID"]), e.Row[e.Column.ColumnName]);
			this.AB(args);
			if (this.isUpdating || this.ignoreChanges)
			{
				return;
			}
			this.holder.Data.QG = true;
			this.Z(args);
		}

		private void OnRowDeleted(object sender, DataRowChangeEventArgs e)
		{
		}

		public bool RD
		{
			get
			{
				return this.isUpdating;
			}
			set
			{
				// Setting RD to false also calls BYC.JB with this record; VD and WD set isUpdating
				// directly and so skip that call.
				this.isUpdating = value;
				if (!this.isUpdating)
				{
					BYC.JB(this);
				}
			}
		}

		/// <summary>
		/// SD starts an update with notifications off unless notify is passed; TD ends it but
		/// leaves notifyWhileUpdating on, so later ignoreChanges periods still raise O.
		/// </summary>
		public void SD()
		{
			this.SD(false);
		}

		public void SD(bool notify)
		{
			this.notifyWhileUpdating = notify;
			this.RD = true;
		}

		public void TD()
		{
			this.notifyWhileUpdating = true;
			this.RD = false;
		}

		/// <summary>
		/// Starts a tracked update only when none is running; otherwise the call is ignored and
		/// nothing is tracked. O stays live during the update, and changes to the named table set
		/// pendingTableChanged through OnColumnChanged.
		/// </summary>
		public void SD(string tableName)
		{
			if (this.RD)
			{
				return;
			}
			this.notifyWhileUpdating = true;
			this.RD = true;
			this.pendingTableChanged = false;
			this.pendingTableName = tableName;
		}

		/// <summary>
		/// Does nothing unless SD(string) left a table name. Otherwise it ends the update, raises Q
		/// only when the named table changed and tableName matches it, and clears the tracking
		/// either way. SD('SkatteData'), a change, then TD('SkatteData') raises Q once; TD('Other')
		/// would end the update without Q.
		/// </summary>
		public void TD(string tableName)
		{
			if (string.IsNullOrEmpty(this.pendingTableName))
			{
				return;
			}
			this.notifyWhileUpdating = true;
			this.RD = false;
			if (this.pendingTableChanged && tableName.Equals(this.pendingTableName))
			{
				this.XD(tableName);
			}
			this.pendingTableChanged = false;
			this.pendingTableName = "";
		}

		public bool UD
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
		/// Starts an update with notifications on and carries it to the partner that HC names when
		/// the record is linked. The early return on an active update stops the recursion: the
		/// partner's VD calls back here and returns at once.
		/// </summary>
		public void VD()
		{
			if (this.isUpdating)
			{
				return;
			}
			this.notifyWhileUpdating = true;
			this.isUpdating = true;
			if (this.GC && this.HC != -1)
			{
				OBB linked = BYC.ZB(this.HC);
				linked.VD();
			}
		}

		/// <summary>
		/// Mirrors VD: BYC.HB runs before the flags clear, and this record clears its own flags
		/// before calling the partner, so the partner's call back here returns at once.
		/// </summary>
		public void WD()
		{
			if (!this.isUpdating)
			{
				return;
			}
			BYC.HB(this);
			this.notifyWhileUpdating = false;
			this.isUpdating = false;
			if (this.GC && this.HC != -1)
			{
				OBB linked = BYC.ZB(this.HC);
				linked.WD();
			}
		}

		public void XD(string tableName)
		{
			if (this.Q != null)
			{
				FBK.B(this.Q, this, tableName);
			}
		}

		/// <summary>
		/// Raises N directly with the given values, without the update gate and without setting QG.
		/// </summary>
		public void XD(string tableName, string columnName, int index, string value)
		{
			OBB.JBB args = new OBB.JBB(tableName, columnName, index, value);
			this.Z(args);
		}

		/// <summary>
		/// Raises Q for each table name in the calculation object's AB, then for the QN result of
		/// each ER in BB. Those names are gathered before any Q is raised, so listeners run only
		/// after BB has been fully walked; isUpdating is set while they run and is false
		/// afterwards.
		/// </summary>
		public void YD()
		{
			if (this.holder.Calculation != null)
			{
				foreach (string a in this.holder.Calculation.AB)
				{
					this.XD(a);
				}
				if (this.holder.Calculation.BB != null)
				{
					StringCollection stringCollection = new StringCollection();
					this.isUpdating = true;
					foreach (ER er in this.holder.Calculation.BB)
					{
						stringCollection.Add(er.QN());
					}
					StringEnumerator enumerator = stringCollection.GetEnumerator();
					{
						while (enumerator.MoveNext())
						{
							string a2 = enumerator.Current;
							this.XD(a2);
						}
					}
					this.isUpdating = false;
				}
			}
		}

		/// <summary>
		/// Order counts: ('Skat', 'SkatSatser') matches, but ('SkatSatser', 'Skat') does not.
		/// </summary>
		public bool ZD(string first, string second)
		{
			for (int i = 0; i < OBB.relatedTables.GetLength(0); i++)
			{
				if (OBB.relatedTables[i, 0].Equals(first) && OBB.relatedTables[i, 1].Equals(second))
				{
					return true;
				}
			}
			return false;
		}

		/// <summary>
		/// A write without an index goes to the row at rowIndex, and index 0 does the same.
		/// </summary>
		public void AE(string tableName, string columnName, object value)
		{
			this.AE(this.holder, tableName, columnName, 0, value);
		}

		public void AE(string tableName, string columnName, int index, object value)
		{
			this.AE(this.holder, tableName, columnName, index, value);
		}

		public void AE(DataTable table, string columnName, int index, object value)
		{
			this.AE(this.holder, table, columnName, index, value);
		}

		/// <summary>
		/// Forwards the write to the record that BYC.ZB returns; only the overload without an index
		/// ignores a negative id.
		/// </summary>
		public void AE(int id, string tableName, string columnName, int index, object value)
		{
			OBB linked = BYC.ZB(id);
			linked.AE(tableName, columnName, index, value);
		}

		public void AE(int id, string tableName, string columnName, object value)
		{
			if (id < 0)
			{
				return;
			}
			OBB linked = BYC.ZB(id);
			linked.AE(tableName, columnName, 0, value);
		}

		/// <summary>
		/// Any exception here is discarded, so a failed write leaves no trace for the caller.
		/// </summary>
		private void AE(OBB.DataHolder dataHolder, string tableName, string columnName, int index, object value)
		{
			try
			{
				if (dataHolder == null)
				{
					return;
				}
				DataTable dataTable = dataHolder.GetTable(tableName);
				this.AE(dataHolder, dataTable, columnName, index, value);
			}
			catch (Exception)
			{
			}
		}

		/// <summary>
		/// Core write. A null value is ignored. An empty value becomes the zero of a Double, Int32
		/// or Int16 column; a missing column makes the type lookup throw, which ends the call.
		/// </summary>
		private void AE(OBB.DataHolder dataHolder, DataTable dataTable, string columnName, int index, object value)
		{
			object obj = value;
			if (dataHolder == null || value == null)
			{
				return;
			}
			if (dataTable == null)
			{
				return;
			}
			string tableName = dataTable.TableName;
			string text = "";
			try
			{
				text = dataTable.Columns[columnName].DataType.ToString();
				if (obj.ToString().Length == 0)
				{
					string key;
					if ((key = text) != null)
					{
						if (!(key == "System.Double"))
						{
							if (key == "System.Int32")
							{
								obj = 0;
							}
							else if (key == "System.Int16")
							{
								obj = (short)0;
							}
						}
						else
						{
							obj = 0.0;
						}
					}
				}
			}
			catch (Exception)
			{
				return;
			}
			// String columns get the trimmed text. A string written to an Int32, Int16 or Double
			// column has every '.' removed before parsing and falls back to zero if parsing fails,
			// so '1.234.567' becomes 1234567. Other column types keep the value as given.
			if (text.Equals("System.String"))
			{
				obj = obj.ToString().Trim();
			}
			else if (obj.GetType().ToString().Equals("System.String"))
			{
				string s = obj.ToString().Replace(".", "");
				string key2;
				if ((key2 = text) != null)
				{
					double num;
					if (!(key2 == "System.Double"))
					{
						int num2;
						if (key2 == "System.Int32")
						{
							if (!int.TryParse(s, out num2))
							{
								obj = 0;
							}
							else
							{
								obj = num2;
							}
						}
						else
						{
							short num3;
							if (key2 == "System.Int16")
							{
								if (!short.TryParse(s, out num3))
								{
									obj = (short)0;
								}
								else
								{
									obj = num3;
								}
							}
						}
					}
					else if (!double.TryParse(s, out num))
					{
						obj = 0.0;
					}
					else
					{
						obj = num;
					}
				}
			}
			// An unchanged value stops here, so no event fires and QG stays as it is. Equals
			// compares boxed types too, so an int 5 against a stored double 5.0 counts as a
			// change.
			if (this.UE(dataHolder, dataTable, columnName, index).Equals(obj))
			{
				return;
			}
			this.holder.Data.QG = true;
			if (dataTable.Columns[columnName] == null)
			{
				return;
			}
			// Changing SkatteDataRepID in SkatteData copies the new id into the rowIndex row of
			// every table in both collections, under isUpdating.
			if (columnName.Equals("SkatteDataRepID") && tableName.Equals("SkatteData"))
			{
				bool h = this.isUpdating;
				this.isUpdating = true;
				DataTableCollection lg = dataHolder.Data.RG();
				IEnumerator enumerator = lg.GetEnumerator();
				{
					while (enumerator.MoveNext())
					{
						object obj2 = enumerator.Current;
						DataTable dataTable2 = (DataTable)obj2;
						dataTable2.Rows[this.rowIndex]["SkatteDataRepID"] = obj;
					}
				}
				DataTableCollection lg2 = dataHolder.Data.SG();
				if (lg2 != null)
				{
					foreach (object obj3 in lg2)
					{
						DataTable dataTable3 = (DataTable)obj3;
						dataTable3.Rows[this.rowIndex]["SkatteDataRepID"] = obj;
					}
				}
				this.isUpdating = h;
			}
			else if (index > 0)
			{
				// For an index above 0, the row at position index is used when its key equals
				// index; otherwise every row carrying that key is written.
				bool flag = false;
				if (index < dataTable.Rows.Count && index == (int)dataTable.Rows[index]["SkatteDataRepTabelID"])
				{
					flag = true;
					dataTable.Rows[index][columnName] = obj;
				}
				else
				{
					IEnumerator enumerator3 = dataTable.Rows.GetEnumerator();
					{
						while (enumerator3.MoveNext())
						{
							object obj4 = enumerator3.Current;
							DataRow dataRow = (DataRow)obj4;
							if (index == (int)dataRow["SkatteDataRepTabelID"])
							{
								flag = true;
								dataRow[columnName] = obj;
							}
						}
					}
				}
				// Without a matching row, rows are appended from the current count up to index;
				// each is zero-filled, tagged with row 0's SkatteDataRepID and keyed by its
				// position, and the value goes into the last one. A table with keys 0 and 1, given
				// index 4, gains keys 2, 3 and 4. If the table already has more than index rows,
				// none is added and nothing is written.
				if (!flag)
				{
					try
					{
						bool h2 = this.isUpdating;
						this.isUpdating = true;
						DataRow dataRow2 = null;
						for (int i = dataTable.Rows.Count; i <= index; i++)
						{
							dataRow2 = dataTable.NewRow();
							IEnumerator enumerator4 = dataTable.Columns.GetEnumerator();
							{
								while (enumerator4.MoveNext())
								{
									object obj5 = enumerator4.Current;
									DataColumn dataColumn = (DataColumn)obj5;
									if (dataColumn.DataType.ToString().Equals("System.Double"))
									{
										dataRow2[dataColumn.ColumnName] = 0.0;
									}
									if (dataColumn.DataType.ToString().Equals("System.Int32"))
									{
										dataRow2[dataColumn.ColumnName] = 0;
									}
								}
							}
							dataRow2["SkatteDataRepID"] = dataTable.Rows[0]["SkatteDataRepID"];
							dataRow2["SkatteDataRepTabelID"] = i;
							dataTable.Rows.Add(dataRow2);
						}
						// The filler rows are built under isUpdating, but the final write comes
						// after the flag is restored, so the handlers see it.
						this.isUpdating = h2;
						if (dataRow2 != null)
						{
							dataRow2[columnName] = obj;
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
				dataTable.Rows[this.rowIndex][columnName] = obj;
			}
			// AcceptChanges commits the write so the row reads as unchanged; the early returns
			// above skip it.
			dataTable.AcceptChanges();
		}

		/// <summary>
		/// Only a linked record passes changes to SkatteData on, through BYC.KB, OB and LB.
		/// isSyncingLinked blocks re-entry while that runs and is cleared afterwards, even when a
		/// call throws.
		/// </summary>
		public void BE(string tableName)
		{
			if (this.isSyncingLinked)
			{
				return;
			}
			if (!this.GC)
			{
				return;
			}
			if (!tableName.Equals("SkatteData"))
			{
				return;
			}
			try
			{
				this.isSyncingLinked = true;
				BYC.KB(this);
				BYC.OB(tableName);
				BYC.LB(this);
			}
			catch (Exception)
			{
				this.isSyncingLinked = false;
			}
			this.isSyncingLinked = false;
		}

		/// <summary>
		/// Counts the rows whose SkatteDataRepID equals the one in the first row of the table that
		/// ZDD.C returns for the data; gives 0 when the table is missing.
		/// </summary>
		public int CE(string tableName)
		{
			int num = 0;
			DataTable dataTable = this.ND(tableName);
			if (dataTable == null)
			{
				return num;
			}
			int num2 = (int)ZDD.C(this.holder.Data).Rows[this.rowIndex]["SkatteDataRepID"];
			IEnumerator enumerator = dataTable.Rows.GetEnumerator();
			{
				while (enumerator.MoveNext())
				{
					DataRow dataRow = (DataRow)enumerator.Current;
					if (num2 == (int)dataRow["SkatteDataRepID"])
					{
						num++;
					}
				}
			}
			return num;
		}

		/// <summary>
		/// Adds date only if no row's Dato text already equals it. The new key is one above the
		/// highest key in the table, so keys 0, 2 and 5 give 6, and an empty table gives 1. The row
		/// joins the table before its values are set, so each write reaches the column handlers.
		/// </summary>
		private void AddDate(string date, string tableName)
		{
			bool flag = false;
			DataTable dataTable = this.ND(tableName);
			int num = 0;
			IEnumerator enumerator = dataTable.Rows.GetEnumerator();
			{
				while (enumerator.MoveNext())
				{
					DataRow dataRow = (DataRow)enumerator.Current;
					if (dataRow["Dato"].ToString().Equals(date))
					{
						flag = true;
						break;
					}
					int num2 = Convert.ToInt32(dataRow["SkatteDataRepTabelID"]);
					if (num2 > num)
					{
						num = num2;
					}
				}
			}
			if (!flag)
			{
				DataRow dataRow2 = dataTable.NewRow();
				dataTable.Rows.Add(dataRow2);
				dataRow2["SkatteDataRepID"] = this.J;
				dataRow2["SkatteDataRepTabelID"] = num + 1;
				dataRow2["Dato"] = date;
				dataTable.AcceptChanges();
			}
		}

		/// <summary>
		/// Removes the first row whose Dato equals date, blanking Dato first so listeners see that
		/// change. The loop stops at once, because removing a row invalidates the enumerator.
		/// </summary>
		private void RemoveDate(string date, string tableName)
		{
			DataTable dataTable = this.ND(tableName);
			IEnumerator enumerator = dataTable.Rows.GetEnumerator();
			{
				while (enumerator.MoveNext())
				{
					DataRow dataRow = (DataRow)enumerator.Current;
					if (dataRow["Dato"].ToString().Equals(date))
					{
						dataRow["Dato"] = "";
						dataTable.Rows.Remove(dataRow);
						dataTable.AcceptChanges();
						break;
					}
				}
			}
		}

		public void FE(string date)
		{
			this.AddDate(date, "ForskerordningDage");
		}

		public void GE(string date)
		{
			this.AddDate(date, "LonudbetalingDage");
		}

		public void HE(string date)
		{
			this.AddDate(date, "BegrensningDage");
		}

		public void IE(string date)
		{
			this.RemoveDate(date, "ForskerordningDage");
		}

		public void JE(string date)
		{
			this.RemoveDate(date, "LonudbetalingDage");
		}

		public void KE(string date)
		{
			this.RemoveDate(date, "BegrensningDage");
		}

		/// <summary>
		/// Returns every Dato in row order, blanks included; the table must exist, because a null
		/// from ND makes the call throw.
		/// </summary>
		public StringCollection LE(string tableName)
		{
			StringCollection stringCollection = new StringCollection();
			DataTable dataTable = this.ND(tableName);
			IEnumerator enumerator = dataTable.Rows.GetEnumerator();
			{
				while (enumerator.MoveNext())
				{
					DataRow dataRow = (DataRow)enumerator.Current;
					stringCollection.Add(dataRow["Dato"].ToString());
				}
			}
			return stringCollection;
		}

		public StringCollection ME()
		{
			return this.LE("ForskerordningDage");
		}

		public StringCollection NE()
		{
			return this.LE("LonudbetalingDage");
		}

		public StringCollection OE()
		{
			return this.LE("BegrensningDage");
		}

		/// <summary>
		/// Tries to unbox an int first; a double cell fails that and falls back to QE truncated, so
		/// 3.7 gives 3.
		/// </summary>
		public int PE(string tableName, string columnName)
		{
			try
			{
				return (int)this.UE(tableName, columnName);
			}
			catch (Exception)
			{
			}
			return (int)this.QE(tableName, columnName);
		}

		public int PE(string tableName, string columnName, int index)
		{
			try
			{
				return (int)this.UE(tableName, columnName, index);
			}
			catch (Exception)
			{
			}
			return (int)this.QE(tableName, columnName, index);
		}

		/// <summary>
		/// Excluded tables give 0.0. The (double) cast succeeds only for a boxed double, so an
		/// Int32 cell or an empty-string result comes back as 0.0.
		/// </summary>
		public double QE(string tableName, string columnName)
		{
			double result;
			try
			{
				if (this.IsExcluded(tableName))
				{
					return 0.0;
				}
				result = (double)this.UE(tableName, columnName);
			}
			catch (Exception)
			{
				result = 0.0;
			}
			return result;
		}

		public double QE(DataTable table, string columnName)
		{
			double result;
			try
			{
				result = (double)this.UE(table, columnName);
			}
			catch (Exception)
			{
				result = 0.0;
			}
			return result;
		}

		public double QE(int id, string tableName, string columnName)
		{
			double result;
			try
			{
				result = (double)this.UE(id, tableName, columnName);
			}
			catch (Exception)
			{
				result = 0.0;
			}
			return result;
		}

		/// <summary>
		/// Adds up TE(tableName, 'SkatteDataRepID', i) for each i from 0 while i stays below CE,
		/// which is recomputed on each pass.
		/// </summary>
		public double RE(string tableName)
		{
			double num = 0.0;
			int num2 = 0;
			while (num2 < this.CE(tableName))
			{
				num += this.TE(tableName, "SkatteDataRepID", num2);
				num2++;
			}
			return num;
		}

		public string SE(int id, string tableName, string columnName)
		{
			string result;
			try
			{
				result = this.UE(id, tableName, columnName).ToString();
			}
			catch (Exception)
			{
				result = "";
			}
			return result;
		}

		public double QE(string tableName, string columnName, int index)
		{
			double result;
			try
			{
				if (this.IsExcluded(tableName))
				{
					result = 0.0;
				}
				else
				{
					result = (double)this.UE(this.holder, tableName, columnName, index);
				}
			}
			catch (Exception)
			{
				result = 0.0;
			}
			return result;
		}

		public double QE(DataTable table, string columnName, int index)
		{
			double result;
			try
			{
				result = (double)this.UE(this.holder, table, columnName, index);
			}
			catch (Exception)
			{
				result = 0.0;
			}
			return result;
		}

		/// <summary>
		/// Convert.ToInt32 rounds rather than truncates, so a 3.7 cell gives 4 here but 3 from PE;
		/// an empty string fails the conversion and gives 0.
		/// </summary>
		public int TE(string tableName, string columnName, int index)
		{
			int result;
			try
			{
				if (this.IsExcluded(tableName))
				{
					result = 0;
				}
				else
				{
					result = Convert.ToInt32(this.UE(this.holder, tableName, columnName, index));
				}
			}
			catch (Exception)
			{
				result = 0;
			}
			return result;
		}

		public int TE(string tableName, string columnName)
		{
			int result;
			try
			{
				if (this.IsExcluded(tableName))
				{
					result = 0;
				}
				else
				{
					result = Convert.ToInt32(this.UE(this.holder, tableName, columnName));
				}
			}
			catch (Exception)
			{
				result = 0;
			}
			return result;
		}

		public int TE(int id, string tableName, string columnName)
		{
			OBB linked = BYC.ZB(id);
			return linked.TE(tableName, columnName);
		}

		public string SE(string tableName, string columnName, int index)
		{
			string result;
			try
			{
				if (this.IsExcluded(tableName))
				{
					result = "";
				}
				else
				{
					result = this.UE(this.holder, tableName, columnName, index).ToString();
				}
			}
			catch (Exception)
			{
				result = "";
			}
			return result;
		}

		/// <summary>
		/// Unlike the indexed overload, it has no catch of its own; the lookup below already turns
		/// failures into text.
		/// </summary>
		public string SE(string tableName, string columnName)
		{
			if (this.IsExcluded(tableName))
			{
				return "";
			}
			return this.UE(this.holder, tableName, columnName).ToString();
		}

		public object UE(int id, string tableName, string columnName, int index)
		{
			OBB linked = BYC.ZB(id);
			return linked.UE(tableName, columnName, index);
		}

		public object UE(int id, string tableName, string columnName)
		{
			OBB linked = BYC.ZB(id);
			return linked.UE(tableName, columnName);
		}

		private object UE(OBB.DataHolder dataHolder, string tableName, string columnName, int index)
		{
			object result;
			try
			{
				result = this.UE(dataHolder, dataHolder.GetTable(tableName), columnName, index);
			}
			catch (Exception)
			{
				result = "";
			}
			return result;
		}

		/// <summary>
		/// Index -1 and index 0 both read position 0. A positive index uses position index when
		/// that row's key matches; otherwise it scans for the key, and failing that returns the
		/// column's zero or an empty string. With keys 0, 1 and 3, index 3 finds position 2, while
		/// index 2 finds nothing. A missing table or any exception, including one from a negative
		/// index other than -1, gives an empty string.
		/// </summary>
		private object UE(OBB.DataHolder dataHolder, DataTable table, string columnName, int index)
		{
			object result;
			try
			{
				if (table == null)
				{
					result = "";
				}
				else
				{
					if (index != -1)
					{
						if (index != 0)
						{
							if (index < table.Rows.Count)
							{
								if (index == (int)table.Rows[index]["SkatteDataRepTabelID"])
								{
									result = table.Rows[index][columnName];
									return result;
								}
							}
							IEnumerator enumerator = table.Rows.GetEnumerator();
							{
								while (enumerator.MoveNext())
								{
									object obj = enumerator.Current;
									DataRow dataRow = (DataRow)obj;
									if (index == (int)dataRow["SkatteDataRepTabelID"])
									{
										result = dataRow[columnName];
										return result;
									}
								}
							}
							if (table.Columns[columnName].DataType == typeof(double))
							{
								result = 0.0;
								return result;
							}
							if (table.Columns[columnName].DataType == typeof(int))
							{
								result = 0;
								return result;
							}
							result = "";
							return result;
						}
					}
					result = table.Rows[0][columnName];
				}
			}
			catch (Exception)
			{
				result = "";
			}
			return result;
		}

		public DataTable VE
		{
			set
			{
				this.fieldMap = value;
			}
		}

		/// <summary>
		/// Finds the first map row whose Navn equals name and reads the cell named by that row's
		/// Tabel and Feltnavn columns; gives 0.0 when no map is set or no row matches.
		/// </summary>
		public object WE(string group, string name)
		{
			if (this.fieldMap == null)
			{
				return 0.0;
			}
			IEnumerator enumerator = this.fieldMap.Rows.GetEnumerator();
			{
				while (enumerator.MoveNext())
				{
					DataRow dataRow = (DataRow)enumerator.Current;
					if (dataRow["Navn"].Equals(name))
					{
						object result = this.UE(dataRow["Tabel"].ToString(), dataRow["Feltnavn"].ToString());
						return result;
					}
				}
			}
			return 0.0;
		}

		/// <summary>
		/// Excluded tables read as zero or empty through UE, QE, TE, SE and AF, but writes through
		/// AE still reach them. YE clears the whole list.
		/// </summary>
		public void XE(string tableName)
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

		public void YE()
		{
			this.excludedTables = null;
		}

		private bool IsExcluded(string tableName)
		{
			return this.excludedTables != null && this.excludedTables.Contains(tableName);
		}

		/// <summary>
		/// An excluded table returns the zero of a Double or Int32 column, or an empty string for
		/// other columns and for missing ones.
		/// </summary>
		public object UE(string tableName, string columnName, int index)
		{
			if (this.excludedTables != null && this.excludedTables.Contains(tableName))
			{
				DataTable dataTable = this.holder.GetTable(tableName);
				if (dataTable.Columns.Contains(columnName))
				{
					DataColumn dataColumn = dataTable.Columns[columnName];
					if (dataColumn.DataType == typeof(double))
					{
						return 0.0;
					}
					if (dataColumn.DataType == typeof(int))
					{
						return 0;
					}
					return "";
				}
				else
				{
					return "";
				}
			}
			return this.UE(this.holder, tableName, columnName, index);
		}

		public object UE(DataTable table, string columnName)
		{
			return this.UE(this.holder, table, columnName);
		}

		public object UE(string tableName, string columnName)
		{
			if (this.excludedTables != null && this.excludedTables.Contains(tableName))
			{
				DataTable dataTable = this.holder.GetTable(tableName);
				if (dataTable.Columns.Contains(columnName))
				{
					DataColumn dataColumn = dataTable.Columns[columnName];
					if (dataColumn.DataType == typeof(double))
					{
						return 0.0;
					}
					if (dataColumn.DataType == typeof(int))
					{
						return 0;
					}
					return "";
				}
				else
				{
					return "";
				}
			}
			return this.UE(this.holder, tableName, columnName);
		}

		/// <summary>
		/// Reads the rowIndex row. On failure, with A set and dialogs not suppressed, a message box
		/// offers Abort, Retry and Ignore: Abort silences the boxes for every instance and returns
		/// the fixed fallback text, and any other choice returns an empty string. Without a dialog,
		/// the fallback text is returned.
		/// </summary>
		private object UE(OBB.DataHolder dataHolder, DataTable dataTable, string columnName)
		{
			try
			{
				return dataTable.Rows[this.rowIndex][columnName];
			}
			catch (Exception)
			{
				if (OBB.A && !OBB.suppressErrorDialogs)
				{
					DialogResult dialogResult = MessageBox.Show(JDD.B(49771) + dataTable.TableName + " Felt: " + columnName + JDD.B(49813), "Fejl ved hentning af oplysningerne fra databasen", MessageBoxButtons.AbortRetryIgnore, MessageBoxIcon.Question);
					if (dialogResult == DialogResult.Abort)
					{
						OBB.suppressErrorDialogs = true;
					}
					else
					{
						return "";
					}
				}
				return JDD.B(483);
			}
		}

		/// <summary>
		/// A null holder gives an empty string; a missing table follows the same dialog rules as a
		/// failed cell read.
		/// </summary>
		private object UE(OBB.DataHolder dataHolder, string tableName, string columnName)
		{
			try
			{
				if (dataHolder == null)
				{
					return "";
				}
				DataTable dataTable = dataHolder.GetTable(tableName);
				if (dataTable == null)
				{
					if (OBB.A && !OBB.suppressErrorDialogs)
					{
						DialogResult dialogResult = MessageBox.Show(JDD.B(49771) + tableName + JDD.B(49813), "Fejl ved hentning af oplysningerne fra databasen", MessageBoxButtons.AbortRetryIgnore, MessageBoxIcon.Question);
						if (dialogResult == DialogResult.Abort)
						{
							OBB.suppressErrorDialogs = true;
						}
						else
						{
							return "";
						}
					}
					return JDD.B(483);
				}
				return this.UE(dataHolder, dataTable, columnName);
			}
			catch (Exception)
			{
			}
			return JDD.B(483);
		}

		/// <summary>
		/// Sums a Double column over all rows, skipping nulls; cells that fail the double unbox,
		/// and a missing column, are skipped by the catch. Rows of 1.5, null and 2.0 give 3.5.
		/// </summary>
		public double AF(DataTable table, string columnName)
		{
			double num = 0.0;
			int i = 0;
			while (i < table.Rows.Count)
			{
				try
				{
					if (!table.Rows[i].IsNull(table.Columns[columnName]))
					{
						num += (double)table.Rows[i][columnName];
					}
				}
				catch (Exception)
				{
				}
				i++;
			}
			return num;
		}

		public double AF(string tableName, string columnName)
		{
			if (this.IsExcluded(tableName))
			{
				return 0.0;
			}
			DataTable dataTable = this.ND(tableName);
			if (dataTable == null)
			{
				return 0.0;
			}
			return this.AF(dataTable, columnName);
		}

		/// <summary>
		/// True for Double, Int32, Int16 and Boolean columns; a missing table or column gives
		/// false.
		/// </summary>
		public bool BF(string tableName, string columnName)
		{
			DataTable dataTable = this.ND(tableName);
			if (dataTable != null && dataTable.Columns[columnName] != null)
			{
				string text = dataTable.Columns[columnName].DataType.ToString();
				if (text.Contains("System.Double") || text.Contains("System.Int32") || text.Contains("System.Int16") || text.Contains("System.Boolean"))
				{
					return true;
				}
			}
			return false;
		}

		public void CF(object source, string name)
		{
			BYC.MB(source, name);
		}

		private void OnTableLoaded(string tableName)
		{
			if (this.P != null)
			{
				GBK.B(this.P, this, tableName);
			}
		}

		public void EF(UEC target, VEC type)
		{
			BYC.NB(target, type);
		}

		/// <summary>
		/// Builds the handler map once, on the first call, then looks up a handler. Keys are table
		/// names, with an index appended for the later slots, and each slot shares one handler
		/// object across its tables. Building writes keys into the keyed tables through AE, which
		/// appends rows up to each index, and it runs under isUpdating.
		/// </summary>
		public ER FF(string key, int index)
		{
			if (this.handlerMap == null)
			{
				this.handlerMap = new Hashtable();
				bool h = this.isUpdating;
				this.isUpdating = true;
				OXC oxc = new OXC(this);
				this.handlerMap.Add("SkatteData", oxc);
				this.handlerMap.Add("ArbejdstidStart", oxc);
				this.handlerMap.Add("ForskerordningDage", oxc);
				OEC oec = new OEC(this, 0);
				this.handlerMap.Add("InformationOmDato", oec);
				this.handlerMap.Add("InformationOmDatoExtra", oec);
				this.handlerMap.Add("LonudbetalingDage", oec);
				this.handlerMap.Add("LonudbetalingMaaneder", oec);
				int i;
				for (i = 1; i < 6; i++)
				{
					this.AE("InformationOmDato", "SkatteDataRepTabelID", i, i);
					this.AE("InformationOmDatoExtra", "SkatteDataRepTabelID", i, i);
					this.AE("LonudbetalingDage", "SkatteDataRepTabelID", i, i);
					this.AE("LonudbetalingMaaneder", "SkatteDataRepTabelID", i, i);
					oec = new OEC(this, i);
					this.handlerMap.Add("InformationOmDato" + i, oec);
					this.handlerMap.Add("InformationOmDatoExtra" + i, oec);
					this.handlerMap.Add("LonudbetalingDage" + i, oec);
					this.handlerMap.Add("LonudbetalingMaaneder" + i, oec);
				}
				// NC is read only when the map is built, so a later form-type change has no effect
				// until DD discards the map. With the fixed code, CXC and HYC serve some groups,
				// for indices below 18 in the 1-to-23 loop.
				bool flag = this.NC.Equals(JDD.B(443));
				TEC tec;
				if (flag)
				{
					tec = new CXC(this, 0);
					this.handlerMap.Add("UdsendteFm", tec);
					this.handlerMap.Add("UdsendteFmHallucinogene", tec);
					this.handlerMap.Add("UdsendteFmLavIndkomst", tec);
					this.handlerMap.Add("UdsendteFmRegionalemidler", tec);
					this.handlerMap.Add("UdsendteFmTransport", tec);
				}
				else
				{
					tec = new TEC(this, 0);
				}
				this.handlerMap.Add("AktieMedarbejder", tec);
				this.handlerMap.Add("AktieMedarbejderExtra", tec);
				this.handlerMap.Add("UdenlandskLoenModRetsatkoerelse", tec);
				this.handlerMap.Add("UdenlandskLoenPensionModRetsatkoerelse", tec);
				// Hashtable.Add throws on a repeated key, so any new key must differ from every
				// other key added here.
				for (i = 1; i < 24; i++)
				{
					this.AE("AktieMedarbejder", "SkatteDataRepTabelID", i, i);
					this.AE("AktieMedarbejderExtra", "SkatteDataRepTabelID", i, i);
					this.AE("UdenlandskLoenModRetsatkoerelse", "SkatteDataRepTabelID", i, i);
					this.AE("UdenlandskLoenPensionModRetsatkoerelse", "SkatteDataRepTabelID", i, i);
					if (i >= 18)
					{
						this.AE("InformationOmDato24", "SkatteDataRepTabelID", i, i);
					}
					if (!flag || i >= 18)
					{
						tec = new TEC(this, i);
					}
					else
					{
						this.AE("UdsendteFm", "SkatteDataRepTabelID", i, i);
						this.AE("UdsendteFmHallucinogene", "SkatteDataRepTabelID", i, i);
						this.AE("UdsendteFmLavIndkomst", "SkatteDataRepTabelID", i, i);
						this.AE("UdsendteFmRegionalemidler", "SkatteDataRepTabelID", i, i);
						this.AE("UdsendteFmKontantstoette", "SkatteDataRepTabelID", i, i);
						this.AE("UdsendteFmTransport", "SkatteDataRepTabelID", i, i);
						tec = new CXC(this, i);
						this.handlerMap.Add("UdsendteFm" + i, tec);
						this.handlerMap.Add("UdsendteFmHallucinogene" + i, tec);
						this.handlerMap.Add("UdsendteFmLavIndkomst" + i, tec);
						this.handlerMap.Add("UdsendteFmRegionalemidler" + i, tec);
						this.handlerMap.Add("UdsendteFmKontantstoette" + i, tec);
						this.handlerMap.Add("UdsendteFmTransport" + i, tec);
					}
					this.handlerMap.Add("AktieMedarbejderExtra" + i, tec);
					this.handlerMap.Add("UdenlandskLoenModRetsatkoerelseExtra" + i, tec);
					this.handlerMap.Add("UdenlandskLoenPensionModRetsatkoerelseExtra" + i, tec);
					this.handlerMap.Add("OevrigeVirksomheder" + i, tec);
					if (i >= 18)
					{
						this.handlerMap.Add("InformationOmDatoExtra" + i, tec);
					}
				}
				IYC iyc = new IYC(this);
				this.handlerMap.Add("AktieMedarbejderDage", iyc);
				this.handlerMap.Add("AktieMedarbejderDageExtra", iyc);
				this.handlerMap.Add("LonudbetalingDageExtra", iyc);
				this.handlerMap.Add("UdenlandskLoenDageModRetsatkoerelseExtra", iyc);
				this.handlerMap.Add("UdenlandskLoenPensionDageModRetsatkoerelseExtra", iyc);
				YEC yec;
				if (flag)
				{
					yec = new HYC(this, 0);
					this.handlerMap.Add("AktieMedarbejderAntalAar", yec);
					this.handlerMap.Add("UdsendteFmAntalAar", yec);
				}
				else
				{
					yec = new YEC(this, 0);
				}
				this.handlerMap.Add("AktieMedarbejderDageOevrigeVirksomheder", yec);
				this.handlerMap.Add("UdenlandskLoenDageModRetsatkoerelseOevrigeVirksomheder", yec);
				for (i = 1; i < 12; i++)
				{
					this.AE("AktieMedarbejderDageOevrigeVirksomheder", "SkatteDataRepTabelID", i, i);
					this.AE("UdenlandskLoenDageModRetsatkoerelseOevrigeVirksomheder", "SkatteDataRepTabelID", i, i);
					if (flag)
					{
						this.AE("AktieMedarbejderAntalAar", "SkatteDataRepTabelID", i, i);
						this.AE("UdsendteFmAntalAar", "SkatteDataRepTabelID", i, i);
						yec = new HYC(this, i);
						this.handlerMap.Add("AktieMedarbejderAntalAar" + i, yec);
						this.handlerMap.Add("UdsendteFmAntalAar" + i, yec);
					}
					else
					{
						yec = new YEC(this, i);
					}
					this.handlerMap.Add("AktieMedarbejderDageOevrigeVirksomheder" + i, yec);
					this.handlerMap.Add("UdenlandskLoenDageModRetsatkoerelseOevrigeVirksomheder" + i, yec);
				}
				CYC cyc = new CYC(this, 0);
				this.handlerMap.Add("AktieMedarbejderAktie", cyc);
				for (i = 1; i < 3; i++)
				{
					this.AE("AktieMedarbejderAktie", "SkatteDataRepTabelID", i, i);
					cyc = new CYC(this, i);
					this.handlerMap.Add("AktieMedarbejderAktie" + i, cyc);
				}
				RBB rbb = new RBB(this);
				this.handlerMap.Add("Skema01_01", rbb);
				this.handlerMap.Add("AEmoluments", rbb);
				this.handlerMap.Add("ANonResidentRemuneration", rbb);
				HBB hbb = new HBB(this);
				this.handlerMap.Add("Udenlandske_Sambeskatningsforhold", hbb);
				this.handlerMap.Add(JDD.B(50426), hbb);
				this.handlerMap.Add(JDD.B(50445), hbb);
				SEC sec = new SEC(this);
				this.handlerMap.Add("Skema01", sec);
				SBB sbb = new SBB(this);
				this.handlerMap.Add("SkatteDataAdr", sbb);
				this.handlerMap.Add("KontrolleraOm", sbb);
				PEC pec = new PEC(this);
				this.handlerMap.Add("Kundeoplysninger", pec);
				GBB gbb = new GBB(this);
				this.handlerMap.Add("Skema02", gbb);
				this.isUpdating = h;
			}
			ER er = null;
			// A non-zero index first tries key, the JDD.B(13798) text and the index joined
			// together, then falls back to the plain key; a missing entry gives null.
			if (index != 0)
			{
				er = (this.handlerMap[key + JDD.B(13798) + index] as ER);
			}
			if (er == null)
			{
				er = (this.handlerMap[key] as ER);
			}
			return er;
		}

		/// <summary>
		/// GF and HF build a key through XEC and register target under it with BYC.NB.
		/// </summary>
		public void GF(UEC target, VEC type, string name)
		{
			string handlerKey = XEC.I(type, name);
			BYC.NB(handlerKey, target);
		}

		public void HF(UEC target, VEC type, string name, string detail)
		{
			string handlerKey = XEC.J(type, name, detail);
			BYC.NB(handlerKey, target);
		}

		/// <summary>
		/// A turns on the message boxes in the two-argument UE reads.
		/// </summary>
		public static bool A;

		/// <summary>
		/// B and C are the year values that YB, ZB and AC compare against: C directly, and B plus
		/// one in ZB.
		/// </summary>
		public static int B = 2011;

		public static string C = "2012";

		/// <summary>
		/// Ordered pairs checked by ZD.
		/// </summary>
		private static string[,] relatedTables = new string[,]
		{
			{
				"Skat",
				"SkatSatser"
			},
			{
				"Skat",
				"SkatNaevn"
			},
			{
				"SkatRelaterEtSkatRepID",
				"SkatRelaterEtSkatID"
			},
			{
				"SkatData",
				"SkatData"
			},
			{
				"SkatNaevn",
				"REdogNaevn"
			},
			{
				"SkatSatser",
				"REdogSatser"
			},
			{
				"FormularOptioner",
				"SkatteFormularOptioner"
			},
			{
				"FormularOptioner",
				"SkatteFormularOptioner"
			},
			{
				"ICDatasource",
				"ICDatasourceStamData"
			},
			{
				"Kundeoplysninger",
				"KundeoplysningerSek"
			}
		};

		/// <summary>
		/// When true, the column handlers treat changes as they do during an update.
		/// </summary>
		private bool ignoreChanges;

		private OBB.DataHolder holder;

		/// <summary>
		/// Row used by unkeyed reads and writes; it stays 0.
		/// </summary>
		private int rowIndex;

		/// <summary>
		/// isUpdating holds back N and QG; notifyWhileUpdating still lets O through while
		/// isUpdating or ignoreChanges is set.
		/// </summary>
		private bool isUpdating;

		private bool notifyWhileUpdating;

		/// <summary>
		/// J is this record's SkatteDataRepID; the parameterless and isSecondary constructors and
		/// DD set it to -1.
		/// </summary>
		public int J;

		public int K;

		/// <summary>
		/// Built lazily by FF and cleared by DD.
		/// </summary>
		private Hashtable handlerMap;

		private DR drValue;

		private string formTypeOverride = "";

		/// <summary>
		/// Tracking state for the SD(string)/TD(string) pair.
		/// </summary>
		private bool pendingTableChanged;

		private string pendingTableName = "";

		private bool isSyncingLinked;

		/// <summary>
		/// Map table read by WE and set through VE.
		/// </summary>
		private DataTable fieldMap;

		/// <summary>
		/// Static, so choosing Abort in one record's dialog silences the dialogs for all records.
		/// </summary>
		private static bool suppressErrorDialogs;

		private StringCollection excludedTables;

		/// <summary>
		/// Owns the data and the calculation object; DD disposes the data and drops the holder.
		/// </summary>
		private sealed class DataHolder
		{
			public bool IsModified
			{
				get
				{
					return this.Data.QG;
				}
			}

			public DataTable GetTable(string tableName)
			{
				return this.Data.TG(tableName);
			}

			public ZWC Data = new ZWC();

			public WBB Calculation = null;
		}

		public delegate void KBB(object sender, OBB.JBB args);

		/// <summary>
		/// A is the table name, B the column name, C the row key (or -1 for unkeyed tables) and D
		/// the new value.
		/// </summary>
		public sealed class JBB : EventArgs
		{
			public JBB(string tableName, string columnName, int index, object value)
			{
				this.A = tableName;
				this.B = columnName;
				this.C = index;
				this.D = value;
			}

			public readonly string A;

			public readonly string B;

			public readonly int C;

			public readonly object D;
		}

		public delegate void LBB(object sender, string tableName);

		public delegate void MBB(object sender, string tableName);

		public delegate void NBB();
	}
}
