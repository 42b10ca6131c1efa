namespace A {
	internal sealed class FDD {
		// Hidden-string method of build FDD.B: a stable key made from the argument, not the text.
		internal static string B(int A) { return "B" + A; }
		// The key table EVB.O builds on its first call and keeps here, and the size it makes it with
		// (the 27 keys it adds).
		internal static System.Collections.Generic.Dictionary<string, int> O;
		internal static int DG = 27;
	}
}
