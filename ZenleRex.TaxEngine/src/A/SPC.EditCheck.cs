/*
 * Runs edit checks over the return's data held by the partial class SPC and gathers notices for
 * display. LO builds a list of FHD entries, each pairing a QPC.H text with further values. MO adds
 * message strings to the collection returned by SO. JO builds a new collection from checks on U.B
 * and a few JS, IS and N lookups. Each check is an independent if-test on helpers such as LS, NS,
 * MS, KT, JS and IS, so items are added in the order written and no check stops the others. TT and
 * UT are private predicates, and TO, UO and VO are virtual defaults.
 */
using System;
using System.Collections;
using System.Collections.Specialized;
using System.Data;
using static ZenleRex.TaxEngine.TaxDataRep;

namespace A
{
	public abstract partial class SPC : RPC
	{
		/// <summary>
		/// Returns the warnings as FHD objects in a list that starts with capacity 5 and grows as
		/// needed. Most entries carry the same two trailing BID.B values, and a few carry different
		/// values or a trailing number.
		/// </summary>
		public ArrayList LO()
		{
			ArrayList warnings = new(5);

			if (LS(P.D) && NS(P.C))
			{
				warnings.Add(new FHD(QPC.H(OPC.BD), BID.B(1044594), BID.B(1044603)));
			}

			if (ST)
			{
				warnings.Add(new FHD(QPC.H(OPC.CD), BID.B(1044594), BID.B(1044603)));
			}

			if (LS(ES(BID.B(11429))))
			{
				warnings.Add(new FHD(QPC.H(OPC.NJ), BID.B(1044594), BID.B(1044603)));
			}

			if (LS(S.X)
				&& KS(BID.B(2004), BID.B(30317)) == 0
				&& !KT(S, BID.B(55785)))
			{
				warnings.Add(new FHD(QPC.H(OPC.GM), BID.B(2524), BID.B(55785), BID.B(1043522)));
			}

			if (LS(IS(BID.B(2210), BID.B(53667))) && NS(IS(BID.B(2489), BID.B(55580))))
			{
				warnings.Add(new FHD(QPC.H(OPC.IL), BID.B(1044594), BID.B(1044603)));
			}

			if (LS(P.G))
			{
				warnings.Add(new FHD(QPC.H(OPC.BN), BID.B(1044594), BID.B(1044603)));
			}

			if (MS(IS(BID.B(2033), BID.B(2649))))
			{
				warnings.Add(new FHD(QPC.H(OPC.RL), BID.B(1044594), BID.B(1044603)));
			}

			// The value from CS() gates the nested checks: the NS(V.G) test runs at 65 and above,
			// and the table scan runs only from 65 through 69 and only when LS(V.H) holds.
			int age = CS();
			if (age >= 65)
			{
				if (NS(V.G))
				{
					warnings.Add(new FHD(QPC.H(OPC.ED), BID.B(1044612), BID.B(10271), 7));
				}

				if (age < 70 && LS(V.H))
				{
					// A row counts when F is set with FC() false, or L is set with RC() false,
					// because && binds tighter than ||. A counted row whose DC() is false and
					// whose ZS(E) equals BID.B(1043921) sets hasMatch, and any other counted row
					// sets hasOther.
					bool hasOther = false;
					bool hasMatch = false;
					bool ysApplies = YS;

					DataTable table = N.ND(BID.B(1528));
					if (table != null)
					{
						for (int i = 0; i < table.Rows.Count; i++)
						{
							// Any exception while reading a row is swallowed, so that row is
							// skipped and the scan continues.
							try
							{
								if (table.Rows[i] is WCB item)
								{
									if (!item.FC() && LS(item.F) || !item.RC() && LS(item.L))
									{
										if (!item.DC() && ZS(item.E).Equals(BID.B(1043921)))
										{
											hasMatch = true;
										}
										else
										{
											hasOther = true;
										}
									}
								}
							}
							catch (Exception)
							{ }
						}
					}

					if (!XO.Equals(BID.B(1043921)))
					{
						int count  = KS(BID.B(268), BID.B(6713));
						string dateText = JS(BID.B(268), BID.B(6722));

						// The two flag clauses reduce to (!ysApplies || hasOther). Example: with
						// ysApplies true, hasMatch true and hasOther false, the first clause is
						// false||false||false, so SL is not added; with hasMatch false instead,
						// the second clause fails.
						if (count != 0 && (!hasMatch || hasOther || !ysApplies) && (!ysApplies || hasOther || hasMatch))
						{
							warnings.Add(new FHD(QPC.H(OPC.SL), BID.B(1044594), BID.B(1044603)));
						}

						// Only a date text of exactly 8 characters avoids TL when hasOther is set.
						if (hasOther && dateText.Length != 8)
						{
							warnings.Add(new FHD(QPC.H(OPC.TL), BID.B(1044594), BID.B(1044603)));
						}

						// UL and VL exclude each other: UL needs a nonzero count together with
						// other rows, and VL needs a zero count with no other rows.
						if (ysApplies)
						{
							if (count != 0 && hasOther)
							{
								warnings.Add(new FHD(QPC.H(OPC.UL), BID.B(1044594), BID.B(1044603)));
							}
							else if (count == 0 && !hasOther)
							{
								warnings.Add(new FHD(QPC.H(OPC.VL), BID.B(1044594), BID.B(1044603)));
							}
						}
					}
				}
			}

			// FD is added here only when GGD.C differs from RGD.CB; MO adds FD under the same
			// LS/KT test when they are equal, so at most one of the two methods reports it.
			if (GGD.C != RGD.CB)
			{
				if (LS(V.Q) && !KT(CB, BID.B(10181)))
				{
					warnings.Add(new FHD(QPC.H(OPC.FD), BID.B(1044612), BID.B(10181), BID.B(1043522), BID.B(1044612)));
				}
			}

			if (XO.Equals(BID.B(1043803)))
			{
				if (LS(Y.WB) && NS(Y.XB))
				{
					warnings.Add(new FHD(QPC.H(OPC.RD), BID.B(1044594), BID.B(1044603)));
				}

				if (LS(V.QB) && LS(S.DB) && JS(Y, BID.B(14254)).Length == 0)
				{
					// FHD.A is passed where the other entries pass two BID.B values.
					warnings.Add(new FHD(QPC.H(OPC.SD), FHD.A));
				}
			}

			return warnings;
		}

