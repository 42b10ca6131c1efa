/*
 * Declares a sealed internal class holding one static field of its own type.
 */
namespace A {
	internal sealed class QFD {
		// Fields
		protected internal static QFD A;
	}
}
