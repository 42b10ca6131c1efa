using System;
using System.Windows.Forms;
using ZenleRex.Graphics;
using ZenleRex.TaxEngine;

namespace ZenleRex
{
	/// <summary>
	/// Asked before the program exits: OK goes on to close the open returns (each asking whether
	/// to save its changes), Cancel stays. Ticking the box stores ShowPrompt = "no", which
	/// CheckPrompt reads to skip this question from then on.
	/// </summary>
	public class ExitPromptInfo : System.Windows.Forms.Form
	{
		private System.Windows.Forms.Label labelInfo;
		private System.Windows.Forms.CheckBox checkNoPrompt;
		private OkCancel okCancel;

		public ExitPromptInfo()
		{
			InitializeComponent();
		}

		private void InitializeComponent()
		{
			this.labelInfo = new System.Windows.Forms.Label();
			this.checkNoPrompt = new System.Windows.Forms.CheckBox();
			this.okCancel = new OkCancel();
			this.SuspendLayout();
			this.labelInfo.Location = new System.Drawing.Point(16, 16);
			this.labelInfo.Name = "labelInfo";
			this.labelInfo.Size = new System.Drawing.Size(392, 48);
			this.labelInfo.Text = "Exit ZenleRex? Each open return is closed, and you are asked whether to save the ones that changed.";
			this.checkNoPrompt.Location = new System.Drawing.Point(16, 72);
			this.checkNoPrompt.Name = "checkNoPrompt";
			this.checkNoPrompt.Size = new System.Drawing.Size(392, 20);
			this.checkNoPrompt.TabIndex = 0;
			this.checkNoPrompt.Text = "Do not ask again";
			this.okCancel.BackColor = System.Drawing.Color.DeepSkyBlue;
			this.okCancel.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.okCancel.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.okCancel.Name = "okCancel";
			this.okCancel.Size = new System.Drawing.Size(424, 46);
			this.okCancel.TabIndex = 1;
			this.okCancel.OK_Click += new System.EventHandler(this.OnOk);
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.ClientSize = new System.Drawing.Size(424, 150);
			this.Controls.Add(this.labelInfo);
			this.Controls.Add(this.checkNoPrompt);
			this.Controls.Add(this.okCancel);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
			this.Name = "ExitPromptInfo";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "ZenleRex";
			this.Load += new System.EventHandler(this.OnFormLoad);
			this.ResumeLayout(false);
		}

		private void OnFormLoad(object sender, EventArgs e)
		{
			if (ZenleRex.taxFormLanguage == TaxFormLanguage.French)
			{
				labelInfo.Text = "Quitter ZenleRex? Chaque déclaration ouverte est fermée, et on vous demande s'il faut sauvegarder celles qui ont changé.";
				checkNoPrompt.Text = "Ne plus demander";
			}
		}

		private void OnOk(object sender, EventArgs e)
		{
			if (checkNoPrompt.Checked)
				ApplicationStorage.SetProperty("ShowPrompt", "no");
			Hide();
		}
	}
}
