/*
 * Builds four drop-down menu trees of Crownwood Magic MenuCommand items for the form, sets up a
 * docking manager that hosts an Explorer panel, and supplies two button-style event handlers and a
 * row-by-row vertical gradient painter. Each menu method creates fresh items on every call and
 * returns the top item. ToolsMenu and WindowMenu also store some items in form fields
 * (m_mcUnlinkReturns, m_ZoomCommand, m_mcEnglish, m_mcFrench), so calling them again replaces what
 * those fields refer to. Many items carry a LanguageString in Tag built from the caption's key and
 * a second key, while the zoom items carry a plain string Tag instead. Once m_ca is set,
 * CreateDockingWindows builds nothing new and only re-shows the existing contents.
 */
namespace ZenleRex
{
	public partial class ZenleRex : System.Windows.Forms.Form
	{
		/// <summary>
		/// Returns a top item with six children, each created with a null handler and Enabled set
		/// to false, so as built here none of them can be chosen or does anything. The children are
		/// laid out as three items, a divider, two items, a divider, then one item.
		/// </summary>
		protected Crownwood.Magic.Menus.MenuCommand EditMenu()
		{
			Crownwood.Magic.Menus.MenuCommand menu = new Crownwood.Magic.Menus.MenuCommand(A.cd1513f1cf64ea6130e36d6f37e4ff492.c63b63ed8e67b13918f611d6b38bb55c1(215677));
			// The Tag pairs the caption's key with a second, different key; each tagged child
			// below follows the same pattern.
			menu.Tag = new LanguageString(A.cd1513f1cf64ea6130e36d6f37e4ff492.c63b63ed8e67b13918f611d6b38bb55c1(215677), A.cd1513f1cf64ea6130e36d6f37e4ff492.c63b63ed8e67b13918f611d6b38bb55c1(215686));
			Crownwood.Magic.Menus.MenuCommand menuCommand = new Crownwood.Magic.Menus.MenuCommand(A.cd1513f1cf64ea6130e36d6f37e4ff492.c63b63ed8e67b13918f611d6b38bb55c1(215701), null);
			menuCommand.Enabled = false;
			menuCommand.Tag = new LanguageString(A.cd1513f1cf64ea6130e36d6f37e4ff492.c63b63ed8e67b13918f611d6b38bb55c1(215701), A.cd1513f1cf64ea6130e36d6f37e4ff492.c63b63ed8e67b13918f611d6b38bb55c1(215708));
			Crownwood.Magic.Menus.MenuCommand menuCommand2 = new Crownwood.Magic.Menus.MenuCommand(A.cd1513f1cf64ea6130e36d6f37e4ff492.c63b63ed8e67b13918f611d6b38bb55c1(215721), null);
			menuCommand2.Enabled = false;
			menuCommand2.Tag = new LanguageString(A.cd1513f1cf64ea6130e36d6f37e4ff492.c63b63ed8e67b13918f611d6b38bb55c1(215721), A.cd1513f1cf64ea6130e36d6f37e4ff492.c63b63ed8e67b13918f611d6b38bb55c1(215730));
			Crownwood.Magic.Menus.MenuCommand menuCommand3 = new Crownwood.Magic.Menus.MenuCommand(A.cd1513f1cf64ea6130e36d6f37e4ff492.c63b63ed8e67b13918f611d6b38bb55c1(215743), null);
			menuCommand3.Enabled = false;
			menuCommand3.Tag = new LanguageString(A.cd1513f1cf64ea6130e36d6f37e4ff492.c63b63ed8e67b13918f611d6b38bb55c1(215743), A.cd1513f1cf64ea6130e36d6f37e4ff492.c63b63ed8e67b13918f611d6b38bb55c1(215754));
			Crownwood.Magic.Menus.MenuCommand menuCommand4 = new Crownwood.Magic.Menus.MenuCommand(A.cd1513f1cf64ea6130e36d6f37e4ff492.c63b63ed8e67b13918f611d6b38bb55c1(215767), null);
			menuCommand4.Enabled = false;
			menuCommand4.Tag = new LanguageString(A.cd1513f1cf64ea6130e36d6f37e4ff492.c63b63ed8e67b13918f611d6b38bb55c1(215767), A.cd1513f1cf64ea6130e36d6f37e4ff492.c63b63ed8e67b13918f611d6b38bb55c1(215788));
			Crownwood.Magic.Menus.MenuCommand menuCommand5 = new Crownwood.Magic.Menus.MenuCommand(A.cd1513f1cf64ea6130e36d6f37e4ff492.c63b63ed8e67b13918f611d6b38bb55c1(215823), null);
			menuCommand5.Enabled = false;
			menuCommand5.Tag = new LanguageString(A.cd1513f1cf64ea6130e36d6f37e4ff492.c63b63ed8e67b13918f611d6b38bb55c1(215823), A.cd1513f1cf64ea6130e36d6f37e4ff492.c63b63ed8e67b13918f611d6b38bb55c1(215836));
			Crownwood.Magic.Menus.MenuCommand menuCommand6 = new Crownwood.Magic.Menus.MenuCommand(A.cd1513f1cf64ea6130e36d6f37e4ff492.c63b63ed8e67b13918f611d6b38bb55c1(215855), null);
			menuCommand6.Enabled = false;
			// Unlike its siblings, this item's LanguageString is built from key 215855 twice, so
			// both of its values come from the same key.
			menuCommand6.Tag = new LanguageString(A.cd1513f1cf64ea6130e36d6f37e4ff492.c63b63ed8e67b13918f611d6b38bb55c1(215855), A.cd1513f1cf64ea6130e36d6f37e4ff492.c63b63ed8e67b13918f611d6b38bb55c1(215855));
			// These two items use key 23090 and no handler, the same argument as the items named
			// separator in ToolsMenu and HelpMenu. Here they are two distinct objects.
			Crownwood.Magic.Menus.MenuCommand menuCommand7 = new Crownwood.Magic.Menus.MenuCommand(A.cd1513f1cf64ea6130e36d6f37e4ff492.c63b63ed8e67b13918f611d6b38bb55c1(23090));
			Crownwood.Magic.Menus.MenuCommand menuCommand8 = new Crownwood.Magic.Menus.MenuCommand(A.cd1513f1cf64ea6130e36d6f37e4ff492.c63b63ed8e67b13918f611d6b38bb55c1(23090));
			// The array order, not the creation order, sets the display order: menuCommand7 sits
			// between items 3 and 4, and menuCommand8 sits between items 5 and 6.
			menu.MenuCommands.AddRange(new Crownwood.Magic.Menus.MenuCommand[]
			{
				menuCommand,
				menuCommand2,
				menuCommand3,
				menuCommand7,
				menuCommand4,
				menuCommand5,
				menuCommand8,
				menuCommand6
			});
			return menu;
		}

