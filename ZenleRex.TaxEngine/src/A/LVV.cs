/*
 * Keeps one shared LVV instance, created at type initialization, in writable field A.
 */
namespace A
{
	internal sealed class LVV
	{
		protected internal static LVV A = new LVV();
	}
}
