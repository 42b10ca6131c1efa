using System;
using System.Drawing;
using System.Windows.Forms;
using Crownwood.Magic.Menus;
using Crownwood.Magic.Docking;
using ZenleRex.TaxEngine;
using Magic;

namespace ZenleRex
{
	public partial class ZenleRex : System.Windows.Forms.Form
	{	
		void UpdateLanguage()
		{
			if (c6579f329efae52936291e4497e279f1a != null)
			{
				// The tree is rebuilt only when both arguments exist; otherwise the form tree is
				// left as it is.
				if (ca51873b7889b5bfdd7831968186e156e != null && c3d41314d693600cd04cf4712c4c4bc0d != null)
					c6579f329efae52936291e4497e279f1a.BuildFormTree(ca51873b7889b5bfdd7831968186e156e, c3d41314d693600cd04cf4712c4c4bc0d);
			}

			if (taxFormLanguage == TaxFormLanguage.French)
			{
				if (cadd77f90949231b32148f3893353c07e != null)
					cadd77f90949231b32148f3893353c07e.Contents[0].FullTitle = "Projet d'taxes";

				c66c5faeb1c481f00d6579349290578a8.Checked = true;
				cedb28ddeb9c90999831f12e10bcd2e7d.Checked = false;
				c2f98030477d53f4c17aa71cbab74dfd4.Text = "Anglais";
				// Static flag on TaxEngineNLS, not tied to this window instance.
				TaxEngineNLS.IsFrensh = true;

				foreach (MenuCommand mnuCmd in c4079ff61ef6c1c5301b2c3ce78141561.MenuCommands)
				{
					if(mnuCmd.Tag != null)
					{
						// Every non-null Tag on these menus must be a cOthers, or this cast throws
						// InvalidCastException. Only the top level and one nested level are
						// relabelled; deeper submenus keep their text.
						cOthers p = (cOthers)mnuCmd.Tag;
						mnuCmd.Text = p.m_strFrench;
					}

					foreach (MenuCommand mnuCmd1 in mnuCmd.MenuCommands)
					{
						if(mnuCmd1.Tag != null)
						{
							cOthers p = (cOthers)mnuCmd1.Tag;
							mnuCmd1.Text = p.m_strFrench;
						}
					}
				}

				ca06248f3fd916d940dbbe003ed17ba1e[0].Text = "Relevés et feuillets";
				ca06248f3fd916d940dbbe003ed17ba1e[0].ToolTipText = "Utilitaire d'inscription des relevés";
				ca06248f3fd916d940dbbe003ed17ba1e[1].Text = "Informations T1";
				ca06248f3fd916d940dbbe003ed17ba1e[1].ToolTipText = "Informations du T1";
				ca06248f3fd916d940dbbe003ed17ba1e[2].Text = "T183CORP";
				ca06248f3fd916d940dbbe003ed17ba1e[2].ToolTipText = "Utilitaire d'inscription T183 Corporations"; 
				ca06248f3fd916d940dbbe003ed17ba1e[3].Text = "Masse salariale";
				ca06248f3fd916d940dbbe003ed17ba1e[3].ToolTipText = "Utilitaire de calcul de masse salariale";
				ca06248f3fd916d940dbbe003ed17ba1e[4].Text = "IPD";
				ca06248f3fd916d940dbbe003ed17ba1e[4].ToolTipText = "Utilitaire d'I.P.D";
				ca06248f3fd916d940dbbe003ed17ba1e[5].Text = "TD1";
				ca06248f3fd916d940dbbe003ed17ba1e[5].ToolTipText = "Utilitaire TD1";
				ca06248f3fd916d940dbbe003ed17ba1e[6].Text = "Rbts RPC";
				ca06248f3fd916d940dbbe003ed17ba1e[6].ToolTipText = "Utilitaire de remboursements";
				ca06248f3fd916d940dbbe003ed17ba1e[7].Text = "Diff. RPC";
				ca06248f3fd916d940dbbe003ed17ba1e[7].ToolTipText = "Utilitaire de différentiels";
				ca06248f3fd916d940dbbe003ed17ba1e[8].Text = "T-SPEC";
				ca06248f3fd916d940dbbe003ed17ba1e[8].ToolTipText = "Utilitaire T-SPEC";
				ca06248f3fd916d940dbbe003ed17ba1e[9].Text = "Opérations";
				ca06248f3fd916d940dbbe003ed17ba1e[9].ToolTipText = "Utilitaire d'opérations fictives";
				ca06248f3fd916d940dbbe003ed17ba1e[10].ToolTipText = "Gestionnaire du fichier TaxTables";
				c2f98030477d53f4c17aa71cbab74dfd4.ToolTipText = "Changer la langue de l'application";

				c25b3c4d72a51b4268c028e62d81b253b.Title = "Site Web";
				cd3ff826a08cfeb230a2bb11d6841007a.Title = "Fichiers des impôts";
				c2e264b95f460c85a8270ed3278d12395.Title = "Fichiers du projet";
				c40546658d9f0f150e84c1f598e676167.Title = "Accueil";
				cbe56f8dc8bcfb7e090452c141e78243f.Title = "Aide";
				c1fa00caacfd9961aef60d14643adcd43.Title = "Formulaires";

				if(ca51873b7889b5bfdd7831968186e156e != null)
					ca51873b7889b5bfdd7831968186e156e.UpdateLanguage(true);
				if(c3d41314d693600cd04cf4712c4c4bc0d != null)
					c3d41314d693600cd04cf4712c4c4bc0d.UpdateLanguage(true);

				// Controls[0] must exist or this throws. If the first control is another type, no
				// help file is set. Both languages load the same help file.
				HelpControl oHelp = cbe56f8dc8bcfb7e090452c141e78243f.Controls[0] as HelpControl;
				if(oHelp != null)
					oHelp.SetHelpFile(ApplicationStorage.InstallDir + "\\ZenleRex.htm");
			}
			else
			{
				if (cadd77f90949231b32148f3893353c07e != null)
					cadd77f90949231b32148f3893353c07e.Contents[0].FullTitle = "Performa";

				c66c5faeb1c481f00d6579349290578a8.Checked = false;
				cedb28ddeb9c90999831f12e10bcd2e7d.Checked = true;
				c2f98030477d53f4c17aa71cbab74dfd4.Text = "Français";
				TaxEngineNLS.IsFrensh = false;


				foreach (MenuCommand mnuCmd in c4079ff61ef6c1c5301b2c3ce78141561.MenuCommands)
				{
					if(mnuCmd.Tag != null)
					{
						// Same rule as the French branch: non-null Tags must be cOthers, and only
						// two menu levels are relabelled.
						cOthers p = (cOthers)mnuCmd.Tag;
						mnuCmd.Text = p.m_strEnglish;
					}

					foreach (MenuCommand mnuCmd1 in mnuCmd.MenuCommands)
					{
						if(mnuCmd1.Tag != null)
						{
							cOthers p = (cOthers)mnuCmd1.Tag;
							mnuCmd1.Text = p.m_strEnglish;
						}
					}
				}

				ca06248f3fd916d940dbbe003ed17ba1e[0].Text = "Slips";
				ca06248f3fd916d940dbbe003ed17ba1e[1].Text = "TFenetre";
				ca06248f3fd916d940dbbe003ed17ba1e[2].Text = "Diff. RRSP";
				ca06248f3fd916d940dbbe003ed17ba1e[3].Text = "S.H.B.B";
				ca06248f3fd916d940dbbe003ed17ba1e[4].Text = "PIT";
				ca06248f3fd916d940dbbe003ed17ba1e[5].Text = "TD1";
				ca06248f3fd916d940dbbe003ed17ba1e[6].Text = "CPP Refund";
				ca06248f3fd916d940dbbe003ed17ba1e[7].Text = "CPP Diff";
				ca06248f3fd916d940dbbe003ed17ba1e[8].Text = "Inc. Supp";
				ca06248f3fd916d940dbbe003ed17ba1e[9].Text = "Outlays";
				ca06248f3fd916d940dbbe003ed17ba1e[10].Text = "Help";
				ca06248f3fd916d940dbbe003ed17ba1e[0].ToolTipText = "Utilitaire d'inscription des relevés";
				ca06248f3fd916d940dbbe003ed17ba1e[1].ToolTipText = "Informations du T1";
				ca06248f3fd916d940dbbe003ed17ba1e[2].ToolTipText = "Utilitaire d'inscription T183 Corporations";
				ca06248f3fd916d940dbbe003ed17ba1e[3].ToolTipText = "SHBB Calculation";
				ca06248f3fd916d940dbbe003ed17ba1e[4].ToolTipText = "Personal Income Tax";
				ca06248f3fd916d940dbbe003ed17ba1e[5].ToolTipText = "TD1";
				ca06248f3fd916d940dbbe003ed17ba1e[6].ToolTipText = "CPP Refund";
				ca06248f3fd916d940dbbe003ed17ba1e[7].ToolTipText = "CPP Diff";
				ca06248f3fd916d940dbbe003ed17ba1e[8].ToolTipText = "Income Supplement";
				ca06248f3fd916d940dbbe003ed17ba1e[9].ToolTipText = "Outlay Calculation";
				ca06248f3fd916d940dbbe003ed17ba1e[10].ToolTipText = "TaxTables Management";			
				c2f98030477d53f4c17aa71cbab74dfd4.ToolTipText = "Change language";
								
				c25b3c4d72a51b4268c028e62d81b253b.Title = "Web";
				cd3ff826a08cfeb230a2bb11d6841007a.Title = "Tax Documents";
				c2e264b95f460c85a8270ed3278d12395.Title = "Project Files";
				c40546658d9f0f150e84c1f598e676167.Title = "Start Page";
				cbe56f8dc8bcfb7e090452c141e78243f.Title = "Help";
				c1fa00caacfd9961aef60d14643adcd43.Title = "Forms";

				if(ca51873b7889b5bfdd7831968186e156e != null)
					ca51873b7889b5bfdd7831968186e156e.UpdateLanguage(false);
				if(c3d41314d693600cd04cf4712c4c4bc0d != null)
					c3d41314d693600cd04cf4712c4c4bc0d.UpdateLanguage(false);

				HelpControl oHelp = cbe56f8dc8bcfb7e090452c141e78243f.Controls[0] as HelpControl;
				if(oHelp != null)
					oHelp.SetHelpFile(ApplicationStorage.InstallDir + "\\ZenleRex.htm");
			}
			Refresh();
		}


