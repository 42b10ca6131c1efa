/*
 * Declares a sealed internal class holding one static field of its own type.
 */
namespace A {
	internal sealed class VED {
		protected internal static VED A;
	}
}
