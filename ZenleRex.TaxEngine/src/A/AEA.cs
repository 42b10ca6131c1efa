/*
 * Rolls a return's data forward from a source UFO into the DFA engine held by the instance. K
 * reads the source's profile and schedule tables and writes values into the engine, mostly through
 * the engine's AU call. Many fields are copied under a new column name or with a prior-year amount
 * added in, and six copy steps each run for one value of the engine's DA. Each profile history
 * table and user forms list is rebuilt with the current-year values in row 0 and every source
 * history row moved down by one. Most steps catch and discard their own exceptions, so a failing
 * field or schedule is skipped and the roll goes on.
 */
using System;
using System.Data;
using ZenleRex.TaxEngine;

namespace A
{
	/// <summary>
	/// All state lives in the engine field. Every method reads from the UFO passed to it and writes
	/// into that one engine, so calls on the same instance all land in the same target.
	/// </summary>
	public class AEA
	{
		/// <summary>
		/// Stores the engine that every later write goes to.
		/// </summary>
		public AEA(DFA P)
		{
			this.engine = P;
		}

		/// <summary>
		/// Steps run in this order: Profile_Inc fields, the representative, two Adjust_Inc amounts,
		/// the shared schedule copies, the Sch13Inc check, the state step, and last the history
		/// shift. The first Profile_Inc row is read without a row-count check and outside any
		/// catch, so an empty Profile_Inc table throws out of K before anything is written.
		/// </summary>
		public void K(UFO P)
		{
			DataTable dataTable = P.WM("Profile_Inc");
			DataRow dataRow = dataTable.Rows[0];
			// DataTable.Columns[name] returns null for a missing column rather than throwing, so
			// each field here is copied only when the source table has that column.
			if (dataTable.Columns["print2Yr"] != null)
			{
				// Convert.ToInt32 throws on a non-numeric value. This read is outside
				// SetValue's catch, so it also aborts the whole roll.
				if (!dataRow.IsNull("print2Yr"))
				{
					this.engine.RP = Convert.ToInt32(dataRow["print2Yr"]);
				}
				// print2Yr is written even when it is null. The null check above guards only the
				// Convert.ToInt32 into RP.
				this.SetValue("Profile_Inc", "print2Yr", 0, dataRow["print2Yr"]);
			}
			if (dataTable.Columns["EIN"] != null)
			{
				this.SetValue("Profile_Inc", "EIN", 0, dataRow["EIN"]);
			}
			if (dataTable.Columns["FiscalYearBeg"] != null)
			{
				this.SetValue("Profile_Inc", "FiscalYearBeg", 0, dataRow["FiscalYearBeg"]);
			}
			if (dataTable.Columns["FiscalYearEnd"] != null)
			{
				this.SetValue("Profile_Inc", "FiscalYearEnd", 0, dataRow["FiscalYearEnd"]);
			}
			if (dataTable.Columns["TaxPeriodBeg"] != null)
			{
				this.SetValue("Profile_Inc", "TaxPeriodBeg", 0, dataRow["TaxPeriodBeg"]);
			}
			if (dataTable.Columns["TaxPeriodEnd"] != null)
			{
				this.SetValue("Profile_Inc", "TaxPeriodEnd", 0, dataRow["TaxPeriodEnd"]);
			}
			if (dataTable.Columns["SIC"] != null)
			{
				this.SetValue("Profile_Inc", "SIC", 0, dataRow["SIC"]);
			}
			// From here some fields also skip a null source value, so a null source leaves the
			// target field unwritten. The unchecked fields above pass DBNull straight to AU.
			if (dataTable.Columns["EmployersID"] != null && !dataRow.IsNull("EmployersID"))
			{
				this.SetValue("Profile_Inc", "EmployersID", 0, dataRow["EmployersID"]);
			}
			if (dataTable.Columns["FilerName1"] != null && !dataRow.IsNull("FilerName1"))
			{
				this.SetValue("Profile_Inc", "FilerName1", 0, dataRow["FilerName1"]);
			}
			if (dataTable.Columns["FilerName2"] != null && !dataRow.IsNull("FilerName2"))
			{
				this.SetValue("Profile_Inc", "FilerName2", 0, dataRow["FilerName2"]);
			}
			if (dataTable.Columns["FilerNameInc"] != null && !dataRow.IsNull("FilerNameInc"))
			{
				this.SetValue("Profile_Inc", "FilerNameInc", 0, dataRow["FilerNameInc"]);
			}
			if (dataTable.Columns["FilerNameCo"] != null && !dataRow.IsNull("FilerNameCo"))
			{
				this.SetValue("Profile_Inc", "FilerNameCo", 0, dataRow["FilerNameCo"]);
			}
			if (dataTable.Columns["FilerEmail"] != null && !dataRow.IsNull("FilerEmail"))
			{
				this.SetValue("Profile_Inc", "FilerEmail", 0, dataRow["FilerEmail"]);
			}
			if (dataTable.Columns["FilerEmail"] != null && !dataRow.IsNull("FilerEmail"))
			{
				this.SetValue("Profile_Inc", "FilerEmail", 0, dataRow["FilerEmail"]);
			}
			if (dataTable.Columns["Address1"] != null)
			{
				this.SetValue("Profile_Inc", "Address1", 0, dataRow["Address1"]);
			}
			if (dataTable.Columns["Address2"] != null)
			{
				this.SetValue("Profile_Inc", "Address2", 0, dataRow["Address2"]);
			}
			if (dataTable.Columns["City"] != null)
			{
				this.SetValue("Profile_Inc", "City", 0, dataRow["City"]);
			}
			if (dataTable.Columns["PhoneNo"] != null)
			{
				this.SetValue("Profile_Inc", "PhoneNo", 0, dataRow["PhoneNo"]);
			}
			if (dataTable.Columns["StatesDIN"] != null)
			{
				this.SetValue("Profile_Inc", "StatesDIN", 0, dataRow["StatesDIN"]);
			}
			if (dataTable.Columns["Zip"] != null)
			{
				this.SetValue("Profile_Inc", "Zip", 0, dataRow["Zip"]);
			}
			if (dataTable.Columns["ForeignAddr"] != null)
			{
				this.SetValue("Profile_Inc", "ForeignAddr", 0, dataRow["ForeignAddr"]);
			}
			if (dataTable.Columns["Joint1040"] != null)
			{
				this.SetValue("Profile_Inc", "Joint1040", 0, dataRow["Joint1040"]);
			}
			if (dataTable.Columns["Short"] != null)
			{
				this.SetValue("Profile_Inc", "Short", 0, dataRow["Short"]);
			}
			if (dataTable.Columns["MoveYear"] != null && !dataRow.IsNull("MoveYear"))
			{
				this.SetValue("Profile_Inc", "MoveYear", 0, dataRow["MoveYear"]);
			}
			if (dataTable.Columns["PreparerDate"] != null)
			{
				this.SetValue("Profile_Inc", "PreparerDate", 0, dataRow["PreparerDate"]);
			}
			if (dataTable.Columns["PreparerName"] != null)
			{
				this.SetValue("Profile_Inc", "PreparerName", 0, dataRow["PreparerName"]);
			}
			if (dataTable.Columns["RptOwn50More"] != null)
			{
				this.SetValue("Profile_Inc", "RptOwn50More", 0, dataRow["RptOwn50More"]);
			}
			if (dataTable.Columns["340b"] != null)
			{
				this.SetValue("Profile_Inc", "340b", 0, dataRow["340b"]);
			}
			if (dataTable.Columns["Address1s"] != null)
			{
				this.SetValue("Profile_Inc", "Address1s", 0, dataRow["Address1s"]);
			}
			this.CopyRepresentative(P);
			// A positive Add343OverPay in the source marks FilerUnitsPosPmt3de with "8". Zero or a
			// negative value leaves it unwritten. These two AU calls are outside SetValue, so an
			// exception from either ends K.
			if (P.SU("Adjust_Inc", "Add343OverPay") > 0.0)
			{
				this.engine.AU("Adjust_Inc", "FilerUnitsPosPmt3de", "8");
			}
			// AmountPmtDue comes from the source's TU0106_C on Sch_BC_Inc. For NJ,
			// CopyRatableParts writes the same value again.
			this.engine.AU("Adjust_Inc", "AmountPmtDue", P.SU("Sch_BC_Inc", "TU0106_C"));
			// Each Copy step has its own catch. A failure inside one step skips the rest of that
			// step only, and the next step still runs.
			this.CopyIncomeAdjustment(P);
			this.CopyScheduleCredits(P);
			this.CopyScheduleV(P);
			this.CopySchedule12(P);
			this.CopyPayments(P);
			this.CopyCreditSchedules(P);
			this.CopyIncomeSchedules(P);
			this.CopyEstimatedTax(P);
			this.CopyForeignCountries(P);
			this.CopySchedule03(P);
			this.CopySchedule13(P);
			this.CopySchedule01(P);
			this.FlagIncorrectCalculations(P);
			// DA selects at most one state-specific step. Any other value, including null, runs
			// none of them.
			string da = this.engine.DA;
			if (da == "CA")
			{
				this.CopyCaliforniaSchedules(P);
			}
			else if (da == "NY")
			{
				this.CopyPassThrough(P);
			}
			else if (da == "MA")
			{
				this.CopyIncomeDescription(P);
			}
			else if (da == "MD")
			{
				this.CopyItemizedDeductionsAttachment(P);
			}
			else if (da == "MI")
			{
				this.CopyItemizedDeductionsWorksheet(P);
			}
			else if (da == "NJ")
			{
				this.CopyRatableParts(P);
			}
			// Row 0 of each history table receives the current year, and source history row i is
			// written to row i + 1 below. With two source rows, for example, the target ends with
			// rows 0, 1 and 2.
			int num = 0;
			// FlowPosition on row 0 is set to DFA.K - 1 and left out of the row-0 column loop, so
			// that loop does not overwrite it. The shifted rows below do copy FlowPosition from
			// the source.
			this.engine.AU("Profile_Inc_Y1", "FlowPosition", num, DFA.K - 1);
			// Columns come from the engine's own YM tables, so the target schema decides which
			// fields are read from the source. TaxYear and print2Yr are never copied.
			foreach (DataColumn dataColumn in this.engine.YM.ProfileIncY1.Columns)
			{
				if (!dataColumn.ColumnName.Equals("TaxYear") && !dataColumn.ColumnName.Equals("print2Yr") && !dataColumn.ColumnName.Equals("FlowPosition"))
				{
					this.engine.AU("Profile_Inc_Y1", dataColumn.ColumnName, num, P.SU("Profile_Inc", dataColumn.ColumnName));
				}
			}
			// Net income, taxable income and result rows follow the same row-0 pattern. These
			// three loops do not skip a FlowPosition column.
			foreach (DataColumn dataColumn2 in this.engine.YM.ProfileNetIncY1.Columns)
			{
				if (!dataColumn2.ColumnName.Equals("TaxYear") && !dataColumn2.ColumnName.Equals("print2Yr"))
				{
					this.engine.AU("Profile_NetInc_Y1", dataColumn2.ColumnName, num, P.SU("Profile_NetInc", dataColumn2.ColumnName));
				}
			}
			foreach (DataColumn dataColumn3 in this.engine.YM.ProfileTaxableIncY1.Columns)
			{
				if (!dataColumn3.ColumnName.Equals("TaxYear") && !dataColumn3.ColumnName.Equals("print2Yr"))
				{
					this.engine.AU("Profile_TaxableInc_Y1", dataColumn3.ColumnName, num, P.SU("Profile_TaxableInc", dataColumn3.ColumnName));
				}
			}
			foreach (DataColumn dataColumn4 in this.engine.YM.ProfileResultY1.Columns)
			{
				if (!dataColumn4.ColumnName.Equals("TaxYear") && !dataColumn4.ColumnName.Equals("print2Yr"))
				{
					this.engine.AU("Profile_Result_Y1", dataColumn4.ColumnName, num, P.SU("Profile_Result", dataColumn4.ColumnName));
				}
			}
			// Row counts come from the source's DM tables. Each source row i, read with SU at
			// index i, fills target row i + 1.
			for (int i = 0; i < ((DataTable)P.DM.ProfileIncY1).Rows.Count; i++)
			{
				foreach (DataColumn dataColumn5 in this.engine.YM.ProfileIncY1.Columns)
				{
					if (!dataColumn5.ColumnName.Equals("TaxYear") && !dataColumn5.ColumnName.Equals("print2Yr"))
					{
						this.engine.AU("Profile_Inc_Y1", dataColumn5.ColumnName, i + 1, P.SU("Profile_Inc_Y1", dataColumn5.ColumnName, i));
					}
				}
			}
			for (int j = 0; j < ((DataTable)P.DM.ProfileNetIncY1).Rows.Count; j++)
			{
				foreach (DataColumn dataColumn6 in this.engine.YM.ProfileNetIncY1.Columns)
				{
					if (!dataColumn6.ColumnName.Equals("TaxYear") && !dataColumn6.ColumnName.Equals("print2Yr"))
					{
						this.engine.AU("Profile_NetInc_Y1", dataColumn6.ColumnName, j + 1, P.SU("Profile_NetInc_Y1", dataColumn6.ColumnName, j));
					}
				}
			}
			for (int k = 0; k < ((DataTable)P.DM.ProfileTaxableIncY1).Rows.Count; k++)
			{
				foreach (DataColumn dataColumn7 in this.engine.YM.ProfileTaxableIncY1.Columns)
				{
					if (!dataColumn7.ColumnName.Equals("TaxYear") && !dataColumn7.ColumnName.Equals("print2Yr"))
					{
						this.engine.AU("Profile_TaxableInc_Y1", dataColumn7.ColumnName, k + 1, P.SU("Profile_TaxableInc_Y1", dataColumn7.ColumnName, k));
					}
				}
			}
			for (int l = 0; l < ((DataTable)P.DM.ProfileResultY1).Rows.Count; l++)
			{
				foreach (DataColumn dataColumn8 in this.engine.YM.ProfileResultY1.Columns)
				{
					if (!dataColumn8.ColumnName.Equals("TaxYear") && !dataColumn8.ColumnName.Equals("print2Yr"))
					{
						this.engine.AU("Profile_Result_Y1", dataColumn8.ColumnName, l + 1, P.SU("Profile_Result_Y1", dataColumn8.ColumnName, l));
					}
				}
			}
			// User forms are read with BU rather than SU and follow the same one-row shift as the
			// profile history.
			for (int m = 0; m < ((DataTable)P.DM.UserFedForms).Rows.Count; m++)
			{
				foreach (DataColumn dataColumn9 in this.engine.YM.UserFedForms.Columns)
				{
					if (!dataColumn9.ColumnName.Equals("TaxYear") && !dataColumn9.ColumnName.Equals("print2Yr"))
					{
						this.engine.AU("UserFedForms", dataColumn9.ColumnName, m + 1, P.BU("UserFedForms", dataColumn9.ColumnName, m));
					}
				}
			}
			for (int n = 0; n < ((DataTable)P.DM.UserProvForms).Rows.Count; n++)
			{
				foreach (DataColumn dataColumn10 in this.engine.YM.UserProvForms.Columns)
				{
					if (!dataColumn10.ColumnName.Equals("TaxYear") && !dataColumn10.ColumnName.Equals("print2Yr"))
					{
						this.engine.AU("UserProvForms", dataColumn10.ColumnName, n + 1, P.BU("UserProvForms", dataColumn10.ColumnName, n));
					}
				}
			}
		}

