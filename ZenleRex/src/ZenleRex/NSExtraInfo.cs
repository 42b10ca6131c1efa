/*
 * A user control that edits two values in the tax engine's InfoContext: the spouse answer and the
 * amount paid as estimated tax. The constructor reads both values from the engine into the check
 * box and text box. The CheckedChanged and TextChanged handlers then write each change straight
 * back, so the engine always holds what the controls show. Because the handlers are attached in
 * InitializeComponent before the values are loaded, loading can itself trigger a write-back. Key
 * presses in the amount box are filtered through UtilityCtrl.IsAmount.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

using ZenleRex.TaxEngine;

namespace ZenleRex
{
    public class NSExtraInfo : System.Windows.Forms.UserControl
    {

        /// <summary>
        /// The shared engine that supplies the starting values and receives every edit.
        /// </summary>
        TaxEngineManager engineMgr;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.CheckBox checkNoSpouse;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.TextBox paidForFTB;
        private System.Windows.Forms.Label label2;
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.Container components = null;

        public NSExtraInfo(TaxEngineManager engineMgr)
        {
            InitializeComponent();

            this.engineMgr = engineMgr;

            // Handlers are already attached here, so a change to Checked or Text raises the
            // matching event and writes the loaded value back to the engine.
            this.checkNoSpouse.Checked = engineMgr.GetData(DataID.InfoContext, DataID.MasterSpouseNOEXPRESSIONData).Equals(DataID.YesString);				
            this.paidForFTB.Text = engineMgr.GetData(DataID.InfoContext, DataID.ASMINCOMETRMTAXESMAMT).ToString();				

            // For an unmarried filer the box is disabled but keeps whatever value was loaded.
            if (engineMgr.IsMaried == false)
                this.checkNoSpouse.Enabled = false;
            else
            {
                // Checking the box here also stores YesString through
                // checkNoSpouse_CheckedChanged, so the default becomes a stored answer.
                if (this.checkNoSpouse.Checked == false)
                {
                    // no answer stored for the spouse yet, so default to checked
                    if (engineMgr.GetString(DataID.InfoContext, DataID.MasterSpouseNOEXPRESSIONData).Length == 0)
                        this.checkNoSpouse.Checked = true;
                }
            }

            // translate extraInfo
            TranslateText();
        }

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

        #region Component Designer generated code
        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.label2 = new System.Windows.Forms.Label();
            this.checkNoSpouse = new System.Windows.Forms.CheckBox();
            this.label3 = new System.Windows.Forms.Label();
            this.paidForFTB = new System.Windows.Forms.TextBox();
            this.label4 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.groupBox1.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.label2);
            this.groupBox1.Controls.Add(this.checkNoSpouse);
            this.groupBox1.Controls.Add(this.label3);
            this.groupBox1.Controls.Add(this.paidForFTB);
            this.groupBox1.Controls.Add(this.label4);
            this.groupBox1.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.groupBox1.ForeColor = System.Drawing.Color.Blue;
            this.groupBox1.Location = new System.Drawing.Point(16, 64);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(584, 127);
            this.groupBox1.TabIndex = 0;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Amount paid for your 2007 California Franchise Tax Board (FTB) Estimated Tax";
            // 
            // label2
            // 
            this.label2.Location = new System.Drawing.Point(16, 88);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(408, 24);
            this.label2.TabIndex = 7;
            this.label2.Text = "and No, I did not file 2007 Federal Form 1040 or 1040NR or Schedule NEC (1040)";
            // 
            // checkNoSpouse
            // 
            this.checkNoSpouse.Location = new System.Drawing.Point(440, 24);
            this.checkNoSpouse.Name = "checkNoSpouse";
            this.checkNoSpouse.Size = new System.Drawing.Size(16, 24);
            this.checkNoSpouse.TabIndex = 6;
            this.checkNoSpouse.CheckedChanged += new System.EventHandler(this.checkNoSpouse_CheckedChanged);
            // 
            // label3
            // 
            this.label3.Location = new System.Drawing.Point(16, 32);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(416, 23);
            this.label3.TabIndex = 4;
            this.label3.Text = "Was your spouse a resident of California for all of 2007?";
            // 
            // paidForFTB
            // 
            this.paidForFTB.Location = new System.Drawing.Point(440, 64);
            this.paidForFTB.Name = "paidForFTB";
            this.paidForFTB.Size = new System.Drawing.Size(100, 22);
            this.paidForFTB.TabIndex = 3;
            this.paidForFTB.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.paidForFTB_KeyPress);
            this.paidForFTB.TextChanged += new System.EventHandler(this.paidForFTB_TextChanged);
            // 
            // label4
            // 
            this.label4.Location = new System.Drawing.Point(16, 64);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(408, 24);
            this.label4.TabIndex = 2;
            this.label4.Text = "taxes?";
            // 
            // label1
            // 
            this.label1.Font = new System.Drawing.Font("Microsoft Sans Serif", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.label1.ForeColor = System.Drawing.Color.Blue;
            this.label1.Location = new System.Drawing.Point(24, 16);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(568, 56);
            this.label1.TabIndex = 8;
            this.label1.Text = "Before you calculate your California State tax, please enter the amount you paid" +
                " to the Franchise Tax Board for your California Estimated Tax";
            // 
            // NSExtraInfo
            // 
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.label1);
            this.Name = "NSExtraInfo";
            this.Size = new System.Drawing.Size(616, 416);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.ResumeLayout(false);

        }
        #endregion

        private void paidForFTB_KeyPress(
            object sender, 
            System.Windows.Forms.KeyPressEventArgs e)
        {
            TextBox	box = sender as TextBox;
            if (box == null)
                return;

            // IsAmount judges the typed character against the current text, and setting Handled to
            // true discards the key.
            if (UtilityCtrl.IsAmount(box.Text, e.KeyChar))
                e.Handled = false;
            else
                e.Handled = true;
        }

        private void checkNoSpouse_CheckedChanged(object sender, System.EventArgs e)
        {
            // After any toggle the stored answer is YesString or NoString and is never left empty.
            if (this.checkNoSpouse.Checked)
                engineMgr.SetData(DataID.InfoContext, DataID.MasterSpouseNOEXPRESSIONData, DataID.YesString);
            else
                engineMgr.SetData(DataID.InfoContext, DataID.MasterSpouseNOEXPRESSIONData, DataID.NoString);
        }

        private void paidForFTB_TextChanged(object sender, System.EventArgs e)
        {
            double amount;
            // Text that is empty or does not parse is stored as 0. For example, "12.5" stores
            // 12.5, while "" or "abc" stores 0d.
            if (this.paidForFTB.Text.Length != 0 && double.TryParse(this.paidForFTB.Text, out amount))
                engineMgr.SetData(DataID.InfoContext, DataID.ASMINCOMETRMTAXESMAMT, amount);
            else
                engineMgr.SetData(DataID.InfoContext, DataID.ASMINCOMETRMTAXESMAMT, 0d);
        }
        private void TranslateText()
        {
            // The method returns at once for English; every other language reassigns the group box
            // and four label texts.
            if (ZenleRex.taxFormLanguage == global::ZenleRex.Graphics.TaxFormLanguage.English)
                return;

            this.groupBox1.Text = "Amount paid for your 2007 California Franchise Tax Board (FTB) Estimated Tax";
            label3.Text = "Was your spouse a resident of California for all of 2007?";
            this.label4.Text = "taxes?";
            this.label2.Text = "and No, I did not file 2007 Federal Form 1040 or 1040NR or Schedule NEC (1040)";            
            label1.Text = "Before you calculate your California State tax, please enter the amount you paid" +
                " to the Franchise Tax Board for your California Estimated Tax";
        }
    }
}
