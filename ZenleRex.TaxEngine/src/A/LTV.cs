/*
 * Keeps one shared LTV instance, created at type initialization, in writable field A.
 */
namespace A
{
	internal sealed class LTV
	{
		protected internal static LTV A = new LTV();
	}
}
