namespace A {
	internal sealed class UUR {
		// Hidden-string method of build UUR.R: a stable key made from the argument, not the text.
		internal static string R(int A) { return "R" + A; }
	}
}
