using global::System;
using System.Windows.Forms;
using System.Drawing;
using System.Data;
using System.Drawing.Printing;
using System.Text;

namespace ZenleRex
{
    public class DetailedAmountList : global::System.Windows.Forms.UserControl
    {
        /// <summary> Required designer variable. </summary>
        private global::System.ComponentModel.IContainer components = null;

        public DetailedAmountList()
        {
            otherAmount = 0.0;
            InitializeComponent();
        }

        public DetailedAmountList(global::ZenleRex.TaxEngine.TaxEngineManager txtEng, string tabName)
        {
            conn = txtEng;
            tableName = tabName;
            otherAmount = 0.0;
            InitializeComponent();
            InitGrid(0.0);
        }

        /// <summary>Clean up any resources being used.</summary>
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

        /// <summary> Do not change the contents of this method with the code editor. </summary>
        private void InitializeComponent()
        {
            global::System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new global::System.Windows.Forms.DataGridViewCellStyle();
            global::System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new global::System.Windows.Forms.DataGridViewCellStyle();
            this.groupBox1 = new global::System.Windows.Forms.GroupBox();
            this.label1 = new global::System.Windows.Forms.Label();
            this.otherAmountTextBox = new global::System.Windows.Forms.TextBox();
            this.otherIncomeGrid = new global::System.Windows.Forms.DataGridView();
            this.Amount = new global::System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Description = new global::System.Windows.Forms.DataGridViewTextBoxColumn();
            this.groupBox1.SuspendLayout();
            ((global::System.ComponentModel.ISupportInitialize)(this.otherIncomeGrid)).BeginInit();
            this.SuspendLayout();
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.label1);
            this.groupBox1.Controls.Add(this.otherAmountTextBox);
            this.groupBox1.Controls.Add(this.otherIncomeGrid);
            this.groupBox1.Location = new global::System.Drawing.Point(3, 3);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new global::System.Drawing.Size(490, 188);
            this.groupBox1.TabIndex = 19;
            this.groupBox1.TabStop = false;
            // 
            // otherIncomeGrid
            // 
            dataGridViewCellStyle1.Alignment = global::System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle1.BackColor = global::System.Drawing.SystemColors.Control;
            dataGridViewCellStyle1.Font = new global::System.Drawing.Font("Arial", 8.25F, global::System.Drawing.FontStyle.Regular, global::System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle1.ForeColor = global::System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle1.Format = "C2";
            dataGridViewCellStyle1.NullValue = null;
            dataGridViewCellStyle1.SelectionBackColor = global::System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = global::System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle1.WrapMode = global::System.Windows.Forms.DataGridViewTriState.True;
            this.otherIncomeGrid.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            this.otherIncomeGrid.ColumnHeadersHeightSizeMode = global::System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.otherIncomeGrid.Columns.AddRange(new global::System.Windows.Forms.DataGridViewColumn[] { this.Amount, this.Description });
            this.otherIncomeGrid.Location = new global::System.Drawing.Point(6, 13);
            this.otherIncomeGrid.Name = "otherIncomeGrid";
            this.otherIncomeGrid.RowHeadersWidth = 24;
            this.otherIncomeGrid.RowHeadersWidthSizeMode = global::System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            this.otherIncomeGrid.RowTemplate.DefaultCellStyle.Format = "C2";
            this.otherIncomeGrid.RowTemplate.DefaultCellStyle.NullValue = null;
            this.otherIncomeGrid.ScrollBars = global::System.Windows.Forms.ScrollBars.Vertical;
            this.otherIncomeGrid.Size = new global::System.Drawing.Size(477, 138);
            this.otherIncomeGrid.TabIndex = 19;
            this.otherIncomeGrid.CellValueChanged += new global::System.Windows.Forms.DataGridViewCellEventHandler(this.HandleValueChanged);
            this.otherIncomeGrid.RowsRemoved += new global::System.Windows.Forms.DataGridViewRowsRemovedEventHandler(this.HandleValueRemoved);
            // 
            // otherAmountTextBox
            // 
            this.otherAmountTextBox.BackColor = global::System.Drawing.SystemColors.Window;
            this.otherAmountTextBox.BorderStyle = global::System.Windows.Forms.BorderStyle.FixedSingle;
            this.otherAmountTextBox.Location = new global::System.Drawing.Point(130, 157);
            this.otherAmountTextBox.Name = "otherAmountTextBox";
            this.otherAmountTextBox.ReadOnly = true;
            this.otherAmountTextBox.Size = new global::System.Drawing.Size(97, 20);
            this.otherAmountTextBox.TabIndex = 20;
            this.otherAmountTextBox.TextAlign = global::System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new global::System.Drawing.Font("Arial", 9.75F, global::System.Drawing.FontStyle.Regular, global::System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label1.Location = new global::System.Drawing.Point(85, 161);
            this.label1.Name = "label1";
            this.label1.Size = new global::System.Drawing.Size(39, 16);
            this.label1.TabIndex = 21;
            this.label1.Text = "Total:";
            // 
            // Amount
            // 
            dataGridViewCellStyle2.Alignment = global::System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle2.Format = "C2";
            dataGridViewCellStyle2.NullValue = "0";
            this.Amount.DefaultCellStyle = dataGridViewCellStyle2;
            this.Amount.HeaderText = "Amount";
            this.Amount.Name = "Amount";
            // 
            // Description
            // 
            this.Description.HeaderText = "Description";
            this.Description.Name = "Description";
            this.Description.Width = 360;
            // 
            // DetailedAmountList
            // 
            this.AutoScaleDimensions = new global::System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = global::System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.groupBox1);
            this.Name = "OtherIncomeList";
            this.Size = new global::System.Drawing.Size(501, 202);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            ((global::System.ComponentModel.ISupportInitialize)(this.otherIncomeGrid)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion

        private global::System.Windows.Forms.GroupBox groupBox1;
        private global::System.Windows.Forms.DataGridView otherIncomeGrid;
        private global::System.Windows.Forms.Label label1;
        private global::System.Windows.Forms.TextBox otherAmountTextBox;
        private global::System.Windows.Forms.DataGridViewTextBoxColumn Amount;
        private global::System.Windows.Forms.DataGridViewTextBoxColumn Description;
        private global::ZenleRex.TaxEngine.TaxEngineManager conn;

        private string tableName;

        public global::ZenleRex.TaxEngine.TaxEngineManager TaxEngine
        {
            set { conn = value; }
        }

        public string TableName
        {
            set { tableName = value; }
        }

        public void Commit()
        {
            try
            {
                conn.StartTransaction();
                for (int j = 0; j < conn.RowCount(tableName); j++)
                {
                    conn.SetData(tableName, "Name", j, "");
                    conn.SetData(tableName, "Amount", j, 0.0);
                }
                for (int i = 0; i < otherIncomeGrid.Rows.Count; i++)
                {
                    global::System.Windows.Forms.DataGridViewRow gridRow = otherIncomeGrid.Rows[i];
                    if (gridRow.Cells[0].Value != null)
                    {
                        double amount;
                        if (double.TryParse(gridRow.Cells[0].Value.ToString(), out amount))
                        {
                            if (gridRow.Cells[1].Value != null)
                                conn.SetData(tableName, "Name", i, gridRow.Cells[1].Value.ToString());

                            conn.SetData(tableName, "Amount", i, amount);
                        }
                    }
                }
            }
            catch (global::System.Exception)
            { }
            finally
            { conn.CommitTransaction(); }

        }

        double otherAmount;
        public void InitGrid(double otherAmount)
        {
            otherIncomeGrid.Rows.Clear();
            this.otherAmount = otherAmount;
            string[] rowValues = { "", "" };
            for (int i = 0; i < conn.RowCount(tableName); i++)
            {
                rowValues[1] = conn.GetString(tableName, "Name", i);
                rowValues[0] = conn.GetValue(tableName, "Amount", i).ToString();
                otherIncomeGrid.Rows.Add(rowValues);
            }

            Reculc();
        }

        void Reculc()
        {
            double otherAmount = this.otherAmount;

            foreach (DataGridViewRow r in otherIncomeGrid.Rows)
                if (r.Cells[0].Value != null)
                {
                    double value;
                    if (!double.TryParse(r.Cells[0].Value.ToString(), out value))
                        r.Cells[0].Value = "";
                    else
                        otherAmount += value;
                }

            otherAmountTextBox.Text = String.Format("{0:C}", otherAmount);
        }

        private void HandleValueChanged(object sender, DataGridViewCellEventArgs e)
        {
            if (e.ColumnIndex != 0)
                return;

            Reculc();
        }

        private void HandleValueRemoved(object sender, DataGridViewRowsRemovedEventArgs e)
        {
            Reculc();
        }
    }
}
