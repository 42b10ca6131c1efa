/*
 * Computes, for one row index, a chain of totals across four typed rows and a six-slot class
 * table, then writes the results in three output forms: a line stream, a fixed-width string and an
 * XML-backed object. FN is the calculation: it checks two date fields, builds per-class balances,
 * rates and capped claims, then derives income figures in a fixed order, because each step reads
 * values the step before wrote. RN runs FN itself, with J.QD forced true, before writing; SN and
 * YY read the stored row values without calling FN. The static LineMap table drives the figure
 * section of all three outputs. IN and RN do nothing when GN is false.
 */
using System;
using System.Collections.Specialized;
using A;
using ZenleRex.TaxEngine.MRQXML;
using static ZenleRex.TaxEngine.TaxDataRep;

namespace A
{
	/// <summary>
	/// Holds one row index and the four rows found at that index in four tables. All calculations
	/// and outputs work only on these rows and on row rowIndex of the HDD.B(26337) table.
	/// </summary>
	public sealed class YCD : SR
	{
		/// <summary>
		/// Row at the constructor's index, cast with as, so it is null when that row is not an STC;
		/// FN checks all four rows for null before doing anything.
		/// </summary>
		private STC identificationRow;

		private TTC expensesRow;

		private UTC assetsRow;

		private VTC homeRow;

		/// <summary>
		/// Every table read and write through GetTableValue and SetTableValue uses this index, as
		/// does the direct DataTable write in FN.
		/// </summary>
		private int rowIndex;

		/// <summary>
		/// Holds 46 class values, three of them fractional (10.1, 43.1, 43.2). FN matches slot
		/// values against this list with exact double equality, so a value such as 10.1000001
		/// matches nothing.
		/// </summary>
		private static double[] CcaClasses;

		/// <summary>
		/// Has 82 rows of three strings: column 0 is the output code written by RN, SN and YY;
		/// column 1 is the column name read; column 2 picks the row: HDD.B(483), HDD.B(486) and
		/// HDD.B(7101) select three of the rows, and any other key, HDD.B(17393) included, selects
		/// homeRow.
		/// </summary>
		private static string[,] LineMap;

		/// <summary>
		/// B must be a valid index in all four tables, because Rows[B] throws when it is out of
		/// range.
		/// </summary>
		public YCD(ZJC A, int B)
			: base(A)
		{
			identificationRow = QDEB.B(J.JD).Rows[B] as STC;
			expensesRow = PDEB.B(J.JD).Rows[B] as TTC;
			assetsRow = ODEB.B(J.JD).Rows[B] as UTC;
			homeRow = NDEB.B(J.JD).Rows[B] as VTC;
			rowIndex = B;
		}

