/*
 * Handles the wizard's spouse and dependants pages. The spouse handler copies the name,
 * cf6e0b96eb60a3afdab4a69266f1f8faa text, SIN and birth date into the main TaxPayer table and, by
 * return id, into a spouse return, creating that return when none exists yet. Input problems are
 * reported through the tax engine's messages. The newReturn and spouseReturnActivated flags set
 * the order: BtSpouseChecked and OnDependants activate the spouse return only while newReturn is
 * set, and OnDependants then locks the spouse choice. Other handlers rebuild the extra-info and
 * medical-expenses pages on each visit, import a return chosen from a file, and clear selections
 * and check boxes.
 */
namespace ZenleRex {
    using System;
    using System.Drawing;
    using System.Collections.Specialized;
    using System.Windows.Forms;
    using System.Data;
    using System.IO;
    using global::ZenleRex.TaxEngine;
    using Crownwood.Magic.Controls;
    using Microsoft.Win32;

    public partial class TaxWizard : System.Windows.Forms.Form {

        #region Event Handlers

        /// <summary>
        /// Most spouse fields are written twice: to the main TaxPayer table with the index-only
        /// SetData overload, and to the spouse return with the overload that takes the id first.
        /// </summary>
        private void btSpouse_CheckedChanged(object sender, System.EventArgs e) {

            // Only indices 0 and 1 go on. Any other index resets the stored spouse fields to empty
            // or zero, sets Related to "N" and NetAllow to zero, and returns before any spouse
            // return is touched.
            if (comboBox1.SelectedIndex != 0 &&
                comboBox1.SelectedIndex != 1) {

                taxEngineManager.SetData("TaxPayer", "Related", 0, "N");
                taxEngineManager.SetData("TaxPayer", "NetAllow", 0, 0d);
                taxEngineManager.SetData("TaxPayer", "SpouseNewName", 0, "");
                taxEngineManager.SetData("TaxPayer", "Init", 0, "");
                taxEngineManager.SetData("TaxPayer", "SpouseSIN", 0, 0);
                taxEngineManager.SetData("TaxPayer", "SpouseBirthDate", 0, "");
                return;
            }
            int id = taxEngineManager.SpouseReturnId;
            // Once spouseReturnActivated is set in OnDependants, no spouse return is
            // created here, so id stays whatever SpouseReturnId holds, even -1.
            if (!spouseReturnActivated) {
                if (id == -1) {
                    // SpouseReturnId is -1, so a spouse return is created here, and its id is used
                    // for every spouse-return write below.
                    id = taxEngineManager.NewSpouseReturn();
                    graySpouseTable( id);
                } else {
                    id = taxEngineManager.SpouseReturnId;
                }
            } else {
                id = taxEngineManager.SpouseReturnId;
            }
            
            // An invalid name is only reported as a message. The text is still stored on the next
            // lines, so a bad name does not block the write.
            if (nameTextBox.Text.Length != 0) {
                if(!IsValidName(nameTextBox.Text))
                    taxEngineManager.ReportError1(TaxEngineSeverity.Message, MSGID.InvalidName, nameTextBox.Text);
            }
            taxEngineManager.SetData("TaxPayer", "SpouseNewName", 0, nameTextBox.Text);
            taxEngineManager.SetData(id, "TaxPayer", "RNAME", 0, nameTextBox.Text);

            // This follows the name rule: an invalid cf6e0b96eb60a3afdab4a69266f1f8faa text is
            // reported, but it is still saved under Init and RINIT.
            if (cf6e0b96eb60a3afdab4a69266f1f8faa.Text.Length != 0) {
                if(!IsValidName(cf6e0b96eb60a3afdab4a69266f1f8faa.Text))
                    taxEngineManager.ReportError1(TaxEngineSeverity.Message, MSGID.InvalidName, cf6e0b96eb60a3afdab4a69266f1f8faa.Text);
            }
            taxEngineManager.SetData("TaxPayer", "Init", 0, cf6e0b96eb60a3afdab4a69266f1f8faa.Text);
            taxEngineManager.SetData(id, "TaxPayer", "RINIT", 0, cf6e0b96eb60a3afdab4a69266f1f8faa.Text);
            // The SIN is checked only when at least one of the three boxes holds text. When all
            // three are empty, the stored SpouseSIN is reset to zero.
            if (sinTextBox1.Text.Length != 0 ||
                sinTextBox2.Text.Length != 0 ||
                sinTextBox3.Text.Length != 0) {
                // The three parts are joined with no separator, so "123", "456" and "789" give
                // "123456789". Nine digits stay below int.MaxValue (2147483647), so a nine-digit
                // entry parses without overflow.
                String str = sinTextBox1.Text +
                    sinTextBox2.Text +
                    sinTextBox3.Text;
                int sin;
                // Only digits make a number here; anything else is reported as an invalid SIN below.
                bool isNumber = int.TryParse(str, System.Globalization.NumberStyles.None, null, out sin);
                // The stored SIN is read first, so that re-entering the spouse's current number is
                // not flagged as a duplicate by SinExists.
                int tsin = Convert.ToInt32(taxEngineManager.GetData("TaxPayer", "SpouseSIN"));
                // The duplicate test runs before the length test. On a duplicate, all three boxes
                // are cleared and focus returns to the first one.
                if (isNumber && tsin != sin && taxEngineManager.SinExists(sin)) {
                    taxEngineManager.ReportError(TaxEngineSeverity.Message, MSGID.SinExists);
                    sinTextBox1.Text = sinTextBox2.Text = sinTextBox3.Text = "";
                    sinTextBox1.Focus();
                } else if (str.Length != 9 || !isNumber) {
                    taxEngineManager.ReportError(TaxEngineSeverity.Message, MSGID.InvldSIN);                    
                    sinTextBox1.Focus();
                } else {
                    // The number reaches both writes only after passing the digit, length and
                    // duplicate checks. The spouse return takes it under the lowercase key
                    // spouseSIN.
                    taxEngineManager.SetData("TaxPayer", "SpouseSIN", 0,sin);
                    taxEngineManager.SetData(id, "TaxPayer", "spouseSIN", 0, sin);
                }
            } else {
                taxEngineManager.SetData("TaxPayer", "SpouseSIN", 0, 0);
            }

            // The date is built only when the year has exactly four characters and both month and
            // day are chosen. Month and day indices are zero-based, so one is added to each, and a
            // zero is prefixed when the index is below 9.
            if (birthYearTextBox.Text.Length == 4 &&
                birthMonthComboBox.SelectedIndex != -1 &&
                birthDayComboBox.SelectedIndex != -1) {
                // For example, year "1970" with month index 2 and day index 4 gives "1970" + "0" +
                // "3" + "0" + "5" = "19700305". Month index 10 gives "11" with no prefix.
                String t = birthYearTextBox.Text +
                    (birthMonthComboBox.SelectedIndex < 9 ? "0" : "") +
                    Convert.ToString(birthMonthComboBox.SelectedIndex + 1) +
                    (birthDayComboBox.SelectedIndex < 9 ? "0" : "") +
                    Convert.ToString(birthDayComboBox.SelectedIndex + 1);
                // The date is written and SpouseInfo and DepInfo are refreshed only when it
                // differs from the stored value, and only then is
                // requiresRefresh set.
                if (!t.Equals(taxEngineManager.GetData("TaxPayer", "SpouseBirthDate").ToString())) {
                    requiresRefresh = true;
                    taxEngineManager.SetData("TaxPayer", "SpouseBirthDate", 0, t);
                    taxEngineManager.SetData(id, "TaxPayer", "FDN", 0, t);
                    taxEngineManager.RefreshTable("SpouseInfo");
                    taxEngineManager.RefreshTable("DepInfo");
                }
            }
            
            // Status becomes "J" when ce51fa70ae8b2f07d41c7d9f20eb0cab1 is checked and "M"
            // otherwise. 2DepCode is refreshed on every call that gets past the early return.
            if (ce51fa70ae8b2f07d41c7d9f20eb0cab1.Checked)
                taxEngineManager.SetData("TaxPayer", "Status", 0, "J");
            else
                taxEngineManager.SetData("TaxPayer", "Status", 0, "M");
            taxEngineManager.RefreshTable("2DepCode");           

        }

