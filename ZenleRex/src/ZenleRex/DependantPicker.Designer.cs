using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.Drawing.Printing;
using System.Data;
using static ZenleRex.TaxEngine.TaxDataRep;

namespace ZenleRex
{
    public class DependantPicker : System.Windows.Forms.Form
    {
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.ListBox dependants;
        private System.Windows.Forms.Button addDependant;
        private global::ZenleRex.TaxEngine.TaxEngineManager conn;
        private System.Windows.Forms.GroupBox groupBox3;

        private OkCancel okCancel;
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.Container components = null;

        public DependantPicker(global::ZenleRex.TaxEngine.TaxEngineManager taxEngine)
        {
            //
            // Required for Windows Form Designer support
            //
            InitializeComponent();

            conn = taxEngine;
            InitDependants();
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

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.dependants = new System.Windows.Forms.ListBox();
            this.addDependant = new System.Windows.Forms.Button();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.okCancel = new OkCancel();
            this.groupBox2.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.dependants);
            this.groupBox2.Location = new System.Drawing.Point(8, 24);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(216, 184);
            this.groupBox2.TabIndex = 0;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "Select Dependant";
            // 
            // dependants
            // 
            this.dependants.Location = new System.Drawing.Point(8, 24);
            this.dependants.Name = "dependants";
            this.dependants.Size = new System.Drawing.Size(200, 147);
            this.dependants.TabIndex = 0;
            // 
            // addDependant
            // 
            this.addDependant.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.addDependant.Location = new System.Drawing.Point(8, 232);
            this.addDependant.Name = "addDependant";
            this.addDependant.Size = new System.Drawing.Size(216, 23);
            this.addDependant.TabIndex = 1;
            this.addDependant.Text = "Add Dependant";
            this.addDependant.Click += new System.EventHandler(this.HandleAddDependant);
            // 
            // groupBox3
            // 
            this.groupBox3.Location = new System.Drawing.Point(0, 288);
            this.groupBox3.Name = "groupBox1";
            this.groupBox3.Size = new System.Drawing.Size(248, 8);
            this.groupBox3.TabIndex = 4;
            this.groupBox3.TabStop = false;
            // 
            // okCancel
            // 
            this.okCancel.BackColor = System.Drawing.Color.DeepSkyBlue;
            this.okCancel.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.okCancel.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.okCancel.Location = new System.Drawing.Point(0, 298);
            this.okCancel.Name = "okCancel";
            this.okCancel.Size = new System.Drawing.Size(234, 46);
            this.okCancel.TabIndex = 5;
            // 
            // DependantPicker
            // 
            this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
            this.ClientSize = new System.Drawing.Size(234, 344);
            this.Controls.Add(this.okCancel);
            this.Controls.Add(this.groupBox3);
            this.Controls.Add(this.addDependant);
            this.Controls.Add(this.groupBox2);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.Name = "DependantPicker";
            this.ShowInTaskbar = false;
            this.Text = "Select Dependant";
            this.TopMost = true;
            this.Load += new System.EventHandler(this.HandleInitializeLocalization);
            this.groupBox2.ResumeLayout(false);
            this.ResumeLayout(false);

        }
        #endregion

        public int SelectedIndex
        {
            get { return dependants.SelectedIndex; }
        }

        void InitDependants()
        {
            dependants.Items.Clear();
            DataTable table = conn.FindTable("Dependant");
            foreach (DataRow r in table.Rows)
            {
                DependantRow row = r as DependantRow;
                if (row == null)
                    continue;
                if (row.IschildNull())
                    continue;

                if (row.child.Length == 0)
                    continue;

                dependants.Items.Add(row.child);
            }
        }

        private void HandleAddDependant(object sender, System.EventArgs e)
        {
            TopMost = false;
            DependantsInfo depInfo = new DependantsInfo(conn);
            depInfo.ShowDialog();
            InitDependants();
            TopMost = true;
        }

        private void HandleInitializeLocalization(object sender, EventArgs e)
        {
            if (ZenleRex.taxFormLanguage == global::ZenleRex.Graphics.TaxFormLanguage.English)
                return;

            groupBox2.Text = "Select l10n_mono dependant";
            addDependant.Text = "Add l10n_mono dependant";
            Text = "Select l10n_mono dependant";
        }
    }
}
