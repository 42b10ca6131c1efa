using System.Drawing;
using System.Windows.Forms;

namespace A
{
	/// <summary>
	/// An empty cell of HH's totals column for a row that has no total, so each row keeps its
	/// place among the column's controls. Written from its caller.
	/// </summary>
	public sealed class RD : Label
	{
		public RD(Point location)
		{
			this.Location = location;
			this.Size = new Size(135, 30);
		}
	}
}
