/*
 * Builds the summary row at index O from two date ranges. Each range is read as eight-character
 * year-month-day text and becomes an inclusive day count within the year ZGD.B. A range shorter
 * than six months, or two ranges that overlap, are voided, and each count is routed to one of two
 * category codes chosen by separate text fields. The per-category totals are capped at SPC.WS, and
 * AllocateClaimAmounts then caps the claim rows and sums them into RC and SC. The day totals are
 * multiplied by fixed rates, limited to a fifth of P.OB, added to the claim totals and published
 * to T.R.
 */
using System;
using System.Data;
using static ZenleRex.TaxEngine.TaxDataRep;

namespace A
{
	public sealed class MHD : SPC
	{
		public MHD(ZGD A) : base(A)
		{
		}

		private void AllocateClaimAmounts(UCB summary)
		{
			// Returns without touching RC or SC when there is no claim row at O; this row is only
			// used for that check.
			VCB claim = (MWY.B(N.KD).Rows[this.O] as VCB);
			if (claim == null)
			{
				return;
			}
			double firstTotal = 0.0;
			double secondTotal = 0.0;
			DataTable table = N.ND(BID.B(1511));
			if (table != null)
			{
				try
				{
					for (int i = 0; i < table.Rows.Count; i++)
					{
						claim = (MWY.B(N.KD).Rows[i] as VCB);
						if (claim != null)
						{
							// For rows not flagged by S(), E is uppercased and anything other than
							// the two recognized codes becomes empty. The row is written back only
							// when the value actually changed.
							if (!claim.S())
							{
								string code = claim.E;
								if (code.Length != 0)
								{
									code = code.ToUpper();
								}
								if (!code.Equals(BID.B(1064669)))
								{
									if (!code.Equals(BID.B(1044138)))
									{
										code = "";
									}
								}
								if (!claim.E.Equals(code))
								{
									claim.E = code;
								}
							}
							if (!claim.S() && claim.E.Equals(BID.B(1064669)))
							{
								claim.L = 0.0;
								claim.K = claim.H;
								if (claim.K > claim.I)
								{
									claim.K = claim.I;
								}
								if (claim.K > claim.J)
								{
									claim.K = claim.J;
								}
							}
							else if (!claim.S() && claim.E.Equals(BID.B(1044138)))
							{
								claim.K = 0.0;
								claim.L = claim.H;
								if (claim.L > claim.I)
								{
									claim.L = claim.I;
								}
								if (claim.L > claim.J)
								{
									claim.L = claim.J;
								}
							}
							else
							{
								claim.K = (claim.L = 0.0);
							}
							firstTotal += claim.K;
							secondTotal += claim.L;
						}
					}
				}
				catch (Exception)
				{
				}
			}
			// Also reached when the table is missing or the loop throws, so RC and SC then hold
			// zero or whatever partial sum was gathered before the exception.
			summary.RC = firstTotal;
			summary.SC = secondTotal;
		}

