/*
 * Runs a five-page wizard that lists the forms already entered, builds a formatted disclosure
 * summary, asks whether a fee sheet should be printed, and then prints or previews the result.
 * Page Enter and Leave handlers record the previous page in lastPageIndex and may set
 * targetPageIndex together with redirectOnNext or redirectOnBack. The Next and Back click handlers
 * then jump to that page instead of the adjacent one, so pages are skipped depending on the
 * entered forms and the acknowledgement checkboxes. ConfirmationPageEnter fills the disclosure
 * text and the pageFiles and pageFormIds lists. PrintDocumentPrintPage then walks those lists one
 * sheet per call: first the disclosure text (if its checkbox is ticked), then an optional fee
 * sheet, then each form page scaled from an 850 by 1100 layout.
 */
using System;
using System.Collections.Specialized;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Printing;
using System.Runtime.InteropServices;
using System.Windows.Forms;

namespace A {
	/// <summary>
	/// Wizard form whose pages, in order, are intro (0), review (1), confirmation (2), license (3)
	/// and finish (4). The redirect logic below compares indexes taken from this order.
	/// </summary>
	public sealed class CK : System.Windows.Forms.Form {
		/// <summary>
		/// Rectangle in twips, laid out like the Win32 RECT that EM_FORMATRANGE expects.
		/// </summary>
		private struct FormatRect {
			public int Left;
			public int Top;
			public int Right;
			public int Bottom;
		};
		/// <summary>
		/// Character range laid out like the Win32 CHARRANGE; Max is exclusive, and here it is set
		/// to the full text length.
		/// </summary>
		private struct CharRange {
			public int Min;
			public int Max;
		};
		
		/// <summary>
		/// Mirrors the Win32 FORMATRANGE layout field by field. The field order must not change,
		/// because the struct is marshalled to native memory as is.
		/// </summary>
		private struct FormatRange {
			public IntPtr Hdc;
			public IntPtr HdcTarget;
			public FormatRect Rect;
			public FormatRect PageRect;
			public CharRange Range;
		};

		/// <summary>
		/// MarginBounds and PageBounds come in hundredths of an inch, and 1440 twips make an inch,
		/// so one hundredth is 14.4 twips. For example, 850 hundredths (8.5 inches) gives 12240
		/// twips.
		/// </summary>
		private const double HundredthInchToTwips = 14.4;
		private const int WmUser = 1024;
		/// <summary>
		/// Equals WmUser + 57, the rich edit message that renders a character range onto a device
		/// context.
		/// </summary>
		private const int EmFormatRange = 1081;

		/// <summary>
		/// Lines written to the license page unless JE.C equals HUB.Marshalls. The second entry is
		/// joined from two pieces with ZUB.C between them.
		/// </summary>
		private static string[] defaultLicenseLines = { IK.B(113860), IK.B(114004) + ZUB.C + IK.B(114047) };
		/// <summary>
		/// Lines written to the license page when JE.C equals HUB.Marshalls.
		/// </summary>
		private static string[] alternateLicenseLines = { IK.B(117396), IK.B(117570) + ZUB.C + IK.B(117625) };

		/// <summary>
		/// Cast to GN wherever form lists, the fee flag or the fee form are needed.
		/// </summary>
		private IN engine;
		private ZUB returnData;
		/// <summary>
		/// Names of forms already entered, minus the default form. An empty list makes the wizard
		/// skip the review page.
		/// </summary>
		private StringCollection existingForms;
		private a selection;
		private FC ownerContext;
		/// <summary>
		/// Page index that the next redirected Next or Back click jumps to.
		/// </summary>
		private int targetPageIndex;
		/// <summary>
		/// Set by a page handler so that the next Back click jumps to targetPageIndex. Every Next
		/// or Back click clears it.
		/// </summary>
		private bool redirectOnBack;
		private bool redirectOnNext;
		/// <summary>
		/// Index of the page most recently left, used to tell whether a page was reached by Next or
		/// by Back.
		/// </summary>
		private int lastPageIndex;
		/// <summary>
		/// Prefix joined to each pageFiles entry when a form page is loaded for printing.
		/// </summary>
		private string formBasePath;
		private bool initialized;
		private Crownwood.Magic.Controls.WizardControl wizard;
		private Crownwood.Magic.Controls.WizardPage reviewPage;
		private System.Windows.Forms.Label convenienceLabel;
		private System.Windows.Forms.Label instructionsLabel;
		private Crownwood.Magic.Controls.WizardPage introPage;
		private Crownwood.Magic.Controls.WizardPage confirmationPage;
		private System.Windows.Forms.Label reviewLabel;
		private System.Windows.Forms.ListBox reviewListBox;
		private Crownwood.Magic.Controls.WizardPage finishPage;
		private System.Windows.Forms.Label submittedLabel;
		private System.Windows.Forms.Label stepsLabel;
		private System.Windows.Forms.Label noteLabel;
		private System.Windows.Forms.LinkLabel instructionsLink;
		private System.Windows.Forms.Label noteTextLabel;
		private System.Windows.Forms.Label nextStepLabel;
		private System.Windows.Forms.Label lastStepLabel;
		private System.Windows.Forms.Label companyLabel;
		private System.Windows.Forms.Label faxLabel;
		private System.Windows.Forms.Label cityLabel;
		private System.Windows.Forms.Label emailLabel;
		private System.Windows.Forms.Label faxToLabel;
		private System.Windows.Forms.Label introLabel;
		private System.Windows.Forms.Label helpLabel;
		private System.Windows.Forms.PictureBox pictureBox;
		private System.Windows.Forms.CheckBox disclosureActCheckBox;
		private System.Windows.Forms.Label disclosureActLabel;
		private System.Windows.Forms.PrintDialog printDialog;
		private System.Drawing.Printing.PrintDocument printDocument;
		private System.Windows.Forms.RichTextBox disclosureText;
		private IContainer components;
		private System.Windows.Forms.Label revenueCodeLabel;
		private System.Windows.Forms.CheckBox revenueCodeCheckBox;
		private System.Windows.Forms.GroupBox acknowledgeGroupBox;
		private System.Windows.Forms.CheckBox taxActCheckBox;
		private System.Windows.Forms.Label taxActLabel;
		private System.Windows.Forms.GroupBox introGroupBox;
		private System.Windows.Forms.GroupBox finishGroupBox;
		private Crownwood.Magic.Controls.WizardPage licensePage;
		private System.Windows.Forms.RichTextBox licenseText;
		private System.Windows.Forms.RadioButton yesRadioButton;
		private System.Windows.Forms.RadioButton noRadioButton;
		private System.Windows.Forms.Label licenseQuestionLabel;
		private System.Windows.Forms.Label paymentLabel;
		
		/// <summary>
		/// Built only by CreatePrintPreview.
		/// </summary>
		internal PrintPreviewControl printPreview;
		/// <summary>
		/// Page file names in print order, rebuilt on each entry to the confirmation page.
		/// </summary>
		private StringCollection pageFiles;
		/// <summary>
		/// Index into pageFiles of the next form page to print. It is reset to 0 after the last
		/// page and on page entry.
		/// </summary>
		private int currentPage;
		/// <summary>
		/// Form id for each entry of pageFiles, at the same index.
		/// </summary>
		private int[] pageFormIds;
		/// <summary>
		/// When true, the next PrintPage call prints the disclosure text first (if its checkbox is
		/// ticked) before any form page.
		/// </summary>
		private bool printRichText;
		private bool feePagePrinted;

		/// <summary>
		/// Win32 SendMessage, used only to send EM_FORMATRANGE to the disclosure rich text box.
		/// </summary>
		[DllImport("USER32.dll", EntryPoint = "SendMessage")]
		private static extern System.IntPtr SendMessage(System.IntPtr hWnd, 
						          int msg, 
						          System.IntPtr wParam, 
						          System.IntPtr lParam);

		/// <summary>
		/// Builds the controls, stores the collaborators, and loads the entered form list. If
		/// nothing is left after removing the default form, the first redirect is aimed at the
		/// confirmation page.
		/// </summary>
		public CK(ZUB returnData, IN engine, FC ownerContext, a selection, bool option) {
			this.InitializeComponent();
			this.wizard.TabControl.BackColor = SystemColors.Control;
			this.initialized = true;
			this.selection = selection;
			this.ownerContext = ownerContext;
			this.engine = engine;
			this.returnData = returnData;
			
			this.existingForms = new StringCollection();
			this.redirectOnBack = false;
			this.redirectOnNext = false;
			this.formBasePath = QK.B() + IK.B(2462);
			// This overwrites the empty collection created just above, so the list comes only from
			// BG.
			this.existingForms = ((GN)this.engine).BG();
			// The default form is removed before the emptiness test. A list holding only that form
			// counts as empty and skips the review page.
			if (this.existingForms.Count != 0) {
				string defaultForm = XM.G(VM.DefaultForm);
				if (this.existingForms.Contains(defaultForm)) {
					this.existingForms.Remove(defaultForm);
				}
			}
			if (this.existingForms.Count == 0) {
				this.targetPageIndex = this.wizard.WizardPages.IndexOf(this.confirmationPage);
				this.redirectOnNext = true;
			}
			// Zero margins make MarginBounds equal PageBounds. TC then offsets the text by its own
			// 200 and 150 twip insets.
			this.printDocument.DefaultPageSettings.Margins.Bottom = 0;
			this.printDocument.DefaultPageSettings.Margins.Top = 0;
			this.printDocument.DefaultPageSettings.Margins.Left = 0;
			this.printDocument.DefaultPageSettings.Margins.Right = 0;
		}

