/*
 * Keeps one shared LWE instance, created at type initialization, in writable field A.
 */
namespace A
{
	internal sealed class LWE
	{
		protected internal static LWE A = new LWE();
	}
}
