/*
 * Computes a day-based amount and two credit totals for the current UZB record and writes the
 * final sum to Totals.R. CalculateReport turns two pairs of 8-character date texts into inclusive
 * day counts, checks them for bad dates, short periods and overlap, and assigns each count to one
 * of two categories named by a code read from another form. It then calls CalculateCredits, which
 * sums per-row amounts from the VZB table into SC and TC. The row's own fields feed every later
 * step, so CalculateCredits has to run before NC and PC are read.
 */
using System;
using System.Data;

using ZenleRex.TaxEngine;

namespace Valvodor.Seltalio.Forms
{
	public sealed class CIC : FilerCalculation
	{
		public CIC( TaxPackage package ) : base( package )
		{
		}

		private void CalculateCredits( TaxDataRep.UZB target )
		{
			TaxDataRep.VZB item = VzbTable.Of(Context.Data).Rows[RecordIndex] as TaxDataRep.VZB;
			if (item == null)
			{
				return;
			}
			double value = 0;
			double secondValue = 0;
			// With no table both sums stay zero, so SC and TC are cleared.
			DataTable table = Context.GetTable(StringTable.Get(142771));
			if (table != null)
			{
				try
				{
					int index = 0;
					while (index < table.Rows.Count)
					{
						item = VzbTable.Of(Context.Data).Rows[index] as TaxDataRep.VZB;
						if (item != null)
						{
							// Rows where S() is true keep their E text and fall to the last
							// branch, which zeroes K and L.
							if (!item.S())
							{
								string str = item.E;
								if (str.Length != 0)
								{
									str = str.ToUpper();
								}
								// The comparison comes after upper-casing, so letter case in the
								// input does not matter; any other value becomes empty.
								if (!(str.Equals(StringTable.Get(139400)) || str.Equals(StringTable.Get(211))))
								{
									str = "";
								}
								if (!item.E.Equals(str))
								{
									item.E = str;
								}
							}
							if (!item.S() && item.E.Equals(StringTable.Get(139400)))
							{
								item.L = 0;
								item.K = item.H;
								if (item.K > item.I)
								{
									item.K = item.I;
								}
								if (item.K > item.J)
								{
									item.K = item.J;
								}
							}
							else if (!item.S() && item.E.Equals(StringTable.Get(211)))
							{
								item.K = 0;
								item.L = item.H;
								if (item.L > item.I)
								{
									item.L = item.I;
								}
								if (item.L > item.J)
								{
									item.L = item.J;
								}
							}
							else
							{
								item.K = item.L = 0;
							}
							value += item.K;
							secondValue += item.L;
						}
						index++;
					}
				}
				catch (Exception)
				{
				}
			}
			target.SC = value;
			target.TC = secondValue;
		}