		static YCD()
		{
			double[] array = new double[46]
			{
				1.0, 2.0, 3.0, 4.0, 5.0, 6.0, 7.0, 8.0, 9.0, 10.0,
				10.1, 11.0, 12.0, 13.0, 14.0, 16.0, 17.0, 18.0, 20.0, 21.0,
				22.0, 23.0, 25.0, 26.0, 27.0, 28.0, 29.0, 30.0, 31.0, 32.0,
				33.0, 34.0, 35.0, 37.0, 38.0, 39.0, 40.0, 41.0, 42.0, 43.0,
				43.1, 43.2, 44.0, 45.0, 46.0, 50.0
			};
			CcaClasses = array;
			LineMap = new string[82, 3]
			{
				{ HDD.B(1471086), HDD.B(43538), HDD.B(483) },
				{ HDD.B(1471095), HDD.B(43450), HDD.B(483) },
				{ HDD.B(1471104), HDD.B(43461), HDD.B(483) },
				{ HDD.B(1471113), HDD.B(43472), HDD.B(483) },
				{ HDD.B(1471122), HDD.B(43483), HDD.B(483) },
				{ HDD.B(1471131), HDD.B(43494), HDD.B(483) },
				{ HDD.B(1471140), HDD.B(43505), HDD.B(483) },
				{ HDD.B(1471149), HDD.B(43516), HDD.B(483) },
				{ HDD.B(1471158), HDD.B(43527), HDD.B(483) },
				{ HDD.B(1471167), HDD.B(43549), HDD.B(483) },
				{ HDD.B(1471176), HDD.B(43560), HDD.B(483) },
				{ HDD.B(1471185), HDD.B(43571), HDD.B(483) },
				{ HDD.B(1471194), HDD.B(43582), HDD.B(483) },
				{ HDD.B(1471203), HDD.B(43593), HDD.B(483) },
				{ HDD.B(1471212), HDD.B(43604), HDD.B(483) },
				{ HDD.B(1471221), HDD.B(43615), HDD.B(483) },
				{ HDD.B(1471230), HDD.B(43626), HDD.B(483) },
				{ HDD.B(1471239), HDD.B(43637), HDD.B(483) },
				{ HDD.B(1471248), HDD.B(43648), HDD.B(483) },
				{ HDD.B(1471257), HDD.B(43659), HDD.B(483) },
				{ HDD.B(1471266), HDD.B(43670), HDD.B(483) },
				{ HDD.B(1471275), HDD.B(43681), HDD.B(483) },
				{ HDD.B(1471284), HDD.B(43692), HDD.B(483) },
				{ HDD.B(1471293), HDD.B(43703), HDD.B(483) },
				{ HDD.B(1471302), HDD.B(43714), HDD.B(483) },
				{ HDD.B(1471311), HDD.B(43725), HDD.B(483) },
				{ HDD.B(1148427), HDD.B(38344), HDD.B(483) },
				{ HDD.B(1471320), HDD.B(43736), HDD.B(483) },
				{ HDD.B(1148463), HDD.B(38388), HDD.B(483) },
				{ HDD.B(1471329), HDD.B(43747), HDD.B(483) },
				{ HDD.B(1148472), HDD.B(38399), HDD.B(483) },
				{ HDD.B(1148535), HDD.B(38476), HDD.B(483) },
				{ HDD.B(1471338), HDD.B(1157694), HDD.B(483) },
				{ HDD.B(1148564), HDD.B(38602), HDD.B(486) },
				{ HDD.B(1148573), HDD.B(38613), HDD.B(486) },
				{ HDD.B(1148582), HDD.B(38624), HDD.B(486) },
				{ HDD.B(1471347), HDD.B(43829), HDD.B(486) },
				{ HDD.B(1471356), HDD.B(43840), HDD.B(486) },
				{ HDD.B(1471365), HDD.B(43851), HDD.B(486) },
				{ HDD.B(1148600), HDD.B(38646), HDD.B(486) },
				{ HDD.B(1148681), HDD.B(39258), HDD.B(486) },
				{ HDD.B(1148618), HDD.B(38657), HDD.B(486) },
				{ HDD.B(1148708), HDD.B(39291), HDD.B(486) },
				{ HDD.B(1148717), HDD.B(39302), HDD.B(486) },
				{ HDD.B(1471374), HDD.B(43862), HDD.B(486) },
				{ HDD.B(1148726), HDD.B(39313), HDD.B(486) },
				{ HDD.B(1148627), HDD.B(38679), HDD.B(486) },
				{ HDD.B(1148645), HDD.B(38701), HDD.B(486) },
				{ HDD.B(1471383), HDD.B(43873), HDD.B(486) },
				{ HDD.B(1148735), HDD.B(39324), HDD.B(486) },
				{ HDD.B(1148744), HDD.B(39335), HDD.B(486) },
				{ HDD.B(1148762), HDD.B(39357), HDD.B(486) },
				{ HDD.B(1148771), HDD.B(39368), HDD.B(486) },
				{ HDD.B(1148780), HDD.B(39379), HDD.B(486) },
				{ HDD.B(1148789), HDD.B(39390), HDD.B(486) },
				{ HDD.B(1471392), HDD.B(43884), HDD.B(486) },
				{ HDD.B(1148807), HDD.B(39412), HDD.B(486) },
				{ HDD.B(1148816), HDD.B(39423), HDD.B(486) },
				{ HDD.B(1148888), HDD.B(39511), HDD.B(486) },
				{ HDD.B(1148897), HDD.B(39522), HDD.B(486) },
				{ HDD.B(1471401), HDD.B(1157707), HDD.B(486) },
				{ HDD.B(18154), HDD.B(18163), HDD.B(486) },
				{ HDD.B(18174), HDD.B(18183), HDD.B(486) },
				{ HDD.B(1471410), HDD.B(1157735), HDD.B(486) },
				{ HDD.B(1471419), HDD.B(1157757), HDD.B(486) },
				{ HDD.B(1148999), HDD.B(37281), HDD.B(486) },
				{ HDD.B(1149008), HDD.B(37292), HDD.B(486) },
				{ HDD.B(18225), HDD.B(18234), HDD.B(486) },
				{ HDD.B(18245), HDD.B(18254), HDD.B(486) },
				{ HDD.B(18265), HDD.B(18274), HDD.B(486) },
				{ HDD.B(10698), HDD.B(18285), HDD.B(486) },
				{ HDD.B(18358), HDD.B(18367), HDD.B(486) },
				{ HDD.B(18378), HDD.B(18387), HDD.B(7101) },
				{ HDD.B(18398), HDD.B(18407), HDD.B(7101) },
				{ HDD.B(18418), HDD.B(18427), HDD.B(7101) },
				{ HDD.B(18438), HDD.B(18447), HDD.B(17393) },
				{ HDD.B(18458), HDD.B(18467), HDD.B(17393) },
				{ HDD.B(1149064), HDD.B(41030), HDD.B(17393) },
				{ HDD.B(1149073), HDD.B(41041), HDD.B(17393) },
				{ HDD.B(18298), HDD.B(18307), HDD.B(17393) },
				{ HDD.B(18318), HDD.B(18327), HDD.B(17393) },
				{ HDD.B(18338), HDD.B(18347), HDD.B(17393) }
			};
		}

		/// <summary>
		/// Fixes the row to rowIndex, so callers give only the table and the column; the column
		/// names in FN are built as a base name plus the slot number 1 to 6.
		/// </summary>
		private void SetTableValue(string table, string column, double value)
		{
			ER(table, column, rowIndex, value);
		}

		private double GetTableValue(string table, string column)
		{
			return IQ(table, column, rowIndex);
		}

		private double ToDoubleOrZero(object value)
		{
			try
			{
				return Convert.ToDouble(value);
			}
			catch (Exception)
			{
				return 0.0;
			}
		}

		/// <summary>
		/// Reads the class for the slot from assetsRow and truncates it, so 43.1 counts as 43 here.
		/// Classes 13, 14, 27 and 34 always return false. Class 12 returns false when
		/// QQ(netAdditions, 500.001) holds. Every other class returns true, including the 0 that an
		/// unreadable value becomes.
		/// </summary>
		private bool IsHalfYearRuleApplicable(int classIndex, double netAdditions)
		{
			double ccaClass = ToDoubleOrZero(assetsRow[HDD.B(46794) + classIndex]);
			int num = (int)ccaClass;
			switch (num)
			{
			case 12:
				if (QQ(netAdditions, 500.001))
				{
					return false;
				}
				break;
			case 13:
			case 14:
			case 27:
			case 34:
				return false;
			}
			return true;
		}

		/// <summary>
		/// Returns a percentage. The three fractional classes are tested first because the int cast
		/// below would turn 10.1 into 10 and 43.1 and 43.2 into 43; for example, 43.2 gives 50 but
		/// 43 gives 30. A class missing from the switch gives 0, and the rate of 0 makes the claim
		/// cap in FN 0 for that slot.
		/// </summary>
		private double GetCcaRate(double ccaClass)
		{
			if (PQ(ccaClass, 10.1) || PQ(ccaClass, 43.1))
			{
				return 30.0;
			}
			if (PQ(ccaClass, 43.2))
			{
				return 50.0;
			}
			int num = (int)ccaClass;
			int num2 = num;
			switch (num2)
			{
			case 1:
				return 4.0;
			case 2:
			case 4:
				return 6.0;
			case 3:
			case 26:
				return 5.0;
			case 5:
			case 6:
				return 10.0;
			case 7:
				return 15.0;
			case 8:
				return 20.0;
			case 9:
			case 39:
			case 41:
			case 44:
				return 25.0;
			case 10:
			case 28:
			case 38:
			case 40:
			case 43:
			case 46:
				return 30.0;
			case 11:
				return 35.0;
			case 12:
			case 13:
			case 14:
			case 23:
			case 25:
			case 27:
			case 34:
				return 100.0;
			case 16:
				return 40.0;
			case 17:
				return 8.0;
			case 18:
				return 60.0;
			case 20:
				return 20.0;
			case 21:
			case 22:
			case 29:
				return 50.0;
			case 30:
				return 40.0;
			case 31:
				return 5.0;
			case 32:
				return 10.0;
			case 42:
				return 12.0;
			case 33:
			case 37:
				return 15.0;
			case 35:
				return 7.0;
			case 45:
				return 45.0;
			case 50:
				return 55.0;
			default:
				return 0.0;
			}
		}

