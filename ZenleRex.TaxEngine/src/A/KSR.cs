/*
 * Computes and exports one indexed instance of a five-part form whose parts sit at the same row
 * index of the T2042P1 to T2042P5 tables. XP recalculates in a fixed order: it checks the dates,
 * nets the paired amounts, works out per-class amounts for six part 3 lines, then part 5 totals,
 * then the part 2 and part 4 results that depend on them. TE, AP and TSS each read those results
 * and walk the shared financialLines table to emit the nonzero amounts in three output shapes. BP
 * validates identifying fields. The static HAS and UAS copy the form into the return from JIR.VS
 * or blank it.
 */
using System;
using System.Data;
using System.Collections.Specialized;
using System.Xml;
using System.Xml.Serialization;

namespace A
{
	public class KSR : CFR
	{
		/// <summary>
		/// Class codes that XP accepts on a part 3 line. A line whose class equals none of these
		/// gets no additions, dispositions or rate written.
		/// </summary>
		private static double[] capitalCostClasses;
		/// <summary>
		/// The five typed rows are fetched once in the constructor with "as", so any of them is
		/// null if the row at that index has another type.
		/// </summary>
		private ZenleRex.TaxEngine.TaxDataRep.WVS part1Row;
		private ZenleRex.TaxEngine.TaxDataRep.LVS part2Row;
		private ZenleRex.TaxEngine.TaxDataRep.XVS part3Row;
		private ZenleRex.TaxEngine.TaxDataRep.YVS part4Row;
		private ZenleRex.TaxEngine.TaxDataRep.CVS part5Row;
		/// <summary>
		/// Row position shared by all five tables. SetValue and GetValue pass it to UHI and FJI.
		/// </summary>
		private int rowIndex;
		/// <summary>
		/// Each row holds an output line code in column 0, a source column name in column 1, and a
		/// part selector in column 2. The selector picks part1Row, part2Row or part3Row, or
		/// part4Row for anything else. TE, AP and TSS all read this table in order.
		/// </summary>
		private static string[,] financialLines;

		static KSR()
		{
			capitalCostClasses = new double[]
			{
				1, 2, 3, 4, 5, 6, 7, 8, 9, 10, 10.1, 11, 12, 13, 14, 14.1, 14.11, 16, 17, 18, 20, 21, 22, 23, 25, 26,
				27, 28, 29, 30, 31, 32, 33, 34, 35, 37, 38, 39, 40, 41, 42, 43, 43.1, 43.2, 44, 45, 46, 50, 52, 53, 54, 55
			};

			// The selector strings are compared by value in TE, AP and TSS, so the same UUR.R
			// indexes must be used there.
			string part1 = UUR.R(498);
			string part2 = UUR.R(501);
			string part3 = UUR.R(504);
			string part4 = UUR.R(1896);

			financialLines = new string[,]
			{
				{ UUR.R(420458), UUR.R(420467), part1 },
				{ UUR.R(420478), UUR.R(420487), part1 },
				{ UUR.R(420498), UUR.R(420507), part1 },
				{ UUR.R(420518), UUR.R(420527), part1 },
				{ UUR.R(420538), UUR.R(420547), part1 },
				{ UUR.R(420558), UUR.R(420567), part1 },
				{ UUR.R(420578), UUR.R(420587), part1 },
				{ UUR.R(420598), UUR.R(420607), part1 },
				{ UUR.R(420618), UUR.R(420627), part1 },
				{ UUR.R(420638), UUR.R(420647), part1 },
				{ UUR.R(420658), UUR.R(420667), part1 },
				{ UUR.R(420678), UUR.R(420687), part1 },
				{ UUR.R(420698), UUR.R(420707), part1 },
				{ UUR.R(420718), UUR.R(420727), part1 },
				{ UUR.R(420738), UUR.R(420747), part1 },
				{ UUR.R(420758), UUR.R(420767), part1 },
				{ UUR.R(420778), UUR.R(420787), part1 },
				{ UUR.R(420798), UUR.R(420807), part1 },
				{ UUR.R(420818), UUR.R(420827), part1 },
				{ UUR.R(420838), UUR.R(420847), part1 },
				{ UUR.R(420858), UUR.R(420867), part1 },
				{ UUR.R(420878), UUR.R(420887), part1 },
				{ UUR.R(420898), UUR.R(420907), part1 },
				{ UUR.R(420918), UUR.R(420927), part1 },
				{ UUR.R(420938), UUR.R(420947), part1 },
				{ UUR.R(420958), UUR.R(420967), part1 },
				{ UUR.R(418224), UUR.R(418233), part1 },
				{ UUR.R(420978), UUR.R(420987), part1 },
				{ UUR.R(418304), UUR.R(418313), part1 },
				{ UUR.R(420998), UUR.R(421007), part1 },
				{ UUR.R(418324), UUR.R(418333), part1 },
				{ UUR.R(418464), UUR.R(418473), part1 },
				{ UUR.R(413514), UUR.R(421018), part1 },
				{ UUR.R(418531), UUR.R(418540), part2 },
				{ UUR.R(418551), UUR.R(418560), part2 },
				{ UUR.R(418571), UUR.R(418580), part2 },
				{ UUR.R(421031), UUR.R(421040), part2 },
				{ UUR.R(421051), UUR.R(421060), part2 },
				{ UUR.R(421071), UUR.R(421080), part2 },
				{ UUR.R(418611), UUR.R(418620), part2 },
				{ UUR.R(419144), UUR.R(419153), part2 },
				{ UUR.R(418651), UUR.R(418660), part2 },
				{ UUR.R(419204), UUR.R(419213), part2 },
				{ UUR.R(419224), UUR.R(419233), part2 },
				{ UUR.R(421091), UUR.R(421100), part2 },
				{ UUR.R(419244), UUR.R(419253), part2 },
				{ UUR.R(418671), UUR.R(418680), part2 },
				{ UUR.R(418711), UUR.R(418720), part2 },
				{ UUR.R(421111), UUR.R(421120), part2 },
				{ UUR.R(419264), UUR.R(419273), part2 },
				{ UUR.R(419284), UUR.R(419293), part2 },
				{ UUR.R(419324), UUR.R(419333), part2 },
				{ UUR.R(419344), UUR.R(419353), part2 },
				{ UUR.R(419364), UUR.R(419373), part2 },
				{ UUR.R(419384), UUR.R(419393), part2 },
				{ UUR.R(421131), UUR.R(421140), part2 },
				{ UUR.R(419424), UUR.R(419433), part2 },
				{ UUR.R(419444), UUR.R(419453), part2 },
				{ UUR.R(419624), UUR.R(419633), part2 },
				{ UUR.R(419644), UUR.R(419653), part2 },
				{ UUR.R(421151), UUR.R(421160), part2 },
				{ UUR.R(419604), UUR.R(419613), part2 },
				{ UUR.R(421171), UUR.R(421180), part2 },
				{ UUR.R(13684), UUR.R(421191), part2 },
				{ UUR.R(419924), UUR.R(419933), part2 },
				{ UUR.R(419944), UUR.R(419953), part2 },
				{ UUR.R(419995), UUR.R(420004), part2 },
				{ UUR.R(421204), UUR.R(405682), part2 },
				{ UUR.R(8142), UUR.R(405638), part2 },
				{ UUR.R(13702), UUR.R(420015), part2 },
				{ UUR.R(421213), UUR.R(421222), part2 },
				{ UUR.R(421233), UUR.R(421242), part3 },
				{ UUR.R(421253), UUR.R(421262), part3 },
				{ UUR.R(421273), UUR.R(421282), part3 },
				{ UUR.R(420028), UUR.R(420037), part4 },
				{ UUR.R(420048), UUR.R(420057), part4 },
				{ UUR.R(420068), UUR.R(420077), part4 },
				{ UUR.R(420088), UUR.R(420097), part4 },
				{ UUR.R(420108), UUR.R(420117), part4 },
				{ UUR.R(420128), UUR.R(420137), part4 },
				{ UUR.R(420148), UUR.R(420157), part4 }
			};
		}

		/// <summary>
		/// Binds the instance to one form copy. The same index is used on all five tables, so the
		/// tables must stay row-aligned.
		/// </summary>
		public KSR(VIR returnData, int index) : base(returnData)
		{
			part1Row = returnData.OR.T2042P1.Rows[index] as ZenleRex.TaxEngine.TaxDataRep.WVS;
			part2Row = returnData.OR.T2042P2.Rows[index] as ZenleRex.TaxEngine.TaxDataRep.LVS;
			part3Row = returnData.OR.T2042P3.Rows[index] as ZenleRex.TaxEngine.TaxDataRep.XVS;
			part4Row = returnData.OR.T2042P4.Rows[index] as ZenleRex.TaxEngine.TaxDataRep.YVS;
			part5Row = returnData.OR.T2042P5.Rows[index] as ZenleRex.TaxEngine.TaxDataRep.CVS;
			rowIndex = index;
		}

