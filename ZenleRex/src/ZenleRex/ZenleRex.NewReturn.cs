/*
 * Starts a new tax return from the main form and prompts to save unsaved work before it, or when
 * the program exits. OnTaxFileNew checks the year limit, asks CheckDataSaved whether it may go on,
 * has taxProcessor create a return and runs the TaxWizard. If the wizard is cancelled, it closes
 * the new return and reactivates the earlier one. Otherwise it activates the return, lists it in
 * m_explorer and, for linked returns, first lists the spouse return with a calculator from
 * NewTaxYear and carries the Schedule 7 carry-forward value across. All methods share
 * taxProcessor, the processor field, _taxYear, m_currentFile and m_explorer.
 */
using System;
using System.Windows.Forms;
using ZenleRex.TaxEngine;

namespace ZenleRex
{
    public partial class ZenleRex : Form
    {
        // Province symbols, as the calculators name them (TaxProcessor.ProvSymbol); the second
        // symbol of a province is the other one that CreateProvTabGroup takes for the same forms,
        // or its own key.
        private const string PROVINCEONTARIO = "ON", PROVINCEALBERTA = "AB", PROVINCEBC = "BC", PROVINCEBCALT = "PROVINCEBCALT";
        private const string PROVINCENEWFOUNDLAND = "NL", PROVINCENEWFOUNDLANDALT = "PROVINCENEWFOUNDLANDALT";
        private const string PROVINCEPEI = "PE", PROVINCEPEIALT = "IT", PROVINCENOVASCOTIA = "NS", PROVINCENOVASCOTIAALT = "PROVINCENOVASCOTIAALT";
        private const string PROVINCENEWBRUNSWICK = "NB", PROVINCENEWBRUNSWICKALT = "NX", PROVINCEQUEBEC = "QC", PROVINCEMANITOBA = "MB";
        private const string PROVINCESASKATCHEWAN = "SK", PROVINCENWT = "NT", PROVINCENWTALT = "NW", PROVINCEYUKON = "YT", PROVINCEYUKONALT = "YU", PROVINCENUNAVUT = "NU";
        /// <summary>
        /// English and French message halves; the province symbol is placed between each pair.
        /// </summary>
        private const string PROVINCEERRORTEXT1 = "The province ", PROVINCEERRORTEXT2 = " has no tax calculator.";
        private const string PROVINCEERRORTEXT3 = "La province ", PROVINCEERRORTEXT4 = " n'a pas de calcul d'impôt.";
        /// <summary>
        /// English and French halves of the year-limit message; the year from NewReturn goes
        /// between each pair.
        /// </summary>
        private const string YEARLIMITTEXT1 = "This program prepares returns up to the tax year ", YEARLIMITTEXT2 = ".";
        private const string YEARLIMITTEXT3 = "Ce programme prépare les déclarations jusqu'à l'année d'imposition ", YEARLIMITTEXT4 = ".";
        // Tables and columns the new return reads; each name is its own key but the province's.
        private const string TAXPROVINCEKEY = "Province", TAXPROVINCETABLE = "TAXPROVINCETABLE", TAXEMPTYFIELD = "";
        /// <summary>
        /// Schedule 7 carry-forward column and the general-info column that stores the spouse's
        /// carry-forward value.
        /// </summary>
        private const string REFERENCERRSPCONTRIBUTIONS = "REFERENCERRSPCONTRIBUTIONS", FEDSCHEDULE7 = "FEDSCHEDULE7", FEDCARRYFORWARD = "FEDCARRYFORWARD";
        private const string TAXPAGE1SECTION = "TAXPAGE1SECTION", TAXISLANDFROM = "TAXISLANDFROM";

        /// <summary>
        /// The tax year this program prepares returns for.
        /// </summary>
        private int NewReturn()
        {
            // TaxEngineManager.TAX_YEARST converted to an integer is the limit that OnTaxFileNew
            // compares against _taxYears.
            return Convert.ToInt32(TaxEngineManager.TAX_YEARST);
        }

