namespace ZenleRex
{
	using System.Drawing;
	using System.Windows.Forms;

	/// <summary>
	/// Asks for the password of a protected return file before it is opened.
	/// </summary>
	public class GetPassword : Form
	{
		private TextBox password = new TextBox();

		public GetPassword()
		{
			bool french = ZenleRex.taxFormLanguage == global::ZenleRex.Graphics.TaxFormLanguage.French;
			Text = french ? "Mot de passe" : "Password";
			Label label = new Label();
			label.Text = french ? "Mot de passe du fichier" : "File password";
			label.Location = new Point(12, 15);
			label.Size = new Size(120, 20);
			password.PasswordChar = '*';
			password.Location = new Point(138, 12);
			password.Size = new Size(144, 20);
			Button ok = new Button(), cancel = new Button();
			ok.Text = "OK";
			ok.DialogResult = DialogResult.OK;
			ok.Location = new Point(126, 44);
			cancel.Text = french ? "Annuler" : "Cancel";
			cancel.DialogResult = DialogResult.Cancel;
			cancel.Location = new Point(207, 44);
			Controls.AddRange(new Control[] { label, password, ok, cancel });
			AcceptButton = ok;
			CancelButton = cancel;
			FormBorderStyle = FormBorderStyle.FixedDialog;
			StartPosition = FormStartPosition.CenterParent;
			ClientSize = new Size(294, 78);
		}

		public string Password
		{
			get { return password.Text; }
		}
	}
}
