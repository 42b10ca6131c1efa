/*
 * Computes, checks and exports figures for rental rows kept in four parallel tables (T776P1,
 * T776P2, T776P3, T776P3_1), with each ZNM instance bound to one row index. KVZ runs Calculate
 * over all MR indexes. Calculate fills defaults, matches up to six class slots against EH, applies
 * an expensing cap and per-class rates to get each slot's maximum claim, then totals the GS income
 * fields. NQK takes an amount still available, trims the claim stored by Calculate to fit it,
 * redistributes that claim across the slots in order and splits the result among four partner
 * slots. GVZ validates a row; CVZ and JR export it, both driven by ReturnLineMap. The static TGK,
 * LGK and NGK copy, blank or act on rows across GLM instances.
 */
using System;
using System.Collections.Generic;
using System.Data;
using ZenleRex.TaxEngine.CRAXML;
using ZenleRex.TaxEngine.NetDataManagement;
using ZenleRex.TaxEngine.SharedData;
using static ZenleRex.TaxEngine.TaxDataRep;
using ZenleRex.TaxEngine.TaxFileCmp;
using ZenleRex.TaxEngine.XRefData;

namespace A
{
	/// <summary>
	/// Each instance works on the rows at index AE of the four tables, so every read and write in
	/// the instance methods lands on that one index.
	/// </summary>
	public class ZNM : FQM
	{
		/// <summary>
		/// Number of row indexes KVZ walks; each index is fetched through P.NX as its own ZNM and
		/// calculated in turn.
		/// </summary>
		public static int MR = 12;
		/// <summary>
		/// Number of numbered class slots per row; column names are built from a prefix plus 1..RH,
		/// so every slot loop below runs over suffixes 1 to 6.
		/// </summary>
		protected static int RH = 6;
		/// <summary>
		/// Class numbers Calculate accepts for a slot, compared by exact double equality. A slot
		/// whose value is not listed keeps zero rate, additions and dispositions. The duplicate
		/// check keeps one flag per entry, so the entries must stay distinct.
		/// </summary>
		protected static double[] EH = {
			1, 2, 3, 4, 5, 6, 7, 8, 9, 10, 10.1, 11, 12, 13, 14, 14.1, 14.11,
			16, 17, 18, 20, 21, 22, 23, 25, 26, 27, 28, 29, 30, 31, 32, 33, 34,
			35, 37, 38, 39, 40, 41, 42, 43, 43.1, 43.2, 44, 45, 46, 50, 52, 53, 54, 55
		};

		/// <summary>
		/// T776P1 row at index AE; Calculate and NQK write its totals, and GVZ, CVZ and JR read
		/// them.
		/// </summary>
		protected MTA GS;
		/// <summary>
		/// T776P2 row at the same index; it holds the six class slots, their rates, the per-slot
		/// claims and the total claim JA.
		/// </summary>
		private UTA ccaRow;
		/// <summary>
		/// T776P3 row; its flags and its percent E decide the expensing limit in Calculate.
		/// </summary>
		private FTA part3Row;
		/// <summary>
		/// T776P3_1 row with designated additions, dispositions and expensed amounts per slot; VK
		/// accumulates the expensed total across the slots.
		/// </summary>
		private XTA part3ClassRow;
		/// <summary>
		/// Row index shared by all four bound rows; JGK and BGK pass it so that their writes and
		/// reads hit this instance's row.
		/// </summary>
		protected int AE;
		private static string DefaultIndustryCode = YNM.K(483331);
		private static string DefaultPeriodStart = YNM.K(21186);
		private static string DefaultPeriodEnd = YNM.K(21208);
		/// <summary>
		/// Set to ccaRow.JA at the end of Calculate and read by LQK. NQK later changes JA but not
		/// this field, so LQK reflects the untrimmed claim.
		/// </summary>
		private double totalAllowance;
		/// <summary>
		/// 31 rows of {code, column name, source}. A source of YNM.K(595) reads the column from GS;
		/// any other source (YNM.K(598) here) reads it from ccaRow. CVZ and JR walk the rows in
		/// order, so row order is output order.
		/// </summary>
		private static string[,] ReturnLineMap =
		{
			{YNM.K(483411), YNM.K(483420), YNM.K(595)},
			{YNM.K(482761), YNM.K(466256), YNM.K(595)},
			{YNM.K(473069), YNM.K(482785), YNM.K(595)},
			{YNM.K(482894), YNM.K(482269), YNM.K(595)},
			{YNM.K(482939), YNM.K(482324), YNM.K(595)},
			{YNM.K(482948), YNM.K(482335), YNM.K(595)},
			{YNM.K(482957), YNM.K(482346), YNM.K(595)},
			{YNM.K(482966), YNM.K(482357), YNM.K(595)},
			{YNM.K(482975), YNM.K(465913), YNM.K(595)},
			{YNM.K(464), YNM.K(465924), YNM.K(595)},
			{YNM.K(482993), YNM.K(482390), YNM.K(595)},
			{YNM.K(483002), YNM.K(482401), YNM.K(595)},
			{YNM.K(483020), YNM.K(482423), YNM.K(595)},
			{YNM.K(395), YNM.K(465935), YNM.K(595)},
			{YNM.K(483029), YNM.K(482434), YNM.K(595)},
			{YNM.K(473), YNM.K(482445), YNM.K(595)},
			{YNM.K(483431), YNM.K(483440), YNM.K(595)},
			{YNM.K(14877), YNM.K(483451), YNM.K(595)},
			{YNM.K(482), YNM.K(466013), YNM.K(595)},
			{YNM.K(483462), YNM.K(483378), YNM.K(595)},
			{YNM.K(483471), YNM.K(483389), YNM.K(595)},
			{YNM.K(480190), YNM.K(480199), YNM.K(595)},
			{YNM.K(480581), YNM.K(480590), YNM.K(595)},
			{YNM.K(481722), YNM.K(466044), YNM.K(595)},
			{YNM.K(14904), YNM.K(480601), YNM.K(595)},
			{YNM.K(481751), YNM.K(481760), YNM.K(598)},
			{YNM.K(481771), YNM.K(481780), YNM.K(598)},
			{YNM.K(481791), YNM.K(481800), YNM.K(598)},
			{YNM.K(481811), YNM.K(481820), YNM.K(598)},
			{YNM.K(480614), YNM.K(480623), YNM.K(598)},
			{YNM.K(480634), YNM.K(480643), YNM.K(598)}
		};

		#region znm.cs
		/// <summary>
		/// Binds to index Z in all four tables. The `as` casts give null for a row of another type;
		/// Calculate returns early when GS or ccaRow is null.
		/// </summary>
		public ZNM(GLM V, int Z) : base(V)
		{
			GS = P.DM.T776P1.Rows[Z] as MTA;
			ccaRow = P.DM.T776P2.Rows[Z] as UTA;
			part3Row = P.DM.T776P3.Rows[Z] as FTA;
			part3ClassRow = P.DM.T776P3_1.Rows[Z] as XTA;
			GS.MZ = DefaultIndustryCode;
			AE = Z;
		}

