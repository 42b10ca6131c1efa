namespace A {
	internal sealed class XDD {
		protected internal static XDD A;
	}
}
