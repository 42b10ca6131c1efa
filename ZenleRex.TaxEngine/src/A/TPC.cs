/*
 * Validates, exports and totals slip rows from a T5013 table that the object fetches once and
 * keeps. GetIncomeType puts each row in income type 1 to 5, or 0 when no checkpoint passes. That
 * type drives four things: the messages RO adds, the carriage-return separated record from
 * WriteSlipRecord, the XML data object ZO builds, and the fixed-layout string from AP. ZV totals
 * amounts over all rows into fields of V. When a total changes it re-runs SV, TV, VV, WV, XV or
 * YV, which mix that total with other sources and set paired result fields. A static flag keeps
 * SV's allocation passes from nesting.
 */
using System;
using System.Data;
using System.Collections.Specialized;
using ZenleRex.TaxEngine;
using ZenleRex.TaxEngine.CRAXML;
using static ZenleRex.TaxEngine.TaxDataRep;
using System.IO;

namespace A
{
	/// <summary>
	/// Overrides the row hooks QO, RO, YO, ZO and AP of SPC, each working on one row of the held
	/// T5013 table by index.
	/// </summary>
	public abstract class TPC : SPC
	{
			/// <summary>
			/// Fetched once in the constructor; every per-row member indexes its Rows, so indexes
			/// passed to YO, ZO and AP refer to this table's order.
			/// </summary>
			private ZenleRex.TaxEngine.TaxDataRep.T5013DataTable t5013Table;
			/// <summary>
			/// Static, so while any instance is inside SV's allocation passes, a call to SV on this
			/// or any other instance returns at once without recomputing.
			/// </summary>
			private static bool isAllocating;

			public TPC(ZGD context)
				: base(context)
			{
				this.t5013Table = QPY.B(N.KD);
			}

			static TPC()
			{
			}

			/// <summary>
			/// Returns true when the row at index has at least one of nine amount columns that is
			/// non-null and passes LS. The columns are checked in a fixed order and the first hit
			/// returns. An index at or past the row count gives false rather than throwing.
			/// </summary>
			protected override bool QO(int index)
			{
				if (this.t5013Table.Rows.Count <= index)
				{
					return false;
				}
				// The IsNull test comes before each typed property read, so a null cell is skipped
				// instead of being read.
				ZenleRex.TaxEngine.TaxDataRep.BDB bdb = this.t5013Table.Rows[index] as ZenleRex.TaxEngine.TaxDataRep.BDB;
				if (!bdb.IsNull(BID.B(11947)) && this.LS(bdb.CB))
				{
					return true;
				}
				if (!bdb.IsNull(BID.B(2869)) && this.LS(bdb.Z))
				{
					return true;
				}
				if (!bdb.IsNull(BID.B(12199)) && this.LS(bdb.FB))
				{
					return true;
				}
				if (!bdb.IsNull(BID.B(13142)) && this.LS(bdb.GB))
				{
					return true;
				}
				if (!bdb.IsNull(BID.B(13168)) && this.LS(bdb.HB))
				{
					return true;
				}
				if (!bdb.IsNull(BID.B(2843)) && this.LS(bdb.V))
				{
					return true;
				}
				if (!bdb.IsNull(BID.B(4904)) && this.LS(bdb.IB))
				{
					return true;
				}
				if (!bdb.IsNull(BID.B(11416)) && this.LS(bdb.X))
				{
					return true;
				}
				if (!bdb.IsNull(BID.B(13262)) && this.LS(bdb.JB))
				{
					return true;
				}
				return false;
			}

			/// <summary>
			/// Builds on the base message list and adds messages only for rows that QO accepts;
			/// rows with no qualifying amount are never validated here.
			/// </summary>
			protected override StringCollection RO
			{
				get
				{
					StringCollection stringCollection = base.RO;
					for (int i = 0; i < this.t5013Table.Rows.Count; i++)
					{
						if (this.QO(i))
						{
							BDB dataRow = this.t5013Table.Rows[i] as BDB;
							// Row label uses a one-based position, so the first table row (index
							// 0) is reported as 1 inside the surrounding label text.
							string text = BID.B(1050505) + (i + 1) + BID.B(1044448);
							// Name and address are passed as empty strings when UC() or WC() holds
							// for the row, so a null cell is never read.
							this.RT(stringCollection, (!dataRow.UC()) ? dataRow.E : string.Empty, (!dataRow.WC()) ? dataRow.F : string.Empty, this.KT(dataRow, BID.B(37438)), text);
							int num = this.GetIncomeType(dataRow);
							// A message is raised when the JS value for this column is empty, or
							// when H fails the identifier check for the row's income type.
							if (this.JS(dataRow, BID.B(37427)).Length == 0 || !this.IsProgramIdentifierValid(num, dataRow.H))
							{
								string text2 = string.Empty;
								// Type 1 adds a message that carries no row label. Types 2 and 3
								// share one message text, and types 4 and 5 each have their own.
								// Type 0 leaves text2 empty, so nothing is added.
								switch (num)
								{
								case 1:
									stringCollection.Add(QPC.H(OPC.LI));
									break;
								case 2:
								case 3:
									text2 = ((!QPC.E) ? BID.B(1050820) : BID.B(1050933));
									break;
								case 4:
									text2 = ((!QPC.E) ? BID.B(1050518) : BID.B(1050595));
									break;
								case 5:
									text2 = ((!QPC.E) ? BID.B(1050694) : BID.B(1050723));
									break;
								}
								if (text2.Length > 0)
								{
									stringCollection.Add(QPC.J(OPC.IB, text, text2));
								}
							}
							// Fires only when neither identifier is usable: L is flagged by ID()
							// or is not 9 characters, and M is flagged by KD() or is not 8
							// characters.
							if ((dataRow.ID() || dataRow.L.Length != 9) && (dataRow.KD() || dataRow.M.Length != 8))
							{
								stringCollection.Add(QPC.I(OPC.KI, text));
							}
							if (!dataRow.ID() && dataRow.L.Length > 0)
							{
								int num2;
								// A non-empty L passes only at exactly 9 characters and when
								// SPC.YR accepts it or int.TryParse succeeds. For example,
								// "123456789" parses as an int and passes, while an 8-character
								// value always fails.
								if (dataRow.L.Length != 9 || (!SPC.YR(dataRow.L) && !int.TryParse(dataRow.L, out num2)))
								{
									stringCollection.Add(QPC.I(OPC.YK, text));
								}
							}
							// Unlike L, a non-empty M has no numeric fallback: it must be 8
							// characters and accepted by SPC.YR.
							if (!dataRow.KD() && dataRow.M.Length > 0 && (dataRow.M.Length != 8 || !SPC.YR(dataRow.M)))
							{
								stringCollection.Add(QPC.I(OPC.ZK, text));
							}
						}
					}
					return stringCollection;
				}
			}