		/// <summary>
		/// Finds each T776P2 row with any slot column YNM.K(28183)1..6 above 0.001 and passes that
		/// row's YNM.K(3623) value to V.XU. The break stops at the first qualifying slot, so each
		/// row is listed once. Rows are collected first and handled after the loop, so nothing XU
		/// does to the table happens during enumeration. Any exception is caught and ignored.
		/// </summary>
		public static void NGK(GLM V)
		{
			try
			{
				var removedRows = new List<DataRow>();
				foreach (DataRow row in V.DM.T776P2.Rows)
				{
					for (int i = 1; i <= RH; i++)
					{
						if (ToDouble(row[YNM.K(28183) + i.ToString()]) > 0.001)
						{
							removedRows.Add(row);
							break;
						}
					}
				}

				foreach (var item in removedRows)
				{
					V.XU(YNM.K(17162), (int)item[YNM.K(3623)]);
				}
			}
			catch
			{
			}
		}

		/// <summary>
		/// Copies row Z from V into the GLM returned by PQM.ZA(V.FA). Returns false without writing
		/// when V.AA is false or no partner name slot matches the target's name.
		/// </summary>
		public static bool TGK(GLM V, int Z)
		{
			// First-table columns left out of the bulk copy; YNM.K(4490) and YNM.K(480943) are set
			// separately below and in finally.
			string[] cols = {YNM.K(3630), YNM.K(480943), YNM.K(16882), YNM.K(16889), YNM.K(16896), YNM.K(4490)};
			if (!V.AA)
			{
				V.QX(LZM.K, NZM.FormCopyLinkError);
				return false;
			}

			GLM target = PQM.ZA(V.FA);
			MTA rentalRow = V.DM.T776P1.Rows[Z] as MTA;
			UTA classRow = V.DM.T776P2.Rows[Z] as UTA;
			// Uppercased and trimmed so the comparisons below ignore case and outer spaces in the
			// target's value.
			string lastName = target.XF(YNM.K(1020), YNM.K(14922)).Trim().ToUpper();
			string partSuffix = "";
			// The four name slots are tried in order, and the first unflagged slot whose name
			// equals or contains lastName wins. Its suffix selects the numbered partner column
			// group that receives V's data. Example: if DF() is true but JZ contains the name, the
			// suffix is YNM.K(598).
			if (!rentalRow.DF() && (rentalRow.UZ.ToUpper().Trim().Equals(lastName) || rentalRow.UZ.ToUpper().Contains(lastName)))
			{
				partSuffix = YNM.K(595);
			}
			else if (!rentalRow.KX() && (rentalRow.JZ.ToUpper().Trim().Equals(lastName) || rentalRow.JZ.ToUpper().Contains(lastName)))
			{
				partSuffix = YNM.K(598);
			}
			else if (!rentalRow.WX() && (rentalRow.YZ.ToUpper().Trim().Equals(lastName) || rentalRow.YZ.ToUpper().Contains(lastName)))
			{
				partSuffix = YNM.K(601);
			}
			else if (!rentalRow.VG() && (rentalRow.EZ.ToUpper().Trim().Equals(lastName) || rentalRow.EZ.ToUpper().Contains(lastName)))
			{
				partSuffix = YNM.K(2132);
			}

			if (partSuffix.Length == 0)
			{
				// No slot matched, so an error naming the target is posted and nothing is copied.
				V.BX(LZM.K, NZM.FormCopyPartError, YNM.K(598), target.XF(YNM.K(1020), YNM.K(14922)));
				return false;
			}

			try
			{
				// Bulk copy from V to target at row Z: every first-table column not in cols, then
				// every second-table column except its two key columns.
				target.KU(YNM.K(232));
				foreach (DataColumn column in rentalRow.Table.Columns)
				{
					bool isCorrect = false;
					foreach (var item in cols)
					{
						if (item.Equals(column.ColumnName))
						{
							isCorrect = true;
						}
					}

					if (!isCorrect)
					{
						target.BU(YNM.K(232), column.ColumnName, Z, V.QF(YNM.K(232), column.ColumnName, Z));
					}
				}

				target.KU(YNM.K(16814));
				foreach (DataColumn column in classRow.Table.Columns)
				{
					if (!column.ColumnName.Equals(YNM.K(3630)))
					{
						if (!column.ColumnName.Equals(YNM.K(3623)))
						{
							target.BU(YNM.K(16814), column.ColumnName, Z, V.QF(YNM.K(16814), column.ColumnName, Z));
						}
					}
				}

				target.KU(YNM.K(232));
				// Fills the matched partner group in target with V's own YNM.K(1020) values and
				// the row's Z and AZ. It then copies V's value for that group's percent column
				// into the top-level YNM.K(4490).
				target.BU(YNM.K(232), YNM.K(462389) + partSuffix + YNM.K(477426), Z, (object)V.XF(YNM.K(1020), YNM.K(14922)));
				target.BU(YNM.K(232), YNM.K(462389) + partSuffix + YNM.K(477437), Z, (object)V.XF(YNM.K(1020), YNM.K(14941)));
				target.BU(YNM.K(232), YNM.K(462389) + partSuffix + YNM.K(467675), Z, (object)rentalRow.Z);
				target.BU(YNM.K(232), YNM.K(462389) + partSuffix + YNM.K(4490), Z, (object)rentalRow.AZ);
				target.BU(YNM.K(232), YNM.K(4490), Z, (object)V.AF(YNM.K(232), YNM.K(462389) + partSuffix + YNM.K(4490), Z));
			}
			catch (Exception)
			{
				// Returns false on any failure, but the finally block still runs, so the combined
				// name and YNM.K(17371) are written even after a partial copy.
				return false;
			}
			finally
			{
				target.AU(YNM.K(232));
				target.MU = false;
				// An empty middle part becomes a single YNM.K(280); otherwise it is wrapped in
				// YNM.K(280) on both sides, so the name joins as first + separator + middle +
				// separator + last. Calculate builds GS.M the same way.
				string partNum = target.XF(YNM.K(1020), YNM.K(14958));
				if (partNum.Length == 0)
				{
					partNum = YNM.K(280);
				}
				else
				{
					partNum = YNM.K(280) + partNum + YNM.K(280);
				}

				target.BU(YNM.K(232), YNM.K(480943), Z, (target.XF(YNM.K(1020), YNM.K(14922)) + partNum + target.XF(YNM.K(1020), YNM.K(14941))));
				target.XU(YNM.K(232), YNM.K(17371), Z, YNM.K(483331));
			}

			return true;
		}

		/// <summary>
		/// Blanks row Z in both tables: every column except YNM.K(3630) and YNM.K(3623) gets an
		/// empty string. The finally block resets V.MU and clears YNM.K(17371) whether or not the
		/// blanking threw.
		/// </summary>
		public static bool LGK(GLM V, int Z)
		{
			MTA rentalRow = V.DM.T776P1.Rows[Z] as MTA;
			UTA classRow = V.DM.T776P2.Rows[Z] as UTA;

			try
			{
				V.KU(YNM.K(232));
				foreach (DataColumn column in rentalRow.Table.Columns)
				{
					if (!column.ColumnName.Equals(YNM.K(3630)))
					{
						if (!column.ColumnName.Equals(YNM.K(3623)))
						{
							V.BU(YNM.K(232), column.ColumnName, Z, (object)"");
						}
					}
				}

				V.KU(YNM.K(16814));
				foreach (DataColumn column in classRow.Table.Columns)
				{
					if (!column.ColumnName.Equals(YNM.K(3630)))
					{
						if (!column.ColumnName.Equals(YNM.K(3623)))
						{
							V.BU(YNM.K(16814), column.ColumnName, Z, (object)"");
						}
					}
				}
			}
			catch (Exception)
			{
				return false;
			}
			finally
			{
				V.AU(YNM.K(16814));
				V.MU = false;
				V.XU(YNM.K(232), YNM.K(17371), Z, "");
			}

			return true;
		}

