/*
 * Copies values from the tables of a TRY instance into the OHX instance given to the constructor,
 * mostly one column at a time through the private SetValue helpers, which call destination.VG and
 * discard any exception. Q is the only public entry. It copies a fixed list of columns from the
 * first row of one table, then runs the Copy helpers in a set order. Next it picks at most one
 * region helper by comparing destination.YQ with several keys, and last it copies the multi-row
 * profile and user-form tables column by column. Each helper wraps its body in its own try, so a
 * failure ends only that helper.
 */
using System;
using System.Data;
using ZenleRex.TaxEngine;

namespace A
{
    public class NVX
    {
		/// <summary>
		/// Set once by the constructor; every write in this class goes through this instance,
		/// either by a direct VG call or through SetValue.
		/// </summary>
		private OHX destination;

		public NVX(OHX V)
		{
			this.destination = V;
		}

		/// <summary>
		/// Q is not wrapped in a try, unlike the helpers. An exception from its own direct reads
		/// and VG calls reaches the caller and skips every later step. The helpers it calls catch
		/// their own exceptions, so one failing helper does not stop the next.
		/// </summary>
		public void Q(TRY V)
		{
			// There is no null or empty check here. A missing table or one with no rows throws out
			// of Q before anything is copied.
			DataTable table = V.DX(FQX.D(970));
			DataRow row = table.Rows[0];
			// DataColumnCollection's string indexer returns null for an unknown name, so each
			// column is copied only when the source table actually has it.
			if (table.Columns[FQX.D(3534)] != null)
			{
				// This value goes straight into destination.MH through Convert.ToInt32, outside
				// SetValue. A DBNull or non-numeric value throws and ends Q, whereas the SetValue
				// call below it would swallow a failure.
				this.destination.MH = Convert.ToInt32(row[FQX.D(3534)]);
				this.SetValue(FQX.D(970), FQX.D(3534), 0, row[FQX.D(3534)]);
			}
			if (table.Columns[FQX.D(440348)] != null)
			{
				this.SetValue(FQX.D(970), FQX.D(440348), 0, row[FQX.D(440348)]);
			}
			if (table.Columns[FQX.D(440367)] != null)
			{
				this.SetValue(FQX.D(970), FQX.D(440367), 0, row[FQX.D(440367)]);
			}
			if (table.Columns[FQX.D(16684)] != null)
			{
				this.SetValue(FQX.D(970), FQX.D(16684), 0, row[FQX.D(16684)]);
			}
			if (table.Columns[FQX.D(457569)] != null)
			{
				this.SetValue(FQX.D(970), FQX.D(457569), 0, row[FQX.D(457569)]);
			}
			if (table.Columns[FQX.D(15720)] != null)
			{
				this.SetValue(FQX.D(970), FQX.D(15720), 0, row[FQX.D(15720)]);
			}
			if (table.Columns[FQX.D(440448)] != null)
			{
				this.SetValue(FQX.D(970), FQX.D(440448), 0, row[FQX.D(440448)]);
			}
			// From here, some columns also require a non-null cell, so DBNull is never passed on
			// for them. Columns checked only for existence pass DBNull through unchanged.
			if (table.Columns[FQX.D(457580)] != null && !row.IsNull(FQX.D(457580)))
			{
				this.SetValue(FQX.D(970), FQX.D(457580), 0, row[FQX.D(457580)]);
			}
			if (table.Columns[FQX.D(436467)] != null && !row.IsNull(FQX.D(436467)))
			{
				this.SetValue(FQX.D(970), FQX.D(436467), 0, row[FQX.D(436467)]);
			}
			if (table.Columns[FQX.D(457595)] != null && !row.IsNull(FQX.D(457595)))
			{
				this.SetValue(FQX.D(970), FQX.D(457595), 0, row[FQX.D(457595)]);
			}
			if (table.Columns[FQX.D(6736)] != null && !row.IsNull(FQX.D(6736)))
			{
				this.SetValue(FQX.D(970), FQX.D(6736), 0, row[FQX.D(6736)]);
			}
			if (table.Columns[FQX.D(607)] != null && !row.IsNull(FQX.D(607)))
			{
				this.SetValue(FQX.D(970), FQX.D(607), 0, row[FQX.D(607)]);
			}
			if (table.Columns[FQX.D(457616)] != null && !row.IsNull(FQX.D(457616)))
			{
				this.SetValue(FQX.D(970), FQX.D(457616), 0, row[FQX.D(457616)]);
			}
			if (table.Columns[FQX.D(457629)] != null && !row.IsNull(FQX.D(457629)))
			{
				this.SetValue(FQX.D(970), FQX.D(457629), 0, row[FQX.D(457629)]);
			}
			if (table.Columns[FQX.D(457638)] != null)
			{
				this.SetValue(FQX.D(970), FQX.D(457638), 0, row[FQX.D(457638)]);
			}
			if (table.Columns[FQX.D(457655)] != null)
			{
				this.SetValue(FQX.D(970), FQX.D(457655), 0, row[FQX.D(457655)]);
			}
			if (table.Columns[FQX.D(651)] != null)
			{
				this.SetValue(FQX.D(970), FQX.D(651), 0, row[FQX.D(651)]);
			}
			if (table.Columns[FQX.D(670)] != null)
			{
				this.SetValue(FQX.D(970), FQX.D(670), 0, row[FQX.D(670)]);
			}
			if (table.Columns[FQX.D(7852)] != null)
			{
				this.SetValue(FQX.D(970), FQX.D(7852), 0, row[FQX.D(7852)]);
			}
			if (table.Columns[FQX.D(163)] != null)
			{
				this.SetValue(FQX.D(970), FQX.D(163), 0, row[FQX.D(163)]);
			}
			if (table.Columns[FQX.D(4214)] != null)
			{
				this.SetValue(FQX.D(970), FQX.D(4214), 0, row[FQX.D(4214)]);
			}
			if (table.Columns[FQX.D(428894)] != null)
			{
				this.SetValue(FQX.D(970), FQX.D(428894), 0, row[FQX.D(428894)]);
			}
			if (table.Columns[FQX.D(576)] != null)
			{
				this.SetValue(FQX.D(970), FQX.D(576), 0, row[FQX.D(576)]);
			}
			if (table.Columns[FQX.D(457676)] != null && !row.IsNull(FQX.D(457676)))
			{
				this.SetValue(FQX.D(970), FQX.D(457676), 0, row[FQX.D(457676)]);
			}
			if (table.Columns[FQX.D(440475)] != null)
			{
				this.SetValue(FQX.D(970), FQX.D(440475), 0, row[FQX.D(440475)]);
			}
			if (table.Columns[FQX.D(15127)] != null)
			{
				this.SetValue(FQX.D(970), FQX.D(15127), 0, row[FQX.D(15127)]);
			}
			if (table.Columns[FQX.D(440494)] != null)
			{
				this.SetValue(FQX.D(970), FQX.D(440494), 0, row[FQX.D(440494)]);
			}
			if (table.Columns[FQX.D(457705)] != null)
			{
				this.SetValue(FQX.D(970), FQX.D(457705), 0, row[FQX.D(457705)]);
			}
			if (table.Columns[FQX.D(7869)] != null)
			{
				this.SetValue(FQX.D(970), FQX.D(7869), 0, row[FQX.D(7869)]);
			}
			// Direct VG call, not SetValue, so a failure here propagates out of Q.
			this.destination.VG(FQX.D(8258), FQX.D(25908), V.BG(FQX.D(8258), FQX.D(3948)));
			// Runs before the other helpers; it reads only the FQX.D(4457) table.
			this.CopyRegionFields(V);
			// Converts the KG text into FQX.D(569) when it equals FQX.D(1083), and into an empty
			// string for any other value, including one that differs only in case.
			this.destination.VG(FQX.D(7127), FQX.D(457720), (V.KG(FQX.D(7127), FQX.D(457739)).Equals(FQX.D(1083)) ? FQX.D(569) : ""));
			// The FQX.D(569) marker is passed only when the BG value is strictly positive; zero or
			// a negative amount leads to no call at all.
			if (V.BG(FQX.D(6128), FQX.D(19289)) > 0.0)
			{
				this.destination.VG(FQX.D(6128), FQX.D(457770), FQX.D(569));
			}
			// V.GQ is compared with FQX.D(1316), the same key that selects CopyQuebecData below.
			if (V.GQ.Equals(FQX.D(1316)))
			{
				this.destination.VG(FQX.D(6128), FQX.D(457793), V.BG(FQX.D(18377), FQX.D(23854)));
			}
			// The helpers run in this order; CopyTotals reads destination.YQ itself, and the
			// Quebec path later repeats the FQX.D(457793) write made above.
			this.CopyFirstAmount(V);
			this.CopyOptionalEntry(V);
			this.CopyCalculatedAmount(V);
			this.CopyListRows(V);
			this.CopyTotals(V);
			this.CopyCombinedTotals(V);
			this.CopyScheduleTotals(V);
			this.CopyFlagEntry(V);
			this.CopyRenamedEntries(V);
			this.CopySecondMemberRows(V);
			this.CopyFirstMemberRows(V);
			this.CopyThirdMemberRows(V);
			this.CopyExcessRows(V);
			// YQ is read only after all the common helpers have run. At most one region helper is
			// chosen; a value matching none of the six keys skips region-specific copying.
			string province = this.destination.YQ;
			if (province == FQX.D(748))
			{
				this.CopyRegionOneData(V);
			}
			else if (province == FQX.D(965))
			{
				this.CopyRegionTwoData(V);
			}
			else if (province == FQX.D(4128))
			{
				this.CopyRegionThreeData(V);
			}
			else if (province == FQX.D(1027))
			{
				this.CopyRegionFourData(V);
			}
			else if (province == FQX.D(8001))
			{
				this.CopyRegionFiveData(V);
			}
			else if (province == FQX.D(1316))
			{
				this.CopyQuebecData(V);
			}
			// Row 0 of each of the four profile tables is filled from the single-row values of V,
			// using a different source key for each table: 7127, 7163, 6889 and 6086. The source's
			// own rows then go to rows 1 and up. Row 0 also gets the literal 2020 under column
			// FQX.D(457812).
			int firstRow = 0;
			this.destination.VG(FQX.D(30435), FQX.D(457812), firstRow, 2020);
			// The column list comes from the destination's table, not the source. Columns
			// FQX.D(3534) and FQX.D(3527) are never copied, which leaves those columns out of
			// every copy loop in Q.
			foreach (DataColumn column in this.destination.YX.ProfileIncY1.Columns)
			{
				if (column.ColumnName.Equals(FQX.D(3534)))
				{
					continue;
				}
				if (column.ColumnName.Equals(FQX.D(3527)))
				{
					continue;
				}
				this.destination.VG(FQX.D(30435), column.ColumnName, firstRow, V.BG(FQX.D(7127), column.ColumnName));
			}
			foreach (DataColumn column in this.destination.YX.ProfileNetIncY1.Columns)
			{
				if (column.ColumnName.Equals(FQX.D(3534)))
				{
					continue;
				}
				if (!column.ColumnName.Equals(FQX.D(3527)))
				{
					this.destination.VG(FQX.D(30460), column.ColumnName, firstRow, V.BG(FQX.D(7163), column.ColumnName));
				}
			}
			foreach (DataColumn column in this.destination.YX.ProfileTaxableIncY1.Columns)
			{
				if (column.ColumnName.Equals(FQX.D(3534)))
				{
					continue;
				}
				if (!column.ColumnName.Equals(FQX.D(3527)))
				{
					this.destination.VG(FQX.D(30522), column.ColumnName, firstRow, V.BG(FQX.D(6889), column.ColumnName));
				}
			}
			foreach (DataColumn column in this.destination.YX.ProfileResultY1.Columns)
			{
				if (column.ColumnName.Equals(FQX.D(3534)))
				{
					continue;
				}
				if (!column.ColumnName.Equals(FQX.D(3527)))
				{
					this.destination.VG(FQX.D(30491), column.ColumnName, firstRow, V.BG(FQX.D(6086), column.ColumnName));
				}
			}
			// The loop count comes from V.QX, but the columns come from destination.YX. Source row
			// i is written to destination row i + 1 to keep row 0 for the values above. For
			// example, two source rows land in destination rows 1 and 2.
			for (int i = 0; i < V.QX.ProfileIncY1.Rows.Count; i++)
			{
				foreach (DataColumn column in this.destination.YX.ProfileIncY1.Columns)
				{
					if (column.ColumnName.Equals(FQX.D(3534)))
					{
						continue;
					}
					if (column.ColumnName.Equals(FQX.D(3527)))
					{
						continue;
					}
					this.destination.VG(FQX.D(30435), column.ColumnName, i + 1, V.BG(FQX.D(30435), column.ColumnName, i));
				}
			}
			for (int i = 0; i < V.QX.ProfileNetIncY1.Rows.Count; i++)
			{
				foreach (DataColumn column in this.destination.YX.ProfileNetIncY1.Columns)
				{
					if (column.ColumnName.Equals(FQX.D(3534)))
					{
						continue;
					}
					if (!column.ColumnName.Equals(FQX.D(3527)))
					{
						this.destination.VG(FQX.D(30460), column.ColumnName, i + 1, V.BG(FQX.D(30460), column.ColumnName, i));
					}
				}
			}
			for (int i = 0; i < V.QX.ProfileTaxableIncY1.Rows.Count; i++)
			{
				foreach (DataColumn column in this.destination.YX.ProfileTaxableIncY1.Columns)
				{
					if (column.ColumnName.Equals(FQX.D(3534)))
					{
						continue;
					}
					if (column.ColumnName.Equals(FQX.D(3527)))
					{
						continue;
					}
					this.destination.VG(FQX.D(30522), column.ColumnName, i + 1, V.BG(FQX.D(30522), column.ColumnName, i));
				}
			}
			for (int i = 0; i < V.QX.ProfileResultY1.Rows.Count; i++)
			{
				foreach (DataColumn column in this.destination.YX.ProfileResultY1.Columns)
				{
					if (column.ColumnName.Equals(FQX.D(3534)))
					{
						continue;
					}
					if (column.ColumnName.Equals(FQX.D(3527)))
					{
						continue;
					}
					this.destination.VG(FQX.D(30491), column.ColumnName, i + 1, V.BG(FQX.D(30491), column.ColumnName, i));
				}
			}
			// User form rows are addressed by the number stored in each row's FQX.D(3527) cell,
			// not by loop position. A row whose cell holds 7 is written at index 7, and a null
			// cell throws on the cast and ends Q.
			for (int i = 0; i < V.QX.UserFedForms.Rows.Count; i++)
			{
				int formIndex = (int)V.QX.UserFedForms.Rows[i][FQX.D(3527)];
				foreach (DataColumn column in this.destination.YX.UserFedForms.Columns)
				{
					if (column.ColumnName.Equals(FQX.D(3534)))
					{
						continue;
					}
					if (column.ColumnName.Equals(FQX.D(3527)))
					{
						continue;
					}
					string text = V.KG(FQX.D(30895), column.ColumnName, formIndex);
					// An empty KG result leads to no VG call for that column, so only non-empty
					// text is passed on.
					if (text.Length == 0)
					{
						continue;
					}
					this.destination.VG(FQX.D(30895), column.ColumnName, formIndex, text);
				}
			}
			// Same pattern as the loop above, for the other user form table and key FQX.D(30947).
			for (int i = 0; i < V.QX.UserProvForms.Rows.Count; i++)
			{
				int formIndex = (int)V.QX.UserProvForms.Rows[i][FQX.D(3527)];
				foreach (DataColumn column in this.destination.YX.UserProvForms.Columns)
				{
					if (column.ColumnName.Equals(FQX.D(3534)))
					{
						continue;
					}
					if (column.ColumnName.Equals(FQX.D(3527)))
					{
						continue;
					}
					string text = V.KG(FQX.D(30947), column.ColumnName, formIndex);
					if (text.Length == 0)
					{
						continue;
					}
					this.destination.VG(FQX.D(30947), column.ColumnName, formIndex, text);
				}
			}
		}

