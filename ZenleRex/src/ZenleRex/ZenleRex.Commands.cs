/*
 * Menu and toolbar handlers for the main tax window. They pick which federal and provincial forms
 * are loaded, show bilingual engine messages, and save returns while counting them against a save
 * limit read by GetRemainingTaxFiles. They also check for updates, set zoom, and close returns
 * before exit. The save paths share recentReturnsCounter, processor.SinChanged and bReturnCounter:
 * a save that counts bumps the counter, and CheckPrompt writes it to ApplicationStorage once at
 * exit.
 */
using System;
using System.Collections.Specialized;
using System.Drawing.Drawing2D;
using System.Data;
using System.Windows.Forms;
using System.IO;
using Crownwood.Magic.Docking;
using Crownwood.Magic.Controls;
using Crownwood.Magic.Menus;
using ZenleRex.TaxEngine;
using ZenleRex.Graphics;

namespace ZenleRex
{
	public partial class ZenleRex : System.Windows.Forms.Form
	{
		/// <summary>
		/// Runs only when the form list dialog returns OK. Each form's changed flag is read as a
		/// toggle: a form not yet loaded is added and a loaded one is removed, then the flag is
		/// cleared so it is not toggled again next time. The explorer tree is rebuilt once, and
		/// only if at least one federal or provincial form changed.
		/// </summary>
		protected void OnFormsClick(object sender, EventArgs e)
		{
			bool bFormsChange=false;
			TaxFormList formList = new TaxFormList(fedForms,provForms);
			DialogResult res = formList.ShowDialog();
			if (res==DialogResult.OK)
			{
				for (int loop=0;loop<fedForms.AllForms.Length;loop++)
				{
					if (fedForms.AllForms[loop].changed)
					{
						if (fedForms.AllForms[loop].loaded==false)
							fedForms.AddForm(fedForms.AllForms[loop].name);
						else
							fedForms.RemoveForm(fedForms.AllForms[loop].name);
						fedForms.AllForms[loop].changed=false;
						bFormsChange=true;
					}
				}
				for (int loop=0;loop<provForms.AllForms.Length;loop++)
				{
					if (provForms.AllForms[loop].changed)
					{
						if (provForms.AllForms[loop].loaded==false)
							provForms.AddForm(provForms.AllForms[loop].name);
						else
							provForms.RemoveForm(provForms.AllForms[loop].name);
						provForms.AllForms[loop].changed=false;
						bFormsChange=true;
					}
				}
			}
			if (bFormsChange)
				m_explorer.BuildFormTree(fedForms, provForms);
		}

		private void GoToForm(string strForm)
		{
			bool b = false;
			// Federal forms are searched first. A name found there never switches to the
			// provincial tab, and only that call's flag decides the rebuild. The four T1 pages
			// stand on the first tab, the other federal forms on the second, the province's on
			// the third.
			if (fedForms.GoToForms(strForm, out b))
			{
				(Array.FindIndex(fedForms.AllForms, f => f != null && f.name == strForm) < 4 ? tabPage1 : tabPage2).Selected = true;
			}
			else if (provForms.GoToForms(strForm, out b))
			{
				tabPage3.Selected = true;
			}
			if (b)
				m_explorer.BuildFormTree(fedForms, provForms);
		}

		/// <summary>
		/// Tolerance test with strict bounds: 0.0000005 counts as zero, but 0.000001 and -0.000001
		/// do not.
		/// </summary>
		private bool IsZero(double dValue)
		{
			return dValue > -1e-06 && dValue < 1e-06;
		}

