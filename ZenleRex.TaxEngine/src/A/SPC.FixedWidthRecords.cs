/*
 * Builds length-prefixed e-file record strings from the current taxpayer row and related forms,
 * and supplies helpers that cut, pad and strip strings to fixed field widths. NU assembles the
 * main record field by field, then appends tagged optional amounts. MU builds a second record
 * whose body comes from KU, which tries several form sources in a fixed priority order. Both
 * methods prefix their text with a four-digit length that counts the prefix itself, and both clear
 * N.RD before rethrowing a failure. PU writes one carriage-return-terminated line per qualifying
 * table row and returns the running count, while BU appends two header lines to an existing file.
 */
using System;
using System.Data;
using System.IO;
using System.Text;
using System.Text.RegularExpressions;
using static ZenleRex.TaxEngine.TaxDataRep;

namespace A {
public abstract partial class SPC : RPC
{
	/// <summary>
	/// Appends two lines to a file that already exists and does nothing if it is absent. Each line
	/// ends with a bare carriage return (char 13) and no line feed. FileShare.ReadWrite lets other
	/// handles keep the file open while it is written. The writer is flushed and closed before the
	/// underlying stream.
	/// </summary>
	public static void BU(string path)
	{
		if (!System.IO.File.Exists(path))
		{
			return;
		}
		System.IO.FileStream fileStream = new System.IO.FileStream(path, System.IO.FileMode.Append, System.IO.FileAccess.Write, System.IO.FileShare.ReadWrite);
		char c = Convert.ToChar(13);
		System.IO.StreamWriter streamWriter = new System.IO.StreamWriter(fileStream, Encoding.GetEncoding(BID.B(1043337)));
		string clientId = Convert.ToString(RGD.FB);
		string taxYear = Convert.ToString(RGD.I);
		// The padding is on the left with '0', so an id of "1234" becomes "000001234". An id
		// longer than 9 characters is cut to its first 9.
		string paddedClientId = SPC.CU(clientId, 9, '0');
		streamWriter.Write(BID.B(1047600) + taxYear + BID.B(1043825) + clientId + c);
		streamWriter.Write(BID.B(1047587) + paddedClientId + c);
		streamWriter.Flush();
		streamWriter.Close();
		fileStream.Close();
	}

	/// <summary>
	/// Left-aligns to exactly length characters. A longer value is cut to its first length
	/// characters, and a shorter one is padded on the right with spaces, so "AB" with length 4
	/// gives "AB  ".
	/// </summary>
	private static string CU(string value, int length)
	{
		string text = value;
		if (text.Length > length)
		{
			text = text.Substring(0, length);
		}
		else
		{
			text = text.PadRight(length, ' ');
		}
		return text;
	}

	public string DU(string value, int length)
	{
		return SPC.CU(value, length);
	}

	/// <summary>
	/// Unlike CU this never pads, so the result can be shorter than length. A value is truncated
	/// first and then trimmed, so "  abc  " with length 5 gives "abc". Values of length 0 or 1 come
	/// back unchanged, which means a single space stays " ".
	/// </summary>
	public string EU(string value, int length)
	{
		if (value.Length > length)
		{
			return value.Substring(0, length).Trim();
		}
		if (value.Length > 1)
		{
			return value.Trim();
		}
		return value;
	}

	/// <summary>
	/// Removes every match of a looked-up regular expression. Removing matches can only keep or
	/// shorten the string. GU and HU follow the same shape with their own patterns.
	/// </summary>
	public string FU(string value)
	{
		string pattern = BID.B(1047607);
		return Regex.Replace(value, pattern, string.Empty);
	}

	public string GU(string value)
	{
		string pattern = BID.B(1047680);
		return Regex.Replace(value, pattern, string.Empty);
	}

	/// <summary>
	/// Strips the GU pattern and then caps the result at maxLength without padding. Unlike the
	/// two-argument FU and HU overloads, this one does not trim first.
	/// </summary>
	public string GU(string value, int maxLength)
	{
		string text = this.GU(value);
		if (text.Length > maxLength)
		{
			text = text.Substring(0, maxLength);
		}
		return text;
	}

	public string HU(string value)
	{
		string pattern = BID.B(1047759);
		return Regex.Replace(value, pattern, string.Empty);
	}

	/// <summary>
	/// Trims before stripping, so inner spaces survive unless the pattern removes them. The result
	/// is then cut to maxLength.
	/// </summary>
	public string FU(string value, int maxLength)
	{
		string text = this.FU(value.Trim());
		if (text.Length > maxLength)
		{
			text = text.Substring(0, maxLength);
		}
		return text;
	}

	public string HU(string value, int maxLength)
	{
		string text = this.HU(value.Trim());
		if (text.Length > maxLength)
		{
			return text.Substring(0, maxLength);
		}
		return text;
	}

	/// <summary>
	/// Caps at maxLength first and then right-pads to width. With width 10 and maxLength 6,
	/// "abcdefgh" becomes "abcdef    ". If maxLength is larger than width, the result can be longer
	/// than width.
	/// </summary>
	public string FU(string value, int width, int maxLength)
	{
		string text = this.FU(value, maxLength);
		if (text.Length < width)
		{
			return text.PadRight(width, ' ');
		}
		return text;
	}

