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
			Button ok = new Button(), cancel = new Button();
			ok.Text = "OK";
			ok.DialogResult = DialogResult.OK;
			ok.Location = new Point(256, 320);
			ok.Click += delegate
			{
				for (int i = 0; i < forms.Count; i++)
					forms[i].changed = list.GetItemChecked(i) != forms[i].loaded;
			};
			cancel.Text = french ? "Annuler" : "Cancel";
			cancel.DialogResult = DialogResult.Cancel;
			cancel.Location = new Point(337, 320);
			Controls.AddRange(new Control[] { list, ok, cancel });
			AcceptButton = ok;
			CancelButton = cancel;
			FormBorderStyle = FormBorderStyle.FixedDialog;
			StartPosition = FormStartPosition.CenterParent;
			ClientSize = new Size(424, 354);
		}
	}
}