		/// <summary>
		/// Adds up the four expense amounts and the two asset amounts whose paired class column
		/// equals ccaClass exactly. For example, EC = 8 with UC = 1200 and D = 8 with L = 300 gives
		/// 1500 for class 8. UC to XC, L and M are set earlier in FN, so this must run after them.
		/// </summary>
		private void SetClassAdditions(double ccaClass, int classIndex)
		{
			double num = 0.0;
			if (expensesRow.EC == ccaClass)
			{
				num += expensesRow.UC;
			}
			if (expensesRow.FC == ccaClass)
			{
				num += expensesRow.VC;
			}
			if (expensesRow.GC == ccaClass)
			{
				num += expensesRow.WC;
			}
			if (expensesRow.HC == ccaClass)
			{
				num += expensesRow.XC;
			}
			if (assetsRow.D == ccaClass)
			{
				num += assetsRow.L;
			}
			if (assetsRow.E == ccaClass)
			{
				num += assetsRow.M;
			}
			SetTableValue(HDD.B(26337), HDD.B(46804) + classIndex, num);
		}

		/// <summary>
		/// Same matching as SetClassAdditions, over the four disposition amounts W, X, HB and IB,
		/// which FN sets just before its class loop.
		/// </summary>
		private void SetClassDispositions(double ccaClass, int classIndex)
		{
			double num = 0.0;
			if (assetsRow.O == ccaClass)
			{
				num += assetsRow.W;
			}
			if (assetsRow.P == ccaClass)
			{
				num += assetsRow.X;
			}
			if (assetsRow.Z == ccaClass)
			{
				num += assetsRow.HB;
			}
			if (assetsRow.AB == ccaClass)
			{
				num += assetsRow.IB;
			}
			SetTableValue(HDD.B(26337), HDD.B(46809) + classIndex, num);
		}

		/// <summary>
		/// BB is the sum of seven amounts less X, plus Z and AB. CB is expensesRow.XB with
		/// negatives raised to 0, and EB is the smaller of BB and CB. For example, BB = 4000 and XB
		/// = 2500 give EB = 2500, while XB = -100 gives CB = 0. EB is copied to expensesRow.YB,
		/// which FN reads right after this call.
		/// </summary>
		private void CalculateHomeExpenses()
		{
			homeRow.W = homeRow.P + homeRow.Q + homeRow.R + homeRow.S + homeRow.T + homeRow.U + homeRow.V;
			homeRow.Y = homeRow.W - homeRow.X;
			homeRow.BB = homeRow.Y + homeRow.Z + homeRow.AB;
			if (expensesRow.XB < 0.0)
			{
				homeRow.CB = 0.0;
			}
			else
			{
				homeRow.CB = expensesRow.XB;
			}
			homeRow.DB = FR(homeRow.BB, homeRow.CB);
			if (homeRow.BB < homeRow.CB)
			{
				homeRow.EB = homeRow.BB;
			}
			else
			{
				homeRow.EB = homeRow.CB;
			}
			expensesRow.YB = homeRow.EB;
		}

