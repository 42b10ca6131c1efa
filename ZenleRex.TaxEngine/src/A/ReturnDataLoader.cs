/*
 * Copies values from a System.Data.DataSet into the ZUB object given to the constructor, column by
 * column. Load reads the first row of table 104534 itself, then runs a fixed sequence of Import
 * methods. Each Import method looks up its own table, checks that a column exists before reading
 * it, and forwards the cell through one of two SetValue overloads to VD on the target. Some Import
 * methods add amounts read from two tables and write the sum instead of copying a cell. Last, at
 * most one of five variant imports runs, picked by comparing the target's AC against five keys.
 */
using System;

namespace A
{
	/// <summary>
	/// The only state is the target, so Load can be called more than once on the same instance, and
	/// each call writes again into that same object.
	/// </summary>
	public sealed class ReturnDataLoader
	{
		/// <summary>
		/// Assigned only in the constructor and never replaced, so every write from every Load call
		/// goes to this one object.
		/// </summary>
		private ZUB target;

		/// <summary>
		/// No null check is made here. With a null returnData, Load throws where it sets Z or reads
		/// AC, because those accesses are not inside any try. SetValue calls would swallow their
		/// own resulting errors.
		/// </summary>
		public ReturnDataLoader(ZUB returnData)
		{
			this.target = returnData;
		}

		/// <summary>
		/// Table 104534 must be present with at least one row. The lookup yields null for a missing
		/// table name and the row indexer throws on an empty table. Neither case is caught here, so
		/// the exception reaches the caller before any Import method runs.
		/// </summary>
		public void Load(System.Data.DataSet data)
		{
			System.Data.DataTable dataTable = data.Tables[PWB.B(104534)];
			// Only the first row of table 104534 is read, so each write below passes row index 0
			// and any further rows are ignored.
			System.Data.DataRow dataRow = dataTable.Rows[0];
			// A missing column is skipped silently. A present column whose cell is DBNull is still
			// forwarded as DBNull.
			if (dataTable.Columns[PWB.B(104551)] != null)
			{
				// The conversion runs outside any try, so a DBNull or non-numeric cell throws out
				// of Load and skips everything after it. The raw value is then also forwarded
				// unchanged.
				this.target.Z = System.Convert.ToInt32(dataRow[PWB.B(104551)]);
				this.SetValue(PWB.B(104534), PWB.B(104551), 0, dataRow[PWB.B(104551)]);
			}
			if (dataTable.Columns[PWB.B(117757)] != null)
			{
				this.SetValue(PWB.B(104534), PWB.B(117757), 0, dataRow[PWB.B(117757)]);
			}
			if (dataTable.Columns[PWB.B(117776)] != null)
			{
				this.SetValue(PWB.B(104534), PWB.B(117776), 0, dataRow[PWB.B(117776)]);
			}
			if (dataTable.Columns[PWB.B(116829)] != null)
			{
				this.SetValue(PWB.B(104534), PWB.B(116829), 0, dataRow[PWB.B(116829)]);
			}
			if (dataTable.Columns[PWB.B(146160)] != null)
			{
				this.SetValue(PWB.B(104534), PWB.B(146160), 0, dataRow[PWB.B(146160)]);
			}
			if (dataTable.Columns[PWB.B(104388)] != null)
			{
				this.SetValue(PWB.B(104534), PWB.B(104388), 0, dataRow[PWB.B(104388)]);
			}
			if (dataTable.Columns[PWB.B(146331)] != null)
			{
				this.SetValue(PWB.B(104534), PWB.B(146331), 0, dataRow[PWB.B(146331)]);
			}
			if (dataTable.Columns[PWB.B(146207)] != null)
			{
				this.SetValue(PWB.B(104534), PWB.B(146207), 0, dataRow[PWB.B(146207)]);
			}
			if (dataTable.Columns[PWB.B(116371)] != null)
			{
				this.SetValue(PWB.B(104534), PWB.B(116371), 0, dataRow[PWB.B(116371)]);
			}
			if (dataTable.Columns[PWB.B(146229)] != null)
			{
				this.SetValue(PWB.B(104534), PWB.B(146229), 0, dataRow[PWB.B(146229)]);
			}
			if (dataTable.Columns[PWB.B(146238)] != null)
			{
				this.SetValue(PWB.B(104534), PWB.B(146238), 0, dataRow[PWB.B(146238)]);
			}
			if (dataTable.Columns[PWB.B(146255)] != null)
			{
				this.SetValue(PWB.B(104534), PWB.B(146255), 0, dataRow[PWB.B(146255)]);
			}
			if (dataTable.Columns[PWB.B(109601)] != null)
			{
				this.SetValue(PWB.B(104534), PWB.B(109601), 0, dataRow[PWB.B(109601)]);
			}
			if (dataTable.Columns[PWB.B(109620)] != null)
			{
				this.SetValue(PWB.B(104534), PWB.B(109620), 0, dataRow[PWB.B(109620)]);
			}
			if (dataTable.Columns[PWB.B(146276)] != null)
			{
				this.SetValue(PWB.B(104534), PWB.B(146276), 0, dataRow[PWB.B(146276)]);
			}
			if (dataTable.Columns[PWB.B(109446)] != null)
			{
				this.SetValue(PWB.B(104534), PWB.B(109446), 0, dataRow[PWB.B(109446)]);
			}
			if (dataTable.Columns[PWB.B(108028)] != null)
			{
				this.SetValue(PWB.B(104534), PWB.B(108028), 0, dataRow[PWB.B(108028)]);
			}
			if (dataTable.Columns[PWB.B(103478)] != null)
			{
				this.SetValue(PWB.B(104534), PWB.B(103478), 0, dataRow[PWB.B(103478)]);
			}
			if (dataTable.Columns[PWB.B(109770)] != null)
			{
				this.SetValue(PWB.B(104534), PWB.B(109770), 0, dataRow[PWB.B(109770)]);
			}
			if (dataTable.Columns[PWB.B(146417)] != null)
			{
				this.SetValue(PWB.B(104534), PWB.B(146417), 0, dataRow[PWB.B(146417)]);
			}
			if (dataTable.Columns[PWB.B(146398)] != null)
			{
				this.SetValue(PWB.B(104534), PWB.B(146398), 0, dataRow[PWB.B(146398)]);
			}
			if (dataTable.Columns[PWB.B(104411)] != null)
			{
				this.SetValue(PWB.B(104534), PWB.B(104411), 0, dataRow[PWB.B(104411)]);
			}
			if (dataTable.Columns[PWB.B(146373)] != null)
			{
				this.SetValue(PWB.B(104534), PWB.B(146373), 0, dataRow[PWB.B(146373)]);
			}
			// These common imports run in this fixed order for every call. Each one reads only the
			// DataSet, never the target, and catches its own exceptions. A failure in one
			// therefore keeps the earlier writes and does not stop the next import.
			this.ImportSingleAmount(data);
			this.ImportRepeatingRows(data);
			this.ImportTransferredAmounts(data);
			this.ImportAdjustments(data);
			this.ImportTotals(data);
			this.ImportCarriedAmount(data);
			this.ImportAdditionalAmount(data);
			this.ImportDifference(data);
			string returnType;
			// AC is read only after all common imports have run. When it is null nothing further
			// happens, and when it matches none of the five keys the method also ends without a
			// variant import.
			if ((returnType = this.target.AC) == null) return;
			// String == compares values ordinally and case-sensitively, so AC must match a key
			// exactly. The first match runs its import and returns, so at most one variant runs.
			if (returnType == PWB.B(104499))
			{
				this.ImportFirstVariant(data);
				return;
			}
			if (returnType == PWB.B(104514))
			{
				this.ImportSecondVariant(data);
				return;
			}
			if (returnType == PWB.B(104489))
			{
				this.ImportThirdVariant(data);
				return;
			}
			if (returnType == PWB.B(104474))
			{
				this.ImportFourthVariant(data);
				return;
			}
			if (returnType == PWB.B(104479))
			{
				this.ImportFifthVariant(data);
				return;
			}
		}

