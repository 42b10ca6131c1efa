using ZenleRex.TaxEngine;

namespace ZenleRex
{
	/// <summary>
	/// The Newfoundland and Labrador insert: shows the NlInuitInfo panel on how to go on through
	/// the forms.
	/// </summary>
	public class NlInsert : System.Windows.Forms.Form
	{
		private NlInuitInfo info;
		private OkCancel okCancel;

		public NlInsert(TaxEngineManager taxEngine)
		{
			InitializeComponent();
			// ShowInfo must run after InitializeComponent, which creates the panel it fills.
			info.ShowInfo();
		}

		private void InitializeComponent()
		{
			this.info = new NlInuitInfo();
			this.okCancel = new OkCancel();
			this.SuspendLayout();
			this.info.Dock = System.Windows.Forms.DockStyle.Fill;
			this.info.Name = "info";
			this.okCancel.BackColor = System.Drawing.Color.DeepSkyBlue;
			this.okCancel.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.okCancel.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.okCancel.Name = "okCancel";
			this.okCancel.Size = new System.Drawing.Size(915, 46);
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.ClientSize = new System.Drawing.Size(915, 381);
			this.Controls.Add(this.info);
			this.Controls.Add(this.okCancel);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
			this.Name = "NlInsert";
			this.ShowInTaskbar = false;
			this.Text = "Newfoundland and Labrador";
			this.ResumeLayout(false);
		}
	}
}
