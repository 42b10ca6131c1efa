using System;
using System.Data;

using ZenleRex.TaxEngine;
using static ZenleRex.TaxEngine.TaxDataRep;
using ZenleRex.TaxEngine.CRAXML;

namespace A
{
	/// <summary>
	/// Employment expenses
	/// </summary>
	public class KNM: ME
	{
		private GTA expenseRow;

		public KNM(GLM engine, int rowIndex) : base(engine)
		{
			expenseRow = P.DM.T777.Rows[rowIndex] as GTA;
		}

		private static string[,] ExpenseLines = {
			{YNM.K(483494), YNM.K(483503), YNM.K(595)},
			{YNM.K(483514), YNM.K(483523), YNM.K(595)},
			{YNM.K(482975), YNM.K(465913), YNM.K(595)},
			{YNM.K(374), YNM.K(482368), YNM.K(595)},
			{YNM.K(395), YNM.K(465935), YNM.K(595)},
			{YNM.K(483011), YNM.K(482412), YNM.K(595)},
			{YNM.K(464), YNM.K(465924), YNM.K(595)},
			{YNM.K(473), YNM.K(482445), YNM.K(595)},
			{YNM.K(483534), YNM.K(483543), YNM.K(595)},
			{YNM.K(483554), YNM.K(483563), YNM.K(595)},
			{YNM.K(483574), YNM.K(5746), YNM.K(595)},
			{YNM.K(483583), YNM.K(483592), YNM.K(595)},
			{YNM.K(483603), YNM.K(483612), YNM.K(595)},
			{YNM.K(483623), YNM.K(483632), YNM.K(595)},
			{YNM.K(482), YNM.K(466013), YNM.K(595)},
			{YNM.K(491), YNM.K(483038), YNM.K(595)}
		};