		/// <summary>
		/// Adds a quarter-zoom, anti-aliased preview control that fills the confirmation page.
		/// </summary>
		private void CreatePrintPreview() {
			this.printPreview = new PrintPreviewControl();
			this.printPreview.Location = new System.Drawing.Point(88, 80);
			this.printPreview.Name = IK.B(89728);
			this.printPreview.Dock = System.Windows.Forms.DockStyle.Fill;
			this.printPreview.Zoom = 0.25;
			this.printPreview.UseAntiAlias = true;
			this.confirmationPage.Controls.Add(this.printPreview);
		}

		/// <summary>
		/// Disposes the designer container only on an explicit dispose, then lets the base form
		/// release its handle.
		/// </summary>
		protected override void Dispose(bool disposing) {
			if (disposing) {
				if (components != null) {
					components.Dispose();
				}
			}
			base.Dispose(disposing);
		}
				
		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent() {
			this.wizard = new Crownwood.Magic.Controls.WizardControl();
			this.introPage = new Crownwood.Magic.Controls.WizardPage();
			this.introGroupBox = new System.Windows.Forms.GroupBox();
			this.introLabel = new System.Windows.Forms.Label();
			this.helpLabel = new System.Windows.Forms.Label();
			this.instructionsLabel = new System.Windows.Forms.Label();
			this.convenienceLabel = new System.Windows.Forms.Label();
			this.reviewPage = new Crownwood.Magic.Controls.WizardPage();
			this.pictureBox = new System.Windows.Forms.PictureBox();
			this.reviewListBox = new System.Windows.Forms.ListBox();
			this.reviewLabel = new System.Windows.Forms.Label();
			this.confirmationPage = new Crownwood.Magic.Controls.WizardPage();
			this.acknowledgeGroupBox = new System.Windows.Forms.GroupBox();
			this.taxActLabel = new System.Windows.Forms.Label();
			this.taxActCheckBox = new System.Windows.Forms.CheckBox();
			this.disclosureActLabel = new System.Windows.Forms.Label();
			this.disclosureActCheckBox = new System.Windows.Forms.CheckBox();
			this.revenueCodeCheckBox = new System.Windows.Forms.CheckBox();
			this.revenueCodeLabel = new System.Windows.Forms.Label();
			this.disclosureText = new System.Windows.Forms.RichTextBox();
			this.licensePage = new Crownwood.Magic.Controls.WizardPage();
			this.yesRadioButton = new System.Windows.Forms.RadioButton();
			this.noRadioButton = new System.Windows.Forms.RadioButton();
			this.licenseText = new System.Windows.Forms.RichTextBox();
			this.licenseQuestionLabel = new System.Windows.Forms.Label();
			this.paymentLabel = new System.Windows.Forms.Label();
			this.finishPage = new Crownwood.Magic.Controls.WizardPage();
			this.finishGroupBox = new System.Windows.Forms.GroupBox();
			this.faxLabel = new System.Windows.Forms.Label();
			this.stepsLabel = new System.Windows.Forms.Label();
			this.faxToLabel = new System.Windows.Forms.Label();
			this.emailLabel = new System.Windows.Forms.Label();
			this.cityLabel = new System.Windows.Forms.Label();
			this.companyLabel = new System.Windows.Forms.Label();
			this.lastStepLabel = new System.Windows.Forms.Label();
			this.nextStepLabel = new System.Windows.Forms.Label();
			this.noteTextLabel = new System.Windows.Forms.Label();
			this.noteLabel = new System.Windows.Forms.Label();
			this.instructionsLink = new System.Windows.Forms.LinkLabel();
			this.submittedLabel = new System.Windows.Forms.Label();
			this.printDialog = new System.Windows.Forms.PrintDialog();
			this.printDocument = new System.Drawing.Printing.PrintDocument();
			this.introPage.SuspendLayout();
			this.introGroupBox.SuspendLayout();
			this.reviewPage.SuspendLayout();
			this.confirmationPage.SuspendLayout();
			this.acknowledgeGroupBox.SuspendLayout();
			this.licensePage.SuspendLayout();
			this.finishPage.SuspendLayout();
			this.finishGroupBox.SuspendLayout();
			this.SuspendLayout();
			// 
			// MakeWizard
			// 
			this.wizard.Dock = System.Windows.Forms.DockStyle.Fill;
			this.wizard.Location = new System.Drawing.Point(0, 0);
			this.wizard.Name = "MakeWizard";
			this.wizard.Picture = null;
			this.wizard.SelectedIndex = 4;
			this.wizard.Size = new System.Drawing.Size(640, 574);
			this.wizard.TabIndex = 0;
			this.wizard.Title = "Tax Disclosure Data Wizard";
			this.wizard.WizardPages.AddRange(new Crownwood.Magic.Controls.WizardPage[] {
				this.introPage,
				this.reviewPage,
				this.confirmationPage,
				this.licensePage,
				this.finishPage
			});
			this.wizard.CancelClick += new System.EventHandler(this.WizardCancelClick);
			this.wizard.NextClick += new System.ComponentModel.CancelEventHandler(this.WizardNextClick);
			this.wizard.FinishClick += new System.EventHandler(this.WizardFinishClick);
			this.wizard.BackClick += new System.ComponentModel.CancelEventHandler(this.WizardBackClick);
			// 
			// TaxDisclosurePage
			// 
			this.introPage.CaptionTitle = "Gravity";
			this.introPage.Controls.Add(this.introGroupBox);
			this.introPage.FullPage = false;
			this.introPage.Location = new System.Drawing.Point(0, 0);
			this.introPage.Name = "TaxDisclosurePage";
			this.introPage.Selected = false;
			this.introPage.Size = new System.Drawing.Size(640, 445);
			this.introPage.SubTitle = "";
			this.introPage.TabIndex = 3;
			this.introPage.Title = "";
			this.introPage.Leave += new System.EventHandler(this.IntroPageLeave);
			// 
			// groupBox1
			// 
			this.introGroupBox.Controls.Add(this.introLabel);
			this.introGroupBox.Controls.Add(this.helpLabel);
			this.introGroupBox.Controls.Add(this.instructionsLabel);
			this.introGroupBox.Controls.Add(this.convenienceLabel);
			this.introGroupBox.Location = new System.Drawing.Point(24, 16);
			this.introGroupBox.Name = "groupBox1";
			this.introGroupBox.Size = new System.Drawing.Size(592, 408);
			this.introGroupBox.TabIndex = 15;
			this.introGroupBox.TabStop = false;
			// 
			// label7
			// 
			this.introLabel.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.introLabel.ForeColor = System.Drawing.Color.Blue;
			this.introLabel.Location = new System.Drawing.Point(48, 40);
			this.introLabel.Name = "label7";
			this.introLabel.Size = new System.Drawing.Size(488, 48);
			this.introLabel.TabIndex = 13;
			this.introLabel.Text = "Disclosure information will appear on the following pages. Click NEXT to see mor" +
				"e. Click BACK at any point to change or review your anwers to previous questio" +
				"ns. To cancel the process and review the steps again, click CANCEL.";
			// 
			// label11
			// 
			this.helpLabel.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.helpLabel.ForeColor = System.Drawing.Color.Blue;
			this.helpLabel.Location = new System.Drawing.Point(48, 288);
			this.helpLabel.Name = "label11";
			this.helpLabel.Size = new System.Drawing.Size(488, 72);
			this.helpLabel.TabIndex = 14;
			this.helpLabel.Text = "If you have questions or experience an error, click Help on the top right of the\r" +
				"\nscreen; this button will cause a web browser to open showing a link that pro" +
				"vided \r\ninstructions for solving problems.";
			// 
			// label2
			// 
			this.instructionsLabel.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.instructionsLabel.ForeColor = System.Drawing.Color.Blue;
			this.instructionsLabel.Location = new System.Drawing.Point(48, 120);
			this.instructionsLabel.Name = "label2";
			this.instructionsLabel.Size = new System.Drawing.Size(488, 48);
			this.instructionsLabel.TabIndex = 11;
			this.instructionsLabel.Text = "Please complete all pages. To move to the next page, click NEXT. As you move thro" +
				"ugh the pages, if you wish to change or review your previous selections, click " +
				"BACK.";
			// 
			// label3
			// 
			this.convenienceLabel.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.convenienceLabel.ForeColor = System.Drawing.Color.Blue;
			this.convenienceLabel.Location = new System.Drawing.Point(48, 200);
			this.convenienceLabel.Name = "label3";
			this.convenienceLabel.Size = new System.Drawing.Size(488, 72);
			this.convenienceLabel.TabIndex = 12;
			this.convenienceLabel.Text = "For your convenience, the data entered will be in a pdf file format. You can prin" +
				"t the PDF file or save it on your computer for personal records.";
			// 
			// ListViewWizardPage
			// 
			this.reviewPage.CaptionTitle = "Gravity";
			this.reviewPage.Controls.Add(this.pictureBox);
			this.reviewPage.Controls.Add(this.reviewListBox);
			this.reviewPage.Controls.Add(this.reviewLabel);
			this.reviewPage.FullPage = false;
			this.reviewPage.Location = new System.Drawing.Point(0, 0);
			this.reviewPage.Name = "ListViewWizardPage";
			this.reviewPage.Selected = false;
			this.reviewPage.Size = new System.Drawing.Size(640, 445);
			this.reviewPage.SubTitle = "Here is a list of the information you entered:";
			this.reviewPage.TabIndex = 6;
			this.reviewPage.Enter += new System.EventHandler(this.ReviewPageEnter);
			this.reviewPage.Leave += new System.EventHandler(this.ReviewPageLeave);
			// 
			// pictureBox1
			// 
			this.pictureBox.Location = new System.Drawing.Point(8, 16);
			this.pictureBox.Name = "pictureBox1";
			this.pictureBox.Size = new System.Drawing.Size(32, 32);
			this.pictureBox.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
			this.pictureBox.TabIndex = 18;
			this.pictureBox.TabStop = false;
			// 
			// listBox1
			// 
			this.reviewListBox.Anchor = (System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right);
			this.reviewListBox.BorderStyle = System.Windows.Forms.BorderStyle.None;
			this.reviewListBox.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.reviewListBox.ItemHeight = 16;
			this.reviewListBox.Location = new System.Drawing.Point(32, 72);
			this.reviewListBox.Name = "listBox1";
			this.reviewListBox.SelectionMode = System.Windows.Forms.SelectionMode.None;
			this.reviewListBox.Size = new System.Drawing.Size(576, 336);
			this.reviewListBox.TabIndex = 3;
			// 
			// label1
			// 
			this.reviewLabel.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.reviewLabel.ForeColor = System.Drawing.Color.Blue;
			this.reviewLabel.Location = new System.Drawing.Point(56, 8);
			this.reviewLabel.Name = "label1";
			this.reviewLabel.Size = new System.Drawing.Size(552, 64);
			this.reviewLabel.TabIndex = 17;
			this.reviewLabel.Text = "Please review and verify the information you entered. To change any data, click B" +
				"ACK to return to that page. If this information is correct click NEXT to conti" +
				"nue.";
			// 
			// TaxDataConfirmationPage
			// 
			this.confirmationPage.CaptionTitle = "Gravity";
			this.confirmationPage.Controls.Add(this.acknowledgeGroupBox);
			this.confirmationPage.Controls.Add(this.disclosureText);
			this.confirmationPage.FullPage = false;
			this.confirmationPage.Location = new System.Drawing.Point(0, 0);
			this.confirmationPage.Name = "TaxDataConfirmationPage";
			this.confirmationPage.Selected = false;
			this.confirmationPage.Size = new System.Drawing.Size(640, 445);
			this.confirmationPage.SubTitle = "Please review your disclosure and select NEXT to preview then Print";
			this.confirmationPage.TabIndex = 8;
			this.confirmationPage.Enter += new System.EventHandler(this.ConfirmationPageEnter);
			this.confirmationPage.Leave += new System.EventHandler(this.ConfirmationPageLeave);
			// 
			// groupBox2
			// 
			this.acknowledgeGroupBox.Controls.Add(this.taxActLabel);
			this.acknowledgeGroupBox.Controls.Add(this.taxActCheckBox);
			this.acknowledgeGroupBox.Controls.Add(this.disclosureActLabel);
			this.acknowledgeGroupBox.Controls.Add(this.disclosureActCheckBox);
			this.acknowledgeGroupBox.Controls.Add(this.revenueCodeCheckBox);
			this.acknowledgeGroupBox.Controls.Add(this.revenueCodeLabel);
			this.acknowledgeGroupBox.Location = new System.Drawing.Point(16, 336);
			this.acknowledgeGroupBox.Name = "groupBox2";
			this.acknowledgeGroupBox.Size = new System.Drawing.Size(608, 104);
			this.acknowledgeGroupBox.TabIndex = 25;
			this.acknowledgeGroupBox.TabStop = false;
			// 
			// label5
			// 
			this.taxActLabel.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.taxActLabel.ForeColor = System.Drawing.Color.Blue;
			this.taxActLabel.Location = new System.Drawing.Point(32, 72);
			this.taxActLabel.Name = "label5";
			this.taxActLabel.Size = new System.Drawing.Size(536, 24);
			this.taxActLabel.TabIndex = 26;
			this.taxActLabel.Text = "I acknowledge Tax Information and Coordination Act 1989";
			this.taxActLabel.TextAlign = System.Drawing.ContentAlignment.TopRight;
			// 
			// checkBox5
			// 
			this.taxActCheckBox.Checked = true;
			this.taxActCheckBox.CheckState = System.Windows.Forms.CheckState.Checked;
			this.taxActCheckBox.Location = new System.Drawing.Point(584, 72);
			this.taxActCheckBox.Name = "checkBox5";
			this.taxActCheckBox.Size = new System.Drawing.Size(16, 24);
			this.taxActCheckBox.TabIndex = 25;
			// 
			// label6
			// 
			this.disclosureActLabel.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.disclosureActLabel.ForeColor = System.Drawing.Color.Blue;
			this.disclosureActLabel.Location = new System.Drawing.Point(40, 24);
			this.disclosureActLabel.Name = "label6";
			this.disclosureActLabel.Size = new System.Drawing.Size(528, 24);
			this.disclosureActLabel.TabIndex = 21;
			this.disclosureActLabel.Text = "I acknowledge U.S. Disclosure Act of 1984";
			this.disclosureActLabel.TextAlign = System.Drawing.ContentAlignment.TopRight;
			// 
			// checkBox2
			// 
			this.disclosureActCheckBox.Checked = true;
			this.disclosureActCheckBox.CheckState = System.Windows.Forms.CheckState.Checked;
			this.disclosureActCheckBox.Location = new System.Drawing.Point(584, 24);
			this.disclosureActCheckBox.Name = "checkBox2";
			this.disclosureActCheckBox.Size = new System.Drawing.Size(16, 24);
			this.disclosureActCheckBox.TabIndex = 20;
			// 
			// checkBox3
			// 
			this.revenueCodeCheckBox.Location = new System.Drawing.Point(584, 48);
			this.revenueCodeCheckBox.Name = "checkBox3";
			this.revenueCodeCheckBox.Size = new System.Drawing.Size(16, 24);
			this.revenueCodeCheckBox.TabIndex = 24;
			// 
			// label8
			// 
			this.revenueCodeLabel.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.revenueCodeLabel.ForeColor = System.Drawing.Color.Blue;
			this.revenueCodeLabel.Location = new System.Drawing.Point(32, 48);
			this.revenueCodeLabel.Name = "label8";
			this.revenueCodeLabel.Size = new System.Drawing.Size(536, 24);
			this.revenueCodeLabel.TabIndex = 23;
			this.revenueCodeLabel.Text = "I acknowledge U.S. Internal Revenue Code Disclosure Program of 1954";
			this.revenueCodeLabel.TextAlign = System.Drawing.ContentAlignment.TopRight;
			// 
			// disclosureText
			// 
			this.disclosureText.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.disclosureText.BulletIndent = 3;
			this.disclosureText.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.disclosureText.Location = new System.Drawing.Point(16, 8);
			this.disclosureText.Name = "disclosureText";
			this.disclosureText.ReadOnly = true;
			this.disclosureText.Size = new System.Drawing.Size(608, 328);
			this.disclosureText.TabIndex = 22;
			this.disclosureText.Text = "";
			// 
			// LicensePage
			// 
			this.licensePage.CaptionTitle = "Gravity";
			this.licensePage.Controls.Add(this.yesRadioButton);
			this.licensePage.Controls.Add(this.noRadioButton);
			this.licensePage.Controls.Add(this.licenseText);
			this.licensePage.Controls.Add(this.licenseQuestionLabel);
			this.licensePage.Controls.Add(this.paymentLabel);
			this.licensePage.FullPage = false;
			this.licensePage.Location = new System.Drawing.Point(0, 0);
			this.licensePage.Name = "LicensePage";
			this.licensePage.Selected = false;
			this.licensePage.Size = new System.Drawing.Size(640, 445);
			this.licensePage.SubTitle = "Please select the total license fee payment method";
			this.licensePage.TabIndex = 12;
			this.licensePage.Enter += new System.EventHandler(this.LicensePageEnter);
			this.licensePage.Leave += new System.EventHandler(this.LicensePageLeave);
			// 
			// radioButton1
			// 
			this.yesRadioButton.Checked = true;
			this.yesRadioButton.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.yesRadioButton.ForeColor = System.Drawing.Color.Blue;
			this.yesRadioButton.Location = new System.Drawing.Point(560, 40);
			this.yesRadioButton.Name = "radioButton1";
			this.yesRadioButton.Size = new System.Drawing.Size(56, 24);
			this.yesRadioButton.TabIndex = 10;
			this.yesRadioButton.TabStop = true;
			this.yesRadioButton.Text = "Yes";
			// 
			// radioButton2
			// 
			this.noRadioButton.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.noRadioButton.ForeColor = System.Drawing.Color.Blue;
			this.noRadioButton.Location = new System.Drawing.Point(496, 40);
			this.noRadioButton.Name = "radioButton2";
			this.noRadioButton.Size = new System.Drawing.Size(56, 24);
			this.noRadioButton.TabIndex = 9;
			this.noRadioButton.Text = "No";
			// 
			// richTextBox1
			// 
			this.licenseText.Location = new System.Drawing.Point(8, 64);
			this.licenseText.Name = "richTextBox1";
			this.licenseText.Size = new System.Drawing.Size(624, 368);
			this.licenseText.TabIndex = 0;
			this.licenseText.Text = "";
			// 
			// label3
			// 
			this.licenseQuestionLabel.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.licenseQuestionLabel.ForeColor = System.Drawing.Color.Blue;
			this.licenseQuestionLabel.Location = new System.Drawing.Point(16, 40);
			this.licenseQuestionLabel.Name = "label3";
			this.licenseQuestionLabel.Size = new System.Drawing.Size(456, 24);
			this.licenseQuestionLabel.TabIndex = 8;
			this.licenseQuestionLabel.Text = "Do you want the total license fee payment to appear on the  printed report?";
			// 
			// label4
			// 
			this.paymentLabel.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.paymentLabel.ForeColor = System.Drawing.Color.Blue;
			this.paymentLabel.Location = new System.Drawing.Point(16, 0);
			this.paymentLabel.Name = "label4";
			this.paymentLabel.Size = new System.Drawing.Size(608, 40);
			this.paymentLabel.TabIndex = 11;
			this.paymentLabel.Text = "The fastest and most secure payment method is via a credit card, wire transfer, c" +
				"ash, or company check. In all cases we recommend using the fastest and secure p" +
				"ayment method with respect to the state of the filing.";
			// 
			// DumpPage
			// 
			this.finishPage.CaptionTitle = "Gravity";
			this.finishPage.Controls.Add(this.finishGroupBox);
			this.finishPage.FullPage = false;
			this.finishPage.Location = new System.Drawing.Point(0, 0);
			this.finishPage.Name = "DumpPage";
			this.finishPage.Size = new System.Drawing.Size(640, 445);
			this.finishPage.SubTitle = "Tax Disclosure Data Has Been Submitted";
			this.finishPage.TabIndex = 11;
			this.finishPage.Enter += new System.EventHandler(this.FinishPageEnter);
			this.finishPage.Leave += new System.EventHandler(this.FinishPageLeave);
			// 
			// groupBox4
			// 
			this.finishGroupBox.Controls.Add(this.faxLabel);
			this.finishGroupBox.Controls.Add(this.stepsLabel);
			this.finishGroupBox.Controls.Add(this.faxToLabel);
			this.finishGroupBox.Controls.Add(this.emailLabel);
			this.finishGroupBox.Controls.Add(this.cityLabel);
			this.finishGroupBox.Controls.Add(this.companyLabel);
			this.finishGroupBox.Controls.Add(this.lastStepLabel);
			this.finishGroupBox.Controls.Add(this.nextStepLabel);
			this.finishGroupBox.Controls.Add(this.noteTextLabel);
			this.finishGroupBox.Controls.Add(this.noteLabel);
			this.finishGroupBox.Controls.Add(this.instructionsLink);
			this.finishGroupBox.Controls.Add(this.submittedLabel);
			this.finishGroupBox.Location = new System.Drawing.Point(24, 0);
			this.finishGroupBox.Name = "groupBox4";
			this.finishGroupBox.Size = new System.Drawing.Size(584, 440);
			this.finishGroupBox.TabIndex = 19;
			this.finishGroupBox.TabStop = false;
			// 
			// label20
			// 
			this.faxLabel.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.faxLabel.ForeColor = System.Drawing.Color.Blue;
			this.faxLabel.Location = new System.Drawing.Point(72, 312);
			this.faxLabel.Name = "label20";
			this.faxLabel.Size = new System.Drawing.Size(168, 24);
			this.faxLabel.TabIndex = 15;
			this.faxLabel.Text = "Fax: 1.555.010.0100";
			// 
			// label17
			// 
			this.stepsLabel.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.stepsLabel.ForeColor = System.Drawing.Color.Blue;
			this.stepsLabel.Location = new System.Drawing.Point(16, 64);
			this.stepsLabel.Name = "label17";
			this.stepsLabel.Size = new System.Drawing.Size(520, 96);
			this.stepsLabel.TabIndex = 8;
			this.stepsLabel.Text = @"Please follow instructions below to finalize the entire registration process:
-First, print the Tax Disclosure Data you printed as a resultant document.
-Next, apply your electronic signature to the document(s) to confirm and verify your data.
-Last, email you schedule with electronic signature to:
";
			// 
			// label15
			// 
			this.faxToLabel.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.faxToLabel.ForeColor = System.Drawing.Color.Blue;
			this.faxToLabel.Location = new System.Drawing.Point(16, 408);
			this.faxToLabel.Name = "label15";
			this.faxToLabel.Size = new System.Drawing.Size(296, 24);
			this.faxToLabel.TabIndex = 18;
			this.faxToLabel.Text = "And fax to: 1.555.010.0100";
			// 
			// label13
			// 
			this.emailLabel.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.emailLabel.ForeColor = System.Drawing.Color.Blue;
			this.emailLabel.Location = new System.Drawing.Point(72, 360);
			this.emailLabel.Name = "label13";
			this.emailLabel.Size = new System.Drawing.Size(168, 24);
			this.emailLabel.TabIndex = 17;
			this.emailLabel.Text = "info@northgate-filing.example";
			// 
			// label12
			// 
			this.cityLabel.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.cityLabel.ForeColor = System.Drawing.Color.Blue;
			this.cityLabel.Location = new System.Drawing.Point(72, 336);
			this.cityLabel.Name = "label12";
			this.cityLabel.Size = new System.Drawing.Size(168, 24);
			this.cityLabel.TabIndex = 16;
			this.cityLabel.Text = " Springfield, ST 00000";
			// 
			// label10
			// 
			this.companyLabel.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.companyLabel.ForeColor = System.Drawing.Color.Blue;
			this.companyLabel.Location = new System.Drawing.Point(72, 288);
			this.companyLabel.Name = "label10";
			this.companyLabel.Size = new System.Drawing.Size(168, 24);
			this.companyLabel.TabIndex = 14;
			this.companyLabel.Text = "Northgate Filing Co.";
			// 
			// label9
			// 
			this.lastStepLabel.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.lastStepLabel.ForeColor = System.Drawing.Color.Blue;
			this.lastStepLabel.Location = new System.Drawing.Point(16, 264);
			this.lastStepLabel.Name = "label9";
			this.lastStepLabel.Size = new System.Drawing.Size(456, 24);
			this.lastStepLabel.TabIndex = 13;
			this.lastStepLabel.Text = "-Last, email your  schedule with electronic signature to:";
			// 
			// label16
			// 
			this.nextStepLabel.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.nextStepLabel.ForeColor = System.Drawing.Color.Blue;
			this.nextStepLabel.Location = new System.Drawing.Point(16, 224);
			this.nextStepLabel.Name = "label16";
			this.nextStepLabel.Size = new System.Drawing.Size(456, 48);
			this.nextStepLabel.TabIndex = 12;
			this.nextStepLabel.Text = "-Next, apply your electronic signature to the document(s) to confirm and verify y" +
				"our data.";
			// 
			// label14
			// 
			this.noteTextLabel.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.noteTextLabel.ForeColor = System.Drawing.Color.Blue;
			this.noteTextLabel.Location = new System.Drawing.Point(64, 176);
			this.noteTextLabel.Name = "label14";
			this.noteTextLabel.Size = new System.Drawing.Size(296, 40);
			this.noteTextLabel.TabIndex = 11;
			this.noteTextLabel.Text = "Include copies of the tags and/or documents with your email applying both your e" +
				"lectronic signatures and the Northgate Filing Co. Electronic Signature.";
			// 
			// label8
			// 
			this.noteLabel.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.noteLabel.ForeColor = System.Drawing.Color.Blue;
			this.noteLabel.Location = new System.Drawing.Point(16, 176);
			this.noteLabel.Name = "label8";
			this.noteLabel.Size = new System.Drawing.Size(96, 24);
			this.noteLabel.TabIndex = 9;
			this.noteLabel.Text = "NOTE:             ";
			// 
			// linkLabel1
			// 
			this.instructionsLink.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.instructionsLink.Location = new System.Drawing.Point(104, 176);
			this.instructionsLink.Name = "linkLabel1";
			this.instructionsLink.Size = new System.Drawing.Size(136, 23);
			this.instructionsLink.TabIndex = 10;
			this.instructionsLink.TabStop = true;
			this.instructionsLink.Text = "Special and Important Instructions.";
			this.instructionsLink.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.InstructionsLinkClicked);
			// 
			// label6
			// 
			this.submittedLabel.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.submittedLabel.ForeColor = System.Drawing.Color.Blue;
			this.submittedLabel.Location = new System.Drawing.Point(16, 8);
			this.submittedLabel.Name = "label6";
			this.submittedLabel.Size = new System.Drawing.Size(552, 48);
			this.submittedLabel.TabIndex = 7;
			this.submittedLabel.Text = "After successful submission of your data, you will receive an approval message. T" +
				"he document(s) you printed are the  \"tags\" or \"physical\" documents you need to " +
				"sign as part of the structure and organization of a corporation.";
			// 
			// PrintDocument1
			// 
			this.printDocument.BeginPrint += new System.Drawing.Printing.PrintEventHandler(this.PrintDocumentBeginPrint);
			this.printDocument.PrintPage += new System.Drawing.Printing.PrintPageEventHandler(this.PrintDocumentPrintPage);
			// 
			// finishWizard
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.ClientSize = new System.Drawing.Size(640, 574);
			this.Controls.Add(this.wizard);
			this.Name = "finishWizard";
			this.Text = "Northgate Filing Co :  Securing our Clients";
			this.Closing += new System.ComponentModel.CancelEventHandler(this.FinishWizardClosing);
			this.Load += new System.EventHandler(this.FinishWizardLoad);
			this.introPage.ResumeLayout(false);
			this.introGroupBox.ResumeLayout(false);
			this.reviewPage.ResumeLayout(false);
			this.confirmationPage.ResumeLayout(false);
			this.acknowledgeGroupBox.ResumeLayout(false);
			this.licensePage.ResumeLayout(false);
			this.finishPage.ResumeLayout(false);
			this.finishGroupBox.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion

