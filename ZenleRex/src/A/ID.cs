using System;
using System.Drawing;
using System.Windows.Forms;

namespace A
{
	/// <summary>
	/// YF's allowance dialog: one allowance's description P, amount N and units O, new (empty) or
	/// to edit; OK keeps what was typed. Written from YF; its rows carry the captions of YF's
	/// allowance list columns.
	/// </summary>
	public sealed class ID : Form
	{
		private TextBox descriptionText = new TextBox();
		private TextBox amountText = new TextBox();
		private TextBox unitsText = new TextBox();

		public ID()
		{
			bool french = JE.C == HUB.French;
			ZenleRex.DialogLayout.AddRow(this, IK.B(125341), this.descriptionText, 12);
			ZenleRex.DialogLayout.AddRow(this, IK.B(125225), this.amountText, 40);
			ZenleRex.DialogLayout.AddRow(this, IK.B(125398), this.unitsText, 68);
			ZenleRex.DialogLayout.AddOkCancel(this, french, 126, 100, new Size(294, 134));
			this.amountText.KeyPress += new KeyPressEventHandler(this.OnAmountKeyPress);
			this.unitsText.KeyPress += new KeyPressEventHandler(this.OnUnitsKeyPress);
		}

		public ID(string description, double amount, int units) : this()
		{
			this.descriptionText.Text = description;
			this.amountText.Text = amount == 0 ? "" : Convert.ToString(amount);
			this.unitsText.Text = units == 0 ? "" : Convert.ToString(units);
		}

		public string P
		{
			get { return this.descriptionText.Text; }
		}

		public double N
		{
			get { return IG.F(this.amountText.Text); }
		}

		/// <summary>Units typed, 0 when none.</summary>
		public int O
		{
			get
			{
				int units;
				return int.TryParse(this.unitsText.Text, out units) ? units : 0;
			}
		}

		private void OnAmountKeyPress(object sender, KeyPressEventArgs e)
		{
			e.Handled = !IG.D(this.amountText.Text, e.KeyChar);
		}

		private void OnUnitsKeyPress(object sender, KeyPressEventArgs e)
		{
			e.Handled = !char.IsDigit(e.KeyChar) && !char.IsControl(e.KeyChar);
		}
	}
}