	/// <summary>
	/// Same cap-then-pad shape as the three-argument FU, using the HU pattern.
	/// </summary>
	public string HU(string value, int width, int maxLength)
	{
		string text = this.HU(value, maxLength);
		if (text.Length < width)
		{
			return text.PadRight(width, ' ');
		}
		return text;
	}

	/// <summary>
	/// Right-aligns by padding on the left with padChar. Truncation still keeps the leftmost
	/// characters, so "1234567890" with length 9 gives "123456789".
	/// </summary>
	public static string CU(string value, int length, char padChar)
	{
		string text = value;
		if (text.Length > length)
		{
			text = text.Substring(0, length);
		}
		else
		{
			text = text.PadLeft(length, padChar);
		}
		return text;
	}

	public string DU(string value, int length, char padChar)
	{
		return SPC.CU(value, length, padChar);
	}

	/// <summary>
	/// True when the occupation field (read the same way NU reads it) is empty or equals XO, and
	/// JO() returns no entries.
	/// </summary>
	public bool IU()
	{
		string occupation = this.ZS(this.JS(this.U, BID.B(47103))).Trim();
		return (occupation.Length == 0 || occupation.Equals(this.XO)) && this.JO().Count <= 0;
	}

	/// <summary>
	/// Starts from PT and subtracts one when the form at index 0 exists and has PO set. Only a
	/// result of 1 or 2 is returned; anything else becomes 0. For example, PT 3 with that form
	/// flagged gives 2, and PT 4 without it gives 0.
	/// </summary>
	public int JU
	{
		get
		{
			int count = this.PT;
			if (count == 0)
			{
				return 0;
			}
			SPC spouse = this.N.GF(BID.B(1135), 0);
			if (spouse != null && spouse.PO)
			{
				count--;
			}
			if (count == 1 || count == 2)
			{
				return count;
			}
			return 0;
		}
	}

	/// <summary>
	/// The base version returns an empty body. KU calls DP on the forms it finds, so an override
	/// supplies the record text for each form kind.
	/// </summary>
	public virtual string DP()
	{
		return "";
	}

	/// <summary>
	/// Tries up to five sources in a fixed order and returns from the first one that fits. For each
	/// source it counts the qualifying entries. With takeFirst, the first qualifying entry is used
	/// whenever there is at least one. Without takeFirst, the second entry is used, but only when
	/// exactly two qualify; otherwise the source is skipped. For example, three qualifying rows and
	/// takeFirst false moves on to the next source. If no source fits, LU is used when any of three
	/// record amounts passes LS, and otherwise an empty string is returned.
	/// </summary>
	private string KU(bool takeFirst)
	{
		SPC form = null;
		DataTable dataTable = this.N.ND(BID.B(1573));
		int count = 0;
		for (int i = 0; i < dataTable.Rows.Count; i++)
		{
			if (this.QO(i))
			{
				count = count + 1;
			}
		}
		// This reduces to count > 0 && (takeFirst || count == 2).
		if (count > 0 && ((!takeFirst && count == 2) || takeFirst))
		{
			// When set, the flag consumes the first match so that the loop returns the second.
			bool skip = !takeFirst && count == 2;
			for (int j = 0; j < dataTable.Rows.Count; j++)
			{
				if (this.QO(j))
				{
					if (!skip)
					{
						return this.AP(j);
					}
					skip = false;
				}
			}
		}
		int count2 = 0;
		// Scans slots 0 to 23 of this form kind; null slots and forms with PO false are not
		// counted. The later sources scan 6, TAD.RM and 3 slots in the same way.
		for (int k = 0; k < 24; k++)
		{
			form = this.N.GF(BID.B(1429), k);
			if (form != null && form.PO)
			{
				count2 = count2 + 1;
			}
		}
		if (count2 > 0 && ((!takeFirst && count2 == 2) || takeFirst))
		{
			bool skip = !takeFirst && count2 == 2;
			for (int l = 0; l < 24; l++)
			{
				form = this.N.GF(BID.B(1429), l);
				if (form != null && form.PO)
				{
					if (!skip)
					{
						return form.DP();
					}
					skip = false;
				}
			}
		}
		int count3 = 0;
		for (int m = 0; m < 6; m++)
		{
			form = this.N.GF(BID.B(1369), m);
			if (form != null && form.PO)
			{
				count3 = count3 + 1;
			}
		}
		if (count3 > 0 && ((!takeFirst && count3 == 2) || takeFirst))
		{
			bool skip = !takeFirst && count3 == 2;
			for (int n = 0; n < 6; n++)
			{
				form = this.N.GF(BID.B(1369), n);
				if (form != null && form.PO)
				{
					if (!skip)
					{
						return form.DP();
					}
					skip = false;
				}
			}
		}
		int count4 = 0;
		for (int p = 0; p < TAD.RM; p++)
		{
			form = this.N.GF(BID.B(1641), p);
			if (form != null && form.PO)
			{
				count4 = count4 + 1;
			}
		}
		if (count4 > 0 && ((!takeFirst && count4 == 2) || takeFirst))
		{
			bool skip = !takeFirst && count4 == 2;
			for (int q = 0; q < TAD.RM; q++)
			{
				form = this.N.GF(BID.B(1641), q);
				if (form != null && form.PO)
				{
					if (!skip)
					{
						return form.DP();
					}
					skip = false;
				}
			}
		}
		int count5 = 0;
		for (int r = 0; r < 3; r++)
		{
			form = this.N.GF(BID.B(1667), r);
			if (form != null && form.PO)
			{
				count5 = count5 + 1;
			}
		}
		if (count5 > 0 && ((!takeFirst && count5 == 2) || takeFirst))
		{
			bool skip = !takeFirst && count5 == 2;
			for (int s = 0; s < 3; s++)
			{
				form = this.N.GF(BID.B(1667), s);
				if (form != null && form.PO)
				{
					if (!skip)
					{
						return form.DP();
					}
					skip = false;
				}
			}
		}
		// The fallback reads row O of the table that VKY.B returns for N.KD.
		NDB record = VKY.B(this.N.KD).Rows[this.O] as NDB;
		if (this.LS(record.YC) || this.LS(record.ZC) || this.LS(record.FD))
		{
			return this.LU();
		}
		return "";
	}

