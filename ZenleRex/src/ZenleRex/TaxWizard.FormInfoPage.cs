/*
 * Moves the tax wizard's form-information page between its controls and the "FormInfo" table held
 * by taxEngineManager. OnWizardPageChanging reads the controls and writes the form id, office
 * visit, refund flags, phone, birthdate and the year amounts back to the table.
 * InitInWordSheetPage does the reverse, reformatting stored values for the boxes.
 * OnStatusTypeComboChanged sets the status combo from stored data and, for the first two statuses,
 * calls InitInWordSheetPage and InitInWagesSalaryPage. OnMaritalStatusPageChanging loads the
 * residence and marital radio pairs, and leaves Next enabled only when all three stored values are
 * recognised.
 */
using System;
using System.Data;
using System.Windows.Forms;
using PrinterType = System.UInt32;
using TaxYearType = System.UInt16;
using ZenleRex.TaxEngine;

namespace ZenleRex
{
	public partial class TaxWizard : System.Windows.Forms.Form
	{
		/// <summary>
		/// Saves the page before the wizard moves on, and the status combo decides whether fields
		/// are saved or cleared.
		/// </summary>
		public void OnWizardPageChanging(object s, System.EventArgs e)
		{
			switch (StatusTypeComboBox.SelectedIndex)
			{
				// Only the first two statuses keep form data. A non-empty form id that fails
				// DoubleYearCheck reports INVALID_TAX_YEAR, yet saving still continues below.
				case 0:
				case 1:
					if (FormIdTextBox.Text.Length > 0)
					{
						if (!DoubleYearCheck(FormIdTextBox.Text))
						{
							taxEngineManager.ReportError1(TaxEngineSeverity.Err, MSGID.INVALID_TAX_YEAR, FormIdTextBox.Text);
						}
					}
					break;
				// Any other status, including no selection (-1), resets five fields to empty or
				// zero and returns before anything else is saved.
				default:
					taxEngineManager.SetData("FormInfo", "OfficeVisit", 0, "1");
          taxEngineManager.SetData("FormInfo", "year", 0, 0d);
					taxEngineManager.SetData("FormInfo", "formid", 0, "");
					taxEngineManager.SetData("FormInfo", "telephoneNo", 0, 0);
					taxEngineManager.SetData("FormInfo", "birthdate", 0, "");
					return;
			}

			// The form id is written only when its text differs from the stored value, compared as
			// strings.
			if (!FormIdTextBox.Text.Equals(taxEngineManager.GetData("FormInfo", "formid").ToString()))
			{
        taxEngineManager.SetData("FormInfo", "formid", 0, FormIdTextBox.Text);
			}

			// The e-tax box maps to "3" when checked and "1" otherwise. InitInWordSheetPage treats
			// any non-empty value other than "1" as checked.
			string StrOfficeVisit = (EtaxReturnCheckBox.Checked) ? "3" : "1";
			if (!StrOfficeVisit.Equals(taxEngineManager.GetData("FormInfo", "OfficeVisit").ToString()))
			{
				taxEngineManager.SetData("FormInfo", "OfficeVisit", 0, StrOfficeVisit);
			}

			// Apply for an account refund
			StrOfficeVisit = (RefundBankAccountCheckBox.Checked) ? "Y" : "N";
			// Both refund flags are written on every save, whether or not they changed.
			taxEngineManager.SetData("FormInfo", "RefundMethod1Flag", 0, StrOfficeVisit);

			// Apply for an check refund
			StrOfficeVisit = (RefundMailCheckBox.Checked) ? "Y" : "N";
			taxEngineManager.SetData("FormInfo", "RefundMethod2Flag", 0, StrOfficeVisit);

      // FormInfo is refreshed after this first group of writes, before the phone and birthdate are
      // handled.
      taxEngineManager.RefreshTable("FormInfo");
      
      String phoneNo;
      Int32 intPhoneNo;
      if (CheckPhone1TextBox.Text.Length > 0 ||
          CheckPhone2TextBox.Text.Length > 0 ||
          CheckPhone3TextBox.Text.Length > 0)
      {
        // For example, "081", "234" and "567" join to "081234567". That is nine characters, and it
        // parses to 81234567, dropping the leading zero, which InitInWordSheetPage pads back.
        phoneNo = (CheckPhone1TextBox.Text +
                  CheckPhone2TextBox.Text +
                  CheckPhone3TextBox.Text);

        // Non-digit or too-long text fails to parse and is reported like a wrong length.
        bool phoneParsed = Int32.TryParse(phoneNo, out intPhoneNo);

        // On failure the error is reported and focus moves to the first box, and the stored phone
        // keeps its old value.
        if ( !phoneParsed || phoneNo.Length != 9)
        {
          taxEngineManager.ReportError(TaxEngineSeverity.Err, MSGID.INVALID_PHONE);
          CheckPhone1TextBox.Focus();
        }
				else if (!Convert.ToString(intPhoneNo).Equals(taxEngineManager.GetData("FormInfo", "telephoneNo").ToString()))
				{
          // The comparison uses the parsed number's text, so "081234567" matches a stored 81234567
          // and is not rewritten.
          taxEngineManager.SetData("FormInfo", "telephoneNo", 0, intPhoneNo);
				}
      }
      else
      {
        // When all three boxes are empty, 0 is stored. InitInWordSheetPage shows that as empty
        // boxes, because "0" is neither 8 nor 9 characters long.
        taxEngineManager.SetData("FormInfo", "telephoneNo", 0, 0);
      }

      // A birthdate is stored only when the year has four characters and both combos have a
      // selection. Otherwise the stored birthdate is left as it is.
      if (YearTextBox.Text.Length == 4 &&
          MonthComboBox.SelectedIndex != -1 &&
          DayComboBox.SelectedIndex != -1)
      {
        // Builds yyyymmdd from zero-based combo indices, padding indices below 9 with "0". For
        // example, year "1980", month index 2 and day index 14 give "19800315".
        String StrBirthdate = YearTextBox.Text +
                              ((MonthComboBox.SelectedIndex < 9) ? "0" : "") +
                              Convert.ToString(MonthComboBox.SelectedIndex + 1) +
                              ((DayComboBox.SelectedIndex < 9)   ? "0" : "") +
                              Convert.ToString(DayComboBox.SelectedIndex + 1);

        if (!StrBirthdate.Equals(taxEngineManager.GetData("FormInfo", "birthdate").ToString()))
        {
					DataChanged = true;
          taxEngineManager.SetData("FormInfo", "birthdate", 0, StrBirthdate);
          // A changed birthdate marks DataChanged and refreshes tblPageManagement, then FormInfo
          // again.
          taxEngineManager.RefreshTable("tblPageManagement");
          taxEngineManager.RefreshTable("FormInfo");
				}
      }

      // An empty or unparsable income box leaves dbl at 0 because the exception is swallowed. The
      // stored year then becomes 0 if it differs.
      Double dbl = 0;
      if (CheckYearIncomeTextBox.Text.Length != 0)
      {
        try
        {
          dbl = Convert.ToDouble(CheckYearIncomeTextBox.Text);
        }
        catch(Exception)
        {
        }
      }
      
      // The values are compared as doubles through GetValue, and only a change sets DataChanged.
      if (taxEngineManager.GetValue("FormInfo", "year") != dbl)
			{
				DataChanged = true;
        taxEngineManager.SetData("FormInfo", "year", 0, dbl);
			}

      // An empty box stores 0. An unparsable box skips SetData, so the stored budhyear keeps its
      // old value. The same holds for unYear below.
      if (CheckYearCommentTextBox.Text.Length > 0)
      {
        dbl = 0;

        try
        {
          dbl = Convert.ToDouble(CheckYearCommentTextBox.Text);
          taxEngineManager.SetData("FormInfo", "budhyear", 0, dbl);
        }
        catch(Exception)
        {
        }
      }
      else
      {
        taxEngineManager.SetData("FormInfo", "budhyear", 0, 0d);
      }

      if (CheckUnYearCommentTextBox.Text.Length > 0)
      {
        dbl = 0;

        try
        {
          dbl = Convert.ToDouble(CheckUnYearCommentTextBox.Text);
          taxEngineManager.SetData("FormInfo", "unYear", 0, dbl);
        }
        catch(Exception)
        {
        }
      }
      else
      {
        taxEngineManager.SetData("FormInfo", "unYear", 0, 0d);
      }
		}

