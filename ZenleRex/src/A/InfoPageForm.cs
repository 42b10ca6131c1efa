/*
 * Shows one of five fixed messages in a large label beside an icon, with a bar of type VG docked
 * at the bottom. The two keys passed to the constructor are only stored. On Load they choose which
 * ShowPage method sets the caption and message, and each ShowPage picks between two IK.B texts by
 * whether JE.C equals HUB.T. When no key matches, the caption and message stay empty, because
 * InitializeComponent sets neither.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

namespace A
{
	public sealed class InfoPageForm : System.Windows.Forms.Form
	{
		private string	pageKey;
		private string	subPageKey;
		private System.Windows.Forms.Label messageLabel;
		private System.Windows.Forms.PictureBox iconPictureBox;
		private VG buttonBar;
		private System.ComponentModel.Container components;

		/// <summary>
		/// The keys are not read until Load, so they only take effect when the form is first shown.
		/// </summary>
		public InfoPageForm(string pageKey, string subPageKey)
		{
			this.pageKey = pageKey;
			this.subPageKey = subPageKey;


			InitializeComponent();

			// This has to follow InitializeComponent, which creates buttonBar.
			buttonBar.K = true;
		} // InfoPageForm


		protected override void Dispose(bool disposing)
		{
			if (disposing == true)
			{
				if (components != null) components.Dispose();
			}
			base.Dispose(disposing);
		} // Dispose


		#region Component Designer generated code
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(InfoPageForm));
			this.messageLabel = new System.Windows.Forms.Label();
			this.iconPictureBox = new System.Windows.Forms.PictureBox();
			this.buttonBar = new VG();
			((System.ComponentModel.ISupportInitialize)(this.iconPictureBox)).BeginInit();
			this.SuspendLayout();
			// 
			// messageLabel
			// 
			this.messageLabel.BackColor = System.Drawing.SystemColors.ControlLightLight;
			this.messageLabel.Font = new System.Drawing.Font(IK.B(323), (float)(11.25), System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.messageLabel.ForeColor = System.Drawing.Color.Blue;
			this.messageLabel.Location = new System.Drawing.Point(24, 39);
			this.messageLabel.Name = IK.B(210651);
			this.messageLabel.Size = new System.Drawing.Size(521, 341);
			this.messageLabel.TabIndex = 0;
			// 
			// iconPictureBox
			// 
			this.iconPictureBox.Image = ((System.Drawing.Image)(resources.GetObject(IK.B(45573))));
			this.iconPictureBox.Location = new System.Drawing.Point(12, 3);
			this.iconPictureBox.Name = IK.B(7005);
			this.iconPictureBox.Size = new System.Drawing.Size(32, 32);
			this.iconPictureBox.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
			this.iconPictureBox.TabIndex = 4;
			this.iconPictureBox.TabStop = false;
			// 
			// buttonBar
			// 
			this.buttonBar.BackColor = System.Drawing.Color.DeepSkyBlue;
			this.buttonBar.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.buttonBar.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.buttonBar.Location = new System.Drawing.Point(0, 398);
			this.buttonBar.Name = IK.B(1834);
			this.buttonBar.Size = new System.Drawing.Size(570, 46);
			this.buttonBar.TabIndex = 5;
			// 
			// InfoPageForm
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.ClientSize = new System.Drawing.Size(570, 444);
			this.Controls.Add(this.buttonBar);
			this.Controls.Add(this.iconPictureBox);
			this.Controls.Add(this.messageLabel);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.SizableToolWindow;
			this.Name = IK.B(210672);
			this.ShowInTaskbar = false;
			this.TopMost = true;
			this.Load += new System.EventHandler(this.InfoPageForm_Load);
			((System.ComponentModel.ISupportInitialize)(this.iconPictureBox)).EndInit();
			this.ResumeLayout(false);
		} // InitializeComponent
		#endregion


		/// <summary>
		/// Hides rather than closes, so the instance can be shown again without being rebuilt.
		/// </summary>
		private void CloseButton_Click(object sender, System.EventArgs e)
		{
			this.DialogResult = DialogResult.Cancel;
			this.Hide();
		} // CloseButton_Click


		#region Page 1
		/// <summary>
		/// Sets both the caption and the message, so after a ShowPage call neither is left blank.
		/// </summary>
		private void ShowPage1()
		{
			if (JE.C == HUB.T)
			{
				this.Text = IK.B(210689);
				messageLabel.Text = IK.B(210730);
			}
			else
			{
				this.Text = IK.B(212150);
				messageLabel.Text = IK.B(212179);
			}
		} // ShowPage1
		#endregion

		#region Page 2
		private void ShowPage2()
		{
			if (JE.C == HUB.T)
			{
				this.Text = IK.B(213309);
				messageLabel.Text = IK.B(213340);
			}
			else
			{
				this.Text = IK.B(214608);
				messageLabel.Text = IK.B(214629);
			}
		} // ShowPage2
		#endregion

		#region Page 3
		private void ShowPage3()
		{
			if (JE.C == HUB.T)
			{
				this.Text = IK.B(216329);
				messageLabel.Text = IK.B(216358);
			}
			else
			{
				this.Text = IK.B(216994);
				messageLabel.Text = IK.B(217013);
			}
		} // ShowPage3
		#endregion

		#region Page 4
		private void ShowPage4()
		{
			if (JE.C == HUB.T)
			{
				this.Text = IK.B(217477);
				messageLabel.Text = IK.B(217516);
			}
			else
			{
				this.Text = IK.B(218108);
				messageLabel.Text = IK.B(218141);
			}
		} // ShowPage4
		#endregion

		#region Page 5
		private void ShowPage5()
		{
			if (JE.C == HUB.T)
			{
				this.Text = IK.B(218941);
				messageLabel.Text = IK.B(219018);
			}
			else
			{
				this.Text = IK.B(219532);
				messageLabel.Text = IK.B(219591);
			}
		} // ShowPage5
		#endregion


		private void InfoPageForm_Load(object sender, System.EventArgs e)
		{
			// A null pageKey leaves the form blank. String == compares values ordinally, not
			// references.
			if (this.pageKey == null) return;

			if (this.pageKey == IK.B(60376))
			{
				// Only the first page key checks subPageKey. Any other subPageKey, including null,
				// leaves the form blank, while the other four page keys ignore it.
				if (this.subPageKey == IK.B(220163)) ShowPage1();
			}
			else if (this.pageKey == IK.B(70266))
			{
				ShowPage2();
			}
			else if (this.pageKey == IK.B(126012))
			{
				ShowPage3();
			}
			else if (this.pageKey == IK.B(176150))
			{
				ShowPage4();
			}
			else if (this.pageKey == IK.B(70846))
			{
				ShowPage5();
			}
		} // InfoPageForm_Load
	}
}
