namespace ZenleRex
{
	using System.Drawing;
	using System.Windows.Forms;

	/// <summary>
	/// Sets (Password) or clears (ClearPassword) the password the active return is saved with.
	/// </summary>
	public class GetNewPassword : Form
	{
		private TextBox password = new TextBox();
		private CheckBox clear = new CheckBox();

		public GetNewPassword()
		{
			bool french = ZenleRex.taxFormLanguage == global::ZenleRex.Graphics.TaxFormLanguage.French;
			Text = french ? "Mot de passe" : "Password";
			Label label = new Label();
			label.Text = french ? "Nouveau mot de passe" : "New password";
			label.Location = new Point(12, 15);
			label.Size = new Size(120, 20);
			password.PasswordChar = '*';
			password.Location = new Point(138, 12);
			password.Size = new Size(144, 20);
			clear.Text = french ? "Enlever le mot de passe" : "Clear the password";
			clear.Location = new Point(12, 40);
			clear.Size = new Size(270, 20);
			Controls.AddRange(new Control[] { label, password, clear });
			DialogLayout.AddOkCancel(this, french, 126, 70, new Size(294, 104));
		}

		/// <summary>
		/// The password typed; empty when the dialog was cancelled.
		/// </summary>
		public string Password
		{
			get { return DialogResult == DialogResult.OK ? password.Text : ""; }
		}

		public bool ClearPassword
		{
			get { return DialogResult == DialogResult.OK && clear.Checked; }
		}
	}
}