		/// <summary>
		/// Returns a top item with four working children. Each has a handler, and three of them
		/// take images from utilityCtrl. The unlink item is kept in m_mcUnlinkReturns so the form
		/// can reach it after the menu is built; each call overwrites that field.
		/// </summary>
		protected Crownwood.Magic.Menus.MenuCommand ToolsMenu()
		{
			Crownwood.Magic.Menus.MenuCommand menu = new Crownwood.Magic.Menus.MenuCommand(A.cd1513f1cf64ea6130e36d6f37e4ff492.c63b63ed8e67b13918f611d6b38bb55c1(215876));
			menu.Tag = new LanguageString(A.cd1513f1cf64ea6130e36d6f37e4ff492.c63b63ed8e67b13918f611d6b38bb55c1(215876), A.cd1513f1cf64ea6130e36d6f37e4ff492.c63b63ed8e67b13918f611d6b38bb55c1(215887));
			// The handler is named without this., which refers to the same instance method as the
			// this.-qualified handlers below.
			Crownwood.Magic.Menus.MenuCommand menuCommand = new Crownwood.Magic.Menus.MenuCommand(A.cd1513f1cf64ea6130e36d6f37e4ff492.c63b63ed8e67b13918f611d6b38bb55c1(215900), new System.EventHandler(formSinToolButton_Click));
			menuCommand.Tag = new LanguageString(A.cd1513f1cf64ea6130e36d6f37e4ff492.c63b63ed8e67b13918f611d6b38bb55c1(215900), A.cd1513f1cf64ea6130e36d6f37e4ff492.c63b63ed8e67b13918f611d6b38bb55c1(215919));
			// utilityCtrl must be assigned before ToolsMenu, WindowMenu or
			// HelpMenu run. Every ImageIndex used must also fall within MenuImgList.
			menuCommand.ImageList = this.utilityCtrl.MenuImgList;
			menuCommand.ImageIndex = 3;
			Crownwood.Magic.Menus.MenuCommand menuCommand2 = new Crownwood.Magic.Menus.MenuCommand(A.cd1513f1cf64ea6130e36d6f37e4ff492.c63b63ed8e67b13918f611d6b38bb55c1(215944), new System.EventHandler(this.formClearPassword_Click));
			menuCommand2.Tag = new LanguageString(A.cd1513f1cf64ea6130e36d6f37e4ff492.c63b63ed8e67b13918f611d6b38bb55c1(215944), A.cd1513f1cf64ea6130e36d6f37e4ff492.c63b63ed8e67b13918f611d6b38bb55c1(215961));
			menuCommand2.ImageList = this.utilityCtrl.MenuImgList;
			menuCommand2.ImageIndex = 10;
			// Unlike the other children, this one is held in a field instead of a local and gets
			// no image.
			this.m_mcUnlinkReturns = new Crownwood.Magic.Menus.MenuCommand(A.cd1513f1cf64ea6130e36d6f37e4ff492.c63b63ed8e67b13918f611d6b38bb55c1(215976), new System.EventHandler(this.OnReturnsUnlink));
			this.m_mcUnlinkReturns.Tag = new LanguageString(A.cd1513f1cf64ea6130e36d6f37e4ff492.c63b63ed8e67b13918f611d6b38bb55c1(215976), A.cd1513f1cf64ea6130e36d6f37e4ff492.c63b63ed8e67b13918f611d6b38bb55c1(216005));
			Crownwood.Magic.Menus.MenuCommand menuCommand3 = new Crownwood.Magic.Menus.MenuCommand(A.cd1513f1cf64ea6130e36d6f37e4ff492.c63b63ed8e67b13918f611d6b38bb55c1(216056), new System.EventHandler(this.formToolNovell_Click));
			menuCommand3.Tag = new LanguageString(A.cd1513f1cf64ea6130e36d6f37e4ff492.c63b63ed8e67b13918f611d6b38bb55c1(216056), A.cd1513f1cf64ea6130e36d6f37e4ff492.c63b63ed8e67b13918f611d6b38bb55c1(216087));
			menuCommand3.ImageList = this.utilityCtrl.MenuImgList;
			menuCommand3.ImageIndex = 9;
			// One separator object is created and placed at three positions in the array below.
			Crownwood.Magic.Menus.MenuCommand separator = new Crownwood.Magic.Menus.MenuCommand(A.cd1513f1cf64ea6130e36d6f37e4ff492.c63b63ed8e67b13918f611d6b38bb55c1(23090));
			// Resulting order: the first tool item, a separator, the clear item, a separator, the
			// unlink item, a separator, then menuCommand3.
			menu.MenuCommands.AddRange(new Crownwood.Magic.Menus.MenuCommand[]
			{
				menuCommand,
				separator,
				menuCommand2,
				separator,
				this.m_mcUnlinkReturns,
				separator,
				menuCommand3
			});
			return menu;
		}

