using System;
using System.Data;
using System.IO;

namespace ZenleRex.TaxEngine
{
	/// <summary>
	/// The data of one TaxEngine (TaxEngine.cs): the return's tables, the tables its screens read
	/// (globals, options, name lists and the screens that have occurrences), and a second data
	/// set of extra tables. Every table carries the tax year key; an occurrence table also
	/// carries the occurrence index and row number.
	/// </summary>
	public partial class EngineData : TaxDataRep
	{
		// Columns of the taxpayer's general information that PEExtraInfo (003) writes.
		public const string IS_SPOUSE_DECEASED_1ST_YES = "IS_SPOUSE_DECEASED_1ST_YES";
		public const string PRIOR_NET_INCOME = "PRIOR_NET_INCOME";
		public const string ALIMONY_PAID_TO_SPOUSE = "ALIMONY_PAID_TO_SPOUSE";

		private static readonly string[] OccurrenceTables = {
			QQScreen.COMPARISON, TDTable.PRIMARY_LIST, TDTable.SECONDARY_LIST, TDTable.THIRD_LIST,
			TScreen.SLIP_A, TScreen.SLIP_B, TScreen.SLIP_C, TScreen.SLIP_D,
			TScreen.ENTRY_A, TScreen.ENTRY_B, TScreen.ENTRY_C, TScreen.ENTRY_D,
			TScreen.DETAIL_A, TScreen.DETAIL_B, TScreen.EXTRA_A };

		private bool isLinked;
		private bool isModified;
		private DataSet extraData;
		private MemoryStream extraDataStream;

		public EngineData()
		{
			AddTable(QQScreen.GLOBALS, TMisc.KeyTaxYear, TDField.LINKEDNBR).Columns.AddRange(new DataColumn[] {
				new DataColumn(TDScreen.EFFECTIVEON), new DataColumn(TDScreen.JTCHECKISSDATE),
				new DataColumn(TDField.VERSIONCODE), new DataColumn(TDField.LINKSTATUS),
				new DataColumn(TDField.PROVINCE), new DataColumn(TQQCStateMaster.ABBR),
				new DataColumn(TQQCStateMaster.ON), new DataColumn(TQQCStateMaster.LINKEDABBR) });
			AddTable(QQScreen.OPTIONS).Columns.Add(TDField.OVERRIDE);
			AddTable(QQScreen.SHARED);

			foreach (string name in OccurrenceTables)
			{
				AddTable(name, TMisc.KeyDataIndex, TMisc.KeyRowNumber);
			}
			this.Tables[QQScreen.COMPARISON].Columns.Add(TDField.COMPARISON_KEY);
			this.Tables[TDTable.PRIMARY_LIST].Columns.Add(TMisc.KeyName);
			this.Tables[TDTable.SECONDARY_LIST].Columns.Add(TMisc.KeyName);
			this.Tables[TDTable.THIRD_LIST].Columns.Add(TMisc.KeyName);

			foreach (DataTable table in this.Tables)
			{
				if (!table.Columns.Contains(TMisc.KeyTaxYear))
				{
					table.Columns.Add(TMisc.KeyTaxYear, typeof(int));
				}
			}
		}

		private DataTable AddTable(string name, params string[] intColumns)
		{
			DataTable table = this.Tables.Add(name);
			foreach (string column in intColumns)
			{
				table.Columns.Add(column, typeof(int));
			}
			return table;
		}

		public bool IsLinked
		{
			get { return isLinked; }
			set { isLinked = value; }
		}

		public bool IsModified
		{
			get { return isModified; }
			set { isModified = value; }
		}

		public DataSet ExtraData
		{
			get { return extraData; }
			set { extraData = value; }
		}

		/// <summary>
		/// The extra data as read from a tax file, until SetTaxData reads it into its data set.
		/// </summary>
		public MemoryStream ExtraDataStream
		{
			get { return extraDataStream; }
			set { extraDataStream = value; }
		}

		public bool IsOccurrenceTable(string screen)
		{
			DataTable table = GetTable(screen);
			return table != null && table.Columns.Contains(TMisc.KeyDataIndex);
		}

		public DataTableCollection GetDataTables()
		{
			return this.Tables;
		}

		public DataTableCollection GetExtraDataTables()
		{
			return extraData == null ? null : extraData.Tables;
		}

		public DataTable GetTable(string screen)
		{
			DataTable table = this.Tables[screen];
			if (table == null && extraData != null)
			{
				table = extraData.Tables[screen];
			}
			return table;
		}
	}

	public static class TaxDataUtility
	{
		public static DataTable GetGlobals(TaxDataRep data)
		{
			return data.Tables[QQScreen.GLOBALS];
		}
	}

	/// <summary>
	/// Copies the values of a data set read from a tax file into an engine: each column the
	/// engine's table of the same name has, row by row (an occurrence table's rows by their
	/// occurrence index).
	/// </summary>
	public sealed class TaxDataImporter
	{
		private readonly TaxEngine engine;

		public TaxDataImporter(TaxEngine engine)
		{
			this.engine = engine;
		}

		public void Import(DataSet data)
		{
			foreach (DataTable source in data.Tables)
			{
				DataTable target = engine.GetElementData(source.TableName);
				if (target == null)
				{
					continue;
				}

				bool occurrences = engine.IsOccurrenceTable(source.TableName);
				for (int i = 0; i < source.Rows.Count; i++)
				{
					DataRow row = source.Rows[i];
					int occurrence = 0;
					if (occurrences)
					{
						occurrence = source.Columns.Contains(TMisc.KeyDataIndex) && !row.IsNull(TMisc.KeyDataIndex)
							? Convert.ToInt32(row[TMisc.KeyDataIndex]) : i;
					}
					else if (i > 0)
					{
						break;
					}

					foreach (DataColumn column in source.Columns)
					{
						if (column.ColumnName == TMisc.KeyTaxYear || column.ColumnName == TMisc.KeyDataIndex
							|| !target.Columns.Contains(column.ColumnName) || row.IsNull(column))
						{
							continue;
						}
						engine.UpdateFieldData(source.TableName, column.ColumnName, occurrence, row[column]);
					}
				}
			}
		}
	}
}
