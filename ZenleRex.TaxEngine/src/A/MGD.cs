/*
 * Declares a sealed internal class holding one static field of its own type.
 */
namespace A {
	internal sealed class MGD {
		// Fields
		protected internal static MGD A;
	}
}
