/*
 * Sets up a Windows Forms wizard that drives NETFILE e-filing for a return held by a
 * TaxEngineManager, and registers the form as the XML creator factory's progress interface. The
 * constructor builds the designer controls and keeps the engine and processor for later steps. It
 * resets the creation, read and progress-error flags. It also decides which wizard pages appear:
 * the income-too-high page is dropped unless IncomeHightForGST says it applies. It then proposes a
 * default .epr output path built from the primary filer's names, and hides label8 unless the
 * return is linked.
 */
using System;
using System.Security;
using System.Collections;
using System.Collections.Specialized;
using System.Windows.Forms;
using System.Drawing.Printing;
using ZenleRex.TaxEngine;
using NetfileProgress = ZenleRex.TaxEngine.XMLCreator.NETFILE.XMLCreatorFactory.XMLCreatorProgress;
using System.Collections.Generic;
namespace ZenleRex
{
    public partial class NetfileWizard : System.Windows.Forms.Form, NetfileProgress
    {
        #region private vars
        /// <summary>
        /// Engine-side objects passed in by the caller. The constructor stores both unchanged, and
        /// queries the engine straight away for the filer's names and for page selection.
        /// </summary>
        private TaxProcessor m_Processor;
        private TaxEngineManager m_Engine;
        private StringCollection sc;
        private StringCollection sc2;
        private StringCollection sc3;
        private ArrayList aliSmallFiles;
        /// <summary>
        /// Status flags. The constructor sets all three to false, so each new wizard starts with no
        /// return created, no .epr read and no progress error recorded.
        /// </summary>
        private bool m_Return_Created, m_Read_Epr, m_bProgressFlagError;
        /// <summary>
        /// Progress percentage, reset to 0 by the constructor.
        /// </summary>
        private int m_PercentComplete;
        /// <summary>
        /// The constructor does not set this, so it starts at the int default of 0.
        /// </summary>
        private int m_PageCount;
        /// <summary>
        /// Container of every wizard page. The constructor may remove a page from its WizardPages
        /// collection before the form is shown.
        /// </summary>
        private Crownwood.Magic.Controls.WizardControl EFiler_Page_Container;
        private Crownwood.Magic.Controls.WizardPage EFilerCompleteHeader;
        private Crownwood.Magic.Controls.WizardPage PrintHeader;
        private Crownwood.Magic.Controls.WizardPage EFilerResultHeader;
        private System.Windows.Forms.Label PrintIntro;
        private System.Windows.Forms.Label EFilerWebError;
        private System.Windows.Forms.Label EFilerCompleteIntro;
        private System.Windows.Forms.Label EFilerResultIntro;
        private System.Windows.Forms.Label YouCanPrint;
        private System.Windows.Forms.Label EFilerCompleteBody;
        private Crownwood.Magic.Controls.WizardPage EFilingInstructions;
        private Crownwood.Magic.Controls.WizardPage IndicateDestinationHeader;
        private Crownwood.Magic.Controls.WizardPage LaunchApplicationHeader;
        private System.Windows.Forms.RadioButton rbDisk;
        private System.Windows.Forms.RadioButton rbEMail;
        private System.Windows.Forms.Label SendReturnInstructions;
        private System.Windows.Forms.ListBox welcome_message;
        private Crownwood.Magic.Controls.WizardPage EFilerTryAgainPage;
        private System.Windows.Forms.PictureBox pictureBox3;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.ListBox MessagesListBox;
        private System.Windows.Forms.Label pleasewait;
        private System.Windows.Forms.PictureBox WebResultPictureLink;
        private System.Windows.Forms.ListBox WelcomeMsg;
        private System.Windows.Forms.PictureBox EFilerLogo1;
        private System.Windows.Forms.Label WebResultIntro;
        private System.Windows.Forms.Label lblVersion;
        private System.Windows.Forms.Label EfilerResultLinkLabel;
        private System.Windows.Forms.PictureBox EFilerLogoWithLink;
        private System.Windows.Forms.PictureBox pictureBox2;
        private System.Windows.Forms.Label EFilerWelcomeMsg;
        private System.Windows.Forms.PictureBox pictureBox4;
        private System.Windows.Forms.Label WebResultError;
        private System.Windows.Forms.Label lblEFilerTitle;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.LinkLabel EFilerWebsiteLinkLabel;
        private System.Windows.Forms.Label lblAppTitle;
        private System.Windows.Forms.Label lblRights;
        private System.Windows.Forms.Label lblOwner;
        private System.Windows.Forms.Label lblReview;
        private System.Windows.Forms.LinkLabel lbLink;
        private System.Windows.Forms.TextBox txtOutFileName;
        private System.Windows.Forms.Label label13;
        private System.Windows.Forms.Label PrintBody;
        private System.Windows.Forms.Label lblTCF;
        private System.Windows.Forms.Label lblPW;
        private System.Windows.Forms.Label lblCAPW;
        private System.Windows.Forms.Label label20;
        private System.Windows.Forms.TextBox txtVerify;
        private System.Windows.Forms.TextBox txtPW;
        private System.Windows.Forms.TextBox txtTCFPath;
        private System.Windows.Forms.Label label64;
        private System.Windows.Forms.TextBox txtPath;
        private System.Windows.Forms.Label label18;
        private System.Windows.Forms.Label label59;
        private System.Windows.Forms.Label label41;
        private System.Windows.Forms.Label lblImportParseError;
        private Crownwood.Magic.Controls.WizardPage EFileNoPWPage;
        private System.Windows.Forms.Label label26;
        private Crownwood.Magic.Controls.WizardPage EFileAlreadyEntered;
        private System.Windows.Forms.Label label27;
        private System.Windows.Forms.Label label28;
        private System.Windows.Forms.Label label29;
        private System.Windows.Forms.LinkLabel linkLabel1;
        private System.Windows.Forms.Label label30;
        private System.Windows.Forms.Label label31;
        private System.Windows.Forms.Label label32;
        private System.Windows.Forms.Label label33;
        private System.Windows.Forms.Label label34;
        private System.Windows.Forms.Label label35;
        private System.Windows.Forms.Label label36;
        private System.Windows.Forms.Label label37;
        private System.Windows.Forms.ListBox lbAlreadyEnteredMessage;
        private Crownwood.Magic.Controls.WizardPage EFileNotLoggedIn;
        private System.Windows.Forms.ProgressBar progressBar1;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.Label lblWhatNext;
        private System.ComponentModel.IContainer components;
        private Crownwood.Magic.Controls.WizardPage EFileStartPage;
        private System.Windows.Forms.Panel SaveDestPanel;
        private System.Windows.Forms.TextBox txtEFileDestinationFileName;
        private System.Windows.Forms.Button btnEFileBrowseDest;
        private System.Windows.Forms.Label label15;
        private System.Windows.Forms.Label label14;
        private System.Windows.Forms.Label label10;
        private Crownwood.Magic.Controls.WizardPage PrinterError;
        private System.Windows.Forms.Label label21;
        private System.Windows.Forms.Panel PrintErrorPanel;
        private System.Windows.Forms.Label label24;
        private System.Windows.Forms.Button btnErrorRetry;
        private System.Windows.Forms.Label label23;
        private System.Windows.Forms.PrintDialog printDialog1;
        private System.Windows.Forms.SaveFileDialog saveFileDialog1;
        private System.Drawing.Printing.PrintDocument printDocument1;
        private System.Windows.Forms.PictureBox pictureBox1;
        private System.Windows.Forms.PictureBox pictureBox6;
        private System.Windows.Forms.PictureBox pictureBox7;
        private System.Windows.Forms.PictureBox pictureBox8;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.PictureBox pictureBox9;
        private System.Windows.Forms.PictureBox pictureBox10;
        private System.Windows.Forms.PictureBox pictureBox11;
        private System.Windows.Forms.PictureBox pictureBox12;
        private System.Windows.Forms.PictureBox pictureBox13;
        private System.Windows.Forms.PictureBox pictureBox14;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.PictureBox PrintPagePictureBox1;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.PictureBox pictureBox16;
        private System.Windows.Forms.PictureBox pictureBox17;
        private System.Windows.Forms.Label label25;
        /// <summary>
        /// The income-too-high page and its control. The control receives the engine and a
        /// selection handler only when the page stays in the wizard.
        /// </summary>
        private Crownwood.Magic.Controls.WizardPage EFilerIncomeTooHighPage;
        private IncomeHightForGST incomeHightForGST1;
        private System.Windows.Forms.GroupBox groupBox120;
        private System.Windows.Forms.SaveFileDialog saveFileDialog2;
        #endregion

