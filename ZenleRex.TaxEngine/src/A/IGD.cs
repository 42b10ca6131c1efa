/*
 * Declares a sealed internal class holding one static field of its own type.
 */
namespace A {
	using System.Runtime;

	internal sealed class IGD {
		protected internal static IGD A;
	}
}
