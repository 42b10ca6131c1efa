using SeriousBit.Licensing;

namespace A
{
	/// <summary>
	/// The registration page the print and filing wizards show while the program is not
	/// licensed (M): K is the return, R runs the check again and raises I once the stored licence
	/// passes the serials manager. That check stays in force: the serials manager refuses every
	/// serial, so the page stays and I is not raised. Written from its callers (RF, HI).
	/// </summary>
	public sealed class JI : System.Windows.Forms.UserControl
	{
		public ZUB K;

		public event FI I;

		public static bool M(ZUB A)
		{
			return !ZenleRex.TaxEngine.ApplicationStorage.Q(new SerialsManager());
		}

		public void R()
		{
			if (!M(this.K) && this.I != null)
			{
				this.I(this);
			}
		}
	}
}
