/*
 * Keeps one shared LVU instance, created at type initialization, in writable field A.
 */
namespace A
{
	internal sealed class LVU
	{
		protected internal static LVU A = new LVU();
	}
}