		/// <summary>
		/// Writes the taxable income calcualtions to the tax year data row
		/// </summary>
		public override string KVZ()
		{
			if (expenseRow == null)
			{
				return YNM.K(7238);
			}

			// enforce that meal and incidental expenses cannot be more than total expenses
			if (expenseRow.NA > expenseRow.VA) {
				expenseRow.NA = expenseRow.VA;
			}

			// calculate claimed expenses for employment and self employment
			expenseRow.DA = expenseRow.CK + expenseRow.VA - expenseRow.FA;
			if (expenseRow.DA < 0) {
				expenseRow.DA = 0;
			}

			// calculate self employment expenses that are amount remaining after 'claimable' employee expenses are taken out
			expenseRow.KM = expenseRow.FA - expenseRow.VA + expenseRow.NA;
			if (expenseRow.KM < 0) {
				expenseRow.KM = 0;
			}

			// calculate incidental expenses option
			expenseRow.XM = FLZ(expenseRow.NA - expenseRow.KM, 0.5);
			if (expenseRow.XM < 0) {
				expenseRow.XM = 0;
			}

			// test for flow-through of commisions from prior year
			bool fPriorYearCommissions = WLZ(expenseRow, YNM.K(483480));

			// keep track of self employment expenses claimed
			expenseRow.OA = FLZ(expenseRow.VA - expenseRow.NA - expenseRow.FA, 0.5);
			if (expenseRow.OA < 0) {
				expenseRow.OA = 0;
			}

			// estimate total allowable expenses
			expenseRow.EA = expenseRow.DA + expenseRow.XM - expenseRow.OA;
			// Both FLZ and ULZ are defined outside this file, so their exact results are not
			// restated here. The estimate in EA is capped at 20 percent; the three blocks after
			// this one repeat the same pattern with 30, 30 and 40 percent. For example, an EA of
			// 1000 gives a limit of 200.
			double dTaxableIncomeLimit = expenseRow.EA * 0.20;

			// if manual over-ride, don't apply 20% claim limit
			if (!fPriorYearCommissions)
			{
				bool fStatus = P.MU;
				P.MU = true;
				expenseRow.JM = dTaxableIncomeLimit;
				P.MU = fStatus;
			}
			// With flow-through, the amount entered in JM is kept unless it exceeds the limit. It
			// is then cut back only when P.WM is false.
			if (expenseRow.JM > dTaxableIncomeLimit)
			{
				if (!P.WM)
				{
					expenseRow.JM = dTaxableIncomeLimit;
				}
			}

			// employment expenses claimed cannot exceed employment income
			expenseRow.TM = ULZ(expenseRow.DA, expenseRow.JM);

			// calculate claimed expenses for employment and self employment
			expenseRow.TA = expenseRow.HK + expenseRow.ZA - expenseRow.XA;
			if (expenseRow.TA < 0) {
				expenseRow.TA = 0;
			}

			// calculate self employment expenses that are amount remaining after 'claimable' employee expenses are taken out
			expenseRow.AM = expenseRow.XA - expenseRow.ZA + expenseRow.JA;
			if (expenseRow.AM < 0) {
				expenseRow.AM = 0;
			}

			// calculate incidental expenses option
			expenseRow.GM = FLZ(expenseRow.JA - expenseRow.AM, 0.5);
			if (expenseRow.GM < 0) {
				expenseRow.GM = 0;
			}

			// keep track of self employment expenses claimed
			expenseRow.PA = FLZ(expenseRow.ZA - expenseRow.JA - expenseRow.XA, 0.5);
			if (expenseRow.PA < 0) {
				expenseRow.PA = 0;
			}

			// estimate total allowable expenses
			expenseRow.RA = expenseRow.TA + expenseRow.GM - expenseRow.PA;
			dTaxableIncomeLimit = expenseRow.RA * 0.30;

			// if manual over-ride, don't apply 30% claim limit
			if (!fPriorYearCommissions)
			{
				bool fStatus = P.MU;
				P.MU = true;
				expenseRow.BM = dTaxableIncomeLimit;
				P.MU = fStatus;
			}
			if (expenseRow.BM > dTaxableIncomeLimit)
			{
				if (!P.WM)
				{
					expenseRow.BM = dTaxableIncomeLimit;
				}
			}

			// employment expenses claimed cannot exceed employment income
			expenseRow.IM = ULZ(expenseRow.TA, expenseRow.BM);

			// calculate claimed expenses for employment and self employment
			expenseRow.IA = expenseRow.EK + expenseRow.KA - expenseRow.GA;
			if (expenseRow.IA < 0) {
				expenseRow.IA = 0;
			}

			// calculate self employment expenses that are amount remaining after 'claimable' employee expenses are taken out
			expenseRow.UM = expenseRow.GA - expenseRow.KA + expenseRow.BA;
			if (expenseRow.UM < 0) {
				expenseRow.UM = 0;
			}

			// calculate incidental expenses option
			expenseRow.QM = FLZ(expenseRow.BA - expenseRow.UM, 7.0 / 3.0);
			if (expenseRow.QM < 0) {
				expenseRow.QM = 0;
			}

			// keep track of self employment expenses claimed
			expenseRow.CA = FLZ(expenseRow.KA - expenseRow.BA - expenseRow.GA, 0.5);
			if (expenseRow.CA < 0) {
				expenseRow.CA = 0;
			}

			// estimate total allowable expenses
			expenseRow.VM = expenseRow.IA + expenseRow.QM - expenseRow.CA;
			dTaxableIncomeLimit = expenseRow.VM * 0.30;

			// if manual over-ride, don't apply 30% claim limit
			if (!fPriorYearCommissions)
			{
				bool fStatus = P.MU;
				P.MU = true;
				expenseRow.WM = dTaxableIncomeLimit;
				P.MU = fStatus;
			}
			if (expenseRow.WM > dTaxableIncomeLimit)
			{
				if (!P.WM)
				{
					expenseRow.WM = dTaxableIncomeLimit;
				}
			}

			// employment expenses claimed cannot exceed employment income
			expenseRow.YM = ULZ(expenseRow.IA, expenseRow.WM);

			// calculate claimed expenses for employment and self employment
			expenseRow.YA = expenseRow.RK + expenseRow.AA - expenseRow.QA;
			if (expenseRow.YA < 0) {
				expenseRow.YA = 0;
			}

			// calculate self employment expenses that are amount remaining after 'claimable' employee expenses are taken out
			expenseRow.FM = expenseRow.QA - expenseRow.AA + expenseRow.WA;
			if (expenseRow.FM < 0) {
				expenseRow.FM = 0;
			}

			// calculate incidental expenses option
			expenseRow.LM = FLZ(expenseRow.WA - expenseRow.FM, 1.5);
			if (expenseRow.LM < 0) {
				expenseRow.LM = 0;
			}

			// keep track of self employment expenses claimed
			expenseRow.HA = FLZ(expenseRow.AA - expenseRow.WA - expenseRow.QA, 0.5);
			if (expenseRow.HA < 0) {
				expenseRow.HA = 0;
			}

			// estimate total allowable expenses
			expenseRow.ZM = expenseRow.YA + expenseRow.LM - expenseRow.HA;
			dTaxableIncomeLimit = expenseRow.ZM * 0.40;

			// if manual over-ride, don't apply 40% claim limit
			if (!fPriorYearCommissions)
			{
				bool fStatus = P.MU;
				P.MU = true;
				expenseRow.DM = dTaxableIncomeLimit;
				P.MU = fStatus;
			}
			if (expenseRow.DM > dTaxableIncomeLimit && !P.WM)
			{
				expenseRow.DM = dTaxableIncomeLimit;
			}

			// employment expenses claimed cannot exceed employment income
			expenseRow.OM = ULZ(expenseRow.YA, expenseRow.DM);

			// Codes of eight characters are shortened to their first four characters, so the long
			// and short forms take the same branch. A GD() row counts as an empty code and never
			// takes the first branch.
			string sCode = expenseRow.GD() ? "" : expenseRow.PM;
			if (sCode.Length == 8) {
				sCode = sCode.Substring(0, 4);
			}

			// When the override applies, LU, BU and WU keep whatever was already stored, and only
			// the 30 percent caps and the results below are recomputed.
			bool fOverride = !expenseRow.II() && WLZ(expenseRow.SU);
			// The alternate amount AU is used whenever it is non-empty, even if the code branch
			// does not match. For the matching code, LU is half of AU.
			bool fUseAlternate = !ZQZ(expenseRow.AU);

			if (!fOverride)
			{
				expenseRow.LU = 0;
				if (sCode.Equals(YNM.K(119)))
				{
					if (!ZQZ(expenseRow.AU))
					{
						fUseAlternate = true;
						expenseRow.LU = expenseRow.AU * 0.5;
					}
				}
				else if (ZQZ(expenseRow.FU))
				{
					expenseRow.LU = expenseRow.VU;
				}
				else if (EGZ(expenseRow.VU))
				{
					if (EGZ(expenseRow.FU))
					{
						expenseRow.LU = expenseRow.VU * 0.5;
					}
				}
			}
			// DU is capped at 30 percent of LU. For example, an LU of 2000 allows a DU of at most
			// 600.
			dTaxableIncomeLimit = expenseRow.LU * 0.30;
			if (expenseRow.DU > dTaxableIncomeLimit) {
				expenseRow.DU = dTaxableIncomeLimit;
			}
			// When FU passes EGZ, OU is zero no matter which amounts were chosen above.
			if (EGZ(expenseRow.FU)) {
				expenseRow.OU = 0;
			} else if (fUseAlternate) {
				expenseRow.OU = ULZ(expenseRow.AU, expenseRow.DU);
			} else {
				expenseRow.OU = ULZ(expenseRow.VU, expenseRow.DU);
			}

			sCode = expenseRow.ND() ? "" : expenseRow.CM;
			if (sCode.Length == 8) {
				sCode = sCode.Substring(0, 4);
			}

			// This block repeats the previous one for the second set of fields, CM, MU, XU, ZU, TU
			// and PU.
			fUseAlternate = !ZQZ(expenseRow.MU);

			if (!fOverride)
			{
				expenseRow.BU = 0;
				if (sCode.Equals(YNM.K(119)))
				{
					if (!ZQZ(expenseRow.MU))
					{
						fUseAlternate = true;
						expenseRow.BU = expenseRow.MU * 0.5;
					}
				}
				else if (ZQZ(expenseRow.XU))
				{
					expenseRow.BU = expenseRow.ZU;
				}
				else if (EGZ(expenseRow.ZU))
				{
					if (EGZ(expenseRow.XU))
					{
						expenseRow.BU = expenseRow.ZU * 0.5;
					}
				}
			}
			dTaxableIncomeLimit = expenseRow.BU * 0.30;
			if (expenseRow.TU > dTaxableIncomeLimit) {
				expenseRow.TU = dTaxableIncomeLimit;
			}
			if (EGZ(expenseRow.XU)) {
				expenseRow.PU = 0;
			} else if (fUseAlternate) {
				expenseRow.PU = ULZ(expenseRow.MU, expenseRow.TU);
			} else {
				expenseRow.PU = ULZ(expenseRow.ZU, expenseRow.TU);
			}

			// Here fUseAlternate is reset before the third code is read, which is the reverse of
			// the order used in the first two blocks. The result is the same.
			fUseAlternate = !ZQZ(expenseRow.UU);

			sCode = expenseRow.BD() ? "" : expenseRow.SM;
			if (sCode.Length == 8) {
				sCode = sCode.Substring(0, 4);
			}

			if (!fOverride)
			{
				expenseRow.WU = 0;
				if (sCode.Equals(YNM.K(119)))
				{
					if (!ZQZ(expenseRow.UU))
					{
						fUseAlternate = true;
						expenseRow.WU = expenseRow.UU * 0.5;
					}
				}
				else if (ZQZ(expenseRow.GU))
				{
					expenseRow.WU = expenseRow.KU;
				}
				else if (EGZ(expenseRow.KU))
				{
					if (EGZ(expenseRow.GU))
					{
						expenseRow.WU = expenseRow.KU * 0.5;
					}
				}
			}
			dTaxableIncomeLimit = expenseRow.WU * 0.30;
			if (expenseRow.IU > dTaxableIncomeLimit) {
				expenseRow.IU = dTaxableIncomeLimit;
			}
			if (EGZ(expenseRow.GU)) {
				expenseRow.CU = 0;
			} else if (fUseAlternate) {
				expenseRow.CU = ULZ(expenseRow.UU, expenseRow.IU);
			} else {
				expenseRow.CU = ULZ(expenseRow.KU, expenseRow.IU);
			}

			expenseRow.YU = expenseRow.DU + expenseRow.TU + expenseRow.IU;
			expenseRow.JZ = expenseRow.BM + expenseRow.WM + expenseRow.DM + expenseRow.YU;
			expenseRow.IZ = expenseRow.XZ + expenseRow.GZ + expenseRow.QZ + expenseRow.LZ + expenseRow.JZ + expenseRow.BZ + expenseRow.WZ + expenseRow.DZ;

			// OZ is the ratio UZ/FZ, capped at 1. It is zero when FZ fails EGZ, which also keeps
			// the division from running on that path.
			if (EGZ(expenseRow.FZ))
			{
				double dRatio = expenseRow.UZ / expenseRow.FZ;
				if (dRatio > 1) {
					dRatio = 1;
				}
				expenseRow.OZ = dRatio;
				expenseRow.YZ = dRatio * expenseRow.IZ;
			}
			else
			{
				expenseRow.OZ = 0;
				expenseRow.YZ = 0;
			}

			expenseRow.PZ = ULZ(expenseRow.YZ, expenseRow.XF);

			expenseRow.ZF = expenseRow.HU + expenseRow.EU + expenseRow.RU + expenseRow.VF;
			expenseRow.AF = FLZ(expenseRow.KF, 0.5);
			// MF is the smaller of ZF and half of KF. UF is computed by ULZ from ZF and that
			// capped MF.
			expenseRow.MF = expenseRow.ZF;
			if (expenseRow.MF > expenseRow.AF) {
				expenseRow.MF = expenseRow.AF;
			}
			expenseRow.UF = ULZ(expenseRow.ZF, expenseRow.MF);

			// FF follows MF unless the row is TY() or GF is set. In that case the entered FF is
			// kept, but it may not exceed MF. Both paths are then held to an upper limit of 4000.
			if (expenseRow.TY() || !WLZ(expenseRow.GF)) {
				expenseRow.FF = expenseRow.MF;
			} else if (expenseRow.FF > expenseRow.MF) {
				expenseRow.FF = expenseRow.MF;
			}
			if (expenseRow.FF > 4000) {
				expenseRow.FF = 4000;
			}

			expenseRow.HZ = expenseRow.CZ + expenseRow.SZ;
			expenseRow.VK = expenseRow.EZ + expenseRow.RZ;
			expenseRow.UK = expenseRow.HZ + expenseRow.VK + expenseRow.ZK + expenseRow.KK + expenseRow.AK;

			// An area of zero leaves the ratio at 0, so no space costs are claimed. Hours of zero
			// or less, or any value up to 0.0001, leave the hours ratio at 1. Otherwise hours are
			// divided by the 168 hours in a week, so 42 hours gives 0.25.
			double dAreaRatio = 0;
			if (expenseRow.YK > 0) {
				dAreaRatio = expenseRow.IK / expenseRow.YK;
			}
			double dHoursRatio = 1;
			if (expenseRow.PK > 0.0001) {
				dHoursRatio = expenseRow.PK / 168.0;
			}

			// The area ratio applies only to the part of UK that ULZ yields from UK and RZ+SZ. RZ
			// and SZ are then added back unscaled, and the hours ratio applies to the whole sum.
			expenseRow.XK = FLZ(ULZ(expenseRow.UK, expenseRow.RZ + expenseRow.SZ), dAreaRatio);
			expenseRow.XK += expenseRow.RZ + expenseRow.SZ;
			expenseRow.XK = FLZ(expenseRow.XK, dHoursRatio);
			expenseRow.QK = expenseRow.GK + expenseRow.XK;

			expenseRow.U = expenseRow.PZ;
			expenseRow.Q = expenseRow.L * 0.5;
			expenseRow.E = expenseRow.JM;
			expenseRow.MZ = expenseRow.A + expenseRow.M + expenseRow.U + expenseRow.Q + expenseRow.N + expenseRow.B + expenseRow.W + expenseRow.D + expenseRow.O + expenseRow.C + expenseRow.FF + expenseRow.S + expenseRow.E + expenseRow.R;
			expenseRow.WK = expenseRow.MZ + expenseRow.BK;
			expenseRow.NK = ULZ(expenseRow.JK, expenseRow.WK);
			// DK is QK limited to NK. TK takes the amount that ULZ yields from QK and NK.
			expenseRow.DK = expenseRow.QK;
			if (expenseRow.DK > expenseRow.NK) {
				expenseRow.DK = expenseRow.NK;
			}
			expenseRow.VZ = expenseRow.DK;
			expenseRow.TK = ULZ(expenseRow.QK, expenseRow.NK);
			expenseRow.KZ = expenseRow.MZ + expenseRow.VZ;

			return YNM.K(7274);
		}

