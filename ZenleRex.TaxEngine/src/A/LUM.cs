/*
 * Keeps one shared LUM instance, created at type initialization, in writable field A.
 */
namespace A
{
	internal sealed class LUM
	{
		protected internal static LUM A = new LUM();
	}
}
