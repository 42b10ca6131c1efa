/*
 * Declares a sealed internal class holding one static field of its own type.
 */
namespace A {
	using System.Reflection.Emit;

	internal sealed class CED {
		protected internal static CED A;
	}
}
