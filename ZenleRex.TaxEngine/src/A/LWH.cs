/*
 * Keeps one shared LWH instance, created at type initialization, in writable field A.
 */
namespace A
{
	internal sealed class LWH
	{
		protected internal static LWH A = new LWH();
	}
}
