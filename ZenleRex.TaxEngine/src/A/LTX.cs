/*
 * Keeps one shared LTX instance, created at type initialization, in writable field A.
 */
namespace A
{
	internal sealed class LTX
	{
		protected internal static LTX A = new LTX();
	}
}