		/// <summary>
		/// Row-addressed form used by Load, ImportRepeatingRows and ImportDifference. Any exception
		/// from VD is swallowed, so a rejected column or value is dropped without notice and the
		/// caller goes on to the next column.
		/// </summary>
		private void SetValue(string table, string column, int row, object value)
		{
			try
			{
				this.target.VD(table, column, row, value);
			}
			catch (System.Exception)
			{
			}
		}

		/// <summary>
		/// Form without a row index, used by the totals, adjustments and single-copy imports. It
		/// swallows failures the same way.
		/// </summary>
		private void SetValue(string table, string column, object value)
		{
			try
			{
				this.target.VD(table, column, value);
			}
			catch (System.Exception)
			{
			}
		}

		/// <summary>
		/// Copies the first row of table 116001 and then computes several sums, each adding a
		/// figure from another table. It returns before any write when table 116001 is missing or
		/// empty, so none of the computed fields are written then, even if the other tables have
		/// data. A failed read or conversion stops the rest of the method but keeps earlier writes.
		/// </summary>
		private void ImportTotals(System.Data.DataSet data)
		{
			try
			{
				double amount = 0.0;
				System.Data.DataTable dataTable = data.Tables[PWB.B(116001)];
				if (dataTable == null) return;
				if (dataTable.Rows.Count == 0) return;
				// Plain copies from this row forward DBNull cells as they are. Only the computed
				// fields below treat DBNull as 0.
				System.Data.DataRow dataRow = dataTable.Rows[0];
				if (dataTable.Columns[PWB.B(108058)] != null)
				{
					this.SetValue(PWB.B(116001), PWB.B(108058), dataRow[PWB.B(108058)]);
				}
				if (dataTable.Columns[PWB.B(104620)] != null)
				{
					this.SetValue(PWB.B(116001), PWB.B(104620), dataRow[PWB.B(104620)]);
				}
				if (dataTable.Columns[PWB.B(104607)] != null)
				{
					this.SetValue(PWB.B(116001), PWB.B(104607), dataRow[PWB.B(104607)]);
				}
				if (dataTable.Columns[PWB.B(105791)] != null)
				{
					this.SetValue(PWB.B(116001), PWB.B(105791), dataRow[PWB.B(105791)]);
				}
				if (dataTable.Columns[PWB.B(105159)] != null)
				{
					this.SetValue(PWB.B(116001), PWB.B(105159), dataRow[PWB.B(105159)]);
				}
				if (dataTable.Columns[PWB.B(104650)] != null)
				{
					this.SetValue(PWB.B(116001), PWB.B(104650), dataRow[PWB.B(104650)]);
				}
				if (dataTable.Columns[PWB.B(105858)] != null)
				{
					this.SetValue(PWB.B(116001), PWB.B(105858), dataRow[PWB.B(105858)]);
				}
				// Column 105101 gets the sum of columns 105051 and 104795, counting DBNull as 0;
				// for example, 40 and 2.5 write 42.5. The sum is written only when column 105051
				// exists, even if 104795 is absent, and 105051 itself is not copied.
				if (dataTable.Columns[PWB.B(105051)] != null)
				{
					amount = 0.0;
					if (!dataRow.IsNull(PWB.B(105051)))
					{
						amount += System.Convert.ToDouble(dataRow[PWB.B(105051)]);
					}
					if (dataTable.Columns[PWB.B(104795)] != null && !dataRow.IsNull(PWB.B(104795)))
					{
						amount += System.Convert.ToDouble(dataRow[PWB.B(104795)]);
					}
					this.SetValue(PWB.B(116001), PWB.B(105101), amount);
				}
				if (dataTable.Columns[PWB.B(105133)] != null)
				{
					this.SetValue(PWB.B(116001), PWB.B(105133), dataRow[PWB.B(105133)]);
				}
				// Starts from the carried figure in table 113526 and adds this table's own value.
				// For example, 100 + 25 writes 125. The field is written even when both are
				// absent or empty, and then it is 0.
				double carriedTotal = 0.0;
				System.Data.DataTable dataTable2 = data.Tables[PWB.B(113526)];
				if (dataTable2 != null && dataTable2.Rows.Count != 0)
				{
					System.Data.DataRow dataRow2 = dataTable2.Rows[0];
					if (dataTable2.Columns[PWB.B(587847)] != null && !dataRow2.IsNull(PWB.B(587847)))
					{
						carriedTotal = System.Convert.ToDouble(dataRow2[PWB.B(587847)]);
					}
				}
				if (dataTable.Columns[PWB.B(114418)] != null && !dataRow.IsNull(PWB.B(114418)))
				{
					carriedTotal += System.Convert.ToDouble(dataRow[PWB.B(114418)]);
				}
				this.SetValue(PWB.B(116001), PWB.B(114418), carriedTotal);
				// transferredAmount, from column 140803 of table 105578, is added twice below: to
				// column 105964 of table 116001 and to column 137383 of table 122112.
				double transferredAmount = 0.0;
				amount = 0.0;
				// extraTotal starts from column 150956 of table 105578 and later gains column
				// 137123 of table 122112. For example, 30 and 12 write 42 to column 137123.
				double extraTotal = 0.0;
				dataTable2 = data.Tables[PWB.B(105578)];
				if (dataTable2 != null && dataTable2.Rows.Count != 0)
				{
					System.Data.DataRow dataRow3 = dataTable2.Rows[0];
					if (dataTable2.Columns[PWB.B(140803)] != null && !dataRow3.IsNull(PWB.B(140803)))
					{
						transferredAmount = System.Convert.ToDouble(dataRow3[PWB.B(140803)]);
					}
					if (dataTable2.Columns[PWB.B(150956)] != null && !dataRow3.IsNull(PWB.B(150956)))
					{
						extraTotal = System.Convert.ToDouble(dataRow3[PWB.B(150956)]);
					}
				}
				// Column 105964 is written as its own value plus transferredAmount; for example,
				// 200 + 15 writes 215. When both are missing it is written as 0.
				if (dataTable.Columns[PWB.B(105964)] != null && !dataRow.IsNull(PWB.B(105964)))
				{
					amount = System.Convert.ToDouble(dataRow[PWB.B(105964)]);
				}
				amount += transferredAmount;
				this.SetValue(PWB.B(116001), PWB.B(105964), amount);
				dataTable2 = data.Tables[PWB.B(122112)];
				if (dataTable2 != null && dataTable2.Rows.Count != 0)
				{
					// dataRow is reassigned here to the first row of table 122112. From this point
					// it no longer refers to table 116001, and every later block reads table
					// 122112 through it.
					dataRow = dataTable2.Rows[0];
					// Copies the columns named by key 117611 with the decimal suffix 1 through 17
					// appended, skipping each one that does not exist.
					for (int i = 1; i <= 17; i++)
					{
						string suffix = System.Convert.ToString(i);
						if (dataTable2.Columns[PWB.B(117611) + suffix] != null)
						{
							this.SetValue(PWB.B(122112), PWB.B(117611) + suffix, dataRow[PWB.B(117611) + suffix]);
						}
					}
					if (dataTable2.Columns[PWB.B(137123)] != null && !dataRow.IsNull(PWB.B(137123)))
					{
						extraTotal += System.Convert.ToDouble(dataRow[PWB.B(137123)]);
					}
				}
				// This write sits outside the table check, so column 137123 of table 122112 gets
				// extraTotal even when that table is missing or empty.
				this.SetValue(PWB.B(122112), PWB.B(137123), extraTotal);
				// adjustmentTotal starts from column 104607 of table 105909 and then gains column
				// 137303 of table 122112, counting DBNull as 0. It is also written even when table
				// 122112 is missing.
				double adjustmentTotal = 0.0;
				dataTable2 = data.Tables[PWB.B(105909)];
				if (dataTable2 != null && dataTable2.Rows.Count != 0)
				{
					System.Data.DataRow dataRow4 = dataTable2.Rows[0];
					if (dataTable2.Columns[PWB.B(104607)] != null && !dataRow4.IsNull(PWB.B(104607)))
					{
						adjustmentTotal = System.Convert.ToDouble(dataRow4[PWB.B(104607)]);
					}
				}
				// Table 122112 is looked up again, and the same reference stays in dataTable2 for
				// the block after this loop.
				dataTable2 = data.Tables[PWB.B(122112)];
				if (dataTable2 != null)
				{
					if (dataTable2.Rows.Count != 0)
					{
						dataRow = dataTable2.Rows[0];
						// Second pass over suffixes 1 to 17, this time with key 117614. Positions
						// 8 and 9 are replaced by two fixed column pairs each, so key 117614 with
						// suffix 8 or 9 is never read.
						for (int j = 1; j <= 17; j++)
						{
							if (j == 8)
							{
								if (dataTable2.Columns[PWB.B(137165)] != null)
								{
									this.SetValue(PWB.B(122112), PWB.B(137165), dataRow[PWB.B(137165)]);
								}
								if (dataTable2.Columns[PWB.B(127712)] != null)
								{
									this.SetValue(PWB.B(122112), PWB.B(127712), dataRow[PWB.B(127712)]);
								}
							}
							else
							{
								if (j == 9)
								{
									if (dataTable2.Columns[PWB.B(137170)] != null)
									{
										this.SetValue(PWB.B(122112), PWB.B(137170), dataRow[PWB.B(137170)]);
									}
									if (dataTable2.Columns[PWB.B(127717)] != null)
									{
										this.SetValue(PWB.B(122112), PWB.B(127717), dataRow[PWB.B(127717)]);
									}
								}
								else
								{
									string suffix2 = System.Convert.ToString(j);
									if (dataTable2.Columns[PWB.B(117614) + suffix2] != null)
									{
										this.SetValue(PWB.B(122112), PWB.B(117614) + suffix2, dataRow[PWB.B(117614) + suffix2]);
									}
								}
							}
						}
						if (dataTable2.Columns[PWB.B(137303)] != null && !dataRow.IsNull(PWB.B(137303)))
						{
							adjustmentTotal += System.Convert.ToDouble(dataRow[PWB.B(137303)]);
						}
					}
				}
				this.SetValue(PWB.B(122112), PWB.B(137303), adjustmentTotal);
				// amount is reset and reused for column 137383. Its earlier value has already been
				// written to column 105964.
				amount = 0.0;
				if (dataTable2 != null)
				{
					if (dataTable2.Rows.Count != 0)
					{
						dataRow = dataTable2.Rows[0];
						if (dataTable2.Columns[PWB.B(134407)] != null)
						{
							this.SetValue(PWB.B(122112), PWB.B(134407), dataRow[PWB.B(134407)]);
						}
						if (dataTable2.Columns[PWB.B(137358)] != null)
						{
							this.SetValue(PWB.B(122112), PWB.B(137358), dataRow[PWB.B(137358)]);
						}
						if (dataTable2.Columns[PWB.B(137363)] != null)
						{
							this.SetValue(PWB.B(122112), PWB.B(137363), dataRow[PWB.B(137363)]);
						}
						if (dataTable2.Columns[PWB.B(137368)] != null)
						{
							this.SetValue(PWB.B(122112), PWB.B(137368), dataRow[PWB.B(137368)]);
						}
						if (dataTable2.Columns[PWB.B(137373)] != null)
						{
							this.SetValue(PWB.B(122112), PWB.B(137373), dataRow[PWB.B(137373)]);
						}
						if (dataTable2.Columns[PWB.B(137378)] != null)
						{
							this.SetValue(PWB.B(122112), PWB.B(137378), dataRow[PWB.B(137378)]);
						}
						if (dataTable2.Columns[PWB.B(137378)] != null)
						{
							this.SetValue(PWB.B(122112), PWB.B(137378), dataRow[PWB.B(137378)]);
						}
						if (dataTable2.Columns[PWB.B(137383)] != null && !dataRow.IsNull(PWB.B(137383)))
						{
							amount = System.Convert.ToDouble(dataRow[PWB.B(137383)]);
						}
					}
				}
				// Column 137383 gets its own value plus the same transferredAmount used for column
				// 105964; for example, 50 + 15 writes 65. When table 122112 is missing, it gets
				// transferredAmount alone.
				amount += transferredAmount;
				this.SetValue(PWB.B(122112), PWB.B(137383), amount);
			}
			catch (System.Exception)
			{
			}
		}