		/// <summary>
		/// Any severity other than information or warning keeps the Error icon and the
		/// "Error"/"Erreur" caption. Any language other than English gets the French text and
		/// caption.
		/// </summary>
		private void DisplayEngineError(object sender, string strError, string strFrenchError, TaxEngineSeverity iSeverity)
		{
			System.Windows.Forms.MessageBoxIcon imgIcon=System.Windows.Forms.MessageBoxIcon.Error;
			string strCaption = "Error";
			string strFrenchCaption = "Erreur";
			switch(iSeverity)
			{
				case TaxEngineSeverity.information:
					imgIcon = System.Windows.Forms.MessageBoxIcon.Information;
					strCaption = "Information";
					strFrenchCaption = "Information";
					break;
				case TaxEngineSeverity.warning:
					imgIcon = System.Windows.Forms.MessageBoxIcon.Warning;
					strCaption = "Warning";
					strFrenchCaption = "Attention";
					break;
			}
			if (taxFormLanguage==TaxFormLanguage.English)
			{
				DialogResult res = 
					System.Windows.Forms.MessageBox.Show(this,strError, "ZenleRex - "+strCaption, System.Windows.Forms.MessageBoxButtons.OK, imgIcon);
			}
			else
			{
				DialogResult res = 
					System.Windows.Forms.MessageBox.Show(this,strFrenchError, "ZenleRex - "+strFrenchCaption, System.Windows.Forms.MessageBoxButtons.OK, imgIcon);
			}
		}

		/// <summary>
		/// The same text is shown in both languages, and only the caption changes. The French
		/// caption says "Erreur" whatever the severity.
		/// </summary>
		private void DisplayEngineError(object sender, string strMesg, TaxEngineSeverity iSeverity)
		{
			System.Windows.Forms.MessageBoxIcon imgIcon=System.Windows.Forms.MessageBoxIcon.Error;
			switch(iSeverity)
			{
				case TaxEngineSeverity.information:
					imgIcon = System.Windows.Forms.MessageBoxIcon.Information;
					break;
				case TaxEngineSeverity.warning:
					imgIcon = System.Windows.Forms.MessageBoxIcon.Warning;
					break;
			}
			if (taxFormLanguage==TaxFormLanguage.English)
			{
				DialogResult res = 
					System.Windows.Forms.MessageBox.Show(this,strMesg, "ZenleRex", System.Windows.Forms.MessageBoxButtons.OK, imgIcon);
			}
			else
			{
				DialogResult res = 
					System.Windows.Forms.MessageBox.Show(this,strMesg, "ZenleRex - Erreur", System.Windows.Forms.MessageBoxButtons.OK, imgIcon);
			}
		}

		/// <summary>
		/// Reads the first two characters of the string as a decimal save limit. int.Parse throws
		/// FormatException unless both are digits, and the save handlers' catch blocks report that
		/// as a save error.
		/// </summary>
		private int GetRemainingTaxFiles()
		{
			string strData = "LOCK_KEY_PLACEHOLDER";
			return int.Parse(strData.Substring(0,2));
		}

