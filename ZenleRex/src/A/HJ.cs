/*
 * Page description deriving from a. LC supplies six BH entries, NC, PC and QC return fixed
 * strings, and VC builds five KH entries from point pairs. MC returns no tab names, and TC
 * replaces the M array of one BH that it looks up through FC.
 */
using System.Collections.Specialized;
 
namespace A
{
    public sealed class HJ : a
    {
        /// <summary>
        /// Entries 20 and 21 pass -1 and a name array. Entries 22 to 25 pass strings only, with 22
        /// and 23 taking one string more than 24 and 25.
        /// </summary>
        BH[] buttonInfo = new BH[]{
                                  new BH(20,
                                            IK.B(300255),
                                            -1,
                                            firstPageNames,
                                            IK.B(300268),
                                            IK.B(300323),
                                            false
                                    ),
                                  new BH(21,
                                            IK.B(300384),
                                            -1,
                                            secondPageNames,
                                            IK.B(300399),
                                            IK.B(300448),
                                            false
                                    ),
                                  new BH(22,
                                            IK.B(300505),
                                            IK.B(300510),
                                            IK.B(300553),
                                            IK.B(300596),
                                            IK.B(300659),
                                            true
                                    ),
                                  new BH(23,
                                            IK.B(300718),
                                            IK.B(300723),
                                            IK.B(300766),
                                            IK.B(300809),
                                            IK.B(300910),
                                            true
                                    ),
                                  new BH(24,
                                            IK.B(301019),
                                            IK.B(301024),
                                            IK.B(301061),
                                            IK.B(301140),
                                            true
                                    ),
                                  new BH(25,
                                            IK.B(301235),
                                            IK.B(301240),
                                            IK.B(301277),
                                            IK.B(301392),
                                            true
                                    )
                              };

        public HJ(ZUB nTabPage, Crownwood.Magic.Controls.TabGroupLeaf myview, int xPage, int yPage):base(nTabPage,myview,xPage,yPage)
		{
		}

        /// <summary>
        /// Both arrays are static, so they are filled before buttonInfo's initializer reads them.
        /// </summary>
        private static string[] firstPageNames = new string[] { IK.B(301532), IK.B(301569), IK.B(301606), IK.B(301643) };
        private static string[] secondPageNames = new string[] { IK.B(301680), IK.B(301721), IK.B(301762), IK.B(301803) };

		public override BH[] LC
		{
			get{return this.buttonInfo;}
		}

		public override string NC
		{
			get
			{
				return IK.B(300058);
			}
		}
			public override string PC
		{
			get
			{
				return IK.B(300095);
			}
		}
		public override string QC
		{
			get
			{
				return IK.B(300132);
			}
		}

		public override KH[] VC
		{
			get
			{
				// A fresh array is built on each get, so changes a caller makes to it do not carry
				// over to the next call.
				KH[] aRoutingInfo = new KH[5];
				System.Drawing.Point offset = new System.Drawing.Point(42 , 28);

				System.Drawing.Point factor = new System.Drawing.Point(796, 162);

				// Entry 0 uses the two-argument KH constructor. Entries 1 to 4 add an mLine value
				// of 25, 25, -100 and -75 in turn.
				aRoutingInfo[0] = new KH(offset,factor);

				offset = new System.Drawing.Point(37, 1098);

				factor = new System.Drawing.Point(1256, 1609);

				int mLine = 25;

				aRoutingInfo[1] = new KH(offset,factor,mLine);

				offset = new System.Drawing.Point(32 , 1053);

				factor = new System.Drawing.Point(398, 1112);

				mLine = 25;

				aRoutingInfo[2] = new KH(offset,factor,mLine);

				offset = new System.Drawing.Point(42 , 178);

				factor = new System.Drawing.Point(1246, 1081);

				mLine = 0 - 100;

				aRoutingInfo[3] = new KH(offset,factor,mLine);

				offset = new System.Drawing.Point(32 , 1078);

				factor = new System.Drawing.Point(1260, 1614);

				mLine = 0 - 75;

				aRoutingInfo[4] = new KH(offset,factor,mLine);

				return aRoutingInfo;
			}
		}
		public override StringCollection MC
		{
			get
			{
				// A new, empty collection on each call, so unlike GJ this page offers no
				// conditional tab names.
				return new StringCollection();
			}
		}

		public override void TC(FC tFV12 )
		{
			// ED looks up a BH by key. When it returns null nothing changes; otherwise that
			// entry's M is replaced with a two-name array.
			BH bInfo = tFV12.ED(IK.B(83996));
			if (bInfo != null)
			{
				bInfo.M = new string[] { IK.B(300169), IK.B(300212) };
			}
		}

	}
}
