namespace A
{
	// Language of the YNM.K build's session (PQM.WZ): V the default, Z the other.
	public enum XQM
	{
		V = 0,
		Z
	}

	// Edition of the session (PQM.EZ).
	public enum SQM
	{
		V = 0,
		Z,
		K,
		A,
		M
	}
}