		/// <summary>
		/// With no current file name, null or empty, this falls through to Save As.
		/// </summary>
		protected void OnTaxFileSave(object sender, EventArgs e)
		{
			try
			{
				if (m_currentFile!=null&&m_currentFile.Length>0)
				{
					//Check count
					bool qq=false;
					// A changed SIN makes the save count as a new return. With a limit of 5 and
					// the counter at 5, the save is refused before anything is written.
					if (processor.SinChanged)
					{
						//Can we save it?
						int i = GetRemainingTaxFiles();
						if (recentReturnsCounter>=i)
						{
							string cc = Convert.ToString(i);
							DisplayEngineError(this, "You can only save "+cc+" income tax files. You must" + 
								" upgrade to ZenleRex Professional to save this return", "Vous Ne Pouvez Sauvegarder que "+cc+" déclarations de revenus.  Vous aurez besoin d'upgrader à ZenleRex Professionel afin de sauvegarder cet record.", TaxEngineSeverity.Error);
							return;
						}
						// The counter and flags are updated before the save, so bReturnCounter
						// tells CheckPrompt to persist the new count.
						recentReturnsCounter++;
						processor.SinChanged=false;
						bReturnCounter=true;
						qq=true;
					}
					taxProcessor.Save(m_currentFile);
					// The remaining figure is the limit minus the counter after the increment:
					// with a limit of 5 and the counter raised from 3 to 4, it reports 1.
					if (qq)
						DisplayEngineError(this, "Your tax file has been saved. You have "+
							Convert.ToString(GetRemainingTaxFiles()-recentReturnsCounter)+" tax files remaining. Please upgrade to"+
							" ZenleRex Professional for unlimited saves", "Votre fichier de déclaration d'impot "+
							" a été sauvegardé. Il vous reste "+Convert.ToString(GetRemainingTaxFiles()-recentReturnsCounter)+
							"  enregistrements de déclaration d'impot.. Veuillez upgrader à ZenleRex Professionel afin de sauvegarder des dossiers illimités",
							TaxEngineSeverity.information);
				}
				else
				{
					OnTaxFileSaveAs(sender, e);
				}
			}
			catch (System.Exception ex)
			{
				DisplayEngineError(this, "Error Saving Tax File:"+ex.Message, "Erreur dans la sauvegarde du fichier d'impot:"+ex.Message, TaxEngineSeverity.Error);
			}

		}
		/// <summary>
		/// Clearing m_currentFile makes the next plain Save go through Save As.
		/// </summary>
		protected void OnReturnsUnlink(object sender, EventArgs e)
		{
			m_explorer.UnlinkReturns();
			taxProcessor.UnlinkReturns();
			taxProcessor.RefreshTable("returns");
			m_currentFile="";
		}
	
		/// <summary>
		/// Builds the default file name from first name plus last name, or the spouse's last name
		/// for linked returns, with spaces and dots removed: "A. B" and "C D" give "ABCD.tax". The
		/// saved directory is prepended, with a trailing backslash, only when it still exists on
		/// disk.
		/// </summary>
		string PathTax
		{
			get
			{
				string strFirst = ((object)taxProcessor.GetData("returns", "firstname")).ToString();
				string strLast = ((object)taxProcessor.GetData("returns", "lastname")).ToString();
				if (taxProcessor.IsLinkedReturns)
				{
					strLast = taxProcessor.GetString("returns", "spouselastname");
				}
				string strOut = strFirst+strLast;
				strOut = strOut.Replace(" ",String.Empty);
				strOut = strOut.Replace(".",String.Empty );
				strOut += ".tax";

				string strUsed = ApplicationStorage.TaxFileSaveDir;
				string strFile = strOut;

				if (strUsed!=null)
				{
					if (System.IO.Directory.Exists(strUsed))
					{
						if (!strUsed.EndsWith("\\"))
							strUsed += "\\";
						strFile = strUsed+strOut;
					}
				}
				return strFile;
			}
		}

