namespace A
{
	/// <summary>
	/// Handler that receives the sender plus the string passed as form.
	/// </summary>
	public delegate void GI(object sender, string form);
}
