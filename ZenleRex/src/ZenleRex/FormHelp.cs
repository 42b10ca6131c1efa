/*
 * Shows a help dialog whose title and text are picked from two string keys given to the
 * constructor. The keys are stored at construction and read by the Load handler, which calls one
 * method per topic to fill the window title and the large label. Each topic method chooses its
 * text by the static taxFormLanguage setting at the moment the form loads. The OkCancel strip
 * docked at the bottom carries the dialog buttons, and the cancel handler closes the dialog by
 * hiding it rather than disposing it.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using ZenleRex;
using ZenleRex.TaxEngine;

namespace ZenleRex
{
	public class FormHelp : System.Windows.Forms.Form
	{
		/// <summary>
		/// Topic selector matched against fixed case labels in FormHelp_Load.
		/// </summary>
		string firstKey;
		/// <summary>
		/// Sub-key; only the FRT2 topic reads it.
		/// </summary>
		string secondKey;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.PictureBox pictureBox1;
		private OkCancel okCancel1;
		private System.ComponentModel.Container components = null;

		public FormHelp(string firstKey, string secondKey)
		{
			this.firstKey = firstKey;
			this.secondKey = secondKey;

			// The keys are only stored here; no text is set until the Load event, so callers must
			// pass them at construction.
			InitializeComponent();
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// Owned components are released only on an explicit Dispose, not from the finalizer
			// path; the base call always runs.
			if(disposing)
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose(disposing);
		}

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormHelp));
			this.label1 = new System.Windows.Forms.Label();
			this.pictureBox1 = new System.Windows.Forms.PictureBox();
			this.okCancel1 = new global::ZenleRex.OkCancel();
			((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
			this.SuspendLayout();
			// 
			// label1
			// 
			this.label1.BackColor = System.Drawing.SystemColors.ControlLightLight;
			this.label1.Font = new System.Drawing.Font("Microsoft Sans Serif", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.label1.ForeColor = System.Drawing.Color.Blue;
			this.label1.Location = new System.Drawing.Point(24, 39);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(521, 341);
			this.label1.TabIndex = 0;
			// 
			// pictureBox1
			// 
			this.pictureBox1.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox1.Image")));
			this.pictureBox1.Location = new System.Drawing.Point(12, 3);
			this.pictureBox1.Name = "pictureBox1";
			this.pictureBox1.Size = new System.Drawing.Size(32, 32);
			this.pictureBox1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
			this.pictureBox1.TabIndex = 4;
			this.pictureBox1.TabStop = false;
			// 
			// okCancel1
			// 
			this.okCancel1.BackColor = System.Drawing.Color.DeepSkyBlue;
			this.okCancel1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.okCancel1.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.okCancel1.Location = new System.Drawing.Point(0, 398);
			this.okCancel1.Name = "okCancel1";
			this.okCancel1.Size = new System.Drawing.Size(570, 46);
			this.okCancel1.TabIndex = 5;
			// 
			// FormHelp
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.ClientSize = new System.Drawing.Size(570, 444);
			this.Controls.Add(this.okCancel1);
			this.Controls.Add(this.pictureBox1);
			this.Controls.Add(this.label1);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.SizableToolWindow;
			this.Name = "FormHelp";
			this.ShowInTaskbar = false;
			this.TopMost = true;
			this.Load += new System.EventHandler(this.FormHelp_Load);
			((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
			this.ResumeLayout(false);

		}
		#endregion

		/// <summary>
		/// Sets Cancel before hiding so a caller blocked in ShowDialog sees that result; hiding
		/// keeps the instance, so it can be shown again.
		/// </summary>
		private void okCancel1_CancelButtonClicked(object Sender, System.EventArgs e)
		{
			this.DialogResult = DialogResult.Cancel;

			this.Hide();
		}

		private void FRT2()
		{
			// The language is read when the topic is shown, so changing the setting later does not
			// update an open dialog.
			if (ZenleRex.taxFormLanguage ==global::ZenleRex.Graphics.TaxFormLanguage.English)
			{
				this.Text = "FRT(2) Round-Trip Miles Increase";
				// Verbatim string: its line breaks and trailing spaces appear in the label exactly
				// as written.
				this.label1.Text = @"The normal tax return schedule for a business is the Schedule C, 
which was developed for sole proprietorships and also has been employed 
by corporations and partnerships, when ownership interests can be traced to 
individual persons. However long it has been, the Schedule C has been used 
as the benchmark for business income and expense deductions. 
The instructions for Schedule C, Profit or Loss, define and explain each term
for the different categories of expenses and asset depreciation and amortization.

If you need an excel file with history and budget information of your company, 
you'll have to create one according to the parameters published by the U.S. IRS instructions 
for Schedule C, Profit (Loss) from Business form. If you need additional support, please click 
the Feedback button in the top left-hand corner of the ZenleRex main menu.

More information can be found only in our Extended HELP system.
";
			}
			else
			{
				this.Text = "FRT(2) Round-Trip Miles Increase";
				this.label1.Text = @"The normal tax return schedule for a business is the Schedule C, 
which was developed for sole proprietorships and also has been employed 
by corporations and partnerships, when ownership interests can be traced to 
individual persons. However long it has been, the Schedule C has been used 
as the benchmark for business income and expense deductions. 
The instructions for Schedule C, Profit or Loss, define and explain each term
for the different categories of expenses and asset depreciation and amortization.

If you need an excel file with history and budget information of your company, 
you'll have to create one according to the parameters published by the U.S. IRS instructions 
for Schedule C, Profit (Loss) from Business form. If you need additional support, please click 
the Feedback button in the top left-hand corner of the ZenleRex main menu.

More information can be found only in our Extended HELP system.";
			}
		}

		private void FRT3()
		{
			// Same language test as FRT2; the two branches differ only in the label text.
			if (ZenleRex.taxFormLanguage == global::ZenleRex.Graphics.TaxFormLanguage.English)
			{
				this.Text = "FRT(3) Tax Situation Main Change";
				this.label1.Text = @"Main Change Note - In this Multiple Year Business Income and Expense Tax Simulation< 
we use a different perspective on equipment depreciation and amortization. 
We are specifically interested in the on-going loss from violent robbery.

If you need an Excel file for other business projects, please click on 
Excel Interface Packages for historical documents at all IRS tax form 
links ( 7z file for W-2, Form 1099, and Charitable Contributions Forms) 
and at Our Store for Convert Excel To ZenleRex files and lorem ipsum Generator.
";
			}
			else
			{
				this.Text = "FRT(3) Tax Situation Main Change";
				this.label1.Text = @"Main Change Note - In this form, we use a different perspective on 
equipment depreciation and amortization. We are specifically 
interested in the on-going loss from violent robbery.

If you need an Excel file for other business projects, please click on 
Excel Interface Packages for historical documents at all IRS tax form 
links ( 7z file for W-2, Form 1099, and Charitable Contributions Forms) 
and at Our Store for Convert Excel To ZenleRex files and lorem ipsum Generator.";
			}
		}

		private void HelpTopic3()
		{
			// Both branches assign the same values, so the language setting has no effect on this
			// topic.
			if (ZenleRex.taxFormLanguage == global::ZenleRex.Graphics.TaxFormLanguage.English)
			{
				this.Text = "HELP_TOPIC_3_TITLE";
				this.label1.Text = "HELP_TOPIC_3_TEXT";
			}
			else
			{
				this.Text = "HELP_TOPIC_3_TITLE";
				this.label1.Text = "HELP_TOPIC_3_TEXT";
			}
		}

		/// <summary>
		/// Runs once, when the form first loads, and is wired in InitializeComponent. A key with no
		/// matching case leaves the label empty and the title unset. The match is case-sensitive:
		/// "frt3" selects nothing.
		/// </summary>
		private void FormHelp_Load(object sender, System.EventArgs e)
		{
			switch (firstKey)
			{
				case "FRT2":
					// FRT2 text is shown only when secondKey is "engl_ukr"; any other sub-key,
					// including null, leaves the dialog blank.
					switch (secondKey)
					{
						case "engl_ukr":
							FRT2();
							break;
					}
					break;

				case "FRT3":
					// FRT3 ignores secondKey entirely.
					FRT3();
					break;

				case "HELP_TOPIC_3":
					HelpTopic3();
					break;
			}
		}
	}
}
