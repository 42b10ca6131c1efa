namespace ZenleRex.TaxEngine
{
	// Names the tax form processors use for tables, columns and the processors of other forms
	// (those processors were not shipped).

	public sealed partial class TaxEngine
	{
		public const string NETFILE_DATA = "NETFILE";
		public const string NETFILE_USERPOSTED = "UserPosted";
		public const string NETFILE_USERRECEIVED = "UserReceived";
	}

	public static partial class TaxFormT1Processor
	{
		public const string IDX_PROVINCE = "Province";
	}

	public static partial class TaxFormT776Processor
	{
		public const string PROCESSOR_PNAME = "T776";
		public const int T776COUNT = 5;
	}

	public static partial class TaxFormTP1Processor
	{
		public const string PROCESSOR_PNAME = "TP1";
	}

	public static partial class UserTaxForm
	{
		public const string FORMN_MBTAX = "MBTAX";
		public const string FORMN_T2091 = "T2091";
	}

	public static partial class Browse
	{
		public static class UserInfo
		{
			public const string COL_LAST_NAME = "LastName";
		}
	}

	public enum Platform
	{
		Windows,
		Mac,
		iOS,
		Android
	}

	public static partial class TaxApplication
	{
		public static Platform CurrentPlatform = Platform.Windows;

		/// <summary>
		/// This edition netfiles (the program has the netfile wizard).
		/// </summary>
		public static bool IsProductVersionNetfile = true;
	}

	public static partial class TaxGlobalContants
	{
		/// <summary>
		/// Suffix of the version text for a study edition; none here.
		/// </summary>
		public const string Study = "";

		/// <summary>
		/// Federal limit on adoption expenses (2023).
		/// </summary>
		public const double AdoptionExpFedMax = 18210;

		/// <summary>
		/// Provincial limits on adoption expenses. Manitoba's is a fixed 10,000 and Yukon's is the
		/// federal one; the other provinces' own limits were not shipped, so the federal limit
		/// stands in for them.
		/// </summary>
		public const double AdoptionExpMBMax = 10000;
		public const double AdoptionExpYTMax = AdoptionExpFedMax;
		public const double AdoptionExpABMax = AdoptionExpFedMax;
		public const double AdoptionExpBCMax = AdoptionExpFedMax;
		public const double AdoptionExpONMax = AdoptionExpFedMax;
		public const double AdoptionExpNLMax = AdoptionExpFedMax;

		/// <summary>
		/// Caps on the medical expenses claimed for attendant care, van adaptation and moving
		/// (federal, and Ontario's, which are the same).
		/// </summary>
		public const double MedicalExpAtt = 10000;
		public const double MedicalExpVan = 5000;
		public const double MedicalExpMov = 2000;
		public const double MedicalExpONAtt = MedicalExpAtt;
		public const double MedicalExpONVan = MedicalExpVan;
		public const double MedicalExpONMov = MedicalExpMov;
	}
}
