using System.Windows.Forms;
using A;

namespace com.evnodor.studio.main
{
	/// <summary>
	/// The navigator's (EE's) page for the return type "S-Corp (1120S)": the page CG, which EE also
	/// shows for partnerships, and which makes or opens a client file (a CN) named by its path. T
	/// hides its Open button and U its New button, as CG's U and V. Written from its caller.
	/// </summary>
	public sealed class AD : UserControl
	{
		private readonly CG page = new CG();

		public AD()
		{
			this.Size = this.page.Size;
			this.page.Dock = DockStyle.Fill;
			this.Controls.Add(this.page);
		}

		public bool T
		{
			set { this.page.U = value; }
		}

		public bool U
		{
			set { this.page.V = value; }
		}
	}
}
