namespace ZenleRex
{
	/// <summary>
	/// Captions of the T1 tabs. Their string table was not shipped, so each caption is its name.
	/// </summary>
	internal static class ResourceUtil
	{
		internal static readonly string g_closeFormTabCaption	= "g_closeFormTabCaption";
		internal static readonly string g_t1p234TabCaption		= "g_t1p234TabCaption";
	}
}
