/*
 * Keeps one shared LUDB instance, created at type initialization, in writable field A.
 */
namespace A
{
	internal sealed class LUDB
	{
		protected internal static LUDB A = new LUDB();
	}
}