		/// <summary>
		/// Guards a single indexed write: any exception from VG is discarded, so one bad column
		/// does not stop the caller's remaining columns. The caller gets no sign that a write
		/// failed.
		/// </summary>
		private void SetValue(string table, string column, int index, object value)
		{
			try
			{
				this.destination.VG(table, column, index, value);
			}
			catch (Exception)
			{
			}
		}

		/// <summary>
		/// Same as the indexed overload but calls the VG form that takes no row index.
		/// </summary>
		private void SetValue(string table, string column, object value)
		{
			try
			{
				this.destination.VG(table, column, value);
			}
			catch (Exception)
			{
			}
		}

		/// <summary>
		/// Reads only the first row. A missing or empty table returns without any write.
		/// </summary>
		private void CopyRegionFields(TRY V)
		{
			try
			{
				DataTable dataTable = V.DX(FQX.D(4457));
				if (dataTable == null || dataTable.Rows.Count == 0)
				{
					return;
				}
				DataRow row = dataTable.Rows[0];
				// Operator precedence makes this (column exists && value > 0) || KG text starts
				// with FQX.D(1052). So the second test alone is enough, even when the column is
				// absent. The (int) cast needs a boxed int; any other type throws and, through the
				// catch below, skips the following copy as well.
				if (dataTable.Columns[FQX.D(5840)] != null && (int)row[FQX.D(5840)] > 0 || V.KG(FQX.D(4457), FQX.D(5872)).StartsWith(FQX.D(1052)))
				{
					this.SetValue(FQX.D(4457), FQX.D(5872), FQX.D(1052));
				}
				if (dataTable.Columns[FQX.D(6954)] != null)
				{
					this.SetValue(FQX.D(4457), FQX.D(6954), row[FQX.D(6954)]);
				}
			}
			catch (Exception)
			{
			}
		}

