/*
 * Lets the user edit a set of federal tax credit amounts and writes them into the tax engine. On
 * load, the form fills six amount boxes from engine data; one of them is computed as 15% of a
 * SCHEDULE12 value. Every text change re-sums those boxes into a read-only total. Key presses are
 * limited to digits and one decimal point with at most two decimals, and leaving a box pads it to
 * decimal form. OK writes each non-empty box and then the total back to engine keys, and hides the
 * form rather than closing it.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using ZenleRex.TaxEngine;

namespace ZenleRex
{
	public class T1Line256 : System.Windows.Forms.Form
	{
		/// <summary>
		/// Engine supplied by the caller. OnLoad reads from it and OK_Click writes to it, so it
		/// must be set before the form is first shown.
		/// </summary>
		private global::ZenleRex.TaxEngine.TaxEngineManager m_taxEngine;
		private System.Windows.Forms.GroupBox grpSchedule12;
		private System.Windows.Forms.TextBox txtSchedule12_Line251;
		private System.Windows.Forms.Label txtSchedule12_Line250;
		private System.Windows.Forms.Label txtSchedule12_Line40;
		private System.Windows.Forms.TextBox txtSchedule12_Line50;
		private System.Windows.Forms.Button cmdOK;
		private System.Windows.Forms.TextBox txtSchedule12_Line253;
		private System.Windows.Forms.TextBox txtSchedule12_Line1;
		private System.Windows.Forms.TextBox txtSchedule12_Line19;
		private System.Windows.Forms.TextBox txtSchedule12_Line255;
		private System.Windows.Forms.Label label8;
		private System.Windows.Forms.TextBox txtSchedule12_Line52;
		private System.Windows.Forms.Label label128;
		private System.Windows.Forms.Label txtSchedule12_Line240;
		private System.Windows.Forms.Label txtSchedule12_Line254;
		private System.Windows.Forms.Label label35;
		private System.Windows.Forms.Panel pnlOK;
		private System.ComponentModel.Container components = null;

		/// <summary>
		/// Load only fires on first show, after the engine is stored here, so OnLoad can already
		/// use it.
		/// </summary>
		public T1Line256(global::ZenleRex.TaxEngine.TaxEngineManager taxEngine)
		{
			InitializeComponent();
			m_taxEngine = taxEngine;
		}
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

		#region Windows Form Designer generated code 

		private void InitializeComponent()
		{
			this.grpSchedule12 = new System.Windows.Forms.GroupBox();
			this.label35 = new System.Windows.Forms.Label();
			this.txtSchedule12_Line255 = new System.Windows.Forms.TextBox();
			this.txtSchedule12_Line50 = new System.Windows.Forms.TextBox();
			this.label8 = new System.Windows.Forms.Label();
			this.txtSchedule12_Line52 = new System.Windows.Forms.TextBox();
			this.txtSchedule12_Line251 = new System.Windows.Forms.TextBox();
			this.txtSchedule12_Line250 = new System.Windows.Forms.Label();
			this.txtSchedule12_Line253 = new System.Windows.Forms.TextBox();
			this.txtSchedule12_Line1 = new System.Windows.Forms.TextBox();
			this.txtSchedule12_Line19 = new System.Windows.Forms.TextBox();
			this.label128 = new System.Windows.Forms.Label();
			this.txtSchedule12_Line240 = new System.Windows.Forms.Label();
			this.txtSchedule12_Line254 = new System.Windows.Forms.Label();
			this.txtSchedule12_Line40 = new System.Windows.Forms.Label();
			this.cmdOK = new System.Windows.Forms.Button();
			this.pnlOK = new System.Windows.Forms.Panel();
			this.grpSchedule12.SuspendLayout();
			this.pnlOK.SuspendLayout();
			this.SuspendLayout();
			// 
			// grpSchedule12
			// 
			this.grpSchedule12.Controls.AddRange(new System.Windows.Forms.Control[] {
																						this.label35,
																						this.txtSchedule12_Line255,
																						this.txtSchedule12_Line50,
																						this.label8,
																						this.txtSchedule12_Line52,
																						this.txtSchedule12_Line251,
																						this.txtSchedule12_Line250,
																						this.txtSchedule12_Line253,
																						this.txtSchedule12_Line1,
																						this.txtSchedule12_Line19,
																						this.label128,
																						this.txtSchedule12_Line240,
																						this.txtSchedule12_Line254,
																						this.txtSchedule12_Line40});
			this.grpSchedule12.ForeColor = System.Drawing.Color.Blue;
			this.grpSchedule12.Location = new System.Drawing.Point(16, 8);
			this.grpSchedule12.Name = "grpSchedule12";
			this.grpSchedule12.Size = new System.Drawing.Size(488, 248);
			this.grpSchedule12.TabIndex = 1;
			this.grpSchedule12.TabStop = false;
			// 
			// label35
			// 
			this.label35.Font = new System.Drawing.Font("Tahoma", 8.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.label35.Location = new System.Drawing.Point(16, 152);
			this.label35.Name = "label35";
			this.label35.Size = new System.Drawing.Size(288, 23);
			this.label35.TabIndex = 15;
			this.label35.Text = "52. Non-refundable labour sponsorship plan credit";
			// 
			// txtSchedule12_Line255
			// 
			this.txtSchedule12_Line255.Location = new System.Drawing.Point(336, 152);
			this.txtSchedule12_Line255.Name = "txtSchedule12_Line255";
			this.txtSchedule12_Line255.Size = new System.Drawing.Size(120, 20);
			this.txtSchedule12_Line255.TabIndex = 14;
			this.txtSchedule12_Line255.Text = "0.00";
			this.txtSchedule12_Line255.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.txtSchedule12_Line255.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.TextBox_KeyPress);
			this.txtSchedule12_Line255.TextChanged += new System.EventHandler(this.Validate);
			this.txtSchedule12_Line255.Leave += new System.EventHandler(this.Validate_Leave);
			// 
			// txtSchedule12_Line50
			// 
			this.txtSchedule12_Line50.Location = new System.Drawing.Point(336, 184);
			this.txtSchedule12_Line50.Name = "txtSchedule12_Line50";
			this.txtSchedule12_Line50.Size = new System.Drawing.Size(120, 20);
			this.txtSchedule12_Line50.TabIndex = 13;
			this.txtSchedule12_Line50.Text = "0.00";
			this.txtSchedule12_Line50.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.txtSchedule12_Line50.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.TextBox_KeyPress);
			this.txtSchedule12_Line50.TextChanged += new System.EventHandler(this.Validate);
			this.txtSchedule12_Line50.Leave += new System.EventHandler(this.Validate_Leave);
			// 
			// label8
			// 
			this.label8.Font = new System.Drawing.Font("Tahoma", 8.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.label8.Location = new System.Drawing.Point(16, 120);
			this.label8.Name = "label8";
			this.label8.Size = new System.Drawing.Size(320, 32);
			this.label8.TabIndex = 9;
			this.label8.Text = "19(a) Federal Dividend Tax Credit on taxable dividends received from taxable Canad" +
				"ian corporations";
			// 
			// txtSchedule12_Line52
			// 
			this.txtSchedule12_Line52.Location = new System.Drawing.Point(336, 120);
			this.txtSchedule12_Line52.Name = "txtSchedule12_Line52";
			this.txtSchedule12_Line52.Size = new System.Drawing.Size(120, 20);
			this.txtSchedule12_Line52.TabIndex = 8;
			this.txtSchedule12_Line52.Text = "0.00";
			this.txtSchedule12_Line52.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.txtSchedule12_Line52.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.TextBox_KeyPress);
			this.txtSchedule12_Line52.TextChanged += new System.EventHandler(this.Validate);
			this.txtSchedule12_Line52.Leave += new System.EventHandler(this.Validate_Leave);
			// 
			// txtSchedule12_Line251
			// 
			this.txtSchedule12_Line251.Location = new System.Drawing.Point(336, 216);
			this.txtSchedule12_Line251.Name = "txtSchedule12_Line251";
			this.txtSchedule12_Line251.ReadOnly = true;
			this.txtSchedule12_Line251.Size = new System.Drawing.Size(120, 20);
			this.txtSchedule12_Line251.TabIndex = 7;
			this.txtSchedule12_Line251.Text = "0.00";
			this.txtSchedule12_Line251.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			// 
			// txtSchedule12_Line250
			// 
			this.txtSchedule12_Line250.Font = new System.Drawing.Font("Tahoma", 9.75f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.txtSchedule12_Line250.Location = new System.Drawing.Point(16, 216);
			this.txtSchedule12_Line250.Name = "txtSchedule12_Line250";
			this.txtSchedule12_Line250.Size = new System.Drawing.Size(288, 23);
			this.txtSchedule12_Line250.TabIndex = 6;
			this.txtSchedule12_Line250.Text = "01 Total non-refundable tax credits";
			// 
			// txtSchedule12_Line253
			// 
			this.txtSchedule12_Line253.Location = new System.Drawing.Point(336, 88);
			this.txtSchedule12_Line253.Name = "txtSchedule12_Line253";
			this.txtSchedule12_Line253.Size = new System.Drawing.Size(120, 20);
			this.txtSchedule12_Line253.TabIndex = 5;
			this.txtSchedule12_Line253.Text = "0.00";
			this.txtSchedule12_Line253.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.txtSchedule12_Line253.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.TextBox_KeyPress);
			this.txtSchedule12_Line253.TextChanged += new System.EventHandler(this.Validate);
			this.txtSchedule12_Line253.Leave += new System.EventHandler(this.Validate_Leave);
			// 
			// txtSchedule12_Line1
			// 
			this.txtSchedule12_Line1.Location = new System.Drawing.Point(336, 56);
			this.txtSchedule12_Line1.Name = "txtSchedule12_Line1";
			this.txtSchedule12_Line1.ReadOnly = true;
			this.txtSchedule12_Line1.Size = new System.Drawing.Size(120, 20);
			this.txtSchedule12_Line1.TabIndex = 4;
			this.txtSchedule12_Line1.Text = "0.00";
			this.txtSchedule12_Line1.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.txtSchedule12_Line1.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.TextBox_KeyPress);
			this.txtSchedule12_Line1.TextChanged += new System.EventHandler(this.Validate);
			this.txtSchedule12_Line1.Leave += new System.EventHandler(this.Validate_Leave);
			// 
			// txtSchedule12_Line19
			// 
			this.txtSchedule12_Line19.Location = new System.Drawing.Point(336, 24);
			this.txtSchedule12_Line19.Name = "txtSchedule12_Line19";
			this.txtSchedule12_Line19.ReadOnly = true;
			this.txtSchedule12_Line19.Size = new System.Drawing.Size(120, 20);
			this.txtSchedule12_Line19.TabIndex = 3;
			this.txtSchedule12_Line19.Text = "0.00";
			this.txtSchedule12_Line19.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.txtSchedule12_Line19.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.TextBox_KeyPress);
			this.txtSchedule12_Line19.TextChanged += new System.EventHandler(this.Validate);
			this.txtSchedule12_Line19.Leave += new System.EventHandler(this.Validate_Leave);
			// 
			// label128
			// 
			this.label128.Font = new System.Drawing.Font("Tahoma", 8.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.label128.Location = new System.Drawing.Point(16, 88);
			this.label128.Name = "label128";
			this.label128.Size = new System.Drawing.Size(288, 23);
			this.label128.TabIndex = 2;
			this.label128.Text = "18. Basic personal amount";
			// 
			// txtSchedule12_Line240
			// 
			this.txtSchedule12_Line240.Font = new System.Drawing.Font("Tahoma", 8.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.txtSchedule12_Line240.Location = new System.Drawing.Point(16, 56);
			this.txtSchedule12_Line240.Name = "txtSchedule12_Line240";
			this.txtSchedule12_Line240.Size = new System.Drawing.Size(288, 23);
			this.txtSchedule12_Line240.TabIndex = 1;
			this.txtSchedule12_Line240.Text = "15% of your basic federal tax reduced by...";
			// 
			// txtSchedule12_Line254
			// 
			this.txtSchedule12_Line254.Font = new System.Drawing.Font("Tahoma", 8.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.txtSchedule12_Line254.Location = new System.Drawing.Point(16, 24);
			this.txtSchedule12_Line254.Name = "txtSchedule12_Line254";
			this.txtSchedule12_Line254.Size = new System.Drawing.Size(288, 23);
			this.txtSchedule12_Line254.TabIndex = 0;
			this.txtSchedule12_Line254.Text = "1. Basic federal tax from Section G, Schedule 1";
			// 
			// txtSchedule12_Line40
			// 
			this.txtSchedule12_Line40.Font = new System.Drawing.Font("Tahoma", 8.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.txtSchedule12_Line40.Location = new System.Drawing.Point(16, 184);
			this.txtSchedule12_Line40.Name = "txtSchedule12_Line40";
			this.txtSchedule12_Line40.Size = new System.Drawing.Size(288, 23);
			this.txtSchedule12_Line40.TabIndex = 12;
			this.txtSchedule12_Line40.Text = "Labour sponsorship:";
			// 
			// cmdOK
			// 
			this.cmdOK.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.cmdOK.Location = new System.Drawing.Point(192, 16);
			this.cmdOK.Name = "cmdOK";
			this.cmdOK.TabIndex = 2;
			this.cmdOK.Text = "OK";
			this.cmdOK.Click += new System.EventHandler(this.OK_Click);
			// 
			// pnlOK
			// 
			this.pnlOK.BackColor = System.Drawing.Color.SkyBlue;
			this.pnlOK.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.pnlOK.Controls.AddRange(new System.Windows.Forms.Control[] {
																				this.cmdOK});
			this.pnlOK.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.pnlOK.ForeColor = System.Drawing.SystemColors.ControlText;
			this.pnlOK.Location = new System.Drawing.Point(0, 264);
			this.pnlOK.Name = "pnlOK";
			this.pnlOK.Size = new System.Drawing.Size(522, 48);
			this.pnlOK.TabIndex = 2;
			this.pnlOK.Paint += new System.Windows.Forms.PaintEventHandler(this.pnlOK_OnPaint);
			// 
			// T1Line256
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.BackColor = System.Drawing.SystemColors.Control;
			this.ClientSize = new System.Drawing.Size(522, 312);
			this.Controls.AddRange(new System.Windows.Forms.Control[] {
																		  this.pnlOK,
																		  this.grpSchedule12});
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
			this.Name = "T1Line256";
			this.ShowInTaskbar = false;
			this.Text = "Edit";
			this.TopMost = true;
			this.Load += new System.EventHandler(this.OnLoad);
			this.grpSchedule12.ResumeLayout(false);
			this.pnlOK.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion

		/// <summary>
		/// Sums every non-empty amount box into the read-only total box. Text that fails to parse
		/// throws, and the empty catch leaves the total as it was. Example: 100 and 50.5 give
		/// "150.5", which already has a point and is kept; 100 and 50 give "150", which becomes
		/// "150.00".
		/// </summary>
		private void Validate(object sender, EventArgs e)
		{
			double dblTotal = 0;

			try
			{
				if (txtSchedule12_Line19.Text.Length > 0)	{
					dblTotal = dblTotal + Convert.ToDouble(txtSchedule12_Line19.Text);
				}
				if (txtSchedule12_Line1.Text.Length > 0)	{
					dblTotal = dblTotal + Convert.ToDouble(txtSchedule12_Line1.Text);
				}
				if (txtSchedule12_Line253.Text.Length > 0)	{
					dblTotal = dblTotal + Convert.ToDouble(txtSchedule12_Line253.Text);
				}
				if (txtSchedule12_Line52.Text.Length > 0)	{
					dblTotal = dblTotal + Convert.ToDouble(txtSchedule12_Line52.Text);
				}
				if (txtSchedule12_Line255.Text.Length > 0)	{
					dblTotal = dblTotal + Convert.ToDouble(txtSchedule12_Line255.Text);
				}
				if (txtSchedule12_Line50.Text.Length > 0)	{
					dblTotal = dblTotal + Convert.ToDouble(txtSchedule12_Line50.Text);
				}

				// update total
				txtSchedule12_Line251.Text = dblTotal.ToString();

				// format total
				if (txtSchedule12_Line251.Text.IndexOf(".") == -1)
				{
					txtSchedule12_Line251.Text += ".00";
				}
			}
			catch 
			{
			}
		}

		/// <summary>
		/// On success the form is hidden, not closed, so the same instance and its engine can be
		/// shown again.
		/// </summary>
		private void OK_Click(object sender, EventArgs e)
		{
			double dblTotal = 0;

			// The total is recomputed first so the later write to SCHEDULE1_LINE48 matches the
			// boxes being saved.
			try
			{
				// validate before doing anything
				Validate(sender, e);

				// disable engine notification
				m_taxEngine.DisableNotification = true;
            
				// parse total
				if (txtSchedule12_Line19.Text.Length > 0)	{
					// dblTotal is reused as a scratch value for each box. An empty box skips its
					// SetData, leaving the engine's value untouched.
					dblTotal = Convert.ToDouble(txtSchedule12_Line19.Text);
					m_taxEngine.SetData("Data", "SCHEDULE1_LINE30", 0, dblTotal);
				}
				if (txtSchedule12_Line1.Text.Length > 0)	{
					// This box holds 15% of SCHEDULE12 Line001 from OnLoad, and that figure is
					// stored under SCHEDULE1_LINE31.
					dblTotal = Convert.ToDouble(txtSchedule12_Line1.Text);
					m_taxEngine.SetData("Data", "SCHEDULE1_LINE31", 0, dblTotal);
				}
				if (txtSchedule12_Line253.Text.Length > 0)	{
					dblTotal = Convert.ToDouble(txtSchedule12_Line253.Text);
					m_taxEngine.SetData("Data", "SCHEDULE1_LINE33", 0, dblTotal);
				}
				if (txtSchedule12_Line52.Text.Length > 0)	{
					dblTotal = Convert.ToDouble(txtSchedule12_Line52.Text);
					m_taxEngine.SetData("Data", "SCHEDULE1_LINE34", 0, dblTotal);
				}
				if (txtSchedule12_Line255.Text.Length > 0)	{
					dblTotal = Convert.ToDouble(txtSchedule12_Line255.Text);
					// Unlike its neighbours, this box maps to a SCHEDULE11 key.
					m_taxEngine.SetData("Data", "SCHEDULE11_LINE52", 0, dblTotal);
				}
				if (txtSchedule12_Line50.Text.Length > 0)	{
					dblTotal = Convert.ToDouble(txtSchedule12_Line50.Text);
					m_taxEngine.SetData("Data", "SCHEDULE1_LINE35", 0, dblTotal);
				}

				// Notifications come back on before the total is written, so the SCHEDULE1_LINE48
				// write is the only one made with them enabled.
				m_taxEngine.DisableNotification = false;

				if (txtSchedule12_Line251.Text.Length > 0)	{
					dblTotal = Convert.ToDouble(txtSchedule12_Line251.Text);
					m_taxEngine.SetData("Data", "SCHEDULE1_LINE48", 0, dblTotal);
				}
			}
			catch (Exception ex)
			{
				// re-enable engine notifications.
				m_taxEngine.DisableNotification = false;
				MessageBox.Show(this, ex.Message);
				// Returning skips Hide, so the form stays open for the user to correct the entry.
				return;
			}

			// close form
			Hide();
		}

		/// <summary>
		/// Decides whether a key may be added to the current text. Once a point exists, any
		/// non-control key is refused when two digits already follow it: "12.34" has its point at
		/// index 2 and length 5 &gt; 4, so it is refused, while "12.3" still takes one more digit.
		/// Control keys such as backspace always pass. A point passes only if none exists yet.
		/// Every other non-digit, including a minus sign, is refused.
		/// </summary>
		private bool IsValidChar(string sText, char cKeyChar)
		{
			if (!Char.IsControl(cKeyChar) && sText.IndexOf(".") != -1)
			{
				if (sText.Length > (sText.IndexOf(".") + 2))
				{
					return false;
				}
			}

			if (!Char.IsDigit(cKeyChar))	// is key a digit
			{
				if (!Char.IsControl(cKeyChar))	// is key a control char (eg backspace, return)
				{
					if (cKeyChar.Equals('.'))	// is key a decimal point
					{
						return (sText.IndexOf(".") == -1);
					}
					else
					{
						return false;
					}
				}
			}

			return true;
		}

		private void TextBox_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
		{
			TextBox oControl = sender as TextBox;

			if (oControl == null)
			{
				e.Handled = true;
			}
					
			// Setting Handled to true makes the TextBox drop the key.
			if (IsValidChar(oControl.Text, e.KeyChar))
			{
				e.Handled = false;
			}
			else
			{
				e.Handled = true;
			}
		}

		/// <summary>
		/// Pads a box when focus leaves it: empty becomes "0.00", "42" becomes "42.00", and text
		/// that already has a point, like "42.5", is left alone. Each change fires Validate again
		/// through TextChanged.
		/// </summary>
		private void Validate_Leave(object sender, EventArgs e)
		{
			TextBox oControl = sender as TextBox;
			
			if (oControl == null)
			{
				return;
			}

			// check empty
			if (oControl.Text.Length == 0)
			{
				oControl.Text += "0.00";
			}

			// check decimal value
			if (oControl.Text.IndexOf(".") == -1)
			{
				if (oControl.Text.Length > 0)
				{
					oControl.Text += ".00";
				}
			}
		}

		
		private void OnLoad(object sender, EventArgs e)
		{
			// French only swaps the caption and label texts; the amounts load the same way in
			// either language.
			if (ZenleRex.taxFormLanguage == global::ZenleRex.Graphics.TaxFormLanguage.French)
			{
				this.Text = "Modifier";
				txtSchedule12_Line254.Text = "1. Impôt fédéral de base de l'annexe 12, Section G";
				txtSchedule12_Line240.Text = "15 % de votre impôt fédéral de base, moins...";
				label8.Text = "19(a) Abattement fédéral pour dividendes clientèle imposable";
				label35.Text = "52. Crédit d'impôt socioprofessionnel non remboursable";
				label128.Text = "18. Montant personnel de base";               
				txtSchedule12_Line40.Text = "Fonds de travailleurs :";
				txtSchedule12_Line250.Text = "01 Total des crédits d'impôt non remboursables";
			}
			// Example: a Line001 value of 2000 gives 300. Each Text assignment below fires
			// TextChanged, so Validate re-sums the total as the boxes fill. Values show as their
			// ToString text and are only padded when a box is left.
			double dblTemp = (m_taxEngine.GetValue("SCHEDULE12", "Line001") * 0.15);

			// refresh data
			txtSchedule12_Line19.Text = m_taxEngine.GetData("Data", "SCHEDULE1_LINE30").ToString();
			txtSchedule12_Line1.Text = Convert.ToString(dblTemp);
			txtSchedule12_Line253.Text = m_taxEngine.GetData("Data", "SCHEDULE1_LINE33").ToString();
			txtSchedule12_Line52.Text = m_taxEngine.GetData("Data", "SCHEDULE1_LINE34").ToString();
			txtSchedule12_Line255.Text = m_taxEngine.GetData("Data", "SCHEDULE11_LINE52").ToString();
			txtSchedule12_Line50.Text = m_taxEngine.GetData("Data", "SCHEDULE1_LINE35").ToString();
		}

		/// <summary>
		/// Draws the panel's bottom styling over its full size through the shared helper.
		/// </summary>
		private void pnlOK_OnPaint(object sender, PaintEventArgs e)
		{
			Rectangle oRect = new Rectangle(0, 0, pnlOK.Size.Width, pnlOK.Size.Height);
			UtilityCtrl.PaintDlgBottom(e.Graphics, oRect);
		}
	}
}
