/*
 * Writes tax values into XML in three ways. IHZ turns each row of the table returned by DHZ into a
 * value element and files it under a group element, and under a per-slip element for most groups,
 * inside one container that joins the document only when a first value is written. YHZ walks a
 * mapping table and appends elements straight under the document element, reading either through
 * matching line rows in a second table or directly from a named table and field. ANZ fills the
 * three form arrays of a TP1D declaration object from enabled schedule objects numbered with one
 * running sequence.
 */
using System;
using System.Data;
using System.Xml;
using ZenleRex.TaxEngine;

namespace A
{
	public partial class ENZ : RGM
	{
		/// <summary>
		/// Per row, A names the element through XJZ, M picks the value type, L and N are the pair
		/// passed to the value getters, B is the index (-1 selects the index-less RQZ path) and Q
		/// names the slip element; THZ runs once before any row is read.
		/// </summary>
		private void IHZ(XmlDocument V)
		{
			// Path of the container; it is tested only to decide whether relevesNode must still be
			// added to the document.
			string xpath = YNM.K(26429);
			QCNetfileDS.RelevesDataTable relevesDataTable = this.DHZ(ENZ.EHZ.Releves) as QCNetfileDS.RelevesDataTable;
			this.THZ();
			// Created once outside the loop, so every group shares this one container, which is
			// appended at most once.
			XmlNode relevesNode = V.CreateElement(YNM.K(26589));
			foreach (DataRow row in relevesDataTable.Rows)
			{
				QCNetfileDS.BUM releve = row as QCNetfileDS.BUM;
				bool isEmpty = true;
				// The element is built before the value is known and is simply dropped if the row
				// stays empty.
				XmlNode valueNode = V.CreateElement(this.XJZ(releve.A));
				string fieldType = releve.M;
				if (fieldType == YNM.K(3924))
				{
					double amount = 0.0;
					if (releve.B == -1)
					{
						amount = this.RQZ(releve.L, releve.N);
					}
					else if (releve.L.Equals(YNM.K(4171)) && this.EGZ(this.VN.DA) && releve.N.Equals(YNM.K(4200)))
					{
						// When L and N match one specific pair and EGZ accepts VN.DA, the amount
						// is the sum of sixteen RL1O columns plus LO6, LO7 and LO10 of CWZ.RL1,
						// all read at index B, instead of the single L/N column.
						amount = this.CGZ(this.HL.RL1O, YNM.K(26609), releve.B);
						amount += this.CGZ(this.HL.RL1O, YNM.K(7097), releve.B);
						amount += this.CGZ(this.HL.RL1O, YNM.K(26622), releve.B);
						amount += this.CGZ(this.HL.RL1O, YNM.K(26635), releve.B);
						amount += this.CGZ(this.HL.RL1O, YNM.K(26648), releve.B);
						amount += this.CGZ(this.HL.RL1O, YNM.K(26661), releve.B);
						amount += this.CGZ(this.HL.RL1O, YNM.K(26674), releve.B);
						amount += this.CGZ(this.HL.RL1O, YNM.K(26687), releve.B);
						amount += this.CGZ(this.HL.RL1O, YNM.K(26700), releve.B);
						amount += this.CGZ(this.HL.RL1O, YNM.K(26713), releve.B);
						amount += this.CGZ(this.HL.RL1O, YNM.K(26726), releve.B);
						amount += this.CGZ(this.HL.RL1O, YNM.K(26739), releve.B);
						amount += this.CGZ(this.HL.RL1O, YNM.K(26752), releve.B);
						amount += this.CGZ(this.HL.RL1O, YNM.K(26765), releve.B);
						amount += this.CGZ(this.HL.RL1O, YNM.K(26778), releve.B);
						amount += this.CGZ(this.HL.RL1O, YNM.K(26791), releve.B);
						amount += this.CGZ(this.CWZ.RL1, this.CWZ.RL1.LO6Column, releve.B);
						amount += this.CGZ(this.CWZ.RL1, this.CWZ.RL1.LO7Column, releve.B);
						amount += this.CGZ(this.CWZ.RL1, this.CWZ.RL1.LO10Column, releve.B);
					}
					else
					{
						amount = this.CGZ(releve.L, releve.N, releve.B);
					}
					// KQZ decides emptiness; accepted amounts are rounded half away from zero, so
					// 0.125 becomes 0.13 rather than the 0.12 of banker's rounding.
					if (!this.KQZ(amount))
					{
						isEmpty = false;
						amount = Math.Round(amount, 2, MidpointRounding.AwayFromZero);
						valueNode.InnerText = string.Format(YNM.K(6381), amount);
					}
				}
				else if (fieldType == YNM.K(595))
				{
					// Either form accepted here, a prefix match or an exact match, is written as
					// the same fixed K(595) text.
					if (this.SGZ(releve.L, releve.N, releve.B).StartsWith(YNM.K(1102)) || this.SGZ(releve.L, releve.N, releve.B).Equals(YNM.K(595)))
					{
						isEmpty = false;
						valueNode.InnerText = YNM.K(595);
					}
				}
				else if (fieldType == YNM.K(3688))
				{
					// An integer of zero counts as empty and writes nothing.
					if (this.HGZ(releve.L, releve.N, releve.B) != 0)
					{
						isEmpty = false;
						valueNode.InnerText = Convert.ToString(this.HGZ(releve.L, releve.N, releve.B));
					}
				}
				else if (fieldType == YNM.K(26604) || fieldType == YNM.K(9563))
				{
					string text = this.SGZ(releve.L, releve.N, releve.B);
					if (text.Length != 0)
					{
						isEmpty = false;
						valueNode.InnerText = text;
					}
				}
				if (!isEmpty)
				{
					// WHZ maps L to the group element name; the group is found again by XPath, so
					// later rows of the same group reuse it.
					string node = this.WHZ(releve.L);
					string nodePath = xpath + YNM.K(12306) + node;
					XmlNode groupNode = V.SelectSingleNode(nodePath);
					if (groupNode == null)
					{
						// The container joins the document element only the first time any group
						// is needed, so a document with no written values gets no empty container.
						if (V.SelectSingleNode(xpath) == null)
						{
							V.DocumentElement.AppendChild(relevesNode);
						}
						groupNode = V.CreateElement(node);
						relevesNode.AppendChild(groupNode);
					}
					// Two group names take values directly, with no slip level between.
					if (node.Equals(YNM.K(26070)) || node.Equals(YNM.K(26087)))
					{
						groupNode.AppendChild(valueNode);
					}
					else
					{
						// Slip elements are looked up by Q before being created, so rows sharing a
						// Q end up under one slip element.
						XmlNode slipNode = V.SelectSingleNode(nodePath + YNM.K(12306) + releve.Q);
						if (slipNode == null)
						{
							slipNode = V.CreateElement(releve.Q);
							groupNode.AppendChild(slipNode);
						}
						slipNode.AppendChild(valueNode);
					}
				}
			}
		}