		/// <summary>
		/// Opens the registration help page in the system browser. Both branches pass the same
		/// address.
		/// </summary>
		private void HelpLinkClicked(object sender, System.Windows.Forms.LinkLabelLinkClickedEventArgs e) {
			if (JE.C == HUB.Marshalls)
				System.Windows.Forms.Help.ShowHelp(this, "http://registry.example/corporate/LLCRegistration.htm");
			else
				System.Windows.Forms.Help.ShowHelp(this, "http://registry.example/corporate/LLCRegistration.htm");
		}
		 
		/// <summary>
		/// When JE.C equals HUB.Marshalls, replaces the designer texts, page subtitles and button
		/// captions. Some replacements come from PH fields and IK.B values.
		/// </summary>
		private void FinishWizardLoad(object sender, EventArgs e) {
			
			if (JE.C == HUB.Marshalls) {
                
				this.helpLabel.Text = "If this window is closed, you may exit by selecting \"FINISH\" to decline " +
						  "filing any documents. When selecting \"FINISH\" you are confirming you d" +
						  "o not wish to file these documents/data.";
				this.introLabel.Text = "Disclosure information will appear on the following pages. Click NEXT to see more.\r\nClick BACK at any point to cha" +
						  "nge or review your anwers to previous questions. To cancel the process an" +
						  "d review the steps again, click CANCEL.";
				this.instructionsLabel.Text = "Please complete all pages. To move to the next page, click NEXT. As you move through the pages, if you wish to change or review your previous selections, click BACK.";
				this.convenienceLabel.Text = "For your convenience, the data entered will be in a pdf file format. You can print the PDF file" +
						 " or save it on your computer for personal records.";
				this.disclosureActLabel.Text = IK.B(100433);
				this.introPage.SubTitle = "Disclosure information will appear on the following pages. Click NEXT to see more.  Clic" +
						  "k BACK at any point to change or review your anwers to previous questions." +
						  "  To cancel the process and review the steps again, click CANCEL.";
				this.reviewLabel.Text = "Please review and verify the information you entered. To change any data, click BACK to return " +
						  "to that page. If this information is correct click NEXT to continue.";
				this.reviewPage.SubTitle = "Please review and verify the information you entered. To change any data, click BACK to r" +
						  "eturn to that page. If this information is correct click NEXT to continue.";
				this.confirmationPage.SubTitle = "Please review your disclosure and select NEXT to preview then Print";
				this.finishPage.SubTitle = "Tax Disclosure Data Has Been Submitted";
				this.faxToLabel.Text = PH.I;
				this.lastStepLabel.Text = PH.J;
				this.nextStepLabel.Text = PH.K;
				this.noteTextLabel.Text = PH.L;
				this.noteLabel.Text = PH.M;
				this.stepsLabel.Text = PH.N;
				this.submittedLabel.Text = PH.O;
				this.Text = "Tax Disclosure Data Wizard";
				this.wizard.Title = "Tax Disclosure Data Wizard";
				this.wizard.NextButton.Text = "Next   >";
				this.wizard.CancelButton.Text = "Cancel";
				this.wizard.BackButton.Text = "< Back";
				this.wizard.FinishButton.Text = "Finish";
				this.taxActLabel.Text = IK.B(104500);
				this.licenseQuestionLabel.Text = "Do you want the total license fee payment to appear on the  printed report?";
				this.noRadioButton.Text = IK.B(80644);
				this.yesRadioButton.Text = IK.B(80651);
				this.paymentLabel.Text = IK.B(104755);
			}
		}
		
