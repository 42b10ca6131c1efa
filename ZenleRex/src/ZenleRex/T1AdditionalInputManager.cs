/*
 * Holds 24 fixed string tables of six columns each, and static methods that each open a
 * T1AdditionalInput dialog on one of them. Every Show method builds a new T1AdditionalInput from
 * the caller's TaxEngineManager and one table, then calls ShowDialog and discards its result. Two
 * methods choose between two tables: Show_S9Line1 by the engine's IsLinkedReturns flag, and
 * Show_BusInc by its row argument. Show_FishInc first copies one T1 value into another with
 * notifications switched off, and only then opens the dialog. The tables are static and shared, so
 * every call for a given entry hands over the same array object.
 */
using System.Windows.Forms;
using System.Xml.Serialization;

using ZenleRex.TaxEngine;
using ZenleRex.Properties;

namespace ZenleRex
{
	public class T1AdditionalInputManager
	{
        //T778EarnedIncome: field for the T778 additional data
        private static string[,]
        T778EarnedIncome = new string[4, 6] { { "Part A - Employment Expenses",
												  "Part A - Employment Expenses",
												  "",
												  "",
												  MagicStr.str0,
												  ""},
										        { "Decrease income by the amount deducted",
											      "Decrease income by the amount deducted",
											      MagicStr.str4654,
											      "4654",
											      MagicStr.str149,
											      "1"},
										        { "Amount A",
											      "Amount A",
											      MagicStr.str4654,
											      "4654",
											      MagicStr.str13471,
											      "1"},
										        { MagicStr.str4650,
											      "Line 232",
											      MagicStr.str4654,
											      MagicStr.str4654,
											      MagicStr.str149,
											      "1"}};

        //Line232: field for the Line232 additional data
        private static string[,] 
            Line232 = new string[12, 6] {{ "ITC relate to line 101, 104, 106 and 107",
                                          "ITC relate to line 101, 104, 106 and 107",
                                          "",
                                          "",
                                          MagicStr.str0,
                                          ""},
                                        { "Decrease income by the amount deducted",
                                          "Decrease income by the amount deducted",
                                          MagicStr.str1,
                                          "1",
                                          MagicStr.str149,
                                          "1"},
                                        { "Amount A",
                                          "Amount A",
                                          "1",
                                          "1",
                                          MagicStr.str149,
                                          "1"},
                                        { "Amount B",
                                          "Amount B",
                                          "1",
                                          "1",
                                          MagicStr.str149,
                                          "1"},
                                        { "Amount C",
                                          "Amount C",
                                          "1",
                                          "1",
                                          MagicStr.str13471,
                                          "1"},
                                        { "Amount D",
                                          "Amount D",
                                          "1",
                                          "1",
                                          MagicStr.str13471,
                                          "1"},
                                        { "Amount E",
                                          "Amount E",
                                          "1",
                                          "1",
                                          MagicStr.str13471,
                                          "1"},
                                        { "Amount F",
                                          "Amount F",
                                          "1",
                                          "1",
                                          MagicStr.str13471,
                                          "1"},
                                        { "Amount G",
                                          "Amount G",
                                          "1",
                                          "1",
                                          MagicStr.str13471,
                                          "1"},
                                        { "Amount H",
                                          "Amount H",
                                          "1",
                                          "1",
                                          MagicStr.str13471,
                                          "1"},
                                        { "ITC relate to line 101, 104, 106 and 107",
                                          "ITC relate to line 101, 104, 106 and 107",
                                          "1",
                                          "1",
                                          MagicStr.str13471,
                                          "1"},
                                        { MagicStr.str4651+ " Shown on Line 232",
                                          "Line 198",
                                          "1",
                                          "1",
                                          MagicStr.str149,
                                          "1"}};

        //Line251: field for the Line251 additional data
        private static string[,]
			Line251 = new string[5, 6] { { "CPP/QPP contributions on self employed earnings",
											  "CPP/QPP contributions on self employed earnings",
											  "",
											  "",
											  MagicStr.str0,
											  ""},
										    { "Decrease income by the amount deducted",
											  "Decrease income by the amount deducted",
											  "2206",
											  "2206",
											  MagicStr.str13471,
                                              "1"},
										    { "Employee's CPP contribution " + TaxEngineManager.TAX_YEARST,
											  "Employee's CPP contribution " + TaxEngineManager.TAX_YEARST,
											  "2206",
											  "2206",
											  MagicStr.str13471,
                                              "1"},
										    { "Employee's QPP contribution",
											  "Employee's QPP contribution",
											  "2206",
											  "2206",
											  MagicStr.str13471,
                                              "1"},
										    { "CPP/QPP contribution on self-empolyment earnings shown on Line 222",
											  "Line 252",
											  "2206",
											  "2206",
											  MagicStr.str149,
                                              "1"}};

