/*
 * Runs a multi-page wizard that takes the user from a welcome page, through error, warning and
 * review lists, to a summary and a checklist, and then sends the return's form pages to a printer,
 * a print preview or a PDF file. The constructor collects messages and review items from the
 * return data, removes pages that do not apply or tags them to be skipped, and fills the
 * form-selection grids. Wizard_NextClick and Wizard_BackClick then step over every page tagged
 * with the skip marker. SummaryPage_Enter fills the shared pageFiles and pageForms lists, or
 * RebuildPageList does so in custom-selection mode, and Output then drives PrintDocument_PrintPage
 * once per page. PrintDocument_PrintPage keeps its place across calls in pageIndex, firstPage and
 * scoredBarcodePrinted, and Output resets them so that each run starts again at the first page.
 */
using System;
using System.Windows.Forms;
using System.Collections;
using System.Collections.Specialized;
using System.ComponentModel;
using Crownwood.Magic.Controls;
using System.Runtime.InteropServices;
using PdfSharp.Pdf;
using PdfSharp.Drawing;

namespace A
{
    /// <summary>
    /// Wizard that prints, previews or saves the return as PDF.
    /// </summary>
    public sealed class RF : Form
    {
        /// <summary>
        /// Win32 rich edit rectangles are in twips, 1440 per inch, while PrintPageEventArgs bounds
        /// are in hundredths of an inch, so each bound is multiplied by 1440 / 100 = 14.4; a page
        /// 1100 hundredths tall becomes 15840 twips.
        /// </summary>
        private const double TwipsPerHundredthInch = 14.4;
        private const int WM_USER = 1024;
        /// <summary>
        /// Rich edit message that lays out, and optionally renders, a character range onto a device
        /// context; 1081 equals WM_USER (1024) plus 57.
        /// </summary>
        private const int EM_FORMATRANGE = 1081;

        /// <summary>
        /// When set, OutputOptionsPage_Enter shows a notice, and PrintDocument_PrintPage turns the
        /// scored barcodes off and draws a rotated gray watermark over each form page.
        /// </summary>
        private bool demoMode;
        /// <summary>
        /// Declared as IN but cast to GN for every call made on it, so the object passed in must be
        /// a GN at runtime or the cast throws InvalidCastException.
        /// </summary>
        private IN returnData;
        private ZUB engine;
        /// <summary>
        /// Messages shown on the errors page; ErrorsPage_Enter also uses them to decide whether the
        /// checklist option stays available.
        /// </summary>
        private StringCollection errorMessages;
        private StringCollection warningMessages;
        /// <summary>
        /// Elements laid out by ReviewPage_Enter; only elements of type EN are drawn, and any other
        /// element is passed over.
        /// </summary>
        private ArrayList reviewItems;
        private a standardForms;
        private FC returnForms;
        /// <summary>
        /// Folder prefix that PrintDocument_PrintPage joins by plain concatenation with each page
        /// file name when it builds an IH page.
        /// </summary>
        private string formsPath;

        private WizardControl wizard;
        private WizardPage errorsPage;
        private Label welcomeText3Label;
        private Label welcomeText2Label;
        private WizardPage welcomePage;
        private WizardPage summaryPage;
        private Label errorsLabel;
        private ListBox errorsList;
        private WizardPage mailingPage;
        private Label mailingTitleLabel;
        private Label mailingInstructionsLabel;
        private Label mailingAddressTitleLabel;
        private LinkLabel taxCentreLink;
        private Label mailingNoteLabel;
        private Label mailingLine1Label;
        private Label mailingLine2Label;
        private Label mailingLine3Label;
        private Label mailingLine4Label;
        private Label mailingLine5Label;
        private Label mailingLine6Label;
        private Label welcomeText1Label;
        private Label welcomeText4Label;
        private PictureBox errorsIcon;
        private CheckBox printSummaryCheckBox;
        private Label printSummaryLabel;
        private PrintDialog printDialog;
        private System.Drawing.Printing.PrintDocument printDocument;
        private RichTextBox summaryText;
        private System.ComponentModel.IContainer components;
        private GroupBox summaryOptionsGroup;
        private CheckBox showChecklistCheckBox;
        private Label showChecklistLabel;
        private GroupBox welcomeGroup;
        private GroupBox mailingGroup;
        private WizardPage checklistPage;
        private RichTextBox checklistText;
        private RadioButton barcodeYesRadio;
        private RadioButton barcodeNoRadio;
        private Label barcodeQuestionLabel;
        private Label barcodeInfoLabel;
        private WizardPage warningsPage;
        private PictureBox warningsIcon;
        private Label warningsLabel;
        private ListBox warningsList;
        private WizardPage reviewPage;
        private PictureBox reviewIcon;
        private Label reviewLabel;
        private Panel reviewPanel;
        private bool previewOnly;
        private WizardPage verificationPage;
        private JI verificationControl;
        private WizardPage outputOptionsPage;
        private WizardPage formSelectionPage;
        private GroupBox outputGroup;
        private RadioButton previewRadio;
        private RadioButton pdfRadio;
        private RadioButton printRadio;
        private ImageList outputImages;
        private PictureBox previewIcon;
        private PictureBox pdfIcon;
        private PictureBox printIcon;
        private GroupBox selectionGroup;
        private RadioButton allFormsRadio;
        private Label allFormsLabel;
        private RadioButton customSelectionRadio;
        private PictureBox customSelectionIcon;
        private PictureBox allFormsIcon;
        private Label customSelectionLabel;
        private Label pdfLabel;
        private Label printLabel;
        private Label previewLabel;
        private GroupBox availableFormsGroup;
        private DataGridView availableFormsGrid;
        private GroupBox selectedFormsGroup;
        private DataGridView selectedFormsGrid;
        private Button addButton;
        private Button removeButton;
        private DataGridViewTextBoxColumn availableCodeColumn;
        private DataGridViewTextBoxColumn availableDescriptionColumn;
        private DataGridViewTextBoxColumn availableIdColumn;
        private DataGridViewTextBoxColumn selectedCodeColumn;
        private DataGridViewTextBoxColumn selectedDescriptionColumn;
        private DataGridViewTextBoxColumn selectedIdColumn;
        private GroupBox barcodeGroup;
        private WizardPage outputPage;
        private GroupBox outputStatusGroup;
        private Label outputStatusLabel;
        private SaveFileDialog saveFileDialog;
        private DataGridViewTextBoxColumn spareColumn1;
        private DataGridViewTextBoxColumn spareColumn2;
        private DataGridViewTextBoxColumn spareColumn3;
        private DataGridViewTextBoxColumn spareColumn4;
        private DataGridViewTextBoxColumn spareColumn5;
        private DataGridViewTextBoxColumn spareColumn6;
        private Label mailingWarningLabel;
        private LinkLabel mailingHelpLink;
        private LinkLabel welcomeHelpLink;
        private Label welcomeTitleLabel;
        private PictureBox welcomeIcon;
        /// <summary>
        /// Created and docked into the summary page by CreatePrintPreview.
        /// </summary>
        internal PrintPreviewControl printPreview;

        /// <summary>
        /// Page file names in print order; a page's position here is also its index into pageForms.
        /// </summary>
        private StringCollection pageFiles;
        /// <summary>
        /// Next entry of pageFiles to draw; PrintDocument_PrintPage advances it by one per form
        /// page, and the list builders and Output set it back to zero.
        /// </summary>
        private int pageIndex;
        /// <summary>
        /// Form id for each entry of pageFiles, filled in step with it; the six leading standard
        /// pages get -1. The array is allocated with 300 entries each time it is rebuilt.
        /// </summary>
        private int[] pageForms;
        /// <summary>
        /// True before the first page of a run. It lets the printer path put the summary text first
        /// and clears scoredBarcodePrinted, and it is set back to true when a run ends or fails.
        /// </summary>
        private bool firstPage;
        /// <summary>
        /// Records that barcodes were drawn during the current run of pages. It decides which
        /// standard pages are skipped, whether page index 1 gets second-side barcodes and whether
        /// standardForms.WC is applied, and it is cleared after each page whose file lacks the
        /// IK.B(105803) marker.
        /// </summary>
        private bool scoredBarcodePrinted;

        /// <summary>
        /// user32 SendMessage import used here only to send EM_FORMATRANGE to the summary
        /// RichTextBox in YE.
        /// </summary>
        [DllImport("USER32.dll", EntryPoint = "SendMessage")]
        private static extern IntPtr SendMessage(IntPtr hWnd, int msg, IntPtr wp, IntPtr lp);

        /// <summary>
        /// Mirrors the Win32 RECT layout; the fields must keep this order and type because the
        /// struct is copied into unmanaged memory field by field.
        /// </summary>
        private struct Rect
        {
            public int Left;
            public int Top;
            public int Right;
            public int Bottom;
        }

        /// <summary>
        /// Mirrors the Win32 CHARRANGE; Min is the first character to format and Max is the
        /// position just after the last one.
        /// </summary>
        private struct CharRange
        {
            public int Min;
            public int Max;
        }

        /// <summary>
        /// Mirrors the Win32 FORMATRANGE sent with EM_FORMATRANGE: the rendering and target device
        /// contexts, the area to render into, the whole page area and the character range, with
        /// both rectangles in twips.
        /// </summary>
        private struct FormatRange
        {
            public IntPtr Hdc;
            public IntPtr HdcTarget;
            public Rect Rc;
            public Rect RcPage;
            public CharRange Chrg;
        }

        /// <summary>
        /// Gathers everything the wizard needs before it is shown. The message lists are read
        /// before the page tags are set, and pages are removed from the wizard before the grids are
        /// filled. Grid cells are addressed by column name, so the names used here must match the
        /// names set in InitializeComponent.
        /// </summary>
        public RF(ZUB engine, IN returnData, FC returnForms, a standardForms, bool previewOnly)
        {
            //
            // Required for Windows Form Designer support
            //
            this.InitializeComponent();
            this.standardForms = standardForms;
            this.returnForms = returnForms;
            this.returnData = returnData;
            this.engine = engine;
            this.errorMessages = new StringCollection();
            this.warningMessages = new StringCollection();
            this.reviewItems = new ArrayList();

            this.previewOnly = previewOnly;
            if (this.previewOnly)
            {
                this.previewRadio.Checked = true;
            }

            // Zero margins make MarginBounds start at the page edge, and YE then adds its own
            // fixed insets.
            this.printDocument.DefaultPageSettings.Margins.Bottom = 0;
            this.printDocument.DefaultPageSettings.Margins.Top = 0;
            this.printDocument.DefaultPageSettings.Margins.Left = 0;
            this.printDocument.DefaultPageSettings.Margins.Right = 0;

            // The document name shown in the print queue is built from two values read through
            // engine.ME, wrapped in text chosen by the HUB.B comparison.
            if (JE.C == HUB.B)
            {
                this.printDocument.DocumentName = IK.B(113747) + this.engine.ME(IK.B(29015), IK.B(29032)) + IK.B(21967) + this.engine.ME(IK.B(29015), IK.B(29051)) + IK.B(113770);
            }
            else
            {
                this.printDocument.DocumentName = IK.B(113747) + this.engine.ME(IK.B(29015), IK.B(29032)) + IK.B(21967) + this.engine.ME(IK.B(29015), IK.B(29051)) + IK.B(113827);
            }

            // Base folder from QK.B() joined by plain concatenation with a fixed suffix;
            // PrintDocument_PrintPage later appends each page file name in the same way.
            this.formsPath = QK.B() + IK.B(2462);

            // Review items and warnings are read before the ND bracket below, and errors are
            // collected inside it.
            this.reviewItems = ((GN)this.returnData).CG();
            this.warningMessages = ((GN)this.returnData).DG();

            // engine.ND is held true only between EG() and ZF(). PrintDocument_PrintPage repeats
            // the same bracket around its barcode data calls, so each pair must stay together.
            this.engine.ND = true;
            ((GN)this.returnData).EG();
            this.errorMessages = ((GN)this.returnData).BG();
            ((GN)this.returnData).ZF();
            this.engine.ND = false;

            // The verification page is kept only when JI.M accepts the engine. In that case the
            // control receives the engine and reports completion through OnVerificationDone, which
            // turns Next back on.
            if (!JI.M(this.engine))
            {
                this.wizard.WizardPages.Remove(this.verificationPage);
            }
            else
            {
                this.verificationControl.K = engine;
                this.verificationControl.I += this.OnVerificationDone;
            }

            // StringCollection.Remove drops only the first occurrence, so a second copy of
            // XM.G(VM.nK) would remain and keep the errors page in use.
            if (this.errorMessages.Count != 0)
            {
                String blank = XM.G(VM.nK);

                if (this.errorMessages.Contains(blank))
                {
                    this.errorMessages.Remove(blank);
                }
            }

            // Pages with empty lists get the skip marker IK.B(80658) in their Tag, and
            // Wizard_NextClick and Wizard_BackClick step over pages that carry it.
            if (this.errorMessages.Count == 0)
            {
                this.errorsPage.Tag = IK.B(80658);
            }
            if (this.warningMessages.Count == 0)
            {
                this.warningsPage.Tag = IK.B(80658);
            }
            if (this.reviewItems.Count == 0)
            {
                this.reviewPage.Tag = IK.B(80658);
            }

            // Exactly one of mailingPage and outputPage stays in the wizard; each of them produces
            // the output by calling Output from its Enter handler.
            if (PD.Y)
            {
                this.wizard.WizardPages.Remove(this.mailingPage);
            }
            else
            {
                this.wizard.WizardPages.Remove(this.outputPage);
            }

            // allFormsRadio starts checked, so the selection page is removed here;
            // CustomSelectionRadio_CheckedChanged puts it back when custom selection is chosen.
            if (!this.customSelectionRadio.Checked)
            {
                this.wizard.WizardPages.Remove(this.formSelectionPage);
            }

            this.availableFormsGrid.Rows.Clear();
            // Both form sets go into one available grid. The hidden third column carries form.N,
            // which FindInsertIndex, RebuildPageList and ColorRow read back.
            foreach (BH form in standardForms.LC)
            {
                int rowIndex = this.availableFormsGrid.Rows.Add();
                DataGridViewRow row = this.availableFormsGrid.Rows[rowIndex];
                row.Cells[IK.B(94522)].Value = form.R;
                row.Cells[IK.B(55237)].Value = form.Q;
                row.Cells[IK.B(94553)].Value = form.N;
            }

            foreach (BH form in returnForms.LC)
            {
                int rowIndex = this.availableFormsGrid.Rows.Add();
                DataGridViewRow row = this.availableFormsGrid.Rows[rowIndex];
                row.Cells[IK.B(94522)].Value = form.R;
                row.Cells[IK.B(55237)].Value = form.Q;
                row.Cells[IK.B(94553)].Value = form.N;
            }

            this.selectedFormsGrid.Rows.Clear();

            // Sorting on the hidden id column gives the ascending order that FindInsertIndex
            // relies on when rows move between the grids.
            this.availableFormsGrid.Sort(this.availableFormsGrid.Columns[2], ListSortDirection.Ascending);
            this.selectedFormsGrid.Sort(this.selectedFormsGrid.Columns[2], ListSortDirection.Ascending);
        }

        /// <summary>
        /// Static initializers run once, when the type is first used, so the value of ZUB.C spliced
        /// into the second line is fixed at that moment. ChecklistPage_Enter uses this array unless
        /// JE.C equals HUB.B, and a marker at the start of a line turns its bullet off there.
        /// </summary>
        private static string[] ChecklistLines = new string[] {
            IK.B(113860),
            IK.B(114004) + ZUB.C + IK.B(114047),
            IK.B(114211),
            IK.B(114308),
            IK.B(114450),
            IK.B(114487),
            IK.B(114578),
            IK.B(114699),
            IK.B(114806),
            IK.B(115002),
            IK.B(115063),
            IK.B(115263),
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
            IK.B(116759),
            IK.B(116856),
            IK.B(117022),
            IK.B(117238)};

        /// <summary>
        /// Counterpart of ChecklistLines, used when JE.C equals HUB.B; it has the same 29 entries
        /// and the same shape, with ZUB.C spliced into the second line.
        /// </summary>
        private static string[] ChecklistLinesAlternate = new string[] {
            IK.B(117396),
            IK.B(117570) + ZUB.C + IK.B(117625),
            IK.B(117843),
            IK.B(117948),
            IK.B(118088),
            IK.B(118117),
            IK.B(118244),
            IK.B(118351),
            IK.B(118507),
            IK.B(118715),
            IK.B(118834),
            IK.B(119048),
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
            IK.B(121070),
            IK.B(121218),
            IK.B(121366),
            IK.B(121572)};

        void OnVerificationDone(Object sender)
        {
            wizard.EnableNextButton = Crownwood.Magic.Controls.WizardControl.Status.Yes;
        }

        /// <summary>
        /// Builds a quarter-scale, anti-aliased preview control and docks it to fill the summary
        /// page, so the fixed Location has no visible effect.
        /// </summary>
        void CreatePrintPreview()
        {
            printPreview = new PrintPreviewControl();
            printPreview.Location = new System.Drawing.Point(88, 80);
            printPreview.Name = IK.B(89728);
            printPreview.Dock = System.Windows.Forms.DockStyle.Fill;
            printPreview.Zoom = .25;
            printPreview.UseAntiAlias = true;

            this.summaryPage.Controls.Add(printPreview);
        }


        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose( bool disposing ){ if( disposing ){ if (components != null){ components.Dispose();}} base.Dispose( disposing );}