		/// <summary>
		/// Builds a two-level menu. The first child opens a submenu of six zoom items, and the
		/// second child opens a submenu of the two language items. The top item and its two
		/// children get no Tag, unlike the top items of the other menus.
		/// </summary>
		protected Crownwood.Magic.Menus.MenuCommand WindowMenu()
		{
			Crownwood.Magic.Menus.MenuCommand menu = new Crownwood.Magic.Menus.MenuCommand(A.cd1513f1cf64ea6130e36d6f37e4ff492.c63b63ed8e67b13918f611d6b38bb55c1(216140));
			Crownwood.Magic.Menus.MenuCommand menuCommand = new Crownwood.Magic.Menus.MenuCommand(A.cd1513f1cf64ea6130e36d6f37e4ff492.c63b63ed8e67b13918f611d6b38bb55c1(216153), new System.EventHandler(this.OnGenericSelect));
			menuCommand.ImageList = this.utilityCtrl.MenuImgList;
			menuCommand.ImageIndex = 2;
			Crownwood.Magic.Menus.MenuCommand menuCommand2 = new Crownwood.Magic.Menus.MenuCommand(A.cd1513f1cf64ea6130e36d6f37e4ff492.c63b63ed8e67b13918f611d6b38bb55c1(63791), new System.EventHandler(this.OnGenericSelect));
			// All six zoom items share OnZoom and differ only in caption and Tag.
			Crownwood.Magic.Menus.MenuCommand menuCommand3 = new Crownwood.Magic.Menus.MenuCommand(A.cd1513f1cf64ea6130e36d6f37e4ff492.c63b63ed8e67b13918f611d6b38bb55c1(216162), new System.EventHandler(this.OnZoom));
			// The Tag here is a plain string, not a LanguageString. Each zoom item gets its own
			// Tag key.
			menuCommand3.Tag = A.cd1513f1cf64ea6130e36d6f37e4ff492.c63b63ed8e67b13918f611d6b38bb55c1(216169);
			Crownwood.Magic.Menus.MenuCommand menuCommand4 = new Crownwood.Magic.Menus.MenuCommand(A.cd1513f1cf64ea6130e36d6f37e4ff492.c63b63ed8e67b13918f611d6b38bb55c1(216174), new System.EventHandler(this.OnZoom));
			menuCommand4.Checked = true;
			menuCommand4.Tag = A.cd1513f1cf64ea6130e36d6f37e4ff492.c63b63ed8e67b13918f611d6b38bb55c1(216183);
			// The default zoom item is both checked and stored in
			// m_ZoomCommand. To change the default, move the Checked flag and
			// this assignment together so the two agree.
			this.m_ZoomCommand = menuCommand4;
			Crownwood.Magic.Menus.MenuCommand menuCommand5 = new Crownwood.Magic.Menus.MenuCommand(A.cd1513f1cf64ea6130e36d6f37e4ff492.c63b63ed8e67b13918f611d6b38bb55c1(216190), new System.EventHandler(this.OnZoom));
			menuCommand5.Tag = A.cd1513f1cf64ea6130e36d6f37e4ff492.c63b63ed8e67b13918f611d6b38bb55c1(216199);
			Crownwood.Magic.Menus.MenuCommand menuCommand6 = new Crownwood.Magic.Menus.MenuCommand(A.cd1513f1cf64ea6130e36d6f37e4ff492.c63b63ed8e67b13918f611d6b38bb55c1(216206), new System.EventHandler(this.OnZoom));
			menuCommand6.Tag = A.cd1513f1cf64ea6130e36d6f37e4ff492.c63b63ed8e67b13918f611d6b38bb55c1(216215);
			Crownwood.Magic.Menus.MenuCommand menuCommand7 = new Crownwood.Magic.Menus.MenuCommand(A.cd1513f1cf64ea6130e36d6f37e4ff492.c63b63ed8e67b13918f611d6b38bb55c1(216222), new System.EventHandler(this.OnZoom));
			menuCommand7.Tag = A.cd1513f1cf64ea6130e36d6f37e4ff492.c63b63ed8e67b13918f611d6b38bb55c1(216231);
			Crownwood.Magic.Menus.MenuCommand menuCommand8 = new Crownwood.Magic.Menus.MenuCommand(A.cd1513f1cf64ea6130e36d6f37e4ff492.c63b63ed8e67b13918f611d6b38bb55c1(216238), new System.EventHandler(this.OnZoom));
			menuCommand8.Tag = A.cd1513f1cf64ea6130e36d6f37e4ff492.c63b63ed8e67b13918f611d6b38bb55c1(216247);
			// Both language items are kept in fields, so a repeated call replaces the items those
			// fields point to.
			this.m_mcFrench = new Crownwood.Magic.Menus.MenuCommand(A.cd1513f1cf64ea6130e36d6f37e4ff492.c63b63ed8e67b13918f611d6b38bb55c1(50602), new System.EventHandler(this.OnLanguageChanged));
			this.m_mcEnglish = new Crownwood.Magic.Menus.MenuCommand(A.cd1513f1cf64ea6130e36d6f37e4ff492.c63b63ed8e67b13918f611d6b38bb55c1(50676), new System.EventHandler(this.OnLanguageChanged));
			// Of the two items that share OnLanguageChanged, this one starts
			// checked.
			this.m_mcEnglish.Checked = true;
			// Children are attached from the bottom up: both submenus are filled first, then their
			// two parent items are added to the top item.
			menuCommand2.MenuCommands.AddRange(new Crownwood.Magic.Menus.MenuCommand[]
			{
				this.m_mcEnglish,
				this.m_mcFrench
			});
			menuCommand.MenuCommands.AddRange(new Crownwood.Magic.Menus.MenuCommand[]
			{
				menuCommand3,
				menuCommand4,
				menuCommand5,
				menuCommand6,
				menuCommand7,
				menuCommand8
			});
			menu.MenuCommands.AddRange(new Crownwood.Magic.Menus.MenuCommand[]
			{
				menuCommand,
				menuCommand2
			});
			return menu;
		}

