/*
 * Declares a sealed internal class holding one static field of its own type.
 */
namespace A {
	using System.Runtime.CompilerServices;

	internal sealed class NGD {
		protected internal static NGD A;
	}
}
