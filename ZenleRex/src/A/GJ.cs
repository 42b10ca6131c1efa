/*
 * Page description deriving from a that supplies seven BH entries through LC and the list of tab
 * names through MC. MC always starts with IK.B(3439). It adds the other names only when OD returns
 * nonzero for at least one listed key pair, or, for some of them, when N is true.
 */
using System.Collections.Specialized;
 
namespace A
{
    public sealed class GJ : a
    {
        /// <summary>
        /// Entries are numbered 20 to 26. The first passes -1 and the pageNames array where the
        /// others pass single strings. The last flag is false for the first two entries and true
        /// for the rest.
        /// </summary>
        BH[] buttonInfo = new BH[]{
                              new BH(20,
                                        IK.B(3439),
                                        -1,
                                        pageNames,
                                        IK.B(298572),
                                        IK.B(298657),
                                        false
                                    ),
                                  new BH(21,
                                            IK.B(298507),
                                            IK.B(298770),
                                            IK.B(298819),
                                            IK.B(298872),
                                            false
                                    ),
                                  new BH(22,
                                            IK.B(3461),
                                            IK.B(298937),
                                            a.H,
                                            a.I,
                                            true
                                    ),
                                  new BH(23,
                                            IK.B(3490),
                                            IK.B(298986),
                                            a.J,
                                            a.K,
                                            true
                                    ),
                                  new BH(24,
                                            IK.B(298531),
                                            IK.B(299037),
                                            IK.B(299082),
                                            IK.B(299220),
                                            true
                                    ),
                                  new BH(25,
                                            IK.B(298557),
                                            IK.B(299454),
                                            IK.B(299503),
                                            IK.B(299552),
                                            IK.B(299647),
                                            true
                                    ),
                                  new BH(26,
                                            IK.B(4644),
                                            IK.B(299793),
                                            IK.B(299846),
                                            a.L,
                                            a.M,
                                            true
                                    )
                              };
		
		public GJ(ZUB nTabPage, Crownwood.Magic.Controls.TabGroupLeaf myview, int xPage, int yPage):base(nTabPage,myview,xPage,yPage)
		{
		}

        /// <summary>
        /// Being static, this is filled before any instance field initializer runs, so buttonInfo
        /// above can use it even though it is declared below.
        /// </summary>
        private static string[] pageNames = new string[] { IK.B(299899), IK.B(299952), IK.B(300005) };

		public override BH[] LC
		{
			get 
			{
				return this.buttonInfo;
			}
		}
		public override StringCollection MC
		{
		get
		{
			// A new collection is built on each get, so the result follows the current OD values
			// and callers may change it freely.
			System.Collections.Specialized.StringCollection tabCollection = new System.Collections.Specialized.StringCollection();
				tabCollection.Add(IK.B(3439));
				if (OD(IK.B(298507),IK.B(3573)) != 0.0)
				{
					tabCollection.Add(IK.B(298507));
				}
				// When N is true this tab is added whatever OD returns; the next test works the
				// same way.
				if (N || 
					OD(IK.B(3461),IK.B(45928)) != 0.0 ||
					OD(IK.B(3461),IK.B(3573)) != 0.0
					)
				{
					tabCollection.Add(IK.B(3461));
				}
				if (N ||
					OD(IK.B(3490),IK.B(3499)) != 0.0 ||
					OD(IK.B(3490),IK.B(3512)) != 0.0 ||
					OD(IK.B(3490),IK.B(3523)) != 0.0 ||
					OD(IK.B(3490),IK.B(3534)) != 0.0 ||
					OD(IK.B(3490),IK.B(3545)) != 0.0)
				{
					tabCollection.Add(IK.B(3490));
				}
				if (N && OD(IK.B(298520),IK.B(260335)) != 0.0)
				{
					tabCollection.Add(IK.B(298531));
				}
				// With N true the list ends here, so IK.B(298557) can appear only when N is false.
				// IK.B(298531) is added under the same OD test either way, so it appears at most
				// once. Example: with N false and OD nonzero only for the IK.B(298520) pair, the
				// result is IK.B(3439), then IK.B(298531).
				if (N)
				{
					return tabCollection;
				}
				if (OD(IK.B(298520),IK.B(260335)) != 0.0)
				{
						tabCollection.Add(IK.B(298531));
				}
				if (OD(IK.B(298546),IK.B(45917)) != 0.0 ||
					OD(IK.B(298546),IK.B(3512)) != 0.0)
				{
					tabCollection.Add(IK.B(298557));
				}
				return tabCollection;
			}
		}
	}
}
