/*
 * Keeps one shared LWI instance, created at type initialization, in writable field A.
 */
namespace A
{
	internal sealed class LWI
	{
		protected internal static LWI A = new LWI();
	}
}
