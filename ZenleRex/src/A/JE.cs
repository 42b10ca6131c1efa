namespace A
{
	/// <summary>
	/// Settings of the running program of this version: C the edition or language the screens
	/// check, D the zoom in percent the form pages follow. Written from its callers.
	/// </summary>
	public static class JE
	{
		public static HUB C = HUB.English;
		public static int D = 100;
	}

	/// <summary>The editions, brands and languages JE.C is compared with.</summary>
	public enum HUB
	{
		English, French, US, Standard, Professional, Firm, DEMO_MODE, Marshalls, RMI, A, B, C, D, T
	}
}
