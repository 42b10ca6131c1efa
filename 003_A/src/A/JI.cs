using System.Windows.Forms;

namespace A
{
	/// <summary>
	/// The registration page of HI's e-file wizard: a return is e-filed only from a licensed copy
	/// of the program. M tells whether that is still needed (the stored licence does not pass the
	/// serials manager, ApplicationStorage.Q); R, as the page is entered, opens the licence manager
	/// BG; I is raised once the licence passes. The licence check stays in force. Written from HI.
	/// </summary>
	public sealed class JI : UserControl
	{
		public ZUB K;

		public event FI I;

		public static bool M(ZUB A)
		{
			return !ZenleRex.TaxEngine.ApplicationStorage.Q(new SeriousBit.Licensing.SerialsManager());
		}

		public void R()
		{
			using (BG manager = new BG())
			{
				manager.AB = new SeriousBit.Licensing.SerialsManager();
				manager.ShowDialog(this);
			}
			if (!M(this.K) && this.I != null)
			{
				this.I(this);
			}
		}
	}
}
