/*
 * Concrete tab set whose seven entries live in the static array P, which LC returns. Flags that FC
 * sets on those entries are therefore shared by every HC instance. MC always lists the first two
 * page names and adds up to three more, depending on N and on whether fields read through OD are
 * nonzero.
 */
using System;
using System.Collections.Specialized;
using System.Drawing.Text;
using System.Drawing.Drawing2D; 

using System.Windows.Forms;

using Crownwood.Magic.Controls;

namespace A
{
	public sealed class HC : a
    {
        private static string[] O = new string[]
			{
				IK.B(3610),
				IK.B(3653),
				IK.B(3696)
			};

        /// <summary>
        /// Built once per type; the first entry takes the three-element array O, and three others
        /// take pairs of a's static strings.
        /// </summary>
        private static BH[] P = new BH[7]
        {
			new BH(
					20,
					IK.B(3439),
					-1,
  					O,
					IK.B(3739),
					IK.B(3776),
					false),
			new BH(
					21,
					IK.B(3450),
					IK.B(3827),
					IK.B(3872),
					IK.B(3917),
					IK.B(3962),
					false),
			new BH(
					22,
					IK.B(3461),
					IK.B(4017),
					a.H, a.I,
					true),
			new BH(
					23,
					IK.B(3490),
					IK.B(4056),
					a.J, a.K,
					true),
			new BH(
					24,
					IK.B(3558),
					IK.B(4097), IK.B(4138), IK.B(4179), IK.B(4252),
					true),
			new BH(
					25,
					IK.B(4337),
					IK.B(4350), IK.B(4385), IK.B(4500),
					true),
			new BH(
					26,
					IK.B(4644),
					IK.B(4651),
					IK.B(4694),
					a.L,
					a.M,
					true)
			    };

		public HC(ZUB data, TabGroupLeaf tabGroup, int pageWidth, int pageHeight) : base(data, tabGroup, pageWidth, pageHeight) 
		{
		}

		public override BH[] LC {get{return P;}}

		public override string NC
		{
			get
			{
				return IK.B(3361);
			}
		}

		public override string QC
		{
			get
			{
				return IK.B(3400);
			}
		}

		public override StringCollection MC
		{
			get
			{
				System.Collections.Specialized.StringCollection pages = new System.Collections.Specialized.StringCollection();
				Int32 firstIndex;

				firstIndex = pages.Add(IK.B(3439));

				Int32 secondIndex;
				secondIndex = pages.Add(IK.B(3450));

				// OD yields 0 for missing or unreadable fields, so absent data keeps the page out
				// unless N is set.
				if (this.N || (this.OD(IK.B(3461), IK.B(3468)) != 0
					|| this.OD(IK.B(3461), IK.B(3479)) != 0))
				{
                    Int32 thirdIndex = pages.Add(IK.B(3461));
				}
				if (this.N || (this.OD(IK.B(3490), IK.B(3499)) != 0 ||
					this.OD(IK.B(3490), IK.B(3512)) != 0 ||
					this.OD(IK.B(3490), IK.B(3523)) != 0 ||
					this.OD(IK.B(3490), IK.B(3534)) != 0 ||
                    this.OD(IK.B(3490), IK.B(3545)) != 0))
                {
                    Int32 fourthIndex = pages.Add(IK.B(3490));
                }

                // This test ignores N, so the fifth name is listed only when one of its four
                // fields is nonzero. The last two entries of P never appear in MC.
                if(this.OD(IK.B(3558), IK.B(3573)) != 0 ||
					this.OD(IK.B(3558), IK.B(3584)) != 0		||
					this.OD(IK.B(3558), IK.B(3597)) != 0	||
                    this.OD(IK.B(3558), IK.B(3499)) != 0                 
					)
                {
                    Int32 fifthIndex = pages.Add(IK.B(3558));
                }

                return pages;
			}
		}
    }
}
