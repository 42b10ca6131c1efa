/*
 * Drives a multi-page data-entry form. Each page's enter handler loads stored values from FO.OE
 * into the controls, and its save handler writes edited values back through FO.VD, mostly only
 * when they differ from what is stored. Validate methods run on field changes and key presses and
 * switch K's Next button on or off. Next and Back step over pages whose Tag equals IK.B(80658),
 * and SaveMainPage sets those tags from JI and PI. The fields UB, CO, TB, SB, QB and RB carry
 * state between the enter, save, cancel and navigation handlers.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using System.Data.Odbc;
using Crownwood.Magic.Menus;
using Crownwood.Magic.Common;
using Crownwood.Magic.Controls;
using Crownwood.Magic.Docking;
using Crownwood.Magic.Collections;
using System.Data.OleDb;



namespace A
{
    public sealed partial class UG : System.Windows.Forms.Form
    {
        private void OnWizardPageLeave(Crownwood.Magic.Controls.WizardPage page, Crownwood.Magic.Controls.WizardControl wizard)
        {
            // Only leaving page M saves anything here, and it does so through SaveMainPage before
            // the next page's enter handler reads FO. Leaving any other page does nothing in this
            // handler.
            if (page == this.M)
            {
                this.SaveMainPage(null, null);
                return;
            }
        }

        /// <summary>
        /// Only hides the form. Data is not saved here, so saving depends on the page-leave and
        /// save handlers having run already.
        /// </summary>
        private void OnFinishClick(object sender, System.EventArgs e)
        {
            this.Hide();
        }

        /// <summary>
        /// Every change to a wired field reruns the full main-page check, so K's Next state always
        /// reflects the current field contents.
        /// </summary>
        private void OnFieldChanged(object sender, System.EventArgs e)
        {
            this.ValidateMainPage();
        }

        /// <summary>
        /// K's Next button is switched off first, and each failed check returns early. Next is
        /// turned back on only at the very end, when every check has passed. Checks that find an
        /// empty or incomplete field fail quietly. The SSN, duplicate-SSN and birth-year checks
        /// also report an error through FO.VE and clear the fields concerned.
        /// </summary>
        private void ValidateMainPage()
        {
            this.K.EnableNextButton = Crownwood.Magic.Controls.WizardControl.Status.No;
            // At least one of QG, an or ON must be checked to go on.
            if (!this.QG.Checked)
            {
                if (!this.an.Checked)
                {
                    if (!this.ON.Checked)
                    {
                        return;
                    }
                }
            }
            if (this.W.Text.Length == 0)
            {
                return;
            }
            if (this.X.Text.Length == 0)
            {
                return;
            }
            // Each SSN group must hold exactly three characters. For example, "123", "045" and
            // "678" join into "123045678", which parses to 123045678.
            if (this.LB.Text.Length != 3)
            {
                return;
            }
            if (this.NB.Text.Length != 3)
            {
                return;
            }
            if (this.OB.Text.Length != 3)
            {
                return;
            }
            // This is the SSN currently stored under IK.B(29015)/IK.B(17836). It is used so that
            // keeping the same number is not treated as a collision.
            int storedSsn = System.Convert.ToInt32(FO.OE(global::A.IK.B(29015), global::A.IK.B(17836)));
            int enteredSsn;
            bool isNumber = System.Int32.TryParse(this.LB.Text + this.NB.Text + this.OB.Text, out enteredSsn);
            // The uniqueness check runs only when the entered SSN is a number that differs from
            // the stored one. Re-entering the same number is never reported as a duplicate.
            if (isNumber && storedSsn != enteredSsn)
            {
                // FO.ED is called only for a changed, numeric SSN. A true result counts as a
                // collision unless the VB branch finds the same number stored through FO.WB.
                if (this.FO.ED(enteredSsn))
                {
                    bool linkedSsn = false;
                    // When VB is set, the SSN stored through FO.WB is read. If it equals the
                    // entered one, the match is accepted and no NotUnique error is shown.
                    if (this.VB)
                    {
                        int otherSsn = System.Convert.ToInt32(this.FO.OE(this.FO.WB, global::A.IK.B(29015), global::A.IK.B(17836)));
                        if (otherSsn == enteredSsn)
                        {
                            linkedSsn = true;
                        }
                    }
                    if (!linkedSsn)
                    {
                        this.FO.VE(global::A.UM.Error, global::A.VM.NotUnique);
                        // Clearing all three groups and focusing LB makes the user start the SSN
                        // over. Because Next was already set to No, it stays off.
                        this.LB.Text = (this.NB.Text = (this.OB.Text = ""));
                        this.LB.Focus();
                        return;
                    }
                }
            }
            // Text that is not a number (pasted into a group), zero and values rejected by EOR.JH
            // are refused. The three groups are cleared.
            if (!isNumber || enteredSsn == 0 || !EOR.JH(enteredSsn))
            {
                FO.VE(global::A.UM.Error, global::A.VM.InvalidSSN);
                this.LB.Text = (this.NB.Text = (this.OB.Text = ""));
                this.LB.Focus();
                return;
            }
            // JI, MI and GB must each have a selection, and EB must hold exactly four characters,
            // before the year is parsed. This length check guards the Convert.ToInt32 call below.
            if (this.JI.SelectedIndex == -1)
            {
                return;
            }
            if (this.EB.Text.Length != 4)
            {
                return;
            }
            if (this.MI.SelectedIndex == -1)
            {
                return;
            }
            if (this.GB.SelectedIndex == -1)
            {
                return;
            }
            int birthYear = System.Convert.ToInt32(this.EB.Text);
            // The year must lie between 1900 and ZUB.B inclusive. For example, 1899 is rejected,
            // EB is cleared and an error is shown.
            if (birthYear < 1900 || birthYear > ZUB.B)
            {
                this.FO.VE(global::A.UM.Error, global::A.VM.BadBirthDate);
                this.EB.Text = "";
                return;
            }
            this.K.EnableNextButton = Crownwood.Magic.Controls.WizardControl.Status.Yes;
        }

        /// <summary>
        /// Only digits and control keys such as Backspace reach the box. KeyPress fires before the
        /// typed character is added to Text.
        /// </summary>
        private void OnSsnKeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
        {
            if (System.Char.IsDigit(e.KeyChar) || System.Char.IsControl(e.KeyChar))
            {
                e.Handled = false;
            }
            else
            {
                e.Handled = true;
            }
            // When the focused group already holds two characters at this key press, focus moves
            // on: LB to NB, NB to OB, and OB to EB, but only if EB is not yet complete.
            if (sender.Equals(this.LB))
            {
                if (this.LB.Text.Length == 2)
                {
                    this.NB.Focus();
                }
            }
            else
            {
                if (sender.Equals(this.NB))
                {
                    if (this.NB.Text.Length == 2)
                    {
                        this.OB.Focus();
                    }
                }
                else
                {
                    if (sender.Equals(this.OB))
                    {
                        if (this.OB.Text.Length == 2)
                        {
                            if (this.EB.Text.Length != 4)
                            {
                                this.EB.Focus();
                            }
                        }
                    }
                }
            }
            // Validation here sees the text as it is before this key is applied.
            this.ValidateMainPage();
        }

        private void OnFieldKeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
        {
            this.ValidateMainPage();
        }

        private void OnCloseClick(object sender, System.EventArgs e)
        {
            this.Hide();
        }

        // Event handler for the Next button click event
        private void OnNextClick(object sender, System.ComponentModel.CancelEventArgs e)
        {
            try
            {
                // The loop starts at the current index and moves forward past each page whose Tag
                // equals IK.B(80658). It stops at the first page with a different or null Tag. For
                // example, with five pages, current page 1, page 2 tagged and page 3 untagged, i
                // ends at 3. Because 3 is not 2, the default move is cancelled and page 3 is
                // selected.
                int i = this.K.SelectedIndex;
                while (i++ < (this.K.WizardPages.Count - 1) &&
                    this.K.WizardPages[i].Tag != null &&
                    this.K.WizardPages[i].Tag.Equals(global::A.IK.B(80658))) ;
                // On page OJ, Next always jumps to page 1 rather than moving forward.
                if (this.K.SelectedIndex == this.K.WizardPages.IndexOf(this.OJ))
                {
                    e.Cancel = true;
                    this.K.SelectedIndex = 1;
                }
                else if (i != this.K.SelectedIndex + 1)
                {
                    e.Cancel = true;
                    this.K.SelectedIndex = i;
                }
            }
            catch (Exception)
            {
            }
        }

        // Event handler for the Back button click event
        private void OnBackClick(object sender, System.ComponentModel.CancelEventArgs e)
        {
            try
            {
                // This mirrors the Next scan, walking backward past pages tagged IK.B(80658). For
                // example, from page 3 with page 2 tagged and page 1 untagged, i ends at 1 and the
                // form jumps there. From page 0, i becomes -1, which equals SelectedIndex - 1, so
                // nothing is overridden.
                int i = this.K.SelectedIndex;
                while (i-- > 0 &&
                    this.K.WizardPages[i].Tag != null &&
                    this.K.WizardPages[i].Tag.Equals(global::A.IK.B(80658))) ;
                if (i != this.K.SelectedIndex - 1)
                {
                    e.Cancel = true;
                    this.K.SelectedIndex = i;
                }
            }
            catch (Exception)
            {
            }
        }

        private void OnCancelClick(object sender, System.EventArgs e)
        {
            // The prompt text depends on whether JE.C equals HUB.B. IK.B(22498) supplies the
            // caption.
            string text = global::A.IK.B(174020);
            if (global::A.JE.C == global::A.HUB.B)
            {
                text = global::A.IK.B(174133);
            }
            if (MessageBox.Show(text, global::A.IK.B(22498), global::System.Windows.Forms.MessageBoxButtons.YesNo) != global::System.Windows.Forms.DialogResult.Yes)
            {
                return;
            }
            // UB makes SaveMainPage and SaveAddressPage return at once. This keeps the page-leave
            // save that may follow the Hide from writing anything after the user confirms.
            this.UB = true;
            this.Hide();
        }

        private void IgnoreEvent(object sender, System.EventArgs e)
        {
        }

        private void IgnoreOtherEvent(object sender, System.EventArgs e)
        {
        }

        /// <summary>
        /// Fills the main page from stored values and resets navigation state. Next is disabled up
        /// front and decided again further down.
        /// </summary>
        private void OnMainPageEnter(object sender, System.EventArgs e)
        {
            this.K.EnableFinishButton = Crownwood.Magic.Controls.WizardControl.Status.No;
            this.K.EnableNextButton = Crownwood.Magic.Controls.WizardControl.Status.No;
            // When VB is set, Back is disabled on this page.
            if (this.VB)
            {
                this.K.EnableBackButton = Crownwood.Magic.Controls.WizardControl.Status.No;
            }
            this.W.Text = (FO.OE(global::A.IK.B(29015), global::A.IK.B(29032))).ToString();
            this.X.Text = (FO.OE(global::A.IK.B(29015), global::A.IK.B(29051))).ToString();
            // The window title is changed only when a stored W value exists. The prefix depends on
            // whether JE.C equals HUB.US, and IK.B(21967) separates W from X.
            if (this.W.Text.Length != 0)
            {
                if (global::A.JE.C == global::A.HUB.US)
                {
                    this.Text = global::A.IK.B(174263) + this.W.Text + global::A.IK.B(21967) + this.X.Text;
                }
                else
                {
                    this.Text = global::A.IK.B(174326) + this.W.Text + global::A.IK.B(21967) + this.X.Text;
                }
            }
            this.ap.Text = (FO.OE(global::A.IK.B(29015), global::A.IK.B(105580))).ToString();
            string choice = (FO.OE(global::A.IK.B(29015), global::A.IK.B(174389))).ToString();
            // The stored choice checks exactly one of QG, an or ON. An unknown value unchecks all
            // three, which keeps ValidateMainPage from enabling Next.
            if (choice.Equals(global::A.IK.B(38417)))
            {
                this.QG.Checked = true;
            }
            else
            {
                if (choice.Equals(global::A.IK.B(38424)))
                {
                    this.an.Checked = true;
                }
                else if (choice.Equals(global::A.IK.B(174412)))
                {
                    this.ON.Checked = true;
                }
                else
                {
                    this.QG.Checked = false;
                    this.an.Checked = false;
                    this.ON.Checked = false;
                }
            }
            this.MG.SelectedIndex = this.MG.Items.IndexOf(FO.OE(global::A.IK.B(29015), global::A.IK.B(174417)));
            int ssn = System.Convert.ToInt32(FO.OE(global::A.IK.B(29015), global::A.IK.B(17836)));
            string birthDate = (FO.OE(global::A.IK.B(29015), global::A.IK.B(174428))).ToString();
            string ssnText;
            // Stored SSNs of 0 or 555555555 leave all three groups empty.
            if (ssn == 555555555 || ssn == 0)
            {
                this.LB.Text = "";
                this.NB.Text = "";
                this.OB.Text = "";
            }
            else
            {
                ssnText = System.Convert.ToString(ssn);
                // A number stored as an int loses leading digits such as zero, so an 8-digit value
                // gets IK.B(17739) put in front before splitting. Only a 9-character result is
                // split into three groups of three. Any other length leaves the groups unchanged.
                if (ssnText.Length == 8)
                {
                    ssnText = global::A.IK.B(17739) + ssnText;
                }
                if (ssnText.Length == 9)
                {
                    this.LB.Text = ssnText.Substring(0, 3);
                    this.NB.Text = ssnText.Substring(3, 3);
                    this.OB.Text = ssnText.Substring(6, 3);
                }
            }
            // The stored birth date is an 8-character year-month-day string. For example,
            // "19750309" sets EB to "1975", MI to index 2 and GB to index 8. Other lengths leave
            // these controls unchanged.
            if (birthDate.Length == 8)
            {
                this.EB.Text = birthDate.Substring(0, 4);
                int month = System.Convert.ToInt32(birthDate.Substring(4, 2));
                int day = System.Convert.ToInt32(birthDate.Substring(6, 2));
                this.MI.SelectedIndex = month - 1;
                this.GB.SelectedIndex = day - 1;
            }
            // This sets Next from non-empty W, X and SSN groups only. The stricter
            // ValidateMainPage rules apply once a field changes.
            if (this.W.Text.Length == 0 ||
                this.X.Text.Length == 0 ||
                this.LB.Text.Length == 0 ||
                this.NB.Text.Length == 0 ||
                this.OB.Text.Length == 0)
            {
                this.K.EnableNextButton = Crownwood.Magic.Controls.WizardControl.Status.No;
            }
            else
            {
                this.K.EnableNextButton = Crownwood.Magic.Controls.WizardControl.Status.Yes;
            }
            // QB, RB and SB hold the loaded values, so SaveMainPage writes names only when they
            // changed. SB is also used to spot a changed SSN and, on the spouse page, a repeated
            // one.
            this.QB = this.W.Text;
            this.RB = this.X.Text;
            this.SB = ssn;
            string flag = (FO.OE(global::A.IK.B(29015), global::A.IK.B(174451))).ToString();
            if (flag.Equals(global::A.IK.B(38417)))
            {
                this.HI.Checked = true;
            }
            else
            {
                this.HI.Checked = false;
            }
            string maritalStatus = (FO.OE(global::A.IK.B(29015), global::A.IK.B(70766))).ToString();
            // The stored value must be a single character. Otherwise JI is cleared and the method
            // returns before the PI and QI states and the RI and O tags are set.
            if (maritalStatus.Length != 1)
            {
                this.JI.SelectedIndex = -1;
                return;
            }
            // The stored digit maps to index digit minus one. For example, "2" selects index 1.
            this.JI.SelectedIndex = System.Convert.ToInt32(maritalStatus) - 1;
            // Indexes 0 and 1 are the only selections that enable the PI/QI options, and only when
            // WB is set.
            if (this.JI.SelectedIndex == 0 || this.JI.SelectedIndex == 1)
            {
                if (this.WB)
                {
                    this.PI.Enabled = true;
                    this.QI.Enabled = true;
                }
                else
                {
                    this.PI.Enabled = false;
                    this.QI.Enabled = false;
                }
                choice = (FO.OE(global::A.IK.B(29015), global::A.IK.B(59241))).ToString();
                // PI is cleared when the stored value is IK.B(38424), or when neither WB nor FO.VB
                // is set. It is checked only for IK.B(38417). Any other value keeps PI's current
                // state.
                if (choice.Equals(global::A.IK.B(38424)) || (!this.WB && !this.FO.VB))
                {
                    this.PI.Checked = false;
                }
                else
                {
                    if (choice.Equals(global::A.IK.B(38417)))
                    {
                        this.PI.Checked = true;
                    }
                }
                // PI decides which one of RI and O carries the IK.B(80658) tag that Next and Back
                // skip over. The other gets IK.B(5436).
                if (this.PI.Checked)
                {
                    this.RI.Tag = global::A.IK.B(5436);
                    this.O.Tag = global::A.IK.B(80658);
                }
                else
                {
                    this.RI.Tag = global::A.IK.B(80658);
                    this.O.Tag = global::A.IK.B(5436);
                }
            }
            else
            {
                // Any other JI selection tags both RI and O with IK.B(80658), so both pages are
                // stepped over.
                this.PI.Enabled = false;
                this.PI.Checked = false;
                this.QI.Enabled = false;
                this.RI.Tag = global::A.IK.B(80658);
                this.O.Tag = global::A.IK.B(80658);
            }
        }

        /// <summary>
        /// Sets the form text and K.Title to the same string. The prefix depends on whether JE.C
        /// equals HUB.US.
        /// </summary>
        private void UpdateTitle(string firstName, string lastName)
        {
            if (global::A.JE.C == global::A.HUB.US)
            {
                this.Text = (this.K.Title = global::A.IK.B(174472) + firstName + global::A.IK.B(21967) + lastName);
                return;
            }
            this.Text = (this.K.Title = global::A.IK.B(174545) + firstName + global::A.IK.B(21967) + lastName);
        }

        /// <summary>
        /// Writes main-page values to FO under IK.B(29015). SSN, birth date and JI changes also set
        /// TB, and the page tags are then reset for the JI and PI choices. It returns without doing
        /// anything once UB is set.
        /// </summary>
        private void SaveMainPage(object sender, System.EventArgs e)
        {
            if (this.UB)
            {
                return;
            }
            this.Cursor = global::System.Windows.Forms.Cursors.WaitCursor;
            this.UpdateTitle(this.W.Text, this.X.Text);
            // The SSN is handled only if at least one group has text, so empty groups are not
            // reported.
            if (this.LB.Text.Length != 0 || this.NB.Text.Length != 0 || this.OB.Text.Length != 0)
            {
                string ssnText = this.LB.Text + this.NB.Text + this.OB.Text;
                int ssn;
                // Partial groups are refused by length before the value is used. Example: "12" +
                // "345" + "678" is 8 characters. Text that is not a number is refused the same way.
                if (ssnText.Length != 9 || !System.Int32.TryParse(ssnText, out ssn) || ssn == 0 || !EOR.JH(ssn))
                {
                    this.FO.VE(global::A.UM.Error, global::A.VM.InvalidSSN);
                }
                else if (this.SB != ssn)
                {
                    this.TB = true;
                    this.FO.Z = ssn;
                    this.FO.VD(global::A.IK.B(29015), global::A.IK.B(17836), 0, ssn);
                    this.FO.Z = ssn;
                    this.SB = ssn;
                }
            }
            if (!this.QB.Equals(this.W.Text))
            {
                this.FO.VD(global::A.IK.B(29015), global::A.IK.B(29032), 0, this.W.Text);
            }
            if (!this.RB.Equals(this.X.Text))
            {
                this.FO.VD(global::A.IK.B(29015), global::A.IK.B(29051), 0, this.X.Text);
            }
            // The ap text, the QG/an/ON choice, PI and HI are written on every save, whether or
            // not they changed.
            this.FO.VD(global::A.IK.B(29015), global::A.IK.B(105580), 0, this.ap.Text);
            if (this.QG.Checked)
            {
                this.FO.VD(global::A.IK.B(29015), global::A.IK.B(174389), 0, global::A.IK.B(38417));
            }
            else
            {
                if (this.an.Checked)
                {
                    this.FO.VD(global::A.IK.B(29015), global::A.IK.B(174389), 0, global::A.IK.B(38424));
                }
                else
                {
                    this.FO.VD(global::A.IK.B(29015), global::A.IK.B(174389), 0, global::A.IK.B(174412));
                }
            }
            if (this.PI.Checked)
            {
                this.FO.VD(global::A.IK.B(29015), global::A.IK.B(59241), 0, global::A.IK.B(38417));
            }
            else
            {
                this.FO.VD(global::A.IK.B(29015), global::A.IK.B(59241), 0, global::A.IK.B(38424));
            }
            // The MG item is stored only when something is selected, so clearing the selection
            // keeps the old stored value.
            if (this.MG.SelectedIndex != -1)
            {
                this.FO.VD(global::A.IK.B(29015), global::A.IK.B(174417), 0, this.MG.SelectedItem);
            }
            if (this.EB.Text.Length == 4)
            {
                if (this.MI.SelectedIndex != -1)
                {
                    if (this.GB.SelectedIndex != -1)
                    {
                        // Indexes are zero-based, so the month value is index plus one. Indexes
                        // below 9, that is values 1 to 9, get IK.B(17739) in front. For example,
                        // MI index 2 and GB index 8 with EB "1975" build "1975" + IK.B(17739) +
                        // "3" + IK.B(17739) + "9".
                        string month = ((this.MI.SelectedIndex >= 9) ? "" : global::A.IK.B(17739)) + System.Convert.ToString(this.MI.SelectedIndex + 1);
                        string day = ((this.GB.SelectedIndex >= 9) ? "" : global::A.IK.B(17739)) + System.Convert.ToString(this.GB.SelectedIndex + 1);
                        string text = (this.FO.OE(global::A.IK.B(29015), global::A.IK.B(174428))).ToString();
                        string birthDate = this.EB.Text + month + day;
                        // Writing and setting TB happen only when the built date differs from the
                        // stored string.
                        if (!birthDate.Equals(text))
                        {
                            this.FO.VD(global::A.IK.B(29015), global::A.IK.B(174428), 0, birthDate);
                            this.TB = true;
                        }
                    }
                }
            }
            if (this.JI.SelectedIndex != -1)
            {
                string text2 = (this.FO.OE(global::A.IK.B(29015), global::A.IK.B(70766))).ToString();
                // JI is stored as its index plus one, which matches how OnMainPageEnter reads it
                // back.
                string value = System.Convert.ToString(this.JI.SelectedIndex + 1);
                if (!value.Equals(text2))
                {
                    this.FO.VD(global::A.IK.B(29015), global::A.IK.B(70766), 0, value);
                    this.TB = true;
                }
            }
            if (this.HI.Checked)
            {
                this.FO.VD(global::A.IK.B(29015), global::A.IK.B(174451), 0, global::A.IK.B(38417));
            }
            else
            {
                this.FO.VD(global::A.IK.B(29015), global::A.IK.B(174451), 0, global::A.IK.B(38424));
            }
            // For a JI selection other than 0 or 1, the RI, O, VJ and OJ pages are all tagged to
            // be skipped. Four numeric values are reset to 0.0, and one string value is reset to
            // empty.
            if (this.JI.SelectedIndex != 0 && this.JI.SelectedIndex != 1)
            {
                this.RI.Tag = global::A.IK.B(80658);
                this.O.Tag = global::A.IK.B(80658);
                this.VJ.Tag = global::A.IK.B(80658);
                this.OJ.Tag = global::A.IK.B(80658);
                this.FO.VD(global::A.IK.B(29015), global::A.IK.B(73889), 0, 0.0);
                this.FO.VD(global::A.IK.B(29015), global::A.IK.B(73910), 0, 0.0);
                this.FO.VD(global::A.IK.B(29015), global::A.IK.B(174618), 0, 0.0);
                this.FO.VD(global::A.IK.B(29015), global::A.IK.B(174641), 0, 0.0);
                this.FO.VD(global::A.IK.B(29015), global::A.IK.B(174664), 0, "");
            }
            else
            {
                if (this.PI.Checked)
                {
                    this.RI.Tag = global::A.IK.B(5436);
                    this.O.Tag = global::A.IK.B(80658);
                    this.Q.Tag = global::A.IK.B(80658);
                    this.VJ.Tag = global::A.IK.B(5436);
                    // OJ gets IK.B(5436) only when VB is clear and WB is set. Otherwise OJ is
                    // tagged IK.B(80658) and Back is enabled again.
                    if (!this.VB && this.WB)
                    {
                        this.OJ.Tag = global::A.IK.B(5436);
                    }
                    else
                    {
                        this.OJ.Tag = global::A.IK.B(80658);
                        this.K.EnableBackButton = Crownwood.Magic.Controls.WizardControl.Status.Yes;
                    }
                }
                else
                {
                    // Without PI, O and Q get IK.B(5436), and RI, OJ and VJ get IK.B(80658).
                    this.RI.Tag = global::A.IK.B(80658);
                    this.O.Tag = global::A.IK.B(5436);
                    this.Q.Tag = global::A.IK.B(5436);
                    this.OJ.Tag = global::A.IK.B(80658);
                    this.VJ.Tag = global::A.IK.B(80658);
                }
            }
            this.Cursor = System.Windows.Forms.Cursors.Default;
        }

        /// <summary>
        /// Writes address-page values to FO. It returns early if UB is set or nothing is selected
        /// in LE. Clearing CO makes the next OnAddressPageEnter reload from FO.
        /// </summary>
        private void SaveAddressPage(object sender, System.EventArgs e)
        {
            if (this.UB)
            {
                return;
            }
            if (this.LE.SelectedItem == null)
            {
                return;
            }
            this.CO = false;
            try
            {
                this.Cursor = global::System.Windows.Forms.Cursors.WaitCursor;
                // GH is tagged IK.B(5436) only for the four listed LE items. Any other item tags
                // it IK.B(80658), so navigation steps over it.
                if (this.LE.SelectedItem.Equals(global::A.IK.B(64056)) ||
                    this.LE.SelectedItem.Equals(global::A.IK.B(63703)) ||
                    this.LE.SelectedItem.Equals(global::A.IK.B(64099)) ||
                    this.LE.SelectedItem.Equals(global::A.IK.B(63754)))
                {
                    this.GH.Tag = global::A.IK.B(5436);
                }
                else
                {
                    this.GH.Tag = global::A.IK.B(80658);
                }
                // These four text values are written on every save, even when they are empty.
                this.FO.VD(global::A.IK.B(29015), global::A.IK.B(174683), 0, this.AC.Text);
                this.FO.VD(global::A.IK.B(29015), global::A.IK.B(174700), 0, this.VG.Text);
                this.FO.VD(global::A.IK.B(29015), global::A.IK.B(155265), 0, this.SM.Text);
                this.FO.VD(global::A.IK.B(29015), global::A.IK.B(174711), 0, this.SN.Text);
                // An empty CC is never written, so clearing the box keeps the stored value.
                if (this.CC.Text.Length != 0)
                {
                    if (!this.CC.Text.Equals((FO.OE(global::A.IK.B(29015), global::A.IK.B(174724))).ToString()))
                    {
                        this.FO.VD(global::A.IK.B(29015), global::A.IK.B(174724), 0, this.CC.Text);
                    }
                }
                if (this.EC.SelectedIndex != -1)
                {
                    if (!this.EC.SelectedText.Equals(FO.OE(global::A.IK.B(29015), global::A.IK.B(174733))))
                    {
                        this.FO.VD(global::A.IK.B(29015), global::A.IK.B(174733), 0, this.EC.SelectedItem);
                    }
                }
                // The postal code is saved only when both parts hold exactly three characters,
                // giving a 6-character string that OnAddressPageEnter splits back 3/3.
                if (this.OE.Text.Length == 3)
                {
                    if (this.PE.Text.Length == 3)
                    {
                        string postalCode = this.OE.Text + this.PE.Text;
                        if (!postalCode.Equals(FO.OE(global::A.IK.B(29015), global::A.IK.B(174750))))
                        {
                            this.FO.VD(global::A.IK.B(29015), global::A.IK.B(174750), 0, postalCode);
                        }
                    }
                }
                // A phone number is saved only as a complete 3+3+4 group of 10 characters.
                // Incomplete entries are ignored rather than cleared.
                if (this.RE.Text.Length == 3)
                {
                    if (this.ME.Text.Length == 3)
                    {
                        if (this.SE.Text.Length == 4)
                        {
                            string phone = this.RE.Text + this.ME.Text + this.SE.Text;
                            if (!phone.Equals(FO.OE(global::A.IK.B(29015), global::A.IK.B(174771))))
                            {
                                this.FO.VD(global::A.IK.B(29015), global::A.IK.B(174771), 0, phone);
                            }
                        }
                    }
                }
                if (this.QE.Text.Length == 3)
                {
                    if (this.NE.Text.Length == 3)
                    {
                        if (this.UE.Text.Length == 4)
                        {
                            string otherPhone = this.QE.Text + this.NE.Text + this.UE.Text;
                            if (!otherPhone.Equals(FO.OE(global::A.IK.B(29015), global::A.IK.B(174790))))
                            {
                                this.FO.VD(global::A.IK.B(29015), global::A.IK.B(174790), 0, otherPhone);
                            }
                        }
                    }
                }
                if (this.LE.SelectedIndex != -1)
                {
                    if (!this.LE.SelectedItem.Equals(FO.OE(global::A.IK.B(29015), global::A.IK.B(32581))))
                    {
                        this.FO.VD(global::A.IK.B(29015), global::A.IK.B(32581), 0, this.LE.SelectedItem);
                        // When FO.VB is set, a changed LE item is also written through FO.WB. TB
                        // is set in both cases.
                        if (this.FO.VB)
                        {
                            this.FO.VD(this.FO.WB, global::A.IK.B(29015), global::A.IK.B(32581), 0, this.LE.SelectedItem);
                        }
                        this.TB = true;
                    }
                }
                if (this.KC.SelectedIndex != -1)
                {
                    if (!this.KC.SelectedItem.Equals(FO.OE(global::A.IK.B(29015), global::A.IK.B(174809))))
                    {
                        this.FO.VD(global::A.IK.B(29015), global::A.IK.B(174809), 0, this.KC.SelectedItem);
                    }
                }
                if (this.MC.SelectedIndex != -1)
                {
                    if (!this.MC.SelectedItem.Equals(FO.OE(global::A.IK.B(29015), global::A.IK.B(174822))))
                    {
                        this.FO.VD(global::A.IK.B(29015), global::A.IK.B(174822), 0, this.MC.SelectedItem);
                    }
                }
                this.Cursor = global::System.Windows.Forms.Cursors.Default;
            }
            catch (System.Exception)
            {
                this.Cursor = System.Windows.Forms.Cursors.Default;
            }
        }

        /// <summary>
        /// Next is enabled only when CC is not empty, EC and LE each have a selection, and both
        /// postal parts hold exactly three characters. Any failure switches Next off.
        /// </summary>
        private void ValidateAddressPage()
        {
            if (this.CC.Text.Length != 0)
            {
                if (this.EC.SelectedIndex != -1)
                {
                    if (this.LE.SelectedIndex != -1)
                    {
                        if (this.OE.Text.Length == 3 && this.PE.Text.Length == 3)
                        {
                            this.K.EnableNextButton = Crownwood.Magic.Controls.WizardControl.Status.Yes;
                            return;
                        }
                    }
                }
            }
            this.K.EnableNextButton = Crownwood.Magic.Controls.WizardControl.Status.No;
        }

        private void OnAddressPageEnter(object sender, System.EventArgs e)
        {
            // CO makes this handler load the fields only once until SaveAddressPage clears it.
            // Entering the page again therefore keeps unsaved edits.
            if (this.CO)
            {
                return;
            }
            this.CO = true;
            this.K.EnableFinishButton = Crownwood.Magic.Controls.WizardControl.Status.No;
            // Next starts enabled, and ValidateAddressPage at the end sets its real state once the
            // fields are loaded.
            this.K.EnableNextButton = Crownwood.Magic.Controls.WizardControl.Status.Yes;
            this.AC.Text = (FO.OE(global::A.IK.B(29015), global::A.IK.B(174683))).ToString();
            this.VG.Text = (FO.OE(global::A.IK.B(29015), global::A.IK.B(174700))).ToString();
            this.SN.Text = (FO.OE(global::A.IK.B(29015), global::A.IK.B(174711))).ToString();
            this.SM.Text = (FO.OE(global::A.IK.B(29015), global::A.IK.B(155265))).ToString();
            this.CC.Text = (FO.OE(global::A.IK.B(29015), global::A.IK.B(174724))).ToString();
            this.EC.SelectedIndex = this.EC.Items.IndexOf(FO.OE(global::A.IK.B(29015), global::A.IK.B(174733)));
            string text = (FO.OE(global::A.IK.B(29015), global::A.IK.B(174750))).ToString();
            // Stored strings of other lengths leave the split boxes untouched. For example, a
            // 9-character phone value fills none of RE, ME or SE.
            if (text.Length == 6)
            {
                this.OE.Text = text.Substring(0, 3);
                this.PE.Text = text.Substring(3, 3);
            }
            text = (FO.OE(global::A.IK.B(29015), global::A.IK.B(174771))).ToString();
            if (text.Length == 10)
            {
                this.RE.Text = text.Substring(0, 3);
                this.ME.Text = text.Substring(3, 3);
                this.SE.Text = text.Substring(6, 4);
            }
            text = (FO.OE(global::A.IK.B(29015), global::A.IK.B(174790))).ToString();
            if (text.Length == 10)
            {
                this.QE.Text = text.Substring(0, 3);
                this.NE.Text = text.Substring(3, 3);
                this.UE.Text = text.Substring(6, 4);
            }
            this.LE.SelectedIndex = this.LE.Items.IndexOf(this.AS(FO.OE(global::A.IK.B(29015), global::A.IK.B(32581))));
            this.KC.SelectedIndex = this.KC.Items.IndexOf(this.AS(FO.OE(global::A.IK.B(29015), global::A.IK.B(174809))));
            this.MC.SelectedIndex = this.MC.Items.IndexOf(this.AS(FO.OE(global::A.IK.B(29015), global::A.IK.B(174822))));
            this.ValidateAddressPage();
        }

        /// <summary>
        /// An unselected JI returns without changing Next. A JI index above 1 enables Next without
        /// checking spouse fields. For indexes 0 and 1, Next depends on UC text or MH being
        /// checked.
        /// </summary>
        private void ValidateSpousePage()
        {
            if (this.JI.SelectedIndex == -1)
            {
                return;
            }
            this.K.EnableNextButton = Crownwood.Magic.Controls.WizardControl.Status.No;
            if (this.JI.SelectedIndex > 1)
            {
                this.K.EnableNextButton = Crownwood.Magic.Controls.WizardControl.Status.Yes;
                return;
            }
            if (this.JI.SelectedIndex != -1)
            {
                // The spouse SSN is checked only when all three groups hold exactly three
                // characters. Partial entries skip straight to the UC/MH test.
                if (this.GD.Text.Length == 3)
                {
                    if (this.FD.Text.Length == 3)
                    {
                        if (this.ED.Text.Length == 3)
                        {
                            int spouseSsn;
                            // The same numeric, non-zero and EOR.JH rules apply as for the main
                            // SSN. A failure clears the three groups and returns with Next still
                            // off.
                            if (!System.Int32.TryParse(this.GD.Text + this.FD.Text + this.ED.Text, out spouseSsn) || spouseSsn == 0 || !EOR.JH(spouseSsn))
                            {
                                this.FO.VE(global::A.UM.Error, global::A.VM.InvalidSSN);
                                this.GD.Text = (this.FD.Text = (this.ED.Text = ""));
                                this.GD.Focus();
                                return;
                            }
                            // SB holds the SSN from the main page, so entering the same number
                            // reports SamSSN and clears the spouse groups.
                            if (spouseSsn == this.SB)
                            {
                                this.FO.VE(global::A.UM.Error, global::A.VM.SamSSN);
                                this.GD.Text = (this.FD.Text = (this.ED.Text = ""));
                                this.GD.Focus();
                            }
                            if (this.AD.Text.Length == 4)
                            {
                                int birthYear = System.Convert.ToInt32(this.AD.Text);
                                // The spouse birth year is accepted only from 1900 to 2000
                                // inclusive, and only when four characters are present.
                                if (birthYear < 1900 || birthYear > 2000)
                                {
                                    this.FO.VE(global::A.UM.Error, global::A.VM.BadBirthDate);
                                    this.AD.Text = "";
                                    this.AD.Focus();
                                    return;
                                }
                            }
                        }
                    }
                }
                if (this.UC.Text.Length != 0 || this.MH.Checked)
                {
                    this.K.EnableNextButton = Crownwood.Magic.Controls.WizardControl.Status.Yes;
                    return;
                }
                this.K.EnableNextButton = Crownwood.Magic.Controls.WizardControl.Status.No;
                return;
            }
        }

        /// <summary>
        /// Returns true when the first and last characters are letters or digits and no '#' or
        /// '&amp;' appears anywhere. For example, "A1-B" passes and "A&amp;B" fails. The string
        /// must be non-empty, because the last index of an empty string is -1.
        /// </summary>
        public bool CP(string A)
        {
            char[] chars = A.ToCharArray();
            int lastIndex = chars.Length - 1;
            if ((!System.Char.IsLetter(chars[lastIndex]) && !System.Char.IsNumber(chars[lastIndex])) || (!System.Char.IsLetter(chars[0]) && !System.Char.IsNumber(chars[0])))
            {
                return false;
            }
            for (int i = 0; i <= lastIndex; i++)
            {
                if (chars[i] == '#')
                {
                    return false;
                }
                if (chars[i] == '&')
                {
                    return false;
                }
            }
            return true;
        }

        /// <summary>
        /// Requires a letter first and a letter or '.' last, with no digits, slashes, backslashes
        /// or '&amp;'. For example, "Jr." passes and "R2D2" fails. Other punctuation, such as an
        /// apostrophe, is allowed. The text must be non-empty.
        /// </summary>
        private bool IsValidName(string text)
        {
            char[] chars = text.ToCharArray();
            int lastIndex = chars.Length - 1;
            if ((!System.Char.IsLetter(chars[lastIndex]) && chars[lastIndex] != '.') || !System.Char.IsLetter(chars[0]))
            {
                return false;
            }
            if (chars[0] == '.')
            {
                return false;
            }
            for (int i = 0; i <= lastIndex; i++)
            {
                if (System.Char.IsNumber(chars[i]))
                {
                    return false;
                }
                if (chars[i] == '\\' || chars[i] == '/')
                {
                    return false;
                }
                if (chars[i] == '&')
                {
                    return false;
                }
            }
            return true;
        }

        /// <summary>
        /// Scans every character for '&amp;'. An empty string has no characters, so it returns
        /// true.
        /// </summary>
        private bool HasNoAmpersand(string text)
        {
            char[] chars = text.ToCharArray();
            int lastIndex = chars.Length - 1;
            for (int i = 0; i <= lastIndex; i++)
            {
                if (chars[i] == '&')
                {
                    return false;
                }
            }
            return true;
        }

        /// <summary>
        /// Fails on the first '\\', '/' or '&amp;' found. Any other text, including an empty
        /// string, returns true.
        /// </summary>
        private bool HasNoSlashOrAmpersand(string text)
        {
            char[] chars = text.ToCharArray();
            int lastIndex = chars.Length - 1;
            for (int i = 0; i <= lastIndex; i++)
            {
                if (chars[i] == '\\' || chars[i] == '/')
                {
                    return false;
                }
                if (chars[i] == '&')
                {
                    return false;
                }
            }
            return true;
        }
    }
}
