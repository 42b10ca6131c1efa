namespace A
{
	// State of a session's file entry in the 2012 engine build (CGD.K; its YNM.K twin is KQM.T).
	// Written from its callers: A, the state a new entry starts in.
	public enum BGD
	{
		A
	}
}