		/// <summary>
		/// Returns a top item whose children are ordered help, separator, register,
		/// check-for-update, separator, about. Only the about item has an image.
		/// </summary>
		protected Crownwood.Magic.Menus.MenuCommand HelpMenu()
		{
			Crownwood.Magic.Menus.MenuCommand menu = new Crownwood.Magic.Menus.MenuCommand(A.cd1513f1cf64ea6130e36d6f37e4ff492.c63b63ed8e67b13918f611d6b38bb55c1(216254));
			menu.Tag = new LanguageString(A.cd1513f1cf64ea6130e36d6f37e4ff492.c63b63ed8e67b13918f611d6b38bb55c1(216254), A.cd1513f1cf64ea6130e36d6f37e4ff492.c63b63ed8e67b13918f611d6b38bb55c1(216263));
			// This item is created first but placed last in the array below, after the second
			// separator.
			Crownwood.Magic.Menus.MenuCommand menuCommand = new Crownwood.Magic.Menus.MenuCommand(A.cd1513f1cf64ea6130e36d6f37e4ff492.c63b63ed8e67b13918f611d6b38bb55c1(216272), new System.EventHandler(this.HandleHelpAboutBox));
			menuCommand.Tag = new LanguageString(A.cd1513f1cf64ea6130e36d6f37e4ff492.c63b63ed8e67b13918f611d6b38bb55c1(216272), A.cd1513f1cf64ea6130e36d6f37e4ff492.c63b63ed8e67b13918f611d6b38bb55c1(216319));
			menuCommand.ImageList = this.utilityCtrl.MenuImgList;
			menuCommand.ImageIndex = 8;
			Crownwood.Magic.Menus.MenuCommand menuCommand2 = new Crownwood.Magic.Menus.MenuCommand(A.cd1513f1cf64ea6130e36d6f37e4ff492.c63b63ed8e67b13918f611d6b38bb55c1(216378), new System.EventHandler(this.HandleHelp));
			menuCommand2.Tag = new LanguageString(A.cd1513f1cf64ea6130e36d6f37e4ff492.c63b63ed8e67b13918f611d6b38bb55c1(216378), A.cd1513f1cf64ea6130e36d6f37e4ff492.c63b63ed8e67b13918f611d6b38bb55c1(216423));
			Crownwood.Magic.Menus.MenuCommand menuCommand3 = new Crownwood.Magic.Menus.MenuCommand(A.cd1513f1cf64ea6130e36d6f37e4ff492.c63b63ed8e67b13918f611d6b38bb55c1(216474), new System.EventHandler(this.HandleRegisterBox));
			menuCommand3.Tag = new LanguageString(A.cd1513f1cf64ea6130e36d6f37e4ff492.c63b63ed8e67b13918f611d6b38bb55c1(216474), A.cd1513f1cf64ea6130e36d6f37e4ff492.c63b63ed8e67b13918f611d6b38bb55c1(216495));
			Crownwood.Magic.Menus.MenuCommand menuCommand4 = new Crownwood.Magic.Menus.MenuCommand(A.cd1513f1cf64ea6130e36d6f37e4ff492.c63b63ed8e67b13918f611d6b38bb55c1(216518), new System.EventHandler(this.HandleCheckForUpdate));
			menuCommand4.Tag = new LanguageString(A.cd1513f1cf64ea6130e36d6f37e4ff492.c63b63ed8e67b13918f611d6b38bb55c1(216518), A.cd1513f1cf64ea6130e36d6f37e4ff492.c63b63ed8e67b13918f611d6b38bb55c1(216553));
			// As in ToolsMenu, one separator object is used at two positions in the array below.
			Crownwood.Magic.Menus.MenuCommand separator = new Crownwood.Magic.Menus.MenuCommand(A.cd1513f1cf64ea6130e36d6f37e4ff492.c63b63ed8e67b13918f611d6b38bb55c1(23090));
			menu.MenuCommands.AddRange(new Crownwood.Magic.Menus.MenuCommand[]
			{
				menuCommand2,
				separator,
				menuCommand3,
				menuCommand4,
				separator,
				menuCommand
			});
			return menu;
		}

