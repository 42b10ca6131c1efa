namespace A
{
	/// <summary>
	/// Five members, A through E, numbered 0 to 4 by default.
	/// </summary>
	public enum OC
	{
		A,
		B,
		C,
		D,
		E,
	}
}
