namespace A
{
	// State of a KQM entry (KQM.T): a new entry starts in V. Members as the callers name them.
	public enum ZQM
	{
		V
	}
}
