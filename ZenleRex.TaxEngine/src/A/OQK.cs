namespace A {
	internal sealed class OQK {
		// Hidden-string method of build OQK.W: a stable key made from the argument, not the text.
		internal static string W(int A) { return "W" + A; }
	}
}
