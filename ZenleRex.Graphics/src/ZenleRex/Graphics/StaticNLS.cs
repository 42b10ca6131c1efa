namespace ZenleRex.Graphics
{
	/// <summary>
	/// Fixed texts the form components build names and cell contents from.
	/// </summary>
	public static class StaticNLS
	{
		public const string FontFamilyDefault = "Arial";
		public const string CellSuffix = "Cell";
		public const string DefaultNull = "";
		public const string BlankSpace = " ";
	}

	/// <summary>
	/// Field types under the names the cell components compare with.
	/// </summary>
	public static class TaxFormFieldTypes
	{
		public const FieldType Output = FieldType.OutputOnly;
	}

	/// <summary>
	/// Check boxes the user ticks are input fields.
	/// </summary>
	public static class TaxFormComponentFieldType
	{
		public const FieldType INCOME = FieldType.InputOnly;
	}
}
