using System.Drawing;
using System.Windows.Forms;

namespace A
{
	/// <summary>
	/// A text cell of HH's schedule grid (a line's description or its line number), one 30-pixel
	/// band high. It holds the text in both of the schedule's wordings and F picks the one shown;
	/// a line number is bold. Written from its caller.
	/// </summary>
	public sealed class YJ : Label
	{
		private readonly string first;
		private readonly string second;

		public YJ(string first, string second, ContentAlignment alignment, bool bold)
		{
			this.first = first;
			this.second = second;
			this.TextAlign = alignment;
			this.Size = new Size(300, 30);
			this.Font = new Font(IK.B(323), 9f, bold ? FontStyle.Bold : FontStyle.Regular, GraphicsUnit.Point, 0);
			this.Text = first;
		}

		public void F(bool A)
		{
			this.Text = A ? this.second : this.first;
		}
	}
}