        /// <summary>
        /// Designer-generated layout. Besides building the controls, it wires every page Enter and
        /// Leave handler, the wizard navigation events, the grid add, remove and paint handlers and
        /// the print document events. It also fixes the page order (welcome, output options,
        /// verification, errors, warnings, review, form selection, summary, checklist, mailing,
        /// output) against which the inserts at position 6 in CustomSelectionRadio_CheckedChanged
        /// are counted, and it names the grid columns that the rest of the class uses to look up
        /// cells.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(RF));
            System.Windows.Forms.DataGridViewCellStyle selectedAlternateStyle = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle availableAlternateStyle = new System.Windows.Forms.DataGridViewCellStyle();
            this.wizard = new Crownwood.Magic.Controls.WizardControl();
            this.welcomePage = new Crownwood.Magic.Controls.WizardPage();
            this.welcomeGroup = new System.Windows.Forms.GroupBox();
            this.welcomeHelpLink = new System.Windows.Forms.LinkLabel();
            this.welcomeIcon = new System.Windows.Forms.PictureBox();
            this.welcomeText1Label = new System.Windows.Forms.Label();
            this.welcomeText4Label = new System.Windows.Forms.Label();
            this.welcomeText2Label = new System.Windows.Forms.Label();
            this.welcomeText3Label = new System.Windows.Forms.Label();
            this.welcomeTitleLabel = new System.Windows.Forms.Label();
            this.outputOptionsPage = new Crownwood.Magic.Controls.WizardPage();
            this.selectionGroup = new System.Windows.Forms.GroupBox();
            this.customSelectionIcon = new System.Windows.Forms.PictureBox();
            this.allFormsIcon = new System.Windows.Forms.PictureBox();
            this.customSelectionLabel = new System.Windows.Forms.Label();
            this.customSelectionRadio = new System.Windows.Forms.RadioButton();
            this.allFormsLabel = new System.Windows.Forms.Label();
            this.allFormsRadio = new System.Windows.Forms.RadioButton();
            this.outputGroup = new System.Windows.Forms.GroupBox();
            this.pdfLabel = new System.Windows.Forms.Label();
            this.printLabel = new System.Windows.Forms.Label();
            this.previewLabel = new System.Windows.Forms.Label();
            this.pdfIcon = new System.Windows.Forms.PictureBox();
            this.printIcon = new System.Windows.Forms.PictureBox();
            this.previewIcon = new System.Windows.Forms.PictureBox();
            this.pdfRadio = new System.Windows.Forms.RadioButton();
            this.printRadio = new System.Windows.Forms.RadioButton();
            this.previewRadio = new System.Windows.Forms.RadioButton();
            this.verificationPage = new Crownwood.Magic.Controls.WizardPage();
            this.verificationControl = new JI();
            this.errorsPage = new Crownwood.Magic.Controls.WizardPage();
            this.errorsIcon = new System.Windows.Forms.PictureBox();
            this.errorsList = new System.Windows.Forms.ListBox();
            this.errorsLabel = new System.Windows.Forms.Label();
            this.warningsPage = new Crownwood.Magic.Controls.WizardPage();
            this.warningsIcon = new System.Windows.Forms.PictureBox();
            this.warningsList = new System.Windows.Forms.ListBox();
            this.warningsLabel = new System.Windows.Forms.Label();
            this.reviewPage = new Crownwood.Magic.Controls.WizardPage();
            this.reviewIcon = new System.Windows.Forms.PictureBox();
            this.reviewLabel = new System.Windows.Forms.Label();
            this.reviewPanel = new System.Windows.Forms.Panel();
            this.formSelectionPage = new Crownwood.Magic.Controls.WizardPage();
            this.removeButton = new System.Windows.Forms.Button();
            this.addButton = new System.Windows.Forms.Button();
            this.selectedFormsGroup = new System.Windows.Forms.GroupBox();
            this.selectedFormsGrid = new System.Windows.Forms.DataGridView();
            this.selectedCodeColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.selectedDescriptionColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.selectedIdColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.availableFormsGroup = new System.Windows.Forms.GroupBox();
            this.availableFormsGrid = new System.Windows.Forms.DataGridView();
            this.availableCodeColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.availableDescriptionColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.availableIdColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.summaryPage = new Crownwood.Magic.Controls.WizardPage();
            this.summaryText = new System.Windows.Forms.RichTextBox();
            this.summaryOptionsGroup = new System.Windows.Forms.GroupBox();
            this.showChecklistLabel = new System.Windows.Forms.Label();
            this.showChecklistCheckBox = new System.Windows.Forms.CheckBox();
            this.printSummaryLabel = new System.Windows.Forms.Label();
            this.printSummaryCheckBox = new System.Windows.Forms.CheckBox();
            this.checklistPage = new Crownwood.Magic.Controls.WizardPage();
            this.barcodeGroup = new System.Windows.Forms.GroupBox();
            this.barcodeQuestionLabel = new System.Windows.Forms.Label();
            this.barcodeYesRadio = new System.Windows.Forms.RadioButton();
            this.barcodeInfoLabel = new System.Windows.Forms.Label();
            this.barcodeNoRadio = new System.Windows.Forms.RadioButton();
            this.checklistText = new System.Windows.Forms.RichTextBox();
            this.mailingPage = new Crownwood.Magic.Controls.WizardPage();
            this.mailingGroup = new System.Windows.Forms.GroupBox();
            this.mailingHelpLink = new System.Windows.Forms.LinkLabel();
            this.mailingWarningLabel = new System.Windows.Forms.Label();
            this.taxCentreLink = new System.Windows.Forms.LinkLabel();
            this.mailingLine4Label = new System.Windows.Forms.Label();
            this.mailingInstructionsLabel = new System.Windows.Forms.Label();
            this.mailingLine6Label = new System.Windows.Forms.Label();
            this.mailingLine5Label = new System.Windows.Forms.Label();
            this.mailingLine3Label = new System.Windows.Forms.Label();
            this.mailingLine2Label = new System.Windows.Forms.Label();
            this.mailingLine1Label = new System.Windows.Forms.Label();
            this.mailingNoteLabel = new System.Windows.Forms.Label();
            this.mailingAddressTitleLabel = new System.Windows.Forms.Label();
            this.mailingTitleLabel = new System.Windows.Forms.Label();
            this.outputPage = new Crownwood.Magic.Controls.WizardPage();
            this.outputStatusGroup = new System.Windows.Forms.GroupBox();
            this.outputStatusLabel = new System.Windows.Forms.Label();
            this.printDialog = new System.Windows.Forms.PrintDialog();
            this.printDocument = new System.Drawing.Printing.PrintDocument();
            this.outputImages = new System.Windows.Forms.ImageList(this.components);
            this.saveFileDialog = new System.Windows.Forms.SaveFileDialog();
            this.spareColumn1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.spareColumn2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.spareColumn3 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.spareColumn4 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.spareColumn5 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.spareColumn6 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.welcomePage.SuspendLayout();
            this.welcomeGroup.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.welcomeIcon)).BeginInit();
            this.outputOptionsPage.SuspendLayout();
            this.selectionGroup.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.customSelectionIcon)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.allFormsIcon)).BeginInit();
            this.outputGroup.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pdfIcon)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.printIcon)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.previewIcon)).BeginInit();
            this.verificationPage.SuspendLayout();
            this.errorsPage.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.errorsIcon)).BeginInit();
            this.warningsPage.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.warningsIcon)).BeginInit();
            this.reviewPage.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.reviewIcon)).BeginInit();
            this.formSelectionPage.SuspendLayout();
            this.selectedFormsGroup.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.selectedFormsGrid)).BeginInit();
            this.availableFormsGroup.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.availableFormsGrid)).BeginInit();
            this.summaryPage.SuspendLayout();
            this.summaryOptionsGroup.SuspendLayout();
            this.checklistPage.SuspendLayout();
            this.barcodeGroup.SuspendLayout();
            this.mailingPage.SuspendLayout();
            this.mailingGroup.SuspendLayout();
            this.outputPage.SuspendLayout();
            this.outputStatusGroup.SuspendLayout();
            this.SuspendLayout();
            // 
            // wizard
            // 
            this.wizard.BackColor = System.Drawing.SystemColors.Window;
            this.wizard.Dock = System.Windows.Forms.DockStyle.Fill;
            this.wizard.Location = new System.Drawing.Point(0, 0);
            this.wizard.Name = IK.B(89769);
            this.wizard.Picture = ((System.Drawing.Image)(resources.GetObject(IK.B(89800))));
            this.wizard.SelectedIndex = 0;
            this.wizard.Size = new System.Drawing.Size(640, 574);
            this.wizard.TabIndex = 0;
            this.wizard.Title = IK.B(89847);
            this.wizard.WizardPages.AddRange(new Crownwood.Magic.Controls.WizardPage[] {
            this.welcomePage,
            this.outputOptionsPage,
            this.verificationPage,
            this.errorsPage,
            this.warningsPage,
            this.reviewPage,
            this.formSelectionPage,
            this.summaryPage,
            this.checklistPage,
            this.mailingPage,
            this.outputPage});
            this.wizard.Leave += new System.EventHandler(this.Wizard_Leave);
            this.wizard.Enter += new System.EventHandler(this.Wizard_Enter);
            this.wizard.CancelClick += new System.EventHandler(this.Wizard_CancelClick);
            this.wizard.NextClick += new System.ComponentModel.CancelEventHandler(this.Wizard_NextClick);
            this.wizard.BackClick += new System.ComponentModel.CancelEventHandler(this.Wizard_BackClick);
            this.wizard.FinishClick += new System.EventHandler(this.Wizard_FinishClick);
            // 
            // welcomePage
            // 
            this.welcomePage.CaptionTitle = IK.B(14202);
            this.welcomePage.Controls.Add(this.welcomeGroup);
            this.welcomePage.FullPage = false;
            this.welcomePage.Location = new System.Drawing.Point(0, 0);
            this.welcomePage.Name = IK.B(89872);
            this.welcomePage.Size = new System.Drawing.Size(640, 445);
            this.welcomePage.SubTitle = IK.B(89903);
            this.welcomePage.TabIndex = 3;
            this.welcomePage.Title = "";
            this.welcomePage.Leave += new System.EventHandler(this.WelcomePage_Leave);
            // 
            // welcomeGroup
            // 
            this.welcomeGroup.Controls.Add(this.welcomeHelpLink);
            this.welcomeGroup.Controls.Add(this.welcomeIcon);
            this.welcomeGroup.Controls.Add(this.welcomeText1Label);
            this.welcomeGroup.Controls.Add(this.welcomeText4Label);
            this.welcomeGroup.Controls.Add(this.welcomeText2Label);
            this.welcomeGroup.Controls.Add(this.welcomeText3Label);
            this.welcomeGroup.Controls.Add(this.welcomeTitleLabel);
            this.welcomeGroup.Location = new System.Drawing.Point(24, 16);
            this.welcomeGroup.Name = IK.B(13255);
            this.welcomeGroup.Size = new System.Drawing.Size(592, 408);
            this.welcomeGroup.TabIndex = 15;
            this.welcomeGroup.TabStop = false;
            // 
            // welcomeHelpLink
            // 
            this.welcomeHelpLink.AutoSize = true;
            this.welcomeHelpLink.Font = new System.Drawing.Font(IK.B(323), 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.welcomeHelpLink.Location = new System.Drawing.Point(60, 70);
            this.welcomeHelpLink.Name = IK.B(89940);
            this.welcomeHelpLink.Size = new System.Drawing.Size(299, 15);
            this.welcomeHelpLink.TabIndex = 60;
            this.welcomeHelpLink.TabStop = true;
            this.welcomeHelpLink.Text = IK.B(89969);
            this.welcomeHelpLink.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.WelcomeHelpLink_LinkClicked);
            // 
            // welcomeIcon
            // 
            this.welcomeIcon.Image = ((System.Drawing.Image)(resources.GetObject(IK.B(90066))));
            this.welcomeIcon.Location = new System.Drawing.Point(6, 19);
            this.welcomeIcon.Name = IK.B(90103);
            this.welcomeIcon.Size = new System.Drawing.Size(48, 57);
            this.welcomeIcon.TabIndex = 58;
            this.welcomeIcon.TabStop = false;
            // 
            // welcomeText1Label
            // 
            this.welcomeText1Label.Font = new System.Drawing.Font(IK.B(323), 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.welcomeText1Label.ForeColor = System.Drawing.Color.Blue;
            this.welcomeText1Label.Location = new System.Drawing.Point(60, 106);
            this.welcomeText1Label.Name = IK.B(7130);
            this.welcomeText1Label.Size = new System.Drawing.Size(488, 48);
            this.welcomeText1Label.TabIndex = 13;
            this.welcomeText1Label.Text = IK.B(90128);
            // 
            // welcomeText4Label
            // 
            this.welcomeText4Label.Font = new System.Drawing.Font(IK.B(323), 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.welcomeText4Label.ForeColor = System.Drawing.Color.Blue;
            this.welcomeText4Label.Location = new System.Drawing.Point(60, 315);
            this.welcomeText4Label.Name = IK.B(7183);
            this.welcomeText4Label.Size = new System.Drawing.Size(488, 72);
            this.welcomeText4Label.TabIndex = 14;
            this.welcomeText4Label.Text = IK.B(90332);
            // 
            // welcomeText2Label
            // 
            this.welcomeText2Label.Font = new System.Drawing.Font(IK.B(323), 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.welcomeText2Label.ForeColor = System.Drawing.Color.Blue;
            this.welcomeText2Label.Location = new System.Drawing.Point(60, 170);
            this.welcomeText2Label.Name = IK.B(5224);
            this.welcomeText2Label.Size = new System.Drawing.Size(488, 48);
            this.welcomeText2Label.TabIndex = 11;
            this.welcomeText2Label.Text = IK.B(90694);
            // 
            // welcomeText3Label
            // 
            this.welcomeText3Label.Font = new System.Drawing.Font(IK.B(323), 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.welcomeText3Label.ForeColor = System.Drawing.Color.Blue;
            this.welcomeText3Label.Location = new System.Drawing.Point(60, 243);
            this.welcomeText3Label.Name = IK.B(7515);
            this.welcomeText3Label.Size = new System.Drawing.Size(488, 72);
            this.welcomeText3Label.TabIndex = 12;
            this.welcomeText3Label.Text = IK.B(91024);
            // 
            // welcomeTitleLabel
            // 
            this.welcomeTitleLabel.Font = new System.Drawing.Font(IK.B(323), 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.welcomeTitleLabel.ForeColor = System.Drawing.Color.Blue;
            this.welcomeTitleLabel.Location = new System.Drawing.Point(60, 19);
            this.welcomeTitleLabel.Name = IK.B(91184);
            this.welcomeTitleLabel.Size = new System.Drawing.Size(514, 57);
            this.welcomeTitleLabel.TabIndex = 59;
            this.welcomeTitleLabel.Text = IK.B(91199);
            // 
            // outputOptionsPage
            // 
            this.outputOptionsPage.CaptionTitle = IK.B(14202);
            this.outputOptionsPage.Controls.Add(this.selectionGroup);
            this.outputOptionsPage.Controls.Add(this.outputGroup);
            this.outputOptionsPage.FullPage = false;
            this.outputOptionsPage.Location = new System.Drawing.Point(0, 0);
            this.outputOptionsPage.Name = IK.B(91475);
            this.outputOptionsPage.Selected = false;
            this.outputOptionsPage.Size = new System.Drawing.Size(640, 445);
            this.outputOptionsPage.SubTitle = IK.B(91498);
            this.outputOptionsPage.TabIndex = 16;
            this.outputOptionsPage.Enter += new System.EventHandler(this.OutputOptionsPage_Enter);
            // 
            // selectionGroup
            // 
            this.selectionGroup.Controls.Add(this.customSelectionIcon);
            this.selectionGroup.Controls.Add(this.allFormsIcon);
            this.selectionGroup.Controls.Add(this.customSelectionLabel);
            this.selectionGroup.Controls.Add(this.customSelectionRadio);
            this.selectionGroup.Controls.Add(this.allFormsLabel);
            this.selectionGroup.Controls.Add(this.allFormsRadio);
            this.selectionGroup.ForeColor = System.Drawing.Color.Blue;
            this.selectionGroup.Location = new System.Drawing.Point(23, 271);
            this.selectionGroup.Name = IK.B(19453);
            this.selectionGroup.Size = new System.Drawing.Size(594, 158);
            this.selectionGroup.TabIndex = 1;
            this.selectionGroup.TabStop = false;
            this.selectionGroup.Text = IK.B(91553);
            this.selectionGroup.Enter += new System.EventHandler(this.SelectionGroup_Enter);
            // 
            // customSelectionIcon
            // 
            this.customSelectionIcon.Image = ((System.Drawing.Image)(resources.GetObject(IK.B(91610))));
            this.customSelectionIcon.Location = new System.Drawing.Point(15, 96);
            this.customSelectionIcon.Name = IK.B(8415);
            this.customSelectionIcon.Size = new System.Drawing.Size(32, 32);
            this.customSelectionIcon.TabIndex = 5;
            this.customSelectionIcon.TabStop = false;
            // 
            // allFormsIcon
            // 
            this.allFormsIcon.Image = ((System.Drawing.Image)(resources.GetObject(IK.B(91645))));
            this.allFormsIcon.Location = new System.Drawing.Point(15, 32);
            this.allFormsIcon.Name = IK.B(6867);
            this.allFormsIcon.Size = new System.Drawing.Size(32, 32);
            this.allFormsIcon.TabIndex = 4;
            this.allFormsIcon.TabStop = false;
            // 
            // customSelectionLabel
            // 
            this.customSelectionLabel.Location = new System.Drawing.Point(213, 109);
            this.customSelectionLabel.Name = IK.B(6502);
            this.customSelectionLabel.Size = new System.Drawing.Size(350, 46);
            this.customSelectionLabel.TabIndex = 3;
            this.customSelectionLabel.Text = IK.B(91680);
            // 
            // customSelectionRadio
            // 
            this.customSelectionRadio.AutoSize = true;
            this.customSelectionRadio.Font = new System.Drawing.Font(IK.B(323), 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.customSelectionRadio.Location = new System.Drawing.Point(64, 109);
            this.customSelectionRadio.Name = IK.B(92006);
            this.customSelectionRadio.Size = new System.Drawing.Size(110, 19);
            this.customSelectionRadio.TabIndex = 2;
            this.customSelectionRadio.Text = IK.B(92033);
            this.customSelectionRadio.UseVisualStyleBackColor = true;
            this.customSelectionRadio.CheckedChanged += new System.EventHandler(this.CustomSelectionRadio_CheckedChanged);
            // 
            // allFormsLabel
            // 
            this.allFormsLabel.Location = new System.Drawing.Point(213, 45);
            this.allFormsLabel.Name = IK.B(6517);
            this.allFormsLabel.Size = new System.Drawing.Size(350, 50);
            this.allFormsLabel.TabIndex = 1;
            this.allFormsLabel.Text = IK.B(92062);
            // 
            // allFormsRadio
            // 
            this.allFormsRadio.AutoSize = true;
            this.allFormsRadio.Checked = true;
            this.allFormsRadio.Font = new System.Drawing.Font(IK.B(323), 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.allFormsRadio.Location = new System.Drawing.Point(64, 45);
            this.allFormsRadio.Name = IK.B(92334);
            this.allFormsRadio.Size = new System.Drawing.Size(118, 19);
            this.allFormsRadio.TabIndex = 0;
            this.allFormsRadio.TabStop = true;
            this.allFormsRadio.Text = IK.B(92357);
            this.allFormsRadio.UseVisualStyleBackColor = true;
            // 
            // outputGroup
            // 
            this.outputGroup.Controls.Add(this.pdfLabel);
            this.outputGroup.Controls.Add(this.printLabel);
            this.outputGroup.Controls.Add(this.previewLabel);
            this.outputGroup.Controls.Add(this.pdfIcon);
            this.outputGroup.Controls.Add(this.printIcon);
            this.outputGroup.Controls.Add(this.previewIcon);
            this.outputGroup.Controls.Add(this.pdfRadio);
            this.outputGroup.Controls.Add(this.printRadio);
            this.outputGroup.Controls.Add(this.previewRadio);
            this.outputGroup.ForeColor = System.Drawing.Color.Blue;
            this.outputGroup.Location = new System.Drawing.Point(23, 32);
            this.outputGroup.Name = IK.B(92388);
            this.outputGroup.Size = new System.Drawing.Size(594, 203);
            this.outputGroup.TabIndex = 0;
            this.outputGroup.TabStop = false;
            this.outputGroup.Text = IK.B(92407);
            // 
            // pdfLabel
            // 
            this.pdfLabel.Location = new System.Drawing.Point(213, 162);
            this.pdfLabel.Name = IK.B(7944);
            this.pdfLabel.Size = new System.Drawing.Size(365, 36);
            this.pdfLabel.TabIndex = 8;
            this.pdfLabel.Text = IK.B(92480);
            // 
            // printLabel
            // 
            this.printLabel.Location = new System.Drawing.Point(210, 48);
            this.printLabel.Name = IK.B(6466);
            this.printLabel.Size = new System.Drawing.Size(368, 36);
            this.printLabel.TabIndex = 7;
            this.printLabel.Text = IK.B(92622);
            // 
            // previewLabel
            // 
            this.previewLabel.Location = new System.Drawing.Point(213, 111);
            this.previewLabel.Name = IK.B(6484);
            this.previewLabel.Size = new System.Drawing.Size(365, 37);
            this.previewLabel.TabIndex = 6;
            this.previewLabel.Text = IK.B(92814);
            // 
            // pdfIcon
            // 
            this.pdfIcon.Image = ((System.Drawing.Image)(resources.GetObject(IK.B(92968))));
            this.pdfIcon.Location = new System.Drawing.Point(15, 155);
            this.pdfIcon.Name = IK.B(6913);
            this.pdfIcon.Size = new System.Drawing.Size(32, 32);
            this.pdfIcon.TabIndex = 5;
            this.pdfIcon.TabStop = false;
            // 
            // printIcon
            // 
            this.printIcon.Image = ((System.Drawing.Image)(resources.GetObject(IK.B(93003))));
            this.printIcon.Location = new System.Drawing.Point(15, 40);
            this.printIcon.Name = IK.B(6936);
            this.printIcon.Size = new System.Drawing.Size(32, 32);
            this.printIcon.TabIndex = 4;
            this.printIcon.TabStop = false;
            // 
            // previewIcon
            // 
            this.previewIcon.Image = ((System.Drawing.Image)(resources.GetObject(IK.B(93038))));
            this.previewIcon.Location = new System.Drawing.Point(15, 96);
            this.previewIcon.Name = IK.B(6959);
            this.previewIcon.Size = new System.Drawing.Size(32, 32);
            this.previewIcon.TabIndex = 3;
            this.previewIcon.TabStop = false;
            // 
            // pdfRadio
            // 
            this.pdfRadio.AutoSize = true;
            this.pdfRadio.Font = new System.Drawing.Font(IK.B(323), 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.pdfRadio.Location = new System.Drawing.Point(64, 162);
            this.pdfRadio.Name = IK.B(93073);
            this.pdfRadio.Size = new System.Drawing.Size(117, 19);
            this.pdfRadio.TabIndex = 2;
            this.pdfRadio.Text = IK.B(39184);
            this.pdfRadio.UseVisualStyleBackColor = true;
            // 
            // printRadio
            // 
            this.printRadio.AutoSize = true;
            this.printRadio.Checked = true;
            this.printRadio.Font = new System.Drawing.Font(IK.B(323), 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.printRadio.ImageAlign = System.Drawing.ContentAlignment.TopLeft;
            this.printRadio.ImageIndex = 0;
            this.printRadio.Location = new System.Drawing.Point(64, 46);
            this.printRadio.Name = IK.B(93092);
            this.printRadio.Size = new System.Drawing.Size(52, 19);
            this.printRadio.TabIndex = 1;
            this.printRadio.TabStop = true;
            this.printRadio.Text = IK.B(61946);
            this.printRadio.UseVisualStyleBackColor = true;
            // 
            // previewRadio
            // 
            this.previewRadio.AutoSize = true;
            this.previewRadio.Font = new System.Drawing.Font(IK.B(323), 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.previewRadio.Location = new System.Drawing.Point(64, 105);
            this.previewRadio.Name = IK.B(93115);
            this.previewRadio.Size = new System.Drawing.Size(97, 19);
            this.previewRadio.TabIndex = 0;
            this.previewRadio.Text = IK.B(93140);
            this.previewRadio.UseVisualStyleBackColor = true;
            this.previewRadio.CheckedChanged += new System.EventHandler(this.PreviewRadio_CheckedChanged);
            // 
            // verificationPage
            // 
            this.verificationPage.CaptionTitle = IK.B(14202);
            this.verificationPage.Controls.Add(this.verificationControl);
            this.verificationPage.FullPage = false;
            this.verificationPage.Location = new System.Drawing.Point(0, 0);
            this.verificationPage.Name = IK.B(93165);
            this.verificationPage.Selected = false;
            this.verificationPage.Size = new System.Drawing.Size(640, 445);
            this.verificationPage.SubTitle = IK.B(93204);
            this.verificationPage.TabIndex = 15;
            this.verificationPage.Enter += new System.EventHandler(this.VerificationPage_Enter);
            // 
            // verificationControl
            // 
            this.verificationControl.Location = new System.Drawing.Point(6, 14);
            this.verificationControl.Name = IK.B(93251);
            this.verificationControl.Size = new System.Drawing.Size(631, 409);
            this.verificationControl.TabIndex = 0;
            // 
            // errorsPage
            // 
            this.errorsPage.CaptionTitle = IK.B(14202);
            this.errorsPage.Controls.Add(this.errorsIcon);
            this.errorsPage.Controls.Add(this.errorsList);
            this.errorsPage.Controls.Add(this.errorsLabel);
            this.errorsPage.FullPage = false;
            this.errorsPage.Location = new System.Drawing.Point(0, 0);
            this.errorsPage.Name = IK.B(93288);
            this.errorsPage.Selected = false;
            this.errorsPage.Size = new System.Drawing.Size(640, 445);
            this.errorsPage.SubTitle = IK.B(93309);
            this.errorsPage.TabIndex = 6;
            this.errorsPage.Leave += new System.EventHandler(this.ErrorsPage_Leave);
            this.errorsPage.Enter += new System.EventHandler(this.ErrorsPage_Enter);
            // 
            // errorsIcon
            // 
            this.errorsIcon.Image = ((System.Drawing.Image)(resources.GetObject(IK.B(45573))));
            this.errorsIcon.Location = new System.Drawing.Point(8, 16);
            this.errorsIcon.Name = IK.B(7005);
            this.errorsIcon.Size = new System.Drawing.Size(32, 32);
            this.errorsIcon.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.errorsIcon.TabIndex = 18;
            this.errorsIcon.TabStop = false;
            // 
            // errorsList
            // 
            this.errorsList.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.errorsList.BackColor = System.Drawing.SystemColors.Window;
            this.errorsList.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.errorsList.Font = new System.Drawing.Font(IK.B(323), 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.errorsList.ForeColor = System.Drawing.SystemColors.WindowText;
            this.errorsList.ItemHeight = 16;
            this.errorsList.Location = new System.Drawing.Point(16, 72);
            this.errorsList.Name = IK.B(93334);
            this.errorsList.SelectionMode = System.Windows.Forms.SelectionMode.None;
            this.errorsList.Size = new System.Drawing.Size(608, 354);
            this.errorsList.TabIndex = 3;
            // 
            // errorsLabel
            // 
            this.errorsLabel.Font = new System.Drawing.Font(IK.B(323), 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.errorsLabel.ForeColor = System.Drawing.Color.Blue;
            this.errorsLabel.Location = new System.Drawing.Point(56, 8);
            this.errorsLabel.Name = IK.B(6547);
            this.errorsLabel.Size = new System.Drawing.Size(552, 64);
            this.errorsLabel.TabIndex = 17;
            this.errorsLabel.Text = resources.GetString(IK.B(93353));
            // 
            // warningsPage
            // 
            this.warningsPage.CaptionTitle = IK.B(14202);
            this.warningsPage.Controls.Add(this.warningsIcon);
            this.warningsPage.Controls.Add(this.warningsList);
            this.warningsPage.Controls.Add(this.warningsLabel);
            this.warningsPage.FullPage = false;
            this.warningsPage.Location = new System.Drawing.Point(0, 0);
            this.warningsPage.Name = IK.B(14367);
            this.warningsPage.Selected = false;
            this.warningsPage.Size = new System.Drawing.Size(640, 445);
            this.warningsPage.SubTitle = IK.B(93376);
            this.warningsPage.TabIndex = 13;
            this.warningsPage.Leave += new System.EventHandler(this.WarningsPage_Leave);
            this.warningsPage.Enter += new System.EventHandler(this.WarningsPage_Enter);
            // 
            // warningsIcon
            // 
            this.warningsIcon.Image = ((System.Drawing.Image)(resources.GetObject(IK.B(93405))));
            this.warningsIcon.Location = new System.Drawing.Point(12, 21);
            this.warningsIcon.Name = IK.B(6982);
            this.warningsIcon.Size = new System.Drawing.Size(32, 32);
            this.warningsIcon.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.warningsIcon.TabIndex = 21;
            this.warningsIcon.TabStop = false;
            // 
            // warningsList
            // 
            this.warningsList.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.warningsList.BackColor = System.Drawing.SystemColors.Window;
            this.warningsList.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.warningsList.Font = new System.Drawing.Font(IK.B(323), 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.warningsList.ForeColor = System.Drawing.SystemColors.WindowText;
            this.warningsList.ItemHeight = 16;
            this.warningsList.Location = new System.Drawing.Point(20, 77);
            this.warningsList.Name = IK.B(93440);
            this.warningsList.SelectionMode = System.Windows.Forms.SelectionMode.None;
            this.warningsList.Size = new System.Drawing.Size(604, 354);
            this.warningsList.TabIndex = 19;
            // 
            // warningsLabel
            // 
            this.warningsLabel.Font = new System.Drawing.Font(IK.B(323), 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.warningsLabel.ForeColor = System.Drawing.Color.Blue;
            this.warningsLabel.Location = new System.Drawing.Point(60, 13);
            this.warningsLabel.Name = IK.B(6532);
            this.warningsLabel.Size = new System.Drawing.Size(552, 64);
            this.warningsLabel.TabIndex = 20;
            this.warningsLabel.Text = IK.B(93463);
            // 
            // reviewPage
            // 
            this.reviewPage.CaptionTitle = IK.B(14202);
            this.reviewPage.Controls.Add(this.reviewIcon);
            this.reviewPage.Controls.Add(this.reviewLabel);
            this.reviewPage.Controls.Add(this.reviewPanel);
            this.reviewPage.FullPage = false;
            this.reviewPage.Location = new System.Drawing.Point(0, 0);
            this.reviewPage.Name = IK.B(93755);
            this.reviewPage.Selected = false;
            this.reviewPage.Size = new System.Drawing.Size(640, 445);
            this.reviewPage.SubTitle = IK.B(93776);
            this.reviewPage.TabIndex = 14;
            this.reviewPage.Leave += new System.EventHandler(this.ReviewPage_Leave);
            this.reviewPage.Enter += new System.EventHandler(this.ReviewPage_Enter);
            // 
            // reviewIcon
            // 
            this.reviewIcon.Image = ((System.Drawing.Image)(resources.GetObject(IK.B(93851))));
            this.reviewIcon.Location = new System.Drawing.Point(4, 10);
            this.reviewIcon.Name = IK.B(6890);
            this.reviewIcon.Size = new System.Drawing.Size(32, 40);
            this.reviewIcon.TabIndex = 22;
            this.reviewIcon.TabStop = false;
            // 
            // reviewLabel
            // 
            this.reviewLabel.Font = new System.Drawing.Font(IK.B(323), 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.reviewLabel.ForeColor = System.Drawing.Color.Blue;
            this.reviewLabel.Location = new System.Drawing.Point(44, 10);
            this.reviewLabel.Name = IK.B(93886);
            this.reviewLabel.Size = new System.Drawing.Size(592, 48);
            this.reviewLabel.TabIndex = 21;
            this.reviewLabel.Text = IK.B(93901);
            // 
            // reviewPanel
            // 
            this.reviewPanel.AutoScroll = true;
            this.reviewPanel.BackColor = System.Drawing.SystemColors.Window;
            this.reviewPanel.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.reviewPanel.Location = new System.Drawing.Point(20, 66);
            this.reviewPanel.Name = IK.B(94249);
            this.reviewPanel.Size = new System.Drawing.Size(608, 368);
            this.reviewPanel.TabIndex = 20;
            // 
            // formSelectionPage
            // 
            this.formSelectionPage.CaptionTitle = IK.B(14202);
            this.formSelectionPage.Controls.Add(this.removeButton);
            this.formSelectionPage.Controls.Add(this.addButton);
            this.formSelectionPage.Controls.Add(this.selectedFormsGroup);
            this.formSelectionPage.Controls.Add(this.availableFormsGroup);
            this.formSelectionPage.FullPage = false;
            this.formSelectionPage.Location = new System.Drawing.Point(0, 0);
            this.formSelectionPage.Name = IK.B(94272);
            this.formSelectionPage.Selected = false;
            this.formSelectionPage.Size = new System.Drawing.Size(640, 445);
            this.formSelectionPage.SubTitle = IK.B(94307);
            this.formSelectionPage.TabIndex = 17;
            // 
            // removeButton
            // 
            this.removeButton.Image = ((System.Drawing.Image)(resources.GetObject(IK.B(94390))));
            this.removeButton.Location = new System.Drawing.Point(296, 246);
            this.removeButton.Name = IK.B(94413);
            this.removeButton.Size = new System.Drawing.Size(46, 46);
            this.removeButton.TabIndex = 3;
            this.removeButton.UseVisualStyleBackColor = true;
            this.removeButton.Click += new System.EventHandler(this.RemoveButton_Click);
            // 
            // addButton
            // 
            this.addButton.Image = ((System.Drawing.Image)(resources.GetObject(IK.B(94424))));
            this.addButton.Location = new System.Drawing.Point(296, 171);
            this.addButton.Name = IK.B(17669);
            this.addButton.Size = new System.Drawing.Size(46, 46);
            this.addButton.TabIndex = 2;
            this.addButton.UseVisualStyleBackColor = true;
            this.addButton.Click += new System.EventHandler(this.AddButton_Click);
            // 
            // selectedFormsGroup
            // 
            this.selectedFormsGroup.Controls.Add(this.selectedFormsGrid);
            this.selectedFormsGroup.ForeColor = System.Drawing.Color.Blue;
            this.selectedFormsGroup.Location = new System.Drawing.Point(348, 12);
            this.selectedFormsGroup.Name = IK.B(94449);
            this.selectedFormsGroup.Size = new System.Drawing.Size(280, 430);
            this.selectedFormsGroup.TabIndex = 1;
            this.selectedFormsGroup.TabStop = false;
            this.selectedFormsGroup.Text = IK.B(94466);
            // 
            // selectedFormsGrid
            // 
            this.selectedFormsGrid.AllowUserToAddRows = false;
            selectedAlternateStyle.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
            this.selectedFormsGrid.AlternatingRowsDefaultCellStyle = selectedAlternateStyle;
            this.selectedFormsGrid.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.selectedFormsGrid.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.selectedCodeColumn,
            this.selectedDescriptionColumn,
            this.selectedIdColumn});
            this.selectedFormsGrid.EditMode = System.Windows.Forms.DataGridViewEditMode.EditProgrammatically;
            this.selectedFormsGrid.Location = new System.Drawing.Point(5, 30);
            this.selectedFormsGrid.Name = IK.B(94495);
            this.selectedFormsGrid.RowHeadersVisible = false;
            this.selectedFormsGrid.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.selectedFormsGrid.Size = new System.Drawing.Size(270, 394);
            this.selectedFormsGrid.TabIndex = 0;
            this.selectedFormsGrid.DoubleClick += new System.EventHandler(this.SelectedFormsGrid_DoubleClick);
            this.selectedFormsGrid.CellPainting += new System.Windows.Forms.DataGridViewCellPaintingEventHandler(this.FormsGrid_CellPainting);
            // 
            // selectedCodeColumn
            // 
            this.selectedCodeColumn.HeaderText = IK.B(94522);
            this.selectedCodeColumn.Name = IK.B(94531);
            this.selectedCodeColumn.Width = 110;
            // 
            // selectedDescriptionColumn
            // 
            this.selectedDescriptionColumn.HeaderText = IK.B(80127);
            this.selectedDescriptionColumn.Name = IK.B(94542);
            this.selectedDescriptionColumn.Width = 310;
            // 
            // selectedIdColumn
            // 
            this.selectedIdColumn.HeaderText = IK.B(94553);
            this.selectedIdColumn.Name = IK.B(94558);
            this.selectedIdColumn.Visible = false;
            // 
            // availableFormsGroup
            // 
            this.availableFormsGroup.Controls.Add(this.availableFormsGrid);
            this.availableFormsGroup.ForeColor = System.Drawing.Color.Blue;
            this.availableFormsGroup.Location = new System.Drawing.Point(12, 12);
            this.availableFormsGroup.Name = IK.B(94565);
            this.availableFormsGroup.Size = new System.Drawing.Size(280, 430);
            this.availableFormsGroup.TabIndex = 0;
            this.availableFormsGroup.TabStop = false;
            this.availableFormsGroup.Text = IK.B(94600);
            // 
            // availableFormsGrid
            // 
            this.availableFormsGrid.AllowUserToAddRows = false;
            availableAlternateStyle.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
            this.availableFormsGrid.AlternatingRowsDefaultCellStyle = availableAlternateStyle;
            this.availableFormsGrid.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.availableFormsGrid.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.availableCodeColumn,
            this.availableDescriptionColumn,
            this.availableIdColumn});
            this.availableFormsGrid.EditMode = System.Windows.Forms.DataGridViewEditMode.EditProgrammatically;
            this.availableFormsGrid.Location = new System.Drawing.Point(5, 30);
            this.availableFormsGrid.Name = IK.B(94631);
            this.availableFormsGrid.RowHeadersVisible = false;
            this.availableFormsGrid.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.availableFormsGrid.Size = new System.Drawing.Size(270, 394);
            this.availableFormsGrid.TabIndex = 0;
            this.availableFormsGrid.DoubleClick += new System.EventHandler(this.AvailableFormsGrid_DoubleClick);
            this.availableFormsGrid.CellPainting += new System.Windows.Forms.DataGridViewCellPaintingEventHandler(this.FormsGrid_CellPainting);
            // 
            // availableCodeColumn
            // 
            this.availableCodeColumn.HeaderText = IK.B(94522);
            this.availableCodeColumn.Name = IK.B(94522);
            this.availableCodeColumn.Width = 110;
            // 
            // availableDescriptionColumn
            // 
            this.availableDescriptionColumn.HeaderText = IK.B(80127);
            this.availableDescriptionColumn.Name = IK.B(55237);
            this.availableDescriptionColumn.Width = 310;
            // 
            // availableIdColumn
            // 
            this.availableIdColumn.HeaderText = IK.B(94553);
            this.availableIdColumn.Name = IK.B(94553);
            this.availableIdColumn.Visible = false;
            // 
            // summaryPage
            // 
            this.summaryPage.CaptionTitle = IK.B(14202);
            this.summaryPage.Controls.Add(this.summaryText);
            this.summaryPage.Controls.Add(this.summaryOptionsGroup);
            this.summaryPage.FullPage = false;
            this.summaryPage.Location = new System.Drawing.Point(0, 0);
            this.summaryPage.Name = IK.B(94666);
            this.summaryPage.Selected = false;
            this.summaryPage.Size = new System.Drawing.Size(640, 445);
            this.summaryPage.SubTitle = IK.B(94683);
            this.summaryPage.TabIndex = 8;
            this.summaryPage.Leave += new System.EventHandler(this.SummaryPage_Leave);
            this.summaryPage.Enter += new System.EventHandler(this.SummaryPage_Enter);
            // 
            // summaryText
            // 
            this.summaryText.BackColor = System.Drawing.SystemColors.Window;
            this.summaryText.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.summaryText.BulletIndent = 3;
            this.summaryText.Font = new System.Drawing.Font(IK.B(30615), 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.summaryText.Location = new System.Drawing.Point(16, 8);
            this.summaryText.Name = IK.B(94706);
            this.summaryText.ReadOnly = true;
            this.summaryText.Size = new System.Drawing.Size(608, 328);
            this.summaryText.TabIndex = 22;
            this.summaryText.Text = IK.B(94737);
            // 
            // summaryOptionsGroup
            // 
            this.summaryOptionsGroup.BackColor = System.Drawing.SystemColors.Window;
            this.summaryOptionsGroup.Controls.Add(this.showChecklistLabel);
            this.summaryOptionsGroup.Controls.Add(this.showChecklistCheckBox);
            this.summaryOptionsGroup.Controls.Add(this.printSummaryLabel);
            this.summaryOptionsGroup.Controls.Add(this.printSummaryCheckBox);
            this.summaryOptionsGroup.Location = new System.Drawing.Point(16, 336);
            this.summaryOptionsGroup.Name = IK.B(13946);
            this.summaryOptionsGroup.Size = new System.Drawing.Size(608, 104);
            this.summaryOptionsGroup.TabIndex = 25;
            this.summaryOptionsGroup.TabStop = false;
            // 
            // showChecklistLabel
            // 
            this.showChecklistLabel.Font = new System.Drawing.Font(IK.B(323), 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.showChecklistLabel.ForeColor = System.Drawing.Color.Blue;
            this.showChecklistLabel.Location = new System.Drawing.Point(32, 63);
            this.showChecklistLabel.Name = IK.B(6579);
            this.showChecklistLabel.Size = new System.Drawing.Size(557, 24);
            this.showChecklistLabel.TabIndex = 26;
            this.showChecklistLabel.Text = IK.B(94748);
            // 
            // showChecklistCheckBox
            // 
            this.showChecklistCheckBox.Checked = true;
            this.showChecklistCheckBox.CheckState = System.Windows.Forms.CheckState.Checked;
            this.showChecklistCheckBox.Location = new System.Drawing.Point(10, 60);
            this.showChecklistCheckBox.Name = IK.B(94845);
            this.showChecklistCheckBox.Size = new System.Drawing.Size(16, 24);
            this.showChecklistCheckBox.TabIndex = 25;
            this.showChecklistCheckBox.CheckedChanged += new System.EventHandler(this.ShowChecklistCheckBox_CheckedChanged);
            // 
            // printSummaryLabel
            // 
            this.printSummaryLabel.Font = new System.Drawing.Font(IK.B(323), 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.printSummaryLabel.ForeColor = System.Drawing.Color.Blue;
            this.printSummaryLabel.Location = new System.Drawing.Point(32, 27);
            this.printSummaryLabel.Name = IK.B(6681);
            this.printSummaryLabel.Size = new System.Drawing.Size(557, 24);
            this.printSummaryLabel.TabIndex = 21;
            this.printSummaryLabel.Text = IK.B(94866);
            // 
            // printSummaryCheckBox
            // 
            this.printSummaryCheckBox.Checked = true;
            this.printSummaryCheckBox.CheckState = System.Windows.Forms.CheckState.Checked;
            this.printSummaryCheckBox.Location = new System.Drawing.Point(10, 24);
            this.printSummaryCheckBox.Name = IK.B(94973);
            this.printSummaryCheckBox.Size = new System.Drawing.Size(16, 24);
            this.printSummaryCheckBox.TabIndex = 20;
            // 
            // checklistPage
            // 
            this.checklistPage.CaptionTitle = IK.B(14202);
            this.checklistPage.Controls.Add(this.barcodeGroup);
            this.checklistPage.Controls.Add(this.checklistText);
            this.checklistPage.FullPage = false;
            this.checklistPage.Location = new System.Drawing.Point(0, 0);
            this.checklistPage.Name = IK.B(95006);
            this.checklistPage.Selected = false;
            this.checklistPage.Size = new System.Drawing.Size(640, 445);
            this.checklistPage.SubTitle = IK.B(95033);
            this.checklistPage.TabIndex = 12;
            this.checklistPage.Leave += new System.EventHandler(this.ChecklistPage_Leave);
            this.checklistPage.Enter += new System.EventHandler(this.ChecklistPage_Enter);
            // 
            // barcodeGroup
            // 
            this.barcodeGroup.Controls.Add(this.barcodeQuestionLabel);
            this.barcodeGroup.Controls.Add(this.barcodeYesRadio);
            this.barcodeGroup.Controls.Add(this.barcodeInfoLabel);
            this.barcodeGroup.Controls.Add(this.barcodeNoRadio);
            this.barcodeGroup.Location = new System.Drawing.Point(10, 3);
            this.barcodeGroup.Name = IK.B(16216);
            this.barcodeGroup.Size = new System.Drawing.Size(614, 100);
            this.barcodeGroup.TabIndex = 12;
            this.barcodeGroup.TabStop = false;
            // 
            // barcodeQuestionLabel
            // 
            this.barcodeQuestionLabel.Font = new System.Drawing.Font(IK.B(323), 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.barcodeQuestionLabel.ForeColor = System.Drawing.Color.Blue;
            this.barcodeQuestionLabel.Location = new System.Drawing.Point(6, 63);
            this.barcodeQuestionLabel.Name = IK.B(95086);
            this.barcodeQuestionLabel.Size = new System.Drawing.Size(442, 24);
            this.barcodeQuestionLabel.TabIndex = 8;
            this.barcodeQuestionLabel.Text = IK.B(95115);
            // 
            // barcodeYesRadio
            // 
            this.barcodeYesRadio.Checked = true;
            this.barcodeYesRadio.Font = new System.Drawing.Font(IK.B(323), 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.barcodeYesRadio.ForeColor = System.Drawing.Color.Blue;
            this.barcodeYesRadio.Location = new System.Drawing.Point(550, 63);
            this.barcodeYesRadio.Name = IK.B(95214);
            this.barcodeYesRadio.Size = new System.Drawing.Size(42, 24);
            this.barcodeYesRadio.TabIndex = 10;
            this.barcodeYesRadio.TabStop = true;
            this.barcodeYesRadio.Text = IK.B(38424);
            // 
            // barcodeInfoLabel
            // 
            this.barcodeInfoLabel.Font = new System.Drawing.Font(IK.B(323), 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.barcodeInfoLabel.ForeColor = System.Drawing.Color.Blue;
            this.barcodeInfoLabel.Location = new System.Drawing.Point(6, 23);
            this.barcodeInfoLabel.Name = IK.B(6563);
            this.barcodeInfoLabel.Size = new System.Drawing.Size(594, 40);
            this.barcodeInfoLabel.TabIndex = 11;
            this.barcodeInfoLabel.Text = IK.B(95241);
            // 
            // barcodeNoRadio
            // 
            this.barcodeNoRadio.Font = new System.Drawing.Font(IK.B(323), 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.barcodeNoRadio.ForeColor = System.Drawing.Color.Blue;
            this.barcodeNoRadio.Location = new System.Drawing.Point(486, 63);
            this.barcodeNoRadio.Name = IK.B(95411);
            this.barcodeNoRadio.Size = new System.Drawing.Size(58, 24);
            this.barcodeNoRadio.TabIndex = 9;
            this.barcodeNoRadio.Text = IK.B(38417);
            // 
            // checklistText
            // 
            this.checklistText.BackColor = System.Drawing.SystemColors.Window;
            this.checklistText.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.checklistText.Location = new System.Drawing.Point(10, 109);
            this.checklistText.Name = IK.B(78146);
            this.checklistText.Size = new System.Drawing.Size(616, 323);
            this.checklistText.TabIndex = 0;
            this.checklistText.Text = IK.B(95440);
            // 
            // mailingPage
            // 
            this.mailingPage.CaptionTitle = IK.B(14202);
            this.mailingPage.Controls.Add(this.mailingGroup);
            this.mailingPage.FullPage = false;
            this.mailingPage.Location = new System.Drawing.Point(0, 0);
            this.mailingPage.Name = IK.B(95467);
            this.mailingPage.Selected = false;
            this.mailingPage.Size = new System.Drawing.Size(640, 445);
            this.mailingPage.SubTitle = IK.B(95498);
            this.mailingPage.TabIndex = 11;
            this.mailingPage.Leave += new System.EventHandler(this.MailingPage_Leave);
            this.mailingPage.Enter += new System.EventHandler(this.MailingPage_Enter);
            // 
            // mailingGroup
            // 
            this.mailingGroup.BackColor = System.Drawing.SystemColors.Window;
            this.mailingGroup.Controls.Add(this.mailingHelpLink);
            this.mailingGroup.Controls.Add(this.mailingWarningLabel);
            this.mailingGroup.Controls.Add(this.taxCentreLink);
            this.mailingGroup.Controls.Add(this.mailingLine4Label);
            this.mailingGroup.Controls.Add(this.mailingInstructionsLabel);
            this.mailingGroup.Controls.Add(this.mailingLine6Label);
            this.mailingGroup.Controls.Add(this.mailingLine5Label);
            this.mailingGroup.Controls.Add(this.mailingLine3Label);
            this.mailingGroup.Controls.Add(this.mailingLine2Label);
            this.mailingGroup.Controls.Add(this.mailingLine1Label);
            this.mailingGroup.Controls.Add(this.mailingNoteLabel);
            this.mailingGroup.Controls.Add(this.mailingAddressTitleLabel);
            this.mailingGroup.Controls.Add(this.mailingTitleLabel);
            this.mailingGroup.Location = new System.Drawing.Point(24, 0);
            this.mailingGroup.Name = IK.B(19625);
            this.mailingGroup.Size = new System.Drawing.Size(592, 440);
            this.mailingGroup.TabIndex = 19;
            this.mailingGroup.TabStop = false;
            // 
            // mailingHelpLink
            // 
            this.mailingHelpLink.AutoSize = true;
            this.mailingHelpLink.Location = new System.Drawing.Point(19, 421);
            this.mailingHelpLink.Name = IK.B(20269);
            this.mailingHelpLink.Size = new System.Drawing.Size(258, 15);
            this.mailingHelpLink.TabIndex = 20;
            this.mailingHelpLink.TabStop = true;
            this.mailingHelpLink.Text = IK.B(95537);
            this.mailingHelpLink.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.MailingHelpLink_LinkClicked);
            // 
            // mailingWarningLabel
            // 
            this.mailingWarningLabel.Font = new System.Drawing.Font(IK.B(323), 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.mailingWarningLabel.ForeColor = System.Drawing.Color.Red;
            this.mailingWarningLabel.Location = new System.Drawing.Point(16, 370);
            this.mailingWarningLabel.Name = IK.B(7959);
            this.mailingWarningLabel.Size = new System.Drawing.Size(570, 52);
            this.mailingWarningLabel.TabIndex = 19;
            this.mailingWarningLabel.Text = IK.B(95628);
            this.mailingWarningLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // taxCentreLink
            // 
            this.taxCentreLink.Font = new System.Drawing.Font(IK.B(323), 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.taxCentreLink.Location = new System.Drawing.Point(104, 176);
            this.taxCentreLink.Name = IK.B(95946);
            this.taxCentreLink.Size = new System.Drawing.Size(136, 23);
            this.taxCentreLink.TabIndex = 10;
            this.taxCentreLink.TabStop = true;
            this.taxCentreLink.Text = IK.B(95973);
            this.taxCentreLink.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.TaxCentreLink_LinkClicked);
            // 
            // mailingLine4Label
            // 
            this.mailingLine4Label.Font = new System.Drawing.Font(IK.B(323), 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.mailingLine4Label.ForeColor = System.Drawing.Color.Blue;
            this.mailingLine4Label.Location = new System.Drawing.Point(72, 304);
            this.mailingLine4Label.Name = IK.B(7777);
            this.mailingLine4Label.Size = new System.Drawing.Size(168, 24);
            this.mailingLine4Label.TabIndex = 15;
            this.mailingLine4Label.Text = IK.B(96008);
            // 
            // mailingInstructionsLabel
            // 
            this.mailingInstructionsLabel.Font = new System.Drawing.Font(IK.B(323), 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.mailingInstructionsLabel.ForeColor = System.Drawing.Color.Blue;
            this.mailingInstructionsLabel.Location = new System.Drawing.Point(16, 64);
            this.mailingInstructionsLabel.Name = IK.B(9392);
            this.mailingInstructionsLabel.Size = new System.Drawing.Size(520, 96);
            this.mailingInstructionsLabel.TabIndex = 8;
            this.mailingInstructionsLabel.Text = resources.GetString(IK.B(96055));
            // 
            // mailingLine6Label
            // 
            this.mailingLine6Label.Font = new System.Drawing.Font(IK.B(323), 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.mailingLine6Label.ForeColor = System.Drawing.Color.Blue;
            this.mailingLine6Label.Location = new System.Drawing.Point(72, 352);
            this.mailingLine6Label.Name = IK.B(7904);
            this.mailingLine6Label.Size = new System.Drawing.Size(168, 24);
            this.mailingLine6Label.TabIndex = 17;
            this.mailingLine6Label.Text = IK.B(96080);
            // 
            // mailingLine5Label
            // 
            this.mailingLine5Label.Font = new System.Drawing.Font(IK.B(323), 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.mailingLine5Label.ForeColor = System.Drawing.Color.Blue;
            this.mailingLine5Label.Location = new System.Drawing.Point(72, 328);
            this.mailingLine5Label.Name = IK.B(6230);
            this.mailingLine5Label.Size = new System.Drawing.Size(168, 24);
            this.mailingLine5Label.TabIndex = 16;
            this.mailingLine5Label.Text = IK.B(96095);
            // 
            // mailingLine3Label
            // 
            this.mailingLine3Label.Font = new System.Drawing.Font(IK.B(323), 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.mailingLine3Label.ForeColor = System.Drawing.Color.Blue;
            this.mailingLine3Label.Location = new System.Drawing.Point(72, 280);
            this.mailingLine3Label.Name = IK.B(7747);
            this.mailingLine3Label.Size = new System.Drawing.Size(168, 24);
            this.mailingLine3Label.TabIndex = 14;
            this.mailingLine3Label.Text = IK.B(76391);
            // 
            // mailingLine2Label
            // 
            this.mailingLine2Label.Font = new System.Drawing.Font(IK.B(323), 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.mailingLine2Label.ForeColor = System.Drawing.Color.Blue;
            this.mailingLine2Label.Location = new System.Drawing.Point(16, 256);
            this.mailingLine2Label.Name = IK.B(7762);
            this.mailingLine2Label.Size = new System.Drawing.Size(456, 24);
            this.mailingLine2Label.TabIndex = 13;
            this.mailingLine2Label.Text = IK.B(96120);
            // 
            // mailingLine1Label
            // 
            this.mailingLine1Label.Font = new System.Drawing.Font(IK.B(323), 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.mailingLine1Label.ForeColor = System.Drawing.Color.Blue;
            this.mailingLine1Label.Location = new System.Drawing.Point(16, 216);
            this.mailingLine1Label.Name = IK.B(7729);
            this.mailingLine1Label.Size = new System.Drawing.Size(456, 48);
            this.mailingLine1Label.TabIndex = 12;
            this.mailingLine1Label.Text = IK.B(96151);
            // 
            // mailingNoteLabel
            // 
            this.mailingNoteLabel.Font = new System.Drawing.Font(IK.B(323), 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.mailingNoteLabel.ForeColor = System.Drawing.Color.Blue;
            this.mailingNoteLabel.Location = new System.Drawing.Point(240, 176);
            this.mailingNoteLabel.Name = IK.B(7714);
            this.mailingNoteLabel.Size = new System.Drawing.Size(346, 40);
            this.mailingNoteLabel.TabIndex = 11;
            this.mailingNoteLabel.Text = IK.B(96341);
            // 
            // mailingAddressTitleLabel
            // 
            this.mailingAddressTitleLabel.Font = new System.Drawing.Font(IK.B(323), 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.mailingAddressTitleLabel.ForeColor = System.Drawing.Color.Blue;
            this.mailingAddressTitleLabel.Location = new System.Drawing.Point(16, 176);
            this.mailingAddressTitleLabel.Name = IK.B(7696);
            this.mailingAddressTitleLabel.Size = new System.Drawing.Size(96, 24);
            this.mailingAddressTitleLabel.TabIndex = 9;
            this.mailingAddressTitleLabel.Text = IK.B(96426);
            // 
            // mailingTitleLabel
            // 
            this.mailingTitleLabel.Font = new System.Drawing.Font(IK.B(323), 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.mailingTitleLabel.ForeColor = System.Drawing.Color.Blue;
            this.mailingTitleLabel.Location = new System.Drawing.Point(16, 8);
            this.mailingTitleLabel.Name = IK.B(9407);
            this.mailingTitleLabel.Size = new System.Drawing.Size(552, 48);
            this.mailingTitleLabel.TabIndex = 7;
            this.mailingTitleLabel.Text = IK.B(96455);
            // 
            // outputPage
            // 
            this.outputPage.CaptionTitle = IK.B(14202);
            this.outputPage.Controls.Add(this.outputStatusGroup);
            this.outputPage.FullPage = false;
            this.outputPage.Location = new System.Drawing.Point(0, 0);
            this.outputPage.Name = IK.B(96619);
            this.outputPage.Selected = false;
            this.outputPage.Size = new System.Drawing.Size(640, 445);
            this.outputPage.SubTitle = IK.B(96640);
            this.outputPage.TabIndex = 18;
            this.outputPage.Enter += new System.EventHandler(this.OutputPage_Enter);
            // 
            // outputStatusGroup
            // 
            this.outputStatusGroup.Controls.Add(this.outputStatusLabel);
            this.outputStatusGroup.ForeColor = System.Drawing.Color.Blue;
            this.outputStatusGroup.Location = new System.Drawing.Point(25, 89);
            this.outputStatusGroup.Name = IK.B(16691);
            this.outputStatusGroup.Size = new System.Drawing.Size(570, 175);
            this.outputStatusGroup.TabIndex = 0;
            this.outputStatusGroup.TabStop = false;
            // 
            // outputStatusLabel
            // 
            this.outputStatusLabel.AutoSize = true;
            this.outputStatusLabel.Font = new System.Drawing.Font(IK.B(323), 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.outputStatusLabel.Location = new System.Drawing.Point(137, 75);
            this.outputStatusLabel.Name = IK.B(6817);
            this.outputStatusLabel.Size = new System.Drawing.Size(226, 17);
            this.outputStatusLabel.TabIndex = 0;
            this.outputStatusLabel.Text = IK.B(96671);
            // 
            // printDocument
            // 
            this.printDocument.PrintPage += new System.Drawing.Printing.PrintPageEventHandler(this.PrintDocument_PrintPage);
            this.printDocument.BeginPrint += new System.Drawing.Printing.PrintEventHandler(this.PrintDocument_BeginPrint);
            // 
            // outputImages
            // 
            this.outputImages.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject(IK.B(17504))));
            this.outputImages.TransparentColor = System.Drawing.Color.Transparent;
            this.outputImages.Images.SetKeyName(0, IK.B(96746));
            this.outputImages.Images.SetKeyName(1, IK.B(96775));
            this.outputImages.Images.SetKeyName(2, IK.B(96810));
            // 
            // spareColumn1
            // 
            this.spareColumn1.HeaderText = IK.B(94522);
            this.spareColumn1.Name = IK.B(21211);
            this.spareColumn1.Width = 110;
            // 
            // spareColumn2
            // 
            this.spareColumn2.HeaderText = IK.B(80127);
            this.spareColumn2.Name = IK.B(21264);
            this.spareColumn2.Width = 310;
            // 
            // spareColumn3
            // 
            this.spareColumn3.HeaderText = IK.B(94553);
            this.spareColumn3.Name = IK.B(80397);
            this.spareColumn3.Visible = false;
            // 
            // spareColumn4
            // 
            this.spareColumn4.HeaderText = IK.B(94522);
            this.spareColumn4.Name = IK.B(80450);
            this.spareColumn4.Width = 110;
            // 
            // spareColumn5
            // 
            this.spareColumn5.HeaderText = IK.B(80127);
            this.spareColumn5.Name = IK.B(86993);
            this.spareColumn5.Width = 310;
            // 
            // spareColumn6
            // 
            this.spareColumn6.HeaderText = IK.B(94553);
            this.spareColumn6.Name = IK.B(96825);
            this.spareColumn6.Visible = false;
            // 
            // RF
            // 
            this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
            this.ClientSize = new System.Drawing.Size(640, 574);
            this.Controls.Add(this.wizard);
            this.Name = IK.B(96878);
            this.Text = IK.B(89847);
            this.Load += new System.EventHandler(this.RF_Load);
            this.Closing += new System.ComponentModel.CancelEventHandler(this.RF_Closing);
            this.welcomePage.ResumeLayout(false);
            this.welcomeGroup.ResumeLayout(false);
            this.welcomeGroup.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.welcomeIcon)).EndInit();
            this.outputOptionsPage.ResumeLayout(false);
            this.selectionGroup.ResumeLayout(false);
            this.selectionGroup.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.customSelectionIcon)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.allFormsIcon)).EndInit();
            this.outputGroup.ResumeLayout(false);
            this.outputGroup.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pdfIcon)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.printIcon)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.previewIcon)).EndInit();
            this.verificationPage.ResumeLayout(false);
            this.errorsPage.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.errorsIcon)).EndInit();
            this.warningsPage.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.warningsIcon)).EndInit();
            this.reviewPage.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.reviewIcon)).EndInit();
            this.formSelectionPage.ResumeLayout(false);
            this.selectedFormsGroup.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.selectedFormsGrid)).EndInit();
            this.availableFormsGroup.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.availableFormsGrid)).EndInit();
            this.summaryPage.ResumeLayout(false);
            this.summaryOptionsGroup.ResumeLayout(false);
            this.checklistPage.ResumeLayout(false);
            this.barcodeGroup.ResumeLayout(false);
            this.mailingPage.ResumeLayout(false);
            this.mailingGroup.ResumeLayout(false);
            this.mailingGroup.PerformLayout();
            this.outputPage.ResumeLayout(false);
            this.outputStatusGroup.ResumeLayout(false);
            this.outputStatusGroup.PerformLayout();
            this.ResumeLayout(false);

        }
        ////////////////////////////////////////////////////////////
        void VerificationPage_Enter(Object sender, System.EventArgs e)
        {
            this.verificationControl.R();
            this.wizard.EnableNextButton = Crownwood.Magic.Controls.WizardControl.Status.No;
        }

        void PreviewRadio_CheckedChanged(Object sender, EventArgs e)
        {
            // In preview-only mode any other output choice is refused: a message explains why and
            // preview is checked again. Checking preview again raises this handler once more, but
            // Checked is then true, so it stops.
            if (this.previewOnly && !this.previewRadio.Checked)
            {
                if (JE.C == HUB.A)
                {
                    MessageBox.Show(this, IK.B(96901), IK.B(97599), MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
                else
                {
                    MessageBox.Show(this, IK.B(97682), IK.B(98458), MessageBoxButtons.OK, MessageBoxIcon.Information);
                }

                this.previewRadio.Checked = true;
            }
        }

        /// <summary>
        /// Opens one of two help targets, chosen by the JE.C comparison.
        /// </summary>
        private void HelpLink_LinkClicked(Object sender, LinkLabelLinkClickedEventArgs e)
        {
            if (JE.C == HUB.B)
            {
                Help.ShowHelp(this, IK.B(98567));
            }
            else
            {
                Help.ShowHelp(this, IK.B(98727));
            }
        }

        /// <summary>
        /// The designer text is the default. The HUB.B branch replaces page subtitles, labels,
        /// button captions and the mailing text, taking the mailing lines from PH, and PD.Y swaps
        /// in a different third welcome paragraph under either setting.
        /// </summary>
        void RF_Load(Object sender, EventArgs e)
        {
            if (JE.C == HUB.A)
            {
                if (PD.Y)
                {
                    this.welcomeText3Label.Text = IK.B(98887);
                }
            }

            if (JE.C == HUB.B)
            {
                this.welcomeText4Label.Text = IK.B(99063);
                this.welcomeText1Label.Text = IK.B(99437);
                this.welcomeText2Label.Text = IK.B(99603);
                this.welcomeText3Label.Text = IK.B(99975);
                if (PD.Y)
                {
                    this.welcomeText3Label.Text = IK.B(100199);
                }
                this.printSummaryLabel.Text = IK.B(100433);
                this.welcomePage.SubTitle = IK.B(100567);
                this.errorsLabel.Text = IK.B(100618);
                this.outputOptionsPage.SubTitle = IK.B(101122);
                this.outputGroup.Text = IK.B(101193);
                this.selectionGroup.Text = IK.B(101274);
                this.customSelectionLabel.Text = IK.B(101349);
                this.customSelectionRadio.Text = IK.B(101779);
                this.allFormsLabel.Text = IK.B(101820);
                this.allFormsRadio.Text = IK.B(102192);
                this.pdfLabel.Text = IK.B(102235);
                this.printLabel.Text = IK.B(102411);
                this.previewLabel.Text = IK.B(102639);
                this.pdfRadio.Text = IK.B(102829);
                this.printRadio.Text = IK.B(74240);
                this.previewRadio.Text = IK.B(102870);
                this.warningsLabel.Text = IK.B(102907);
                this.warningsPage.SubTitle = IK.B(103221);
                this.reviewPage.SubTitle = IK.B(103250);
                this.reviewLabel.Text = IK.B(103333);
                this.checklistPage.SubTitle = IK.B(103753);
                this.errorsPage.SubTitle = IK.B(103830);
                this.summaryPage.SubTitle = IK.B(103845);
                this.mailingPage.SubTitle = IK.B(103882);
                this.mailingLine2Label.Text = PH.J;
                this.mailingLine1Label.Text = PH.K;
                this.mailingNoteLabel.Text = PH.L;
                this.mailingAddressTitleLabel.Text = PH.M;
                this.mailingInstructionsLabel.Text = PH.N;
                this.mailingTitleLabel.Text = PH.O;
                this.mailingWarningLabel.Text = IK.B(103929);
                this.mailingHelpLink.Text = IK.B(104315);
                this.Text = IK.B(104406); // for taskbar
                wizard.Title = IK.B(104406);
                wizard.NextButton.Text = IK.B(104451);
                wizard.CancelButton.Text = IK.B(57217);
                wizard.BackButton.Text = IK.B(104470);
                wizard.FinishButton.Text = IK.B(104493);
                this.showChecklistLabel.Text = IK.B(104500);
                this.barcodeQuestionLabel.Text = IK.B(104636);
                this.barcodeNoRadio.Text = IK.B(80644);
                this.barcodeYesRadio.Text = IK.B(80651);
                this.barcodeInfoLabel.Text = IK.B(104755);
                this.verificationPage.SubTitle = IK.B(104963);
                this.welcomeTitleLabel.Text = IK.B(105018);
                this.welcomeHelpLink.Text = IK.B(105378);
            }
        }


        /// <summary>
        /// Fills a list box with one or more rows per message and a separator row after each
        /// message. A message longer than 80 characters is cut at the first IK.B(21967) at or after
        /// index 80, and the rest keeps that separator at its start. For a 200-character message
        /// with that separator at 83 and at 170, the rows are characters 0 to 82, then 83 to 169,
        /// then 170 to the end; the first row gets the IK.B(105475) prefix and later rows get
        /// IK.B(105480).
        /// </summary>
        private void FillMessageList(ListBox list, StringCollection messages)
        {
            int maxLength;
            maxLength = 80;
            list.Items.Clear();

            string part;
            bool continued;
            string remainder;
            foreach (string message in messages)
            {
                remainder = message;
                continued = false;
                while (remainder.Length > maxLength)
                {
                    // With no separator at or after index 80, the loop stops and the whole
                    // remainder becomes one row, however long it is. Each pass removes at least 80
                    // characters, so the loop always ends.
                    if (remainder.IndexOf(IK.B(21967), maxLength) == -1)
                        break;
                    part = remainder.Substring(0, remainder.IndexOf(IK.B(21967), maxLength));
                    remainder = remainder.Substring(remainder.IndexOf(IK.B(21967), maxLength));

                    list.Items.Add((continued ? IK.B(105480) : IK.B(105475)) + part);

                    continued = true;
                }

                list.Items.Add((continued ? IK.B(105480) : IK.B(105475)) + remainder);

                // Separator row holding IK.B(21967) after each message's rows; the list's
                // SelectionMode is None, so rows are for display only.
                list.Items.Add(IK.B(21967));
            }
        }

        /// <summary>
        /// Renders the summary RichTextBox onto the printer page through EM_FORMATRANGE, starting
        /// at character 0 on each call, and returns what the message returns: the index of the
        /// first character that did not fit. PrintDocument_PrintPage discards that value and moves
        /// on to the forms after one summary page.
        /// </summary>
        public int YE(System.Drawing.Printing.PrintPageEventArgs e)
        {
            RF.Rect cmar;
            RF.Rect rcPage;

            IntPtr hdc;
            FormatRange range = new FormatRange();
            IntPtr result;
            IntPtr vargin;
            IntPtr vlparam;
            // The top and left margins get extra fixed insets of 200 and 150 twips. With the zero
            // margins set in the constructor, the text starts 200 twips (about 0.14 inch) down and
            // 150 twips in.
            int margtop = (int)(e.MarginBounds.Top * TwipsPerHundredthInch) + 200; // Overall Doc
            int margbottom = (int)(e.MarginBounds.Bottom * TwipsPerHundredthInch);
            int margleft = (int)(e.MarginBounds.Left * TwipsPerHundredthInch) + 150;
            int margright = (int)(e.MarginBounds.Right * TwipsPerHundredthInch);
            int pagetop = (int)(e.PageBounds.Top * TwipsPerHundredthInch);
            int pagebottom = (int)(e.PageBounds.Bottom * TwipsPerHundredthInch);
            int pageleft = (int)(e.PageBounds.Left * TwipsPerHundredthInch);
            int pageright = (int)(e.PageBounds.Right * TwipsPerHundredthInch);

            cmar.Top = margtop;
            cmar.Bottom = margbottom;
            cmar.Left = margleft;
            cmar.Right = margright;
            rcPage.Top = pagetop;
            rcPage.Bottom = pagebottom;
            rcPage.Left = pageleft;
            rcPage.Right = pageright;
            // The HDC taken from GetHdc must be released before the Graphics object is used again,
            // which ReleaseHdc below does after the message returns.
            hdc = e.Graphics.GetHdc();

            range.Chrg.Max = summaryText.Text.Length;
            range.Chrg.Min = 0;
            range.Hdc = hdc;
            range.HdcTarget = hdc;
            range.Rc = cmar;
            range.RcPage = rcPage;
            result = IntPtr.Zero;
            // A wParam of 1 tells the control to render the text, not just measure it.
            vargin = new IntPtr(1);
            vlparam = Marshal.AllocCoTaskMem(Marshal.SizeOf(range)); //need to call so that C# marshals.
            // The block from AllocCoTaskMem is freed right after SendMessage returns; the control
            // reads it only during this synchronous call.
            Marshal.StructureToPtr(range, vlparam, false);
            result = SendMessage(summaryText.Handle, EM_FORMATRANGE, vargin, vlparam);
            Marshal.FreeCoTaskMem(vlparam);
            e.Graphics.ReleaseHdc(hdc);
            return result.ToInt32();
        }

        /// <summary>
        /// Turns the checklist option back on each time the welcome page is left; ErrorsPage_Enter
        /// may disable it again.
        /// </summary>
        void WelcomePage_Leave(Object sender, EventArgs e)
        {
            this.showChecklistCheckBox.Enabled = true;
        }

        /// <summary>
        /// After listing the errors, looks for any error other than the two messages XM.G(VM.ZK)
        /// and XM.G(VM.aL). At the first such error the checklist option is unchecked and disabled.
        /// Through ShowChecklistCheckBox_CheckedChanged this tags the checklist page to be skipped,
        /// and it also stops scored barcodes in PrintDocument_PrintPage.
        /// </summary>
        void ErrorsPage_Enter(object sender, EventArgs e)
        {
            if (this.errorMessages.Count != 0)
            {
                this.FillMessageList(this.errorsList, this.errorMessages);
                for (int i = 0; i < this.errorMessages.Count; i++)
                {
                    if ((this.errorMessages[i].Equals(XM.G(VM.ZK))) ||
                        (this.errorMessages[i].Equals(XM.G(VM.aL))))
                    {
                    }
                    else
                    {
                        this.showChecklistCheckBox.Checked = false;
                        this.showChecklistCheckBox.Enabled = false;
                        return;
                    }
                }
            }
        }

        void ErrorsPage_Leave(Object sender, EventArgs e) { }

        /// <summary>
        /// Builds the footer text from a page number and a page count. A file containing any of
        /// three markers counts as four pages. Otherwise the count is the number of pageFiles
        /// entries that contain pageFile minus its last six characters; for a 14-character name its
        /// first 8 characters are matched, so three files sharing that prefix give a count of 3. A
        /// name shorter than six characters makes Substring throw, and the caller's catch reports
        /// it.
        /// </summary>
        private string FormatPageFooter(int pageNumber, string pageFile)
        {
            int pageCount;
            pageCount = 0;

            if ((pageFile.IndexOf(IK.B(105485)) != -1) ||
                (pageFile.IndexOf(IK.B(105496)) != -1) ||
                (pageFile.IndexOf(IK.B(105507)) != -1)
               )
            {
                pageCount = 4;
            }
            else
            {
                foreach (string file in this.pageFiles)
                {
                    if (file.IndexOf(pageFile.Substring(0, pageFile.Length - 6)) != -1)
                    {
                        pageCount++;
                    }
                }
            }
            // The format string is chosen by the JE.C comparison and receives the page number and
            // the count as arguments 0 and 1.
            if (JE.C == HUB.A)
                return string.Format(IK.B(105518), pageNumber, pageCount);
            else
                return string.Format(IK.B(105549), pageNumber, pageCount);
        }

        void PrintDocument_BeginPrint(Object sender, System.Drawing.Printing.PrintEventArgs e) { }

        /// <summary>
        /// Printer overload: draws black text in the IK.B(30615) font family at the given point
        /// size, with gdiCharSet 204, under the current Graphics transform. A new brush and font
        /// are created on each call.
        /// </summary>
        private void DrawText(System.Drawing.Printing.PrintPageEventArgs e, string text, float size, System.Drawing.PointF position)
        {
            System.Drawing.SolidBrush brush = new System.Drawing.SolidBrush(System.Drawing.Color.Black);
            System.Drawing.Font font = new System.Drawing.Font(
                new System.Drawing.FontFamily(IK.B(30615)),
                size,
                System.Drawing.FontStyle.Regular,
                System.Drawing.GraphicsUnit.Point,
                (byte)204
                );
            e.Graphics.DrawString(text, font, brush, position);
        }

        /// <summary>
        /// PDF overload with the same font family and size, using WinAnsi encoding; the position is
        /// passed through unchanged as an XPoint.
        /// </summary>
        private void DrawText(PdfPageContext page, string text, float size, System.Drawing.PointF position)
        {
            XSolidBrush brush = new XSolidBrush(XColors.Black);
            XFont font = new XFont(IK.B(30615), size, XFontStyleEx.Regular, new XPdfFontOptions(PdfFontEncoding.WinAnsi));
            page.Graphics.DrawString(text, font, brush, new XPoint(position.X, position.Y));
        }

        /// <summary>
        /// Draws one page, either for the printer (PrintPageEventArgs) or for the PDF writer (PdfPageContext).
        /// pageIndex walks pageFiles and pageForms in step. HasMorePages, or PdfPageContext.Completed on the PDF path,
        /// tells the caller whether to call again.
        /// </summary>
        void PrintDocument_PrintPage(Object sender, object args)
        {
            // The same handler serves printDocument.PrintPage and the PDF loop in Output. Exactly
            // one of these two locals is set, and every drawing step branches on which one.
            System.Drawing.Printing.PrintPageEventArgs printArgs = null;
            PdfPageContext pdfPage = null;
            if (args is System.Drawing.Printing.PrintPageEventArgs)
            {
                printArgs = args as System.Drawing.Printing.PrintPageEventArgs;
            }
            else if (args is PdfPageContext)
            {
                pdfPage = args as PdfPageContext;
            }
            else
            {
                // Any other argument type breaks into the debugger and returns without drawing.
                System.Diagnostics.Debugger.Break();
                return;
            }

            // A new run starts with no barcode recorded.
            if (this.firstPage)
            {
                this.scoredBarcodePrinted = false;
            }

            // On the printer path with the summary option on, the first call prints the summary
            // text as a page of its own and asks for another page without advancing pageIndex, so
            // the forms start on the next call. The PDF path never takes this branch.
            if ((printArgs != null) && this.firstPage && this.printSummaryCheckBox.Checked)
            {
                this.YE(printArgs);
                this.firstPage = false;

                if (printArgs != null)
                {
                    printArgs.HasMorePages = true;
                }
                else
                {
                    pdfPage.Completed = true;
                }

                return;
            }

            try
            {
                PageMetrics metrics = null;
                if (printArgs != null)
                {
                    metrics = new PageMetrics(printArgs);
                }
                else
                {
                    metrics = new PageMetrics(pdfPage);
                }

                // The layout numbers assume a page 1100 units tall. With PrintableBottom 1100 the
                // scale is 1, and a barcode height base of 750 gives (int)(750 times 0.78) = 585
                // on the printer and (int)(750 times 1.1) = 825 on the PDF page.
                float scale = metrics.PrintableBottom / 1100f; //used for adjusting the page and scaling the typeface
                bool primaryLanguage = JE.C == HUB.A;

                // Scored barcodes need the yes option, the checklist option and GN.EK() all to be
                // true, and demoMode turns them off.
                bool scoredBarcode = barcodeYesRadio.Checked && showChecklistCheckBox.Checked && ((GN)returnData).EK();

                if (demoMode)
                {
                    scoredBarcode = false;
                }
                // First-side barcodes are drawn only while pageIndex is 0. Their data comes from
                // JK() inside the ND and EG()/ZF() bracket, and its length picks the layout: under
                // 800 characters one symbol, under 1600 a symbol split into two parts, otherwise
                // none. For 1200 characters the split layout is used.
                if (this.pageIndex == 0)
                {
                    if (scoredBarcode)
                    {
                        this.engine.ND = true;
                        ((GN)returnData).EG();
                        string side1 = ((GN)returnData).JK();
                        ((GN)returnData).ZF();
                        this.engine.ND = false;

                        int maxLength = 800;
                        int secondThreshold = 60;
                        int heightBase = 750;
                        if (side1.Length < maxLength)
                        {
                            IB barcode = new IB();
                            barcode.ZC = 4;
                            barcode.BC = 50;
                            barcode.CC = 90;
                            barcode.WC = IB.HB.A;
                            barcode.UC = 10;
                            barcode.YC = 2;
                            barcode.XC = 1;
                            barcode.SC = (int)(heightBase * scale * 0.78);
                            barcode.TC = 350 - metrics.OffsetX;
                            barcode.VC = side1;
                            if (printArgs != null)
                            {
                                // The printer path scales by 1.3 and resets the transform
                                // afterwards, while the PDF path scales by 0.9 inside Save and
                                // Restore and uses its own height and horizontal offset, so both
                                // branches have to be changed together.
                                printArgs.Graphics.ScaleTransform(1.3f, 1.3f);
                                GB graphics = new GB(printArgs.Graphics);
                                barcode.CD(graphics, true);
                                printArgs.Graphics.ResetTransform();
                            }
                            else
                            {
                                pdfPage.Graphics.Save();
                                pdfPage.Graphics.ScaleTransform(0.8999999761581421f, 0.8999999761581421f);
                                GB graphics = new GB(pdfPage.Graphics);
                                barcode.SC = (int)(heightBase * scale * 1.1);
                                barcode.TC = 360 - metrics.OffsetX;
                                barcode.CD(graphics, true);
                                pdfPage.Graphics.Restore();
                            }
                            // Recording the barcode changes which standard pages follow and allows
                            // the second-side barcodes on page index 1.
                            this.scoredBarcodePrinted = true;
                        }
                        else if (side1.Length < maxLength * 2)
                        {
                            IB barcode = new IB();
                            barcode.VC = side1;
                            barcode.ZC = 4;
                            barcode.WC = IB.HB.A;
                            barcode.UC = 10;
                            barcode.YC = 2;
                            barcode.XC = 1;
                            // DC() and EC() run once after the shared settings are made. HC then
                            // selects which part is drawn: part 0 at offset 350 with the flag
                            // true, and part 1 at offset 70 with the flag false.
                            int[] rowIndexOfTab = { 1, 2, 3 };
                            barcode.IC = rowIndexOfTab;
                            barcode.OC = 2;
                            barcode.BC = 40;
                            barcode.CC = secondThreshold;
                            barcode.DC();
                            barcode.EC();
                            GB graphics = null;
                            if (printArgs != null)
                            {
                                printArgs.Graphics.ScaleTransform(1.3f, 1.3f);
                                graphics = new GB(printArgs.Graphics);
                                barcode.HC = 0;
                                barcode.SC = (int)(heightBase * scale * 0.78);
                                barcode.TC = 350 - metrics.OffsetX;
                                barcode.CD(graphics, true);

                                //side 2
                                barcode.HC = 1;
                                barcode.SC = (int)(heightBase * scale * 0.78);
                                barcode.TC = 70 - metrics.OffsetX;
                                barcode.CD(graphics, false);
                                printArgs.Graphics.ResetTransform();
                            }
                            else
                            {
                                pdfPage.Graphics.Save();
                                pdfPage.Graphics.ScaleTransform(0.8999999761581421f, 0.8999999761581421f);
                                graphics = new GB(pdfPage.Graphics);
                                barcode.HC = 0;
                                barcode.SC = (int)(heightBase * scale * 1.1);
                                barcode.TC = 360 - metrics.OffsetX;
                                barcode.CD(graphics, true);
                                barcode.HC = 1;
                                barcode.SC = (int)(heightBase * scale * 1.1);
                                barcode.TC = 70 - metrics.OffsetX;
                                barcode.CD(graphics, false);
                                pdfPage.Graphics.Restore();
                            }
                            this.scoredBarcodePrinted = true;
                        }
                    }
                }

                // When all forms are printed, standard pages are skipped by index, based on
                // scoredBarcodePrinted as it stands on this call. When it is set, index 3 is
                // skipped; when it is not, index 1 jumps to 3, which skips indexes 1 and 2. This
                // relies on entries 0 to 5 being the six standard pages that SummaryPage_Enter
                // adds first.
                if (!this.customSelectionRadio.Checked)
                {
                    if (this.scoredBarcodePrinted)
                    {
                        if (this.pageIndex == 3)
                        {
                            this.pageIndex = 4;
                        }
                    }
                    else
                    {
                        if (this.pageIndex == 1)
                        {
                            this.pageIndex = 3;
                        }
                    }
                }

                // Read after any skip, so the file name and the pageForms entry used below share
                // the same index.
                string pageFile = this.pageFiles[this.pageIndex];

                // Second-side barcodes go on page index 1 only after first-side barcodes were
                // recorded, and only when EK(), the checklist option, a non-zero FK category and a
                // false engine.RB all hold. Category 2 adds a second symbol from IK(false) at the
                // left offset 70. Neither symbol is drawn if either text is longer than 800
                // characters.
                if (this.scoredBarcodePrinted && this.pageIndex == 1)
                {
                    if ((((GN)returnData).EK()) && (showChecklistCheckBox.Checked))
                    {
                        int barcodeCategory = ((GN)returnData).FK;
                        if (barcodeCategory != 0)
                        {
                            if (!this.engine.RB)
                            {
                                this.engine.ND = true;
                                ((GN)returnData).EG();
                                string line1 = "";
                                bool good = true;
                                string side2 = ((GN)returnData).IK(true);
                                if (side2.Length > 800) { good = false; }
                                if (barcodeCategory == 2)
                                {
                                    line1 = ((GN)returnData).IK(false);
                                    if (line1.Length > 800) { good = false; }
                                }
                                ((GN)returnData).ZF();
                                this.engine.ND = false;

                                if (good)
                                {
                                    IB barcode = new IB();
                                    barcode.BC = 50;
                                    barcode.CC = 90;
                                    barcode.VC = side2;
                                    barcode.ZC = 4;
                                    barcode.WC = IB.HB.A;
                                    barcode.UC = 10;
                                    barcode.YC = 2;
                                    barcode.XC = 1;
                                    // The position is (int)(600 times scale); with a scale of 1
                                    // that is 600 on the printer and 660 on the PDF page.
                                    barcode.SC = (int)(600f * scale);
                                    barcode.TC = 350 - metrics.OffsetX;
                                    GB graphics = null;
                                    if (printArgs != null)
                                    {
                                        printArgs.Graphics.ScaleTransform(1.3f, 1.3f);
                                        graphics = new GB(printArgs.Graphics);
                                    }
                                    else
                                    {
                                        pdfPage.Graphics.Save();
                                        pdfPage.Graphics.ScaleTransform(0.8999999761581421f, 0.8999999761581421f);
                                        barcode.SC = (int)(600f * scale * 1.1);
                                        barcode.TC = 360 - metrics.OffsetX;
                                        graphics = new GB(pdfPage.Graphics);
                                    }
                                    barcode.CD(graphics, true);
                                    if (printArgs != null)
                                        printArgs.Graphics.ResetTransform();
                                    else
                                        pdfPage.Graphics.Restore();
                                }

                                if (barcodeCategory == 2)
                                {
                                    if (good)
                                    {
                                        IB barcode = new IB();
                                        barcode.BC = 50;
                                        barcode.CC = 90;
                                        barcode.VC = line1;
                                        barcode.ZC = 4;
                                        barcode.WC = IB.HB.A;
                                        barcode.UC = 10;
                                        barcode.YC = 2;
                                        barcode.XC = 1;
                                        barcode.SC = (int)(600f * scale);
                                        barcode.TC = 70 - metrics.OffsetX;
                                        GB graphics = null;
                                        if (printArgs != null)
                                        {
                                            printArgs.Graphics.ScaleTransform(1.3f, 1.3f);
                                            graphics = new GB(printArgs.Graphics);
                                        }
                                        else
                                        {
                                            pdfPage.Graphics.Save();
                                            pdfPage.Graphics.ScaleTransform(0.8999999761581421f, 0.8999999761581421f);
                                            barcode.SC = (int)(600f * scale * 1.1);
                                            barcode.TC = 70 - metrics.OffsetX;
                                            graphics = new GB(pdfPage.Graphics);
                                        }
                                        barcode.CD(graphics, false);
                                        if (printArgs != null)
                                            printArgs.Graphics.ResetTransform();
                                        else
                                            pdfPage.Graphics.Restore();
                                    }
                                }
                            }
                        }
                    }
                }

                int pageHeight = metrics.PrintableBottom;
                System.Drawing.PointF position;
                // Pages whose file name lacks the IK.B(2729) marker get a header line built from
                // values read through engine.OE, an optional middle name and a nine-digit number
                // split into three groups.
                if (pageFile.IndexOf(IK.B(2729)) == -1)
                {
                    position = new System.Drawing.PointF(40f, 0f);
                    string middleName = "";
                    // A failing middle-name lookup is ignored, and the header is built without it.
                    try
                    {
                        if (this.engine.OE(IK.B(29015), IK.B(105580)).ToString().Length != 0)
                        {
                            middleName = ' ' + this.engine.OE(IK.B(29015), IK.B(105580)).ToString();
                        }
                    }
                    catch (System.Exception) { }

                    string header = (primaryLanguage ? IK.B(105606) : IK.B(105595)) +
                                this.engine.OE(IK.B(29015), IK.B(29032)).ToString().TrimEnd() +
                                middleName + ' ' +
                                this.engine.OE(IK.B(29015), IK.B(29051)).ToString().TrimEnd();


                    string number = this.engine.OE(IK.B(29015), IK.B(17836)).ToString();

                    // Short numbers are padded on the left with zeros, so "12345" becomes
                    // "000012345" and prints as "000 012 345"; a longer value contributes only its
                    // first nine characters.
                    if (number.Length < 9)
                    {
                        number = number.PadLeft(9, '0');
                    }
                    header += (primaryLanguage ? IK.B(105636) : IK.B(105619)) + number.Substring(0, 3) + ' ' + number.Substring(3, 3) + ' ' + number.Substring(6, 3);
                    if (printArgs != null)
                    {
                        this.DrawText(printArgs, header, 9f, position);
                    }
                    else
                    {
                        // PDF coordinates differ from printer coordinates, so the header, the
                        // page-number text and the footer each have a separate PDF position.
                        position = new System.Drawing.PointF(30f, 10f);
                        this.DrawText(pdfPage, header, 9f, position);
                    }
                }

                // Page Number
                if (pageFile.IndexOf(IK.B(2765)) != -1)
                {
                    // Pages whose file name contains IK.B(2765) get a fixed page-number text near
                    // the bottom, placed further left when JE.C equals HUB.B.
                    System.Drawing.PointF numberPosition = new System.Drawing.PointF(560f, pageHeight - 20);
                    string numberText = IK.B(105655);
                    if (JE.C == HUB.B)
                    {
                        numberPosition = new System.Drawing.PointF(490f, pageHeight - 20);
                        numberText = IK.B(105716);
                    }
                    if (printArgs != null)
                    {
                        this.DrawText(printArgs, numberText, 9f, numberPosition);
                    }
                    else
                    {
                        numberPosition = new System.Drawing.PointF(450f, pageHeight - 10);
                        if (JE.C == HUB.B)
                        {
                            numberPosition = new System.Drawing.PointF(380f, pageHeight - 10);
                        }
                        this.DrawText(pdfPage, numberText, 9f, numberPosition);
                    }
                }

                // Files without the IK.B(105803) marker get a footer with their page number, set
                // to 1 through 5 by the first pair of markers that matches. No match leaves 0 and
                // no footer is drawn. The barcode flag is cleared on every such page.
                if (pageFile.IndexOf(IK.B(105803)) == -1)
                {
                    int pageNumber = 0;
                    if ((pageFile.IndexOf(IK.B(105816)) != -1) || (pageFile.IndexOf(IK.B(64330)) != -1))
                    {
                        pageNumber = 1;
                    }
                    else if ((pageFile.IndexOf(IK.B(105821)) != -1) || (pageFile.IndexOf(IK.B(64335)) != -1))
                    {
                        pageNumber = 2;
                    }
                    else if ((pageFile.IndexOf(IK.B(105826)) != -1) || (pageFile.IndexOf(IK.B(105831)) != -1))
                    {
                        pageNumber = 3;
                    }
                    else if ((pageFile.IndexOf(IK.B(105836)) != -1) || (pageFile.IndexOf(IK.B(105841)) != -1))
                    {
                        pageNumber = 4;
                    }
                    else if ((pageFile.IndexOf(IK.B(105846)) != -1) || (pageFile.IndexOf(IK.B(105851)) != -1))
                    {
                        pageNumber = 5;
                    }

                    if (pageNumber != 0)
                    {
                        position = new System.Drawing.PointF(350f, pageHeight - 20);
                        if (printArgs != null)
                        {
                            this.DrawText(printArgs, FormatPageFooter(pageNumber, pageFile), 9f, position);
                        }
                        else
                        {
                            position = new System.Drawing.PointF(280f, pageHeight - 10);
                            this.DrawText(pdfPage, FormatPageFooter(pageNumber, pageFile), 9f, position);
                        }
                    }

                    this.scoredBarcodePrinted = false;
                }

                // The PDF page is always built at 612 by 792 units, while the printer page uses
                // the physical size from metrics; pageForms[pageIndex] supplies the form id for
                // the page.
                IH page = null;
                if (printArgs == null)
                {
                    page = new IH(this.engine, this.pageForms[this.pageIndex], 612, 792, this.formsPath + pageFile, true);
                }
                else
                {
                    page = new IH(this.engine, this.pageForms[this.pageIndex], metrics.PhysicalWidth, metrics.PhysicalHeight, this.formsPath + pageFile, true);
                }

                // WC is applied only while a barcode is recorded, and before page.Y() is called.
                if (this.scoredBarcodePrinted)
                {
                    this.standardForms.WC(pageFile, page);
                }
                page.Y();
                // pageIndex moves on before drawing, so the end-of-run test below compares the
                // next index with the count.
                this.pageIndex++;

                if (printArgs != null)
                {
                    // Form pages are laid out on an 850 by 1100 grid and stretched to the
                    // printable area; with PrintableRight 800 and PrintableBottom 1050 the scales
                    // are about 0.941 and 0.955. Landscape pages are first rotated 90 degrees
                    // about the right edge.
                    float xScale = metrics.PrintableRight / 850f, yScale = metrics.PrintableBottom / 1100f;
                    if (page.M) //landscape
                    {
                        printArgs.Graphics.TranslateTransform((float)metrics.PrintableRight, 0f);
                        printArgs.Graphics.RotateTransform(90f);
                    }
                    printArgs.Graphics.ScaleTransform(xScale, yScale);
                    page.W(printArgs.Graphics, 0, 0);
                    printArgs.Graphics.ResetTransform();
                }
                else
                {
                    if (page.M) //landscape
                    {
                        pdfPage.Graphics.Save();
                        pdfPage.Graphics.TranslateTransform((float)metrics.PrintableRight, 0);
                        pdfPage.Graphics.RotateTransform(90);
                    }
                    page.X(pdfPage.Graphics, 0, 0);
                    if (page.M)
                        pdfPage.Graphics.Restore();
                }

                // The watermark is drawn at -45 degrees, and the transform is then reset or
                // restored so that it does not carry over to the next page.
                if (demoMode)
                {
                    if (printArgs != null)
                    {
                        System.Drawing.PointF markPosition = new System.Drawing.PointF(-350f, 550f);
                        System.Drawing.SolidBrush markBrush = new System.Drawing.SolidBrush(System.Drawing.Color.Gray);
                        System.Drawing.Font markFont = new System.Drawing.Font(
                        new System.Drawing.FontFamily(IK.B(30615)),
                        70f,
                        System.Drawing.FontStyle.Bold,
                        System.Drawing.GraphicsUnit.Point,
                        (byte)204);
                        printArgs.Graphics.RotateTransform(-45);
                        printArgs.Graphics.DrawString(IK.B(105856), markFont, markBrush, markPosition);
                        printArgs.Graphics.ResetTransform();
                    }
                    else
                    {
                        System.Drawing.PointF markPosition = new System.Drawing.PointF(0f, 400);
                        XSolidBrush markBrush = new XSolidBrush(XColors.Gray);
                        XFont markFont = new XFont(IK.B(30615),
                            70,
                            XFontStyleEx.Bold,
                            new XPdfFontOptions(PdfFontEncoding.WinAnsi));
                        pdfPage.Graphics.Save();
                        pdfPage.Graphics.RotateTransform(-45);
                        pdfPage.Graphics.DrawString(IK.B(105856), markFont, markBrush, new XPoint(markPosition.X, markPosition.Y));
                        pdfPage.Graphics.Restore();
                    }
                }

                // Reaching the end of pageFiles clears both flags and resets firstPage and
                // pageIndex, so the next run, such as a print after a preview, starts from the
                // beginning.
                if (this.pageIndex < this.pageFiles.Count)
                {
                    if (printArgs != null)
                    {
                        printArgs.HasMorePages = true;
                    }
                    else
                    {
                        pdfPage.Completed = true;
                    }

                    this.firstPage = false;
                }
                else
                {
                    if (printArgs != null)
                    {
                        printArgs.HasMorePages = false;
                    }
                    else
                    {
                        pdfPage.Completed = false;
                    }

                    this.firstPage = true;
                    this.pageIndex = 0;
                }
            }
            catch (System.Exception exp)
            {
                // Any error ends the run, resets the page state in the same way and reports the
                // message through engine.XE.
                if (printArgs != null)
                {
                    printArgs.HasMorePages = false;
                }
                else
                {
                    pdfPage.Completed = false;
                }

                this.firstPage = true;
                this.pageIndex = 0;
                this.engine.XE(UM.C, VM.QM, exp.Message);
            }

        }

        /// <summary>
        /// Writes the summary's opening block by setting SelectionFont and then assigning
        /// SelectedText, which inserts text at the caret in that font. Each insert must follow its
        /// font, and the order of the assignments is the order of the text. Two blocks are added
        /// only when engine.LE returns non-zero for their keys.
        /// </summary>
        void WriteSummaryHeader()
        {
            bool primaryLanguage = JE.C == HUB.A;

            string middleName = "";
            try
            {
                middleName = this.engine.OE(IK.B(29015), IK.B(105580)).ToString();
            }
            catch (System.Exception)
            {
            }

            // The middle name gets IK.B(21967) on both sides, or is replaced by a single
            // IK.B(21967) when empty, so exactly one separator or a separated middle name sits
            // between the two outer values.
            if (middleName.Length == 0)
            {
                middleName = IK.B(21967);

            }
            else
            {
                middleName = IK.B(21967) + middleName + IK.B(21967);
            }

            string fullName = this.engine.OE(IK.B(29015), IK.B(29032)).ToString() + middleName + this.engine.OE(IK.B(29015), IK.B(29051));

            this.summaryText.SelectionFont = new System.Drawing.Font(IK.B(556), 12f, System.Drawing.FontStyle.Bold);
            this.summaryText.SelectedText = IK.B(105867);
            this.summaryText.SelectionFont = new System.Drawing.Font(IK.B(556), 12f);
            this.summaryText.SelectedText = XC.IC.P + IK.B(105888);
            this.summaryText.SelectionFont = new System.Drawing.Font(IK.B(556), 12f, System.Drawing.FontStyle.Bold);
            this.summaryText.SelectedText = primaryLanguage ? IK.B(105606) : IK.B(105595);
            this.summaryText.SelectionFont = new System.Drawing.Font(IK.B(556), 12f);
            this.summaryText.SelectedText = fullName + IK.B(105888);
            this.summaryText.SelectionFont = new System.Drawing.Font(IK.B(556), 12f, System.Drawing.FontStyle.Bold);
            this.summaryText.SelectedText = IK.B(80060);
            this.summaryText.SelectionFont = new System.Drawing.Font(IK.B(556), 12f);
            this.summaryText.SelectedText = System.DateTime.Today.ToShortDateString() + IK.B(105893);

            this.summaryText.SelectionFont = new System.Drawing.Font(IK.B(556), 10f);
            if (this.engine.LE(IK.B(75796), IK.B(75857)) != 0)
            {
                this.summaryText.SelectedText = primaryLanguage ? IK.B(106300) : IK.B(105900);
            }
            this.summaryText.SelectionFont = new System.Drawing.Font(IK.B(556), 10f, System.Drawing.FontStyle.Underline);
            this.summaryText.SelectedText = primaryLanguage ? IK.B(106944) : IK.B(106698);

            this.summaryText.SelectionFont = new System.Drawing.Font(IK.B(556), 10f);
            this.summaryText.SelectedText = primaryLanguage ? IK.B(107512) : IK.B(107156);

            this.summaryText.SelectionFont = new System.Drawing.Font(IK.B(556), 10f);
            this.summaryText.SelectedText = primaryLanguage ? IK.B(108054) : IK.B(107836);

            this.summaryText.SelectionFont = new System.Drawing.Font(IK.B(556), 10f);
            // SelectionBullet stays on from here for the lines that follow, including the form
            // list written by SummaryPage_Enter.
            this.summaryText.SelectionBullet = true;
            this.summaryText.SelectedText = primaryLanguage ? IK.B(108343) : IK.B(108234);

            this.summaryText.SelectionFont = new System.Drawing.Font(IK.B(556), 10f);
            this.summaryText.SelectedText = primaryLanguage ? IK.B(108578) : IK.B(108428);


            if (this.engine.LE(IK.B(59076), IK.B(108726)) != 0)
            {
                this.summaryText.SelectionFont = new System.Drawing.Font(IK.B(556), 10f);
                this.summaryText.SelectedText = primaryLanguage ? IK.B(108969) : IK.B(108741);
            }
        }

        void SummaryPage_Leave(Object sender, EventArgs e) { }

        /// <summary>
        /// Rebuilds the summary text and the page lists together. pageFiles starts with six
        /// standard pages whose pageForms entries are -1. It then adds return forms whose ids start
        /// with IK.B(109175), then the standard forms in MC order, then the other return forms
        /// except those starting with IK.B(109188). Each form.S call appends that form's pages and
        /// returns its id, which is written once for each page added; a form that adds two pages
        /// when the count is 6 fills pageForms[6] and [7].
        /// </summary>
        void SummaryPage_Enter(Object sender, EventArgs e)
        {
            this.pageFiles = new StringCollection();
            this.summaryText.Clear();
            this.summaryText.BulletIndent = 30;
            this.WriteSummaryHeader(); // Throw 1st page contents on screen


            this.pageForms = new int[300];

            // startup assigned first page always
            this.pageFiles.Add(this.standardForms.NC);
            this.pageFiles.Add(this.standardForms.RC);
            this.pageFiles.Add(this.standardForms.SC);
            this.pageFiles.Add(this.standardForms.OC);
            this.pageFiles.Add(this.standardForms.PC);
            this.pageFiles.Add(this.standardForms.QC);

            // -1 marks pages that belong to no form.
            this.pageForms[0] = this.pageForms[1] = this.pageForms[2] = this.pageForms[3] = this.pageForms[4] = this.pageForms[5] = -1;

            StringCollection returnIds = this.returnForms.MC;
            BH[] returnFormList = this.returnForms.LC;
            int position = 6;

            // A form is listed and paged each time an id matches it, so an id listed twice adds
            // its pages twice.
            foreach (string id in returnIds)
            {
                if (id.StartsWith(IK.B(109175)))
                {
                    foreach (BH form in returnFormList)
                    {
                        if (form.B.Equals(id))
                        {
                            this.summaryText.SelectionFont = new System.Drawing.Font(IK.B(556), 10f);
                            this.summaryText.SelectedText = form.R + IK.B(109180) + form.Q + IK.B(109185);

                            int first = this.pageFiles.Count;
                            int formId = form.S(this.pageFiles);
                            for (int k = first; k < this.pageFiles.Count; k++)
                            {
                                this.pageForms[position++] = formId;
                            }
                        }
                    }
                }
            }

            // Standard forms follow in the order of standardForms.MC, not the order of LC.
            StringCollection standardIds = this.standardForms.MC;

            BH[] standardFormList = this.standardForms.LC;
            foreach (string id in standardIds)
            {
                foreach (BH form in standardFormList)
                {
                    if (form.B.Equals(id))
                    {
                        this.summaryText.SelectionFont = new System.Drawing.Font(IK.B(556), 10f);
                        this.summaryText.SelectedText = form.R + IK.B(109180) + form.Q + IK.B(109185);

                        int first = this.pageFiles.Count;
                        int formId = form.S(this.pageFiles);
                        for (int k = first; k < this.pageFiles.Count; k++) { this.pageForms[position++] = formId; }
                    }
                }
            }

            // The remaining return forms come last. Ids starting with IK.B(109175) were added
            // above, and ids starting with IK.B(109188) are left out.
            foreach (string id in returnIds)
            {
                if (!id.StartsWith(IK.B(109175)))
                {
                    if (!id.StartsWith(IK.B(109188)))
                    {
                        foreach (BH form in returnFormList)
                        {
                            if (form.B.Equals(id))
                            {
                                this.summaryText.SelectionFont = new System.Drawing.Font(IK.B(556), 10f);
                                this.summaryText.SelectedText = form.R + IK.B(109180) + form.Q + IK.B(109185);
                                int first = this.pageFiles.Count;
                                int formId = form.S(this.pageFiles);

                                for (int k = first; k < this.pageFiles.Count; k++)
                                {
                                    this.pageForms[position++] = formId;
                                }
                            }
                        }
                    }
                }
            }


            this.summaryText.SelectionBullet = false;
            this.summaryText.SelectionFont = new System.Drawing.Font(IK.B(556), 10f, System.Drawing.FontStyle.Bold);


            // The closing notes depend on the JE.C comparison, and bullets are on only for the
            // list lines between the two bold headings.
            if (JE.C == HUB.A)
            {
                this.summaryText.SelectedText = IK.B(109197);
                this.summaryText.SelectionBullet = true;
                this.summaryText.SelectionFont = new System.Drawing.Font(IK.B(556), 10f);
                this.summaryText.SelectedText = IK.B(109250);
                this.summaryText.SelectedText = IK.B(109367);
                this.summaryText.SelectedText = IK.B(109523);
                this.summaryText.SelectedText = IK.B(109823);
                this.summaryText.SelectedText = IK.B(110033);
                this.summaryText.SelectedText = IK.B(110223);
                this.summaryText.SelectedText = IK.B(110487);
                this.summaryText.SelectionBullet = false;
                this.summaryText.SelectionFont = new System.Drawing.Font(IK.B(556), 10f, System.Drawing.FontStyle.Bold);
                this.summaryText.SelectedText = IK.B(110747);
                this.summaryText.SelectionFont = new System.Drawing.Font(IK.B(556), 10f);
                this.summaryText.SelectedText = IK.B(110836);
            }
            else
            {
                this.summaryText.SelectedText = IK.B(110955);
                this.summaryText.SelectionBullet = true;
                this.summaryText.SelectionFont = new System.Drawing.Font(IK.B(556), 10f);
                this.summaryText.SelectedText = IK.B(111016);
                this.summaryText.SelectedText = IK.B(111135);
                this.summaryText.SelectedText = IK.B(111307);
                this.summaryText.SelectedText = IK.B(111491);
                this.summaryText.SelectedText = IK.B(111765);
                this.summaryText.SelectionBullet = false;
                this.summaryText.SelectionFont = new System.Drawing.Font(IK.B(556), 10f, System.Drawing.FontStyle.Bold);
                this.summaryText.SelectedText = IK.B(112111);
                this.summaryText.SelectionFont = new System.Drawing.Font(IK.B(556), 10f);
                this.summaryText.SelectedText = IK.B(112212);
            }

            // Printing starts from the first page of the new list.
            this.pageIndex = 0;
        }

        /// <summary>
        /// Entering the final page hides navigation, disables Finish and produces the output at
        /// once; Output turns Finish back on when it is done.
        /// </summary>
        void MailingPage_Enter(object sender, EventArgs e)
        {
            this.wizard.ShowBackButton = Crownwood.Magic.Controls.WizardControl.Status.No;
            this.wizard.ShowNextButton = Crownwood.Magic.Controls.WizardControl.Status.No;
            this.wizard.ShowCancelButton = Crownwood.Magic.Controls.WizardControl.Status.No;
            this.wizard.EnableFinishButton = Crownwood.Magic.Controls.WizardControl.Status.No;
            this.Output();
        }

        /// <summary>
        /// Same as MailingPage_Enter, but it first shows a status text for print or preview; the
        /// PDF path sets its own status inside Output.
        /// </summary>
        void OutputPage_Enter(Object sender, EventArgs e)
        {
            this.wizard.ShowBackButton = Crownwood.Magic.Controls.WizardControl.Status.No;
            this.wizard.ShowNextButton = Crownwood.Magic.Controls.WizardControl.Status.No;
            this.wizard.ShowCancelButton = Crownwood.Magic.Controls.WizardControl.Status.No;
            this.wizard.EnableFinishButton = Crownwood.Magic.Controls.WizardControl.Status.No;
            if (this.printRadio.Checked)
            {
                this.outputStatusLabel.Text = IK.B(112360);
            }

            else if (this.previewRadio.Checked)
            {
                this.outputStatusLabel.Text = IK.B(112431);
            }

            this.Output();
        }

        /// <summary>
        /// Runs one output pass for the checked option. firstPage is set before any drawing so the
        /// printer path can put the summary first. pageIndex is not reset here, so the first pass
        /// relies on the reset done by the page-list builder, and the reset at the end prepares the
        /// next pass.
        /// </summary>
        void Output()
        {
            this.firstPage = true;

            if (this.printRadio.Checked)
            {
                this.printDialog.UseEXDialog = true;
                this.printDialog.Document = this.printDocument;

                // If the dialog is not confirmed, nothing is printed, but the status text below is
                // still set.
                System.Windows.Forms.DialogResult result = this.printDialog.ShowDialog();

                if (result == System.Windows.Forms.DialogResult.OK)
                {
                    try
                    {
                        // Errors raised by Print are reported through engine.XE and do not leave
                        // this method.
                        this.printDocument.PrinterSettings.PrinterName = this.printDialog.PrinterSettings.PrinterName;
                        this.printDocument.Print();
                    }
                    catch (System.Exception ex)
                    {
                        this.engine.XE(UM.C, VM.QM, ex.Message);
                    }
                }
                this.outputStatusLabel.Text = IK.B(112506);
            }
            else if (this.previewRadio.Checked)
            {
                try
                {
                    System.Drawing.Rectangle ScreenSize;
                    ScreenSize = Screen.GetWorkingArea(this);

                    // Shows printDocument in ZenleRex.MyPrintPreviewDialog, sized to at most 800
                    // wide and 1000 tall, or to the working area when that is smaller.
                    global::ZenleRex.MyPrintPreviewDialog preview = new global::ZenleRex.MyPrintPreviewDialog();
                    preview.Document = this.printDocument;
                    preview.UseAntiAlias = true;
                    preview.Height = (ScreenSize.Height < 1000) ? ScreenSize.Height : 1000;
                    preview.Width = (ScreenSize.Width < 800) ? ScreenSize.Width : 800;
                    preview.Top = 0;

                    preview.ShowDialog();
                }
                catch (System.Exception ex)
                {
                    this.engine.XE(UM.C, VM.QM, ex.Message);
                }
                this.outputStatusLabel.Text = IK.B(112638);
            }
            else
            {
                try
                {
                    try
                    {
                        // The suggested file name joins up to 8 characters each of firstName and
                        // lastName, replaces IK.B(21967) and IK.B(1979) with IK.B(29068),
                        // uppercases the result and adds the RK.B() prefix and a fixed suffix. A
                        // 10-character firstName and a 2-character lastName give 8 plus 2 = 10
                        // name characters.
                        string firstName = this.engine.OE(IK.B(29015), IK.B(29032)).ToString();
                        string lastName = this.engine.OE(IK.B(29015), IK.B(29051)).ToString();
                        int firstLength = firstName.Length > 8 ? 8 : firstName.Length;
                        int lastLength = lastName.Length > 8 ? 8 : lastName.Length;
                        string fileName = firstName.Substring(0, firstLength) + lastName.Substring(0, lastLength);
                        fileName = fileName.Replace(IK.B(21967), IK.B(29068));
                        fileName = fileName.Replace(IK.B(1979), IK.B(29068));
                        fileName = RK.B() + fileName.ToUpper() + IK.B(112772);

                        this.saveFileDialog.Filter = IK.B(112781);
                        this.saveFileDialog.FileName = fileName;
                        // Cancelling turns Finish back on and returns before any PDF work, so the
                        // page-state reset at the end of Output is skipped.
                        if (this.saveFileDialog.ShowDialog() == System.Windows.Forms.DialogResult.Cancel)
                        {
                            this.wizard.EnableFinishButton = Crownwood.Magic.Controls.WizardControl.Status.Yes;
                            this.outputStatusLabel.Text = IK.B(112808);
                            return;
                        }
                        fileName = this.saveFileDialog.FileName;

                        this.Cursor = System.Windows.Forms.Cursors.WaitCursor;
                        // Pages are drawn through the same PrintDocument_PrintPage used for
                        // printing, with firstPage still true from the start of Output. An error
                        // inside it ends the loop, and the pages drawn so far are saved.
                        PdfDocument document = new PdfDocument();
                        PdfPageContext graph = null;
                        // Each pass adds one PDF page and draws it, with PdfPageContext.Completed in the role of
                        // HasMorePages. At least one page is always added.
                        do
                        {
                            PdfPage page = document.AddPage();
                            graph = new PdfPageContext(XGraphics.FromPdfPage(page), page);
                            PrintDocument_PrintPage(this, graph);
                        } while (graph.Completed);
                        document.Save(fileName);
                    }
                    catch (System.Exception ex)
                    {
                        this.engine.XE(UM.C, VM.QM, ex.Message);
                    }
                }
                finally
                {
                    // The wait cursor is restored even when the PDF step fails.
                    this.Cursor = Cursors.Default;
                }
                this.outputStatusLabel.Text = IK.B(112899);

            }

            // Resets the page state for the next pass and lets the wizard finish.
            this.firstPage = true;
            this.pageIndex = 0;
            this.wizard.EnableFinishButton = Crownwood.Magic.Controls.WizardControl.Status.Yes;
        }

        /// <summary>
        /// Finish only hides the form; it is not closed or disposed here.
        /// </summary>
        void Wizard_FinishClick(Object sender, EventArgs e)
        {
            this.Hide();
        }

        /// <summary>
        /// Steps forward past every page whose Tag equals the skip marker, stopping at a page with
        /// no Tag, a page with any other Tag, or the last page. When the page found is not simply
        /// the next one, the default move is cancelled and that page is selected directly. For
        /// example, from page 2, with pages 3 and 4 tagged to skip and page 5 untagged, the loop
        /// ends at 5.
        /// </summary>
        void Wizard_NextClick(Object sender, CancelEventArgs e)
        {
            int index = this.wizard.SelectedIndex;
            do
            {
                if (index++ >= this.wizard.WizardPages.Count - 1)
                {
                    break;
                }
                if (this.wizard.WizardPages[index].Tag == null)
                {
                    break;
                }
            } while (this.wizard.WizardPages[index].Tag.Equals(IK.B(80658)));

            if (index != (this.wizard.SelectedIndex + 1))
            {
                e.Cancel = true;
                this.wizard.SelectedIndex = index;
            }
        }

        /// <summary>
        /// Mirror of Wizard_NextClick that walks backwards past pages tagged with the skip marker.
        /// </summary>
        void Wizard_BackClick(object sender, CancelEventArgs e)
        {
            int index = this.wizard.SelectedIndex;
            do
            {
                if (index-- <= 0)
                {
                    break;
                }
                if (this.wizard.WizardPages[index].Tag == null)
                {
                    break;
                }
            } while (this.wizard.WizardPages[index].Tag.Equals(IK.B(80658)));

            if (index != (this.wizard.SelectedIndex - 1))
            {
                e.Cancel = true;
                this.wizard.SelectedIndex = index;
            }
        }

        void Wizard_CancelClick(object sender, EventArgs e)
        {
            this.Hide();
        }

        void RF_Closing(object sender, CancelEventArgs e) { }

        /// <summary>
        /// Opens one of two help targets, picked by the JE.C comparison.
        /// </summary>
        void TaxCentreLink_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            if (JE.C == HUB.B)
            {
                Help.ShowHelp(this, IK.B(113041));
            }
            else
            {
                Help.ShowHelp(this, IK.B(113120));
            }
        }

        /// <summary>
        /// Rewrites the checklist each time the page is shown. Lines starting with IK.B(113199) or
        /// IK.B(113209) print without a bullet, and String.Replace swaps every occurrence of that
        /// marker in the line, not only the leading one. All other lines are bulleted.
        /// </summary>
        void ChecklistPage_Enter(Object sender, EventArgs e)
        {
            this.checklistText.Clear();

            string[] lines;
            if (JE.C == HUB.B)
            {
                lines = ChecklistLinesAlternate;
            }
            else
            {
                lines = ChecklistLines;
            }

            this.checklistText.SelectionFont = new System.Drawing.Font(IK.B(556), 9f, System.Drawing.FontStyle.Regular);
            foreach (string line in lines)
            {
                string text = line;
                if (text.StartsWith(IK.B(113199)))
                {
                    this.checklistText.SelectionBullet = false;
                    text = text.Replace(IK.B(113199), IK.B(113202));
                }
                else if (text.StartsWith(IK.B(113209)))
                {
                    this.checklistText.SelectionBullet = false;
                    text = text.Replace(IK.B(113209), IK.B(113212));
                }
                else
                {
                    this.checklistText.SelectionBullet = true;
                }

                this.checklistText.SelectedText = text + IK.B(109185);
            }
        }

        void ChecklistPage_Leave(Object sender, EventArgs e) { }

        void MailingPage_Leave(Object sender, EventArgs e) { }

        void Wizard_Enter(object sender, EventArgs e) { }

        void Wizard_Leave(object sender, EventArgs e) { }

        /// <summary>
        /// The warnings are refilled on each visit, since FillMessageList clears the list first.
        /// </summary>
        void WarningsPage_Enter(Object sender, EventArgs e)
        {
            this.FillMessageList(this.warningsList, this.warningMessages);
        }

        void WarningsPage_Leave(Object sender, EventArgs e) { }

        /// <summary>
        /// Hides the wizard and passes the chosen item to engine.TE, with this form as the first
        /// argument.
        /// </summary>
        void ReviewItem_Selected(Object sender, string item)
        {
            this.Hide();
            this.engine.TE(this, item);
        }

        /// <summary>
        /// Rebuilds the review panel on every visit, stacking controls from the top. EN entries
        /// whose G equals EN.A become OJ headers, and the others become XG rows wired to
        /// ReviewItem_Selected. Each control's top is the sum of the heights above it, so a header
        /// 20 units tall followed by a row 24 units tall puts the next item at 44.
        /// </summary>
        void ReviewPage_Enter(Object sender, EventArgs e)
        {
            if (this.reviewItems == null)
            {
                return;
            }

            this.reviewPanel.Controls.Clear();
            GI handler = new GI(this.ReviewItem_Selected);

            int top = 0;
            int left = 8;
            foreach (object item in this.reviewItems)
            {
                EN entry = item as EN;
                if (entry != null)
                {
                    if (entry.G == EN.A)
                    {
                        OJ header = new OJ(this.engine);
                        header.S = entry.B;
                        header.Location = new System.Drawing.Point(left, top);
                        this.reviewPanel.Controls.Add(header);
                        top += header.Height;
                    }
                    else
                    {
                        XG row = null;

                        // The last XG argument is entry.F when it is set, and entry.E otherwise.
                        if (entry.F == null)
                        {
                            row = new XG(this.engine, entry.C, entry.D, entry.H, entry.E);
                        }
                        else
                        {
                            row = new XG(this.engine, entry.C, entry.D, entry.H, entry.F);
                        }

                        row.S = entry.B;
                        row.Location = new System.Drawing.Point(left, top);
                        row.N += handler;
                        this.reviewPanel.Controls.Add(row);
                        top += row.Height;
                    }
                }
            }
        }

        void ReviewPage_Leave(Object sender, EventArgs e) { }

        /// <summary>
        /// Toggles the checklist page's Tag between IK.B(5436) and the skip marker, so
        /// Wizard_NextClick and Wizard_BackClick either show the page or pass over it.
        /// </summary>
        void ShowChecklistCheckBox_CheckedChanged(Object sender, EventArgs e)
        {
            if (this.showChecklistCheckBox.Checked)
            {
                this.checklistPage.Tag = IK.B(5436);
            }
            else
            {
                this.checklistPage.Tag = IK.B(80658);
            }
        }

        void SelectionGroup_Enter(Object sender, EventArgs e) {}

        /// <summary>
        /// Copies each selected available row into the selected grid at the position that keeps ids
        /// ascending, then removes the originals. The removal waits until after the loop because
        /// deleting rows while enumerating SelectedRows would change that collection. The page list
        /// is then rebuilt from the new selection.
        /// </summary>
        void AddButton_Click(Object sender, EventArgs e)
        {
            ArrayList movedRows = new ArrayList();

            foreach (DataGridViewRow row in this.availableFormsGrid.SelectedRows)
            {
                // The two grids use different column names for the same three values, so each copy
                // maps the code, description and id cells by name.
                int index = this.FindInsertIndex(this.selectedFormsGrid.Rows, Convert.ToInt32(row.Cells[IK.B(94553)].Value.ToString()));
                this.selectedFormsGrid.Rows.Insert(index, 1);

                DataGridViewRow newRow = this.selectedFormsGrid.Rows[index];
                newRow.Cells[IK.B(94531)].Value = this.availableFormsGrid.Rows[row.Index].Cells[IK.B(94522)].Value;
                newRow.Cells[IK.B(94542)].Value = this.availableFormsGrid.Rows[row.Index].Cells[IK.B(55237)].Value;
                newRow.Cells[IK.B(94558)].Value = this.availableFormsGrid.Rows[row.Index].Cells[IK.B(94553)].Value;
                movedRows.Add(row);
            }
            foreach (object moved in movedRows)
            {
                this.availableFormsGrid.Rows.Remove((DataGridViewRow)moved);
            }

            this.RebuildPageList();
        }

        /// <summary>
        /// Returns the index of the first row whose hidden id is greater than id, or the row count
        /// when there is none. For ids 3, 7 and 12 and a new id of 9 the result is 2. Rows whose id
        /// does not parse are passed over, and an equal id is inserted after the existing one.
        /// </summary>
        private int FindInsertIndex(DataGridViewRowCollection rows, int id)
        {
            int rowId;
            int index;
            foreach (DataGridViewRow row in rows)
            {
                rowId = 0;
                if (Int32.TryParse(row.Cells[2].Value.ToString(), out rowId))
                {
                    if (id < rowId)
                    {
                        index = rows.IndexOf(row);
                        return index;
                    }
                }
            }
            return rows.Count;
        }

        /// <summary>
        /// Reverse of AddButton_Click: moves the selected rows back into the available grid in id
        /// order and rebuilds the page list.
        /// </summary>
        void RemoveButton_Click(Object sender, EventArgs e)
        {
            ArrayList movedRows = new ArrayList();

            foreach (DataGridViewRow row in this.selectedFormsGrid.SelectedRows)
            {
                int index = this.FindInsertIndex(this.availableFormsGrid.Rows, Convert.ToInt32(row.Cells[IK.B(94558)].Value.ToString()));

                this.availableFormsGrid.Rows.Insert(index, 1);
                DataGridViewRow newRow = this.availableFormsGrid.Rows[index];
                newRow.Cells[IK.B(94522)].Value = this.selectedFormsGrid.Rows[row.Index].Cells[IK.B(94531)].Value;
                newRow.Cells[IK.B(55237)].Value = this.selectedFormsGrid.Rows[row.Index].Cells[IK.B(94542)].Value;
                newRow.Cells[IK.B(94553)].Value = this.selectedFormsGrid.Rows[row.Index].Cells[IK.B(94558)].Value;
                movedRows.Add(row);
            }

            foreach (object moved in movedRows)
            {
                this.selectedFormsGrid.Rows.Remove((DataGridViewRow)moved);
            }
            this.RebuildPageList();
        }

        /// <summary>
        /// Builds pageFiles and pageForms for custom selection from the selected grid, in its row
        /// order. Each id is looked up first among the return forms and then among the standard
        /// forms; the first match appends its pages through form.S, and an id with no match adds
        /// nothing. Unlike SummaryPage_Enter, this adds no leading standard pages.
        /// </summary>
        void RebuildPageList()
        {
            this.pageForms = new int[300];
            int position = 0;
            this.pageFiles = new StringCollection();
            BH[] returnFormList = this.returnForms.LC;
            BH[] standardFormList = this.standardForms.LC;

            foreach (DataGridViewRow row in this.selectedFormsGrid.Rows)
            {
                int id = Convert.ToInt32(row.Cells[2].Value);
                bool found = false;

                foreach (BH form in returnFormList)
                {
                    if (form.N == id)
                    {
                        int first = this.pageFiles.Count;
                        int formId = form.S(this.pageFiles);

                        for (int k = first; k < this.pageFiles.Count; k++)
                        {
                            this.pageForms[position++] = formId;
                        }

                        found = true;
                        break;
                    }
                }

                if (!found)
                {
                    foreach (BH form in standardFormList)
                    {
                        if (form.N == id)
                        {
                            int first = this.pageFiles.Count;
                            int formId = form.S(this.pageFiles);
                            for (int k = first; k < this.pageFiles.Count; k++)
                            {
                                this.pageForms[position++] = formId;
                            }

                            found = true;
                            break;
                        }
                    }
                }
            }
            this.pageIndex = 0;
        }

        void AvailableFormsGrid_DoubleClick(Object sender, EventArgs e)
        {
            this.AddButton_Click(null, null);
        }

        void SelectedFormsGrid_DoubleClick(Object sender, EventArgs e)
        {
            this.RemoveButton_Click(null, null);
        }


        /// <summary>
        /// Colors a whole row by its hidden id: ids 11 through 79 get the highlight pair and all
        /// others the plain pair, alternating by row parity. An id of 45 on row 2 gets RGB 254,
        /// 210, 222, and on row 3 it gets NOR.C. Row -1 is the column header and is left alone, as
        /// are rows whose id does not parse.
        /// </summary>
        private void ColorRow(DataGridView grid, int rowIndex)
        {
            if (rowIndex == -1)
            {
                return;
            }

            DataGridViewRow row = grid.Rows[rowIndex];
            int id = 0;
            if (!Int32.TryParse(row.Cells[2].Value.ToString(), out id))
            {
                return;
            }
            bool highlight = false;
            if ((id > 10) && (id < 80))
            {
                highlight = true;
            }

            if (highlight)
            {
                if ((rowIndex % 2) == 0)
                {
                    row.DefaultCellStyle.BackColor = System.Drawing.Color.FromArgb(254, 210, 222);
                }
                else
                {
                    row.DefaultCellStyle.BackColor = NOR.C;
                }
            }
            else
            {
                if ((rowIndex % 2) == 0)
                {
                    row.DefaultCellStyle.BackColor = NOR.B;
                }
                else
                {
                    row.DefaultCellStyle.BackColor = System.Drawing.Color.FromArgb(222, 243, 255);
                }
            }
        }

        /// <summary>
        /// Runs for every cell painted in either grid, so a row's color is set again whenever any
        /// of its cells repaints.
        /// </summary>
        private void FormsGrid_CellPainting(Object sender, DataGridViewCellPaintingEventArgs e)
        {
            ColorRow(sender as DataGridView, e.RowIndex);
        }

        /// <summary>
        /// Switches between all-forms and custom selection. Custom selection unchecks the summary
        /// and checklist options, inserts the selection page at position 6 and removes the summary
        /// page; all-forms does the reverse and checks both options again. Unchecking the checklist
        /// option also tags the checklist page to be skipped, through
        /// ShowChecklistCheckBox_CheckedChanged.
        /// </summary>
        private void CustomSelectionRadio_CheckedChanged(object sender, EventArgs e)
        {

            if (!this.customSelectionRadio.Checked)
            {
                this.showChecklistCheckBox.Checked = true;
                this.printSummaryCheckBox.Checked = true;
                this.wizard.WizardPages.Remove(this.formSelectionPage);
                if (!this.wizard.WizardPages.Contains(this.summaryPage))
                {
                    this.wizard.WizardPages.Insert(6, this.summaryPage);
                }
            }
            else
            {
                this.showChecklistCheckBox.Checked = false;
                this.printSummaryCheckBox.Checked = false;
                this.wizard.WizardPages.Insert(6, this.formSelectionPage);
                this.wizard.WizardPages.Remove(this.summaryPage);
            }
        }

        /// <summary>
        /// In demoMode a notice is shown every time the output options page is entered.
        /// </summary>
        void OutputOptionsPage_Enter(Object sender, EventArgs e)
        {
            if (demoMode)
            {
                MessageBox.Show(IK.B(113219), IK.B(22498), MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
        }

        /// <summary>
        /// Opens one of two help targets, picked by the JE.C comparison; each target is the same
        /// string used as this link's text under that setting.
        /// </summary>
        private void MailingHelpLink_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            if (JE.C == HUB.B)
            {
                Help.ShowHelp(this, IK.B(104315));
            }
            else
            {
                Help.ShowHelp(this, IK.B(95537));
            }
        }

        /// <summary>
        /// Same pattern as MailingHelpLink_LinkClicked: the help target is the string shown as the
        /// welcome link's text for that setting.
        /// </summary>
        private void WelcomeHelpLink_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            if (JE.C == HUB.B)
            {
                Help.ShowHelp(this, IK.B(105378));
            }
            else
            {
                Help.ShowHelp(this, IK.B(89969));
            }
        }
    }
}
