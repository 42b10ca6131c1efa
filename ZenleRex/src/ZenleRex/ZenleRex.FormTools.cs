/*
 * Handles the form-tool buttons on the main window; each handler opens a dialog or wizard and then
 * acts on its result or on the data it changed. The handlers share the window's `taxProcessor`,
 * `processor`, `fedForms` and `m_explorer` state. The SIN button is the most involved: it
 * snapshots the province, SIN and marital status, reruns the tax wizard, and compares afterwards.
 * If the filing province changed to anything other than an accepted respelling, it discards the
 * processor and rebuilds the current return, and the linked spouse return if there is one.
 */
using System;
using System.Data;
using System.Data.OleDb;
using System.Collections.Specialized;
using System.Windows.Forms;
using ZenleRex.Graphics;
using ZenleRex.TaxEngine;
namespace ZenleRex
{
	public partial class ZenleRex : Form
	{
        private void formToolPrint_Click(object sender, System.EventArgs e)
        {
            // The wizard is modal, so this handler returns only after the user closes it.
            PrintWizard wiz = new PrintWizard(taxProcessor, processor, fedForms, provForms, isLite);
            wiz.ShowDialog();
        }

        private void formToolNetfile_Click(object sender, System.EventArgs e)
        {
            // The three checks run in order. Eligibility and must-fix lists are shown non-modally
            // and end the handler, so validation runs only when there are no eligibility errors,
            // and warnings only when validation passes.
            StringCollection eligibleNetfileErrors = processor.EligibleForNetfile();

            if (eligibleNetfileErrors.Count > 0)
            {
                NetFileErrors errordialog = new NetFileErrors(eligibleNetfileErrors, (int)ErrorType.Eligibility);
                errordialog.Show();
                return;
            }

            StringCollection validateNetfileErrors = processor.ValidateForNetfile();

            if (validateNetfileErrors.Count > 0)
            {
                NetFileErrors errordialog = new NetFileErrors(validateNetfileErrors, (int)ErrorType.Must_Fix);
                errordialog.Show();
                return;
            }

            StringCollection netfileWarnings = processor.GetNetfileWarnings();
            if (netfileWarnings.Count > 0)
            {
                NetFileErrors errordialog = new NetFileErrors(netfileWarnings, (int)ErrorType.Warning);
                // Warnings are modal so the user can back out; Cancel stops here, and any other
                // result goes on to the informational message.
                if (errordialog.ShowDialog() == DialogResult.Cancel)
                    return;
            }

            MessageBox.Show(this, TaxEngineNLS.ErrorMessage(MSGID.MSG0032_whatNetfileFiles),
                SR("TTLinformation"), MessageBoxButtons.OK, MessageBoxIcon.Asterisk); 
        }

