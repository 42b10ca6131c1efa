namespace ZenleRex.Graphics
{
	/// <summary>
	/// The values run from 0 to 5 in the order listed, so inserting a member shifts every later
	/// value.
	/// </summary>
	public enum FieldType
	{
		InputOnly=0,
		OutputOnly=(InputOnly+1),
		NotSupported=(OutputOnly+1),
		DontCare=(NotSupported+1),
		Computed=(DontCare+1),
		Linked=(Computed+1),
		// The user-entered field, under the names the input line and text components use.
		User=InputOnly,
		Text=InputOnly

	}

	// TaxFormLanguage is declared with the engine (ZenleRex.TaxEngine), which keeps the chosen language.
}