		/// <summary>
		/// Writes each line into the list box with a " - " prefix. Lines longer than maxLength are
		/// split at the first separator (IK.B(21967)) found at or after index 80, and continuation
		/// pieces are indented with four spaces instead of the prefix. A separator item follows
		/// each original line.
		/// </summary>
		private void FillListBox(ListBox listBox, StringCollection lines) {
			int maxLength = 80;
			listBox.Items.Clear();
			foreach (string line in lines) {
				string rest = line;
				bool wrapped = false;
				// For example, a 200-character line with separators at 95 and 170 yields a first
				// piece of characters 0 to 94. The 105-character remainder begins with the
				// separator, and its next separator sits at offset 75, before 80. The search
				// therefore fails, the loop stops, and the whole remainder becomes one indented
				// item.
				while (rest.Length > maxLength) {
					if (rest.IndexOf(IK.B(21967), maxLength) == -1) {
						break;
					}
					string part = rest.Substring(0, rest.IndexOf(IK.B(21967), maxLength));
					// The remainder keeps the separator at its start, so the next search, from
					// offset 80, finds a later separator rather than this one.
					rest = rest.Substring(rest.IndexOf(IK.B(21967), maxLength));
					listBox.Items.Add((wrapped ? "    " : " - ") + part);
					wrapped = true;
				}
				listBox.Items.Add((wrapped ? "    " : " - ") + rest);
				listBox.Items.Add(IK.B(21967));
			}
		}

