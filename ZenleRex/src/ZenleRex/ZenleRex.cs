/*
 * Builds the main window of a tax-return program and wires it together. The constructor fits the
 * window to the screen and creates the tax engine, subscribing to its events. It then builds the
 * start page, help page, menus, toolbar and docking windows, and opens a file passed as the only
 * command-line argument. The window switches between two modes held in m_startPageOnly:
 * CreatePageHistory replaces the start page with the form pages, and ClearPageFromUI puts it back.
 * ProcessHtmlControl enables or disables the commands that need an open return. FileMenu builds
 * the File menu, including a submenu of recent returns whose files still exist.
 */
namespace ZenleRex {
	using System;
	using System.IO;
	using System.Reflection;
	using Debug = System.Diagnostics.Debug;
 	using System.ComponentModel;
	using System.Drawing;
	using System.Drawing.Drawing2D;
	using System.Windows.Forms;
	
	using Crownwood.Magic.Docking;
	using Crownwood.Magic.Menus;
	using Crownwood.Magic.Common;
	using Crownwood.Magic.Controls;
	using Crownwood.Magic.Collections;
	using Crownwood.Magic.Docking.Commands;

	using global::ZenleRex.TaxEngine;
	using global::ZenleRex.Graphics;
using System.Collections.Specialized;
using System.Diagnostics;

	/// <summary>
	///  This sample provides an implementation of the MDIParent form.
	/// </summary>
	public partial class ZenleRex : Form {
		
		private TaxProcessor								processor;
		private MenuCommand[]								mainMenuComingFrom;
		/// <summary>
		/// Eleven slip buttons, sized in the constructor; ClearPageFromUI re-enables slot 8.
		/// </summary>
		private GlassButton[]								m_NewSlipButton;
		/// <summary>
		/// Together with height, the pixel size of an 8.5 by 11 inch page at the screen's DPI, set
		/// in the constructor.
		/// </summary>
		private int											width;
		private int											height;
		private bool										m_returnLoaded;
		private string										installdir;
		private TaxEngineManager							taxProcessor;
		private int											m_currentPage;
		private MenuCommand									m_mcFedForms;
		private MenuCommand									m_mcProvForms;
		private MenuCommand									m_mcSlips;
		private GlassButton									m_FedButton;
		private GlassButton									m_ProvButton;
		private TSlipManager								tpsm;
		private string										m_currentFile;
		private DockingManager								m_ca;
		private float										environmentFontScaleFactor;
		private Explorer									m_explorer;
		/// <summary>
		/// True while only the start page and help page are shown. CreatePageHistory acts only when
		/// it is true, and ClearPageFromUI sets it back.
		/// </summary>
		private bool										m_startPageOnly;
		private int											recentReturnsCounter;
		private MenuCommand									m_mcRecentReturns;
		private UtilityCtrl									utilityCtrl;
		private ZenleRexProvForms							provForms;
		private ZenleRexFedForms							fedForms;
		private MenuControl									MainMenu;
		private System.Windows.Forms.StatusBar				statusBar;
		private Crownwood.Magic.Controls.TabControl			tabControl;
		private Crownwood.Magic.Controls.TabPage			tabPage1;
		private Crownwood.Magic.Controls.TabPage			tabPage2;
		private Crownwood.Magic.Controls.TabPage			tabPage3;
		private Crownwood.Magic.Controls.TabPage			tabPageFedPrint;
		private Crownwood.Magic.Controls.TabbedGroups		fedTabGroups;
		private Crownwood.Magic.Controls.TabbedGroups		fedSchedulesTabGroups;
		private Crownwood.Magic.Controls.TabbedGroups		provTabGroups;
		private System.Windows.Forms.MainMenu				mainMenu1;
		private System.Windows.Forms.ImageList				imageList;
		private System.Windows.Forms.SaveFileDialog			saveFileDialog;
		private System.Windows.Forms.OpenFileDialog			openFileDialog;
		private System.Windows.Forms.Timer					timer;
		private GlassPanel									_panelPageSelection;
		private System.Windows.Forms.GroupBox				groupBox_HotBar;
		private Crownwood.Magic.Controls.TabPage			tabPageStartPage;
		private Crownwood.Magic.Controls.TabPage			tabPageHelp;
		private System.Windows.Forms.CheckBox				checkBox;
		private System.Windows.Forms.GroupBox				groupBox_PageSelection;
		private System.ComponentModel.IContainer			components;
		private StringCollection							m_stringCollection;
		private Pen											highlightPen		= new Pen(Color.Yellow);
		private SolidBrush									highlightBrush		= new SolidBrush(Color.Yellow);
		/// <summary>
		/// Filled in the constructor with blue, green and pink brushes.
		/// </summary>
		private SolidBrush[]								pensColor			= new SolidBrush[3];
		/// <summary>
		/// Width of the window as InitializeComponent lays it out.
		/// </summary>
		private int											m_formWidth			= 1000;
		private MenuCommand									m_ZoomCommand;
		private MenuCommand									m_mcUnlinkReturns;
		private MenuCommand									m_mcFrench;
		private MenuCommand									m_mcEnglish;
		private GlassButton									m_selectedSlipButton;
		/// <summary>
		/// The language button that UpdateLanguage relabels; no toolbar of these files shows it.
		/// </summary>
		private GlassButton									m_languageButton	= new GlassButton();
		private GlassButton									m_aliasButton;
		private bool										m_suspendChecking;
		private float										priorScaleFactor;
		private int											iManagerReturnId;
		private bool										bReturnCounter;
		private bool										ReturnCounterReset;
		private int											savedTaxDataReturnCounter;
		private int											_taxYear;
		private int											_taxYears;
		/// <summary>
		/// The edition limits stay in force, as the save limit of GetRemainingTaxFiles does.
		/// </summary>
		private bool										isLite				= true;
		private bool										isShareware			= true;
		private Crownwood.Magic.Controls.TabPage			tabPageClients;
		private Panel										panelClientInfo;
		private CheckBox									btnT1;
		private const string								FRM_TITLE			= "ZenleRex - ";
		private const string								THETAXPROGRAM		= "ZenleRex";
		private enum pageTabs { FEDERAL }
		/// <summary>
		/// The lists NetFileErrors shows; it keeps its heading about format errors for these codes
		/// (1 and 2 are its printing codes).
		/// </summary>
		private enum ErrorType { Eligibility = 3, Must_Fix, Warning }

