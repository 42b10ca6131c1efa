namespace ZenleRex
{
	/// <summary>
	/// Names of the engine tables the dialogs keep their itemized lists in.
	/// </summary>
	internal static class DataFiles
	{
		internal const string TLipItemized = "TLipItemized";
	}
}
