namespace ZenleRex.TaxEngine
{
	/// <summary>
	/// How grave a reported message is. The program's files name a level in several spellings;
	/// the spellings of one level share its value, so the window's handler treats them alike.
	/// </summary>
	public enum TaxEngineSeverity
	{
		general,
		information,
		Message,
		warning,
		Warning = warning,
		Error,
		ERROR = Error,
		Err = Error,
		Critical
	}

	/// <summary>
	/// The messages the program reports through TaxEngineNLS and TaxEngineManager.ReportError.
	/// </summary>
	public enum MSGID
	{
		Control_InvalidSSNDuplicate,
		Control_SSN,
		Control_YearBorn,
		CouldNotCreateNetfile,
		ERROR_250,
		FileNotExist,
		GOOD_NEWS,
		IDS_S_Error_MAXChildCareExpenses,
		IDS_S_Error_TAXONLY1,
		ID_SIN_EXISTS,
		INVALIDMOD10,
		INVALIDSSN,
		INVALID_PHONE,
		INVALID_TAX_YEAR,
		InvalidName,
		InvldSIN,
		MBID_SPOUSETF70,
		MBL6130_NUMERICAL,
		MORE_THAN_AVAILABLE,
		MSG0029_nochangetofilingstatewhenlinked,
		MSG0032_whatNetfileFiles,
		MSG0038,
		MSGUNABLE_LOAD_PAGE,
		MSG_FILE_SAVE,
		NO_PRINTER_DRIVER,
		NO_TFNS_NOT_ELIGIBLE,
		NetFileBrowseFilter,
		NetFileErrTitle,
		NetfileDone1Ol,
		NetfileDone1Span,
		NetfileWizTitleOl,
		NetfileWizTitleSpan,
		RT01,
		RT03,
		RT10,
		SaveDataOnExit,
		SaveDataPrompt,
		SinExists,
		UnknownFileFmt,
		refileWaitTimeMsg
	}

	/// <summary>
	/// Message texts in the user's language. The message tables were not shipped, so a message
	/// reads as its MSGID name.
	/// </summary>
	public static class TaxEngineNLS
	{
		public const MSGID SIN_NOT_VALID = MSGID.InvldSIN;

		public static bool IsFrensh;

		/// <summary>
		/// Takes the language from the settings; run once at start-up.
		/// </summary>
		public static void InitMsg()
		{
			IsFrensh = ApplicationStorage.Language == ZenleRex.Graphics.TaxFormLanguage.FRENCH;
		}

		public static string Message(MSGID id)
		{
			return id.ToString();
		}

		public static string ErrorMessage(MSGID id)
		{
			return Message(id);
		}

		public static string ErrorMessage1(MSGID id, string arg)
		{
			return Message(id) + " " + arg;
		}
	}
}
