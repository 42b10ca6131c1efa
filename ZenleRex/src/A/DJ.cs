/*
 * Dialog that shows three amounts from the ZUB passed to its constructor and writes edited values
 * back. All three are stored under the same first key, IK.B(70266). FormLoad fills the boxes
 * through OE, and NumericKeyPress and AmountLeave shape what the user types. The button bar's L
 * event runs OkClick, which saves through VD between OD and PD and hides the dialog on success.
 * Load and save both use the same taxReturn reference.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace A
{
	public sealed class DJ : System.Windows.Forms.Form
	{
		ZUB taxReturn;
		private System.Windows.Forms.GroupBox mainGroupBox;
        private System.Windows.Forms.TextBox line1TextBox;
        private System.Windows.Forms.Label line1Label;
        private System.Windows.Forms.Label line2Label;
        private System.Windows.Forms.TextBox line2TextBox;
        private System.Windows.Forms.Label descriptionLabel;
        private System.Windows.Forms.TextBox descriptionTextBox;
        private System.Windows.Forms.GroupBox returnValuesGroupBox;
        private VG buttonBar;
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;

		public DJ(ZUB zub)
		{
			//
			// Required for Windows Form Designer support
			//

			InitializeComponent();
			this.taxReturn = zub;
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if (components != null) 
					components.Dispose();
			}
			base.Dispose( disposing );
		}

		#region Windows Form Designer generated code
        private void InitializeComponent()
        {
            this.mainGroupBox = new System.Windows.Forms.GroupBox();
            this.descriptionTextBox = new System.Windows.Forms.TextBox();
            this.descriptionLabel = new System.Windows.Forms.Label();
            this.returnValuesGroupBox = new System.Windows.Forms.GroupBox();
            this.line1Label = new System.Windows.Forms.Label();
            this.line1TextBox = new System.Windows.Forms.TextBox();
            this.line2Label = new System.Windows.Forms.Label();
            this.line2TextBox = new System.Windows.Forms.TextBox();
            this.buttonBar = new A.VG();
            this.mainGroupBox.SuspendLayout();
            this.returnValuesGroupBox.SuspendLayout();
            this.SuspendLayout();
            // 
            // mainGroupBox
            // 
            this.mainGroupBox.Controls.Add(this.descriptionTextBox);
            this.mainGroupBox.Controls.Add(this.descriptionLabel);
            this.mainGroupBox.Controls.Add(this.returnValuesGroupBox);
            this.mainGroupBox.ForeColor = System.Drawing.Color.Blue;
            this.mainGroupBox.Location = new System.Drawing.Point(16, 8);
            this.mainGroupBox.Name = IK.B(13946);
            this.mainGroupBox.Size = new System.Drawing.Size(560, 182);
            this.mainGroupBox.TabIndex = 1;
            this.mainGroupBox.TabStop = false;
            // 
            // descriptionTextBox
            // 
            this.descriptionTextBox.Location = new System.Drawing.Point(424, 19);
            this.descriptionTextBox.Name = "FW";
            this.descriptionTextBox.Size = new System.Drawing.Size(120, 20);
            this.descriptionTextBox.TabIndex = 13;
            this.descriptionTextBox.Text = "0";
            this.descriptionTextBox.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.descriptionTextBox.Leave += new System.EventHandler(this.AmountLeave);
            this.descriptionTextBox.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.NumericKeyPress);
            // 
            // descriptionLabel
            // 
            this.descriptionLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.descriptionLabel.Location = new System.Drawing.Point(16, 16);
            this.descriptionLabel.Name = "EW";
            this.descriptionLabel.Size = new System.Drawing.Size(402, 23);
            this.descriptionLabel.TabIndex = 12;
            this.descriptionLabel.Text = "Description:";
            // 
            // returnValuesGroupBox
            // 
            this.returnValuesGroupBox.Controls.Add(this.line1Label);
            this.returnValuesGroupBox.Controls.Add(this.line1TextBox);
            this.returnValuesGroupBox.Controls.Add(this.line2Label);
            this.returnValuesGroupBox.Controls.Add(this.line2TextBox);
            this.returnValuesGroupBox.Location = new System.Drawing.Point(16, 54);
            this.returnValuesGroupBox.Name = "GW";
            this.returnValuesGroupBox.Size = new System.Drawing.Size(440, 100);
            this.returnValuesGroupBox.TabIndex = 3;
            this.returnValuesGroupBox.TabStop = false;
            this.returnValuesGroupBox.Text = "Return Values";
            // 
            // line1Label
            // 
            this.line1Label.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.line1Label.Location = new System.Drawing.Point(8, 24);
            this.line1Label.Name = "BW";
            this.line1Label.Size = new System.Drawing.Size(288, 32);
            this.line1Label.TabIndex = 9;
            this.line1Label.Text = "Line 1:";
            // 
            // line1TextBox
            // 
            this.line1TextBox.Location = new System.Drawing.Point(312, 24);
            this.line1TextBox.Name = "AW";
            this.line1TextBox.Size = new System.Drawing.Size(120, 20);
            this.line1TextBox.TabIndex = 8;
            this.line1TextBox.Text = "0";
            this.line1TextBox.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.line1TextBox.Leave += new System.EventHandler(this.AmountLeave);
            this.line1TextBox.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.NumericKeyPress);
            // 
            // line2Label
            // 
            this.line2Label.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.line2Label.Location = new System.Drawing.Point(8, 64);
            this.line2Label.Name = "CW";
            this.line2Label.Size = new System.Drawing.Size(288, 23);
            this.line2Label.TabIndex = 10;
            this.line2Label.Text = "Line 2:";
            // 
            // line2TextBox
            // 
            this.line2TextBox.Location = new System.Drawing.Point(312, 64);
            this.line2TextBox.Name = "DW";
            this.line2TextBox.Size = new System.Drawing.Size(120, 20);
            this.line2TextBox.TabIndex = 11;
            this.line2TextBox.Text = "0";
            this.line2TextBox.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.line2TextBox.Leave += new System.EventHandler(this.AmountLeave);
            this.line2TextBox.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.NumericKeyPress);
            // 
            // buttonBar
            // 
            this.buttonBar.BackColor = System.Drawing.Color.DeepSkyBlue;
            this.buttonBar.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.buttonBar.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.buttonBar.Location = new System.Drawing.Point(0, 209);
            this.buttonBar.Name = IK.B(1834);
            this.buttonBar.Size = new System.Drawing.Size(586, 46);
            this.buttonBar.TabIndex = 2;
            this.buttonBar.L += new System.EventHandler(this.OkClick);
            // 
            // DJ
            // 
            this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
            this.BackColor = System.Drawing.SystemColors.Control;
            this.ClientSize = new System.Drawing.Size(586, 255);
            this.Controls.Add(this.buttonBar);
            this.Controls.Add(this.mainGroupBox);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.Name = "DJ";
            this.ShowInTaskbar = false;
            this.Text = "State Lines";
            this.TopMost = true;
            this.Load += new System.EventHandler(this.FormLoad);
            this.mainGroupBox.ResumeLayout(false);
            this.mainGroupBox.PerformLayout();
            this.returnValuesGroupBox.ResumeLayout(false);
            this.returnValuesGroupBox.PerformLayout();
            this.ResumeLayout(false);

        }
		#endregion

		private void NumericKeyPress(object sender,KeyPressEventArgs e)
		{
			TextBox tb = sender as TextBox;
			if(tb == null) return;
			// IG.D judges the key against the current text; setting Handled to true drops the
			// keystroke so it never reaches the box.
			if(IG.D(tb.Text,e.KeyChar))
			{
				e.Handled = false;
				return;
			}
			else
			{
				e.Handled = true;
			}
		}
		private void AmountLeave(object sender,EventArgs e)
		{
			TextBox tb = sender as TextBox;
			if(tb == null) return;
			// Completes an entry when focus leaves: empty text becomes "0" and then "0.00", "12"
			// becomes "12.00", and "12.5" already has a point so it is left as is.
			if(tb.Text.Length == 0) tb.Text += "0";
			if(tb.Text.IndexOf(".") == -1)
			{
				if(tb.Text.Length > 0) tb.Text += ".00";
			}
		}

		private void FormLoad(object sender, System.EventArgs e)
		{		
			// The Professional edition only relabels the controls; the keys used to load and save
			// stay the same.
			if(JE.C == HUB.Professional)
			{
				this.returnValuesGroupBox.Text = "Province or Territory Code:";
				this.Text = "Return Code";
				this.line1Label.Text = "Code Description:";
				this.line2Label.Text = "Amount 1 Description:";
				this.descriptionLabel.Text = "Amount 2 Description:";
			}

			// Each box shows the value OE returns for its second key; descriptionTextBox keeps key
			// IK.B(69704) even when it is relabelled as an amount.
			descriptionTextBox.Text = this.taxReturn.OE(IK.B(70266),IK.B(69704)).ToString();
			line1TextBox.Text = this.taxReturn.OE(IK.B(70266),IK.B(298411)).ToString();
			line2TextBox.Text = this.taxReturn.OE(IK.B(70266),IK.B(298426)).ToString();
		}

		/// <summary>
		/// OD runs before the first write and PD runs after it, ahead of the two line writes. An
		/// exception from IG.F or VD is shown, PD is called once, and the dialog stays open.
		/// </summary>
		private void OkClick(object sender, System.EventArgs e)
		{
			double fVal = 0.0;
			bool ended = false;
			try
			{
				fVal = 0.0;
				this.taxReturn.OD();
				// An empty box is skipped, so its stored value stays as it was; if IG.F throws on
				// text it cannot read, control goes to the catch.
				if (descriptionTextBox.Text.Length > 0)
				{
					fVal = IG.F(descriptionTextBox.Text);
					this.taxReturn.VD(IK.B(70266),IK.B(69704),0,fVal);
				}
				this.taxReturn.PD();
				ended = true;
				if (line1TextBox.Text.Length > 0)
				{
					fVal = IG.F(line1TextBox.Text);
					this.taxReturn.VD(IK.B(70266),IK.B(298411),0,fVal);	
				}
				if (line2TextBox.Text.Length > 0)
				{
					fVal = IG.F(line2TextBox.Text);	
					this.taxReturn.VD(IK.B(70266),IK.B(298426),0,fVal);
				}
			}
			catch(Exception ex)
			{
				if (!ended) this.taxReturn.PD();
				MessageBox.Show(this, ex.Message, this.Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
				return;
			}
			// Hide keeps the instance, and Load does not fire again on a later Show, so the boxes
			// are not reloaded from taxReturn.
			this.Hide();
		}
	}
}