        public NetfileWizard(TaxEngineManager engine, TaxProcessor txtProc)
        {
            // Must run first, because the later steps use EFiler_Page_Container,
            // incomeHightForGST1, txtEFileDestinationFileName and label8, which the
            // designer-generated setup creates.
            InitializeComponent();
            m_Processor = txtProc;
            m_Engine = engine;
            sc = new StringCollection();
            sc2 = new StringCollection();
            sc3 = new StringCollection();
            m_Return_Created = false;
            m_Read_Epr = false;
            m_bProgressFlagError = false;
            m_PercentComplete = 0;

            // Reads the primary filer's hidden first-name and last-name fields. Both are needed up
            // front to build the default file name below.
            string fn = m_Engine.GetData("Primary", "fnhidden").ToString();
            string ln = m_Engine.GetData("Primary", "lnhidden").ToString();

            // Removing the page from WizardPages means the wizard never shows it. Otherwise the
            // control gets the engine, and its SelectionMade event is routed to globalAcknowledge.
            if (!IncomeHightForGST.IncomeTooHighApplies(m_Engine))
            {
                EFiler_Page_Container.WizardPages.Remove(EFilerIncomeTooHighPage);
            }
            else
            {
                incomeHightForGST1.TaxEngine = engine;
                incomeHightForGST1.SelectionMade+=new IncomeHightForGST.ProcessSelectionMadeHandler(globalAcknowledge);
            }

            // Each name is cut to at most 8 characters before any cleanup. Spaces and hyphens
            // therefore count toward the limit, so the final name can be shorter than 16
            // characters.
            int StartFirst = fn.Length > 8 ? 8 : fn.Length;
            int StartLast = ln.Length > 8 ? 8 : ln.Length;
            string fln = fn.Substring(0, StartFirst) + ln.Substring(0, StartLast);
            // Example: first name "Abc Defgh" becomes "Abc Defg", and last name "Ij-Kl" stays as
            // it is. Joined, they give "Abc DefgIj-Kl". Stripping spaces and hyphens and
            // uppercasing gives "ABCDEFGIJKL", so the path becomes NetFileSaveDir followed by
            // "ABCDEFGIJKL.epr".
            fln = fln.Replace(" ", "");
            fln = fln.Replace("-", "");
            fln = ApplicationStorage.NetFileSaveDir + fln.ToUpper() + ".epr";

            // Only shown as the default destination; nothing is written to disk at this point.
            txtEFileDestinationFileName.Text = fln;

            // label8 stays visible only when the engine reports linked returns.
            if (!m_Engine.IsLinkedReturns)
                label8.Visible = false;
        }