		/// <summary>
		/// Writes one cell at the given row and discards any exception AU throws, so a failed field
		/// write does not stop the caller's later writes.
		/// </summary>
		private void SetValue(string table, string column, int row, object value)
		{
			try
			{
				this.engine.AU(table, column, row, value);
			}
			catch (Exception)
			{
			}
		}

		/// <summary>
		/// Same as the row overload but without a row argument. The schedule copiers use it
		/// wherever they copy only the source's first row.
		/// </summary>
		private void SetValue(string table, string column, object value)
		{
			try
			{
				this.engine.AU(table, column, value);
			}
			catch (Exception)
			{
			}
		}

		/// <summary>
		/// A positive EIN forces NoPerson to "X". Otherwise the source NoPerson value is copied.
		/// AggregateAction is copied last.
		/// </summary>
		private void CopyRepresentative(UFO source)
		{
			try
			{
				DataTable dataTable = source.WM("DescrAttOrAuthRep");
				if (dataTable != null && dataTable.Rows.Count != 0)
				{
					DataRow dataRow = dataTable.Rows[0];
					// The (int) unboxing throws if EIN is DBNull or not a boxed int. The outer
					// catch then also skips AggregateAction.
					if (dataTable.Columns["NoPerson"] != null && (int)dataRow["EIN"] > 0)
					{
						this.SetValue("DescrAttOrAuthRep", "NoPerson", "X");
					}
					if (dataTable.Columns["EIN"] != null && (int)dataRow["EIN"] > 0)
					{
						this.SetValue("DescrAttOrAuthRep", "NoPerson", "X");
					}
					else if (dataTable.Columns["NoPerson"] != null)
					{
						this.SetValue("DescrAttOrAuthRep", "NoPerson", dataRow["NoPerson"]);
					}
					if (dataTable.Columns["AggregateAction"] != null)
					{
						this.SetValue("DescrAttOrAuthRep", "AggregateAction", dataRow["AggregateAction"]);
					}
				}
			}
			catch (Exception)
			{
			}
		}

