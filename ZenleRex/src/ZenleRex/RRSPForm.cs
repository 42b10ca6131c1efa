using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.Data;
using ZenleRex.TaxEngine;

namespace ZenleRex
{
	public class RRSPForm : System.Windows.Forms.UserControl
	{
		private System.Windows.Forms.GroupBox gbxRRSP;
		private System.Windows.Forms.Label lblTopRow;
		private System.Windows.Forms.TextBox txtMaxRRSP;
		private System.Windows.Forms.GroupBox gbxUnusedContrib;
		private System.Windows.Forms.Label label5;
		private System.Windows.Forms.Label label9;
		private System.Windows.Forms.TextBox txtPreviousYears;
		private System.Windows.Forms.TextBox txtCurrrentYear;
		private System.ComponentModel.Container components = null;
		private System.Windows.Forms.GroupBox gbxContribToSpouse;
		private System.Windows.Forms.TextBox txtTransferredFromSpouse;
		private System.Windows.Forms.Label label15;
		private System.Windows.Forms.CheckBox ckbContribBased;
		private System.Windows.Forms.GroupBox gbxMyContributions;
		private System.Windows.Forms.TextBox txtContributions1to60DaysAfter;
		private System.Windows.Forms.Label label17;
		private System.Windows.Forms.GroupBox gbxRRSPContributions;
		private System.Windows.Forms.TextBox txtContribSpouse1to60DaysAfter;
		private System.Windows.Forms.TextBox txtContribSpouseCurrentYear;
		private System.Windows.Forms.Label label3;
		private System.Windows.Forms.Label label4;
	    private TaxEngineManager _taxEngine;
		
		/// <summary>
		/// _taxEngine stays null with this constructor.
		/// </summary>
		public RRSPForm()
		{
			// This call is required by the Windows.Forms Designer.
			InitializeComponent();

			ShowLabelText();
		}

