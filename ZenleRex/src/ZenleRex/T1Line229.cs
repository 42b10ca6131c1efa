/*
 * Shows a read-only window of amounts taken from the tax engine and lets the user pick one of four
 * joint-election options. The constructor builds the controls and stores the engine. The Load
 * event, wired in InitializeComponent, switches several label texts to French when that language
 * is selected and then fills each text box. FormName turns the selected option into a code string.
 */
using System;
using System.Linq;
using System.Windows.Forms;

namespace ZenleRex
{
    public class T1Line229 : System.Windows.Forms.Form
    {
        /// <summary>
        /// Engine that Form_Load reads every amount from; it must be set before the form is shown,
        /// since Load uses it without a null check.
        /// </summary>
        private global::ZenleRex.TaxEngine.TaxEngineManager _taxEngine;
        public T1Line229(global::ZenleRex.TaxEngine.TaxEngineManager taxEngine)
        {
            // Controls must exist before anything touches them; Form_Load, wired in here, only
            // runs when the form is shown, after the engine below is stored.
            InitializeComponent();
            _taxEngine = taxEngine;
        }

        /// <summary>
        /// Disposes the designer container if one was created; the child controls are released by
        /// base.Dispose through the form's Controls collection.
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

        #region Windows Form Designer generated code
        private void InitializeComponent()
        {
            this.grpBox = new System.Windows.Forms.GroupBox();
            this.grpBox2 = new System.Windows.Forms.GroupBox();
            this.radCommonLaw = new System.Windows.Forms.RadioButton();
            this.CodeLab11a = new System.Windows.Forms.Label();
            this.txt11 = new System.Windows.Forms.TextBox();
            this.txt11a = new System.Windows.Forms.TextBox();
            this.radSepateResid = new System.Windows.Forms.RadioButton();
            this.lblFunc1140 = new System.Windows.Forms.Label();
            this.lblDivorcedSpouse = new System.Windows.Forms.Label();
            this.TxtF1BaseTaxPayable = new System.Windows.Forms.TextBox();
            this.TxtF1BaseNetIncome = new System.Windows.Forms.TextBox();
            this.CodeLab = new System.Windows.Forms.Label();
            this.CodeLab2 = new System.Windows.Forms.Label();
            this.CodeLab8 = new System.Windows.Forms.Label();
            this.TxtF1ChildTaxPayable = new System.Windows.Forms.TextBox();
            this.barOkCancel = new global::ZenleRex.OkCancel();
            this.grpBox1 = new System.Windows.Forms.GroupBox();
            this.grpBox5 = new System.Windows.Forms.GroupBox();
            this.txtChildSepId = new System.Windows.Forms.TextBox();
            this.TxtF1ChildNetIncome = new System.Windows.Forms.TextBox();
            this.radSeperatedSpouse = new System.Windows.Forms.RadioButton();
            this.radJudge = new System.Windows.Forms.RadioButton();
            this.grpBox.SuspendLayout();
            this.grpBox2.SuspendLayout();
            this.grpBox1.SuspendLayout();
            this.grpBox5.SuspendLayout();
            this.SuspendLayout();
            // 
            // grpBox
            // 
            this.grpBox.Controls.Add(this.grpBox5);
            this.grpBox.Controls.Add(this.grpBox2);
            this.grpBox.Controls.Add(this.grpBox1);
            this.grpBox.ForeColor = System.Drawing.Color.Blue;
            this.grpBox.Location = new System.Drawing.Point(16, 8);
            this.grpBox.Name = "grpBox";
            this.grpBox.Size = new System.Drawing.Size(656, 387);
            this.grpBox.TabIndex = 1;
            this.grpBox.TabStop = false;
            // 
            // grpBox2
            // 
            this.grpBox2.Controls.Add(this.radJudge);
            this.grpBox2.Controls.Add(this.TxtF1ChildNetIncome);
            this.grpBox2.Controls.Add(this.txtChildSepId);
            this.grpBox2.Controls.Add(this.radSeperatedSpouse);
            this.grpBox2.Controls.Add(this.radCommonLaw);
            this.grpBox2.Controls.Add(this.CodeLab11a);
            this.grpBox2.Controls.Add(this.txt11);
            this.grpBox2.Controls.Add(this.txt11a);
            this.grpBox2.Controls.Add(this.radSepateResid);
            this.grpBox2.Controls.Add(this.lblFunc1140);
            this.grpBox2.Controls.Add(this.lblDivorcedSpouse);
            this.grpBox2.Location = new System.Drawing.Point(8, 16);
            this.grpBox2.Name = "grpBox2";
            this.grpBox2.Size = new System.Drawing.Size(640, 191);
            this.grpBox2.TabIndex = 13;
            this.grpBox2.TabStop = false;
            // 
            // radCommonLaw
            // 
            this.radCommonLaw.Location = new System.Drawing.Point(312, 64);
            this.radCommonLaw.Name = "radCommonLaw";
            this.radCommonLaw.Size = new System.Drawing.Size(160, 24);
            this.radCommonLaw.TabIndex = 3;
            this.radCommonLaw.Text = "Common-Law partner";
            // 
            // CodeLab11a
            // 
            this.CodeLab11a.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.CodeLab11a.Location = new System.Drawing.Point(8, 64);
            this.CodeLab11a.Name = "CodeLab11a";
            this.CodeLab11a.Size = new System.Drawing.Size(352, 20);
            this.CodeLab11a.TabIndex = 1;
            this.CodeLab11a.Text = "Line 11a:  Did you make a joint election?  Select one only:";
            // 
            // txt11
            // 
            this.txt11.Location = new System.Drawing.Point(496, 111);
            this.txt11.Name = "txt11";
            this.txt11.ReadOnly = true;
            this.txt11.Size = new System.Drawing.Size(120, 20);
            this.txt11.TabIndex = 6;
            this.txt11.Text = "$";
            this.txt11.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // txt11a
            // 
            this.txt11a.Location = new System.Drawing.Point(496, 64);
            this.txt11a.Name = "txt11a";
            this.txt11a.ReadOnly = true;
            this.txt11a.Size = new System.Drawing.Size(120, 20);
            this.txt11a.TabIndex = 5;
            this.txt11a.Text = "$";
            this.txt11a.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // radSepateResid
            // 
            this.radSepateResid.Location = new System.Drawing.Point(312, 108);
            this.radSepateResid.Name = "radSepateResid";
            this.radSepateResid.Size = new System.Drawing.Size(160, 24);
            this.radSepateResid.TabIndex = 4;
            this.radSepateResid.Text = "Separate residence";
            // 
            // lblFunc1140
            // 
            this.lblFunc1140.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblFunc1140.Location = new System.Drawing.Point(8, 112);
            this.lblFunc1140.Name = "lblFunc1140";
            this.lblFunc1140.Size = new System.Drawing.Size(392, 20);
            this.lblFunc1140.TabIndex = 2;
            this.lblFunc1140.Text = "Line 14a for part-year marriage or common-law in 2014";
            // 
            // lblDivorcedSpouse
            // 
            this.lblDivorcedSpouse.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblDivorcedSpouse.Location = new System.Drawing.Point(8, 24);
            this.lblDivorcedSpouse.Name = "lblDivorcedSpouse";
            this.lblDivorcedSpouse.Size = new System.Drawing.Size(624, 48);
            this.lblDivorcedSpouse.TabIndex = 0;
            this.lblDivorcedSpouse.Text = "This is to complete a claim for an amount transferred from an individual\'s income" +
                ", or a transfer to an individual, as a UCCB or Working Income Tax Benefit payment" +
                " for the care of a child.";
            // 
            // TxtF1BaseTaxPayable
            // 
            this.TxtF1BaseTaxPayable.Location = new System.Drawing.Point(494, 61);
            this.TxtF1BaseTaxPayable.Name = "TxtF1BaseTaxPayable";
            this.TxtF1BaseTaxPayable.ReadOnly = true;
            this.TxtF1BaseTaxPayable.Size = new System.Drawing.Size(120, 20);
            this.TxtF1BaseTaxPayable.TabIndex = 12;
            this.TxtF1BaseTaxPayable.Text = "$";
            this.TxtF1BaseTaxPayable.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // TxtF1BaseNetIncome
            // 
            this.TxtF1BaseNetIncome.Location = new System.Drawing.Point(494, 16);
            this.TxtF1BaseNetIncome.Name = "TxtF1BaseNetIncome";
            this.TxtF1BaseNetIncome.ReadOnly = true;
            this.TxtF1BaseNetIncome.Size = new System.Drawing.Size(120, 20);
            this.TxtF1BaseNetIncome.TabIndex = 8;
            this.TxtF1BaseNetIncome.Text = "$";
            this.TxtF1BaseNetIncome.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // CodeLab
            // 
            this.CodeLab.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.CodeLab.Location = new System.Drawing.Point(6, 61);
            this.CodeLab.Name = "CodeLab";
            this.CodeLab.Size = new System.Drawing.Size(632, 20);
            this.CodeLab.TabIndex = 11;
            this.CodeLab.Text = "Line 23600 Net income (line 23600 of your spouse or common-law partner\'s return):";
            // 
            // CodeLab2
            // 
            this.CodeLab2.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.CodeLab2.Location = new System.Drawing.Point(6, 29);
            this.CodeLab2.Name = "CodeLab2";
            this.CodeLab2.Size = new System.Drawing.Size(632, 20);
            this.CodeLab2.TabIndex = 9;
            this.CodeLab2.Text = "Line 23400 Net income (line 23400 of your return):";
            // 
            // CodeLab8
            // 
            this.CodeLab8.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.CodeLab8.Location = new System.Drawing.Point(6, 16);
            this.CodeLab8.Name = "CodeLab8";
            this.CodeLab8.Size = new System.Drawing.Size(632, 20);
            this.CodeLab8.TabIndex = 10;
            this.CodeLab8.Text = "Transfer Amount Received";
            // 
            // TxtF1ChildTaxPayable
            // 
            this.TxtF1ChildTaxPayable.Location = new System.Drawing.Point(494, 29);
            this.TxtF1ChildTaxPayable.Name = "TxtF1ChildTaxPayable";
            this.TxtF1ChildTaxPayable.ReadOnly = true;
            this.TxtF1ChildTaxPayable.Size = new System.Drawing.Size(120, 20);
            this.TxtF1ChildTaxPayable.TabIndex = 7;
            this.TxtF1ChildTaxPayable.Text = "$";
            this.TxtF1ChildTaxPayable.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // barOkCancel
            // 
            this.barOkCancel.BackColor = System.Drawing.Color.DeepSkyBlue;
            this.barOkCancel.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.barOkCancel.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.barOkCancel.Location = new System.Drawing.Point(0, 401);
            this.barOkCancel.Name = "barOkCancel";
            this.barOkCancel.Size = new System.Drawing.Size(690, 46);
            this.barOkCancel.TabIndex = 2;
            // 
            // grpBox1
            // 
            this.grpBox1.Controls.Add(this.TxtF1BaseNetIncome);
            this.grpBox1.Controls.Add(this.CodeLab8);
            this.grpBox1.Location = new System.Drawing.Point(8, 319);
            this.grpBox1.Name = "grpBox1";
            this.grpBox1.Size = new System.Drawing.Size(640, 52);
            this.grpBox1.TabIndex = 14;
            this.grpBox1.TabStop = false;
            // 
            // grpBox5
            // 
            this.grpBox5.Controls.Add(this.TxtF1BaseTaxPayable);
            this.grpBox5.Controls.Add(this.TxtF1ChildTaxPayable);
            this.grpBox5.Controls.Add(this.CodeLab2);
            this.grpBox5.Controls.Add(this.CodeLab);
            this.grpBox5.Location = new System.Drawing.Point(8, 213);
            this.grpBox5.Name = "grpBox5";
            this.grpBox5.Size = new System.Drawing.Size(640, 100);
            this.grpBox5.TabIndex = 15;
            this.grpBox5.TabStop = false;
            // 
            // txtChildSepId
            // 
            this.txtChildSepId.Location = new System.Drawing.Point(496, 139);
            this.txtChildSepId.Name = "txtChildSepId";
            this.txtChildSepId.ReadOnly = true;
            this.txtChildSepId.Size = new System.Drawing.Size(120, 20);
            this.txtChildSepId.TabIndex = 8;
            this.txtChildSepId.Text = "$";
            this.txtChildSepId.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // TxtF1ChildNetIncome
            // 
            this.TxtF1ChildNetIncome.Location = new System.Drawing.Point(496, 165);
            this.TxtF1ChildNetIncome.Name = "TxtF1ChildNetIncome";
            this.TxtF1ChildNetIncome.ReadOnly = true;
            this.TxtF1ChildNetIncome.Size = new System.Drawing.Size(120, 20);
            this.TxtF1ChildNetIncome.TabIndex = 9;
            this.TxtF1ChildNetIncome.Text = "$";
            this.TxtF1ChildNetIncome.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // radSeperatedSpouse
            // 
            this.radSeperatedSpouse.Location = new System.Drawing.Point(312, 135);
            this.radSeperatedSpouse.Name = "radSeperatedSpouse";
            this.radSeperatedSpouse.Size = new System.Drawing.Size(160, 24);
            this.radSeperatedSpouse.TabIndex = 7;
            this.radSeperatedSpouse.Text = "Separated spouse";
            // 
            // radJudge
            // 
            this.radJudge.Location = new System.Drawing.Point(312, 161);
            this.radJudge.Name = "radJudge";
            this.radJudge.Size = new System.Drawing.Size(160, 24);
            this.radJudge.TabIndex = 10;
            this.radJudge.Text = "Judge order";
            // 
            // T1Line229
            // 
            this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
            this.BackColor = System.Drawing.SystemColors.Control;
            this.ClientSize = new System.Drawing.Size(690, 447);
            this.Controls.Add(this.barOkCancel);
            this.Controls.Add(this.grpBox);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.Name = "T1Line229";
            this.ShowInTaskbar = false;
            this.Text = "Tax Calculation for Determining Lines XXXX and XXXX";
            this.TopMost = true;
            this.Load += new System.EventHandler(this.Form_Load);
            this.grpBox.ResumeLayout(false);
            this.grpBox2.ResumeLayout(false);
            this.grpBox2.PerformLayout();
            this.grpBox1.ResumeLayout(false);
            this.grpBox1.PerformLayout();
            this.grpBox5.ResumeLayout(false);
            this.grpBox5.PerformLayout();
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.GroupBox grpBox; private System.Windows.Forms.GroupBox grpBox2; private System.Windows.Forms.RadioButton radCommonLaw; private System.Windows.Forms.Label CodeLab11a; private System.Windows.Forms.TextBox txt11; private System.Windows.Forms.TextBox txt11a; private System.Windows.Forms.RadioButton radSepateResid; private System.Windows.Forms.Label lblFunc1140; private System.Windows.Forms.Label lblDivorcedSpouse; private System.Windows.Forms.TextBox TxtF1BaseTaxPayable; private System.Windows.Forms.TextBox TxtF1BaseNetIncome; private System.Windows.Forms.Label CodeLab8; private System.Windows.Forms.Label CodeLab2; private OkCancel barOkCancel; private System.Windows.Forms.Label CodeLab; private System.Windows.Forms.TextBox TxtF1ChildTaxPayable; private System.Windows.Forms.GroupBox grpBox1; private System.Windows.Forms.TextBox TxtF1ChildNetIncome; private System.Windows.Forms.GroupBox grpBox5; private System.Windows.Forms.TextBox txtChildSepId; private System.Windows.Forms.RadioButton radJudge; private System.Windows.Forms.RadioButton radSeperatedSpouse; private System.ComponentModel.Container components = null;
        #endregion

        public string FormName
        {
            get
            {
                // All four radio buttons sit in grpBox2, so WinForms keeps at most one checked;
                // the checks run in this order, e.g. Separate residence checked gives 229.1.2.
                if (radCommonLaw.Checked)
                    return @"229.1.1";
                if (radSepateResid.Checked)
                    return @"229.1.2";
                if (radSeperatedSpouse.Checked)
                    return @"229.1.3";
                if(radJudge.Checked)
                    return @"229.1.4";
                // With no option selected the result is an empty string, not null.
                return "";
            }
        }

        private void Form_Load(object sender, EventArgs e)
        {
            // Only the texts listed here are replaced; every other control keeps the text set in
            // InitializeComponent.
            if (global::ZenleRex.ZenleRex.taxFormLanguage == global::ZenleRex.Graphics.TaxFormLanguage.French)
            {
                this.lblDivorcedSpouse.Text = "Cette formule permet de remplir une demande relative à une somme transférée du revenu d’une autre personne ou à un transfert vers une personne à titre de PUGE ou de PFRT en dédommagement de frais de garde d’enfant.";
                this.CodeLab11a.Text = "Ligne 11a :  Avez-vous fait un choix conjoint?  Cochez-en une seule :";
                this.lblFunc1140.Text = "Ligne 14a pour un mariage ou une union de fait en cours d’année en 2014";
                this.radCommonLaw.Text = "Conjoint de fait";
                this.radSepateResid.Text = "Chacun sa résidence";
                this.Text = "Calcul de l’impôt pour déterminer les ligne XXXX et XXXX";
                this.CodeLab2.Text = "Ligne 23400\tRevenu net (ligne 23400 de votre déclaration):";
                this.CodeLab.Text = "Ligne 23600\tRevenu net (ligne 23600 du conjoint ou du conjoint de fait):";
                this.CodeLab8.Text = "Transfer Amount Received";
            }
            // AmountToString formats each engine value for display, replacing the "$" text each
            // box got at design time.
            txt11a.Text = UtilityCtrl.AmountToString(_taxEngine.GetValue("NE34-H432-F2", "84"));
            // txt11, txtChildSepId and TxtF1ChildNetIncome show entries 0, 1 and 2 of the same
            // TF1BaseNetIncome value.
            txt11.Text = UtilityCtrl.AmountToString(_taxEngine.GetValue("H32-H36-8","TF1BaseNetIncome", 0));
            txtChildSepId.Text = UtilityCtrl.AmountToString(_taxEngine.GetValue("H32-H36-8","TF1BaseNetIncome", 1));
            TxtF1ChildNetIncome.Text = UtilityCtrl.AmountToString(_taxEngine.GetValue("H32-H36-8","TF1BaseNetIncome", 2));
            // These two use GetMultiValue rather than GetValue; here and below, the key read, not
            // the box name, decides the amount shown, e.g. TxtF1BaseNetIncome shows
            // TF1ChildNetIncome.
            TxtF1ChildTaxPayable.Text = UtilityCtrl.AmountToString(_taxEngine.GetMultiValue("H32-H36-8","TF1ChildTaxPayable"));
            TxtF1BaseTaxPayable.Text = UtilityCtrl.AmountToString(_taxEngine.GetMultiValue("H32-H36-8","TF1BaseTaxPayable"));
            TxtF1BaseNetIncome.Text = UtilityCtrl.AmountToString(_taxEngine.GetValue("H32-H36-8", "TF1ChildNetIncome"));
        }
    }
}
