using System.Collections.Specialized;
using Crownwood.Magic.Controls;
using ZenleRex.TaxEngine;

namespace ZenleRex
{
	/// <summary>
	/// The federal forms: the four T1 pages, whose slots CreateFedTabGroup fills, then the forms
	/// the explorer lists under Other Forms, which GoToForm looks for here: optional, one page each
	/// under the name the tree gives it. The engine keeps a list of the provincial forms only, so
	/// adding or removing one of these tells it nothing.
	/// </summary>
	public class ZenleRexFedForms : ZenleRexForms
	{
		private static readonly string[] otherForms = { "IN428", "IN471", "IN482", "IN459", "IN457", "IN471C", "IN471Q", "IN101", "IN120", "IN127", "IN111", "IN151", "IN114", "IN CO" };
		private ZenleRexForm[] allForms = new ZenleRexForm[4 + otherForms.Length];

		public ZenleRexFedForms(TaxEngineManager taxEngine, TabGroupLeaf tabG, int deviceWidth, int deviceHeight) : base(taxEngine, tabG, deviceWidth, deviceHeight)
		{
			for (int i = 0; i < otherForms.Length; i++)
				allForms[4 + i] = new ZenleRexForm(otherForms[i], otherForms[i], otherForms[i], otherForms[i], true);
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
				// the provincial T1 page files, so they are not listed again. The other forms
				// print when they are open.
				foreach (ZenleRexForm form in allForms)
					if (form != null && form.formFiles != null && form.loaded)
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
