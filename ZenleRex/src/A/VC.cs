using System.Windows.Forms;

namespace A
{
	/// <summary>
	/// The page UG shows on QK (the choice RK): V loads it from the active return as the page is
	/// entered, Y writes it back as the page is left (not after a cancel). Written from UG; the
	/// page's fields were not shipped, so it holds none and V and Y have nothing to move.
	/// </summary>
	public sealed class VC : UserControl
	{
		public VC()
		{
			this.Dock = DockStyle.Fill;
		}

		public void V()
		{
		}

		public void Y()
		{
		}
	}
}