		/// <summary>
		/// One try covers the whole body. The first exception, such as a missing column read or a
		/// Convert failure, skips every later write in this method.
		/// </summary>
		private void CopyScheduleTotals(TRY V)
		{
			try
			{
				double amount = 0.0;
				DataTable dataTable = V.DX(FQX.D(15839));
				if (dataTable == null || dataTable.Rows.Count == 0)
				{
					return;
				}
				DataRow row = dataTable.Rows[0];
				if (dataTable.Columns[FQX.D(3976)] != null)
				{
					this.SetValue(FQX.D(15839), FQX.D(3976), row[FQX.D(3976)]);
				}
				if (dataTable.Columns[FQX.D(3948)] != null)
				{
					this.SetValue(FQX.D(15839), FQX.D(3948), row[FQX.D(3948)]);
				}
				if (dataTable.Columns[FQX.D(3989)] != null)
				{
					this.SetValue(FQX.D(15839), FQX.D(3989), row[FQX.D(3989)]);
				}
				if (dataTable.Columns[FQX.D(4028)] != null)
				{
					this.SetValue(FQX.D(15839), FQX.D(4028), row[FQX.D(4028)]);
				}
				if (dataTable.Columns[FQX.D(4041)] != null)
				{
					this.SetValue(FQX.D(15839), FQX.D(4041), row[FQX.D(4041)]);
				}
				if (dataTable.Columns[FQX.D(3668)] != null)
				{
					this.SetValue(FQX.D(15839), FQX.D(3668), row[FQX.D(3668)]);
				}
				if (dataTable.Columns[FQX.D(3774)] != null)
				{
					this.SetValue(FQX.D(15839), FQX.D(3774), row[FQX.D(3774)]);
				}
				// When column FQX.D(8922) exists, the value written to FQX.D(9061) is read from
				// column FQX.D(4229). A null cell yields 0.0, and a missing FQX.D(4229) column
				// throws.
				if (dataTable.Columns[FQX.D(8922)] != null)
				{
					amount = 0.0;
					if (!row.IsNull(FQX.D(4229)))
					{
						amount += Convert.ToDouble(row[FQX.D(4229)]);
					}
					this.SetValue(FQX.D(15839), FQX.D(9061), amount);
				}
				if (dataTable.Columns[FQX.D(3692)] != null)
				{
					this.SetValue(FQX.D(15839), FQX.D(3692), row[FQX.D(3692)]);
				}
				// The carried amount is the first-row value from table FQX.D(7163) plus this
				// table's own FQX.D(4247). For example, 300 + 50 is written as 350. Each part
				// counts as 0 when its table or column is absent, and the result is written in
				// every case.
				double carriedAmount = 0.0;
				DataTable source = V.DX(FQX.D(7163));
				if (source != null && source.Rows.Count != 0)
				{
					DataRow sourceRow = source.Rows[0];
					if (source.Columns[FQX.D(457827)] != null)
					{
						carriedAmount = Convert.ToDouble(sourceRow[FQX.D(457827)]);
					}
				}
				if (dataTable.Columns[FQX.D(4247)] != null)
				{
					carriedAmount += Convert.ToDouble(row[FQX.D(4247)]);
				}
				this.SetValue(FQX.D(15839), FQX.D(4247), carriedAmount);
				// taxableAmount from table FQX.D(6889) is added later to both FQX.D(4166) and
				// FQX.D(457914). scheduleTotal from the same row is the start of the FQX.D(22717)
				// sum.
				double taxableAmount = 0.0;
				amount = 0.0;
				double scheduleTotal = 0.0;
				source = V.DX(FQX.D(6889));
				if (source != null && source.Rows.Count != 0)
				{
					DataRow sourceRow = source.Rows[0];
					if (source.Columns[FQX.D(457842)] != null)
					{
						taxableAmount = Convert.ToDouble(sourceRow[FQX.D(457842)]);
					}
					if (source.Columns[FQX.D(457857)] != null)
					{
						scheduleTotal = Convert.ToDouble(sourceRow[FQX.D(457857)]);
					}
				}
				if (dataTable.Columns[FQX.D(4166)] != null)
				{
					amount = Convert.ToDouble(row[FQX.D(4166)]);
				}
				amount += taxableAmount;
				this.SetValue(FQX.D(15839), FQX.D(4166), amount);
				DataTable schedule = V.DX(FQX.D(30856));
				if (schedule != null && schedule.Rows.Count != 0)
				{
					DataRow scheduleRow = schedule.Rows[0];
					// The column names are built by appending the numbers 1 to 17 to FQX.D(2010),
					// so names for 1 through 17 are tried and only the existing ones are copied.
					for (int i = 1; i <= 17; i++)
					{
						string line = Convert.ToString(i);
						if (schedule.Columns[FQX.D(2010) + line] != null)
						{
							this.SetValue(FQX.D(30856), FQX.D(2010) + line, scheduleRow[FQX.D(2010) + line]);
						}
					}
					if (schedule.Columns[FQX.D(22717)] != null)
					{
						scheduleTotal += Convert.ToDouble(scheduleRow[FQX.D(22717)]);
					}
				}
				// Written even when the schedule table is missing, in which case only the
				// FQX.D(6889) part is passed on.
				this.SetValue(FQX.D(30856), FQX.D(22717), scheduleTotal);
				// secondTotal starts from the first row of FQX.D(5123) and later gets the
				// schedule's FQX.D(457882) added before it is written.
				double secondTotal = 0.0;
				source = V.DX(FQX.D(5123));
				if (source != null && source.Rows.Count != 0)
				{
					DataRow sourceRow = source.Rows[0];
					if (source.Columns[FQX.D(3989)] != null)
					{
						secondTotal = Convert.ToDouble(sourceRow[FQX.D(3989)]);
					}
				}
				schedule = V.DX(FQX.D(30856));
				if (schedule != null && schedule.Rows.Count != 0)
				{
					DataRow scheduleRow = schedule.Rows[0];
					// Numbers 8 and 9 do not follow the FQX.D(522) prefix pattern; each maps to
					// its own pair of named columns instead.
					for (int j = 1; j <= 17; j++)
					{
						if (j == 8)
						{
							if (schedule.Columns[FQX.D(22680)] != null)
							{
								this.SetValue(FQX.D(30856), FQX.D(22680), scheduleRow[FQX.D(22680)]);
							}
							if (schedule.Columns[FQX.D(457872)] != null)
							{
								this.SetValue(FQX.D(30856), FQX.D(457872), scheduleRow[FQX.D(457872)]);
							}
						}
						else if (j == 9)
						{
							if (schedule.Columns[FQX.D(23740)] != null)
							{
								this.SetValue(FQX.D(30856), FQX.D(23740), scheduleRow[FQX.D(23740)]);
							}
							if (schedule.Columns[FQX.D(457877)] != null)
							{
								this.SetValue(FQX.D(30856), FQX.D(457877), scheduleRow[FQX.D(457877)]);
							}
						}
						else
						{
							string line = Convert.ToString(j);
							if (schedule.Columns[FQX.D(522) + line] != null)
							{
								this.SetValue(FQX.D(30856), FQX.D(522) + line, scheduleRow[FQX.D(522) + line]);
							}
						}
					}
					if (schedule.Columns[FQX.D(457882)] != null)
					{
						secondTotal += Convert.ToDouble(scheduleRow[FQX.D(457882)]);
					}
				}
				this.SetValue(FQX.D(30856), FQX.D(457882), secondTotal);
				amount = 0.0;
				// Reuses the schedule table fetched above. The value written to FQX.D(457914) is
				// the schedule's own value plus taxableAmount. For example, 120 + 80 = 200, or
				// just 80 when the schedule is absent.
				if (schedule != null && schedule.Rows.Count != 0)
				{
					DataRow scheduleRow = schedule.Rows[0];
					if (schedule.Columns[FQX.D(433188)] != null)
					{
						this.SetValue(FQX.D(30856), FQX.D(433188), scheduleRow[FQX.D(433188)]);
					}
					if (schedule.Columns[FQX.D(457889)] != null)
					{
						this.SetValue(FQX.D(30856), FQX.D(457889), scheduleRow[FQX.D(457889)]);
					}
					if (schedule.Columns[FQX.D(457894)] != null)
					{
						this.SetValue(FQX.D(30856), FQX.D(457894), scheduleRow[FQX.D(457894)]);
					}
					if (schedule.Columns[FQX.D(457899)] != null)
					{
						this.SetValue(FQX.D(30856), FQX.D(457899), scheduleRow[FQX.D(457899)]);
					}
					if (schedule.Columns[FQX.D(457904)] != null)
					{
						this.SetValue(FQX.D(30856), FQX.D(457904), scheduleRow[FQX.D(457904)]);
					}
					if (schedule.Columns[FQX.D(457909)] != null)
					{
						this.SetValue(FQX.D(30856), FQX.D(457909), scheduleRow[FQX.D(457909)]);
					}
					if (schedule.Columns[FQX.D(457909)] != null)
					{
						this.SetValue(FQX.D(30856), FQX.D(457909), scheduleRow[FQX.D(457909)]);
					}
					if (schedule.Columns[FQX.D(457914)] != null)
					{
						amount = Convert.ToDouble(scheduleRow[FQX.D(457914)]);
					}
				}
				amount += taxableAmount;
				this.SetValue(FQX.D(30856), FQX.D(457914), amount);
			}
			catch (Exception)
			{
			}
		}