		/// <summary>
		/// Returns false at once when V.K or U.QB is set, and true when RGD.BB holds. Otherwise it
		/// is true if any row that fails XB() has an 8-character E whose first four characters give
		/// a year within 6 of ZGD.B, and whose F or G differs from the two JS values. With ZGD.B as
		/// Y, year Y-6 counts and Y-7 does not.
		/// </summary>
		private bool TT
		{
			get
			{
				if (LS(V.K)
						|| LS(U.QB))
				{
					return false;
				}

				if (RGD.BB)
				{
					return true;
				}

				int count = 0;

				string first = JS(BID.B(239), BID.B(5531));
				string second = JS(BID.B(239), BID.B(5518));

				foreach (DataRow row in NPY.B(N.KD).Rows)
				{
					BZ item = row as BZ;

					if (!item.XB())
					{
						if (item.E.Length == 8)
						{
							int year = Convert.ToInt32(item.E.Substring(0, 4));
							if (ZGD.B - year <= 6)
							{
								if (!item.F.Equals(first) || !item.G.Equals(second))
								{
									count++;
								}
							}
						}
					}
				}

				return count > 0;
			}
		}

		/// <summary>
		/// Returns false unless a derived class overrides it, and while it is false MO never adds
		/// YH.
		/// </summary>
		protected virtual bool TO => false;

