namespace ZenleRex.TaxEngine
{
	// Names TaxEngine.cs reads its data by (tables, columns, values), its file and registry keys,
	// its messages and the names of its screens; no shipped file holds them. Each table or
	// column name is its own key.

	public static class QQScreen
	{
		/// <summary>
		/// GLOBALS holds one row, and its TaxYear at row 0 is the year the engine works in.
		/// </summary>
		public const string GLOBALS = "GLOBALS";
		public const string OPTIONS = "OPTIONS";
		public const string SHARED = "SHARED";
		public const string COMPARISON = "COMPARISON";
	}

	public static class TDTable
	{
		/// <summary>
		/// Name lists that AddName, RemoveName and GetNames work on. Their rows carry Name, TaxYear
		/// and DataIndex.
		/// </summary>
		public const string PRIMARY_LIST = "PRIMARY_LIST";
		public const string SECONDARY_LIST = "SECONDARY_LIST";
		public const string THIRD_LIST = "THIRD_LIST";
	}

	public static class TDField
	{
		public const string OVERRIDE = "OVERRIDE";
		public const string VERSIONCODE = "VERSIONCODE";
		public const string LINKEDNBR = "LINKEDNBR";
		public const string LINKSTATUS = "LINKSTATUS";
		public const string PROVINCE = "PROVINCE";
		public const string COMPARISON_KEY = "COMPARISON_KEY";
	}

	public static class TDScreen
	{
		public const string EFFECTIVEON = "EFFECTIVEON";
		public const string JTCHECKISSDATE = "JTCHECKISSDATE";
	}

	public static class TQQCStateMaster
	{
		/// <summary>
		/// IssuedState joins ABBR and ON for an unlinked return. For a linked return it orders ABBR
		/// and LINKEDABBR.
		/// </summary>
		public const string ABBR = "ABBR";
		public const string ON = "ON";
		public const string LINKEDABBR = "LINKEDABBR";
	}

	public static class TDValue
	{
		/// <summary>
		/// IsElementSet counts Y, YES or the element's own name as set. IsSpecialVersion counts
		/// CODE1 and CODE2.
		/// </summary>
		public const string Y = "Y";
		public const string YES = "YES";
		public const string CODE1 = "CODE1";
		public const string CODE2 = "CODE2";
		public const string UNLINKED = "UNLINKED";
	}

	public static class TMisc
	{
		public const string KeyTaxYear = "TaxYear";
		public const string KeyDataIndex = "DataIndex";
		public const string KeyRowNumber = "RowNumber";
		public const string KeyName = "Name";
		/// <summary>
		/// Joins the two states of a linked pair, e.g. "AB - ON".
		/// </summary>
		public const string LINK_SEPARATOR = " - ";
		/// <summary>
		/// Pads passwords to eight characters. GetFieldData also returns it when a table or field
		/// is missing.
		/// </summary>
		public const string FILLER = " ";
		/// <summary>
		/// Key of the password in the data's ExtendedProperties.
		/// </summary>
		public const string PASSWORD_KEY = "Password";
		/// <summary>
		/// The only zip entry written. On read, every entry with a file name is appended to the
		/// same stream.
		/// </summary>
		public const string ZIP_ENTRY_NAME = "TaxData.xml";
	}

	public static class TMap
	{
		public const string KEY = "KEY";
		public const string SCREEN = "SCREEN";
		public const string ELEMENT = "ELEMENT";
	}

	public static class TSystem
	{
		/// <summary>
		/// Matched against Type.ToString(). The NUMERIC_ values are substrings used with Contains,
		/// so "Int" matches System.Int16, System.Int32 and System.Int64 alike.
		/// </summary>
		public const string DOUBLE = "System.Double";
		public const string INT32 = "System.Int32";
		public const string INT16 = "System.Int16";
		public const string STRING = "System.String";
		public const string NUMERIC_1 = "Int";
		public const string NUMERIC_2 = "Double";
		public const string NUMERIC_3 = "Decimal";
		public const string NUMERIC_4 = "Single";
	}

	public static class TAX
	{
		/// <summary>
		/// Removed from strings before they are parsed into numeric columns.
		/// </summary>
		public const string DOLLAR = "$";
	}

	public static class TRegistry
	{
		/// <summary>
		/// Opened under HKEY_LOCAL_MACHINE by LicenseString.
		/// </summary>
		public const string TKey = @"SOFTWARE\ZenleRex\TaxEngine";
	}

	public static class TReg
	{
		/// <summary>
		/// Value names take a suffix from 1 to 4, e.g. CLTX2 paired with CLTX_CHK2.
		/// </summary>
		public const string ZCLTX = "CLTX";
		public const string CLTX_CHK = "CLTX_CHK";
	}

	/// <summary>
	/// Province codes in the order of the provinces' English names, and the starts of the names
	/// (English and French) NormalizeProvince knows them by.
	/// </summary>
	public static class TProvince
	{
		public const string Code00 = "AB";
		public const string Code01 = "BC";
		public const string Code02 = "MB";
		public const string Code03 = "NB";
		public const string Code04 = "NL";
		public const string Code05 = "NT";
		public const string Code06 = "NS";
		public const string Code07 = "NU";
		public const string Code08 = "ON";
		public const string Code09 = "PE";
		public const string Code10 = "QC";
		public const string Code11 = "SK";
		public const string Code12 = "YT";
		public const string Code13 = "NR";
		/// <summary>
		/// Returned by NormalizeProvince when nothing matches.
		/// </summary>
		public const string Unknown = "";