		/// <summary>
		/// V holds mapping rows, Z holds line rows and K is the target; every element goes straight
		/// under K's document element, named by XJZ of the row's K(26804) value, and amount, number
		/// and text are reused across rows.
		/// </summary>
		private void YHZ(DataTable V, DataTable Z, XmlDocument K)
		{
			double amount = 0.0;
			int number = 0;
			string text = "";
			XmlElement documentElement = K.DocumentElement;
			foreach (DataRow dataRow in V.Rows)
			{
				bool found = false;
				// A row is a line reference only when its K(26804) value has the K(572) prefix and
				// its table column is null or empty.
				if (dataRow[YNM.K(26804)].ToString().StartsWith(YNM.K(572)) && (dataRow.IsNull(YNM.K(3964)) || dataRow[YNM.K(3964)].ToString().Length == 0))
				{
					// Dropping the first character leaves the line number, which is compared as
					// text with Z's K(3975) column.
					string lineNumber = dataRow[YNM.K(26804)].ToString().Substring(1);
					string format = "";
					// The format read here is used only by the integer branch, at the K(595)
					// substitution.
					if (!dataRow.IsNull(YNM.K(26815)) && dataRow[YNM.K(26815)].ToString().Length != 0)
					{
						format = dataRow[YNM.K(26815)].ToString();
					}
					foreach (DataRow lineRow in Z.Rows)
					{
						// Every matching Z row is processed, so several matches append several
						// elements for one mapping row.
						if (!lineRow[YNM.K(3975)].ToString().Equals(lineNumber) || lineRow[YNM.K(3908)].ToString().Length == 0)
						{
							continue;
						}
						// found is set even if the value is later rejected.
						found = true;
						string lineType = lineRow[YNM.K(3915)].ToString();
						if (lineType == YNM.K(3924) || lineType == YNM.K(3927))
						{
							// A K(3934) value of K(3955) selects RQZ; otherwise CGZ reads the same
							// table and field.
							if (lineRow[YNM.K(3934)].Equals(YNM.K(3955)))
							{
								amount = this.RQZ(lineRow[YNM.K(3964)].ToString(), lineRow[YNM.K(3908)].ToString());
							}
							else
							{
								amount = this.CGZ(lineRow[YNM.K(3964)].ToString(), lineRow[YNM.K(3908)].ToString());
							}
							amount = Math.Round(amount, 2, MidpointRounding.AwayFromZero);
							// Written only when EGZ accepts the rounded amount, the amount is at
							// least 0.015 (one line number is exempt, so small, zero or negative
							// values can pass for it), and NGZ accepts the line number or the line
							// is a specific one and EGZ accepts VN.WQ; e.g. 0.014 rounds to 0.01
							// and is dropped; int.Parse throws on a non-numeric line column.
							if (this.EGZ(amount) && (amount >= 0.015 || lineRow[YNM.K(3975)].ToString().Equals(YNM.K(14571))) && (this.NGZ(int.Parse(lineRow[YNM.K(3975)].ToString())) || (lineRow[YNM.K(3975)].ToString().Equals(YNM.K(14560)) && this.EGZ(this.VN.WQ))))
							{
								XmlNode amountNode = K.CreateElement(this.XJZ(dataRow[YNM.K(26804)]));
								amountNode.InnerText = string.Format(YNM.K(6381), amount);
								documentElement.AppendChild(amountNode);
							}
						}
						else if (lineType == YNM.K(3688))
						{
							if (lineRow[YNM.K(3934)].Equals(YNM.K(3955)))
							{
								// The cast truncates toward zero, so an RQZ result of 2.9 gives 2.
								number = (int)this.RQZ(lineRow[YNM.K(3964)].ToString(), lineRow[YNM.K(3908)].ToString());
							}
							else
							{
								number = this.HGZ(lineRow[YNM.K(3964)].ToString(), lineRow[YNM.K(3908)].ToString());
							}
							if (number != 0 && this.NGZ(int.Parse(lineRow[YNM.K(3975)].ToString())))
							{
								text = Convert.ToString(number);
								XmlNode numberNode = K.CreateElement(this.XJZ(dataRow[YNM.K(26804)]));
								numberNode.InnerText = text;
								// With a K(595) format, integer texts equal to K(2156) or K(598)
								// are replaced by K(595).
								if (format.Equals(YNM.K(595)) && (text.Equals(YNM.K(2156)) || text.Equals(YNM.K(598))))
								{
									numberNode.InnerText = YNM.K(595);
								}
								documentElement.AppendChild(numberNode);
							}
						}
						else if (lineType == YNM.K(8880))
						{
							text = this.SGZ(lineRow[YNM.K(3964)].ToString(), lineRow[YNM.K(3908)].ToString());
							if (text.Length != 0)
							{
								XmlNode textNode = K.CreateElement(this.XJZ(dataRow[YNM.K(26804)]));
								textNode.InnerText = text;
								documentElement.AppendChild(textNode);
							}
						}
						else if (lineType == YNM.K(2109))
						{
							if (this.NGZ(int.Parse(lineRow[YNM.K(3975)].ToString())))
							{
								// Upper-casing makes the comparison with K(8919) case-insensitive;
								// WLZ is checked first, and when neither test passes no element is
								// written.
								string answer = this.SGZ(lineRow[YNM.K(3964)].ToString(), lineRow[YNM.K(3908)].ToString()).ToUpper();
								if (this.WLZ(lineRow[YNM.K(3964)].ToString(), lineRow[YNM.K(3908)].ToString()))
								{
									XmlNode yesNode = K.CreateElement(this.XJZ(dataRow[YNM.K(26804)]));
									yesNode.InnerText = YNM.K(595);
									documentElement.AppendChild(yesNode);
								}
								else if (answer.Equals(YNM.K(8919)))
								{
									XmlNode noNode = K.CreateElement(this.XJZ(dataRow[YNM.K(26804)]));
									noNode.InnerText = YNM.K(598);
									documentElement.AppendChild(noNode);
								}
							}
						}
					}
				}
				// Line-reference rows need an empty table column and this branch needs a non-empty
				// one, so only rows not treated as line references are read directly here.
				if (!found && !dataRow.IsNull(YNM.K(3964)) && !dataRow.IsNull(YNM.K(3908)) && dataRow[YNM.K(3964)].ToString().Length != 0 && dataRow[YNM.K(3908)].ToString().Length != 0)
				{
					string fieldType = "";
					// The type comes from K(26815), else K(26826); a row with neither is skipped.
					if (!dataRow.IsNull(YNM.K(26815)) && dataRow[YNM.K(26815)].ToString().Length != 0)
					{
						fieldType = dataRow[YNM.K(26815)].ToString();
					}
					else
					{
						if (dataRow.IsNull(YNM.K(26826)) || dataRow[YNM.K(26826)].ToString().Length == 0)
						{
							continue;
						}
						fieldType = dataRow[YNM.K(26826)].ToString();
					}
					// Plain casts need both columns to hold strings; DBNull was already excluded
					// above.
					string table = (string)dataRow[YNM.K(3964)];
					string field = (string)dataRow[YNM.K(3908)];
					if (fieldType == YNM.K(26837) || fieldType == YNM.K(26842) || fieldType == YNM.K(3688))
					{
						// The unboxing cast requires the K(26920) index column to hold an Int32,
						// otherwise it throws.
						number = P.KF(table, field, (int)dataRow[YNM.K(26920)]);
						if (number == 0)
						{
							continue;
						}
						XmlNode numberNode = K.CreateElement(this.XJZ(dataRow[YNM.K(26804)]));
						numberNode.InnerText = Convert.ToString(number);
						documentElement.AppendChild(numberNode);
					}
					else if (fieldType == YNM.K(3924) || fieldType == YNM.K(26847))
					{
						// A K(3934) value of K(26927) selects SF with no index; otherwise AF reads
						// at the row's index.
						if (dataRow[YNM.K(3934)].ToString().Equals(YNM.K(26927)))
						{
							amount = P.SF(table, field);
						}
						else
						{
							amount = P.AF(table, field, (int)dataRow[YNM.K(26920)]);
						}
						amount = Math.Round(amount, 2, MidpointRounding.AwayFromZero);
						if (!this.EGZ(amount) || (!(amount > 0.015) && !(amount < 0.015)))
						{
							continue;
						}
						XmlNode amountNode = K.CreateElement(this.XJZ(dataRow[YNM.K(26804)]));
						amountNode.InnerText = string.Format(YNM.K(6381), amount);
						documentElement.AppendChild(amountNode);
					}
					else if (fieldType == YNM.K(595))
					{
						// For one table and three of its fields, the K(595) type is handled like
						// the K(2109) answer branch, and continue skips the generic test below.
						if (table.Equals(YNM.K(21804)) && (field.Equals(YNM.K(5183)) || field.Equals(YNM.K(5170)) || field.Equals(YNM.K(5124))))
						{
							string answer = P.XF(table, field);
							if (answer.Length == 0 || answer.Equals(YNM.K(18670)))
							{
								continue;
							}
							XmlNode answerNode = K.CreateElement(this.XJZ(dataRow[YNM.K(26804)]));
							// Two answer codes map to K(25619) and two to K(3688); any other
							// non-empty answer except K(18670) still appends an element with no
							// text.
							if (answer.Equals(YNM.K(619)) || answer.Equals(YNM.K(1102)))
							{
								answerNode.InnerText = YNM.K(25619);
							}
							else if (answer.Equals(YNM.K(696)) || answer.Equals(YNM.K(3688)))
							{
								answerNode.InnerText = YNM.K(3688);
							}
							documentElement.AppendChild(answerNode);
							continue;
						}
						// Any exception from WLZ or SGZ is swallowed and the row writes nothing.
						try
						{
							if (this.WLZ(table, field, (int)dataRow[YNM.K(26920)]) || this.SGZ(table, field, (int)dataRow[YNM.K(26920)]).Equals(YNM.K(595)))
							{
								XmlNode yesNode = K.CreateElement(this.XJZ(dataRow[YNM.K(26804)]));
								yesNode.InnerText = YNM.K(595);
								documentElement.AppendChild(yesNode);
							}
						}
						catch (Exception)
						{
						}
					}
					else if (fieldType == YNM.K(2109))
					{
						string answer = P.XF(table, field);
						if (answer.Length == 0 || answer.Equals(YNM.K(18670)))
						{
							continue;
						}
						XmlNode answerNode = K.CreateElement(this.XJZ(dataRow[YNM.K(26804)]));
						if (answer.Equals(YNM.K(619)) || answer.Equals(YNM.K(1102)))
						{
							answerNode.InnerText = YNM.K(25619);
						}
						else if (answer.Equals(YNM.K(696)) || answer.Equals(YNM.K(3688)))
						{
							answerNode.InnerText = YNM.K(3688);
						}
						documentElement.AppendChild(answerNode);
					}
					else if (fieldType == YNM.K(16665))
					{
						text = P.XF(table, field, (int)dataRow[YNM.K(26920)]);
						// UJZ only receives values of exactly eight characters; others are
						// skipped.
						if (text.Length != 8)
						{
							continue;
						}
						XmlNode dateNode = K.CreateElement(this.XJZ(dataRow[YNM.K(26804)]));
						dateNode.InnerText = this.UJZ(text);
						documentElement.AppendChild(dateNode);
					}
					else if (fieldType == YNM.K(9563) || fieldType == YNM.K(26852) || fieldType == YNM.K(26859) || fieldType == YNM.K(26866) || fieldType == YNM.K(26873) || fieldType == YNM.K(26880) || fieldType == YNM.K(26885) || fieldType == YNM.K(26890) || fieldType == YNM.K(26895) || fieldType == YNM.K(26604) || fieldType == YNM.K(15729) || fieldType == YNM.K(15719))
					{
						text = P.XF(table, field, (int)dataRow[YNM.K(26920)]);
						if (text.Length == 0)
						{
							continue;
						}
						XmlNode textNode = K.CreateElement(this.XJZ(dataRow[YNM.K(26804)]));
						textNode.InnerText = text;
						documentElement.AppendChild(textNode);
					}
					else if (fieldType == YNM.K(26900))
					{
						text = P.XF(table, field, (int)dataRow[YNM.K(26920)]);
						if (text.Length == 0)
						{
							continue;
						}
						// A length of -1 or 0 falls back to 32 before LNZ.
						int length = (int)dataRow[YNM.K(26936)];
						if (length == -1 || length == 0)
						{
							length = 32;
						}
						XmlNode textNode = K.CreateElement(this.XJZ(dataRow[YNM.K(26804)]));
						textNode.InnerText = this.LNZ(text, length);
						documentElement.AppendChild(textNode);
					}
					else if (fieldType == YNM.K(26905))
					{
						text = P.XF(table, field, (int)dataRow[YNM.K(26920)]);
						if (text.Length == 0)
						{
							continue;
						}
						XmlNode textNode = K.CreateElement(this.XJZ(dataRow[YNM.K(26804)]));
						textNode.InnerText = this.QNZ(text);
						documentElement.AppendChild(textNode);
					}
					else if (fieldType == YNM.K(26910))
					{
						text = P.XF(table, field, (int)dataRow[YNM.K(26920)]);
						int parsed = 0;
						// The value must be exactly nine characters and parse as an int; the
						// parsed number is not used, and the original text goes to QNZ.
						if (text.Length != 9 || !int.TryParse(text, out parsed))
						{
							continue;
						}
						XmlNode numberNode = K.CreateElement(this.XJZ(dataRow[YNM.K(26804)]));
						numberNode.InnerText = this.QNZ(text);
						documentElement.AppendChild(numberNode);
					}
					else if (fieldType == YNM.K(26915))
					{
						text = P.XF(table, field, (int)dataRow[YNM.K(26920)]);
						if (text.Length >= 1)
						{
							int length = (int)dataRow[YNM.K(26936)];
							XmlNode textNode = K.CreateElement(this.XJZ(dataRow[YNM.K(26804)]));
							// Selected table and field pairs go through LNZ with the row length,
							// two others through QNZ, and the rest stay unchanged.
							if ((table.Equals(YNM.K(1020)) && field.Contains(YNM.K(26943))) || (table.Equals(YNM.K(21804)) && (field.Equals(YNM.K(5113)) || field.Equals(YNM.K(6128)) || field.Equals(YNM.K(4082)))) || (table.Equals(YNM.K(21981)) && field.Equals(YNM.K(15891))))
							{
								text = this.LNZ(text, length);
							}
							else if ((table.Equals(YNM.K(21804)) && field.Equals(YNM.K(26952))) || (table.Equals(YNM.K(21981)) && field.Equals(YNM.K(26969))))
							{
								text = this.QNZ(text);
							}
							// Cutting applies after LNZ or QNZ, and -1 means no limit; with length
							// 5, "ABCDEFG" becomes "ABCDE".
							textNode.InnerText = ((length != -1 && text.Length > length) ? text.Substring(0, length) : text);
							documentElement.AppendChild(textNode);
						}
					}
				}
			}
		}

