/*
 * Keeps one shared LTS instance, created at type initialization, in writable field A.
 */
namespace A
{
	internal sealed class LTS
	{
		protected internal static LTS A = new LTS();
	}
}