		/// <summary>
		/// Copies two first-row values from FQX.D(5123) under different column names. It then
		/// builds two sums that mix values from three other tables into FQX.D(17193).
		/// </summary>
		private void CopyCombinedTotals(TRY V)
		{
			try
			{
				DataTable dataTable = V.DX(FQX.D(5123));
				if (dataTable != null && dataTable.Rows.Count != 0)
				{
					DataRow row = dataTable.Rows[0];
					if (dataTable.Columns[FQX.D(3948)] != null)
					{
						// Source column FQX.D(3948) is passed as destination column FQX.D(3976),
						// and FQX.D(4041) as FQX.D(4028) below.
						this.SetValue(FQX.D(5123), FQX.D(3976), row[FQX.D(3948)]);
					}
					if (dataTable.Columns[FQX.D(4041)] != null)
					{
						this.SetValue(FQX.D(5123), FQX.D(4028), row[FQX.D(4041)]);
					}
				}
				double baseAmount = 0.0;
				double firstTotal = 0.0;
				double secondTotal = 0.0;
				double extraAmount = 0.0;
				DataTable source = V.DX(FQX.D(6889));
				if (source != null && source.Rows.Count != 0)
				{
					DataRow row2 = source.Rows[0];
					if (source.Columns[FQX.D(457842)] != null)
					{
						baseAmount = Convert.ToDouble(row2[FQX.D(457842)]);
					}
				}
				source = V.DX(FQX.D(1483));
				if (source != null && source.Rows.Count != 0)
				{
					DataRow row3 = source.Rows[0];
					if (source.Columns[FQX.D(15705)] != null)
					{
						extraAmount = Convert.ToDouble(row3[FQX.D(15705)]);
					}
				}
				dataTable = V.DX(FQX.D(17193));
				if (dataTable != null && dataTable.Rows.Count != 0)
				{
					DataRow row4 = dataTable.Rows[0];
					if (dataTable.Columns[FQX.D(457919)] != null)
					{
						this.SetValue(FQX.D(17193), FQX.D(457919), row4[FQX.D(457919)]);
					}
					if (dataTable.Columns[FQX.D(27040)] != null)
					{
						this.SetValue(FQX.D(17193), FQX.D(27040), row4[FQX.D(27040)]);
					}
					if (dataTable.Columns[FQX.D(457928)] != null)
					{
						this.SetValue(FQX.D(17193), FQX.D(457928), row4[FQX.D(457928)]);
					}
					if (dataTable.Columns[FQX.D(457937)] != null)
					{
						this.SetValue(FQX.D(17193), FQX.D(457937), row4[FQX.D(457937)]);
					}
					if (dataTable.Columns[FQX.D(457946)] != null)
					{
						this.SetValue(FQX.D(17193), FQX.D(457946), row4[FQX.D(457946)]);
					}
					if (dataTable.Columns[FQX.D(457955)] != null)
					{
						this.SetValue(FQX.D(17193), FQX.D(457955), row4[FQX.D(457955)]);
					}
					if (dataTable.Columns[FQX.D(457964)] != null)
					{
						firstTotal = Convert.ToDouble(row4[FQX.D(457964)]);
					}
					if (dataTable.Columns[FQX.D(457973)] != null)
					{
						this.SetValue(FQX.D(17193), FQX.D(457973), row4[FQX.D(457973)]);
					}
					if (dataTable.Columns[FQX.D(457978)] != null)
					{
						this.SetValue(FQX.D(17193), FQX.D(457978), row4[FQX.D(457978)]);
					}
					if (dataTable.Columns[FQX.D(25901)] != null)
					{
						this.SetValue(FQX.D(17193), FQX.D(25901), row4[FQX.D(25901)]);
					}
					if (dataTable.Columns[FQX.D(8987)] != null)
					{
						this.SetValue(FQX.D(17193), FQX.D(8987), row4[FQX.D(8987)]);
					}
					if (dataTable.Columns[FQX.D(23797)] != null)
					{
						secondTotal = Convert.ToDouble(row4[FQX.D(23797)]);
					}
				}
				// Both sums are written whether or not the FQX.D(17193) table exists. For example,
				// 1000 from that table plus 250 from FQX.D(6889) gives 1250, and with no table
				// only the 250 is passed on.
				firstTotal += baseAmount;
				this.SetValue(FQX.D(17193), FQX.D(457964), firstTotal);
				secondTotal += extraAmount;
				this.SetValue(FQX.D(17193), FQX.D(23797), secondTotal);
			}
			catch (Exception)
			{
			}
		}

		/// <summary>
		/// Copies every row of the list table at its loop position, column by column. Null cells
		/// and missing columns are skipped one by one rather than ending the row.
		/// </summary>
		private void CopyListRows(TRY V)
		{
			try
			{
				DataTable dataTable = V.DX(FQX.D(5939));
				if (dataTable == null || dataTable.Rows.Count == 0)
				{
					return;
				}
				for (int i = 0; i < dataTable.Rows.Count; i++)
				{
					DataRow dataRow = dataTable.Rows[i];
					if (dataTable.Columns[FQX.D(440328)] != null && !dataRow.IsNull(dataTable.Columns[FQX.D(440328)]))
					{
						this.SetValue(FQX.D(5939), FQX.D(440328), i, dataRow[FQX.D(440328)]);
					}
					if (dataTable.Columns[FQX.D(457983)] != null && !dataRow.IsNull(dataTable.Columns[FQX.D(457983)]))
					{
						this.SetValue(FQX.D(5939), FQX.D(457983), i, dataRow[FQX.D(457983)]);
					}
					if (dataTable.Columns[FQX.D(457994)] != null && !dataRow.IsNull(dataTable.Columns[FQX.D(457994)]))
					{
						this.SetValue(FQX.D(5939), FQX.D(457994), i, dataRow[FQX.D(457994)]);
					}
					if (dataTable.Columns[FQX.D(7280)] != null && !dataRow.IsNull(dataTable.Columns[FQX.D(7280)]))
					{
						this.SetValue(FQX.D(5939), FQX.D(7280), i, dataRow[FQX.D(7280)]);
					}
					if (dataTable.Columns[FQX.D(458005)] != null && !dataRow.IsNull(dataTable.Columns[FQX.D(458005)]))
					{
						this.SetValue(FQX.D(5939), FQX.D(458005), i, dataRow[FQX.D(458005)]);
					}
					if (dataTable.Columns[FQX.D(458018)] != null && !dataRow.IsNull(dataTable.Columns[FQX.D(458018)]))
					{
						this.SetValue(FQX.D(5939), FQX.D(458018), i, dataRow[FQX.D(458018)]);
					}
					if (dataTable.Columns[FQX.D(15275)] != null && !dataRow.IsNull(dataTable.Columns[FQX.D(15275)]))
					{
						this.SetValue(FQX.D(5939), FQX.D(15275), i, dataRow[FQX.D(15275)]);
					}
					if (dataTable.Columns[FQX.D(15260)] != null && !dataRow.IsNull(dataTable.Columns[FQX.D(15260)]))
					{
						this.SetValue(FQX.D(5939), FQX.D(15260), i, dataRow[FQX.D(15260)]);
					}
					if (dataTable.Columns[FQX.D(7287)] != null && !dataRow.IsNull(dataTable.Columns[FQX.D(7287)]))
					{
						this.SetValue(FQX.D(5939), FQX.D(7287), i, dataRow[FQX.D(7287)]);
					}
				}
			}
			catch (Exception)
			{
			}
		}