		/// <summary>
		/// Builds the window in this order: language, designer layout, icon, screen fit, engine,
		/// start page, menus, help, docking windows and slip manager. An argument array of exactly
		/// one entry is then opened as a return; any other count is ignored.
		/// </summary>
		public ZenleRex(string[] args) {

			// Set before CreateMenu runs, because FileMenu reads taxFormLanguage while it builds
			// the recent-returns list.
			taxFormLanguage		= Language;

			InitializeComponent();

			Stream								stream;
			string								name;

			name	= Assembly.GetExecutingAssembly().GetName().Name;
			// The icon is an embedded resource whose name starts with the assembly's name.
			stream	= Assembly.GetExecutingAssembly().GetManifestResourceStream(name + ".Resources.tax1040.ico");
			Icon	= new Icon(stream);

			Rectangle					screen;

			screen = new Rectangle(0,0,0,0);
			utilityCtrl = new UtilityCtrl();
			{
				// The working area leaves out the taskbar, so the window is fitted to the usable
				// part of the screen that holds it.
				Screen scr	= Screen.FromControl(this as Control);
				screen		= scr.WorkingArea;
			}
			// A window that is too wide shrinks to the working width and is pinned to the left
			// edge. Otherwise it is centred horizontally: a 1000-pixel window on a 1280-pixel area
			// gets Left = 140.
			if (this.Size.Width > screen.Width)
			{
				this.Size = new Size(screen.Width, this.Size.Height);
				this.Left = 0;
			}
			else
			{
				this.Left = (screen.Width - this.Size.Width) / 2;
			}
			// Height is only clamped; the window always starts at the top edge.
			if (this.Size.Height > screen.Height)
			{
				this.Size = new Size(this.Size.Width, screen.Height);
			}
			this.Top = 0;
			Size = new Size(this.Size.Width, this.Size.Height);

			// register a eventhandler for closing the form
			Closing							+= new CancelEventHandler(this.OnExit);
			// EnableAfterDialog runs each time the message queue goes idle, for the whole life of
			// the application.
			Application.Idle				+= new EventHandler(this.EnableAfterDialog);

			pensColor[0] = new SolidBrush(Color.Blue);
			pensColor[1] = new SolidBrush(Color.Green);
			pensColor[2] = new SolidBrush(Color.Pink);

			mainMenuComingFrom						= new MenuCommand[10];
			m_NewSlipButton							= new GlassButton[11];
			ApplicationStorage.KeyName				= @"\TaxProcessor";
			m_returnLoaded							= false;

			// only the start page and the help page are shown at start-up
			tabControl.TabPages.Clear();
			tabControl.TabPages.AddRange(new Crownwood.Magic.Controls.TabPage[]	{
					this.tabPageStartPage,
					this.tabPageHelp
			});

			// create an instance of the tax engine
			taxProcessor							= new TaxEngineManager();
			// These handlers are attached before OpenFile below, which can already raise
			// them.
			taxProcessor.ProcessChangeForm			+= new TaxEngineManager.ProcessChangeFormEventHandler(this.GotoForm);
			taxProcessor.ProcessError				+= new TaxEngineManager.ProcessErrorEventHandler(this.DisplayEngineError);
			taxProcessor.RefreshLinkedReturns		+= new TaxEngineManager.ProcessRefreshLinkedReturnsHandler(this.ProcessRefreshLinkedReturns);

			// GetSupportedPixelResoution
			System.Drawing.Graphics graphics						= CreateGraphics();
			// At 96 DPI this gives 816 by 1056 pixels.
			width									= (int) (8.5 * graphics.DpiX);
			height									= (int) (11 * graphics.DpiY);
			environmentFontScaleFactor				= 1.0f;
			installdir								= ApplicationStorage.InstallDir + @"\Forms\";

			#region create start-page control
			StartPageCtrl								startPageCtrl;

			startPageCtrl								= new StartPageCtrl(taxProcessor);
			tabPageStartPage.Controls.Add(startPageCtrl);
			startPageCtrl.ProcessRecent					+= new StartPageCtrl.ProcessRecentEventHandler(this.OnRecentClick);
			startPageCtrl.ProcessNewReturnLink			+= new StartPageCtrl.ProcessNewReturnLinkEventHandler(this.OnSelectTaxProcNew);
			startPageCtrl.ProcessOpenReturnLink			+= new StartPageCtrl.ProcessOpenReturnLinkEventHandler(this.OnSelectTaxProc);
			startPageCtrl.ProcessLanguage				+= new StartPageCtrl.ProcessLanguageHandler(this.OnLanguageChanged);
			startPageCtrl.ProcessUpdate					+= new StartPageCtrl.ProcessUpdateHandler(this.HandleCheckForUpdate);
			#endregion

			// CreateMenu must run before the ProcessHtmlControl call below, since that method
			// reaches into the built menus by index.
			CreateMenu();

			m_startPageOnly								= true;

			#region create help control

			HelpControl									helpctrl;

			helpctrl									= new HelpControl(ApplicationStorage.InstallDir + @"\HTMLHelp\TaxHelp.chm");
			tabPageHelp.Controls.Add(helpctrl);
			helpctrl.Dock								= DockStyle.Fill;

			#endregion

			CreateDockingWindows();

			tabPageFedPrint.AutoScroll					= true;
			tpsm = new TSlipManager(taxProcessor, tabPageFedPrint);

			// -----------------------------------------------------------------------
			// Enable "New" and "Open" buttons at start-up
			// -----------------------------------------------------------------------
			ProcessHtmlControl(false);

			// Exactly one argument is taken as a return path; with none or several, nothing is
			// opened.
			if (args!=null && args.Length == 1)
				OpenFile(args[0]);

			// -----------------------------------------------------------------------
			// Check that the needed font is available
			// -----------------------------------------------------------------------
			Font _font;
			try
			{
				// Building a Verdana family throws when that font is not installed. Only the
				// construction is being tested, so the font is disposed at once.
				_font = new Font(new FontFamily("Verdana"), 10, FontStyle.Regular, GraphicsUnit.Point, ((byte)(204)));
				_font.Dispose();
			}
			catch (System.Exception ex)
			{
				// A missing font is reported through the engine's error display, but start-up
				// carries on.
				this.DisplayEngineError(this, "The Applications needed Font: Verdana" + " is not available." + ex.Message, "The needed Font: Verdana" + " is not available.\n\nError message: " + ex.Message, TaxEngineSeverity.Error);
			}
		}

