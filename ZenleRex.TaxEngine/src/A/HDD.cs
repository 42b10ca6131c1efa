using System.Collections.Generic;

namespace A {
	/// <summary>
	/// Each field is null until it is assigned elsewhere.
	/// </summary>
	internal sealed class HDD {
		// Fields
		internal static Dictionary<string, int> A;

		internal static Dictionary<string, int> C;

		// Fields
		internal static Dictionary<string, int> D;

		// Fields
		internal static Dictionary<string, int> E;

		// Fields
		internal static Dictionary<string, int> F;

		// Fields
		internal static Dictionary<string, int> G;

		// Fields
		internal static Dictionary<string, int> H;

		// Fields
		internal static Dictionary<string, int> I;

		// Fields
		internal static Dictionary<string, int> J;

		// Fields
		internal static Dictionary<string, int> K;

		// Fields
		internal static Dictionary<string, int> L;

		// Fields
		internal static Dictionary<string, int> M;

		// Fields
		internal static Dictionary<string, int> O;

		// Fields
		internal static Dictionary<string, int> S;

		// Fields
		internal static Dictionary<string, int> T;

		// Fields
		internal static Dictionary<string, int> U;

		// Fields
		internal static Dictionary<string, int> V;

		// Fields
		internal static Dictionary<string, int> W;

		// Fields
		internal static Dictionary<string, int> X;

		// Hidden-string method of build HDD.B: a stable key made from the argument, not the text.
		internal static string B(int A) { return "B" + A; }
	}
}
