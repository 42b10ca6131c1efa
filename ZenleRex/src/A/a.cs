/*
 * Abstract FC subclass that sends page opens and closes to XC.CE and XC.FE. After the base pass,
 * IC reopens each page name returned by XC.JE. WC chooses region sets by substrings of a file name
 * and applies each region to a view through U or T, depending on the region's D flag. N starts
 * false, and subclasses such as HC read it to decide which page names MC lists.
 */
using System;
using System.Collections.Specialized;
using System.Drawing;
using System.Windows.Forms;
using Crownwood.Magic.Controls;
using TabPage = Crownwood.Magic.Controls.TabPage;

namespace A
{
    public abstract class a : FC
    {
        /// <summary>
        /// Set to false by the constructor, and nothing here sets it to true.
        /// </summary>
        protected bool N;

		public a(ZUB data, TabGroupLeaf tabGroup, int pageWidth, int pageHeight) : base(data, tabGroup, pageWidth, pageHeight) 
		{
			this.N = false;
		}

        /// <summary>
        /// Static strings loaded once per type and shared with subclasses, which pass them into
        /// their BH entries.
        /// </summary>
        static protected string H = IK.B(2783);
        static protected string I = IK.B(2925);
        static protected string J = IK.B(3055);
        static protected string K = IK.B(3140);
        static protected string L = IK.B(3259);
        static protected string M = IK.B(3300);
		
        public override void GC(string pageName)
        {
            this.XC.CE(pageName);
        }

        public virtual string NC
		{
            get
            {
                return IK.B(2491);
            }
        }
        
        public virtual string OC
        {
            get
            {
                return IK.B(2530);
            }
        }
        public virtual string PC
        {
            get
            {
                return IK.B(2569);
            }
        }
        public virtual string QC
        {
            get
            {
                return IK.B(2608);
            }
        }
        public virtual string RC
        {
            get
            {
                return IK.B(2647);
            }
        }
        public virtual string SC
        {
            get
            {
                return IK.B(2688);
            }
        }

        public virtual void TC(FC form)
        {
        }

		/// <summary>
		/// Builds a new array on every read, with one region from (46, 965) to (1260, 1400).
		/// </summary>
		public virtual KH[] UC 
		{
			get
			{
                KH[] regions = new KH[1];
                Point topLeft = new Point(46, 965);
                Point bottomRight = new Point(1260, 1400);
                
                regions[0] = new KH(topLeft, bottomRight);

				return regions;
			}
		}

		/// <summary>
		/// Five regions; the last four carry offsets of 25, 25, -100 and -75, and the first has
		/// none.
		/// </summary>
		public virtual KH[] VC 
		{
			get
			{
                KH[] regions = new KH[5];
                Point topLeft = new Point(42, 28);
                Point bottomRight = new Point(796, 162);
                regions[0] = new KH(topLeft, bottomRight);

                topLeft = new Point(32, 1070);
                bottomRight = new Point(1279, 1465);
                int offset = 25;
                regions[1] = new KH(topLeft, bottomRight, offset);

                topLeft = new Point(32, 1021);
                bottomRight = new Point(440, 1095);
                offset = 25;
                regions[2] = new KH(topLeft, bottomRight, offset);

                topLeft = new Point(42, 150);
                bottomRight = new Point(1279, 1053);
                offset = -100;
				regions[3] = new KH(topLeft, bottomRight, offset);

                topLeft = new Point(32, 1007);
                bottomRight = new Point(1232, 1590);
                offset = -75;
				regions[4] = new KH(topLeft, bottomRight, offset);

                return regions;
			}
		}

        /// <summary>
        /// The substring tests run in order, and only the first match acts. A name with none of the
        /// three substrings leaves the view unchanged, and a null name throws.
        /// </summary>
        public virtual void WC(string fileName, IH view)
        {
            if (fileName.IndexOf(IK.B(2729)) != -1)
            {
                KH[] regions = this.UC;
                for (int i = 0; i < regions.Length; i++)
                {
                    if (regions[i].D)
                    {
                        view.U(regions[i].A, regions[i].B);
                    }
                    else
                    {
                        view.T(regions[i].A, regions[i].B, regions[i].C);
                    }
                }
            }
            else
            {
				if (fileName.IndexOf(IK.B(2744)) != -1)
				{
                    view.V(new System.Drawing.Point(1190, 48), IK.B(2759), IK.B(2762));

                    KH[] regions = this.VC;
                    for (int i = 0; i < regions.Length; i++)
                    {
                        if (regions[i].D)
                        {
                            view.U(regions[i].A, regions[i].B);
                        }
                        else
                        {
                            view.T(regions[i].A, regions[i].B, regions[i].C);
                        }
                    }
				}
				else
				{
					if (fileName.IndexOf(IK.B(2765)) != -1) 
					{
                        view.V(new Point(1190, 47), IK.B(2762), IK.B(2780));
					}
				}
			}
        }
		
        public override void HC(string pageName)
        {
            this.XC.FE(pageName);
        }

        /// <summary>
        /// Adding each page selects it, so after the base pass and the XC.JE reopen loop, the last
        /// page added is selected. The final step moves the selection back to the first tab. BD
        /// ignores F, so names from XC.JE can open entries that the base pass skipped.
        /// </summary>
        public override void IC()
        {
            base.IC();

            System.Collections.Specialized.StringCollection openPages = this.XC.JE();

            foreach (string pageName in openPages)
            {
                this.BD(pageName);
            }            
            
            if (this.A.TabPages.Count != 0)
            {
                this.A.TabPages[0].Selected = true;
            }
        }

        /// <summary>
        /// Always returns true. It selects every tab with the name, and when none exists it sets
        /// created to true and calls BD, even if no entry has that name.
        /// </summary>
        public override bool JC(string name, out bool created)
        {
			bool found = false;
			created = false;

            foreach (TabPage page in this.A.TabPages)
            {
                if (page.Name.Equals(name))
                {
                    page.Selected = true;
                    found = true;
                }
            }
			if (!found) 
			{
				created = true;
				this.BD(name);
			}
			return true;
        }
    }
}