		/// <summary>
		/// Closing the window asks what Exit asks; a cancel there keeps the window open.
		/// </summary>
		private void OnExit(object sender, CancelEventArgs e)
		{
			e.Cancel = !CheckPrompt();
		}

		/// <summary>
		/// After the engine unlinks the returns, the unlink command follows, as in OnListChanged.
		/// </summary>
		private void ProcessRefreshLinkedReturns(object sender)
		{
			m_mcUnlinkReturns.Enabled = taxProcessor.IsLinkedReturns;
		}

		/// <summary>
		/// The named strings' table was not shipped, so a name gives itself back.
		/// </summary>
		private static string SR(string name)
		{
			return name;
		}

		// for details printing	
		private static bool					stopPrint_LVL1					= false;
		private static bool					stopPrint_LVL2					= false;
		/// <summary>
		/// Shared by all instances. The constructor copies Language into it, and FileMenu reads it.
		/// </summary>
		public static TaxFormLanguage			taxFormLanguage					= TaxFormLanguage.English;

		public static int					ScaleFactor			= 100;
		private static int					VerticalSize		= 1120;

		/// <summary>
		/// Replaces the start page with the tax form pages
		/// </summary>
		private void CreatePageHistory() {
			
			// Runs once per switch: after the first call the flag stays false until
			// ClearPageFromUI sets it again.
			if (!m_startPageOnly) {
				return;
			}
			
			m_startPageOnly = false;
			
			this.SuspendLayout();
			tabControl.TabPages.Clear();
			tabControl.TabPages.AddRange(new Crownwood.Magic.Controls.TabPage[]	{
				this.tabPage1,
				this.tabPage2,
				this.tabPage3,
				this.tabPageFedPrint,
				this.tabPageHelp
			});
			// Applies the checkbox's current state to the newly added pages, as if the user had
			// clicked it.
			Checkbox_CheckedChanged(checkBox, EventArgs.Empty);
			CreateDockingWindows();
			CreateInitialPages();
			// Layout is suspended across the page swap, so the control lays out once after all
			// pages are in place.
			this.ResumeLayout(false);
			System.GC.Collect();
		}

