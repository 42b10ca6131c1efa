/*
 * Declares a sealed internal class holding one static field of its own type.
 */
namespace A {
	internal sealed class NFD {
		// Fields
		protected internal static NFD A;
	}
}
