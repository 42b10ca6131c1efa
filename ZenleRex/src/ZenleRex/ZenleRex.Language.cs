/*
 * Switches the main form between English and French and reacts to its slip buttons and return
 * list. A language change from the menu or the toggle button sets taxFormLanguage, passes it to
 * tpsm and the static Language property, and then UpdateLanguage relabels the explorer tree,
 * menus, slip buttons, tab pages and form lists. Clicking a slip button highlights it and opens a
 * slip window chosen by the button's text. Switching the active return rebuilds the pages, window
 * title and tree, then clicks the selected slip button again so its window follows the new return.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Crownwood.Magic.Menus;
using Crownwood.Magic.Docking;
using Crownwood.Magic.Controls;
using ZenleRex.TaxEngine;
using ZenleRex.Graphics;
using Magic;

namespace ZenleRex
{
	public partial class ZenleRex : System.Windows.Forms.Form
	{	
		/// <summary>
		/// Reads taxFormLanguage: French takes the first branch and any other value takes the
		/// English branch. The explorer tree is rebuilt before fedForms and provForms get the new
		/// language, and the rebuild is skipped when either list is null.
		/// </summary>
		void UpdateLanguage()
		{
			if (m_explorer != null)
			{
				if (fedForms != null && provForms != null)
					m_explorer.BuildFormTree(fedForms, provForms);
			}

			if (taxFormLanguage == TaxFormLanguage.French)
			{
				if (m_ca != null)
					m_ca.Contents[0].FullTitle = "Projet d'taxes";

				m_mcFrench.Checked = true;
				m_mcEnglish.Checked = false;
				m_languageButton.Text = "Anglais";
				// Sets a static flag on TaxEngineNLS, so tax-engine code that reads it switches
				// language for the whole process, not just this form.
				TaxEngineNLS.IsFrensh = true;

				foreach (MenuCommand mnuCmd in MainMenu.MenuCommands)
				{
					if(mnuCmd.Tag != null)
					{
						// Every non-null Tag on these menus must be a LanguageString, or this cast throws
						// InvalidCastException. Only the top level and one nested level are
						// relabelled; deeper submenus keep their text.
						LanguageString p = (LanguageString)mnuCmd.Tag;
						mnuCmd.Text = p.m_strFrench;
					}

					foreach (MenuCommand mnuCmd1 in mnuCmd.MenuCommands)
					{
						if(mnuCmd1.Tag != null)
						{
							LanguageString p = (LanguageString)mnuCmd1.Tag;
							mnuCmd1.Text = p.m_strFrench;
						}
					}
				}

				// Indexes 0 through 10 are written here, so m_NewSlipButton must hold at least
				// eleven buttons.
				m_NewSlipButton[0].Text = "Relevés et feuillets";
				m_NewSlipButton[0].ToolTipText = "Utilitaire d'inscription des relevés";
				m_NewSlipButton[1].Text = "Informations T1";
				m_NewSlipButton[1].ToolTipText = "Informations du T1";
				m_NewSlipButton[2].Text = "T183CORP";
				m_NewSlipButton[2].ToolTipText = "Utilitaire d'inscription T183 Corporations"; 
				m_NewSlipButton[3].Text = "Masse salariale";
				m_NewSlipButton[3].ToolTipText = "Utilitaire de calcul de masse salariale";
				m_NewSlipButton[4].Text = "IPD";
				m_NewSlipButton[4].ToolTipText = "Utilitaire d'I.P.D";
				m_NewSlipButton[5].Text = "TD1";
				m_NewSlipButton[5].ToolTipText = "Utilitaire TD1";
				m_NewSlipButton[6].Text = "Rbts RPC";
				m_NewSlipButton[6].ToolTipText = "Utilitaire de remboursements";
				m_NewSlipButton[7].Text = "Diff. RPC";
				m_NewSlipButton[7].ToolTipText = "Utilitaire de différentiels";
				m_NewSlipButton[8].Text = "T-SPEC";
				m_NewSlipButton[8].ToolTipText = "Utilitaire T-SPEC";
				m_NewSlipButton[9].Text = "Opérations";
				m_NewSlipButton[9].ToolTipText = "Utilitaire d'opérations fictives";
				m_NewSlipButton[10].ToolTipText = "Gestionnaire du fichier TaxTables";
				m_languageButton.ToolTipText = "Changer la langue de l'application";

				tabPageFedPrint.Title = "Site Web";
				tabPage2.Title = "Fichiers des impôts";
				tabPage3.Title = "Fichiers du projet";
				tabPageStartPage.Title = "Accueil";
				tabPageHelp.Title = "Aide";
				tabPage1.Title = "Formulaires";

				if(fedForms != null)
					fedForms.UpdateLanguage(true);
				if(provForms != null)
					provForms.UpdateLanguage(true);

				// Controls[0] throws ArgumentOutOfRangeException if the help tab has no controls.
				// If the first control is not a HelpControl, the as-cast gives null and the help
				// file is left unchanged.
				HelpControl oHelp = tabPageHelp.Controls[0] as HelpControl;
				if(oHelp != null)
					oHelp.SetHelpFile(ApplicationStorage.InstallDir + "\\ZenleRex.htm");
			}
			else
			{
				if (m_ca != null)
					m_ca.Contents[0].FullTitle = "Performa";

				m_mcFrench.Checked = false;
				m_mcEnglish.Checked = true;
				m_languageButton.Text = "Français";
				TaxEngineNLS.IsFrensh = false;


				foreach (MenuCommand mnuCmd in MainMenu.MenuCommands)
				{
					if(mnuCmd.Tag != null)
					{
						// Same rule as the French branch: non-null Tags must be LanguageString, and only
						// two menu levels are relabelled.
						LanguageString p = (LanguageString)mnuCmd.Tag;
						mnuCmd.Text = p.m_strEnglish;
					}

					foreach (MenuCommand mnuCmd1 in mnuCmd.MenuCommands)
					{
						if(mnuCmd1.Tag != null)
						{
							LanguageString p = (LanguageString)mnuCmd1.Tag;
							mnuCmd1.Text = p.m_strEnglish;
						}
					}
				}

				m_NewSlipButton[0].Text = "Slips";
				m_NewSlipButton[1].Text = "TFenetre";
				m_NewSlipButton[2].Text = "Diff. RRSP";
				m_NewSlipButton[3].Text = "S.H.B.B";
				m_NewSlipButton[4].Text = "PIT";
				m_NewSlipButton[5].Text = "TD1";
				m_NewSlipButton[6].Text = "CPP Refund";
				m_NewSlipButton[7].Text = "CPP Diff";
				m_NewSlipButton[8].Text = "Inc. Supp";
				m_NewSlipButton[9].Text = "Outlays";
				m_NewSlipButton[10].Text = "Help";
				m_NewSlipButton[0].ToolTipText = "Utilitaire d'inscription des relevés";
				m_NewSlipButton[1].ToolTipText = "Informations du T1";
				m_NewSlipButton[2].ToolTipText = "Utilitaire d'inscription T183 Corporations";
				m_NewSlipButton[3].ToolTipText = "SHBB Calculation";
				m_NewSlipButton[4].ToolTipText = "Personal Income Tax";
				m_NewSlipButton[5].ToolTipText = "TD1";
				m_NewSlipButton[6].ToolTipText = "CPP Refund";
				m_NewSlipButton[7].ToolTipText = "CPP Diff";
				m_NewSlipButton[8].ToolTipText = "Income Supplement";
				m_NewSlipButton[9].ToolTipText = "Outlay Calculation";
				m_NewSlipButton[10].ToolTipText = "TaxTables Management";			
				m_languageButton.ToolTipText = "Change language";
								
				tabPageFedPrint.Title = "Web";
				tabPage2.Title = "Tax Documents";
				tabPage3.Title = "Project Files";
				tabPageStartPage.Title = "Start Page";
				tabPageHelp.Title = "Help";
				tabPage1.Title = "Forms";

				if(fedForms != null)
					fedForms.UpdateLanguage(false);
				if(provForms != null)
					provForms.UpdateLanguage(false);

				HelpControl oHelp = tabPageHelp.Controls[0] as HelpControl;
				if(oHelp != null)
					oHelp.SetHelpFile(ApplicationStorage.InstallDir + "\\ZenleRex.htm");
			}
			// Repaints the form so the new titles and button texts show at once.
			Refresh();
		}


		/// <summary>
		/// Static and backed by ApplicationStorage, so every form instance reads and writes the
		/// same stored language.
		/// </summary>
		static public TaxFormLanguage Language
		{
			get
			{
				return ApplicationStorage.Language;
			}
			set
			{
				ApplicationStorage.Language = value;
			}
		}


		/// <summary>
		/// A sender that is a MenuCommand sets the language explicitly: m_mcFrench gives French and
		/// any other menu command gives English. Any other sender toggles the language, so French
		/// becomes English and English becomes French.
		/// </summary>
		void OnLanguageChanged(object sender, System.EventArgs e)
		{
			MenuCommand oMC = sender as MenuCommand;
			if(oMC != null)
			{
				if(oMC == m_mcFrench)
					taxFormLanguage = TaxFormLanguage.French;
				else
					taxFormLanguage = TaxFormLanguage.English;
			}
			else
			{
				if(taxFormLanguage == TaxFormLanguage.French)
					taxFormLanguage = TaxFormLanguage.English;
				else
					taxFormLanguage = TaxFormLanguage.French;
			}
			// tpsm and the stored Language are updated before UpdateLanguage runs, so they already
			// hold the new value while the form is relabelled.
			tpsm.IsFrench = (taxFormLanguage == TaxFormLanguage.French);
			Language = taxFormLanguage;

			UpdateLanguage();
			// Start-page controls are refreshed after the main relabel. Controls that are not
			// StartPageCtrl are skipped.
			for (int i = 0; i < tabPageStartPage.Controls.Count; i++)
			{
				StartPageCtrl Control = tabPageStartPage.Controls[i] as StartPageCtrl;
				if (Control != null)
					Control.SetLanguage();
			}
		}

		/// <summary>
		/// Senders that are not a GlassButton are ignored. The previously selected button returns
		/// to its plain dark-blue look before the new one gets image 9 and black borders, so only
		/// one button is highlighted at a time.
		/// </summary>
		void OnButtonClicked(object sender, System.EventArgs e)
		{
			GlassButton oGB = sender as GlassButton;
			if(oGB == null)
				return;

			if(m_selectedSlipButton != null)
			{
				m_selectedSlipButton.ImageList = null;
				m_selectedSlipButton.BackColor = Color.DarkBlue;
				m_selectedSlipButton.OuterBorderColor = Color.Transparent;
				m_selectedSlipButton.InnerBorderColor = Color.Transparent;
			}

			m_selectedSlipButton = oGB;
			oGB.ImageList = imageList;
			oGB.ImageIndex = 9;
			oGB.ImageAlign = ContentAlignment.TopLeft;
			oGB.BackColor = Color.Black;
			oGB.OuterBorderColor = Color.Black;
			oGB.InnerBorderColor = Color.Black;

			// The switch uses the label the user currently sees. The English label "Slips" opens
			// the T4 window, while a label with no matching case, such as the French first-button
			// text, only changes the highlight.
			switch(oGB.Text)
			{
				case "Slips":
					tpsm.Show_T4(true);
					break;
				case "T4A":
					tpsm.Show_T4A(true);
					break;
				case "T4E":
					tpsm.Show_T4E(true);
					break;

				case "T4F":
					tpsm.Show_T4F(true);
					break;
				case "T4RSP":
					tpsm.Show_T4RSP(true);
					break;
				case "T4RIF":
					tpsm.Show_T4RIF(true);
					break;
				case "T4PS":
					tpsm.Show_T4PS(true);
					break;
				case "T4AOAS":
					tpsm.Show_T4AOAS(true);
					break;
				case "T4AP":
					tpsm.Show_T4AP(true);
					break;
				case "T5":
					tpsm.Show_T5(true);
					break;
				case "T5007":
					tpsm.Show_T5007(true);
					break;
				case "T3":
					tpsm.Show_T3(true);
					break;
				case "RC62":
					tpsm.Show_RC62(true);
					break;
				case "T5013":
					tpsm.Show_T5013(true);
					break;
				case "RL1":
					tpsm.Show_RL1(true);
					break;
			}
		}


		/// <summary>
		/// Shows a wait cursor while the old pages are cleared, the new processor is made active
		/// and the pages are rebuilt. pr must be non-null, because IsActive is set on it without a
		/// check.
		/// </summary>
		void OnListChanged(object mc, int curItem, TaxProcessor pr)
		{
			Cursor = Cursors.WaitCursor;
			ClearPages();

			// Deactivating the old processor first means only one processor is marked active at a
			// time.
			if(processor != null)
				processor.IsActive = false;

			processor = pr;
			processor.IsActive = true;
			// Activates the chosen item and keeps the returned id in iManagerReturnId.
			iManagerReturnId = taxProcessor.Activate(curItem);

			if(m_mcUnlinkReturns != null)
				m_mcUnlinkReturns.Enabled = taxProcessor.IsLinkedReturns;

			CreateInitialPages();

			// MainTable is refreshed before TaxYear and BN are read, so the title reflects the
			// newly activated return. The title is built as FRM_TITLE, then the year, the BN and
			// the file name, joined by " - ".
			taxProcessor.RefreshTable("MainTable");
			string year = taxProcessor.GetData("MainTable", "TaxYear").ToString();
			string bn = taxProcessor.GetData("MainTable", "BN").ToString();
			string cn = taxProcessor.ReturnName;
			m_currentFile = taxProcessor.FileName(cn);
			Text = FRM_TITLE + year + " - " + bn + " - " + m_currentFile;

			Cursor = Cursors.Default;

			m_explorer.BuildFormTree(fedForms, provForms);

			ProcessHtmlControl(true);

			// Calls the click handler again with a null event argument, which it never reads, so
			// the open slip window switches to the new return.
			if (m_selectedSlipButton != null)
				OnButtonClicked(m_selectedSlipButton, null);
		}
		/// <summary>
		/// Ignores sender and runs the new-file handler with null arguments.
		/// </summary>
		void OnSelectTaxProcNew(object sender)
		{
			OnTaxFileNew(null, null);
		}

		/// <summary>
		/// Ignores sender and runs the open-file handler with null arguments.
		/// </summary>
		void OnSelectTaxProc(object sender)
		{
			OnTaxFileOpen(null, null);
		}

		void OnRecentClick(Object sender, string fileName) 
		{
			// If CheckDataSaved returns false, the recent file is not opened and the current data
			// stays loaded.
			if(!CheckDataSaved())
				return;

			OpenFile(fileName);
		}
	}
}
