using System;
using System.ComponentModel;
using System.Collections;
using System.Drawing;
using System.Windows.Forms;
using System.Runtime.Remoting;

namespace A
{
	public sealed class YF : UserControl
	{
		#region Private Constants
		private static Color		sDataEntry				= Color.LightSkyBlue;
		private static Color		sNoDataEntry			= SystemColors.Window;
		#endregion
		#region Private Class Members
		private System.Windows.Forms.ListBox		employeeList;
		private System.Windows.Forms.GroupBox		employeesGroup;
		private System.Windows.Forms.Button			addEmployeeButton;
		private System.Windows.Forms.Button			deleteEmployeeButton;
		private System.Windows.Forms.GroupBox		allowancesGroup;
		private System.Windows.Forms.ComboBox		commenceDayCombo;
		private System.Windows.Forms.ComboBox		commenceMonthCombo;
		private System.Windows.Forms.Label			commenceMonthLabel;
		private System.Windows.Forms.TextBox		commenceYearText;
		private System.Windows.Forms.Label			commenceYearLabel;
		private System.Windows.Forms.Label			commenceDayLabel;

		private	int					selectedEmployeeIndex;
		private bool				dataModified;
		private bool				superNeedsDefaults;
		private int					savedDataIndex;
		private	XF					employees;
		private double				maxAllowanceMultiplier;
		private System.Windows.Forms.GroupBox		detailsGroup;
		private System.Windows.Forms.GroupBox		commencementGroup;
		private System.Windows.Forms.Label			companyLabel;
		private System.Windows.Forms.Label			businessPercentLabel;
		private System.Windows.Forms.TextBox		businessPercentText;
		private System.Windows.Forms.ComboBox		companyTypeCombo;
		private System.Windows.Forms.Label			tfnLabel;
		private System.Windows.Forms.TextBox		tfnPart1Text;
		private System.Windows.Forms.TextBox		tfnPart2Text;
		private System.Windows.Forms.TextBox		tfnPart3Text;
		private System.Windows.Forms.GroupBox		taxOptionsGroup;
		private System.Windows.Forms.RadioButton	processTaxRadio;
		private System.Windows.Forms.RadioButton	computeWithholdingRadio;
		private System.Windows.Forms.RadioButton	deductRadio;
		private System.Windows.Forms.GroupBox		tfnGroup;
		private System.Windows.Forms.GroupBox		commentsGroup;
		private System.Windows.Forms.Label			commentsLabel;
		private System.Windows.Forms.TextBox		commentsText;
		private System.Windows.Forms.Label			groupLabel;
		private System.Windows.Forms.TextBox		groupText;
		private System.Windows.Forms.Button			maintenanceButton;
		private System.Windows.Forms.TextBox		primaryMaintenanceText;
		private System.Windows.Forms.TextBox		subsequentMaintenanceText;
		private System.Windows.Forms.Label			primaryMaintenanceLabel;
		private System.Windows.Forms.Label			subsequentMaintenanceLabel;
		private System.Windows.Forms.GroupBox		multiplierGroup;
		private System.Windows.Forms.TextBox		multiplierText;
		private System.Windows.Forms.Label			multiplierLabel;
		private System.Windows.Forms.ListView		allowanceList;
		private System.Windows.Forms.ColumnHeader	amountColumn;
		private System.Windows.Forms.ColumnHeader	descriptionColumn;
		private System.Windows.Forms.ColumnHeader	unitsColumn;
		private System.Windows.Forms.Button			addAllowanceButton;
		private System.Windows.Forms.Button			editAllowanceButton;
		private System.Windows.Forms.Button			deleteAllowanceButton;
		private System.Windows.Forms.Button			superDetailsButton;
		private System.Windows.Forms.Label			primarySuperLabel;
		private System.Windows.Forms.Label			subsequentSuperLabel;
		private System.Windows.Forms.TextBox		primarySuperText;
		private System.Windows.Forms.TextBox		subsequentSuperText;
		private System.Windows.Forms.CheckBox		superOverrideCheck;
		#endregion

		#region Private Property Accessors
		// To be used with GetData and SetData methods
		private ZUB Mtb
		{
			get{ return  TUB.RB;}
		}
		#endregion

		#region Private Members
		private System.ComponentModel.Container components = null;
		#endregion

		#region Class Constructors
		public YF()
		{
			// This call is required by the Windows.Forms Designer.
			InitializeComponent();
			InitCaptions();

			superNeedsDefaults		= false;
			selectedEmployeeIndex	= -1;
			employees				= new XF();
		}
		#endregion

		#region Private Methods
		#region Dispose
		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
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
		#endregion