			/// <summary>
			/// Adds the amount columns to one running total in a fixed order and tests the total at
			/// six checkpoints. The first checkpoint where LS passes sets the type, and later
			/// checkpoints never change it. The order is CB+Z → 1, +FB → 2, +GB → 3, +HB → 2, +V+IB
			/// → 5, +X+JB → 4. For example, if the first passing checkpoint is the one after GB is
			/// added, the result is 3. If none pass, it stays 0.
			/// </summary>
			private int GetIncomeType(BDB row)
			{
				int result = 0;
				double num = 0.0;
				if (!row.IsNull(BID.B(11947)))
				{
					num += row.CB;
				}
				if (!row.IsNull(BID.B(2869)))
				{
					num += row.Z;
				}
				if (this.LS(num) && result == 0)
				{
					result = 1;
				}
				if (!row.IsNull(BID.B(12199)))
				{
					num += row.FB;
				}
				if (this.LS(num) && result == 0)
				{
					result = 2;
				}
				if (!row.IsNull(BID.B(13142)))
				{
					num += row.GB;
				}
				if (this.LS(num) && result == 0)
				{
					result = 3;
				}
				if (!row.IsNull(BID.B(13168)))
				{
					num += row.HB;
				}
				// HB maps to 2, the same type as FB, and WriteSlipRecord, ZO and AP likewise sum
				// FB and HB together for type 2.
				if (this.LS(num) && result == 0)
				{
					result = 2;
				}
				if (!row.IsNull(BID.B(2843)))
				{
					num += row.V;
				}
				if (!row.IsNull(BID.B(4904)))
				{
					num += row.IB;
				}
				if (this.LS(num) && result == 0)
				{
					result = 5;
				}
				if (!row.IsNull(BID.B(11416)))
				{
					num += row.X;
				}
				if (!row.IsNull(BID.B(13262)))
				{
					num += row.JB;
				}
				if (this.LS(num) && result == 0)
				{
					result = 4;
				}
				return result;
			}

			/// <summary>
			/// Type 1 needs an exact match with one constant. Types 2 to 5 need the code to be
			/// found by IV, because JV, KV and LV all delegate to it. Type 0, or any other value,
			/// always passes.
			/// </summary>
			private bool IsProgramIdentifierValid(int incomeType, string programIdentifier)
			{
				int num = incomeType;
				switch (num)
				{
				case 1:
					return programIdentifier.Equals(BID.B(1051093));
				case 2:
				case 3:
				case 4:
				case 5:
					return this.KV(programIdentifier) || this.LV(programIdentifier) || this.JV(programIdentifier);
				default:
					return true;
				}
			}

			/// <summary>
			/// Scans every row of the SPC.XT table and returns true on the first row whose column
			/// value equals code. An empty table gives false. A DBNull cell never equals a string,
			/// so it never matches.
			/// </summary>
			protected bool IV(string code)
			{
				foreach (DataRow dataRow in SPC.XT(BID.B(1051106)).Rows)
				{
					if (dataRow[BID.B(1051125)].Equals(code))
					{
						return true;
					}
				}
				return false;
			}

			protected bool JV(string code)
			{
				return this.IV(code);
			}

			protected bool KV(string code)
			{
				return this.IV(code);
			}

			protected bool LV(string code)
			{
				return this.IV(code);
			}

			/// <summary>
			/// Writes one slip as CR-terminated lines and returns lineCount plus the number of
			/// lines written. Some lines are optional, so the count varies between 10 and 16.
			/// Callers chain the returned count into the next record.
			/// </summary>
			private int WriteSlipRecord(BDB row, StreamWriter writer, int lineCount, int recordNumber)
			{
				// Carriage return (char 13) ends every line; no line feed is written.
				char value = Convert.ToChar(13);
				double num = 0.0;
				// The type picks which amounts make up the gross total below. Type 0 matches no
				// case, so the total stays 0 and the zero-amount text is written.
				int num2 = this.GetIncomeType(row);
				int num3 = num2;
				switch (num3)
				{
				case 1:
					num += row.IsNull(BID.B(11947)) ? 0.0 : row.CB;
					num += row.IsNull(BID.B(2869)) ? 0.0 : row.Z;
					break;
				case 2:
					num += row.IsNull(BID.B(12199)) ? 0.0 : row.FB;
					num += row.IsNull(BID.B(13168)) ? 0.0 : row.HB;
					break;
				case 3:
					num += row.IsNull(BID.B(13142)) ? 0.0 : row.GB;
					break;
				case 4:
					num += row.IsNull(BID.B(11416)) ? 0.0 : row.X;
					num += row.IsNull(BID.B(13262)) ? 0.0 : row.JB;
					break;
				case 5:
					num += row.IsNull(BID.B(2843)) ? 0.0 : row.V;
					num += row.IsNull(BID.B(4904)) ? 0.0 : row.IB;
					break;
				}
				string value2 = Convert.ToString(recordNumber);
				writer.Write(BID.B(1051134) + value2 + value);
				lineCount++;
				writer.Write(BID.B(1051163) + value);
				lineCount++;
				// The K line is written only for a length of 1 to 15 characters; longer values are
				// dropped rather than cut.
				if (!row.GD() && row.K.Length != 0 && row.K.Length <= 15)
				{
					writer.Write(BID.B(1051176) + row.K + value);
					lineCount++;
				}
				writer.Write(BID.B(1051191) + row.H + value);
				lineCount++;
				if (!row.ID() && row.L.Length == 9)
				{
					writer.Write(BID.B(1051206) + row.L + value);
					lineCount++;
				}
				if (!row.KD() && row.M.Length == 8)
				{
					writer.Write(BID.B(1051221) + row.M + value);
					lineCount++;
				}
				writer.Write(BID.B(1051236) + row.E + value);
				lineCount++;
				writer.Write(BID.B(1051253) + row.F + value);
				lineCount++;
				string text;
				// An empty or flagged G falls back to the BID.B(1043568) text so the line is
				// always present.
				if (row.YC() || row.G.Length == 0)
				{
					text = BID.B(1043568);
				}
				else
				{
					text = row.G;
				}
				writer.Write(BID.B(1051270) + text + value);
				lineCount++;
				// This extra line exists only for types 4 and 5; its value depends on KT for the
				// BID.B(37453) column.
				if (num2 == 4 || num2 == 5)
				{
					text = BID.B(1043441);
					if (this.KT(row, BID.B(37453)))
					{
						text = BID.B(1043450);
					}
					writer.Write(BID.B(1051283) + text + value);
					lineCount++;
				}
				writer.Write(BID.B(1051302) + Convert.ToString(num2) + value);
				lineCount++;
				if (this.KT(row, BID.B(37438)))
				{
					writer.Write(BID.B(1051321) + value);
					lineCount++;
				}
				// The percentage is scaled by 100 and left-padded to 4 digits. For example, 12.5
				// becomes 1250 and 0.5 becomes 50, padded to 0050. A value of 100 or more gives 5
				// or more digits and the line is left out. It is rounded to whole hundredths, so
				// 12.34 gives 1234.
				if (!row.YD() && this.LS(row.T))
				{
					int num4 = (int)Math.Round(row.T * 100.0);
					string text2 = Convert.ToString(num4);
					while (text2.Length < 4)
					{
						text2 = BID.B(1043447) + text2;
					}
					if (text2.Length == 4)
					{
						writer.Write(BID.B(1051342) + text2 + value);
						lineCount++;
					}
				}
				writer.Write(BID.B(1051367) + value);
				lineCount++;
				// Rounds to cents, then the int cast drops the fraction. So 1234.567 becomes
				// 1234.57, then 1234, while 1234.996 rounds to 1235.00 and gives 1235.
				if (this.LS(num))
				{
					num = Math.Round(num, 2);
					text = Convert.ToString((int)num);
				}
				else
				{
					text = BID.B(1043441);
				}
				writer.Write(BID.B(1051380) + text + value);
				lineCount++;
				// The second amount comes from EB with the same round-then-truncate steps. When EB
				// is null or fails LS, the zero text is used. Type 5 writes it under a different
				// label than all other types.
				if (!row.IsNull(BID.B(12186)) && this.LS(row.EB))
				{
					num = Math.Round(row.EB, 2);
					text = Convert.ToString((int)num);
				}
				else
				{
					text = BID.B(1043441);
				}
				if (num2 == 5)
				{
					writer.Write(BID.B(1051399) + text + value);
					lineCount++;
				}
				else
				{
					writer.Write(BID.B(1051418) + text + value);
					lineCount++;
				}
				return lineCount;
			}