		private void CopyIncomeSchedules(UFO source)
		{
			try
			{
				DataTable dataTable = source.WM("SchInc");
				if (dataTable != null && dataTable.Rows.Count != 0)
				{
					DataRow dataRow = dataTable.Rows[0];
					if (dataTable.Columns["Computation"] != null)
					{
						this.SetValue("SchInc", "Computation", dataRow["Computation"]);
					}
					if (dataTable.Columns["ComputationOfSB643"] != null)
					{
						this.SetValue("SchInc", "ComputationOfSB643", dataRow["ComputationOfSB643"]);
					}
					if (dataTable.Columns["FilerSchIncName1"] != null)
					{
						this.SetValue("SchInc", "FilerSchIncName1", dataRow["FilerSchIncName1"]);
					}
					if (dataTable.Columns["FilerSchIncName1a"] != null)
					{
						this.SetValue("SchInc", "FilerSchIncName1a", dataRow["FilerSchIncName1a"]);
					}
					if (dataTable.Columns["FilingMemberEIN"] != null)
					{
						this.SetValue("SchInc", "FilingMemberEIN", dataRow["FilingMemberEIN"]);
					}
					if (dataTable.Columns["EntityName"] != null)
					{
						this.SetValue("SchInc", "EntityName", dataRow["EntityName"]);
					}
					if (dataTable.Columns["EffectivelyConnected"] != null)
					{
						this.SetValue("SchInc", "EffectivelyConnected", dataRow["EffectivelyConnected"]);
					}
					if (dataTable.Columns["DeferredUEI"] != null)
					{
						// DeferredUEI is written from DeferredUEISW, not from a DeferredUEI source
						// column. A null DeferredUEISW gives 0.
						double num2 = 0.0;
						if (!dataRow.IsNull("DeferredUEISW"))
						{
							num2 += Convert.ToDouble(dataRow["DeferredUEISW"]);
						}
						this.SetValue("SchInc", "DeferredUEI", num2);
					}
					if (dataTable.Columns["GeneralBusinessCredit"] != null)
					{
						this.SetValue("SchInc", "GeneralBusinessCredit", dataRow["GeneralBusinessCredit"]);
					}
					// FD_LIKC is Profile_NetInc StateTax_2T_AllowDedRed plus SchInc FD_LIKC, so
					// 100 and 25 give 125. It is written even when neither column exists, as 0.
					double num3 = 0.0;
					DataTable dataTable2 = source.WM("Profile_NetInc");
					if (dataTable2 != null && dataTable2.Rows.Count != 0)
					{
						DataRow dataRow2 = dataTable2.Rows[0];
						if (dataTable2.Columns["StateTax_2T_AllowDedRed"] != null)
						{
							num3 = Convert.ToDouble(dataRow2["StateTax_2T_AllowDedRed"]);
						}
					}
					if (dataTable.Columns["FD_LIKC"] != null)
					{
						num3 += Convert.ToDouble(dataRow["FD_LIKC"]);
					}
					this.SetValue("SchInc", "FD_LIKC", num3);
					// num4 holds PriorYearNOLReduction and is added into both FakeNOL_LIKC and
					// BenefitedByInvCr below. num6 starts from LimitedNOLCO_NOL_All.
					double num4 = 0.0;
					double num5 = 0.0;
					double num6 = 0.0;
					DataTable dataTable3 = source.WM("Profile_TaxableInc");
					if (dataTable3 != null && dataTable3.Rows.Count != 0)
					{
						DataRow dataRow3 = dataTable3.Rows[0];
						if (dataTable3.Columns["PriorYearNOLReduction"] != null)
						{
							num4 = Convert.ToDouble(dataRow3["PriorYearNOLReduction"]);
						}
						if (dataTable3.Columns["LimitedNOLCO_NOL_All"] != null)
						{
							num6 = Convert.ToDouble(dataRow3["LimitedNOLCO_NOL_All"]);
						}
					}
					if (dataTable.Columns["FakeNOL_LIKC"] != null)
					{
						num5 = Convert.ToDouble(dataRow["FakeNOL_LIKC"]);
					}
					// FakeNOL_LIKC is the SchInc FakeNOL_LIKC plus PriorYearNOLReduction, so 40
					// and 10 give 50.
					num5 += num4;
					this.SetValue("SchInc", "FakeNOL_LIKC", num5);
					DataTable dataTable4 = source.WM("Sch10Inc");
					if (dataTable4 != null && dataTable4.Rows.Count != 0)
					{
						dataRow = dataTable4.Rows[0];
						// This first pass writes CodeBenByCrRed_1 to _17 unchanged. The second
						// pass below rewrites all of them except 8 and 9, so entries 8 and 9 keep
						// the values from this pass.
						for (int i = 1; i <= 17; i++)
						{
							string text = Convert.ToString(i);
							if (dataTable4.Columns["CodeBenByCrRed_" + text] != null)
							{
								this.SetValue("Sch10Inc", "CodeBenByCrRed_" + text, dataRow["CodeBenByCrRed_" + text]);
							}
						}
						if (dataTable4.Columns["BenefitedByLowIncCR"] != null)
						{
							num6 += Convert.ToDouble(dataRow["BenefitedByLowIncCR"]);
						}
					}
					// BenefitedByLowIncCR is written even if Sch10Inc has no row, and in that case
					// it equals LimitedNOLCO_NOL_All alone.
					this.SetValue("Sch10Inc", "BenefitedByLowIncCR", num6);
					// num7 starts from Sch07Inc FilerSchIncName1 converted to a number and then
					// adds Sch10Inc BenefitedByLocalCR, so 300 and 50 give 350.
					double num7 = 0.0;
					DataTable dataTable5 = source.WM("Sch07Inc");
					if (dataTable5 != null && dataTable5.Rows.Count != 0)
					{
						DataRow dataRow4 = dataTable5.Rows[0];
						if (dataTable5.Columns["FilerSchIncName1"] != null)
						{
							num7 = Convert.ToDouble(dataRow4["FilerSchIncName1"]);
						}
					}
					// Sch10Inc is read again here, and dataTable4 keeps this result for the
					// BenefitedBy block and the BenefitedByInvCr sum below.
					dataTable4 = source.WM("Sch10Inc");
					if (dataTable4 != null && dataTable4.Rows.Count != 0)
					{
						dataRow = dataTable4.Rows[0];
						for (int j = 1; j <= 17; j++)
						{
							// Positions 8 and 9 copy their SWFD variant plus one extra BenefitedBy
							// column, instead of CodeBenByCrRed_8 and _9.
							if (j == 8)
							{
								if (dataTable4.Columns["CodeBenByCrRedSWFD_8"] != null)
								{
									this.SetValue("Sch10Inc", "CodeBenByCrRedSWFD_8", dataRow["CodeBenByCrRedSWFD_8"]);
								}
								if (dataTable4.Columns["BenefitedByFD_Sch7_7"] != null)
								{
									this.SetValue("Sch10Inc", "BenefitedByFD_Sch7_7", dataRow["BenefitedByFD_Sch7_7"]);
								}
							}
							else if (j == 9)
							{
								if (dataTable4.Columns["CodeBenByCrRedSWFD_9"] != null)
								{
									this.SetValue("Sch10Inc", "CodeBenByCrRedSWFD_9", dataRow["CodeBenByCrRedSWFD_9"]);
								}
								if (dataTable4.Columns["BenefitedByGoodHealth"] != null)
								{
									this.SetValue("Sch10Inc", "BenefitedByGoodHealth", dataRow["BenefitedByGoodHealth"]);
								}
							}
							else
							{
								string text = Convert.ToString(j);
								if (dataTable4.Columns["CodeBenByCrRed_" + text] != null)
								{
									this.SetValue("Sch10Inc", "CodeBenByCrRed_" + text, dataRow["CodeBenByCrRed_" + text]);
								}
							}
						}
						if (dataTable4.Columns["BenefitedByLocalCR"] != null)
						{
							num7 += Convert.ToDouble(dataRow["BenefitedByLocalCR"]);
						}
					}
					this.SetValue("Sch10Inc", "BenefitedByLocalCR", num7);
					double num8 = 0.0;
					if (dataTable4 != null && dataTable4.Rows.Count != 0)
					{
						dataRow = dataTable4.Rows[0];
						if (dataTable4.Columns["BenefitedByPriorYearCR"] != null)
						{
							this.SetValue("Sch10Inc", "BenefitedByPriorYearCR", dataRow["BenefitedByPriorYearCR"]);
						}
						if (dataTable4.Columns["BenefitedByFD_Sch7_8"] != null)
						{
							this.SetValue("Sch10Inc", "BenefitedByFD_Sch7_8", dataRow["BenefitedByFD_Sch7_8"]);
						}
						if (dataTable4.Columns["BenefitedByEducationalCR"] != null)
						{
							this.SetValue("Sch10Inc", "BenefitedByEducationalCR", dataRow["BenefitedByEducationalCR"]);
						}
						if (dataTable4.Columns["BenefitedByPropertyTax"] != null)
						{
							this.SetValue("Sch10Inc", "BenefitedByPropertyTax", dataRow["BenefitedByPropertyTax"]);
						}
						if (dataTable4.Columns["BenefitedByIncentiveCredits"] != null)
						{
							this.SetValue("Sch10Inc", "BenefitedByIncentiveCredits", dataRow["BenefitedByIncentiveCredits"]);
						}
						if (dataTable4.Columns["BenefitedByCredits"] != null)
						{
							this.SetValue("Sch10Inc", "BenefitedByCredits", dataRow["BenefitedByCredits"]);
						}
						if (dataTable4.Columns["BenefitedByCredits"] != null)
						{
							this.SetValue("Sch10Inc", "BenefitedByCredits", dataRow["BenefitedByCredits"]);
						}
						if (dataTable4.Columns["BenefitedByInvCr"] != null)
						{
							num8 = Convert.ToDouble(dataRow["BenefitedByInvCr"]);
						}
					}
					// BenefitedByInvCr also gets PriorYearNOLReduction added. With no Sch10Inc row
					// it equals that reduction alone.
					num8 += num4;
					this.SetValue("Sch10Inc", "BenefitedByInvCr", num8);
				}
			}
			catch (Exception)
			{
			}
		}

