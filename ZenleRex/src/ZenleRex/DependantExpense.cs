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
			DialogLayout.AddRow(this, french ? "Payé à" : "Paid to", org, 12);
			DialogLayout.AddRow(this, french ? "Montant" : "Amount", expense, 40);
			DialogLayout.AddRow(this, french ? "Semaines" : "Weeks", board, 68);
			org.Text = organization;
			expense.Text = amount == 0.0 ? "" : amount.ToString("F2");
			board.Text = weeks == 0 ? "" : weeks.ToString();
			DialogLayout.AddOkCancel(this, french, 126, 100, new Size(294, 134));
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