			/// <summary>
			/// Index is not range-checked here; an index past the table's rows makes the
			/// DataRowCollection indexer throw.
			/// </summary>
			protected override int YO(int index, StreamWriter writer, int lineCount, int recordNumber)
			{
				BDB dataRow = this.t5013Table.Rows[index] as BDB;
				return this.WriteSlipRecord(dataRow, writer, lineCount, recordNumber);
			}

			/// <summary>
			/// Builds the XML data object that matches the row's income type, with gross income
			/// summed from the same columns as WriteSlipRecord. Each object is passed together with
			/// the ItemChoiceType of the same kind, so the two must change in step. Type 0 hits no
			/// case and leaves financialData untouched.
			/// </summary>
			protected override void ZO(SelectedFinancialDataType financialData, int index)
			{
				BDB dataRow = this.t5013Table.Rows[index] as BDB;
				double num = 0.0;
				int num2 = this.GetIncomeType(dataRow);
				int num3 = num2;
				switch (num3)
				{
				case 1:
					num += dataRow.IsNull(BID.B(11947)) ? 0.0 : dataRow.CB;
					num += dataRow.IsNull(BID.B(2869)) ? 0.0 : dataRow.Z;
					RKY.B(financialData, this.CreateRealEstateRentalData(dataRow, num));
					PKY.B(financialData, ItemChoiceType.RealEstateRentalData);
					break;
				case 2:
					num += dataRow.IsNull(BID.B(12199)) ? 0.0 : dataRow.FB;
					num += dataRow.IsNull(BID.B(13168)) ? 0.0 : dataRow.HB;
					RKY.B(financialData, this.CreateBusinessActivityData(dataRow, num));
					PKY.B(financialData, ItemChoiceType.BusinessActivityData);
					break;
				case 3:
					num += dataRow.IsNull(BID.B(13142)) ? 0.0 : dataRow.GB;
					RKY.B(financialData, this.CreateProfessionalActivityData(dataRow, num));
					PKY.B(financialData, ItemChoiceType.ProfessionalActivityData);
					break;
				case 4:
					num += dataRow.IsNull(BID.B(11416)) ? 0.0 : dataRow.X;
					num += dataRow.IsNull(BID.B(13262)) ? 0.0 : dataRow.JB;
					RKY.B(financialData, this.CreateFishingActivityData(dataRow, num));
					PKY.B(financialData, ItemChoiceType.FishingActivityData);
					break;
				case 5:
					num += dataRow.IsNull(BID.B(2843)) ? 0.0 : dataRow.V;
					num += dataRow.IsNull(BID.B(4904)) ? 0.0 : dataRow.IB;
					RKY.B(financialData, this.CreateFarmingActivityData(dataRow, num));
					PKY.B(financialData, ItemChoiceType.FarmingActivityData);
					break;
				}
			}

