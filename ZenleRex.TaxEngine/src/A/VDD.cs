/*
 * Declares a sealed internal class holding one static field of its own type.
 */
namespace A {
	internal sealed class VDD {
		protected internal static VDD A;
	}
}
