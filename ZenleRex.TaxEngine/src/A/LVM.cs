/*
 * Keeps one shared LVM instance, created at type initialization, in writable field A.
 */
namespace A
{
	internal sealed class LVM
	{
		protected internal static LVM A = new LVM();
	}
}
