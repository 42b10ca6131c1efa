/*
 * Copies values from a JLJB source into the ZGD object held in the data field, table by table and
 * column by column. B is the only public entry point. It copies a fixed set of columns from the
 * first row of one source table, then runs the CopyForm helpers in a fixed order, then at most one
 * more helper chosen by data.NC, and last fills numbered rows of four tables. Every write goes
 * through data.AE, mostly through the two C overloads, which drop any exception so that one
 * failing value doesn't stop the rest. Each helper has its own catch, but B's own reads and direct
 * AE calls have none, so their exceptions reach the caller.
 */
using System;
using System.Data;

namespace A
{
	/// <summary>
	/// User data I/O
	/// </summary>
	public sealed class RHD
	{
		/// <summary>
		/// Set once by the constructor and the target of every write in this class; B also sets
		/// data.DB and reads NC and KD from it, and CopyQualityControlData reads QB.
		/// </summary>
		private ZGD data;

		/// <summary>
		/// User data I/O
		/// </summary>
		public RHD(ZGD A)
		{
			// The reference is stored as given, so B and every helper write into the caller's own
			// object.
			this.data = A;
		}

		/// <summary>
		/// Copy data from main tax file to tax engine
		/// </summary>
		public void B(JLJB A)
		{
			// If MD returns null or a table with no rows, this line or Rows[0] throws, and because
			// this part of B has no catch, B ends before anything is written.
			DataTable table = A.MD(BID.B(1881));
			DataRow row = table.Rows[0];
			// Each block copies only when the source table has the column, into row 0 of the same
			// table key under the same column name. Convert.ToInt32 below sits outside C, so a
			// DBNull or non-numeric cell throws out of B.
			if (table.Columns[BID.B(2620)] != null)
			{
				// data.DB is set before the C call for the same value, so the field keeps the
				// value even if that write fails inside C.
				this.data.DB=Convert.ToInt32(row[BID.B(2620)]);
				C(BID.B(1881),BID.B(2620),0,row[BID.B(2620)]);
			}
			if (table.Columns[BID.B(46786)] != null)
			{
				C(BID.B(1881),BID.B(46786),0,row[BID.B(46786)]);
			}
			if (table.Columns[BID.B(46805)] != null)
			{
				C(BID.B(1881),BID.B(46805),0,row[BID.B(46805)]);
			}
			if (table.Columns[BID.B(46839)] != null)
			{
				C(BID.B(1881),BID.B(46839),0,row[BID.B(46839)]);
			}
			if (table.Columns[BID.B(27653)] != null)
			{
				C(BID.B(1881),BID.B(27653),0,row[BID.B(27653)]);
			}
			if (table.Columns[BID.B(47131)] != null)
			{
				C(BID.B(1881),BID.B(47131),0,row[BID.B(47131)]);
			}
			if (table.Columns[BID.B(47303)] != null)
			{
				C(BID.B(1881),BID.B(47303),0,row[BID.B(47303)]);
			}
			// From here some columns also need a non-null cell: a DBNull cell is never handed to
			// C, whereas the columns checked only for existence pass DBNull on unchanged.
			if (table.Columns[BID.B(46921)] != null)
			{
				if (!row.IsNull(BID.B(46921)))
				{
					C(BID.B(1881),BID.B(46921),0,row[BID.B(46921)]);
				}
			}
			if (table.Columns[BID.B(46900)] != null)
			{
				if (!row.IsNull(BID.B(46900)))
				{
					C(BID.B(1881),BID.B(46900),0,row[BID.B(46900)]);
				}
			}
			if (table.Columns[BID.B(46936)] != null)
			{
				if (!row.IsNull(BID.B(46936)))
				{
					C(BID.B(1881),BID.B(46936),0,row[BID.B(46936)]);
				}
			}
			if (table.Columns[BID.B(47023)] != null)
			{
				if (!row.IsNull(BID.B(47023)))
				{
					C(BID.B(1881),BID.B(47023),0,row[BID.B(47023)]);
				}
			}
			if (table.Columns[BID.B(47034)] != null)
			{
				if (!row.IsNull(BID.B(47034)))
				{
					C(BID.B(1881),BID.B(47034),0,row[BID.B(47034)]);
				}
			}
			if (table.Columns[BID.B(46993)] != null)
			{
				if (!row.IsNull(BID.B(46993)))
				{
					C(BID.B(1881),BID.B(46993),0,row[BID.B(46993)]);
				}
			}
			if (table.Columns[BID.B(47039)] != null)
			{
				if (!row.IsNull(BID.B(47039)))
				{
					C(BID.B(1881),BID.B(47039),0,row[BID.B(47039)]);
				}
			}
			if (table.Columns[BID.B(47048)] != null)
			{
				C(BID.B(1881),BID.B(47048),0,row[BID.B(47048)]);
			}
			if (table.Columns[BID.B(47065)] != null)
			{
				C(BID.B(1881),BID.B(47065),0,row[BID.B(47065)]);
			}
			if (table.Columns[BID.B(47154)] != null)
			{
				C(BID.B(1881),BID.B(47154),0,row[BID.B(47154)]);
			}
			if (table.Columns[BID.B(47173)] != null)
			{
				C(BID.B(1881),BID.B(47173),0,row[BID.B(47173)]);
			}
			if (table.Columns[BID.B(47086)] != null)
			{
				C(BID.B(1881),BID.B(47086),0,row[BID.B(47086)]);
			}
			if (table.Columns[BID.B(47103)] != null)
			{
				C(BID.B(1881),BID.B(47103),0,row[BID.B(47103)]);
			}
			if (table.Columns[BID.B(47116)] != null)
			{
				C(BID.B(1881),BID.B(47116),0,row[BID.B(47116)]);
			}
			if (table.Columns[BID.B(47286)] != null)
			{
				C(BID.B(1881),BID.B(47286),0,row[BID.B(47286)]);
			}
			if (table.Columns[BID.B(47410)] != null)
			{
				C(BID.B(1881),BID.B(47410),0,row[BID.B(47410)]);
			}
			if (table.Columns[BID.B(47441)] != null)
			{
				if (!row.IsNull(BID.B(47441)))
				{
					C(BID.B(1881),BID.B(47441),0,row[BID.B(47441)]);
				}
			}
			if (table.Columns[BID.B(47391)] != null)
			{
				C(BID.B(1881),BID.B(47391),0,row[BID.B(47391)]);
			}
			if (table.Columns[BID.B(47470)] != null)
			{
				C(BID.B(1881),BID.B(47470),0,row[BID.B(47470)]);
			}
			if (table.Columns[BID.B(47366)] != null)
			{
				C(BID.B(1881),BID.B(47366),0,row[BID.B(47366)]);
			}
			// The helpers run in this fixed order, and each one catches its own exceptions. A
			// helper that fails part-way keeps the writes it already made, and the next helper
			// still runs.
			CopyForm2114(A);
			CopyForm1358(A);
			CopyForm2141(A);
			CopyForm123Rows(A);
			CopyForms2004And898(A);
			CopyForm1702(A);
			CopyForm1593(A);
			CopyForm1667(A);
			CopyForm1265(A);
			CopyForm1429Rows(A);
			CopyForm1641Rows(A);
			CopyForm1369Rows(A);
			CopyForm1340Rows(A);
			// data.NC is read only after all the helpers above have run. It selects at most one
			// extra helper, by ordinal, case-sensitive == against six fixed strings; a null or
			// unmatched value selects none.
			string formType = this.data.NC;
			if (formType != null)
			{
				if (formType == BID.B(1043803))
				{
					CopyForms507To556(A);
				}
				else if (formType == BID.B(1044476))
				{
					CopyForm1276(A);
				}
				else if (formType == BID.B(1044461))
				{
					CopyForm592(A);
				}
				else if (formType == BID.B(1043584))
				{
					CopyForm637(A);
				}
				else if (formType == BID.B(1044451))
				{
					CopyForm667(A);
				}
				else if (formType == BID.B(1043921))
				{
					CopyQualityControlData(A);
				}
			}
			// Each of the four tables below gets one row 0 filled from the two-argument PE and
			// rows 1..n filled from PE with a source index. Only the first table also gets ZGD.B -
			// 1 in the column keyed 14809 of row 0. These AE calls aren't wrapped in C, so an
			// exception from any of them ends B.
			int rowIndex = 0;
			this.data.AE(BID.B(772),BID.B(14809),rowIndex,ZGD.B -1);
			// Column names come from the target table UZGB.B(data.KD), not from the source. The
			// columns keyed 2620 and 3114 are passed over; 3114 is the key the Rows helpers read
			// row numbers from.
			foreach (DataColumn column in UZGB.B(this.data.KD).Columns)
			{
				if (!column.ColumnName.Equals(BID.B(2620)))
				{
					if(!column.ColumnName.Equals(BID.B(3114)))
					{
						this.data.AE(BID.B(772),column.ColumnName,rowIndex,A.PE(BID.B(1860),column.ColumnName));
					}
				}
			}
			// Same pattern for the second target table, with its row 0 read from the source key
			// 1933.
			foreach (DataColumn column in SZGB.B(this.data.KD).Columns)
			{
				if (!column.ColumnName.Equals(BID.B(2620)))
				{
					if(!column.ColumnName.Equals(BID.B(3114)))
					{
						this.data.AE(BID.B(797),column.ColumnName,rowIndex,A.PE(BID.B(1933),column.ColumnName));
					}
				}
			}
			// Same pattern for the third target table, with its row 0 read from the source key
			// 2489.
			foreach (DataColumn column in QZGB.B(this.data.KD).Columns)
			{
				if (!column.ColumnName.Equals(BID.B(2620)))
				{
					if(!column.ColumnName.Equals(BID.B(3114)))
					{
						this.data.AE(BID.B(859),column.ColumnName,rowIndex,A.PE(BID.B(2489),column.ColumnName));
					}
				}
			}
			// Same pattern for the fourth target table, with its row 0 read from the source key
			// 2524.
			foreach (DataColumn column in OZGB.B(this.data.KD).Columns)
			{
				if (!column.ColumnName.Equals(BID.B(2620)))
				{
					if(!column.ColumnName.Equals(BID.B(3114)))
					{
						this.data.AE(BID.B(828),column.ColumnName,rowIndex,A.PE(BID.B(2524),column.ColumnName));
					}
				}
			}
			// Target row i+1 takes source row i, so the numbered rows sit after the row 0 written
			// above. The count comes from the source side (TZGB.B(A.JD)) and the columns from the
			// target side; for example, 3 source rows fill target rows 1, 2 and 3.
			for(int i = 0; i < TZGB.B(A.JD).Rows.Count; i++)
			{
				foreach (DataColumn column in UZGB.B(this.data.KD).Columns)
				{
					if (!column.ColumnName.Equals(BID.B(2620)))
					{
						if(!column.ColumnName.Equals(BID.B(3114)))
						{
							this.data.AE(BID.B(772),column.ColumnName,i+1,A.PE(BID.B(772),column.ColumnName,i));
						}
					}
				}
			}
			// Same offset by one as above; the row count comes from RZGB.B(A.JD) and the columns
			// from the second target table.
			for(int i = 0; i < RZGB.B(A.JD).Rows.Count; i++)
			{
				foreach (DataColumn column in SZGB.B(this.data.KD).Columns)
				{
					if (!column.ColumnName.Equals(BID.B(2620)))
					{
						if(!column.ColumnName.Equals(BID.B(3114)))
						{
							this.data.AE(BID.B(797),column.ColumnName,i+1,A.PE(BID.B(797),column.ColumnName,i));
						}
					}
				}
			}
			// Same offset by one; the row count comes from PZGB.B(A.JD) and the columns from the
			// third target table.
			for(int i = 0; i < PZGB.B(A.JD).Rows.Count; i++)
			{
				foreach (DataColumn column in QZGB.B(this.data.KD).Columns)
				{
					if (!column.ColumnName.Equals(BID.B(2620)))
					{
						if(!column.ColumnName.Equals(BID.B(3114)))
						{
							this.data.AE(BID.B(859),column.ColumnName,i+1,A.PE(BID.B(859),column.ColumnName,i));
						}
					}
				}
			}
			// Same offset by one; the row count comes from NZGB.B(A.JD) and the columns from the
			// fourth target table.
			for(int i = 0; i < NZGB.B(A.JD).Rows.Count; i++)
			{
				foreach (DataColumn column in OZGB.B(this.data.KD).Columns)
				{
					if (!column.ColumnName.Equals(BID.B(2620)))
					{
						if(!column.ColumnName.Equals(BID.B(3114)))
						{
							this.data.AE(BID.B(828),column.ColumnName,i+1,A.PE(BID.B(828),column.ColumnName,i));
						}
					}
				}
			}
		}

