/*
 * Wizard page handlers that move the FID-PIN and FID-QUARTPIN codes and the INS-RDENTITY flag
 * string between the tax engine's FID-STATE fields and the form's radio buttons and check boxes.
 * Each page has a load handler that reads the stored value through taxEngineManager.GetData and
 * sets the controls. A matching submit handler turns the controls back into codes and writes them
 * with SetData. A check-change handler rewrites the PIN codes as soon as a filer or PIN choice
 * changes, and can also write to the spouse return when returns are linked. The Indiana handlers
 * share the indianaPageInitialized field, which both submit and page change reset to false.
 */
using System;
using System.Data;
using System.Drawing.Text;
using System.Resources;
using System.Windows.Forms;

using Crownwood.Magic.Common;
using Crownwood.Magic.Controls;
using Crownwood.Magic.Docking;
using Crownwood.Magic.Menus;

using Microsoft.Win32;
using TaxEngine;

namespace ZenleRex
{
    public partial class TaxWizard : Form
    {
        /// <summary>
        /// Writes FID-PIN from the PIN radio choice, then may overwrite FID-PIN and FID-QUARTPIN
        /// from the filer and quarterly choices; when both blocks write FID-PIN, the later
        /// filer-based value is the one left stored.
        /// </summary>
        private void radioButton57_CheckedChanged(object sender, System.EventArgs e)
        {
            // Both original codes are read before any write below, so the checks further down
            // compare against the values stored before this handler ran, not against the write
            // just made.
            string origPinno = taxEngineManager.GetData("FID-STATE", "FID-PIN").ToString();
            string origQuartpin = taxEngineManager.GetData("FID-STATE", "FID-QUARTPIN").ToString();

            if (rbIndividualPin.Checked)
            {
                taxEngineManager.SetData("FID-STATE", "FID-PIN", 0, "0");
            }
            else if (rbChap141Pin.Checked)
            {
                taxEngineManager.SetData("FID-STATE", "FID-PIN", 0, "2");
            }

            // The filer choice rewrites FID-PIN only when no code was stored or the stored code
            // disagrees with it; for example origPinno "0" with rbChap141Filer checked writes "2",
            // while "0" with rbIndividualFiler checked keeps the value from the block above. A
            // stored "1" matches neither test, so only the PIN choice above can change it.
            if ((origPinno.Length == 0) ||
                ((rbChap141Filer.Checked && origPinno.Equals("0")) ||
                 (rbIndividualFiler.Checked && origPinno.Equals("2"))))
            {
                if (rbIndividualFiler.Checked)
                {
                    taxEngineManager.SetData("FID-STATE", "FID-PIN", 0, "0");
                    // With linked returns, choosing the individual filer also sets the spouse
                    // return's FID-PIN to "2" while this return gets "0".
                    if (taxEngineManager.IsLinkedReturns)
                        taxEngineManager.SetData(taxEngineManager.SpouseReturnId, "FID-STATE", "FID-PIN", 0, "2");
                }
                else if (rbChap141Filer.Checked)
                {
                    taxEngineManager.SetData("FID-STATE", "FID-PIN", 0, "2");
                }
            }

            // The same rule applies to the quarterly code: it is written only when empty or when a
            // stored "0" or "2" disagrees with the quarterly choice, and this block looks only at
            // the quarterly buttons.
            if ((origQuartpin.Length == 0) ||
                ((rbChap141Quarterly.Checked && origQuartpin.Equals("0")) ||
                 (rbIndividualQuarterly.Checked && origQuartpin.Equals("2"))))
            {
                if (rbIndividualQuarterly.Checked)
                {
                    taxEngineManager.SetData("FID-STATE", "FID-QUARTPIN", 0, "0");
                }
                else if (rbChap141Quarterly.Checked)
                {
                    taxEngineManager.SetData("FID-STATE", "FID-QUARTPIN", 0, "2");
                }
            }

        }

