using System;
using System.Xml.Serialization;
using System.IO;
using System.Drawing.Printing;
using System.Collections.Specialized;
using System.Windows.Forms;
using System.Data;

using ZenleRex.TaxEngine;
using ZenleRex.TaxFormGraphics;
using ZenleRex.PrintEngine;
using ZenleRex.TaxSchedules;
using Magic.LocalLibrary;

namespace ZenleRex
{
	public partial class ZenleRex : System.Windows.Forms.Form
	{
        /// <summary>
        /// Open a Zenlerex file.
        /// Prompt the user for a password if one is needed.
        /// </summary>
        /// <param name="fileToOpen"></param>
        private void OpenFile(string fileToOpen)
        {
            if (!File.Exists(fileToOpen))
            {
                Cursor = Cursors.Default;
                DisplayEngineError(this, "File " + fileToOpen + " is not present.", "File " + fileToOpen + " is not present.", TaxEngineSeverity.Error);
                return;
            }

            if (m_stringCollection == null)
            {
                m_stringCollection = new StringCollection();
            }

            // The match is exact and case-sensitive. A path that is already open returns silently,
            // before any password prompt or cursor change.
            foreach (String file in m_stringCollection)
            {
                if (file.Equals(fileToOpen))
                {
                    return;
                }
            }

            string password = string.Empty;
            // Check security settings
            if (taxProcessor.PasswordProtected(fileToOpen))
            {
                // set password here
                GetPassword getPassword = new GetPassword();
                // Cancel aborts the open. Any other result goes ahead with the entered password,
                // which stays empty when the file is not protected.
                if (getPassword.ShowDialog(this) == DialogResult.Cancel)
                {
                    return;
                }
                password = getPassword.Password;
            }

            Cursor = Cursors.WaitCursor;

            // See if the open file is passed to us; if so, open it    
            if (fileToOpen != null)
            {
                try
                {
                    int previousReturnID = Convert.ToInt32(taxProcessor.GetData(TaxEngine.Constants.TABLE_T1GENERALINFO, TaxEngine.Constants.COLUMN_SIN));
                    // Call the engine-level open.
                    if (processor != null)
                    {
                        // The current return's processor is made inactive before the engine loads
                        // the new file. The duplicate-SIN branch below makes it active again, so
                        // the previously open return stays current.
                        processor.IsActive = false;
                    }
                    iManagerReturnId = taxProcessor.Load(fileToOpen, password);

                    //find the id of the first tax return (if this is a linked return, this will be the primary)
                    int loadedReturnID = Convert.ToInt32(taxProcessor.GetData(TaxEngine.Constants.TABLE_T1GENERALINFO, TaxEngine.Constants.COLUMN_SIN));

                    // Check if a SIN already exists (since no duplicate SINs are allowed) and close file then display error message
                    if (m_explorer != null)
                    {
                        // A duplicate SIN closes the file that was just loaded and reports the
                        // error. OnListChanged then gets the previously open return's id, and the
                        // method returns before the file is recorded as opened.
                        if (m_explorer.SinExists(loadedReturnID))
                        {
                            Cursor = Cursors.Default;
                            taxProcessor.Close();
                            taxProcessor.ReportError(TaxEngineSeverity.Error, MSGID.ID_SIN_EXISTS);
                            if (processor != null)
                            {
                                processor.IsActive = true;
                            }
                            this.OnListChanged(this, previousReturnID, processor);
                            return;
                        }
                    }
                }
                catch (ArgumentException argumentException)
                {
                    Cursor = Cursors.Default;
                    // This compares the last four characters upper-cased, so "a.nit" and "A.NIT"
                    // both take the .NIT branch.
                    string sSubExt = fileToOpen.Substring(fileToOpen.Length - 4).ToUpper();
                    if (sSubExt.Equals(".NIT"))
                    {
                        DisplayEngineError(this, "Unknown Error", "The .NIT file you selected contains an unknown data structure.", TaxEngineSeverity.Error);
                    }
                    else if (argumentException.Message.Equals("File is password protected"))
                    { // Check if the intended password was a wrong password
                        DisplayEngineError(this, "Invalid Password", "The password you entered is incorrect. You do not have permission to open this .tax file.", TaxEngineSeverity.warning);
                    }
                    else
                    {
                        DisplayEngineError(this, "Unsupported Version", "The inputted .tax file is not supported by this application version. You can only open .tax files that were last saved using version 3.0 and higher.", TaxEngineSeverity.Error);
                    }
                    // Every failure returns before the Add at the end, so the path is not recorded
                    // and the file can be tried again.
                    return;
                }
                catch (Exception exception)
                {
                    Cursor = Cursors.Default;
                    string sSubExt = fileToOpen.Substring(fileToOpen.Length - 4).ToUpper();
                    if (sSubExt.Equals(".NIT"))
                    {
                        DisplayEngineError(this, "Unknown Error", "Please ensure that the .NIT file you selected contains an expect tax data structure.", TaxEngineSeverity.Error);
                    }
                    else
                    {
                        DisplayEngineError(this, "Unknown Error: " + exception.Message, "Unknown Error: " + exception.Message, TaxEngineSeverity.Error);
                    }
                    return;
                }

                // Set the open file name to the input file
                m_currentFile = fileToOpen;
                CreatePageHistory();

                string returnName = taxProcessor.GetData(TaxEngine.Constants.TABLE_T1GENERALINFO, TaxEngine.Constants.COLUMN_FNAME) + " (" + taxProcessor.GetData(TaxEngine.Constants.TABLE_T1GENERALINFO, TaxEngine.Constants.COLUMN_SIN);
                this.Text = FRM_TITLE + returnName + " - " + this.m_currentFile;

                // returnID applies to the primary return in the case of a linked (primary and spouse) file
                int returnID = Convert.ToInt32(taxProcessor.GetData(TaxEngine.Constants.TABLE_T1GENERALINFO, TaxEngine.Constants.COLUMN_SIN));
                // Check if the saved TaxProcessor is also a linked return
                // If so, call Activate for spouse return followed by the primary to get everything in the correct state
                if (taxProcessor.IsLinkedReturns)
                {
                    // For a linked file, the spouse is activated first and the primary last, as
                    // the comment above requires.
                    int spouseReturnID = taxProcessor.SpouseReturnId;
                    string spouseReturnName = taxProcessor.GetData(spouseReturnID, TaxEngine.Constants.TABLE_T1GENERALINFO, TaxEngine.Constants.COLUMN_FNAME) + " (" + taxProcessor.GetData(spouseReturnID, TaxEngine.Constants.TABLE_T1GENERALINFO, TaxEngine.Constants.COLUMN_SIN);
                    int lastReturnID = Convert.ToInt32(taxProcessor.GetData(spouseReturnID, TaxEngine.Constants.TABLE_T1GENERALINFO, TaxEngine.Constants.COLUMN_SIN));

                    iManagerReturnId = taxProcessor.Activate(lastReturnID);

                    int savedPrimaryReturnID = Convert.ToInt32(taxProcessor.GetData(TaxEngine.Constants.TABLE_T1GENERALINFO, TaxEngine.Constants.TAXRETURN_KEY_PRIMARY_ID));

                    // This runs after the spouse was activated. The primary id read here is
                    // rewritten only when it differs from the primary id loaded from this file.
                    if (savedPrimaryReturnID != returnID)
                    {
                        taxProcessor.SetData(TaxEngine.Constants.TABLE_T1GENERALINFO, TaxEngine.Constants.TAXRETURN_KEY_PRIMARY_ID, returnID);
                    }

                    ProcessHtmlControl(false);

                    // Add the spouse and then the primary to the Tree View control so they appear in the correct order
                    m_explorer.AddReturn(spouseReturnName, lastReturnID, NewTaxYear(true, spouseReturnID));
                    // The spouse's processor is left inactive so that only the primary's processor
                    // is active after the Activate below.
                    processor.IsActive = false;
                }
                // Activate the initial return and build its province's processor
                iManagerReturnId = taxProcessor.Activate(returnID);
                ResetProject(taxProcessor.IsLinkedReturns);

                // Refresh everything and disable the tree
                ProcessHtmlControl(false);


                // Add the primary and primary spouse returns (returnID)
                if (taxProcessor.IsLinkedReturns)
                {
                    // Linked files go through LinkReturn, which also takes
                    // taxProcessor.ReturnName. Single files only get AddReturn.
                    m_explorer.LinkReturn(taxProcessor.ReturnName, returnName, returnID, processor);
                }
                else
                {
                    m_explorer.AddReturn(returnName, returnID, processor);
                }

                this._panelPageSelection.Enabled = true;
                this.ProcessHtmlControl(true);
            }
            // Adds fileToOpen to opened files if it doesn't exist in the collection already
            m_stringCollection.Add(fileToOpen);
            this.Cursor = Cursors.Default;
        }

