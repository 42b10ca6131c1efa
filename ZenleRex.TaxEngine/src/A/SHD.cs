/*
 * Declares a sealed internal class holding one static field of its own type.
 */
namespace A {
	internal sealed class SHD {
		// Fields
		protected internal static SHD A;
	}
}
