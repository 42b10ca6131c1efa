namespace A {
	internal sealed class JDD {
		// Hidden-string method of build JDD.B: a stable key made from the argument, not the text.
		internal static string B(int A) { return "B" + A; }
	}
}
