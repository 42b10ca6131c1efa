namespace A
{
	/// <summary>
	/// Hidden texts of HI's contact and last pages in the second language. The texts were not
	/// shipped: each gives a stable key made from its name.
	/// </summary>
	internal static class PH
	{
		internal static string I { get { return "PH.I"; } }
		internal static string J { get { return "PH.J"; } }
		internal static string K { get { return "PH.K"; } }
		internal static string L { get { return "PH.L"; } }
		internal static string M { get { return "PH.M"; } }
		internal static string N { get { return "PH.N"; } }
		internal static string O { get { return "PH.O"; } }
	}
}
