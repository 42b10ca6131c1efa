/*
 * Works out day counts for two date ranges on a BUC row and sorts them into two categories by
 * codes read through JQ. It caps the category totals, then derives amounts with fixed rates and
 * stores the final QC in P.R. ComputeRowAmounts is called after the day counts are settled and
 * before the rate arithmetic, because MC and OC read the RC and SC totals it writes. Clearing
 * fields while J.TD is temporarily set, then restoring J.TD, recurs throughout.
 */
using System;
using System.Data;
using static ZenleRex.TaxEngine.TaxDataRep;

namespace A
{
	public sealed class KCD : RR
	{
		public KCD(ZJC context) : base(context)
		{
		}

		private void ComputeRowAmounts(BUC summary)
		{
			CUC entry = JUD.B(J.JD).Rows[this.K] as CUC;
			if (entry == null)
			{
				return;
			}
			double firstTotal = 0.0;
			double secondTotal = 0.0;
			DataTable table = J.MD(HDD.B(23509));
			try
			{
				if (table != null)
				{
					for (int i = 0; i < table.Rows.Count; i++)
					{
						entry = JUD.B(J.JD).Rows[i] as CUC;
						if (entry != null)
						{
							if (!entry.S())
							{
								string code = entry.E;
								if (code.Length != 0)
								{
									code = code.ToUpper();
								}
								if (!code.Equals(HDD.B(25144)))
								{
									if (!code.Equals(HDD.B(300)))
									{
										code = "";
									}
								}
								if (!entry.E.Equals(code))
								{
									entry.E = code;
								}
							}
							if (!entry.S() && entry.E.Equals(HDD.B(25144)))
							{
								entry.L = 0.0;
								entry.K = entry.H;
								if (entry.K > entry.I)
								{
									entry.K = entry.I;
								}
								if (entry.K > entry.J)
								{
									entry.K = entry.J;
								}
							}
							else if (!entry.S() && entry.E.Equals(HDD.B(300)))
							{
								entry.K = 0.0;
								entry.L = entry.H;
								if (entry.L > entry.I)
								{
									entry.L = entry.I;
								}
								if (entry.L > entry.J)
								{
									entry.L = entry.J;
								}
							}
							else
							{
								entry.K = (entry.L = 0.0);
							}
							firstTotal += entry.K;
							secondTotal += entry.L;
						}
					}
				}
			}
			catch (Exception)
			{
			}
			summary.RC = firstTotal;
			summary.SC = secondTotal;
		}

