using System;
using System.Windows.Forms;
using ZenleRex.Graphics;

namespace ZenleRex
{
	/// <summary>
	/// Sets or clears the password the active return is saved with. After OK, Password is the new
	/// password (typed twice alike) and ClearPassword tells whether to remove it; after a cancel
	/// both leave the password as it was.
	/// </summary>
	public class GetNewPassword : System.Windows.Forms.Form
	{
		private System.Windows.Forms.Label labelPassword;
		private System.Windows.Forms.Label labelConfirm;
		private System.Windows.Forms.TextBox textPassword;
		private System.Windows.Forms.TextBox textConfirm;
		private System.Windows.Forms.CheckBox checkClear;
		private OkCancel okCancel;

		public GetNewPassword()
		{
			InitializeComponent();
		}

		public string Password
		{
			get { return DialogResult == DialogResult.OK ? textPassword.Text : ""; }
		}

		public bool ClearPassword
		{
			get { return DialogResult == DialogResult.OK && checkClear.Checked; }
		}

		private void InitializeComponent()
		{
			this.labelPassword = new System.Windows.Forms.Label();
			this.labelConfirm = new System.Windows.Forms.Label();
			this.textPassword = new System.Windows.Forms.TextBox();
			this.textConfirm = new System.Windows.Forms.TextBox();
			this.checkClear = new System.Windows.Forms.CheckBox();
			this.okCancel = new OkCancel();
			this.SuspendLayout();
			this.labelPassword.Location = new System.Drawing.Point(16, 20);
			this.labelPassword.Name = "labelPassword";
			this.labelPassword.Size = new System.Drawing.Size(176, 20);
			this.labelPassword.Text = "New password:";
			this.textPassword.Location = new System.Drawing.Point(200, 18);
			this.textPassword.Name = "textPassword";
			this.textPassword.PasswordChar = '*';
			this.textPassword.Size = new System.Drawing.Size(160, 20);
			this.textPassword.TabIndex = 0;
			this.labelConfirm.Location = new System.Drawing.Point(16, 52);
			this.labelConfirm.Name = "labelConfirm";
			this.labelConfirm.Size = new System.Drawing.Size(176, 20);
			this.labelConfirm.Text = "Confirm the password:";
			this.textConfirm.Location = new System.Drawing.Point(200, 50);
			this.textConfirm.Name = "textConfirm";
			this.textConfirm.PasswordChar = '*';
			this.textConfirm.Size = new System.Drawing.Size(160, 20);
			this.textConfirm.TabIndex = 1;
			this.checkClear.Location = new System.Drawing.Point(16, 82);
			this.checkClear.Name = "checkClear";
			this.checkClear.Size = new System.Drawing.Size(344, 20);
			this.checkClear.TabIndex = 2;
			this.checkClear.Text = "Remove the password";
			this.checkClear.CheckedChanged += new System.EventHandler(this.OnClearChanged);
			this.okCancel.BackColor = System.Drawing.Color.DeepSkyBlue;
			this.okCancel.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.okCancel.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.okCancel.Name = "okCancel";
			this.okCancel.Size = new System.Drawing.Size(384, 46);
			this.okCancel.TabIndex = 3;
			this.okCancel.OK_Click += new System.EventHandler(this.OnOk);
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.ClientSize = new System.Drawing.Size(384, 160);
			this.Controls.Add(this.labelPassword);
			this.Controls.Add(this.textPassword);
			this.Controls.Add(this.labelConfirm);
			this.Controls.Add(this.textConfirm);
			this.Controls.Add(this.checkClear);
			this.Controls.Add(this.okCancel);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
			this.Name = "GetNewPassword";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "File password";
			this.Load += new System.EventHandler(this.OnFormLoad);
			this.ResumeLayout(false);
		}

		private void OnFormLoad(object sender, EventArgs e)
		{
			if (ZenleRex.taxFormLanguage == TaxFormLanguage.French)
			{
				this.Text = "Mot de passe du fichier";
				labelPassword.Text = "Nouveau mot de passe :";
				labelConfirm.Text = "Confirmez le mot de passe :";
				checkClear.Text = "Supprimer le mot de passe";
			}
		}

		private void OnClearChanged(object sender, EventArgs e)
		{
			textPassword.Enabled = textConfirm.Enabled = !checkClear.Checked;
		}

		/// <summary>
		/// Two different entries keep the dialog open with a message.
		/// </summary>
		private void OnOk(object sender, EventArgs e)
		{
			if (!checkClear.Checked && !textPassword.Text.Equals(textConfirm.Text))
			{
				DialogResult = DialogResult.None;
				MessageBox.Show(this, ZenleRex.taxFormLanguage == TaxFormLanguage.French ? "Les deux mots de passe different." : "The two passwords differ.",
					TaxEngine.Constants.MESSAGEBOX_TITLE, MessageBoxButtons.OK, MessageBoxIcon.Error);
				return;
			}
			Hide();
		}
	}
}
