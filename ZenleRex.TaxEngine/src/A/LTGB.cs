/*
 * Keeps one shared LTGB instance, created at type initialization, in writable field A.
 */
namespace A
{
	internal sealed class LTGB
	{
		protected internal static LTGB A = new LTGB();
	}
}
