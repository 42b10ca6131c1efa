/*
 * Keeps one shared LUS instance, created at type initialization, in writable field A.
 */
namespace A
{
	internal sealed class LUS
	{
		protected internal static LUS A = new LUS();
	}
}
