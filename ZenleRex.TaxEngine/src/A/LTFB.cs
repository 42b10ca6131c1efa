/*
 * Keeps one shared LTFB instance, created at type initialization, in writable field A.
 */
namespace A
{
	internal sealed class LTFB
	{
		protected internal static LTFB A = new LTFB();
	}
}
