/*
 * Drives the online filing wizard's page logic. On load it swaps control text to French when that
 * is the tax form language. It runs the eligibility, validation, prompt and warning checks in a
 * fixed order and records which caution page to show next in the shared fields cautionPageIndex,
 * formChecked and returnPageIndex. Page handlers word-wrap the resulting message collections into
 * list boxes and store the license answer in the engine. NewStep advances a progress bar as the
 * NETFILE XML creator progress callback.
 */
using System;
using System.Windows.Forms;
using System.Collections.Specialized;
using System.Runtime;
using Crownwood.Magic.Controls;
using ZenleRex.TaxEngine;
using NetfileProgress = ZenleRex.TaxEngine.XMLCreator.NETFILE.XMLCreatorFactory.XMLCreatorProgress;

namespace ZenleRex {
    /// <summary>
    /// The NetfileWizard lets the taxpayer submit their tax return online.
    /// </summary>
    public partial class NetfileWizard : Form, NetfileProgress {

        /// <summary>
        /// Text is replaced only when the tax form language is French; in any other language every
        /// control keeps the text it already has.
        /// </summary>
        private void NetfileWizard_Load(object sender, System.EventArgs e) {
            if (ZenleRex.taxFormLanguage == global::ZenleRex.Graphics.TaxFormLanguage.French) {
                label1.Text = Strings.GetItem("HelpPathNetfileWizardFrance");
                label2.Text = Strings.GetItem("NetfileWizard.wizardPage3.warning_list.Title");
                label4.Text = Strings.GetItem("WizzardPageError_error_list.Title");
                label9.Text = Strings.GetItem("NetfileWizard.wizardPage10.PasswordDescriptionLabel");
                label11.Text = Strings.GetItem("NetfileWizard.wizardPage10.Title");
                label34.Text = Strings.GetItem("NetfileWizard.wizardPage11.Title");
                label36.Text = Strings.GetItem("NetfileWizard.wizardPrompt1.label5.Text");
                label5.Text = Strings.GetItem("WizardSavePage.Title");
                label7.Text = Strings.GetItem("BannerAdvancedView");
                label12.Text = Strings.GetItem("NetfileWizard.wizardProblem.labe1.Text");
                label14.Text = Strings.GetItem("WizardControl.Page7.Title");
                label15.Text = Strings.GetItem("WizardControl.Page8.Title");
                label17.Text = Strings.GetItem("WizardControl.Page9.Title");
                label19.Text = Strings.GetItem("NetfileWizard.wizardControlPage1.pageImportant.label1.Text");
                label20.Text = Strings.GetItem("NetfileWizard.wizardControlPage1.pageLicense.label1.Text");
                label22.Text = Strings.GetItem("NetfileWizard.wizardControlPage1.pageIntro.label1.Text");
                label23.Text = Strings.GetItem("NetfileWizard.wizardControlPage1.pageImportant.label1.Text");
                label24.Text = Strings.GetItem("NetfileWizard.wizardControlPage1.pageIntro.label3.Text");
                wizardNotLicense.Text = Strings.GetItem("NetfileWizard.wizardControlPage1.pageIntro.label2.Text");
                wizardLicense.Text = Strings.GetItem("NetfileWizardPageTransmit.Title");
                label30.Text = Strings.GetItem("NetfileWizard.wizardPage10.label4.Text");
                label31.Text = Strings.GetItem("EligibleForNetfileWizard.wizardPage.label31.Text");
                label35.Text = Strings.GetItem("NetfileWizard.wizardPage10.PasswordQuestionLabel");
                label32.Text = Strings.GetItem("NetfileWizard.wizardPage11.label32.Text");
                label28.Text = Strings.GetItem("NetfileWizard.wizardPage11.label28.Text");
                label8.Text = Strings.GetItem("NetfileWizard.label8.Text");
                label10.Text = Strings.GetItem("NetfileWizard.label10.Text");
                label13.Text = Strings.GetItem("NetfileWizard.label13.Text");
                label16.Text = Strings.GetItem("NetfileWizard.label16.Text");
                label18.Text = Strings.GetItem("NetfileWizard.label18.Text");
                label21.Text = Strings.GetItem("NetfileWizard.label21.Text");
                label27.Text = Strings.GetItem("NetfileWizard.label27.Text");
                label29.Text = Strings.GetItem("NetfileWizard.label29.Text");
                label40.Text = Strings.GetItem("NetfileWizard.label40.Text");
                wizardProblem.SubTitle = Strings.GetItem("NetfileWizard.wizardProblem.SubTitle");
                wizardPage4.SubTitle = Strings.GetItem("NetfileWizard.wizardPage4.SubTitle");
                wizardPage8.SubTitle = Strings.GetItem("NetfileWizard.wizardPage8.SubTitle");
                wizardControlPage1.SubTitle = Strings.GetItem("NetfileWizard.wizardControlPage1.SubTitle");
                wizardPageError.SubTitle = Strings.GetItem("NetfileWizard.wizardPageError.SubTitle");
                wizardPageValidate.SubTitle = Strings.GetItem("NetfileWizard.wizardPageValidate.SubTitle");
                wizardPage3.SubTitle = Strings.GetItem("NetfileWizard.wizardPage3.SubTitle");
                wizardPage10.SubTitle = Strings.GetItem("NetfileWizard.wizardPage10.SubTitle");
                wizardPage11.SubTitle = Strings.GetItem("NetfileWizard.wizardPage11.SubTitle");
                wizardSavePage.SubTitle = Strings.GetItem("NetfileWizard.wizardSavePage.SubTitle");
                label3.Text = Strings.GetItem("NetfileWizard.wizardPage11.label3.Text");
                // The payment labels and link take French text from Payment constants rather than
                // from the Strings lookup used for the other controls.
                label38.Text = Payment.PAYMENT_THANKS_FR;
                label37.Text = Payment.PAYMENT_MAIL_FR;
                label47.Text = Payment.PAYMENT_CHECK_FR;
                linkLabel3.Text = Payment.PAYMENT_LINK_FR;
                label46.Text = Payment.PAYMENT_VISIT_FR;
                label45.Text = Payment.PAYMENT_ONLINE_FR;
                label39.Text = Payment.PAYMENT_TAKETIME_FR;
                label33.Text = Strings.GetItem("NetfileWizard.wizardPage11.label33.Text");
                this.Text = Strings.GetItem("NetfileWizard.Title");
                EFiler_Page_Container.Title = Strings.GetItem("NetfileWizard.Title");
                EFiler_Page_Container.NextButton.Text= Strings.GetItem("WizardControl.NextButton.Text");
                EFiler_Page_Container.CancelButton.Text= Strings.GetItem("WizardControl.CancelButton.Text");
                EFiler_Page_Container.BackButton.Text= Strings.GetItem("WizardControl.BackButton.Text");
                EFiler_Page_Container.FinishButton.Text= Strings.GetItem("WizardControl.FinishButton.Text");
                label41.Text = Strings.GetItem("NetfileWizard.wizardPage2.Radiobox1.Text");
                label42.Text = Strings.GetItem("NetfileWizard.wizardPage2.Title");
                label43.Text = Strings.GetItem("NetfileWizard.wizardPage3.Title");
                label44.Text = Strings.GetItem("NetfileWizard.wizardPage4.Title");
                label6.Text = Strings.GetItem("WizardControl.Page9.SubTitle");
                wizardPageTransmit.SubTitle = Strings.GetItem("NetfileWizardPageTransmit.SubTitle");
            }            
        }

