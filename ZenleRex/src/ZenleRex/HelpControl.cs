using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

namespace ZenleRex
{
	/// <summary>
	/// Summary description for HelpControl.
	/// </summary>
	public class HelpControl : System.Windows.Forms.UserControl
	{
		private System.Windows.Forms.WebBrowser wbHelp;
		
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;

		public HelpControl(string helpFile)
		{
			try
			{
				// This call is required by the Windows.Forms Designer.
				InitializeComponent();
				SetHelpFile(helpFile);
			}
			catch(Exception)
			{
			}
		}

		/// <summary>
		/// Any exception from Navigate is discarded, so the caller gets no sign of failure.
		/// </summary>
		public void SetHelpFile(string helpFile) 
		{
			try
			{
				wbHelp.Navigate(helpFile);
			}
			catch(Exception)
			{
			}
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

		#region Component Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.wbHelp = new System.Windows.Forms.WebBrowser();
			this.SuspendLayout();
			// 
			// wbHelp
			// 
			this.wbHelp.Dock = System.Windows.Forms.DockStyle.Fill;
			this.wbHelp.Location = new System.Drawing.Point(0, 0);
			this.wbHelp.MinimumSize = new System.Drawing.Size(20, 20);
			this.wbHelp.Name = "wbHelp";
			this.wbHelp.Size = new System.Drawing.Size(688, 774);
			this.wbHelp.TabIndex = 0;
			// 
			// HelpControl
			// 
			this.Controls.Add(this.wbHelp);
			this.Name = "HelpControl";
			this.Size = new System.Drawing.Size(688, 774);
			this.ResumeLayout(false);

		}
		#endregion
	}
}
