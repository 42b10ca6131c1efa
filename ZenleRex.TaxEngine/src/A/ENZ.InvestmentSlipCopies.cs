/*
 * Copies amounts from source slip tables in P.DM into linked form tables (HL.RL3, RL16, RL5, RL18,
 * and P.DM.RL1 with the RL1O table of TaxQCDataRep). Most copy methods follow one pattern. They
 * return early when a guard fails, then split the source rows into rows to copy and rows to clear.
 * Copied rows are written to target row A-1, scaled where a ratio applies, and cleared rows get
 * zeros and empty text through P.BU. RZZ runs XKZ, then REZ, then EZZ, and XKZ ends by recomputing
 * RL1 line O totals from RL1O.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using ZenleRex.TaxEngine;

namespace A
{
	public partial class ENZ : RGM
	{
		/// <summary>
		/// Copies each T5 row with any MRZ-positive amount into HL.RL3 and clears the linked RL3
		/// row of rows that hold nothing to copy.
		/// </summary>
		protected override void KKZ()
		{
			if (P.WM)
			{
				return;
			}
			// The base step runs first, so values written below take precedence over anything the
			// base writes to the same cells.
			base.KKZ();
			DataTable dataTable = P.DM.T5;
			DataTable dataTable2 = this.HL.RL3;
			DataSet qk = P.QK;
			if (dataTable == null || dataTable2 == null)
			{
				return;
			}
			// When this global setting starts with the prefix, no rows are copied or cleared at
			// all.
			if (P.XF(YNM.K(18997), YNM.K(19018)).StartsWith(YNM.K(1102)))
			{
				return;
			}
			List<TaxDataRep.PDA> list = new List<TaxDataRep.PDA>();
			List<TaxDataRep.PDA> list2 = new List<TaxDataRep.PDA>();
			try
			{
				foreach (object obj in P.DM.T5.Rows)
				{
					TaxDataRep.PDA pda = (TaxDataRep.PDA)obj;
					// A is a 1-based link into another table; flag is true when that linked row's
					// value starts with the prefix, and a flagged row is neither copied nor
					// cleared.
					bool flag = pda.A > 0 && P.XF(YNM.K(21396), YNM.K(4160), pda.A - 1).StartsWith(YNM.K(1102));
					// A row with any MRZ-positive field is queued for copying and skips the clear
					// check; a flagged row falls through, but the clear check also rejects it.
					if (MRZ(pda.O) || MRZ(pda.P) || MRZ(pda.C) || MRZ(pda.AZ) || MRZ(pda.S) || MRZ(pda.E) || MRZ(pda.R) || MRZ(pda.VZ) || MRZ(pda.UZ))
					{
						if (!flag)
						{
							list.Add(pda);
							continue;
						}
					}
					// Clearing needs a positive A, so A-1 in the clear loop is always a valid
					// index.
					if (!pda.YZ())
					{
						if (pda.A > 0 && !flag)
						{
							list2.Add(pda);
						}
					}
				}
				foreach (TaxDataRep.PDA pda2 in list)
				{
					// A of 0 or less means no stored link, so the target index comes from FE.XWZ
					// using the source table, its key and K.
					int num = pda2.A - 1;
					if (num < 0)
					{
						num = FE.XWZ(dataTable, YNM.K(21396), pda2.K, P);
					}
					// Target rows whose Unlnk value satisfies WLZ keep their own values.
					if (!WLZ(P.XF(this.HL.RL3, this.HL.RL3.UnlnkColumn, num)))
					{
						// U is a percentage and Q a multiplier. U=50 and Q=2 give 0.5*2=1.0. U=-10
						// gives 0, so every amount written is 0. U=150 becomes 1, and a Q of 0 or
						// less counts as 1.
						double num2 = pda2.U / 100.0;
						if (num2 < 0.0)
						{
							num2 = 0.0;
						}
						else if (AQZ(num2, 0.0) || num2 > 1.0)
						{
							num2 = 1.0;
						}
						double num3 = pda2.Q;
						if (num3 <= 0.0)
						{
							num3 = 1.0;
						}
						num2 *= num3;
						// Several source amounts go into one box as a sum, so (O+P+C) of 60+30+10
						// at ratio 0.5 writes 50 to line D.
						P.BU(this.HL.RL3, this.HL.RL3.LineDColumn, num, (pda2.O + pda2.P + pda2.C) * num2);
						P.BU(this.HL.RL3, this.HL.RL3.LineIColumn, num, pda2.AZ * num2);
						P.BU(this.HL.RL3, this.HL.RL3.LineEColumn, num, pda2.S * num2);
						P.BU(this.HL.RL3, this.HL.RL3.LineFColumn, num, pda2.E * num2);
						P.BU(this.HL.RL3, this.HL.RL3.LineGColumn, num, pda2.R * num2);
						P.BU(this.HL.RL3, this.HL.RL3.LineHColumn, num, (pda2.VZ + pda2.KZ) * num2);
						P.BU(this.HL.RL3, this.HL.RL3.LineJColumn, num, pda2.UZ * num2);
						// The description is written only when PZ returns false; otherwise it is
						// set empty.
						P.BU(this.HL.RL3, this.HL.RL3.DescColumn, num, (!pda2.PZ()) ? pda2.M : "");
					}
				}
				// Zeros every amount column and empties the description of each linked row with
				// nothing to copy.
				foreach (TaxDataRep.PDA pda3 in list2)
				{
					int num4 = pda3.A - 1;
					P.BU(this.HL.RL3, this.HL.RL3.LineDColumn, num4, 0.0);
					P.BU(this.HL.RL3, this.HL.RL3.LineIColumn, num4, 0.0);
					P.BU(this.HL.RL3, this.HL.RL3.LineEColumn, num4, 0.0);
					P.BU(this.HL.RL3, this.HL.RL3.LineFColumn, num4, 0.0);
					P.BU(this.HL.RL3, this.HL.RL3.LineGColumn, num4, 0.0);
					P.BU(this.HL.RL3, this.HL.RL3.LineHColumn, num4, 0.0);
					P.BU(this.HL.RL3, this.HL.RL3.LineJColumn, num4, 0.0);
					P.BU(this.HL.RL3, this.HL.RL3.DescColumn, num4, "");
				}
			}
			catch (Exception)
			{
			}
		}

		/// <summary>
		/// Same split as KKZ over UserT3 into HL.RL16. The ratio here is N/100, capped at 1, with
		/// no lower clamp and no multiplier.
		/// </summary>
		protected override void AKZ()
		{
			if (P.WM)
			{
				return;
			}
			base.AKZ();
			DataTable userT = P.DM.UserT3;
			DataTable rl = this.HL.RL16;
			DataSet qk = P.QK;
			if (userT == null || rl == null)
			{
				return;
			}
			if (P.XF(YNM.K(18997), YNM.K(19018)).StartsWith(YNM.K(1102)))
			{
				return;
			}
			List<TaxDataRep.DIA> list = new List<TaxDataRep.DIA>();
			List<TaxDataRep.DIA> list2 = new List<TaxDataRep.DIA>();
			try
			{
				foreach (object obj in P.DM.UserT3.Rows)
				{
					TaxDataRep.DIA dia = (TaxDataRep.DIA)obj;
					bool flag = dia.A > 0 && P.XF(YNM.K(21333), YNM.K(4160), dia.A - 1).StartsWith(YNM.K(1102));
					if (MRZ(dia.JZ) || MRZ(dia.KZ) || MRZ(dia.B) || MRZ(dia.FZ) || MRZ(dia.R) || MRZ(dia.VZ) || MRZ(dia.W) || MRZ(dia.T) || MRZ(dia.O) || MRZ(dia.P) || MRZ(dia.E) || MRZ(dia.AZ) || MRZ(dia.MZ))
					{
						if (!flag)
						{
							list.Add(dia);
							continue;
						}
					}
					if (!dia.PZ() && dia.A > 0 && !flag)
					{
						list2.Add(dia);
					}
				}
				foreach (TaxDataRep.DIA dia2 in list)
				{
					int num = dia2.A - 1;
					if (num < 0)
					{
						num = FE.XWZ(userT, YNM.K(21333), dia2.K, P);
					}
					if (!WLZ(P.XF(this.HL.RL16, this.HL.RL16.UnlnkColumn, num)))
					{
						// N=80 gives 0.8. A ratio above 1, or one AQZ matches against 0, becomes
						// 1.
						double num2 = dia2.N / 100.0;
						if (AQZ(num2, 0.0) || num2 > 1.0)
						{
							num2 = 1.0;
						}
						P.BU(this.HL.RL16, this.HL.RL16.LineIColumn, num, (dia2.JZ + dia2.KZ) * num2);
						P.BU(this.HL.RL16, this.HL.RL16.LineC1Column, num, dia2.JZ * num2 / XL);
						P.BU(this.HL.RL16, this.HL.RL16.LineC2Column, num, dia2.KZ * num2 / GL);
						// Box J is built from the scaled amounts, with each one divided by its
						// own divisor and multiplied by its own rate.
						P.BU(this.HL.RL16, this.HL.RL16.LineJColumn, num, dia2.JZ * num2 / XL * QL + dia2.KZ * num2 / GL * JL);
						// Line A is the difference B-FZ, scaled. B=500, FZ=100 and ratio 0.8 write
						// 320.
						P.BU(this.HL.RL16, this.HL.RL16.LineAColumn, num, (dia2.B - dia2.FZ) * num2);
						P.BU(this.HL.RL16, this.HL.RL16.LineHColumn, num, (dia2.R + dia2.VZ) * num2);
						P.BU(this.HL.RL16, this.HL.RL16.LineBColumn, num, dia2.W * num2);
						P.BU(this.HL.RL16, this.HL.RL16.LineEColumn, num, dia2.T * num2);
						P.BU(this.HL.RL16, this.HL.RL16.LineFColumn, num, (dia2.O + dia2.P) * num2);
						P.BU(this.HL.RL16, this.HL.RL16.LineDColumn, num, dia2.E * num2);
						P.BU(this.HL.RL16, this.HL.RL16.LineKColumn, num, dia2.AZ * num2);
						P.BU(this.HL.RL16, this.HL.RL16.LineLColumn, num, dia2.MZ * num2);
						P.BU(this.HL.RL16, this.HL.RL16.DescColumn, num, (!dia2.SZ()) ? dia2.M : "");
					}
				}
				// Every column written by the copy loop, including C1, C2 and J, is reset so no
				// stale value remains.
				foreach (TaxDataRep.DIA dia3 in list2)
				{
					int num3 = dia3.A - 1;
					P.BU(this.HL.RL16, this.HL.RL16.LineIColumn, num3, 0.0);
					P.BU(this.HL.RL16, this.HL.RL16.LineC1Column, num3, 0.0);
					P.BU(this.HL.RL16, this.HL.RL16.LineC2Column, num3, 0.0);
					P.BU(this.HL.RL16, this.HL.RL16.LineJColumn, num3, 0.0);
					P.BU(this.HL.RL16, this.HL.RL16.LineAColumn, num3, 0.0);
					P.BU(this.HL.RL16, this.HL.RL16.LineHColumn, num3, 0.0);
					P.BU(this.HL.RL16, this.HL.RL16.LineBColumn, num3, 0.0);
					P.BU(this.HL.RL16, this.HL.RL16.LineEColumn, num3, 0.0);
					P.BU(this.HL.RL16, this.HL.RL16.LineFColumn, num3, 0.0);
					P.BU(this.HL.RL16, this.HL.RL16.LineDColumn, num3, 0.0);
					P.BU(this.HL.RL16, this.HL.RL16.LineKColumn, num3, 0.0);
					P.BU(this.HL.RL16, this.HL.RL16.LineLColumn, num3, 0.0);
					P.BU(this.HL.RL16, this.HL.RL16.DescColumn, num3, "");
				}
			}
			catch (Exception)
			{
			}
		}

		/// <summary>
		/// Unlike the other copy steps, this one neither checks P.WM nor calls the base method. It
		/// copies L to line A of HL.RL5 without scaling.
		/// </summary>
		protected override void MKZ()
		{
			DataTable userT = P.DM.UserT5007;
			DataTable rl = this.HL.RL5;
			DataSet qk = P.QK;
			if (userT == null || rl == null)
			{
				return;
			}
			if (P.XF(YNM.K(18997), YNM.K(19018)).StartsWith(YNM.K(1102)))
			{
				return;
			}
			List<TaxDataRep.RIA> list = new List<TaxDataRep.RIA>();
			List<TaxDataRep.RIA> list2 = new List<TaxDataRep.RIA>();
			try
			{
				foreach (object obj in P.DM.UserT5007.Rows)
				{
					TaxDataRep.RIA ria = (TaxDataRep.RIA)obj;
					bool flag = ria.A > 0 && P.XF(YNM.K(21410), YNM.K(4160), ria.A - 1).StartsWith(YNM.K(1102));
					// Because of the else, a row that is copied is never also cleared.
					if (!flag && MRZ(ria.L))
					{
						list.Add(ria);
					}
					else if (!ria.O() && ria.A > 0 && !flag)
					{
						list2.Add(ria);
					}
				}
				foreach (TaxDataRep.RIA ria2 in list)
				{
					int num = ria2.A - 1;
					if (num < 0)
					{
						num = FE.XWZ(userT, YNM.K(21410), ria2.K, P);
					}
					if (!WLZ(P.XF(this.HL.RL5, this.HL.RL5.UnlnkColumn, num)))
					{
						P.BU(this.HL.RL5, this.HL.RL5.LineAColumn, num, ria2.L);
						P.BU(this.HL.RL5, this.HL.RL5.DescColumn, num, (!ria2.C()) ? ria2.M : "");
					}
				}
				foreach (TaxDataRep.RIA ria3 in list2)
				{
					int num2 = ria3.A - 1;
					P.BU(this.HL.RL5, this.HL.RL5.LineAColumn, num2, 0.0);
					P.BU(this.HL.RL5, this.HL.RL5.DescColumn, num2, "");
				}
			}
			catch (Exception)
			{
			}
		}

		/// <summary>
		/// Returns true when at least one of XZ, TZ, EZ or KK returns false for the row read as an
		/// SDA.
		/// </summary>
		private bool HasAnyValue(DataRow row)
		{
			TaxDataRep.SDA sda = row as TaxDataRep.SDA;
			return !sda.XZ() || !sda.TZ() || !sda.EZ() || !sda.KK();
		}

		/// <summary>
		/// Copies T5008 rows into HL.RL18. It skips the Unlnk check, so every queued target row is
		/// overwritten.
		/// </summary>
		protected override void UKZ()
		{
			if (P.WM)
			{
				return;
			}
			base.UKZ();
			DataTable dataTable = P.DM.T5008;
			DataTable rl = this.HL.RL18;
			DataSet qk = P.QK;
			if (dataTable == null || rl == null)
			{
				return;
			}
			if (P.XF(YNM.K(18997), YNM.K(19018)).StartsWith(YNM.K(1102)))
			{
				return;
			}
			List<TaxDataRep.SDA> list = new List<TaxDataRep.SDA>();
			List<TaxDataRep.SDA> list2 = new List<TaxDataRep.SDA>();
			try
			{
				foreach (object obj in P.DM.T5008.Rows)
				{
					TaxDataRep.SDA sda = (TaxDataRep.SDA)obj;
					bool flag = sda.A > 0 && P.XF(YNM.K(21342), YNM.K(4160), sda.A - 1).StartsWith(YNM.K(1102));
					if (!flag && (MRZ(sda.O) || MRZ(sda.S) || MRZ(sda.E) || MRZ(sda.R)))
					{
						list.Add(sda);
					}
					else if (!sda.UZ() && sda.A > 0 && !flag)
					{
						list2.Add(sda);
					}
				}
				foreach (TaxDataRep.SDA sda2 in list)
				{
					int num = sda2.A - 1;
					if (num < 0)
					{
						num = FE.XWZ(dataTable, YNM.K(21342), sda2.K, P);
					}
					// The clamps run in order. A ratio FQZ matches against 0, or one above 1,
					// becomes 1, and a negative ratio then becomes 0. U=-20 ends at 0 and U=0 ends
					// at 1.
					double num2 = sda2.U / 100.0;
					double num3 = sda2.Q;
					if (FQZ(num2, 0.0) || num2 > 1.0)
					{
						num2 = 1.0;
					}
					if (num2 < 0.0)
					{
						num2 = 0.0;
					}
					if (FQZ(num3, 0.0) || num3 < 0.0)
					{
						num3 = 1.0;
					}
					num2 *= num3;
					P.BU(this.HL.RL18, this.HL.RL18.Line16Column, num, sda2.O);
					P.BU(this.HL.RL18, this.HL.RL18.Line20Column, num, FLZ(sda2.S, num2));
					P.BU(this.HL.RL18, this.HL.RL18.Line21Column, num, FLZ(sda2.E, num2));
					P.BU(this.HL.RL18, this.HL.RL18.Line21_1Column, num, FLZ(sda2.R, num2));
					P.BU(this.HL.RL18, this.HL.RL18.DescColumn, num, (!sda2.XZ()) ? sda2.M : "");
					P.BU(this.HL.RL18, this.HL.RL18.Line17Column, num, (!sda2.EZ()) ? sda2.T : "");
					P.BU(this.HL.RL18, this.HL.RL18.Line17Column, num, (!sda2.KK()) ? sda2.P : "");
					P.BU(this.HL.RL18, this.HL.RL18.CapGColumn, num, (!sda2.TZ()) ? sda2.N : "");
				}
				foreach (TaxDataRep.SDA sda3 in list2)
				{
					int num3 = sda3.A - 1;
					P.BU(this.HL.RL18, this.HL.RL18.Line16Column, num3, 0.0);
					P.BU(this.HL.RL18, this.HL.RL18.Line20Column, num3, 0.0);
					P.BU(this.HL.RL18, this.HL.RL18.Line21Column, num3, 0.0);
					P.BU(this.HL.RL18, this.HL.RL18.Line21_1Column, num3, 0.0);
					P.BU(this.HL.RL18, this.HL.RL18.DescColumn, num3, "");
					P.BU(this.HL.RL18, this.HL.RL18.Line17Column, num3, "");
					P.BU(this.HL.RL18, this.HL.RL18.Line17Column, num3, "");
					P.BU(this.HL.RL18, this.HL.RL18.CapGColumn, num3, "");
				}
			}
			catch (Exception)
			{
			}
		}

		/// <summary>
		/// For each T5013 row index i, copies two values read through P.QF into the matching
		/// columns of HL.RL15, pairing array[j] with array2[j].
		/// </summary>
		protected override void FKZ()
		{
			if (P.WM)
			{
				return;
			}
			DataTable dataTable = P.DM.T5013;
			DataTable rl = this.HL.RL15;
			string[] array = new string[]
			{
				YNM.K(2302),
				YNM.K(28257)
			};
			string[] array2 = new string[]
			{
				YNM.K(2302),
				YNM.K(4082)
			};
			for (int i = 0; i < dataTable.Rows.Count; i++)
			{
				int num = i;
				for (int j = 0; j < array.Length; j++)
				{
					// A null value leaves the target cell unchanged, so only values that exist are
					// copied.
					object obj = P.QF(YNM.K(191), array[j], i);
					if (obj != null)
					{
						P.BU(rl, array2[j], num, obj);
					}
				}
			}
		}

		/// <summary>
		/// Order matters: XKZ fills RL1 and RL1O before REZ and then EZZ run.
		/// </summary>
		protected override void RZZ()
		{
			if (P.WM)
			{
				return;
			}
			this.XKZ();
			this.REZ();
			this.EZZ();
		}

		protected override void EZZ()
		{
			if (P.WM)
			{
				return;
			}
			this.ZRZ();
		}

		/// <summary>
		/// Copies UserT4A rows into P.DM.RL1 and the RL1O table, adding an RL1O row for a target
		/// index that has none, and finally refreshes line O totals.
		/// </summary>
		protected override void XKZ()
		{
			DataTable userT4A = P.DM.UserT4A;
			DataTable rl = P.DM.RL1;
			TaxQCDataRep taxQCDataRep = P.QK as TaxQCDataRep;
			if (userT4A == null || rl == null)
			{
				return;
			}
			if (P.XF(YNM.K(18997), YNM.K(19018)).StartsWith(YNM.K(1102)))
			{
				return;
			}
			List<TaxDataRep.TIA> list = new List<TaxDataRep.TIA>();
			List<TaxDataRep.TIA> list2 = new List<TaxDataRep.TIA>();
			try
			{
				foreach (object obj in P.DM.UserT4A.Rows)
				{
					TaxDataRep.TIA tia = (TaxDataRep.TIA)obj;
					// Flagged linked rows are skipped. For a linked row, K must equal the index
					// from HGZ minus 1, and the SGZ text must be empty or equal the expected
					// value; otherwise the row is skipped.
					if (tia.A <= 0 || !P.XF(YNM.K(4171), YNM.K(4160), tia.A - 1).StartsWith(YNM.K(1102)))
					{
						if (tia.A > 0)
						{
							int num = HGZ(YNM.K(4171), YNM.K(19077), tia.A - 1) - 1;
							string a = SGZ(YNM.K(4171), YNM.K(19086), tia.A - 1);
							if (tia.K != num || (!string.IsNullOrEmpty(a) && !a.Equals(YNM.K(3752))))
							{
								continue;
							}
						}
						// Rows where both HQZ and EQZ hold are left untouched. Otherwise HQZ
						// selects copying, and a row failing HQZ is cleared only if FA is false
						// and A is positive.
						if (!ME.HQZ(tia) || !ME.EQZ(tia))
						{
							if (ME.HQZ(tia))
							{
								list.Add(tia);
							}
							else if (!tia.FA())
							{
								if (tia.A > 0)
								{
									list2.Add(tia);
								}
							}
						}
					}
				}
				foreach (TaxDataRep.TIA tia2 in list)
				{
					int num2 = tia2.A - 1;
					if (num2 < 0)
					{
						num2 = FE.XWZ(userT4A, YNM.K(4171), tia2.K, P);
					}
					bool flag = false;
					// Searches RL1O for a row whose K equals the target index, so each index gets
					// at most one RL1O row from this loop.
					foreach (object obj2 in taxQCDataRep.RL1O.Rows)
					{
						TaxQCDataRep.TAZ taz = (TaxQCDataRep.TAZ)obj2;
						if (taz.K == num2)
						{
							flag = true;
							break;
						}
					}
					if (!flag)
					{
						// A new RL1O row starts with 0.0 or 0 in columns whose type name matches
						// either of two strings, so later sums see numbers rather than nulls.
						DataRow dataRow = taxQCDataRep.RL1O.NewRow();
						using (IEnumerator enumerator3 = taxQCDataRep.RL1O.Columns.GetEnumerator())
						{
							while (enumerator3.MoveNext())
							{
								object obj3 = enumerator3.Current;
								DataColumn dataColumn = (DataColumn)obj3;
								if (dataColumn.DataType.ToString().Equals(YNM.K(19110)))
								{
									dataRow[dataColumn.ColumnName] = 0.0;
								}
								else if (dataColumn.DataType.ToString().Equals(YNM.K(19137)))
								{
									dataRow[dataColumn.ColumnName] = 0;
								}
							}
						}
						// These three key columns are also the ones UpdateLineOTotals leaves out
						// of its sum.
						dataRow[YNM.K(3623)] = num2;
						dataRow[YNM.K(3630)] = P.EZ;
						dataRow[YNM.K(4160)] = P.XF(YNM.K(4171), YNM.K(4160), num2);
						taxQCDataRep.RL1O.Rows.Add(dataRow);
					}
					P.BU(rl, P.DM.RL1.LineDColumn, num2, tia2.R);
					P.BU(rl, P.DM.RL1.LineNColumn, num2, tia2.UZ);
					// LO6 and LO7 are sums of source amounts. JK=100, BK=50 and WK=0 give 150 for
					// LO6.
					double num3 = tia2.JK + tia2.BK + tia2.WK;
					P.BU(rl, P.DM.RL1.LO6Column, num2, num3);
					double num4 = tia2.TK + tia2.PK + tia2.CK + tia2.HK;
					P.BU(rl, P.DM.RL1.LO7Column, num2, num4);
					P.BU(rl, P.DM.RL1.LO8Column, num2, tia2.YK);
					P.BU(rl, P.DM.RL1.LO9Column, num2, tia2.IK);
					P.BU(rl, P.DM.RL1.LO10Column, num2, tia2.RK);
					P.BU(taxQCDataRep.RL1O, taxQCDataRep.RL1O.LineRNColumn, num2, tia2.BZ);
					P.BU(taxQCDataRep.RL1O, taxQCDataRep.RL1O.LineCAColumn, num2, tia2.IZ);
					P.BU(taxQCDataRep.RL1O, taxQCDataRep.RL1O.LineCCColumn, num2, tia2.PZ);
					P.BU(taxQCDataRep.RL1O, taxQCDataRep.RL1O.LineRDColumn, num2, tia2.FZ + tia2.XZ);
					P.BU(taxQCDataRep.RL1O, taxQCDataRep.RL1O.LineRCColumn, num2, tia2.JZ);
					P.BU(taxQCDataRep.RL1O, taxQCDataRep.RL1O.LineRBColumn, num2, tia2.CZ);
					P.BU(taxQCDataRep.RL1O, taxQCDataRep.RL1O.LineRUColumn, num2, tia2.MZ);
					P.BU(taxQCDataRep.RL1O, taxQCDataRep.RL1O.LineRVColumn, num2, tia2.AZ);
					P.BU(taxQCDataRep.RL1O, taxQCDataRep.RL1O.LineRKColumn, num2, tia2.SZ);
					P.BU(taxQCDataRep.RL1O, taxQCDataRep.RL1O.LineRXColumn, num2, tia2.FK);
					P.BU(taxQCDataRep.RL1O, taxQCDataRep.RL1O.LineRYColumn, num2, tia2.HK);
					// RS1 is the row's current LO5 plus LO6, LO7 and RK. LO5=1000, LO6=150, LO7=50
					// and RK=10 give 1210.
					P.BU(taxQCDataRep.RL1O, taxQCDataRep.RL1O.LineRS1Column, num2, HQM.Z(rl, P.DM.RL1.LO5Column, num2) + num3 + num4 + tia2.RK);
				}
				foreach (TaxDataRep.TIA tia3 in list2)
				{
					int num5 = tia3.A - 1;
					P.BU(rl, P.DM.RL1.LineDColumn, num5, 0.0);
					P.BU(rl, P.DM.RL1.LineNColumn, num5, 0.0);
					P.BU(rl, P.DM.RL1.LO6Column, num5, 0.0);
					P.BU(rl, P.DM.RL1.LO7Column, num5, 0.0);
					P.BU(rl, P.DM.RL1.LO8Column, num5, 0.0);
					P.BU(rl, P.DM.RL1.LO9Column, num5, 0.0);
					P.BU(rl, P.DM.RL1.LO10Column, num5, 0.0);
					P.BU(taxQCDataRep.RL1O, taxQCDataRep.RL1O.LineRNColumn, num5, 0.0);
					P.BU(taxQCDataRep.RL1O, taxQCDataRep.RL1O.LineCAColumn, num5, 0.0);
					P.BU(taxQCDataRep.RL1O, taxQCDataRep.RL1O.LineCCColumn, num5, 0.0);
					P.BU(taxQCDataRep.RL1O, taxQCDataRep.RL1O.LineRDColumn, num5, 0.0);
					P.BU(taxQCDataRep.RL1O, taxQCDataRep.RL1O.LineRCColumn, num5, 0.0);
					P.BU(taxQCDataRep.RL1O, taxQCDataRep.RL1O.LineRBColumn, num5, 0.0);
					P.BU(taxQCDataRep.RL1O, taxQCDataRep.RL1O.LineRUColumn, num5, 0.0);
					P.BU(taxQCDataRep.RL1O, taxQCDataRep.RL1O.LineRVColumn, num5, 0.0);
					P.BU(taxQCDataRep.RL1O, taxQCDataRep.RL1O.LineRKColumn, num5, 0.0);
					P.BU(taxQCDataRep.RL1O, taxQCDataRep.RL1O.LineRXColumn, num5, 0.0);
					P.BU(taxQCDataRep.RL1O, taxQCDataRep.RL1O.LineRYColumn, num5, 0.0);
					// A cleared row keeps LO5 as its RS1, since the other three parts are now
					// zero.
					P.BU(taxQCDataRep.RL1O, taxQCDataRep.RL1O.LineRS1Column, num5, HQM.Z(rl, P.DM.RL1.LO5Column, num5));
				}
				// Runs after both loops, so the totals include the copied and the zeroed values.
				this.UpdateLineOTotals();
			}
			catch (Exception)
			{
			}
		}

		/// <summary>
		/// For each RL1O row, adds every column except the three key columns and writes the sum to
		/// RL1 line O at the row index K.
		/// </summary>
		private void UpdateLineOTotals()
		{
			TaxQCDataRep taxQCDataRep = P.QK as TaxQCDataRep;
			DataTable dataTable = P.DM.RL1;
			using (IEnumerator enumerator = taxQCDataRep.RL1O.Rows.GetEnumerator())
			{
				while (enumerator.MoveNext())
				{
					object obj = enumerator.Current;
					TaxQCDataRep.TAZ taz = (TaxQCDataRep.TAZ)obj;
					double num = 0.0;
					using (IEnumerator enumerator2 = taxQCDataRep.RL1O.Columns.GetEnumerator())
					{
						while (enumerator2.MoveNext())
						{
							object obj2 = enumerator2.Current;
							DataColumn dataColumn = (DataColumn)obj2;
							// The key columns hold indexes and identifiers rather than amounts, so
							// adding them would distort the total.
							if (!dataColumn.ColumnName.Equals(YNM.K(3630)) && !dataColumn.ColumnName.Equals(YNM.K(3623)) && !dataColumn.ColumnName.Equals(YNM.K(4160)))
							{
								num += (double)taz[dataColumn.Ordinal];
							}
						}
					}
					P.BU(dataTable, P.DM.RL1.LineOColumn, taz.K, num);
				}
			}
		}
	}
}
