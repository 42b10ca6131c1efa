/*
 * Declares a sealed internal class holding one static field of its own type.
 */
namespace A {
	using System.Reflection.Emit;
	using System.Runtime;

	internal sealed class QGD {
		// Fields
		internal static QGD A;
	}
}
