namespace ZenleRex
{
	// The program's hidden-string classes that no file declares. None is decoded: each gives a
	// stable key made from its argument, never text.
	internal static class McCulture
	{
		internal static string Gstr(int n) { return "K" + n; }
	}

	internal static class Locales
	{
		internal static string GetText(int n) { return "K" + n; }
	}

	internal static class MagicStr
	{
		internal const string str0 = "K0";
		internal const string str1 = "K1";
		internal const string str149 = "K149";
		internal const string str4502 = "K4502";
		internal const string str4582 = "K4582";
		internal const string str4592 = "K4592";
		internal const string str4650 = "K4650";
		internal const string str4651 = "K4651";
		internal const string str4654 = "K4654";
		internal const string str10382 = "K10382";
		internal const string str11580 = "K11580";
		internal const string str11582 = "K11582";
		internal const string str11988 = "K11988";
		internal const string str11995 = "K11995";
		internal const string str13471 = "K13471";
		internal const string str17015 = "K17015";
		internal const string str100996 = "K100996";
	}
}
