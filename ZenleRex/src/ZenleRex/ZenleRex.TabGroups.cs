/*
 * Builds the docked tab groups for the federal return pages, the federal schedules and the
 * province's forms, and resizes form pages to the current zoom when their panels repaint.
 * CreateFedTabGroup reads both fedForms and provForms. CreateFedSchedulesTabGroup creates
 * fedForms, and CreateProvTabGroup picks provForms from the processor's province symbol, so both
 * must run before it. The two paint handlers share priorScaleFactor: each one rescales only when
 * ScaleFactor, read as a percentage, differs from it, and then stores the new factor. The menu
 * handlers enable Close from the active leaf of whichever group is showing, reopen the explorer,
 * switch tabs and open recent files.
 */
namespace ZenleRex
{
    using System;
    using System.Drawing;
    using System.Windows.Forms;
    using Crownwood.Magic.Controls;
    using Crownwood.Magic.Docking;
    using Crownwood.Magic.Menus;
    using MagicLibrary;
    using TaxEngine;
    using TaxFormGraphics;
    using PrintEngine;
    using TabPage = Crownwood.Magic.Controls.TabPage;
    using TabControl = Crownwood.Magic.Controls.TabControl;

    public partial class ZenleRex : System.Windows.Forms.Form
    {
        /// <summary>
        /// Fills the first leaf of the federal tab group with four form pages, each wrapped in a
        /// pane by CreatePane, and locks the group's layout.
        /// </summary>
        protected void CreateFedTabGroup()
        {
            TabGroupLeaf leafGroup;

            leafGroup = this.fedTabGroups.RootSequence[0] as TabGroupLeaf;
            tabControl.BackColor = SystemColors.Window;

            this.fedTabGroups.LayoutLock = true;
            this.fedTabGroups.BackColor = System.Drawing.SystemColors.Window;	// cosmetic

            // Each page's file path joins the install directory with the provincial object's page
            // name, while the tab names below come from fedForms.
            TaxFormPage t1p1 = new TaxFormPage(this.taxProcessor, -1, this.width, this.height,
                 this.installdir + this.provForms.T1P1, true );
            TaxFormPage t1p2 = new TaxFormPage(this.taxProcessor, -1, this.width, this.height,
                this.installdir + this.provForms.T1P2, true);
            TaxFormPage t1p3 = new TaxFormPage(this.taxProcessor, -1, this.width, this.height,
                this.installdir + this.provForms.T1P3, true);
            TaxFormPage t1p4 = new TaxFormPage(this.taxProcessor, -1, this.width, this.height,
                this.installdir + this.provForms.T1P4, true);
            // Only the first tab gets the close-form caption, and tabs two to four share one
            // caption.
            TabPage tabPage1 = new TabPage(
                ResourceUtil.g_closeFormTabCaption,
                (Control)CreatePane("", t1p1));
            TabPage tabPage2 = new TabPage(
                ResourceUtil.g_t1p234TabCaption,
                (Control)CreatePane("", t1p2));
            TabPage tabPage3 = new TabPage(
                ResourceUtil.g_t1p234TabCaption,
                (Control)CreatePane("", t1p3));
            TabPage tabPage4 = new TabPage(
                ResourceUtil.g_t1p234TabCaption,
                (Control)CreatePane("", t1p4));

            tabPage1.Name = this.fedForms.T1P1;
            tabPage1.BackColor = System.Drawing.SystemColors.Window;
            tabPage2.Name = this.fedForms.T1P2;
            tabPage3.Name = this.fedForms.T1P3;
            tabPage4.Name = this.fedForms.T1P4;

            // These writes overwrite slots 0 to 3 of fedForms.AllForms, so fedForms must already
            // exist. The tab name, page and caption are kept together for each form.
            this.fedForms.AllForms[0] = new ZenleRexForm(tabPage1.Name, t1p1, ResourceUtil.g_closeFormTabCaption);
            this.fedForms.AllForms[1] = new ZenleRexForm(tabPage2.Name, t1p2, ResourceUtil.g_t1p234TabCaption);
            this.fedForms.AllForms[2] = new ZenleRexForm(tabPage3.Name, t1p3, ResourceUtil.g_t1p234TabCaption);
            this.fedForms.AllForms[3] = new ZenleRexForm(tabPage4.Name, t1p4, ResourceUtil.g_t1p234TabCaption);

            // Pages are added in order, so the leaf shows page 1 first.
            leafGroup.TabPages.Add(tabPage1);
            leafGroup.TabPages.Add(tabPage2);
            leafGroup.TabPages.Add(tabPage3);
            leafGroup.TabPages.Add(tabPage4);
        }
        /// <summary>
        /// Resizes the single form page kept in the painting panel's Tag, but only on the first
        /// paint after the zoom changes.
        /// </summary>
        void PanelFormsPage_Paint(object sender, PaintEventArgs e)
        {
            float sf;

            Panel p = sender as Panel;
            if (p == null)
                return;
            sf = ScaleFactor / 100.0f;

            // For example, with ScaleFactor 125 and width 850, sf is 1.25 and the new width is
            // 1062, because 1062.5 is truncated by the int cast.
            if (this.priorScaleFactor != sf)
            {
                // force the panel to rescale com caching is turned on
                // and screwup win.caching
                TaxFormPage t1p = p.Tag as TaxFormPage;
                // Returning here leaves priorScaleFactor unchanged, so the next paint tries again.
                if (t1p == null)
                    return;
                // Auto-scrolling is off during the move and resize and is turned back on
                // afterwards. The page is moved to the origin so the scroll area starts at its
                // top-left corner.
                p.AutoScroll = false;
                int l = (int)(this.width * sf);
                int h = (int)(this.height * sf);
                priorScaleFactor = sf;

                t1p.Location = new System.Drawing.Point(0, 0);
                t1p.Size = new System.Drawing.Size(l, h);
                p.AutoScroll = true;
            }
        }

