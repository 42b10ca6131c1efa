namespace A
{
	internal sealed class JM
	{
		/// <summary>
		/// Single static instance slot of its own type, null until assigned.
		/// </summary>
		internal static JM A;

		/// <summary>
		/// Keeps the folder a file was saved in as the one RK.B gives next time (the program's save
		/// folder). Written from its caller (HI).
		/// </summary>
		internal static void B(string A)
		{
			ZenleRex.TaxEngine.ApplicationStorage.TaxFileSaveDir = A;
		}
	}
}
