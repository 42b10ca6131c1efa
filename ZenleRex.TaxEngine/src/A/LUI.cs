/*
 * Keeps one shared LUI instance, created at type initialization, in writable field A.
 */
namespace A
{
	internal sealed class LUI
	{
		protected internal static LUI A = new LUI();
	}
}
