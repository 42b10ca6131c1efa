namespace A {
	internal sealed class ZDD {
		// Fields
		protected internal static ZDD A;

		// Fields
		internal static ZDD B;
	}
}
