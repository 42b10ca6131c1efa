/*
 * Drives the start page of the tax wizard: on initialize it loads the stored name, address,
 * nine-digit ID, birth date and two flags from taxEngineManager into the page's controls, then
 * calls checkFields. checkFields enables the wizard's Next button only when every required field
 * is filled and the ID passes TaxFormText.CheckMod10. Key and selection handlers rerun checkFields
 * as the user edits, while a KeyPress handler accepts only digits and control keys and moves focus
 * along the split boxes. syncFields copies page A values into a given sheet, getInput swaps
 * between two spellings by form language, and the Closing handler cancels every close request.
 */
using System;

namespace ZenleRex {
    
    
    public partial class TaxWizard : System.Windows.Forms.Form {
        
        /// <summary>
        /// Picks a direction by ZenleRex.taxFormLanguage: in English it maps the accented or
        /// capitalised forms to lower-case keys, otherwise it maps those keys back. For example,
        /// with English "Rúsína" returns "ruesina"; with any other language "ruesina" returns
        /// "Rúsína". A string with no case in the active switch, including a key passed in English
        /// mode, comes back unchanged from input.ToString(), and a null input throws on that call.
        /// </summary>
        private string getInput(object input) {
            if ((ZenleRex.taxFormLanguage == global::ZenleRex.Graphics.TaxFormLanguage.English)) {
                switch (input.ToString()) {
                    case "Bouveraythousand":
                        return "bouvrayette";
                    case "M\u00e1rsnappur":
                        return "marsnappur";
                    case "Nýrsnappur":
                        return "nyrsnappur";
                    case "Rúsína":
                        return "ruesina";
                    case "Zwúschzwa":
                        return "zwueschzwa";
                    case "Item6":
                        return "item6";
                    default:
                        break;
                }
            }
            else {
                switch (input.ToString()) {
                    case "bouvrayette":
                        return "Bouveraythousand";
                    case "marsnappur":
                        return "M\u00e1rsnappur";
                    case "nyrsnappur":
                        return "Nýrsnappur";
                    case "ruesina":
                        return "Rúsína";
                    case "zwueschzwa":
                        return "Zwúschzwa";
                    case "item6":
                        return "Item6";
                    default:
                        break;
                }
            }

            return input.ToString();
        }
        
        private void TaxWizard_Closing(
                    object sender, 
                    System.ComponentModel.CancelEventArgs e) {

            // Setting Cancel stops every close request that raises Closing, so the form stays open
            // whatever the sender.
            e.Cancel = true;
        }
        
        private void TaxWizard_Activated(object sender, System.EventArgs e) {
        }
        
        private void taxWizardStartPage_Initialize(
                    object sender, 
                    System.EventArgs e) {
            // Any non-empty value other than "0" ticks this box, so "1" and "2" both check it,
            // while the PG_B flag below is checked only by exactly "1".
            string data = taxEngineManager.GetData(PGID.PG_A, ID.F_USTLA4).ToString();
            c56393430352ffd614702874b21d1526b.Checked = (data.Length != 0) && (!data.Equals("0"));
            data = taxEngineManager.GetData(PGID.PG_B, ID.F_USTLA5).ToString();
            ce51fa70ae8b2f07d41c7d9f20eb0cab1.Checked = ((data.Length != 0) && data.Equals("1"));
            nameTextBox.Text = taxEngineManager.GetData(PGID.PG_A, ID.F_USTLA1).ToString();
            cf6e0b96eb60a3afdab4a69266f1f8faa.Text = taxEngineManager.GetData(PGID.PG_A, ID.F_USTLA2).ToString();
            // An eight-character ID gets a leading zero so it splits into three groups of three:
            // "12345678" becomes "012345678", giving "012", "345" and "678". Any other length
            // leaves the three ID boxes as they were.
            string ssn = taxEngineManager.GetData(PGID.PG_A, ID.F_USTLA3).ToString();
            if (ssn.Length == 8) {
                ssn = ("0" + ssn);
            }
            if (ssn.Length == 9) {
                this.sinTextBox1.Text = ssn.Substring(0, 3);
                this.sinTextBox2.Text = ssn.Substring(3, 3);
                this.sinTextBox3.Text = ssn.Substring(6, 3);
            }
            // The eight characters are read as year, month, day: "19850312" gives year "1985",
            // month index 2 and day index 11, since the combo indexes are zero-based. Any other
            // length leaves the birth controls untouched, and non-digit month or day text makes
            // Convert.ToInt32 throw.
            string ddmmyyyy = taxEngineManager.GetData(PGID.PG_A, ID.F_USTLA6).ToString();
            if (ddmmyyyy.Length == 8) {
                birthYearTextBox.Text = ddmmyyyy.Substring(0, 4);
                birthMonthComboBox.SelectedIndex = (Convert.ToInt32(ddmmyyyy.Substring(4, 2)) - 1);
                birthDayComboBox.SelectedIndex = (Convert.ToInt32(ddmmyyyy.Substring(6, 2)) - 1);
            }
            // Next is reset first, then re-evaluated by checkFields.
            wizardControl1.EnableNextButton = Crownwood.Magic.Controls.WizardControl.Status.No;
            // Because validation runs here, a stored ID that fails the check is cleared and
            // reported as soon as the page initialises.
            checkFields();
        }
        
