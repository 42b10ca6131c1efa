using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

namespace ZenleRex
{
	public class DependantsInfo : System.Windows.Forms.Form
	{
    
		private System.Windows.Forms.Button m_btnOk;
		private System.Windows.Forms.Button m_btnCancel;
		private ChildCare m_ChildCareCtrl;

		private System.Windows.Forms.Panel m_BottomPanel;

		private System.ComponentModel.Container components = null;

		/// <summary>
		/// Runs the designer setup first, then adds a ChildCare control built from the tax engine
		/// and calls its Init once it is on the form.
		/// </summary>
		public DependantsInfo(TaxEngine.TaxEngineManager taxEngine)
		{

			InitializeComponent();
			m_ChildCareCtrl = new ChildCare(taxEngine);
			this.Controls.Add(m_ChildCareCtrl);
			m_ChildCareCtrl.Init();
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				if (components != null) 
					components.Dispose();
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
			m_btnOk = new System.Windows.Forms.Button();
			m_btnCancel = new System.Windows.Forms.Button();
			m_BottomPanel = new Panel();
			m_BottomPanel.SuspendLayout();
			this.SuspendLayout();
			//
			// m_btnOk
			//
			m_btnOk.FlatStyle = FlatStyle.System;
			m_btnOk.Location = new System.Drawing.Point(64, 16);
			m_btnOk.Name = "m_btnOk";
			m_btnOk.TabIndex = 0;
			m_btnOk.Text = "O &K";
			m_btnOk.Click += new System.EventHandler(this.m_btnOk_Click);
			//
			// m_btnCancel
			//
			m_btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			m_btnCancel.FlatStyle = FlatStyle.System;
			m_btnCancel.Location = new System.Drawing.Point(512, 16);
			m_btnCancel.Name = "m_btnCancel";
			m_btnCancel.TabIndex = 1;
			m_btnCancel.Text = "&Cancel";
			m_btnCancel.Click += new System.EventHandler(this.m_btnCancel_Click);
			//
			//m_BottomPanel
			//
			m_BottomPanel.BackColor = Color.SkyBlue;
			m_BottomPanel.BorderStyle = BorderStyle.FixedSingle;
			m_BottomPanel.Controls.Add(m_btnCancel);
			m_BottomPanel.Controls.Add(m_btnOk);
			m_BottomPanel.Dock = DockStyle.Bottom;
			m_BottomPanel.Location = new System.Drawing.Point(0, 400);
			m_BottomPanel.Name = "m_BottomPanel";
			m_BottomPanel.Size = new System.Drawing.Size(666, 48);
			m_BottomPanel.TabIndex = 2;
			m_BottomPanel.Paint += new PaintEventHandler(this.m_bottomPanel_OnPaint);
			//
			// DependantsInfo
			//
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.ClientSize = new System.Drawing.Size(666, 448);
			this.Controls.Add(m_BottomPanel);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
			this.Name = "DependantsInfo";
			this.ShowInTaskbar = false;
			this.Text = "Dependants Info";
			this.Load += new System.EventHandler(this.DependantsInfo_Load);
			m_BottomPanel.ResumeLayout(false);
			this.ResumeLayout(false);

		}


		private void m_btnOk_Click(object sender, System.EventArgs e)
		{
			// Commits the child care control's changes before hiding, so the form can be shown
			// again rather than closed.
			m_ChildCareCtrl.CommitChanges();
			this.Hide();
		}

		private void m_btnCancel_Click(object sender, System.EventArgs e)
		{			
			// Hides without calling CommitChanges.
			this.Hide();
		}

		private void DependantsInfo_Load(object sender, System.EventArgs e)
		{
			// For any language other than English, the cancel button and title get other text; the
			// OK text stays unchanged.
			if (ZenleRex.taxFormLanguage == global::ZenleRex.Graphics.TaxFormLanguage.English) return;
			m_btnCancel.Text = "Annuller";
			this.Text = "Informationen om forsrgede";
		}

		private void m_bottomPanel_OnPaint(object sender, PaintEventArgs e)
		{
			// Covers the panel's full size from its own origin.
			Rectangle rect = new Rectangle(0, 0, m_BottomPanel.Size.Width, m_BottomPanel.Size.Height);
			UtilityCtrl.PaintDlgBottom(e.Graphics, rect);
		}
	}
}
