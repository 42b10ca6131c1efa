namespace A
{
	/// <summary>
	/// Hidden-string lookup of TaxQCDataRep (its table is not shipped): gives a stable key made
	/// from the number, never text.
	/// </summary>
	internal static class cd1513f1cf64ea6130e36d6f37e4ff492
	{
		internal static string c63b63ed8e67b13918f611d6b38bb55c1(int n)
		{
			return "S" + n;
		}
	}
}
