/*
 * Shows an About dialog. The constructor fills the version and build labels from TaxFormProcessor.
 * On Load, the title, heading and notice text switch to French unless the global
 * ZenleRex.taxFormLanguage is English. Clicking the link label opens the web page through the
 * shell.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using ZenleRex.Graphics;
using ZenleRex.TaxEngine;

namespace ZenleRex
{
	public class HelpAbout : Form
	{
		private GroupBox groupbox1;
		private Label label1;
		private LinkLabel linklabel1;
		private RichTextBox richtextbox1;
		private Label labelVersion;
		private PictureBox outlookBar1;
		private OkCancel okCancel1;
		private Label label2;

		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;

		public HelpAbout()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
			// This replaces the designer text, so the shown version always comes from
			// TaxFormProcessor.CurrentVersion.
			labelVersion.Text = "STTX Tax Preparation Software " + TaxFormProcessor.CurrentVersion;
			// Only English gets the English prefix; any other language value gets the French one.
			if (ZenleRex.taxFormLanguage == TaxFormLanguage.English)
				label2.Text = "Build: " + TaxFormProcessor.BuildDate;
			else
				label2.Text = "Compilé: " + TaxFormProcessor.BuildDate;
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if (components != null) 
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
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(HelpAbout));
			this.groupbox1 = new System.Windows.Forms.GroupBox();
			this.labelVersion = new System.Windows.Forms.Label();
			this.richtextbox1 = new System.Windows.Forms.RichTextBox();
			this.linklabel1 = new System.Windows.Forms.LinkLabel();
			this.label1 = new System.Windows.Forms.Label();
			this.outlookBar1 = new System.Windows.Forms.PictureBox();
			this.okCancel1 = new OkCancel();
			this.label2 = new System.Windows.Forms.Label();
			this.groupbox1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.outlookBar1)).BeginInit();
			this.SuspendLayout();
			// 
			// groupbox1
			// 
			this.groupbox1.Controls.Add(this.label2);
			this.groupbox1.Controls.Add(this.labelVersion);
			this.groupbox1.Controls.Add(this.richtextbox1);
			this.groupbox1.Controls.Add(this.linklabel1);
			this.groupbox1.Controls.Add(this.label1);
			this.groupbox1.Location = new System.Drawing.Point(-16, 80);
			this.groupbox1.Name = "groupbox1";
			this.groupbox1.Size = new System.Drawing.Size(608, 212);
			this.groupbox1.TabIndex = 2;
			this.groupbox1.TabStop = false;
			// 
			// labelVersion
			// 
			this.labelVersion.Location = new System.Drawing.Point(40, 56);
			this.labelVersion.Name = "labelVersion";
			this.labelVersion.Size = new System.Drawing.Size(120, 23);
			this.labelVersion.TabIndex = 3;
			this.labelVersion.Text = "STTX Tax Preparation Software Version 2.0.0.18";
			// 
			// richtextbox1
			// 
			this.richtextbox1.BackColor = System.Drawing.SystemColors.Menu;
			this.richtextbox1.Location = new System.Drawing.Point(24, 90);
			this.richtextbox1.Name = "richtextbox1";
			this.richtextbox1.Size = new System.Drawing.Size(560, 128);
			this.richtextbox1.TabIndex = 2;
			this.richtextbox1.Text = "STTX Tax Preparation Software is intended solely for customers of Maple Ledger C" +
				"orp for the purposes of preparing tax forms. The terms of this agreement are gove" +
				"rned by state law.";
			// 
			// linklabel1
			// 
			this.linklabel1.Location = new System.Drawing.Point(448, 56);
			this.linklabel1.Name = "linklabel1";
			this.linklabel1.Size = new System.Drawing.Size(136, 23);
			this.linklabel1.TabIndex = 1;
			this.linklabel1.TabStop = true;
			this.linklabel1.Text = "www.mapleledger.example";
			this.linklabel1.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.HelpAbout_LinkClicked);
			// 
			// label1
			// 
			this.label1.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.label1.Location = new System.Drawing.Point(40, 32);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(536, 23);
			this.label1.TabIndex = 0;
			this.label1.Text = "STTX Tax Preparation Software Version 4.0.0.92";
			// 
			// outlookBar1
			// 
			this.outlookBar1.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.outlookBar1.Image = ((System.Drawing.Image)(resources.GetObject("outlookBar1.Image")));
			this.outlookBar1.Location = new System.Drawing.Point(0, 0);
			this.outlookBar1.Name = "outlookBar1";
			this.outlookBar1.Size = new System.Drawing.Size(580, 96);
			this.outlookBar1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
			this.outlookBar1.TabIndex = 0;
			this.outlookBar1.TabStop = false;
			// 
			// okCancel1
			// 
			this.okCancel1.BackColor = System.Drawing.Color.DeepSkyBlue;
			this.okCancel1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.okCancel1.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.okCancel1.Location = new System.Drawing.Point(0, 304);
			this.okCancel1.Name = "okCancel1";
			this.okCancel1.Size = new System.Drawing.Size(576, 46);
			this.okCancel1.TabIndex = 3;
			// 
			// label2
			// 
			this.label2.Location = new System.Drawing.Point(166, 55);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(120, 23);
			this.label2.TabIndex = 4;
			this.label2.Text = "label2";
			// 
			// HelpAbout
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.ClientSize = new System.Drawing.Size(576, 350);
			this.Controls.Add(this.okCancel1);
			this.Controls.Add(this.outlookBar1);
			this.Controls.Add(this.groupbox1);
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.Name = "HelpAbout";
			this.Text = "About ZenleRex";
			this.Load += new System.EventHandler(this.HelpAbout_Load);
			this.groupbox1.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.outlookBar1)).EndInit();
			this.ResumeLayout(false);

		}
		#endregion

		private void richtextbox1_TextChanged(object sender, System.EventArgs e)
		{
		
		}

		private void HelpAbout_Load(object sender, System.EventArgs e)
		{
			// Any non-English language takes the French texts. labelVersion and label2 were
			// already set in the constructor.
			if (ZenleRex.taxFormLanguage == TaxFormLanguage.English)
				return;
			this.Text = "À propos de ZenleRex";
			this.label1.Text = "Logiciel STTX de préparation de déclarations ";
			this.richtextbox1.Text = "Logiciel STTX de préparation de déclarations est destiné uniquement aux clients de Maple Ledger Corp pour les besoins de la préparation de déclarations fiscales. Les conditions de cette entente sont régies par la loi de l'État.";
		}

		private void okCancel1_Cancel(object sender, System.EventArgs e)
		{
			// Hide leaves the form undisposed, so it can be shown again.
			this.Hide();
		}

		private void HelpAbout_LinkClicked(object sender, System.Windows.Forms.LinkLabelLinkClickedEventArgs e)
		{
			try
			{
				string strUrl = "http://www.mapleledger.example/";
				System.Diagnostics.Process p = new System.Diagnostics.Process();
				// With UseShellExecute set, the shell opens the URL with its default handler
				// instead of running it as a program.
				p.StartInfo.FileName = strUrl;
				p.StartInfo.UseShellExecute = true;
				// Redirection has to stay off, because it cannot be combined with UseShellExecute.
				p.StartInfo.RedirectStandardOutput = false;
				p.Start ();
			}
			catch (Exception exc)
			{
			}
		}

	}
}