		public override string FN()
		{
			BUC summary = KUD.B(J.JD).Rows[this.K] as BUC;
			if (summary == null)
			{
				return HDD.B(1655);
			}
			int year = ZJC.B;
			// The period end is December 31 of ZJC.B, replaced by J.BC when J.AC is set. Range
			// ends later than this are clipped to it.
			DateTime periodEnd = new DateTime(year, 12, 31);
			if (J.AC)
			{
				periodEnd = J.BC;
			}
			int firstDays = 0;
			int secondDays = 0;
			summary.M = (summary.N = 0);
			summary.P = (summary.Q = 0);
			summary.C = HDD.B(25144);
			summary.D = HDD.B(300);
			// These DateTime.Now values are only placeholders. The overlap test reads the dates
			// only when both month counts left -1, which happens only after real dates were
			// assigned.
			DateTime firstStart = DateTime.Now;
			DateTime firstEnd = DateTime.Now;
			DateTime secondStart = DateTime.Now;
			DateTime secondEnd = DateTime.Now;
			string fromText = this.JQ(summary, HDD.B(45646));
			string toText = this.JQ(summary, HDD.B(45672));
			int firstMonths = -1;
			if (fromText.Length == 8 && toText.Length == 8)
			{
				try
				{
					int extraMonths = 0;
					// A start outside ZJC.C adds 12 months when it falls more than a year back,
					// and otherwise the months from its start month through December. With ZJC.B
					// 2024, "20230901" adds 4. The start text is then rebuilt on ZJC.C.
					if (!fromText.Substring(0, 4).Equals(ZJC.C))
					{
						int startYear = Convert.ToInt32(fromText.Substring(0, 4));
						if (startYear < ZJC.B - 1)
						{
							extraMonths = 12;
						}
						else
						{
							extraMonths = 12 - Convert.ToInt32(fromText.Substring(4, 2)) + 1;
						}
						fromText = ZJC.C + HDD.B(21895);
					}
					if (!toText.Substring(0, 4).Equals(ZJC.C))
					{
						int endYear = Convert.ToInt32(toText.Substring(0, 4));
						// An end in the following year adds its month number, so "20250215" adds
						// 2. An end in any other year keeps its text unchanged.
						if (endYear == ZJC.B + 1)
						{
							extraMonths += Convert.ToInt32(toText.Substring(4, 2));
							toText = ZJC.C + HDD.B(21886);
						}
					}
					int startMonth = Convert.ToInt32(fromText.Substring(4, 2));
					int startDay = Convert.ToInt32(fromText.Substring(6, 2));
					// Dates are built with ZJC.B, not with the text's own year. A bad month or day
					// throws ArgumentOutOfRangeException, which the matching catch handles.
					firstStart = new DateTime(year, startMonth, startDay);
					try
					{
						int endMonth = Convert.ToInt32(toText.Substring(4, 2));
						int endDay = Convert.ToInt32(toText.Substring(6, 2));
						firstEnd = new DateTime(year, endMonth, endDay);
						if (periodEnd > firstStart && firstEnd > firstStart)
						{
							if (firstEnd > periodEnd)
							{
								firstEnd = periodEnd;
							}
							TimeSpan span = firstEnd - firstStart;
							// The count is inclusive: March 1 to March 31 is a 30-day span plus 1,
							// giving 31.
							firstDays = span.Days + 1;
							firstMonths = endMonth - startMonth + 1 + extraMonths;
							// Under six counted months, the days are dropped, J.DF is called, and
							// summary.K is cleared while J.TD is held true.
							if (endMonth - startMonth + 1 + extraMonths < 6)
							{
								firstDays = 0;
								J.DF(SZB.C, TZB.UG);
								bool savedSuppress = J.TD;
								J.TD = true;
								if (!summary.LD() && !summary.K.Equals(""))
								{
									summary.K = "";
								}
								J.TD = savedSuppress;
							}
						}
					}
					catch (Exception)
					{
						firstDays = 0;
						summary.K = "";
						J.DF(SZB.C, TZB.HB);
					}
				}
				catch (Exception)
				{
					firstDays = 0;
					summary.I = "";
					J.DF(SZB.C, TZB.HB);
				}
			}
			// The second range follows the same steps on other columns. Its catch handlers clear L
			// or J instead of K or I.
			fromText = this.JQ(summary, HDD.B(45659));
			toText = this.JQ(summary, HDD.B(45685));
			int secondMonths = -1;
			if (fromText.Length == 8 && toText.Length == 8)
			{
				try
				{
					int extraMonths = 0;
					if (!fromText.Substring(0, 4).Equals(ZJC.C))
					{
						int startYear = Convert.ToInt32(fromText.Substring(0, 4));
						if (startYear < ZJC.B - 1)
						{
							extraMonths = 12;
						}
						else
						{
							extraMonths = 12 - Convert.ToInt32(fromText.Substring(4, 2)) + 1;
						}
						fromText = ZJC.C + HDD.B(21895);
					}
					if (!toText.Substring(0, 4).Equals(ZJC.C))
					{
						int endYear = Convert.ToInt32(toText.Substring(0, 4));
						if (endYear == ZJC.B + 1)
						{
							extraMonths += Convert.ToInt32(toText.Substring(4, 2));
							toText = ZJC.C + HDD.B(21886);
						}
					}
					int startMonth = Convert.ToInt32(fromText.Substring(4, 2));
					int startDay = Convert.ToInt32(fromText.Substring(6, 2));
					secondStart = new DateTime(year, startMonth, startDay);
					try
					{
						int endMonth = Convert.ToInt32(toText.Substring(4, 2));
						int endDay = Convert.ToInt32(toText.Substring(6, 2));
						secondEnd = new DateTime(year, endMonth, endDay);
						if (periodEnd > secondStart && secondEnd > secondStart)
						{
							if (secondEnd > periodEnd)
							{
								secondEnd = periodEnd;
							}
							TimeSpan span = secondEnd - secondStart;
							secondDays = span.Days + 1;
							secondMonths = endMonth - startMonth + 1 + extraMonths;
							if (endMonth - startMonth + 1 + extraMonths < 6)
							{
								secondDays = 0;
								J.DF(SZB.C, TZB.UG);
								bool savedSuppress = J.TD;
								J.TD = true;
								if (!summary.ND() && !summary.L.Equals(""))
								{
									summary.L = "";
								}
								J.TD = savedSuppress;
							}
						}
					}
					catch (Exception)
					{
						secondDays = 0;
						bool savedSuppress = J.TD;
						J.TD = true;
						if (!summary.ND() && !summary.L.Equals(""))
						{
							summary.L = "";
						}
						J.TD = savedSuppress;
						J.DF(SZB.C, TZB.HB);
					}
				}
				catch (Exception)
				{
					secondDays = 0;
					bool savedSuppress = J.TD;
					J.TD = true;
					if (!summary.JD() && !summary.J.Equals(""))
					{
						summary.J = "";
					}
					J.TD = savedSuppress;
					J.DF(SZB.C, TZB.HB);
				}
			}
			// Overlapping ranges zero both counts and clear K and L. For example, first Jan 1 to
			// Jun 30 and second Jun 1 to Dec 31 overlap, because the second start lies inside the
			// first.
			if (firstMonths != -1 && secondMonths != -1 && ((firstStart >= secondStart && firstStart < secondEnd) || (secondStart > firstStart && secondStart < firstEnd)))
			{
				firstDays = 0;
				secondDays = 0;
				J.DF(SZB.C, TZB.VG);
				bool savedSuppress = J.TD;
				J.TD = true;
				summary.K = "";
				summary.L = "";
				J.TD = savedSuppress;
			}
			// The category code for the first range decides whether its days go to M or P. A blank
			// or unknown code drops them.
			fromText = this.JQ(HDD.B(5519), HDD.B(45592));
			if (fromText.Length != 0)
			{
				fromText = fromText.ToUpper();
			}
			if (!fromText.Equals(HDD.B(25144)))
			{
				if (!fromText.Equals(HDD.B(300)))
				{
					fromText = "";
				}
			}
			summary.C = fromText;
			if (fromText.Equals(HDD.B(25144)))
			{
				summary.M = firstDays;
			}
			else
			{
				if (fromText.Equals(HDD.B(300)))
				{
					summary.P = firstDays;
				}
			}
			fromText = this.JQ(HDD.B(5519), HDD.B(45599));
			if (fromText.Length != 0)
			{
				fromText = fromText.ToUpper();
			}
			if (!fromText.Equals(HDD.B(25144)))
			{
				if (!fromText.Equals(HDD.B(300)))
				{
					fromText = "";
				}
			}
			summary.D = fromText;
			if (fromText.Equals(HDD.B(25144)))
			{
				summary.N = secondDays;
			}
			else
			{
				if (fromText.Equals(HDD.B(300)))
				{
					summary.Q = secondDays;
				}
			}
			summary.O = summary.M + summary.N;
			summary.R = summary.P + summary.Q;
			// Each category total above TR.YT is reported through J.GF and cut down to TR.YT.
			int maxDays = global::A.TR.YT;
			if (summary.O > maxDays)
			{
				J.GF(SZB.C, TZB.IB, HDD.B(25144), Convert.ToString(maxDays));
				summary.O = maxDays;
			}
			if (summary.R > maxDays)
			{
				J.GF(SZB.C, TZB.IB, HDD.B(300), Convert.ToString(maxDays));
				summary.R = maxDays;
			}
			this.ComputeRowAmounts(summary);
			// O and R are cast to short before the rates apply. O 200 gives UB 200 and VB 1650.
			summary.UB = (short)summary.O;
			summary.VB = summary.UB * 8.25;
			summary.XB = summary.WB * 8.25;
			summary.YB = summary.VB + summary.XB;
			summary.AC = FR(summary.YB, summary.ZB);
			summary.CC = (short)summary.R;
			summary.BC = summary.CC * 4.125;
			summary.DC = summary.EC * 4.125;
			summary.FC = summary.BC + summary.DC;
			summary.HC = FR(summary.FC, summary.GC);
			summary.IC = summary.AC + summary.HC;
			summary.KC = L.NB;
			// JC is 20% of KC, and LC is IC capped at JC, so with KC 5000 LC is at most 1000.
			summary.JC = summary.KC * 0.2;
			summary.LC = summary.IC;
			if (summary.LC > summary.JC)
			{
				summary.LC = summary.JC;
			}
			summary.MC = summary.RC;
			summary.OC = summary.SC;
			// Only half of OC enters PC. QC, which adds LC and PC, is then stored in P.R.
			summary.NC = summary.OC * 0.5;
			summary.PC = summary.MC + summary.NC;
			summary.QC = summary.LC + summary.PC;
			P.R = summary.QC;
			return HDD.B(1111);
		}
	}
}
