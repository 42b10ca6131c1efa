/*
 * Ties the form tab group to the tax engine's list of provincial forms. Adding and removing a tab
 * is reported to the engine, and AddForms also reopens every form the engine lists. TouchUpPage
 * edits page images by deleting or vertically shifting the rectangular areas described by
 * BarCodeSpace entries, and replaces edition labels at fixed points. Subclasses may override the
 * page file names and the BarCodeSpace tables.
 */
using System;
using System.Windows.Forms;
using System.Collections.Specialized;
using System.Drawing;
using Crownwood.Magic.Controls;
using ZenleRex.TaxEngine;
using TaxFormGraphics;
using TabPage = Crownwood.Magic.Controls.TabPage;

namespace ZenleRex
{
	public abstract class ZenleRexProvForms: ZenleRexForms 
	{
		/// <summary>
		/// Set only to false by the code here.
		/// </summary>
		protected bool PrintAll = false;

		public ZenleRexProvForms(TaxEngineManager taxEngine, TabGroupLeaf tabG, int deviceWidth, int deviceHeight):base(taxEngine,tabG,deviceWidth,deviceHeight)
		{
			PrintAll = false;
		}

		protected static string s2Enlabel="TP-726.3, Ed. 05-05 (english)";
		protected static string s2Frlabel="TP-726.3, Ed. 05-05 (french)";
		protected static string s11Enlabel="TP-726.7, Ed. 05-05 (english)";
		protected static string s11Frlabel="TP-726.7, Ed. 05-05 (french)";
		protected static string wrkEnLabel="TP-1015.9WP, Ed. 06-05 (english)";
		protected static string wrkFrLabel="TP-1015.9WP, Ed. 06-05 (french)";

		public override void FormAdded(string name)
		{
			taxEngine.AddProvForm(name);
		}

		public virtual string T1P1
		{
			get
			{
				return "TP-1(01)-E-FormI.1048.pdf";
			}
		}
		public virtual string T1P2
		{
			get
			{
				return "TP-2(09)-E-S1E.2298.pdf";
			}
		}
		public virtual string T1P3
		{
			get
			{
				return "2006_4._2006.TP.1._TaxReturnAdult.fillable.f.pdf";
			}
		}
		public virtual string T1P4
		{
			get
			{
				return "TP-726(01)-E-S9.2778.pdf";
			}
		}
		public virtual string T1PD2
		{
			get
			{
				return "TP-337(01)-P3-E-S3.3359.pdf";
			}
		}
		public virtual string T1PD3
		{
			get
			{
				return "TP-337(01)-S4-E-S4.3360.pdf";
			}
		}


		public virtual void ReplaceFedForms(ZenleRexForms forms)
		{
		}

		/// <summary>
		/// One area for pages whose name contains "_P_1"; subclasses may return a different table.
		/// </summary>
		public virtual BarCodeSpace[] BarCodeOffsetP1
		{
			get
			{
				BarCodeSpace[] bcof = new BarCodeSpace[1]{new BarCodeSpace(new Point(46,909),new Point(1260,1334))};
				return bcof;
			}
		}
		public virtual BarCodeSpace[] BarCodeOffsetP3
		{
			get
			{
				// Areas used for "_P_2" pages; the third argument, where given, is passed as a
				// vertical offset.
				BarCodeSpace[] bcof = new BarCodeSpace[5]{	new BarCodeSpace(new Point(42,28),new Point(796,162)),
														  new BarCodeSpace(new Point(32,1070),new Point( 1279,1465),25),
														  new BarCodeSpace(new Point(32,1021),new Point(440,1095),25),
														  new BarCodeSpace(new Point(42,150),new Point( 1279,1053),-100),
														  new BarCodeSpace(new Point(32,1007),new Point(1232,1590),-75)};
				return bcof;
			}
		}

		/// <summary>
		/// Pages are picked by substring of their name, and the first match wins in the order _P_1,
		/// _P_2, _P_3. For each area, Delete chooses between clearing the area and shifting it by
		/// y_off.
		/// </summary>
		public virtual void TouchUpPage(string pageName, TaxFormPage pt)
		{
			if(pageName.IndexOf("_P_1")!=-1)
			{
				BarCodeSpace[] bcof = this.BarCodeOffsetP1;
				for(int i=0;i<bcof.Length;i++)
				{
					if(bcof[i].Delete)
						pt.DeleteWhithin(bcof[i].pt1,bcof[i].pt2);
					else
						pt.ShiftY(bcof[i].pt1,bcof[i].pt2,bcof[i].y_off);
				}
			}
			else if(pageName.IndexOf("_P_2")!=-1)
			{
				// English and French labels are both given, and the same point is used for either
				// language.
				pt.SubstLabel(new Point(1190,48),s2Enlabel,s2Frlabel);
				BarCodeSpace[] bcof = this.BarCodeOffsetP3;
				for(int i=0;i<bcof.Length;i++)
				{
					if(bcof[i].Delete)
						pt.DeleteWhithin(bcof[i].pt1,bcof[i].pt2);
					else
						pt.ShiftY(bcof[i].pt1,bcof[i].pt2,bcof[i].y_off);
				}
			}
			else if(pageName.IndexOf("_P_3")!=-1)
			{
				pt.SubstLabel(new Point(1190,47),s11Enlabel,s11Frlabel);
			}
		}

		public override void FormRemoved(string name)
		{
			taxEngine.RemoveProvForm(name);
		}


		/// <summary>
		/// AddForm skips forms that are already shown, so forms the engine lists that were just
		/// added by the base pass are not duplicated.
		/// </summary>
		public override void AddForms()
		{
			base.AddForms();
			StringCollection provForms = taxEngine.GetProvForms();
			foreach(string frm in provForms)
				AddForm(frm);

			if(formTG.TabPages.Count!=0)
				formTG.TabPages[0].Selected = true;
		}

		/// <summary>
		/// Returns true in every case and sets added whenever no tab matched, even if AllForms has
		/// no form of that name; every matching open tab is selected.
		/// </summary>
		public override bool GoToForms(string toForm, out bool added)
		{
			bool finded = false;
			added = false;
	
			foreach(TabPage tpage in formTG.TabPages)
				if(tpage.Name.Equals(toForm))
				{
					tpage.Selected = true;
					finded = true;
				}
			if(!finded)
			{
				added = true;
				AddForm(toForm);
			}				


			return true;
		}

	}
}
