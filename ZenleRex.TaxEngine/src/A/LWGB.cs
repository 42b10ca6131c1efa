/*
 * Keeps one shared LWGB instance, created at type initialization, in writable field A.
 */
namespace A
{
	internal sealed class LWGB
	{
		protected internal static LWGB A = new LWGB();
	}
}