		private static double ToDouble(object V)
		{
			try
			{
				return Convert.ToDouble(V);
			}
			catch (Exception)
			{
				return 0.0;
			}
		}

		protected int IE => AE;

		/// <summary>
		/// Overridable flag; it is false here and not read anywhere in this class.
		/// </summary>
		protected virtual bool CMZ => false;

		/// <summary>
		/// Decides whether Calculate halves a slot's base. Class 12 depends on XQZ comparing the
		/// amount with 500.001. Classes 13, 14, 27, 34 and 52 never halve, and every other class
		/// does.
		/// </summary>
		protected bool GGK(int V, double Z)
		{
			int classNumber = (int)ToDouble(ccaRow[YNM.K(28178) + V.ToString()]);
			if (classNumber == 12)
			{
				return !XQZ(Z, 500.001);
			}

			if (classNumber == 13 || classNumber == 14 || classNumber == 27 || classNumber == 34 || classNumber == 52)
			{
				return false;
			}

			return true;
		}

		/// <summary>
		/// Returns a slot's rate in percent. Fractional classes are tested before the switch
		/// because the int cast truncates; 14.1 would otherwise fall to case 14 and give 100
		/// instead of 5.
		/// </summary>
		protected double AGK(double V)
		{
			if (AQZ(V, 10.1) || AQZ(V, 43.1))
			{
				return 30;
			}
			else if (AQZ(V, 43.2))
			{
				return 50;
			}
			else if (AQZ(V, 14.1))
			{
				return 5;
			}
			else if (AQZ(V, 14.11))
			{
				return 7;
			}

			// Whole classes: 3.7 truncates to 3 and gives 5. Class 36 and any class not listed
			// give 0.
			switch ((int)V)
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
				case 16:
				case 30:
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
				case 55:
					return 40;
				case 36:
					return 0;
				default:
					return 0;
			}
		}

		/// <summary>
		/// Writes through MLZ at this instance's row index AE.
		/// </summary>
		protected void JGK(string V, string Z, double K)
		{
			MLZ(V, Z, AE, K);
		}

		/// <summary>
		/// Reads through CGZ at row index AE.
		/// </summary>
		protected double BGK(string V, string Z)
		{
			return CGZ(V, Z, AE);
		}

		/// <summary>
		/// Hook called with each slot's new addition or disposition total; it does nothing here.
		/// </summary>
		protected virtual void SMZ(string V, double Z)
		{
		}

		/// <summary>
		/// Adds each of the six addition amounts whose paired class field equals V, using exact
		/// equality, and stores the sum in slot Z. Example: CA = 8 and IM = 8 with QM = 1000 and AU
		/// = 500 gives 1500 for a class-8 slot.
		/// </summary>
		private void SumClassAdditions(double V, int Z)
		{
			double sum = 0;
			if (ccaRow.CA == V)
			{
				sum += ccaRow.QM;
			}

			if (ccaRow.HA == V)
			{
				sum += ccaRow.LM;
			}

			if (ccaRow.EA == V)
			{
				sum += ccaRow.NM;
			}

			if (ccaRow.TM == V)
			{
				sum += ccaRow.KU;
			}

			if (ccaRow.IM == V)
			{
				sum += ccaRow.AU;
			}

			if (ccaRow.YM == V)
			{
				sum += ccaRow.MU;
			}

			JGK(YNM.K(16814), YNM.K(28517) + Z.ToString(), sum);
			SMZ(YNM.K(28517) + Z.ToString(), sum);
			// Unless P.WM is set, the slot's YNM.K(466124)...YNM.K(466119) amount is lowered to at
			// most the additions just stored.
			if (!P.WM)
			{
				if ((double)ccaRow[YNM.K(466124) + Z + YNM.K(466119)] > (double)ccaRow[YNM.K(28517) + Z.ToString()])
				{
					ccaRow[YNM.K(466124) + Z + YNM.K(466119)] = ccaRow[YNM.K(28517) + Z.ToString()];
				}
			}
		}

		/// <summary>
		/// Same matching as SumClassAdditions, but over the six disposition amounts and into the
		/// YNM.K(466124) slot column.
		/// </summary>
		private void SumClassDispositions(double V, int Z)
		{
			double sum = 0;
			if (ccaRow.LU == V)
			{
				sum += ccaRow.EU;
			}

			if (ccaRow.BU == V)
			{
				sum += ccaRow.RU;
			}

			if (ccaRow.WU == V)
			{
				sum += ccaRow.VF;
			}

			if (ccaRow.KF == V)
			{
				sum += ccaRow.TF;
			}

			if (ccaRow.AF == V)
			{
				sum += ccaRow.IF;
			}

			if (ccaRow.MF == V)
			{
				sum += ccaRow.YF;
			}

			JGK(YNM.K(16814), YNM.K(466124) + Z.ToString(), sum);
			SMZ(YNM.K(466124) + Z.ToString(), sum);
		}

		/// <summary>
		/// True when the allowance is positive and GS.TM is negative or passes ZQZ. For
		/// partnerships with a nonzero AZ the allowance is first scaled by AZ/100. Example: 8000 at
		/// AZ = 25 gives 2000.
		/// </summary>
		public bool LQK
		{
			get
			{
				string partnershipName = "";
				if (!GS.CU())
				{
					partnershipName = GS.P;
				}

				bool isPartnership = partnershipName.Equals(YNM.K(462389)) || partnershipName.StartsWith(YNM.K(1102));
				double allowance = totalAllowance;
				if (GS.AZ != 0 && isPartnership)
				{
					allowance *= GS.AZ / 100.0;
				}

				if ((GS.TM < 0) || ZQZ(GS.TM))
				{
					return allowance > 0;
				}

				return false;
			}
		}

		/// <summary>
		/// Calculates each of the MR instances in index order, calls IXK once, and returns only the
		/// last row's result string.
		/// </summary>
		public override string KVZ()
		{
			string result = "";
			for (int i = 0; i < MR; i++)
			{
				result = (P.NX(YNM.K(232), i) as ZNM).Calculate();
			}

			IXK();
			return result;
		}