		/// <summary>
		/// Adds to the collection SO returns rather than creating one, so new items follow whatever
		/// SO already holds.
		/// </summary>
		public StringCollection MO()
		{
			StringCollection messages = SO;

			if (IS(BID.B(1632), BID.B(38608)) > 1)
			{
				_ = messages.Add(QPC.H(OPC.LM));
			}

			if (!V.WC()
				&& V.C.Equals(BID.B(1043828)))
			{
				_ = messages.Add(QPC.H(OPC.FM));
			}

			// XH and YH exclude each other; YH needs TT false, JT true, U.QB not set and TO true.
			if (TT)
			{
				_ = messages.Add(QPC.H(OPC.XH));
			}
			else if (JT && NS(U.QB) && TO)
			{
				_ = messages.Add(QPC.H(OPC.YH));
			}

			if (JT)
			{
				double offset = 0.0;
				// offset stays 0 unless N.GC holds. The first test compares U.PB less offset with
				// P.OB less total. Example: U.PB 500, offset 0, P.OB 800 and total 400 give 500 >
				// 400, so AI is added when V.QB is set.
				double total = HT(P.M, P.NB) + V.QB;

				if (N.GC)
				{
					offset = HT(N.QE(N.HC, BID.B(1933), BID.B(15347)),
									N.QE(N.HC, BID.B(1933), BID.B(15527)))
							+ N.QE(N.HC, BID.B(1860), BID.B(15169));
				}

				if (LS(V.QB) && U.PB - offset > P.OB - total)
				{
					_ = messages.Add(QPC.H(OPC.AI));
				}

				// total gains V.L and, under N.GC, offset gains U.QB before the second test, so
				// the two tests use different figures.
				total += V.L;
				if (N.GC)
				{
					offset += U.QB;
				}

				// ZH is added when V.L is set and the adjusted figure falls below P.OB less total,
				// or when U.QB is set and it exceeds that value.
				if ((LS(V.L) && U.PB - offset < P.OB - total)
					|| LS(U.QB) && U.PB - offset > P.OB - total)
				{
					messages.Add(QPC.H(OPC.ZH));
				}
			}

			if (LS(Q.KC) && NS(R.CB))
			{
				_ = messages.Add(QPC.H(OPC.OQ));
			}

			if (LS(IS(BID.B(2296), BID.B(2843))) && LS(IS(BID.B(1429), BID.B(33131), 6)))
			{
				_ = messages.Add(QPC.H(OPC.DD));
			}

			if (CS() < 5)
			{
				_ = messages.Add(QPC.H(OPC.GI));
			}

			if (LS(BT(BID.B(2383), BID.B(2778))) && NS(BT(BID.B(2383), BID.B(2791))))
			{
				_ = messages.Add(QPC.H(OPC.JD));
			}

			if (LS(V.J) && !KT(BID.B(1124), BID.B(21577)) && JT)
			{
				_ = messages.Add(QPC.H(OPC.IJ));
			}

			if (GGD.C == RGD.CB && LS(V.Q) && !KT(CB, BID.B(10181)))
			{
				_ = messages.Add(QPC.H(OPC.FD));
			}

			if (MS(V.S))
			{
				_ = messages.Add(QPC.H(OPC.PL));
			}

			if (MS(Q.IC))
			{
				_ = messages.Add(QPC.H(OPC.QL));
			}

			// The index i is also passed to N.SE, so the date and code lookups read the same row
			// position as item.
			for (int i = 0; i < NPY.B(N.KD).Rows.Count; i++)
			{
				if (NPY.B(N.KD).Rows[i] is BZ item)
				{
					// Only ArgumentOutOfRangeException is caught, which skips that row; other
					// exceptions propagate.
					try
					{
						if (!item.BE()
							&& item.GB.Equals(BID.B(1043522))
							&& MS(Q.JD))
						{
							string dateText = N.SE(BID.B(123), BID.B(3876), i);
							// years stays 0 when the date text is not 8 characters or its first
							// four characters do not parse, and 0 passes the under-18 test below.
							int years = 0;
							if (dateText.Length == 8 && int.TryParse(dateText.Substring(0, 4), out years))
							{
								years = ZGD.B - years;
							}

							if (years < 18)
							{
								string code = N.SE(BID.B(123), BID.B(3977), i);
								// IC is added only when the code equals one of eight BID.B values.
								bool matched = code == BID.B(1044627)
									|| code == BID.B(1044644)
									|| code == BID.B(1044655)
									|| code == BID.B(1044662)
									|| code == BID.B(1044671)
									|| code == BID.B(1044698)
									|| code == BID.B(1044723)
									|| code == BID.B(1044740);

								if (matched)
								{
									_ = messages.Add(QPC.H(OPC.IC));
								}
							}
						}
					}
					catch (ArgumentOutOfRangeException)
					{ }
				}
			}

			foreach (DataRow row in VPY.B(N.KD).Rows)
			{
				// A row qualifies when J is positive and F exceeds 100 times J, for example J 2
				// and F 201. The break stops at the first qualifying row, so JC is added at most
				// once.
				if (row is CZ entry
					&& !entry.BB()
					&& !entry.T()
					&& entry.J > 0
					&& entry.F > 100 * entry.J)
				{
					_ = messages.Add(QPC.H(OPC.JC));
					break;
				}
			}

			if (MS(IS(BID.B(2283), BID.B(4917))))
			{
				_ = messages.Add(QPC.H(OPC.MM));
			}

			if (MS(Q.JC))
			{
				_ = messages.Add(QPC.H(OPC.WL));
			}

			if (KT(BID.B(1124), BID.B(21577)) && NS(IS(BID.B(1124), BID.B(21816))))
			{
				_ = messages.Add(QPC.H(OPC.JJ));

				if (N.GC)
				{
					int index = N.HC;
					// An N.HC of -1 skips the comparison. Otherwise PS compares the value at that
					// index with the current one, and KJ is added when PS returns false.
					if (index != -1)
					{
						double previous = N.QE(index, BID.B(1124), BID.B(21816));
						if (!PS(previous, IS(BID.B(1124), BID.B(21816))))
						{
							_ = messages.Add(QPC.H(OPC.KJ));
						}
					}
				}
			}

			if (OS(BT(BID.B(994), BID.B(19299)))
				&& MS(BT(BID.B(994), BID.B(19242)))
				&& !XO.Equals(BID.B(1043921)))
			{
				_ = messages.Add(QPC.H(OPC.CF));
			}

			if ((LS(IS(BID.B(1340), BID.B(2704), 0)) || LS(IS(BID.B(1340), BID.B(2817), 0)))
				&& NS(IS(BID.B(1340), BID.B(2830), 0)))
			{
				_ = messages.Add(QPC.H(OPC.VK));
			}

			if (CS() >= 19
				&& !KT(BID.B(261), BID.B(6524))
				&& P.OB < 24500)
			{
				// The record is read at row index O. Inside this block CS() is at least 19, so the
				// later (CS() >= 19 || JT) test holds, and the result rests on count and the two
				// KT tests.
				LZ record = (UPY.B(N.KD).Rows[O] as LZ);
				string first = "";
				string second = "";

				if (!U.NG())
				{
					first = JS(U, BID.B(47779));
				}

				if (!U.PG())
				{
					second = JS(U, BID.B(47798));
				}

				// show starts true only when both JS texts are empty. A text stays empty when
				// U.NG() or U.PG() skips its lookup.
				bool show = first.Length == 0 && second.Length == 0;

				int count = KS(BID.B(2004), BID.B(30317));
				if ((CS() >= 19 || JT)
						&& (count <= 3 || KT(record, BID.B(6294)))
						&& !KT(CB, BID.B(10859)))
				{
					show = true;
				}

				if (show)
				{
					_ = messages.Add(QPC.H(OPC.LJ));
				}
			}

			if (YS)
			{
				_ = messages.Add(QPC.H(OPC.GD));
			}
			// Because && binds tighter than ||, HD is added when CS() is under 65 with the first
			// BT value set, or under 60 with the second.
			if (CS() < 65 && LS(BT(BID.B(2330), BID.B(2817))) || CS() < 60 && LS(BT(BID.B(2330), BID.B(11416))))
			{
				_ = messages.Add(QPC.H(OPC.HD));
			}

			if (LS(V.KB))
			{
				_ = messages.Add(QPC.H(OPC.ID));
			}

			if (LS(P.S) && CB.M == 0)
			{
				_ = messages.Add(QPC.H(OPC.KD));
			}

			if (!JT
				&& NS(Q.FB)
				&& NS(Q.HB))
			{
				// pending counts rows for which both XB() and ZB() are false; only whether it is
				// nonzero matters.
				int pending = 0;

				foreach (DataRow row in NPY.B(N.KD).Rows)
				{
					if (row is BZ item)
					{
						if (!item.XB() && !item.ZB())
						{
							pending++;
						}
					}
				}

				if (pending != 0)
				{
					_ = messages.Add(QPC.H(OPC.LL));
				}
			}

			if (LS(V.R))
			{
				_ = messages.Add(QPC.H(OPC.LD));
			}

			if (LS(V.T))
			{
				_ = messages.Add(QPC.H(OPC.MD));
			}

			if (LS(P.S))
			{
				_ = messages.Add(QPC.H(OPC.ND));
			}

			if (LS(P.V) && NS(IS(BID.B(1632), BID.B(5140))))
			{
				_ = messages.Add(QPC.H(OPC.OD));
			}

			if (LS(P.AB))
			{
				_ = messages.Add(QPC.H(OPC.PD));
			}

			if (!XO.Equals(BID.B(1043921)))
			{
				// Each pair is an exclusive-or, so the message is added when exactly one of the
				// two IS values is set; the same form applies to EI below.
				if ((LS(IS(BID.B(898), BID.B(2843))) && NS(IS(BID.B(2004), BID.B(11429))))
						|| (NS(IS(BID.B(898), BID.B(2843))) && LS(IS(BID.B(2004), BID.B(11429)))))
				{
					_ = messages.Add(QPC.H(OPC.QD));
				}
			}

			if (LS(V.EB) && (NS(IS(BID.B(1702), BID.B(2739))) || NS(IS(BID.B(1702), BID.B(2752)))))
			{
				_ = messages.Add(QPC.H(OPC.UD));
			}

			if (LS(Q.CC)
					&& JT && !N.GC)
			{
				_ = messages.Add(QPC.H(OPC.TM));
			}

			if (LS(Q.QD)
					&& JT && !N.GC)
			{
				_ = messages.Add(QPC.H(OPC.UM));
			}

			if (((LS(IS(BID.B(898), BID.B(2627))) && NS(IS(BID.B(2004), BID.B(2627))))
					|| (NS(IS(BID.B(898), BID.B(2627))) && LS(IS(BID.B(2004), BID.B(2627)))))
					&& !XO.Equals(BID.B(1043921)))
			{
				_ = messages.Add(QPC.H(OPC.EI));
			}

			if (KS(BID.B(1124), BID.B(21712)) == 0
					&& LS(IS(BID.B(1124), BID.B(21597))) && CB.V == 1)
			{
				_ = messages.Add(QPC.H(OPC.UI));
			}
			// The table LO scans is read again here. The flags are collected over all rows, and
			// each message is added at most once after the loop.
			DataTable table = N.ND(BID.B(1528));
			bool typeFound = false;
			bool amountFound = false;

			if (table != null)
			{
				for (int i = 0; i < table.Rows.Count; i++)
				{
					try
					{
						int type = Convert.ToInt32(table.Rows[i][BID.B(12160)]);
						// typeFound needs a type value of 11 with the BID.B(2778) column not set.
						if (type == 11
							&& NS((double)table.Rows[i][BID.B(2778)]))
						{
							typeFound = true;
						}

						double amount = (double)table.Rows[i][BID.B(13571)];
						if (LS(amount))
						{
							// amountFound needs a set amount whose ZS text differs from
							// BID.B(1043921).
							if (!ZS(table.Rows[i][BID.B(2726)].ToString()).Equals(BID.B(1043921)))
							{
								amountFound = true;
							}
						}
					}
					catch (ArgumentOutOfRangeException)
					{ }
				}
			}

			if (typeFound)
			{
				_ = messages.Add(QPC.H(OPC.OG));
			}

			if (amountFound)
			{
				_ = messages.Add(QPC.H(OPC.QN));
			}

			if (KT(CB, BID.B(10883)))
			{
				_ = messages.Add(QPC.H(OPC.OM));
			}

			if (R.E - R.K < 0 && MS(Q.AC))
			{
				_ = messages.Add(QPC.H(OPC.JQ));
			}

			return messages;
		}

