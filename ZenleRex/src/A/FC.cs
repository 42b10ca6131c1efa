/*
 * Manages a tab group of form pages. Each non-null entry of LC can become one tab holding a
 * scrolling panel of IH objects, each B by C pixels at zoom 1, and the entry's P flag records that
 * its tab has been built. IC opens every entry not flagged F, BD opens one entry by name, JC
 * selects a tab or opens it, and DD closes a tab and clears the flag. Each open calls the GC hook
 * and each close calls HC. The full constructor attaches handlers to three static TUB events, so
 * data changes call Y on the views of open entries whose N equals BH.A, unless updates are
 * suspended or GD is set.
 */
using System;
using System.Data;
using System.Collections;
using System.Collections.Specialized;
using System.Drawing;
using System.Drawing.Printing;
using System.Windows.Forms;
using Crownwood.Magic.Controls;
using TabPage = Crownwood.Magic.Controls.TabPage;

using PdfSharp;
using TaxEngine;

namespace A
{
	public abstract class FC
	{
		/// <summary>
		/// Tab group that receives every page built here. Only KC checks it for null or emptiness
		/// before use.
		/// </summary>
		protected TabGroupLeaf A;
		/// <summary>
		/// Width, and in C the height, of one view in pixels at zoom 1. Multi-page panels stack
		/// their views C + 10 pixels apart.
		/// </summary>
		protected int B;
		protected int C;
        /// <summary>
        /// Zoom factor last applied to each panel's views, keyed by panel. A missing panel is at 1,
        /// that is, each view is B x C. Every panel paint compares its entry with JE.D / 100.
        /// </summary>
        private Hashtable panelScales = new Hashtable();
		protected string E;
        
        /// <summary>
        /// Per-instance flag, set by TUB.V and cleared by TUB.W. OnDataChanged does nothing while
        /// it is true.
        /// </summary>
        private bool updatesSuspended;
        /// <summary>
        /// Static, so GD turns data-change refreshes off or on for every FC at once.
        /// </summary>
        private static bool refreshDisabled = false;

        /// <summary>
        /// The handlers go onto static TUB events, so every FC built with this constructor reacts
        /// to data changes, suspension and resumption.
        /// </summary>
        public FC(ZUB data, TabGroupLeaf tabGroup, int pageWidth, int pageHeight)
        {
            this.A = tabGroup;
            this.B = pageWidth;
            this.C = pageHeight;
            this.updatesSuspended = false;
            this.E = QK.B() + IK.B(2462);

            TUB.S += new TUB.OUB(this.OnDataChanged);
            TUB.V += new TUB.RUB(this.OnUpdatesSuspended);
            TUB.W += new TUB.SUB(this.OnUpdatesResumed);
        }
       
        /// <summary>
        /// Leaves A, B and C at their defaults and attaches no event handlers, so A must be
        /// assigned before any method that adds or removes tabs is called.
        /// </summary>
        public FC() 
        {
            this.updatesSuspended = false;
            this.E = QK.B() + IK.B(2462);
        }

        /// <summary>
        /// Read fresh on every access, so it always follows whatever TUB.RB currently holds rather
        /// than the data passed to the constructor.
        /// </summary>
        protected ZUB XC
        {
            get
            {
                return TUB.RB;
            }
        }

        /// <summary>
        /// GC runs after a page has been added and selected, and HC runs after DD removes a page; a
        /// implements both.
        /// </summary>
        public abstract void GC(string pageName);
		public abstract void HC(string pageName);

		public abstract BH[] LC {get;}
		public abstract StringCollection MC {get;}

        /// <summary>
        /// Clears P on every non-null entry without touching the tabs in A, so a later IC or BD
        /// builds new tabs for those entries whether or not their old tabs are still present.
        /// </summary>
        public void YC()
        {
            for (int i = 0; i < this.LC.Length; i++)
            {
                if (null != this.LC[i])
                {
                    this.LC[i].P = false;
                }
            }
        }