		/// <summary>
		/// Mono enables the forms that a modal dialog disabled only when the dialog closes, not
		/// when it ends its run with Hide(): once the messages are handled, the innermost dialog
		/// still running, or else this window, takes input again.
		/// </summary>
		private void EnableAfterDialog(object sender, EventArgs e) {
			Form front = this;
			// The last modal form found in OpenForms becomes the one to enable; with no modal
			// form, the main window is the candidate.
			foreach (Form form in Application.OpenForms)
				if (form.Modal)
					front = form;
			// Only a disabled form is touched, so an idle tick with nothing to do changes nothing.
			if (!front.Enabled)
				front.Enabled = true;
		}

		/// <summary>
		/// re-synch the pages and drop the detail UserControls
		/// </summary>
		private void ClearPageFromUI() {

			// Setting the flag first lets a later CreatePageHistory call rebuild the form pages.
			m_startPageOnly = true;

			ClearPages();
			tabControl.TabPages.Clear();
			tabControl.TabPages.AddRange(new Crownwood.Magic.Controls.TabPage[]	{
					this.tabPageStartPage,
					this.tabPageHelp
			});
			// Disables the commands that need an open return, as at start-up.
			ProcessHtmlControl(false);
			// The docking windows, the explorer among them, are hidden here.
			m_ca.HideAllContents();
			// Controls (slot 8) brings the hidden explorer back.
			m_NewSlipButton[8].Enabled = true;
			System.GC.Collect();
		}

		/// <summary>
		/// Creates the main menu, the toolbar and the slip buttons
		/// </summary>
		protected void CreateMenu() {
			
			MenuCommand mcFile						= FileMenu();
			MenuCommand mcEdit						= EditMenu();
			MenuCommand mcWindow					= WindowMenu();
			MenuCommand mcTools						= ToolsMenu();
			MenuCommand mcHelp						= HelpMenu();
			
			// The order File, Edit, Tools, Window, Help fixes the indexes that ProcessHtmlControl
			// uses.
			MainMenu.MenuCommands.AddRange(new MenuCommand[] {	
															mcFile, 
															mcEdit, 
															mcTools, 
															mcWindow, 
															mcHelp
															}
										  );

			#region Button-Bar
			CreateToolBar();
			// The page-selection box is kept 50 pixels shorter than the hot bar.
			groupBox_PageSelection.Size											= new Size(groupBox_PageSelection.Size.Width, groupBox_HotBar.Size.Height - 50);
			#endregion

			CreateFedTSlipButtons();
			ProcessHtmlControl(false);
		}

