namespace ZenleRex
{
	using System;
	using System.Collections;
	using System.Collections.Specialized;
	using System.ComponentModel;
	using System.Drawing;
	using System.Windows.Forms;
	using Crownwood.Magic.Controls;

	/// <summary>
	/// The wizard's layout, which no shipped file holds, and the page order its handlers assume:
	/// introduction, terms, eligibility errors, validation, prompts, warnings, ready, destination,
	/// creation of the netfile, done, problem. Each page's handlers from the other builds are
	/// called on entering and leaving it.
	/// </summary>
	public partial class NetfileWizard
	{
		private Crownwood.Magic.Controls.WizardPage wizardControlPage1, wizardPage4, wizardPageError, wizardPageValidate,
			wizardPagePrompts, wizardPage3, wizardCancel, wizardSavePage, wizardPageTransmit, wizardPage10, wizardProblem,
			wizardPage8, wizardPage11, cautionPage;
		private System.Windows.Forms.Label label5, label6, label7, label11, label12, label16, label17, label19, label22, label38,
			label39, label40, label42, label43, label44, label45, label46, label47,
			lblSsnCode, lblPhonePart1, lblPhonePart2, lblPhonePart3;
		private System.Windows.Forms.LinkLabel linkLabel3;
		private System.Windows.Forms.ListBox listBox3, listValidations, listWarnings, lstHelpMessages;
		private System.Windows.Forms.RadioButton wizardLicense, wizardNotLicense;
		private System.Windows.Forms.Panel panelPrompts;
		private System.Windows.Forms.TextBox txtUserName;
		private System.Windows.Forms.Button printButton, saveButton;

		private StringCollection errors = new StringCollection(), validations = new StringCollection(), warnings = new StringCollection();
		private ArrayList prompts = new ArrayList();
		/// <summary>
		/// -1 means no target has been recorded yet.
		/// </summary>
		private int cautionPageIndex = -1, returnPageIndex = -1;
		/// <summary>
		/// formChecked arms a one-time redirect to cautionPageIndex on Next; forcedReturn does the
		/// same on Back; forms stays true while post-processing is still owed.
		/// </summary>
		private bool formChecked, forms, forcedReturn;
		// The terms page's help text was not shipped.
		private static string[] helpEN = new string[0], helpFR = new string[0];