	/// <summary>
	/// Builds a body made mostly of constant pieces and blocks of a constant padded to 30 or 15
	/// characters, with U.B inserted early. It then appends up to three amounts in the order YC,
	/// FD, ZC, which differs from the order KU checks them. Each amount is rounded to 2 places and
	/// then cast to int, so 149.99 gives 149 while 149.996 rounds to 150. The first flag puts the
	/// separator only before the second and later amounts.
	/// </summary>
	private string LU()
	{
		NDB record = VKY.B(this.N.KD).Rows[this.O] as NDB;
		string text = BID.B(1047824);
		text += BID.B(1047827);
		text += BID.B(1043441);
		text += BID.B(1047832);
		text += this.U.B.ToString();
		text += this.DU(BID.B(1043568), 30);
		text += this.DU(BID.B(1043568), 30);
		text += BID.B(1047845);
		text += BID.B(1043808);
		text += BID.B(1043808);
		text += BID.B(1043715);
		text += BID.B(1047858);
		text += BID.B(1043808);
		text += BID.B(1043447);
		text += this.DU(BID.B(1043568), 15);
		// Three identical groups, each made of two 30-wide blocks and two constants.
		for (int i = 0; i < 3; i++)
		{
			text += this.DU(BID.B(1043568), 30);
			text += this.DU(BID.B(1043568), 30);
			text += BID.B(1043808);
			text += BID.B(1047832);
		}
		bool first = true;
		if (this.LS(record.YC))
		{
			double value = Math.Round(record.YC, 2);
			string amount = Convert.ToString((int)value);
			text = text + BID.B(1044083) + amount;
			first = false;
		}
		if (this.LS(record.FD))
		{
			double value = Math.Round(record.FD, 2);
			string amount = Convert.ToString((int)value);
			if (!first)
			{
				text += BID.B(1043571);
			}
			text = text + BID.B(1044092) + amount;
			first = false;
		}
		if (this.LS(record.ZC))
		{
			double value = Math.Round(record.ZC, 2);
			string amount = Convert.ToString((int)value);
			if (!first)
			{
				text += BID.B(1043571);
			}
			text = text + BID.B(1044101) + amount;
		}
		return text + BID.B(1047867);
	}

	/// <summary>
	/// Joins a leading constant, one of two markers chosen by takeFirst, and the body from KU.
	/// </summary>
	public string MU(bool takeFirst)
	{
		try
		{
			string text = BID.B(1043512);
			if (takeFirst)
			{
				text += BID.B(1043502);
			}
			else
			{
				text += BID.B(1043507);
			}
			text += this.KU(takeFirst);
			// The length prefix counts its own 4 digits, so a 96-character text gets "0100".
			// PadLeft never truncates, so a text of 9996 or more characters gets a five-digit
			// prefix.
			string lengthPrefix = Convert.ToString(text.Length + 4);
			lengthPrefix = lengthPrefix.PadLeft(4, '0');
			text = text.Insert(0, lengthPrefix);
			return text;
		}
		catch (Exception ex)
		{
			// N.RD is cleared on any failure, then the exception is rethrown.
			this.N.RD = false;
			throw ex;
		}
	}

