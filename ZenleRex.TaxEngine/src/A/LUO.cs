/*
 * Keeps one shared LUO instance, created at type initialization, in writable field A.
 */
namespace A
{
	internal sealed class LUO
	{
		protected internal static LUO A = new LUO();
	}
}
