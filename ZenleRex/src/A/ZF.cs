namespace A
{
	/// <summary>
	/// Handler that receives the sender plus an int tick value.
	/// </summary>
	public delegate void ZF(object sender, int tick);
}
