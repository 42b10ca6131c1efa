namespace A
{
	/// <summary>
	/// The hidden-string call of the main window's build. Its string table was not shipped, so each
	/// offset gives a stable key made from it, never the text.
	/// </summary>
	internal sealed class cd1513f1cf64ea6130e36d6f37e4ff492
	{
		internal static string c63b63ed8e67b13918f611d6b38bb55c1(int offset)
		{
			return "K" + offset;
		}
	}
}
