/*
 * Runs a multi-page wizard that checks a tax return, lists its errors, warnings and open prompts,
 * and then prints or previews the client copy. The constructor runs the tax processor's Netfile
 * validation once and marks empty pages with a Tag of "false", which the Next and Back handlers
 * use to jump over them. Entering the preview page builds allPrintForms and printPageIndex, two
 * parallel lists of page files and form indexes. Entering the payment page then prints or previews
 * printDocument. Its PrintPage handler walks those lists with pageIdx, draws the optional summary
 * sheet, PDF417 barcodes, running header and footers, and resets its counters when the run ends or
 * fails.
 */
using System;
using System.Drawing;
using System.Collections;
using System.ComponentModel;
using System.Windows.Forms;
using System.Drawing.Printing;
using System.Collections.Specialized;
using System.Runtime.InteropServices;

using ZenleRex.TaxEngine;

namespace ZenleRex
{
	/// <summary>
	/// Wizard that checks the return and prints or previews the forms.
	/// </summary>
	public class PrintWizard : System.Windows.Forms.Form
	{
		/// <summary>
		/// Converts hundredths of an inch, the unit of PrintPageEventArgs bounds, to twips (1/1440
		/// inch) as EM_FORMATRANGE expects: 1440 / 100 = 14.4, so a bound of 850 becomes 12240
		/// twips.
		/// </summary>
		private const double anInch = 14.4;
		private const int WM_USER = 0x400;
		/// <summary>
		/// Rich edit message that renders a character range into a device context; WM_USER + 57 is
		/// 0x439.
		/// </summary>
		private const int EM_FORMATRANGE = WM_USER + 57;

		private TaxProcessor             tax           ;
		private TaxEngineManager         engine        ;
		/// <summary>
		/// errors, warnings and prompts are filled by the tax processor in the constructor and
		/// afterwards only read by the page Enter handlers.
		/// </summary>
		private StringCollection         errors        ;
		private StringCollection         warnings      ;
		private ArrayList                prompts       ;
		private ZenleRexProvForms provincialForms;
		private ZenleRexForms     federalForms;
		private string			  resources;
		private Crownwood.Magic.Controls.WizardControl wizFinishPrt;
		private Crownwood.Magic.Controls.WizardPage wzpageerrorsPrt;
		private System.Windows.Forms.Label lblformsPrt;
		private System.Windows.Forms.Label label4Prt;
		private Crownwood.Magic.Controls.WizardPage wzpageformsPrt;
		private Crownwood.Magic.Controls.WizardPage wzpageformspreviewPrt;
		private System.Windows.Forms.Label lblerr2Prt;
		private System.Windows.Forms.ListBox lstErrorsPrt;
		private Crownwood.Magic.Controls.WizardPage wzpagePaymentPrt;
		private System.Windows.Forms.Label label11Prt;
		private System.Windows.Forms.Label label6PrtY;
		private System.Windows.Forms.Label label9PrtY;
		private System.Windows.Forms.LinkLabel linkPaymInfP;
		private System.Windows.Forms.Label lblerr3Prt;
		private System.Windows.Forms.Label lblerr4Prt;
		private System.Windows.Forms.Label label7PrnY;
		private System.Windows.Forms.Label label5Prt;
		private System.Windows.Forms.Label label5XprtrY;
		private System.Windows.Forms.Label label6Prt;
		private System.Windows.Forms.Label label7Prt;
		private System.Windows.Forms.Label label12Prt;
		private System.Windows.Forms.Label label1Prt;
		private System.Windows.Forms.Label label3Prt;
		private System.Windows.Forms.PictureBox pictureBox1Prt;
		private System.Windows.Forms.CheckBox chkbigprtPrt;
		private System.Windows.Forms.Label lblhelpdocPrt;
		private System.Windows.Forms.PrintDialog printDialog;
		private System.Drawing.Printing.PrintDocument printDocument;
		private System.Windows.Forms.RichTextBox rtbItemizedListPrt;
		private System.ComponentModel.IContainer components = null;
		private System.Windows.Forms.Label lblsamplePrt;
		private System.Windows.Forms.CheckBox chkdoNOTdisplayPrt;
		private System.Windows.Forms.GroupBox grpbottomPrt;
		private System.Windows.Forms.CheckBox chkbarcodePrt;
		private System.Windows.Forms.Label label2Prt;
		private System.Windows.Forms.GroupBox grpboxPrt;
		private System.Windows.Forms.GroupBox grppaymentPrt;
		private Crownwood.Magic.Controls.WizardPage wzpageselectPrt;
		private System.Windows.Forms.RichTextBox richTextBox1Prt;
		private System.Windows.Forms.RadioButton rdoallprnPrt;
		private System.Windows.Forms.RadioButton rdoprintPrt;
		private System.Windows.Forms.Label label1_oPrt;
		private System.Windows.Forms.Label label1ozzyPrt;
		private Crownwood.Magic.Controls.WizardPage wzpagewarnPrt;
		private System.Windows.Forms.PictureBox pictureBox2Prt;
		private System.Windows.Forms.Label lblPrintErrPrt;
		private System.Windows.Forms.ListBox lstWarumingsPrt;
		private Crownwood.Magic.Controls.WizardPage wzpagePromptsPrt;
		private System.Windows.Forms.PictureBox pctbxProblemPrt;
		private System.Windows.Forms.Label lblPrintWarnPrt;
		private System.Windows.Forms.Panel pnlPromptsPrt;
		/// <summary>
		/// When set, the preview checkbox is forced on and cannot be cleared, so the wizard only
		/// previews.
		/// </summary>
		private bool notCertifiedYet;
		private Crownwood.Magic.Controls.WizardPage wzpagetwoPrt;
		private IncomeHightForGST ctrlIncomeHightForGSTPrt;
		internal System.Windows.Forms.PrintPreviewControl pnlfiformPrt;
		/// <summary>
		/// allPrintForms and printPageIndex are parallel: entry i of allPrintForms is a page file
		/// name under the Resources folder, and entry i of printPageIndex is the form index passed
		/// to TaxFormPage for it, with -1 for the six fixed provincial pages.
		/// </summary>
		private StringCollection allPrintForms;
		/// <summary>
		/// Position of the next page to print in allPrintForms; reset to 0 when a print run ends,
		/// fails, or the payment page finishes.
		/// </summary>
		private int pageIdx;
		private int[] printPageIndex;
		/// <summary>
		/// True at the start of a print run; PrintPage uses it to emit the summary sheet first and
		/// to clear barCodePrinted.
		/// </summary>
		private bool firstPage;
		/// <summary>
		/// Set when index 0 got a barcode, and read to choose which fixed provincial pages are
		/// printed, whether per-person barcodes are added and whether TouchUpPage is applied.
		/// </summary>
		private bool barCodePrinted;

		/// <summary>
		/// Win32 SendMessage, used here only to send EM_FORMATRANGE to the rich text box's window.
		/// </summary>
		[DllImport("USER32.dll")]
		private static extern IntPtr SendMessage(IntPtr hWnd, int msg, IntPtr wp, IntPtr lp);

