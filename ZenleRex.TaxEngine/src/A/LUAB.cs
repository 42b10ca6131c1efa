/*
 * Keeps one shared LUAB instance, created at type initialization, in writable field A.
 */
namespace A
{
	internal sealed class LUAB
	{
		protected internal static LUAB A = new LUAB();
	}
}
