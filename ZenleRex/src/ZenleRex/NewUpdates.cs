namespace ZenleRex
{
	using System.Drawing;
	using System.Windows.Forms;

	/// <summary>
	/// Shows the version the update check found: its number, release date, description and
	/// where to get it.
	/// </summary>
	public class NewUpdates : Form
	{
		public NewUpdates(CheckForUpdate update)
		{
			bool french = ZenleRex.taxFormLanguage == global::ZenleRex.Graphics.TaxFormLanguage.French;
			Text = french ? "Mise à jour disponible" : "Update available";
			// The box is multiline and read-only, so the user can scroll and select the update
			// details but cannot edit them.
			TextBox info = new TextBox();
			info.Multiline = true;
			info.ReadOnly = true;
			info.ScrollBars = ScrollBars.Vertical;
			info.Location = new Point(12, 12);
			info.Size = new Size(400, 160);
			info.Text = (french ? "Version " : "Version ") + update.CurrentVersion + "\r\n" + update.ReleaseDate + "\r\n\r\n"
				+ update.Description + "\r\n\r\n" + update.InstallUrl;
			Button ok = new Button();
			ok.Text = "OK";
			ok.Location = new Point(337, 182);
			ok.Click += delegate { Close(); };
			Controls.AddRange(new Control[] { info, ok });
			// Pressing Enter clicks OK, which closes the dialog.
			AcceptButton = ok;
			FormBorderStyle = FormBorderStyle.FixedDialog;
			StartPosition = FormStartPosition.CenterParent;
			ClientSize = new Size(424, 216);
		}
	}
}
