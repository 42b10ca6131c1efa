using System.Windows.Forms;

namespace A
{
	/// <summary>
	/// The page UG shows on ND (the income choice FE), beside YF on OD: DB loads it from the
	/// active return as the page is entered, CB writes it back as the page is left. Written from
	/// UG; the page's fields were not shipped, so it holds none and DB and CB have nothing to move.
	/// </summary>
	public sealed class PE : UserControl
	{
		public PE()
		{
			this.Dock = DockStyle.Fill;
		}

		public void DB()
		{
		}

		public void CB()
		{
		}
	}
}
