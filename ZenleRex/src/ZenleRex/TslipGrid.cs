namespace ZenleRex
{
	using System;
	using System.Drawing;
	using System.Windows.Forms;

	/// <summary>
	/// The cells of the slip grids beside TslipGridAmount: each is one row of one slip (tSlipId,
	/// lineNumber) and reports a change with them, so TSlipCtrl writes it to the slip's engine row.
	/// </summary>
	public class TslipGridLabel : Label
	{
		private string _english, _french;

		/// <summary>
		/// Text starts in English, and SetLanguage switches between the two strings kept here.
		/// isBox changes only the font weight to bold.
		/// </summary>
		public TslipGridLabel(string english, string french, ContentAlignment align, bool isBox)
		{
			_english = english;
			_french = french;
			TextAlign = align;
			BorderStyle = BorderStyle.FixedSingle;
			Font = new Font("Tahoma", 8.25F, isBox ? FontStyle.Bold : FontStyle.Regular);
			Size = new Size(300, 31);
			Text = english;
		}

		public void SetLanguage(bool isFrench)
		{
			Text = isFrench ? _french : _english;
		}
	}

	/// <summary>
	/// A blank grey cell of the same 140 by 31 size as the value cells, used where a row has no
	/// value.
	/// </summary>
	public class TslipGridEmpty : Panel
	{
		public TslipGridEmpty(Point loc)
		{
			Location = loc;
			Size = new Size(140, 31);
			BorderStyle = BorderStyle.FixedSingle;
			BackColor = Color.WhiteSmoke;
		}
	}

	public class TslipGridText : TextBox
	{
		private int _TSlipID, _LineNumber;
		public delegate void ProcessTextChangedEventHandler(object sender, int tSlipId, int lineNumber, string text);
		public event ProcessTextChangedEventHandler ProcessTextChanged;

		/// <summary>
		/// format, when given, is the longest text the box takes (e.g. "AAA999").
		/// </summary>
		public TslipGridText(int tSlipId, int lineNumber, string text, string format, bool readOnly)
		{
			_TSlipID = tSlipId;
			_LineNumber = lineNumber;
			Size = new Size(140, 31);
			Text = text;
			ReadOnly = readOnly;
			// Only the length of format is used. "AAA999" limits the box to 6 characters, but the
			// kind of each character is not checked.
			if (format != null && format.Length > 0)
				MaxLength = format.Length;
			// The change is reported on Leave, not per keystroke. It is reported on every leave,
			// even when the text is unchanged.
			Leave += delegate
			{
				if (ProcessTextChanged != null)
					ProcessTextChanged(this, _TSlipID, _LineNumber, Text);
			};
		}
	}

	public class TslipGridNumber : TextBox
	{
		private int _TSlipID, _LineNumber;
		public delegate void ProcessValueChangedEventHandler(object sender, int tSlipId, int lineNumber, int value);
		public event ProcessValueChangedEventHandler ProcessValueChanged;

		public TslipGridNumber(int tSlipId, int lineNumber, int value, bool readOnly)
		{
			_TSlipID = tSlipId;
			_LineNumber = lineNumber;
			Size = new Size(140, 31);
			TextAlign = HorizontalAlignment.Right;
			Text = value == 0 ? "" : value.ToString();
			ReadOnly = readOnly;
			// Only digits and control keys get through, so a minus sign cannot be typed. Pasted
			// text does not raise KeyPress and is not filtered.
			KeyPress += delegate(object s, KeyPressEventArgs e) { e.Handled = !Char.IsDigit(e.KeyChar) && !Char.IsControl(e.KeyChar); };
			Leave += delegate
			{
				int v;
				// A failed parse leaves v at 0. Blank text, and digits past Int32.MaxValue such as
				// "3000000000", both report 0.
				Int32.TryParse(Text, out v);
				if (ProcessValueChanged != null)
					ProcessValueChanged(this, _TSlipID, _LineNumber, v);
			};
		}
	}

	public class TslipGridCheck : CheckBox
	{
		private int _TSlipID, _LineNumber;
		public delegate void ProcessValueChangedEventHandler(object sender, int tSlipId, int lineNumber, bool check);
		public event ProcessValueChangedEventHandler ProcessValueChanged;

		public TslipGridCheck(int tSlipId, int lineNumber, bool check)
		{
			_TSlipID = tSlipId;
			_LineNumber = lineNumber;
			Size = new Size(140, 31);
			CheckAlign = ContentAlignment.MiddleCenter;
			// Checked is set before the handler is attached, so the initial value raises nothing.
			// Later changes made from code do raise ProcessValueChanged.
			Checked = check;
			CheckedChanged += delegate
			{
				if (ProcessValueChanged != null)
					ProcessValueChanged(this, _TSlipID, _LineNumber, Checked);
			};
		}
	}

	/// <summary>
	/// A row whose value is worked out in another dialog (a sub-form total or the province): it
	/// shows the value and opens the dialog when pressed.
	/// </summary>
	public class TslipGridButton : Button
	{
		private int _TSlipID, _LineNumber;
		public delegate void ProcessButtonPressedEventHandler(object sender, int tSlipId, int lineNumber);
		public event ProcessButtonPressedEventHandler ProcessButtonPressed;

		public TslipGridButton(int tSlipId, int lineNumber, double amount) : this(tSlipId, lineNumber, "")
		{
			SetAmount(amount);
		}

		public TslipGridButton(int tSlipId, int lineNumber, string text)
		{
			_TSlipID = tSlipId;
			_LineNumber = lineNumber;
			Size = new Size(140, 31);
			FlatStyle = FlatStyle.Flat;
			TextAlign = ContentAlignment.MiddleRight;
			Text = text;
			Click += delegate
			{
				if (ProcessButtonPressed != null)
					ProcessButtonPressed(this, _TSlipID, _LineNumber);
			};
		}

		public void SetAmount(double amount)
		{
			// For example, 1234.5 shows as "$1,234.50" and -5 as "-$5.00". The group and decimal
			// marks follow the current culture, and zero shows blank.
			Text = amount == 0 ? "" : amount.ToString("$#,##0.00");
		}

		public void SetString(string text)
		{
			Text = text;
		}
	}
}