		/// <summary>
		/// Copies two columns of table 105909 under different names, then copies the first row of
		/// table 116945 and writes two sums into it. The sums are written even when table 116945 is
		/// missing or empty, using 0 for its own values.
		/// </summary>
		private void ImportAdjustments(System.Data.DataSet data)
		{
			try
			{
				System.Data.DataTable dataTable = data.Tables[PWB.B(105909)];
				if (dataTable != null)
				{
					if (dataTable.Rows.Count != 0)
					{
						System.Data.DataRow dataRow = dataTable.Rows[0];
						// The value of source column 104620 is written under column 108058, and
						// 105159 under 105791; the source names themselves are not written.
						if (dataTable.Columns[PWB.B(104620)] != null)
						{
							this.SetValue(PWB.B(105909), PWB.B(108058), dataRow[PWB.B(104620)]);
						}
						if (dataTable.Columns[PWB.B(105159)] != null)
						{
							this.SetValue(PWB.B(105909), PWB.B(105791), dataRow[PWB.B(105159)]);
						}
					}
				}
				// Each amount defaults to 0 when its table, row, column or cell is absent, so a
				// missing input never blocks the sums below.
				double transferredAmount = 0.0;
				double adjustedAmount = 0.0;
				double otherAmount = 0.0;
				double addedAmount = 0.0;
				System.Data.DataTable dataTable2 = data.Tables[PWB.B(105578)];
				if (dataTable2 != null && dataTable2.Rows.Count != 0)
				{
					System.Data.DataRow dataRow2 = dataTable2.Rows[0];
					if (dataTable2.Columns[PWB.B(140803)] != null && !dataRow2.IsNull(PWB.B(140803)))
					{
						transferredAmount = System.Convert.ToDouble(dataRow2[PWB.B(140803)]);
					}
				}
				dataTable2 = data.Tables[PWB.B(108104)];
				if (dataTable2 != null && dataTable2.Rows.Count != 0)
				{
					System.Data.DataRow dataRow3 = dataTable2.Rows[0];
					if (dataTable2.Columns[PWB.B(116129)] != null && !dataRow3.IsNull(PWB.B(116129)))
					{
						addedAmount = System.Convert.ToDouble(dataRow3[PWB.B(116129)]);
					}
				}
				dataTable = data.Tables[PWB.B(116945)];
				if (dataTable != null && dataTable.Rows.Count != 0)
				{
					System.Data.DataRow dataRow4 = dataTable.Rows[0];
					if (dataTable.Columns[PWB.B(122987)] != null)
					{
						this.SetValue(PWB.B(116945), PWB.B(122987), dataRow4[PWB.B(122987)]);
					}
					if (dataTable.Columns[PWB.B(122996)] != null)
					{
						this.SetValue(PWB.B(116945), PWB.B(122996), dataRow4[PWB.B(122996)]);
					}
					if (dataTable.Columns[PWB.B(123005)] != null)
					{
						this.SetValue(PWB.B(116945), PWB.B(123005), dataRow4[PWB.B(123005)]);
					}
					if (dataTable.Columns[PWB.B(123014)] != null)
					{
						this.SetValue(PWB.B(116945), PWB.B(123014), dataRow4[PWB.B(123014)]);
					}
					if (dataTable.Columns[PWB.B(123023)] != null)
					{
						this.SetValue(PWB.B(116945), PWB.B(123023), dataRow4[PWB.B(123023)]);
					}
					if (dataTable.Columns[PWB.B(123032)] != null)
					{
						this.SetValue(PWB.B(116945), PWB.B(123032), dataRow4[PWB.B(123032)]);
					}
					if (dataTable.Columns[PWB.B(123041)] != null && !dataRow4.IsNull(PWB.B(123041)))
					{
						adjustedAmount = System.Convert.ToDouble(dataRow4[PWB.B(123041)]);
					}
					if (dataTable.Columns[PWB.B(123050)] != null)
					{
						this.SetValue(PWB.B(116945), PWB.B(123050), dataRow4[PWB.B(123050)]);
					}
					if (dataTable.Columns[PWB.B(123055)] != null)
					{
						this.SetValue(PWB.B(116945), PWB.B(123055), dataRow4[PWB.B(123055)]);
					}
					if (dataTable.Columns[PWB.B(123060)] != null)
					{
						this.SetValue(PWB.B(116945), PWB.B(123060), dataRow4[PWB.B(123060)]);
					}
					if (dataTable.Columns[PWB.B(104833)] != null)
					{
						this.SetValue(PWB.B(116945), PWB.B(104833), dataRow4[PWB.B(104833)]);
					}
					if (dataTable.Columns[PWB.B(123067)] != null && !dataRow4.IsNull(PWB.B(123067)))
					{
						otherAmount = System.Convert.ToDouble(dataRow4[PWB.B(123067)]);
					}
				}
				// Column 123041 gets its own value plus column 140803 of table 105578; for
				// example, 80 + 20 writes 100. Column 123067 likewise gets its own value plus
				// column 116129 of table 108104.
				adjustedAmount += transferredAmount;
				this.SetValue(PWB.B(116945), PWB.B(123041), adjustedAmount);
				otherAmount += addedAmount;
				this.SetValue(PWB.B(116945), PWB.B(123067), otherAmount);
			}
			catch (System.Exception)
			{
			}
		}

