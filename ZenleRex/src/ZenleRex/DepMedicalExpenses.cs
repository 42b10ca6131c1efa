/*
 * Windows Forms dialog that collects four medical expense amounts, works out capped allowed
 * amounts for each row in two read-only columns, and sums each column into a total. The
 * constructor reads the age flag from the tax engine and fills the four input boxes. Every
 * TextChanged on an input box reruns textBoxValChanged, which rebuilds all rows and both totals
 * from all four boxes at once, so there is no running state to keep in step. Leave pads each box
 * to a decimal amount, and KeyPress filters keystrokes. The caller reads the amounts and the two
 * totals back through the read-only properties.
 */
namespace ZenleRex
{
    using System;
    using System.ComponentModel;
    using System.Data;
    using System.Drawing;
    using System.Windows.Forms;

    using global::ZenleRex.TaxEngine;

    public class DepMedicalExpenses : System.Windows.Forms.Form
    {
        /// <summary>
        /// Used only by the constructor to read the age flag.
        /// </summary>
        TaxEngineManager mTaxEngine;
        /// <summary>
        /// True when the stored age flag is "1". It switches the right-hand column of the first
        /// three rows to the alternate MedicalExpON* caps.
        /// </summary>
        bool m65orOlder;

        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.TextBox textBoxFamilyValue;
        private System.Windows.Forms.TextBox textBoxForMyMother;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.TextBox textBoxFamily;
        private System.Windows.Forms.TextBox textBoxFamilyFed;
        private System.Windows.Forms.TextBox textBoxFamilyProv;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.TextBox textBoxFamilyAtt;
        private System.Windows.Forms.TextBox textBoxMyMotherAtt;
        private System.Windows.Forms.TextBox textBoxFamilyVanAtt;
        private System.Windows.Forms.TextBox textBoxTheMotherVanAtt;
        private System.Windows.Forms.TextBox textBoxMyMotherMovAtt;
        private System.Windows.Forms.TextBox textBoxTheMotherMovAtt;
        private System.Windows.Forms.TextBox textBoxMyMotherFedAtt;
        private System.Windows.Forms.TextBox textBoxMyMotherFed;
        private System.Windows.Forms.TextBox textBoxMyMotherProv;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.Label label10;
        private OkCancel okCancel1;
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.Container components;

        /// <summary>
        /// InitializeComponent must run first because it creates the boxes. m65orOlder is set
        /// before the four Text assignments because each assignment raises TextChanged, and
        /// textBoxValChanged already reads the flag to fill the read-only columns. The doubles are
        /// written with ToString in the current culture, which is the same culture later used for
        /// parsing.
        /// </summary>
        public DepMedicalExpenses(TaxEngineManager taxEngine, double valA, double valV, double valM, double valO)
        {
            //
            // Required for Windows Form Designer support
            //
            InitializeComponent();

            this.mTaxEngine = taxEngine;

            // The value is looked up by its save name and the folio mapped to that name. Any
            // result other than the exact string "1", including "0", means the flag is false.
            String age65 = (mTaxEngine.GetData(FormDataSaveNames.PtOldIn65, FormDataTemplatePages.Folios[FormDataSaveNames.PtOldIn65])).ToString();
            m65orOlder = age65.Equals("1");
            
            this.textBoxFamily.Text = valA.ToString();
            this.textBoxFamilyValue.Text = valV.ToString();
            this.textBoxForMyMother.Text = valM.ToString();
            this.textBoxMyMotherFed.Text = valO.ToString();
        }

        private double getPropExpValue(string stringValue)
        {
            try
            {
                return Convert.ToDouble(stringValue);
            }
            catch (Exception)
            {
                return 0;
            }
        }

        #region Accesseurs
        /// <summary>
        /// Each accessor returns 0 for an empty box and otherwise the parsed value, which is also 0
        /// when the text cannot be parsed. ValA, ValV, ValM and ValO return the four input boxes in
        /// the order of the constructor's parameters.
        /// </summary>
        public double ValA
        {
            get {
                if (this.textBoxFamily.Text.Length != 0)
                    return getPropExpValue(this.textBoxFamily.Text); 
                else    
                    return 0;
            }
        }

