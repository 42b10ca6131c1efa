/*
 * Shows a top-most dialog that lists error messages under a heading, with the title, heading and
 * icon chosen from an error code and from the program's English or French form language. The
 * constructor first builds the designer controls. It then adjusts the heading and icons, and
 * finally splits each error string into indented list rows. Close reports Cancel and hides the
 * dialog, and the bottom panel's background is drawn by a shared utility routine.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.Collections.Specialized;
using ZenleRex.TaxEngine;

namespace ZenleRex
{
	public class NetFileErrors : System.Windows.Forms.Form
	{
		private System.Windows.Forms.Label lblHeading;
		private System.Windows.Forms.ListBox lstErrors;
		private System.Windows.Forms.Button cmdClose;
		private System.Windows.Forms.Panel pnlBottom;
		private System.Windows.Forms.PictureBox inform;
		private System.Windows.Forms.PictureBox abort;

		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;

		/// <summary>
		/// errorCode 1 is a print failure (abort icon) and 2 an interrupted print (inform icon).
		/// Any other value keeps the designer's heading about format errors with the inform icon.
		/// Both icons share one position, so one of them is always hidden.
		/// </summary>
		public NetFileErrors(StringCollection errors, int errorCode)
		{
			// Splitting is attempted only for error strings longer than this many characters.
			int lineLen = 85;
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();

            if (errorCode == 1)
            {
                inform.Visible = false;
                lblHeading.Text = "";
                if (ZenleRex.taxFormLanguage == global::ZenleRex.Graphics.TaxFormLanguage.English)
                {
                    this.Text = "Form Printing Failed.";
                    lblHeading.Text = "Unable to print your form at this time.\r\nPlease try later or try using a different printer.";
                }
                else
                {
                    this.Text = "Impossible d'imprimer.";
                    lblHeading.Text = "Il a été impossible d'imprimer votre formulaire à ce moment-ci.\r\nVeuillez répèter l'imprssion de nouveau.";
                }
            }
            else if (errorCode == 2)
            {
                abort.Visible = false;
                if (ZenleRex.taxFormLanguage == global::ZenleRex.Graphics.TaxFormLanguage.English)
                {
                    this.Text = "Form Printing Response.";
                    lblHeading.Text = "The Form(s) was interrupted.\r\n";
                }
                else
                {
                    lblHeading.Text = "L'impression des formulaires a été interrompue.\r\n";
                }
            }
            else
            {
                abort.Visible = false;
            }
				
			string aLine, buffer;
			bool wrapped;
			foreach (string error in errors)
			{
				buffer = error;
				wrapped = false;
				// Each pass cuts at the first "\r\n" at or after index 85, not at 85 itself, and
				// the remainder keeps that "\r\n" at its start. With no such break, the rest is
				// added whole however long it is. Example: a 120-character error with a break at
				// index 90 gives one row of characters 0–89, then a row of the last 30.
				while (buffer.Length > lineLen)
				{
					if (buffer.IndexOf("\r\n", lineLen) == -1)
						break;
					aLine = buffer.Substring(0, buffer.IndexOf("\r\n", lineLen));
					buffer = buffer.Substring(buffer.IndexOf("\r\n", lineLen));
					// The first row of an error is indented four spaces and continuation rows
					// eight.
					lstErrors.Items.Add((wrapped?"        ":"    ")+aLine);
					wrapped = true;
				}
				int item = lstErrors.Items.Add((wrapped?"        ":"    ")+buffer);
				// Adds a blank row separating one error from the next.
				item = lstErrors.Items.Add("\r\n");
			}
			
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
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

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(NetFileErrors));
			this.lblHeading = new System.Windows.Forms.Label();
			this.lstErrors = new System.Windows.Forms.ListBox();
			this.cmdClose = new System.Windows.Forms.Button();
			this.pnlBottom = new System.Windows.Forms.Panel();
			this.abort = new System.Windows.Forms.PictureBox();
			this.inform = new System.Windows.Forms.PictureBox();
			this.pnlBottom.SuspendLayout();
			this.SuspendLayout();
			// 
			// lblHeading
			// 
			this.lblHeading.Font = new System.Drawing.Font("Microsoft Sans Serif", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.lblHeading.ForeColor = System.Drawing.Color.Blue;
			this.lblHeading.Location = new System.Drawing.Point(56, 8);
			this.lblHeading.Name = "lblHeading";
			this.lblHeading.Size = new System.Drawing.Size(536, 72);
			this.lblHeading.TabIndex = 0;
			this.lblHeading.Text = "Your form was not sent to the Internet because of the format errors shown below.";
			// 
			// lstErrors
			// 
			this.lstErrors.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.lstErrors.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.lstErrors.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.lstErrors.ItemHeight = 16;
			this.lstErrors.Location = new System.Drawing.Point(8, 80);
			this.lstErrors.Name = "lstErrors";
			this.lstErrors.SelectionMode = System.Windows.Forms.SelectionMode.None;
			this.lstErrors.Size = new System.Drawing.Size(584, 306);
			this.lstErrors.TabIndex = 1;
			// 
			// cmdClose
			// 
			this.cmdClose.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.cmdClose.Location = new System.Drawing.Point(256, 16);
			this.cmdClose.Name = "cmdClose";
			this.cmdClose.TabIndex = 2;
			this.cmdClose.Text = "Close";
			this.cmdClose.Click += new System.EventHandler(this.cmdClose_Click);
			// 
			// pnlBottom
			// 
			this.pnlBottom.BackColor = System.Drawing.Color.SkyBlue;
			this.pnlBottom.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.pnlBottom.Controls.Add(this.cmdClose);
			this.pnlBottom.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.pnlBottom.Location = new System.Drawing.Point(0, 390);
			this.pnlBottom.Name = "pnlBottom";
			this.pnlBottom.Size = new System.Drawing.Size(600, 56);
			this.pnlBottom.TabIndex = 3;
			this.pnlBottom.Paint += new System.Windows.Forms.PaintEventHandler(this.pnlBottom_Paint);
			// 
			// abort
			// 
			this.abort.Image = ((System.Drawing.Image)(resources.GetObject("abort.Image")));
			this.abort.Location = new System.Drawing.Point(16, 24);
			this.abort.Name = "abort";
			this.abort.Size = new System.Drawing.Size(32, 32);
			this.abort.TabIndex = 12;
			this.abort.TabStop = false;
			// 
			// inform
			// 
			this.inform.Image = ((System.Drawing.Image)(resources.GetObject("inform.Image")));
			this.inform.Location = new System.Drawing.Point(16, 24);
			this.inform.Name = "inform";
			this.inform.Size = new System.Drawing.Size(32, 32);
			this.inform.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
			this.inform.TabIndex = 13;
			this.inform.TabStop = false;
			// 
			// TransmissionErrors
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.ClientSize = new System.Drawing.Size(600, 446);
			this.Controls.Add(this.inform);
			this.Controls.Add(this.abort);
			this.Controls.Add(this.pnlBottom);
			this.Controls.Add(this.lstErrors);
			this.Controls.Add(this.lblHeading);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.SizableToolWindow;
			this.Name = "TransmissionErrors";
			this.ShowInTaskbar = false;
			this.Text = "1 Error Found";
			this.TopMost = true;
			this.pnlBottom.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion

		private void cmdClose_Click(object sender, System.EventArgs e)
		{
			// Closing reports Cancel regardless of the error code shown.
			DialogResult = DialogResult.Cancel;
			this.Hide();
		}

		private void pnlBottom_Paint(object sender, System.Windows.Forms.PaintEventArgs e)
		{
			// Covers the whole panel so the helper paints its full background.
			Rectangle rect = new Rectangle(0, 
				0, 
				pnlBottom.Size.Width,
				pnlBottom.Size.Height);
			
			UtilityCtrl.PaintDlgBottom(e.Graphics, rect);
		}
	}
}
