/*
 * Keeps one shared LTR instance, created at type initialization, in writable field A.
 */
namespace A
{
	internal sealed class LTR
	{
		protected internal static LTR A = new LTR();
	}
}
