using System.Collections.Specialized;
using System.Windows.Forms;
using A;

namespace WelnolixTax4VS
{
	public sealed class WorksheetMinimumTax : a
	{
		private static string[] filingChoices = new string[] { IK.B(84478), IK.B(84521), IK.B(84564) };

		/// <summary>
		/// The names in the second position of the first four entries are the same ones
		/// MC lists.
		/// </summary>
		private BH[] formComponents = 
			new BH[] { new BH(20, IK.B(3439), IK.B(84093), IK.B(84136), IK.B(84179), IK.B(84216), false),
                       new BH(21, IK.B(3450), IK.B(84263), IK.B(84302), IK.B(84347), false),
                       new BH(22, IK.B(3461), IK.B(84398), a.H, a.I, true),
                       new BH(23, IK.B(3490), IK.B(84437), a.J, a.K, true),
                       new BH(24, IK.B(4644), -1, filingChoices, a.L, a.M, true)};
		public WorksheetMinimumTax(ZUB Tax, Crownwood.Magic.Controls.TabGroupLeaf headingPanel,
			int width, int height)
			: base(Tax, headingPanel, width, height)
		{
		}

		#region Private Methods

		#region Protected Methods

		public override BH[] LC
		{
			get { return formComponents; }
		}

		/// <summary>
		/// The first two names are always listed. The third and fourth are listed only when N
		/// is set or one of their checked values is nonzero.
		/// </summary>
		public override StringCollection MC
		{
			get
			{
				StringCollection comboStrings = new StringCollection();
				comboStrings.Add(IK.B(3439));
				comboStrings.Add(IK.B(3450));
				if (N || (OD(IK.B(3461), IK.B(3468)) != 0) || (OD(IK.B(3461), IK.B(3479)) != 0))
					comboStrings.Add(IK.B(3461));

				if ( N || ( OD( IK.B(3490), IK.B(3499) ) != 0 )
					|| ( OD( IK.B(3490), IK.B(3512) ) != 0 )
					|| ( OD( IK.B(3490), IK.B(3523) ) != 0 )
					|| ( OD( IK.B(3490), IK.B(3534) ) != 0 )
					|| ( OD( IK.B(3490), IK.B(3545) ) != 0 ) )
					comboStrings.Add(IK.B(3490));
				return comboStrings;
			}
		}

		public override void TC(FC form)
		{
			// The choice list is replaced only when the form has this field. Otherwise the form is
			// left unchanged.
			BH field = form.ED(IK.B(83996));
			if (field != null)
			{
				field.M = new string[] { IK.B(84003), IK.B(84048) };
			}
		}

		#endregion

		#endregion

	}
}
