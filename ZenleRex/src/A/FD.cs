/*
 * Supplies a fixed layout to the base class `a`: seven `BH` sections, one `KH` region and a list
 * of names. `MC` builds that list from `OD` values and the `N` flag.
 */
using System.Collections.Specialized;
using System.Drawing;

namespace A
{
	public sealed class FD : a
	{
		/// <summary>
		/// The first and last entries use the `-1` overload, which takes a static string array.
		/// This works because static initializers run before any instance field initializer, so
		/// both arrays below are already filled.
		/// </summary>
		private BH[] sections = new BH[7]
		{
			new BH(20, IK.B(3439), -1, firstSectionTexts, IK.B(46004), IK.B(46101), false),
			new BH(21, IK.B(3461), IK.B(46202), a.H, a.I, true),
			new BH(22, IK.B(3490), IK.B(46267), a.J, a.K, true),
			new BH(23, IK.B(45989), IK.B(46334), IK.B(46395), IK.B(46561), true),
			new BH(24, IK.B(45878), IK.B(46765), IK.B(46826), IK.B(46941), true),
			new BH(25, IK.B(45941), IK.B(47129), IK.B(47190), IK.B(47332), true),
			new BH(26, IK.B(4644), -1, lastSectionTexts, a.L, a.M, true)
		};

		private static string[] lastSectionTexts = new string[3]
		{
			IK.B(47532),
			IK.B(47601),
			IK.B(47670)
		};

		private static string[] firstSectionTexts = new string[3]
		{
			IK.B(47739),
			IK.B(47808),
			IK.B(47877)
		};

		public override BH[] LC => sections;

		public override string NC => IK.B(45746);

		public override string RC => IK.B(45811);

		/// <summary>
		/// Builds a new one-element array on every read, so callers can't change a shared instance.
		/// </summary>
		public override KH[] UC => new KH[1]
		{
			new KH(new Point(50, 970), new Point(1260, 1530))
		};

		public override StringCollection MC
		{
			get
			{
				StringCollection result = new StringCollection();
				result.Add(IK.B(3439));
				// The first name is always added. This one is added when `N` is set or either of
				// its two `OD` values is non-zero.
				if (N || OD(IK.B(3461), IK.B(3468)) != 0.0 || OD(IK.B(3461), IK.B(3479)) != 0.0)
				{
					result.Add(IK.B(3461));
				}
				if (N || OD(IK.B(3490), IK.B(3499)) != 0.0 || OD(IK.B(3490), IK.B(3512)) != 0.0 || OD(IK.B(3490), IK.B(3523)) != 0.0 || OD(IK.B(3490), IK.B(3534)) != 0.0 || OD(IK.B(3490), IK.B(3545)) != 0.0)
				{
					result.Add(IK.B(3490));
				}
				// When `N` is set, the result holds exactly the first three names, and none of the
				// later `OD` checks run.
				if (N)
				{
					return result;
				}
				if (OD(IK.B(45878), IK.B(45893)) != 0.0 || OD(IK.B(45878), IK.B(45904)) != 0.0 || OD(IK.B(45878), IK.B(45917)) != 0.0 || OD(IK.B(45878), IK.B(3584)) != 0.0 || OD(IK.B(45878), IK.B(45928)) != 0.0 || OD(IK.B(45878), IK.B(3597)) != 0.0)
				{
					result.Add(IK.B(45878));
				}
				if (OD(IK.B(45941), IK.B(45956)) != 0.0 || OD(IK.B(45941), IK.B(3512)) != 0.0 || OD(IK.B(45941), IK.B(45967)) != 0.0 || OD(IK.B(45941), IK.B(45978)) != 0.0)
				{
					result.Add(IK.B(45941));
				}
				if (OD(IK.B(45989), IK.B(45917)) != 0.0 || OD(IK.B(45989), IK.B(3523)) != 0.0 || OD(IK.B(45989), IK.B(3534)) != 0.0)
				{
					result.Add(IK.B(45989));
				}
				return result;
			}
		}

		/// <summary>
		/// Adds no state of its own and passes every argument straight to the base constructor.
		/// </summary>
		public FD(ZUB owner, Crownwood.Magic.Controls.TabGroupLeaf leaf, int firstValue, int secondValue)
			: base(owner, leaf, firstValue, secondValue)
		{
		}
	}
}