		private string Calculate()
		{
			// A missing main or class row ends the calculation with YNM.K(7238) before anything is
			// written.
			if ((GS == null) || (ccaRow == null)) return YNM.K(7238);

			if ((GS.Z == 0) || GS.EM() || (GS.M.Length == 0))
			{
				GS.A = AZ.Z;
			}
			
			// GS.M is rebuilt on every run from AZ's name parts, with the same separator rule as
			// TGK.
			string partNum = SGZ(AZ, YNM.K(14958));
			if (partNum.Length == 0)
			{
				partNum = YNM.K(280);
			}
			else
			{
				partNum = YNM.K(280) + partNum + YNM.K(280);
			}

			GS.M = AZ.K + partNum + AZ.A;
			
			GS.MZ = DefaultIndustryCode;
			// Period dates that are flagged or not eight characters long are replaced with the
			// defaults.
			if (GS.VU() || (GS.U.Length != 8))
			{
				GS.U = DefaultPeriodStart;
			}

			if (GS.KU() || GS.Q.Length != 8)
			{
				GS.Q = DefaultPeriodEnd;
			}

			// P.MU is saved, set true around the overwrites and restored in finally; the same
			// pattern wraps every computed write below.
			bool eval = P.MU;
			bool isPartnership = false;
			try
			{
				string partnershipName = "";
				string businessOrLawyerName = "";
				
				if (!GS.CU())
				{
					partnershipName = GS.P;
				}
				
				if (!GS.HU())
				{
					businessOrLawyerName = GS.C;
				}

				isPartnership = partnershipName.Equals(YNM.K(462389)) || partnershipName.StartsWith(YNM.K(1102));
				if (isPartnership && PQM.PK.OM.Equals(YNM.K(16297)))
				{
					P.MU = true;
					GS.C = YNM.K(3688);
				}
				else if ((businessOrLawyerName.StartsWith(YNM.K(1102)) || businessOrLawyerName.Equals(YNM.K(483344))) && PQM.PK.OM.Equals(YNM.K(16312)))
				{
					P.MU = true;
					GS.P = YNM.K(3688);
				}
			}
			finally
			{
				P.MU = eval;
			}

			// Per Rental Unit
			ccaRow.QM = ULZ(ccaRow.KM, ccaRow.FM);
			ccaRow.LM = ULZ(ccaRow.AM, ccaRow.XM);
			ccaRow.NM = ULZ(ccaRow.UM, ccaRow.GM);
			ccaRow.DM = ccaRow.QM + ccaRow.LM + ccaRow.NM;
			ccaRow.KU = ULZ(ccaRow.SM, ccaRow.RM);
			ccaRow.AU = ULZ(ccaRow.HM, ccaRow.VU);
			ccaRow.MU = ULZ(ccaRow.EM, ccaRow.ZU);
			ccaRow.GU = ccaRow.KU + ccaRow.AU + ccaRow.MU;
			ccaRow.EU = ULZ(ccaRow.YU, ccaRow.CU);
			ccaRow.RU = ULZ(ccaRow.OU, ccaRow.SU);
			ccaRow.VF = ULZ(ccaRow.PU, ccaRow.HU);
			ccaRow.ZF = ccaRow.EU + ccaRow.RU + ccaRow.VF;
			ccaRow.TF = ULZ(ccaRow.GF, ccaRow.BF);
			ccaRow.IF = ULZ(ccaRow.QF, ccaRow.WF);
			ccaRow.YF = ULZ(ccaRow.JF, ccaRow.DF);
			ccaRow.OF = ccaRow.TF + ccaRow.IF + ccaRow.YF;
			// Starting expensing limit. When the YNM.K(1102) flag path is taken, the limit becomes
			// GZ, so a percent total above 100 makes it 0. On the other paths GZ is zeroed but the
			// limit stays 1500000.
			double expensingLimit = 1500000;
			double expensingPercent = part3Row.E;
			if (!part3Row.BA())
			{
				if (part3Row.XZ.StartsWith(YNM.K(1102)))
				{
					part3Row.QZ = 0;
					for (int i = 1; i < 9; i++)
						part3Row.QZ += ToDouble(part3Row[YNM.K(480871) + i.ToString()]);
					
					if (part3Row.QZ > 100)
					{
						part3Row.QZ = part3Row.GZ = 0;
					}
					else
					{
						part3Row.GZ = FLZ(expensingLimit, expensingPercent / 100);
					}
					
					expensingLimit = part3Row.GZ;
				}
				else
				{
					part3Row.QZ = part3Row.GZ = 0;
				}
			}
			else
			{
				part3Row.QZ = part3Row.GZ = 0;
			}

			bool[] rntClassFlag = new bool[EH.Length];
			for (int i = 0; i < EH.Length; i++)
			{
				rntClassFlag[i] = false;
			}

			// First pass over slots: the rate, additions and dispositions are reset, then the
			// class is looked up in EH. The first slot holding a class gets its sums and rate. A
			// later slot holding the same class gets an error (unless P.WM is set) and its class
			// cleared to 0. Example: slots 1 and 3 both 8 → slot 1 gets rate 20, slot 3 is
			// cleared.
			for (int i = 1; i <= RH; i++)
			{
				double yr = ToDouble(ccaRow[YNM.K(28178) + i.ToString()]);
				ccaRow[YNM.K(466096) + i.ToString()] = 0.0;
				ccaRow[YNM.K(28517) + i.ToString()] = 0.0;
				ccaRow[YNM.K(466124) + i.ToString()] = 0.0;
				if (EGZ(yr))
				{
					for (int n = 0; n < EH.Length; n++)
					{
						if (!rntClassFlag[n] && (yr == EH[n]))
						{
							rntClassFlag[n] = true;
							SumClassAdditions(yr, i);
							SumClassDispositions(yr, i);
							ccaRow[YNM.K(466096) + i.ToString()] = AGK(yr);
							// continue only advances the EH scan; since EH entries are distinct,
							// no further match follows.
							continue;
						}

						if (rntClassFlag[n] && (yr == EH[n]))
						{
							if (!P.WM)
							{
								P.JX(LZM.K, NZM.CCA_CLASS_DUP, Convert.ToString(yr));
							}

							bool eval1 = P.MU;
							P.MU = true;
							try
							{
								ccaRow[YNM.K(28178) + i.ToString()] = (double) 0;
							}
							finally
							{
								P.MU = eval1;
							}

							break;
						}
					}
				}
			}

			// Second pass: VK restarts at 0 so that the expensing cap applies across all six slots
			// of this row.
			part3ClassRow.VK = 0;
			for (int i = 1; i <= RH; i++)
			{
				double uccStart = ToDouble(ccaRow[YNM.K(28183) + i.ToString()]);
				double additions = ToDouble(ccaRow[YNM.K(28517) + i.ToString()]);
				double designatedAdditions = ToDouble(part3ClassRow[YNM.K(28517) + i.ToString() + YNM.K(477138)]);
				double dispositions = ToDouble(ccaRow[YNM.K(466124) + i.ToString()]);
				double designatedDispositions = ToDouble(part3ClassRow[YNM.K(466124) + i.ToString() + YNM.K(477138)]);
				// Example: start 10000 + additions 2000 − dispositions 500 = 11500.
				double uccAfter = uccStart + additions - dispositions;
				ccaRow[YNM.K(466129) + i.ToString()] = uccAfter;
				double designatedNet = ULZ(designatedAdditions, designatedDispositions);
				part3ClassRow[YNM.K(466129) + i.ToString() + YNM.K(477138)] = designatedNet;
				double expensed = 0;
				eval = P.MU;
				P.MU = true;
				try
				{
					// Unless the YNM.K(481888) flag is set, the expensed amount defaults to
					// designatedNet. It is then capped at designatedNet and at the limit left
					// after earlier slots, with both caps skipped when P.WM is set. Example: limit
					// 1500000, VK 1400000, designatedNet 200000 → expensed 100000.
					if (!WLZ(part3ClassRow, YNM.K(481888)))
					{
						if (!P.WM)
						{
							part3ClassRow[YNM.K(466149) + i.ToString() + YNM.K(477138)] = designatedNet;
						}
					}

					expensed = ToDouble(part3ClassRow[YNM.K(466149) + i.ToString() + YNM.K(477138)]);
					if (expensed > designatedNet)
					{
						if (!P.WM)
						{
							expensed = designatedNet;
							part3ClassRow[YNM.K(466149) + i.ToString() + YNM.K(477138)] = expensed;
						}
					}

					if (expensed > expensingLimit - part3ClassRow.VK)
					{
						if (!P.WM)
						{
							expensed = expensingLimit - part3ClassRow.VK;
							part3ClassRow[YNM.K(466149) + i.ToString() + YNM.K(477138)] = expensed;
						}
					}
				}
				finally
				{
					P.MU = eval;
				}

				part3ClassRow.VK += expensed;
				// Example: additions 50000 − designated 20000 + net 20000 − expensed 20000 =
				// 30000. Negative results are floored at 0.
				double remainingAdditions = additions - designatedAdditions + designatedNet - expensed;
				if (remainingAdditions < 0)
				{
					remainingAdditions = 0;
				}

				part3ClassRow[YNM.K(16827) + i.ToString() + YNM.K(477138)] = remainingAdditions;
				double adjustment = ToDouble(ccaRow[YNM.K(466124) + i.ToString() + YNM.K(466119)]);
				double uccAfterExpensing = ULZ(uccAfter, expensed);
				part3ClassRow[YNM.K(16672) + i.ToString() + YNM.K(477138)] = uccAfterExpensing;
				double netAdjustment = ULZ(dispositions + adjustment, remainingAdditions);
				ccaRow[YNM.K(466144) + i.ToString() + YNM.K(466119)] = netAdjustment;
				// Multiplier applied to the adjustment amount below: 0.5 by default, 7/3 for
				// classes 43.1 and 54, 1.5 for 55, and 1 for 43.2 and 53.
				double factor = 0.5;
				double classNumber = ToDouble(ccaRow[YNM.K(28178) + i.ToString()]);
				if (AQZ(classNumber, 43.1) || AQZ(classNumber, 54))
				{
					factor = 7.0 / 3.0;
				}

				if (AQZ(classNumber, 55))
				{
					factor = 1.5;
				}
				else if (AQZ(classNumber, 43.2) || AQZ(classNumber, 53))
				{
					factor = 1;
				}

				double acceleratedAmount = FLZ(ULZ(adjustment, netAdjustment), factor);
				ccaRow[YNM.K(466096) + i.ToString() + YNM.K(466119)] = acceleratedAmount;
				double halfYearBase = ULZ(remainingAdditions + designatedDispositions, adjustment + dispositions);
				double halfYearReduction = 0;
				// The base is halved only when GGK allows it for this slot's class.
				if (GGK(i, halfYearBase))
				{
					halfYearReduction = halfYearBase / 2;
				}

				ccaRow[YNM.K(466139) + i.ToString()] = halfYearReduction;
				double baseAmount = ULZ(uccAfterExpensing + acceleratedAmount, halfYearReduction);
				ccaRow[YNM.K(466144) + i.ToString()] = baseAmount;
				// Example: base 40000 at rate 30 → 12000, plus 5000 expensed = 17000.
				double maxAllowance = baseAmount * (ToDouble(ccaRow[YNM.K(466096) + i.ToString()])) / 100 + expensed;
				// Without the YNM.K(24887) flag the claim is set to the maximum; with it the
				// entered claim stands. Either way it is then capped at the maximum, and the
				// closing amount is the undepreciated value minus the claim.
				if (!WLZ(ccaRow, YNM.K(24887)))
				{
					eval = P.MU;
					P.MU = true;
					if (!AQZ(ccaRow[YNM.K(466149) + i.ToString()], maxAllowance))
					{
						ccaRow[YNM.K(466149) + i.ToString()] = maxAllowance;
					}

					P.MU = eval;
				}

				if (maxAllowance < ToDouble(ccaRow[YNM.K(466149) + i.ToString()]))
				{
					ccaRow[YNM.K(466149) + i.ToString()] = maxAllowance;
				}

				ccaRow[YNM.K(16827) + i.ToString()] = uccAfter - ToDouble(ccaRow[YNM.K(466149) + i.ToString()]);
			}

			// Total claim read back through BGK, so it sums what the six slot cells now hold.
			double allowanceSum = 0;
			for (int i = 1; i <= RH; i++)
			{
				allowanceSum += BGK(YNM.K(16814), YNM.K(466149) + i.ToString());
			}

			ccaRow.JA = allowanceSum;
			totalAllowance = ccaRow.JA;
			GS.DK = GS.JK + GS.BK + GS.WK;
			GS.IK = GS.DK + GS.TK;
			// Each of 13 amounts is capped at its paired field. Example: PK 1000, NA 1200 → NA
			// 1000. ZM is the part of the paired fields not covered by the capped amounts.
			if ((GS.NA > GS.PK)) GS.NA = GS.PK;
			if ((GS.JA > GS.CK)) GS.JA = GS.CK;
			if ((GS.BA > GS.HK)) GS.BA = GS.HK;
			if ((GS.WA > GS.EK)) GS.WA = GS.EK;
			if ((GS.DA > GS.RK)) GS.DA = GS.RK;
			if ((GS.TA > GS.VA)) GS.TA = GS.VA;
			if ((GS.IA > GS.ZA)) GS.IA = GS.ZA;
			if ((GS.YA > GS.KA)) GS.YA = GS.KA;
			if ((GS.OA > GS.AA)) GS.OA = GS.AA;
			if ((GS.PA > GS.FA)) GS.PA = GS.FA;
			if ((GS.CA > GS.XA)) GS.CA = GS.XA;
			if ((GS.HA > GS.GA)) GS.HA = GS.GA;
			if ((GS.EA > GS.QA)) GS.EA = GS.QA;
			GS.VM = GS.PK + GS.CK + GS.HK + GS.EK + GS.RK + GS.VA + GS.ZA + GS.KA + GS.AA + GS.FA + GS.XA + GS.GA + GS.QA;
			GS.RA = GS.NA + GS.JA + GS.BA + GS.WA + GS.DA + GS.TA + GS.IA + GS.YA + GS.OA + GS.PA + GS.CA + GS.HA + GS.EA;
			GS.ZM = GS.VM - GS.RA;
			GS.KM = GS.IK - GS.ZM;
			// The full KM is used when AZ passes ZQZ or the row is a partnership; otherwise it is
			// scaled to AZ percent, so AZ = 40 and KM = 5000 give 2000.
			if (ZQZ(GS.AZ) | isPartnership)
			{
				GS.AM = GS.KM;
			}
			else
			{
				GS.AM = GS.KM * GS.AZ / 100;
			}

			GS.FM = GS.AM - GS.UM;
			GS.GM = GS.FM + GS.XM;
			GS.LM = GS.GM - GS.QM;

			return YNM.K(5241);
		}

