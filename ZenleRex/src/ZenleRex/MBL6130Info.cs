/*
 * Dialog that asks whether the local cooperative grain elevator is taxable or non-taxable, or
 * takes a commission rate from 0 to 1, and writes the answer to the tax engine's "6130" fields. On
 * Load, PaintInput reads those fields back to set the radio buttons or the text box. The radios
 * and the box keep each other in step through their change events. btnOK validates the input,
 * stores it and hides the form instead of closing it.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using ZenleRex.TaxEngine;

namespace ZenleRex
{
	public class MBL6130Info : System.Windows.Forms.Form
	{
		/// <summary>
		/// Source and destination of every value on this form; all reads and writes use the form
		/// key "6130".
		/// </summary>
		private global::ZenleRex.TaxEngine.TaxEngineManager taxEngine;
		private System.Windows.Forms.GroupBox grpGender;
		private System.Windows.Forms.Panel pnlButton;
		private System.Windows.Forms.Button btnOK;
		private System.Windows.Forms.RadioButton radioSemiHigh;
		private System.Windows.Forms.RadioButton radioSemiLow;
		private System.Windows.Forms.TextBox textInput;
		private System.Windows.Forms.Label ttlInput;
		private System.Windows.Forms.Label ttlAmount;

        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.Container components = null;

		public MBL6130Info(TaxEngineManager taxEngine)
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
			this.taxEngine = taxEngine;
		}

		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.grpGender = new System.Windows.Forms.GroupBox();
			this.ttlAmount = new System.Windows.Forms.Label();
			this.textInput = new System.Windows.Forms.TextBox();
			this.radioSemiLow = new System.Windows.Forms.RadioButton();
			this.radioSemiHigh = new System.Windows.Forms.RadioButton();
			this.ttlInput = new System.Windows.Forms.Label();
			this.pnlButton = new System.Windows.Forms.Panel();
			this.btnOK = new System.Windows.Forms.Button();
			this.grpGender.SuspendLayout();
			this.pnlButton.SuspendLayout();
			this.SuspendLayout();
			// 
			// grpGender
			// 
			this.grpGender.Controls.Add(this.ttlAmount);
			this.grpGender.Controls.Add(this.textInput);
			this.grpGender.Controls.Add(this.radioSemiLow);
			this.grpGender.Controls.Add(this.radioSemiHigh);
			this.grpGender.Controls.Add(this.ttlInput);
			this.grpGender.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.grpGender.ForeColor = System.Drawing.Color.Blue;
			this.grpGender.Location = new System.Drawing.Point(16, 16);
			this.grpGender.Name = "grpGender";
			this.grpGender.Size = new System.Drawing.Size(480, 176);
			this.grpGender.TabIndex = 0;
			this.grpGender.TabStop = false;
			// 
			// ttlAmount
			// 
			this.ttlAmount.Location = new System.Drawing.Point(8, 16);
			this.ttlAmount.Name = "ttlAmount";
			this.ttlAmount.Size = new System.Drawing.Size(464, 23);
			this.ttlAmount.TabIndex = 4;
			this.ttlAmount.Text = "IS THE LOCAL COOPERATIVE GRAIN ELEVATOR TAXABLE OR NON-TAXABLE?";
			// 
			// textInput
			// 
			this.textInput.Location = new System.Drawing.Point(368, 120);
			this.textInput.MaxLength = 5;
			this.textInput.Name = "textInput";
			this.textInput.TabIndex = 2;
			this.textInput.Text = "";
			this.textInput.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textInput_KeyPress);
			this.textInput.TextChanged += new System.EventHandler(this.textInput_TextChanged);
			// 
			// radioSemiLow
			// 
			this.radioSemiLow.Location = new System.Drawing.Point(32, 80);
			this.radioSemiLow.Name = "radioSemiLow";
			this.radioSemiLow.Size = new System.Drawing.Size(416, 40);
			this.radioSemiLow.TabIndex = 1;
			this.radioSemiLow.Text = "Non-taxable";
			this.radioSemiLow.CheckedChanged += new System.EventHandler(this.radioAmount_CheckedChanged);
			// 
			// radioSemiHigh
			// 
			this.radioSemiHigh.Location = new System.Drawing.Point(32, 48);
			this.radioSemiHigh.Name = "radioSemiHigh";
			this.radioSemiHigh.Size = new System.Drawing.Size(416, 24);
			this.radioSemiHigh.TabIndex = 0;
			this.radioSemiHigh.Text = "Taxable";
			this.radioSemiHigh.CheckedChanged += new System.EventHandler(this.radioAmount_CheckedChanged);
			// 
			// ttlInput
			// 
			this.ttlInput.Location = new System.Drawing.Point(40, 120);
			this.ttlInput.Name = "ttlInput";
			this.ttlInput.Size = new System.Drawing.Size(344, 23);
			this.ttlInput.TabIndex = 3;
			this.ttlInput.Text = "IF COMMISSIONED GRAIN DOES NOT APPLY, LEAVE THIS FIELD BLANK";
			// 
			// pnlButton
			// 
			this.pnlButton.BackColor = System.Drawing.Color.SkyBlue;
			this.pnlButton.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.pnlButton.Controls.Add(this.btnOK);
			this.pnlButton.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.pnlButton.Location = new System.Drawing.Point(0, 208);
			this.pnlButton.Name = "pnlButton";
			this.pnlButton.Size = new System.Drawing.Size(512, 56);
			this.pnlButton.TabIndex = 1;
			this.pnlButton.Paint += new System.Windows.Forms.PaintEventHandler(this.pnlButton_Paint);
			// 
			// btnOK
			// 
			this.btnOK.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.btnOK.Location = new System.Drawing.Point(224, 16);
			this.btnOK.Name = "btnOK";
			this.btnOK.TabIndex = 0;
			this.btnOK.Text = "OK";
			this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
			// 
			// MBL6130Info
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.ClientSize = new System.Drawing.Size(512, 264);
			this.Controls.Add(this.pnlButton);
			this.Controls.Add(this.grpGender);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
			this.Name = "MBL6130Info";
			this.Text = "SALES TAX";
			this.TopMost = true;
			this.Load += new System.EventHandler(this.PaintInput);
			this.grpGender.ResumeLayout(false);
			this.pnlButton.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion

		private void btnOK_Click(object sender, System.EventArgs e)
		{
			// An empty box skips the range check. The range is 0 to 1 inclusive, so "1.5" reports
			// an error, refocuses the box with its text selected, and stores nothing.
			if (textInput.Text.Length != 0)
				if (Convert.ToDouble(textInput.Text)<0 || Convert.ToDouble(textInput.Text)>1)
				{
					taxEngine.ReportError2(TaxEngineSeverity.Error,MSGID.MBL6130_NUMERICAL,"Amount","1.00");
					textInput.Focus();
					textInput.SelectAll();
                    return;
				}
            
            // commissioned_CBox stays "No" unless one of the last two branches overwrites it. A
            // checked radio wins over the text. For example, "0.35" with no radio checked stores a
            // blank taxable field, rate 0.35 and commissioned "Yes". Nothing at all clears both
            // flags and resets the rate to 1.0.
            taxEngine.SetData("6130","commissioned_CBox","No");
            if (radioSemiHigh.Checked)
            {
                taxEngine.SetData("6130","taxable_CBox","Yes");
                taxEngine.SetData("6130","commissionRate",1.0);            
            }
            else if (radioSemiLow.Checked)            
            {
                taxEngine.SetData("6130","taxable_CBox","No");
                taxEngine.SetData("6130","commissionRate",0.0);   
            }
            else if (textInput.Text.Length != 0)
            {
                taxEngine.SetData("6130","taxable_CBox","");
				taxEngine.SetData("6130","commissionRate",Convert.ToDouble(textInput.Text));
				taxEngine.SetData("6130","commissioned_CBox","Yes");
            }
            else
            {
				taxEngine.SetData("6130","taxable_CBox","");
				taxEngine.SetData("6130","commissionRate",1.0);
				taxEngine.SetData("6130","commissioned_CBox","");
            }
			this.Hide();
		}

		private void btnCancel_Click(object sender, System.EventArgs e)
		{
			this.Hide();
		}

		/// <summary>
		/// Control keys such as backspace always pass. Otherwise the first character must be '0'
		/// and the second '.', so typed rates look like "0.xx" and "1.00" arrives only from a radio
		/// or a loaded value. Later characters are left to UtilityCtrl.IsAmount, within MaxLength
		/// 5.
		/// </summary>
		private void textInput_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
		{
			TextBox t = sender as TextBox;
			if (t == null)
				e.Handled = true;
			if (Char.IsControl(e.KeyChar))
				e.Handled = false;
			else
			{
				if(t.Text.Length==0)
					if(!e.KeyChar.Equals('0'))
					{
						e.Handled=true;
						return;
					}
				if(t.Text.Length==1)
					if(!e.KeyChar.Equals('.'))
					{
						e.Handled=true;
						return;
					}

				if(UtilityCtrl.IsAmount(t.Text,e.KeyChar))
					e.Handled = false;
				else
					e.Handled = true;
			}
		}

		/// <summary>
		/// Clearing the box fires TextChanged, which unchecks both radios before the saved choice
		/// is restored. A rate is shown only when the taxable flag is neither "Yes" nor "No" and
		/// the rate's text is not exactly "1.00".
		/// </summary>
		private void PaintInput(object sender, System.EventArgs e)
		{
			String taxable_CBox = taxEngine.GetData("6130","taxable_CBox").ToString();
			String commissionRate = taxEngine.GetData("6130","commissionRate").ToString();

			textInput.Text = "";
			if (taxable_CBox.Equals("Yes"))
				radioSemiHigh.Checked = true;
            else if (taxable_CBox.Equals("No"))
				radioSemiLow.Checked = true;
			else if (!commissionRate.Equals("1.00"))
				if (!commissionRate.Equals("Yes"))
					textInput.Text = commissionRate;
            

                if (ZenleRex.taxFormLanguage != global::ZenleRex.Graphics.TaxFormLanguage.English)
                {
                    radioSemiHigh.Text = "Taxable";
                    radioSemiLow.Text = "Non-taxable";
                    ttlInput.Text = "IF COMMISSIONED GRAIN DOES NOT APPLY, LEAVE THIS FIELD BLANK";
                    this.Text = "SALES TAX";
                    ttlAmount.Text = "IS THE LOCAL COOPERATIVE GRAIN ELEVATOR TAXABLE OR NON-TAXABLE?";
                }

		}

		/// <summary>
		/// The assigned "1.00" or "0.00" fires TextChanged, which leaves those two values alone, so
		/// the radio just checked stays checked.
		/// </summary>
		private void radioAmount_CheckedChanged(object sender, System.EventArgs e)
		{
			if(radioSemiHigh.Checked)
			{
				textInput.Text = "1.00";
			}
			else if(radioSemiLow.Checked)
			{
				textInput.Text = "0.00";
			}
		}

		/// <summary>
		/// Any other text, empty included, unchecks both radios, so btnOK falls through to its
		/// text-box branches.
		/// </summary>
		private void textInput_TextChanged(object sender, System.EventArgs e)
		{
			if(!textInput.Text.Equals("1.00")&&!textInput.Text.Equals("0.00"))
			{
				radioSemiHigh.Checked = false;
				radioSemiLow.Checked = false;
			}
		}

		private void pnlButton_Paint(object sender, System.Windows.Forms.PaintEventArgs e)
		{
			Rectangle rc = new Rectangle(0,0,pnlButton.Size.Width,pnlButton.Size.Height);
			UtilityCtrl.PaintDlgBottom(e.Graphics,rc);	
		}
	}
}
