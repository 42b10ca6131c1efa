using System;
using System.Windows.Forms;
using ZenleRex.Graphics;

namespace ZenleRex
{
	/// <summary>
	/// Shows the update that CheckForUpdate read: its version, date and description, and the
	/// address of its installer.
	/// </summary>
	public class NewUpdates : System.Windows.Forms.Form
	{
		private System.Windows.Forms.TextBox textUpdates;
		private System.Windows.Forms.LinkLabel linkInstall;
		private OkCancel okCancel;
		private CheckForUpdate update;

		public NewUpdates(CheckForUpdate update)
		{
			this.update = update;
			InitializeComponent();
		}

		private void InitializeComponent()
		{
			this.textUpdates = new System.Windows.Forms.TextBox();
			this.linkInstall = new System.Windows.Forms.LinkLabel();
			this.okCancel = new OkCancel();
			this.SuspendLayout();
			this.textUpdates.Location = new System.Drawing.Point(16, 16);
			this.textUpdates.Multiline = true;
			this.textUpdates.Name = "textUpdates";
			this.textUpdates.ReadOnly = true;
			this.textUpdates.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
			this.textUpdates.Size = new System.Drawing.Size(440, 200);
			this.textUpdates.TabIndex = 0;
			this.linkInstall.Location = new System.Drawing.Point(16, 224);
			this.linkInstall.Name = "linkInstall";
			this.linkInstall.Size = new System.Drawing.Size(440, 20);
			this.linkInstall.TabIndex = 1;
			this.linkInstall.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.OnInstallClicked);
			this.okCancel.BackColor = System.Drawing.Color.DeepSkyBlue;
			this.okCancel.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.okCancel.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.okCancel.Name = "okCancel";
			this.okCancel.Size = new System.Drawing.Size(472, 46);
			this.okCancel.TabIndex = 2;
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.ClientSize = new System.Drawing.Size(472, 300);
			this.Controls.Add(this.textUpdates);
			this.Controls.Add(this.linkInstall);
			this.Controls.Add(this.okCancel);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
			this.Name = "NewUpdates";
			this.ShowInTaskbar = false;
			this.Text = "New update";
			this.Load += new System.EventHandler(this.OnFormLoad);
			this.ResumeLayout(false);
		}

		private void OnFormLoad(object sender, EventArgs e)
		{
			bool french = ZenleRex.taxFormLanguage == TaxFormLanguage.French;
			if (french)
				this.Text = "Nouvelle mise à jour";
			textUpdates.Text = (french ? "Version : " : "Version: ") + update.CurrentVersion + "\r\n"
				+ (french ? "Date : " : "Date: ") + update.ReleaseDate + "\r\n\r\n" + update.Description;
			linkInstall.Text = update.InstallUrl;
		}

		private void OnInstallClicked(object sender, LinkLabelLinkClickedEventArgs e)
		{
			try
			{
				System.Diagnostics.Process.Start(update.InstallUrl);
			}
			catch (Exception ex)
			{
				MessageBox.Show(this, ex.Message, TaxEngine.Constants.MESSAGEBOX_TITLE, MessageBoxButtons.OK, MessageBoxIcon.Error);
			}
		}
	}
}
