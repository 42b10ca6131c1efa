using System.Drawing;

namespace A
{
	/// <summary>
	/// A region of a form page, from A (top left) to B (bottom right), that a.WC applies to a view:
	/// made with two points (D set) its parts are taken off the page (IH.U); with an offset C they
	/// are moved by it (IH.T). Written from its callers.
	/// </summary>
	public sealed class KH
	{
		public Point A;
		public Point B;
		public int C;
		public bool D;

		public KH(Point topLeft, Point bottomRight)
		{
			this.A = topLeft;
			this.B = bottomRight;
			this.D = true;
		}

		public KH(Point topLeft, Point bottomRight, int offset)
		{
			this.A = topLeft;
			this.B = bottomRight;
			this.C = offset;
		}
	}
}
