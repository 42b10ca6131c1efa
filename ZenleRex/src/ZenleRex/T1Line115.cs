using System;
using System.Windows.Forms;
using ZenleRex.Graphics;
using ZenleRex.TaxEngine;

namespace ZenleRex
{
	/// <summary>
	/// Line 115, other pensions and superannuation: the amount the engine keeps in UserT1Line115,
	/// column L115 (TaxFormProcessor credits 15% of it).
	/// </summary>
	public class T1Line115 : System.Windows.Forms.Form
	{
		private const string Table = "UserT1Line115";
		private const string Column = "L115";

		private System.Windows.Forms.Label labelLine115;
		private System.Windows.Forms.TextBox textLine115;
		private OkCancel okCancel;
		private TaxEngineManager m_TaxEngine;

		public T1Line115(TaxEngineManager taxEngine)
		{
			m_TaxEngine = taxEngine;
			InitializeComponent();
		}

		private void InitializeComponent()
		{
			this.labelLine115 = new System.Windows.Forms.Label();
			this.textLine115 = new System.Windows.Forms.TextBox();
			this.okCancel = new OkCancel();
			this.SuspendLayout();
			this.labelLine115.Location = new System.Drawing.Point(16, 24);
			this.labelLine115.Name = "labelLine115";
			this.labelLine115.Size = new System.Drawing.Size(360, 20);
			this.labelLine115.Text = "Line 115 - Other pensions and superannuation";
			this.textLine115.Location = new System.Drawing.Point(384, 22);
			this.textLine115.Name = "textLine115";
			this.textLine115.Size = new System.Drawing.Size(120, 20);
			this.textLine115.TabIndex = 0;
			this.textLine115.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.okCancel.BackColor = System.Drawing.Color.DeepSkyBlue;
			this.okCancel.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.okCancel.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.okCancel.Name = "okCancel";
			this.okCancel.Size = new System.Drawing.Size(528, 46);
			this.okCancel.TabIndex = 1;
			this.okCancel.OK_Click += new System.EventHandler(this.OnOk);
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.ClientSize = new System.Drawing.Size(528, 116);
			this.Controls.Add(this.labelLine115);
			this.Controls.Add(this.textLine115);
			this.Controls.Add(this.okCancel);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
			this.Name = "T1Line115";
			this.ShowInTaskbar = false;
			this.Text = "T1 Line 115";
			this.TopMost = true;
			this.Load += new System.EventHandler(this.OnFormLoad);
			this.ResumeLayout(false);
		}

		private void OnFormLoad(object sender, EventArgs e)
		{
			if (ZenleRex.taxFormLanguage == TaxFormLanguage.French)
				labelLine115.Text = "Ligne 115 - Autres pensions et pensions de retraite";
			// The stored amount is shown with two decimals, so 12.5 appears as "12.50".
			textLine115.Text = m_TaxEngine.GetValue(Table, Column).ToString("0.00");
		}

		/// <summary>
		/// An amount that does not read as a number keeps the dialog open.
		/// </summary>
		private void OnOk(object sender, EventArgs e)
		{
			double amount;
			// Empty text is read as zero, so clearing the box saves 0 rather than being refused.
			if (!double.TryParse(textLine115.Text.Length == 0 ? "0" : textLine115.Text, out amount))
			{
				DialogResult = DialogResult.None;
				textLine115.Focus();
				return;
			}
			// Only a parsed amount reaches the engine. A rejected entry returns above and writes
			// nothing.
			m_TaxEngine.SetData(Table, Column, 0, amount);
			Hide();
		}
	}
}
