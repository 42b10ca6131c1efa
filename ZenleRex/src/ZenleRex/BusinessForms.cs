using System;
using System.Windows.Forms;
using ZenleRex.Graphics;
using ZenleRex.TaxEngine;

namespace ZenleRex
{
	/// <summary>
	/// Picks one of a family's six forms (one per business), or the forms list. The family is
	/// chosen by the first of its six slots: 0 T2125, 6 T2042, 12 T2016, 18 T2036, 24 T776 (see
	/// T776Forms), 30 T1163 (see FarmForms). SelectedForm is the form's name, FORM_CALLFORMS for
	/// the forms list, or FORM_NONE when nothing was chosen.
	/// </summary>
	public class BusinessForms : System.Windows.Forms.Form
	{
		private static readonly string[] families = { "T2125", "T2042", "T2016", "T2036", "T776", "T1163" };
		private const int FormsPerFamily = 6;

		private System.Windows.Forms.ListBox listForms;
		private OkCancel okCancel;
		private string family;
		private string selectedForm = TaxEngine.Constants.FORM_NONE;

		public BusinessForms(TaxEngineManager taxEngine, int firstForm)
		{
			this.family = families[firstForm / FormsPerFamily];
			InitializeComponent();
		}

		public string SelectedForm
		{
			get { return selectedForm; }
		}

		/// <summary>The name of the family's form n (0-5): "T2125", "T2125_2", ...</summary>
		private string FormName(int n)
		{
			return n == 0 ? family : family + "_" + (n + 1);
		}

		private void InitializeComponent()
		{
			this.listForms = new System.Windows.Forms.ListBox();
			this.okCancel = new OkCancel();
			this.SuspendLayout();
			this.listForms.Location = new System.Drawing.Point(16, 16);
			this.listForms.Name = "listForms";
			this.listForms.Size = new System.Drawing.Size(360, 120);
			this.listForms.TabIndex = 0;
			this.listForms.DoubleClick += new System.EventHandler(this.OnOk);
			this.okCancel.BackColor = System.Drawing.Color.DeepSkyBlue;
			this.okCancel.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.okCancel.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.okCancel.Name = "okCancel";
			this.okCancel.Size = new System.Drawing.Size(392, 46);
			this.okCancel.TabIndex = 1;
			this.okCancel.OK_Click += new System.EventHandler(this.OnOk);
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.ClientSize = new System.Drawing.Size(392, 196);
			this.Controls.Add(this.listForms);
			this.Controls.Add(this.okCancel);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
			this.Name = "BusinessForms";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "Forms";
			this.Load += new System.EventHandler(this.OnFormLoad);
			this.ResumeLayout(false);
		}

		private void OnFormLoad(object sender, EventArgs e)
		{
			bool french = ZenleRex.taxFormLanguage == TaxFormLanguage.French;
			this.Text = (french ? "Formulaires " : "Forms ") + family;
			listForms.Items.Clear();
			for (int n = 0; n < FormsPerFamily; n++)
				listForms.Items.Add(family + " (" + (n + 1) + ")");
			listForms.Items.Add(french ? "Autres formulaires..." : "Other forms...");
		}

		private void OnOk(object sender, EventArgs e)
		{
			int n = listForms.SelectedIndex;
			if (n < 0)
				selectedForm = TaxEngine.Constants.FORM_NONE;
			else if (n == FormsPerFamily)
				selectedForm = TaxEngine.Constants.FORM_CALLFORMS;
			else
				selectedForm = FormName(n);
			DialogResult = DialogResult.OK;
			Hide();
		}
	}
}
