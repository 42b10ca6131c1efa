/*
 * Main sets up the thread culture and application state, then builds and runs the ZenleRex form,
 * and shows any exception that escapes in a dialog. It replaces the number format so that "." is
 * the decimal separator and there is no grouping. It enables visual styles, calls
 * TaxEngineNLS.InitMsg and ApplicationStorage.RegisterNetfileIco, and only then constructs the
 * form. InitializeComponent lays out a menu, a status bar, a six-page tab control, a glass panel
 * stretched over an embedded image, and the announcements group boxes. Two paint handlers fill
 * those group boxes with a horizontal gradient.
 */
using System;
using System.IO;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Reflection;
using System.Windows.Forms;
using System.Threading;
using System.ComponentModel;
using System.Globalization;

using Microsoft.Win32.SafeHandles;

using ZenleRex.TaxEngine;
using Crownwood.Magic.Menus;
using Crownwood.Magic.Common;
using Crownwood.Magic.Docking;
using Crownwood.Magic.Controls;

namespace ZenleRex
{
    public partial class ZenleRex : System.Windows.Forms.Form
	{
        #region form methods
        /// <summary>
        /// Layout is suspended on the tab control, its pages and the form, and the three
        /// TabbedGroups sit between BeginInit and EndInit, so nothing is laid out until every
        /// property is set at the end. The fill-docked tabControl is added to Controls before the
        /// top-docked menu and panel and the status bar, so it takes only the space those leave.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(ZenleRex));
            this.MainMenu = new Crownwood.Magic.Menus.MenuControl();
            this.statusBar = new System.Windows.Forms.StatusBar();
            this.tabControl = new Crownwood.Magic.Controls.TabControl();
            this.imageList = new System.Windows.Forms.ImageList(this.components);
            this.tabPage1 = new Crownwood.Magic.Controls.TabPage();
            this.fedTabGroups = new Crownwood.Magic.Controls.TabbedGroups();
            this.tabPage2 = new Crownwood.Magic.Controls.TabPage();
            this.fedSchedulesTabGroups = new Crownwood.Magic.Controls.TabbedGroups();
            this.tabPage3 = new Crownwood.Magic.Controls.TabPage();
            this.provTabGroups = new Crownwood.Magic.Controls.TabbedGroups();
            this.tabPageStartPage = new Crownwood.Magic.Controls.TabPage();
            this.groupBox_HotBar = new System.Windows.Forms.GroupBox();
            this.tabPageFedPrint = new Crownwood.Magic.Controls.TabPage();
            this.tabPageHelp = new Crownwood.Magic.Controls.TabPage();
            this.mainMenu1 = new System.Windows.Forms.MainMenu();
            this.saveFileDialog = new System.Windows.Forms.SaveFileDialog();
            this.openFileDialog = new System.Windows.Forms.OpenFileDialog();
            this.timer = new System.Windows.Forms.Timer(this.components);
            this._panelPageSelection = new GlassPanel();
            this.checkBox = new System.Windows.Forms.CheckBox();
            this.groupBox_PageSelection = new System.Windows.Forms.GroupBox();
            this.tabControl.SuspendLayout();
            this.tabPage1.SuspendLayout();
            this.fedTabGroups.BeginInit();
            this.tabPage2.SuspendLayout();
            this.fedSchedulesTabGroups.BeginInit();
            this.tabPage3.SuspendLayout();
            this.provTabGroups.BeginInit();
            this.tabPageStartPage.SuspendLayout();
            this.SuspendLayout();
            // 
            // MainMenu
            // 
            this.MainMenu.AnimateStyle = Crownwood.Magic.Menus.Animation.System;
            this.MainMenu.AnimateTime = 100;
            this.MainMenu.Cursor = System.Windows.Forms.Cursors.Arrow;
            this.MainMenu.Direction = Crownwood.Magic.Common.Direction.Horizontal;
            this.MainMenu.Dock = System.Windows.Forms.DockStyle.Top;
            this.MainMenu.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.World);
            this.MainMenu.HighlightTextColor = System.Drawing.SystemColors.MenuText;
            this.MainMenu.Location = new System.Drawing.Point(0, 0);
            this.MainMenu.Name = "m_menuControl";
            this.MainMenu.Size = new System.Drawing.Size(m_formWidth, 25);
            this.MainMenu.Style = VisualStyle.IDE;
            this.MainMenu.TabIndex = 0;
            this.MainMenu.TabStop = false;
            this.MainMenu.Text = "m_menuControl";
            // 
            // statusBar
            // 
            this.statusBar.Location = new System.Drawing.Point(0, 903);
            this.statusBar.Name = "statusBar1";
            this.statusBar.Size = new System.Drawing.Size(m_formWidth, 22);
            this.statusBar.TabIndex = 1;
            this.statusBar.Text = "statusBar1";
            // 
            // tabControl
            // 
            this.tabControl.BackColor = System.Drawing.SystemColors.Window;
            this.tabControl.AutoScroll = true;
            this.tabControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControl.IDEPixelArea = true;
            this.tabControl.ImageList = this.imageList;
            this.tabControl.Location = new System.Drawing.Point(0, 64);
            this.tabControl.Name = "m_tabControl";
            this.tabControl.SelectedIndex = 0;
            this.tabControl.SelectedTab = this.tabPage1;
            this.tabControl.Size = new System.Drawing.Size(m_formWidth, 839);
            this.tabControl.TabIndex = 2;
            this.tabControl.TabPages.AddRange(new Crownwood.Magic.Controls.TabPage[] {
                                                                                            this.tabPage1,
                                                                                            this.tabPage2,
                                                                                            this.tabPage3,
                                                                                            this.tabPageStartPage,
                                                                                            this.tabPageFedPrint,
                                                                                            this.tabPageHelp});
            // 
            // imageList
            // 
            this.imageList.ImageSize = new System.Drawing.Size(16, 16);
            this.imageList.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("tabImageList.ImageStream")));
            this.imageList.TransparentColor = System.Drawing.Color.Transparent;
            // 
            // tabPage1
            // 
            this.tabPage1.AutoScroll=true;
            this.tabPage1.Controls.Add(this.fedTabGroups);
            this.tabPage1.ImageIndex = 4;
            this.tabPage1.Location = new System.Drawing.Point(0, 0);
            this.tabPage1.Name = "mainTabPage";
            this.tabPage1.Size = new System.Drawing.Size(m_formWidth, 814);
            this.tabPage1.TabIndex = 0;
            this.tabPage1.Title = "Main Tab Page";
            // 
            // fedTabGroups
            // 
            this.fedTabGroups.AllowDrop = true;
            this.fedTabGroups.AtLeastOneLeaf = true;
            this.fedTabGroups.Dock = System.Windows.Forms.DockStyle.Fill;
            this.fedTabGroups.Location = new System.Drawing.Point(0, 0);
            this.fedTabGroups.Name = "mainTabGroup";
            this.fedTabGroups.ProminentLeaf = null;
            this.fedTabGroups.ResizeBarColor = System.Drawing.SystemColors.Control;
            this.fedTabGroups.Size = new System.Drawing.Size(m_formWidth, 814);
            this.fedTabGroups.TabIndex = 0;
            // 
            // tabPage2
            // 
            this.tabPage2.AutoScroll = true;
            this.tabPage2.Controls.Add(this.fedSchedulesTabGroups);
            this.tabPage2.ImageIndex = 4;
            this.tabPage2.Location = new System.Drawing.Point(0, 0);
            this.tabPage2.Name = "forms1040Tab";
            this.tabPage2.Selected = false;
            this.tabPage2.Size = new System.Drawing.Size(m_formWidth, 814);
            this.tabPage2.TabIndex = 1;
            this.tabPage2.Title = "1040";
            // 
            // fedSchedulesTabGroups
            // 
            this.fedSchedulesTabGroups.AllowDrop = true;
            this.fedSchedulesTabGroups.AtLeastOneLeaf = true;
            this.fedSchedulesTabGroups.Dock = System.Windows.Forms.DockStyle.Fill;
            this.fedSchedulesTabGroups.Location = new System.Drawing.Point(0, 0);
            this.fedSchedulesTabGroups.Name = "forms1040TabGroups";
            this.fedSchedulesTabGroups.ProminentLeaf = null;
            this.fedSchedulesTabGroups.ResizeBarColor = System.Drawing.SystemColors.Control;
            this.fedSchedulesTabGroups.Size = new System.Drawing.Size(m_formWidth, 814);
            this.fedSchedulesTabGroups.TabIndex = 0;
            // 
            // tabPage3
            // 
            this.tabPage3.AutoScroll = true;
            this.tabPage3.Controls.Add(this.provTabGroups);
            this.tabPage3.ImageIndex = 5;
            this.tabPage3.Location = new System.Drawing.Point(0, 0);
            this.tabPage3.Name = "forms1041Tab";
            this.tabPage3.Selected = false;
            this.tabPage3.Size = new System.Drawing.Size(m_formWidth, 814);
            this.tabPage3.TabIndex = 2;
            this.tabPage3.Title = "1041";
            // 
            // provTabGroups
            // 
            this.provTabGroups.AllowDrop = true;
            this.provTabGroups.AtLeastOneLeaf = true;
            this.provTabGroups.Dock = System.Windows.Forms.DockStyle.Fill;
            this.provTabGroups.Location = new System.Drawing.Point(0, 0);
            this.provTabGroups.Name = "forms1041TabGroups";
            this.provTabGroups.ProminentLeaf = null;
            this.provTabGroups.ResizeBarColor = System.Drawing.SystemColors.Control;
            this.provTabGroups.Size = new System.Drawing.Size(m_formWidth, 814);
            this.provTabGroups.TabIndex = 0;
            // 
            // tabPageStartPage
            // 
            this.tabPageStartPage.BackColor = System.Drawing.SystemColors.Window;
            this.tabPageStartPage.Controls.Add(this.groupBox_HotBar);
            this.tabPageStartPage.Icon = ((System.Drawing.Icon)(resources.GetObject("announcementsTab.Icon")));
            this.tabPageStartPage.Location = new System.Drawing.Point(0, 0);
            this.tabPageStartPage.Name = "announcementsTab";
            this.tabPageStartPage.Selected = false;
            this.tabPageStartPage.Size = new System.Drawing.Size(m_formWidth, 814);
            this.tabPageStartPage.TabIndex = 3;
            this.tabPageStartPage.Title = "Announcements";
            // 
            // groupBox_HotBar
            // 
            this.groupBox_HotBar.Controls.Add(this.groupBox_PageSelection);
            this.groupBox_HotBar.Controls.Add(this.checkBox);
            this.groupBox_HotBar.Dock = DockStyle.Left;
            this.groupBox_HotBar.Location = new System.Drawing.Point(0, 0);
            this.groupBox_HotBar.Name = "announcementBox";
            this.groupBox_HotBar.Size = new System.Drawing.Size(112 , 814);
            this.groupBox_HotBar.TabIndex = 0;
            this.groupBox_HotBar.TabStop = false;
            this.groupBox_HotBar.Paint += new PaintEventHandler(AnnouncementBox_Paint);
            // 
            // tabPageFedPrint
            // 
            this.tabPageFedPrint.BackColor = System.Drawing.Color.WhiteSmoke;
            this.tabPageFedPrint.Location = new System.Drawing.Point(0, 0);
            this.tabPageFedPrint.Name = "sharedFormsTab";
            this.tabPageFedPrint.Selected = false;
            this.tabPageFedPrint.Size = new System.Drawing.Size(m_formWidth, 814);
            this.tabPageFedPrint.TabIndex = 4;
            this.tabPageFedPrint.Title = "Shared Forms";
            // 
            // tabPageHelp
            // 
            this.tabPageHelp.Location = new System.Drawing.Point(0, 0);
            this.tabPageHelp.Name = "taxPlanningTab";
            this.tabPageHelp.Selected = false;
            this.tabPageHelp.Size = new System.Drawing.Size(m_formWidth, 814);
            this.tabPageHelp.TabIndex = 5;
            this.tabPageHelp.Title = "Tax Planning";

            Assembly myAssembly = Assembly.GetExecutingAssembly();
            string myname = myAssembly.GetName().Name;
            System.IO.Stream myStream = myAssembly.GetManifestResourceStream(myname + ".Resource.ST.png");
            // 
            // _panelPageSelection
            // 
            this._panelPageSelection.Dock = DockStyle.Top;
            this._panelPageSelection.Location = new System.Drawing.Point(0, 25);
            this._panelPageSelection.Name = "glassPanel1";
            this._panelPageSelection.Size = new System.Drawing.Size(m_formWidth, 66);
            this._panelPageSelection.TabIndex = 5;
            this._panelPageSelection.TabStop = false;
            this._panelPageSelection.CornerRadius = 1;
            this._panelPageSelection.BackColor = System.Drawing.Color.RoyalBlue;
            this._panelPageSelection.ShineColor = System.Drawing.Color.White;
            this._panelPageSelection.BackgroundImage = (Bitmap)Bitmap.FromStream(myStream);
            this._panelPageSelection.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this._panelPageSelection.BorderStyle = System.Windows.Forms.BorderStyle.None;
            // 
            // checkBox
            // 
            this.checkBox.Location = new System.Drawing.Point(8, 16);
            this.checkBox.Name = "announcementBoxCheck";
            this.checkBox.Size = new System.Drawing.Size(88, 40);
            this.checkBox.TabIndex = 0;
            this.checkBox.Text = "Always Show";
            this.checkBox.BackColor = Color.Transparent;
            this.checkBox.CheckedChanged += new System.EventHandler(this.Checkbox_CheckedChanged);
            // 
            // groupBox_PageSelection
            // 
            this.groupBox_PageSelection.Location = new System.Drawing.Point(0, 55);
            this.groupBox_PageSelection.Name = "groupBox1";
            this.groupBox_PageSelection.Size = new System.Drawing.Size(112, 300);
            this.groupBox_PageSelection.TabIndex = 1;
            this.groupBox_PageSelection.TabStop = false;
            this.groupBox_PageSelection.Paint += new PaintEventHandler(groupBox_PageSelection_Paint);
            // 
            this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
            this.ClientSize = new System.Drawing.Size(m_formWidth, 925);
            this.Controls.Add(this.tabControl);
            this.Controls.Add(this.statusBar);
            this.Controls.Add(this._panelPageSelection);
            this.Controls.Add(this.MainMenu);
            this.BackColor = System.Drawing.Color.White;
            this.Menu = this.mainMenu1;
            this.Name = "ZenleRex";
            this.Text = "ZenleRex for Windows";
            this.Load += new System.EventHandler(this.ZenleRex_Load);
            this.tabControl.ResumeLayout(false);
            this.tabPage1.ResumeLayout(false);
            this.fedTabGroups.EndInit();
            this.tabPage2.ResumeLayout(false);
            this.fedSchedulesTabGroups.EndInit();
            this.tabPage3.ResumeLayout(false);
            this.provTabGroups.EndInit();
            this.tabPageStartPage.ResumeLayout(false);
            this.ResumeLayout(false);

        }
        #endregion

        #region event registration and handlers
        /// <summary>
        /// The main entry point for the application.
        /// </summary>
        [STAThread]
        static void Main(string[] args)
        {
            // bind the var as soon as possible
            ZenleRex stax = null;

            try
            {
                // BUG FIX: Reset NLS string formatting since 5.5 - 
                NumberFormatInfo info = new NumberFormatInfo();
                info.NumberDecimalSeparator = ".";
                // With an empty group separator, formatted numbers carry no thousands grouping, so
                // 12345.6 under "N2" becomes "12345.60".
                info.NumberGroupSeparator = "";

                // Only the number format is replaced; dates and text rules still follow the user's
                // locale. Every other number setting, such as currency symbol and negative
                // pattern, comes from the fresh NumberFormatInfo, not from the locale.
                CultureInfo culture = new CultureInfo(CultureInfo.CurrentCulture.LCID);
                culture.NumberFormat = info;
                
                // assign the CurrentCulture to the new culture
                Thread.CurrentThread.CurrentCulture = culture;

                // This must run before any control is created, or controls keep the unstyled look.
                Application.EnableVisualStyles();
                
                Application.DoEvents();

                // initialize all NLS messages here, static methods are very fast
                TaxEngineNLS.InitMsg();

                ApplicationStorage.RegisterNetfileIco();

                // start up
                stax = new ZenleRex(args);

            // run the app
                Application.Run(stax);
            }
            catch(Exception e)
            {
                // stax stays null when the failure happens before or during construction, so
                // ErrorExit only runs once the form exists.
                if (stax != null)
                    stax.ErrorExit();

                // The dialog text stacks the exception message, its source and its stack trace,
                // each separated by blank lines.
                UnhandledExceptionDiaog dlg = new UnhandledExceptionDiaog(
                    "Un-Handled Exception Found!\r\n" + e.Message + "\r\n\r\n\r\n" + e.Source + "\r\n\r\n\r\n" + e.StackTrace);

                // ShowDialog blocks until the dialog is closed, after which Main returns.
                dlg.ShowDialog();
            }
        }

        /// <summary>
        /// This handler is attached to Load in InitializeComponent and does nothing.
        /// </summary>
        private void ZenleRex_Load(object sender, System.EventArgs e)
        {
        }
        #endregion
        private void groupBox_PageSelection_Paint(object sender, PaintEventArgs e)
        {
            System.Drawing.Graphics g = e.Graphics;
            Rectangle gradientRectangle = new Rectangle(0, 0,
                groupBox_PageSelection.Size.Width,groupBox_PageSelection.Size.Height);
            // The gradient spans the whole box, light blue at the left edge to white at the right.
            Brush gradientBrush = new LinearGradientBrush(
                gradientRectangle,
                Color.LightSkyBlue,
                Color.White,
                LinearGradientMode.Horizontal);

            g.FillRectangle(gradientBrush, gradientRectangle);
        }
        private void AnnouncementBox_Paint(object sender, PaintEventArgs e)
        {
            System.Drawing.Graphics g = e.Graphics;
            // This is the same fill as groupBox_PageSelection_Paint, sized to groupBox_HotBar, the
            // left-docked 112-pixel-wide box that holds the check box and groupBox_PageSelection.
            Rectangle gradientRectangle = new Rectangle(0, 0,
                groupBox_HotBar.Size.Width,groupBox_HotBar.Size.Height);
            Brush gradientBrush = new LinearGradientBrush(
                gradientRectangle,
                Color.LightSkyBlue,
                Color.White,
                LinearGradientMode.Horizontal);
            g.FillRectangle(gradientBrush, gradientRectangle);
        }
    }
}
