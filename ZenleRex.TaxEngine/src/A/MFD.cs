/*
 * Declares a sealed internal class holding one static field of its own type.
 */
namespace A {
	using System.Reflection.Emit;
	using System.Security.Cryptography;
	using System.Windows.Forms;

	internal sealed class MFD {
		// Fields
		internal static MFD A;
	}
}
