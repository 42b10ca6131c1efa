namespace A {
	internal sealed class FQX {
		// Hidden-string method of build FQX.D: a stable key made from the argument, not the text.
		internal static string D(int A) { return "D" + A; }
	}
}
