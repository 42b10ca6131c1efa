using System.Collections.Specialized;
using Crownwood.Magic.Controls;
using System.Windows.Forms;
using ZenleRex.TaxEngine;
using PrintEngine;

namespace ZenleRex
{
	/// <summary>
	/// Summary description for ZenleRexOnForms.
	/// </summary>
	public class  ZenleRexOnForms : ZenleRexProvForms
	{
		/// <summary>
		/// Constructor
		/// </summary>
		/// <param name="taxEngine"></param>
		/// <param name="tabG"></param>
		public ZenleRexOnForms(TaxEngineManager taxEngine, 
			TabGroupLeaf tabG, int deviceWidth, int deviceHeight) : base(taxEngine, 
			tabG, deviceWidth, deviceHeight) 
		{
		}

		private static string[] s1LineHelper  = {"ZenleRex2.Schedule1", "Line1", "Help"};


		/// <summary>
		/// This static table is shared by every instance, and AllForms hands out the array itself.
		/// </summary>
		private static ZenleRexForm[] mAllForms = {
				new ZenleRexForm("T1FinancialDetail", -1, s1LineHelper, "Schedule1Reports.srf", "Schedule1.xml", false),
				new ZenleRexForm("T1FinancialDetail2", "T1_Schedule1", "Schedule1Reports2.srf", "Schedule1-2.xml", false),

				// PDF form widgets ....
				new ZenleRexForm("Schedule2", "T1_Schedule2", s2Enlabel, s2Frlabel, true),
				new ZenleRexForm("Schedule11", "T1_Schedule11", s11Enlabel, s11Frlabel, true),
				new ZenleRexForm("PA", "PA", "Schedule NB1 - Distribution of Income Over Four or More Provinces",
					"Annexe NB1 - Répartition du revenu dans quatre provinces ou plus", true),
				new ZenleRexForm("WorkSheet1", "Worksheet1", "Worksheet2", wrkEnLabel, wrkFrLabel, true)			// worksheet 1
			};
	
		public override ZenleRexForm[] AllForms
		{
			get
			{
				return mAllForms;
			}
		}

		#region "Override properties ...."
		public override string T1P1
		{get{return "ZenleRex2.T1P1";}}

		public override string T1P4
		{get{return "ZenleRex2.T1P4NB";}}

		/// <summary>
		/// A new list is built on each read, so PrintAll and the schedule amounts are checked again
		/// every time. The order of names must match the TaxForms ids.
		/// </summary>
		public override StringCollection PrintForms
		{
			get
			{
				StringCollection aList = new StringCollection();

				// TaxForms id must in in sequnce order from aList (defined in PrintedTaxForm.cs, TaxForms)

				// first add the provincial forms in sequnce order
				// check if we need to print this particular type of forms, entered any data to this forms

				int i = aList.Add("T1FinancialDetail");							// must be there, cannot be deleted/hidden

				i = aList.Add("T1FinancialDetail2"); // Add in sequence - different name file
			
				// Schedule2 prints only under PrintAll or when one of its two amounts is not zero.
				if (PrintAll || GetValue("Schedule2", "AboveLine2") != 0 || 
					GetValue("Schedule2", "BelowLine2") != 0)
					aList.Add("Schedule2");

				// Schedule11 prints only under PrintAll or when any of its five amounts is not
				// zero.
				if (PrintAll || GetValue("Schedule11", "AboveLine1100")!=0 || GetValue("Schedule11", "QualifyingAssetsB")!=0 || GetValue("Schedule11", "NonQualifyingAssetsB")!=0 || 
					GetValue("Schedule11", "QualifyingAssetsD")!=0 || GetValue("Schedule11", "NonQualifyingAssetsD")!=0)
					aList.Add("Schedule11"); // Add in sequence - different name file

				return aList;
			}
		}

		#endregion

	}
}
