namespace A {
    /// <summary>
    /// Licence form in three steps: serial, hardware ID, then activation key. Steps 2 and 3 stay
    /// disabled until a serial of more than 30 characters passes the serials manager.
    /// </summary>
    public sealed class BG : System.Windows.Forms.Form {
        private System.ComponentModel.IContainer components;

        private VG progressBar;
        private System.Windows.Forms.GroupBox licenseGroup;
        private System.Windows.Forms.Label serialLabel;
        private System.Windows.Forms.TextBox serialTextBox;
        private System.Windows.Forms.GroupBox activateGroup;
        private System.Windows.Forms.Label sandboxLabel;
        private System.Windows.Forms.GroupBox keyActivationGroup;
        private System.Windows.Forms.Label activateInfoLabel;
        private System.Windows.Forms.TextBox hardwareIdTextBox;
        private System.Windows.Forms.Label hardwareIdLabel;
        private XD requestKeyButton;
        private System.Windows.Forms.Label keyInfoLabel;
        private XD activateButton;
        private System.Windows.Forms.Label activationKeyLabel;
        private System.Windows.Forms.TextBox activationKeyTextBox;
        private System.Windows.Forms.Label activationCodeLabel;
        private System.Windows.Forms.TextBox activationCodeTextBox;
        private System.Windows.Forms.Label serialNumberLabel;
        private System.Windows.Forms.TextBox serialNumberTextBox;
        private System.Windows.Forms.Label licenseInfoLabel;
        private System.Windows.Forms.LinkLabel resendKeyLink;
        private SeriousBit.Licensing.SerialsManager serialsManager;

