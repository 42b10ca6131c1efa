namespace ZenleRex
{
	using System.Collections.Generic;

	/// <summary>
	/// Where the dependant medical expenses page reads whether the taxpayer is 65 or older: the
	/// table (FormDataSaveNames) and its column (FormDataTemplatePages.Folios). Their table was
	/// not shipped, so each name is its own key.
	/// </summary>
	internal static class FormDataSaveNames
	{
		internal const string PtOldIn65 = "PtOldIn65";
	}

	internal static class FormDataTemplatePages
	{
		internal static readonly Dictionary<string, string> Folios = new Dictionary<string, string>
		{
			{ FormDataSaveNames.PtOldIn65, "PtOldIn65" }
		};
	}
}
