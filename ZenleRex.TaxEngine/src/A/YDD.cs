/*
 * Declares a sealed internal class holding one static field of its own type.
 */
namespace A {
	internal sealed class YDD {
		protected internal static YDD A;
	}
}