		protected void OnTaxFileSaveAs(object sender, EventArgs e)
		{
			try
			{
				saveFileDialog.FileName = PathTax;
				DialogResult res = saveFileDialog.ShowDialog();
				if (res==DialogResult.OK)
				{
					string strPath = saveFileDialog.FileName;
					if (strPath!=null&&strPath.Length>0)
					{
						// Takes the last four characters in upper case. A path shorter than four
						// characters makes Substring throw, and the catch below reports it.
						string strExt = strPath.Substring(strPath.Length-4).ToUpper();
						if (strExt.Equals(".ACI"))
						{
							DisplayEngineError(this,"File Extension .ACI can only be used with ZenleRex Professional",
								"L'extension .ACT ne peut être utiliser qu'avec le logiciel ZenleRex Professional", TaxEngineSeverity.Error);
							return;
						}
						// ".tax" is added only when the whole path has no dot, including in its
						// folder names. "C:\Data\smith" becomes "C:\Data\smith.tax", but a name
						// under a folder such as "my.dir" is left as typed.
						if (strPath.IndexOf(".") == -1)
						{
							if (!strPath.EndsWith(".tax"))
							{
								strPath+=".tax";
							}
						}
						bool qq=false;
						// A first save (null current file) or a changed SIN counts against the
						// limit. An empty current file name left by unlinking is not null, so that
						// save counts only if the SIN changed.
						if (m_currentFile==null||processor.SinChanged)
						{
							//Can we save it?
							int i = GetRemainingTaxFiles();
							if (recentReturnsCounter>=i)
							{
								string cc = Convert.ToString(i);
								DisplayEngineError(this, "You can only save "+cc+" income tax files. You must" + 
									" upgrade to ZenleRex Professional to save this return", "Vous Ne Pouvez Sauvegarder que "+cc+" déclarations de revenus.  Vous aurez besoin d'upgrader à ZenleRex Professionel afin de sauvegarder cet record.", TaxEngineSeverity.Error);
								return;
							}
							recentReturnsCounter++;
							processor.SinChanged=false;
							bReturnCounter=true;
							qq=true;
						}
						// The current file is set before saving, so the error message below names
						// the new path if Save throws.
						m_currentFile = strPath;
						taxProcessor.Save(m_currentFile);
						if (m_stringCollection==null)
						{
							m_stringCollection = new StringCollection();
						}
						// The path is added on every Save As, so repeated saves to one file add
						// duplicates.
						m_stringCollection.Add(m_currentFile);

						// Everything before the last directory separator is remembered as the
						// folder that PathTax offers next time.
						ApplicationStorage.TaxFileSaveDir = m_currentFile.Substring(0,m_currentFile.LastIndexOf(System.IO.Path.DirectorySeparatorChar));
						string strFirst = ((object)taxProcessor.GetData("returns", "firstname")).ToString();
						string strLast = ((object)taxProcessor.GetData("returns", "lastname")).ToString();
						Text = "ZenleRex Deluxe - "+strFirst+" "+strLast+ " - "+m_currentFile;
						if (qq)
						{
							DisplayEngineError(this, "Your tax file has been saved. You have "+
								Convert.ToString(GetRemainingTaxFiles()-recentReturnsCounter)+" tax files remaining. Please upgrade to"+
								" ZenleRex Professional for unlimited saves", "Votre fichier de déclaration d'impot "+
								" a été sauvegardé. Il vous reste "+Convert.ToString(GetRemainingTaxFiles()-recentReturnsCounter)+
								"  enregistrements de déclaration d'impot.. Veuillez upgrader à ZenleRex Professionel afin de sauvegarder des dossiers illimités",
								TaxEngineSeverity.information);
						}
					}
				}
			}
			catch (System.Exception ex)
			{
				DisplayEngineError(this, "Error Saving Tax File ("+( m_currentFile!=null?m_currentFile:"No Existing File Name")+"):  "+ex.Message, "Erreur dans la sauvegarde du fichier d'impot:"+ex.Message, TaxEngineSeverity.Error);
			}
		}

		/// <summary>
		/// Returns false when the user cancels either the exit prompt or the closing of any open
		/// return. The prompt is skipped only when the stored ShowPrompt value is exactly "no", and
		/// exceptions in the prompt step are swallowed so closing still proceeds.
		/// </summary>
		bool CheckPrompt()
		{
			try
			{
				string str = ApplicationStorage.GetProperty("ShowPrompt");
				if (str!=null )
				{
					if (!str.Equals("no"))
					{
						ExitPromptInfo exitPrompt = new ExitPromptInfo() ;
						if (exitPrompt.ShowDialog(this)==DialogResult.Cancel)
						{
							return false;
						}
					}
				}
				else
				{
					ExitPromptInfo exitPrompt = new ExitPromptInfo() ;
					if (exitPrompt.ShowDialog(this)==DialogResult.Cancel)
					{
						return false;
					}
				}
			}
			catch (Exception)
			{
			}
			// Returns close one at a time until none remain, and the first refused close stops the
			// exit.
			while (taxProcessor.NumberOfReturns()!=0)
			{
				if (!OnFileClose())
					return false;
			}
			// The counter is written once, and only if some save counted during the session.
			if (bReturnCounter)
			{
				ApplicationStorage.ReturnCounter = recentReturnsCounter;
				bReturnCounter = false;
			}
			return true;
		}

