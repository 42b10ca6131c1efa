using System;
using System.Linq;
using System.Drawing.Printing;
using System.Data;
using System.Windows.Forms;
using Crownwood.Magic.Controls;
using Crownwood.Magic.Docking;
using ZenleRex.TaxEngine;
using ZenleRex.Graphics;

namespace ZenleRex
{
	public partial class TaxWizard:Form
	{
		#region Private methods
		private void mWizard_Finish(object sender, System.EventArgs e)
		{
			this.Cursor = Cursors.WaitCursor;

			// if the customer changes last name or first name update save all SSN
			// entries with the last and first name that the user entered
			SaveSocialSecurityNumbers(mCustomerLastNameTextBox.Text, mCustomerFirstNameTextBox.Text);

			//if name was changed then update the new values in the user workspace
			if(!mOldLastName.Equals(mCustomerLastNameTextBox.Text))
			{
				// The last name is written only when it differs from the remembered value.
				taxEngineManager.SetData(TaxManager.M_CUSTOMERINFO, DataItems.LAST_NAME, 0, mCustomerLastNameTextBox.Text);
			}
			if(!mOldFirstName.Equals(mCustomerFirstNameTextBox.Text))
			{
				taxEngineManager.SetData(TaxManager.M_CUSTOMERINFO, DataItems.FIRST_NAME, 0, mCustomerFirstNameTextBox.Text);
			}

			//update the spouses name in the workspace
			taxEngineManager.SetData(TaxManager.M_CUSTOMERINFO, DataItems.SPOUSE_NAME, 0, mSpouseNameTextBox.Text);

			//determine whether or not the customer is blind, store this value into the workspace
			if(this.mBlindYesRadioButton.Checked)
			{
				taxEngineManager.SetData(TaxManager.M_CUSTOMERINFO, DataItems.BLIND, 0, TaxEngine.TaxManager.YES);
			}
			else
			{
				taxEngineManager.SetData(TaxManager.M_CUSTOMERINFO, DataItems.BLIND, 0, TaxEngine.TaxManager.NO);
			}
			
			//store the married separately choice into the workspace
			if(this.mMarriedSeparatelyCheckBox.Checked)
			{
				taxEngineManager.SetData(TaxManager.M_CUSTOMERINFO, DataItems.MARRIED_SEPARATELY, 0, TaxEngine.TaxManager.YES);
			}
			else
			{
				taxEngineManager.SetData(TaxManager.M_CUSTOMERINFO, DataItems.MARRIED_SEPARATELY, 0, TaxEngine.TaxManager.NO);
			}

			// if a state is selected update the workspace
			if(this.mResidenceStateComboBox.SelectedIndex != -1)
			{
				// With no state selected, the previously stored residence state is kept.
				taxEngineManager.SetData(TaxManager.M_CUSTOMERINFO, DataItems.RESIDENCE_STATE, 0, mResidenceStateComboBox.SelectedItem);
			}

			//verify that all the social security numbers are valid mod 10 numbers, to stop user
			//from botching needed information
			if(this.mSocialSecurityNumberTextBoxOne.Text.Length != 0 ||
				this.mSocialSecurityNumberTextBoxTwo.Text.Length != 0 ||
				this.mSocialSecurityNumberTextBoxThree.Text.Length != 0)
			{
				// The three boxes are joined in order, so "123" + "456" + "789" becomes
				// "123456789", which parses to 123456789.
				string sSINOne = mSocialSecurityNumberTextBoxOne.Text + mSocialSecurityNumberTextBoxTwo.Text + mSocialSecurityNumberTextBoxThree.Text;
				int iNewSin;
				// A critical error is reported unless the joined text is exactly 9 characters and
				// passes the mod-10 test, and in that case the stored SIN is left unchanged.
				if(!int.TryParse(sSINOne, out iNewSin) || sSINOne.Length != 9 || !TaxFormText.CheckMod10(iNewSin))
				{
					taxEngineManager.ReportError(TaxEngineSeverity.Critical, MSGID.INVALIDMOD10);
				}
				//if the new sin is different, update and reset the sin
				else if(mCustomerSocialSecurityNumber != iNewSin)
				{
					// The update flag is raised only when a valid SIN differs from the one already
					// held.
					mUpdateDataFlag = true;

					// set the sin into the workspace
					taxEngineManager.SetData(TaxManager.M_CUSTOMERINFO, DataItems.SOCIAL_SECURITY_NUMBER, 0, iNewSin); 
					// The SIN and its copy are both written before ResetSin runs with the same
					// value.
					taxEngineManager.SetData(TaxManager.M_CUSTOMERINFO, DataItems.SOCIAL_SECURITY_NUMBER_COPY, 0, iNewSin);
					taxEngineManager.ResetSin(iNewSin);

					//store the new value
					mCustomerSocialSecurityNumber = iNewSin;
				}
			}

			//update the spouses social sec number
			if(this.mSpouseSocialSecurityNumberTextBox.Text.Length == 4)
			{
				//if they have a suffix selected then continue
				if(this.mSpouseSuffixComboBox.SelectedIndex != -1)
				{
					//if they have a valid choice selected then continue
					if(this.mSpouseSocialSecurityRelationshipListBox.SelectedIndex != -1)
					{
						//grab the new suffix and field
						string sSuffix = (mSpouseSuffixComboBox.SelectedIndex<9?"0":"") +
								 Convert.ToString(mSpouseSuffixComboBox.SelectedIndex +1);

						// Suffix and field become 1-based two-digit codes, so index 0 gives "01"
						// and index 9 gives "10". The spouse code is therefore 8 characters, for
						// example "1234" + "03" + "11".
						string sField = (mSpouseSocialSecurityRelationshipListBox.SelectedIndex<9?"0":"") +
								Convert.ToString(mSpouseSocialSecurityRelationshipListBox.SelectedIndex +1);

						//grab the old text
						string sCodeOld = taxEngineManager.GetData(TaxManager.M_CUSTOMERINFO, 
															DataItems.SPOUSE_CODE).ToString();

						//build the new text
						string sCodeNew = mSpouseSocialSecurityNumberTextBox.Text + sSuffix + sField;

						// check for a change to the field, if so then update the values in workspace
						// and set the update data flag
						if(!sCodeNew.Equals(sCodeOld))
						{
							// The flag is set only on a real change to the spouse code.
							taxEngineManager.SetData(TaxManager.M_CUSTOMERINFO, DataItems.SPOUSE_CODE, 0, sCodeNew);
							mUpdateDataFlag = true;
						}
					}//listbox
				}//combobox
			}//text

			//update the filing status
			if(this.mFilingStatusListBox.SelectedIndex != -1)
			{
				string sOldFilingStatus = taxEngineManager.GetData(TaxManager.M_CUSTOMERINFO, DataItems.FILING_STATUS).ToString();
				// Filing status is stored 1-based and unpadded, so index 0 gives "1". The
				// comparison is a string comparison.
				string sNewFilingStatus = Convert.ToString(mFilingStatusListBox.SelectedIndex + 1);
				if(!sNewFilingStatus.Equals(sOldFilingStatus))
				{
					taxEngineManager.SetData(TaxManager.M_CUSTOMERINFO, DataItems.FILING_STATUS, 0, sNewFilingStatus);
					mUpdateDataFlag = true;
				}
			}

			//determine whether or not the customer is signing and update the workspace
			if(this.mCustomerSigningHomeCheckBox.Checked)
			{
				taxEngineManager.SetData(TaxManager.M_CUSTOMERINFO, DataItems.CUSTOMER_SIGNING_HOME, 0, TaxEngine.TaxManager.YES);
			}
			else
			{
				taxEngineManager.SetData(TaxManager.M_CUSTOMERINFO, DataItems.CUSTOMER_SIGNING_HOME, 0, TaxEngine.TaxManager.NO);
			}

			//depending on the filing status selected remove and show appropriate tabs in the winzard control
			if(this.mFilingStatusListBox.SelectedIndex != 0 && this.mFilingStatusListBox.SelectedIndex != 1)
			{
				// This branch covers every status except the first two, including no selection
				// (-1). The confirmation page tag is left as it was.
				this.mSpouseInfoTabPage.Tag = TaxWizard.HIDDEN;
				this.mDataCollectionTabPage.Tag = TaxWizard.HIDDEN;
				this.mIQuestionsTabPage.Tag = TaxWizard.HIDDEN;
				this.mInformationComplete.Tag = TaxWizard.HIDDEN;
			}
			else
			{
				if(this.mMarriedSeparatelyCheckBox.Checked)
				{
					this.mSpouseInfoTabPage.Tag = TaxWizard.SHOWN;
					this.mInformationComplete.Tag = TaxWizard.SHOWN;
					this.mDataCollectionTabPage.Tag = TaxWizard.HIDDEN;
					this.mConfirmationTabPage.Tag = TaxWizard.HIDDEN;
					// The questions page is shown only when the joint-with-students flag is set
					// and the advanced-month credit flag is not.
					if(!this.mMarriedDeededAdvancedMonthTaxCreditFlag && this.mMarriedJointWithStudentsFlag)
					{
						this.mIQuestionsTabPage.Tag = TaxWizard.SHOWN;
					}
					else
					{
						this.mIQuestionsTabPage.Tag = TaxWizard.HIDDEN;
						this.wizardControl1.EnableBackButton = WizardControl.Status.Yes;
					}
				}
				else
				{
					this.mSpouseInfoTabPage.Tag = TaxWizard.HIDDEN;
					this.mDataCollectionTabPage.Tag = TaxWizard.SHOWN;
					this.mConfirmationTabPage.Tag = TaxWizard.SHOWN;
					this.mIQuestionsTabPage.Tag = TaxWizard.HIDDEN;
					this.mInformationComplete.Tag = TaxWizard.HIDDEN;
				}
			}

			this.Cursor = Cursors.Default;
		}
		#endregion
	}
}