		/// <summary>
		/// Put data into user_data table within a try-catch
		/// </summary>
		private void C(string table,string column,int row,object value)
		{
			// Any exception from data.AE is dropped without a trace, so the caller simply carries
			// on with its next value.
			try
			{
				this.data.AE(table,column,row,value);
			}
			catch (Exception)
			{
			}
		}

		/// <summary>
		/// Put data into user_data table within a try-catch
		/// </summary>
		private void C(string table,string column, object value)
		{
			// Works like the overload above, but calls the three-argument AE, which takes no row
			// index.
			try
			{
				this.data.AE(table,column,value);
			}
			catch (Exception)
			{
			}
		}

		private void CopyForm1593(JLJB source)
		{
			try
			{
				double amount = 0.0;
				DataTable table = source.MD(BID.B(1593));
				// Returns before any write when the main table is missing or empty, so none of the
				// other tables are read either.
				if (table == null || table.Rows.Count == 0)
				{
					return;
				}
				DataRow row = table.Rows[0];
				if (table.Columns[BID.B(3439)] != null)
				{
					C(BID.B(1593),BID.B(3439),row[BID.B(3439)]);
				}
				if (table.Columns[BID.B(2791)] != null)
				{
					C(BID.B(1593),BID.B(2791),row[BID.B(2791)]);
				}
				if (table.Columns[BID.B(2804)] != null)
				{
					C(BID.B(1593),BID.B(2804),row[BID.B(2804)]);
				}
				if (table.Columns[BID.B(2817)] != null)
				{
					C(BID.B(1593),BID.B(2817),row[BID.B(2817)]);
				}
				if (table.Columns[BID.B(2830)] != null)
				{
					C(BID.B(1593),BID.B(2830),row[BID.B(2830)]);
				}
				if (table.Columns[BID.B(2843)] != null)
				{
					C(BID.B(1593),BID.B(2843),row[BID.B(2843)]);
				}
				if (table.Columns[BID.B(11416)] != null)
				{
					C(BID.B(1593),BID.B(11416),row[BID.B(11416)]);
				}
				// Adds two cells, each only if it is non-null, and stores the sum under a third
				// column. For example, 120.5 and a null cell write 120.5, and two null cells write
				// 0.0. This happens only when the first column exists.
				if (table.Columns[BID.B(2856)] != null)
				{
					if (!row.IsNull(BID.B(2856)))
					{
						amount = amount + Convert.ToDouble(row[BID.B(2856)]);
					}

					if (!row.IsNull(BID.B(2726)))
					{
						amount = amount + Convert.ToDouble(row[BID.B(2726)]);
					}

					C(BID.B(1593),BID.B(37714),amount);
				}
				if (table.Columns[BID.B(11429)] != null)
				{
					C(BID.B(1593),BID.B(11429),row[BID.B(11429)]);
				}

				// feeTotal starts from a column of the first row of the table keyed 1933 and then
				// adds this table's own column. For example, 200 there plus 50 here writes 250. It
				// is written as 0.0 when neither column exists.
				double feeTotal = 0.0;
				DataTable other = source.MD(BID.B(1933));
				if (other != null && other.Rows.Count > 0)
				{
					DataRow otherRow = other.Rows[0];
					if (other.Columns[BID.B(15377)] != null)
					{
						feeTotal = Convert.ToDouble(otherRow[BID.B(15377)]);
					}
				}

				if (table.Columns[BID.B(11934)] != null)
				{
					feeTotal = feeTotal + Convert.ToDouble(row[BID.B(11934)]);
				}
				C(BID.B(1593), BID.B(11934), feeTotal);


				// deduction and deficit come from the table keyed 2489. deduction is added to
				// reduction here and to the final value at the end of the method. deficit grows by
				// a column of the 1619 table before it is written.
				double deduction = 0.0;
				double reduction = 0.0;
				double deficit = 0.0;
				other = source.MD(BID.B(2489));
				if (other != null && other.Rows.Count > 0)
				{
					DataRow otherRow = other.Rows[0];
					if (other.Columns[BID.B(16120)] != null)
					{
						deduction = Convert.ToDouble(otherRow[BID.B(16120)]);
					}
					if (other.Columns[BID.B(16105)] != null)
					{
						deficit = Convert.ToDouble(otherRow[BID.B(16105)]);
					}
				}

				if (table.Columns[BID.B(12160)] != null)
				{
					reduction = Convert.ToDouble(row[BID.B(12160)]);
				}

				// For example, 300 from this table plus a deduction of 40 writes 340.
				reduction = reduction + deduction;

				C(BID.B(1593), BID.B(12160), reduction);

				// The numbered columns are named by appending "1" to "17" to one base string, and
				// only the names that exist in the table are copied.
				DataTable capital = source.MD(BID.B(1619));
				if (capital != null && capital.Rows.Count > 0)
				{
					string number;
					row = capital.Rows[0];
					for (int i = 1; i <= 17; i++)
					{
						number = Convert.ToString(i);
						if (capital.Columns[BID.B(1064669) + number] != null)
						{
							C(BID.B(1619), BID.B(1064669) + number, row[BID.B(1064669) + number]);
						}
					}

					if (capital.Columns[BID.B(34237)] != null)
					{
						deficit = deficit + Convert.ToDouble(row[BID.B(34237)]);
					}
				}

				// This is written even when the 1619 table is absent; it then holds only the value
				// from the 2489 table, or 0.0.
				C(BID.B(1619), BID.B(34237), deficit);


				// Same pattern as feeTotal: a column from the first row of the 1702 table plus a
				// column from the 1619 table, written even when both are missing.
				double pensionFees = 0.0;
				other = source.MD(BID.B(1702));
				if (other != null && other.Rows.Count > 0)
				{
					DataRow otherRow = other.Rows[0];
					if (other.Columns[BID.B(2804)] != null)
					{
						pensionFees = Convert.ToDouble(otherRow[BID.B(2804)]);
					}
				}

				// The 1619 table is fetched again. Indexes 8 and 9 copy fixed column pairs instead
				// of the numbered name, so the base string plus "8" or "9" is never copied here.
				// For example, i = 7 copies the base plus "7", and i = 8 copies the columns keyed
				// 6853 and 6868.
				capital = source.MD(BID.B(1619));
				if (capital != null && capital.Rows.Count > 0)
				{
					row = capital.Rows[0];
					for (int i = 1; i <= 17; i++)
					{
						switch (i)
						{
							case 8: 
								if (capital.Columns[BID.B(6853)] != null)
								{
									C(BID.B(1619), BID.B(6853), row[BID.B(6853)]);
								}
								if (capital.Columns[BID.B(6868)] != null)
								{
									C(BID.B(1619), BID.B(6868), row[BID.B(6868)]);
								}
								break;
							case 9:
								if (capital.Columns[BID.B(6858)] != null)
								{
									C(BID.B(1619), BID.B(6858), row[BID.B(6858)]);
								}
								if (capital.Columns[BID.B(6873)] != null)
								{
									C(BID.B(1619), BID.B(6873), row[BID.B(6873)]);
								}
								break;
							default:
								string number = Convert.ToString(i);
								if (capital.Columns[BID.B(19162) + number] != null)
								{
									C(BID.B(1619), BID.B(19162) + number, row[BID.B(19162) + number]);
								}
								break;
						}

					}
					if (capital.Columns[BID.B(38051)] != null)
					{
						pensionFees = pensionFees + Convert.ToDouble(row[BID.B(38051)]);
					}
				}

				C(BID.B(1619), BID.B(38051), pensionFees);


				// amount is reset and reused. capital still holds the second fetch, so the copies
				// below run only when the 1619 table has rows.
				amount = 0.0;
				if (capital != null && capital.Rows.Count > 0)
				{
					row = capital.Rows[0];
					if (capital.Columns[BID.B(22663)] != null)
					{
						C(BID.B(1619), BID.B(22663), row[BID.B(22663)]);
					}
					if (capital.Columns[BID.B(22668)] != null)
					{
						C(BID.B(1619), BID.B(22668), row[BID.B(22668)]);
					}
					if (capital.Columns[BID.B(38161)] != null)
					{
						C(BID.B(1619), BID.B(38161), row[BID.B(38161)]);
					}
					if (capital.Columns[BID.B(38171)] != null)
					{
						C(BID.B(1619), BID.B(38171), row[BID.B(38171)]);
					}
					if (capital.Columns[BID.B(33891)] != null)
					{
						C(BID.B(1619), BID.B(33891), row[BID.B(33891)]);
					}
					if (capital.Columns[BID.B(38176)] != null)
					{
						C(BID.B(1619), BID.B(38176), row[BID.B(38176)]);
					}
					if (capital.Columns[BID.B(38176)] != null)
					{
						C(BID.B(1619), BID.B(38176), row[BID.B(38176)]);
					}
					if (capital.Columns[BID.B(33903)] != null)
					{
						amount = Convert.ToDouble(row[BID.B(33903)]);
					}
				}

				// deduction from the 2489 table is added here as well. For example, a stored 100
				// with a deduction of 40 writes 140, and a missing table writes just the
				// deduction.
				amount = amount + deduction;
				C(BID.B(1619), BID.B(33903), amount);
			}	
			catch (Exception)
			{
			}
		}

