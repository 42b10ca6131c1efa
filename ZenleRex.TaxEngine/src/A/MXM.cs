namespace A {
	internal sealed class MXM {
		// Hidden-string method of build MXM.Z: a stable key made from the argument, not the text.
		internal static string Z(int A) { return "Z" + A; }
	}
}
