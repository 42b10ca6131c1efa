/*
 * Shows a fixed tool-window dialog explaining how depreciation history is replayed, and returns
 * the user's choice through DialogResult. Each button handler sets a result and then hides the
 * form without closing it, so the caller can read DialogResult afterwards.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.ComponentModel;
using System.Windows.Forms;

namespace ZenleRex
{
	public class PreNetFile: Form
	{
		private Panel buttonPanel;
		private Label introLabel;
		private Label methodLabel;
		private Label replayLabel;
		private Label alertLabel;
		private Label backupLabel;
		private Label continueLabel;
		private Button abortButton;
		private Button setButton;
		private Button cancelButton;
		private Label sourceLabel;
		private System.ComponentModel.Container components;

		public PreNetFile()
		{
			InitializeComponent();
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
			this.buttonPanel = new System.Windows.Forms.Panel();
			this.introLabel = new System.Windows.Forms.Label();
			this.methodLabel = new System.Windows.Forms.Label();
			this.replayLabel = new System.Windows.Forms.Label();
			this.alertLabel = new System.Windows.Forms.Label();
			this.backupLabel = new System.Windows.Forms.Label();
			this.continueLabel = new System.Windows.Forms.Label();
			this.abortButton = new System.Windows.Forms.Button();
			this.setButton = new System.Windows.Forms.Button();
			this.cancelButton = new System.Windows.Forms.Button();
			this.sourceLabel = new System.Windows.Forms.Label();
			this.buttonPanel.SuspendLayout();
			this.SuspendLayout();
			// panel1
			this.buttonPanel.BackColor = System.Drawing.Color.SkyBlue;
			this.buttonPanel.Controls.Add(this.cancelButton);
			this.buttonPanel.Controls.Add(this.setButton);
			this.buttonPanel.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.buttonPanel.Location = new System.Drawing.Point(0, 432);
			this.buttonPanel.Name = "panel1";
			this.buttonPanel.Size = new System.Drawing.Size(554, 56);
			this.buttonPanel.TabIndex = 0;
			this.introLabel.Font = new System.Drawing.Font("Comic Sans MS", 9.75f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.introLabel.ForeColor = System.Drawing.Color.Blue;
			this.introLabel.Location = new System.Drawing.Point(16, 24);
			this.introLabel.Name = "label1";
			this.introLabel.Size = new System.Drawing.Size(464, 23);
			this.introLabel.TabIndex = 1;
			this.introLabel.Text = "Because depreciation was already reported once, this system offers to restore these amounts and replace them with amounts from your RDE.";
			this.methodLabel.Font = new System.Drawing.Font("Comic Sans MS", 9.75f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.methodLabel.ForeColor = System.Drawing.Color.Blue;
			this.methodLabel.Location = new System.Drawing.Point(48, 56);
			this.methodLabel.Name = "label2";
			this.methodLabel.Size = new System.Drawing.Size(464, 40);
			this.methodLabel.TabIndex = 2;
			this.methodLabel.Text = "What is important to remember is that, with each method, the actual amounts of depreciation are a set value and will not change through successive tax years.";
			this.replayLabel.Font = new System.Drawing.Font("Comic Sans MS", 9.75f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.replayLabel.ForeColor = System.Drawing.Color.Blue;
			this.replayLabel.Location = new System.Drawing.Point(48, 104);
			this.replayLabel.Name = "label3";
			this.replayLabel.Size = new System.Drawing.Size(464, 48);
			this.replayLabel.TabIndex = 3;
			this.replayLabel.Text = "Every time you modify a property's depreciation settings, this system must replay a property's depreciation history in order to ensure the accuracy of reported depreciation.";
			this.alertLabel.Font = new System.Drawing.Font("Comic Sans MS", 9.75f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.alertLabel.ForeColor = System.Drawing.Color.Blue;
			this.alertLabel.Location = new System.Drawing.Point(45, 168);
			this.alertLabel.Name = "label4";
			this.alertLabel.Size = new System.Drawing.Size(464, 56);
			this.alertLabel.TabIndex = 4;
			this.alertLabel.Text = "During this process, the system will alert you if there are any reported pro-rated reductions in basis from IRC 179 deductions, disaster losses, etc.";
			this.backupLabel.Font = new System.Drawing.Font("Comic Sans MS", 9.75f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.backupLabel.ForeColor = System.Drawing.Color.Blue;
			this.backupLabel.Location = new System.Drawing.Point(48, 328);
			this.backupLabel.Name = "label5";
			this.backupLabel.Size = new System.Drawing.Size(464, 56);
			this.backupLabel.TabIndex = 5;
			this.backupLabel.Text = "It is best to back up all tax year .txt Net Tax files before submitting step 9 (copy all the net tax files to a thumb drive, for example)";
			this.continueLabel.Font = new System.Drawing.Font("Comic Sans MS", 9.75f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.continueLabel.ForeColor = System.Drawing.Color.Blue;
			this.continueLabel.Location = new System.Drawing.Point(200, 392);
			this.continueLabel.Name = "label6";
			this.continueLabel.Size = new System.Drawing.Size(248, 23);
			this.continueLabel.TabIndex = 6;
			this.continueLabel.Text = "Do you wish to continue?";
			// abortButton
			this.abortButton.Location = new System.Drawing.Point(448, 384);
			this.abortButton.Name = "abortButton";
			this.abortButton.Size = new System.Drawing.Size(40, 23);
			this.abortButton.TabIndex = 7;
			this.abortButton.Text = "No";
			this.abortButton.Click += new System.EventHandler(this.abortButton_Click);
			// setButton
			this.setButton.Location = new System.Drawing.Point(40, 16);
			this.setButton.Name = "setButton";
			this.setButton.TabIndex = 0;
			this.setButton.Text = "Yes";
			this.setButton.Click += new System.EventHandler(this.setButton_Click);
			// cancelButton
			this.cancelButton.Location = new System.Drawing.Point(416, 16);
			this.cancelButton.Name = "cancelButton";
			this.cancelButton.TabIndex = 1;
			this.cancelButton.Text = "No";
			this.cancelButton.Click += new System.EventHandler(this.cancelButton_Click);
			this.sourceLabel.Font = new System.Drawing.Font("Comic Sans MS", 9.75f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.sourceLabel.ForeColor = System.Drawing.Color.Blue;
			this.sourceLabel.Location = new System.Drawing.Point(48, 240);
			this.sourceLabel.Name = "label2";
			this.sourceLabel.Size = new System.Drawing.Size(464, 48);
			this.sourceLabel.TabIndex = 8;
			this.sourceLabel.Text = "This system was supplied with amounts from Sam Porter's \"Rental Property Reporter\"";
			// PreNetFile
			AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.ClientSize = new System.Drawing.Size(554, 488);
			this.Controls.Add(this.sourceLabel);
			this.Controls.Add(this.abortButton);
			this.Controls.Add(this.continueLabel);
			this.Controls.Add(this.backupLabel);
			this.Controls.Add(this.alertLabel);
			this.Controls.Add(this.replayLabel);
			this.Controls.Add(this.methodLabel);
			this.Controls.Add(this.introLabel);
			this.Controls.Add(this.buttonPanel);
			FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
			this.Name = "PreNetFile";
			ShowInTaskbar = false;
			this.Text = "Depreciation Initialization";
			this.buttonPanel.ResumeLayout(false);
			this.ResumeLayout(false);
		}

		private void abortButton_Click(object sender, EventArgs e)
		{
			// Yes is a different result from the panel's "No" button, so the caller can tell the
			// two "No" buttons apart.
			this.DialogResult = System.Windows.Forms.DialogResult.Yes;
			Hide();
		}

		private void setButton_Click(object sender, EventArgs e)
		{
			// OK stands for the "Yes" choice.
			this.DialogResult = System.Windows.Forms.DialogResult.OK;
			Hide();
		}

		private void cancelButton_Click(object sender, EventArgs e)
		{
			this.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			Hide();
		}
	}
}