		private void SetValue(string table, string column, double value)
		{
			UHI(table, column, rowIndex, value);
		}

		private double GetValue(string table, string column)
		{
			return FJI(table, column, rowIndex);
		}

		private double ToDouble(object value)
		{
			try
			{
				return Convert.ToDouble(value);
			}
			catch (Exception)
			{
				return 0;
			}
		}

		/// <summary>
		/// Only the class code matters here; amount is not read. The code is truncated to int
		/// before the test, so 14.1 and 14.11 become 14 and are excluded just like class 14.
		/// </summary>
		private bool AppliesHalfYearRule(int line, double amount)
		{
			int ccaClass = (int)ToDouble(part3Row[UUR.R(416335) + line]);
			if ((ccaClass >= 12 && ccaClass <= 14) || ccaClass == 27 || ccaClass == 34)
				return false;

			return true;
		}

		/// <summary>
		/// Fractional classes are tested first because the int switch below truncates them. Without
		/// this, 14.1 would fall into case 14 and return 100 instead of 5, and 43.2 would return 30
		/// instead of 50.
		/// </summary>
		private double GetCcaRate(double ccaClass)
		{
			if (JJI(ccaClass, 10.1) || JJI(ccaClass, 43.1))
				return 30;
			else if (JJI(ccaClass, 43.2))
				return 50;
			else if (JJI(ccaClass, 14.1))
				return 5;
			else if (JJI(ccaClass, 14.11))
				return 7;

			// Unlisted codes, such as 15 or 0, reach default and get rate 0. Their maximum in XP
			// is then 0.
			switch ((int)ccaClass)
			{
				case 1:
					return 4;
				case 2:
				case 4:
					return 6;
				case 3:
				case 26:
					return 5;
				case 5:
				case 6:
					return 10;
				case 7:
					return 15;
				case 8:
					return 20;
				case 9:
				case 39:
				case 41:
				case 44:
					return 25;
				case 10:
				case 28:
				case 38:
				case 40:
				case 43:
				case 46:
				case 54:
					return 30;
				case 11:
					return 35;
				case 12:
				case 13:
				case 14:
				case 23:
				case 25:
				case 27:
				case 34:
				case 52:
					return 100;
				case 16:
					return 40;
				case 17:
					return 8;
				case 18:
					return 60;
				case 20:
					return 20;
				case 21:
				case 22:
				case 29:
				case 53:
					return 50;
				case 30:
				case 55:
					return 40;
				case 31:
					return 5;
				case 32:
					return 10;
				case 42:
					return 12;
				case 33:
				case 37:
					return 15;
				case 35:
					return 7;
				case 45:
					return 45;
				case 50:
					return 55;
				default:
					return 0;
			}
		}

		/// <summary>
		/// Collects amounts from four part 2 slots and two part 3 slots whose class field equals
		/// ccaClass exactly. Two slots with the same class both add. For example, 5000 in a slot
		/// tagged 8 and 2000 in another slot tagged 8 give 7000 for the line holding class 8.
		/// </summary>
		private void ComputeClassAdditions(double ccaClass, int line)
		{
			double total = 0;
			if (part2Row.QS == ccaClass)
				total += part2Row.AU;
			if (part2Row.WS == ccaClass)
				total += part2Row.KU;
			if (part2Row.LS == ccaClass)
				total += part2Row.JU;
			if (part2Row.XS == ccaClass)
				total += part2Row.HU;
			if (part3Row.A == ccaClass)
				total += part3Row.L;
			if (part3Row.K == ccaClass)
				total += part3Row.C;

			// Writes the full total to the additions column, built as prefix plus line number.
			SetValue(UUR.R(30127), UUR.R(416325) + line, total);
			// The second pass counts only slots where the paired check method returns false and
			// NHI of the paired flag column is true. The result goes to a suffixed column that XP
			// later reads as acceleratedAdditions.
			total = 0;
			if (part2Row.QS == ccaClass)
				if (!part2Row.EG())
					if (NHI(part2Row.GU))
						total += part2Row.AU;
			if (part2Row.WS == ccaClass)
				if (!part2Row.IT())
					if (NHI(part2Row.TU))
						total += part2Row.KU;
			if (part2Row.LS == ccaClass)
				if (!part2Row.RT())
					if (NHI(part2Row.MU))
						total += part2Row.JU;
			if (part2Row.XS == ccaClass)
				if (!part2Row.JT())
					if (NHI(part2Row.OU))
						total += part2Row.HU;
			if (part3Row.A == ccaClass)
				if (!part3Row.SJ())
					if (NHI(part3Row.V))
						total += part3Row.L;
			if (part3Row.K == ccaClass)
				if (!part3Row.RJ())
					if (NHI(part3Row.Z))
						total += part3Row.C;
			part3Row[UUR.R(416330) + line + UUR.R(405742)] = total;
		}

		/// <summary>
		/// Sums four part 3 disposal slots by exact class match and writes the total to the column
		/// that XP reads back as dispositions for that line.
		/// </summary>
		private void ComputeClassDispositions(double ccaClass, int line)
		{
			double total = 0;
			if (part3Row.B == ccaClass)
				total += part3Row.KI;
			if (part3Row.P == ccaClass)
				total += part3Row.JI;
			if (part3Row.GI == ccaClass)
				total += part3Row.YI;
			if (part3Row.TI == ccaClass)
				total += part3Row.CI;

			SetValue(UUR.R(30127), UUR.R(416330) + line, total);
		}

		/// <summary>
		/// Must run after part2Row.KS is set, because MI takes KS floored at 0. NI is then the
		/// smaller of TI and MI, and it flows back to part2Row.JS. For example, TI 8000 and KS 5000
		/// give NI 5000, while KS -300 gives MI 0, so NI is 0 whenever TI is at least 0.
		/// </summary>
		private void ComputeInventoryAdjustment()
		{
			part4Row.AI = part4Row.D + part4Row.B + part4Row.P + part4Row.E + part4Row.FI + part4Row.II + part4Row.UI;
			part4Row.JI = part4Row.AI - part4Row.KI;
			part4Row.TI = part4Row.JI + part4Row.HI + part4Row.GI;
			if (part2Row.KS < 0)
				part4Row.MI = 0;
			else part4Row.MI = part2Row.KS;

			part4Row.OI = RHI(part4Row.TI, part4Row.MI);
			if (part4Row.TI < part4Row.MI)
				part4Row.NI = part4Row.TI;
			else part4Row.NI = part4Row.MI;

			part2Row.JS = part4Row.NI;
		}

