/*
 * Declares a sealed internal class holding one static field of its own type.
 */
namespace A {
	using System.Runtime.CompilerServices;

	internal sealed class KED {
		// Fields
		protected internal static KED A;
	}
}
