using System;
using System.Drawing;
using System.Windows.Forms;

namespace A
{
	/// <summary>
	/// YF's tax-offsets dialog for one employee: the four offset amounts start from the values
	/// given and come back as DB to GB; HB (the primary maintenance figure) is the sum of the first
	/// two and IB (the subsequent one) the sum of the last two, shown as they are typed. Written
	/// from YF; the two results carry the captions of YF's maintenance boxes.
	/// </summary>
	public sealed class UC : Form
	{
		private TextBox[] amounts = new TextBox[] { new TextBox(), new TextBox(), new TextBox(), new TextBox() };
		private TextBox primaryText = new TextBox();
		private TextBox subsequentText = new TextBox();

		public UC(ZUB data, double first, double second, double third, double fourth)
		{
			double[] values = new double[] { first, second, third, fourth };
			for (int i = 0; i < 4; i++)
			{
				ZenleRex.DialogLayout.AddRow(this, "", this.amounts[i], 12 + 28 * i);
				this.amounts[i].Text = values[i] == 0 ? "" : Convert.ToString(values[i]);
				this.amounts[i].KeyPress += new KeyPressEventHandler(this.OnAmountKeyPress);
				this.amounts[i].TextChanged += new EventHandler(this.OnAmountChanged);
			}
			this.primaryText.ReadOnly = this.subsequentText.ReadOnly = true;
			ZenleRex.DialogLayout.AddRow(this, IK.B(124009), this.primaryText, 124);
			ZenleRex.DialogLayout.AddRow(this, IK.B(123961), this.subsequentText, 152);
			ZenleRex.DialogLayout.AddOkCancel(this, JE.C == HUB.French, 126, 184, new Size(294, 218));
			this.OnAmountChanged(null, null);
		}

		public double DB { get { return IG.F(this.amounts[0].Text); } }
		public double EB { get { return IG.F(this.amounts[1].Text); } }
		public double FB { get { return IG.F(this.amounts[2].Text); } }
		public double GB { get { return IG.F(this.amounts[3].Text); } }
		public double HB { get { return this.DB + this.EB; } }
		public double IB { get { return this.FB + this.GB; } }

		private void OnAmountKeyPress(object sender, KeyPressEventArgs e)
		{
			e.Handled = !IG.D(((TextBox)sender).Text, e.KeyChar);
		}

		private void OnAmountChanged(object sender, EventArgs e)
		{
			this.primaryText.Text = string.Format(IK.B(11882), this.HB);
			this.subsequentText.Text = string.Format(IK.B(11882), this.IB);
		}
	}
}
