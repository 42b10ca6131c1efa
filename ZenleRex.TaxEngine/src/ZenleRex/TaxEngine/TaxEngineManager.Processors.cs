using System;
using System.Collections;
using System.Data;

namespace ZenleRex.TaxEngine
{
	/// <summary>
	/// The engine manager's side of the tax form processors: the return's typed data
	/// (TaxDataRep) and the processors of its forms.
	/// </summary>
	public partial class TaxEngineManager
	{
		// The form processors the engine holds, by the form name GetProcessor is asked for.
		private static readonly Hashtable ProcessorTypes = new Hashtable(StringComparer.OrdinalIgnoreCase);
		private readonly Hashtable processors = new Hashtable(StringComparer.OrdinalIgnoreCase);

		static TaxEngineManager()
		{
			ProcessorTypes["S3"] = typeof(TaxFormS3Processor);
			ProcessorTypes["GST370"] = typeof(TaxFormGST370Processor);
		}

		/// <summary>
		/// The processor of form name (copy index) for the active return, made on first use;
		/// null for a form the engine holds no processor for.
		/// </summary>
		public TaxFormProcessor GetProcessor(string name, int index)
		{
			Type type = ProcessorTypes[name] as Type;
			if (type == null || DataCache == null)
				return null;
			string key = Current.Id + "|" + name + "|" + index;
			TaxFormProcessor processor = processors[key] as TaxFormProcessor;
			if (processor == null)
			{
				processor = (TaxFormProcessor)Activator.CreateInstance(type, this);
				processors[key] = processor;
			}
			return processor;
		}

		/// <summary>
		/// The T778 (child care) row of the person named, -1 when none.
		/// </summary>
		public int FindT778Index(string fname, string lname)
		{
			for (int i = 0; i < RowCount("T778"); i++)
				if (GetString("T778", "FirstName", i) == fname && GetString("T778", "LastName", i) == lname)
					return i;
			return -1;
		}

		public double GetValue(DataTable table, string columnName, int row)
		{
			return GetValue(table.TableName, columnName, row);
		}

		public void SetData(DataTable table, DataColumn column, int row, object value)
		{
			SetData(table.TableName, column.ColumnName, row, value);
		}
	}
}