		/// <summary>
		/// Only the pages in the array go into the wizard, and their array order is the index the
		/// navigation handlers compare against; wizardPage8, wizardPage11 and cautionPage are
		/// created but not added.
		/// </summary>
		private void InitializeComponent()
		{
			components = new System.ComponentModel.Container();
			EFiler_Page_Container = new WizardControl();
			WizardPage[] pages = {
				wizardControlPage1 = new WizardPage(), EFilerIncomeTooHighPage = new WizardPage(), wizardPage4 = new WizardPage(),
				wizardPageError = new WizardPage(), wizardPageValidate = new WizardPage(), wizardPagePrompts = new WizardPage(),
				wizardPage3 = new WizardPage(), wizardCancel = new WizardPage(), wizardSavePage = new WizardPage(),
				wizardPageTransmit = new WizardPage(), wizardPage10 = new WizardPage(), wizardProblem = new WizardPage() };
			wizardPage8 = new WizardPage(); wizardPage11 = new WizardPage(); cautionPage = new WizardPage();
			foreach (Label l in new Label[] { label1 = new Label(), label2 = new Label(), label3 = new Label(), label4 = new Label(),
				label5 = new Label(), label6 = new Label(), label7 = new Label(), label8 = new Label(), label9 = new Label(), label10 = new Label(),
				label11 = new Label(), label12 = new Label(), label13 = new Label(), label14 = new Label(), label15 = new Label(),
				label16 = new Label(), label17 = new Label(), label18 = new Label(), label19 = new Label(), label20 = new Label(),
				label21 = new Label(), label22 = new Label(), label23 = new Label(), label24 = new Label(), label27 = new Label(),
				label28 = new Label(), label29 = new Label(), label30 = new Label(), label31 = new Label(), label32 = new Label(),
				label33 = new Label(), label34 = new Label(), label35 = new Label(), label36 = new Label(), label37 = new Label(),
				label38 = new Label(), label39 = new Label(), label40 = new Label(), label41 = new Label(), label42 = new Label(),
				label43 = new Label(), label44 = new Label(), label45 = new Label(), label46 = new Label(), label47 = new Label(),
				pleasewait = new Label(), lblSsnCode = new Label(), lblPhonePart1 = new Label(),
				lblPhonePart2 = new Label(), lblPhonePart3 = new Label() })
				l.AutoSize = true;
			linkLabel3 = new LinkLabel();
			listBox3 = new ListBox(); listValidations = new ListBox(); listWarnings = new ListBox(); lstHelpMessages = new ListBox();
			wizardLicense = new RadioButton(); wizardNotLicense = new RadioButton();
			panelPrompts = new Panel();
			SaveDestPanel = new Panel();
			txtEFileDestinationFileName = new TextBox(); txtOutFileName = new TextBox(); txtUserName = new TextBox();
			btnEFileBrowseDest = new Button(); printButton = new Button(); saveButton = new Button();
			progressBar1 = new ProgressBar();
			incomeHightForGST1 = new IncomeHightForGST();
			saveFileDialog1 = new SaveFileDialog(); saveFileDialog2 = new SaveFileDialog();
			printDialog1 = new PrintDialog(); printDocument1 = new System.Drawing.Printing.PrintDocument();

			wizardControlPage1.Text = "Netfile"; wizardPage4.Text = "Terms of use"; wizardPageError.Text = "Not eligible";
			wizardPageValidate.Text = "Corrections needed"; wizardPagePrompts.Text = "Questions"; wizardPage3.Text = "Warnings";
			wizardCancel.Text = "Ready"; wizardSavePage.Text = "Netfile destination"; wizardPageTransmit.Text = "Creating the netfile";
			wizardPage10.Text = "Done"; wizardProblem.Text = "Problem"; EFilerIncomeTooHighPage.Text = "Income";
			label19.Text = "This wizard creates the netfile of your return."; label19.Dock = DockStyle.Top;
			wizardControlPage1.Controls.Add(label19);
			incomeHightForGST1.Dock = DockStyle.Fill;
			EFilerIncomeTooHighPage.Controls.Add(incomeHightForGST1);
			lstHelpMessages.Dock = DockStyle.Fill;
			wizardLicense.Text = "I accept the terms"; wizardLicense.Dock = DockStyle.Bottom;
			wizardNotLicense.Text = "I do not accept the terms"; wizardNotLicense.Dock = DockStyle.Bottom; wizardNotLicense.Checked = true;
			wizardPage4.Controls.AddRange(new Control[] { lstHelpMessages, wizardLicense, wizardNotLicense });
			listBox3.Dock = DockStyle.Fill; wizardPageError.Controls.Add(listBox3);
			listValidations.Dock = DockStyle.Fill; wizardPageValidate.Controls.Add(listValidations);
			panelPrompts.Dock = DockStyle.Fill; panelPrompts.AutoScroll = true;
			wizardPagePrompts.Controls.Add(panelPrompts);
			listWarnings.Dock = DockStyle.Fill; wizardPage3.Controls.Add(listWarnings);
			label10.Text = "Your return is ready to be netfiled."; wizardCancel.Controls.Add(label10);
			label8.Text = "Linked returns: each return is netfiled on its own."; label8.Location = new Point(0, 24);
			wizardCancel.Controls.Add(label8);
			label15.Text = "Netfile:"; label15.Location = new Point(8, 12);
			txtEFileDestinationFileName.SetBounds(72, 8, 360, 20);
			btnEFileBrowseDest.Text = "Browse..."; btnEFileBrowseDest.SetBounds(440, 6, 80, 24);
			btnEFileBrowseDest.Click += new EventHandler(esBrowse);
			SaveDestPanel.Dock = DockStyle.Fill;
			SaveDestPanel.Controls.AddRange(new Control[] { label15, txtEFileDestinationFileName, btnEFileBrowseDest });
			wizardSavePage.Controls.Add(SaveDestPanel);
			pleasewait.Location = new Point(8, 8); progressBar1.SetBounds(8, 40, 400, 20);
			wizardPageTransmit.Controls.AddRange(new Control[] { pleasewait, progressBar1 });
			label13.Text = "Netfile:"; label13.Location = new Point(8, 12); txtOutFileName.SetBounds(72, 8, 360, 20); txtOutFileName.ReadOnly = true;
			lblSsnCode.Location = new Point(8, 40);
			lblPhonePart1.Location = new Point(8, 64); lblPhonePart2.Location = new Point(72, 64);
			lblPhonePart3.Location = new Point(112, 64);
			label18.Text = "Name (consent form T183):"; label18.Location = new Point(8, 100); txtUserName.SetBounds(180, 96, 250, 20);
			printButton.Text = "Print"; printButton.SetBounds(180, 124, 80, 24); printButton.Click += new EventHandler(printButton_Click);
			saveButton.Text = "Save"; saveButton.SetBounds(268, 124, 80, 24); saveButton.Click += new EventHandler(saveButton_Click);
			wizardPage10.Controls.AddRange(new Control[] { label13, txtOutFileName, lblSsnCode,
				lblPhonePart1, lblPhonePart2, lblPhonePart3,
				label18, txtUserName, printButton, saveButton });
			label12.Text = "The netfile could not be created."; wizardProblem.Controls.Add(label12);
			printDocument1.PrintPage += new System.Drawing.Printing.PrintPageEventHandler(pd_PrintPage);

			EFiler_Page_Container.Name = "EFiler_Page_Container"; wizardLicense.Name = "wizardLicense";
			txtEFileDestinationFileName.Name = "txtEFileDestinationFileName"; txtOutFileName.Name = "txtOutFileName";
			EFiler_Page_Container.Dock = DockStyle.Fill;
			EFiler_Page_Container.Title = "Netfile";
			EFiler_Page_Container.WizardPages.AddRange(pages);
			EFiler_Page_Container.WizardPageEnter += new WizardControl.WizardPageHandler(OnPageEnter);
			EFiler_Page_Container.NextClick += new CancelEventHandler(OnNextClick);
			EFiler_Page_Container.BackClick += new CancelEventHandler(esBeforeSteppingBack);
			EFiler_Page_Container.FinishClick += new EventHandler(esAfterPage2);
			EFiler_Page_Container.CancelClick += new EventHandler(esCancel);
			ClientSize = new Size(640, 440);
			Controls.Add(EFiler_Page_Container);
			Text = "Netfile";
			Load += new EventHandler(NetfileWizard_Load);
		}