        /// <summary>
        /// Reads the province of return returnId and builds its calculator over the shared
        /// taxProcessor, passing linked only to Quebec; an unknown symbol shows an error and null
        /// is returned to the caller.
        /// </summary>
        private TaxProcessor NewTaxYear(bool linked, int returnId)
        {
            var province = (taxProcessor.GetData(returnId, TaxEngine.Constants.TABLE_T1GENERALINFO, TAXPROVINCEKEY)).ToString();
            // Loading stays set while a constructor runs and is cleared after the switch whichever
            // case ran, the default included.
            taxProcessor.Loading = true;
            TaxProcessor processor = null;
            switch(province)
            {
                case PROVINCEONTARIO:
                    processor = new OntarioTaxProcessor(taxProcessor, returnId);
                    break;
                case PROVINCEALBERTA:
                    processor = new AlbertaTaxProcessor(taxProcessor, returnId);
                    break;
                case PROVINCEBC:
                case PROVINCEBCALT:
                    processor = new BCTaxProcessor(taxProcessor, returnId);
                    break;
                case PROVINCENEWFOUNDLAND:
                case PROVINCENEWFOUNDLANDALT:
                    processor = new NewfoundlandTaxProcessor(taxProcessor, returnId);
                    break;
                case PROVINCEPEI:
                case PROVINCEPEIALT:
                    processor = new PEITaxProcessor(taxProcessor, returnId);
                    break;
                case PROVINCENOVASCOTIA:
                case PROVINCENOVASCOTIAALT:
                    processor = new NovascotiaTaxProcessor(taxProcessor, returnId);
                    break;
                case PROVINCENEWBRUNSWICK:
                case PROVINCENEWBRUNSWICKALT:
                    processor = new NewBrunswickTaxProcessor(taxProcessor, returnId);
                    break;
                case PROVINCEQUEBEC:
                    processor = new QuebecTaxProcessor(taxProcessor, returnId, linked);
                    break;
                case PROVINCEMANITOBA:
                    processor = new ManitobaTaxProcessor(taxProcessor, returnId);
                    break;
                case PROVINCESASKATCHEWAN:
                    processor = new SaskatchewanTaxProcessor(taxProcessor, returnId);
                    break;
                case PROVINCENWT:
                case PROVINCENWTALT:
                    processor = new NWTTaxProcessor(taxProcessor, returnId);
                    break;
                case PROVINCEYUKON:
                case PROVINCEYUKONALT:
                    processor = new YukonTaxProcessor(taxProcessor, returnId);
                    break;
                case PROVINCENUNAVUT:
                    processor = new NunavutTaxProcessor(taxProcessor, returnId);
                    break;
                // No calculator is built here, so processor stays null and the error box is the
                // only sign of the failure.
                default:
                    DisplayEngineError(this, PROVINCEERRORTEXT1 + province + PROVINCEERRORTEXT2, PROVINCEERRORTEXT3 + province + PROVINCEERRORTEXT4, TaxEngineSeverity.Error);
                    break;
            }
            taxProcessor.Loading = false;
            // The province table is refreshed after Loading is cleared, also when no calculator
            // was built.
            taxProcessor.RefreshTable(TAXPROVINCETABLE);
            return processor;
        }

