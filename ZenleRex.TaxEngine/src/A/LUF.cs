/*
 * Keeps one shared LUF instance, created at type initialization, in writable field A.
 */
namespace A
{
	internal sealed class LUF
	{
		protected internal static LUF A = new LUF();
	}
}
