/*
 * Keeps one shared LUCB instance, created at type initialization, in writable field A.
 */
namespace A
{
	internal sealed class LUCB
	{
		protected internal static LUCB A = new LUCB();
	}
}
