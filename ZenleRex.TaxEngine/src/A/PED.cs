/*
 * Declares a sealed internal class holding one static field of its own type.
 */
namespace A {
	using System.Reflection.Emit;

	internal sealed class PED {
		// Fields
		protected internal static PED A;
	}
}