        /// <summary>
        /// Creates fedForms on the schedules group's first leaf. Its forms are initialised,
        /// flagged, added, and then handed to the provincial object if one exists.
        /// </summary>
        protected void CreateFedSchedulesTabGroup()
        {
            TabGroupLeaf leafGroup;

            leafGroup = this.fedSchedulesTabGroups.RootSequence[0] as TabGroupLeaf;
            this.fedSchedulesTabGroups.LayoutLock = true;

            this.fedForms = new ZenleRexFedForms(this.taxProcessor, leafGroup, this.width, this.height);
            this.fedForms.InitForms();
            // Only the first four slots are checked, and empty slots are skipped. The flags are
            // set before AddForms runs.
            for (int i = 0; i < 4; i++)
            {
                if (this.fedForms.AllForms[i] != null)
                {
                    this.fedForms.AllForms[i].loaded = true;
                    // forms are either in open state or exhibited
                }
            }
            // now load the forms
            this.fedForms.AddForms();
            // Lets the provincial forms see this federal set. The check lets this method run
            // before CreateProvTabGroup.
            if (provForms != null)
                provForms.ReplaceFedForms(this.fedForms);
        }

        /// <summary>
        /// Picks the provincial forms class from the processor's province symbol, shows that
        /// province's icon on the tabPage3 field, then initialises and adds the forms.
        /// </summary>
        protected void CreateProvTabGroup()
        {
            string province = this.taxProcessor.ProvSymbol;

            TabGroupLeaf leafGroup;

            leafGroup = this.provTabGroups.RootSequence[0] as TabGroupLeaf;
            this.provTabGroups.LayoutLock = true;

            // Some classes serve more than one symbol, for example BC and YT, PE and IT, NB and
            // NX, MN and MB, NT and NW.
            switch (province)
            {
                case "ON":
                    provForms = new ZenleRexOnForms(this.taxProcessor, leafGroup, this.width, this.height);
                    tabPage3.ImageIndex = 5;
                    break;
                case "AB":
                    provForms = new ZenleRexABForms(this.taxProcessor, leafGroup, this.width, this.height);
                    tabPage3.ImageIndex = 13;
                    break;
                case "BC":
                case "YT":
                    provForms = new ZenleRexBCForms(this.taxProcessor, leafGroup, this.width, this.height);
                    tabPage3.ImageIndex = 14;
                    break;
                case "NL":
                    provForms = new ZenleRexNLForms(this.taxProcessor, leafGroup, this.width, this.height);
                    tabPage3.ImageIndex = 17;
                    break;
                case "PE":
                case "IT":
                    provForms = new ZenleRexPEIForms(this.taxProcessor, leafGroup, this.width, this.height);
                    tabPage3.ImageIndex = 21;
                    break;
                case "NS":
                    provForms = new ZenleRexNSForms(this.taxProcessor, leafGroup, this.width, this.height);
                    tabPage3.ImageIndex = 18;
                    break;
                case "NB":
                case "NX":
                    provForms = new ZenleRexNBForms(this.taxProcessor, leafGroup, this.width, this.height);
                    tabPage3.ImageIndex = 16;
                    break;
                case "QC":
                    provForms = new ZenleRexQCForms(this.taxProcessor, leafGroup, this.width, this.height);
                    tabPage3.ImageIndex = 22;
                    break;
                case "MN":
                case "MB":
                    provForms = new ZenleRexMBForms(this.taxProcessor, leafGroup, this.width, this.height);
                    tabPage3.ImageIndex = 15;
                    break;
                case "SK":
                    provForms = new ZenleRexSKForms(this.taxProcessor, leafGroup, this.width, this.height);
                    tabPage3.ImageIndex = 23;
                    break;
                case "NT":
                case "NW":
                    provForms = new ZenleRexNWTForms(this.taxProcessor, leafGroup, this.width, this.height);
                    tabPage3.ImageIndex = 19;
                    break;
                case "YU":
                    provForms = new ZenleRexYTForms(this.taxProcessor, leafGroup, this.width, this.height);
                    tabPage3.ImageIndex = 24;
                    break;
                case "NU":
                    provForms = new ZenleRexNUForms(this.taxProcessor, leafGroup, this.width, this.height);
                    tabPage3.ImageIndex = 20;
                    break;
                // An unknown symbol only reports an error. provForms keeps whatever value it had
                // before.
                default:
                    string v1 = "44553.2>>";
                    string v2 = province;
                    string v3 = ">> does not have CreateTabGroup code supporting it";
                    string v4 = "";
                    string v5 = "";
                    this.DisplayEngineError(this, v1 + v2 + v3, v4 + v2 + v5, TaxEngineSeverity.Error);
                    break;
            }
            // InitForms runs before AddForms. When no object was ever assigned, both are skipped.
            if (provForms != null)
            {
                provForms.InitForms();
                provForms.AddForms();
            }
        }