		/// <summary>
		/// Copies two Sch07Inc fields under new names and the Sch33Inc credit fields, then writes
		/// two sums. Both sums are written even when Sch33Inc has no row, using 0 for each missing
		/// part.
		/// </summary>
		private void CopyCreditSchedules(UFO source)
		{
			try
			{
				DataTable dataTable = source.WM("Sch07Inc");
				if (dataTable != null && dataTable.Rows.Count != 0)
				{
					DataRow dataRow = dataTable.Rows[0];
					// Source and target names differ here: ComputationOfSB643 goes to Computation,
					// and FilingMemberEIN goes to FilerSchIncName1a.
					if (dataTable.Columns["ComputationOfSB643"] != null)
					{
						this.SetValue("Sch07Inc", "Computation", dataRow["ComputationOfSB643"]);
					}
					if (dataTable.Columns["FilingMemberEIN"] != null)
					{
						this.SetValue("Sch07Inc", "FilerSchIncName1a", dataRow["FilingMemberEIN"]);
					}
				}
				double num = 0.0;
				double num2 = 0.0;
				double num3 = 0.0;
				double num4 = 0.0;
				DataTable dataTable2 = source.WM("Profile_TaxableInc");
				if (dataTable2 != null && dataTable2.Rows.Count != 0)
				{
					DataRow dataRow2 = dataTable2.Rows[0];
					if (dataTable2.Columns["PriorYearNOLReduction"] != null)
					{
						num = Convert.ToDouble(dataRow2["PriorYearNOLReduction"]);
					}
				}
				dataTable2 = source.WM("Sch17Inc");
				if (dataTable2 != null && dataTable2.Rows.Count != 0)
				{
					DataRow dataRow3 = dataTable2.Rows[0];
					if (dataTable2.Columns["TotalIncentiveCreditsWorksheet"] != null)
					{
						num4 = Convert.ToDouble(dataRow3["TotalIncentiveCreditsWorksheet"]);
					}
				}
				dataTable = source.WM("Sch33Inc");
				if (dataTable != null && dataTable.Rows.Count != 0)
				{
					DataRow dataRow = dataTable.Rows[0];
					if (dataTable.Columns["REHA_IndBase"] != null)
					{
						this.SetValue("Sch33Inc", "REHA_IndBase", dataRow["REHA_IndBase"]);
					}
					if (dataTable.Columns["ATCC_CollAgreeWithCredit"] != null)
					{
						this.SetValue("Sch33Inc", "ATCC_CollAgreeWithCredit", dataRow["ATCC_CollAgreeWithCredit"]);
					}
					if (dataTable.Columns["ATCC_CustomerLevel"] != null)
					{
						this.SetValue("Sch33Inc", "ATCC_CustomerLevel", dataRow["ATCC_CustomerLevel"]);
					}
					if (dataTable.Columns["NJEITR_FundTypeTotal"] != null)
					{
						this.SetValue("Sch33Inc", "NJEITR_FundTypeTotal", dataRow["NJEITR_FundTypeTotal"]);
					}
					if (dataTable.Columns["NJEITR_PropTypeTotal"] != null)
					{
						this.SetValue("Sch33Inc", "NJEITR_PropTypeTotal", dataRow["NJEITR_PropTypeTotal"]);
					}
					if (dataTable.Columns["NJEITR_CompPropTotal"] != null)
					{
						this.SetValue("Sch33Inc", "NJEITR_CompPropTotal", dataRow["NJEITR_CompPropTotal"]);
					}
					if (dataTable.Columns["LIC_CashTotal"] != null)
					{
						num2 = Convert.ToDouble(dataRow["LIC_CashTotal"]);
					}
					if (dataTable.Columns["NJEITR_CompPropTotalWorksheet"] != null)
					{
						this.SetValue("Sch33Inc", "NJEITR_CompPropTotalWorksheet", dataRow["NJEITR_CompPropTotalWorksheet"]);
					}
					if (dataTable.Columns["NJEITR_FundTypeTotalWorksheet"] != null)
					{
						this.SetValue("Sch33Inc", "NJEITR_FundTypeTotalWorksheet", dataRow["NJEITR_FundTypeTotalWorksheet"]);
					}
					if (dataTable.Columns["NJEITR_PropTypeTotalWorksheet"] != null)
					{
						this.SetValue("Sch33Inc", "NJEITR_PropTypeTotalWorksheet", dataRow["NJEITR_PropTypeTotalWorksheet"]);
					}
					if (dataTable.Columns["REHA_IndBaseWorksheet"] != null)
					{
						this.SetValue("Sch33Inc", "REHA_IndBaseWorksheet", dataRow["REHA_IndBaseWorksheet"]);
					}
					if (dataTable.Columns["LIC_CashTotalWorksheet"] != null)
					{
						num3 = Convert.ToDouble(dataRow["LIC_CashTotalWorksheet"]);
					}
				}
				// LIC_CashTotal is the Sch33Inc value plus PriorYearNOLReduction.
				// LIC_CashTotalWorksheet is its worksheet value plus Sch17Inc
				// TotalIncentiveCreditsWorksheet, so 200 and 20 give 220.
				num2 += num;
				this.SetValue("Sch33Inc", "LIC_CashTotal", num2);
				num3 += num4;
				this.SetValue("Sch33Inc", "LIC_CashTotalWorksheet", num3);
			}
			catch (Exception)
			{
			}
		}

