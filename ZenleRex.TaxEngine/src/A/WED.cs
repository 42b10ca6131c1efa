/*
 * Declares a sealed internal class holding one static field of its own type.
 */
namespace A {
	using System.Security.Cryptography;

	internal sealed class WED {
		// Fields
		protected internal static WED A;
	}
}