		/// <summary>
		/// The only import that walks every row. For row i of table 115424, each present, non-null
		/// cell is written with row index i, so row order in the DataSet fixes the target rows.
		/// DBNull cells are skipped rather than forwarded. An exception on one row stops all
		/// remaining rows.
		/// </summary>
		private void ImportRepeatingRows(System.Data.DataSet data)
		{
			try
			{
				System.Data.DataTable dataTable = data.Tables[PWB.B(115424)];
				if (dataTable == null) return;
				if (dataTable.Rows.Count == 0) return;
				for (int i = 0; i < dataTable.Rows.Count; i++)
				{
					System.Data.DataRow dataRow = dataTable.Rows[i];
					if (dataTable.Columns[PWB.B(116404)] != null && !dataRow.IsNull(dataTable.Columns[PWB.B(116404)]))
					{
						this.SetValue(PWB.B(115424), PWB.B(116404), i, dataRow[PWB.B(116404)]);
					}
					if (dataTable.Columns[PWB.B(123107)] != null && !dataRow.IsNull(dataTable.Columns[PWB.B(123107)]))
					{
						this.SetValue(PWB.B(115424), PWB.B(123107), i, dataRow[PWB.B(123107)]);
					}
					if (dataTable.Columns[PWB.B(123118)] != null && !dataRow.IsNull(dataTable.Columns[PWB.B(123118)]))
					{
						this.SetValue(PWB.B(115424), PWB.B(123118), i, dataRow[PWB.B(123118)]);
					}
					if (dataTable.Columns[PWB.B(115443)] != null && !dataRow.IsNull(dataTable.Columns[PWB.B(115443)]))
					{
						this.SetValue(PWB.B(115424), PWB.B(115443), i, dataRow[PWB.B(115443)]);
					}
					if (dataTable.Columns[PWB.B(123140)] != null && !dataRow.IsNull(dataTable.Columns[PWB.B(123140)]))
					{
						this.SetValue(PWB.B(115424), PWB.B(123140), i, dataRow[PWB.B(123140)]);
					}
					if (dataTable.Columns[PWB.B(123129)] != null && !dataRow.IsNull(dataTable.Columns[PWB.B(123129)]))
					{
						this.SetValue(PWB.B(115424), PWB.B(123129), i, dataRow[PWB.B(123129)]);
					}
					if (dataTable.Columns[PWB.B(115498)] != null && !dataRow.IsNull(dataTable.Columns[PWB.B(115498)]))
					{
						this.SetValue(PWB.B(115424), PWB.B(115498), i, dataRow[PWB.B(115498)]);
					}
					if (dataTable.Columns[PWB.B(115483)] != null && !dataRow.IsNull(dataTable.Columns[PWB.B(115483)]))
					{
						this.SetValue(PWB.B(115424), PWB.B(115483), i, dataRow[PWB.B(115483)]);
					}
					if (dataTable.Columns[PWB.B(115455)] != null && !dataRow.IsNull(dataTable.Columns[PWB.B(115455)]))
					{
						this.SetValue(PWB.B(115424), PWB.B(115455), i, dataRow[PWB.B(115455)]);
					}
				}
			}
			catch (System.Exception)
			{
			}
		}