		/// <summary>
		/// Stores the engine, processor and form sets, prepares the print document, runs the
		/// Netfile validation and decides which wizard pages are needed; every page Enter handler
		/// reads the state set up here.
		/// </summary>
		public PrintWizard(TaxEngineManager engine, TaxProcessor    txtProc,
			ZenleRexForms federalForms, ZenleRexProvForms provincialForms, bool notCertifiedYet) 
		{
			
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
			//
			this.provincialForms = provincialForms;
			this.federalForms    = federalForms;
			this.tax             = txtProc;
			this.engine          = engine;


			// These empty collections are replaced below by the processor's results; they only
			// cover the span before those calls.
			errors        = new StringCollection();
			warnings      = new StringCollection();
			prompts       = new ArrayList();
			this.notCertifiedYet = notCertifiedYet;
			if (this.notCertifiedYet)
			{
				// Checking the box here runs chkdoNOTdisplayPrt_CheckedChanged, which accepts a
				// checked state without showing a message.
				this.chkdoNOTdisplayPrt.Checked = true;
			}

			//
			// Fix printSettings for our version of the wizard
			//
			this.printDocument.DefaultPageSettings.Margins.Bottom = 0;
			// Zero margins let page drawing use the whole area; PrintPage scales each 850 x 1100
			// form to the printer's hard bounds instead.
			this.printDocument.DefaultPageSettings.Margins.Top = 0;
			this.printDocument.DefaultPageSettings.Margins.Left = 0;
			this.printDocument.DefaultPageSettings.Margins.Right = 0;
			if (ZenleRex.taxFormLanguage == global::ZenleRex.Graphics.TaxFormLanguage.French)
			{
				// The document name joins the tax year and the client name from GenInfo with a
				// language-specific client-copy suffix.
				this.printDocument.DocumentName = "High Five® " + this.engine.GetString("GenInfo","TAX_YEAR")
					+ " " + this.engine.GetString("GenInfo","CLIENT_NAME")
					+ " Copie client (Pas pour déclaration)";
			}
			else
			{
				this.printDocument.DocumentName = "High Five® " + this.engine.GetString("GenInfo","TAX_YEAR")
					+ " " + this.engine.GetString("GenInfo","CLIENT_NAME")
					+ " Client copy (Not for filing)";
			}
			// Base folder for the form page files; page names from allPrintForms are appended to
			// it in PrintPage.
			this.resources                           = ApplicationStorage.InstallDir + @"\Resources\";

			// Prompts and warnings are read before the Netfile-only lines are processed, and the
			// errors afterwards, inside the notification-off window.
			this.prompts = this.tax.GetNetfilePrompts();
			this.warnings = this.tax.GetNetfileWarnings();

			// Notifications are switched off while the processor recalculates Netfile-only lines,
			// validates and post-processes, then switched back on; PrintPage uses the same bracket
			// around barcode data generation.
			this.engine.DisableNotification = true;
			this.tax.ProcessNetfileOnlyLines();
			this.errors = tax.ValidateForNetfile();
			this.tax.PostProcessNetfile();
			this.engine.DisableNotification = false;
			//
			// WIZARD also includes possibility of establishing income validity for GST/HST purposes
			//

			if (false == IncomeHightForGST.IncomeTooHighApplies(this.engine))
			{
				// Removing the page shifts the index of every later page; the Next and Back
				// handlers read indexes from the live collection, so they follow the change.
				this.wizFinishPrt.WizardPages.Remove(this.wzpagetwoPrt);
			}
			else
			{
				this.ctrlIncomeHightForGSTPrt.TaxEngine = engine;
				// The control raises SelectionMade once the user picks an answer, which re-enables
				// Next after wzpagecresthstPrt_Enter turned it off.
				this.ctrlIncomeHightForGSTPrt.SelectionMade +=new IncomeHightForGST.ProcessSelectionMadeHandler(SelectionMade);

			}
			//
			// remove the "Good News" message - it does not belong in this 
			// list
			//
			if (this.errors.Count != 0)
			{
				// The good-news text can come back from validation together with the real errors;
				// removing it first lets an otherwise empty list mark the errors page as skipped
				// below.
				string msg = TaxEngineNLS.ErrorMessage(MSGID.GOOD_NEWS);
				if (this.errors.Contains(msg))
				{
					this.errors.Remove(msg);
				}
			}

			//
			// if there are now no errors, skip the error Wizard page. In a similar
			// way, skip the warnings and prompts Wizard pages when they are empty
			//
			if (this.errors.Count == 0)
			{
				// A Tag of "false" is what wizFinishPrt_NextClick and wizFinishPrt_BackClick test;
				// pages with a null Tag or any other value are shown.
				this.wzpageerrorsPrt.Tag = "false";
			}
			if (this.warnings.Count == 0)
			{
				this.wzpagewarnPrt.Tag = "false";
			}
			if (this.prompts.Count == 0)
			{
				this.wzpagePromptsPrt.Tag = "false";
			}

		}
		// Text shown on the barcode page; lines starting with "@@" markers
		// are shown without a bullet
		private static string[] EN_PagesText = new string[]
		{
			/* 0 */ "    @@Payment Options",
			/* 1 */ "Government of Canada Corporate Cheque or Debit Pre-Authorized Cheque for the "
				+ TaxEngineManager.TAX_YEARST + " tax year, made out to the Receiver General for Canada",
			/* 2 */ "Pay on the Internet through the online banking service of your financial institution",
			/* 3 */ "Use either one of the 5-digit codes published on the back of remittance cover;",
			/* 4 */ "Pay in person at your financial institution",
			/* 5 */ "Give the cheque number to the teller",
			/* 6 */ "    @@Paying by mail",
			/* 7 */ "Detach the remittance voucher from your notice",
			/* 8 */ "Write your name, SIN and the tax year on the back of the cheque",
			/* 9 */ "Mail your cheque and the remittance voucher to the address on the voucher",
			/* 10 */ "You can pay by sending a cheque made out to the Receiver General for Canada.",
			/* 11 */ "       @@Receiver General for Canada",
			/* 12 */ "One more important thing, do not forget to include your remittance voucher!",
			/* 13 */ "Please do not send cash.",
			/* 14 */ "Visit the Canada Revenue Agency web site for more information.",
			/* 15 */ "    @@2D Barcode",
			/* 16 */ "The 2D barcode holds the information of your return",
			/* 17 */ "Print the barcode on a laser or ink jet printer",
			/* 18 */ "Do not fold or staple the page with the barcode",
			/* 19 */ "Make sure the barcode is printed clearly",
			/* 20 */ "    @@Mailing your return",
			/* 21 */ "Sign and date your return",
			/* 22 */ "Attach all required slips and receipts",
			/* 23 */ "Keep a copy of your return for your records",
			/* 24 */ "Mail your return to your tax centre",
			/* 25 */ "    @@Need help?",
			/* 26 */ "Use the help menu to find answers to common questions",
			/* 27 */ "Review the messages in the Navigation Screen",
			/* 28 */ "Contact customer support if the problem persists",
		};
		/// <summary>
		/// French counterpart of EN_PagesText, using the same "@@" markers so wzpageselectPrt_Enter
		/// formats both tables the same way.
		/// </summary>
		private static string[] FR_PagesText = new string[]
		{
			/* 0 */ "    @@Options de paiement",
			/* 1 */ "Chèque du gouverneur du Canada ou débit de chèque préautorisé de votre compte bancaire pour l'année d'imposition "
				+ TaxEngineManager.TAX_YEARST + ", libellé à l'ordre du Receveur général du Canada",
			/* 2 */ "Payez par Internet avec le service bancaire en ligne de votre institution financière",
			/* 3 */ "Utilisez l'un ou l'autre des codes à 5 chiffres se retrouvant au dos de votre talon de paiement;",
			/* 4 */ "Payez en personne à votre institution financière",
			/* 5 */ "Donnez le numéro du chèque au caissier",
			/* 6 */ "    @@Paiement par la poste",
			/* 7 */ "Détachez le talon de paiement de votre avis",
			/* 8 */ "Identifiez votre remise avec votre nom, votre NAS, et l'endroit où produire votre déclaration.",
			/* 9 */ "Postez votre chèque et le cahier de paiement dans l'enveloppe jointe à votre déclaration",
			/* 10 */ "Vous pouvez payer en envoyant un chèque libellé à l'ordre du Receveur général du Canada.",
			/* 11 */ "       @@Receveur général du Canada",
			/* 12 */ "Encore une chose importante, n'oubliez pas à inclure votre cahier de paiement!",
			/* 13 */ "Veuillez ne pas envoyer d'argent comptant.",
			/* 14 */ "Visitez le site Web de l'Agence du revenu du Canada pour plus d'information.",
			/* 15 */ "    @@Code à barres 2D",
			/* 16 */ "Le code à barres 2D contient les renseignements de votre déclaration",
			/* 17 */ "Imprimez le code à barres sur une imprimante laser ou à jet d'encre",
			/* 18 */ "Ne pliez pas et n'agrafez pas la page du code à barres",
			/* 19 */ "Assurez-vous que le code à barres est imprimé clairement",
			/* 20 */ "    @@Envoi de votre déclaration",
			/* 21 */ "Signez et datez votre déclaration",
			/* 22 */ "Joignez tous les feuillets et reçus requis",
			/* 23 */ "Conservez une copie de votre déclaration pour vos dossiers",
			/* 24 */ "Postez votre déclaration à votre centre fiscal",
			/* 25 */ "    @@Besoin d'aide?",
			/* 26 */ "Utilisez le menu d'aide pour trouver des réponses aux questions courantes",
			/* 27 */ "Consultez les messages dans l'écran de navigation",
			/* 28 */ "Communiquez avec le soutien à la clientèle si le problème persiste",
		};
		/// <summary>
		/// Handler for the GST/HST control; it only unblocks Next, and the chosen answer stays with
		/// the control itself.
		/// </summary>
		private void SelectionMade(object sender)
		{
			this.wizFinishPrt.EnableNextButton = Crownwood.Magic.Controls.WizardControl.Status.Yes;

		}
		/// <summary>
		/// Builds a quarter-scale, anti-aliased preview control that fills the preview page, on top
		/// of the controls InitializeComponent placed there.
		/// </summary>
		private void InitThingsForXPDisplay()
		{
			this.pnlfiformPrt = new PrintPreviewControl();
			this.pnlfiformPrt.Location = new System.Drawing.Point(88, 80);
			this.pnlfiformPrt.Name = "pnlfiformPrt";
			this.pnlfiformPrt.Dock = DockStyle.Fill;
			this.pnlfiformPrt.Zoom = 0.25;
			this.pnlfiformPrt.UseAntiAlias = true;
			this.wzpageformspreviewPrt.Controls.Add(this.pnlfiformPrt);
		}
		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// components stays null unless designer code creates it, hence the null test.
			if( disposing && this.components != null )
			{
				this.components.Dispose();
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
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PrintWizard));
			this.wizFinishPrt = new Crownwood.Magic.Controls.WizardControl();
			this.wzpageformsPrt = new Crownwood.Magic.Controls.WizardPage();
			this.grpboxPrt = new System.Windows.Forms.GroupBox();
			this.label1Prt = new System.Windows.Forms.Label();
			this.label3Prt = new System.Windows.Forms.Label();
			this.label4Prt = new System.Windows.Forms.Label();
			this.lblformsPrt = new System.Windows.Forms.Label();
			this.wzpagetwoPrt = new Crownwood.Magic.Controls.WizardPage();
			this.ctrlIncomeHightForGSTPrt = new IncomeHightForGST();
			this.wzpageerrorsPrt = new Crownwood.Magic.Controls.WizardPage();
			this.pictureBox1Prt = new System.Windows.Forms.PictureBox();
			this.lstErrorsPrt = new System.Windows.Forms.ListBox();
			this.lblerr2Prt = new System.Windows.Forms.Label();
			this.wzpagewarnPrt = new Crownwood.Magic.Controls.WizardPage();
			this.pictureBox2Prt = new System.Windows.Forms.PictureBox();
			this.lstWarumingsPrt = new System.Windows.Forms.ListBox();
			this.lblPrintErrPrt = new System.Windows.Forms.Label();
			this.wzpagePromptsPrt = new Crownwood.Magic.Controls.WizardPage();
			this.pctbxProblemPrt = new System.Windows.Forms.PictureBox();
			this.lblPrintWarnPrt = new System.Windows.Forms.Label();
			this.pnlPromptsPrt = new System.Windows.Forms.Panel();
			this.wzpageformspreviewPrt = new Crownwood.Magic.Controls.WizardPage();
			this.rtbItemizedListPrt = new System.Windows.Forms.RichTextBox();
			this.grpbottomPrt = new System.Windows.Forms.GroupBox();
			this.label2Prt = new System.Windows.Forms.Label();
			this.chkbarcodePrt = new System.Windows.Forms.CheckBox();
			this.lblhelpdocPrt = new System.Windows.Forms.Label();
			this.chkbigprtPrt = new System.Windows.Forms.CheckBox();
			this.chkdoNOTdisplayPrt = new System.Windows.Forms.CheckBox();
			this.lblsamplePrt = new System.Windows.Forms.Label();
			this.wzpageselectPrt = new Crownwood.Magic.Controls.WizardPage();
			this.rdoallprnPrt = new System.Windows.Forms.RadioButton();
			this.rdoprintPrt = new System.Windows.Forms.RadioButton();
			this.richTextBox1Prt = new System.Windows.Forms.RichTextBox();
			this.label1_oPrt = new System.Windows.Forms.Label();
			this.label1ozzyPrt = new System.Windows.Forms.Label();
			this.wzpagePaymentPrt = new Crownwood.Magic.Controls.WizardPage();
			this.grppaymentPrt = new System.Windows.Forms.GroupBox();
			this.linkPaymInfP = new System.Windows.Forms.LinkLabel();
			this.label5XprtrY = new System.Windows.Forms.Label();
			this.label6PrtY = new System.Windows.Forms.Label();
			this.label12Prt = new System.Windows.Forms.Label();
			this.label7Prt = new System.Windows.Forms.Label();
			this.label6Prt = new System.Windows.Forms.Label();
			this.label5Prt = new System.Windows.Forms.Label();
			this.label7PrnY = new System.Windows.Forms.Label();
			this.lblerr4Prt = new System.Windows.Forms.Label();
			this.lblerr3Prt = new System.Windows.Forms.Label();
			this.label9PrtY = new System.Windows.Forms.Label();
			this.label11Prt = new System.Windows.Forms.Label();
			this.printDialog = new System.Windows.Forms.PrintDialog();
			this.printDocument = new System.Drawing.Printing.PrintDocument();
			this.wzpageformsPrt.SuspendLayout();
			this.grpboxPrt.SuspendLayout();
			this.wzpagetwoPrt.SuspendLayout();
			this.wzpageerrorsPrt.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.pictureBox1Prt)).BeginInit();
			this.wzpagewarnPrt.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.pictureBox2Prt)).BeginInit();
			this.wzpagePromptsPrt.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.pctbxProblemPrt)).BeginInit();
			this.wzpageformspreviewPrt.SuspendLayout();
			this.grpbottomPrt.SuspendLayout();
			this.wzpageselectPrt.SuspendLayout();
			this.wzpagePaymentPrt.SuspendLayout();
			this.grppaymentPrt.SuspendLayout();
			this.SuspendLayout();
			// 
			// wizFinishPrt
			// 
			this.wizFinishPrt.BackColor = System.Drawing.SystemColors.Window;
			this.wizFinishPrt.Dock = System.Windows.Forms.DockStyle.Fill;
			this.wizFinishPrt.Location = new System.Drawing.Point(0, 0);
			this.wizFinishPrt.Name = "wizFinishPrt";
			this.wizFinishPrt.Picture = ((System.Drawing.Image)(resources.GetObject("wizFinishPrt.Picture")));
			this.wizFinishPrt.SelectedIndex = 7;
			this.wizFinishPrt.Size = new System.Drawing.Size(640, 574);
			this.wizFinishPrt.TabIndex = 0;
			this.wizFinishPrt.Title = "High Five";
			this.wizFinishPrt.WizardPages.AddRange(new Crownwood.Magic.Controls.WizardPage[] {
																								  this.wzpageformsPrt,
																								  this.wzpagetwoPrt,
																								  this.wzpageerrorsPrt,
																								  this.wzpagewarnPrt,
																								  this.wzpagePromptsPrt,
																								  this.wzpageformspreviewPrt,
																								  this.wzpageselectPrt,
																								  this.wzpagePaymentPrt});
			this.wizFinishPrt.BackClick += new System.ComponentModel.CancelEventHandler(this.wizFinishPrt_BackClick);
			this.wizFinishPrt.Enter += new System.EventHandler(this.wizFinishPrt_Enter);
			this.wizFinishPrt.CancelClick += new System.EventHandler(this.wizFinishPrt_CancelClick);
			this.wizFinishPrt.NextClick += new System.ComponentModel.CancelEventHandler(this.wizFinishPrt_NextClick);
			this.wizFinishPrt.Leave += new System.EventHandler(this.wizFinishPrt_Leave);
			this.wizFinishPrt.FinishClick += new System.EventHandler(this.wizFinishPrt_FinishClick);
			// 
			// wzpageformsPrt
			// 
			this.wzpageformsPrt.CaptionTitle = "";
			this.wzpageformsPrt.Controls.Add(this.grpboxPrt);
			this.wzpageformsPrt.FullPage = false;
			this.wzpageformsPrt.Location = new System.Drawing.Point(0, 0);
			this.wzpageformsPrt.Name = "wzpageformsPrt";
			this.wzpageformsPrt.Selected = false;
			this.wzpageformsPrt.Size = new System.Drawing.Size(640, 445);
			this.wzpageformsPrt.SubTitle = "Blank Forms";
			this.wzpageformsPrt.TabIndex = 3;
			this.wzpageformsPrt.Title = "";
			this.wzpageformsPrt.Leave += new System.EventHandler(this.wzpageformsPrt_Leave);
			// 
			// grpboxPrt
			// 
			this.grpboxPrt.Controls.Add(this.label1Prt);
			this.grpboxPrt.Controls.Add(this.label3Prt);
			this.grpboxPrt.Controls.Add(this.label4Prt);
			this.grpboxPrt.Controls.Add(this.lblformsPrt);
			this.grpboxPrt.Location = new System.Drawing.Point(24, 16);
			this.grpboxPrt.Name = "grpboxPrt";
			this.grpboxPrt.Size = new System.Drawing.Size(592, 408);
			this.grpboxPrt.TabIndex = 15;
			this.grpboxPrt.TabStop = false;
			// 
			// label1Prt
			// 
			this.label1Prt.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.label1Prt.ForeColor = System.Drawing.Color.Blue;
			this.label1Prt.Location = new System.Drawing.Point(48, 40);
			this.label1Prt.Name = "label1Prt";
			this.label1Prt.Size = new System.Drawing.Size(488, 48);
			this.label1Prt.TabIndex = 13;
			this.label1Prt.Text = "You must print out, sign, seal and mail the completed forms. Normally these form" +
				"s will be printed, signed and mailed by a professional preparer.";
			// 
			// label3Prt
			// 
			this.label3Prt.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.label3Prt.ForeColor = System.Drawing.Color.Blue;
			this.label3Prt.Location = new System.Drawing.Point(48, 288);
			this.label3Prt.Name = "label3Prt";
			this.label3Prt.Size = new System.Drawing.Size(488, 72);
			this.label3Prt.TabIndex = 14;
			this.label3Prt.Text = "When you are finished, please close ZenleRex and proceed to FILE ONLINE in High" +
				" Five. Filling blank paper forms will only work on compatible client computers, " +
				"not on ZenleRex Mac Computers.";
			// 
			// label4Prt
			// 
			this.label4Prt.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.label4Prt.ForeColor = System.Drawing.Color.Blue;
			this.label4Prt.Location = new System.Drawing.Point(48, 120);
			this.label4Prt.Name = "label4Prt";
			this.label4Prt.Size = new System.Drawing.Size(488, 48);
			this.label4Prt.TabIndex = 11;
			this.label4Prt.Text = "The following blank paper forms are printed for your convenience only. These forms" +
				" cannot be traced back to you Tax Return.";
			// 
			// lblformsPrt
			// 
			this.lblformsPrt.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.lblformsPrt.ForeColor = System.Drawing.Color.Blue;
			this.lblformsPrt.Location = new System.Drawing.Point(48, 200);
			this.lblformsPrt.Name = "lblformsPrt";
			this.lblformsPrt.Size = new System.Drawing.Size(488, 72);
			this.lblformsPrt.TabIndex = 12;
			this.lblformsPrt.Text = "In accordance with the Income Tax Act, notice to any filer whose return has been " +
				"assessed is deemed to be notice to the spouse filing a joint return of income.  " +
				"Neither spouse can file a Notice of Objection without the consent of the other." +
				"\"";
			// 
			// wzpagetwoPrt
			// 
			this.wzpagetwoPrt.CaptionTitle = "";
			this.wzpagetwoPrt.Controls.Add(this.ctrlIncomeHightForGSTPrt);
			this.wzpagetwoPrt.FullPage = false;
			this.wzpagetwoPrt.Location = new System.Drawing.Point(0, 0);
			this.wzpagetwoPrt.Name = "wzpagetwoPrt";
			this.wzpagetwoPrt.Selected = false;
			this.wzpagetwoPrt.Size = new System.Drawing.Size(640, 445);
			this.wzpagetwoPrt.SubTitle = "";
			this.wzpagetwoPrt.TabIndex = 15;
			this.wzpagetwoPrt.Enter += new System.EventHandler(this.wzpagecresthstPrt_Enter);
			// 
			// ctrlIncomeHightForGSTPrt
			// 
			this.ctrlIncomeHightForGSTPrt.Location = new System.Drawing.Point(6, 14);
			this.ctrlIncomeHightForGSTPrt.Name = "ctrlIncomeHightForGSTPrt";
			this.ctrlIncomeHightForGSTPrt.Size = new System.Drawing.Size(631, 409);
			this.ctrlIncomeHightForGSTPrt.TabIndex = 0;
			// 
			// wzpageerrorsPrt
			// 
			this.wzpageerrorsPrt.CaptionTitle = "";
			this.wzpageerrorsPrt.Controls.Add(this.pictureBox1Prt);
			this.wzpageerrorsPrt.Controls.Add(this.lstErrorsPrt);
			this.wzpageerrorsPrt.Controls.Add(this.lblerr2Prt);
			this.wzpageerrorsPrt.FullPage = false;
			this.wzpageerrorsPrt.Location = new System.Drawing.Point(0, 0);
			this.wzpageerrorsPrt.Name = "wzpageerrorsPrt";
			this.wzpageerrorsPrt.Selected = false;
			this.wzpageerrorsPrt.Size = new System.Drawing.Size(640, 445);
			this.wzpageerrorsPrt.SubTitle = "Information that needs to be provided in the Navigation Screen";
			this.wzpageerrorsPrt.TabIndex = 6;
			this.wzpageerrorsPrt.Enter += new System.EventHandler(this.wzpageerrorsPrt_Enter);
			this.wzpageerrorsPrt.Leave += new System.EventHandler(this.wzpageerrorsPrt_Leave);
			// 
			// pictureBox1Prt
			// 
			this.pictureBox1Prt.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox1Prt.Image")));
			this.pictureBox1Prt.Location = new System.Drawing.Point(8, 16);
			this.pictureBox1Prt.Name = "pictureBox1Prt";
			this.pictureBox1Prt.Size = new System.Drawing.Size(32, 32);
			this.pictureBox1Prt.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
			this.pictureBox1Prt.TabIndex = 18;
			this.pictureBox1Prt.TabStop = false;
			// 
			// lstErrorsPrt
			// 
			this.lstErrorsPrt.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.lstErrorsPrt.BackColor = System.Drawing.SystemColors.Window;
			this.lstErrorsPrt.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.lstErrorsPrt.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.lstErrorsPrt.ForeColor = System.Drawing.SystemColors.WindowText;
			this.lstErrorsPrt.ItemHeight = 16;
			this.lstErrorsPrt.Location = new System.Drawing.Point(16, 72);
			this.lstErrorsPrt.Name = "lstErrorsPrt";
			this.lstErrorsPrt.SelectionMode = System.Windows.Forms.SelectionMode.None;
			this.lstErrorsPrt.Size = new System.Drawing.Size(608, 354);
			this.lstErrorsPrt.TabIndex = 3;
			// 
			// lblerr2Prt
			// 
			this.lblerr2Prt.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.lblerr2Prt.ForeColor = System.Drawing.Color.Blue;
			this.lblerr2Prt.Location = new System.Drawing.Point(56, 8);
			this.lblerr2Prt.Name = "lblerr2Prt";
			this.lblerr2Prt.Size = new System.Drawing.Size(552, 64);
			this.lblerr2Prt.TabIndex = 17;
			this.lblerr2Prt.Text = resources.GetString("lblerr2Prt.Text");
			// 
			// wzpagewarnPrt
			// 
			this.wzpagewarnPrt.CaptionTitle = "";
			this.wzpagewarnPrt.Controls.Add(this.pictureBox2Prt);
			this.wzpagewarnPrt.Controls.Add(this.lstWarumingsPrt);
			this.wzpagewarnPrt.Controls.Add(this.lblPrintErrPrt);
			this.wzpagewarnPrt.FullPage = false;
			this.wzpagewarnPrt.Location = new System.Drawing.Point(0, 0);
			this.wzpagewarnPrt.Name = "wzpagewarnPrt";
			this.wzpagewarnPrt.Selected = false;
			this.wzpagewarnPrt.Size = new System.Drawing.Size(640, 445);
			this.wzpagewarnPrt.SubTitle = "Warnings";
			this.wzpagewarnPrt.TabIndex = 13;
			this.wzpagewarnPrt.Enter += new System.EventHandler(this.wzpagewarnPrt_Enter);
			this.wzpagewarnPrt.Leave += new System.EventHandler(this.wzpagewarnPrt_Leave);
			// 
			// pictureBox2Prt
			// 
			this.pictureBox2Prt.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox2Prt.Image")));
			this.pictureBox2Prt.Location = new System.Drawing.Point(12, 21);
			this.pictureBox2Prt.Name = "pictureBox2Prt";
			this.pictureBox2Prt.Size = new System.Drawing.Size(32, 32);
			this.pictureBox2Prt.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
			this.pictureBox2Prt.TabIndex = 21;
			this.pictureBox2Prt.TabStop = false;
			// 
			// lstWarumingsPrt
			// 
			this.lstWarumingsPrt.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.lstWarumingsPrt.BackColor = System.Drawing.SystemColors.Window;
			this.lstWarumingsPrt.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.lstWarumingsPrt.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.lstWarumingsPrt.ForeColor = System.Drawing.SystemColors.WindowText;
			this.lstWarumingsPrt.ItemHeight = 16;
			this.lstWarumingsPrt.Location = new System.Drawing.Point(20, 77);
			this.lstWarumingsPrt.Name = "lstWarumingsPrt";
			this.lstWarumingsPrt.SelectionMode = System.Windows.Forms.SelectionMode.None;
			this.lstWarumingsPrt.Size = new System.Drawing.Size(604, 354);
			this.lstWarumingsPrt.TabIndex = 19;
			// 
			// lblPrintErrPrt
			// 
			this.lblPrintErrPrt.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.lblPrintErrPrt.ForeColor = System.Drawing.Color.Blue;
			this.lblPrintErrPrt.Location = new System.Drawing.Point(60, 13);
			this.lblPrintErrPrt.Name = "lblPrintErrPrt";
			this.lblPrintErrPrt.Size = new System.Drawing.Size(552, 64);
			this.lblPrintErrPrt.TabIndex = 20;
			this.lblPrintErrPrt.Text = "This information is used by our customer care desk technicians to troubleshoot pro" +
				"blems. We apologize for this inconvenience but this information is often require" +
				"d to solve your problems.";
			// 
			// wzpagePromptsPrt
			// 
			this.wzpagePromptsPrt.CaptionTitle = "";
			this.wzpagePromptsPrt.Controls.Add(this.pctbxProblemPrt);
			this.wzpagePromptsPrt.Controls.Add(this.lblPrintWarnPrt);
			this.wzpagePromptsPrt.Controls.Add(this.pnlPromptsPrt);
			this.wzpagePromptsPrt.FullPage = false;
			this.wzpagePromptsPrt.Location = new System.Drawing.Point(0, 0);
			this.wzpagePromptsPrt.Name = "wzpagePromptsPrt";
			this.wzpagePromptsPrt.Selected = false;
			this.wzpagePromptsPrt.Size = new System.Drawing.Size(640, 445);
			this.wzpagePromptsPrt.SubTitle = "Information that may need to be provided in the Navigation Screen";
			this.wzpagePromptsPrt.TabIndex = 14;
			this.wzpagePromptsPrt.Enter += new System.EventHandler(this.wzpagePromptsPrt_Enter);
			this.wzpagePromptsPrt.Leave += new System.EventHandler(this.wzpagePromptsPrt_Leave);
			// 
			// pctbxProblemPrt
			// 
			this.pctbxProblemPrt.Image = ((System.Drawing.Image)(resources.GetObject("pctbxProblemPrt.Image")));
			this.pctbxProblemPrt.Location = new System.Drawing.Point(4, 10);
			this.pctbxProblemPrt.Name = "pctbxProblemPrt";
			this.pctbxProblemPrt.Size = new System.Drawing.Size(32, 40);
			this.pctbxProblemPrt.TabIndex = 22;
			this.pctbxProblemPrt.TabStop = false;
			// 
			// lblPrintWarnPrt
			// 
			this.lblPrintWarnPrt.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.lblPrintWarnPrt.ForeColor = System.Drawing.Color.Blue;
			this.lblPrintWarnPrt.Location = new System.Drawing.Point(44, 10);
			this.lblPrintWarnPrt.Name = "lblPrintWarnPrt";
			this.lblPrintWarnPrt.Size = new System.Drawing.Size(592, 48);
			this.lblPrintWarnPrt.TabIndex = 21;
			this.lblPrintWarnPrt.Text = "In some cases, the Tax Engine requires further information to complete the calcula" +
				"tion of your return. This information does not have to be provided at this time.";
			// 
			// pnlPromptsPrt
			// 
			this.pnlPromptsPrt.AutoScroll = true;
			this.pnlPromptsPrt.BackColor = System.Drawing.SystemColors.Window;
			this.pnlPromptsPrt.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.pnlPromptsPrt.Location = new System.Drawing.Point(20, 66);
			this.pnlPromptsPrt.Name = "pnlPromptsPrt";
			this.pnlPromptsPrt.Size = new System.Drawing.Size(608, 368);
			this.pnlPromptsPrt.TabIndex = 20;
			// 
			// wzpageformspreviewPrt
			// 
			this.wzpageformspreviewPrt.CaptionTitle = "";
			this.wzpageformspreviewPrt.Controls.Add(this.rtbItemizedListPrt);
			this.wzpageformspreviewPrt.Controls.Add(this.grpbottomPrt);
			this.wzpageformspreviewPrt.FullPage = false;
			this.wzpageformspreviewPrt.Location = new System.Drawing.Point(0, 0);
			this.wzpageformspreviewPrt.Name = "wzpageformspreviewPrt";
			this.wzpageformspreviewPrt.Selected = false;
			this.wzpageformspreviewPrt.Size = new System.Drawing.Size(640, 445);
			this.wzpageformspreviewPrt.SubTitle = "Print Preview";
			this.wzpageformspreviewPrt.TabIndex = 8;
			this.wzpageformspreviewPrt.Enter += new System.EventHandler(this.wzpageformspreviewPrt_Enter);
			this.wzpageformspreviewPrt.Leave += new System.EventHandler(this.wzpageformspreviewPrt_Leave);
			// 
			// rtbItemizedListPrt
			// 
			this.rtbItemizedListPrt.BackColor = System.Drawing.SystemColors.Window;
			this.rtbItemizedListPrt.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.rtbItemizedListPrt.BulletIndent = 3;
			this.rtbItemizedListPrt.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.rtbItemizedListPrt.Location = new System.Drawing.Point(16, 8);
			this.rtbItemizedListPrt.Name = "rtbItemizedListPrt";
			this.rtbItemizedListPrt.ReadOnly = true;
			this.rtbItemizedListPrt.Size = new System.Drawing.Size(608, 328);
			this.rtbItemizedListPrt.TabIndex = 22;
			this.rtbItemizedListPrt.Text = "";
			// 
			// grpbottomPrt
			// 
			this.grpbottomPrt.BackColor = System.Drawing.SystemColors.Window;
			this.grpbottomPrt.Controls.Add(this.label2Prt);
			this.grpbottomPrt.Controls.Add(this.chkbarcodePrt);
			this.grpbottomPrt.Controls.Add(this.lblhelpdocPrt);
			this.grpbottomPrt.Controls.Add(this.chkbigprtPrt);
			this.grpbottomPrt.Controls.Add(this.chkdoNOTdisplayPrt);
			this.grpbottomPrt.Controls.Add(this.lblsamplePrt);
			this.grpbottomPrt.Location = new System.Drawing.Point(16, 336);
			this.grpbottomPrt.Name = "grpbottomPrt";
			this.grpbottomPrt.Size = new System.Drawing.Size(608, 104);
			this.grpbottomPrt.TabIndex = 25;
			this.grpbottomPrt.TabStop = false;
			// 
			// label2Prt
			// 
			this.label2Prt.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.label2Prt.ForeColor = System.Drawing.Color.Blue;
			this.label2Prt.Location = new System.Drawing.Point(32, 72);
			this.label2Prt.Name = "label2Prt";
			this.label2Prt.Size = new System.Drawing.Size(536, 24);
			this.label2Prt.TabIndex = 26;
			this.label2Prt.Text = "Sample Print First";
			this.label2Prt.TextAlign = System.Drawing.ContentAlignment.TopRight;
			// 
			// chkbarcodePrt
			// 
			this.chkbarcodePrt.Checked = true;
			this.chkbarcodePrt.CheckState = System.Windows.Forms.CheckState.Checked;
			this.chkbarcodePrt.Location = new System.Drawing.Point(584, 72);
			this.chkbarcodePrt.Name = "chkbarcodePrt";
			this.chkbarcodePrt.Size = new System.Drawing.Size(16, 24);
			this.chkbarcodePrt.TabIndex = 25;
			this.chkbarcodePrt.CheckedChanged += new System.EventHandler(this.chkbarcodePrt_CheckedChanged);
			// 
			// lblhelpdocPrt
			// 
			this.lblhelpdocPrt.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.lblhelpdocPrt.ForeColor = System.Drawing.Color.Blue;
			this.lblhelpdocPrt.Location = new System.Drawing.Point(40, 24);
			this.lblhelpdocPrt.Name = "lblhelpdocPrt";
			this.lblhelpdocPrt.Size = new System.Drawing.Size(528, 24);
			this.lblhelpdocPrt.TabIndex = 21;
			this.lblhelpdocPrt.Text = "Use Printer Help Document";
			this.lblhelpdocPrt.TextAlign = System.Drawing.ContentAlignment.TopRight;
			// 
			// chkbigprtPrt
			// 
			this.chkbigprtPrt.Checked = true;
			this.chkbigprtPrt.CheckState = System.Windows.Forms.CheckState.Checked;
			this.chkbigprtPrt.Location = new System.Drawing.Point(584, 24);
			this.chkbigprtPrt.Name = "chkbigprtPrt";
			this.chkbigprtPrt.Size = new System.Drawing.Size(16, 24);
			this.chkbigprtPrt.TabIndex = 20;
			// 
			// chkdoNOTdisplayPrt
			// 
			this.chkdoNOTdisplayPrt.Location = new System.Drawing.Point(584, 48);
			this.chkdoNOTdisplayPrt.Name = "chkdoNOTdisplayPrt";
			this.chkdoNOTdisplayPrt.Size = new System.Drawing.Size(16, 24);
			this.chkdoNOTdisplayPrt.TabIndex = 24;
			this.chkdoNOTdisplayPrt.CheckedChanged += new System.EventHandler(this.chkdoNOTdisplayPrt_CheckedChanged);
			// 
			// lblsamplePrt
			// 
			this.lblsamplePrt.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.lblsamplePrt.ForeColor = System.Drawing.Color.Blue;
			this.lblsamplePrt.Location = new System.Drawing.Point(32, 48);
			this.lblsamplePrt.Name = "lblsamplePrt";
			this.lblsamplePrt.Size = new System.Drawing.Size(536, 24);
			this.lblsamplePrt.TabIndex = 23;
			this.lblsamplePrt.Text = "Print the 2D Barcode ";
			this.lblsamplePrt.TextAlign = System.Drawing.ContentAlignment.TopRight;
			// 
			// wzpageselectPrt
			// 
			this.wzpageselectPrt.CaptionTitle = "";
			this.wzpageselectPrt.Controls.Add(this.rdoallprnPrt);
			this.wzpageselectPrt.Controls.Add(this.rdoprintPrt);
			this.wzpageselectPrt.Controls.Add(this.richTextBox1Prt);
			this.wzpageselectPrt.Controls.Add(this.label1_oPrt);
			this.wzpageselectPrt.Controls.Add(this.label1ozzyPrt);
			this.wzpageselectPrt.FullPage = false;
			this.wzpageselectPrt.Location = new System.Drawing.Point(0, 0);
			this.wzpageselectPrt.Name = "wzpageselectPrt";
			this.wzpageselectPrt.Selected = false;
			this.wzpageselectPrt.Size = new System.Drawing.Size(640, 445);
			this.wzpageselectPrt.SubTitle = "Information for High Five® Customer Care Desk";
			this.wzpageselectPrt.TabIndex = 12;
			this.wzpageselectPrt.Enter += new System.EventHandler(this.wzpageselectPrt_Enter);
			this.wzpageselectPrt.Leave += new System.EventHandler(this.wzpageselectPrt_Leave);
			// 
			// rdoallprnPrt
			// 
			this.rdoallprnPrt.Checked = true;
			this.rdoallprnPrt.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.rdoallprnPrt.ForeColor = System.Drawing.Color.Blue;
			this.rdoallprnPrt.Location = new System.Drawing.Point(560, 40);
			this.rdoallprnPrt.Name = "rdoallprnPrt";
			this.rdoallprnPrt.Size = new System.Drawing.Size(56, 24);
			this.rdoallprnPrt.TabIndex = 10;
			this.rdoallprnPrt.TabStop = true;
			this.rdoallprnPrt.Text = "Yes";
			// 
			// rdoprintPrt
			// 
			this.rdoprintPrt.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.rdoprintPrt.ForeColor = System.Drawing.Color.Blue;
			this.rdoprintPrt.Location = new System.Drawing.Point(496, 40);
			this.rdoprintPrt.Name = "rdoprintPrt";
			this.rdoprintPrt.Size = new System.Drawing.Size(56, 24);
			this.rdoprintPrt.TabIndex = 9;
			this.rdoprintPrt.Text = "No";
			// 
			// richTextBox1Prt
			// 
			this.richTextBox1Prt.BackColor = System.Drawing.SystemColors.Window;
			this.richTextBox1Prt.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.richTextBox1Prt.Location = new System.Drawing.Point(10, 64);
			this.richTextBox1Prt.Name = "richTextBox1Prt";
			this.richTextBox1Prt.Size = new System.Drawing.Size(616, 368);
			this.richTextBox1Prt.TabIndex = 0;
			this.richTextBox1Prt.Text = "";
			// 
			// label1_oPrt
			// 
			this.label1_oPrt.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.label1_oPrt.ForeColor = System.Drawing.Color.Blue;
			this.label1_oPrt.Location = new System.Drawing.Point(16, 40);
			this.label1_oPrt.Name = "label1_oPrt";
			this.label1_oPrt.Size = new System.Drawing.Size(456, 24);
			this.label1_oPrt.TabIndex = 8;
			this.label1_oPrt.Text = "Should we print the mailing labels for you?";
			// 
			// label1ozzyPrt
			// 
			this.label1ozzyPrt.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.label1ozzyPrt.ForeColor = System.Drawing.Color.Blue;
			this.label1ozzyPrt.Location = new System.Drawing.Point(16, 0);
			this.label1ozzyPrt.Name = "label1ozzyPrt";
			this.label1ozzyPrt.Size = new System.Drawing.Size(608, 40);
			this.label1ozzyPrt.TabIndex = 11;
			this.label1ozzyPrt.Text = "Print a Packing Slip as well";
			// 
			// wzpagePaymentPrt
			// 
			this.wzpagePaymentPrt.CaptionTitle = "";
			this.wzpagePaymentPrt.Controls.Add(this.grppaymentPrt);
			this.wzpagePaymentPrt.FullPage = false;
			this.wzpagePaymentPrt.Location = new System.Drawing.Point(0, 0);
			this.wzpagePaymentPrt.Name = "wzpagePaymentPrt";
			this.wzpagePaymentPrt.Size = new System.Drawing.Size(640, 445);
			this.wzpagePaymentPrt.SubTitle = "Payment Instructions";
			this.wzpagePaymentPrt.TabIndex = 11;
			this.wzpagePaymentPrt.Enter += new System.EventHandler(this.wzpagePaymentPrt_Enter);
			this.wzpagePaymentPrt.Leave += new System.EventHandler(this.wzpagePaymentPrt_Leave);
			// 
			// grppaymentPrt
			// 
			this.grppaymentPrt.BackColor = System.Drawing.SystemColors.Window;
			this.grppaymentPrt.Controls.Add(this.linkPaymInfP);
			this.grppaymentPrt.Controls.Add(this.label5XprtrY);
			this.grppaymentPrt.Controls.Add(this.label6PrtY);
			this.grppaymentPrt.Controls.Add(this.label12Prt);
			this.grppaymentPrt.Controls.Add(this.label7Prt);
			this.grppaymentPrt.Controls.Add(this.label6Prt);
			this.grppaymentPrt.Controls.Add(this.label5Prt);
			this.grppaymentPrt.Controls.Add(this.label7PrnY);
			this.grppaymentPrt.Controls.Add(this.lblerr4Prt);
			this.grppaymentPrt.Controls.Add(this.lblerr3Prt);
			this.grppaymentPrt.Controls.Add(this.label9PrtY);
			this.grppaymentPrt.Controls.Add(this.label11Prt);
			this.grppaymentPrt.Location = new System.Drawing.Point(24, 0);
			this.grppaymentPrt.Name = "grppaymentPrt";
			this.grppaymentPrt.Size = new System.Drawing.Size(592, 440);
			this.grppaymentPrt.TabIndex = 19;
			this.grppaymentPrt.TabStop = false;
			// 
			// linkPaymInfP
			// 
			this.linkPaymInfP.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.linkPaymInfP.Location = new System.Drawing.Point(104, 176);
			this.linkPaymInfP.Name = "linkPaymInfP";
			this.linkPaymInfP.Size = new System.Drawing.Size(136, 23);
			this.linkPaymInfP.TabIndex = 10;
			this.linkPaymInfP.TabStop = true;
			this.linkPaymInfP.Text = "Payment Information";
			this.linkPaymInfP.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkPaymInfP_LinkClicked);
			// 
			// label5XprtrY
			// 
			this.label5XprtrY.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.label5XprtrY.ForeColor = System.Drawing.Color.Blue;
			this.label5XprtrY.Location = new System.Drawing.Point(72, 312);
			this.label5XprtrY.Name = "label5XprtrY";
			this.label5XprtrY.Size = new System.Drawing.Size(168, 24);
			this.label5XprtrY.TabIndex = 15;
			this.label5XprtrY.Text = "Write your SIN on it";
			// 
			// label6PrtY
			// 
			this.label6PrtY.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.label6PrtY.ForeColor = System.Drawing.Color.Blue;
			this.label6PrtY.Location = new System.Drawing.Point(16, 64);
			this.label6PrtY.Name = "label6PrtY";
			this.label6PrtY.Size = new System.Drawing.Size(520, 96);
			this.label6PrtY.TabIndex = 8;
			this.label6PrtY.Text = resources.GetString("label6PrtY.Text");
			// 
			// label12Prt
			// 
			this.label12Prt.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.label12Prt.ForeColor = System.Drawing.Color.Blue;
			this.label12Prt.Location = new System.Drawing.Point(16, 408);
			this.label12Prt.Name = "label12Prt";
			this.label12Prt.Size = new System.Drawing.Size(296, 24);
			this.label12Prt.TabIndex = 18;
			this.label12Prt.Text = "Optional:  \"Staple the label above to a 7004 payment voucher blank\"";
			// 
			// label7Prt
			// 
			this.label7Prt.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.label7Prt.ForeColor = System.Drawing.Color.Blue;
			this.label7Prt.Location = new System.Drawing.Point(72, 360);
			this.label7Prt.Name = "label7Prt";
			this.label7Prt.Size = new System.Drawing.Size(168, 24);
			this.label7Prt.TabIndex = 17;
			this.label7Prt.Text = "Sign and date it";
			// 
			// label6Prt
			// 
			this.label6Prt.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.label6Prt.ForeColor = System.Drawing.Color.Blue;
			this.label6Prt.Location = new System.Drawing.Point(72, 336);
			this.label6Prt.Name = "label6Prt";
			this.label6Prt.Size = new System.Drawing.Size(168, 24);
			this.label6Prt.TabIndex = 16;
			this.label6Prt.Text = "Write the tax year on it";
			// 
			// label5Prt
			// 
			this.label5Prt.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.label5Prt.ForeColor = System.Drawing.Color.Blue;
			this.label5Prt.Location = new System.Drawing.Point(72, 288);
			this.label5Prt.Name = "label5Prt";
			this.label5Prt.Size = new System.Drawing.Size(168, 24);
			this.label5Prt.TabIndex = 14;
			this.label5Prt.Text = "Write your name on it";
			// 
			// label7PrnY
			// 
			this.label7PrnY.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.label7PrnY.ForeColor = System.Drawing.Color.Blue;
			this.label7PrnY.Location = new System.Drawing.Point(16, 264);
			this.label7PrnY.Name = "label7PrnY";
			this.label7PrnY.Size = new System.Drawing.Size(456, 24);
			this.label7PrnY.TabIndex = 13;
			this.label7PrnY.Text = "Or:   \"Staple the above to a cheque blank on the #1 FIRST page of the forms.\"";
			// 
			// lblerr4Prt
			// 
			this.lblerr4Prt.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.lblerr4Prt.ForeColor = System.Drawing.Color.Blue;
			this.lblerr4Prt.Location = new System.Drawing.Point(16, 224);
			this.lblerr4Prt.Name = "lblerr4Prt";
			this.lblerr4Prt.Size = new System.Drawing.Size(456, 48);
			this.lblerr4Prt.TabIndex = 12;
			this.lblerr4Prt.Text = @"""Cheque or debit must be by a chartered Canadian bank, mutual fund, life insurance company, or credit union, drawn upon itself.""";
			// 
			// lblerr3Prt
			// 
			this.lblerr3Prt.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.lblerr3Prt.ForeColor = System.Drawing.Color.Blue;
			this.lblerr3Prt.Location = new System.Drawing.Point(240, 176);
			this.lblerr3Prt.Name = "lblerr3Prt";
			this.lblerr3Prt.Size = new System.Drawing.Size(346, 40);
			this.lblerr3Prt.TabIndex = 11;
			this.lblerr3Prt.Text = "Include the \"detached part of your return voucher\" with your American Express, Vi" +
				"saCard or MasterCard payment.";
			// 
			// label9PrtY
			// 
			this.label9PrtY.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.label9PrtY.ForeColor = System.Drawing.Color.Blue;
			this.label9PrtY.Location = new System.Drawing.Point(16, 176);
			this.label9PrtY.Name = "label9PrtY";
			this.label9PrtY.Size = new System.Drawing.Size(96, 24);
			this.label9PrtY.TabIndex = 9;
			this.label9PrtY.Text = "TIP >> DO";
			// 
			// label11Prt
			// 
			this.label11Prt.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.label11Prt.ForeColor = System.Drawing.Color.Blue;
			this.label11Prt.Location = new System.Drawing.Point(16, 8);
			this.label11Prt.Name = "label11Prt";
			this.label11Prt.Size = new System.Drawing.Size(552, 48);
			this.label11Prt.TabIndex = 7;
			this.label11Prt.Text = "Print the above mailing label and then:  \"Write the number on the 7004 Remittanc" +
				"e Voucher\"";
			// 
			// printDocument
			// 
			this.printDocument.PrintPage += new System.Drawing.Printing.PrintPageEventHandler(this.printDocument_PrintPage);
			this.printDocument.BeginPrint += new System.Drawing.Printing.PrintEventHandler(this.printDocument_BeginPrint);
			// 
			// PrintWizard
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.ClientSize = new System.Drawing.Size(640, 574);
			this.Controls.Add(this.wizFinishPrt);
			this.Name = "PrintWizard";
			this.Text = "High Five";
			this.Closing += new System.ComponentModel.CancelEventHandler(this.Wizardm_Closing);
			this.Load += new System.EventHandler(this.PrintWizard_Load);
			this.wzpageformsPrt.ResumeLayout(false);
			this.grpboxPrt.ResumeLayout(false);
			this.wzpagetwoPrt.ResumeLayout(false);
			this.wzpageerrorsPrt.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.pictureBox1Prt)).EndInit();
			this.wzpagewarnPrt.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.pictureBox2Prt)).EndInit();
			this.wzpagePromptsPrt.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.pctbxProblemPrt)).EndInit();
			this.wzpageformspreviewPrt.ResumeLayout(false);
			this.grpbottomPrt.ResumeLayout(false);
			this.wzpageselectPrt.ResumeLayout(false);
			this.wzpagePaymentPrt.ResumeLayout(false);
			this.grppaymentPrt.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion

		/// <summary>
		/// Each visit clears the previous answer and blocks Next until SelectionMade fires again.
		/// </summary>
		private void wzpagecresthstPrt_Enter(object sender, System.EventArgs e)
		{
			this.ctrlIncomeHightForGSTPrt.ReSet();
			this.wizFinishPrt.EnableNextButton = Crownwood.Magic.Controls.WizardControl.Status.No;
		}

		/// <summary>
		/// Unchecking is undone when the build is not certified; setting Checked back to true
		/// raises this handler again, which then passes through because the box is checked.
		/// </summary>
		private void chkdoNOTdisplayPrt_CheckedChanged(object sender, System.EventArgs e)
		{
			//
			// a version that is not certified yet can only show the preview
			//
			if (this.notCertifiedYet && !this.chkdoNOTdisplayPrt.Checked)
			{
				if (ZenleRex.taxFormLanguage == global::ZenleRex.Graphics.TaxFormLanguage.English)
				{
					MessageBox.Show(this,
						"This version has not been certified yet. The forms can only be previewed until the certification is complete.",
						"Printing not available",
						MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
				}
				else
				{
					MessageBox.Show(this,
						"Cette version n'est pas encore certifiée. Les formulaires peuvent seulement être affichés à l'écran jusqu'à la fin de la certification.",
						"Impression non disponible",
						MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
				}
				this.chkdoNOTdisplayPrt.Checked = true;
			}
		}

		private void PrintWizard_Load(object sender, System.EventArgs e)
		{
			// Only French gets new texts; for English the designer texts stay as they are.
			if (ZenleRex.taxFormLanguage == global::ZenleRex.Graphics.TaxFormLanguage.French)
			{
				this.label3Prt.Text= "Si vous choisissez d'imprimer les formulaires et de les envoyer nous recommandons: "+
					"Si vous le postez, nous recommandons:"+
					"Après cliquez sur CCD  dans la fenêtre de navigation, sélectionnez Options 2D barre-code, réimprimez les formulaires avec le code barre, postez les formulaires, le talon de paiement, et les cheques aux adresses suivantes : ";
				this.label1Prt.Text= "Vous devez imprimer, signer, joindre un sceau et poster les formulaires achevés.";
				this.label4Prt.Text= "Les composants suivants sont pour la copie du client seulement!";
				this.lblformsPrt.Text= "Conformément à la Loi de l'impôt sur le revenu, un avis envoyé au déclarant dont la déclaration a été cotisée est réputé être un avis envoyé à l'époux qui produit une déclaration conjointe.";
				this.lblhelpdocPrt.Text= "Utiliser le document d'aide de l'imprimante";
				this.wzpageformsPrt.SubTitle = "Formulaires vierges";
				this.lblerr2Prt.Text= "Ces renseignements sont utilisés par nos techniciens du service à la clientèle pour résoudre les problèmes. Nous nous excusons de cet inconvénient.";
				this.wzpageerrorsPrt.SubTitle = "Renseignements à fournir dans l'écran de navigation";
				this.wzpageformspreviewPrt.SubTitle = "Aperçu avant impression";
				this.wzpagePaymentPrt.SubTitle = "Instructions de paiement";
				this.label12Prt.Text = Payment.PAYMENT_THANKS_FR;
				this.label7PrnY.Text = Payment.PAYMENT_MAIL_FR;
				this.lblerr4Prt.Text = Payment.PAYMENT_CHECK_FR;
				this.lblerr3Prt.Text = Payment.PAYMENT_LINK_FR;
				this.label9PrtY.Text = Payment.PAYMENT_VISIT_FR;
				this.label6PrtY.Text = Payment.PAYMENT_ONLINE_FR;
				this.label11Prt.Text = Payment.PAYMENT_TAKETIME_FR;
				this.Text = "Assistant d'impression High Five";
				this.wizFinishPrt.Title = "Assistant d'impression High Five";
				this.wizFinishPrt.NextButton.Text = "Suivant >";
				this.wizFinishPrt.CancelButton.Text = "Annuler";
				this.wizFinishPrt.BackButton.Text = "< Précédent";
				this.wizFinishPrt.FinishButton.Text = "Terminer";
				this.label2Prt.Text= "Imprimer d'abord un échantillon";
				this.label1_oPrt.Text= "Imprimer des étiquettes d'adresse";
				this.rdoprintPrt.Text = "Non";
				this.rdoallprnPrt.Text = "Oui";
				this.label1ozzyPrt.Text= "Veuillez imprimer le profil suivant de votre déclaration. CCD le ou-bas du page et calibrer Au coin de bas-à-droit et bas-à-gauche.\n";
				this.wzpagetwoPrt.SubTitle = "Revenu admissible au crédit pour la TPS/TVH";
			}
		}

		/// <summary>
		/// Fills a list box from a string collection, one item per wrapped line, with a blank item
		/// after each entry. Lines longer than 80 characters are cut at the first space found at
		/// index 80 or later; the piece after the cut keeps that space and is tested again.
		/// Example: a 100-character entry whose first space from index 80 is at 85 gives "    "
		/// plus characters 0 to 84, then "        " plus the remaining 15 characters starting with
		/// the space.
		/// </summary>
		private void WriteItemizedListPrt(System.Windows.Forms.ListBox lb, StringCollection sl)
		{
			//
			// the line length is 80 characters
			//
			int LINE_LENGTH = 80;
			lb.Items.Clear();
			foreach(string strRaw in sl)
			{        
				string subStr, str;
				bool continued = false;
				str = strRaw;
				//
				// now split this line if it is too long
				// this next on continues for as long as the
				// line length is greater than 80 characters
				//
				while (str.Length > LINE_LENGTH) 
				{
					//
					// If there is no space after the line length,
					// the line cannot be split
					//
					if (str.IndexOf(" ", LINE_LENGTH) == -1)
					{
						// Without a later space the whole remainder is written as one long item.
						break;
					}
					//
					// split at the first space after the line length
					//
					subStr = str.Substring(0, str.IndexOf(" ", LINE_LENGTH));
					str    = str.Substring(str.IndexOf(" ", LINE_LENGTH));
					//
					// add the line and continue testing around the string
					//
					lb.Items.Add((continued?"        ":"    ") +subStr);
					continued=true;
				}
				//
				// add the rest of the line and a blank separator line
				//
				lb.Items.Add((continued?"        ":"    ") + str);
				lb.Items.Add(" ");
			}
		}
		/// <summary>
		/// Renders the text of rtbItemizedListPrt onto the print page through EM_FORMATRANGE and
		/// returns the message result, the index of the first character that did not fit. The
		/// target rectangle is the margin bounds in twips, moved 200 twips down and 150 twips
		/// right; the page rectangle is the full page bounds in twips.
		/// </summary>
		public int Print_RichText(PrintPageEventArgs e)
		{
			STRUCT_RECT rectToPrint;
			rectToPrint.top = (int)(e.MarginBounds.Top * anInch) + 200;
			rectToPrint.bottom = (int)(e.MarginBounds.Bottom * anInch);
			rectToPrint.left = (int)(e.MarginBounds.Left * anInch) + 150; 
			rectToPrint.right = (int)(e.MarginBounds.Right * anInch);

			STRUCT_RECT rectPage;
			rectPage.top = (int)(e.PageBounds.Top * anInch);
			rectPage.bottom = (int)(e.PageBounds.Bottom * anInch);
			rectPage.left = (int)(e.PageBounds.Left * anInch);
			rectPage.right = (int)(e.PageBounds.Right * anInch);

			// The device context is held until ReleaseHdc below; the Graphics object must not be
			// drawn on in between.
			IntPtr hdc = e.Graphics.GetHdc();

			STRUCT_FORMATRANGE rtfPrint = new STRUCT_FORMATRANGE();
			rtfPrint.chrg.cpMax = this.rtbItemizedListPrt.Text.Length;
			rtfPrint.chrg.cpMin = 0;
			rtfPrint.hdc = hdc;
			// The same context serves as both rendering and measuring target.
			rtfPrint.hdcTarget = hdc;
			rtfPrint.rc = rectToPrint;
			rtfPrint.rcPage = rectPage;

			IntPtr fRealPrint = IntPtr.Zero;

			IntPtr wparam = IntPtr.Zero;

			// A nonzero wParam tells the control to draw; zero would only measure.
			wparam = new IntPtr(1);
			//
			// Get space for the structure and copy the structure to it  
			//
			IntPtr lparam = IntPtr.Zero;
			// The structure is copied into unmanaged memory because SendMessage takes its address;
			// the block is freed right after the synchronous call returns.
			lparam = Marshal.AllocCoTaskMem(Marshal.SizeOf(rtfPrint));
			Marshal.StructureToPtr(rtfPrint, lparam, false);
			fRealPrint = SendMessage(rtbItemizedListPrt.Handle, EM_FORMATRANGE, wparam, lparam);
			//
			// Free the block of unmanaged memory.
			//
			Marshal.FreeCoTaskMem(lparam);
			e.Graphics.ReleaseHdc(hdc);
			return fRealPrint.ToInt32();
		}

		private void wzpageformsPrt_Leave(object sender, System.EventArgs e)
		{
			// Leaving the first page re-enables the barcode box, so the errors page decides again
			// on each pass whether to disable it.
			this.chkbarcodePrt.Enabled=true;
		}

		private void wzpageerrorsPrt_Enter(object sender, System.EventArgs e)
		{
			// Any error other than the two listed messages unchecks and disables the barcode box;
			// those two alone leave it as it is. The loop stops at the first such error.
			if (this.errors.Count != 0)
			{
				WriteItemizedListPrt(this.lstErrorsPrt, this.errors);
				for(int i=0;i<this.errors.Count;i++)
					if (! this.errors[i].Equals(TaxEngineNLS.ErrorMessage(MSGID.NO_TFNS_NOT_ELIGIBLE)))
						if (! this.errors[i].Equals(TaxEngineNLS.ErrorMessage(MSGID.ERROR_250)))
						{
							this.chkbarcodePrt.Checked=false;
							this.chkbarcodePrt.Enabled=false;
							break;
						}
			}
		}

		private void wzpageerrorsPrt_Leave(object sender, System.EventArgs e)
		{}

		/// <summary>
		/// Builds the footer "Code n / Pages m" (French "Code n / m pages"). Cover, summary and
		/// receipt pages report 4. For any other page the count is the number of entries in
		/// allPrintForms containing the page name minus its last six characters, so pages sharing
		/// that prefix count together; a name shorter than six characters makes Substring throw,
		/// which PrintPage's catch handles.
		/// </summary>
		private string PrintMessageString(int servCode, string currentPage)
		{
			int pageCount = 0;
			if (currentPage.IndexOf("-COVER") != -1 || currentPage.IndexOf("-SUMMARY") != -1 || currentPage.IndexOf("-RECEIPT") != -1)
			{
				pageCount = 4;
			}
			else
			{
				foreach (string page in this.allPrintForms)
				{
					if (page.IndexOf(currentPage.Substring(0, currentPage.Length - 6)) != -1)
					{
						pageCount++;
					}
				}
			}
			if (ZenleRex.taxFormLanguage == global::ZenleRex.Graphics.TaxFormLanguage.English)
			{
				return string.Format("Code {0} / Pages {1}", servCode, pageCount);
			}
			return string.Format("Code {0} / {1} pages", servCode, pageCount);
		}

		private void printDocument_BeginPrint(System.Object sender, System.Drawing.Printing.PrintEventArgs e)
		{}

		/// <summary>
		/// Called once per printed or previewed page. On the first call of a run it can print the
		/// summary sheet and return; later calls print allPrintForms[pageIdx], adding barcodes on
		/// index 0 and per-person barcodes on index 1, then the running header, footer texts and
		/// the form scaled to the hard bounds. pageIdx advances one per page, and at the end of the
		/// list, or on an exception, the run state is reset so the next preview or print starts
		/// over.
		/// </summary>
		private void printDocument_PrintPage(object sender, System.Drawing.Printing.PrintPageEventArgs e)
		{
			//
			// a new print run starts without a barcode
			//
			if (firstPage)
			{
				// barCodePrinted carries over between the pages of one run, so it is cleared at
				// the start of each new run.
				barCodePrinted = false;
			}
			if (firstPage)
			{
				if (this.chkbigprtPrt.Checked == true)
				{
					// The summary sheet takes its own physical page; returning here with
					// HasMorePages true makes the next call print index 0, since firstPage is now
					// false.
					this.Print_RichText(e);
					this.firstPage = false;
					e.HasMorePages = true;
					return;
				}
			}
			try 
			{

				PrinterBounds pb = new PrinterBounds(e);
				// Vertical scale from the 1100-unit form height to the printer's hard bottom, used
				// to place barcodes; a hard bottom of 1050 gives about 0.955.
				float yDup = (float)pb.HardBottom/1100;

				TaxFormPage p;

				bool isEnglish = (ZenleRex.taxFormLanguage == global::ZenleRex.Graphics.TaxFormLanguage.English);

				bool doBarCode = false;
				// A barcode is drawn only when the "Yes" option and the barcode box are both
				// checked and the processor reports that one can be generated.
				if (this.rdoallprnPrt.Checked == true && this.chkbarcodePrt.Checked == true ) 
				{
					doBarCode = this.tax.canGenBarCode();
				}
				if (this.pageIdx == 0)
				{ 
					if (doBarCode)
					{
						this.engine.DisableNotification = true;
						this.tax.ProcessNetfileOnlyLines();
						string barCodeData = this.tax.GenBarCodeData();
						this.tax.PostProcessNetfile();
						this.engine.DisableNotification = false;

						int singleMaxLen=800;
						int maxRows2D=60;
						int topMargin=750;
						// Data under 800 characters goes into one PDF417 symbol; data from 800 to
						// 1599 characters is split into a two-segment Macro PDF417 drawn side by
						// side; 1600 or more draws nothing and leaves barCodePrinted false.
						if (barCodeData.Length < singleMaxLen)
						{
							PrintEngine.J4L.RBarcode.RPDF417 barCode = new PrintEngine.J4L.RBarcode.RPDF417();
							barCode.PDFECLevel = 4;
							barCode.PDFRows = 50;
							barCode.PDFMaxRows = 90;
							barCode.PDFMode = PrintEngine.J4L.RBarcode.RPDF417.tCompaction.AUTO;
							barCode.PDFColumns = 10;
							barCode.PDFBarHeight = 2;
							barCode.PDFBarWidth = 1;
							// With yDup of 1.0 the top margin is 750 x 0.78 = 585; the left margin
							// is reduced by the printer's hard left margin.
							barCode.PDFTopMargin = (int)(topMargin*yDup*.78);
							barCode.PDFLeftMargin = 350 - pb.HardMarginLeft;
							barCode.PDFCode = barCodeData;
							// The 1.3 scale enlarges only the barcode; ResetTransform removes it
							// before the form is drawn.
							e.Graphics.ScaleTransform((float)1.3,(float)1.3);
							barCode.paintBarCode(e.Graphics,true);
							e.Graphics.ResetTransform();
							barCodePrinted = true;
						}
						else if (barCodeData.Length < 2*singleMaxLen)
						{
							PrintEngine.J4L.RBarcode.RPDF417 barCode2dL = new PrintEngine.J4L.RBarcode.RPDF417();
							barCode2dL.PDFCode              = barCodeData;
							barCode2dL.PDFECLevel           = 4;
							barCode2dL.PDFMode              = PrintEngine.J4L.RBarcode.RPDF417.tCompaction.AUTO;
							barCode2dL.PDFColumns           = 10;
							barCode2dL.PDFBarHeight         = 2;
							barCode2dL.PDFBarWidth          = 1;
							barCode2dL.PDFMacroFileId       = new int [] {1,2,3};
							barCode2dL.PDFMacroSegmentCount = 2;
							barCode2dL.PDFRows              = 40;
							barCode2dL.PDFMaxRows           = maxRows2D;

							// resetMacroPDF and prepareMacroPDF run once before the segments are
							// selected and painted; segment 0 goes at left 350 and segment 1 at
							// left 70, both at the same height.
							barCode2dL.resetMacroPDF();
							barCode2dL.prepareMacroPDF();
							e.Graphics.ScaleTransform((float)1.3,(float)1.3);
							barCode2dL.PDFMacroSegment = 0;
							barCode2dL.PDFTopMargin    = (int)(topMargin*yDup * .78); 
							barCode2dL.PDFLeftMargin   =  350 - pb.HardMarginLeft;
							barCode2dL.paintBarCode(e.Graphics, true);
							barCode2dL.PDFMacroSegment = 1;
							barCode2dL.PDFTopMargin    = (int)(topMargin*yDup * .78);
							barCode2dL.PDFLeftMargin   =   70 - pb.HardMarginLeft;
							barCode2dL.paintBarCode(e.Graphics, false);
							barCodePrinted             = true;
							e.Graphics.ResetTransform();
						}
					}
				} 

				//
				// with a barcode the barcode pages are printed, otherwise
				// skip them and print the plain pages
				//
				if (barCodePrinted)
				{
					// With a barcode, index 3 of the six fixed provincial pages is skipped;
					// without one, index 1 jumps to 3, so indexes 1 and 2 are skipped.
					if (this.pageIdx == 3)
					{
						this.pageIdx = 4;
					}
				}
				else
				if (this.pageIdx == 1)
				{
					this.pageIdx = 3;
				}

				string ePPage = this.allPrintForms[this.pageIdx];
				// On index 1 with a barcode, SFDBarCodeCount gives the number of per-person
				// barcodes: 1 for the client, 2 when a spouse barcode follows; 0 adds none.
				if (barCodePrinted && this.pageIdx == 1 && this.tax.canGenBarCode())
				{
					if (this.chkbarcodePrt.Checked == true)
					{
						int nrBar = this.tax.SFDBarCodeCount;
						if (nrBar != 0)
						{
							this.engine.DisableNotification = true;
							this.tax.ProcessNetfileOnlyLines();
							string barCodeSpouseData = "";
							bool canPrintBarcode = true;

							string barCodeData = this.tax.GenBarCodeDataForSFD(true);
							// Each per-person payload must be at most 800 characters; if either is
							// longer, neither barcode is drawn.
							if (barCodeData.Length > 800)
							{
								canPrintBarcode = false;
							}
						
							if (nrBar == 2)
							{
								barCodeSpouseData = this.tax.GenBarCodeDataForSFD(false);
								if (barCodeSpouseData.Length > 800)
								{
									canPrintBarcode = false;
								}
							}
							this.tax.PostProcessNetfile();
							this.engine.DisableNotification = false;

							if (canPrintBarcode)
							{
								PrintEngine.J4L.RBarcode.RPDF417 barCode = new PrintEngine.J4L.RBarcode.RPDF417();
								barCode.PDFRows = 50;
								barCode.PDFMaxRows = 90;
								barCode.PDFCode = barCodeData;
								barCode.PDFECLevel = 4;
								barCode.PDFMode = PrintEngine.J4L.RBarcode.RPDF417.tCompaction.AUTO;
								barCode.PDFColumns = 10;
								barCode.PDFBarHeight = 2;
								barCode.PDFBarWidth = 1;
								barCode.PDFTopMargin = (int)(600*yDup);
								// The first barcode sits at left 350 and the spouse barcode at
								// left 70, both 600 x yDup from the top.
								barCode.PDFLeftMargin = 350 - pb.HardMarginLeft;
								e.Graphics.ScaleTransform((float)1.3,(float)1.3);
								barCode.paintBarCode(e.Graphics,true);
								e.Graphics.ResetTransform();
							}
							//
							// second barcode for the spouse
							//
							if (nrBar == 2)
							{
								if (canPrintBarcode)
								{
									PrintEngine.J4L.RBarcode.RPDF417 barCode2S = new PrintEngine.J4L.RBarcode.RPDF417();
									barCode2S.PDFRows = 50;
									barCode2S.PDFMaxRows = 90;
									barCode2S.PDFCode = barCodeSpouseData;
									barCode2S.PDFECLevel = 4;
									barCode2S.PDFMode = PrintEngine.J4L.RBarcode.RPDF417.tCompaction.AUTO;
									barCode2S.PDFColumns = 10;
									barCode2S.PDFBarHeight = 2;
									barCode2S.PDFBarWidth = 1;
									barCode2S.PDFTopMargin = (int)(600*yDup);
									barCode2S.PDFLeftMargin = 70 - pb.HardMarginLeft;
									e.Graphics.ScaleTransform((float)1.3,(float)1.3);
									barCode2S.paintBarCode(e.Graphics,false);
									e.Graphics.ResetTransform();
								}
							}
						}
					}
				}

				// Footer texts are drawn 20 units above the hard bottom of the page.
				int hmar = pb.HardBottom;
				// The running header goes on every page except index 0.
				if (this.pageIdx>0) 
				{
					System.Drawing.Font running=new System.Drawing.Font(new FontFamily("Microsoft Sans Serif"),9,
						FontStyle.Regular,GraphicsUnit.Point,((System.Byte)(204)));
					System.Drawing.PointF runningLoc = new System.Drawing.PointF(40,0);
					System.Drawing.SolidBrush runningBrush = new System.Drawing.SolidBrush(Color.Black);
					string yearText = "";
					try 
					{	
						// Lookup errors for this value are ignored, and the header then has no
						// extra text.
						if (this.engine.GetData("GenInfo","PREFERRED_LANGUAGE").ToString().Length != 0)
						{
							yearText = " "+this.engine.GetData("GenInfo","PREFERRED_LANGUAGE").ToString();
						}
					}
					catch(System.Exception){}
					string runningstring = (isEnglish?"Income Tax Return ":"Déclaration de revenu ")
						+this.engine.GetData("GenInfo","TAX_YEAR").ToString().TrimEnd()+yearText+" " 
						+ this.engine.GetData("GenInfo","CLIENT_NAME");
					string sin = this.engine.GetData("GenInfo","CLIENT_SIN").ToString();
					// Short SINs get leading zeros so the 3-3-3 grouping below works: "12345678"
					// becomes "012345678" and prints as "012 345 678".
					if (sin.Length < 9)
					{
						sin = sin.PadLeft(9, '0');
					}
					runningstring = runningstring
						+ (isEnglish?" *** Client Copy *** ":" *** Copie Client *** ")
						+ sin.Substring(0,3)+" "
						+ sin.Substring(3,3)+" "
						+ sin.Substring(6,3);

					e.Graphics.DrawString(runningstring, running, runningBrush, runningLoc);
				}
                
				// Pages whose file name contains "7004" get a due-date caption, placed further
				// left in French for the longer text.
				if (ePPage.IndexOf("7004") != -1)
				{
					System.Drawing.Font font=new System.Drawing.Font(new FontFamily("Microsoft Sans Serif"),9,
						FontStyle.Regular,GraphicsUnit.Point);
					System.Drawing.SolidBrush brush = new System.Drawing.SolidBrush(Color.Black);
					if (ZenleRex.taxFormLanguage == global::ZenleRex.Graphics.TaxFormLanguage.English)
					{
						System.Drawing.PointF PrintMsgPrintPoint = new System.Drawing.PointF(560, hmar-20);
						e.Graphics.DrawString("DUE DATE", font, brush, PrintMsgPrintPoint);
					}
					else
					{
						System.Drawing.PointF PrintMsgPrintPoint = new System.Drawing.PointF(490, hmar-20);
						e.Graphics.DrawString("DATE LIMITE", font, brush, PrintMsgPrintPoint);
					}
				}

				// Pages containing "5013" get no footer and keep barCodePrinted. For every other
				// page the first number matched in the name sets the code, 1 to 5 in the order
				// tested, and barCodePrinted is cleared here, before the TouchUpPage test below.
				if (ePPage.IndexOf("5013") == -1)
				{
					int servCode = 0;
					if (ePPage.IndexOf("1121") != -1 || ePPage.IndexOf("-1121") != -1)
					{
						servCode = 1;
					}
					else if (ePPage.IndexOf("1005") != -1 || ePPage.IndexOf("-1005") != -1)
					{
						servCode = 2;
					}
					else if (ePPage.IndexOf("1006") != -1 || ePPage.IndexOf("-1006") != -1)
					{
						servCode = 3;
					}
					else if (ePPage.IndexOf("9000") != -1 || ePPage.IndexOf("-9000") != -1)
					{
						servCode = 4;
					}
					else if (ePPage.IndexOf("3000") != -1 || ePPage.IndexOf("-3000") != -1)
					{
						servCode = 5;
					}
				    
					if (servCode != 0)
					{
						System.Drawing.Font font=new System.Drawing.Font(new FontFamily("Microsoft Sans Serif"),9,FontStyle.Regular,
							GraphicsUnit.Point,((System.Byte)(204)));
						System.Drawing.PointF loc = new System.Drawing.PointF(350, hmar-20);
						System.Drawing.SolidBrush brush = new System.Drawing.SolidBrush(Color.Black);
						e.Graphics.DrawString(PrintMessageString(servCode, ePPage), font, brush, loc);
					}
					barCodePrinted = false;
				}

				// The form page is loaded from the Resources folder with its form index from
				// printPageIndex and a design size of 850 x 1100.
				p = new TaxFormPage(this.engine, this.printPageIndex[this.pageIdx], 850,1100, this.resources + ePPage, true);
				if (barCodePrinted) 
				{
					// The provincial forms object adjusts the page only while barCodePrinted is
					// still set.
					provincialForms.TouchUpPage(ePPage, p);
				}
				p.Reload();
				this.pageIdx++;
				// Scale factors map the 850 x 1100 design onto the hard printable area; a hard
				// right of 800 gives xDup of about 0.941.
				float xDup = (float)pb.HardRight / 850;
				yDup = (float)pb.HardBottom / 1100;
				if (p.IsLandscape)
				{
					// Landscape pages are moved to the right edge and turned 90 degrees so they
					// fill the portrait sheet.
					e.Graphics.TranslateTransform((float)pb.HardRight,0);
					e.Graphics.RotateTransform(90);
				}
				e.Graphics.ScaleTransform(xDup, yDup);
				p.Print(e.Graphics,  0, 0);
				e.Graphics.ResetTransform();
				// Reaching the end of allPrintForms ends the run and resets firstPage and pageIdx,
				// so each later preview or print starts again from the summary sheet.
				if (this.pageIdx < this.allPrintForms.Count)
				{
					e.HasMorePages = true;
					firstPage = false;
				}
				else
				{
					e.HasMorePages = false;
					firstPage = true;
					this.pageIdx = 0;
				}
			}
			catch (System.Exception ex)
			{
				// Any failure ends the run, resets the counters and reports it as a missing
				// printer driver with the exception's message.
				e.HasMorePages = false;
				firstPage = true;
				this.pageIdx = 0;
				this.engine.ReportError1(TaxEngineSeverity.Error, MSGID.NO_PRINTER_DRIVER, ex.Message);

			} 
		}

		/// <summary>
		/// Appends the summary sheet's heading and fixed lines to rtbItemizedListPrt. Each
		/// SelectionFont and SelectedText pair inserts styled text at the caret, so statement order
		/// is the order on the sheet, and the caller must clear the box first. It ends with bullets
		/// switched on, which wzpageformspreviewPrt_Enter relies on when it appends one line per
		/// form.
		/// </summary>
		private void GenerateItemizedListPrint()
		{
			bool isEnglish = ZenleRex.taxFormLanguage == global::ZenleRex.Graphics.TaxFormLanguage.English;
			string nameSuffix = "";
			try 
			{
				nameSuffix = this.engine.GetData("GenInfo","PREFERRED_LANGUAGE").ToString();
			}
			catch(Exception)
			{}
			// An empty value gives a single space between year and name; otherwise the value is
			// wrapped in spaces, giving year, " X ", then the client name.
			if (nameSuffix.Length == 0)
			{
				nameSuffix = " ";
			}
			else
			{
				nameSuffix = " " + nameSuffix + " ";
			}
			string clientName = this.engine.GetData("GenInfo","TAX_YEAR").ToString()
				+ nameSuffix + this.engine.GetData("GenInfo","CLIENT_NAME");

			rtbItemizedListPrt.SelectionFont = new Font("Microsoft Sans Serif",8,FontStyle.Italic | FontStyle.Underline);
			rtbItemizedListPrt.SelectedText = isEnglish
				? "Created on " + System.DateTime.Today.ToShortDateString() + "\n"
				: "Créé le " + System.DateTime.Today.ToShortDateString() + "\n";

			rtbItemizedListPrt.SelectionFont = new Font("Microsoft Sans Serif",10);
			rtbItemizedListPrt.SelectedText = (isEnglish?"Income Tax Return ":"Déclaration de revenu ");
			rtbItemizedListPrt.SelectionFont = new Font("Microsoft Sans Serif",10,FontStyle.Underline);
			rtbItemizedListPrt.SelectedText = clientName + "\n";

			rtbItemizedListPrt.SelectionFont = new Font("Microsoft Sans Serif",14);
			rtbItemizedListPrt.SelectedText = (isEnglish?"Client Notes\n":"Notes client:\n");

			rtbItemizedListPrt.SelectionFont = new Font("Microsoft Sans Serif",10);

			rtbItemizedListPrt.SelectionFont = new Font("Microsoft Sans Serif",10,FontStyle.Bold);
			rtbItemizedListPrt.SelectedText = (isEnglish?"PRIORITY\n":"PRIORITÉ\n");

			rtbItemizedListPrt.SelectionFont = new Font("Microsoft Sans Serif",10,FontStyle.Bold);
			rtbItemizedListPrt.SelectedText = (isEnglish?"Client Priority:Doing their return":"Priorité Client: préparation double-emploi");
	
			rtbItemizedListPrt.SelectionFont = new Font("Microsoft Sans Serif",10);
			// A nonzero CLIENT_PRIORITY adds the quoted marker after the priority text on the same
			// line.
			if (this.engine.GetValue("Tax Information","CLIENT_PRIORITY") != 0)
			{
				rtbItemizedListPrt.SelectedText = (isEnglish?" \"Machine Made\"":" \"Fait à la machine\"");
			}
			rtbItemizedListPrt.SelectionFont = new Font("Microsoft Sans Serif",10,FontStyle.Underline);
			rtbItemizedListPrt.SelectedText = (isEnglish?"              (Fees Required - Other)    DO NOT CHANGE\n":"              (Prep Req’ee - Autre Â)    DO NOT CHANGE\n");

			rtbItemizedListPrt.SelectionFont = new Font("Microsoft Sans Serif",10);
			rtbItemizedListPrt.SelectedText = (isEnglish?"\nPlease keep this copy for your records.\n":"\nVeuillez conserver cette copie pour vos dossiers.\n");
			rtbItemizedListPrt.SelectionFont = new Font("Microsoft Sans Serif",10);
			rtbItemizedListPrt.SelectedText = (isEnglish?"The following forms are included:\n":"Les formulaires suivants sont inclus :\n");
			//
			// create the bullets to make a list for better readability
			//
			rtbItemizedListPrt.SelectionFont = new Font("Microsoft Sans Serif",10);
			rtbItemizedListPrt.SelectionBullet = true;
			rtbItemizedListPrt.SelectedText = (isEnglish?"Client copy of the return\n":"Copie client de la déclaration\n");
			rtbItemizedListPrt.SelectionFont = new Font("Microsoft Sans Serif",10);
			rtbItemizedListPrt.SelectedText = (isEnglish?"Summary of the return\n":"Sommaire de la déclaration\n");
			// The due-date worksheet line is listed only when the PREF_CALCULATE_DUE_DATE
			// preference is nonzero.
			if (this.engine.GetValue("Prefs","PREF_CALCULATE_DUE_DATE") != 0)
			{
				rtbItemizedListPrt.SelectionFont = new Font("Microsoft Sans Serif",10);
				rtbItemizedListPrt.SelectedText = (isEnglish?"Turn Out Bank Worksheet for Due-Date Calculations\n":"Feuille de calcul pour la date d’échéance des 'tournées des banques'\n");
			}
		}

		private void wzpageformspreviewPrt_Leave(object sender, System.EventArgs e)
		{}

		/// <summary>
		/// Rebuilds the page list and the summary sheet on each visit. The six fixed provincial
		/// pages come first with index -1, then federal forms whose names start with "_F", then the
		/// provincial print forms, then the remaining federal forms except names starting with
		/// "Sched". For each form matched by name, AddPrintForms appends its pages and returns one
		/// form index, written once per appended page so printPageIndex stays aligned.
		/// </summary>
		private void wzpageformspreviewPrt_Enter(object sender, System.EventArgs e)
		{
			this.allPrintForms = new StringCollection();
			this.rtbItemizedListPrt.Clear();
			this.rtbItemizedListPrt.BulletIndent = 30;
			this.GenerateItemizedListPrint();
			// The index array has 300 slots, so allPrintForms must hold at most 300 pages.
			this.printPageIndex = new int[300];

			this.allPrintForms.Add(this.provincialForms.T1P1);
			this.allPrintForms.Add(this.provincialForms.T1PD2);
			this.allPrintForms.Add(this.provincialForms.T1PD3);
			this.allPrintForms.Add(this.provincialForms.T1P2);
			this.allPrintForms.Add(this.provincialForms.T1P3);
			this.allPrintForms.Add(this.provincialForms.T1P4);
			this.printPageIndex[0] = this.printPageIndex[1] =this.printPageIndex[2] =this.printPageIndex[3] =this.printPageIndex[4] = this.printPageIndex[5] = -1;

			StringCollection fPges          = this.federalForms.PrintForms;
			ZenleRexForm []fed = this.federalForms.AllForms;
			// Starts after the six fixed slots, so incCount equals allPrintForms.Count before each
			// form is added.
			int incCount = 6;
			foreach (string fileName in fPges) 
			{
				if (fileName.StartsWith("_F"))
				{
					foreach (ZenleRexForm frm in fed) 
					{
						if (frm.name.Equals(fileName)) 
						{
							this.rtbItemizedListPrt.SelectionFont = new Font("Microsoft Sans Serif",10);
							this.rtbItemizedListPrt.SelectedText = frm.ShortDesc + " " + frm.Desc + "\n";
							int start = this.allPrintForms.Count;
							int pi = frm.AddPrintForms(this.allPrintForms);
							// The loop writes pi once for every page AddPrintForms just appended;
							// a form that appends nothing still gets its line in the summary.
							int stop = start;
							while (stop < this.allPrintForms.Count)
							{
								this.printPageIndex[incCount++]=pi;
								stop++;
							}
						}
					}
				}
			}
			StringCollection pProv = this.provincialForms.PrintForms;
			ZenleRexForm [] prov = this.provincialForms.AllForms;
			foreach (string fileName in pProv) 
			{
				foreach (ZenleRexForm frm in prov) 
				{
					if (frm.name.Equals(fileName)) 
					{
						this.rtbItemizedListPrt.SelectionFont = new Font("Microsoft Sans Serif",10);
						this.rtbItemizedListPrt.SelectedText = frm.ShortDesc + " " + frm.Desc + "\n";
						int start = this.allPrintForms.Count;
						int pi = frm.AddPrintForms(this.allPrintForms);
						int stop = start;
						while (stop < this.allPrintForms.Count)
						{
							this.printPageIndex[incCount++]=pi;
							stop++;
						}
					}
				}
			}
			foreach (string fileName in fPges) 
			{
				if (!fileName.StartsWith("_F")) 
				{
					if (!fileName.StartsWith("Sched"))
					{
						foreach (ZenleRexForm frm in fed) 
						{
							if (frm.name.Equals(fileName)) 
							{
								this.rtbItemizedListPrt.SelectionFont = new Font("Microsoft Sans Serif",10);
								this.rtbItemizedListPrt.SelectedText = frm.ShortDesc + " " + frm.Desc + "\n";
								int start = this.allPrintForms.Count;
								int pi = frm.AddPrintForms(this.allPrintForms);
								int stop = start;
								while (stop < this.allPrintForms.Count)
								{
									this.printPageIndex[incCount++]=pi;
									stop++;
								}
							}
						}
					}
				}
			}
			// The closing block starts as a bold line without a bullet, then the fixed list is
			// bulleted again.
			this.rtbItemizedListPrt.SelectionBullet = false;
			this.rtbItemizedListPrt.SelectionFont = new Font("Microsoft Sans Serif",10,FontStyle.Bold);
			if (ZenleRex.taxFormLanguage==global::ZenleRex.Graphics.TaxFormLanguage.English) 
			{
				this.rtbItemizedListPrt.SelectedText = "All the rest\n";
				this.rtbItemizedListPrt.SelectionBullet = true;
				this.rtbItemizedListPrt.SelectionFont = new Font("Microsoft Sans Serif",10);
				this.rtbItemizedListPrt.SelectedText = "MB428 2nd Spouse Information\n";
				this.rtbItemizedListPrt.SelectedText = "P101 Client Documentation\n";
				this.rtbItemizedListPrt.SelectedText = "T183EC Client Documentation\n";
				this.rtbItemizedListPrt.SelectedText = "Charity\n";
				this.rtbItemizedListPrt.SelectedText = "Benefit Recipt also claiming \"Good Tax Relations With Health Canada\"\n";
				this.rtbItemizedListPrt.SelectedText = "Tax Tuition documenting 2nd spouse\n";
				this.rtbItemizedListPrt.SelectedText = "Crew Tax Deductions\n";
				this.rtbItemizedListPrt.SelectionBullet = false;
				this.rtbItemizedListPrt.SelectionFont = new Font("Microsoft Sans Serif",10,FontStyle.Bold);
				this.rtbItemizedListPrt.SelectedText = "\nAbacusPlus™ Engine Return for High Five® Tax Filing\n";
				this.rtbItemizedListPrt.SelectionFont = new Font("Microsoft Sans Serif",10);
				this.rtbItemizedListPrt.SelectedText = "Please review all the forms before you sign them.\n";
			} 
			else 
			{
				this.rtbItemizedListPrt.SelectedText = "All the rest\n";
				this.rtbItemizedListPrt.SelectionBullet = true;
				this.rtbItemizedListPrt.SelectionFont = new Font("Microsoft Sans Serif",10);
				this.rtbItemizedListPrt.SelectedText = "MB428 Information du deuxième époux\n";
				this.rtbItemizedListPrt.SelectedText = "P101 Documentation du client\n";
				this.rtbItemizedListPrt.SelectedText = "T183 Documentation du client\n";
				this.rtbItemizedListPrt.SelectedText = "Charité\n";
				this.rtbItemizedListPrt.SelectedText = "Prestataire revendicant également \"Bonne Relation Fiscale Avec Santé Canada\"\n";
				this.rtbItemizedListPrt.SelectionBullet = false;
				this.rtbItemizedListPrt.SelectionFont = new Font("Microsoft Sans Serif",10,FontStyle.Bold);
				this.rtbItemizedListPrt.SelectedText = "\nDéclaration moteur de jeux AbacusPlus™ pour déclaration de revenu de High Five ®\n";
				this.rtbItemizedListPrt.SelectionFont = new Font("Microsoft Sans Serif",10);
				this.rtbItemizedListPrt.SelectedText = "Veuillez vérifier tous les formulaires avant de les signer.\n";
			}
			// Printing starts from the first page of the new list.
			this.pageIdx = 0;            
		}

		/// <summary>
		/// Entering the payment page starts the print or the preview. With the preview box cleared,
		/// the print dialog picks the printer and printDocument prints at once; otherwise a preview
		/// dialog opens, sized to the working area but at most 800 wide and 1000 high. Failures in
		/// either case are reported as a missing printer driver.
		/// </summary>
		private void wzpagePaymentPrt_Enter(object sender, System.EventArgs e)
		{
			// firstPage must be true before printing so PrintPage begins with the summary sheet.
			this.firstPage = true;
			if (this.chkdoNOTdisplayPrt.Checked == false)
			{
				printDialog.UseEXDialog = true;
				printDialog.Document = printDocument;
				if (printDialog.ShowDialog() == DialogResult.OK)
				{
					try
					{
						printDocument.PrinterSettings.PrinterName =   printDialog.PrinterSettings.PrinterName;
						printDocument.Print();
					}
					catch (Exception ex)
					{
						this.engine.ReportError1(TaxEngineSeverity.Error, MSGID.NO_PRINTER_DRIVER, ex.Message);
					}
				}
			}
			else
			{
				try
				{
					System.Drawing.Rectangle r;
					r = new System.Drawing.Rectangle();
					r = System.Windows.Forms.Screen.GetWorkingArea(this);
					MyPrintPreviewDialog dlg = new MyPrintPreviewDialog();
					dlg.Document = printDocument;
					dlg.UseAntiAlias = true;
					dlg.Height = (r.Height<1000? r.Height : 1000);
					dlg.Width = (r.Width<800? r.Width : 800);
					dlg.Top=0;
					dlg.ShowDialog();
				}
				catch (Exception ex)
				{
					this.engine.ReportError1(TaxEngineSeverity.Error, MSGID.NO_PRINTER_DRIVER, ex.Message);
				}
			}
			// Counters are reset after the dialog so a failure part-way through a run does not
			// carry over to the next visit.
			this.firstPage = true;
			this.pageIdx = 0;
		}

		private void wizFinishPrt_FinishClick(object sender, System.EventArgs e)
		{
			// The form is only hidden; it is not disposed here.
			this.Hide();
		}

		/// <summary>
		/// Moves forward past pages whose Tag is "false". The loop steps idx and stops at the first
		/// page whose Tag is null or any other value, or at the end of the list. If that is just
		/// the next page, the wizard moves normally; otherwise the click is cancelled and the page
		/// is set directly. Example: from index 1 with pages 2 and 3 tagged "false", idx stops at 4
		/// and the wizard jumps there.
		/// </summary>
		private void wizFinishPrt_NextClick(object sender, System.ComponentModel.CancelEventArgs e)
		{
			//
			// skip the pages that are marked as not needed
			//
			int idx = this.wizFinishPrt.SelectedIndex;
			do
			{
				if (idx++ >= this.wizFinishPrt.WizardPages.Count - 1)
				{
					break;
				}
				if (this.wizFinishPrt.WizardPages[idx].Tag == null)
				{
					break;
				}
			} while (this.wizFinishPrt.WizardPages[idx].Tag.Equals("false"));
			if (idx != this.wizFinishPrt.SelectedIndex + 1)
			{
				e.Cancel = true;
				this.wizFinishPrt.SelectedIndex = idx;
			}
		}

		/// <summary>
		/// Mirror of the Next handler, stepping idx down and stopping at index 0 or the first page
		/// not tagged "false"; the wizard's own step is cancelled only when a page was skipped.
		/// </summary>
		private void wizFinishPrt_BackClick(object sender, System.ComponentModel.CancelEventArgs e)
		{
			//
			// skip the pages that are marked as not needed
			//
			int idx = this.wizFinishPrt.SelectedIndex;
			do
			{
				if (idx-- <= 0)
				{
					break;
				}
				if (this.wizFinishPrt.WizardPages[idx].Tag == null)
				{
					break;
				}
			} while (this.wizFinishPrt.WizardPages[idx].Tag.Equals("false"));
			if (idx != this.wizFinishPrt.SelectedIndex - 1)
			{
				e.Cancel = true;
				this.wizFinishPrt.SelectedIndex = idx;
			}
		}

		private void wizFinishPrt_CancelClick(object sender, System.EventArgs e)
		{
			// Cancel hides the form the same way Finish does.
			this.Hide();
		}

		private void Wizardm_Closing(object sender, System.ComponentModel.CancelEventArgs e)
		{}

		private void linkPaymInfP_LinkClicked(object sender, System.Windows.Forms.LinkLabelLinkClickedEventArgs e)
		{
			// The help file name is chosen by form language.
			if (ZenleRex.taxFormLanguage == global::ZenleRex.Graphics.TaxFormLanguage.French)
			{
				System.Windows.Forms.Help.ShowHelp(this, "FR_PaymentInfo.html");
				return;
			}
			System.Windows.Forms.Help.ShowHelp(this, "PaymentInfo.html");
		}

		/// <summary>
		/// Rebuilds the barcode instructions text on each visit from the language's table. Entries
		/// starting with seven spaces and "@@" become unbulleted lines indented four spaces;
		/// entries starting with four spaces and "@@" become unbulleted headings with the prefix
		/// removed; all other entries are bulleted.
		/// </summary>
		private void wzpageselectPrt_Enter(object sender, System.EventArgs e)
		{
			this.richTextBox1Prt.Clear();
			string[] PagesText;
			if (ZenleRex.taxFormLanguage == global::ZenleRex.Graphics.TaxFormLanguage.French) 
			{
				PagesText=FR_PagesText;
			}
			else
			{
				PagesText=EN_PagesText;
			}

			// The font is set once; every inserted line keeps it.
			this.richTextBox1Prt.SelectionFont = new Font("Microsoft Sans Serif", 9, FontStyle.Regular);
        
			foreach (string txt in PagesText ) 
			{
				string temptext;
				temptext = txt;
				if (temptext.StartsWith("       @@"))
				{
					this.richTextBox1Prt.SelectionBullet = false;
					// Replace changes every occurrence of the marker in the entry, not only the
					// prefix.
					temptext = temptext.Replace("       @@","    ");
				}
				else
					if (temptext.StartsWith("    @@"))
				{
					this.richTextBox1Prt.SelectionBullet = false;
					temptext = temptext.Replace("    @@","");
				}
				else 
				{
					this.richTextBox1Prt.SelectionBullet = true;
				}
				this.richTextBox1Prt.SelectedText = temptext + "\n";
			}	
		}

		private void wzpageselectPrt_Leave(object sender, System.EventArgs e)
		{}

		private void wzpagePaymentPrt_Leave(object sender, System.EventArgs e)
		{}

		private void wizFinishPrt_Enter(object sender, System.EventArgs e)
		{}

		private void wizFinishPrt_Leave(object sender, System.EventArgs e)
		{}

		private void wzpagewarnPrt_Enter(object sender, System.EventArgs e)
		{
			// The warnings page reuses the same wrapping, so long warnings are split the same way
			// as errors.
			WriteItemizedListPrt(this.lstWarumingsPrt, this.warnings);
		}

		private void wzpagewarnPrt_Leave(object sender, System.EventArgs e)
		{}

		/// <summary>
		/// Rebuilds the prompt controls on each visit, stacking them at x = 8, each placed below
		/// the previous one by its height. Prompts with InfoId NetfilePromptForMB get a
		/// NetfileMB40PromptCtrl; the others get a NetfilePromptCtrl bound to the prompt's table,
		/// column and value. Items that are not NetfilePrompt are skipped.
		/// </summary>
		private void wzpagePromptsPrt_Enter(object sender, System.EventArgs e)
		{
			if (null != this.prompts)
			{
				this.pnlPromptsPrt.Controls.Clear();
				int ct=0;
				int extra=8;
				foreach(object obj in this.prompts)
				{
					NetfilePrompt CurPrompt = obj as NetfilePrompt;
					if (null != CurPrompt)
					{
						if (CurPrompt.InfoId == NetfilePrompt.NetfilePromptForMB)
						{
							NetfileMB40PromptCtrl newCtrl = new NetfileMB40PromptCtrl(this.engine);
							newCtrl.LabelText = CurPrompt.Prompt;
							newCtrl.Location = new System.Drawing.Point(extra,ct);
							this.pnlPromptsPrt.Controls.Add(newCtrl);
							ct=ct+newCtrl.Height;
						}
						else
						{
							NetfilePromptCtrl newCtrl = new NetfilePromptCtrl(this.engine, 
								CurPrompt.TabName, CurPrompt.ColName, CurPrompt.Val);
							newCtrl.LabelText = CurPrompt.Prompt;
							newCtrl.Location = new System.Drawing.Point(extra,ct);
							this.pnlPromptsPrt.Controls.Add(newCtrl);
							ct=ct+newCtrl.Height;
						}
					}
				}
			}
		}

		private void wzpagePromptsPrt_Leave(object sender, System.EventArgs e)
		{}

		/// <summary>
		/// The barcode box decides whether the barcode information page is shown: "true" shows it
		/// and "false" makes Next and Back skip it.
		/// </summary>
		private void chkbarcodePrt_CheckedChanged(object sender, System.EventArgs e)
		{
			if (this.chkbarcodePrt.Checked)
			{
				this.wzpageselectPrt.Tag = "true";
				return;
			}
			this.wzpageselectPrt.Tag = "false";
		}

		/// <summary>
		/// Matches the Win32 CHARRANGE layout: first and last character positions of the range.
		/// </summary>
		private struct STRUCT_CHARRANGE
		{
			public int cpMin;
			public int cpMax;
		}

		/// <summary>
		/// Matches the Win32 RECT layout in twips; the field order must stay left, top, right,
		/// bottom for marshalling.
		/// </summary>
		private struct STRUCT_RECT
		{
			public int left;
			public int top;
			public int right;
			public int bottom;
		}

		/// <summary>
		/// Matches the Win32 FORMATRANGE layout; Marshal.StructureToPtr copies the fields in
		/// declaration order, so that order must not change.
		/// </summary>
		private struct STRUCT_FORMATRANGE
		{
			public IntPtr hdc;
			public IntPtr hdcTarget;
			public STRUCT_RECT rc;
			public STRUCT_RECT rcPage;
			public STRUCT_CHARRANGE chrg;
		}
	}
}
