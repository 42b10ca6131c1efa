/*
 * Declares a sealed internal class holding one static field of its own type.
 */
namespace A {
	internal sealed class SED {
		// Fields
		protected internal static SED A;
	}
}
