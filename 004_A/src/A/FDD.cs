namespace A {
	internal sealed class FDD {
		// Hidden-string method of build FDD.B: a stable key made from the argument, not the text.
		internal static string B(int A) { return "B" + A; }
	}
}