		/// <summary>
		/// Copies one column from each of tables 105880 and 105871 into the column named by key
		/// 105931 of that same table. Each table is skipped on its own when missing or empty, but a
		/// throw in the first block skips the second.
		/// </summary>
		private void ImportTransferredAmounts(System.Data.DataSet data)
		{
			try
			{
				System.Data.DataTable dataTable = data.Tables[PWB.B(105880)];
				if (dataTable != null)
				{
					if (dataTable.Rows.Count != 0)
					{
						System.Data.DataRow dataRow = dataTable.Rows[0];
						if (dataTable.Columns[PWB.B(114418)] != null)
						{
							this.SetValue(PWB.B(105880), PWB.B(105931), dataRow[PWB.B(114418)]);
						}
					}
				}
				dataTable = data.Tables[PWB.B(105871)];
				if (dataTable != null)
				{
					if (dataTable.Rows.Count != 0)
					{
						System.Data.DataRow dataRow2 = dataTable.Rows[0];
						if (dataTable.Columns[PWB.B(105858)] != null)
						{
							this.SetValue(PWB.B(105871), PWB.B(105931), dataRow2[PWB.B(105858)]);
						}
					}
				}
			}
			catch (System.Exception)
			{
			}
		}

		/// <summary>
		/// Column 112014 of the first row of table 105508 is written under column 138384 of the
		/// same table. The write is skipped when the table, a row or the source column is missing.
		/// </summary>
		private void ImportCarriedAmount(System.Data.DataSet data)
		{
			try
			{
				System.Data.DataTable dataTable = data.Tables[PWB.B(105508)];
				if (dataTable != null)
				{
					if (dataTable.Rows.Count != 0)
					{
						System.Data.DataRow dataRow = dataTable.Rows[0];
						if (dataTable.Columns[PWB.B(112014)] != null)
						{
							this.SetValue(PWB.B(105508), PWB.B(138384), dataRow[PWB.B(112014)]);
						}
					}
				}
			}
			catch (System.Exception)
			{
			}
		}

