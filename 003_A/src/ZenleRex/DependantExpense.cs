namespace ZenleRex
{
	using System;
	using System.Drawing;
	using System.Windows.Forms;

	/// <summary>
	/// One child-care expense of the child-care page: who was paid, the amount, and the weeks of
	/// boarding school or camp it covers.
	/// </summary>
	public class DependantExpense : Form
	{
		private TextBox org = new TextBox();
		private TextBox expense = new TextBox();
		private TextBox board = new TextBox();

		public DependantExpense() : this("", 0.0, 0)
		{
		}

		public DependantExpense(string organization, double amount, int weeks)
		{
			bool french = ZenleRex.taxFormLanguage == global::ZenleRex.Graphics.TaxFormLanguage.French;
			Text = french ? "Frais de garde d'enfants" : "Child care expense";
			AddRow(french ? "Payé à" : "Paid to", org, 12);
			AddRow(french ? "Montant" : "Amount", expense, 40);
			AddRow(french ? "Semaines" : "Weeks", board, 68);
			org.Text = organization;
			expense.Text = amount == 0.0 ? "" : amount.ToString("F2");
			board.Text = weeks == 0 ? "" : weeks.ToString();
			Button ok = new Button(), cancel = new Button();
			ok.Text = "OK";
			ok.DialogResult = DialogResult.OK;
			ok.Location = new Point(126, 100);
			cancel.Text = french ? "Annuler" : "Cancel";
			cancel.DialogResult = DialogResult.Cancel;
			cancel.Location = new Point(207, 100);
			Controls.Add(ok);
			Controls.Add(cancel);
			AcceptButton = ok;
			CancelButton = cancel;
			FormBorderStyle = FormBorderStyle.FixedDialog;
			StartPosition = FormStartPosition.CenterParent;
			ClientSize = new Size(294, 134);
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

		public string Org
		{
			get { return org.Text.Trim(); }
		}

		/// <summary>
		/// The amount; 0 when the box is empty or not a number.
		/// </summary>
		public double Expense
		{
			get { double d; return double.TryParse(expense.Text, out d) ? d : 0.0; }
		}

		public int Board
		{
			get { int n; return int.TryParse(board.Text, out n) ? n : 0; }
		}
	}
}
