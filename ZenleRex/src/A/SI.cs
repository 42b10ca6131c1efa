using System.Windows.Forms;

namespace A
{
	/// <summary>
	/// The notice UG's page GH shows for the provinces DH does not cover: E rebuilds its text, as
	/// DH.C does. Written from UG; the notice's text was not shipped, so E leaves the panel empty.
	/// </summary>
	public sealed class SI : UserControl
	{
		private RichTextBox textBox = new RichTextBox();

		public SI()
		{
			this.textBox.BorderStyle = BorderStyle.None;
			this.textBox.Dock = DockStyle.Fill;
			this.textBox.ReadOnly = true;
			this.Controls.Add(this.textBox);
			this.Dock = DockStyle.Fill;
		}

		public void E()
		{
			this.textBox.Clear();
		}
	}
}