		/// <summary>
		/// Selectively enables and disables the menu and toolbar buttons
		/// </summary>
		/// <param name="createDoctoolsOrCreateProv">
		///		empowers/disables the menus and the hotbar buttons at the left of the screen
		/// </param>
		private void ProcessHtmlControl(bool createDoctoolsOrCreateProv) {

			// By CreateMenu's order, indexes 0 to 3 are File, Edit, Tools and Window, whatever the
			// local names say. Help at index 4 is not touched here, and File itself stays enabled.
			MenuCommand						mcTaxForms				= this.MainMenu.MenuCommands[0];
			MenuCommand						mcWindow				= this.MainMenu.MenuCommands[1];
			MenuCommand						mcHelp					= this.MainMenu.MenuCommands[2];
			MenuCommand						mcTools					= this.MainMenu.MenuCommands[3];

			// enable or disable the Main menu
			mcWindow.Enabled										= createDoctoolsOrCreateProv;
			mcHelp.Enabled											= createDoctoolsOrCreateProv;
			mcTools.Enabled											= createDoctoolsOrCreateProv;

			// enable or disable the items of the first menu
			MenuCommand				mcTaxReset						= mcTaxForms.MenuCommands[2];
			MenuCommand				mcTaxAmount						= mcTaxForms.MenuCommands[4];
			MenuCommand				mcTaxMemo						= mcTaxForms.MenuCommands[5];
			MenuCommand				mcTaxFormPages					= mcTaxForms.MenuCommands[7];
			MenuCommand				mcWizardSearch					= mcTaxForms.MenuCommands[8];
			MenuCommand				mcCleanupFormInstances			= mcTaxForms.MenuCommands[9];

			mcTaxReset.Enabled										= createDoctoolsOrCreateProv;
			mcTaxAmount.Enabled										= createDoctoolsOrCreateProv;
			mcTaxMemo.Enabled										= createDoctoolsOrCreateProv;
			mcTaxFormPages.Enabled									= createDoctoolsOrCreateProv;
			mcWizardSearch.Enabled									= createDoctoolsOrCreateProv;
			mcCleanupFormInstances.Enabled							= createDoctoolsOrCreateProv;

			// enable or disable the left button-bar
			for (int ii = 2; ii < _panelPageSelection.Controls.Count - 2; ii++)
			{
				// A control in that range that is not a GlassButton gives null and is left alone.
				GlassButton					glassButton				= _panelPageSelection.Controls[ii] as GlassButton;

				if (glassButton != null)
					glassButton.Enabled	= createDoctoolsOrCreateProv;
			}
		}

