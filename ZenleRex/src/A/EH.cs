/*
 * A small dialog that starts with a given file name and exposes the entry text and file name
 * through J and K. OnOk sets DialogResult to OK and hides the form. Its labels and caption are
 * swapped unless JE.C equals HUB.A.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

namespace A
{
	public sealed class EH : System.Windows.Forms.Form
	{
		private System.Windows.Forms.GroupBox mainGroupBox;
		private System.Windows.Forms.Label entryLabel;
		private System.Windows.Forms.Label fileNameLabel;
		private System.Windows.Forms.TextBox entryTextBox;
		private System.Windows.Forms.TextBox fileNameTextBox;
		private VG buttonBar;
		private System.ComponentModel.Container components = null;

		public EH(string saveAsFile)
		{
			InitializeComponent();
			this.fileNameTextBox.Text = saveAsFile;
		}

		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}
		private void InitializeComponent() 
		{
			this.mainGroupBox = new System.Windows.Forms.GroupBox();
			this.fileNameTextBox = new System.Windows.Forms.TextBox();
			this.entryTextBox = new System.Windows.Forms.TextBox();
			this.fileNameLabel = new System.Windows.Forms.Label();
			this.entryLabel = new System.Windows.Forms.Label();
			this.buttonBar = new VG();
			this.mainGroupBox.SuspendLayout();
			this.SuspendLayout();
			// 
			// mainGroupBox
			// 
			this.mainGroupBox.Controls.Add(this.fileNameTextBox);
			this.mainGroupBox.Controls.Add(this.entryTextBox);
			this.mainGroupBox.Controls.Add(this.fileNameLabel);
			this.mainGroupBox.Controls.Add(this.entryLabel);
			this.mainGroupBox.Location = new System.Drawing.Point(16, 24);
			this.mainGroupBox.Name = IK.B(13946);
			this.mainGroupBox.Size = new System.Drawing.Size(352, 112);
			this.mainGroupBox.TabIndex = 0;
			this.mainGroupBox.TabStop = false;
			// 
			// fileNameTextBox
			// 
			this.fileNameTextBox.Location = new System.Drawing.Point(88, 64);
			this.fileNameTextBox.Name = IK.B(202653);
			this.fileNameTextBox.Size = new System.Drawing.Size(248, 20);
			this.fileNameTextBox.TabIndex = 3;
			// 
			// entryTextBox
			// 
			this.entryTextBox.Location = new System.Drawing.Point(88, 32);
			this.entryTextBox.Name = IK.B(202680);
			this.entryTextBox.Size = new System.Drawing.Size(248, 20);
			this.entryTextBox.TabIndex = 2;
			// 
			// fileNameLabel
			// 
			this.fileNameLabel.Location = new System.Drawing.Point(16, 64);
			this.fileNameLabel.Name = IK.B(202709);
			this.fileNameLabel.Size = new System.Drawing.Size(72, 23);
			this.fileNameLabel.TabIndex = 1;
			this.fileNameLabel.Text = IK.B(153496);
			// 
			// entryLabel
			// 
			this.entryLabel.Location = new System.Drawing.Point(16, 32);
			this.entryLabel.Name = IK.B(202742);
			this.entryLabel.Size = new System.Drawing.Size(72, 23);
			this.entryLabel.TabIndex = 0;
			this.entryLabel.Text = IK.B(153450);
			// 
			// buttonBar
			// 
			this.buttonBar.BackColor = System.Drawing.Color.DeepSkyBlue;
			this.buttonBar.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.buttonBar.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.buttonBar.Location = new System.Drawing.Point(0, 151);
			this.buttonBar.Name = IK.B(1834);
			this.buttonBar.Size = new System.Drawing.Size(384, 46);
			this.buttonBar.TabIndex = 1;
			this.buttonBar.L += new System.EventHandler(this.OnOk);
			// 
			// EH
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.ClientSize = new System.Drawing.Size(384, 197);
			this.Controls.Add(this.buttonBar);
			this.Controls.Add(this.mainGroupBox);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.SizableToolWindow;
			this.Name = IK.B(202777);
			this.ShowInTaskbar = false;
			this.Text = IK.B(202796);
			this.Load += new System.EventHandler(this.OnFormLoad);
			this.mainGroupBox.ResumeLayout(false);
			this.mainGroupBox.PerformLayout();
			this.ResumeLayout(false);
		}
		/// <summary>
		/// Keeps the designer captions only when JE.C equals HUB.A.
		/// </summary>
		private void OnFormLoad(object sender, System.EventArgs e) 
		{
			if (JE.C == HUB.A) 
			{
				return;
			}
			this.fileNameLabel.Text = IK.B(180701);
			this.entryLabel.Text = IK.B(180686);
			this.Text = IK.B(202825);
		}
		public string J 
		{
			get { return this.entryTextBox.Text; }
		}
		public string K 
		{
			get { return this.fileNameTextBox.Text; }
		}
		private void OnOk(object sender, System.EventArgs e) 
		{
			this.DialogResult = DialogResult.OK;
			this.Hide();

		}
	}
}