		protected void OnTaxFileExit(object sender, System.EventArgs e)
		{
			if (!CheckPrompt())
				return;
		
			System.Windows.Forms.Application.Exit() ;
		}

		protected void HandleRegisterBox(object sender, System.EventArgs e)
		{
			Payment payment = new Payment();
			DialogResult result = payment.ShowDialog();
		}
		
		
		/// <summary>
		/// The wait cursor is restored in finally, so it is reset on the early return and on
		/// exceptions. If the config cannot be loaded, the user is told they have the current
		/// version.
		/// </summary>
		protected void HandleCheckForUpdate(object sender, System.EventArgs e)
		{
			
			CheckForUpdate forupdate = new CheckForUpdate();
			Cursor = System.Windows.Forms.Cursors.WaitCursor;
			try
			{
				if (forupdate.LoadConfig())
				{
					// Any difference from the published version string counts as an update;
					// versions are not compared by order.
					if (!TaxFormProcessor.CurrentVersion.Equals(forupdate.CurrentVersion))
					{
						NewUpdates updates = new NewUpdates(forupdate);
						updates.Show();
						return;
					}
				}
				if (taxFormLanguage==TaxFormLanguage.English)
				{
					DialogResult result = System.Windows.Forms.MessageBox.Show
						(this,"You are using the current version of ZenleRex.", 
						"Information", MessageBoxButtons.OK, MessageBoxIcon.Information);
				}
				else
				{
					DialogResult result = System.Windows.Forms.MessageBox.Show
						(this,"Vous Utilisez La Version Courante de ZenleRex.", "Information", 
						MessageBoxButtons.OK, MessageBoxIcon.Information);
				}
			}
			finally
			{
				Cursor = System.Windows.Forms.Cursors.Default;
			}
		}

		protected void HandleHelpAboutBox(object sender, System.EventArgs e)
		{
			HelpAbout aboutform = new HelpAbout();
			aboutform.Show();
		}

		protected void HandleHelp(object sender, System.EventArgs e)
		{
			tabControl.SelectedTab = tabPageHelp ;
		}


		/// <summary>
		/// The previous zoom item is unchecked and the clicked one checked before the scale is set.
		/// A tag outside the listed values leaves ScaleFactor unchanged but still moves the check
		/// mark. Refresh runs even when the sender is not a MenuCommand.
		/// </summary>
		protected void OnZoom(object sender, System.EventArgs e)
		{
			MenuCommand command = sender as MenuCommand;
			if (command!=null)
			{
				m_ZoomCommand.Checked = false;
				m_ZoomCommand = command;
				command.Checked = true;
				string str = ((object)command.Tag).ToString();
				if (str!=null)
				{
					switch(str)
					{
						case "75":
							ScaleFactor = 75;
							break;
						case "100":
							ScaleFactor = 100;
							break;
						case "125":
							ScaleFactor = 125;
							break;
						case "150":
							ScaleFactor = 150;
							break;
						case "175":
							ScaleFactor = 175;
							break;
						case "200":
							ScaleFactor = 200;
							break;
					}
				}
			}
			Refresh();
		}


		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if (components != null)
				{
					components.Dispose();
				}
				// Application.Idle is a static event that holds a reference to this form, so the
				// handler is removed here to release it.
				Application.Idle -= new EventHandler(this.EnableAfterDialog);
				highlightPen.Dispose();
				highlightBrush.Dispose();
				// Each pen in pensColor is disposed along with the highlight pen and brush, since
				// GDI+ objects hold unmanaged handles.
				for (int loop=0;loop<pensColor.Length;loop++)
				{
					pensColor[loop].Dispose();
				}
			}
			base.Dispose( disposing );
		}
	}
}
