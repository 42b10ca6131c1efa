/*
 * Provides a dialog for two amounts and their sum. On load it fills one read-only box from the sum
 * of two engine multi-values and fills the editable box from the stored "a_r1709p1" value. Each
 * text change recomputes the read-only total box. OK saves the editable amount and then the total
 * back to the engine. Key filtering limits input to digits and one point, and leaving a box pads
 * it to two decimals.
 */
namespace ZenleRex
{
	using System;
	using System.Windows.Forms;
	using System.Drawing;
	using global::ZenleRex.TaxEngine;

	public class T1Line207 : Form
	{
		private TaxEngineManager taxEngineManager = null;
		private GroupBox box = null;
		private TextBox c0807_OutText;
		private Label c0807_Label;
		private Label t_outLabel;
		private TextBox t_outText;
		private Button bOK;
		private TextBox ATotalText;
		private Label ATotalLabel;
		private Panel bottomPanel;
		private System.ComponentModel.Container components = null;

		public T1Line207(TaxEngineManager taxEngine)
		{
			InitializeComponent();

			taxEngineManager = taxEngine;
		}

		protected override void Dispose( bool disposing )
		{
			if (disposing && components != null)
			{
				components.Dispose();
			}

			base.Dispose( disposing );
		}

		private void InitializeComponent()
		{
			this.box = new System.Windows.Forms.GroupBox();
			this.t_outText = new System.Windows.Forms.TextBox();
			this.t_outLabel = new System.Windows.Forms.Label();
			this.c0807_OutText = new System.Windows.Forms.TextBox();
			this.c0807_Label = new System.Windows.Forms.Label();
			this.ATotalText = new System.Windows.Forms.TextBox();
			this.ATotalLabel = new System.Windows.Forms.Label();
			this.bOK = new System.Windows.Forms.Button();
			this.bottomPanel = new System.Windows.Forms.Panel();
			this.box.SuspendLayout();
			this.bottomPanel.SuspendLayout();
			this.SuspendLayout();
			// 
			// box
			// 
			this.box.Controls.Add(this.t_outText);
			this.box.Controls.Add(this.t_outLabel);
			this.box.Controls.Add(this.c0807_OutText);
			this.box.Controls.Add(this.c0807_Label);
			this.box.Controls.Add(this.ATotalText);
			this.box.Controls.Add(this.ATotalLabel);
			this.box.ForeColor = System.Drawing.Color.Blue;
			this.box.Location = new System.Drawing.Point(16, 8);
			this.box.Name = "box";
			this.box.Size = new System.Drawing.Size(488, 144);
			this.box.TabIndex = 1;
			this.box.TabStop = false;
			// 
			// t_outText
			// 
			this.t_outText.Location = new System.Drawing.Point(336, 64);
			this.t_outText.Name = "t_outText";
			this.t_outText.Size = new System.Drawing.Size(120, 20);
			this.t_outText.TabIndex = 13;
			this.t_outText.Text = "0.00";
			this.t_outText.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.t_outText.TextChanged += new System.EventHandler(this.t_outText_TextChanged);
			this.t_outText.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.literalNumbersOnly_KeyPress);
			this.t_outText.Leave += new System.EventHandler(this.adddOnLeave_ButtonClick);
			// 
			// t_outLabel
			// 
			this.t_outLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.t_outLabel.Location = new System.Drawing.Point(16, 64);
			this.t_outLabel.Name = "t_outLabel";
			this.t_outLabel.Size = new System.Drawing.Size(288, 23);
			this.t_outLabel.TabIndex = 12;
			this.t_outLabel.Text = "دورة-46";
			// 
			// c0807_OutText
			// 
			this.c0807_OutText.Location = new System.Drawing.Point(336, 112);
			this.c0807_OutText.Name = "c0807_OutText";
			this.c0807_OutText.ReadOnly = true;
			this.c0807_OutText.Size = new System.Drawing.Size(120, 20);
			this.c0807_OutText.TabIndex = 7;
			this.c0807_OutText.Text = "0.00";
			this.c0807_OutText.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			// 
			// c0807_Label
			// 
			this.c0807_Label.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.c0807_Label.Location = new System.Drawing.Point(16, 112);
			this.c0807_Label.Name = "c0807_Label";
			this.c0807_Label.Size = new System.Drawing.Size(288, 23);
			this.c0807_Label.TabIndex = 6;
			this.c0807_Label.Text = "دورة-150 مجموع  المبالغ المدفوعة بموجب الاتفاقات.";
			// 
			// ATotalText
			// 
			this.ATotalText.Location = new System.Drawing.Point(336, 24);
			this.ATotalText.Name = "ATotalText";
			this.ATotalText.ReadOnly = true;
			this.ATotalText.Size = new System.Drawing.Size(120, 20);
			this.ATotalText.TabIndex = 3;
			this.ATotalText.Text = "0.00";
			this.ATotalText.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.ATotalText.TextChanged += new System.EventHandler(this.t_outText_TextChanged);
			this.ATotalText.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.literalNumbersOnly_KeyPress);
			this.ATotalText.Leave += new System.EventHandler(this.adddOnLeave_ButtonClick);
			// 
			// ATotalLabel
			// 
			this.ATotalLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.ATotalLabel.Location = new System.Drawing.Point(16, 24);
			this.ATotalLabel.Name = "ATotalLabel";
			this.ATotalLabel.Size = new System.Drawing.Size(288, 23);
			this.ATotalLabel.TabIndex = 0;
			this.ATotalLabel.Text = "دورة-44مجموع السحوبات بموجب الاتفاقات(ابتداء من 2014/05/02)";
			// 
			// bOK
			// 
			this.bOK.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.bOK.Location = new System.Drawing.Point(200, 16);
			this.bOK.Name = "bOK";
			this.bOK.TabIndex = 2;
			this.bOK.Text = "OK";
			this.bOK.Click += new System.EventHandler(this.bOK_ButtonClick);
			// 
			// bottomPanel
			// 
			this.bottomPanel.BackColor = System.Drawing.Color.SkyBlue;
			this.bottomPanel.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.bottomPanel.Controls.Add(this.bOK);
			this.bottomPanel.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.bottomPanel.Location = new System.Drawing.Point(0, 168);
			this.bottomPanel.Name = "bottomPanel";
			this.bottomPanel.Size = new System.Drawing.Size(522, 48);
			this.bottomPanel.TabIndex = 2;
			this.bottomPanel.Paint += new System.Windows.Forms.PaintEventHandler(this.bottomPanel_Paint);
			// 
			// f207
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.BackColor = System.Drawing.SystemColors.Control;
			this.ClientSize = new System.Drawing.Size(522, 216);
			this.Controls.Add(this.bottomPanel);
			this.Controls.Add(this.box);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
			this.Name = "f207";
			this.ShowInTaskbar = false;
			this.Text = "Properties";
			this.TopMost = true;
			this.Load += new System.EventHandler(this.T1Line207_Load);
			this.box.ResumeLayout(false);
			this.bottomPanel.ResumeLayout(false);
			this.ResumeLayout(false);

		}

		/// <summary>
		/// Empty boxes count as zero. For "12" and "3" the sum is "15", which becomes "15.00",
		/// while "12.5" plus "3" stays "15.5". A parse failure is swallowed and leaves the previous
		/// total in place.
		/// </summary>
		private void t_outText_TextChanged(object sender, EventArgs e)
		{
			double outVal = 0;
			try
			{
				if (ATotalText.Text.Length != 0)
					outVal += Convert.ToDouble(ATotalText.Text);
				if (t_outText.Text.Length != 0)
					outVal += Convert.ToDouble(t_outText.Text);
				c0807_OutText.Text = outVal.ToString();

				if (c0807_OutText.Text.IndexOf(".") == -1)
					c0807_OutText.Text += ".00";

			}
			catch(Exception)
			{;}		 
		}

		private void bOK_ButtonClick(object sender, EventArgs e)
		{
			double outVal = 0;

			try
			{
	
				// The total is recomputed first so that the saved total matches the current box
				// texts.
				t_outText_TextChanged(sender, e);
				// Only the first SetData runs with notification disabled. The total is written
				// with notification back on.
				taxEngineManager.DisableNotification = true;
				if (t_outText.Text.Length != 0)
				{
					outVal = Convert.ToDouble(t_outText.Text);
					taxEngineManager.SetData("r", "a_r1709p1", 0, outVal);
				}
				taxEngineManager.DisableNotification = false;
				if (c0807_OutText.Text.Length != 0)
				{
					outVal = Convert.ToDouble(c0807_OutText.Text);
					taxEngineManager.SetData("r", "t_r1717p1", 0, outVal);
				}
			}
			catch(Exception ex)
			{
				// Notification is restored, the error is shown, and the dialog stays open.
				taxEngineManager.DisableNotification = false;
				MessageBox.Show(this, ex.Message);
				return;
			}
			// The dialog is hidden, not closed, once saving succeeded.
			this.Hide();
		}

		/// <summary>
		/// Checks the whole current text, not the caret position. Once the text has two digits
		/// after the point, as in "3.45", every further key except control keys is refused. A point is accepted only if
		/// none exists yet.
		/// </summary>
		private bool ValidateDigits(string input, char charCode)
		{
			if (input.IndexOf(".") != -1 && !char.IsControl(charCode))
			{
				if (input.Length > input.IndexOf(".")+2)
					return false;
   
			}
			if (!char.IsDigit(charCode) && !char.IsControl(charCode))
			{
				if (charCode.Equals('.'))
					return (input.IndexOf(".")==-1);
				else 
					return false;
			}

			return true;
		}
		private void literalNumbersOnly_KeyPress(object sender, KeyPressEventArgs e)
		{
			TextBox textBox = sender as TextBox;

			if (textBox == null)
			{
				e.Handled = true;
			}
      
			// Setting Handled to true refuses the key.
			if (ValidateDigits(textBox.Text, e.KeyChar))
				e.Handled = false;
			else
				e.Handled = true;
		}

		/// <summary>
		/// An empty box becomes "0.00" and "7" becomes "7.00". A text that already has a point,
		/// such as "7.5", is left unchanged.
		/// </summary>
		private void adddOnLeave_ButtonClick(object sender, EventArgs e)
		{
			TextBox textBox = sender as TextBox;
			if (textBox == null)
				return;

			if (textBox.Text.Length == 0)
				textBox.Text += "0.00";

			if (textBox.Text.IndexOf(".") == -1)
			{
				if (textBox.Text.Length != 0)
					textBox.Text += ".00";
			}
		}

		private void T1Line207_Load(object sender, System.EventArgs e)
		{
			if (ZenleRex.taxFormLanguage == global::ZenleRex.Graphics.TaxFormLanguage.French)
			{
				this.Text				= "قرض مكتب الانماء الاقتصادي والاجتماعي للمؤسسات العمومية المُلغّى بموجب قانون المالية لسنة2014 ";
				ATotalLabel.Text		= "دورة-150 مجموع الاموال المدفوعة بموجب الاتفاقات";
				t_outLabel.Text			= "دورة-96 مجموع الاموال المقترضة بموجب الاتفاقات";
				c0807_Label.Text		= "دورة-500 الحصيلة ";
			}

			// Setting ATotalText and then t_outText each fires TextChanged, so the total box ends
			// up as the sum of both.
			double total = taxEngineManager.GetMultiValue("a2800", "T45");
			total += taxEngineManager.GetMultiValue("d2620", "T46");
			ATotalText.Text = Convert.ToString(total);
			t_outText.Text = taxEngineManager.GetData("r", "a_r1709p1").ToString();
		}

		private void bottomPanel_Paint(object sender, System.Windows.Forms.PaintEventArgs e)
		{			
			// The whole panel area is handed to UtilityCtrl.PaintDlgBottom for drawing.
			System.Drawing.Rectangle myRect = new Rectangle(0, 0, bottomPanel.Size.Width, bottomPanel.Size.Height);
			UtilityCtrl.PaintDlgBottom(e.Graphics, myRect);	
		}
	}
}