        /// <summary>
        /// Menu handler for a new return; each early return leaves the current return as it was.
        /// </summary>
        protected void OnTaxFileNew(object sender, EventArgs e)
        {
            var taxQuebecYear = NewReturn();

            // Once _taxYears equals or passes the supported year, no return is created.
            if(_taxYears >= taxQuebecYear)
            {
                var taxQuebecYear2 = Convert.ToString(taxQuebecYear);
                DisplayEngineError(this, YEARLIMITTEXT1 + taxQuebecYear2 + YEARLIMITTEXT2, YEARLIMITTEXT3 + taxQuebecYear2 + YEARLIMITTEXT4, TaxEngineSeverity.Error);
                return;
            }

            // CheckDataSaved returns false only when the user chose Cancel in the save prompt.
            if(!CheckDataSaved()) { return; }
                                                      
            // -1 and 0 mean no earlier return; both must be replaced before a cancelled wizard
            // restores anything.
            var taxYearPreExisting = -1;
            var registrationPreExisting = 0;
            if(taxProcessor.NumberOfReturns() != 0)
            {
                // The current calculator is deactivated before the new return takes over and
                // reactivated only if the wizard is cancelled.
                if(processor != null) { processor.IsActive = false; }
                taxYearPreExisting = _taxYear;
                registrationPreExisting = Convert.ToInt32(taxProcessor.GetData(TaxEngine.Constants.TABLE_T1GENERALINFO, TaxEngine.Constants.COLUMN_SIN));
            }
                                                         
            // The return must exist before the wizard opens, because the wizard edits it through
            // taxProcessor.
            _taxYear = taxProcessor.NewReturn();

            var oTaxWizard = new TaxWizard(taxProcessor, true);
            oTaxWizard.ShowDialog(this);
            if(oTaxWizard.CancelPressed)
            {
                taxProcessor.Close(); // remove just created tax year
                // The earlier return is reactivated by its SIN value only when both the SIN and
                // the year were saved above.
                if((registrationPreExisting != 0) && (taxYearPreExisting != -1))
                {
                    taxProcessor.Activate(registrationPreExisting);
                    _taxYear = taxYearPreExisting;
                    if(taxProcessor.NumberOfReturns() != 0)
                    {
                        if(processor != null) { processor.IsActive = true; }
                        m_explorer.Select(0);
                    }
                }

            }
            else
            {
                var registrationNumber = Convert.ToInt32(taxProcessor.GetData(TaxEngine.Constants.TABLE_T1GENERALINFO, TaxEngine.Constants.COLUMN_SIN));
                var clientName = taxProcessor.GetData(TaxEngine.Constants.TABLE_T1GENERALINFO, TaxEngine.Constants.COLUMN_FNAME);
                var spouseName = taxProcessor.GetData(TaxEngine.Constants.TABLE_T1GENERALINFO, TaxEngine.Constants.COLUMN_LNAME);
                // Without a first name, last name and nonzero SIN the return is kept but not
                // activated or listed; this happens before the wait cursor is set, so the cursor
                // is unchanged.
                if((clientName.ToString().Length == 0) || (spouseName.ToString().Length == 0) || (registrationNumber == 0)) { return; }
                Cursor = Cursors.WaitCursor;
                // HTML processing is turned off while the returns are set up and turned back on
                // once the tab control is enabled.
                ProcessHtmlControl(false);
                var RRSPCarryForwardTaxYear = 0.0;
                var RRSPRegistration = 0;
                var RRSPRegistrationNumber = "";
                var TaxYear = 0;
                if(taxProcessor.IsLinkedReturns)
                {
                    // For linked returns the spouse return is handled first: its name becomes the
                    // explorer label and its SIN, held in TaxYear, is used to activate it.
                    RRSPRegistration = taxProcessor.SpouseReturnId;
                    RRSPRegistrationNumber = taxProcessor.GetData(RRSPRegistration, TaxEngine.Constants.TABLE_T1GENERALINFO, TaxEngine.Constants.COLUMN_FNAME) + " " + taxProcessor.GetData(RRSPRegistration, TaxEngine.Constants.TABLE_T1GENERALINFO, TaxEngine.Constants.COLUMN_LNAME);
                    TaxYear = Convert.ToInt32(taxProcessor.GetData(RRSPRegistration, TaxEngine.Constants.TABLE_T1GENERALINFO, TaxEngine.Constants.COLUMN_SIN));
                    taxProcessor.Activate(TaxYear);
                    var nNormal = Convert.ToInt32(taxProcessor.GetData(TaxEngine.Constants.TABLE_T1GENERALINFO, TaxEngine.Constants.TAXRETURN_KEY_PRIMARY_ID));
                    // A zero primary id on the spouse return is filled with this return's SIN,
                    // pointing the spouse back at it.
                    if(nNormal == 0)
                    {
                        taxProcessor.SetData(TaxEngine.Constants.TABLE_T1GENERALINFO, TaxEngine.Constants.TAXRETURN_KEY_PRIMARY_ID, registrationNumber);
                    }
                    // The spouse calculator is built with linked set to true, which only the
                    // Quebec calculator receives.
                    m_explorer.AddReturn(RRSPRegistrationNumber, TaxYear, NewTaxYear(true, RRSPRegistration));
                    // Read while the spouse return is still active, so this is the spouse's
                    // carry-forward value.
                    RRSPCarryForwardTaxYear = taxProcessor.GetValue(FEDSCHEDULE7, FEDCARRYFORWARD);
                    processor.ClaimCredits(true);
                    processor.IsActive = false;
                }
                // Activating by SIN makes the new return current; every GetData and SetData
                // without a return id from here on acts on it.
                iManagerReturnId = taxProcessor.Activate(registrationNumber);
                ResetProject(taxProcessor.IsLinkedReturns);
                // The spouse's carry-forward value is copied into the new return's reference
                // column.
                if(taxProcessor.IsLinkedReturns) { taxProcessor.SetData(TaxEngine.Constants.TABLE_T1GENERALINFO, REFERENCERRSPCONTRIBUTIONS, RRSPCarryForwardTaxYear); }
                CreatePageHistory();
                var RegistrationNumberText = taxProcessor.GetData(TaxEngine.Constants.TABLE_T1GENERALINFO, TaxEngine.Constants.COLUMN_FNAME) + " " + taxProcessor.GetData(TaxEngine.Constants.TABLE_T1GENERALINFO, TaxEngine.Constants.COLUMN_LNAME); 
                // The window title ends with the first and last name of the active return.
                Text = FRM_TITLE + RegistrationNumberText;
                if(taxProcessor.IsLinkedReturns)
                {
                    // Linked returns are joined to the spouse entry in the explorer; other returns
                    // get their own entry.
                    m_explorer.LinkReturn(taxProcessor.ReturnName, RegistrationNumberText, registrationNumber, processor);
                }
                else
                {
                    m_explorer.AddReturn(RegistrationNumberText, registrationNumber, processor);        
                }
                // Provincial credits are claimed here only when IsMaried is false.
                if(!processor.IsMaried) { processor.ClaimProvincialCredits(true); }
                tabControl.Enabled = true;
                ProcessHtmlControl(true);
                // A null file name makes the next save prompt go through Save As.
                m_currentFile = null;
                if(taxProcessor.IsLinkedReturns)
                {
                    var RRSPContribCurrentAvailableInSpouseIncome = taxProcessor.GetValue(FEDSCHEDULE7, FEDCARRYFORWARD);
                    taxProcessor.SetData(taxProcessor.SpouseReturnId, TaxEngine.Constants.TABLE_T1GENERALINFO, REFERENCERRSPCONTRIBUTIONS, RRSPCarryForwardTaxYear);
                    // Credits are claimed again when the new return's carry-forward is greater
                    // than the spouse's value read earlier.
                    if(RRSPContribCurrentAvailableInSpouseIncome > RRSPCarryForwardTaxYear)
                    {
                        processor.ClaimCredits(true);
                    }
                }
                // The page-one section is refreshed only when its TAXISLANDFROM value is positive.
                if(taxProcessor.GetValue(TAXPAGE1SECTION, TAXISLANDFROM) > 0) { taxProcessor.RefreshTable(TAXPAGE1SECTION); }
                Cursor = Cursors.Default;
            }
        }