		/// <summary>
		/// Renders the whole disclosure text onto the printer page through EM_FORMATRANGE. It
		/// returns the index just past the last character that fit on the page. It does not page
		/// the text, so anything beyond the first page is not drawn.
		/// </summary>
		public int TC(PrintPageEventArgs e) {
			FormatRect margins = new FormatRect();
			// Insets the text 200 twips from the top margin and 150 twips from the left. With zero
			// margins, Top becomes 0 * 14.4 + 200 = 200.
			margins.Top = (int) (e.MarginBounds.Top * HundredthInchToTwips) + 200;
			margins.Bottom = (int) (e.MarginBounds.Bottom * HundredthInchToTwips);
			margins.Left = (int) (e.MarginBounds.Left * HundredthInchToTwips) + 150;
			margins.Right = (int) (e.MarginBounds.Right * HundredthInchToTwips);
			FormatRect page = new FormatRect();
			page.Top = (int) (e.PageBounds.Top * HundredthInchToTwips);
			page.Bottom = (int) (e.PageBounds.Bottom * HundredthInchToTwips);
			page.Left = (int) (e.PageBounds.Left * HundredthInchToTwips);
			page.Right = (int) (e.PageBounds.Right * HundredthInchToTwips);
			// The printer HDC is used for both rendering and measuring. It must be released before
			// the Graphics object is used again.
			IntPtr hdc = e.Graphics.GetHdc();
			FormatRange range = new FormatRange();
			range.Range.Max = this.disclosureText.Text.Length;
			range.Range.Min = 0;
			range.Hdc = hdc;
			range.HdcTarget = hdc;
			range.Rect = margins;
			range.PageRect = page;
			IntPtr result = IntPtr.Zero;
			IntPtr render = IntPtr.Zero;
			// A nonzero wParam tells the control to draw; zero would only measure.
			render = (IntPtr) 1;
			IntPtr rangePtr = IntPtr.Zero;
			// The struct is copied into unmanaged memory because SendMessage takes a raw pointer.
			// The copy is freed right after the synchronous call returns.
			rangePtr = Marshal.AllocCoTaskMem(Marshal.SizeOf(range));
			Marshal.StructureToPtr(range, rangePtr, false);
			result = SendMessage(this.disclosureText.Handle, EmFormatRange, render, rangePtr);
			Marshal.FreeCoTaskMem(rangePtr);
			e.Graphics.ReleaseHdc(hdc);
			return result.ToInt32();
		}

