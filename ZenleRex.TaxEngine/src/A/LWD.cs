/*
 * Keeps one shared LWD instance, created at type initialization, in writable field A.
 */
namespace A
{
	internal sealed class LWD
	{
		protected internal static LWD A = new LWD();
	}
}
