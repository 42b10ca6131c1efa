/*
 * Keeps one shared LWEB instance, created at type initialization, in writable field A.
 */
namespace A
{
	internal sealed class LWEB
	{
		protected internal static LWEB A = new LWEB();
	}
}
