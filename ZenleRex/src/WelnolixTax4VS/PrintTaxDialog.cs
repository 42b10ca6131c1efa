/*
 * Edits a limit, several amounts, an auto-calculate flag and an allowed amount, all stored through
 * Tax under IK.B(82409). Entering or focusing the control calls LoadFilingInfo, which refills the
 * boxes from OE and ME. Leaving the control calls SaveFilingInfo, which writes them back with VD.
 * Each key press is screened by IG.D against the box's current text. While auto-calculate is
 * checked, text changes in the limit, first three amounts and allowed amount rerun
 * CalculateAllowedAmount. LoadLabels replaces the designer captions at construction unless JE.C
 * equals HUB.C.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using A;

namespace WelnolixTax4VS
{
	public sealed class PrintTaxDialog : System.Windows.Forms.UserControl
	{
		private System.Windows.Forms.GroupBox grpLimit;
		private System.Windows.Forms.Label lblFirstAmount;
		private System.Windows.Forms.TextBox txtFirstAmount;
		private System.Windows.Forms.GroupBox grpAmounts;
		private System.Windows.Forms.Label lblSecondAmount;
		private System.Windows.Forms.Label lblThirdAmount;
		private System.Windows.Forms.TextBox txtSecondAmount;
		private System.Windows.Forms.TextBox txtThirdAmount;
		private System.Windows.Forms.TextBox txtAllowedAmount;
		private System.Windows.Forms.Label lblAllowedAmount;
		private System.Windows.Forms.CheckBox chkAutoCalculate;
		private System.Windows.Forms.TextBox txtLimit;
		private System.Windows.Forms.Label lblLimit;
		private System.Windows.Forms.GroupBox grpOtherAmounts;
		private System.Windows.Forms.TextBox txtAdditionalAmount1;
		private System.Windows.Forms.TextBox txtOtherAmount1;
		private System.Windows.Forms.Label lblAdditionalAmount1;
		private System.Windows.Forms.Label lblOtherAmount1;
		private System.Windows.Forms.GroupBox grpAdditionalAmounts;
		private System.Windows.Forms.TextBox txtOtherAmount2;
		private System.Windows.Forms.TextBox txtAdditionalAmount2;
		private System.Windows.Forms.Label lblAdditionalAmount2;
		private System.Windows.Forms.Label lblOtherAmount2;

			/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;

		public PrintTaxDialog()
		{
			// This call is required by the Windows.Forms Designer.
			InitializeComponent();

			// Runs after InitializeComponent, so the replacement captions overwrite the
			// designer's.
			LoadLabels();
		}
		//Convenience routine
		private ZUB Tax
		{
			get 
			{
				// Read on every access rather than kept in a field, so each use works with
				// whatever TUB.RB returns at that moment.
				return TUB.RB;
			}
		}
		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void  Dispose( bool disposing )
		{
			if( disposing )
			{
				if(components != null )
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}
			

		#region Designer generated code

          
		/// <summary> 
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
            this.grpLimit = new System.Windows.Forms.GroupBox();
            this.lblLimit = new System.Windows.Forms.Label();
            this.txtLimit = new System.Windows.Forms.TextBox();
            this.txtFirstAmount = new System.Windows.Forms.TextBox();
            this.lblFirstAmount = new System.Windows.Forms.Label();
            this.grpAmounts = new System.Windows.Forms.GroupBox();
            this.txtAllowedAmount = new System.Windows.Forms.TextBox();
            this.chkAutoCalculate = new System.Windows.Forms.CheckBox();
            this.lblAllowedAmount = new System.Windows.Forms.Label();
            this.txtThirdAmount = new System.Windows.Forms.TextBox();
            this.txtSecondAmount = new System.Windows.Forms.TextBox();
            this.lblThirdAmount = new System.Windows.Forms.Label();
            this.lblSecondAmount = new System.Windows.Forms.Label();
            this.grpOtherAmounts = new System.Windows.Forms.GroupBox();
            this.txtOtherAmount2 = new System.Windows.Forms.TextBox();
            this.txtOtherAmount1 = new System.Windows.Forms.TextBox();
            this.lblOtherAmount1 = new System.Windows.Forms.Label();
            this.lblOtherAmount2 = new System.Windows.Forms.Label();
            this.txtAdditionalAmount1 = new System.Windows.Forms.TextBox();
            this.lblAdditionalAmount1 = new System.Windows.Forms.Label();
            this.grpAdditionalAmounts = new System.Windows.Forms.GroupBox();
            this.txtAdditionalAmount2 = new System.Windows.Forms.TextBox();
            this.lblAdditionalAmount2 = new System.Windows.Forms.Label();
            this.grpLimit.SuspendLayout();
            this.grpAmounts.SuspendLayout();
            this.grpOtherAmounts.SuspendLayout();
            this.grpAdditionalAmounts.SuspendLayout();
            this.SuspendLayout();
            // 
            // grpLimit
            // 
            this.grpLimit.Controls.Add(this.lblLimit);
            this.grpLimit.Controls.Add(this.txtLimit);
            this.grpLimit.Controls.Add(this.txtFirstAmount);
            this.grpLimit.Controls.Add(this.lblFirstAmount);
            this.grpLimit.ForeColor = System.Drawing.Color.Blue;
            this.grpLimit.Location = new System.Drawing.Point(56, 13);
            this.grpLimit.Name = IK.B(13946);
            this.grpLimit.Size = new System.Drawing.Size(544, 107);
            this.grpLimit.TabIndex = 0;
            this.grpLimit.TabStop = false;
            // 
            // lblLimit
            // 
            this.lblLimit.Font = new System.Drawing.Font(IK.B(323), 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblLimit.Location = new System.Drawing.Point(17, 16);
            this.lblLimit.Name = IK.B(80844);
            this.lblLimit.Size = new System.Drawing.Size(334, 23);
            this.lblLimit.TabIndex = 0;
            this.lblLimit.Text = IK.B(80869);
            // 
            // txtLimit
            // 
            this.txtLimit.BackColor = System.Drawing.SystemColors.Window;
            this.txtLimit.Location = new System.Drawing.Point(377, 19);
            this.txtLimit.MaxLength = 8;
            this.txtLimit.Name = IK.B(80908);
            this.txtLimit.Size = new System.Drawing.Size(152, 20);
            this.txtLimit.TabIndex = 1;
            this.txtLimit.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtLimit.TextChanged += new System.EventHandler(this.AmountTextBox_TextChanged);
            this.txtLimit.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.LimitTextBox_KeyPress);
            // 
            // txtFirstAmount
            // 
            this.txtFirstAmount.BackColor = System.Drawing.SystemColors.Window;
            this.txtFirstAmount.Location = new System.Drawing.Point(377, 70);
            this.txtFirstAmount.MaxLength = 8;
            this.txtFirstAmount.Name = IK.B(80927);
            this.txtFirstAmount.Size = new System.Drawing.Size(152, 20);
            this.txtFirstAmount.TabIndex = 1;
            this.txtFirstAmount.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtFirstAmount.TextChanged += new System.EventHandler(this.AmountTextBox_TextChanged);
            this.txtFirstAmount.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.FirstAmountTextBox_KeyPress);
            // 
            // lblFirstAmount
            // 
            this.lblFirstAmount.Font = new System.Drawing.Font(IK.B(323), 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblFirstAmount.Location = new System.Drawing.Point(17, 46);
            this.lblFirstAmount.Name = IK.B(80948);
            this.lblFirstAmount.Size = new System.Drawing.Size(354, 58);
            this.lblFirstAmount.TabIndex = 0;
            this.lblFirstAmount.Text = IK.B(80975);
            // 
            // grpAmounts
            // 
            this.grpAmounts.Controls.Add(this.txtAllowedAmount);
            this.grpAmounts.Controls.Add(this.chkAutoCalculate);
            this.grpAmounts.Controls.Add(this.lblAllowedAmount);
            this.grpAmounts.Controls.Add(this.txtThirdAmount);
            this.grpAmounts.Controls.Add(this.txtSecondAmount);
            this.grpAmounts.Controls.Add(this.lblThirdAmount);
            this.grpAmounts.Controls.Add(this.lblSecondAmount);
            this.grpAmounts.Font = new System.Drawing.Font(IK.B(323), 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.grpAmounts.ForeColor = System.Drawing.Color.Blue;
            this.grpAmounts.Location = new System.Drawing.Point(56, 126);
            this.grpAmounts.Name = IK.B(81351);
            this.grpAmounts.Size = new System.Drawing.Size(544, 108);
            this.grpAmounts.TabIndex = 1;
            this.grpAmounts.TabStop = false;
            this.grpAmounts.Text = IK.B(81380);
            // 
            // txtAllowedAmount
            // 
            this.txtAllowedAmount.BackColor = System.Drawing.SystemColors.Window;
            this.txtAllowedAmount.Location = new System.Drawing.Point(384, 79);
            this.txtAllowedAmount.MaxLength = 8;
            this.txtAllowedAmount.Name = IK.B(81505);
            this.txtAllowedAmount.Size = new System.Drawing.Size(152, 20);
            this.txtAllowedAmount.TabIndex = 1;
            this.txtAllowedAmount.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtAllowedAmount.TextChanged += new System.EventHandler(this.AmountTextBox_TextChanged);
            this.txtAllowedAmount.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.AllowedAmountTextBox_KeyPress);
            // 
            // chkAutoCalculate
            // 
            this.chkAutoCalculate.Checked = true;
            this.chkAutoCalculate.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkAutoCalculate.Font = new System.Drawing.Font(IK.B(323), 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.chkAutoCalculate.Location = new System.Drawing.Point(20, 81);
            this.chkAutoCalculate.Name = IK.B(81540);
            this.chkAutoCalculate.Size = new System.Drawing.Size(200, 24);
            this.chkAutoCalculate.TabIndex = 2;
            this.chkAutoCalculate.Text = IK.B(81565);
            this.chkAutoCalculate.CheckedChanged += new System.EventHandler(this.chkAutoCalculate_CheckedChanged);
            // 
            // lblAllowedAmount
            // 
            this.lblAllowedAmount.Font = new System.Drawing.Font(IK.B(323), 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblAllowedAmount.Location = new System.Drawing.Point(226, 82);
            this.lblAllowedAmount.Name = IK.B(81612);
            this.lblAllowedAmount.Size = new System.Drawing.Size(165, 23);
            this.lblAllowedAmount.TabIndex = 0;
            this.lblAllowedAmount.Text = IK.B(81653);
            // 
            // txtThirdAmount
            // 
            this.txtThirdAmount.BackColor = System.Drawing.SystemColors.Window;
            this.txtThirdAmount.Location = new System.Drawing.Point(384, 49);
            this.txtThirdAmount.MaxLength = 8;
            this.txtThirdAmount.Name = IK.B(81704);
            this.txtThirdAmount.Size = new System.Drawing.Size(152, 20);
            this.txtThirdAmount.TabIndex = 3;
            this.txtThirdAmount.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtThirdAmount.TextChanged += new System.EventHandler(this.AmountTextBox_TextChanged);
            this.txtThirdAmount.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.ThirdAmountTextBox_KeyPress);
            // 
            // txtSecondAmount
            // 
            this.txtSecondAmount.BackColor = System.Drawing.SystemColors.Window;
            this.txtSecondAmount.Location = new System.Drawing.Point(384, 26);
            this.txtSecondAmount.MaxLength = 8;
            this.txtSecondAmount.Name = IK.B(81731);
            this.txtSecondAmount.Size = new System.Drawing.Size(152, 20);
            this.txtSecondAmount.TabIndex = 2;
            this.txtSecondAmount.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtSecondAmount.TextChanged += new System.EventHandler(this.AmountTextBox_TextChanged);
            this.txtSecondAmount.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.SecondAmountTextBox_KeyPress);
            // 
            // lblThirdAmount
            // 
            this.lblThirdAmount.Location = new System.Drawing.Point(17, 52);
            this.lblThirdAmount.Name = IK.B(81758);
            this.lblThirdAmount.Size = new System.Drawing.Size(274, 23);
            this.lblThirdAmount.TabIndex = 1;
            this.lblThirdAmount.Text = IK.B(81791);
            // 
            // lblSecondAmount
            // 
            this.lblSecondAmount.Location = new System.Drawing.Point(17, 29);
            this.lblSecondAmount.Name = IK.B(81876);
            this.lblSecondAmount.Size = new System.Drawing.Size(274, 23);
            this.lblSecondAmount.TabIndex = 0;
            this.lblSecondAmount.Text = IK.B(81909);
            // 
            // grpOtherAmounts
            // 
            this.grpOtherAmounts.Controls.Add(this.txtOtherAmount2);
            this.grpOtherAmounts.Controls.Add(this.txtOtherAmount1);
            this.grpOtherAmounts.Controls.Add(this.lblOtherAmount1);
            this.grpOtherAmounts.Controls.Add(this.lblOtherAmount2);
            this.grpOtherAmounts.Font = new System.Drawing.Font(IK.B(323), 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.grpOtherAmounts.ForeColor = System.Drawing.Color.Blue;
            this.grpOtherAmounts.Location = new System.Drawing.Point(56, 240);
            this.grpOtherAmounts.Name = IK.B(19453);
            this.grpOtherAmounts.Size = new System.Drawing.Size(544, 71);
            this.grpOtherAmounts.TabIndex = 4;
            this.grpOtherAmounts.TabStop = false;
            this.grpOtherAmounts.Text = IK.B(81998);
            // 
            // txtOtherAmount2
            // 
            this.txtOtherAmount2.BackColor = System.Drawing.SystemColors.Window;
            this.txtOtherAmount2.Location = new System.Drawing.Point(384, 42);
            this.txtOtherAmount2.MaxLength = 8;
            this.txtOtherAmount2.Name = IK.B(82047);
            this.txtOtherAmount2.Size = new System.Drawing.Size(152, 20);
            this.txtOtherAmount2.TabIndex = 3;
            this.txtOtherAmount2.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtOtherAmount2.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.OtherAmount2TextBox_KeyPress);
            // 
            // txtOtherAmount1
            // 
            this.txtOtherAmount1.BackColor = System.Drawing.SystemColors.Window;
            this.txtOtherAmount1.Location = new System.Drawing.Point(384, 16);
            this.txtOtherAmount1.MaxLength = 8;
            this.txtOtherAmount1.Name = IK.B(82072);
            this.txtOtherAmount1.Size = new System.Drawing.Size(152, 20);
            this.txtOtherAmount1.TabIndex = 2;
            this.txtOtherAmount1.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtOtherAmount1.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.OtherAmount1TextBox_KeyPress);
            // 
            // lblOtherAmount1
            // 
            this.lblOtherAmount1.Location = new System.Drawing.Point(32, 24);
            this.lblOtherAmount1.Name = IK.B(7183);
            this.lblOtherAmount1.Size = new System.Drawing.Size(274, 23);
            this.lblOtherAmount1.TabIndex = 0;
            this.lblOtherAmount1.Text = IK.B(82089);
            // 
            // lblOtherAmount2
            // 
            this.lblOtherAmount2.Location = new System.Drawing.Point(32, 45);
            this.lblOtherAmount2.Name = IK.B(7515);
            this.lblOtherAmount2.Size = new System.Drawing.Size(274, 23);
            this.lblOtherAmount2.TabIndex = 0;
            this.lblOtherAmount2.Text = IK.B(82152);
            // 
            // txtAdditionalAmount1
            // 
            this.txtAdditionalAmount1.BackColor = System.Drawing.SystemColors.Window;
            this.txtAdditionalAmount1.Location = new System.Drawing.Point(384, 16);
            this.txtAdditionalAmount1.MaxLength = 8;
            this.txtAdditionalAmount1.Name = IK.B(82195);
            this.txtAdditionalAmount1.Size = new System.Drawing.Size(152, 20);
            this.txtAdditionalAmount1.TabIndex = 3;
            this.txtAdditionalAmount1.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtAdditionalAmount1.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.AdditionalAmount1TextBox_KeyPress);
            // 
            // lblAdditionalAmount1
            // 
            this.lblAdditionalAmount1.Location = new System.Drawing.Point(32, 19);
            this.lblAdditionalAmount1.Name = IK.B(7130);
            this.lblAdditionalAmount1.Size = new System.Drawing.Size(274, 23);
            this.lblAdditionalAmount1.TabIndex = 1;
            this.lblAdditionalAmount1.Text = IK.B(82212);
            // 
            // grpAdditionalAmounts
            // 
            this.grpAdditionalAmounts.Controls.Add(this.txtAdditionalAmount2);
            this.grpAdditionalAmounts.Controls.Add(this.txtAdditionalAmount1);
            this.grpAdditionalAmounts.Controls.Add(this.lblAdditionalAmount1);
            this.grpAdditionalAmounts.Controls.Add(this.lblAdditionalAmount2);
            this.grpAdditionalAmounts.Font = new System.Drawing.Font(IK.B(323), 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.grpAdditionalAmounts.ForeColor = System.Drawing.Color.Blue;
            this.grpAdditionalAmounts.Location = new System.Drawing.Point(56, 317);
            this.grpAdditionalAmounts.Name = IK.B(13255);
            this.grpAdditionalAmounts.Size = new System.Drawing.Size(544, 71);
            this.grpAdditionalAmounts.TabIndex = 5;
            this.grpAdditionalAmounts.TabStop = false;
            this.grpAdditionalAmounts.Text = IK.B(82275);
            // 
            // txtAdditionalAmount2
            // 
            this.txtAdditionalAmount2.BackColor = System.Drawing.SystemColors.Window;
            this.txtAdditionalAmount2.Location = new System.Drawing.Point(384, 42);
            this.txtAdditionalAmount2.MaxLength = 8;
            this.txtAdditionalAmount2.Name = IK.B(82324);
            this.txtAdditionalAmount2.Size = new System.Drawing.Size(152, 20);
            this.txtAdditionalAmount2.TabIndex = 2;
            this.txtAdditionalAmount2.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtAdditionalAmount2.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.AdditionalAmount2TextBox_KeyPress);
            // 
            // lblAdditionalAmount2
            // 
            this.lblAdditionalAmount2.Location = new System.Drawing.Point(32, 45);
            this.lblAdditionalAmount2.Name = IK.B(5224);
            this.lblAdditionalAmount2.Size = new System.Drawing.Size(274, 23);
            this.lblAdditionalAmount2.TabIndex = 1;
            this.lblAdditionalAmount2.Text = IK.B(82349);
            // 
            // PrintTaxDialog
            // 
            this.BackColor = System.Drawing.SystemColors.Control;
            this.Controls.Add(this.grpAdditionalAmounts);
            this.Controls.Add(this.grpOtherAmounts);
            this.Controls.Add(this.grpAmounts);
            this.Controls.Add(this.grpLimit);
            this.Name = IK.B(82392);
            this.Size = new System.Drawing.Size(660, 397);
            this.GotFocus += new System.EventHandler(this.FilingInfoControl_GotFocus);
            this.Leave += new System.EventHandler(this.FilingInfoControl_Leave);
            this.Enter += new System.EventHandler(this.FilingInfoControl_Load);
            this.grpLimit.ResumeLayout(false);
            this.grpLimit.PerformLayout();
            this.grpAmounts.ResumeLayout(false);
            this.grpAmounts.PerformLayout();
            this.grpOtherAmounts.ResumeLayout(false);
            this.grpOtherAmounts.PerformLayout();
            this.grpAdditionalAmounts.ResumeLayout(false);
            this.grpAdditionalAmounts.PerformLayout();
            this.ResumeLayout(false);

		}

 

			#endregion

			#region Control Events

		private void OtherAmount1TextBox_KeyPress( object sender, KeyPressEventArgs e )
		{
			// A false result from IG.D suppresses the key. The check sees the text as it was
			// before the key is applied.
			if( IG.D( txtOtherAmount1.Text, e.KeyChar ) )
				e.Handled = false;
			else
				e.Handled = true;
		}

		private void AdditionalAmount1TextBox_KeyPress( object sender, KeyPressEventArgs e )
		{
			if( IG.D( txtAdditionalAmount1.Text, e.KeyChar ) )
				e.Handled = false;
			else
				e.Handled = true;
		}

		public void SaveFilingInfo()
		{
			try
			{
				Cursor = Cursors.WaitCursor;
				// Each box is written only when its text differs from the string form of the
				// stored value, so an unchanged field causes no VD call.
				if ( !txtLimit.Text.Equals( Tax.OE( IK.B(82409), IK.B(82436) ).ToString() ) )
				{
					Tax.VD( IK.B(82409), IK.B(82436), 0, txtLimit.Text );
				}
				if ( !txtFirstAmount.Text.Equals( Tax.OE( IK.B(82409), IK.B(45917) ).ToString() ) )
				{
					Tax.VD( IK.B(82409), IK.B(45917), 0, txtFirstAmount.Text );
				}
				if ( !txtSecondAmount.Text.Equals( Tax.OE( IK.B(82409), IK.B(3512) ).ToString() ) )
				{
					Tax.VD( IK.B(82409), IK.B(3512), 0, txtSecondAmount.Text );
				}
				if ( !txtThirdAmount.Text.Equals( Tax.OE( IK.B(82409), IK.B(3523) ).ToString() ) )
				{
					Tax.VD( IK.B(82409), IK.B(3523), 0, txtThirdAmount.Text );
				}
				if ( !txtAllowedAmount.Text.Equals( Tax.OE( IK.B(82409), IK.B(3584) ).ToString() ) )
				{
					Tax.VD( IK.B(82409), IK.B(3584), 0, txtAllowedAmount.Text );
				}
				if ( !txtOtherAmount2.Text.Equals( Tax.OE( IK.B(82409), IK.B(82447) ).ToString() ) )
				{
					Tax.VD( IK.B(82409), IK.B(82447), 0, txtOtherAmount2.Text );
				}
				if ( !txtAdditionalAmount2.Text.Equals( Tax.OE( IK.B(82409), IK.B(82460) ).ToString() ) )
				{
					Tax.VD( IK.B(82409), IK.B(82460), 0, txtAdditionalAmount2.Text );
				}
				// These two boxes are written as parsed numbers through the three-argument VD.
				// Empty or unparseable text leaves the stored value untouched.
				double amount;
				if ( double.TryParse( txtOtherAmount1.Text, out amount ) )
				{
					Tax.VD( IK.B(82409), IK.B(45893), amount );
				}
				if ( double.TryParse( txtAdditionalAmount1.Text, out amount ) )
				{
					Tax.VD( IK.B(82409), IK.B(3573), amount );
				}
				// The flag is written on every save, whichever way the box is checked.
				if ( chkAutoCalculate.Checked )
				{
					Tax.VD( IK.B(82409), IK.B(82473), 0, IK.B(38417) );
				}
				else
				{
					Tax.VD( IK.B(82409), IK.B(82473), 0, IK.B(38424) );
				}
				double limit = 0;
				double firstAmount = 0;
				double secondAmount = 0;
				double thirdAmount = 0;
				// TryParse sets the out value to 0 on failure, so unreadable text counts as zero
				// in the check below.
				if ( txtLimit.Text.Length != 0 )
					double.TryParse( txtLimit.Text, out limit );
				if ( txtFirstAmount.Text.Length != 0 )
					double.TryParse( txtFirstAmount.Text, out firstAmount );
				if ( txtSecondAmount.Text.Length != 0 )
					double.TryParse( txtSecondAmount.Text, out secondAmount );
				if ( txtThirdAmount.Text.Length != 0 )
					double.TryParse( txtThirdAmount.Text, out thirdAmount );
				// Example: an empty limit (0) with amounts 100, 0 and 0 gives a sum of 100, which
				// is above 0, so the message is shown. Nothing is blocked, and every value above
				// has already been written.
				if ( limit == 0 && firstAmount + secondAmount + thirdAmount > 0 )
				{
					MessageBox.Show( IK.B(82484), IK.B(22498), MessageBoxButtons.OK, MessageBoxIcon.Asterisk );
				}
			}
			finally
			{
				// Restores the cursor even if a Tax call throws.
				Cursor = Cursors.Default;
			}
		}

		//This routine loads the filing information based on the data.
		public void LoadFilingInfo()
		{
			string autoCalculate = Tax.ME( IK.B(82409), IK.B(82473) );
			// An empty stored flag is treated the same as IK.B(38417), so a record with no flag
			// starts with auto-calculate on.
			if ( autoCalculate.Length == 0 || autoCalculate.Equals( IK.B(38417) ) )
			{
				// Changing Checked raises CheckedChanged, which can lock txtAllowedAmount and
				// recalculate before the amounts below are loaded.
				chkAutoCalculate.Checked = true;
			}
			else
			{
				chkAutoCalculate.Checked = false;
			}
			// Each of these assignments can raise TextChanged, and with auto-calculate on that
			// reruns CalculateAllowedAmount.
			txtFirstAmount.Text = Tax.OE( IK.B(82409), IK.B(45917) ).ToString();
			txtSecondAmount.Text = Tax.OE( IK.B(82409), IK.B(3512) ).ToString();
			txtThirdAmount.Text = Tax.OE( IK.B(82409), IK.B(3523) ).ToString();
			txtLimit.Text = Tax.OE( IK.B(82409), IK.B(82436) ).ToString();
			txtAllowedAmount.Text = Tax.OE( IK.B(82409), IK.B(3584) ).ToString();
			txtOtherAmount1.Text = Tax.OE( IK.B(82409), IK.B(45893) ).ToString();
			txtAdditionalAmount1.Text = Tax.OE( IK.B(82409), IK.B(3573) ).ToString();
			txtOtherAmount2.Text = Tax.OE( IK.B(82409), IK.B(82447) ).ToString();
			txtAdditionalAmount2.Text = Tax.OE( IK.B(82409), IK.B(82460) ).ToString();
		}

		private void FirstAmountTextBox_KeyPress( object sender, KeyPressEventArgs e )
		{
			// Reads the text from sender, unlike the OtherAmount and AdditionalAmount handlers,
			// which read their fixed fields.
			TextBox box = sender as TextBox;
			if ( box == null )
			{
				e.Handled = true;
			}
			if(  IG.D( box.Text, e.KeyChar ) )
				e.Handled = false;
			else
				e.Handled = true;
		}

		private void SecondAmountTextBox_KeyPress( object sender, KeyPressEventArgs e )
		{
			TextBox box = sender as TextBox;
			if ( box == null )
			{
				e.Handled = true;
			}
			if(  IG.D( box.Text, e.KeyChar ) )
				e.Handled = false;
			else
				e.Handled = true;
		}

		private void ThirdAmountTextBox_KeyPress( object sender, KeyPressEventArgs e )
		{
			TextBox box = sender as TextBox;
			if ( box == null )
			{
				e.Handled = true;
			}
			if(  IG.D( box.Text, e.KeyChar ) )
				e.Handled = false;
			else
				e.Handled = true;
		}

		private void LimitTextBox_KeyPress( object sender, KeyPressEventArgs e )
		{
			TextBox box = sender as TextBox;
			if ( box == null )
			{
				e.Handled = true;
			}
			if(  IG.D( box.Text, e.KeyChar ) )
				e.Handled = false;
			else
				e.Handled = true;
		}

		private void AllowedAmountTextBox_KeyPress( object sender, KeyPressEventArgs e )
		{
			TextBox box = sender as TextBox;
			if ( box == null )
			{
				e.Handled = true;
			}
			if(  IG.D( box.Text, e.KeyChar ) )
				e.Handled = false;
			else
				e.Handled = true;
		}

		private void CalculateAllowedAmount()
		{
			// Empty text counts as 0 without calling IG.F.
			double limit = txtLimit.Text.Length != 0 ? IG.F( txtLimit.Text ) : 0;
			if ( !chkAutoCalculate.Checked )
			{
				double allowed = txtAllowedAmount.Text.Length != 0 ? IG.F( txtAllowedAmount.Text ) : 0;
				if ( limit < allowed )
				{
					txtAllowedAmount.Text = txtLimit.Text;
				}
			}
			double firstAmount = txtFirstAmount.Text.Length != 0 ? IG.F( txtFirstAmount.Text ) : 0;
			double secondAmount = txtSecondAmount.Text.Length != 0 ? IG.F( txtSecondAmount.Text ) : 0;
			double thirdAmount = txtThirdAmount.Text.Length != 0 ? IG.F( txtThirdAmount.Text ) : 0;
			// Example: a limit of 500 with amounts 100, 150 and 200 gives a total of 450, which is
			// below 500, so the allowed amount becomes 450. With a limit of 400, the allowed
			// amount copies the limit text. When limit and total are equal, the limit branch is
			// taken.
			if ( limit > 0 )
			{
				double total = firstAmount + secondAmount + thirdAmount;
				if ( limit > total )
					txtAllowedAmount.Text = Convert.ToString( total );
				else
					txtAllowedAmount.Text = txtLimit.Text;
			}
			else
			{
				// A limit that is empty, zero or negative replaces the allowed amount with the
				// fixed IK.B(1997).
				txtAllowedAmount.Text = IK.B(1997);
			}
		}

		/// <summary>
		/// Wired only to the limit, the first three amounts and the allowed amount. The other and
		/// additional amount boxes never trigger a recalculation.
		/// </summary>
		private void AmountTextBox_TextChanged( object sender, EventArgs e )
		{
			TextBox box = sender as TextBox;
			if ( box == null || box.Text.Length == 0 )
			{
				return;
			}
			string text = box.Text;
			// point is the index of the first IK.B(1976) in the text, or -1 if there is none.
			int point = text.IndexOf( IK.B(1976) );
			// When the marker is at the start, a lone marker becomes IK.B(1997); otherwise
			// IK.B(17739) is put in front of the text.
			if ( point == 0 )
			{
				if ( text.Length == 1 )
					text = IK.B(1997);
				else
					text = IK.B(17739) + text;
			}
			// Keeps at most two characters after the marker. Example: with the marker at index 2
			// in a 6-character text, the first 5 characters are kept.
			if ( point != -1 && text.Length > point + 3 )
			{
				text = box.Text.Substring( 0, point + 3 );
			}
			try
			{
				// Only a thrown exception matters here. If IG.F throws, the box is emptied and no
				// recalculation runs.
				IG.F( text );
			}
			catch ( Exception )
			{
				box.Text = "";
				return;
			}
			box.Text = text;
			if ( chkAutoCalculate.Checked )
			{
				CalculateAllowedAmount();
			}
		}

		private void chkAutoCalculate_CheckedChanged( object sender, EventArgs e )
		{
			// Unchecking only unlocks the allowed amount for typing. Checking locks it again and
			// recomputes it at once.
			if ( !chkAutoCalculate.Checked )
			{
				txtAllowedAmount.Enabled = true;
			}
			else
			{
				this.txtAllowedAmount.Enabled = false;
				CalculateAllowedAmount();
			}
		}

		private void OtherAmount2TextBox_KeyPress( object sender, KeyPressEventArgs e )
		{
			if( IG.D( txtOtherAmount2.Text, e.KeyChar ) )
				e.Handled = false;
			else
				e.Handled = true;
		}

		private void AdditionalAmount2TextBox_KeyPress( object sender, KeyPressEventArgs e )
		{
			if( IG.D( txtAdditionalAmount2.Text, e.KeyChar ) )
				e.Handled = false;
			else
				e.Handled = true;
		}

			#endregion
			#region Private Methods

		/// <summary>
		/// Bound to Enter, so values are reloaded each time focus moves into the control from
		/// outside it.
		/// </summary>
		private void FilingInfoControl_Load( object sender, EventArgs e )
		{
			this.LoadFilingInfo();
		}

		/// <summary>
		/// Pairs with the Enter and GotFocus reloads: leaving the control is the point at which
		/// edits are saved.
		/// </summary>
		private void FilingInfoControl_Leave( object sender, EventArgs e )
		{
			this.SaveFilingInfo();
		}

		private void FilingInfoControl_GotFocus( object sender, EventArgs e )
		{
			this.LoadFilingInfo();
		}

		private void LoadLabels()
		{
			// When JE.C equals HUB.C, the designer captions stay as they are.
			if ( JE.C == HUB.C )
			{
				return;
			}
			this.lblFirstAmount.Text = IK.B(82642);
			this.grpAmounts.Text = IK.B(83152);
			this.lblThirdAmount.Text = IK.B(83296);
			// Several captions are assembled around ZUB.C. Both second-row captions in the two
			// lower groups receive the same IK.B(83783) text.
			this.lblSecondAmount.Text = IK.B(83397) + ZUB.C + IK.B(83422) + ZUB.C + IK.B(83455);
			this.chkAutoCalculate.Text = IK.B(83484);
			this.lblAllowedAmount.Text = IK.B(83541) + ZUB.C + IK.B(41949);
			this.lblLimit.Text = IK.B(83590) + ZUB.C;
			this.grpOtherAmounts.Text = IK.B(83631);
			this.lblOtherAmount1.Text = IK.B(83702);
			this.lblOtherAmount2.Text = IK.B(83783);
			this.grpAdditionalAmounts.Text = IK.B(83840);
			this.lblAdditionalAmount1.Text = IK.B(83913);
			this.lblAdditionalAmount2.Text = IK.B(83783);
		}

			#endregion
	}
}
