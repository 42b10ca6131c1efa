using System;
using System.Windows.Forms;
using ZenleRex.TaxEngine;

namespace ZenleRex
{
    public partial class ZenleRex : Form
    {
        private TaxProcessor NewTaxYear(bool linked, int returnId)
        {
            // Reads the province code of the given return; the switch below maps it to its
            // calculator, with some provinces accepting two codes.
            var province = (taxProcessor.GetData(returnId, TAXPROVINCERETURN, TAXPROVINCEKEY)).ToString();
            // Loading stays set only while the calculator is built, then the province table is
            // refreshed once it is cleared.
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
                // Quebec is the only calculator that is told whether the return is linked to a
                // spouse.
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
                    processor = new YukonTaxProcessor(taxProcessor, returnId);
                    break;
                case PROVINCENUNAVUT:
                    processor = new NunavutTaxProcessor(taxProcessor, returnId);
                    break;
                // An unrecognized code shows an error and the method returns null.
                default:
                    DisplayEngineError(this, PROVINCEERRORTEXT1 + province + PROVINCEERRORTEXT2, PROVINCEERRORTEXT3 + province + PROVINCEERRORTEXT4, TaxEngineSeverity.Error);
                    break;
            }
            taxProcessor.Loading = false;
            taxProcessor.RefreshTable(TAXPROVINCETABLE);
            return processor;
        }