    /// <summary>
    /// After the page changes, a non-empty income box clears the bank-refund box before
    /// InitInWagesSalaryPage runs.
    /// </summary>
    private void OnWizardPageChanged(object s, System.EventArgs e)
    {
      if (CheckYearIncomeTextBox.Text.Length > 0)
      {
        if (RefundBankAccountCheckBox.Checked)
        {
          RefundBankAccountCheckBox.Checked = false;
        }
      }

      InitInWagesSalaryPage();

    }

    private void InitInWordSheetPage() 
    {
      CheckYearIncomeTextBox.Text = taxEngineManager.GetData("FormInfo", "year").ToString();

			// A stored year of "0" or the current calendar year shows as an empty box. Only then
			// does the bank-refund box follow RefundMethod1Flag, checked for any non-empty value
			// except "N"; any other year unchecks it.
			if (CheckYearIncomeTextBox.Text.Equals("0") || CheckYearIncomeTextBox.Text.Equals(DateTime.Now.Year.ToString()))
			{
				CheckYearIncomeTextBox.Text = "";
				string RefundData = taxEngineManager.GetData("FormInfo", "RefundMethod1Flag").ToString();
				if (RefundData.Length > 0 && !RefundData.Equals("N"))
				{
					RefundBankAccountCheckBox.Checked = true;
				}
				else
				{
          RefundBankAccountCheckBox.Checked = false;
        }
			}
			else
			{
				RefundBankAccountCheckBox.Checked = false;
			}

			Double Budisyear = taxEngineManager.GetValue("FormInfo", "budhyear");
      // Nonzero amounts show with two decimals, so 1500 shows as "1500.00". Zero shows as empty,
      // matching the save side, where an empty box stores 0.
      if (Budisyear != 0 )
      {
        CheckYearCommentTextBox.Text = String.Format ("{0:0.00}", Budisyear);
      }
      else
      {
        CheckYearCommentTextBox.Text = "";
      }

      Budisyear = taxEngineManager.GetValue("FormInfo", "unYear");
      if (Budisyear != 0 )
      {
        CheckUnYearCommentTextBox.Text = String.Format ("{0:0.00}", Budisyear);
      }
      else
      {
        CheckUnYearCommentTextBox.Text = "";
      }

			string TempData;

			TempData = taxEngineManager.GetData("FormInfo", "OfficeVisit").ToString();
			EtaxReturnCheckBox.Checked = (TempData.Length != 0 && !TempData.Equals("1"));

			TempData = taxEngineManager.GetData("FormInfo", "RefundMethod2Flag").ToString();
			// The mail-refund box is checked only for exactly "Y", unlike the e-tax box, which
			// accepts anything but "1".
			RefundMailCheckBox.Checked = (TempData.Length != 0 && TempData.Equals("Y"));

			// General Info
      FormIdTextBox.Text = taxEngineManager.GetData("FormInfo", "formid").ToString();

      String StrData = taxEngineManager.GetData("FormInfo", "telephoneNo").ToString();
      // An eight-digit phone is the stored integer that lost its leading zero. Nine characters
      // split into three groups of three, and any other length clears all three boxes.
      if (StrData.Length == 8)
			{
				StrData = "0" + StrData;
			}
			if (StrData.Length == 9)
      {
        CheckPhone1TextBox.Text = StrData.Substring(0, 3);
        CheckPhone2TextBox.Text = StrData.Substring(3, 3);
        CheckPhone3TextBox.Text = StrData.Substring(6, 3);
      }
      else
      {
        CheckPhone1TextBox.Text = "";
        CheckPhone2TextBox.Text = "";
        CheckPhone3TextBox.Text = "";
      }

      StrData = taxEngineManager.GetData("FormInfo", "birthdate").ToString();
      // An eight-character birthdate splits into year, month and day. Month and day become
      // zero-based indices, so "19800315" selects month index 2 and day index 14.
      if (StrData.Length == 8)
      {
        YearTextBox.Text = StrData.Substring(0, 4);
        MonthComboBox.SelectedIndex = Convert.ToInt32(StrData.Substring(4, 2)) - 1;
        DayComboBox.SelectedIndex = Convert.ToInt32(StrData.Substring(6, 2)) - 1;
      }
      else
      {
        YearTextBox.Text = "";
        MonthComboBox.SelectedIndex = -1;
        DayComboBox.SelectedIndex = -1;
      }
    }

