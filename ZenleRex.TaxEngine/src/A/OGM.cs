/*
 * Reports whether the statement has any content, and copies mapped source values into its target
 * tables for row IE before LUK calculates.
 */
namespace A
{
	public partial class OGM
	{
		public override bool FVZ
		{
			get
			{
				// Returns false only when both income N and the final QK are zero by ZQZ.
				if (ZQZ(part2Row.N))
				{
					return !ZQZ(part2Row.QK);
				}
				return true;
			}
		}

		/// <summary>
		/// Called by LUK once per stale flag. It copies every mapping row's source value into its
		/// target for row IE, then the combined sums, then three text fields.
		/// </summary>
		private void CopyMappedValues()
		{
			if (readOnly)
			{
				return;
			}
			System.Data.DataTable mappingTable = MappingTable;
			string sourceTable = "";
			string sourceColumn = "";
			string targetTable = "";
			string targetColumn = "";
			foreach (System.Data.DataRow item in mappingTable.Rows)
			{
				sourceTable = (string)item[YNM.K(465864)];
				sourceColumn = (string)item[YNM.K(465873)];
				targetTable = (string)item[YNM.K(465882)];
				targetColumn = (string)item[YNM.K(465891)];
				// An empty value in the YNM.K(16856) source column is skipped, so a blank source
				// does not overwrite the existing target.
				if (sourceColumn.Equals(YNM.K(16856)) && P.XF(sourceTable, sourceColumn, IE).Length == 0)
				{
					continue;
				}
				P.BU(targetTable, targetColumn, IE, P.QF(sourceTable, sourceColumn, IE));
			}
			CopyCombinedValues();
			P.BU(YNM.K(18528), YNM.K(9420), IE, P.XF(YNM.K(202), YNM.K(466816), IE));
			P.BU(YNM.K(18528), YNM.K(466827), IE, P.XF(YNM.K(202), YNM.K(466834), IE));
			P.BU(YNM.K(18528), YNM.K(466845), IE, P.XF(YNM.K(202), YNM.K(466852), IE));
		}
	}
}
