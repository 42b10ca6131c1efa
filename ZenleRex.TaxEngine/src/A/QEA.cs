namespace A {
	internal sealed class QEA {
		// Hidden-string method of build QEA.K: a stable key made from the argument, not the text.
		internal static string K(int A) { return "K" + A; }
	}
}
