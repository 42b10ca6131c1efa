/*
 * Provides a WinForms panel where the user enters each dependant child's birth date, sin,
 * relation, net income, infirmity, address, medical and adoption amounts, care expenses and a
 * transfer claim, and stores them in the tax engine's dependant and care-expense tables. Init
 * reads those tables into an in-memory ChildInfoCollection and fills the list box. The control
 * event handlers then edit the ChildInfo that matches the selected list entry, found by its "first
 * last" text. Nothing reaches the engine until CommitChanges, which rewrites the rows inside one
 * transaction and, when returns are linked, mirrors most values into the spouse return. Init must
 * run before CommitChanges, because it sets the spouse return id that the mirrored writes use.
 */
namespace ZenleRex 
{
	using System;
	using System.Drawing;
	using System.Collections;
	using System.ComponentModel;
	using System.Windows.Forms;

	/// <summary>
	/// Summary description for ChildCare.
	/// </summary>
	public class ChildCare : System.Windows.Forms.UserControl
	{
		private System.Windows.Forms.ListBox childListBox;
		private System.Windows.Forms.GroupBox childSelectionGroupBox;
		private System.Windows.Forms.Button removeButton;
		private System.Windows.Forms.Button addButton;
		private System.Windows.Forms.GroupBox groupBoxCareExpenses;
		private System.Windows.Forms.ComboBox dayComboBox;
		private System.Windows.Forms.ComboBox monthComboBox;
		private System.Windows.Forms.Label label17;
		private System.Windows.Forms.TextBox yearTextBox;
		private System.Windows.Forms.Label label15;       
		private System.Windows.Forms.Label label19;
		/// <summary>
		/// Engine that Init reads from and CommitChanges writes to; every load and save of child
		/// data goes through it.
		/// </summary>
		private global::ZenleRex.TaxEngine.TaxEngineManager _taxEngine;
		/// <summary>
		/// List box index of the child whose data the controls show, or -1 when none; handlers turn
		/// it into a childInfos position through selectedChildInfoCollectionIndex.
		/// </summary>
		private int selectedChildIndex;
		/// <summary>
		/// Set when a child or a care expense is added, removed or modified; when true,
		/// CommitChanges blanks the existing dependant and expense rows before rewriting them.
		/// </summary>
		private bool dataHasChanged;
		/// <summary>
		/// When true, checking the transfer box opens the transfer dialog before the amounts are
		/// computed. ClearTransfer sets it, and so does loading a child whose infirmity is "2"; it
		/// is cleared after the dialog closes and on each selection change.
		/// </summary>
		private bool refuseToClaim; 
		/// <summary>
		/// Id of the spouse return, read from the engine in InitAdoptionExepenseMaximum; the
		/// CommitValue overloads write a second copy of each value there when returns are linked.
		/// </summary>
		private int parentSpouseId;
		/// <summary>
		/// Holds one entry per dependant row read by Init, plus any child added since. The list box
		/// shows only children with both names, so list positions and collection positions can
		/// differ.
		/// </summary>
		private ChildInfoCollection childInfos;
		/// <summary>
		/// Cap on the provincial adoption amount. It stays 0.0 for provinces outside the listed
		/// codes, so loaded provincial amounts clamp to 0.0 and any typed positive amount is
		/// rejected.
		/// </summary>
		private double maxProvAdoptionExpense;
		private System.Windows.Forms.GroupBox childInfoGroupBox;
		private System.Windows.Forms.GroupBox dateOfBirthGroupBox;
		private System.Windows.Forms.Label relationLabel;
		private System.Windows.Forms.Label netIncomeLabel;
		private System.Windows.Forms.TextBox netIncomeTextBox;
		private System.Windows.Forms.ComboBox relation;
		private System.Windows.Forms.Label sinLabel;
		private System.Windows.Forms.TextBox sinTextBox1;
		private System.Windows.Forms.TextBox sinTextBox2;
		private System.Windows.Forms.TextBox sinTextBox3;
		private System.Windows.Forms.GroupBox groupBoxCareAssistence;
		private System.Windows.Forms.RadioButton radioButtonInfDisabl;
		private System.Windows.Forms.RadioButton radioButtonInfBoth;
		private System.Windows.Forms.RadioButton radioButtonInfMed;
		private System.Windows.Forms.GroupBox dependantInfoGroupBox;
		private System.Windows.Forms.GroupBox addressGroupBox;
		private System.Windows.Forms.Label addressLabel;
		private System.Windows.Forms.TextBox addressTextBox;
		private System.Windows.Forms.Label infirmDescLabel;
		private System.Windows.Forms.TextBox infirmDescTextBox;
		private System.Windows.Forms.Button medExpButton;
		private System.Windows.Forms.TextBox medExpFed;
		private System.Windows.Forms.TextBox medExpProv;
		private System.Windows.Forms.Label label16;
		private System.Windows.Forms.Label label18;
		private System.Windows.Forms.GroupBox adoptionGroupBox;
		private System.Windows.Forms.TextBox adoptionAmountF;
		private System.Windows.Forms.Label adoptionLabel;
		private System.Windows.Forms.ListView careExpListView;
		private System.Windows.Forms.ColumnHeader columnHeader1;
		private System.Windows.Forms.ColumnHeader columnHeader2;
		private System.Windows.Forms.ColumnHeader columnHeader3;
		private System.Windows.Forms.Button editExpButton;
		private System.Windows.Forms.Button modifyExpButton;
		private System.Windows.Forms.Button delExpButton;
		private System.Windows.Forms.Button transferButton;
		private System.Windows.Forms.Label label20;
		private System.Windows.Forms.Label label21;
		private System.Windows.Forms.TextBox fedMedExpAmt;
		private System.Windows.Forms.TextBox provMedExpAmt;
		private System.Windows.Forms.CheckBox checkBoxInfAmount;
		private System.Windows.Forms.TextBox adoptionAmountP;
		private System.Windows.Forms.Label fedAdoptionLabel;
		private System.Windows.Forms.Label provAdoptionLabel;
		private System.ComponentModel.Container components = null;

		/// <summary>
		/// SetLanguageStrings runs after InitializeComponent because it overwrites the designer
		/// texts and lists. No data is loaded here; the caller must call Init.
		/// </summary>
		public ChildCare(global::ZenleRex.TaxEngine.TaxEngineManager taxEngine)
		{
			InitializeComponent();
			SetLanguageStrings();
			this.refuseToClaim = false;
			this.selectedChildIndex = -1;
			this._taxEngine = taxEngine;
			this.childInfos = new ChildInfoCollection();
		}

		private static Color kEmphasisColor = Color.LightSkyBlue;
		private static Color kTextBoxColor = System.Drawing.SystemColors.Window;

		/// <summary>
		/// The designer component container is disposed only on the Dispose(true) path, and only if
		/// one was created.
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

