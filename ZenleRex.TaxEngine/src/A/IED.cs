/*
 * Declares a sealed internal class holding one static field of its own type.
 */
namespace A {
	using System.Reflection.Emit;
	using System.Security.Cryptography;

	internal sealed class IED {
		protected internal static IED A;
	}
}
