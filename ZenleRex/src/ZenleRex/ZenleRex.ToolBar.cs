using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.Resources;
using System.IO;
using System.Reflection;

using Crownwood.Magic.Common;
using Crownwood.Magic.Controls;
using Crownwood.Magic.Docking;
using Crownwood.Magic.Docking.Resources;

using TaxEngine;
using TaxMethods;

namespace ZenleRex
{
	public partial class ZenleRex : System.Windows.Forms.Form
	{
		/// <summary>
		/// This will create a image toolbar of flat buttons
		/// </summary>
		protected void CreateToolBar() 
		{
			int curX = 0;
			int wide = 72;
			int high = 60;
			int gap = 72;
			int curY = 0;
			Color color = Color.White;
			Assembly assembly = Assembly.GetExecutingAssembly();
			Stream stream;
			string assemblyName = assembly.GetName().Name;
			// The panel's height replaces the initial 60, so every toolbar button is exactly as
			// tall as _panelPageSelection. Resizing the panel afterwards does not resize the buttons.
			high = _panelPageSelection.Height;

			GlassButton glassButton;

			// New File
			glassButton = new GlassButton();
			glassButton.Location = new System.Drawing.Point(wide, high);
			// The resource name is the assembly name plus ".Images." plus the file name. A missing
			// or renamed PNG makes this return null, and Image.FromStream then throws, so the
			// whole toolbar fails to build.
			stream = assembly.GetManifestResourceStream(assemblyName + ".Images.FileNew.png");
			// GDI+ needs the source stream to stay open for as long as the image is used, so the
			// stream is left open here.
			glassButton.Image = (Bitmap)Image.FromStream(stream);
			// Buttons sit side by side with no spacing, because the step equals the width. New is
			// at x=0, Open at 72, Save at 144, Output at 216 and Audit at 288.
			glassButton.Location = new Point(curX, curY);
			curX += gap;
			glassButton.Name = "fileNewButton";
			glassButton.Size = new System.Drawing.Size(wide, high);
			// TabIndex runs 3 to 14 in the order the buttons are created. The m_NewSlipButton slot
			// numbers do not follow that order.
			glassButton.TabIndex = 3;
			glassButton.Text = "New";
			glassButton.ToolTipText = "Create a new tax return";
			glassButton.InnerBorderColor = Color.Transparent;
			glassButton.OuterBorderColor = Color.Transparent;
			glassButton.CornerRadius = 1;
			glassButton.BackColor = System.Drawing.Color.RoyalBlue;
			glassButton.ImageAlign = ContentAlignment.TopCenter;
			glassButton.GlowColor = System.Drawing.Color.Red;
			glassButton.TextAlign = ContentAlignment.BottomCenter;
			glassButton.ForToolBar = true;					// tweak cause its a menu

			glassButton.Click += new System.EventHandler(this.OnTaxFileNew);

			_panelPageSelection.Controls.Add(glassButton);
			// Slots 0 to 4 follow creation order, but the later buttons go to 8, 9, 5, 6, 7 and
			// 10. Code that indexes m_NewSlipButton must use these slot numbers, and the array needs
			// at least 11 entries.
			m_NewSlipButton[0] = glassButton;

			// Open File
			glassButton = new GlassButton();
			glassButton.Location = new System.Drawing.Point(wide, high);
			stream = assembly.GetManifestResourceStream(assemblyName + ".Images.FileOpen.png");
			glassButton.Image = (Bitmap)Image.FromStream(stream);
			glassButton.Location = new Point(curX, curY);
			curX += gap;
			glassButton.Name = "fileOpenButton";
			glassButton.Size = new System.Drawing.Size(wide, high);
			glassButton.TabIndex = 4;
			glassButton.Text = "Open";
			glassButton.ToolTipText = "Open a tax return";
			glassButton.InnerBorderColor = Color.Transparent;
			glassButton.OuterBorderColor = Color.Transparent;
			glassButton.CornerRadius = 1;
			glassButton.BackColor = System.Drawing.Color.RoyalBlue;
			glassButton.ImageAlign = ContentAlignment.TopCenter;
			glassButton.GlowColor = System.Drawing.Color.Red;
			glassButton.TextAlign = ContentAlignment.BottomCenter;
			glassButton.ForToolBar = true;					// tweak cause its a menu

			glassButton.Click += new System.EventHandler(this.OnTaxFileOpen);

			_panelPageSelection.Controls.Add(glassButton);
			m_NewSlipButton[1] = glassButton;

			// Save File
			glassButton = new GlassButton();
			glassButton.Location = new System.Drawing.Point(wide, high);
			stream = assembly.GetManifestResourceStream(assemblyName + ".Images.FileSave.png");
			glassButton.Image = (Bitmap)Image.FromStream(stream);
			glassButton.Location = new Point(curX, curY);
			curX += gap;
			glassButton.Name = "fileNewButton";
			glassButton.Size = new System.Drawing.Size(wide, high);
			glassButton.TabIndex = 5;
			glassButton.Text = "Save";
			glassButton.ToolTipText = "Save the tax return";
			glassButton.InnerBorderColor = Color.Transparent;
			glassButton.OuterBorderColor = Color.Transparent;
			glassButton.CornerRadius = 1;
			glassButton.BackColor = System.Drawing.Color.RoyalBlue;
			glassButton.ImageAlign = ContentAlignment.TopCenter;
			glassButton.GlowColor = System.Drawing.Color.Red;
			glassButton.TextAlign = ContentAlignment.BottomCenter;
			glassButton.ForToolBar = true;					// tweak cause its a menu

			glassButton.Click += new System.EventHandler(this.OnTaxFileSave);

			_panelPageSelection.Controls.Add(glassButton);
			m_NewSlipButton[2] = glassButton;

			// Print
			glassButton = new GlassButton();
			glassButton.Location = new System.Drawing.Point(wide, high);
			stream = assembly.GetManifestResourceStream(assemblyName + ".Images.PrintTax.png");
			glassButton.Image = (Bitmap)Image.FromStream(stream);
			glassButton.Location = new Point(curX, curY);
			curX += gap;
			glassButton.Name = "fileNewButton";
			glassButton.Size = new System.Drawing.Size(wide, high);
			glassButton.TabIndex = 6;
			glassButton.Text = "Output";
			glassButton.ToolTipText = "Output the SmartSchedule";
			glassButton.InnerBorderColor = Color.Transparent;
			glassButton.OuterBorderColor = Color.Transparent;
			glassButton.CornerRadius = 1;
			glassButton.BackColor = System.Drawing.Color.RoyalBlue;
			glassButton.ImageAlign = ContentAlignment.TopCenter;
			glassButton.GlowColor = System.Drawing.Color.Red;
			glassButton.TextAlign = ContentAlignment.BottomCenter;
			glassButton.ForToolBar = true;					// tweak cause its a menu

			glassButton.Click += new System.EventHandler(this.formToolPrint_Click);

			_panelPageSelection.Controls.Add(glassButton);
			m_NewSlipButton[3] = glassButton;

			// Audit File
			glassButton = new GlassButton();
			glassButton.Location = new System.Drawing.Point(wide, high);
			stream = assembly.GetManifestResourceStream(assemblyName + ".Images.AuditIndicator.png");
			glassButton.Image = (Bitmap)Image.FromStream(stream);
			glassButton.Location = new Point(curX, curY);
			curX += gap;
			glassButton.Name = "Audit";
			glassButton.Size = new System.Drawing.Size(wide, high);
			glassButton.TabIndex = 7;
			glassButton.Text = "Audit";
			glassButton.ToolTipText = "Audit the SmartSchedule";
			glassButton.InnerBorderColor = Color.Transparent;
			glassButton.OuterBorderColor = Color.Transparent;
			glassButton.CornerRadius = 1;
			glassButton.BackColor = System.Drawing.Color.RoyalBlue;
			glassButton.ImageAlign = ContentAlignment.TopCenter;
			glassButton.GlowColor = System.Drawing.Color.Red;
			glassButton.TextAlign = ContentAlignment.BottomCenter;
			glassButton.ForToolBar = true;					// tweak cause its a menu

			glassButton.Click += new System.EventHandler(this.formToolNetfile_Click);

			_panelPageSelection.Controls.Add(glassButton);
			m_NewSlipButton[4] = glassButton;

			// Control
			glassButton = new GlassButton();
			glassButton.Location = new System.Drawing.Point(wide, high);
			stream = assembly.GetManifestResourceStream(assemblyName + ".Images.ControlPanels.png");
			glassButton.Image = (Bitmap)Image.FromStream(stream);
			glassButton.Location = new Point(curX, curY);
			// The Controls button is 4 pixels wider, so the step grows by 4 as well. Otherwise the
			// next button would overlap it. Controls sits at x=360 with width 76, and Images
			// starts at 436.
			curX += gap+4;
			glassButton.Name = "Controls";
			glassButton.Size = new System.Drawing.Size(wide+4, high);
			glassButton.TabIndex = 8;
			glassButton.Text = "Controls";
			glassButton.ToolTipText = "Bring up all the Control Panels";
			glassButton.InnerBorderColor = Color.Transparent;
			glassButton.OuterBorderColor = Color.Transparent;
			glassButton.CornerRadius = 1;
			glassButton.BackColor = System.Drawing.Color.RoyalBlue;
			glassButton.ImageAlign = ContentAlignment.TopCenter;
			glassButton.GlowColor = System.Drawing.Color.Red;
			glassButton.TextAlign = ContentAlignment.BottomCenter;
			glassButton.ForToolBar = true;					// tweak cause its a menu

			glassButton.Click += new System.EventHandler(this.OnTaxFileControlPanels);

			_panelPageSelection.Controls.Add(glassButton);
			// Controls is the sixth button created but is stored in slot 8.
			m_NewSlipButton[8] = glassButton;

			// View Images
			glassButton = new GlassButton();
			glassButton.Location = new System.Drawing.Point(wide, high);
			stream = assembly.GetManifestResourceStream(assemblyName + ".Images.ViewImages.png");
			glassButton.Image = (Bitmap)Image.FromStream(stream);
			glassButton.Location = new Point(curX, curY);
			curX += gap;
			glassButton.Name = "Images";
			glassButton.Size = new System.Drawing.Size(wide, high);
			glassButton.TabIndex = 9;
			glassButton.Text = "Images";
			glassButton.ToolTipText = "Display the various Description Requested by Filed";
			glassButton.InnerBorderColor = Color.Transparent;
			glassButton.OuterBorderColor = Color.Transparent;
			glassButton.CornerRadius = 1;
			glassButton.BackColor = System.Drawing.Color.RoyalBlue;
			glassButton.ImageAlign = ContentAlignment.TopCenter;
			glassButton.GlowColor = System.Drawing.Color.Red;
			glassButton.TextAlign = ContentAlignment.BottomCenter;
			glassButton.ForToolBar = true;					// tweak cause its a menu

			glassButton.Click += new System.EventHandler(this.OnTaxFileViewImages);

			_panelPageSelection.Controls.Add(glassButton);
			m_NewSlipButton[9] = glassButton;

			// Schedules
			glassButton = new GlassButton();
			glassButton.Location = new System.Drawing.Point(wide, high);
			stream = assembly.GetManifestResourceStream(assemblyName + ".Images.Schedules.png");
			glassButton.Image = (Bitmap)Image.FromStream(stream);
			glassButton.Location = new Point(curX, curY);
			curX += gap;
			glassButton.Name = "fileNewButton";
			glassButton.Size = new System.Drawing.Size(wide, high);
			glassButton.TabIndex = 10;
			glassButton.Text = "Schedules";
			glassButton.ToolTipText = "Bring up the Schedules";
			glassButton.InnerBorderColor = Color.Transparent;
			glassButton.OuterBorderColor = Color.Transparent;
			glassButton.CornerRadius = 1;
			glassButton.BackColor = System.Drawing.Color.RoyalBlue;
			glassButton.ImageAlign = ContentAlignment.TopCenter;
			glassButton.GlowColor = System.Drawing.Color.Red;
			glassButton.TextAlign = ContentAlignment.BottomCenter;
			glassButton.ForToolBar = true;					// tweak cause its a menu

			glassButton.Click += new System.EventHandler(this.OnTaxFileSchedules);

			_panelPageSelection.Controls.Add(glassButton);
			// Schedules is stored in slot 5, after Controls (8) and Images (9) were already
			// stored.
			m_NewSlipButton[5] = glassButton;

			// Smart Schedules
			glassButton = new GlassButton();
			glassButton.Location = new System.Drawing.Point(wide, high);
			stream = assembly.GetManifestResourceStream(assemblyName + ".Images.SmartSchedules.png");
			glassButton.Image = (Bitmap)Image.FromStream(stream);
			glassButton.Location = new Point(curX, curY);
			curX += gap;
			glassButton.Name = "fileNewButton";
			glassButton.Size = new System.Drawing.Size(wide, high);
			glassButton.TabIndex = 11;
			glassButton.Text = "Forms";
			glassButton.ToolTipText = "Bring up all the Smart Schedules";
			glassButton.InnerBorderColor = Color.Transparent;
			glassButton.OuterBorderColor = Color.Transparent;
			glassButton.CornerRadius = 1;
			glassButton.BackColor = System.Drawing.Color.RoyalBlue;
			glassButton.ImageAlign = ContentAlignment.TopCenter;
			glassButton.GlowColor = System.Drawing.Color.Red;
			glassButton.TextAlign = ContentAlignment.BottomCenter;
			glassButton.ForToolBar = true;					// tweak cause its a menu

			glassButton.Click += new System.EventHandler(this.OnFormsClick);

			_panelPageSelection.Controls.Add(glassButton);
			m_NewSlipButton[6] = glassButton;

			// Manual Summary
			glassButton = new GlassButton();
			glassButton.Location = new System.Drawing.Point(wide, high);
			stream = assembly.GetManifestResourceStream(assemblyName + ".Images.Folder.png");
			glassButton.Image = (Bitmap)Image.FromStream(stream);
			glassButton.Location = new Point(curX, curY);
			curX += gap;
			glassButton.Name = "fileNewButton";
			glassButton.Size = new System.Drawing.Size(wide, high);
			glassButton.TabIndex = 12;
			glassButton.Text = "Summary";
			glassButton.ToolTipText = "Bring up all the Schedules with Pages";
			glassButton.InnerBorderColor = Color.Transparent;
			glassButton.OuterBorderColor = Color.Transparent;
			glassButton.CornerRadius = 1;
			glassButton.BackColor = System.Drawing.Color.RoyalBlue;
			glassButton.ImageAlign = ContentAlignment.TopCenter;
			glassButton.GlowColor = System.Drawing.Color.Red;
			glassButton.TextAlign = ContentAlignment.BottomCenter;
			glassButton.ForToolBar = true;					// tweak cause its a menu

			glassButton.Click += new System.EventHandler(this.OnTaxFileManualSummary);

			_panelPageSelection.Controls.Add(glassButton);
			m_NewSlipButton[7] = glassButton;

			// Aliases
			m_aliasButton = new GlassButton();
			m_aliasButton.Location = new System.Drawing.Point(wide, high);
			stream = assembly.GetManifestResourceStream(assemblyName + ".Images.AuditCheckNote.png");
			m_aliasButton.Image = (Bitmap)Image.FromStream(stream);
			// At x=724, Alias is followed by Fields at 796. The row ends at 868, which is the
			// width _panelPageSelection needs to show every button.
			m_aliasButton.Location = new Point(curX, curY);
			curX += gap;
			m_aliasButton.Name = "fileNewButton";
			m_aliasButton.Size = new System.Drawing.Size(wide, high);
			m_aliasButton.TabIndex = 13;
			m_aliasButton.Text = "Alias";
			m_aliasButton.ToolTipText = "See the Aliases";
			m_aliasButton.InnerBorderColor = Color.Transparent;
			m_aliasButton.OuterBorderColor = Color.Transparent;
			m_aliasButton.CornerRadius = 1;
			m_aliasButton.BackColor = System.Drawing.Color.RoyalBlue;
			m_aliasButton.ImageAlign = ContentAlignment.TopCenter;
			m_aliasButton.GlowColor = System.Drawing.Color.Red;
			m_aliasButton.TextAlign = ContentAlignment.BottomCenter;
			m_aliasButton.ForToolBar = true;					// tweak cause its a menu

			m_aliasButton.Click += new System.EventHandler(this.OnTaxFileAliases);

			_panelPageSelection.Controls.Add(m_aliasButton);

			// Help
			GlassButton currentField = new GlassButton();
			currentField.Location = new System.Drawing.Point(wide, high);
			stream = assembly.GetManifestResourceStream(assemblyName + ".Images.Problem.png");
			currentField.Image = (Bitmap)Image.FromStream(stream);
			currentField.Location = new Point(curX, curY);
			curX += gap;
			currentField.Name = "fileNewButton";
			currentField.Size = new System.Drawing.Size(wide, high);
			currentField.TabIndex = 14;
			currentField.Text = "Fields";
			currentField.ToolTipText = "See Field ID=Page";
			currentField.InnerBorderColor = Color.Transparent;
			currentField.OuterBorderColor = Color.Transparent;
			currentField.CornerRadius = 1;
			currentField.BackColor = System.Drawing.Color.RoyalBlue;
			currentField.ImageAlign = ContentAlignment.TopCenter;
			currentField.GlowColor = System.Drawing.Color.Red;
			currentField.TextAlign = ContentAlignment.BottomCenter;
			currentField.ForToolBar = true;					// tweak cause its a menu

			currentField.Click += new System.EventHandler(this.HandleHelp);

			// Storing the button before it is added has no effect on layout. Slot 10 is the
			// highest slot filled.
			m_NewSlipButton[10] = currentField;
			_panelPageSelection.Controls.Add(currentField);

			// This forces a repaint so the new buttons appear at once.
			_panelPageSelection.Refresh();
		}

