namespace A {
	internal sealed class MDP {
		// Hidden-string method of build MDP.P: a stable key made from the argument, not the text.
		internal static string P(int A) { return "P" + A; }
	}
}