		public const string Prefix00 = "ALBERTA";
		public const string Prefix01 = "BRITISH";
		public const string Prefix01Alt = "COLOMBIE";
		public const string Prefix02 = "MANITOBA";
		public const string Prefix03 = "NEW B";
		public const string Prefix03Alt = "NEW-B";
		public const string Prefix03Other = "NOUVEAU";
		public const string Prefix04 = "NEWF";
		public const string Prefix04Alt = "LABRADOR";
		public const string Prefix04Other = "TERRE";
		public const string Prefix05 = "NORTHWEST";
		public const string Prefix05Alt = "TERRITOIRES";
		public const string Prefix06 = "NOVA";
		public const string Prefix06Alt = "NOUVELLE";
		public const string Prefix07 = "NUNAVUT";
		public const string Prefix09 = "PRINCE";
		/// <summary>
		/// Matches any name starting with QU, in English or French.
		/// </summary>
		public const string Prefix10 = "QU";
		public const string Prefix11 = "SASK";
		public const string Prefix12 = "YUKON";
	}

	public static class TMessages
	{
		public const string INVALID_FILE = "The file is not a tax file.";
		public const string INVALID_PASSWORD = "The password is wrong.";
		public const string CORRUPT_FILE = "The tax file is damaged.";
		public const string UNKNOWN_FORMAT = "The tax file's format is unknown.";
		public const string NO_EXTRA_DATA = "The tax file holds no extra data.";
		public const string NO_CONNECTION = "The tax data has no connection.";
		public const string SYNC_FAILED = "The tax data could not be synchronized.";
		public const string MISSING_CAPTION = "Tax data";
		/// <summary>
		/// Makes "No data for GLOBALS." or "No data for GLOBALS, EFFECTIVEON." for GetFieldData's
		/// dialog.
		/// </summary>
		public const string MISSING_PREFIX = "No data for ";
		public const string MISSING_SEPARATOR = ", ";
		public const string MISSING_SUFFIX = ".";
	}

	/// <summary>
	/// Screens that have handlers; a screen's occurrence n is named screen + OCCURRENCE_SEPARATOR + n.
	/// </summary>
	public static class TScreen
	{
		/// <summary>
		/// Occurrence 3 of SLIP_A is "SLIP_A#3". Occurrence 0 is the bare screen name.
		/// </summary>
		public const string OCCURRENCE_SEPARATOR = "#";

		public const string PRIMARY_A = "PRIMARY_A";
		public const string PRIMARY_B = "PRIMARY_B";
		public const string PRIMARY_C = "PRIMARY_C";

		public const string SLIP_A = "SLIP_A";
		public const string SLIP_B = "SLIP_B";
		public const string SLIP_C = "SLIP_C";
		public const string SLIP_D = "SLIP_D";
		public const string SLIP_A_OCCURRENCE = SLIP_A + OCCURRENCE_SEPARATOR;
		public const string SLIP_B_OCCURRENCE = SLIP_B + OCCURRENCE_SEPARATOR;
		public const string SLIP_C_OCCURRENCE = SLIP_C + OCCURRENCE_SEPARATOR;
		public const string SLIP_D_OCCURRENCE = SLIP_D + OCCURRENCE_SEPARATOR;

		public const string ENTRY_A = "ENTRY_A";
		public const string ENTRY_B = "ENTRY_B";
		public const string ENTRY_C = "ENTRY_C";
		public const string ENTRY_D = "ENTRY_D";
		public const string ENTRY_A_OCCURRENCE = ENTRY_A + OCCURRENCE_SEPARATOR;
		public const string ENTRY_B_OCCURRENCE = ENTRY_B + OCCURRENCE_SEPARATOR;
		public const string ENTRY_C_OCCURRENCE = ENTRY_C + OCCURRENCE_SEPARATOR;
		public const string ENTRY_D_OCCURRENCE = ENTRY_D + OCCURRENCE_SEPARATOR;

		public const string SUMMARY_A = "SUMMARY_A";
		public const string SUMMARY_B = "SUMMARY_B";
		public const string SUMMARY_C = "SUMMARY_C";
		public const string SUMMARY_D = "SUMMARY_D";
		public const string SUMMARY_E = "SUMMARY_E";

		public const string DETAIL_A = "DETAIL_A";
		public const string DETAIL_B = "DETAIL_B";
		public const string DETAIL_A_OCCURRENCE = DETAIL_A + OCCURRENCE_SEPARATOR;
		public const string DETAIL_B_OCCURRENCE = DETAIL_B + OCCURRENCE_SEPARATOR;

		public const string EXTRA_A = "EXTRA_A";
		public const string EXTRA_A_OCCURRENCE = EXTRA_A + OCCURRENCE_SEPARATOR;

		public const string REPORT_A = "REPORT_A";
		public const string REPORT_B = "REPORT_B";
		public const string REPORT_C = "REPORT_C";
		public const string OPTIONS_A = "OPTIONS_A";
		public const string INFO_A = "INFO_A";
		public const string CREDIT_A = "CREDIT_A";
		public const string CREDIT_B = "CREDIT_B";
		public const string SCHEDULE_A = "SCHEDULE_A";
		public const string REVIEW_A = "REVIEW_A";
	}
}