		/// <summary>
		/// Trims the claim to the amount V still available and returns what is left of V. Example:
		/// JA 10000 with AZ 50 (not a partnership) gives a claim of 5000; with V = 3000 the claim
		/// becomes 3000, 0 is returned and JA becomes 6000.
		/// </summary>
		public double NQK(double V)
		{
			double remaining = V;
			var T776P2 = P.DM.T776P2;
			bool isPartnership = (!GS.CU()) && (GS.P.StartsWith(YNM.K(1102)) || GS.P.Equals(YNM.K(462389)));
	 		double shareFactor = 1.0;
			if (!ZQZ(GS.AZ) && !isPartnership)
			{
				shareFactor = GS.AZ / 100;
			}

			double claim = ccaRow.JA * shareFactor;
			if (remaining < 0 || ZQZ(remaining))
			{
				claim = 0;
			}
			else if (claim > remaining)
			{
				claim = remaining;
				remaining = 0;
			}
			else
			{
				remaining -= claim;
			}

			// Converted back to the unscaled total by dividing by shareFactor.
			ccaRow.JA = claim * 1 / shareFactor;
			// Slots are kept in order while their claims fit. The first slot that does not fit is
			// set to what remains and its closing amount is recomputed. The remainder then drops
			// to 0, so every later slot is set to 0, and a zero claim zeroes all slots. All of
			// this is skipped when the YNM.K(24887) flag is set.
			double leftToAllocate = ccaRow.JA;
			for (int i = 1; i <= RH; i++)
			{
				double classClaim = ToDouble(ccaRow[YNM.K(466149) + i.ToString()]);
				if (classClaim < leftToAllocate)
				{
					leftToAllocate -= classClaim;
				}
				else
				{
					if (!WLZ(ccaRow, YNM.K(24887)))
					{
						bool eval = P.MU;
						try
						{
							P.MU = true;
							if (!AQZ(T776P2.Rows[AE][YNM.K(466149) + i.ToString()], leftToAllocate))
							{
								T776P2.Rows[AE][YNM.K(466149) + i.ToString()] = leftToAllocate;
							}

							JGK(YNM.K(16814), YNM.K(16827) + i.ToString(), BGK(YNM.K(16814), YNM.K(466129) + i.ToString()) - BGK(YNM.K(16814), YNM.K(466149) + i.ToString()));
							leftToAllocate = 0;
						}
						finally
						{
							P.MU = eval;
						}
					}
				}
			}

			claim = ccaRow.JA * shareFactor;
			// NM follows the scaled claim unless the YNM.K(483349) flag is set, and it is always
			// capped at that claim.
			if (!WLZ(ccaRow, YNM.K(483349)))
			{
				if (!AQZ(GS.NM, claim))
				{
					bool eval = P.MU;
					try
					{
						P.MU = true;
						GS.NM = claim;
					}
					finally
					{
						P.MU = eval;
					}
				}
			}

			if (GS.NM > claim)
			{
				GS.NM = claim;
			}

			GS.JM = GS.LM - GS.NM;
			// The partnership test here is the reverse of the one in Calculate: only partnerships
			// with a nonzero AZ are scaled.
			if (ZQZ(GS.AZ) || !isPartnership)
			{
				GS.BM = GS.JM;
			}
			else
			{
				GS.BM = GS.JM * GS.AZ / 100;
			}

			GS.TM = GS.WM + GS.BM - GS.DM;
			// YK is set to 1 when RGZ(TM) and KQZ(IK) both hold; IM is set to 1 when KQZ(TM) and
			// RGZ(IK) both hold. In all other cases each copies IK or TM.
			if (RGZ(GS.TM))
			{
				if (KQZ(GS.IK))
				{
					GS.YK = 1;
				}
				else
				{
					GS.YK = GS.IK;
				}
			}
			else
			{
				GS.YK = GS.IK;
			}

			if (KQZ(GS.TM))
			{
				if (RGZ(GS.IK))
				{
					GS.IM = 1;
				}
				else
				{
					GS.IM = GS.TM;
				}
			}
			else
			{
				GS.IM = GS.TM;
			}

			double netIncome = GS.KM;
			double baseIncome = 0;
			// The claim is added back at full scale for non-partners, so with NM 3000 and AZ 50
			// the deduction is 6000. When EGZ(AZ) fails, baseIncome stays 0 and every partner
			// share is 0.
			if (EGZ(GS.AZ))
			{
				baseIncome = netIncome - (isPartnership ? GS.NM : GS.NM * 100 / GS.AZ);
			}

			for (int i = 0; i < 4; ++i)
			{
				string partNum = Convert.ToString(i + 1);
				double percent = DLZ(GS[YNM.K(462389) + partNum + YNM.K(4490)]);
				// Percent must lie in (0, 100.00000001]. Example: base 20000 at 25 gives a share
				// of 5000; out-of-range percents give 0.
				if ((percent > 0) && (percent <= 100.00000001))
				{
					GS[YNM.K(462389) + partNum + YNM.K(483360)] = baseIncome * percent / 100;
				}
				else
				{
					GS[YNM.K(462389) + partNum + YNM.K(483360)] = 0;
				}
			}

			return remaining;
		}