        /// <summary>
        /// Leaving this field disables Next. BtSpouseChecked enables it again, but only while
        /// newReturn is set.
        /// </summary>
        private void txtBirthMonth_Leave(object sender, System.EventArgs e) {
            wizardControl1.EnableNextButton = WizardControl.Status.No;
        }

        /// <summary>
        /// Next is enabled again, and the spouse return activated, only while
        /// newReturn is set.
        /// </summary>
        private void BtSpouseChecked(object sender, System.EventArgs e) {
            if (newReturn) {
                wizardControl1.EnableNextButton = WizardControl.Status.Yes;
                taxEngineManager.ActivateSpouseReturn();
            }

        }

        /// <summary>
        /// Any selection change on this page disables both Back and Finish.
        /// </summary>
        private void WizardPage4_SelectionChanged(object sender, EventArgs e) {
            wizardControl1.EnableBackButton = WizardControl.Status.No;
            wizardControl1.EnableFinishButton = WizardControl.Status.No;
        }


        /// <summary>
        /// This runs once: it clears the flag that gates it, and sets
        /// spouseReturnActivated so later changes reuse the existing spouse return.
        /// RNAME and RINIT are written to the spouse return by id, so it is activated before they
        /// are read.
        /// </summary>
        private void OnDependants(object sender, EventArgs e) {
            // Setting spouseReturnActivated stops btSpouse_CheckedChanged from calling
            // NewSpouseReturn afterwards. Disabling comboBox1 and comboBox6 keeps the spouse
            // choice fixed from here on.
            if (newReturn) {
                taxEngineManager.ActivateSpouseReturn();
                PopulateRelInfo(taxEngineManager.GetString("TaxPayer", "RNAME"),
                    taxEngineManager.GetString("TaxPayer", "RINIT"));
                spouseReturnActivated = true;
                newReturn = false;
                comboBox1.Enabled = false;
                comboBox6.Enabled = false;
            }
        }

