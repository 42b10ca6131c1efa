/*
 * Shows a fixed tool window that hosts a MedicalExpensesCtl built from the tax engine manager,
 * with an OkCancel bar docked along the bottom. Pressing OK tells the control to commit its
 * entries and then hides the form instead of closing it, so the same instance and its control stay
 * alive to be shown again. On load, the title is replaced with the French title string when the
 * form language is French.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.ComponentModel;
using System.Xml.Serialization;

using ZenleRex.TaxEngine;

namespace ZenleRex
{
    public class MedicalExpenses : Form
    {
        private MedicalExpensesCtl      medical;
        private OkCancel                okCancel;

        // Required designer variable.
        private System.ComponentModel.Container components = null;

        public MedicalExpenses(TaxEngineManager taxEngine )
        {
            InitializeComponent();

            // The control is created after InitializeComponent, so okCancel is already in Controls
            // when it is added; it is placed at the top-left and not docked.
            medical = new MedicalExpensesCtl(taxEngine);
            medical.Location = new System.Drawing.Point(0, 0);
            this.Controls.Add(medical);
        }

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


        #region Designer generated code
        /// <summary>
        /// Required method for Designer support. Do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.okCancel = new OkCancel();
            this.SuspendLayout();
            // 
            // okCancel
            // 
            this.okCancel.BackColor = Color.DeepSkyBlue;
            this.okCancel.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.okCancel.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.okCancel.Location = new System.Drawing.Point(0, 386);
            this.okCancel.Name = "okCancel";
            this.okCancel.Size = new System.Drawing.Size(634, 46);
            this.okCancel.TabIndex = 0;
            this.okCancel.OK_Click += new System.EventHandler(this.btnOk_Click);
            // 
            // MedicalExpenses
            // 
            this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
            this.BackColor = System.Drawing.SystemColors.Control;
            this.ClientSize = new System.Drawing.Size(634, 432);
            this.Controls.Add(this.okCancel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.Name = "MedicalExpenses";
            this.ShowInTaskbar = false;
            this.Text = "Medical Expenses";
            this.TopMost = true;
            this.Load += new System.EventHandler(this.MedicalExpenses_Load);
            this.ResumeLayout(false);

        }
        #endregion

        private void MedicalExpenses_Load(object sender, EventArgs e)
        {
            if (ZenleRex.taxFormLanguage == global::ZenleRex.Graphics.TaxFormLanguage.French)
                this.Text = "Dï¿½penses mï¿½dicales";
        }

        private void btnOk_Click(object sender, System.EventArgs e)
        {
            // Commit runs before Hide so the entries are saved while the window is still up; only
            // OK_Click is subscribed in this form.
            medical.commit();
            this.Hide();
        }
    }

}
