using System;
using System.Windows.Forms;
using ZenleRex.Graphics;

namespace ZenleRex
{
	/// <summary>
	/// Asks for the password of a protected tax file before it is opened. Password is the typed
	/// text; a cancel leaves it empty.
	/// </summary>
	public class GetPassword : System.Windows.Forms.Form
	{
		private System.Windows.Forms.Label labelPassword;
		private System.Windows.Forms.TextBox textPassword;
		private OkCancel okCancel;

		public GetPassword()
		{
			InitializeComponent();
		}

		public string Password
		{
			get { return DialogResult == DialogResult.Cancel ? "" : textPassword.Text; }
		}

		private void InitializeComponent()
		{
			this.labelPassword = new System.Windows.Forms.Label();
			this.textPassword = new System.Windows.Forms.TextBox();
			this.okCancel = new OkCancel();
			this.SuspendLayout();
			this.labelPassword.Location = new System.Drawing.Point(16, 24);
			this.labelPassword.Name = "labelPassword";
			this.labelPassword.Size = new System.Drawing.Size(176, 20);
			this.labelPassword.Text = "Password of the tax file:";
			this.textPassword.Location = new System.Drawing.Point(200, 22);
			this.textPassword.Name = "textPassword";
			this.textPassword.PasswordChar = '*';
			this.textPassword.Size = new System.Drawing.Size(160, 20);
			this.textPassword.TabIndex = 0;
			this.textPassword.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.OnPasswordKeyPress);
			this.okCancel.BackColor = System.Drawing.Color.DeepSkyBlue;
			this.okCancel.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.okCancel.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.okCancel.Name = "okCancel";
			this.okCancel.Size = new System.Drawing.Size(384, 46);
			this.okCancel.TabIndex = 1;
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.ClientSize = new System.Drawing.Size(384, 116);
			this.Controls.Add(this.labelPassword);
			this.Controls.Add(this.textPassword);
			this.Controls.Add(this.okCancel);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
			this.Name = "GetPassword";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "Password";
			this.Load += new System.EventHandler(this.OnFormLoad);
			this.ResumeLayout(false);
		}

		private void OnFormLoad(object sender, EventArgs e)
		{
			if (ZenleRex.taxFormLanguage == TaxFormLanguage.French)
			{
				this.Text = "Mot de passe";
				labelPassword.Text = "Mot de passe du fichier :";
			}
		}

		private void OnPasswordKeyPress(object sender, KeyPressEventArgs e)
		{
			// Enter accepts like OK.
			if (e.KeyChar == '\r')
			{
				DialogResult = DialogResult.OK;
				Hide();
			}
		}
	}
}