		/// <summary>
		/// False only when KQZ holds for both TM and IK; GVZ then returns no messages.
		/// </summary>
		public override bool FVZ
		{
			get
			{
				if (KQZ(GS.TM))
				{
					return !KQZ(GS.IK);
				}
				return true;
			}
		}

		protected override YZM GVZ
		{
			get
			{
				YZM result = new YZM();
				if (!FVZ) return result;
				int rowNumber = AE + 1;
				// Messages are labelled with the one-based row number, AE + 1.
				string section = YNM.K(483367) + rowNumber.ToString() + YNM.K(2525);
				IZM location = new IZM(YNM.K(572) + section, 0, 0, 0, 0, 0);
				CLZ(result, SGZ(GS, YNM.K(21177)), SGZ(GS, YNM.K(21203)), WLZ(GS, YNM.K(16803)), section, location);
				if (GS.KU() || !GS.Q.Equals(DefaultPeriodEnd))
				{
					result.L(BZM.N(NZM.FiscalYearEndDec31, section), location);
				}

				string value = SGZ(GS, YNM.K(16250));
				if (value.Length != 0)
				{
					int parsed = 0;
					// A partnership number must be exactly nine characters and parse as an int.
					if (value.Length != 9 || !int.TryParse(value, out parsed))
					{
						result.L(BZM.N(NZM.PartNumberError, section), location);
					}
				}

				value = SGZ(GS, YNM.K(16261));
				if (value.Length != 0)
				{
					if (value.Length != 8 || !ME.LGZ(value))
					{
						result.L(BZM.N(NZM.TaxShelterNumberError, section), location);
					}
				}

				value = QNZ(SGZ(GS, YNM.K(16591)));
				string postalCode = SGZ(GS, YNM.K(16630)).Trim();
				// A street paired with a postal code that is not a six-character code passing
				// ME.JQZ is reported as foreign. If either part is empty, the address is reported
				// as missing.
				if ((value.Length == 0) || (postalCode.Length != 6) || !ME.JQZ(postalCode))
				{
					if (value.Length != 0 && postalCode.Length != 0)
					{
						result.L(BZM.N(NZM.T776ForeignPC, section), location);
					}
					else
					{
						result.L(BZM.N(NZM.AddressMissing, section), location);
					}
				}

				double totalPercent = 0.0;
				for (int i = 0; i < 4; ++i)
				{
					string partNum = Convert.ToString(i + 1);
					if (SGZ(GS, YNM.K(462389) + partNum + YNM.K(477426)).Length != 0)
					{
						if (SGZ(GS, YNM.K(462389) + partNum + YNM.K(477437)).Length == 0)
						{
							result.L(BZM.N(NZM.PartNameError, section), location);
						}
					}

					double percent = DLZ(GS[YNM.K(462389) + partNum + YNM.K(4490)]);
					totalPercent += percent;
					// Hundredths, truncated: 100 → 10000 is rejected, 99.99 is accepted. A named
					// partner whose percent truncates to 0, such as 0.004, is also rejected.
					int percentHundredths = (int)(percent * 100);
					if (percentHundredths >= 10000)
					{
						result.L(BZM.N(NZM.PartPercError, section), location);
					}
					else if ((SGZ(GS, YNM.K(462389) + partNum + YNM.K(477426)).Length != 0 || SGZ(GS, YNM.K(462389) + partNum + YNM.K(477437)).Length != 0) && percentHundredths == 0)
					{
						result.L(BZM.N(NZM.PartPercError, section), location);
					}
				}

				if (GQZ(totalPercent, 0) && (AQZ(GS.AZ, 0)))
				{
					result.L(BZM.N(NZM.TPPercIsMissing, section), location);
				}

				// Partner percents plus AZ must not exceed 100. Example: 60 + 50 gives 110, which
				// is reported.
				totalPercent += GS.AZ;
				if (totalPercent > 100)
				{
					result.L(BZM.B(NZM.TotPercError, section, String.Format(YNM.K(6381), totalPercent)), location);
				}

				// Each entry is also a column of a ReturnLineMap row whose source is YNM.K(595),
				// so the test reads GS. Amounts below −0.001 are listed.
				string[] pnegval = 
				{
					YNM.K(466256), YNM.K(482269), YNM.K(482324), YNM.K(482335), YNM.K(482346),
					YNM.K(482357), YNM.K(465913), YNM.K(465924), YNM.K(482390), YNM.K(482401),
					YNM.K(482423), YNM.K(465935), YNM.K(482434), YNM.K(482445), YNM.K(466013),
					YNM.K(483378), YNM.K(483389), YNM.K(480199), YNM.K(480590), YNM.K(466044)
				};

				string p = YNM.K(267);
				foreach (string pnegstr in pnegval)
				{
					if ((double)GS[pnegstr] < -0.001)
					{
						p += pnegstr.Substring(1) + YNM.K(280);
					}
				}

				if (p.Length > 2)
				{
					result.L(BZM.B(NZM.SFD_NegativeAmount, section, p), location);
				}

				return result;
			}
		}