		/// <summary>
		/// Full recalculation of the form. Steps depend on earlier outputs, so their order matters:
		/// part 3 totals feed part2Row.VI, ComputePart5 feeds part2Row.GI before the CI sum, and
		/// ComputeAdditionalIncome fills part4Row.BS before GS reads it.
		/// </summary>
		public override string XP()
		{
			// part5Row is not part of this check, although ComputePart5 uses it later.
			if (part1Row == null || part2Row == null || part3Row == null || part4Row == null)
				return UUR.R(6938);

			// The identifier U is reset from FI.U only when MU() reports it or K is empty. K is
			// then rebuilt every run from FI.R and FI.A.
			if (part1Row.MU() || part1Row.K.Length == 0)
			{
				part1Row.U = 0;
				part1Row.U = FI.U;
			}

			part1Row.K = FI.R + UUR.R(224) + FI.A;

			// An 8-character date must start with the four characters of UUR.R(419). Other
			// non-empty lengths are rejected as invalid, and an empty date passes. On either error
			// the field is cleared and the method returns an empty string before any calculation.
			string startDate = IJI(part1Row, UUR.R(17497));
			if (startDate.Length == 8)
			{
				if (!startDate.Substring(0, 4).Equals(UUR.R(419)))
				{
					C.KJ(QAU.R, WAU.FromDateYearError, UUR.R(420263) + rowIndex + UUR.R(2289));
					part1Row.T = "";
					return "";
				}
			}
			else if (startDate.Length != 0)
			{
				C.UJ(QAU.R, WAU.DateNotValid);
				part1Row.T = "";
				return "";
			}

			string endDate = IJI(part1Row, UUR.R(17523));
			if (endDate.Length == 8)
			{
				if (!endDate.Substring(0, 4).Equals(UUR.R(419)))
				{
					C.KJ(QAU.R, WAU.FiscalYearEndError, UUR.R(420263) + rowIndex + UUR.R(2289));
					part1Row.M = "";
					return "";
				}
			}
			else if (endDate.Length != 0)
			{
				C.UJ(QAU.R, WAU.DateNotValid);
				part1Row.M = "";
				return "";
			}

			// Each slot amount is RHI applied to a pair of input columns. WU then totals the four
			// slots. ComputeClassAdditions later reads these slot amounts by class.
			part2Row.AU = RHI(part2Row.BS, part2Row.IU);
			part2Row.KU = RHI(part2Row.PS, part2Row.SU);
			part2Row.JU = RHI(part2Row.ES, part2Row.UU);
			part2Row.HU = RHI(part2Row.FU, part2Row.RU);
			part2Row.WU = part2Row.AU + part2Row.KU + part2Row.JU + part2Row.HU;

			part3Row.L = RHI(part3Row.O, part3Row.Q);
			part3Row.C = RHI(part3Row.N, part3Row.W);
			part3Row.D = part3Row.L + part3Row.C;
			part3Row.KI = RHI(part3Row.II, part3Row.RI);
			part3Row.JI = RHI(part3Row.UI, part3Row.AI);
			part3Row.HI = part3Row.KI + part3Row.JI;
			part3Row.YI = RHI(part3Row.NI, part3Row.WI);
			part3Row.CI = RHI(part3Row.QI, part3Row.XI);
			part3Row.VI = part3Row.YI + part3Row.CI;

			// Marks which class codes have already been processed. Only the first line naming a
			// class gets its additions, dispositions and rate written. A later line with the same
			// class keeps whatever those columns held before.
			bool[] classSeen = new bool[capitalCostClasses.Length];
			for (int i = 0; i < capitalCostClasses.Length; i++)
				classSeen[i] = false;

			for (int line = 1; line < 7; line++)
			{
				// UJI gates the line on its class value. The inner loop can match at most one
				// entry, because the codes in capitalCostClasses are distinct.
				double ccaClass = GetValue(UUR.R(30127), UUR.R(416335) + line);
				if (UJI(ccaClass))
				{
					for (int k = 0; k < capitalCostClasses.Length; k++)
					{
						if (!classSeen[k] && ccaClass == capitalCostClasses[k])
						{
							classSeen[k] = true;
							ComputeClassAdditions(ccaClass, line);
							ComputeClassDispositions(ccaClass, line);
							SetValue(UUR.R(30127), UUR.R(416340) + line, GetCcaRate(ccaClass));
						}
					}
				}
			}

			// This call is made with the part 3 table name once all the class lines have been
			// written and before the per-line balances are computed.
			C.WR(UUR.R(30127));
			for (int line = 1; line <= 6; line++)
			{
				double openingBalance = ToDouble(part3Row[UUR.R(416345) + line]);
				double additions = ToDouble(part3Row[UUR.R(416325) + line]);
				double acceleratedAdditions = ToDouble(part3Row[UUR.R(416330) + line + UUR.R(405742)]);
				double dispositions = ToDouble(part3Row[UUR.R(416330) + line]);

				// For example, opening 10000, additions 4000 and dispositions 1000 give balance
				// 13000. netAccelerated is 1000 - 4000 + acceleratedAdditions, floored at 0.
				double balance = openingBalance + additions - dispositions;
				double netAccelerated = dispositions - additions + acceleratedAdditions;

				if (netAccelerated < 0)
					netAccelerated = 0;

				part3Row[UUR.R(416350) + line] = balance;
				part3Row[UUR.R(416355) + line + UUR.R(405742)] = netAccelerated;
				// The default factor is 0.5. Classes 43.1 and 54 use 7/3, 55 uses 1.5, and 43.2
				// and 53 use 1. AHI combines the factor with RHI of acceleratedAdditions and
				// netAccelerated.
				double factor = 0.5;
				double ccaClass = ToDouble(part3Row[UUR.R(416335) + line]);

				if (JJI(ccaClass, 43.1) || JJI(ccaClass, 54))
					factor = 2.3333333333333335;

				if (JJI(ccaClass, 55))
					factor = 1.5;
				else if (JJI(ccaClass, 43.2) || JJI(ccaClass, 53))
					factor = 1;

				double acceleratedAdjustment = AHI(RHI(acceleratedAdditions, netAccelerated), factor);
				part3Row[UUR.R(416340) + line + UUR.R(405742)] = acceleratedAdjustment;

				// Half of RHI(additions, dispositions + acceleratedAdditions) is taken, except for
				// the classes excluded in AppliesHalfYearRule.
				double netAdditions = RHI(additions, dispositions + acceleratedAdditions);
				double halfYearAdjustment = 0;

				if (AppliesHalfYearRule(line, netAdditions))
					halfYearAdjustment = netAdditions / 2;

				part3Row[UUR.R(416360) + line] = halfYearAdjustment;
				part3Row[UUR.R(416355) + line] = RHI(balance + acceleratedAdjustment, halfYearAdjustment);
				// The maximum is the adjusted base times the line rate as a percentage. For
				// example, a base of 10000 at rate 30 gives 3000.
				double maximumCca = ToDouble(part3Row[UUR.R(416355) + line]) * ToDouble(part3Row[UUR.R(416340) + line]) / 100;

				// When the flag column tests false, the claim column is set to the maximum. C.IA
				// is forced true only around that write and then restored.
				if (!NHI(part3Row, UUR.R(416365)))
				{
					bool savedFlag = C.IA;
					C.IA = true;

					if (!JJI(part3Row[UUR.R(416378) + line], maximumCca))
						part3Row[UUR.R(416378) + line] = maximumCca;
					C.IA = savedFlag;
				}

				// The claim never stays above the maximum. The closing column is then the balance
				// minus the final claim.
				if (maximumCca < ToDouble(part3Row[UUR.R(416378) + line]))
					part3Row[UUR.R(416378) + line] = maximumCca;

				part3Row[UUR.R(416383) + line] = ToDouble(part3Row[UUR.R(416350) + line]) - ToDouble(part3Row[UUR.R(416378) + line]);
			}

			// The total uses the stored claim columns read through GetValue, so it reflects the
			// capping done above.
			double totalCca = 0;
			for (int line = 1; line < 7; line++)
				totalCca += GetValue(UUR.R(30127), UUR.R(416378) + line);

			part3Row.ES = totalCca;
			part3Row.DA = part3Row.YA * part3Row.VA / 100;
			part3Row.BA = part3Row.CA * part3Row.ZA / 100;
			part3Row.FK = part3Row.DA + part3Row.BA;
			part2Row.VI = part3Row.FK + part3Row.ES;
			part4Row.Z = part4Row.Q + part4Row.L + part4Row.V;
			part2Row.AS = part4Row.Z;

			// Sum of the part 1 income columns. It is copied into II.PS before ComputePart5 runs.
			part1Row.UU = part1Row.YI + part1Row.CI + part1Row.VI + part1Row.ZI + part1Row.DI + part1Row.BI + part1Row.PI + part1Row.EI + part1Row.FS + part1Row.IS + part1Row.SS + part1Row.RS + part1Row.AS + part1Row.KS + part1Row.JS + part1Row.HS + part1Row.GS + part1Row.TS + part1Row.MS + part1Row.OS + part1Row.QS + part1Row.WS + part1Row.LS + part1Row.XS + part1Row.YS + part1Row.CS + part1Row.VS + part1Row.ZS + part1Row.BS + part1Row.PS + part1Row.ES + part1Row.FU;
			II.PS = part1Row.UU;
			// Must precede the CI sum below, because ComputePart5 writes part2Row.GI, which CI
			// includes.
			ComputePart5();

			part2Row.YI = part2Row.QI + part2Row.XI;
			part2Row.CI = part2Row.K + part2Row.T + part2Row.M + part2Row.O + part2Row.N + part2Row.Q + part2Row.W + part2Row.L + part2Row.C + part2Row.V + part2Row.Z + part2Row.D + part2Row.B + part2Row.P + part2Row.E + part2Row.FI + part2Row.II + part2Row.UI + part2Row.RI + part2Row.AI + part2Row.KI + part2Row.JI + part2Row.HI + part2Row.GI + part2Row.TI + part2Row.MI + part2Row.OI + part2Row.YI;
			part2Row.ZI = part2Row.CI + part2Row.VI;
			part2Row.DI = part1Row.UU - part2Row.ZI;

			// The truncation means any DI strictly between -1 and 1 maps to 1. For example, 0.7
			// gives BI 1, and 2500.4 gives BI 2500.4.
			if ((int)part2Row.DI == 0)
				part2Row.BI = 1;
			else part2Row.BI = part2Row.DI;

			part2Row.FS = part2Row.DI + part2Row.PI + part2Row.EI;

			// When AJI(GI) holds, the full FS is kept. Otherwise FS is scaled by GI as a
			// percentage, so FS 10000 with GI 50 gives IS 5000.
			if (AJI(part1Row.GI))
				part2Row.IS = part2Row.FS;
			else
				part2Row.IS = part2Row.FS * part1Row.GI / 100;

			part2Row.RS = part2Row.IS + part2Row.SS;
			part2Row.KS = part2Row.RS - part2Row.AS;
			// KS must already hold RS - AS here, because ComputeInventoryAdjustment reads it and
			// sets the JS that HS subtracts.
			ComputeInventoryAdjustment();
			part2Row.HS = part2Row.KS - part2Row.JS;
			// RU becomes 1 only when RJI(HS) and KJI(UU) both hold. Otherwise it mirrors UU.
			if (RJI(part2Row.HS))
			{
				if (KJI(part1Row.UU))
					part1Row.RU = 1;
				else part1Row.RU = part1Row.UU;
			}
			else part1Row.RU = part1Row.UU;

			// This call sets part4Row.BS, which the next block reads as GS.
			ComputeAdditionalIncome(part2Row.HS);

			if (KJI(part2Row.HS))
			{
				if (RJI(part1Row.UU))
					part2Row.MS = 1;
				else
					part2Row.MS = part2Row.HS;
			}
			else
				part2Row.MS = part2Row.HS;

			part2Row.GS = part4Row.BS;
			part2Row.TS = 0;
			// TS stays 0 unless GS is negative and both flag checks pass. The loss is capped at
			// 32500 before the limit is computed. For example, GS -40000 gives loss 32500. GS is
			// replaced by -limit only when the loss exceeds the limit.
			if (part2Row.GS < 0)
			{
				if (NHI(part2Row, UUR.R(14509)))
				{
					if (!NHI(II, UUR.R(14509)))
					{
						double loss = -part2Row.GS;
						if (loss > 32500)
							loss = 32500;

						double limit = 2500 + RHI(loss, 2500) * .5;
						if (loss > limit)
							part2Row.GS = -limit;

						part2Row.TS = -part2Row.HS;
					}
				}
			}

			// These three part 4 results are FS scaled by percentage columns. They are computed
			// last, so they use the final FS.
			part4Row.ZI = part2Row.FS * part4Row.DI / 100;
			part4Row.FS = part2Row.FS * part4Row.IS / 100;
			part4Row.KS = part2Row.FS * part4Row.JS / 100;

			// MRS runs after all parts are recalculated. Both the early null-row exit and the
			// normal end return UUR.R(6938).
			MRS();
			return UUR.R(6938);
		}

