namespace A {
	internal sealed class REN {
		// Hidden-string method of build REN.W: a stable key made from the argument, not the text.
		internal static string W(int A) { return "W" + A; }
	}
}
