namespace ZenleRex.TaxEngine
{
	/// <summary>
	/// The T-slip screens' names (TSlipManager, TSlipCtrl): the table that keeps each slip's count,
	/// the type codes of the slip definitions, answers and the slips' tab captions.
	/// </summary>
	public static partial class Constants
	{
		public const string TAXSLIPFORM = "TAXSLIPFORM";
		public const string TAXSLIP = "TAXSLIP";
		public const string T5018FORM = "T5018FORM";
		public const string T4NUMBER = "T4NUMBER";
		public const string DOUBLE = "DOUBLE";
		public const string PERCENT = "PERCENT";
		public const string BOOL = "BOOL";
		public const string INTEGER = "INTEGER";
		public const string TEXT = "TEXT";
		public const string PROVINCE = "PROVINCE";
		public const string TSLIPFORM20 = "TSLIPFORM20";
		public const string FIELDEDITABLE = "FIELDEDITABLE";
		public const string T4ACALCULATION = "T4ACALCULATION";
		public const string RLCALCULATION = "RLCALCULATION";
		public const string PROVINCECALCULATION = "PROVINCECALCULATION";
		public const string YES = "Y";
		public const string NO = "N";
		public const string STARTINGNUMBER = "#1";
		public const string FRENCHSEC = "#";
		public const string REPLICATINGCOMP = "";
	}
}