		/// <summary>
		/// Each capped pair sets its result to the input or to a limit, whichever is smaller. For
		/// example, PI 3 gives DI 30, so ZI 50 gives EI 30. The final VI is copied to part2Row.GI
		/// for XP.
		/// </summary>
		private void ComputePart5()
		{
			double total = 0;
			part5Row.DI = 10 * part5Row.PI;
			part5Row.EI = part5Row.ZI;
			if (part5Row.EI > part5Row.DI)
				part5Row.EI = part5Row.DI;

			part5Row.M = part5Row.EI;
			part5Row.IS = 10 * part5Row.RS;
			part5Row.AS = part5Row.FS;
			if (part5Row.AS > part5Row.IS)
				part5Row.AS = part5Row.IS;

			part5Row.KI = part5Row.AS;
			part5Row.TS = part5Row.MS * .85;
			part5Row.OS = part5Row.QS - part5Row.JS;
			part5Row.LS = part5Row.OS;

			if (part5Row.LS > part5Row.WS)
				part5Row.LS = part5Row.WS;

			part5Row.W = part5Row.LS;
			part5Row.ZS = part5Row.BS * .85;
			part5Row.PS = part5Row.ES - part5Row.YS;
			part5Row.IU = part5Row.PS;

			if (part5Row.IU > part5Row.FU)
				part5Row.IU = part5Row.FU;

			part5Row.TI = part5Row.IU;
			total = 0;
			// The columns are built as prefix, then number 3 to 10, then suffix. The two suffixes
			// select two separate column groups, each also summed with one extra column.
			for (int i = 3; i <= 10; i++)
				total += ToDouble(part5Row[UUR.R(406743) + i + UUR.R(498)]);

			total += part5Row.L;
			part5Row.B = total;
			total = 0;
			// Each ratio stays 0 when UJI rejects the divisor, which avoids dividing by K or RI
			// when they are zero.
			if (UJI(part5Row.K))
				total = part5Row.A / part5Row.K;

			part5Row.P = part5Row.B * total;
			part5Row.II = part5Row.P + part5Row.E + part5Row.FI;
			total = 0;

			for (int i = 3; i <= 10; i++)
				total += ToDouble(part5Row[UUR.R(406743) + i + UUR.R(501)]);

			total += part5Row.MI;
			part5Row.QI = total;
			total = 0;

			if (UJI(part5Row.RI))
				total = part5Row.UI / part5Row.RI;

			part5Row.WI = part5Row.QI * total;
			part5Row.CI = part5Row.WI + part5Row.XI + part5Row.YI;
			part5Row.VI = part5Row.II + part5Row.CI;
			part2Row.GI = part5Row.VI;
		}

		/// <summary>
		/// part4Row.LS starts at 0 and gets an extra amount only when both dates are 8 characters
		/// and the part 4 flag holds. The extra amount is AHI(income, ratio), where ratio is the
		/// days from the period end to the fixed year end divided by the period days.
		/// </summary>
		private void ComputeAdditionalIncome(double income)
		{
			string startDate = IJI(part1Row, UUR.R(17497));
			string endDate = IJI(part1Row, UUR.R(17523));
			part4Row.LS = 0;
			part4Row.WS = income;

			if (!part1Row.KA() && !part1Row.HA() && !part1Row.TA())
				part4Row.HS = part1Row.AI + part1Row.KI + part1Row.JI;

			// For example, a period of 180 days ending 185 days before the fixed year end gives
			// ratio 185/180. If the period does not start after the fixed year start, the
			// denominator is QZ.YJI instead.
			if (startDate.Length == 8 && endDate.Length == 8 && NHI(part4Row, UUR.R(416487)))
			{
				int startYear = -1;
				int startMonth = -1;
				int startDay = -1;
				int endYear = -1;
				int endMonth = -1;
				int endDay = -1;

				// Digits that do not parse, or an impossible month or day, throw inside this
				// block. The catch leaves LS at 0 and YS unchanged.
				try
				{
					startYear = Convert.ToInt32(startDate.Substring(0, 4));
					startMonth = Convert.ToInt32(startDate.Substring(4, 2));
					startDay = Convert.ToInt32(startDate.Substring(6, 2));
					endYear = Convert.ToInt32(endDate.Substring(0, 4));
					endMonth = Convert.ToInt32(endDate.Substring(4, 2));
					endDay = Convert.ToInt32(endDate.Substring(6, 2));

					DateTime periodStart = new DateTime(startYear, startMonth, startDay);
					DateTime periodEnd = new DateTime(endYear, endMonth, endDay);
					DateTime yearStart = new DateTime(2020, 1, 1);
					DateTime yearEnd = new DateTime(2020, 12, 31);

					if (periodEnd < yearEnd)
					{
						int periodDays = global::A.QZ.YJI;
						if (periodStart > yearStart)
						{
							TimeSpan periodSpan = periodEnd - periodStart;
							periodDays = (int)periodSpan.TotalDays;
						}

						if (periodEnd < yearEnd)
						{
							TimeSpan remainingSpan = yearEnd - periodEnd;
							double ratio = (int)remainingSpan.TotalDays / (double)periodDays;
							part4Row.LS = AHI(income, ratio);
							if (part4Row.LS < 0)
								part4Row.LS = 0;
						}
					}
					else
						part4Row.YS = 0;
				}
				catch (Exception) { }
			}
			else
				part4Row.YS = 0;

			// The chain runs LS + WS, then minus YS, then GS + TS minus OS. It ends in BS, which
			// XP reads right after this call.
			part4Row.WS = income;
			part4Row.XS = part4Row.LS + part4Row.WS;
			part4Row.CS = part4Row.XS - part4Row.YS;
			part4Row.MS = part4Row.GS + part4Row.TS;
			part4Row.QS = part4Row.MS - part4Row.OS;
			part4Row.BS = part4Row.QS + part4Row.CS;
		}

		/// <summary>
		/// False only when KJI holds for both part1Row.UU and part2Row.HS. BP skips all checks in
		/// that case.
		/// </summary>
		public override bool ZP
		{
			get 
			{
				if (KJI(part1Row.UU))
					return !KJI(part2Row.HS);

				return true;
			}
		}