		/// <summary>
		/// FileMenu creates the Menu-Collection for the File-Menu
		/// </summary>
		/// <returns>MenuCommand</returns>
		protected MenuCommand FileMenu() {
			
			// Each Tag pairs the English caption with its German one.
			MenuCommand mcFile				= new MenuCommand("&File");
			mcFile.Tag						= new LanguageString("&File", "Datei");

			MenuCommand mcNew				= new MenuCommand("&New Tax Return...", new EventHandler(this.OnTaxFileNew));
			mcNew.ImageList					= utilityCtrl.MenuImgList;
			mcNew.ImageIndex				= 5;
			mcNew.Tag						= new LanguageString("&New Tax Return...", "&Neue Steuererklärung...");

			MenuCommand mcOpen				= new MenuCommand("&Open Tax Return...", new EventHandler(this.OnTaxFileOpen));
			mcOpen.ImageList				= utilityCtrl.MenuImgList;
			mcOpen.ImageIndex				= 0;
			mcOpen.Tag						= new LanguageString("&Open Tax Return...", "&Steuererklärung öffnen...");

			MenuCommand	mcClose				= new MenuCommand("&Close", new EventHandler(this.OnTaxFileClose));
			mcClose.Tag						= new LanguageString("&Close", "&Schließen");

			MenuCommand mcSave				= new MenuCommand("&Save", new EventHandler(this.OnTaxFileSave));
			mcSave.ImageList				= utilityCtrl.MenuImgList;
			mcSave.ImageIndex				= 6;
			mcSave.Tag						= new LanguageString("&Save", "&Speichern");

			MenuCommand mcSaveAs			= new MenuCommand("Save &As...", new EventHandler(this.OnTaxFileSaveAs));
			mcSaveAs.Tag					= new LanguageString("Save &As...", "&Speichern unter...");

			MenuCommand mcPrintSetup		= new MenuCommand("Printer Setup...", new EventHandler(this.formToolPrint_Click));
			mcPrintSetup.Tag				= new LanguageString("Printer Setup...", "Drucker einrichten...");

			MenuCommand mcPrintPreview		= new MenuCommand("&Preview", new EventHandler(this.formToolPrint_Click));
			mcPrintPreview.ImageList		= utilityCtrl.MenuImgList;
			mcPrintPreview.ImageIndex		= 1;
			mcPrintPreview.Tag				= new LanguageString("&Preview", "&Drucken");

			MenuCommand mcPrintDetails_LVL2	= new MenuCommand("Details Level 2", new EventHandler(this.formToolPrint_Click));
			mcPrintDetails_LVL2.ImageList	= utilityCtrl.MenuImgList;
			mcPrintDetails_LVL2.ImageIndex	= 7;
			mcPrintDetails_LVL2.Tag			= new LanguageString("Details Level 2", "Ausdruck der Detail-Erklärung Stufe 2");

			recentReturnsCounter			= ApplicationStorage.ReturnCounter;
			
			// These four "-" commands are separators between the groups of the File menu.
			MenuCommand mcRecentReturns		= new MenuCommand("-");
			MenuCommand mcRecentReplace		= new MenuCommand("-");
			MenuCommand mcRecentDelete		= new MenuCommand("-");
			MenuCommand mcRecentReset		= new MenuCommand("-");
			// Despite its name, mcExit is the Recent Returns submenu that the loop below fills;
			// the Exit item itself is mcExitApp.
			MenuCommand mcExit				= new MenuCommand("Recent Returns", new EventHandler(this.OnGenericSelect));
			System.String					text;
			System.String					path;
			MenuCommand						mcRecent;

			foreach (string tax in taxProcessor.RecentReturns)
			{
				// Each entry is split at its first '|' into caption and path: "A & B|c:\r.tax"
				// gives caption "A && B" and path "c:\r.tax". An entry with no '|' makes IndexOf
				// return -1, and Substring then throws.
				text						= tax.Substring(0, tax.IndexOf("|"));

				// '&' is doubled in both languages, so the menu shows a literal ampersand instead
				// of taking it as an access key.
				if (taxFormLanguage == TaxFormLanguage.English)
					text					= text.Replace("&", "&&");
				else
					text					= text.Replace("&", "&&");

				path						= tax.Substring(tax.IndexOf("|") + 1);

				// A return whose file no longer exists is left out of the submenu; it is not
				// removed from the engine's list here.
				if (File.Exists(path) == true)
				{
					mcRecent				= new MenuCommand(text, new EventHandler(this.OnRecentProject));
					// The full path is kept in Tag for the click handler.
					mcRecent.Tag			= path;
					mcExit.MenuCommands.Add(mcRecent);
				}
			}

			// Exit
			MenuCommand mcExitApp			= new MenuCommand("E&xit", new EventHandler(this.OnTaxFileExit));
			mcExitApp.ImageList				= utilityCtrl.MenuImgList;
			mcExitApp.ImageIndex			= 4;
			// This order sets the indexes that ProcessHtmlControl enables and disables.
			mcFile.MenuCommands.AddRange(new MenuCommand[]	{	mcNew, 
															mcOpen, 
															mcClose,
															mcRecentReturns,  
															mcSave, 
															mcSaveAs, 
															mcRecentReplace,  
															mcPrintSetup, 
															mcPrintPreview,
															mcPrintDetails_LVL2,
															mcRecentDelete,  
															mcExit,
															mcRecentReset, 
															mcExitApp}
										);
			mcOpen.Enabled	= true;
			return mcFile;
		}
	}
}