		/// <summary>
		/// All slip buttons share OnButtonClicked, so Name and Text, both set to the slip name,
		/// are the only things that tell them apart.
		/// </summary>
		private void CreateFedTSlipButton(string name, Point where)
		{
			// Create a button
			GlassButton button = new GlassButton();
			button.CornerRadius = 10;
			button.BackColor = Color.DarkBlue;
			button.ShineColor = Color.White;
			button.GlowColor = Color.Red;
			button.Location = where; 
			button.Name = name;
			button.AlternativeForm = true;						
			button.AlternativeFormDirection = GlassButton.Direction.Right;					
			button.InnerBorderColor = Color.Transparent;
			button.OuterBorderColor = Color.Transparent;
			// A height of 30 with a 35-pixel step leaves 5 pixels between federal slip buttons.
			button.Size = new System.Drawing.Size(80, 30);
			button.TabIndex = 2;
			button.Text = name;
			button.ForeColor = Color.Black;

			button.Click += new EventHandler(this.OnButtonClicked);
			groupBox_PageSelection.Controls.Add(button);
		}

		/// <summary>
		/// This will create the list of the Fed T Slips
		/// </summary>
		protected void CreateFedTSlipButtons()
		{
			// The 14 buttons start at y=50 and the last starts at 50 + 13 × 35 = 505. The column
			// therefore reaches y=535.
			int curY = 50;
			int curX = 10;
			int gap = 35;

			// First clear out any overhang
			groupBox_PageSelection.Controls.Clear();

			// Do the selection for the Fed Page to visit
			CreateFedTSlipButton("T1", new Point(curX, curY)); curY = curY + gap;
			CreateFedTSlipButton("T776", new Point(curX, curY)); curY = curY + gap;
			CreateFedTSlipButton("RC1", new Point(curX, curY)); curY = curY + gap;
			CreateFedTSlipButton("T5", new Point(curX, curY)); curY = curY + gap;
			CreateFedTSlipButton("T5013", new Point(curX, curY)); curY = curY + gap;
			CreateFedTSlipButton("T5013A", new Point(curX, curY)); curY = curY + gap;
			CreateFedTSlipButton("T4A", new Point(curX, curY)); curY = curY + gap;
			CreateFedTSlipButton("T4RSP", new Point(curX, curY)); curY = curY + gap;
			CreateFedTSlipButton("T4RIF", new Point(curX, curY)); curY = curY + gap;
			CreateFedTSlipButton("T2202A", new Point(curX, curY)); curY = curY + gap;
			CreateFedTSlipButton("T101", new Point(curX, curY)); curY = curY + gap;
			CreateFedTSlipButton("T3", new Point(curX, curY)); curY = curY + gap;
			CreateFedTSlipButton("T3RIF", new Point(curX, curY)); curY = curY + gap;
			CreateFedTSlipButton("T5008", new Point(curX, curY)); curY = curY + gap;
		}