		protected override StringCollection BP
		{
			get
			{
				StringCollection errors = new StringCollection();

				if (!ZP)
					return errors;

				// VHI gets both dates, the NHI flag and the UUR.R(403923) label, and it receives
				// the errors collection to add to.
				VHI(errors, IJI(part1Row, UUR.R(17497)), IJI(part1Row, UUR.R(17523)), NHI(part1Row, UUR.R(420276)), UUR.R(403923));

				string value = IJI(part1Row, UUR.R(420287));
				// An empty code or one that SRS rejects gives a NAICS error. The reference text
				// passed with it depends on XAU.A.
				if (value.Length == 0 || !SRS(value))
				{
					string reference;
					if (XAU.A)
						reference = UUR.R(413047);
					else
						reference = UUR.R(413018);

					errors.Add(XAU.W(WAU.NAICS_Not_Valid, UUR.R(403923), value, reference));
				}

				value = IJI(part1Row, UUR.R(420302));
				string postalCode = IJI(part1Row, UUR.R(420319));

				// Only the first address problem is reported, in this order: street or postal code
				// missing, postal code rejected by QZ.LJI, then rejected by XJI.
				if (value.Length == 0 || postalCode.Length != 6)
				{
					errors.Add(XAU.N(WAU.SFDAddressMissing, UUR.R(403923)));
				}
				else if (!global::A.QZ.LJI(postalCode))
				{
					errors.Add(XAU.N(WAU.SFDInvalidPostalCode, UUR.R(403923)));
				}
				else if (!XJI(postalCode))
				{
					errors.Add(XAU.N(WAU.SFDInvalidPCForProv, UUR.R(403923)));
				}

				if (part1Row.XR())
				{
					errors.Add(XAU.N(WAU.AccountMethodMissing, UUR.R(403923)));
				}
				else if (!part1Row.P.Equals(UUR.R(420326)))
				{
					if (UJI(part2Row.MI) || UJI(part2Row.OI) || UJI(part2Row.PI) || UJI(part2Row.EI))
					{
						errors.Add(XAU.N(WAU.SeAccountMethodCash, UUR.R(403923)));
					}
				}

				value = IJI(part1Row, UUR.R(420335));
				if (value.Length != 0)
				{
					long partnershipNumber = 0;
					// A non-empty number must be exactly 9 characters and parse as a long. An
					// 8-character value must also pass QZ.WKI.
					if (value.Length != 9 || !long.TryParse(value, out partnershipNumber))
					{
						errors.Add(XAU.N(WAU.PartNumberError, UUR.R(403923)));
					}
				}

				value = IJI(part1Row, UUR.R(420358));
				if (value.Length != 0)
				{
					if (value.Length != 8 || !global::A.QZ.WKI(value))
					{
						errors.Add(XAU.N(WAU.TaxShelterNumberError, UUR.R(403923)));
					}
				}

				// The three extra required fields apply only when C.HU equals UUR.R(1269).
				if (C.HU.Equals(UUR.R(1269)))
				{
					value = IJI(part1Row, UUR.R(420369));
					if (value.Length == 0)
					{
						errors.Add(XAU.N(WAU.QC_FARM_MAIN_PRUDUCT, UUR.R(403923)));
					}

					value = IJI(part1Row, UUR.R(420384));
					if (value.Length == 0)
					{
						errors.Add(XAU.N(WAU.QC_FARM_MAIN_PROV, UUR.R(403923)));
					}

					value = IJI(part1Row, UUR.R(21244));
					if (value.Length == 0)
					{
						errors.Add(XAU.N(WAU.QC_FARM_NAME_PROV, UUR.R(403923)));
					}
				}

				// For each of three partners, a truncated percentage of 100 or more is an error. A
				// given name without a family name is also an error. A family name alone passes.
				for (int partner = 1; partner <= 3; partner++)
				{
					string partnerText = Convert.ToString(partner);
					if ((int)QHI(part4Row[UUR.R(402021) + partnerText + UUR.R(4197)]) >= 100)
					{
						errors.Add(XAU.N(WAU.PartPercError, UUR.R(403923)));
					}

					string givenNameColumn = UUR.R(402021) + partnerText + UUR.R(22547);
					string familyNameColumn = UUR.R(402021) + partnerText + UUR.R(21255);
					if (!part4Row.IsNull(givenNameColumn) && part4Row[givenNameColumn].ToString().Length != 0)
					{
						if (!part4Row.IsNull(familyNameColumn) && part4Row[familyNameColumn].ToString().Length != 0)
						{
							continue;
						}

						errors.Add(XAU.N(WAU.PartNameError, UUR.R(403923)));
					}
				}

				return errors;
			}
		}