		/// <summary>
		/// Builds a new collection on each call, unlike MO.
		/// </summary>
		public StringCollection JO()
		{
			StringCollection messages = new();

			// Concatenating U.B with an empty string turns a null into an empty string, which
			// fails the 9-character test. NN is added for any other length or for a first
			// character equal to BID.B(1043447).
			string number = U.B + "";

			if (number.Length != 9 || number.Substring(0, 1).Equals(BID.B(1043447)))
			{
				_ = messages.Add(QPC.H(OPC.NN));
			}

			if (JS(BID.B(1881), BID.B(47779)).Length > 0)
			{
				_ = messages.Add(QPC.H(OPC.B));
			}

			if (JS(BID.B(1881), BID.B(47798)).Length > 0)
			{
				_ = messages.Add(QPC.H(OPC.C));
			}

			if (LS(BT(BID.B(1573), BID.B(12989))))
			{
				_ = messages.Add(QPC.H(OPC.D));
			}

			// count tallies how many of the three IS values are set, and E is added when two or
			// more are.
			int count = 0;
			if (LS(IS(BID.B(921), BID.B(18415))))
			{
				count++;
			}

			if (LS(IS(BID.B(932), BID.B(18571))))
			{
				count++;
			}

			if (LS(IS(BID.B(943), BID.B(18807))))
			{
				count++;
			}

			if (count > 1)
			{
				_ = messages.Add(QPC.H(OPC.E));
			}

			// Under RGD.BB, F and G are reported independently; otherwise H needs both N.YB and
			// N.BC.
			if (RGD.BB)
			{
				if (N.YB)
				{
					_ = messages.Add(QPC.H(OPC.F));
				}

				if (N.BC)
				{
					_ = messages.Add(QPC.H(OPC.G));
				}
			}
			else
			{
				if (N.YB && N.BC)
				{
					_ = messages.Add(QPC.H(OPC.H));
				}

				if (N.BC)
				{
					string dateText = JS(BID.B(1881), BID.B(47226));
					// A date text shorter than 8 characters adds no notice.
					int month = dateText.Length >= 8 ? Convert.ToInt32(dateText.Substring(4, 2)) : 0;
					int day = dateText.Length >= 8 ? Convert.ToInt32(dateText.Substring(6, 2)) : 0;

					if (month == 1 && day == 1)
					{
						_ = messages.Add(QPC.H(OPC.I));
					}
				}
			}

			return messages;
		}

