using System.Drawing;
using System.Windows.Forms;

namespace A
{
	/// <summary>
	/// A text cell of HH's schedule grid (read-only for a row flagged so); each change raises E
	/// with the text. The row's fifth column is taken but nothing says what it changes for a text
	/// row. Written from its caller.
	/// </summary>
	public sealed class AJ : TextBox
	{
		public delegate void ZI(object sender, int copy, int row, string value);

		public event ZI E;

		private readonly int copy;
		private readonly int row;

		public AJ(int copy, int row, string text, string rowValue, bool readOnly)
		{
			this.copy = copy;
			this.row = row;
			this.Size = new Size(135, 20);
			this.ReadOnly = readOnly;
			this.Text = text;
		}

		protected override void OnTextChanged(System.EventArgs e)
		{
			base.OnTextChanged(e);
			if (this.E != null && !this.ReadOnly)
			{
				this.E(this, this.copy, this.row, this.Text);
			}
		}
	}
}