		/// <summary>
		/// Returns HDD.B(1655) when it finishes or when any of the four rows is null, and an empty
		/// string when a date check fails. In that case nothing after the check is recalculated.
		/// </summary>
		public override string FN()
		{
			if (identificationRow == null || expensesRow == null || assetsRow == null || homeRow == null)
			{
				return HDD.B(1655);
			}
			// D is rebuilt below on every run; B is reassigned from Q.B only on this branch.
			if (identificationRow.PC() || identificationRow.D.Length == 0)
			{
				identificationRow.B = 0;
				identificationRow.B = Q.B;
			}
			identificationRow.D = Q.C + HDD.B(371) + Q.D;
			// An eight-character value must start with the four characters of ZJC.C. A mismatch
			// logs through J.FF with the row index, blanks E and stops. Any length other than 0 or
			// 8 logs through J.DF, blanks E and stops. An empty value passes.
			string text = JQ(identificationRow, HDD.B(43196));
			if (text.Length == 8)
			{
				if (!text.Substring(0, 4).Equals(ZJC.C))
				{
					J.FF(SZB.C, TZB.JB, HDD.B(1470932) + rowIndex + HDD.B(365));
					identificationRow.E = "";
					return "";
				}
			}
			else if (text.Length != 0)
			{
				J.DF(SZB.C, TZB.HB);
				identificationRow.E = "";
				return "";
			}
			// Same check on the second date field, blanking F instead of E.
			text = JQ(identificationRow, HDD.B(43205));
			if (text.Length == 8)
			{
				if (!text.Substring(0, 4).Equals(ZJC.C))
				{
					J.FF(SZB.C, TZB.MB, HDD.B(1470932) + rowIndex + HDD.B(365));
					identificationRow.F = "";
					return "";
				}
			}
			else if (text.Length != 0)
			{
				J.DF(SZB.C, TZB.HB);
				identificationRow.F = "";
				return "";
			}
			// These pair results must exist before the class loop, because SetClassAdditions and
			// SetClassDispositions read UC to XC, L, M, W, X, HB and IB.
			expensesRow.UC = FR(expensesRow.MC, expensesRow.QC);
			expensesRow.VC = FR(expensesRow.NC, expensesRow.RC);
			expensesRow.WC = FR(expensesRow.OC, expensesRow.SC);
			expensesRow.XC = FR(expensesRow.PC, expensesRow.TC);
			expensesRow.YC = expensesRow.UC + expensesRow.VC + expensesRow.WC + expensesRow.XC;
			assetsRow.L = FR(assetsRow.H, assetsRow.J);
			assetsRow.M = FR(assetsRow.I, assetsRow.K);
			assetsRow.N = assetsRow.L + assetsRow.M;
			assetsRow.W = FR(assetsRow.S, assetsRow.U);
			assetsRow.X = FR(assetsRow.T, assetsRow.V);
			assetsRow.Y = assetsRow.W + assetsRow.X;
			assetsRow.HB = FR(assetsRow.DB, assetsRow.FB);
			assetsRow.IB = FR(assetsRow.EB, assetsRow.GB);
			assetsRow.JB = assetsRow.HB + assetsRow.IB;
			// Marks CcaClasses entries already handled. When two slots hold the same class, only
			// the first gets additions, dispositions and a rate. For example, if slots 2 and 5
			// both hold 8, slot 5 keeps whatever values it already had.
			bool[] array = new bool[CcaClasses.Length];
			for (int i = 0; i < CcaClasses.Length; i++)
			{
				array[i] = false;
			}
			// Slots run from 1 to 6; a slot whose class value fails LQ is skipped.
			for (int j = 1; j < 7; j++)
			{
				double num = GetTableValue(HDD.B(26337), HDD.B(46794) + j);
				if (!LQ(num))
				{
					continue;
				}
				for (int k = 0; k < CcaClasses.Length; k++)
				{
					if (!array[k] && num == CcaClasses[k])
					{
						array[k] = true;
						SetClassAdditions(num, j);
						SetClassDispositions(num, j);
						SetTableValue(HDD.B(26337), HDD.B(46829) + j, GetCcaRate(num));
					}
				}
			}
			System.Data.DataTable dataTable = J.MD(HDD.B(26337));
			// For each slot, the balance is the opening column plus additions minus dispositions;
			// for example, 10000 + 4000 - 1000 = 13000. Half of FR(additions, dispositions) goes
			// to column 46819 only where IsHalfYearRuleApplicable allows it, otherwise 0. Column
			// 46824 holds FR of the balance and that half.
			for (int l = 1; l < 7; l++)
			{
				double num2 = GetTableValue(HDD.B(26337), HDD.B(46799) + l);
				double num3 = GetTableValue(HDD.B(26337), HDD.B(46804) + l);
				double num4 = GetTableValue(HDD.B(26337), HDD.B(46809) + l);
				SetTableValue(HDD.B(26337), HDD.B(46814) + l, num2 + num3 - num4);
				double x = FR(num3, num4);
				if (IsHalfYearRuleApplicable(l, x))
				{
					SetTableValue(HDD.B(26337), HDD.B(46819) + l, x / 2.0);
				}
				else
				{
					SetTableValue(HDD.B(26337), HDD.B(46819) + l, 0.0);
				}
				SetTableValue(HDD.B(26337), HDD.B(46824) + l, FR(GetTableValue(HDD.B(26337), HDD.B(46814) + l), GetTableValue(HDD.B(26337), HDD.B(46819) + l)));
				// num5 caps the claim stored in 46834. A base of 11500 at a rate of 20 gives 2300:
				// a claim of 3000 is lowered to 2300 and a claim of 1800 stays. With no DataTable,
				// nothing is lowered.
				double num5 = GetTableValue(HDD.B(26337), HDD.B(46824) + l) * GetTableValue(HDD.B(26337), HDD.B(46829) + l) / 100.0;
				if (dataTable != null && num5 < GetTableValue(HDD.B(26337), HDD.B(46834) + l))
				{
					// The write goes straight to the DataTable to overwrite the user's claim. It
					// uses the table's row at rowIndex.
					dataTable.Rows[rowIndex][HDD.B(46834) + l] = num5;
				}
				// Written after the possible lowering above: the balance minus the slot's claim.
				SetTableValue(HDD.B(26337), HDD.B(40587) + l, GetTableValue(HDD.B(26337), HDD.B(46814) + l) - GetTableValue(HDD.B(26337), HDD.B(46834) + l));
			}
			// The six slots' claims are totalled into assetsRow.LC, which feeds MB together with
			// the two percentage products EE and FE.
			double num6 = 0.0;
			for (int m = 1; m < 7; m++)
			{
				num6 += GetTableValue(HDD.B(26337), HDD.B(46834) + m);
			}
			assetsRow.LC = num6;
			assetsRow.EE = assetsRow.AE * assetsRow.CE / 100.0;
			assetsRow.FE = assetsRow.BE * assetsRow.DE / 100.0;
			assetsRow.IE = assetsRow.EE + assetsRow.FE;
			expensesRow.MB = assetsRow.IE + assetsRow.LC;
			homeRow.O = homeRow.J + homeRow.L + homeRow.N;
			expensesRow.WB = homeRow.O;
			// JC adds 32 identification columns and is also copied into R.EC.
			identificationRow.JC = identificationRow.BB + identificationRow.CB + identificationRow.DB + identificationRow.EB + identificationRow.FB + identificationRow.GB + identificationRow.HB + identificationRow.IB + identificationRow.JB + identificationRow.KB + identificationRow.LB + identificationRow.MB + identificationRow.NB + identificationRow.OB + identificationRow.PB + identificationRow.QB + identificationRow.RB + identificationRow.SB + identificationRow.TB + identificationRow.UB + identificationRow.VB + identificationRow.WB + identificationRow.XB + identificationRow.YB + identificationRow.ZB + identificationRow.AC + identificationRow.BC + identificationRow.CC + identificationRow.DC + identificationRow.EC + identificationRow.FC + identificationRow.GC;
			R.EC = identificationRow.JC;
			// JB must be set first, because KB adds it to the other expense columns on the next
			// line.
			expensesRow.JB = expensesRow.GB + expensesRow.IB;
			expensesRow.KB = expensesRow.E + expensesRow.F + expensesRow.G + expensesRow.H + expensesRow.I + expensesRow.J + expensesRow.K + expensesRow.L + expensesRow.M + expensesRow.N + expensesRow.O + expensesRow.P + expensesRow.Q + expensesRow.R + expensesRow.S + expensesRow.T + expensesRow.U + expensesRow.V + expensesRow.W + expensesRow.X + expensesRow.Y + expensesRow.Z + expensesRow.AB + expensesRow.BB + expensesRow.CB + expensesRow.DB + expensesRow.EB + expensesRow.JB;
			expensesRow.NB = expensesRow.KB + expensesRow.LB + expensesRow.MB;
			expensesRow.OB = identificationRow.JC - expensesRow.NB;
			// The truncation sends any OB strictly between -1 and 1 to the 1.0 branch; for
			// example, OB = 0.4 gives PB = 1.0.
			if ((int)expensesRow.OB == 0)
			{
				expensesRow.PB = 1.0;
			}
			else
			{
				expensesRow.PB = expensesRow.OB;
			}
			expensesRow.SB = expensesRow.OB + expensesRow.QB + expensesRow.RB;
			// When NQ(AB) is false, TB is SB scaled by AB as a percentage; for example, SB = 20000
			// and AB = 60 give 12000.
			if (NQ(identificationRow.AB))
			{
				expensesRow.TB = expensesRow.SB;
			}
			else
			{
				expensesRow.TB = expensesRow.SB * identificationRow.AB / 100.0;
			}
			expensesRow.VB = expensesRow.TB + expensesRow.UB;
			expensesRow.XB = expensesRow.VB - expensesRow.WB;
			// Must come after XB is set and before ZB, because it reads XB and writes YB.
			CalculateHomeExpenses();
			expensesRow.ZB = expensesRow.XB - expensesRow.YB;
			// KC is JC unless both MQ(ZB) and OQ(JC) hold, in which case it is 1.0. CC below uses
			// the mirrored test.
			if (MQ(expensesRow.ZB) && OQ(identificationRow.JC))
			{
				identificationRow.KC = 1.0;
			}
			else
			{
				identificationRow.KC = identificationRow.JC;
			}
			// Writes homeRow.HC, which the next block copies into AC.
			CalculateAdjustedIncome(expensesRow.ZB);
			if (OQ(expensesRow.ZB) && MQ(identificationRow.JC))
			{
				expensesRow.CC = 1.0;
			}
			else
			{
				expensesRow.CC = expensesRow.ZB;
			}
			expensesRow.AC = homeRow.HC;
			expensesRow.BC = 0.0;
			// When AC is negative and the HDD.B(37314) flag is set, its size is capped at 15000.
			// The limit is then 2500 plus half of FR(size, 2500), and AC is raised to minus that
			// limit only when the size exceeds it. BC is set to minus ZB only on this branch;
			// otherwise it keeps the 0 set just above.
			if (expensesRow.AC < 0.0 && IR(expensesRow, HDD.B(37314)))
			{
				double num7 = 0.0 - expensesRow.AC;
				if (num7 > 15000.0)
				{
					num7 = 15000.0;
				}
				double num8 = 2500.0 + FR(num7, 2500.0) * 0.5;
				if (num7 > num8)
				{
					expensesRow.AC = 0.0 - num8;
				}
				expensesRow.BC = 0.0 - expensesRow.ZB;
			}
			// Three home amounts are OB scaled by their matching percentage columns.
			homeRow.KB = expensesRow.OB * homeRow.LB / 100.0;
			homeRow.OB = expensesRow.OB * homeRow.PB / 100.0;
			homeRow.SB = expensesRow.OB * homeRow.TB / 100.0;
			ET();
			return HDD.B(1655);
		}

