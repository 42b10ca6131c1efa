namespace TaxEngine
{
	/// <summary>
	/// The engine column names of the T4 slip (ENTRY_TYPE_t4) and of the T4 summary
	/// (ENTRY_TYPE_16), as TSlipManager's definitions name them.
	/// </summary>
	public class T4Enum
	{
		public enum ENTRY_TYPE_16 { T4SummaryBoxA, T4SummaryBoxB, T4SummaryBoxC, T4SummaryBoxD, T4SummaryBoxE, T4SummaryBoxF, T4SummaryBoxG, T4SummaryBoxH, T4SummaryBoxI, T4SummaryBoxJ, T4SummaryBoxK, T4SummaryBoxL, T4SummaryBoxM, T4SummaryBoxN, T4SummaryBoxO, T4SummaryBoxP, T4SummaryBoxQ }
		public enum ENTRY_TYPE_t4 { CPPedEmployee, EIPremiumsEmployee, EmploymentIncome, DisabilityBenefits, CPPPensionableEarnings, EIInsurableEarnings, IncTaxDeducted, UnionDues, Box30, Code66, RRSPComPeriod, RPPContriEmp, PIPPmtToQC, LivingAccomBenefit, WagesInLieuOfNotice, PENSIONADJUST, BonusTips, OtherTaxableAllow, NetIncAdj, Code28, CapGainOnSecur }
	}
}
