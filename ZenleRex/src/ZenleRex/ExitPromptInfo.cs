namespace ZenleRex
{
	using System.Drawing;
	using System.Windows.Forms;

	/// <summary>
	/// Asks before the program closes; Cancel keeps it open.
	/// </summary>
	public class ExitPromptInfo : Form
	{
		public ExitPromptInfo()
		{
			bool french = ZenleRex.taxFormLanguage == global::ZenleRex.Graphics.TaxFormLanguage.French;
			Text = "ZenleRex";
			Label label = new Label();
			label.Text = french ? "Quitter le programme?" : "Exit the program?";
			label.Location = new Point(12, 15);
			label.Size = new Size(270, 20);
			Controls.Add(label);
			// OK at x 126 and Cancel at 207 end at 282, inside the 294 client width. The caller
			// reads OK or Cancel from ShowDialog.
			DialogLayout.AddOkCancel(this, french, 126, 44, new Size(294, 78));
		}
	}
}
