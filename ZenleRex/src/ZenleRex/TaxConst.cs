namespace ZenleRex
{
	/// <summary>
	/// The engine tables and columns the child-care page and the spouse pages keep their answers
	/// in, and the yes/no answers. The names' table was not shipped, so each is its own key, except
	/// the taxpayer's province, which the engine keeps as USERINFO.Province.
	/// </summary>
	internal static class TaxConst
	{
		internal const string DEPENDANT_TAB = "DEPENDANT_TAB";
		internal const string DEP_ADDRESS = "DEP_ADDRESS";
		internal const string DEP_ADOPTION_EXP_FED = "DEP_ADOPTION_EXP_FED";
		internal const string DEP_ADOPTION_EXP_PROV = "DEP_ADOPTION_EXP_PROV";
		internal const string DEP_BOARD_NUM = "DEP_BOARD_NUM";
		internal const string DEP_CAN_CLAIM_TRANSFER = "DEP_CAN_CLAIM_TRANSFER";
		internal const string DEP_CC_EXPENSE_TAB = "DEP_CC_EXPENSE_TAB";
		internal const string DEP_CHILD_FIRST_NAME = "DEP_CHILD_FIRST_NAME";
		internal const string DEP_CHILD_LAST_NAME = "DEP_CHILD_LAST_NAME";
		internal const string DEP_DATE_OF_BIRTH = "DEP_DATE_OF_BIRTH";
		internal const string DEP_EXPENSE = "DEP_EXPENSE";
		/// <summary>
		/// The FED names carry 546_546 twice and the PROV names do not. Copy these keys as written
		/// rather than deriving one from the other.
		/// </summary>
		internal const string DEP_FED_TRANSFER_546_546_LINE2 = "DEP_FED_TRANSFER_546_546_LINE2";
		internal const string DEP_FED_TRANSFER_546_546_LINE4 = "DEP_FED_TRANSFER_546_546_LINE4";
		internal const string DEP_FED_TRANSFER_546_546_LINE6 = "DEP_FED_TRANSFER_546_546_LINE6";
		internal const string DEP_FIRST_NAME = "DEP_FIRST_NAME";
		internal const string DEP_INFIRM = "DEP_INFIRM";
		internal const string DEP_INFIRM_DESC = "DEP_INFIRM_DESC";
		internal const string DEP_MEDICAL_EXP_A = "DEP_MEDICAL_EXP_A";
		internal const string DEP_MEDICAL_EXP_FED = "DEP_MEDICAL_EXP_FED";
		internal const string DEP_MEDICAL_EXP_M = "DEP_MEDICAL_EXP_M";
		internal const string DEP_MEDICAL_EXP_O = "DEP_MEDICAL_EXP_O";
		internal const string DEP_MEDICAL_EXP_PROV = "DEP_MEDICAL_EXP_PROV";
		internal const string DEP_MEDICAL_EXP_V = "DEP_MEDICAL_EXP_V";
		internal const string DEP_NET_INCOME = "DEP_NET_INCOME";
		internal const string DEP_ORGANIZATION = "DEP_ORGANIZATION";
		internal const string DEP_PROV_TRANSFER_LINE2 = "DEP_PROV_TRANSFER_LINE2";
		internal const string DEP_PROV_TRANSFER_LINE4 = "DEP_PROV_TRANSFER_LINE4";
		internal const string DEP_PROV_TRANSFER_LINE6 = "DEP_PROV_TRANSFER_LINE6";
		internal const string DEP_RELATION = "DEP_RELATION";
		internal const string DEP_SIN = "DEP_SIN";
		/// <summary>
		/// Answers are single capital letters. An ordinal comparison with YES or NO does not match
		/// "y", "n", "Yes" or "No".
		/// </summary>
		internal const string NO = "N";
		internal const string ONE_BPA = "ONE_BPA";
		internal const string ONE_NET_INCOME = "ONE_NET_INCOME";
		internal const string ONE_TAB = "ONE_TAB";
		internal const string PB_NUM_OF_CHILD_CARE = "PB_NUM_OF_CHILD_CARE";
		internal const string PB_NUM_OF_CHILD_CARE_EXPENSES = "PB_NUM_OF_CHILD_CARE_EXPENSES";
		internal const string PROTECTED_B_TAB = "PROTECTED_B_TAB";
		/// <summary>
		/// Unlike the other constants, its value differs from its name, so search for "Province"
		/// when tracing where the engine column is read.
		/// </summary>
		internal const string PROVINCE_CODE = "Province";
		internal const string S1_BPA = "S1_BPA";
		internal const string S1_NET_INCOME = "S1_NET_INCOME";
		internal const string S1_TAB = "S1_TAB";
		/// <summary>
		/// Its value is the table that PROVINCE_CODE is a column of.
		/// </summary>
		internal const string T1_ID = "USERINFO";
		internal const string YES = "Y";
	}
}