		/// <summary>
		/// Sets BC, the prorated extra amount, to 0, then recomputes the CC, EC, XB, ZB and HC
		/// totals of homeRow. HC is the value FN reads back.
		/// </summary>
		private void CalculateAdjustedIncome(double netIncome)
		{
			string text = JQ(identificationRow, HDD.B(43196));
			string text2 = JQ(identificationRow, HDD.B(43205));
			homeRow.BC = 0.0;
			homeRow.AC = netIncome;
			if (!identificationRow.BE() && !identificationRow.DE() && !identificationRow.DE())
			{
				homeRow.UB = identificationRow.W + identificationRow.X + identificationRow.Y;
			}
			// Proration runs only when both dates have eight characters and the HDD.B(17209) flag
			// is set. Each date is read as a four-digit year, two-digit month and two-digit day.
			if (text.Length == 8 && text2.Length == 8 && IR(homeRow, HDD.B(17209)))
			{
				int num = -1;
				int num2 = -1;
				int num3 = -1;
				int num4 = -1;
				int num5 = -1;
				int num6 = -1;
				// A non-numeric part or an invalid date ends this block, leaving BC at 0 and DC
				// unchanged.
				try
				{
					num = Convert.ToInt32(text.Substring(0, 4));
					num2 = Convert.ToInt32(text.Substring(4, 2));
					num3 = Convert.ToInt32(text.Substring(6, 2));
					num4 = Convert.ToInt32(text2.Substring(0, 4));
					num5 = Convert.ToInt32(text2.Substring(4, 2));
					num6 = Convert.ToInt32(text2.Substring(6, 2));
					System.DateTime val = new System.DateTime(num, num2, num3);
					System.DateTime val2 = new System.DateTime(num4, num5, num6);
					System.DateTime val3 = new System.DateTime(ZJC.B, 1, 1);
					System.DateTime val4 = new System.DateTime(ZJC.B, 12, 31);
					// Only an end date before 31 December of year ZJC.B is prorated; otherwise DC
					// is set to 0.
					if (val2 < val4)
					{
						// The divisor starts as TR.YT and becomes the days between start and end
						// only when the start is after 1 January.
						int num7 = TR.YT;
						if (val > val3)
						{
							System.TimeSpan val5 = val2 - val;
							num7 = (int)val5.TotalDays;
						}
						if (val2 < val4)
						{
							System.TimeSpan val6 = val4 - val2;
							int num8 = (int)val6.TotalDays;
							// The ratio is the remaining days over the divisor. For example, a
							// start of 1 March and an end of 30 June give 121 days, 184 days
							// remain, and the ratio is about 1.52. A negative GR result is raised
							// to 0.
							double num9 = (double)num8 / (double)num7;
							homeRow.BC = GR(netIncome, num9);
							if (homeRow.BC < 0.0)
							{
								homeRow.BC = 0.0;
							}
						}
					}
					else
					{
						homeRow.DC = 0.0;
					}
				}
				catch (Exception)
				{
				}
			}
			else
			{
				homeRow.DC = 0.0;
			}
			homeRow.AC = netIncome;
			homeRow.CC = homeRow.BC + homeRow.AC;
			homeRow.EC = homeRow.CC - homeRow.DC;
			homeRow.XB = homeRow.VB + homeRow.WB;
			homeRow.ZB = homeRow.XB - homeRow.YB;
			homeRow.HC = homeRow.ZB + homeRow.EC;
		}

