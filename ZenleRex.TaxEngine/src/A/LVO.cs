/*
 * Keeps one shared LVO instance, created at type initialization, in writable field A.
 */
namespace A
{
	internal sealed class LVO
	{
		protected internal static LVO A = new LVO();
	}
}