		/// <summary>
		/// XP is rerun first with C.BR forced true and then restored, so the exported amounts come
		/// from a fresh calculation.
		/// </summary>
		public override void TE(ZenleRex.TaxEngine.CRAXML.SelectedFinancialDataType financialData, int index)
		{
			ZenleRex.TaxEngine.CRAXML.FarmingActivityDataType farmingData = new ZenleRex.TaxEngine.CRAXML.FarmingActivityDataType();

			bool savedFlag = C.BR;
			C.BR = true;
			XP();
			C.BR = savedFlag;

			string businessNumber = IJI(part1Row, UUR.R(416890)) + IJI(part1Row, UUR.R(416897)) + IJI(part1Row, UUR.R(416904));
			// The business number is three concatenated fields. It is exported only when they
			// total 15 characters.
			if (businessNumber.Length == 15)
				farmingData.BusinessNumber = businessNumber;

			farmingData.NAICSCode = IJI(part1Row, UUR.R(420287));
			string text = IJI(part1Row, UUR.R(420335));
			if (text.Length == 9)
				farmingData.PartnershipNumber = text;

			text = IJI(part1Row, UUR.R(420358));
			if (text.Length == 8)
				farmingData.TaxShelterNumber = text;

			farmingData.FiscalPeriodStartDate = ATI(IJI(part1Row, UUR.R(17497)));
			farmingData.FiscalPeriodEndDate = ATI(IJI(part1Row, UUR.R(17523)));
			// The farm name is cut to 30 characters. If it is empty, UUR.R(224) is used instead of
			// leaving the field unset.
			text = JGI(IJI(part1Row, UUR.R(21244)));
			if (text.Length > 30)
				text = text.Substring(0, 30);

			if (text.Length == 0)
				text = UUR.R(224);

			farmingData.FarmName = new ZenleRex.TaxEngine.CRAXML.FarmName();
			farmingData.FarmName.Value = text;
			text = HGI(IJI(part1Row, UUR.R(420302)));

			string province = IJI(part1Row, UUR.R(420384));
			string city = IJI(part1Row, UUR.R(420395));
			if (city.Length > 0)
				text = text + UUR.R(362) + city;

			if (province.Length == 2)
				text = text + UUR.R(362) + province;

			string postalCode = IJI(part1Row, UUR.R(420319));
			// The address element is created only when the built text is non-empty and the postal
			// code has 6 characters. The text is cut to 30 characters.
			if (text.Length != 0 && postalCode.Length == 6)
			{
				if (text.Length > 30)
					text = text.Substring(0, 30);

				farmingData.FarmAddress = new ZenleRex.TaxEngine.CRAXML.BusinessAddressType();
				farmingData.FarmAddress.AddressPostalCode = postalCode;
				farmingData.FarmAddress.BusinessAddressStreetText = new ZenleRex.TaxEngine.CRAXML.BusinessAddressStreetText();
				farmingData.FarmAddress.BusinessAddressStreetText.Value = text;
			}

			if (part1Row.P.Equals(UUR.R(420326)))
				farmingData.AccountingMethodCode = ZenleRex.TaxEngine.CRAXML.AccountingMethodCode.Item2;
			else
				farmingData.AccountingMethodCode = ZenleRex.TaxEngine.CRAXML.AccountingMethodCode.Item1;

			if (NHI(part1Row, UUR.R(420276)))
			{
				farmingData.FinalBusinessYearIndicator = ZenleRex.TaxEngine.CRAXML.FinalBusinessYearIndicator.Item1;
				farmingData.FinalBusinessYearIndicatorSpecified = true;
			}

			// GI is rounded after multiplying by 100 and left-padded with UUR.R(208) to four
			// characters. For example, 12.5 gives 1250 and 5 gives 0500. Results longer than four
			// characters are left unset, and exactly 100 is skipped by the JJI test.
			if (!part1Row.WA() && UJI(part1Row.GI) && !JJI(part1Row.GI, 100))
			{
				string percent = Convert.ToString((int)Math.Round(part1Row.GI * 100));

				while (percent.Length < 4)
					percent = UUR.R(208) + percent;

				if (percent.Length == 4)
				{
					farmingData.BusinessOwnershipPercent = percent;
					farmingData.BusinessOwnershipPercentSpecified = true;
				}
			}

			int count = 0;
			int webPageCount = 0;

			// The internet percentage is exported only when the page count parses to a non-zero
			// int. It is capped at 100, truncated, and padded to three characters.
			if (!part1Row.YA() && part1Row.TI.Length != 0)
			{
				if (int.TryParse(part1Row.TI, out webPageCount) && webPageCount != 0)
				{
					farmingData.IncomeEarnedWebPageCount = part1Row.TI;

					double internetPercent = 0;
					if (!part1Row.AK() && part1Row.XI.Length > 0)
					{
						if (double.TryParse(part1Row.XI, out internetPercent) && internetPercent > 0)
						{
							if (internetPercent > 100)
								internetPercent = 100;

							string percentText = Convert.ToString((int)internetPercent);
							while (percentText.Length < 3)
								percentText = UUR.R(208) + percentText;

							farmingData.InternetGrossIncomePercentage = percentText;
							farmingData.InternetGrossIncomePercentageSpecified = true;
						}
					}
				}
			}

			// The first pass sizes the array and the second fills it. Both must test the same
			// conditions, or the fill would overrun or leave null slots.
			count = 0;
			if (!part1Row.VA() && part1Row.MI.Length > 5)
				count++;

			if (!part1Row.DA() && part1Row.OI.Length > 5)
				count++;

			if (!part1Row.PA() && part1Row.NI.Length > 5)
				count++;

			if (!part1Row.FK() && part1Row.QI.Length > 5)
				count++;

			if (!part1Row.UK() && part1Row.WI.Length > 5)
				count++;

			farmingData.WebPageAddressText = new ZenleRex.TaxEngine.CRAXML.WebPageAddressText[count];
			count = 0;

			if (!part1Row.VA() && part1Row.MI.Length > 5)
			{
				farmingData.WebPageAddressText[count] = new ZenleRex.TaxEngine.CRAXML.WebPageAddressText();
				farmingData.WebPageAddressText[count].Value = part1Row.MI;
				count++;
			}

			if (!part1Row.DA() && part1Row.OI.Length > 5)
			{
				farmingData.WebPageAddressText[count] = new ZenleRex.TaxEngine.CRAXML.WebPageAddressText();
				farmingData.WebPageAddressText[count].Value = part1Row.OI;
				count++;
			}

			if (!part1Row.PA() && part1Row.NI.Length > 5)
			{
				farmingData.WebPageAddressText[count] = new ZenleRex.TaxEngine.CRAXML.WebPageAddressText();
				farmingData.WebPageAddressText[count].Value = part1Row.NI;
				count++;
			}

			if (!part1Row.FK() && part1Row.QI.Length > 5)
			{
				farmingData.WebPageAddressText[count] = new ZenleRex.TaxEngine.CRAXML.WebPageAddressText();
				farmingData.WebPageAddressText[count].Value = part1Row.QI;
				count++;
			}

			if (!part1Row.UK() && part1Row.WI.Length > 5)
			{
				farmingData.WebPageAddressText[count] = new ZenleRex.TaxEngine.CRAXML.WebPageAddressText();
				farmingData.WebPageAddressText[count].Value = part1Row.WI;
			}

			count = 0;
			// Counts lines whose truncated amount is non-zero, so the array is sized exactly. For
			// example, 0.75 truncates to 0 and is not counted. The fill loop below must use the
			// same test.
			for (int i = 0; i < financialLines.GetLength(0); i++)
			{
				DataRow row;
				string part = financialLines[i, 2];
				if (part == UUR.R(498))
					row = part1Row;
				else if (part == UUR.R(501))
					row = part2Row;
				else if (part == UUR.R(504))
					row = part3Row;
				else
					row = part4Row;

				if ((int)QHI(row[financialLines[i, 1]]) != 0)
					count++;
			}

			ZenleRex.TaxEngine.CRAXML.GenericReturnLineType[] returnLines = new ZenleRex.TaxEngine.CRAXML.GenericReturnLineType[count];
			int lineIndex = 0;
			for (int i = 0; i < financialLines.GetLength(0); i++)
			{
				DataRow row;
				string part = financialLines[i, 2];
				if (part == UUR.R(498))
					row = part1Row;
				else if (part == UUR.R(501))
					row = part2Row;
				else if (part == UUR.R(504))
					row = part3Row;
				else
					row = part4Row;

				double amount = QHI(row[financialLines[i, 1]]);
				if ((int)amount != 0)
				{
					amount = Math.Round(amount, 2);
					// Amounts are rounded to two decimals and exported with the line code from
					// column 0, the UUR.R(403923) label and part1Row.R.
					returnLines[lineIndex++] = BGI(financialLines[i, 0], amount, UUR.R(403923), part1Row.R);
				}
			}

			farmingData.ReturnLine = returnLines;
			// A partner counts when the rounded percentage times 10000 is above 0 and below
			// 999999.99, and when a given or family name is present. For example, 50 gives 500000.
			// The fill loop repeats the same tests so the array indexes line up.
			int partnerCount = 0;
			for (int partner = 1; partner <= 3; partner++)
			{
				string partnerText = Convert.ToString(partner);
				string givenNameColumn = UUR.R(402021) + partnerText + UUR.R(22547);
				string familyNameColumn = UUR.R(402021) + partnerText + UUR.R(21255);
				int share = (int)Math.Round(QHI(part4Row[UUR.R(402021) + partnerText + UUR.R(4197)]) * 10000);
				if (share <= 0 || share >= 999999.99)
					continue;

				if (part4Row.IsNull(givenNameColumn) || part4Row[givenNameColumn].ToString().Length == 0)
				{
					if (part4Row.IsNull(familyNameColumn))
						continue;

					if (part4Row[familyNameColumn].ToString().Length == 0)
						continue;
				}

				partnerCount++;
			}

			if (partnerCount != 0)
			{
				farmingData.PartnerCoOwnerData = new ZenleRex.TaxEngine.CRAXML.PartnerCoOwnerDataType[partnerCount];
				lineIndex = 0;

				for (int partner = 1; partner <= 3; partner++)
				{
					string partnerText = Convert.ToString(partner);
					int share = (int)Math.Round(QHI(part4Row[UUR.R(402021) + partnerText + UUR.R(4197)]) * 10000);
					if (share <= 0 || share >= 999999.99)
						continue;

					string givenNameColumn = UUR.R(402021) + partnerText + UUR.R(22547);
					string familyNameColumn = UUR.R(402021) + partnerText + UUR.R(21255);
					if (part4Row.IsNull(givenNameColumn) || part4Row[givenNameColumn].ToString().Length == 0)
					{
						if (part4Row.IsNull(familyNameColumn))
							continue;

						if (part4Row[familyNameColumn].ToString().Length == 0)
							continue;
					}

					ZenleRex.TaxEngine.CRAXML.PartnerCoOwnerDataType partnerData = new ZenleRex.TaxEngine.CRAXML.PartnerCoOwnerDataType();
					farmingData.PartnerCoOwnerData[lineIndex++] = partnerData;

					if (!part4Row.IsNull(givenNameColumn) && part4Row[givenNameColumn].ToString().Length != 0)
					{
						partnerData.PartnerName = new ZenleRex.TaxEngine.CRAXML.IndividualNameType();
						partnerData.PartnerName.GivenName = new ZenleRex.TaxEngine.CRAXML.GivenName1();
						partnerData.PartnerName.GivenName.Value = KGI(part4Row[givenNameColumn].ToString(), 30);
					}

					if (!part4Row.IsNull(familyNameColumn) && part4Row[familyNameColumn].ToString().Length != 0)
					{
						if (partnerData.PartnerName == null)
							partnerData.PartnerName = new ZenleRex.TaxEngine.CRAXML.IndividualNameType();

						partnerData.PartnerName.FamilyName = new ZenleRex.TaxEngine.CRAXML.FamilyName1();
						partnerData.PartnerName.FamilyName.Value = KGI(part4Row[familyNameColumn].ToString(), 30);
					}

					// The share is left-padded with UUR.R(208) to six characters. For example, 2.5
					// gives 25000 and then 025000.
					string shareText = Convert.ToString(share);
					while (shareText.Length < 6)
						shareText = UUR.R(208) + shareText;

					partnerData.PartnerBusinessOwnershipPercent = shareText;
				}
			}

			financialData.Item = farmingData;
			financialData.ItemElementName = ZenleRex.TaxEngine.CRAXML.ItemChoiceType.FarmingActivityData;
		}