		/// <summary>
		/// Checks whether the input data validation passes for employment expenses
		/// </summary>
		public override bool FVZ
		{
			get
			{
				if (RGZ(expenseRow.KZ)) {
					return true;
				} else {
					return false;
				}
			}
		}

		protected override YZM GVZ
		{
			get
			{
				YZM message = new YZM();

				return message;
			}
		}

		/// <summary>
		/// Creates the T183 form output
		/// </summary>
		public override string JR()
		{
			string sResult = YNM.K(483489);
			sResult += YNM.K(259);
			sResult += YNM.K(264);
			sResult += YNM.K(267);

			sResult += AZ.Z;

			sResult += FNZ(YNM.K(280), 30);
			sResult += FNZ(YNM.K(280), 30);

			sResult += YNM.K(283);
			sResult += YNM.K(296);
			sResult += YNM.K(296);
			sResult += YNM.K(313);
			sResult += YNM.K(332);
			sResult += YNM.K(341);

			sResult += YNM.K(264);
			sResult += FNZ(YNM.K(280), 15);
			sResult += YNM.K(358);

			sResult += FNZ(YNM.K(280), 96);
			sResult += FNZ(YNM.K(280), 96);
			sResult += YNM.K(367);

			//
			// Source deductions
			//
			for (int i = 0; i < 3; i++)
			{
				sResult += FNZ(YNM.K(280), 30);
				sResult += FNZ(YNM.K(280), 30);
				sResult += YNM.K(296);
				sResult += YNM.K(267);

			}

			//
			// Employment expenses
			//
			bool fFirstRow = true;

			for (int j = 0; j < ExpenseLines.GetLength(0); j++)
			{
				// Each row of ExpenseLines holds, in order, the output line label, the row column
				// that holds the amount, and a third key that is not read in this file.
				double expense = DLZ(expenseRow[ExpenseLines[j, 1]]);

				if (!EGZ(expense))
				{
					continue;
				}

				// result is truncated to zero decimal places when sized as integer.
				// Check for zero expense before converting to integer.
				expense = Math.Round(expense, 2);
				if ((int)expense == 0)
				{
					continue;
				}

				// The separator goes before every line except the first one written. Skipped lines
				// therefore do not leave empty separators.
				if (!fFirstRow)
				{
					sResult += YNM.K(383);
				}
				else
				{
					fFirstRow = false;
				}
				
				string sExpense = System.Convert.ToString((int)Math.Abs(expense));
				// The sign is written as a separate prefix because the digits come from the
				// absolute value. Any fraction is truncated.
				sResult += ExpenseLines[j, 0] + (expense < 0 ? YNM.K(10974) : "") + sExpense;
			}

			sResult += YNM.K(404);

			return sResult;
		}