		/// <summary>
		/// m_ca doubles as the "already built" marker. The first call builds the Explorer and the
		/// docking manager, and any later call only shows all existing contents again.
		/// </summary>
		protected void CreateDockingWindows()
		{
			if (this.m_ca != null)
			{
				this.m_ca.ShowAllContents();
				return;
			}
			// The Explorer is built around taxProcessor, and both of its events are wired before
			// it is handed to the docking manager. Selecting a return goes to OnListChanged, and
			// selecting a form goes to GotoForm.
			this.m_explorer = new Explorer(this.taxProcessor);
			this.m_explorer.ProcessReturnSelected += new Explorer.ReturnSelectedHandler(this.OnListChanged);
			this.m_explorer.ProcessFormSelected += new Explorer.FormSelectedHandler(this.GotoForm);
			// The manager is created with this form as its host, then given tabControl and
			// statusBar as its inner and outer controls.
			this.m_ca = new Crownwood.Magic.Docking.DockingManager(this, Crownwood.Magic.Common.VisualStyle.IDE);
			this.m_ca.InnerControl = this.tabControl;
			this.m_ca.OuterControl = this.statusBar;
			// The caption font is created at 12.5 points, bold, measured in points, with character
			// set 0. Active and inactive caption text are both white, so focus does not change the
			// text colour.
			this.m_ca.CaptionFont = new System.Drawing.Font(A.cd1513f1cf64ea6130e36d6f37e4ff492.c63b63ed8e67b13918f611d6b38bb55c1(41188), 12.5f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
			this.m_ca.ActiveTextColor = System.Drawing.Color.White;
			this.m_ca.InactiveTextColor = System.Drawing.Color.White;
			// The Explorer is registered as a content whose title comes from key 216604.
			Crownwood.Magic.Docking.Content content = this.m_ca.Contents.Add(this.m_explorer, A.cd1513f1cf64ea6130e36d6f37e4ff492.c63b63ed8e67b13918f611d6b38bb55c1(216604));
			// The docked display size and the auto-hide size are both 250 by 400. DisplayLocation
			// 150,150 applies to the content's display location.
			content.DisplaySize = new System.Drawing.Size(250, 400);
			content.DisplayLocation = new System.Drawing.Point(150, 150);
			content.AutoHideSize = new System.Drawing.Size(250, 400);
			// Turning off CloseButton here, together with RedockAllowed false below, keeps the
			// user from closing the panel from its caption and disallows redocking its window
			// content.
			content.CloseButton = false;
			// The content is added already docked on the left edge of the form.
			Crownwood.Magic.Docking.WindowContent windowContent = this.m_ca.AddContentWithState(content, Crownwood.Magic.Docking.State.DockLeft);
			windowContent.RedockAllowed = false;
		}

		/// <summary>
		/// Event handler that sets a Button sender to the standard flat style. Any sender that is
		/// not a Button, including null, makes the as cast yield null, and the handler returns
		/// without change.
		/// </summary>
		private void SetButtonStandardStyle(object sender, System.EventArgs e)
		{
			System.Windows.Forms.Button button = sender as System.Windows.Forms.Button;
			if (button == null)
			{
				return;
			}
			button.FlatStyle = System.Windows.Forms.FlatStyle.Standard;
		}

		/// <summary>
		/// Counterpart of SetButtonStandardStyle that sets FlatStyle.Flat, with the same early
		/// return for non-Button senders.
		/// </summary>
		private void SetButtonFlatStyle(object sender, System.EventArgs e)
		{
			System.Windows.Forms.Button button = sender as System.Windows.Forms.Button;
			if (button == null)
			{
				return;
			}
			button.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
		}

		/// <summary>
		/// Paints bounds one horizontal line per pixel row, blending each ARGB channel linearly
		/// from topColor on the first row to bottomColor on the last. With a height of zero or less
		/// the loop never runs. One pen is reused, and its colour is changed for each row.
		/// </summary>
		private void DrawVerticalGradient(System.Drawing.Graphics graphics, System.Drawing.Rectangle bounds, System.Drawing.Color topColor, System.Drawing.Color bottomColor)
		{
			System.Drawing.Pen pen = new System.Drawing.Pen(System.Drawing.Color.Empty);
			for (int i = 0; i < bounds.Height; i++)
			{
				// Each channel equals bottom + (h-1-i)·(top-bottom)/max(1,h-1). Example for red:
				// with h=5, top 200 and bottom 100, rows 0, 2 and 4 get 200, 150 and 100. With top
				// 100, bottom 200 and h=4, row 1 gets 200 + (2·-100)/3 = 200 - 66 = 134, because
				// the integer division truncates toward zero. The max(1,…) guard stops a division
				// by zero when h=1, and that single row then takes bottomColor. Every result lies
				// between the two byte values, so FromArgb receives values in range.
				int alpha = bottomColor.A + (bounds.Height - 1 - i) * (topColor.A - bottomColor.A) / System.Math.Max(1, bounds.Height - 1);
				int red = bottomColor.R + (bounds.Height - 1 - i) * (topColor.R - bottomColor.R) / System.Math.Max(1, bounds.Height - 1);
				int green = bottomColor.G + (bounds.Height - 1 - i) * (topColor.G - bottomColor.G) / System.Math.Max(1, bounds.Height - 1);
				int blue = bottomColor.B + (bounds.Height - 1 - i) * (topColor.B - bottomColor.B) / System.Math.Max(1, bounds.Height - 1);
				pen.Color = System.Drawing.Color.FromArgb(alpha, red, green, blue);
				// Right is one past the last column, so the line runs from Left to Right-1
				// inclusive and covers exactly the rectangle's width.
				graphics.DrawLine(pen, bounds.Left, bounds.Top + i, bounds.Right - 1, bounds.Top + i);
			}
		}
	}
}
