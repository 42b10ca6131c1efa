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
			DialogLayout.AddRow(this, french ? "Prénom" : "First name", firstName, 12);
			DialogLayout.AddRow(this, french ? "Nom" : "Last name", lastName, 40);
			DialogLayout.AddOkCancel(this, french, 126, 72, new Size(294, 106));
		}

		public string FirstName
		{
			// Trimmed on every read, so surrounding spaces never come back and a name typed as
			// only spaces reads as an empty string.
			get { return firstName.Text.Trim(); }
		}

		public string LastName
		{
			get { return lastName.Text.Trim(); }
		}
	}
}
