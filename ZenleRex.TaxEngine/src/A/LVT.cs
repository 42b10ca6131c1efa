/*
 * Keeps one shared LVT instance, created at type initialization, in writable field A.
 */
namespace A
{
	internal sealed class LVT
	{
		protected internal static LVT A = new LVT();
	}
}