		/// <summary>
		/// Builds one flat text record by appending fields in a fixed order. Widths are passed to
		/// AGI and MGI. The accounting method digit comes from P, and XR() forces UUR.R(498).
		/// </summary>
		public override string AP()
		{
			string record = UUR.R(420406);
			record += UUR.R(203);
			if (!part1Row.XR())
				if (part1Row.P.Equals(UUR.R(420326)))
					record += UUR.R(501);
				else
					record += UUR.R(498);
			else record += UUR.R(498);

			record += AGI(IJI(part1Row, UUR.R(420287)), 6, '0');
			record += FI.U;
			record += AGI(JGI(IJI(part1Row, UUR.R(21244))), 30);
			string address = HGI(IJI(part1Row, UUR.R(420302)));

			string province = IJI(part1Row, UUR.R(420384));
			string city = IJI(part1Row, UUR.R(420395));
			if (city.Length > 0)
				address = address + UUR.R(362) + city;

			if (province.Length == 2)
				address = address + UUR.R(362) + province;

			record += AGI(address, 30);
			record += AGI(IJI(part1Row, UUR.R(420319)), 6, ' ');
			record += IJI(part1Row, UUR.R(17497));
			record += IJI(part1Row, UUR.R(17523));
			record += AGI(IJI(part1Row, UUR.R(420335)), 9, '0');
			string percent = UUR.R(276);

			// Without a usable GI below 100, the default UUR.R(276) is written. Otherwise GI is
			// rounded after multiplying by 100, so 37.5 gives 3750.
			if (!part1Row.WA() && UJI(part1Row.GI) && part1Row.GI < 100)
				percent = Convert.ToString((int)Math.Round(part1Row.GI * 100));

			record += AGI(percent, 4, '0');
			record += AGI(IJI(part1Row, UUR.R(420358)), 8, ' ');
			if (NHI(part1Row, UUR.R(416522)))
				record += UUR.R(498);
			else
				record += UUR.R(501);

			string businessNumber = IJI(part1Row, UUR.R(416890)) + IJI(part1Row, UUR.R(416897)) + IJI(part1Row, UUR.R(416904));
			record += AGI(businessNumber, 15);

			if (!part1Row.YA() && part1Row.TI.Length > 0)
				record += MGI(part1Row.TI, 4, ' ');
			else
				record += UUR.R(302);

			record += MGI(IJI(part1Row, UUR.R(406531)), 96, ' ');
			record += MGI(IJI(part1Row, UUR.R(406549)), 96, ' ');
			double internetPercent = 0;
			if (!part1Row.AK() && part1Row.XI.Length > 0)
			{
				if (double.TryParse(part1Row.XI, out internetPercent))
				{
					if (internetPercent > 100)
						internetPercent = 100;

					percent = Convert.ToString((int)internetPercent);
					record += AGI(percent, 3, ' ');
				}
				else
					record += UUR.R(311);
			}
			else
				record += UUR.R(311);

			// Three identical partner slots are always written from constant strings, whatever
			// part 4 holds.
			for (int i = 0; i < 3; i++)
			{
				record += AGI(UUR.R(224), 30);
				record += AGI(UUR.R(224), 30);
				record += UUR.R(240);
				record += UUR.R(211);
			}

			bool first = true;
			// Each amount that truncates to non-zero after rounding is appended as line code, then
			// the UUR.R(10272) marker if negative, then the integer absolute value. For example,
			// -1234.56 gives the marker and 1234. A UUR.R(327) separator is written before every
			// entry except the first.
			for (int i = 0; i < financialLines.GetLength(0); i++)
			{
				DataRow row;
				string part = financialLines[i, 2];
				if (part == UUR.R(498))
					row = part1Row;
				else if (part == UUR.R(501))
					row = part2Row;
				else if (part == UUR.R(504))
					row = part3Row;
				else
					row = part4Row;

				double amount = QHI(row[financialLines[i, 1]]);
				if (UJI(amount))
				{
					amount = Math.Round(amount, 2);
					if ((int)amount != 0)
					{
						if (!first)
							record += UUR.R(327);
						else
							first = false;

						address = Convert.ToString((int)Math.Abs(amount));
						record = record + financialLines[i, 0] + (amount < 0 ? UUR.R(10272) : "") + address;
					}
				}
			}

			record += UUR.R(348);
			return record;
		}

		/// <summary>
		/// Fills the declaration's identity fields from FI and part 1, cutting text fields to 30
		/// characters. It then builds the financial block as XML and converts it back into the
		/// typed object.
		/// </summary>
		public void TSS(ZenleRex.TaxEngine.MRQXML.TP1DDeclarationFormulaire_TP1DFederales declaration, byte sequence)
		{
			declaration.DF9002 = sequence;
			declaration.DF9002Specified = true;
			declaration.DF9003 = Convert.ToString(part1Row.U);
			string text = GGI(FI.R);
			if (text.Length > 30)
				text = text.Substring(0, 30);

			declaration.DF9004 = text;
			text = GGI(FI.A);
			if (text.Length > 30)
				text = text.Substring(0, 30);

			declaration.DF9005 = text;
			declaration.DF9006 = UUR.R(1904);
			uint naicsCode = 0;
			if (uint.TryParse(IJI(part1Row, UUR.R(420287)), out naicsCode))
				declaration.DF9007 = naicsCode;

			text = IJI(part1Row, UUR.R(21244));
			if (text.Length > 30)
				text = text.Substring(0, 30);

			if (text.Length != 0)
				declaration.DF9008 = text;

			text = HGI(IJI(part1Row, UUR.R(420302)));
			if (text.Length != 0)
			{
				if (text.Length > 30)
					text = text.Substring(0, 30);

				declaration.DF9009 = text;
			}

			string province = IJI(part1Row, UUR.R(420384));
			text = GGI(IJI(part1Row, UUR.R(420395)));
			if (text.Length > 30)
				text = text.Substring(0, 30);

			declaration.DF900A = text;
			declaration.DF900B = STI(province);
			text = IJI(part1Row, UUR.R(420319));
			if (text.Length == 6)
				declaration.DF9010 = text;

			declaration.DF9011 = RTI(IJI(part1Row, UUR.R(17497)));
			declaration.DF9012 = RTI(IJI(part1Row, UUR.R(17523)));
			if (part1Row.P.Equals(UUR.R(420326)))
				declaration.DF9015 = UUR.R(501);
			else
				declaration.DF9015 = UUR.R(498);

			text = IJI(part1Row, UUR.R(420335));
			if (text.Length != 0)
			{
				long partnershipNumber = 0;
				if (text.Length == 9 && long.TryParse(text, out partnershipNumber))
					declaration.DF9016 = text;
			}

			text = IJI(part1Row, UUR.R(420358));
			if (text.Length == 8)
				declaration.DF9018 = text;

			if (!part1Row.WA() && UJI(part1Row.GI))
			{
				// DF9017 is filled whenever GI passes UJI, formatted with UUR.R(416234). Unlike
				// TE, values of 100 and above are not excluded.
				declaration.DF9017 = string.Format(UUR.R(416234), part1Row.GI);
				declaration.DF9017Specified = true;
			}

			if (NHI(part1Row, UUR.R(420276)))
				declaration.DF9019 = ZenleRex.TaxEngine.MRQXML.indicateur.Item1;

			text = IJI(part1Row, UUR.R(420411));
			if (text.Length == 16)
				declaration.DF9020 = text;

			ZenleRex.TaxEngine.MRQXML.TP1DDeclarationFormulaire_TP1DFederalesInformations_financieres financialInfo = new ZenleRex.TaxEngine.MRQXML.TP1DDeclarationFormulaire_TP1DFederalesInformations_financieres();
			declaration.Informations_financieres = financialInfo;
			// The empty financial object is serialized to an XmlDocument so that elements named
			// from the line codes can be appended. HTI with an XmlSerializer of the same type then
			// turns the result back into the typed property.
			XmlDocument document = global::A.QZ.GTI(TTI(declaration.Informations_financieres));
			XmlElement root = document.DocumentElement;

			for (int i = 0; i < financialLines.GetLength(0); i++)
			{
				DataRow row;
				string part = financialLines[i, 2];
				if (part == UUR.R(498))
					row = part1Row;
				else if (part == UUR.R(501))
					row = part2Row;
				else if (part == UUR.R(504))
					row = part3Row;
				else
					row = part4Row;

				double amount = QHI(row[financialLines[i, 1]]);
				// Amounts within 0.02 of zero are skipped. For example, 0.015 is omitted and 0.03
				// is written.
				if (amount > 0.02 || amount < -0.02)
				{
					XmlNode element = document.CreateElement(UUR.R(420418) + financialLines[i, 0]);
					element.InnerText = string.Format(UUR.R(416234), amount);
					root.AppendChild(element);
				}
			}

			declaration.Informations_financieres = HTI(document, new XmlSerializer(typeof(ZenleRex.TaxEngine.MRQXML.TP1DDeclarationFormulaire_TP1DFederalesInformations_financieres))) as ZenleRex.TaxEngine.MRQXML.TP1DDeclarationFormulaire_TP1DFederalesInformations_financieres;
		}