		/// <summary>
		/// Behaviour depends on destination.YQ. When it equals FQX.D(1316), the FQX.D(4247) value
		/// goes to both FQX.D(6172) and FQX.D(7459). Otherwise FQX.D(7459) instead gets column
		/// FQX.D(3774) from V's own FQX.D(7459) table.
		/// </summary>
		private void CopyTotals(TRY V)
		{
			try
			{
				DataTable dataTable = V.DX(FQX.D(6172));
				if (dataTable != null && dataTable.Rows.Count != 0)
				{
					DataRow row = dataTable.Rows[0];
					if (dataTable.Columns[FQX.D(4247)] != null)
					{
						this.SetValue(FQX.D(6172), FQX.D(4995), row[FQX.D(4247)]);
					}
					if (this.destination.YQ.Equals(FQX.D(1316)) && dataTable.Columns[FQX.D(4247)] != null)
					{
						this.SetValue(FQX.D(7459), FQX.D(4995), row[FQX.D(4247)]);
					}
				}
				if (!this.destination.YQ.Equals(FQX.D(1316)))
				{
					dataTable = V.DX(FQX.D(7459));
					if (dataTable != null && dataTable.Rows.Count != 0)
					{
						DataRow row2 = dataTable.Rows[0];
						if (dataTable.Columns[FQX.D(3774)] != null)
						{
							this.SetValue(FQX.D(7459), FQX.D(4995), row2[FQX.D(3774)]);
						}
					}
				}
			}
			catch (Exception)
			{
			}
		}

		/// <summary>
		/// Copies one first-row value under a different destination column name: FQX.D(7519) is
		/// passed as FQX.D(458029).
		/// </summary>
		private void CopyFlagEntry(TRY V)
		{
			try
			{
				DataTable dataTable = V.DX(FQX.D(245));
				if (dataTable != null && dataTable.Rows.Count != 0)
				{
					DataRow row = dataTable.Rows[0];
					if (dataTable.Columns[FQX.D(7519)] != null)
					{
						this.SetValue(FQX.D(245), FQX.D(458029), row[FQX.D(7519)]);
					}
				}
			}
			catch (Exception)
			{
			}
		}

		/// <summary>
		/// Copies first-row column FQX.D(3922) into destination column FQX.D(4995) of the same
		/// table.
		/// </summary>
		private void CopyFirstAmount(TRY V)
		{
			try
			{
				DataTable dataTable = V.DX(FQX.D(5894));
				if (dataTable != null && dataTable.Rows.Count != 0)
				{
					DataRow row = dataTable.Rows[0];
					if (dataTable.Columns[FQX.D(3922)] != null)
					{
						this.SetValue(FQX.D(5894), FQX.D(4995), row[FQX.D(3922)]);
					}
				}
			}
			catch (Exception)
			{
			}
		}

		/// <summary>
		/// Each of the three source columns is passed under a different destination name, paired by
		/// position, such as FQX.D(458046) to FQX.D(458053).
		/// </summary>
		private void CopyRenamedEntries(TRY V)
		{
			try
			{
				DataTable dataTable = V.DX(FQX.D(30765));
				if (dataTable != null && dataTable.Rows.Count != 0)
				{
					DataRow row = dataTable.Rows[0];
					if (dataTable.Columns[FQX.D(458046)] != null)
					{
						this.SetValue(FQX.D(30765), FQX.D(458053), row[FQX.D(458046)]);
					}
					if (dataTable.Columns[FQX.D(458062)] != null)
					{
						this.SetValue(FQX.D(30765), FQX.D(458069), row[FQX.D(458062)]);
					}
					if (dataTable.Columns[FQX.D(458078)] != null)
					{
						this.SetValue(FQX.D(30765), FQX.D(458085), row[FQX.D(458078)]);
					}
				}
			}
			catch (Exception)
			{
			}
		}

		/// <summary>
		/// Does not check tables or rows; the BG result for FQX.D(458094) is passed as
		/// FQX.D(431439) directly.
		/// </summary>
		private void CopyCalculatedAmount(TRY V)
		{
			try
			{
				this.SetValue(FQX.D(5753), FQX.D(431439), V.BG(FQX.D(5753), FQX.D(458094)));
			}
			catch (Exception)
			{
			}
		}

		/// <summary>
		/// There is no column existence check. If FQX.D(458109) is absent, IsNull throws
		/// ArgumentException and the catch ends the method with no write.
		/// </summary>
		private void CopyOptionalEntry(TRY V)
		{
			try
			{
				DataTable dataTable = V.DX(FQX.D(17366));
				if (dataTable != null && dataTable.Rows.Count != 0)
				{
					DataRow row = dataTable.Rows[0];
					if (!row.IsNull(FQX.D(458109)))
					{
						this.SetValue(FQX.D(17366), FQX.D(2161), row[FQX.D(458109)]);
					}
				}
			}
			catch (Exception)
			{
			}
		}

		/// <summary>
		/// A null table throws on Rows, and the outer catch ends the method. A row whose
		/// FQX.D(3527) cell is null throws on the (int) cast and likewise stops all later rows.
		/// </summary>
		private void CopyExcessRows(TRY V)
		{
			try
			{
				DataTable dataTable = V.DX(FQX.D(7432));
				int i = 0;
				while (i < dataTable.Rows.Count)
				{
					DataRow dataRow = dataTable.Rows[i];
					int rowIndex = (int)dataRow[FQX.D(3527)];
					bool hasExcess = false;
					if (!dataRow.IsNull(FQX.D(4028)) && !dataRow.IsNull(FQX.D(4041)))
					{
						double firstAmount;
						double secondAmount;
						if (double.TryParse(dataRow[FQX.D(4028)].ToString(), out firstAmount))
						{
							if (double.TryParse(dataRow[FQX.D(4041)].ToString(), out secondAmount))
							{
								// The excess test allows a margin of 1.0. For first 100 and second
								// 98.5, 99.5 < 100 holds and 1.5 is written. For first 100 and
								// second 99, the test fails and nothing is written for that row.
								if (secondAmount + 1.0 < firstAmount)
								{
									this.SetValue(FQX.D(7432), FQX.D(458118), rowIndex, FQX.D(458133));
									this.SetValue(FQX.D(7432), FQX.D(5030), rowIndex, firstAmount - secondAmount);
									hasExcess = true;
								}
							}
						}
					}
					// Only rows that passed the excess test have their other columns copied. The
					// key columns and any name starting with FQX.D(9348) are left out, and rows
					// without excess produce no writes.
					if (hasExcess)
					{
						try
						{
							foreach (DataColumn dataColumn in dataTable.Columns)
							{
								if (!dataRow.IsNull(dataColumn.ColumnName))
								{
									if (!dataColumn.ColumnName.Equals(FQX.D(3534)))
									{
										if (!dataColumn.ColumnName.Equals(FQX.D(3527)))
										{
											if (!dataColumn.ColumnName.StartsWith(FQX.D(9348)))
											{
												this.SetValue(FQX.D(7432), dataColumn.ColumnName, rowIndex, dataRow[dataColumn.ColumnName]);
											}
										}
									}
								}
							}
						}
						catch (Exception)
						{
						}
					}
					i++;
				}
			}
			catch (Exception)
			{
			}
		}