		/// <summary>
		/// IN returns no messages and RN writes nothing when this is false, that is, when both JC
		/// and ZB satisfy NQ.
		/// </summary>
		public override bool GN => !NQ(identificationRow.JC) || !NQ(expensesRow.ZB);

		/// <summary>
		/// All messages carry HDD.B(981167). Most checks are independent; the 43221/43260 chain and
		/// the PD chain each add at most one message.
		/// </summary>
		protected override StringCollection IN
		{
			get
			{
				StringCollection val = new StringCollection();
				if (!GN)
				{
					return val;
				}
				PR(val, JQ(identificationRow, HDD.B(43196)), JQ(identificationRow, HDD.B(43205)), IR(identificationRow, HDD.B(43210)), HDD.B(981167));
				if (JQ(identificationRow, HDD.B(43361)).Length == 0 || !ZS(JQ(identificationRow, HDD.B(43361))))
				{
					string msg = (VZB.E ? HDD.B(9856) : HDD.B(9827));
					val.Add(VZB.J(TZB.T, HDD.B(981167), msg));
				}
				// Only the first failure is reported: a missing value or a 43260 value that is not
				// six characters, then UQ, then VQ.
				if (JQ(identificationRow, HDD.B(43221)).Length == 0 || JQ(identificationRow, HDD.B(43260)).Length != 6)
				{
					val.Add(VZB.I(TZB.WB, HDD.B(981167)));
				}
				else if (!UQ(JQ(identificationRow, HDD.B(43260))))
				{
					val.Add(VZB.I(TZB.IF, HDD.B(981167)));
				}
				else if (!VQ(JQ(identificationRow, HDD.B(43260))))
				{
					val.Add(VZB.I(TZB.VF, HDD.B(981167)));
				}
				if (identificationRow.PD())
				{
					val.Add(VZB.I(TZB.JF, HDD.B(981167)));
				}
				else if (!identificationRow.Q.Equals(HDD.B(1470945)) && (LQ(expensesRow.DB) || LQ(expensesRow.EB) || LQ(expensesRow.QB) || LQ(expensesRow.RB)))
				{
					val.Add(VZB.I(TZB.NI, HDD.B(981167)));
				}
				// When present, the value must be exactly nine characters and parse as a long; an
				// eight-character value is rejected.
				string text = JQ(identificationRow, HDD.B(43410));
				if (text.Length != 0)
				{
					long result = 0L;
					if (text.Length != 9 || !long.TryParse(text, out result))
					{
						val.Add(VZB.I(TZB.IJ, HDD.B(981167)));
					}
				}
				text = JQ(identificationRow, HDD.B(43284));
				if (text.Length != 0 && (text.Length != 8 || !RR.BQ(text)))
				{
					val.Add(VZB.I(TZB.JJ, HDD.B(981167)));
				}
				// These two fields are required only when J.MC equals HDD.B(394).
				if (J.MC.Equals(HDD.B(394)))
				{
					text = JQ(identificationRow, HDD.B(43346));
					if (text.Length == 0)
					{
						val.Add(VZB.I(TZB.TK, HDD.B(981167)));
					}
					text = JQ(identificationRow, HDD.B(43249));
					if (text.Length == 0)
					{
						val.Add(VZB.I(TZB.UK, HDD.B(981167)));
					}
				}
				return val;
			}
		}

		/// <summary>
		/// Writes the format chosen when B is false.
		/// </summary>
		public override int RN(System.IO.StreamWriter A, int B, int C)
		{
			return RN(A, false, B, C);
		}

