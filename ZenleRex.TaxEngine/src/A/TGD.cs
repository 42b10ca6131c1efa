/*
 * Declares a sealed internal class holding one static field of its own type.
 */
namespace A {
	using System.Reflection.Emit;

	internal sealed class TGD {
		protected internal static TGD A;
	}
}