		/// <summary>
		/// Copies member rows from FQX.D(232), then fields of the table FQX.D(30869) whose rows
		/// line up with them by position. A row flagged FQX.D(569) in FQX.D(446039) is left out of
		/// both.
		/// </summary>
		private void CopyFirstMemberRows(TRY V)
		{
			try
			{
				string[] fields = new string[]
				{
					FQX.D(458208),
					FQX.D(458225),
					FQX.D(448306),
					FQX.D(448258),
					FQX.D(448269),
					FQX.D(442666),
					FQX.D(442673),
					FQX.D(442680),
					FQX.D(4379),
					FQX.D(432074),
					FQX.D(448218),
					FQX.D(458244),
					FQX.D(458259),
					FQX.D(458274),
					FQX.D(458285),
					FQX.D(458298),
					FQX.D(458311),
					FQX.D(458326),
					FQX.D(458341),
					FQX.D(458352),
					FQX.D(458365),
					FQX.D(458378),
					FQX.D(458393),
					FQX.D(458408),
					FQX.D(458419),
					FQX.D(458432),
					FQX.D(458445),
					FQX.D(458460),
					FQX.D(458475),
					FQX.D(458486),
					FQX.D(458499),
					FQX.D(448284),
					FQX.D(458512),
					FQX.D(432109),
					FQX.D(448297),
					FQX.D(458525),
					FQX.D(458538)
				};
				// sourceFields and targetFields pair by position and must keep equal length,
				// currently 12 each. The first six names are identical, and the rest are renamed
				// on the way through.
				string[] sourceFields = new string[]
				{
					FQX.D(15743),
					FQX.D(15750),
					FQX.D(15757),
					FQX.D(15764),
					FQX.D(432326),
					FQX.D(22710),
					FQX.D(458551),
					FQX.D(458560),
					FQX.D(458569),
					FQX.D(458578),
					FQX.D(458587),
					FQX.D(458596)
				};
				string[] targetFields = new string[]
				{
					FQX.D(15743),
					FQX.D(15750),
					FQX.D(15757),
					FQX.D(15764),
					FQX.D(432326),
					FQX.D(22710),
					FQX.D(22724),
					FQX.D(458605),
					FQX.D(458612),
					FQX.D(458619),
					FQX.D(458626),
					FQX.D(458633)
				};
				DataTable dataTable = V.DX(FQX.D(232));
				// skipped is indexed by row position, not by the FQX.D(3527) value. Rows with a
				// null key leave their entry false, so the matching row in the second table is
				// still processed.
				bool[] skipped = new bool[dataTable.Rows.Count];
				for (int i = 0; i < dataTable.Rows.Count; i++)
				{
					DataRow dataRow = dataTable.Rows[i];
					if (!dataRow.IsNull(FQX.D(3527)))
					{
						if (!dataRow.IsNull(FQX.D(446039)) && dataRow[FQX.D(446039)].Equals(FQX.D(569)))
						{
							skipped[i] = true;
							continue;
						}
						skipped[i] = false;
						int rowIndex = Convert.ToInt32(dataRow[FQX.D(3527)]);
						foreach (string text in fields)
						{
							// There is no inner try here. A field name missing from the table
							// throws in IsNull and, through the outer catch, ends the whole
							// method, including the second table.
							if (!dataRow.IsNull(text))
							{
								this.SetValue(FQX.D(232), text, rowIndex, dataRow[text]);
							}
						}
					}
				}
				dataTable = V.DX(FQX.D(30869));
				for (int j = 0; j < dataTable.Rows.Count; j++)
				{
					DataRow dataRow2 = dataTable.Rows[j];
					// Rows beyond the first table's length are never treated as skipped. For
					// example, with 3 member rows and 5 rows here, positions 3 and 4 are copied.
					if (!dataRow2.IsNull(FQX.D(3527)) && (j >= skipped.Length || !skipped[j]))
					{
						int rowIndex2 = Convert.ToInt32(dataRow2[FQX.D(3527)]);
						for (int k = 0; k < sourceFields.Length; k++)
						{
							string text2 = sourceFields[k];
							if (!dataRow2.IsNull(text2))
							{
								this.SetValue(FQX.D(30869), targetFields[k], rowIndex2, dataRow2[text2]);
							}
						}
					}
				}
			}
			catch (Exception)
			{
			}
		}

		/// <summary>
		/// Same pattern as CopyFirstMemberRows, with member table FQX.D(202) and flag
		/// FQX.D(442476). The skip list is applied to two further tables, FQX.D(30828) and
		/// FQX.D(13997).
		/// </summary>
		private void CopySecondMemberRows(TRY V)
		{
			try
			{
				string[] fields = new string[]
				{
					FQX.D(447173),
					FQX.D(439419),
					FQX.D(432967),
					FQX.D(447239),
					FQX.D(447141),
					FQX.D(447148),
					FQX.D(447155),
					FQX.D(439430),
					FQX.D(442550),
					FQX.D(447191),
					FQX.D(447184),
					FQX.D(458640),
					FQX.D(447256)
				};
				// The 20 source and 20 target names pair by position. The first ten pairs keep
				// their names, and the last ten are renamed.
				string[] sourceFields = new string[]
				{
					FQX.D(15743),
					FQX.D(15750),
					FQX.D(15757),
					FQX.D(15764),
					FQX.D(432326),
					FQX.D(22710),
					FQX.D(458647),
					FQX.D(22717),
					FQX.D(458654),
					FQX.D(458661),
					FQX.D(458551),
					FQX.D(458560),
					FQX.D(458569),
					FQX.D(458578),
					FQX.D(458587),
					FQX.D(458596),
					FQX.D(458670),
					FQX.D(458679),
					FQX.D(458688),
					FQX.D(458697)
				};
				string[] targetFields = new string[]
				{
					FQX.D(15743),
					FQX.D(15750),
					FQX.D(15757),
					FQX.D(15764),
					FQX.D(432326),
					FQX.D(22710),
					FQX.D(458647),
					FQX.D(22717),
					FQX.D(458654),
					FQX.D(458661),
					FQX.D(22724),
					FQX.D(458605),
					FQX.D(458612),
					FQX.D(458619),
					FQX.D(458626),
					FQX.D(458633),
					FQX.D(458708),
					FQX.D(22731),
					FQX.D(458715),
					FQX.D(458722)
				};
				string[] extraFields = new string[]
				{
					FQX.D(458731),
					FQX.D(458744),
					FQX.D(458759),
					FQX.D(458298),
					FQX.D(458770),
					FQX.D(458783),
					FQX.D(458798),
					FQX.D(458365),
					FQX.D(458809),
					FQX.D(458822),
					FQX.D(458837),
					FQX.D(458432)
				};
				DataTable dataTable = V.DX(FQX.D(202));
				bool[] skipped = new bool[dataTable.Rows.Count];
				for (int i = 0; i < dataTable.Rows.Count; i++)
				{
					DataRow dataRow = dataTable.Rows[i];
					if (!dataRow.IsNull(FQX.D(3527)))
					{
						if (!dataRow.IsNull(FQX.D(442476)) && dataRow[FQX.D(442476)].Equals(FQX.D(569)))
						{
							skipped[i] = true;
							continue;
						}
						skipped[i] = false;
						int rowIndex = Convert.ToInt32(dataRow[FQX.D(3527)]);
						// This inner try keeps a bad field in one member row from stopping the
						// remaining rows and the two tables after it.
						try
						{
							foreach (string text in fields)
							{
								if (!dataRow.IsNull(text))
								{
									this.SetValue(FQX.D(202), text, rowIndex, dataRow[text]);
								}
							}
						}
						catch (Exception)
						{
						}
					}
				}
				dataTable = V.DX(FQX.D(30828));
				for (int k = 0; k < dataTable.Rows.Count; k++)
				{
					DataRow dataRow2 = dataTable.Rows[k];
					if (!dataRow2.IsNull(FQX.D(3527)) && (k >= skipped.Length || !skipped[k]))
					{
						int rowIndex2 = Convert.ToInt32(dataRow2[FQX.D(3527)]);
						for (int l = 0; l < sourceFields.Length; l++)
						{
							string text2 = sourceFields[l];
							if (!dataRow2.IsNull(text2))
							{
								this.SetValue(FQX.D(30828), targetFields[l], rowIndex2, dataRow2[text2]);
							}
						}
					}
				}
				dataTable = V.DX(FQX.D(13997));
				for (int m = 0; m < dataTable.Rows.Count; m++)
				{
					DataRow dataRow3 = dataTable.Rows[m];
					if (!dataRow3.IsNull(FQX.D(3527)) && (m >= skipped.Length || !skipped[m]))
					{
						int rowIndex3 = Convert.ToInt32(dataRow3[FQX.D(3527)]);
						try
						{
							foreach (string text3 in extraFields)
							{
								if (!dataRow3.IsNull(text3))
								{
									this.SetValue(FQX.D(13997), text3, rowIndex3, dataRow3[text3]);
								}
							}
							// One extra column is passed under another name, FQX.D(458848) to
							// FQX.D(458861), after the fixed list.
							if (!dataRow3.IsNull(FQX.D(458848)))
							{
								this.SetValue(FQX.D(13997), FQX.D(458861), rowIndex3, dataRow3[FQX.D(458848)]);
							}
						}
						catch (Exception)
						{
						}
					}
				}
			}
			catch (Exception)
			{
			}
		}

