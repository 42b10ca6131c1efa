/*
 * Keeps one shared LVAB instance, created at type initialization, in writable field A.
 */
namespace A
{
	internal sealed class LVAB
	{
		protected internal static LVAB A = new LVAB();
	}
}