		/// <summary>
		/// Re-enables the tax act checkbox that ReviewPageEnter may have disabled. With no entered
		/// forms, it aims the next Next click at the confirmation page.
		/// </summary>
		private void IntroPageLeave(object sender, System.EventArgs e) {
			this.taxActCheckBox.Enabled = true;
			if (this.existingForms.Count == 0) {
				this.targetPageIndex = this.wizard.WizardPages.IndexOf(this.confirmationPage);
				this.redirectOnNext = true;
			}
			this.lastPageIndex = this.wizard.WizardPages.IndexOf(this.introPage);
		}

		/// <summary>
		/// With entered forms, lists them and disables the tax act checkbox unless the list holds
		/// exactly the main form. With none, it skips the page: back to intro if the user arrived
		/// from a later page, otherwise forward to confirmation.
		/// </summary>
		private void ReviewPageEnter(object sender, EventArgs e) {
			if (existingForms.Count != 0) {
				FillListBox(reviewListBox, existingForms);
				// The Count > 1 test runs first, so existingForms[0] is read only when exactly one
				// form exists.
				if (existingForms.Count > 1 || !existingForms[0].Equals(XM.G(VM.MainForm)))
				{
					taxActCheckBox.Checked = false;
					taxActCheckBox.Enabled = false;
				}
			}
			else if (lastPageIndex > wizard.WizardPages.IndexOf(reviewPage)) {
				// lastPageIndex above this page's index means the user came here with Back, so the
				// next Back goes on to the intro page.
				targetPageIndex = wizard.WizardPages.IndexOf(introPage);
				redirectOnBack = true;
			}
			else {
				targetPageIndex = wizard.WizardPages.IndexOf(confirmationPage);
				redirectOnNext = true;
			}
		}
		
		private void ReviewPageLeave(object sender, System.EventArgs e) {
			lastPageIndex = wizard.WizardPages.IndexOf(reviewPage);
		}
		
		/// <summary>
		/// Builds the footer text "page X of Y" for a schedule page. The total is 4 for the B, C
		/// and F schedules. Otherwise it counts the pageFiles entries that contain pageFile minus
		/// its last six characters, so pageFile needs at least six characters.
		/// </summary>
		private string GetScheduleHeader(int page, string pageFile) {
			int pageCount = 0;
			if (pageFile.IndexOf("id=\"pdf_SCHEDULE_BC.B\"") > -1 || pageFile.IndexOf("id=\"pdf_SCHEDULE_BC.C\"") > -1 || pageFile.IndexOf("id=\"pdf_SCHEDULE_BC.F\"") > -1) {
				pageCount = 4;
			}
			else {
				foreach (string file in this.pageFiles) {
					if (file.IndexOf (
							pageFile.Substring(0, pageFile.Length - 6)) != -1) {
						pageCount++;
					}
				}
			}
			// The language of the footer depends only on whether JE.C equals HUB.RMI.
			if (JE.C == HUB.RMI) {
				return string.Format("REPUBLIC OF MARSHALL ISLANDS    (page {0} of {1})", page, pageCount);
			}
			return string.Format("EL CONSTITUYE DE THE REPUBLIC OF THE MARSHALL ISLANDS  (página {0} de {1})", page, pageCount);
		}

		/// <summary>
		/// Each print run, including a preview, may emit the fee sheet once.
		/// </summary>
		private void PrintDocumentBeginPrint(object sender, PrintEventArgs e) {
			this.feePagePrinted = false;
		}
		
		/// <summary>
		/// Prints one sheet per call and sets HasMorePages while sheets remain. The order is:
		/// disclosure text, optional fee sheet, then one sheet per pageFiles entry. It needs at
		/// least one entry in pageFiles, because pageFiles[currentPage] is read before any count
		/// check.
		/// </summary>
		private void PrintDocumentPrintPage(object sender, PrintPageEventArgs e) {
			// If the disclosure checkbox is unticked, printRichText stays true, but this branch is
			// skipped and the form pages follow directly.
			if (printRichText) {
				if (disclosureActCheckBox.Checked) {
					TC(e);
					printRichText = false;
					e.HasMorePages = true;
					return;
				}
			}
			PageMetrics pageInfo = new PageMetrics(e);
			bool primaryLanguage = JE.C == HUB.RMI;
			string pageFile = pageFiles[currentPage];
			bool printFees;
			// The fee sheet is considered only when Yes is chosen and the tax act box is ticked;
			// EK then decides.
			if (yesRadioButton.Checked && taxActCheckBox.Checked) {
				printFees = ((GN)engine).EK();
			}
			else {
				printFees = false;
			}
			// feePagePrinted keeps this sheet from repeating. currentPage stays 0, so the next
			// call prints the first form page. The flag is reset in ConfirmationPageEnter and at
			// the start of every print run, so each run gets one fee sheet.
			if (currentPage == 0 && printFees && !feePagePrinted) {
				feePagePrinted = true;
				// ND is true only around the EG, JK and ZF calls that fetch the fee form, and is
				// cleared right after.
				returnData.ND = true;
				((GN)engine).EG();
				string feeForm = ((GN)engine).JK();
				((GN)engine).ZF();
				returnData.ND = false;
				// Starts from FB.B and adds one named value per FB.C call. Each call returns the
				// updated string, so the result must be reassigned every time.
				string values = FB.B();
				values = FB.C(values, "country_id", returnData.OE(IK.B(29015), "BLL_PHONE").ToString());
				values = FB.C(values, "state_id", returnData.OE(IK.B(29015), "BLL_NAME_SUFFIX").ToString());
				values = FB.C(values, "total", returnData.OE(IK.B(29015), "BLL_NAME_ENTITY").ToString());
				values = FB.C(values, "cash", "xxxx");
				values = FB.C(values, "check", "xxxx");
				values = FB.C(values, "cc", "xxxx");
				values = FB.C(values, "wire", "xxxx");
				values = FB.C(values, IK.B(336427), IK.B(336444));
				values = FB.C(values, IK.B(336459), IK.B(336476));
				values = FB.C(values, IK.B(336489), IK.B(336502));
				// Pending GDI+ drawing is flushed before FB.D draws the fee form onto the same
				// Graphics.
				e.Graphics.Flush(FlushIntention.Sync);
				FB.D( e.Graphics, 
					 feeForm, 
					 (short) feeForm.Length, 
					 values,
					 !primaryLanguage);
				e.HasMorePages = true;
				return;
			}
			// The bottom of the printable area is used to place the footer texts 20 units above
			// it.
			int pageHeight = pageInfo.PrintableBottom;
			
			// Every form sheet after the first gets a header with the entity name, optional DBA,
			// suffix and contact phone.
			if (this.currentPage > 0) {
				Font headerFont = new Font(new FontFamily("Arial"), 9, FontStyle.Regular,  GraphicsUnit.Point, ((System.Byte) (204)));
				PointF headerPoint = new PointF(40, 0);
				SolidBrush headerBrush = new SolidBrush(Color.Black);
				string dba = "";
				if (returnData.OE(IK.B(29015), "BLL_NAME_DBA").ToString().Length != 0) {
					dba = ' ' + returnData.OE(IK.B(29015), "BLL_NAME_DBA").ToString();
				}
				string header = (primaryLanguage ? "REPUBLIC OF MARSHALL ISLANDS    (page 1 of 4)" : "EL CONSTITUYE DE THE REPUBLIC OF THE MARSHALL ISLANDS (página 1 de 4)") + returnData.OE(IK.B(29015), "BLL_NAME_ENTITY").ToString().TrimEnd( new char[] {  }) + dba + ' ' + returnData.OE(IK.B(29015), "BLL_NAME_SUFFIX");
				string phone = returnData.OE(IK.B(29015), "BLL_PHONE").ToString();
				// The phone value must have at least nine characters. It is printed as three
				// groups of three, so 5550100100 prints as 555 010 010.
				header = header + (primaryLanguage ? "    Contact Phone: " : "    Teléfono de contacto:") + phone.Substring(0, 3) + ' ' + phone.Substring(3, 3) + ' ' + phone.Substring(6, 3);
				e.Graphics.DrawString( header, headerFont, headerBrush, headerPoint);
				
			}
			// The fourth form sheet (index 3) carries an initials prompt near the bottom, placed
			// differently for each language.
			if (this.currentPage == 3) {
				Font initialFont = new Font(new FontFamily("Arial"), 9, FontStyle.Regular,  GraphicsUnit.Point);
				SolidBrush initialBrush = new SolidBrush(Color.Black);
				if (JE.C == HUB.RMI) {
					PointF initialPoint = new PointF(560, pageHeight - 20);
					e.Graphics.DrawString( "Initial", initialFont, initialBrush, initialPoint);
				}
				else {
					PointF initialPoint = new PointF(490, pageHeight - 20);
					e.Graphics.DrawString( IK.B(336574), initialFont, initialBrush, initialPoint);
				}
			}
			// From the eighth form sheet on, sheets whose file matches a schedule B, C, F or D
			// image get a "page X of Y" footer.
			if (this.currentPage > 6) {
				int schedulePage = 0;
				if (pageFile.IndexOf("id=\"pdf_SCHEDULE_BC.B_1mask.png\"") != -1 || pageFile.IndexOf("id=\"pdf_SCHEDULE_BC.B.png\"") != -1) {
					schedulePage = 1;
				}
				else if (pageFile.IndexOf("id=\"pdf_SCHEDULE_BC.C_1mask.png\"") != -1 || pageFile.IndexOf("id=\"pdf_SCHEDULE_BC.C.png\"") != -1) {
					schedulePage = 2;
				}
				else if (pageFile.IndexOf("id=\"pdf_SCHEDULE_BC.F_1mask.png\"") != -1 || pageFile.IndexOf("id=\"pdf_SCHEDULE_BC.F.png\"") != -1) {
					schedulePage = 3;
				}
				else if (pageFile.IndexOf("id=\"pdf_SCHEDULE_BC.D_1mask.png\"") != -1 || pageFile.IndexOf("id=\"pdf_SCHEDULE_BC.D.png\"") != -1) {
					schedulePage = 4;
				}
				if (schedulePage != 0) {
					Font scheduleFont = new Font(new FontFamily("Arial"), 9, FontStyle.Regular,  GraphicsUnit.Point, ((System.Byte) (204)));
					PointF schedulePoint = new PointF(350, pageHeight - 20);
					SolidBrush scheduleBrush = new SolidBrush(Color.Black);
					e.Graphics.DrawString(this.GetScheduleHeader(schedulePage, pageFile), scheduleFont, scheduleBrush, schedulePoint);
				}
			}
			// Create and setup the form viewer and then draw it onto the page
			IH viewer = new IH(this.returnData, this.pageFormIds[this.currentPage], 850, 1100, this.formBasePath + pageFile, true);
			viewer.Y();
			// currentPage advances before drawing, so the HasMorePages test below compares the
			// number of sheets already printed with pageFiles.Count.
			currentPage = currentPage + 1;
			float scaleX = pageInfo.PrintableRight / 850f;
			float scaleY = pageInfo.PrintableBottom / 1100f;
			e.Graphics.ScaleTransform(scaleX, scaleY);
			viewer.W(e.Graphics, 0, 0);
			// The transform is reset so the scale does not carry into later drawing on the next
			// sheet.
			e.Graphics.ResetTransform();
			if (currentPage < pageFiles.Count) {
				e.HasMorePages = true;
				return;
			}
			// After the last sheet, the state is reset so that a later print or preview starts
			// again with the disclosure text and page 0.
			e.HasMorePages = false;
			printRichText = true;
			currentPage = 0;
		}