		public override void CVZ(SelectedFinancialDataType V, int Z)
		{
			RealEstateRentalDataType n = new RealEstateRentalDataType();
			// The three parts are used only when they join to exactly 15 characters.
			string winp = SGZ(GS, YNM.K(16276)) + SGZ(GS, YNM.K(16283)) + SGZ(GS, YNM.K(16290));
			if (winp.Length == 15)
			{
				n.BusinessNumber = winp;
			}

			GS.MZ = YNM.K(483331);
			n.NAICSCode = SGZ(GS, YNM.K(17371));
			string s = SGZ(GS, YNM.K(16250));
			if (s.Length == 9)
			{
				n.PartnershipNumber = s;
			}

			s = SGZ(GS, YNM.K(16261));
			if (s.Length == 8)
			{
				n.TaxShelterNumber = s;
			}

			n.FiscalPeriodStartDate = FJZ(SGZ(GS, YNM.K(21177)));
			n.FiscalPeriodEndDate = FJZ(SGZ(GS, YNM.K(21203)));
			s = QNZ(SGZ(GS, YNM.K(16591)));
			// Optional address parts are appended with their separators. The street is cut to 30
			// characters and is sent only when the postal code has six characters.
			if(!GS.IG())
			{
				if(GS.UK.Length != 0)
				{
					s += YNM.K(418) + GS.UK;
				}
			}
			if(!GS.OG())
			{
				if(GS.FK.Length != 0)
				{
					s += YNM.K(280) + GS.FK;
				}
			}
			string f = SGZ(GS, YNM.K(16630));
			if(s.Length != 0 && f.Length == 6)
			{
				n.BusinessAddress = new BusinessAddressType();
				if(s.Length > 30)
				{
					s = s.Substring(0,30);
				}
				n.BusinessAddress.BusinessAddressStreetText = new BusinessAddressStreetText();
				n.BusinessAddress.BusinessAddressStreetText.Value = s;
				n.BusinessAddress.AddressPostalCode = f;
			}

			if (WLZ(GS, YNM.K(16803)))
			{
				n.FinalBusinessYearIndicator = FinalBusinessYearIndicator.Item1;
			}
			else
			{
				n.FinalBusinessYearIndicator = FinalBusinessYearIndicator.Item2;
			}

			n.FinalBusinessYearIndicatorSpecified = true;
			if (EGZ(GS.AZ))
			{
				// AZ in hundredths, left-padded with YNM.K(264) and kept only when it is four
				// characters. Example: 75.5 → 7550; 100 → 10000 is omitted.
				string ownpercent = Convert.ToString((int)Math.Round(GS.AZ * 100));
				for (; ownpercent.Length < 4; ownpercent = YNM.K(264) + ownpercent);

				if (ownpercent.Length == 4)
				{
					n.BusinessOwnershipPercent = ownpercent;
					n.BusinessOwnershipPercentSpecified = true;
				}
			}

			// First pass counts the named partner slots so the array can be sized exactly. Only
			// indexes 0..3 of bPartAdded are used.
			bool[] bPartAdded = new bool[5];
			int iAddedSoFar = 0;
			for (int i = 0; i < 4; ++i)
			{
				if (SGZ(GS, YNM.K(462389) + Convert.ToString(i + 1) + YNM.K(477426)).Length != 0 || SGZ(GS, YNM.K(462389) + Convert.ToString(i + 1) + YNM.K(477437)).Length != 0)
				{
					bPartAdded[i] = true;
					iAddedSoFar++;
				}
				else
				{
					bPartAdded[i] = false;
				}
			}

			if (iAddedSoFar != 0)
			{
				int currentArrayIndex = 0;
				n.PartnerCoOwnerData = new PartnerCoOwnerDataType[iAddedSoFar];
				for (int i = 0; i < 4; ++i)
				{
					if (bPartAdded[i])
					{
						PartnerCoOwnerDataType p = new PartnerCoOwnerDataType();
						n.PartnerCoOwnerData[currentArrayIndex++] = p;

						string pno = Convert.ToString(i + 1);
						if (SGZ(GS, YNM.K(462389) + pno + YNM.K(477426)).Length != 0)
						{
							p.PartnerName = new IndividualNameType();
							p.PartnerName.GivenName = new GivenName1();
							p.PartnerName.GivenName.Value = XNZ(SGZ(GS, YNM.K(462389) + pno + YNM.K(477426)), 30);
						}

						if (SGZ(GS, YNM.K(462389) + pno + YNM.K(477437)).Length != 0)
						{
							if (p.PartnerName == null)
							{
								p.PartnerName = new IndividualNameType();
							}

							p.PartnerName.FamilyName = new FamilyName1();
							p.PartnerName.FamilyName.Value = XNZ(SGZ(GS, YNM.K(462389) + pno + YNM.K(477437)), 30);
						}

						double dPer = DLZ(GS[YNM.K(462389) + pno + YNM.K(4490)]);
						// Ten-thousandths of a percent, accepted from 1 to 999999 and padded to
						// six characters. Example: 12.5 → 125000.
						int ipPer = (int)Math.Round(dPer * 10000);

						if (ipPer > 0 && ipPer < 1000000)
						{
							string sPer = Convert.ToString(ipPer);
							for (; sPer.Length < 6; sPer = YNM.K(264) + sPer);

							p.PartnerBusinessOwnershipPercent = sPer;
						}
					}
				}
			}

			// Count-then-fill: both passes use the same rounded test, so every array slot is
			// filled. A value that rounds to under 1 in magnitude, such as 0.75, truncates to 0
			// and is left out.
			int igmlen = 0;
			for (int i = 0; i < ReturnLineMap.GetLength(0); i++)
			{
				DataRow ro;
				if (!ReturnLineMap[i,2].Equals(YNM.K(595)))
				{
					ro = ccaRow;
				}
				else
				{
					ro = GS;
				}
				if ((int)Math.Round(DLZ((ro[ReturnLineMap[i, 1]])), 2) != 0)
				{
					igmlen++;
				}
			}

			// A zero KM adds one extra fixed line after the mapped ones, so the array gets one
			// more slot.
			if ((int)GS.KM == 0)
			{
				igmlen++;
			}

			n.ReturnLine = new GenericReturnLineType[igmlen];
			int ifirstblank = 0;
			for (int i = 0; i < ReturnLineMap.GetLength(0); i++)
			{
				DataRow ro;
				if (!ReturnLineMap[i,2].Equals(YNM.K(595)))
				{
					ro = ccaRow;
				}
				else
				{
					ro = GS;
				}
				double fvalue = DLZ((ro[ReturnLineMap[i, 1]]));
				if ((int)Math.Round(fvalue, 2) != 0)
				{
					n.ReturnLine[ifirstblank++] = ENZ(ReturnLineMap[i, 0], Math.Round(fvalue, 2), YNM.K(464307), GS.K);
				}
			}

			if ((int)GS.KM == 0)
			{
				n.ReturnLine[ifirstblank] = RNZ(YNM.K(14877), 1, YNM.K(332), 0);
			}

			V.Item = n;
			V.ItemElementName = ItemChoiceType.RealEstateRentalData;
		}

