namespace ZenleRex
{
	/// <summary>
	/// The engine tables and columns the extra-information pages (NSExtraInfo, PEExtraInfo) keep
	/// their answers in, under the names each page uses (PEExtraInfo's columns are 004's EngineData
	/// names). The names' table was not shipped, so each column is its own key; the table is the
	/// taxpayer's general information (USERINFO) and the yes/no answers are TaxConst's.
	/// </summary>
	internal static class DataID
	{
		internal const string InfoContext = TaxConst.T1_ID;
		internal const string MasterSpouseNOEXPRESSIONData = "MasterSpouseNOEXPRESSIONData";
		internal const string ASMINCOMETRMTAXESMAMT = "ASMINCOMETRMTAXESMAMT";
		internal const string YesString = TaxConst.YES;
		internal const string NoString = TaxConst.NO;
	}

	internal static class TaxDataDefine
	{
		internal const string CLIENT_INFO = TaxConst.T1_ID;
	}
}
