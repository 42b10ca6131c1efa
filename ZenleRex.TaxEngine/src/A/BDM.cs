namespace A {
	internal sealed class BDM {
		// Hidden-string method of build BDM.M: a stable key made from the argument, not the text.
		internal static string M(int A) { return "M" + A; }
	}
}