        /// <summary>
        /// Runs when the File menu opens, and enables its Close item only when the group on the
        /// selected main tab has an active leaf with a selected tab.
        /// </summary>
        protected void OnFileMn(MenuCommand Pages)
        {
            // This local shadows the tabControl field. The field holds the main tabs, and this
            // local gets the active leaf's tab control.
            TabControl tabControl = null;

            if (this.tabControl.SelectedIndex == (int)pageTabs.FEDERAL)
            {
                if (this.fedTabGroups.ActiveLeaf != null)
                    tabControl =
                          ((TabGroupBase)this.fedTabGroups.ActiveLeaf).GroupControl as TabControl;
            }
            else if (this.tabControl.SelectedIndex == 1)
            { // Flex

                if (this.fedSchedulesTabGroups.ActiveLeaf != null)
                    tabControl =
                        ((TabGroupBase)this.fedSchedulesTabGroups.ActiveLeaf).GroupControl as TabControl;
            }
            else
            {
                // Any index other than FEDERAL and 1 selects the provincial group.
                if (this.provTabGroups.ActiveLeaf != null)
                    tabControl =
                        ((TabGroupBase)this.provTabGroups.ActiveLeaf).GroupControl as TabControl;
            }



            // Close is item 1 of the passed menu. A missing leaf, a missing tab control or no
            // selected tab disables it.
            if (tabControl != null && tabControl.SelectedTab != null)
            {
                const int CLOSE = 1;
                Pages.MenuCommands[CLOSE].Enabled = true;
            }
            else
            {
                const int CLOSE = 1;
                Pages.MenuCommands[CLOSE].Enabled = false;
            }
        }

