namespace ZenleRex
{
	using System;
	using System.Drawing;
	using System.Windows.Forms;
	using global::ZenleRex.TaxEngine;

	/// <summary>
	/// The disability amount a dependant transfers, federal and provincial: line 2 (the amount
	/// available; for a child under 18 the page fills it in), less line 4 (what the dependant
	/// uses), gives line 6, the amount transferred. It edits a copy of the child's transfer,
	/// which the child-care page takes on OK.
	/// </summary>
	public class DependantDisabilityTransfer : Form
	{
		private ChildCare.DependTrsfer transfer;
		private CheckBox canClaim = new CheckBox();
		private TextBox fedLine2 = new TextBox(), fedLine4 = new TextBox(), fedLine6 = new TextBox();
		private TextBox provLine2 = new TextBox(), provLine4 = new TextBox(), provLine6 = new TextBox();

		public DependantDisabilityTransfer(TaxEngineManager taxEngine, ChildCare.DependTrsfer te, bool underEighteen)
		{
			// The dialog edits a copy so that Cancel leaves the child's transfer as it was. The
			// edited values reach the caller only through Transfer.
			transfer = te.MakeCopy();
			bool french = ZenleRex.taxFormLanguage == global::ZenleRex.Graphics.TaxFormLanguage.French;
			Text = french ? "Transfert du montant pour personnes handicapées" : "Disability amount transfer";
			canClaim.Text = french ? "Je peux demander le transfert" : "I can claim the transfer";
			canClaim.Location = new Point(12, 12);
			canClaim.Size = new Size(300, 20);
			canClaim.Checked = transfer.canClaimIt;
			Controls.Add(canClaim);
			Label fed = new Label(), prov = new Label();
			fed.Text = "Federal";
			fed.Location = new Point(108, 40);
			prov.Text = "Provincial";
			prov.Location = new Point(220, 40);
			Controls.Add(fed);
			Controls.Add(prov);
			AddRow(french ? "Ligne 2" : "Line 2", fedLine2, provLine2, transfer.fedLine2, transfer.provLine2, 64);
			AddRow(french ? "Ligne 4" : "Line 4", fedLine4, provLine4, transfer.fedLine4, transfer.provLine4, 92);
			AddRow(french ? "Ligne 6" : "Line 6", fedLine6, provLine6, transfer.fedLine6, transfer.provLine6, 120);
			fedLine2.ReadOnly = provLine2.ReadOnly = underEighteen;
			fedLine6.ReadOnly = provLine6.ReadOnly = true;
			foreach (TextBox box in new TextBox[] { fedLine2, fedLine4, provLine2, provLine4 })
				box.TextChanged += new EventHandler(OnLineChanged);
			OnLineChanged(this, EventArgs.Empty);

			DialogLayout.AddOkCancel(this, french, 156, 156, new Size(324, 190));
		}

		private void AddRow(string caption, TextBox fed, TextBox prov, double fedValue, double provValue, int y)
		{
			Label label = new Label();
			label.Text = caption;
			label.Location = new Point(12, y + 3);
			label.Size = new Size(90, 20);
			fed.Location = new Point(108, y);
			prov.Location = new Point(220, y);
			fed.Size = prov.Size = new Size(96, 20);
			fed.TextAlign = prov.TextAlign = HorizontalAlignment.Right;
			// "F2" rounds to two decimals. A stored 1234.567 shows as 1234.57, and that rounded
			// value is what Transfer stores back.
			fed.Text = fedValue.ToString("F2");
			prov.Text = provValue.ToString("F2");
			Controls.Add(label);
			Controls.Add(fed);
			Controls.Add(prov);
		}

		private static double Amount(TextBox box)
		{
			double d;
			// Empty or non-numeric text counts as 0. Parsing and "F2" both use the current
			// culture, so the text written here reads back.
			return double.TryParse(box.Text, out d) ? d : 0.0;
		}

		private void OnLineChanged(object sender, EventArgs e)
		{
			fedLine6.Text = Math.Max(0.0, Amount(fedLine2) - Amount(fedLine4)).ToString("F2");
			provLine6.Text = Math.Max(0.0, Amount(provLine2) - Amount(provLine4)).ToString("F2");
		}

		/// <summary>
		/// The edited copy of the child's transfer.
		/// </summary>
		public ChildCare.DependTrsfer Transfer
		{
			get
			{
				transfer.canClaimIt = canClaim.Checked;
				transfer.fedLine2 = Amount(fedLine2);
				transfer.fedLine4 = Amount(fedLine4);
				transfer.fedLine6 = Amount(fedLine6);
				transfer.provLine2 = Amount(provLine2);
				transfer.provLine4 = Amount(provLine4);
				transfer.provLine6 = Amount(provLine6);
				return transfer;
			}
		}

		public double FederalTransfer
		{
			get { return Amount(fedLine6); }
		}

		public double ProvincialTransfer
		{
			get { return Amount(provLine6); }
		}
	}
}