		/// <summary>
		/// Same single-copy pattern: column 105747 of table 108244 is written under column 105931.
		/// </summary>
		private void ImportSingleAmount(System.Data.DataSet data)
		{
			try
			{
				System.Data.DataTable dataTable = data.Tables[PWB.B(108244)];
				if (dataTable != null)
				{
					if (dataTable.Rows.Count != 0)
					{
						System.Data.DataRow dataRow = dataTable.Rows[0];
						if (dataTable.Columns[PWB.B(105747)] != null)
						{
							this.SetValue(PWB.B(108244), PWB.B(105931), dataRow[PWB.B(105747)]);
						}
					}
				}
			}
			catch (System.Exception)
			{
			}
		}

		/// <summary>
		/// Writes only when both columns exist, both cells parse as doubles in the current culture,
		/// and the first exceeds the second by more than 1. For example, 10 and 8.5 pass because
		/// 9.5 &lt; 10: the value from key 587862 goes to column 132587 and 1.5 to column 104764,
		/// at row 0. With 9 and 8 nothing is written, since 9 &lt; 9 fails. A DBNull cell becomes
		/// an empty string and fails to parse.
		/// </summary>
		private void ImportDifference(System.Data.DataSet data)
		{
			try
			{
				System.Data.DataTable dataTable = data.Tables[PWB.B(105784)];
				if (dataTable != null)
				{
					if (dataTable.Rows.Count != 0)
					{
						System.Data.DataRow dataRow = dataTable.Rows[0];
						if (dataTable.Columns[PWB.B(105791)] != null && dataTable.Columns[PWB.B(105159)] != null)
						{
							double upper = 0.0;
							double lower = 0.0;
							if (System.Double.TryParse(dataRow[PWB.B(105791)].ToString(), out upper) && System.Double.TryParse(dataRow[PWB.B(105159)].ToString(), out lower) && lower + 1.0 < upper)
							{
								this.SetValue(PWB.B(105784), PWB.B(132587), 0, PWB.B(587862));
								this.SetValue(PWB.B(105784), PWB.B(104764), 0, upper - lower);
							}
						}
					}
				}
			}
			catch (System.Exception)
			{
			}
		}