        public BG() {
            InitializeComponent();
        }
        protected override void Dispose(bool disposing) {
            if (disposing) {
                if (this.components != null) {
                    this.components.Dispose();
                }
            }
            base.Dispose(disposing);
        }
        private void InitializeComponent() {
            System.ComponentModel.ComponentResourceManager cm = new System.ComponentModel.ComponentResourceManager(typeof(A.BG));
            this.progressBar = new A.VG();
            this.licenseGroup = new System.Windows.Forms.GroupBox();
            this.sandboxLabel = new System.Windows.Forms.Label();
            this.serialLabel = new System.Windows.Forms.Label();
            this.serialTextBox = new System.Windows.Forms.TextBox();
            this.activateGroup = new System.Windows.Forms.GroupBox();
            this.requestKeyButton = new A.XD();
            this.hardwareIdLabel = new System.Windows.Forms.Label();
            this.hardwareIdTextBox = new System.Windows.Forms.TextBox();
            this.activateInfoLabel = new System.Windows.Forms.Label();
            this.keyActivationGroup = new System.Windows.Forms.GroupBox();
            this.resendKeyLink = new System.Windows.Forms.LinkLabel();
            this.licenseInfoLabel = new System.Windows.Forms.Label();
            this.activateButton = new A.XD();
            this.activationKeyLabel = new System.Windows.Forms.Label();
            this.activationKeyTextBox = new System.Windows.Forms.TextBox();
            this.activationCodeLabel = new System.Windows.Forms.Label();
            this.activationCodeTextBox = new System.Windows.Forms.TextBox();
            this.serialNumberLabel = new System.Windows.Forms.Label();
            this.serialNumberTextBox = new System.Windows.Forms.TextBox();
            this.keyInfoLabel = new System.Windows.Forms.Label();
            this.licenseGroup.SuspendLayout();
            this.activateGroup.SuspendLayout();
            this.keyActivationGroup.SuspendLayout();
            base.SuspendLayout();
            this.progressBar.BackColor = System.Drawing.Color.DeepSkyBlue;
            this.progressBar.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.progressBar.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.progressBar.Location = new System.Drawing.Point(0, 425);
            this.progressBar.Name = "processBar1";
            this.progressBar.Size = new System.Drawing.Size(718, 46);
            this.progressBar.TabIndex = 0;
            this.licenseGroup.Controls.Add(this.sandboxLabel);
            this.licenseGroup.Controls.Add(this.serialLabel);
            this.licenseGroup.Controls.Add(this.serialTextBox);
            this.licenseGroup.Location = new System.Drawing.Point(12, 21);
            this.licenseGroup.Name = "gbLICENSE";
            this.licenseGroup.Size = new System.Drawing.Size(694, 83);
            this.licenseGroup.TabIndex = 1;
            this.licenseGroup.TabStop = false;
            this.licenseGroup.Text = "Step 1: The License";
            this.sandboxLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            this.sandboxLabel.ForeColor = System.Drawing.Color.Blue;
            this.sandboxLabel.Location = new System.Drawing.Point(6, 58);
            this.sandboxLabel.Name = "lINCLS";
            this.sandboxLabel.Size = new System.Drawing.Size(671, 13);
            this.sandboxLabel.TabIndex = 2;
            this.sandboxLabel.Text = "Your license key will be automatically filledin from the SandBox with the information provided by the license manager";
            this.serialLabel.AutoSize = true;
            this.serialLabel.ForeColor = System.Drawing.Color.Blue;
            this.serialLabel.Location = new System.Drawing.Point(6, 22);
            this.serialLabel.Name = "lINCL";
            this.serialLabel.Size = new System.Drawing.Size(282, 13);
            this.serialLabel.TabIndex = 1;
            this.serialLabel.Text = "Please, enter the license for ZenleRex v4.1.5  Serial Number";
            this.serialTextBox.Location = new System.Drawing.Point(306, 19);
            this.serialTextBox.Name = "INPT_INCL";
            this.serialTextBox.Size = new System.Drawing.Size(371, 20);
            this.serialTextBox.TabIndex = 0;
            this.serialTextBox.TextChanged += new System.EventHandler(this.SerialTextBox_TextChanged);
            this.activateGroup.Controls.Add(this.requestKeyButton);
            this.activateGroup.Controls.Add(this.hardwareIdLabel);
            this.activateGroup.Controls.Add(this.hardwareIdTextBox);
            this.activateGroup.Controls.Add(this.activateInfoLabel);
            this.activateGroup.Location = new System.Drawing.Point(12, 110);
            this.activateGroup.Name = "gbACt";
            this.activateGroup.Size = new System.Drawing.Size(694, 100);
            this.activateGroup.TabIndex = 2;
            this.activateGroup.TabStop = false;
            this.activateGroup.Text = "Step 2: Activate the License";
            this.requestKeyButton.UB = System.Drawing.Color.FromArgb(0, 64, 64);
            this.requestKeyButton.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            this.requestKeyButton.VB = System.Drawing.Color.Black;
            this.requestKeyButton.KC = System.Drawing.Color.Red;
            this.requestKeyButton.WB = System.Drawing.Color.White;
            this.requestKeyButton.Location = new System.Drawing.Point(428, 67);
            this.requestKeyButton.Name = "btnGKEY";
            this.requestKeyButton.Size = new System.Drawing.Size(249, 26);
            this.requestKeyButton.TabIndex = 9;
            this.requestKeyButton.Text = "Create the System Cipher";
            this.requestKeyButton.Click += new System.EventHandler(this.RequestKeyButton_Click);
            this.hardwareIdLabel.AutoSize = true;
            this.hardwareIdLabel.ForeColor = System.Drawing.Color.Blue;
            this.hardwareIdLabel.Location = new System.Drawing.Point(6, 74);
            this.hardwareIdLabel.Name = "lHARD_ID";
            this.hardwareIdLabel.Size = new System.Drawing.Size(76, 13);
            this.hardwareIdLabel.TabIndex = 3;
            this.hardwareIdLabel.Text = "HardwareID:";
            this.hardwareIdTextBox.Location = new System.Drawing.Point(88, 71);
            this.hardwareIdTextBox.Name = "INPT_MID";
            this.hardwareIdTextBox.ReadOnly = true;
            this.hardwareIdTextBox.Size = new System.Drawing.Size(173, 20);
            this.hardwareIdTextBox.TabIndex = 3;
            this.activateInfoLabel.ForeColor = System.Drawing.Color.Blue;
            this.activateInfoLabel.Location = new System.Drawing.Point(6, 28);
            this.activateInfoLabel.Name = "lBLU";
            this.activateInfoLabel.Size = new System.Drawing.Size(661, 28);
            this.activateInfoLabel.TabIndex = 2;
            this.activateInfoLabel.Text = cm.GetString ("lBLU.Text");
            this.keyActivationGroup.Controls.Add(this.resendKeyLink);
            this.keyActivationGroup.Controls.Add(this.licenseInfoLabel);
            this.keyActivationGroup.Controls.Add(this.activateButton);
            this.keyActivationGroup.Controls.Add(this.activationKeyLabel);
            this.keyActivationGroup.Controls.Add(this.activationKeyTextBox);
            this.keyActivationGroup.Controls.Add(this.activationCodeLabel);
            this.keyActivationGroup.Controls.Add(this.activationCodeTextBox);
            this.keyActivationGroup.Controls.Add(this.serialNumberLabel);
            this.keyActivationGroup.Controls.Add(this.serialNumberTextBox);
            this.keyActivationGroup.Controls.Add(this.keyInfoLabel);
            this.keyActivationGroup.Location = new System.Drawing.Point(12, 216);
            this.keyActivationGroup.Name = "gbACt234";
            this.keyActivationGroup.Size = new System.Drawing.Size(694, 203);
            this.keyActivationGroup.TabIndex = 3;
            this.keyActivationGroup.TabStop = false;
            this.keyActivationGroup.Text = "Step 3: Activate License using key/Internet";
            this.resendKeyLink.AutoSize = true;
            this.resendKeyLink.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.resendKeyLink.Location = new System.Drawing.Point(94, 117);
            this.resendKeyLink.Name = "lblResendKey";
            this.resendKeyLink.Size = new System.Drawing.Size(220, 16);
            this.resendKeyLink.TabIndex = 12;
            this.resendKeyLink.TabStop = true;
            this.resendKeyLink.Text = "Didn\'t recieve your key? Resend a new key";
            this.licenseInfoLabel.AutoSize = true;
            this.licenseInfoLabel.ForeColor = System.Drawing.Color.Blue;
            this.licenseInfoLabel.Location = new System.Drawing.Point(6, 119);
            this.licenseInfoLabel.Name = "lSNot";
            this.licenseInfoLabel.Size = new System.Drawing.Size(85, 13);
            this.licenseInfoLabel.TabIndex = 11;
            this.licenseInfoLabel.Text = "License Information";
            this.activateButton.UB = System.Drawing.Color.FromArgb(0, 64, 64);
            this.activateButton.Enabled = false;
            this.activateButton.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            this.activateButton.VB = System.Drawing.Color.Black;
            this.activateButton.KC = System.Drawing.Color.Red;
            this.activateButton.WB = System.Drawing.Color.White;
            this.activateButton.Location = new System.Drawing.Point(428, 171);
            this.activateButton.Name = "btnActKey";
            this.activateButton.Size = new System.Drawing.Size(249, 26);
            this.activateButton.TabIndex = 10;
            this.activateButton.Text = "Activate Program";
            this.activateButton.Click += new System.EventHandler(this.ActivateButton_Click);
            this.activationKeyLabel.AutoSize = true;
            this.activationKeyLabel.ForeColor = System.Drawing.Color.Blue;
            this.activationKeyLabel.Location = new System.Drawing.Point(13, 147);
            this.activationKeyLabel.Name = "lSNOt";
            this.activationKeyLabel.Size = new System.Drawing.Size(78, 13);
            this.activationKeyLabel.TabIndex = 9;
            this.activationKeyLabel.Text = "Activation Key:";
            this.activationKeyTextBox.Location = new System.Drawing.Point(97, 144);
            this.activationKeyTextBox.Name = "INPT_KEY";
            this.activationKeyTextBox.Size = new System.Drawing.Size(442, 20);
            this.activationKeyTextBox.TabIndex = 8;
            this.activationKeyTextBox.TextChanged += new System.EventHandler(this.ActivationKeyTextBox_TextChanged);
            this.activationCodeLabel.AutoSize = true;
            this.activationCodeLabel.ForeColor = System.Drawing.Color.Blue;
            this.activationCodeLabel.Location = new System.Drawing.Point(15, 93);
            this.activationCodeLabel.Name = "lblALC";
            this.activationCodeLabel.Size = new System.Drawing.Size(76, 13);
            this.activationCodeLabel.TabIndex = 7;
            this.activationCodeLabel.Text = "HardwareID:";
            this.activationCodeTextBox.Location = new System.Drawing.Point(97, 90);
            this.activationCodeTextBox.Name = "INPT_MID_2";
            this.activationCodeTextBox.ReadOnly = true;
            this.activationCodeTextBox.Size = new System.Drawing.Size(173, 20);
            this.activationCodeTextBox.TabIndex = 6;
            this.serialNumberLabel.AutoSize = true;
            this.serialNumberLabel.ForeColor = System.Drawing.Color.Blue;
            this.serialNumberLabel.Location = new System.Drawing.Point(23, 65);
            this.serialNumberLabel.Name = "lblSN";
            this.serialNumberLabel.Size = new System.Drawing.Size(68, 13);
            this.serialNumberLabel.TabIndex = 5;
            this.serialNumberLabel.Text = "Serial Number";
            this.serialNumberTextBox.Location = new System.Drawing.Point(97, 62);
            this.serialNumberTextBox.Name = "INPT_LSN";
            this.serialNumberTextBox.ReadOnly = true;
            this.serialNumberTextBox.Size = new System.Drawing.Size(371, 20);
            this.serialNumberTextBox.TabIndex = 4;
            this.keyInfoLabel.ForeColor = System.Drawing.Color.Blue;
            this.keyInfoLabel.Location = new System.Drawing.Point(6, 25);
            this.keyInfoLabel.Name = "INF_MAN";
            this.keyInfoLabel.Size = new System.Drawing.Size(661, 28);
            this.keyInfoLabel.TabIndex = 3;
            this.keyInfoLabel.Text = cm.GetString ("INF_MAN.Text");
            base.AutoScaleDimensions = new System.Drawing.SizeF(6f, 13f);
            base.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            base.ClientSize = new System.Drawing.Size(718, 471);
            base.Controls.Add(this.keyActivationGroup);
            base.Controls.Add(this.activateGroup);
            base.Controls.Add(this.licenseGroup);
            base.Controls.Add(this.progressBar);
            base.Name = "BG";
            this.Text = "ZenleRex v4.1.5 - License Manager & Updater";
            base.Load += new System.EventHandler(this.BG_Load);
            this.licenseGroup.ResumeLayout(false);
            this.licenseGroup.PerformLayout();
            this.activateGroup.ResumeLayout(false);
            this.activateGroup.PerformLayout();
            this.keyActivationGroup.ResumeLayout(false);
            this.keyActivationGroup.PerformLayout();
            base.ResumeLayout(false);
        }
        /// <summary>
        /// Returns the SerialNumber of the first Win32_BIOS instance, or an empty string when WMI
        /// returns no instances or is not implemented (Mono). Activation keys must carry this exact
        /// value as their info.
        /// </summary>
        public static string Y() {
            string text = string.Empty;
            try {
                System.Management.ManagementClass managementClass = new System.Management.ManagementClass("Win32_BIOS");
                foreach (System.Management.ManagementObject item in managementClass.GetInstances()) {
                    if (text == string.Empty) {
                        text = item.Properties["SerialNumber"].Value.ToString();
                    }
                }
            } catch (System.NotImplementedException) {
            }
            return text;
        }
        private void RequestKeyButton_Click(object sender, System.EventArgs e) {
            string error = "";
            // Dashes are stripped from the serial before it goes into the query string; the
            // hardware ID is sent as shown.
            string requestUriString = "" + "https://activation.example/license.php" + "?" + "RequestKeyFromServer=yes" + "&" + "s_number=" + serialTextBox.Text.Replace("-", "") + "&" + "h_ID=" + hardwareIdTextBox.Text;
            try {
                System.Net.HttpWebRequest httpWebRequest = (System.Net.HttpWebRequest)System.Net.WebRequest.Create(requestUriString);
                httpWebRequest.Method = "GET";
                httpWebRequest.ContentLength = 0L;
                System.Net.HttpWebResponse httpWebResponse = (System.Net.HttpWebResponse)httpWebRequest.GetResponse();
                System.IO.Stream responseStream = httpWebResponse.GetResponseStream();
                // ContentLength is -1 when the server sends no length, which keeps the 8192-byte
                // buffer. For example, 20000 gives a 20000-byte buffer, 100000 is capped at 65536,
                // and anything up to 8192 stays at 8192.
                int num = (int)httpWebResponse.ContentLength;
                int num2 = 8192;
                if (num > num2) {
                    if (num > 65536) {
                        num2 = 65536;
                    } else {
                        num2 = num;
                    }
                }
                byte[] array = new byte[num2];
                System.Text.StringBuilder stringBuilder = new System.Text.StringBuilder(num2);
                while ((num = responseStream.Read(array, 0, array.Length)) != 0) {
                    stringBuilder.Append(System.Text.Encoding.UTF8.GetString(array, 0, num));
                }
                System.Xml.XmlDocument xmlDocument = new System.Xml.XmlDocument();
                // A null resolver stops the document from fetching external DTDs or entities named
                // in the server's reply.
                xmlDocument.XmlResolver = null;
                xmlDocument.LoadXml(stringBuilder.ToString());
                System.Xml.XmlNodeList elementsByTagName = xmlDocument.GetElementsByTagName("ACTIVATION_KEY");
                // An ACTIVATION_KEY element takes precedence; SERVER_ERR is read only when it is
                // absent.
                if (elementsByTagName.Count == 0) {
                    elementsByTagName = xmlDocument.GetElementsByTagName("SERVER_ERR");
                    if (elementsByTagName.Count == 0) {
                        error = "The server did not return an activation key.";
                    } else {
                        error = "The server reported an error: " + elementsByTagName[0].InnerText + ". Please try again later.";
                    }
                } else if (!serialsManager.IsValid(elementsByTagName[0].InnerText) || !string.Equals(serialsManager.GetInfo(elementsByTagName[0].InnerText), Y())) {
                    error = "Sorry but the activation key is not valid.";
                } else {
                    activationKeyTextBox.Text = elementsByTagName[0].InnerText;
                    ActivateLicense(activationKeyTextBox.Text);
                    error = "";
                }
            } catch (System.Exception) {
                error = "Communication cannot be established with the server";
            }
            // An empty error means the key was activated, and its own message box has already been
            // shown.
            if (error.Length != 0) {
                System.Windows.Forms.DialogResult dialogResult = System.Windows.Forms.MessageBox.Show(error, "License Activation", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Hand);
            }
        }
        /// <summary>
        /// This must be set before the form loads. Restoring a stored serial of more than 30
        /// characters calls IsValid on it.
        /// </summary>
        internal SeriousBit.Licensing.SerialsManager AB {
            set {
                serialsManager = value;
            }
        }
        /// <summary>
        /// Returns the stored serial, with a missing value normalised to an empty string.
        /// </summary>
        public static string BB {
            get {
                string text = ZenleRex.TaxEngine.ApplicationStorage.M("SN2");
                if (text == null || text.Equals(string.Empty)) {
                    return "";
                }
                return text;
            }
        }
        /// <summary>
        /// Returns the stored activation key, with a missing value normalised to an empty string.
        /// </summary>
        public static string CB {
            get {
                string text = ZenleRex.TaxEngine.ApplicationStorage.M("AC2");
                if (text == null || text.Equals(string.Empty)) {
                    return "";
                }
                return text;
            }
        }
        private void BG_Load(object sender, System.EventArgs e) {
            this.progressBar.K = true;
            hardwareIdTextBox.Text = (activationCodeTextBox.Text = Y());
            // The groups are disabled before the stored serial is restored. Setting it raises
            // TextChanged, which re-enables them only if that serial validates.
            this.activateGroup.Enabled = false;
            this.keyActivationGroup.Enabled = false;
            this.serialTextBox.Text = BB;
            // Restoring a non-empty key raises TextChanged, which enables the Activate button.
            this.activationKeyTextBox.Text = CB;
        }
        private void SerialTextBox_TextChanged(object sender, System.EventArgs e) {
            this.serialNumberTextBox.Text = this.serialTextBox.Text;
            // Serials of 30 characters or fewer disable both steps without validation or a
            // message.
            if (this.serialTextBox.Text.Length <= 30) {
                this.activateGroup.Enabled = false;
                this.keyActivationGroup.Enabled = false;
                return;
            }
            // Only a validated serial is persisted under SN2.
            if (this.serialsManager.IsValid(this.serialTextBox.Text)) {
                this.activateGroup.Enabled = true;
                this.keyActivationGroup.Enabled = true;
                ZenleRex.TaxEngine.ApplicationStorage.N("SN2", this.serialTextBox.Text);
                return;
            }
            // An invalid serial longer than 30 characters shows this box on every keystroke. The
            // enabled state of the groups is left unchanged.
            System.Windows.Forms.MessageBox.Show ("The specified license number is not valid for this application!", "License Error", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Hand);
        }
        private void ActivateLicense(string key) {
            // The key is stored under AC2 before the storage check runs, so the check sees the new
            // key. ENC is set to "1" only after the user closes the message.
            ZenleRex.TaxEngine.ApplicationStorage.N("AC2", key);
            bool b = ZenleRex.TaxEngine.ApplicationStorage.Q(this.serialsManager);
            System.Windows.Forms.MessageBox.Show("Congradulations! Thank you! Your license was activated and verified!", "License Activation", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Asterisk);
            ZenleRex.TaxEngine.ApplicationStorage.N("ENC", "1");
        }
        private void ActivateButton_Click(object sender, System.EventArgs e) {
            if (!this.serialsManager.IsValid(this.activationKeyTextBox.Text)) {
                System.Windows.Forms.DialogResult dialogResult = System.Windows.Forms.MessageBox.Show("Sorry but the activation key is not valid for this application!", "License Error", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Hand);
                return;
            }
            string info = this.serialsManager.GetInfo(this.activationKeyTextBox.Text);
            string text = Y();
            // The same rule as the server path applies: the key's info must equal the current BIOS
            // serial.
            if (!info.Equals(text)) {
                System.Windows.Forms.DialogResult dialogResult2 = System.Windows.Forms.MessageBox.Show("Sorry but the activation key is not valid for this application!", "License Error", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Hand);
            } else {
                ActivateLicense(this.activationKeyTextBox.Text);
            }
        }
        private void ActivationKeyTextBox_TextChanged(object sender, System.EventArgs e) {
            this.activateButton.Enabled = (this.activationKeyTextBox.Text.Length != 0);
        }
    }
    /// <summary>
    /// Control for choosing a certificate file path and creating or opening it. New and Open start
    /// disabled and are enabled once a rooted path is entered.
    /// </summary>
    public sealed class CG : System.Windows.Forms.UserControl {
        private System.ComponentModel.IContainer components;