        /// <summary>
        /// Builds a panel holding one IH from form.I[0], wraps it in a tab and adds it to A, then
        /// selects it and calls GC. Only after GC returns does it store the view in form.K[0] and
        /// set P. It returns at once if P is already set.
        /// </summary>
        private void AddSinglePage(int index)
        {
            BH form = this.LC[index];

            if (form.P)
            {
                return;
            }

            Panel panel = new Panel();
            panel.Name = form.B + IK.B(2376);
            panel.Size = new System.Drawing.Size(this.B, this.C);
            panel.Location = new Point(0, 0);
            panel.AutoScroll = true;
            panel.Paint += new PaintEventHandler(this.OnPanelPaint);

            // Only the first element of form.I is used, even when the array has more.
            IH view = new IH(this.XC, form.J, this.B, this.C, this.E + form.I[0], true);
            panel.Controls.Add(view);

            TabPage page = new TabPage(form.R, panel);
            page.Enter += new System.EventHandler(this.OnTabPageEnter);
            page.GotFocus += new System.EventHandler(this.OnTabPageGotFocus);
            page.Name = form.B;
            TabPage addedPage = this.A.TabPages.Add(page);
            
            page.Selected = true;

            this.GC(page.Name);

            form.K[0] = view;
            form.P = true;

            // Tagging the page, view and panel with the entry lets KC and OnPanelPaint find it
            // from the control alone.
            page.Tag = form;
            view.AutoScroll = true;
            page.AllowDrop = false;
            view.Tag = form;
            panel.Tag = form;
        }

        /// <summary>
        /// Creates one IH per element of form.I and stacks them in a panel that is C * pageCount
        /// tall. Each view is B + 10 by C + 10 and sits at y = (C + 10) * i. For example, with C =
        /// 1100 and three files, the views sit at y 0, 1110 and 2220.
        /// </summary>
        private void AddMultiPage(int index)
        {
            BH form = this.LC[index];

            if (form.P)
            {
                return;
            }

            // form.K is indexed, not resized, so it must already have at least pageCount slots.
            int pageCount = form.I.GetLength(0);
            int i;

            for (i = 0; i < pageCount; i++)
            {
                form.K[i] = new IH(this.XC, form.J, this.B, this.C, this.E + form.I[i], true);
            }

            Panel panel = new Panel();
            panel.Name = form.B + IK.B(2376);
            panel.Size = new System.Drawing.Size(this.B, this.C * pageCount);
            panel.Location = new Point(0, 0);
            for (i = 0; i < pageCount; i++)
            {
                panel.Controls.Add(form.K[i]);
                form.K[i].Location = new Point(0, (this.C + 10) * i);
                form.K[i].Size = new System.Drawing.Size(this.B + 10, this.C + 10);
            }

            panel.AutoScroll = true;
            panel.Paint += new PaintEventHandler(this.OnPanelPaint);

            TabPage page = new TabPage(form.R, panel);
            page.Name = form.B;
            page.AutoScroll = true;
            TabPage addedPage = this.A.TabPages.Add(page);

            // Y is called on every view only after its tab has been added to A.
            for (int j = 0; j < pageCount; j++)
            {
                form.K[j].Y();
            }

            page.Selected = true;

            this.GC(page.Name);

            form.P = true;
            panel.Tag = form;
            page.Tag = form;
        }

		/// <summary>
		/// Opens each non-null entry that is neither flagged F nor already open. E chooses between
		/// a single-view page and a stacked multi-view page.
		/// </summary>
		public virtual void IC() 
		{
			for(int i = 0; i < this.LC.Length; i++)
			{
				if (null != this.LC[i])
				{
					if (!this.LC[i].F)
					{
						if (!this.LC[i].P)
						{
							if (this.LC[i].E)
							{
								this.AddSinglePage(i);
							}
							else
							{
								this.AddMultiPage(i);
							}
						}
					}
				}
			}
		}

        /// <summary>
        /// Opens the first entry whose B equals name and whose P is clear, then stops. Entries with
        /// that name that are already open are skipped, and the search moves on. name must not be
        /// null.
        /// </summary>
        public void BD(string name)
        {
            for(int i = 0; i < this.LC.Length; i++)
            {
                if (null != this.LC[i])
                {
                    if (name.Equals(this.LC[i].B))
                    {
                        if (!this.LC[i].P)
                        {
                            if (this.LC[i].E)
                            {
                                this.AddSinglePage(i);
                            }
                            else
                            {
                                this.AddMultiPage(i);
                            }
                            break;
                        }
                    }
                }
            }
        }

