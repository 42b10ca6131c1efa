using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;


namespace A
{
	public sealed class FJ : System.Windows.Forms.Panel
	{
		ToolTip toolTip;
		int buttonWidth;
		int buttonHeight;
		private System.Windows.Forms.Button mainButton;
		private System.Windows.Forms.Label captionLabel;
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;

		public FJ(int width, int height)
		{
			// These are set before InitializeComponent because it reads them to size mainButton, 4
			// pixels larger than requested and placed at -2,-2.
			this.buttonWidth = width;
			this.buttonHeight = height;
			InitializeComponent();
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
		private void InitializeComponent()
		{
			this.mainButton = new System.Windows.Forms.Button();
			this.captionLabel = new System.Windows.Forms.Label();
			this.SuspendLayout();
			// 
			// mainButton
			// 
			this.mainButton.BackColor = System.Drawing.Color.Transparent;
			this.mainButton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.mainButton.ForeColor = System.Drawing.Color.Transparent;
			this.mainButton.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
			this.mainButton.Location = new System.Drawing.Point(-2, -2);
			this.mainButton.Name = "PW";
			this.mainButton.Size = new System.Drawing.Size(this.buttonWidth + 4, this.buttonHeight + 4);
			this.mainButton.TabIndex = 1;
			this.mainButton.Text = IK.B(60106);
			this.mainButton.Font = new System.Drawing.Font(IK.B(30615), 7.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.mainButton.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
			this.mainButton.MouseEnter += new System.EventHandler(this.ButtonMouseEnter);
			this.mainButton.MouseLeave += new System.EventHandler(this.ButtonMouseLeave);
			// 
			// captionLabel
			// 
			this.captionLabel.BackColor = System.Drawing.Color.Transparent;
			this.captionLabel.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.captionLabel.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.captionLabel.Font = new System.Drawing.Font(IK.B(30615), 7.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.captionLabel.Location = new System.Drawing.Point(0, 48);
			this.captionLabel.Name = "QW";
			this.captionLabel.Size = new System.Drawing.Size(60, 16);
			this.captionLabel.TabIndex = 2;
			this.captionLabel.Text = IK.B(60106);
			this.captionLabel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// FJ
			// 
			this.BackColor = System.Drawing.Color.Transparent;
			this.Controls.Add(this.captionLabel);
			this.Controls.Add(this.mainButton);
			this.Name = "FJ";
			this.Size = new System.Drawing.Size(60, 60);
			this.ResumeLayout(false);

		}
		#endregion
		public string H
		{
			set
			{
				// Each set disposes the previous ToolTip and builds a new one, so only the latest
				// text stays attached to the button.
				if (this.toolTip != null)
				{
					this.toolTip.Dispose();
				}
				this.toolTip = new ToolTip();
				this.toolTip.AutoPopDelay = 5000;
				this.toolTip.InitialDelay = 1000;
				this.toolTip.ReshowDelay = 500;
				this.toolTip.ShowAlways = true;
				this.toolTip.SetToolTip(this.mainButton, value);
			}
		}
		public Button I
		{
			get 
			{
				return this.mainButton;
			}
		}
		public Label J
		{
			get 
			{
				return this.captionLabel;
			}
		}
		public override String Text
		{
			get
			{
				return this.captionLabel.Text;
			}
			set 
			{
				this.captionLabel.Text = value;
			}
		}
		public Color K
		{
			get
			{
				return this.captionLabel.ForeColor;
			}
			set 
			{
				this.captionLabel.ForeColor = value;
			}
		}
		private void ButtonMouseEnter(object sender, System.EventArgs e)
		{
			this.mainButton.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
			this.mainButton.ForeColor = Color.Black;
			// The caption is copied each time the pointer enters, so a changed caption shows on
			// the next hover.
			this.mainButton.Text = this.captionLabel.Text;
			this.captionLabel.Visible = false;
			this.BackColor = Color.AliceBlue;
		}
		private void ButtonMouseLeave(object sender, System.EventArgs e)
		{
			this.mainButton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.mainButton.ForeColor = Color.Transparent;
			this.captionLabel.Visible = true;
			this.mainButton.Text = "";
			this.BackColor = Color.Transparent;
		}
	}
}
