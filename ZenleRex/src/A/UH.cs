namespace A
{
	/// <summary>
	/// What keeps returns open in the program (MC.EG): AB tells whether the return A (its Z) is
	/// open there, so the batch wizard leaves it open. Written from its caller (MC).
	/// </summary>
	public interface UH
	{
		bool AB(int A);
	}
}
