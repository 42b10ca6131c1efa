using System.Collections.Specialized;
using Crownwood.Magic.Controls;
using ZenleRex.TaxEngine;

namespace ZenleRex
{
	/// <summary>
	/// The federal forms: the four T1 pages, whose slots CreateFedTabGroup fills. The engine keeps
	/// a list of the provincial forms only, so adding or removing one of these tells it nothing.
	/// </summary>
	public class ZenleRexFedForms : ZenleRexForms
	{
		private ZenleRexForm[] allForms = new ZenleRexForm[4];

		public ZenleRexFedForms(TaxEngineManager taxEngine, TabGroupLeaf tabG, int deviceWidth, int deviceHeight) : base(taxEngine, tabG, deviceWidth, deviceHeight)
		{
		}

		public string T1P1		{ get { return "T1P1"; } }
		public string T1P2		{ get { return "T1P2"; } }
		public string T1P3		{ get { return "T1P3"; } }
		public string T1P4		{ get { return "T1P4"; } }
		public string T1P234	{ get { return "T1P234"; } }

		public override ZenleRexForm[] AllForms
		{
			get { return allForms; }
		}

		public override StringCollection PrintForms
		{
			get
			{
				StringCollection forms = new StringCollection();
				// The four T1 pages have no page files: the print wizard prints them first from
				// the provincial T1 page files, so they are not listed again.
				foreach (ZenleRexForm form in allForms)
					if (form != null && form.formFiles != null)
						forms.Add(form.name);
				return forms;
			}
		}

		public override void FormAdded(string name)
		{
		}

		public override void FormRemoved(string name)
		{
		}
	}
}
