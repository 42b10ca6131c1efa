/*
 * A fixed tool window that edits four line amounts and two deduction amounts held in a ZUB store,
 * with a read-only running total. OnFormLoad fills the boxes through OE under one section key and
 * a key per field. Every amount box shares three handlers: key filtering, suffix fixing on leave,
 * and recalculation of the total. Clicking the button bar (its L event) runs OnOk, which writes
 * the values back through VD and hides the form only if nothing throws and the deductions do not
 * exceed the total.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

namespace A
{
	public sealed class AH : System.Windows.Forms.Form
	{
		/// <summary>
		/// The store is read in OnFormLoad and written in OnOk. It is set after
		/// InitializeComponent, which is still before Load can fire.
		/// </summary>
		private ZUB data;

		private System.Windows.Forms.GroupBox mainGroupBox;
		private System.Windows.Forms.TextBox totalTextBox;
		private System.Windows.Forms.Label totalLabel;
		private System.Windows.Forms.TextBox line1TextBox;
		private System.Windows.Forms.TextBox line2TextBox;
		private System.Windows.Forms.Label line2Label;
		private System.Windows.Forms.Label line1Label;
		private System.Windows.Forms.TextBox line3TextBox;
		private System.Windows.Forms.Label line3Label;
		private System.Windows.Forms.TextBox deduction1TextBox;
		private System.Windows.Forms.Label deduction1Label;
		private System.Windows.Forms.Label deduction2Label;
		private System.Windows.Forms.TextBox deduction2TextBox;
		private System.Windows.Forms.Label line4Label;
		private System.Windows.Forms.TextBox line4TextBox;
		private System.Windows.Forms.GroupBox deductionGroupBox;
		private VG buttonBar;
		private System.ComponentModel.Container components = null;

		public AH(ZUB data)
		{
			InitializeComponent();
			this.data = data;
		}

		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}
		/// <summary>
		/// All six amount boxes get the same three handlers, including the read-only line1 to line3
		/// boxes. Because of this, any value put into them, by code or by typing, recalculates the
		/// total.
		/// </summary>
		private void InitializeComponent() 
		{
			this.mainGroupBox = new System.Windows.Forms.GroupBox();
			this.line4TextBox = new System.Windows.Forms.TextBox();
			this.line4Label = new System.Windows.Forms.Label();
			this.totalTextBox = new System.Windows.Forms.TextBox();
			this.totalLabel = new System.Windows.Forms.Label();
			this.line3TextBox = new System.Windows.Forms.TextBox();
			this.line2TextBox = new System.Windows.Forms.TextBox();
			this.line1TextBox = new System.Windows.Forms.TextBox();
			this.line3Label = new System.Windows.Forms.Label();
			this.line2Label = new System.Windows.Forms.Label();
			this.line1Label = new System.Windows.Forms.Label();
			this.deductionGroupBox = new System.Windows.Forms.GroupBox();
			this.deduction1Label = new System.Windows.Forms.Label();
			this.deduction1TextBox = new System.Windows.Forms.TextBox();
			this.deduction2Label = new System.Windows.Forms.Label();
			this.deduction2TextBox = new System.Windows.Forms.TextBox();
			this.buttonBar = new VG();
			this.mainGroupBox.SuspendLayout();
			this.deductionGroupBox.SuspendLayout();
			this.SuspendLayout();
			// 
			// mainGroupBox
			// 
			this.mainGroupBox.Controls.Add(this.line4TextBox);
			this.mainGroupBox.Controls.Add(this.line4Label);
			this.mainGroupBox.Controls.Add(this.totalTextBox);
			this.mainGroupBox.Controls.Add(this.totalLabel);
			this.mainGroupBox.Controls.Add(this.line3TextBox);
			this.mainGroupBox.Controls.Add(this.line2TextBox);
			this.mainGroupBox.Controls.Add(this.line1TextBox);
			this.mainGroupBox.Controls.Add(this.line3Label);
			this.mainGroupBox.Controls.Add(this.line2Label);
			this.mainGroupBox.Controls.Add(this.line1Label);
			this.mainGroupBox.Controls.Add(this.deductionGroupBox);
			this.mainGroupBox.ForeColor = System.Drawing.Color.Blue;
			this.mainGroupBox.Location = new System.Drawing.Point(16, 8);
			this.mainGroupBox.Name = IK.B(13946);
			this.mainGroupBox.Size = new System.Drawing.Size(560, 288);
			this.mainGroupBox.TabIndex = 1;
			this.mainGroupBox.TabStop = false;
			// 
			// line4TextBox
			// 
			this.line4TextBox.Location = new System.Drawing.Point(424, 120);
			this.line4TextBox.Name = IK.B(42129);
			this.line4TextBox.Size = new System.Drawing.Size(120, 20);
			this.line4TextBox.TabIndex = 13;
			this.line4TextBox.Text = IK.B(1997);
			this.line4TextBox.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.line4TextBox.TextChanged += new System.EventHandler(this.RecalculateTotal);
			this.line4TextBox.Leave += new System.EventHandler(this.OnAmountLeave);
			this.line4TextBox.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.OnAmountKeyPress);
			// 
			// line4Label
			// 
			this.line4Label.Font = new System.Drawing.Font(IK.B(323), 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.line4Label.Location = new System.Drawing.Point(16, 120);
			this.line4Label.Name = IK.B(42148);
			this.line4Label.Size = new System.Drawing.Size(288, 23);
			this.line4Label.TabIndex = 12;
			this.line4Label.Text = IK.B(42159);
			// 
			// totalTextBox
			// 
			this.totalTextBox.Location = new System.Drawing.Point(424, 256);
			this.totalTextBox.Name = IK.B(42170);
			this.totalTextBox.ReadOnly = true;
			this.totalTextBox.Size = new System.Drawing.Size(120, 20);
			this.totalTextBox.TabIndex = 7;
			this.totalTextBox.Text = IK.B(1997);
			this.totalTextBox.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			// 
			// totalLabel
			// 
			this.totalLabel.Font = new System.Drawing.Font(IK.B(323), 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.totalLabel.Location = new System.Drawing.Point(16, 256);
			this.totalLabel.Name = IK.B(31459);
			this.totalLabel.Size = new System.Drawing.Size(288, 23);
			this.totalLabel.TabIndex = 6;
			this.totalLabel.Text = IK.B(31476);
			// 
			// line3TextBox
			// 
			this.line3TextBox.Location = new System.Drawing.Point(424, 88);
			this.line3TextBox.Name = IK.B(42187);
			this.line3TextBox.ReadOnly = true;
			this.line3TextBox.Size = new System.Drawing.Size(120, 20);
			this.line3TextBox.TabIndex = 5;
			this.line3TextBox.Text = IK.B(1997);
			this.line3TextBox.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.line3TextBox.TextChanged += new System.EventHandler(this.RecalculateTotal);
			this.line3TextBox.Leave += new System.EventHandler(this.OnAmountLeave);
			this.line3TextBox.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.OnAmountKeyPress);
			// 
			// line2TextBox
			// 
			this.line2TextBox.Location = new System.Drawing.Point(424, 56);
			this.line2TextBox.Name = IK.B(196671);
			this.line2TextBox.ReadOnly = true;
			this.line2TextBox.Size = new System.Drawing.Size(120, 20);
			this.line2TextBox.TabIndex = 4;
			this.line2TextBox.Text = IK.B(1997);
			this.line2TextBox.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.line2TextBox.TextChanged += new System.EventHandler(this.RecalculateTotal);
			this.line2TextBox.Leave += new System.EventHandler(this.OnAmountLeave);
			this.line2TextBox.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.OnAmountKeyPress);
			// 
			// line1TextBox
			// 
			this.line1TextBox.Location = new System.Drawing.Point(424, 24);
			this.line1TextBox.Name = IK.B(42225);
			this.line1TextBox.ReadOnly = true;
			this.line1TextBox.Size = new System.Drawing.Size(120, 20);
			this.line1TextBox.TabIndex = 3;
			this.line1TextBox.Text = IK.B(1997);
			this.line1TextBox.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.line1TextBox.TextChanged += new System.EventHandler(this.RecalculateTotal);
			this.line1TextBox.Leave += new System.EventHandler(this.OnAmountLeave);
			this.line1TextBox.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.OnAmountKeyPress);
			// 
			// line3Label
			// 
			this.line3Label.Font = new System.Drawing.Font(IK.B(323), 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.line3Label.Location = new System.Drawing.Point(16, 88);
			this.line3Label.Name = IK.B(42246);
			this.line3Label.Size = new System.Drawing.Size(288, 23);
			this.line3Label.TabIndex = 2;
			this.line3Label.Text = IK.B(42257);
			// 
			// line2Label
			// 
			this.line2Label.Font = new System.Drawing.Font(IK.B(323), 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.line2Label.Location = new System.Drawing.Point(16, 56);
			this.line2Label.Name = IK.B(196690);
			this.line2Label.Size = new System.Drawing.Size(288, 23);
			this.line2Label.TabIndex = 1;
			this.line2Label.Text = IK.B(42086);
			// 
			// line1Label
			// 
			this.line1Label.Font = new System.Drawing.Font(IK.B(323), 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.line1Label.Location = new System.Drawing.Point(16, 24);
			this.line1Label.Name = IK.B(42354);
			this.line1Label.Size = new System.Drawing.Size(288, 23);
			this.line1Label.TabIndex = 0;
			this.line1Label.Text = IK.B(42361);
			// 
			// deductionGroupBox
			// 
			this.deductionGroupBox.Controls.Add(this.deduction1Label);
			this.deductionGroupBox.Controls.Add(this.deduction1TextBox);
			this.deductionGroupBox.Controls.Add(this.deduction2Label);
			this.deductionGroupBox.Controls.Add(this.deduction2TextBox);
			this.deductionGroupBox.Location = new System.Drawing.Point(16, 144);
			this.deductionGroupBox.Name = IK.B(196705);
			this.deductionGroupBox.Size = new System.Drawing.Size(440, 100);
			this.deductionGroupBox.TabIndex = 3;
			this.deductionGroupBox.TabStop = false;
			this.deductionGroupBox.Text = IK.B(196730);
			// 
			// deduction1Label
			// 
			this.deduction1Label.Font = new System.Drawing.Font(IK.B(323), 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.deduction1Label.Location = new System.Drawing.Point(8, 24);
			this.deduction1Label.Name = IK.B(196795);
			this.deduction1Label.Size = new System.Drawing.Size(288, 32);
			this.deduction1Label.TabIndex = 9;
			this.deduction1Label.Text = IK.B(196812);
			// 
			// deduction1TextBox
			// 
			this.deduction1TextBox.Location = new System.Drawing.Point(312, 24);
			this.deduction1TextBox.Name = IK.B(196909);
			this.deduction1TextBox.Size = new System.Drawing.Size(120, 20);
			this.deduction1TextBox.TabIndex = 8;
			this.deduction1TextBox.Text = IK.B(1997);
			this.deduction1TextBox.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.deduction1TextBox.TextChanged += new System.EventHandler(this.RecalculateTotal);
			this.deduction1TextBox.Leave += new System.EventHandler(this.OnAmountLeave);
			this.deduction1TextBox.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.OnAmountKeyPress);
			// 
			// deduction2Label
			// 
			this.deduction2Label.Font = new System.Drawing.Font(IK.B(323), 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.deduction2Label.Location = new System.Drawing.Point(8, 64);
			this.deduction2Label.Name = IK.B(196934);
			this.deduction2Label.Size = new System.Drawing.Size(288, 23);
			this.deduction2Label.TabIndex = 10;
			this.deduction2Label.Text = IK.B(138094);
			// 
			// deduction2TextBox
			// 
			this.deduction2TextBox.Location = new System.Drawing.Point(312, 64);
			this.deduction2TextBox.Name = IK.B(196953);
			this.deduction2TextBox.Size = new System.Drawing.Size(120, 20);
			this.deduction2TextBox.TabIndex = 11;
			this.deduction2TextBox.Text = IK.B(1997);
			this.deduction2TextBox.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.deduction2TextBox.TextChanged += new System.EventHandler(this.RecalculateTotal);
			this.deduction2TextBox.Leave += new System.EventHandler(this.OnAmountLeave);
			this.deduction2TextBox.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.OnAmountKeyPress);
			// 
			// buttonBar
			// 
			this.buttonBar.BackColor = System.Drawing.Color.DeepSkyBlue;
			this.buttonBar.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.buttonBar.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.buttonBar.Location = new System.Drawing.Point(0, 306);
			this.buttonBar.Name = IK.B(1834);
			this.buttonBar.Size = new System.Drawing.Size(586, 46);
			this.buttonBar.TabIndex = 2;
			this.buttonBar.L += new System.EventHandler(this.OnOk);
			// 
			// AH
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.BackColor = System.Drawing.SystemColors.Control;
			this.ClientSize = new System.Drawing.Size(586, 352);
			this.Controls.Add(this.buttonBar);
			this.Controls.Add(this.mainGroupBox);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
			this.Name = IK.B(69685);
			this.ShowInTaskbar = false;
			this.Text = IK.B(196980);
			this.TopMost = true;
			this.Load += new System.EventHandler(this.OnFormLoad);
			this.mainGroupBox.ResumeLayout(false);
			this.mainGroupBox.PerformLayout();
			this.deductionGroupBox.ResumeLayout(false);
			this.deductionGroupBox.PerformLayout();
			this.ResumeLayout(false);

		}
		/// <summary>
		/// Sets totalTextBox to the sum of the four line boxes parsed by IG.F, skipping empty ones.
		/// Deductions are not summed, although their boxes also fire this handler. If any parse
		/// throws, the exception is swallowed and the total keeps its old text. For example, 10,
		/// 20, an empty box and 5 give 35; the IK.B(2004) text is then appended if the IK.B(1976)
		/// text is absent.
		/// </summary>
		private void RecalculateTotal(object sender, System.EventArgs e) 
		{
			double total = 0;
			double lastAmount = 0;

			try 
			{
				if (this.line1TextBox.Text.Length != 0) 
				{
					switch (JE.C) 
					{
						default:
							total += IG.F(this.line1TextBox.Text);
							break;
					}
				}
		
				if (this.line2TextBox.Text.Length != 0) 
				{
					total += IG.F(this.line2TextBox.Text);
				}

				if (this.line3TextBox.Text.Length != 0) 
				{
					total += IG.F(this.line3TextBox.Text);
				}

				if (this.line4TextBox.Text.Length != 0) 
				{
					lastAmount = IG.F(this.line4TextBox.Text);
					total += lastAmount;
				}

				this.totalTextBox.Text = total.ToString();
            
				if (this.totalTextBox.Text.IndexOf(IK.B(1976)) == -1) 
				{
					this.totalTextBox.Text += IK.B(2004);
				}
			} 
			catch (Exception) 
			{
			}
		}

		/// <summary>
		/// Recomputes the total first, so the saved total matches the line boxes. Then each
		/// non-empty box is written through VD under one section key and a key per field.
		/// </summary>
		private void OnOk(object sender, System.EventArgs e) 
		{
			double amount = 0;
			bool ended = false;
			
			try
			{
				this.RecalculateTotal(sender, e);

				amount = 0;
				// OD runs before any VD write, and PD runs after the four line writes. The catch
				// path calls PD only if it has not run, then shows the error and keeps the form open.
				this.data.OD();
				if (this.line1TextBox.Text.Length != 0) 
				{	
					switch (JE.C) 
					{
						default:
							amount = IG.F(this.line1TextBox.Text);
							this.data.VD(IK.B(138056), IK.B(42652), 0, amount);

							break;
					}
				}

				if (this.line2TextBox.Text.Length != 0) 
				{
					amount = IG.F(this.line2TextBox.Text);
					this.data.VD(IK.B(138056), IK.B(42665), 0, amount);
				}

				if (this.line3TextBox.Text.Length != 0) 
				{
					amount = IG.F(this.line3TextBox.Text);
					this.data.VD(IK.B(138056), IK.B(42678), 0, amount);
				}

				if (this.line4TextBox.Text.Length != 0) 
				{
					amount = IG.F(this.line4TextBox.Text);
					this.data.VD(IK.B(138056), IK.B(42691), 0, amount);
				}

				// ended records that PD has run, so the catch block does not call it a second
				// time.
				this.data.PD();
				ended = true;

				if (this.deduction1TextBox.Text.Length != 0) 
				{
					amount = IG.F(this.deduction1TextBox.Text);
					this.data.VD(IK.B(138056), IK.B(138493), 0, amount);
				}

				if (this.deduction2TextBox.Text.Length != 0) 
				{
					amount = IG.F(this.deduction2TextBox.Text);
					this.data.VD(IK.B(138056), IK.B(138083), 0, amount);
				}


				// After this write, amount holds the parsed total when totalTextBox is non-empty.
				// Otherwise it keeps the last value parsed above.
				if (this.totalTextBox.Text.Length != 0) 
				{
					amount = IG.F(this.totalTextBox.Text);
					this.data.VD(IK.B(42743), IK.B(197033), 0, amount);
				}

				double deductions = 0;
				if (this.deduction1TextBox.Text.Length != 0) 
				{
					deductions += IG.F(this.deduction1TextBox.Text);
				}
				if (this.deduction2TextBox.Text.Length != 0) 
				{
					deductions += IG.F(this.deduction2TextBox.Text);
				}
				// This check runs after every value has already been written. For example, a total
				// of 100 with deductions of 60 and 50 gives 110 > 100: the message is shown and
				// the form stays open.
				if (deductions != 0 && deductions > amount)
				{
					MessageBox.Show(this, XM.H(VM.DeductionExceedsTotal, System.Convert.ToString(amount)), IK.B(22498), MessageBoxButtons.OK, MessageBoxIcon.Hand);
					// Deduction 1 gets focus only when its text equals the IK.B(1997) string; any
					// other text sends focus to deduction 2.
					if(this.deduction1TextBox.Text.Length != 0 && this.deduction1TextBox.Text.Equals(IK.B(1997))) 
					{
						this.deduction1TextBox.Focus();
						this.deduction1TextBox.SelectAll();
					}
					else
					{
						this.deduction2TextBox.Focus();
						this.deduction2TextBox.SelectAll();
					}
					return;
				}
			} 
			catch (Exception ex) 
			{
				if (!ended) this.data.PD();
				MessageBox.Show(this, ex.Message, this.Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
				return;
			}

			this.Hide();
		}

		/// <summary>
		/// IG.D judges the current text together with the typed character. Setting Handled to true
		/// drops the keystroke.
		/// </summary>
		private void OnAmountKeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e) 
		{
			System.Windows.Forms.TextBox tb = sender as System.Windows.Forms.TextBox;
			if(tb == null) 
			{
				return;
			}

			if(IG.D(tb.Text, e.KeyChar)) 
			{
				e.Handled = false;
			}
			else
			{
				e.Handled = true;
			}
		}

		/// <summary>
		/// Fills an empty box with the IK.B(1997) text, then applies the same suffix rule that
		/// RecalculateTotal applies to the total.
		/// </summary>
		private void OnAmountLeave(object sender, System.EventArgs e) 
		{
			System.Windows.Forms.TextBox tb = sender as System.Windows.Forms.TextBox;
			
			if(tb == null) 
			{
				return;
			}

			if(tb.Text.Length == 0) 
			{
				tb.Text += IK.B(1997);
			}

			if(tb.Text.IndexOf(IK.B(1976)) == -1) 
			{
				if(tb.Text.Length != 0) 
				{
					tb.Text += IK.B(2004);
				}
			}
		}

		/// <summary>
		/// When JE.C equals HUB.B, every caption is swapped for an alternate set before the values
		/// load.
		/// </summary>
		private void OnFormLoad(object sender, System.EventArgs e) 
		{
			if (JE.C == HUB.B) 
			{
				this.deductionGroupBox.Text = IK.B(197048);
				this.Text = IK.B(197123);

				this.line1Label.Text = IK.B(42886);
				this.line2Label.Text = IK.B(43035);
				this.line3Label.Text = IK.B(42982);

				this.deduction1Label.Text = IK.B(197180);
				this.deduction2Label.Text = IK.B(138137);

				this.line4Label.Text = IK.B(43266);
				this.totalLabel.Text = IK.B(32410);
			}

			// Each assignment fires TextChanged, so the total is recomputed after every load step.
			// Once line4 is filled last, the total is the sum of all four line values.
			this.line1TextBox.Text = this.data.OE(IK.B(138056), IK.B(42652)).ToString();
			this.line2TextBox.Text = this.data.OE(IK.B(138056), IK.B(42665)).ToString();
			this.line3TextBox.Text = this.data.OE(IK.B(138056), IK.B(42678)).ToString();

			this.deduction1TextBox.Text = this.data.OE(IK.B(138056), IK.B(138493)).ToString();
			this.deduction2TextBox.Text = this.data.OE(IK.B(138056), IK.B(138083)).ToString();

			this.line4TextBox.Text = this.data.OE(IK.B(138056), IK.B(42691)).ToString();
		}
	}
}
