namespace ZenleRex
{
	/// <summary>
	/// Settings of this application that the drawing code shares: FONT_NAME is the typeface the
	/// pie chart writes its legend and percentages in, the one most of the program's screens use.
	/// </summary>
	internal static class AppSpecificManager
	{
		internal const string FONT_NAME = "Microsoft Sans Serif";
	}
}
