using System.Windows.Forms;
using A;

namespace com.evnodor.studio.main
{
	/// <summary>
	/// The navigator's (EE's) page for the return type "Individual (1040)": the page CG, which EE
	/// also shows for partnerships, and which makes or opens a client file (a CN) named by its
	/// path. R hides its Open button and S its New button, as CG's U and V. Written from its
	/// caller.
	/// </summary>
	public sealed class WC : UserControl
	{
		private readonly CG page = new CG();

		public WC()
		{
			this.Size = this.page.Size;
			this.page.Dock = DockStyle.Fill;
			this.Controls.Add(this.page);
		}

		public bool R
		{
			set { this.page.U = value; }
		}

		public bool S
		{
			set { this.page.V = value; }
		}
	}
}