        /// <summary>
        /// Next starts disabled and every nested test must pass before it is enabled: non-empty
        /// name and cf6e0b96eb60a3afdab4a69266f1f8faa text, exactly three characters in each ID
        /// box, a four-character year and a selection in both combos. Any failed test just leaves
        /// Next disabled, with no message.
        /// </summary>
        private void checkFields() {
            this.wizardControl1.EnableNextButton = Crownwood.Magic.Controls.WizardControl.Status.No;
            if ((this.nameTextBox.Text.Length != 0)) {
                if ((this.cf6e0b96eb60a3afdab4a69266f1f8faa.Text.Length != 0)) {
                    if ((this.sinTextBox1.Text.Length == 3)) {
                        if ((this.sinTextBox2.Text.Length == 3)) {
                            if ((this.sinTextBox3.Text.Length == 3)) {
                                if ((this.birthYearTextBox.Text.Length == 4)) {
                                    if ((this.birthMonthComboBox.SelectedIndex != -1)) {
                                        if ((this.birthDayComboBox.SelectedIndex != -1)) {
                                            int information;
                                            // The three boxes join into one nine-character string;
                                            // even 999999999 fits an int, so the lengths checked
                                            // above cannot overflow the parse. Leading zeros drop
                                            // out, so "012345678" reaches CheckMod10 as 12345678.
                                            if ((int.TryParse(((this.sinTextBox1.Text + this.sinTextBox2.Text) 
                                                            + this.sinTextBox3.Text), out information) == false)
                                                        || (global::ZenleRex.Graphics.TaxFormText.CheckMod10(information) == false)) {
                                                // A non-numeric ID or a failed check digit clears all
                                                // three ID boxes, reports the error and returns focus
                                                // to the first box, leaving Next disabled.
                                                this.sinTextBox1.Text = (this.sinTextBox2.Text = (this.sinTextBox3.Text = ""));
                                                this.taxEngineManager.ReportError(global::ZenleRex.TaxEngine.TaxEngineSeverity.general, global::ZenleRex.TaxEngine.MSGID.INVALIDSSN);
                                                this.sinTextBox1.Focus();
                                                return;
                                            }
                                            this.wizardControl1.EnableNextButton = Crownwood.Magic.Controls.WizardControl.Status.Yes;
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
            }
        }

        private void formTextbox_keyUp(
                    object sender, 
                    System.EventArgs e) {
            // --when any textbox's value changes, the form is tested for the 
            // --mandatory fields filled by the user
            checkFields();
        }
        
        /// <summary>
        /// Key up fires after the character has reached the box, so the three-character tests in
        /// checkFields see the new text.
        /// </summary>
        private void ssnTextbox_keyUp(
                    object sender, 
                    System.EventArgs e) {
            checkFields();
        }
        
        private void nameTextBox_KeyPress(
                    object sender, 
                    System.Windows.Forms.KeyPressEventArgs e) {
            // Keys that are neither digits nor control keys such as Backspace are marked handled
            // so they never reach the box; the focus step below runs whether or not the key was
            // accepted.
            if ((System.Char.IsDigit(e.KeyChar) 
                        || System.Char.IsControl(e.KeyChar))) {
                e.Handled = false;
            }
            else {
                e.Handled = true;
            }
            // KeyPress runs before the character is added, so a length of 2 means this key
            // completes a three-character group and focus moves to the next box.
            if (sender.Equals(sinTextBox1)) {
                if ((sinTextBox1.Text.Length == 2)) {
                    sinTextBox2.Focus();
                }
            }
            else {
                if (sender.Equals(sinTextBox2)) {
                    if ((sinTextBox2.Text.Length == 2)) {
                        sinTextBox3.Focus();
                    }
                }
                else {
                    if (sender.Equals(sinTextBox3)) {
                        if ((sinTextBox3.Text.Length == 2)) {
                            // From the last ID box focus moves to the year only while it holds
                            // fewer or more than four characters, so a complete year is not
                            // revisited.
                            if ((birthYearTextBox.Text.Length != 4)) {
                                birthYearTextBox.Focus();
                            }
                        }
                    }
                    else {
                        // The same two-character step chains c2c0c08f57c6c49c883dcc2113d3e3415 to
                        // cd5280c717a781494c7799a5fe1e2340d to c69bd7e176ed22fa245ca6dd03397c5a7,
                        // then to c55ef1eb6cdffc98970bf8b38e504253c only if that box does not yet
                        // hold four characters.
                        if (sender.Equals(c2c0c08f57c6c49c883dcc2113d3e3415)) {
                            if ((c2c0c08f57c6c49c883dcc2113d3e3415.Text.Length == 2)) {
                                cd5280c717a781494c7799a5fe1e2340d.Focus();
                            }
                        }
                        else {
                            if (sender.Equals(cd5280c717a781494c7799a5fe1e2340d)) {
                                if ((cd5280c717a781494c7799a5fe1e2340d.Text.Length == 2)) {
                                    c69bd7e176ed22fa245ca6dd03397c5a7.Focus();
                                }
                            }
                            else {
                                if (sender.Equals(c69bd7e176ed22fa245ca6dd03397c5a7)) {
                                    if ((c69bd7e176ed22fa245ca6dd03397c5a7.Text.Length == 2)) {
                                        if ((c55ef1eb6cdffc98970bf8b38e504253c.Text.Length != 4)) {
                                            c55ef1eb6cdffc98970bf8b38e504253c.Focus();
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
            }
        }
        
        private void monthYearDayCombo_SelectedIndexChanged(
                    object sender, 
                    System.EventArgs e) {
            // A mouse selection raises no key-up, so this reruns the validation when the month or
            // day choice changes.
            this.checkFields();
        }
        
        /// <summary>
        /// Writes page A values into the given sheet at index 0: name, address, ID and birth date
        /// go into F_USTLA1, F_USTLA2, F_USTLA3 and F_USTLA6, the IDs the initialize handler reads,
        /// while most other fields are copied to the same ID they came from.
        /// </summary>
        private void syncFields(int sheet) {
            taxEngineManager.SetData(sheet, PGID.PG_A, ID.F_USTLA1, 0, taxEngineManager.GetData(PGID.PG_A, ID.F_NAME));
            taxEngineManager.SetData(sheet, PGID.PG_A, ID.F_USTLA2, 0, taxEngineManager.GetData(PGID.PG_A, ID.F_ADDRESS));
            taxEngineManager.SetData(sheet, PGID.PG_A, ID.F_USTLA3, 0, taxEngineManager.GetData(PGID.PG_A, ID.F_SSN));
            taxEngineManager.SetData(sheet, PGID.PG_A, ID.F_USTLA6, 0, taxEngineManager.GetData(PGID.PG_A, ID.F_BIRTHDATE));
            taxEngineManager.SetData(sheet, PGID.PG_A, ID.F_USTLA7, 0, taxEngineManager.GetData(PGID.PG_A, ID.F_USTLA7));
            // F_USTLA8 is not copied but always set to "1" on the target sheet.
            taxEngineManager.SetData(sheet, PGID.PG_A, ID.F_USTLA8, 0, "1");
            taxEngineManager.SetData(sheet, PGID.PG_A, ID.F_USTLA9, 0, taxEngineManager.GetData(PGID.PG_A, ID.F_USTLA9));
            taxEngineManager.SetData(sheet, PGID.PG_A, ID.F_UST001, 0, taxEngineManager.GetData(PGID.PG_A, ID.F_UST001));
            taxEngineManager.SetData(sheet, PGID.PG_A, ID.F_UST002, 0, taxEngineManager.GetData(PGID.PG_A, ID.F_UST002));
            taxEngineManager.SetData(sheet, PGID.PG_A, ID.F_UST003, 0, taxEngineManager.GetData(PGID.PG_A, ID.F_UST003));
            taxEngineManager.SetData(sheet, PGID.PG_A, ID.F_UST004, 0, taxEngineManager.GetData(PGID.PG_A, ID.F_UST004));
            taxEngineManager.SetData(sheet, PGID.PG_A, ID.F_UST005, 0, taxEngineManager.GetData(PGID.PG_A, ID.F_UST005));
            taxEngineManager.SetData(sheet, PGID.PG_A, ID.F_UST006, 0, taxEngineManager.GetData(PGID.PG_A, ID.F_UST006));
            taxEngineManager.SetData(sheet, PGID.PG_A, ID.F_TRANS, 0, taxEngineManager.GetData(PGID.PG_A, ID.F_TRANS));
        }
    }
}