		#region Component Designer generated code
		/// <summary> 
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
            this.childListBox = new System.Windows.Forms.ListBox();
            this.childSelectionGroupBox = new System.Windows.Forms.GroupBox();
            this.removeButton = new System.Windows.Forms.Button();
            this.addButton = new System.Windows.Forms.Button();
            this.childInfoGroupBox = new System.Windows.Forms.GroupBox();
            this.groupBoxCareAssistence = new System.Windows.Forms.GroupBox();
            this.checkBoxInfAmount = new System.Windows.Forms.CheckBox();
            this.provMedExpAmt = new System.Windows.Forms.TextBox();
            this.fedMedExpAmt = new System.Windows.Forms.TextBox();
            this.label21 = new System.Windows.Forms.Label();
            this.label20 = new System.Windows.Forms.Label();
            this.transferButton = new System.Windows.Forms.Button();
            this.medExpProv = new System.Windows.Forms.TextBox();
            this.medExpButton = new System.Windows.Forms.Button();
            this.medExpFed = new System.Windows.Forms.TextBox();
            this.radioButtonInfMed = new System.Windows.Forms.RadioButton();
            this.radioButtonInfBoth = new System.Windows.Forms.RadioButton();
            this.radioButtonInfDisabl = new System.Windows.Forms.RadioButton();
            this.label16 = new System.Windows.Forms.Label();
            this.label18 = new System.Windows.Forms.Label();
            this.dependantInfoGroupBox = new System.Windows.Forms.GroupBox();
            this.sinTextBox1 = new System.Windows.Forms.TextBox();
            this.sinTextBox2 = new System.Windows.Forms.TextBox();
            this.sinTextBox3 = new System.Windows.Forms.TextBox();
            this.relation = new System.Windows.Forms.ComboBox();
            this.relationLabel = new System.Windows.Forms.Label();
            this.netIncomeTextBox = new System.Windows.Forms.TextBox();
            this.netIncomeLabel = new System.Windows.Forms.Label();
            this.sinLabel = new System.Windows.Forms.Label();
            this.dateOfBirthGroupBox = new System.Windows.Forms.GroupBox();
            this.yearTextBox = new System.Windows.Forms.TextBox();
            this.monthComboBox = new System.Windows.Forms.ComboBox();
            this.dayComboBox = new System.Windows.Forms.ComboBox();
            this.label19 = new System.Windows.Forms.Label();
            this.label17 = new System.Windows.Forms.Label();
            this.label15 = new System.Windows.Forms.Label();
            this.groupBoxCareExpenses = new System.Windows.Forms.GroupBox();
            this.delExpButton = new System.Windows.Forms.Button();
            this.modifyExpButton = new System.Windows.Forms.Button();
            this.editExpButton = new System.Windows.Forms.Button();
            this.careExpListView = new System.Windows.Forms.ListView();
            this.columnHeader1 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader2 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader3 = new System.Windows.Forms.ColumnHeader();
            this.adoptionGroupBox = new System.Windows.Forms.GroupBox();
            this.adoptionAmountP = new System.Windows.Forms.TextBox();
            this.adoptionAmountF = new System.Windows.Forms.TextBox();
            this.adoptionLabel = new System.Windows.Forms.Label();
            this.fedAdoptionLabel = new System.Windows.Forms.Label();
            this.provAdoptionLabel = new System.Windows.Forms.Label();
            this.addressGroupBox = new System.Windows.Forms.GroupBox();
            this.infirmDescTextBox = new System.Windows.Forms.TextBox();
            this.infirmDescLabel = new System.Windows.Forms.Label();
            this.addressTextBox = new System.Windows.Forms.TextBox();
            this.addressLabel = new System.Windows.Forms.Label();
            this.childSelectionGroupBox.SuspendLayout();
            this.childInfoGroupBox.SuspendLayout();
            this.groupBoxCareAssistence.SuspendLayout();
            this.dependantInfoGroupBox.SuspendLayout();
            this.dateOfBirthGroupBox.SuspendLayout();
            this.groupBoxCareExpenses.SuspendLayout();
            this.adoptionGroupBox.SuspendLayout();
            this.addressGroupBox.SuspendLayout();
            this.SuspendLayout();
            // 
            // childListBox
            // 
            this.childListBox.ItemHeight = 15;
            this.childListBox.Location = new System.Drawing.Point(8, 24);
            this.childListBox.Name = "childListBox";
            this.childListBox.Size = new System.Drawing.Size(128, 274);
            this.childListBox.TabIndex = 0;
            this.childListBox.SelectedIndexChanged += new System.EventHandler(this.OnChildListSelectedIndexChanged);
            // 
            // childSelectionGroupBox
            // 
            this.childSelectionGroupBox.Controls.Add(this.removeButton);
            this.childSelectionGroupBox.Controls.Add(this.childListBox);
            this.childSelectionGroupBox.Controls.Add(this.addButton);
            this.childSelectionGroupBox.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.childSelectionGroupBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.childSelectionGroupBox.ForeColor = System.Drawing.Color.Blue;
            this.childSelectionGroupBox.Location = new System.Drawing.Point(8, 16);
            this.childSelectionGroupBox.Name = "childSelectionGroupBox";
            this.childSelectionGroupBox.Size = new System.Drawing.Size(144, 360);
            this.childSelectionGroupBox.TabIndex = 1;
            this.childSelectionGroupBox.TabStop = false;
            this.childSelectionGroupBox.Text = "Child";
            // 
            // removeButton
            // 
            this.removeButton.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.removeButton.Location = new System.Drawing.Point(72, 320);
            this.removeButton.Name = "removeButton";
            this.removeButton.Size = new System.Drawing.Size(64, 23);
            this.removeButton.TabIndex = 3;
            this.removeButton.Text = "Remove";
            this.removeButton.Click += new System.EventHandler(this.OnRemoveButtonClick);
            // 
            // addButton
            // 
            this.addButton.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.addButton.Location = new System.Drawing.Point(8, 320);
            this.addButton.Name = "addButton";
            this.addButton.Size = new System.Drawing.Size(64, 23);
            this.addButton.TabIndex = 2;
            this.addButton.Text = "Add";
            this.addButton.Click += new System.EventHandler(this.OnAddButtonClick);
            // 
            // childInfoGroupBox
            // 
            this.childInfoGroupBox.Controls.Add(this.groupBoxCareAssistence);
            this.childInfoGroupBox.Controls.Add(this.dependantInfoGroupBox);
            this.childInfoGroupBox.Controls.Add(this.dateOfBirthGroupBox);
            this.childInfoGroupBox.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.childInfoGroupBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.childInfoGroupBox.ForeColor = System.Drawing.Color.Blue;
            this.childInfoGroupBox.Location = new System.Drawing.Point(152, 16);
            this.childInfoGroupBox.Name = "childInfoGroupBox";
            this.childInfoGroupBox.Size = new System.Drawing.Size(504, 360);
            this.childInfoGroupBox.TabIndex = 6;
            this.childInfoGroupBox.TabStop = false;
            this.childInfoGroupBox.Text = "Information care expenses";
            // 
            // groupBoxCareAssistence
            // 
            this.groupBoxCareAssistence.Controls.Add(this.checkBoxInfAmount);
            this.groupBoxCareAssistence.Controls.Add(this.provMedExpAmt);
            this.groupBoxCareAssistence.Controls.Add(this.fedMedExpAmt);
            this.groupBoxCareAssistence.Controls.Add(this.label21);
            this.groupBoxCareAssistence.Controls.Add(this.label20);
            this.groupBoxCareAssistence.Controls.Add(this.transferButton);
            this.groupBoxCareAssistence.Controls.Add(this.medExpProv);
            this.groupBoxCareAssistence.Controls.Add(this.medExpButton);
            this.groupBoxCareAssistence.Controls.Add(this.medExpFed);
            this.groupBoxCareAssistence.Controls.Add(this.radioButtonInfMed);
            this.groupBoxCareAssistence.Controls.Add(this.radioButtonInfBoth);
            this.groupBoxCareAssistence.Controls.Add(this.radioButtonInfDisabl);
            this.groupBoxCareAssistence.Controls.Add(this.label16);
            this.groupBoxCareAssistence.Controls.Add(this.label18);
            this.groupBoxCareAssistence.Location = new System.Drawing.Point(328, 0);
            this.groupBoxCareAssistence.Name = "groupBoxCareAssistence";
            this.groupBoxCareAssistence.Size = new System.Drawing.Size(176, 232);
            this.groupBoxCareAssistence.TabIndex = 15;
            this.groupBoxCareAssistence.TabStop = false;
            // 
            // checkBoxInfAmount
            // 
            this.checkBoxInfAmount.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.checkBoxInfAmount.Location = new System.Drawing.Point(96, 48);
            this.checkBoxInfAmount.Name = "checkBoxInfAmount";
            this.checkBoxInfAmount.Size = new System.Drawing.Size(78, 24);
            this.checkBoxInfAmount.TabIndex = 21;
            this.checkBoxInfAmount.Text = "checkBoxInfAmount";
            this.checkBoxInfAmount.Enabled = false;
            this.checkBoxInfAmount.Checked = false;
            this.checkBoxInfAmount.CheckedChanged += new System.EventHandler(this.OnCheckInfAmountChanged);
            // 
            // provMedExpAmt
            // 
            this.provMedExpAmt.Location = new System.Drawing.Point(87, 118);
            this.provMedExpAmt.Name = "provMedExpAmt";
            this.provMedExpAmt.ReadOnly = true;
            this.provMedExpAmt.Size = new System.Drawing.Size(78, 21);
            this.provMedExpAmt.TabIndex = 20;
            this.provMedExpAmt.Text = "";
            this.provMedExpAmt.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // fedMedExpAmt
            // 
            this.fedMedExpAmt.Location = new System.Drawing.Point(4, 118);
            this.fedMedExpAmt.Name = "fedMedExpAmt";
            this.fedMedExpAmt.ReadOnly = true;
            this.fedMedExpAmt.Size = new System.Drawing.Size(80, 21);
            this.fedMedExpAmt.TabIndex = 19;
            this.fedMedExpAmt.Text = "";
            this.fedMedExpAmt.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // label21
            // 
            this.label21.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label21.Location = new System.Drawing.Point(87, 100);
            this.label21.Name = "label21";
            this.label21.Size = new System.Drawing.Size(76, 23);
            this.label21.TabIndex = 18;
            this.label21.Text = "Provincial";
            // 
            // label20
            // 
            this.label20.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label20.Location = new System.Drawing.Point(4, 100);
            this.label20.Name = "label20";
            this.label20.Size = new System.Drawing.Size(80, 23);
            this.label20.TabIndex = 17;
            this.label20.Text = "Federal";
            // 
            // transferButton
            // 
            this.transferButton.Enabled = false;
            this.transferButton.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.transferButton.Location = new System.Drawing.Point(12, 76);
            this.transferButton.Name = "transferButton";
            this.transferButton.Size = new System.Drawing.Size(142, 23);
            this.transferButton.TabIndex = 16;
            this.transferButton.Text = "Additional medical expenses ...";
            this.transferButton.Click += new System.EventHandler(this.OnAdditionalClaimableMedExpenses);
            // 
            // medExpProv
            // 
            this.medExpProv.Location = new System.Drawing.Point(87, 200);
            this.medExpProv.Name = "medExpProv";
            this.medExpProv.ReadOnly = true;
            this.medExpProv.Size = new System.Drawing.Size(78, 21);
            this.medExpProv.TabIndex = 13;
            this.medExpProv.Text = "";
            this.medExpProv.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // medExpButton
            // 
            this.medExpButton.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.medExpButton.Location = new System.Drawing.Point(12, 158);
            this.medExpButton.Name = "medExpButton";
            this.medExpButton.Size = new System.Drawing.Size(142, 23);
            this.medExpButton.TabIndex = 12;
            this.medExpButton.Text = "Medical expenses...";
            this.medExpButton.Click += new System.EventHandler(this.OnMedicalExpensesClick);
            // 
            // medExpFed
            // 
            this.medExpFed.Location = new System.Drawing.Point(4, 200);
            this.medExpFed.Name = "medExpFed";
            this.medExpFed.ReadOnly = true;
            this.medExpFed.Size = new System.Drawing.Size(80, 21);
            this.medExpFed.TabIndex = 10;
            this.medExpFed.Text = "";
            this.medExpFed.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // radioButtonInfMed
            // 
            this.radioButtonInfMed.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.radioButtonInfMed.Location = new System.Drawing.Point(16, 48);
            this.radioButtonInfMed.Name = "radioButtonInfMed";
            this.radioButtonInfMed.Size = new System.Drawing.Size(82, 24);
            this.radioButtonInfMed.TabIndex = 2;
            this.radioButtonInfMed.Text = "Mental impairment";
            this.radioButtonInfMed.CheckedChanged += new System.EventHandler(this.OnInfirmChanged);
            // 
            // radioButtonInfBoth
            // 
            this.radioButtonInfBoth.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.radioButtonInfBoth.Location = new System.Drawing.Point(16, 26);
            this.radioButtonInfBoth.Name = "radioButtonInfBoth";
            this.radioButtonInfBoth.Size = new System.Drawing.Size(144, 24);
            this.radioButtonInfBoth.TabIndex = 1;
            this.radioButtonInfBoth.Text = "Mental impairment and dependency";
            this.radioButtonInfBoth.CheckedChanged += new System.EventHandler(this.OnInfirmChanged);
            // 
            // radioButtonInfDisabl
            // 
            this.radioButtonInfDisabl.Checked = true;
            this.radioButtonInfDisabl.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.radioButtonInfDisabl.Location = new System.Drawing.Point(16, 8);
            this.radioButtonInfDisabl.Name = "radioButtonInfDisabl";
            this.radioButtonInfDisabl.Size = new System.Drawing.Size(144, 24);
            this.radioButtonInfDisabl.TabIndex = 0;
            this.radioButtonInfDisabl.TabStop = true;
            this.radioButtonInfDisabl.Text = "Physical disability";
            this.radioButtonInfDisabl.CheckedChanged += new System.EventHandler(this.OnInfirmChanged);
            // 
            // label16
            // 
            this.label16.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label16.Location = new System.Drawing.Point(4, 182);
            this.label16.Name = "label16";
            this.label16.Size = new System.Drawing.Size(80, 23);
            this.label16.TabIndex = 14;
            this.label16.Text = "Federal";
            // 
            // label18
            // 
            this.label18.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label18.Location = new System.Drawing.Point(87, 182);
            this.label18.Name = "label18";
            this.label18.Size = new System.Drawing.Size(76, 23);
            this.label18.TabIndex = 15;
            this.label18.Text = "Provincial";
            // 
            // dependantInfoGroupBox
            // 
            this.dependantInfoGroupBox.Controls.Add(this.sinTextBox1);
            this.dependantInfoGroupBox.Controls.Add(this.sinTextBox2);
            this.dependantInfoGroupBox.Controls.Add(this.sinTextBox3);
            this.dependantInfoGroupBox.Controls.Add(this.relation);
            this.dependantInfoGroupBox.Controls.Add(this.relationLabel);
            this.dependantInfoGroupBox.Controls.Add(this.netIncomeTextBox);
            this.dependantInfoGroupBox.Controls.Add(this.netIncomeLabel);
            this.dependantInfoGroupBox.Controls.Add(this.sinLabel);
            this.dependantInfoGroupBox.Location = new System.Drawing.Point(184, 0);
            this.dependantInfoGroupBox.Name = "dependantInfoGroupBox";
            this.dependantInfoGroupBox.Size = new System.Drawing.Size(144, 136);
            this.dependantInfoGroupBox.TabIndex = 16;
            this.dependantInfoGroupBox.TabStop = false;
            // 
            // sinTextBox1
            // 
            this.sinTextBox1.Location = new System.Drawing.Point(40, 16);
            this.sinTextBox1.MaxLength = 3;
            this.sinTextBox1.Name = "sinTextBox1";
            this.sinTextBox1.Size = new System.Drawing.Size(32, 21);
            this.sinTextBox1.TabIndex = 12;
            this.sinTextBox1.Text = "";
            this.sinTextBox1.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.sinTextBox1.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.OnOnlyNumberKeyPress);
            this.sinTextBox1.TextChanged += new System.EventHandler(this.OnSinTextChanged);
            // 
            // sinTextBox2
            // 
            this.sinTextBox2.Location = new System.Drawing.Point(72, 16);
            this.sinTextBox2.MaxLength = 3;
            this.sinTextBox2.Name = "sinTextBox2";
            this.sinTextBox2.Size = new System.Drawing.Size(32, 21);
            this.sinTextBox2.TabIndex = 13;
            this.sinTextBox2.Text = "";
            this.sinTextBox2.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.sinTextBox2.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.OnOnlyNumberKeyPress);
            this.sinTextBox2.TextChanged += new System.EventHandler(this.OnSinTextChanged);
            // 
            // sinTextBox3
            // 
            this.sinTextBox3.Location = new System.Drawing.Point(104, 16);
            this.sinTextBox3.MaxLength = 3;
            this.sinTextBox3.Name = "sinTextBox3";
            this.sinTextBox3.Size = new System.Drawing.Size(32, 21);
            this.sinTextBox3.TabIndex = 14;
            this.sinTextBox3.Text = "";
            this.sinTextBox3.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.sinTextBox3.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.OnOnlyNumberKeyPress);
            this.sinTextBox3.TextChanged += new System.EventHandler(this.OnSinTextChanged);
            // 
            // relation
            // 
            this.relation.Items.AddRange(new object[] {
            "Brother/Sister",
            "Great aunt or uncle",
            "Great grand parent",
            "Grand aunt or uncle",
            "Grand son or daughter",
            "Grand parent",
            "Parent",
            "Son or daughter",
            "Child",
            "Niece or nephew",
            "Roommate",
            "Tenant",
            "Uncle or aunt",
            "Other",
            "Other person"});
            this.relation.Location = new System.Drawing.Point(8, 64);
            this.relation.Name = "relation";
            this.relation.Size = new System.Drawing.Size(128, 23);
            this.relation.TabIndex = 10;
            this.relation.Text = "none";
            this.relation.SelectedValueChanged += new System.EventHandler(this.OnRelationshipChanged);
            // 
            // relationLabel
            // 
            this.relationLabel.Location = new System.Drawing.Point(8, 48);
            this.relationLabel.Name = "relationLabel";
            this.relationLabel.Size = new System.Drawing.Size(88, 23);
            this.relationLabel.TabIndex = 7;
            this.relationLabel.Text = "Relationship";
            // 
            // netIncomeTextBox
            // 
            this.netIncomeTextBox.Location = new System.Drawing.Point(8, 104);
            this.netIncomeTextBox.Name = "netIncomeTextBox";
            this.netIncomeTextBox.Size = new System.Drawing.Size(128, 21);
            this.netIncomeTextBox.TabIndex = 9;
            this.netIncomeTextBox.Text = "";
            this.netIncomeTextBox.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.netIncomeTextBox.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.OnNetIncomeKeyPress);
            this.netIncomeTextBox.TextChanged += new System.EventHandler(this.OnNetIncomeTextChanged);
            // 
            // netIncomeLabel
            // 
            this.netIncomeLabel.Location = new System.Drawing.Point(8, 88);
            this.netIncomeLabel.Name = "netIncomeLabel";
            this.netIncomeLabel.Size = new System.Drawing.Size(88, 23);
            this.netIncomeLabel.TabIndex = 8;
            this.netIncomeLabel.Text = "Net income";
            // 
            // sinLabel
            // 
            this.sinLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.sinLabel.Location = new System.Drawing.Point(8, 16);
            this.sinLabel.Name = "sinLabel";
            this.sinLabel.Size = new System.Drawing.Size(40, 23);
            this.sinLabel.TabIndex = 11;
            this.sinLabel.Text = "SIN:";
            // 
            // dateOfBirthGroupBox
            // 
            this.dateOfBirthGroupBox.Controls.Add(this.yearTextBox);
            this.dateOfBirthGroupBox.Controls.Add(this.monthComboBox);
            this.dateOfBirthGroupBox.Controls.Add(this.dayComboBox);
            this.dateOfBirthGroupBox.Controls.Add(this.label19);
            this.dateOfBirthGroupBox.Controls.Add(this.label17);
            this.dateOfBirthGroupBox.Controls.Add(this.label15);
            this.dateOfBirthGroupBox.Location = new System.Drawing.Point(8, 24);
            this.dateOfBirthGroupBox.Name = "dateOfBirthGroupBox";
            this.dateOfBirthGroupBox.Size = new System.Drawing.Size(176, 112);
            this.dateOfBirthGroupBox.TabIndex = 6;
            this.dateOfBirthGroupBox.TabStop = false;
            this.dateOfBirthGroupBox.Text = "Date of birth";
            // 
            // yearTextBox
            // 
            this.yearTextBox.Location = new System.Drawing.Point(88, 16);
            this.yearTextBox.MaxLength = 4;
            this.yearTextBox.Name = "yearTextBox";
            this.yearTextBox.Size = new System.Drawing.Size(80, 21);
            this.yearTextBox.TabIndex = 1;
            this.yearTextBox.Text = "";
            this.yearTextBox.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.yearTextBox.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.notValueKeyPress);
            this.yearTextBox.TextChanged += new System.EventHandler(this.OnYearTextChanged);
            // 
            // monthComboBox
            // 
            this.monthComboBox.Location = new System.Drawing.Point(88, 40);
            this.monthComboBox.Name = "monthComboBox";
            this.monthComboBox.Size = new System.Drawing.Size(80, 23);
            this.monthComboBox.TabIndex = 3;
            this.monthComboBox.Text = "none";
            this.monthComboBox.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.OnBlockAllKeyBoardExceptCopy);
            this.monthComboBox.SelectedIndexChanged += new System.EventHandler(this.OnDOBMonthComboBoxIndexChanged);
            // 
            // dayComboBox
            // 
            this.dayComboBox.Items.AddRange(new object[] {
            "1",
            "2",
            "3",
            "4",
            "5",
            "6",
            "7",
            "8",
            "9",
            "10",
            "11",
            "12",
            "13",
            "14",
            "15",
            "16",
            "17",
            "18",
            "19",
            "20",
            "21",
            "22",
            "23",
            "24",
            "25",
            "26",
            "27",
            "28",
            "29",
            "30",
            "31"});
            this.dayComboBox.Location = new System.Drawing.Point(88, 72);
            this.dayComboBox.Name = "dayComboBox";
            this.dayComboBox.Size = new System.Drawing.Size(80, 23);
            this.dayComboBox.TabIndex = 5;
            this.dayComboBox.Text = "none";
            this.dayComboBox.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.OnBlockAllKeyBoardExceptCopy);
            this.dayComboBox.SelectedIndexChanged += new System.EventHandler(this.OnDOBDayComboBoxIndexChanged);
            // 
            // label19
            // 
            this.label19.Location = new System.Drawing.Point(2, 72);
            this.label19.Name = "label19";
            this.label19.Size = new System.Drawing.Size(96, 32);
            this.label19.TabIndex = 4;
            this.label19.Text = "  Day";
            // 
            // label17
            // 
            this.label17.Location = new System.Drawing.Point(2, 42);
            this.label17.Name = "label17";
            this.label17.Size = new System.Drawing.Size(96, 30);
            this.label17.TabIndex = 2;
            this.label17.Text = "  Month";
            // 
            // label15
            // 
            this.label15.Location = new System.Drawing.Point(2, 20);
            this.label15.Name = "label15";
            this.label15.TabIndex = 0;
            this.label15.Text = "  Year";
            // 
            // groupBoxCareExpenses
            // 
            this.groupBoxCareExpenses.Controls.Add(this.delExpButton);
            this.groupBoxCareExpenses.Controls.Add(this.modifyExpButton);
            this.groupBoxCareExpenses.Controls.Add(this.editExpButton);
            this.groupBoxCareExpenses.Controls.Add(this.careExpListView);
            this.groupBoxCareExpenses.Controls.Add(this.adoptionGroupBox);
            this.groupBoxCareExpenses.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.groupBoxCareExpenses.ForeColor = System.Drawing.Color.Blue;
            this.groupBoxCareExpenses.Location = new System.Drawing.Point(160, 248);
            this.groupBoxCareExpenses.Name = "groupBoxCareExpenses";
            this.groupBoxCareExpenses.Size = new System.Drawing.Size(496, 128);
            this.groupBoxCareExpenses.TabIndex = 7;
            this.groupBoxCareExpenses.TabStop = false;
            this.groupBoxCareExpenses.Text = "Care expenses";
            // 
            // delExpButton
            // 
            this.delExpButton.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.delExpButton.Location = new System.Drawing.Point(265, 100);
            this.delExpButton.Name = "delExpButton";
            this.delExpButton.TabIndex = 14;
            this.delExpButton.Text = "Remove";
            this.delExpButton.Click += new System.EventHandler(this.OnDelButtonClick);
            // 
            // modifyExpButton
            // 
            this.modifyExpButton.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.modifyExpButton.Location = new System.Drawing.Point(143, 100);
            this.modifyExpButton.Name = "modifyExpButton";
            this.modifyExpButton.TabIndex = 13;
            this.modifyExpButton.Text = "Modify";
            this.modifyExpButton.Click += new System.EventHandler(this.OnModifyButtonClick);
            // 
            // editExpButton
            // 
            this.editExpButton.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.editExpButton.Location = new System.Drawing.Point(15, 101);
            this.editExpButton.Name = "editExpButton";
            this.editExpButton.TabIndex = 12;
            this.editExpButton.Text = "Add";
            this.editExpButton.Click += new System.EventHandler(this.OnAddCareExpenseClick);
            // 
            // careExpListView
            // 
            this.careExpListView.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.careExpListView.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader1,
            this.columnHeader2,
            this.columnHeader3});
            this.careExpListView.ForeColor = System.Drawing.Color.Blue;
            this.careExpListView.FullRowSelect = true;
            this.careExpListView.GridLines = true;
            this.careExpListView.Location = new System.Drawing.Point(6, 20);
            this.careExpListView.MultiSelect = false;
            this.careExpListView.Name = "careExpListView";
            this.careExpListView.Size = new System.Drawing.Size(364, 75);
            this.careExpListView.TabIndex = 11;
            this.careExpListView.View = System.Windows.Forms.View.Details;
            this.careExpListView.SelectedIndexChanged += new System.EventHandler(this.OnListViewSelectedIndexChanged);
            // 
            // columnHeader1
            // 
            this.columnHeader1.Text = "Care expenses";
            this.columnHeader1.Width = 80;
            // 
            // columnHeader2
            // 
            this.columnHeader2.Text = "Organization";
            this.columnHeader2.Width = 249;
            // 
            // columnHeader3
            // 
            this.columnHeader3.Text = "Board No. (if any)";
            this.columnHeader3.Width = 80;
            // 
            // adoptionGroupBox
            // 
            this.adoptionGroupBox.Controls.Add(this.adoptionAmountP);
            this.adoptionGroupBox.Controls.Add(this.adoptionAmountF);
            this.adoptionGroupBox.Controls.Add(this.adoptionLabel);
            this.adoptionGroupBox.Controls.Add(this.fedAdoptionLabel);
            this.adoptionGroupBox.Controls.Add(this.provAdoptionLabel);
            this.adoptionGroupBox.Location = new System.Drawing.Point(376, 0);
            this.adoptionGroupBox.Name = "adoptionGroupBox";
            this.adoptionGroupBox.Size = new System.Drawing.Size(120, 128);
            this.adoptionGroupBox.TabIndex = 10;
            this.adoptionGroupBox.TabStop = false;
            // 
            // adoptionAmountP
            // 
            this.adoptionAmountP.Location = new System.Drawing.Point(4, 101);
            this.adoptionAmountP.Name = "adoptionAmountP";
            this.adoptionAmountP.Size = new System.Drawing.Size(102, 21);
            this.adoptionAmountP.TabIndex = 16;
            this.adoptionAmountP.Text = "";
            this.adoptionAmountP.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.adoptionAmountP.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.OnProvAdoptionKeyPress);
            this.adoptionAmountP.TextChanged += new System.EventHandler(this.OnAdoptionOfProvTextChanged);
            // 
            // adoptionAmountF
            // 
            this.adoptionAmountF.Location = new System.Drawing.Point(4, 55);
            this.adoptionAmountF.Name = "adoptionAmountF";
            this.adoptionAmountF.Size = new System.Drawing.Size(103, 21);
            this.adoptionAmountF.TabIndex = 3;
            this.adoptionAmountF.Text = "";
            this.adoptionAmountF.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.adoptionAmountF.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.OnDataOfDecimalPointKeypress);
            this.adoptionAmountF.TextChanged += new System.EventHandler(this.OnAdoptionOfFedTextChanged);
            // 
            // adoptionLabel
            // 
            this.adoptionLabel.Location = new System.Drawing.Point(2, 12);
            this.adoptionLabel.Name = "adoptionLabel";
            this.adoptionLabel.Size = new System.Drawing.Size(111, 24);
            this.adoptionLabel.TabIndex = 4;
            this.adoptionLabel.Text = "Adoption expenses";
            // 
            // fedAdoptionLabel
            // 
            this.fedAdoptionLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.fedAdoptionLabel.Location = new System.Drawing.Point(4, 39);
            this.fedAdoptionLabel.Name = "fedAdoptionLabel";
            this.fedAdoptionLabel.Size = new System.Drawing.Size(80, 23);
            this.fedAdoptionLabel.TabIndex = 15;
            this.fedAdoptionLabel.Text = "Federal";
            // 
            // provAdoptionLabel
            // 
            this.provAdoptionLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.provAdoptionLabel.Location = new System.Drawing.Point(4, 84);
            this.provAdoptionLabel.Name = "provAdoptionLabel";
            this.provAdoptionLabel.Size = new System.Drawing.Size(95, 23);
            this.provAdoptionLabel.TabIndex = 17;
            this.provAdoptionLabel.Text = "Provincial";
            // 
            // addressGroupBox
            // 
            this.addressGroupBox.Controls.Add(this.infirmDescTextBox);
            this.addressGroupBox.Controls.Add(this.infirmDescLabel);
            this.addressGroupBox.Controls.Add(this.addressTextBox);
            this.addressGroupBox.Controls.Add(this.addressLabel);
            this.addressGroupBox.ForeColor = System.Drawing.Color.Blue;
            this.addressGroupBox.Location = new System.Drawing.Point(160, 152);
            this.addressGroupBox.Name = "addressGroupBox";
            this.addressGroupBox.Size = new System.Drawing.Size(320, 96);
            this.addressGroupBox.TabIndex = 8;
            this.addressGroupBox.TabStop = false;
            // 
            // infirmDescTextBox
            // 
            this.infirmDescTextBox.Location = new System.Drawing.Point(8, 64);
            this.infirmDescTextBox.Name = "infirmDescTextBox";
            this.infirmDescTextBox.Size = new System.Drawing.Size(304, 20);
            this.infirmDescTextBox.TabIndex = 11;
            this.infirmDescTextBox.Text = "";
            this.infirmDescTextBox.TextChanged += new System.EventHandler(this.OnInfirmDescTextChanged);
            // 
            // infirmDescLabel
            // 
            this.infirmDescLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.infirmDescLabel.ForeColor = System.Drawing.Color.Blue;
            this.infirmDescLabel.Location = new System.Drawing.Point(8, 48);
            this.infirmDescLabel.Name = "infirmDescLabel";
            this.infirmDescLabel.Size = new System.Drawing.Size(304, 23);
            this.infirmDescLabel.TabIndex = 10;
            this.infirmDescLabel.Text = "Infirmity description";
            // 
            // addressTextBox
            // 
            this.addressTextBox.Location = new System.Drawing.Point(8, 24);
            this.addressTextBox.Name = "addressTextBox";
            this.addressTextBox.Size = new System.Drawing.Size(304, 20);
            this.addressTextBox.TabIndex = 9;
            this.addressTextBox.Text = "";
            this.addressTextBox.TextChanged += new System.EventHandler(this.OnAddressTextChanged);
            // 
            // addressLabel
            // 
            this.addressLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.addressLabel.ForeColor = System.Drawing.Color.Blue;
            this.addressLabel.Location = new System.Drawing.Point(8, 8);
            this.addressLabel.Name = "addressLabel";
            this.addressLabel.Size = new System.Drawing.Size(304, 23);
            this.addressLabel.TabIndex = 8;
            this.addressLabel.Text = "Address";
            // 
            // ChildCare
            // 
            this.BackColor = System.Drawing.SystemColors.Control;
            this.Controls.Add(this.groupBoxCareExpenses);
            this.Controls.Add(this.addressGroupBox);
            this.Controls.Add(this.childInfoGroupBox);
            this.Controls.Add(this.childSelectionGroupBox);
            this.Name = "ChildCare";
            this.Size = new System.Drawing.Size(664, 400);
            this.childSelectionGroupBox.ResumeLayout(false);
            this.childInfoGroupBox.ResumeLayout(false);
            this.groupBoxCareAssistence.ResumeLayout(false);
            this.dependantInfoGroupBox.ResumeLayout(false);
            this.dateOfBirthGroupBox.ResumeLayout(false);
            this.groupBoxCareExpenses.ResumeLayout(false);
            this.adoptionGroupBox.ResumeLayout(false);
            this.addressGroupBox.ResumeLayout(false);
            this.ResumeLayout(false);

		}
		#endregion

		#region Data initialization function
		/// <summary>
		/// Writes one cell of a table row to the current return. When returns are linked, it writes
		/// the same value to the spouse return named by parentSpouseId, using whatever id
		/// InitAdoptionExepenseMaximum last stored.
		/// </summary>
		private void CommitValue(string section, string index, int depIndex, object val)
		{
			this._taxEngine.SetData(section, index, depIndex, val);
			if(this._taxEngine.IsLinkedReturns)
			{
				this._taxEngine.SetData(this.parentSpouseId, section, index, depIndex, val);
			}
		}
		/// <summary>
		/// Performs the same two-return write for a cell addressed without a row index, as used for
		/// the count fields in the PROTECTED_B table.
		/// </summary>
		private void CommitValue(string section, string index, object val)
		{
			this._taxEngine.SetData(section, index, val);
			if(this._taxEngine.IsLinkedReturns)
			{
				this._taxEngine.SetData(this.parentSpouseId, section, index, val);
			}
		}

		/// <summary>
		/// Writes every named child and its care expenses back to the engine in one transaction.
		/// Children are packed into consecutive dependant rows, so a child skipped for a missing
		/// name leaves no gap, and expenses are packed into one list shared by all children.
		/// Example: with three children where the second has no last name, the first and third
		/// become dependant rows 0 and 1.
		/// </summary>
		public void CommitChanges()
		{
			this._taxEngine.StartTransaction();

		// delete all values in ChildCareExpense and Dependant
			if (this.dataHasChanged){
				// The row count is read before any write, so the loop covers every row from the
				// previous save; only the name, birth date and infirmity cells are blanked.
				int oldNumOfDeps = this._taxEngine.RowCount(TaxConst.DEPENDANT_TAB);
				for(int i = 0; i < oldNumOfDeps; ++i){
					this.CommitValue(TaxConst.DEPENDANT_TAB, TaxConst.DEP_FIRST_NAME, i, "");
					this.CommitValue(TaxConst.DEPENDANT_TAB, TaxConst.DEP_DATE_OF_BIRTH, i, "");
					this.CommitValue(TaxConst.DEPENDANT_TAB, TaxConst.DEP_CHILD_FIRST_NAME, i, "");
					this.CommitValue(TaxConst.DEPENDANT_TAB, TaxConst.DEP_CHILD_LAST_NAME, i, "");
					this.CommitValue(TaxConst.DEPENDANT_TAB, TaxConst.DEP_INFIRM, i, "");
				}
				// Expense rows are cleared to an empty child name and a 0.0 amount, and Init skips
				// rows like these when it reads them back.
				int numOfExpenses = this._taxEngine.RowCount(TaxConst.DEP_CC_EXPENSE_TAB);
				for(int i = 0; i < numOfExpenses; ++i){
					this.CommitValue(TaxConst.DEP_CC_EXPENSE_TAB, TaxConst.DEP_CHILD_FIRST_NAME, i, "");
					this.CommitValue(TaxConst.DEP_CC_EXPENSE_TAB, TaxConst.DEP_EXPENSE, i, 0.0);
					this.CommitValue(TaxConst.DEP_CC_EXPENSE_TAB, TaxConst.DEP_ORGANIZATION, i, "");
					this.CommitValue(TaxConst.DEP_CC_EXPENSE_TAB, TaxConst.DEP_BOARD_NUM, i, "");
				}
			}
			// tmpExpenseCount holds the next dependant row to write and i_expense the next
			// care-expense row, which is shared across all children.
			int tmpExpenseCount = 0;
			int i_expense = 0;
			// Ensures the over-limit error is reported at most once per commit, however many
			// expenses are dropped.
			bool overChildExpenseCount = false;
			for(int i_child = 0 ; i_child < this.childInfos.Count ; i_child++){
				// Only children with both a first and a last name are saved; the rest, including
				// blank rows that Init loaded, are dropped together with their expenses.
				if(this.childInfos[i_child].firstName.Length > 0 && this.childInfos[i_child].lastName.Length > 0){
	// put out each child information
					this.CommitValue(TaxConst.DEPENDANT_TAB, TaxConst.DEP_FIRST_NAME, tmpExpenseCount, this.childInfos[i_child].firstName + " " + this.childInfos[i_child].lastName);
					this.CommitValue(TaxConst.DEPENDANT_TAB, TaxConst.DEP_CHILD_FIRST_NAME, tmpExpenseCount, this.childInfos[i_child].firstName);
					this.CommitValue(TaxConst.DEPENDANT_TAB, TaxConst.DEP_CHILD_LAST_NAME, tmpExpenseCount, this.childInfos[i_child].lastName);
					this.CommitValue(TaxConst.DEPENDANT_TAB, TaxConst.DEP_DATE_OF_BIRTH, tmpExpenseCount, this.childInfos[i_child].dob);
					this.CommitValue(TaxConst.DEPENDANT_TAB, TaxConst.DEP_NET_INCOME, tmpExpenseCount, this.childInfos[i_child].netIncome);
					this.CommitValue(TaxConst.DEPENDANT_TAB, TaxConst.DEP_ADOPTION_EXP_FED, tmpExpenseCount, this.childInfos[i_child].adoption);
					this.CommitValue(TaxConst.DEPENDANT_TAB, TaxConst.DEP_ADOPTION_EXP_PROV, tmpExpenseCount, this.childInfos[i_child].adoptionP);
					this.CommitValue(TaxConst.DEPENDANT_TAB, TaxConst.DEP_MEDICAL_EXP_FED, tmpExpenseCount, this.childInfos[i_child].medicalExp_F);
					this.CommitValue(TaxConst.DEPENDANT_TAB, TaxConst.DEP_MEDICAL_EXP_PROV, tmpExpenseCount, this.childInfos[i_child].medicalExp_P);
					this.CommitValue(TaxConst.DEPENDANT_TAB, TaxConst.DEP_MEDICAL_EXP_A, tmpExpenseCount, this.childInfos[i_child].medicalExpA);
					this.CommitValue(TaxConst.DEPENDANT_TAB, TaxConst.DEP_MEDICAL_EXP_V, tmpExpenseCount, this.childInfos[i_child].medicalExpV);
					this.CommitValue(TaxConst.DEPENDANT_TAB, TaxConst.DEP_MEDICAL_EXP_M, tmpExpenseCount, this.childInfos[i_child].medicalExpM);
					this.CommitValue(TaxConst.DEPENDANT_TAB, TaxConst.DEP_MEDICAL_EXP_O, tmpExpenseCount, this.childInfos[i_child].medicalExpO);
					this.CommitValue(TaxConst.DEPENDANT_TAB, TaxConst.DEP_INFIRM, tmpExpenseCount, this.childInfos[i_child].infirm);
					this.CommitValue(TaxConst.DEPENDANT_TAB, TaxConst.DEP_SIN, tmpExpenseCount, this.childInfos[i_child].sin);
					this.CommitValue(TaxConst.DEPENDANT_TAB, TaxConst.DEP_ADDRESS, tmpExpenseCount, this.childInfos[i_child].address);
					this.CommitValue(TaxConst.DEPENDANT_TAB, TaxConst.DEP_INFIRM_DESC, tmpExpenseCount, this.childInfos[i_child].infirmDesc);
					this.CommitValue(TaxConst.DEPENDANT_TAB, TaxConst.DEP_RELATION, tmpExpenseCount, this.childInfos[i_child].relation);

					// The transfer flag is written as a string. With linked returns the spouse
					// return gets the opposite value, so only one of the two returns marks the
					// transfer as claimable for this row. The line amounts go through SetData
					// directly and reach only the current return.
					if(this.childInfos[i_child].transfer.canClaimIt){
						this._taxEngine.SetData(TaxConst.DEPENDANT_TAB, TaxConst.DEP_CAN_CLAIM_TRANSFER, tmpExpenseCount, "true");
						if(this._taxEngine.IsLinkedReturns)
						{
							this._taxEngine.SetData(this.parentSpouseId, TaxConst.DEPENDANT_TAB, TaxConst.DEP_CAN_CLAIM_TRANSFER, tmpExpenseCount, "false");
						}
						this._taxEngine.SetData(TaxConst.DEPENDANT_TAB, TaxConst.DEP_FED_TRANSFER_546_546_LINE2, tmpExpenseCount, this.childInfos[i_child].transfer.fedLine2);
						this._taxEngine.SetData(TaxConst.DEPENDANT_TAB, TaxConst.DEP_FED_TRANSFER_546_546_LINE4, tmpExpenseCount, this.childInfos[i_child].transfer.fedLine4);
						this._taxEngine.SetData(TaxConst.DEPENDANT_TAB, TaxConst.DEP_FED_TRANSFER_546_546_LINE6, tmpExpenseCount, this.childInfos[i_child].transfer.fedLine6);
						this._taxEngine.SetData(TaxConst.DEPENDANT_TAB, TaxConst.DEP_PROV_TRANSFER_LINE2, tmpExpenseCount, this.childInfos[i_child].transfer.provLine2);
						this._taxEngine.SetData(TaxConst.DEPENDANT_TAB, TaxConst.DEP_PROV_TRANSFER_LINE4, tmpExpenseCount, this.childInfos[i_child].transfer.provLine4);
						this._taxEngine.SetData(TaxConst.DEPENDANT_TAB, TaxConst.DEP_PROV_TRANSFER_LINE6, tmpExpenseCount, this.childInfos[i_child].transfer.provLine6);
					}
					else {
						// When there is no claim, the six line amounts are zeroed so that values
						// from an earlier claim do not stay in the row.
						this._taxEngine.SetData(TaxConst.DEPENDANT_TAB, TaxConst.DEP_CAN_CLAIM_TRANSFER, tmpExpenseCount, "false");
						if(this._taxEngine.IsLinkedReturns)
						{
							this._taxEngine.SetData(this.parentSpouseId, TaxConst.DEPENDANT_TAB, TaxConst.DEP_CAN_CLAIM_TRANSFER, tmpExpenseCount, "true");
						}
						this._taxEngine.SetData(TaxConst.DEPENDANT_TAB, TaxConst.DEP_FED_TRANSFER_546_546_LINE2, tmpExpenseCount, 0.0);
						this._taxEngine.SetData(TaxConst.DEPENDANT_TAB, TaxConst.DEP_FED_TRANSFER_546_546_LINE4, tmpExpenseCount, 0.0);
						this._taxEngine.SetData(TaxConst.DEPENDANT_TAB, TaxConst.DEP_FED_TRANSFER_546_546_LINE6, tmpExpenseCount, 0.0);
						this._taxEngine.SetData(TaxConst.DEPENDANT_TAB, TaxConst.DEP_PROV_TRANSFER_LINE2, tmpExpenseCount, 0.0);
						this._taxEngine.SetData(TaxConst.DEPENDANT_TAB, TaxConst.DEP_PROV_TRANSFER_LINE4, tmpExpenseCount, 0.0);
						this._taxEngine.SetData(TaxConst.DEPENDANT_TAB, TaxConst.DEP_PROV_TRANSFER_LINE6, tmpExpenseCount, 0.0);
					}
					// The counter advances before the expense loop, because expense rows identify
					// their child by first name, not by this row index.
					tmpExpenseCount++;
	// put out each child expense information
					for(int i = 0 ; i < this.childInfos[i_child].Expenses.Count ; i++){
						// Zero-amount expenses are skipped. At most 30 expense rows are written,
						// at indexes 0 through 29; a nonzero expense that arrives once i_expense
						// reaches 30 is dropped. Example: children with 20 and 15 nonzero expenses
						// write 30 rows, and the last 5 of the second child are dropped.
						if(this.childInfos[i_child].Expenses[i].Exp != 0.0 && i_expense <= 29){
							this.CommitValue(TaxConst.DEP_CC_EXPENSE_TAB, TaxConst.DEP_CHILD_FIRST_NAME, i_expense, this.childInfos[i_child].firstName);
							this.CommitValue(TaxConst.DEP_CC_EXPENSE_TAB, TaxConst.DEP_EXPENSE, i_expense, this.childInfos[i_child].Expenses[i].Exp);
							this.CommitValue(TaxConst.DEP_CC_EXPENSE_TAB, TaxConst.DEP_ORGANIZATION, i_expense, this.childInfos[i_child].Expenses[i].Org);
							this.CommitValue(TaxConst.DEP_CC_EXPENSE_TAB, TaxConst.DEP_BOARD_NUM, i_expense, this.childInfos[i_child].Expenses[i].Board);
							i_expense++;
						}else if(this.childInfos[i_child].Expenses[i].Exp != 0.0 && overChildExpenseCount == false){
							// Reported only once through overChildExpenseCount; the dropped
							// expenses stay in childInfos but are not saved.
							this._taxEngine.ReportError(TaxEngine.TaxEngineSeverity.Error, TaxEngine.MSGID.IDS_S_Error_MAXChildCareExpenses);
							overChildExpenseCount = true;
						}
					}
				}
			}
			// Ends the transaction started at the top, so all the clears and writes above are
			// committed together.
			this._taxEngine.CommitTransaction();
		}
		#endregion

		/// <summary>
		/// Reads the spouse return id, then sets the provincial adoption cap and the box's
		/// visibility from the engine's province code. For the six listed codes the provincial box
		/// is shown, and it is made read-only for an unmarried filer so that
		/// OnAdoptionOfFedTextChanged fills it from the federal amount. For any other code the box
		/// and its label are hidden and the cap stays 0.0.
		/// </summary>
		private void InitAdoptionExepenseMaximum()
		{
			// Stored here rather than in the constructor, so the spouse writes in CommitValue
			// depend on Init having run.
			this.parentSpouseId = this._taxEngine.SpouseReturnId;
			string provinceCode = _taxEngine.ProvSymbol;
			this.maxProvAdoptionExpense = 0.0;
			if(provinceCode.Equals("BC") || provinceCode.Equals("AB") || provinceCode.Equals("MB") || provinceCode.Equals("ON") || provinceCode.Equals("NL") || provinceCode.Equals("YT")){
				this.adoptionAmountP.Visible = true;
				if(!_taxEngine.IsMaried){
					this.adoptionAmountP.ReadOnly = true;
				}
				if(provinceCode.Equals("BC")){
					this.maxProvAdoptionExpense = TaxEngine.TaxGlobalContants.AdoptionExpBCMax;
				}else if(provinceCode.Equals("AB")){
					this.maxProvAdoptionExpense = TaxEngine.TaxGlobalContants.AdoptionExpABMax;
				}else if(provinceCode.Equals("MB")){
					this.maxProvAdoptionExpense = TaxEngine.TaxGlobalContants.AdoptionExpMBMax;
				}else if(provinceCode.Equals("ON")){
					this.maxProvAdoptionExpense = TaxEngine.TaxGlobalContants.AdoptionExpONMax;
				}else if(provinceCode.Equals("NL")){
					this.maxProvAdoptionExpense = TaxEngine.TaxGlobalContants.AdoptionExpNLMax;
				}else if(provinceCode.Equals("YT")){
					this.maxProvAdoptionExpense = TaxEngine.TaxGlobalContants.AdoptionExpYTMax;
				}
			}else{
				this.adoptionAmountP.Visible = false;
				// OnAdoptionOfFedTextChanged checks this label's visibility to decide whether a
				// provincial amount applies.
				this.provAdoptionLabel.Visible = false;
			}
		}

		/// <summary>
		/// Rebuilds childInfos from the engine's dependant and care-expense tables and resets the
		/// controls. Every dependant row gets a ChildInfo, named or not, so right after loading,
		/// collection index i matches engine row i; only named children are listed. The method ends
		/// by selecting the first listed child and forcing a refresh with a null sender.
		/// </summary>
		public void Init()
		{
			// Must run first, because it sets the parentSpouseId used by the CommitValue calls
			// below and the cap used to clamp adoptionP.
			this.InitAdoptionExepenseMaximum();
			this.SetInfoDataGroupStatus(false);
			this.childListBox.Items.Clear();
			this.dataHasChanged = false;
			this.removeButton.Enabled = false;
			int i;
			string tmp;
			int numberOfChild = this._taxEngine.RowCount(TaxConst.DEPENDANT_TAB);
			// Records the number of dependant rows read, in both returns when they are linked.
			this.CommitValue(TaxConst.PROTECTED_B_TAB, TaxConst.PB_NUM_OF_CHILD_CARE, numberOfChild);
			this.childInfos = new ChildInfoCollection();
			// All entries are created before any list box item is added. Setting SelectedIndex in
			// the next loop raises the selection handler, which looks children up in this
			// collection.
			for (i = 0; i < numberOfChild; i++){
				this.childInfos.Add(new ChildInfo("", ""));
			}
			int day, month;
			for(i = 0; i < numberOfChild ; i++){
				this.childInfos[i].firstName = this._taxEngine.GetData(TaxConst.DEPENDANT_TAB, TaxConst.DEP_CHILD_FIRST_NAME, i).ToString();
				this.childInfos[i].lastName = this._taxEngine.GetData(TaxConst.DEPENDANT_TAB, TaxConst.DEP_CHILD_LAST_NAME, i).ToString();
				this.childInfos[i].netIncome = this._taxEngine.GetValue(TaxConst.DEPENDANT_TAB, TaxConst.DEP_NET_INCOME, i);
				this.childInfos[i].adoption = this._taxEngine.GetValue(TaxConst.DEPENDANT_TAB, TaxConst.DEP_ADOPTION_EXP_FED, i);
				this.childInfos[i].adoptionP = this._taxEngine.GetValue(TaxConst.DEPENDANT_TAB, TaxConst.DEP_ADOPTION_EXP_PROV, i);
				// Clamps a stored provincial adoption amount to the current province cap. Example:
				// a stored 12000.00 against a cap of 10000.00 loads as 10000.00, and against a cap
				// of 0.0 it loads as 0.0.
				if(this.childInfos[i].adoptionP > this.maxProvAdoptionExpense){
					this.childInfos[i].adoptionP = this.maxProvAdoptionExpense;
				}
				this.childInfos[i].medicalExp_F = this._taxEngine.GetValue(TaxConst.DEPENDANT_TAB, TaxConst.DEP_MEDICAL_EXP_FED, i);
				this.childInfos[i].medicalExp_P = this._taxEngine.GetValue(TaxConst.DEPENDANT_TAB, TaxConst.DEP_MEDICAL_EXP_PROV, i);
				this.childInfos[i].medicalExpA = this._taxEngine.GetValue(TaxConst.DEPENDANT_TAB, TaxConst.DEP_MEDICAL_EXP_A, i);
				this.childInfos[i].medicalExpV = this._taxEngine.GetValue(TaxConst.DEPENDANT_TAB, TaxConst.DEP_MEDICAL_EXP_V, i);
				this.childInfos[i].medicalExpM = this._taxEngine.GetValue(TaxConst.DEPENDANT_TAB, TaxConst.DEP_MEDICAL_EXP_M, i);
				this.childInfos[i].medicalExpO = this._taxEngine.GetValue(TaxConst.DEPENDANT_TAB, TaxConst.DEP_MEDICAL_EXP_O, i);

				// The transfer lines are read only when the flag string is exactly "true";
				// otherwise the fresh DependTrsfer keeps canClaimIt false and all lines at zero.
				if(this._taxEngine.GetString(TaxConst.DEPENDANT_TAB, TaxConst.DEP_CAN_CLAIM_TRANSFER, i).Equals("true")){
					this.childInfos[i].transfer.canClaimIt = true;
					this.childInfos[i].transfer.fedLine2 = this._taxEngine.GetValue(TaxConst.DEPENDANT_TAB, TaxConst.DEP_FED_TRANSFER_546_546_LINE2, i);
					this.childInfos[i].transfer.fedLine4 = this._taxEngine.GetValue(TaxConst.DEPENDANT_TAB, TaxConst.DEP_FED_TRANSFER_546_546_LINE4, i);
					this.childInfos[i].transfer.fedLine6 = this._taxEngine.GetValue(TaxConst.DEPENDANT_TAB, TaxConst.DEP_FED_TRANSFER_546_546_LINE6, i);
					this.childInfos[i].transfer.provLine2 = this._taxEngine.GetValue(TaxConst.DEPENDANT_TAB, TaxConst.DEP_PROV_TRANSFER_LINE2, i);
					this.childInfos[i].transfer.provLine4 = this._taxEngine.GetValue(TaxConst.DEPENDANT_TAB, TaxConst.DEP_PROV_TRANSFER_LINE4, i);
					this.childInfos[i].transfer.provLine6 = this._taxEngine.GetValue(TaxConst.DEPENDANT_TAB, TaxConst.DEP_PROV_TRANSFER_LINE6, i);
				}
				
				this.childInfos[i].infirm = this._taxEngine.GetData(TaxConst.DEPENDANT_TAB, TaxConst.DEP_INFIRM, i).ToString();
				// An empty infirmity loads as "0", the code that selects the physical-disability
				// button.
				if(this.childInfos[i].infirm.Length == 0){
					this.childInfos[i].infirm = "0";
				}

				this.childInfos[i].sin = this._taxEngine.GetData(TaxConst.DEPENDANT_TAB, TaxConst.DEP_SIN, i).ToString();
				this.childInfos[i].address = this._taxEngine.GetData(TaxConst.DEPENDANT_TAB, TaxConst.DEP_ADDRESS, i).ToString();
				this.childInfos[i].infirmDesc = this._taxEngine.GetData(TaxConst.DEPENDANT_TAB, TaxConst.DEP_INFIRM_DESC, i).ToString();
				this.childInfos[i].dob = this._taxEngine.GetData(TaxConst.DEPENDANT_TAB, TaxConst.DEP_DATE_OF_BIRTH, i).ToString();
				this.childInfos[i].relation = this._taxEngine.GetData(TaxConst.DEPENDANT_TAB, TaxConst.DEP_RELATION, i).ToString();

				// Each named child is selected as it is added, which raises
				// OnChildListSelectedIndexChanged with that child's data.
				if(this.childInfos[i].firstName.Length > 0 && this.childInfos[i].lastName.Length > 0 ){
					this.removeButton.Enabled = true;
					this.childListBox.Items.Add(this.childInfos[i].firstName + " " + this.childInfos[i].lastName);
					this.childListBox.SelectedIndex = this.childListBox.Items.Count - 1;
				}
				// Birth dates are stored as yyyyMMdd, and the month and day become zero-based
				// combo indexes. Example: "20100309" gives year "2010", month index 2 and day
				// index 8. A date of any other length is not put into the controls.
				if(this.childInfos[i].dob.Length == 8){
					month = Convert.ToInt32(this.childInfos[i].dob.Substring(4, 2)) - 1;
					day = Convert.ToInt32(this.childInfos[i].dob.Substring(6, 2)) - 1;
					yearTextBox.Text = this.childInfos[i].dob.Substring(0, 4);
					monthComboBox.SelectedIndex = month;
					dayComboBox.SelectedIndex = day;
				}
				// Expense lists start empty here and are filled from the expense table in the next
				// loop.
				this.childInfos[i].Expenses.Clear();
			}
			int expLines = this._taxEngine.RowCount(TaxConst.DEP_CC_EXPENSE_TAB);
			this.CommitValue(TaxConst.PROTECTED_B_TAB, TaxConst.PB_NUM_OF_CHILD_CARE_EXPENSES, expLines);
			// Each expense row goes to the first child whose first name equals the row's child
			// name. Rows with an empty name, a zero amount or no matching child are skipped, so
			// two children who share a first name put all such rows on the first of them.
			for (i = 0; i < expLines; i++){
				tmp = this._taxEngine.GetData(TaxConst.DEP_CC_EXPENSE_TAB, TaxConst.DEP_CHILD_FIRST_NAME, i).ToString();
				int j=0;
				while(j < this.childInfos.Count){
					if(tmp.Length != 0){
						if(tmp.Equals(this.childInfos[j].firstName)){
							double exp = this._taxEngine.GetValue(TaxConst.DEP_CC_EXPENSE_TAB, TaxConst.DEP_EXPENSE, i);
							if(exp == 0.0){
								break;
							}
							string org = this._taxEngine.GetData(TaxConst.DEP_CC_EXPENSE_TAB, TaxConst.DEP_ORGANIZATION, i).ToString();
							// The board number is read as an int; SetChildExpenseInfoToListBox
							// shows 0 as blank.
							int board_n = this._taxEngine.GetNumber(TaxConst.DEP_CC_EXPENSE_TAB, TaxConst.DEP_BOARD_NUM, i);
							this.childInfos[j].Expenses.Add(new ChildCareExp(org, board_n, exp));
							break;
						}
					}
					j++;
				}
			}
			// Selects the first listed child and enables the data groups; with no named children
			// they stay disabled from the call at the top.
			if(this.childListBox.Items.Count != 0){
				this.childListBox.SelectedIndex = 0;
				this.SetInfoDataGroupStatus(true);
			}
			// A null sender makes OnChildListSelectedIndexChanged reload the controls even if the
			// selected index did not change; it returns at once when nothing is selected.
			this.OnChildListSelectedIndexChanged(null, null);
		}

		/// <summary>
		/// Enables or disables the three data groups together, while the child list itself stays
		/// usable.
		/// </summary>
		private void SetInfoDataGroupStatus(bool status)
		{
			this.childInfoGroupBox.Enabled = status;
			this.addressGroupBox.Enabled = status;
			this.groupBoxCareExpenses.Enabled = status;
		}
		/// <summary>
		/// Key filter for the year box: digits and control characters such as backspace pass, and
		/// every other character is suppressed. MaxLength holds the year to four characters.
		/// </summary>
		private void notValueKeyPress(object sender, KeyPressEventArgs e)
		{
			if (char.IsDigit(e.KeyChar) || char.IsControl(e.KeyChar)){
				e.Handled = false;
				return;
			}
			e.Handled = true;
		}

		private void NotValueKeyPress2(object sender, KeyPressEventArgs e)
		{
			if (char.IsDigit(e.KeyChar) || char.IsControl(e.KeyChar)){
				e.Handled = false;
				return;
			}
			e.Handled = true;
		}

		/// <summary>
		/// Shared TextChanged step for the adoption boxes that truncates the text to two decimal
		/// places. Example: "12.345" has its dot at index 2 and is longer than 5, so it becomes
		/// "12.34". Text with no dot, or with two or fewer decimals, is left as is.
		/// </summary>
		private void ChildCareExpensesTextChanged(object sender, EventArgs e)
		{
			TextBox ctrl = sender as TextBox;
			if (ctrl != null)  {
				if (ctrl.Text.Length != 0)  {
					string str = ctrl.Text;
					int ptr;
					ptr = (int)str.IndexOf(".");
					if (ptr != -1){
						if (str.Length > ptr + 3)  {
							str = ctrl.Text.Substring(0, ptr + 3);
							try{
								Convert.ToDouble(str);
							}
							catch(Exception)  {
								// Not a number
								ctrl.Text = "";
							}
							ctrl.Text = str;
						}
					}
				}
			}
		}

		/// <summary>
		/// Key check for decimal amount boxes, given the current text s and the typed character c.
		/// Digits and control characters pass, a dot passes only when the text is not empty and has
		/// no dot yet, and everything else is refused. Example: "12" plus '.' passes, but "" plus
		/// '.' and "1.5" plus '.' do not.
		/// </summary>
		private bool ExceptHaveDot(string s, char c){
			if (!char.IsDigit(c) && !char.IsControl(c)){
				if (s.Length > 0 && c.Equals('.') && s.IndexOf(".") == -1 ) {
					return true;
				}
				return false;
			}
			return true;
		}

		/// <summary>
		/// Applies ExceptHaveDot to the current text of the federal adoption box.
		/// </summary>
		private void OnDataOfDecimalPointKeypress(object sender, KeyPressEventArgs e)
		{
			if (ExceptHaveDot(this.adoptionAmountF.Text, e.KeyChar))
			{
				e.Handled = false;
				return; 
			}
			e.Handled = true;
		}

		/// <summary>
		/// Opens the name dialog, seeded with the filer's province code. A child is added only when
		/// both names are filled and that exact first and last pair is not already in childInfos; a
		/// duplicate or a cancel changes nothing. The new child is appended to childInfos and to
		/// the list box, and selecting it loads its empty data through the selection handler.
		/// </summary>
		private void OnAddButtonClick(object sender, System.EventArgs e)
		{
			ChildName cn = new ChildName(this._taxEngine.GetData(TaxConst.T1_ID,TaxConst.PROVINCE_CODE).ToString());
			DialogResult result = cn.ShowDialog();
			bool bret;
			if(result == DialogResult.OK){
				if(cn.FirstName.Length > 0 && cn.LastName.Length > 0){
					int index;
					for(index = 0 ; index < this.childInfos.Count ; index++){
						if(cn.FirstName.Equals(this.childInfos[index].firstName) && cn.LastName.Equals(this.childInfos[index].lastName)){
							break;
						}
					}
					if(index == this.childInfos.Count){
						this.dataHasChanged = true;
						this.removeButton.Enabled = true;
						childInfos.Add(new ChildInfo(cn.FirstName, cn.LastName));
						this.childListBox.SelectedIndex = this.childListBox.Items.Add(cn.FirstName + " " + cn.LastName);
					}
				}
			}
			// Whatever the dialog outcome, the data groups are enabled only while a child is
			// selected.
			if(this.childListBox.Items.Count != 0 && this.childListBox.SelectedIndex != -1 ){
				bret = true;
			}else{
				bret = false;
			}
			this.SetInfoDataGroupStatus(bret);
		}

		/// <summary>
		/// Removes the selected child from childInfos, found by matching its "first last" text, and
		/// from the list box. It then selects the first remaining child, or clears the date,
		/// expense and adoption controls when none remain.
		/// </summary>
		private void OnRemoveButtonClick(object sender, System.EventArgs e)
		{
			this.selectedChildIndex = this.childListBox.SelectedIndex;
			if(this.selectedChildIndex != -1){
				string tmp = this.childListBox.Items[this.selectedChildIndex].ToString();
				int Index = -1;
				for (int i = 0; i < this.childInfos.Count; i++){
					if (tmp.Equals(this.childInfos[i].firstName + " " + this.childInfos[i].lastName)){
						Index = i;
						break;
					}
				}
				childInfos.RemoveAt(Index);
				this.dataHasChanged = true;
				this.childListBox.Items.RemoveAt(this.selectedChildIndex);
			}
			// The old list index may now point to a different child, so the selection resets to 0
			// and the handler is called with a null sender to force a reload.
			this.childListBox.SelectedIndex = this.childListBox.Items.Count != 0 ? 0 : -1;
			if(this.childListBox.SelectedIndex == -1){
				this.monthComboBox.SelectedIndex = -1;
				this.dayComboBox.SelectedIndex = -1;
				this.yearTextBox.Text = "";
				this.careExpListView.Items.Clear();
				this.adoptionAmountF.Text = "";
				this.adoptionAmountP.Text = "";
				this.removeButton.Enabled = false;
			}else{
				this.OnChildListSelectedIndexChanged(null, null);
			}
			bool bret;
			if(this.childListBox.Items.Count != 0 && this.childListBox.SelectedIndex != -1 ){
				bret = true;
			}else{
				bret = false;
			}
			this.SetInfoDataGroupStatus(bret);
		}

		/// <summary>
		/// Rebuilds the care-expense list view from the given childInfos entry, one row per expense
		/// in collection order; OnModifyButtonClick and OnDelButtonClick rely on row index
		/// equalling expense index. Zero amounts and zero board numbers show as blank. Modify and
		/// remove stay disabled until a row is selected.
		/// </summary>
		private void SetChildExpenseInfoToListBox(int selChildInfoCollectionIndex)
		{
			this.careExpListView.Items.Clear();
			string[] tmp = new string[3];
			tmp[0] = "";
			tmp[1] = "";
			tmp[2] = "";
			int num = this.childInfos[selChildInfoCollectionIndex].Expenses.Count;
			for (int i = 0; i < num ; i++){
				tmp[0] = this.childInfos[selChildInfoCollectionIndex].Expenses[i].Exp != 0.0 ? string.Format("{0:F2}", this.childInfos[selChildInfoCollectionIndex].Expenses[i].Exp) : "";
				tmp[1] = this.childInfos[selChildInfoCollectionIndex].Expenses[i].Org;
				tmp[2] = this.childInfos[selChildInfoCollectionIndex].Expenses[i].Board != 0 ? Convert.ToString(this.childInfos[selChildInfoCollectionIndex].Expenses[i].Board) : "";
				this.careExpListView.Items.Add(new ListViewItem(tmp));
			}
			this.delExpButton.Enabled = false;
			this.modifyExpButton.Enabled = false;
		}

		/// <summary>
		/// Converts selectedChildIndex into a childInfos position by comparing the list text with
		/// each child's "first last" text, and the first match wins. Returns -1 when nothing is
		/// selected, when the index is past the end of the list, or when no child matches.
		/// </summary>
		private int selectedChildInfoCollectionIndex{
			get {
				if(this.selectedChildIndex == -1 || this.selectedChildIndex >= this.childListBox.Items.Count){
					return -1;
				}
				string tmp = this.childListBox.Items[this.selectedChildIndex].ToString();
				for (int i = 0; i < this.childInfos.Count; i++){
					if (tmp.Equals(this.childInfos[i].firstName + " " + this.childInfos[i].lastName)){
						return i;
					}
				}
				return -1;
			}
		}

		/// <summary>
		/// Loads the selected child's data into the controls. It reloads only when the list index
		/// differs from selectedChildIndex or when sender is null, which is how Init and
		/// OnRemoveButtonClick call it.
		/// </summary>
		private void OnChildListSelectedIndexChanged(object sender, System.EventArgs e)
		{
			if (this.childListBox.SelectedIndex == -1){
				return;
			}
			this.refuseToClaim = false;
			if (this.selectedChildIndex != this.childListBox.SelectedIndex || sender == null){
				// selectedChildIndex is updated before any control is filled. Each text and check
				// assignment below raises a change handler that writes back into the child found
				// through this index; updating it later would copy the new values onto the
				// previous child.
				this.selectedChildIndex = this.childListBox.SelectedIndex;
				int childInfoIndex = this.selectedChildInfoCollectionIndex;
				if (childInfoIndex == -1){
					return;
				}
				this.SetChildExpenseInfoToListBox(childInfoIndex);
				this.adoptionAmountF.Text = this.childInfos[childInfoIndex].adoption != 0.0 ? string.Format("{0:F2}", this.childInfos[childInfoIndex].adoption) : "";
				this.adoptionAmountP.Text = this.childInfos[childInfoIndex].adoptionP != 0.0 ? string.Format("{0:F2}", this.childInfos[childInfoIndex].adoptionP) : "";
				// Every other field is loaded only when a birth date is stored. A child without
				// one gets the other fields cleared below; its adoption and net income amounts stay.
				if (this.childInfos[childInfoIndex].dob.Length != 0)
				{
					// Expects the eight-character yyyyMMdd form that UpdateDateOfBirth writes.
					int imonth = Convert.ToInt32(this.childInfos[childInfoIndex].dob.Substring(4, 2)) - 1;
					int iday = Convert.ToInt32(this.childInfos[childInfoIndex].dob.Substring(6, 2)) - 1;
					yearTextBox.Text = this.childInfos[childInfoIndex].dob.Substring(0, 4);
					monthComboBox.SelectedIndex = imonth;
					dayComboBox.SelectedIndex = iday;
					// The sin is split across the three boxes only when it has exactly nine
					// characters; otherwise the boxes are blanked.
					if (this.childInfos[childInfoIndex].sin.Length == 9){
						string stmp = this.childInfos[childInfoIndex].sin;
						this.sinTextBox1.Text = stmp.Substring(0, 3);
						this.sinTextBox2.Text = stmp.Substring(3, 3);
						this.sinTextBox3.Text = stmp.Substring(6, 3);
					}else{
						this.sinTextBox1.Text = "";
						this.sinTextBox2.Text = "";
						this.sinTextBox3.Text = "";
					}
					if (this.childInfos[childInfoIndex].netIncome != 0.0){
						this.netIncomeTextBox.Text = string.Format("{0:F2}", this.childInfos[childInfoIndex].netIncome);
					}else{
						this.netIncomeTextBox.Text = "";
					}
					if (this.childInfos[childInfoIndex].medicalExp_F != 0.0){
						this.medExpFed.Text = string.Format("{0:F2}", this.childInfos[childInfoIndex].medicalExp_F);
					}else{
						this.medExpFed.Text = "";
					}
					if (this.childInfos[childInfoIndex].medicalExp_P != 0.0){
						this.medExpProv.Text = string.Format("{0:F2}", this.childInfos[childInfoIndex].medicalExp_P);
					}else{
						this.medExpProv.Text = "";
					}
					this.checkBoxInfAmount.Enabled = false;
					// Setting these buttons raises OnInfirmChanged, which stores the infirmity
					// code and updates or clears the child's transfer state for the button now
					// checked.
					this.radioButtonInfMed.Checked = false;
					if (this.childInfos[childInfoIndex].infirm.Equals("0")){
						this.radioButtonInfDisabl.Checked = true;
					}
					if (this.childInfos[childInfoIndex].infirm.Equals("1")){
						this.radioButtonInfBoth.Checked = true;
					}
					if (this.childInfos[childInfoIndex].infirm.Equals("2")){
						this.radioButtonInfMed.Checked = true;
						this.checkBoxInfAmount.Enabled = true;
						// Code "2" sets refuseToClaim, so the next check of the transfer box opens
						// the transfer dialog.
						this.refuseToClaim = true;
					}
					if (this.childInfos[childInfoIndex].relation.Length != 0){
						// The relation is stored as item text, so it is restored only when it
						// matches an item of the current list; otherwise IndexOf returns -1 and
						// nothing is selected.
						this.relation.SelectedIndex = this.relation.Items.IndexOf(this.childInfos[childInfoIndex].relation);
					}else{
						this.relation.SelectedIndex = -1;
					}
					this.addressTextBox.Text = this.childInfos[childInfoIndex].address;
					this.infirmDescTextBox.Text = this.childInfos[childInfoIndex].infirmDesc;
					return;
				}
				// Reached only for a child without a birth date. The date, relation, medical
				// amount and sin controls are cleared and the infirmity resets to physical
				// disability, while net income is still shown.
				yearTextBox.Text = "";
				monthComboBox.SelectedIndex = dayComboBox.SelectedIndex = -1;
				this.relation.SelectedIndex = -1;
				radioButtonInfDisabl.Checked = true;
				this.netIncomeTextBox.Text = this.childInfos[childInfoIndex].netIncome != 0.0 ? string.Format("{0:F2}", this.childInfos[childInfoIndex].netIncome) : "";
				this.medExpProv.Text = this.medExpFed.Text = this.sinTextBox1.Text = this.sinTextBox2.Text = this.sinTextBox3.Text = "";
			}
		}

		/// <summary>
		/// Trims the text to two decimals and stores it as the child's federal adoption amount. An
		/// amount above AdoptionExpFedMax is reported as an error, with 0 and the maximum as
		/// message arguments, and both the amount and the box are cleared. The amount is then
		/// mirrored into a read-only provincial box.
		/// </summary>
		private void OnAdoptionOfFedTextChanged(object sender, EventArgs e)
		{
			ChildCareExpensesTextChanged(sender, e);
			if (this.selectedChildIndex == -1){
				return;
			}
			int tmpIndex = this.selectedChildInfoCollectionIndex;
			if (tmpIndex == -1){
				return;
			}
			if (this.adoptionAmountF.Text.Length != 0){
				this.childInfos[tmpIndex].adoption = Convert.ToDouble(this.adoptionAmountF.Text);
			}else{
				this.childInfos[tmpIndex].adoption = 0.0;
			}
			if (this.childInfos[tmpIndex].adoption > TaxEngine.TaxGlobalContants.AdoptionExpFedMax){
				this._taxEngine.ReportError2(TaxEngine.TaxEngineSeverity.Error, TaxEngine.MSGID.IDS_S_Error_TAXONLY1, "0", Convert.ToString(TaxEngine.TaxGlobalContants.AdoptionExpFedMax));
				this.childInfos[tmpIndex].adoption = 0.0;
				this.adoptionAmountF.Text = "";
			}
			// The label is hidden along with the provincial box by InitAdoptionExepenseMaximum. A
			// read-only provincial box copies the federal amount, capped at
			// maxProvAdoptionExpense. Example: a federal 15000.00 with a cap of 12000.00 shows
			// 12000.00.
			if(this.provAdoptionLabel.Visible){
				if(this.adoptionAmountP.ReadOnly){
					this.childInfos[tmpIndex].adoptionP = this.childInfos[tmpIndex].adoption;
					if(this.childInfos[tmpIndex].adoptionP > this.maxProvAdoptionExpense){
						this.childInfos[tmpIndex].adoptionP = this.maxProvAdoptionExpense;
					}
					this.adoptionAmountP.Text = this.childInfos[tmpIndex].adoptionP != 0.0 ? string.Format("{0:F2}", this.childInfos[tmpIndex].adoptionP) : "";
				}
			}
		}

		/// <summary>
		/// Builds the yyyyMMdd birth date once the year has four digits and both month and day are
		/// chosen; zero-based indexes become 1-based, with a leading zero below 10. Example: year
		/// "2010", month index 8 and day index 0 give "20100901". Incomplete input leaves the
		/// stored date unchanged.
		/// </summary>
		private void UpdateDateOfBirth()
		{
			if (this.selectedChildIndex != -1 && this.yearTextBox.Text.Length == 4 && this.monthComboBox.SelectedIndex != -1 && this.dayComboBox.SelectedIndex != -1){
				string month = (this.monthComboBox.SelectedIndex < 9 ? "0" : "") + Convert.ToString(this.monthComboBox.SelectedIndex + 1);
				string day = (this.dayComboBox.SelectedIndex < 9 ? "0" : "") + Convert.ToString(this.dayComboBox.SelectedIndex + 1);
				int tmpIndex = this.selectedChildInfoCollectionIndex;
				if (tmpIndex == -1){
					return;
				}
				this.childInfos[tmpIndex].dob = this.yearTextBox.Text + month + day;
			}
		}

		private void OnYearTextChanged(object sender, EventArgs e)
		{
			if (this.yearTextBox.Text.Length == 4){
				this.UpdateDateOfBirth();
			}
			// The transfer amounts are recomputed on every year edit, whether or not the year is
			// complete.
			this.SetTransferValue();
		}

		private void OnDOBMonthComboBoxIndexChanged(object sender, System.EventArgs e)
		{
			this.UpdateDateOfBirth();
		}

		private void OnDOBDayComboBoxIndexChanged(object sender, System.EventArgs e)
		{
			this.UpdateDateOfBirth();
		}

		/// <summary>
		/// Suppresses every KeyPress character, so the month and day combos change only by picking
		/// from their lists.
		/// </summary>
		private void OnBlockAllKeyBoardExceptCopy(object sender, KeyPressEventArgs e)
		{
			e.Handled = true;
		}

		/// <summary>
		/// Key filter for the three sin boxes: only digits and control characters pass.
		/// </summary>
		private void OnOnlyNumberKeyPress(object sender, KeyPressEventArgs e)
		{
			if (char.IsDigit(e.KeyChar) || char.IsControl(e.KeyChar))
			{
				e.Handled = false;
				return;
			}
			e.Handled = true;
		}

		/// <summary>
		/// The sin is stored only when all three boxes hold three characters each; partial input
		/// keeps the previous value.
		/// </summary>
		private void OnSinTextChanged(object sender, EventArgs e)
		{
			int tmpIndex = this.selectedChildInfoCollectionIndex;
			if (tmpIndex == -1){
				return;
			}
			if (this.sinTextBox1.Text.Length == 3 && this.sinTextBox2.Text.Length == 3 && this.sinTextBox3.Text.Length == 3)
			{
					this.childInfos[tmpIndex].sin = this.sinTextBox1.Text + this.sinTextBox2.Text + this.sinTextBox3.Text;
			}
		}

		/// <summary>
		/// Applies ExceptHaveDot to the net income box's own text; a sender that is not a TextBox
		/// lets the key through.
		/// </summary>
		private void OnNetIncomeKeyPress(object sender, KeyPressEventArgs e)
		{
			TextBox ctrl = sender as TextBox;
			if (ctrl == null){
				e.Handled = false;
				return;
			}
			if(ExceptHaveDot(ctrl.Text, e.KeyChar)){
				e.Handled = false;
				return;
			}
			e.Handled = true;
		}

		/// <summary>
		/// Parses the net income into the selected child, or stores 0.0 when the box is empty, then
		/// recomputes the transfer amounts.
		/// </summary>
		private void OnNetIncomeTextChanged(object sender, EventArgs e)
		{
			if (this.selectedChildIndex == -1){
				return;
			}
			int tmpIndex = this.selectedChildInfoCollectionIndex;
			if (tmpIndex == -1){
				return;
			}
			if (this.netIncomeTextBox.Text.Length != 0){
				this.childInfos[tmpIndex].netIncome = Convert.ToDouble(this.netIncomeTextBox.Text);
				this.SetTransferValue();
			}else{
				this.childInfos[tmpIndex].netIncome = 0.0;
				this.SetTransferValue();
			}
		}

		private void OnKeyPressChildCareExpenses(object sender, KeyPressEventArgs e)
		{
			TextBox ctrl = sender as TextBox;
			if (ctrl == null){
				e.Handled = false;
				return;
			}
			if(ExceptHaveDot(ctrl.Text, e.KeyChar)){
				e.Handled = false;
				return;
			}
			e.Handled = true;
		}

		/// <summary>
		/// Stores the infirmity code from the checked button: "0" for physical disability, "1" for
		/// mental impairment and dependency, "2" for mental impairment. Each button raises this
		/// handler both when checked and when unchecked, so one change runs it twice; because it
		/// reads the current state, both calls agree.
		/// </summary>
		private void OnInfirmChanged(object sender, EventArgs e)
		{
			int tmpIndex = this.selectedChildInfoCollectionIndex;
			if (tmpIndex == -1){
				return;
			}
			// The first two codes disable the transfer controls and clear any transfer claim for
			// the child.
			if (this.radioButtonInfDisabl.Checked){
				this.childInfos[tmpIndex].infirm = "0";
				this.transferButton.Enabled = false;
				this.checkBoxInfAmount.Checked = false;
				this.checkBoxInfAmount.Enabled = false;
				ClearTransfer();
				return;
			}
			if (this.radioButtonInfBoth.Checked){
				this.childInfos[tmpIndex].infirm = "1";
				this.transferButton.Enabled = false;
				this.checkBoxInfAmount.Checked = false;
				this.checkBoxInfAmount.Enabled = false;
				ClearTransfer();
				return;
			}
			if (this.radioButtonInfMed.Checked){
				this.childInfos[tmpIndex].infirm = "2";
				this.transferButton.Enabled = true;
				this.checkBoxInfAmount.Enabled = true;
				// For code "2" with an existing claim, a box that is already checked has its
				// amounts recomputed here; otherwise checking it raises OnCheckInfAmountChanged,
				// which does the recompute. Without a claim, the box is unchecked, the transfer
				// button disabled and the amounts cleared.
				if (this.childInfos[tmpIndex].transfer.canClaimIt){
					if (this.checkBoxInfAmount.Checked){
						SetTransferValue();
						return;
					}
					this.checkBoxInfAmount.Checked = true;
					return;
				}
				this.checkBoxInfAmount.Checked = false;
				this.transferButton.Enabled = false;
				ClearTransfer();
			}
		}

		private void OnRelationshipChanged(object sender, EventArgs e)
		{
			int i = selectedChildInfoCollectionIndex;
			if (i == -1){
				return;
			}
			// Stores the chosen item text, or an empty string when nothing is selected.
			if (this.relation.SelectedIndex != -1){
				this.childInfos[i].relation = this.relation.SelectedItem.ToString();
			}else{
				this.childInfos[i].relation = "";
			}
		}

		private void OnAddressTextChanged(object sender, EventArgs e)
		{
			int i = selectedChildInfoCollectionIndex;
			if (i == -1){
				return;
			}
			this.childInfos[i].address = this.addressTextBox.Text;
		}

		private void OnInfirmDescTextChanged(object sender, EventArgs e)
		{
			int i = selectedChildInfoCollectionIndex;
			if (i == -1){
				return;
			}
			this.childInfos[i].infirmDesc = this.infirmDescTextBox.Text;
		}

		/// <summary>
		/// Opens the dependant medical expense dialog with the child's four category amounts. On
		/// any result other than Cancel, it stores the four amounts plus the federal and provincial
		/// totals returned by the dialog, and shows both totals.
		/// </summary>
		private void OnMedicalExpensesClick(object sender, EventArgs e)
		{
			int i = selectedChildInfoCollectionIndex;
			if (i == -1){
				return;
			}
			DepMedicalExpenses dme = new DepMedicalExpenses(_taxEngine, this.childInfos[i].medicalExpA, this.childInfos[i].medicalExpV, this.childInfos[i].medicalExpM, this.childInfos[i].medicalExpO);
			if (dme.ShowDialog() == DialogResult.Cancel){
				return;
			}
			this.childInfos[i].medicalExpA = dme.ValA;
			this.childInfos[i].medicalExpV = dme.ValV;
			this.childInfos[i].medicalExpM = dme.ValM;
			this.childInfos[i].medicalExpO = dme.ValO;
			this.childInfos[i].medicalExp_F = dme.FedVal;
			this.childInfos[i].medicalExp_P = dme.ProvVal;
			this.medExpFed.Text = string.Format("{0:F2}", this.childInfos[i].medicalExp_F);
			this.medExpProv.Text = string.Format("{0:F2}", this.childInfos[i].medicalExp_P);
		}

		/// <summary>
		/// English keeps the designer texts and only loads the English month names; any other
		/// language replaces the labels, the month names and the relation items. Because relations
		/// are stored as item text, a relation saved under one language is not found in the other
		/// language's list.
		/// </summary>
		private void SetLanguageStrings()
		{
			if (ZenleRex.taxFormLanguage == global::ZenleRex.Graphics.TaxFormLanguage.English){
				this.monthComboBox.Items.Clear();
				this.monthComboBox.Items.AddRange(TaxWizard.labelMONTH);
				return;
			}
			this.childSelectionGroupBox.Text = "Enfant";
			this.removeButton.Text = "Supprimer ";
			this.addButton.Text = "Ajouter";
			this.childInfoGroupBox.Text = "Renseignements sur les d?penses de garde";
			this.relation.Text = "aucun";
			this.relationLabel.Text = "Lien de parenté";
			this.netIncomeLabel.Text = "Revenu net";
			this.sinLabel.Text = "NAS :";
			this.medExpButton.Text = "Frais médicaux...";
			this.radioButtonInfMed.Text = "D?ficience mentale";
			this.radioButtonInfBoth.Text = "D?ficience mentale et d?pendance majeure";
			this.radioButtonInfDisabl.Text = "Incapacit? physique";
			this.dateOfBirthGroupBox.Text = "Date de naissance de l'enfant :";
			this.label15.Text = " Année";
			this.label17.Text = " Mois";
			this.monthComboBox.Text = "aucun";
			this.dayComboBox.Text = "aucun";
			this.label19.Text = " Date";
			this.groupBoxCareExpenses.Text = "D?penses en garde d'enfants";
			this.infirmDescLabel.Text = "Description de la déficience";
			this.addressLabel.Text = "Adresse";
			this.label16.Text = "Fédéral";
			this.label18.Text = "Provincial";
			this.Text = "Renseignements sur l'enfant";
			this.adoptionLabel.Text = "Frais d'adoption";
			this.monthComboBox.Items.Clear();
			this.monthComboBox.Items.AddRange(TaxWizard.labelMONTH_FR);
			this.relation.Items.Clear();
			this.relation.Items.AddRange(new object[] {
														"fr?re/soeur",
														"fr?re/soeur de l'un des parents",
														"son arri?re-grand-p?re m?re",
														"fr?re ou soeur d'un des parents du contribuable ou de son mari?/conjoint de fait",
														"petit-fils, petite-fille",
														"grand-p?re/grand-m?re",
														"p?re/m?re",
														"fils/fille",
														"conjoint de fait",
														"neveu, ni?ce",
														"colocataire/locataire",
														"locataire d'un logement situ? dans une maison",
														"son oncle ou sa tante",
														"autre personne",
														"autre"});
		}

		/// <summary>
		/// Adds a care expense from the expense dialog to the selected child and rebuilds the list
		/// view; only an OK result adds anything.
		/// </summary>
		private void OnAddCareExpenseClick(object sender, System.EventArgs e)
		{
			if (this.selectedChildIndex == -1)
			{
				return;
			}
			int selIndexTmp = this.selectedChildInfoCollectionIndex;
			if (selIndexTmp == -1){
				return;
			}
			DependantExpense de = new DependantExpense();
			de.ShowDialog();
			if (de.DialogResult == DialogResult.OK){
				this.childInfos[selIndexTmp].Expenses.Add(new ChildCareExp(de.Org, de.Board, de.Expense));
				this.SetChildExpenseInfoToListBox(selIndexTmp);
				this.dataHasChanged = true;
			}
		}

		/// <summary>
		/// Edits the expense at the selected list view row, using the row index as the expense
		/// index, and rebuilds the list view on OK.
		/// </summary>
		private void OnModifyButtonClick(object sender, System.EventArgs e)
		{
			if (this.selectedChildIndex == -1){
				return;
			}

			int childInfoCollectionIndex = this.selectedChildInfoCollectionIndex;
			if (childInfoCollectionIndex == -1){
				return;
			}
			int selIndexTmp = this.careExpListView.SelectedIndices.Count > 0 ? this.careExpListView.SelectedIndices[0] : -1;
			if (selIndexTmp == -1){
				return;}
			DependantExpense de = new DependantExpense(this.childInfos[childInfoCollectionIndex].Expenses[selIndexTmp].Org, this.childInfos[childInfoCollectionIndex].Expenses[selIndexTmp].Exp, this.childInfos[childInfoCollectionIndex].Expenses[selIndexTmp].Board);
			de.ShowDialog();
			if (de.DialogResult == DialogResult.OK){
				this.childInfos[childInfoCollectionIndex].Expenses[selIndexTmp].Org = de.Org;
				this.childInfos[childInfoCollectionIndex].Expenses[selIndexTmp].Exp = de.Expense;
				this.childInfos[childInfoCollectionIndex].Expenses[selIndexTmp].Board = de.Board;
				this.SetChildExpenseInfoToListBox(childInfoCollectionIndex);
				this.dataHasChanged = true;
			}
		}

		private void OnDelButtonClick(object sender, System.EventArgs e)
		{
			if (this.selectedChildIndex == -1){
				return;
			}

			int childInfoCollectionIndex = this.selectedChildInfoCollectionIndex;
			if (childInfoCollectionIndex == -1){
				return;
			}
			int selIndexTmp = this.careExpListView.SelectedIndices.Count > 0 ? this.careExpListView.SelectedIndices[0] : -1;
			if (selIndexTmp == -1){
				return;
			}
			// Removes the same index from the expense collection and from the list view, which
			// keeps the two aligned without a rebuild.
			this.childInfos[childInfoCollectionIndex].Expenses.RemoveAt(selIndexTmp);
			this.careExpListView.Items.RemoveAt(selIndexTmp);
			this.dataHasChanged = true;
		}

		/// <summary>
		/// Enables modify and remove whenever the list has rows; the modify and remove handlers
		/// themselves return when no row is selected.
		/// </summary>
		private void OnListViewSelectedIndexChanged(object sender, EventArgs e)
		{
			if(this.careExpListView.Items.Count > 0){
				this.delExpButton.Enabled = true;
				this.modifyExpButton.Enabled = true;
			}
		}

		/// <summary>
		/// Opens the disability transfer dialog for the selected child. On OK, it replaces the
		/// child's transfer and shows the federal and provincial amounts returned by the dialog.
		/// </summary>
		private void OnAdditionalClaimableMedExpenses(object sender, System.EventArgs e)
		{
			// Set when the child is under 18 in the tax year, and passed to the dialog.
			bool	ssyoujyoflag = false;
			int i = selectedChildInfoCollectionIndex;
			if(i == -1){
				return;
			}
			DependTrsfer te = childInfos[i].transfer;
			int year;
			if(yearTextBox.Text.Length == 4){
				year = Convert.ToInt32(yearTextBox.Text);
				// Example: when TAX_YEAR minus the birth year is 17 the flag is set, and at 18 it
				// is not. Without a four-digit year the flag stays false and no prefill happens.
				if(TaxEngine.TaxEngineManager.TAX_YEAR - year < 18){
					ssyoujyoflag = true;
				}
				if(this._taxEngine.GetString(TaxConst.DEPENDANT_TAB, TaxConst.DEP_CHILD_FIRST_NAME, i).Length == 0 && refuseToClaim){
					if(ssyoujyoflag){
						te.fedLine2 = this._taxEngine.GetValue(TaxConst.S1_TAB, TaxConst.S1_BPA);
						te.provLine2 = this._taxEngine.GetValue(TaxConst.ONE_TAB, TaxConst.ONE_BPA);
					}
					else{
						te.fedLine2 = 0.0;
						te.provLine2 = 0.0;
					}
				}
			}
			DependantDisabilityTransfer dame = new DependantDisabilityTransfer(_taxEngine, te, ssyoujyoflag);
			if(dame.ShowDialog(this) == DialogResult.OK){
				childInfos[i].transfer = dame.Transfer;
				fedMedExpAmt.Text = string.Format("{0:F2}", dame.FederalTransfer);
				provMedExpAmt.Text = string.Format("{0:F2}", dame.ProvincialTransfer);
			}
			// Reset in every case, so later checks of the transfer box do not reopen the dialog
			// until ClearTransfer sets it again.
			refuseToClaim = false;
		}

		/// <summary>
		/// Blanks the shown transfer amounts, drops the selected child's claim and sets
		/// refuseToClaim, so the next check of the transfer box opens the dialog.
		/// </summary>
		private void ClearTransfer()
		{
			this.fedMedExpAmt.Text = "";
			this.provMedExpAmt.Text = "";
			refuseToClaim = true;
			if(this.selectedChildInfoCollectionIndex != -1){
				childInfos[this.selectedChildInfoCollectionIndex].transfer.canClaimIt = false;
			}
		}

		private void SetTransferValue()
		{
			double val = 0.0;
			double childMax = 0.0;
			double total = 0.0;
			int selIndexTmp = this.selectedChildInfoCollectionIndex;
			if(selIndexTmp == -1){
				this.fedMedExpAmt.Text = "";
				this.provMedExpAmt.Text = "";
				return;
			}
			// childTranf is the stored object, so setting canClaimIt at the end updates the child
			// directly.
			DependTrsfer childTranf = childInfos[selIndexTmp].transfer;
			if(!childTranf.canClaimIt){
				this.fedMedExpAmt.Text = "";
				this.provMedExpAmt.Text = "";
				// If the box was checked, unchecking it raises OnCheckInfAmountChanged, which
				// clears the shown amounts and sets refuseToClaim.
				checkBoxInfAmount.Checked = false;
				return;
			}
			// Checking a box that was unchecked raises OnCheckInfAmountChanged, which calls back
			// into this method. On that second call the box is already checked, so no further
			// event fires.
			checkBoxInfAmount.Checked = true;
			// set federal value
			double netIncome;
			netIncome = _taxEngine.GetValue(TaxConst.S1_TAB, TaxConst.S1_NET_INCOME);
			childMax = netIncome + childTranf.fedLine2;
			total = childMax + childTranf.fedLine4;
			val = total - childTranf.fedLine6;
			if(val < 0.0){
				val = 0.0;
			}
			if(val > childMax){
				val = childMax;
			}
			fedMedExpAmt.Text = string.Format("{0:F2}", val);
			// For the YT code the federal result is reused; every other province repeats the same
			// bounded calculation with the ONE table's net income and the provincial lines.
			if(this._taxEngine.ProvSymbol.Equals("YT")){
				provMedExpAmt.Text = fedMedExpAmt.Text;
			}else{
				netIncome = this._taxEngine.GetValue(TaxConst.ONE_TAB, TaxConst.ONE_NET_INCOME);
				childMax = netIncome + childTranf.provLine2;
				total = childMax + childTranf.provLine4;
				val = total - childTranf.provLine6;
				if(val < 0.0){
					val = 0.0;
				}
				if(val > childMax){
					val = childMax;
				}
				provMedExpAmt.Text = string.Format("{0:F2}", val);
			}
			childTranf.canClaimIt = true;
		}

		/// <summary>
		/// Checking the transfer box turns the claim on, first opens the transfer dialog when
		/// refuseToClaim is set, and then computes the amounts. Unchecking it turns the claim off
		/// and clears them.
		/// </summary>
		private void OnCheckInfAmountChanged(object sender, EventArgs e)
		{
			if(selectedChildInfoCollectionIndex == -1){
				return;
			}
			if(this.checkBoxInfAmount.Checked){
				this.childInfos[selectedChildInfoCollectionIndex].transfer.canClaimIt = true;
				this.transferButton.Enabled = true;
				if(refuseToClaim){ 
					this.OnAdditionalClaimableMedExpenses(sender, e);
				}
				this.SetTransferValue();
			}else{
				this.childInfos[selectedChildInfoCollectionIndex].transfer.canClaimIt = false;
				this.transferButton.Enabled = false;
				ClearTransfer();
			}
		}

		/// <summary>
		/// Same decimal key filter as the federal adoption box, applied to the provincial box's
		/// text.
		/// </summary>
		private void OnProvAdoptionKeyPress(object sender, KeyPressEventArgs e)
		{
			if (ExceptHaveDot(this.adoptionAmountP.Text, e.KeyChar))
			{
				e.Handled = false;
				return; 
			}
			e.Handled = true;
		}

		/// <summary>
		/// Stores the provincial adoption amount after two-decimal trimming. Any amount above
		/// maxProvAdoptionExpense is reported as an error, reset to 0.0 and blanked from the box;
		/// with a cap of 0.0, every positive amount is rejected.
		/// </summary>
		private void OnAdoptionOfProvTextChanged(object sender, EventArgs e)
		{
			ChildCareExpensesTextChanged(sender, e);
			if (this.selectedChildIndex == -1) 
			{
				return;} 
			int tmpIndex = this.selectedChildInfoCollectionIndex;
			if (tmpIndex == -1) 
			{
				return; 
			} 
			if (this.adoptionAmountP.Text.Length != 0) 
			{
				this.childInfos[tmpIndex].adoptionP = Convert.ToDouble(this.adoptionAmountP.Text);
			}
			else 
			{
				this.childInfos[tmpIndex].adoptionP = 0.0;
			}
			if (this.childInfos[tmpIndex].adoptionP > maxProvAdoptionExpense) 
			{
				this._taxEngine.ReportError2
					(
					TaxEngine.TaxEngineSeverity.Error, 
					TaxEngine.MSGID.IDS_S_Error_TAXONLY1,
					"0",
					Convert.ToString(this.maxProvAdoptionExpense)
					);
				this.childInfos[tmpIndex].adoptionP = 0.0;
				this.adoptionAmountP.Text = "";
			}
		}

		/// <summary>
		/// Summary description for ChildCareExp.
		/// </summary>
		public class ChildCareExp
		{
			/// <summary>
			/// One care expense, holding its amount, organization and board number. A zero amount
			/// or board shows as blank in the list, and a zero amount is not saved.
			/// </summary>
			public double Exp;
			public string Org;
			public int Board;
	
			public ChildCareExp()
			{
				Exp = 0.0;
				Org = "";
				Board = 0;
			}

			public ChildCareExp(string org, int brd, double exp)
			{
				Exp = exp;
				Org = org;
				Board = brd;
			}
		}

		public class DependTrsfer
		{
			public bool canClaimIt;
			public double fedLine2;
			public double fedLine4;
			public double fedLine6;
			public double provLine2;
			public double provLine4;
			public double provLine6;

			public DependTrsfer()
			{
				canClaimIt = false;
				fedLine2 = 0.0;
				fedLine4 = 0.0;
				fedLine6 = 0.0;
				provLine2 = 0.0;
				provLine4 = 0.0;
				provLine6 = 0.0;
			}

			/// <summary>
			/// Returns a new DependTrsfer with the same values, so changing the copy leaves the
			/// source untouched.
			/// </summary>
			public DependTrsfer MakeCopy()
			{
				DependTrsfer cp = new DependTrsfer(); 
				cp.canClaimIt = this.canClaimIt;
				cp.fedLine2 = this.fedLine2;
				cp.fedLine4 = this.fedLine4;
				cp.fedLine6 = this.fedLine6;
				cp.provLine2 = this.provLine2;
				cp.provLine4 = this.provLine4;
				cp.provLine6 = this.provLine6;
				return cp; 
			}
		}

		/// <summary>
		/// Typed list of ChildCareExp built on CollectionBase; Count, Clear and RemoveAt come from
		/// the base class, and the indexer casts the stored object.
		/// </summary>
		public class ChildCareExpCollection : System.Collections.CollectionBase
		{
			public ChildCareExpCollection()
			{
			}

			public virtual void Add(ChildCareExp exp) 
			{
				this.List.Add(exp);
			}

			/// <summary>
			/// The indexer is read-only, so an entry is changed by setting its fields, as
			/// OnModifyButtonClick does.
			/// </summary>
			public virtual ChildCareExp this[int Index] 
			{
				get 
				{
					return (ChildCareExp)this.List[Index];
				}
			}
		}

		/// <summary>
		/// Summary description for ChildInfo.
		/// </summary>
		public class ChildInfo
		{
			/// <summary>
			/// Editable data for one child, filled by Init and the change handlers and read by
			/// CommitChanges. dob holds yyyyMMdd or an empty string, and infirm holds "0", "1" or
			/// "2".
			/// </summary>
			public string firstName;
			public string lastName;
			public string dob;
			public double adoption;
			public double adoptionP;		
			public ChildCareExpCollection _expenses;
			public string sin;
			public string infirm;
			public double netIncome;
			public double medicalExp_F;
			public double medicalExp_P;
			public double medicalExpA;
			public double medicalExpV;
			public double medicalExpM;
			public double medicalExpO;
			public string relation;
			public string address;
			public string infirmDesc;
			public DependTrsfer transfer;

			/// <summary>
			/// A new child starts with an empty date, zero amounts, infirmity "0" and an unclaimed
			/// transfer; adoptionP is not assigned here and keeps the field default of 0.0.
			/// </summary>
			public ChildInfo(string firstName, string lastName)
			{
				this.firstName = firstName;
				this.lastName = lastName;
				this.dob = "";
				this._expenses = new ChildCareExpCollection();
				this.netIncome = 0.0;
				this.medicalExp_F = medicalExp_P = 0.0;
				this.medicalExpA = this.medicalExpV = this.medicalExpM = this.medicalExpO = 0.0;
				this.adoption = 0.0;
				this.sin = "";
				this.infirm = "0";
				this.relation = "";
				this.address = "";
				this.infirmDesc = "";
				this.transfer = new DependTrsfer(); 
			}

			public ChildCareExpCollection Expenses
			{
				get
				{
					return this._expenses;
				}
			}

			/// <summary>
			/// Copies another child's values into this one. The transfer and each expense are
			/// rebuilt as new objects, so the two children share neither.
			/// </summary>
			public void MakeCopy(ChildInfo cp)
			{
				this.firstName = cp.firstName;
				this.lastName = cp.lastName;
				this.dob = cp.dob;
				this.netIncome = cp.netIncome;
				this.adoption = cp.adoption;
				this.medicalExp_F = cp.medicalExp_F;
				this.medicalExp_P = cp.medicalExp_P;
				this.medicalExpA = cp.medicalExpA;
				this.medicalExpV = cp.medicalExpV;
				this.medicalExpM = cp.medicalExpM;
				this.medicalExpO = cp.medicalExpO;
				this.transfer = cp.transfer.MakeCopy();
				this.sin = cp.sin;
				this.infirm = cp.infirm;
				this.relation = cp.relation;
				this._expenses.Clear();
				for(int i = 0 ; i < cp.Expenses.Count ; i++)
				{
					this._expenses.Add(new ChildCareExp(cp.Expenses[i].Org, cp.Expenses[i].Board, cp.Expenses[i].Exp));
				}
			}
		}

		/// <summary>
		/// Typed list of ChildInfo; its positions are the values selectedChildInfoCollectionIndex
		/// returns and the handlers index with.
		/// </summary>
		public class ChildInfoCollection : System.Collections.CollectionBase
		{
			public ChildInfoCollection()
			{
			}

			public virtual void Add(ChildInfo info) 
			{
				this.List.Add(info);
			}

			public virtual ChildInfo this[int Index] 
			{
				get 
				{
					return (ChildInfo)this.List[Index];
				}
			}
		}
	}
}