		/// <summary>
		/// Writes one field per write, each ending with character 13 only, and adds one to C per
		/// write, so the returned C counts the lines written. B chooses the alternate prefixes and
		/// the extra fields. When GN is false, C comes back unchanged and nothing is written.
		/// </summary>
		public override int RN(System.IO.StreamWriter A, bool B, int C, int D)
		{
			char c = Convert.ToChar(13);
			if (!GN)
			{
				return C;
			}
			// FN runs with J.QD set to true, and the previous value is restored after it returns.
			bool qD = J.QD;
			J.QD = true;
			FN();
			J.QD = qD;
			string text = Convert.ToString(D);
			if (!B)
			{
				A.Write(HDD.B(10319) + text + c);
			}
			else
			{
				A.Write(HDD.B(1470954) + text + c);
			}
			C++;
			if (!B)
			{
				A.Write(HDD.B(10348) + c);
			}
			else
			{
				A.Write(HDD.B(7871) + c);
			}
			C++;
			string text2 = JQ(identificationRow, HDD.B(36380)) + JQ(identificationRow, HDD.B(36387)) + JQ(identificationRow, HDD.B(36394));
			if (text2.Length != 0)
			{
				A.Write(HDD.B(10361) + text2 + c);
				C++;
			}
			A.Write(HDD.B(10376) + JQ(identificationRow, HDD.B(43361)) + c);
			C++;
			string text3 = JQ(identificationRow, HDD.B(43410));
			if (text3.Length == 9)
			{
				A.Write(HDD.B(10391) + text3 + c);
				C++;
			}
			text3 = JQ(identificationRow, HDD.B(43284));
			if (text3.Length == 8)
			{
				A.Write(HDD.B(10406) + text3 + c);
				C++;
			}
			if (B)
			{
				text3 = JQ(identificationRow, HDD.B(43346));
				if (text3.Length != 0)
				{
					A.Write(HDD.B(19011) + text3 + c);
					C++;
				}
			}
			A.Write(HDD.B(10421) + JQ(identificationRow, HDD.B(43196)) + c);
			C++;
			A.Write(HDD.B(10438) + JQ(identificationRow, HDD.B(43205)) + c);
			C++;
			// An empty name falls back to HDD.B(371), or when B is true to Q.D, HDD.B(371) and Q.C
			// joined. The name is cut to 30 characters.
			string text4 = CS(JQ(identificationRow, HDD.B(22645)));
			if (text4.Length == 0)
			{
				text4 = HDD.B(371);
				if (B)
				{
					text4 = Q.D + HDD.B(371) + Q.C;
				}
			}
			if (text4.Length > 30)
			{
				text4 = text4.Substring(0, 30);
			}
			A.Write(HDD.B(10455) + text4 + c);
			C++;
			text3 = DS(JQ(identificationRow, HDD.B(43221)));
			text4 = JQ(identificationRow, HDD.B(43260));
			if (text3.Length != 0 && text4.Length == 6)
			{
				if (text3.Length > 30)
				{
					text3 = text3.Substring(0, 30);
				}
				// Only when B is false is the six-character 43260 value appended after a
				// separator.
				A.Write(HDD.B(6922) + text3 + ((!B) ? (HDD.B(1544) + text4) : "") + c);
				C++;
			}
			if (B)
			{
				text3 = JQ(identificationRow, HDD.B(43249));
				string text5 = ES(JQ(identificationRow, HDD.B(43238)));
				if (text5.Length > 30)
				{
					text5 = text5.Substring(0, 30);
				}
				A.Write(HDD.B(19075) + text5 + HDD.B(1544) + text3 + HDD.B(1544) + text4 + c);
				C++;
			}
			if (identificationRow.Q.Equals(HDD.B(1470945)))
			{
				A.Write(HDD.B(1470981) + c);
			}
			else
			{
				A.Write(HDD.B(1471002) + c);
			}
			C++;
			A.Write(HDD.B(1471023) + c);
			C++;
			if (IR(identificationRow, HDD.B(43210)))
			{
				A.Write(HDD.B(10519) + c);
				C++;
			}
			// AB is written as AB × 100, rounded and padded on the left with HDD.B(434) to four
			// characters: 62.5 becomes 6250, and 5 becomes 500 plus one pad. A value of 100 is
			// excluded, and a result longer than four characters is not written.
			if (!identificationRow.JE() && LQ(identificationRow.AB) && !PQ(identificationRow.AB, 100.0))
			{
				int num = (int)Math.Round(identificationRow.AB * 100.0);
				string text6 = Convert.ToString(num);
				while (text6.Length < 4)
				{
					text6 = HDD.B(434) + text6;
				}
				if (text6.Length == 4)
				{
					A.Write(HDD.B(10540) + text6 + c);
					C++;
				}
			}
			if (B)
			{
				int num2 = (int)identificationRow.O;
				if (num2 != 0)
				{
					A.Write(HDD.B(1471044) + Convert.ToString(num2) + c);
					C++;
				}
				num2 = (int)identificationRow.P;
				if (num2 != 0)
				{
					A.Write(HDD.B(1471065) + Convert.ToString(num2) + c);
					C++;
				}
			}
			if (!B)
			{
				A.Write(HDD.B(10565) + c);
			}
			else
			{
				A.Write(HDD.B(7054) + c);
			}
			C++;
			// A value whose whole part is 0 is skipped when B is false. When B is true, it is
			// skipped only if it lies within ±0.02. So 0.5 is skipped when B is false but written
			// as 50 when B is true, because that format multiplies by 100 after rounding to two
			// places.
			for (int i = 0; i < LineMap.GetLength(0); i++)
			{
				string text7;
				System.Data.DataRow val;
				string rowKey = LineMap[i, 2];
				if (rowKey == HDD.B(483))
				{
					val = identificationRow;
				}
				else if (rowKey == HDD.B(486))
				{
					val = expensesRow;
				}
				else if (rowKey == HDD.B(7101))
				{
					val = assetsRow;
				}
				else
				{
					val = homeRow;
				}
				double num3 = JR(val[LineMap[i, 1]]);
				if ((int)num3 == 0 && (!B || (num3 <= 0.02 && num3 >= -0.02)))
				{
					continue;
				}
				num3 = System.Math.Round(num3, 2);
				if (B)
				{
					num3 *= 100.0;
				}
				text7 = Convert.ToString((int)num3);
				A.Write(HDD.B(9336) + LineMap[i, 0] + HDD.B(1544) + text7 + c);
				C++;
			}
			return C;
		}

		/// <summary>
		/// Builds one string from fields padded by AS to fixed widths (6, 30, 30, 6, 9, 4, 8, 15),
		/// then three blank 30-character pairs, then the figure pairs from LineMap. It reads stored
		/// values, so FN's results must already be in the rows.
		/// </summary>
		public override string SN()
		{
			string text = HDD.B(18862);
			text += HDD.B(8849);
			text = ((!identificationRow.Q.Equals(HDD.B(1470945))) ? (text + HDD.B(483)) : (text + HDD.B(486)));
			text = text + AS(JQ(identificationRow, HDD.B(43361)), 6, '0') + Q.B;
			text += AS(CS(JQ(identificationRow, HDD.B(22645))), 30);
			text += AS(DS(JQ(identificationRow, HDD.B(43221))), 30);
			text += AS(JQ(identificationRow, HDD.B(43260)), 6, ' ');
			text = text + JQ(identificationRow, HDD.B(43196)) + JQ(identificationRow, HDD.B(43205));
			text += AS(JQ(identificationRow, HDD.B(43410)), 9, '0');
			string text2 = HDD.B(8880);
			// Uses the default HDD.B(8880) unless JE() is false and AB passes LQ and differs from
			// 100; then AB × 100 rounded is used, padded to four characters.
			if (!identificationRow.JE() && LQ(identificationRow.AB) && !PQ(identificationRow.AB, 100.0))
			{
				int num = (int)Math.Round(identificationRow.AB * 100.0);
				text2 = Convert.ToString(num);
			}
			text += AS(text2, 4, '0');
			text += AS(JQ(identificationRow, HDD.B(43284)), 8, '0');
			text = ((!IR(identificationRow, HDD.B(17220))) ? (text + HDD.B(486)) : (text + HDD.B(483)));
			string text3 = JQ(identificationRow, HDD.B(36380)) + JQ(identificationRow, HDD.B(36387)) + JQ(identificationRow, HDD.B(36394));
			text += AS(text3, 15);
			for (int i = 0; i < 3; i++)
			{
				text += AS(HDD.B(371), 30);
				text += AS(HDD.B(371), 30);
				text = text + HDD.B(7067) + HDD.B(8854);
			}
			// flag puts the HDD.B(368) separator before every written pair except the first. A
			// value that fails LQ, or whose rounded whole part is 0, is skipped. The whole part is
			// written without its sign, and HDD.B(8834) marks a negative; for example, -45.7
			// becomes the marker followed by 45.
			bool flag = true;
			for (int j = 0; j < LineMap.GetLength(0); j++)
			{
				System.Data.DataRow val;
				string rowKey = LineMap[j, 2];
				if (rowKey == HDD.B(483))
				{
					val = identificationRow;
				}
				else if (rowKey == HDD.B(486))
				{
					val = expensesRow;
				}
				else if (rowKey == HDD.B(7101))
				{
					val = assetsRow;
				}
				else
				{
					val = homeRow;
				}
				double num2 = JR(val[LineMap[j, 1]]);
				if (!LQ(num2))
				{
					continue;
				}
				num2 = System.Math.Round(num2, 2);
				if ((int)num2 != 0)
				{
					if (!flag)
					{
						text += HDD.B(368);
					}
					else
					{
						flag = false;
					}
					string text4 = Convert.ToString((int)System.Math.Abs(num2));
					text = text + LineMap[j, 0] + ((num2 < 0.0) ? HDD.B(8834) : "") + text4;
				}
			}
			text += HDD.B(8916);
			return text;
		}