		/// <summary>
		/// Returns the failure string when no UZB record exists at RecordIndex; otherwise fills the
		/// row and returns the success string.
		/// </summary>
		public override string CalculateReport()
		{
			int extraMonths;
			int endMonth;
			TaxDataRep.UZB row = UzbTable.Of(Context.Data).Rows[RecordIndex] as TaxDataRep.UZB;
			if (row == null)
				return StringTable.Get(1414);
			int packageDate = TaxPackage.Year;
			row.C = TaxPackage.YearText;
			// The end date defaults to the last day of the package year and is replaced by the
			// context's period end when that is used; later end dates are clipped to it.
			DateTime yearEnd = new DateTime(packageDate, 12, 31);
			if (Context.UsesPeriodEnd)
			{
				yearEnd = Context.PeriodEnd;
			}
			int firstDays = 0;
			int secondDays = 0;
			// Day counts and codes are reset first, so a period that fails validation contributes
			// zero.
			row.N = row.O = 0;
			row.Q = row.R = 0;
			row.D = StringTable.Get(139400);
			row.E = StringTable.Get(211);
			DateTime firstStart = DateTime.Now;
			DateTime secondStart = DateTime.Now;
			DateTime firstEnd = DateTime.Now;
			DateTime secondEnd = DateTime.Now;
			int startMonth;
			int day;
			string str = GetText(row, StringTable.Get(162945));
			string str2 = GetText(row, StringTable.Get(162971));
			// Stays -1 unless both dates parse and the start is before both the end and the year
			// end; -1 later skips the overlap test.
			int firstMonths = -1;
			// Each text must be exactly 8 characters, read as year (0-4), month (4-2) and day
			// (6-2); any other length leaves the period unused.
			if (str.Length == 8)
			{
				if (str2.Length == 8)
				{
					try
					{
						int startYear;
						int endYear;
						extraMonths = 0;
						// A start in another year adds its months to extraMonths and moves the
						// start into the package year. Example: a start in month 10 of the prior
						// year gives 12-10+1=3; a start two or more years back gives 12.
						if (!str.Substring(0, 4).Equals(TaxPackage.YearText))
						{
							startYear = Convert.ToInt32(str.Substring(0, 4));
							if (startYear < (TaxPackage.Year - 1))
							{
								extraMonths = 12;
							}
							else
							{
								extraMonths = (12 - Convert.ToInt32(str.Substring(4, 2))) + 1;
							}
							str = TaxPackage.YearText + StringTable.Get(735342);
						}
						// An end in the following year adds its month number to extraMonths. An
						// end in any other year is still built in the package year, because only
						// month and day are read.
						if (!str2.Substring(0, 4).Equals(TaxPackage.YearText))
						{
							endYear = Convert.ToInt32(str2.Substring(0, 4));
							if (endYear == (TaxPackage.Year + 1))
							{
								extraMonths += Convert.ToInt32(str2.Substring(4, 2));
								str2 = TaxPackage.YearText + StringTable.Get(735351);
							}
						}
						startMonth = Convert.ToInt32(str.Substring(4, 2));
						day = Convert.ToInt32(str.Substring(6, 2));
						// An invalid month or day throws here and is caught below, which reports
						// an invalid date.
						firstStart = new DateTime(packageDate, startMonth, day);
						try
						{
							endMonth = Convert.ToInt32(str2.Substring(4, 2));
							day = Convert.ToInt32(str2.Substring(6, 2));
							firstEnd = new DateTime(packageDate, endMonth, day);
							if ((yearEnd > firstStart) && (firstEnd > firstStart))
							{
								if (firstEnd > yearEnd)
								{
									firstEnd = yearEnd;
								}
								TimeSpan span = firstEnd - firstStart;
								// The +1 makes the count inclusive: from day 1 to day 10 of one
								// month gives 10.
								firstDays = span.Days + 1;
								firstMonths = (endMonth - startMonth) + 1 + extraMonths;
								// Months counted, including carried ones, must reach 6. For
								// example, months 3 through 7 with no extra months give 5, so the
								// day count is zeroed and the period is reported as too short.
								if (((endMonth - startMonth) + 1 + extraMonths) < 6)
								{
									firstDays = 0;
									Context.AddError(MessageGroup.Form, MessageCode.PeriodTooShort);
									// The previous SuppressEvents value is saved and put back, so
									// the field is cleared with events off without losing the
									// caller's setting.
									bool suppress = Context.SuppressEvents;
									Context.SuppressEvents = true;
									row.L = "";
									Context.SuppressEvents = suppress;
								}
							}
						}
						catch (Exception)
						{
							firstDays = 0;
							row.L = "";
							Context.AddError(MessageGroup.Form, MessageCode.InvalidDate);
						}
					}
					catch (Exception)
					{
						firstDays = 0;
						row.J = "";
						Context.AddError(MessageGroup.Form, MessageCode.InvalidDate);
					}
				}
			}
			// The second period repeats the same steps on the other pair of fields and clears M or
			// K when it fails.
			str = GetText(row, StringTable.Get(162958));
			str2 = GetText(row, StringTable.Get(162984));
			int secondMonths = -1;
			if (str.Length == 8)
			{
				if (str2.Length == 8)
				{
					try
					{
						int startYear;
						int endYear;
						extraMonths = 0;
						if (!str.Substring(0, 4).Equals(TaxPackage.YearText))
						{
							startYear = Convert.ToInt32(str.Substring(0, 4));
							if (startYear < (TaxPackage.Year - 1))
							{
								extraMonths = 12;
							}
							else
							{
								extraMonths = (12 - Convert.ToInt32(str.Substring(4, 2))) + 1;
							}
							str = TaxPackage.YearText + StringTable.Get(735342);
						}
						if (!str2.Substring(0, 4).Equals(TaxPackage.YearText))
						{
							endYear = Convert.ToInt32(str2.Substring(0, 4));
							if (endYear == (TaxPackage.Year + 1))
							{
								extraMonths += Convert.ToInt32(str2.Substring(4, 2));
								str2 = TaxPackage.YearText + StringTable.Get(735351);
							}
						}
						startMonth = Convert.ToInt32(str.Substring(4, 2));
						day = Convert.ToInt32(str.Substring(6, 2));
						secondStart = new DateTime(packageDate, startMonth, day);
						try
						{
							endMonth = Convert.ToInt32(str2.Substring(4, 2));
							day = Convert.ToInt32(str2.Substring(6, 2));
							secondEnd = new DateTime(packageDate, endMonth, day);
							if ((yearEnd > secondStart) && (secondEnd > secondStart))
							{
								if (secondEnd > yearEnd)
								{
									secondEnd = yearEnd;
								}
								TimeSpan span2 = secondEnd - secondStart;
								secondDays = span2.Days + 1;
								secondMonths = (endMonth - startMonth) + 1 + extraMonths;
								if (((endMonth - startMonth) + 1 + extraMonths) < 6)
								{
									secondDays = 0;
									Context.AddError(MessageGroup.Form, MessageCode.PeriodTooShort);
									bool suppress2 = Context.SuppressEvents;
									Context.SuppressEvents = true;
									row.M = "";
									Context.SuppressEvents = suppress2;
								}
							}
						}
						catch (Exception)
						{
							secondDays = 0;
							bool suppress3 = Context.SuppressEvents;
							Context.SuppressEvents = true;
							row.M = "";
							Context.SuppressEvents = suppress3;
							Context.AddError(MessageGroup.Form, MessageCode.InvalidDate);
						}
					}
					catch (Exception)
					{
						secondDays = 0;
						bool suppress4 = Context.SuppressEvents;
						Context.SuppressEvents = true;
						row.K = "";
						Context.SuppressEvents = suppress4;
						Context.AddError(MessageGroup.Form, MessageCode.InvalidDate);
					}
				}
			}
			// The overlap test applies only when both periods got month counts. A start lying
			// inside the other period zeroes both counts and clears L and M.
			if ((firstMonths != -1) && (secondMonths != -1))
			{
				if (((firstStart > secondStart) && (firstStart < secondEnd)) || ((secondStart > firstStart) && (secondStart < firstEnd)))
				{
					firstDays = 0;
					secondDays = 0;
					Context.AddError(MessageGroup.Form, MessageCode.PeriodsOverlap);
					bool suppress5 = Context.SuppressEvents;
					Context.SuppressEvents = true;
					row.L = "";
					row.M = "";
					Context.SuppressEvents = suppress5;
				}
			}
			// The first period's category comes from another form's field and is normalized as in
			// CalculateCredits. The first code sends its days to N, the second to Q, and an empty
			// code sends them nowhere.
			str = GetText(StringTable.Get(5151), StringTable.Get(162891));
			if (str.Length != 0)
			{
				str = str.ToUpper();
			}
			if (!(str.Equals(StringTable.Get(139400)) || str.Equals(StringTable.Get(211))))
			{
				str = "";
			}
			row.D = str;
			if (str.Equals(StringTable.Get(139400)))
			{
				row.N = firstDays;
			}
			else if (str.Equals(StringTable.Get(211)))
			{
				row.Q = firstDays;
			}
			str = GetText(StringTable.Get(5151), StringTable.Get(162898));
			if (str.Length != 0)
			{
				str = str.ToUpper();
			}
			if (!(str.Equals(StringTable.Get(139400)) || str.Equals(StringTable.Get(211))))
			{
				str = "";
			}
			row.E = str;
			if (str.Equals(StringTable.Get(139400)))
			{
				row.O = secondDays;
			}
			else if (str.Equals(StringTable.Get(211)))
			{
				row.R = secondDays;
			}
			// P and S total the days for each category and are capped at Limits.MaxDays, with a
			// warning naming the category.
			row.P = row.N + row.O;
			row.S = row.Q + row.R;
			int maxDays = Limits.MaxDays;
			if (row.P > maxDays)
			{
				Context.AddWarning(MessageGroup.Form, MessageCode.TooManyDays, StringTable.Get(139400), Convert.ToString(maxDays));
				row.P = maxDays;
			}
			if (row.S > maxDays)
			{
				Context.AddWarning(MessageGroup.Form, MessageCode.TooManyDays, StringTable.Get(211), Convert.ToString(maxDays));
				row.S = maxDays;
			}
			// Must run here because NC and PC below read the SC and TC it sets.
			CalculateCredits(row);
			// The cast through short drops any fraction before the rate is applied: 10 days give
			// 82.50.
			row.VB = (double) ((short) row.P);
			row.WB = row.VB * 8.25;
			row.YB = row.XB * 8.25;
			row.ZB = row.WB + row.YB;
			row.BC = Max0(row.ZB, row.AC);
			row.DC = (double) ((short) row.S);
			row.CC = row.DC * 4.125;
			row.EC = row.FC * 4.125;
			row.GC = row.CC + row.EC;
			row.IC = Max0(row.GC, row.HC);
			row.JC = row.BC + row.IC;
			row.LC = MainRow.MB;
			// The combined amount JC is limited to 20% of MainRow.MB. For example, MB 1000 gives
			// KC 200, so a JC of 250 becomes MC 200.
			row.KC = row.LC * 0.2;
			row.MC = row.JC;
			if (row.MC > row.KC)
			{
				row.MC = row.KC;
			}
			row.NC = row.SC;
			row.PC = row.TC;
			// Only half of the TC total counts: a PC of 300 gives an OC of 150.
			row.OC = row.PC * 0.5;
			row.QC = row.NC + row.OC;
			row.RC = row.MC + row.QC;
			Totals.R = row.RC;
			return StringTable.Get(823);
		}
	}
}