		/// <summary>
		/// Creates the XML for a CRA-XML return
		/// </summary>
		public override void CVZ(SelectedFinancialDataType CRAXMLData, int rowIndex)
		{
			EmploymentExpenseDataType EmploymentExpenses = new EmploymentExpenseDataType();

			// Get the number of non-zero expense lines, to allocate array size.
			int lineCount = 0;
			double expense = 0;
			for (int j = 0; j < ExpenseLines.GetLength(0); j++)
			{
				expense = DLZ(expenseRow[ExpenseLines[j, 1]]);
				// result is truncated to zero decimal places when sized as integer
				// Check for zero expense before converting to integer.
				if ((int)expense != 0)
				{
					lineCount++;
				}
			}

			GenericReturnLineType[] CRAXMLLines = new GenericReturnLineType[lineCount];
			int arrayIndex = 0;

			for (int j = 0; j < ExpenseLines.GetLength(0); j++)
			{
				expense = DLZ(expenseRow[ExpenseLines[j, 1]]);

				// result is truncated to zero decimal places when sized as integer
				// Check for zero expense before converting to integer.
				if ((int)expense != 0)
				{
					expense = Math.Round(expense, 2);

					CRAXMLLines[arrayIndex++] = ENZ(ExpenseLines[j, 0], expense, YNM.K(245), expenseRow.K);
				}
			}

			// Assign the completed array of expense lines                
			EmploymentExpenses.ReturnLine = CRAXMLLines;

			// Add the employment expense entry to the main return data               
			CRAXMLData.Item = EmploymentExpenses;
			CRAXMLData.ItemElementName = ItemChoiceType.EmploymentExpenseData;
		}

		public static bool LGK(GLM engine, int rowIndex)
		{
			GTA pay = engine.DM.T777.Rows[rowIndex] as GTA;

			// While the reset runs, calculations are suspended by KU(true). The finally block
			// resumes them through AU and also writes the flow-through field, even when clearing
			// fails. Any exception returns false, and some columns may already have been cleared.
			try
			{
				// disable invoking calcs temporarily
				engine.KU(true);

				foreach (DataColumn column in pay.Table.Columns)
				{
					// skip column added by instructions.
					if (column.ColumnName.Equals(YNM.K(3630))) continue;
					if (column.ColumnName.Equals(YNM.K(3623))) continue;

					//null any probable input fields.
					engine.BU(YNM.K(245), column.ColumnName, rowIndex, "");
				}
			}
			catch (Exception)
			{
				return false;
			}
			finally
			{
				engine.AU();
				engine.XU(YNM.K(245), YNM.K(483480), rowIndex, "");
			}

			return true;
		}
	}
}
