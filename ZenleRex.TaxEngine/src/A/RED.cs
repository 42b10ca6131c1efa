/*
 * Declares a sealed internal class holding one static field of its own type.
 */
namespace A {
	using System.Reflection.Emit;
	using System.Security.Cryptography;
	using System.Security.Permissions;

	internal sealed class RED {
		// Fields
		protected internal static RED A;
	}
}
