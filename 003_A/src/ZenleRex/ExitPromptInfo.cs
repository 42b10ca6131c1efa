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
			Button ok = new Button(), cancel = new Button();
			ok.Text = "OK";
			ok.DialogResult = DialogResult.OK;
			ok.Location = new Point(126, 44);
			cancel.Text = french ? "Annuler" : "Cancel";
			cancel.DialogResult = DialogResult.Cancel;
			cancel.Location = new Point(207, 44);
			Controls.AddRange(new Control[] { label, ok, cancel });
			AcceptButton = ok;
			CancelButton = cancel;
			FormBorderStyle = FormBorderStyle.FixedDialog;
			StartPosition = FormStartPosition.CenterParent;
			ClientSize = new Size(294, 78);
		}
	}
}