        /// <summary>
        /// This hands straight to SetRelatedValues and makes no checks of its own.
        /// </summary>
        private void button1_Click(object sender, System.EventArgs e) {
            SetRelatedValues();

        }

        private void button2_Click(object sender, System.EventArgs e) {
            // When the list is not empty, the dialog opens at its first entry. The path is the
            // text after the first '|': "x|C:\Tax\a.tax" gives the folder "C:\Tax" and the file
            // name "a.tax".
            StringCollection returns = taxEngineManager.Year2005Returns;
            if (returns.Count != 0) {
                string entry = returns[0];
                string path = entry.Substring(entry.IndexOf("|") + 1);
                openFileDialog1.InitialDirectory = path.Substring(0, path.LastIndexOf("\\"));
                openFileDialog1.FileName = path.Substring(path.LastIndexOf("\\") + 1);
            }
            if (openFileDialog1.ShowDialog() == DialogResult.OK) {
                try {
                    string fileName = openFileDialog1.FileName;
                    // A missing file is reported with its name, and the import stops.
                    if (!File.Exists(fileName)) {
                        taxEngineManager.ReportError1(TaxEngineSeverity.Message, MSGID.FileNotExist, fileName);
                        return;
                    }
                    string password = "";
                    // Only a password-protected file brings up the password prompt, and cancelling
                    // that prompt abandons the import. An unprotected file is opened with the
                    // empty password.
                    if (taxEngineManager.PasswordProtected(fileName)) {
                        GetPassword dlg = new GetPassword();
                        if (dlg.ShowDialog(this) == DialogResult.Cancel) {
                            return;
                        }
                        password = dlg.Password;
                    }
                    taxEngineManager.InitFrom2005Return(openFileDialog1.FileName, password);
                }
                catch (Exception ex) {
                    // Any exception from the protection check, the password prompt or the import
                    // is shown as an unknown-file-format message that carries the exception text.
                    taxEngineManager.ReportError1(TaxEngineSeverity.Message, MSGID.UnknownFileFmt, ex.Message);
                }
            }
        }

        /// <summary>
        /// Setting each of the six SelectedIndex values to -1 leaves nothing selected in any of
        /// them.
        /// </summary>
        private void OnResetAllProvinces(object sender, EventArgs e) {
            c41469484a02a0869a78599dbcf586a35.SelectedIndex = -1;
            cda59f11f0b601db6b295ec5ff99e6263.SelectedIndex = -1;
            cf1676c6112c6c029b2390c1fe1e2fe21.SelectedIndex = -1;
            ceb2f4f1b0e6baf3934106a57c602f1c1.SelectedIndex = -1;
            c1f6fa914948b9cbd6ced9530d31614a2.SelectedIndex = -1;
            c829067813036e1ad6edf1abc24823150.SelectedIndex = -1;
        }

        private void OnPage1Selected(Crownwood.Magic.Controls.TabPage page, Crownwood.Magic.Controls.TabPage.Property prop, object value) {
        }

        /// <summary>
        /// The page gets a new FedExtraInfo on each visit. spouseExtraInfoPage's Tag is first set
        /// to "Spouse" and changed to "Partner" only for the six symbols below.
        /// </summary>
        private void OnExtraInfo(object sender, EventArgs e) {
            extraInfoPage.Controls.Clear();
            extraInfoPage.Controls.Add(new FedExtraInfo(taxEngineManager));
            spouseExtraInfoPage.Tag = "Spouse";
            // These six symbols are the same ones for which OnSpouseExtraInfo adds a control.
            switch (taxEngineManager.ProvSymbol) {
                case "ON":
                case "NB":
                case "NL":
                case "NS":
                case "PE":
                case "MB":
                    spouseExtraInfoPage.Tag = "Partner";
                    break;
                default:
                    break;

            }            
                

        }

