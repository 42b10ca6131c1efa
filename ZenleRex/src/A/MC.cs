/*
 * Hosts a multi-page wizard whose page list is rebuilt from the option radio buttons, with one
 * path for the object from TUB.RB, one for a list of selected items and one that downloads files
 * into a folder. BuildPages appends a fixed page sequence for the chosen mode, and
 * CheckCurrentReturn or CheckReturns then trims or extends it from the lists the checker returns.
 * After writing, the wizard either shows a done page, drives an embedded WebBrowser by filling
 * form fields in its DocumentCompleted handlers, or sends a synchronous ServerXMLHTTP POST and
 * parses the XML reply for a status and confirmation. Confirmation numbers and a timestamp are
 * stored on each file through VD and then PC. One BackgroundWorker runs both the batch check and
 * the batch write, and its handlers share selectedReturns, writingFiles, cancelledFrom and
 * progressDialog with the UI thread.
 */
using RDBMSInterface;
using ZenleRex.TaxEngine;
using System;
using System.Xml;
using System.IO;
using System.Collections;
using System.Collections.Specialized;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Data;
using Crownwood.Magic.Controls;
using System.Management;
using A;
using TaxFormGraphics;
using MSXML2;
using mshtml;
using System.Reflection;

namespace A {
    /// <summary>
    /// Implements DN with an empty EK. HK hands the inner wizard to callers, and every other member
    /// is private and driven by the wizard's page and button events.
    /// </summary>
    public sealed class MC : System.Windows.Forms.UserControl, DN {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components;
        /// <summary>
        /// Holds every page in WizardPages. The designer adds all seventeen, and BuildPages then
        /// removes every page except optionsPage, so optionsPage always stays at index 0 and the
        /// rest of the list depends on the chosen mode.
        /// </summary>
        private Crownwood.Magic.Controls.WizardControl wizard;
        private Crownwood.Magic.Controls.WizardPage optionsPage;
        private Crownwood.Magic.Controls.WizardPage errorsPage;
        private Crownwood.Magic.Controls.WizardPage notesPage;
        private Crownwood.Magic.Controls.WizardPage validationPage;
        private Crownwood.Magic.Controls.WizardPage saveFilePage;
        private Crownwood.Magic.Controls.WizardPage webTransmitPage;
        private Crownwood.Magic.Controls.WizardPage selectReturnsPage;
        private Crownwood.Magic.Controls.WizardPage batchProcessPage;
        private Crownwood.Magic.Controls.WizardPage batchDonePage;
        private Crownwood.Magic.Controls.WizardPage batchXmlTransmitPage;
        private Crownwood.Magic.Controls.WizardPage retrievePage;
        private System.Windows.Forms.GroupBox singleReturnGroup;
        private System.Windows.Forms.GroupBox modeGroup;
        private System.Windows.Forms.RadioButton retrieveRadio;
        private System.Windows.Forms.RadioButton multipleReturnsRadio;
        private System.Windows.Forms.RadioButton currentReturnRadio;
        private System.Windows.Forms.RadioButton singleSaveFileRadio;
        private System.Windows.Forms.Label singleNoteLabel1;
        private System.Windows.Forms.RadioButton singleTransmitRadio;
        private System.Windows.Forms.Label singleNoteLabel2;
        private System.Windows.Forms.GroupBox multipleReturnsGroup;
        private System.Windows.Forms.Label multipleNoteLabel3;
        private System.Windows.Forms.Label multipleNoteLabel1;
        private System.Windows.Forms.RadioButton multipleSaveFileRadio;
        private System.Windows.Forms.GroupBox multipleTransmitGroup;
        private System.Windows.Forms.RadioButton multipleWebRadio;
        private System.Windows.Forms.RadioButton multipleTransmitRadio;
        private System.Windows.Forms.Label multipleNoteLabel2;
        private System.Windows.Forms.LinkLabel multipleHelpLink;
        private System.Windows.Forms.RadioButton multipleXmlRadio;
        private System.Windows.Forms.LinkLabel singleHelpLink;
        private Crownwood.Magic.Controls.WizardPage batchWebTransmitPage;
        private System.Windows.Forms.SplitContainer webTransmitSplit;
        private System.Windows.Forms.WebBrowser webTransmitBrowser;
        private Crownwood.Magic.Controls.WizardPage missingDataPage;
        private Crownwood.Magic.Controls.WizardPage finishPage;
        private System.Windows.Forms.Panel saveFilePanel;
        private System.Windows.Forms.PictureBox saveFilePicture;
        private System.Windows.Forms.Label saveFileDescriptionLabel;
        private System.Windows.Forms.TextBox filePathTextBox;
        private System.Windows.Forms.Label filePathLabel;
        private System.Windows.Forms.SaveFileDialog saveFileDialog;
        private System.Windows.Forms.TableLayoutPanel selectReturnsLayout;
        private System.Windows.Forms.Panel topRightPanel;
        private System.Windows.Forms.Panel returnSetPanel;
        private System.Windows.Forms.Panel moveButtonsPanel;
        private System.Windows.Forms.Panel topMiddlePanel;
        private System.Windows.Forms.Label returnSetLabel;
        private System.Windows.Forms.ComboBox returnSetComboBox;
        /// <summary>
        /// Mirrors selectedReturns row for row. Its hidden id column holds each item's G, and every
        /// removal path looks rows up by that value.
        /// </summary>
        private System.Windows.Forms.DataGridView selectedReturnsGrid;
        private System.Windows.Forms.DataGridViewTextBoxColumn spareNameColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn spareFileColumn;
        private System.Windows.Forms.Panel selectReturnsPanel;
        /// <summary>
        /// Selecting an item raises V, which adds that item at once. AddButton_Click instead adds
        /// the browser's FB list in bulk and applies the 60-item limit.
        /// </summary>
        private com.evnodor.studio.main.GF returnBrowser;
        private System.Windows.Forms.Panel selectedReturnsPanel;
        private System.Windows.Forms.Button addButton;
        /// <summary>
        /// Images 0 and 1 are used by the add and remove buttons. BatchGrid_CellPainting draws
        /// images 2 to 5 for the four item states.
        /// </summary>
        private System.Windows.Forms.ImageList statusImages;
        private System.Windows.Forms.Button removeButton;
        private System.Windows.Forms.SplitContainer batchSplit;
        /// <summary>
        /// Worker_ProgressChanged adds the rows during a check run, one for each checked item in
        /// list order. It keeps the item in the status cell's Tag so that painting can read the
        /// item's state.
        /// </summary>
        private System.Windows.Forms.DataGridView batchGrid;
        private XD browseButton;
        private XD batchBrowseButton;
        private System.Windows.Forms.TextBox batchFilePathTextBox;
        private System.Windows.Forms.Label batchFilePathLabel;
        private System.Windows.Forms.Panel selectedGridPanel;
        private System.Windows.Forms.Panel returnBrowserPanel;
        private System.Windows.Forms.DataGridViewTextBoxColumn selectedNameColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn selectedFileColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn selectedIdColumn;
        private System.Windows.Forms.DataGridViewButtonColumn batchStatusColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn batchNameColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn batchFileColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn batchIdColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn batchDetail1Column;
        private System.Windows.Forms.DataGridViewTextBoxColumn batchDetail2Column;
        private XD batchRemoveButton;
        /// <summary>
        /// One worker serves both the check run and the write run. The DoWork argument chooses
        /// which run it is, and the progress and completion handlers use writingFiles to tell the
        /// two apart.
        /// </summary>
        private System.ComponentModel.BackgroundWorker worker;
        private System.Windows.Forms.Label webStatusLabel;
        private System.Windows.Forms.Label confirmationLabel;
        private System.Windows.Forms.TextBox webFilePathTextBox;
        private System.Windows.Forms.Label webFilePathLabel;
        private System.Windows.Forms.TextBox confirmationTextBox;
        private System.Windows.Forms.SplitContainer batchWebSplit;
        private System.Windows.Forms.TextBox batchConfirmationTextBox;
        private System.Windows.Forms.Label batchConfirmationLabel;
        private System.Windows.Forms.TextBox batchWebFilePathTextBox;
        private System.Windows.Forms.Label batchWebFilePathLabel;
        private System.Windows.Forms.Label batchWebStatusLabel;
        private System.Windows.Forms.WebBrowser batchWebBrowser;
        private System.Windows.Forms.GroupBox singleTransmitGroup;
        private System.Windows.Forms.RadioButton singleXmlRadio;
        private System.Windows.Forms.RadioButton singleWebRadio;
        private Crownwood.Magic.Controls.WizardPage xmlTransmitPage;
        private System.Windows.Forms.TextBox batchXmlUrlTextBox;
        private System.Windows.Forms.Label batchXmlUrlLabel;
        private System.Windows.Forms.GroupBox batchXmlSendGroup;
        private System.Windows.Forms.Label batchXmlNoteLabel;
        private System.Windows.Forms.TextBox batchXmlFileTextBox;
        private System.Windows.Forms.Label batchXmlFileLabel;
        private XD batchXmlSendButton;
        private System.Windows.Forms.GroupBox batchXmlResultGroup;
        private System.Windows.Forms.Label batchXmlConfirmationLabel;
        private System.Windows.Forms.TextBox batchXmlConfirmationTextBox;
        private System.Windows.Forms.Label batchXmlStatusLabel;
        private System.Windows.Forms.GroupBox xmlResultGroup;
        private System.Windows.Forms.Label xmlConfirmationLabel;
        private System.Windows.Forms.TextBox xmlConfirmationTextBox;
        private System.Windows.Forms.Label xmlStatusLabel;
        private System.Windows.Forms.GroupBox xmlSendGroup;
        private XD xmlSendButton;
        private System.Windows.Forms.Label xmlNoteLabel;
        private System.Windows.Forms.Label xmlUrlLabel;
        private System.Windows.Forms.TextBox xmlFileTextBox;
        private System.Windows.Forms.TextBox xmlUrlTextBox;
        private System.Windows.Forms.Label xmlFileLabel;
        private System.Windows.Forms.Label xmlErrorsLabel;
        private System.Windows.Forms.DataGridView xmlErrorsGrid;
        private System.Windows.Forms.DataGridViewButtonColumn xmlErrorColumn;
        private System.Windows.Forms.Label xmlErrorsHintLabel;
        private System.Windows.Forms.TextBox retrieveUrlTextBox;
        private System.Windows.Forms.GroupBox retrievedFilesGroup;
        private System.Windows.Forms.GroupBox retrieveGroup;
        private XD retrieveOneButton;
        private XD retrieveAllButton;
        private System.Windows.Forms.TextBox retrieveCodeTextBox;
        private System.Windows.Forms.Label retrieveCodeLabel;
        private System.Windows.Forms.Label retrieveUrlLabel;
        private System.Windows.Forms.Label retrieveFolderLabel;
        private XD retrieveFolderButton;
        private System.Windows.Forms.TextBox retrieveFolderTextBox;
        private System.Windows.Forms.FolderBrowserDialog folderBrowserDialog;
        /// <summary>
        /// StartWriting does not touch this list. RetrievePage_Enter and RetrieveFolderButton_Click
        /// point its AB at the retrieve folder, and SaveRetrievedFile adds each saved file name to
        /// it through GB.
        /// </summary>
        private BD retrievedFilesList;
        private System.Windows.Forms.Label finishLabel;
        private Crownwood.Magic.Controls.WizardPage singleSaveDonePage;
        private Crownwood.Magic.Controls.WizardPage batchSaveDonePage;
        private System.Windows.Forms.TextBox savedFileTextBox;
        private System.Windows.Forms.Label saveResultLabel;
        private System.Windows.Forms.Label savedFileLabel;
        private System.Windows.Forms.Label saveNextStepLabel;
        private System.Windows.Forms.TextBox batchSavedFileTextBox;
        private System.Windows.Forms.Label batchSaveResultLabel;
        private System.Windows.Forms.Label batchSavedFileLabel;
        private System.Windows.Forms.Label batchSaveNextStepLabel;
        private System.Windows.Forms.Label selectedCountLabel;
        private System.Windows.Forms.Label selectedCountCaptionLabel;
        private System.Windows.Forms.Label retrieveNoteLabel;
        private System.Windows.Forms.LinkLabel retrieveHelpLink;
        /// <summary>
        /// When this is set, WriteCurrentReturn skips only its YF call but still runs ZF and
        /// increments J. WriteReturns skips the whole per-item EG, YF and ZF block and the counter
        /// increment, but still reports progress.
        /// </summary>
        internal static bool TF;
        /// <summary>
        /// CheckCurrentReturn sets this from the current object's CB. WriteCurrentReturn and the
        /// finish and cancel handlers reuse it later, so it is only set once the options page has
        /// been left in current-item mode.
        /// </summary>
        private FN checker;
        /// <summary>
        /// True from the EG call in CheckCurrentReturn until a matching ZF runs in
        /// WriteCurrentReturn, the finish handler or the cancel handler. Each of those clears it,
        /// so ZF follows a given check at most once.
        /// </summary>
        private bool checksRun;
        /// <summary>
        /// CheckCurrentReturn replaces these four collections with the checker's lists. Until a
        /// check has run, the pages show the empty collections created in the constructor
        /// (missingData stays null until then).
        /// </summary>
        private System.Collections.Specialized.StringCollection errors;
        private System.Collections.Specialized.StringCollection validationErrors;
        private System.Collections.Specialized.StringCollection notes;
        private System.Collections.ArrayList missingData;
        /// <summary>
        /// Items chosen on the select page, kept unique by G. Order matters because the worker's
        /// progress index, the batchGrid row index and cancelledFrom all refer to positions in this
        /// list.
        /// </summary>
        private System.Collections.Generic.List<ZM> selectedReturns;
        /// <summary>
        /// True only while BuildPages runs. CheckCurrentReturn returns at once when it is set, so a
        /// check requested in the middle of a rebuild makes no edits to the page list.
        /// </summary>
        private bool rebuildingPages;
        /// <summary>
        /// Consulted only by GM. While it is null every file passes GM, so every caller's AD call
        /// goes ahead.
        /// </summary>
        internal static UH EG;
        /// <summary>
        /// A new dialog is created for each worker run and cleared in Worker_RunWorkerCompleted.
        /// Progress reports are queued to the UI thread, so none of them is handled before the
        /// starting code has assigned this field.
        /// </summary>
        private IF progressDialog;
        /// <summary>
        /// Tells the shared worker handlers which run is active. It is false for a check run
        /// started in BatchProcessPage_Enter and true for a write run started in StartWriting.
        /// </summary>
        private bool writingFiles;
        /// <summary>
        /// Index from which unchecked returns are dropped once a cancelled check run completes.
        /// </summary>
        private int cancelledFrom = -1;
        /// <summary>
        /// Error raised by the last write run, or null.
        /// </summary>
        private System.Exception writeError;
        /// <summary>
        /// Value that AccessCode returns when the stored setting E is null or empty.
        /// </summary>
        private string defaultAccessCode = "";
        /// <summary>
        /// Guards OptionsPage_Leave against re-entry. The handler clears it on entry and sets it
        /// again at the end, so a Leave raised while the handler is still running returns at once.
        /// </summary>
        private bool saveSettingsEnabled = true;
        /// <summary>
        /// XmlSendButton_Click passes the id, the access code and the full file text to this
        /// template as format arguments 0, 1 and 2.
        /// </summary>
        private string singleRequestTemplate = global::A.IK.B(26046);
        /// <summary>
        /// Every batch-send and retrieve request starts with this header. It is formatted with the
        /// id and the access code as arguments 0 and 1.
        /// </summary>
        private string headerTemplate = global::A.IK.B(27350);
        /// <summary>
        /// Formatted with the whole batch file text as argument 0 and appended after the header.
        /// </summary>
        private string bodyTemplate = global::A.IK.B(28414);
        /// <summary>
        /// Formatted with the retrieve code text box value as argument 0 and appended after the
        /// header for a single retrieve.
        /// </summary>
        private string retrieveOneTemplate = global::A.IK.B(28618);
        /// <summary>
        /// Appended after the header without formatting in every retrieve-all request.
        /// </summary>
        private string retrieveAllTemplate = global::A.IK.B(28816);
        /// <summary>
        /// Order matters here. InitializeComponent must create the radio buttons before BuildPages
        /// reads their Checked state. The default path must be built before the text boxes are
        /// shown, and the page-enter handler is attached last, after the first rebuild.
        /// </summary>
        public MC() {
            InitializeComponent();
            System.Reflection.Assembly assembly = System.Reflection.Assembly.GetExecutingAssembly();
            string resourceID = assembly.GetName().Name;
            // The wizard picture is optional. If the manifest resource is missing, the stream is
            // null and the picture stays null, as the designer set it.
            System.IO.Stream stream = assembly.GetManifestResourceStream((resourceID + global::A.IK.B(28966)));
            if ((stream != null)) {
                this.wizard.Picture = ((System.Drawing.Image)((System.Drawing.Bitmap)(System.Drawing.Image.FromStream(stream))));
            }
            this.BuildPages();
            this.errors = new System.Collections.Specialized.StringCollection();
            this.validationErrors = new System.Collections.Specialized.StringCollection();
            this.notes = new System.Collections.Specialized.StringCollection();
            // The default file name joins up to ten characters from each of two values read
            // through OE. For example, values of 14 and 6 characters give 10 + 6 = 16 characters.
            string firstPart = TUB.RB.OE(global::A.IK.B(29015), global::A.IK.B(29032)).ToString();
            string secondPart = TUB.RB.OE(global::A.IK.B(29015), global::A.IK.B(29051)).ToString();
            // Caps each length at ten so that Substring never runs past a shorter value. A
            // 4-character value contributes all 4 characters, and a 25-character value contributes
            // its first 10.
            int firstLength = ((firstPart.Length > 10) 
                        ? 10 : firstPart.Length);
            int secondLength = ((secondPart.Length > 10) 
                        ? 10 : secondPart.Length);
            string fileName = (firstPart.Substring(0, firstLength) + secondPart.Substring(0, secondLength));
            // Two different strings are each replaced by the same substitute before the name is
            // used as part of a path.
            fileName = fileName.Replace(global::A.IK.B(21967), global::A.IK.B(29068));
            fileName = fileName.Replace(global::A.IK.B(1979), global::A.IK.B(29068));
            // The folder comes from setting W when it is set, and otherwise from RK.B. It is then
            // forced to end with the separator string so the file name can be appended directly.
            string folder = global::A.XC.IC.W;
            if (((folder == null) 
                        || folder.Equals(string.Empty))) {
                folder = global::A.RK.B();
            }
            if (!folder.EndsWith(global::A.IK.B(22894))) {
                folder = (folder + global::A.IK.B(22894));
            }
            // The joined name is upper-cased and given a fixed suffix. Both single-file text boxes
            // start with the same path, and BrowseForFile later keeps them in step.
            fileName = (folder + (fileName.ToUpper() + global::A.IK.B(29071)));
            this.filePathTextBox.Text = fileName;
            this.webFilePathTextBox.Text = fileName;
            this.selectedReturns = new System.Collections.Generic.List<ZM>();
            // WizardPageEnter controls button visibility for every page. The returnBrowser event
            // adds an item as soon as it is chosen there.
            this.wizard.WizardPageEnter += new Crownwood.Magic.Controls.WizardControl.WizardPageHandler(this.OnWizardPageEnter);
            this.returnBrowser.V += new com.evnodor.studio.main.GF.FF(this.ReturnBrowser_ReturnSelected);
        }

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing) {
            if (disposing) {
                if ((this.components != null)) {
                    this.components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code
        /// <summary> 
        /// Required method for Designer support 
        /// </summary>
        private void InitializeComponent() {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MC));
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            this.wizard = new Crownwood.Magic.Controls.WizardControl();
            this.optionsPage = new Crownwood.Magic.Controls.WizardPage();
            this.multipleReturnsGroup = new System.Windows.Forms.GroupBox();
            this.multipleHelpLink = new System.Windows.Forms.LinkLabel();
            this.multipleTransmitGroup = new System.Windows.Forms.GroupBox();
            this.multipleXmlRadio = new System.Windows.Forms.RadioButton();
            this.multipleWebRadio = new System.Windows.Forms.RadioButton();
            this.multipleTransmitRadio = new System.Windows.Forms.RadioButton();
            this.multipleNoteLabel2 = new System.Windows.Forms.Label();
            this.multipleNoteLabel3 = new System.Windows.Forms.Label();
            this.multipleNoteLabel1 = new System.Windows.Forms.Label();
            this.multipleSaveFileRadio = new System.Windows.Forms.RadioButton();
            this.singleReturnGroup = new System.Windows.Forms.GroupBox();
            this.singleTransmitGroup = new System.Windows.Forms.GroupBox();
            this.singleXmlRadio = new System.Windows.Forms.RadioButton();
            this.singleWebRadio = new System.Windows.Forms.RadioButton();
            this.singleHelpLink = new System.Windows.Forms.LinkLabel();
            this.singleNoteLabel2 = new System.Windows.Forms.Label();
            this.singleNoteLabel1 = new System.Windows.Forms.Label();
            this.singleTransmitRadio = new System.Windows.Forms.RadioButton();
            this.singleSaveFileRadio = new System.Windows.Forms.RadioButton();
            this.modeGroup = new System.Windows.Forms.GroupBox();
            this.retrieveRadio = new System.Windows.Forms.RadioButton();
            this.multipleReturnsRadio = new System.Windows.Forms.RadioButton();
            this.currentReturnRadio = new System.Windows.Forms.RadioButton();
            this.errorsPage = new Crownwood.Magic.Controls.WizardPage();
            this.notesPage = new Crownwood.Magic.Controls.WizardPage();
            this.missingDataPage = new Crownwood.Magic.Controls.WizardPage();
            this.validationPage = new Crownwood.Magic.Controls.WizardPage();
            this.saveFilePage = new Crownwood.Magic.Controls.WizardPage();
            this.saveFilePanel = new System.Windows.Forms.Panel();
            this.browseButton = new XD();
            this.saveFilePicture = new System.Windows.Forms.PictureBox();
            this.saveFileDescriptionLabel = new System.Windows.Forms.Label();
            this.filePathTextBox = new System.Windows.Forms.TextBox();
            this.filePathLabel = new System.Windows.Forms.Label();
            this.singleSaveDonePage = new Crownwood.Magic.Controls.WizardPage();
            this.saveNextStepLabel = new System.Windows.Forms.Label();
            this.saveResultLabel = new System.Windows.Forms.Label();
            this.savedFileLabel = new System.Windows.Forms.Label();
            this.savedFileTextBox = new System.Windows.Forms.TextBox();
            this.webTransmitPage = new Crownwood.Magic.Controls.WizardPage();
            this.webTransmitSplit = new System.Windows.Forms.SplitContainer();
            this.confirmationTextBox = new System.Windows.Forms.TextBox();
            this.confirmationLabel = new System.Windows.Forms.Label();
            this.webFilePathTextBox = new System.Windows.Forms.TextBox();
            this.webFilePathLabel = new System.Windows.Forms.Label();
            this.webStatusLabel = new System.Windows.Forms.Label();
            this.webTransmitBrowser = new System.Windows.Forms.WebBrowser();
            this.xmlTransmitPage = new Crownwood.Magic.Controls.WizardPage();
            this.xmlResultGroup = new System.Windows.Forms.GroupBox();
            this.xmlErrorsHintLabel = new System.Windows.Forms.Label();
            this.xmlErrorsLabel = new System.Windows.Forms.Label();
            this.xmlErrorsGrid = new System.Windows.Forms.DataGridView();
            this.xmlErrorColumn = new System.Windows.Forms.DataGridViewButtonColumn();
            this.xmlConfirmationLabel = new System.Windows.Forms.Label();
            this.xmlConfirmationTextBox = new System.Windows.Forms.TextBox();
            this.xmlStatusLabel = new System.Windows.Forms.Label();
            this.xmlSendGroup = new System.Windows.Forms.GroupBox();
            this.xmlSendButton = new XD();
            this.xmlNoteLabel = new System.Windows.Forms.Label();
            this.xmlFileTextBox = new System.Windows.Forms.TextBox();
            this.xmlUrlTextBox = new System.Windows.Forms.TextBox();
            this.xmlUrlLabel = new System.Windows.Forms.Label();
            this.xmlFileLabel = new System.Windows.Forms.Label();
            this.selectReturnsPage = new Crownwood.Magic.Controls.WizardPage();
            this.selectReturnsPanel = new System.Windows.Forms.Panel();
            this.selectReturnsLayout = new System.Windows.Forms.TableLayoutPanel();
            this.topRightPanel = new System.Windows.Forms.Panel();
            this.returnSetPanel = new System.Windows.Forms.Panel();
            this.returnSetLabel = new System.Windows.Forms.Label();
            this.returnSetComboBox = new System.Windows.Forms.ComboBox();
            this.moveButtonsPanel = new System.Windows.Forms.Panel();
            this.removeButton = new System.Windows.Forms.Button();
            this.statusImages = new System.Windows.Forms.ImageList(this.components);
            this.addButton = new System.Windows.Forms.Button();
            this.topMiddlePanel = new System.Windows.Forms.Panel();
            this.selectedReturnsPanel = new System.Windows.Forms.Panel();
            this.selectedCountLabel = new System.Windows.Forms.Label();
            this.selectedGridPanel = new System.Windows.Forms.Panel();
            this.selectedReturnsGrid = new System.Windows.Forms.DataGridView();
            this.selectedNameColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.selectedFileColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.selectedIdColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.selectedCountCaptionLabel = new System.Windows.Forms.Label();
            this.returnBrowserPanel = new System.Windows.Forms.Panel();
            this.returnBrowser = new com.evnodor.studio.main.GF();
            this.batchProcessPage = new Crownwood.Magic.Controls.WizardPage();
            this.batchSplit = new System.Windows.Forms.SplitContainer();
            this.batchBrowseButton = new XD();
            this.batchFilePathTextBox = new System.Windows.Forms.TextBox();
            this.batchFilePathLabel = new System.Windows.Forms.Label();
            this.batchRemoveButton = new XD();
            this.batchGrid = new System.Windows.Forms.DataGridView();
            this.batchStatusColumn = new System.Windows.Forms.DataGridViewButtonColumn();
            this.batchNameColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.batchFileColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.batchIdColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.batchDetail1Column = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.batchDetail2Column = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.batchWebTransmitPage = new Crownwood.Magic.Controls.WizardPage();
            this.batchWebSplit = new System.Windows.Forms.SplitContainer();
            this.batchConfirmationTextBox = new System.Windows.Forms.TextBox();
            this.batchConfirmationLabel = new System.Windows.Forms.Label();
            this.batchWebFilePathTextBox = new System.Windows.Forms.TextBox();
            this.batchWebFilePathLabel = new System.Windows.Forms.Label();
            this.batchWebStatusLabel = new System.Windows.Forms.Label();
            this.batchWebBrowser = new System.Windows.Forms.WebBrowser();
            this.batchSaveDonePage = new Crownwood.Magic.Controls.WizardPage();
            this.batchSaveNextStepLabel = new System.Windows.Forms.Label();
            this.batchSaveResultLabel = new System.Windows.Forms.Label();
            this.batchSavedFileLabel = new System.Windows.Forms.Label();
            this.batchSavedFileTextBox = new System.Windows.Forms.TextBox();
            this.batchDonePage = new Crownwood.Magic.Controls.WizardPage();
            this.batchXmlTransmitPage = new Crownwood.Magic.Controls.WizardPage();
            this.batchXmlResultGroup = new System.Windows.Forms.GroupBox();
            this.batchXmlConfirmationLabel = new System.Windows.Forms.Label();
            this.batchXmlConfirmationTextBox = new System.Windows.Forms.TextBox();
            this.batchXmlStatusLabel = new System.Windows.Forms.Label();
            this.batchXmlSendGroup = new System.Windows.Forms.GroupBox();
            this.batchXmlSendButton = new XD();
            this.batchXmlNoteLabel = new System.Windows.Forms.Label();
            this.batchXmlFileTextBox = new System.Windows.Forms.TextBox();
            this.batchXmlUrlTextBox = new System.Windows.Forms.TextBox();
            this.batchXmlFileLabel = new System.Windows.Forms.Label();
            this.batchXmlUrlLabel = new System.Windows.Forms.Label();
            this.retrievePage = new Crownwood.Magic.Controls.WizardPage();
            this.retrievedFilesGroup = new System.Windows.Forms.GroupBox();
            this.retrievedFilesList = new BD();
            this.retrieveGroup = new System.Windows.Forms.GroupBox();
            this.retrieveHelpLink = new System.Windows.Forms.LinkLabel();
            this.retrieveNoteLabel = new System.Windows.Forms.Label();
            this.retrieveFolderButton = new XD();
            this.retrieveFolderTextBox = new System.Windows.Forms.TextBox();
            this.retrieveFolderLabel = new System.Windows.Forms.Label();
            this.retrieveCodeTextBox = new System.Windows.Forms.TextBox();
            this.retrieveOneButton = new XD();
            this.retrieveAllButton = new XD();
            this.retrieveUrlTextBox = new System.Windows.Forms.TextBox();
            this.retrieveCodeLabel = new System.Windows.Forms.Label();
            this.retrieveUrlLabel = new System.Windows.Forms.Label();
            this.finishPage = new Crownwood.Magic.Controls.WizardPage();
            this.finishLabel = new System.Windows.Forms.Label();
            this.saveFileDialog = new System.Windows.Forms.SaveFileDialog();
            this.spareNameColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.spareFileColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.worker = new System.ComponentModel.BackgroundWorker();
            this.folderBrowserDialog = new System.Windows.Forms.FolderBrowserDialog();
            this.optionsPage.SuspendLayout();
            this.multipleReturnsGroup.SuspendLayout();
            this.multipleTransmitGroup.SuspendLayout();
            this.singleReturnGroup.SuspendLayout();
            this.singleTransmitGroup.SuspendLayout();
            this.modeGroup.SuspendLayout();
            this.saveFilePage.SuspendLayout();
            this.saveFilePanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.saveFilePicture)).BeginInit();
            this.singleSaveDonePage.SuspendLayout();
            this.webTransmitPage.SuspendLayout();
            this.webTransmitSplit.Panel1.SuspendLayout();
            this.webTransmitSplit.Panel2.SuspendLayout();
            this.webTransmitSplit.SuspendLayout();
            this.xmlTransmitPage.SuspendLayout();
            this.xmlResultGroup.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.xmlErrorsGrid)).BeginInit();
            this.xmlSendGroup.SuspendLayout();
            this.selectReturnsPage.SuspendLayout();
            this.selectReturnsPanel.SuspendLayout();
            this.selectReturnsLayout.SuspendLayout();
            this.returnSetPanel.SuspendLayout();
            this.moveButtonsPanel.SuspendLayout();
            this.selectedReturnsPanel.SuspendLayout();
            this.selectedGridPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.selectedReturnsGrid)).BeginInit();
            this.returnBrowserPanel.SuspendLayout();
            this.batchProcessPage.SuspendLayout();
            this.batchSplit.Panel1.SuspendLayout();
            this.batchSplit.Panel2.SuspendLayout();
            this.batchSplit.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.batchGrid)).BeginInit();
            this.batchWebTransmitPage.SuspendLayout();
            this.batchWebSplit.Panel1.SuspendLayout();
            this.batchWebSplit.Panel2.SuspendLayout();
            this.batchWebSplit.SuspendLayout();
            this.batchSaveDonePage.SuspendLayout();
            this.batchXmlTransmitPage.SuspendLayout();
            this.batchXmlResultGroup.SuspendLayout();
            this.batchXmlSendGroup.SuspendLayout();
            this.retrievePage.SuspendLayout();
            this.retrievedFilesGroup.SuspendLayout();
            this.retrieveGroup.SuspendLayout();
            this.finishPage.SuspendLayout();
            this.SuspendLayout();
            // 
            // wizard
            // 
            this.wizard.Dock = System.Windows.Forms.DockStyle.Fill;
            this.wizard.Location = new System.Drawing.Point(0, 0);
            this.wizard.Name = global::A.IK.B(12025);
            this.wizard.Picture = null;
            this.wizard.SelectedIndex = 0;
            this.wizard.Size = new System.Drawing.Size(716, 615);
            this.wizard.TabIndex = 0;
            this.wizard.Title = global::A.IK.B(12054);
            this.wizard.WizardPages.AddRange(new Crownwood.Magic.Controls.WizardPage[] {
            this.optionsPage,
            this.errorsPage,
            this.notesPage,
            this.missingDataPage,
            this.validationPage,
            this.saveFilePage,
            this.singleSaveDonePage,
            this.webTransmitPage,
            this.xmlTransmitPage,
            this.selectReturnsPage,
            this.batchProcessPage,
            this.batchWebTransmitPage,
            this.batchSaveDonePage,
            this.batchDonePage,
            this.batchXmlTransmitPage,
            this.retrievePage,
            this.finishPage});
            this.wizard.CancelClick += new System.EventHandler(this.Wizard_CancelClick);
            this.wizard.FinishClick += new System.EventHandler(this.Wizard_FinishClick);
            // 
            // optionsPage
            // 
            this.optionsPage.AutoScroll = true;
            this.optionsPage.BackColor = System.Drawing.Color.LightGray;
            this.optionsPage.CaptionTitle = global::A.IK.B(12157);
            this.optionsPage.Controls.Add(this.multipleReturnsGroup);
            this.optionsPage.Controls.Add(this.singleReturnGroup);
            this.optionsPage.Controls.Add(this.modeGroup);
            this.optionsPage.ForeColor = System.Drawing.Color.Blue;
            this.optionsPage.FullPage = false;
            this.optionsPage.Location = new System.Drawing.Point(0, 0);
            this.optionsPage.Name = global::A.IK.B(12206);
            this.optionsPage.Size = new System.Drawing.Size(716, 486);
            this.optionsPage.SubTitle = global::A.IK.B(12225);
            this.optionsPage.TabIndex = 3;
            this.optionsPage.Leave += new System.EventHandler(this.OptionsPage_Leave);
            // 
            // multipleReturnsGroup
            // 
            this.multipleReturnsGroup.Controls.Add(this.multipleHelpLink);
            this.multipleReturnsGroup.Controls.Add(this.multipleTransmitGroup);
            this.multipleReturnsGroup.Controls.Add(this.multipleTransmitRadio);
            this.multipleReturnsGroup.Controls.Add(this.multipleNoteLabel2);
            this.multipleReturnsGroup.Controls.Add(this.multipleNoteLabel3);
            this.multipleReturnsGroup.Controls.Add(this.multipleNoteLabel1);
            this.multipleReturnsGroup.Controls.Add(this.multipleSaveFileRadio);
            this.multipleReturnsGroup.Enabled = false;
            this.multipleReturnsGroup.Location = new System.Drawing.Point(17, 304);
            this.multipleReturnsGroup.Name = global::A.IK.B(12296);
            this.multipleReturnsGroup.Size = new System.Drawing.Size(668, 149);
            this.multipleReturnsGroup.TabIndex = 2;
            this.multipleReturnsGroup.TabStop = false;
            this.multipleReturnsGroup.Text = global::A.IK.B(12325);
            // 
            // multipleHelpLink
            // 
            this.multipleHelpLink.AutoSize = true;
            this.multipleHelpLink.Location = new System.Drawing.Point(25, 103);
            this.multipleHelpLink.Name = global::A.IK.B(12378);
            this.multipleHelpLink.Size = new System.Drawing.Size(331, 15);
            this.multipleHelpLink.TabIndex = 11;
            this.multipleHelpLink.TabStop = true;
            this.multipleHelpLink.Text = global::A.IK.B(12405);
            this.multipleHelpLink.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.MultipleHelpLink_LinkClicked);
            // 
            // multipleTransmitGroup
            // 
            this.multipleTransmitGroup.Controls.Add(this.multipleXmlRadio);
            this.multipleTransmitGroup.Controls.Add(this.multipleWebRadio);
            this.multipleTransmitGroup.Location = new System.Drawing.Point(405, 58);
            this.multipleTransmitGroup.Name = global::A.IK.B(12520);
            this.multipleTransmitGroup.Size = new System.Drawing.Size(256, 85);
            this.multipleTransmitGroup.TabIndex = 10;
            this.multipleTransmitGroup.TabStop = false;
            this.multipleTransmitGroup.Text = global::A.IK.B(12557);
            // 
            // multipleXmlRadio
            // 
            this.multipleXmlRadio.AutoSize = true;
            this.multipleXmlRadio.Checked = true;
            this.multipleXmlRadio.Location = new System.Drawing.Point(6, 55);
            this.multipleXmlRadio.Name = global::A.IK.B(12596);
            this.multipleXmlRadio.Size = new System.Drawing.Size(216, 19);
            this.multipleXmlRadio.TabIndex = 1;
            this.multipleXmlRadio.TabStop = true;
            this.multipleXmlRadio.Text = global::A.IK.B(12643);
            this.multipleXmlRadio.UseVisualStyleBackColor = true;
            this.multipleXmlRadio.CheckedChanged += new System.EventHandler(this.MultipleXmlRadio_CheckedChanged);
            // 
            // multipleWebRadio
            // 
            this.multipleWebRadio.AutoSize = true;
            this.multipleWebRadio.Location = new System.Drawing.Point(7, 30);
            this.multipleWebRadio.Name = global::A.IK.B(12712);
            this.multipleWebRadio.Size = new System.Drawing.Size(203, 19);
            this.multipleWebRadio.TabIndex = 0;
            this.multipleWebRadio.TabStop = true;
            this.multipleWebRadio.Text = global::A.IK.B(12753);
            this.multipleWebRadio.UseVisualStyleBackColor = true;
            this.multipleWebRadio.CheckedChanged += new System.EventHandler(this.MultipleWebRadio_CheckedChanged);
            // 
            // multipleTransmitRadio
            // 
            this.multipleTransmitRadio.AutoSize = true;
            this.multipleTransmitRadio.Checked = true;
            this.multipleTransmitRadio.Location = new System.Drawing.Point(405, 32);
            this.multipleTransmitRadio.Name = global::A.IK.B(12816);
            this.multipleTransmitRadio.Size = new System.Drawing.Size(215, 19);
            this.multipleTransmitRadio.TabIndex = 9;
            this.multipleTransmitRadio.TabStop = true;
            this.multipleTransmitRadio.Text = global::A.IK.B(12851);
            this.multipleTransmitRadio.UseVisualStyleBackColor = true;
            this.multipleTransmitRadio.CheckedChanged += new System.EventHandler(this.MultipleTransmitRadio_CheckedChanged);
            // 
            // multipleNoteLabel2
            // 
            this.multipleNoteLabel2.AutoSize = true;
            this.multipleNoteLabel2.Location = new System.Drawing.Point(25, 73);
            this.multipleNoteLabel2.Name = global::A.IK.B(6817);
            this.multipleNoteLabel2.Size = new System.Drawing.Size(180, 15);
            this.multipleNoteLabel2.TabIndex = 8;
            this.multipleNoteLabel2.Text = global::A.IK.B(12924);
            // 
            // multipleNoteLabel3
            // 
            this.multipleNoteLabel3.AutoSize = true;
            this.multipleNoteLabel3.Location = new System.Drawing.Point(25, 88);
            this.multipleNoteLabel3.Name = global::A.IK.B(5224);
            this.multipleNoteLabel3.Size = new System.Drawing.Size(117, 15);
            this.multipleNoteLabel3.TabIndex = 7;
            this.multipleNoteLabel3.Text = global::A.IK.B(12993);
            // 
            // multipleNoteLabel1
            // 
            this.multipleNoteLabel1.AutoSize = true;
            this.multipleNoteLabel1.Location = new System.Drawing.Point(25, 54);
            this.multipleNoteLabel1.Name = global::A.IK.B(7515);
            this.multipleNoteLabel1.Size = new System.Drawing.Size(186, 15);
            this.multipleNoteLabel1.TabIndex = 6;
            this.multipleNoteLabel1.Text = global::A.IK.B(13032);
            // 
            // multipleSaveFileRadio
            // 
            this.multipleSaveFileRadio.AutoSize = true;
            this.multipleSaveFileRadio.Location = new System.Drawing.Point(28, 32);
            this.multipleSaveFileRadio.Name = global::A.IK.B(13103);
            this.multipleSaveFileRadio.Size = new System.Drawing.Size(164, 19);
            this.multipleSaveFileRadio.TabIndex = 5;
            this.multipleSaveFileRadio.TabStop = true;
            this.multipleSaveFileRadio.Text = global::A.IK.B(13136);
            this.multipleSaveFileRadio.UseVisualStyleBackColor = true;
            this.multipleSaveFileRadio.CheckedChanged += new System.EventHandler(this.MultipleSaveFileRadio_CheckedChanged);
            // 
            // singleReturnGroup
            // 
            this.singleReturnGroup.Controls.Add(this.singleTransmitGroup);
            this.singleReturnGroup.Controls.Add(this.singleHelpLink);
            this.singleReturnGroup.Controls.Add(this.singleNoteLabel2);
            this.singleReturnGroup.Controls.Add(this.singleNoteLabel1);
            this.singleReturnGroup.Controls.Add(this.singleTransmitRadio);
            this.singleReturnGroup.Controls.Add(this.singleSaveFileRadio);
            this.singleReturnGroup.Location = new System.Drawing.Point(17, 132);
            this.singleReturnGroup.Name = global::A.IK.B(13191);
            this.singleReturnGroup.Size = new System.Drawing.Size(668, 150);
            this.singleReturnGroup.TabIndex = 1;
            this.singleReturnGroup.TabStop = false;
            this.singleReturnGroup.Text = global::A.IK.B(13212);
            // 
            // singleTransmitGroup
            // 
            this.singleTransmitGroup.Controls.Add(this.singleXmlRadio);
            this.singleTransmitGroup.Controls.Add(this.singleWebRadio);
            this.singleTransmitGroup.Location = new System.Drawing.Point(405, 57);
            this.singleTransmitGroup.Name = global::A.IK.B(13255);
            this.singleTransmitGroup.Size = new System.Drawing.Size(256, 85);
            this.singleTransmitGroup.TabIndex = 11;
            this.singleTransmitGroup.TabStop = false;
            this.singleTransmitGroup.Text = global::A.IK.B(12557);
            // 
            // singleXmlRadio
            // 
            this.singleXmlRadio.AutoSize = true;
            this.singleXmlRadio.Checked = true;
            this.singleXmlRadio.Location = new System.Drawing.Point(6, 55);
            this.singleXmlRadio.Name = global::A.IK.B(13274);
            this.singleXmlRadio.Size = new System.Drawing.Size(188, 19);
            this.singleXmlRadio.TabIndex = 1;
            this.singleXmlRadio.TabStop = true;
            this.singleXmlRadio.Text = global::A.IK.B(13315);
            this.singleXmlRadio.UseVisualStyleBackColor = true;
            this.singleXmlRadio.CheckedChanged += new System.EventHandler(this.SingleXmlRadio_CheckedChanged);
            // 
            // singleWebRadio
            // 
            this.singleWebRadio.AutoSize = true;
            this.singleWebRadio.Location = new System.Drawing.Point(7, 30);
            this.singleWebRadio.Name = global::A.IK.B(13372);
            this.singleWebRadio.Size = new System.Drawing.Size(178, 19);
            this.singleWebRadio.TabIndex = 0;
            this.singleWebRadio.TabStop = true;
            this.singleWebRadio.Text = global::A.IK.B(13401);
            this.singleWebRadio.UseVisualStyleBackColor = true;
            this.singleWebRadio.CheckedChanged += new System.EventHandler(this.SingleWebRadio_CheckedChanged);
            // 
            // singleHelpLink
            // 
            this.singleHelpLink.AutoSize = true;
            this.singleHelpLink.Location = new System.Drawing.Point(25, 88);
            this.singleHelpLink.Name = global::A.IK.B(13454);
            this.singleHelpLink.Size = new System.Drawing.Size(238, 15);
            this.singleHelpLink.TabIndex = 5;
            this.singleHelpLink.TabStop = true;
            this.singleHelpLink.Text = global::A.IK.B(13473);
            this.singleHelpLink.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.SingleHelpLink_LinkClicked);
            // 
            // singleNoteLabel2
            // 
            this.singleNoteLabel2.AutoSize = true;
            this.singleNoteLabel2.Location = new System.Drawing.Point(25, 73);
            this.singleNoteLabel2.Name = global::A.IK.B(7183);
            this.singleNoteLabel2.Size = new System.Drawing.Size(219, 15);
            this.singleNoteLabel2.TabIndex = 4;
            this.singleNoteLabel2.Text = global::A.IK.B(13560);
            // 
            // singleNoteLabel1
            // 
            this.singleNoteLabel1.AutoSize = true;
            this.singleNoteLabel1.Location = new System.Drawing.Point(25, 54);
            this.singleNoteLabel1.Name = global::A.IK.B(7130);
            this.singleNoteLabel1.Size = new System.Drawing.Size(260, 15);
            this.singleNoteLabel1.TabIndex = 3;
            this.singleNoteLabel1.Text = global::A.IK.B(13641);
            // 
            // singleTransmitRadio
            // 
            this.singleTransmitRadio.AutoSize = true;
            this.singleTransmitRadio.Checked = true;
            this.singleTransmitRadio.Location = new System.Drawing.Point(412, 32);
            this.singleTransmitRadio.Name = global::A.IK.B(13740);
            this.singleTransmitRadio.Size = new System.Drawing.Size(216, 19);
            this.singleTransmitRadio.TabIndex = 2;
            this.singleTransmitRadio.TabStop = true;
            this.singleTransmitRadio.Text = global::A.IK.B(13783);
            this.singleTransmitRadio.UseVisualStyleBackColor = true;
            this.singleTransmitRadio.CheckedChanged += new System.EventHandler(this.SingleTransmitRadio_CheckedChanged);
            // 
            // singleSaveFileRadio
            // 
            this.singleSaveFileRadio.AutoSize = true;
            this.singleSaveFileRadio.Location = new System.Drawing.Point(28, 32);
            this.singleSaveFileRadio.Name = global::A.IK.B(13856);
            this.singleSaveFileRadio.Size = new System.Drawing.Size(165, 19);
            this.singleSaveFileRadio.TabIndex = 1;
            this.singleSaveFileRadio.TabStop = true;
            this.singleSaveFileRadio.Text = global::A.IK.B(13891);
            this.singleSaveFileRadio.UseVisualStyleBackColor = true;
            this.singleSaveFileRadio.CheckedChanged += new System.EventHandler(this.SingleSaveFileRadio_CheckedChanged);
            // 
            // modeGroup
            // 
            this.modeGroup.Controls.Add(this.retrieveRadio);
            this.modeGroup.Controls.Add(this.multipleReturnsRadio);
            this.modeGroup.Controls.Add(this.currentReturnRadio);
            this.modeGroup.Location = new System.Drawing.Point(17, 31);
            this.modeGroup.Name = global::A.IK.B(13946);
            this.modeGroup.Size = new System.Drawing.Size(668, 84);
            this.modeGroup.TabIndex = 0;
            this.modeGroup.TabStop = false;
            this.modeGroup.Text = global::A.IK.B(13965);
            // 
            // retrieveRadio
            // 
            this.retrieveRadio.AutoSize = true;
            this.retrieveRadio.Location = new System.Drawing.Point(412, 35);
            this.retrieveRadio.Name = global::A.IK.B(13994);
            this.retrieveRadio.Size = new System.Drawing.Size(199, 19);
            this.retrieveRadio.TabIndex = 2;
            this.retrieveRadio.Text = global::A.IK.B(14019);
            this.retrieveRadio.UseVisualStyleBackColor = true;
            this.retrieveRadio.CheckedChanged += new System.EventHandler(this.RetrieveRadio_CheckedChanged);
            // 
            // multipleReturnsRadio
            // 
            this.multipleReturnsRadio.AutoSize = true;
            this.multipleReturnsRadio.Location = new System.Drawing.Point(227, 35);
            this.multipleReturnsRadio.Name = global::A.IK.B(14086);
            this.multipleReturnsRadio.Size = new System.Drawing.Size(123, 19);
            this.multipleReturnsRadio.TabIndex = 1;
            this.multipleReturnsRadio.Text = global::A.IK.B(14115);
            this.multipleReturnsRadio.UseVisualStyleBackColor = true;
            this.multipleReturnsRadio.CheckedChanged += new System.EventHandler(this.MultipleReturnsRadio_CheckedChanged);
            // 
            // currentReturnRadio
            // 
            this.currentReturnRadio.AutoSize = true;
            this.currentReturnRadio.Checked = true;
            this.currentReturnRadio.Location = new System.Drawing.Point(28, 35);
            this.currentReturnRadio.Name = global::A.IK.B(14152);
            this.currentReturnRadio.Size = new System.Drawing.Size(101, 19);
            this.currentReturnRadio.TabIndex = 0;
            this.currentReturnRadio.TabStop = true;
            this.currentReturnRadio.Text = global::A.IK.B(14173);
            this.currentReturnRadio.UseVisualStyleBackColor = true;
            this.currentReturnRadio.CheckedChanged += new System.EventHandler(this.CurrentReturnRadio_CheckedChanged);
            // 
            // errorsPage
            // 
            this.errorsPage.AutoScroll = true;
            this.errorsPage.BackColor = System.Drawing.Color.LightGray;
            this.errorsPage.CaptionTitle = global::A.IK.B(14202);
            this.errorsPage.FullPage = false;
            this.errorsPage.Location = new System.Drawing.Point(0, 0);
            this.errorsPage.Name = global::A.IK.B(14227);
            this.errorsPage.Selected = false;
            this.errorsPage.Size = new System.Drawing.Size(716, 486);
            this.errorsPage.SubTitle = global::A.IK.B(14252);
            this.errorsPage.TabIndex = 4;
            this.errorsPage.Enter += new System.EventHandler(this.ErrorsPage_Enter);
            // 
            // notesPage
            // 
            this.notesPage.AutoScroll = true;
            this.notesPage.BackColor = System.Drawing.Color.LightGray;
            this.notesPage.CaptionTitle = global::A.IK.B(14202);
            this.notesPage.FullPage = false;
            this.notesPage.Location = new System.Drawing.Point(0, 0);
            this.notesPage.Name = global::A.IK.B(14367);
            this.notesPage.Selected = false;
            this.notesPage.Size = new System.Drawing.Size(716, 486);
            this.notesPage.SubTitle = global::A.IK.B(14390);
            this.notesPage.TabIndex = 5;
            this.notesPage.Enter += new System.EventHandler(this.NotesPage_Enter);
            // 
            // missingDataPage
            // 
            this.missingDataPage.AutoScroll = true;
            this.missingDataPage.BackColor = System.Drawing.Color.LightGray;
            this.missingDataPage.CaptionTitle = global::A.IK.B(14202);
            this.missingDataPage.FullPage = false;
            this.missingDataPage.Location = new System.Drawing.Point(0, 0);
            this.missingDataPage.Name = global::A.IK.B(14467);
            this.missingDataPage.Selected = false;
            this.missingDataPage.Size = new System.Drawing.Size(716, 486);
            this.missingDataPage.SubTitle = global::A.IK.B(14498);
            this.missingDataPage.TabIndex = 15;
            this.missingDataPage.Enter += new System.EventHandler(this.MissingDataPage_Enter);
            // 
            // validationPage
            // 
            this.validationPage.AutoScroll = true;
            this.validationPage.BackColor = System.Drawing.Color.LightGray;
            this.validationPage.CaptionTitle = global::A.IK.B(14202);
            this.validationPage.FullPage = false;
            this.validationPage.Location = new System.Drawing.Point(0, 0);
            this.validationPage.Name = global::A.IK.B(14581);
            this.validationPage.Selected = false;
            this.validationPage.Size = new System.Drawing.Size(716, 486);
            this.validationPage.SubTitle = global::A.IK.B(14600);
            this.validationPage.TabIndex = 6;
            this.validationPage.Enter += new System.EventHandler(this.ValidationPage_Enter);
            // 
            // saveFilePage
            // 
            this.saveFilePage.AutoScroll = true;
            this.saveFilePage.BackColor = System.Drawing.Color.LightGray;
            this.saveFilePage.CaptionTitle = global::A.IK.B(14202);
            this.saveFilePage.Controls.Add(this.saveFilePanel);
            this.saveFilePage.ForeColor = System.Drawing.Color.Blue;
            this.saveFilePage.FullPage = false;
            this.saveFilePage.Location = new System.Drawing.Point(0, 0);
            this.saveFilePage.Name = global::A.IK.B(14736);
            this.saveFilePage.Selected = false;
            this.saveFilePage.Size = new System.Drawing.Size(716, 486);
            this.saveFilePage.SubTitle = global::A.IK.B(14769);
            this.saveFilePage.TabIndex = 7;
            this.saveFilePage.Enter += new System.EventHandler(this.SaveFilePage_Enter);
            // 
            // saveFilePanel
            // 
            this.saveFilePanel.AutoScroll = true;
            this.saveFilePanel.BackColor = System.Drawing.Color.LightGray;
            this.saveFilePanel.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.saveFilePanel.Controls.Add(this.browseButton);
            this.saveFilePanel.Controls.Add(this.saveFilePicture);
            this.saveFilePanel.Controls.Add(this.saveFileDescriptionLabel);
            this.saveFilePanel.Controls.Add(this.filePathTextBox);
            this.saveFilePanel.Controls.Add(this.filePathLabel);
            this.saveFilePanel.ForeColor = System.Drawing.Color.Blue;
            this.saveFilePanel.Location = new System.Drawing.Point(53, 49);
            this.saveFilePanel.Name = global::A.IK.B(14852);
            this.saveFilePanel.Size = new System.Drawing.Size(608, 352);
            this.saveFilePanel.TabIndex = 1;
            // 
            // browseButton
            // 
            this.browseButton.UB = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.browseButton.VB = System.Drawing.Color.Black;
            this.browseButton.KC = System.Drawing.Color.Red;
            this.browseButton.WB = System.Drawing.Color.White;
            this.browseButton.Location = new System.Drawing.Point(171, 219);
            this.browseButton.Name = global::A.IK.B(14879);
            this.browseButton.Size = new System.Drawing.Size(256, 23);
            this.browseButton.TabIndex = 1;
            this.browseButton.Text = global::A.IK.B(14902);
            this.browseButton.Click += new System.EventHandler(this.BrowseButton_Click);
            // 
            // saveFilePicture
            // 
            this.saveFilePicture.Image = ((System.Drawing.Image)(resources.GetObject(global::A.IK.B(14975))));
            this.saveFilePicture.Location = new System.Drawing.Point(8, 32);
            this.saveFilePicture.Name = global::A.IK.B(8561);
            this.saveFilePicture.Size = new System.Drawing.Size(48, 50);
            this.saveFilePicture.TabIndex = 4;
            this.saveFilePicture.TabStop = false;
            // 
            // saveFileDescriptionLabel
            // 
            this.saveFileDescriptionLabel.ForeColor = System.Drawing.Color.Blue;
            this.saveFileDescriptionLabel.Location = new System.Drawing.Point(56, 32);
            this.saveFileDescriptionLabel.Name = global::A.IK.B(15012);
            this.saveFileDescriptionLabel.Size = new System.Drawing.Size(536, 96);
            this.saveFileDescriptionLabel.TabIndex = 2;
            this.saveFileDescriptionLabel.Text = resources.GetString(global::A.IK.B(15043));
            // 
            // filePathTextBox
            // 
            this.filePathTextBox.BackColor = System.Drawing.SystemColors.ControlLight;
            this.filePathTextBox.Font = new System.Drawing.Font(global::A.IK.B(323), 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.filePathTextBox.ForeColor = System.Drawing.Color.Blue;
            this.filePathTextBox.Location = new System.Drawing.Point(8, 192);
            this.filePathTextBox.Name = global::A.IK.B(15084);
            this.filePathTextBox.ReadOnly = true;
            this.filePathTextBox.Size = new System.Drawing.Size(592, 20);
            this.filePathTextBox.TabIndex = 0;
            this.filePathTextBox.Text = global::A.IK.B(15107);
            // 
            // filePathLabel
            // 
            this.filePathLabel.ForeColor = System.Drawing.Color.Blue;
            this.filePathLabel.Location = new System.Drawing.Point(8, 168);
            this.filePathLabel.Name = global::A.IK.B(15144);
            this.filePathLabel.Size = new System.Drawing.Size(240, 23);
            this.filePathLabel.TabIndex = 3;
            this.filePathLabel.Text = global::A.IK.B(15167);
            // 
            // singleSaveDonePage
            // 
            this.singleSaveDonePage.BackColor = System.Drawing.Color.LightGray;
            this.singleSaveDonePage.CaptionTitle = global::A.IK.B(14202);
            this.singleSaveDonePage.Controls.Add(this.saveNextStepLabel);
            this.singleSaveDonePage.Controls.Add(this.saveResultLabel);
            this.singleSaveDonePage.Controls.Add(this.savedFileLabel);
            this.singleSaveDonePage.Controls.Add(this.savedFileTextBox);
            this.singleSaveDonePage.FullPage = false;
            this.singleSaveDonePage.Location = new System.Drawing.Point(0, 0);
            this.singleSaveDonePage.Name = global::A.IK.B(15226);
            this.singleSaveDonePage.Selected = false;
            this.singleSaveDonePage.Size = new System.Drawing.Size(716, 486);
            this.singleSaveDonePage.SubTitle = global::A.IK.B(15263);
            this.singleSaveDonePage.TabIndex = 20;
            this.singleSaveDonePage.Enter += new System.EventHandler(this.SingleSaveDonePage_Enter);
            // 
            // saveNextStepLabel
            // 
            this.saveNextStepLabel.AutoSize = true;
            this.saveNextStepLabel.Font = new System.Drawing.Font(global::A.IK.B(15320), 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.saveNextStepLabel.ForeColor = System.Drawing.Color.Blue;
            this.saveNextStepLabel.Location = new System.Drawing.Point(82, 159);
            this.saveNextStepLabel.Name = global::A.IK.B(15337);
            this.saveNextStepLabel.Size = new System.Drawing.Size(0, 15);
            this.saveNextStepLabel.TabIndex = 3;
            // 
            // saveResultLabel
            // 
            this.saveResultLabel.AutoSize = true;
            this.saveResultLabel.Font = new System.Drawing.Font(global::A.IK.B(15320), 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.saveResultLabel.ForeColor = System.Drawing.Color.Blue;
            this.saveResultLabel.Location = new System.Drawing.Point(82, 135);
            this.saveResultLabel.Name = global::A.IK.B(15376);
            this.saveResultLabel.Size = new System.Drawing.Size(151, 15);
            this.saveResultLabel.TabIndex = 2;
            this.saveResultLabel.Text = global::A.IK.B(15413);
            // 
            // savedFileLabel
            // 
            this.savedFileLabel.AutoSize = true;
            this.savedFileLabel.ForeColor = System.Drawing.Color.Blue;
            this.savedFileLabel.Location = new System.Drawing.Point(79, 71);
            this.savedFileLabel.Name = global::A.IK.B(6484);
            this.savedFileLabel.Size = new System.Drawing.Size(60, 15);
            this.savedFileLabel.TabIndex = 1;
            this.savedFileLabel.Text = global::A.IK.B(15468);
            // 
            // savedFileTextBox
            // 
            this.savedFileTextBox.Location = new System.Drawing.Point(79, 90);
            this.savedFileTextBox.Name = global::A.IK.B(15491);
            this.savedFileTextBox.ReadOnly = true;
            this.savedFileTextBox.Size = new System.Drawing.Size(516, 23);
            this.savedFileTextBox.TabIndex = 0;
            // 
            // webTransmitPage
            // 
            this.webTransmitPage.AutoScroll = true;
            this.webTransmitPage.CaptionTitle = global::A.IK.B(14202);
            this.webTransmitPage.Controls.Add(this.webTransmitSplit);
            this.webTransmitPage.FullPage = false;
            this.webTransmitPage.Location = new System.Drawing.Point(0, 0);
            this.webTransmitPage.Name = global::A.IK.B(15528);
            this.webTransmitPage.Selected = false;
            this.webTransmitPage.Size = new System.Drawing.Size(716, 486);
            this.webTransmitPage.SubTitle = global::A.IK.B(15559);
            this.webTransmitPage.TabIndex = 8;
            this.webTransmitPage.Enter += new System.EventHandler(this.WebTransmitPage_Enter);
            // 
            // webTransmitSplit
            // 
            this.webTransmitSplit.Dock = System.Windows.Forms.DockStyle.Fill;
            this.webTransmitSplit.FixedPanel = System.Windows.Forms.FixedPanel.Panel1;
            this.webTransmitSplit.IsSplitterFixed = true;
            this.webTransmitSplit.Location = new System.Drawing.Point(0, 0);
            this.webTransmitSplit.Name = global::A.IK.B(525);
            this.webTransmitSplit.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // webTransmitSplit.Panel1
            // 
            this.webTransmitSplit.Panel1.BackColor = System.Drawing.Color.LightGray;
            this.webTransmitSplit.Panel1.Controls.Add(this.confirmationTextBox);
            this.webTransmitSplit.Panel1.Controls.Add(this.confirmationLabel);
            this.webTransmitSplit.Panel1.Controls.Add(this.webFilePathTextBox);
            this.webTransmitSplit.Panel1.Controls.Add(this.webFilePathLabel);
            this.webTransmitSplit.Panel1.Controls.Add(this.webStatusLabel);
            // 
            // webTransmitSplit.Panel2
            // 
            this.webTransmitSplit.Panel2.Controls.Add(this.webTransmitBrowser);
            this.webTransmitSplit.Size = new System.Drawing.Size(716, 486);
            this.webTransmitSplit.SplitterDistance = 100;
            this.webTransmitSplit.SplitterWidth = 1;
            this.webTransmitSplit.TabIndex = 0;
            // 
            // confirmationTextBox
            // 
            this.confirmationTextBox.Font = new System.Drawing.Font(global::A.IK.B(15320), 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.confirmationTextBox.Location = new System.Drawing.Point(129, 70);
            this.confirmationTextBox.Name = global::A.IK.B(15703);
            this.confirmationTextBox.ReadOnly = true;
            this.confirmationTextBox.Size = new System.Drawing.Size(122, 23);
            this.confirmationTextBox.TabIndex = 4;
            this.confirmationTextBox.Visible = false;
            // 
            // confirmationLabel
            // 
            this.confirmationLabel.AutoSize = true;
            this.confirmationLabel.ForeColor = System.Drawing.Color.Blue;
            this.confirmationLabel.Location = new System.Drawing.Point(16, 72);
            this.confirmationLabel.Name = global::A.IK.B(15746);
            this.confirmationLabel.Size = new System.Drawing.Size(107, 15);
            this.confirmationLabel.TabIndex = 3;
            this.confirmationLabel.Text = global::A.IK.B(15781);
            this.confirmationLabel.Visible = false;
            // 
            // webFilePathTextBox
            // 
            this.webFilePathTextBox.Font = new System.Drawing.Font(global::A.IK.B(15320), 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.webFilePathTextBox.Location = new System.Drawing.Point(129, 41);
            this.webFilePathTextBox.Name = global::A.IK.B(15816);
            this.webFilePathTextBox.ReadOnly = true;
            this.webFilePathTextBox.Size = new System.Drawing.Size(498, 23);
            this.webFilePathTextBox.TabIndex = 2;
            // 
            // webFilePathLabel
            // 
            this.webFilePathLabel.AutoSize = true;
            this.webFilePathLabel.ForeColor = System.Drawing.Color.Blue;
            this.webFilePathLabel.Location = new System.Drawing.Point(16, 49);
            this.webFilePathLabel.Name = global::A.IK.B(6466);
            this.webFilePathLabel.Size = new System.Drawing.Size(102, 15);
            this.webFilePathLabel.TabIndex = 1;
            this.webFilePathLabel.Text = global::A.IK.B(15851);
            // 
            // webStatusLabel
            // 
            this.webStatusLabel.Font = new System.Drawing.Font(global::A.IK.B(15320), 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.webStatusLabel.ForeColor = System.Drawing.Color.Blue;
            this.webStatusLabel.Location = new System.Drawing.Point(16, 9);
            this.webStatusLabel.Name = global::A.IK.B(15892);
            this.webStatusLabel.Size = new System.Drawing.Size(670, 40);
            this.webStatusLabel.TabIndex = 0;
            this.webStatusLabel.Text = global::A.IK.B(15937);
            // 
            // webTransmitBrowser
            // 
            this.webTransmitBrowser.Dock = System.Windows.Forms.DockStyle.Fill;
            this.webTransmitBrowser.Location = new System.Drawing.Point(0, 0);
            this.webTransmitBrowser.MinimumSize = new System.Drawing.Size(20, 20);
            this.webTransmitBrowser.Name = global::A.IK.B(16091);
            this.webTransmitBrowser.Size = new System.Drawing.Size(716, 385);
            this.webTransmitBrowser.TabIndex = 0;
            this.webTransmitBrowser.DocumentCompleted += new System.Windows.Forms.WebBrowserDocumentCompletedEventHandler(this.WebTransmitBrowser_DocumentCompleted);
            // 
            // xmlTransmitPage
            // 
            this.xmlTransmitPage.BackColor = System.Drawing.Color.LightGray;
            this.xmlTransmitPage.CaptionTitle = global::A.IK.B(14202);
            this.xmlTransmitPage.Controls.Add(this.xmlResultGroup);
            this.xmlTransmitPage.Controls.Add(this.xmlSendGroup);
            this.xmlTransmitPage.FullPage = false;
            this.xmlTransmitPage.Location = new System.Drawing.Point(0, 0);
            this.xmlTransmitPage.Name = global::A.IK.B(16114);
            this.xmlTransmitPage.Selected = false;
            this.xmlTransmitPage.Size = new System.Drawing.Size(716, 486);
            this.xmlTransmitPage.SubTitle = global::A.IK.B(16153);
            this.xmlTransmitPage.TabIndex = 19;
            this.xmlTransmitPage.Enter += new System.EventHandler(this.XmlTransmitPage_Enter);
            // 
            // xmlResultGroup
            // 
            this.xmlResultGroup.Controls.Add(this.xmlErrorsHintLabel);
            this.xmlResultGroup.Controls.Add(this.xmlErrorsLabel);
            this.xmlResultGroup.Controls.Add(this.xmlErrorsGrid);
            this.xmlResultGroup.Controls.Add(this.xmlConfirmationLabel);
            this.xmlResultGroup.Controls.Add(this.xmlConfirmationTextBox);
            this.xmlResultGroup.Controls.Add(this.xmlStatusLabel);
            this.xmlResultGroup.Location = new System.Drawing.Point(7, 328);
            this.xmlResultGroup.Name = global::A.IK.B(16216);
            this.xmlResultGroup.Size = new System.Drawing.Size(702, 100);
            this.xmlResultGroup.TabIndex = 7;
            this.xmlResultGroup.TabStop = false;
            this.xmlResultGroup.Text = global::A.IK.B(16235);
            // 
            // xmlErrorsHintLabel
            // 
            this.xmlErrorsHintLabel.AutoSize = true;
            this.xmlErrorsHintLabel.ForeColor = System.Drawing.Color.Blue;
            this.xmlErrorsHintLabel.Location = new System.Drawing.Point(413, 34);
            this.xmlErrorsHintLabel.Name = global::A.IK.B(16274);
            this.xmlErrorsHintLabel.Size = new System.Drawing.Size(111, 15);
            this.xmlErrorsHintLabel.TabIndex = 10;
            this.xmlErrorsHintLabel.Text = global::A.IK.B(16303);
            // 
            // xmlErrorsLabel
            // 
            this.xmlErrorsLabel.AutoSize = true;
            this.xmlErrorsLabel.ForeColor = System.Drawing.Color.Blue;
            this.xmlErrorsLabel.Location = new System.Drawing.Point(450, 19);
            this.xmlErrorsLabel.Name = global::A.IK.B(16346);
            this.xmlErrorsLabel.Size = new System.Drawing.Size(74, 15);
            this.xmlErrorsLabel.TabIndex = 9;
            this.xmlErrorsLabel.Text = global::A.IK.B(16375);
            // 
            // xmlErrorsGrid
            // 
            this.xmlErrorsGrid.AllowUserToAddRows = false;
            this.xmlErrorsGrid.AllowUserToDeleteRows = false;
            this.xmlErrorsGrid.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.xmlErrorsGrid.ColumnHeadersVisible = false;
            this.xmlErrorsGrid.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.xmlErrorColumn});
            this.xmlErrorsGrid.EditMode = System.Windows.Forms.DataGridViewEditMode.EditProgrammatically;
            this.xmlErrorsGrid.Location = new System.Drawing.Point(530, 12);
            this.xmlErrorsGrid.Name = global::A.IK.B(16402);
            this.xmlErrorsGrid.RowHeadersVisible = false;
            this.xmlErrorsGrid.Size = new System.Drawing.Size(161, 82);
            this.xmlErrorsGrid.TabIndex = 8;
            this.xmlErrorsGrid.CellContentClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.XmlErrorsGrid_CellContentClick);
            // 
            // xmlErrorColumn
            // 
            this.xmlErrorColumn.HeaderText = global::A.IK.B(16441);
            this.xmlErrorColumn.Name = global::A.IK.B(16456);
            this.xmlErrorColumn.Width = 150;
            // 
            // xmlConfirmationLabel
            // 
            this.xmlConfirmationLabel.AutoSize = true;
            this.xmlConfirmationLabel.ForeColor = System.Drawing.Color.Blue;
            this.xmlConfirmationLabel.Location = new System.Drawing.Point(17, 66);
            this.xmlConfirmationLabel.Name = global::A.IK.B(8004);
            this.xmlConfirmationLabel.Size = new System.Drawing.Size(121, 15);
            this.xmlConfirmationLabel.TabIndex = 7;
            this.xmlConfirmationLabel.Text = global::A.IK.B(16475);
            // 
            // xmlConfirmationTextBox
            // 
            this.xmlConfirmationTextBox.Font = new System.Drawing.Font(global::A.IK.B(15320), 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.xmlConfirmationTextBox.ForeColor = System.Drawing.Color.Red;
            this.xmlConfirmationTextBox.Location = new System.Drawing.Point(144, 61);
            this.xmlConfirmationTextBox.Name = global::A.IK.B(16516);
            this.xmlConfirmationTextBox.ReadOnly = true;
            this.xmlConfirmationTextBox.Size = new System.Drawing.Size(226, 25);
            this.xmlConfirmationTextBox.TabIndex = 6;
            // 
            // xmlStatusLabel
            // 
            this.xmlStatusLabel.AutoSize = true;
            this.xmlStatusLabel.ForeColor = System.Drawing.Color.Blue;
            this.xmlStatusLabel.Location = new System.Drawing.Point(17, 28);
            this.xmlStatusLabel.Name = global::A.IK.B(16569);
            this.xmlStatusLabel.Size = new System.Drawing.Size(196, 15);
            this.xmlStatusLabel.TabIndex = 5;
            this.xmlStatusLabel.Text = global::A.IK.B(16614);
            // 
            // xmlSendGroup
            // 
            this.xmlSendGroup.Controls.Add(this.xmlSendButton);
            this.xmlSendGroup.Controls.Add(this.xmlNoteLabel);
            this.xmlSendGroup.Controls.Add(this.xmlFileTextBox);
            this.xmlSendGroup.Controls.Add(this.xmlUrlTextBox);
            this.xmlSendGroup.Controls.Add(this.xmlUrlLabel);
            this.xmlSendGroup.Controls.Add(this.xmlFileLabel);
            this.xmlSendGroup.Location = new System.Drawing.Point(7, 59);
            this.xmlSendGroup.Name = global::A.IK.B(16691);
            this.xmlSendGroup.Size = new System.Drawing.Size(702, 236);
            this.xmlSendGroup.TabIndex = 6;
            this.xmlSendGroup.TabStop = false;
            this.xmlSendGroup.Text = global::A.IK.B(16710);
            // 
            // xmlSendButton
            // 
            this.xmlSendButton.UB = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.xmlSendButton.VB = System.Drawing.Color.Black;
            this.xmlSendButton.KC = System.Drawing.Color.Red;
            this.xmlSendButton.WB = System.Drawing.Color.White;
            this.xmlSendButton.Location = new System.Drawing.Point(514, 177);
            this.xmlSendButton.Name = global::A.IK.B(16777);
            this.xmlSendButton.Size = new System.Drawing.Size(131, 31);
            this.xmlSendButton.TabIndex = 11;
            this.xmlSendButton.Text = global::A.IK.B(16836);
            this.xmlSendButton.Click += new System.EventHandler(this.XmlSendButton_Click);
            // 
            // xmlNoteLabel
            // 
            this.xmlNoteLabel.AutoSize = true;
            this.xmlNoteLabel.ForeColor = System.Drawing.Color.Blue;
            this.xmlNoteLabel.Location = new System.Drawing.Point(47, 193);
            this.xmlNoteLabel.Name = global::A.IK.B(8049);
            this.xmlNoteLabel.Size = new System.Drawing.Size(323, 15);
            this.xmlNoteLabel.TabIndex = 4;
            this.xmlNoteLabel.Text = global::A.IK.B(16853);
            // 
            // xmlFileTextBox
            // 
            this.xmlFileTextBox.Location = new System.Drawing.Point(50, 132);
            this.xmlFileTextBox.Name = global::A.IK.B(16980);
            this.xmlFileTextBox.ReadOnly = true;
            this.xmlFileTextBox.Size = new System.Drawing.Size(595, 23);
            this.xmlFileTextBox.TabIndex = 3;
            // 
            // xmlUrlTextBox
            // 
            this.xmlUrlTextBox.Location = new System.Drawing.Point(50, 58);
            this.xmlUrlTextBox.Name = global::A.IK.B(17023);
            this.xmlUrlTextBox.ReadOnly = true;
            this.xmlUrlTextBox.Size = new System.Drawing.Size(595, 23);
            this.xmlUrlTextBox.TabIndex = 1;
            // 
            // xmlUrlLabel
            // 
            this.xmlUrlLabel.AutoSize = true;
            this.xmlUrlLabel.ForeColor = System.Drawing.Color.Blue;
            this.xmlUrlLabel.Location = new System.Drawing.Point(47, 40);
            this.xmlUrlLabel.Name = global::A.IK.B(9317);
            this.xmlUrlLabel.Size = new System.Drawing.Size(142, 15);
            this.xmlUrlLabel.TabIndex = 0;
            this.xmlUrlLabel.Text = global::A.IK.B(17062);
            // 
            // xmlFileLabel
            // 
            this.xmlFileLabel.AutoSize = true;
            this.xmlFileLabel.ForeColor = System.Drawing.Color.Blue;
            this.xmlFileLabel.Location = new System.Drawing.Point(47, 114);
            this.xmlFileLabel.Name = global::A.IK.B(8400);
            this.xmlFileLabel.Size = new System.Drawing.Size(122, 15);
            this.xmlFileLabel.TabIndex = 2;
            this.xmlFileLabel.Text = global::A.IK.B(17111);
            // 
            // selectReturnsPage
            // 
            this.selectReturnsPage.AutoScroll = true;
            this.selectReturnsPage.BackColor = System.Drawing.Color.LightGray;
            this.selectReturnsPage.CaptionTitle = global::A.IK.B(14202);
            this.selectReturnsPage.Controls.Add(this.selectReturnsPanel);
            this.selectReturnsPage.FullPage = false;
            this.selectReturnsPage.Location = new System.Drawing.Point(0, 0);
            this.selectReturnsPage.Name = global::A.IK.B(17160);
            this.selectReturnsPage.Selected = false;
            this.selectReturnsPage.Size = new System.Drawing.Size(716, 486);
            this.selectReturnsPage.SubTitle = global::A.IK.B(17205);
            this.selectReturnsPage.TabIndex = 9;
            this.selectReturnsPage.Leave += new System.EventHandler(this.SelectReturnsPage_Leave);
            this.selectReturnsPage.Enter += new System.EventHandler(this.SelectReturnsPage_Enter);
            // 
            // selectReturnsPanel
            // 
            this.selectReturnsPanel.Controls.Add(this.selectReturnsLayout);
            this.selectReturnsPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.selectReturnsPanel.Location = new System.Drawing.Point(0, 0);
            this.selectReturnsPanel.Name = global::A.IK.B(17337);
            this.selectReturnsPanel.Size = new System.Drawing.Size(716, 486);
            this.selectReturnsPanel.TabIndex = 0;
            // 
            // selectReturnsLayout
            // 
            this.selectReturnsLayout.AutoScroll = true;
            this.selectReturnsLayout.ColumnCount = 3;
            this.selectReturnsLayout.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 74.39199F));
            this.selectReturnsLayout.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.selectReturnsLayout.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 25.60801F));
            this.selectReturnsLayout.Controls.Add(this.topRightPanel, 2, 0);
            this.selectReturnsLayout.Controls.Add(this.returnSetPanel, 0, 0);
            this.selectReturnsLayout.Controls.Add(this.moveButtonsPanel, 1, 1);
            this.selectReturnsLayout.Controls.Add(this.topMiddlePanel, 1, 0);
            this.selectReturnsLayout.Controls.Add(this.selectedReturnsPanel, 2, 1);
            this.selectReturnsLayout.Controls.Add(this.returnBrowserPanel, 0, 1);
            this.selectReturnsLayout.Dock = System.Windows.Forms.DockStyle.Fill;
            this.selectReturnsLayout.Location = new System.Drawing.Point(0, 0);
            this.selectReturnsLayout.Name = global::A.IK.B(17358);
            this.selectReturnsLayout.RowCount = 2;
            this.selectReturnsLayout.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 50F));
            this.selectReturnsLayout.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.selectReturnsLayout.Size = new System.Drawing.Size(716, 486);
            this.selectReturnsLayout.TabIndex = 0;
            // 
            // topRightPanel
            // 
            this.topRightPanel.BackColor = System.Drawing.Color.LightGray;
            this.topRightPanel.Location = new System.Drawing.Point(543, 3);
            this.topRightPanel.Name = global::A.IK.B(2028);
            this.topRightPanel.Size = new System.Drawing.Size(170, 44);
            this.topRightPanel.TabIndex = 0;
            // 
            // returnSetPanel
            // 
            this.returnSetPanel.BackColor = System.Drawing.Color.LightGray;
            this.returnSetPanel.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.returnSetPanel.Controls.Add(this.returnSetLabel);
            this.returnSetPanel.Controls.Add(this.returnSetComboBox);
            this.returnSetPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.returnSetPanel.ForeColor = System.Drawing.Color.Blue;
            this.returnSetPanel.Location = new System.Drawing.Point(3, 3);
            this.returnSetPanel.Name = global::A.IK.B(17393);
            this.returnSetPanel.Size = new System.Drawing.Size(504, 44);
            this.returnSetPanel.TabIndex = 1;
            // 
            // returnSetLabel
            // 
            this.returnSetLabel.AutoSize = true;
            this.returnSetLabel.Location = new System.Drawing.Point(72, 13);
            this.returnSetLabel.Name = global::A.IK.B(6579);
            this.returnSetLabel.Size = new System.Drawing.Size(106, 15);
            this.returnSetLabel.TabIndex = 1;
            this.returnSetLabel.Text = global::A.IK.B(17406);
            // 
            // returnSetComboBox
            // 
            this.returnSetComboBox.FormattingEnabled = true;
            this.returnSetComboBox.Location = new System.Drawing.Point(213, 10);
            this.returnSetComboBox.Name = global::A.IK.B(17443);
            this.returnSetComboBox.Size = new System.Drawing.Size(199, 23);
            this.returnSetComboBox.TabIndex = 0;
            this.returnSetComboBox.SelectedIndexChanged += new System.EventHandler(this.ReturnSetComboBox_SelectedIndexChanged);
            // 
            // moveButtonsPanel
            // 
            this.moveButtonsPanel.BackColor = System.Drawing.Color.LightGray;
            this.moveButtonsPanel.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.moveButtonsPanel.Controls.Add(this.removeButton);
            this.moveButtonsPanel.Controls.Add(this.addButton);
            this.moveButtonsPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.moveButtonsPanel.Location = new System.Drawing.Point(513, 53);
            this.moveButtonsPanel.Name = global::A.IK.B(17472);
            this.moveButtonsPanel.Size = new System.Drawing.Size(24, 430);
            this.moveButtonsPanel.TabIndex = 2;
            // 
            // removeButton
            // 
            this.removeButton.BackColor = System.Drawing.Color.White;
            this.removeButton.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.removeButton.ImageIndex = 1;
            this.removeButton.ImageList = this.statusImages;
            this.removeButton.Location = new System.Drawing.Point(1, 241);
            this.removeButton.Name = global::A.IK.B(17485);
            this.removeButton.Size = new System.Drawing.Size(23, 23);
            this.removeButton.TabIndex = 1;
            this.removeButton.UseVisualStyleBackColor = false;
            this.removeButton.Click += new System.EventHandler(this.RemoveButton_Click);
            // 
            // statusImages
            // 
            this.statusImages.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject(global::A.IK.B(17504))));
            this.statusImages.TransparentColor = System.Drawing.Color.Transparent;
            this.statusImages.Images.SetKeyName(0, global::A.IK.B(17549));
            this.statusImages.Images.SetKeyName(1, global::A.IK.B(17572));
            this.statusImages.Images.SetKeyName(2, global::A.IK.B(17589));
            this.statusImages.Images.SetKeyName(3, global::A.IK.B(17610));
            this.statusImages.Images.SetKeyName(4, global::A.IK.B(17623));
            this.statusImages.Images.SetKeyName(5, global::A.IK.B(17646));
            // 
            // addButton
            // 
            this.addButton.BackColor = System.Drawing.Color.White;
            this.addButton.ImageIndex = 0;
            this.addButton.ImageList = this.statusImages;
            this.addButton.Location = new System.Drawing.Point(1, 153);
            this.addButton.Name = global::A.IK.B(17669);
            this.addButton.Size = new System.Drawing.Size(23, 23);
            this.addButton.TabIndex = 0;
            this.addButton.UseVisualStyleBackColor = false;
            this.addButton.Click += new System.EventHandler(this.AddButton_Click);
            // 
            // topMiddlePanel
            // 
            this.topMiddlePanel.BackColor = System.Drawing.Color.LightGray;
            this.topMiddlePanel.Location = new System.Drawing.Point(513, 3);
            this.topMiddlePanel.Name = global::A.IK.B(17682);
            this.topMiddlePanel.Size = new System.Drawing.Size(24, 44);
            this.topMiddlePanel.TabIndex = 3;
            // 
            // selectedReturnsPanel
            // 
            this.selectedReturnsPanel.AutoScroll = true;
            this.selectedReturnsPanel.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.selectedReturnsPanel.Controls.Add(this.selectedCountLabel);
            this.selectedReturnsPanel.Controls.Add(this.selectedGridPanel);
            this.selectedReturnsPanel.Controls.Add(this.selectedCountCaptionLabel);
            this.selectedReturnsPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.selectedReturnsPanel.ForeColor = System.Drawing.Color.Blue;
            this.selectedReturnsPanel.Location = new System.Drawing.Point(543, 53);
            this.selectedReturnsPanel.Name = global::A.IK.B(17695);
            this.selectedReturnsPanel.Size = new System.Drawing.Size(170, 430);
            this.selectedReturnsPanel.TabIndex = 6;
            this.selectedReturnsPanel.Resize += new System.EventHandler(this.SelectedReturnsPanel_Resize);
            // 
            // selectedCountLabel
            // 
            this.selectedCountLabel.AutoSize = true;
            this.selectedCountLabel.Font = new System.Drawing.Font(global::A.IK.B(15320), 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.selectedCountLabel.ForeColor = System.Drawing.Color.Red;
            this.selectedCountLabel.Location = new System.Drawing.Point(97, 38);
            this.selectedCountLabel.Name = global::A.IK.B(17708);
            this.selectedCountLabel.Size = new System.Drawing.Size(14, 15);
            this.selectedCountLabel.TabIndex = 3;
            this.selectedCountLabel.Text = global::A.IK.B(17739);
            // 
            // selectedGridPanel
            // 
            this.selectedGridPanel.Controls.Add(this.selectedReturnsGrid);
            this.selectedGridPanel.Location = new System.Drawing.Point(3, 81);
            this.selectedGridPanel.Name = global::A.IK.B(17742);
            this.selectedGridPanel.Size = new System.Drawing.Size(200, 325);
            this.selectedGridPanel.TabIndex = 5;
            this.selectedGridPanel.Resize += new System.EventHandler(this.SelectedGridPanel_Resize);
            // 
            // selectedReturnsGrid
            // 
            this.selectedReturnsGrid.AllowUserToAddRows = false;
            this.selectedReturnsGrid.AllowUserToDeleteRows = false;
            this.selectedReturnsGrid.AllowUserToResizeColumns = false;
            this.selectedReturnsGrid.AllowUserToResizeRows = false;
            this.selectedReturnsGrid.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.selectedReturnsGrid.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.selectedReturnsGrid.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.selectedNameColumn,
            this.selectedFileColumn,
            this.selectedIdColumn});
            this.selectedReturnsGrid.EditMode = System.Windows.Forms.DataGridViewEditMode.EditProgrammatically;
            this.selectedReturnsGrid.Location = new System.Drawing.Point(0, 3);
            this.selectedReturnsGrid.Name = global::A.IK.B(17755);
            this.selectedReturnsGrid.ReadOnly = true;
            this.selectedReturnsGrid.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.selectedReturnsGrid.RowHeadersVisible = false;
            this.selectedReturnsGrid.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.selectedReturnsGrid.Size = new System.Drawing.Size(200, 319);
            this.selectedReturnsGrid.TabIndex = 4;
            this.selectedReturnsGrid.CellDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.SelectedReturnsGrid_CellDoubleClick);
            // 
            // selectedNameColumn
            // 
            this.selectedNameColumn.HeaderText = global::A.IK.B(17774);
            this.selectedNameColumn.Name = global::A.IK.B(17795);
            this.selectedNameColumn.ReadOnly = true;
            // 
            // selectedFileColumn
            // 
            this.selectedFileColumn.HeaderText = global::A.IK.B(17806);
            this.selectedFileColumn.Name = global::A.IK.B(17825);
            this.selectedFileColumn.ReadOnly = true;
            // 
            // selectedIdColumn
            // 
            this.selectedIdColumn.HeaderText = global::A.IK.B(17836);
            this.selectedIdColumn.Name = global::A.IK.B(17843);
            this.selectedIdColumn.ReadOnly = true;
            this.selectedIdColumn.Visible = false;
            // 
            // selectedCountCaptionLabel
            // 
            this.selectedCountCaptionLabel.AutoSize = true;
            this.selectedCountCaptionLabel.ForeColor = System.Drawing.Color.Blue;
            this.selectedCountCaptionLabel.Location = new System.Drawing.Point(28, 38);
            this.selectedCountCaptionLabel.Name = global::A.IK.B(17852);
            this.selectedCountCaptionLabel.Size = new System.Drawing.Size(63, 15);
            this.selectedCountCaptionLabel.TabIndex = 2;
            this.selectedCountCaptionLabel.Text = global::A.IK.B(17885);
            // 
            // returnBrowserPanel
            // 
            this.returnBrowserPanel.AutoScroll = true;
            this.returnBrowserPanel.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.returnBrowserPanel.Controls.Add(this.returnBrowser);
            this.returnBrowserPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.returnBrowserPanel.Location = new System.Drawing.Point(3, 53);
            this.returnBrowserPanel.Name = global::A.IK.B(17908);
            this.returnBrowserPanel.Size = new System.Drawing.Size(504, 430);
            this.returnBrowserPanel.TabIndex = 7;
            this.returnBrowserPanel.Resize += new System.EventHandler(this.ReturnBrowserPanel_Resize);
            // 
            // returnBrowser
            // 
            this.returnBrowser.Location = new System.Drawing.Point(0, 3);
            this.returnBrowser.Name = global::A.IK.B(17921);
            this.returnBrowser.Size = new System.Drawing.Size(600, 380);
            this.returnBrowser.TabIndex = 5;
            // 
            // batchProcessPage
            // 
            this.batchProcessPage.AutoScroll = true;
            this.batchProcessPage.CaptionTitle = global::A.IK.B(14202);
            this.batchProcessPage.Controls.Add(this.batchSplit);
            this.batchProcessPage.FullPage = false;
            this.batchProcessPage.Location = new System.Drawing.Point(0, 0);
            this.batchProcessPage.Name = global::A.IK.B(17944);
            this.batchProcessPage.Selected = false;
            this.batchProcessPage.Size = new System.Drawing.Size(716, 486);
            this.batchProcessPage.SubTitle = global::A.IK.B(17975);
            this.batchProcessPage.TabIndex = 10;
            this.batchProcessPage.Leave += new System.EventHandler(this.BatchProcessPage_Leave);
            this.batchProcessPage.Enter += new System.EventHandler(this.BatchProcessPage_Enter);
            // 
            // batchSplit
            // 
            this.batchSplit.Dock = System.Windows.Forms.DockStyle.Fill;
            this.batchSplit.FixedPanel = System.Windows.Forms.FixedPanel.Panel1;
            this.batchSplit.IsSplitterFixed = true;
            this.batchSplit.Location = new System.Drawing.Point(0, 0);
            this.batchSplit.Name = global::A.IK.B(18115);
            this.batchSplit.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // batchSplit.Panel1
            // 
            this.batchSplit.Panel1.BackColor = System.Drawing.Color.LightGray;
            this.batchSplit.Panel1.Controls.Add(this.batchBrowseButton);
            this.batchSplit.Panel1.Controls.Add(this.batchFilePathTextBox);
            this.batchSplit.Panel1.Controls.Add(this.batchFilePathLabel);
            this.batchSplit.Panel1.ForeColor = System.Drawing.Color.Blue;
            // 
            // batchSplit.Panel2
            // 
            this.batchSplit.Panel2.AutoScroll = true;
            this.batchSplit.Panel2.BackColor = System.Drawing.Color.LightGray;
            this.batchSplit.Panel2.Controls.Add(this.batchRemoveButton);
            this.batchSplit.Panel2.Controls.Add(this.batchGrid);
            this.batchSplit.Size = new System.Drawing.Size(716, 486);
            this.batchSplit.SplitterDistance = 90;
            this.batchSplit.SplitterWidth = 1;
            this.batchSplit.TabIndex = 0;
            // 
            // batchBrowseButton
            // 
            this.batchBrowseButton.UB = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.batchBrowseButton.VB = System.Drawing.Color.Black;
            this.batchBrowseButton.KC = System.Drawing.Color.Red;
            this.batchBrowseButton.WB = System.Drawing.Color.White;
            this.batchBrowseButton.Location = new System.Drawing.Point(182, 45);
            this.batchBrowseButton.Name = global::A.IK.B(11977);
            this.batchBrowseButton.Size = new System.Drawing.Size(214, 23);
            this.batchBrowseButton.TabIndex = 9;
            this.batchBrowseButton.Text = global::A.IK.B(14902);
            this.batchBrowseButton.Click += new System.EventHandler(this.BatchBrowseButton_Click);
            // 
            // batchFilePathTextBox
            // 
            this.batchFilePathTextBox.BackColor = System.Drawing.SystemColors.ControlLight;
            this.batchFilePathTextBox.Font = new System.Drawing.Font(global::A.IK.B(323), 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.batchFilePathTextBox.ForeColor = System.Drawing.Color.Black;
            this.batchFilePathTextBox.Location = new System.Drawing.Point(182, 18);
            this.batchFilePathTextBox.Name = global::A.IK.B(18146);
            this.batchFilePathTextBox.ReadOnly = true;
            this.batchFilePathTextBox.Size = new System.Drawing.Size(517, 20);
            this.batchFilePathTextBox.TabIndex = 7;
            // 
            // batchFilePathLabel
            // 
            this.batchFilePathLabel.ForeColor = System.Drawing.Color.Blue;
            this.batchFilePathLabel.Location = new System.Drawing.Point(14, 16);
            this.batchFilePathLabel.Name = global::A.IK.B(6563);
            this.batchFilePathLabel.Size = new System.Drawing.Size(162, 23);
            this.batchFilePathLabel.TabIndex = 8;
            this.batchFilePathLabel.Text = global::A.IK.B(15167);
            this.batchFilePathLabel.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // batchRemoveButton
            // 
            this.batchRemoveButton.UB = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.batchRemoveButton.VB = System.Drawing.Color.Black;
            this.batchRemoveButton.KC = System.Drawing.Color.Red;
            this.batchRemoveButton.WB = System.Drawing.Color.White;
            this.batchRemoveButton.Location = new System.Drawing.Point(17, 369);
            this.batchRemoveButton.Name = global::A.IK.B(18181);
            this.batchRemoveButton.Size = new System.Drawing.Size(214, 23);
            this.batchRemoveButton.TabIndex = 10;
            this.batchRemoveButton.Text = global::A.IK.B(18214);
            this.batchRemoveButton.Click += new System.EventHandler(this.BatchRemoveButton_Click);
            // 
            // batchGrid
            // 
            this.batchGrid.AllowUserToAddRows = false;
            this.batchGrid.AllowUserToDeleteRows = false;
            dataGridViewCellStyle1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
            this.batchGrid.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle1;
            this.batchGrid.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.batchGrid.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.batchGrid.CellBorderStyle = System.Windows.Forms.DataGridViewCellBorderStyle.Raised;
            this.batchGrid.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.batchGrid.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.batchStatusColumn,
            this.batchNameColumn,
            this.batchFileColumn,
            this.batchIdColumn,
            this.batchDetail1Column,
            this.batchDetail2Column});
            this.batchGrid.Dock = System.Windows.Forms.DockStyle.Top;
            this.batchGrid.EditMode = System.Windows.Forms.DataGridViewEditMode.EditProgrammatically;
            this.batchGrid.Location = new System.Drawing.Point(0, 0);
            this.batchGrid.Name = global::A.IK.B(18285);
            this.batchGrid.ReadOnly = true;
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle2.BackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle2.Font = new System.Drawing.Font(global::A.IK.B(15320), 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.World);
            dataGridViewCellStyle2.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.batchGrid.RowHeadersDefaultCellStyle = dataGridViewCellStyle2;
            this.batchGrid.RowHeadersVisible = false;
            this.batchGrid.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.batchGrid.Size = new System.Drawing.Size(716, 363);
            this.batchGrid.TabIndex = 8;
            this.batchGrid.CellPainting += new System.Windows.Forms.DataGridViewCellPaintingEventHandler(this.BatchGrid_CellPainting);
            this.batchGrid.CellContentClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.BatchGrid_CellContentClick);
            // 
            // batchStatusColumn
            // 
            this.batchStatusColumn.HeaderText = global::A.IK.B(18312);
            this.batchStatusColumn.Name = global::A.IK.B(18312);
            this.batchStatusColumn.ReadOnly = true;
            // 
            // batchNameColumn
            // 
            this.batchNameColumn.FillWeight = 100.6071F;
            this.batchNameColumn.HeaderText = global::A.IK.B(17774);
            this.batchNameColumn.Name = global::A.IK.B(18325);
            this.batchNameColumn.ReadOnly = true;
            // 
            // batchFileColumn
            // 
            this.batchFileColumn.FillWeight = 100.6071F;
            this.batchFileColumn.HeaderText = global::A.IK.B(17806);
            this.batchFileColumn.Name = global::A.IK.B(18338);
            this.batchFileColumn.ReadOnly = true;
            // 
            // batchIdColumn
            // 
            this.batchIdColumn.FillWeight = 100.6071F;
            this.batchIdColumn.HeaderText = global::A.IK.B(17836);
            this.batchIdColumn.Name = global::A.IK.B(17836);
            this.batchIdColumn.ReadOnly = true;
            // 
            // batchDetail1Column
            // 
            this.batchDetail1Column.FillWeight = 100.6071F;
            this.batchDetail1Column.HeaderText = global::A.IK.B(18351);
            this.batchDetail1Column.Name = global::A.IK.B(18376);
            this.batchDetail1Column.ReadOnly = true;
            // 
            // batchDetail2Column
            // 
            this.batchDetail2Column.FillWeight = 100.6071F;
            this.batchDetail2Column.HeaderText = global::A.IK.B(18399);
            this.batchDetail2Column.Name = global::A.IK.B(18424);
            this.batchDetail2Column.ReadOnly = true;
            // 
            // batchWebTransmitPage
            // 
            this.batchWebTransmitPage.AutoScroll = true;
            this.batchWebTransmitPage.CaptionTitle = global::A.IK.B(14202);
            this.batchWebTransmitPage.Controls.Add(this.batchWebSplit);
            this.batchWebTransmitPage.FullPage = false;
            this.batchWebTransmitPage.Location = new System.Drawing.Point(0, 0);
            this.batchWebTransmitPage.Name = global::A.IK.B(18439);
            this.batchWebTransmitPage.Selected = false;
            this.batchWebTransmitPage.Size = new System.Drawing.Size(716, 486);
            this.batchWebTransmitPage.SubTitle = global::A.IK.B(14769);
            this.batchWebTransmitPage.TabIndex = 14;
            this.batchWebTransmitPage.Enter += new System.EventHandler(this.BatchWebTransmitPage_Enter);
            // 
            // batchWebSplit
            // 
            this.batchWebSplit.Dock = System.Windows.Forms.DockStyle.Fill;
            this.batchWebSplit.FixedPanel = System.Windows.Forms.FixedPanel.Panel1;
            this.batchWebSplit.IsSplitterFixed = true;
            this.batchWebSplit.Location = new System.Drawing.Point(0, 0);
            this.batchWebSplit.Name = global::A.IK.B(18480);
            this.batchWebSplit.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // batchWebSplit.Panel1
            // 
            this.batchWebSplit.Panel1.BackColor = System.Drawing.Color.LightGray;
            this.batchWebSplit.Panel1.Controls.Add(this.batchConfirmationTextBox);
            this.batchWebSplit.Panel1.Controls.Add(this.batchConfirmationLabel);
            this.batchWebSplit.Panel1.Controls.Add(this.batchWebFilePathTextBox);
            this.batchWebSplit.Panel1.Controls.Add(this.batchWebFilePathLabel);
            this.batchWebSplit.Panel1.Controls.Add(this.batchWebStatusLabel);
            // 
            // batchWebSplit.Panel2
            // 
            this.batchWebSplit.Panel2.Controls.Add(this.batchWebBrowser);
            this.batchWebSplit.Size = new System.Drawing.Size(716, 486);
            this.batchWebSplit.SplitterDistance = 100;
            this.batchWebSplit.SplitterWidth = 1;
            this.batchWebSplit.TabIndex = 1;
            // 
            // batchConfirmationTextBox
            // 
            this.batchConfirmationTextBox.Font = new System.Drawing.Font(global::A.IK.B(15320), 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.batchConfirmationTextBox.Location = new System.Drawing.Point(143, 72);
            this.batchConfirmationTextBox.Name = global::A.IK.B(18511);
            this.batchConfirmationTextBox.ReadOnly = true;
            this.batchConfirmationTextBox.Size = new System.Drawing.Size(122, 23);
            this.batchConfirmationTextBox.TabIndex = 4;
            this.batchConfirmationTextBox.Visible = false;
            // 
            // batchConfirmationLabel
            // 
            this.batchConfirmationLabel.AutoSize = true;
            this.batchConfirmationLabel.ForeColor = System.Drawing.Color.Blue;
            this.batchConfirmationLabel.Location = new System.Drawing.Point(16, 75);
            this.batchConfirmationLabel.Name = global::A.IK.B(18558);
            this.batchConfirmationLabel.Size = new System.Drawing.Size(107, 15);
            this.batchConfirmationLabel.TabIndex = 3;
            this.batchConfirmationLabel.Text = global::A.IK.B(15781);
            this.batchConfirmationLabel.Visible = false;
            // 
            // batchWebFilePathTextBox
            // 
            this.batchWebFilePathTextBox.Font = new System.Drawing.Font(global::A.IK.B(15320), 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.batchWebFilePathTextBox.Location = new System.Drawing.Point(143, 41);
            this.batchWebFilePathTextBox.Name = global::A.IK.B(18605);
            this.batchWebFilePathTextBox.ReadOnly = true;
            this.batchWebFilePathTextBox.Size = new System.Drawing.Size(484, 23);
            this.batchWebFilePathTextBox.TabIndex = 2;
            // 
            // batchWebFilePathLabel
            // 
            this.batchWebFilePathLabel.AutoSize = true;
            this.batchWebFilePathLabel.ForeColor = System.Drawing.Color.Blue;
            this.batchWebFilePathLabel.Location = new System.Drawing.Point(16, 44);
            this.batchWebFilePathLabel.Name = global::A.IK.B(7944);
            this.batchWebFilePathLabel.Size = new System.Drawing.Size(127, 15);
            this.batchWebFilePathLabel.TabIndex = 1;
            this.batchWebFilePathLabel.Text = global::A.IK.B(18638);
            // 
            // batchWebStatusLabel
            // 
            this.batchWebStatusLabel.Font = new System.Drawing.Font(global::A.IK.B(15320), 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.batchWebStatusLabel.ForeColor = System.Drawing.Color.Blue;
            this.batchWebStatusLabel.Location = new System.Drawing.Point(16, 9);
            this.batchWebStatusLabel.Name = global::A.IK.B(18689);
            this.batchWebStatusLabel.Size = new System.Drawing.Size(670, 40);
            this.batchWebStatusLabel.TabIndex = 0;
            this.batchWebStatusLabel.Text = global::A.IK.B(15937);
            // 
            // batchWebBrowser
            // 
            this.batchWebBrowser.Dock = System.Windows.Forms.DockStyle.Fill;
            this.batchWebBrowser.Location = new System.Drawing.Point(0, 0);
            this.batchWebBrowser.MinimumSize = new System.Drawing.Size(20, 20);
            this.batchWebBrowser.Name = global::A.IK.B(18734);
            this.batchWebBrowser.Size = new System.Drawing.Size(716, 385);
            this.batchWebBrowser.TabIndex = 0;
            this.batchWebBrowser.FileDownload += new System.EventHandler(this.BatchWebBrowser_FileDownload);
            this.batchWebBrowser.DocumentCompleted += new System.Windows.Forms.WebBrowserDocumentCompletedEventHandler(this.BatchWebBrowser_DocumentCompleted);
            // 
            // batchSaveDonePage
            // 
            this.batchSaveDonePage.BackColor = System.Drawing.Color.LightGray;
            this.batchSaveDonePage.CaptionTitle = global::A.IK.B(14202);
            this.batchSaveDonePage.Controls.Add(this.batchSaveNextStepLabel);
            this.batchSaveDonePage.Controls.Add(this.batchSaveResultLabel);
            this.batchSaveDonePage.Controls.Add(this.batchSavedFileLabel);
            this.batchSaveDonePage.Controls.Add(this.batchSavedFileTextBox);
            this.batchSaveDonePage.FullPage = false;
            this.batchSaveDonePage.Location = new System.Drawing.Point(0, 0);
            this.batchSaveDonePage.Name = global::A.IK.B(18773);
            this.batchSaveDonePage.Selected = false;
            this.batchSaveDonePage.Size = new System.Drawing.Size(716, 486);
            this.batchSaveDonePage.SubTitle = global::A.IK.B(18818);
            this.batchSaveDonePage.TabIndex = 21;
            this.batchSaveDonePage.Enter += new System.EventHandler(this.BatchSaveDonePage_Enter);
            // 
            // batchSaveNextStepLabel
            // 
            this.batchSaveNextStepLabel.AutoSize = true;
            this.batchSaveNextStepLabel.Font = new System.Drawing.Font(global::A.IK.B(15320), 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.batchSaveNextStepLabel.ForeColor = System.Drawing.Color.Blue;
            this.batchSaveNextStepLabel.Location = new System.Drawing.Point(81, 184);
            this.batchSaveNextStepLabel.Name = global::A.IK.B(18875);
            this.batchSaveNextStepLabel.Size = new System.Drawing.Size(0, 15);
            this.batchSaveNextStepLabel.TabIndex = 3;
            // 
            // batchSaveResultLabel
            // 
            this.batchSaveResultLabel.AutoSize = true;
            this.batchSaveResultLabel.Font = new System.Drawing.Font(global::A.IK.B(15320), 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.batchSaveResultLabel.ForeColor = System.Drawing.Color.Blue;
            this.batchSaveResultLabel.Location = new System.Drawing.Point(81, 159);
            this.batchSaveResultLabel.Name = global::A.IK.B(18924);
            this.batchSaveResultLabel.Size = new System.Drawing.Size(150, 15);
            this.batchSaveResultLabel.TabIndex = 2;
            this.batchSaveResultLabel.Text = global::A.IK.B(18973);
            // 
            // batchSavedFileLabel
            // 
            this.batchSavedFileLabel.AutoSize = true;
            this.batchSavedFileLabel.ForeColor = System.Drawing.Color.Blue;
            this.batchSavedFileLabel.Location = new System.Drawing.Point(81, 92);
            this.batchSavedFileLabel.Name = global::A.IK.B(7959);
            this.batchSavedFileLabel.Size = new System.Drawing.Size(103, 15);
            this.batchSavedFileLabel.TabIndex = 1;
            this.batchSavedFileLabel.Text = global::A.IK.B(19028);
            // 
            // batchSavedFileTextBox
            // 
            this.batchSavedFileTextBox.Location = new System.Drawing.Point(81, 111);
            this.batchSavedFileTextBox.Name = global::A.IK.B(19071);
            this.batchSavedFileTextBox.Size = new System.Drawing.Size(523, 23);
            this.batchSavedFileTextBox.TabIndex = 0;
            // 
            // batchDonePage
            // 
            this.batchDonePage.AutoScroll = true;
            this.batchDonePage.BackColor = System.Drawing.Color.LightGray;
            this.batchDonePage.CaptionTitle = global::A.IK.B(14202);
            this.batchDonePage.FullPage = false;
            this.batchDonePage.Location = new System.Drawing.Point(0, 0);
            this.batchDonePage.Name = global::A.IK.B(19116);
            this.batchDonePage.Selected = false;
            this.batchDonePage.Size = new System.Drawing.Size(716, 486);
            this.batchDonePage.SubTitle = global::A.IK.B(19155);
            this.batchDonePage.TabIndex = 11;
            // 
            // batchXmlTransmitPage
            // 
            this.batchXmlTransmitPage.AutoScroll = true;
            this.batchXmlTransmitPage.BackColor = System.Drawing.Color.LightGray;
            this.batchXmlTransmitPage.CaptionTitle = global::A.IK.B(14202);
            this.batchXmlTransmitPage.Controls.Add(this.batchXmlResultGroup);
            this.batchXmlTransmitPage.Controls.Add(this.batchXmlSendGroup);
            this.batchXmlTransmitPage.FullPage = false;
            this.batchXmlTransmitPage.Location = new System.Drawing.Point(0, 0);
            this.batchXmlTransmitPage.Name = global::A.IK.B(19303);
            this.batchXmlTransmitPage.Selected = false;
            this.batchXmlTransmitPage.Size = new System.Drawing.Size(716, 486);
            this.batchXmlTransmitPage.SubTitle = global::A.IK.B(19348);
            this.batchXmlTransmitPage.TabIndex = 12;
            this.batchXmlTransmitPage.Enter += new System.EventHandler(this.BatchXmlTransmitPage_Enter);
            // 
            // batchXmlResultGroup
            // 
            this.batchXmlResultGroup.Controls.Add(this.batchXmlConfirmationLabel);
            this.batchXmlResultGroup.Controls.Add(this.batchXmlConfirmationTextBox);
            this.batchXmlResultGroup.Controls.Add(this.batchXmlStatusLabel);
            this.batchXmlResultGroup.Location = new System.Drawing.Point(3, 302);
            this.batchXmlResultGroup.Name = global::A.IK.B(19453);
            this.batchXmlResultGroup.Size = new System.Drawing.Size(702, 100);
            this.batchXmlResultGroup.TabIndex = 5;
            this.batchXmlResultGroup.TabStop = false;
            this.batchXmlResultGroup.Text = global::A.IK.B(16235);
            // 
            // batchXmlConfirmationLabel
            // 
            this.batchXmlConfirmationLabel.AutoSize = true;
            this.batchXmlConfirmationLabel.ForeColor = System.Drawing.Color.Blue;
            this.batchXmlConfirmationLabel.Location = new System.Drawing.Point(47, 69);
            this.batchXmlConfirmationLabel.Name = global::A.IK.B(8019);
            this.batchXmlConfirmationLabel.Size = new System.Drawing.Size(121, 15);
            this.batchXmlConfirmationLabel.TabIndex = 7;
            this.batchXmlConfirmationLabel.Text = global::A.IK.B(16475);
            // 
            // batchXmlConfirmationTextBox
            // 
            this.batchXmlConfirmationTextBox.Font = new System.Drawing.Font(global::A.IK.B(15320), 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.batchXmlConfirmationTextBox.ForeColor = System.Drawing.Color.Red;
            this.batchXmlConfirmationTextBox.Location = new System.Drawing.Point(174, 61);
            this.batchXmlConfirmationTextBox.Name = global::A.IK.B(19472);
            this.batchXmlConfirmationTextBox.ReadOnly = true;
            this.batchXmlConfirmationTextBox.Size = new System.Drawing.Size(226, 25);
            this.batchXmlConfirmationTextBox.TabIndex = 6;
            // 
            // batchXmlStatusLabel
            // 
            this.batchXmlStatusLabel.ForeColor = System.Drawing.Color.Blue;
            this.batchXmlStatusLabel.Location = new System.Drawing.Point(47, 29);
            this.batchXmlStatusLabel.Name = global::A.IK.B(19519);
            this.batchXmlStatusLabel.Size = new System.Drawing.Size(630, 29);
            this.batchXmlStatusLabel.TabIndex = 5;
            this.batchXmlStatusLabel.Text = global::A.IK.B(19556);
            // 
            // batchXmlSendGroup
            // 
            this.batchXmlSendGroup.Controls.Add(this.batchXmlSendButton);
            this.batchXmlSendGroup.Controls.Add(this.batchXmlNoteLabel);
            this.batchXmlSendGroup.Controls.Add(this.batchXmlFileTextBox);
            this.batchXmlSendGroup.Controls.Add(this.batchXmlUrlTextBox);
            this.batchXmlSendGroup.Controls.Add(this.batchXmlFileLabel);
            this.batchXmlSendGroup.Controls.Add(this.batchXmlUrlLabel);
            this.batchXmlSendGroup.Location = new System.Drawing.Point(3, 33);
            this.batchXmlSendGroup.Name = global::A.IK.B(19625);
            this.batchXmlSendGroup.Size = new System.Drawing.Size(702, 236);
            this.batchXmlSendGroup.TabIndex = 4;
            this.batchXmlSendGroup.TabStop = false;
            this.batchXmlSendGroup.Text = global::A.IK.B(16710);
            // 
            // batchXmlSendButton
            // 
            this.batchXmlSendButton.UB = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.batchXmlSendButton.VB = System.Drawing.Color.Black;
            this.batchXmlSendButton.KC = System.Drawing.Color.Red;
            this.batchXmlSendButton.WB = System.Drawing.Color.White;
            this.batchXmlSendButton.Location = new System.Drawing.Point(514, 177);
            this.batchXmlSendButton.Name = global::A.IK.B(19644);
            this.batchXmlSendButton.Size = new System.Drawing.Size(131, 31);
            this.batchXmlSendButton.TabIndex = 7;
            this.batchXmlSendButton.Text = global::A.IK.B(16836);
            this.batchXmlSendButton.Click += new System.EventHandler(this.BatchXmlSendButton_Click);
            // 
            // batchXmlNoteLabel
            // 
            this.batchXmlNoteLabel.AutoSize = true;
            this.batchXmlNoteLabel.Font = new System.Drawing.Font(global::A.IK.B(15320), 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.batchXmlNoteLabel.ForeColor = System.Drawing.Color.Blue;
            this.batchXmlNoteLabel.Location = new System.Drawing.Point(47, 191);
            this.batchXmlNoteLabel.Name = global::A.IK.B(7989);
            this.batchXmlNoteLabel.Size = new System.Drawing.Size(367, 17);
            this.batchXmlNoteLabel.TabIndex = 4;
            this.batchXmlNoteLabel.Text = global::A.IK.B(19687);
            // 
            // batchXmlFileTextBox
            // 
            this.batchXmlFileTextBox.Location = new System.Drawing.Point(50, 132);
            this.batchXmlFileTextBox.Name = global::A.IK.B(19806);
            this.batchXmlFileTextBox.ReadOnly = true;
            this.batchXmlFileTextBox.Size = new System.Drawing.Size(595, 23);
            this.batchXmlFileTextBox.TabIndex = 3;
            // 
            // batchXmlUrlTextBox
            // 
            this.batchXmlUrlTextBox.Location = new System.Drawing.Point(50, 58);
            this.batchXmlUrlTextBox.Name = global::A.IK.B(19841);
            this.batchXmlUrlTextBox.ReadOnly = true;
            this.batchXmlUrlTextBox.Size = new System.Drawing.Size(595, 23);
            this.batchXmlUrlTextBox.TabIndex = 1;
            // 
            // batchXmlFileLabel
            // 
            this.batchXmlFileLabel.AutoSize = true;
            this.batchXmlFileLabel.ForeColor = System.Drawing.Color.Blue;
            this.batchXmlFileLabel.Location = new System.Drawing.Point(47, 114);
            this.batchXmlFileLabel.Name = global::A.IK.B(7974);
            this.batchXmlFileLabel.Size = new System.Drawing.Size(102, 15);
            this.batchXmlFileLabel.TabIndex = 2;
            this.batchXmlFileLabel.Text = global::A.IK.B(19890);
            // 
            // batchXmlUrlLabel
            // 
            this.batchXmlUrlLabel.AutoSize = true;
            this.batchXmlUrlLabel.ForeColor = System.Drawing.Color.Blue;
            this.batchXmlUrlLabel.Location = new System.Drawing.Point(47, 40);
            this.batchXmlUrlLabel.Name = global::A.IK.B(6517);
            this.batchXmlUrlLabel.Size = new System.Drawing.Size(142, 15);
            this.batchXmlUrlLabel.TabIndex = 0;
            this.batchXmlUrlLabel.Text = global::A.IK.B(17062);
            // 
            // retrievePage
            // 
            this.retrievePage.AutoScroll = true;
            this.retrievePage.BackColor = System.Drawing.Color.LightGray;
            this.retrievePage.CaptionTitle = global::A.IK.B(14202);
            this.retrievePage.Controls.Add(this.retrievedFilesGroup);
            this.retrievePage.Controls.Add(this.retrieveGroup);
            this.retrievePage.FullPage = false;
            this.retrievePage.Location = new System.Drawing.Point(0, 0);
            this.retrievePage.Name = global::A.IK.B(19929);
            this.retrievePage.Selected = false;
            this.retrievePage.Size = new System.Drawing.Size(716, 486);
            this.retrievePage.SubTitle = global::A.IK.B(19962);
            this.retrievePage.TabIndex = 13;
            this.retrievePage.Enter += new System.EventHandler(this.RetrievePage_Enter);
            // 
            // retrievedFilesGroup
            // 
            this.retrievedFilesGroup.Controls.Add(this.retrievedFilesList);
            this.retrievedFilesGroup.Location = new System.Drawing.Point(3, 190);
            this.retrievedFilesGroup.Name = global::A.IK.B(20094);
            this.retrievedFilesGroup.Size = new System.Drawing.Size(710, 293);
            this.retrievedFilesGroup.TabIndex = 2;
            this.retrievedFilesGroup.TabStop = false;
            this.retrievedFilesGroup.Text = global::A.IK.B(20113);
            // 
            // retrievedFilesList
            // 
            this.retrievedFilesList.AutoScroll = true;
            this.retrievedFilesList.BackColor = System.Drawing.Color.LightGray;
            this.retrievedFilesList.Location = new System.Drawing.Point(7, 22);
            this.retrievedFilesList.Name = global::A.IK.B(20156);
            this.retrievedFilesList.Size = new System.Drawing.Size(697, 264);
            this.retrievedFilesList.TabIndex = 0;
            // 
            // retrieveGroup
            // 
            this.retrieveGroup.Controls.Add(this.retrieveHelpLink);
            this.retrieveGroup.Controls.Add(this.retrieveNoteLabel);
            this.retrieveGroup.Controls.Add(this.retrieveFolderButton);
            this.retrieveGroup.Controls.Add(this.retrieveFolderTextBox);
            this.retrieveGroup.Controls.Add(this.retrieveFolderLabel);
            this.retrieveGroup.Controls.Add(this.retrieveCodeTextBox);
            this.retrieveGroup.Controls.Add(this.retrieveOneButton);
            this.retrieveGroup.Controls.Add(this.retrieveAllButton);
            this.retrieveGroup.Controls.Add(this.retrieveUrlTextBox);
            this.retrieveGroup.Controls.Add(this.retrieveCodeLabel);
            this.retrieveGroup.Controls.Add(this.retrieveUrlLabel);
            this.retrieveGroup.Location = new System.Drawing.Point(3, 3);
            this.retrieveGroup.Name = global::A.IK.B(20177);
            this.retrieveGroup.Size = new System.Drawing.Size(710, 181);
            this.retrieveGroup.TabIndex = 1;
            this.retrieveGroup.TabStop = false;
            this.retrieveGroup.Text = global::A.IK.B(20196);
            // 
            // retrieveHelpLink
            // 
            this.retrieveHelpLink.AutoSize = true;
            this.retrieveHelpLink.Location = new System.Drawing.Point(9, 158);
            this.retrieveHelpLink.Name = global::A.IK.B(20269);
            this.retrieveHelpLink.Size = new System.Drawing.Size(331, 15);
            this.retrieveHelpLink.TabIndex = 17;
            this.retrieveHelpLink.TabStop = true;
            this.retrieveHelpLink.Text = global::A.IK.B(12405);
            this.retrieveHelpLink.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.RetrieveHelpLink_LinkClicked);
            // 
            // retrieveNoteLabel
            // 
            this.retrieveNoteLabel.AutoSize = true;
            this.retrieveNoteLabel.ForeColor = System.Drawing.Color.Blue;
            this.retrieveNoteLabel.Location = new System.Drawing.Point(9, 143);
            this.retrieveNoteLabel.Name = global::A.IK.B(6681);
            this.retrieveNoteLabel.Size = new System.Drawing.Size(536, 15);
            this.retrieveNoteLabel.TabIndex = 16;
            this.retrieveNoteLabel.Text = global::A.IK.B(20290);
            // 
            // retrieveFolderButton
            // 
            this.retrieveFolderButton.UB = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.retrieveFolderButton.Enabled = false;
            this.retrieveFolderButton.VB = System.Drawing.Color.Black;
            this.retrieveFolderButton.KC = System.Drawing.Color.Red;
            this.retrieveFolderButton.WB = System.Drawing.Color.White;
            this.retrieveFolderButton.Location = new System.Drawing.Point(652, 44);
            this.retrieveFolderButton.Name = global::A.IK.B(20490);
            this.retrieveFolderButton.Size = new System.Drawing.Size(27, 27);
            this.retrieveFolderButton.TabIndex = 15;
            this.retrieveFolderButton.Text = global::A.IK.B(20521);
            this.retrieveFolderButton.Click += new System.EventHandler(this.RetrieveFolderButton_Click);
            // 
            // retrieveFolderTextBox
            // 
            this.retrieveFolderTextBox.Location = new System.Drawing.Point(214, 47);
            this.retrieveFolderTextBox.Name = global::A.IK.B(20528);
            this.retrieveFolderTextBox.ReadOnly = true;
            this.retrieveFolderTextBox.Size = new System.Drawing.Size(437, 23);
            this.retrieveFolderTextBox.TabIndex = 14;
            // 
            // retrieveFolderLabel
            // 
            this.retrieveFolderLabel.ForeColor = System.Drawing.Color.Blue;
            this.retrieveFolderLabel.Location = new System.Drawing.Point(9, 50);
            this.retrieveFolderLabel.Name = global::A.IK.B(8700);
            this.retrieveFolderLabel.Size = new System.Drawing.Size(199, 15);
            this.retrieveFolderLabel.TabIndex = 13;
            this.retrieveFolderLabel.Text = global::A.IK.B(20555);
            this.retrieveFolderLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // retrieveCodeTextBox
            // 
            this.retrieveCodeTextBox.Location = new System.Drawing.Point(424, 102);
            this.retrieveCodeTextBox.Name = global::A.IK.B(20604);
            this.retrieveCodeTextBox.Size = new System.Drawing.Size(227, 23);
            this.retrieveCodeTextBox.TabIndex = 10;
            this.retrieveCodeTextBox.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.retrieveCodeTextBox.TextChanged += new System.EventHandler(this.RetrieveCodeTextBox_TextChanged);
            // 
            // retrieveOneButton
            // 
            this.retrieveOneButton.UB = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.retrieveOneButton.Enabled = false;
            this.retrieveOneButton.VB = System.Drawing.Color.Black;
            this.retrieveOneButton.KC = System.Drawing.Color.Red;
            this.retrieveOneButton.WB = System.Drawing.Color.White;
            this.retrieveOneButton.Location = new System.Drawing.Point(251, 84);
            this.retrieveOneButton.Name = global::A.IK.B(20623);
            this.retrieveOneButton.Size = new System.Drawing.Size(164, 41);
            this.retrieveOneButton.TabIndex = 9;
            this.retrieveOneButton.Text = global::A.IK.B(20664);
            this.retrieveOneButton.Click += new System.EventHandler(this.RetrieveOneButton_Click);
            // 
            // retrieveAllButton
            // 
            this.retrieveAllButton.UB = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.retrieveAllButton.VB = System.Drawing.Color.Black;
            this.retrieveAllButton.KC = System.Drawing.Color.Red;
            this.retrieveAllButton.WB = System.Drawing.Color.White;
            this.retrieveAllButton.Location = new System.Drawing.Point(12, 84);
            this.retrieveAllButton.Name = global::A.IK.B(20735);
            this.retrieveAllButton.Size = new System.Drawing.Size(164, 41);
            this.retrieveAllButton.TabIndex = 8;
            this.retrieveAllButton.Text = global::A.IK.B(20768);
            this.retrieveAllButton.Click += new System.EventHandler(this.RetrieveAllButton_Click);
            // 
            // retrieveUrlTextBox
            // 
            this.retrieveUrlTextBox.Location = new System.Drawing.Point(214, 21);
            this.retrieveUrlTextBox.Name = global::A.IK.B(20851);
            this.retrieveUrlTextBox.ReadOnly = true;
            this.retrieveUrlTextBox.Size = new System.Drawing.Size(437, 23);
            this.retrieveUrlTextBox.TabIndex = 0;
            // 
            // retrieveCodeLabel
            // 
            this.retrieveCodeLabel.AutoSize = true;
            this.retrieveCodeLabel.ForeColor = System.Drawing.Color.Blue;
            this.retrieveCodeLabel.Location = new System.Drawing.Point(421, 84);
            this.retrieveCodeLabel.Name = global::A.IK.B(6532);
            this.retrieveCodeLabel.Size = new System.Drawing.Size(230, 15);
            this.retrieveCodeLabel.TabIndex = 11;
            this.retrieveCodeLabel.Text = global::A.IK.B(20884);
            // 
            // retrieveUrlLabel
            // 
            this.retrieveUrlLabel.AutoSize = true;
            this.retrieveUrlLabel.ForeColor = System.Drawing.Color.Blue;
            this.retrieveUrlLabel.Location = new System.Drawing.Point(6, 24);
            this.retrieveUrlLabel.Name = global::A.IK.B(8034);
            this.retrieveUrlLabel.Size = new System.Drawing.Size(202, 15);
            this.retrieveUrlLabel.TabIndex = 12;
            this.retrieveUrlLabel.Text = global::A.IK.B(20965);
            // 
            // finishPage
            // 
            this.finishPage.BackColor = System.Drawing.Color.LightGray;
            this.finishPage.CaptionTitle = global::A.IK.B(14202);
            this.finishPage.Controls.Add(this.finishLabel);
            this.finishPage.FullPage = false;
            this.finishPage.Location = new System.Drawing.Point(0, 0);
            this.finishPage.Name = global::A.IK.B(21036);
            this.finishPage.Selected = false;
            this.finishPage.Size = new System.Drawing.Size(716, 486);
            this.finishPage.SubTitle = global::A.IK.B(21063);
            this.finishPage.TabIndex = 16;
            this.finishPage.Enter += new System.EventHandler(this.FinishPage_Enter);
            // 
            // finishLabel
            // 
            this.finishLabel.AutoSize = true;
            this.finishLabel.Font = new System.Drawing.Font(global::A.IK.B(15320), 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.finishLabel.ForeColor = System.Drawing.Color.Blue;
            this.finishLabel.Location = new System.Drawing.Point(116, 196);
            this.finishLabel.Name = global::A.IK.B(6502);
            this.finishLabel.Size = new System.Drawing.Size(248, 20);
            this.finishLabel.TabIndex = 0;
            this.finishLabel.Text = global::A.IK.B(21138);
            // 
            // spareNameColumn
            // 
            this.spareNameColumn.HeaderText = global::A.IK.B(17774);
            this.spareNameColumn.Name = global::A.IK.B(21211);
            // 
            // spareFileColumn
            // 
            this.spareFileColumn.HeaderText = global::A.IK.B(17806);
            this.spareFileColumn.Name = global::A.IK.B(21264);
            // 
            // worker
            // 
            this.worker.WorkerReportsProgress = true;
            this.worker.WorkerSupportsCancellation = true;
            this.worker.DoWork += new System.ComponentModel.DoWorkEventHandler(this.Worker_DoWork);
            this.worker.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.Worker_RunWorkerCompleted);
            this.worker.ProgressChanged += new System.ComponentModel.ProgressChangedEventHandler(this.Worker_ProgressChanged);
            // 
            // MC
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.wizard);
            this.Name = global::A.IK.B(21317);
            this.Size = new System.Drawing.Size(716, 615);
            this.Load += new System.EventHandler(this.LoadSettings);
            this.optionsPage.ResumeLayout(false);
            this.multipleReturnsGroup.ResumeLayout(false);
            this.multipleReturnsGroup.PerformLayout();
            this.multipleTransmitGroup.ResumeLayout(false);
            this.multipleTransmitGroup.PerformLayout();
            this.singleReturnGroup.ResumeLayout(false);
            this.singleReturnGroup.PerformLayout();
            this.singleTransmitGroup.ResumeLayout(false);
            this.singleTransmitGroup.PerformLayout();
            this.modeGroup.ResumeLayout(false);
            this.modeGroup.PerformLayout();
            this.saveFilePage.ResumeLayout(false);
            this.saveFilePanel.ResumeLayout(false);
            this.saveFilePanel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.saveFilePicture)).EndInit();
            this.singleSaveDonePage.ResumeLayout(false);
            this.singleSaveDonePage.PerformLayout();
            this.webTransmitPage.ResumeLayout(false);
            this.webTransmitSplit.Panel1.ResumeLayout(false);
            this.webTransmitSplit.Panel1.PerformLayout();
            this.webTransmitSplit.Panel2.ResumeLayout(false);
            this.webTransmitSplit.ResumeLayout(false);
            this.xmlTransmitPage.ResumeLayout(false);
            this.xmlResultGroup.ResumeLayout(false);
            this.xmlResultGroup.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.xmlErrorsGrid)).EndInit();
            this.xmlSendGroup.ResumeLayout(false);
            this.xmlSendGroup.PerformLayout();
            this.selectReturnsPage.ResumeLayout(false);
            this.selectReturnsPanel.ResumeLayout(false);
            this.selectReturnsLayout.ResumeLayout(false);
            this.returnSetPanel.ResumeLayout(false);
            this.returnSetPanel.PerformLayout();
            this.moveButtonsPanel.ResumeLayout(false);
            this.selectedReturnsPanel.ResumeLayout(false);
            this.selectedReturnsPanel.PerformLayout();
            this.selectedGridPanel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.selectedReturnsGrid)).EndInit();
            this.returnBrowserPanel.ResumeLayout(false);
            this.batchProcessPage.ResumeLayout(false);
            this.batchSplit.Panel1.ResumeLayout(false);
            this.batchSplit.Panel1.PerformLayout();
            this.batchSplit.Panel2.ResumeLayout(false);
            this.batchSplit.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.batchGrid)).EndInit();
            this.batchWebTransmitPage.ResumeLayout(false);
            this.batchWebSplit.Panel1.ResumeLayout(false);
            this.batchWebSplit.Panel1.PerformLayout();
            this.batchWebSplit.Panel2.ResumeLayout(false);
            this.batchWebSplit.ResumeLayout(false);
            this.batchSaveDonePage.ResumeLayout(false);
            this.batchSaveDonePage.PerformLayout();
            this.batchXmlTransmitPage.ResumeLayout(false);
            this.batchXmlResultGroup.ResumeLayout(false);
            this.batchXmlResultGroup.PerformLayout();
            this.batchXmlSendGroup.ResumeLayout(false);
            this.batchXmlSendGroup.PerformLayout();
            this.retrievePage.ResumeLayout(false);
            this.retrievedFilesGroup.ResumeLayout(false);
            this.retrieveGroup.ResumeLayout(false);
            this.retrieveGroup.PerformLayout();
            this.finishPage.ResumeLayout(false);
            this.finishPage.PerformLayout();
            this.ResumeLayout(false);

        }
        #endregion

        public void EK() {}

        /// <summary>
        /// On the last page of the current list, or on finishPage wherever it sits, Cancel, Next
        /// and Back are hidden. Every other page shows all three again, which undoes a hide left
        /// over from an earlier visit.
        /// </summary>
        private void OnWizardPageEnter(Crownwood.Magic.Controls.WizardPage A, Crownwood.Magic.Controls.WizardControl B) {
            if (((this.wizard.WizardPages.IndexOf(A) == (this.wizard.WizardPages.Count - 1)) 
                        || (A == this.finishPage))) {
                this.HideNavigationButtons();
            }
            else {
                this.wizard.ShowCancelButton = Crownwood.Magic.Controls.WizardControl.Status.Yes;
                this.wizard.ShowNextButton = Crownwood.Magic.Controls.WizardControl.Status.Yes;
                this.wizard.ShowBackButton = Crownwood.Magic.Controls.WizardControl.Status.Yes;
            }
        }
            
        /// <summary>
        /// Exposes the wizard so the host can reach its pages and buttons.
        /// </summary>
        public Crownwood.Magic.Controls.WizardControl HK {
            get {
                return this.wizard;
            }
        }

        /// <summary>
        /// Runs on Load and restores five radio choices from ApplicationStorage.M. A null value, or
        /// any text other than the one OptionsPage_Leave writes for the checked state, leaves that
        /// radio unchecked, so the designer default in its group stays selected. Each change raises
        /// CheckedChanged, so BuildPages may run several times during this method.
        /// </summary>
        private void LoadSettings(object A, System.EventArgs B) {
            string value = ZenleRex.TaxEngine.ApplicationStorage.M(global::A.IK.B(21340));
            this.multipleReturnsRadio.Checked = (((value != null) 
                        && value.Equals(global::A.IK.B(21363))));
            value = ZenleRex.TaxEngine.ApplicationStorage.M(global::A.IK.B(21382));
            this.singleSaveFileRadio.Checked = (((value != null) 
                        && value.Equals(global::A.IK.B(21405))));
            value = ZenleRex.TaxEngine.ApplicationStorage.M(global::A.IK.B(21420));
            this.singleWebRadio.Checked = (((value != null) 
                        && value.Equals(global::A.IK.B(21445))));
            value = ZenleRex.TaxEngine.ApplicationStorage.M(global::A.IK.B(21458));
            this.multipleSaveFileRadio.Checked = (((value != null) 
                        && value.Equals(global::A.IK.B(21405))));
            value = ZenleRex.TaxEngine.ApplicationStorage.M(global::A.IK.B(21489));
            this.multipleWebRadio.Checked = (((value != null) 
                        && value.Equals(global::A.IK.B(21445))));
        }
        
        /// <summary>
        /// Removes every page except optionsPage. Each Contains test is needed because only the
        /// pages of the current mode, after any trimming by a check, are in the list at that
        /// moment.
        /// </summary>
        private void RemoveOptionalPages() {
            if (this.wizard.WizardPages.Contains(this.errorsPage)) {
                this.wizard.WizardPages.Remove(this.errorsPage);
            }
            if (this.wizard.WizardPages.Contains(this.notesPage)) {
                this.wizard.WizardPages.Remove(this.notesPage);
            }
            if (this.wizard.WizardPages.Contains(this.missingDataPage)) {
                this.wizard.WizardPages.Remove(this.missingDataPage);
            }
            if (this.wizard.WizardPages.Contains(this.validationPage)) {
                this.wizard.WizardPages.Remove(this.validationPage);
            }
            if (this.wizard.WizardPages.Contains(this.saveFilePage)) {
                this.wizard.WizardPages.Remove(this.saveFilePage);
            }
            if (this.wizard.WizardPages.Contains(this.webTransmitPage)) {
                this.wizard.WizardPages.Remove(this.webTransmitPage);
            }
            if (this.wizard.WizardPages.Contains(this.selectReturnsPage)) {
                this.wizard.WizardPages.Remove(this.selectReturnsPage);
            }
            if (this.wizard.WizardPages.Contains(this.batchProcessPage)) {
                this.wizard.WizardPages.Remove(this.batchProcessPage);
            }
            if (this.wizard.WizardPages.Contains(this.batchWebTransmitPage)) {
                this.wizard.WizardPages.Remove(this.batchWebTransmitPage);
            }
            if (this.wizard.WizardPages.Contains(this.batchDonePage)) {
                this.wizard.WizardPages.Remove(this.batchDonePage);
            }
            if (this.wizard.WizardPages.Contains(this.batchXmlTransmitPage)) {
                this.wizard.WizardPages.Remove(this.batchXmlTransmitPage);
            }
            if (this.wizard.WizardPages.Contains(this.retrievePage)) {
                this.wizard.WizardPages.Remove(this.retrievePage);
            }
            if (this.wizard.WizardPages.Contains(this.finishPage)) {
                this.wizard.WizardPages.Remove(this.finishPage);
            }
            if (this.wizard.WizardPages.Contains(this.singleSaveDonePage)) {
                this.wizard.WizardPages.Remove(this.singleSaveDonePage);
            }
            if (this.wizard.WizardPages.Contains(this.batchSaveDonePage)) {
                this.wizard.WizardPages.Remove(this.batchSaveDonePage);
            }
            if (this.wizard.WizardPages.Contains(this.xmlTransmitPage)) {
                this.wizard.WizardPages.Remove(this.xmlTransmitPage);
            }
        }
        
        /// <summary>
        /// Rebuilds the page list after optionsPage from the current radio state. Pages that have
        /// nothing to show are removed later by CheckCurrentReturn, not here. Layout is suspended
        /// so the many removals and additions are laid out once at the end.
        /// </summary>
        private void BuildPages() {
            ((System.Windows.Forms.Control)(this.wizard)).SuspendLayout();
            // Set before the pages are touched so that CheckCurrentReturn ignores any call made
            // while the list is half built. It is cleared again before layout resumes.
            this.rebuildingPages = true;
            this.RemoveOptionalPages();
            if (this.currentReturnRadio.Checked) {
                // Saving to a file runs the four check pages, then saveFilePage, then
                // singleSaveDonePage, whose Enter handler performs the write.
                if (this.singleSaveFileRadio.Checked) {
                    this.wizard.WizardPages.Add(this.errorsPage);
                    this.wizard.WizardPages.Add(this.notesPage);
                    this.wizard.WizardPages.Add(this.missingDataPage);
                    this.wizard.WizardPages.Add(this.validationPage);
                    this.wizard.WizardPages.Add(this.saveFilePage);
                    this.wizard.WizardPages.Add(this.singleSaveDonePage);
                }
                else {
                    // Web transmit ends on the browser page instead of a done page. Any other
                    // transmit choice ends on the XML page, which writes the file and then waits
                    // for the Send button.
                    if (this.singleWebRadio.Checked) {
                        this.wizard.WizardPages.AddRange(new Crownwood.Magic.Controls.WizardPage[] {
                                        this.errorsPage,
                                        this.notesPage,
                                        this.missingDataPage,
                                        this.validationPage,
                                        this.saveFilePage,
                                        this.webTransmitPage});
                    }
                    else {
                        this.wizard.WizardPages.AddRange(new Crownwood.Magic.Controls.WizardPage[] {
                                        this.errorsPage,
                                        this.notesPage,
                                        this.missingDataPage,
                                        this.validationPage,
                                        this.saveFilePage,
                                        this.xmlTransmitPage});
                    }
                }
            }
            else {
                if (this.multipleReturnsRadio.Checked) {
                    // A batch save ends on batchSaveDonePage, whose Enter handler writes all
                    // selected files.
                    if (this.multipleSaveFileRadio.Checked) {
                        this.wizard.WizardPages.AddRange(new Crownwood.Magic.Controls.WizardPage[] {
                                        this.selectReturnsPage,
                                        this.batchProcessPage,
                                        this.batchSaveDonePage});
                    }
                    else {
                        // For web sending, the batch write and the browser upload both happen on
                        // batchWebTransmitPage, and batchDonePage follows it.
                        if (this.multipleWebRadio.Checked) {
                            this.wizard.WizardPages.AddRange(new Crownwood.Magic.Controls.WizardPage[] {
                                            this.selectReturnsPage,
                                            this.batchProcessPage,
                                            this.batchWebTransmitPage,
                                            this.batchDonePage});
                        }
                        else {
                            // For XML sending, the batch is written on entering
                            // batchXmlTransmitPage and posted from its Send button.
                            this.wizard.WizardPages.AddRange(new Crownwood.Magic.Controls.WizardPage[] {
                                            this.selectReturnsPage,
                                            this.batchProcessPage,
                                            this.batchXmlTransmitPage});
                        }
                    }
                }
                else {
                    // When neither current nor multiple mode is checked, the mode is retrieve,
                    // which needs only the one page.
                    this.wizard.WizardPages.AddRange(new Crownwood.Magic.Controls.WizardPage[] {
                                    this.retrievePage});
                }
            }
            this.rebuildingPages = false;
            ((System.Windows.Forms.Control)(this.wizard)).ResumeLayout();
        }

        /// <summary>
        /// Reads and writes the stored setting E. A read falls back to defaultAccessCode when E is
        /// null or empty.
        /// </summary>
        private string AccessCode {
            get {
                string value = global::A.XC.IC.E;
                if (string.IsNullOrEmpty(value)) {
                    return this.defaultAccessCode;
                }
                return value;
            }
            set {
                global::A.XC.IC.E = value;
            }
        }
        
        private bool EnsureAccessCode() {
            if (string.IsNullOrEmpty(this.AccessCode)) {
                DK dialog = new DK();
                dialog.G = global::A.IK.B(21522);
                if ((dialog.ShowDialog(this) == System.Windows.Forms.DialogResult.Cancel)) {
                    return false;
                }
                this.AccessCode = dialog.I;
                if (string.IsNullOrEmpty(dialog.I)) {
                    return false;
                }
            }
            return true;
        }
        
        /// <summary>
        /// Enables only the option group for the chosen mode, and disables both groups in retrieve
        /// mode. It then rebuilds the page list, so every mode change reshapes the wizard.
        /// </summary>
        private void UpdateModeGroups() {
            if (this.currentReturnRadio.Checked) {
                this.singleReturnGroup.Enabled = true;
                this.multipleReturnsGroup.Enabled = false;
            }
            else if (this.multipleReturnsRadio.Checked) {
                this.singleReturnGroup.Enabled = false;
                this.multipleReturnsGroup.Enabled = true;
            }
            else {
                this.singleReturnGroup.Enabled = false;
                this.multipleReturnsGroup.Enabled = false;
            }
            this.BuildPages();
        }
        
        /// <summary>
        /// A radio switch raises CheckedChanged on both the radio that is cleared and the one that
        /// is set, so the rebuild runs twice. The second run sees the final state.
        /// </summary>
        private void CurrentReturnRadio_CheckedChanged(object A, System.EventArgs B) {
            this.UpdateModeGroups();
        }
        
        private void MultipleReturnsRadio_CheckedChanged(object A, System.EventArgs B) {
            this.UpdateModeGroups();
        }
        
        /// <summary>
        /// The save and transmit radios share this path, so choosing either one re-enables or
        /// disables the web and XML choices and rebuilds the pages.
        /// </summary>
        private void SingleSaveFileRadio_CheckedChanged(object A, System.EventArgs B) {
            this.UpdateSingleTransmitGroup();
        }
        
        private void SingleTransmitRadio_CheckedChanged(object A, System.EventArgs B) {
            this.UpdateSingleTransmitGroup();
        }

        /// <summary>
        /// The web or XML choice only matters when sending, so its group is disabled while
        /// save-to-file is selected. The pages are rebuilt either way.
        /// </summary>
        private void UpdateMultipleTransmitGroup() {
            if (this.multipleSaveFileRadio.Checked) {
                this.multipleTransmitGroup.Enabled = false;
            }
            else {
                this.multipleTransmitGroup.Enabled = true;
            }
            this.BuildPages();
        }

        /// <summary>
        /// Same rule as UpdateMultipleTransmitGroup, applied to the single-item group.
        /// </summary>
        private void UpdateSingleTransmitGroup() {
            if (this.singleSaveFileRadio.Checked) {
                this.singleTransmitGroup.Enabled = false;
            }
            else {
                this.singleTransmitGroup.Enabled = true;
            }
            this.BuildPages();
        }
        
        private void MultipleSaveFileRadio_CheckedChanged(object A, System.EventArgs B) {
            this.UpdateMultipleTransmitGroup();
        }
        
        private void MultipleTransmitRadio_CheckedChanged(object A, System.EventArgs B) {
            this.UpdateMultipleTransmitGroup();
        }
        
        /// <summary>
        /// Writes the file before navigating so that DocumentCompleted can type its path into the
        /// upload field. If the prompt here is cancelled, WriteCurrentReturn prompts once more and
        /// returns without writing if that prompt is also refused. The page address comes from
        /// setting K.
        /// </summary>
        private void WebTransmitPage_Enter(object A, System.EventArgs B) {
            this.EnsureAccessCode();
            this.WriteCurrentReturn();
            this.webTransmitBrowser.Navigate(global::A.XC.IC.K);
        }
        
        /// <summary>
        /// Runs after every page load and uses the URL or the title to work out which step of the
        /// service is showing. The upload form is filled in, the result page is read back into the
        /// current object, and one other title hides the confirmation fields. Any exception while
        /// reading or filling the page is caught and its message shown in the status label.
        /// </summary>
        private void WebTransmitBrowser_DocumentCompleted(object A, System.Windows.Forms.WebBrowserDocumentCompletedEventArgs B) {
            System.Windows.Forms.HtmlDocument document = this.webTransmitBrowser.Document;
            string title = document.Title;
            try {
                if ((B.Url.AbsoluteUri.Contains(global::A.IK.B(21573))
                            || B.Url.AbsoluteUri.Contains(global::A.IK.B(21598)))) {
                    // Two named inputs receive the id from setting C and the access code.
                    System.Windows.Forms.HtmlElement idElement = document.All.GetElementsByName(global::A.IK.B(21629))[0];
                    idElement.InnerText = global::A.XC.IC.C;
                    System.Windows.Forms.HtmlElement codeElement = document.All.GetElementsByName(global::A.IK.B(21646))[0];
                    codeElement.InnerText = this.AccessCode;
                    System.Windows.Forms.HtmlElement fileElement = document.All.GetElementsByName(global::A.IK.B(21665))[0];
                    if ((fileElement != null)) {
                        // A browser does not let script set a file input's value, so the field is
                        // focused and the path is typed with SendKeys after escaping the
                        // characters SendKeys would treat as commands.
                        fileElement.Focus();
                        System.Windows.Forms.SendKeys.Send(EscapeSendKeys(this.filePathTextBox.Text));
                    }
                    // The confirmation fields are made visible once the form is ready, so the
                    // result page has somewhere to put the number.
                    this.confirmationTextBox.Visible = true;
                    this.confirmationLabel.Visible = true;
                    this.webStatusLabel.Text = global::A.IK.B(21692);
                }
                else {
                    // On the result page, the confirmation number and a detail value are joined
                    // and stored with VD, a timestamp is stored under a second key, and PC is
                    // called only after both are set.
                    if (title.Contains(global::A.IK.B(21894))) {
                        System.Windows.Forms.HtmlElement numberElement = document.All.GetElementsByName(global::A.IK.B(21911))[0];
                        string number = numberElement.InnerHtml;
                        System.Windows.Forms.HtmlElement detailElement = document.All.GetElementsByName(global::A.IK.B(21934))[0];
                        this.confirmationTextBox.Text = number;
                        TUB.RB.VD(global::A.IK.B(21941), global::A.IK.B(18399), (number + (global::A.IK.B(21960) + detailElement.InnerHtml)));
                        System.DateTime now = System.DateTime.Now;
                        // Joins the short date and short time, in the current culture's formats,
                        // with a separator string.
                        string stamp = ((now.ToShortDateString() + global::A.IK.B(21967)) 
                                    + now.ToShortTimeString());
                        TUB.RB.VD(global::A.IK.B(21941), global::A.IK.B(21970), stamp);
                        TUB.RB.PC();
                        this.webStatusLabel.Text = global::A.IK.B(21987);
                    }
                    else {
                        // A third known title hides the confirmation fields again and shows a
                        // fixed status text.
                        if (title.Contains(global::A.IK.B(22137))) {
                            this.confirmationTextBox.Visible = false;
                            this.confirmationLabel.Visible = false;
                            this.webStatusLabel.Text = global::A.IK.B(22150);
                        }
                    }
                }
            } catch (System.Exception ex) {
                this.webStatusLabel.Text = (global::A.IK.B(22416) + ex.Message);
            }
            finally {
                // Only drops the local reference; the WebBrowser still owns the document.
                document = null;
            }
        }
        
        /// <summary>
        /// Encloses characters that SendKeys treats as commands in braces so they are typed as is.
        /// </summary>
        private static string EscapeSendKeys(string A) {
            // For example, a+b(1) becomes a{+}b{(}1{)}. Every other character, including letters,
            // digits and spaces, passes through unchanged.
            System.Text.StringBuilder builder = new System.Text.StringBuilder();
            foreach (char c in A) {
                if (("+^%~(){}[]".IndexOf(c) >= 0)) {
                    builder.Append('{').Append(c).Append('}');
                }
                else {
                    builder.Append(c);
                }
            }
            return builder.ToString();
        }

        /// <summary>
        /// Leaving the options page both saves the five choices and runs the check for the chosen
        /// mode, so the page list is final before the next page appears. For each key, the value
        /// written for the checked state is the same one LoadSettings compares against, so the
        /// saved choices come back on the next Load.
        /// </summary>
        private void OptionsPage_Leave(object A, System.EventArgs B) {
            if (!(this.saveSettingsEnabled)) {
                return;
            }
            this.saveSettingsEnabled = false;
            if (this.multipleReturnsRadio.Checked) {
                ZenleRex.TaxEngine.ApplicationStorage.N(global::A.IK.B(21340), global::A.IK.B(21363));
            }
            else {
                ZenleRex.TaxEngine.ApplicationStorage.N(global::A.IK.B(21340), global::A.IK.B(22451));
            }
            if (this.singleSaveFileRadio.Checked) {
                ZenleRex.TaxEngine.ApplicationStorage.N(global::A.IK.B(21382), global::A.IK.B(21405));
            }
            else {
                ZenleRex.TaxEngine.ApplicationStorage.N(global::A.IK.B(21382), global::A.IK.B(22462));
            }
            if (this.singleWebRadio.Checked) {
                ZenleRex.TaxEngine.ApplicationStorage.N(global::A.IK.B(21420), global::A.IK.B(21445));
            }
            else {
                ZenleRex.TaxEngine.ApplicationStorage.N(global::A.IK.B(21420), global::A.IK.B(22471));
            }
            if (this.multipleSaveFileRadio.Checked) {
                ZenleRex.TaxEngine.ApplicationStorage.N(global::A.IK.B(21458), global::A.IK.B(21405));
            }
            else {
                ZenleRex.TaxEngine.ApplicationStorage.N(global::A.IK.B(21458), global::A.IK.B(22462));
            }
            if (this.multipleWebRadio.Checked) {
                ZenleRex.TaxEngine.ApplicationStorage.N(global::A.IK.B(21489), global::A.IK.B(21445));
            }
            else {
                ZenleRex.TaxEngine.ApplicationStorage.N(global::A.IK.B(21489), global::A.IK.B(22471));
            }
            // Multiple mode calls PrepareMultipleReturns, current mode checks the current object,
            // and retrieve mode runs neither.
            if (this.multipleReturnsRadio.Checked) {
                this.PrepareMultipleReturns();
            }
            else {
                if (this.currentReturnRadio.Checked) {
                    this.CheckCurrentReturn();
                }
            }
            this.saveSettingsEnabled = true;
        }

        /// <summary>
        /// Trims the page list that BuildPages produced using four result lists from the checker.
        /// Errors from AG cut everything after errorsPage and append finishPage; no errors removes
        /// errorsPage. BG's validation errors cut the list after validationPage in the same way, or
        /// remove validationPage when there are none. An empty missing-data or notes list removes
        /// its page. For example, save mode with no errors, no validation errors, two notes and no
        /// missing data leaves optionsPage, notesPage, saveFilePage and singleSaveDonePage.
        /// </summary>
        private void CheckCurrentReturn() {
            if (this.rebuildingPages) {
                return;
            }
            ZUB current = TUB.RB;
            this.checker = current.CB;
            this.errors = this.checker.AG();
            if ((this.errors.Count != 0)) {
                if (this.wizard.WizardPages.Contains(this.notesPage)) {
                    this.wizard.WizardPages.Remove(this.notesPage);
                }
                if (this.wizard.WizardPages.Contains(this.missingDataPage)) {
                    this.wizard.WizardPages.Remove(this.missingDataPage);
                }
                if (this.wizard.WizardPages.Contains(this.validationPage)) {
                    this.wizard.WizardPages.Remove(this.validationPage);
                }
                if (this.wizard.WizardPages.Contains(this.saveFilePage)) {
                    this.wizard.WizardPages.Remove(this.saveFilePage);
                }
                if (this.wizard.WizardPages.Contains(this.webTransmitPage)) {
                    this.wizard.WizardPages.Remove(this.webTransmitPage);
                }
                if (this.wizard.WizardPages.Contains(this.xmlTransmitPage)) {
                    this.wizard.WizardPages.Remove(this.xmlTransmitPage);
                }
                if (this.wizard.WizardPages.Contains(this.singleSaveDonePage)) {
                    this.wizard.WizardPages.Remove(this.singleSaveDonePage);
                }
                this.wizard.WizardPages.Add(this.finishPage);
            }
            else {
                if (this.wizard.WizardPages.Contains(this.errorsPage)) {
                    this.wizard.WizardPages.Remove(this.errorsPage);
                }
            }
            // ND is held true only around the EG call. checksRun then tells the finish, cancel and
            // write paths that ZF should follow.
            current.ND = true;
            this.checker.EG();
            this.checksRun = true;
            current.ND = false;
            this.missingData = this.checker.CG();
            this.notes = this.checker.DG();
            this.validationErrors = this.checker.BG();
            if ((this.validationErrors.Count != 0)) {
                if (this.wizard.WizardPages.Contains(this.notesPage)) {
                    this.wizard.WizardPages.Remove(this.notesPage);
                }
                if (this.wizard.WizardPages.Contains(this.missingDataPage)) {
                    this.wizard.WizardPages.Remove(this.missingDataPage);
                }
                if (this.wizard.WizardPages.Contains(this.saveFilePage)) {
                    this.wizard.WizardPages.Remove(this.saveFilePage);
                }
                if (this.wizard.WizardPages.Contains(this.webTransmitPage)) {
                    this.wizard.WizardPages.Remove(this.webTransmitPage);
                }
                if (this.wizard.WizardPages.Contains(this.xmlTransmitPage)) {
                    this.wizard.WizardPages.Remove(this.xmlTransmitPage);
                }
                if (this.wizard.WizardPages.Contains(this.singleSaveDonePage)) {
                    this.wizard.WizardPages.Remove(this.singleSaveDonePage);
                }
                this.wizard.WizardPages.Add(this.finishPage);
            }
            else {
                if (this.wizard.WizardPages.Contains(this.validationPage)) {
                    this.wizard.WizardPages.Remove(this.validationPage);
                }
            }
            // Both of these checks run even after an error cut, so a page already removed is
            // simply skipped by Contains.
            if ((this.missingData.Count == 0)) {
                if (this.wizard.WizardPages.Contains(this.missingDataPage)) {
                    this.wizard.WizardPages.Remove(this.missingDataPage);
                }
            }
            if ((this.notes.Count == 0)) {
                if (this.wizard.WizardPages.Contains(this.notesPage)) {
                    this.wizard.WizardPages.Remove(this.notesPage);
                }
            }
        }
        
        private void PrepareMultipleReturns() {}
        
        private void HideNavigationButtons() {
            this.wizard.ShowCancelButton = Crownwood.Magic.Controls.WizardControl.Status.No;
            this.wizard.ShowNextButton = Crownwood.Magic.Controls.WizardControl.Status.No;
            this.wizard.ShowBackButton = Crownwood.Magic.Controls.WizardControl.Status.No;
        }
        
        private void FinishPage_Enter(object A, System.EventArgs B) {}
        
        /// <summary>
        /// If a check is still outstanding, runs ZF with ND set around it, then clears checksRun so
        /// that no later path repeats ZF.
        /// </summary>
        private void Wizard_FinishClick(object A, System.EventArgs B) {
            if (this.checksRun) {
                ZUB current = TUB.RB;
                current.ND = true;
                this.checker.ZF();
                this.checksRun = false;
                current.ND = false;
            }
        }
        
        /// <summary>
        /// Same as Wizard_FinishClick, so ZF also runs when the user cancels partway through.
        /// </summary>
        private void Wizard_CancelClick(object A, System.EventArgs B) {
            if (this.checksRun) {
                ZUB current = TUB.RB;
                current.ND = true;
                this.checker.ZF();
                this.checksRun = false;
                current.ND = false;
            }
        }
        
        /// <summary>
        /// Enter fires on every visit, so the old view is cleared first. Each visit then shows one
        /// fresh AC view of the current errors list.
        /// </summary>
        private void ErrorsPage_Enter(object A, System.EventArgs B) {
            ((System.Windows.Forms.Control)(this.errorsPage)).Controls.Clear();
            AC view = new AC();
            view.C(this.errors);
            view.Dock = System.Windows.Forms.DockStyle.Fill;
            ((System.Windows.Forms.Control)(this.errorsPage)).Controls.Add(view);
        }

        /// <summary>
        /// Builds one input control per entry. Next stays disabled until the view raises A, which
        /// MissingData_Resolved handles. If no entry produces a control, the page is left empty and
        /// Next keeps its previous state.
        /// </summary>
        private void MissingDataPage_Enter(object A, System.EventArgs B) {
            ((System.Windows.Forms.Control)(this.missingDataPage)).Controls.Clear();
            AC view = new AC();
            System.Collections.ArrayList controls = new System.Collections.ArrayList();
            foreach (object item in this.missingData) {
                AddMissingDataControl(controls, item);
            }
            if ((controls.Count != 0)) {
                this.wizard.EnableNextButton = Crownwood.Magic.Controls.WizardControl.Status.No;
                view.C(controls);
                view.Dock = System.Windows.Forms.DockStyle.Fill;
                view.A += new AC.ZB(this.MissingData_Resolved);
                ((System.Windows.Forms.Control)(this.missingDataPage)).Controls.Add(view);
            }
        }

        /// <summary>
        /// Turns one entry into an input control. When G equals EN.A the control is an OJ;
        /// otherwise it is an XG built from C, D and H plus F, or E when F is null. Objects that
        /// are not EN are skipped, so the output list can be shorter than the input. CheckReturns
        /// uses this helper as well.
        /// </summary>
        private static void AddMissingDataControl(System.Collections.ArrayList A, object B) {
            EN entry = B as EN;
            if ((entry != null)) {
                if ((entry.G == global::A.EN.A)) {
                    OJ control = new OJ(TUB.RB);
                    control.S = entry.B;
                    control.Location = new System.Drawing.Point(10, 0);
                    A.Add(control);
                }
                else {
                    XG control = null;
                    if ((entry.F == null)) {
                        control = new XG(TUB.RB, entry.C, entry.D, entry.H, entry.E);
                    }
                    else {
                        control = new XG(TUB.RB, entry.C, entry.D, entry.H, entry.F);
                    }
                    control.S = entry.B;
                    control.Location = new System.Drawing.Point(10, 0);
                    A.Add(control);
                }
            }
        }
        
        /// <summary>
        /// Re-enables Next once the view reports through A.
        /// </summary>
        private void MissingData_Resolved(object A) {
            this.wizard.EnableNextButton = Crownwood.Magic.Controls.WizardControl.Status.Yes;
        }
        
        /// <summary>
        /// Like ErrorsPage_Enter, clears and rebuilds the view from notes on every visit.
        /// </summary>
        private void NotesPage_Enter(object A, System.EventArgs B) {
            ((System.Windows.Forms.Control)(this.notesPage)).Controls.Clear();
            AC view = new AC();
            view.C(this.notes);
            view.Dock = System.Windows.Forms.DockStyle.Fill;
            ((System.Windows.Forms.Control)(this.notesPage)).Controls.Add(view);
        }
        
        /// <summary>
        /// Like ErrorsPage_Enter, clears and rebuilds the view from validationErrors on every
        /// visit.
        /// </summary>
        private void ValidationPage_Enter(object A, System.EventArgs B) {
            ((System.Windows.Forms.Control)(this.validationPage)).Controls.Clear();
            AC view = new AC();
            view.C(this.validationErrors);
            view.Dock = System.Windows.Forms.DockStyle.Fill;
            ((System.Windows.Forms.Control)(this.validationPage)).Controls.Add(view);
        }
        
        private void SaveFilePage_Enter(object A, System.EventArgs B) {}

        /// <summary>
        /// Writes through the checker to the path in filePathTextBox, then runs ZF with ND set and
        /// increments counter J. It relies on the checker that CheckCurrentReturn stored. On any
        /// exception, ND is reset, the message is shown, and the path is cut short by removing
        /// webTransmitPage and appending finishPage.
        /// </summary>
        private void WriteCurrentReturn() {
            if (!(this.EnsureAccessCode())) {
                return;
            }
            ZUB current = TUB.RB;
            try {
                if (!(TF)) {
                    this.checker.YF(this.filePathTextBox.Text, this);
                }
                current.ND = true;
                this.checker.ZF();
                this.checksRun = false;
                current.ND = false;
                // Counts each completed write in setting J. WriteReturns increments the same
                // counter for every file it writes.
                global::A.XC.IC.J = (global::A.XC.IC.J + 1);
            }
            catch (System.Exception ex) {
                current.ND = false;
                System.Windows.Forms.MessageBox.Show(this, global::A.XM.H(VM.NetFileError, ex.Message), global::A.IK.B(22498), System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Hand);
                if (this.wizard.WizardPages.Contains(this.webTransmitPage)) {
                    this.wizard.WizardPages.Remove(this.webTransmitPage);
                }
                this.wizard.WizardPages.Add(this.finishPage);
            }
        }

        /// <summary>
        /// Adds the items picked in the browser only if the total stays at 60 or below. For
        /// example, 55 selected plus 8 picked gives 63, so the message shows 63 and nothing is
        /// added. Items already selected still count toward the limit, because AddSelectedReturn
        /// discards repeats only afterwards.
        /// </summary>
        private void AddButton_Click(object A, System.EventArgs B) {
            System.Collections.Generic.List<ZM> picked = this.returnBrowser.FB;
            if (((this.selectedReturns.Count + picked.Count) 
                        > 60)) {
                System.Windows.Forms.MessageBox.Show((global::A.IK.B(22527) 
                                + (System.Convert.ToString((this.selectedReturns.Count + picked.Count)) + global::A.IK.B(22586))), global::A.IK.B(22635), System.Windows.Forms.MessageBoxButtons.OK);
                return;
            }
            foreach (ZM item in picked) {
                this.AddSelectedReturn(item);
            }
        }
        
        /// <summary>
        /// Fills the name, file and hidden id cells by column name. The id cell holds G, which
        /// every later removal searches for. Clearing the selection stops the new row from being
        /// highlighted automatically.
        /// </summary>
        private void AddSelectedRow(ZM A) {
            int index = this.selectedReturnsGrid.Rows.Add();
            System.Windows.Forms.DataGridViewRow row = this.selectedReturnsGrid.Rows[index];
            row.Cells[global::A.IK.B(17795)].Value = A.A;
            row.Cells[global::A.IK.B(17825)].Value = A.B;
            row.Cells[global::A.IK.B(17843)].Value = A.G;
            this.selectedReturnsGrid.ClearSelection();
        }
        
        /// <summary>
        /// Items are unique by G. A second item with the same G is ignored, which keeps the list,
        /// the grid and the count label in agreement.
        /// </summary>
        private void AddSelectedReturn(ZM A) {
            foreach (ZM existing in this.selectedReturns) {
                if ((existing.G == A.G)) {
                    return;
                }
            }
            this.selectedReturns.Add(A);
            this.AddSelectedRow(A);
            this.selectedCountLabel.Text = System.Convert.ToString(this.selectedReturns.Count);
        }
        
        /// <summary>
        /// Removes the grid row and the list entry that carry id A, each in a separate search. If
        /// either one is missing, only that step is skipped, so the method also works when the grid
        /// has not yet been rebuilt from the list.
        /// </summary>
        private void RemoveSelectedReturn(int A) {
            System.Windows.Forms.DataGridViewRow found = null;
            foreach (System.Windows.Forms.DataGridViewRow row in this.selectedReturnsGrid.Rows) {
                if ((System.Convert.ToInt32(this.selectedReturnsGrid.Rows[row.Index].Cells[global::A.IK.B(17843)].Value) == A)) {
                    found = row;
                    break;
                }
            }
            if ((found != null)) {
                this.selectedReturnsGrid.Rows.Remove(found);
            }
            ZM match = null;
            foreach (ZM item in this.selectedReturns) {
                if ((item.G == A)) {
                    match = item;
                    break;
                }
            }
            if ((match != null)) {
                this.selectedReturns.Remove(match);
            }
            this.selectedCountLabel.Text = System.Convert.ToString(this.selectedReturns.Count);
        }
        
        /// <summary>
        /// The ids are collected first because removing rows while walking SelectedRows would
        /// change the collection being enumerated.
        /// </summary>
        private void RemoveButton_Click(object A, System.EventArgs B) {
            System.Collections.Generic.List<int> ids = new System.Collections.Generic.List<int>();
            foreach (System.Windows.Forms.DataGridViewRow row in this.selectedReturnsGrid.SelectedRows) {
                ids.Add(System.Convert.ToInt32(this.selectedReturnsGrid.Rows[row.Index].Cells[global::A.IK.B(17843)].Value));
            }
            foreach (int id in ids) {
                this.RemoveSelectedReturn(id);
            }
        }
        
        /// <summary>
        /// A double-click on the header row reports RowIndex -1 and is ignored.
        /// </summary>
        private void SelectedReturnsGrid_CellDoubleClick(object A, System.Windows.Forms.DataGridViewCellEventArgs B) {
            if ((B.RowIndex < 0)) {
                return;
            }
            this.RemoveSelectedReturn(System.Convert.ToInt32(this.selectedReturnsGrid.Rows[B.RowIndex].Cells[global::A.IK.B(17843)].Value));
        }
        
        /// <summary>
        /// Adds the O value of each CN in EE.Clients to the combo box. Once any item exists it
        /// selects the first, which raises SelectedIndexChanged and loads that set into the
        /// browser. The selected grid is then redrawn from selectedReturns, which persists when the
        /// page is left.
        /// </summary>
        private void SelectReturnsPage_Enter(object A, System.EventArgs B) {
            foreach (object value in com.evnodor.studio.main.EE.Clients.Values) {
                CN set = (value as CN);
                if ((set != null)) {
                    this.returnSetComboBox.Items.Add(set.O);
                }
                if ((this.returnSetComboBox.SelectedIndex == -1)) {
                    if ((this.returnSetComboBox.Items.Count > 0)) {
                        this.returnSetComboBox.SelectedIndex = 0;
                    }
                }
            }
            this.selectedReturnsGrid.Rows.Clear();
            foreach (ZM item in this.selectedReturns) {
                this.AddSelectedRow(item);
            }
        }
        
        /// <summary>
        /// In the Professional edition the dialog starts from the batch path, and the chosen folder
        /// is stored in setting X. Other editions start from the single path and store the folder
        /// in setting W. The folder is everything before the last occurrence of the separator
        /// string that the constructor appends to folders.
        /// </summary>
        private void BrowseForFile(System.Windows.Forms.TextBox A) {
            if ((TUB.BB == IUB.Professional)) {
                this.saveFileDialog.FileName = this.batchFilePathTextBox.Text;
                this.saveFileDialog.Filter = global::A.IK.B(22678);
            }
            else {
                this.saveFileDialog.FileName = this.filePathTextBox.Text;
                this.saveFileDialog.Filter = global::A.IK.B(22705);
            }
            // The dialog title depends on whether JE.C equals HUB.Firm.
            if ((global::A.JE.C == HUB.Firm)) {
                this.saveFileDialog.Title = global::A.IK.B(22732);
            }
            else {
                this.saveFileDialog.Title = global::A.IK.B(22817);
            }
            this.saveFileDialog.CheckPathExists = true;
            this.saveFileDialog.ValidateNames = true;
            System.Windows.Forms.DialogResult result = this.saveFileDialog.ShowDialog(this);
            // A confirmed, non-empty name updates all three path boxes, so every later page in any
            // mode sees the same file.
            if ((result == System.Windows.Forms.DialogResult.OK)) {
                string fileName = this.saveFileDialog.FileName;
                if (((fileName != null) 
                            && (fileName.Length != 0))) {
                    this.filePathTextBox.Text = fileName;
                    this.webFilePathTextBox.Text = fileName;
                    this.batchFilePathTextBox.Text = fileName;
                    if ((TUB.BB == IUB.Professional)) {
                        global::A.XC.IC.X = fileName.Substring(0, fileName.LastIndexOf(global::A.IK.B(22894)));
                    }
                    else {
                        global::A.XC.IC.W = fileName.Substring(0, fileName.LastIndexOf(global::A.IK.B(22894)));
                    }
                }
            }
        }
        
        /// <summary>
        /// Both browse buttons go through BrowseForFile.
        /// </summary>
        private void BrowseButton_Click(object A, System.EventArgs B) {
            this.BrowseForFile(this.filePathTextBox);
        }
        
        private void BatchBrowseButton_Click(object A, System.EventArgs B) {
            this.BrowseForFile(this.batchFilePathTextBox);
        }

        /// <summary>
        /// Points the browser at the chosen set. It then passes to GB the G of every already
        /// selected item whose L.O equals the selected key, so items chosen earlier from this set
        /// are given back to the browser.
        /// </summary>
        private void ReturnSetComboBox_SelectedIndexChanged(object A, System.EventArgs B) {
            CN set = (com.evnodor.studio.main.EE.Clients[this.returnSetComboBox.SelectedItem] as CN);
            this.returnBrowser.Y = set;
            foreach (ZM item in this.selectedReturns) {
                if (item.L.O.Equals(this.returnSetComboBox.SelectedItem)) {
                    this.returnBrowser.GB(item.G);
                }
            }
        }
        
        /// <summary>
        /// Handler for the browser's V event; it applies the same G check as the Add button but not
        /// the 60-item limit.
        /// </summary>
        private void ReturnBrowser_ReturnSelected(ZM A) {
            this.AddSelectedReturn(A);
        }
        
        /// <summary>
        /// Keeps the browser 30 pixels shorter than its panel and leaves its width unchanged. For
        /// example, a 430-pixel panel gives a 400-pixel browser.
        /// </summary>
        private void ReturnBrowserPanel_Resize(object A, System.EventArgs B) {
            this.returnBrowser.Size = new System.Drawing.Size(this.returnBrowser.Size.Width, (this.returnBrowserPanel.Height - 30));
        }
        
        /// <summary>
        /// Keeps the grid 10 pixels shorter than its panel. For example, a 325-pixel panel gives
        /// 315.
        /// </summary>
        private void SelectedGridPanel_Resize(object A, System.EventArgs B) {
            this.selectedReturnsGrid.Size = new System.Drawing.Size(this.selectedReturnsGrid.Size.Width, (this.selectedGridPanel.Height - 10));
        }
        
        /// <summary>
        /// Keeps the grid panel 30 pixels shorter than the outer panel, and its own resize then
        /// shrinks the grid by another 10 pixels.
        /// </summary>
        private void SelectedReturnsPanel_Resize(object A, System.EventArgs B) {
            this.selectedGridPanel.Size = new System.Drawing.Size(this.selectedGridPanel.Size.Width, (this.selectedReturnsPanel.Height - 30));
        }
        
        /// <summary>
        /// Collects the ids from index A to the end before removing anything, because each removal
        /// shifts the later entries down. For example, with 5 items and A = 3, items 3 and 4 go.
        /// When A equals Count, nothing is removed.
        /// </summary>
        private void RemoveReturnsFrom(int A) {
            System.Collections.Generic.List<int> ids = new System.Collections.Generic.List<int>();
            for (int index = A; (index 
                        < this.selectedReturns.Count); index = (index + 1)) {
                ids.Add(this.selectedReturns[index].G);
            }
            foreach (int id in ids) {
                this.RemoveSelectedReturn(id);
            }
        }
        
        /// <summary>
        /// Returns true when EG is null; otherwise returns the negation of EG.AB applied to the
        /// file's Z. Every caller runs AD on a file only when this returns true.
        /// </summary>
        internal static bool GM(ZUB A) {
            if ((EG == null)) {
                return true;
            }
            if (EG.AB(A.Z)) {
                return false;
            }
            return true;
        }
        
        private void CheckReturns(System.ComponentModel.BackgroundWorker A) {
            for (int index = 0; (index 
                        < this.selectedReturns.Count); index = (index + 1)) {
                // Cancellation is checked only between items. The index of the first unchecked
                // item is saved so that the completed handler can drop that item and all later
                // ones.
                if (this.worker.CancellationPending) {
                    this.cancelledFrom = index;
                    return;
                }
                ZM item = this.selectedReturns[index];
                // Each item is loaded with CC, the file is fetched with XB, and it is passed to DC
                // before its checker is read.
                int handle = TUB.CC(item.L, item);
                ZUB file = TUB.XB(handle);
                TUB.DC(file, handle);
                FN check = file.CB;
                System.Collections.Specialized.StringCollection messages = check.AG();
                if ((messages.Count != 0)) {
                    item.K = YM.Failed;
                    item.I = messages;
                    // Only the Failed branches pass the file to AD, and only when GM allows.
                    if (GM(file)) {
                        file.AD();
                    }
                    A.ReportProgress(index);
                }
                else {
                    file.ND = true;
                    check.EG();
                    messages = check.BG();
                    if ((messages.Count != 0)) {
                        item.K = YM.Failed;
                        item.I = messages;
                        if (GM(file)) {
                            file.AD();
                        }
                        A.ReportProgress(index);
                    }
                    else {
                        System.Collections.ArrayList missing = check.CG();
                        if ((missing.Count != 0)) {
                            System.Collections.ArrayList controls = new System.Collections.ArrayList();
                            foreach (object entry in missing) {
                                AddMissingDataControl(controls, entry);
                            }
                            item.K = YM.Warning;
                            item.I = controls;
                            item.J = check.DG();
                            // Warning is the one state that fills J as well as I, and ZG receives
                            // the whole item later to show both.
                            A.ReportProgress(index);
                        }
                        else {
                            messages = check.DG();
                            if ((messages.Count != 0)) {
                                item.K = YM.Succeeded;
                                item.I = messages;
                                A.ReportProgress(index);
                            }
                            else {
                                item.K = YM.Attached;
                                item.I = null;
                                A.ReportProgress(index);
                            }
                        }
                    }
                }
            }
            // The final report carries Count, which Worker_ProgressChanged treats as past the last
            // row and uses for the done caption.
            A.ReportProgress(this.selectedReturns.Count);
        }

        private void SelectReturnsPage_Leave(object A, System.EventArgs B) {}

        /// <summary>
        /// Clears the grid, builds the default batch path from setting X plus a name made from
        /// TUB.Z and TUB.FB, disables all four wizard buttons, and starts the worker with no
        /// argument, which Worker_DoWork treats as a check run. With an empty selection it returns
        /// right after clearing the grid and leaves the buttons unchanged.
        /// </summary>
        private void BatchProcessPage_Enter(object A, System.EventArgs B) {
            this.batchGrid.Rows.Clear();
            if ((this.selectedReturns.Count == 0)) {
                return;
            }
            string name = (global::A.IK.B(22897) 
                        + (TUB.Z + (System.Convert.ToString(TUB.FB) + global::A.IK.B(22908))));
            string folder = global::A.XC.IC.X;
            // Setting X is used without a null check, and the separator string is appended only
            // when it is missing.
            if (!(folder.EndsWith(global::A.IK.B(22894)))) {
                folder = (folder + global::A.IK.B(22894));
            }
            this.batchFilePathTextBox.Text = (folder + name.ToUpper());
            // TUB.O stays true until Worker_RunWorkerCompleted clears it.
            TUB.O = true;
            // Worker_RunWorkerCompleted re-enables these buttons. Next is enabled only when no
            // item ends up Failed or Warning.
            this.wizard.EnableNextButton = Crownwood.Magic.Controls.WizardControl.Status.No;
            this.wizard.EnableBackButton = Crownwood.Magic.Controls.WizardControl.Status.No;
            this.wizard.EnableCancelButton = Crownwood.Magic.Controls.WizardControl.Status.No;
            this.wizard.EnableFinishButton = Crownwood.Magic.Controls.WizardControl.Status.No;
            this.writingFiles = false;
            // The worker starts before the dialog is created. Progress reports are queued to this
            // UI thread, so none is handled before progressDialog is assigned below.
            this.worker.RunWorkerAsync();
            this.progressDialog = new IF();
            this.progressDialog.H += new IF.HF(this.ProgressDialog_Cancel);
            this.progressDialog.K(this.selectedReturns.Count);
            ZM first = this.selectedReturns[0];
            string caption = (global::A.IK.B(22917) 
                        + this.selectedReturns.Count);
            string detail = (global::A.IK.B(22964) 
                        + (first.A + (global::A.IK.B(21967) + first.B)));
            this.progressDialog.L(caption, detail, 0);
            // Shown modelessly, so this Enter handler returns and the UI thread keeps handling the
            // worker's reports.
            this.progressDialog.Show();
        }
        
        /// <summary>
        /// CancelAsync only sets CancellationPending. CheckReturns checks that flag before each
        /// item.
        /// </summary>
        private void ProgressDialog_Cancel(object A) {
            this.worker.CancelAsync();
        }
        
        /// <summary>
        /// Writes each item that YB finds to the batch path, in list order, and then calls GN.AK on
        /// that path. For each item, EG runs with ND set, YF runs with ND clear, and ZF runs with
        /// ND set. The open flag makes the finally block run ZF when EG succeeded but YF threw.
        /// That exception then reaches Worker_RunWorkerCompleted as B.Error.
        /// </summary>
        private void WriteReturns(System.ComponentModel.BackgroundWorker A) {
            // DB and EB are set once, before the loop, and the value for EB is taken from setting
            // U.
            TUB.DB = 1;
            TUB.EB = global::A.XC.IC.U;
            int done = 1;
            foreach (ZM item in this.selectedReturns) {
                ZUB file = TUB.YB(item.G);
                if ((file != null)) {
                    FN check = file.CB;
                    if (((check != null) 
                                && !(TF))) {
                        bool open = false;
                        try {
                            file.ND = true;
                            check.EG();
                            open = true;
                            file.ND = false;
                            check.YF(this.batchFilePathTextBox.Text, this);
                            file.ND = true;
                            check.ZF();
                            open = false;
                            file.ND = false;
                        }
                        finally {
                            if (open) {
                                file.ND = true;
                                check.ZF();
                                open = false;
                                file.ND = false;
                            }
                        }
                        global::A.XC.IC.J = (global::A.XC.IC.J + 1);
                    }
                    // The count starts at 1, so the reports run from 1 to the number of files
                    // found. Items that YB cannot find send no report.
                    A.ReportProgress(done++);
                }
            }
            global::A.GN.AK(this.batchFilePathTextBox.Text);
        }
        
        private void BatchProcessPage_Leave(object A, System.EventArgs B) {}
        
        /// <summary>
        /// A click on a status button opens ZG for the item at the same index, which relies on grid
        /// rows and selectedReturns sharing order. Afterwards Next is enabled if no item is Failed
        /// or Warning. The grid is then refreshed so CellPainting redraws every state.
        /// </summary>
        private void BatchGrid_CellContentClick(object A, System.Windows.Forms.DataGridViewCellEventArgs B) {
            if (((B.ColumnIndex == 0) 
                        && (B.RowIndex >= 0))) {
                ZG dialog = new ZG();
                ZM item = this.selectedReturns[B.RowIndex];
                dialog.F(item);
                dialog.ShowDialog();
                bool allPassed = true;
                for (int index = 0; (index 
                            < this.selectedReturns.Count); index = (index + 1)) {
                    item = this.selectedReturns[index];
                    if (((item.K == YM.Failed) 
                                || (item.K == YM.Warning))) {
                        allPassed = false;
                    }
                }
                if (allPassed) {
                    this.wizard.EnableNextButton = Crownwood.Magic.Controls.WizardControl.Status.Yes;
                }
                this.batchGrid.Refresh();
            }
        }
        
        /// <summary>
        /// Draws the status column itself. The item in the cell's Tag selects a caption and image 2
        /// to 5; an unknown state keeps index 0, so no image is drawn. Handled is set for every
        /// status cell, so a cell without a Tag is left unpainted.
        /// </summary>
        private void BatchGrid_CellPainting(object A, System.Windows.Forms.DataGridViewCellPaintingEventArgs B) {
            if (((B.ColumnIndex == 0) 
                        && (B.RowIndex >= 0))) {
                System.Windows.Forms.DataGridViewButtonCell cell = (this.batchGrid[0, B.RowIndex] as System.Windows.Forms.DataGridViewButtonCell);
                if ((cell.Tag != null)) {
                    ZM item = (cell.Tag as ZM);
                    int imageIndex = 0;
                    switch (item.K) {
                        case YM.Attached:
                            cell.Value = global::A.IK.B(23017);
                            imageIndex = 2;
                            break;
                        case YM.Failed:
                            cell.Value = global::A.IK.B(23022);
                            imageIndex = 3;
                            break;
                        case YM.Succeeded:
                            cell.Value = global::A.IK.B(23033);
                            imageIndex = 4;
                            break;
                        case YM.Warning:
                            cell.Value = global::A.IK.B(23048);
                            imageIndex = 5;
                            break;
                    }
                    B.Paint(B.CellBounds, System.Windows.Forms.DataGridViewPaintParts.All);
                    if (((imageIndex >= 2) 
                                && (imageIndex <= 5))) {
                        System.Drawing.Image image = this.statusImages.Images[imageIndex];
                        // Draws the image 3 pixels in from the top-left corner of the cell, over
                        // the background and text just painted.
                        B.Graphics.DrawImage(image, (B.CellBounds.Left + 3), (B.CellBounds.Top + 3));
                    }
                }
                B.Handled = true;
            }
        }
        
        /// <summary>
        /// StartWriting blocks in a modal progress dialog until the write run completes, so the
        /// browser navigates to setting L only after the run has finished.
        /// </summary>
        private void BatchWebTransmitPage_Enter(object A, System.EventArgs B) {
            this.EnsureAccessCode();
            this.StartWriting();
            this.batchWebBrowser.Navigate(global::A.XC.IC.L);
        }
        
        /// <summary>
        /// Starts a write run: any non-null argument makes Worker_DoWork call WriteReturns.
        /// ShowDialog blocks here but keeps pumping messages, so the progress reports and the
        /// completed handler, which hides the dialog, run during the wait. writeError is therefore
        /// already set when this method returns. The first item supplies the opening detail line,
        /// so selectedReturns must not be empty.
        /// </summary>
        private void StartWriting() {
            this.batchWebFilePathTextBox.Text = this.batchFilePathTextBox.Text;
            TUB.O = true;
            this.writingFiles = true;
            this.writeError = null;
            this.worker.RunWorkerAsync(this);
            this.progressDialog = new IF();
            this.progressDialog.H += new IF.HF(this.ProgressDialog_Cancel);
            this.progressDialog.K(this.selectedReturns.Count);
            ZM first = this.selectedReturns[0];
            string caption = (global::A.IK.B(22917) 
                        + this.selectedReturns.Count);
            string detail = (global::A.IK.B(22964) 
                        + (first.A + (global::A.IK.B(21967) + first.B)));
            this.progressDialog.L(caption, detail, 0);
            this.progressDialog.ShowDialog();
            System.GC.Collect();
        }
        
        /// <summary>
        /// Removes the selected batch rows and their items by the id in the id column, collecting
        /// the ids first as RemoveButton_Click does. The select page's grid is not changed here; it
        /// is rebuilt from selectedReturns on its next Enter.
        /// </summary>
        private void BatchRemoveButton_Click(object A, System.EventArgs B) {
            System.Collections.Generic.List<int> ids = new System.Collections.Generic.List<int>();
            foreach (System.Windows.Forms.DataGridViewRow row in this.batchGrid.SelectedRows) {
                ids.Add(System.Convert.ToInt32(this.batchGrid.Rows[row.Index].Cells[global::A.IK.B(17836)].Value));
            }
            foreach (int id in ids) {
                System.Windows.Forms.DataGridViewRow found = null;
                foreach (System.Windows.Forms.DataGridViewRow row in this.batchGrid.Rows) {
                    if ((System.Convert.ToInt32(this.batchGrid.Rows[row.Index].Cells[global::A.IK.B(17836)].Value) == id)) {
                        found = row;
                        break;
                    }
                }
                if ((found != null)) {
                    this.batchGrid.Rows.Remove(found);
                }
                ZM match = null;
                foreach (ZM item in this.selectedReturns) {
                    if ((item.G == id)) {
                        match = item;
                        break;
                    }
                }
                if ((match != null)) {
                    this.selectedReturns.Remove(match);
                }
            }
        }
        
        /// <summary>
        /// A call to RunWorkerAsync with no argument means a check run, and any argument means a
        /// write run. FC.GD is true for exactly as long as either run lasts and is reset in the
        /// finally block even when the run throws.
        /// </summary>
        private void Worker_DoWork(object A, System.ComponentModel.DoWorkEventArgs B) {
            try {
                global::A.FC.GD = true;
                if ((B.Argument == null)) {
                    this.CheckReturns((A as System.ComponentModel.BackgroundWorker));
                }
                else {
                    this.WriteReturns((A as System.ComponentModel.BackgroundWorker));
                }
            }
            finally {
                global::A.FC.GD = false;
            }
        }
        
        /// <summary>
        /// ProgressPercentage carries a list index, not a percentage. In a check run each in-range
        /// index adds a grid row with the item in its Tag. In both runs the dialog then names the
        /// next item, or shows the done caption for the last index and for Count. With 3 items,
        /// reports 0 and 1 announce items 1 and 2, while report 2 and the final report 3 show the
        /// done caption.
        /// </summary>
        private void Worker_ProgressChanged(object A, System.ComponentModel.ProgressChangedEventArgs B) {
            int index = B.ProgressPercentage;
            if (!(this.writingFiles)) {
                if ((index 
                            < this.selectedReturns.Count)) {
                    ZM item = this.selectedReturns[index];
                    int rowIndex = this.batchGrid.Rows.Add();
                    System.Windows.Forms.DataGridViewRow row = this.batchGrid.Rows[rowIndex];
                    row.Cells[global::A.IK.B(18325)].Value = item.A;
                    row.Cells[global::A.IK.B(18338)].Value = item.B;
                    row.Cells[global::A.IK.B(17836)].Value = item.G;
                    row.Cells[global::A.IK.B(18376)].Value = item.D;
                    row.Cells[global::A.IK.B(18424)].Value = item.E;
                    System.Windows.Forms.DataGridViewButtonCell cell = (row.Cells[global::A.IK.B(18312)] as System.Windows.Forms.DataGridViewButtonCell);
                    if ((cell != null)) {
                        cell.Tag = item;
                    }
                }
            }
            if ((index 
                        < (this.selectedReturns.Count - 1))) {
                ZM next = this.selectedReturns[(index + 1)];
                string caption = (global::A.IK.B(23067) + (index + 1) 
                            + (global::A.IK.B(23104) + this.selectedReturns.Count));
                string detail = (global::A.IK.B(22964) + (next.A + (global::A.IK.B(21967) + next.B)));
                this.progressDialog.L(caption, detail, (index + 1));
            }
            else {
                string doneCaption = (global::A.IK.B(23113) + index 
                            + (global::A.IK.B(23104) + this.selectedReturns.Count));
                string doneDetail = global::A.IK.B(23134);
                this.progressDialog.L(doneCaption, doneDetail, this.selectedReturns.Count);
            }
        }
        
        /// <summary>
        /// Runs on the UI thread after either run. A write run stores B.Error in writeError for
        /// BatchSaveDonePage_Enter and shows the error. A check run first drops any items left
        /// unchecked after a cancel, then re-enables Back, Cancel and Finish, and enables Next only
        /// when no remaining item is Failed or Warning.
        /// </summary>
        private void Worker_RunWorkerCompleted(object A, System.ComponentModel.RunWorkerCompletedEventArgs B) {
            // Hiding the dialog also ends the ShowDialog call in StartWriting, so the code after
            // it continues.
            this.progressDialog.Hide();
            this.progressDialog = null;
            TUB.O = false;
            if (this.writingFiles) {
                this.writeError = B.Error;
                if ((B.Error != null)) {
                    System.Windows.Forms.MessageBox.Show(this, global::A.XM.H(VM.NetFileError, B.Error.Message), global::A.IK.B(22498), System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Hand);
                }
            }
            if (!(this.writingFiles)) {
                // For example, a cancel noticed before item 4 of 10 stores 4, so items 4 to 9 are
                // removed and only the four checked items remain.
                if ((this.cancelledFrom >= 0)) {
                    this.RemoveReturnsFrom(this.cancelledFrom);
                    this.cancelledFrom = -1;
                }
                bool allPassed = true;
                for (int index = 0; (index 
                            < this.selectedReturns.Count); index = (index + 1)) {
                    ZM item = this.selectedReturns[index];
                    if (((item.K == YM.Failed) 
                                || (item.K == YM.Warning))) {
                        allPassed = false;
                    }
                }
                if (allPassed) {
                    this.wizard.EnableNextButton = Crownwood.Magic.Controls.WizardControl.Status.Yes;
                }
                this.wizard.EnableBackButton = Crownwood.Magic.Controls.WizardControl.Status.Yes;
                this.wizard.EnableCancelButton = Crownwood.Magic.Controls.WizardControl.Status.Yes;
                this.wizard.EnableFinishButton = Crownwood.Magic.Controls.WizardControl.Status.Yes;
            }
        }

        /// <summary>
        /// Steps through the batch service, using the URL only while the title matches a fixed
        /// text. The first matching page receives the id and access code. On the second, every link
        /// whose HTML contains a fixed text is clicked through its mshtml anchor. The third gets
        /// the batch path typed with SendKeys. On the fourth, the confirmation number is cut out
        /// and stored with a timestamp on every selected file. One other title hides the
        /// confirmation fields.
        /// </summary>
        private void BatchWebBrowser_DocumentCompleted(object A, System.Windows.Forms.WebBrowserDocumentCompletedEventArgs B) {
            System.Windows.Forms.HtmlDocument document = this.batchWebBrowser.Document;
            string title = document.Title;
            try {
                bool onService = title.Contains(global::A.IK.B(23221));
                if ((onService && B.Url.AbsoluteUri.Contains(global::A.IK.B(23244)))) {
                    System.Windows.Forms.HtmlElement idElement = document.All.GetElementsByName(global::A.IK.B(23255))[0];
                    idElement.InnerText = global::A.XC.IC.C;
                    System.Windows.Forms.HtmlElement codeElement = document.All.GetElementsByName(global::A.IK.B(23276))[0];
                    codeElement.InnerText = this.AccessCode;
                    this.batchWebStatusLabel.Text = global::A.IK.B(23297);
                }
                else if ((onService && B.Url.AbsoluteUri.Contains(global::A.IK.B(23388)))) {
                    foreach (System.Windows.Forms.HtmlElement link in document.Links) {
                        if (link.InnerHtml.Contains(global::A.IK.B(23405))) {
                            mshtml.HTMLAnchorElement anchor = ((mshtml.HTMLAnchorElement)(link.DomElement));
                            if ((anchor != null)) {
                                anchor.click();
                            }
                        }
                    }
                }
                else if ((onService && B.Url.AbsoluteUri.Contains(global::A.IK.B(23436)))) {
                    System.Windows.Forms.HtmlElement fileElement = document.All.GetElementsByName(global::A.IK.B(23467))[0];
                    if ((fileElement != null)) {
                        fileElement.Focus();
                        System.Windows.Forms.SendKeys.Send(this.batchWebFilePathTextBox.Text);
                    }
                    this.batchWebStatusLabel.Text = global::A.IK.B(23488);
                }
                else if ((onService && B.Url.AbsoluteUri.Contains(global::A.IK.B(23607)))) {
                    this.batchConfirmationTextBox.Visible = true;
                    this.batchConfirmationLabel.Visible = true;
                    System.Windows.Forms.HtmlElement numberElement = document.All.GetElementsByName(global::A.IK.B(23640))[0];
                    string number = numberElement.OuterHtml;
                    // The start index is 6 past the first marker, the end index is the position of
                    // the second marker, and the slice between them is trimmed. For example, the
                    // first marker at 10 and the second at 30 give Substring(16, 14).
                    int start = (number.IndexOf(global::A.IK.B(23647)) 
                                + 6);
                    int end = number.IndexOf(global::A.IK.B(23660));
                    number = number.Substring(start, (end - start)).Trim();
                    this.batchConfirmationTextBox.Text = number;
                    this.batchWebStatusLabel.Text = global::A.IK.B(23677);
                    System.DateTime now = System.DateTime.Now;
                    string stamp = ((now.ToShortDateString() + global::A.IK.B(21967)) 
                                + now.ToShortTimeString());
                    // Every selected file that YB still finds receives the same number and time.
                    // PC is called on it, and AD as well when GM allows.
                    foreach (ZM item in this.selectedReturns) {
                        ZUB file = TUB.YB(item.G);
                        if ((file != null)) {
                            file.VD(global::A.IK.B(21941), global::A.IK.B(18399), number);
                            file.VD(global::A.IK.B(21941), global::A.IK.B(21970), stamp);
                            file.PC();
                            if (GM(file)) {
                                file.AD();
                            }
                        }
                    }
                }
                else if (title.Contains(global::A.IK.B(22137))) {
                    this.batchConfirmationTextBox.Visible = false;
                    this.batchConfirmationLabel.Visible = false;
                    this.batchWebStatusLabel.Text = global::A.IK.B(22150);
                }
            } catch (System.Exception ex) {
                this.batchWebStatusLabel.Text = (global::A.IK.B(22416) + ex.Message);
            }
            finally {
                document = null;
            }
        }
        
        private void BatchWebBrowser_FileDownload(object A, System.EventArgs B) {}
        
        /// <summary>
        /// The write happens when this page is entered. Asking for the access code first turns a
        /// refusal into a message rather than a silent skip, and WriteCurrentReturn then finds the
        /// code already set. The result labels are set after WriteCurrentReturn returns, because
        /// that method catches its own exceptions.
        /// </summary>
        private void SingleSaveDonePage_Enter(object A, System.EventArgs B) {
            try {
                if (!(this.EnsureAccessCode())) {
                    System.Windows.Forms.MessageBox.Show(global::A.IK.B(23941), global::A.IK.B(22635), System.Windows.Forms.MessageBoxButtons.OK);
                    return;
                }
                this.savedFileTextBox.Text = this.filePathTextBox.Text;
                this.Cursor = System.Windows.Forms.Cursors.WaitCursor;
                this.WriteCurrentReturn();
                this.saveResultLabel.Text = global::A.IK.B(24083);
                this.saveNextStepLabel.Text = global::A.IK.B(24176);
                this.Cursor = System.Windows.Forms.Cursors.Default;
            }
            catch (System.Exception) {
                this.Cursor = System.Windows.Forms.Cursors.Default;
            }
        }
        
        /// <summary>
        /// Writes the batch on entry and returns early, without the done texts, if the run recorded
        /// writeError. On success, every file that YB still finds is passed to AD when GM allows.
        /// </summary>
        private void BatchSaveDonePage_Enter(object A, System.EventArgs B) {
            try {
                if (!(this.EnsureAccessCode())) {
                    System.Windows.Forms.MessageBox.Show(global::A.IK.B(23941), global::A.IK.B(22635), System.Windows.Forms.MessageBoxButtons.OK);
                    return;
                }
                this.Cursor = System.Windows.Forms.Cursors.WaitCursor;
                this.StartWriting();
                if ((this.writeError != null)) {
                    this.Cursor = System.Windows.Forms.Cursors.Default;
                    return;
                }
                this.batchSavedFileTextBox.Text = this.batchFilePathTextBox.Text;
                this.batchSaveResultLabel.Text = global::A.IK.B(24265);
                this.batchSaveNextStepLabel.Text = global::A.IK.B(24176);
                foreach (ZM item in this.selectedReturns) {
                    ZUB file = TUB.YB(item.G);
                    if ((file != null)) {
                        if (GM(file)) {
                            file.AD();
                        }
                    }
                }
                this.Cursor = System.Windows.Forms.Cursors.Default;
            }
            catch (System.Exception) {
                this.Cursor = System.Windows.Forms.Cursors.Default;
            }
        }
        
        /// <summary>
        /// Resets the error grid and its labels, shows address V and the file path, and then writes
        /// the current file so that XmlSendButton_Click has a file to read. The file box shows
        /// webFilePathTextBox, which BrowseForFile keeps equal to the save path.
        /// </summary>
        private void XmlTransmitPage_Enter(object A, System.EventArgs B) {
            this.xmlErrorsGrid.Rows.Clear();
            this.xmlErrorsGrid.Visible = false;
            this.xmlErrorsLabel.Visible = false;
            this.xmlErrorsHintLabel.Visible = false;
            if (!(this.EnsureAccessCode())) {
                return;
            }
            this.xmlUrlTextBox.Text = global::A.XC.IC.V;
            this.xmlFileTextBox.Text = this.webFilePathTextBox.Text;
            try {
                this.Cursor = System.Windows.Forms.Cursors.WaitCursor;
                this.WriteCurrentReturn();
                this.Cursor = System.Windows.Forms.Cursors.Default;
            }
            catch (System.Exception) {
                this.Cursor = System.Windows.Forms.Cursors.Default;
            }
        }
        
        /// <summary>
        /// Reads the whole written file as text each time the property is read, and the using block
        /// disposes the reader.
        /// </summary>
        private string SingleFileContent {
            get {
                using (System.IO.StreamReader reader = new System.IO.StreamReader(this.webFilePathTextBox.Text)) {
                    return reader.ReadToEnd();
                }
            }
        }
        
        /// <summary>
        /// XmlResolver is null, so no DTD or external entity is fetched while parsing. A response
        /// without a status element throws at nodes[0], and the caller's catch shows the message.
        /// </summary>
        private void ReadSingleResponse(string A) {
            System.Xml.XmlDocument document = new System.Xml.XmlDocument();
            document.XmlResolver = null;
            document.LoadXml(A);
            System.Xml.XmlNodeList nodes = document.GetElementsByTagName(global::A.IK.B(24368));
            string status = nodes[0].InnerText;
            // Either of two status values counts as accepted. The confirmation element's text is
            // shown and stored on the current object with VD along with a timestamp, and then PC
            // is called.
            if ((status.Equals(global::A.IK.B(24389)) 
                        || status.Equals(global::A.IK.B(24396)))) {
                this.xmlStatusLabel.Text = global::A.IK.B(24403);
                nodes = document.GetElementsByTagName(global::A.IK.B(24472));
                this.xmlConfirmationTextBox.Text = nodes[0].InnerText;
                TUB.RB.VD(global::A.IK.B(21941), global::A.IK.B(18399), this.xmlConfirmationTextBox.Text);
                System.DateTime now = System.DateTime.Now;
                string stamp = ((now.ToShortDateString() + global::A.IK.B(21967)) 
                            + now.ToShortTimeString());
                TUB.RB.VD(global::A.IK.B(21941), global::A.IK.B(21970), stamp);
                TUB.RB.PC();
            }
            else {
                // A third status lists up to ten numbered error elements and stops at the first
                // number with no match. For example, if errors 1 to 3 exist and 4 does not, three
                // rows are added.
                if (status.Equals(global::A.IK.B(24515))) {
                    this.xmlErrorsGrid.Visible = true;
                    this.xmlErrorsLabel.Visible = true;
                    this.xmlErrorsHintLabel.Visible = true;
                    this.xmlStatusLabel.Text = global::A.IK.B(24522);
                    for (int index = 1; (index <= 10); index = (index + 1)) {
                        nodes = document.GetElementsByTagName((global::A.IK.B(24581) + index));
                        if ((nodes == null)) {
                            return;
                        }
                        if ((nodes.Count == 0)) {
                            return;
                        }
                        int rowIndex = this.xmlErrorsGrid.Rows.Add();
                        System.Windows.Forms.DataGridViewRow row = this.xmlErrorsGrid.Rows[rowIndex];
                        row.Cells[0].Value = nodes[0].InnerText;
                    }
                }
                else {
                    // A fourth status shows a single error element in one row.
                    if (status.Equals(global::A.IK.B(24600))) {
                        this.xmlStatusLabel.Text = global::A.IK.B(24522);
                        this.xmlErrorsGrid.Visible = true;
                        this.xmlErrorsLabel.Visible = true;
                        this.xmlErrorsHintLabel.Visible = true;
                        nodes = document.GetElementsByTagName(global::A.IK.B(24607));
                        if ((nodes != null)) {
                            int rowIndex = this.xmlErrorsGrid.Rows.Add();
                            System.Windows.Forms.DataGridViewRow row = this.xmlErrorsGrid.Rows[rowIndex];
                            row.Cells[0].Value = nodes[0].InnerText;
                        }
                    }
                    else {
                        // Any other status appears as one row made of a fixed prefix followed by
                        // the raw status text.
                        this.xmlErrorsGrid.Visible = true;
                        this.xmlErrorsLabel.Visible = true;
                        this.xmlErrorsHintLabel.Visible = true;
                        this.xmlStatusLabel.Text = global::A.IK.B(24522);
                        int rowIndex = this.xmlErrorsGrid.Rows.Add();
                        System.Windows.Forms.DataGridViewRow row = this.xmlErrorsGrid.Rows[rowIndex];
                        row.Cells[0].Value = (global::A.IK.B(24628) + status);
                    }
                }
            }
        }
        
        /// <summary>
        /// Nothing happens if the file is missing. Every exception below is shown to the user and
        /// the cursor is reset.
        /// </summary>
        private void XmlSendButton_Click(object A, System.EventArgs B) {
            if (!(System.IO.File.Exists(this.webFilePathTextBox.Text))) {
                return;
            }
            try {
                this.Cursor = System.Windows.Forms.Cursors.WaitCursor;
                // The address is setting V with one substring removed.
                string url = global::A.XC.IC.V.Replace(global::A.IK.B(24641), "");
                string id = global::A.XC.IC.C;
                string code = this.AccessCode;
                // ServerXMLHTTP is opened synchronously (the third argument is false), so send
                // blocks until the reply arrives. Empty user and password strings are passed, and
                // two request headers are set before sending.
                MSXML2.ServerXMLHTTP40 request = new MSXML2.ServerXMLHTTP40Class();
                request.open(global::A.IK.B(24652), url, false, "", "");
                request.setRequestHeader(global::A.IK.B(24661), global::A.IK.B(24686));
                request.setRequestHeader(global::A.IK.B(24733), global::A.IK.B(24754));
                // The id, the access code and the full file text become template arguments 0, 1
                // and 2.
                string body = System.String.Format(this.singleRequestTemplate, id, code, this.SingleFileContent);
                request.send(body);
                request.waitForResponse(500);
                string response = request.responseText.ToString();
                this.ReadSingleResponse(response);
                this.Cursor = System.Windows.Forms.Cursors.Default;
            }
            catch (System.Exception ex) {
                this.Cursor = System.Windows.Forms.Cursors.Default;
                System.Windows.Forms.MessageBox.Show(this, global::A.XM.H(VM.NetFileError, ex.Message), global::A.IK.B(22498), System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Hand);
            }
        }
        
        /// <summary>
        /// A click on any cell shows the same fixed message, whichever row it is.
        /// </summary>
        private void XmlErrorsGrid_CellContentClick(object A, System.Windows.Forms.DataGridViewCellEventArgs B) {
            System.Windows.Forms.MessageBox.Show(global::A.IK.B(24833), global::A.IK.B(22635), System.Windows.Forms.MessageBoxButtons.OK);
        }
        
        /// <summary>
        /// Reads the batch file named in batchXmlFileTextBox, which BatchXmlTransmitPage_Enter
        /// fills from the batch path.
        /// </summary>
        private string BatchFileContent {
            get {
                using (System.IO.StreamReader reader = new System.IO.StreamReader(this.batchXmlFileTextBox.Text)) {
                    return reader.ReadToEnd();
                }
            }
        }
        
        /// <summary>
        /// Shows the first matching element's text as the confirmation, then stores it with a
        /// timestamp on every selected file that YB still finds, calling PC and, when GM allows,
        /// AD. If the reply has no such element, reading InnerText on the missing first node
        /// throws, and the caller's catch reports it.
        /// </summary>
        private void ReadBatchResponse(string A) {
            System.Xml.XmlDocument document = new System.Xml.XmlDocument();
            document.XmlResolver = null;
            document.LoadXml(A);
            System.Xml.XmlNodeList nodes = document.GetElementsByTagName(global::A.IK.B(25021));
            if ((nodes == null)) {
                this.batchXmlStatusLabel.Text = global::A.IK.B(25038);
                return;
            }
            string confirmation = nodes[0].InnerText;
            this.batchXmlConfirmationTextBox.Text = confirmation;
            this.batchXmlStatusLabel.Text = global::A.IK.B(25125);
            System.DateTime now = System.DateTime.Now;
            string stamp = ((now.ToShortDateString() + global::A.IK.B(21967)) 
                        + now.ToShortTimeString());
            foreach (ZM item in this.selectedReturns) {
                ZUB file = TUB.YB(item.G);
                if ((file != null)) {
                    file.VD(global::A.IK.B(21941), global::A.IK.B(18399), this.batchXmlConfirmationTextBox.Text);
                    file.VD(global::A.IK.B(21941), global::A.IK.B(21970), stamp);
                    file.PC();
                    if (GM(file)) {
                        file.AD();
                    }
                }
            }
        }
        
        /// <summary>
        /// Posts the header plus the wrapped batch file to setting M, with one substring removed
        /// from the address. On failure, a reply that did arrive is saved next to the batch file
        /// under a name made by replacing one substring of the batch path, and that path is added
        /// to the status text.
        /// </summary>
        private void BatchXmlSendButton_Click(object A, System.EventArgs B) {
            if (!(System.IO.File.Exists(this.batchXmlFileTextBox.Text))) {
                return;
            }
            string response = "";
            try {
                this.Cursor = System.Windows.Forms.Cursors.WaitCursor;
                string url = global::A.XC.IC.M.Replace(global::A.IK.B(24641), "");
                string id = global::A.XC.IC.C;
                string code = this.AccessCode;
                MSXML2.ServerXMLHTTP40 request = new MSXML2.ServerXMLHTTP40Class();
                request.open(global::A.IK.B(24652), url, false, "", "");
                request.setRequestHeader(global::A.IK.B(24661), global::A.IK.B(24686));
                request.setRequestHeader(global::A.IK.B(24733), global::A.IK.B(24754));
                string body = (System.String.Format(this.headerTemplate, id, code) 
                            + System.String.Format(this.bodyTemplate, this.BatchFileContent));
                request.send(body);
                request.waitForResponse(500);
                response = request.responseText.ToString();
                this.ReadBatchResponse(response);
                this.Cursor = System.Windows.Forms.Cursors.Default;
            }
            catch (System.Exception) {
                this.batchXmlStatusLabel.Text = global::A.IK.B(25220);
                // Only a reply that actually arrived is saved. The inner catch ignores any failure
                // to save it, so the status text is still shown.
                if ((response.Length != 0)) {
                    try {
                        string responseFile = this.batchXmlFileTextBox.Text.Replace(global::A.IK.B(22908), global::A.IK.B(25269));
                        if (System.IO.File.Exists(responseFile)) {
                            System.IO.File.Delete(responseFile);
                        }
                        System.IO.StreamWriter writer = System.IO.File.CreateText(responseFile);
                        writer.Write(response);
                        writer.Close();
                        this.batchXmlStatusLabel.Text = (this.batchXmlStatusLabel.Text 
                                    + (global::A.IK.B(25278) + responseFile));
                    }
                    catch (System.Exception) {}
                }
                this.Cursor = System.Windows.Forms.Cursors.Default;
            }
        }
        
        /// <summary>
        /// Needs an access code. It then shows address M and the batch path and writes the batch,
        /// so the Send button has a file to read.
        /// </summary>
        private void BatchXmlTransmitPage_Enter(object A, System.EventArgs B) {
            if (!(this.EnsureAccessCode())) {
                System.Windows.Forms.MessageBox.Show(global::A.IK.B(23941), global::A.IK.B(22635), System.Windows.Forms.MessageBoxButtons.OK);
                return;
            }
            this.batchXmlUrlTextBox.Text = global::A.XC.IC.M;
            this.batchXmlFileTextBox.Text = this.batchFilePathTextBox.Text;
            this.StartWriting();
        }
        
        private void RetrieveRadio_CheckedChanged(object A, System.EventArgs B) {
            this.UpdateModeGroups();
        }
        
        /// <summary>
        /// The web and XML radios call UpdateModeGroups, which also rebuilds the pages, so the
        /// transmit choice reshapes the path just as the mode radios do.
        /// </summary>
        private void SingleWebRadio_CheckedChanged(object A, System.EventArgs B) {
            this.UpdateModeGroups();
        }
        
        private void SingleXmlRadio_CheckedChanged(object A, System.EventArgs B) {
            this.UpdateModeGroups();
        }
        
        private void MultipleWebRadio_CheckedChanged(object A, System.EventArgs B) {
            this.UpdateModeGroups();
        }
        
        private void MultipleXmlRadio_CheckedChanged(object A, System.EventArgs B) {
            this.UpdateModeGroups();
        }
        
        /// <summary>
        /// The single-retrieve button becomes enabled once the code reaches 8 characters.
        /// Shortening the text afterwards does not disable it again.
        /// </summary>
        private void RetrieveCodeTextBox_TextChanged(object A, System.EventArgs B) {
            if ((this.retrieveCodeTextBox.Text.Length >= 8)) {
                this.retrieveOneButton.Enabled = true;
            }
        }

        /// <summary>
        /// Parses one reply. If the first element's text starts with a marker, everything after the
        /// first 6 characters is converted to an integer and finished is set. If instead a
        /// 4-character tag sits at index 8, the first 8 characters name a file (prefixed with id C
        /// and given a fixed suffix) in the retrieve folder, and everything from index 9 onward is
        /// written to it. The method returns false when neither case applies.
        /// </summary>
        private bool SaveRetrievedFile(string A, out bool finished) {
            finished = false;
            System.Xml.XmlDocument document = new System.Xml.XmlDocument();
            document.XmlResolver = null;
            document.LoadXml(A);
            System.Xml.XmlNodeList nodes = document.GetElementsByTagName(global::A.IK.B(25021));
            string content = nodes[0].InnerText;
            if (content.StartsWith(global::A.IK.B(25351))) {
                // Convert.ToInt32 throws for text that is not a number, and that exception reaches
                // the caller's catch, which writes the log.
                System.Convert.ToInt32(content.Substring(6).Trim());
                finished = true;
                return true;
            }
            else {
                // Text shorter than 12 characters makes Substring(8, 4) throw, which also reaches
                // the caller's catch.
                if (content.Substring(8, 4).Equals(global::A.IK.B(25364))) {
                    string id = global::A.XC.IC.C;
                    string fileName = (id + (content.Substring(0, 8) + global::A.IK.B(25373)));
                    string path = (this.retrieveFolderTextBox.Text + (global::A.IK.B(22894) + fileName));
                    System.IO.StreamWriter writer = System.IO.File.CreateText(path);
                    writer.Write(content.Substring(9));
                    writer.Close();
                    this.retrievedFilesList.GB(fileName);
                    return true;
                }
            }
            return false;
        }
        
        /// <summary>
        /// Sends the same request repeatedly, each reply saving one file, until a reply marks the
        /// end or the user answers No to continuing. On an exception, the reply received so far, a
        /// separator line and the message are written to a log file in the retrieve folder,
        /// replacing any earlier log. The message naming that path is shown even when the reply was
        /// empty and nothing was written.
        /// </summary>
        private void RetrieveAllButton_Click(object A, System.EventArgs B) {
            string response = "";
            try {
                this.Cursor = System.Windows.Forms.Cursors.WaitCursor;
                bool finished = false;
                while (!(finished)) {
                    string url = global::A.XC.IC.M.Replace(global::A.IK.B(24641), "");
                    string id = global::A.XC.IC.C;
                    string code = this.AccessCode;
                    MSXML2.ServerXMLHTTP40 request = new MSXML2.ServerXMLHTTP40Class();
                    request.open(global::A.IK.B(24652), url, false, "", "");
                    request.setRequestHeader(global::A.IK.B(24661), global::A.IK.B(24686));
                    request.setRequestHeader(global::A.IK.B(24733), global::A.IK.B(24754));
                    string body = (System.String.Format(this.headerTemplate, id, code) + this.retrieveAllTemplate);
                    request.send(body);
                    request.waitForResponse(500);
                    response = request.responseText.ToString();
                    this.SaveRetrievedFile(response, out finished);
                    if (!(finished)) {
                        if (System.Windows.Forms.MessageBox.Show(global::A.IK.B(25382), global::A.IK.B(25451), System.Windows.Forms.MessageBoxButtons.YesNo, System.Windows.Forms.MessageBoxIcon.Question) == System.Windows.Forms.DialogResult.No) {
                            finished = true;
                        }
                    }
                }
                this.Cursor = System.Windows.Forms.Cursors.Default;
            }
            catch (System.Exception ex) {
                string logFile = (this.retrieveFolderTextBox.Text + global::A.IK.B(25492));
                if ((response.Length != 0)) {
                    try {
                        if (System.IO.File.Exists(logFile)) {
                            System.IO.File.Delete(logFile);
                        }
                        System.IO.StreamWriter writer = System.IO.File.CreateText(logFile);
                        writer.Write(response);
                        writer.WriteLine(global::A.IK.B(25529));
                        writer.Write(ex.Message);
                        writer.Close();
                    }
                    catch (System.Exception) {}
                }
                System.Windows.Forms.MessageBox.Show((global::A.IK.B(25568) + logFile), global::A.IK.B(25724), System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Hand);
                this.Cursor = System.Windows.Forms.Cursors.Default;
            }
        }
        
        /// <summary>
        /// Uses the same request and error handling as RetrieveAllButton_Click, but sends the code
        /// from the text box and handles a single reply; finished is ignored.
        /// </summary>
        private void RetrieveOneButton_Click(object A, System.EventArgs B) {
            string response = "";
            try {
                this.Cursor = System.Windows.Forms.Cursors.WaitCursor;
                string url = global::A.XC.IC.M.Replace(global::A.IK.B(24641), "");
                string id = global::A.XC.IC.C;
                string code = this.AccessCode;
                MSXML2.ServerXMLHTTP40 request = new MSXML2.ServerXMLHTTP40Class();
                request.open(global::A.IK.B(24652), url, false, "", "");
                request.setRequestHeader(global::A.IK.B(24661), global::A.IK.B(24686));
                request.setRequestHeader(global::A.IK.B(24733), global::A.IK.B(24754));
                string body = (System.String.Format(this.headerTemplate, id, code) + System.String.Format(this.retrieveOneTemplate, this.retrieveCodeTextBox.Text));
                request.send(body);
                request.waitForResponse(500);
                response = request.responseText.ToString();
                bool finished = false;
                this.SaveRetrievedFile(response, out finished);
                this.Cursor = System.Windows.Forms.Cursors.Default;
            }
            catch (System.Exception ex) {
                string logFile = (this.retrieveFolderTextBox.Text + global::A.IK.B(25492));
                if ((response.Length != 0)) {
                    try {
                        if (System.IO.File.Exists(logFile)) {
                            System.IO.File.Delete(logFile);
                        }
                        System.IO.StreamWriter writer = System.IO.File.CreateText(logFile);
                        writer.Write(response);
                        writer.WriteLine(global::A.IK.B(25529));
                        writer.Write(ex.Message);
                        writer.Close();
                    }
                    catch (System.Exception) {}
                }
                System.Windows.Forms.MessageBox.Show((global::A.IK.B(25568) + logFile), global::A.IK.B(25724), System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Hand);
                this.Cursor = System.Windows.Forms.Cursors.Default;
            }
        }
        
        /// <summary>
        /// Opens the dialog at the current folder. On OK, both the text box and the list's AB are
        /// pointed at the new folder.
        /// </summary>
        private void RetrieveFolderButton_Click(object A, System.EventArgs B) {
            this.folderBrowserDialog.SelectedPath = this.retrieveFolderTextBox.Text;
            if ((this.folderBrowserDialog.ShowDialog() == System.Windows.Forms.DialogResult.OK)) {
                this.retrieveFolderTextBox.Text = this.folderBrowserDialog.SelectedPath;
                this.retrievedFilesList.AB = this.retrieveFolderTextBox.Text;
            }
        }
        
        /// <summary>
        /// On every visit, shows address M and folder Y, then sets the list's Z to false and its AB
        /// to the folder.
        /// </summary>
        private void RetrievePage_Enter(object A, System.EventArgs B) {
            this.retrieveUrlTextBox.Text = global::A.XC.IC.M;
            this.retrieveFolderTextBox.Text = global::A.XC.IC.Y;
            this.retrievedFilesList.Z = false;
            this.retrievedFilesList.AB = this.retrieveFolderTextBox.Text;
        }

        /// <summary>
        /// The help target depends on whether JE.C equals HUB.Firm.
        /// </summary>
        private void SingleHelpLink_LinkClicked(object A, System.Windows.Forms.LinkLabelLinkClickedEventArgs B) {
            if ((global::A.JE.C == HUB.Firm)) {
                System.Windows.Forms.Help.ShowHelp(this, global::A.IK.B(25765));
            }
            else {
                System.Windows.Forms.Help.ShowHelp(this, global::A.IK.B(25848));
            }
        }

        private void MultipleHelpLink_LinkClicked(object A, System.Windows.Forms.LinkLabelLinkClickedEventArgs B) {
            if ((global::A.JE.C == HUB.Firm)) {
                System.Windows.Forms.Help.ShowHelp(this, global::A.IK.B(25931));
            }
            else {
                System.Windows.Forms.Help.ShowHelp(this, global::A.IK.B(12405));
            }
        }

        /// <summary>
        /// Opens the same target as the non-Firm case of MultipleHelpLink_LinkClicked.
        /// </summary>
        private void RetrieveHelpLink_LinkClicked(object A, System.Windows.Forms.LinkLabelLinkClickedEventArgs B) {
            System.Windows.Forms.Help.ShowHelp(this, global::A.IK.B(12405));
        }
    }
}
