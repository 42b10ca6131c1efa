/*
 * Keeps this statement's rows in step with edits and writes its results back to the KEY80 summary
 * table. Both KVZ overloads call the base method and then LUK, so every edit ends in a full
 * recalculation. The two-argument form first brings in the edited value: either through the
 * combined-value copy, or through the single mapping row whose source table and column match the
 * edit.
 */
using System.Data;
using System.Resources;

namespace A
{
	public partial class OGM
	{
		/// <summary>
		/// Each call writes one sum of YNM.K(1430) columns into one YNM.K(18541) column for row IE.
		/// It does nothing when readOnly is set.
		/// </summary>
		private void CopyCombinedValues()
		{
			if (!readOnly)
			{
				P.BU(YNM.K(18541), YNM.K(466863), IE, P.AF(YNM.K(1430), YNM.K(466872), IE) + P.AF(YNM.K(1430), YNM.K(466881), IE));
				P.BU(YNM.K(18541), YNM.K(466890), IE, P.AF(YNM.K(1430), YNM.K(466899), IE) + P.AF(YNM.K(1430), YNM.K(466908), IE) + P.AF(YNM.K(1430), YNM.K(466917), IE) + P.AF(YNM.K(1430), YNM.K(466926), IE));
				P.BU(YNM.K(18541), YNM.K(466935), IE, P.AF(YNM.K(1430), YNM.K(466948), IE) + P.AF(YNM.K(1430), YNM.K(466957), IE));
				P.BU(YNM.K(18541), YNM.K(466966), IE, P.AF(YNM.K(1430), YNM.K(466979), IE) + P.AF(YNM.K(1430), YNM.K(466988), IE));
				P.BU(YNM.K(18541), YNM.K(466997), IE, P.AF(YNM.K(1430), YNM.K(467006), IE) + P.AF(YNM.K(1430), YNM.K(467017), IE));
			}
		}

		public override string KVZ(string changedTable, string changedColumn)
		{
			string result = base.KVZ();
			// An edit under this table prefix marks mapped values as stale, so the LUK call below
			// copies all of them again.
			if (changedTable.StartsWith(YNM.K(464287)))
			{
				mappedValuesCopied = false;
			}
			if (changedColumn.StartsWith(YNM.K(15746)) || changedColumn.StartsWith(YNM.K(467028)))
			{
				CopyCombinedValues();
			}
			else if (!readOnly)
			{
				System.Data.DataTable mappingTable = MappingTable;
				string sourceTable = "";
				string sourceColumn = "";
				string targetTable = "";
				string targetColumn = "";
				// Only the first mapping row matching both column and table is copied. Rows that
				// match the column but not the table are passed over.
				foreach (System.Data.DataRow item in mappingTable.Rows)
				{
					sourceTable = (string)item[YNM.K(465864)];
					sourceColumn = (string)item[YNM.K(465873)];
					if (!sourceColumn.Equals(changedColumn))
					{
						continue;
					}
					if (sourceTable.Equals(changedTable))
					{
						targetTable = (string)item[YNM.K(465882)];
						targetColumn = (string)item[YNM.K(465891)];
						P.BU(targetTable, targetColumn, IE, P.QF(sourceTable, sourceColumn, IE));
						break;
					}
				}
			}
			LUK();
			return result;
		}

		public override string KVZ()
		{
			string result = base.KVZ();
			LUK();
			return result;
		}

		/// <summary>
		/// Writes index into one column and part1Row.Z into another. Every other KEY80 column,
		/// except the three skipped names, is filled from the first of the part 1–4 rows whose
		/// table has that column, in that order. Null source values become 0.0, 0 or "" by column
		/// type. Columns found in none of the four tables are left unchanged.
		/// </summary>
		public void TUK(int index)
		{
			P.BU(dataRep.KEY80, YNM.K(3623), index, index);
			P.BU(dataRep.KEY80, YNM.K(467305), index, part1Row.Z);
			foreach (System.Data.DataColumn column in dataRep.KEY80.Columns)
			{
				if (column.ColumnName.Equals(YNM.K(3623)) || column.ColumnName.Equals(YNM.K(3630)) || column.ColumnName.Equals(YNM.K(467305)))
				{
					continue;
				}
				System.Data.DataRow sourceRow = null;
				if (part1Row.Table.Columns.Contains(column.ColumnName))
				{
					sourceRow = part1Row;
				}
				else if (part2Row.Table.Columns.Contains(column.ColumnName))
				{
					sourceRow = part2Row;
				}
				else if (part3Row.Table.Columns.Contains(column.ColumnName))
				{
					sourceRow = part3Row;
				}
				else if (part4Row.Table.Columns.Contains(column.ColumnName))
				{
					sourceRow = part4Row;
				}
				if (sourceRow != null)
				{
					if (!sourceRow.IsNull(column.ColumnName))
					{
						P.BU(dataRep.KEY80, column.ColumnName, index, sourceRow[column.ColumnName]);
						continue;
					}
					if (column.DataType == typeof(double))
					{
						P.BU(dataRep.KEY80, column.ColumnName, index, 0.0);
					}
					else if (column.DataType == typeof(int))
					{
						P.BU(dataRep.KEY80, column.ColumnName, index, 0);
					}
					else
					{
						P.BU(dataRep.KEY80, column.ColumnName, index, "");
					}
				}
			}
		}
	}
}