        /// <summary>
        /// Shows the stored codes on the PIN page: "0" checks the first button of each pair, "1"
        /// the second, and any other value, empty included, clears both.
        /// </summary>
        private void OnLoadFidPinnoWizardPageData(object sender, System.EventArgs e)
        {
            string pinno = taxEngineManager.GetData("FID-STATE", "FID-PIN").ToString();
            string quartpin = taxEngineManager.GetData("FID-STATE", "FID-QUARTPIN").ToString();

            if (pinno == "0")
            {
                rbIndividual.Checked = true;
                rbBankingInstitution.Checked = false;
            }
            else if (pinno == "1")
            {
                rbIndividual.Checked = false;
                rbBankingInstitution.Checked = true;
            }
            else
            {
                rbIndividual.Checked = false;
                rbBankingInstitution.Checked = false;
            }

            if (quartpin == "0")
            {
                rbSubChapSIndividual.Checked = true;
                rbSubChapSCorp.Checked = false;
            }
            else if (quartpin == "1")
            {
                rbSubChapSIndividual.Checked = false;
                rbSubChapSCorp.Checked = true;
            }
            else
            {
                rbSubChapSIndividual.Checked = false;
                rbSubChapSCorp.Checked = false;
            }

            // Next is enabled whatever was loaded, so the page can be left with neither button of
            // a pair checked.
            wizardControl1.EnableNextButton = WizardControl.Status.Yes;
        }

        /// <summary>
        /// Inverse of the load mapping: the first button gives "0", the second "1", and neither
        /// gives "2", so a stored "2" loads as two cleared buttons and is written back unchanged.
        /// </summary>
        private void OnSubmitFidPinnoWizardPage(object sender, System.EventArgs e)
        {
            if (rbSubChapSIndividual.Checked)
            {
                taxEngineManager.SetData("FID-STATE", "FID-QUARTPIN", 0, "0");
            }
            else if (rbSubChapSCorp.Checked)
            {
                taxEngineManager.SetData("FID-STATE", "FID-QUARTPIN", 0, "1");
            }
            else
            {
                taxEngineManager.SetData("FID-STATE", "FID-QUARTPIN", 0, "2");
            }

            if (rbIndividual.Checked)
            {
                taxEngineManager.SetData("FID-STATE", "FID-PIN", "0");
            }
            else if (rbBankingInstitution.Checked)
            {
                taxEngineManager.SetData("FID-STATE", "FID-PIN", "1");
            }
            else
            {
                taxEngineManager.SetData("FID-STATE", "FID-PIN", "2");
            }
        }