		/// <summary>
		/// Column 587937 of table 115693 is written under column 135195 of the same table, if the
		/// table has a row and the source column exists.
		/// </summary>
		private void ImportAdditionalAmount(System.Data.DataSet data)
		{
			try
			{
				System.Data.DataTable dataTable = data.Tables[PWB.B(115693)];
				if (dataTable != null)
				{
					if (dataTable.Rows.Count != 0)
					{
						System.Data.DataRow dataRow = dataTable.Rows[0];
						if (dataTable.Columns[PWB.B(587937)] != null)
						{
							this.SetValue(PWB.B(115693), PWB.B(135195), dataRow[PWB.B(587937)]);
						}
					}
				}
			}
			catch (System.Exception)
			{
			}
		}

		/// <summary>
		/// Runs only when AC matches key 104499. It copies one column from each of tables 121679,
		/// 121694 and 121728 into that table's column 105931, skipping each table on its own when
		/// missing or empty.
		/// </summary>
		private void ImportFirstVariant(System.Data.DataSet data)
		{
			try
			{
				System.Data.DataTable dataTable = data.Tables[PWB.B(121679)];
				if (dataTable != null)
				{
					if (dataTable.Rows.Count != 0)
					{
						System.Data.DataRow dataRow = dataTable.Rows[0];
						if (dataTable.Columns[PWB.B(104620)] != null)
						{
							this.SetValue(PWB.B(121679), PWB.B(105931), dataRow[PWB.B(104620)]);
						}
					}
				}
				dataTable = data.Tables[PWB.B(121694)];
				if (dataTable != null)
				{
					if (dataTable.Rows.Count != 0)
					{
						System.Data.DataRow dataRow2 = dataTable.Rows[0];
						if (dataTable.Columns[PWB.B(105747)] != null)
						{
							this.SetValue(PWB.B(121694), PWB.B(105931), dataRow2[PWB.B(105747)]);
						}
					}
				}
				dataTable = data.Tables[PWB.B(121728)];
				if (dataTable != null)
				{
					if (dataTable.Rows.Count != 0)
					{
						System.Data.DataRow dataRow3 = dataTable.Rows[0];
						if (dataTable.Columns[PWB.B(105791)] != null)
						{
							this.SetValue(PWB.B(121728), PWB.B(105931), dataRow3[PWB.B(105791)]);
						}
					}
				}
			}
			catch (System.Exception)
			{
			}
		}

