/*
 * Keeps one shared LWDB instance, created at type initialization, in writable field A.
 */
namespace A
{
	internal sealed class LWDB
	{
		protected internal static LWDB A = new LWDB();
	}
}