        //Line252: field for the Line252 additional data
        private static string[,]
            Line252 = new string[5, 6] {{ "CPP contribution on employment earnings",
                                          "CPP contribution on employment earnings",
                                          "",
                                          "",
                                          MagicStr.str0,
                                          ""},
                                        { "Decrease income by the amount deducted",
                                          "Decrease income by the amount deducted",
                                          "2217",
                                          "2217",
                                          MagicStr.str13471,
                                          "1"},
                                        { MagicStr.str4592,
                                          MagicStr.str4592,
                                          "2217",
                                          "2217",
                                          MagicStr.str13471,
                                          "1"},
                                        { "Amount for line 308 on schedule 8",
                                          "Amount for line 308 on schedule 8",
                                          "2217",
                                          "2217",
                                          MagicStr.str13471,
                                          "1"},
                                        { "Employees CPP contribution in excess for line 308",
                                          "Line Excess CPP",
                                          "2217",
                                          "2217",
                                          MagicStr.str149,
                                          "1"}};

        //Line129: field for the Line129 additional data
        private static string[,]
            Line129 = new string[5, 6] {{ "GST/HST credit repayment",
                                          "GST/HST credit repayment",
                                          "1",
                                          "1",
                                          MagicStr.str0,
                                          ""},
                                        { "Decrease income by the amount deducted",
                                          "Decrease income by the amount deducted",
                                          "2365",
                                          "2365",
                                          MagicStr.str149,
                                          "1"},
                                        { "Your portion CPB",
                                          "Your portion CPB",
                                          "2365",
                                          "2365",
                                          MagicStr.str13471,
                                          "1"},
                                        { "Amount A",
                                          "Amount A",
                                          "2365",
                                          "2365",
                                          MagicStr.str13471,
                                          "1"},
                                        { "GST/HST credit repayment",
                                          "Line 129",
                                          "2365",
                                          "2365",
                                          MagicStr.str149,
                                          "1"}};

        //S9Line1: field for the S9Line1 additional data
        private static string[,]
            S9Line1 = new string[4, 6] {{ "Amount deductible as a security option deduction shown on Line 104 ",
                                          "Amount deductible as a security option deduction shown on Line 104 ",
                                          "9383",
                                          "9383",
                                          MagicStr.str0,
                                          ""},
                                        { "Decrease income by the amount deducted",
                                          "Decrease income by the amount deducted",
                                          "9383",
                                          "9383",
                                          MagicStr.str149,
                                          "1"},
                                        { "Amount A",
                                          "Amount A",
                                          "9383",
                                          "9383",
                                          MagicStr.str13471,
                                          "1"},
                                        { "Amount deductible for line 104 shown on Line 249",
                                          "Line 249",
                                          "9383",
                                          "",
                                          MagicStr.str149,
                                          "1"}};

        //S9Line1_Linked: field for the S9Line1 additional data of linked returns
        private static string[,]
            S9Line1_Linked = new string[6, 6] {{ "Amount deductible as a security option deduction shown on Line 104 ",
                                          "Amount deductible as a security option deduction shown on Line 104 ",
                                          "9383",
                                          "9383",
                                          MagicStr.str0,
                                          ""},
                                        { "Decrease income by the amount deducted",
                                          "Decrease income by the amount deducted",
                                          "9383",
                                          "9383",
                                          MagicStr.str149,
                                          "1"},
                                        { "Amount for line 104 on schedule 9",
                                          "Amount for line 104 on schedule 9",
                                          "9383",
                                          "9383",
                                          MagicStr.str149,
                                          "1"},
                                        { "Amount B",
                                          "Amount B",
                                          "9383",
                                          "9383",
                                          MagicStr.str149,
                                          "1"},
                                        { "Amount A",
                                          "Amount A",
                                          "9383",
                                          "9383",
                                          MagicStr.str13471,
                                          "1"},
                                        { "Amount deductible for line 104 shown on Line 249",
                                          "Line 249",
                                          "9383",
                                          "",
                                          MagicStr.str149,
                                          "1"}};

