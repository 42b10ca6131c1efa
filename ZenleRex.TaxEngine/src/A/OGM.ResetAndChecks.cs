/*
 * Holds static helpers that work on the shared provider's data set and not on an instance. One
 * clears every KEY80 row to typed empty values. The others report whether a statement's TP-1086,
 * capital cost or TP-1086A totals are non-zero, using a ±0.0001 tolerance.
 */
namespace A
{
	public partial class OGM
	{
		public static void DUK()
		{
			GLM provider = PQM.PK;
			ZenleRex.TaxEngine.TaxQCDataRep dataRep = PQM.PK.QK as ZenleRex.TaxEngine.TaxQCDataRep;
			for (int i = 0; i < dataRep.KEY80.Rows.Count; i++)
			{
				ZenleRex.TaxEngine.TaxQCDataRep.AAZ keyRow = dataRep.KEY80.Rows[i] as ZenleRex.TaxEngine.TaxQCDataRep.AAZ;
				keyRow.K = 0;
				keyRow.A = 0;
				foreach (System.Data.DataColumn column in dataRep.KEY80.Columns)
				{
					// Every column, including K and A, is reset through provider.BU by its type:
					// 0.0 for double, 0 for int, and "" for any other type.
					if (column.DataType == typeof(double))
					{
						provider.BU(dataRep.KEY80, column.ColumnName, i, 0.0);
					}
					else if (column.DataType == typeof(int))
					{
						provider.BU(dataRep.KEY80, column.ColumnName, i, 0);
					}
					else
					{
						provider.BU(dataRep.KEY80, column.ColumnName, i, "");
					}
				}
			}
		}

		public static bool BUK(int key)
		{
			ZenleRex.TaxEngine.TaxQCDataRep dataRep = PQM.PK.QK as ZenleRex.TaxEngine.TaxQCDataRep;
			ZenleRex.TaxEngine.TaxQCDataRep.AFZ found = null;
			// If no row's K matches key, found is left on the last row scanned, so the result
			// comes from that row. It is null only when the table is empty.
			foreach (System.Data.DataRow row in dataRep.TP1086_23_12_p.Rows)
			{
				found = row as ZenleRex.TaxEngine.TaxQCDataRep.AFZ;
				if (found.K == key)
				{
					break;
				}
			}
			if (found != null)
			{
				// Returns true when NM lies outside ±0.0001: NM = -3 gives true, and NM = 0.00005
				// gives false.
				if (found.NM > -0.0001)
				{
					return !(found.NM < 0.0001);
				}
				return true;
			}
			return false;
		}

		public static bool XUK(int key)
		{
			ZenleRex.TaxEngine.TaxQCDataRep dataRep = PQM.PK.QK as ZenleRex.TaxEngine.TaxQCDataRep;
			ZenleRex.TaxEngine.TaxQCDataRep.AXZ found = null;
			foreach (System.Data.DataRow row in dataRep.TP80P3_1.Rows)
			{
				found = row as ZenleRex.TaxEngine.TaxQCDataRep.AXZ;
				if (found.K == key)
				{
					break;
				}
			}
			if (found != null)
			{
				if (found.PZ > -0.0001)
				{
					return !(found.PZ < 0.0001);
				}
				return true;
			}
			return false;
		}

		public static bool WUK(int key)
		{
			ZenleRex.TaxEngine.TaxQCDataRep dataRep = PQM.PK.QK as ZenleRex.TaxEngine.TaxQCDataRep;
			ZenleRex.TaxEngine.TaxQCDataRep.UFZ found = null;
			foreach (System.Data.DataRow row in dataRep.TP1086_23_12A_p.Rows)
			{
				found = row as ZenleRex.TaxEngine.TaxQCDataRep.UFZ;
				if (found.K == key)
				{
					break;
				}
			}
			double total = 0.0;
			if (found != null)
			{
				total = found.D + found.KZ + found.JZ + found.CZ + found.MK;
			}
			// With no row, total stays 0 and the result is false. A total of 0.5 is outside
			// ±0.0001 and gives true.
			return !(total > -0.0001) || !(total < 0.0001);
		}

		public static bool EUK(int key)
		{
			return false;
		}
	}
}
