namespace ZenleRex
{
	using System.Drawing;
	using System.Windows.Forms;

	/// <summary>
	/// The register box (Help, Register): how to pay for the program. Its texts were not
	/// shipped, so each is the key it is known by; the print and netfile wizards show the same
	/// lines on their payment pages.
	/// </summary>
	public class Payment : Form
	{
		public const string PAYMENT_THANKS_FR = "PAYMENT_THANKS_FR";
		public const string PAYMENT_MAIL_FR = "PAYMENT_MAIL_FR";
		public const string PAYMENT_CHECK_FR = "PAYMENT_CHECK_FR";
		public const string PAYMENT_LINK_FR = "PAYMENT_LINK_FR";
		public const string PAYMENT_VISIT_FR = "PAYMENT_VISIT_FR";
		public const string PAYMENT_ONLINE_FR = "PAYMENT_ONLINE_FR";
		public const string PAYMENT_TAKETIME_FR = "PAYMENT_TAKETIME_FR";

		public Payment()
		{
			string[] lines = { PAYMENT_THANKS_FR, PAYMENT_MAIL_FR, PAYMENT_CHECK_FR, PAYMENT_LINK_FR,
				PAYMENT_VISIT_FR, PAYMENT_ONLINE_FR, PAYMENT_TAKETIME_FR };
			for (int i = 0; i < lines.Length; i++)
			{
				Label label = new Label();
				label.Text = lines[i];
				label.Location = new Point(12, 12 + i * 24);
				label.Size = new Size(400, 20);
				Controls.Add(label);
			}
			Button ok = new Button();
			ok.Text = "OK";
			ok.DialogResult = DialogResult.OK;
			ok.Location = new Point(337, 12 + lines.Length * 24);
			Controls.Add(ok);
			AcceptButton = ok;
			FormBorderStyle = FormBorderStyle.FixedDialog;
			StartPosition = FormStartPosition.CenterParent;
			ClientSize = new Size(424, 48 + lines.Length * 24);
		}
	}
}