        private void formToolNovell_Click(object sender, System.EventArgs e)
        {
            // Shareware builds stop before the wizard. The English text is shown when the form
            // language is English, and the French text otherwise.
            if (isShareware)
            {
                if (taxFormLanguage == TaxFormLanguage.English)
                    MessageBox.Show(this, SR("TNovellnotenglish"), SR("TNovellnotenglishCaption"),
                        MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                else
                    MessageBox.Show(this, SR("TNovellnotfrench"), SR("TNovellnotfrenchCaption"),
                        MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return;

            }

            NetfileWizard wiz = new NetfileWizard( taxProcessor, processor);
            DialogResult result = wiz.ShowDialog();

            // Yes jumps to the file-creation form. Any other non-Cancel result disposes the wizard
            // here.
            if (result != DialogResult.Cancel)
            {
                if (result == DialogResult.Yes)
                {
                    GotoForm(this, SR("TTLNOASFormsToolsNetfileNFTFileCreation"));                  
                }
                else
                {
                    wiz.Dispose();  // must call manually cause show dialog does not dispose
                }
            }
            return;
        }

		/// <summary>
		/// Treats a province name as unchanged when both names match or the new one is the listed
		/// alternate spelling. For example, "Québec" to "Quebec" gives true, "Québec" to "Ontario"
		/// gives false, and every unlisted differing pair gives false.
		/// </summary>
		private bool changeFormXMLName(String oldprov, String newprov)
		{
			if (oldprov.Equals(newprov))
				return true;

			switch(oldprov)
			{
                case "Québec":
					return newprov.Equals("Quebec");
					
				case "Newfoundland and Labrador":
					return newprov.Equals("Newfoundland & Labrador");

				case "Prince Edward Island":
					return newprov.Equals("PEI");
					
				case "Nunavut":
					return newprov.Equals("Northwest Territories");

				default:
					return false;
			}
		}

		
		private void formSinToolButton_Click(object sender, System.EventArgs e)
		{			
			// The province value and SIN are read before the wizard runs so that changes made in
			// it can be detected afterwards.
			String sSin1 = taxProcessor.GetData(TaxEngine.Constants.TABLE_T1GENERALINFO, TAXPROVINCEKEY).ToString();
			int orignum = Convert.ToInt32(taxProcessor.GetData(TaxEngine.Constants.TABLE_T1GENERALINFO, TaxEngine.Constants.COLUMN_SIN));

			bool currentMarried = taxProcessor.IsMaried;

			TaxWizard wiz = new TaxWizard(taxProcessor, false);
			wiz.ShowDialog(this);

            int sSinNum = Convert.ToInt32(taxProcessor.GetData(TaxEngine.Constants.TABLE_T1GENERALINFO, TaxEngine.Constants.COLUMN_SIN));

            // A changed SIN is flagged on the processor and pushed to the explorer under the new
            // number.
            if (orignum != sSinNum)
            {
                processor.SinChanged = true;
                m_explorer.UpdateCurrentReturnSin(sSinNum);
            }

			// Only a change from married to not married clears these fields; every other
			// combination leaves them as they are.
			if (currentMarried == true)
			{
				if (taxProcessor.IsMaried == false)
				{
                    // changed from married to not married
                    taxProcessor.SetData("T1", "S20", 0.0);
                    taxProcessor.SetData("T1", "S24", 0.0);
                    taxProcessor.SetData("T1", "S26", 0.0);
                    taxProcessor.SetData("T1", "S4", "");
                    taxProcessor.SetData("T1", "5010_1", "");
                    taxProcessor.SetData("T1", "5011_1", "");
				}
			}
			// The province check runs only when the wizard reports that a refresh is needed.
			if (wiz.RequiresRefresh)
			{
				taxProcessor.RefreshTable("T1");

                // don't allow modification of the filing province
                if (!changeFormXMLName(sSin1, taxProcessor.GetData(TaxEngine.Constants.TABLE_T1GENERALINFO, TAXPROVINCEKEY).ToString()))
                {
                    MessageBox.Show(this, TaxEngineNLS.ErrorMessage(MSGID.MSG0029_nochangetofilingstatewhenlinked),
                        SR("TTLinformation"), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    // The processor is deactivated and dropped so that a new one can be built for
                    // the changed province.
                    processor.IsActive = false;
                    processor = null;   // force delete

                    // must do self and spouse here or messes up files if new marital status
                    if (taxProcessor.IsLinkedReturns)
                    {
                        // The spouse return is activated by its SIN and given a new processor. Its
                        // inputs are cleared with notification disabled, then the explorer and
                        // list listeners are updated before that processor is deactivated.
                        int spouseid = taxProcessor.SpouseReturnId;
                        int spousesinnum = Convert.ToInt32(taxProcessor.GetData(spouseid, TaxEngine.Constants.TABLE_T1GENERALINFO, TaxEngine.Constants.COLUMN_SIN));
                        taxProcessor.Activate(spousesinnum);
                        processor = NewTaxYear(true, spouseid);
                        taxProcessor.DisableNotification = true;
                        processor.ClearInputFields();
                        // remove the provincial form when the province has no forms of its own
                        string provSymbol = processor.ProvSymbol;
                        // Only BC, AB and YT keep the "Provincial Info" form; for any other symbol
                        // it is removed.
                        if (!provSymbol.Equals("BC") && !provSymbol.Equals("AB") && !provSymbol.Equals("YT"))
                        {
                            fedForms.RemoveForm("Provincial Info");
                        }
                        taxProcessor.DisableNotification = false;
                        m_explorer.UpdateReturn(spousesinnum, processor);
                        OnListChanged(this, spousesinnum, processor);
                        processor.IsActive = false;
                        
                        // need to reset other return to current after all done
                        double orignumber = taxProcessor.GetValue("T1", "1");
                        taxProcessor.Activate(sSinNum);
                        taxProcessor.SetData("T1", "S20", orignumber);
                    }
                    // Reloads the current return in the same way as the spouse return above, then
                    // ends the handler.
                    UpdateCurrentReturnData();      // force reload of data
                    return;
                }
                else
				    taxProcessor.RefreshTable("T1-_Update");

			}
		}

        // must make sure current return is visible to for UpdateFormList to work
        private void UpdateCurrentReturnData()
        {
            // The HTML control is processed first because the comment above requires the current
            // return to be visible.
            ProcessHtmlControl(true);
            taxProcessor.DisableNotification = true; // this should prevent any changes unless realy needed, ie, resvserve or on
            processor.ClearInputFields();
            // remove the provincial form when the province has no forms of its own
            string provSymbol = processor.ProvSymbol;
            if (!provSymbol.Equals("BC") && !provSymbol.Equals("AB") && !provSymbol.Equals("YT"))
            {
                fedForms.RemoveForm("Provincial Info");
            }
            taxProcessor.DisableNotification = false;
            // The SIN is read after clearing, so the explorer and listeners get the return's
            // current number.
            int sinnumber = Convert.ToInt32(taxProcessor.GetData(TaxEngine.Constants.TABLE_T1GENERALINFO, TaxEngine.Constants.COLUMN_SIN));
            m_explorer.UpdateCurrentReturn(sinnumber, processor);
            OnListChanged(this, sinnumber, processor);

        }

	    private void formClearPassword_Click(object sender, System.EventArgs e)
	    {
	        // Clear removes the password by setting an empty string. Otherwise, only a non-empty
	        // entry replaces it, and an empty entry keeps the existing password.
	        GetNewPassword dlg = new GetNewPassword();
	        dlg.ShowDialog(this);

	        if (dlg.ClearPassword)
            { 
                taxProcessor.Password = ""; 
	        }
            else
            {
                if (dlg.Password.Length > 0)
                {
                    taxProcessor.Password = dlg.Password;
                }          
            }
	    }

    }
}
