using System.Drawing;
using System.Globalization;
using System.Windows.Forms;

namespace A
{
	/// <summary>
	/// An amount cell of HH's schedule grid, read-only for a row flagged so and for the column
	/// totals. Each change typed raises E with the amount; P shows a new amount (a column total).
	/// L marks an amount row that has no column total. The schedule's value for its amount fields
	/// is taken but nothing says what it changes. Written from its caller.
	/// </summary>
	public sealed class EC : TextBox
	{
		public delegate void DC(object sender, int copy, int row, double value);

		public event DC E;

		public bool L;

		private readonly int copy;
		private readonly int row;

		public EC(int copy, int row, double amount, bool readOnly, string scheduleValue)
		{
			this.copy = copy;
			this.row = row;
			this.Size = new Size(135, 20);
			this.TextAlign = HorizontalAlignment.Right;
			this.ReadOnly = readOnly;
			this.Text = amount.ToString("N2", CultureInfo.CurrentCulture);
		}

		public double P
		{
			set { this.Text = value.ToString("N2", CultureInfo.CurrentCulture); }
		}

		protected override void OnKeyPress(KeyPressEventArgs e)
		{
			if (!IG.D(this.Text, e.KeyChar))
			{
				e.Handled = true;
			}
			base.OnKeyPress(e);
		}

		protected override void OnTextChanged(System.EventArgs e)
		{
			base.OnTextChanged(e);
			if (!this.ReadOnly && this.E != null)
			{
				this.E(this, this.copy, this.row, IG.F(this.Text));
			}
		}
	}
}
