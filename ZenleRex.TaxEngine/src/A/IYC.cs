/*
 * Computes a statement of income, expenses and capital cost from three rows taken at index K,
 * checks it, and exports it either as text records or as an
 * AgriStabilityAgriInvestProgramFarmingDataType object. QN derives the totals. It calls
 * CalculateCapitalCostAllowance between the expense subtotals that feed it and those that use its
 * results, then calls CalculateAdjustedIncome. TN returns the messages for the current values,
 * while DO and EO each rerun QN with J.RD set to true before writing. Both exports walk the static
 * lineMap table, which ties each output code to an amount field and to the row that holds it.
 */
#pragma warning disable 260

using System;
using System.Collections.Specialized;
using System.Data;
using System.IO;
using ZenleRex.TaxEngine.CRAXML;
using static ZenleRex.TaxEngine.TaxDataRep;

namespace A
{
	public sealed class IYC : FR
	{
		/// <summary>
		/// These three rows are read and written by every method. The constructor takes each from
		/// row K of its table, and the as-cast leaves a field null when that row has another type,
		/// which QN checks before computing.
		/// </summary>
		private QNC identification;
		private RNC income;
		private SNC expenses;

		/// <summary>
		/// Column 0 holds an output code or, when it does not start with a digit, the name of a
		/// field whose value is the code. Column 1 names the amount field. Column 2 picks the row:
		/// JDD.B(532) is identification, JDD.B(535) income, JDD.B(53613) the WNC row, and anything
		/// else expenses. DO and EO read rows in table order, so reordering changes the order of
		/// written records and array entries.
		/// </summary>
		private static string[,] lineMap;

		public IYC(OBB A) : base(A)
		{
			identification = DND.B(J.KD).Rows[K] as QNC;
			income = CND.B(J.KD).Rows[K] as RNC;
			expenses = BND.B(J.KD).Rows[K] as SNC;
			expenses.Q = 575;
		}

		static IYC()
		{
			// Rows are grouped by source: income rows first, then expense rows, identification
			// rows, two more expense rows and the WNC rows. The same key pair can appear under two
			// sources, as the JDD.B(62917) row does with JDD.B(535) and with JDD.B(7323), so the
			// field in column 1 is read from each row. The rows starting with JDD.B(997343) and
			// JDD.B(997352) are written by DO but left out of EO's generic lines.
			lineMap = new[,]
				{
					{JDD.B(997343), JDD.B(983061), JDD.B(535)},
					{JDD.B(62917), JDD.B(63151), JDD.B(535)},
					{JDD.B(62924), JDD.B(63158), JDD.B(535)},
					{JDD.B(62931), JDD.B(63165), JDD.B(535)},
					{JDD.B(62938), JDD.B(63172), JDD.B(535)},
					{JDD.B(62945), JDD.B(63179), JDD.B(535)},
					{JDD.B(62952), JDD.B(63186), JDD.B(535)},
					{JDD.B(62959), JDD.B(63193), JDD.B(535)},
					{JDD.B(62966), JDD.B(63200), JDD.B(535)},
					{JDD.B(62973), JDD.B(63207), JDD.B(535)},
					{JDD.B(62980), JDD.B(63214), JDD.B(535)},
					{JDD.B(62989), JDD.B(63223), JDD.B(535)},
					{JDD.B(62998), JDD.B(63232), JDD.B(535)},
					{JDD.B(63007), JDD.B(63241), JDD.B(535)},
					{JDD.B(63016), JDD.B(63250), JDD.B(535)},
					{JDD.B(63025), JDD.B(63259), JDD.B(535)},
					{JDD.B(63034), JDD.B(63268), JDD.B(535)},
					{JDD.B(63043), JDD.B(63277), JDD.B(535)},
					{JDD.B(63052), JDD.B(63286), JDD.B(535)},
					{JDD.B(63061), JDD.B(63295), JDD.B(535)},
					{JDD.B(63070), JDD.B(63304), JDD.B(535)},
					{JDD.B(63079), JDD.B(63313), JDD.B(535)},
					{JDD.B(63088), JDD.B(63322), JDD.B(535)},
					{JDD.B(63097), JDD.B(63331), JDD.B(535)},
					{JDD.B(63106), JDD.B(63340), JDD.B(535)},
					{JDD.B(63115), JDD.B(63349), JDD.B(535)},
					{JDD.B(63124), JDD.B(63358), JDD.B(535)},
					{JDD.B(63133), JDD.B(63367), JDD.B(535)},
					{JDD.B(63142), JDD.B(63376), JDD.B(535)},
					{JDD.B(808220), JDD.B(63385), JDD.B(535)},
					{JDD.B(997361), JDD.B(63396), JDD.B(535)},
					{JDD.B(997370), JDD.B(63407), JDD.B(535)},
					{JDD.B(997379), JDD.B(63418), JDD.B(535)},
					{JDD.B(808238), JDD.B(63429), JDD.B(535)},
					{JDD.B(808256), JDD.B(63440), JDD.B(535)},
					{JDD.B(997388), JDD.B(63451), JDD.B(535)},
					{JDD.B(997397), JDD.B(63462), JDD.B(535)},
					{JDD.B(997406), JDD.B(63473), JDD.B(535)},
					{JDD.B(997415), JDD.B(63484), JDD.B(535)},
					{JDD.B(997424), JDD.B(63495), JDD.B(535)},
					{JDD.B(997433), JDD.B(63506), JDD.B(535)},
					{JDD.B(808265), JDD.B(63517), JDD.B(535)},
					{JDD.B(63561), JDD.B(63579), JDD.B(535)},
					{JDD.B(63570), JDD.B(63588), JDD.B(535)},
					{JDD.B(997352), JDD.B(983083), JDD.B(7323)},
					{JDD.B(62917), JDD.B(63151), JDD.B(7323)},
					{JDD.B(62924), JDD.B(63158), JDD.B(7323)},
					{JDD.B(62931), JDD.B(63165), JDD.B(7323)},
					{JDD.B(62938), JDD.B(63172), JDD.B(7323)},
					{JDD.B(62945), JDD.B(63179), JDD.B(7323)},
					{JDD.B(62952), JDD.B(63186), JDD.B(7323)},
					{JDD.B(62959), JDD.B(63193), JDD.B(7323)},
					{JDD.B(62966), JDD.B(63200), JDD.B(7323)},
					{JDD.B(62973), JDD.B(63207), JDD.B(7323)},
					{JDD.B(62980), JDD.B(63214), JDD.B(7323)},
					{JDD.B(62989), JDD.B(63223), JDD.B(7323)},
					{JDD.B(62998), JDD.B(63232), JDD.B(7323)},
					{JDD.B(63007), JDD.B(63241), JDD.B(7323)},
					{JDD.B(63016), JDD.B(63250), JDD.B(7323)},
					{JDD.B(808287), JDD.B(63643), JDD.B(7323)},
					{JDD.B(808296), JDD.B(63654), JDD.B(7323)},
					{JDD.B(808305), JDD.B(63665), JDD.B(7323)},
					{JDD.B(997442), JDD.B(63676), JDD.B(7323)},
					{JDD.B(808341), JDD.B(63687), JDD.B(7323)},
					{JDD.B(997451), JDD.B(63709), JDD.B(7323)},
					{JDD.B(808359), JDD.B(63698), JDD.B(7323)},
					{JDD.B(808404), JDD.B(63720), JDD.B(7323)},
					{JDD.B(997460), JDD.B(63731), JDD.B(7323)},
					{JDD.B(808413), JDD.B(63742), JDD.B(7323)},
					{JDD.B(997469), JDD.B(63753), JDD.B(7323)},
					{JDD.B(997478), JDD.B(63764), JDD.B(7323)},
					{JDD.B(997487), JDD.B(63775), JDD.B(7323)},
					{JDD.B(63957), JDD.B(64128), JDD.B(7323)},
					{JDD.B(63966), JDD.B(64128), JDD.B(7323)},
					{JDD.B(63975), JDD.B(64146), JDD.B(7323)},
					{JDD.B(63984), JDD.B(64155), JDD.B(7323)},
					{JDD.B(63993), JDD.B(64164), JDD.B(7323)},
					{JDD.B(64002), JDD.B(64173), JDD.B(7323)},
					{JDD.B(64011), JDD.B(64182), JDD.B(7323)},
					{JDD.B(64020), JDD.B(64191), JDD.B(7323)},
					{JDD.B(64029), JDD.B(64200), JDD.B(7323)},
					{JDD.B(64040), JDD.B(64211), JDD.B(7323)},
					{JDD.B(64051), JDD.B(64222), JDD.B(7323)},
					{JDD.B(64062), JDD.B(64233), JDD.B(7323)},
					{JDD.B(64073), JDD.B(64244), JDD.B(7323)},
					{JDD.B(64084), JDD.B(64255), JDD.B(7323)},
					{JDD.B(64095), JDD.B(64266), JDD.B(7323)},
					{JDD.B(64106), JDD.B(64277), JDD.B(7323)},
					{JDD.B(64117), JDD.B(64288), JDD.B(7323)},
					{JDD.B(808350), JDD.B(64299), JDD.B(7323)},
					{JDD.B(997496), JDD.B(64310), JDD.B(7323)},
					{JDD.B(997505), JDD.B(64321), JDD.B(7323)},
					{JDD.B(808368), JDD.B(64332), JDD.B(7323)},
					{JDD.B(808377), JDD.B(64343), JDD.B(7323)},
					{JDD.B(808395), JDD.B(64354), JDD.B(7323)},
					{JDD.B(808431), JDD.B(64365), JDD.B(7323)},
					{JDD.B(808440), JDD.B(64376), JDD.B(7323)},
					{JDD.B(997514), JDD.B(64387), JDD.B(7323)},
					{JDD.B(808449), JDD.B(64398), JDD.B(7323)},
					{JDD.B(808458), JDD.B(64409), JDD.B(7323)},
					{JDD.B(808467), JDD.B(64420), JDD.B(7323)},
					{JDD.B(808476), JDD.B(64431), JDD.B(7323)},
					{JDD.B(997523), JDD.B(64442), JDD.B(7323)},
					{JDD.B(808494), JDD.B(64453), JDD.B(7323)},
					{JDD.B(808503), JDD.B(64464), JDD.B(7323)},
					{JDD.B(997532), JDD.B(64475), JDD.B(7323)},
					{JDD.B(997541), JDD.B(64486), JDD.B(7323)},
					{JDD.B(997550), JDD.B(64497), JDD.B(7323)},
					{JDD.B(997559), JDD.B(64508), JDD.B(7323)},
					{JDD.B(997568), JDD.B(64519), JDD.B(7323)},
					{JDD.B(997577), JDD.B(64530), JDD.B(7323)},
					{JDD.B(997586), JDD.B(64541), JDD.B(7323)},
					{JDD.B(808550), JDD.B(64552), JDD.B(7323)},
					{JDD.B(808559), JDD.B(808568), JDD.B(7323)},
					{JDD.B(808512), JDD.B(64563), JDD.B(7323)},
					{JDD.B(808521), JDD.B(64574), JDD.B(7323)},
					{JDD.B(997595), JDD.B(983107), JDD.B(7323)},
					{JDD.B(64703), JDD.B(64791), JDD.B(7323)},
					{JDD.B(64714), JDD.B(64802), JDD.B(7323)},
					{JDD.B(64725), JDD.B(64802), JDD.B(7323)},
					{JDD.B(64736), JDD.B(64824), JDD.B(7323)},
					{JDD.B(64747), JDD.B(64835), JDD.B(7323)},
					{JDD.B(64758), JDD.B(64846), JDD.B(7323)},
					{JDD.B(64769), JDD.B(64857), JDD.B(7323)},
					{JDD.B(64780), JDD.B(64868), JDD.B(7323)},
					{JDD.B(997604), JDD.B(982945), JDD.B(532)},
					{JDD.B(997613), JDD.B(982958), JDD.B(532)},
					{JDD.B(12162), JDD.B(982980), JDD.B(532)},
					{JDD.B(997622), JDD.B(62475), JDD.B(532)},
					{JDD.B(808612), JDD.B(62486), JDD.B(532)},
					{JDD.B(808621), JDD.B(62497), JDD.B(532)},
					{JDD.B(12144), JDD.B(983050), JDD.B(532)},
					{JDD.B(997631), JDD.B(62508), JDD.B(532)},
					{JDD.B(12153), JDD.B(808657), JDD.B(532)},
					{JDD.B(11722), JDD.B(8490), JDD.B(7323)},
					{JDD.B(11731), JDD.B(8531), JDD.B(7323)},
					{JDD.B(808739), JDD.B(66027), JDD.B(53613)},
					{JDD.B(808748), JDD.B(66038), JDD.B(53613)},
					{JDD.B(808757), JDD.B(66049), JDD.B(53613)},
					{JDD.B(808766), JDD.B(66060), JDD.B(53613)},
					{JDD.B(808775), JDD.B(66071), JDD.B(53613)},
					{JDD.B(808784), JDD.B(66082), JDD.B(53613)},
					{JDD.B(808793), JDD.B(66093), JDD.B(53613)},
				};
		}

