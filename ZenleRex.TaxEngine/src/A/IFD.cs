/*
 * Declares a sealed internal class holding one static field of its own type.
 */
namespace A {
	internal sealed class IFD {
		protected internal static IFD A;
	}
}