        //ForeignInc: field for the ForeignInc additional data
        private static string[,]
            ForeignInc = new string[6, 6] {{ "Specify",
                                             "Specify",
                                             "",
                                             "",
                                             MagicStr.str0,
                                             ""},
                                           { MagicStr.str4502,
                                             MagicStr.str4502,
                                             MagicStr.str4502,
                                             "",
                                             MagicStr.str149,
                                             "1"},
                                           { "Foreign investment income",
                                             "Foreign investment income",
                                             MagicStr.str4502,
                                             MagicStr.str4502,
                                             MagicStr.str149,
                                             "1"},
                                           { "Amount A",
                                             "Amount A",
                                             MagicStr.str4502,
                                             MagicStr.str4502,
                                             MagicStr.str13471,
                                             "1"},
                                           { "Amount B",
                                             "Amount B",
                                             MagicStr.str4502,
                                             MagicStr.str4502,
                                             MagicStr.str13471,
                                             "1"},
                                           { "",
                                             "",
                                             "",
                                             "",
                                             MagicStr.str149,
                                             "1"}};

        //LoggingInc: field for the LoggingInc additional data
        private static string[,]
            LoggingInc = new string[4, 6] {{ "Specify logging income",
                                             "Specify logging income",
                                             "",
                                             "",
                                             MagicStr.str0,
                                             ""},
                                           { "Input business number",
                                             "Input business number",
                                             MagicStr.str17015,
                                             "",
                                             MagicStr.str13471,
                                             "1"},
                                           { "Logging income",
                                             "Logging income",
                                             MagicStr.str17015,
                                             MagicStr.str17015,
                                             MagicStr.str13471,
                                             "1"},
                                           { "Logging income (Schdule 7)",
                                             "Logging income (Schdule 7)",
                                             MagicStr.str17015,
                                             MagicStr.str17015,
                                             MagicStr.str149,
                                             "1"}};

        //SpouceInc: field for the SpouceInc additional data
        private static string[,]
            SpouceInc = new string[4, 6] {{ "Specify",
                                             "Specify",
                                             "",
                                             "",
                                             MagicStr.str0,
                                             ""},
                                           { "Specify",
                                             MagicStr.str4582,
                                             MagicStr.str4582,
                                             "",
                                             MagicStr.str13471,
                                             "1"},
                                           { "Foreign investment income",
                                             "Foreign investment income",
                                             MagicStr.str4582,
                                             MagicStr.str4582,
                                             MagicStr.str13471,
                                             "1"},
                                           { "Foreign investment income",
                                             "Line 425",
                                             MagicStr.str4582,
                                             MagicStr.str4582,
                                             MagicStr.str149,
                                             "1"}};

        //Line212: field for the Line212 additional data
        private static string[,]
            Line212 = new string[4, 6] {{ "Transfer of eligible education amount (T2202 ) from Donations and Giving ",
                                             "Transfer of eligible education amount (T2202 ) from Donations and Giving ",
                                             "10381",
                                             "10381",
                                             MagicStr.str0,
                                             ""},
                                        { "Decrease income by the amount deducted",
                                          "Decrease income by the amount deducted",
                                          MagicStr.str10382,
                                          "10382",
                                          MagicStr.str149,
                                          "1"},
                                        { "Eligible education amount transfer",
                                          "Eligible education amount transfer",
                                          "10382",
                                          "10382",
                                          MagicStr.str13471,
                                          "1"},
                                        { "Eligible amount transferred on Line 212",
                                          "Line 212",
                                          "10382",
                                          "10382",
                                          MagicStr.str149,
                                          "1"}};

        //T936Line11: field for the T936 line 11 additional data
        private static string[,]
            T936Line11 = new string[4, 6] {{ "Repayments of amounts included in income previously " + TaxEngineManager.TAX_YEARST,
                                          "Repayments of amounts included in income previously " + TaxEngineManager.TAX_YEARST,
                                          "",
                                          "",
                                          MagicStr.str0,
                                          ""},
                                        { "Enter details",
                                          "Enter details",
                                          "1",
                                          "1",
                                          MagicStr.str149,
                                          "1"},
                                        { "Repayments of amounts included in income previously",
                                          "Repayments of amounts included in income previously",
                                          "1",
                                          "1",
                                          MagicStr.str13471,
                                          "1"},
                                        { "Repayments of amounts included in income previously",
                                          "Line 11",
                                          "1",
                                          "1",
                                          MagicStr.str149,
                                          "1"}};

        //T936Line12: field for the T936 line 12 additional data
        private static string[,]
            T936Line12 = new string[4, 6] {{ "Amount reported from box 34 and 35 of T3 ",
                                             "Amount reported from box 34 and 35 of T3 ",
                                             "",
                                             "",
                                             MagicStr.str0,
                                             ""},
                                           { "Enter details",
                                             "Enter details",
                                             MagicStr.str11995,
                                             MagicStr.str11995,
                                             MagicStr.str149,
                                             "1"},
                                           { "Actual amount of taxable dividend",
                                             "Actual amount of taxable dividend",
                                             MagicStr.str11995,
                                             MagicStr.str11995,
                                             MagicStr.str13471,
                                             "1"},
                                           { "Dividend Tax Credit",
                                             "Line 12",
                                             MagicStr.str11995,
                                             MagicStr.str11995,
                                             MagicStr.str149,
                                             "1"}};