    private void OnStatusTypeComboChanged(object s, System.EventArgs e)
		{
			String StrData= taxEngineManager.GetData("FormInfo", "status").ToString();

			// Finish is always disabled here. Next stays enabled only when the stored status is a
			// single character.
			wizardControl1.EnableFinishButton = Crownwood.Magic.Controls.WizardControl.Status.No;
			wizardControl1.EnableNextButton = Crownwood.Magic.Controls.WizardControl.Status.Yes;

			if (StrData.Length == 1)
			{
				// A single-character status such as "2" selects index 1. Any other length clears
				// the selection, which also falls to the default case below.
				StatusTypeComboBox.SelectedIndex = Convert.ToInt32(StrData) - 1;
			}
      else
      {	
	      wizardControl1.EnableNextButton = Crownwood.Magic.Controls.WizardControl.Status.No;
        StatusTypeComboBox.SelectedIndex = -1;
			}

			// Only the first two statuses enable the income-method control and reload this page
			// and the wages page from stored data.
			switch (StatusTypeComboBox.SelectedIndex)
			{
				case 0:
				case 1:
					WhatIsYourIncomeMethod.Enabled = true;

					InitInWordSheetPage();
					InitInWagesSalaryPage();
					break;
				default:
					WhatIsYourIncomeMethod.Enabled = false;
					break;
			}

			String RtnTypeData = taxEngineManager.GetData("FormInfo", "RtnTypeFlag").ToString();
			// The amend box is checked only for exactly "Y"; any other value unchecks it.
			if (RtnTypeData.Equals("Y"))
			{
        ReturnAmendingCheckBox.Checked = true;
			}
      else
      {
        ReturnAmendingCheckBox.Checked = false;
      }
		}