        public double ValV
        {
            get
            {
                if (this.textBoxFamilyValue.Text.Length != 0)    
                    return getPropExpValue(this.textBoxFamilyValue.Text); 
                else    
                    return 0;
            }
        }

        public double ValM
        {
            get
            {
                if (this.textBoxForMyMother.Text.Length != 0)
                    return getPropExpValue(this.textBoxForMyMother.Text); 
                else    
                    return 0;
            }
        }

        public double ValO
        {
            get {
                if (this.textBoxMyMotherFed.Text.Length != 0)    
                    return getPropExpValue(this.textBoxMyMotherFed.Text); 
                else    
                    return 0;
            }
        }

        /// <summary>
        /// FedVal returns the left-hand total (val in textBoxValChanged), and ProvVal returns the
        /// right-hand total (valFed).
        /// </summary>
        public double FedVal
        {
            get {
                if (this.textBoxFamilyFed.Text.Length != 0)    
                    return getPropExpValue(this.textBoxFamilyFed.Text); 
                else    
                    return 0;
            }
        }

        public double ProvVal
        {
            get {
                if (this.textBoxFamilyProv.Text.Length != 0)    
                    return getPropExpValue(this.textBoxFamilyProv.Text); 
                else    
                    return 0;
            }
        }
        #endregion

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