        //PiorCapitalGains: field for the PiorCapitalGains additional data
        private static string[,]
            PiorCapitalGains = new string[4, 6] {{ "Prior year's lifetime capital gains exemption (LCGE) claim amount",
                                          "Prior year's lifetime capital gains exemption (LCGE) claim amount",
                                          "1",
                                          "1",
                                          MagicStr.str0,
                                          ""},
                                        { "Decrease income by the amount deducted",
                                          "Decrease income by the amount deducted",
                                          "51954",
                                          "51954",
                                          MagicStr.str149,
                                          "1"},
                                        { "Capital gains deductions claimed in the prior years",
                                          "Capital gains deductions claimed in the prior years",
                                          "51954",
                                          "51954",
                                          MagicStr.str13471,
                                          "1"},
                                        { "Prior year's lifetime capital gains exemption (LCGE) claim amount",
                                          "Line 254",
                                          "51954",
                                          "51954",
                                          MagicStr.str149,
                                          "1"}};

        //FishInc: field for the FishInc additional data
        private static string[,]
            FishInc = new string[4, 6] {{ "Specify fishing income",
                                             "Specify fishing income",
                                             "",
                                             "",
                                             MagicStr.str0,
                                             ""},
                                           { "Specify fishing business number",
                                             "Specify fishing business number",
                                             MagicStr.str100996,
                                             "",
                                             MagicStr.str149,
                                             "1"},
                                           { "Specify fishing income",
                                             "Specify fishing income",
                                             MagicStr.str100996,
                                             MagicStr.str100996,
                                             MagicStr.str13471,
                                             "1"},
                                           { "Fishing income (Schdule 7)",
                                             "Fishing income (Schdule 7)",
                                             MagicStr.str100996,
                                             MagicStr.str100996,
                                             MagicStr.str149,
                                             "1"}};

        //BusIncRow1: field for the BusInc additional data of the first row
        private static string[,]
            BusIncRow1 = new string[4, 6] {{ "Business number",
                                          "Business number",
                                          "",
                                          "",
                                          MagicStr.str0,
                                          ""},
                                        { "Decrease income by the amount deducted",
                                          "Input business name",
                                          "1",
                                          "",
                                          MagicStr.str149,
                                          "1"},
                                        { "Business income",
                                          "Business income",
                                          "1",
                                          "1",
                                          MagicStr.str13471,
                                          "1"},
                                        { "Net income",
                                          "Net income",
                                          "1",
                                          "1",
                                          MagicStr.str149,
                                          "1"}};

        //BusInc: field for the BusInc additional data
        private static string[,]
            BusInc = new string[3, 6] {{ "Business number",
                                          "Business number",
                                          "",
                                          "",
                                          MagicStr.str0,
                                          ""},
                                        { "Business income",
                                          "Business income",
                                          "1",
                                          "1",
                                          MagicStr.str13471,
                                          "1"},
                                        { "Net income",
                                          "Net income",
                                          "",
                                          "",
                                          MagicStr.str149,
                                          "1"}};

        //FS10Line1: field for the FS10Line1 additional data
        private static string[,]
            FS10Line1 = new string[4, 6] {{ "Specify",
                                             "Specify",
                                             "",
                                             "",
                                             MagicStr.str0,
                                             ""},
                                           { "Specify components of income from employment or self employment",
                                             "Specify components of income from employment or self employment",
                                             MagicStr.str11988,
                                             "",
                                             MagicStr.str149,
                                             "1"},
                                           { "Amount reported in box 14 on T4",
                                             "Amount reported in box 14 on T4",
                                             MagicStr.str11988,
                                             MagicStr.str11988,
                                             MagicStr.str13471,
                                             "1"},
                                           { "Amount reported in box 14 on T4",
                                             "Line 101",
                                             MagicStr.str11988,
                                             MagicStr.str11988,
                                             MagicStr.str149,
                                             "1"}};

