/*
 * Keeps one shared LWBB instance, created at type initialization, in writable field A.
 */
namespace A
{
	internal sealed class LWBB
	{
		protected internal static LWBB A = new LWBB();
	}
}
