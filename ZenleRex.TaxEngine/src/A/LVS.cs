/*
 * Keeps one shared LVS instance, created at type initialization, in writable field A.
 */
namespace A
{
	internal sealed class LVS
	{
		protected internal static LVS A = new LVS();
	}
}