        /// <summary>
        /// Static table of 29 lines shared by every instance and fixed when the type is
        /// initialized. Only the second entry, index 1, is built from TaxEngineManager.TAX_YEARST,
        /// so it tracks that tax-year constant.
        /// </summary>
        private static string[] s_MessageLines = new string[]
        {
            "",
            "" + TaxEngineManager.TAX_YEARST + "",
            "",
            "",
            "",
            "",
            "",
            "",
            "",
            "",
            "",
            "",
            "",
            "",
            "",
            "",
            "",
            "",
            "",
            "",
            "",
            "",
            "",
            "",
            "",
            "",
            "",
            "",
            ""
        };

        /// <summary>
        /// Alternate table with the same 29-entry layout, with the tax year also at index 1. A
        /// position valid in one table is therefore valid in the other.
        /// </summary>
        private static string[] s_MessageLinesAlt = new string[]
        {
            "",
            "" + TaxEngineManager.TAX_YEARST + "",
            "",
            "",
            "",
            "",
            "",
            "",
            "",
            "",
            "",
            "",
            "",
            "",
            "",
            "",
            "",
            "",
            "",
            "",
            "",
            "",
            "",
            "",
            "",
            "",
            "",
            "",
            ""
        };

        /// <summary>
        /// Standard dispose pattern. The components container is released only on an explicit
        /// Dispose (disposing true), while base.Dispose runs in both cases so the form's own
        /// resources are freed.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }
   }
}
