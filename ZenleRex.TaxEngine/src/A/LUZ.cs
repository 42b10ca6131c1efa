/*
 * Keeps one shared LUZ instance, created at type initialization, in writable field A.
 */
namespace A
{
	internal sealed class LUZ
	{
		protected internal static LUZ A = new LUZ();
	}
}