		/// <summary>
		/// Backed by ApplicationStorage, so the value is shared by all instances and kept apart
		/// from the taxFormLanguage field.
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


		void OnLanguageChanged(object sender, System.EventArgs e)
		{
			MenuCommand oMC = sender as MenuCommand;
			// A menu command picks its language explicitly; any other sender, including null,
			// toggles between the two languages.
			if(oMC != null)
			{
				if(oMC == c66c5faeb1c481f00d6579349290578a8)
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
			// The slip tool flag and the stored setting are set before UpdateLanguage, so
			// everything it rebuilds already sees the new language.
			c6d1c86532b97de063f1927f92799257f.IsFrench = (taxFormLanguage == TaxFormLanguage.French);
			Language = taxFormLanguage;

			UpdateLanguage();
			// Start page controls are updated after UpdateLanguage; only children of type
			// StartPageCtrl are updated.
			for (int i = 0; i < c40546658d9f0f150e84c1f598e676167.Controls.Count; i++)
			{
				StartPageCtrl Control = c40546658d9f0f150e84c1f598e676167.Controls[i] as StartPageCtrl;
				if (Control != null)
					Control.SetLanguage();
			}
		}

		void OnButtonClicked(object sender, System.EventArgs e)
		{
			GlassButton oGB = sender as GlassButton;
			if(oGB == null)
				return;

			// Restores the previously highlighted button, if any, so at most one slip button looks
			// selected.
			if(c2950128c3ec76b4a96762901926f4b82 != null)
			{
				c2950128c3ec76b4a96762901926f4b82.ImageList = null;
				c2950128c3ec76b4a96762901926f4b82.BackColor = Color.DarkBlue;
				c2950128c3ec76b4a96762901926f4b82.OuterBorderColor = Color.Transparent;
				c2950128c3ec76b4a96762901926f4b82.InnerBorderColor = Color.Transparent;
			}

			c2950128c3ec76b4a96762901926f4b82 = oGB;
			oGB.ImageList = ce2dd9c077748b4da30578eb9073cb306;
			oGB.ImageIndex = 9;
			oGB.ImageAlign = ContentAlignment.TopLeft;
			oGB.BackColor = Color.Black;
			oGB.OuterBorderColor = Color.Black;
			oGB.InnerBorderColor = Color.Black;

			// Dispatch is by the button's current caption, so a case is reached only while
			// UpdateLanguage leaves that caption equal to the case string. A caption that matches
			// no case opens nothing.
			switch(oGB.Text)
			{
				case "Slips":
					c6d1c86532b97de063f1927f92799257f.Show_T4(true);
					break;
				case "T4A":
					c6d1c86532b97de063f1927f92799257f.Show_T4A(true);
					break;
				case "T4E":
					c6d1c86532b97de063f1927f92799257f.Show_T4E(true);
					break;

				case "T4F":
					c6d1c86532b97de063f1927f92799257f.Show_T4F(true);
					break;
				case "T4RSP":
					c6d1c86532b97de063f1927f92799257f.Show_T4RSP(true);
					break;
				case "T4RIF":
					c6d1c86532b97de063f1927f92799257f.Show_T4RIF(true);
					break;
				case "T4PS":
					c6d1c86532b97de063f1927f92799257f.Show_T4PS(true);
					break;
				case "T4AOAS":
					c6d1c86532b97de063f1927f92799257f.Show_T4AOAS(true);
					break;
				case "T4AP":
					c6d1c86532b97de063f1927f92799257f.Show_T4AP(true);
					break;
				case "T5":
					c6d1c86532b97de063f1927f92799257f.Show_T5(true);
					break;
				case "T5007":
					c6d1c86532b97de063f1927f92799257f.Show_T5007(true);
					break;
				case "T3":
					c6d1c86532b97de063f1927f92799257f.Show_T3(true);
					break;
				case "RC62":
					c6d1c86532b97de063f1927f92799257f.Show_RC62(true);
					break;
				case "T5013":
					c6d1c86532b97de063f1927f92799257f.Show_T5013(true);
					break;
				case "RL1":
					c6d1c86532b97de063f1927f92799257f.Show_RL1(true);
					break;
			}
		}


		void OnListChanged(object mc, int curItem, TaxProcessor pr)
		{
			// The wait cursor covers page rebuilding and data loading, and it is reset before the
			// form tree is rebuilt.
			Cursor = Cursors.WaitCursor;
			ClearPages();

			if(c758c5fea0d80069e657e338bad2cb592 != null)
				c758c5fea0d80069e657e338bad2cb592.IsActive = false;

			// Only one return is active at a time: the previous one is cleared before the new one
			// is marked.
			c758c5fea0d80069e657e338bad2cb592 = pr;
			c758c5fea0d80069e657e338bad2cb592.IsActive = true;
			cb80082914fdd3629248171d82f532db3 = c3600714679274178e92cb544f7fd8186.Activate(curItem);

			// The entry is enabled only when the activated return has linked returns.
			if(cac8ab9bf18a2fe83598fc9670d249f74 != null)
				cac8ab9bf18a2fe83598fc9670d249f74.Enabled = c3600714679274178e92cb544f7fd8186.IsLinkedReturns;

			CreateInitialPages();

			c3600714679274178e92cb544f7fd8186.RefreshTable("MainTable");
			string year = c3600714679274178e92cb544f7fd8186.GetData("MainTable", "TaxYear").ToString();
			string bn = c3600714679274178e92cb544f7fd8186.GetData("MainTable", "BN").ToString();
			string cn = c3600714679274178e92cb544f7fd8186.ReturnName;
			c0112d5192f44a55f0e7ccab049b4af22 = c3600714679274178e92cb544f7fd8186.FileName(cn);
			Text = "ZenleRex - " + year + " - " + bn + " - " + c0112d5192f44a55f0e7ccab049b4af22;

			Cursor = Cursors.Default;

			c6579f329efae52936291e4497e279f1a.BuildFormTree(ca51873b7889b5bfdd7831968186e156e, c3d41314d693600cd04cf4712c4c4bc0d);

			SaveTaxDoc(true);

			if (c2950128c3ec76b4a96762901926f4b82 != null)
				OnButtonClicked(c2950128c3ec76b4a96762901926f4b82, null);
		}
		void OnSelectTaxProcNew(object sender)
		{
			// The sender is ignored; both selectors reuse the file menu handlers with null
			// arguments.
			OnTaxFileNew(null, null);
		}

		void OnSelectTaxProc(object sender)
		{
			OnTaxFileOpen(null, null);
		}

		void OnRecentClick(Object sender, string fileName) 
		{
			// Nothing is opened when PromptToSave returns false.
			if(!PromptToSave())
				return;

			OpenNewForm(fileName);
		}
	}
}