        /// <summary>
        /// Chooses between the French and the other help path by the current tax form language,
        /// then opens that help path through Help.ShowHelp.
        /// </summary>
        private void linkLabel4_LinkClicked(object sender, System.Windows.Forms.LinkLabelLinkClickedEventArgs e) {
            
            if (ZenleRex.taxFormLanguage == global::ZenleRex.Graphics.TaxFormLanguage.French) {
                Help.ShowHelp(this,Strings.GetItem("HelpPathNetfileWizardFrance"));
            }
            else {
                Help.ShowHelp(this,Strings.GetItem("HelpPathNetFileWizard"));
            }
        }

        /// <summary>
        /// Intentionally empty handler; the page needs no setup when shown.
        /// </summary>
        private void wizardPage2_BackBufferChanged(WizardPage sender, WizardControl wc) {
        }

        /// <summary>
        /// Clears the list box, then adds each message as one or more rows followed by a row
        /// holding a single space as a separator. A message longer than 80 characters is split at
        /// the first space found at or after index 80, so every split-off piece is at least 80
        /// characters long. The first row gets the NoTab prefix and each continuation row gets
        /// TabMarker. For example, a 95-character message with its first space from index 80 at 85
        /// yields rows of 85 and 10 characters.
        /// </summary>
        private void PopulateWizList(ListBox LB, StringCollection SC)
        {
            int wordWrapMaximumCharacters = 80;

            LB.Items.Clear();
            string outString, tString;
            bool tab;
            
            foreach(string s in SC) 
            {
                tString = s;
                tab = false;
                
                while (tString.Length > wordWrapMaximumCharacters)
                {
                    // IndexOf searches from index 80 onward; with no space there, the rest of the
                    // message is added unsplit, even though it is longer than the limit.
                    if (tString.IndexOf(" ", wordWrapMaximumCharacters) == -1)
                        break;
                    outString = tString.Substring(0, tString.IndexOf(" ", wordWrapMaximumCharacters));
                    // The remainder starts with the space the split was made at, so continuation
                    // text keeps a leading space after its prefix.
                    tString = tString.Substring(tString.IndexOf(" ", wordWrapMaximumCharacters));

                    LB.Items.Add((tab ? Globals.TabMarker : Globals.NoTab) + outString);
                    tab = true;
                } 

                LB.Items.Add((tab ? Globals.TabMarker : Globals.NoTab) + tString);
                LB.Items.Add(" ");
            }
        }
 
