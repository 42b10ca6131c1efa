namespace A {
	internal sealed class OIS {
		// Hidden-string method of build OIS.N: a stable key made from the argument, not the text.
		internal static string N(int A) { return "N" + A; }
	}
}
