/*
 * A grid cell control that shows one tax slip amount as a label inside a panel and, when editable,
 * swaps that label for a text box on click. InitReadOnly and TslipGridAmount_MouseDown each
 * rebuild the panel so that it holds either the label or the editor, and ParseDollarValue formats
 * the text for both. When the text box loses focus, its value is parsed, the label is rebuilt, and
 * ProcessValueChanged is raised with the slip ID and line number given to the constructor. The
 * read-only or editable mode chosen in the constructor decides colors, cursors and which hover
 * tips appear.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

namespace ZenleRex
{
    public class TslipGridAmount : System.Windows.Forms.UserControl
    {
        /// <summary>
        /// Tax Slip Amount Ctrl for viewing/editing a tax slip amount in TfSlipsCtrl..
        /// </summary>
        private int _TSlipID;
        /// <summary>
        /// _TSlipID and _LineNumber are set only in the constructor; they serve solely to identify
        /// this cell to ProcessValueChanged subscribers.
        /// </summary>
        private int _LineNumber;
        /// <summary>
        /// AmntEdit_Leave writes this field directly, bypassing the Amount setter.
        /// </summary>
        private double _Amnt;
        /// <summary>
        /// Only adds a "%" suffix to formatted text; the stored number is never scaled.
        /// </summary>
        private bool _Percent;

        // any subscribers to this event will receive it when
        // the amount has been updated
        public event ProcessValueChangedEventHandler ProcessValueChanged = null;
        // Delegate declaration.
        public delegate void ProcessValueChangedEventHandler(
            object sender, int tSlipId, int lineNumber, double amount);

        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.TextBox AmntEdit;
        private System.Windows.Forms.Label amountLab;
        /// <summary>
        /// Assigned only for read-only cells, where it names the field in the hover tip.
        /// </summary>
        private string _tipTslip;
        private System.ComponentModel.Container components = null;

        /// <summary>
        /// Constructs TslipGridAmount object.
        /// </summary>
        /// <param name="tSlipId">Slip ID.</param>
        /// <param name="lineNumber">Line number.</param>
        /// <param name="amnt">Amount.</param>
        /// <param name="readOnly">Read Only.</param>
        /// <param name="tipTslip">Tip Tslip.</param>
        public TslipGridAmount(int tSlipId, int lineNumber, double amnt,
            bool readOnly, string tipTslip)
        {
            _Percent = false;

            _TSlipID = tSlipId;
            _LineNumber = lineNumber;
            _Amnt = amnt;
            
            //
            // Required for Windows Form Designer support
            //
            InitializeComponent();

            //
            // Initialize control
            //
            string aValue = "";

            // Zero becomes an empty string, so the label starts blank instead of showing 0.00.
            if (amnt != 0.0)
            {
                aValue = Convert.ToString(amnt);
            }

            if (readOnly == true)
            {
                // A read-only label gets no MouseDown handler, so clicking it cannot open the
                // editor.
                InitReadOnly(aValue, true);

                amountLab.ForeColor = Color.Green;
                panel1.BackColor = Color.WhiteSmoke;

                // Hover tips are wired only when a field name is supplied; an empty tipTslip
                // leaves the cell without a tooltip.
                if (tipTslip.Length > 0)
                {
                    panel1.MouseHover += new EventHandler(View_MouseHover);
                    panel1.MouseLeave += new EventHandler(View_MouseLeave);
                    amountLab.MouseHover += new EventHandler(View_MouseHover);
                    amountLab.MouseLeave += new EventHandler(View_MouseLeave);
                }

                _tipTslip = tipTslip;
                amountLab.Cursor = Cursors.No;
                panel1.Cursor = Cursors.No;
            }
            else
            {
                InitReadOnly(aValue, false);
                amountLab.ForeColor = Color.Blue;

                // Only editable cells get the panel MouseDown that swaps in the text box; the
                // label's own MouseDown is attached in InitReadOnly.
                panel1.MouseDown +=
                    new MouseEventHandler(TslipGridAmount_MouseDown);
                panel1.MouseHover += new EventHandler(Edit_MouseHover);
                panel1.MouseLeave += new EventHandler(View_MouseLeave);
                amountLab.MouseHover += new EventHandler(Edit_MouseHover);
                amountLab.MouseLeave += new EventHandler(View_MouseLeave);

                amountLab.Cursor = Cursors.IBeam;
                panel1.Cursor = Cursors.IBeam;
            }
        }

        /// <summary>
        /// Sets Percent to indicate this amount represents a percentage.
        /// </summary>
        public bool IsPercent
        {
            // Setting this does not redraw the label; the suffix appears the next time Amount is
            // set or the label is rebuilt.
            set
            {
                _Percent = value;
            }
        }

        /// <summary>
        /// Static, so one ToolTip is shared by every instance of this control.
        /// </summary>
        private static System.Windows.Forms.ToolTip toolTip1 =
            new System.Windows.Forms.ToolTip();

        #region Methods and Event Handlers
        /// <summary>
        /// validate numeric key press
        /// </summary>
        private bool IsKeyPressDataValid(string currText, char keyData)
        {
            // Digits and control keys such as Backspace always pass. A '.' or '-' passes only if
            // currText contains none yet, and any other character is rejected. The '-' check
            // counts occurrences only; it does not check position.
            if (!Char.IsDigit(keyData))
            {
                if (Char.IsControl(keyData) == false)
                {
                    if (keyData.Equals('.') && currText.IndexOf(".") == -1)
                    {
                        return true;
                    }
                    else if (keyData.Equals('-') && currText.IndexOf("-") == -1)
                    {
                        return true;
                    }
                    return false;
                }
            }
            return true;
        }

        private void AmntEdit_KeyPress(object sender,
            System.Windows.Forms.KeyPressEventArgs e)
        {
            TextBox tb = (sender as TextBox);
            if (tb == null)
            {
                e.Handled = true;
            }

            // When the whole text is selected, the keystroke will replace it, so validation runs
            // against an empty string. This lets '.' or '-' be typed over a selection that already
            // contains one.
            if (AmntEdit.SelectedText.Equals(tb.Text))
            {
                if (IsKeyPressDataValid("", e.KeyChar))
                {
                    e.Handled = false;
                }
                else
                {
                    e.Handled = true;
                }
            }
            else
            {
                if (IsKeyPressDataValid(tb.Text, e.KeyChar))
                {
                    e.Handled = false;
                }
                else
                {
                    e.Handled = true;
                }
            }
        }

        /// <summary>
        /// Despite its name, this method serves both modes: it always builds a fresh label, and
        /// ReadOnly only decides whether clicking that label opens the editor.
        /// </summary>
        private void InitReadOnly(string val, bool ReadOnly)
        {
            try
            {
                if (amountLab != null)
                {
                    if (this.panel1.Controls.Contains(amountLab))
                    {
                        this.panel1.Controls.Remove(amountLab);
                    }
                }
                if (AmntEdit != null)
                {
                    if (this.panel1.Controls.Contains(AmntEdit))
                    {
                        this.panel1.Controls.Remove(AmntEdit);
                    }
                }
            }
            catch (Exception)
            { }

            // A new Label is created on each call, so hover handlers attached to an earlier label
            // instance do not carry over; only the MouseDown below is attached here.
            amountLab = new Label();
            amountLab.Text = ParseDollarValue(val);
            
            amountLab.Location = new System.Drawing.Point(0, 6);
            amountLab.Name = "amountLb";
            amountLab.Size = new System.Drawing.Size(124, 14);
            amountLab.Font = new System.Drawing.Font(
                "Tahoma", 9F, System.Drawing.FontStyle.Bold,
                System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            amountLab.TabIndex = 0;
            amountLab.TextAlign = ContentAlignment.MiddleRight;

            // register event
            if (ReadOnly == false)
            {
                amountLab.MouseDown +=
                    new MouseEventHandler(TslipGridAmount_MouseDown);
            }

            try
            {
                // Clearing after the targeted removals guarantees that the new label is the
                // panel's only child.
                this.panel1.Controls.Clear();
            }
            catch (Exception)
            { }
            this.panel1.Controls.Add(amountLab);
        }

        public double Amount
        {
            get
            {
                return _Amnt;
            }
            set
            {
                // Zero is shown blank, as in the constructor; for other values, 12 becomes "12.00"
                // and 3.14159 becomes "3.14".
                string _Amt = "";

                _Amnt = value;
                if (value != 0.0)
                {
                    _Amt = Convert.ToString(_Amnt);
                }
                if (amountLab != null)
                {
                    amountLab.Text = ParseDollarValue(_Amt);
                }
            }
        }

        /// <summary>
        /// Pads or cuts the text to at most two decimals without rounding. For example, "7" becomes
        /// "7.00", "3.14159" is cut at the dot index 1 + 3 to give "3.14", and "2.5" stays "2.5"
        /// because padding happens only when there is no dot. Empty input or "0.0" returns "" with
        /// no percent suffix.
        /// </summary>
        private string ParseDollarValue(string val)
        {
            string ParsedText = string.Copy(val);

            if (val.Length == 0 || val.Equals("0.0"))
            {
                return "";
            }
            if (ParsedText.IndexOf(".") == -1)
            {
                ParsedText += ".00";
            }
            else if ((ParsedText.IndexOf(".") + 3) < ParsedText.Length)
            {
                ParsedText = ParsedText.Substring(
                    0, (ParsedText.IndexOf(".") + 3));
            }

            if (_Percent)
            {
                ParsedText += "%";
            }

            return ParsedText;
        }

        private void AmntEdit_Leave(object sender, System.EventArgs e)
        {
            double RetVal = 0.0;
            TextBox tb = (sender as TextBox);
            if (tb == null)
            {
                return;
            }
            // With empty text, the editor stays in the panel, and an amount of 0 is still stored
            // and reported.
            if (tb.Text.Length > 0)
            {
                // A "$" is stripped. Text that does not parse is replaced by "0.0", which already
                // has a dot, so it reaches InitReadOnly unchanged; ParseDollarValue then shows a
                // blank label, and the stored value becomes 0.
                tb.Text = tb.Text.Replace("$", "");
                double value;
                if (Double.TryParse(tb.Text, out value) == false)
                {
                    tb.Text = "0.0";
                }
                if (tb.Text.IndexOf(".") == -1)
                {
                    if (tb.Text.Length > 0)
                    {
                        tb.Text = tb.Text + ".00";
                    }
                }
                // The editor is replaced by a label that stays clickable and is recolored blue to
                // mark it editable.
                this.panel1.Controls.Remove(this.AmntEdit);
                InitReadOnly(tb.Text, false);
                amountLab.ForeColor = Color.Blue;

                try
                {
                    RetVal = Convert.ToDouble(tb.Text);
                }
                catch (Exception) { RetVal = 0.0; }
            }
            // The Amount getter returns this new value; the label was already updated from the
            // text above.
            this._Amnt = RetVal;
            try
            {
                // Subscribers receive the IDs fixed at construction. Any exception they throw is
                // swallowed, so leaving the box never propagates an error.
                if (ProcessValueChanged != null)
                {
                    ProcessValueChanged(this, _TSlipID, _LineNumber, RetVal);
                }
            }
            catch (Exception) { }
        }

        private void TslipGridAmount_MouseDown(object sender, MouseEventArgs e)
        {
            try
            {
                if (amountLab != null)
                {
                    if (this.panel1.Controls.Contains(amountLab))
                    {
                        this.panel1.Controls.Remove(amountLab);
                    }
                }
                if (AmntEdit != null)
                {
                    if (this.panel1.Controls.Contains(AmntEdit))
                    {
                        this.panel1.Controls.Remove(AmntEdit);
                    }
                }
            }
            catch (Exception)
            { }

            AmntEdit = new TextBox();

            AmntEdit.BorderStyle = BorderStyle.None;
            AmntEdit.Location = new System.Drawing.Point(3, 6);
            AmntEdit.Name = "edit";
            AmntEdit.Size = new System.Drawing.Size(124, 14);
            AmntEdit.TabIndex = 0;
            // _Percent is cleared around the formatting so the editor text has no '%', which both
            // the key filter and Double.TryParse would reject; it is then restored for the label
            // rebuilt on Leave.
            bool p = _Percent;
            _Percent = false;
            // Unlike the label, a zero amount is not blanked here: Convert.ToString gives "0",
            // which is padded to "0.00".
            AmntEdit.Text = ParseDollarValue(Convert.ToString(_Amnt));
            _Percent = p;

            AmntEdit.Font = new System.Drawing.Font(
                "Tahoma", 9F, System.Drawing.FontStyle.Bold,
                System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            AmntEdit.ForeColor = Color.Blue;
            AmntEdit.KeyPress +=
                new KeyPressEventHandler(AmntEdit_KeyPress);
            AmntEdit.Leave += new System.EventHandler(AmntEdit_Leave);
            AmntEdit.TextAlign = HorizontalAlignment.Right;
            try
            {
                this.panel1.Controls.Clear();
            }
            catch (Exception) { }
            this.panel1.Controls.Add(AmntEdit);
            // Focusing the box arms the Leave handler that writes the value back. SelectAll makes
            // the first keystroke replace the whole value, which matches the selected-text branch
            // in AmntEdit_KeyPress.
            AmntEdit.Focus();
            AmntEdit.SelectAll();
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }
        #endregion Event Handling

        #region Component Designer generated code
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.panel1 = new System.Windows.Forms.Panel();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.BackColor = System.Drawing.SystemColors.Window;
            this.panel1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(140, 31);
            this.panel1.TabIndex = 0;
            // 
            // TslipGridAmount
            // 
            this.Controls.Add(this.panel1);
            this.Name = "TslipGridAmount";
            this.Size = new System.Drawing.Size(140, 31);
            this.panel1.ResumeLayout(false);
            this.ResumeLayout(false);

        }
        #endregion

        // display tool tip while over ctrl button
        private void View_MouseHover(object sender, System.EventArgs e)
        {
            string msg;
            // TSlipCtrl.ISFRENCH picks the message language; _tipTslip supplies the field name
            // shown in the tip.
            if (TSlipCtrl.ISFRENCH)
            {
                msg = "Cliquez pour voir le champ " + _tipTslip +
                    "\r\n d'un T-slip associé.";
            }
            else
            {
                msg = "Click to view " + _tipTslip +
                    " of \r\n the associated T-slip.";
            }
            // A zero delay shows the tip at once. Because toolTip1 is shared, this setting applies
            // to every cell.
            toolTip1.InitialDelay = 0;
            toolTip1.SetToolTip(sender as Control, msg);
        }

        private void Edit_MouseHover(object sender, System.EventArgs e)
        {
            string msg;
            if (TSlipCtrl.ISFRENCH)
            {
                msg = "Cliquez pour editer la valeur.";
            }
            else
            {
                msg = "Click to edit the value.";
            }
            toolTip1.InitialDelay = 0;
            toolTip1.SetToolTip(sender as Control, msg);
        }

        // remove tool tip
        private void View_MouseLeave(object sender, System.EventArgs e)
        {
            // RemoveAll acts on the shared static ToolTip, so leaving any one cell clears the tips
            // registered by all cells.
            toolTip1.RemoveAll();
        }
    }
}