		/// <summary>
		/// Fills A through the setter classes from identification fields, leaving out empty or
		/// wrong-length ones. It then gives A a new financial section, reads that section back as
		/// an XmlDocument, and appends one element per LineMap figure. The result of SS is stored
		/// back into A.
		/// </summary>
		public void YY(ZenleRex.TaxEngine.MRQXML.TP1DDeclarationFormulaire_TP1DFederales A, byte B)
		{
			MHD.B(A, B);
			LHD.B(A, true);
			KHD.B(A, HDD.B(18862));
			uint result = 0u;
			if (uint.TryParse(JQ(identificationRow, HDD.B(43361)), out result))
			{
				JHD.B(A, result);
			}
			string text = JQ(identificationRow, HDD.B(22645));
			if (text.Length != 0)
			{
				IHD.B(A, text);
			}
			text = DS(JQ(identificationRow, HDD.B(43221)));
			if (text.Length != 0)
			{
				if (text.Length > 30)
				{
					text = text.Substring(0, 30);
				}
				HHD.B(A, text);
			}
			string text2 = JQ(identificationRow, HDD.B(43249));
			text = ES(JQ(identificationRow, HDD.B(43238)));
			if (text.Length > 30)
			{
				text = text.Substring(0, 30);
			}
			GHD.B(A, text);
			FHD.B(A, OS(text2));
			text = JQ(identificationRow, HDD.B(43260));
			if (text.Length == 6)
			{
				EHD.B(A, text);
			}
			DHD.B(A, PS(JQ(identificationRow, HDD.B(43196))));
			CHD.B(A, PS(JQ(identificationRow, HDD.B(43205))));
			if (identificationRow.Q.Equals(HDD.B(1470945)))
			{
				BHD.B(A, HDD.B(486));
			}
			else
			{
				BHD.B(A, HDD.B(483));
			}
			text = JQ(identificationRow, HDD.B(43410));
			if (text.Length != 0)
			{
				long result2 = 0L;
				if (text.Length == 9 && long.TryParse(text, out result2))
				{
					RDEB.B(A, text);
				}
			}
			text = JQ(identificationRow, HDD.B(43284));
			if (text.Length == 8)
			{
				AHD.B(A, text);
			}
			// Unlike RN and SN, this does not leave out an AB of 100; AB is formatted with
			// HDD.B(9385).
			if (!identificationRow.JE() && LQ(identificationRow.AB))
			{
				YGD.B(A, string.Format(HDD.B(9385), (object)identificationRow.AB));
				ZGD.B(A, true);
			}
			if (IR(identificationRow, HDD.B(43210)))
			{
				XGD.B(A, HDD.B(483));
			}
			text = JQ(identificationRow, HDD.B(17422));
			if (text.Length == 16)
			{
				WGD.B(A, text);
			}
			ZenleRex.TaxEngine.MRQXML.TP1DDeclarationFormulaire_TP1DFederalesInformations_financieres val = VGD.B();
			TGD.B(A, val);
			System.Xml.XmlDocument val2 = TS(US((object)UGD.B(A)));
			System.Xml.XmlElement documentElement = val2.DocumentElement;
			// Each element is named HDD.B(17429) followed by the output code. Values within ±0.02
			// are skipped, and the rest are written unrounded through HDD.B(9385).
			for (int i = 0; i < LineMap.GetLength(0); i++)
			{
				System.Data.DataRow val3;
				string rowKey = LineMap[i, 2];
				if (rowKey == HDD.B(483))
				{
					val3 = identificationRow;
				}
				else if (rowKey == HDD.B(486))
				{
					val3 = expensesRow;
				}
				else if (rowKey == HDD.B(7101))
				{
					val3 = assetsRow;
				}
				else
				{
					val3 = homeRow;
				}
				double num = JR(val3[LineMap[i, 1]]);
				if (num <= 0.02 && num >= -0.02)
				{
					continue;
				}
				System.Xml.XmlElement val4 = val2.CreateElement(HDD.B(17429) + LineMap[i, 0]);
				val4.InnerText = string.Format(HDD.B(9385), (object)num);
				documentElement.AppendChild(val4);
			}
			TGD.B(A, SS(val2, new System.Xml.Serialization.XmlSerializer(typeof(ZenleRex.TaxEngine.MRQXML.TP1DDeclarationFormulaire_TP1DFederalesInformations_financieres))) as ZenleRex.TaxEngine.MRQXML.TP1DDeclarationFormulaire_TP1DFederalesInformations_financieres);
		}
	}
}