		private void OnPageEnter(WizardPage wp, WizardControl wc)
		{
			if (wp == wizardPage4) wizardPage4_BackBufferChanged(wp, EventArgs.Empty);
			else if (wp == wizardPageError) { wizardPage10_BackBufferChanged(wp, EventArgs.Empty); wizardPageError_BackBufferChanged(wp, EventArgs.Empty); }
			else if (wp == wizardPageValidate) wizardPageValidate_BackBufferChanged(wp, EventArgs.Empty);
			else if (wp == wizardPagePrompts) esBeforePage3(wp, EventArgs.Empty);
			else if (wp == wizardPage3) wizardPage3_BackBufferChanged(wp, EventArgs.Empty);
			else if (wp == wizardPageTransmit) esBeforePage1(wp, EventArgs.Empty);
			else if (wp == wizardPage10) esAfterPage1(wp, EventArgs.Empty);
			else if (wp == wizardProblem) { wizardProblem_BackBufferChanged(wp, EventArgs.Empty); esBeforePage4(wp, EventArgs.Empty); }
		}

		/// <summary>
		/// Page handlers run before esBeforePage because they arm the redirect that esBeforePage
		/// applies and then clears; in the other order the redirect would wait for the following
		/// click.
		/// </summary>
		private void OnNextClick(object sender, CancelEventArgs e)
		{
			WizardPage wp = EFiler_Page_Container.WizardPages[EFiler_Page_Container.SelectedIndex];
			if (wp == wizardPage4) wizardPage2_PageChanging(sender, e);
			else if (wp == wizardPagePrompts) esAfterPage0(sender, e);
			else if (wp == wizardSavePage) wizardSavePage_PageChanging(sender, e);
			esBeforePage(sender, e);
		}

		/// <summary>
		/// The French consent form, drawn line for line as fr_writeTextingStream writes it.
		/// </summary>
		void fr_printText(System.Drawing.Graphics g, PointF p)
		{
			// Flush and the rewind to 0 must come before reading, or the reader sees an empty
			// stream.
			System.IO.StreamWriter sf = new System.IO.StreamWriter(new System.IO.MemoryStream());
			fr_writeTextingStream(sf);
			sf.Flush();
			sf.BaseStream.Position = 0;
			Font drawFont = new Font(FontFamily.GenericSansSerif, 9, FontStyle.Regular, GraphicsUnit.Point);
			g.DrawString(new System.IO.StreamReader(sf.BaseStream).ReadToEnd(), drawFont, Brushes.Black, p);
		}
	}

	/// <summary>
	/// Markers the netfile wizard's lists and answers use.
	/// </summary>
	internal static class Globals
	{
		internal const string ANSWER_YES = "Y", ANSWER_NO = "N";
		internal const string NoTab = "", TabMarker = "    ", BULLET_MARKER = "*", BulletTab = "\u2022 ", BulletTabMarker = "      ";
	}

	/// <summary>
	/// The engine table where the wizard keeps its answers.
	/// </summary>
	internal static class XmlSchema
	{
		internal const string License = "NetfileWizard";
	}
}
