/*
 * Declares a sealed internal class holding one static field of its own type.
 */
namespace A {
	internal sealed class WGD {
		protected internal static WGD A;
	}
}