		/// <summary>
		/// Same skip-by-position scheme, with member table FQX.D(217) and flag FQX.D(446039).
		/// FQX.D(1360) contributes one renamed column, and FQX.D(30798) contributes 12
		/// position-paired columns.
		/// </summary>
		private void CopyThirdMemberRows(TRY V)
		{
			try
			{
				string[] fields = new string[]
				{
					FQX.D(22580),
					FQX.D(446072),
					FQX.D(458876),
					FQX.D(446158),
					FQX.D(446147),
					FQX.D(446065),
					FQX.D(458876),
					FQX.D(458891),
					FQX.D(458908),
					FQX.D(446121),
					FQX.D(458925),
					FQX.D(446132),
					FQX.D(446050),
					FQX.D(458944),
					FQX.D(458961),
					FQX.D(446098),
					FQX.D(442666),
					FQX.D(442673),
					FQX.D(442680),
					FQX.D(446195)
				};
				string[] sourceFields = new string[]
				{
					FQX.D(458978),
					FQX.D(458985),
					FQX.D(458992),
					FQX.D(458999),
					FQX.D(459006),
					FQX.D(459013),
					FQX.D(459020),
					FQX.D(459029),
					FQX.D(459038),
					FQX.D(459047),
					FQX.D(459056),
					FQX.D(459065)
				};
				// Pairs with sourceFields by index. The first six names are unchanged, and the
				// last six differ.
				string[] targetFields = new string[]
				{
					FQX.D(458978),
					FQX.D(458985),
					FQX.D(458992),
					FQX.D(458999),
					FQX.D(459006),
					FQX.D(459013),
					FQX.D(459074),
					FQX.D(459081),
					FQX.D(459088),
					FQX.D(459095),
					FQX.D(459102),
					FQX.D(459109)
				};
				DataTable dataTable = V.DX(FQX.D(217));
				bool[] skipped = new bool[dataTable.Rows.Count];
				for (int i = 0; i < dataTable.Rows.Count; i++)
				{
					DataRow dataRow = dataTable.Rows[i];
					if (!dataRow.IsNull(FQX.D(3527)))
					{
						if (!dataRow.IsNull(FQX.D(446039)))
						{
							if (dataRow[FQX.D(446039)].Equals(FQX.D(569)))
							{
								skipped[i] = true;
								continue;
							}
						}
						skipped[i] = false;
						int rowIndex = Convert.ToInt32(dataRow[FQX.D(3527)]);
						foreach (string text in fields)
						{
							if (!dataRow.IsNull(text))
							{
								this.SetValue(FQX.D(217), text, rowIndex, dataRow[text]);
							}
						}
					}
				}
				dataTable = V.DX(FQX.D(1360));
				for (int k = 0; k < dataTable.Rows.Count; k++)
				{
					DataRow dataRow2 = dataTable.Rows[k];
					if (!dataRow2.IsNull(FQX.D(3527)) && (k >= skipped.Length || !skipped[k]))
					{
						int rowIndex2 = Convert.ToInt32(dataRow2[FQX.D(3527)]);
						// Only column FQX.D(459116) is read from this table, and it is passed as
						// FQX.D(458861).
						if (!dataRow2.IsNull(FQX.D(459116)))
						{
							this.SetValue(FQX.D(1360), FQX.D(458861), rowIndex2, dataRow2[FQX.D(459116)]);
						}
					}
				}
				dataTable = V.DX(FQX.D(30798));
				for (int l = 0; l < dataTable.Rows.Count; l++)
				{
					DataRow dataRow3 = dataTable.Rows[l];
					if (!dataRow3.IsNull(FQX.D(3527)) && (l >= skipped.Length || !skipped[l]))
					{
						int rowIndex3 = Convert.ToInt32(dataRow3[FQX.D(3527)]);
						for (int m = 0; m < sourceFields.Length; m++)
						{
							string text2 = sourceFields[m];
							if (!dataRow3.IsNull(text2))
							{
								this.SetValue(FQX.D(30798), targetFields[m], rowIndex3, dataRow3[text2]);
							}
						}
					}
				}
			}
			catch (Exception)
			{
			}
		}

		/// <summary>
		/// Each region helper reads the first row of one or more tables and passes a single column
		/// under a different destination name. A missing table, row or column leads to no call.
		/// </summary>
		private void CopyRegionOneData(TRY V)
		{
			try
			{
				DataTable dataTable = V.DX(FQX.D(30014));
				if (dataTable != null && dataTable.Rows.Count != 0)
				{
					DataRow row = dataTable.Rows[0];
					if (dataTable.Columns[FQX.D(3948)] != null)
					{
						this.SetValue(FQX.D(30014), FQX.D(4995), row[FQX.D(3948)]);
					}
				}
				dataTable = V.DX(FQX.D(30029));
				if (dataTable != null && dataTable.Rows.Count != 0)
				{
					DataRow row2 = dataTable.Rows[0];
					if (dataTable.Columns[FQX.D(3922)] != null)
					{
						this.SetValue(FQX.D(30029), FQX.D(4995), row2[FQX.D(3922)]);
					}
				}
			}
			catch (Exception)
			{
			}
		}

		private void CopyRegionTwoData(TRY V)
		{
			try
			{
				// Source column FQX.D(3989) becomes FQX.D(8800).
				DataTable dataTable = V.DX(FQX.D(30776));
				if (dataTable != null && dataTable.Rows.Count != 0)
				{
					DataRow row = dataTable.Rows[0];
					if (dataTable.Columns[FQX.D(3989)] != null)
					{
						this.SetValue(FQX.D(30776), FQX.D(8800), row[FQX.D(3989)]);
					}
				}
			}
			catch (Exception)
			{
			}
		}

		private void CopyRegionThreeData(TRY V)
		{
			try
			{
				// Source column FQX.D(5052) becomes FQX.D(6037).
				DataTable dataTable = V.DX(FQX.D(30104));
				if (dataTable != null && dataTable.Rows.Count != 0)
				{
					DataRow row = dataTable.Rows[0];
					if (dataTable.Columns[FQX.D(5052)] != null)
					{
						this.SetValue(FQX.D(30104), FQX.D(6037), row[FQX.D(5052)]);
					}
				}
			}
			catch (Exception)
			{
			}
		}

		private void CopyRegionFourData(TRY V)
		{
			try
			{
				// Source column FQX.D(3922) becomes FQX.D(6037).
				DataTable dataTable = V.DX(FQX.D(30173));
				if (dataTable != null && dataTable.Rows.Count != 0)
				{
					DataRow row = dataTable.Rows[0];
					if (dataTable.Columns[FQX.D(3922)] != null)
					{
						this.SetValue(FQX.D(30173), FQX.D(6037), row[FQX.D(3922)]);
					}
				}
			}
			catch (Exception)
			{
			}
		}

		/// <summary>
		/// Three tables, each passing one column into FQX.D(6037) of the same table key.
		/// </summary>
		private void CopyRegionFiveData(TRY V)
		{
			try
			{
				DataTable dataTable = V.DX(FQX.D(30236));
				if (dataTable != null && dataTable.Rows.Count != 0)
				{
					DataRow row = dataTable.Rows[0];
					if (dataTable.Columns[FQX.D(3976)] != null)
					{
						this.SetValue(FQX.D(30236), FQX.D(6037), row[FQX.D(3976)]);
					}
				}
				dataTable = V.DX(FQX.D(30251));
				if (dataTable != null && dataTable.Rows.Count != 0)
				{
					DataRow row2 = dataTable.Rows[0];
					if (dataTable.Columns[FQX.D(5132)] != null)
					{
						this.SetValue(FQX.D(30251), FQX.D(6037), row2[FQX.D(5132)]);
					}
				}
				dataTable = V.DX(FQX.D(30264));
				if (dataTable != null && dataTable.Rows.Count != 0)
				{
					DataRow row3 = dataTable.Rows[0];
					if (dataTable.Columns[FQX.D(5132)] != null)
					{
						this.SetValue(FQX.D(30264), FQX.D(6037), row3[FQX.D(5132)]);
					}
				}
			}
			catch (Exception)
			{
			}
		}