		/// <summary>
		/// This will create the list of the QC T Slips
		/// </summary>
		protected void CreateQCTSlipButtons()
		{
			// The Quebec list reuses groupBox_PageSelection and CreateFedTSlipButton, so its buttons also
			// raise OnButtonClicked. It replaces whatever federal buttons were shown.
			int curY = 50;
			int curX = 10;
			int gap = 30;

			// First clear out any overhang
			groupBox_PageSelection.Controls.Clear();

			// Do the selection for the QC Page to visit
			CreateFedTSlipButton("Rl-1", new Point(curX, curY)); curY = curY + gap;
		}


		/// <summary>
		/// This will create the initial Pages
		/// </summary>
		protected void CreateInitialPages() 
		{
			// Need to check for the T1 Page
			TabGroupLeaf tgl = fedTabGroups.RootSequence[0] as TabGroupLeaf;
			// The first entry of RootSequence must be a TabGroupLeaf. Otherwise tgl is null and
			// this line throws NullReferenceException.
			TabPageCollection tpc = tgl.TabPages;

			// Check if there is more than 1 - assume that we have already been here
			if (tpc.Count > 1)
			{
				// Only the federal group is checked. A count of 0 or 1 lets all three groups be
				// built, so an existing single page does not stop creation. After ClearPages the
				// count is 0 and the pages are rebuilt.
				return;
			}

			// Create the Prov Tabs
			CreateProvTabGroup();

			// Create the Schedules Group
			CreateFedSchedulesTabGroup();

			// Create the Fed Tabs
			CreateFedTabGroup();
		}

