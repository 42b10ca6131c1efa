/*
 * Shows a top-most tool window of bold blue labels and a help link, with a bar of type VG docked
 * along the bottom. The constructor builds the controls through InitializeComponent, whose texts
 * come from IK.B or from the form's resources. On Load, unless JE.C equals HUB.D, most of these
 * texts are replaced by the values in the Localized static fields. Clicking the link opens help
 * from one of two IK.B results, chosen by whether JE.C equals HUB.T.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

namespace A
{
	public sealed class AboutForm : System.Windows.Forms.Form
	{
		private System.Windows.Forms.Label	footerLabel;
		private System.Windows.Forms.Label	detailLabel4;
		private System.Windows.Forms.Label	detailLabel3;
		private System.Windows.Forms.Label	detailLabel2;
		private System.Windows.Forms.Label	detailLabel1;
		private System.Windows.Forms.Label	noteLabel;
		private System.Windows.Forms.Label	descriptionLabel;
		private System.Windows.Forms.Label	supportLabel;
		private System.Windows.Forms.LinkLabel	helpLinkLabel;
		private System.Windows.Forms.Label	supportCaptionLabel;
		private System.Windows.Forms.Label	bodyLabel;
		private System.Windows.Forms.Label	headerLabel;
		private VG				buttonBar;
		private System.ComponentModel.Container	components;


		/// <summary>
		/// These fields are public and writable, so other code may replace them. Apart from
		/// ExtraText, each plain field holds the same IK.B result that InitializeComponent gives
		/// the matching label or caption.
		/// </summary>
		public static string	FooterText = IK.B(208681);
		public static string	NoteText = IK.B(96120);
		public static string	DescriptionText = IK.B(96151);
		public static string	SupportText = IK.B(96341);
		public static string	SupportCaptionText = IK.B(96426);
		public static string	ExtraText = IK.B(208802);
		public static string	HeaderText = IK.B(96455);
		public static string	TitleText = IK.B(208763);
		/// <summary>
		/// AboutForm_Load reads these at each Load, not at construction, so a value set after the
		/// form is created but before it is shown still appears.
		/// </summary>
		public static string	LocalizedFooterText = IK.B(209374);
		public static string	LocalizedNoteText = IK.B(209451);
		public static string	LocalizedDescriptionText = IK.B(209484);
		public static string	LocalizedSupportText = IK.B(209680);
		public static string	LocalizedSupportCaptionText = IK.B(209769);
		public static string	LocalizedBodyText = IK.B(209800);
		public static string	LocalizedHeaderText = IK.B(210436);
		public static string	LocalizedTitleText = IK.B(210604);

		public AboutForm()
		{
			InitializeComponent();

			// This has to follow InitializeComponent, because buttonBar is only created there.
			buttonBar.K = true;
		} // AboutForm


		#region Dispose
		/// <summary>
		/// InitializeComponent never assigns components, so it stays null, and the check keeps
		/// Dispose from throwing.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing == true)
			{
				if (components != null) components.Dispose();
			}
			base.Dispose(disposing);
		} // Dispose
		#endregion


		#region Component Designer generated code
		/// <summary>
		/// Positions are absolute pixels on a 632 by 518 client area. The bottom bar is 46 high and
		/// starts at y 472, so the lowest label (footer, 431 + 24 = 455) must stay above it. Every
		/// Font uses IK.B(323) as its family. Only the body label takes its text from the form's
		/// resources.
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(AboutForm));
			this.footerLabel = new System.Windows.Forms.Label();
			this.detailLabel4 = new System.Windows.Forms.Label();
			this.detailLabel3 = new System.Windows.Forms.Label();
			this.detailLabel2 = new System.Windows.Forms.Label();
			this.detailLabel1 = new System.Windows.Forms.Label();
			this.noteLabel = new System.Windows.Forms.Label();
			this.descriptionLabel = new System.Windows.Forms.Label();
			this.supportLabel = new System.Windows.Forms.Label();
			this.helpLinkLabel = new System.Windows.Forms.LinkLabel();
			this.supportCaptionLabel = new System.Windows.Forms.Label();
			this.bodyLabel = new System.Windows.Forms.Label();
			this.headerLabel = new System.Windows.Forms.Label();
			this.buttonBar = new VG();
			this.SuspendLayout();
			// 
			// footerLabel
			// 
			this.footerLabel.Font = new System.Drawing.Font(IK.B(323), (float)(9.75), System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.footerLabel.ForeColor = System.Drawing.Color.Blue;
			this.footerLabel.Location = new System.Drawing.Point(56, 431);
			this.footerLabel.Name = IK.B(162365);
			this.footerLabel.Size = new System.Drawing.Size(296, 24);
			this.footerLabel.TabIndex = 30;
			this.footerLabel.Text = IK.B(208681);
			// 
			// detailLabel4
			// 
			this.detailLabel4.Font = new System.Drawing.Font(IK.B(323), (float)(9.75), System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.detailLabel4.ForeColor = System.Drawing.Color.Blue;
			this.detailLabel4.Location = new System.Drawing.Point(112, 383);
			this.detailLabel4.Name = IK.B(7904);
			this.detailLabel4.Size = new System.Drawing.Size(168, 24);
			this.detailLabel4.TabIndex = 29;
			this.detailLabel4.Text = IK.B(96080);
			// 
			// detailLabel3
			// 
			this.detailLabel3.Font = new System.Drawing.Font(IK.B(323), (float)(9.75), System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.detailLabel3.ForeColor = System.Drawing.Color.Blue;
			this.detailLabel3.Location = new System.Drawing.Point(112, 359);
			this.detailLabel3.Name = IK.B(6230);
			this.detailLabel3.Size = new System.Drawing.Size(168, 24);
			this.detailLabel3.TabIndex = 28;
			this.detailLabel3.Text = IK.B(96095);
			// 
			// detailLabel2
			// 
			this.detailLabel2.Font = new System.Drawing.Font(IK.B(323), (float)(9.75), System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.detailLabel2.ForeColor = System.Drawing.Color.Blue;
			this.detailLabel2.Location = new System.Drawing.Point(112, 335);
			this.detailLabel2.Name = IK.B(7777);
			this.detailLabel2.Size = new System.Drawing.Size(168, 24);
			this.detailLabel2.TabIndex = 27;
			this.detailLabel2.Text = IK.B(96008);
			// 
			// detailLabel1
			// 
			this.detailLabel1.Font = new System.Drawing.Font(IK.B(323), (float)(9.75), System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.detailLabel1.ForeColor = System.Drawing.Color.Blue;
			this.detailLabel1.Location = new System.Drawing.Point(112, 311);
			this.detailLabel1.Name = IK.B(7747);
			this.detailLabel1.Size = new System.Drawing.Size(168, 24);
			this.detailLabel1.TabIndex = 26;
			this.detailLabel1.Text = IK.B(76391);
			// 
			// noteLabel
			// 
			this.noteLabel.Font = new System.Drawing.Font(IK.B(323), (float)(9.75), System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.noteLabel.ForeColor = System.Drawing.Color.Blue;
			this.noteLabel.Location = new System.Drawing.Point(56, 287);
			this.noteLabel.Name = IK.B(7762);
			this.noteLabel.Size = new System.Drawing.Size(456, 24);
			this.noteLabel.TabIndex = 25;
			this.noteLabel.Text = IK.B(96120);
			// 
			// descriptionLabel
			// 
			this.descriptionLabel.Font = new System.Drawing.Font(IK.B(323), (float)(9.75), System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.descriptionLabel.ForeColor = System.Drawing.Color.Blue;
			this.descriptionLabel.Location = new System.Drawing.Point(56, 247);
			this.descriptionLabel.Name = IK.B(7729);
			this.descriptionLabel.Size = new System.Drawing.Size(456, 48);
			this.descriptionLabel.TabIndex = 24;
			this.descriptionLabel.Text = IK.B(96151);
			// 
			// supportLabel
			// 
			this.supportLabel.Font = new System.Drawing.Font(IK.B(323), (float)(9.75), System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.supportLabel.ForeColor = System.Drawing.Color.Blue;
			this.supportLabel.Location = new System.Drawing.Point(280, 199);
			this.supportLabel.Name = IK.B(7714);
			this.supportLabel.Size = new System.Drawing.Size(344, 40);
			this.supportLabel.TabIndex = 23;
			this.supportLabel.Text = IK.B(96341);
			// 
			// helpLinkLabel
			// 
			this.helpLinkLabel.Font = new System.Drawing.Font(IK.B(323), (float)(9), System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.helpLinkLabel.Location = new System.Drawing.Point(144, 199);
			this.helpLinkLabel.Name = IK.B(95946);
			this.helpLinkLabel.Size = new System.Drawing.Size(136, 23);
			this.helpLinkLabel.TabIndex = 22;
			this.helpLinkLabel.TabStop = true;
			this.helpLinkLabel.Text = IK.B(95973);
			this.helpLinkLabel.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.HelpLinkLabel_LinkClicked);
			// 
			// supportCaptionLabel
			// 
			this.supportCaptionLabel.Font = new System.Drawing.Font(IK.B(323), (float)(9.75), System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.supportCaptionLabel.ForeColor = System.Drawing.Color.Blue;
			this.supportCaptionLabel.Location = new System.Drawing.Point(56, 199);
			this.supportCaptionLabel.Name = IK.B(7696);
			this.supportCaptionLabel.Size = new System.Drawing.Size(96, 24);
			this.supportCaptionLabel.TabIndex = 21;
			this.supportCaptionLabel.Text = IK.B(96426);
			// 
			// bodyLabel
			// 
			this.bodyLabel.Font = new System.Drawing.Font(IK.B(323), (float)(9.75), System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.bodyLabel.ForeColor = System.Drawing.Color.Blue;
			this.bodyLabel.Location = new System.Drawing.Point(56, 87);
			this.bodyLabel.Name = IK.B(9392);
			this.bodyLabel.Size = new System.Drawing.Size(520, 96);
			this.bodyLabel.TabIndex = 20;
			this.bodyLabel.Text = resources.GetString(IK.B(96055));
			// 
			// headerLabel
			// 
			this.headerLabel.Font = new System.Drawing.Font(IK.B(323), (float)(9.75), System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.headerLabel.ForeColor = System.Drawing.Color.Blue;
			this.headerLabel.Location = new System.Drawing.Point(56, 31);
			this.headerLabel.Name = IK.B(9407);
			this.headerLabel.Size = new System.Drawing.Size(520, 48);
			this.headerLabel.TabIndex = 19;
			this.headerLabel.Text = IK.B(96455);
			// 
			// buttonBar
			// 
			this.buttonBar.BackColor = System.Drawing.Color.DeepSkyBlue;
			this.buttonBar.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.buttonBar.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.buttonBar.Location = new System.Drawing.Point(0, 472);
			this.buttonBar.Name = IK.B(1834);
			this.buttonBar.Size = new System.Drawing.Size(632, 46);
			this.buttonBar.TabIndex = 31;
			// 
			// AboutForm
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.ClientSize = new System.Drawing.Size(632, 518);
			this.Controls.Add(this.buttonBar);
			this.Controls.Add(this.footerLabel);
			this.Controls.Add(this.detailLabel4);
			this.Controls.Add(this.detailLabel3);
			this.Controls.Add(this.detailLabel2);
			this.Controls.Add(this.detailLabel1);
			this.Controls.Add(this.noteLabel);
			this.Controls.Add(this.descriptionLabel);
			this.Controls.Add(this.supportLabel);
			this.Controls.Add(this.helpLinkLabel);
			this.Controls.Add(this.supportCaptionLabel);
			this.Controls.Add(this.bodyLabel);
			this.Controls.Add(this.headerLabel);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.SizableToolWindow;
			this.Name = IK.B(208748);
			this.ShowInTaskbar = false;
			this.Text = IK.B(208763);
			this.TopMost = true;
			this.Load += new System.EventHandler(this.AboutForm_Load);
			this.ResumeLayout(false);
		} // InitializeComponent
		#endregion




		/// <summary>
		/// Hides rather than closes, so the instance is not disposed and can be shown again.
		/// </summary>
		private void CloseButton_Click(object sender, System.EventArgs e)
		{
			this.DialogResult = DialogResult.Cancel;
			this.Hide();
		} // CloseButton_Click


		/// <summary>
		/// When JE.C equals HUB.D the designer texts stay. Otherwise seven labels and the caption
		/// are overwritten. The help link and the four detail labels keep their designer texts in
		/// both cases.
		/// </summary>
		private void AboutForm_Load(object sender, System.EventArgs e)
		{
			if (JE.C == HUB.D) return;


			footerLabel.Text = LocalizedFooterText;
			noteLabel.Text = LocalizedNoteText;
			descriptionLabel.Text = LocalizedDescriptionText;
			supportLabel.Text = LocalizedSupportText;
			supportCaptionLabel.Text = LocalizedSupportCaptionText;
			bodyLabel.Text = LocalizedBodyText;
			headerLabel.Text = LocalizedHeaderText;
			this.Text = LocalizedTitleText;
		} // AboutForm_Load


		/// <summary>
		/// The help source depends only on whether JE.C equals HUB.T, not on which part of the link
		/// was clicked, and the form is passed as the parent.
		/// </summary>
		private void HelpLinkLabel_LinkClicked(object sender, System.Windows.Forms.LinkLabelLinkClickedEventArgs e)
		{
			if (JE.C == HUB.T)
			{
				System.Windows.Forms.Help.ShowHelp(this, IK.B(113041));
			}
			else
			{
				System.Windows.Forms.Help.ShowHelp(this, IK.B(113120));
			}
		} // HelpLinkLabel_LinkClicked
	}
}
