/*
 * Keeps one shared LVK instance, created at type initialization, in writable field A.
 */
namespace A
{
	internal sealed class LVK
	{
		protected internal static LVK A = new LVK();
	}
}
