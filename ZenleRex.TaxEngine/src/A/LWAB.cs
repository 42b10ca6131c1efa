/*
 * Keeps one shared LWAB instance, created at type initialization, in writable field A.
 */
namespace A
{
	internal sealed class LWAB
	{
		protected internal static LWAB A = new LWAB();
	}
}
