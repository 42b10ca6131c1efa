/*
 * Keeps one shared LTY instance, created at type initialization, in writable field A.
 */
namespace A
{
	internal sealed class LTY
	{
		protected internal static LTY A = new LTY();
	}
}