		/// <summary>
		/// Builds one fixed-width record from GS and ReturnLineMap. Field order and padding widths
		/// define the layout, so changing either shifts every later field.
		/// </summary>
		public override string JR()
		{
			string str =YNM.K(505);
			str += YNM.K(259);
			str += YNM.K(264);
			str += YNM.K(483331);
			str += AZ.Z.ToString();
			str += FNZ(GNZ(SGZ(GS, YNM.K(16235))), 30);
			str += FNZ(QNZ(SGZ(GS, YNM.K(16591))), 30);
			str += FNZ(SGZ(GS, YNM.K(16630)), 6, ' ');
			str += SGZ(GS, YNM.K(21177));
			str += SGZ(GS, YNM.K(21203));
			str += FNZ(SGZ(GS, YNM.K(16250)), 9, '0');
			// The default is YNM.K(332). It is replaced only when QF() is false, EGZ(AZ) holds and
			// AZ is below 100.
			string wp = YNM.K(332);
			if (!GS.QF())
			{
				if (EGZ(GS.AZ))
				{
					if (GS.AZ < 100)
					{
						wp = Convert.ToString((int)Math.Round(GS.AZ * 100));

						for (; wp.Length < 4; wp = YNM.K(264) + wp);
					}
				}
			}

			str += wp;
			str += FNZ(SGZ(GS, YNM.K(16261)),8,' ');

			if (WLZ(GS, YNM.K(16803)))
			{
				str += YNM.K(595);
			}
			else
			{
				str += YNM.K(598);
			}

			string bn = SGZ(GS, YNM.K(16276)) + SGZ(GS, YNM.K(16283)) + SGZ(GS, YNM.K(16290));
			str += FNZ(bn, 15);
			str += YNM.K(358);

			str += FNZ(YNM.K(280), 96);
			str += FNZ(YNM.K(280), 96);

			str += YNM.K(367);
			// Only partner slots 1 to 3 are written here. Percents are scaled by 10000, padded and
			// cut to six characters.
			for (int i = 0; i < 3; ++i)
			{
				string partNum = Convert.ToString(i + 1);

				str += FNZ(GNZ(SGZ(GS, YNM.K(462389) + partNum + YNM.K(477426))), 30);

				str += FNZ(SGZ(GS, YNM.K(462389) + partNum + YNM.K(477437)), 30);

				str += FNZ(SGZ(GS, YNM.K(462389) + partNum + YNM.K(467675)), 8, '0');
				string per = YNM.K(267);
				int pInt = (int)Math.Round(DLZ(GS[YNM.K(462389) + partNum + YNM.K(4490)]) * 10000);
				if (pInt != 0)
				{
					per = Convert.ToString(pInt);
					for (; per.Length < 6; per = YNM.K(264) + per);
					per = per.Substring(0, 6);
				}

				str += per;
			}

			bool bEveryZero = true;
			for (int i = 0; i < ReturnLineMap.GetLength(0); i++)
			{
				DataRow ro;
				if (!ReturnLineMap[i,2].Equals(YNM.K(595)))
				{
					ro = ccaRow;
				}
				else
				{
					ro = GS;
				}
				double pValue = DLZ(ro[ReturnLineMap[i, 1]]);

				// Entries after the first are separated by YNM.K(383). Negative amounts get
				// YNM.K(10974) before the integer part of their absolute value, so −1234.56
				// becomes the code, the sign marker and 1234.
				if (EGZ(pValue))
				{
					pValue = Math.Round(pValue, 2);
					if ((int)pValue != 0)
					{
						if (!bEveryZero)
						{
							str += YNM.K(383);
						}
						else
						{
							bEveryZero = false;
						}

						string sValue = Convert.ToString((int)Math.Abs(pValue));
						str += ReturnLineMap[i, 0] + (pValue < 0 ? YNM.K(10974) : "") + sValue;
					}
				}
			}

			// Unlike CVZ, which truncates KM first, this test is an exact comparison with zero.
			if (GS.KM == 0)
			{
				str += YNM.K(483400);
			}

			str += YNM.K(404);
			return str;
		}
		#endregion znm.cs
	}
}
