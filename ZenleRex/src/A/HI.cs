/*
 * Runs a multi-page wizard form that checks eligibility, collects errors, corrections and warnings
 * from the filer object, lets the user pick an output path, then calls filer.YF and shows the
 * confirmation number and date read back from the session. Page Leave handlers decide where Next
 * should go. They store a target in redirectIndex and set redirectPending, and wizard_NextClick
 * applies that target in place of the default move. BackClick uses leftPageIndex to skip pages
 * that did not apply. The filePrepared flag pairs each filer.EG call with a later filer.ZF call,
 * and each such call is wrapped in session.ND = true/false. Finish, Cancel and Closing all run
 * that ZF cleanup when the flag is still set.
 */
using System;
using System.Collections;
using System.Collections.Specialized;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Printing;
using System.IO;
using System.Windows.Forms;
using Crownwood.Magic.Controls;

namespace A
{
	public sealed class HI : Form, DN
	{
		/// <summary>
		/// Shared session taken from TUB.RB in the constructor; every read and write of wizard
		/// values goes through its OE and VD calls.
		/// </summary>
		private ZUB session;

		/// <summary>
		/// Messages shown on eligibilityErrorsPage; replaced by filer.AG() or appended to when the
		/// user answers ineligible.
		/// </summary>
		private StringCollection eligibilityErrors;

		/// <summary>
		/// Messages from filer.BG(); when not empty, they send the wizard to validationErrorsPage
		/// and then to errorPage.
		/// </summary>
		private StringCollection validationErrors;

		/// <summary>
		/// Messages from filer.DG(); when not empty, warningsPage is inserted into both the Next
		/// and Back paths.
		/// </summary>
		private StringCollection warnings;

		/// <summary>
		/// Items from filer.CG(); EN entries in it are turned into editable rows on
		/// correctionsPage. It stays null until eligibilityPage_Leave reaches the CG call.
		/// </summary>
		private ArrayList corrections;

		/// <summary>
		/// True between a filer.EG call and the matching filer.ZF call; Finish, Cancel, Closing and
		/// transmit all check it so that ZF runs once per EG.
		/// </summary>
		private bool filePrepared;

		/// <summary>
		/// Set by Leave handlers and consumed by wizard_NextClick, which jumps to redirectIndex
		/// instead of the next page in order.
		/// </summary>
		private bool redirectPending;

		/// <summary>
		/// Checked by wizard_BackClick and cleared by both click handlers.
		/// </summary>
		private bool backRedirectPending;

		/// <summary>
		/// Page index computed with IndexOf at the moment it is needed, because the constructor may
		/// remove registrationPage and shift every later index.
		/// </summary>
		private int redirectIndex;

		/// <summary>
		/// Index of the page most recently left among warnings, fileLocation and corrections; reset
		/// to -1 on every page enter, so BackClick only reacts to those three.
		/// </summary>
		private int leftPageIndex;

		private WizardControl wizard;

		private WizardPage eligibilityErrorsPage;

		private WizardPage validationErrorsPage;

		private WizardPage warningsPage;

		private Label welcomeText5Label;

		private Label welcomeTitleLabel;

		private Label welcomeText4Label;

		private Label welcomeText3Label;

		private Label welcomeText2Label;

		private Label welcomeText1Label;

		private WizardPage welcomePage;

		private WizardPage eligibilityPage;

		private WizardPage confirmationPage;

		private RadioButton eligibleRadioButton;

		private RadioButton ineligibleRadioButton;

		private Label eligibilityQuestionLabel;

		private ListBox eligibilityListBox;

		private WizardPage disclaimerPage;

		private PictureBox eligibilityErrorsPictureBox;

		private Label eligibilityErrorsLabel;

		private ListBox eligibilityErrorsListBox;

		private Label validationErrorsLabel;

		private PictureBox validationErrorsPictureBox;

		private ListBox validationErrorsListBox;

		private PictureBox warningsPictureBox;

		private Label warningsLabel;

		private Label disclaimerTitleLabel;

		private Label disclaimerItem1Label;

		private PictureBox disclaimerItem1PictureBox;

		private PictureBox disclaimerItem2PictureBox;

		private Label disclaimerItem2Label;

		private PictureBox disclaimerItem3PictureBox;

		private Label disclaimerItem3Label;

		private Label disclaimerText1Label;

		private Label disclaimerText2Label;

		private LinkLabel disclaimerHelpLinkLabel;

		private Label disclaimerText3Label;

		private Label dayLabel;

		private Label monthLabel;

		private Label yearLabel;

		private LinkLabel confirmationHelpLinkLabel;

		private TextBox savedFileTextBox;

		private Label savedFileLabel;

		private Label step4Label;

		private Label step3Label;

		private Label step2Label;

		private Label step1Label;

		private Label step3TextLabel;

		private TextBox dayTextBox;

		private TextBox monthTextBox;

		private TextBox yearTextBox;

		private Label dateLabel;

		private TextBox confirmationNumberTextBox;

		private Label confirmationNumberLabel;

		private Label confirmationIntroLabel;

		private Label confirmationHelpLabel;

		private Label confirmationTitleLabel;

		private WizardPage errorPage;

		private Label errorLabel;

		private WizardPage finalPage;

		private Label finalTitleLabel;

		private Label finalTextLabel;

		private Label finalHelpLabel;

		private LinkLabel finalHelpLinkLabel;

		private Label finalHelpNoteLabel;

		private Label contactIntroLabel;

		private Label contactTitleLabel;

		private Label contactLine1Label;

		private Label contactLine2Label;

		private Label contactLine3Label;

		private Label contactLine4Label;

		private Label contactFooterLabel;

		private ListBox warningsListBox;

		private WizardPage transmitPage;

		private ProgressBar transmitProgressBar;

		private GroupBox transmitGroupBox;

		private Label transmitStatusLabel;

		private IContainer components;

		private WizardPage fileLocationPage;

		private Panel fileLocationPanel;

		private TextBox filePathTextBox;

		private Button browseButton;

		private Label fileLocationTextLabel;

		private Label filePathLabel;

		private Label fileLocationNoteLabel;

		private WizardPage correctionsPage;

		private Label correctionsLabel;

		private Panel correctionsPanel;

		private Label keepConfirmationLabel;

		private Button printButton;

		private Label printLabel;

		private PrintDialog printDialog;

		private SaveFileDialog textSaveFileDialog;

		private PrintDocument printDocument;

		private PictureBox eligibilityPictureBox;

		private PictureBox correctionsPictureBox;

		private PictureBox transmitPictureBox;

		private PictureBox confirmationPictureBox;

		private Label noticeLabel;

		private PictureBox noticePictureBox;

		private PictureBox errorPictureBox;

		private PictureBox finalPictureBox;

		private PictureBox welcomeInfoPictureBox;

		private PictureBox disclaimerPictureBox;

		private PictureBox fileLocationPictureBox;

		private Label warningsNoteLabel;

		private Label disclaimerItem6Label;

		private PictureBox disclaimerItem6PictureBox;

		private Label disclaimerItem5Label;

		private PictureBox disclaimerItem5PictureBox;

		private PictureBox disclaimerItem4PictureBox;

		private Label disclaimerItem4Label;

		private WizardPage registrationPage;

		private JI registrationControl;

		private GroupBox eligibilityErrorsGroupBox;

		private SaveFileDialog saveFileDialog;

		private CheckBox acceptCheckBox;

		private Panel welcomePanel;

		private Panel disclaimerPanel;

		private PictureBox welcomeIconPictureBox;

		private Label welcomeHeaderLabel;

		private LinkLabel welcomeLinkLabel;

		/// <summary>
		/// Taken from session.CB; all eligibility, validation, preparation and transmission calls
		/// go through it.
		/// </summary>
		private FN filer;

		public HI()
		{
			// The designer setup must run first, because the code below touches registrationPage,
			// registrationControl, filePathTextBox and noticeLabel.
			this.InitializeComponent();
			this.session = TUB.RB;
			this.filer = this.session.CB;
			this.eligibilityErrors = new StringCollection();
			this.validationErrors = new StringCollection();
			this.warnings = new StringCollection();
			this.filePrepared = false;
			this.redirectPending = false;
			this.backRedirectPending = false;
			this.redirectIndex = 0;
			// Two session values feed the default file name built further down.
			string firstPart = this.session.OE(IK.B(29015), IK.B(29032)).ToString();
			string secondPart = this.session.OE(IK.B(29015), IK.B(29051)).ToString();
			// When JI.M rejects the session, the registration page is dropped from the wizard.
			// Every page index after it moves down by one.
			if (!JI.M(this.session))
			{
				this.wizard.WizardPages.Remove(this.registrationPage);
			}
			else
			{
				// Only when the page stays does the control get the session and a completion
				// handler, which re-enables Next.
				this.registrationControl.K = TUB.RB;
				this.registrationControl.I += this.OnRegistrationCompleted;
			}
			// Each part is cut to at most 8 characters: a 12-character value gives its first 8, a
			// 5-character value is kept whole.
			int firstLength = (firstPart.Length > 8) ? 8 : firstPart.Length;
			int secondLength = (secondPart.Length > 8) ? 8 : secondPart.Length;
			string fileName = firstPart.Substring(0, firstLength) + secondPart.Substring(0, secondLength);
			// Two substrings are replaced by the same IK.B(29068) string before the name is
			// upper-cased.
			fileName = fileName.Replace(IK.B(21967), IK.B(29068));
			fileName = fileName.Replace(IK.B(1979), IK.B(29068));
			// The full default path is the RK.B() prefix, then the upper-cased name, then the
			// IK.B(29071) suffix.
			fileName = RK.B() + fileName.ToUpper() + IK.B(29071);
			this.filePathTextBox.Text = fileName;
			// The red notice on the confirmation page appears only when session.VB is true.
			if (!this.session.VB)
			{
				this.noticeLabel.Visible = false;
			}
		}

		/// <summary>
		/// Text lines for the eligibility list box in English, wrapped and prefixed by
		/// FillEligibilityList. The second entry embeds ZUB.C between two fixed strings.
		/// </summary>
		private static string[] EnglishEligibilityText = new string[]
		{
			IK.B(242586),
			IK.B(114004) + ZUB.C + IK.B(114047),
			IK.B(114211),
			IK.B(114308),
			IK.B(114450),
			IK.B(114487),
			IK.B(114578),
			IK.B(114699),
			IK.B(242732),
			IK.B(242988),
			IK.B(115298),
			IK.B(115421),
			IK.B(115542),
			IK.B(115724),
			IK.B(115759),
			IK.B(115858),
			IK.B(116042),
			IK.B(116192),
			IK.B(116275),
			IK.B(116364),
			IK.B(116445),
			IK.B(116534),
			IK.B(116613),
			IK.B(243222),
			IK.B(243506),
			IK.B(116759),
			IK.B(116856),
			IK.B(117022),
			IK.B(117238)
		};

		/// <summary>
		/// French counterpart of EnglishEligibilityText, picked by FillEligibilityList when JE.C is
		/// French.
		/// </summary>
		private static string[] FrenchEligibilityText = new string[]
		{
			IK.B(117396),
			IK.B(117570) + ZUB.C + IK.B(117625),
			IK.B(117843),
			IK.B(117948),
			IK.B(118088),
			IK.B(118117),
			IK.B(118244),
			IK.B(118351),
			IK.B(243892),
			IK.B(244218),
			IK.B(119163),
			IK.B(119293),
			IK.B(119489),
			IK.B(119661),
			IK.B(119690),
			IK.B(119860),
			IK.B(120038),
			IK.B(120200),
			IK.B(120301),
			IK.B(120418),
			IK.B(120564),
			IK.B(120720),
			IK.B(120860),
			IK.B(244546),
			IK.B(244890),
			IK.B(121070),
			IK.B(121218),
			IK.B(121366),
			IK.B(121572)
		};

