using System.Windows.Forms;
using A;

namespace com.evnodor.studio.main
{
	/// <summary>
	/// The navigator's (EE's) page for the return type "C-Corp (1120)": the page CG, which EE also
	/// shows for partnerships, and which makes or opens a client file (a CN) named by its path.
	/// Written from its caller.
	/// </summary>
	public sealed class ZC : UserControl
	{
		private readonly CG page = new CG();

		public ZC()
		{
			this.Size = this.page.Size;
			this.page.Dock = DockStyle.Fill;
			this.Controls.Add(this.page);
		}
	}
}