        #region Windows Form Designer generated code
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.label9 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.textBoxMyMotherProv = new System.Windows.Forms.TextBox();
            this.textBoxMyMotherFedAtt = new System.Windows.Forms.TextBox();
            this.textBoxTheMotherMovAtt = new System.Windows.Forms.TextBox();
            this.textBoxMyMotherMovAtt = new System.Windows.Forms.TextBox();
            this.textBoxTheMotherVanAtt = new System.Windows.Forms.TextBox();
            this.textBoxMyMotherAtt = new System.Windows.Forms.TextBox();
            this.textBoxFamilyVanAtt = new System.Windows.Forms.TextBox();
            this.textBoxFamilyAtt = new System.Windows.Forms.TextBox();
            this.textBoxFamilyFed = new System.Windows.Forms.TextBox();
            this.label6 = new System.Windows.Forms.Label();
            this.textBoxForMyMother = new System.Windows.Forms.TextBox();
            this.textBoxMyMotherFed = new System.Windows.Forms.TextBox();
            this.label5 = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.textBoxFamilyValue = new System.Windows.Forms.TextBox();
            this.textBoxFamilyProv = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.textBoxFamily = new System.Windows.Forms.TextBox();
            this.label8 = new System.Windows.Forms.Label();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.label10 = new System.Windows.Forms.Label();
            this.okCancel1 = new OkCancel();
            this.groupBox1.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.label9);
            this.groupBox1.Controls.Add(this.label1);
            this.groupBox1.Controls.Add(this.textBoxMyMotherProv);
            this.groupBox1.Controls.Add(this.textBoxMyMotherFedAtt);
            this.groupBox1.Controls.Add(this.textBoxTheMotherMovAtt);
            this.groupBox1.Controls.Add(this.textBoxMyMotherMovAtt);
            this.groupBox1.Controls.Add(this.textBoxTheMotherVanAtt);
            this.groupBox1.Controls.Add(this.textBoxMyMotherAtt);
            this.groupBox1.Controls.Add(this.textBoxFamilyVanAtt);
            this.groupBox1.Controls.Add(this.textBoxFamilyAtt);
            this.groupBox1.Controls.Add(this.textBoxFamilyFed);
            this.groupBox1.Controls.Add(this.label6);
            this.groupBox1.Controls.Add(this.textBoxForMyMother);
            this.groupBox1.Controls.Add(this.textBoxMyMotherFed);
            this.groupBox1.Controls.Add(this.label5);
            this.groupBox1.Controls.Add(this.label7);
            this.groupBox1.Controls.Add(this.textBoxFamilyValue);
            this.groupBox1.Controls.Add(this.textBoxFamilyProv);
            this.groupBox1.Controls.Add(this.label3);
            this.groupBox1.Controls.Add(this.textBoxFamily);
            this.groupBox1.Controls.Add(this.label8);
            this.groupBox1.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.groupBox1.Location = new System.Drawing.Point(16, 64);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(592, 248);
            this.groupBox1.TabIndex = 1;
            this.groupBox1.TabStop = false;
            // 
            // label9
            // 
            this.label9.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.label9.ForeColor = System.Drawing.Color.Blue;
            this.label9.Location = new System.Drawing.Point(520, 16);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(64, 32);
            this.label9.TabIndex = 26;
            this.label9.Text = "Prov.";
            // 
            // label1
            // 
            this.label1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.label1.ForeColor = System.Drawing.Color.Blue;
            this.label1.Location = new System.Drawing.Point(424, 16);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(56, 32);
            this.label1.TabIndex = 25;
            this.label1.Text = "Fed.";
            // 
            // textBoxMyMotherProv
            // 
            this.textBoxMyMotherProv.Location = new System.Drawing.Point(504, 176);
            this.textBoxMyMotherProv.Name = "textBoxMyMotherProv";
            this.textBoxMyMotherProv.ReadOnly = true;
            this.textBoxMyMotherProv.Size = new System.Drawing.Size(80, 20);
            this.textBoxMyMotherProv.TabIndex = 24;
            this.textBoxMyMotherProv.Text = "0";
            // 
            // textBoxMyMotherFedAtt
            // 
            this.textBoxMyMotherFedAtt.Location = new System.Drawing.Point(416, 176);
            this.textBoxMyMotherFedAtt.Name = "textBoxMyMotherFedAtt";
            this.textBoxMyMotherFedAtt.ReadOnly = true;
            this.textBoxMyMotherFedAtt.Size = new System.Drawing.Size(80, 20);
            this.textBoxMyMotherFedAtt.TabIndex = 23;
            this.textBoxMyMotherFedAtt.Text = "0";
            // 
            // textBoxTheMotherMovAtt
            // 
            this.textBoxTheMotherMovAtt.Location = new System.Drawing.Point(504, 136);
            this.textBoxTheMotherMovAtt.Name = "textBoxTheMotherMovAtt";
            this.textBoxTheMotherMovAtt.ReadOnly = true;
            this.textBoxTheMotherMovAtt.Size = new System.Drawing.Size(80, 20);
            this.textBoxTheMotherMovAtt.TabIndex = 22;
            this.textBoxTheMotherMovAtt.Text = "0";
            // 
            // textBoxMyMotherMovAtt
            // 
            this.textBoxMyMotherMovAtt.Location = new System.Drawing.Point(416, 136);
            this.textBoxMyMotherMovAtt.Name = "textBoxMyMotherMovAtt";
            this.textBoxMyMotherMovAtt.ReadOnly = true;
            this.textBoxMyMotherMovAtt.Size = new System.Drawing.Size(80, 20);
            this.textBoxMyMotherMovAtt.TabIndex = 21;
            this.textBoxMyMotherMovAtt.Text = "0";
            // 
            // textBoxTheMotherVanAtt
            // 
            this.textBoxTheMotherVanAtt.Location = new System.Drawing.Point(504, 96);
            this.textBoxTheMotherVanAtt.Name = "textBoxTheMotherVanAtt";
            this.textBoxTheMotherVanAtt.ReadOnly = true;
            this.textBoxTheMotherVanAtt.Size = new System.Drawing.Size(80, 20);
            this.textBoxTheMotherVanAtt.TabIndex = 20;
            this.textBoxTheMotherVanAtt.Text = "0";
            // 
            // textBoxMyMotherAtt
            // 
            this.textBoxMyMotherAtt.Location = new System.Drawing.Point(416, 96);
            this.textBoxMyMotherAtt.Name = "textBoxMyMotherAtt";
            this.textBoxMyMotherAtt.ReadOnly = true;
            this.textBoxMyMotherAtt.Size = new System.Drawing.Size(80, 20);
            this.textBoxMyMotherAtt.TabIndex = 19;
            this.textBoxMyMotherAtt.Text = "0";
            // 
            // textBoxFamilyVanAtt
            // 
            this.textBoxFamilyVanAtt.Location = new System.Drawing.Point(504, 56);
            this.textBoxFamilyVanAtt.Name = "textBoxFamilyVanAtt";
            this.textBoxFamilyVanAtt.ReadOnly = true;
            this.textBoxFamilyVanAtt.Size = new System.Drawing.Size(80, 20);
            this.textBoxFamilyVanAtt.TabIndex = 18;
            this.textBoxFamilyVanAtt.Text = "0";
            // 
            // textBoxFamilyAtt
            // 
            this.textBoxFamilyAtt.Location = new System.Drawing.Point(416, 56);
            this.textBoxFamilyAtt.Name = "textBoxFamilyAtt";
            this.textBoxFamilyAtt.ReadOnly = true;
            this.textBoxFamilyAtt.Size = new System.Drawing.Size(80, 20);
            this.textBoxFamilyAtt.TabIndex = 17;
            this.textBoxFamilyAtt.Text = "0";
            // 
            // textBoxFamilyFed
            // 
            this.textBoxFamilyFed.Location = new System.Drawing.Point(416, 216);
            this.textBoxFamilyFed.Name = "textBoxFamilyFed";
            this.textBoxFamilyFed.ReadOnly = true;
            this.textBoxFamilyFed.Size = new System.Drawing.Size(80, 20);
            this.textBoxFamilyFed.TabIndex = 16;
            this.textBoxFamilyFed.Text = "0";
            // 
            // label6
            // 
            this.label6.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.label6.ForeColor = System.Drawing.Color.Blue;
            this.label6.Location = new System.Drawing.Point(16, 136);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(312, 32);
            this.label6.TabIndex = 15;
            this.label6.Text = "Montant des depenses payées à votre conjoint(e) âgé(e)?";
            // 
            // textBoxForMyMother
            // 
            this.textBoxForMyMother.Location = new System.Drawing.Point(336, 136);
            this.textBoxForMyMother.Name = "textBoxForMyMother";
            this.textBoxForMyMother.Size = new System.Drawing.Size(72, 20);
            this.textBoxForMyMother.TabIndex = 14;
            this.textBoxForMyMother.Text = "0";
            this.textBoxForMyMother.Leave += new System.EventHandler(this.textBoxValidator);
            this.textBoxForMyMother.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textBoxKeyPressQC);
            this.textBoxForMyMother.TextChanged += new System.EventHandler(this.textBoxValChanged);
            // 
            // textBoxMyMotherFed
            // 
            this.textBoxMyMotherFed.Location = new System.Drawing.Point(336, 176);
            this.textBoxMyMotherFed.Name = "textBoxMyMotherFed";
            this.textBoxMyMotherFed.Size = new System.Drawing.Size(72, 20);
            this.textBoxMyMotherFed.TabIndex = 13;
            this.textBoxMyMotherFed.Text = "0";
            this.textBoxMyMotherFed.Leave += new System.EventHandler(this.textBoxValidator);
            this.textBoxMyMotherFed.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textBoxKeyPressQC);
            this.textBoxMyMotherFed.TextChanged += new System.EventHandler(this.textBoxValChanged);
            // 
            // label5
            // 
            this.label5.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.label5.ForeColor = System.Drawing.Color.Blue;
            this.label5.Location = new System.Drawing.Point(16, 176);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(312, 23);
            this.label5.TabIndex = 12;
            this.label5.Text = "Deduit";
            // 
            // label7
            // 
            this.label7.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.label7.ForeColor = System.Drawing.Color.Blue;
            this.label7.Location = new System.Drawing.Point(16, 96);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(320, 32);
            this.label7.TabIndex = 9;
            this.label7.Text = "EnMemo";
            // 
            // textBoxFamilyValue
            // 
            this.textBoxFamilyValue.Location = new System.Drawing.Point(336, 96);
            this.textBoxFamilyValue.Name = "textBoxFamilyValue";
            this.textBoxFamilyValue.Size = new System.Drawing.Size(72, 20);
            this.textBoxFamilyValue.TabIndex = 8;
            this.textBoxFamilyValue.Text = "0";
            this.textBoxFamilyValue.Leave += new System.EventHandler(this.textBoxValidator);
            this.textBoxFamilyValue.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textBoxKeyPressQC);
            this.textBoxFamilyValue.TextChanged += new System.EventHandler(this.textBoxValChanged);
            // 
            // textBoxFamilyProv
            // 
            this.textBoxFamilyProv.Location = new System.Drawing.Point(504, 216);
            this.textBoxFamilyProv.Name = "textBoxFamilyProv";
            this.textBoxFamilyProv.ReadOnly = true;
            this.textBoxFamilyProv.Size = new System.Drawing.Size(80, 20);
            this.textBoxFamilyProv.TabIndex = 7;
            this.textBoxFamilyProv.Text = "0";
            // 
            // label3
            // 
            this.label3.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.label3.ForeColor = System.Drawing.Color.Blue;
            this.label3.Location = new System.Drawing.Point(16, 216);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(288, 23);
            this.label3.TabIndex = 6;
            this.label3.Text = "Somme des recouvrements";
            // 
            // textBoxFamily
            // 
            this.textBoxFamily.Location = new System.Drawing.Point(336, 56);
            this.textBoxFamily.Name = "textBoxFamily";
            this.textBoxFamily.Size = new System.Drawing.Size(72, 20);
            this.textBoxFamily.TabIndex = 5;
            this.textBoxFamily.Text = "0";
            this.textBoxFamily.Leave += new System.EventHandler(this.textBoxValidator);
            this.textBoxFamily.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textBoxKeyPressQC);
            this.textBoxFamily.TextChanged += new System.EventHandler(this.textBoxValChanged);
            // 
            // label8
            // 
            this.label8.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.label8.ForeColor = System.Drawing.Color.Blue;
            this.label8.Location = new System.Drawing.Point(16, 64);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(312, 23);
            this.label8.TabIndex = 2;
            this.label8.Text = "Montant des dépenses payées à vos enfants en résidence?";
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.label10);
            this.groupBox2.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.groupBox2.Location = new System.Drawing.Point(16, 16);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(592, 56);
            this.groupBox2.TabIndex = 3;
            this.groupBox2.TabStop = false;
            // 
            // label10
            // 
            this.label10.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.label10.ForeColor = System.Drawing.Color.Blue;
            this.label10.Location = new System.Drawing.Point(8, 16);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(576, 32);
            this.label10.TabIndex = 3;
            this.label10.Text = "Si vous avez payé pour vous, votre conjoint(e) ou vos enfants des frais médicaux, tel que, tout outil de transfert, tout médic" +
                "ament oral, tout produit para pharmaceutique, services de médecins spécialistes ou non, l’optique, l’audition, l’orthodontie, les services de p" +
                "sychologues...";
            // 
            // okCancel1
            // 
            this.okCancel1.BackColor = System.Drawing.Color.DeepSkyBlue;
            this.okCancel1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.okCancel1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.okCancel1.Location = new System.Drawing.Point(0, 322);
            this.okCancel1.Name = "okCancel1";
            this.okCancel1.Size = new System.Drawing.Size(634, 46);
            this.okCancel1.TabIndex = 4;
            // 
            // DepMedicalExpenses
            // 
            this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
            this.BackColor = System.Drawing.SystemColors.Control;
            this.ClientSize = new System.Drawing.Size(634, 368);
            this.Controls.Add(this.okCancel1);
            this.Controls.Add(this.groupBox2);
            this.Controls.Add(this.groupBox1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.Name = "DepMedicalExpenses";
            this.ShowInTaskbar = false;
            this.Text = "Depenses médicales";
            this.TopMost = true;
            this.Load += new System.EventHandler(this.DepMedicalExpeses_Load);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.groupBox2.ResumeLayout(false);
            this.ResumeLayout(false);

        }
        #endregion
        
        #region Event handlers des depenses medicales
        /// <summary>
        /// Recomputes every row and both totals from all four input boxes, whichever box raised the
        /// event. The sender box is cleaned and checked first.
        /// </summary>
        private void textBoxValChanged(object sender, System.EventArgs e)
        {
            double val = 0,
                valFed = 0,
                newVal = 0,
                valPermit = 0,
                valPermitFed = 0;
            string decSep = System.Globalization.NumberFormatInfo.CurrentInfo.NumberDecimalSeparator;

            // Any exception is swallowed. Boxes written before the failure keep their new text,
            // and the later ones keep their old text.
            try
            {
                System.Windows.Forms.TextBox txtBox = sender as TextBox;
                // When sender is not a TextBox, including null, the handler returns without
                // writing any box.
                if (txtBox == null)
                    return;

                // Assigning Text raises TextChanged again whenever a space was removed. A nested
                // run of this handler then happens before this one continues.
                txtBox.Text = txtBox.Text.Replace(" ", "");
                double num;
                // When parsing fails, the box is reset to "0". That assignment raises TextChanged,
                // and the nested run recomputes the totals, so returning here still leaves the
                // totals current.
                if (!double.TryParse(txtBox.Text, out num))
                {
                    txtBox.Text = "0";
                    return;
                }

               
                // An empty box is skipped. It adds nothing to the totals, and its two read-only
                // boxes keep whatever text they had before.
                if (textBoxFamily.Text.Length != 0)
                {
                    newVal = getPropExpValue(textBoxFamily.Text);
                    
                    // The entry is capped at MedicalExpAtt. For example, if the cap were 1000, an
                    // entry of 1500 counts as 1000 and an entry of 400 counts as 400.
                    double val2 = (newVal <= TaxGlobalContants.MedicalExpAtt) ? newVal : TaxGlobalContants.MedicalExpAtt;
                    valPermitFed = val2;
                    valPermit = val2;

                    // Only the right-hand amount changes for 65 or older, using the
                    // MedicalExpONAtt cap. The left-hand amount keeps the MedicalExpAtt cap.
                    if (m65orOlder == true)
                        valPermitFed = (newVal <= TaxGlobalContants.MedicalExpONAtt) ? newVal : TaxGlobalContants.MedicalExpONAtt;

                    valFed += valPermitFed;
                    val += valPermit;
                    // The row's left-hand box, under the "Fed." label, receives valPermit. The
                    // right-hand box, under "Prov.", receives valPermitFed.
                    this.textBoxFamilyAtt.Text = valPermit.ToString();

                    // The decimal part is added only when the formatted number has no decimal separator,
                    // so a value that already shows one is left as is.
                    if (-1 == textBoxFamilyAtt.Text.IndexOf(decSep))
                        textBoxFamilyAtt.Text += decSep + "00";

                    this.textBoxFamilyVanAtt.Text = valPermitFed.ToString();
                    if (-1 == textBoxFamilyVanAtt.Text.IndexOf(decSep))
                        textBoxFamilyVanAtt.Text += decSep + "00";
                }
                // Same steps as the first row, with the MedicalExpVan and MedicalExpONVan caps.
                if (textBoxFamilyValue.Text.Length != 0)
                {
                    newVal = getPropExpValue(textBoxFamilyValue.Text);
                    
                    double val2 = (newVal <= TaxGlobalContants.MedicalExpVan) ? newVal : TaxGlobalContants.MedicalExpVan;
                    valPermitFed = val2;
                    valPermit = val2;
                    
                    if (m65orOlder == true)
                        valPermitFed = (newVal <= TaxGlobalContants.MedicalExpONVan) ? newVal : TaxGlobalContants.MedicalExpONVan;

                    valFed += valPermitFed;
                    val += valPermit;
                    this.textBoxMyMotherAtt.Text = valPermit.ToString();

                    if (-1 == textBoxMyMotherAtt.Text.IndexOf(decSep))
                        textBoxMyMotherAtt.Text += decSep + "00";

                    this.textBoxTheMotherVanAtt.Text = valPermitFed.ToString();
                    if (-1 == textBoxTheMotherVanAtt.Text.IndexOf(decSep))
                        textBoxTheMotherVanAtt.Text += decSep + "00";
                }
                // Same steps again, with the MedicalExpMov and MedicalExpONMov caps.
                if (textBoxForMyMother.Text.Length != 0)
                {
                    newVal = getPropExpValue(textBoxForMyMother.Text);
                    
                    double val2 = (newVal <= TaxGlobalContants.MedicalExpMov) ? newVal : TaxGlobalContants.MedicalExpMov;
                    valPermitFed = val2;
                    valPermit = val2;
                    
                    if (m65orOlder == true)
                        valPermitFed = (newVal <= TaxGlobalContants.MedicalExpONMov) ? newVal : TaxGlobalContants.MedicalExpONMov;

                    valFed += valPermitFed;
                    val += valPermit;
                    this.textBoxMyMotherMovAtt.Text = valPermit.ToString();

                    if (-1 == textBoxMyMotherMovAtt.Text.IndexOf(decSep))
                        textBoxMyMotherMovAtt.Text += decSep + "00";

                    this.textBoxTheMotherMovAtt.Text = valPermitFed.ToString();
                    if (-1 == textBoxTheMotherMovAtt.Text.IndexOf(decSep))
                        textBoxTheMotherMovAtt.Text += decSep + "00";

                }
                
                // This row has no cap and no age rule. Its value is added to both totals, and its
                // raw text is copied into both read-only boxes, so those boxes show it exactly as
                // typed.
                if (textBoxMyMotherFed.Text.Length != 0)
                {
                    newVal = getPropExpValue(textBoxMyMotherFed.Text);
                    
                    valFed += newVal;
                    val += newVal; 
                    this.textBoxMyMotherFedAtt.Text = this.textBoxMyMotherFed.Text;
                    this.textBoxMyMotherProv.Text = this.textBoxMyMotherFed.Text;
                }
                
                // Totals use the same formatting: 150 becomes "150,00" in a comma culture, while
                // 12.5 shows as "12,5" and is not padded to two digits.
                this.textBoxFamilyFed.Text = val.ToString();

                if (-1 == textBoxFamilyFed.Text.IndexOf(decSep))
                    textBoxFamilyFed.Text += decSep + "00";

                this.textBoxFamilyProv.Text = valFed.ToString();
                if (-1 == textBoxFamilyProv.Text.IndexOf(decSep))
                    textBoxFamilyProv.Text += decSep + "00";
            }
            catch (System.Exception)
            {
            }
        }

        /// <summary>
        /// Setting Handled to true drops the keystroke. A key reaches the box only when
        /// UtilityCtrl.IsAmount returns true for the current text and that key.
        /// </summary>
        private void textBoxKeyPressQC(object sender, System.Windows.Forms.KeyPressEventArgs e)
        {
            TextBox txtBox = sender as TextBox;
            if (txtBox == null)
                e.Handled = true;

            if (UtilityCtrl.IsAmount(txtBox.Text, e.KeyChar))
                e.Handled = false;
            else
                e.Handled = true;
        }

        /// <summary>
        /// When focus leaves a box, the box is normalized to an amount: empty text becomes "0,00",
        /// and a whole number such as 150 becomes "150,00", written with the current culture's
        /// decimal separator. This edit raises TextChanged, which recomputes the totals.
        /// </summary>
        private void textBoxValidator(object sender, System.EventArgs e)
        {

            TextBox txtBox = sender as TextBox;
            if (txtBox == null)
                return;

            if (txtBox.Text.Length == 0)
                txtBox.Text += "0";

            string decSep = System.Globalization.NumberFormatInfo.CurrentInfo.NumberDecimalSeparator;
            if (-1 == txtBox.Text.IndexOf(decSep))
                if (txtBox.Text.Length != 0)
                    txtBox.Text += decSep + "00";
        }
        
        /// <summary>
        /// In English mode the title and labels are replaced with English text. Otherwise the
        /// French text set by InitializeComponent stays. The change handler is then called with a
        /// null sender.
        /// </summary>
        private void DepMedicalExpeses_Load(object sender, EventArgs e)
        {
            if (ZenleRex.taxFormLanguage == global::ZenleRex.Graphics.TaxFormLanguage.English)
            {
                this.Text = "Medical Expenses";
                
                this.label8.Text = "Amount of expenses paid by your children residing with you";
                this.label6.Text = "Amount of expenses paid by your spouse aged 65 or more";
                this.label9.Text = "Prov.";
                this.label1.Text = "Fed.";
                this.label7.Text = "For memo";
                this.label5.Text = "Deducted";
                this.label3.Text = "Total of reimbursements";
                this.label10.Text = "If you paid some medical costs for you, your spouse or your children as dental care, medical care, hearing care or optometric care, medical products, medicines, psychologist's fees, etc. you may be eligible to medical tax credit.";
            }
            textBoxValChanged(null, null);
        }


        #endregion
    }
}
