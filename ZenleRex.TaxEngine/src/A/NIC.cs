namespace A {
	internal sealed class NIC {
		// Hidden-string method of build NIC.B: a stable key made from the argument, not the text.
		internal static string B(int A) { return "B" + A; }
	}
}