        protected void OnGenericSelect(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Brings back the docked explorer, which File > Close hides.
        /// </summary>
        protected void OnTaxFileControlPanels(object sender, EventArgs e)
        {
            m_ca.ShowAllContents();
        }

        /// <summary>
        /// The program has no images of the fields to show (see the README).
        /// </summary>
        protected void OnTaxFileViewImages(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Shows the tab of the province's schedule tab group.
        /// </summary>
        protected void OnTaxFileSchedules(object sender, EventArgs e)
        {
            this.tabControl.SelectedTab = tabPage3;
        }

        /// <summary>
        /// Shows the explorer with its summary and every schedule and page of its forms tree.
        /// </summary>
        protected void OnTaxFileManualSummary(object sender, EventArgs e)
        {
            m_ca.ShowAllContents();
            m_explorer.formsTree.ExpandAll();
        }

        /// <summary>
        /// The program keeps no aliases to show (see the README).
        /// </summary>
        protected void OnTaxFileAliases(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// "Always Show" keeps the start page among the tabs while a return is open.
        /// </summary>
        private void Checkbox_CheckedChanged(object sender, EventArgs e)
        {
            // While only the start page is shown, the checkbox changes nothing.
            if (m_startPageOnly)
                return;
            // The Contains check stops a second copy from being inserted. Position 0 keeps the
            // start page first.
            if (checkBox.Checked && !this.tabControl.TabPages.Contains(tabPageStartPage))
                this.tabControl.TabPages.Insert(0, tabPageStartPage);
            else if (!checkBox.Checked)
                this.tabControl.TabPages.Remove(tabPageStartPage);
        }

        /// <summary>
        /// The menu item's Tag holds the file path to open.
        /// </summary>
        protected void OnRecentProject(object sender, EventArgs e)
        {
            MenuCommand item = sender as MenuCommand;
            string filePath = item.Tag as string;

            // If CheckDataSaved returns false, the file is not opened.
            if (!CheckDataSaved())
                return;

            OpenFile(filePath);
        }

        /// <summary>
        /// Replaces processor with a new tax year for the current return id. forceClear is passed
        /// through unchanged.
        /// </summary>
        private void ResetProject(bool forceClear)
        {

            this.processor = NewTaxYear(forceClear, this.iManagerReturnId);

            // The print mapping table is read from the newly created processor, so this must
            // follow the assignment above.
            this.taxProcessor.PrintMappingTable = this.processor.GetProvNetFileTable();
        }

        /// <summary>
        /// Resizes the federal pages inside a tab page's panel after a zoom change. The first page
        /// fills one page-sized area, and the page matched by T1P234 is stacked directly below it.
        /// </summary>
        private void OnPanelPaint(object sender, PaintEventArgs e)
        {
            int w;
            int h;
            Panel p = null;

            TabPage tabPage = sender as TabPage;
            p = tabPage.Control as Panel;

            if (p == null)
                return;
            float sf = ScaleFactor / 100.0f;

            if (this.priorScaleFactor != sf)
            {
                // force the panel to rescale com caching is turned on
                // and screwup win.caching
                w = (int)(this.width * sf);
                h = (int)(this.height * sf);
                priorScaleFactor = sf;
                // Children are matched by their Name against the install directory joined with
                // fedForms page names. Controls that are not TaxFormPage are ignored.
                foreach (Control ctrl in p.Controls)
                {
                    TaxFormPage t1pX = ctrl as TaxFormPage;
                    if (t1pX != null)
                    {
                        if (ctrl.Name == this.installdir + this.fedForms.T1P1)
                        {
                            t1pX.Size = new System.Drawing.Size(w, h);
                        }
                        else if (ctrl.Name == this.installdir + this.fedForms.T1P234)
                        {
                            //set on panel move
                            t1pX.Location = new System.Drawing.Point(0, h);

                            // For example, with height 1100 and sf 1.0, the second page starts at
                            // y = 1100, just under the first.
                            t1pX.SetBounds(0, h, w, h);
                            t1pX.Size = new System.Drawing.Size(w, h);
                        }
                    }
                }
            }
        }
    }
}
