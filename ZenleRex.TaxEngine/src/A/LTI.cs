/*
 * Keeps one shared LTI instance, created at type initialization, in writable field A.
 */
namespace A
{
	internal sealed class LTI
	{
		protected internal static LTI A = new LTI();
	}
}
