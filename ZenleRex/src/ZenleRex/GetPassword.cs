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
			// Any language other than French shows English text.
			bool french = ZenleRex.taxFormLanguage == global::ZenleRex.Graphics.TaxFormLanguage.French;
			Text = french ? "Mot de passe" : "Password";
			Label label = new Label();
			label.Text = french ? "Mot de passe du fichier" : "File password";
			label.Location = new Point(12, 15);
			label.Size = new Size(120, 20);
			password.PasswordChar = '*';
			password.Location = new Point(138, 12);
			password.Size = new Size(144, 20);
			Controls.AddRange(new Control[] { label, password });
			DialogLayout.AddOkCancel(this, french, 126, 44, new Size(294, 78));
		}

		/// <summary>
		/// Returns the typed text even after Cancel, unlike GetNewPassword.Password, so callers
		/// must check DialogResult before using it.
		/// </summary>
		public string Password
		{
			get { return password.Text; }
		}
	}
}
