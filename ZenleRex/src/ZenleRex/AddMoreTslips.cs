namespace ZenleRex
{
	using System;
	using System.Drawing;
	using System.Windows.Forms;
	using global::ZenleRex.TaxEngine;

	/// <summary>
	/// Asks how many slips of one kind the return holds; Value is the new count, never below the
	/// current one.
	/// </summary>
	public class AddMoreTslips : Form
	{
		private NumericUpDown count = new NumericUpDown();

		/// <summary>
		/// current must be at most 98. The starting value current + 1 must not pass Maximum 99, or
		/// setting Value throws. For example, current 3 shows 4 and allows 3 to 99.
		/// </summary>
		public AddMoreTslips(int current, string slipName)
		{
			// Read once here, so a later language change does not relabel an open dialog.
			bool french = TSlipCtrl.ISFRENCH;
			Text = slipName;
			FormBorderStyle = FormBorderStyle.FixedDialog;
			StartPosition = FormStartPosition.CenterParent;
			MinimizeBox = MaximizeBox = false;
			ClientSize = new Size(260, 90);
			Label l = new Label();
			l.Text = (french ? "Nombre de feuillets " : "Number of slips ") + slipName;
			l.SetBounds(8, 12, 160, 20);
			count.Minimum = current;
			count.Maximum = 99;
			count.Value = current + 1;
			count.SetBounds(176, 10, 70, 20);
			Button ok = new Button(), cancel = new Button();
			// A button's DialogResult closes a ShowDialog with that result, so neither button
			// needs a Click handler.
			ok.Text = "OK"; ok.DialogResult = DialogResult.OK; ok.SetBounds(92, 52, 75, 25);
			cancel.Text = french ? "Annuler" : "Cancel"; cancel.DialogResult = DialogResult.Cancel; cancel.SetBounds(172, 52, 75, 25);
			AcceptButton = ok;
			CancelButton = cancel;
			Controls.AddRange(new Control[] { l, count, ok, cancel });
		}

		public int Value
		{
			// A cancelled dialog still reports the spinner's value, so callers check DialogResult
			// first.
			get { return (int)count.Value; }
		}
	}

	/// <summary>
	/// The province of employment of one T4 slip (the slip's row of the T4 table).
	/// </summary>
	public class T4EmplProv : Form
	{
		private static string[] PROVINCES = new string[] { "AB", "BC", "MB", "NB", "NL", "NS", "NT", "NU", "ON", "PE", "QC", "SK", "YT" };
		private ComboBox prov = new ComboBox();
		private TaxEngineManager taxEngine;
		private int page;

		public T4EmplProv(TaxEngineManager taxEngine, int pageNumber, bool isFrench)
		{
			this.taxEngine = taxEngine;
			page = pageNumber;
			Text = isFrench ? "Province d'emploi" : "Province of employment";
			FormBorderStyle = FormBorderStyle.FixedDialog;
			StartPosition = FormStartPosition.CenterParent;
			MinimizeBox = MaximizeBox = false;
			ClientSize = new Size(260, 90);
			prov.DropDownStyle = ComboBoxStyle.DropDownList;
			prov.Items.AddRange(PROVINCES);
			// A stored code that is not in PROVINCES, or no code at all, leaves nothing selected.
			prov.SelectedItem = taxEngine.GetString("T4", TaxConst.PROVINCE_CODE, page);
			prov.SetBounds(8, 12, 120, 20);
			Button ok = new Button(), cancel = new Button();
			ok.Text = "OK"; ok.DialogResult = DialogResult.OK; ok.SetBounds(92, 52, 75, 25);
			cancel.Text = isFrench ? "Annuler" : "Cancel"; cancel.DialogResult = DialogResult.Cancel; cancel.SetBounds(172, 52, 75, 25);
			// This runs on a click and on Enter through AcceptButton. Cancel writes nothing, and
			// OK with nothing selected writes nothing either.
			ok.Click += delegate
			{
				if (prov.SelectedItem != null)
					taxEngine.SetData("T4", TaxConst.PROVINCE_CODE, page, prov.SelectedItem);
			};
			AcceptButton = ok;
			CancelButton = cancel;
			Controls.AddRange(new Control[] { prov, ok, cancel });
		}

		public string Province
		{
			// Read back from the engine, so after Cancel this is still the old code.
			get { return taxEngine.GetString("T4", TaxConst.PROVINCE_CODE, page); }
		}
	}
}
