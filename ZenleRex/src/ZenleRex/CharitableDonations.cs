/*
 * A dialog that lists itemized charitable donations in a DetailedAmountList, with a read-only
 * total above the list. The constructor binds the list to the given TaxEngineManager and the
 * DataFiles.TLipItemized table, then reads one engine value and passes it to both the total box
 * and the grid. OK writes the grid back through Commit, Cancel does not, and both buttons hide the
 * form rather than closing it.
 */
using System;
using System.Windows.Forms;
using System.ComponentModel;
using ZenleRex.TaxEngine;

namespace ZenleRex
{
    /// <summary>
    /// Collect itemized charitable donations.
    /// </summary>
    public class CharitableDonations : Form
    {
        private System.ComponentModel.IContainer components;

        public CharitableDonations(TaxEngineManager txtEng)
        {
            InitializeComponent();

            detailedAmountList1.TaxEngine = txtEng;
            detailedAmountList1.TableName = DataFiles.TLipItemized;

            // The same value feeds both the displayed total and InitGrid, so the two start from a
            // single reading.
            double val = txtEng.GetValue(
                "54", DataFiles.TLipItemized);
            // The "n" format adds group separators and two decimals under the current culture,
            // e.g. 1234.5 shows as 1,234.50 in an English culture.
            textBox1.Text = String.Format("{0:n}", val);
            detailedAmountList1.InitGrid(val);
        }

        #region Methods and Event Handlers
        private void okButton_Click(object sender, System.EventArgs e)
        {
            DialogResult = DialogResult.OK;
            // Grid edits reach the tax engine only here; the cancel path never calls Commit.
            detailedAmountList1.Commit();
            Hide();
        }

        private void cancelButton_Click(object sender, System.EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
            Hide();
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
        #endregion Event Handling

        #region Windows Forms Designer generated code
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.detailedAmountList1 = new global::ZenleRex.DetailedAmountList();
            this.okCancel1 = new global::ZenleRex.OkCancel();
            this.textBox1 = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.groupBox1.SuspendLayout();
            this.SuspendLayout();
            // 
            // detailedAmountList1
            // 
            this.detailedAmountList1.Location = new System.Drawing.Point(5, 48);
            this.detailedAmountList1.Name = "detailedAmountList1";
            this.detailedAmountList1.Size = new System.Drawing.Size(501, 200);
            this.detailedAmountList1.TabIndex = 0;
            // 
            // okCancel1
            // 
            this.okCancel1.BackColor = System.Drawing.Color.SkyBlue;
            this.okCancel1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.okCancel1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.okCancel1.Location = new System.Drawing.Point(0, 251);
            this.okCancel1.Name = "okCancel1";
            this.okCancel1.Size = new System.Drawing.Size(518, 48);
            this.okCancel1.TabIndex = 1;
            this.okCancel1.Cancel_Click += new System.EventHandler(this.cancelButton_Click);
            this.okCancel1.OK_Click += new System.EventHandler(this.okButton_Click);
            // 
            // textBox1
            // 
            this.textBox1.Location = new System.Drawing.Point(387, 16);
            this.textBox1.Name = "textBox1";
            this.textBox1.ReadOnly = true;
            this.textBox1.Size = new System.Drawing.Size(100, 20);
            this.textBox1.TabIndex = 2;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label1.Location = new System.Drawing.Point(15, 16);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(76, 15);
            this.label1.TabIndex = 3;
            this.label1.Text = "Total Eligible:";
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.textBox1);
            this.groupBox1.Controls.Add(this.label1);
            this.groupBox1.Location = new System.Drawing.Point(8, 12);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(490, 42);
            this.groupBox1.TabIndex = 4;
            this.groupBox1.TabStop = false;
            // 
            // CharitableDonations
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(518, 299);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.okCancel1);
            this.Controls.Add(this.detailedAmountList1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.Name = "CharitableDonations";
            this.Text = "Charitable Donations";
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.ResumeLayout(false);

        }
        #endregion

        private DetailedAmountList detailedAmountList1;
        private OkCancel okCancel1;
        private System.Windows.Forms.TextBox textBox1;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.GroupBox groupBox1;
    }
}