			/// <summary>
			/// The real estate object gets no DateOfBirth and no BusinessDescription, unlike the
			/// business, professional and fishing builders.
			/// </summary>
			private RealEstateRentalDataType CreateRealEstateRentalData(BDB row, double grossIncome)
			{
				RealEstateRentalDataType result = new RealEstateRentalDataType();
				// The same length rules as the slip record apply: K needs 1 to 15 characters and L
				// needs exactly 9; otherwise the XML member is left unset.
				if (!row.GD() && row.K.Length != 0 && row.K.Length <= 15)
				{
					result.BusinessNumber = row.K;
				}
				result.CraProgramIdentifier = row.H;
				if (!row.ID() && row.L.Length == 9)
				{
					result.AccountNumber = row.L;
				}
				result.Name = this.XU(row.E);
				result.Address = this.XU(row.F);
				// Setting the Specified flag is what makes XmlSerializer emit this value-type
				// member; without it the indicator is omitted.
				if (this.KT(row, BID.B(37438)))
				{
					result.FinalBusinessYearIndicator = FinalBusinessYearIndicator.Item1;
					result.FinalBusinessYearIndicatorSpecified = true;
				}
				// Uses the four-digit percentage rule from the slip record. A longer result leaves
				// BusinessPercentage unset and BusinessPercentageSpecified false.
				if (!row.YD() && this.LS(row.T))
				{
					int num = (int)Math.Round(row.T * 100.0);
					string text = Convert.ToString(num);
					while (text.Length < 4)
					{
						text = BID.B(1043447) + text;
					}
					if (text.Length == 4)
					{
						result.BusinessPercentage = text;
						result.BusinessPercentageSpecified = true;
					}
				}
				// Two return lines are filled: slot 0 with gross income, or 1.0 when grossIncome
				// fails LS, and slot 1 with EB, or 1.0 when EB is null or fails LS.
				LQY.B(result, new GenericReturnLineType[2]);
				KQY.B(result)[0] = this.TU(BID.B(1050445), (!this.LS(grossIncome)) ? 1.0 : grossIncome);
				double num2 = 1.0;
				if (!row.IsNull(BID.B(12186)) && this.LS(row.EB))
				{
					num2 = row.EB;
				}
				KQY.B(result)[1] = this.TU(BID.B(1051437), num2);
				return result;
			}

			/// <summary>
			/// Sets DateOfBirth only when M is exactly 8 characters and not flagged by KD().
			/// </summary>
			private BusinessActivityDataType CreateBusinessActivityData(BDB row, double grossIncome)
			{
				BusinessActivityDataType businessActivityDataType = new BusinessActivityDataType();
				if (!row.GD() && row.K.Length != 0 && row.K.Length <= 15)
				{
					businessActivityDataType.BusinessNumber = row.K;
				}
				businessActivityDataType.CraProgramIdentifier = row.H;
				if (!row.ID() && row.L.Length == 9)
				{
					businessActivityDataType.AccountNumber = row.L;
				}
				if (!row.KD() && row.M.Length == 8)
				{
					businessActivityDataType.DateOfBirth = row.M;
				}
				businessActivityDataType.Name = this.XU(row.E);
				businessActivityDataType.Address = this.XU(row.F);
				string text = BID.B(1043568);
				// BusinessDescription is created only when G has text; otherwise it stays null and
				// the fallback text goes unused.
				if (!row.YC() && row.G.Length != 0)
				{
					text = row.G;
					// The business name is capped at 30 characters; for example, a 45-character G
					// keeps only its first 30.
					if (text.Length > 30)
					{
						text = text.Substring(0, 30);
					}
					businessActivityDataType.BusinessDescription = new BusinessDescriptionType();
					businessActivityDataType.BusinessDescription.BusinessName = text;
				}
				if (this.KT(row, BID.B(37438)))
				{
					businessActivityDataType.FinalBusinessYearIndicator = FinalBusinessYearIndicator.Item1;
					businessActivityDataType.FinalBusinessYearIndicatorSpecified = true;
				}
				if (!row.YD() && this.LS(row.T))
				{
					int num = (int)Math.Round(row.T * 100.0);
					string text2 = Convert.ToString(num);
					while (text2.Length < 4)
					{
						text2 = BID.B(1043447) + text2;
					}
					if (text2.Length == 4)
					{
						businessActivityDataType.BusinessPercentage = text2;
						businessActivityDataType.BusinessPercentageSpecified = true;
					}
				}
				double num2 = 1.0;
				if (!row.IsNull(BID.B(12186)) && this.LS(row.EB))
				{
					num2 = row.EB;
				}
				XQY.B(businessActivityDataType, new GenericReturnLineType[2]);
				WQY.B(businessActivityDataType)[0] = this.TU(BID.B(1050445), (!this.LS(grossIncome)) ? 1.0 : grossIncome);
				WQY.B(businessActivityDataType)[1] = this.TU(BID.B(1051437), num2);
				return businessActivityDataType;
			}

			/// <summary>
			/// Builds the same members as the business builder, including the 30-character name
			/// cap; only the object type and its return-line accessors differ.
			/// </summary>
			private ProfessionalActivityDataType CreateProfessionalActivityData(BDB row, double grossIncome)
			{
				ProfessionalActivityDataType professionalActivityDataType = new ProfessionalActivityDataType();
				if (!row.GD() && row.K.Length != 0 && row.K.Length <= 15)
				{
					professionalActivityDataType.BusinessNumber = row.K;
				}
				professionalActivityDataType.CraProgramIdentifier = row.H;
				if (!row.ID() && row.L.Length == 9)
				{
					professionalActivityDataType.AccountNumber = row.L;
				}
				if (!row.KD() && row.M.Length == 8)
				{
					professionalActivityDataType.DateOfBirth = row.M;
				}
				professionalActivityDataType.Name = this.XU(row.E);
				professionalActivityDataType.Address = this.XU(row.F);
				string text = BID.B(1043568);
				if (!row.YC() && row.G.Length != 0)
				{
					text = row.G;
					if (text.Length > 30)
					{
						text = text.Substring(0, 30);
					}
					professionalActivityDataType.BusinessDescription = new BusinessDescriptionType();
					professionalActivityDataType.BusinessDescription.BusinessName = text;
				}
				if (this.KT(row, BID.B(37438)))
				{
					professionalActivityDataType.FinalBusinessYearIndicator = FinalBusinessYearIndicator.Item1;
					professionalActivityDataType.FinalBusinessYearIndicatorSpecified = true;
				}
				if (!row.YD() && this.LS(row.T))
				{
					int num = (int)Math.Round(row.T * 100.0);
					string text2 = Convert.ToString(num);
					while (text2.Length < 4)
					{
						text2 = BID.B(1043447) + text2;
					}
					if (text2.Length == 4)
					{
						professionalActivityDataType.BusinessPercentage = text2;
						professionalActivityDataType.BusinessPercentageSpecified = true;
					}
				}
				double num2 = 1.0;
				if (!row.IsNull(BID.B(12186)) && this.LS(row.EB))
				{
					num2 = row.EB;
				}
				NRY.B(professionalActivityDataType, new GenericReturnLineType[2]);
				MRY.B(professionalActivityDataType)[0] = this.TU(BID.B(1050445), (!this.LS(grossIncome)) ? 1.0 : grossIncome);
				MRY.B(professionalActivityDataType)[1] = this.TU(BID.B(1051437), num2);
				return professionalActivityDataType;
			}

