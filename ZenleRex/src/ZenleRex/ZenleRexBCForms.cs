/*
 * Supplies the British Columbia form set: a fixed table of forms with their labels, a hook that
 * swaps the tax forms attached to the "BUSI" form, and a print list. The print list is built from
 * line values read through GetValue, so it reflects whatever values the engine holds each time the
 * property is read.
 */
using System.Collections.Specialized;
using Crownwood.Magic.Common;
using Crownwood.Magic.Controls;
using Crownwood.Magic.Docking;
using Crownwood.Magic.Menus;
using ZenleRex.TaxEngine;

namespace ZenleRex
{
	/// <summary>
	/// This class contains British Columbia specific forms.
	/// </summary>
	public class ZenleRexBCForms:ZenleRexProvForms
	{
		public ZenleRexBCForms(TaxEngineManager taxEngine,TabGroupLeaf tabG,int deviceWidth, int deviceHeight):base(taxEngine,tabG,deviceWidth,deviceHeight)
		{
			
		}

		#region vars
		/// <summary>
		/// The print logic picks entries by position (index 2 for "T-ABOV-2", index 3 for
		/// "T-ELECT"), so reordering this array changes which form's lines are checked.
		/// </summary>
		private	ZenleRexForm[] allForms ={
													   new ZenleRexForm("SALES3"		,-1,FedForms,"Sales/Outside Cdn/Farming",	"Sales",false),
													   new ZenleRexForm("SCHR"			,"Interest/Other Income",	"Interest/Other Income",				"Interest/Other Income",					false),
													   new ZenleRexForm("T-ABOV-2"		,"Above line deductions",					s2Enlabel,								s2Frlabel,									true),
													   new ZenleRexForm("T-ELECT"		,"Elections Canada",						s11Enlabel,								s11Frlabel,									true),
													   new ZenleRexForm("T1-2F"		,"General (federal)",						"General (federal)",					"General (federal)",						true),
													   new ZenleRexForm("BC428"		,"General (Provincial)",					"General (Provincial)",					"General (Provincial)",						true),
													   new ZenleRexForm("SCHEDG"		,"Schedule G Business",						"Annexe G t...",						"Schedule G General (federal)",				"Northern residents (Provincial)",	true),
													   new ZenleRexForm("SALES428G"	,"Schedule G Business Pro",					"Schedule G Business Pro",				wrkEnLabel,									wrkFrLabel,							false)
												   };

		#endregion

		#region properties

		/// <summary>
		/// Static so the allForms field initializer can refer to it; only the "SALES3" entry
		/// receives it.
		/// </summary>
		private static  string[] FedForms={"T2203307","4214305","T224E04"};
		/// <summary>
		/// Forms contained in the program and an its entry point
		/// </summary>
		public override ZenleRexForm[] AllForms
		{
			get
			{
				return allForms;
			}
		}


		#endregion

		#region overridden methods


		public override void ReplaceFedForms(ZenleRexForms forms)
		{
			// If no form named "BUSI" is found, the forms are left unchanged.
			ZenleRexForm anchor=forms.FindForm("BUSI");
			if(anchor!=null)
			{
				anchor.TaxForms=new string[]{
													   "SALES205",
													   "SALES301"
												   };
			}

		}

		public override StringCollection PrintForms
		{
			get
			{
				StringCollection strings1= new StringCollection();

				//always print
				strings1.Add("SALES3");
				strings1.Add("SCHR");
				


				// PrintAll short-circuits the line checks, so each form below is added without
				// reading values.
				if(PrintAll || GetValue(allForms[2].name,"Line_121")!=0 ||GetValue(allForms[2].name,"Line_79")!=0) 
				{
					strings1.Add("T-ABOV-2");

				}
				if(PrintAll || (GetValue(allForms[3].name,"Line_30")!=0 || GetValue(allForms[3].name,"Line_33")!=0 || GetValue(allForms[3].name,"Line_85")!=0 ||GetValue(allForms[3].name,"Line_124")!=0 || GetValue(allForms[3].name,"Line_107")!=0))
				{
					strings1.Add("T-ELECT");
				}
				// On this path the remaining forms are added and the list returns early;
				// "SALES428G" is added on neither path.
				if(PrintAll)
				{
					strings1.Add("T1-2F");
					strings1.Add("BC428");
					strings1.Add("SCHEDG");
					return strings1;
				}
                
						
				// "T1-2F" is included based on a line of "T2203307", not on its own values.
				if(GetValue("T2203307","Line_121")!=0) 
				{
					strings1.Add("T1-2F");
				}
				if(GetValue("BC428","Line_124")!=0) 
				{
					strings1.Add("BC428");
				}
				// Any one nonzero line is enough; for example, only Line_39 at 500 adds "SCHEDG".
				if(GetValue("SCHEDG","Line_56")!=0 ||GetValue("SCHEDG","Line_39")!=0 ||  GetValue("SCHEDG","Line_60")!=0) 
				{
					strings1.Add("SCHEDG");
				}

				return strings1;
			}
		}

		#endregion
	}
}
