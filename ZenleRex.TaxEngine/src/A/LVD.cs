/*
 * Keeps one shared LVD instance, created at type initialization, in writable field A.
 */
namespace A
{
	internal sealed class LVD
	{
		protected internal static LVD A = new LVD();
	}
}
