/*
 * Keeps one shared LVH instance, created at type initialization, in writable field A.
 */
namespace A
{
	internal sealed class LVH
	{
		protected internal static LVH A = new LVH();
	}
}
