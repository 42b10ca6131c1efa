/*
 * Shows a set of T1 and T3 amounts held by a TaxEngineManager, lets the user edit some of them and
 * writes them back. OnFormLoad fills the text boxes from the engine. OnEditTextTextChanged
 * recomputes two differences, each floored at zero, and a grand total into boxes that have no
 * handlers. OnEditKeyPress and OnEditLeave keep typed text to a number with at most two decimals
 * and a ".00" tail. OnButtonOk recomputes, stores the edited values with engine notification off,
 * then stores the total with notification on and hides the form.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using ZenleRex.TaxEngine;

namespace ZenleRex
{
	/// <summary>
	/// Load occurs only before the form is first shown, so the engine is read once per instance
	/// even though OK only hides the form.
	/// </summary>
	public class T1Line104 : System.Windows.Forms.Form
	{
		/// <summary>
		/// Engine read by OnFormLoad and written by OnButtonOk; this form neither creates nor
		/// disposes it.
		/// </summary>
		private global::ZenleRex.TaxEngine.TaxEngineManager m_TaxEngine;

		#region Local Variables
		/// <summary>
		/// Boxes wired to OnEditKeyPress, TextChanged and Leave feed the totals. LineEmpSalePers,
		/// LinePensionableAmt, LineEmpUIC, LineEmpOOPEE and LinePensionable have no handlers, so
		/// writing them inside OnEditTextTextChanged does not re-enter it.
		/// </summary>
		private System.Windows.Forms.GroupBox groupBox1;
		private System.Windows.Forms.TextBox LineSINEmployee;
		private System.Windows.Forms.Label labelSINEmployee;
		private System.Windows.Forms.Label labelPensionable;
		private System.Windows.Forms.TextBox LinePensionable;
		private System.Windows.Forms.Button buttonOk;
		private System.Windows.Forms.Label labelEmpExp;
		private System.Windows.Forms.TextBox LineEmpEmployer;
		private System.Windows.Forms.Label labelEmpEmployer;
		private System.Windows.Forms.TextBox LineEmpSalePers;
		private System.Windows.Forms.Label labelEmpSalePers;
		private System.Windows.Forms.TextBox LineEmpOOPEmployer;
		private System.Windows.Forms.TextBox LinePensionableEE;
		private System.Windows.Forms.TextBox LineEmpOOPEE;
		private System.Windows.Forms.Label labelWageAmt;
		private System.Windows.Forms.Label labelShareAmt;
		private System.Windows.Forms.TextBox LineEmpShareEE;
		private System.Windows.Forms.TextBox LineEmpShareEr;
		private System.Windows.Forms.TextBox LineEmpWageEE;
		private System.Windows.Forms.Label labelEmpTCB;
		private System.Windows.Forms.Panel panel1;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.Label label4;
		private System.Windows.Forms.Label label5;
		private System.Windows.Forms.Label label6;
		private System.Windows.Forms.TextBox LineEmpUIC;
		private System.Windows.Forms.TextBox LineEmpWageAmt;
		private System.Windows.Forms.TextBox LineEmpEmployeeAmt;
		private System.Windows.Forms.Label labelEmpEmployeeAmt;
		private System.Windows.Forms.Label labelEmpInsureEE;
		private System.Windows.Forms.TextBox LineEmpDedDues;
		private System.Windows.Forms.TextBox LinePensionableAmt;
		private System.Windows.Forms.TextBox LineEmpInsureEE;
		#endregion

		private System.ComponentModel.Container components = null;

		public T1Line104( global::ZenleRex.TaxEngine.TaxEngineManager taxEngine )
		{
			// The designer code sets each Text before attaching the TextChanged handlers, so no
			// recompute runs here, before m_TaxEngine is assigned.
			InitializeComponent();

			// Must be set before the form is shown, since Load reads from it.
			m_TaxEngine = taxEngine;
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// Child components are released only when disposing is true; base.Dispose runs in both
			// cases.
			if( disposing )
			{
				if( components != null )
					components.Dispose();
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
			this.label4 = new System.Windows.Forms.Label();
			this.LineEmpEmployer = new System.Windows.Forms.TextBox();
			this.label1 = new System.Windows.Forms.Label();
			this.LineSINEmployee = new System.Windows.Forms.TextBox();
			this.label6 = new System.Windows.Forms.Label();
			this.labelEmpTCB = new System.Windows.Forms.Label();
			this.LineEmpUIC = new System.Windows.Forms.TextBox();
			this.labelEmpEmployer = new System.Windows.Forms.Label();
			this.LineEmpWageEE = new System.Windows.Forms.TextBox();
			this.LineEmpShareEr = new System.Windows.Forms.TextBox();
			this.LineEmpOOPEE = new System.Windows.Forms.TextBox();
			this.labelShareAmt = new System.Windows.Forms.Label();
			this.labelEmpSalePers = new System.Windows.Forms.Label();
			this.LineEmpSalePers = new System.Windows.Forms.TextBox();
			this.LineEmpOOPEmployer = new System.Windows.Forms.TextBox();
			this.label5 = new System.Windows.Forms.Label();
			this.labelSINEmployee = new System.Windows.Forms.Label();
			this.LinePensionableEE = new System.Windows.Forms.TextBox();
			this.LinePensionable = new System.Windows.Forms.TextBox();
			this.labelPensionable = new System.Windows.Forms.Label();
			this.LineEmpWageAmt = new System.Windows.Forms.TextBox();
			this.LineEmpEmployeeAmt = new System.Windows.Forms.TextBox();
			this.labelWageAmt = new System.Windows.Forms.Label();
			this.labelEmpEmployeeAmt = new System.Windows.Forms.Label();
			this.labelEmpExp = new System.Windows.Forms.Label();
			this.labelEmpInsureEE = new System.Windows.Forms.Label();
			this.LineEmpShareEE = new System.Windows.Forms.TextBox();
			this.LineEmpDedDues = new System.Windows.Forms.TextBox();
			this.LinePensionableAmt = new System.Windows.Forms.TextBox();
			this.LineEmpInsureEE = new System.Windows.Forms.TextBox();
			this.buttonOk = new System.Windows.Forms.Button();
			this.panel1 = new System.Windows.Forms.Panel();
			this.groupBox1.SuspendLayout();
			this.panel1.SuspendLayout();
			this.SuspendLayout();
			// 
			// groupBox1
			// 
			this.groupBox1.Controls.Add(this.label4);
			this.groupBox1.Controls.Add(this.LineEmpEmployer);
			this.groupBox1.Controls.Add(this.label1);
			this.groupBox1.Controls.Add(this.LineSINEmployee);
			this.groupBox1.Controls.Add(this.label6);
			this.groupBox1.Controls.Add(this.labelEmpTCB);
			this.groupBox1.Controls.Add(this.LineEmpUIC);
			this.groupBox1.Controls.Add(this.labelEmpEmployer);
			this.groupBox1.Controls.Add(this.LineEmpWageEE);
			this.groupBox1.Controls.Add(this.LineEmpShareEr);
			this.groupBox1.Controls.Add(this.LineEmpOOPEE);
			this.groupBox1.Controls.Add(this.labelShareAmt);
			this.groupBox1.Controls.Add(this.labelEmpSalePers);
			this.groupBox1.Controls.Add(this.LineEmpSalePers);
			this.groupBox1.Controls.Add(this.LineEmpOOPEmployer);
			this.groupBox1.Controls.Add(this.label5);
			this.groupBox1.Controls.Add(this.labelSINEmployee);
			this.groupBox1.Controls.Add(this.LinePensionableEE);
			this.groupBox1.Controls.Add(this.LinePensionable);
			this.groupBox1.Controls.Add(this.labelPensionable);
			this.groupBox1.Controls.Add(this.LineEmpWageAmt);
			this.groupBox1.Controls.Add(this.LineEmpEmployeeAmt);
			this.groupBox1.Controls.Add(this.labelWageAmt);
			this.groupBox1.Controls.Add(this.labelEmpEmployeeAmt);
			this.groupBox1.Controls.Add(this.labelEmpExp);
			this.groupBox1.Controls.Add(this.labelEmpInsureEE);
			this.groupBox1.Controls.Add(this.LineEmpShareEE);
			this.groupBox1.Controls.Add(this.LineEmpDedDues);
			this.groupBox1.Controls.Add(this.LinePensionableAmt);
			this.groupBox1.Controls.Add(this.LineEmpInsureEE);
			this.groupBox1.ForeColor = System.Drawing.Color.Blue;
			this.groupBox1.Location = new System.Drawing.Point( 16, 24 );
			this.groupBox1.Name = "groupBox1";
			this.groupBox1.Size = new System.Drawing.Size( 712, 488 );
			this.groupBox1.TabIndex = 1;
			this.groupBox1.TabStop = false;
			// 
			// label4
			// 
			this.label4.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.label4.Font = new System.Drawing.Font( "Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)) );
			this.label4.Location = new System.Drawing.Point( 16, 376 );
			this.label4.Name = "label4";
			this.label4.Size = new System.Drawing.Size( 456, 24 );
			this.label4.TabIndex = 31;
			this.label4.Text = "Line 8 - Le paiment total différé ou dû en retard";
			// 
			// LineEmpEmployer
			// 
			this.LineEmpEmployer.Location = new System.Drawing.Point( 560, 376 );
			this.LineEmpEmployer.Name = "LineEmpEmployer";
			this.LineEmpEmployer.Size = new System.Drawing.Size( 120, 20 );
			this.LineEmpEmployer.TabIndex = 30;
			this.LineEmpEmployer.Text = "0.00";
			this.LineEmpEmployer.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			// 
			// label1
			// 
			this.label1.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.label1.Font = new System.Drawing.Font( "Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)) );
			this.label1.Location = new System.Drawing.Point( 16, 344 );
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size( 360, 24 );
			this.label1.TabIndex = 29;
			this.label1.Text = "Line 7 - Le paiment total annuel du régime de pension de retraite";
			// 
			// LineSINEmployee
			// 
			this.LineSINEmployee.Location = new System.Drawing.Point( 560, 344 );
			this.LineSINEmployee.Name = "LineSINEmployee";
			this.LineSINEmployee.Size = new System.Drawing.Size( 120, 20 );
			this.LineSINEmployee.TabIndex = 28;
			this.LineSINEmployee.Text = "0.00";
			this.LineSINEmployee.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.LineSINEmployee.KeyPress += new System.Windows.Forms.KeyPressEventHandler( this.OnEditKeyPress );
			this.LineSINEmployee.TextChanged += new System.EventHandler( this.OnEditTextTextChanged );
			this.LineSINEmployee.Leave += new System.EventHandler( this.OnEditLeave );
			// 
			// label6
			// 
			this.label6.Font = new System.Drawing.Font( "Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)) );
			this.label6.Location = new System.Drawing.Point( 16, 176 );
			this.label6.Name = "label6";
			this.label6.Size = new System.Drawing.Size( 232, 23 );
			this.label6.TabIndex = 27;
			this.label6.Text = "Line 2 - Traitement et salaires";
			// 
			// labelEmpTCB
			// 
			this.labelEmpTCB.Font = new System.Drawing.Font( "Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)) );
			this.labelEmpTCB.Location = new System.Drawing.Point( 16, 144 );
			this.labelEmpTCB.Name = "labelEmpTCB";
			this.labelEmpTCB.Size = new System.Drawing.Size( 384, 23 );
			this.labelEmpTCB.TabIndex = 26;
			this.labelEmpTCB.Text = "Line 1 - Droit total du paiement de l\'employeur (Interdisciplinaire Line 2)";
			// 
			// LineEmpUIC
			// 
			this.LineEmpUIC.Location = new System.Drawing.Point( 560, 176 );
			this.LineEmpUIC.Name = "LineEmpUIC";
			this.LineEmpUIC.ReadOnly = true;
			this.LineEmpUIC.Size = new System.Drawing.Size( 120, 20 );
			this.LineEmpUIC.TabIndex = 25;
			this.LineEmpUIC.Text = "0.00";
			this.LineEmpUIC.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			// 
			// labelEmpEmployer
			// 
			this.labelEmpEmployer.Font = new System.Drawing.Font( "Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)) );
			this.labelEmpEmployer.Location = new System.Drawing.Point( 16, 112 );
			this.labelEmpEmployer.Name = "labelEmpEmployer";
			this.labelEmpEmployer.Size = new System.Drawing.Size( 368, 32 );
			this.labelEmpEmployer.TabIndex = 22;
			this.labelEmpEmployer.Text = "Line 7 - Le paiment total annuel du régime de pension de retraite";
			// 
			// LineEmpWageEE
			// 
			this.LineEmpWageEE.Location = new System.Drawing.Point( 408, 112 );
			this.LineEmpWageEE.Name = "LineEmpWageEE";
			this.LineEmpWageEE.ReadOnly = true;
			this.LineEmpWageEE.Size = new System.Drawing.Size( 120, 20 );
			this.LineEmpWageEE.TabIndex = 21;
			this.LineEmpWageEE.Text = "0.00";
			this.LineEmpWageEE.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			// 
			// LineEmpShareEr
			// 
			this.LineEmpShareEr.Location = new System.Drawing.Point( 408, 144 );
			this.LineEmpShareEr.Name = "LineEmpShareEr";
			this.LineEmpShareEr.Size = new System.Drawing.Size( 120, 20 );
			this.LineEmpShareEr.TabIndex = 23;
			this.LineEmpShareEr.Text = "0.00";
			this.LineEmpShareEr.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.LineEmpShareEr.KeyPress += new System.Windows.Forms.KeyPressEventHandler( this.OnEditKeyPress );
			this.LineEmpShareEr.TextChanged += new System.EventHandler( this.OnEditTextTextChanged );
			this.LineEmpShareEr.Leave += new System.EventHandler( this.OnEditLeave );
			// 
			// LineEmpOOPEE
			// 
			this.LineEmpOOPEE.Location = new System.Drawing.Point( 408, 176 );
			this.LineEmpOOPEE.Name = "LineEmpOOPEE";
			this.LineEmpOOPEE.ReadOnly = true;
			this.LineEmpOOPEE.Size = new System.Drawing.Size( 120, 20 );
			this.LineEmpOOPEE.TabIndex = 24;
			this.LineEmpOOPEE.Text = "0.00";
			this.LineEmpOOPEE.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			// 
			// labelShareAmt
			// 
			this.labelShareAmt.Font = new System.Drawing.Font( "Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)) );
			this.labelShareAmt.Location = new System.Drawing.Point( 16, 80 );
			this.labelShareAmt.Name = "labelShareAmt";
			this.labelShareAmt.Size = new System.Drawing.Size( 232, 23 );
			this.labelShareAmt.TabIndex = 20;
			this.labelShareAmt.Text = "Line 15 - Part des gains assurables";
			// 
			// labelEmpSalePers
			// 
			this.labelEmpSalePers.Font = new System.Drawing.Font( "Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)) );
			this.labelEmpSalePers.Location = new System.Drawing.Point( 16, 48 );
			this.labelEmpSalePers.Name = "labelEmpSalePers";
			this.labelEmpSalePers.Size = new System.Drawing.Size( 232, 23 );
			this.labelEmpSalePers.TabIndex = 19;
			this.labelEmpSalePers.Text = "Line 1 - Gains admissible";
			// 
			// LineEmpSalePers
			// 
			this.LineEmpSalePers.Location = new System.Drawing.Point( 560, 80 );
			this.LineEmpSalePers.Name = "LineEmpSalePers";
			this.LineEmpSalePers.ReadOnly = true;
			this.LineEmpSalePers.Size = new System.Drawing.Size( 120, 20 );
			this.LineEmpSalePers.TabIndex = 18;
			this.LineEmpSalePers.Text = "0.00";
			this.LineEmpSalePers.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			// 
			// LineEmpOOPEmployer
			// 
			this.LineEmpOOPEmployer.Location = new System.Drawing.Point( 560, 408 );
			this.LineEmpOOPEmployer.Name = "LineEmpOOPEmployer";
			this.LineEmpOOPEmployer.Size = new System.Drawing.Size( 120, 20 );
			this.LineEmpOOPEmployer.TabIndex = 13;
			this.LineEmpOOPEmployer.Text = "0.00";
			this.LineEmpOOPEmployer.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.LineEmpOOPEmployer.KeyPress += new System.Windows.Forms.KeyPressEventHandler( this.OnEditKeyPress );
			this.LineEmpOOPEmployer.TextChanged += new System.EventHandler( this.OnEditTextTextChanged );
			this.LineEmpOOPEmployer.Leave += new System.EventHandler( this.OnEditLeave );
			// 
			// label5
			// 
			this.label5.Font = new System.Drawing.Font( "Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)) );
			this.label5.Location = new System.Drawing.Point( 16, 408 );
			this.label5.Name = "label5";
			this.label5.Size = new System.Drawing.Size( 288, 24 );
			this.label5.TabIndex = 12;
			this.label5.Text = "Employeur Ontario Pretx Payable";
			// 
			// labelSINEmployee
			// 
			this.labelSINEmployee.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.labelSINEmployee.Font = new System.Drawing.Font( "Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)) );
			this.labelSINEmployee.Location = new System.Drawing.Point( 16, 312 );
			this.labelSINEmployee.Name = "labelSINEmployee";
			this.labelSINEmployee.Size = new System.Drawing.Size( 288, 24 );
			this.labelSINEmployee.TabIndex = 9;
			this.labelSINEmployee.Text = "Essential yearly insurence salaries";
			// 
			// LinePensionableEE
			// 
			this.LinePensionableEE.Location = new System.Drawing.Point( 560, 312 );
			this.LinePensionableEE.Name = "LinePensionableEE";
			this.LinePensionableEE.ReadOnly = true;
			this.LinePensionableEE.Size = new System.Drawing.Size( 120, 20 );
			this.LinePensionableEE.TabIndex = 8;
			this.LinePensionableEE.Text = "0.00";
			this.LinePensionableEE.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.LinePensionableEE.KeyPress += new System.Windows.Forms.KeyPressEventHandler( this.OnEditKeyPress );
			this.LinePensionableEE.TextChanged += new System.EventHandler( this.OnEditTextTextChanged );
			this.LinePensionableEE.Leave += new System.EventHandler( this.OnEditLeave );
			// 
			// LinePensionable
			// 
			this.LinePensionable.Location = new System.Drawing.Point( 560, 456 );
			this.LinePensionable.Name = "LinePensionable";
			this.LinePensionable.ReadOnly = true;
			this.LinePensionable.Size = new System.Drawing.Size( 120, 20 );
			this.LinePensionable.TabIndex = 7;
			this.LinePensionable.Text = "0.00";
			this.LinePensionable.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			// 
			// labelPensionable
			// 
			this.labelPensionable.Font = new System.Drawing.Font( "Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)) );
			this.labelPensionable.Location = new System.Drawing.Point( 16, 456 );
			this.labelPensionable.Name = "labelPensionable";
			this.labelPensionable.Size = new System.Drawing.Size( 288, 23 );
			this.labelPensionable.TabIndex = 6;
			this.labelPensionable.Text = "Amount from the final yearly insurable income";
			// 
			// LineEmpWageAmt
			// 
			this.LineEmpWageAmt.Location = new System.Drawing.Point( 560, 280 );
			this.LineEmpWageAmt.Name = "LineEmpWageAmt";
			this.LineEmpWageAmt.ReadOnly = true;
			this.LineEmpWageAmt.Size = new System.Drawing.Size( 120, 20 );
			this.LineEmpWageAmt.TabIndex = 5;
			this.LineEmpWageAmt.Text = "0.00";
			this.LineEmpWageAmt.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.LineEmpWageAmt.KeyPress += new System.Windows.Forms.KeyPressEventHandler( this.OnEditKeyPress );
			this.LineEmpWageAmt.TextChanged += new System.EventHandler( this.OnEditTextTextChanged );
			this.LineEmpWageAmt.Leave += new System.EventHandler( this.OnEditLeave );
			// 
			// LineEmpEmployeeAmt
			// 
			this.LineEmpEmployeeAmt.Location = new System.Drawing.Point( 560, 248 );
			this.LineEmpEmployeeAmt.Name = "LineEmpEmployeeAmt";
			this.LineEmpEmployeeAmt.ReadOnly = true;
			this.LineEmpEmployeeAmt.Size = new System.Drawing.Size( 120, 20 );
			this.LineEmpEmployeeAmt.TabIndex = 3;
			this.LineEmpEmployeeAmt.Text = "0.00";
			this.LineEmpEmployeeAmt.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.LineEmpEmployeeAmt.KeyPress += new System.Windows.Forms.KeyPressEventHandler( this.OnEditKeyPress );
			this.LineEmpEmployeeAmt.TextChanged += new System.EventHandler( this.OnEditTextTextChanged );
			this.LineEmpEmployeeAmt.Leave += new System.EventHandler( this.OnEditLeave );
			// 
			// labelWageAmt
			// 
			this.labelWageAmt.Font = new System.Drawing.Font( "Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)) );
			this.labelWageAmt.Location = new System.Drawing.Point( 16, 280 );
			this.labelWageAmt.Name = "labelWageAmt";
			this.labelWageAmt.Size = new System.Drawing.Size( 288, 23 );
			this.labelWageAmt.TabIndex = 2;
			this.labelWageAmt.Text = "Adjudged Yearly salaries";
			// 
			// labelEmpEmployeeAmt
			// 
			this.labelEmpEmployeeAmt.Font = new System.Drawing.Font( "Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)) );
			this.labelEmpEmployeeAmt.Location = new System.Drawing.Point( 16, 248 );
			this.labelEmpEmployeeAmt.Name = "labelEmpEmployeeAmt";
			this.labelEmpEmployeeAmt.Size = new System.Drawing.Size( 288, 23 );
			this.labelEmpEmployeeAmt.TabIndex = 0;
			this.labelEmpEmployeeAmt.Text = "Employé Ontario Prêt-Protx Payé";
			// 
			// labelEmpExp
			// 
			this.labelEmpExp.Font = new System.Drawing.Font( "Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)) );
			this.labelEmpExp.Location = new System.Drawing.Point( 16, 16 );
			this.labelEmpExp.Name = "labelEmpExp";
			this.labelEmpExp.Size = new System.Drawing.Size( 232, 23 );
			this.labelEmpExp.TabIndex = 15;
			this.labelEmpExp.Text = "Line 3 - Taky for Employés";
			// 
			// labelEmpInsureEE
			// 
			this.labelEmpInsureEE.Font = new System.Drawing.Font( "Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)) );
			this.labelEmpInsureEE.Location = new System.Drawing.Point( 16, 216 );
			this.labelEmpInsureEE.Name = "labelEmpInsureEE";
			this.labelEmpInsureEE.Size = new System.Drawing.Size( 224, 23 );
			this.labelEmpInsureEE.TabIndex = 1;
			this.labelEmpInsureEE.Text = "Line 3 - Your Share";
			// 
			// LineEmpShareEE
			// 
			this.LineEmpShareEE.Location = new System.Drawing.Point( 408, 16 );
			this.LineEmpShareEE.Name = "LineEmpShareEE";
			this.LineEmpShareEE.ReadOnly = true;
			this.LineEmpShareEE.Size = new System.Drawing.Size( 120, 20 );
			this.LineEmpShareEE.TabIndex = 14;
			this.LineEmpShareEE.Text = "0.00";
			this.LineEmpShareEE.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			// 
			// LineEmpDedDues
			// 
			this.LineEmpDedDues.Location = new System.Drawing.Point( 408, 48 );
			this.LineEmpDedDues.Name = "LinePensionableEE";
			this.LineEmpDedDues.Size = new System.Drawing.Size( 120, 20 );
			this.LineEmpDedDues.TabIndex = 16;
			this.LineEmpDedDues.Text = "0.00";
			this.LineEmpDedDues.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.LineEmpDedDues.KeyPress += new System.Windows.Forms.KeyPressEventHandler( this.OnEditKeyPress );
			this.LineEmpDedDues.TextChanged += new System.EventHandler( this.OnEditTextTextChanged );
			this.LineEmpDedDues.Leave += new System.EventHandler( this.OnEditLeave );
			// 
			// LinePensionableAmt
			// 
			this.LinePensionableAmt.Location = new System.Drawing.Point( 408, 80 );
			this.LinePensionableAmt.Name = "LinePensionableAmt";
			this.LinePensionableAmt.ReadOnly = true;
			this.LinePensionableAmt.Size = new System.Drawing.Size( 120, 20 );
			this.LinePensionableAmt.TabIndex = 17;
			this.LinePensionableAmt.Text = "0.00";
			this.LinePensionableAmt.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			// 
			// LineEmpInsureEE
			// 
			this.LineEmpInsureEE.Location = new System.Drawing.Point( 560, 216 );
			this.LineEmpInsureEE.Name = "LineEmpInsureEE";
			this.LineEmpInsureEE.ReadOnly = true;
			this.LineEmpInsureEE.Size = new System.Drawing.Size( 120, 20 );
			this.LineEmpInsureEE.TabIndex = 4;
			this.LineEmpInsureEE.Text = "0.00";
			this.LineEmpInsureEE.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.LineEmpInsureEE.KeyPress += new System.Windows.Forms.KeyPressEventHandler( this.OnEditKeyPress );
			this.LineEmpInsureEE.TextChanged += new System.EventHandler( this.OnEditTextTextChanged );
			this.LineEmpInsureEE.Leave += new System.EventHandler( this.OnEditLeave );
			// 
			// buttonOk
			// 
			this.buttonOk.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.buttonOk.Location = new System.Drawing.Point( 328, 16 );
			this.buttonOk.Name = "buttonOk";
			this.buttonOk.TabIndex = 2;
			this.buttonOk.Text = "OK";
			this.buttonOk.Click += new System.EventHandler( this.OnButtonOk );
			// 
			// panel1
			// 
			this.panel1.BackColor = System.Drawing.Color.SkyBlue;
			this.panel1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.panel1.Controls.Add( this.buttonOk );
			this.panel1.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.panel1.Location = new System.Drawing.Point( 0, 528 );
			this.panel1.Name = "panel1";
			this.panel1.Size = new System.Drawing.Size( 754, 48 );
			this.panel1.TabIndex = 2;
			this.panel1.Paint += new System.Windows.Forms.PaintEventHandler( this.OnPanelPaint );
			// 
			// TaxFormDlg
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size( 5, 13 );
			this.BackColor = System.Drawing.SystemColors.Control;
			this.ClientSize = new System.Drawing.Size( 754, 576 );
			this.Controls.Add( this.panel1 );
			this.Controls.Add( this.groupBox1 );
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
			this.Name = "TaxFormDlg";
			this.ShowInTaskbar = false;
			this.Text = "Provincial T1 Line 104";
			this.TopMost = true;
			this.Load += new System.EventHandler( this.OnFormLoad );
			this.groupBox1.ResumeLayout( false );
			this.panel1.ResumeLayout( false );
			this.ResumeLayout( false );

		}
		#endregion

		/// <summary>
		/// Example: ShareEE 500 and DedDues 200 give 300, shown as "300.00" twice. WageEE 1000 and
		/// ShareEr 400 give 600. With the other seven boxes at 0, the total box shows "900.00".
		/// </summary>
		void OnEditTextTextChanged( object sender, EventArgs e )
		{
			// Running total: both floored differences plus seven more boxes.
			double dbValue = 0.0;

			try
			{
				double dbAmount, dbDeduct;
				dbAmount = dbDeduct = 0.0;

				if ( LineEmpShareEE.Text.Length != 0 )
					dbAmount = System.Convert.ToDouble( LineEmpShareEE.Text );

				if ( LineEmpDedDues.Text.Length != 0 )
					dbDeduct = System.Convert.ToDouble( LineEmpDedDues.Text );

				dbAmount -= dbDeduct;

				// Floored at zero, e.g. 100 - 250 gives 0, not -150.
				if ( dbAmount < 0 )
					dbAmount = 0.0;

				dbValue += dbAmount;

				LineEmpSalePers.Text = dbAmount.ToString();

				// ".00" is added only when there is no dot, so 300 becomes "300.00" but 1234.5
				// stays "1234.5".
				if ( LineEmpSalePers.Text.IndexOf( "." ) == -1 )
					LineEmpSalePers.Text = LineEmpSalePers.Text + ".00";

				LinePensionableAmt.Text = LineEmpSalePers.Text;

				dbAmount = dbDeduct = 0.0;

				if ( LineEmpWageEE.Text.Length != 0 )
					dbAmount = System.Convert.ToDouble( LineEmpWageEE.Text );

				if ( LineEmpShareEr.Text.Length != 0 )
					dbDeduct = System.Convert.ToDouble( LineEmpShareEr.Text );

				dbAmount -= dbDeduct;

				if ( dbAmount < 0 )
					dbAmount = 0.0;

				dbValue += dbAmount;

				LineEmpUIC.Text = dbAmount.ToString();

				if ( LineEmpUIC.Text.IndexOf( "." ) == -1 )
					LineEmpUIC.Text = LineEmpUIC.Text + ".00";

				LineEmpOOPEE.Text = LineEmpUIC.Text;

				// These seven boxes are added as they are, with no floor, so a negative loaded
				// value lowers the total.
				if ( LineEmpEmployeeAmt.Text.Length != 0 )
					dbValue += System.Convert.ToDouble( LineEmpEmployeeAmt.Text );
		
				if ( LineEmpInsureEE.Text.Length != 0 )
					dbValue += System.Convert.ToDouble( LineEmpInsureEE.Text );
		
				if ( LineEmpWageAmt.Text.Length != 0 )
					dbValue += System.Convert.ToDouble( LineEmpWageAmt.Text );
		
				if ( LinePensionableEE.Text.Length != 0 )
					dbValue += System.Convert.ToDouble( LinePensionableEE.Text );
		
				if ( LineEmpOOPEmployer.Text.Length != 0 )
					dbValue += System.Convert.ToDouble( LineEmpOOPEmployer.Text );
		
				if ( LineSINEmployee.Text.Length != 0 )
					dbValue += System.Convert.ToDouble( LineSINEmployee.Text );
		
				if ( LineEmpEmployer.Text.Length != 0 )
					dbValue += System.Convert.ToDouble( LineEmpEmployer.Text );

				LinePensionable.Text = dbValue.ToString();

				if ( LinePensionable.Text.IndexOf( "." ) == -1 )
					LinePensionable.Text = LinePensionable.Text + ".00";
				
			}
			catch (System.Exception)
			{
				// Stop unhandled exceptions from crashing.
			}
		}

		/// <summary>
		/// Recomputes first so LinePensionable matches the current boxes before anything is stored.
		/// </summary>
		void OnButtonOk( object sender, EventArgs e )
		{

			double	dbValue = 0.0;

			try
			{
				// Update data first.
				OnEditTextTextChanged( sender, e );

				// Disable notification until we set all data.
				m_TaxEngine.DisableNotification = true;

				// A box is stored only when it is non-empty; an empty box leaves the engine's
				// value as it was. The T3 boxes are not written back, and of the computed boxes
				// only LinePensionable is stored.
				if ( LineEmpEmployeeAmt.Text.Length != 0 )
				{
					dbValue = System.Convert.ToDouble( LineEmpEmployeeAmt.Text );
					m_TaxEngine.SetData( "T1", "Emp_Total_perm", 0, dbValue );
				}

				if ( LineEmpInsureEE.Text.Length != 0 )
				{
					dbValue = System.Convert.ToDouble( LineEmpInsureEE.Text );
					m_TaxEngine.SetData( "T1", "Emp_TravelAmt", 0, dbValue );
				}

				if ( LineEmpWageAmt.Text.Length != 0 )
				{
					dbValue = System.Convert.ToDouble( LineEmpWageAmt.Text );
					m_TaxEngine.SetData( "T1", "Emp_PensionAmt", 0, dbValue );
				}

				if ( LinePensionableEE.Text.Length != 0 )
				{
					dbValue = System.Convert.ToDouble( LinePensionableEE.Text );
					m_TaxEngine.SetData( "T1", "Amount7", 0, dbValue );
				}

				if ( LineEmpOOPEmployer.Text.Length != 0 )
				{
					dbValue = System.Convert.ToDouble( LineEmpOOPEmployer.Text );
					m_TaxEngine.SetData( "T1", "Emp_ExpOthr", 0, dbValue );
				}

				if ( LineSINEmployee.Text.Length != 0 )
				{
					dbValue = System.Convert.ToDouble( LineSINEmployee.Text );
					m_TaxEngine.SetData( "T1", "Liwage_PTotal", 0, dbValue );
				}

				if ( LineEmpDedDues.Text.Length != 0 )
				{
					dbValue = System.Convert.ToDouble( LineEmpDedDues.Text );
					m_TaxEngine.SetData( "T1", "Withliwage_PTaxDeducted", 0, dbValue );
				}

				if ( LineEmpShareEr.Text.Length != 0 )
				{
					dbValue = System.Convert.ToDouble( LineEmpShareEr.Text );
					m_TaxEngine.SetData( "T1", "Emp_Share", 0, dbValue );
				}

				if ( LineEmpEmployer.Text.Length != 0 )
				{
					dbValue = System.Convert.ToDouble( LineEmpEmployer.Text );
					m_TaxEngine.SetData( "T1", "Emp_Expenses", 0, dbValue );
				}

				// Enable notification
				m_TaxEngine.DisableNotification = false;

				// Set to recalc taxes.
				if ( LinePensionable.Text.Length != 0 )
				{
					// Written after notification is turned back on, so this is the one write made
					// while the engine can react.
					dbValue = System.Convert.ToDouble( LinePensionable.Text );
					m_TaxEngine.SetData( "PTE", "Emp_Total", 0, dbValue );
				}

			}
			catch (System.Exception ex)
			{
				// Enable notification
				m_TaxEngine.DisableNotification = false;

				// Stop unhandled exceptions from crashing.
				MessageBox.Show(this, ex.Message);
				// The form stays open on failure. Values stored before the failing conversion keep
				// their new values in the engine.
				return;
			}

			// The dialog is hidden, never closed, once saving succeeded.
			this.Hide();
		}

		/// <summary>
		/// Judges a key against the box's whole current text, not the caret position or the
		/// selection. Control keys such as backspace always pass.
		/// </summary>
		bool ProcessDoubleString( string szText, char c )
		{
			// Once a dot has two digits after it, further printable keys are refused: "12.34" has
			// length 5 > 2 + 2, so it is refused, while "12.3" still accepts one more digit.
			if ( szText.IndexOf( "." ) != -1 && !Char.IsControl( c ) )
				if ( szText.Length > szText.IndexOf( "." ) + 2 )
					return false;

			// A dot is accepted only if the text has none yet; any other non-digit is refused.
			if ( !Char.IsDigit( c ) && !Char.IsControl( c ) )
				if ( c.Equals( '.' ) )
					return szText.IndexOf( "." ) == -1;
				else
					return false;

			return true;
		}
		
		/// <summary>
		/// Setting Handled to true discards the key, so it never reaches the box.
		/// </summary>
		void OnEditKeyPress( object sender, KeyPressEventArgs e )
		{
			if ( !( sender is TextBox ) )
				e.Handled = true;

			if ( ProcessDoubleString( ( (TextBox)sender ).Text, e.KeyChar ) )
				e.Handled = false;
			else
				e.Handled = true;
		}

		/// <summary>
		/// Normalises a box on exit: "" becomes "0.00", "12" becomes "12.00", and "12.5" is left as
		/// it is. Changing Text raises TextChanged, so the totals refresh.
		/// </summary>
		void OnEditLeave( object sender, EventArgs e )
		{
			if ( !( sender is TextBox ) )
				return;
			
			if ( ( (TextBox)sender ).Text.Length == 0 )
				( (TextBox)sender ).Text += "0.00";
			
			if ( ( ( (TextBox)sender ).Text.IndexOf( "." ) == -1 ) &&
				( ( (TextBox)sender ).Text.Length != 0 ) )
				( (TextBox)sender ).Text += ".00";
		}
		
		void OnFormLoad(object sender, System.EventArgs e)
		{
			// When the French setting is active, the designer captions are replaced with this
			// second set.
			if ( ZenleRex.taxFormLanguage == global::ZenleRex.Graphics.TaxFormLanguage.French )
			{
				this.Text = "Form T1 Line 104";
				labelEmpExp.Text = "Line 3 - TAFTA of taxes";
				labelEmpSalePers.Text = "Line 1 - Eligible Income";
				labelWageAmt.Text = "Adjusted Yearly salaries";
				labelShareAmt.Text = "Line 15 - Your share";
				labelEmpTCB.Text = "Line 1 - Total Child Benefit (Ref. Form 2 Line 2)";
				labelEmpEmployeeAmt.Text = "Ontario T1 Tax Novelty";
				labelPensionable.Text = "Employer Ontario payable";
				labelEmpEmployer.Text = "Line 7 - Total Fees";
				labelEmpInsureEE.Text = "Line 12 - Your share";
				label1.Text = "Line 7 - Total Fees";
				label4.Text = "Line 8 - Deferal Payment";
				label5.Text = "Employer Ontario payable";
				label6.Text = "Line 2 - Essential Yearly salaries";
			}

			// Each assignment to a box with a TextChanged handler triggers a recompute using
			// values that are only partly loaded.
			LineEmpEmployeeAmt.Text = m_TaxEngine.GetData( "T1", "Emp_Total_perm" ).ToString();
			LineEmpInsureEE.Text = m_TaxEngine.GetData( "T1", "Emp_TravelAmt" ).ToString();
			LineEmpWageAmt.Text = m_TaxEngine.GetData( "T1", "Emp_PensionAmt" ).ToString();
			LinePensionableEE.Text = m_TaxEngine.GetData( "T1", "Amount7" ).ToString();
			LineEmpOOPEmployer.Text = m_TaxEngine.GetData( "T1", "Emp_ExpOthr" ).ToString();
			LineEmpDedDues.Text = m_TaxEngine.GetData( "T1", "Withliwage_PTaxDeducted" ).ToString();
			LineEmpShareEr.Text = m_TaxEngine.GetData( "T1", "Emp_Share" ).ToString();
			// These two T3 values go into boxes with no TextChanged handler, so they reach the
			// totals only through the call below.
			LineEmpShareEE.Text = m_TaxEngine.GetMultiValue( "T3", "Amount7" ).ToString();
			LineEmpWageEE.Text = m_TaxEngine.GetMultiValue( "T3", "Amount9" ).ToString();
			LineSINEmployee.Text = m_TaxEngine.GetData( "T1", "Liwage_PTotal" ).ToString();
			LineEmpEmployer.Text = m_TaxEngine.GetData( "T1", "Emp_Expenses" ).ToString();

			// Final recompute once every box holds its loaded value.
			OnEditTextTextChanged( null, null );
		}

		void OnPanelPaint( object sender, PaintEventArgs e )
		{
			// Draw sunken border around lower panel
			Rectangle rectBorder = new Rectangle( 0,
												  0,
												  panel1.Size.Width,
												  panel1.Size.Height );
			// Passes the whole area of panel1 to the shared painter.
			UtilityCtrl.PaintDlgBottom( e.Graphics, rectBorder );
		}
	}
}