		/// <summary>
		/// Copies every Sch12Inc row, keeping each at the same index in the target. A missing or
		/// null column skips only that cell.
		/// </summary>
		private void CopySchedule12(UFO source)
		{
			try
			{
				DataTable dataTable = source.WM("Sch12Inc");
				if (dataTable != null && dataTable.Rows.Count != 0)
				{
					string[] columns = new string[]
					{
						"MemberName",
						"MemberFEIN",
						"MemberAddress",
						"MemberCity",
						"MemberState",
						"MemberZip",
						"OwnershipPercent",
						"AllocatedIncome",
						"AllocatedTax"
					};
					for (int i = 0; i < dataTable.Rows.Count; i++)
					{
						DataRow dataRow = dataTable.Rows[i];
						foreach (string column in columns)
						{
							// The column check comes first because IsNull throws for a missing
							// column. With the check, only that cell is skipped and the loop goes
							// on.
							if (dataTable.Columns[column] != null && !dataRow.IsNull(dataTable.Columns[column]))
							{
								this.SetValue("Sch12Inc", column, i, dataRow[column]);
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
		/// Adjust_Pmts Batch gets at most one source, chosen by state: Adjust_Pay FD_LIKC for NJ,
		/// and Adjust_Pmts EffectivelyConnected otherwise. Adjust_Pay Batch comes from FD_LIKC
		/// whenever that column exists.
		/// </summary>
		private void CopyPayments(UFO source)
		{
			try
			{
				DataTable dataTable = source.WM("Adjust_Pay");
				if (dataTable != null && dataTable.Rows.Count != 0)
				{
					DataRow dataRow = dataTable.Rows[0];
					if (dataTable.Columns["FD_LIKC"] != null)
					{
						this.SetValue("Adjust_Pay", "Batch", dataRow["FD_LIKC"]);
					}
					if (this.engine.DA.Equals("NJ"))
					{
						// This NJ read has no column check. If FD_LIKC is missing, the DataRow
						// indexer throws and the catch ends the method.
						this.SetValue("Adjust_Pmts", "Batch", dataRow["FD_LIKC"]);
					}
				}
				if (!this.engine.DA.Equals("NJ"))
				{
					dataTable = source.WM("Adjust_Pmts");
					if (dataTable != null && dataTable.Rows.Count != 0)
					{
						DataRow dataRow2 = dataTable.Rows[0];
						if (dataTable.Columns["EffectivelyConnected"] != null)
						{
							this.SetValue("Adjust_Pmts", "Batch", dataRow2["EffectivelyConnected"]);
						}
					}
				}
			}
			catch (Exception)
			{
			}
		}

		/// <summary>
		/// Only the first Adjust_EstTax row is used, and its AmtToApply becomes EstTax.
		/// </summary>
		private void CopyEstimatedTax(UFO source)
		{
			try
			{
				DataTable dataTable = source.WM("Adjust_EstTax");
				if (dataTable != null && dataTable.Rows.Count != 0)
				{
					DataRow dataRow = dataTable.Rows[0];
					if (dataTable.Columns["AmtToApply"] != null)
					{
						this.SetValue("Adjust_EstTax", "EstTax", dataRow["AmtToApply"]);
					}
				}
			}
			catch (Exception)
			{
			}
		}

		/// <summary>
		/// Runs after K has already written Adjust_Inc AmountPmtDue, and possibly
		/// FilerUnitsPosPmt3de. This step adds Batch from FilerName1.
		/// </summary>
		private void CopyIncomeAdjustment(UFO source)
		{
			try
			{
				DataTable dataTable = source.WM("Adjust_Inc");
				if (dataTable != null && dataTable.Rows.Count != 0)
				{
					DataRow dataRow = dataTable.Rows[0];
					if (dataTable.Columns["FilerName1"] != null)
					{
						this.SetValue("Adjust_Inc", "Batch", dataRow["FilerName1"]);
					}
				}
			}
			catch (Exception)
			{
			}
		}

		/// <summary>
		/// The three numbered source columns map in order to ForeignCountry_1, _2 and _3. Any that
		/// are missing are skipped.
		/// </summary>
		private void CopyForeignCountries(UFO source)
		{
			try
			{
				DataTable dataTable = source.WM("RptFrgnCountriesInc");
				if (dataTable != null && dataTable.Rows.Count != 0)
				{
					DataRow dataRow = dataTable.Rows[0];
					if (dataTable.Columns["11501"] != null)
					{
						this.SetValue("RptFrgnCountriesInc", "ForeignCountry_1", dataRow["11501"]);
					}
					if (dataTable.Columns["11502"] != null)
					{
						this.SetValue("RptFrgnCountriesInc", "ForeignCountry_2", dataRow["11502"]);
					}
					if (dataTable.Columns["11503"] != null)
					{
						this.SetValue("RptFrgnCountriesInc", "ForeignCountry_3", dataRow["11503"]);
					}
				}
			}
			catch (Exception)
			{
			}
		}

		/// <summary>
		/// Runs for every state and renames MICollaborationWorksheet_Total to
		/// MI_CO_CompAmtWorksheet within SchVInc.
		/// </summary>
		private void CopyScheduleV(UFO source)
		{
			try
			{
				DataTable dataTable = source.WM("SchVInc");
				if (dataTable != null && dataTable.Rows.Count != 0)
				{
					DataRow dataRow = dataTable.Rows[0];
					if (dataTable.Columns["MICollaborationWorksheet_Total"] != null)
					{
						this.SetValue("SchVInc", "MI_CO_CompAmtWorksheet", dataRow["MICollaborationWorksheet_Total"]);
					}
				}
			}
			catch (Exception)
			{
			}
		}

		/// <summary>
		/// TotalCreditsAlocation becomes Credits. There is no column check, so a missing column
		/// makes IsNull throw and nothing is written.
		/// </summary>
		private void CopyScheduleCredits(UFO source)
		{
			try
			{
				DataTable dataTable = source.WM("Sch15Inc");
				if (dataTable != null && dataTable.Rows.Count != 0)
				{
					DataRow dataRow = dataTable.Rows[0];
					if (!dataRow.IsNull("TotalCreditsAlocation"))
					{
						this.SetValue("Sch15Inc", "Credits", dataRow["TotalCreditsAlocation"]);
					}
				}
			}
			catch (Exception)
			{
			}
		}

		/// <summary>
		/// Marks Sch13Inc rows where FilerSchIncName1a exceeds FilingMemberEIN by more than one,
		/// once both parse as numbers, and then copies each marked row across. Every write passes
		/// the row's TaxYear as the row argument, not the loop index.
		/// </summary>
		private void FlagIncorrectCalculations(UFO source)
		{
			try
			{
				DataTable dataTable = source.WM("Sch13Inc");
				int num = 0;
				while (num < dataTable.Rows.Count)
				{
					DataRow dataRow = dataTable.Rows[num];
					// The (int) unboxing throws unless TaxYear is a boxed int. That exception ends
					// the whole loop through the outer catch.
					int num2 = (int)dataRow["TaxYear"];
					bool flag = false;
					if (!dataRow.IsNull("FilerSchIncName1a"))
					{
						if (!dataRow.IsNull("FilingMemberEIN"))
						{
							double num3 = 0.0;
							double num4 = 0.0;
							// With 10 and 5, 5 + 1 < 10 holds, so IncorrectCalculation becomes "Y"
							// and SequenceExpiredLosses becomes 5. With 6 and 5, 6 < 6 fails and
							// nothing is flagged. Text that fails TryParse leaves the row
							// unflagged.
							if (double.TryParse(dataRow["FilerSchIncName1a"].ToString(), out num3) && double.TryParse(dataRow["FilingMemberEIN"].ToString(), out num4) && num4 + 1.0 < num3)
							{
								this.SetValue("Sch13Inc", "IncorrectCalculation", num2, "Y");
								this.SetValue("Sch13Inc", "SequenceExpiredLosses", num2, num3 - num4);
								flag = true;
							}
						}
					}
					// A flagged row then copies every non-null column except print2Yr, TaxYear and
					// FormLine*. A non-null source IncorrectCalculation or SequenceExpiredLosses
					// column replaces the values just written.
					if (flag)
					{
						try
						{
							foreach (object obj in dataTable.Columns)
							{
								DataColumn dataColumn = (DataColumn)obj;
								if (!dataRow.IsNull(dataColumn.ColumnName))
								{
									if (!dataColumn.ColumnName.Equals("print2Yr"))
									{
										if (!dataColumn.ColumnName.Equals("TaxYear"))
										{
											if (!dataColumn.ColumnName.StartsWith("FormLine"))
											{
												this.SetValue("Sch13Inc", dataColumn.ColumnName, num2, dataRow[dataColumn.ColumnName]);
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
					num++;
				}
			}
			catch (Exception)
			{
			}
		}

		/// <summary>
		/// Copies Sch13 and then Sch13RevenueInc, skipping any row whose Sch13 SequenceNumber is
		/// "8". Rows are paired by index: revenue row j is skipped when Sch13 row j was marked, and
		/// revenue rows past the end of Sch13 are always copied. Writes use each row's TaxYear as
		/// the row argument.
		/// </summary>
		private void CopySchedule13(UFO source)
		{
			try
			{
				string[] array = new string[]
				{
					"FilerSchIncName1a",
					"FEIN",
					"ItemAGenerated",
					"IncentivesNotIncluded",
					"INITIALCREDIT",
					"OTDCalc_Tax",
					"OTDCalc_Txbl",
					"Forward_Tax",
					"CarryfwdTxableIncPost2019",
					"CarryfwdTxInc",
					"EstimatedGRE",
					"RemainingLossRecapture_ConsolidateGroup",
					"RemainingUsedTaxCredits_ConsolidateGroup",
					"LossCarryfwdInformation",
					"BaseYear_ExciseTaxOBJ25",
					"NOL_3M",
					"NOL_6M",
					"NOL_12M",
					"EmpMoveReimbursement",
					"EstAddToIncrBase",
					"EstAddToIncrBaseRemaining",
					"EstAddToIncrBaseCarryFwd",
					"EstCreditsOfOtherAffiliate",
					"AttachConsent",
					"AttachConsent2",
					"CreditAmount",
					"Intangibles",
					"MaintenanceExpenses",
					"RemainingLossRecapture",
					"RemainingUsedCredits",
					"B4atents",
					"GenBusinessCredit",
					"LossCarryfwd",
					"LossCarryfwdConsolidated",
					"CreditCarryfwd",
					"ElectionStatement"
				};
				// array2 and array3 are paired by position and must keep the same length and
				// order. The first six names copy unchanged. After that, AddlCountryName_1 goes to
				// ForeignCountryName_4 and AddlLocalCode_1 goes to ForeignLocalCode_14, and so on.
				string[] array2 = new string[]
				{
					"ForeignCountryName_1",
					"ForeignCountryName_2",
					"ForeignCountryName_3",
					"ForeignLocalCode_1",
					"ForeignLocalCode_2",
					"ForeignLocalCode_3",
					"AddlCountryName_1",
					"AddlLocalCode_1",
					"AddlCountryName_2",
					"AddlLocalCode_2",
					"AddlCountryName_3",
					"AddlLocalCode_3"
				};
				string[] array3 = new string[]
				{
					"ForeignCountryName_1",
					"ForeignCountryName_2",
					"ForeignCountryName_3",
					"ForeignLocalCode_1",
					"ForeignLocalCode_2",
					"ForeignLocalCode_3",
					"ForeignCountryName_4",
					"ForeignLocalCode_14",
					"ForeignCountryName_5",
					"ForeignLocalCode_15",
					"ForeignCountryName_6",
					"ForeignLocalCode_16"
				};
				DataTable dataTable = source.WM("Sch13");
				// A row with a null TaxYear keeps the default false. Its matching revenue row is
				// then still copied if that row has a TaxYear.
				bool[] array4 = new bool[dataTable.Rows.Count];
				for (int i = 0; i < dataTable.Rows.Count; i++)
				{
					DataRow dataRow = dataTable.Rows[i];
					if (!dataRow.IsNull("TaxYear"))
					{
						// Equals on the boxed value matches only the string "8", not a numeric 8.
						if (!dataRow.IsNull("SequenceNumber") && dataRow["SequenceNumber"].Equals("8"))
						{
							array4[i] = true;
							continue;
						}
						array4[i] = false;
						int num = Convert.ToInt32(dataRow["TaxYear"]);
						foreach (string text in array)
						{
							// One try covers the whole method, so a listed column missing from
							// Sch13 makes IsNull throw and stops both loops.
							if (!dataRow.IsNull(text))
							{
								this.SetValue("Sch13", text, num, dataRow[text]);
							}
						}
					}
				}
				dataTable = source.WM("Sch13RevenueInc");
				for (int j = 0; j < dataTable.Rows.Count; j++)
				{
					DataRow dataRow2 = dataTable.Rows[j];
					if (!dataRow2.IsNull("TaxYear"))
					{
						if (j >= array4.Length || !array4[j])
						{
							int num2 = Convert.ToInt32(dataRow2["TaxYear"]);
							for (int l = 0; l < array2.Length; l++)
							{
								string text2 = array2[l];
								if (!dataRow2.IsNull(text2))
								{
									this.SetValue("Sch13RevenueInc", array3[l], num2, dataRow2[text2]);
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

		/// <summary>
		/// Uses the same skip-and-pair scheme as CopySchedule13, keyed on FilingReqNJ356 being "8",
		/// across Sch03, Sch03Inc and Sch03ForeignInc. The Sch03 and Sch03ForeignInc column loops
		/// have their own catch, so a missing column ends only that row. The Sch03Inc loop has
		/// none, so an exception there also skips Sch03ForeignInc.
		/// </summary>
		private void CopySchedule03(UFO source)
		{
			try
			{
				string[] array = new string[]
				{
					"FilerSchIncName1a",
					"FEIN",
					"LossRestrictionIncurred",
					"LossAbsorbed",
					"LossExpired",
					"NOL_VanBase",
					"NOL_TotalAllowed",
					"ExcessNOL",
					"NOL_Eligibility",
					"NOL_TaxAfterCredits",
					"ExciseTax_ExceedsThreshold",
					"ExciseTax_CarryforwardAmount",
					"ConsentMadeOrOweAmt"
				};
				string[] array2 = new string[]
				{
					"ForeignCountryName_1",
					"ForeignCountryName_2",
					"ForeignCountryName_3",
					"ForeignLocalCode_1",
					"ForeignLocalCode_2",
					"ForeignLocalCode_3",
					"NonNexusTaxPaidOtherStates_1",
					"BenefitedByLowIncCR",
					"NonNexusTaxPaidOtherStates_2",
					"NonNexusTaxPaidOtherStates_3",
					"AddlCountryName_1",
					"AddlLocalCode_1",
					"AddlCountryName_2",
					"AddlLocalCode_2",
					"AddlCountryName_3",
					"AddlLocalCode_3",
					"AddlCountryName_4",
					"AddlLocalCode_4",
					"AddlCountryName_5",
					"AddlLocalCode_5"
				};
				// Paired by position with array2. The first ten names are unchanged. After that,
				// AddlCountryName_1 to _5 go to ForeignCountryName_4 to _8, and AddlLocalCode_1 to
				// _5 go to ForeignLocalCode_14 to _18.
				string[] array5 = new string[]
				{
					"ForeignCountryName_1",
					"ForeignCountryName_2",
					"ForeignCountryName_3",
					"ForeignLocalCode_1",
					"ForeignLocalCode_2",
					"ForeignLocalCode_3",
					"NonNexusTaxPaidOtherStates_1",
					"BenefitedByLowIncCR",
					"NonNexusTaxPaidOtherStates_2",
					"NonNexusTaxPaidOtherStates_3",
					"ForeignCountryName_4",
					"ForeignLocalCode_14",
					"ForeignCountryName_5",
					"ForeignLocalCode_15",
					"ForeignCountryName_6",
					"ForeignLocalCode_16",
					"ForeignCountryName_7",
					"ForeignLocalCode_17",
					"ForeignCountryName_8",
					"ForeignLocalCode_18"
				};
				string[] array3 = new string[]
				{
					"ForeignBusinessName_1",
					"ForeignBusinessName_2",
					"ForeignBusinessName_3",
					"BaseYear_ExciseTaxOBJ25",
					"ForeignTaxPaid_1",
					"ForeignTaxPaid_2",
					"ForeignTaxPaid_3",
					"EstAddToIncrBase",
					"ForeignIncome_1",
					"ForeignIncome_2",
					"ForeignIncome_3",
					"AttachConsent2"
				};
				DataTable dataTable = source.WM("Sch03");
				bool[] array4 = new bool[dataTable.Rows.Count];
				for (int i = 0; i < dataTable.Rows.Count; i++)
				{
					DataRow dataRow = dataTable.Rows[i];
					if (!dataRow.IsNull("TaxYear"))
					{
						if (!dataRow.IsNull("FilingReqNJ356") && dataRow["FilingReqNJ356"].Equals("8"))
						{
							array4[i] = true;
							continue;
						}
						array4[i] = false;
						int num = Convert.ToInt32(dataRow["TaxYear"]);
						try
						{
							foreach (string text in array)
							{
								if (!dataRow.IsNull(text))
								{
									this.SetValue("Sch03", text, num, dataRow[text]);
								}
							}
						}
						catch (Exception)
						{
						}
					}
				}
				dataTable = source.WM("Sch03Inc");
				for (int j = 0; j < dataTable.Rows.Count; j++)
				{
					DataRow dataRow2 = dataTable.Rows[j];
					if (!dataRow2.IsNull("TaxYear"))
					{
						if (j >= array4.Length || !array4[j])
						{
							int num2 = Convert.ToInt32(dataRow2["TaxYear"]);
							for (int l = 0; l < array2.Length; l++)
							{
								string text2 = array2[l];
								if (!dataRow2.IsNull(text2))
								{
									this.SetValue("Sch03Inc", array5[l], num2, dataRow2[text2]);
								}
							}
						}
					}
				}
				dataTable = source.WM("Sch03ForeignInc");
				for (int k = 0; k < dataTable.Rows.Count; k++)
				{
					DataRow dataRow3 = dataTable.Rows[k];
					if (!dataRow3.IsNull("TaxYear"))
					{
						if (k >= array4.Length || !array4[k])
						{
							int num3 = Convert.ToInt32(dataRow3["TaxYear"]);
							try
							{
								foreach (string text3 in array3)
								{
									if (!dataRow3.IsNull(text3))
									{
										this.SetValue("Sch03ForeignInc", text3, num3, dataRow3[text3]);
									}
								}
								// OtherStateBusOut is written under a different name,
								// NonNexusActivePayment.
								if (!dataRow3.IsNull("OtherStateBusOut"))
								{
									this.SetValue("Sch03ForeignInc", "NonNexusActivePayment", num3, dataRow3["OtherStateBusOut"]);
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
		/// Uses the same skip-and-pair scheme, keyed on Sch01 SequenceNumber being "8", and applies
		/// it by row index to Sch01Inc and Sch01Att. A single try covers all three tables.
		/// </summary>
		private void CopySchedule01(UFO source)
		{
			try
			{
				string[] array = new string[]
				{
					"FEINAffiliateOwner1",
					"FilerSchIncName1",
					"ThresholdLevelExclusion",
					"Title35ACost",
					"NorthAmericanCensus",
					"TaxCredAMA_TransAmt",
					"ThresholdLevelExclusion",
					"RehabilitationCreditAmount",
					"ResolutionResearchDev",
					"ResolutionAMA_WorkBureau",
					"ResolutionQualifiedResearch",
					"ResolutionServicesRehabilitation",
					"ResolutionManufRehabilitation",
					"ResolutionEmploymentIncentive",
					"ResolutionInvestmentIncentive",
					"TaxCredAMA_CarryFwd",
					"OTDCalc_Tax",
					"OTDCalc_Txbl",
					"Forward_Tax",
					"LossCarryfwdAffiliate"
				};
				string[] array2 = new string[]
				{
					"AttachedEntityName_1",
					"AttachedEntityFEIN_1",
					"AttachedEntityName_2",
					"AttachedEntityFEIN_2",
					"AttachedEntityName_3",
					"AttachedEntityFEIN_3",
					"AttachedEntityName_4",
					"AttachedEntityFEIN_4",
					"AttachedEntityName_5",
					"AttachedEntityFEIN_5",
					"AttachedEntityName_6",
					"AttachedEntityFEIN_6"
				};
				// Paired by position with array2. The first six names copy unchanged.
				// AttachedEntityName_4 to _6 and AttachedEntityFEIN_4 to _6 become AffiliateName
				// and AffiliateFEIN with the same number.
				string[] array4 = new string[]
				{
					"AttachedEntityName_1",
					"AttachedEntityFEIN_1",
					"AttachedEntityName_2",
					"AttachedEntityFEIN_2",
					"AttachedEntityName_3",
					"AttachedEntityFEIN_3",
					"AffiliateName_4",
					"AffiliateFEIN_4",
					"AffiliateName_5",
					"AffiliateFEIN_5",
					"AffiliateName_6",
					"AffiliateFEIN_6"
				};
				DataTable dataTable = source.WM("Sch01");
				bool[] array3 = new bool[dataTable.Rows.Count];
				for (int i = 0; i < dataTable.Rows.Count; i++)
				{
					DataRow dataRow = dataTable.Rows[i];
					if (!dataRow.IsNull("TaxYear"))
					{
						if (!dataRow.IsNull("SequenceNumber") && dataRow["SequenceNumber"].Equals("8"))
						{
							array3[i] = true;
							continue;
						}
						array3[i] = false;
						int num = Convert.ToInt32(dataRow["TaxYear"]);
						foreach (string text in array)
						{
							if (!dataRow.IsNull(text))
							{
								this.SetValue("Sch01", text, num, dataRow[text]);
							}
						}
					}
				}
				dataTable = source.WM("Sch01Inc");
				for (int j = 0; j < dataTable.Rows.Count; j++)
				{
					DataRow dataRow2 = dataTable.Rows[j];
					if (!dataRow2.IsNull("TaxYear"))
					{
						if (j >= array3.Length || !array3[j])
						{
							int num2 = Convert.ToInt32(dataRow2["TaxYear"]);
							// Sch01Inc contributes only FEINAffiliateOwner1, which is written
							// under NonNexusActivePayment.
							if (!dataRow2.IsNull("FEINAffiliateOwner1"))
							{
								this.SetValue("Sch01Inc", "NonNexusActivePayment", num2, dataRow2["FEINAffiliateOwner1"]);
							}
						}
					}
				}
				dataTable = source.WM("Sch01Att");
				for (int k = 0; k < dataTable.Rows.Count; k++)
				{
					DataRow dataRow3 = dataTable.Rows[k];
					if (!dataRow3.IsNull("TaxYear"))
					{
						if (k >= array3.Length || !array3[k])
						{
							int num3 = Convert.ToInt32(dataRow3["TaxYear"]);
							for (int num4 = 0; num4 < array2.Length; num4++)
							{
								string text2 = array2[num4];
								if (!dataRow3.IsNull(text2))
								{
									this.SetValue("Sch01Att", array4[num4], num3, dataRow3[text2]);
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

		/// <summary>
		/// Runs only when DA is "CA". Each of three tables sets its Batch from one renamed column.
		/// One try covers all three, so an exception in an earlier table skips the later ones.
		/// </summary>
		private void CopyCaliforniaSchedules(UFO source)
		{
			try
			{
				DataTable dataTable = source.WM("Allocation");
				if (dataTable != null && dataTable.Rows.Count != 0)
				{
					DataRow dataRow = dataTable.Rows[0];
					if (dataTable.Columns["ComputationOfSB643"] != null)
					{
						this.SetValue("Allocation", "Batch", dataRow["ComputationOfSB643"]);
					}
				}
				dataTable = source.WM("BusRlUs");
				if (dataTable != null && dataTable.Rows.Count != 0)
				{
					DataRow dataRow2 = dataTable.Rows[0];
					if (dataTable.Columns["FilerName1"] != null)
					{
						this.SetValue("BusRlUs", "Batch", dataRow2["FilerName1"]);
					}
				}
				dataTable = source.WM("NOBE_ED");
				if (dataTable != null && dataTable.Rows.Count != 0)
				{
					DataRow dataRow3 = dataTable.Rows[0];
					if (dataTable.Columns["FilerSchIncName1a"] != null)
					{
						this.SetValue("NOBE_ED", "Batch", dataRow3["FilerSchIncName1a"]);
					}
				}
			}
			catch (Exception)
			{
			}
		}

		/// <summary>
		/// Runs only when DA is "NY" and renames FilerSchIncName1 to PassThroughFilerName.
		/// </summary>
		private void CopyPassThrough(UFO source)
		{
			try
			{
				DataTable dataTable = source.WM("Pass_ThroughInc");
				if (dataTable != null && dataTable.Rows.Count != 0)
				{
					DataRow dataRow = dataTable.Rows[0];
					if (dataTable.Columns["FilerSchIncName1"] != null)
					{
						this.SetValue("Pass_ThroughInc", "PassThroughFilerName", dataRow["FilerSchIncName1"]);
					}
				}
			}
			catch (Exception)
			{
			}
		}

		/// <summary>
		/// Runs only when DA is "MA" and copies NAME into TC1060.
		/// </summary>
		private void CopyIncomeDescription(UFO source)
		{
			try
			{
				DataTable dataTable = source.WM("DescrOfIncome");
				if (dataTable != null && dataTable.Rows.Count != 0)
				{
					DataRow dataRow = dataTable.Rows[0];
					if (dataTable.Columns["NAME"] != null)
					{
						this.SetValue("DescrOfIncome", "TC1060", dataRow["NAME"]);
					}
				}
			}
			catch (Exception)
			{
			}
		}

		/// <summary>
		/// Runs only when DA is "MD" and copies FilerName1 into TC1060.
		/// </summary>
		private void CopyItemizedDeductionsAttachment(UFO source)
		{
			try
			{
				DataTable dataTable = source.WM("MI_ItemizedDeductionsAttach");
				if (dataTable != null && dataTable.Rows.Count != 0)
				{
					DataRow dataRow = dataTable.Rows[0];
					if (dataTable.Columns["FilerName1"] != null)
					{
						this.SetValue("MI_ItemizedDeductionsAttach", "TC1060", dataRow["FilerName1"]);
					}
				}
			}
			catch (Exception)
			{
			}
		}

		/// <summary>
		/// Runs only when DA is "MI" and copies FilerName1 into TC1060.
		/// </summary>
		private void CopyItemizedDeductionsWorksheet(UFO source)
		{
			try
			{
				DataTable dataTable = source.WM("MI_ItemizedDeductionsWorksheet");
				if (dataTable != null && dataTable.Rows.Count != 0)
				{
					DataRow dataRow = dataTable.Rows[0];
					if (dataTable.Columns["FilerName1"] != null)
					{
						this.SetValue("MI_ItemizedDeductionsWorksheet", "TC1060", dataRow["FilerName1"]);
					}
				}
			}
			catch (Exception)
			{
			}
		}

		/// <summary>
		/// Runs only when DA is "NJ". Writes straight into typed rows of the engine's ZK object
		/// instead of going through AU for most values. Each typed table it touches must already
		/// have a row 0.
		/// </summary>
		private void CopyRatableParts(UFO source)
		{
			try
			{
				// If ZK is not a TaxQCDataRep, the as cast gives null. The next line then throws,
				// and the catch skips the whole method.
				TaxQCDataRep taxQCDataRep = this.engine.ZK as TaxQCDataRep;
				(taxQCDataRep.TP_D.Rows[0] as TaxQCDataRep.YOA).Z = source.BU("RT_D", "FilerSchIncName1a");
				(taxQCDataRep.TP59.Rows[0] as TaxQCDataRep.WZA).FA = source.SU("Sch_BC59_Inc", "TU1060");
				(taxQCDataRep.TP_M.Rows[0] as TaxQCDataRep.OHA).A = source.SU("Sch_BC_Inc", "TU0013_C");
				(taxQCDataRep.TP_T.Rows[0] as TaxQCDataRep.JHA).A = source.SU("Sch_BC_Inc", "TU60");
				// Repeats the AmountPmtDue write K already made, using the same source value.
				this.engine.AU("Adjust_Inc", "AmountPmtDue", source.SU("Sch_BC_Inc", "TU0106_C"));
				TaxQCDataRep.EHA eha = taxQCDataRep.TP1029_BF.Rows[0] as TaxQCDataRep.EHA;
				// V sums three RT_D amounts, subtracts TotalFiscalNOLApplied read through OO, and
				// is then floored at 0. For example, 500 + 200 + 100 - 900 = -100, which becomes
				// 0.
				eha.V = source.SU("RT_D", "TotalPassThroughEntitiesNOL") + source.SU("RT_D", "NolPriorApplied") + source.SU("RT_D", "NewJerseyNol") - source.OO((DataTable)source.DM.RL1, "TotalFiscalNOLApplied");
				if (eha.V < 0.0)
				{
					eha.V = 0.0;
				}
				eha.Q = source.SU("Sch_AB_Inc", "TC1060");
				// C and S are also floored at 0. For example, TU0014_C of 300 minus TU0130_C of
				// 450 gives 0, not -150.
				eha.C = source.SU("Sch_AB_Inc", "TU0014_C") - source.SU("Sch_BC_Inc", "TU0130_C");
				if (eha.C < 0.0)
				{
					eha.C = 0.0;
				}
				eha.R = source.SU("Sch_AB_Inc", "TI15A1_C");
				eha.S = source.SU("Sch_BC59_Inc", "TU1070");
				if (eha.S < 0.0)
				{
					eha.S = 0.0;
				}
				eha.IP = source.SU("RT_D", "NetIncomeLoss");
				int num = 0;
				// Uses the same shift as in K. Row 0 gets FlowPosition DFA.K - 1 plus the current
				// RT_D values, and source row n then goes to row n + 1.
				this.engine.AU("NJFAT_RatablePart_Y1", "FlowPosition", num, DFA.K - 1);
				foreach (DataColumn dataColumn in taxQCDataRep.TP_D_Y1.Columns)
				{
					if (!dataColumn.ColumnName.Equals("TaxYear") && !dataColumn.ColumnName.Equals("print2Yr") && !dataColumn.ColumnName.Equals("FlowPosition"))
					{
						this.engine.AU("NJFAT_RatablePart_Y1", dataColumn.ColumnName, num, source.SU("RT_D", dataColumn.ColumnName));
					}
				}
				// The loop bound comes from source.MU for this table. If it returns 3, source rows
				// 0 to 2 fill target rows 1 to 3.
				while (num < source.MU("NJFAT_RatablePart_Y1"))
				{
					foreach (DataColumn dataColumn2 in taxQCDataRep.TP_D_Y1.Columns)
					{
						if (!dataColumn2.ColumnName.Equals("TaxYear") && !dataColumn2.ColumnName.Equals("print2Yr"))
						{
							this.engine.AU("NJFAT_RatablePart_Y1", dataColumn2.ColumnName, num + 1, source.SU("NJFAT_RatablePart_Y1", dataColumn2.ColumnName, num));
						}
					}
					num++;
				}
			}
			catch (Exception)
			{
			}
		}

		/// <summary>
		/// The target of every write, set once in the constructor. Its DA selects the state step,
		/// YM supplies the history column sets, and ZK holds the typed NJ rows.
		/// </summary>
		private DFA engine;
	}
}
