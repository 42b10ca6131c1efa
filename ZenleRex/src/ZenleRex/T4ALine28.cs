/*
 * Shows a caller-supplied control inside a fixed tool window with an OK button, kept on top of
 * other windows. OK empties the content panel and hides the window rather than closing it. Each
 * time the window becomes visible again, the hosted control is put back into the panel if it is
 * still undisposed.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace ZenleRex
{
    public class T4ALine28 : System.Windows.Forms.Form
    {
        private System.Windows.Forms.Panel contentPanel;
        private System.Windows.Forms.Button okButton;
        private System.Windows.Forms.Panel buttonPanel;

        private System.ComponentModel.Container components;

        private System.Windows.Forms.Control hostedControl;

        public T4ALine28( System.Windows.Forms.Control ctrl )
        {
            this.InitializeComponent();

            this.hostedControl = ctrl;
            this.contentPanel.Controls.Add( ctrl );
            ctrl.Focus();
        }

        protected override void Dispose( bool disposing )
        {
            if( disposing )
            {
                if( null != this.components )
                {
                    this.components.Dispose();
                }
            }
            base.Dispose( disposing );
        }

        void InitializeComponent()
        {
            this.contentPanel = new System.Windows.Forms.Panel();
            this.okButton = new System.Windows.Forms.Button();
            this.buttonPanel = new System.Windows.Forms.Panel();
            this.buttonPanel.SuspendLayout();
            this.SuspendLayout();

			{
				this.contentPanel.Location = new System.Drawing.Point( 16, 24 );
				this.contentPanel.Name = "contentPanel";
				this.contentPanel.Size = new System.Drawing.Size( 472, 296 );
				this.contentPanel.TabIndex = 0;
			}

			{
				this.okButton.Location = new System.Drawing.Point( 200, 16 );
				this.okButton.Name = "okButton";
				this.okButton.TabIndex = 1;
				this.okButton.Text = "OK";
				this.okButton.Click += new System.EventHandler(this.okButton_Click);
			}

			{
				this.buttonPanel.BackColor = System.Drawing.Color.SkyBlue;
				this.buttonPanel.Controls.Add( this.okButton );
				this.buttonPanel.Dock = System.Windows.Forms.DockStyle.Bottom;
				this.buttonPanel.Location = new System.Drawing.Point( 0, 342 );
				this.buttonPanel.Name = "buttonPanel";
				this.buttonPanel.Size = new System.Drawing.Size( 506, 56 );
				this.buttonPanel.TabIndex = 2;
			}

			{
				this.AutoScaleBaseSize = new System.Drawing.Size( 5, 13 );
				this.ClientSize = new System.Drawing.Size( 506, 398 );
				this.Controls.Add( this.buttonPanel );
				this.Controls.Add( this.contentPanel );
				this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
				this.Name = "T4ALine28";
				this.ShowInTaskbar = false;
				this.Text = "VALUE OF TAXABLE BENEFITS CONVERTED";
				this.TopMost = true;
				this.Load += new System.EventHandler(this.T4ALine28_Load);
				this.VisibleChanged += new System.EventHandler(this.T4ALine28_VisibleChanged);
			}

            this.buttonPanel.ResumeLayout( false );
            this.ResumeLayout( false );
        }

        private void okButton_Click(
            object sender,
            System.EventArgs e
            )
        {
            // Removing the control before hiding lets VisibleChanged re-add it on the next show
            // without adding it twice.
            this.contentPanel.Controls.Clear();
            this.Hide();
        }

        private void T4ALine28_Load(
            object sender,
            System.EventArgs e
            )
        {
            this.TopMost = true;
            this.BringToFront();
        }

        private void T4ALine28_VisibleChanged(
            object sender,
            System.EventArgs e
            )
        {
            // Disposed controls and ones already in the panel are skipped.
            if( this.Visible && null != this.hostedControl && !this.hostedControl.IsDisposed
                && !this.contentPanel.Controls.Contains( this.hostedControl ) )
            {
                this.contentPanel.Controls.Add( this.hostedControl );
            }
        }
    }
}
