using System;
using System.Windows.Forms;
using ZenleRex.Graphics;

namespace ZenleRex
{
	/// <summary>
	/// Lists the federal and provincial forms, ticked where loaded. After OK each form whose tick
	/// differs from its loaded state is flagged changed; the caller then adds or removes it.
	/// </summary>
	public class TaxFormList : System.Windows.Forms.Form
	{
		private System.Windows.Forms.Label labelFed;
		private System.Windows.Forms.Label labelProv;
		private System.Windows.Forms.CheckedListBox listFed;
		private System.Windows.Forms.CheckedListBox listProv;
		private OkCancel okCancel;
		private ZenleRexForms fedForms;
		private ZenleRexForms provForms;

		public TaxFormList(ZenleRexForms fedForms, ZenleRexForms provForms)
		{
			this.fedForms = fedForms;
			this.provForms = provForms;
			InitializeComponent();
		}

		private void InitializeComponent()
		{
			this.labelFed = new System.Windows.Forms.Label();
			this.labelProv = new System.Windows.Forms.Label();
			this.listFed = new System.Windows.Forms.CheckedListBox();
			this.listProv = new System.Windows.Forms.CheckedListBox();
			this.okCancel = new OkCancel();
			this.SuspendLayout();
			this.labelFed.Location = new System.Drawing.Point(16, 8);
			this.labelFed.Name = "labelFed";
			this.labelFed.Size = new System.Drawing.Size(280, 20);
			this.labelFed.Text = "Federal forms";
			this.listFed.CheckOnClick = true;
			this.listFed.Location = new System.Drawing.Point(16, 32);
			this.listFed.Name = "listFed";
			this.listFed.Size = new System.Drawing.Size(280, 300);
			this.listFed.TabIndex = 0;
			this.labelProv.Location = new System.Drawing.Point(312, 8);
			this.labelProv.Name = "labelProv";
			this.labelProv.Size = new System.Drawing.Size(280, 20);
			this.labelProv.Text = "Provincial forms";
			this.listProv.CheckOnClick = true;
			this.listProv.Location = new System.Drawing.Point(312, 32);
			this.listProv.Name = "listProv";
			this.listProv.Size = new System.Drawing.Size(280, 300);
			this.listProv.TabIndex = 1;
			this.okCancel.BackColor = System.Drawing.Color.DeepSkyBlue;
			this.okCancel.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.okCancel.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.okCancel.Name = "okCancel";
			this.okCancel.Size = new System.Drawing.Size(608, 46);
			this.okCancel.TabIndex = 2;
			this.okCancel.OK_Click += new System.EventHandler(this.OnOk);
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.ClientSize = new System.Drawing.Size(608, 392);
			this.Controls.Add(this.labelFed);
			this.Controls.Add(this.listFed);
			this.Controls.Add(this.labelProv);
			this.Controls.Add(this.listProv);
			this.Controls.Add(this.okCancel);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
			this.Name = "TaxFormList";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "Forms";
			this.Load += new System.EventHandler(this.OnFormLoad);
			this.ResumeLayout(false);
		}

		private void OnFormLoad(object sender, EventArgs e)
		{
			bool french = ZenleRex.taxFormLanguage == TaxFormLanguage.French;
			if (french)
			{
				this.Text = "Formulaires";
				labelFed.Text = "Formulaires fédéraux";
				labelProv.Text = "Formulaires provinciaux";
			}
			Fill(listFed, fedForms, french);
			Fill(listProv, provForms, french);
		}

		private static void Fill(CheckedListBox list, ZenleRexForms forms, bool french)
		{
			list.Items.Clear();
			if (forms == null)
				return;
			foreach (ZenleRexForm form in forms.AllForms)
				if (form != null)
					list.Items.Add(new FormItem(form, french), form.loaded);
		}

		private void OnOk(object sender, EventArgs e)
		{
			Flag(listFed);
			Flag(listProv);
			Hide();
		}

		private static void Flag(CheckedListBox list)
		{
			for (int i = 0; i < list.Items.Count; i++)
			{
				ZenleRexForm form = ((FormItem)list.Items[i]).form;
				form.changed = list.GetItemChecked(i) != form.loaded;
			}
		}

		private class FormItem
		{
			public ZenleRexForm form;
			private bool french;

			public FormItem(ZenleRexForm form, bool french)
			{
				this.form = form;
				this.french = french;
			}

			public override string ToString()
			{
				string desc = french ? form.frDesc : form.enDesc;
				return desc != null && desc.Length != 0 ? desc : form.name;
			}
		}
	}
}