        public void CD(Graphics graphics, string name, int width, int height)
        {
            String fileName = "";
            int formType = 0;

            for (int i = 0; i < this.LC.Length; i++)
            {
                if (name.Equals(this.LC[i].B))
                {
                    for (int j = 0; j < this.LC[i].I.Length; j++)
                    {
                        fileName = this.LC[i].I[j];
                        formType = this.LC[i].J;
                        if (fileName.Length != 0)
                        {
                            IH view = new
								IH(
								   this.XC,
								   formType,
								   width,
								   height,
								   this.E + fileName,
								   true);

                            throw new Exception(IK.B(2387));
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Removes the first tab named name and clears P on every entry with that name, then calls
        /// HC. If no tab matches, nothing changes and HC is not called.
        /// </summary>
        public void DD(string name)
        {
            foreach (TabPage page in this.A.TabPages)
            {
                if (page.Name.ToString().Equals(name))
                {
                    this.A.TabPages.Remove(page);

                    for(int i = 0; i < this.LC.Length; i++)
                    {
                        if (null != this.LC[i])
                        {
                            if (this.LC[i].B.Equals(name))
                            {
                                this.LC[i].P = false;
                            }
                        }
                    }

                    HC(name);
                    // Stops right after Remove, so the enumeration never advances over the changed
                    // collection.
                    break;
                }
            }
        }

        /// <summary>
        /// Returns the first non-null entry whose B equals name, or null when none does.
        /// </summary>
        public BH ED(string name)
        {
            for(int i = 0; i < this.LC.Length; i++)
            {
                if (null != this.LC[i])
                {
                    if (this.LC[i].B.Equals(name))
                    {
                        return this.LC[i];
                    }
                }
            }

            return null;
        }

        /// <summary>
        /// An existing tab is selected and created stays false. Otherwise, if any entry carries the
        /// name, BD runs and created is set to true even when BD opened nothing because that entry
        /// was already marked open. Returns false only when no entry has the name.
        /// </summary>
        public virtual bool JC(string name, out bool created) 
        {
            created = false;
			
            foreach (TabPage page in this.A.TabPages)
            {
                if(page.Name.Equals(name))
                {
                    page.Selected = true;
                    return true;
                }
            }

            for(int i = 0; i < this.LC.Length; i++)
            {
                if (null != this.LC[i])
                {
                    if (this.LC[i].B.Equals(name))
                    {
                        this.BD(name);
                        created = true;

                        foreach(TabPage page in this.A.TabPages)
                        {
                            if (page.Name.Equals(name))
                            {
                                page.Selected = true;
                                break;
                            }
                        }
                        return true;
                    }
                }
            }

			return false;
		}

        /// <summary>
        /// Copies each entry's R into the title of the tab tagged with it. Tabs whose tag is not a
        /// BH keep their titles.
        /// </summary>
        public virtual void KC(bool refresh)
        {
            if (null == this.A || this.A.Count == 0)
            {
                return;
            }

            foreach (TabPage page in this.A.TabPages)
            {
                BH form = page.Tag as BH;
                if (null != form)
                {
                    page.Title = form.R;
                }
            }
        }

        /// <summary>
        /// Resizes a panel's views when the global zoom JE.D, a percentage, has changed since that
        /// panel's last resize. With JE.D = 150, B = 850 and C = 1100, views become 1285 wide and sit 1660 pixels
        /// apart.
        /// </summary>
        private void OnPanelPaint(object sender, PaintEventArgs e)
        {
            Panel panel = sender as Panel;
            if (null == panel)
            {
                return;
            }

            BH form = panel.Tag as BH;
            if (null == form)
            {
                return;
            }

            float scale = JE.D / 100f;
            object storedScale = this.panelScales[panel];
            // Hashtable yields null for a missing key, which counts as the starting zoom of 1.
            float panelScale = (null == storedScale) ? 1f : (float)storedScale;

            // The stored value is the same computation from JE.D, so repeated paints at an
            // unchanged zoom skip the resize.
            if (panelScale != scale)
            {
                panel.AutoScroll = false;
                int width = (int)(this.B * scale);
                int height = (int)(this.C * scale);

                this.panelScales[panel] = scale;
                int i;
                for (i = 0; i < form.K.Length; i++)
                {
                    form.K[i].Location = new Point(0, (height + 10) * i);
                    form.K[i].Size = new System.Drawing.Size(width + 10, height + 10);
                }
                panel.AutoScroll = true;
            }

            // Runs on every paint, resized or not, so BH.A holds the N of the entry whose panel
            // painted last. OnDataChanged refreshes only entries with that N.
            BH.A = form.N;
        }

        /// <summary>
        /// Static, so setting it stops or restarts data-change refreshes for every FC together.
        /// </summary>
        public static bool GD 
        {
            get
            {
                return FC.refreshDisabled;
            }

            set
            {
                FC.refreshDisabled = value;
            }
        }

        /// <summary>
        /// Ignores the event while suspended or disabled. A ZUB sender other than TUB.RB is also
        /// ignored, but a null or non-ZUB sender passes through. It then calls Y on each view of
        /// every open entry whose N matches BH.A.
        /// </summary>
        private void OnDataChanged(object sender)
        {
            if (this.updatesSuspended || refreshDisabled)
            {
                return;
            }

            ZUB data = sender as ZUB;
            if (null != data)
            {
                if (data != TUB.RB)
                {
                    return;
                }
            }

            for (int i = 0; i < this.LC.Length; i++)
            {
                if (null != this.LC[i])
                {
                    if (BH.A == this.LC[i].N)
                    {
                        if (this.LC[i].P && this.LC[i].K != null)
                        {
                            for (int j = 0; j < this.LC[i].K.Length; j++)
                            {
                                this.LC[i].K[j].Y();
                            }
                        }
                    }
                }
            }
        }

        private void OnUpdatesResumed(object sender)
        {
            this.updatesSuspended = false;
        }

        /// <summary>
        /// The reason is ignored, and there is no counting, so a single resume lifts any number of
        /// suspends.
        /// </summary>
        private void OnUpdatesSuspended(object sender, string reason)
        {
            this.updatesSuspended = true;
        }

        /// <summary>
        /// Calls Y on every view only when the page's Tag holds an IH array; any other tag returns
        /// at once.
        /// </summary>
        private void OnTabPageEnter(object sender, System.EventArgs e)
        {
            TabPage page = sender as TabPage;
            if (null == page)
            {
                return;
            }

            IH[] views = page.Tag as IH[];
            if (null == views)
            {
                return;
            }

            for (int i = 0; i < views.Length; i++)
            {
                views[i].Y();
            }
        }

        private void OnTabPageGotFocus(object sender, System.EventArgs e)
        {
            OnTabPageEnter(sender, e);
        }
        
        /// <summary>
        /// Unboxing needs the exact type, so a boxed double is returned as is and a boxed int is
        /// widened. Anything else, null included, gives 0. For example, a boxed 5 makes the first
        /// cast throw, and the second returns 5.0.
        /// </summary>
        protected double ND(object value)
        {
            try
            {
                return (double)value;
            }
            catch (System.Exception)
            {
            }

            try
            {
                return (int)value;
            }
            catch (System.Exception)
            {
                return 0;
            }
        }

        /// <summary>
        /// Any failure gives 0, including a null from OE or text IG.F rejects. Callers such as
        /// HC.MC therefore treat a missing field as zero.
        /// </summary>
        protected double OD(string section, string field)
        {
            try
            {
                return IG.F(this.XC.OE(section, field).ToString());
            }
            catch (System.Exception)
            {
            }
            return 0;
        }

        /// <summary>
        /// Returns an empty string instead of throwing when the field is missing or its value is
        /// null.
        /// </summary>
        protected string PD(string section, string field)
        {
            try
            {
                return this.XC.OE(section, field).ToString();
            }
            catch (System.Exception)
            {
            }
            return "";
        }

        /// <summary>
        /// A null row or an unknown column gives an empty string rather than an exception.
        /// </summary>
        protected string PD(DataRow row, string column)
        {
            try
            {
                return row[column].ToString();
            }
            catch (System.Exception)
            {
            }
            return "";
        }
    }
}
