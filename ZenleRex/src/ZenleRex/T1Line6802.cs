/*
 * Dialog that edits three stored amounts (Line10, Line11 and Line12 of "ZenleRex.Line") through a
 * TaxEngineManager. On Load it swaps in French captions when the form language is French, then
 * fills each box from the engine. While the user types, a key filter keeps each box to a decimal
 * number with at most two decimal places. Leaving a box pads its text with a leading zero or
 * ".00". OK parses the boxes with the invariant culture, writes them back and hides the dialog.
 */
using System;
using System.Drawing;
using System.Globalization;
using System.Windows.Forms;
using ZenleRex.TaxEngine;

namespace ZenleRex
{
	/// <summary>
	/// Summary description for T1Line6802.
	/// </summary>
	public class T1Line6802 : System.Windows.Forms.Form
	{
		/// <summary>
		/// Engine shared by the Load and OK handlers; it must be set before the form is shown,
		/// because Load reads from it.
		/// </summary>
		private TaxEngineManager mTaxEngine;
		private System.Windows.Forms.GroupBox groupBox1;
		private System.Windows.Forms.TextBox txtSelf;
		private System.Windows.Forms.Label labelPension;
		private System.Windows.Forms.Label labelRRSP;
		private System.Windows.Forms.TextBox txtRRSP;
		private System.Windows.Forms.Label labelGeneral;
		private System.Windows.Forms.TextBox txtGeneral;
		private System.Windows.Forms.Button buttonOK;
		private System.Windows.Forms.Panel panel1;
		private System.Windows.Forms.GroupBox groupBox2;
		private System.ComponentModel.Container components = null;

