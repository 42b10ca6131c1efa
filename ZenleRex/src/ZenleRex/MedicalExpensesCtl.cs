/*
 * Runs a WinForms panel where the user enters four medical-expense amounts for a tax return. For
 * each amount it shows a federally capped figure and a provincial figure, and the provincial
 * figure uses different caps when isOntario is set. On construction it loads the saved inputs and
 * a supplement value from TaxEngineManager. Each edit re-runs TextBoxChanged, which rebuilds both
 * columns and their totals, while the key and focus handlers filter typing and format fields on
 * leave. commit writes the non-empty inputs back to the engine's medical expense table with
 * notifications muted, then refreshes that table.
 */
namespace ZenleRex {
    using global::ZenleRex.TaxEngine;
    using System;
    using System.Windows.Forms;
    using System.Drawing;
    using System.Data;
    using System.Resources;
    
    public class MedicalExpensesCtl : System.Windows.Forms.UserControl {
        /// <summary>
        /// Source of the saved inputs, the province field and the T7ATTEST supplement; commit also
        /// writes back through it.
        /// </summary>
        private TaxEngineManager engine;
        /// <summary>
        /// Set once in the constructor and read by TextBoxChanged to choose which caps apply to the
        /// provincial column.
        /// </summary>
        private bool isOntario;
        /// <summary>
        /// Holds the editable inputs with their result pairs: textBox219 feeds 214/215, textBox217
        /// feeds 216/209, textBox211 feeds 210/226, textBox212 feeds 227/228. 237/236 show the
        /// supplement, and 213/218 show the federal and provincial totals.
        /// </summary>
        private System.Windows.Forms.GroupBox groupBox15;
        private System.Windows.Forms.Label label148;
        private System.Windows.Forms.Label label150;
        private System.Windows.Forms.TextBox textBox211;
        private System.Windows.Forms.TextBox textBox212;
        private System.Windows.Forms.Label label161;
        private System.Windows.Forms.Label label163;
        private System.Windows.Forms.TextBox textBox217;
        private System.Windows.Forms.TextBox textBox218;
        private System.Windows.Forms.TextBox textBox219;
        private System.Windows.Forms.Label lable151;
        private System.Windows.Forms.TextBox textBox213;
        private System.Windows.Forms.TextBox textBox214;
        private System.Windows.Forms.TextBox textBox215;
        private System.Windows.Forms.TextBox textBox216;
        private System.Windows.Forms.TextBox textBox209;
        private System.Windows.Forms.TextBox textBox210;
        private System.Windows.Forms.TextBox textBox226;
        private System.Windows.Forms.TextBox textBox227;
        private System.Windows.Forms.TextBox textBox228;
        private System.Windows.Forms.Label lable194;
        private System.Windows.Forms.Label label195;
        private System.Windows.Forms.GroupBox groupBox17;
        private System.Windows.Forms.Label label211;
        private System.Windows.Forms.TextBox textBox236;
        private System.Windows.Forms.TextBox textBox237;
        private System.Windows.Forms.Label label218;
        
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.Container components;
        