		/// <summary>
		/// Inserts the heading runs at the caret of the disclosure box. Each SelectionFont (and
		/// bullet) setting applies to the SelectedText that follows, so the order of assignments
		/// sets both the text order and its formatting.
		/// </summary>
		private void WriteDisclosureHeader() {
			bool primaryLanguage = JE.C == HUB.RMI;
			// An empty DBA becomes a single separator. Otherwise the DBA is wrapped in separators
			// before it is joined between the entity name and suffix.
			string dba = returnData.OE(IK.B(29015), "BLL_NAME_DBA").ToString();
			if (dba.Length == 0) {
				dba = IK.B(21967);
			}
			else {
				dba = IK.B(21967) + dba + IK.B(21967); 
			}
			string entityName = returnData.OE(IK.B(29015), "BLL_NAME_ENTITY").ToString() + dba + returnData.OE(IK.B(29015), "BLL_NAME_SUFFIX");
			this.disclosureText.SelectionFont = new Font("Arial", 8, FontStyle.Italic | FontStyle.Underline);
			this.disclosureText.SelectedText = primaryLanguage ? ("Date Signed: " + DateTime.Today.ToShortDateString() + "\r\n\r\n") : ("Fecha de firma: " + DateTime.Today.ToShortDateString() + "\r\n\r\n");
			this.disclosureText.SelectionFont = new Font("Arial", 10);
			this.disclosureText.SelectedText = primaryLanguage ? "Signature - IRC: _______" : "Signature - IRC: _______";
			this.disclosureText.SelectionFont = new Font("Arial", 10, FontStyle.Underline);
			this.disclosureText.SelectedText = entityName + "\r\n\r\n";
			this.disclosureText.SelectionFont = new Font("Tahoma", 14);
			this.disclosureText.SelectedText = primaryLanguage ? "Tax Disclosure Data - IRC 6103                             Informe sobre el Presidente de DEC." : "Tax Disclosure Data - IRC 6103                              Informe sobre el Presidente de DEC.";
			this.disclosureText.SelectionFont = new Font("Arial", 10);
			// The LLC name label is written only when LE returns nonzero for that field.
			if (returnData.LE(IK.B(75796), "LLC_NAME") != 0) {
				this.disclosureText.SelectedText = primaryLanguage ? "\r\nLLC Name: " : "\r\nNombre de la Sociedad de Responsabilidad Limitada: ";
			}
			this.disclosureText.SelectionFont = new Font("Arial", 10, FontStyle.Underline);
			this.disclosureText.SelectedText = primaryLanguage ? "\r\n\r\nNumber of Members: " : "\r\n\r\nNúmero de miembros: ";
			this.disclosureText.SelectionFont = new Font("Arial", 10);
			this.disclosureText.SelectedText = primaryLanguage ? "         of         receiving license" : "         of         recibir la licencia";
			this.disclosureText.SelectionFont = new Font("Arial", 10);
			this.disclosureText.SelectedText = primaryLanguage ? "              US Dollars$      , license fee" : "              US Dólares $      , cuota de licencia";
			this.disclosureText.SelectionFont = new Font("Arial", 10);
			this.disclosureText.SelectionBullet = true;
			this.disclosureText.SelectedText = primaryLanguage ? "Please Do Not Include SSNs, EINs or  Foreign Account Numbers." : "Por favor, no incluya SSN, EINs o números de cuenta extranjeros.";
			this.disclosureText.SelectionFont = new Font("Arial", 10);
			this.disclosureText.SelectedText = primaryLanguage ? IK.B(108578) : IK.B(108428);
			if (returnData.LE(IK.B(59076), "TEL") != 0) {
				this.disclosureText.SelectionFont = new Font("Arial", 10);
				this.disclosureText.SelectedText = primaryLanguage ? IK.B(108969) : IK.B(108741);
			}
		}

		/// <summary>
		/// Leaving by Back with no entered forms sends the next Back to intro, past the empty
		/// review page. Leaving forward with the tax act box unticked sends the next Next to
		/// finish, skipping the license page.
		/// </summary>
		private void ConfirmationPageLeave(object sender, EventArgs e) {
			// lastPageIndex still holds the page left before this one. A higher index means this
			// page was reached by Back, so this Leave is taken as a Back move.
			if (lastPageIndex > wizard.WizardPages.IndexOf(confirmationPage)) {
				if (existingForms.Count == 0) {
					targetPageIndex = wizard.WizardPages.IndexOf(introPage);
					redirectOnBack = true;
				}
			}
			else if (!(taxActCheckBox.Checked)) {
				targetPageIndex = wizard.WizardPages.IndexOf(finishPage);
				redirectOnNext = true;
			}
			lastPageIndex = wizard.WizardPages.IndexOf(confirmationPage);
		}
		
