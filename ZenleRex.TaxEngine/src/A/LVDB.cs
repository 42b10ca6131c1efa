/*
 * Keeps one shared LVDB instance, created at type initialization, in writable field A.
 */
namespace A
{
	internal sealed class LVDB
	{
		protected internal static LVDB A = new LVDB();
	}
}
