/*
 * Keeps one shared LWJ instance, created at type initialization, in writable field A.
 */
namespace A
{
	internal sealed class LWJ
	{
		protected internal static LWJ A = new LWJ();
	}
}
