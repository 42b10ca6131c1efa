using System;

namespace A
{
	/// <summary>
	/// The user's settings of this version, kept by ApplicationStorage under XC.&lt;member&gt;
	/// (unset: empty, or the number 0); IC the current ones. P the name the print summary shows
	/// under its heading; for e-filing: C the account id and E its access code, J the count of files
	/// written, K and L the web pages a single return and a batch are sent through, M the batch and
	/// retrieve service and V the single-return service (addresses: unset, nothing is reached), U
	/// the batch number TUB starts from (unset: TUB's own), W, X and Y the folders single files
	/// (empty: RK.B()), batches and retrieved files go to. Nothing but MC stores any of them.
	/// Written from its callers (RF, MC).
	/// </summary>
	public sealed class XC
	{
		public static XC IC = new XC();

		private static string Get(string name)
		{
			return ZenleRex.TaxEngine.ApplicationStorage.M("XC." + name);
		}

		private static void Set(string name, string value)
		{
			ZenleRex.TaxEngine.ApplicationStorage.N("XC." + name, value);
		}

		public string P { get { return Get("P"); } }
		public string C { get { return Get("C"); } }
		public string E { get { return Get("E"); } set { Set("E", value); } }
		public string K { get { return Get("K"); } }
		public string L { get { return Get("L"); } }
		public string M { get { return Get("M"); } }
		public string V { get { return Get("V"); } }
		public string W { get { return Get("W"); } set { Set("W", value); } }
		public string X { get { return Get("X"); } set { Set("X", value); } }
		public string Y { get { return Get("Y"); } }

		public int J
		{
			get
			{
				int count;
				return int.TryParse(Get("J"), out count) ? count : 0;
			}
			set { Set("J", Convert.ToString(value)); }
		}

		public int U
		{
			get
			{
				int number;
				return int.TryParse(Get("U"), out number) ? number : TUB.EB;
			}
		}
	}
}
