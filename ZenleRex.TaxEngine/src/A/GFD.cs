/*
 * Declares a sealed internal class holding one static field of its own type.
 */
namespace A {
	internal sealed class GFD {
		protected internal static GFD A;
	}
}
