namespace A
{
	/// <summary>
	/// Handler that receives only the sender, with no event data.
	/// </summary>
	public delegate void FI(object sender);
}