		public T1Line6802(TaxEngineManager taxEngine)
		{
			InitializeComponent();
			mTaxEngine = taxEngine;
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
			this.groupBox1 = new System.Windows.Forms.GroupBox();
			this.txtGeneral = new System.Windows.Forms.TextBox();
			this.labelPension = new System.Windows.Forms.Label();
			this.groupBox2 = new System.Windows.Forms.GroupBox();
			this.labelRRSP = new System.Windows.Forms.Label();
			this.txtSelf = new System.Windows.Forms.TextBox();
			this.labelGeneral = new System.Windows.Forms.Label();
			this.txtRRSP = new System.Windows.Forms.TextBox();
			this.buttonOK = new System.Windows.Forms.Button();
			this.panel1 = new System.Windows.Forms.Panel();
			this.groupBox1.SuspendLayout();
			this.groupBox2.SuspendLayout();
			this.panel1.SuspendLayout();
			this.SuspendLayout();
			// 
			// groupBox1
			// 
			this.groupBox1.Controls.Add(this.txtGeneral);
			this.groupBox1.Controls.Add(this.labelPension);
			this.groupBox1.Controls.Add(this.groupBox2);
			this.groupBox1.ForeColor = System.Drawing.Color.Blue;
			this.groupBox1.Location = new System.Drawing.Point(16, 8);
			this.groupBox1.Name = "groupBox1";
			this.groupBox1.Size = new System.Drawing.Size(560, 182);
			this.groupBox1.TabIndex = 1;
			this.groupBox1.TabStop = false;
			// 
			// txtGeneral
			// 
			this.txtGeneral.Location = new System.Drawing.Point(424, 19);
			this.txtGeneral.Name = "txtGeneral";
			this.txtGeneral.Size = new System.Drawing.Size(120, 20);
			this.txtGeneral.TabIndex = 13;
			this.txtGeneral.Text = "0.00";
			this.txtGeneral.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.txtGeneral.Leave += new System.EventHandler(this.txtBox_Leave);
			this.txtGeneral.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtAmount_KeyPress);
			// 
			// labelPension
			// 
			this.labelPension.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.labelPension.Location = new System.Drawing.Point(16, 16);
			this.labelPension.Name = "labelPension";
			this.labelPension.Size = new System.Drawing.Size(402, 23);
			this.labelPension.TabIndex = 12;
			this.labelPension.Text = "Eligible pension income (code 14) that does not qualify for the pension income am" +
				"ount.";
			// 
			// groupBox2
			// 
			this.groupBox2.Controls.Add(this.labelRRSP);
			this.groupBox2.Controls.Add(this.txtSelf);
			this.groupBox2.Controls.Add(this.labelGeneral);
			this.groupBox2.Controls.Add(this.txtRRSP);
			this.groupBox2.Location = new System.Drawing.Point(16, 54);
			this.groupBox2.Name = "groupBox2";
			this.groupBox2.Size = new System.Drawing.Size(440, 100);
			this.groupBox2.TabIndex = 3;
			this.groupBox2.TabStop = false;
			this.groupBox2.Text = "For pension income splitting, enter here the amount that was not reported on the T" +
				"4A-P slip";
			// 
			// labelRRSP
			// 
			this.labelRRSP.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.labelRRSP.Location = new System.Drawing.Point(8, 24);
			this.labelRRSP.Name = "labelRRSP";
			this.labelRRSP.Size = new System.Drawing.Size(288, 32);
			this.labelRRSP.TabIndex = 9;
			this.labelRRSP.Text = "Withdrawals from (RPP) plans in the year of death and payment under a guaranteed i" +
				"ncome contract";
			// 
			// txtSelf
			// 
			this.txtSelf.Location = new System.Drawing.Point(312, 24);
			this.txtSelf.Name = "txtSelf";
			this.txtSelf.Size = new System.Drawing.Size(120, 20);
			this.txtSelf.TabIndex = 8;
			this.txtSelf.Text = "0.00";
			this.txtSelf.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.txtSelf.Leave += new System.EventHandler(this.txtBox_Leave);
			this.txtSelf.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtAmount_KeyPress);
			// 
			// labelGeneral
			// 
			this.labelGeneral.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.labelGeneral.Location = new System.Drawing.Point(8, 64);
			this.labelGeneral.Name = "labelGeneral";
			this.labelGeneral.Size = new System.Drawing.Size(288, 23);
			this.labelGeneral.TabIndex = 10;
			this.labelGeneral.Text = "Excess RRSP contributions from year of death reassessments";
			// 
			// txtRRSP
			// 
			this.txtRRSP.Location = new System.Drawing.Point(312, 64);
			this.txtRRSP.Name = "txtRRSP";
			this.txtRRSP.Size = new System.Drawing.Size(120, 20);
			this.txtRRSP.TabIndex = 11;
			this.txtRRSP.Text = "0.00";
			this.txtRRSP.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.txtRRSP.Leave += new System.EventHandler(this.txtBox_Leave);
			this.txtRRSP.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtAmount_KeyPress);
			// 
			// buttonOK
			// 
			this.buttonOK.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.buttonOK.Location = new System.Drawing.Point(240, 16);
			this.buttonOK.Name = "buttonOK";
			this.buttonOK.Size = new System.Drawing.Size(75, 23);
			this.buttonOK.TabIndex = 2;
			this.buttonOK.Text = "OK";
			this.buttonOK.Click += new System.EventHandler(this.buttonOK_Click);
			// 
			// panel1
			// 
			this.panel1.BackColor = System.Drawing.Color.SkyBlue;
			this.panel1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.panel1.Controls.Add(this.buttonOK);
			this.panel1.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.panel1.Location = new System.Drawing.Point(0, 207);
			this.panel1.Name = "panel1";
			this.panel1.Size = new System.Drawing.Size(586, 48);
			this.panel1.TabIndex = 2;
			this.panel1.Paint += new System.Windows.Forms.PaintEventHandler(this.panel1_Paint);
			// 
			// T1Line6802
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.BackColor = System.Drawing.SystemColors.Control;
			this.ClientSize = new System.Drawing.Size(586, 255);
			this.Controls.Add(this.panel1);
			this.Controls.Add(this.groupBox1);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
			this.Name = "T1Line6802";
			this.ShowInTaskbar = false;
			this.Text = "T1 MISCELLANEOUS INFORMATION";
			this.TopMost = true;
			this.Load += new System.EventHandler(this.T1Line6802_Load);
			this.groupBox1.ResumeLayout(false);
			this.groupBox1.PerformLayout();
			this.groupBox2.ResumeLayout(false);
			this.groupBox2.PerformLayout();
			this.panel1.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion

		/// <summary>
		/// Writes the three amounts to Line10, Line11 and Line12 at index 0. A blank box leaves its
		/// stored value as it was. If text fails to convert, the error is shown and the dialog
		/// stays open.
		/// </summary>
		private void buttonOK_Click(object sender, System.EventArgs e)
		{
			double mvalue = 0.0;

			try
			{
				mvalue = 0.0;
				// Notification is turned off only around the Line10 write; Line11 and Line12 are
				// written after it is turned back on.
				mTaxEngine.DisableNotification = true;
				
				if(txtGeneral.Text.Length > 0)
				{
					// Text such as "." gets past the key filter and the Leave padding, but it
					// throws here and ends up in the catch below.
					mvalue = Convert.ToDouble(txtGeneral.Text, CultureInfo.InvariantCulture);
					mTaxEngine.SetData("ZenleRex.Line","Line10",0,mvalue);
				}
				mTaxEngine.DisableNotification = false;

				if(txtSelf.Text.Length > 0)
				{
					mvalue = Convert.ToDouble(txtSelf.Text, CultureInfo.InvariantCulture);
					mTaxEngine.SetData("ZenleRex.Line","Line11",0,mvalue);
				}
				if(txtRRSP.Text.Length > 0)
				{
					mvalue = Convert.ToDouble(txtRRSP.Text, CultureInfo.InvariantCulture);
					mTaxEngine.SetData("ZenleRex.Line","Line12",0,mvalue);
				}
			}
			catch(Exception ex)
			{
				// Turns notification back on, so a parse failure on Line10 does not leave it off.
				mTaxEngine.DisableNotification = false;
				MessageBox.Show(this, ex.Message);
				return;
			}
			// Hide keeps the form instance instead of disposing it.
			Hide();
		}

		/// <summary>
		/// Decides whether newChar may be added to inString. The whole text is checked, not the
		/// caret position. For example, "12.5" still accepts a digit, but "12.57" refuses every
		/// key except control keys.
		/// </summary>
		private bool ValidateDecimalString(string inString, char newChar)
		{
			if (Char.IsControl(newChar))
				return true;

			// if the string has a decimal in it, more then 1 decimal place, we do not allow further inputs
			if(inString.IndexOf(".") != -1)
				if(inString.Length > (inString.IndexOf(".") + 2))
					return false;

			// Reached only when the two-decimal limit is not yet hit. A digit is accepted, and a
			// '.' is accepted only if the text has none yet.
			if (Char.IsDigit(newChar) || Char.IsControl(newChar))
				return true;
			else if(newChar.Equals('.'))		// only allow to key in one decimal
				return (inString.IndexOf(".") == -1);	// if position = -1 , no "." in the string, allow. other, disallow
			else
				return false;
		}

		private void txtAmount_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
		{
			TextBox aCtrl = sender as TextBox;
			if (aCtrl == null)
				e.Handled = true;

			// The selection is removed before checking, so a key that replaces selected text is
			// judged against what will remain. For example, "12.57" with "57" selected becomes
			// "12.", which accepts a digit.
			if (ValidateDecimalString(aCtrl.Text.Remove(aCtrl.SelectionStart, aCtrl.SelectionLength), e.KeyChar))
				e.Handled = false;
			else
				e.Handled = true;
		}

		private void txtBox_Leave(object sender, EventArgs e)
		{
			TextBox aCtrl = sender as TextBox;

			if(aCtrl == null)
				return;

			// have to force there is 2 decimal places and a beginning zero
			if (aCtrl.Text.Length == 0)
				aCtrl.Text += "0";
			// Worked cases: "" becomes "0" and then "0.00", "12" becomes "12.00", and "12.5" is
			// left unchanged.
			if (aCtrl.Text.IndexOf(".") == -1)
			{
				if (aCtrl.Text.Length > 0)
					aCtrl.Text += ".00";
			}
		}


		private void T1Line6802_Load(object sender, System.EventArgs e)
		{
			// French captions replace the designer's English text before the values are loaded.
			if(ZenleRex.taxFormLanguage == global::ZenleRex.Graphics.TaxFormLanguage.FRENCH)
			{
				groupBox2.Text = "6802-1 Compléments au feuillet T1";
				this.Text = "ENSEIGNEMENTS COMPLÉMENTAIRES DE D1";
				labelRRSP.Text = "Retraits dans une REER au cours de l'année du décès et versement d'un paiement aux termes d'un contrat de rente garantie";
				labelGeneral.Text = "Cotisations excédentaires à des REER de l'année du décès";
				labelPension.Text = "Revenus de pension admissibles (case 14) non admissibles à titre de montants de revenu de pension";
			}
			// Values are formatted with the invariant culture, matching the invariant parse in the
			// OK handler.
			txtGeneral.Text = Convert.ToString(mTaxEngine.GetData("ZenleRex.Line","Line10"), CultureInfo.InvariantCulture);
			txtSelf.Text = Convert.ToString(mTaxEngine.GetData("ZenleRex.Line","Line11"), CultureInfo.InvariantCulture);
			txtRRSP.Text = Convert.ToString(mTaxEngine.GetData("ZenleRex.Line","Line12"), CultureInfo.InvariantCulture);
		}

		private void panel1_Paint(object sender, System.Windows.Forms.PaintEventArgs e)
		{
			// The rectangle covers the whole panel from its own origin, and the drawing is done by
			// UtilityCtrl.PaintDlgBottom.
			Rectangle panelRectangle = new Rectangle(0, 0, panel1.Size.Width, panel1.Size.Height);
			UtilityCtrl.PaintDlgBottom(e.Graphics, panelRectangle);
		}
	}
}