		/// <summary>
		/// Clear all the Pages
		/// </summary>
		protected void ClearPages() 
		{
			// The flag is set before any group is emptied and stays set when this method returns.
			// Nothing here turns it back off.
			m_suspendChecking = true;

			// After the federal group is emptied, CreateInitialPages finds zero pages and will
			// create all three groups again.
			ClearFedTabGroup();
			ClearFedSchedulesTabGroup();
			ClearProvTabGroup();
		}

		/// <summary>
		/// Clear the fed Page
		/// </summary>
		protected void ClearFedTabGroup() 
		{
			// Get the tab pages
			TabGroupLeaf tgl = fedTabGroups.RootSequence[0] as TabGroupLeaf;
			TabPageCollection tpc = tgl.TabPages;

			// Clear
			tpc.Clear();
		}

		/// <summary>
		/// Clear the Fed Schedules Page
		/// </summary>
		protected void ClearFedSchedulesTabGroup() 
		{
			// Get the tab pages
			TabGroupLeaf tgl = fedSchedulesTabGroups.RootSequence[0] as TabGroupLeaf;
			// fedSchedulesTabGroups holds the schedules tabs, and its first root entry must be a
			// TabGroupLeaf, the same as the federal group.
			TabPageCollection tpc = tgl.TabPages;

			// Clear
			tpc.Clear();
		}

