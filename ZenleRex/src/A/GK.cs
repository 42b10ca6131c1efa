using System.Collections.Generic;

namespace A
{
	internal sealed class GK
	{
		/// <summary>
		/// Fourteen static string-to-int maps, B through O; each stays null until assigned, so a
		/// lookup before then throws.
		/// </summary>
		internal static Dictionary<string, int> B;
		internal static Dictionary<string, int> C;
		internal static Dictionary<string, int> D;
		internal static Dictionary<string, int> E;
		internal static Dictionary<string, int> F;
		internal static Dictionary<string, int> G;
		internal static Dictionary<string, int> H;
		internal static Dictionary<string, int> I;
		internal static Dictionary<string, int> J;
		internal static Dictionary<string, int> K;
		internal static Dictionary<string, int> L;
		internal static Dictionary<string, int> M;
		internal static Dictionary<string, int> N;
		internal static Dictionary<string, int> O;
	}
}