        /// <summary>
        /// Loads INS-RDENTITY as a string of characters where the character at position i drives
        /// the i-th check box, from checkBox345 to checkBox361; any character other than "1" reads
        /// as unchecked.
        /// </summary>
        private void OnLoadIndianaWizardPageData(object sender, System.EventArgs e)
        {
            wizardControl1.EnableNextButton = WizardControl.Status.Yes;
            wizardControl1.EnableFinishButton = WizardControl.Status.Yes;

            string racialdata = taxEngineManager.GetData("FID-STATE", "INS-RDENTITY").ToString();
            // An empty field is replaced by a stored string of zeros, so a first visit leaves the
            // boxes unchecked and the field is no longer empty on the next load.
            if (racialdata.Length == 0)
            {
                racialdata = "000000000000000000";
                taxEngineManager.SetData("FID-STATE", "INS-RDENTITY", 0, racialdata);
            }

            // Substring throws once the string is shorter than the position asked for, and the
            // empty catch then stops at that box, so earlier boxes take the stored flags and later
            // ones keep their previous state; for example a 5-character value sets only
            // checkBox345 to checkBox349.
            try
            {
                checkBox345.Checked = racialdata.Substring(0, 1).Equals("1");
                checkBox346.Checked = racialdata.Substring(1, 1).Equals("1");
                checkBox347.Checked = racialdata.Substring(2, 1).Equals("1");
                checkBox348.Checked = racialdata.Substring(3, 1).Equals("1");
                checkBox349.Checked = racialdata.Substring(4, 1).Equals("1");
                checkBox350.Checked = racialdata.Substring(5, 1).Equals("1");
                checkBox351.Checked = racialdata.Substring(6, 1).Equals("1");
                checkBox352.Checked = racialdata.Substring(7, 1).Equals("1");
                checkBox353.Checked = racialdata.Substring(8, 1).Equals("1");
                checkBox354.Checked = racialdata.Substring(9, 1).Equals("1");
                checkBox355.Checked = racialdata.Substring(10, 1).Equals("1");
                checkBox356.Checked = racialdata.Substring(11, 1).Equals("1");
                checkBox357.Checked = racialdata.Substring(12, 1).Equals("1");
                checkBox358.Checked = racialdata.Substring(13, 1).Equals("1");
                checkBox359.Checked = racialdata.Substring(14, 1).Equals("1");
                checkBox360.Checked = racialdata.Substring(15, 1).Equals("1");
                checkBox361.Checked = racialdata.Substring(16, 1).Equals("1");
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Builds the flag string in the same box order the load handler reads, one "1" or "0" per
        /// box, so loading the saved value restores the same boxes.
        /// </summary>
        private void OnSubmitIndianaWizardPage(object sender, System.EventArgs e)
        {
            string racialdata = "";

            racialdata += checkBox345.Checked ? "1" : "0";
            racialdata += checkBox346.Checked ? "1" : "0";
            racialdata += checkBox347.Checked ? "1" : "0";
            racialdata += checkBox348.Checked ? "1" : "0";
            racialdata += checkBox349.Checked ? "1" : "0";
            racialdata += checkBox350.Checked ? "1" : "0";
            racialdata += checkBox351.Checked ? "1" : "0";
            racialdata += checkBox352.Checked ? "1" : "0";
            racialdata += checkBox353.Checked ? "1" : "0";
            racialdata += checkBox354.Checked ? "1" : "0";
            racialdata += checkBox355.Checked ? "1" : "0";
            racialdata += checkBox356.Checked ? "1" : "0";
            racialdata += checkBox357.Checked ? "1" : "0";
            racialdata += checkBox358.Checked ? "1" : "0";
            racialdata += checkBox359.Checked ? "1" : "0";
            racialdata += checkBox360.Checked ? "1" : "0";
            racialdata += checkBox361.Checked ? "1" : "0";

            // GetData returns an object, and string.Equals(object) is true only for a string with
            // the same characters, so the field is written only when the flags differ from what is
            // stored.
            if (!racialdata.Equals(taxEngineManager.GetData("FID-STATE", "INS-RDENTITY")))
            {
                taxEngineManager.SetData("FID-STATE", "INS-RDENTITY", 0, racialdata);
            }

            // Copies each box into a radio button's Tag as the text "true" or "false"; the pairs
            // do not follow numeric order, for example radioButton332 takes checkBox359 and
            // radioButton361 takes checkBox348.
            radioButton345.Tag = checkBox345.Checked ? "true" : "false";
            radioButton332.Tag = checkBox359.Checked ? "true" : "false";
            radioButton344.Tag = checkBox346.Checked ? "true" : "false";
            radioButton343.Tag = checkBox347.Checked ? "true" : "false";
            radioButton342.Tag = checkBox349.Checked ? "true" : "false";
            radioButton341.Tag = checkBox350.Checked ? "true" : "false";
            radioButton361.Tag = checkBox348.Checked ? "true" : "false";
            radioButton340.Tag = checkBox351.Checked ? "true" : "false";
            radioButton339.Tag = checkBox352.Checked ? "true" : "false";
            radioButton338.Tag = checkBox353.Checked ? "true" : "false";
            radioButton336.Tag = checkBox355.Checked ? "true" : "false";
            radioButton337.Tag = checkBox354.Checked ? "true" : "false";
            radioButton334.Tag = checkBox357.Checked ? "true" : "false";
            radioButton333.Tag = checkBox358.Checked ? "true" : "false";
            radioButton335.Tag = checkBox356.Checked ? "true" : "false";
            radioButton331.Tag = checkBox360.Checked ? "true" : "false";
            radioButton330.Tag = checkBox361.Checked ? "true" : "false";

            // Marks the Indiana page as not initialized after submit, the same reset the
            // page-change handler makes.
            indianaPageInitialized = false;

        }

        /// <summary>
        /// Any page change clears indianaPageInitialized.
        /// </summary>
        private void OnIndianaPageChanged(object sender, System.EventArgs e)
        {
            indianaPageInitialized = false;
        }

    }
}
