/*
 * Keeps one shared LUGB instance, created at type initialization, in writable field A.
 */
namespace A
{
	internal sealed class LUGB
	{
		protected internal static LUGB A = new LUGB();
	}
}