		/// <summary>
		/// Clear the province
		/// </summary>
		protected void ClearProvTabGroup() 
		{
			// Get the tab pages
			TabGroupLeaf tgl = provTabGroups.RootSequence[0] as TabGroupLeaf;
			// The provincial group has the same requirement: the first root entry must be a
			// TabGroupLeaf, or this throws.
			TabPageCollection tpc = tgl.TabPages;

			// Clear
			tpc.Clear();
		}
		/// <summary>
		/// This will create a pane to put in a tab
		/// </summary>
		/// <param name="name">Of the Page</param>
		/// <param name="page">of the TaxForm</param>
		/// <returns>a panel</returns>
		private System.Windows.Forms.Panel CreatePane(string name, TaxFormPage page)
		{
			Panel panel = new Panel();
			panel.Name = name;
			// The size is taken from width and height when the pane is built. Later
			// changes to those fields do not resize panes that already exist.
			panel.Size = new System.Drawing.Size(width, height);
			panel.Location = new System.Drawing.Point(0, 0);
			// AutoScroll shows scroll bars whenever the form page is larger than the pane, which
			// is how tall pages stay reachable.
			panel.AutoScroll = true;
			// Every pane gets its own subscription to PanelFormsPage_Paint.
			panel.Paint += new PaintEventHandler(PanelFormsPage_Paint);

			// The page becomes a child control of the pane, so a page can sit in only one pane at
			// a time.
			panel.Controls.Add(page);
			// Tag keeps the page reachable from the panel without searching its Controls
			// collection.
			panel.Tag = page;

			return panel;
		}
	}
}