        /// <summary>
        /// Stops at the first stage that reports anything. If eligibility errors exist, validation
        /// is not run. If validations exist, prompts and warnings are not fetched, so those
        /// collections keep whatever they held before.
        /// </summary>
        private void GetUserEntries() {
            errors = m_Processor.EligibleForNetfile();
            if (errors.Count > 0) return;
            validations = m_Processor.ValidateForNetfile();
            if (validations.Count > 0) return;
            prompts = m_Processor.GetNetfilePrompts();
            warnings = m_Processor.GetNetfileWarnings();
        }
 
        /// <summary>
        /// Stores the license radio choice in the engine as ANSWER_YES or ANSWER_NO before any
        /// check, so the answer is saved even when the terms are declined.
        /// </summary>
        private void wizardPage2_PageChanging(object sender, System.EventArgs e) {
  
            if (wizardLicense.Checked) {
                m_Engine.SetData(XmlSchema.License, @"SF3/Agree",Globals.ANSWER_YES);
            }
            else {
                m_Engine.SetData(XmlSchema.License, @"SF3/Agree",Globals.ANSWER_NO);
            }

            // When the terms are declined, the message is appended to the current errors
            // collection and no caution page is chosen here. cautionPageIndex and formChecked are
            // left as they were.
            if (!wizardLicense.Checked) {
                errors.Add(@"Terms of Uses have not been accepted");
            }
            else {
                // Checks run in priority order, and the first non-empty result picks the next
                // page: errors, then validations, then prompts, then warnings. When none of them
                // has entries, wizardCancel is the target.
                errors = m_Processor.EligibleForNetfile();
                if (errors.Count > 0) {
                    cautionPageIndex = EFiler_Page_Container.WizardPages.IndexOf(wizardPageError);
                    formChecked = true;
                    return;
                }
        
                prompts = m_Processor.GetNetfilePrompts();
                warnings = m_Processor.GetNetfileWarnings();
                // Engine notifications are switched off while the netfile-only lines are processed
                // and switched back on afterwards. The forms flag records that this processing has
                // happened.
                m_Engine.DisableNotification = true;
                m_Processor.ProcessNetfileOnlyLines();
                forms = true;
                m_Engine.DisableNotification = false;
                // Validation runs after ProcessNetfileOnlyLines, so it checks the data with those
                // lines already processed. Prompts and warnings are read before that processing.
                validations = m_Processor.ValidateForNetfile();
                if (validations.Count > 0) {
                    cautionPageIndex = EFiler_Page_Container.WizardPages.IndexOf(wizardPageValidate);
                    formChecked = true;
                    return;
                }
                if (prompts.Count > 0) {
                    cautionPageIndex = EFiler_Page_Container.WizardPages.IndexOf(wizardPagePrompts);
                    formChecked = true;
                    return;
                }
                if (warnings.Count > 0) {
                    cautionPageIndex = EFiler_Page_Container.WizardPages.IndexOf(wizardPage3);
                    formChecked = true;
                    return;
                }
                cautionPageIndex = EFiler_Page_Container.WizardPages.IndexOf(wizardCancel);
                formChecked = true;
            }
        }
   