		private void CopyQuebecData(TRY V)
		{
			try
			{
				// If destination.JV is not a TaxQCDataRep, the cast throws and the catch skips
				// this whole method, including the two member and list helpers called at its end.
				TaxQCDataRep taxQCDataRep = (TaxQCDataRep)this.destination.JV;
				((TaxQCDataRep.JFH)taxQCDataRep.TP_D.Rows[0]).B = V.KG(FQX.D(9267), FQX.D(459133));
				((TaxQCDataRep.JVH)taxQCDataRep.TP59.Rows[0]).EQ = V.BG(FQX.D(18909), FQX.D(24488));
				((TaxQCDataRep.QHH)taxQCDataRep.TP_M.Rows[0]).D = V.BG(FQX.D(18386), FQX.D(29295));
				((TaxQCDataRep.NHH)taxQCDataRep.TP_T.Rows[0]).D = V.BG(FQX.D(18462), FQX.D(5006));
				this.destination.VG(FQX.D(6128), FQX.D(457793), V.BG(FQX.D(18377), FQX.D(23854)));
				TaxQCDataRep.WHH summary = (TaxQCDataRep.WHH)taxQCDataRep.TP1029_BF.Rows[0];
				// The value is three BG amounts minus the XD result over V.QX.RL1, floored at
				// zero. For example, 500 + 200 + 100 - 900 = -100 is stored as 0.0.
				summary.Z = V.BG(FQX.D(9267), FQX.D(459140)) + V.BG(FQX.D(9267), FQX.D(8948)) + V.BG(FQX.D(9267), FQX.D(25198)) - V.XD(V.QX.RL1, FQX.D(19280));
				if (summary.Z < 0.0)
				{
					summary.Z = 0.0;
				}
				summary.O = V.BG(FQX.D(18186), FQX.D(6037));
				// This difference across two table keys is floored at zero the same way; W below
				// gets the same floor.
				summary.K = V.BG(FQX.D(18186), FQX.D(459155)) - V.BG(FQX.D(459170), FQX.D(15592));
				if (summary.K < 0.0)
				{
					summary.K = 0.0;
				}
				summary.T = V.BG(FQX.D(18186), FQX.D(5065));
				summary.W = V.BG(FQX.D(15472), FQX.D(15459));
				if (summary.W < 0.0)
				{
					summary.W = 0.0;
				}
				summary.UH = V.BG(FQX.D(9267), FQX.D(459187));
				int firstRow = 0;
				// Mirrors the profile copy in Q. Row 0 gets the literal 2020 and the single-row
				// values under key FQX.D(9267), and source rows i go to destination rows i + 1.
				this.destination.VG(FQX.D(18141), FQX.D(457812), firstRow, 2020);
				foreach (DataColumn dataColumn in taxQCDataRep.TP_D_Y1.Columns)
				{
					if (dataColumn.ColumnName.Equals(FQX.D(3534)))
					{
						continue;
					}
					if (!dataColumn.ColumnName.Equals(FQX.D(3527)))
					{
						this.destination.VG(FQX.D(18141), dataColumn.ColumnName, firstRow, V.BG(FQX.D(9267), dataColumn.ColumnName));
					}
				}
				int i = 0;
				// The loop count comes from V.IX for the same table key whose rows are read.
				while (i < V.IX(FQX.D(18141)))
				{
					foreach (DataColumn dataColumn2 in taxQCDataRep.TP_D_Y1.Columns)
					{
						if (dataColumn2.ColumnName.Equals(FQX.D(3534)))
						{
							continue;
						}
						if (!dataColumn2.ColumnName.Equals(FQX.D(3527)))
						{
							this.destination.VG(FQX.D(18141), dataColumn2.ColumnName, i + 1, V.BG(FQX.D(18141), dataColumn2.ColumnName, i));
						}
					}
					i++;
				}
				// Runs only when everything above succeeded, since an earlier exception jumps
				// straight to the catch.
				this.CopyQuebecMemberRows(V);
				this.CopyQuebecListRows(V);
			}
			catch (Exception)
			{
			}
		}

		private void CopyQuebecMemberRows(TRY V)
		{
			try
			{
				string[] fields = new string[]
				{
					FQX.D(433350),
					FQX.D(433328),
					FQX.D(433339),
					FQX.D(433361),
					FQX.D(433372),
					FQX.D(432166),
					FQX.D(433383),
					FQX.D(433399)
				};
				string[] detailFields = new string[]
				{
					FQX.D(459202),
					FQX.D(459215),
					FQX.D(459228),
					FQX.D(459241),
					FQX.D(459254),
					FQX.D(459267),
					FQX.D(459280),
					FQX.D(459293),
					FQX.D(459306),
					FQX.D(459319),
					FQX.D(459332),
					FQX.D(459341),
					FQX.D(459350),
					FQX.D(459363),
					FQX.D(459372),
					FQX.D(459381),
					FQX.D(459394),
					FQX.D(459403),
					FQX.D(459412),
					FQX.D(459425),
					FQX.D(459434)
				};
				// targetFields and sourceFields pair by index and both have nine entries.
				// detailFields are copied under their own names.
				string[] targetFields = new string[]
				{
					FQX.D(459443),
					FQX.D(459456),
					FQX.D(459469),
					FQX.D(459482),
					FQX.D(459495),
					FQX.D(459508),
					FQX.D(459521),
					FQX.D(459534),
					FQX.D(459547)
				};
				string[] sourceFields = new string[]
				{
					FQX.D(459560),
					FQX.D(459575),
					FQX.D(459590),
					FQX.D(459605),
					FQX.D(459620),
					FQX.D(459635),
					FQX.D(459650),
					FQX.D(459665),
					FQX.D(459680)
				};
				DataTable dataTable = V.DX(FQX.D(19094));
				// Rows of table FQX.D(19094) flagged FQX.D(569) in FQX.D(442476) are marked by
				// position. The row at the same position in FQX.D(19120) is then left out.
				bool[] skipped = new bool[dataTable.Rows.Count];
				for (int i = 0; i < dataTable.Rows.Count; i++)
				{
					DataRow dataRow = dataTable.Rows[i];
					if (!dataRow.IsNull(FQX.D(3527)))
					{
						if (!dataRow.IsNull(FQX.D(442476)) && dataRow[FQX.D(442476)].Equals(FQX.D(569)))
						{
							skipped[i] = true;
							continue;
						}
						skipped[i] = false;
						int rowIndex = Convert.ToInt32(dataRow[FQX.D(3527)]);
						try
						{
							foreach (string text in fields)
							{
								if (!dataRow.IsNull(text))
								{
									this.SetValue(FQX.D(19094), text, rowIndex, dataRow[text]);
								}
							}
						}
						catch (Exception)
						{
						}
					}
				}
				dataTable = V.DX(FQX.D(19120));
				for (int k = 0; k < dataTable.Rows.Count; k++)
				{
					DataRow dataRow2 = dataTable.Rows[k];
					if (!dataRow2.IsNull(FQX.D(3527)) && (k >= skipped.Length || !skipped[k]))
					{
						int rowIndex2 = Convert.ToInt32(dataRow2[FQX.D(3527)]);
						try
						{
							foreach (string text2 in detailFields)
							{
								if (!dataRow2.IsNull(text2))
								{
									this.SetValue(FQX.D(19120), text2, rowIndex2, dataRow2[text2]);
								}
							}
							// One column is renamed on the way, FQX.D(459695) to FQX.D(459704).
							if (!dataRow2.IsNull(FQX.D(459695)))
							{
								this.SetValue(FQX.D(19120), FQX.D(459704), rowIndex2, dataRow2[FQX.D(459695)]);
							}
							for (int m = 0; m < sourceFields.Length; m++)
							{
								string text3 = sourceFields[m];
								if (!dataRow2.IsNull(text3))
								{
									this.SetValue(FQX.D(30828), targetFields[m], rowIndex2, dataRow2[text3]);
								}
							}
						}
						catch (Exception)
						{
						}
					}
				}
			}
			catch (Exception)
			{
			}
		}

		/// <summary>
		/// Copies three fields from each keyed row of FQX.D(18844), with no skip list. Rows with a
		/// null FQX.D(3527) key are passed over, and a null table ends the method through the
		/// catch.
		/// </summary>
		private void CopyQuebecListRows(TRY V)
		{
			try
			{
				string[] fields = new string[]
				{
					FQX.D(433350),
					FQX.D(433339),
					FQX.D(459713)
				};
				DataTable dataTable = V.DX(FQX.D(18844));
				int i = 0;
				while (i < dataTable.Rows.Count)
				{
					DataRow dataRow = dataTable.Rows[i];
					if (!dataRow.IsNull(FQX.D(3527)))
					{
						int rowIndex = Convert.ToInt32(dataRow[FQX.D(3527)]);
						foreach (string text in fields)
						{
							if (!dataRow.IsNull(text))
							{
								this.SetValue(FQX.D(18844), text, rowIndex, dataRow[text]);
							}
						}
					}
					i++;
				}
			}
			catch (Exception)
			{
			}
		}
	}
}