			/// <summary>
			/// Same members and rules as the business builder, for the fishing data type.
			/// </summary>
			private FishingActivityDataType CreateFishingActivityData(BDB row, double grossIncome)
			{
				FishingActivityDataType fishingActivityDataType = new FishingActivityDataType();
				if (!row.GD() && row.K.Length != 0 && row.K.Length <= 15)
				{
					fishingActivityDataType.BusinessNumber = row.K;
				}
				fishingActivityDataType.CraProgramIdentifier = row.H;
				if (!row.ID() && row.L.Length == 9)
				{
					fishingActivityDataType.AccountNumber = row.L;
				}
				if (!row.KD() && row.M.Length == 8)
				{
					fishingActivityDataType.DateOfBirth = row.M;
				}
				fishingActivityDataType.Name = this.XU(row.E);
				fishingActivityDataType.Address = this.XU(row.F);
				string text = BID.B(1043568);
				if (!row.YC() && row.G.Length != 0)
				{
					text = row.G;
					if (text.Length > 30)
					{
						text = text.Substring(0, 30);
					}
					fishingActivityDataType.BusinessDescription = new BusinessDescriptionType();
					fishingActivityDataType.BusinessDescription.BusinessName = text;
				}
				if (this.KT(row, BID.B(37438)))
				{
					fishingActivityDataType.FinalBusinessYearIndicator = FinalBusinessYearIndicator.Item1;
					fishingActivityDataType.FinalBusinessYearIndicatorSpecified = true;
				}
				if (!row.YD() && this.LS(row.T))
				{
					int num = (int)Math.Round(row.T * 100.0);
					string text2 = Convert.ToString(num);
					while (text2.Length < 4)
					{
						text2 = BID.B(1043447) + text2;
					}
					if (text2.Length == 4)
					{
						fishingActivityDataType.BusinessPercentage = text2;
						fishingActivityDataType.BusinessPercentageSpecified = true;
					}
				}
				double num2 = 1.0;
				if (!row.IsNull(BID.B(12186)) && this.LS(row.EB))
				{
					num2 = row.EB;
				}
				CSY.B(fishingActivityDataType, new GenericReturnLineType[2]);
				BSY.B(fishingActivityDataType)[0] = this.TU(BID.B(1050445), (!this.LS(grossIncome)) ? 1.0 : grossIncome);
				BSY.B(fishingActivityDataType)[1] = this.TU(BID.B(1051437), num2);
				return fishingActivityDataType;
			}

			/// <summary>
			/// Has no DateOfBirth. Unlike the other builders, it always sets AccountingMethodCode.
			/// </summary>
			private FarmingActivityDataType CreateFarmingActivityData(BDB row, double grossIncome)
			{
				FarmingActivityDataType farmingActivityDataType = new FarmingActivityDataType();
				if (!row.GD() && row.K.Length != 0 && row.K.Length <= 15)
				{
					farmingActivityDataType.BusinessNumber = row.K;
				}
				farmingActivityDataType.CraProgramIdentifier = row.H;
				if (!row.ID() && row.L.Length == 9)
				{
					farmingActivityDataType.AccountNumber = row.L;
				}
				farmingActivityDataType.Name = this.XU(row.E);
				farmingActivityDataType.Address = this.XU(row.F);
				string text = BID.B(1043568);
				if (!row.YC() && row.G.Length != 0)
				{
					text = row.G;
					if (text.Length > 30)
					{
						text = text.Substring(0, 30);
					}
					farmingActivityDataType.BusinessDescription = new BusinessDescriptionType();
					farmingActivityDataType.BusinessDescription.BusinessName = text;
				}
				// Item2 when KT holds for the BID.B(37453) column, otherwise Item1. This is the
				// same column that picks the extra slip line for types 4 and 5.
				if (this.KT(row, BID.B(37453)))
				{
					farmingActivityDataType.AccountingMethodCode = AccountingMethodCode.Item2;
				}
				else
				{
					farmingActivityDataType.AccountingMethodCode = AccountingMethodCode.Item1;
				}
				if (this.KT(row, BID.B(37438)))
				{
					farmingActivityDataType.FinalBusinessYearIndicator = FinalBusinessYearIndicator.Item1;
					farmingActivityDataType.FinalBusinessYearIndicatorSpecified = true;
				}
				if (!row.YD() && this.LS(row.T))
				{
					int num = (int)Math.Round(row.T * 100.0);
					string text2 = Convert.ToString(num);
					while (text2.Length < 4)
					{
						text2 = BID.B(1043447) + text2;
					}
					if (text2.Length == 4)
					{
						farmingActivityDataType.BusinessPercentage = text2;
						farmingActivityDataType.BusinessPercentageSpecified = true;
					}
				}
				SSY.B(farmingActivityDataType, new GenericReturnLineType[2]);
				RSY.B(farmingActivityDataType)[0] = this.TU(BID.B(1050445), (!this.LS(grossIncome)) ? 1.0 : grossIncome);
				// Slot 1 uses the BID.B(1051446) label where the other four builders use
				// BID.B(1051437); the 1.0 fallback is the same.
				RSY.B(farmingActivityDataType)[1] = this.TU(BID.B(1051446), (!row.IsNull(BID.B(12186)) && this.LS(row.EB)) ? row.EB : 1.0);
				return farmingActivityDataType;
			}