		/// <summary>
		/// Collects the enabled federal, TP-80 and TP-128 schedules and numbers them with one
		/// shared sequence in the loop order: federal forms, then TP-80, then TP-128. The buffer
		/// holds every form the loops below can enable.
		/// </summary>
		private void ANZ(MRQXML.TP1DDeclarationFormulaire_TP1D V, LLM Z)
		{
			object[] forms = new object[6 + 6 + 18 + ZNM.MR];
			int count = 0;
			byte sequence = 1;
			int federalCount = 0;
			int tp80Count = 0;
			int tp128Count = 0;
			// Indices 18 to 23 of the same K(202) collection the TP-80 loop reads at 0 to 17; the
			// as-cast gives null, and so skips, any entry that is not an SLM.
			for (int i = 18; i < 24; i++)
			{
				SLM slm = P.NX(YNM.K(202), i) as SLM;
				if (slm != null && slm.FVZ)
				{
					MRQXML.TP1DDeclarationFormulaire_TP1DFederales federales = new MRQXML.TP1DDeclarationFormulaire_TP1DFederales();
					forms[count++] = federales;
					// JUK fills the object already stored, and its return is ignored here;
					// post-increment gives the first enabled form the number 1.
					slm.JUK(federales, sequence++);
					federalCount++;
					// Z.WG is called once for each enabled form, in the same order as the sequence
					// numbers.
					Z.WG();
				}
			}
			for (int j = 0; j < 6; j++)
			{
				CLM clm = P.NX(YNM.K(217), j) as CLM;
				if (clm != null && clm.FVZ)
				{
					MRQXML.TP1DDeclarationFormulaire_TP1DFederales federales = new MRQXML.TP1DDeclarationFormulaire_TP1DFederales();
					forms[count++] = federales;
					clm.JUK(federales, sequence++);
					federalCount++;
					Z.WG();
				}
			}
			for (int k = 0; k < 18; k++)
			{
				OGM ogm = P.NX(YNM.K(202), k) as OGM;
				if (ogm != null && ogm.FVZ)
				{
					MRQXML.TP1DDeclarationFormulaire_TP1DTP_80 tp80 = new MRQXML.TP1DDeclarationFormulaire_TP1DTP_80();
					// The object returned by JUK replaces tp80 before it is stored, so the array
					// holds whatever JUK returns.
					tp80 = ogm.JUK(tp80, sequence++);
					forms[count++] = tp80;
					tp80Count++;
					Z.WG();
				}
			}
			for (int l = 0; l < ZNM.MR; l++)
			{
				QKM qkm = P.NX(YNM.K(18579), l) as QKM;
				if (qkm != null && qkm.FVZ)
				{
					MRQXML.TP1DDeclarationFormulaire_TP1DTP_128 tp128 = new MRQXML.TP1DDeclarationFormulaire_TP1DTP_128();
					forms[count++] = qkm.JUK(tp128, sequence++);
					tp128Count++;
					Z.WG();
				}
			}
			// With nothing enabled, V is left untouched; arrays are created only for kinds with at
			// least one form, and the other arrays keep their previous value.
			if (count != 0)
			{
				if (federalCount > 0)
				{
					V.Federales = new MRQXML.TP1DDeclarationFormulaire_TP1DFederales[federalCount];
				}
				if (tp80Count > 0)
				{
					V.TP_80 = new MRQXML.TP1DDeclarationFormulaire_TP1DTP_80[tp80Count];
				}
				if (tp128Count > 0)
				{
					V.TP_128 = new MRQXML.TP1DDeclarationFormulaire_TP1DTP_128[tp128Count];
				}
				int federalIndex = 0;
				int tp80Index = 0;
				int tp128Index = 0;
				// The buffer is split by runtime type, keeping sequence order within each array;
				// e.g. two federal forms and one TP-80 give count 3, Federales gets forms 1 and 2,
				// TP_80 gets form 3, and TP_128 is not assigned.
				for (int m = 0; m < count; m++)
				{
					if (federalCount > 0 && federalIndex < federalCount && forms[m] is MRQXML.TP1DDeclarationFormulaire_TP1DFederales)
					{
						V.Federales[federalIndex++] = (forms[m] as MRQXML.TP1DDeclarationFormulaire_TP1DFederales);
					}
					if (tp80Count > 0 && tp80Index < tp80Count && forms[m] is MRQXML.TP1DDeclarationFormulaire_TP1DTP_80)
					{
						V.TP_80[tp80Index++] = (forms[m] as MRQXML.TP1DDeclarationFormulaire_TP1DTP_80);
					}
					if (tp128Count > 0 && tp128Index < tp128Count && forms[m] is MRQXML.TP1DDeclarationFormulaire_TP1DTP_128)
					{
						V.TP_128[tp128Index++] = (forms[m] as MRQXML.TP1DDeclarationFormulaire_TP1DTP_128);
					}
				}
			}
		}

		private string OHZ(string V)
		{
			return V;
		}
	}
}
