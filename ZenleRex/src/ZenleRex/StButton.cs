/*
 * Makes a panel that works as a captioned icon button. A flat, transparent Button fills the panel,
 * and a Label docked at the bottom shows the caption. When the mouse enters, the button switches
 * to popup style and takes over the caption while the label hides. When the mouse leaves, the
 * original look is restored. The size passed to the constructor must be stored before the child
 * controls are built.
 */
namespace ZenleRex
{
	using System;
	using System.ComponentModel;
	using System.Drawing;
	using System.Windows.Forms;

	public class StButton : Panel
	{
		private ToolTip myToolTip;
		private int myWidth;
		private int myHeight;
		private System.Windows.Forms.Button BackButton;
		private System.Windows.Forms.Label BackLabel;
		private System.ComponentModel.Container components = null;

		/// <summary>
		/// The fields are set before InitializeComponent because the button's size is computed
		/// there. For 60 by 60 the button is 64 by 64 at (-2, -2), so it overhangs each edge by 2
		/// pixels.
		/// </summary>
		public StButton(int loc_width, int loc_height)
		{
			myWidth = loc_width;
			myHeight = loc_height;
			
			InitializeComponent();
		}

		protected override void Dispose( bool disposing )
		{
			if (disposing)
			{
				if (components != null)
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
		private void InitializeComponent() {
			this.BackButton = new System.Windows.Forms.Button();
			this.BackLabel = new System.Windows.Forms.Label();
			this.SuspendLayout();
			// 
			// BackButton
			// 
			this.BackButton.BackColor = System.Drawing.Color.Transparent;
			this.BackButton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.BackButton.ForeColor = System.Drawing.Color.Transparent;
			this.BackButton.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
			this.BackButton.Location = new System.Drawing.Point(-2, -2);
			this.BackButton.Name = "BackButton";
			this.BackButton.Size = new System.Drawing.Size(this.myWidth + 4, this.myHeight + 4);
			this.BackButton.TabIndex = 1;
			this.BackButton.Text = "";
			this.BackButton.Font = new Font("Microsoft Sans Serif", 7.5f, FontStyle.Regular, GraphicsUnit.Point, ((System.Byte)(0)));
			this.BackButton.TextAlign = ContentAlignment.BottomCenter;
			this.BackButton.MouseEnter += new System.EventHandler(this.OnMouseEnter);
			this.BackButton.MouseLeave += new System.EventHandler(this.OnMouseLeave);
			// 
			// BackLabel
			// 
			this.BackLabel.BackColor = System.Drawing.Color.Transparent;
			this.BackLabel.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.BackLabel.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.BackLabel.Font = new Font("Microsoft Sans Serif", 7.5f, FontStyle.Regular, GraphicsUnit.Point, ((System.Byte)(0)));
			this.BackLabel.Location = new System.Drawing.Point(0, 48);
			this.BackLabel.Name = "BackLabel";
			this.BackLabel.Size = new System.Drawing.Size(60, 16);
			this.BackLabel.TabIndex = 2;
			this.BackLabel.Text = "";
			this.BackLabel.TextAlign = ContentAlignment.MiddleCenter;
			// 
			// StButton
			// 
			this.BackColor = System.Drawing.Color.Transparent;
			this.Controls.Add(this.BackLabel);
			this.Controls.Add(this.BackButton);
			this.Name = "StButton";
			this.Size = new System.Drawing.Size(60, 60);
			this.ResumeLayout(false);
	
		}
		#endregion	

		/// <summary>
		/// This property is write-only. Each set disposes the previous ToolTip and binds a new one
		/// to the inner button only.
		/// </summary>
		public string TheToolTip
		{
			set
			{
				if(this.myToolTip != null)
					myToolTip.Dispose();

				myToolTip = new ToolTip();
				myToolTip.AutoPopDelay = 5000;
				myToolTip.InitialDelay = 1000;
				myToolTip.ReshowDelay = 500;
				myToolTip.ShowAlways = true;
				myToolTip.SetToolTip(this.BackButton, value);

			}
		}
	
		public Button TheButton
		{
			get{ return this.BackButton; }
		}
		public Label TheLabel
		{
			get{ return this.BackLabel; }
		}
		/// <summary>
		/// The caption lives in the label, not in the panel's own Text. OnMouseEnter copies it onto
		/// the button.
		/// </summary>
		public override string Text
		{
			get{ return this.BackLabel.Text; }
			set{ this.BackLabel.Text = value; }
		}
		public Color TextColor
		{
			get{ return this.BackLabel.ForeColor; }
			set{ this.BackLabel.ForeColor = value; }
		}
       private void OnMouseEnter(System.Object sender, System.EventArgs e)
		{
			BackButton.FlatStyle = FlatStyle.Popup;
			BackButton.ForeColor = Color.Black;
			BackButton.Text = BackLabel.Text;
			BackLabel.Visible = false;
		
			this.BackColor = Color.AliceBlue;
		}

		/// <summary>
		/// Clearing the button text keeps the caption from showing twice once the label is visible
		/// again.
		/// </summary>
		private void OnMouseLeave(System.Object sender, System.EventArgs e)
		{
			BackButton.FlatStyle = FlatStyle.Flat;
			BackButton.ForeColor = Color.Transparent;
			BackLabel.Visible = true;
			BackButton.Text = "";
			this.BackColor = Color.Transparent;
		}
	}
}