		public override string OO()
		{
			UCB summary = NWY.B(N.KD).Rows[this.O] as UCB;
			if (summary == null)
			{
				// Returns BID.B(1860) with nothing changed when there is no summary row at O.
				return BID.B(1860);
			}
			int year = ZGD.B;
			// The period ends on the last day of ZGD.B unless N.BC is set, in which case N.CC
			// supplies the end; any range end later than that is clipped to it.
			DateTime periodEnd = new DateTime(year, 12, 31);
			bool hasEndDate = N.BC;
			if (hasEndDate)
			{
				periodEnd = N.CC;
			}
			int firstDays = 0;
			int secondDays = 0;
			// All four day counts start at zero, so a range that fails to parse or is voided
			// contributes nothing.
			summary.M = (summary.N = 0);
			summary.P = (summary.Q = 0);
			summary.C = BID.B(1064669);
			summary.D = BID.B(1044138);
			DateTime firstStart = DateTime.Now;
			DateTime firstEnd = DateTime.Now;
			DateTime secondStart = DateTime.Now;
			DateTime secondEnd = DateTime.Now;
			// The first range is parsed only when both fields are exactly eight characters; the
			// Substring offsets read year, month and day in that order.
			string startText = this.JS(summary, BID.B(36180));
			string endText = this.JS(summary, BID.B(36206));
			int firstMonths = -1;
			if (startText.Length == 8 && endText.Length == 8)
			{
				try
				{
					int extraMonths = 0;
					// A start in another year is replaced by ZGD.C plus a fixed suffix, and the
					// months skipped go into extraMonths. All 12 are added when the year is before
					// ZGD.B - 1, otherwise 12 - month + 1, so month 10 of the previous year adds
					// 3.
					if (!startText.Substring(0, 4).Equals(ZGD.C))
					{
						int startYear = Convert.ToInt32(startText.Substring(0, 4));
						if (startYear < ZGD.B - 1)
						{
							extraMonths = 12;
						}
						else
						{
							extraMonths = 12 - Convert.ToInt32(startText.Substring(4, 2)) + 1;
						}
						startText = ZGD.C + BID.B(1052319);
					}
					// An end in the following year adds its month number to extraMonths and is
					// replaced by ZGD.C plus another fixed suffix. An end in any other year keeps
					// its own month and day.
					if (!endText.Substring(0, 4).Equals(ZGD.C))
					{
						int endYear = Convert.ToInt32(endText.Substring(0, 4));
						if (endYear == ZGD.B + 1)
						{
							extraMonths += Convert.ToInt32(endText.Substring(4, 2));
							endText = ZGD.C + BID.B(1052328);
						}
					}
					int startMonth = Convert.ToInt32(startText.Substring(4, 2));
					int day = Convert.ToInt32(startText.Substring(6, 2));
					firstStart = new DateTime(year, startMonth, day);
					try
					{
						int endMonth = Convert.ToInt32(endText.Substring(4, 2));
						day = Convert.ToInt32(endText.Substring(6, 2));
						firstEnd = new DateTime(year, endMonth, day);
						// Counts are set only when the range ends after it starts and starts
						// before periodEnd; otherwise firstMonths stays -1, which keeps this range
						// out of the overlap test.
						if (periodEnd > firstStart && firstEnd > firstStart)
						{
							if (firstEnd > periodEnd)
							{
								firstEnd = periodEnd;
							}
							TimeSpan span = firstEnd - firstStart;
							// Inclusive count: a range starting and ending on the same day gives
							// 1.
							firstDays = span.Days + 1;
							// Example: months 3 to 7 with no extraMonths give 7 - 3 + 1 = 5, which
							// is under six, so the day count is zeroed, OPC.VH is reported and K
							// is cleared.
							firstMonths = Convert.ToInt32(endText.Substring(4, 2)) - Convert.ToInt32(startText.Substring(4, 2)) + 1 + extraMonths;
							if (Convert.ToInt32(endText.Substring(4, 2)) - Convert.ToInt32(startText.Substring(4, 2)) + 1 + extraMonths < 6)
							{
								firstDays = 0;
								N.EF(NPC.C, OPC.VH);
								// N.UD is saved, forced true while the field is cleared, then
								// restored, so the caller's setting survives the change.
								bool savedState = N.UD;
								N.UD = true;
								if (!summary.RD() && !summary.K.Equals(""))
								{
									summary.K = "";
								}
								N.UD = savedState;
							}
						}
					}
					catch (Exception)
					{
						// An unparsable end date zeroes the count, clears K and reports OPC.YB;
						// failures before the end date is parsed fall to the outer handler
						// instead.
						firstDays = 0;
						summary.K = "";
						N.EF(NPC.C, OPC.YB);
					}
				}
				catch (Exception)
				{
					firstDays = 0;
					summary.I = "";
					N.EF(NPC.C, OPC.YB);
				}
			}
			// The second range repeats the same parsing, six-month rule and error handling on its
			// own two fields, clearing L where the first range cleared K.
			startText = this.JS(summary, BID.B(36193));
			endText = this.JS(summary, BID.B(36219));
			int secondMonths = -1;
			bool state;
			if (startText.Length == 8 && endText.Length == 8)
			{
				try
				{
					int extraMonths2 = 0;
					if (!startText.Substring(0, 4).Equals(ZGD.C))
					{
						int startYear2 = Convert.ToInt32(startText.Substring(0, 4));
						if (startYear2 < ZGD.B - 1)
						{
							extraMonths2 = 12;
						}
						else
						{
							extraMonths2 = 12 - Convert.ToInt32(startText.Substring(4, 2)) + 1;
						}
						startText = ZGD.C + BID.B(1052319);
					}
					if (!endText.Substring(0, 4).Equals(ZGD.C))
					{
						int endYear2 = Convert.ToInt32(endText.Substring(0, 4));
						if (endYear2 == ZGD.B + 1)
						{
							extraMonths2 += Convert.ToInt32(endText.Substring(4, 2));
							endText = ZGD.C + BID.B(1052328);
						}
					}
					int startMonth2 = Convert.ToInt32(startText.Substring(4, 2));
					int day = Convert.ToInt32(startText.Substring(6, 2));
					secondStart = new DateTime(year, startMonth2, day);
					try
					{
						int endMonth2 = Convert.ToInt32(endText.Substring(4, 2));
						day = Convert.ToInt32(endText.Substring(6, 2));
						secondEnd = new DateTime(year, endMonth2, day);
						if (periodEnd > secondStart && secondEnd > secondStart)
						{
							if (secondEnd > periodEnd)
							{
								secondEnd = periodEnd;
							}
							TimeSpan span = secondEnd - secondStart;
							secondDays = span.Days + 1;
							secondMonths = Convert.ToInt32(endText.Substring(4, 2)) - Convert.ToInt32(startText.Substring(4, 2)) + 1 + extraMonths2;
							if (Convert.ToInt32(endText.Substring(4, 2)) - Convert.ToInt32(startText.Substring(4, 2)) + 1 + extraMonths2 < 6)
							{
								secondDays = 0;
								N.EF(NPC.C, OPC.VH);
								bool savedState2 = N.UD;
								N.UD = true;
								if (!summary.TD())
								{
									state = !summary.L.Equals("");
									if (state)
									{
										summary.L = "";
									}
								}
								N.UD = savedState2;
							}
						}
					}
					catch (Exception)
					{
						secondDays = 0;
						state = N.UD;
						N.UD = true;
						if (!summary.TD())
						{
							bool hasValue = !summary.L.Equals("");
							if (hasValue)
							{
								summary.L = "";
							}
						}
						N.UD = state;
						N.EF(NPC.C, OPC.YB);
					}
				}
				catch (Exception)
				{
					secondDays = 0;
					state = N.UD;
					N.UD = true;
					if (!summary.PD())
					{
						bool hasValue = !summary.J.Equals("");
						if (hasValue)
						{
							summary.J = "";
						}
					}
					N.UD = state;
					N.EF(NPC.C, OPC.YB);
				}
			}
			// Overlapping ranges void both day counts, including ranges with the same start date.
			// Ranges that share only an endpoint do not count as overlapping.
			if (firstMonths != -1 && secondMonths != -1 && ((firstStart >= secondStart && firstStart < secondEnd) || (secondStart > firstStart && secondStart < firstEnd)))
			{
				// A range whose count was already zeroed by the six-month rule still takes part in
				// this test, because its month count was set before the rule applied.
				firstDays = 0;
				secondDays = 0;
				N.EF(NPC.C, OPC.WH);
				bool savedState3 = N.UD;
				N.UD = true;
				summary.K = "";
				summary.L = "";
				N.UD = savedState3;
			}
			// Each range's category comes from its own field and is reduced to one of the two
			// recognized codes or to empty. An empty category drops that range's days, and the
			// code itself is stored in C or D.
			startText = this.JS(BID.B(1500), BID.B(36126));
			if (startText.Length != 0)
			{
				startText = startText.ToUpper();
			}
			if (!startText.Equals(BID.B(1064669)))
			{
				if (!startText.Equals(BID.B(1044138)))
				{
					startText = "";
				}
			}
			summary.C = startText;
			if (startText.Equals(BID.B(1064669)))
			{
				summary.M = firstDays;
			}
			else if (startText.Equals(BID.B(1044138)))
			{
				summary.P = firstDays;
			}
			startText = this.JS(BID.B(1500), BID.B(36133));
			if (startText.Length != 0)
			{
				startText = startText.ToUpper();
			}
			if (!startText.Equals(BID.B(1064669)))
			{
				if (!startText.Equals(BID.B(1044138)))
				{
					startText = "";
				}
			}
			summary.D = startText;
			if (startText.Equals(BID.B(1064669)))
			{
				summary.N = secondDays;
			}
			else if (startText.Equals(BID.B(1044138)))
			{
				summary.Q = secondDays;
			}
			// O and R total the days per category across both ranges; a total above SPC.WS is
			// reported with its category and limit, then capped.
			summary.O = summary.M + summary.N;
			summary.R = summary.P + summary.Q;
			int maxDays = SPC.WS;
			if (summary.O > maxDays)
			{
				N.IF(NPC.C, OPC.ZB, BID.B(1064669), Convert.ToString(maxDays));
				summary.O = maxDays;
			}
			if (summary.R > maxDays)
			{
				N.IF(NPC.C, OPC.ZB, BID.B(1044138), Convert.ToString(maxDays));
				summary.R = maxDays;
			}
			// Fills RC and SC, which MC and OC read below, so this call has to stay ahead of them.
			this.AllocateClaimAmounts(summary);
			// Day totals pass through short, then the first category is multiplied by 8.25 and the
			// second by 4.125, as are WB and EC. For example, 100 days give 825.0 and 412.5.
			summary.UB = (short)summary.O;
			summary.VB = summary.UB * 8.25;
			summary.XB = summary.WB * 8.25;
			summary.YB = summary.VB + summary.XB;
			summary.AC = this.HT(summary.YB, summary.ZB);
			summary.CC = (short)summary.R;
			summary.BC = summary.CC * 4.125;
			summary.DC = summary.EC * 4.125;
			summary.FC = summary.BC + summary.DC;
			summary.HC = this.HT(summary.FC, summary.GC);
			summary.IC = summary.AC + summary.HC;
			// The combined day-based amount is capped at 20% of P.OB, so with P.OB = 3000, LC is
			// at most 600.
			summary.KC = this.P.OB;
			summary.JC = summary.KC * 0.2;
			summary.LC = summary.IC;
			if (summary.LC > summary.JC)
			{
				summary.LC = summary.JC;
			}
			// The whole first claim total and half the second are added on top: RC = 200 and SC =
			// 100 add 250 to LC before the result goes to T.R.
			summary.MC = summary.RC;
			summary.OC = summary.SC;
			summary.NC = summary.OC * 0.5;
			summary.PC = summary.MC + summary.NC;
			summary.QC = summary.LC + summary.PC;
			this.T.R = summary.QC;
			return BID.B(2489);
		}
	}
}