		#region InitializeComponent
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.employeeList = new System.Windows.Forms.ListBox();
			this.employeesGroup = new System.Windows.Forms.GroupBox();
			this.deleteEmployeeButton = new System.Windows.Forms.Button();
			this.addEmployeeButton = new System.Windows.Forms.Button();
			this.detailsGroup = new System.Windows.Forms.GroupBox();
			this.taxOptionsGroup = new System.Windows.Forms.GroupBox();
			this.superOverrideCheck = new System.Windows.Forms.CheckBox();
			this.subsequentSuperText = new System.Windows.Forms.TextBox();
			this.primarySuperText = new System.Windows.Forms.TextBox();
			this.subsequentSuperLabel = new System.Windows.Forms.Label();
			this.primarySuperLabel = new System.Windows.Forms.Label();
			this.superDetailsButton = new System.Windows.Forms.Button();
			this.subsequentMaintenanceText = new System.Windows.Forms.TextBox();
			this.maintenanceButton = new System.Windows.Forms.Button();
			this.primaryMaintenanceText = new System.Windows.Forms.TextBox();
			this.deductRadio = new System.Windows.Forms.RadioButton();
			this.computeWithholdingRadio = new System.Windows.Forms.RadioButton();
			this.processTaxRadio = new System.Windows.Forms.RadioButton();
			this.primaryMaintenanceLabel = new System.Windows.Forms.Label();
			this.subsequentMaintenanceLabel = new System.Windows.Forms.Label();
			this.tfnGroup = new System.Windows.Forms.GroupBox();
			this.tfnPart1Text = new System.Windows.Forms.TextBox();
			this.tfnPart2Text = new System.Windows.Forms.TextBox();
			this.tfnPart3Text = new System.Windows.Forms.TextBox();
			this.companyTypeCombo = new System.Windows.Forms.ComboBox();
			this.companyLabel = new System.Windows.Forms.Label();
			this.businessPercentText = new System.Windows.Forms.TextBox();
			this.businessPercentLabel = new System.Windows.Forms.Label();
			this.tfnLabel = new System.Windows.Forms.Label();
			this.commencementGroup = new System.Windows.Forms.GroupBox();
			this.commenceYearText = new System.Windows.Forms.TextBox();
			this.commenceMonthCombo = new System.Windows.Forms.ComboBox();
			this.commenceDayCombo = new System.Windows.Forms.ComboBox();
			this.commenceDayLabel = new System.Windows.Forms.Label();
			this.commenceMonthLabel = new System.Windows.Forms.Label();
			this.commenceYearLabel = new System.Windows.Forms.Label();
			this.allowancesGroup = new System.Windows.Forms.GroupBox();
			this.deleteAllowanceButton = new System.Windows.Forms.Button();
			this.editAllowanceButton = new System.Windows.Forms.Button();
			this.addAllowanceButton = new System.Windows.Forms.Button();
			this.allowanceList = new System.Windows.Forms.ListView();
			this.amountColumn = new System.Windows.Forms.ColumnHeader();
			this.descriptionColumn = new System.Windows.Forms.ColumnHeader();
			this.unitsColumn = new System.Windows.Forms.ColumnHeader();
			this.multiplierGroup = new System.Windows.Forms.GroupBox();
			this.multiplierText = new System.Windows.Forms.TextBox();
			this.multiplierLabel = new System.Windows.Forms.Label();
			this.commentsGroup = new System.Windows.Forms.GroupBox();
			this.groupText = new System.Windows.Forms.TextBox();
			this.groupLabel = new System.Windows.Forms.Label();
			this.commentsText = new System.Windows.Forms.TextBox();
			this.commentsLabel = new System.Windows.Forms.Label();
			this.employeesGroup.SuspendLayout();
			this.detailsGroup.SuspendLayout();
			this.taxOptionsGroup.SuspendLayout();
			this.tfnGroup.SuspendLayout();
			this.commencementGroup.SuspendLayout();
			this.allowancesGroup.SuspendLayout();
			this.multiplierGroup.SuspendLayout();
			this.commentsGroup.SuspendLayout();
			this.SuspendLayout();
			// 
			// employeeList
			// 
			this.employeeList.ItemHeight = 15;
			this.employeeList.Location = new System.Drawing.Point(8, 24);
			this.employeeList.Name = IK.B(123622);
			this.employeeList.Size = new System.Drawing.Size(128, 274);
			this.employeeList.TabIndex = 0;
			this.employeeList.SelectedIndexChanged += new System.EventHandler(this.OnChangedEmployeeSelected);
			// 
			// employeesGroup
			// 
			this.employeesGroup.Controls.Add(this.deleteEmployeeButton);
			this.employeesGroup.Controls.Add(this.employeeList);
			this.employeesGroup.Controls.Add(this.addEmployeeButton);
			this.employeesGroup.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.employeesGroup.Font = new System.Drawing.Font(IK.B(30615), 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.employeesGroup.ForeColor = Color.Blue;
			this.employeesGroup.Location = new System.Drawing.Point(8, 16);
			this.employeesGroup.Name = IK.B(123657);
			this.employeesGroup.Size = new System.Drawing.Size(144, 360);
			this.employeesGroup.TabIndex = 1;
			this.employeesGroup.TabStop = false;
			this.employeesGroup.Text = IK.B(123686);
			// 
			// deleteEmployeeButton
			// 
			this.deleteEmployeeButton.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.deleteEmployeeButton.Location = new System.Drawing.Point(72, 320);
			this.deleteEmployeeButton.Name = IK.B(123695);
			this.deleteEmployeeButton.Size = new System.Drawing.Size(64, 23);
			this.deleteEmployeeButton.TabIndex = 3;
			this.deleteEmployeeButton.Text = IK.B(123734);
			this.deleteEmployeeButton.Click += new System.EventHandler(this.OnDeleteEmployee);
			// 
			// addEmployeeButton
			// 
			this.addEmployeeButton.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.addEmployeeButton.Location = new System.Drawing.Point(8, 320);
			this.addEmployeeButton.Name = IK.B(123747);
			this.addEmployeeButton.Size = new System.Drawing.Size(64, 23);
			this.addEmployeeButton.TabIndex = 2;
			this.addEmployeeButton.Text = IK.B(123780);
			this.addEmployeeButton.Click += new System.EventHandler(this.OnAddEmployee);
			// 
			// detailsGroup
			// 
			this.detailsGroup.Controls.Add(this.taxOptionsGroup);
			this.detailsGroup.Controls.Add(this.tfnGroup);
			this.detailsGroup.Controls.Add(this.commencementGroup);
			this.detailsGroup.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.detailsGroup.Font = new System.Drawing.Font(IK.B(30615), 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.detailsGroup.ForeColor = Color.Blue;
			this.detailsGroup.Location = new System.Drawing.Point(152, 16);
			this.detailsGroup.Name = IK.B(123793);
			this.detailsGroup.Size = new System.Drawing.Size(504, 360);
			this.detailsGroup.TabIndex = 6;
			this.detailsGroup.TabStop = false;
			this.detailsGroup.Text = IK.B(123826);
			// 
			// taxOptionsGroup
			// 
			this.taxOptionsGroup.Controls.Add(superOverrideCheck);
			this.taxOptionsGroup.Controls.Add(subsequentSuperText);
			this.taxOptionsGroup.Controls.Add(primarySuperText);
			this.taxOptionsGroup.Controls.Add(subsequentSuperLabel);
			this.taxOptionsGroup.Controls.Add(primarySuperLabel);
			this.taxOptionsGroup.Controls.Add(superDetailsButton);
			this.taxOptionsGroup.Controls.Add(subsequentMaintenanceText);
			this.taxOptionsGroup.Controls.Add(maintenanceButton);
			this.taxOptionsGroup.Controls.Add(primaryMaintenanceText);
			this.taxOptionsGroup.Controls.Add(deductRadio);
			this.taxOptionsGroup.Controls.Add(computeWithholdingRadio);
			this.taxOptionsGroup.Controls.Add(processTaxRadio);
			this.taxOptionsGroup.Controls.Add(primaryMaintenanceLabel);
			this.taxOptionsGroup.Controls.Add(subsequentMaintenanceLabel);
			this.taxOptionsGroup.Location = new System.Drawing.Point(328, 0);
			this.taxOptionsGroup.Name = IK.B(13946);
			this.taxOptionsGroup.Size = new System.Drawing.Size(176, 232);
			this.taxOptionsGroup.TabIndex = 15;
			this.taxOptionsGroup.TabStop = false;
			// 
			// superOverrideCheck
			// 
			this.superOverrideCheck.Enabled = false;
			this.superOverrideCheck.Font = new System.Drawing.Font(IK.B(30615), 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.superOverrideCheck.Location = new System.Drawing.Point(96, 48);
			this.superOverrideCheck.Name = IK.B(123855);
			this.superOverrideCheck.Size = new System.Drawing.Size(78, 24);
			this.superOverrideCheck.TabIndex = 21;
			this.superOverrideCheck.Text = IK.B(32932);
			this.superOverrideCheck.CheckedChanged += new System.EventHandler(this.OnChangedSuper);
			// 
			// subsequentSuperText
			// 
			this.subsequentSuperText.Location = new System.Drawing.Point(87, 118);
			this.subsequentSuperText.Name = IK.B(123894);
			this.subsequentSuperText.ReadOnly = true;
			this.subsequentSuperText.Size = new System.Drawing.Size(78, 21);
			this.subsequentSuperText.TabIndex = 20;
			this.subsequentSuperText.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			// 
			// primarySuperText
			// 
			this.primarySuperText.Location = new System.Drawing.Point(4, 118);
			this.primarySuperText.Name = IK.B(123915);
			this.primarySuperText.ReadOnly = true;
			this.primarySuperText.Size = new System.Drawing.Size(80, 21);
			this.primarySuperText.TabIndex = 19;
			this.primarySuperText.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			// 
			// subsequentSuperLabel
			// 
			this.subsequentSuperLabel.Font = new System.Drawing.Font(IK.B(30615), 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.subsequentSuperLabel.Location = new System.Drawing.Point(87, 100);
			this.subsequentSuperLabel.Name = IK.B(123934);
			this.subsequentSuperLabel.Size = new System.Drawing.Size(76, 23);
			this.subsequentSuperLabel.TabIndex = 18;
			this.subsequentSuperLabel.Text = IK.B(123961);
			// 
			// primarySuperLabel
			// 
			this.primarySuperLabel.Font = new System.Drawing.Font(IK.B(30615), 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.primarySuperLabel.Location = new System.Drawing.Point(4, 100);
			this.primarySuperLabel.Name = IK.B(123984);
			this.primarySuperLabel.Size = new System.Drawing.Size(80, 23);
			this.primarySuperLabel.TabIndex = 17;
			this.primarySuperLabel.Text = IK.B(124009);
			// 
			// superDetailsButton
			// 
			this.superDetailsButton.Enabled = false;
			this.superDetailsButton.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.superDetailsButton.Location = new System.Drawing.Point(12, 76);
			this.superDetailsButton.Name = IK.B(124026);
			this.superDetailsButton.Size = new System.Drawing.Size(142, 23);
			this.superDetailsButton.TabIndex = 16;
			this.superDetailsButton.Text = IK.B(124063);
			this.superDetailsButton.Click += new System.EventHandler(this.OnSuperDetails);
			// 
			// subsequentMaintenanceText
			// 
			this.subsequentMaintenanceText.Location = new System.Drawing.Point(87, 200);
			this.subsequentMaintenanceText.Name = IK.B(124108);
			this.subsequentMaintenanceText.ReadOnly = true;
			this.subsequentMaintenanceText.Size = new System.Drawing.Size(78, 21);
			this.subsequentMaintenanceText.TabIndex = 13;
			this.subsequentMaintenanceText.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			// 
			// maintenanceButton
			// 
			this.maintenanceButton.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.maintenanceButton.Location = new System.Drawing.Point(12, 158);
			this.maintenanceButton.Name = IK.B(124129);
			this.maintenanceButton.Size = new System.Drawing.Size(142, 23);
			this.maintenanceButton.TabIndex = 12;
			this.maintenanceButton.Text = IK.B(124148);
			this.maintenanceButton.Click += new System.EventHandler(this.OnTaxOffsetsClicked);
			// 
			// primaryMaintenanceText
			// 
			this.primaryMaintenanceText.Location = new System.Drawing.Point(4, 200);
			this.primaryMaintenanceText.Name = IK.B(124187);
			this.primaryMaintenanceText.ReadOnly = true;
			this.primaryMaintenanceText.Size = new System.Drawing.Size(80, 21);
			this.primaryMaintenanceText.TabIndex = 10;
			this.primaryMaintenanceText.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			// 
			// deductRadio
			// 
			this.deductRadio.Font = new System.Drawing.Font(IK.B(30615), 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.deductRadio.Location = new System.Drawing.Point(16, 48);
			this.deductRadio.Name = IK.B(124206);
			this.deductRadio.Size = new System.Drawing.Size(82, 24);
			this.deductRadio.TabIndex = 2;
			this.deductRadio.Text = IK.B(124235);
			this.deductRadio.CheckedChanged += new System.EventHandler(this.OnChangeDeductCompute);
			// 
			// computeWithholdingRadio
			// 
			this.computeWithholdingRadio.Font = new System.Drawing.Font(IK.B(30615), 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.computeWithholdingRadio.Location = new System.Drawing.Point(16, 26);
			this.computeWithholdingRadio.Name = IK.B(124252);
			this.computeWithholdingRadio.Size = new System.Drawing.Size(144, 24);
			this.computeWithholdingRadio.TabIndex = 1;
			this.computeWithholdingRadio.Text = IK.B(124277);
			this.computeWithholdingRadio.CheckedChanged += new System.EventHandler(this.OnChangeDeductCompute);
			// 
			// processTaxRadio
			// 
			this.processTaxRadio.Checked = true;
			this.processTaxRadio.Font = new System.Drawing.Font(IK.B(30615), 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.processTaxRadio.Location = new System.Drawing.Point(16, 8);
			this.processTaxRadio.Name = IK.B(124290);
			this.processTaxRadio.Size = new System.Drawing.Size(144, 24);
			this.processTaxRadio.TabIndex = 0;
			this.processTaxRadio.TabStop = true;
			this.processTaxRadio.Text = IK.B(124317);
			this.processTaxRadio.CheckedChanged += new System.EventHandler(this.OnChangeDeductCompute);
			// 
			// primaryMaintenanceLabel
			// 
			this.primaryMaintenanceLabel.Font = new System.Drawing.Font(IK.B(30615), 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.primaryMaintenanceLabel.Location = new System.Drawing.Point(4, 182);
			this.primaryMaintenanceLabel.Name = IK.B(124332);
			this.primaryMaintenanceLabel.Size = new System.Drawing.Size(80, 23);
			this.primaryMaintenanceLabel.TabIndex = 14;
			this.primaryMaintenanceLabel.Text = IK.B(124009);
			// 
			// subsequentMaintenanceLabel
			// 
			this.subsequentMaintenanceLabel.Font = new System.Drawing.Font(IK.B(30615), 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.subsequentMaintenanceLabel.Location = new System.Drawing.Point(87, 182);
			this.subsequentMaintenanceLabel.Name = IK.B(124351);
			this.subsequentMaintenanceLabel.Size = new System.Drawing.Size(76, 23);
			this.subsequentMaintenanceLabel.TabIndex = 15;
			this.subsequentMaintenanceLabel.Text = IK.B(123961);
			// 
			// tfnGroup
			// 
			this.tfnGroup.Controls.Add(tfnPart1Text);
			this.tfnGroup.Controls.Add(tfnPart2Text);
			this.tfnGroup.Controls.Add(tfnPart3Text);
			this.tfnGroup.Controls.Add(companyTypeCombo);
			this.tfnGroup.Controls.Add(companyLabel);
			this.tfnGroup.Controls.Add(businessPercentText);
			this.tfnGroup.Controls.Add(businessPercentLabel);
			this.tfnGroup.Controls.Add(tfnLabel);
			this.tfnGroup.Location = new System.Drawing.Point(184, 0);
			this.tfnGroup.Name = IK.B(13255);
			this.tfnGroup.Size = new System.Drawing.Size(144, 136);
			this.tfnGroup.TabIndex = 16;
			this.tfnGroup.TabStop = false;
			// 
			// tfnPart1Text
			// 
			this.tfnPart1Text.Location = new System.Drawing.Point(40, 16);
			this.tfnPart1Text.MaxLength = 3;
			this.tfnPart1Text.Name = IK.B(124372);
			this.tfnPart1Text.Size = new System.Drawing.Size(32, 21);
			this.tfnPart1Text.TabIndex = 12;
			this.tfnPart1Text.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			this.tfnPart1Text.TextChanged += new System.EventHandler(this.OnTFNFirstChanged);
			this.tfnPart1Text.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.OnTFNIntegersOnly);
			// 
			// tfnPart2Text
			// 
			this.tfnPart2Text.Location = new System.Drawing.Point(72, 16);
			this.tfnPart2Text.MaxLength = 3;
			this.tfnPart2Text.Name = IK.B(124389);
			this.tfnPart2Text.Size = new System.Drawing.Size(32, 21);
			this.tfnPart2Text.TabIndex = 13;
			this.tfnPart2Text.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			this.tfnPart2Text.TextChanged += new System.EventHandler(this.OnTFNFirstChanged);
			this.tfnPart2Text.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.OnTFNIntegersOnly);
			// 
			// tfnPart3Text
			// 
			this.tfnPart3Text.Location = new System.Drawing.Point(104, 16);
			this.tfnPart3Text.MaxLength = 3;
			this.tfnPart3Text.Name = IK.B(124406);
			this.tfnPart3Text.Size = new System.Drawing.Size(32, 21);
			this.tfnPart3Text.TabIndex = 14;
			this.tfnPart3Text.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			this.tfnPart3Text.TextChanged += new System.EventHandler(this.OnTFNFirstChanged);
			this.tfnPart3Text.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.OnTFNIntegersOnly);
			// 
			// companyTypeCombo
			// 
			this.companyTypeCombo.Items.AddRange(new object[] {
															IK.B(124423), 
															IK.B(124440), 
															IK.B(124447), 
															IK.B(124474), 
															IK.B(124491), 
															IK.B(124502), 
															IK.B(124515), 
															IK.B(124528), 
															IK.B(124543), 
															IK.B(124552), 
															IK.B(124563), 
															IK.B(124576), 
															IK.B(124589), 
															IK.B(124612), 
															IK.B(42159)});
			this.companyTypeCombo.Location = new System.Drawing.Point(8, 64);
			this.companyTypeCombo.Name = IK.B(124635);
			this.companyTypeCombo.Size = new System.Drawing.Size(128, 23);
			this.companyTypeCombo.TabIndex = 10;
			this.companyTypeCombo.Text = IK.B(48721);
			this.companyTypeCombo.SelectedValueChanged += new System.EventHandler(this.OnCompanyTypeChanged);
			// 
			// companyLabel
			// 
			this.companyLabel.Location = new System.Drawing.Point(8, 48);
			this.companyLabel.Name = IK.B(124660);
			this.companyLabel.Size = new System.Drawing.Size(88, 23);
			this.companyLabel.TabIndex = 7;
			this.companyLabel.Text = IK.B(124683);
			// 
			// businessPercentText
			// 
			this.businessPercentText.Location = new System.Drawing.Point(8, 104);
			this.businessPercentText.Name = IK.B(124708);
			this.businessPercentText.Size = new System.Drawing.Size(128, 21);
			this.businessPercentText.TabIndex = 9;
			this.businessPercentText.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.businessPercentText.TextChanged += new System.EventHandler(this.OnBusinessPercentChanged);
			this.businessPercentText.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.OnPercentIntegerOnly);
			// 
			// businessPercentLabel
			// 
			this.businessPercentLabel.Location = new System.Drawing.Point(8, 88);
			this.businessPercentLabel.Name = IK.B(124735);
			this.businessPercentLabel.Size = new System.Drawing.Size(88, 23);
			this.businessPercentLabel.TabIndex = 8;
			this.businessPercentLabel.Text = IK.B(48610);
			// 
			// tfnLabel
			// 
			this.tfnLabel.Font = new System.Drawing.Font(IK.B(30615), 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.tfnLabel.Location = new System.Drawing.Point(8, 16);
			this.tfnLabel.Name = IK.B(124760);
			this.tfnLabel.Size = new System.Drawing.Size(40, 23);
			this.tfnLabel.TabIndex = 11;
			this.tfnLabel.Text = IK.B(17836);
			// 
			// commencementGroup
			// 
			this.commencementGroup.Controls.Add(commenceYearText);
			this.commencementGroup.Controls.Add(commenceMonthCombo);
			this.commencementGroup.Controls.Add(commenceDayCombo);
			this.commencementGroup.Controls.Add(commenceDayLabel);
			this.commencementGroup.Controls.Add(commenceMonthLabel);
			this.commencementGroup.Controls.Add(commenceYearLabel);
			this.commencementGroup.Location = new System.Drawing.Point(8, 24);
			this.commencementGroup.Name = IK.B(124773);
			this.commencementGroup.Size = new System.Drawing.Size(176, 112);
			this.commencementGroup.TabIndex = 6;
			this.commencementGroup.TabStop = false;
			this.commencementGroup.Text = IK.B(124786);
			// 
			// commenceYearText
			// 
			this.commenceYearText.Location = new System.Drawing.Point(88, 16);
			this.commenceYearText.MaxLength = 4;
			this.commenceYearText.Name = IK.B(124813);
			this.commenceYearText.Size = new System.Drawing.Size(80, 21);
			this.commenceYearText.TabIndex = 1;
			this.commenceYearText.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			this.commenceYearText.TextChanged += new System.EventHandler(this.OnCommenceYearChanged);
			this.commenceYearText.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.OnNumbersOnly);
			// 
			// commenceMonthCombo
			// 
			this.commenceMonthCombo.Location = new System.Drawing.Point(88, 40);
			this.commenceMonthCombo.Name = IK.B(124846);
			this.commenceMonthCombo.Size = new System.Drawing.Size(80, 23);
			this.commenceMonthCombo.TabIndex = 3;
			this.commenceMonthCombo.Text = IK.B(48721);
			this.commenceMonthCombo.SelectedIndexChanged += new System.EventHandler(this.OnCommenceMonthChanged);
			this.commenceMonthCombo.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.OnCommenceMonthYear);
			// 
			// commenceDayCombo
			// 
			this.commenceDayCombo.Items.AddRange(new object[] {
														  IK.B(6576), 
														  IK.B(6560), 
														  IK.B(2759), 
														  IK.B(2762), 
														  IK.B(2780), 
														  IK.B(6499), 
														  IK.B(6481), 
														  IK.B(124881), 
														  IK.B(124884), 
														  IK.B(122990), 
														  IK.B(35856), 
														  IK.B(123015), 
														  IK.B(124887), 
														  IK.B(123020), 
														  IK.B(124892), 
														  IK.B(124897), 
														  IK.B(124902), 
														  IK.B(124907), 
														  IK.B(124912), 
														  IK.B(124917), 
														  IK.B(124922), 
														  IK.B(124927), 
														  IK.B(124932), 
														  IK.B(124937), 
														  IK.B(124942), 
														  IK.B(124947), 
														  IK.B(124952), 
														  IK.B(124957), 
														  IK.B(124962), 
														  IK.B(124967), 
														  IK.B(124972)});
			this.commenceDayCombo.Location = new System.Drawing.Point(88, 72);
			this.commenceDayCombo.Name = IK.B(124977);
			this.commenceDayCombo.Size = new System.Drawing.Size(80, 23);
			this.commenceDayCombo.TabIndex = 5;
			this.commenceDayCombo.Text = IK.B(48721);
			this.commenceDayCombo.SelectedIndexChanged += new System.EventHandler(this.OnCommenceDayChanged);
			this.commenceDayCombo.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.OnCommenceMonthYear);
			// 
			// commenceDayLabel
			// 
			this.commenceDayLabel.Location = new System.Drawing.Point(2, 72);
			this.commenceDayLabel.Name = IK.B(125008);
			this.commenceDayLabel.Size = new System.Drawing.Size(96, 32);
			this.commenceDayLabel.TabIndex = 4;
			this.commenceDayLabel.Text = IK.B(125045);
			// 
			// commenceMonthLabel
			// 
			this.commenceMonthLabel.Location = new System.Drawing.Point(2, 42);
			this.commenceMonthLabel.Name = IK.B(125064);
			this.commenceMonthLabel.Size = new System.Drawing.Size(96, 30);
			this.commenceMonthLabel.TabIndex = 2;
			this.commenceMonthLabel.Text = IK.B(125105);
			// 
			// commenceYearLabel
			// 
			this.commenceYearLabel.Location = new System.Drawing.Point(2, 20);
			this.commenceYearLabel.Name = IK.B(125128);
			this.commenceYearLabel.Size = new System.Drawing.Size(100, 23);
			this.commenceYearLabel.TabIndex = 0;
			this.commenceYearLabel.Text = IK.B(125167);
			// 
			// allowancesGroup
			// 
			this.allowancesGroup.Controls.Add(deleteAllowanceButton);
			this.allowancesGroup.Controls.Add(editAllowanceButton);
			this.allowancesGroup.Controls.Add(addAllowanceButton);
			this.allowancesGroup.Controls.Add(allowanceList);
			this.allowancesGroup.Controls.Add(multiplierGroup);
			this.allowancesGroup.Font = new System.Drawing.Font(IK.B(30615), 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.allowancesGroup.ForeColor = Color.Blue;
			this.allowancesGroup.Location = new System.Drawing.Point(160, 248);
			this.allowancesGroup.Name = IK.B(125190);
			this.allowancesGroup.Size = new System.Drawing.Size(496, 128);
			this.allowancesGroup.TabIndex = 7;
			this.allowancesGroup.TabStop = false;
			this.allowancesGroup.Text = IK.B(125225);
			// 
			// deleteAllowanceButton
			// 
			this.deleteAllowanceButton.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.deleteAllowanceButton.Location = new System.Drawing.Point(265, 100);
			this.deleteAllowanceButton.Name = IK.B(125242);
			this.deleteAllowanceButton.Size = new System.Drawing.Size(75, 23);
			this.deleteAllowanceButton.TabIndex = 14;
			this.deleteAllowanceButton.Text = IK.B(123734);
			this.deleteAllowanceButton.Click += new System.EventHandler(this.OnDeleteAllowance);
			// 
			// editAllowanceButton
			// 
			this.editAllowanceButton.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.editAllowanceButton.Location = new System.Drawing.Point(143, 100);
			this.editAllowanceButton.Name = IK.B(125259);
			this.editAllowanceButton.Size = new System.Drawing.Size(75, 23);
			this.editAllowanceButton.TabIndex = 13;
			this.editAllowanceButton.Text = IK.B(125278);
			this.editAllowanceButton.Click += new System.EventHandler(this.OnEditAllowance);
			// 
			// addAllowanceButton
			// 
			this.addAllowanceButton.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.addAllowanceButton.Location = new System.Drawing.Point(15, 101);
			this.addAllowanceButton.Name = IK.B(125297);
			this.addAllowanceButton.Size = new System.Drawing.Size(75, 23);
			this.addAllowanceButton.TabIndex = 12;
			this.addAllowanceButton.Text = IK.B(123780);
			this.addAllowanceButton.Click += new System.EventHandler(this.OnAddAllowance);
			// 
			// allowanceList
			// 
			this.allowanceList.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.allowanceList.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
																				  this.amountColumn,
																				  this.descriptionColumn,
																				  this.unitsColumn});
			this.allowanceList.ForeColor = Color.Blue;
			this.allowanceList.FullRowSelect = true;
			this.allowanceList.GridLines = true;
			this.allowanceList.Location = new System.Drawing.Point(6, 20);
			this.allowanceList.MultiSelect = false;
			this.allowanceList.Name = IK.B(125316);
			this.allowanceList.Size = new System.Drawing.Size(364, 75);
			this.allowanceList.TabIndex = 11;
			this.allowanceList.UseCompatibleStateImageBehavior = false;
			this.allowanceList.View = System.Windows.Forms.View.Details;
			this.allowanceList.SelectedIndexChanged += new System.EventHandler(this.OnAllowanceLVSelChanged);
			// 
			// amountColumn
			// 
			this.amountColumn.Text = IK.B(125225);
			this.amountColumn.Width = 80;
			// 
			// descriptionColumn
			// 
			this.descriptionColumn.Text = IK.B(125341);
			this.descriptionColumn.Width = 249;
			// 
			// unitsColumn
			// 
			this.unitsColumn.Text = IK.B(125398);
			this.unitsColumn.Width = 80;
			// 
			// multiplierGroup
			// 
			this.multiplierGroup.Controls.Add(multiplierText);
			this.multiplierGroup.Controls.Add(multiplierLabel);
			this.multiplierGroup.Location = new System.Drawing.Point(376, 0);
			this.multiplierGroup.Name = IK.B(19453);
			this.multiplierGroup.Size = new System.Drawing.Size(120, 128);
			this.multiplierGroup.TabIndex = 10;
			this.multiplierGroup.TabStop = false;
			// 
			// multiplierText
			// 
			this.multiplierText.Location = new System.Drawing.Point(10, 64);
			this.multiplierText.Name = IK.B(125415);
			this.multiplierText.Size = new System.Drawing.Size(103, 21);
			this.multiplierText.TabIndex = 3;
			this.multiplierText.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.multiplierText.TextChanged += new System.EventHandler(this.OnMultiAllowanceChanged);
			this.multiplierText.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.OnEmployeeDollarOnly);
			// 
			// multiplierLabel
			// 
			this.multiplierLabel.Location = new System.Drawing.Point(3, 17);
			this.multiplierLabel.Name = IK.B(125450);
			this.multiplierLabel.Size = new System.Drawing.Size(111, 40);
			this.multiplierLabel.TabIndex = 4;
			this.multiplierLabel.Text = IK.B(125491);
			// 
			// commentsGroup
			// 
			this.commentsGroup.Controls.Add(groupText);
			this.commentsGroup.Controls.Add(groupLabel);
			this.commentsGroup.Controls.Add(commentsText);
			this.commentsGroup.Controls.Add(commentsLabel);
			this.commentsGroup.ForeColor = Color.Blue;
			this.commentsGroup.Location = new System.Drawing.Point(160, 152);
			this.commentsGroup.Name = IK.B(19625);
			this.commentsGroup.Size = new System.Drawing.Size(320, 96);
			this.commentsGroup.TabIndex = 8;
			this.commentsGroup.TabStop = false;
			// 
			// groupText
			// 
			this.groupText.Location = new System.Drawing.Point(8, 64);
			this.groupText.Name = IK.B(125526);
			this.groupText.Size = new System.Drawing.Size(304, 20);
			this.groupText.TabIndex = 11;
			this.groupText.TextChanged += new System.EventHandler(this.OnEmployeeGroupChanged);
			// 
			// groupLabel
			// 
			this.groupLabel.Font = new System.Drawing.Font(IK.B(30615), 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.groupLabel.ForeColor = Color.Blue;
			this.groupLabel.Location = new System.Drawing.Point(8, 48);
			this.groupLabel.Name = IK.B(125561);
			this.groupLabel.Size = new System.Drawing.Size(304, 23);
			this.groupLabel.TabIndex = 10;
			this.groupLabel.Text = IK.B(125586);
			// 
			// commentsText
			// 
			this.commentsText.Location = new System.Drawing.Point(8, 24);
			this.commentsText.Name = IK.B(125665);
			this.commentsText.Size = new System.Drawing.Size(304, 20);
			this.commentsText.TabIndex = 9;
			this.commentsText.TextChanged += new System.EventHandler(this.OnCommentsChanged);
			// 
			// commentsLabel
			// 
			this.commentsLabel.Font = new System.Drawing.Font(IK.B(30615), 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.commentsLabel.ForeColor = Color.Blue;
			this.commentsLabel.Location = new System.Drawing.Point(8, 8);
			this.commentsLabel.Name = IK.B(125688);
			this.commentsLabel.Size = new System.Drawing.Size(304, 23);
			this.commentsLabel.TabIndex = 8;
			this.commentsLabel.Text = IK.B(125709);
			// 
			// YF
			// 
			this.BackColor = System.Drawing.SystemColors.Control;
			this.Controls.Add(allowancesGroup);
			this.Controls.Add(commentsGroup);
			this.Controls.Add(detailsGroup);
			this.Controls.Add(employeesGroup);
			this.Name = IK.B(125782);
			this.Size = new System.Drawing.Size(664, 400);
			this.employeesGroup.ResumeLayout(false);
			this.detailsGroup.ResumeLayout(false);
			this.taxOptionsGroup.ResumeLayout(false);
			this.taxOptionsGroup.PerformLayout();
			this.tfnGroup.ResumeLayout(false);
			this.tfnGroup.PerformLayout();
			this.commencementGroup.ResumeLayout(false);
			this.commencementGroup.PerformLayout();
			this.allowancesGroup.ResumeLayout(false);
			this.multiplierGroup.ResumeLayout(false);
			this.multiplierGroup.PerformLayout();
			this.commentsGroup.ResumeLayout(false);
			this.commentsGroup.PerformLayout();
			this.ResumeLayout(false);

		}
	#endregion

		#region Private Methods

				/// <summary>
				/// Writes to the current data store and, when Mtb.VB is set, writes the same value
				/// again into the slot saved in savedDataIndex. OC must set savedDataIndex before
				/// this is first called.
				/// </summary>
				private void SetData(string xGroupName, string xName,  int itemIndex, object value)
				{
					Mtb.VD (xGroupName, xName, itemIndex, value);

					if( Mtb.VB == true )
					{
						Mtb.VD(savedDataIndex, xGroupName, xName, itemIndex, value);
					}
				}

				private void SetData(string xGroupName, string xName,  object value)
				{
					Mtb.VD (xGroupName, xName, value);

					if( Mtb.VB == true )
					{
						Mtb.VD(savedDataIndex, xGroupName, xName, value);
					}
				}


    /// <summary>
    /// Writes the in-memory employee list back to the data store between Mtb.QD and Mtb.RD.
    /// Employees without both A and B are skipped, so stored rows are packed from 0 and may not
    /// match positions in employees.
    /// </summary>
    public void MC()
    {
      Mtb.QD();
      // The rewrite below packs rows from index 0 and can write fewer rows than the store holds.
      // When an employee or allowance was added or removed, every existing row is blanked first so
      // no old values remain past the new end.
      if( dataModified==true )
      {
        //I initialise item nos and clear data in 'Employees' group
        int itemCount = Mtb.YD(IK.B(70436));
				    for (int i = 0; i < itemCount; i++)
				    {
				        SetData(IK.B(70436), IK.B(125801), i, "");
				        SetData(IK.B(70436), IK.B(125812), i, "");
				        SetData(IK.B(70436), IK.B(70455), i, "");
				        SetData(IK.B(70436), IK.B(70471), i, "");
				        SetData(IK.B(70436), IK.B(125819), i, "");
				    }

        //I initialise item nos and clear data in 'Allowances' group
        itemCount = Mtb.YD(IK.B(125832));
					    for (int i = 0; i < itemCount; i++)
				    {
				        SetData(IK.B(125832), IK.B(70455), i, "");
				        SetData(IK.B(125832), IK.B(125851), i, 0.0);
				        SetData(IK.B(125832), IK.B(125858), i, "");
				        SetData(IK.B(125832), IK.B(125867), i, "");
				    }
      }

      //I initial step records, and tax scale polynomial coefs
      int iStepNo = 0;
      int taxScaleNo = 0;
      // Lets the overflow warning be raised only once per save, however many allowances go past
      // the limit.
      bool bExceedMaxSteps = false;

      //I fill 'Employees' group in the data stack
      for (int i=0;i<employees.Count;i++)
      {
        if (employees[i].A.Length!=0 && employees[i].B.Length!=0)
        {
          // This is the same A + IK.B(21967) + B string used as the list label. ItemIndex and
          // OnDeleteEmployee match on that string.
          SetData(IK.B(70436), IK.B(125801), iStepNo, employees[i].A + IK.B(21967) + employees[i].B);
          SetData(IK.B(70436), IK.B(70455),  iStepNo, employees[i].A);
          SetData(IK.B(70436), IK.B(70471),  iStepNo, employees[i].B);
          SetData(IK.B(70436), IK.B(125812), iStepNo, employees[i].C);
          SetData(IK.B(70436), IK.B(125878), iStepNo, employees[i].I);
          SetData(IK.B(70436), IK.B(125885), iStepNo, employees[i].D);
          SetData(IK.B(70436), IK.B(125892), iStepNo, employees[i].E);
          SetData(IK.B(70436), IK.B(125903), iStepNo, employees[i].J);
          SetData(IK.B(70436), IK.B(125910), iStepNo, employees[i].K);
          SetData(IK.B(70436), IK.B(125919), iStepNo, employees[i].L);
          SetData(IK.B(70436), IK.B(125928), iStepNo, employees[i].M);
          SetData(IK.B(70436), IK.B(125937), iStepNo, employees[i].N);
          SetData(IK.B(70436), IK.B(125946), iStepNo, employees[i].O);
          SetData(IK.B(70436), IK.B(125819), iStepNo, employees[i].H);
          SetData(IK.B(70436), IK.B(125955), iStepNo, employees[i].G);
          SetData(IK.B(70436), IK.B(125966), iStepNo, employees[i].Q);
          SetData(IK.B(70436), IK.B(125975), iStepNo, employees[i].R);
          SetData(IK.B(70436), IK.B(125990), iStepNo, employees[i].P);
          // The marker is mirrored into the savedDataIndex slot as written here, and so are the
          // six super fields of an override. Without one, the zeros go through Mtb.VD directly
          // and are not mirrored; OC reads them only with the marker.
          if (employees[i].S.A)
          {
           Mtb.VD(IK.B(70436), IK.B(126001), iStepNo, IK.B(38417));	// Indicates an override of default Super.
             if (Mtb.VB)
                {
                  Mtb.VD(savedDataIndex, IK.B(70436), IK.B(126001), iStepNo, IK.B(38417));
                }

            SetData(IK.B(70436), IK.B(70685), iStepNo, employees[i].S.B);
            SetData(IK.B(70436), IK.B(70715), iStepNo, employees[i].S.C);
            SetData(IK.B(70436), IK.B(70745), iStepNo, employees[i].S.D);
            SetData(IK.B(70436), IK.B(70549), iStepNo, employees[i].S.E);
            SetData(IK.B(70436), IK.B(70581), iStepNo, employees[i].S.F);
            SetData(IK.B(70436), IK.B(70613), iStepNo, employees[i].S.G);
          }
          else
          {
           Mtb.VD(IK.B(70436), IK.B(126001), iStepNo, IK.B(38424));
              if (Mtb.VB)
                {
                  Mtb.VD(savedDataIndex, IK.B(70436), IK.B(126001), iStepNo, IK.B(38424));
                }

            // With no override, all six super values are stored as zero. OC reads them back only
            // when the override marker is present.
            Mtb.VD(IK.B(70436), IK.B(70685), iStepNo, 0.0);
            Mtb.VD(IK.B(70436), IK.B(70715), iStepNo, 0.0);
            Mtb.VD(IK.B(70436), IK.B(70745), iStepNo, 0.0);
            Mtb.VD(IK.B(70436), IK.B(70549), iStepNo, 0.0);
            Mtb.VD(IK.B(70436), IK.B(70581), iStepNo, 0.0);
            Mtb.VD(IK.B(70436), IK.B(70613), iStepNo, 0.0);
          }

          iStepNo++;
          //I fill 'Allowances' group in the data stack
          for (int j=0;j<employees[i].T.Count;j++)
          {
            // Allowance rows are shared by all employees and numbered 0 to 29, so at most 30 are
            // stored. Zero amounts are never written, so OC treats a zero amount as no allowance.
            if (employees[i].T[j].A != 0.0 && taxScaleNo <= 29)
            {
              // The row is keyed by the employee's A alone. OC attaches it to the first employee
              // whose A is equal.
              SetData(IK.B(125832), IK.B(70455), taxScaleNo, employees[i].A);
              SetData(IK.B(125832), IK.B(125851), taxScaleNo, employees[i].T[j].A);
              SetData(IK.B(125832), IK.B(125858), taxScaleNo, employees[i].T[j].B);
              SetData(IK.B(125832), IK.B(125867), taxScaleNo, employees[i].T[j].C);
              taxScaleNo++;
            }
            else if (employees[i].T[j].A != 0.0 && bExceedMaxSteps == false)  // Aggregate greater than maximum
              {
              Mtb.VE(UM.C, VM.VB);
              bExceedMaxSteps = true;
              }
          }
        }
      }
        Mtb.RD();
    }

				private void UpdateEmployerDetails()
				{
				}

				/// <summary>
				/// Loads employees and allowances from the data store into employees and the list
				/// box, then shows the first employee. Only employees with both A and B non-empty
				/// get a list entry.
				/// </summary>
				public void OC()
				{
					// Must come before the first SetData below, which mirrors into this slot.
					savedDataIndex = Mtb.WB;
					UpdateEmployerDetails();

					SetControlStates(false);
					employeeList.Items.Clear();
					dataModified = false;

					deleteEmployeeButton.Enabled				= false;

					string sListItem;
					int employeeCount = Mtb.YD(IK.B(70436));
					// Records how many employee rows were loaded.
					SetData(IK.B(126012), IK.B(126029), employeeCount);
				
					employees = new XF();
					int i;
					// Every row gets a WF first, so employees[i] lines up with store row i during
					// the fill below.
					for (i=0;i<employeeCount;i++)
						employees.A(new WF("", ""));
				
					for (i=0;i<employeeCount;i++)
					{
						employees[i].A							= Mtb.OE(IK.B(70436), IK.B(70455), i).ToString();
						employees[i].B							= Mtb.OE(IK.B(70436), IK.B(70471), i).ToString();
						employees[i].I							= Mtb.LE(IK.B(70436), IK.B(125878), i);
						employees[i].D							= Mtb.LE(IK.B(70436), IK.B(125885), i);
						employees[i].E							= Mtb.LE(IK.B(70436), IK.B(125892), i);
						if (employees[i].E > maxAllowanceMultiplier )
							employees[i].E = maxAllowanceMultiplier;

						employees[i].J							= Mtb.LE(IK.B(70436), IK.B(125903), i);
						employees[i].K							= Mtb.LE(IK.B(70436), IK.B(125910), i);
						employees[i].L							= Mtb.LE(IK.B(70436), IK.B(125919), i);
						employees[i].M							= Mtb.LE(IK.B(70436), IK.B(125928), i);
						employees[i].N							= Mtb.LE(IK.B(70436), IK.B(125937), i);
						employees[i].O							= Mtb.LE(IK.B(70436), IK.B(125946), i);
						// Any value other than the IK.B(38417) marker leaves S at its defaults,
						// with the override off and all amounts zero.
						if (Mtb.ME(IK.B(70436), IK.B(126001), i).Equals(IK.B(38417)))
						{
							employees[i].S.A					= true;
							employees[i].S.B					= Mtb.LE(IK.B(70436), IK.B(70685), i);
							employees[i].S.C					= Mtb.LE(IK.B(70436), IK.B(70715), i);
							employees[i].S.D					= Mtb.LE(IK.B(70436), IK.B(70745), i);
							employees[i].S.E					= Mtb.LE(IK.B(70436), IK.B(70549), i);
							employees[i].S.F					= Mtb.LE(IK.B(70436), IK.B(70581), i);
							employees[i].S.G					= Mtb.LE(IK.B(70436), IK.B(70613), i);
						}

						employees[i].H							= Mtb.OE(IK.B(70436), IK.B(125819), i).ToString();
						// An empty H gets the same default that the WF constructor uses, which
						// selects processTaxRadio.
						if (employees[i].H.Length == 0)
							employees[i].H						= IK.B(17739);

						employees[i].G							= Mtb.OE(IK.B(70436), IK.B(125955), i).ToString();
						employees[i].Q							= Mtb.OE(IK.B(70436), IK.B(125966), i).ToString();
						employees[i].R							= Mtb.OE(IK.B(70436), IK.B(125975), i).ToString();
						employees[i].C							= Mtb.OE(IK.B(70436), IK.B(125812), i).ToString();
						employees[i].P							= Mtb.OE(IK.B(70436), IK.B(125990), i).ToString();
						if (employees[i].A.Length != 0 && employees[i].B.Length != 0)
						{
							deleteEmployeeButton.Enabled = true;
							sListItem					= employees[i].A + IK.B(21967) + employees[i].B;
							int index					= employeeList.Items.Add(sListItem);
							// Each SelectedIndex change raises OnChangedEmployeeSelected.
							employeeList.SelectedIndex	= (employeeList.Items.Count-1);
						}

						// C is year, month and day in 4, 2 and 2 characters. Month and day are
						// reduced by one to give combo indices, so month 3 selects index 2.
						if (employees[i].C.Length == 8)
						{
							int monthIndex				= Convert.ToInt32(employees[i].C.Substring(4,2)) - 1;
							int dayIndex				= Convert.ToInt32(employees[i].C.Substring(6,2)) - 1;
						
							commenceYearText.Text				= employees[i].C.Substring(0,4);
							commenceMonthCombo.SelectedIndex	= monthIndex;
							commenceDayCombo.SelectedIndex		= dayIndex;
						}

						// Allowances come from their own group below, not from the employee row.
						employees[i].T.Clear();
					}
					int allowanceCount					= Mtb.YD(IK.B(125832));
					SetData(IK.B(126012), IK.B(126048), allowanceCount);
					for (int allowanceNo=0;allowanceNo<=allowanceCount;allowanceNo++)
					{
						sListItem						= Mtb.OE(IK.B(125832), IK.B(70455), allowanceNo).ToString();
						for (int k=0;k<employees.Count;k++)
						{
							if (sListItem.Length != 0)
							{
								if (sListItem.Equals(employees[k].A))
								{
									double amount			= Mtb.LE(IK.B(125832), IK.B(125851), allowanceNo);
									// A zero amount ends the search for this row, so that row is
									// dropped.
									if( amount == 0 )
										break;
									string description		= Mtb.OE(IK.B(125832), IK.B(125858), allowanceNo).ToString();
									int selupex				= Mtb.NE(IK.B(125832), IK.B(125867), allowanceNo);
									employees[k].T.A(new TF(description, selupex, amount));
									break;
								}
							}
						}
					}
				
					if (employeeList.Items.Count != 0)
					{
						employeeList.SelectedIndex = 0;
						SetControlStates(true);
					}
				
					// A null sender forces a full refresh even when SelectedIndex did not change.
					OnChangedEmployeeSelected(null,null);
				}

				private void SetControlStates(bool enableControls)
				{
					detailsGroup.Enabled				= enableControls;
					commentsGroup.Enabled				= enableControls;
					allowancesGroup.Enabled				= enableControls;
				}

				/// <summary>
				/// Allows digits and control keys such as backspace; every other key is swallowed.
				/// </summary>
				private void OnNumbersOnly(object sender, KeyPressEventArgs e )
				{
					if(Char.IsDigit( e.KeyChar ) || Char.IsControl( e.KeyChar ) )
						e.Handled				= false;
					else
						e.Handled				= true;
				}

				/// <summary>
				/// Text with more than two characters after the IK.B(1976) separator is cut back to
				/// two. Assigning tbox.Text raises TextChanged again; the second pass finds nothing
				/// to cut and stops.
				/// </summary>
				private void OnDollarAmountOnly(object sender, EventArgs e)
				{
					TextBox tbox					= sender as TextBox;
				
					if (tbox != null)
					{
						if (tbox.Text.Length != 0)
						{
							string strvalue			= tbox.Text;
							int pidx				= strvalue.IndexOf(IK.B(1976));
							if (pidx != -1)
							{
								if (strvalue.Length > pidx + 3)
								{
									strvalue					= tbox.Text.Substring(0, pidx+3);
									try
									{
										IG.F(strvalue);
									}
									catch (Exception)
									{
										tbox.Text				= "";
									}
									tbox.Text = strvalue;
								}
							}
						}
					}
				}

				private void OnEmployeeDollarOnly(object sender, KeyPressEventArgs e)
				{
					TextBox tbox				= sender as TextBox;
					if( tbox == null )
						e.Handled				= true;
					if (IG.D(tbox.Text, e.KeyChar) == true)
						e.Handled				= false;
					else
						e.Handled				= true;
				}

				/// <summary>
				/// Adds an employee from the EH dialog. Both J and K must be non-empty. A pair
				/// already present in employees is ignored without a message.
				/// </summary>
				private void OnAddEmployee(object sender, EventArgs e)
				{
					EH newEmployee = new EH( Mtb.OE(IK.B(29015), IK.B(29051)).ToString() );

					if (newEmployee.ShowDialog() == DialogResult.OK)
					{
						if (newEmployee.J.Length != 0)
						{
							if (newEmployee.K.Length != 0)
							{
								int i = 0;
								for (i=0;i<employees.Count;i++)
								{
									if (newEmployee.J.Equals(employees[i].A) && 
												newEmployee.K.Equals(employees[i].B))
										break;
								}
							
								if (i == employees.Count)
								{
									dataModified = true;
									deleteEmployeeButton.Enabled = true;

									employees.A(new WF(newEmployee.J, newEmployee.K));

									string name					= newEmployee.J + IK.B(21967) + newEmployee.K;
									// Items.Add returns the new index; selecting it raises
									// OnChangedEmployeeSelected for the new employee.
									employeeList.SelectedIndex	= employeeList.Items.Add(name);
								}
							}
						}
					}

					if (employeeList.Items.Count != 0 && employeeList.SelectedIndex != -1)
						SetControlStates(true);
					else
						SetControlStates(false);
				}

				private void OnDeleteEmployee(object sender, EventArgs e)
				{
					selectedEmployeeIndex						= employeeList.SelectedIndex;

					if (selectedEmployeeIndex != -1)
					{
						// The label is matched back to employees by string because list positions
						// and employees positions can differ.
						string employeeName	= employeeList.Items[selectedEmployeeIndex].ToString();

						int selectedIndex	= -1;
						for (int i=0;i<employees.Count;i++)
						{
							if (employeeName.Equals(employees[i].A + IK.B(21967) + employees[i].B))
							{
								selectedIndex		= i;
								break;
							}
						}

						employees.RemoveAt	(selectedIndex);

						dataModified = true;

						employeeList.Items.RemoveAt(selectedEmployeeIndex);
					}
					// After a delete of row 0, selectedEmployeeIndex already equals 0, so the
					// change handler would skip the refresh. Hence the explicit null-sender call
					// below.
					employeeList.SelectedIndex	= employeeList.Items.Count != 0 ? 0 : -1;
					if (employeeList.SelectedIndex == -1)
					{
						commenceMonthCombo.SelectedIndex	= -1;
						commenceDayCombo.SelectedIndex		= -1;
						commenceYearText.Text				= "";
						allowanceList.Items.Clear();
						multiplierText.Text					= "";
						deleteEmployeeButton.Enabled		= false;
					}
					else
						OnChangedEmployeeSelected(null, null);

					if (employeeList.Items.Count != 0)
					{
						if (employeeList.SelectedIndex != -1)
							SetControlStates(true);
						else
							SetControlStates(false);
					}
					else
						SetControlStates(false);
        }

        /// <summary>
        /// Rebuilds the allowance view in T order, so a row index in allowanceList is the same
        /// index in T. Edit and delete rely on this. Zero amounts and zero units show as blank.
        /// </summary>
        private void FillAllowanceListView(int itemIndex)
				{
					allowanceList.Items.Clear();

					string[] String				= {"", "", ""};
					int employeeCount	= employees[itemIndex].T.Count;
					for (int i=0;i<employeeCount;i++)
					{
						String[0]				= employees[itemIndex].T[i].A == 0 ? "" : string.Format(IK.B(11882), employees[itemIndex].T[i].A);
						String[1]				= employees[itemIndex].T[i].B;
						String[2]				= employees[itemIndex].T[i].C != 0 ? Convert.ToString( employees[itemIndex].T[i].C ) : "";
						ListViewItem lvItem		= allowanceList.Items.Add(new ListViewItem(String));
					}
					// Edit and delete stay off until a row is selected again.
					deleteAllowanceButton.Enabled				= false;
					editAllowanceButton.Enabled					= false;
        }

      /// <summary>
      /// Maps the selected list row to its index in employees by matching the A + IK.B(21967) + B
      /// label. Returns -1 when nothing is selected or no employee matches. With duplicate labels,
      /// the first match wins.
      /// </summary>
      private int ItemIndex
      {
        get
        {
          if( (selectedEmployeeIndex == -1) || ( selectedEmployeeIndex >= employeeList.Items.Count) )
            return -1;

          string sListItem;
          sListItem = employeeList.Items[selectedEmployeeIndex].ToString();
          int employeeCount = employees.Count;
          for (int i=0;i< employeeCount;i++)
          {
            if (sListItem.Equals(employees[i].A + IK.B(21967) + employees[i].B) )
            {
              return i;
            }
          }
          return -1;
        }
      }

      private void OnChangedEmployeeSelected(object sender, EventArgs e)
				{
					if (employeeList.SelectedIndex == -1)
						return;

					superNeedsDefaults						= false;

					// A null sender comes from OC and OnDeleteEmployee and forces a refresh of the
					// same row.
					if (selectedEmployeeIndex != employeeList.SelectedIndex || sender == null)
					{
						selectedEmployeeIndex = employeeList.SelectedIndex;
	
						int itemIndex;
						itemIndex = ItemIndex;

						if (itemIndex == -1 )
							return;

						FillAllowanceListView( itemIndex);
					
						multiplierText.Text			= employees[itemIndex].D != 0 ? string.Format(IK.B(11882), employees[itemIndex].D) : "";

						// The fields below are loaded only when C is set. Otherwise the else
						// branch blanks the date, company, radios and numbers, but leaves the
						// comments and group text as they were.
						if( employees[itemIndex].C.Length != 0 )
						{
							int monthIndex			= Convert.ToInt32(employees[itemIndex].C.Substring(4,2)) - 1;
							int dayIndex			= Convert.ToInt32(employees[itemIndex].C.Substring(6,2)) - 1;
							commenceYearText.Text				= employees[itemIndex].C.Substring(0,4);
							commenceMonthCombo.SelectedIndex	= monthIndex;
							commenceDayCombo.SelectedIndex		= dayIndex;  

							// A TFN is shown only when G has exactly nine characters, split three
							// by three.
							if (employees[itemIndex].G.Length == 9)
							{
								string tfn				= employees[itemIndex].G;
								tfnPart1Text.Text		= tfn.Substring(0,3);
								tfnPart2Text.Text		= tfn.Substring(3,3);
								tfnPart3Text.Text		= tfn.Substring(6,3);
							}
							else
							{
								tfnPart1Text.Text		= "";
								tfnPart2Text.Text		= "";
								tfnPart3Text.Text		= "";
							}

              if (employees[itemIndex].I != 0)
								businessPercentText.Text				= string.Format(IK.B(11882), employees[itemIndex].I);
							else
								businessPercentText.Text				= "";

							if (employees[itemIndex].J != 0)
								primaryMaintenanceText.Text				= string.Format(IK.B(11882), employees[itemIndex].J);
							else
								primaryMaintenanceText.Text				= "";

							if (employees[itemIndex].K != 0)
								subsequentMaintenanceText.Text			= string.Format(IK.B(11882), employees[itemIndex].K);
							else
								subsequentMaintenanceText.Text			= "";

							superOverrideCheck.Enabled				= false;

							// Setting a radio's Checked raises OnChangeDeductCompute, which
							// rewrites H and the super controls for this employee.
							deductRadio.Checked				= false;
							if( employees[itemIndex].H.Equals(IK.B(17739)) )
								processTaxRadio.Checked				= true;

							if( employees[itemIndex].H.Equals(IK.B(6576)) )
								computeWithholdingRadio.Checked				= true;

							if( employees[itemIndex].H.Equals(IK.B(6560)) )
							{
								deductRadio.Checked				= true;
								superOverrideCheck.Enabled		= true;
							}

							if (employees[itemIndex].P.Length != 0)
								companyTypeCombo.SelectedIndex			= companyTypeCombo.Items.IndexOf( employees[itemIndex].P);
							else
								companyTypeCombo.SelectedIndex			= -1;

							commentsText.Text						= employees[itemIndex].Q;
							groupText.Text							= employees[itemIndex].R;
						}
						else
						{
							commenceYearText.Text						= "";
							commenceMonthCombo.SelectedIndex			= commenceDayCombo.SelectedIndex = -1;
						
							companyTypeCombo.SelectedIndex				= -1;
						
							processTaxRadio.Checked					= true;

							multiplierText.Text						= businessPercentText.Text
													= subsequentMaintenanceText.Text
													= primaryMaintenanceText.Text
													= tfnPart1Text.Text
													= tfnPart2Text.Text
													= tfnPart3Text.Text = "";
						}
					}
        }

				private void OnMultiAllowanceChanged(object sender, EventArgs e)
				{
					OnDollarAmountOnly(sender, e);
					if (selectedEmployeeIndex == -1)
						return;
					int itemIndex = ItemIndex;
					if (itemIndex == -1)
						return;

					if (multiplierText.Text.Length != 0)
						employees[itemIndex].D				= IG.F(multiplierText.Text);
					else
						employees[itemIndex].D				= 0.0;
					// E always follows D after an edit here.
					employees[itemIndex].E					= employees[itemIndex].D;
				}

				/// <summary>
				/// Rebuilds C only when the year has four characters and both month and day are
				/// chosen. Otherwise C keeps its old value.
				/// </summary>
				private void SetCommenceDateChanged()
				{
					if (selectedEmployeeIndex != -1)
					{
						if (commenceYearText.Text.Length == 4)
						{
							if (commenceMonthCombo.SelectedIndex != -1 && commenceDayCombo.SelectedIndex != -1)
							{
								// Values 1 to 9 get the IK.B(17739) prefix; the loaders read month
								// and day back as two-character slices at offsets 4 and 6.
								string MonthStr			= (commenceMonthCombo.SelectedIndex < 9 ? IK.B(17739) : "") + Convert.ToString(commenceMonthCombo.SelectedIndex + 1);
								string dayIndex			= (commenceDayCombo.SelectedIndex < 9 ? IK.B(17739) : "") + Convert.ToString(commenceDayCombo.SelectedIndex + 1);
								int itemIndex			= ItemIndex;
								if (itemIndex == -1)
									return;
								employees[itemIndex].C				= commenceYearText.Text + MonthStr + dayIndex;
							}
						}
					}
				}

				private void OnCommenceYearChanged(object sender, EventArgs e)
				{
					if (commenceYearText.Text.Length == 4)
						SetCommenceDateChanged();

					CalcSuperannuation();
				}

				private void OnCommenceMonthChanged(object sender, EventArgs e)
				{
					SetCommenceDateChanged();
				}

				private void OnCommenceDayChanged(object sender, EventArgs e)
				{
					SetCommenceDateChanged();
				}

				private void OnCommenceMonthYear(object sender, KeyPressEventArgs e)
				{
					// Every key is swallowed, so the date combos change only by picking from the
					// list.
					e.Handled = true;
				}

				private void OnTFNIntegersOnly(object sender, KeyPressEventArgs e )
				{
					if(Char.IsDigit( e.KeyChar ) || Char.IsControl( e.KeyChar ) )
						e.Handled				= false;
					else
						e.Handled				= true;
				}

				private void OnTFNFirstChanged(object sender, EventArgs e)
				{
					int itemIndex			= ItemIndex;
					if (itemIndex == -1)
						return;

					// G is replaced only when all three parts hold three characters. A partly
					// typed or cleared TFN leaves the previous G in place.
					if (tfnPart1Text.Text.Length == 3 && tfnPart2Text.Text.Length == 3)
						if(tfnPart3Text.Text.Length == 3)
							employees[itemIndex].G		= tfnPart1Text.Text + tfnPart2Text.Text + tfnPart3Text.Text;
				}

				private void OnPercentIntegerOnly(object sender, KeyPressEventArgs e)
				{
					TextBox tbox				= sender as TextBox;
					if( tbox == null )
						e.Handled				= true;
					if (IG.D(tbox.Text, e.KeyChar) == true)
						e.Handled				= false;
					else
						e.Handled				= true;
				}

				private void OnBusinessPercentChanged(object sender, EventArgs e)
				{
					if (selectedEmployeeIndex == -1)
						return;
					int itemIndex				= ItemIndex;
					if (itemIndex == -1)
						return;

					if (businessPercentText.Text.Length != 0)
					{ 
						employees[itemIndex].I			= IG.F(businessPercentText.Text);
						CalcSuperannuation();
					}
					else
					{
						employees[itemIndex].I			= 0.0;
						CalcSuperannuation();
					}
				}

				private void OnChangeDeductCompute(object sender, EventArgs e)
				{
					int itemIndex				= ItemIndex;
					if (itemIndex == -1)
						return;

					if ( processTaxRadio.Checked == true )
					{
						employees[itemIndex].H			= IK.B(17739);
						superDetailsButton.Enabled		= false;
						superOverrideCheck.Checked		= false;
						superOverrideCheck.Enabled		=  false;

						ClearSuperAnnuationText();
					}
					else if ( computeWithholdingRadio.Checked == true)
					{
						employees[itemIndex].H			= IK.B(6576);
						superDetailsButton.Enabled		= false;
						superOverrideCheck.Checked		= false;
						superOverrideCheck.Enabled		=  false;

						ClearSuperAnnuationText();
					}
					else if ( deductRadio.Checked == true )
					{
						employees[itemIndex].H			= IK.B(6560);
						superDetailsButton.Enabled		= true;
						superOverrideCheck.Enabled		=  true;
						// If the box is already checked, setting Checked raises no event, so the
						// values are recalculated directly. Otherwise, checking it raises
						// OnChangedSuper.
						if (employees[itemIndex].S.A == true)
						{
							if (superOverrideCheck.Checked == true)
								CalcSuperannuation();
							else
								superOverrideCheck.Checked		= true;
						}
						else
						{
							superOverrideCheck.Checked			= false;
							superDetailsButton.Enabled			= false;
							ClearSuperAnnuationText();
						}
					}
				}

				private void OnCompanyTypeChanged(object sender, EventArgs e)
				{
					int itemIndex				= ItemIndex;
					if (itemIndex == -1)
						return;

					if (companyTypeCombo.SelectedIndex != -1)
						employees[itemIndex].P				= companyTypeCombo.SelectedItem.ToString();
					else
						employees[itemIndex].P				= "";
				}

				private void OnCommentsChanged(object sender, EventArgs e)
				{
					int itemIndex				= ItemIndex;
					if (itemIndex == -1)
						return;

					employees[itemIndex].Q				= commentsText.Text;
				}

				private void OnEmployeeGroupChanged(object sender, EventArgs e)
				{
					int itemIndex				= ItemIndex;
					if (itemIndex == -1)
						return;

					employees[itemIndex].R				= groupText.Text;
				}

				private void OnTaxOffsetsClicked(object sender, EventArgs e)
				{
					int itemIndex				= ItemIndex;
					if (itemIndex == -1)
						return;

					// The dialog starts from L to O. On any result but Cancel, L to O come back
					// and J and K are taken from it.
					UC offsetDialog			= 
							new UC(Mtb, 
							employees[itemIndex].L,
							employees[itemIndex].M,
							employees[itemIndex].N,
							employees[itemIndex].O );
					DialogResult ReturnCode					= offsetDialog.ShowDialog();
					if (ReturnCode  == DialogResult.Cancel)
						return;
					employees[itemIndex].L							= offsetDialog.DB;
					employees[itemIndex].M							= offsetDialog.EB;
					employees[itemIndex].N							= offsetDialog.FB;
					employees[itemIndex].O							= offsetDialog.GB;
					employees[itemIndex].J							= offsetDialog.HB;
					employees[itemIndex].K							= offsetDialog.IB;
					primaryMaintenanceText.Text						= string.Format(IK.B(11882), employees[itemIndex].J);
					subsequentMaintenanceText.Text					= string.Format(IK.B(11882), employees[itemIndex].K);
				}

				#region GUI Stuff

				private void InitCaptions()
				{
					// With JE.C at its default, the designer captions stay and only the month list
					// is filled. Otherwise captions and both combo lists are replaced, so stored P
					// strings must match the active company list.
					if (JE.C == default(HUB))
					{
						commenceMonthCombo.Items.Clear();
						commenceMonthCombo.Items.AddRange(UG.A);
						return;
					}

					employeesGroup.Text					= IK.B(126067);
					deleteEmployeeButton.Text			= IK.B(126074);
					addEmployeeButton.Text				= IK.B(126089);
					detailsGroup.Text					= IK.B(126110);
					companyTypeCombo.Text				= IK.B(126147);
					companyLabel.Text					= IK.B(126168);
					businessPercentLabel.Text			= IK.B(49552);
					tfnLabel.Text						= IK.B(126183);
					maintenanceButton.Text				= IK.B(126190);
					this.deductRadio.Text				= IK.B(126225);
					this.computeWithholdingRadio.Text	= IK.B(126244);
					this.processTaxRadio.Text			= IK.B(126277);
					commencementGroup.Text				= IK.B(126286);
					commenceYearLabel.Text				= IK.B(126321);
					commenceMonthLabel.Text				= IK.B(126354);
					commenceMonthCombo.Text				= IK.B(126147);
					commenceDayCombo.Text				= IK.B(126147);
					commenceDayLabel.Text				= IK.B(126393);
					allowancesGroup.Text				= IK.B(126432);
					groupLabel.Text						= IK.B(126449);
					commentsLabel.Text					= IK.B(126530);
					this.primaryMaintenanceLabel.Text	= IK.B(126621);
					this.subsequentMaintenanceLabel.Text	= IK.B(123961);
					this.Text							= IK.B(126638);
					multiplierLabel.Text				= IK.B(126707);

					commenceMonthCombo.Items.Clear();
					commenceMonthCombo.Items.AddRange(UG.B);

					companyTypeCombo.Items.Clear();
					companyTypeCombo.Items.AddRange(new object[] {IK.B(126740),
												   IK.B(126751),
												   IK.B(126760),
												   IK.B(126785),
												   IK.B(126806),
												   IK.B(126817),
												   IK.B(126828),
												   IK.B(126839),
												   IK.B(126850),
												   IK.B(126861),
												   IK.B(126872),
												   IK.B(126881),
												   IK.B(126890),
												   IK.B(126911),
												   IK.B(126932)});
        }
				#endregion

				#region Super GUI

				/// <summary>
				/// Opens the super dialog on the employee's own S. xSuperData refers to that same
				/// object, so defaults written here stay on the employee even if the dialog is
				/// cancelled.
				/// </summary>
				private void OnSuperDetails(object sender, EventArgs e)
				{
					bool underEighteen			= false;
					int itemIndex				= ItemIndex;
					if (itemIndex == -1)
						return;

					UF xSuperData				=  employees[itemIndex].S;
					if (commenceYearText.Text.Length == 4)
					{
						int commenceYear		= Convert.ToInt32(commenceYearText.Text);
						// Decided only when the year has four characters; otherwise underEighteen
						// stays false.
						if (ZUB.B - commenceYear < 18)
							underEighteen = true;
						// Defaults are set only after ClearSuperAnnuationText has run for this
						// selection. B and E get values only for underEighteen; otherwise they are
						// zero.
						if (superNeedsDefaults)
						{
							xSuperData.C	= Mtb.LE(IK.B(70846), IK.B(126943));
							xSuperData.F	= Mtb.LE(IK.B(5414), IK.B(3468));
							if (underEighteen)
							{
								xSuperData.B	= Mtb.LE(IK.B(11899), IK.B(126958));
								xSuperData.E	= Mtb.LE(IK.B(4644), IK.B(126977));
							}
							else
							{
								xSuperData.B	= 0.0;
								xSuperData.E	= 0.0;
							}
						}
					}
					KC Super				=  new KC(Mtb, xSuperData, underEighteen);

					if (Super.ShowDialog(this) ==  DialogResult.OK)
					{
						employees[itemIndex].S		=  Super.ID;
						primarySuperText.Text		=  string.Format(IK.B(11882), Super.JD);
						subsequentSuperText.Text	=  string.Format(IK.B(11882), Super.KD);
					}
					// Cleared whatever the dialog returns, so defaults load at most once until the
					// super text is cleared again.
					superNeedsDefaults			= false;
				}

				private void ClearSuperAnnuationText()
				{
					primarySuperText.Text						= "";
					subsequentSuperText.Text					= "";
					// Makes the next open of the super dialog start from defaults.
					superNeedsDefaults							= true;
					if (ItemIndex != -1)
						employees[ItemIndex].S.A				=  false;
				}

				/// <summary>
				/// Shows the super amounts for the selected employee. base = rate + B + C - D, kept
				/// between 0 and rate + B. For example, rate 100, B 20, C 30, D 10 gives 140,
				/// capped to 120; with D 200 it gives 0.
				/// </summary>
				private void CalcSuperannuation()
				{
					double superCeiling			= 0;
					double superBase			= 0;
					double empTotal				= 0;
					if (this.ItemIndex == -1)
					{
						primarySuperText.Text		= "";
						subsequentSuperText.Text	= "";
					}
					else
					{
						UF xSD			=  employees[this.ItemIndex].S;

						// They are overriding the default Superannuation rates.
						if (xSD.A == false)
						{
							primarySuperText.Text		= "";
							subsequentSuperText.Text	= "";

							// If the box was checked, unchecking it raises OnChangedSuper, which
							// clears the texts again and sets superNeedsDefaults.
							this.superOverrideCheck.Checked				= false;
						}
						else
						{
							// Show super is calculated.
							this.superOverrideCheck.Checked				= true;

							// Do necessary algebra in local space.
							double superRate			= Mtb.LE(IK.B(11899), IK.B(11932));
							superCeiling				= superRate+xSD.B;
							empTotal					= superCeiling+xSD.C;
							superBase					= empTotal-xSD.D;
							if (superBase < 0)		superBase = 0;
							if (superBase > superCeiling)		superBase = superCeiling;
							primarySuperText.Text		=  string.Format(IK.B(11882), superBase);
							// When Mtb.AC equals IK.B(11951), the subsequent amount copies the
							// primary one. Otherwise it uses the second rate with E, F and G in
							// the same way.
							if (Mtb.AC.Equals(IK.B(11951)) )
								subsequentSuperText.Text	=  primarySuperText.Text;
							else
							{
								superRate					= Mtb.LE(IK.B(4644), IK.B(11956));
								superCeiling				= superRate + xSD.E;
								empTotal					= superCeiling+xSD.F;
								superBase					= empTotal-xSD.G;
								if (superBase < 0)		superBase = 0;
								if (superBase > superCeiling)		superBase = superCeiling;
								subsequentSuperText.Text	= string.Format(IK.B(11882), superBase);
							}
							xSD.A						=  true;
						}
					}
				}

				private void OnChangedSuper(object sender, EventArgs e)
				{
					if (ItemIndex == -1)
						return;

					if (superOverrideCheck.Checked == true)
					{
						// S.A is set before OnSuperDetails and CalcSuperannuation, both of which
						// read it.
						employees[ItemIndex].S.A				= true;
						superDetailsButton.Enabled				= true;
						if ( superNeedsDefaults == true  )
						{
							OnSuperDetails( sender, e);
						}
						CalcSuperannuation();
					}
					else
					{
						employees[ItemIndex].S.A				=  false;
						superDetailsButton.Enabled				= false;
						ClearSuperAnnuationText();
					}
				}

				#endregion

				#region Allowance stuff

				private void OnAddAllowance(object sender, EventArgs e)
				{
					if (selectedEmployeeIndex == -1)
						return;

					int itemIndex			= ItemIndex;
					if (itemIndex == -1)
						return;

					ID newUnits	= new ID();
					newUnits.ShowDialog();
					if (newUnits.DialogResult == DialogResult.OK)
					{
						employees[itemIndex].T.A	(new TF(newUnits.P, 
														 newUnits.O, 
														 newUnits.N));

						FillAllowanceListView(itemIndex);
						dataModified = true;
					}
				}

				private void OnEditAllowance(object sender, EventArgs e)
				{
					if (selectedEmployeeIndex == -1)
						return;

					int itemIndex			= ItemIndex;
					if (itemIndex == -1)
						return;

					int selectedIndex			= allowanceList.SelectedIndices.Count > 0 ? allowanceList.SelectedIndices[0] : -1;

					if (selectedIndex == -1)
						return;

					ID editUnits	= new 
													ID(employees[itemIndex].T[selectedIndex].B, 
																	employees[itemIndex].T[selectedIndex].A, 
																	employees[itemIndex].T[selectedIndex].C);

					DialogResult returnCode		= editUnits.ShowDialog();
					if (editUnits.DialogResult == DialogResult.OK)
					{
						employees[itemIndex].T[selectedIndex].B	= editUnits.P;
						employees[itemIndex].T[selectedIndex].A	= editUnits.N;
						employees[itemIndex].T[selectedIndex].C	= editUnits.O;

						FillAllowanceListView(itemIndex);
						dataModified = true;
					}
				}

				private void OnDeleteAllowance(object sender, EventArgs e)
				{
					if (selectedEmployeeIndex == -1)
						return;

					int itemIndex			= ItemIndex;
					if (itemIndex == -1)
						return;

					int selectedIndex			= allowanceList.SelectedIndices.Count > 0 ? allowanceList.SelectedIndices[0] : -1;

					if (selectedIndex == -1)
						return;

					// Removes the same index from T and from the view so the two stay aligned.
					employees[itemIndex].T.RemoveAt(selectedIndex);
					allowanceList.Items.RemoveAt(selectedIndex);

					dataModified = true;
				}

				private void OnAllowanceLVSelChanged(object sender, EventArgs e)
				{
					// Fires on any selection change while rows exist. FillAllowanceListView is
					// what turns the buttons off.
					if (allowanceList.Items.Count > 0)
					{
						deleteAllowanceButton.Enabled			= true;
						editAllowanceButton.Enabled				= true;
					}
				}

				#endregion

		#endregion
		#endregion

	#region TF

	public sealed class TF
	{
		public double		A;
		public string		B;
		public int			C;

		public TF()
		{
			this.A			= 0.0;
			B				= "";
			C				= 0;
		}

		public TF(string n, int s, double d)
		{
			A				= d;
			B				= n;
			C				= s;
		}
	}
	#endregion

	#region UF

	public sealed class UF
	{
		public bool		A	= false;
		public double	B	= 0.0;
		public double	C	= 0.0;
		public double	D	= 0.0;
		public double	E	= 0.0;
		public double	F	= 0.0;
		public double	G	= 0.0;

		/// <summary>
		/// Member-wise copy, so the copy and the source do not share a UF.
		/// </summary>
		public UF H()
		{
			UF a		= new UF();
			a.A			= this.A;
			a.B			= B;
			a.C			= C;
			a.D			= D;
			a.E			= E;
			a.F			= F;
			a.G			= G;
			return a;
		}
	}
	#endregion

	#region VF

	/// <summary>
	/// Typed list of TF. Clear and RemoveAt come from CollectionBase.
	/// </summary>
	public sealed class VF: CollectionBase
	{
		public void A(TF aTank)
		{
			this.List.Add(aTank);
		}

		[System.Runtime.CompilerServices.IndexerName("B")]
		public TF this[int idx]
		{
			get { return (TF) this.List[idx]; }
		}
	}
	#endregion

	#region WF

	public  sealed class WF
	{
		public string			A;
		public string			B;
		public string			C;
		public double			D;
		public double			E;
		public VF				F;
		public string			G;
		public string			H;
		public double			I;
		public double			J;
		public double			K;
		public double			L;
		public double			M;
		public double			N;
		public double			O;
		public string			P;
		public string			Q;
		public string			R;
		public UF				S;

		/// <summary>
		/// Returns F itself, so changes made through T change this employee.
		/// </summary>
		public VF T
		{
			get {return F;}
		}

		public WF(string name, string aSur)
		{
			this.A							= name;
			B								= aSur;
			C								= "";
			F								= new VF();
			this.I							= 0;
			J								= K
											= 0.0;
			L								= M
											= N
											= O
											= 0;
			D								= 0;
			G								= "";
			H								= IK.B(17739);
			P								= "";
			Q								= "";
			R								= "";
			S								= new UF();
		}

		/// <summary>
		/// Copies S and each allowance into new objects so the two WF instances share neither.
		/// </summary>
		public void U(WF xWF)
		{
			A						= xWF.A;
			B						= xWF.B;
			C						= xWF.C;
			I						= xWF.I;
			D						= xWF.D;
			E						= xWF.E;
			J						= xWF.J;
			K						= xWF.K;
			L						= xWF.L;
			M						= xWF.M;
			N						= xWF.N;
			O						= xWF.O;
			S						= xWF.S.H();
			G						= xWF.G;
			H						= xWF.H;
			P						= xWF.P;
			Q						= xWF.Q;
			R						= xWF.R;
			F.Clear					();
			for (int i=0; i < xWF.T.Count; i++)
				F.A			(new TF(xWF.T[i].B, xWF.T[i].C, xWF.T[i].A));
		}
	}
	#endregion

	#region XF

	/// <summary>
	/// Typed list of WF. The getter-only indexer returns the stored instance, so edits through it
	/// change the list entry.
	/// </summary>
	public sealed class XF: CollectionBase
	{
		public void A(WF aTank)
		{
			this.List.Add(aTank);
		}

		[System.Runtime.CompilerServices.IndexerName("B")]
		public WF this[int idx]
		{
			get { return (WF) this.List[idx]; }
		}
	}
	#endregion
	}
}