			/// <summary>
			/// Concatenates the row into a fixed-layout string. The parts are type digit, KT-based
			/// flag, H, blank filler, name and identifier columns, percentage, three repeated blank
			/// groups, gross amount and EB amount. The amounts use the same round-then-truncate
			/// steps as WriteSlipRecord.
			/// </summary>
			protected override string AP(int index)
			{
				BDB dataRow = this.t5013Table.Rows[index] as BDB;
				double num = 0.0;
				int num2 = this.GetIncomeType(dataRow);
				int num3 = num2;
				switch (num3)
				{
				case 1:
					num += dataRow.IsNull(BID.B(11947)) ? 0.0 : dataRow.CB;
					num += dataRow.IsNull(BID.B(2869)) ? 0.0 : dataRow.Z;
					break;
				case 2:
					num += dataRow.IsNull(BID.B(12199)) ? 0.0 : dataRow.FB;
					num += dataRow.IsNull(BID.B(13168)) ? 0.0 : dataRow.HB;
					break;
				case 3:
					num += dataRow.IsNull(BID.B(13142)) ? 0.0 : dataRow.GB;
					break;
				case 4:
					num += dataRow.IsNull(BID.B(11416)) ? 0.0 : dataRow.X;
					num += dataRow.IsNull(BID.B(13262)) ? 0.0 : dataRow.JB;
					break;
				case 5:
					num += dataRow.IsNull(BID.B(2843)) ? 0.0 : dataRow.V;
					num += dataRow.IsNull(BID.B(4904)) ? 0.0 : dataRow.IB;
					break;
				}
				string str = Convert.ToString(num2);
				str += BID.B(1047827);
				if (this.KT(dataRow, BID.B(37453)))
				{
					str += BID.B(1043450);
				}
				else
				{
					str += BID.B(1043441);
				}
				str += this.DU(dataRow.H, 6, '0');
				str += U.B;
				str += this.DU(this.FU(this.JS(dataRow, BID.B(3192))), 30);
				str += this.DU(BID.B(1043568), 30);
				str += this.DU(BID.B(1043568), 6, ' ');
				str += this.JS(dataRow, BID.B(37397));
				str += this.JS(dataRow, BID.B(37412));
				str += this.DU(this.JS(dataRow, BID.B(2638)), 9, '0');
				// The default percentage text is kept when T is null, fails LS, or PS holds for T
				// and 100.
				string text = BID.B(1047858);
				if (!dataRow.YD() && this.LS(dataRow.T) && !this.PS(dataRow.T, 100.0))
				{
					int num4 = (int)Math.Round(dataRow.T * 100.0);
					text = Convert.ToString(num4);
					while (text.Length < 4)
					{
						text = BID.B(1043447) + text;
					}
				}
				str += text;
				str += this.DU(this.JS(dataRow, BID.B(2649)), 8, '0');
				if (this.KT(dataRow, BID.B(37438)))
				{
					str += BID.B(1043441);
				}
				else
				{
					str += BID.B(1043450);
				}
				string text2 = this.JS(dataRow, BID.B(37466));
				str += this.DU(text2, 15);
				// Appends three identical filler groups, each two 30-wide blank fields plus two
				// fixed pieces, so the amounts always start at the same place after them.
				for (int i = 0; i < 3; i++)
				{
					str += this.DU(BID.B(1043568), 30);
					str += this.DU(BID.B(1043568), 30);
					str += BID.B(1043715);
					str += BID.B(1047832);
				}
				if (this.LS(num))
				{
					num = Math.Round(num, 2);
					str += BID.B(1050445) + Convert.ToString((int)num);
				}
				else
				{
					str += BID.B(1051455);
				}
				if (!dataRow.IsNull(BID.B(12186)) && this.LS(dataRow.EB))
				{
					num = Math.Round(dataRow.EB, 2);
					text = Convert.ToString((int)num);
				}
				else
				{
					text = BID.B(1043441);
				}
				// As in the slip record, type 5 gets its own label for the EB amount.
				if (num2 == 5)
				{
					str += BID.B(1051466) + text;
				}
				else
				{
					str += BID.B(1051477) + text;
				}
				str += BID.B(1047867);
				return str;
			}

			/// <summary>
			/// Recomputes two totals (BT plus V.IC, and BT plus V.JC) and stores them raw in V.T
			/// and V.VB. V.U and V.WB are also set; each becomes 1.0 under the MS/OS pairing and
			/// otherwise takes its total.
			/// </summary>
			protected void SV()
			{
				if (TPC.isAllocating)
				{
					return;
				}
				double num = this.BT(BID.B(1641), BID.B(22695)) + this.V.IC;
				double num2 = this.BT(BID.B(1641), BID.B(33131)) + this.V.JC;
				bool flag = false;
				// Allocation runs only when at least one of the TAD.RM slots holds a TAD whose LJB
				// is set. Otherwise the first totals are used as they are.
				for (int i = 0; i < TAD.RM; i++)
				{
					TAD tad = this.N.GF(BID.B(1641), i) as TAD;
					if (tad != null && tad.LJB)
					{
						flag = true;
						break;
					}
				}
				try
				{
					if (flag)
					{
						TPC.isAllocating = true;
						// First pass: each TAD with PO gets MJB called with a fresh zero amount by
						// reference, before the total is taken again.
						for (int j = 0; j < TAD.RM; j++)
						{
							TAD tad2 = this.N.GF(BID.B(1641), j) as TAD;
							double amount = 0.0;
							if (tad2 != null && tad2.PO)
							{
								tad2.MJB(ref amount);
							}
						}
						num = this.BT(BID.B(1641), BID.B(22695)) + this.V.IC;
						if (num > 0.0)
						{
							// Second pass: the same num is handed by reference to each eligible
							// TAD in slot order, so each MJB call can change what later slots
							// receive. Slots are skipped once num is no longer above zero.
							for (int k = 0; k < TAD.RM; k++)
							{
								TAD tad3 = this.N.GF(BID.B(1641), k) as TAD;
								if (tad3 != null && tad3.PO && num > 0.0 && tad3.LJB)
								{
									tad3.MJB(ref num);
								}
							}
							num = this.BT(BID.B(1641), BID.B(22695)) + this.V.IC;
						}
						num2 = this.BT(BID.B(1641), BID.B(33131)) + this.V.JC;
					}
				}
				finally
				{
					// Runs even if an MJB call throws, so the static flag can never stay set and
					// block later SV calls.
					TPC.isAllocating = false;
				}
				// The two pairs mirror each other: a total is replaced by 1.0 when MS holds for
				// one total and OS for the other.
				if (this.MS(num) && this.OS(num2))
				{
					this.V.WB = 1.0;
				}
				else
				{
					this.V.WB = num2;
				}
				if (this.OS(num) && this.MS(num2))
				{
					this.V.U = 1.0;
				}
				else
				{
					this.V.U = num;
				}
				this.V.T = num;
				this.V.VB = num2;
			}

			/// <summary>
			/// Totals three amounts, each a BT value plus a KS value; the first two also add V.RC
			/// and V.QC from ZV. It then sets V.LB and V.FC with the same MS/OS rule as SV,
			/// returning early after the 1.0 case.
			/// </summary>
			protected void TV()
			{
				this.V.EC = this.BT(BID.B(1369), BID.B(31987)) + this.KS(BID.B(1135), BID.B(22514)) + this.V.RC;
				this.V.KB = this.BT(BID.B(1384), BID.B(22706)) + this.KS(BID.B(1135), BID.B(22706)) + this.V.QC;
				this.V.MB = this.BT(BID.B(1384), BID.B(22721)) + this.KS(BID.B(1135), BID.B(22721));
				if (this.MS(this.V.EC) && this.OS(this.V.KB))
				{
					this.V.LB = 1.0;
				}
				else
				{
					this.V.LB = this.V.KB;
				}
				if (this.OS(this.V.EC) && this.MS(this.V.KB))
				{
					this.V.FC = 1.0;
					return;
				}
				this.V.FC = this.V.EC;
			}

