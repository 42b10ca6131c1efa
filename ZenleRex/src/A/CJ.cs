using System.Drawing;
using System.Globalization;
using System.Windows.Forms;

namespace A
{
	/// <summary>
	/// A whole-number cell of HH's schedule grid (read-only for a row flagged so): only digits
	/// are typed, and each change raises D with the number (0 when empty). Written from its caller.
	/// </summary>
	public sealed class CJ : TextBox
	{
		public delegate void BJ(object sender, int copy, int row, int value);

		public event BJ D;

		private readonly int copy;
		private readonly int row;

		public CJ(int copy, int row, int number, bool readOnly)
		{
			this.copy = copy;
			this.row = row;
			this.Size = new Size(135, 20);
			this.TextAlign = HorizontalAlignment.Right;
			this.ReadOnly = readOnly;
			this.Text = number.ToString(CultureInfo.CurrentCulture);
		}

		protected override void OnKeyPress(KeyPressEventArgs e)
		{
			if (!char.IsDigit(e.KeyChar) && !char.IsControl(e.KeyChar))
			{
				e.Handled = true;
			}
			base.OnKeyPress(e);
		}

		protected override void OnTextChanged(System.EventArgs e)
		{
			base.OnTextChanged(e);
			int value;
			if (this.D != null && !this.ReadOnly)
			{
				this.D(this, this.copy, this.row, int.TryParse(this.Text, out value) ? value : 0);
			}
		}
	}
}