	public string NU()
	{
		try
		{
			string text = "";
			string recordVersion = BID.B(1047876);
			string filingMode = BID.B(31154);
			string transmitterId = ZGD.C;
			string taxpayerId = this.U.B.ToString();
			string occupation = this.ZS(this.JS(this.U, BID.B(47103))).Trim();
			bool hasBenefits = false;
			// Outside NoEfile mode, the filing mode changes. The document id comes from RGD.E.Q
			// fitted to 8 characters, but only when the amount tested into hasBenefits passes LS.
			string documentId = BID.B(1043808);
			if (RGD.CB != ZenleRex.TaxEngine.CRAXML.T1EfileType.NoEfile)
			{
				filingMode = BID.B(19162);
				hasBenefits = this.LS(this.IS(BID.B(985), BID.B(19138)));
				if (hasBenefits)
				{
					documentId = this.DU(RGD.E.Q, 8);
				}
			}
			// For one XO value this also edits stored data: a substring is removed from one field.
			// N.RD is set true only for that write and is restored in finally even if AE throws.
			if (this.XO.Equals(BID.B(1043803)))
			{
				bool previousState = this.N.RD;
				try
				{
					this.N.RD = true;
					string fieldValue = this.JS(BID.B(492), BID.B(9710));
					if (fieldValue.Contains(BID.B(1043825)))
					{
						this.N.AE(BID.B(492), BID.B(9710), fieldValue.Replace(BID.B(1043825), ""));
					}
				}
				finally
				{
					this.N.RD = previousState;
				}
			}
			text += BID.B(1043502);
			text += transmitterId;
			text += documentId;
			text += taxpayerId;
			text += this.U.Y;
			text += this.XO;
			text += this.XO;
			text += this.U.GB;
			string sin = BID.B(1043715);
			string pin = BID.B(1047883);
			// A real SIN and PIN are emitted only for two GB codes, or for a third code when a CB
			// field equals a constant; every other case keeps the defaults. The SIN falls back to
			// the default unless it is exactly 9 characters. A non-empty PIN is fitted to 4
			// characters by DU.
			if (this.U.GB.Equals(BID.B(1043441)) || this.U.GB.Equals(BID.B(1043450)) || (this.U.GB.Equals(BID.B(1043444)) && this.JS(this.CB, BID.B(10374)).Equals(BID.B(1043522))))
			{
				sin = Convert.ToString(this.U.KB);
				if (sin.Length != 9)
				{
					sin = BID.B(1043715);
				}
				pin = this.JS(this.U, BID.B(47410));
				if (pin.Length == 0)
				{
					pin = BID.B(1047883);
				}
				else
				{
					pin = this.DU(pin, 4);
				}
			}
			text += sin;
			text += pin;
			string initial = "";
			if (!this.U.ZC())
			{
				initial = this.U.G;
			}
			// U.C, a separator and U.G are joined, with U.G left out when U.ZC() is true, and the
			// whole is fitted to 30 characters.
			text += this.DU(this.U.C + BID.B(1043568) + initial, 30);
			text += this.DU(this.U.D, 30);
			string careOf = "";
			if (!this.U.PD() && this.U.O.Length != 0)
			{
				careOf = this.U.O;
			}
			text += this.DU(careOf, 26);
			// Each address part is used only when its own check (VD, TD, HD, FD, JD) is false and
			// the part is non-empty. R gets a constant prefix unless it already contains that
			// constant, compared in upper case.
			string address = "";
			if (!this.U.VD() && this.U.R.Length != 0)
			{
				if (!this.U.R.ToUpper().Contains(BID.B(47034)))
				{
					address = BID.B(47034) + this.U.R;
				}
				else
				{
					address = this.U.R;
				}
			}
			if (!this.U.TD() && this.U.Q.Length != 0)
			{
				// The unit is stripped by GU. When it contains neither marker, it gets one of two
				// prefixes depending on RGD.F.
				string unit = this.GU(this.U.Q);
				if (!unit.ToUpper().Contains(BID.B(1043534)))
				{
					if (!unit.ToUpper().Contains(BID.B(68134)))
					{
						if (RGD.F == FGD.B)
						{
							unit = BID.B(1043546) + unit;
						}
						else
						{
							unit = BID.B(1043553) + unit;
						}
					}
				}
				address = address + BID.B(1043568) + unit;
			}
			string street = "";
			if (!this.U.HD() && this.U.K.Length > 0)
			{
				street = street + this.U.K + BID.B(1043568);
			}
			if (!this.U.FD() && this.U.J.Length > 0)
			{
				street = street + this.U.J + BID.B(1043568);
			}
			if (!this.U.JD() && this.U.L.Length > 0)
			{
				street += this.U.L;
			}
			if (street.Length != 0)
			{
				address = address + BID.B(1043568) + street;
			}
			// The joined address is trimmed, stripped and then fitted to exactly 60 characters.
			text += this.DU(this.GU(address.Trim()), 60);
			text += this.DU(this.GU(this.U.S), 50);
			text += this.U.T;
			text += this.U.U;
			string code = BID.B(1043808);
			// OC is used only when it is exactly 8 characters; otherwise a default is written.
			if (!this.U.PH() && this.U.OC.Length == 8)
			{
				code = this.U.OC;
			}
			text += code;
			code = BID.B(1043447);
			if (!this.U.NH())
			{
				if (this.U.NC.Equals(BID.B(1043522)))
				{
					code = BID.B(1043441);
				}
				else if (this.U.NC.Equals(BID.B(1043574)))
				{
					code = BID.B(1043450);
				}
			}
			text += code;
			// Uses the first phone field if it has exactly 10 characters, then the second under
			// the same rule, and otherwise a constant.
			string phone = this.JS(this.U, BID.B(47154));
			if (phone.Length != 10)
			{
				phone = this.JS(this.U, BID.B(47173));
			}
			if (phone.Length != 10)
			{
				phone = BID.B(1046176);
			}
			text += phone;
			text += (this.U.FB.Equals(BID.B(1043482)) ? BID.B(1043441) : BID.B(1043450));
			string language = BID.B(1043447);
			if (this.U.ZB.Equals(BID.B(1043790)))
			{
				language = BID.B(1043441);
			}
			else if (this.U.ZB.Equals(BID.B(1044928)))
			{
				language = BID.B(1043450);
			}
			text += language;
			// WR runs before the two tables are fetched, and XR is applied to each table before RU
			// reads them later in this method.
			this.WR();
			DataTable amountsTable = this.VT();
			DataTable amountsTable2 = this.WT();
			this.XR(amountsTable);
			this.XR(amountsTable2);
			string income1 = "";
			string income2 = "";
			string income3 = "";
			// The three amounts are filled only when ZT is true. Each is cast to int, which
			// truncates toward zero.
			if (this.ZT)
			{
				if (!this.JS(this.U, BID.B(47691)).Equals(BID.B(1043522)) && !this.NS(this.U.PB))
				{
					income1 = Convert.ToString((int)this.U.PB);
				}
				if (!this.NS(this.U.QB))
				{
					income2 = Convert.ToString((int)this.U.QB);
				}
				if (!this.NS(this.U.RB))
				{
					income3 = Convert.ToString((int)this.U.RB);
				}
			}
			// Each amount is cut to its first 9 characters and then left-padded with '0'. So
			// 12345.67 becomes "000012345", and -12 keeps its sign inside the padding as
			// "000000-12".
			if (income1.Length > 9)
			{
				income1 = income1.Substring(0, 9);
			}
			income1 = income1.PadLeft(9, '0');
			text += income1;
			if (income2.Length > 9)
			{
				income2 = income2.Substring(0, 9);
			}
			income2 = income2.PadLeft(9, '0');
			text += income2;
			if (income3.Length > 9)
			{
				income3 = income3.Substring(0, 9);
			}
			income3 = income3.PadLeft(9, '0');
			text += income3;
			if (this.N.ZB && RGD.CB != ZenleRex.TaxEngine.CRAXML.T1EfileType.NoEfile)
			{
				text += BID.B(1043441);
				text += this.U.CB;
			}
			else
			{
				text += BID.B(1043447);
				text += BID.B(1043808);
			}
			if (this.N.BC && RGD.CB != ZenleRex.TaxEngine.CRAXML.T1EfileType.NoEfile)
			{
				text += BID.B(1043441);
				string amount = BID.B(1043715);
				// The amount stays at the default when its integer part is 0. It is repeated in
				// the second slot only for the matching XO value.
				if ((int)this.U.EB != 0)
				{
					amount = Convert.ToString((int)this.U.EB);
				}
				text += amount.PadLeft(9, '0');
				if (this.XO.Equals(BID.B(1043803)))
				{
					text += amount.PadLeft(9, '0');
				}
				else
				{
					text += BID.B(1043715);
				}
			}
			else
			{
				text += BID.B(1043447);
				text += BID.B(1043715);
				text += BID.B(1043715);
			}
			int dependants = this.JU;
			string dependantsText = BID.B(1043497);
			// Because JU only returns 0, 1 or 2, this test reduces to !N.BC. PT is then written
			// padded to 2 digits, and a PT of 100 or more gives 3.
			if (dependants <= 2 && !this.N.BC)
			{
				dependants = this.PT;
				dependantsText = Convert.ToString(dependants);
				dependantsText = dependantsText.PadLeft(2, '0');
			}
			text += dependantsText;
			text += recordVersion;
			text += filingMode;
			text += SPC.F;
			// The column is checked for DBNull before VB is read.
			if (!this.U.IsNull(this.U.Table.Columns[BID.B(47654)]))
			{
				text += (this.U.VB.Equals(BID.B(1043453)) ? BID.B(1043441) : BID.B(1043447));
			}
			else
			{
				text += BID.B(1043447);
			}
			string flagText = BID.B(1043447);
			if (this.JS(this.U, BID.B(47714)).Equals(BID.B(1043747)))
			{
				flagText = BID.B(1043450);
			}
			else if (this.JS(this.U, BID.B(47714)).Equals(BID.B(1043734)))
			{
				flagText = BID.B(1043441);
			}
			text += flagText;
			flagText = BID.B(1043497);
			if (this.JS(this.U, BID.B(47729)).Equals(BID.B(1043758)))
			{
				flagText = BID.B(1043507);
			}
			else if (this.JS(this.U, BID.B(47729)).Equals(BID.B(1043773)))
			{
				flagText = BID.B(1043502);
			}
			text += flagText;
			string medicalClaims = BID.B(1047892);
			flagText = BID.B(1043447);
			code = BID.B(1043447);
			// Medical claims, the marital flag and the code are filled only for the first XO
			// value. The second group of XO values sets just the marital flag.
			if (this.XO.Equals(BID.B(1043589)))
			{
				string maritalStatus = this.JS(BID.B(1881), BID.B(47914));
				medicalClaims = this.JS(this.U, BID.B(47887));
				// The medical claims value is kept only when it is exactly 5 characters.
				if (medicalClaims.Length != 5)
				{
					medicalClaims = BID.B(1047892);
				}
				if (maritalStatus.Equals(BID.B(1043522)))
				{
					flagText = BID.B(1043441);
				}
				else if (maritalStatus.Equals(BID.B(1043574)))
				{
					flagText = BID.B(1043450);
				}
				if (!this.U.DH())
				{
					if (this.U.IC.Equals(BID.B(1043522)))
					{
						code = BID.B(1043441);
					}
					else if (this.U.IC.Equals(BID.B(1043574)))
					{
						code = BID.B(1043450);
					}
				}
			}
			else if (this.XO.Equals(BID.B(1043579)) || this.XO.Equals(BID.B(1043584)))
			{
				string maritalStatus = this.JS(BID.B(1881), BID.B(47914));
				if (maritalStatus.Equals(BID.B(1043522)))
				{
					flagText = BID.B(1043441);
				}
				else if (maritalStatus.Equals(BID.B(1043574)))
				{
					flagText = BID.B(1043450);
				}
			}
			text += flagText;
			text += medicalClaims;
			text += code;
			// Occupation is written only when it is exactly 2 characters and differs from U.T.
			if (occupation.Length == 2 && !occupation.Equals(this.U.T))
			{
				text += occupation;
			}
			else
			{
				text += BID.B(1047827);
			}
			text += BID.B(1043857);
			if (this.V.C.Equals(BID.B(1043828)))
			{
				text += BID.B(1043441);
			}
			else
			{
				text += BID.B(1043450);
			}
			if (RGD.BB)
			{
				text += BID.B(1047903);
			}
			else
			{
				if (hasBenefits)
				{
					text += BID.B(1047914);
				}
				else
				{
					text += BID.B(1047925);
				}
				// The access code is appended only when it is 5 characters long, its second
				// character is a letter, and its last three characters parse with int.TryParse.
				string accessCode = RGD.V;
				if (accessCode.Length == 5)
				{
					try
					{
						int parsed;
						if (char.IsLetter(accessCode.Substring(1, 1).ToCharArray()[0]) && int.TryParse(accessCode.Substring(2), out parsed))
						{
							text = text + BID.B(1047936) + accessCode;
						}
					}
					catch (Exception)
					{
					}
				}
			}
			if (this.JS(this.CB, BID.B(10874)).Equals(BID.B(1043522)))
			{
				text += BID.B(1047945);
			}
			if (this.JS(this.CB, BID.B(10159)).Equals(BID.B(1043522)))
			{
				text += BID.B(1047956);
			}
			if (this.JS(this.CB, BID.B(10148)).Equals(BID.B(1043522)))
			{
				text += BID.B(1047969);
			}
			if (this.ST)
			{
				text += BID.B(1047982);
			}
			if (this.JT)
			{
				flagText = this.JS(this.U, BID.B(47691));
				if (flagText.Equals(BID.B(1043522)) && this.NS(this.U.PB))
				{
					// include starts true. When a CB field equals a constant, ZR(5522) decides
					// instead, but the two GB codes force it back to true.
					bool include = true;
					if (this.JS(this.CB, BID.B(10359)).Equals(BID.B(1043522)))
					{
						include = this.ZR(5522);
					}
					if (this.U.GB.Equals(BID.B(1043441)) || this.U.GB.Equals(BID.B(1043450)))
					{
						include = true;
					}
					if (include)
					{
						text += BID.B(1047995);
					}
				}
			}
			// This separator opens the tagged-amount section that RU fills from the first table.
			text += BID.B(1043571);
			text += this.RU(amountsTable);
			double amount1 = this.BT(BID.B(1528), BID.B(36778));
			// These two tags are mutually exclusive, and the first test wins.
			if (this.LS(amount1) && this.NS(this.CB.SB))
			{
				text += BID.B(1048008);
			}
			else if (this.XO.Equals(BID.B(1043921)) && this.NS(this.CB.RB) && this.LS(this.CB.SB))
			{
				text = text + BID.B(1048019) + Convert.ToString((int)this.CB.SB);
			}
			double amount2 = this.BT(BID.B(1474), BID.B(19321)) + this.BT(BID.B(1414), BID.B(19321));
			double amount3 = this.BT(BID.B(1474), BID.B(19356)) + this.BT(BID.B(1414), BID.B(19356));
			if (this.MS(amount2))
			{
				text = text + BID.B(1048028) + Convert.ToString((int)amount2);
			}
			if (this.MS(amount3))
			{
				text = text + BID.B(1048039) + Convert.ToString((int)amount3);
			}
			// Credits come from row O of the table that YKY.B returns for N.KD.
			ZenleRex.TaxEngine.TaxDataRep.UBB credits = YKY.B(this.N.KD).Rows[this.O] as ZenleRex.TaxEngine.TaxDataRep.UBB;
			if (this.LS(credits.E) && this.NS(this.IS(BID.B(1742), BID.B(3235))))
			{
				text += BID.B(1048050);
			}
			if (this.LS(credits.G) && this.NS(this.IS(BID.B(2060), BID.B(51478))))
			{
				text += BID.B(1048071);
			}
			// Each JS field is appended after its own tag only when it is non-empty. Each KT field
			// adds a bare marker when KT returns true.
			if (this.UT())
			{
				code = this.JS(BID.B(1331), BID.B(29815));
				if (code.Length != 0)
				{
					text = text + BID.B(1048092) + code;
				}
				code = this.JS(BID.B(1331), BID.B(29830));
				if (code.Length != 0)
				{
					text = text + BID.B(1048101) + code;
				}
				code = this.JS(BID.B(1331), BID.B(29845));
				if (code.Length != 0)
				{
					text = text + BID.B(1048110) + code;
				}
				if (this.KT(BID.B(1331), BID.B(29860)))
				{
					text += BID.B(1048119);
				}
				code = this.JS(BID.B(1331), BID.B(29929));
				if (code.Length != 0)
				{
					text = text + BID.B(1048130) + code;
				}
				code = this.JS(BID.B(1331), BID.B(29946));
				if (code.Length != 0)
				{
					text = text + BID.B(1048139) + code;
				}
				code = this.JS(BID.B(1331), BID.B(29963));
				if (code.Length != 0)
				{
					text = text + BID.B(1048148) + code;
				}
				if (this.KT(BID.B(1331), BID.B(29980)))
				{
					text += BID.B(1048157);
				}
				if (this.KT(BID.B(1331), BID.B(29995)))
				{
					text += BID.B(1048168);
				}
				code = this.JS(BID.B(1331), BID.B(30029));
				if (code.Length != 0)
				{
					text = text + BID.B(1048179) + code;
				}
				code = this.JS(BID.B(1331), BID.B(30044));
				if (code.Length != 0)
				{
					text = text + BID.B(1048188) + code;
				}
				code = this.JS(BID.B(1331), BID.B(30059));
				if (code.Length != 0)
				{
					text = text + BID.B(1048197) + code;
				}
			}
			if (RGD.CB != ZenleRex.TaxEngine.CRAXML.T1EfileType.NoEfile)
			{
				if (this.LS(this.IS(BID.B(985), BID.B(19138))))
				{
					// Both amounts are formatted by QU; three more fields are concatenated with no
					// separator between them.
					text = text + BID.B(1048206) + SPC.QU(this.S.HB);
					text = text + BID.B(1048217) + SPC.QU(this.IS(BID.B(985), BID.B(19138)));
					text = text + BID.B(1048228) + this.JS(BID.B(985), BID.B(19165)) + this.JS(BID.B(985), BID.B(19178)) + this.JS(BID.B(985), BID.B(19191));
				}
			}
			// The second table section, preceded by a separator, is added only when RU returns
			// non-empty text.
			string extraAmounts = this.RU(amountsTable2);
			if (extraAmounts.Length != 0)
			{
				text += BID.B(1043571);
				text += extraAmounts;
			}
			text += BID.B(1047867);
			// Same self-counting four-digit length prefix as in MU.
			string lengthPrefix = Convert.ToString(text.Length + 4);
			lengthPrefix = lengthPrefix.PadLeft(4, '0');
			text = text.Insert(0, lengthPrefix);
			return text;
		}
		catch (Exception ex)
		{
			this.N.RD = false;
			throw ex;
		}
	}

