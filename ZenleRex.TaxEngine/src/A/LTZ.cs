/*
 * Keeps one shared LTZ instance, created at type initialization, in writable field A.
 */
namespace A
{
	internal sealed class LTZ
	{
		protected internal static LTZ A = new LTZ();
	}
}
