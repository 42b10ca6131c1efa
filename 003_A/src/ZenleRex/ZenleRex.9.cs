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
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(ZenleRex));
            this.m_menuControl = new Crownwood.Magic.Menus.MenuControl();
            this.statusBar1 = new System.Windows.Forms.StatusBar();
            this.m_tabControl = new Crownwood.Magic.Controls.TabControl();
            this.tabImageList = new System.Windows.Forms.ImageList(this.components);
            this.mainTabPage = new Crownwood.Magic.Controls.TabPage();
            this.mainTabGroup = new Crownwood.Magic.Controls.TabbedGroups();
            this.forms1040Tab = new Crownwood.Magic.Controls.TabPage();
            this.forms1040TabGroups = new Crownwood.Magic.Controls.TabbedGroups();
            this.forms1041Tab = new Crownwood.Magic.Controls.TabPage();
            this.forms1041TabGroups = new Crownwood.Magic.Controls.TabbedGroups();
            this.announcementsTab = new Crownwood.Magic.Controls.TabPage();
            this.announcementBox = new System.Windows.Forms.GroupBox();
            this.sharedFormsTab = new Crownwood.Magic.Controls.TabPage();
            this.taxPlanningTab = new Crownwood.Magic.Controls.TabPage();
            this.m_menu = new System.Windows.Forms.MainMenu();
            this.saveFileDialog1 = new System.Windows.Forms.SaveFileDialog();
            this.openFileDialog1 = new System.Windows.Forms.OpenFileDialog();
            this.m_progressTimer = new System.Windows.Forms.Timer(this.components);
            this.glassPanel1 = new GlassPanel();
            this.announcementBoxCheck = new System.Windows.Forms.CheckBox();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.m_tabControl.SuspendLayout();
            this.mainTabPage.SuspendLayout();
            this.mainTabGroup.BeginInit();
            this.forms1040Tab.SuspendLayout();
            this.forms1040TabGroups.BeginInit();
            this.forms1041Tab.SuspendLayout();
            this.forms1041TabGroups.BeginInit();
            this.announcementsTab.SuspendLayout();
            this.SuspendLayout();
            // 
            // m_menuControl
            // 
            this.m_menuControl.AnimateStyle = Crownwood.Magic.Menus.Animation.System;
            this.m_menuControl.AnimateTime = 100;
            this.m_menuControl.Cursor = System.Windows.Forms.Cursors.Arrow;
            this.m_menuControl.Direction = Crownwood.Magic.Common.Direction.Horizontal;
            this.m_menuControl.Dock = System.Windows.Forms.DockStyle.Top;
            this.m_menuControl.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.World);
            this.m_menuControl.HighlightTextColor = System.Drawing.SystemColors.MenuText;
            this.m_menuControl.Location = new System.Drawing.Point(0, 0);
            this.m_menuControl.Name = "m_menuControl";
            this.m_menuControl.Size = new System.Drawing.Size(m_formWidth, 25);
            this.m_menuControl.Style = VisualStyle.IDE;
            this.m_menuControl.TabIndex = 0;
            this.m_menuControl.TabStop = false;
            this.m_menuControl.Text = "m_menuControl";
            // 
            // statusBar1
            // 
            this.statusBar1.Location = new System.Drawing.Point(0, 903);
            this.statusBar1.Name = "statusBar1";
            this.statusBar1.Size = new System.Drawing.Size(m_formWidth, 22);
            this.statusBar1.TabIndex = 1;
            this.statusBar1.Text = "statusBar1";
            // 
            // m_tabControl
            // 
            this.m_tabControl.BackColor = System.Drawing.SystemColors.Window;
            this.m_tabControl.AutoScroll = true;
            this.m_tabControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_tabControl.IDEPixelArea = true;
            this.m_tabControl.ImageList = this.tabImageList;
            this.m_tabControl.Location = new System.Drawing.Point(0, 64);
            this.m_tabControl.Name = "m_tabControl";
            this.m_tabControl.SelectedIndex = 0;
            this.m_tabControl.SelectedTab = this.mainTabPage;
            this.m_tabControl.Size = new System.Drawing.Size(m_formWidth, 839);
            this.m_tabControl.TabIndex = 2;
            this.m_tabControl.TabPages.AddRange(new Crownwood.Magic.Controls.TabPage[] {
                                                                                            this.mainTabPage,
                                                                                            this.forms1040Tab,
                                                                                            this.forms1041Tab,
                                                                                            this.announcementsTab,
                                                                                            this.sharedFormsTab,
                                                                                            this.taxPlanningTab});
            // 
            // tabImageList
            // 
            this.tabImageList.ImageSize = new System.Drawing.Size(16, 16);
            this.tabImageList.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("tabImageList.ImageStream")));
            this.tabImageList.TransparentColor = System.Drawing.Color.Transparent;
            // 
            // mainTabPage
            // 
            this.mainTabPage.AutoScroll=true;
            this.mainTabPage.Controls.Add(this.mainTabGroup);
            this.mainTabPage.ImageIndex = 4;
            this.mainTabPage.Location = new System.Drawing.Point(0, 0);
            this.mainTabPage.Name = "mainTabPage";
            this.mainTabPage.Size = new System.Drawing.Size(m_formWidth, 814);
            this.mainTabPage.TabIndex = 0;
            this.mainTabPage.Title = "Main Tab Page";
            // 
            // mainTabGroup
            // 
            this.mainTabGroup.AllowDrop = true;
            this.mainTabGroup.AtLeastOneLeaf = true;
            this.mainTabGroup.Dock = System.Windows.Forms.DockStyle.Fill;
            this.mainTabGroup.Location = new System.Drawing.Point(0, 0);
            this.mainTabGroup.Name = "mainTabGroup";
            this.mainTabGroup.ProminentLeaf = null;
            this.mainTabGroup.ResizeBarColor = System.Drawing.SystemColors.Control;
            this.mainTabGroup.Size = new System.Drawing.Size(m_formWidth, 814);
            this.mainTabGroup.TabIndex = 0;
            // 
            // forms1040Tab
            // 
            this.forms1040Tab.AutoScroll = true;
            this.forms1040Tab.Controls.Add(this.forms1040TabGroups);
            this.forms1040Tab.ImageIndex = 4;
            this.forms1040Tab.Location = new System.Drawing.Point(0, 0);
            this.forms1040Tab.Name = "forms1040Tab";
            this.forms1040Tab.Selected = false;
            this.forms1040Tab.Size = new System.Drawing.Size(m_formWidth, 814);
            this.forms1040Tab.TabIndex = 1;
            this.forms1040Tab.Title = "1040";
            // 
            // forms1040TabGroups
            // 
            this.forms1040TabGroups.AllowDrop = true;
            this.forms1040TabGroups.AtLeastOneLeaf = true;
            this.forms1040TabGroups.Dock = System.Windows.Forms.DockStyle.Fill;
            this.forms1040TabGroups.Location = new System.Drawing.Point(0, 0);
            this.forms1040TabGroups.Name = "forms1040TabGroups";
            this.forms1040TabGroups.ProminentLeaf = null;
            this.forms1040TabGroups.ResizeBarColor = System.Drawing.SystemColors.Control;
            this.forms1040TabGroups.Size = new System.Drawing.Size(m_formWidth, 814);
            this.forms1040TabGroups.TabIndex = 0;
            // 
            // forms1041Tab
            // 
            this.forms1041Tab.AutoScroll = true;
            this.forms1041Tab.Controls.Add(this.forms1041TabGroups);
            this.forms1041Tab.ImageIndex = 5;
            this.forms1041Tab.Location = new System.Drawing.Point(0, 0);
            this.forms1041Tab.Name = "forms1041Tab";
            this.forms1041Tab.Selected = false;
            this.forms1041Tab.Size = new System.Drawing.Size(m_formWidth, 814);
            this.forms1041Tab.TabIndex = 2;
            this.forms1041Tab.Title = "1041";
            // 
            // forms1041TabGroups
            // 
            this.forms1041TabGroups.AllowDrop = true;
            this.forms1041TabGroups.AtLeastOneLeaf = true;
            this.forms1041TabGroups.Dock = System.Windows.Forms.DockStyle.Fill;
            this.forms1041TabGroups.Location = new System.Drawing.Point(0, 0);
            this.forms1041TabGroups.Name = "forms1041TabGroups";
            this.forms1041TabGroups.ProminentLeaf = null;
            this.forms1041TabGroups.ResizeBarColor = System.Drawing.SystemColors.Control;
            this.forms1041TabGroups.Size = new System.Drawing.Size(m_formWidth, 814);
            this.forms1041TabGroups.TabIndex = 0;
            // 
            // announcementsTab
            // 
            this.announcementsTab.BackColor = System.Drawing.SystemColors.Window;
            this.announcementsTab.Controls.Add(this.announcementBox);
            this.announcementsTab.Icon = ((System.Drawing.Icon)(resources.GetObject("announcementsTab.Icon")));
            this.announcementsTab.Location = new System.Drawing.Point(0, 0);
            this.announcementsTab.Name = "announcementsTab";
            this.announcementsTab.Selected = false;
            this.announcementsTab.Size = new System.Drawing.Size(m_formWidth, 814);
            this.announcementsTab.TabIndex = 3;
            this.announcementsTab.Title = "Announcements";
            // 
            // announcementBox
            // 
            this.announcementBox.Controls.Add(this.groupBox1);
            this.announcementBox.Controls.Add(this.announcementBoxCheck);
            this.announcementBox.Dock = DockStyle.Left;
            this.announcementBox.Location = new System.Drawing.Point(0, 0);
            this.announcementBox.Name = "announcementBox";
            this.announcementBox.Size = new System.Drawing.Size(112 , 814);
            this.announcementBox.TabIndex = 0;
            this.announcementBox.TabStop = false;
            this.announcementBox.Paint += new PaintEventHandler(AnnouncementBox_Paint);
            // 
            // sharedFormsTab
            // 
            this.sharedFormsTab.BackColor = System.Drawing.Color.WhiteSmoke;
            this.sharedFormsTab.Location = new System.Drawing.Point(0, 0);
            this.sharedFormsTab.Name = "sharedFormsTab";
            this.sharedFormsTab.Selected = false;
            this.sharedFormsTab.Size = new System.Drawing.Size(m_formWidth, 814);
            this.sharedFormsTab.TabIndex = 4;
            this.sharedFormsTab.Title = "Shared Forms";
            // 
            // taxPlanningTab
            // 
            this.taxPlanningTab.Location = new System.Drawing.Point(0, 0);
            this.taxPlanningTab.Name = "taxPlanningTab";
            this.taxPlanningTab.Selected = false;
            this.taxPlanningTab.Size = new System.Drawing.Size(m_formWidth, 814);
            this.taxPlanningTab.TabIndex = 5;
            this.taxPlanningTab.Title = "Tax Planning";

            Assembly myAssembly = Assembly.GetExecutingAssembly();
            string myname = myAssembly.GetName().Name;
            System.IO.Stream myStream = myAssembly.GetManifestResourceStream(myname + ".Resource.ST.png");
            // 
            // glassPanel1
            // 
            this.glassPanel1.Dock = DockStyle.Top;
            this.glassPanel1.Location = new System.Drawing.Point(0, 25);
            this.glassPanel1.Name = "glassPanel1";
            this.glassPanel1.Size = new System.Drawing.Size(m_formWidth, 66);
            this.glassPanel1.TabIndex = 5;
            this.glassPanel1.TabStop = false;
            this.glassPanel1.CornerRadius = 1;
            this.glassPanel1.BackColor = System.Drawing.Color.RoyalBlue;
            this.glassPanel1.ShineColor = System.Drawing.Color.White;
            this.glassPanel1.BackgroundImage = (Bitmap)Bitmap.FromStream(myStream);
            this.glassPanel1.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.glassPanel1.BorderStyle = System.Windows.Forms.BorderStyle.None;
            // 
            // announcementBoxCheck
            // 
            this.announcementBoxCheck.Location = new System.Drawing.Point(8, 16);
            this.announcementBoxCheck.Name = "announcementBoxCheck";
            this.announcementBoxCheck.Size = new System.Drawing.Size(88, 40);
            this.announcementBoxCheck.TabIndex = 0;
            this.announcementBoxCheck.Text = "Always Show";
            this.announcementBoxCheck.BackColor = Color.Transparent;
            this.announcementBoxCheck.CheckedChanged += new System.EventHandler(this.Checkbox_CheckedChanged);
            // 
            // groupBox1
            // 
            this.groupBox1.Location = new System.Drawing.Point(0, 55);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(112, 300);
            this.groupBox1.TabIndex = 1;
            this.groupBox1.TabStop = false;
            this.groupBox1.Paint += new PaintEventHandler(groupBox1_Paint);
            // 
            this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
            this.ClientSize = new System.Drawing.Size(m_formWidth, 925);
            this.Controls.Add(this.m_tabControl);
            this.Controls.Add(this.statusBar1);
            this.Controls.Add(this.glassPanel1);
            this.Controls.Add(this.m_menuControl);
            this.BackColor = System.Drawing.Color.White;
            this.Menu = this.m_menu;
            this.Name = "ZenleRex";
            this.Text = "ZenleRex for Windows";
            this.Load += new System.EventHandler(this.ZenleRex_Load);
            this.m_tabControl.ResumeLayout(false);
            this.mainTabPage.ResumeLayout(false);
            this.mainTabGroup.EndInit();
            this.forms1040Tab.ResumeLayout(false);
            this.forms1040TabGroups.EndInit();
            this.forms1041Tab.ResumeLayout(false);
            this.forms1041TabGroups.EndInit();
            this.announcementsTab.ResumeLayout(false);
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
                Application.CurrentCulture = culture;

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

                UnhandledExceptionDiaog dlg = new UnhandledExceptionDiaog(
                    "Un-Handled Exception Found!\r\n" + e.Message + "\r\n\r\n\r\n" + e.Source + "\r\n\r\n\r\n" + e.StackTrace);

                DialogResult dresult = dlg.ShowDialog();
            }
        }

        private void ZenleRex_Load(object sender, System.EventArgs e)
        {
        }
        #endregion
        private void groupBox1_Paint(object sender, PaintEventArgs e)
        {
            Graphics g = e.Graphics;
            Rectangle gradientRectangle = new Rectangle(0, 0,
                groupBox1.Size.Width,groupBox1.Size.Height);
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
            Graphics g = e.Graphics;
            Rectangle gradientRectangle = new Rectangle(0, 0,
                announcementBox.Size.Width,announcementBox.Size.Height);
            Brush gradientBrush = new LinearGradientBrush(
                gradientRectangle,
                Color.LightSkyBlue,
                Color.White,
                LinearGradientMode.Horizontal);
            g.FillRectangle(gradientBrush, gradientRectangle);
        }
    }
}
