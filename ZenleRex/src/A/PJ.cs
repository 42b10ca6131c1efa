namespace A
{
	/// <summary>
	/// The type of UG's field XB, which nothing in the shipped files sets or reads; written as the
	/// bare type, since no member of it is used.
	/// </summary>
	public sealed class PJ
	{
	}
}
