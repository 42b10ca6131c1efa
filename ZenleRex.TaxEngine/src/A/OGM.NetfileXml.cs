/*
 * Fills an electronic-filing TP-80 declaration from the computed rows, so LUK should already have
 * run. The header comes from part1Row and the identity fields, with length limits and
 * all-or-nothing field pairs. TP-1086 text pairs are combined into part rows. The financial
 * section is built in three steps: an empty section is serialized, elements are appended according
 * to the rows of netfileData.TP80, and the result is deserialized back into the declaration.
 */
namespace A
{
	public partial class OGM
	{
		public ZenleRex.TaxEngine.MRQXML.TP1DDeclarationFormulaire_TP1DTP_80 JUK(ZenleRex.TaxEngine.MRQXML.TP1DDeclarationFormulaire_TP1DTP_80 form, byte SequenceNumber)
		{
			ZenleRex.TaxEngine.MRQXML.TP1DDeclarationFormulaire_TP1DTP_80 declaration = form;
			declaration.UG = SequenceNumber;
			declaration.UGSpecified = true;
			// UZ and FZ are positive only when LUK took the supplement branch; otherwise LUK set
			// them to 0, and U12 is left unset.
			if (supplementRow.UZ > 0.0 && supplementRow.FZ > 0.0)
			{
				declaration.U12 = System.Convert.ToString(supplementRow.Z);
			}
			if (!part1Row.PK() && part1Row.M.Length != 0)
			{
				declaration.U4 = part1Row.M;
			}
			declaration.U5 = System.Convert.ToString(IncomeTypeCode);
			// At most one of U6, U7 and U8 is set: the first in this order whose row value is
			// present and accepted by WLZ.
			if (!part1Row.HK() && WLZ(part1Row.U))
			{
				declaration.U6 = ZenleRex.TaxEngine.MRQXML.indicateur.Item1;
				declaration.U6Specified = true;
			}
			else if (!part1Row.RK() && WLZ(part1Row.Q))
			{
				declaration.U7 = ZenleRex.TaxEngine.MRQXML.indicateur.Item1;
				declaration.U7Specified = true;
			}
			else if (!part1Row.ZA() && WLZ(part1Row.L))
			{
				declaration.U8 = ZenleRex.TaxEngine.MRQXML.indicateur.Item1;
				declaration.U8Specified = true;
			}
			// The two identity fields are cut to 30 characters and U14 to 50. An empty U14 falls
			// back to AZ.A.
			string value = LNZ(AZ.K);
			if (value.Length > 30)
			{
				value = value.Substring(0, 30);
			}
			declaration.U11 = value;
			value = LNZ(AZ.A);
			if (value.Length > 30)
			{
				value = value.Substring(0, 30);
			}
			declaration.U10 = value;
			declaration.U21 = System.Convert.ToString(part1Row.Z);
			value = SGZ(part1Row, YNM.K(15891));
			if (value.Length != 0)
			{
				declaration.U121 = value;
			}
			value = GNZ(SGZ(part1Row, YNM.K(28744)));
			if (value.Length == 0)
			{
				value = AZ.A;
			}
			else if (value.Length > 50)
			{
				value = value.Substring(0, 50);
			}
			declaration.U14 = value;
			string suite = SGZ(part1Row, YNM.K(17958));
			string street = SGZ(part1Row, YNM.K(17969));
			// The suite is used only together with a street; a suite alone leaves U16 unset.
			if (suite.Length != 0 && street.Length != 0)
			{
				declaration.U16 = suite + YNM.K(280) + street;
			}
			else if (street.Length != 0)
			{
				declaration.U16 = street;
			}
			declaration.U18 = SGZ(part1Row, YNM.K(28765));
			value = SGZ(part1Row, YNM.K(17947));
			if (value.Length != 0)
			{
				declaration.U181 = value;
			}
			declaration.U19 = AJZ(SGZ(part1Row, YNM.K(18002)));
			declaration.U20 = part1Row.C;
			if (!part1Row.HA() && !part1Row.RA() && part1Row.S.Length != 0 && part1Row.E.Length != 0 && !part1Row.E.Equals(YNM.K(332)) && !part1Row.S.StartsWith(YNM.K(10967)))
			{
				declaration.U22 = SGZ(part1Row, YNM.K(17980)) + YNM.K(22766) + SGZ(part1Row, YNM.K(17991));
			}
			if (!part1Row.ZM() && !part1Row.AM() && part1Row.R.Length != 0 && part1Row.VZ.Length != 0)
			{
				declaration.U24 = SGZ(part1Row, YNM.K(18013)) + YNM.K(467102) + SGZ(part1Row, YNM.K(18024));
			}
			declaration.U28 = UJZ(part1Row.KZ);
			declaration.U30 = UJZ(part1Row.AZ);
			if (WLZ(part1Row, YNM.K(466187)))
			{
				declaration.U32 = ZenleRex.TaxEngine.MRQXML.indicateur.Item1;
			}
			uint number = 0u;
			// U34 is set only when the text parses as an unsigned integer; empty or non-numeric
			// text leaves it unset.
			if (uint.TryParse(SGZ(part1Row, YNM.K(467107)), out number))
			{
				declaration.U34 = number;
			}
			if (EGZ(part1Row.FZ))
			{
				// GJZ returns an object that is cast back and replaces declaration, so all later
				// assignments go to the returned object.
				declaration = GJZ(declaration, YNM.K(467114), part1Row.FZ) as ZenleRex.TaxEngine.MRQXML.TP1DDeclarationFormulaire_TP1DTP_80;
				declaration.U38Specified = true;
			}
			if (!part1Row.TM() && part1Row.XZ.Length > 5)
			{
				declaration.U40 = part1Row.XZ;
			}
			if (!part1Row.YM() && part1Row.GZ.Length > 5)
			{
				declaration.U41 = part1Row.GZ;
			}
			if (!part1Row.PM() && part1Row.QZ.Length > 5)
			{
				declaration.U42 = part1Row.QZ;
			}
			// Each of the four amount and rate pairs is written only when both values pass EGZ.
			// Its number is added only when it is non-zero and has exactly 9 digits: 123456789 is
			// kept, and 12345678 is dropped.
			if (EGZ(part3Row.JF) && EGZ(part3Row.BF))
			{
				if (part3Row.WF != 0 && System.Convert.ToString(part3Row.WF).Length == 9)
				{
					declaration.U46A = System.Convert.ToString(part3Row.WF);
				}
				declaration = GJZ(declaration, YNM.K(467121), part3Row.JF) as ZenleRex.TaxEngine.MRQXML.TP1DDeclarationFormulaire_TP1DTP_80;
				declaration = GJZ(declaration, YNM.K(467130), part3Row.BF) as ZenleRex.TaxEngine.MRQXML.TP1DDeclarationFormulaire_TP1DTP_80;
				declaration.U470Specified = true;
				declaration.U471Specified = true;
			}
			if (EGZ(part3Row.TF) && EGZ(part3Row.IF))
			{
				if (part3Row.YF != 0 && System.Convert.ToString(part3Row.YF).Length == 9)
				{
					declaration.U46B = System.Convert.ToString(part3Row.YF);
				}
				declaration = GJZ(declaration, YNM.K(467139), part3Row.TF) as ZenleRex.TaxEngine.MRQXML.TP1DDeclarationFormulaire_TP1DTP_80;
				declaration = GJZ(declaration, YNM.K(467148), part3Row.IF) as ZenleRex.TaxEngine.MRQXML.TP1DDeclarationFormulaire_TP1DTP_80;
				declaration.U472Specified = true;
				declaration.U473Specified = true;
			}
			if (EGZ(part3Row.PF) && EGZ(part3Row.CF))
			{
				if (part3Row.SF != 0 && System.Convert.ToString(part3Row.SF).Length == 9)
				{
					declaration.U46C = System.Convert.ToString(part3Row.SF);
				}
				declaration = GJZ(declaration, YNM.K(467157), part3Row.PF) as ZenleRex.TaxEngine.MRQXML.TP1DDeclarationFormulaire_TP1DTP_80;
				declaration = GJZ(declaration, YNM.K(467166), part3Row.CF) as ZenleRex.TaxEngine.MRQXML.TP1DDeclarationFormulaire_TP1DTP_80;
				declaration.U474Specified = true;
				declaration.U475Specified = true;
			}
			if (EGZ(part3Row.RF) && EGZ(part3Row.VX))
			{
				if (part3Row.ZX != 0 && System.Convert.ToString(part3Row.ZX).Length == 9)
				{
					declaration.U46D = System.Convert.ToString(part3Row.ZX);
				}
				declaration = GJZ(declaration, YNM.K(467175), part3Row.RF) as ZenleRex.TaxEngine.MRQXML.TP1DDeclarationFormulaire_TP1DTP_80;
				declaration = GJZ(declaration, YNM.K(467184), part3Row.VX) as ZenleRex.TaxEngine.MRQXML.TP1DDeclarationFormulaire_TP1DTP_80;
				declaration.U476Specified = true;
				declaration.U477Specified = true;
			}
			if (tp1086Row != null && EGZ(tp1086Row.NM))
			{
				// PM takes the number of the first matching flag, from 1 to 6. When none matches,
				// PM keeps its earlier value.
				if (WLZ(tp1086Row, YNM.K(467193)))
				{
					tp1086Row.PM = 1;
				}
				else if (WLZ(tp1086Row, YNM.K(467202)))
				{
					tp1086Row.PM = 2;
				}
				else if (WLZ(tp1086Row, YNM.K(467215)))
				{
					tp1086Row.PM = 3;
				}
				else if (WLZ(tp1086Row, YNM.K(467224)))
				{
					tp1086Row.PM = 4;
				}
				else if (WLZ(tp1086Row, YNM.K(467233)))
				{
					tp1086Row.PM = 5;
				}
				else if (WLZ(tp1086Row, YNM.K(467242)))
				{
					tp1086Row.PM = 6;
				}
				if (!tp1086Row.NX() && !tp1086Row.BX())
				{
					// Each joined value is kept only when the two parts plus the separator are
					// exactly 16 characters long; anything else is cleared to "".
					tp1086Row.JM = tp1086Row.DZ + YNM.K(22766) + tp1086Row.TZ;
					if (tp1086Row.JM.Length != 16)
					{
						tp1086Row.JM = "";
					}
				}
				if (!tp1086Row.MG() && !tp1086Row.XG())
				{
					tp1086Row.BM = tp1086Row.EZ + YNM.K(22766) + tp1086Row.RZ;
					if (tp1086Row.BM.Length != 16)
					{
						tp1086Row.BM = "";
					}
				}
				if (!tp1086Row.EG() && !tp1086Row.VQ())
				{
					tp1086Row.WM = tp1086Row.XK + YNM.K(22766) + tp1086Row.GK;
					if (tp1086Row.WM.Length != 16)
					{
						tp1086Row.WM = "";
					}
				}
				if (!tp1086Row.TQ() && !tp1086Row.YQ())
				{
					tp1086Row.DM = tp1086Row.IK + YNM.K(22766) + tp1086Row.YK;
					if (tp1086Row.DM.Length != 16)
					{
						tp1086Row.DM = "";
					}
				}
				if (!tp1086Row.JL() && !tp1086Row.WL())
				{
					tp1086Row.TM = tp1086Row.KA + YNM.K(22766) + tp1086Row.AA;
					if (tp1086Row.TM.Length != 16)
					{
						tp1086Row.TM = "";
					}
				}
				if (!tp1086Row.UN() && !tp1086Row.XN())
				{
					tp1086Row.IM = tp1086Row.WA + YNM.K(22766) + tp1086Row.DA;
					if (tp1086Row.IM.Length != 16)
					{
						tp1086Row.IM = "";
					}
				}
				if (!tp1086Row.KJ() && !tp1086Row.MJ())
				{
					tp1086Row.YM = tp1086Row.EA + YNM.K(22766) + tp1086Row.RA;
					if (tp1086Row.YM.Length != 16)
					{
						tp1086Row.YM = "";
					}
				}
				if (!tp1086Row.CJ() && !tp1086Row.HJ())
				{
					tp1086Row.OM = tp1086Row.GM + YNM.K(22766) + tp1086Row.QM;
					if (tp1086Row.OM.Length != 16)
					{
						tp1086Row.OM = "";
					}
				}
			}
			// Runs only when tp1086Row is non-null and its NM total passes EGZ, the same gate as
			// the block above.
			if (tp1086aRow != null && tp1086Row != null && EGZ(tp1086Row.NM))
			{
				if (!tp1086aRow.AA() && !tp1086aRow.XA())
				{
					tp1086aRow.UK = tp1086aRow.B + YNM.K(22766) + tp1086aRow.W;
					if (tp1086aRow.UK.Length != 16)
					{
						tp1086aRow.UK = "";
					}
				}
				if (!tp1086aRow.RA() && !tp1086aRow.ZM())
				{
					tp1086aRow.FK = tp1086aRow.R + YNM.K(22766) + tp1086aRow.VZ;
					if (tp1086aRow.FK.Length != 16)
					{
						tp1086aRow.FK = "";
					}
				}
				if (!tp1086aRow.YM() && !tp1086aRow.PM())
				{
					tp1086aRow.XK = tp1086aRow.QZ + YNM.K(22766) + tp1086aRow.LZ;
					if (tp1086aRow.XK.Length != 16)
					{
						tp1086aRow.XK = "";
					}
				}
				if (!tp1086aRow.BU() && !tp1086aRow.DU())
				{
					tp1086aRow.GK = tp1086aRow.OZ + YNM.K(22766) + tp1086aRow.PZ;
					if (tp1086aRow.GK.Length != 16)
					{
						tp1086aRow.GK = "";
					}
				}
				if (!tp1086aRow.UF() && !tp1086aRow.XF())
				{
					tp1086aRow.QK = tp1086aRow.KK + YNM.K(22766) + tp1086aRow.AK;
					if (tp1086aRow.QK.Length != 16)
					{
						tp1086aRow.QK = "";
					}
				}
			}
			// Code 2 marks a share strictly between 0 and 100: 50 gives 2, while 0 or 100 give 1.
			int shareCode = 1;
			if (part1Row.FZ > 0.0 && part1Row.FZ < 100.0)
			{
				shareCode = 2;
			}
			declaration.U50 = System.Convert.ToString(shareCode);
			declaration.Informations_financieres = new ZenleRex.TaxEngine.MRQXML.TP1DDeclarationFormulaire_TP1DTP_80Informations_financieres();
			ZenleRex.TaxEngine.QCNetfileDS netfileData = global::A.ENZ.EHZ;
			System.Xml.XmlDocument xmlDocument = ME.LJZ(NJZ(declaration.Informations_financieres));
			System.Xml.XmlElement documentElement = xmlDocument.DocumentElement;
			double amount = 0.0;
			int integerValue = 0;
			// Rows without a source table or column are skipped. The line type is taken from the
			// first of two columns that has text, and rows with neither are skipped. Matched
			// values are appended as child elements in mapping-row order.
			foreach (System.Data.DataRow row in netfileData.TP80.Rows)
			{
				if (row.IsNull(YNM.K(3964)) || row.IsNull(YNM.K(3908)) || row[YNM.K(3964)].ToString().Length == 0 || row[YNM.K(3908)].ToString().Length == 0)
				{
					continue;
				}
				string lineNumber = "";
				if (!row.IsNull(YNM.K(26815)) && row[YNM.K(26815)].ToString().Length != 0)
				{
					lineNumber = row[YNM.K(26815)].ToString();
				}
				else if (row.IsNull(YNM.K(26826)) || row[YNM.K(26826)].ToString().Length == 0)
				{
					continue;
				}
				else
				{
					lineNumber = row[YNM.K(26826)].ToString();
				}
				if (lineNumber == YNM.K(26837) || lineNumber == YNM.K(3688) || lineNumber == YNM.K(16693))
				{
					integerValue = HGZ((string)row[YNM.K(3964)], (string)row[YNM.K(3908)], IE);
					if (integerValue != 0)
					{
						System.Xml.XmlNode element = xmlDocument.CreateElement((string)row[YNM.K(26804)]);
						element.InnerText = System.Convert.ToString(integerValue);
						documentElement.AppendChild(element);
					}
				}
				else if (lineNumber == YNM.K(467253))
				{
					amount = CGZ((string)row[YNM.K(3964)], (string)row[YNM.K(3908)], IE);
					// Amounts matching 10.1 or 8.1 become 101 and 81. Any other amount is cast to
					// int, which truncates, so 7.9 gives 7.
					if (AQZ(amount, 10.1))
					{
						integerValue = 101;
					}
					else if (AQZ(amount, 8.1))
					{
						integerValue = 81;
					}
					else
					{
						integerValue = (int)amount;
					}
					if (integerValue != 0)
					{
						System.Xml.XmlNode element = xmlDocument.CreateElement((string)row[YNM.K(26804)]);
						element.InnerText = System.Convert.ToString(integerValue);
						documentElement.AppendChild(element);
					}
				}
				else if (lineNumber == YNM.K(3924) || lineNumber == YNM.K(26847))
				{
					amount = CGZ((string)row[YNM.K(3964)], (string)row[YNM.K(3908)], IE);
					// After rounding to two places away from zero, amounts with a magnitude below
					// 0.01 are omitted; 0.004 rounds to 0 and is dropped.
					amount = System.Math.Round(amount, 2, System.MidpointRounding.AwayFromZero);
					if (EGZ(amount) && (amount > 0.009 || amount < -0.009))
					{
						System.Xml.XmlNode element = xmlDocument.CreateElement((string)row[YNM.K(26804)]);
						element.InnerText = string.Format(YNM.K(6381), amount);
						documentElement.AppendChild(element);
					}
				}
				else if (lineNumber == YNM.K(595))
				{
					if (WLZ((string)row[YNM.K(3964)], (string)row[YNM.K(3908)], IE))
					{
						System.Xml.XmlNode element = xmlDocument.CreateElement((string)row[YNM.K(26804)]);
						element.InnerText = YNM.K(595);
						documentElement.AppendChild(element);
					}
				}
				else if (lineNumber == YNM.K(9563) || lineNumber == YNM.K(16665) || lineNumber == YNM.K(26852) || lineNumber == YNM.K(26873) || lineNumber == YNM.K(26880) || lineNumber == YNM.K(15729))
				{
					string text = SGZ((string)row[YNM.K(3964)], (string)row[YNM.K(3908)], IE);
					if (text.Length != 0)
					{
						System.Xml.XmlNode element = xmlDocument.CreateElement((string)row[YNM.K(26804)]);
						element.InnerText = text.Trim();
						documentElement.AppendChild(element);
					}
				}
			}
			// Turns the edited XML back into the typed section, so only elements that
			// XmlSerializer maps onto the section type reach the declaration.
			declaration.Informations_financieres = QJZ(xmlDocument, new System.Xml.Serialization.XmlSerializer(typeof(ZenleRex.TaxEngine.MRQXML.TP1DDeclarationFormulaire_TP1DTP_80Informations_financieres))) as ZenleRex.TaxEngine.MRQXML.TP1DDeclarationFormulaire_TP1DTP_80Informations_financieres;
			return declaration;
		}
	}
}
