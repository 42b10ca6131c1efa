using System;
using System.Windows.Forms;

namespace A
{
	public sealed class DK : System.Windows.Forms.Form
	{ 
		public DK()
		{
			InitializeComponent();

			passwordTextBox.Text = "";  
		}

		public string G 
		{ 
			set
			{
				promptLabel.Text = value;
			}
		}

		public string H 
		{ 
			set
			{
				messageLabel.Text = value;
			}
		}

		/// <summary>
		/// Empty after a cancel, because OnCancel clears the box before hiding.
		/// </summary>
		public string I 
		{
			get
			{
				return passwordTextBox.Text; 
			}
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				if (components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose (disposing);
		}

		private System.Windows.Forms.GroupBox groupBox;
		private System.Windows.Forms.Label messageLabel;
		private System.Windows.Forms.TextBox passwordTextBox;
		private System.Windows.Forms.Label promptLabel;
		private VG buttonPanel;
		private System.ComponentModel.Container components = null;

		private void InitializeComponent()
		{
			this.groupBox = new System.Windows.Forms.GroupBox();
			this.messageLabel = new System.Windows.Forms.Label();
			this.passwordTextBox = new System.Windows.Forms.TextBox();
			this.promptLabel = new System.Windows.Forms.Label();
			this.buttonPanel = new VG();
			this.groupBox.SuspendLayout();
			this.SuspendLayout();
			this.groupBox.Controls.AddRange(new System.Windows.Forms.Control[]
			{
				this.messageLabel,
				this.passwordTextBox,
				this.promptLabel
			});
			this.groupBox.Location = new System.Drawing.Point(8, 8);
			this.groupBox.Name = IK.B(13946);
			this.groupBox.Size = new System.Drawing.Size(523, 104);
			this.groupBox.TabIndex = 0;
			this.groupBox.TabStop = false;
			this.messageLabel.Font = new System.Drawing.Font(IK.B(323), 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, (System.Byte)(0));
			this.messageLabel.ForeColor = System.Drawing.Color.Red;
			this.messageLabel.Location = new System.Drawing.Point(21, 70);
			this.messageLabel.Name = IK.B(337456);
			this.messageLabel.Size = new System.Drawing.Size(496, 31);
			this.messageLabel.TabIndex = 16;
			this.messageLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.passwordTextBox.Location = new System.Drawing.Point(337, 31);
			this.passwordTextBox.MaxLength = 8;
			this.passwordTextBox.Name = IK.B(194602);
			this.passwordTextBox.PasswordChar = '*';
			this.passwordTextBox.Size = new System.Drawing.Size(126, 20);
			this.passwordTextBox.TabIndex = 15;
			this.passwordTextBox.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.OnPasswordKeyPress);
			this.promptLabel.Font = new System.Drawing.Font(IK.B(323), 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, (System.Byte)(0));
			this.promptLabel.ForeColor = System.Drawing.Color.Blue;
			this.promptLabel.Location = new System.Drawing.Point(21, 32);
			this.promptLabel.Name = IK.B(194629);
			this.promptLabel.Size = new System.Drawing.Size(172, 16);
			this.promptLabel.TabIndex = 13;
			this.promptLabel.Text = IK.B(337477);
			this.promptLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.buttonPanel.BackColor = System.Drawing.Color.DeepSkyBlue;
			this.buttonPanel.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.buttonPanel.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.buttonPanel.Location = new System.Drawing.Point(0, 118);
			this.buttonPanel.Name = IK.B(1834);
			this.buttonPanel.Size = new System.Drawing.Size(543, 46);
			this.buttonPanel.TabIndex = 1;
			
				this.buttonPanel.L += new System.EventHandler(this.OnOk);
				this.buttonPanel.M += new System.EventHandler(this.OnCancel);
			AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.ClientSize = new System.Drawing.Size(543, 164);
			this.Controls.AddRange(new System.Windows.Forms.Control[]
			{
				this.buttonPanel,
				this.groupBox
			});
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
			this.Name = IK.B(337518);
			this.ShowInTaskbar = false;
			this.Text = IK.B(337541);
			this.TopMost = true;
			this.Load += new System.EventHandler(this.OnFormLoad);
			this.groupBox.ResumeLayout(false);
			this.groupBox.PerformLayout();
			this.ResumeLayout(false);
		}

		private void OnOk(object sender, System.EventArgs e)
		{
			this.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.Hide();
		}

		private void OnCancel(object sender, System.EventArgs e)
		{
			// Cleared before hiding so a cancelled prompt never leaves typed text in I.
			passwordTextBox.Text = "";
			this.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.Hide();
		}

		private void OnFormLoad(object sender, System.EventArgs e)
		{
			// Under HUB.A the designer prompt and title stay; otherwise both are replaced.
			if (JE.C == HUB.A)
			{
				return;
			}
			this.promptLabel.Text = IK.B(337592);
			this.Text = IK.B(337643);
		}

		private void OnPasswordKeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
		{
			// Enter accepts like OK; every other key reaches the box unchanged.
			if (e.KeyChar == '\r')
			{
				this.OnOk(null, null);
			}
		}

	}
}
