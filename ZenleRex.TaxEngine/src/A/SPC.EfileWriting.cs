/*
 * Writes an electronic-filing transfer file made of numbered text records, built from the current
 * return's data rows. YT opens the target file and writes two header records whose layout depends
 * on RGD.CB. It then writes a long run of conditional records and hands the running record count
 * to PU, AU and each form's BP, which write their own records and return the updated count. The
 * file ends with a trailer record that carries that final count. ZT is a small predicate used by
 * one of the body records.
 */
using System;
using System.Data;
using System.IO;
using System.Text;
using ZenleRex.TaxEngine;
using static ZenleRex.TaxEngine.TaxDataRep;
using ZenleRex.TaxEngine.CRAXML;

namespace A
{
	public abstract partial class SPC : RPC
	{
		/// <summary>
		/// Builds the whole file in one pass. Record order is fixed by the order of the Write
		/// calls, and lineCount has to be threaded through every helper that writes records,
		/// because the trailer reports its final value. progress.YH is called at set points between
		/// sections and after each attached form.
		/// </summary>
		private void YT(string fileName, BHD progress)
		{
			// Joins the directory and the file name with a backslash, so the stream always gets a
			// Windows-style path.
			string path = Path.GetDirectoryName(fileName) + "\\" + Path.GetFileName(fileName);
			bool append = false;
			FileStream stream;
			// Only names ending in ".OPT" (a case-sensitive check) can be appended to, and only
			// when the file already exists. The append flag also suppresses the GGD.C header
			// records further down, so an appended file receives body records only. Any other name
			// is always overwritten.
			if (path.EndsWith(".OPT"))
			{
				append = File.Exists(path);
				stream = new FileStream(path, (!append) ? FileMode.Create : FileMode.Append, FileAccess.Write, FileShare.ReadWrite);
			}
			else
			{
				stream = new FileStream(path, FileMode.Create, FileAccess.Write, FileShare.ReadWrite);
			}
			// Each record ends with a single carriage return and no line feed.
			char lineEnd = Convert.ToChar(13);
			// The Windows-1252 encoder replaces any character outside that code page with its
			// fallback, so such characters are not written as entered.
			StreamWriter writer = new StreamWriter(stream, Encoding.GetEncoding("windows-1252"));
			// For XO "ON", a hyphen is put in front of a non-empty XSD PHONE value that lacks one.
			// N.RD is forced true during the update and restored in finally, so its earlier value
			// survives even if AE throws.
			if (XO.Equals("ON"))
			{
				bool previousState = N.RD;
				try
				{
					N.RD = true;
					string phone = JS("XSD", "PHONE");
					if (phone.Length != 0)
					{
						if (!phone.Contains("-"))
						{
							N.AE("XSD", "PHONE", (object)("-" + phone));
						}
					}
				}
				finally
				{
					N.RD = previousState;
				}
			}
			string idText = U.B.ToString();
			string dateText = DateTime.Now.ToString("MM/dd/yyyy");
			string stampText = DateTime.Now.ToString("yyyy.MM.dd");
			// This fixed default year is used only when RGD.CB is zero. For any other value, RGD.V
			// supplies the year.
			string taxYear = "2025";
			if (RGD.CB != 0)
			{
				taxYear = RGD.V;
			}
			// The form type defaults to "T1". GGD.B gives "7P" and GGD.C gives "EM".
			string formType = "T1";
			switch (RGD.CB)
			{
			case GGD.B:
				formType = "7P";
				break;
			case GGD.C:
				formType = "EM";
				break;
			}
			string batchNumber = "";
			string formCode = "";
			string paddedAccount = "";
			string accountText = "TN";
			// formCode stays empty unless CB is GGD.B or GGD.C. It is only read by the 010 record
			// written when RGD.BB is false.
			switch (RGD.CB)
			{
			case GGD.B:
				formCode = taxYear + Convert.ToString(RGD.GB);
				break;
			case GGD.C:
				formCode = RGD.Y + Convert.ToString(RGD.GB);
				break;
			}
			// Only the GGD.C path fills batchNumber, using DU to pad it to 4 with '0'; the account
			// is padded to 9. For every other case batchNumber is empty, so the first 010 record
			// carries only its prefix, and the GGD.C trailer repeats the batch number.
			if (RGD.CB == GGD.C)
			{
				accountText = Convert.ToString(RGD.FB);
				paddedAccount = DU(accountText, 9, '0');
				batchNumber = DU(Convert.ToString(RGD.EB), 4, '0');
				if (!append)
				{
					string sequenceCode = "00";
					string recordType = "D";
					// Substring(2, 6) of the MM/dd/yyyy text starts at the first separator. It
					// takes that slash, the day, the second slash and the first two year digits.
					writer.Write("&XFER " + formType + BID.B(1045365) + taxYear + BID.B(1045414) + recordType + BID.B(1045443) + dateText.Substring(2, 6) + " " + stampText + " " + paddedAccount + " S00 EM" + sequenceCode + BID.B(1045482) + lineEnd);
					writer.Write("00000012300" + taxYear + BID.B(1045500) + dateText + " " + stampText + " " + accountText + " " + lineEnd);
				}
			}
			else
			{
				writer.Write("&XFER " + formType + BID.B(1045557) + dateText.Substring(2, 6) + " " + stampText + " " + idText + " 49482 # Studio v.2019" + lineEnd);
				writer.Write("000000018000123" + dateText + " " + stampText + " " + idText + " " + lineEnd);
			}
			// Header records are not counted. Starting at 1, the count after n body records is n +
			// 1, and this method and all its helpers must keep incrementing it once per record.
			int lineCount = 1;
			writer.Write("010" + batchNumber + lineEnd);
			lineCount++;
			if (RGD.BB)
			{
				writer.Write("010" + dateText + BID.B(1045792) + taxYear + BID.B(1045807) + formType + lineEnd);
				lineCount++;
			}
			else
			{
				writer.Write("010" + dateText + BID.B(1045816) + formCode + BID.B(1045827) + taxYear + BID.B(1045807) + formType + lineEnd);
				lineCount++;
			}
			writer.Write("030" + F + lineEnd);
			lineCount++;
			// Records 040, 101 and 130 are written only when RGD.CB is non-zero. The 100 record
			// that carries returnKind is skipped whenever N.BC is set.
			if (RGD.CB != 0)
			{
				string agentText = U.Y;
				writer.Write("040" + agentText + lineEnd);
				lineCount++;
			}
			writer.Write("090" + lineEnd);
			lineCount++;
			int returnKind = PT;
			if (returnKind != 0 && !N.BC)
			{
				writer.Write("100" + Convert.ToString(returnKind) + lineEnd);
				lineCount++;
			}
			if (RGD.CB != 0)
			{
				if (RGD.CB == GGD.C)
				{
					writer.Write("100" + lineEnd);
					lineCount++;
				}
				if (LS(IS("T1", "ETO")))
				{
					// Record 101 is written only when the ETO amount passes LS and RGD.E.Q is
					// exactly 8 characters long.
					if (RGD.E.Q.Length == 8)
					{
						writer.Write("101" + RGD.E.Q + lineEnd);
						lineCount++;
					}
				}
				writer.Write("130" + RGD.AB + lineEnd);
				lineCount++;
			}
			if (XO.Equals("IN"))
			{
				string regionCode = JS((DataRow)U, "RC_CA");
				// The region code is written only for XO "IN" and only when it is exactly 5
				// characters long.
				if (regionCode.Length == 5)
				{
					writer.Write("110" + regionCode + lineEnd);
					lineCount++;
				}
			}
			string foreignAddress = ZS(JS((DataRow)U, "FOREIGN_ADDRESS")).Trim();
			if (foreignAddress.Length != 0)
			{
				// A foreign address equal to XO is treated as not foreign and is left out.
				if (!foreignAddress.Equals(XO))
				{
					writer.Write("120" + foreignAddress + lineEnd);
					lineCount++;
				}
			}
			writer.Write("140" + idText + lineEnd);
			lineCount++;
			// With a non-zero CB, this writes the name records 150–152, one or two 161 address
			// records and the 165 residence record. Otherwise only the 170 record with XO is
			// written.
			if (RGD.CB != 0)
			{
				writer.Write("150" + GU(U.S, 50) + lineEnd);
				lineCount++;
				writer.Write("151" + FU(U.C, 30) + lineEnd);
				lineCount++;
				writer.Write("152" + FU(U.D, 30) + lineEnd);
				lineCount++;
				string suite = "";
				string poBox = "";
				string street = "";
				// The ToUpper checks make the keyword tests case-insensitive. A unit text with
				// none of DEPT, SUITE or APT gets a prefix chosen by RGD.F, for example "12"
				// becomes "APT. 12" when RGD.F is FGD.B.
				if (!U.TD() && U.Q.Length != 0)
				{
					suite = GU(U.Q);
					if (!suite.ToUpper().Contains("DEPT"))
					{
						if (!suite.ToUpper().Contains("SUITE"))
						{
							if (!suite.ToUpper().Contains("APT"))
							{
								if (RGD.F == FGD.B)
								{
									suite = "APT. " + suite;
								}
								else
								{
									suite = "SUITE " + suite;
								}
							}
						}
					}
				}
				if (!U.PD() && U.O.Length != 0)
				{
					poBox = GU(U.O);
					// The last test covers the first two, so a prefix is added only when "BOX"
					// appears nowhere in the text. For example, "44" becomes "P.O. BOX 44".
					if (!poBox.ToUpper().Contains("P.O. BOX"))
					{
						if (!poBox.ToUpper().Contains("PO BOX"))
						{
							if (!poBox.ToUpper().Contains("BOX"))
							{
								poBox = "P.O. BOX " + poBox;
							}
						}
					}
				}
				if (!U.VD() && U.R.Length != 0)
				{
					street = street + GU(U.R) + " ";
				}
				// Builds "K, J L", leaving out any part whose flag method returns true or whose
				// text is empty.
				string cityLine = "";
				if (!U.HD())
				{
					if (U.K.Length > 0)
					{
						cityLine = cityLine + U.K + ", ";
					}
				}
				if (!U.FD())
				{
					if (U.J.Length > 0)
					{
						cityLine = cityLine + U.J + " ";
					}
				}
				if (!U.JD())
				{
					if (U.L.Length > 0)
					{
						cityLine += U.L;
					}
				}
				if (cityLine.Length != 0)
				{
					street += GU(cityLine);
				}
				// The address is split across 30-character 161 records. With both a suite and a PO
				// box, two records are always written: the second holds characters from position
				// 30 onward plus the street, or the street alone when the first part fit in 30. In
				// the other branches, a second record is written only when the text is longer than
				// 30.
				if (suite.Length != 0)
				{
					if (poBox.Length != 0)
					{
						string addressLine = suite + " " + poBox;
						writer.Write("161" + EU(addressLine, 30) + lineEnd);
						lineCount++;
						if (addressLine.Length > 30)
						{
							addressLine = addressLine.Substring(30) + " ";
						}
						else
						{
							addressLine = "";
						}
						addressLine += street;
						writer.Write("161" + EU(addressLine, 30) + lineEnd);
						lineCount++;
					}
					else
					{
						string addressLine = suite + " " + street;
						writer.Write("161" + EU(addressLine, 30) + lineEnd);
						lineCount++;
						if (addressLine.Length > 30)
						{
							addressLine = addressLine.Substring(30);
							writer.Write("161" + EU(addressLine, 30) + lineEnd);
							lineCount++;
						}
					}
				}
				else
				{
					string addressLine = (!(poBox.Length != 0)) ? street : (street + " " + poBox);
					writer.Write("161" + EU(addressLine, 30) + lineEnd);
					lineCount++;
					if (addressLine.Length > 30)
					{
						addressLine = addressLine.Substring(30);
						writer.Write("161" + EU(addressLine, 30) + lineEnd);
						lineCount++;
					}
				}
				// Composite formatting left-aligns U.T as yyyyMMdd in 16 columns, U.U in 2 and XO
				// in 18. The yyyyMMdd specifier applies only if U.T is a formattable date.
				string residenceLine = string.Format("165{0,-16:yyyyMMdd}{1,-2}{2,-18}", U.T, U.U, XO);
				writer.Write(residenceLine + lineEnd);
				lineCount++;
			}
			else
			{
				writer.Write("170" + XO + lineEnd);
				lineCount++;
			}
			// WR runs before VT and WT build the two tables. XR is applied to both tables before
			// PU writes them later: the work table after the 27x records and the second table
			// after the 279–282 records.
			WR();
			DataTable workTable = VT();
			DataTable secondTable = WT();
			XR(workTable);
			XR(secondTable);
			// The last name falls back from LAST_NAME to ENTERED_LAST_NAME, then to the literal
			// "Refusal", so record 171 never carries an empty name.
			string lastName = JS((DataRow)U, "LAST_NAME");
			if (lastName.Length == 0)
			{
				lastName = JS((DataRow)U, "ENTERED_LAST_NAME");
			}
			if (lastName.Length == 0)
			{
				lastName = "Refusal";
			}
			writer.Write("171" + lastName + lineEnd);
			lineCount++;
			writer.Write("180" + lineEnd);
			lineCount++;
			writer.Write("190" + lineEnd);
			lineCount++;
			if (N.ZB)
			{
				string accessCode = "N";
				// Record 191 carries U.CB only when RE is false and U.CB is exactly 8 characters
				// long. Otherwise it carries "N".
				if (!U.RE() && U.CB.Length == 8)
				{
					accessCode = U.CB;
				}
				writer.Write("191" + accessCode + lineEnd);
				lineCount++;
			}
			if (U.GB.Equals("P") || (U.GB.Equals("A") || (U.GB.Equals("E") && JS((DataRow)CB, "STR_AT_YR_END").Equals("0"))))
			{
				string spouseId = Convert.ToString(U.KB);
				// A spouse id that is not exactly 9 characters long is replaced by a fixed 9-digit
				// value, which keeps the record width constant.
				if (spouseId.Length != 9)
				{
					spouseId = "000000018";
				}
				// The PIN is normalized to exactly 4 characters: it is truncated, padded on the
				// right with spaces, or made four spaces when empty. For example, "12" becomes "12
				// ", making the record 3+4+3+9 = 19 characters long.
				string pin = FU(JS((DataRow)U, "EFILE_PIN"));
				if (pin.Length > 4)
				{
					pin = pin.Substring(0, 4);
				}
				else if (pin.Length == 0)
				{
					pin = "    ";
				}
				else
				{
					pin = pin.PadRight(4, ' ');
				}
				writer.Write("192" + pin + "000" + spouseId + lineEnd);
				lineCount++;
			}
			writer.Write("194" + (int)U.QB + lineEnd);
			lineCount++;
			writer.Write("197" + (int)U.RB + lineEnd);
			lineCount++;
			// Only a ZB of "6" yields "P". "9", any other value and empty all end as "E", so
			// record 201 is always written.
			string code = "";
			if (U.ZB.Equals("6"))
			{
				code = "P";
			}
			else if (U.ZB.Equals("9"))
			{
				code = "E";
			}
			if (code.Length == 0)
			{
				code = "E";
			}
			if (code.Length != 0)
			{
				writer.Write("201" + code + lineEnd);
				lineCount++;
			}
			// Record 205 carries the PB value for GB "P" or "A", or when ZR(5522) holds. Otherwise
			// it is written empty.
			if (U.GB.Equals("P") || (U.GB.Equals("A") || ZR(5522)))
			{
				writer.Write("205" + Convert.ToString((int)U.PB) + lineEnd);
				lineCount++;
			}
			else
			{
				writer.Write("205" + lineEnd);
				lineCount++;
			}
			if (U.FB.Equals("2"))
			{
				code = "P";
			}
			else
			{
				code = "E";
			}
			writer.Write("208" + code + lineEnd);
			lineCount++;
			writer.Write("211" + U.GB + lineEnd);
			lineCount++;
			if (RGD.CB != 0)
			{
				// The profile is taken from row 0, so that table must hold at least one row here.
				// Records 214 and 215 fall back to "E" when their flag method is true, or when the
				// value is not a single character, or when it is "0".
				DZ profile = MPY.B(N.KD).Rows[0] as DZ;
				if (!profile.RB())
				{
					if (KT(profile, "RACE"))
					{
						writer.Write("212" + lineEnd);
						lineCount++;
					}
					else
					{
						writer.Write("213" + lineEnd);
						lineCount++;
					}
				}
				else
				{
					writer.Write("213" + lineEnd);
					lineCount++;
				}
				string firstCode = "E";
				if (!profile.DC())
				{
					if (profile.Q.Length == 1)
					{
						if (!profile.Q.Equals("0"))
						{
							firstCode = profile.Q;
						}
					}
				}
				writer.Write("214" + firstCode + lineEnd);
				lineCount++;
				string secondCode = "E";
				if (!profile.FC())
				{
					if (profile.R.Length == 1)
					{
						if (!profile.R.Equals("0"))
						{
							secondCode = profile.R;
						}
					}
				}
				writer.Write("215" + secondCode + lineEnd);
				lineCount++;
				// When N.BC is set, 216 and 217 are written, with 217 carrying U.EB or "9" if that
				// is zero, plus 218 for XO "ON". When only N.YB is set, 216 is written alone.
				if (N.BC)
				{
					writer.Write("216" + lineEnd);
					lineCount++;
					string countText = "9";
					if (U.EB != 0)
					{
						countText = Convert.ToString((int)U.EB);
					}
					writer.Write("217" + countText + lineEnd);
					lineCount++;
					if (XO.Equals("ON"))
					{
						writer.Write("218" + countText + lineEnd);
						lineCount++;
					}
				}
				else if (N.YB)
				{
					writer.Write("216" + lineEnd);
					lineCount++;
				}
				if (!profile.BC())
				{
					string provinceCode = profile.P;
					// A province code is written only when it has exactly two characters, so a set
					// but malformed code produces neither 220 nor 221.
					if (provinceCode.Length == 2)
					{
						writer.Write("220" + provinceCode + lineEnd);
						lineCount++;
					}
				}
				else
				{
					writer.Write("221" + lineEnd);
					lineCount++;
				}
				string businessIncome = JS("UBA", "ORDINARY_BUSINESS_INCOME");
				// Any business-income value other than "0" or "2", including empty, produces 223.
				if (businessIncome.Equals("0") || businessIncome.Equals("2"))
				{
					writer.Write("222" + lineEnd);
					lineCount++;
				}
				else
				{
					writer.Write("223" + lineEnd);
					lineCount++;
				}
			}
			if (XO.Equals("CO") || XO.Equals("CA"))
			{
				// Record 225 is written only for wage codes "2" and "3", because the "D" default
				// marks the no-record case.
				string wageCode = JS("UBA", "DISABILITY_WAGE_CODE");
				code = "D";
				if (wageCode.Equals("2"))
				{
					code = "P";
				}
				else if (wageCode.Equals("3"))
				{
					code = "E";
				}
				if (!code.Equals("D"))
				{
					writer.Write("225" + code + lineEnd);
					lineCount++;
				}
			}
			else if (XO.Equals("IN"))
			{
				string inCode = JS("UBA", "IN_EQ_CER_JUD");
				if (inCode.Equals("2"))
				{
					writer.Write("226" + lineEnd);
					lineCount++;
				}
				else if (inCode.Equals("3"))
				{
					writer.Write("227" + lineEnd);
					lineCount++;
				}
			}
			if (ZT && !U.DG() && U.VB.Equals("F"))
			{
				code = "P";
			}
			else
			{
				code = "E";
			}
			writer.Write(BID.B(1046721) + code + lineEnd);
			lineCount++;
			// code is reset to empty before each optional pair, so the record is skipped when
			// neither value matches.
			code = "";
			if (JS((DataRow)U, BID.B(47714)).Equals(BID.B(1043747)))
			{
				code = BID.B(1043450);
			}
			else if (JS((DataRow)U, BID.B(47714)).Equals(BID.B(1043734)))
			{
				code = BID.B(1043441);
			}
			if (code.Length != 0)
			{
				writer.Write(BID.B(1046740) + code + lineEnd);
				lineCount++;
			}
			code = "";
			if (JS((DataRow)U, BID.B(47729)).Equals(BID.B(1043758)))
			{
				code = BID.B(1043507);
			}
			else if (JS((DataRow)U, BID.B(47729)).Equals(BID.B(1043773)))
			{
				code = BID.B(1043502);
			}
			if (code.Length != 0)
			{
				writer.Write(BID.B(1046759) + code + lineEnd);
				lineCount++;
			}
			writer.Write(BID.B(1046778) + lineEnd);
			lineCount++;
			if (V.C.Equals("M"))
			{
				code = "2";
			}
			else
			{
				code = "1";
			}
			writer.Write("237" + code + lineEnd);
			lineCount++;
			// Exactly one of these three records is written, chosen first by RGD.BB and then by
			// the ETO amount.
			if (RGD.BB)
			{
				writer.Write(BID.B(1046810) + lineEnd);
				lineCount++;
			}
			else if (LS(IS("T1", "ETO")))
			{
				writer.Write(BID.B(1046831) + lineEnd);
				lineCount++;
			}
			else
			{
				writer.Write(BID.B(1046852) + lineEnd);
				lineCount++;
			}
			if (JS((DataRow)CB, BID.B(10874)).Equals(BID.B(1043522)))
			{
				writer.Write(BID.B(1046873) + lineEnd);
				lineCount++;
			}
			code = JS((DataRow)CB, BID.B(10159));
			if (code.Equals(BID.B(1043522)))
			{
				writer.Write(BID.B(1046894) + lineEnd);
				lineCount++;
			}
			code = JS((DataRow)CB, BID.B(10148));
			if (code.Equals(BID.B(1043522)))
			{
				writer.Write(BID.B(1046917) + lineEnd);
				lineCount++;
			}
			if (ST)
			{
				writer.Write(BID.B(1046940) + lineEnd);
				lineCount++;
			}
			progress.YH();
			if (JT)
			{
				code = JS((DataRow)U, BID.B(47691));
				if (code.Equals(BID.B(1043522)) && NS((int)U.PB))
				{
					// requiresLine starts true. If the CB field matches, ZR(5522) decides, but the
					// two GB values checked next force it back to true.
					bool requiresLine = true;
					if (JS((DataRow)CB, BID.B(10359)).Equals(BID.B(1043522)))
					{
						requiresLine = ZR(5522);
					}
					if (U.GB.Equals(BID.B(1043441)) || U.GB.Equals(BID.B(1043450)))
					{
						requiresLine = true;
					}
					if (requiresLine)
					{
						writer.Write(BID.B(1046961) + lineEnd);
						lineCount++;
					}
				}
			}
			// PU writes the table's rows as records. Its returned count must be assigned back, or
			// the trailer total would be wrong.
			lineCount = PU(writer, workTable, lineCount);
			double amount = BT(BID.B(1528), BID.B(36778));
			if (LS(amount) && NS(CB.SB))
			{
				writer.Write(BID.B(1046984) + lineEnd);
				lineCount++;
			}
			else if (XO.Equals(BID.B(1043921)))
			{
				if (NS(CB.RB) && LS(CB.SB))
				{
					writer.Write(BID.B(1047003) + Convert.ToString((int)CB.SB) + lineEnd);
					lineCount++;
				}
				else if (LS(IS(BID.B(197), BID.B(5101))) && NS(CB.SB))
				{
					writer.Write(BID.B(1046984) + lineEnd);
					lineCount++;
				}
			}
			UBB group = YKY.B(N.KD).Rows[O] as UBB;
			if (LS(group.E))
			{
				if (NS(IS("208", "C")))
				{
					writer.Write("279" + lineEnd);
					lineCount++;
					writer.Write("280" + lineEnd);
					lineCount++;
				}
			}
			if (LS(group.G))
			{
				if (NS(IS("399", "A")))
				{
					writer.Write("281" + lineEnd);
					lineCount++;
					writer.Write("282" + lineEnd);
					lineCount++;
				}
			}
			progress.YH();
			lineCount = PU(writer, secondTable, lineCount);
			progress.YH();
			// The (int) cast truncates toward zero, so a total of 123.99 is written as 123. MS
			// decides whether each total is written at all.
			double firstTotal = BT(BID.B(1474), BID.B(19321)) + BT(BID.B(1414), BID.B(19321)) + IS(BID.B(1165), BID.B(19321));
			double secondTotal = BT(BID.B(1474), BID.B(19356)) + BT(BID.B(1414), BID.B(19356)) + IS(BID.B(1165), BID.B(19356));
			if (MS(firstTotal))
			{
				writer.Write("283" + Convert.ToString((int)firstTotal) + lineEnd);
				lineCount++;
			}
			if (MS(secondTotal))
			{
				writer.Write(BID.B(1047115) + Convert.ToString((int)secondTotal) + lineEnd);
				lineCount++;
			}
			if (RGD.CB != 0)
			{
				if (LS(IS("T1", "ETO")))
				{
					writer.Write(BID.B(1047134) + QU(S.HB) + lineEnd);
					lineCount++;
					writer.Write(BID.B(1047153) + QU(IS("T1", "ETO")) + lineEnd);
					lineCount++;
					// The date record is written when any one of the three parts has its expected
					// length, with all three parts concatenated as read.
					if (JS("T1", BID.B(19165)).Length == 4 || JS("T1", BID.B(19178)).Length == 2 || JS("T1", BID.B(19191)).Length == 2)
					{
						writer.Write(BID.B(1047172) + JS("T1", BID.B(19165)) + JS("T1", BID.B(19178)) + JS("T1", BID.B(19191)) + lineEnd);
						lineCount++;
					}
				}
				// Within the UT block, text records are written only when their value is
				// non-empty, and flag records only when KT returns true.
				if (UT())
				{
					string text = JS(BID.B(1331), BID.B(29815));
					if (text.Length != 0)
					{
						writer.Write(BID.B(1047191) + text + lineEnd);
						lineCount++;
					}
					text = JS(BID.B(1331), BID.B(29830));
					if (text.Length != 0)
					{
						writer.Write(BID.B(1047210) + text + lineEnd);
						lineCount++;
					}
					text = JS(BID.B(1331), BID.B(29845));
					if (text.Length != 0)
					{
						writer.Write(BID.B(1047229) + text + lineEnd);
						lineCount++;
					}
					if (KT(BID.B(1331), BID.B(29860)))
					{
						writer.Write(BID.B(1047248) + lineEnd);
						lineCount++;
					}
					text = JS(BID.B(1331), BID.B(29929));
					if (text.Length != 0)
					{
						writer.Write(BID.B(1047269) + text + lineEnd);
						lineCount++;
					}
					text = JS(BID.B(1331), BID.B(29946));
					if (text.Length != 0)
					{
						writer.Write(BID.B(1047288) + text + lineEnd);
						lineCount++;
					}
					text = JS(BID.B(1331), BID.B(29963));
					if (text.Length != 0)
					{
						writer.Write(BID.B(1047307) + text + lineEnd);
						lineCount++;
					}
					if (KT(BID.B(1331), BID.B(29980)))
					{
						writer.Write(BID.B(1047326) + lineEnd);
						lineCount++;
					}
					if (KT(BID.B(1331), BID.B(29995)))
					{
						writer.Write(BID.B(1047347) + lineEnd);
						lineCount++;
					}
					text = JS(BID.B(1331), BID.B(30029));
					if (text.Length != 0)
					{
						writer.Write(BID.B(1047368) + text + lineEnd);
						lineCount++;
					}
					text = JS(BID.B(1331), BID.B(30044));
					if (text.Length != 0)
					{
						writer.Write(BID.B(1047387) + text + lineEnd);
						lineCount++;
					}
					text = JS(BID.B(1331), BID.B(30059));
					if (text.Length != 0)
					{
						writer.Write(BID.B(1047406) + text + lineEnd);
						lineCount++;
					}
				}
			}
			if (!N.BC)
			{
				// formNumber starts at 1 and goes up by one for each form actually written. AU
				// advances it through ref, so forms written after AU keep numbering in sequence,
				// and the worksheet block below uses the next free number.
				int formNumber = 1;
				AU(writer, progress, false, ref lineCount, ref formNumber);
				for (int index = 0; index < 3; index++)
				{
					SPC form = N.GF(BID.B(1667), index);
					if (form != null && form.PO)
					{
						lineCount = form.BP(writer, lineCount, formNumber);
						formNumber++;
						progress.YH();
					}
				}
				NDB worksheet = VKY.B(N.KD).Rows[O] as NDB;
				if (LS(worksheet.YC) || LS(worksheet.ZC) || LS(worksheet.FD))
				{
					string numberText = Convert.ToString(formNumber);
					writer.Write(BID.B(1047425) + numberText + lineEnd);
					lineCount++;
					writer.Write(BID.B(1047454) + lineEnd);
					lineCount++;
					writer.Write(BID.B(1047467) + lineEnd);
					lineCount++;
					writer.Write(BID.B(1047488) + lineEnd);
					lineCount++;
					// The value is rounded to two places and then truncated. For example, 7.996
					// rounds to 8.00 and is written as 8, where a plain cast would give 7.
					double rounded;
					if (LS(worksheet.YC))
					{
						rounded = Math.Round(worksheet.YC, 2);
						numberText = Convert.ToString((int)rounded);
						writer.Write(BID.B(1047501) + numberText + lineEnd);
						lineCount++;
					}
					if (LS(worksheet.FD))
					{
						rounded = Math.Round(worksheet.FD, 2);
						numberText = Convert.ToString((int)rounded);
						writer.Write(BID.B(1047520) + numberText + lineEnd);
						lineCount++;
					}
					if (LS(worksheet.ZC))
					{
						rounded = Math.Round(worksheet.ZC, 2);
						numberText = Convert.ToString((int)rounded);
						writer.Write(BID.B(1047539) + numberText + lineEnd);
						lineCount++;
					}
				}
			}
			// The GGD.C trailer carries the count and the batch number. Otherwise, two further
			// records that carry idText follow the trailer and are not counted.
			if (RGD.CB == GGD.C)
			{
				writer.Write(BID.B(1047558) + Convert.ToString(lineCount) + " " + batchNumber + lineEnd);
			}
			else
			{
				writer.Write(BID.B(1047558) + Convert.ToString(lineCount) + BID.B(1047565) + lineEnd);
				writer.Write(BID.B(1047576) + idText + lineEnd);
				writer.Write(BID.B(1047587) + idText + lineEnd);
			}
			writer.Flush();
			writer.Close();
			stream.Close();
		}
		/// <summary>
		/// ZT is true for either of the two GB codes. Otherwise ZR(5522) decides.
		/// </summary>
		private bool ZT
		{
			get
			{
				if (U.GB.Equals(BID.B(1043441)) || U.GB.Equals(BID.B(1043450)))
				{
					return true;
				}
				return ZR(5522);
			}
		}
		/// <summary>
		/// AU writes attached forms in a fixed order: the table rows accepted by QO, up to 24
		/// slots, then 6 slots, then one single slot only when not nested, then TAD.RM slots.
		/// lineCount and formNumber are passed by ref so the caller continues from where AU stops.
		/// nested is only passed to the BP overload used by the first two slot groups.
		/// </summary>
		protected void AU(StreamWriter writer, BHD progress, bool nested, ref int lineCount, ref int formNumber)
		{
			SPC form;
			DataTable table = N.ND(BID.B(1573));
			for (int row = 0; row < table.Rows.Count; row++)
			{
				// QO decides row by row. YO writes the accepted row as records numbered with the
				// current formNumber and returns the new count.
				if (QO(row))
				{
					lineCount = YO(row, writer, lineCount, formNumber);
					formNumber++;
					progress.YH();
				}
			}
			for (int index = 0; index < 24; index++)
			{
				form = N.GF(BID.B(1429), index);
				// Empty slots and forms whose PO is false are skipped without using up a form
				// number.
				if (form != null && form.PO)
				{
					lineCount = form.BP(writer, nested, lineCount, formNumber);
					formNumber++;
					progress.YH();
				}
			}
			for (int index = 0; index < 6; index++)
			{
				form = N.GF(BID.B(1369), index);
				if (form != null && form.PO)
				{
					lineCount = form.BP(writer, nested, lineCount, formNumber);
					formNumber++;
					progress.YH();
				}
			}
			if (!nested)
			{
				form = N.GF(BID.B(1135), 0);
				if (form != null && form.PO)
				{
					lineCount = form.BP(writer, lineCount, formNumber);
					formNumber++;
					progress.YH();
				}
			}
			for (int index = 0; index < TAD.RM; index++)
			{
				form = N.GF(BID.B(1641), index);
				if (form != null && form.PO)
				{
					lineCount = form.BP(writer, lineCount, formNumber);
					formNumber++;
					progress.YH();
				}
			}
		}
	}
}
