namespace A
{
	/// <summary>
	/// Four members, A through D, numbered 0 to 3 by default.
	/// </summary>
	internal enum QG
	{
		A,
		B,
		C,
		D,
	}
}