        /// <summary>
        /// Event handler method that is called to handle the event
        /// of a user selecting to open an existing tax return file.
        /// </summary>
        /// <param name="sender">Event source.</param>
        /// <param name="e">Event arguments.</param>
        protected void OnTaxFileOpen(Object sender, System.EventArgs e)
        {
            // A false result from CheckSave means the user cancelled, so no dialog is shown.
            if (!CheckDataSaved())
            { // Checks if user wants to save TaxReturn
                return;
            }

            openFileDialog.InitialDirectory = ApplicationStorage.TaxFileSaveDir;
            DialogResult result = openFileDialog.ShowDialog();

            if (result == DialogResult.OK)
            {
                OpenFile(openFileDialog.FileName);
            }
        }

        /// <summary>
        /// Event handler method that is called to handle the event
        /// of a user selecting to close an existing tax return file.
        /// </summary>
        /// <param name="sender">Event source.</param>
        /// <param name="e">Event arguments.</param>
        protected void OnTaxFileClose(object sender, System.EventArgs e)
        {
            OnFileClose();
        }



        /// <summary>
        /// Close the active tax return file.
        /// </summary>
        /// <returns>false - canceled by user.</returns>
        private bool OnFileClose()
        {
            if (!CheckDataSaved())
            { // Checks if user wants to save taxreturn file
                return false;
            }

            // The saved counter is restored once, and the flag is cleared so later closes don't
            // restore it again.
            if (ReturnCounterReset)
            { // Sets ReturnCounter to savedTaxDataReturnCounter and saves the Counter
                ApplicationStorage.ReturnCounter = savedTaxDataReturnCounter;
                ReturnCounterReset = false;
            }

            if (processor != null)
            {
                processor.IsActive = false;
            }

            Cursor = Cursors.WaitCursor;

            // close the active return
            taxProcessor.Close();
            // remove it from the list and as a minimum select another active one
            m_explorer.RemoveReturn();
            // remove the open file from the collection
            if (m_stringCollection != null)
            {
                // Only the active file's path is removed, so that file can be opened again.
                if (m_stringCollection.Contains(m_currentFile))
                {
                    m_stringCollection.Remove(m_currentFile);
                }
            }
            // With no returns left, the forms are greyed, the title is reset and the per-file
            // state is cleared. Otherwise the first entry in the navigator becomes active.
            if (taxProcessor.NumberOfReturns() == 0)
            {
                // reset the forms to grey out
                ClearPageFromUI();
                this.Text = FRM_TITLE;
                // Blank out project file related data
                m_currentFile = string.Empty;
                fedForms = null;
                provForms = null;
            }
            else
            {
                // activate the next return on the list
                m_explorer.Select(0);
            }
            Cursor = Cursors.Default;
            return true;
        }
    }
}
