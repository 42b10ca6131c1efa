namespace ZenleRex
{
	/// <summary>
	/// The engine table (TagString) and columns (Tags) the RRSP page keeps its answers in. Their
	/// table was not shipped, so each name is its own key.
	/// </summary>
	internal static class TagString
	{
		internal const string TAG1_ = "TAG1_";
	}

	internal static class Tags
	{
		internal const string RRSP_ContrMax_CheckboxIsChecked = "RRSP_ContrMax_CheckboxIsChecked";
		internal const string RRSP_Contribution_Spouse = "RRSP_Contribution_Spouse";
		internal const string RRSP_Contribution_Spouse_AnyfromBeforeJan = "RRSP_Contribution_Spouse_AnyfromBeforeJan";
		internal const string RRSP_Contributions = "RRSP_Contributions";
		internal const string RRSP_RRSP_LastYr_Auto = "RRSP_RRSP_LastYr_Auto";
		internal const string RRSP_Unused_another_Year = "RRSP_Unused_another_Year";
		internal const string RRSP_current_made = "RRSP_current_made";
		internal const string RRSP_transfered_spouse = "RRSP_transfered_spouse";
	}
}
