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
                MsgBox(this, "File " + fileToOpen + " is not present.", "File " + fileToOpen + " is not present.", TaxEngineSeverity.tseError);
                return;
            }

            if (openedFilesCollection == null)
            {
                openedFilesCollection = new StringCollection();
            }

            // The match is exact and case-sensitive. A path that is already open returns silently,
            // before any password prompt or cursor change.
            foreach (String file in openedFilesCollection)
            {
                if (file.Equals(fileToOpen))
                {
                    return;
                }
            }

            string password = string.Empty;
            // Check security settings
            if (ManagerClassMembers.PasswordProtected(fileToOpen))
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
                    int previousReturnID = Convert.ToInt32(ManagerClassMembers.GetData(XSD.Keys.TAXRETURN, XSD.Keys.TAXRETURN_KEY_ID));
                    // Call the engine-level open.
                    if (objTaxProcessor != null)
                    {
                        // The current return's processor is made inactive before the engine loads
                        // the new file. The duplicate-SIN branch below makes it active again, so
                        // the previously open return stays current.
                        objTaxProcessor.IsActive = false;
                    }
                    iManagerReturnId = ManagerClassMembers.Load(fileToOpen, password);

                    //find the id of the first tax return (if this is a linked return, this will be the primary)
                    int loadedReturnID = Convert.ToInt32(ManagerClassMembers.GetData(XSD.Keys.TAXRETURN, XSD.Keys.TAXRETURN_KEY_ID));

                    // Check if a SIN already exists (since no duplicate SINs are allowed) and close file then display error message
                    if (explorerNavigator != null)
                    {
                        // A duplicate SIN closes the file that was just loaded and reports the
                        // error. OnDeleteMe then gets the loaded return's id, and the method
                        // returns before the file is recorded as opened.
                        if (explorerNavigator.SinExists(loadedReturnID))
                        {
                            Cursor = Cursors.Default;
                            ManagerClassMembers.Close();
                            ManagerClassMembers.ReportError(TaxEngineSeverity.tseError, MSGID.ID_SIN_EXISTS);
                            if (objTaxProcessor != null)
                            {
                                objTaxProcessor.IsActive = true;
                            }
                            this.OnDeleteMe(this, loadedReturnID, objTaxProcessor);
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
                        MsgBox(this, "Unknown Error", "The .NIT file you selected contains an unknown data structure.", TaxEngineSeverity.tseError);
                    }
                    else if (argumentException.Message.Equals("File is password protected"))
                    { // Check if the intended password was a wrong password
                        MsgBox(this, "Invalid Password", "The password you entered is incorrect. You do not have permission to open this .tax file.", TaxEngineSeverity.tseWarning);
                    }
                    else
                    {
                        MsgBox(this, "Unsupported Version", "The inputted .tax file is not supported by this application version. You can only open .tax files that were last saved using version 3.0 and higher.", TaxEngineSeverity.tseError);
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
                        MsgBox(this, "Unknown Error", "Please ensure that the .NIT file you selected contains an expect tax data structure.", TaxEngineSeverity.tseError);
                    }
                    else
                    {
                        MsgBox(this, "Unknown Error: " + exception.Message, "Unknown Error: " + exception.Message, TaxEngineSeverity.tseError);
                    }
                    return;
                }

                // Set the open file name to the input file
                OpenProjectFileName = fileToOpen;
                OnProjectFileOpened();

                string returnName = ManagerClassMembers.GetData(XSD.Keys.TAXRETURN, XSD.Keys.TAX_PAYER_KEY_FULLNAME) + " (" + ManagerClassMembers.GetData(XSD.Keys.TAXRETURN, XSD.Keys.TAX_PAYER_KEY_SIN);
                this.Text = FRM_TITLE.ToString() + returnName + " - " + this.OpenProjectFileName;

                // returnID applies to the primary return in the case of a linked (primary and spouse) file
                int returnID = Convert.ToInt32(ManagerClassMembers.GetData(XSD.Keys.TAXRETURN, XSD.Keys.TAXRETURN_KEY_ID));
                // Check if the saved TaxProcessor is also a linked return
                // If so, call Activate for spouse return followed by the primary to get everything in the correct state
                if (ManagerClassMembers.IsLinkedReturns)
                {
                    // For a linked file, the spouse is activated first and the primary last, as
                    // the comment above requires.
                    int spouseReturnID = ManagerClassMembers.SpouseReturnId;
                    string spouseReturnName = ManagerClassMembers.GetData(spouseReturnID, XSD.Keys.TAXRETURN, XSD.Keys.TAX_PAYER_KEY_FULLNAME) + " (" + ManagerClassMembers.GetData(spouseReturnID, XSD.Keys.TAXRETURN, XSD.Keys.TAX_PAYER_KEY_SIN);
                    int lastReturnID = Convert.ToInt32(ManagerClassMembers.GetData(spouseReturnID, XSD.Keys.TAXRETURN, XSD.Keys.TAXRETURN_KEY_ID));

                    iManagerReturnId = ManagerClassMembers.Activate(lastReturnID);

                    int savedPrimaryReturnID = Convert.ToInt32(ManagerClassMembers.GetData(XSD.Keys.TAXRETURN, XSD.Keys.TAXRETURN_KEY_PRIMARY_ID));

                    // This runs after the spouse was activated. The primary id read here is
                    // rewritten only when it differs from the primary id loaded from this file.
                    if (savedPrimaryReturnID != returnID)
                    {
                        ManagerClassMembers.SetData(XSD.Keys.TAXRETURN, XSD.Keys.TAXRETURN_KEY_PRIMARY_ID, returnID);
                    }

                    AddReturns(false);

                    // Add the spouse and then the primary to the Tree View control so they appear in the correct order
                    explorerNavigator.AddReturn(spouseReturnName, lastReturnID, objTaxProcessor);
                    // The spouse's processor is left inactive so that only the primary's processor
                    // is active after the Activate below.
                    objTaxProcessor.IsActive = false;
                }
                // Activate the initial return
                iManagerReturnId = ManagerClassMembers.Activate(returnID);

                // Refresh everything and disable the tree
                AddReturns(false);


                // Add the primary and primary spouse returns (returnID)
                if (ManagerClassMembers.IsLinkedReturns)
                {
                    // Linked files go through LinkReturn, which also takes
                    // ManagerClassMembers.ReturnName. Single files only get AddReturn.
                    explorerNavigator.LinkReturn(ManagerClassMembers.ReturnName, returnName, returnID, objTaxProcessor);
                }
                else
                {
                    explorerNavigator.AddReturn(returnName, returnID, objTaxProcessor);
                }

                this.glassPanel1.Enabled = true;
                this.MenuOpenTreeView(true);
            }
            // Adds fileToOpen to opened files if it doesn't exist in the collection already
            int addingInt = openedFilesCollection.Add(fileToOpen);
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
            if (!CheckSave())
            { // Checks if user wants to save TaxReturn
                return;
            }

            openFileDialogFile.InitialDirectory = ApplicationStorage.TaxFileSaveDir;
            DialogResult result = openFileDialogFile.ShowDialog();

            if (result == DialogResult.OK)
            {
                OpenFile(openFileDialogFile.FileName);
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
            bool fileCloseCheck = OnFileClose();
        }



        /// <summary>
        /// Close the active tax return file.
        /// </summary>
        /// <returns>false - canceled by user.</returns>
        private bool OnFileClose()
        {
            if (!CheckSave())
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

            if (objTaxProcessor != null)
            {
                objTaxProcessor.IsActive = false;
            }

            Cursor = Cursors.WaitCursor;

            // close the active return
            ManagerClassMembers.Close();
            // remove it from the list and as a minimum select another active one
            explorerNavigator.RemoveReturn();
            // remove the open file from the collection
            if (openedFilesCollection != null)
            {
                // Only the active file's path is removed, so that file can be opened again.
                if (openedFilesCollection.Contains(OpenProjectFileName))
                {
                    openedFilesCollection.Remove(OpenProjectFileName);
                }
            }
            // With no returns left, the forms are greyed, the title is reset and the per-file
            // state is cleared. Otherwise the first entry in the navigator becomes active.
            if (ManagerClassMembers.NumberOfReturns() == 0)
            {
                // reset the forms to grey out
                ResetForms();
                this.Text = FRM_TITLE.ToString();
                // Blank out project file related data
                OpenProjectFileName = string.Empty;
                objZenleRexForms = null;
                objZenleRexProvForms = null;
            }
            else
            {
                // activate the next return on the list
                explorerNavigator.Select(0);
            }
            Cursor = Cursors.Default;
            return true;
        }
    }
}
