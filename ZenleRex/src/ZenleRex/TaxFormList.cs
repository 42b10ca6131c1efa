namespace ZenleRex
{
	using System.Collections.Generic;
	using System.Drawing;
	using System.Windows.Forms;

	/// <summary>
	/// The forms of the return, federal then provincial, ticked when loaded. On OK each form
	/// whose tick differs from its state is marked changed; the window then adds or removes it.
	/// </summary>
	public class TaxFormList : Form
	{
		private CheckedListBox list = new CheckedListBox();
		private List<ZenleRexForm> forms = new List<ZenleRexForm>();

		public TaxFormList(ZenleRexForms fedForms, ZenleRexForms provForms)
		{
			bool french = ZenleRex.taxFormLanguage == global::ZenleRex.Graphics.TaxFormLanguage.French;
			Text = french ? "Formulaires" : "Forms";
			foreach (ZenleRexForms set in new ZenleRexForms[] { fedForms, provForms })
				if (set != null)
					foreach (ZenleRexForm form in set.AllForms)
						if (form != null)
						{
							forms.Add(form);
							list.Items.Add(form.Desc, form.loaded);
						}
			list.CheckOnClick = true;
			list.Location = new Point(12, 12);
			list.Size = new Size(400, 300);
			Controls.Add(list);
			DialogLayout.AddOkCancel(this, french, 256, 320, new Size(424, 354));
			((Button)AcceptButton).Click += delegate
			{
				for (int i = 0; i < forms.Count; i++)
					forms[i].changed = list.GetItemChecked(i) != forms[i].loaded;
			};
		}
	}
}