		/// <summary>
		/// Returns false without copying when returnData.IU is false or when no partner name
		/// matches. It also returns false if any copy step throws, although the finally block still
		/// runs.
		/// </summary>
		public static bool HAS(VIR returnData, int index)
		{
			string[] excludedColumns = new string[6] { UUR.R(3394), UUR.R(420423), UUR.R(416890), UUR.R(416897), UUR.R(416904), UUR.R(420432) };
			if (!returnData.IU)
			{
				returnData.UJ(QAU.R, WAU.FormCopyLinkError);
				return false;
			}

			VIR spouseData = JIR.VS(returnData.SU);
			ZenleRex.TaxEngine.TaxDataRep.WVS part1 = returnData.OR.T2042P1.Rows[index] as ZenleRex.TaxEngine.TaxDataRep.WVS;
			ZenleRex.TaxEngine.TaxDataRep.LVS part2 = returnData.OR.T2042P2.Rows[index] as ZenleRex.TaxEngine.TaxDataRep.LVS;
			ZenleRex.TaxEngine.TaxDataRep.XVS part3 = returnData.OR.T2042P3.Rows[index] as ZenleRex.TaxEngine.TaxDataRep.XVS;
			ZenleRex.TaxEngine.TaxDataRep.YVS part4 = returnData.OR.T2042P4.Rows[index] as ZenleRex.TaxEngine.TaxDataRep.YVS;
			ZenleRex.TaxEngine.TaxDataRep.CVS part5 = returnData.OR.T2042P5.Rows[index] as ZenleRex.TaxEngine.TaxDataRep.CVS;

			string spouseName = spouseData.JK(UUR.R(923), UUR.R(414411));
			string partner = "";

			// Partner slots are tried in order, and the first name field matching the target's
			// name wins. The match is a case-insensitive equality or a case-sensitive substring.
			// The slot selector then builds the part 4 column names.
			if (!part4.EA() && (part4.YI.Equals(spouseName, StringComparison.OrdinalIgnoreCase) || part4.YI.Contains(spouseName)))
			{
				partner = UUR.R(498);
			}
			else if (!part4.TK() && (part4.BI.Equals(spouseName, StringComparison.OrdinalIgnoreCase) || part4.BI.Contains(spouseName)))
			{
				partner = UUR.R(501);
			}
			else if (!part4.DK() && (part4.SS.Equals(spouseName, StringComparison.OrdinalIgnoreCase) || part4.SS.Contains(spouseName)))
			{
				partner = UUR.R(504);
			}

			if (partner.Length == 0)
			{
				returnData.KJ(QAU.R, WAU.FormCopyPartError, UUR.R(22884));
				return false;
			}

			try
			{
				// Each table is opened with ER before its columns are written through GA, and the
				// part 1 table is closed with FA in finally. Part 1 skips the six excludedColumns.
				// The other tables skip only UUR.R(3394) and UUR.R(3387).
				spouseData.ER(UUR.R(161));
				foreach (DataColumn column in part1.Table.Columns)
				{
					bool excluded = false;
					foreach (string name in excludedColumns)
					{
						if (name.Equals(column.ColumnName))
							excluded = true;
					}

					if (!excluded)
						spouseData.GA(UUR.R(161), column.ColumnName, index, returnData.MK(UUR.R(161), column.ColumnName, index));
				}

				// One part 1 column is set from the matched partner's percentage in this return,
				// instead of being copied as is.
				spouseData.GA(UUR.R(161), UUR.R(420432), index, returnData.UK(UUR.R(1313), UUR.R(402021) + partner + UUR.R(4197), index));
				spouseData.ER(UUR.R(15099));

				foreach (DataColumn column in part2.Table.Columns)
				{
					if (column.ColumnName.Equals(UUR.R(3394)))
						continue;

					if (column.ColumnName.Equals(UUR.R(3387)))
						continue;

					spouseData.GA(UUR.R(15099), column.ColumnName, index, returnData.MK(UUR.R(15099), column.ColumnName, index));
				}

				spouseData.ER(UUR.R(30127));
				foreach (DataColumn column in part3.Table.Columns)
				{
					if (column.ColumnName.Equals(UUR.R(3394)))
						continue;

					if (column.ColumnName.Equals(UUR.R(3387)))
						continue;

					spouseData.GA(UUR.R(30127), column.ColumnName, index, returnData.MK(UUR.R(30127), column.ColumnName, index));
				}

				spouseData.ER(UUR.R(1313));
				foreach (DataColumn column in part4.Table.Columns)
				{
					if (column.ColumnName.Equals(UUR.R(3394)))
						continue;

					if (column.ColumnName.Equals(UUR.R(3387)))
						continue;

					spouseData.GA(UUR.R(1313), column.ColumnName, index, returnData.MK(UUR.R(1313), column.ColumnName, index));
				}

				// After the bulk copy of part 4, the matched partner slot is overwritten with this
				// return's own name fields, part1.GI and one more partner column.
				spouseData.GA(UUR.R(1313), UUR.R(402021) + partner + UUR.R(420423), index, returnData.JK(UUR.R(923), UUR.R(414411)));
				spouseData.GA(UUR.R(1313), UUR.R(402021) + partner + UUR.R(21255), index, returnData.JK(UUR.R(923), UUR.R(414430)));
				spouseData.GA(UUR.R(1313), UUR.R(402021) + partner + UUR.R(4197), index, part1.GI);
				spouseData.GA(UUR.R(1313), UUR.R(402021) + partner + UUR.R(420449), index, returnData.JK(UUR.R(15114), UUR.R(402021) + partner + UUR.R(420449), index));
				spouseData.ER(UUR.R(30142));

				foreach (DataColumn column in part5.Table.Columns)
				{
					if (column.ColumnName.Equals(UUR.R(3394)))
						continue;

					if (column.ColumnName.Equals(UUR.R(3387)))
						continue;

					spouseData.GA(UUR.R(30142), column.ColumnName, index, returnData.MK(UUR.R(30142), column.ColumnName, index));
				}
			}
			catch (Exception)
			{
				return false;
			}
			finally
			{
				// Runs on both success and failure: it closes part 1, clears IA, and writes the
				// NAICS column through KA so that column is set even after an exception.
				spouseData.FA(UUR.R(161));
				spouseData.IA = false;
				spouseData.KA(UUR.R(161), UUR.R(420287), index, returnData.JK(UUR.R(161), UUR.R(420287), index));
			}

			return true;
		}

		/// <summary>
		/// Writes an empty string into every column of the five rows at this index, except
		/// UUR.R(3394) and UUR.R(3387). It returns false if any write throws.
		/// </summary>
		public static bool UAS(VIR returnData, int index)
		{
			ZenleRex.TaxEngine.TaxDataRep.WVS part1 = returnData.OR.T2042P1.Rows[index] as ZenleRex.TaxEngine.TaxDataRep.WVS;
			ZenleRex.TaxEngine.TaxDataRep.LVS part2 = returnData.OR.T2042P2.Rows[index] as ZenleRex.TaxEngine.TaxDataRep.LVS;
			ZenleRex.TaxEngine.TaxDataRep.XVS part3 = returnData.OR.T2042P3.Rows[index] as ZenleRex.TaxEngine.TaxDataRep.XVS;
			ZenleRex.TaxEngine.TaxDataRep.YVS part4 = returnData.OR.T2042P4.Rows[index] as ZenleRex.TaxEngine.TaxDataRep.YVS;
			ZenleRex.TaxEngine.TaxDataRep.CVS part5 = returnData.OR.T2042P5.Rows[index] as ZenleRex.TaxEngine.TaxDataRep.CVS;

			try
			{
				returnData.ER(UUR.R(161));
				foreach (DataColumn column in part1.Table.Columns)
				{
					if (column.ColumnName.Equals(UUR.R(3394)))
						continue;

					if (column.ColumnName.Equals(UUR.R(3387)))
						continue;

					returnData.GA(UUR.R(161), column.ColumnName, index, "");
				}

				returnData.ER(UUR.R(15099));
				foreach (DataColumn column in part2.Table.Columns)
				{
					if (column.ColumnName.Equals(UUR.R(3394)))
						continue;

					if (column.ColumnName.Equals(UUR.R(3387)))
						continue;

					returnData.GA(UUR.R(15099), column.ColumnName, index, "");
				}

				returnData.ER(UUR.R(30127));
				foreach (DataColumn column in part3.Table.Columns)
				{
					if (column.ColumnName.Equals(UUR.R(3394)))
						continue;

					if (column.ColumnName.Equals(UUR.R(3387)))
						continue;

					returnData.GA(UUR.R(30127), column.ColumnName, index, "");
				}

				returnData.ER(UUR.R(1313));
				foreach (DataColumn column in part4.Table.Columns)
				{
					if (column.ColumnName.Equals(UUR.R(3394)))
						continue;

					if (column.ColumnName.Equals(UUR.R(3387)))
						continue;

					returnData.GA(UUR.R(1313), column.ColumnName, index, "");
				}

				returnData.ER(UUR.R(30142));
				foreach (DataColumn column in part5.Table.Columns)
				{
					if (column.ColumnName.Equals(UUR.R(3394)))
						continue;

					if (column.ColumnName.Equals(UUR.R(3387)))
						continue;

					returnData.GA(UUR.R(30142), column.ColumnName, index, "");
				}
			}
			catch (Exception)
			{
				return false;
			}
			finally
			{
				// As in HAS, the finally block closes part 1, clears IA and blanks the NAICS
				// column through KA, whether or not the loop completed.
				returnData.FA(UUR.R(161));
				returnData.IA = false;
				returnData.KA(UUR.R(161), UUR.R(420287), index, "");
			}

			return true;
		}
	}
}
