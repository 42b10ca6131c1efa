namespace A
{
	/// <summary>
	/// Y: this edition outputs the return itself (printed, previewed or written to PDF), so the
	/// print wizard keeps its output page; unset, it shows where to mail the return instead.
	/// Written from its caller (RF).
	/// </summary>
	internal static class PD
	{
		internal static bool Y = true;
	}
}