		/// <summary>
		/// Copies two columns of the first row of the table keyed 1702 under other column names. It
		/// then copies the table keyed 97 column by column and writes two of its columns as sums
		/// with values from the tables keyed 2489 and 2060.
		/// </summary>
		private void CopyForm1702(JLJB source)
		{
			try
			{
				DataTable table = source.MD(BID.B(1702));
				if (table != null && table.Rows.Count > 0)
				{
					DataRow row = table.Rows[0];
					if (table.Columns[BID.B(2791)] != null)
					{
						// The value of source column 2791 goes to target column 3439 of the same
						// table key, so the source and target names differ here.
						C(BID.B(1702),BID.B(3439),row[BID.B(2791)]);
					}
					if (table.Columns[BID.B(2830)] != null)
					{
						C(BID.B(1702),BID.B(2817),row[BID.B(2830)]);
					}
				}

				// These stay 0.0 when their table or column is missing, so the two sums at the end
				// are still written.
				double deduction = 0.0;
				double costs = 0.0;
				double otherExpenses = 0.0;
				double income = 0.0;

				table = source.MD(BID.B(2489));
				if (table != null && table.Rows.Count > 0)
				{
					DataRow row = table.Rows[0];
					if (table.Columns[BID.B(16120)] != null)
					{
						deduction = Convert.ToDouble(row[BID.B(16120)]);
					}				
				}

				table = source.MD(BID.B(2060));
				if (table != null && table.Rows.Count > 0)
				{
					DataRow row = table.Rows[0];
					if (table.Columns[BID.B(52210)] != null)
					{
						income = Convert.ToDouble(row[BID.B(52210)]);
					}
				}
				

				table = source.MD(BID.B(97));
				if (table != null && table.Rows.Count > 0)
				{
					DataRow row = table.Rows[0];
					if (table.Columns[BID.B(3617)] != null)
					{
						C(BID.B(97),BID.B(3617),row[BID.B(3617)]);
					}
					if (table.Columns[BID.B(3631)] != null)
					{
						C(BID.B(97),BID.B(3631),row[BID.B(3631)]);
					}
					if (table.Columns[BID.B(3645)] != null)
					{
						C(BID.B(97),BID.B(3645),row[BID.B(3645)]);
					}
					if (table.Columns[BID.B(3659)] != null)
					{
						C(BID.B(97),BID.B(3659),row[BID.B(3659)]);
					}
					if (table.Columns[BID.B(3673)] != null)
					{
						C(BID.B(97),BID.B(3673),row[BID.B(3673)]);
					}
					if (table.Columns[BID.B(3682)] != null)
					{
						C(BID.B(97),BID.B(3682),row[BID.B(3682)]);
					}
					if (table.Columns[BID.B(3696)] != null)
					{
						otherExpenses = Convert.ToDouble(row[BID.B(3696)]);
					}
					if (table.Columns[BID.B(3710)] != null)
					{
						C(BID.B(97),BID.B(3710),row[BID.B(3710)]);
					}
					if (table.Columns[BID.B(3715)] != null)
					{
						C(BID.B(97),BID.B(3715),row[BID.B(3715)]);
					}
					if (table.Columns[BID.B(3720)] != null)
					{
						C(BID.B(97),BID.B(3720),row[BID.B(3720)]);
					}
					if (table.Columns[BID.B(3727)] != null)
					{
						C(BID.B(97),BID.B(3727),row[BID.B(3727)]);
					}
					if (table.Columns[BID.B(3734)] != null)
					{
						costs = Convert.ToDouble(row[BID.B(3734)]);
					}
				}		

				// For example, other expenses of 500 plus a deduction of 40 write 540, and costs
				// of 1200 plus income of 300 write 1500. A DBNull in any converted cell throws,
				// and the single catch then skips both writes.
				otherExpenses = otherExpenses + deduction;
				C(BID.B(97),BID.B(3696),otherExpenses);

				costs = costs + income;
				C(BID.B(97),BID.B(3734), costs);
			}
			catch (Exception)
			{
			}
		}

