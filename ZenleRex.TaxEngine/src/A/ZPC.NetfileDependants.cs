/*
 * Builds the dependant-related entries of a TP1D form object: ExConjoint, Enfant_frais_garde,
 * Aidant_naturel, Enfant_admissible, Autres_personnes_charge, Enfant_mineur and Enfant_majeur.
 * Apart from RCB, each kind has a count property (SCB, UCB, WCB, YCB, BDB, EDB) and a fill method
 * (TCB, VCB, XCB, ZCB, CDB, FDB) that applies the same row tests. The fill method writes entries
 * into a caller-supplied array from slot 0, in source order, so the caller sizes the array from
 * the matching count first. Source data comes from N's tables, from TF's fields, or from
 * DataTables reached through this.FF and this.N.KD. Age tests subtract the year in the first four
 * characters of an eight-character birth string from ZGD.B. GDB and the two XML ZU overloads work
 * on an XmlDocument instead.
 */
using System;
using System.Data;
using System.Xml;
using ZenleRex.TaxEngine;
using ZenleRex.TaxEngine.MRQXML;
namespace A
{
	public partial class ZPC : YPC
	{
		/// <summary>
		/// Walks every row of table 12 and writes an ExConjoint entry for each row with a non-blank
		/// name in column 3121 and an amount in column 2638 that passes MS. Entries fill exSpouses
		/// from slot 0 with no gaps, so the array needs one slot per such row or the write throws
		/// IndexOutOfRangeException.
		/// </summary>
		private void RCB(TP1DDeclarationFormulaire_TP1DTP1D_ExConjoint[] exSpouses)
		{
			int index = 0;
			int rowCount = N.CE(BID.B(12));
			for (int i = 0; i < rowCount; i++)
			{
				string name = N.SE(BID.B(12), BID.B(3121), i);
				double amount = (IS(BID.B(12), BID.B(2638), i));
				if (name.Trim().Length != 0 && this.MS(amount))
				{
					TP1DDeclarationFormulaire_TP1DTP1D_ExConjoint exSpouse = ADZ.B();
					ZCZ.B(exSpouse, N.SE(BID.B(12), BID.B(3132), i));
					YCZ.B(exSpouse, name);
					// A KS result of 0 counts as absent, so XCZ.B is called only for a non-zero
					// number and the field is never written as "0".
					int number = KS(BID.B(12), BID.B(3143), i);
					if (number != 0)
					{
						XCZ.B(exSpouse, Convert.ToString(number));
					}
					if (this.MS(amount))
					{
						// ZU returns the object that replaces exSpouse. The as cast gives null if
						// that object is not an ExConjoint, and the null would then be stored in
						// the array.
						exSpouse = (ZU(exSpouse, BID.B(1052763), amount) as TP1DDeclarationFormulaire_TP1DTP1D_ExConjoint);
					}
					exSpouses[index++] = exSpouse;
				}
			}
		}
		/// <summary>
		/// Counts rows in table 142 with a non-blank name and an amount in column 4394 that passes
		/// MS.
		/// </summary>
		private int SCB
		{
			get
			{
				int count = 0;
				int rowCount = N.CE(BID.B(142));
				for (int i = 0; i < rowCount; i++)
				{
					string name = N.SE(BID.B(142), BID.B(3883), i);
					double amount = (IS(BID.B(142), BID.B(4394), i));
					if (name.Trim().Length != 0 && this.MS(amount))
					{
						count++;
					}
				}
				return count;
			}
		}
		/// <summary>
		/// Fills children with Enfant_frais_garde entries for exactly the rows SCB counts, in row
		/// order, so children must be at least SCB long.
		/// </summary>
		private void TCB(TP1DDeclarationFormulaire_TP1DTP1D_Enfant_frais_garde[] children)
		{
			string childName = "";
			int index = 0;
			int rowCount = N.CE(BID.B(142));
			for (int i = 0; i < rowCount; i++)
			{
				childName = N.SE(BID.B(142), BID.B(3883), i);
				string secondField = N.SE(BID.B(142), BID.B(3894), i);
				double amount = (IS(BID.B(142), BID.B(4394), i));
				if (childName.Trim().Length != 0 && this.MS(amount))
				{
					TP1DDeclarationFormulaire_TP1DTP1D_Enfant_frais_garde child = FDZ.B();
					// The name is trimmed before it is stored, while the blank test above also
					// trims, so a name of only spaces never gets here.
					EDZ.B(child, childName.Trim());
					DDZ.B(child, WU(N.SE(BID.B(142), BID.B(3876), i)));
					ulong weeks = 0uL;
					string weeksText = N.SE(BID.B(142), BID.B(4409), i);
					// Quote and dollar characters are stripped before parsing, so 12 wrapped in
					// quotes or written as $12 yields 12. Text that still fails ulong.TryParse
					// (such as 12.5 or a negative) or that parses to 0 leaves both CDZ.B and BDZ.B
					// uncalled.
					weeksText = weeksText.Replace("\"", "");
					weeksText = weeksText.Replace("$", "");
					if (ulong.TryParse(weeksText, out weeks) && weeks > 0uL)
					{
						CDZ.B(child, weeks);
						BDZ.B(child, true);
					}
					if (this.MS(amount))
					{
						child = (ZU(child, BID.B(1052774), amount) as TP1DDeclarationFormulaire_TP1DTP1D_Enfant_frais_garde);
					}
					children[index++] = child;
				}
			}
		}
		/// <summary>
		/// Counts the Aidant_naturel slots VCB fills. It adds one when GF() is false and AB is
		/// non-empty, and one when IG() is false and OB is non-empty, so the result is 0, 1 or 2.
		/// </summary>
		private int UCB
		{
			get
			{
				int count = 0;
				if (!TF.GF())
				{
					if (TF.AB.Length != 0)
					{
						count++;
					}
				}
				if (!TF.IG())
				{
					if (TF.OB.Length != 0)
					{
						count++;
					}
				}
				return count;
			}
		}
		/// <summary>
		/// Writes up to two Aidant_naturel entries from TF, using the same two tests as UCB. If the
		/// first entry is skipped, the second lands in slot 0, so the array length should equal
		/// UCB.
		/// </summary>
		private void VCB(TP1DDeclarationFormulaire_TP1DTP1D_Aidant_naturel[] caregivers)
		{
			int index = 0;
			if (!TF.GF())
			{
				if (TF.AB.Length != 0)
				{
					TP1DDeclarationFormulaire_TP1DTP1D_Aidant_naturel firstCaregiver = CEZ.B();
					BEZ.B(firstCaregiver, TF.AB);
					if (!TF.IF())
					{
						if (TF.BB.Length != 0)
						{
							AEZ.B(firstCaregiver, TF.BB);
						}
					}
					if (!TF.EF())
					{
						if (TF.Z.Length != 0)
						{
							ZDZ.B(firstCaregiver, NDB(TF.Z));
						}
					}
					if (TF.CB != 0)
					{
						YDZ.B(firstCaregiver, Convert.ToString(TF.CB));
					}
					if (!TF.MF())
					{
						// DB is passed to WU only when it has exactly eight characters. Any other
						// length, including empty, leaves the XDZ field unset.
						if (TF.DB.Length == 8)
						{
							XDZ.B(firstCaregiver, WU(TF.DB));
						}
					}
					// A fresh WDZ.B() object is stored through IDZ.B before any HDZ.B call below,
					// and every following step writes onto what HDZ.B returns for this entry.
					IDZ.B(firstCaregiver, WDZ.B());
					if (TF.GB != 0)
					{
						// The (ushort) cast keeps the low 16 bits in the default unchecked
						// context, so a GB above 65535 or below 0 wraps instead of throwing. Each
						// non-zero count is followed by its own true flag.
						VDZ.B(HDZ.B(firstCaregiver), (ushort)TF.GB);
						UDZ.B(HDZ.B(firstCaregiver), true);
					}
					if (TF.JB != 0)
					{
						TDZ.B(HDZ.B(firstCaregiver), (ushort)TF.JB);
						SDZ.B(HDZ.B(firstCaregiver), true);
					}
					if (TF.MB != 0)
					{
						RDZ.B(HDZ.B(firstCaregiver), (ushort)TF.MB);
						QDZ.B(HDZ.B(firstCaregiver), true);
					}
					if (KT(TF, BID.B(64842)))
					{
						PDZ.B(HDZ.B(firstCaregiver), BID.B(1043441));
					}
					// For each amount that passes MS, the HDZ.B object goes through ZU and the
					// result is stored back with IDZ.B. Each later HDZ.B call therefore sees the
					// object from the previous step, and a failed as cast would store null there.
					if (this.MS(TF.KC))
					{
						IDZ.B(firstCaregiver, ZU(HDZ.B(firstCaregiver), BID.B(1052783), TF.KC) as TP1DDeclarationFormulaire_TP1DTP1D_Aidant_naturelProche_heberge);
						ODZ.B(HDZ.B(firstCaregiver), true);
					}
					if (this.MS(TF.MC))
					{
						IDZ.B(firstCaregiver, ZU(HDZ.B(firstCaregiver), BID.B(1052790), TF.MC) as TP1DDeclarationFormulaire_TP1DTP1D_Aidant_naturelProche_heberge);
						NDZ.B(HDZ.B(firstCaregiver), true);
					}
					if (this.MS(TF.NC))
					{
						IDZ.B(firstCaregiver, ZU(HDZ.B(firstCaregiver), BID.B(1052797), TF.NC) as TP1DDeclarationFormulaire_TP1DTP1D_Aidant_naturelProche_heberge);
						MDZ.B(HDZ.B(firstCaregiver), true);
					}
					if (this.MS(TF.OC))
					{
						IDZ.B(firstCaregiver, ZU(HDZ.B(firstCaregiver), BID.B(1052804), TF.OC) as TP1DDeclarationFormulaire_TP1DTP1D_Aidant_naturelProche_heberge);
						LDZ.B(HDZ.B(firstCaregiver), true);
					}
					if (this.MS(TF.QC))
					{
						IDZ.B(firstCaregiver, ZU(HDZ.B(firstCaregiver), BID.B(1052811), TF.QC) as TP1DDeclarationFormulaire_TP1DTP1D_Aidant_naturelProche_heberge);
						KDZ.B(HDZ.B(firstCaregiver), true);
					}
					if (this.MS(TF.RC))
					{
						IDZ.B(firstCaregiver, ZU(HDZ.B(firstCaregiver), BID.B(1052818), TF.RC) as TP1DDeclarationFormulaire_TP1DTP1D_Aidant_naturelProche_heberge);
						JDZ.B(HDZ.B(firstCaregiver), true);
					}
					if (this.MS(TF.TC))
					{
						IDZ.B(firstCaregiver, ZU(HDZ.B(firstCaregiver), BID.B(1052825), TF.TC) as TP1DDeclarationFormulaire_TP1DTP1D_Aidant_naturelProche_heberge);
						GDZ.B(HDZ.B(firstCaregiver), true);
					}
					caregivers[index++] = firstCaregiver;
				}
			}
			if (!TF.IG())
			{
				if (TF.OB.Length != 0)
				{
					// The second entry repeats the first step for step. It reads OB, PB, NB, QB,
					// RB, UB, XB, AC, the KT key 64853 and WC through FD in place of the first
					// entry's fields, and it uses the same ZU keys and flags.
					TP1DDeclarationFormulaire_TP1DTP1D_Aidant_naturel secondCaregiver = CEZ.B();
					BEZ.B(secondCaregiver, TF.OB);
					if (!TF.KG())
					{
						if (TF.PB.Length != 0)
						{
							AEZ.B(secondCaregiver, TF.PB);
						}
					}
					if (!TF.GG() && TF.NB.Length != 0)
					{
						ZDZ.B(secondCaregiver, NDB(TF.NB));
					}
					if (TF.QB != 0)
					{
						YDZ.B(secondCaregiver, Convert.ToString(TF.QB));
					}
					if (!TF.OG())
					{
						if (TF.RB.Length == 8)
						{
							XDZ.B(secondCaregiver, WU(TF.RB));
						}
					}
					IDZ.B(secondCaregiver, WDZ.B());
					if (TF.UB != 0)
					{
						VDZ.B(HDZ.B(secondCaregiver), (ushort)TF.UB);
						UDZ.B(HDZ.B(secondCaregiver), true);
					}
					if (TF.XB != 0)
					{
						TDZ.B(HDZ.B(secondCaregiver), (ushort)TF.XB);
						SDZ.B(HDZ.B(secondCaregiver), true);
					}
					if (TF.AC != 0)
					{
						RDZ.B(HDZ.B(secondCaregiver), (ushort)TF.AC);
						QDZ.B(HDZ.B(secondCaregiver), true);
					}
					if (KT(TF, BID.B(64853)))
					{
						PDZ.B(HDZ.B(secondCaregiver), BID.B(1043441));
					}
					if (this.MS(TF.WC))
					{
						IDZ.B(secondCaregiver, ZU(HDZ.B(secondCaregiver), BID.B(1052783), TF.WC) as TP1DDeclarationFormulaire_TP1DTP1D_Aidant_naturelProche_heberge);
						ODZ.B(HDZ.B(secondCaregiver), true);
					}
					if (this.MS(TF.YC))
					{
						IDZ.B(secondCaregiver, ZU(HDZ.B(secondCaregiver), BID.B(1052790), TF.YC) as TP1DDeclarationFormulaire_TP1DTP1D_Aidant_naturelProche_heberge);
						NDZ.B(HDZ.B(secondCaregiver), true);
					}
					if (this.MS(TF.ZC))
					{
						IDZ.B(secondCaregiver, ZU(HDZ.B(secondCaregiver), BID.B(1052797), TF.ZC) as TP1DDeclarationFormulaire_TP1DTP1D_Aidant_naturelProche_heberge);
						MDZ.B(HDZ.B(secondCaregiver), true);
					}
					if (this.MS(TF.AD))
					{
						IDZ.B(secondCaregiver, ZU(HDZ.B(secondCaregiver), BID.B(1052804), TF.AD) as TP1DDeclarationFormulaire_TP1DTP1D_Aidant_naturelProche_heberge);
						LDZ.B(HDZ.B(secondCaregiver), true);
					}
					if (this.MS(TF.CD))
					{
						IDZ.B(secondCaregiver, ZU(HDZ.B(secondCaregiver), BID.B(1052811), TF.CD) as TP1DDeclarationFormulaire_TP1DTP1D_Aidant_naturelProche_heberge);
						KDZ.B(HDZ.B(secondCaregiver), true);
					}
					if (this.MS(TF.DD))
					{
						IDZ.B(secondCaregiver, ZU(HDZ.B(secondCaregiver), BID.B(1052818), TF.DD) as TP1DDeclarationFormulaire_TP1DTP1D_Aidant_naturelProche_heberge);
						JDZ.B(HDZ.B(secondCaregiver), true);
					}
					if (this.MS(TF.FD))
					{
						IDZ.B(secondCaregiver, ZU(HDZ.B(secondCaregiver), BID.B(1052825), TF.FD) as TP1DDeclarationFormulaire_TP1DTP1D_Aidant_naturelProche_heberge);
						GDZ.B(HDZ.B(secondCaregiver), true);
					}
					caregivers[index++] = secondCaregiver;
				}
			}
		}
		/// <summary>
		/// Counts rows of table 1676 that have a non-blank name in column 40480 and whose
		/// relationship from NDB is lienParente.Item0 or lienParente.Item2. It returns 0 whenever
		/// XFB is false, whatever the table holds.
		/// </summary>
		private int WCB
		{
			get
			{
				if (!this.XFB)
				{
					return 0;
				}
				int count = 0;
				int rowCount = N.CE(BID.B(1676));
				for (int i = 0; i < rowCount; i++)
				{
					string name = N.SE(BID.B(1676), BID.B(40480), i);
					lienParente relationship = NDB(JS(BID.B(1676), BID.B(40495), i));
					if (name.Trim().Length != 0)
					{
						if (relationship == lienParente.Item0 || relationship == lienParente.Item2)
						{
							count++;
						}
					}
				}
				return count;
			}
		}
		/// <summary>
		/// Fills children with Enfant_admissible entries using WCB's name and relationship test, in
		/// row order.
		/// </summary>
		private void XCB(TP1DDeclarationFormulaire_TP1DTP1D_Enfant_admissible[] children)
		{
			int rowCount = N.CE(BID.B(1676));
			int index = 0;
			string lastName = "";
			string firstName = "";
			for (int i = 0; i < rowCount; i++)
			{
				string name = N.SE(BID.B(1676), BID.B(40480), i);
				lienParente relationship = NDB(JS(BID.B(1676), BID.B(40495), i));
				if (name.Trim().Length != 0)
				{
					if (relationship == lienParente.Item0 || relationship == lienParente.Item2)
					{
						TP1DDeclarationFormulaire_TP1DTP1D_Enfant_admissible child = GEZ.B();
						// BEB receives lastName and firstName by ref. Both are declared outside
						// the loop, so any value BEB leaves unchanged carries over from the
						// previous row, and both are trimmed before they are stored.
						BEB(name, ref lastName, ref firstName);
						FEZ.B(child, relationship);
						EEZ.B(child, firstName.Trim());
						DEZ.B(child, lastName.Trim());
						double amount = (IS(BID.B(1676), BID.B(40502), i));
						// Relationship and names are set for every matching row, but the amount
						// from column 40502 goes through ZU only when it passes MS.
						if (this.MS(amount))
						{
							child = (ZU(child, BID.B(6853), amount) as TP1DDeclarationFormulaire_TP1DTP1D_Enfant_admissible);
						}
						children[index++] = child;
					}
				}
			}
		}
		/// <summary>
		/// Counts rows of HEZ.B(this.FF) that ZCB writes: D and E non-empty (with AB() and CB()
		/// false), an age of at least 18, and NS(V) false. Age stays -1, and the row is skipped,
		/// when OB() is true, K is not eight characters, or K's first four characters do not parse.
		/// </summary>
		private int YCB
		{
			get
			{
				int count = 0;
				foreach (DataRow dataRow in HEZ.B(this.FF).Rows)
				{
					// The as cast yields null for a row of another type, and the OB() call would
					// then throw NullReferenceException.
					TaxQCDataRep.WUC dependant = (dataRow as TaxQCDataRep.WUC);
					int age = -1;
					if (!dependant.OB())
					{
						if (dependant.K.Length == 8)
						{
							int birthYear = 0;
							if (int.TryParse(dependant.K.Substring(0, 4), out birthYear))
							{
								// Age is a plain year difference that ignores month and day, so
								// anyone born in year ZGD.B minus 18 counts as 18 for the whole
								// year.
								age = ZGD.B - birthYear;
							}
						}
					}
					if (!dependant.AB())
					{
						if (!string.IsNullOrEmpty(dependant.D))
						{
							if (!dependant.CB())
							{
								if (!string.IsNullOrEmpty(dependant.E))
								{
									if (age != -1 && age >= 18)
									{
										if (!NS(dependant.V))
										{
											count++;
										}
									}
								}
							}
						}
					}
				}
				return count;
			}
		}
		/// <summary>
		/// Writes one Autres_personnes_charge entry per row that YCB counts, in table order, using
		/// the same nested tests.
		/// </summary>
		private void ZCB(TP1DDeclarationFormulaire_TP1DTP1D_Autres_personnes_charge[] dependants)
		{
			int index = 0;
			foreach (DataRow dataRow in HEZ.B(this.FF).Rows)
			{
				TaxQCDataRep.WUC dependantRow = (dataRow as TaxQCDataRep.WUC);
				int age = -1;
				if (!dependantRow.OB())
				{
					if (dependantRow.K.Length == 8)
					{
						int birthYear = 0;
						if (int.TryParse(dependantRow.K.Substring(0, 4), out birthYear))
						{
							age = ZGD.B - birthYear;
						}
					}
				}
				if (!dependantRow.AB())
				{
					if (!string.IsNullOrEmpty(dependantRow.D))
					{
						if (!dependantRow.CB())
						{
							if (!string.IsNullOrEmpty(dependantRow.E))
							{
								if (age != -1 && age >= 18)
								{
									if (!NS(dependantRow.V))
									{
										TP1DDeclarationFormulaire_TP1DTP1D_Autres_personnes_charge dependant = HFZ.B();
										GFZ.B(dependant, dependantRow.E);
										FFZ.B(dependant, dependantRow.D);
										if (dependantRow.J != 0)
										{
											EFZ.B(dependant, Convert.ToString(dependantRow.J));
										}
										DFZ.B(dependant, WU(dependantRow.K));
										CFZ.B(dependant, NDB(dependantRow.L));
										// Lines are counted in a first pass so the object array
										// given to BFZ.B has exactly one slot per line. The second
										// pass must test the same six fields with LS in the same
										// order, or IEZ.B(dependant)[lineCount++] would run past
										// the end or leave null slots.
										int lineCount = 0;
										if (LS(dependantRow.N))
										{
											lineCount++;
										}
										if (LS(dependantRow.P))
										{
											lineCount++;
										}
										if (LS(dependantRow.Q))
										{
											lineCount++;
										}
										if (LS(dependantRow.S))
										{
											lineCount++;
										}
										if (LS(dependantRow.U))
										{
											lineCount++;
										}
										if (LS(dependantRow.V))
										{
											lineCount++;
										}
										BFZ.B(dependant, new object[lineCount]);
										lineCount = 0;
										if (LS(dependantRow.N))
										{
											TP1DDeclarationFormulaire_TP1DTP1D_Autres_personnes_chargeA40 lineA40 = AFZ.B();
											ZEZ.B(lineA40, BID.B(1050494));
											// The format {0:f2} writes two decimals under the
											// current culture, so 12.5 becomes 12.50, with a comma
											// as separator under a culture that uses one.
											YEZ.B(lineA40, string.Format("{0:f2}", dependantRow.N));
											IEZ.B(dependant)[lineCount++] = lineA40;
										}
										if (LS(dependantRow.P))
										{
											TP1DDeclarationFormulaire_TP1DTP1D_Autres_personnes_chargeA42 lineA42 = XEZ.B();
											WEZ.B(lineA42, BID.B(1050494));
											VEZ.B(lineA42, string.Format("{0:f2}", dependantRow.P));
											IEZ.B(dependant)[lineCount++] = lineA42;
										}
										if (LS(dependantRow.Q))
										{
											TP1DDeclarationFormulaire_TP1DTP1D_Autres_personnes_chargeA44 lineA44 = UEZ.B();
											TEZ.B(lineA44, BID.B(1050494));
											SEZ.B(lineA44, string.Format("{0:f2}", dependantRow.Q));
											IEZ.B(dependant)[lineCount++] = lineA44;
										}
										if (LS(dependantRow.S))
										{
											TP1DDeclarationFormulaire_TP1DTP1D_Autres_personnes_chargeA48 lineA48 = REZ.B();
											QEZ.B(lineA48, BID.B(1050494));
											PEZ.B(lineA48, string.Format("{0:f2}", dependantRow.S));
											IEZ.B(dependant)[lineCount++] = lineA48;
										}
										if (LS(dependantRow.U))
										{
											TP1DDeclarationFormulaire_TP1DTP1D_Autres_personnes_chargeA52 lineA52 = OEZ.B();
											NEZ.B(lineA52, BID.B(1050494));
											MEZ.B(lineA52, string.Format("{0:f2}", (decimal)dependantRow.U));
											IEZ.B(dependant)[lineCount++] = lineA52;
										}
										if (LS(dependantRow.V))
										{
											TP1DDeclarationFormulaire_TP1DTP1D_Autres_personnes_chargeA54 lineA54 = LEZ.B();
											KEZ.B(lineA54, BID.B(1050494));
											JEZ.B(lineA54, string.Format("{0:f2}", (decimal)dependantRow.V));
											IEZ.B(dependant)[lineCount++] = lineA54;
										}
										dependants[index++] = dependant;
									}
								}
							}
						}
					}
				}
			}
		}
		/// <summary>
		/// Returns true if any row of IFZ.B(this.FF) with U() and W() false has D equal to lastName
		/// and E equal to firstName. Equals here is ordinal and case-sensitive, so extra spaces or
		/// a different case give no match, and a null lastName throws.
		/// </summary>
		private bool ADB(string lastName, string firstName)
		{
			foreach (DataRow dataRow in IFZ.B(this.FF).Rows)
			{
				TaxQCDataRep.UUC child = (dataRow as TaxQCDataRep.UUC);
				if (!child.U())
				{
					if (!string.IsNullOrEmpty(child.D))
					{
						if (!child.W())
						{
							if (!string.IsNullOrEmpty(child.E))
							{
								if (lastName.Equals(child.D))
								{
									if (firstName.Equals(child.E))
									{
										return true;
									}
								}
							}
						}
					}
				}
			}
			return false;
		}
		/// <summary>
		/// Counts IFZ.B(this.FF) rows that CDB writes: names present, age known and at most 18,
		/// NS(P) false, and a name match through ADB. An age of exactly 18 passes here and also
		/// passes the at-least-18 tests in YCB and DDB.
		/// </summary>
		private int BDB
		{
			get
			{
				int count = 0;
				foreach (DataRow dataRow in IFZ.B(this.FF).Rows)
				{
					TaxQCDataRep.UUC child = (dataRow as TaxQCDataRep.UUC);
					int age = -1;
					if (!child.AB())
					{
						if (child.G.Length == 8)
						{
							int birthYear = 0;
							if (int.TryParse(child.G.Substring(0, 4), out birthYear))
							{
								age = ZGD.B - birthYear;
							}
						}
					}
					if (!child.U())
					{
						if (!string.IsNullOrEmpty(child.D))
						{
							if (!child.W())
							{
								if (!string.IsNullOrEmpty(child.E))
								{
									if (age != -1 && age <= 18)
									{
										if (!NS(child.P))
										{
											if (this.ADB(child.D, child.E))
											{
												count++;
											}
										}
									}
								}
							}
						}
					}
				}
				return count;
			}
		}
		/// <summary>
		/// Fills children with Enfant_mineur entries for the rows BDB counts, in table order.
		/// </summary>
		private void CDB(TP1DDeclarationFormulaire_TP1DTP1D_Enfant_mineur[] children)
		{
			int index = 0;
			foreach (DataRow dataRow in IFZ.B(this.FF).Rows)
			{
				TaxQCDataRep.UUC childRow = (dataRow as TaxQCDataRep.UUC);
				int age = -1;
				if (!childRow.AB())
				{
					if (childRow.G.Length == 8)
					{
						int birthYear = 0;
						if (int.TryParse(childRow.G.Substring(0, 4), out birthYear))
						{
							age = ZGD.B - birthYear;
						}
					}
				}
				if (!childRow.U())
				{
					if (!string.IsNullOrEmpty(childRow.D))
					{
						if (!childRow.W())
						{
							if (!string.IsNullOrEmpty(childRow.E))
							{
								if (age != -1 && age <= 18)
								{
									if (!NS(childRow.P))
									{
										if (this.ADB(childRow.D, childRow.E))
										{
											TP1DDeclarationFormulaire_TP1DTP1D_Enfant_mineur child = TFZ.B();
											SFZ.B(child, childRow.E);
											RFZ.B(child, childRow.D);
											if (childRow.F != 0)
											{
												QFZ.B(child, Convert.ToString(childRow.F));
											}
											PFZ.B(child, WU(childRow.G));
											OFZ.B(child, NDB(childRow.H));
											child = (ZU(child, BID.B(1052832), childRow.I) as TP1DDeclarationFormulaire_TP1DTP1D_Enfant_mineur);
											if (LS(childRow.J))
											{
												child = (ZU(child, BID.B(37910), childRow.J) as TP1DDeclarationFormulaire_TP1DTP1D_Enfant_mineur);
												NFZ.B(child, true);
											}
											if (LS(childRow.K))
											{
												child = (ZU(child, BID.B(27065), childRow.K) as TP1DDeclarationFormulaire_TP1DTP1D_Enfant_mineur);
												MFZ.B(child, true);
											}
											if (LS(childRow.M))
											{
												child = (ZU(child, BID.B(34223), childRow.M) as TP1DDeclarationFormulaire_TP1DTP1D_Enfant_mineur);
												LFZ.B(child, true);
											}
											if (LS(childRow.O))
											{
												child = (ZU(child, BID.B(1052839), childRow.O) as TP1DDeclarationFormulaire_TP1DTP1D_Enfant_mineur);
												KFZ.B(child, true);
											}
											if (LS(childRow.P))
											{
												child = (ZU(child, BID.B(27086), childRow.P) as TP1DDeclarationFormulaire_TP1DTP1D_Enfant_mineur);
												JFZ.B(child, true);
											}
											children[index++] = child;
										}
									}
								}
							}
						}
					}
				}
			}
		}
		/// <summary>
		/// Works like ADB but searches UFZ.B(this.FF) and also requires an age of at least 18
		/// computed from G. A row whose birth string is missing, not eight characters or unparsable
		/// therefore never matches.
		/// </summary>
		private bool DDB(string lastName, string firstName)
		{
			foreach (DataRow dataRow in UFZ.B(this.FF).Rows)
			{
				TaxQCDataRep.VUC child = (dataRow as TaxQCDataRep.VUC);
				int age = -1;
				if (!child.T())
				{
					if (child.G.Length == 8)
					{
						int birthYear = 0;
						if (int.TryParse(child.G.Substring(0, 4), out birthYear))
						{
							age = ZGD.B - birthYear;
						}
					}
				}
				if (!child.N())
				{
					if (!string.IsNullOrEmpty(child.D))
					{
						if (!child.P())
						{
							if (!string.IsNullOrEmpty(child.E))
							{
								if (age != -1 && age >= 18)
								{
									if (lastName.Equals(child.D))
									{
										if (firstName.Equals(child.E))
										{
											return true;
										}
									}
								}
							}
						}
					}
				}
			}
			return false;
		}
		/// <summary>
		/// Counts rows of NPY.B(this.N.KD) that FDB writes: an eight-character birth string E
		/// giving age at least 18, XC() false, LS(R) true, and a DDB match with F as last name and
		/// G as first name.
		/// </summary>
		private int EDB
		{
			get
			{
				int count = 0;
				foreach (DataRow dataRow in NPY.B(this.N.KD).Rows)
				{
					TaxDataRep.BZ dependant = (dataRow as TaxDataRep.BZ);
					if (!dependant.XB())
					{
						if (dependant.E.Length == 8)
						{
							int birthYear;
							// Convert.ToInt32 throws FormatException when the first four
							// characters are not digits, unlike the TryParse used for the other
							// tables, so a malformed E stops the count instead of skipping the
							// row.
							birthYear = (Convert.ToInt32(dependant.E.Substring(0, 4)));
							if (!dependant.XB())
							{
								if (dependant.E.Length == 8 && ZGD.B - birthYear >= 18)
								{
									if (!dependant.XC())
									{
										if (LS(dependant.R))
										{
											if (DDB(dependant.F, dependant.G))
											{
												count++;
											}
										}
									}
								}
							}
						}
					}
				}
				return count;
			}
		}
		/// <summary>
		/// Fills children with Enfant_majeur entries for the rows EDB counts. It uses EDB's
		/// conditions and has the same FormatException behaviour on a malformed E.
		/// </summary>
		private void FDB(TP1DDeclarationFormulaire_TP1DTP1D_Enfant_majeur[] children)
		{
			int index = 0;
			foreach (DataRow dataRow in NPY.B(this.N.KD).Rows)
			{
				TaxDataRep.BZ dependant = (dataRow as TaxDataRep.BZ);
				if (!dependant.XB())
				{
					if (dependant.E.Length == 8)
					{
						int birthYear;
						birthYear = (Convert.ToInt32(dependant.E.Substring(0, 4)));
						if (ZGD.B - birthYear >= 18)
						{
							if (!dependant.XC())
							{
								if (LS(dependant.R))
								{
									if (this.DDB(dependant.F, dependant.G))
									{
										TP1DDeclarationFormulaire_TP1DTP1D_Enfant_majeur child = AGZ.B();
										ZFZ.B(child, dependant.G);
										YFZ.B(child, dependant.F);
										if (!dependant.DC())
										{
											// H is written only when DC() is false and H has
											// exactly nine characters. Otherwise the field stays
											// unset.
											if (dependant.H.Length == 9)
											{
												XFZ.B(child, dependant.H);
											}
										}
										WFZ.B(child, WU(dependant.E));
										VFZ.B(child, NDB(dependant.N));
										// R is always passed to ZU here, because the LS(R) test
										// above has already required it.
										child = (ZU(child, BID.B(34265), dependant.R) as TP1DDeclarationFormulaire_TP1DTP1D_Enfant_majeur);
										children[index++] = child;
									}
								}
							}
						}
					}
				}
			}
		}
		/// <summary>
		/// Selects nodes with the XPath from BID.B(1052909), resolving the tp prefix through the
		/// namespace manager. It left-pads one attribute of each node with zeros to four
		/// characters, so 7 becomes 0007 and values of four or more characters are unchanged. A
		/// selected node without that attribute makes the indexer return null, and the assignment
		/// throws.
		/// </summary>
		private void GDB(XmlDocument document)
		{
			XmlNamespaceManager xmlNamespaceManager = new XmlNamespaceManager(document.NameTable);
			xmlNamespaceManager.AddNamespace("tp", BID.B(1052846));
			XmlNodeList xmlNodeList = document.SelectNodes(BID.B(1052909), xmlNamespaceManager);
			foreach (XmlNode xmlNode in xmlNodeList)
			{
				xmlNode.Attributes[BID.B(1052954)].InnerText = xmlNode.Attributes[BID.B(1052954)].InnerText.PadLeft(4, '0');
			}
		}
		/// <summary>
		/// Appends an element whose text is value with two decimals (current culture) only when
		/// MS(value) passes, then sets added to true. added is never reset to false, so a caller
		/// can pass one flag through several calls to learn whether any element was written.
		/// CreateElement(string) gives the new element no namespace.
		/// </summary>
		private void ZU(XmlDocument document, XmlNode parent, string elementName, double value, ref bool added)
		{
			if (this.MS(value))
			{
				added = true;
				XmlNode xmlNode = document.CreateElement(elementName);
				xmlNode.InnerText = string.Format("{0:f2}", value);
				XmlNode newChild = parent.AppendChild(xmlNode);
			}
		}
		/// <summary>
		/// Zero is skipped. Any other value, negatives included, is appended as its decimal text
		/// and sets added to true.
		/// </summary>
		private void ZU(XmlDocument document, XmlNode parent, string elementName, int value, ref bool added)
		{
			if (value != 0)
			{
				added = true;
				XmlNode xmlNode = document.CreateElement(elementName);
				xmlNode.InnerText = Convert.ToString(value);
				XmlNode newChild = parent.AppendChild(xmlNode);
			}
		}
	}
}
