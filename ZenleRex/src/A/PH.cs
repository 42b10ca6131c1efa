namespace A
{
	/// <summary>
	/// Texts of the wizards' last pages (where to send the return, the steps left), I to O. Their
	/// text is not shipped: each is a stable key made from its name.
	/// </summary>
	internal static class PH
	{
		internal static readonly string I = "PH.I";
		internal static readonly string J = "PH.J";
		internal static readonly string K = "PH.K";
		internal static readonly string L = "PH.L";
		internal static readonly string M = "PH.M";
		internal static readonly string N = "PH.N";
		internal static readonly string O = "PH.O";
	}
}