        /// <summary>
        /// Exit-time save prompt: it has no Cancel, so exiting cannot be stopped, and it skips the
        /// prompt when data is saved or either name field is empty.
        /// </summary>
        public void ErrorExit()
        {
            if(taxProcessor.DataSaved) { return; }
            var clientName = (taxProcessor.GetData(TaxEngine.Constants.TABLE_T1GENERALINFO, TaxEngine.Constants.COLUMN_FNAME)).ToString();
            var spouseName = (taxProcessor.GetData(TaxEngine.Constants.TABLE_T1GENERALINFO, TaxEngine.Constants.COLUMN_LNAME)).ToString();
            if((clientName.Equals(TAXEMPTYFIELD)) || (spouseName.Equals(TAXEMPTYFIELD))) { return; }
            var rc = MessageBox.Show(TaxEngineNLS.ErrorMessage(MSGID.SaveDataOnExit), THETAXPROGRAM, MessageBoxButtons.YesNo, MessageBoxIcon.Question); // Save data?
            if(rc == DialogResult.No) { return; }
            if(rc == DialogResult.Yes)
            {
                // save file
                if((m_currentFile == null) || (m_currentFile.Length == 0)) 
                {
                    // With no file name yet, Save As asks for one; otherwise the data is saved to
                    // m_currentFile.
                    OnTaxFileSaveAs(null, null);
                    return;
                }
                else { OnTaxFileSave(null, null); }
            }
        }

        /// <summary>
        /// Returns true when OnTaxFileNew may go on: data already saved, no name entered, No
        /// chosen, or a save started; only Cancel returns false.
        /// </summary>
        private bool CheckDataSaved()
        {
            if(taxProcessor.DataSaved) { return true; }
            var clientName = (taxProcessor.GetData(TaxEngine.Constants.TABLE_T1GENERALINFO, TaxEngine.Constants.COLUMN_FNAME)).ToString();
            var spouseName = (taxProcessor.GetData(TaxEngine.Constants.TABLE_T1GENERALINFO, TaxEngine.Constants.COLUMN_LNAME)).ToString();
            if((clientName.Equals(TAXEMPTYFIELD)) || (spouseName.Equals(TAXEMPTYFIELD))) { return true; } // no data input so exit without saving anything
            var rc = MessageBox.Show(this, TaxEngineNLS.ErrorMessage(MSGID.SaveDataPrompt), THETAXPROGRAM, MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question); // Save data?
            if(rc == DialogResult.Cancel) { return false; }
            if(rc == DialogResult.Yes)
            {
                // save file
                if((m_currentFile == null) || (m_currentFile.Length == 0)) 
                {
                    // Save As is used when m_currentFile is null or empty, as in ErrorExit.
                    OnTaxFileSaveAs(null, null);
                }
                else { OnTaxFileSave(null, null); }
            }

            return true;
        }
    }
}