        /// <summary>
        /// The page is cleared first so that repeated visits do not stack controls. For a symbol
        /// outside the six cases, the page stays empty.
        /// </summary>
        private void OnSpouseExtraInfo(object sender, EventArgs e) {
            spouseExtraInfoPage.Controls.Clear();
            switch (taxEngineManager.ProvSymbol) {
                case "ON":
                    spouseExtraInfoPage.Controls.Add(new OnExtraInfo(taxEngineManager));
                    break;
                case "NB":
                    spouseExtraInfoPage.Controls.Add(new NBExtraInfo(taxEngineManager));
                    break;
                case "NL":
                    spouseExtraInfoPage.Controls.Add(new NLExtraInfo(taxEngineManager));
                    break;
                case "NS":
                    spouseExtraInfoPage.Controls.Add(new NSExtraInfo(taxEngineManager));
                    break;
                case "PE":
                    spouseExtraInfoPage.Controls.Add(new PEExtraInfo(taxEngineManager));
                    break;
                case "MB":
                    spouseExtraInfoPage.Controls.Add(new MBExtraInfo(taxEngineManager));
                    break;
                default:
                    break;
            } 
        }

        /// <summary>
        /// Each visit builds a new MedicalExpensesCtl. The field holds the latest one, so
        /// OnLeaveDependants commits that instance.
        /// </summary>
        private void OnMedicalExpenses(object sender, EventArgs e) {
            medicalExpensesPage.Controls.Clear();
            medicalExpensesCtl1 = new MedicalExpensesCtl(taxEngineManager);
            medicalExpensesCtl1.Location = new Point(0,0);
            medicalExpensesPage.Controls.Add(medicalExpensesCtl1);
        }

        /// <summary>
        /// The null check covers leaving before the medical expenses page has ever been built.
        /// </summary>
        private void OnLeaveDependants(object sender, EventArgs e) {
            if (medicalExpensesCtl1 != null) {
                medicalExpensesCtl1.commit();
            }
        }

        /// <summary>
        /// When cd725098d1bc5327dbb6c75f778457a5a is checked, c5304afe03bb8efebfd1b125367cb58b6 and
        /// cc397df17d0d854c2524a8a0d2a610399 are both unchecked, so neither stays checked alongside
        /// it.
        /// </summary>
        private void quebecCheck_CheckedChanged_1(object sender, EventArgs e) {
            if (cd725098d1bc5327dbb6c75f778457a5a.Checked ) {
                c5304afe03bb8efebfd1b125367cb58b6.Checked = false;
                cc397df17d0d854c2524a8a0d2a610399.Checked = false;
            }
        }

        /// <summary>
        /// This applies the same rule as quebecCheck_CheckedChanged_1, run from this control's
        /// change event.
        /// </summary>
        private void Qc79Check_CheckedChanged(object sender, EventArgs e) {
            if (cd725098d1bc5327dbb6c75f778457a5a.Checked) {
                c5304afe03bb8efebfd1b125367cb58b6.Checked = false;
                cc397df17d0d854c2524a8a0d2a610399.Checked = false;
            }
        }

        /// <summary>
        /// Here the other two are unchecked only if one of them is checked. Setting Checked to its
        /// current value changes nothing, so the result matches the unconditional form.
        /// </summary>
        private void Bc79check_CheckedChanged(object sender, EventArgs e) {
            if (cd725098d1bc5327dbb6c75f778457a5a.Checked) {
                if (c5304afe03bb8efebfd1b125367cb58b6.Checked || cc397df17d0d854c2524a8a0d2a610399.Checked) {
                    c5304afe03bb8efebfd1b125367cb58b6.Checked = false;
                    cc397df17d0d854c2524a8a0d2a610399.Checked = false;            
                }
            }
        }

        /// <summary>
        /// This uses the same guarded form as Bc79check_CheckedChanged.
        /// </summary>
        private void Qc79Check_CheckedChanged_1(object sender, EventArgs e) {
            if (cd725098d1bc5327dbb6c75f778457a5a.Checked) {
                if (c5304afe03bb8efebfd1b125367cb58b6.Checked || cc397df17d0d854c2524a8a0d2a610399.Checked) {
                    c5304afe03bb8efebfd1b125367cb58b6.Checked = false;
                    cc397df17d0d854c2524a8a0d2a610399.Checked = false;
                }
            }
        }

        #endregion

    }
}
