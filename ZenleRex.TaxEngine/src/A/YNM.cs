namespace A
{
	// Hidden-string class of the YNM.K engine build (tax year 2022). The strings are not shipped:
	// K gives a stable key made from its argument, never the text.
	public static class YNM
	{
		public static string K(int V)
		{
			return "K" + V;
		}
	}
}