			/// <summary>
			/// Sums column over at most six rows from start: start 6 covers rows 6 to 11. Fewer
			/// rows are summed when the collection ends early, and a start at or past Count gives
			/// 0.
			/// </summary>
			protected double UV(int start, DataRowCollection rows, string column)
			{
				double num = 0.0;
				for (int i = start; i < rows.Count; i++)
				{
					if (i >= start + 6)
					{
						break;
					}
					try
					{
						if (!rows[i].IsNull(column))
						{
							num += Convert.ToDouble(rows[i][column]);
						}
					}
					catch (Exception)
					{
					}
				}
				return num;
			}

			/// <summary>
			/// Uses the first six-row window (rows 0 to 5) of the ITY and HTY tables plus the V.LC
			/// and V.KC totals from ZV. WV, XV and YV repeat the same steps for windows starting at
			/// 6, 12 and 18.
			/// </summary>
			protected void VV()
			{
				this.V.YB = this.UV(0, ITY.B(this.N.KD).Rows, BID.B(33131)) + this.V.LC;
				this.V.CB = this.UV(0, HTY.B(this.N.KD).Rows, BID.B(25417)) + this.V.KC;
				if (this.MS(this.V.YB) && this.OS(this.V.CB))
				{
					this.V.DB = 1.0;
				}
				else
				{
					this.V.DB = this.V.CB;
				}
				// Here a negative total counts like an OS total when deciding whether V.ZB becomes
				// 1.0.
				if ((this.OS(this.V.YB) || this.V.YB < 0.0) && this.MS(this.V.CB))
				{
					this.V.ZB = 1.0;
				}
				else
				{
					this.V.ZB = this.V.YB;
				}
				// Unless NS holds for both totals, each total for which OS holds forces its paired
				// field to 1.0. This overrides what the two tests above chose.
				if (this.NS(this.V.YB) && this.NS(this.V.CB))
				{
					return;
				}
				if (this.OS(this.V.YB))
				{
					this.V.ZB = 1.0;
				}
				if (this.OS(this.V.CB))
				{
					this.V.DB = 1.0;
				}
			}

			/// <summary>
			/// Window of rows 6 to 11 plus V.NC and V.MC; the result fields are V.JB and V.DC.
			/// </summary>
			protected void WV()
			{
				this.V.CC = this.UV(6, ITY.B(this.N.KD).Rows, BID.B(33131)) + this.V.NC;
				this.V.IB = this.UV(6, HTY.B(this.N.KD).Rows, BID.B(25417)) + this.V.MC;
				if (this.MS(this.V.CC) && this.OS(this.V.IB))
				{
					this.V.JB = 1.0;
				}
				else
				{
					this.V.JB = this.V.IB;
				}
				if ((this.OS(this.V.CC) || this.V.CC < 0.0) && this.MS(this.V.IB))
				{
					this.V.DC = 1.0;
				}
				else
				{
					this.V.DC = this.V.CC;
				}
				if (this.NS(this.V.CC) && this.NS(this.V.IB))
				{
					return;
				}
				if (this.OS(this.V.CC))
				{
					this.V.DC = 1.0;
				}
				if (this.OS(this.V.IB))
				{
					this.V.JB = 1.0;
				}
			}

			/// <summary>
			/// Window of rows 12 to 17 plus V.PC and V.OC; the result fields are V.HB and V.BC.
			/// </summary>
			protected void XV()
			{
				this.V.AC = this.UV(12, ITY.B(this.N.KD).Rows, BID.B(33131)) + this.V.PC;
				this.V.GB = this.UV(12, HTY.B(this.N.KD).Rows, BID.B(25417)) + this.V.OC;
				if (this.MS(this.V.AC) && this.OS(this.V.GB))
				{
					this.V.HB = 1.0;
				}
				else
				{
					this.V.HB = this.V.GB;
				}
				if ((this.OS(this.V.AC) || this.V.AC < 0.0) && this.MS(this.V.GB))
				{
					this.V.BC = 1.0;
				}
				else
				{
					this.V.BC = this.V.AC;
				}
				if (this.NS(this.V.AC) && this.NS(this.V.GB))
				{
					return;
				}
				if (this.OS(this.V.AC))
				{
					this.V.BC = 1.0;
				}
				if (this.OS(this.V.GB))
				{
					this.V.HB = 1.0;
				}
			}

			/// <summary>
			/// Window of rows 18 to 23 plus V.TC and V.SC; the result fields are V.OB and V.HC.
			/// </summary>
			protected void YV()
			{
				this.V.GC = this.UV(18, ITY.B(this.N.KD).Rows, BID.B(33131)) + this.V.TC;
				this.V.NB = this.UV(18, HTY.B(this.N.KD).Rows, BID.B(25417)) + this.V.SC;
				if (this.MS(this.V.GC) && this.OS(this.V.NB))
				{
					this.V.OB = 1.0;
				}
				else
				{
					this.V.OB = this.V.NB;
				}
				if ((this.OS(this.V.GC) || this.V.GC < 0.0) && this.MS(this.V.NB))
				{
					this.V.HC = 1.0;
				}
				else
				{
					this.V.HC = this.V.GC;
				}
				if (this.NS(this.V.GC) && this.NS(this.V.NB))
				{
					return;
				}
				if (this.OS(this.V.GC))
				{
					this.V.HC = 1.0;
				}
				if (this.OS(this.V.NB))
				{
					this.V.OB = 1.0;
				}
			}