		/// <summary>
		/// True as soon as any KT flag is set, the 29875 text equals BID.B(1044761), or any listed
		/// JS text is non-blank after trimming; || stops at the first hit.
		/// </summary>
		private bool UT()
		{
			return KT(BID.B(1331), BID.B(29860))
				|| JS(BID.B(1331), BID.B(29875)).Equals(BID.B(1044761))
				|| JS(BID.B(1331), BID.B(29815)).Trim().Length != 0
				|| JS(BID.B(1331), BID.B(29830)).Trim().Length != 0
				|| JS(BID.B(1331), BID.B(29845)).Trim().Length != 0
				|| JS(BID.B(1331), BID.B(29929)).Trim().Length != 0
				|| JS(BID.B(1331), BID.B(29946)).Trim().Length != 0
				|| JS(BID.B(1331), BID.B(29963)).Trim().Length != 0
				|| KT(BID.B(1331), BID.B(29980))
				|| KT(BID.B(1331), BID.B(29995))
				|| KT(BID.B(1331), BID.B(30010))
				|| JS(BID.B(1331), BID.B(30029)).Trim().Length != 0
				|| JS(BID.B(1331), BID.B(30044)).Trim().Length != 0
				|| JS(BID.B(1331), BID.B(30059)).Trim().Length != 0;
		}

		/// <summary>
		/// UO and VO return a new empty collection on each access unless a derived class overrides
		/// them.
		/// </summary>
		protected virtual StringCollection UO => new();

		public virtual StringCollection VO => new();

		/// <summary>
		/// Forwards to the KO overload with false.
		/// </summary>
		public StringCollection KO() => KO(false);
	}
}