		/// <summary>
		/// Rebuilds the disclosure text and the print lists from the current selection each time
		/// the page is shown, so going back and changing the selection takes effect.
		/// </summary>
		private void ConfirmationPageEnter(object sender, System.EventArgs e) {
			this.pageFiles = new StringCollection();
			this.disclosureText.Clear();
			this.disclosureText.BulletIndent = 30;
			this.WriteDisclosureHeader();
			// Holds at most 300 page entries. A selection producing more pages would overrun it.
			this.pageFormIds = new int[300];
			int pageIndex = 0;
			StringCollection selectedForms = this.selection.MC;
			BH[] formFlags = this.selection.LC;
			// For each selected name, every BH entry whose B matches writes a line. S appends that
			// form's pages to pageFiles and returns the form id.
			foreach (string formName in selectedForms) {
				foreach (BH flag in formFlags) {
					if (flag.B.Equals(formName)) {
						this.disclosureText.SelectionFont = new Font("Arial", 10);
						this.disclosureText.SelectedText = flag.R + ": " + flag.Q + "\r\n";
						// The pages appended by S lie between the old and new counts, and each
						// gets formId. For example, two pages for form A then three for form B
						// give ids A, A, B, B, B.
						int firstPage = this.pageFiles.Count;
						int formId = flag.S(this.pageFiles);
						for (int page = firstPage; page < this.pageFiles.Count; page++) {
							this.pageFormIds[pageIndex++] = formId;
						}
					}
				}
			}
			this.disclosureText.SelectionBullet = false;
			this.disclosureText.SelectionFont = new Font("Tahoma", 10, FontStyle.Bold);
			// The fee list text and its language are chosen by whether JE.C equals HUB.RMI.
			if (JE.C == HUB.RMI) {
				this.disclosureText.SelectedText = "Fees due for registration:";
				this.disclosureText.SelectionBullet = true;
				this.disclosureText.SelectionFont = new Font("Arial", 10);
				this.disclosureText.SelectedText = "Agent fee for search & schedule B assembly of shares";
				this.disclosureText.SelectedText = "$ 350.00 USD plus any additional processing, printing or shipping fees.";
				this.disclosureText.SelectedText = "$ 150.00 USD for service of Processing and transaction fee";
				this.disclosureText.SelectedText = "$ 100.00 USD for service notice of existing corporation's change in share authority";
				this.disclosureText.SelectedText = "$ 100.00 USD for service notice of new issuance of shares";
				this.disclosureText.SelectedText = "$ 100.00 USD for service 20 copies of independent schedule B statements of share\r\nissues";
				this.disclosureText.SelectionBullet = false;
				this.disclosureText.SelectionFont = new Font("Tahoma", 10, FontStyle.Bold);
				this.disclosureText.SelectedText = "Continue to NEXT ";
				this.disclosureText.SelectionFont = new Font("Arial", 10);
				this.disclosureText.SelectedText = "to enter electronic signature and transaction authorization form.";
			}
			else {
				this.disclosureText.SelectedText = "Honorario del Agente Registrado por la búsqueda y montaje del Anexo B de las acciones";
				this.disclosureText.SelectionBullet = true;
				this.disclosureText.SelectionFont = new Font("Arial", 10);
				this.disclosureText.SelectedText = "$ 350.00 USD más los costos adicionales de procesamiento, impresión o envío.";
				this.disclosureText.SelectedText = "$ 150.00 USD es el servicio de honorario de procesamiento y transacción";
				this.disclosureText.SelectedText = "$ 100.00 USD es servicio de notificación del cambio de autoridad de la acción de la corporación";
				this.disclosureText.SelectedText = "$ 100.00 USD es el servicio de notificación de nueva emisión de las acciones";
				this.disclosureText.SelectedText = "$ 100.00 USD servicio Emisión de 20 copias de las declaraciones independientes del anexo B de las acciones";
				this.disclosureText.SelectionBullet = false;
				this.disclosureText.SelectionFont = new Font("Tahoma", 10, FontStyle.Bold);
				this.disclosureText.SelectedText = "Continuar con ";
				this.disclosureText.SelectionFont = new Font("Arial", 10);
				this.disclosureText.SelectedText = "para introducir la firma electrónica y el formulario de autorización de transacción.";
			}	
			
			// Resetting here lets a print after revisiting this page start at the first form page
			// with a fresh fee sheet.
			this.currentPage = 0;
			this.feePagePrinted = false;
		}
		
		/// <summary>
		/// Prints as soon as the finish page is shown. With the revenue code box unticked it asks
		/// for a printer and prints; with it ticked it opens a preview. Failures are passed to
		/// returnData.XE instead of propagating.
		/// </summary>
		private void FinishPageEnter(object sender, System.EventArgs e) {
			this.printRichText = true;
			if (this.revenueCodeCheckBox.Checked == false) {
				this.printDialog.Document = this.printDocument;
				DialogResult sureToPrint = this.printDialog.ShowDialog();
				if (sureToPrint == DialogResult.OK) {
					try {
						this.printDocument.PrinterSettings.PrinterName = this.printDialog.PrinterSettings.PrinterName;
						this.printDocument.Print();
					} catch (Exception printError) {
						returnData.XE( UM.OK, VM.PrintError, printError.Message);
					}
				}
			} else {
				// The preview is capped at 800 by 1000 pixels, or at the screen working area if
				// that is smaller, and sits at the top of the screen.
				try {
					Rectangle workingArea = Screen.GetWorkingArea(this);
					
					PrintPreviewDialog preview = new PrintPreviewDialog();
					preview.Document = this.printDocument;
					preview.UseAntiAlias = true;
					preview.Height = workingArea.Height < 1000? workingArea.Height : 1000;
					preview.Width =  workingArea.Width  <  800? workingArea.Width  :  800;
					preview.Top = 0;
					preview.ShowDialog();
				} catch (Exception previewError) {
					returnData.XE( UM.OK, VM.PrintError, previewError.Message);
				}
			}
			// Resets the print state so that coming back to this page prints from the start again.
			this.printRichText = true;
			this.currentPage = 0;
			this.lastPageIndex = this.wizard.WizardPages.IndexOf(finishPage);
		}

		/// <summary>
		/// Hides the form rather than closing it, so the caller still owns the instance.
		/// </summary>
		private void WizardFinishClick(object sender, System.EventArgs e) {
			this.Hide();
		}
		
		/// <summary>
		/// If a page handler requested a redirect, it jumps to targetPageIndex and cancels the
		/// normal move. Both flags are cleared either way, so a redirect applies to one click only.
		/// </summary>
		private void WizardNextClick(object sender, System.ComponentModel.CancelEventArgs e) {
			if (redirectOnNext) {
				wizard.SelectedIndex = targetPageIndex;
				e.Cancel = true;
			}
			redirectOnBack = false;
			redirectOnNext = false;
		}
		
		/// <summary>
		/// Same as WizardNextClick, but for Back: a pending Back redirect jumps to targetPageIndex,
		/// and both flags are cleared.
		/// </summary>
		private void WizardBackClick(object sender, System.ComponentModel.CancelEventArgs e) {
			if (redirectOnBack) {
				wizard.SelectedIndex = targetPageIndex;
				e.Cancel = true;
			}
			redirectOnBack = false;
			redirectOnNext = false;
		}

		private void WizardCancelClick(object sender, EventArgs e) {
			this.Hide();
		}

		private void FinishWizardClosing(object sender, System.ComponentModel.CancelEventArgs e) {
		}
		
		private void JD(object sender, EventArgs e) {
		}
		
		private void KD(object sender, EventArgs e) {
		}

		/// <summary>
		/// Opens the registration instructions page in the browser. Both branches use the same
		/// address.
		/// </summary>
		private void InstructionsLinkClicked(object sender, System.Windows.Forms.LinkLabelLinkClickedEventArgs e) {
			if (JE.C == HUB.Marshalls) {
				System.Windows.Forms.Help.ShowHelp(this, "http://registry.example/corporate/LLCRegistration.htm");
			}
			else {
				System.Windows.Forms.Help.ShowHelp(this, "http://registry.example/corporate/LLCRegistration.htm");
			}
		}

		/// <summary>
		/// Rewrites the license text from the line set chosen by JE.C. Lines that start with one of
		/// the two tested prefixes have it replaced and are written without a bullet; every other
		/// line is bulleted. The bullet setting is changed before each insert because it applies to
		/// the text inserted next.
		/// </summary>
		private void LicensePageEnter(object sender, EventArgs e) {
			this.licenseText.Clear();
			string[] lines;
			if (JE.C == HUB.Marshalls) {
				lines = CK.alternateLicenseLines;
			}
			else {
				lines = CK.defaultLicenseLines;
			}
			this.licenseText.SelectionFont = new Font("Arial", 9, FontStyle.Regular);
			foreach (string line in lines) {
				string text = line;
				if (text.StartsWith("Nortgate"))
				{
					this.licenseText.SelectionBullet = false;
					text = text.Replace("Nortgate", "Northgate");
				}
				else if (text.StartsWith("nortgate"))
				{
					this.licenseText.SelectionBullet = false;
					text = text.Replace("nortgate", "northgate");
				}
				else {
					this.licenseText.SelectionBullet = true;
				}
				this.licenseText.SelectedText = text + "\r\n";
			}
		}
		
		/// <summary>
		/// Records this page as the last one left, for the direction checks in later handlers.
		/// </summary>
		private void LicensePageLeave(object sender, System.EventArgs e) {
			lastPageIndex = wizard.WizardPages.IndexOf(licensePage);
		}
		
		/// <summary>
		/// With the tax act box unticked, the license page was skipped on the way in, so the next
		/// Back goes straight to the confirmation page.
		/// </summary>
		private void FinishPageLeave(object sender, EventArgs e) {
			if (taxActCheckBox.Checked == false) {
				targetPageIndex = wizard.WizardPages.IndexOf(confirmationPage);
				redirectOnBack = true;
			}
			lastPageIndex = wizard.WizardPages.IndexOf(finishPage);
		}
	}
}