		public RRSPForm(TaxEngineManager taxEngine)
		{
			InitializeComponent();
		    _taxEngine = taxEngine;
		    ShowLabelText();
		}

		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if (disposing)
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Component Designer generated code
		/// <summary> 
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.gbxRRSP = new System.Windows.Forms.GroupBox();
			this.txtMaxRRSP = new System.Windows.Forms.TextBox();
			this.lblTopRow = new System.Windows.Forms.Label();
			this.gbxContribToSpouse = new System.Windows.Forms.GroupBox();
			this.txtTransferredFromSpouse = new System.Windows.Forms.TextBox();
			this.txtPreviousYears = new System.Windows.Forms.TextBox();
			this.label15 = new System.Windows.Forms.Label();
			this.label4 = new System.Windows.Forms.Label();
			this.gbxMyContributions = new System.Windows.Forms.GroupBox();
			this.ckbContribBased = new System.Windows.Forms.CheckBox();
			this.txtContribSpouseCurrentYear = new System.Windows.Forms.TextBox();
			this.label17 = new System.Windows.Forms.Label();
			this.gbxUnusedContrib = new System.Windows.Forms.GroupBox();
			this.txtContributions1to60DaysAfter = new System.Windows.Forms.TextBox();
			this.label5 = new System.Windows.Forms.Label();
			this.gbxRRSPContributions = new System.Windows.Forms.GroupBox();
			this.txtCurrrentYear = new System.Windows.Forms.TextBox();
			this.txtContribSpouse1to60DaysAfter = new System.Windows.Forms.TextBox();
			this.label9 = new System.Windows.Forms.Label();
			this.label3 = new System.Windows.Forms.Label();
			this.gbxRRSP.SuspendLayout();
			this.gbxContribToSpouse.SuspendLayout();
			this.gbxMyContributions.SuspendLayout();
			this.gbxUnusedContrib.SuspendLayout();
			this.gbxRRSPContributions.SuspendLayout();
			this.SuspendLayout();
			// 
			// gbxRRSP
			// 
			this.gbxRRSP.Controls.Add(this.txtMaxRRSP);
			this.gbxRRSP.Controls.Add(this.lblTopRow);
			this.gbxRRSP.ForeColor = System.Drawing.Color.Blue;
			this.gbxRRSP.Location = new System.Drawing.Point(56, 63);
			this.gbxRRSP.Name = "gbxRRSP";
			this.gbxRRSP.Size = new System.Drawing.Size(544, 77);
			this.gbxRRSP.TabIndex = 0;
			this.gbxRRSP.TabStop = false;
			// 
			// txtMaxRRSP
			// 
			this.txtMaxRRSP.BackColor = System.Drawing.SystemColors.Window;
			this.txtMaxRRSP.Location = new System.Drawing.Point(384, 44);
			this.txtMaxRRSP.MaxLength = 8;
			this.txtMaxRRSP.Name = "txtMaxRRSP";
			this.txtMaxRRSP.Size = new System.Drawing.Size(152, 20);
			this.txtMaxRRSP.TabIndex = 1;
			this.txtMaxRRSP.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.txtMaxRRSP.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtAllowableContrib_KeyPress);
			this.txtMaxRRSP.TextChanged += new System.EventHandler(this.txtAllowableContrib_TextChanged);
			// 
			// lblTopRow
			// 
			this.lblTopRow.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lblTopRow.Location = new System.Drawing.Point(24, 16);
			this.lblTopRow.Name = "lblTopRow";
			this.lblTopRow.Size = new System.Drawing.Size(354, 58);
			this.lblTopRow.TabIndex = 0;
			this.lblTopRow.Text = "Allowable RRSP contribution for 2003 based on your last year\'s  earned income - " +
				"if you did not supply last year\'s return.";
			// 
			// gbxContribToSpouse
			// 
			this.gbxContribToSpouse.Controls.Add(this.txtTransferredFromSpouse);
			this.gbxContribToSpouse.Controls.Add(this.txtPreviousYears);
			this.gbxContribToSpouse.Controls.Add(this.label15);
			this.gbxContribToSpouse.Controls.Add(this.label4);
			this.gbxContribToSpouse.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.gbxContribToSpouse.ForeColor = System.Drawing.Color.Blue;
			this.gbxContribToSpouse.Location = new System.Drawing.Point(56, 146);
			this.gbxContribToSpouse.Name = "gbxContribToSpouse";
			this.gbxContribToSpouse.Size = new System.Drawing.Size(544, 84);
			this.gbxContribToSpouse.TabIndex = 1;
			this.gbxContribToSpouse.TabStop = false;
			this.gbxContribToSpouse.Text = "Contribution to my spouse\'s RRSP";
			// 
			// txtTransferredFromSpouse
			// 
			this.txtTransferredFromSpouse.BackColor = System.Drawing.SystemColors.Window;
			this.txtTransferredFromSpouse.Location = new System.Drawing.Point(384, 52);
			this.txtTransferredFromSpouse.MaxLength = 8;
			this.txtTransferredFromSpouse.Name = "txtTransferredFromSpouse";
			this.txtTransferredFromSpouse.Size = new System.Drawing.Size(152, 20);
			this.txtTransferredFromSpouse.TabIndex = 3;
			this.txtTransferredFromSpouse.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.txtTransferredFromSpouse.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtTransfered_KeyPress);
			this.txtTransferredFromSpouse.TextChanged += new System.EventHandler(this.txtAllowableContrib_TextChanged);
			// 
			// txtPreviousYears
			// 
			this.txtPreviousYears.BackColor = System.Drawing.SystemColors.Window;
			this.txtPreviousYears.Location = new System.Drawing.Point(384, 16);
			this.txtPreviousYears.MaxLength = 8;
			this.txtPreviousYears.Name = "txtPreviousYears";
			this.txtPreviousYears.Size = new System.Drawing.Size(152, 20);
			this.txtPreviousYears.TabIndex = 2;
			this.txtPreviousYears.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.txtPreviousYears.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtPreviousRRSP_KeyPress);
			this.txtPreviousYears.TextChanged += new System.EventHandler(this.txtAllowableContrib_TextChanged);
			// 
			// label15
			// 
			this.label15.Location = new System.Drawing.Point(32, 52);
			this.label15.Name = "label15";
			this.label15.Size = new System.Drawing.Size(274, 23);
			this.label15.TabIndex = 1;
			this.label15.Text = "Transferred from my spouse";
			// 
			// label4
			// 
			this.label4.Location = new System.Drawing.Point(32, 24);
			this.label4.Name = "label4";
			this.label4.Size = new System.Drawing.Size(274, 23);
			this.label4.TabIndex = 0;
			this.label4.Text = "Prior to 1 March 2004";
			// 
			// gbxMyContributions
			// 
			this.gbxMyContributions.Controls.Add(this.ckbContribBased);
			this.gbxMyContributions.Controls.Add(this.txtContribSpouseCurrentYear);
			this.gbxMyContributions.Controls.Add(this.label17);
			this.gbxMyContributions.ForeColor = System.Drawing.Color.Blue;
			this.gbxMyContributions.Location = new System.Drawing.Point(56, 236);
			this.gbxMyContributions.Name = "gbxMyContributions";
			this.gbxMyContributions.Size = new System.Drawing.Size(544, 40);
			this.gbxMyContributions.TabIndex = 2;
			this.gbxMyContributions.TabStop = false;
			// 
			// ckbContribBased
			// 
			this.ckbContribBased.Checked = true;
			this.ckbContribBased.CheckState = System.Windows.Forms.CheckState.Checked;
			this.ckbContribBased.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.ckbContribBased.Location = new System.Drawing.Point(20, 12);
			this.ckbContribBased.Name = "ckbContribBased";
			this.ckbContribBased.Size = new System.Drawing.Size(200, 24);
			this.ckbContribBased.TabIndex = 2;
			this.ckbContribBased.Text = "RRSP contribution based on max";
			this.ckbContribBased.CheckedChanged += new System.EventHandler(this.ckbContribBased_CheckedChanged);
			// 
			// txtContribSpouseCurrentYear
			// 
			this.txtContribSpouseCurrentYear.BackColor = System.Drawing.SystemColors.Window;
			this.txtContribSpouseCurrentYear.Location = new System.Drawing.Point(384, 12);
			this.txtContribSpouseCurrentYear.MaxLength = 8;
			this.txtContribSpouseCurrentYear.Name = "txtContribSpouseCurrentYear";
			this.txtContribSpouseCurrentYear.Size = new System.Drawing.Size(152, 20);
			this.txtContribSpouseCurrentYear.TabIndex = 1;
			this.txtContribSpouseCurrentYear.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.txtContribSpouseCurrentYear.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtContribToSpouse_KeyPress);
			this.txtContribSpouseCurrentYear.TextChanged += new System.EventHandler(this.txtAllowableContrib_TextChanged);
			// 
			// label17
			// 
			this.label17.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.label17.Location = new System.Drawing.Point(225, 15);
			this.label17.Name = "label17";
			this.label17.Size = new System.Drawing.Size(165, 23);
			this.label17.TabIndex = 0;
			this.label17.Text = "make in 61 days after 2003";
			// 
			// gbxUnusedContrib
			// 
			this.gbxUnusedContrib.Controls.Add(this.txtContributions1to60DaysAfter);
			this.gbxUnusedContrib.Controls.Add(this.label5);
			this.gbxUnusedContrib.ForeColor = System.Drawing.Color.Blue;
			this.gbxUnusedContrib.Location = new System.Drawing.Point(56, 17);
			this.gbxUnusedContrib.Name = "gbxUnusedContrib";
			this.gbxUnusedContrib.Size = new System.Drawing.Size(544, 40);
			this.gbxUnusedContrib.TabIndex = 2;
			this.gbxUnusedContrib.TabStop = false;
			// 
			// txtContributions1to60DaysAfter
			// 
			this.txtContributions1to60DaysAfter.BackColor = System.Drawing.SystemColors.Window;
			this.txtContributions1to60DaysAfter.Location = new System.Drawing.Point(384, 12);
			this.txtContributions1to60DaysAfter.MaxLength = 8;
			this.txtContributions1to60DaysAfter.Name = "txtContributions1to60DaysAfter";
			this.txtContributions1to60DaysAfter.Size = new System.Drawing.Size(152, 20);
			this.txtContributions1to60DaysAfter.TabIndex = 1;
			this.txtContributions1to60DaysAfter.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.txtContributions1to60DaysAfter.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtContributions_KeyPress);
			this.txtContributions1to60DaysAfter.TextChanged += new System.EventHandler(this.txtAllowableContrib_TextChanged);
			// 
			// label5
			// 
			this.label5.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.label5.Location = new System.Drawing.Point(26, 12);
			this.label5.Name = "label5";
			this.label5.Size = new System.Drawing.Size(334, 23);
			this.label5.TabIndex = 0;
			this.label5.Text = "Unused RRSP contributions from prior years (from NOA)";
			// 
			// gbxRRSPContributions
			// 
			this.gbxRRSPContributions.Controls.Add(this.txtCurrrentYear);
			this.gbxRRSPContributions.Controls.Add(this.txtContribSpouse1to60DaysAfter);
			this.gbxRRSPContributions.Controls.Add(this.label9);
			this.gbxRRSPContributions.Controls.Add(this.label3);
			this.gbxRRSPContributions.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.gbxRRSPContributions.ForeColor = System.Drawing.Color.Blue;
			this.gbxRRSPContributions.Location = new System.Drawing.Point(56, 296);
			this.gbxRRSPContributions.Name = "gbxRRSPContributions";
			this.gbxRRSPContributions.Size = new System.Drawing.Size(544, 84);
			this.gbxRRSPContributions.TabIndex = 4;
			this.gbxRRSPContributions.TabStop = false;
			this.gbxRRSPContributions.Text = "My RRSP contributions";
			// 
			// txtCurrrentYear
			// 
			this.txtCurrrentYear.BackColor = System.Drawing.SystemColors.Window;
			this.txtCurrrentYear.Location = new System.Drawing.Point(384, 52);
			this.txtCurrrentYear.MaxLength = 8;
			this.txtCurrrentYear.Name = "txtCurrrentYear";
			this.txtCurrrentYear.Size = new System.Drawing.Size(152, 20);
			this.txtCurrrentYear.TabIndex = 3;
			this.txtCurrrentYear.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.txtCurrrentYear.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtContribCurrentRRSP_KeyPress);
			// 
			// txtContribSpouse1to60DaysAfter
			// 
			this.txtContribSpouse1to60DaysAfter.BackColor = System.Drawing.SystemColors.Window;
			this.txtContribSpouse1to60DaysAfter.Location = new System.Drawing.Point(384, 16);
			this.txtContribSpouse1to60DaysAfter.MaxLength = 8;
			this.txtContribSpouse1to60DaysAfter.Name = "txtContribSpouse1to60DaysAfter";
			this.txtContribSpouse1to60DaysAfter.Size = new System.Drawing.Size(152, 20);
			this.txtContribSpouse1to60DaysAfter.TabIndex = 2;
			this.txtContribSpouse1to60DaysAfter.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.txtContribSpouse1to60DaysAfter.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtContribSpouse1to60DaysAfter_KeyPress);
			// 
			// label9
			// 
			this.label9.Location = new System.Drawing.Point(32, 52);
			this.label9.Name = "label9";
			this.label9.Size = new System.Drawing.Size(274, 23);
			this.label9.TabIndex = 1;
			this.label9.Text = "Made in the current tax year (at year end)";
			// 
			// label3
			// 
			this.label3.Location = new System.Drawing.Point(32, 24);
			this.label3.Name = "label3";
			this.label3.Size = new System.Drawing.Size(274, 23);
			this.label3.TabIndex = 0;
			this.label3.Text = "Within 1 day or 2004";
			// 
			// RRSPForm
			// 
			this.BackColor = System.Drawing.SystemColors.Control;
			this.Controls.Add(this.gbxRRSPContributions);
			this.Controls.Add(this.gbxContribToSpouse);
			this.Controls.Add(this.gbxRRSP);
			this.Controls.Add(this.gbxMyContributions);
			this.Controls.Add(this.gbxUnusedContrib);
			this.Name = "RRSPForm";
			this.Size = new System.Drawing.Size(660, 397);
			this.Enter += new System.EventHandler(this.RRSPForm_Enter);
			this.GotFocus += new System.EventHandler(this.RRSPForm_GotFocus);
			this.Leave += new System.EventHandler(this.RRSPForm_Leave);
			this.gbxRRSP.ResumeLayout(false);
			this.gbxRRSP.PerformLayout();
			this.gbxContribToSpouse.ResumeLayout(false);
			this.gbxContribToSpouse.PerformLayout();
			this.gbxMyContributions.ResumeLayout(false);
			this.gbxMyContributions.PerformLayout();
			this.gbxUnusedContrib.ResumeLayout(false);
			this.gbxUnusedContrib.PerformLayout();
			this.gbxRRSPContributions.ResumeLayout(false);
			this.gbxRRSPContributions.PerformLayout();
			this.ResumeLayout(false);

		}

		
        #endregion

        #region KEYPRESS
        /// <summary>
        /// This box and txtCurrrentYear use UtilityCtrl.IsAmount instead of ValidKeyforContrib.
        /// They have no TextChanged handler, so they are neither trimmed nor included in the
        /// recalculation.
        /// </summary>
        private void txtContribSpouse1to60DaysAfter_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
		{
            if (UtilityCtrl.IsAmount(txtContribSpouse1to60DaysAfter.Text, e.KeyChar)) e.Handled = false;
            else e.Handled = true;
		}

		private void txtContributions_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
		{
            if (ValidKeyforContrib(txtContributions1to60DaysAfter.Text, e.KeyChar)) e.Handled = false;
            else e.Handled = true;
		}

		private void txtContribToSpouse_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
		{
            if (ValidKeyforContrib(txtContribSpouseCurrentYear.Text, e.KeyChar)) e.Handled = false;
            else e.Handled = true;
		}

		private void txtTransfered_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
		{
            if (ValidKeyforContrib(txtTransferredFromSpouse.Text, e.KeyChar)) e.Handled = false;
            else e.Handled = true;
		}

		/// <summary>
		/// Accepts digits, control keys such as Backspace, and at most one '.'. The number of
		/// decimals is not limited here; the TextChanged handler trims it to two.
		/// </summary>
		private bool ValidKeyforContrib(string text, char c)
		{
			if(! Char.IsDigit(c) && ! Char.IsControl(c) && ! c.Equals('.'))
				return false;
			else if(c.Equals('.') && text.IndexOf(".") != -1) 
				return false;
			return true;
		}

		private void txtContribCurrentRRSP_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
		{
            if (UtilityCtrl.IsAmount(txtCurrrentYear.Text, e.KeyChar)) e.Handled = false;
            else e.Handled = true;
		}

		private void txtAllowableContrib_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
		{
			if (ValidKeyforContrib(this.txtMaxRRSP.Text, e.KeyChar)) 
				e.Handled = false;
			else
				e.Handled = true;
		}

		private void txtPreviousRRSP_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
		{
			if (ValidKeyforContrib(this.txtPreviousYears.Text, e.KeyChar)) 
				e.Handled = false;
			else
				e.Handled = true;
		}

		#endregion


		/// <summary>
		/// Empty boxes count as 0. The spouse amount is capped at max + unused + transferred.
		/// Example: 5000 + 1000 + 500 = 6500, so contributions of 8000 give 6500, while 4000 gives
		/// "4000". Contributions of 0 or empty give "0". Setting txtContribSpouseCurrentYear.Text
		/// raises its TextChanged, which runs this method again while the box is ticked.
		/// </summary>
		private void CalSpouseContribution()
		{
            double contributions = txtContributions1to60DaysAfter.Text.Length != 0 ? Convert.ToDouble(txtContributions1to60DaysAfter.Text) : 0;

			if(!ckbContribBased.Checked)
			{
                double contribBefore = txtContribSpouseCurrentYear.Text.Length != 0 ? Convert.ToDouble(txtContribSpouseCurrentYear.Text) : 0;
				if(contributions < contribBefore)
				{
                    txtContribSpouseCurrentYear.Text = txtContributions1to60DaysAfter.Text;
				}
			}

            double selfContribMax = txtMaxRRSP.Text.Length != 0 ? Convert.ToDouble(txtMaxRRSP.Text) : 0;
            double unpaidContributions = txtPreviousYears.Text.Length != 0 ? Convert.ToDouble(txtPreviousYears.Text) : 0;
            double transferredFromSpouse = txtTransferredFromSpouse.Text.Length != 0 ? Convert.ToDouble(txtTransferredFromSpouse.Text) : 0;

            if(contributions > 0)
            {
                double allowedAmount = selfContribMax + unpaidContributions + transferredFromSpouse;
                if(contributions > allowedAmount)
                {
                    txtContribSpouseCurrentYear.Text = System.Convert.ToString(allowedAmount);
                }
                else
                {
                    txtContribSpouseCurrentYear.Text = txtContributions1to60DaysAfter.Text;
                }
            }
            else 
                txtContribSpouseCurrentYear.Text = "0";
		}

		private void txtAllowableContrib_TextChanged(object sender, System.EventArgs e)
		{
			// Several boxes share this handler. Setting Text below raises TextChanged again on the
			// same box. Examples: ".5" becomes "0.5", a lone "." becomes "0", and "1234.5678" is
			// cut to "1234.56" (decimalPos 4, kept length 4 + 3). Text that still won't parse is
			// cleared.
			TextBox textBox = sender as TextBox;
		    if (textBox == null) return;
            // While the check box is ticked, an emptied box goes on to the recalculation below,
            // which counts it as 0.
            if (textBox.Text.Length == 0 && !ckbContribBased.Checked) return;
		    string text = textBox.Text;
		    int decimalPos = text.IndexOf(".");
		    if (decimalPos == 0) //.xx was entered => become 0.xx
		    {
                text = text.Length == 1 ? "0" : "0" + text;
		    }
		    if (decimalPos != -1) //decimal was entered
		    {
                if (text.Length > decimalPos + 3) text = textBox.Text.Substring(0, decimalPos + 3);
		    }

		    try
			{
				Convert.ToDouble(text);
			}
			catch(Exception )
			{
				text = "";
			}

            textBox.Text = text;

            // The spouse amount is only recalculated while the check box is ticked. Otherwise it
            // stays as the user typed it.
            if (ckbContribBased.Checked)
			{
				CalSpouseContribution();
			}
		}

		/// <summary>
		/// Unticking hands the spouse amount to the user, starting from 0. Ticking locks the box
		/// and recomputes it at once.
		/// </summary>
		private void ckbContribBased_CheckedChanged(object sender, System.EventArgs e)
		{
			if(!ckbContribBased.Checked )
			{
				txtContribSpouseCurrentYear.Enabled=true;
				txtContribSpouseCurrentYear.Text="0";
			}
			else
			{
				txtContribSpouseCurrentYear.Enabled=false;
				CalSpouseContribution();
			}
		}

		/// <summary>
		/// A missing check box value counts as ticked; CommitChanges writes "1" or "0". The box is
		/// set before the text boxes so that the TextChanged recalculations they raise see the
		/// loaded state.
		/// </summary>
		public void Init()
        {
            string ckbState = _taxEngine.GetString(TagString.TAG1_, Tags.RRSP_ContrMax_CheckboxIsChecked);
            if (ckbState.Length == 0 || ckbState.Equals("1"))
                ckbContribBased.Checked = true;
            else
                ckbContribBased.Checked = false;

            txtMaxRRSP.Text = _taxEngine.GetData(TagString.TAG1_, Tags.RRSP_RRSP_LastYr_Auto).ToString();
            txtPreviousYears.Text = _taxEngine.GetData(TagString.TAG1_, Tags.RRSP_Unused_another_Year).ToString();
            txtTransferredFromSpouse.Text = _taxEngine.GetData(TagString.TAG1_, Tags.RRSP_transfered_spouse).ToString();
            txtContributions1to60DaysAfter.Text = _taxEngine.GetData(TagString.TAG1_, Tags.RRSP_Contributions).ToString();
            txtContribSpouseCurrentYear.Text = _taxEngine.GetData(TagString.TAG1_, Tags.RRSP_Contribution_Spouse_AnyfromBeforeJan).ToString();
            txtContribSpouse1to60DaysAfter.Text = _taxEngine.GetData(TagString.TAG1_, Tags.RRSP_Contribution_Spouse).ToString();
            txtCurrrentYear.Text = _taxEngine.GetData(TagString.TAG1_, Tags.RRSP_current_made).ToString();
		}

        /// <summary>
        /// Each value is written only when its text differs from the engine's current string form.
        /// This leaves unchanged values untouched.
        /// </summary>
        public void CommitChanges()
        {
            Cursor = Cursors.WaitCursor;

            // Options
            if (!txtContributions1to60DaysAfter.Text.Equals(_taxEngine.GetData(TagString.TAG1_, Tags.RRSP_Contributions).ToString())) 
                _taxEngine.SetData(TagString.TAG1_, Tags.RRSP_Contributions, 0, txtContributions1to60DaysAfter.Text);

            if (!txtMaxRRSP.Text.Equals(_taxEngine.GetData(TagString.TAG1_, Tags.RRSP_RRSP_LastYr_Auto).ToString())) 
                _taxEngine.SetData(TagString.TAG1_, Tags.RRSP_RRSP_LastYr_Auto, 0, txtMaxRRSP.Text);

            if (!txtPreviousYears.Text.Equals(_taxEngine.GetData(TagString.TAG1_, Tags.RRSP_Unused_another_Year).ToString())) 
                _taxEngine.SetData(TagString.TAG1_, Tags.RRSP_Unused_another_Year, 0, txtPreviousYears.Text);

            if (!txtTransferredFromSpouse.Text.Equals(_taxEngine.GetData(TagString.TAG1_, Tags.RRSP_transfered_spouse).ToString())) 
                _taxEngine.SetData(TagString.TAG1_, Tags.RRSP_transfered_spouse, 0, txtTransferredFromSpouse.Text);

            if (!txtContribSpouseCurrentYear.Text.Equals(_taxEngine.GetData(TagString.TAG1_, Tags.RRSP_Contribution_Spouse_AnyfromBeforeJan).ToString())) 
                _taxEngine.SetData(TagString.TAG1_, Tags.RRSP_Contribution_Spouse_AnyfromBeforeJan, 0, txtContribSpouseCurrentYear.Text);

            // These two boxes are stored as numbers. Empty or unparsable text leaves the stored
            // value as it was.
            double temp;
            if(double.TryParse(txtContribSpouse1to60DaysAfter.Text, out temp))
                _taxEngine.SetData(TagString.TAG1_, Tags.RRSP_Contribution_Spouse, temp);

            if (double.TryParse(txtCurrrentYear.Text, out temp))
                _taxEngine.SetData(TagString.TAG1_, Tags.RRSP_current_made, temp);

            // "0" marks the box as unticked. Init treats any value other than empty or "1" as
            // unticked.
            if (ckbContribBased.Checked)
                _taxEngine.SetData(TagString.TAG1_, Tags.RRSP_ContrMax_CheckboxIsChecked, 0, "1");
            else 
                _taxEngine.SetData(TagString.TAG1_, Tags.RRSP_ContrMax_CheckboxIsChecked, 0, "0");

            Cursor = Cursors.Default;
        }

		/// <summary>
		/// The form reloads from the engine on Enter and on GotFocus, and saves on Leave. Values
		/// edited elsewhere therefore show up the next time the form is entered.
		/// </summary>
		private void RRSPForm_Enter(object sender, System.EventArgs e)
		{
			Init();
		}

		private void RRSPForm_Leave(object sender, System.EventArgs e)
		{
			CommitChanges();
		}

		private void RRSPForm_GotFocus(object sender, System.EventArgs e)
		{
			// Refresh
			Init();
		}	

        private void ShowLabelText()
        {
            // The English text comes from InitializeComponent. Every language other than en gets
            // the French labels.
            if (ZenleRex.taxFormLanguage == global::ZenleRex.Graphics.TaxFormLanguage.English) return;
            
            lblTopRow.Text = "Cotisation à un REER déductible maximale admissible selon le revenu d'emploi de l'année précédente - à utiliser si vous n'avez pas fourni la déclaration pour l'année précédente";
            gbxContribToSpouse.Text = "Cotisation au REER de mon époux";

            label15.Text = "Montant transféré de mon conjoint";
            label4.Text = "Avant le 1er mars " + TaxEngineManager.TAX_YEARST + " (année d'imposition " + TaxEngineManager.TAX_YEARST + ")";
            ckbContribBased.Text = "Calculer selon max REER déductible";
            label17.Text = "Cotisations (jusqu'à 60 jours après le 31 décembre " + TaxEngineManager.TAX_YEARST + ")";
            label5.Text = "Solde de droits inutilisés des années précédentes - Avis de cotisation " + TaxEngineManager.TAX_YEARST;
            gbxRRSPContributions.Text = "Mes cotisations à un REER déductible";
            label9.Text = "Cotisations faites durant l'année en cours";
            label3.Text = "En date du 1er jour de l'année";

        }
	}
}
