namespace A
{
	/// <summary>
	/// The user's settings of this version, IC the current ones: P the name the print summary
	/// shows under its heading, W the folder returns are saved in (empty: RK.B()). Nothing stores
	/// them yet, so both start empty. Written from its callers (RF, MC).
	/// </summary>
	public sealed class XC
	{
		public static XC IC = new XC();

		public string P = "";
		public string W = "";
	}
}