        private System.Windows.Forms.TextBox pathTextBox;
        private System.Windows.Forms.GroupBox certificateGroup;
        private System.Windows.Forms.TextBox passwordTextBox;
        private System.Windows.Forms.Label pathLabel;
        private System.Windows.Forms.Label passwordLabel;
        private System.Windows.Forms.OpenFileDialog openFileDialog;
        private XD openButton;
        private XD newButton;
        private System.Windows.Forms.Label integrationLabel;
        private System.Windows.Forms.TextBox integrationTextBox;
        private System.Windows.Forms.GroupBox detailsGroup;
        private System.Windows.Forms.TextBox fingerprintTextBox;
        private System.Windows.Forms.Label fingerprintLabel;
        private XD testButton;
        private CFB certificate;
        private bool hideOpen;
        private bool hideNew;
        public CG() {
            InitializeComponent();
            this.passwordTextBox.Text = "";
            this.newButton.Enabled = false;
            this.openButton.Enabled = false;
        }
        protected override void Dispose(bool disposing) {
            if (disposing && this.components != null) {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }
        private void InitializeComponent() {
            this.pathTextBox = new System.Windows.Forms.TextBox();
            this.certificateGroup = new System.Windows.Forms.GroupBox();
            this.detailsGroup = new System.Windows.Forms.GroupBox();
            this.testButton = new A.XD();
            this.fingerprintTextBox = new System.Windows.Forms.TextBox();
            this.integrationLabel = new System.Windows.Forms.Label();
            this.fingerprintLabel = new System.Windows.Forms.Label();
            this.integrationTextBox = new System.Windows.Forms.TextBox();
            this.passwordLabel = new System.Windows.Forms.Label();
            this.passwordTextBox = new System.Windows.Forms.TextBox();
            this.pathLabel = new System.Windows.Forms.Label();
            this.newButton = new A.XD();
            this.openButton = new A.XD();
            this.openFileDialog = new System.Windows.Forms.OpenFileDialog();
            this.certificateGroup.SuspendLayout();
            this.detailsGroup.SuspendLayout();
            base.SuspendLayout();
            this.pathTextBox.Location = new System.Drawing.Point(95, 32);
            this.pathTextBox.Name = "INPT_PATH";
            this.pathTextBox.Size = new System.Drawing.Size(175, 20);
            this.pathTextBox.TabIndex = 0;
            this.pathTextBox.TextChanged += new System.EventHandler(this.PathTextBox_TextChanged);
            this.certificateGroup.Controls.Add(this.detailsGroup);
            this.certificateGroup.Controls.Add(this.newButton);
            this.certificateGroup.Controls.Add(this.openButton);
            this.certificateGroup.Enabled = true;
            this.certificateGroup.ForeColor = System.Drawing.Color.Blue;
            this.certificateGroup.Location = new System.Drawing.Point(15, 12);
            this.certificateGroup.Name = "gbLICENSE";
            this.certificateGroup.Size = new System.Drawing.Size(577, 231);
            this.certificateGroup.TabIndex = 2;
            this.certificateGroup.TabStop = false;
            this.certificateGroup.Text = "User Certificate Prover";
            this.detailsGroup.Controls.Add(this.testButton);
            this.detailsGroup.Controls.Add(this.fingerprintTextBox);
            this.detailsGroup.Controls.Add(this.integrationLabel);
            this.detailsGroup.Controls.Add(this.fingerprintLabel);
            this.detailsGroup.Controls.Add(this.integrationTextBox);
            this.detailsGroup.Controls.Add(this.passwordLabel);
            this.detailsGroup.Controls.Add(this.passwordTextBox);
            this.detailsGroup.Controls.Add(this.pathTextBox);
            this.detailsGroup.Controls.Add(this.pathLabel);
            this.detailsGroup.Location = new System.Drawing.Point(49, 19);
            this.detailsGroup.Name = "l1";
            this.detailsGroup.Size = new System.Drawing.Size(455, 148);
            this.detailsGroup.TabIndex = 11;
            this.detailsGroup.TabStop = false;
            this.testButton.UB = System.Drawing.Color.FromArgb(0, 64, 64);
            this.testButton.VB = System.Drawing.Color.Black;
            this.testButton.KC = System.Drawing.Color.Red;
            this.testButton.WB = System.Drawing.Color.White;
            this.testButton.Location = new System.Drawing.Point(287, 109);
            this.testButton.Name = "btnExTest";
            this.testButton.Size = new System.Drawing.Size(94, 23);
            this.testButton.TabIndex = 11;
            this.testButton.Text = "Test Cert";
            this.fingerprintTextBox.Location = new System.Drawing.Point(95, 58);
            this.fingerprintTextBox.Name = "INPT_FP";
            this.fingerprintTextBox.Size = new System.Drawing.Size(175, 20);
            this.fingerprintTextBox.TabIndex = 4;
            this.integrationLabel.AutoSize = true;
            this.integrationLabel.Location = new System.Drawing.Point(6, 115);
            this.integrationLabel.Name = "lINCL";
            this.integrationLabel.Size = new System.Drawing.Size(85, 13);
            this.integrationLabel.TabIndex = 10;
            this.integrationLabel.Text = "IntegrationCode";
            this.fingerprintLabel.AutoSize = true;
            this.fingerprintLabel.Location = new System.Drawing.Point(28, 61);
            this.fingerprintLabel.Name = "lINCLS";
            this.fingerprintLabel.Size = new System.Drawing.Size(61, 13);
            this.fingerprintLabel.TabIndex = 3;
            this.fingerprintLabel.Text = "Fingerprint";
            this.integrationTextBox.Location = new System.Drawing.Point(95, 112);
            this.integrationTextBox.Name = "INPT_INTG";
            this.integrationTextBox.Size = new System.Drawing.Size(175, 20);
            this.integrationTextBox.TabIndex = 9;
            this.passwordLabel.AutoSize = true;
            this.passwordLabel.Location = new System.Drawing.Point(33, 89);
            this.passwordLabel.Name = "lPWD";
            this.passwordLabel.Size = new System.Drawing.Size(56, 13);
            this.passwordLabel.TabIndex = 4;
            this.passwordLabel.Text = "Password";
            this.passwordTextBox.Location = new System.Drawing.Point(95, 86);
            this.passwordTextBox.Name = "INPT_PWD";
            this.passwordTextBox.Size = new System.Drawing.Size(175, 20);
            this.passwordTextBox.TabIndex = 3;
            this.passwordTextBox.Validating += new System.ComponentModel.CancelEventHandler(this.PasswordTextBox_Validating);
            this.pathLabel.AutoSize = true;
            this.pathLabel.Location = new System.Drawing.Point(19, 35);
            this.pathLabel.Name = "lPath";
            this.pathLabel.Size = new System.Drawing.Size(70, 13);
            this.pathLabel.TabIndex = 2;
            this.pathLabel.Text = "File Location";
            this.newButton.UB = System.Drawing.Color.FromArgb(0, 64, 64);
            this.newButton.VB = System.Drawing.Color.Black;
            this.newButton.KC = System.Drawing.Color.Red;
            this.newButton.WB = System.Drawing.Color.White;
            this.newButton.Location = new System.Drawing.Point(49, 184);
            this.newButton.Name = "new";
            this.newButton.Size = new System.Drawing.Size(94, 32);
            this.newButton.TabIndex = 7;
            this.newButton.Text = "New";
            this.newButton.Click += new System.EventHandler(this.NewButton_Click);
            this.openButton.UB = System.Drawing.Color.FromArgb(0, 64, 64);
            this.openButton.VB = System.Drawing.Color.Black;
            this.openButton.KC = System.Drawing.Color.Red;
            this.openButton.WB = System.Drawing.Color.White;
            this.openButton.Location = new System.Drawing.Point(169, 184);
            this.openButton.Name = "open";
            this.openButton.Size = new System.Drawing.Size(94, 32);
            this.openButton.TabIndex = 8;
            this.openButton.Text = "Open";
            this.openButton.Click += new System.EventHandler(this.OpenButton_Click);
            this.openFileDialog.FileName = "openFileDialog1";
            base.AutoScaleDimensions = new System.Drawing.SizeF(6f, 13f);
            base.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            base.BackColor = System.Drawing.Color.LightGray;
            base.Controls.Add(this.certificateGroup);
            base.Name = "ValidityProvider";
            base.Size = new System.Drawing.Size(628, 269);
            this.certificateGroup.ResumeLayout(false);
            this.detailsGroup.ResumeLayout(false);
            this.detailsGroup.PerformLayout();
            base.ResumeLayout(false);
        }
        private void Browse_Click(object sender, System.EventArgs e) {
            // Both checks are off so that the dialog can name a file that does not exist yet.
            this.openFileDialog.CheckPathExists = false;
            this.openFileDialog.CheckFileExists = false;
            this.openFileDialog.Filter = "Certificate Files|*.tdm";
            if (this.pathTextBox.Text != null) {
                this.openFileDialog.FileName = this.pathTextBox.Text;
            }
            if (this.openFileDialog.ShowDialog() == System.Windows.Forms.DialogResult.OK && this.openFileDialog.FileName != null && this.openFileDialog.FileName.Length != 0) {
                this.newButton.Enabled = true;
                this.openButton.Enabled = true;
                this.pathTextBox.Text = this.openFileDialog.FileName;
            }
        }
        /// <summary>
        /// Setting true hides Open; setting false does not show it again.
        /// </summary>
        public bool U {
            set {
                this.hideOpen = value;
                if (this.hideOpen) {
                    this.openButton.Visible = false;
                }
            }
        }
        /// <summary>
        /// When New is hidden, Open moves into New's position so that no gap is left.
        /// </summary>
        public bool V {
            set {
                this.hideNew = value;
                if (this.hideNew) {
                    this.newButton.Visible = false;
                    this.openButton.Location = this.newButton.Location;
                }
            }
        }
        public CN W {
            get {
                return this.certificate;
            }
        }
        public string X {
            get {
                return this.pathTextBox.Text;
            }
        }
        public string Y {
            get {
                return this.passwordTextBox.Text;
            }
        }
        private void PasswordTextBox_Validating(object sender, System.ComponentModel.CancelEventArgs e) {
        }
        private void Clear() {
            this.pathTextBox.Text = "";
            this.passwordTextBox.Text = "";
            this.newButton.Enabled = false;
            this.openButton.Enabled = false;
        }
        private void OpenButton_Click(object sender, System.EventArgs e) {
            // An existing file is deleted only after the user answers Yes. Answering No returns
            // and leaves the current certificate as it was.
            if (System.IO.File.Exists(this.pathTextBox.Text)) {
                if (System.Windows.Forms.MessageBox.Show("The certificate file already exists. Do you wish to overwrite this file with a new certificate file?", "Cerificate already exists", System.Windows.Forms.MessageBoxButtons.YesNo) == System.Windows.Forms.DialogResult.Yes) {
                    System.IO.File.Delete(this.pathTextBox.Text);
                } else {
                    return;
                }
            }
            this.certificate = new A.CFB(this.pathTextBox.Text);
            this.certificate.FB();
            com.evnodor.studio.main.EE.ActivateClient(this.certificate);
        }
        private void NewButton_Click(object sender, System.EventArgs e) {
            this.certificate = new A.CFB(this.pathTextBox.Text);
            this.certificate.Q();
            com.evnodor.studio.main.EE.ActivateClient(this.certificate);
        }
        private void PathTextBox_TextChanged(object sender, System.EventArgs e) {
            // Blank paths, and paths with characters that IsPathRooted refuses, return before it is
            // called. This handler only enables the buttons; Clear is what disables them.
            if (string.IsNullOrWhiteSpace(this.pathTextBox.Text) || this.pathTextBox.Text.IndexOfAny(System.IO.Path.GetInvalidPathChars()) != -1 || !System.IO.Path.IsPathRooted(this.pathTextBox.Text)) {
                return;
            }
            this.newButton.Enabled = true;
            this.openButton.Enabled = true;
        }
    }
}
