namespace A {
	internal sealed class AAI {
		// Hidden-string method of build AAI.L: a stable key made from the argument, not the text.
		internal static string L(int A) { return "L" + A; }
	}
}