		/// <summary>
		/// Runs only for key 104514: column 104607 of table 122055 is written under column 108345.
		/// </summary>
		private void ImportSecondVariant(System.Data.DataSet data)
		{
			try
			{
				System.Data.DataTable dataTable = data.Tables[PWB.B(122055)];
				if (dataTable != null)
				{
					if (dataTable.Rows.Count != 0)
					{
						System.Data.DataRow dataRow = dataTable.Rows[0];
						if (dataTable.Columns[PWB.B(104607)] != null)
						{
							this.SetValue(PWB.B(122055), PWB.B(108345), dataRow[PWB.B(104607)]);
						}
					}
				}
			}
			catch (System.Exception)
			{
			}
		}

		/// <summary>
		/// Runs only for key 104489: column 108196 of table 121765 is written under column 108305.
		/// </summary>
		private void ImportThirdVariant(System.Data.DataSet data)
		{
			try
			{
				System.Data.DataTable dataTable = data.Tables[PWB.B(121765)];
				if (dataTable != null)
				{
					if (dataTable.Rows.Count != 0)
					{
						System.Data.DataRow dataRow = dataTable.Rows[0];
						if (dataTable.Columns[PWB.B(108196)] != null)
						{
							this.SetValue(PWB.B(121765), PWB.B(108305), dataRow[PWB.B(108196)]);
						}
					}
				}
			}
			catch (System.Exception)
			{
			}
		}

		/// <summary>
		/// Runs only for key 104474. It writes the same column 108305 as the third and fifth
		/// variants, but reads column 105747 of table 121817.
		/// </summary>
		private void ImportFourthVariant(System.Data.DataSet data)
		{
			try
			{
				System.Data.DataTable dataTable = data.Tables[PWB.B(121817)];
				if (dataTable != null)
				{
					if (dataTable.Rows.Count != 0)
					{
						System.Data.DataRow dataRow = dataTable.Rows[0];
						if (dataTable.Columns[PWB.B(105747)] != null)
						{
							this.SetValue(PWB.B(121817), PWB.B(108305), dataRow[PWB.B(105747)]);
						}
					}
				}
			}
			catch (System.Exception)
			{
			}
		}

		/// <summary>
		/// Runs only for key 104479: column 105747 of table 117596 is written under column 108305.
		/// </summary>
		private void ImportFifthVariant(System.Data.DataSet data)
		{
			try
			{
				System.Data.DataTable dataTable = data.Tables[PWB.B(117596)];
				if (dataTable != null)
				{
					if (dataTable.Rows.Count != 0)
					{
						System.Data.DataRow dataRow = dataTable.Rows[0];
						if (dataTable.Columns[PWB.B(105747)] != null)
						{
							this.SetValue(PWB.B(117596), PWB.B(108305), dataRow[PWB.B(105747)]);
						}
					}
				}
			}
			catch (System.Exception)
			{
			}
		}
	}
}