        /// <summary>
        /// Builds the help list from helpFR or helpEN, chosen by the tax form language. It uses the
        /// same wrapping as PopulateWizList but with a 100-character limit and with a blank
        /// separator row after each help line.
        /// </summary>
        private void SetListBoxData() {
            int wordWrapMaximumCharacters = 100;
            lstHelpMessages.Items.Clear();
            string outString, tString;
            string[] lines;
            if (ZenleRex.taxFormLanguage == global::ZenleRex.Graphics.TaxFormLanguage.French) {
                lines = helpFR;
            }
            else {
                lines = helpEN;
            }

            bool tab, bullet;
            foreach(string t in lines) 
            {
                tString = t;
                tab = false;
                // A line starting with BULLET_MARKER has its first character removed. Its rows
                // then get BulletTab on the first row and BulletTabMarker on continuation rows, in
                // place of NoTab and TabMarker.
                bullet = tString.StartsWith(Globals.BULLET_MARKER);
                if (bullet) tString= tString.Substring(1);
                while (tString.Length > wordWrapMaximumCharacters)
                {
                    if (tString.IndexOf(" ", wordWrapMaximumCharacters) == -1)
                        break;
                    outString = tString.Substring(0, tString.IndexOf(" ", wordWrapMaximumCharacters));
                    tString = tString.Substring(tString.IndexOf(" ", wordWrapMaximumCharacters));
                    if (bullet) outString = (tab ? Globals.BulletTabMarker : Globals.BulletTab) +  outString;
                    else outString = (tab ? Globals.TabMarker : Globals.NoTab) +  outString;
                    lstHelpMessages.Items.Add(outString);
                    tab = true;
                } 
                if (bullet) tString = (tab ? Globals.BulletTabMarker : Globals.BulletTab) +  tString;
                else tString = (tab ? Globals.TabMarker : Globals.NoTab) +  tString;
                lstHelpMessages.Items.Add(tString);
                lstHelpMessages.Items.Add(" ");
            }                
        }
        
        
        /// <summary>
        /// Refreshes the help text and restores the radio buttons from the stored license answer.
        /// Any stored value other than ANSWER_YES shows the terms as not accepted.
        /// </summary>
        private void wizardPage4_BackBufferChanged(object sender, System.EventArgs e) {
            SetListBoxData();
            if (m_Engine.GetData(XmlSchema.License, @"SF3/Agree").Equals(Globals.ANSWER_YES)) {
                wizardLicense.Checked = true;
                wizardNotLicense.Checked = false;
            }
            else {
                wizardLicense.Checked = false;
                wizardNotLicense.Checked = true;
            }
        }

