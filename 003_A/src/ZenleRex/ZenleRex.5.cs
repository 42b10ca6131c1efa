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
            var province = (_taxEngine.GetData(returnId, TAXPROVINCERETURN, TAXPROVINCEKEY)).ToString();
            // Loading stays set only while the calculator is built, then the province table is
            // refreshed once it is cleared.
            _taxEngine.Loading = true;
            TaxProcessor processor = null;
            switch(province)
            {
                case PROVINCEONTARIO:
                    processor = new OntarioTaxProcessor(_taxEngine, returnId);
                    break;
                case PROVINCEALBERTA:
                    processor = new AlbertaTaxProcessor(_taxEngine, returnId);
                    break;
                case PROVINCEBC:
                case PROVINCEBCALT:
                    processor = new BCTaxProcessor(_taxEngine, returnId);
                    break;
                case PROVINCENEWFOUNDLAND:
                case PROVINCENEWFOUNDLANDALT:
                    processor = new NewfoundlandTaxProcessor(_taxEngine, returnId);
                    break;
                case PROVINCEPEI:
                case PROVINCEPEIALT:
                    processor = new PEITaxProcessor(_taxEngine, returnId);
                    break;
                case PROVINCENOVASCOTIA:
                case PROVINCENOVASCOTIAALT:
                    processor = new NovascotiaTaxProcessor(_taxEngine, returnId);
                    break;
                case PROVINCENEWBRUNSWICK:
                case PROVINCENEWBRUNSWICKALT:
                    processor = new NewBrunswickTaxProcessor(_taxEngine, returnId);
                    break;
                // Quebec is the only calculator that is told whether the return is linked to a
                // spouse.
                case PROVINCEQUEBEC:
                    processor = new QuebecTaxProcessor(_taxEngine, returnId, linked);
                    break;
                case PROVINCEMANITOBA:
                    processor = new ManitobaTaxProcessor(_taxEngine, returnId);
                    break;
                case PROVINCESASKATCHEWAN:
                    processor = new SaskatchewanTaxProcessor(_taxEngine, returnId);
                    break;
                case PROVINCENWT:
                case PROVINCENWTALT:
                    processor = new NWTTaxProcessor(_taxEngine, returnId);
                    break;
                case PROVINCEYUKON:
                    processor = new YukonTaxProcessor(_taxEngine, returnId);
                    break;
                case PROVINCENUNAVUT:
                    processor = new NunavutTaxProcessor(_taxEngine, returnId);
                    break;
                // An unrecognized code shows an error and the method returns null.
                default:
                    ShowMessage(this, PROVINCEERRORTEXT1 + province + PROVINCEERRORTEXT2, PROVINCEERRORTEXT3 + province + PROVINCEERRORTEXT4, TaxEngineSeverity.Error);
                    break;
            }
            _taxEngine.Loading = false;
            _taxEngine.RefreshTable(TAXPROVINCETABLE);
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
                ShowMessage(this, YEARLIMITTEXT1 + taxQuebecYear2 + YEARLIMITTEXT2, YEARLIMITTEXT3 + taxQuebecYear2 + YEARLIMITTEXT4, TaxEngineSeverity.Error);
                return;
            }

            if(!CheckDataSaved()) { return; }
                                                      
            // The active return is remembered before a new one is created so that cancelling the
            // wizard can reactivate it. The -1 and 0 defaults mean no return was open, and then
            // nothing is restored.
            var taxYearPreExisting = -1;
            var registrationPreExisting = 0;
            if(_taxEngine.NumberOfReturns() != 0)
            {
                if(mediumTaxProcessor != null) { mediumTaxProcessor.IsActive = false; }
                taxYearPreExisting = _taxYear;
                registrationPreExisting = Convert.ToInt32(_taxEngine.GetData(TAXPROVINCERETURN, TAXIDKEY));
            }
                                                         
            _taxYear = _taxEngine.NewReturn();

            var oTaxWizard = new TaxWizard(_taxEngine, true);
            var dr = oTaxWizard.ShowDialog(this);
            if(oTaxWizard.CancelPressed)
            {
                _taxEngine.Close(); // remove just created tax year
                if((registrationPreExisting != 0) && (taxYearPreExisting != -1))
                {
                    var nothing = _taxEngine.Activate(registrationPreExisting);
                    _taxYear = taxYearPreExisting;
                    if(_taxEngine.NumberOfReturns() != 0)
                    {
                        if(mediumTaxProcessor != null) { mediumTaxProcessor.IsActive = true; }
                        srcFederalReturns.Select(0);
                    }
                }

            }
            else
            {
                var registrationNumber = Convert.ToInt32(_taxEngine.GetData(TAXPROVINCERETURN, TAXIDKEY));
                var clientName = _taxEngine.GetData(TAXPROVINCERETURN, TAXCLIENTNAMEKEY);
                var spouseName = _taxEngine.GetData(TAXPROVINCERETURN, TAXSPOUSENAMEKEY);
                // Stops when either name field is empty or the ID is zero; this happens before the
                // wait cursor and disabled controls are set.
                if((clientName.ToString().Length == 0) || (spouseName.ToString().Length == 0) || (registrationNumber == 0)) { return; }
                Cursor = Cursors.WaitCursor;
                DisableControls();
                var RRSPCarryForwardTaxYear = 0.0;
                var RRSPRegistration = 0;
                var RRSPRegistrationNumber = "";
                var TaxYear = 0;
                // For linked returns the spouse return is processed first while it is active. Its
                // Schedule 7 carry-forward is captured, then its calculator is set inactive before
                // switching back.
                if(_taxEngine.IsLinkedReturns)
                {
                    RRSPRegistration = _taxEngine.SpouseReturnId;
                    RRSPRegistrationNumber = _taxEngine.GetData(RRSPRegistration, TAXPROVINCERETURN, TAXCLIENTNAMEKEY) + " " + _taxEngine.GetData(RRSPRegistration, TAXPROVINCERETURN, TAXSPOUSENAMEKEY);
                    TaxYear = Convert.ToInt32(_taxEngine.GetData(RRSPRegistration, TAXPROVINCERETURN, TAXIDKEY));
                    var RRSPTaxYear = _taxEngine.Activate(TaxYear);
                    var nNormal = Convert.ToInt32(_taxEngine.GetData(TAXPROVINCERETURN, TAXIDNORMALKEY));
                    // The spouse's normal ID is filled with this return's number only when it is
                    // still zero.
                    if(nNormal == 0)
                    {
                        _taxEngine.SetData(TAXPROVINCERETURN, TAXIDNORMALKEY, registrationNumber);
                    }
                    srcFederalReturns.AddReturn(RRSPRegistrationNumber, TaxYear, NewTaxYear(true, RRSPRegistration));
                    RRSPCarryForwardTaxYear = _taxEngine.GetValue(FEDSCHEDULE7, FEDCARRYFORWARD);
                    mediumTaxProcessor.ClaimCredits(true);
                    mediumTaxProcessor.IsActive = false;
                }
                // Reactivates the new return so the following reads and writes apply to it rather
                // than the spouse.
                var nothingDone = _taxEngine.Activate(registrationNumber);
                // Copies the spouse's carry-forward into this return's RRSP contribution
                // reference.
                if(_taxEngine.IsLinkedReturns) { _taxEngine.SetData(TAXPROVINCERETURN, REFERENCERRSPCONTRIBUTIONS, RRSPCarryForwardTaxYear); }
                OperationsMode(true);
                var RegistrationNumberText = _taxEngine.GetData(TAXPROVINCERETURN, TAXCLIENTNAMEKEY) + " " + _taxEngine.GetData(TAXPROVINCERETURN, TAXSPOUSENAMEKEY); 
                Text = TAXPROGRAMNAME + RegistrationNumberText;
                if(_taxEngine.IsLinkedReturns)
                {
                    srcFederalReturns.LinkReturn(_taxEngine.ReturnName, RegistrationNumberText, registrationNumber, mediumTaxProcessor);
                }
                else
                {
                    srcFederalReturns.AddReturn(RegistrationNumberText, registrationNumber, mediumTaxProcessor);        
                }
                // Provincial credits are claimed here only for returns where IsMaried is false.
                if(!mediumTaxProcessor.IsMaried) { mediumTaxProcessor.ClaimProvincialCredits(true); }
                grdInputs.Enabled = true;
                EnableToolBars(true);
                // Clearing the file name makes the next save go through Save As.
                _taxFileName = null;
                if(_taxEngine.IsLinkedReturns)
                {
                    var RRSPContribCurrentAvailableInSpouseIncome = _taxEngine.GetValue(FEDSCHEDULE7, FEDCARRYFORWARD);
                    _taxEngine.SetData(_taxEngine.SpouseReturnId, TAXPROVINCERETURN, REFERENCERRSPCONTRIBUTIONS, RRSPCarryForwardTaxYear);
                    // Credits are claimed again only when this return's carry-forward exceeds the
                    // spouse's captured value.
                    if(RRSPContribCurrentAvailableInSpouseIncome > RRSPCarryForwardTaxYear)
                    {
                        mediumTaxProcessor.ClaimCredits(true);
                    }
                }
                if(_taxEngine.GetValue(TAXPAGE1SECTION, TAXISLANDFROM) > 0) { _taxEngine.RefreshTable(TAXPAGE1SECTION); }
                Cursor = Cursors.Default;
            }
        }

        /// <summary>
        /// Offers only Yes or No, with no way to cancel. It asks nothing when data is already saved
        /// or either name field is empty.
        /// </summary>
        public void ErrorExit()
        {
            if(_taxEngine.DataSaved) { return; }
            var clientName = (_taxEngine.GetData(TAXPROVINCERETURN, TAXCLIENTNAMEKEY)).ToString();
            var spouseName = (_taxEngine.GetData(TAXPROVINCERETURN, TAXSPOUSENAMEKEY)).ToString();
            if((clientName.Equals(TAXEMPTYFIELD)) || (spouseName.Equals(TAXEMPTYFIELD))) { return; }
            var rc = MessageBox.Show(TaxEngineNLS.ErrorMessage(MSGID.SaveDataOnExit), THETAXPROGRAM, MessageBoxButtons.YesNo, MessageBoxIcon.Question); // Save data?
            if(rc == DialogResult.No) { return; }
            if(rc == DialogResult.Yes)
            {
                // save file
                if((_taxFileName == null) || (_taxFileName.Length == 0)) 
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
            if(_taxEngine.DataSaved) { return true; }
            var clientName = (_taxEngine.GetData(TAXPROVINCERETURN, TAXCLIENTNAMEKEY)).ToString();
            var spouseName = (_taxEngine.GetData(TAXPROVINCERETURN, TAXSPOUSENAMEKEY)).ToString();
            if((clientName.Equals(TAXEMPTYFIELD)) || (spouseName.Equals(TAXEMPTYFIELD))) { return true; } // no data input so exit without saving anything
            var rc = MessageBox.Show(this, TaxEngineNLS.ErrorMessage(MSGID.SaveDataPrompt), THETAXPROGRAM, MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question); // Save data?
            if(rc == DialogResult.Cancel) { return false; }
            if(rc == DialogResult.Yes)
            {
                // save file
                if((_taxFileName == null) || (_taxFileName.Length == 0)) 
                {
                    OnTaxFileSaveAs(null, null);
                }
                else { OnTaxFileSave(null, null); }
            }

            return true;
        }
    }
}
