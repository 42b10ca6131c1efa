/*
 * Keeps one shared LVGB instance, created at type initialization, in writable field A.
 */
namespace A
{
	internal sealed class LVGB
	{
		protected internal static LVGB A = new LVGB();
	}
}