        public MedicalExpensesCtl(TaxEngineManager taxEngine) {
            this.InitializeComponent();
            this.engine = taxEngine;
            
            // If GetData returns null, the cast to object followed by ToString throws here and the
            // control is never built.
            string szProvIncome= ((object)engine.GetData ("T1STAT", "109")).ToString();
            // Only an exact string match sets the flag, so any other value, including an empty
            // one, leaves the non-Ontario caps in force.
            isOntario = szProvIncome.Equals("12");
            
            // Must come after engine and isOntario are set, because assigning the input texts
            // raises TextChanged, and TextBoxChanged reads both.
            this.NewformCode();
        }
        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing) {
            if (disposing) {
                if (components != null) {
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
        private void InitializeComponent() {
            this.groupBox15 = new System.Windows.Forms.GroupBox();
            this.label195 = new System.Windows.Forms.Label();
            this.lable194 = new System.Windows.Forms.Label();
            this.textBox228 = new System.Windows.Forms.TextBox();
            this.textBox227 = new System.Windows.Forms.TextBox();
            this.textBox226 = new System.Windows.Forms.TextBox();
            this.textBox210 = new System.Windows.Forms.TextBox();
            this.textBox209 = new System.Windows.Forms.TextBox();
            this.textBox216 = new System.Windows.Forms.TextBox();
            this.textBox215 = new System.Windows.Forms.TextBox();
            this.textBox214 = new System.Windows.Forms.TextBox();
            this.textBox213 = new System.Windows.Forms.TextBox();
            this.label150 = new System.Windows.Forms.Label();
            this.textBox211 = new System.Windows.Forms.TextBox();
            this.textBox212 = new System.Windows.Forms.TextBox();
            this.label161 = new System.Windows.Forms.Label();
            this.label163 = new System.Windows.Forms.Label();
            this.textBox217 = new System.Windows.Forms.TextBox();
            this.textBox218 = new System.Windows.Forms.TextBox();
            this.label148 = new System.Windows.Forms.Label();
            this.textBox219 = new System.Windows.Forms.TextBox();
            this.lable151 = new System.Windows.Forms.Label();
            this.groupBox17 = new System.Windows.Forms.GroupBox();
            this.label211 = new System.Windows.Forms.Label();
            this.label218 = new System.Windows.Forms.Label();
            this.textBox237 = new System.Windows.Forms.TextBox();
            this.textBox236 = new System.Windows.Forms.TextBox();
            this.groupBox15.SuspendLayout();
            this.groupBox17.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBox15
            // 
            this.groupBox15.Controls.Add(this.textBox236);
            this.groupBox15.Controls.Add(this.textBox237);
            this.groupBox15.Controls.Add(this.label218);
            this.groupBox15.Controls.Add(this.label195);
            this.groupBox15.Controls.Add(this.lable194);
            this.groupBox15.Controls.Add(this.textBox228);
            this.groupBox15.Controls.Add(this.textBox227);
            this.groupBox15.Controls.Add(this.textBox226);
            this.groupBox15.Controls.Add(this.textBox210);
            this.groupBox15.Controls.Add(this.textBox209);
            this.groupBox15.Controls.Add(this.textBox216);
            this.groupBox15.Controls.Add(this.textBox215);
            this.groupBox15.Controls.Add(this.textBox214);
            this.groupBox15.Controls.Add(this.textBox213);
            this.groupBox15.Controls.Add(this.label150);
            this.groupBox15.Controls.Add(this.textBox211);
            this.groupBox15.Controls.Add(this.textBox212);
            this.groupBox15.Controls.Add(this.label161);
            this.groupBox15.Controls.Add(this.label163);
            this.groupBox15.Controls.Add(this.textBox217);
            this.groupBox15.Controls.Add(this.textBox218);
            this.groupBox15.Controls.Add(this.label148);
            this.groupBox15.Controls.Add(this.textBox219);
            this.groupBox15.Controls.Add(this.lable151);
            this.groupBox15.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.groupBox15.Location = new System.Drawing.Point(16, 64);
            this.groupBox15.Name = "groupBox15";
            this.groupBox15.Size = new System.Drawing.Size(592, 274);
            this.groupBox15.TabIndex = 1;
            this.groupBox15.TabStop = false;
            // 
            // label195
            // 
            this.label195.Font = (new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0))));
            this.label195.ForeColor = System.Drawing.Color.Blue;
            this.label195.Location = new System.Drawing.Point(520, 16);
            this.label195.Name = "label195";
            this.label195.Size = new System.Drawing.Size(64, 32);
            this.label195.TabIndex = 26;
            this.label195.Text = "Net Claim";
            // 
            // lable194
            // 
            this.lable194.Font = (new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0))));
            this.lable194.ForeColor = System.Drawing.Color.Blue;
            this.lable194.Location = new System.Drawing.Point(424, 16);
            this.lable194.Name = "lable194";
            this.lable194.Size = new System.Drawing.Size(56, 32);
            this.lable194.TabIndex = 25;
            this.lable194.Text = "Federal";
            // 
            // textBox228
            // 
            this.textBox228.Location = new System.Drawing.Point(504, 176);
            this.textBox228.Name = "textBox228";
            this.textBox228.ReadOnly = true;
            this.textBox228.Size = new System.Drawing.Size(80, 20);
            this.textBox228.TabIndex = 24;
            this.textBox228.Text = "";
            // 
            // textBox227
            // 
            this.textBox227.Location = new System.Drawing.Point(416, 176);
            this.textBox227.Name = "textBox227";
            this.textBox227.ReadOnly = true;
            this.textBox227.Size = new System.Drawing.Size(80, 20);
            this.textBox227.TabIndex = 23;
            this.textBox227.Text = "";
            // 
            // textBox226
            // 
            this.textBox226.Location = new System.Drawing.Point(504, 136);
            this.textBox226.Name = "textBox226";
            this.textBox226.ReadOnly = true;
            this.textBox226.Size = new System.Drawing.Size(80, 20);
            this.textBox226.TabIndex = 22;
            this.textBox226.Text = "";
            // 
            // textBox210
            // 
            this.textBox210.Location = new System.Drawing.Point(416, 136);
            this.textBox210.Name = "textBox210";
            this.textBox210.ReadOnly = true;
            this.textBox210.Size = new System.Drawing.Size(80, 20);
            this.textBox210.TabIndex = 21;
            this.textBox210.Text = "";
            // 
            // textBox209
            // 
            this.textBox209.Location = new System.Drawing.Point(504, 96);
            this.textBox209.Name = "textBox209";
            this.textBox209.ReadOnly = true;
            this.textBox209.Size = new System.Drawing.Size(80, 20);
            this.textBox209.TabIndex = 20;
            this.textBox209.Text = "";
            // 
            // textBox216
            // 
            this.textBox216.Location = new System.Drawing.Point(416, 96);
            this.textBox216.Name = "textBox216";
            this.textBox216.ReadOnly = true;
            this.textBox216.Size = new System.Drawing.Size(80, 20);
            this.textBox216.TabIndex = 19;
            this.textBox216.Text = "";
            // 
            // textBox215
            // 
            this.textBox215.Location = new System.Drawing.Point(504, 56);
            this.textBox215.Name = "textBox215";
            this.textBox215.ReadOnly = true;
            this.textBox215.Size = new System.Drawing.Size(80, 20);
            this.textBox215.TabIndex = 18;
            this.textBox215.Text = "";
            // 
            // textBox214
            // 
            this.textBox214.Location = new System.Drawing.Point(416, 56);
            this.textBox214.Name = "textBox214";
            this.textBox214.ReadOnly = true;
            this.textBox214.Size = new System.Drawing.Size(80, 20);
            this.textBox214.TabIndex = 17;
            this.textBox214.Text = "";
            // 
            // textBox213
            // 
            this.textBox213.Location = new System.Drawing.Point(416, 248);
            this.textBox213.Name = "textBox213";
            this.textBox213.ReadOnly = true;
            this.textBox213.Size = new System.Drawing.Size(80, 20);
            this.textBox213.TabIndex = 16;
            this.textBox213.Text = "";
            // 
            // label150
            // 
            this.label150.Font = (new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0))));
            this.label150.ForeColor = System.Drawing.Color.Blue;
            this.label150.Location = new System.Drawing.Point(16, 136);
            this.label150.Name = "label150";
            this.label150.Size = new System.Drawing.Size(312, 32);
            this.label150.TabIndex = 15;
            this.label150.Text = "Amount from line 284 in Worksheet A1 (include medical expense supplement if appli" +
                "cable)";
            // 
            // textBox211
            // 
            this.textBox211.Location = new System.Drawing.Point(336, 136);
            this.textBox211.Name = "textBox211";
            this.textBox211.Size = new System.Drawing.Size(72, 20);
            this.textBox211.TabIndex = 14;
            this.textBox211.Text = "";
            this.textBox211.TextChanged += new System.EventHandler(this.TextBoxChanged);
            this.textBox211.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.TextBoxKeyPress);
            this.textBox211.Leave += new System.EventHandler(this.TextBoxLeave);
            // 
            // textBox212
            // 
            this.textBox212.Location = new System.Drawing.Point(336, 176);
            this.textBox212.Name = "textBox212";
            this.textBox212.Size = new System.Drawing.Size(72, 20);
            this.textBox212.TabIndex = 13;
            this.textBox212.Text = "";
            this.textBox212.TextChanged += new System.EventHandler(this.TextBoxChanged);
            this.textBox212.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.TextBoxKeyPress);
            this.textBox212.Leave += new System.EventHandler(this.TextBoxLeave);
            // 
            // label161
            // 
            this.label161.Font = (new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0))));
            this.label161.ForeColor = System.Drawing.Color.Blue;
            this.label161.Location = new System.Drawing.Point(16, 176);
            this.label161.Name = "label161";
            this.label161.Size = new System.Drawing.Size(312, 23);
            this.label161.TabIndex = 12;
            this.label161.Text = "Amount from line 331 in Worksheet A2";
            // 
            // label163
            // 
            this.label163.Font = (new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0))));
            this.label163.ForeColor = System.Drawing.Color.Blue;
            this.label163.Location = new System.Drawing.Point(16, 96);
            this.label163.Name = "label163";
            this.label163.Size = new System.Drawing.Size(320, 32);
            this.label163.TabIndex = 9;
            this.label163.Text = "Fees paid for care in a nursing home, retirement home, senior citizen residence," +
                " nursing or nursing attendant\'s salary in your own home";
            // 
            // textBox217
            // 
            this.textBox217.Location = new System.Drawing.Point(336, 96);
            this.textBox217.Name = "textBox217";
            this.textBox217.Size = new System.Drawing.Size(72, 20);
            this.textBox217.TabIndex = 8;
            this.textBox217.Text = "";
            this.textBox217.TextChanged += new System.EventHandler(this.TextBoxChanged);
            this.textBox217.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.TextBoxKeyPress);
            this.textBox217.Leave += new System.EventHandler(this.TextBoxLeave);
            // 
            // textBox218
            // 
            this.textBox218.Location = new System.Drawing.Point(504, 248);
            this.textBox218.Name = "textBox218";
            this.textBox218.ReadOnly = true;
            this.textBox218.Size = new System.Drawing.Size(80, 20);
            this.textBox218.TabIndex = 7;
            this.textBox218.Text = "";
            // 
            // label148
            // 
            this.label148.Font = (new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0))));
            this.label148.ForeColor = System.Drawing.Color.Blue;
            this.label148.Location = new System.Drawing.Point(16, 245);
            this.label148.Name = "label148";
            this.label148.Size = new System.Drawing.Size(288, 23);
            this.label148.TabIndex = 6;
            this.label148.Text = "Net Medical Expense Claim";
            // 
            // textBox219
            // 
            this.textBox219.Location = new System.Drawing.Point(336, 56);
            this.textBox219.Name = "textBox219";
            this.textBox219.Size = new System.Drawing.Size(72, 20);
            this.textBox219.TabIndex = 5;
            this.textBox219.Text = "";
            this.textBox219.TextChanged += new System.EventHandler(this.TextBoxChanged);
            this.textBox219.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.TextBoxKeyPress);
            this.textBox219.Leave += new System.EventHandler(this.TextBoxLeave);
            // 
            // lable151
            // 
            this.lable151.Font = (new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0))));
            this.lable151.ForeColor = System.Drawing.Color.Blue;
            this.lable151.Location = new System.Drawing.Point(16, 64);
            this.lable151.Name = "lable151";
            this.lable151.Size = new System.Drawing.Size(312, 23);
            this.lable151.TabIndex = 2;
            this.lable151.Text = "Fees paid to a long-term care facility";
            // 
            // groupBox17
            // 
            this.groupBox17.Controls.Add(this.label211);
            this.groupBox17.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.groupBox17.Location = new System.Drawing.Point(16, 16);
            this.groupBox17.Name = "groupBox17";
            this.groupBox17.Size = new System.Drawing.Size(592, 56);
            this.groupBox17.TabIndex = 3;
            this.groupBox17.TabStop = false;
            // 
            // label211
            // 
            this.label211.Font = (new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0))));
            this.label211.ForeColor = System.Drawing.Color.Blue;
            this.label211.Location = new System.Drawing.Point(8, 16);
            this.label211.Name = "label211";
            this.label211.Size = new System.Drawing.Size(576, 32);
            this.label211.TabIndex = 3;
            this.label211.Text = "For 2000 and future years, it doesn\'t have to be the care of a full-time attendan" +
                "t. To be eligible for this amount, a person has to be criticall ill or infirm an" +
                "d to be living in nursing home, retirement home, home for special care or in a s" +
                "enior citizen residence.";
            // 
            // label218
            // 
            this.label218.Font = (new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0))));
            this.label218.ForeColor = System.Drawing.Color.Blue;
            this.label218.Location = new System.Drawing.Point(16, 216);
            this.label218.Name = "label218";
            this.label218.Size = new System.Drawing.Size(312, 23);
            this.label218.TabIndex = 27;
            this.label218.Text = "Medical expense supplement";
            // 
            // textBox237
            // 
            this.textBox237.Location = new System.Drawing.Point(416, 213);
            this.textBox237.Name = "textBox237";
            this.textBox237.ReadOnly = true;
            this.textBox237.Size = new System.Drawing.Size(80, 20);
            this.textBox237.TabIndex = 28;
            this.textBox237.Text = "";
            // 
            // textBox236
            // 
            this.textBox236.Location = new System.Drawing.Point(504, 213);
            this.textBox236.Name = "textBox236";
            this.textBox236.ReadOnly = true;
            this.textBox236.Size = new System.Drawing.Size(80, 20);
            this.textBox236.TabIndex = 29;
            this.textBox236.Text = "";
            // 
            // MedicalExpensesCtl
            // 
            this.BackColor = System.Drawing.SystemColors.Control;
            this.Controls.Add(this.groupBox17);
            this.Controls.Add(this.groupBox15);
            this.Name = "MedicalExpensesCtl";
            this.Size = new System.Drawing.Size(634, 341);
            this.groupBox15.ResumeLayout(false);
            this.groupBox15.PerformLayout();
            this.groupBox17.ResumeLayout(false);
            this.ResumeLayout(false);
        }
        #endregion
        /// <summary>
        /// Recomputes every output from the current text of all four inputs. It is not limited to
        /// the box that changed, so any edit refreshes the whole table. Parse errors and conversion
        /// errors are swallowed by the empty catch.
        /// </summary>
        private void TextBoxChanged(object sender, System.EventArgs e) {
            double federalTotal = 0, provincialTotal = 0, amount = 0, federalAmount = 0, provincialAmount = 0;
            try {
                TextBox tb = sender as TextBox;
                // A null sender returns here before any totals are computed or displayed.
                if (tb == null)
                    return;
                    
                // remove $ sign
                tb.Text = tb.Text.Replace("$", "");

                // check whether the value is valid.
                double value;
                // Only the sender's text is validated. If it does not parse, it is cleared and the
                // other fields are not recomputed on this pass.
                if (!Double.TryParse(tb.Text, out value)) {
                    tb.Text = "";
                    return;
                }
                
                if (textBox219.Text.Length != 0) {
                    amount = Convert.ToDouble(textBox219.Text);
                    // The federal and provincial amounts both start as the input capped at
                    // MedicalExpAtt. For example, if the cap is 1000, an input of 1500 gives 1000
                    // and an input of 600 gives 600.
                    federalAmount = provincialAmount = (amount > TaxGlobalContants.MedicalExpAtt) ? TaxGlobalContants.MedicalExpAtt : amount;

                    if (isOntario) {
                        // For Ontario the provincial amount is recapped from the raw input, not
                        // from the federal result, so it can be higher or lower than the federal
                        // figure.
                        provincialAmount = (amount > TaxGlobalContants.MedicalExpONAtt) ? TaxGlobalContants.MedicalExpONAtt : amount;
                    }
                    provincialTotal += provincialAmount;
                    federalTotal += federalAmount;
                    textBox214.Text = UtilityCtrl.AmountToString(federalAmount);
                    textBox215.Text = UtilityCtrl.AmountToString(provincialAmount);
                }
                if (textBox217.Text.Length != 0) {
                    amount = Convert.ToDouble(textBox217.Text);
                    federalAmount = provincialAmount = (amount > TaxGlobalContants.MedicalExpVan) ? TaxGlobalContants.MedicalExpVan : amount;

                    if (isOntario) {
                        provincialAmount = (amount > TaxGlobalContants.MedicalExpONVan) ? TaxGlobalContants.MedicalExpONVan : amount;
                    }
                    provincialTotal += provincialAmount;
                    federalTotal += federalAmount;
                    textBox216.Text = UtilityCtrl.AmountToString(federalAmount);
                    textBox209.Text = UtilityCtrl.AmountToString(provincialAmount);
                }
                if (textBox211.Text.Length != 0) {
                    amount = Convert.ToDouble(textBox211.Text);
                    federalAmount = provincialAmount = (amount > TaxGlobalContants.MedicalExpMov) ? TaxGlobalContants.MedicalExpMov : amount;

                    if (isOntario) {
                        provincialAmount = (amount > TaxGlobalContants.MedicalExpONMov) ? TaxGlobalContants.MedicalExpONMov : amount;
                    }
                    provincialTotal += provincialAmount;
                    federalTotal += federalAmount;
                    textBox210.Text = UtilityCtrl.AmountToString(federalAmount);
                    textBox226.Text = UtilityCtrl.AmountToString(provincialAmount);
                }
                // The worksheet A2 amount has no cap and is added unchanged to both totals and
                // both display columns.
                if (textBox212.Text.Length != 0) {
                    federalAmount = Convert.ToDouble(textBox212.Text);
                    federalTotal += federalAmount;
                    provincialTotal += federalAmount;
                    textBox228.Text = textBox227.Text = UtilityCtrl.AmountToString(federalAmount);
                }

                // The T7ATTEST 337 supplement is added to both totals even when every input is
                // empty. In that case each total equals the supplement alone.
                federalTotal += engine.GetMultiValue("T7ATTEST", "337");
                provincialTotal += engine.GetMultiValue("T7ATTEST", "337");
                
                // The totals include only rows whose input was non-empty, plus the supplement.
                textBox213.Text = UtilityCtrl.AmountToString(federalTotal);
                textBox218.Text = UtilityCtrl.AmountToString(provincialTotal);
            }
            catch (System.Exception) {
            }
        }
        /// <summary>
        /// Saves each non-empty input into row 0 of the medical expense table, under its own key.
        /// Empty inputs leave the existing table values unchanged.
        /// </summary>
        public void commit() {
            double value = 0;
            try {
                TextBoxChanged(null, null);
                // Muting notifications stops each SetData from triggering a recalculation. A
                // single RefreshTable follows once all four writes are done.
                engine.DisableNotification = true;
                if (textBox219.Text.Length != 0) {
                    value = Convert.ToDouble(textBox219.Text);
                    engine.SetData(CRAConstants.MEDICAL_EXPENSE_TABLE, CRAConstants.INDIVIDUALDEDUCTIONMEDICAL, 0, value);
                }
                if (textBox217.Text.Length != 0) {
                    value = Convert.ToDouble(textBox217.Text);
                    engine.SetData(CRAConstants.MEDICAL_EXPENSE_TABLE, CRAConstants.INDIVIDUALDEDUCTIONMEDICAL1, 0, value);
                }
                if (textBox211.Text.Length != 0) {
                    value = Convert.ToDouble(textBox211.Text);
                    engine.SetData(CRAConstants.MEDICAL_EXPENSE_TABLE, CRAConstants.INDIVIDUALDEDUCTIONMEDICAL2, 0, value);
                }
                if (textBox212.Text.Length != 0) {
                    value = Convert.ToDouble(textBox212.Text);
                    engine.SetData(CRAConstants.MEDICAL_EXPENSE_TABLE, CRAConstants.INDIVIDUALDEDUCTIONMEDICAL3, 0, value);
                }
                engine.DisableNotification = false;
                engine.RefreshTable(CRAConstants.MEDICAL_EXPENSE_TABLE);
            }
            catch (System.Exception) {
                // Restores notification on failure so the engine is not left muted after a partial
                // save.
                engine.DisableNotification = false;
            }
        }
        /// <summary>
        /// Accepts a keystroke only when UtilityCtrl.IsAmount approves the box's current text
        /// together with the typed character. Otherwise the character is dropped.
        /// </summary>
        private void TextBoxKeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e) {
            TextBox box = sender as TextBox;
            if (box == null) {
                e.Handled = true;
            }            
            
            if (UtilityCtrl.IsAmount(box.Text, e.KeyChar)) {
                e.Handled = false;
            }
            else {
                e.Handled = true;
            }         	
        }
        
        /// <summary>
        /// Formats a field when focus leaves it: an empty field first gets NOTE_ZERO, then
        /// APPEND_DOLLAR is added unless the text already contains REMOVE_DOLLAR.
        /// </summary>
        private void TextBoxLeave(object sender, System.EventArgs e) {
            TextBox tb = sender as TextBox;
            if (tb == null) {
                return;
            }
            
            if (tb.Text.Length == 0) {
                // After this append the text is non-empty, so the dollar step below always applies
                // to a field that was blank.
                tb.Text += CRAConstants.NOTE_ZERO;
            }
            
            if (tb.Text.IndexOf(CRAConstants.REMOVE_DOLLAR) == -1) {
                //append $
                if (tb.Text.Length != 0) {
                    tb.Text += CRAConstants.APPEND_DOLLAR;
                }
            }            
        }
                
        private void NewformCode() {
            // Only the French setting swaps the labels to the CRA French strings. The designer's
            // English texts stay otherwise.
            if (ZenleRex.taxFormLanguage == global::ZenleRex.Graphics.TaxFormLanguage.French) {
                this.Text = CRAConstants.FR_MEDICAL_EXPENSES_TITLE;
                lable194.Text = CRAConstants.FR_FEDERAL;
                label195.Text = CRAConstants.FR_NET_CLAIM;
                lable151.Text = CRAConstants.FR_LONG_TERM_CARE_FEES;
                label163.Text = CRAConstants.FR_NURSING_HOME_FEES;
                label150.Text = CRAConstants.FR_WORKSHEET_A1_AMOUNT;
                label161.Text = CRAConstants.FR_WORKSHEET_A2_AMOUNT;
                label148.Text = CRAConstants.FR_NET_MEDICAL_CLAIM;
                label211.Text = CRAConstants.FR_ATTENDANT_CARE_NOTE;
            }
            // Each assignment raises TextChanged, so the outputs are rebuilt as the saved values
            // load. Rows loaded later are included as they arrive.
            textBox219.Text = ((object)engine.GetData(CRAConstants.MEDICAL_EXPENSE_TABLE, CRAConstants.INDIVIDUALDEDUCTIONMEDICAL)).ToString();
            textBox217.Text = ((object)engine.GetData(CRAConstants.MEDICAL_EXPENSE_TABLE, CRAConstants.INDIVIDUALDEDUCTIONMEDICAL1)).ToString();
            textBox211.Text = ((object)engine.GetData(CRAConstants.MEDICAL_EXPENSE_TABLE, CRAConstants.INDIVIDUALDEDUCTIONMEDICAL2)).ToString();
            textBox212.Text = ((object)engine.GetData(CRAConstants.MEDICAL_EXPENSE_TABLE, CRAConstants.INDIVIDUALDEDUCTIONMEDICAL3)).ToString();
            // The supplement appears in both columns and is read-only here. TextBoxChanged reads
            // it again from the engine, not from these boxes.
            textBox237.Text = textBox236.Text = engine.GetMultiValue("T7ATTEST", "337").ToString();
        }
    }
}