        //FS10Line3: field for the FS10Line3 additional data
        private static string[,]
            FS10Line3 = new string[4, 6] {{ "Specify",
                                             "Specify",
                                             "",
                                             "",
                                             MagicStr.str0,
                                             ""},
                                           { "Specify components of Old Age Security pension",
                                             "Specify components of Old Age Security pension",
                                             "89129",
                                             "",
                                             MagicStr.str149,
                                             "1"},
                                           { "Old Age Security pension",
                                             "Old Age Security pension",
                                             "89129",
                                             "89129",
                                             MagicStr.str13471,
                                             "1"},
                                           { "Suplement",
                                             "Suplement",
                                             "89129",
                                             "89129",
                                             MagicStr.str149,
                                             "1"}};

        //FS10Line9: field for the FS10Line9 additional data
        private static string[,]
            FS10Line9 = new string[4, 6] {{ "Specify",
                                             "Amount reported from box 34 and 35 of T3 ",
                                             "",
                                             "",
                                             MagicStr.str0,
                                             ""},
                                           { "Decrease income by the amount deducted",
                                             "Decrease income by the amount deducted",
                                             MagicStr.str11995,
                                             MagicStr.str11995,
                                             MagicStr.str149,
                                             "1"},
                                           { "Actual amount of taxable dividend",
                                             "Actual amount of taxable dividend",
                                             MagicStr.str11995,
                                             MagicStr.str11995,
                                             MagicStr.str13471,
                                             "1"},
                                           { "Dividend Tax Credit",
                                             "Line 12",
                                             MagicStr.str11995,
                                             MagicStr.str11995,
                                             MagicStr.str149,
                                             "1"}};

        //FS10Line379: field for the FS10Line379 additional data
        private static string[,]
            FS10Line379 = new string[4, 6] {{ "Specify",
                                             "Specify",
                                             "",
                                             "",
                                             MagicStr.str0,
                                             ""},
                                           { "Specify components of income from lines 379 to 399.",
                                             "Specify components of income from lines 379 to 399.",
                                             "1",
                                             "",
                                             MagicStr.str13471,
                                             "1"},
                                           { "CPP - OAS disability amount",
                                             "CPP - OAS disability amount",
                                             "1",
                                             "1",
                                             MagicStr.str13471,
                                             "1"},
                                           { "CPP - OAS disability amount",
                                             "Line 379",
                                             "1",
                                             "1",
                                             MagicStr.str149,
                                             "1"}};

        //Line249: field for the Line249 additional data
        private static string[,]
            Line249 = new string[5, 6] {{ "Enter details",
                                             "Enter details",
                                             "",
                                             "",
                                             MagicStr.str0,
                                             ""},
                                           { "Specify components of security options deduction",
                                             "Specify components of security options deduction",
                                             "1",
                                             "",
                                             MagicStr.str149,
                                             "1"},
                                           { "Other security options deductions",
                                             "Other security options deductions",
                                             "1",
                                             "1",
                                             MagicStr.str149,
                                             "1"},
                                           { "Amount deductible",
                                             "Amount deductible",
                                             "1",
                                             "1",
                                             MagicStr.str13471,
                                             "1"},
                                           { "Other security options deductions",
                                             "Line 249",
                                             "1",
                                             "1",
                                             MagicStr.str149,
                                             "1"}};

        //Netfile5347: field for the Netfile 5347 additional data
        private static string[,]
            Netfile5347 = new string[4, 6] { { "Additional Information",
                                               "Additional Information",
                                               "",
                                               "",
                                               MagicStr.str0,
                                               ""},
                                             {"Residential party 1", "Residential party 1", "1", "", MagicStr.str149, "1"},
                                             {"Residential party 1's arm's length situation", "Residential party 1's arm's length situation", "1", "1", MagicStr.str13471, "1"}, 
                                             {"Residential party 2", "Residential party 2", "1", "", MagicStr.str149, "1"} };

