namespace ZenleRex.TaxEngine
{
	/// <summary>
	/// Names the program passes to the engine: forms (FORM_, as GotoForm and the form pages name
	/// them), tables and columns of the return (TABLE_, COLUMN_; the general information is the
	/// engine's USERINFO table), provinces and answers.
	/// </summary>
	public static partial class Constants
	{
		/// <summary>
		/// The 4117 and 4199 groups name the same five columns: date on sheet, first name, last
		/// name, relationship and SIN.
		/// </summary>
		public const string COLUMN_4100DEPCAPFNAME = "4100";
		public const string COLUMN_4117DATEONSHEET = "4117DATEONSHEET";
		public const string COLUMN_4117FNAME = "4117FNAME";
		public const string COLUMN_4117LNAME = "4117LNAME";
		public const string COLUMN_4117RELATIONSHIP = "4117RELATIONSHIP";
		public const string COLUMN_4117SIN = "4117SIN";
		public const string COLUMN_4199DATEONSHEET = "4199DATEONSHEET";
		public const string COLUMN_4199FNAME = "4199FNAME";
		public const string COLUMN_4199LNAME = "4199LNAME";
		public const string COLUMN_4199RELATIONSHIP = "4199RELATIONSHIP";
		public const string COLUMN_4199SIN = "4199SIN";
		/// <summary>
		/// DateOfFiling, FirstName, LastName and Deceased are in mixed case, unlike most columns
		/// here. Copy such values exactly, because string comparison is case-sensitive.
		/// </summary>
		public const string COLUMN_DATEOFFILING = "DateOfFiling";
		public const string COLUMN_EIBENEFITS = "EIBENEFITS";
		public const string COLUMN_FNAME = "FirstName";
		public const string COLUMN_LNAME = "LastName";
		public const string COLUMN_MEMBERADULTBENEFITS = "MEMBERADULTBENEFITS";
		public const string COLUMN_MEMBEREXTRACONTRIBUTIONS = "MEMBEREXTRACONTRIBUTIONS";
		public const string COLUMN_MONTHS = "MONTHS";
		public const string COLUMN_ROLEDECEASED = "Deceased";
		public const string COLUMN_SIN = "SIN";
		public const string COLUMN_SPOUSEEXTRACONTRIBUTIONS = "SPOUSEEXTRACONTRIBUTIONS";
		public const string COLUMN_SPOUSEHASINSACCOUNT = "SPOUSEHASINSACCOUNT";
		/// <summary>
		/// Form values are the bare form names, without the FORM_ prefix. A form page and GotoForm
		/// must use the same string.
		/// </summary>
		public const string FORM_ADDITIONALINFO = "ADDITIONALINFO";
		public const string FORM_ADULTBENEFITS = "ADULTBENEFITS";
		public const string FORM_ADULTDEPENDINFO = "ADULTDEPENDINFO";
		public const string FORM_BUSINESSINC = "BUSINESSINC";
		public const string FORM_CALLFORMS = "CALLFORMS";
		public const string FORM_CA_PAYMENT = "CA_PAYMENT";
		public const string FORM_CHAPTER4NLS = "CHAPTER4NLS";
		public const string FORM_COMMUNICATION = "COMMUNICATION";
		public const string FORM_DONATIONS = "DONATIONS";
		public const string FORM_FAMILYLAWFORM = "FAMILYLAWFORM";
		public const string FORM_FARMFORMS = "FARMFORMS";
		public const string FORM_FISHINC = "FISHINC";
		public const string FORM_FOREIGNINC = "FOREIGNINC";
		public const string FORM_FORMST2016 = "FORMST2016";
		public const string FORM_FORMST2036 = "FORMST2036";
		public const string FORM_FORMST2042 = "FORMST2042";
		public const string FORM_FORMST2125 = "FORMST2125";
		public const string FORM_FS10_LINE1 = "FS10_LINE1";
		public const string FORM_FS10_LINE3 = "FS10_LINE3";
		public const string FORM_FS10_LINE379 = "FS10_LINE379";
		public const string FORM_FS10_LINE9 = "FS10_LINE9";
		public const string FORM_FURTHERINFO = "FURTHERINFO";
		public const string FORM_HELP = "HELP";
		/// <summary>
		/// LINE forms are named by the return line number alone.
		/// </summary>
		public const string FORM_LINE104 = "LINE104";
		public const string FORM_LINE115 = "LINE115";
		public const string FORM_LINE121 = "LINE121";
		public const string FORM_LINE129 = "LINE129";
		public const string FORM_LINE130 = "LINE130";
		public const string FORM_LINE135 = "LINE135";
		public const string FORM_LINE207 = "LINE207";
		public const string FORM_LINE212 = "LINE212";
		public const string FORM_LINE229 = "LINE229";
		public const string FORM_LINE232 = "LINE232";
		public const string FORM_LINE251 = "LINE251";
		public const string FORM_LINE252 = "LINE252";
		public const string FORM_LINE256 = "LINE256";
		public const string FORM_LINE330 = "LINE330";
		public const string FORM_LINE364 = "LINE364";
		public const string FORM_LINE380 = "LINE380";
		public const string FORM_LINKED = "LINKED";
		public const string FORM_LOGGINGINC = "LOGGINGINC";
		public const string FORM_MBL6130INFO = "MBL6130INFO";
		public const string FORM_NAMEADDRESS = "NAMEADDRESS";
		public const string FORM_NETFILE5347 = "NETFILE5347";
		public const string FORM_NLINS = "NLINS";
		public const string FORM_NONE = "";
		public const string FORM_PAYINFO = "PAYINFO";
		public const string FORM_PRIORCAPITALGAINS = "PRIORCAPITALGAINS";
		public const string FORM_RCCFORM = "RCCFORM";
		public const string FORM_RENTALINFO = "RENTALINFO";
		public const string FORM_RETURNINFO = "RETURNINFO";
		public const string FORM_STATUSINDIANINFO = "STATUSINDIANINFO";
		public const string FORM_T1 = "T1";
		public const string FORM_T1OTHERINC = "T1OTHERINC";
		public const string FORM_T1_ICON = "T1_ICON";
		public const string FORM_T776 = "T776";
		public const string FORM_T936LINE11 = "T936LINE11";
		public const string FORM_T936LINE12 = "T936LINE12";
		public const string FORM_TRAVELINFO = "TRAVELINFO";
		public const string FORM_TRAVELRATES = "TRAVELRATES";
		public const string FORM_TUITIONCALCFED = "TUITIONCALCFED";
		public const string FORM_TUITIONCALCPROV = "TUITIONCALCPROV";
		public const string FORM_TUITIONTRANFSER = "TUITIONTRANFSER";
		public const string FORM_UTILITIES = "UTILITIES";
		/// <summary>
		/// The caption given to message boxes.
		/// </summary>
		public const string MESSAGEBOX_TITLE = "ZenleRex";
		/// <summary>
		/// Payment answers are whole words, unlike the Y and N of the slip answers.
		/// </summary>
		public const string PAYMENTS_NO = "No";
		public const string PAYMENTS_SELECT = "Select";
		/// <summary>
		/// Provinces are two-letter upper-case codes.
		/// </summary>
		public const string PROV_AB = "AB";
		public const string PROV_BC = "BC";
		/// <summary>
		/// TABLE_ values are engine table names, which DataManager also uses as the names of the
		/// database tables.
		/// </summary>
		public const string TABLE_ADULTBENEFIT = "ADULTBENEFIT";
		public const string TABLE_CREDITS = "CREDITS";
		public const string TABLE_DISABILITYAMOUNT = "DISABILITYAMOUNT";
		public const string TABLE_EMPLOYMENTINC = "EMPLOYMENTINC";
		public const string TABLE_RRSP_RPP = "RRSP_RPP";
		public const string TABLE_T1FEDERALCREDIT = "T1FEDERALCREDIT";
		/// <summary>
		/// The constant says T1GENERALINFO but the table is USERINFO. Look the general information
		/// up by this value, never by the constant's name.
		/// </summary>
		public const string TABLE_T1GENERALINFO = "USERINFO";
		public const string TABLE_T2202A = "T2202A";
		/// <summary>
		/// A subdirectory name, not a table.
		/// </summary>
		public const string SUBDIR_NOTES = "Notes";
		public const string TAXRETURN_KEY_PRIMARY_ID = "TAXRETURN_KEY_PRIMARY_ID";
	}
}