		/// <summary>
		/// Copies nine columns from every row of the table keyed 123 to the same row index, so
		/// source row i goes to target row i, not i+1 as in B. Null cells are not handed to C.
		/// </summary>
		private void CopyForm123Rows(JLJB source)
		{
			try
			{
				DataTable table = source.MD(BID.B(123));
				if (table != null && table.Rows.Count > 0)
				{
					for (int i = 0; i < table.Rows.Count; i++)
					{
						DataRow row = table.Rows[i];
						if (table.Columns[BID.B(3865)] != null)
						{
							if (!row.IsNull(table.Columns[BID.B(3865)]))
							{
								C(BID.B(123),BID.B(3865),i,row[BID.B(3865)]);
							}
						}
						if (table.Columns[BID.B(3883)] != null)
						{
							if (!row.IsNull(table.Columns[BID.B(3883)]))
							{
								C(BID.B(123),BID.B(3883),i,row[BID.B(3883)]);
							}
						}
						if (table.Columns[BID.B(3894)] != null)
						{
							if (!row.IsNull(table.Columns[BID.B(3894)]))
							{
								C(BID.B(123),BID.B(3894),i,row[BID.B(3894)]);
							}
						}
						if (table.Columns[BID.B(3876)] != null)
						{
							if (!row.IsNull(table.Columns[BID.B(3876)]))
							{
								C(BID.B(123),BID.B(3876),i,row[BID.B(3876)]);
							}
						}
						if (table.Columns[BID.B(3953)] != null)
						{
							if (!row.IsNull(table.Columns[BID.B(3953)]))
							{
								C(BID.B(123),BID.B(3953),i,row[BID.B(3953)]);
							}
						}
						if (table.Columns[BID.B(3905)] != null)
						{
							if (!row.IsNull(table.Columns[BID.B(3905)]))
							{
								C(BID.B(123),BID.B(3905),i,row[BID.B(3905)]);
							}
						}
						if (table.Columns[BID.B(3929)] != null)
						{
							if (!row.IsNull(table.Columns[BID.B(3929)]))
							{
								C(BID.B(123),BID.B(3929),i,row[BID.B(3929)]);
							}
						}
						if (table.Columns[BID.B(3938)] != null)
						{
							if (!row.IsNull(table.Columns[BID.B(3938)]))
							{
								C(BID.B(123),BID.B(3938),i,row[BID.B(3938)]);
							}
						}
						if (table.Columns[BID.B(3977)] != null)
						{
							if (!row.IsNull(table.Columns[BID.B(3977)]))
							{
								C(BID.B(123),BID.B(3977),i,row[BID.B(3977)]);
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
		/// Each of the two tables copies one column of its first row into the column keyed 2627 of
		/// the same table key. The second still runs when the first table is missing or empty, but
		/// not after an exception in the first.
		/// </summary>
		private void CopyForms2004And898(JLJB source)
		{
			try
			{ 
				DataTable table = source.MD(BID.B(2004));
				if (table != null && table.Rows.Count > 0)
				{
					DataRow row = table.Rows[0];
					if (table.Columns[BID.B(11934)] != null)
					{
						C(BID.B(2004),BID.B(2627),row[BID.B(11934)]);
					}
				}

				table = source.MD(BID.B(898));
				if (table != null && table.Rows.Count > 0)
				{
					DataRow row = table.Rows[0];
					if (table.Columns[BID.B(11416)] != null)
					{
						C(BID.B(898),BID.B(2627),row[BID.B(11416)]);
					}
				}
			}
			catch (Exception) 
			{
			}
		}


		/// <summary>
		/// Copies one column of the first row under a different column name of the same table key.
		/// </summary>
		private void CopyForm1667(JLJB source)
		{
			try
			{
				DataTable table = source.MD(BID.B(1667));
				if (table != null && table.Rows.Count > 0)
				{
					DataRow row = table.Rows[0];
					if (table.Columns[BID.B(11947)] != null)
					{
						C(BID.B(1667),BID.B(40015),row[BID.B(11947)]);
					}
				}
			}
			catch (Exception) 
			{
			}
		}

		/// <summary>
		/// Copies one column of the first row into the column keyed 2627, the target column that
		/// several other helpers also write to in their own tables.
		/// </summary>
		private void CopyForm2114(JLJB source)
		{
			try
			{
				DataTable table = source.MD(BID.B(2114));
				if (table != null && table.Rows.Count > 0)
				{
					DataRow row = table.Rows[0];
					if (table.Columns[BID.B(2778)] != null)
					{
						C(BID.B(2114),BID.B(2627),row[BID.B(2778)]);
					}
				}
			}
			catch(Exception) 
			{
			}
		}

		/// <summary>
		/// Copies three columns of the first row, each under a different target column name.
		/// </summary>
		private void CopyForm1265(JLJB source)
		{
			try
			{
				DataTable table = source.MD(BID.B(1265));
				if (table != null && table.Rows.Count > 0)
				{
					DataRow row = table.Rows[0];
					if (table.Columns[BID.B(28194)] != null)
					{
						C(BID.B(1265), BID.B(28063), row[BID.B(28194)]);
					}
					if (table.Columns[BID.B(28314)] != null)
					{
						C(BID.B(1265), BID.B(28201), row[BID.B(28314)]);
					}
					if (table.Columns[BID.B(28398)] != null)
					{
						C(BID.B(1265), BID.B(28321), row[BID.B(28398)]);
					}
				}
			}
			catch (Exception) 
			{
			}
		}

		/// <summary>
		/// Copies one column of the first row under a different target column name.
		/// </summary>
		private void CopyForm2141(JLJB source)
		{
			try
			{
				DataTable table = source.MD(BID.B(2141));
				if (table != null && table.Rows.Count > 0)
				{
					DataRow row = table.Rows[0];
					if (table.Columns[BID.B(53387)] != null)
					{
						C(BID.B(2141), BID.B(53359), row[BID.B(53387)]);
					}
				}
			}
			catch (Exception) 
			{
			}
		}

		private void CopyForm1358(JLJB source)
		{
			try
			{
				DataTable table = source.MD(BID.B(1358));
				if (table != null && table.Rows.Count > 0)
				{
					DataRow row = table.Rows[0];
					// The column isn't checked for existence first. If it is missing, IsNull
					// throws and the catch ends the method with nothing written.
					if (!row.IsNull(BID.B(31333)))
					{
						C(BID.B(1358), BID.B(31261), row[BID.B(31333)]);
					}
				}
			}
			catch (Exception) 
			{
			}
		}

		/// <summary>
		/// Writes a row only when its first value exceeds its second by more than 1.0. It then
		/// writes a fixed marker string, the difference and the row's other non-null columns,
		/// addressed by the row-number cell rather than the loop index.
		/// </summary>
		private void CopyForm1340Rows(JLJB source)
		{
			try
			{
				DataTable table = source.MD(BID.B(1340));
				for (int i = 0; i < table.Rows.Count; i++)
				{
					DataRow row = table.Rows[i];
					// This is a direct unboxing cast, so the cell must hold a boxed int. A DBNull
					// or any other numeric type throws, and the outer catch then ends the loop for
					// all later rows.
					int rowNumber = (int)row[BID.B(3114)];
					bool split = false;
					if (!row.IsNull(BID.B(2817)))
					{
						if (!row.IsNull(BID.B(2830)))
						{
							double firstValue = 0.0;
							double secondValue = 0.0;

							// Both cells are parsed from their strings with the current culture,
							// and a failed parse means no split. For example, 100 and 98.5 split
							// because 98.5 + 1.0 = 99.5 is below 100, which writes 1.5. 100 and
							// 99.2 don't split, because 100.2 is not below 100.
							if (double.TryParse(row[BID.B(2817)].ToString(), out firstValue))
							{
								if (double.TryParse(row[BID.B(2830)].ToString(), out secondValue))
								{
									if (secondValue + 1.0 < firstValue)
									{
										C(BID.B(1340), BID.B(12702), rowNumber, BID.B(1134663));
										C(BID.B(1340), BID.B(2704), rowNumber, firstValue - secondValue);
										split = true;
									}
								}
							}
						}
					}
					// The column copy has its own catch, so a failure in it keeps the marker and
					// difference already written and moves on to the next row.
					if (split)
					{
						try
						{
							foreach (DataColumn column in table.Columns)
							{
								if (!row.IsNull(column.ColumnName))
								{
									if (!column.ColumnName.Equals(BID.B(2620)))
									{
										if (!column.ColumnName.Equals(BID.B(3114)))
										{
											// Columns whose names start with a fixed prefix are
											// left out, along with the two key columns above.
											if (!column.ColumnName.StartsWith(BID.B(1044585)))
											{
												C(BID.B(1340), column.ColumnName, rowNumber, row[column.ColumnName]);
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
				}
			}
			catch (Exception) 
			{
			}
		}


		/// <summary>
		/// Works in two passes. The first copies the listed columns of each row of the table keyed
		/// 1641 to the row named by its row-number cell, and notes in skipped each position left
		/// out because a flag cell equals a fixed string. The second copies eight source columns of
		/// the table keyed 1654 into eight target columns and passes over the positions flagged in
		/// the first pass.
		/// </summary>
		private void CopyForm1641Rows(JLJB source)
		{
			try
			{
				string[] columns = new string[] {
				BID.B(39338),
				BID.B(1134738),
				BID.B(39374),
				BID.B(39389),
				BID.B(39400),
				BID.B(22250),
				BID.B(22257),
				BID.B(22264),
				BID.B(36897),
				BID.B(22369),
				BID.B(22790),
				BID.B(22865),
				BID.B(20935),
				BID.B(32624),
				BID.B(14273),
				BID.B(22805),
				BID.B(22880),
				BID.B(23010),
				BID.B(32652),
				BID.B(14286),
				BID.B(22820),
				BID.B(22895),
				BID.B(23021),
				BID.B(32680),
				BID.B(14299),
				BID.B(22835),
				BID.B(22910),
				BID.B(23032),
				BID.B(39459),
				BID.B(14312),
				BID.B(39472),
				BID.B(39485),
				BID.B(39498),
				BID.B(39511),
				BID.B(39520),
				BID.B(39533)
			};
				
				string[] sourceColumns = new string[]{  
				BID.B(27058),
					BID.B(27065),
					BID.B(27072),
					BID.B(27079),
					BID.B(34615),
					BID.B(34624),
					BID.B(34633),
					BID.B(34642)
				};

				string[] targetColumns = new string[]{  
				BID.B(27058),
					BID.B(27065),
					BID.B(27072),
					BID.B(27079),
					BID.B(27086),
					BID.B(27093),
					BID.B(27100),
					BID.B(27107)
				};

				DataTable table = source.MD(BID.B(1641));
				// skipped is indexed by position, not by row number, so the two tables are paired
				// by their row order. A row with a null row-number cell stays false, so its
				// partner position in the second table is still copied.
				bool[] skipped = new bool[table.Rows.Count];
				for (int i = 0; i < table.Rows.Count; i++)
				{
					DataRow row = table.Rows[i];
					if (!row.IsNull(BID.B(3114)))
					{
						if (!row.IsNull(BID.B(31394)))
						{
							// Equals on the boxed cell matches only a string cell with exactly the
							// same text, compared ordinally.
							if (row[BID.B(31394)].Equals(BID.B(1043522)))
							{
								skipped[i] = true;
								continue;
							}
						}
						
						skipped[i] = false;
						
						int rowNumber = Convert.ToInt32(row[BID.B(3114)]);

						foreach (string column in columns)
						{
							if (!row.IsNull(column))
							{
								C(BID.B(1641), column, rowNumber, row[column]);
							}
						}
					}
				}

				table = source.MD(BID.B(1654));
				int index, target;
				for (index = 0; index < table.Rows.Count; ++index)
				{
					DataRow row = table.Rows[index];
					if (!row.IsNull(BID.B(3114)))
					{
						// Positions past the end of skipped carry no flag and are copied. For
						// example, if the first table has 3 rows and row 1 is flagged, rows 0, 2
						// and 3 of the second table are copied and row 1 is not.
						if (index >= skipped.Length || !skipped[index])
						{
							int rowNumber = Convert.ToInt32(row[BID.B(3114)]);

							target = 0;
							// The target index advances for every source column, so each value keeps
							// its own target column.
							foreach (string column in sourceColumns)
							{
								if (!row.IsNull(column))
								{
									// The first four source and target keys are the same; the last
									// four source columns are written under different target keys.
									C(BID.B(1654), targetColumns[target], rowNumber, row[column]);
								}
								target++;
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
		/// Uses the same two-pass scheme as CopyForm1641Rows, with a different flag column, for the
		/// tables keyed 1429 and 1459. A third pass copies nine columns of the table keyed 1444 and
		/// uses the same skipped positions from the first table.
		/// </summary>
		private void CopyForm1429Rows(JLJB source)
		{
			try
			{
				string[] columns = new string[]{
					BID.B(11405),
					BID.B(32764),
					BID.B(32755),
					BID.B(32775),
					BID.B(32852),
					BID.B(32859),
					BID.B(32866),
					BID.B(32801),
					BID.B(22225),
					BID.B(32843),
					BID.B(32806),
					BID.B(32748),
					BID.B(32873)
				};

				string[] sourceColumns = new string[]{
					BID.B(27058),
					BID.B(27065),
					BID.B(27072),
					BID.B(27079),
					BID.B(34615),
					BID.B(34624),
					BID.B(34633),
					BID.B(34642)
				};

				string[] targetColumns = new string[]{
					BID.B(27058),
					BID.B(27065),
					BID.B(27072),
					BID.B(27079),
					BID.B(27086),
					BID.B(27093),
					BID.B(27100),
					BID.B(27107)
				};

				string[] laterColumns = new string[]{
					BID.B(34078),
					BID.B(34102),
					BID.B(14273),
					BID.B(34113),
					BID.B(34137),
					BID.B(14286),
					BID.B(34148),
					BID.B(34172),
					BID.B(14299)
				};

				DataTable table = source.MD(BID.B(1429));
				bool[] skipped = new bool[table.Rows.Count];
				for (int i = 0; i < table.Rows.Count; i++)
				{
					DataRow row = table.Rows[i];
					if (!row.IsNull(BID.B(3114)))
					{
						if (!row.IsNull(BID.B(22241)))
						{
							if (row[BID.B(22241)].Equals(BID.B(1043522)))
							{
								skipped[i] = true;
								continue;
							}
						}
						
						skipped[i] = false;
						
						int rowNumber = Convert.ToInt32(row[BID.B(3114)]);

						// Here a failure is caught row by row, so later rows are still processed;
						// in CopyForm1641Rows the same failure ends the whole method.
						try
						{
							foreach (string column in columns)
							{
								if (!row.IsNull(column))
								{
									C(BID.B(1429), column, rowNumber, row[column]);
								}
							}
						}
						catch (Exception)
						{
						}
					}
				}

				table = source.MD(BID.B(1459));
				int index, target;
				for (index = 0; index < table.Rows.Count; ++index)
				{
					DataRow row = table.Rows[index];
					if (!row.IsNull(BID.B(3114)))
					{
						if (index >= skipped.Length || !skipped[index])
						{
							int rowNumber = Convert.ToInt32(row[BID.B(3114)]);
							target = 0;
							// As elsewhere, a null source column still uses up its target column.
							foreach (string column in sourceColumns)
							{
								if (!row.IsNull(column))
								{
									C(BID.B(1459), targetColumns[target], rowNumber, row[column]);
								}
								target++;
							}
						}
					}
				}

				table = source.MD(BID.B(1444));
				// Reuses skipped from the 1429 table, so a position flagged there is passed over
				// in the 1444 table too.
				for (int i = 0; i < table.Rows.Count; ++i)
				{
					DataRow row = table.Rows[i];
					if (!row.IsNull(BID.B(3114)))
					{
						if (i >= skipped.Length || !skipped[i])
						{
							int rowNumber = Convert.ToInt32(row[BID.B(3114)]);
							try
							{
								foreach (string column in laterColumns)
								{
									if (!row.IsNull(column))
									{
										C(BID.B(1444), column, rowNumber, row[column]);
									}
								}
							}
							catch (Exception)
							{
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
		/// Uses the same two-pass scheme as CopyForm1641Rows for the tables keyed 1369 and 1399. Of
		/// the twelve paired columns, the first six keep their keys and the last six are written
		/// under different ones.
		/// </summary>
		private void CopyForm1369Rows(JLJB source)
		{
			try
			{
				string[] columns = new string[]{  
					BID.B(3121),
						BID.B(31405),
						BID.B(31479),
						BID.B(31422),
						BID.B(31433),
						BID.B(31444),
						BID.B(31479),
						BID.B(31494),
						BID.B(31451),
						BID.B(31468),
						BID.B(31511),
						BID.B(31530),
						BID.B(31545),
						BID.B(31560),
						BID.B(31577),
						BID.B(31594),
						BID.B(22250),
						BID.B(22257),
						BID.B(22264),
						BID.B(31624)
					};

				string[] sourceColumns = new string[]{  
					BID.B(26391),
					BID.B(26398),
					BID.B(26405),
					BID.B(26621),
					BID.B(26628),
					BID.B(26635),
					BID.B(26594),
					BID.B(26603),
					BID.B(26612),
					BID.B(26810),
					BID.B(26819),
					BID.B(26828)};

				string[] targetColumns = new string[]{  
					BID.B(26391),
					BID.B(26398),
					BID.B(26405),
					BID.B(26621),
					BID.B(26628),
					BID.B(26635),
					BID.B(26412),
					BID.B(26419),
					BID.B(26426),
					BID.B(26642),
					BID.B(26649),
					BID.B(26656)};

				// The flag column and the fixed string are the same as in CopyForm1641Rows.
				DataTable table = source.MD(BID.B(1369));
				bool[] skipped = new bool[table.Rows.Count];
				for (int i = 0; i < table.Rows.Count; i++)
				{
					DataRow row = table.Rows[i];
					if (!row.IsNull(BID.B(3114)))
					{
						if (!row.IsNull(BID.B(31394)))
						{
							if (row[BID.B(31394)].Equals(BID.B(1043522)))
							{
								skipped[i] = true;
								continue;
							}
						}
						
						skipped[i] = false;
						
						int rowNumber = Convert.ToInt32(row[BID.B(3114)]);

						foreach (string column in columns)
						{
							if (!row.IsNull(column))
							{
								C(BID.B(1369), column, rowNumber, row[column]);
							}
						}
					}
				}

				table = source.MD(BID.B(1399));
				int index, target;
				for (index = 0; index < table.Rows.Count; ++index)
				{
					DataRow row = table.Rows[index];
					if (!row.IsNull(BID.B(3114)))
					{
						if (index >= skipped.Length || !skipped[index])
						{
							int rowNumber = Convert.ToInt32(row[BID.B(3114)]);

							target = 0;
							// The source and target arrays match position by position.
							foreach (string column in sourceColumns)
							{
								if (!row.IsNull(column))
								{
									C(BID.B(1399), targetColumns[target], rowNumber, row[column]);
								}
								target++;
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
		/// Runs only for one data.NC value. It copies one column from the first row of each of
		/// three tables into the column keyed 2627 of that table; a missing or empty table is
		/// passed over, and the next one still runs.
		/// </summary>
		private void CopyForms507To556(JLJB source)
		{
			try
			{
				DataTable table = source.MD(BID.B(507));
				if (table != null && table.Rows.Count > 0)
				{
					DataRow row = table.Rows[0];
					if (table.Columns[BID.B(2791)] != null)
					{
						C(BID.B(507),BID.B(2627),row[BID.B(2791)]);
					}
				}

				table = source.MD(BID.B(522));
				if (table != null && table.Rows.Count > 0)
				{
					DataRow row = table.Rows[0];
					if (table.Columns[BID.B(2778)] != null)
					{
						C(BID.B(522),BID.B(2627),row[BID.B(2778)]);
					}
				}

				table = source.MD(BID.B(556));
				if (table != null && table.Rows.Count > 0)
				{
					DataRow row = table.Rows[0];
					if (table.Columns[BID.B(2817)] != null)
					{
						C(BID.B(556),BID.B(2627),row[BID.B(2817)]);
					}
				}
			}
			catch (Exception) 
			{
			}
		}

		/// <summary>
		/// Runs only for one data.NC value and copies one column of the first row into the column
		/// keyed 2671.
		/// </summary>
		private void CopyForm1276(JLJB source)
		{
			try
			{
				DataTable table = source.MD(BID.B(1276));
				if (table != null && table.Rows.Count > 0)
				{
					DataRow row = table.Rows[0];
					if (table.Columns[BID.B(2804)] != null)
					{
						C(BID.B(1276),BID.B(2671),row[BID.B(2804)]);
					}
				}
			}
			catch (Exception) 
			{
			}
		}

		/// <summary>
		/// Runs only for one data.NC value and copies one column of the first row into the column
		/// keyed 2638.
		/// </summary>
		private void CopyForm592(JLJB source)
        {
            try
            {
                DataTable table = source.MD(BID.B(592));
				if (table != null && table.Rows.Count > 0)
				{
					DataRow row = table.Rows[0];
					if (table.Columns[BID.B(2765)] != null)
					{
						C(BID.B(592),BID.B(2638),row[BID.B(2765)]);
					}
				}
			}
			catch (Exception) 
			{
			}
		}

		/// <summary>
		/// Same as CopyForm592 but for the table keyed 637, with its source column keyed 2778.
		/// </summary>
		private void CopyForm637(JLJB source)
		{
			try
			{
				DataTable table = source.MD(BID.B(637));
				if (table != null && table.Rows.Count > 0)
				{
					DataRow row = table.Rows[0];
					if (table.Columns[BID.B(2778)] != null)
					{
						C(BID.B(637),BID.B(2638),row[BID.B(2778)]);
					}
				}
			}
			catch (Exception) 
			{
			}
		}

		/// <summary>
		/// Same as CopyForm637 but for the table keyed 667.
		/// </summary>
		private void CopyForm667(JLJB source)
		{
			try
			{
				DataTable table = source.MD(BID.B(667));
				if (table != null && table.Rows.Count > 0)
				{
					DataRow row = table.Rows[0];
					if (table.Columns[BID.B(2778)] != null)
					{
						C(BID.B(667),BID.B(2638),row[BID.B(2778)]);
					}
				}
			}
			catch (Exception) 
			{
			}
		}

		/// <summary>
		/// Sets three fields on the first row of three tables inside data.QB. It then fills one
		/// more table the same way B fills its four: row 0 from the two-argument PE and rows 1..n
		/// from PE with a source index.
		/// </summary>
		private void CopyQualityControlData(JLJB source)
		{
			try
			{
				// If QB isn't a TaxQCDataRep, the as cast leaves qcData null.
				ZenleRex.TaxEngine.TaxQCDataRep qcData = this.data.QB as ZenleRex.TaxEngine.TaxQCDataRep;
				// Rows[0] needs each of these tables to hold at least one row already; otherwise
				// the catch ends the method before the later fields and rows are set.
				ZenleRex.TaxEngine.TaxQCDataRep.AVC avcRow = SVY.B(qcData).Rows[0] as ZenleRex.TaxEngine.TaxQCDataRep.AVC;
				avcRow.G = source.RE(BID.B(56511), BID.B(60468));
				ZenleRex.TaxEngine.TaxQCDataRep.PWC pwcRow = PWY.B(qcData).Rows[0] as ZenleRex.TaxEngine.TaxQCDataRep.PWC;
				pwcRow.FD = source.PE(BID.B(57049), BID.B(13834));
				ZenleRex.TaxEngine.TaxQCDataRep.UVC uvcRow = IHZ.B(qcData).Rows[0] as ZenleRex.TaxEngine.TaxQCDataRep.UVC;
				uvcRow.C = source.PE(BID.B(56755), BID.B(4969));

				int rowIndex = 0;
				// As in B, row 0 gets ZGD.B - 1 in the column keyed 14809, plus one value per
				// target column except the two key columns.
				this.data.AE(BID.B(56520), BID.B(14809), rowIndex, ZGD.B - 1);
				foreach (DataColumn column in VZGB.B(qcData).Columns)
				{
					if (!column.ColumnName.Equals(BID.B(2620)))
					{
						if (!column.ColumnName.Equals(BID.B(3114)))
						{
							this.data.AE(BID.B(56520), column.ColumnName, rowIndex, source.PE(BID.B(56511), column.ColumnName));
						}
					}
				}
				// source.BE sets the count, and source row i goes to target row i+1. For example,
				// a count of 2 fills rows 1 and 2.
				for (int i = 0; i < source.BE(BID.B(56520)); i++)
				{
					// Column names come from the target table, as in the summary row above.
					foreach (DataColumn column in VZGB.B(qcData).Columns)
					{
						if (!column.ColumnName.Equals(BID.B(2620)))
						{
							if (!column.ColumnName.Equals(BID.B(3114)))
							{
								this.data.AE(BID.B(56520), column.ColumnName, i + 1, source.PE(BID.B(56520), column.ColumnName, i));
							}
						}
					}
				}
			}
			catch (Exception)
			{
			}
		}
	}
}