			/// <summary>
			/// Totals every T5013 row into six income sums and six matching secondary sums. It then
			/// updates only the V fields whose total changed per PS, re-running the calculation
			/// that reads them. The returned code stays BID.B(2087) unless an income total changed.
			/// </summary>
			protected string ZV(string fieldName, int rowIndex)
			{
				double num = 0.0;
				double num2 = 0.0;
				double num3 = 0.0;
				double num4 = 0.0;
				double num5 = 0.0;
				double num6 = 0.0;
				double num7 = 0.0;
				double num8 = 0.0;
				double num9 = 0.0;
				double num10 = 0.0;
				double num11 = 0.0;
				double num12 = 0.0;
				foreach (BDB dataRow in this.t5013Table.Rows)
				{
					// flag2 lets a row's EB be added at most once, to the first bucket in order
					// whose income is present and which has no override column value of its own.
					bool flag = false;
					bool flag2 = false;
					if (!dataRow.IsNull(BID.B(11947)) && this.LS(dataRow.CB))
					{
						num2 += dataRow.CB;
						flag = true;
					}
					if (!dataRow.IsNull(BID.B(2869)) && this.LS(dataRow.Z))
					{
						num2 += dataRow.Z;
						flag = true;
					}
					// The first bucket has no override column, so a row with CB or Z income always
					// gives its EB to num here.
					if (flag && !flag2)
					{
						num += dataRow.IsNull(BID.B(12186)) ? 0.0 : dataRow.EB;
						flag2 = true;
					}
					flag = false;
					if (!dataRow.IsNull(BID.B(12199)) && this.LS(dataRow.FB))
					{
						num4 += dataRow.FB;
						flag = true;
					}
					// An override adds even when EB was already used, and it does not set flag2.
					// For example, take a row with FB 500, GB 300, EB 50 and no VB or WB. Its 50
					// goes to num3, and num7 gets nothing from EB.
					if (!dataRow.IsNull(BID.B(37505)) && this.LS(dataRow.VB))
					{
						num3 += dataRow.VB;
					}
					else
					{
						if (flag && !flag2)
						{
							num3 += dataRow.IsNull(BID.B(12186)) ? 0.0 : dataRow.EB;
							flag2 = true;
						}
					}
					flag = false;
					if (!dataRow.IsNull(BID.B(13142)) && this.LS(dataRow.GB))
					{
						num8 += dataRow.GB;
						flag = true;
					}
					if (!dataRow.IsNull(BID.B(37520)) && this.LS(dataRow.WB))
					{
						num7 += dataRow.WB;
					}
					else
					{
						if (flag && !flag2)
						{
							num7 += dataRow.IsNull(BID.B(12186)) ? 0.0 : dataRow.EB;
							flag2 = true;
						}
					}
					flag = false;
					if (!dataRow.IsNull(BID.B(13168)) && this.LS(dataRow.HB))
					{
						num6 += dataRow.HB;
						flag = true;
					}
					if (!dataRow.IsNull(BID.B(37535)) && this.LS(dataRow.XB))
					{
						num5 += dataRow.XB;
					}
					else
					{
						if (flag && !flag2)
						{
							num5 += dataRow.IsNull(BID.B(12186)) ? 0.0 : dataRow.EB;
							flag2 = true;
						}
					}
					// Three columns (V, W and IB) feed this bucket, while GetIncomeType counts
					// only V and IB for type 5.
					flag = false;
					if (!dataRow.IsNull(BID.B(2843)) && this.LS(dataRow.V))
					{
						num10 += dataRow.V;
						flag = true;
					}
					if (!dataRow.IsNull(BID.B(12989)) && this.LS(dataRow.W))
					{
						num10 += dataRow.W;
						flag = true;
					}
					if (!dataRow.IsNull(BID.B(4904)) && this.LS(dataRow.IB))
					{
						num10 += dataRow.IB;
						flag = true;
					}
					if (!dataRow.IsNull(BID.B(37550)) && this.LS(dataRow.YB))
					{
						num9 += dataRow.YB;
					}
					else
					{
						if (flag && !flag2)
						{
							num9 += dataRow.IsNull(BID.B(12186)) ? 0.0 : dataRow.EB;
							flag2 = true;
						}
					}
					flag = false;
					if (!dataRow.IsNull(BID.B(11416)) && this.LS(dataRow.X))
					{
						num12 += dataRow.X;
						flag = true;
					}
					if (!dataRow.IsNull(BID.B(13262)) && this.LS(dataRow.JB))
					{
						num12 += dataRow.JB;
						flag = true;
					}
					if (!dataRow.IsNull(BID.B(37565)) && this.LS(dataRow.ZB))
					{
						num11 += dataRow.ZB;
					}
					else
					{
						if (flag && !flag2)
						{
							num11 += dataRow.IsNull(BID.B(12186)) ? 0.0 : dataRow.EB;
							flag2 = true;
						}
					}
				}
				// A change in the first income total returns BID.B(1702); the other income totals
				// return BID.B(1860), and the last change checked decides.
				string result = BID.B(2087);
				if (!this.PS(this.V.IC, num2))
				{
					this.V.IC = num2;
					result = BID.B(1702);
					// SV reads V.IC and V.JC, so each is stored before SV runs. If both change, SV
					// runs twice and the second run sees both values.
					this.SV();
				}
				if (!this.PS(this.V.JC, num))
				{
					this.V.JC = num;
					this.SV();
				}
				// Each total pairs with one recalculation: KC/LC with VV, MC/NC with WV, OC/PC
				// with XV, QC/RC with TV and SC/TC with YV.
				if (!this.PS(this.V.KC, num4))
				{
					this.V.KC = num4;
					result = BID.B(1860);
					this.VV();
				}
				if (!this.PS(this.V.LC, num3))
				{
					this.V.LC = num3;
					this.VV();
				}
				if (!this.PS(this.V.MC, num6))
				{
					this.V.MC = num6;
					this.WV();
					result = BID.B(1860);
				}
				if (!this.PS(this.V.NC, num5))
				{
					this.V.NC = num5;
					this.WV();
				}
				if (!this.PS(this.V.OC, num8))
				{
					this.V.OC = num8;
					this.XV();
					result = BID.B(1860);
				}
				if (!this.PS(this.V.PC, num7))
				{
					this.V.PC = num7;
					this.XV();
				}
				if (!this.PS(this.V.QC, num10))
				{
					this.V.QC = num10;
					this.TV();
					result = BID.B(1860);
				}
				if (!this.PS(this.V.RC, num9))
				{
					this.V.RC = num9;
					this.TV();
				}
				if (!this.PS(this.V.SC, num12))
				{
					this.V.SC = num12;
					this.YV();
					result = BID.B(1860);
				}
				if (!this.PS(this.V.TC, num11))
				{
					this.V.TC = num11;
					this.YV();
				}
				return result;
			}
	}
}
