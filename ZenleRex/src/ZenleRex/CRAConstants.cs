namespace ZenleRex
{
	/// <summary>
	/// The medical expenses page's engine table and columns, the amount box edits, and its
	/// French captions. The names' table was not shipped, so each is its own key; the captions
	/// were not shipped either and are their keys.
	/// </summary>
	internal static class CRAConstants
	{
		internal const string MEDICAL_EXPENSE_TABLE = "MEDICAL_EXPENSE_TABLE";
		internal const string INDIVIDUALDEDUCTIONMEDICAL = "INDIVIDUALDEDUCTIONMEDICAL";
		internal const string INDIVIDUALDEDUCTIONMEDICAL1 = "INDIVIDUALDEDUCTIONMEDICAL1";
		internal const string INDIVIDUALDEDUCTIONMEDICAL2 = "INDIVIDUALDEDUCTIONMEDICAL2";
		internal const string INDIVIDUALDEDUCTIONMEDICAL3 = "INDIVIDUALDEDUCTIONMEDICAL3";

		// An empty amount box becomes "0.00"; one without a decimal point gets ".00".
		internal const string NOTE_ZERO = "0.00";
		internal const string REMOVE_DOLLAR = ".";
		internal const string APPEND_DOLLAR = ".00";

		internal const string FR_MEDICAL_EXPENSES_TITLE = "FR_MEDICAL_EXPENSES_TITLE";
		internal const string FR_FEDERAL = "FR_FEDERAL";
		internal const string FR_NET_CLAIM = "FR_NET_CLAIM";
		internal const string FR_LONG_TERM_CARE_FEES = "FR_LONG_TERM_CARE_FEES";
		internal const string FR_NURSING_HOME_FEES = "FR_NURSING_HOME_FEES";
		internal const string FR_WORKSHEET_A1_AMOUNT = "FR_WORKSHEET_A1_AMOUNT";
		internal const string FR_WORKSHEET_A2_AMOUNT = "FR_WORKSHEET_A2_AMOUNT";
		internal const string FR_NET_MEDICAL_CLAIM = "FR_NET_MEDICAL_CLAIM";
		internal const string FR_ATTENDANT_CARE_NOTE = "FR_ATTENDANT_CARE_NOTE";
	}
}