		/// <summary>
		/// Maps a class number to a percentage rate. The fractional classes 10.1, 43.1 and 43.2 are
		/// tested through k before the value is truncated to int, and any other fraction falls to
		/// its whole part, so 43.7 becomes 43 and returns 30.0. Classes not listed, such as 15, 19,
		/// 24, 36 or 47, return 0.0, which makes the computed allowance for that slot zero and so
		/// lowers its stored allowance to zero.
		/// </summary>
		private double GetCapitalCostRate(double assetClass)
		{
			if (k(assetClass, 10.1) || k(assetClass, 43.1))
			{
				return 30.0;
			}
			if (k(assetClass, 43.2))
			{
				return 50.0;
			}
			// The cast truncates toward zero, so 10.5 is handled as class 10 and a negative class
			// reaches the default.
			int num = (int)assetClass;
			int sk = num;
			switch (sk)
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
		/// Adds each of the six addition amounts S, T, U, V, FB and GB whose class field (C, D, E,
		/// F, X and Y in that order) equals assetClass. For example, C = 8 and E = 8 with S = 1200
		/// and U = 300 give 1500 for class 8. Classes are compared with ==, so 10.1 matches only a
		/// field holding exactly 10.1. The total is stored under JDD.B(72358) with the slot number
		/// appended, where the second loop of CalculateCapitalCostAllowance reads it back.
		/// </summary>
		private void SumClassAdditions(WNC assets, double assetClass, int index)
		{
			double num = 0.0;
			if (assets.C == assetClass)
			{
				num += assets.S;
			}
			if (assets.D == assetClass)
			{
				num += assets.T;
			}
			if (assets.E == assetClass)
			{
				num += assets.U;
			}
			if (assets.F == assetClass)
			{
				num += assets.V;
			}
			if (assets.X == assetClass)
			{
				num += assets.FB;
			}
			if (assets.Y == assetClass)
			{
				num += assets.GB;
			}
			TR(JDD.B(50263), JDD.B(72358) + index, num);
		}

		/// <summary>
		/// Follows the same pattern for the four disposition amounts QB, RB, BC and CC, keyed by
		/// the class fields IB, JB, TB and UB. It stores the total under JDD.B(72363) plus the slot
		/// number, which is the amount subtracted from the opening value in the later loop.
		/// </summary>
		private void SumClassDispositions(WNC assets, double assetClass, int index)
		{
			double num = 0.0;
			if (assets.IB == assetClass)
			{
				num += assets.QB;
			}
			if (assets.JB == assetClass)
			{
				num += assets.RB;
			}
			if (assets.TB == assetClass)
			{
				num += assets.BC;
			}
			if (assets.UB == assetClass)
			{
				num += assets.CC;
			}
			TR(JDD.B(50263), JDD.B(72363) + index, num);
		}

		/// <summary>
		/// Sets the WNC item amounts and subtotals first. Then, for six class slots on
		/// JDD.B(50263), it totals additions and dispositions and writes each rate. Next it
		/// computes each slot's balances and allowance, and finally it sums the six allowances into
		/// the VNC row and sets expenses.FF and expenses.JF. QN calls it after expenses.GE and
		/// before expenses.IF and KG, which read JF and FF.
		/// </summary>
		private void CalculateCapitalCostAllowance()
		{
			VNC vNC = ZLEB.B(J.KD).Rows[K] as VNC;
			WNC wNC = YLEB.B(J.KD).Rows[K] as WNC;
			// These are the class numbers GetCapitalCostRate knows, including 10.1, 43.1 and 43.2.
			// A slot holding any other value, such as 15, gets no additions, dispositions or rate
			// written.
			var array = new double[]
				{
					1.0, 2.0, 3.0, 4.0, 5.0, 6.0, 7.0, 8.0, 9.0, 10.0, 10.1, 11.0, 12.0, 13.0, 14.0,
					16.0, 17.0, 18.0, 20.0, 21.0, 22.0, 23.0, 25.0, 26.0, 27.0, 28.0, 29.0, 30.0,
					31.0, 32.0, 33.0, 34.0, 35.0, 37.0, 38.0, 39.0, 40.0, 41.0, 42.0, 43.0, 43.1,
					43.2, 44.0, 45.0, 46.0, 50.0
				};
			// Each item amount is UR of a pair of inputs, and W, HB, SB and DC are plain sums of
			// those results. SumClassAdditions and SumClassDispositions read S through GB and QB
			// through CC, so these lines must run before the slot loop.
			wNC.S = UR(wNC.K, wNC.O);
			wNC.T = UR(wNC.L, wNC.P);
			wNC.U = UR(wNC.M, wNC.Q);
			wNC.V = UR(wNC.N, wNC.R);
			wNC.W = wNC.S + wNC.T + wNC.U + wNC.V;
			wNC.FB = UR(wNC.BB, wNC.DB);
			wNC.GB = UR(wNC.CB, wNC.EB);
			wNC.HB = wNC.FB + wNC.GB;
			wNC.QB = UR(wNC.MB, wNC.OB);
			wNC.RB = UR(wNC.NB, wNC.PB);
			wNC.SB = wNC.QB + wNC.RB;
			wNC.BC = UR(wNC.XB, wNC.ZB);
			wNC.CC = UR(wNC.YB, wNC.AC);
			wNC.DC = wNC.BC + wNC.CC;
			// Marks classes already handled. When two slots hold the same class, only the lowest
			// slot gets its totals and rate written and the later slot's keys keep whatever they
			// held, so the same additions are not counted under two slots.
			var array2 = new bool[array.Length];
			for (int i = 0; i < array.Length; i++)
			{
				array2[i] = false;
			}
			// For slots 1 to 6, the class is read from JDD.B(55569) with the slot number appended,
			// and only values for which AR holds are matched.
			for (int j = 1; j < 7; j++)
			{
				double num = XQ(JDD.B(50263), JDD.B(55569) + j);
				if (AR(num))
				{
					for (int k = 0; k < array.Length; k++)
					{
						if (!array2[k] && num == array[k])
						{
							array2[k] = true;
							SumClassAdditions(wNC, num, j);
							SumClassDispositions(wNC, num, j);
							TR(JDD.B(50263), JDD.B(72383) + j, GetCapitalCostRate(num));
						}
					}
				}
			}
			// The table is fetched so that a lower allowance can be written straight into its
			// first row. When the table is null, the stored allowance is never lowered.
			DataTable dataTable = J.ND(JDD.B(50263));
			for (int m = 1; m < 7; m++)
			{
				// For each slot, num is the value under JDD.B(55574), num2 the additions and num3
				// the dispositions stored above. JDD.B(72368) gets num + num2 - num3, JDD.B(72373)
				// gets half of UR(num2, num3), and JDD.B(72378) gets UR of the first against that
				// half.
				double num = XQ(JDD.B(50263), JDD.B(55574) + m);
				double num2 = XQ(JDD.B(50263), JDD.B(72358) + m);
				double num3 = XQ(JDD.B(50263), JDD.B(72363) + m);
				TR(JDD.B(50263), JDD.B(72368) + m, num + num2 - num3);
				double value = UR(num2, num3);
				TR(JDD.B(50263), JDD.B(72373) + m, value / 2.0);
				TR(JDD.B(50263), JDD.B(72378) + m, UR(XQ(JDD.B(50263), JDD.B(72368) + m), value / 2.0));
				// The computed allowance is the JDD.B(72378) balance times the slot rate divided
				// by 100, so a balance of 10000 at rate 30 gives 3000.
				double num4 = XQ(JDD.B(50263), JDD.B(72378) + m) * XQ(JDD.B(50263), JDD.B(72383) + m) / 100.0;
				// The stored JDD.B(72388) allowance is replaced only when the computed one is
				// smaller, so it ends no greater than the computed allowance. A stored 5000
				// against a computed 3000 becomes 3000, while a stored 2000 stays 2000.
				if (dataTable != null && num4 < XQ(JDD.B(50263), JDD.B(72388) + m))
				{
					dataTable.Rows[0][JDD.B(72388) + m] = (object)num4;
				}
				// The closing balance, JDD.B(72368) less the allowance just settled, goes to
				// JDD.B(65650). It has to follow the step above so that it uses the lowered
				// allowance.
				TR(
					JDD.B(50263), JDD.B(65650) + m,
					XQ(JDD.B(50263), JDD.B(72368) + m) - XQ(JDD.B(50263), JDD.B(72388) + m));
			}
			// The six settled allowances are totalled into vNC.DB.
			double num5 = 0.0;
			for (int n = 1; n < 7; n++)
			{
				num5 += XQ(JDD.B(50263), JDD.B(72388) + n);
			}
			vNC.DB = num5;
			// WC and XC are amounts times percentages, so SC of 2000 at UC of 25 gives 500. AD
			// adds the two, JD sums eight fields, and LD adds KD to JD.
			vNC.WC = vNC.SC * vNC.UC / 100.0;
			vNC.XC = vNC.TC * vNC.VC / 100.0;
			vNC.AD = vNC.WC + vNC.XC;
			vNC.JD = vNC.BD + vNC.CD + vNC.DD + vNC.ED + vNC.FD + vNC.GD + vNC.HD + vNC.ID;
			vNC.LD = vNC.JD + vNC.KD;
			// FF takes UR of AD plus DB against HD, and JF takes LD. Both int casts drop the
			// fraction, so 1234.9 becomes 1234. QN reads these two fields right after this call.
			expenses.FF = (int)UR(vNC.AD + vNC.DB, vNC.HD);
			expenses.JF = (int)vNC.LD;
		}

		/// <summary>
		/// Recomputes every derived field from the current inputs and returns JDD.B(1773) on both
		/// paths. It normalises the month and day parts of two identification dates, sums income
		/// and expenses, and runs the capital cost and adjusted income calculations. It then sets
		/// the identification results and ends with OU. DO, EO and TN depend on the fields set
		/// here.
		/// </summary>
		public override string QN()
		{
			// A row that failed the constructor's cast stops the calculation with no field
			// changed.
			if (identification == null || income == null || expenses == null)
			{
				return JDD.B(1773);
			}
			// A two-character part above 12 passes a message to J.HF and clears NB, and a part
			// int.Parse rejects is cleared as well. A one-character part gets JDD.B(483) in front.
			// CalculateAdjustedIncome later passes this part to DateTime as the month, taken from
			// characters 4 and 5 of the joined date.
			string text = YQ(identification, JDD.B(62360));
			if (text.Length == 2)
			{
				try
				{
					if (int.Parse(text) > 12)
					{
						J.HF(UEC.C, VEC.M, JDD.B(532), JDD.B(17908));
						identification.NB = "";
					}
				}
				catch (Exception)
				{
					identification.NB = "";
				}
			}
			else if (text.Length == 1)
			{
				identification.NB = JDD.B(483) + identification.NB;
			}
			// The same check with a limit of 31 applies to the part CalculateAdjustedIncome passes
			// as the day. This check uses its own message key.
			text = YQ(identification, JDD.B(62373));
			if (text.Length == 2)
			{
				try
				{
					if (int.Parse(text) > 31)
					{
						J.HF(UEC.C, VEC.M, JDD.B(532), JDD.B(996756));
						identification.OB = "";
					}
				}
				catch (Exception)
				{
					identification.OB = "";
				}
			}
			else if (text.Length == 1)
			{
				identification.OB = JDD.B(483) + identification.OB;
			}
			// The second date repeats both checks, writing QB for the month part and RB for the
			// day part.
			string text2 = YQ(identification, JDD.B(62399));
			if (text2.Length == 2)
			{
				try
				{
					if (int.Parse(text2) > 12)
					{
						J.HF(UEC.C, VEC.M, JDD.B(532), JDD.B(17908));
						identification.QB = "";
					}
				}
				catch (Exception)
				{
					identification.QB = "";
				}
			}
			else if (text2.Length == 1)
			{
				identification.QB = JDD.B(483) + identification.QB;
			}
			text2 = YQ(identification, JDD.B(62410));
			if (text2.Length == 2)
			{
				try
				{
					if (int.Parse(text2) > 31)
					{
						J.HF(UEC.C, VEC.M, JDD.B(532), JDD.B(996756));
						identification.RB = "";
					}
				}
				catch (Exception)
				{
					identification.RB = "";
				}
			}
			else if (text2.Length == 1)
			{
				identification.RB = JDD.B(483) + identification.RB;
			}
			int num = 0;
			// income.ID is the sum of the 28 values under JDD.B(50248) keyed JDD.B(21103) with 1
			// to 28 appended.
			identification.SC = YQ(Q, JDD.B(49143)) + JDD.B(420) + YQ(Q, JDD.B(49162));
			for (int i = 1; i < 29; i++)
			{
				num += ZQ(JDD.B(50248), JDD.B(21103) + i);
			}
			income.ID = num;
			num = income.BE;
			num += income.CE;
			// DE adds BE and CE to thirteen more income fields. EE, the income total, is ID plus
			// DE and is copied into identification.WB and R.EC.
			income.DE = num + income.JD + income.KD + income.LD + income.MD + income.ND + income.OD + income.PD + income.QD + income.RD + income.SD + income.TD +
			        income.UD + income.VD;
			income.EE = income.ID + income.DE;
			R.EC = identification.WB = income.EE;
			num = 0;
			// expenses.TB sums keys 1 to 14 under JDD.B(8516), and GE sums keys 2 to 17 on the
			// base JDD.B(996761) plus thirteen expense fields.
			for (int j = 1; j < 15; j++)
			{
				num += ZQ(JDD.B(8516), JDD.B(21103) + j);
			}
			expenses.TB = num;
			num = 0;
			for (int k = 2; k < 18; k++)
			{
				num += ZQ(JDD.B(8516), JDD.B(996761) + k);
			}
			expenses.GE = num + expenses.UB + expenses.VB + expenses.WB + expenses.XB + expenses.YB + expenses.AC + expenses.ZB + expenses.BC + expenses.CC + expenses.DC + expenses.EC +
			        expenses.GC + expenses.FC;
			// This call sets expenses.JF and expenses.FF, which the next lines read, so it cannot
			// move below them.
			CalculateCapitalCostAllowance();
			expenses.IF = expenses.JF + expenses.KF;
			num = 0;
			for (int l = 1; l < 9; l++)
			{
				num += ZQ(JDD.B(8516), JDD.B(996768) + l);
			}
			// KG sums keys 1 to 8 on the base JDD.B(996768) plus twenty-eight expense fields,
			// including FF and IF. LG, the grand total, is TB plus GE plus KG.
			expenses.KG = num + expenses.HE + expenses.IE + expenses.JE + expenses.KE + expenses.LE + expenses.ME + expenses.NE + expenses.OE + expenses.PE + expenses.QE + expenses.RE +
			        expenses.SE + expenses.TE + expenses.UE + expenses.VE + expenses.WE + expenses.XE + expenses.YE + expenses.ZE + expenses.AF + expenses.BF + expenses.CF + expenses.DF +
			        expenses.EF + expenses.FF + expenses.GF + expenses.HF + expenses.IF;
			expenses.LG = expenses.TB + expenses.GE + expenses.KG;
			// YB holds the expense total, and ZB and BC both get WB minus YB. DC then subtracts
			// CC, GC adds EC and FC, and HC is DC plus GC.
			identification.YB = expenses.LG;
			identification.BC = identification.ZB = identification.WB - identification.YB;
			identification.DC = identification.BC - identification.CC;
			identification.GC = identification.EC + identification.FC;
			identification.HC = identification.DC + identification.GC;
			// DD is the percentage that TN adds to the partners' percentages. A DD of zero keeps
			// the full HC in JC with IC at 0. Otherwise IC is HC × DD / 100 truncated, so 40000 at
			// 50 gives 20000, and JC copies IC.
			if (identification.DD == 0.0)
			{
				identification.IC = 0;
				identification.JC = identification.HC;
			}
			else
			{
				identification.IC = (int)(identification.HC * identification.DD / 100.0);
				identification.JC = identification.IC;
			}
			// LC adds KC to JC and is passed to CalculateAdjustedIncome, whose result expenses.ZG
			// becomes MC after truncation.
			identification.LC = identification.JC + identification.KC;
			CalculateAdjustedIncome(identification.LC);
			identification.MC = (int)expenses.ZG;
			// XB, OC and AC normally copy WB, LC and ZB. In the tested combinations of AR and CR
			// on those values, they are set to 1 instead.
			if (AR(identification.LC) && CR(identification.WB))
			{
				identification.XB = 1;
			}
			else
			{
				identification.XB = identification.WB;
			}
			if (CR(identification.LC) && AR(identification.WB))
			{
				identification.OC = 1;
			}
			else
			{
				identification.OC = identification.LC;
			}
			if (CR(identification.ZB) && AR(identification.WB))
			{
				identification.AC = 1;
			}
			else
			{
				identification.AC = identification.ZB;
			}
			// NC is reset first so that a value from an earlier run does not survive. When MC is
			// below zero and the flag JDD.B(62519) holds, the magnitude is capped at 15000 and
			// compared with 2500 plus half of UR(magnitude, 2500). When it is larger, MC becomes
			// that amount negated and truncated, and NC is then set to LC negated.
			identification.NC = 0;
			if (identification.MC < 0.0 && XR(identification, JDD.B(62519)))
			{
				double num2 = -identification.MC;
				if (num2 > 15000.0)
				{
					num2 = 15000.0;
				}
				double num3 = 2500.0 + UR(num2, 2500.0) * 0.5;
				if (num2 > num3)
				{
					identification.MC = (int)(-num3);
				}
				identification.NC = -identification.LC;
			}
			// OU runs last, after every field above has its new value.
			OU();
			return JDD.B(1773);
		}

		/// <summary>
		/// Sets expenses.TG from netIncome scaled by the part of the year after the end date, then
		/// chains the adjusted totals that end in ZG. TG stays 0 unless both dates are eight
		/// characters long, the flag JDD.B(64879) holds, both dates are valid and the end date
		/// falls before 31 December of year OBB.B.
		/// </summary>
		private void CalculateAdjustedIncome(double netIncome)
		{
			// Each date is three parts joined and read back as four characters of year, then
			// month, then day. QN's padding of one-character month and day parts lets such dates
			// reach eight characters.
			string text = YQ(identification, JDD.B(62345)) + YQ(identification, JDD.B(62360)) + YQ(identification, JDD.B(62373));
			string text2 = YQ(identification, JDD.B(62386)) + YQ(identification, JDD.B(62399)) + YQ(identification, JDD.B(62410));
			expenses.TG = 0.0;
			expenses.SG = netIncome;
			if (!identification.QF() && !identification.SF() && !identification.SF())
			{
				expenses.MG = identification.CB + identification.DB + identification.EB;
			}
			if (text.Length == 8 && text2.Length == 8 && XR(expenses, JDD.B(64879)))
			{
				int num = -1;
				int num2 = -1;
				int num3 = -1;
				int num4 = -1;
				int num5 = -1;
				int num6 = -1;
				try
				{
					// Convert.ToInt32 or the DateTime constructor throws on a non-numeric part or
					// an impossible date such as month 13. The empty catch then leaves TG at 0 and
					// VG unchanged.
					num = Convert.ToInt32(text.Substring(0, 4));
					num2 = Convert.ToInt32(text.Substring(4, 2));
					num3 = Convert.ToInt32(text.Substring(6, 2));
					num4 = Convert.ToInt32(text2.Substring(0, 4));
					num5 = Convert.ToInt32(text2.Substring(4, 2));
					num6 = Convert.ToInt32(text2.Substring(6, 2));
					var date = new DateTime(num, num2, num3);
					var date2 = new DateTime(num4, num5, num6);
					var date3 = new DateTime(OBB.B, 1, 1);
					var date4 = new DateTime(OBB.B, 12, 31);
					// For example, take a start of 2 March and an end of 30 September in year
					// OBB.B. The start is after 1 January, so jv becomes 212 days, and the end is
					// 92 days before 31 December, so VR gets netIncome and 92/212, about 0.434. A
					// start on or before 1 January keeps GR.JV as the divisor.
					if (date2 < date4)
					{
						int jv = GR.JV;
						if (date > date3)
						{
							var timeSpan = date2 - date;
							jv = (int)timeSpan.TotalDays;
						}
						if (date2 < date4)
						{
							var timeSpan = date4 - date2;
							int num7 = (int)timeSpan.TotalDays;
							double num8 = num7 / (double)jv;
							expenses.TG = VR(netIncome, num8);
						}
					}
					else
					{
						// An end date on or after 31 December clears VG and leaves TG at 0.
						expenses.VG = 0.0;
					}
				}
				catch (Exception)
				{
				}
			}
			else
			{
				// Without a usable date pair or the flag, VG is cleared as well.
				expenses.VG = 0.0;
			}
			expenses.SG = netIncome;
			// UG adds TG to netIncome and WG subtracts VG. PG and RG total NG and OG less QG, and
			// ZG, which QN reads back, is RG plus WG.
			expenses.UG = expenses.TG + expenses.SG;
			expenses.WG = expenses.UG - expenses.VG;
			expenses.PG = expenses.NG + expenses.OG;
			expenses.RG = expenses.PG - expenses.QG;
			expenses.ZG = expenses.RG + expenses.WG;
		}

		/// <summary>
		/// True unless CR holds for both the income total EE and the expense total LG. It uses the
		/// same test that makes TN return an empty list and DO write nothing, and it reflects the
		/// totals from the last QN run.
		/// </summary>
		public override bool RN
		{
			get { return !CR(income.EE) || !CR(expenses.LG); }
		}

		/// <summary>
		/// Builds a fresh list of messages from the current values and the totals left by the last
		/// QN, without changing any field. Most checks add at most one message, while the partner
		/// checks can add several.
		/// </summary>
		protected override StringCollection TN
		{
			get
			{
				var stringCollection = new StringCollection();
				if (CR(income.EE) && CR(expenses.LG))
				{
					return stringCollection;
				}
				// The value under JDD.B(62421) must be JDD.B(532) or JDD.B(535). When it is
				// JDD.B(532), AR on any of GF, HF, EC or FC adds VEC.VI.
				if (!YQ(identification, JDD.B(62421)).Equals(JDD.B(532)) && !YQ(identification, JDD.B(62421)).Equals(JDD.B(535)))
				{
					stringCollection.Add(XEC.H(VEC.BF));
				}
				else if (!YQ(identification, JDD.B(62421)).Equals(JDD.B(535)) && (AR(expenses.GF) || AR(expenses.HF) || AR(identification.EC) || AR(identification.FC)))
				{
					stringCollection.Add(XEC.I(VEC.VI, JDD.B(53587)));
				}
				// The value under JDD.B(62330) must be JDD.B(996777) or JDD.B(6309), and
				// JDD.B(6309) turns on the partner checks further down.
				if (!YQ(identification, JDD.B(62330)).Equals(JDD.B(996777)) && !YQ(identification, JDD.B(62330)).Equals(JDD.B(6309)))
				{
					stringCollection.Add(XEC.H(VEC.CF));
				}
				string text = YQ(identification, JDD.B(62345)) + YQ(identification, JDD.B(62360)) + YQ(identification, JDD.B(62373));
				string text2 = YQ(identification, JDD.B(62386)) + YQ(identification, JDD.B(62399)) + YQ(identification, JDD.B(62410));
				// ES gets both joined dates and the flag JDD.B(62223) and adds its own date
				// messages to the list.
				ES(stringCollection, text, text2, XR(identification, JDD.B(62223)), JDD.B(53587));
				// The year part of the start date must equal OBB.C.
				if (!YQ(identification, JDD.B(62386)).Equals(OBB.C))
				{
					stringCollection.Add(XEC.I(VEC.AF, JDD.B(53587)));
				}
				// A value under JDD.B(62232) that equals JDD.B(9071) after NR gives EF. Otherwise,
				// it must match the value under JDD.B(5606) in JDD.B(486), both passed through NR.
				string value = NR(YQ(identification, JDD.B(62232)));
				if (value.Equals(JDD.B(9071)))
				{
					stringCollection.Add(XEC.H(VEC.EF));
				}
				else if (!NR(value).Equals(NR(YQ(JDD.B(486), JDD.B(5606)))))
				{
					stringCollection.Add(XEC.H(VEC.GF));
				}
				text = YQ(identification, JDD.B(62547));
				if (text.Length != 0)
				{
					long num;
					// A non-empty value that is not nine characters parsing as a long is reported
					// only when UI() is false and RC is non-empty and either not nine characters
					// long or rejected by ER.PQ.
					if ((text.Length != 9 || !long.TryParse(text, out num)) && !identification.UI() && identification.RC.Length != 0 &&
					    (identification.RC.Length != 9 || !ER.PQ(identification.RC)))
					{
						stringCollection.Add(XEC.I(VEC.UJ, JDD.B(53587)));
					}
				}
				// An empty JDD.B(62266) or a JDD.B(62300) that is not six characters long gives
				// YB. Otherwise, JR and then KR are tried, and only the first failure adds a
				// message.
				if (YQ(identification, JDD.B(62266)).Length == 0 || YQ(identification, JDD.B(62300)).Length != 6)
				{
					stringCollection.Add(XEC.I(VEC.YB, JDD.B(53587)));
				}
				else if (!JR(YQ(identification, JDD.B(62300))))
				{
					stringCollection.Add(XEC.I(VEC.MF, JDD.B(53587)));
				}
				else if (!KR(YQ(identification, JDD.B(62300))))
				{
					stringCollection.Add(XEC.I(VEC.ZF, JDD.B(53587)));
				}
				// An empty JDD.B(62207), or one that neither EU nor FU accepts, adds VEC.T with a
				// third argument chosen by XEC.E.
				if (YQ(identification, JDD.B(62207)).Length == 0 ||
				    !EU(YQ(identification, JDD.B(62207))) && !FU(YQ(identification, JDD.B(62207))))
				{
					var text3 = !XEC.E ? JDD.B(996875) : JDD.B(996782);
					stringCollection.Add(XEC.J(VEC.T, JDD.B(53587), text3));
				}
				text = YQ(identification, JDD.B(62198));
				if (text.Length != 0 && !LR(text))
				{
					stringCollection.Add(XEC.H(VEC.FF));
				}
				// LF is added when MF() holds or when AB, trimmed, is empty or equals JDD.B(483).
				if (identification.MF() || identification.AB.Trim().Equals(JDD.B(483)) || identification.AB.Trim().Length == 0)
				{
					stringCollection.Add(XEC.H(VEC.LF));
				}
				// JDD.B(62189) and JDD.B(62167) must each be JDD.B(2238) or JDD.B(525).
				// JDD.B(62178) is checked the same way only when JDD.B(62167) is JDD.B(2238).
				text = YQ(identification, JDD.B(62189));
				if (!text.Equals(JDD.B(2238)) && !text.Equals(JDD.B(525)))
				{
					stringCollection.Add(XEC.H(VEC.JF));
				}
				text = YQ(identification, JDD.B(62167));
				if (!text.Equals(JDD.B(2238)) && !text.Equals(JDD.B(525)))
				{
					stringCollection.Add(XEC.H(VEC.IF));
				}
				if (text.Equals(JDD.B(2238)))
				{
					text = YQ(identification, JDD.B(62178));
					if (!text.Equals(JDD.B(2238)) && !text.Equals(JDD.B(525)))
					{
						stringCollection.Add(XEC.H(VEC.IF));
					}
				}
				// Partner rows 1 to 5 are fields named JDD.B(6309) plus the row number plus a
				// suffix, in JDD.B(1736). A row with its JDD.B(977254) field filled but
				// JDD.B(977265) empty adds HF, and the loop stops at the first such row.
				for (int i = 0; i < 5; i++)
				{
					if (YQ(JDD.B(1736), JDD.B(6309) + Convert.ToString(i + 1) + JDD.B(977254)).Length != 0 &&
					    YQ(JDD.B(1736), JDD.B(6309) + Convert.ToString(i + 1) + JDD.B(977265)).Length == 0)
					{
						stringCollection.Add(XEC.H(VEC.HF));
						break;
					}
				}
				if (YQ(identification, JDD.B(62330)).Equals(JDD.B(6309)))
				{
					// Here a partner row counts as present when its JDD.B(977265) field is
					// non-empty, and BG is added when no row is present.
					bool flag = false;
					var array = new bool[5];
					for (int j = 0; j < 5; j++)
					{
						if (YQ(JDD.B(1736), JDD.B(6309) + Convert.ToString(j + 1) + JDD.B(977265)).Length != 0)
						{
							array[j] = true;
							flag = true;
						}
						else
						{
							array[j] = false;
						}
					}
					if (!flag)
					{
						stringCollection.Add(XEC.J(VEC.BG, JDD.B(53587), JDD.B(535)));
					}
					else
					{
						// text4 is Q.B as text. A present partner whose eight-character identifier
						// equals it, or equals an earlier row's identifier, is reported with EG.
						string text4 = Convert.ToString(Q.B);
						double dd = identification.DD;
						for (int k = 0; k < 5; k++)
						{
							string text5 = Convert.ToString(k + 1);
							double num2 = XQ(JDD.B(1736), JDD.B(6309) + text5 + JDD.B(996960));
							if (array[k])
							{
								string text6 = YQ(JDD.B(1736), JDD.B(6309) + text5 + JDD.B(19633));
								if (text6.Length == 8)
								{
									if (text6.Equals(text4))
									{
										stringCollection.Add(XEC.J(VEC.EG, JDD.B(53587), text6));
									}
									if (!LR(text6))
									{
										stringCollection.Add(
											XEC.J(
												VEC.DG, JDD.B(53587),
												YQ(JDD.B(1736), JDD.B(6309) + Convert.ToString(k + 1) + JDD.B(977265))));
									}
									for (int l = 0; l < k; l++)
									{
										string text7 = Convert.ToString(l + 1);
										string text8 = YQ(JDD.B(1736), JDD.B(6309) + text7 + JDD.B(19633));
										if (text6.Equals(text8) || text6.Equals(text4))
										{
											stringCollection.Add(XEC.J(VEC.EG, JDD.B(53587), text6));
										}
									}
								}
								// A present row whose percentage satisfies CR gets FG with its
								// JDD.B(977265) value.
								if (CR(num2))
								{
									stringCollection.Add(
										XEC.J(
											VEC.FG, JDD.B(53587),
											YQ(JDD.B(1736), JDD.B(6309) + Convert.ToString(k + 1) + JDD.B(977265))));
								}
							}
							// dd starts from identification.DD and adds the percentage of all five
							// rows, present or not. The total must lie strictly between 99.99 and
							// 100.01, so DD 50 with partners at 30 and 20 passes, while three
							// shares of 33.33 give 99.99 and fail.
							dd += num2;
						}
						if (dd <= 99.99 || dd >= 100.01)
						{
							stringCollection.Add(XEC.I(VEC.GG, JDD.B(53587)));
						}
					}
				}
				return stringCollection;
			}
		}

		/// <summary>
		/// Writes the text export to A, one record per Write, each ending in character 13 with no
		/// line feed. B is the running record count, raised once per record and returned. When both
		/// totals satisfy CR, B comes back unchanged and nothing is written. C is written in the
		/// first record.
		/// </summary>
		public override int DO(StreamWriter A, int B, int C)
		{
			char c = Convert.ToChar(13);
			int num = 6;
			string value = Convert.ToString(C);
			if (CR(income.EE) && CR(expenses.LG))
			{
				return B;
			}
			// QN runs with J.RD forced to true and the old value restored afterwards, so the
			// fields written below are current.
			bool rd = J.RD;
			J.RD = true;
			string qn = QN();
			J.RD = rd;
			A.Write(JDD.B(12943) + value + c);
			B++;
			A.Write(JDD.B(12972) + c);
			B++;
			// Three identification parts are joined and written only when the result is non-empty.
			string text = YQ(identification, JDD.B(61562)) + YQ(identification, JDD.B(61569)) + YQ(identification, JDD.B(61576));
			if (text.Length != 0)
			{
				A.Write(JDD.B(12985) + text + c);
				B++;
			}
			A.Write(JDD.B(13000) + YQ(identification, JDD.B(62207)) + c);
			B++;
			// RC is written only when UI() is false and RC has exactly nine characters, the same
			// test EO applies.
			if (!identification.UI() && identification.RC.Length == 9)
			{
				A.Write(JDD.B(13015) + identification.RC + c);
				B++;
			}
			text = YQ(identification, JDD.B(62345)) + YQ(identification, JDD.B(62360)) + YQ(identification, JDD.B(62373));
			A.Write(JDD.B(13045) + text + c);
			B++;
			text = YQ(identification, JDD.B(62386)) + YQ(identification, JDD.B(62399)) + YQ(identification, JDD.B(62410));
			A.Write(JDD.B(13062) + text + c);
			B++;
			// An empty value becomes JDD.B(420), and a value longer than 30 characters is cut to
			// 30.
			string text2 = YQ(identification, JDD.B(62249));
			if (text2.Length == 0)
			{
				text2 = JDD.B(420);
			}
			else if (text2.Length > 30)
			{
				text2 = text2.Substring(0, 30);
			}
			A.Write(JDD.B(13079) + text2 + c);
			B++;
			try
			{
				// This record is written only when JDD.B(62266) is non-empty and JDD.B(62300) has
				// six characters, the same pair TN checks, with the first upper-cased and cut to
				// 30. The empty catch drops the record on any exception without ending the export.
				if (YQ(identification, JDD.B(62266)).Length != 0 && YQ(identification, JDD.B(62300)).Length == 6)
				{
					string text3 = YQ(identification, JDD.B(62266)).ToUpper();
					if (text3.Length > 30)
					{
						text3 = text3.Substring(0, 30);
					}
					A.Write(
						JDD.B(7144) + text3 + JDD.B(1662) + YQ(identification, JDD.B(62300)) + c);
					B++;
				}
			}
			catch (Exception)
			{
			}
			A.Write(JDD.B(13105) + YQ(identification, JDD.B(62421)) + c);
			B++;
			A.Write(JDD.B(13124) + Convert.ToString(num) + c);
			B++;
			if (XR(identification, JDD.B(62223)))
			{
				A.Write(JDD.B(13143) + c);
				B++;
			}
			// DD is written as hundredths in four characters, so 37.5 becomes 3750. Shorter
			// results get JDD.B(483) in front, and only a result of exactly four characters is
			// written, so 150, giving 15000, is skipped.
			if (!identification.SJ() && AR(identification.DD) && !k(identification.DD, 100.0))
			{
				int num2 = (int)Math.Round(identification.DD * 100.0);
				string text4 = Convert.ToString(num2);
				while (text4.Length < 4)
				{
					string text5 = JDD.B(483) + text4;
					text4 = text5;
				}
				if (text4.Length == 4)
				{
					A.Write(JDD.B(13164) + text4 + c);
					B++;
				}
			}
			// Here a partner row is present when its JDD.B(996960) field is non-empty, unlike TN,
			// which looks at JDD.B(977265). num3 numbers only present rows, so rows 2 and 4 are
			// written as 1 and 2.
			var array = new bool[5];
			bool flag = false;
			for (int i = 0; i < 5; i++)
			{
				if (YQ(JDD.B(1736), JDD.B(6309) + Convert.ToString(i + 1) + JDD.B(996960)).Length != 0)
				{
					array[i] = true;
					flag = true;
				}
				else
				{
					array[i] = false;
				}
			}
			if (flag)
			{
				int num3 = 1;
				for (int j = 0; j < 5; j++)
				{
					if (!array[j])
					{
						continue;
					}
					string text6 = Convert.ToString(j + 1);
					string text7 = YQ(JDD.B(1736), JDD.B(6309) + text6 + JDD.B(19633));
					// An identifier that is not eight characters long is replaced by JDD.B(7289).
					if (text7.Length != 8)
					{
						text7 = JDD.B(7289);
					}
					A.Write(JDD.B(809037) + Convert.ToString(num3) + c);
					B++;
					A.Write(JDD.B(809048) + text7 + c);
					B++;
					// Both name parts go through RS with 30, and an empty result becomes
					// JDD.B(420).
					string text8 = RS(YQ(JDD.B(1736), JDD.B(6309) + text6 + JDD.B(977254)), 30);
					if (text8.Length == 0)
					{
						text8 = JDD.B(420);
					}
					string text9 = RS(YQ(JDD.B(1736), JDD.B(6309) + text6 + JDD.B(977265)), 30);
					if (text9.Length == 0)
					{
						text9 = JDD.B(420);
					}
					A.Write(JDD.B(7041) + text8 + c);
					B++;
					A.Write(JDD.B(7056) + text9 + c);
					B++;
					// A partner's percentage is written with four decimals as 6 digits. For
					// example 12.5 becomes 125000. A value that needs more than 6 digits, such as
					// 100, is left out.
					int num4 = (int)Math.Round(YR(identification[JDD.B(6309) + text6 + JDD.B(996960)]) * 10000.0);
					if (num4 != 0 && num4 < 1000000)
					{
						string text10 = Convert.ToString(num4);
						while (text10.Length < 6)
						{
							string text11 = JDD.B(483) + text10;
							text10 = text11;
						}
						text10 = text10.Substring(0, 6);
						A.Write(JDD.B(809076) + text10 + c);
						B++;
					}
					num3++;
				}
			}
			A.Write(JDD.B(996967) + c);
			B++;
			try
			{
				// The block runs when JDD.B(62021) and JDD.B(62036) are both filled, or when
				// JDD.B(62051) is filled, because && binds tighter than ||. Each part is cut to 30
				// characters and written only if non-empty.
				if ((YQ(identification, JDD.B(62021)).Length != 0 && YQ(identification, JDD.B(62036)).Length != 0 ||
				     YQ(identification, JDD.B(62051)).Length != 0))
				{
					A.Write(JDD.B(996980) + c);
					B++;
					string text12 = YQ(identification, JDD.B(62021));
					if (text12.Length > 30)
					{
						text12 = text12.Substring(0, 30);
					}
					if (text12.Length != 0)
					{
						A.Write(JDD.B(7041) + RS(text12, 30) + c);
						B++;
					}
					text12 = YQ(identification, JDD.B(62036));
					if (text12.Length > 30)
					{
						text12 = text12.Substring(0, 30);
					}
					if (text12.Length != 0)
					{
						A.Write(JDD.B(7056) + RS(text12, 30) + c);
						B++;
					}
					text12 = YQ(identification, JDD.B(62051));
					if (text12.Length > 30)
					{
						text12 = text12.Substring(0, 30);
					}
					if (text12.Length != 0)
					{
						A.Write(JDD.B(996997) + RS(text12, 30) + c);
						B++;
					}
					// The last two records need all four of JDD.B(62066), JDD.B(62077),
					// JDD.B(62090) and JDD.B(62099) filled. They write M cut to 30 and passed to
					// SS with 50, then N cut to 28 joined to NR(O) and P by JDD.B(1662).
					if (YQ(identification, JDD.B(62066)).Length != 0 && YQ(identification, JDD.B(62077)).Length != 0 &&
					    YQ(identification, JDD.B(62090)).Length != 0 && YQ(identification, JDD.B(62099)).Length != 0)
					{
						text12 = identification.M;
						if (text12.Length > 30)
						{
							text12 = text12.Substring(0, 30);
						}
						A.Write(
							JDD.B(7144) + SS(text12, 50) + c);
						B++;
						text12 = identification.N;
						if (text12.Length > 28)
						{
							text12 = text12.Substring(0, 28);
						}
						A.Write(
							JDD.B(807869) + text12 + JDD.B(1662) + NR(identification.O) + JDD.B(1662) + identification.P + c);
						B++;
					}
				}
			}
			catch (Exception)
			{
			}
			text2 = YQ(identification, JDD.B(62330));
			// JDD.B(996777) selects one fixed record and any other value selects the other.
			if (text2.Equals(JDD.B(996777)))
			{
				A.Write(JDD.B(997012) + c);
				B++;
			}
			else
			{
				A.Write(JDD.B(997033) + c);
				B++;
			}
			try
			{
				// S and T are joined as decimal text and written only when neither is zero and the
				// result is exactly ten characters, for example 123 and 4567890. Q and R follow
				// the same rule, and an exception skips the rest of both.
				if (identification.S != 0 && identification.T != 0)
				{
					text2 = Convert.ToString(identification.S) + Convert.ToString(identification.T);
					if (text2.Length == 10)
					{
						A.Write(JDD.B(997054) + text2 + c);
						B++;
					}
				}
				if (identification.Q != 0 && identification.R != 0)
				{
					text2 = Convert.ToString(identification.Q) + Convert.ToString(identification.R);
					if (text2.Length == 10)
					{
						A.Write(JDD.B(997073) + text2 + c);
						B++;
					}
				}
			}
			catch (Exception)
			{
			}
			// Each of the three flags is written as JDD.B(532) when XR holds and as JDD.B(483)
			// otherwise.
			text2 = XR(identification, JDD.B(62440)) ? JDD.B(532) : JDD.B(483);
			A.Write(JDD.B(997092) + text2 + c);
			B++;
			text2 = XR(identification, JDD.B(62453)) ? JDD.B(532) : JDD.B(483);
			A.Write(JDD.B(997111) + text2 + c);
			B++;
			text2 = XR(identification, JDD.B(62462)) ? JDD.B(532) : JDD.B(483);
			A.Write(JDD.B(997130) + text2 + c);
			B++;
			text2 = YQ(identification, JDD.B(62198));
			text2 = text2.Length == 0 ? JDD.B(7289) : text2;
			// Left-pads with the JDD.B(483) prefix until the length is 8. A value longer than 8
			// is left as it is.
			if (text2.Length != 8)
			{
				while (text2.Length < 8)
				{
					text2 = JDD.B(483) + text2;
				}
			}
			A.Write(JDD.B(997149) + text2 + c);
			B++;
			if (YQ(identification, JDD.B(62156)).Equals(JDD.B(525)))
			{
				A.Write(JDD.B(997168) + c);
				B++;
			}
			// AB as text gets one JDD.B(483) in front when it is shorter than two characters, and
			// the prefix is added only once.
			text2 = Convert.ToString(identification.AB);
			if (text2.Length < 2)
			{
				text2 = JDD.B(483) + text2;
			}
			A.Write(JDD.B(997189) + text2 + c);
			B++;
			text2 = NR(YQ(identification, JDD.B(62232)));
			A.Write(JDD.B(997208) + text2 + c);
			B++;
			// JDD.B(2238) under JDD.B(62167) writes JDD.B(535) and anything else writes
			// JDD.B(532). The next record applies the same mapping to JDD.B(62189).
			text2 = YQ(identification, JDD.B(62167)).Equals(JDD.B(2238)) ? JDD.B(535) : JDD.B(532);
			A.Write(JDD.B(997227) + text2 + c);
			B++;
			text2 = YQ(identification, JDD.B(62189)).Equals(JDD.B(2238)) ? JDD.B(535) : JDD.B(532);
			A.Write(JDD.B(997092) + text2 + c);
			B++;
			if (YQ(identification, JDD.B(62178)).Equals(JDD.B(525)))
			{
				A.Write(JDD.B(997246) + c);
				B++;
			}
			A.Write(JDD.B(997267) + c);
			B++;
			// JDD.B(62189) equal to JDD.B(525) picks one closing record, and anything else picks
			// the other.
			if (YQ(identification, JDD.B(62189)).Equals(JDD.B(525)))
			{
				A.Write(JDD.B(997280) + c);
				B++;
			}
			else
			{
				A.Write(JDD.B(997301) + c);
				B++;
			}
			A.Write(JDD.B(13189) + c);
			B++;
			// The amount records follow lineMap in table order, and the WNC row is fetched again
			// for index K.
			var wNC = YLEB.B(J.KD).Rows[K] as WNC;
			for (int n = 0; n < lineMap.GetLength(0); n++)
			{
				string source = lineMap[n, 2];
				DataRow dataRow;
				if (source == JDD.B(532))
				{
					dataRow = identification;
				}
				else if (source == JDD.B(535))
				{
					dataRow = income;
				}
				else if (source == JDD.B(53613))
				{
					dataRow = wNC;
				}
				else
				{
					dataRow = expenses;
				}
				// The amount is YR of the column named in column 1. A value whose integer part is
				// zero, such as 0.75, writes nothing. Other values are rounded to two places and
				// then truncated, so 1234.56 is written as 1234.
				double num5 = YR(dataRow[lineMap[n, 1]]);
				if ((int)num5 == 0)
				{
					continue;
				}
				num5 = Math.Round(num5, 2);
				text2 = Convert.ToString((int)num5);
				// A code starting with a digit is written as it is. Otherwise column 0 names a
				// field in the same row, whose value, padded in front with JDD.B(483) to at least
				// three characters, becomes the code.
				if (char.IsDigit(lineMap[n, 0].ToCharArray()[0]))
				{
					A.Write(JDD.B(9561) + lineMap[n, 0] + JDD.B(1662) + text2 + c);
					B++;
				}
				else
				{
					string text13 = dataRow[lineMap[n, 0]].ToString();
					while (text13.Length < 3)
					{
						string text5 = JDD.B(483) + text13;
						text13 = text5;
					}
					A.Write(JDD.B(9561) + text13 + JDD.B(1662) + text2 + c);
					B++;
				}
			}
			// A zero JC adds one more record with no amount, and EO adds the matching generic line
			// FT(JDD.B(12144), 1.0).
			if (identification.JC == 0)
			{
				A.Write(JDD.B(997322) + c);
				B++;
			}
			return B;
		}

		/// <summary>
		/// Builds the same content as DO into the object from FOEB.B(), after rerunning QN under
		/// J.RD = true. It attaches the object to A with SFD.B and sets the item choice with QFD.B.
		/// Dates go through JT, several choices become enum items, and amounts are split into
		/// generic lines and commodity lists instead of records.
		/// </summary>
		public override void EO(SelectedFinancialDataType A, int B)
		{
			var agriStabilityAgriInvestProgramFarmingDataType = FOEB.B();
			bool rd = J.RD;
			J.RD = true;
			string qn = QN();
			J.RD = rd;
			EOEB.B(agriStabilityAgriInvestProgramFarmingDataType, YQ(identification, JDD.B(62207)));
			if (!identification.UI() && identification.RC.Length == 9)
			{
				DOEB.B(
					agriStabilityAgriInvestProgramFarmingDataType, identification.RC);
			}
			// Both dates are the same eight-character joins that DO and TN use, passed through JT.
			string text = YQ(identification, JDD.B(62345)) + YQ(identification, JDD.B(62360)) + YQ(identification, JDD.B(62373));
			COEB.B(agriStabilityAgriInvestProgramFarmingDataType, JT(text));
			text = YQ(identification, JDD.B(62386)) + YQ(identification, JDD.B(62399)) + YQ(identification, JDD.B(62410));
			BOEB.B(agriStabilityAgriInvestProgramFarmingDataType, JT(text));
			string text2 = YQ(identification, JDD.B(62249));
			if (text2.Length > 30)
			{
				text2 = text2.Substring(0, 30);
			}
			// Unlike DO, an empty name is left out rather than replaced.
			if (text2.Length != 0)
			{
				AOEB.B(agriStabilityAgriInvestProgramFarmingDataType, SMD.B());
				VGD.B(ZNEB.B(agriStabilityAgriInvestProgramFarmingDataType), text2);
			}
			try
			{
				if (YQ(identification, JDD.B(62266)).Length != 0 && YQ(identification, JDD.B(62300)).Length == 6)
				{
					string text3 = YQ(identification, JDD.B(62266)).ToUpper();
					if (text3.Length > 30)
					{
						text3 = text3.Substring(0, 30);
					}
					YNEB.B(agriStabilityAgriInvestProgramFarmingDataType, EKU.B());
					CKU.B(XNEB.B(agriStabilityAgriInvestProgramFarmingDataType),
					      YQ(identification, JDD.B(62300)));
					AKU.B(XNEB.B(agriStabilityAgriInvestProgramFarmingDataType),
					      BKU.B());
					BID.B(YJU.B(XNEB.B(agriStabilityAgriInvestProgramFarmingDataType)),
					      text3);
				}
			}
			catch (Exception)
			{
			}
			// JDD.B(535) maps to AccountingMethodCode.Item2 and any other value to Item1, where DO
			// writes the raw value.
			if (YQ(identification, JDD.B(62421)).Equals(JDD.B(535)))
			{
				WNEB.B(agriStabilityAgriInvestProgramFarmingDataType,
				       AccountingMethodCode.Item2);
			}
			else
			{
				WNEB.B(agriStabilityAgriInvestProgramFarmingDataType,
				       AccountingMethodCode.Item1);
			}
			if (XR(identification, JDD.B(62223)))
			{
				VNEB.B(agriStabilityAgriInvestProgramFarmingDataType,
				       FinalBusinessYearIndicator.Item1);
				UNEB.B(agriStabilityAgriInvestProgramFarmingDataType, true);
			}
			// The same four-character hundredths rule as DO applies. SNEB.B is set to true only
			// when TNEB.B receives the text.
			if (!identification.SJ() && AR(identification.DD) && !k(identification.DD, 100.0))
			{
				int num = (int)Math.Round(identification.DD * 100.0);
				string text4 = Convert.ToString(num);
				while (text4.Length < 4)
				{
					string text5 = JDD.B(483) + text4;
					text4 = text5;
				}
				if (text4.Length == 4)
				{
					TNEB.B(
						agriStabilityAgriInvestProgramFarmingDataType, text4);
					SNEB.B(agriStabilityAgriInvestProgramFarmingDataType,
					       true);
				}
			}
			// num2 counts present rows, those with JDD.B(996960) non-empty, and sizes the array
			// given to RNEB.B. num3 then fills its slots in order through QNEB.B, so each present
			// row takes the next slot.
			var hasPartner = new bool[5];
			int num2 = 0;
			for (int i = 0; i < 5; i++)
			{
				if (YQ(JDD.B(1736), JDD.B(6309) + Convert.ToString(i + 1) + JDD.B(996960)).Length != 0)
				{
					hasPartner[i] = true;
					num2++;
				}
				else
				{
					hasPartner[i] = false;
				}
			}
			if (num2 != 0)
			{
				int num3 = 0;
				RNEB.B(
					agriStabilityAgriInvestProgramFarmingDataType,
					new PartnerCoOwnerDataType[num2]);
				for (int j = 0; j < 5; j++)
				{
					if (!hasPartner[j])
					{
						continue;
					}
					var pCoAgriStabilityAgriInvestProgFarmingDataType = RLU.B();
					QNEB.B(
						agriStabilityAgriInvestProgramFarmingDataType)[num3++] =
					                     pCoAgriStabilityAgriInvestProgFarmingDataType;
					string text6 = Convert.ToString(j + 1);
					string text7 = YQ(JDD.B(1736), JDD.B(6309) + text6 + JDD.B(19633));
					if (text7.Length == 8)
					{
						HLU.B(
							pCoAgriStabilityAgriInvestProgFarmingDataType, text7);
					}
					string text8 = RS(YQ(JDD.B(1736), JDD.B(6309) + text6 + JDD.B(977254)),
					                  30);
					// The name container from NLU.B() is attached for a non-empty first part. For
					// the second part it is attached only if KLU.B still returns null, so both
					// parts share one container.
					if (text8.Length != 0)
					{
						MLU.B(
							pCoAgriStabilityAgriInvestProgFarmingDataType,
							NLU.B());
						PLU.B(
							KLU.B(pCoAgriStabilityAgriInvestProgFarmingDataType),
							VHD.B());
						VGD.B(
							OLU.B(
							      KLU.B(
							            pCoAgriStabilityAgriInvestProgFarmingDataType)),
							text8);
					}
					string text9 = RS(YQ(JDD.B(1736), JDD.B(6309) + text6 + JDD.B(977265)),
					                  30);
					if (text9.Length != 0)
					{
						if (KLU.B(
						          pCoAgriStabilityAgriInvestProgFarmingDataType) ==
						    null)
						{
							MLU.B(
								pCoAgriStabilityAgriInvestProgFarmingDataType,
								NLU.B());
						}
						LLU.B(
							KLU.B(
							      pCoAgriStabilityAgriInvestProgFarmingDataType),
							YHD.B());
						VGD.B(
							JLU.B(
							      KLU.B(
							            pCoAgriStabilityAgriInvestProgFarmingDataType)),
							text9);
					}
					// The percentage is stored in ten-thousandths as in DO, but without DO's upper
					// limit, so 100 gives 1000000 and is still set here. Only zero is left out.
					var num4 = (int)Math.Round(YR(identification[JDD.B(6309) + text6 + JDD.B(996960)]) * 10000.0);
					if (num4 != 0)
					{
						ILU.B(
							pCoAgriStabilityAgriInvestProgFarmingDataType,
							num4);
					}
					// A row without an 8-character identifier gets JDD.B(7289) instead, as in the
					// text export.
					if (text7.Length != 8)
						HLU.B(pCoAgriStabilityAgriInvestProgFarmingDataType,
						      JDD.B(7289));
				}
			}
			try
			{
				// This uses the same condition as DO's address block. The XMEB.B container is
				// attached once, and the second name part reuses the NLU.B object unless ONEB.B
				// returns null.
				if ((YQ(identification, JDD.B(62021)).Length != 0 && YQ(identification, JDD.B(62036)).Length != 0 ||
				     YQ(identification, JDD.B(62051)).Length != 0))
				{
					WMEB.B(agriStabilityAgriInvestProgramFarmingDataType,
					       XMEB.B());
					string text10 = YQ(identification, JDD.B(62021));
					if (text10.Length > 30)
					{
						text10 = text10.Substring(0, 30);
					}
					if (text10.Length != 0)
					{
						PNEB.B(
							UMEB.B(agriStabilityAgriInvestProgramFarmingDataType),
							NLU.B());
						LLU.B(
							ONEB.B(
							       UMEB.B(
							              agriStabilityAgriInvestProgramFarmingDataType)),
							YHD.B());
						VGD.B(
							JLU.B(
							      ONEB.B(
							             UMEB.B(
							                    agriStabilityAgriInvestProgramFarmingDataType))),
							RS(text10, 30));
					}
					text10 = YQ(identification, JDD.B(62036));
					if (text10.Length > 30)
					{
						text10 = text10.Substring(0, 30);
					}
					if (text10.Length != 0)
					{
						if (ONEB.B(
						          UMEB.B(
						                 agriStabilityAgriInvestProgramFarmingDataType)) ==
						    null)
						{
							PNEB.B(
								UMEB.B(
								       agriStabilityAgriInvestProgramFarmingDataType),
								NLU.B());
						}
						PLU.B(
							ONEB.B(
							       UMEB.B(
							              agriStabilityAgriInvestProgramFarmingDataType)),
							VHD.B());
						VGD.B(
							OLU.B(
							      ONEB.B(
							             UMEB.B(
							                    agriStabilityAgriInvestProgramFarmingDataType))),
							RS(text10, 30));
					}
					text10 = YQ(identification, JDD.B(62051));
					if (text10.Length > 30)
					{
						text10 = text10.Substring(0, 30);
					}
					if (text10.Length != 0)
					{
						MNEB.B(
							UMEB.B(
							       agriStabilityAgriInvestProgramFarmingDataType),
							NNEB.B());
						VGD.B(
							LNEB.B(
							       UMEB.B(
							              agriStabilityAgriInvestProgramFarmingDataType)),
							RS(text10, 30));
					}
					// The same four fields as in DO are required. M is cut to 30 and passed to SS
					// with 50, N is cut to 28, and O passes through NR.
					if (YQ(identification, JDD.B(62066)).Length != 0 && YQ(identification, JDD.B(62077)).Length != 0 &&
					    YQ(identification, JDD.B(62090)).Length != 0 && YQ(identification, JDD.B(62099)).Length != 0)
					{
						text10 = identification.M;
						if (text10.Length > 30)
						{
							text10 = text10.Substring(0, 30);
						}
						JNEB.B(
							UMEB.B(agriStabilityAgriInvestProgramFarmingDataType),
							KNEB.B());
						INEB.B(
							ENEB.B(
							       UMEB.B(
							              agriStabilityAgriInvestProgramFarmingDataType)),
							BKU.B());
						BID.B(
							HNEB.B(
							       ENEB.B(
							              UMEB.B(
							                     agriStabilityAgriInvestProgramFarmingDataType))),
							SS(text10, 50));
						text10 = identification.N;
						if (text10.Length > 28)
						{
							text10 = text10.Substring(0, 28);
						}
						GNEB.B(
							ENEB.B(
							       UMEB.B(
							              agriStabilityAgriInvestProgramFarmingDataType)),
							LID.B());
						VGD.B(
							FNEB.B(
							       ENEB.B(
							              UMEB.B(
							                     agriStabilityAgriInvestProgramFarmingDataType))),
							NR(identification.O));
						DNEB.B(
							ENEB.B(
							       UMEB.B(
							              agriStabilityAgriInvestProgramFarmingDataType)),
							identification.P);
					}
				}
			}
			catch (Exception)
			{
			}
			text2 = YQ(identification, JDD.B(62330));
			// JDD.B(996777) selects AgriStabilityAgriInvestProgramBusinessTypeCode.Item1 and
			// anything else selects Item2.
			if (text2.Equals(JDD.B(996777)))
			{
				CNEB.B(agriStabilityAgriInvestProgramFarmingDataType,
				       AgriStabilityAgriInvestProgramBusinessTypeCode.Item1);
			}
			else
			{
				CNEB.B(agriStabilityAgriInvestProgramFarmingDataType,
				       AgriStabilityAgriInvestProgramBusinessTypeCode.Item2);
			}
			try
			{
				// S/T and Q/R follow DO's rule of nonzero parts and ten characters, but the two
				// parts are stored separately. Each of these blocks, and the contact flag below,
				// attaches the XMEB.B container only when UMEB.B returns null, because the address
				// block may not have created it.
				if (identification.S != 0 && identification.T != 0)
				{
					text2 = Convert.ToString(identification.S) + Convert.ToString(identification.T);
					if (text2.Length == 10)
					{
						if (
							UMEB.B(agriStabilityAgriInvestProgramFarmingDataType) ==
							null)
						{
							WMEB.B(
								agriStabilityAgriInvestProgramFarmingDataType, XMEB.B());
						}
						BNEB.B(
							UMEB.B(agriStabilityAgriInvestProgramFarmingDataType),
							KHD.B());
						IHD.B(
							ANEB.B(
							       UMEB.B(
							              agriStabilityAgriInvestProgramFarmingDataType)),
							Convert.ToString(identification.S));
						FHD.B(
							ANEB.B(
							       UMEB.B(
							              agriStabilityAgriInvestProgramFarmingDataType)),
							Convert.ToString(identification.T));
					}
				}
				if (identification.Q != 0 && identification.R != 0)
				{
					text2 = Convert.ToString(identification.Q) + Convert.ToString(identification.R);
					if (text2.Length == 10)
					{
						if (
							UMEB.B(agriStabilityAgriInvestProgramFarmingDataType) ==
							null)
						{
							WMEB.B(
								agriStabilityAgriInvestProgramFarmingDataType, XMEB.B());
						}
						ZMEB.B(
							UMEB.B(agriStabilityAgriInvestProgramFarmingDataType),
							KHD.B());
						IHD.B(
							YMEB.B(
							       UMEB.B(
							              agriStabilityAgriInvestProgramFarmingDataType)),
							Convert.ToString(identification.Q));
						FHD.B(
							YMEB.B(
							       UMEB.B(
							              agriStabilityAgriInvestProgramFarmingDataType)),
							Convert.ToString(identification.R));
					}
				}
				if (YQ(identification, JDD.B(62156)).Equals(JDD.B(525)))
				{
					if (
						UMEB.B(agriStabilityAgriInvestProgramFarmingDataType) ==
						null)
					{
						WMEB.B(
							agriStabilityAgriInvestProgramFarmingDataType, XMEB.B());
					}
					VMEB.B(
						UMEB.B(agriStabilityAgriInvestProgramFarmingDataType),
						ContactPersonIndicator.Item1);
					TMEB.B(
						UMEB.B(agriStabilityAgriInvestProgramFarmingDataType),
						true);
				}
			}
			catch (Exception)
			{
			}
			// The three flags pass the XR result directly, where DO writes JDD.B(532) or
			// JDD.B(483).
			SMEB.B(
				agriStabilityAgriInvestProgramFarmingDataType, XR(identification, JDD.B(62440)));
			RMEB.B(
				agriStabilityAgriInvestProgramFarmingDataType, XR(identification, JDD.B(62453)));
			QMEB.B(
				agriStabilityAgriInvestProgramFarmingDataType, XR(identification, JDD.B(62462)));
			text2 = YQ(identification, JDD.B(62198));
			// The padding to eight characters and the JDD.B(7289) fallback are the same as in DO.
			text2 = text2.Length == 0 ? JDD.B(7289) : text2;
			if (text2.Length != 8)
			{
				while (text2.Length < 8)
				{
					text2 = JDD.B(483) + text2;
				}
			}
			PMEB.B(agriStabilityAgriInvestProgramFarmingDataType, text2);
			text2 = Convert.ToString(identification.AB);
			if (text2.Length < 2)
			{
				text2 = JDD.B(483) + text2;
			}
			OMEB.B(agriStabilityAgriInvestProgramFarmingDataType, text2);
			text2 = NR(YQ(identification, JDD.B(62232)));
			NMEB.B(
				agriStabilityAgriInvestProgramFarmingDataType, GT(text2));
			// JDD.B(2238) under JDD.B(62167) maps to Item2 and anything else to Item1, and
			// JDD.B(62189) gets the same mapping further down.
			MMEB.B(
				agriStabilityAgriInvestProgramFarmingDataType,
				YQ(identification, JDD.B(62167)).Equals(JDD.B(2238))
					? ProductionCycleCompletionIndicator.Item2
					: ProductionCycleCompletionIndicator.Item1);
			if (YQ(identification, JDD.B(62178)).Equals(JDD.B(525)))
			{
				LMEB.B(
					agriStabilityAgriInvestProgramFarmingDataType,
					ProductionCycleDisasterIndicator.Item1);
				KMEB.B(agriStabilityAgriInvestProgramFarmingDataType,
				       true);
			}
			JMEB.B(
				agriStabilityAgriInvestProgramFarmingDataType,
				YQ(identification, JDD.B(62189)).Equals(JDD.B(2238))
					? PublicOfficeAAFCEmployeeIndicator.Item2
					: PublicOfficeAAFCEmployeeIndicator.Item1);
			var wNC = YLEB.B(J.KD).Rows[K] as WNC;
			int num5 = 0;
			int num6 = 0;
			int num7 = 0;
			int num8 = 0;
			// The first pass counts what the second pass will store, using the same zero test so
			// the counts match the indexes. num5 counts generic lines with digit codes, num6
			// commodity rows from income, and num7 commodity rows from the other rows.
			for (int m = 0; m < lineMap.GetLength(0); m++)
			{
				string source = lineMap[m, 2];
				DataRow dataRow;
				if (source == JDD.B(532))
				{
					dataRow = identification;
				}
				else if (source == JDD.B(535))
				{
					dataRow = income;
				}
				else if (source == JDD.B(53613))
				{
					dataRow = wNC;
				}
				else
				{
					dataRow = expenses;
				}
				double num9 = YR(dataRow[lineMap[m, 1]]);
				if ((int)num9 == 0)
				{
					continue;
				}
				if (char.IsDigit(lineMap[m, 0].ToCharArray()[0]))
				{
					// The rows with JDD.B(997343) and JDD.B(997352) are written by DO but get no
					// generic line here.
					if (!lineMap[m, 0].Equals(JDD.B(997343)) && !lineMap[m, 0].Equals(JDD.B(997352)))
					{
						num5++;
					}
				}
				else if (lineMap[m, 2].Equals(JDD.B(535)))
				{
					num6++;
				}
				else
				{
					num7++;
				}
			}
			// This reserves the slot for the extra line added after the second pass when JC is
			// zero.
			if (identification.JC == 0)
			{
				num5++;
			}
			// num10 counts the total lines, one for income commodities and one for the others, and
			// fixes the length of array3.
			int num10 = 0;
			CommodityType[] array = null;
			CommodityType[] array2 = null;
			CommodityTotalReturnLineType[] array3 = null;
			GenericReturnLineType[] array4 = null;
			if (num6 != 0)
			{
				num10++;
			}
			if (num7 != 0)
			{
				num10++;
			}
			if (num10 != 0)
			{
				array3 = new CommodityTotalReturnLineType[num10];
				if (num6 != 0)
				{
					array = new CommodityType[num6];
				}
				if (num7 != 0)
				{
					array2 = new CommodityType[num7];
				}
			}
			if (num5 != 0)
			{
				array4 = new GenericReturnLineType[num5];
			}
			int num11 = 0;
			int num12 = 0;
			int num13 = 0;
			int num14 = 0;
			// The second pass places each nonzero row in the array counted for it, with num11,
			// num12 and num13 as the next free index. Commodity rows store the truncated amount as
			// text and a code padded to three characters, as in DO.
			for (int l = 0; l < lineMap.GetLength(0); l++)
			{
				string source = lineMap[l, 2];
				DataRow dataRow;
				if (source == JDD.B(532))
				{
					dataRow = identification;
				}
				else if (source == JDD.B(535))
				{
					dataRow = income;
				}
				else if (source == JDD.B(53613))
				{
					dataRow = wNC;
				}
				else
				{
					dataRow = expenses;
				}
				double num9 = YR(dataRow[lineMap[l, 1]]);
				if ((int)num9 != 0)
				{
					num9 = Math.Round(num9, 2);
					if (char.IsDigit(lineMap[l, 0].ToCharArray()[0]))
					{
						if (!lineMap[l, 0].Equals(JDD.B(997343)) && !lineMap[l, 0].Equals(JDD.B(997352)))
						{
							num9 = Math.Round(num9, 2);
							array4[num11++] = FT(lineMap[l, 0], num9);
						}
					}
					else
					{
						var commodityType = IMEB.B();
						HMEB.B(commodityType, Convert.ToString((int)num9));
						string text11 = dataRow[lineMap[l, 0]].ToString();
						while (text11.Length < 3)
						{
							string text5 = JDD.B(483) + text11;
							text11 = text5;
						}
						GMEB.B(commodityType, text11);
						if (lineMap[l, 2].Equals(JDD.B(535)))
						{
							array[num12++] = commodityType;
						}
						else
						{
							array2[num13++] = commodityType;
						}
					}
				}
			}
			if (identification.JC == 0)
			{
				// array4 is not null here because num5 was raised for this line before the array
				// was allocated.
				array4[num11++] = FT(JDD.B(12144), 1.0);
			}
			// Income commodities, when present, come first with CommodityTotalFieldCode.Item9950
			// and income.ID as the total. The other list follows with Item9960 and expenses.TB,
			// and num15 tracks the slot so that a lone second list takes slot 0.
			if (num10 != 0)
			{
				int num15 = 0;
				if (num6 != 0)
				{
					array3[num15] = FMEB.B();
					EMEB.B(array3[num15], array);
					DMEB.B(array3[num15], CommodityTotalFieldCode.Item9950);
					CMEB.B(array3[num15], Convert.ToString(income.ID));
					num15++;
				}
				if (num7 != 0)
				{
					array3[num15] = FMEB.B();
					EMEB.B(array3[num15], array2);
					DMEB.B(array3[num15], CommodityTotalFieldCode.Item9960);
					CMEB.B(array3[num15], Convert.ToString(expenses.TB));
				}
				BMEB.B(agriStabilityAgriInvestProgramFarmingDataType,
				       array3);
			}
			if (num5 != 0)
			{
				AMEB.B(agriStabilityAgriInvestProgramFarmingDataType,
				       array4);
			}
			// The object is attached to A only at the end, after every part has been set.
			SFD.B(A,
			      agriStabilityAgriInvestProgramFarmingDataType);
			QFD.B(A, ItemChoiceType.AgriStabilityAgriInvestProgramFarmingData);
		}
	}
}
