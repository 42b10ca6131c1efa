/*
 * Declares a sealed internal class holding one static field of its own type.
 */
namespace A {
	using System.Security.Cryptography;

	internal sealed class TFD {
		// Fields
		internal static TFD A;
	}
}