		protected override void Dispose(bool disposing)
		{
			// Only managed components are released on an explicit dispose; the base Form handles
			// the rest.
			if (disposing)
			{
				if (this.components != null)
				{
					this.components.Dispose();
				}
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Builds all controls and pages. The order in AddRange sets the default Next and Back
		/// sequence, so eligibilityErrorsPage directly follows eligibilityPage. Every page Enter
		/// and Leave handler, and every wizard click handler, is wired here.
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager componentResourceManager = new System.ComponentModel.ComponentResourceManager(typeof(HI));
			this.wizard = new WizardControl();
			this.welcomePage = new WizardPage();
			this.welcomePanel = new Panel();
			this.welcomeLinkLabel = new LinkLabel();
			this.welcomeIconPictureBox = new PictureBox();
			this.welcomeText4Label = new Label();
			this.welcomeInfoPictureBox = new PictureBox();
			this.welcomeText1Label = new Label();
			this.welcomeText5Label = new Label();
			this.welcomeText2Label = new Label();
			this.welcomeTitleLabel = new Label();
			this.welcomeText3Label = new Label();
			this.welcomeHeaderLabel = new Label();
			this.disclaimerPage = new WizardPage();
			this.disclaimerPanel = new Panel();
			this.disclaimerText2Label = new Label();
			this.acceptCheckBox = new CheckBox();
			this.disclaimerItem6Label = new Label();
			this.disclaimerItem1Label = new Label();
			this.disclaimerItem6PictureBox = new PictureBox();
			this.disclaimerItem1PictureBox = new PictureBox();
			this.disclaimerItem5Label = new Label();
			this.disclaimerItem2PictureBox = new PictureBox();
			this.disclaimerItem5PictureBox = new PictureBox();
			this.disclaimerItem2Label = new Label();
			this.disclaimerItem4PictureBox = new PictureBox();
			this.disclaimerItem3PictureBox = new PictureBox();
			this.disclaimerItem4Label = new Label();
			this.disclaimerItem3Label = new Label();
			this.disclaimerPictureBox = new PictureBox();
			this.disclaimerText1Label = new Label();
			this.disclaimerText3Label = new Label();
			this.disclaimerHelpLinkLabel = new LinkLabel();
			this.disclaimerTitleLabel = new Label();
			this.registrationPage = new WizardPage();
			this.registrationControl = new JI();
			this.eligibilityPage = new WizardPage();
			this.eligibilityPictureBox = new PictureBox();
			this.eligibleRadioButton = new RadioButton();
			this.ineligibleRadioButton = new RadioButton();
			this.eligibilityQuestionLabel = new Label();
			this.eligibilityListBox = new ListBox();
			this.eligibilityErrorsPage = new WizardPage();
			this.eligibilityErrorsGroupBox = new GroupBox();
			this.eligibilityErrorsListBox = new ListBox();
			this.eligibilityErrorsPictureBox = new PictureBox();
			this.eligibilityErrorsLabel = new Label();
			this.validationErrorsPage = new WizardPage();
			this.validationErrorsPictureBox = new PictureBox();
			this.validationErrorsListBox = new ListBox();
			this.validationErrorsLabel = new Label();
			this.correctionsPage = new WizardPage();
			this.correctionsPictureBox = new PictureBox();
			this.correctionsLabel = new Label();
			this.correctionsPanel = new Panel();
			this.warningsPage = new WizardPage();
			this.warningsNoteLabel = new Label();
			this.warningsLabel = new Label();
			this.warningsPictureBox = new PictureBox();
			this.warningsListBox = new ListBox();
			this.fileLocationPage = new WizardPage();
			this.fileLocationNoteLabel = new Label();
			this.fileLocationPanel = new Panel();
			this.fileLocationPictureBox = new PictureBox();
			this.fileLocationTextLabel = new Label();
			this.browseButton = new Button();
			this.filePathTextBox = new TextBox();
			this.filePathLabel = new Label();
			this.transmitPage = new WizardPage();
			this.transmitPictureBox = new PictureBox();
			this.transmitStatusLabel = new Label();
			this.transmitGroupBox = new GroupBox();
			this.transmitProgressBar = new ProgressBar();
			this.confirmationPage = new WizardPage();
			this.noticePictureBox = new PictureBox();
			this.noticeLabel = new Label();
			this.confirmationPictureBox = new PictureBox();
			this.printLabel = new Label();
			this.printButton = new Button();
			this.keepConfirmationLabel = new Label();
			this.dayLabel = new Label();
			this.monthLabel = new Label();
			this.yearLabel = new Label();
			this.confirmationHelpLinkLabel = new LinkLabel();
			this.savedFileTextBox = new TextBox();
			this.savedFileLabel = new Label();
			this.step4Label = new Label();
			this.step3Label = new Label();
			this.step2Label = new Label();
			this.step1Label = new Label();
			this.step3TextLabel = new Label();
			this.dayTextBox = new TextBox();
			this.monthTextBox = new TextBox();
			this.yearTextBox = new TextBox();
			this.dateLabel = new Label();
			this.confirmationNumberTextBox = new TextBox();
			this.confirmationNumberLabel = new Label();
			this.confirmationIntroLabel = new Label();
			this.confirmationHelpLabel = new Label();
			this.confirmationTitleLabel = new Label();
			this.errorPage = new WizardPage();
			this.errorPictureBox = new PictureBox();
			this.errorLabel = new Label();
			this.finalPage = new WizardPage();
			this.finalPictureBox = new PictureBox();
			this.contactFooterLabel = new Label();
			this.contactLine4Label = new Label();
			this.contactLine3Label = new Label();
			this.contactLine2Label = new Label();
			this.contactLine1Label = new Label();
			this.contactTitleLabel = new Label();
			this.contactIntroLabel = new Label();
			this.finalHelpNoteLabel = new Label();
			this.finalHelpLinkLabel = new LinkLabel();
			this.finalHelpLabel = new Label();
			this.finalTextLabel = new Label();
			this.finalTitleLabel = new Label();
			this.saveFileDialog = new SaveFileDialog();
			this.printDialog = new PrintDialog();
			this.textSaveFileDialog = new SaveFileDialog();
			this.printDocument = new PrintDocument();
			this.welcomePage.SuspendLayout();
			this.welcomePanel.SuspendLayout();
			((ISupportInitialize)this.welcomeIconPictureBox).BeginInit();
			((ISupportInitialize)this.welcomeInfoPictureBox).BeginInit();
			this.disclaimerPage.SuspendLayout();
			this.disclaimerPanel.SuspendLayout();
			((ISupportInitialize)this.disclaimerItem6PictureBox).BeginInit();
			((ISupportInitialize)this.disclaimerItem1PictureBox).BeginInit();
			((ISupportInitialize)this.disclaimerItem2PictureBox).BeginInit();
			((ISupportInitialize)this.disclaimerItem5PictureBox).BeginInit();
			((ISupportInitialize)this.disclaimerItem4PictureBox).BeginInit();
			((ISupportInitialize)this.disclaimerItem3PictureBox).BeginInit();
			((ISupportInitialize)this.disclaimerPictureBox).BeginInit();
			this.registrationPage.SuspendLayout();
			this.eligibilityPage.SuspendLayout();
			((ISupportInitialize)this.eligibilityPictureBox).BeginInit();
			this.eligibilityErrorsPage.SuspendLayout();
			this.eligibilityErrorsGroupBox.SuspendLayout();
			((ISupportInitialize)this.eligibilityErrorsPictureBox).BeginInit();
			this.validationErrorsPage.SuspendLayout();
			((ISupportInitialize)this.validationErrorsPictureBox).BeginInit();
			this.correctionsPage.SuspendLayout();
			((ISupportInitialize)this.correctionsPictureBox).BeginInit();
			this.warningsPage.SuspendLayout();
			((ISupportInitialize)this.warningsPictureBox).BeginInit();
			this.fileLocationPage.SuspendLayout();
			this.fileLocationPanel.SuspendLayout();
			((ISupportInitialize)this.fileLocationPictureBox).BeginInit();
			this.transmitPage.SuspendLayout();
			((ISupportInitialize)this.transmitPictureBox).BeginInit();
			this.transmitGroupBox.SuspendLayout();
			this.confirmationPage.SuspendLayout();
			((ISupportInitialize)this.noticePictureBox).BeginInit();
			((ISupportInitialize)this.confirmationPictureBox).BeginInit();
			this.errorPage.SuspendLayout();
			((ISupportInitialize)this.errorPictureBox).BeginInit();
			this.finalPage.SuspendLayout();
			((ISupportInitialize)this.finalPictureBox).BeginInit();
			base.SuspendLayout();
			this.wizard.Dock = DockStyle.Fill;
			this.wizard.Location = new Point(0, 0);
			this.wizard.Name = IK.B(224319);
			this.wizard.Picture = (Image)componentResourceManager.GetObject(IK.B(224354));
			this.wizard.SelectedIndex = 1;
			this.wizard.Size = new Size(640, 574);
			this.wizard.TabIndex = 1;
			this.wizard.Title = IK.B(224405);
			this.wizard.WizardPages.AddRange(new WizardPage[]
			{
				this.welcomePage,
				this.disclaimerPage,
				this.registrationPage,
				this.eligibilityPage,
				this.eligibilityErrorsPage,
				this.validationErrorsPage,
				this.correctionsPage,
				this.warningsPage,
				this.fileLocationPage,
				this.transmitPage,
				this.confirmationPage,
				this.errorPage,
				this.finalPage
			});
			this.wizard.WizardPageEnter += this.wizard_WizardPageEnter;
			this.wizard.CancelClick += this.wizard_CancelClick;
			this.wizard.NextClick += this.wizard_NextClick;
			this.wizard.BackClick += this.wizard_BackClick;
			this.wizard.WizardPageLeave += this.wizard_WizardPageLeave;
			this.wizard.FinishClick += this.wizard_FinishClick;
			this.welcomePage.CaptionTitle = IK.B(14202);
			this.welcomePage.Controls.Add(this.welcomePanel);
			this.welcomePage.FullPage = false;
			this.welcomePage.Location = new Point(0, 0);
			this.welcomePage.Name = IK.B(89872);
			this.welcomePage.Selected = false;
			this.welcomePage.Size = new Size(640, 445);
			this.welcomePage.SubTitle = IK.B(224434);
			this.welcomePage.TabIndex = 3;
			this.welcomePage.Title = "";
			this.welcomePanel.AutoScroll = true;
			this.welcomePanel.Controls.Add(this.welcomeLinkLabel);
			this.welcomePanel.Controls.Add(this.welcomeIconPictureBox);
			this.welcomePanel.Controls.Add(this.welcomeText4Label);
			this.welcomePanel.Controls.Add(this.welcomeInfoPictureBox);
			this.welcomePanel.Controls.Add(this.welcomeText1Label);
			this.welcomePanel.Controls.Add(this.welcomeText5Label);
			this.welcomePanel.Controls.Add(this.welcomeText2Label);
			this.welcomePanel.Controls.Add(this.welcomeTitleLabel);
			this.welcomePanel.Controls.Add(this.welcomeText3Label);
			this.welcomePanel.Controls.Add(this.welcomeHeaderLabel);
			this.welcomePanel.Dock = DockStyle.Bottom;
			this.welcomePanel.Location = new Point(0, 7);
			this.welcomePanel.Name = IK.B(2028);
			this.welcomePanel.Size = new Size(640, 438);
			this.welcomePanel.TabIndex = 55;
			this.welcomeLinkLabel.AutoSize = true;
			this.welcomeLinkLabel.Font = new Font(IK.B(323), 9f, FontStyle.Bold, GraphicsUnit.Point, 0);
			this.welcomeLinkLabel.Location = new Point(61, 52);
			this.welcomeLinkLabel.Name = IK.B(89940);
			this.welcomeLinkLabel.Size = new Size(321, 15);
			this.welcomeLinkLabel.TabIndex = 57;
			this.welcomeLinkLabel.TabStop = true;
			this.welcomeLinkLabel.Text = IK.B(89969);
			this.welcomeLinkLabel.LinkClicked += this.welcomeLinkLabel_LinkClicked;
			this.welcomeIconPictureBox.Image = (Image)componentResourceManager.GetObject(IK.B(90066));
			this.welcomeIconPictureBox.Location = new Point(7, 3);
			this.welcomeIconPictureBox.Name = IK.B(90103);
			this.welcomeIconPictureBox.Size = new Size(48, 57);
			this.welcomeIconPictureBox.TabIndex = 55;
			this.welcomeIconPictureBox.TabStop = false;
			this.welcomeText4Label.Font = new Font(IK.B(323), 9.75f, FontStyle.Regular, GraphicsUnit.Point, 0);
			this.welcomeText4Label.ForeColor = Color.Blue;
			this.welcomeText4Label.Location = new Point(61, 292);
			this.welcomeText4Label.Name = IK.B(7515);
			this.welcomeText4Label.Size = new Size(488, 80);
			this.welcomeText4Label.TabIndex = 12;
			this.welcomeText4Label.Text = componentResourceManager.GetString(IK.B(224475));
			this.welcomeInfoPictureBox.Image = (Image)componentResourceManager.GetObject(IK.B(224498));
			this.welcomeInfoPictureBox.Location = new Point(7, 86);
			this.welcomeInfoPictureBox.Name = IK.B(8511);
			this.welcomeInfoPictureBox.Size = new Size(48, 47);
			this.welcomeInfoPictureBox.TabIndex = 54;
			this.welcomeInfoPictureBox.TabStop = false;
			this.welcomeText1Label.Font = new Font(IK.B(323), 9.75f, FontStyle.Regular, GraphicsUnit.Point, 0);
			this.welcomeText1Label.ForeColor = Color.Blue;
			this.welcomeText1Label.Location = new Point(61, 152);
			this.welcomeText1Label.Name = IK.B(7130);
			this.welcomeText1Label.Size = new Size(464, 40);
			this.welcomeText1Label.TabIndex = 9;
			this.welcomeText1Label.Text = IK.B(224535);
			this.welcomeText5Label.Font = new Font(IK.B(323), 9.75f, FontStyle.Regular, GraphicsUnit.Point, 0);
			this.welcomeText5Label.ForeColor = Color.Blue;
			this.welcomeText5Label.Location = new Point(61, 380);
			this.welcomeText5Label.Name = IK.B(6579);
			this.welcomeText5Label.Size = new Size(488, 48);
			this.welcomeText5Label.TabIndex = 16;
			this.welcomeText5Label.Text = componentResourceManager.GetString(IK.B(224669));
			this.welcomeText2Label.Font = new Font(IK.B(323), 9.75f, FontStyle.Regular, GraphicsUnit.Point, 0);
			this.welcomeText2Label.ForeColor = Color.Blue;
			this.welcomeText2Label.Location = new Point(61, 192);
			this.welcomeText2Label.Name = IK.B(7183);
			this.welcomeText2Label.Size = new Size(488, 40);
			this.welcomeText2Label.TabIndex = 10;
			this.welcomeText2Label.Text = IK.B(224692);
			this.welcomeTitleLabel.Font = new Font(IK.B(323), 9.75f, FontStyle.Bold, GraphicsUnit.Point, 0);
			this.welcomeTitleLabel.ForeColor = Color.Blue;
			this.welcomeTitleLabel.Location = new Point(61, 86);
			this.welcomeTitleLabel.Name = IK.B(6817);
			this.welcomeTitleLabel.Size = new Size(488, 56);
			this.welcomeTitleLabel.TabIndex = 13;
			this.welcomeTitleLabel.Text = IK.B(224884);
			this.welcomeText3Label.Font = new Font(IK.B(323), 9.75f, FontStyle.Regular, GraphicsUnit.Point, 0);
			this.welcomeText3Label.ForeColor = Color.Blue;
			this.welcomeText3Label.Location = new Point(61, 233);
			this.welcomeText3Label.Name = IK.B(5224);
			this.welcomeText3Label.Size = new Size(488, 48);
			this.welcomeText3Label.TabIndex = 11;
			this.welcomeText3Label.Text = IK.B(225276);
			this.welcomeHeaderLabel.Font = new Font(IK.B(323), 9.75f, FontStyle.Bold, GraphicsUnit.Point, 0);
			this.welcomeHeaderLabel.ForeColor = Color.Blue;
			this.welcomeHeaderLabel.Location = new Point(61, 3);
			this.welcomeHeaderLabel.Name = IK.B(91184);
			this.welcomeHeaderLabel.Size = new Size(514, 57);
			this.welcomeHeaderLabel.TabIndex = 56;
			this.welcomeHeaderLabel.Text = IK.B(91199);
			this.disclaimerPage.CaptionTitle = IK.B(14202);
			this.disclaimerPage.Controls.Add(this.disclaimerPanel);
			this.disclaimerPage.FullPage = false;
			this.disclaimerPage.Location = new Point(0, 0);
			this.disclaimerPage.Name = IK.B(225616);
			this.disclaimerPage.Size = new Size(640, 445);
			this.disclaimerPage.SubTitle = IK.B(155371);
			this.disclaimerPage.TabIndex = 9;
			this.disclaimerPage.Enter += this.disclaimerPage_Enter;
			this.disclaimerPanel.AutoScroll = true;
			this.disclaimerPanel.Controls.Add(this.disclaimerText2Label);
			this.disclaimerPanel.Controls.Add(this.acceptCheckBox);
			this.disclaimerPanel.Controls.Add(this.disclaimerItem6Label);
			this.disclaimerPanel.Controls.Add(this.disclaimerItem1Label);
			this.disclaimerPanel.Controls.Add(this.disclaimerItem6PictureBox);
			this.disclaimerPanel.Controls.Add(this.disclaimerItem1PictureBox);
			this.disclaimerPanel.Controls.Add(this.disclaimerItem5Label);
			this.disclaimerPanel.Controls.Add(this.disclaimerItem2PictureBox);
			this.disclaimerPanel.Controls.Add(this.disclaimerItem5PictureBox);
			this.disclaimerPanel.Controls.Add(this.disclaimerItem2Label);
			this.disclaimerPanel.Controls.Add(this.disclaimerItem4PictureBox);
			this.disclaimerPanel.Controls.Add(this.disclaimerItem3PictureBox);
			this.disclaimerPanel.Controls.Add(this.disclaimerItem4Label);
			this.disclaimerPanel.Controls.Add(this.disclaimerItem3Label);
			this.disclaimerPanel.Controls.Add(this.disclaimerPictureBox);
			this.disclaimerPanel.Controls.Add(this.disclaimerText1Label);
			this.disclaimerPanel.Controls.Add(this.disclaimerText3Label);
			this.disclaimerPanel.Controls.Add(this.disclaimerHelpLinkLabel);
			this.disclaimerPanel.Controls.Add(this.disclaimerTitleLabel);
			this.disclaimerPanel.Dock = DockStyle.Bottom;
			this.disclaimerPanel.Location = new Point(0, 3);
			this.disclaimerPanel.Name = IK.B(17393);
			this.disclaimerPanel.Size = new Size(640, 442);
			this.disclaimerPanel.TabIndex = 62;
			this.disclaimerText2Label.Font = new Font(IK.B(323), 9.75f, FontStyle.Regular, GraphicsUnit.Point, 0);
			this.disclaimerText2Label.ForeColor = Color.Blue;
			this.disclaimerText2Label.Location = new Point(3, 202);
			this.disclaimerText2Label.Name = IK.B(7959);
			this.disclaimerText2Label.Size = new Size(596, 24);
			this.disclaimerText2Label.TabIndex = 27;
			this.disclaimerText2Label.Text = IK.B(225641);
			this.acceptCheckBox.AutoSize = true;
			this.acceptCheckBox.Font = new Font(IK.B(323), 9f, FontStyle.Bold, GraphicsUnit.Point, 0);
			this.acceptCheckBox.ForeColor = Color.Red;
			this.acceptCheckBox.Location = new Point(6, 411);
			this.acceptCheckBox.Name = IK.B(225799);
			this.acceptCheckBox.Size = new Size(517, 19);
			this.acceptCheckBox.TabIndex = 61;
			this.acceptCheckBox.Text = IK.B(225830);
			this.acceptCheckBox.UseVisualStyleBackColor = true;
			this.acceptCheckBox.CheckedChanged += this.acceptCheckBox_CheckedChanged;
			this.disclaimerItem6Label.Font = new Font(IK.B(323), 9.75f, FontStyle.Regular, GraphicsUnit.Point, 0);
			this.disclaimerItem6Label.ForeColor = Color.Blue;
			this.disclaimerItem6Label.Location = new Point(43, 378);
			this.disclaimerItem6Label.Name = IK.B(160964);
			this.disclaimerItem6Label.Size = new Size(520, 24);
			this.disclaimerItem6Label.TabIndex = 60;
			this.disclaimerItem6Label.Text = IK.B(225982);
			this.disclaimerItem1Label.Font = new Font(IK.B(323), 9.75f, FontStyle.Regular, GraphicsUnit.Point, 0);
			this.disclaimerItem1Label.ForeColor = Color.Blue;
			this.disclaimerItem1Label.Location = new Point(43, 50);
			this.disclaimerItem1Label.Name = IK.B(6502);
			this.disclaimerItem1Label.Size = new Size(520, 24);
			this.disclaimerItem1Label.TabIndex = 20;
			this.disclaimerItem1Label.Text = IK.B(226089);
			this.disclaimerItem6PictureBox.Image = (Image)componentResourceManager.GetObject(IK.B(226154));
			this.disclaimerItem6PictureBox.Location = new Point(19, 378);
			this.disclaimerItem6PictureBox.Name = IK.B(6441);
			this.disclaimerItem6PictureBox.Size = new Size(16, 16);
			this.disclaimerItem6PictureBox.TabIndex = 59;
			this.disclaimerItem6PictureBox.TabStop = false;
			this.disclaimerItem1PictureBox.Image = (Image)componentResourceManager.GetObject(IK.B(93405));
			this.disclaimerItem1PictureBox.Location = new Point(19, 50);
			this.disclaimerItem1PictureBox.Name = IK.B(6982);
			this.disclaimerItem1PictureBox.Size = new Size(16, 16);
			this.disclaimerItem1PictureBox.TabIndex = 21;
			this.disclaimerItem1PictureBox.TabStop = false;
			this.disclaimerItem5Label.Font = new Font(IK.B(323), 9.75f, FontStyle.Regular, GraphicsUnit.Point, 0);
			this.disclaimerItem5Label.ForeColor = Color.Blue;
			this.disclaimerItem5Label.Location = new Point(43, 346);
			this.disclaimerItem5Label.Name = IK.B(159914);
			this.disclaimerItem5Label.Size = new Size(520, 24);
			this.disclaimerItem5Label.TabIndex = 58;
			this.disclaimerItem5Label.Text = IK.B(226191);
			this.disclaimerItem2PictureBox.Image = (Image)componentResourceManager.GetObject(IK.B(93038));
			this.disclaimerItem2PictureBox.Location = new Point(19, 82);
			this.disclaimerItem2PictureBox.Name = IK.B(6959);
			this.disclaimerItem2PictureBox.Size = new Size(16, 16);
			this.disclaimerItem2PictureBox.TabIndex = 22;
			this.disclaimerItem2PictureBox.TabStop = false;
			this.disclaimerItem5PictureBox.Image = (Image)componentResourceManager.GetObject(IK.B(226284));
			this.disclaimerItem5PictureBox.Location = new Point(19, 346);
			this.disclaimerItem5PictureBox.Name = IK.B(7919);
			this.disclaimerItem5PictureBox.Size = new Size(16, 16);
			this.disclaimerItem5PictureBox.TabIndex = 57;
			this.disclaimerItem5PictureBox.TabStop = false;
			this.disclaimerItem2Label.Font = new Font(IK.B(323), 9.75f, FontStyle.Regular, GraphicsUnit.Point, 0);
			this.disclaimerItem2Label.ForeColor = Color.Blue;
			this.disclaimerItem2Label.Location = new Point(43, 82);
			this.disclaimerItem2Label.Name = IK.B(6484);
			this.disclaimerItem2Label.Size = new Size(520, 24);
			this.disclaimerItem2Label.TabIndex = 23;
			this.disclaimerItem2Label.Text = IK.B(226321);
			this.disclaimerItem4PictureBox.Image = (Image)componentResourceManager.GetObject(IK.B(226352));
			this.disclaimerItem4PictureBox.Location = new Point(19, 314);
			this.disclaimerItem4PictureBox.Name = IK.B(226389);
			this.disclaimerItem4PictureBox.Size = new Size(16, 16);
			this.disclaimerItem4PictureBox.TabIndex = 56;
			this.disclaimerItem4PictureBox.TabStop = false;
			this.disclaimerItem3PictureBox.Image = (Image)componentResourceManager.GetObject(IK.B(93003));
			this.disclaimerItem3PictureBox.Location = new Point(19, 114);
			this.disclaimerItem3PictureBox.Name = IK.B(6936);
			this.disclaimerItem3PictureBox.Size = new Size(16, 16);
			this.disclaimerItem3PictureBox.TabIndex = 24;
			this.disclaimerItem3PictureBox.TabStop = false;
			this.disclaimerItem4Label.Font = new Font(IK.B(323), 9.75f, FontStyle.Regular, GraphicsUnit.Point, 0);
			this.disclaimerItem4Label.ForeColor = Color.Blue;
			this.disclaimerItem4Label.Location = new Point(43, 314);
			this.disclaimerItem4Label.Name = IK.B(160003);
			this.disclaimerItem4Label.Size = new Size(520, 24);
			this.disclaimerItem4Label.TabIndex = 55;
			this.disclaimerItem4Label.Text = IK.B(226414);
			this.disclaimerItem3Label.Font = new Font(IK.B(323), 9.75f, FontStyle.Regular, GraphicsUnit.Point, 0);
			this.disclaimerItem3Label.ForeColor = Color.Blue;
			this.disclaimerItem3Label.Location = new Point(43, 114);
			this.disclaimerItem3Label.Name = IK.B(6466);
			this.disclaimerItem3Label.Size = new Size(520, 24);
			this.disclaimerItem3Label.TabIndex = 25;
			this.disclaimerItem3Label.Text = IK.B(226544);
			this.disclaimerPictureBox.Image = (Image)componentResourceManager.GetObject(IK.B(226671));
			this.disclaimerPictureBox.Location = new Point(580, 5);
			this.disclaimerPictureBox.Name = IK.B(8536);
			this.disclaimerPictureBox.Size = new Size(48, 50);
			this.disclaimerPictureBox.TabIndex = 54;
			this.disclaimerPictureBox.TabStop = false;
			this.disclaimerText1Label.Font = new Font(IK.B(323), 9.75f, FontStyle.Regular, GraphicsUnit.Point, 0);
			this.disclaimerText1Label.ForeColor = Color.Blue;
			this.disclaimerText1Label.Location = new Point(3, 154);
			this.disclaimerText1Label.Name = IK.B(7944);
			this.disclaimerText1Label.Size = new Size(583, 32);
			this.disclaimerText1Label.TabIndex = 26;
			this.disclaimerText1Label.Text = IK.B(226708);
			this.disclaimerText3Label.Font = new Font(IK.B(323), 9.75f, FontStyle.Regular, GraphicsUnit.Point, 0);
			this.disclaimerText3Label.ForeColor = Color.Blue;
			this.disclaimerText3Label.Location = new Point(3, 250);
			this.disclaimerText3Label.Name = IK.B(7974);
			this.disclaimerText3Label.Size = new Size(583, 61);
			this.disclaimerText3Label.TabIndex = 29;
			this.disclaimerText3Label.Text = IK.B(226990);
			this.disclaimerHelpLinkLabel.Location = new Point(3, 226);
			this.disclaimerHelpLinkLabel.Name = IK.B(227284);
			this.disclaimerHelpLinkLabel.Size = new Size(583, 23);
			this.disclaimerHelpLinkLabel.TabIndex = 28;
			this.disclaimerHelpLinkLabel.TabStop = true;
			this.disclaimerHelpLinkLabel.Text = IK.B(227313);
			this.disclaimerHelpLinkLabel.LinkClicked += this.disclaimerHelpLinkLabel_LinkClicked;
			this.disclaimerTitleLabel.Font = new Font(IK.B(323), 9.75f, FontStyle.Bold, GraphicsUnit.Point, 0);
			this.disclaimerTitleLabel.ForeColor = Color.Red;
			this.disclaimerTitleLabel.Location = new Point(3, 5);
			this.disclaimerTitleLabel.Name = IK.B(6517);
			this.disclaimerTitleLabel.Size = new Size(432, 56);
			this.disclaimerTitleLabel.TabIndex = 19;
			this.disclaimerTitleLabel.Text = IK.B(227445);
			this.registrationPage.CaptionTitle = IK.B(14202);
			this.registrationPage.Controls.Add(this.registrationControl);
			this.registrationPage.FullPage = false;
			this.registrationPage.Location = new Point(0, 0);
			this.registrationPage.Name = IK.B(227645);
			this.registrationPage.Selected = false;
			this.registrationPage.Size = new Size(640, 445);
			this.registrationPage.SubTitle = IK.B(227678);
			this.registrationPage.TabIndex = 15;
			this.registrationPage.Enter += this.registrationPage_Enter;
			this.registrationControl.Dock = DockStyle.Fill;
			this.registrationControl.Location = new Point(0, 0);
			this.registrationControl.Name = IK.B(93251);
			this.registrationControl.Size = new Size(640, 445);
			this.registrationControl.TabIndex = 0;
			this.eligibilityPage.CaptionTitle = IK.B(14202);
			this.eligibilityPage.Controls.Add(this.eligibilityPictureBox);
			this.eligibilityPage.Controls.Add(this.eligibleRadioButton);
			this.eligibilityPage.Controls.Add(this.ineligibleRadioButton);
			this.eligibilityPage.Controls.Add(this.eligibilityQuestionLabel);
			this.eligibilityPage.Controls.Add(this.eligibilityListBox);
			this.eligibilityPage.FullPage = false;
			this.eligibilityPage.Location = new Point(0, 0);
			this.eligibilityPage.Name = IK.B(95006);
			this.eligibilityPage.Selected = false;
			this.eligibilityPage.Size = new Size(640, 445);
			this.eligibilityPage.SubTitle = IK.B(227729);
			this.eligibilityPage.TabIndex = 4;
			this.eligibilityPage.Leave += this.eligibilityPage_Leave;
			this.eligibilityPage.Enter += this.eligibilityPage_Enter;
			this.eligibilityPictureBox.Image = (Image)componentResourceManager.GetObject(IK.B(92968));
			this.eligibilityPictureBox.Location = new Point(8, 8);
			this.eligibilityPictureBox.Name = IK.B(6913);
			this.eligibilityPictureBox.Size = new Size(32, 32);
			this.eligibilityPictureBox.TabIndex = 8;
			this.eligibilityPictureBox.TabStop = false;
			this.eligibleRadioButton.Checked = true;
			this.eligibleRadioButton.Font = new Font(IK.B(323), 9f, FontStyle.Bold, GraphicsUnit.Point, 0);
			this.eligibleRadioButton.ForeColor = Color.Blue;
			this.eligibleRadioButton.Location = new Point(576, 16);
			this.eligibleRadioButton.Name = IK.B(95214);
			this.eligibleRadioButton.Size = new Size(56, 24);
			this.eligibleRadioButton.TabIndex = 7;
			this.eligibleRadioButton.TabStop = true;
			this.eligibleRadioButton.Text = IK.B(38424);
			this.ineligibleRadioButton.Font = new Font(IK.B(323), 9f, FontStyle.Bold, GraphicsUnit.Point, 0);
			this.ineligibleRadioButton.ForeColor = Color.Blue;
			this.ineligibleRadioButton.Location = new Point(512, 16);
			this.ineligibleRadioButton.Name = IK.B(95411);
			this.ineligibleRadioButton.Size = new Size(56, 24);
			this.ineligibleRadioButton.TabIndex = 6;
			this.ineligibleRadioButton.Text = IK.B(38417);
			this.ineligibleRadioButton.CheckedChanged += this.ineligibleRadioButton_CheckedChanged;
			this.eligibilityQuestionLabel.Font = new Font(IK.B(323), 9.75f, FontStyle.Bold, GraphicsUnit.Point, 0);
			this.eligibilityQuestionLabel.ForeColor = Color.Blue;
			this.eligibilityQuestionLabel.Location = new Point(48, 16);
			this.eligibilityQuestionLabel.Name = IK.B(95086);
			this.eligibilityQuestionLabel.Size = new Size(456, 24);
			this.eligibilityQuestionLabel.TabIndex = 5;
			this.eligibilityQuestionLabel.Text = IK.B(95115);
			this.eligibilityListBox.BackColor = SystemColors.Window;
			this.eligibilityListBox.BorderStyle = BorderStyle.FixedSingle;
			this.eligibilityListBox.ForeColor = Color.Blue;
			this.eligibilityListBox.ItemHeight = 15;
			this.eligibilityListBox.Location = new Point(24, 56);
			this.eligibilityListBox.Name = IK.B(227766);
			this.eligibilityListBox.SelectionMode = SelectionMode.None;
			this.eligibilityListBox.Size = new Size(592, 347);
			this.eligibilityListBox.TabIndex = 4;
			this.eligibilityErrorsPage.CaptionTitle = IK.B(14202);
			this.eligibilityErrorsPage.Controls.Add(this.eligibilityErrorsGroupBox);
			this.eligibilityErrorsPage.Controls.Add(this.eligibilityErrorsPictureBox);
			this.eligibilityErrorsPage.Controls.Add(this.eligibilityErrorsLabel);
			this.eligibilityErrorsPage.FullPage = false;
			this.eligibilityErrorsPage.Location = new Point(0, 0);
			this.eligibilityErrorsPage.Name = IK.B(227797);
			this.eligibilityErrorsPage.Selected = false;
			this.eligibilityErrorsPage.Size = new Size(640, 445);
			this.eligibilityErrorsPage.SubTitle = IK.B(227828);
			this.eligibilityErrorsPage.TabIndex = 5;
			this.eligibilityErrorsPage.Leave += this.eligibilityErrorsPage_Leave;
			this.eligibilityErrorsPage.Enter += this.eligibilityErrorsPage_Enter;
			this.eligibilityErrorsGroupBox.Controls.Add(this.eligibilityErrorsListBox);
			this.eligibilityErrorsGroupBox.Location = new Point(8, 71);
			this.eligibilityErrorsGroupBox.Name = IK.B(13255);
			this.eligibilityErrorsGroupBox.Size = new Size(616, 357);
			this.eligibilityErrorsGroupBox.TabIndex = 16;
			this.eligibilityErrorsGroupBox.TabStop = false;
			this.eligibilityErrorsListBox.Anchor = (AnchorStyles.Bottom | AnchorStyles.Right);
			this.eligibilityErrorsListBox.BackColor = SystemColors.Window;
			this.eligibilityErrorsListBox.BorderStyle = BorderStyle.None;
			this.eligibilityErrorsListBox.Font = new Font(IK.B(323), 9.75f, FontStyle.Regular, GraphicsUnit.Point, 0);
			this.eligibilityErrorsListBox.ItemHeight = 16;
			this.eligibilityErrorsListBox.Location = new Point(6, 20);
			this.eligibilityErrorsListBox.Name = IK.B(227853);
			this.eligibilityErrorsListBox.SelectionMode = SelectionMode.None;
			this.eligibilityErrorsListBox.Size = new Size(604, 320);
			this.eligibilityErrorsListBox.TabIndex = 2;
			this.eligibilityErrorsPictureBox.Image = (Image)componentResourceManager.GetObject(IK.B(146452));
			this.eligibilityErrorsPictureBox.Location = new Point(8, 16);
			this.eligibilityErrorsPictureBox.Name = IK.B(146481);
			this.eligibilityErrorsPictureBox.Size = new Size(32, 32);
			this.eligibilityErrorsPictureBox.SizeMode = PictureBoxSizeMode.StretchImage;
			this.eligibilityErrorsPictureBox.TabIndex = 14;
			this.eligibilityErrorsPictureBox.TabStop = false;
			this.eligibilityErrorsLabel.Font = new Font(IK.B(323), 9.75f, FontStyle.Regular, GraphicsUnit.Point, 0);
			this.eligibilityErrorsLabel.ForeColor = Color.Blue;
			this.eligibilityErrorsLabel.Location = new Point(56, 16);
			this.eligibilityErrorsLabel.Name = IK.B(6563);
			this.eligibilityErrorsLabel.Size = new Size(552, 64);
			this.eligibilityErrorsLabel.TabIndex = 15;
			this.eligibilityErrorsLabel.Text = IK.B(147912);
			this.validationErrorsPage.CaptionTitle = IK.B(14202);
			this.validationErrorsPage.Controls.Add(this.validationErrorsPictureBox);
			this.validationErrorsPage.Controls.Add(this.validationErrorsListBox);
			this.validationErrorsPage.Controls.Add(this.validationErrorsLabel);
			this.validationErrorsPage.FullPage = false;
			this.validationErrorsPage.Location = new Point(0, 0);
			this.validationErrorsPage.Name = IK.B(93288);
			this.validationErrorsPage.Selected = false;
			this.validationErrorsPage.Size = new Size(640, 445);
			this.validationErrorsPage.SubTitle = IK.B(227884);
			this.validationErrorsPage.TabIndex = 6;
			this.validationErrorsPage.Leave += this.validationErrorsPage_Leave;
			this.validationErrorsPage.Enter += this.validationErrorsPage_Enter;
			this.validationErrorsPictureBox.Image = (Image)componentResourceManager.GetObject(IK.B(45573));
			this.validationErrorsPictureBox.Location = new Point(8, 8);
			this.validationErrorsPictureBox.Name = IK.B(7005);
			this.validationErrorsPictureBox.Size = new Size(32, 32);
			this.validationErrorsPictureBox.SizeMode = PictureBoxSizeMode.StretchImage;
			this.validationErrorsPictureBox.TabIndex = 16;
			this.validationErrorsPictureBox.TabStop = false;
			this.validationErrorsListBox.Anchor = (AnchorStyles.Bottom | AnchorStyles.Right);
			this.validationErrorsListBox.BackColor = SystemColors.Window;
			this.validationErrorsListBox.BorderStyle = BorderStyle.FixedSingle;
			this.validationErrorsListBox.Font = new Font(IK.B(323), 9.75f, FontStyle.Regular, GraphicsUnit.Point, 0);
			this.validationErrorsListBox.ItemHeight = 16;
			this.validationErrorsListBox.Location = new Point(16, 72);
			this.validationErrorsListBox.Name = IK.B(93334);
			this.validationErrorsListBox.SelectionMode = SelectionMode.None;
			this.validationErrorsListBox.Size = new Size(608, 354);
			this.validationErrorsListBox.TabIndex = 3;
			this.validationErrorsLabel.Font = new Font(IK.B(323), 9.75f, FontStyle.Regular, GraphicsUnit.Point, 0);
			this.validationErrorsLabel.ForeColor = Color.Blue;
			this.validationErrorsLabel.Location = new Point(56, 8);
			this.validationErrorsLabel.Name = IK.B(6547);
			this.validationErrorsLabel.Size = new Size(552, 64);
			this.validationErrorsLabel.TabIndex = 17;
			this.validationErrorsLabel.Text = IK.B(227913);
			this.correctionsPage.CaptionTitle = IK.B(14202);
			this.correctionsPage.Controls.Add(this.correctionsPictureBox);
			this.correctionsPage.Controls.Add(this.correctionsLabel);
			this.correctionsPage.Controls.Add(this.correctionsPanel);
			this.correctionsPage.FullPage = false;
			this.correctionsPage.Location = new Point(0, 0);
			this.correctionsPage.Name = IK.B(93755);
			this.correctionsPage.Selected = false;
			this.correctionsPage.Size = new Size(640, 445);
			this.correctionsPage.SubTitle = IK.B(93776);
			this.correctionsPage.TabIndex = 14;
			this.correctionsPage.Leave += this.correctionsPage_Leave;
			this.correctionsPage.Enter += this.correctionsPage_Enter;
			this.correctionsPictureBox.Image = (Image)componentResourceManager.GetObject(IK.B(93851));
			this.correctionsPictureBox.Location = new Point(0, 8);
			this.correctionsPictureBox.Name = IK.B(6890);
			this.correctionsPictureBox.Size = new Size(32, 40);
			this.correctionsPictureBox.TabIndex = 19;
			this.correctionsPictureBox.TabStop = false;
			this.correctionsLabel.Font = new Font(IK.B(323), 9.75f, FontStyle.Regular, GraphicsUnit.Point, 0);
			this.correctionsLabel.ForeColor = Color.Blue;
			this.correctionsLabel.Location = new Point(40, 8);
			this.correctionsLabel.Name = IK.B(93886);
			this.correctionsLabel.Size = new Size(592, 48);
			this.correctionsLabel.TabIndex = 18;
			this.correctionsLabel.Text = IK.B(228251);
			this.correctionsPanel.AutoScroll = true;
			this.correctionsPanel.BackColor = SystemColors.Window;
			this.correctionsPanel.BorderStyle = BorderStyle.FixedSingle;
			this.correctionsPanel.Location = new Point(16, 64);
			this.correctionsPanel.Name = IK.B(94249);
			this.correctionsPanel.Size = new Size(608, 368);
			this.correctionsPanel.TabIndex = 0;
			this.warningsPage.CaptionTitle = IK.B(14202);
			this.warningsPage.Controls.Add(this.warningsNoteLabel);
			this.warningsPage.Controls.Add(this.warningsLabel);
			this.warningsPage.Controls.Add(this.warningsPictureBox);
			this.warningsPage.Controls.Add(this.warningsListBox);
			this.warningsPage.FullPage = false;
			this.warningsPage.Location = new Point(0, 0);
			this.warningsPage.Name = IK.B(14367);
			this.warningsPage.Selected = false;
			this.warningsPage.Size = new Size(640, 445);
			this.warningsPage.SubTitle = IK.B(228615);
			this.warningsPage.TabIndex = 7;
			this.warningsPage.Leave += this.warningsPage_Leave;
			this.warningsPage.Enter += this.warningsPage_Enter;
			this.warningsNoteLabel.Font = new Font(IK.B(323), 9.75f, FontStyle.Regular, GraphicsUnit.Point, 0);
			this.warningsNoteLabel.ForeColor = Color.Blue;
			this.warningsNoteLabel.Location = new Point(56, 56);
			this.warningsNoteLabel.Name = IK.B(150582);
			this.warningsNoteLabel.Size = new Size(576, 40);
			this.warningsNoteLabel.TabIndex = 19;
			this.warningsNoteLabel.Text = IK.B(228648);
			this.warningsLabel.Font = new Font(IK.B(323), 9.75f, FontStyle.Regular, GraphicsUnit.Point, 0);
			this.warningsLabel.ForeColor = Color.Blue;
			this.warningsLabel.Location = new Point(56, 8);
			this.warningsLabel.Name = IK.B(6532);
			this.warningsLabel.Size = new Size(576, 40);
			this.warningsLabel.TabIndex = 18;
			this.warningsLabel.Text = IK.B(93463);
			this.warningsPictureBox.Image = (Image)componentResourceManager.GetObject(IK.B(146410));
			this.warningsPictureBox.Location = new Point(16, 16);
			this.warningsPictureBox.Name = IK.B(146437);
			this.warningsPictureBox.Size = new Size(32, 32);
			this.warningsPictureBox.TabIndex = 13;
			this.warningsPictureBox.TabStop = false;
			this.warningsListBox.Anchor = (AnchorStyles.Bottom | AnchorStyles.Right);
			this.warningsListBox.BackColor = SystemColors.Window;
			this.warningsListBox.BorderStyle = BorderStyle.FixedSingle;
			this.warningsListBox.Font = new Font(IK.B(323), 9.75f, FontStyle.Regular, GraphicsUnit.Point, 0);
			this.warningsListBox.ItemHeight = 16;
			this.warningsListBox.Location = new Point(16, 96);
			this.warningsListBox.Name = IK.B(93440);
			this.warningsListBox.SelectionMode = SelectionMode.None;
			this.warningsListBox.Size = new Size(608, 338);
			this.warningsListBox.TabIndex = 4;
			this.fileLocationPage.CaptionTitle = IK.B(228928);
			this.fileLocationPage.Controls.Add(this.fileLocationNoteLabel);
			this.fileLocationPage.Controls.Add(this.fileLocationPanel);
			this.fileLocationPage.FullPage = false;
			this.fileLocationPage.Location = new Point(0, 0);
			this.fileLocationPage.Name = IK.B(228961);
			this.fileLocationPage.Selected = false;
			this.fileLocationPage.Size = new Size(640, 445);
			this.fileLocationPage.SubTitle = IK.B(228994);
			this.fileLocationPage.TabIndex = 13;
			this.fileLocationPage.Leave += this.fileLocationPage_Leave;
			this.fileLocationPage.Enter += this.fileLocationPage_Enter;
			this.fileLocationNoteLabel.Font = new Font(IK.B(323), 9.75f, FontStyle.Bold, GraphicsUnit.Point, 0);
			this.fileLocationNoteLabel.ForeColor = Color.Blue;
			this.fileLocationNoteLabel.Location = new Point(16, 400);
			this.fileLocationNoteLabel.Name = IK.B(6681);
			this.fileLocationNoteLabel.Size = new Size(600, 23);
			this.fileLocationNoteLabel.TabIndex = 1;
			this.fileLocationNoteLabel.Text = IK.B(229057);
			this.fileLocationPanel.AutoScroll = true;
			this.fileLocationPanel.BackColor = SystemColors.Window;
			this.fileLocationPanel.BorderStyle = BorderStyle.FixedSingle;
			this.fileLocationPanel.Controls.Add(this.fileLocationPictureBox);
			this.fileLocationPanel.Controls.Add(this.fileLocationTextLabel);
			this.fileLocationPanel.Controls.Add(this.browseButton);
			this.fileLocationPanel.Controls.Add(this.filePathTextBox);
			this.fileLocationPanel.Controls.Add(this.filePathLabel);
			this.fileLocationPanel.ForeColor = Color.Blue;
			this.fileLocationPanel.Location = new Point(16, 24);
			this.fileLocationPanel.Name = IK.B(14852);
			this.fileLocationPanel.Size = new Size(608, 352);
			this.fileLocationPanel.TabIndex = 0;
			this.fileLocationPictureBox.Image = (Image)componentResourceManager.GetObject(IK.B(14975));
			this.fileLocationPictureBox.Location = new Point(8, 32);
			this.fileLocationPictureBox.Name = IK.B(8561);
			this.fileLocationPictureBox.Size = new Size(48, 50);
			this.fileLocationPictureBox.TabIndex = 4;
			this.fileLocationPictureBox.TabStop = false;
			this.fileLocationTextLabel.Location = new Point(56, 32);
			this.fileLocationTextLabel.Name = IK.B(15012);
			this.fileLocationTextLabel.Size = new Size(536, 96);
			this.fileLocationTextLabel.TabIndex = 2;
			this.fileLocationTextLabel.Text = componentResourceManager.GetString(IK.B(15043));
			this.browseButton.FlatStyle = FlatStyle.System;
			this.browseButton.Font = new Font(IK.B(323), 8.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
			this.browseButton.Location = new Point(160, 232);
			this.browseButton.Name = IK.B(229162);
			this.browseButton.Size = new Size(256, 23);
			this.browseButton.TabIndex = 1;
			this.browseButton.Text = IK.B(14902);
			this.browseButton.Click += this.browseButton_Click;
			this.filePathTextBox.BackColor = SystemColors.ControlLight;
			this.filePathTextBox.Font = new Font(IK.B(323), 8.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
			this.filePathTextBox.ForeColor = Color.Blue;
			this.filePathTextBox.Location = new Point(8, 192);
			this.filePathTextBox.Name = IK.B(15084);
			this.filePathTextBox.ReadOnly = true;
			this.filePathTextBox.Size = new Size(592, 20);
			this.filePathTextBox.TabIndex = 0;
			this.filePathTextBox.Text = IK.B(15107);
			this.filePathLabel.Location = new Point(8, 168);
			this.filePathLabel.Name = IK.B(15144);
			this.filePathLabel.Size = new Size(240, 23);
			this.filePathLabel.TabIndex = 3;
			this.filePathLabel.Text = IK.B(229191);
			this.transmitPage.CaptionTitle = IK.B(14202);
			this.transmitPage.Controls.Add(this.transmitPictureBox);
			this.transmitPage.Controls.Add(this.transmitStatusLabel);
			this.transmitPage.Controls.Add(this.transmitGroupBox);
			this.transmitPage.FullPage = false;
			this.transmitPage.Location = new Point(0, 0);
			this.transmitPage.Name = IK.B(229254);
			this.transmitPage.Selected = false;
			this.transmitPage.Size = new Size(640, 445);
			this.transmitPage.SubTitle = IK.B(229277);
			this.transmitPage.TabIndex = 12;
			this.transmitPage.Enter += this.transmitPage_Enter;
			this.transmitPictureBox.Image = (Image)componentResourceManager.GetObject(IK.B(91645));
			this.transmitPictureBox.Location = new Point(48, 48);
			this.transmitPictureBox.Name = IK.B(6867);
			this.transmitPictureBox.Size = new Size(48, 50);
			this.transmitPictureBox.TabIndex = 3;
			this.transmitPictureBox.TabStop = false;
			this.transmitStatusLabel.Font = new Font(IK.B(323), 9.75f, FontStyle.Bold | FontStyle.Italic, GraphicsUnit.Point, 0);
			this.transmitStatusLabel.ForeColor = Color.Blue;
			this.transmitStatusLabel.Location = new Point(120, 64);
			this.transmitStatusLabel.Name = IK.B(229366);
			this.transmitStatusLabel.Size = new Size(432, 23);
			this.transmitStatusLabel.TabIndex = 2;
			this.transmitStatusLabel.Text = IK.B(229389);
			this.transmitGroupBox.BackColor = SystemColors.Window;
			this.transmitGroupBox.Controls.Add(this.transmitProgressBar);
			this.transmitGroupBox.Location = new Point(32, 144);
			this.transmitGroupBox.Name = IK.B(13946);
			this.transmitGroupBox.Size = new Size(584, 80);
			this.transmitGroupBox.TabIndex = 1;
			this.transmitGroupBox.TabStop = false;
			this.transmitProgressBar.Location = new Point(16, 24);
			this.transmitProgressBar.Name = IK.B(88032);
			this.transmitProgressBar.Size = new Size(552, 40);
			this.transmitProgressBar.TabIndex = 0;
			this.confirmationPage.CaptionTitle = IK.B(14202);
			this.confirmationPage.Controls.Add(this.noticePictureBox);
			this.confirmationPage.Controls.Add(this.noticeLabel);
			this.confirmationPage.Controls.Add(this.confirmationPictureBox);
			this.confirmationPage.Controls.Add(this.printLabel);
			this.confirmationPage.Controls.Add(this.printButton);
			this.confirmationPage.Controls.Add(this.keepConfirmationLabel);
			this.confirmationPage.Controls.Add(this.dayLabel);
			this.confirmationPage.Controls.Add(this.monthLabel);
			this.confirmationPage.Controls.Add(this.yearLabel);
			this.confirmationPage.Controls.Add(this.confirmationHelpLinkLabel);
			this.confirmationPage.Controls.Add(this.savedFileTextBox);
			this.confirmationPage.Controls.Add(this.savedFileLabel);
			this.confirmationPage.Controls.Add(this.step4Label);
			this.confirmationPage.Controls.Add(this.step3Label);
			this.confirmationPage.Controls.Add(this.step2Label);
			this.confirmationPage.Controls.Add(this.step1Label);
			this.confirmationPage.Controls.Add(this.step3TextLabel);
			this.confirmationPage.Controls.Add(this.dayTextBox);
			this.confirmationPage.Controls.Add(this.monthTextBox);
			this.confirmationPage.Controls.Add(this.yearTextBox);
			this.confirmationPage.Controls.Add(this.dateLabel);
			this.confirmationPage.Controls.Add(this.confirmationNumberTextBox);
			this.confirmationPage.Controls.Add(this.confirmationNumberLabel);
			this.confirmationPage.Controls.Add(this.confirmationIntroLabel);
			this.confirmationPage.Controls.Add(this.confirmationHelpLabel);
			this.confirmationPage.Controls.Add(this.confirmationTitleLabel);
			this.confirmationPage.FullPage = false;
			this.confirmationPage.Location = new Point(0, 0);
			this.confirmationPage.Name = IK.B(94666);
			this.confirmationPage.Selected = false;
			this.confirmationPage.Size = new Size(640, 445);
			this.confirmationPage.SubTitle = IK.B(229416);
			this.confirmationPage.TabIndex = 8;
			this.confirmationPage.Leave += this.confirmationPage_Leave;
			this.confirmationPage.Enter += this.confirmationPage_Enter;
			this.noticePictureBox.Image = (Image)componentResourceManager.GetObject(IK.B(229443));
			this.noticePictureBox.Location = new Point(8, 376);
			this.noticePictureBox.Name = IK.B(8438);
			this.noticePictureBox.Size = new Size(48, 50);
			this.noticePictureBox.TabIndex = 52;
			this.noticePictureBox.TabStop = false;
			this.noticeLabel.Font = new Font(IK.B(323), 9.75f, FontStyle.Bold | FontStyle.Underline, GraphicsUnit.Point, 0);
			this.noticeLabel.ForeColor = Color.Red;
			this.noticeLabel.Location = new Point(64, 416);
			this.noticeLabel.Name = IK.B(173234);
			this.noticeLabel.Size = new Size(568, 23);
			this.noticeLabel.TabIndex = 51;
			this.noticeLabel.Text = IK.B(229478);
			this.confirmationPictureBox.Image = (Image)componentResourceManager.GetObject(IK.B(91610));
			this.confirmationPictureBox.Location = new Point(0, 0);
			this.confirmationPictureBox.Name = IK.B(8415);
			this.confirmationPictureBox.Size = new Size(32, 32);
			this.confirmationPictureBox.TabIndex = 50;
			this.confirmationPictureBox.TabStop = false;
			this.printLabel.Font = new Font(IK.B(323), 9.75f, FontStyle.Bold, GraphicsUnit.Point, 0);
			this.printLabel.ForeColor = Color.Blue;
			this.printLabel.Location = new Point(96, 344);
			this.printLabel.Name = IK.B(169485);
			this.printLabel.Size = new Size(520, 23);
			this.printLabel.TabIndex = 49;
			this.printLabel.Text = IK.B(229618);
			this.printButton.FlatStyle = FlatStyle.System;
			this.printButton.ForeColor = Color.Blue;
			this.printButton.Location = new Point(8, 344);
			this.printButton.Name = IK.B(229675);
			this.printButton.Size = new Size(80, 24);
			this.printButton.TabIndex = 48;
			this.printButton.Text = IK.B(60336);
			this.printButton.Click += this.printButton_Click;
			this.keepConfirmationLabel.Font = new Font(IK.B(323), 9.75f, FontStyle.Bold | FontStyle.Underline, GraphicsUnit.Point, 0);
			this.keepConfirmationLabel.ForeColor = Color.Red;
			this.keepConfirmationLabel.Location = new Point(64, 392);
			this.keepConfirmationLabel.Name = IK.B(169653);
			this.keepConfirmationLabel.Size = new Size(568, 23);
			this.keepConfirmationLabel.TabIndex = 47;
			this.keepConfirmationLabel.Text = IK.B(229700);
			this.dayLabel.Font = new Font(IK.B(323), 9.75f, FontStyle.Regular, GraphicsUnit.Point, 0);
			this.dayLabel.ForeColor = Color.Blue;
			this.dayLabel.Location = new Point(400, 144);
			this.dayLabel.Name = IK.B(7989);
			this.dayLabel.Size = new Size(32, 16);
			this.dayLabel.TabIndex = 45;
			this.dayLabel.Text = IK.B(80574);
			this.monthLabel.Font = new Font(IK.B(323), 9.75f, FontStyle.Regular, GraphicsUnit.Point, 0);
			this.monthLabel.ForeColor = Color.Blue;
			this.monthLabel.Location = new Point(344, 144);
			this.monthLabel.Name = IK.B(8004);
			this.monthLabel.Size = new Size(32, 16);
			this.monthLabel.TabIndex = 44;
			this.monthLabel.Text = IK.B(229868);
			this.yearLabel.Font = new Font(IK.B(323), 9.75f, FontStyle.Regular, GraphicsUnit.Point, 0);
			this.yearLabel.ForeColor = Color.Blue;
			this.yearLabel.Location = new Point(264, 144);
			this.yearLabel.Name = IK.B(8019);
			this.yearLabel.Size = new Size(56, 16);
			this.yearLabel.TabIndex = 43;
			this.yearLabel.Text = IK.B(229873);
			this.confirmationHelpLinkLabel.Font = new Font(IK.B(323), 9.75f, FontStyle.Bold, GraphicsUnit.Point, 0);
			this.confirmationHelpLinkLabel.Location = new Point(232, 312);
			this.confirmationHelpLinkLabel.Name = IK.B(229882);
			this.confirmationHelpLinkLabel.Size = new Size(192, 23);
			this.confirmationHelpLinkLabel.TabIndex = 42;
			this.confirmationHelpLinkLabel.TabStop = true;
			this.confirmationHelpLinkLabel.Text = IK.B(229911);
			this.confirmationHelpLinkLabel.LinkClicked += this.confirmationHelpLinkLabel_LinkClicked;
			this.savedFileTextBox.Font = new Font(IK.B(323), 9.75f, FontStyle.Regular, GraphicsUnit.Point, 0);
			this.savedFileTextBox.Location = new Point(40, 240);
			this.savedFileTextBox.MaxLength = 9;
			this.savedFileTextBox.Name = IK.B(229960);
			this.savedFileTextBox.ReadOnly = true;
			this.savedFileTextBox.Size = new Size(584, 22);
			this.savedFileTextBox.TabIndex = 41;
			this.savedFileTextBox.Text = IK.B(48316);
			this.savedFileLabel.Font = new Font(IK.B(323), 9.75f, FontStyle.Bold, GraphicsUnit.Point, 0);
			this.savedFileLabel.ForeColor = Color.Blue;
			this.savedFileLabel.Location = new Point(40, 216);
			this.savedFileLabel.Name = IK.B(8034);
			this.savedFileLabel.Size = new Size(552, 23);
			this.savedFileLabel.TabIndex = 40;
			this.savedFileLabel.Text = IK.B(229975);
			this.step4Label.Font = new Font(IK.B(323), 15.75f, FontStyle.Bold, GraphicsUnit.Point, 0);
			this.step4Label.ForeColor = Color.Red;
			this.step4Label.Location = new Point(16, 208);
			this.step4Label.Name = IK.B(8049);
			this.step4Label.Size = new Size(24, 23);
			this.step4Label.TabIndex = 39;
			this.step4Label.Text = IK.B(2762);
			this.step3Label.Font = new Font(IK.B(323), 15.75f, FontStyle.Bold, GraphicsUnit.Point, 0);
			this.step3Label.ForeColor = Color.Red;
			this.step3Label.Location = new Point(16, 160);
			this.step3Label.Name = IK.B(9317);
			this.step3Label.Size = new Size(24, 23);
			this.step3Label.TabIndex = 38;
			this.step3Label.Text = IK.B(2759);
			this.step2Label.Font = new Font(IK.B(323), 15.75f, FontStyle.Bold, GraphicsUnit.Point, 0);
			this.step2Label.ForeColor = Color.Red;
			this.step2Label.Location = new Point(14, 112);
			this.step2Label.Name = IK.B(8400);
			this.step2Label.Size = new Size(24, 23);
			this.step2Label.TabIndex = 37;
			this.step2Label.Text = IK.B(6560);
			this.step1Label.Font = new Font(IK.B(323), 15.75f, FontStyle.Bold, GraphicsUnit.Point, 0);
			this.step1Label.ForeColor = Color.Red;
			this.step1Label.Location = new Point(15, 64);
			this.step1Label.Name = IK.B(8700);
			this.step1Label.Size = new Size(24, 23);
			this.step1Label.TabIndex = 36;
			this.step1Label.Text = IK.B(6576);
			this.step3TextLabel.Font = new Font(IK.B(323), 9.75f, FontStyle.Bold, GraphicsUnit.Point, 0);
			this.step3TextLabel.ForeColor = Color.Blue;
			this.step3TextLabel.Location = new Point(40, 168);
			this.step3TextLabel.Name = IK.B(8734);
			this.step3TextLabel.Size = new Size(392, 23);
			this.step3TextLabel.TabIndex = 35;
			this.step3TextLabel.Text = IK.B(230119);
			this.dayTextBox.Font = new Font(IK.B(323), 9.75f, FontStyle.Regular, GraphicsUnit.Point, 0);
			this.dayTextBox.Location = new Point(400, 120);
			this.dayTextBox.MaxLength = 4;
			this.dayTextBox.Name = IK.B(230184);
			this.dayTextBox.ReadOnly = true;
			this.dayTextBox.Size = new Size(35, 22);
			this.dayTextBox.TabIndex = 34;
			this.dayTextBox.Text = IK.B(48214);
			this.dayTextBox.TextAlign = HorizontalAlignment.Center;
			this.monthTextBox.Font = new Font(IK.B(323), 9.75f, FontStyle.Regular, GraphicsUnit.Point, 0);
			this.monthTextBox.Location = new Point(344, 120);
			this.monthTextBox.MaxLength = 4;
			this.monthTextBox.Name = IK.B(230189);
			this.monthTextBox.ReadOnly = true;
			this.monthTextBox.Size = new Size(35, 22);
			this.monthTextBox.TabIndex = 33;
			this.monthTextBox.Text = IK.B(48248);
			this.monthTextBox.TextAlign = HorizontalAlignment.Center;
			this.yearTextBox.Font = new Font(IK.B(323), 9.75f, FontStyle.Regular, GraphicsUnit.Point, 0);
			this.yearTextBox.Location = new Point(256, 120);
			this.yearTextBox.MaxLength = 4;
			this.yearTextBox.Name = IK.B(230194);
			this.yearTextBox.ReadOnly = true;
			this.yearTextBox.Size = new Size(64, 22);
			this.yearTextBox.TabIndex = 32;
			this.yearTextBox.Text = IK.B(48282);
			this.yearTextBox.TextAlign = HorizontalAlignment.Center;
			this.dateLabel.Font = new Font(IK.B(323), 9.75f, FontStyle.Bold, GraphicsUnit.Point, 0);
			this.dateLabel.ForeColor = Color.Blue;
			this.dateLabel.Location = new Point(40, 120);
			this.dateLabel.Name = IK.B(9109);
			this.dateLabel.Size = new Size(392, 23);
			this.dateLabel.TabIndex = 31;
			this.dateLabel.Text = IK.B(230203);
			this.confirmationNumberTextBox.Font = new Font(IK.B(323), 9.75f, FontStyle.Regular, GraphicsUnit.Point, 0);
			this.confirmationNumberTextBox.Location = new Point(288, 72);
			this.confirmationNumberTextBox.MaxLength = 9;
			this.confirmationNumberTextBox.Name = IK.B(17836);
			this.confirmationNumberTextBox.ReadOnly = true;
			this.confirmationNumberTextBox.Size = new Size(144, 22);
			this.confirmationNumberTextBox.TabIndex = 30;
			this.confirmationNumberTextBox.Text = IK.B(48316);
			this.confirmationNumberTextBox.TextAlign = HorizontalAlignment.Center;
			this.confirmationNumberLabel.Font = new Font(IK.B(323), 9.75f, FontStyle.Bold, GraphicsUnit.Point, 0);
			this.confirmationNumberLabel.ForeColor = Color.Blue;
			this.confirmationNumberLabel.Location = new Point(38, 72);
			this.confirmationNumberLabel.Name = IK.B(9124);
			this.confirmationNumberLabel.Size = new Size(392, 23);
			this.confirmationNumberLabel.TabIndex = 29;
			this.confirmationNumberLabel.Text = IK.B(230242);
			this.confirmationIntroLabel.Font = new Font(IK.B(323), 9.75f, FontStyle.Bold, GraphicsUnit.Point, 0);
			this.confirmationIntroLabel.ForeColor = Color.Blue;
			this.confirmationIntroLabel.Location = new Point(16, 40);
			this.confirmationIntroLabel.Name = IK.B(9332);
			this.confirmationIntroLabel.Size = new Size(392, 23);
			this.confirmationIntroLabel.TabIndex = 28;
			this.confirmationIntroLabel.Text = IK.B(230301);
			this.confirmationHelpLabel.Font = new Font(IK.B(323), 9.75f, FontStyle.Bold, GraphicsUnit.Point, 0);
			this.confirmationHelpLabel.ForeColor = Color.Blue;
			this.confirmationHelpLabel.Location = new Point(16, 296);
			this.confirmationHelpLabel.Name = IK.B(9362);
			this.confirmationHelpLabel.Size = new Size(624, 37);
			this.confirmationHelpLabel.TabIndex = 27;
			this.confirmationHelpLabel.Text = IK.B(230382);
			this.confirmationTitleLabel.Font = new Font(IK.B(323), 9.75f, FontStyle.Bold, GraphicsUnit.Point, 0);
			this.confirmationTitleLabel.ForeColor = Color.Blue;
			this.confirmationTitleLabel.Location = new Point(40, 8);
			this.confirmationTitleLabel.Name = IK.B(9347);
			this.confirmationTitleLabel.Size = new Size(568, 44);
			this.confirmationTitleLabel.TabIndex = 26;
			this.confirmationTitleLabel.Text = IK.B(230590);
			this.errorPage.CaptionTitle = IK.B(14202);
			this.errorPage.Controls.Add(this.errorPictureBox);
			this.errorPage.Controls.Add(this.errorLabel);
			this.errorPage.FullPage = false;
			this.errorPage.Location = new Point(0, 0);
			this.errorPage.Name = IK.B(230697);
			this.errorPage.Selected = false;
			this.errorPage.Size = new Size(640, 445);
			this.errorPage.SubTitle = IK.B(230714);
			this.errorPage.TabIndex = 10;
			this.errorPage.Enter += this.errorPage_Enter;
			this.errorPictureBox.Image = (Image)componentResourceManager.GetObject(IK.B(230791));
			this.errorPictureBox.Location = new Point(272, 48);
			this.errorPictureBox.Name = IK.B(8461);
			this.errorPictureBox.Size = new Size(56, 50);
			this.errorPictureBox.TabIndex = 7;
			this.errorPictureBox.TabStop = false;
			this.errorLabel.Font = new Font(IK.B(323), 9.75f, FontStyle.Bold, GraphicsUnit.Point, 0);
			this.errorLabel.ForeColor = Color.Blue;
			this.errorLabel.Location = new Point(88, 144);
			this.errorLabel.Name = IK.B(9377);
			this.errorLabel.Size = new Size(456, 88);
			this.errorLabel.TabIndex = 6;
			this.errorLabel.Text = IK.B(230828);
			this.finalPage.CaptionTitle = IK.B(14202);
			this.finalPage.Controls.Add(this.finalPictureBox);
			this.finalPage.Controls.Add(this.contactFooterLabel);
			this.finalPage.Controls.Add(this.contactLine4Label);
			this.finalPage.Controls.Add(this.contactLine3Label);
			this.finalPage.Controls.Add(this.contactLine2Label);
			this.finalPage.Controls.Add(this.contactLine1Label);
			this.finalPage.Controls.Add(this.contactTitleLabel);
			this.finalPage.Controls.Add(this.contactIntroLabel);
			this.finalPage.Controls.Add(this.finalHelpNoteLabel);
			this.finalPage.Controls.Add(this.finalHelpLinkLabel);
			this.finalPage.Controls.Add(this.finalHelpLabel);
			this.finalPage.Controls.Add(this.finalTextLabel);
			this.finalPage.Controls.Add(this.finalTitleLabel);
			this.finalPage.FullPage = false;
			this.finalPage.Location = new Point(0, 0);
			this.finalPage.Name = IK.B(95467);
			this.finalPage.Selected = false;
			this.finalPage.Size = new Size(640, 445);
			this.finalPage.SubTitle = IK.B(95498);
			this.finalPage.TabIndex = 11;
			this.finalPage.Enter += this.finalPage_Enter;
			this.finalPictureBox.Image = (Image)componentResourceManager.GetObject(IK.B(231098));
			this.finalPictureBox.Location = new Point(8, 8);
			this.finalPictureBox.Name = IK.B(8486);
			this.finalPictureBox.Size = new Size(48, 50);
			this.finalPictureBox.TabIndex = 53;
			this.finalPictureBox.TabStop = false;
			this.contactFooterLabel.Font = new Font(IK.B(323), 9.75f, FontStyle.Bold, GraphicsUnit.Point, 0);
			this.contactFooterLabel.ForeColor = Color.Blue;
			this.contactFooterLabel.Location = new Point(80, 416);
			this.contactFooterLabel.Name = IK.B(162365);
			this.contactFooterLabel.Size = new Size(296, 24);
			this.contactFooterLabel.TabIndex = 18;
			this.contactFooterLabel.Text = IK.B(208681);
			this.contactLine4Label.Font = new Font(IK.B(323), 9.75f, FontStyle.Bold, GraphicsUnit.Point, 0);
			this.contactLine4Label.ForeColor = Color.Blue;
			this.contactLine4Label.Location = new Point(136, 368);
			this.contactLine4Label.Name = IK.B(7904);
			this.contactLine4Label.Size = new Size(168, 24);
			this.contactLine4Label.TabIndex = 17;
			this.contactLine4Label.Text = IK.B(96080);
			this.contactLine3Label.Font = new Font(IK.B(323), 9.75f, FontStyle.Bold, GraphicsUnit.Point, 0);
			this.contactLine3Label.ForeColor = Color.Blue;
			this.contactLine3Label.Location = new Point(136, 344);
			this.contactLine3Label.Name = IK.B(6230);
			this.contactLine3Label.Size = new Size(168, 24);
			this.contactLine3Label.TabIndex = 16;
			this.contactLine3Label.Text = IK.B(96095);
			this.contactLine2Label.Font = new Font(IK.B(323), 9.75f, FontStyle.Bold, GraphicsUnit.Point, 0);
			this.contactLine2Label.ForeColor = Color.Blue;
			this.contactLine2Label.Location = new Point(136, 320);
			this.contactLine2Label.Name = IK.B(7777);
			this.contactLine2Label.Size = new Size(168, 24);
			this.contactLine2Label.TabIndex = 15;
			this.contactLine2Label.Text = IK.B(96008);
			this.contactLine1Label.Font = new Font(IK.B(323), 9.75f, FontStyle.Bold, GraphicsUnit.Point, 0);
			this.contactLine1Label.ForeColor = Color.Blue;
			this.contactLine1Label.Location = new Point(136, 296);
			this.contactLine1Label.Name = IK.B(7747);
			this.contactLine1Label.Size = new Size(168, 24);
			this.contactLine1Label.TabIndex = 14;
			this.contactLine1Label.Text = IK.B(76391);
			this.contactTitleLabel.Font = new Font(IK.B(323), 9.75f, FontStyle.Bold, GraphicsUnit.Point, 0);
			this.contactTitleLabel.ForeColor = Color.Blue;
			this.contactTitleLabel.Location = new Point(80, 272);
			this.contactTitleLabel.Name = IK.B(7762);
			this.contactTitleLabel.Size = new Size(456, 24);
			this.contactTitleLabel.TabIndex = 13;
			this.contactTitleLabel.Text = IK.B(96120);
			this.contactIntroLabel.Font = new Font(IK.B(323), 9.75f, FontStyle.Bold, GraphicsUnit.Point, 0);
			this.contactIntroLabel.ForeColor = Color.Blue;
			this.contactIntroLabel.Location = new Point(80, 232);
			this.contactIntroLabel.Name = IK.B(7729);
			this.contactIntroLabel.Size = new Size(456, 48);
			this.contactIntroLabel.TabIndex = 12;
			this.contactIntroLabel.Text = IK.B(96151);
			this.finalHelpNoteLabel.Font = new Font(IK.B(323), 9.75f, FontStyle.Bold, GraphicsUnit.Point, 0);
			this.finalHelpNoteLabel.ForeColor = Color.Blue;
			this.finalHelpNoteLabel.Location = new Point(304, 184);
			this.finalHelpNoteLabel.Name = IK.B(7714);
			this.finalHelpNoteLabel.Size = new Size(296, 40);
			this.finalHelpNoteLabel.TabIndex = 11;
			this.finalHelpNoteLabel.Text = IK.B(96341);
			this.finalHelpLinkLabel.Font = new Font(IK.B(323), 9f, FontStyle.Bold, GraphicsUnit.Point, 0);
			this.finalHelpLinkLabel.Location = new Point(168, 184);
			this.finalHelpLinkLabel.Name = IK.B(95946);
			this.finalHelpLinkLabel.Size = new Size(136, 23);
			this.finalHelpLinkLabel.TabIndex = 10;
			this.finalHelpLinkLabel.TabStop = true;
			this.finalHelpLinkLabel.Text = IK.B(95973);
			this.finalHelpLinkLabel.LinkClicked += this.finalHelpLinkLabel_LinkClicked;
			this.finalHelpLabel.Font = new Font(IK.B(323), 9.75f, FontStyle.Bold, GraphicsUnit.Point, 0);
			this.finalHelpLabel.ForeColor = Color.Blue;
			this.finalHelpLabel.Location = new Point(80, 184);
			this.finalHelpLabel.Name = IK.B(7696);
			this.finalHelpLabel.Size = new Size(96, 24);
			this.finalHelpLabel.TabIndex = 9;
			this.finalHelpLabel.Text = IK.B(96426);
			this.finalTextLabel.Font = new Font(IK.B(323), 9.75f, FontStyle.Bold, GraphicsUnit.Point, 0);
			this.finalTextLabel.ForeColor = Color.Blue;
			this.finalTextLabel.Location = new Point(80, 72);
			this.finalTextLabel.Name = IK.B(9392);
			this.finalTextLabel.Size = new Size(520, 96);
			this.finalTextLabel.TabIndex = 8;
			this.finalTextLabel.Text = componentResourceManager.GetString(IK.B(96055));
			this.finalTitleLabel.Font = new Font(IK.B(323), 9.75f, FontStyle.Bold, GraphicsUnit.Point, 0);
			this.finalTitleLabel.ForeColor = Color.Blue;
			this.finalTitleLabel.Location = new Point(80, 16);
			this.finalTitleLabel.Name = IK.B(9407);
			this.finalTitleLabel.Size = new Size(520, 48);
			this.finalTitleLabel.TabIndex = 7;
			this.finalTitleLabel.Text = IK.B(96455);
			this.printDocument.PrintPage += this.printDocument_PrintPage;
			base.AutoScaleBaseSize = new Size(5, 13);
			base.ClientSize = new Size(640, 574);
			base.Controls.Add(this.wizard);
			base.Icon = (Icon)componentResourceManager.GetObject(IK.B(78372));
			base.Name = IK.B(231135);
			this.Text = IK.B(224405);
			base.Load += this.HI_Load;
			base.Closing += this.HI_Closing;
			this.welcomePage.ResumeLayout(false);
			this.welcomePanel.ResumeLayout(false);
			this.welcomePanel.PerformLayout();
			((ISupportInitialize)this.welcomeIconPictureBox).EndInit();
			((ISupportInitialize)this.welcomeInfoPictureBox).EndInit();
			this.disclaimerPage.ResumeLayout(false);
			this.disclaimerPanel.ResumeLayout(false);
			this.disclaimerPanel.PerformLayout();
			((ISupportInitialize)this.disclaimerItem6PictureBox).EndInit();
			((ISupportInitialize)this.disclaimerItem1PictureBox).EndInit();
			((ISupportInitialize)this.disclaimerItem2PictureBox).EndInit();
			((ISupportInitialize)this.disclaimerItem5PictureBox).EndInit();
			((ISupportInitialize)this.disclaimerItem4PictureBox).EndInit();
			((ISupportInitialize)this.disclaimerItem3PictureBox).EndInit();
			((ISupportInitialize)this.disclaimerPictureBox).EndInit();
			this.registrationPage.ResumeLayout(false);
			this.eligibilityPage.ResumeLayout(false);
			((ISupportInitialize)this.eligibilityPictureBox).EndInit();
			this.eligibilityErrorsPage.ResumeLayout(false);
			this.eligibilityErrorsGroupBox.ResumeLayout(false);
			((ISupportInitialize)this.eligibilityErrorsPictureBox).EndInit();
			this.validationErrorsPage.ResumeLayout(false);
			((ISupportInitialize)this.validationErrorsPictureBox).EndInit();
			this.correctionsPage.ResumeLayout(false);
			((ISupportInitialize)this.correctionsPictureBox).EndInit();
			this.warningsPage.ResumeLayout(false);
			((ISupportInitialize)this.warningsPictureBox).EndInit();
			this.fileLocationPage.ResumeLayout(false);
			this.fileLocationPanel.ResumeLayout(false);
			this.fileLocationPanel.PerformLayout();
			((ISupportInitialize)this.fileLocationPictureBox).EndInit();
			this.transmitPage.ResumeLayout(false);
			((ISupportInitialize)this.transmitPictureBox).EndInit();
			this.transmitGroupBox.ResumeLayout(false);
			this.confirmationPage.ResumeLayout(false);
			this.confirmationPage.PerformLayout();
			((ISupportInitialize)this.noticePictureBox).EndInit();
			((ISupportInitialize)this.confirmationPictureBox).EndInit();
			this.errorPage.ResumeLayout(false);
			((ISupportInitialize)this.errorPictureBox).EndInit();
			this.finalPage.ResumeLayout(false);
			((ISupportInitialize)this.finalPictureBox).EndInit();
			base.ResumeLayout(false);
		}

		private void disclaimerHelpLinkLabel_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
		{
			// Opens the French or the English help target, depending on the language in JE.C.
			if (JE.C == HUB.French)
			{
				Help.ShowHelp(this, IK.B(231162));
				return;
			}
			Help.ShowHelp(this, IK.B(227313));
		}

		private void HI_Load(object sender, EventArgs e)
		{
			// Only French needs changes; the designer already set English text, so any other
			// language keeps those strings.
			if (JE.C == HUB.French)
			{
				this.disclaimerHelpLinkLabel.Text = IK.B(231162);
				this.confirmationHelpLinkLabel.Text = IK.B(231294);
				this.welcomeText5Label.Text = IK.B(231347);
				this.welcomeTitleLabel.Text = IK.B(231687);
				this.welcomeText4Label.Text = IK.B(232083);
				this.welcomeText3Label.Text = IK.B(232677);
				this.welcomeText2Label.Text = IK.B(233009);
				this.welcomeText1Label.Text = IK.B(233247);
				this.disclaimerText3Label.Text = IK.B(233415);
				this.disclaimerText2Label.Text = IK.B(233819);
				this.disclaimerText1Label.Text = IK.B(234011);
				this.disclaimerItem3Label.Text = IK.B(234265);
				this.disclaimerItem2Label.Text = IK.B(234318);
				this.disclaimerItem1Label.Text = IK.B(234359);
				this.disclaimerItem6Label.Text = IK.B(234442);
				this.disclaimerItem5Label.Text = IK.B(234576);
				this.disclaimerItem4Label.Text = IK.B(234681);
				this.disclaimerTitleLabel.Text = IK.B(234829);
				this.eligibleRadioButton.Text = IK.B(80651);
				this.ineligibleRadioButton.Text = IK.B(80644);
				this.eligibilityErrorsLabel.Text = IK.B(235023);
				this.eligibilityQuestionLabel.Text = IK.B(104636);
				this.validationErrorsLabel.Text = IK.B(147502);
				this.warningsLabel.Text = IK.B(146577);
				this.transmitStatusLabel.Text = IK.B(235483);
				this.dayLabel.Text = IK.B(235528);
				this.yearLabel.Text = IK.B(235533);
				this.savedFileLabel.Text = IK.B(235542);
				this.step3TextLabel.Text = IK.B(235678);
				this.dateLabel.Text = IK.B(235737);
				this.confirmationNumberLabel.Text = IK.B(235786);
				this.confirmationIntroLabel.Text = IK.B(235853);
				this.confirmationHelpLabel.Text = IK.B(235942);
				this.confirmationTitleLabel.Text = IK.B(236200);
				this.errorPage.SubTitle = IK.B(236364);
				this.welcomePage.SubTitle = IK.B(236459);
				this.disclaimerPage.SubTitle = IK.B(188113);
				this.eligibilityPage.SubTitle = IK.B(236510);
				this.eligibilityErrorsPage.SubTitle = IK.B(236559);
				this.validationErrorsPage.SubTitle = IK.B(236584);
				this.warningsPage.SubTitle = IK.B(236619);
				this.confirmationPage.SubTitle = IK.B(236668);
				this.transmitPage.SubTitle = IK.B(236703);
				this.finalPage.SubTitle = IK.B(103882);
				this.errorLabel.Text = IK.B(236786);
				// Final-page texts come from PH members instead of IK.B strings.
				this.contactFooterLabel.Text = PH.I;
				this.contactTitleLabel.Text = PH.J;
				this.contactIntroLabel.Text = PH.K;
				this.finalHelpNoteLabel.Text = PH.L;
				this.finalHelpLabel.Text = PH.M;
				this.finalTextLabel.Text = PH.N;
				this.finalTitleLabel.Text = PH.O;
				this.warningsNoteLabel.Text = IK.B(237152);
				this.Text = IK.B(237504);
				this.wizard.Title = IK.B(237504);
				this.wizard.NextButton.Text = IK.B(104451);
				this.wizard.CancelButton.Text = IK.B(57217);
				this.wizard.BackButton.Text = IK.B(104470);
				this.wizard.FinishButton.Text = IK.B(104493);
				this.fileLocationTextLabel.Text = IK.B(237543);
				this.browseButton.Text = IK.B(238165);
				this.printLabel.Text = IK.B(238260);
				this.printButton.Text = IK.B(60353);
				this.keepConfirmationLabel.Text = IK.B(238331);
				this.registrationPage.SubTitle = IK.B(104963);
				this.acceptCheckBox.Text = IK.B(238511);
				this.correctionsLabel.Text = IK.B(238683);
				this.correctionsPage.SubTitle = IK.B(103250);
				this.filePathLabel.Text = IK.B(239077);
				this.fileLocationNoteLabel.Text = IK.B(239160);
				this.welcomeHeaderLabel.Text = IK.B(105018);
				this.welcomeLinkLabel.Text = IK.B(105378);
			}
		}

		private void confirmationHelpLinkLabel_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
		{
			if (JE.C == HUB.French)
			{
				Help.ShowHelp(this, IK.B(239310));
				return;
			}
			Help.ShowHelp(this, IK.B(229911));
		}

		private void wizard_WizardPageLeave(WizardPage page, WizardControl control)
		{
		}

		private void wizard_WizardPageEnter(WizardPage page, WizardControl control)
		{
			// Clears the last-left marker on every page entry, so a Back click only takes a
			// special route right after leaving warnings, fileLocation or corrections.
			this.leftPageIndex = -1;
		}

		/// <summary>
		/// Turns each message into one or more list items. It splits after position 80 at the next
		/// IK.B(21967) occurrence, and it adds an IK.B(21967) item after each message as a spacer.
		/// </summary>
		private void FillListBox(ListBox listBox, StringCollection lines)
		{
			int maxLength = 80;
			listBox.Items.Clear();
			foreach (string line in lines)
			{
				string rest = line;
				bool continued = false;
				// A line is split only if it is longer than 80 and contains the split string at or
				// after index 80. A long line without one is added whole.
				while (rest.Length > maxLength && rest.IndexOf(IK.B(21967), maxLength) != -1)
				{
					string chunk = rest.Substring(0, rest.IndexOf(IK.B(21967), maxLength));
					// The split string stays at the start of the remainder. For example, with the
					// string at index 95 in a 150-character line, the first item gets chars 0–94
					// and the next gets chars 95–149.
					rest = rest.Substring(rest.IndexOf(IK.B(21967), maxLength));
					// The first piece gets the IK.B(105475) prefix and each continuation gets
					// IK.B(105480).
					listBox.Items.Add((continued ? IK.B(105480) : IK.B(105475)) + chunk);
					continued = true;
				}
				listBox.Items.Add((continued ? IK.B(105480) : IK.B(105475)) + rest);
				listBox.Items.Add(IK.B(21967));
			}
		}

		/// <summary>
		/// Stores the answer in the session, then runs the checks in order and picks the next page.
		/// Priority goes eligibility errors, then validation errors, then corrections, then
		/// warnings, then file location.
		/// </summary>
		private void eligibilityPage_Leave(object sender, EventArgs e)
		{
			if (this.ineligibleRadioButton.Checked)
			{
				this.session.VD(IK.B(29015), IK.B(239361), IK.B(38417));
			}
			else
			{
				this.session.VD(IK.B(29015), IK.B(239361), IK.B(38424));
			}
			// An ineligible answer adds a message and sets no redirect, so Next falls through to
			// eligibilityErrorsPage, the page that follows in order.
			if (this.ineligibleRadioButton.Checked)
			{
				this.eligibilityErrors.Add(IK.B(239380));
				return;
			}
			this.eligibilityErrors = this.filer.AG();
			if (this.eligibilityErrors.Count != 0)
			{
				this.redirectIndex = this.wizard.WizardPages.IndexOf(this.eligibilityErrorsPage);
				this.redirectPending = true;
				return;
			}
			this.corrections = this.filer.CG();
			this.warnings = this.filer.DG();
			// ND is held true only for the duration of EG, and filePrepared records that ZF will
			// be owed later.
			this.session.ND = true;
			this.filer.EG();
			this.filePrepared = true;
			this.session.ND = false;
			this.validationErrors = this.filer.BG();
			if (this.validationErrors.Count != 0)
			{
				this.redirectIndex = this.wizard.WizardPages.IndexOf(this.validationErrorsPage);
				this.redirectPending = true;
				return;
			}
			// With corrections pending, the prepared state is undone right away through ZF.
			// transmitPage_Enter then calls EG again because filePrepared is false.
			if (this.corrections.Count != 0)
			{
				this.redirectIndex = this.wizard.WizardPages.IndexOf(this.correctionsPage);
				this.redirectPending = true;
				this.session.ND = true;
				this.filer.ZF();
				this.session.ND = false;
				this.filePrepared = false;
				return;
			}
			if (this.warnings.Count != 0)
			{
				this.redirectIndex = this.wizard.WizardPages.IndexOf(this.warningsPage);
				this.redirectPending = true;
				return;
			}
			this.redirectIndex = this.wizard.WizardPages.IndexOf(this.fileLocationPage);
			this.redirectPending = true;
		}

		/// <summary>
		/// Same wrapping as FillListBox, but it uses a width of 100 and the language-specific
		/// eligibility text. Lines that start with IK.B(113199) lose their first character and get
		/// a different pair of prefixes.
		/// </summary>
		private void FillEligibilityList()
		{
			int maxLength = 100;
			this.eligibilityListBox.Items.Clear();
			string[] lines;
			if (JE.C == HUB.French)
			{
				lines = HI.FrenchEligibilityText;
			}
			else
			{
				lines = HI.EnglishEligibilityText;
			}
			foreach (string line in lines)
			{
				string rest = line;
				bool continued = false;
				bool indented = rest.StartsWith(IK.B(113199));
				if (indented)
				{
					rest = rest.Substring(1);
				}
				while (rest.Length > maxLength && rest.IndexOf(IK.B(21967), maxLength) != -1)
				{
					string chunk = rest.Substring(0, rest.IndexOf(IK.B(21967), maxLength));
					rest = rest.Substring(rest.IndexOf(IK.B(21967), maxLength));
					if (indented)
					{
						chunk = (continued ? IK.B(239775) : IK.B(239758)) + chunk;
					}
					else
					{
						chunk = (continued ? IK.B(105480) : IK.B(105475)) + chunk;
					}
					this.eligibilityListBox.Items.Add(chunk);
					continued = true;
				}
				if (indented)
				{
					rest = (continued ? IK.B(239775) : IK.B(239758)) + rest;
				}
				else
				{
					rest = (continued ? IK.B(105480) : IK.B(105475)) + rest;
				}
				this.eligibilityListBox.Items.Add(rest);
				this.eligibilityListBox.Items.Add(IK.B(21967));
			}
		}

		private void eligibilityPage_Enter(object sender, EventArgs e)
		{
			this.FillEligibilityList();
			// Restores the radio buttons from the value stored in the session by
			// eligibilityPage_Leave, so a return visit shows the earlier answer.
			if (this.session.OE(IK.B(29015), IK.B(239361)).Equals(IK.B(38417)))
			{
				this.ineligibleRadioButton.Checked = true;
				this.eligibleRadioButton.Checked = false;
				return;
			}
			this.ineligibleRadioButton.Checked = false;
			this.eligibleRadioButton.Checked = true;
		}

		private void eligibilityErrorsPage_Leave(object sender, EventArgs e)
		{
			// Eligibility errors always end the flow: leaving this page goes to errorPage.
			this.redirectIndex = this.wizard.WizardPages.IndexOf(this.errorPage);
			this.redirectPending = true;
		}

		private void eligibilityErrorsPage_Enter(object sender, EventArgs e)
		{
			this.FillListBox(this.eligibilityErrorsListBox, this.eligibilityErrors);
			// Back and Cancel are hidden here, so Next toward errorPage is the only way on.
			this.wizard.ShowBackButton = WizardControl.Status.No;
			this.wizard.ShowCancelButton = WizardControl.Status.No;
		}

		private void validationErrorsPage_Enter(object sender, EventArgs e)
		{
			this.FillListBox(this.validationErrorsListBox, this.validationErrors);
			this.wizard.ShowBackButton = WizardControl.Status.No;
			this.wizard.ShowCancelButton = WizardControl.Status.No;
		}

		private void validationErrorsPage_Leave(object sender, EventArgs e)
		{
			// Validation errors also end the flow at errorPage.
			this.redirectIndex = this.wizard.WizardPages.IndexOf(this.errorPage);
			this.redirectPending = true;
		}

		private void warningsPage_Enter(object sender, EventArgs e)
		{
			this.FillListBox(this.warningsListBox, this.warnings);
		}

		private void warningsPage_Leave(object sender, EventArgs e)
		{
			// Lets BackClick know it came from warnings and route around pages that did not apply.
			this.leftPageIndex = this.wizard.WizardPages.IndexOf(this.warningsPage);
		}

		/// <summary>
		/// Advances the transmit progress bar one step. When the bar is full it first drops back to
		/// Minimum, so with Step 10 and Maximum 100 a full bar goes from 100 to 0 and then to 10.
		/// </summary>
		public void EK()
		{
			if (this.transmitProgressBar.Value == this.transmitProgressBar.Maximum)
			{
				this.transmitProgressBar.Value = this.transmitProgressBar.Minimum;
			}
			this.transmitProgressBar.PerformStep();
		}

		/// <summary>
		/// Lets BackClick know it came from the file location page.
		/// </summary>
		private void fileLocationPage_Leave(object sender, EventArgs e)
		{
			this.leftPageIndex = this.wizard.WizardPages.IndexOf(this.fileLocationPage);
		}

		private void fileLocationPage_Enter(object sender, EventArgs e)
		{
		}

		private void transmitPage_Enter(object sender, EventArgs e)
		{
			// All navigation except Next is hidden while the transfer runs on this page.
			this.wizard.ShowBackButton = WizardControl.Status.No;
			this.wizard.ShowCancelButton = WizardControl.Status.No;
			this.wizard.ShowFinishButton = WizardControl.Status.No;
			this.transmitStatusLabel.Text = IK.B(229389);
			// With Step 10 over 0–100, the bar needs ten steps to fill; one is taken before the
			// work starts.
			this.transmitProgressBar.Step = 10;
			this.transmitProgressBar.Maximum = 100;
			this.transmitProgressBar.Minimum = 0;
			this.transmitProgressBar.PerformStep();
			try
			{
				// Runs EG here only if eligibilityPage_Leave did not already leave the file
				// prepared, for example after the corrections path undid it.
				if (!this.filePrepared)
				{
					this.session.ND = true;
					this.filer.EG();
					this.filePrepared = true;
					this.session.ND = false;
				}
				// Passes the chosen path and this form to the filer, then copies the path to the
				// confirmation page.
				this.filer.YF(this.filePathTextBox.Text, this);
				this.savedFileTextBox.Text = this.filePathTextBox.Text;
				// After a successful YF the prepared state is released through ZF, so Finish and
				// Cancel have nothing left to clean up.
				this.session.ND = true;
				this.filer.ZF();
				this.filePrepared = false;
				this.session.ND = false;
			}
			catch (Exception ex)
			{
				// On failure ND is reset, the message is shown, and the wizard jumps straight to
				// errorPage. redirectPending is also set, so the next Next click lands on
				// errorPage too.
				this.session.ND = false;
				MessageBox.Show(this, XM.H(VM.TransmissionFailed, ex.Message), IK.B(22498), MessageBoxButtons.OK, MessageBoxIcon.Hand);
				this.redirectIndex = this.wizard.WizardPages.IndexOf(this.errorPage);
				this.wizard.SelectedIndex = this.redirectIndex;
				this.redirectPending = true;
				return;
			}
			// Fills the bar to Maximum after success. For example, at 10 with Step 10 it takes
			// nine more steps to reach 100.
			while (this.transmitProgressBar.Value != this.transmitProgressBar.Maximum)
			{
				this.transmitProgressBar.PerformStep();
			}
			if (JE.C == HUB.French)
			{
				this.transmitStatusLabel.Text = IK.B(239790);
			}
			else
			{
				this.transmitStatusLabel.Text = IK.B(239911);
			}
			// Reads back the confirmation number and filing date stored in the session.
			this.confirmationNumberTextBox.Text = this.session.OE(IK.B(29015), IK.B(17836)).ToString();
			string filingDate = this.session.OE(IK.B(29015), IK.B(174428)).ToString();
			// The date string needs at least 8 characters: "12345678" becomes year "1234", month
			// "56" and day "78".
			this.yearTextBox.Text = filingDate.Substring(0, 4);
			this.monthTextBox.Text = filingDate.Substring(4, 2);
			this.dayTextBox.Text = filingDate.Substring(6, 2);
		}

		private void confirmationPage_Enter(object sender, EventArgs e)
		{
			this.wizard.ShowFinishButton = WizardControl.Status.Yes;
		}

		private void confirmationPage_Leave(object sender, EventArgs e)
		{
			// Leaving the confirmation page always goes to finalPage.
			this.redirectIndex = this.wizard.WizardPages.IndexOf(this.finalPage);
			this.redirectPending = true;
		}

		private void wizard_FinishClick(object sender, EventArgs e)
		{
			// Releases the prepared state through ZF if it is still open, then hides the form
			// rather than closing it.
			if (this.filePrepared)
			{
				this.session.ND = true;
				this.filer.ZF();
				this.filePrepared = false;
				this.session.ND = false;
			}
			base.Hide();
		}

		private void wizard_NextClick(object sender, CancelEventArgs e)
		{
			// Applies the target set by a Leave handler and cancels the default move to the next
			// page in order.
			if (this.redirectPending)
			{
				this.wizard.SelectedIndex = this.redirectIndex;
				e.Cancel = true;
			}
			// Both flags are cleared on every Next click, so a redirect applies only once.
			this.backRedirectPending = false;
			this.redirectPending = false;
			// Arriving on correctionsPage re-evaluates whether Next may be enabled, based on the
			// current rows.
			if (this.wizard.SelectedIndex == this.wizard.WizardPages.IndexOf(this.correctionsPage))
			{
				this.UpdateNextButton();
			}
		}

		private void wizard_BackClick(object sender, CancelEventArgs e)
		{
			// From warnings, Back goes to corrections if there were any, and otherwise to
			// eligibility.
			if (this.leftPageIndex == this.wizard.WizardPages.IndexOf(this.warningsPage))
			{
				if (this.corrections.Count != 0)
				{
					this.wizard.SelectedIndex = this.wizard.WizardPages.IndexOf(this.correctionsPage);
					this.UpdateNextButton();
				}
				else
				{
					this.wizard.SelectedIndex = this.wizard.WizardPages.IndexOf(this.eligibilityPage);
				}
				e.Cancel = true;
			}
			else if (this.leftPageIndex == this.wizard.WizardPages.IndexOf(this.fileLocationPage))
			{
				if (this.warnings.Count != 0)
				{
					this.wizard.SelectedIndex = this.wizard.WizardPages.IndexOf(this.warningsPage);
				}
				else if (this.corrections.Count != 0)
				{
					this.wizard.SelectedIndex = this.wizard.WizardPages.IndexOf(this.correctionsPage);
					this.UpdateNextButton();
				}
				else
				{
					this.wizard.SelectedIndex = this.wizard.WizardPages.IndexOf(this.eligibilityPage);
				}
				e.Cancel = true;
			}
			else if (this.leftPageIndex == this.wizard.WizardPages.IndexOf(this.correctionsPage))
			{
				this.wizard.SelectedIndex = this.wizard.WizardPages.IndexOf(this.eligibilityPage);
				e.Cancel = true;
			}
			// A pending back redirect overrides any target chosen above.
			if (this.backRedirectPending)
			{
				this.wizard.SelectedIndex = this.redirectIndex;
				e.Cancel = true;
			}
			this.backRedirectPending = false;
			this.redirectPending = false;
		}

		private void wizard_CancelClick(object sender, EventArgs e)
		{
			// Same cleanup as Finish: any prepared state is released before the form is hidden.
			if (this.filePrepared)
			{
				this.session.ND = true;
				this.filer.ZF();
				this.filePrepared = false;
				this.session.ND = false;
			}
			base.Hide();
		}

		private void HI_Closing(object sender, CancelEventArgs e)
		{
			// Covers closing the window directly; it runs the ZF cleanup but leaves the close
			// itself alone.
			if (this.filePrepared)
			{
				this.session.ND = true;
				this.filer.ZF();
				this.filePrepared = false;
				this.session.ND = false;
			}
		}

		private void ineligibleRadioButton_CheckedChanged(object sender, EventArgs e)
		{
		}

		private void finalPage_Enter(object sender, EventArgs e)
		{
			// Only Finish stays available on the final page.
			this.wizard.ShowBackButton = WizardControl.Status.No;
			this.wizard.ShowCancelButton = WizardControl.Status.No;
			this.wizard.ShowNextButton = WizardControl.Status.No;
		}

		private void errorPage_Enter(object sender, EventArgs e)
		{
			// errorPage is a dead end: Finish is the only button shown.
			this.wizard.ShowFinishButton = WizardControl.Status.Yes;
			this.wizard.ShowBackButton = WizardControl.Status.No;
			this.wizard.ShowCancelButton = WizardControl.Status.No;
			this.wizard.ShowNextButton = WizardControl.Status.No;
		}

		private void CloseWithYes(object sender, EventArgs e)
		{
			// Hides the form with DialogResult.Yes so the caller can read the outcome.
			base.DialogResult = DialogResult.Yes;
			base.Hide();
		}

		private void browseButton_Click(object sender, EventArgs e)
		{
			// Starts the dialog at the current path and requires an existing folder and valid
			// names.
			this.saveFileDialog.FileName = this.filePathTextBox.Text;
			this.saveFileDialog.Filter = IK.B(240014);
			if (JE.C == HUB.French)
			{
				this.saveFileDialog.Title = IK.B(22732);
			}
			else
			{
				this.saveFileDialog.Title = IK.B(22817);
			}
			this.saveFileDialog.CheckPathExists = true;
			this.saveFileDialog.ValidateNames = true;
			DialogResult dialogResult = this.saveFileDialog.ShowDialog(this);
			if (dialogResult == DialogResult.OK)
			{
				string fileName = this.saveFileDialog.FileName;
				if (fileName != null && fileName.Length != 0)
				{
					// The folder is the text before the last IK.B(22894) occurrence in the chosen
					// name.
					string folder = fileName.Substring(0, fileName.LastIndexOf(IK.B(22894)));
					// If the folder is missing, an error goes through session.XE and the previous
					// path is kept.
					if (!Directory.Exists(folder))
					{
						this.session.XE(UM.Error, VM.DirectoryNotFound, folder);
						return;
					}
					this.filePathTextBox.Text = fileName;
					// Hands the accepted folder to JM.B after the path box is updated.
					JM.B(folder);
				}
			}
		}

		/// <summary>
		/// Next is disabled while any WG row on correctionsPage returns false from Q(). Other
		/// controls on the panel are ignored, and an empty panel enables Next.
		/// </summary>
		private void UpdateNextButton()
		{
			foreach (object control in this.correctionsPanel.Controls)
			{
				WG item = control as WG;
				if (item != null && !item.Q())
				{
					this.wizard.NextButton.Enabled = false;
					return;
				}
			}
			this.wizard.NextButton.Enabled = true;
		}

		private void OnCorrectionChanged(object sender)
		{
			this.UpdateNextButton();
		}

		/// <summary>
		/// Hides the wizard before handing the target to session.TE along with this form.
		/// </summary>
		private void OnCorrectionNavigate(object sender, string target)
		{
			base.Hide();
			this.session.TE(this, target);
		}

		private void correctionsPage_Enter(object sender, EventArgs e)
		{
			// If eligibilityPage_Leave never reached CG, the page is left as it was.
			if (this.corrections == null)
			{
				return;
			}
			this.correctionsPanel.Controls.Clear();
			// Next starts disabled, and UpdateNextButton at the end turns it on only if every row
			// allows it.
			this.wizard.NextButton.Enabled = false;
			FI changedHandler = new FI(this.OnCorrectionChanged);
			GI navigateHandler = new GI(this.OnCorrectionNavigate);
			// Rows stack down from the top at x = 8, each placed below the last. For heights 30
			// and 45 the tops are 0 and 30, and a third row starts at 75.
			int top = 0;
			int left = 8;
			foreach (object obj in this.corrections)
			{
				// Entries that are not EN are skipped.
				EN correction = obj as EN;
				if (correction != null)
				{
					// EN entries whose G equals EN.A become OJ rows; the rest become XG rows.
					if (correction.G == EN.A)
					{
						OJ check = new OJ(this.session);
						check.S = correction.B;
						check.Location = new Point(left, top);
						check.P += this.OnCorrectionChanged;
						this.correctionsPanel.Controls.Add(check);
						top += check.Height;
					}
					else
					{
						XG item = null;
						// The last constructor argument is F when F is set, and otherwise E.
						if (correction.F == null)
						{
							item = new XG(this.session, correction.C, correction.D, correction.H, correction.E);
						}
						else
						{
							item = new XG(this.session, correction.C, correction.D, correction.H, correction.F);
						}
						item.S = correction.B;
						item.Location = new Point(left, top);
						// Changes re-check Next; navigate requests hide the wizard through
						// OnCorrectionNavigate.
						item.M += changedHandler;
						item.N += navigateHandler;
						this.correctionsPanel.Controls.Add(item);
						top += item.Height;
					}
				}
			}
			this.UpdateNextButton();
		}

		private void correctionsPage_Leave(object sender, EventArgs e)
		{
			// Leaving corrections goes to warnings if there are any, and otherwise to file
			// location. It is recorded for BackClick.
			this.leftPageIndex = this.wizard.WizardPages.IndexOf(this.correctionsPage);
			if (this.warnings.Count != 0)
			{
				this.redirectIndex = this.wizard.WizardPages.IndexOf(this.warningsPage);
				this.redirectPending = true;
				return;
			}
			this.redirectIndex = this.wizard.WizardPages.IndexOf(this.fileLocationPage);
			this.redirectPending = true;
		}

		private void finalHelpLinkLabel_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
		{
			// Chooses the final-page help target by language.
			if (JE.C == HUB.French)
			{
				Help.ShowHelp(this, IK.B(113041));
				return;
			}
			Help.ShowHelp(this, IK.B(113120));
		}

		/// <summary>
		/// Draws the French confirmation at origin. Lines are 20 units apart, with double gaps
		/// after the header, after the saved path and before the last line. The y offsets are 0,
		/// 40, 60, 80, 100, 120, 140, 180 and 220.
		/// </summary>
		private void DrawConfirmationFrench(Graphics graphics, PointF origin)
		{
			PointF position = origin;
			float lineHeight = 20f;
			float offset = 0f;
			Font font = new Font(new FontFamily(IK.B(30615)), 9f, FontStyle.Regular, GraphicsUnit.Point);
			SolidBrush brush = new SolidBrush(Color.Black);
			graphics.DrawString(IK.B(240041) + DateTime.Today.ToShortDateString() + IK.B(240217) + DateTime.Now.ToShortTimeString(), font, brush, position);
			offset += lineHeight * 2f;
			position = new PointF(origin.X, origin.Y + offset);
			graphics.DrawString(IK.B(240224), font, brush, position);
			string confirmationNumber = this.session.OE(IK.B(29015), IK.B(17836)).ToString();
			string filingDate = this.session.OE(IK.B(29015), IK.B(174428)).ToString();
			offset += lineHeight;
			position = new PointF(origin.X + 10f, origin.Y + offset);
			// The confirmation number needs at least 9 characters: "123456789" prints as "123",
			// "456" and "789" joined by IK.B(21967).
			graphics.DrawString(string.Concat(new string[] { IK.B(240430), confirmationNumber.Substring(0, 3), IK.B(21967), confirmationNumber.Substring(3, 3), IK.B(21967), confirmationNumber.Substring(6, 3) }), font, brush, position);
			offset += lineHeight;
			position = new PointF(origin.X + 10f, origin.Y + offset);
			// The date uses the same 8-character year-month-day slicing as the confirmation page.
			graphics.DrawString(string.Concat(new string[] { IK.B(240507), filingDate.Substring(0, 4), IK.B(240576), filingDate.Substring(4, 2), IK.B(240585), filingDate.Substring(6, 2) }), font, brush, position);
			offset += lineHeight;
			position = new PointF(origin.X + 10f, origin.Y + offset);
			graphics.DrawString(IK.B(240594), font, brush, position);
			offset += lineHeight;
			position = new PointF(origin.X + 10f, origin.Y + offset);
			graphics.DrawString(IK.B(240671), font, brush, position);
			offset += lineHeight;
			// The saved path is indented 30 units, against 10 for the detail lines above it.
			position = new PointF(origin.X + 30f, origin.Y + offset);
			graphics.DrawString(this.savedFileTextBox.Text, font, brush, position);
			offset += lineHeight * 2f;
			position = new PointF(origin.X, origin.Y + offset);
			graphics.DrawString(IK.B(240815), font, brush, position);
			offset += lineHeight * 2f;
			position = new PointF(origin.X, origin.Y + offset);
			// The closing line switches to a 10-point bold underlined font.
			font = new Font(new FontFamily(IK.B(30615)), 10f, FontStyle.Bold | FontStyle.Underline, GraphicsUnit.Point);
			graphics.DrawString(IK.B(241037), font, brush, position);
		}

		/// <summary>
		/// English counterpart of DrawConfirmationFrench, with the same layout and offsets.
		/// </summary>
		private void DrawConfirmationEnglish(Graphics graphics, PointF origin)
		{
			PointF position = origin;
			float lineHeight = 20f;
			float offset = 0f;
			Font font = new Font(new FontFamily(IK.B(30615)), 9f, FontStyle.Regular, GraphicsUnit.Point);
			SolidBrush brush = new SolidBrush(Color.Black);
			graphics.DrawString(IK.B(241219) + DateTime.Today.ToShortDateString() + IK.B(241385) + DateTime.Now.ToShortTimeString(), font, brush, position);
			offset += lineHeight * 2f;
			position = new PointF(origin.X, origin.Y + offset);
			graphics.DrawString(IK.B(241394), font, brush, position);
			string confirmationNumber = this.session.OE(IK.B(29015), IK.B(17836)).ToString();
			string filingDate = this.session.OE(IK.B(29015), IK.B(174428)).ToString();
			offset += lineHeight;
			position = new PointF(origin.X + 10f, origin.Y + offset);
			graphics.DrawString(string.Concat(new string[] { IK.B(241562), confirmationNumber.Substring(0, 3), IK.B(21967), confirmationNumber.Substring(3, 3), IK.B(21967), confirmationNumber.Substring(6, 3) }), font, brush, position);
			offset += lineHeight;
			position = new PointF(origin.X + 10f, origin.Y + offset);
			graphics.DrawString(string.Concat(new string[] { IK.B(241631), filingDate.Substring(0, 4), IK.B(240576), filingDate.Substring(4, 2), IK.B(241690), filingDate.Substring(6, 2) }), font, brush, position);
			offset += lineHeight;
			position = new PointF(origin.X + 10f, origin.Y + offset);
			graphics.DrawString(IK.B(241699), font, brush, position);
			offset += lineHeight;
			position = new PointF(origin.X + 10f, origin.Y + offset);
			graphics.DrawString(IK.B(241774), font, brush, position);
			offset += lineHeight;
			position = new PointF(origin.X + 30f, origin.Y + offset);
			graphics.DrawString(this.savedFileTextBox.Text, font, brush, position);
			offset += lineHeight * 2f;
			position = new PointF(origin.X, origin.Y + offset);
			graphics.DrawString(IK.B(241926), font, brush, position);
			offset += lineHeight * 2f;
			position = new PointF(origin.X, origin.Y + offset);
			font = new Font(new FontFamily(IK.B(30615)), 10f, FontStyle.Bold | FontStyle.Underline, GraphicsUnit.Point);
			graphics.DrawString(IK.B(229700), font, brush, position);
		}

		private void printDocument_PrintPage(object sender, PrintPageEventArgs e)
		{
			// Draws at (40, 100) on a single page. Any language other than English uses the French
			// layout.
			PointF origin = new PointF(40f, 100f);
			if (JE.C == HUB.English)
			{
				this.DrawConfirmationEnglish(e.Graphics, origin);
			}
			else
			{
				this.DrawConfirmationFrench(e.Graphics, origin);
			}
			e.HasMorePages = false;
		}

		private void printButton_Click(object sender, EventArgs e)
		{
			// Printing starts only after the user confirms the print dialog; print errors are
			// reported through session.XE.
			this.printDialog.UseEXDialog = true;
			this.printDialog.Document = this.printDocument;
			DialogResult dialogResult = this.printDialog.ShowDialog();
			if (dialogResult == DialogResult.OK)
			{
				try
				{
					this.printDocument.Print();
				}
				catch (Exception ex)
				{
					this.session.XE(UM.Error, VM.PrintFailed, ex.Message);
				}
			}
		}

		/// <summary>
		/// Writes the French confirmation as text. WriteLine(writer.NewLine) puts an empty line
		/// after the text, and Write(writer.NewLine) adds a single line break.
		/// </summary>
		private void WriteConfirmationFrench(StreamWriter writer)
		{
			writer.WriteLine(IK.B(240041) + DateTime.Today.ToShortDateString() + IK.B(240217) + DateTime.Now.ToShortTimeString());
			writer.Write(writer.NewLine);
			writer.WriteLine(IK.B(240224));
			writer.Write(writer.NewLine);
			string confirmationNumber = this.session.OE(IK.B(29015), IK.B(17836)).ToString();
			string filingDate = this.session.OE(IK.B(29015), IK.B(174428)).ToString();
			writer.WriteLine(string.Concat(new string[] { IK.B(240430), confirmationNumber.Substring(0, 3), IK.B(21967), confirmationNumber.Substring(3, 3), IK.B(21967), confirmationNumber.Substring(6, 3) }));
			writer.Write(writer.NewLine);
			writer.WriteLine(string.Concat(new string[] { IK.B(240507), filingDate.Substring(0, 4), IK.B(240576), filingDate.Substring(4, 2), IK.B(240585), filingDate.Substring(6, 2) }));
			writer.Write(writer.NewLine);
			writer.WriteLine(IK.B(242094));
			writer.Write(writer.NewLine);
			writer.WriteLine(IK.B(240671));
			writer.WriteLine(this.savedFileTextBox.Text);
			writer.WriteLine(writer.NewLine);
			writer.WriteLine(IK.B(240815));
			writer.WriteLine(writer.NewLine);
			writer.WriteLine(IK.B(242159));
		}

		/// <summary>
		/// English text version, with the same structure as WriteConfirmationFrench.
		/// </summary>
		private void WriteConfirmationEnglish(StreamWriter writer)
		{
			writer.WriteLine(IK.B(241219) + DateTime.Today.ToShortDateString() + IK.B(241385) + DateTime.Now.ToShortTimeString());
			writer.Write(writer.NewLine);
			writer.WriteLine(IK.B(241394));
			writer.Write(writer.NewLine);
			string confirmationNumber = this.session.OE(IK.B(29015), IK.B(17836)).ToString();
			string filingDate = this.session.OE(IK.B(29015), IK.B(174428)).ToString();
			writer.WriteLine(string.Concat(new string[] { IK.B(241562), confirmationNumber.Substring(0, 3), IK.B(21967), confirmationNumber.Substring(3, 3), IK.B(21967), confirmationNumber.Substring(6, 3) }));
			writer.Write(writer.NewLine);
			writer.WriteLine(string.Concat(new string[] { IK.B(241631), filingDate.Substring(0, 4), IK.B(240576), filingDate.Substring(4, 2), IK.B(241690), filingDate.Substring(6, 2) }));
			writer.Write(writer.NewLine);
			writer.WriteLine(IK.B(241699));
			writer.Write(writer.NewLine);
			writer.WriteLine(IK.B(241774));
			writer.WriteLine(this.savedFileTextBox.Text);
			writer.WriteLine(writer.NewLine);
			writer.WriteLine(IK.B(241926));
			writer.WriteLine(writer.NewLine);
			writer.WriteLine(IK.B(242357));
		}

		private void SaveConfirmation(object sender, EventArgs e)
		{
			// Suggests a fixed default name; the text is written only when a non-empty name is
			// chosen.
			this.saveFileDialog.FileName = IK.B(242541);
			DialogResult dialogResult = this.saveFileDialog.ShowDialog();
			if (dialogResult == DialogResult.OK)
			{
				string fileName = this.saveFileDialog.FileName;
				if (fileName != null && fileName.Length != 0)
				{
					try
					{
						StreamWriter writer = File.CreateText(fileName);
						// Picks the French or English text by JE.C. Any exception during create or
						// write is swallowed.
						if (JE.C == HUB.French)
						{
							this.WriteConfirmationFrench(writer);
						}
						else
						{
							this.WriteConfirmationEnglish(writer);
						}
						writer.Close();
					}
					catch (Exception)
					{
					}
				}
			}
		}

		private void OnRegistrationCompleted(object sender)
		{
			// Raised by the registration control once it finishes, and it unlocks Next.
			this.wizard.EnableNextButton = WizardControl.Status.Yes;
		}

		private void registrationPage_Enter(object sender, EventArgs e)
		{
			// Resets the registration control through R(); Next stays disabled until registration
			// completes.
			this.registrationControl.R();
			this.wizard.EnableNextButton = WizardControl.Status.No;
		}

		private void acceptCheckBox_CheckedChanged(object sender, EventArgs e)
		{
			// Next follows the acceptance checkbox.
			if (this.acceptCheckBox.Checked)
			{
				this.wizard.EnableNextButton = WizardControl.Status.Yes;
				return;
			}
			this.wizard.EnableNextButton = WizardControl.Status.No;
		}

		private void disclaimerPage_Enter(object sender, EventArgs e)
		{
			// Every visit to the disclaimer needs acceptance again: the box is cleared and Next
			// disabled.
			this.wizard.EnableNextButton = WizardControl.Status.No;
			this.acceptCheckBox.Checked = false;
		}

		private void welcomeLinkLabel_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
		{
			// Chooses the welcome help target by language.
			if (JE.C == HUB.French)
			{
				Help.ShowHelp(this, IK.B(105378));
				return;
			}
			Help.ShowHelp(this, IK.B(89969));
		}
	}
}
