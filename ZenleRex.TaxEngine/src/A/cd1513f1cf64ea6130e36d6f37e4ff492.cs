namespace A
{
	/// <summary>
	/// Hidden-string lookup of TaxQCDataRep and the program (its table is not shipped): gives a stable key made
	/// from the number, never text.
	/// </summary>
	public static class cd1513f1cf64ea6130e36d6f37e4ff492
	{
		public static string c63b63ed8e67b13918f611d6b38bb55c1(int n)
		{
			return "S" + n;
		}
	}
}