	/// <summary>
	/// Checks whether tag is in SPC.KB by linear search using case-sensitive ordinal equality.
	/// </summary>
	private bool OU(string tag)
	{
		string[] tags = SPC.KB;
		for (int i = 0; i < tags.Length; i++)
		{
			string value = tags[i];
			if (value.Equals(tag))
			{
				return true;
			}
		}
		return false;
	}

	/// <summary>
	/// For each row with a non-empty key column, dispatches on the type column among five
	/// constants. Rows with any other type are skipped. The source value comes from BT when one
	/// column equals a constant, and from IS, KS or JS otherwise. Each written line is a constant,
	/// the row code, a separator and the value, ending in char 13. count grows by one per line and
	/// is returned, so calls can be chained across tables. int.Parse on the code column throws for
	/// non-numeric text.
	/// </summary>
	private int PU(StreamWriter writer, DataTable table, int count)
	{
		char c = Convert.ToChar(13);
		foreach (DataRow dataRow in table.Rows)
		{
			if (dataRow[BID.B(1044115)].ToString().Length != 0)
			{
				string amountType;
				if ((amountType = dataRow[BID.B(69759)].ToString()) != null)
				{
					if (amountType == BID.B(1044122))
					{
						double value;
						if (dataRow[BID.B(1044141)].Equals(BID.B(1044162)))
						{
							value = this.BT(dataRow[BID.B(1044171)].ToString(), dataRow[BID.B(1044115)].ToString());
						}
						else
						{
							value = this.IS(dataRow[BID.B(1044171)].ToString(), dataRow[BID.B(1044115)].ToString());
						}
						value = Math.Round(value, 2);
						// The rounded value is cast to int, so 0.7 becomes 0 and the row is
						// skipped. The row is written only if ZR allows its code.
						if ((int)value != 0 && this.ZR(int.Parse(dataRow[BID.B(1044182)].ToString())))
						{
							string str = Convert.ToString((int)value);
							writer.Write(BID.B(1048239) + dataRow[BID.B(1044182)].ToString() + BID.B(1043825) + str + c);
							count++;
						}
					}
					else if (amountType == BID.B(1044125))
					{
						double value;
						if (dataRow[BID.B(1044141)].Equals(BID.B(1044162)))
						{
							value = this.BT(dataRow[BID.B(1044171)].ToString(), dataRow[BID.B(1044115)].ToString());
						}
						else
						{
							value = this.IS(dataRow[BID.B(1044171)].ToString(), dataRow[BID.B(1044115)].ToString());
						}
						value = Math.Round(value, 2);
						// The row is written through QU when LS holds and the value is above 0.02,
						// or when its code is listed in SPC.KB. So 0.02 is written only for listed
						// codes.
						if (this.LS(value) && (value > 0.02 || this.OU(dataRow[BID.B(1044182)].ToString())) && this.ZR(int.Parse(dataRow[BID.B(1044182)].ToString())))
						{
							string str2 = SPC.QU(value);
							writer.Write(BID.B(1048239) + dataRow[BID.B(1044182)].ToString() + BID.B(1043825) + str2 + c);
							count++;
						}
					}
					else if (amountType == BID.B(1044132))
					{
						int value2;
						if (dataRow[BID.B(1044141)].Equals(BID.B(1044162)))
						{
							value2 = (int)this.BT(dataRow[BID.B(1044171)].ToString(), dataRow[BID.B(1044115)].ToString());
						}
						else
						{
							value2 = this.KS(dataRow[BID.B(1044171)].ToString(), dataRow[BID.B(1044115)].ToString());
						}
						// This integer type uses its own separator before the value.
						if (value2 != 0 && this.ZR(int.Parse(dataRow[BID.B(1044182)].ToString())))
						{
							string str3 = Convert.ToString(value2);
							writer.Write(BID.B(1048239) + dataRow[BID.B(1044182)].ToString() + BID.B(1048248) + str3 + c);
							count++;
						}
					}
					else if (amountType == BID.B(1044135))
					{
						// This text type is written when non-empty and is not filtered by ZR.
						string text = this.JS(dataRow[BID.B(1044171)].ToString(), dataRow[BID.B(1044115)].ToString());
						if (text.Length != 0)
						{
							writer.Write(BID.B(1048239) + dataRow[BID.B(1044182)].ToString() + BID.B(1043825) + text + c);
							count++;
						}
					}
					else if (amountType == BID.B(1044138))
					{
						if (this.ZR(int.Parse(dataRow[BID.B(1044182)].ToString())))
						{
							string text2 = this.JS(dataRow[BID.B(1044171)].ToString(), dataRow[BID.B(1044115)].ToString()).ToUpper();
							// A true KT writes one marker. Otherwise an upper-cased value equal to
							// a constant writes the other marker, and any other value writes
							// nothing.
							if (this.KT(dataRow[BID.B(1044171)].ToString(), dataRow[BID.B(1044115)].ToString()))
							{
								writer.Write(BID.B(1048239) + dataRow[BID.B(1044182)].ToString() + BID.B(1048253) + c);
								count++;
							}
							else if (text2.Equals(BID.B(1044200)))
							{
								writer.Write(BID.B(1048239) + dataRow[BID.B(1044182)].ToString() + BID.B(1048260) + c);
								count++;
							}
						}
					}
				}
			}
		}
		return count;
	}

