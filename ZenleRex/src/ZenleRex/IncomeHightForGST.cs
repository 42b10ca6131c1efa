/*
 * A Windows Forms panel that asks whether a notice will be submitted, and a static test deciding
 * whether the panel applies at all. IncomeTooHighApplies reads values through TaxEngineManager,
 * counts young dependants with CalculateOfDependency, and compares two summed income values
 * against a threshold picked by marital status and dependant count. On Load the control writes
 * explanatory text containing that same count. The Yes/No radio buttons write "Y" or "N" to
 * D.GSTQuestions.IsGst and raise SelectionMade. The engine manager must be supplied, by
 * constructor or the TaxEngine setter, before the control loads or a button is chosen.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using ZenleRex.TaxEngine;

namespace ZenleRex
{
    public class IncomeHightForGST : System.Windows.Forms.UserControl
    {
        public delegate void ProcessSelectionMadeHandler(object sender);
        private TaxEngineManager engineMgr;
        private GroupBox gstBox;
        private RichTextBox rtbGstExplain;
        private RadioButton rbtnConfirmYes;
        private RadioButton rbtnConfirmNo;
        private Label lblConfirm;
        private GroupBox gbConfirim;
        private System.ComponentModel.Container components = null;
        /// <summary>
        /// Backing delegate for SelectionMade; null while no handler is attached, which is why both
        /// radio handlers test it before invoking.
        /// </summary>
        private ProcessSelectionMadeHandler SelectionMadeEvent;
        public event ProcessSelectionMadeHandler SelectionMade
        {
            // Lock-free subscribe: the combined delegate is stored only if the field still holds
            // the value read at the start of the pass, otherwise the loop rereads and retries, so
            // concurrent adds are never lost.
            add
            {
                ProcessSelectionMadeHandler currentAdd;
                ProcessSelectionMadeHandler determiningAdd;
                do
                {
                    currentAdd = SelectionMadeEvent;
                    determiningAdd = System.Threading.Interlocked.CompareExchange(ref SelectionMadeEvent, (ProcessSelectionMadeHandler)
                        Delegate.Combine(currentAdd, value), currentAdd);
                }
                while (determiningAdd != currentAdd);
            }
            // Mirror of add: Delegate.Remove is applied to a snapshot and written back by
            // compare-exchange, retrying until no other thread changed the field in between.
            remove
            {
                ProcessSelectionMadeHandler currentRemove;
                ProcessSelectionMadeHandler determiningRemove;
                do
                {
                    currentRemove = SelectionMadeEvent;
                    determiningRemove = System.Threading.Interlocked.CompareExchange(ref SelectionMadeEvent, (ProcessSelectionMadeHandler)
                        Delegate.Remove(currentRemove, value), currentRemove);
                }
                while (determiningRemove != currentRemove);
            }
        }

        public IncomeHightForGST()
        {
            // This call is required by the Windows.Forms Designer.
            InitializeComponent();
        }
        /// <summary>
        /// Preferred constructor; the parameterless one leaves engineMgr null, so DrawGstText draws
        /// nothing until TaxEngine is set before Load.
        /// </summary>
        public IncomeHightForGST(TaxEngineManager engineMgr)
        {
            // This call is required by the Windows.Forms Designer.
            InitializeComponent();

            this.engineMgr = engineMgr;
        }
        /// <summary>
        /// Clean up any resources being used.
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

        #region Component Designer generated code
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.gstBox = new System.Windows.Forms.GroupBox();
            this.gbConfirim = new System.Windows.Forms.GroupBox();
            this.rbtnConfirmYes = new System.Windows.Forms.RadioButton();
            this.rbtnConfirmNo = new System.Windows.Forms.RadioButton();
            this.lblConfirm = new System.Windows.Forms.Label();
            this.rtbGstExplain = new System.Windows.Forms.RichTextBox();
            this.gstBox.SuspendLayout();
            this.gbConfirim.SuspendLayout();
            this.SuspendLayout();
            // 
            // gstBox
            // 
            this.gstBox.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.gstBox.Controls.Add(this.gbConfirim);
            this.gstBox.Controls.Add(this.rtbGstExplain);
            this.gstBox.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.gstBox.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.gstBox.ForeColor = System.Drawing.Color.Blue;
            this.gstBox.Location = new System.Drawing.Point(3, 3);
            this.gstBox.Name = "gstBox";
            this.gstBox.Size = new System.Drawing.Size(625, 403);
            this.gstBox.TabIndex = 3;
            this.gstBox.TabStop = false;
            this.gstBox.Text = "通知用紙";
            // 
            // gbConfirim
            // 
            this.gbConfirim.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
            this.gbConfirim.Controls.Add(this.rbtnConfirmYes);
            this.gbConfirim.Controls.Add(this.rbtnConfirmNo);
            this.gbConfirim.Controls.Add(this.lblConfirm);
            this.gbConfirim.Location = new System.Drawing.Point(6, 281);
            this.gbConfirim.Name = "gbConfirim";
            this.gbConfirim.Size = new System.Drawing.Size(613, 105);
            this.gbConfirim.TabIndex = 4;
            this.gbConfirim.TabStop = false;
            // 
            // rbtnConfirmYes
            // 
            this.rbtnConfirmYes.AutoSize = true;
            this.rbtnConfirmYes.Location = new System.Drawing.Point(47, 42);
            this.rbtnConfirmYes.Name = "rbtnConfirmYes";
            this.rbtnConfirmYes.Size = new System.Drawing.Size(298, 20);
            this.rbtnConfirmYes.TabIndex = 2;
            this.rbtnConfirmYes.TabStop = true;
            this.rbtnConfirmYes.Text = "はい、国外居住制限通知用紙を提出いたします";
            this.rbtnConfirmYes.UseVisualStyleBackColor = true;
            this.rbtnConfirmYes.CheckedChanged += new System.EventHandler(this.rbtnConfirmYes_CheckedChanged);
            // 
            // rbtnConfirmNo
            // 
            this.rbtnConfirmNo.AutoSize = true;
            this.rbtnConfirmNo.Location = new System.Drawing.Point(47, 68);
            this.rbtnConfirmNo.Name = "rbtnConfirmNo";
            this.rbtnConfirmNo.Size = new System.Drawing.Size(180, 20);
            this.rbtnConfirmNo.TabIndex = 3;
            this.rbtnConfirmNo.TabStop = true;
            this.rbtnConfirmNo.Text = "いいえ、提出しない";
            this.rbtnConfirmNo.UseVisualStyleBackColor = true;
            this.rbtnConfirmNo.CheckedChanged += new System.EventHandler(this.rbtnConfirmNo_CheckedChanged);
            // 
            // lblConfirm
            // 
            this.lblConfirm.AutoSize = true;
            this.lblConfirm.Location = new System.Drawing.Point(8, 23);
            this.lblConfirm.Name = "lblConfirm";
            this.lblConfirm.Size = new System.Drawing.Size(166, 16);
            this.lblConfirm.TabIndex = 1;
            this.lblConfirm.Text = "提出のご確認をおねがいします";
            // 
            // rtbGstExplain
            // 
            this.rtbGstExplain.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)));
            this.rtbGstExplain.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.rtbGstExplain.Location = new System.Drawing.Point(6, 22);
            this.rtbGstExplain.Name = "rtbGstExplain";
            this.rtbGstExplain.Size = new System.Drawing.Size(613, 253);
            this.rtbGstExplain.TabIndex = 0;
            this.rtbGstExplain.Text = "";
            // 
            // IncomeHightForGST
            // 
            this.Controls.Add(this.gstBox);
            this.Name = "IncomeHightForGST";
            this.Size = new System.Drawing.Size(631, 409);
            this.Load += new System.EventHandler(this.IncomeHightForGST_Load);
            this.gstBox.ResumeLayout(false);
            this.gbConfirim.ResumeLayout(false);
            this.gbConfirim.PerformLayout();
            this.ResumeLayout(false);

        }
        #endregion

        /// <summary>
        /// Write-only, so a designer-created instance can receive its manager after construction.
        /// </summary>
        public TaxEngineManager TaxEngine
        {
            set { engineMgr = value; }
        }

        /// <summary>
        /// Counts Dependant rows whose dob is an eight-character string beginning with a four-digit
        /// year and where TAX_YEAR minus that year is 19 or less; rows with a null or differently
        /// sized dob are skipped. A missing table gives 0, and a non-numeric year makes
        /// Convert.ToInt32 throw.
        /// </summary>
        private static int CalculateOfDependency(TaxEngineManager engineMgr)
        {
            int count = 0;
            DataTable table = engineMgr.FindTable("Dependant");
            if (table == null)
                return 0;
            foreach (DataRow row in table.Rows)
            {
                TaxDataRep.DependantRow t = row as TaxDataRep.DependantRow;
                if (!t.IsdobNull())
                {
                    if (t.dob.Length == 8)
                    {
                        int year = Convert.ToInt32(t.dob.Substring(0, 4));
                        if (TaxEngineManager.TAX_YEAR - year <= 19)
                            count++;
                    }
                }
            }
            return count;
            
        }

        /// <summary>
        /// Returns true only when IsGst is "Y", fewer than five dependants are counted, and
        /// WorkMoneyIncome plus EarningsOperatingProfit exceeds the base amount plus finIncome plus
        /// 1000.
        /// </summary>
        public static bool IncomeTooHighApplies(TaxEngineManager taxEngine)
        {
            if (!(taxEngine.GetData("D.GSTQuestions", "IsGst").Equals("Y")))
                return false;

            int depCount = CalculateOfDependency(taxEngine);
            // Five or more dependants end the test here, so the switches below only see 0 to 4 and
            // their default cases are never reached.
            if (depCount >= 5)
                return false;

            double salaryIncome = taxEngine.GetValue("Income.IncomeData", "WorkMoneyIncome") + taxEngine.GetValue("D.GSTQuestions", "EarningsOperatingProfit");
            // finIncome is FinanceIncome plus EarningsCrossProfit, minus OtherLossNotApplicable
            // and MiscellaneousTaxableIncome; it can be negative, which lowers the threshold.
            double finIncome = taxEngine.GetValue("SaikinZatsu.FIncDeductionData", "FinanceIncome") + taxEngine.GetValue("D.GSTQuestions", "EarningsCrossProfit") 
                - (taxEngine.GetValue("D.GSTQuestions", "OtherLossNotApplicable") + taxEngine.GetValue("Income.IncomeData", "MiscellaneousTaxableIncome"));
            double f = 1000;
            double baseNumber=0;
            if (taxEngine.IsMaried)
            {
                switch (depCount)
                {
                    case 0:
                        baseNumber = 41204;
                        break;
                    case 1:
                        baseNumber = 43744;
                        break;
                    case 2:
                        baseNumber = 46284;
                        break;
                    case 3:
                        baseNumber = 48824;
                        break;
                    case 4:
                        baseNumber = 51364;
                        break;
                    default:
                        break;
                }
            }
            else
            {
                // Only the zero-dependant amount differs from the married table; counts 1 to 4 use
                // identical amounts in both branches.
                switch (depCount)
                {
                    case 0:
                        baseNumber = 38904;
                        break;
                    case 1:
                        baseNumber = 43744;
                        break;
                    case 2:
                        baseNumber = 46284;
                        break;
                    case 3:
                        baseNumber = 48824;
                        break;
                    case 4:
                        baseNumber = 51364;
                        break;
                    default:
                        break;
                }
            }
            // Example: married with 2 dependants and finIncome 2000 gives 46284 + 2000 + 1000 =
            // 49284, so salaryIncome 50000 returns true and 49284 returns false, since the
            // comparison is strict.
            baseNumber = baseNumber + finIncome + f;
            if (salaryIncome > baseNumber)
                return true;
            else
                return false;
            
        }

        /// <summary>
        /// Builds rich text by repeatedly setting SelectionFont and then SelectedText; each
        /// assignment inserts at the caret, so the pieces appear in call order, each in the font
        /// set just before it.
        /// </summary>
        private void DrawGstText()
        {
            if (engineMgr == null)
                return;

            int dependCount = CalculateOfDependency(engineMgr);
            // The French setting keeps the designer captions and writes the Japanese explanation;
            // any other setting first overwrites the group, label and radio captions with English
            // ones.
            if (ZenleRex.taxFormLanguage == global::ZenleRex.Graphics.TaxFormLanguage.French)
            {
                
                rtbGstExplain.SelectionFont = new Font("Arial", 10);
                rtbGstExplain.SelectedText = "国外居住の制限が適用されます。";
                rtbGstExplain.SelectionFont = new Font("Arial", 10);
                rtbGstExplain.SelectedText = "あなたは年19歳以上にならない15歳未満の扶養家族を ";
                rtbGstExplain.SelectionFont = new Font("Arial", 10, FontStyle.Bold | FontStyle.Italic | FontStyle.Underline);
                // The count is phrased three ways, 0, 1 and any other value, and is written bold,
                // italic and underlined to stand out from the surrounding sentence.
                if (dependCount == 0)
                    rtbGstExplain.SelectedText = ("１人も");
                else if (dependCount == 1)
                    rtbGstExplain.SelectedText = (Convert.ToString(dependCount) + "人(一人)");
                else
                    rtbGstExplain.SelectedText = (Convert.ToString(dependCount) + "人");
                rtbGstExplain.SelectedText = "持てあそんでいます";
                rtbGstExplain.SelectionFont = new Font("Arial", 10);
                rtbGstExplain.SelectedText = "ので、";
                rtbGstExplain.SelectionFont = new Font("Arial", 10, FontStyle.Bold);
                rtbGstExplain.SelectedText = "あなたは国外居住制限通知用紙を提出なければいけません。";
            }
            else
            {

                gstBox.Text = "Tax Engine";
                rbtnConfirmYes.Text = "Yes, I will submit your I-tax.";
                rbtnConfirmNo.Text = "No, I will not submit your I-tax.";
                lblConfirm.Text = "24Tax Service question";
                rtbGstExplain.SelectionFont = new Font("Arial", 10);
                rtbGstExplain.SelectedText = "Restrictive condition on coming and going appliance immensity.";
                rtbGstExplain.SelectionFont = new Font("Arial", 10);
                rtbGstExplain.SelectedText = "You have depending on family who doesn't fill 15 years old from 19 years old. ";
                rtbGstExplain.SelectionFont = new Font("Arial", 10, FontStyle.Bold | FontStyle.Italic | FontStyle.Underline);
                if (dependCount == 0)
                    rtbGstExplain.SelectedText = ("zero of");
                else if (dependCount == 1)
                    rtbGstExplain.SelectedText = (Convert.ToString(dependCount) + "(one)");
                else
                    rtbGstExplain.SelectedText = (Convert.ToString(dependCount));
                rtbGstExplain.SelectedText = " persons";
                rtbGstExplain.SelectionFont = new Font("Arial", 10);
                rtbGstExplain.SelectedText = "and ";
                rtbGstExplain.SelectionFont = new Font("Arial", 10, FontStyle.Bold);
                rtbGstExplain.SelectedText = "you should submitted a sheet for restrictions of living abroad.";



            }
            

        }

        /// <summary>
        /// CheckedChanged fires on both the button being checked and the one being cleared, so the
        /// Checked guard makes only the newly selected button act.
        /// </summary>
        private void rbtnConfirmYes_CheckedChanged(object sender, EventArgs e)
        {
            if (!rbtnConfirmYes.Checked)
                return;
            engineMgr.SetData("D.GSTQuestions", "IsGst", 0, "Y");
            if (SelectionMadeEvent != null)
                SelectionMadeEvent(this);
        }

        private void rbtnConfirmNo_CheckedChanged(object sender, EventArgs e)
        {
            if (!rbtnConfirmNo.Checked)
                return;
            // The stored "N" and the SelectionMade notification come before the modal message box,
            // so subscribers react before the user dismisses the warning.
            engineMgr.SetData("D.GSTQuestions", "IsGst", 0, "N");
            if (SelectionMadeEvent != null)
                SelectionMadeEvent(this);
            string gstWarn;
            string gstTitle;
            
            if (ZenleRex.taxFormLanguage == global::ZenleRex.Graphics.TaxFormLanguage.French)
            {
                gstTitle = "国外居住制限通知用紙";
                gstWarn = "国外居住の制限が適用されるため、あなたは通知用紙を提出なければいけません。";
            }
            else
            {
                gstTitle = "GST Submit Warning";
                gstWarn = "Due to Prohibition of living overseas, you must submit the notice.";

            }
            MessageBox.Show(gstWarn, gstTitle, MessageBoxButtons.OK, MessageBoxIcon.Information);

        }

        /// <summary>
        /// Text is drawn once per Load, so the dependant count reflects the data at that moment and
        /// is not refreshed later.
        /// </summary>
        private void IncomeHightForGST_Load(object sender, EventArgs e)
        {
            DrawGstText();
        }

        /// <summary>
        /// Clearing both buttons raises CheckedChanged, but each handler returns at its Checked
        /// guard, so no value is written and SelectionMade is not raised.
        /// </summary>
        public void ReSet()
        {
            rbtnConfirmYes.Checked = rbtnConfirmNo.Checked = false;
        }


    }
}
