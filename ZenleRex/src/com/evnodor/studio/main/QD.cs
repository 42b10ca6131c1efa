using System.Drawing;
using System.Windows.Forms;
using A;

namespace com.evnodor.studio.main
{
	/// <summary>
	/// The navigator's (EE's) page for a client file: M shows its name and the tax forms added to
	/// it (EF). Written from its caller.
	/// </summary>
	public sealed class QD : UserControl
	{
		private readonly Label nameLabel = new Label();
		private readonly ListBox forms = new ListBox();

		public QD()
		{
			this.nameLabel.Dock = DockStyle.Top;
			this.nameLabel.Font = new Font("Microsoft Sans Serif", 9.75F, FontStyle.Bold);
			this.forms.Dock = DockStyle.Fill;
			this.Controls.Add(this.forms);
			this.Controls.Add(this.nameLabel);
			this.Size = new Size(848, 261);
		}

		public void M(CN client)
		{
			this.nameLabel.Text = client.O;
			this.forms.Items.Clear();
			foreach (ZM form in EF.Forms(client))
			{
				this.forms.Items.Add(form);
			}
		}
	}
}
