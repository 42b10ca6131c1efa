namespace ZenleRex
{
	using System.Drawing;
	using System.Windows.Forms;

	/// <summary>
	/// Asks the child-care page for a new child's first and last name.
	/// </summary>
	public class ChildName : Form
	{
		private TextBox firstName = new TextBox();
		private TextBox lastName = new TextBox();
		private string province;

		public ChildName(string provinceCode)
		{
			province = provinceCode;
			bool french = ZenleRex.taxFormLanguage == global::ZenleRex.Graphics.TaxFormLanguage.French;
			Text = french ? "Enfant" : "Child";
			AddRow(french ? "Prénom" : "First name", firstName, 12);
			AddRow(french ? "Nom" : "Last name", lastName, 40);
			Button ok = new Button(), cancel = new Button();
			ok.Text = "OK";
			ok.DialogResult = DialogResult.OK;
			ok.Location = new Point(126, 72);
			cancel.Text = french ? "Annuler" : "Cancel";
			cancel.DialogResult = DialogResult.Cancel;
			cancel.Location = new Point(207, 72);
			Controls.Add(ok);
			Controls.Add(cancel);
			AcceptButton = ok;
			CancelButton = cancel;
			FormBorderStyle = FormBorderStyle.FixedDialog;
			StartPosition = FormStartPosition.CenterParent;
			ClientSize = new Size(294, 106);
		}

		private void AddRow(string caption, TextBox box, int y)
		{
			Label label = new Label();
			label.Text = caption;
			label.Location = new Point(12, y + 3);
			label.Size = new Size(90, 20);
			box.Location = new Point(108, y);
			box.Size = new Size(174, 20);
			Controls.Add(label);
			Controls.Add(box);
		}

		public string FirstName
		{
			get { return firstName.Text.Trim(); }
		}

		public string LastName
		{
			get { return lastName.Text.Trim(); }
		}
	}
}
