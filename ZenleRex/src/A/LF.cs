using System.Drawing;
using System.Globalization;
using System.Windows.Forms;

namespace A
{
	/// <summary>
	/// A link cell of HH's schedule grid that opens a row's details: it shows their total (N) or
	/// a chosen text (O), drawn as a link, and a click anywhere on it (an empty text too) raises F.
	/// Written from its caller.
	/// </summary>
	public sealed class LF : Label
	{
		public delegate void KF(object sender, int copy, int row);

		public event KF F;

		private readonly int copy;
		private readonly int row;

		public LF(int copy, int row, double total) : this(copy, row, "")
		{
			this.N(total);
		}

		public LF(int copy, int row, string text)
		{
			this.copy = copy;
			this.row = row;
			this.Size = new Size(135, 24);
			this.TextAlign = ContentAlignment.MiddleRight;
			this.ForeColor = Color.Blue;
			this.Font = new Font(this.Font, FontStyle.Underline);
			this.Cursor = Cursors.Hand;
			this.Text = text;
		}

		public void N(double A)
		{
			this.Text = A.ToString("N2", CultureInfo.CurrentCulture);
		}

		public void O(string A)
		{
			this.Text = A;
		}

		protected override void OnClick(System.EventArgs e)
		{
			base.OnClick(e);
			if (this.F != null)
			{
				this.F(this, this.copy, this.row);
			}
		}
	}
}
