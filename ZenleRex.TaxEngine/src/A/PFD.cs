/*
 * Declares a sealed internal class holding one static field of its own type.
 */
namespace A {
	internal sealed class PFD {
		// Fields
		protected internal static PFD A;
	}
}