        //Line364: field for the Line364 additional data
        private static string[,]
            Line364 = new string[4, 6] {{ "Transfer Details",
                                          "Transfer Details",
                                          "",
                                          "",
                                          MagicStr.str0,
                                          ""},
                                          { "Specify components adjusting cost base of depreciable property",
                                            "Specify components adjusting cost base of depreciable property",
                                            "",
                                            "",
                                            MagicStr.str149,
                                            "1"},
                                          { "Capital cost adjustments transfered from another eligible taxpayer",
                                            "Capital cost adjustments transfered from another eligible taxpayer",
                                            MagicStr.str11582,
                                            MagicStr.str11580,
                                            MagicStr.str13471,
                                            "1"},
                                          { "Adjustments amount included on line 364 ",
                                            "Line 364",
                                            MagicStr.str11582,
                                            MagicStr.str11580,
                                            MagicStr.str149,
                                            "1"}};
        #region Show T778EarnedIncome
        public static void Show_T778EarnedIncome(TaxEngineManager taxEngine)
		{
			// The table is passed by reference, as C# always passes arrays, so every call gives
			// the same T778EarnedIncome object to a fresh dialog. A change made through that
			// reference would still be present the next time this entry is opened.
			T1AdditionalInput additionalForm = new T1AdditionalInput(taxEngine, T778EarnedIncome);
			// Control returns to the caller only after ShowDialog returns. Its return value is not
			// read, so the caller cannot tell how the dialog was closed.
			additionalForm.ShowDialog();
		}
        #endregion
        #region Show Line232
        public static void Show_Line232(TaxEngineManager taxEngine)
		{
            T1AdditionalInput additionalForm = new T1AdditionalInput(taxEngine, Line232);
			// Each call creates a new dialog object; nothing from an earlier call is reused apart
			// from the static table.
			additionalForm.ShowDialog();
		}
        #endregion
        #region Show Line251
        public static void Show_Line251(TaxEngineManager taxEngine)
		{
			// Rows 1 to 3 here use MagicStr.str13471 in column 4, and only the last row uses
			// MagicStr.str149. Line232 splits its rows between the two values differently, so that
			// column cannot be assumed to be the same across tables.
			T1AdditionalInput additionalForm = new T1AdditionalInput(taxEngine, Line251);
			// The call is modal: the calling code waits here until the dialog closes, and the
			// result is ignored.
			additionalForm.ShowDialog();
		}
        #endregion
        #region Show Line252
        /// <summary>
        /// Opens the five-row Line252 table, whose rows 1 to 4 repeat "2217" in columns 2 and 3.
        /// Row 2 uses MagicStr.str4592 as both of its labels, and the last row's short label is
        /// "Line Excess CPP" rather than a line number.
        /// </summary>
        public static void Show_Line252(TaxEngineManager taxEngine)
		{
			// Line252 passes through unchanged; the only thing this method varies from its
			// siblings is which static array it names.
			T1AdditionalInput additionalForm = new T1AdditionalInput(taxEngine, Line252);
			// ShowDialog's return value is discarded here as in every other Show method.
			additionalForm.ShowDialog();
		}
        #endregion
        #region Show Line129
        public static void Show_Line129(TaxEngineManager taxEngine)
		{
			// Row 1 of Line129 uses MagicStr.str149 in column 4, rows 2 and 3 use
			// MagicStr.str13471, and row 4 goes back to MagicStr.str149.
			T1AdditionalInput additionalForm = new T1AdditionalInput(taxEngine, Line129);
			// Blocks until the dialog closes, then returns without reading its result.
			additionalForm.ShowDialog();
		}
        #endregion
        #region Show S9Line1
        public static void Show_S9Line1(TaxEngineManager taxEngine)
		{
            // IsLinkedReturns is read once, when the method is entered. For example, true opens
            // the 6-row S9Line1_Linked table and false opens the 4-row S9Line1 table. A change to
            // the flag while the dialog is open does not switch tables.
            if (taxEngine.IsLinkedReturns)
            {
                // Each branch declares its own additionalForm, so the variable exists only inside
                // that branch.
                T1AdditionalInput additionalForm = new T1AdditionalInput(taxEngine, S9Line1_Linked);
                // The linked dialog is shown modally, and its result is ignored like the unlinked
                // one.
                additionalForm.ShowDialog();
            }
            else
            {

                // Only the unlinked S9Line1 table reaches this constructor; its "Amount A" row is
                // row 2, whereas in the linked table it is row 4.
                T1AdditionalInput additionalForm = new T1AdditionalInput(taxEngine, S9Line1);
                // Both branches end the same way, so the method returns only after whichever
                // dialog was opened has closed.
                additionalForm.ShowDialog();
            }
		}
        #endregion
        #region Show ForeignInc
        /// <summary>
        /// Opens the six-row ForeignInc table. Row 1 puts MagicStr.str4502 in columns 0, 1 and 2
        /// with column 3 left empty. The last row has empty strings in all four text columns and
        /// only MagicStr.str149 and "1" after them.
        /// </summary>
        public static void Show_ForeignInc(TaxEngineManager taxEngine)
		{
			// Rows 2 to 4 of ForeignInc use MagicStr.str4502 in both column 2 and column 3, unlike
			// row 1, which leaves column 3 empty.
			T1AdditionalInput additionalForm = new T1AdditionalInput(taxEngine, ForeignInc);
			// The dialog is modal, and whatever ShowDialog returns is dropped.
			additionalForm.ShowDialog();
		}
        #endregion
        #region Show LoggingInc
        /// <summary>
        /// Opens the four-row LoggingInc table. Row 1, "Input business number", has
        /// MagicStr.str17015 in column 2 but an empty column 3. Rows 2 and 3 use MagicStr.str17015
        /// in both columns.
        /// </summary>
        public static void Show_LoggingInc(TaxEngineManager taxEngine)
		{
            // Rows 1 and 2 of LoggingInc use MagicStr.str13471 in column 4, and only the last row
            // uses MagicStr.str149. FishInc has a similar shape but uses MagicStr.str149 on row 1.
            T1AdditionalInput additionalForm = new T1AdditionalInput(taxEngine, LoggingInc);
			// Returns only after the dialog closes; its result is not inspected.
			additionalForm.ShowDialog();
		}
        #endregion
        #region Show SpouceInc
        public static void Show_SpouceInc(TaxEngineManager taxEngine)
		{
			// Rows 1 to 3 use MagicStr.str4582 in column 2, but row 1 leaves column 3 empty, while
			// rows 2 and 3 repeat the value there.
			T1AdditionalInput additionalForm = new T1AdditionalInput(taxEngine, SpouceInc);
			// Modal display with the return value discarded, matching every other Show method.
			additionalForm.ShowDialog();
		}
        #endregion
        #region Show Line212
        public static void Show_Line212(TaxEngineManager taxEngine)
		{
			// Line212 is handed to the dialog as the same static array on every call.
			T1AdditionalInput additionalForm = new T1AdditionalInput(taxEngine, Line212);
			// Execution stays here until the dialog is dismissed.
			additionalForm.ShowDialog();
		}
        #endregion
        #region Show T936Line11
        public static void Show_T936Line11(TaxEngineManager taxEngine)
		{
            // Only row 2 of T936Line11 uses MagicStr.str13471 in column 4; rows 1 and 3 use
            // MagicStr.str149.
            T1AdditionalInput additionalForm = new T1AdditionalInput(taxEngine, T936Line11);
			// Shown modally; the result is discarded before the method returns.
			additionalForm.ShowDialog();		
		}
        #endregion
        #region Show T936Line12
        /// <summary>
        /// Opens the four-row T936Line12 table, which uses MagicStr.str11995 in columns 2 and 3 of
        /// rows 1 to 3. Its rows 1 to 3 match FS10Line9's column for column, except for row 1's
        /// labels: "Enter details" here, "Decrease income by the amount deducted" there. Row 0 also
        /// differs.
        /// </summary>
        public static void Show_T936Line12(TaxEngineManager taxEngine)
		{
            // Because T936Line12 and FS10Line9 are separate arrays, editing one does not change
            // the other even where their rows match.
            T1AdditionalInput additionalForm = new T1AdditionalInput(taxEngine, T936Line12);
			// Blocks until the dialog closes, with no use made of its return value.
			additionalForm.ShowDialog();
		}
        #endregion
        #region Show PiorCapitalGains
        public static void Show_PiorCapitalGains(TaxEngineManager taxEngine)
		{
            // Row 1 of this table uses MagicStr.str149 in column 4 and row 2 uses
            // MagicStr.str13471, the same split as T936Line11.
            T1AdditionalInput additionalForm = new T1AdditionalInput(taxEngine, PiorCapitalGains);
			// Modal call; whatever the dialog returns is ignored.
			additionalForm.ShowDialog();
		}
        #endregion
        #region Show FishInc
        /// <summary>
        /// The only Show method that writes engine data before opening its dialog. It copies the T1
        /// value read under "11683" into T1 "100998" with the argument 18, then shows the four-row
        /// FishInc table, whose rows 1 to 3 use MagicStr.str100996.
        /// </summary>
        public static void Show_FishInc(TaxEngineManager taxEngine)
		{
			// Notifications are switched off only around the single write below. There is no
			// try/finally around it, so if GetData or SetData throws, DisableNotification stays
			// true and the dialog is never opened.
			taxEngine.DisableNotification = true;
			// GetData runs first and its result is handed straight to SetData. The cast passes it
			// as object whatever type GetData declares.
			taxEngine.SetData("T1", "100998", 18, (object)taxEngine.GetData("T1", "11683"));
			// Notifications are turned back on before the dialog is built, so changes made while
			// the dialog is open are not covered by the suppression.
			taxEngine.DisableNotification = false;

			// The copied value is already in the engine when this dialog is constructed. FishInc's
			// row 1, the business number row, leaves column 3 empty.
			T1AdditionalInput additionalForm = new T1AdditionalInput(taxEngine, FishInc);
			// Returns after the dialog closes, with its result discarded.
			additionalForm.ShowDialog();
		}
        #endregion
        #region Show BusInc
        /// <summary>
        /// Chooses a table from the row argument. Only row == 1 selects BusIncRow1, which has 4
        /// rows and an extra row whose column 1 reads "Input business name". Any other value, for
        /// example 0, 2 or a negative number, selects the 3-row BusInc table.
        /// </summary>
        public static void Show_BusInc(TaxEngineManager taxEngine, int row)
		{
			// Declared without a value because the if/else below assigns it on both paths before
			// it is used.
			T1AdditionalInput additionalForm;
			// Exact comparison against 1; no range check is made, so any value other than 1 falls
			// through to BusInc.
			if (row == 1)
				additionalForm = new T1AdditionalInput(taxEngine, BusIncRow1);
			else
				additionalForm = new T1AdditionalInput(taxEngine, BusInc);

			// A single ShowDialog call serves both tables. It blocks until the dialog closes, and
			// its result is not read.
			additionalForm.ShowDialog();
						
		}
        #endregion
        #region Show FS10Line1
        public static void Show_FS10Line1(TaxEngineManager taxEngine)
		{
			// Rows 2 and 3 of FS10Line1 share the column 0 text "Amount reported in box 14 on T4";
			// they differ in column 1 and in column 4.
			T1AdditionalInput additionalForm = new T1AdditionalInput(taxEngine, FS10Line1);
			// Modal display; the caller resumes only once the dialog is closed.
			additionalForm.ShowDialog();
		}
        #endregion
        #region Show FS10Line3
        /// <summary>
        /// Opens the four-row FS10Line3 table, which uses "89129" in columns 2 and 3, except row 1,
        /// which leaves column 3 empty. Its last row reads "Suplement" in both label columns and
        /// has no short line label.
        /// </summary>
        public static void Show_FS10Line3(TaxEngineManager taxEngine)
		{
			// FS10Line3 is the same static array on every call, passed by reference.
			T1AdditionalInput additionalForm = new T1AdditionalInput(taxEngine, FS10Line3);
			// Waits for the dialog to close and discards its result.
			additionalForm.ShowDialog();
						
		}
        #endregion
        #region Show FS10Line9
        public static void Show_FS10Line9(TaxEngineManager taxEngine)
		{
			// Rows 1 to 3 use MagicStr.str11995 in columns 2 and 3, the same values as T936Line12.
			T1AdditionalInput additionalForm = new T1AdditionalInput(taxEngine, FS10Line9);
			// Returns only after the dialog closes; its return value is not kept.
			additionalForm.ShowDialog();
		}
        #endregion
        #region Show FS10Line379
        public static void Show_FS10Line379(TaxEngineManager taxEngine)
		{
			// Rows 2 and 3 share the column 0 text "CPP - OAS disability amount"; only column 1
			// and column 4 tell them apart.
			T1AdditionalInput additionalForm = new T1AdditionalInput(taxEngine, FS10Line379);
			// Modal call with the result discarded.
			additionalForm.ShowDialog();
		}
        #endregion
        #region Show Line249
        public static void Show_Line249(TaxEngineManager taxEngine)
		{
			// Only row 3 of Line249 uses MagicStr.str13471 in column 4; rows 1, 2 and 4 use
			// MagicStr.str149.
			T1AdditionalInput additionalForm = new T1AdditionalInput(taxEngine, Line249);
			// Blocks until the dialog is closed, then returns without checking the result.
			additionalForm.ShowDialog();
		}
        #endregion
        #region Show Netfile5347
        /// <summary>
        /// Opens the four-row Netfile5347 table. Its last row, "Residential party 2", has no short
        /// line label; column 1 matches column 0 on every row. Rows 1 and 3 leave column 3 empty,
        /// and row 2 has "1" there.
        /// </summary>
        public static void Show_Netfile5347(TaxEngineManager taxEngine)
		{
			// Netfile5347 is written one row per line but has the same six-column layout as the
			// other tables.
			T1AdditionalInput additionalForm = new T1AdditionalInput(taxEngine, Netfile5347);
			// The dialog is modal, and its return value is not used.
			additionalForm.ShowDialog();

		}
        #endregion
        #region Show Line364
        public static void Show_Line364(TaxEngineManager taxEngine)
		{
            // Line364 goes to the dialog by reference, so the pairing of MagicStr.str11582 with
            // MagicStr.str11580 in rows 2 and 3 reaches it as written.
            T1AdditionalInput additionalForm = new T1AdditionalInput(taxEngine, Line364);
			// Returns once the dialog closes, with its result discarded, as in every other Show
			// method.
			additionalForm.ShowDialog();
		} 
        #endregion
    }
}
