/*
 * Shows a borderless, topmost splash window centred on screen as soon as it is constructed. On
 * Load a background thread waits half a second, then fades the opacity from 1 to 0 in 21 steps of
 * 0.05, one step every 100 ms, and finally closes the form. Every UI change made from that thread
 * goes through Invoke.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

namespace A
{
	public sealed class ED : System.Windows.Forms.Form
	{
		private System.Threading.ManualResetEvent fadeEvent = null;

		private System.Windows.Forms.Label titleLabel;
		private System.Windows.Forms.PictureBox logoPictureBox;
		private System.Windows.Forms.Label messageLabel;
        private System.ComponentModel.Container components;

		public ED()
		{
			//
			// Required for Windows Form Designer support
			//

			InitializeComponent();

			// The constructor shows the form itself, so callers need not call Show.
			base.Show();
		}

		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if (components != null)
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
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(ED));
			this.titleLabel = new System.Windows.Forms.Label();
			this.logoPictureBox = new System.Windows.Forms.PictureBox();
			this.messageLabel = new System.Windows.Forms.Label();
			this.SuspendLayout();
			// 
			// titleLabel
			// 
			this.titleLabel.BackColor = System.Drawing.Color.Transparent;
			this.titleLabel.Font = new System.Drawing.Font(IK.B(45519), 48.0F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.titleLabel.ForeColor = System.Drawing.Color.MediumBlue;
			this.titleLabel.Location = new System.Drawing.Point(48, 40);
			this.titleLabel.Name = IK.B(7130);
			this.titleLabel.Size = new System.Drawing.Size(504, 72);
			this.titleLabel.TabIndex = 1;
			this.titleLabel.Text = IK.B(45550) + ZUB.C;

			// 
			// logoPictureBox
			// 
			this.logoPictureBox.BackColor = System.Drawing.Color.Transparent;
			this.logoPictureBox.ForeColor = System.Drawing.SystemColors.Window;
			this.logoPictureBox.Image = ((System.Drawing.Image)(resources.GetObject(IK.B(45573))));
			this.logoPictureBox.Location = new System.Drawing.Point(144, 120);
			this.logoPictureBox.Name = IK.B(7005);
			this.logoPictureBox.Size = new System.Drawing.Size(264, 144);
			this.logoPictureBox.TabIndex = 0;
			this.logoPictureBox.TabStop = false;
			this.logoPictureBox.Click += new System.EventHandler(this.LogoPictureBox_Click);
			// 
			// messageLabel
			// 
			this.messageLabel.BackColor = System.Drawing.Color.Transparent;
			this.messageLabel.Font = new System.Drawing.Font(IK.B(323), 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.messageLabel.ForeColor = System.Drawing.Color.MediumBlue;
            this.messageLabel.Location = new System.Drawing.Point(64, 280);
            this.messageLabel.Name = IK.B(7183);
			this.messageLabel.Size = new System.Drawing.Size(520, 23);
			this.messageLabel.TabIndex = 2;
			this.messageLabel.Text = IK.B(45608);
			// 
			// ED
			// 

            this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.BackColor = System.Drawing.Color.LightGray;
			this.ClientSize = new System.Drawing.Size(600, 328);
			this.Controls.Add(this.messageLabel);
			this.Controls.Add(this.titleLabel);
			this.Controls.Add(this.logoPictureBox);
			this.ForeColor = System.Drawing.SystemColors.Window;
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
			this.Name = IK.B(45721);
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = IK.B(45721);
			this.TopMost = true;
			this.TransparencyKey = System.Drawing.Color.White;
			this.Load += new System.EventHandler(this.ED_Modal_Load);
			this.ResumeLayout(false);

		}
		#endregion

		/// <summary>
		/// Runs on the worker thread started in ED_Modal_Load. The initial wait ends early only if
		/// fadeEvent is set within 500 ms, and the loop then sleeps about 2.1 seconds in total.
		/// </summary>
		private void FadeOut()
		{
			this.fadeEvent = new System.Threading.ManualResetEvent(false);
			fadeEvent.WaitOne(500,true);
			for (double iPassthrough = 100; iPassthrough >= 0; iPassthrough-=5)
			{
				// Invoke runs the delegate synchronously, so the captured loop variable is read
				// before the next decrement.
				this.Invoke((MethodInvoker)delegate { this.Opacity = (iPassthrough/100); });
				System.Threading.Thread.Sleep(100);
			}

			this.Invoke(new MethodInvoker(this.Close));
		}

		private void ED_Modal_Load(object sender, System.EventArgs e)
		{
			System.Threading.ThreadStart iAsync = new System.Threading.ThreadStart(this.FadeOut);
			System.Threading.Thread iThread = new System.Threading.Thread(iAsync);
			iThread.Start();
		}

		private void WaitTimer_Tick(object sender, System.EventArgs e)
		{
			bool b = this.fadeEvent.Set();
		}

		private void LogoPictureBox_Click(object sender, System.EventArgs e)
		{

		}
	}	// End of Class ED
}	// End of Namespace
