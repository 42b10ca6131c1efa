/*
 * Declares a sealed internal class holding one static field of its own type.
 */
namespace A {
	using System.Reflection.Emit;
	using System.Security.Cryptography;

	internal sealed class AED {
		protected internal static AED A;
	}
}