        /// <summary>
        /// Leaving the error page, like the problem page below, points the next caution page at
        /// wizardProblem.
        /// </summary>
        private void wizardPageError_BackBufferChanged(object sender, System.EventArgs e) {
            cautionPageIndex = EFiler_Page_Container.WizardPages.IndexOf(wizardProblem);
            formChecked = true;
        }

        /// <summary>
        /// Lists the eligibility errors and hides Back and Cancel, so the user cannot step back
        /// past the failed check from this page.
        /// </summary>
        private void wizardPage10_BackBufferChanged(object sender, System.EventArgs e) {
            
            PopulateWizList(listBox3, errors);
            EFiler_Page_Container.ShowBackButton = WizardControl.Status.No;
            EFiler_Page_Container.ShowCancelButton = WizardControl.Status.No;
        }
   
        /// <summary>
        /// Lists the validation messages and hides Back and Cancel, the same way the eligibility
        /// error page does.
        /// </summary>
        private void wizardPageValidate_BackBufferChanged(object sender, System.EventArgs e) {
            PopulateWizList(listValidations, validations);    
            EFiler_Page_Container.ShowBackButton = WizardControl.Status.No;
            EFiler_Page_Container.ShowCancelButton = WizardControl.Status.No;
        }

        private void wizardProblem_BackBufferChanged(object sender, System.EventArgs e) {
            cautionPageIndex = EFiler_Page_Container.WizardPages.IndexOf(wizardProblem);
            formChecked = true;
        }
   
        /// <summary>
        /// Fills the warnings list from the warnings collection set during the license page checks.
        /// </summary>
        private void wizardPage3_BackBufferChanged(object sender, System.EventArgs e) {
            PopulateWizList(listWarnings, warnings);
        }
   
        /// <summary>
        /// Sets the return target to the warnings page.
        /// </summary>
        private void wizardPage5_BackBufferChanged(object sender, System.EventArgs e) {
            returnPageIndex = EFiler_Page_Container.WizardPages.IndexOf(wizardPage3);
        }

    /// <summary>
    /// Called once per unit of work by the XML creator. When the bar is already full, it is reset
    /// to its minimum before stepping, so it cycles instead of stopping. For example, with a
    /// minimum of 0, a maximum of 100 and a step of 10, a value of 100 becomes 0 and then 10.
    /// </summary>
    public void NewStep() {
      if (progressBar1.Value == progressBar1.Maximum) {
        progressBar1.Value = progressBar1.Minimum;
      }

      progressBar1.PerformStep();
    }

    /// <summary>
    /// Chooses between the French and the other help path for the prompts page by the tax form
    /// language.
    /// </summary>
    private void lilWizPrompts_LinkClicked(object sender, System.Windows.Forms.LinkLabelLinkClickedEventArgs e){
      if (ZenleRex.taxFormLanguage == global::ZenleRex.Graphics.TaxFormLanguage.French) {
        Help.ShowHelp(this,Strings.GetItem("HelpPathWizPromptPageFrance"));
      }
      else {
        Help.ShowHelp(this,Strings.GetItem("HelpPathWizPromptPage"));
      }
    }

    /// <summary>
    /// Clears the return target to -1, the same value IndexOf gives for a page that is not in the
    /// list.
    /// </summary>
    private void wizardPrompt1_BackBufferChanged(Crownwood.Magic.Controls.WizardPage sender, Crownwood.Magic.Controls.WizardControl wc) {
      returnPageIndex = -1;
    }
   
    /// <summary>
    /// Leaving the save page sets the return target to wizardCancel.
    /// </summary>
    private void wizardSavePage_PageChanging(object sender, System.EventArgs e) {
      returnPageIndex = EFiler_Page_Container.WizardPages.IndexOf(wizardCancel);      
    }

    /// <summary>
    /// Intentionally empty handler; leaving this page records nothing.
    /// </summary>
    private void wizardControlPage1_PageChanging(object sender, System.EventArgs e) {

    }
    }
}
