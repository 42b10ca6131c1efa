/*
 * A two-tab dialog that shows a federal and a state tax calculation as a column of amounts and
 * lets the user edit a few of them. The constructor loads figures from the return object and the
 * refund record into text boxes. LoadValues then wires TextChanged handlers and runs
 * ComputeFederal and ComputeState, which parse the boxes, write the typed amounts back into the
 * refund record and fill the read-only subtotal and result boxes. ComputeFederal always ends by
 * calling ComputeState, because the state column reuses the withheld amount that the federal
 * column stores. After OK or Cancel the dialog is hidden, and the caller reads the edited record
 * through ID and the results through JD and KD.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace A
{
	public sealed class KC : Form
	{
		/// <summary>
		/// Source of the residency value AC and of the two base amounts looked up through LE; this
		/// form only reads it.
		/// </summary>
		private ZUB returnData;
		/// <summary>
		/// Record whose B to G members the compute methods overwrite with each parsed input; ID
		/// returns it.
		/// </summary>
		private YF.UF refundData;
		private System.Windows.Forms.TabControl tabControl;
		private System.Windows.Forms.TabPage federalTab;
		private System.Windows.Forms.TabPage stateTab;
		private System.Windows.Forms.Label federalTitleLabel;
		private System.Windows.Forms.PictureBox federalLine1;
		private System.Windows.Forms.PictureBox federalLine2;
		private System.Windows.Forms.PictureBox federalLine3;
		private System.Windows.Forms.PictureBox federalLine4;
		private System.Windows.Forms.PictureBox federalLine5;
		private System.Windows.Forms.PictureBox federalLine6;
		private System.Windows.Forms.PictureBox federalLine7;
		private System.Windows.Forms.Label federalDeductionsLabel;
		private System.Windows.Forms.Label federalFirstSubtotalLabel;
		private System.Windows.Forms.Label federalCreditsLabel;
		private System.Windows.Forms.Label federalSecondSubtotalLabel;
		private System.Windows.Forms.Label federalWithheldLabel;
		private System.Windows.Forms.Label federalBalanceLabel;
		private System.Windows.Forms.Label federalOperator1;
		private System.Windows.Forms.Label federalOperator2;
		private System.Windows.Forms.Label federalOperator3;
		private System.Windows.Forms.Label federalOperator4;
		private System.Windows.Forms.Label federalOperator5;
		private System.Windows.Forms.Label federalOperator6;
		private System.Windows.Forms.Label federalOperator7;
		private System.Windows.Forms.Label stateOperator7;
		private System.Windows.Forms.Label stateOperator6;
		private System.Windows.Forms.Label stateOperator5;
		private System.Windows.Forms.Label stateOperator4;
		private System.Windows.Forms.Label stateOperator3;
		private System.Windows.Forms.Label stateOperator2;
		private System.Windows.Forms.Label stateOperator1;
		private System.Windows.Forms.Label stateBalanceLabel;
		private System.Windows.Forms.Label stateWithheldLabel;
		private System.Windows.Forms.Label stateSecondSubtotalLabel;
		private System.Windows.Forms.PictureBox stateLine7;
		private System.Windows.Forms.PictureBox stateLine6;
		private System.Windows.Forms.PictureBox stateLine5;
		private System.Windows.Forms.PictureBox stateLine4;
		private System.Windows.Forms.PictureBox stateLine3;
		private System.Windows.Forms.PictureBox stateLine2;
		private System.Windows.Forms.PictureBox stateLine1;
		private System.Windows.Forms.Label stateTitleLabel;
		private System.Windows.Forms.Label stateDeductionsLabel;
		private System.Windows.Forms.Label stateFirstSubtotalLabel;
		private System.Windows.Forms.Label stateCreditsLabel;
		private System.Windows.Forms.TextBox stateBalanceTextBox;
		private System.Windows.Forms.TextBox stateWithheldTextBox;
		private System.Windows.Forms.TextBox stateSecondSubtotalTextBox;
		private System.Windows.Forms.TextBox stateCreditsTextBox;
		private System.Windows.Forms.TextBox stateFirstSubtotalTextBox;
		private System.Windows.Forms.TextBox stateDeductionsTextBox;
		private System.Windows.Forms.TextBox stateBaseTextBox;
		private System.Windows.Forms.TextBox federalBalanceTextBox;
		private System.Windows.Forms.TextBox federalWithheldTextBox;
		private System.Windows.Forms.TextBox federalSecondSubtotalTextBox;
		private System.Windows.Forms.TextBox federalCreditsTextBox;
		private System.Windows.Forms.TextBox federalFirstSubtotalTextBox;
		private System.Windows.Forms.TextBox federalDeductionsTextBox;
		private System.Windows.Forms.TextBox federalBaseTextBox;
		private System.Windows.Forms.Label stateSign1;
		private System.Windows.Forms.Label stateSign3;
		private System.Windows.Forms.Label stateSign5;
		private System.Windows.Forms.Label stateSign6;
		private System.Windows.Forms.Label stateSign4;
		private System.Windows.Forms.Label stateSign2;
		private System.Windows.Forms.Label federalSign1;
		private System.Windows.Forms.Label federalSign3;
		private System.Windows.Forms.Label federalSign2;
		private System.Windows.Forms.Label federalSign4;
		private System.Windows.Forms.Label federalSign6;
		private System.Windows.Forms.Label federalSign5;
		private System.Windows.Forms.GroupBox federalGroupBox;
		private System.Windows.Forms.GroupBox stateGroupBox;
		private System.Windows.Forms.PictureBox federalResultLine;
		private System.Windows.Forms.Label federalResultLabel;
		private System.Windows.Forms.TextBox federalResultTextBox;
		private System.Windows.Forms.PictureBox stateResultLine;
		private System.Windows.Forms.Label stateResultLabel;
		private System.Windows.Forms.TextBox stateResultTextBox;
		private VG buttonBar;
		private System.ComponentModel.Container components;

		/// <summary>
		/// Stores the result of refundData.H(), not the argument itself, so ID returns that result.
		/// InitializeComponent must run before LoadValues, because LoadValues writes to the
		/// controls it creates.
		/// </summary>
		public KC(ZUB returnData, YF.UF refundData, bool editable)
		{
			//
			// Required for Windows Form Designer support
			//
			this.returnData = returnData;
			this.refundData = refundData.H();
			InitializeComponent();
			LoadValues();
			// Only the two deductions boxes are locked here.
			if(!editable)
			{
				federalDeductionsTextBox.ReadOnly = true;
				this.stateDeductionsTextBox.ReadOnly = true;

			}
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			// Releases the designer container only on an explicit Dispose, not from the finalizer.
			if( disposing )
			{
				if(components != null)
					components.Dispose();
			}
			base.Dispose( disposing );
		}

		#region Windows Form Designer generated code
		/// <summary>
		/// Builds both tabs with the same layout of labels, rule lines, sign labels and amount
		/// boxes. The federal deductions, credits and withheld boxes and the state deductions and
		/// credits boxes get the OnAmountKeyPress filter. The button bar's M and L events go to
		/// Cancel and OK, and Load goes to OnFormLoad.
		/// </summary>
		private void InitializeComponent()
		{
			this.tabControl = new System.Windows.Forms.TabControl();
			this.federalTab = new System.Windows.Forms.TabPage();
			this.federalGroupBox = new System.Windows.Forms.GroupBox();
			this.federalResultTextBox = new System.Windows.Forms.TextBox();
			this.federalResultLabel = new System.Windows.Forms.Label();
			this.federalResultLine = new System.Windows.Forms.PictureBox();
			this.federalOperator7 = new System.Windows.Forms.Label();
			this.federalOperator6 = new System.Windows.Forms.Label();
			this.federalOperator5 = new System.Windows.Forms.Label();
			this.federalOperator4 = new System.Windows.Forms.Label();
			this.federalOperator3 = new System.Windows.Forms.Label();
			this.federalOperator2 = new System.Windows.Forms.Label();
			this.federalOperator1 = new System.Windows.Forms.Label();
			this.federalBalanceLabel = new System.Windows.Forms.Label();
			this.federalWithheldLabel = new System.Windows.Forms.Label();
			this.federalSecondSubtotalLabel = new System.Windows.Forms.Label();
			this.federalLine7 = new System.Windows.Forms.PictureBox();
			this.federalLine6 = new System.Windows.Forms.PictureBox();
			this.federalLine5 = new System.Windows.Forms.PictureBox();
			this.federalLine4 = new System.Windows.Forms.PictureBox();
			this.federalLine3 = new System.Windows.Forms.PictureBox();
			this.federalLine2 = new System.Windows.Forms.PictureBox();
			this.federalLine1 = new System.Windows.Forms.PictureBox();
			this.federalBalanceTextBox = new System.Windows.Forms.TextBox();
			this.federalWithheldTextBox = new System.Windows.Forms.TextBox();
			this.federalSecondSubtotalTextBox = new System.Windows.Forms.TextBox();
			this.federalCreditsTextBox = new System.Windows.Forms.TextBox();
			this.federalFirstSubtotalTextBox = new System.Windows.Forms.TextBox();
			this.federalDeductionsTextBox = new System.Windows.Forms.TextBox();
			this.federalTitleLabel = new System.Windows.Forms.Label();
			this.federalBaseTextBox = new System.Windows.Forms.TextBox();
			this.federalDeductionsLabel = new System.Windows.Forms.Label();
			this.federalFirstSubtotalLabel = new System.Windows.Forms.Label();
			this.federalCreditsLabel = new System.Windows.Forms.Label();
			this.federalSign1 = new System.Windows.Forms.Label();
			this.federalSign3 = new System.Windows.Forms.Label();
			this.federalSign2 = new System.Windows.Forms.Label();
			this.federalSign6 = new System.Windows.Forms.Label();
			this.federalSign4 = new System.Windows.Forms.Label();
			this.federalSign5 = new System.Windows.Forms.Label();
			this.stateTab = new System.Windows.Forms.TabPage();
			this.stateGroupBox = new System.Windows.Forms.GroupBox();
			this.stateResultTextBox = new System.Windows.Forms.TextBox();
			this.stateResultLabel = new System.Windows.Forms.Label();
			this.stateResultLine = new System.Windows.Forms.PictureBox();
			this.stateOperator7 = new System.Windows.Forms.Label();
			this.stateOperator6 = new System.Windows.Forms.Label();
			this.stateOperator5 = new System.Windows.Forms.Label();
			this.stateOperator4 = new System.Windows.Forms.Label();
			this.stateOperator3 = new System.Windows.Forms.Label();
			this.stateOperator2 = new System.Windows.Forms.Label();
			this.stateOperator1 = new System.Windows.Forms.Label();
			this.stateBalanceLabel = new System.Windows.Forms.Label();
			this.stateSecondSubtotalLabel = new System.Windows.Forms.Label();
			this.stateLine7 = new System.Windows.Forms.PictureBox();
			this.stateLine6 = new System.Windows.Forms.PictureBox();
			this.stateLine5 = new System.Windows.Forms.PictureBox();
			this.stateLine4 = new System.Windows.Forms.PictureBox();
			this.stateLine3 = new System.Windows.Forms.PictureBox();
			this.stateLine2 = new System.Windows.Forms.PictureBox();
			this.stateLine1 = new System.Windows.Forms.PictureBox();
			this.stateBalanceTextBox = new System.Windows.Forms.TextBox();
			this.stateWithheldTextBox = new System.Windows.Forms.TextBox();
			this.stateSecondSubtotalTextBox = new System.Windows.Forms.TextBox();
			this.stateCreditsTextBox = new System.Windows.Forms.TextBox();
			this.stateFirstSubtotalTextBox = new System.Windows.Forms.TextBox();
			this.stateDeductionsTextBox = new System.Windows.Forms.TextBox();
			this.stateTitleLabel = new System.Windows.Forms.Label();
			this.stateBaseTextBox = new System.Windows.Forms.TextBox();
			this.stateDeductionsLabel = new System.Windows.Forms.Label();
			this.stateFirstSubtotalLabel = new System.Windows.Forms.Label();
			this.stateCreditsLabel = new System.Windows.Forms.Label();
			this.stateWithheldLabel = new System.Windows.Forms.Label();
			this.stateSign1 = new System.Windows.Forms.Label();
			this.stateSign5 = new System.Windows.Forms.Label();
			this.stateSign3 = new System.Windows.Forms.Label();
			this.stateSign6 = new System.Windows.Forms.Label();
			this.stateSign2 = new System.Windows.Forms.Label();
			this.stateSign4 = new System.Windows.Forms.Label();
			this.buttonBar = new VG();
			this.tabControl.SuspendLayout();
			this.federalTab.SuspendLayout();
			this.federalGroupBox.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.federalResultLine)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.federalLine7)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.federalLine6)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.federalLine5)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.federalLine4)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.federalLine3)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.federalLine2)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.federalLine1)).BeginInit();
			this.stateTab.SuspendLayout();
			this.stateGroupBox.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.stateResultLine)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.stateLine7)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.stateLine6)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.stateLine5)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.stateLine4)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.stateLine3)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.stateLine2)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.stateLine1)).BeginInit();
			this.SuspendLayout();
			// 
			// tabControl
			// 
			this.tabControl.Alignment = System.Windows.Forms.TabAlignment.Bottom;
			this.tabControl.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
			this.tabControl.Controls.Add(this.federalTab);
			this.tabControl.Controls.Add(this.stateTab);
			this.tabControl.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.tabControl.Location = new System.Drawing.Point(0, 0);
			this.tabControl.Name = "C";
			this.tabControl.SelectedIndex = 0;
			this.tabControl.Size = new System.Drawing.Size(666, 528);
			this.tabControl.TabIndex = 3;
			// 
			// federalTab
			// 
			this.federalTab.Controls.Add(this.federalGroupBox);
			this.federalTab.Location = new System.Drawing.Point(4, 4);
			this.federalTab.Name = "D";
			this.federalTab.Size = new System.Drawing.Size(658, 500);
			this.federalTab.TabIndex = 0;
			this.federalTab.Text = "Federal Return";
			// 
			// federalGroupBox
			// 
			this.federalGroupBox.Controls.Add(this.federalResultTextBox);
			this.federalGroupBox.Controls.Add(this.federalResultLabel);
			this.federalGroupBox.Controls.Add(this.federalResultLine);
			this.federalGroupBox.Controls.Add(this.federalOperator7);
			this.federalGroupBox.Controls.Add(this.federalOperator6);
			this.federalGroupBox.Controls.Add(this.federalOperator5);
			this.federalGroupBox.Controls.Add(this.federalOperator4);
			this.federalGroupBox.Controls.Add(this.federalOperator3);
			this.federalGroupBox.Controls.Add(this.federalOperator2);
			this.federalGroupBox.Controls.Add(this.federalOperator1);
			this.federalGroupBox.Controls.Add(this.federalBalanceLabel);
			this.federalGroupBox.Controls.Add(this.federalWithheldLabel);
			this.federalGroupBox.Controls.Add(this.federalSecondSubtotalLabel);
			this.federalGroupBox.Controls.Add(this.federalLine7);
			this.federalGroupBox.Controls.Add(this.federalLine6);
			this.federalGroupBox.Controls.Add(this.federalLine5);
			this.federalGroupBox.Controls.Add(this.federalLine4);
			this.federalGroupBox.Controls.Add(this.federalLine3);
			this.federalGroupBox.Controls.Add(this.federalLine2);
			this.federalGroupBox.Controls.Add(this.federalLine1);
			this.federalGroupBox.Controls.Add(this.federalBalanceTextBox);
			this.federalGroupBox.Controls.Add(this.federalWithheldTextBox);
			this.federalGroupBox.Controls.Add(this.federalSecondSubtotalTextBox);
			this.federalGroupBox.Controls.Add(this.federalCreditsTextBox);
			this.federalGroupBox.Controls.Add(this.federalFirstSubtotalTextBox);
			this.federalGroupBox.Controls.Add(this.federalDeductionsTextBox);
			this.federalGroupBox.Controls.Add(this.federalTitleLabel);
			this.federalGroupBox.Controls.Add(this.federalBaseTextBox);
			this.federalGroupBox.Controls.Add(this.federalDeductionsLabel);
			this.federalGroupBox.Controls.Add(this.federalFirstSubtotalLabel);
			this.federalGroupBox.Controls.Add(this.federalCreditsLabel);
			this.federalGroupBox.Controls.Add(this.federalSign1);
			this.federalGroupBox.Controls.Add(this.federalSign3);
			this.federalGroupBox.Controls.Add(this.federalSign2);
			this.federalGroupBox.Controls.Add(this.federalSign6);
			this.federalGroupBox.Controls.Add(this.federalSign4);
			this.federalGroupBox.Controls.Add(this.federalSign5);
			this.federalGroupBox.Dock = System.Windows.Forms.DockStyle.Fill;
			this.federalGroupBox.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.federalGroupBox.ForeColor = System.Drawing.Color.Blue;
			this.federalGroupBox.Location = new System.Drawing.Point(0, 0);
			this.federalGroupBox.Name = "VC";
			this.federalGroupBox.Size = new System.Drawing.Size(658, 500);
			this.federalGroupBox.TabIndex = 63;
			this.federalGroupBox.TabStop = false;
			// 
			// federalResultTextBox
			// 
			this.federalResultTextBox.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.federalResultTextBox.ForeColor = System.Drawing.Color.Green;
			this.federalResultTextBox.Location = new System.Drawing.Point(488, 432);
			this.federalResultTextBox.Name = "ZC";
			this.federalResultTextBox.ReadOnly = true;
			this.federalResultTextBox.Size = new System.Drawing.Size(136, 21);
			this.federalResultTextBox.TabIndex = 65;
			this.federalResultTextBox.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			// 
			// federalResultLabel
			// 
			this.federalResultLabel.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.federalResultLabel.ForeColor = System.Drawing.Color.Blue;
			this.federalResultLabel.Location = new System.Drawing.Point(40, 416);
			this.federalResultLabel.Name = "YC";
			this.federalResultLabel.Size = new System.Drawing.Size(432, 32);
			this.federalResultLabel.TabIndex = 64;
			this.federalResultLabel.Text = "Deductions Are Greater Than Income.  No Tax Is Owed.";
			this.federalResultLabel.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
			// 
			// federalResultLine
			// 
			this.federalResultLine.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.federalResultLine.Location = new System.Drawing.Point(40, 456);
			this.federalResultLine.Name = "XC";
			this.federalResultLine.Size = new System.Drawing.Size(424, 1);
			this.federalResultLine.TabIndex = 63;
			this.federalResultLine.TabStop = false;
			// 
			// federalOperator7
			// 
			this.federalOperator7.Font = new System.Drawing.Font("Verdana", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.federalOperator7.Location = new System.Drawing.Point(632, 360);
			this.federalOperator7.Name = "Z";
			this.federalOperator7.Size = new System.Drawing.Size(16, 23);
			this.federalOperator7.TabIndex = 27;
			this.federalOperator7.Text = "=";
			// 
			// federalOperator6
			// 
			this.federalOperator6.Font = new System.Drawing.Font("Verdana", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.federalOperator6.Location = new System.Drawing.Point(632, 312);
			this.federalOperator6.Name = "Y";
			this.federalOperator6.Size = new System.Drawing.Size(16, 23);
			this.federalOperator6.TabIndex = 26;
			this.federalOperator6.Text = "+";
			// 
			// federalOperator5
			// 
			this.federalOperator5.Font = new System.Drawing.Font("Verdana", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.federalOperator5.Location = new System.Drawing.Point(632, 256);
			this.federalOperator5.Name = "X";
			this.federalOperator5.Size = new System.Drawing.Size(16, 23);
			this.federalOperator5.TabIndex = 25;
			this.federalOperator5.Text = "-";
			// 
			// federalOperator4
			// 
			this.federalOperator4.Font = new System.Drawing.Font("Verdana", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.federalOperator4.Location = new System.Drawing.Point(632, 216);
			this.federalOperator4.Name = "W";
			this.federalOperator4.Size = new System.Drawing.Size(16, 23);
			this.federalOperator4.TabIndex = 24;
			this.federalOperator4.Text = "+";
			// 
			// federalOperator3
			// 
			this.federalOperator3.Font = new System.Drawing.Font("Verdana", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.federalOperator3.Location = new System.Drawing.Point(632, 144);
			this.federalOperator3.Name = "V";
			this.federalOperator3.Size = new System.Drawing.Size(16, 23);
			this.federalOperator3.TabIndex = 23;
			this.federalOperator3.Text = "+";
			// 
			// federalOperator2
			// 
			this.federalOperator2.Font = new System.Drawing.Font("Verdana", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.federalOperator2.Location = new System.Drawing.Point(632, 104);
			this.federalOperator2.Name = "U";
			this.federalOperator2.Size = new System.Drawing.Size(16, 23);
			this.federalOperator2.TabIndex = 22;
			this.federalOperator2.Text = "-";
			// 
			// federalOperator1
			// 
			this.federalOperator1.Font = new System.Drawing.Font("Verdana", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.federalOperator1.Location = new System.Drawing.Point(632, 24);
			this.federalOperator1.Name = "T";
			this.federalOperator1.Size = new System.Drawing.Size(16, 23);
			this.federalOperator1.TabIndex = 21;
			this.federalOperator1.Text = "+";
			// 
			// federalBalanceLabel
			// 
			this.federalBalanceLabel.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.federalBalanceLabel.ForeColor = System.Drawing.Color.Blue;
			this.federalBalanceLabel.Location = new System.Drawing.Point(40, 344);
			this.federalBalanceLabel.Name = "S";
			this.federalBalanceLabel.Size = new System.Drawing.Size(432, 32);
			this.federalBalanceLabel.TabIndex = 20;
			this.federalBalanceLabel.Text = "- Personal and Dependent Exemptions  for Each In Household";
			this.federalBalanceLabel.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
			// 
			// federalWithheldLabel
			// 
			this.federalWithheldLabel.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.federalWithheldLabel.ForeColor = System.Drawing.Color.Blue;
			this.federalWithheldLabel.Location = new System.Drawing.Point(40, 288);
			this.federalWithheldLabel.Name = "R";
			this.federalWithheldLabel.Size = new System.Drawing.Size(432, 40);
			this.federalWithheldLabel.TabIndex = 19;
			this.federalWithheldLabel.Text = "+ Child Tax Credit, Education credit and Other Federal Tax Credit";
			this.federalWithheldLabel.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
			// 
			// federalSecondSubtotalLabel
			// 
			this.federalSecondSubtotalLabel.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.federalSecondSubtotalLabel.ForeColor = System.Drawing.Color.Blue;
			this.federalSecondSubtotalLabel.Location = new System.Drawing.Point(40, 248);
			this.federalSecondSubtotalLabel.Name = "Q";
			this.federalSecondSubtotalLabel.Size = new System.Drawing.Size(416, 23);
			this.federalSecondSubtotalLabel.TabIndex = 18;
			this.federalSecondSubtotalLabel.Text = "Federal Income Tax Withheld, Pensions,Interest and/or Other Income";
			this.federalSecondSubtotalLabel.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
			// 
			// federalLine7
			// 
			this.federalLine7.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.federalLine7.Location = new System.Drawing.Point(40, 381);
			this.federalLine7.Name = "M";
			this.federalLine7.Size = new System.Drawing.Size(424, 1);
			this.federalLine7.TabIndex = 14;
			this.federalLine7.TabStop = false;
			// 
			// federalLine6
			// 
			this.federalLine6.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.federalLine6.Location = new System.Drawing.Point(40, 333);
			this.federalLine6.Name = "L";
			this.federalLine6.Size = new System.Drawing.Size(424, 1);
			this.federalLine6.TabIndex = 13;
			this.federalLine6.TabStop = false;
			// 
			// federalLine5
			// 
			this.federalLine5.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.federalLine5.Location = new System.Drawing.Point(40, 277);
			this.federalLine5.Name = "K";
			this.federalLine5.Size = new System.Drawing.Size(424, 1);
			this.federalLine5.TabIndex = 12;
			this.federalLine5.TabStop = false;
			// 
			// federalLine4
			// 
			this.federalLine4.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.federalLine4.Location = new System.Drawing.Point(40, 237);
			this.federalLine4.Name = "J";
			this.federalLine4.Size = new System.Drawing.Size(424, 1);
			this.federalLine4.TabIndex = 11;
			this.federalLine4.TabStop = false;
			// 
			// federalLine3
			// 
			this.federalLine3.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.federalLine3.Location = new System.Drawing.Point(40, 165);
			this.federalLine3.Name = "I";
			this.federalLine3.Size = new System.Drawing.Size(424, 1);
			this.federalLine3.TabIndex = 10;
			this.federalLine3.TabStop = false;
			// 
			// federalLine2
			// 
			this.federalLine2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.federalLine2.Location = new System.Drawing.Point(40, 125);
			this.federalLine2.Name = "H";
			this.federalLine2.Size = new System.Drawing.Size(424, 1);
			this.federalLine2.TabIndex = 9;
			this.federalLine2.TabStop = false;
			// 
			// federalLine1
			// 
			this.federalLine1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.federalLine1.Location = new System.Drawing.Point(40, 42);
			this.federalLine1.Name = "G";
			this.federalLine1.Size = new System.Drawing.Size(424, 1);
			this.federalLine1.TabIndex = 8;
			this.federalLine1.TabStop = false;
			// 
			// federalBalanceTextBox
			// 
			this.federalBalanceTextBox.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.federalBalanceTextBox.ForeColor = System.Drawing.Color.Green;
			this.federalBalanceTextBox.Location = new System.Drawing.Point(488, 360);
			this.federalBalanceTextBox.Name = "CC";
			this.federalBalanceTextBox.ReadOnly = true;
			this.federalBalanceTextBox.Size = new System.Drawing.Size(136, 21);
			this.federalBalanceTextBox.TabIndex = 7;
			this.federalBalanceTextBox.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			// 
			// federalWithheldTextBox
			// 
			this.federalWithheldTextBox.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.federalWithheldTextBox.ForeColor = System.Drawing.Color.Green;
			this.federalWithheldTextBox.Location = new System.Drawing.Point(488, 312);
			this.federalWithheldTextBox.Name = "DC";
			this.federalWithheldTextBox.Size = new System.Drawing.Size(136, 21);
			this.federalWithheldTextBox.TabIndex = 6;
			this.federalWithheldTextBox.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.federalWithheldTextBox.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.OnAmountKeyPress);
			// 
			// federalSecondSubtotalTextBox
			// 
			this.federalSecondSubtotalTextBox.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.federalSecondSubtotalTextBox.ForeColor = System.Drawing.Color.Green;
			this.federalSecondSubtotalTextBox.Location = new System.Drawing.Point(488, 256);
			this.federalSecondSubtotalTextBox.Name = "EC";
			this.federalSecondSubtotalTextBox.ReadOnly = true;
			this.federalSecondSubtotalTextBox.Size = new System.Drawing.Size(136, 21);
			this.federalSecondSubtotalTextBox.TabIndex = 5;
			this.federalSecondSubtotalTextBox.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			// 
			// federalCreditsTextBox
			// 
			this.federalCreditsTextBox.ForeColor = System.Drawing.Color.Blue;
			this.federalCreditsTextBox.Location = new System.Drawing.Point(488, 216);
			this.federalCreditsTextBox.Name = "FC";
			this.federalCreditsTextBox.Size = new System.Drawing.Size(136, 21);
			this.federalCreditsTextBox.TabIndex = 4;
			this.federalCreditsTextBox.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.federalCreditsTextBox.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.OnAmountKeyPress);
			// 
			// federalFirstSubtotalTextBox
			// 
			this.federalFirstSubtotalTextBox.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.federalFirstSubtotalTextBox.ForeColor = System.Drawing.Color.Green;
			this.federalFirstSubtotalTextBox.Location = new System.Drawing.Point(488, 144);
			this.federalFirstSubtotalTextBox.Name = "GC";
			this.federalFirstSubtotalTextBox.ReadOnly = true;
			this.federalFirstSubtotalTextBox.Size = new System.Drawing.Size(136, 21);
			this.federalFirstSubtotalTextBox.TabIndex = 3;
			this.federalFirstSubtotalTextBox.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			// 
			// federalDeductionsTextBox
			// 
			this.federalDeductionsTextBox.ForeColor = System.Drawing.Color.Blue;
			this.federalDeductionsTextBox.Location = new System.Drawing.Point(488, 104);
			this.federalDeductionsTextBox.Name = "HC";
			this.federalDeductionsTextBox.Size = new System.Drawing.Size(136, 21);
			this.federalDeductionsTextBox.TabIndex = 2;
			this.federalDeductionsTextBox.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.federalDeductionsTextBox.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.OnAmountKeyPress);
			// 
			// federalTitleLabel
			// 
			this.federalTitleLabel.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.federalTitleLabel.ForeColor = System.Drawing.Color.Blue;
			this.federalTitleLabel.Location = new System.Drawing.Point(40, 22);
			this.federalTitleLabel.Name = "F";
			this.federalTitleLabel.Size = new System.Drawing.Size(416, 23);
			this.federalTitleLabel.TabIndex = 1;
			this.federalTitleLabel.Text = "Federal Income Tax Liability Computer";
			// 
			// federalBaseTextBox
			// 
			this.federalBaseTextBox.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.federalBaseTextBox.ForeColor = System.Drawing.Color.Green;
			this.federalBaseTextBox.Location = new System.Drawing.Point(488, 21);
			this.federalBaseTextBox.Name = "IC";
			this.federalBaseTextBox.ReadOnly = true;
			this.federalBaseTextBox.Size = new System.Drawing.Size(136, 21);
			this.federalBaseTextBox.TabIndex = 0;
			this.federalBaseTextBox.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			// 
			// federalDeductionsLabel
			// 
			this.federalDeductionsLabel.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.federalDeductionsLabel.ForeColor = System.Drawing.Color.Blue;
			this.federalDeductionsLabel.Location = new System.Drawing.Point(40, 72);
			this.federalDeductionsLabel.Name = "N";
			this.federalDeductionsLabel.Size = new System.Drawing.Size(424, 48);
			this.federalDeductionsLabel.TabIndex = 15;
			this.federalDeductionsLabel.Text = "- Number of Deduction Standards for:  Yourself and your Spouse  + for Each Child o" +
				"r Dependent";
			this.federalDeductionsLabel.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
			// 
			// federalFirstSubtotalLabel
			// 
			this.federalFirstSubtotalLabel.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.federalFirstSubtotalLabel.ForeColor = System.Drawing.Color.Blue;
			this.federalFirstSubtotalLabel.Location = new System.Drawing.Point(40, 136);
			this.federalFirstSubtotalLabel.Name = "O";
			this.federalFirstSubtotalLabel.Size = new System.Drawing.Size(416, 23);
			this.federalFirstSubtotalLabel.TabIndex = 16;
			this.federalFirstSubtotalLabel.Text = "Your State Income Tax Liability";
			this.federalFirstSubtotalLabel.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
			// 
			// federalCreditsLabel
			// 
			this.federalCreditsLabel.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.federalCreditsLabel.ForeColor = System.Drawing.Color.Blue;
			this.federalCreditsLabel.Location = new System.Drawing.Point(40, 192);
			this.federalCreditsLabel.Name = "P";
			this.federalCreditsLabel.Size = new System.Drawing.Size(432, 40);
			this.federalCreditsLabel.TabIndex = 17;
			this.federalCreditsLabel.Text = "+ Child Tax Credit, Education credit and Other Federal Tax Credit";
			this.federalCreditsLabel.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
			// 
			// federalSign1
			// 
			this.federalSign1.Font = new System.Drawing.Font("Verdana", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.federalSign1.Location = new System.Drawing.Point(488, 86);
			this.federalSign1.Name = "PC";
			this.federalSign1.Size = new System.Drawing.Size(16, 23);
			this.federalSign1.TabIndex = 57;
			this.federalSign1.Text = "-";
			// 
			// federalSign3
			// 
			this.federalSign3.Font = new System.Drawing.Font("Verdana", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.federalSign3.Location = new System.Drawing.Point(488, 200);
			this.federalSign3.Name = "QC";
			this.federalSign3.Size = new System.Drawing.Size(16, 23);
			this.federalSign3.TabIndex = 58;
			this.federalSign3.Text = "-";
			// 
			// federalSign2
			// 
			this.federalSign2.Font = new System.Drawing.Font("Verdana", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.federalSign2.Location = new System.Drawing.Point(488, 126);
			this.federalSign2.Name = "RC";
			this.federalSign2.Size = new System.Drawing.Size(16, 23);
			this.federalSign2.TabIndex = 59;
			this.federalSign2.Text = "=";
			// 
			// federalSign6
			// 
			this.federalSign6.Font = new System.Drawing.Font("Verdana", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.federalSign6.Location = new System.Drawing.Point(488, 342);
			this.federalSign6.Name = "TC";
			this.federalSign6.Size = new System.Drawing.Size(16, 23);
			this.federalSign6.TabIndex = 61;
			this.federalSign6.Text = "=";
			// 
			// federalSign4
			// 
			this.federalSign4.Font = new System.Drawing.Font("Verdana", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.federalSign4.Location = new System.Drawing.Point(488, 238);
			this.federalSign4.Name = "SC";
			this.federalSign4.Size = new System.Drawing.Size(16, 23);
			this.federalSign4.TabIndex = 60;
			this.federalSign4.Text = "=";
			// 
			// federalSign5
			// 
			this.federalSign5.Font = new System.Drawing.Font("Verdana", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.federalSign5.Location = new System.Drawing.Point(488, 294);
			this.federalSign5.Name = "UC";
			this.federalSign5.Size = new System.Drawing.Size(16, 23);
			this.federalSign5.TabIndex = 62;
			this.federalSign5.Text = "-";
			// 
			// stateTab
			// 
			this.stateTab.Controls.Add(this.stateGroupBox);
			this.stateTab.Location = new System.Drawing.Point(4, 4);
			this.stateTab.Name = "E";
			this.stateTab.Size = new System.Drawing.Size(658, 500);
			this.stateTab.TabIndex = 1;
			this.stateTab.Text = "State Return";
			// 
			// stateGroupBox
			// 
			this.stateGroupBox.Controls.Add(this.stateResultTextBox);
			this.stateGroupBox.Controls.Add(this.stateResultLabel);
			this.stateGroupBox.Controls.Add(this.stateResultLine);
			this.stateGroupBox.Controls.Add(this.stateOperator7);
			this.stateGroupBox.Controls.Add(this.stateOperator6);
			this.stateGroupBox.Controls.Add(this.stateOperator5);
			this.stateGroupBox.Controls.Add(this.stateOperator4);
			this.stateGroupBox.Controls.Add(this.stateOperator3);
			this.stateGroupBox.Controls.Add(this.stateOperator2);
			this.stateGroupBox.Controls.Add(this.stateOperator1);
			this.stateGroupBox.Controls.Add(this.stateBalanceLabel);
			this.stateGroupBox.Controls.Add(this.stateSecondSubtotalLabel);
			this.stateGroupBox.Controls.Add(this.stateLine7);
			this.stateGroupBox.Controls.Add(this.stateLine6);
			this.stateGroupBox.Controls.Add(this.stateLine5);
			this.stateGroupBox.Controls.Add(this.stateLine4);
			this.stateGroupBox.Controls.Add(this.stateLine3);
			this.stateGroupBox.Controls.Add(this.stateLine2);
			this.stateGroupBox.Controls.Add(this.stateLine1);
			this.stateGroupBox.Controls.Add(this.stateBalanceTextBox);
			this.stateGroupBox.Controls.Add(this.stateWithheldTextBox);
			this.stateGroupBox.Controls.Add(this.stateSecondSubtotalTextBox);
			this.stateGroupBox.Controls.Add(this.stateCreditsTextBox);
			this.stateGroupBox.Controls.Add(this.stateFirstSubtotalTextBox);
			this.stateGroupBox.Controls.Add(this.stateDeductionsTextBox);
			this.stateGroupBox.Controls.Add(this.stateTitleLabel);
			this.stateGroupBox.Controls.Add(this.stateBaseTextBox);
			this.stateGroupBox.Controls.Add(this.stateDeductionsLabel);
			this.stateGroupBox.Controls.Add(this.stateFirstSubtotalLabel);
			this.stateGroupBox.Controls.Add(this.stateCreditsLabel);
			this.stateGroupBox.Controls.Add(this.stateWithheldLabel);
			this.stateGroupBox.Controls.Add(this.stateSign1);
			this.stateGroupBox.Controls.Add(this.stateSign5);
			this.stateGroupBox.Controls.Add(this.stateSign3);
			this.stateGroupBox.Controls.Add(this.stateSign6);
			this.stateGroupBox.Controls.Add(this.stateSign2);
			this.stateGroupBox.Controls.Add(this.stateSign4);
			this.stateGroupBox.Dock = System.Windows.Forms.DockStyle.Fill;
			this.stateGroupBox.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.stateGroupBox.ForeColor = System.Drawing.Color.Blue;
			this.stateGroupBox.Location = new System.Drawing.Point(0, 0);
			this.stateGroupBox.Name = "WC";
			this.stateGroupBox.Size = new System.Drawing.Size(658, 500);
			this.stateGroupBox.TabIndex = 62;
			this.stateGroupBox.TabStop = false;
			// 
			// stateResultTextBox
			// 
			this.stateResultTextBox.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.stateResultTextBox.ForeColor = System.Drawing.Color.Green;
			this.stateResultTextBox.Location = new System.Drawing.Point(472, 448);
			this.stateResultTextBox.Name = "CD";
			this.stateResultTextBox.ReadOnly = true;
			this.stateResultTextBox.Size = new System.Drawing.Size(136, 21);
			this.stateResultTextBox.TabIndex = 66;
			this.stateResultTextBox.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			// 
			// stateResultLabel
			// 
			this.stateResultLabel.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.stateResultLabel.ForeColor = System.Drawing.Color.Blue;
			this.stateResultLabel.Location = new System.Drawing.Point(24, 432);
			this.stateResultLabel.Name = "BD";
			this.stateResultLabel.Size = new System.Drawing.Size(432, 32);
			this.stateResultLabel.TabIndex = 65;
			this.stateResultLabel.Text = "Deductions Are Greater Than Income.  No Tax Is Owed.";
			this.stateResultLabel.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
			// 
			// stateResultLine
			// 
			this.stateResultLine.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.stateResultLine.Location = new System.Drawing.Point(24, 472);
			this.stateResultLine.Name = "AD";
			this.stateResultLine.Size = new System.Drawing.Size(424, 1);
			this.stateResultLine.TabIndex = 62;
			this.stateResultLine.TabStop = false;
			// 
			// stateOperator7
			// 
			this.stateOperator7.Font = new System.Drawing.Font("Verdana", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.stateOperator7.Location = new System.Drawing.Point(617, 370);
			this.stateOperator7.Name = "AB";
			this.stateOperator7.Size = new System.Drawing.Size(16, 23);
			this.stateOperator7.TabIndex = 55;
			this.stateOperator7.Text = "=";
			// 
			// stateOperator6
			// 
			this.stateOperator6.Font = new System.Drawing.Font("Verdana", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.stateOperator6.Location = new System.Drawing.Point(616, 304);
			this.stateOperator6.Name = "BB";
			this.stateOperator6.Size = new System.Drawing.Size(16, 23);
			this.stateOperator6.TabIndex = 54;
			this.stateOperator6.Text = "+";
			// 
			// stateOperator5
			// 
			this.stateOperator5.Font = new System.Drawing.Font("Verdana", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.stateOperator5.Location = new System.Drawing.Point(617, 260);
			this.stateOperator5.Name = "CB";
			this.stateOperator5.Size = new System.Drawing.Size(16, 23);
			this.stateOperator5.TabIndex = 53;
			this.stateOperator5.Text = "-";
			// 
			// stateOperator4
			// 
			this.stateOperator4.Font = new System.Drawing.Font("Verdana", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.stateOperator4.Location = new System.Drawing.Point(617, 220);
			this.stateOperator4.Name = "DB";
			this.stateOperator4.Size = new System.Drawing.Size(16, 23);
			this.stateOperator4.TabIndex = 52;
			this.stateOperator4.Text = "+";
			// 
			// stateOperator3
			// 
			this.stateOperator3.Font = new System.Drawing.Font("Verdana", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.stateOperator3.Location = new System.Drawing.Point(617, 148);
			this.stateOperator3.Name = "EB";
			this.stateOperator3.Size = new System.Drawing.Size(16, 23);
			this.stateOperator3.TabIndex = 51;
			this.stateOperator3.Text = "+";
			// 
			// stateOperator2
			// 
			this.stateOperator2.Font = new System.Drawing.Font("Verdana", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.stateOperator2.Location = new System.Drawing.Point(617, 108);
			this.stateOperator2.Name = "FB";
			this.stateOperator2.Size = new System.Drawing.Size(16, 23);
			this.stateOperator2.TabIndex = 50;
			this.stateOperator2.Text = "-";
			// 
			// stateOperator1
			// 
			this.stateOperator1.Font = new System.Drawing.Font("Verdana", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.stateOperator1.Location = new System.Drawing.Point(617, 28);
			this.stateOperator1.Name = "GB";
			this.stateOperator1.Size = new System.Drawing.Size(16, 23);
			this.stateOperator1.TabIndex = 49;
			this.stateOperator1.Text = "+";
			// 
			// stateBalanceLabel
			// 
			this.stateBalanceLabel.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.stateBalanceLabel.ForeColor = System.Drawing.Color.Blue;
			this.stateBalanceLabel.Location = new System.Drawing.Point(25, 336);
			this.stateBalanceLabel.Name = "HB";
			this.stateBalanceLabel.Size = new System.Drawing.Size(432, 48);
			this.stateBalanceLabel.TabIndex = 48;
			this.stateBalanceLabel.Text = "- Personal and Dependent Exemptions for Each In Household  + State Mandated Credit" +
				"s if applicable";
			this.stateBalanceLabel.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
			// 
			// stateSecondSubtotalLabel
			// 
			this.stateSecondSubtotalLabel.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.stateSecondSubtotalLabel.ForeColor = System.Drawing.Color.Blue;
			this.stateSecondSubtotalLabel.Location = new System.Drawing.Point(25, 252);
			this.stateSecondSubtotalLabel.Name = "JB";
			this.stateSecondSubtotalLabel.Size = new System.Drawing.Size(416, 23);
			this.stateSecondSubtotalLabel.TabIndex = 46;
			this.stateSecondSubtotalLabel.Text = "Federal Income Tax Withheld, Pensions,Interest and/or Other Income";
			this.stateSecondSubtotalLabel.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
			// 
			// stateLine7
			// 
			this.stateLine7.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.stateLine7.Location = new System.Drawing.Point(25, 391);
			this.stateLine7.Name = "KB";
			this.stateLine7.Size = new System.Drawing.Size(424, 1);
			this.stateLine7.TabIndex = 42;
			this.stateLine7.TabStop = false;
			// 
			// stateLine6
			// 
			this.stateLine6.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.stateLine6.Location = new System.Drawing.Point(24, 325);
			this.stateLine6.Name = "LB";
			this.stateLine6.Size = new System.Drawing.Size(424, 1);
			this.stateLine6.TabIndex = 41;
			this.stateLine6.TabStop = false;
			// 
			// stateLine5
			// 
			this.stateLine5.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.stateLine5.Location = new System.Drawing.Point(25, 281);
			this.stateLine5.Name = "MB";
			this.stateLine5.Size = new System.Drawing.Size(424, 1);
			this.stateLine5.TabIndex = 40;
			this.stateLine5.TabStop = false;
			// 
			// stateLine4
			// 
			this.stateLine4.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.stateLine4.Location = new System.Drawing.Point(25, 241);
			this.stateLine4.Name = "NB";
			this.stateLine4.Size = new System.Drawing.Size(424, 1);
			this.stateLine4.TabIndex = 39;
			this.stateLine4.TabStop = false;
			// 
			// stateLine3
			// 
			this.stateLine3.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.stateLine3.Location = new System.Drawing.Point(25, 169);
			this.stateLine3.Name = "OB";
			this.stateLine3.Size = new System.Drawing.Size(424, 1);
			this.stateLine3.TabIndex = 38;
			this.stateLine3.TabStop = false;
			// 
			// stateLine2
			// 
			this.stateLine2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.stateLine2.Location = new System.Drawing.Point(25, 129);
			this.stateLine2.Name = "PB";
			this.stateLine2.Size = new System.Drawing.Size(424, 1);
			this.stateLine2.TabIndex = 37;
			this.stateLine2.TabStop = false;
			// 
			// stateLine1
			// 
			this.stateLine1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.stateLine1.Location = new System.Drawing.Point(25, 49);
			this.stateLine1.Name = "QB";
			this.stateLine1.Size = new System.Drawing.Size(424, 1);
			this.stateLine1.TabIndex = 36;
			this.stateLine1.TabStop = false;
			// 
			// stateBalanceTextBox
			// 
			this.stateBalanceTextBox.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.stateBalanceTextBox.ForeColor = System.Drawing.Color.Green;
			this.stateBalanceTextBox.Location = new System.Drawing.Point(473, 370);
			this.stateBalanceTextBox.Name = "VB";
			this.stateBalanceTextBox.ReadOnly = true;
			this.stateBalanceTextBox.Size = new System.Drawing.Size(136, 21);
			this.stateBalanceTextBox.TabIndex = 35;
			this.stateBalanceTextBox.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			// 
			// stateWithheldTextBox
			// 
			this.stateWithheldTextBox.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.stateWithheldTextBox.ForeColor = System.Drawing.Color.Green;
			this.stateWithheldTextBox.Location = new System.Drawing.Point(472, 304);
			this.stateWithheldTextBox.Name = "WB";
			this.stateWithheldTextBox.ReadOnly = true;
			this.stateWithheldTextBox.Size = new System.Drawing.Size(136, 21);
			this.stateWithheldTextBox.TabIndex = 34;
			this.stateWithheldTextBox.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			// 
			// stateSecondSubtotalTextBox
			// 
			this.stateSecondSubtotalTextBox.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.stateSecondSubtotalTextBox.ForeColor = System.Drawing.Color.Green;
			this.stateSecondSubtotalTextBox.Location = new System.Drawing.Point(473, 260);
			this.stateSecondSubtotalTextBox.Name = "XB";
			this.stateSecondSubtotalTextBox.ReadOnly = true;
			this.stateSecondSubtotalTextBox.Size = new System.Drawing.Size(136, 21);
			this.stateSecondSubtotalTextBox.TabIndex = 33;
			this.stateSecondSubtotalTextBox.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			// 
			// stateCreditsTextBox
			// 
			this.stateCreditsTextBox.ForeColor = System.Drawing.Color.Blue;
			this.stateCreditsTextBox.Location = new System.Drawing.Point(473, 220);
			this.stateCreditsTextBox.Name = "YB";
			this.stateCreditsTextBox.Size = new System.Drawing.Size(136, 21);
			this.stateCreditsTextBox.TabIndex = 32;
			this.stateCreditsTextBox.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.stateCreditsTextBox.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.OnAmountKeyPress);
			// 
			// stateFirstSubtotalTextBox
			// 
			this.stateFirstSubtotalTextBox.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.stateFirstSubtotalTextBox.ForeColor = System.Drawing.Color.Green;
			this.stateFirstSubtotalTextBox.Location = new System.Drawing.Point(473, 148);
			this.stateFirstSubtotalTextBox.Name = "ZB";
			this.stateFirstSubtotalTextBox.ReadOnly = true;
			this.stateFirstSubtotalTextBox.Size = new System.Drawing.Size(136, 21);
			this.stateFirstSubtotalTextBox.TabIndex = 31;
			this.stateFirstSubtotalTextBox.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			// 
			// stateDeductionsTextBox
			// 
			this.stateDeductionsTextBox.ForeColor = System.Drawing.Color.Blue;
			this.stateDeductionsTextBox.Location = new System.Drawing.Point(473, 108);
			this.stateDeductionsTextBox.Name = "AC";
			this.stateDeductionsTextBox.Size = new System.Drawing.Size(136, 21);
			this.stateDeductionsTextBox.TabIndex = 30;
			this.stateDeductionsTextBox.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.stateDeductionsTextBox.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.OnAmountKeyPress);
			// 
			// stateTitleLabel
			// 
			this.stateTitleLabel.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.stateTitleLabel.ForeColor = System.Drawing.Color.Blue;
			this.stateTitleLabel.Location = new System.Drawing.Point(25, 30);
			this.stateTitleLabel.Name = "RB";
			this.stateTitleLabel.Size = new System.Drawing.Size(416, 23);
			this.stateTitleLabel.TabIndex = 29;
			this.stateTitleLabel.Text = "Federal Income Tax Liability Computer";
			// 
			// stateBaseTextBox
			// 
			this.stateBaseTextBox.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.stateBaseTextBox.ForeColor = System.Drawing.Color.Green;
			this.stateBaseTextBox.Location = new System.Drawing.Point(473, 28);
			this.stateBaseTextBox.Name = "BC";
			this.stateBaseTextBox.ReadOnly = true;
			this.stateBaseTextBox.Size = new System.Drawing.Size(136, 21);
			this.stateBaseTextBox.TabIndex = 28;
			this.stateBaseTextBox.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			// 
			// stateDeductionsLabel
			// 
			this.stateDeductionsLabel.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.stateDeductionsLabel.ForeColor = System.Drawing.Color.Blue;
			this.stateDeductionsLabel.Location = new System.Drawing.Point(25, 64);
			this.stateDeductionsLabel.Name = "SB";
			this.stateDeductionsLabel.Size = new System.Drawing.Size(424, 56);
			this.stateDeductionsLabel.TabIndex = 43;
			this.stateDeductionsLabel.Text = "- Number of Deduction Standards For   Yourself    Your Spouse    Each Dependent";
			this.stateDeductionsLabel.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
			// 
			// stateFirstSubtotalLabel
			// 
			this.stateFirstSubtotalLabel.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.stateFirstSubtotalLabel.ForeColor = System.Drawing.Color.Blue;
			this.stateFirstSubtotalLabel.Location = new System.Drawing.Point(25, 142);
			this.stateFirstSubtotalLabel.Name = "TB";
			this.stateFirstSubtotalLabel.Size = new System.Drawing.Size(416, 23);
			this.stateFirstSubtotalLabel.TabIndex = 44;
			this.stateFirstSubtotalLabel.Text = "Your State Income Tax Liability";
			this.stateFirstSubtotalLabel.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
			// 
			// stateCreditsLabel
			// 
			this.stateCreditsLabel.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.stateCreditsLabel.ForeColor = System.Drawing.Color.Blue;
			this.stateCreditsLabel.Location = new System.Drawing.Point(25, 196);
			this.stateCreditsLabel.Name = "UB";
			this.stateCreditsLabel.Size = new System.Drawing.Size(432, 40);
			this.stateCreditsLabel.TabIndex = 45;
			this.stateCreditsLabel.Text = "+ Child Tax Credit, Education credit and Other Federal Tax Credit";
			this.stateCreditsLabel.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
			// 
			// stateWithheldLabel
			// 
			this.stateWithheldLabel.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.stateWithheldLabel.ForeColor = System.Drawing.Color.Blue;
			this.stateWithheldLabel.Location = new System.Drawing.Point(24, 288);
			this.stateWithheldLabel.Name = "IB";
			this.stateWithheldLabel.Size = new System.Drawing.Size(432, 32);
			this.stateWithheldLabel.TabIndex = 47;
			this.stateWithheldLabel.Text = "+ Child Tax Credit, Education credit and Other Federal Tax Credit";
			this.stateWithheldLabel.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
			// 
			// stateSign1
			// 
			this.stateSign1.Font = new System.Drawing.Font("Verdana", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.stateSign1.Location = new System.Drawing.Point(472, 88);
			this.stateSign1.Name = "JC";
			this.stateSign1.Size = new System.Drawing.Size(16, 23);
			this.stateSign1.TabIndex = 56;
			this.stateSign1.Text = "-";
			// 
			// stateSign5
			// 
			this.stateSign5.Font = new System.Drawing.Font("Verdana", 18F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.stateSign5.Location = new System.Drawing.Point(472, 282);
			this.stateSign5.Name = "LC";
			this.stateSign5.Size = new System.Drawing.Size(16, 23);
			this.stateSign5.TabIndex = 58;
			this.stateSign5.Text = "-";
			// 
			// stateSign3
			// 
			this.stateSign3.Font = new System.Drawing.Font("Verdana", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.stateSign3.Location = new System.Drawing.Point(472, 200);
			this.stateSign3.Name = "o";
			this.stateSign3.Size = new System.Drawing.Size(16, 23);
			this.stateSign3.TabIndex = 57;
			this.stateSign3.Text = "-";
			// 
			// stateSign6
			// 
			this.stateSign6.Font = new System.Drawing.Font("Verdana", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.stateSign6.Location = new System.Drawing.Point(472, 352);
			this.stateSign6.Name = "MC";
			this.stateSign6.Size = new System.Drawing.Size(16, 23);
			this.stateSign6.TabIndex = 59;
			this.stateSign6.Text = "=";
			// 
			// stateSign2
			// 
			this.stateSign2.Font = new System.Drawing.Font("Verdana", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.stateSign2.Location = new System.Drawing.Point(472, 130);
			this.stateSign2.Name = "OC";
			this.stateSign2.Size = new System.Drawing.Size(16, 23);
			this.stateSign2.TabIndex = 61;
			this.stateSign2.Text = "=";
			// 
			// stateSign4
			// 
			this.stateSign4.Font = new System.Drawing.Font("Verdana", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.stateSign4.Location = new System.Drawing.Point(472, 240);
			this.stateSign4.Name = "NC";
			this.stateSign4.Size = new System.Drawing.Size(16, 23);
			this.stateSign4.TabIndex = 60;
			this.stateSign4.Text = "=";
			// 
			// buttonBar
			// 
			this.buttonBar.BackColor = System.Drawing.Color.DeepSkyBlue;
			this.buttonBar.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.buttonBar.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.buttonBar.Location = new System.Drawing.Point(0, 530);
			this.buttonBar.Name = "DD";
			this.buttonBar.Size = new System.Drawing.Size(666, 46);
			this.buttonBar.TabIndex = 4;
			this.buttonBar.M += new System.EventHandler(this.OnCancelClicked);
			this.buttonBar.L += new System.EventHandler(this.OnOkClicked);
			// 
			// KC
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.ClientSize = new System.Drawing.Size(666, 576);
			this.Controls.Add(this.buttonBar);
			this.Controls.Add(this.tabControl);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
			this.Name = "KC";
			this.ShowInTaskbar = false;
			this.Text = "Refund/Tax Due Computer";
			this.Load += new System.EventHandler(this.OnFormLoad);
			this.tabControl.ResumeLayout(false);
			this.federalTab.ResumeLayout(false);
			this.federalGroupBox.ResumeLayout(false);
			this.federalGroupBox.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.federalResultLine)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.federalLine7)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.federalLine6)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.federalLine5)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.federalLine4)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.federalLine3)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.federalLine2)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.federalLine1)).EndInit();
			this.stateTab.ResumeLayout(false);
			this.stateGroupBox.ResumeLayout(false);
			this.stateGroupBox.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.stateResultLine)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.stateLine7)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.stateLine6)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.stateLine5)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.stateLine4)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.stateLine3)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.stateLine2)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.stateLine1)).EndInit();
			this.ResumeLayout(false);

		}
		#endregion

		/// <summary>
		/// Attached to Load but empty, since the constructor already loads all values.
		/// </summary>
		private void OnFormLoad(object sender, System.EventArgs e)
		{
		}
		private void LoadValues()
		{
			// In demo mode the window title and several label texts are replaced, and both result
			// labels show an explanatory note in place of the no-tax message.
			if(JE.C == HUB.DEMO_MODE)
			{
				this.Text = "Refund/Tax Due Computer - This is a DEMO Version.";
				federalBalanceLabel.Text = "- Personal and Standard Deduction for Each In Household";
				federalWithheldLabel.Text = stateWithheldLabel.Text = "+ Child Tax Credit, Education credit and Other Federal Tax Credit";
				federalSecondSubtotalLabel.Text = stateSecondSubtotalLabel.Text = "Federal Income Tax Withheld, Pensions, Interest and/or Other Income";
				federalTitleLabel.Text = federalTitleLabel.Text = "Federal Income Tax Liability Computer";
				federalDeductionsLabel.Text = "- Number of  Exemptions for:  Yourself and your Spouse  + for Each Child or Dependent";
				federalFirstSubtotalLabel.Text = stateFirstSubtotalLabel.Text = "Your State Income Tax Liability";
				federalCreditsLabel.Text = "+ Child Tax Credit, Education credit and Other Federal Tax Credit";
				stateBalanceLabel.Text = "- Personal and Standard Deduction for Each In Household  + State Mandated Credits if applicable";
				stateDeductionsLabel.Text = "- Number of Exemptions For   Yourself    Your Spouse    Each Dependent";
				stateCreditsLabel.Text = "+ Child Tax Credit, Education credit and Other Federal Tax Credit";
				this.stateResultLabel.Text = this.federalResultLabel.Text = "The information you entered in the Federal Return are obtained here for computation.  Any changes you make will override all entries in the Federal and State Returns.";
			}
			// When AC is "0" this equals "0 Resident" and the labels stay as they are. Otherwise
			// each "0 Resident" in the state credits and balance labels is replaced with the
			// actual residency text.
			string residency = returnData.AC + " Resident";
			if(!residency.Equals("0 Resident"))
			{
				stateCreditsLabel.Text = stateCreditsLabel.Text.Replace("0 Resident", residency);
				stateBalanceLabel.Text = stateBalanceLabel.Text.Replace("0 Resident", residency);
			}
			// The "#,###" format groups thousands and drops decimals, so 1234567.4 shows as
			// "1,234,567". A zero formats as an empty string, which the Length checks in the
			// compute methods and in JD and KD treat as zero.
			this.federalBaseTextBox.Text = string.Format("{0:#,###}", returnData.LE("SELF_STD_DED", "A_79"));
			this.federalDeductionsTextBox.Text = string.Format("{0:#,###}", refundData.B);
			// Placeholder; ComputeFederal at the end of this method overwrites the computed boxes.
			this.federalFirstSubtotalTextBox.Text = "0";
			this.federalCreditsTextBox.Text = string.Format("{0:#,###}", refundData.C);
			this.federalSecondSubtotalTextBox.Text = "0";
			this.federalWithheldTextBox.Text = string.Format("{0:#,###}", refundData.D);
			this.federalBalanceTextBox.Text = "0";
			// For New Jersey the state tab is removed, but its boxes are still filled and computed
			// below; KD then returns the federal result.
			if(returnData.AC.Equals("New Jersey"))
			{
                tabControl.Controls.Remove(stateTab);
			}
			this.stateBaseTextBox.Text = string.Format("{0:#,###}", returnData.LE("SELF_ST_DEDUCTION", "A_80"));
			this.stateDeductionsTextBox.Text = string.Format("{0:#,###}", refundData.E);
			this.stateFirstSubtotalTextBox.Text = "0";
			this.stateCreditsTextBox.Text = string.Format("{0:#,###}", refundData.F);
			this.stateSecondSubtotalTextBox.Text = "0";
			this.stateWithheldTextBox.Text = string.Format("{0:#,###}", refundData.G);
			this.stateBalanceTextBox.Text = "0";

			// Handlers are attached only after the initial texts are set, so loading does not
			// trigger a recompute for every box. The computed boxes have no TextChanged handlers,
			// so writing to them cannot recurse.
			federalWithheldTextBox.TextChanged += new EventHandler(OnFederalAmountChanged);
			this.federalCreditsTextBox.TextChanged += new EventHandler(OnFederalAmountChanged);
			this.federalDeductionsTextBox.TextChanged += new EventHandler(OnFederalAmountChanged);
			stateCreditsTextBox.TextChanged += new EventHandler(this.OnStateAmountChanged);
			this.stateDeductionsTextBox.TextChanged += new EventHandler(this.OnStateAmountChanged);
			// ComputeFederal already runs ComputeState at its end.
			ComputeFederal();
			ComputeState();
		}

		/// <summary>
		/// The refund record as updated by the compute methods; it is meant to be read after the
		/// dialog is hidden.
		/// </summary>
		public YF.UF ID
		{
			get
			{
				return this.refundData;
			}
		}

		/// <summary>
		/// Federal result read through IG.F, or 0 when the federal balance box is empty, which
		/// happens when the balance is zero.
		/// </summary>
		public double JD
		{
			get
			{
				if (this.federalBalanceTextBox.Text.Length != 0)
				{
					return IG.F(this.federalResultTextBox.Text);
				}
				return 0d;
			}
		}

		/// <summary>
		/// State result, except for New Jersey, where the removed state tab is bypassed and JD is
		/// returned.
		/// </summary>
		public double KD
		{
			get
			{
				if (this.returnData.AC.Equals("New Jersey"))
				{
					return this.JD;
				}
				if (this.stateBalanceTextBox.Text.Length != 0)
				{
					return IG.F(this.stateResultTextBox.Text);
				}
				return 0d;
			}
		}

		/// <summary>
		/// Shared KeyPress filter for the editable amount boxes. IG.D receives the current text and
		/// the typed character, and a false answer sets Handled so the character is dropped.
		/// </summary>
		private void OnAmountKeyPress(object sender, KeyPressEventArgs e)
		{
			TextBox textBox = sender as TextBox;
			if (textBox == null)
			{
				return;
			}
			if (IG.D(textBox.Text, e.KeyChar))
			{
				e.Handled = false;
				return;
			}
			e.Handled = true;
		}

		/// <summary>
		/// Result = max(0, base + B + C - D), capped at base + B. Example: base 5,000, deductions
		/// 2,000, credits 500 and withheld 1,000 give 7,000, then 7,500, then a balance and result
		/// of 6,500. With withheld 0 the balance of 7,500 exceeds 7,000, so the result is 7,000.
		/// With withheld 9,000 the balance is clamped to 0.
		/// </summary>
		private void ComputeFederal()
		{
			double balance = 0d;
			double baseAmount = 0d;
			double firstSubtotal = 0d;
			double secondSubtotal = 0d;
			if (this.federalBaseTextBox.Text.Length != 0)
			{
				baseAmount = IG.F(this.federalBaseTextBox.Text);
			}
			if (this.federalDeductionsTextBox.Text.Length != 0)
			{
				// Each input is parsed and stored, and an empty box stores 0, so the record
				// matches the boxes after every pass.
				this.refundData.B = IG.F(this.federalDeductionsTextBox.Text);
			}
			else
			{
				this.refundData.B = 0;
			}
			firstSubtotal = baseAmount + this.refundData.B;
			this.federalFirstSubtotalTextBox.Text = string.Format("{0:#,###}", firstSubtotal);
			if (this.federalCreditsTextBox.Text.Length != 0)
			{
				this.refundData.C = IG.F(this.federalCreditsTextBox.Text);
			}
			else
			{
				this.refundData.C = 0;
			}
			secondSubtotal = firstSubtotal + this.refundData.C;
			this.federalSecondSubtotalTextBox.Text = string.Format("{0:#,###}", secondSubtotal);
			if (this.federalWithheldTextBox.Text.Length != 0)
			{
				// The federal withheld amount is stored into both D and G; G is what ComputeState
				// subtracts and shows.
				this.refundData.G =(this.refundData.D = IG.F(this.federalWithheldTextBox.Text));
			}
			else
			{
				this.refundData.G = (this.refundData.D = 0);
			}
			balance = secondSubtotal - this.refundData.D;
			// A negative balance is shown as zero.
			if (balance < 0d)
			{
				balance = 0d;
			}
			this.federalBalanceTextBox.Text = string.Format("{0:#,###}", balance);
			// The result never exceeds the first subtotal.
			if (balance > firstSubtotal)
			{
				this.federalResultTextBox.Text = string.Format("{0:#,###}", firstSubtotal);
			}
			else
			{
				this.federalResultTextBox.Text = string.Format("{0:#,###}", balance);
			}
			// Reruns the state column so it picks up the G just stored.
			ComputeState();
		}

		/// <summary>
		/// Same steps as ComputeFederal, using E, F and G. G is not read from a box: it is written
		/// out to the read-only state withheld box from the record, so it changes only through
		/// ComputeFederal.
		/// </summary>
		private void ComputeState()
		{
			double balance = 0d;
			double baseAmount = 0d;
			double firstSubtotal = 0d;
			double secondSubtotal = 0d;
			if (this.stateBaseTextBox.Text.Length != 0)
			{
				baseAmount = IG.F(this.stateBaseTextBox.Text);
			}
			if (this.stateDeductionsTextBox.Text.Length != 0)
			{
				this.refundData.E = IG.F(this.stateDeductionsTextBox.Text);
			}
			else
			{
				this.refundData.E = 0;
			}
			firstSubtotal = baseAmount + this.refundData.E;
			this.stateFirstSubtotalTextBox.Text = string.Format("{0:#,###}", firstSubtotal);
			if (this.stateCreditsTextBox.Text.Length != 0)
			{
				this.refundData.F = IG.F(this.stateCreditsTextBox.Text);
			}
			else
			{
				this.refundData.F = 0;
			}
			secondSubtotal = firstSubtotal + this.refundData.F;
			this.stateSecondSubtotalTextBox.Text = string.Format("{0:#,###}", secondSubtotal);
			// Shows the shared withheld amount that ComputeFederal stored.
			this.stateWithheldTextBox.Text = string.Format("{0:#,###}", this.refundData.G);
			balance = secondSubtotal - this.refundData.G;
			if (balance < 0d)
			{
				balance = 0d;
			}
			this.stateBalanceTextBox.Text = string.Format("{0:#,###}", balance);
			// The same cap as the federal column; the early return skips the uncapped assignment.
			if (balance > firstSubtotal)
			{
				this.stateResultTextBox.Text = string.Format("{0:#,###}", firstSubtotal);
				return;
			}
			this.stateResultTextBox.Text = string.Format("{0:#,###}", balance);
		}

		/// <summary>
		/// Any federal edit recomputes both columns, through ComputeFederal.
		/// </summary>
		private void OnFederalAmountChanged(object sender, EventArgs e)
		{
			this.ComputeFederal();
		}

		/// <summary>
		/// State edits recompute only the state column, since the federal figures do not read E or
		/// F.
		/// </summary>
		private void OnStateAmountChanged(object sender, EventArgs e)
		{
			this.ComputeState();
		}

		/// <summary>
		/// Hides instead of closing, so the caller can still read ID, JD and KD from the form.
		/// </summary>
		private void OnOkClicked(object sender, EventArgs e)
		{
			this.DialogResult = DialogResult.OK;
			this.Hide();
		}

		/// <summary>
		/// Same as OK but with Cancel; any edits have already been written into the record returned
		/// by ID.
		/// </summary>
		private void OnCancelClicked(object sender, EventArgs e)
		{
			this.DialogResult = DialogResult.Cancel;
			this.Hide();
		}
	}
}