	/// <summary>
	/// Formats an amount with its decimal point removed and exactly two decimal digits kept by
	/// truncation, not rounding. For example 12.345 gives "1234", 7 gets a suffix appended with no
	/// decimal point and 7.5 gets one digit appended after "75". The amount is converted with the
	/// invariant culture, so output does not depend on the current culture's decimal separator.
	/// </summary>
	protected static string QU(double amount)
	{
		string text = Convert.ToString(amount, System.Globalization.CultureInfo.InvariantCulture);
		if (text.IndexOf(BID.B(837957)) == -1)
		{
			text += BID.B(1043497);
		}
		else
		{
			int num = text.IndexOf(BID.B(837957));
			// With two or more digits after the separator, the text is cut to exactly two, so a
			// long round-trip string like 0.30000000000000004 truncates cleanly. With one digit a
			// single character is appended, and with none a suffix is added.
			if (num + 3 <= text.Length)
			{
				text = text.Substring(0, num + 3);
			}
			else if (num + 2 <= text.Length)
			{
				text = text.Substring(0, num + 2);
				text += BID.B(1043447);
			}
			else
			{
				text += BID.B(1043497);
			}
			text = text.Replace(BID.B(837957), "");
		}
		// An exact match on the first constant takes priority. Leading '0' characters are stripped
		// only when the text starts with the constant tested in the second branch.
		if (text.Equals(BID.B(1048267)))
		{
			text = BID.B(1043447);
		}
		else if (text.StartsWith(BID.B(1043447)))
		{
			string text2 = text;
			char[] trimChars = new char[]
			{
				'0'
			};
			text = text2.TrimStart(trimChars);
		}
		return text;
	}
}
}