        protected void OnTaxFileNew(object sender, EventArgs e)
        {
            var taxQuebecYear = NewReturn();

            // The year limit is checked before the save prompt, so nothing is offered for saving
            // when no new year can be added.
            if(_taxYears >= taxQuebecYear)
            {
                var taxQuebecYear2 = Convert.ToString(taxQuebecYear);
                DisplayEngineError(this, YEARLIMITTEXT1 + taxQuebecYear2 + YEARLIMITTEXT2, YEARLIMITTEXT3 + taxQuebecYear2 + YEARLIMITTEXT4, TaxEngineSeverity.Error);
                return;
            }

            if(!CheckDataSaved()) { return; }
                                                      
            // The active return is remembered before a new one is created so that cancelling the
            // wizard can reactivate it. The -1 and 0 defaults mean no return was open, and then
            // nothing is restored.
            var taxYearPreExisting = -1;
            var registrationPreExisting = 0;
            if(taxProcessor.NumberOfReturns() != 0)
            {
                if(processor != null) { processor.IsActive = false; }
                taxYearPreExisting = _taxYear;
                registrationPreExisting = Convert.ToInt32(taxProcessor.GetData(TAXPROVINCERETURN, TAXIDKEY));
            }
                                                         
            _taxYear = taxProcessor.NewReturn();

            var oTaxWizard = new TaxWizard(taxProcessor, true);
            var dr = oTaxWizard.ShowDialog(this);
            if(oTaxWizard.CancelPressed)
            {
                taxProcessor.Close(); // remove just created tax year
                if((registrationPreExisting != 0) && (taxYearPreExisting != -1))
                {
                    var nothing = taxProcessor.Activate(registrationPreExisting);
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
                var registrationNumber = Convert.ToInt32(taxProcessor.GetData(TAXPROVINCERETURN, TAXIDKEY));
                var clientName = taxProcessor.GetData(TAXPROVINCERETURN, TAXCLIENTNAMEKEY);
                var spouseName = taxProcessor.GetData(TAXPROVINCERETURN, TAXSPOUSENAMEKEY);
                // Stops when either name field is empty or the ID is zero; this happens before the
                // wait cursor and disabled controls are set.
                if((clientName.ToString().Length == 0) || (spouseName.ToString().Length == 0) || (registrationNumber == 0)) { return; }
                Cursor = Cursors.WaitCursor;
                ProcessHtmlControl(false);
                var RRSPCarryForwardTaxYear = 0.0;
                var RRSPRegistration = 0;
                var RRSPRegistrationNumber = "";
                var TaxYear = 0;
                // For linked returns the spouse return is processed first while it is active. Its
                // Schedule 7 carry-forward is captured, then its calculator is set inactive before
                // switching back.
                if(taxProcessor.IsLinkedReturns)
                {
                    RRSPRegistration = taxProcessor.SpouseReturnId;
                    RRSPRegistrationNumber = taxProcessor.GetData(RRSPRegistration, TAXPROVINCERETURN, TAXCLIENTNAMEKEY) + " " + taxProcessor.GetData(RRSPRegistration, TAXPROVINCERETURN, TAXSPOUSENAMEKEY);
                    TaxYear = Convert.ToInt32(taxProcessor.GetData(RRSPRegistration, TAXPROVINCERETURN, TAXIDKEY));
                    var RRSPTaxYear = taxProcessor.Activate(TaxYear);
                    var nNormal = Convert.ToInt32(taxProcessor.GetData(TAXPROVINCERETURN, TAXIDNORMALKEY));
                    // The spouse's normal ID is filled with this return's number only when it is
                    // still zero.
                    if(nNormal == 0)
                    {
                        taxProcessor.SetData(TAXPROVINCERETURN, TAXIDNORMALKEY, registrationNumber);
                    }
                    m_explorer.AddReturn(RRSPRegistrationNumber, TaxYear, NewTaxYear(true, RRSPRegistration));
                    RRSPCarryForwardTaxYear = taxProcessor.GetValue(FEDSCHEDULE7, FEDCARRYFORWARD);
                    processor.ClaimCredits(true);
                    processor.IsActive = false;
                }
                // Reactivates the new return so the following reads and writes apply to it rather
                // than the spouse.
                var nothingDone = taxProcessor.Activate(registrationNumber);
                // Copies the spouse's carry-forward into this return's RRSP contribution
                // reference.
                if(taxProcessor.IsLinkedReturns) { taxProcessor.SetData(TAXPROVINCERETURN, REFERENCERRSPCONTRIBUTIONS, RRSPCarryForwardTaxYear); }
                CreatePageHistory();
                var RegistrationNumberText = taxProcessor.GetData(TAXPROVINCERETURN, TAXCLIENTNAMEKEY) + " " + taxProcessor.GetData(TAXPROVINCERETURN, TAXSPOUSENAMEKEY); 
                Text = FRM_TITLE + RegistrationNumberText;
                if(taxProcessor.IsLinkedReturns)
                {
                    m_explorer.LinkReturn(taxProcessor.ReturnName, RegistrationNumberText, registrationNumber, processor);
                }
                else
                {
                    m_explorer.AddReturn(RegistrationNumberText, registrationNumber, processor);        
                }
                // Provincial credits are claimed here only for returns where IsMaried is false.
                if(!processor.IsMaried) { processor.ClaimProvincialCredits(true); }
                tabControl.Enabled = true;
                ProcessHtmlControl(true);
                // Clearing the file name makes the next save go through Save As.
                m_currentFile = null;
                if(taxProcessor.IsLinkedReturns)
                {
                    var RRSPContribCurrentAvailableInSpouseIncome = taxProcessor.GetValue(FEDSCHEDULE7, FEDCARRYFORWARD);
                    taxProcessor.SetData(taxProcessor.SpouseReturnId, TAXPROVINCERETURN, REFERENCERRSPCONTRIBUTIONS, RRSPCarryForwardTaxYear);
                    // Credits are claimed again only when this return's carry-forward exceeds the
                    // spouse's captured value.
                    if(RRSPContribCurrentAvailableInSpouseIncome > RRSPCarryForwardTaxYear)
                    {
                        processor.ClaimCredits(true);
                    }
                }
                if(taxProcessor.GetValue(TAXPAGE1SECTION, TAXISLANDFROM) > 0) { taxProcessor.RefreshTable(TAXPAGE1SECTION); }
                Cursor = Cursors.Default;
            }
        }

        /// <summary>
        /// Offers only Yes or No, with no way to cancel. It asks nothing when data is already saved
        /// or either name field is empty.
        /// </summary>
        public void ErrorExit()
        {
            if(taxProcessor.DataSaved) { return; }
            var clientName = (taxProcessor.GetData(TAXPROVINCERETURN, TAXCLIENTNAMEKEY)).ToString();
            var spouseName = (taxProcessor.GetData(TAXPROVINCERETURN, TAXSPOUSENAMEKEY)).ToString();
            if((clientName.Equals(TAXEMPTYFIELD)) || (spouseName.Equals(TAXEMPTYFIELD))) { return; }
            var rc = MessageBox.Show(TaxEngineNLS.ErrorMessage(MSGID.SaveDataOnExit), THETAXPROGRAM, MessageBoxButtons.YesNo, MessageBoxIcon.Question); // Save data?
            if(rc == DialogResult.No) { return; }
            if(rc == DialogResult.Yes)
            {
                // save file
                if((m_currentFile == null) || (m_currentFile.Length == 0)) 
                {
                    OnTaxFileSaveAs(null, null);
                    return;
                }
                else { OnTaxFileSave(null, null); }
            }
        }

        /// <summary>
        /// Returns false only when the user cancels, which tells the caller to abort. Both Yes,
        /// after saving, and No let the caller continue.
        /// </summary>
        private bool CheckDataSaved()
        {
            if(taxProcessor.DataSaved) { return true; }
            var clientName = (taxProcessor.GetData(TAXPROVINCERETURN, TAXCLIENTNAMEKEY)).ToString();
            var spouseName = (taxProcessor.GetData(TAXPROVINCERETURN, TAXSPOUSENAMEKEY)).ToString();
            if((clientName.Equals(TAXEMPTYFIELD)) || (spouseName.Equals(TAXEMPTYFIELD))) { return true; } // no data input so exit without saving anything
            var rc = MessageBox.Show(this, TaxEngineNLS.ErrorMessage(MSGID.SaveDataPrompt), THETAXPROGRAM, MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question); // Save data?
            if(rc == DialogResult.Cancel) { return false; }
            if(rc == DialogResult.Yes)
            {
                // save file
                if((m_currentFile == null) || (m_currentFile.Length == 0)) 
                {
                    OnTaxFileSaveAs(null, null);
                }
                else { OnTaxFileSave(null, null); }
            }

            return true;
        }
    }
}
