namespace ZenleRex.Properties
{
	/// <summary>
	/// The program's resource strings for the slip screens, which were not shipped: each entry is
	/// its key, never text (as Strings.GetItem).
	/// </summary>
	internal static class Resources
	{
		/// <summary>
		/// Each property returns its own name, so renaming one changes the key every caller gets.
		/// These seventeen match ENTRY_TYPE_16's members, A to Q, name for name.
		/// </summary>
		internal static string T4SummaryBoxA { get { return "T4SummaryBoxA"; } }
		internal static string T4SummaryBoxB { get { return "T4SummaryBoxB"; } }
		internal static string T4SummaryBoxC { get { return "T4SummaryBoxC"; } }
		internal static string T4SummaryBoxD { get { return "T4SummaryBoxD"; } }
		internal static string T4SummaryBoxE { get { return "T4SummaryBoxE"; } }
		internal static string T4SummaryBoxF { get { return "T4SummaryBoxF"; } }
		internal static string T4SummaryBoxG { get { return "T4SummaryBoxG"; } }
		internal static string T4SummaryBoxH { get { return "T4SummaryBoxH"; } }
		internal static string T4SummaryBoxI { get { return "T4SummaryBoxI"; } }
		internal static string T4SummaryBoxJ { get { return "T4SummaryBoxJ"; } }
		internal static string T4SummaryBoxK { get { return "T4SummaryBoxK"; } }
		internal static string T4SummaryBoxL { get { return "T4SummaryBoxL"; } }
		internal static string T4SummaryBoxM { get { return "T4SummaryBoxM"; } }
		internal static string T4SummaryBoxN { get { return "T4SummaryBoxN"; } }
		internal static string T4SummaryBoxO { get { return "T4SummaryBoxO"; } }
		internal static string T4SummaryBoxP { get { return "T4SummaryBoxP"; } }
		internal static string T4SummaryBoxQ { get { return "T4SummaryBoxQ"; } }
		/// <summary>
		/// The T4_ keys are not ENTRY_TYPE_t4's names with a prefix. T4_CPPedEmp differs from
		/// CPPedEmployee, and T4_Code40, T4_Code44 and T4_VacationPayEmp have no member. Code66,
		/// WagesInLieuOfNotice and PENSIONADJUST have no key. So a key cannot be built from a
		/// member name.
		/// </summary>
		internal static string T4_BonusTips { get { return "T4_BonusTips"; } }
		internal static string T4_Box30 { get { return "T4_Box30"; } }
		internal static string T4_CPPPensionableEarnings { get { return "T4_CPPPensionableEarnings"; } }
		internal static string T4_CPPedEmp { get { return "T4_CPPedEmp"; } }
		internal static string T4_CapGainOnSecur { get { return "T4_CapGainOnSecur"; } }
		internal static string T4_Code28 { get { return "T4_Code28"; } }
		internal static string T4_Code40 { get { return "T4_Code40"; } }
		internal static string T4_Code44 { get { return "T4_Code44"; } }
		internal static string T4_DisabilityBenefits { get { return "T4_DisabilityBenefits"; } }
		internal static string T4_EIInsurableEarnings { get { return "T4_EIInsurableEarnings"; } }
		internal static string T4_EIPremiumsEmployee { get { return "T4_EIPremiumsEmployee"; } }
		internal static string T4_EmploymentIncome { get { return "T4_EmploymentIncome"; } }
		internal static string T4_IncTaxDeducted { get { return "T4_IncTaxDeducted"; } }
		internal static string T4_LivingAccomBenefit { get { return "T4_LivingAccomBenefit"; } }
		internal static string T4_NetIncAdj { get { return "T4_NetIncAdj"; } }
		internal static string T4_OtherTaxableAllow { get { return "T4_OtherTaxableAllow"; } }
		internal static string T4_PIPPmtToQC { get { return "T4_PIPPmtToQC"; } }
		internal static string T4_RPPContriEmp { get { return "T4_RPPContriEmp"; } }
		internal static string T4_RRSPComPeriod { get { return "T4_RRSPComPeriod"; } }
		internal static string T4_UnionDues { get { return "T4_UnionDues"; } }
		internal static string T4_VacationPayEmp { get { return "T4_VacationPayEmp"; } }
	}
}