    private void OnMaritalStatusPageChanging(object sender, System.EventArgs e)
    {
      wizardControl1.EnableFinishButton = Crownwood.Magic.Controls.WizardControl.Status.No;
      // Records MaritalStatusPage as the current page before loading its three radio pairs from
      // FormInfo.
      currentpage = MaritalStatusPage;

      String ResidenceData = taxEngineManager.GetData("FormInfo", "residence").ToString();
      String mstatusData = taxEngineManager.GetData("FormInfo", "mstatus").ToString();
      String MarryFileData = taxEngineManager.GetData("FormInfo", "marryFile").ToString();

			// Next starts enabled, and each unrecognised stored value clears its radio pair and
			// disables Next. So Next stays on only when residence, mstatus and marryFile all match
			// known constants.
			wizardControl1.EnableNextButton = Crownwood.Magic.Controls.WizardControl.Status.Yes;

      if ( ResidenceData.Equals(TaxEngineType.RESIDENT_IN_BKK) )
      {
        BangkokRadioButton.Checked = true;
        OtherProvicesRadioButton.Checked = false; 
      }
      else if ( ResidenceData.Equals(TaxEngineType.RESIDENT_OUT_BKK) )
      {
        BangkokRadioButton.Checked = false;
        OtherProvicesRadioButton.Checked = true; 
      }
      else
      {
        BangkokRadioButton.Checked = false;
        OtherProvicesRadioButton.Checked = false;
				wizardControl1.EnableNextButton = Crownwood.Magic.Controls.WizardControl.Status.No;
      }

      if (mstatusData.Equals(TaxEngineType.MALE_SALARY))
      {
        WifeSalaryRadioButton.Checked = false;
        HusbandSalaryRadioButton.Checked = true;
      }
      else if (mstatusData.Equals(TaxEngineType.FEMALE_SALARY))
      {
        WifeSalaryRadioButton.Checked = true;
        HusbandSalaryRadioButton.Checked = false;
      }
      else
      {
        WifeSalaryRadioButton.Checked = false;
        HusbandSalaryRadioButton.Checked = false;
				wizardControl1.EnableNextButton = Crownwood.Magic.Controls.WizardControl.Status.No;
			}

      if (MarryFileData.Equals(TaxEngineType.MARRY_COMMON_INCOME))
      {
        MarriedFilteJointlyRadioButton.Checked = true;
        MarriedFileSepratelyRadioButton.Checked = false;
      }
      else if (MarryFileData.Equals(TaxEngineType.MARRY_SEPERATE_INCOME))
      {
        MarriedFilteJointlyRadioButton.Checked = false;
        MarriedFileSepratelyRadioButton.Checked = true;
      }
      else
      {
        MarriedFilteJointlyRadioButton.Checked = false;
        MarriedFileSepratelyRadioButton.Checked = false;
				wizardControl1.EnableNextButton = Crownwood.Magic.Controls.WizardControl.Status.No;
      }
    }
	}
}
