/*
 * Computes contribution and credit amounts for row O of several tables looked up by N.KD, writing
 * intermediate values into typed record fields and results into the shared CB, Q, P and S objects.
 * TY and VY are alternative calculations for one MZ record, and VY hands off to TY when GD is set.
 * XY, ZY, AZ and BZ each fill one other record type. BZ sums Q values that TY, VY, ZY, AZ and YY
 * store, so it sees current values only after those have run. CZ, DZ, EZ and FZ scan a table's
 * rows, return the summed units and pass the summed amounts out through head.
 */
namespace A
{
	using System;
	using System.Data;
	using ZenleRex.TaxEngine;
	using static ZenleRex.TaxEngine.TaxDataRep;

	public abstract partial class UPC : TPC
	{
		/// <summary>
		/// Runs when GD is set (see VY). It reads record.C from IS and pro-rates it, BC and AC by
		/// month. It caps the sum at that limit and walks the FT rows to set CB.OB. It then derives
		/// record.H through record.M with the 0.1005 rate.
		/// </summary>
		protected void TY()
		{
			ZenleRex.TaxEngine.TaxDataRep.MZ record = IUY.B(N.KD).Rows[O] as ZenleRex.TaxEngine.TaxDataRep.MZ;
			// A row that is not an MZ record writes nothing, so CB, P and Q keep their earlier
			// values.
			if (record == null)
			{
				return;
			}
			ZenleRex.TaxEngine.TaxDataRep.AZ period = HUY.B(N.KD).Rows[O] as ZenleRex.TaxEngine.TaxDataRep.AZ;
			record.C = IS(BID.B(56746), BID.B(11960));
			// Negative IS amounts are clamped to zero before any pro-rating.
			if (record.C < 0d)
			{
				record.C = 0d;
			}
			int age = CS();
			// The divisor defaults to 12. Only an 8-character period whose first four characters
			// equal ZGD.C supplies its own month, from characters 5-6. For example, those four
			// characters followed by "0915" give 9.
			int months = 12;
			if (!period.G())
			{
				if (period.C.Length == 8)
				{
					if (period.C.Substring(0, 4).Equals(ZGD.C))
					{
						months = Convert.ToInt32(period.C.Substring(4, 2));
					}
				}
			}
			// Any month outside 0-12 resets to 12, and so does any age outside 65-70, so the
			// custom divisor only applies in that age band.
			if (months > 12 || months < 0 || age < 65 || age > 70)
			{
				months = 12;
			}
			bool flagged = false;
			// With N.GC set, the flag under N.HC is written only when its state must change: it is
			// set when record.C passes LS, and reset when record.C passes NS and the flag was set.
			if (N.GC)
			{
				flagged = N.SE(N.HC, BID.B(1881), BID.B(47654)).Equals(BID.B(1043453));
				if (LS(record.C) && !flagged)
				{
					N.AE(N.HC, BID.B(1881), BID.B(47654), BID.B(1043453));
				}
				else if (NS(record.C))
				{
					if (flagged)
					{
						N.AE(N.HC, BID.B(1881), BID.B(47654), BID.B(1051734));
					}
				}
			}
			bool partYear = false;
			double threshold = BC;
			int monthCount = PZ(false, true, out partYear, out threshold);
			record.G = BC;
			double maximum = AC;
			// Scaling needs QZ to return false and PZ to report months or a part year. Then
			// record.G, record.C and maximum are each scaled by monthCount/months, so months 12
			// and monthCount 6 halve each.
			if (!QZ(true, !(months == 12)))
			{
				if (monthCount != 0 || partYear)
				{
					record.G = record.G / months * monthCount;
					record.C = record.C / months * monthCount;
					maximum = maximum / months * monthCount;
				}
			}
			record.E = IS(BID.B(56697), BID.B(1051741));
			// record.F is floored at zero first and then capped at the possibly pro-rated maximum.
			record.F = record.C + record.D + record.E;
			if (record.F < 0d)
			{
				record.F = 0d;
			}
			if (record.F > maximum)
			{
				record.F = maximum;
			}
			// Ages under 18 or over 70 zero record.C and record.F after the cap, so pro-rating has
			// no effect for them.
			if (age < 18 || age > 70)
			{
				record.C = record.F = 0d;
			}
			// CB.SB takes record.C after the age check, so it is zero outside 18-70.
			CB.SB = record.C;
			double amount = 0d;
			double total = 0d;
			bool excluded = false;
			CB.OB = 0d;
			// Each FT row yields one amount: the first column, or, when that passes NS and KT does
			// not exclude the row, the sum of two other columns. The amount joins total when
			// either of two row columns is positive or the age is 18-70.
			System.Data.DataRowCollection rows = FT(BID.B(1528));
			foreach (System.Data.DataRow item in rows)
			{
				excluded = KT(item, BID.B(14182));
				amount = Convert.ToDouble(item[BID.B(11947)]);
				if (NS(amount) && !excluded)
				{
					amount = Convert.ToDouble(item[BID.B(2778)]);
					amount += Convert.ToDouble(item[BID.B(36778)]);
				}
				if (Convert.ToDouble(item[BID.B(2804)]) > 0 || Convert.ToDouble(item[BID.B(2791)]) > 0 || (age >= 18 && age <= 70))
				{
					total += amount;
				}
				if (age < 18 || age > 70)
				{
					amount = 0;
				}
				if (excluded)
				{
					amount = 0;
				}
			}
			CB.BD = 0d;
			CB.CD = 0d;
			// CB.OB takes the total when LS accepts it. Otherwise it becomes 1 only if the last
			// row visited was excluded, since excluded holds just that row's KT result. Either
			// value is then capped at AC.
			if (LS(total))
			{
				CB.OB = total;
				CB.BD = N.AF(BID.B(1528), BID.B(2804));
				CB.CD = N.AF(BID.B(1528), BID.B(2791));
			}
			else if (excluded)
			{
				CB.OB = 1d;
			}
			if (CB.OB > AC)
			{
				CB.OB = AC;
			}
			record.H = HT(record.F, record.G);
			record.I = IT(record.H, 0.1005);
			record.L = IS(BID.B(56511), BID.B(66578)) + IS(BID.B(56511), BID.B(60528));
			record.J = record.L * 2;
			record.K = HT(record.I, record.J);
			// S.D is cleared on this path, while VY stores its record.M there. Half of record.K
			// goes to both P.T and Q.SB.
			S.D = 0d;
			record.M = record.K * 0.5;
			P.T = record.M;
			Q.SB = record.M;
		}

		/// <summary>
		/// Sums six V amounts and subtracts BT's result for a column of the same table key that TY
		/// and VY pass to FT. VY uses it as record.C.
		/// </summary>
		private double UY
		{
			get
			{
				double deduction = BT(BID.B(1528), BID.B(36778));
				return V.R + V.CB + V.GB + V.IB + V.KB + V.NB - deduction;
			}
		}

		/// <summary>
		/// Computes the MZ record from V amounts instead of IS, and delegates entirely to TY when
		/// GD is set. It scales by monthCount/12 and adds per-row amounts into record.F. It caps
		/// with CC, uses the rates 0.099 and 0.0495, and writes record.M to S.D.
		/// </summary>
		private void VY()
		{
			if (this.GD)
			{
				TY();
				return;
			}
			ZenleRex.TaxEngine.TaxDataRep.MZ record = IUY.B(N.KD).Rows[O] as ZenleRex.TaxEngine.TaxDataRep.MZ;
			if (record == null)
			{
				return;
			}
			int age = CS();
			// record.O is kept only for ages 65-70 and values 0-12. Otherwise it becomes 0, which
			// limits months to 0 below.
			if (record.O > 12 || record.O < 0 || age < 65 || age > 70)
			{
				record.O = 0;
			}
			int months = 12;
			if (!record.QB())
			{
				if (record.P.Length == 8)
				{
					if (record.P.Substring(0, 4).Equals(ZGD.C))
					{
						months = Convert.ToInt32(record.P.Substring(4, 2));
					}
				}
			}
			// months is limited to record.O: record.O 4 with a period month of 9 gives 4.
			if (months > record.O)
			{
				months = record.O;
			}
			record.C = UY;
			bool hasIncome, flagged;
			if (N.GC)
			{
				// Unlike TY, the flag here depends on whether any of five V amounts passes LS, not
				// on record.C.
				hasIncome = LS(V.DB) || LS(V.HB) || LS(V.JB) || LS(V.LB) || LS(V.OB);
				flagged = N.SE(N.HC, BID.B(1881), BID.B(47654)).Equals(BID.B(1043453));
				if (hasIncome && !flagged)
				{
					N.AE(N.HC, BID.B(1881), BID.B(47654), BID.B(1043453));
				}
				else if (!hasIncome)
				{
					if (flagged)
					{
						N.AE(N.HC, BID.B(1881), BID.B(47654), BID.B(1051734));
					}
				}
			}
			CB.SB = 0d;
			bool partYear = false;
			double threshold = BC;
			int monthCount = PZ(false, false, out partYear, out threshold);
			// When PZ reports months or a part year, record.C is scaled by monthCount/12, so 9
			// months turn 1200 into 900.
			if (monthCount != 0 || partYear)
			{
				record.C = record.C * monthCount / 12d;
				CB.SB = CB.SB * monthCount / 12d;
			}
			record.E = record.C + record.D;
			if (record.E < 0d)
			{
				record.E = 0d;
			}
			// Ages outside 18-70 zero record.C and record.E after the floor.
			if (age < 18 || age > 70)
			{
				record.C = record.E = 0d;
			}
			double amount = 0d;
			double total = 0d;
			record.F = 0d;
			CB.OB = 0d;
			bool excluded = false;
			// The row rule matches TY. Each row's amount, zeroed for ages outside 18-70 or for
			// excluded rows, is also added to record.F, and any excluded row sets CB.OB to 1
			// inside the loop.
			System.Data.DataRowCollection rows = FT(BID.B(1528));
			foreach (System.Data.DataRow item in rows)
			{
				excluded = KT(item, BID.B(14182));
				amount = Convert.ToDouble(item[BID.B(11947)]);
				if (NS(amount) && !excluded)
				{
					amount = Convert.ToDouble(item[BID.B(2778)]);
					amount += Convert.ToDouble(item[BID.B(36778)]);
				}
				if (Convert.ToDouble(item[BID.B(2804)]) > 0 || Convert.ToDouble(item[BID.B(2791)]) > 0 || (age >= 18 && age <= 70))
				{
					total += amount;
				}
				if (age < 18 || age > 70)
				{
					amount = 0;
				}
				if (excluded)
				{
					amount = 0;
				}
				record.F += amount;
				if (excluded)
				{
					CB.OB = 1;
				}
			}
			CB.BD = 0d;
			CB.CD = 0d;
			// A total that passes LS replaces CB.OB. Otherwise the loop's value stays, and a final
			// excluded row gives 1 again.
			if (LS(total))
			{
				CB.OB = total;
				CB.BD = N.AF(BID.B(1528), BID.B(2804));
				CB.CD = N.AF(BID.B(1528), BID.B(2791));
			}
			else if (excluded)
			{
				CB.OB = 1;
			}
			if (CB.OB > AC)
			{
				CB.OB = AC;
			}
			record.G = record.E + record.F;
			// record.H starts from PZ's threshold and is scaled by monthCount/12 only when
			// PS(record.H, BC) holds. For example, 12000 over 6 months gives 6000.
			record.H = threshold;
			if (monthCount != 0 || partYear)
			{
				if (PS(record.H, BC))
				{
					record.H = record.H / 12d * monthCount;
				}
			}
			record.I = HT(record.G, record.H);
			// record.I is capped at CC before IT applies 0.099.
			if (record.I > CC)
			{
				record.I = CC;
			}
			record.J = IT(record.I, 0.099);
			// When AT holds and CB.UB is 5, record.L is the BT sum of two columns. Otherwise it is
			// HT of record.F and record.H, capped at CC and passed through IT with 0.0495, and
			// raised to that BT sum if the sum is larger.
			if (AT(BID.B(1528), BID.B(2778)) && CB.UB == 5)
			{
				amount = BT(BID.B(1528), BID.B(2791));
				amount += BT(BID.B(1528), BID.B(2804));
			}
			else
			{
				double credits = BT(BID.B(1528), BID.B(2791)) + BT(BID.B(1528), BID.B(2804));
				amount = HT(record.F, record.H);
				if (amount > CC)
				{
					amount = CC;
				}
				amount = IT(amount, 0.0495);
				if (credits > amount)
				{
					amount = credits;
				}
			}
			record.L = amount;
			record.K = record.L * 2;
			record.M = HT(record.J, record.K);
			// Results of 0.03 or less drop to zero before record.M reaches S.D and half of it
			// reaches P.T and Q.SB.
			if (record.M <= 0.03)
			{
				record.M = 0;
			}
			S.D = record.M;
			record.N = record.M * 0.5;
			P.T = record.N;
			Q.SB = record.N;
		}

		/// <summary>
		/// True when U.PB is below P.OB, or when the two are equal and U.B exceeds U.KB. Every
		/// other case gives false.
		/// </summary>
		protected bool WY
		{
			get
			{
				if (U.PB < P.OB)
				{
					return true;
				}
				if (U.PB == P.OB)
				{
					if (U.B > U.KB)
					{
						return true;
					}
				}
				return false;
			}
		}

		/// <summary>
		/// Fills an FEB record and passes the sum of its two rate portions to GT.
		/// </summary>
		private void XY()
		{
			ZenleRex.TaxEngine.TaxDataRep.FEB record = JUY.B(N.KD).Rows[O] as ZenleRex.TaxEngine.TaxDataRep.FEB;
			if (record == null)
			{
				return;
			}
			double limit = IS(BID.B(1933), BID.B(15542));
			record.D = BT(BID.B(1528), BID.B(13318)) + BT(BID.B(2296), BID.B(13318)) + BT(BID.B(1573), BID.B(37490));
			double income = ET(BID.B(1051));
			// In both branches record.C and record.DB end equal: the first sets DB from C, and the
			// second sets C from DB.
			if (NS(record.DB) && NS(record.EB) && NS(record.FB) && NS(record.BB) && NS(record.CB))
			{
				record.E = income;
				record.C = record.D + record.E;
				record.DB = record.C;
			}
			else
			{
				record.E = income;
				income = record.D + income + IS(BID.B(2141), BID.B(53346)) + IS(BID.B(2141), BID.B(53359));
				// Each cap on record.EB and record.FB applies only when N.JD is false. The capped
				// record.EB is written back through N.AE when N.GC is set.
				if (record.EB > income && !N.JD)
				{
					record.EB = income;
				}
				income = HT(income, record.EB);
				if (record.FB > income && !N.JD)
				{
					record.FB = income;
				}
				record.DB = HT(income, record.FB);
				record.C = record.DB;
				if (N.GC)
				{
					N.AE(N.HC, BID.B(2141), BID.B(53346), record.EB);
				}
			}
			record.R = record.S = record.Q = 0d;
			record.O = record.C + record.H + record.I + record.J;
			record.P = IT(limit, 0.75);
			// Below record.P, record.T is record.O. Otherwise record.T is record.S capped at limit
			// and then at record.O, so record.T never exceeds record.O.
			if (record.O < record.P)
			{
				record.T = record.O;
			}
			else
			{
				record.Q = record.K + record.L;
				record.R = IT(record.Q, 0.25);
				record.S = record.R + record.P;
				if (record.S > limit)
				{
					record.S = limit;
				}
				record.T = record.S;
				if (record.T > record.O)
				{
					record.T = record.O;
				}
			}
			record.V = record.T + record.U;
			// The first 200 of record.V, or all of it if smaller, goes to record.W and the
			// remainder to record.X. For example, 500 gives W 200 and X 300.
			record.W = record.V < 200 ? record.V : 200;
			record.X = record.V - record.W;
			record.Y = IT(record.W, 0.15);
			record.Z = IT(record.X, 0.29);
			record.AB = record.Y + record.Z;
			GT(BID.B(1773), BID.B(44014), record.AB);
		}

		/// <summary>
		/// When the FZ row exists, zeroes CB.SC, three of its fields and the three Q values that BZ
		/// adds when GD is set.
		/// </summary>
		private void YY()
		{
			ZenleRex.TaxEngine.TaxDataRep.FZ record = KUY.B(N.KD).Rows[O] as ZenleRex.TaxEngine.TaxDataRep.FZ;
			if (record == null)
			{
				return;
			}
			CB.SC = 0;
			Q.SD = 0d;
			Q.TD = 0d;
			record.C = 0d;
			record.H = 0d;
			record.U = 0d;
			Q.UD = 0d;
		}

		/// <summary>
		/// Fills an IZ record using the KEB row at the same index. Each of the three paths ends
		/// with RZ(selected).
		/// </summary>
		private void ZY()
		{
			ZenleRex.TaxEngine.TaxDataRep.IZ record = ZPY.B(N.KD).Rows[O] as ZenleRex.TaxEngine.TaxDataRep.IZ;
			ZenleRex.TaxEngine.TaxDataRep.KEB person = LUY.B(N.KD).Rows[O] as ZenleRex.TaxEngine.TaxDataRep.KEB;
			// CB.BC is cleared first, so the KT exit leaves it at zero. It gets record.H only
			// after that check.
			CB.BC = 0d;
			bool selected = XO.Equals(BID.B(1043921));
			if (!KT(record, BID.B(5324)))
			{
				record.F = 0d;
				record.I = 0d;
				record.M = 0d;
				record.N = 0d;
				record.O = 0d;
				Q.UB = 0d;
				S.G = 0d;
				RZ(selected);
				return;
			}
			record.J = DC;
			double total = 0d;
			total += V.R;
			total += V.CB;
			total += V.GB;
			total += V.IB;
			total += V.KB;
			total += V.NB;
			record.D = total;
			record.F = HT(record.D, record.E);
			record.I = record.F + record.G + record.H;
			CB.BC = record.H;
			// total is reused as the limit for person.W: IC when selected, GC otherwise. A larger
			// W zeroes the last outputs.
			total = selected ? IC : GC;
			if (person.W > total)
			{
				record.N = 0d;
				record.O = 0d;
				Q.UB = 0d;
				S.G = 0d;
				RZ(selected);
				return;
			}
			// record.L is S.T plus record.K, capped at DC, the same value placed in record.J.
			// record.N is record.I limited to HT of the two.
			record.L = S.T + record.K;
			if (record.L > DC)
			{
				record.L = DC;
			}
			record.M = HT(record.J, record.L);
			record.N = record.I;
			if (record.N > record.M)
			{
				record.N = record.M;
			}
			if (selected)
			{
				record.O = IT(record.N, HC);
			}
			else
			{
				record.O = IT(record.N, FC);
			}
			Q.UB = record.O;
			S.G = record.O;
			RZ(selected);
		}

		/// <summary>
		/// Fills the FZ record from the TTY rows. It applies the 66000 ceiling and the 0.00559 rate
		/// for record.M and Q.TD. It applies the 45900 ceiling and the 674.73 maximum for record.O
		/// and Q.TB, and the 0.00993 rate capped at 655.38 for record.CB and Q.UD.
		/// </summary>
		protected void AZ()
		{
			ZenleRex.TaxEngine.TaxDataRep.FZ record = KUY.B(N.KD).Rows[O] as ZenleRex.TaxEngine.TaxDataRep.FZ;
			if (record == null)
			{
				return;
			}
			double ceiling = 66000;
			double insurableCeiling = 45900;
			double maximumPremium = 674.73;
			record.F = record.Y = ceiling;
			double income = BT(MUY.B(N.KD), BID.B(53558));
			double employment = 0d;
			double deductions = 0d;
			double insurable = 0d;
			double pensionable = 0d;
			Q.SD = 0d;
			System.Data.DataTable table = TTY.B(N.KD);
			int index;
			bool excluded, excludedPensionable;
			if (table != null)
			{
				// Rows with a null key or a ZS value that differs from the fixed key add their
				// plain amount to income. Matching rows add to employment unless KT excludes them,
				// and add to Q.SD, which is capped at XB after each addition. Every row feeds
				// deductions, insurable and pensionable.
				for (index = 0; index < table.Rows.Count; index++)
				{
					// Exceptions are swallowed per row, so a row that fails partway keeps whatever
					// it already added.
					try
					{
						if (table.Rows[index].IsNull(table.Columns[BID.B(2726)]) || !ZS(table.Rows[index][BID.B(2726)].ToString()).Equals(BID.B(1043921)))
						{
							if (!table.Rows[index].IsNull(table.Columns[BID.B(2778)]))
							{
								income += Convert.ToDouble(table.Rows[index][BID.B(2778)]);
							}
						}
						else
						{
							excluded = KT(table.Rows[index], BID.B(36735));
							if (!excluded)
							{
								// A non-null second amount column is used unless OS holds for it;
								// only otherwise does the plain amount count.
								if (!table.Rows[index].IsNull(table.Columns[BID.B(13571)]) && !OS(Convert.ToDouble(table.Rows[index][BID.B(13571)])))
								{
									employment += Convert.ToDouble(table.Rows[index][BID.B(13571)]);
								}
								else if (!table.Rows[index].IsNull(table.Columns[BID.B(2778)]))
								{
									employment += Convert.ToDouble(table.Rows[index][BID.B(2778)]);
								}
							}
							if (!table.Rows[index].IsNull(table.Columns[BID.B(13541)]))
							{
								Q.SD += Convert.ToDouble(table.Rows[index][BID.B(13541)]);
							}
							if (Q.SD > XB)
							{
								Q.SD = XB;
							}
						}
						if (!table.Rows[index].IsNull(table.Columns[BID.B(2817)]))
						{
							deductions += Convert.ToDouble(table.Rows[index][BID.B(2817)]);
						}
						// insurable uses the same preference, but its fallback also adds a third
						// column when present.
						if (!table.Rows[index].IsNull(table.Columns[BID.B(11429)]) && !OS(Convert.ToDouble(table.Rows[index][BID.B(11429)])))
						{
							insurable += Convert.ToDouble(table.Rows[index][BID.B(11429)]);
						}
						else if (!table.Rows[index].IsNull(table.Columns[BID.B(2778)]))
						{
							insurable += Convert.ToDouble(table.Rows[index][BID.B(2778)]);
							if (!table.Rows[index].IsNull(table.Columns[BID.B(36778)]))
							{
								insurable += Convert.ToDouble(table.Rows[index][BID.B(36778)]);
							}
						}
						// pensionable repeats the employment rule for every row, not only matching
						// ones.
						excludedPensionable = KT(table.Rows[index], BID.B(36735));
						if (!excludedPensionable)
						{
							if (!table.Rows[index].IsNull(table.Columns[BID.B(13571)]) && !OS(Convert.ToDouble(table.Rows[index][BID.B(13571)])))
							{
								pensionable += Convert.ToDouble(table.Rows[index][BID.B(13571)]);
							}
							else if (!table.Rows[index].IsNull(table.Columns[BID.B(2778)]))
							{
								pensionable += Convert.ToDouble(table.Rows[index][BID.B(2778)]);
							}
						}
					}
					catch (System.Exception)
					{
					}
				}
			}
			// CB.SC becomes 2 only when income passes NS and V.D passes LS. A later LS on Q.TD
			// resets it to 0.
			if (NS(income))
			{
				if (LS(V.D))
				{
					CB.SC = 2;
				}
				else
				{
					CB.SC = 0;
				}
			}
			else
			{
				CB.SC = 0;
			}
			record.D = income;
			record.I = employment;
			record.Q = deductions;
			record.C = record.D + record.E;
			record.G = record.I + record.J;
			// record.G, employment plus record.J, is capped at the ceiling, so 70000 becomes
			// 66000.
			if (record.G > ceiling)
			{
				record.G = ceiling;
			}
			bool zeroed = false;
			double selfEmployment, otherIncome;
			// Without the KT flag, record.X comes from IS and counts only when it plus record.Z
			// reaches 2000; otherwise record.G is zeroed too. With the flag, only the 2000 test
			// applies, and zeroed forces record.L to zero.
			if (!KT(record, BID.B(5125)))
			{
				selfEmployment = IS(BID.B(56746), BID.B(11960));
				if (selfEmployment + record.Z >= 2000)
				{
					record.X = selfEmployment;
					record.V = "";
				}
				else
				{
					record.X = 0d;
					record.G = 0d;
				}
				otherIncome = 0d;
				otherIncome += V.DB;
				otherIncome += V.HB;
				otherIncome += V.JB;
				otherIncome += V.LB;
				otherIncome += V.OB;
				if (selfEmployment < 0d || NS(selfEmployment))
				{
					if (LS(otherIncome))
					{
						record.V = BID.B(1043522);
					}
				}
			}
			else
			{
				if (record.X + record.Z < 2000)
				{
					record.G = 0d;
					zeroed = true;
				}
			}
			record.H = record.G;
			// record.H copies record.G but becomes 1 when that passes NS and V.D or CB.ZB passes
			// LS. It is tested against 2000 at the end.
			if (NS(record.H))
			{
				if (LS(V.D) || LS(CB.ZB))
				{
					record.H = 1d;
				}
			}
			record.U = record.X;
			if (record.U < 0d || OS(record.U))
			{
				if (KT(record, BID.B(5110)))
				{
					record.U = 1d;
				}
			}
			// Q.SD is capped at IT of record.G with 0.00559, and that cap is itself bounded by XB.
			double cap = IT(record.G, 0.00559);
			if (cap > XB)
			{
				cap = XB;
			}
			if (Q.SD > cap)
			{
				Q.SD = cap;
			}
			record.P = record.Q + record.R;
			// record.L is record.C limited to HT of the ceiling and record.G.
			record.K = HT(record.F, record.G);
			record.L = record.C;
			if (record.L > record.K)
			{
				record.L = record.K;
			}
			if (zeroed)
			{
				record.L = 0d;
			}
			record.M = IT(record.L, 0.00559);
			if (record.M > XB)
			{
				record.M = XB;
			}
			Q.TD = record.M;
			if (LS(Q.TD))
			{
				CB.SC = 0;
			}
			// record.N adds record.E and record.J to insurable, capped at 45900. record.O is IT of
			// it with HC, capped at 674.73.
			record.N = insurable + record.E + record.J;
			if (record.N > insurableCeiling)
			{
				record.N = insurableCeiling;
			}
			record.O = IT(record.N, HC);
			if (record.O > maximumPremium)
			{
				record.O = maximumPremium;
			}
			record.S = record.O;
			record.T = HT(record.P, record.S);
			// S.S takes HT of record.P and record.S unless N.BC is set. Q.TB is record.O limited
			// to record.P.
			if (!N.BC)
			{
				S.S = record.T;
			}
			else
			{
				S.S = 0d;
			}
			Q.TB = record.O;
			if (Q.TB > record.P)
			{
				Q.TB = record.P;
			}
			record.Y = ceiling;
			// record.BB is record.X limited by HT of the ceiling and pensionable plus E and J,
			// floored at zero. record.DB applies IT with 0.43706 to the capped record.CB for P.U.
			record.Z = pensionable + record.E + record.J;
			record.AB = HT(record.Y, record.Z);
			record.BB = record.X;
			if (record.BB > record.AB)
			{
				record.BB = record.AB;
			}
			if (record.BB < 0d)
			{
				record.BB = 0d;
			}
			record.CB = IT(record.BB, 0.00993);
			if (record.CB > 655.38)
			{
				record.CB = 655.38;
			}
			record.DB = IT(record.CB, 0.43706);
			P.U = record.DB;
			record.EB = record.CB;
			record.FB = record.DB;
			record.GB = HT(record.EB, record.FB);
			Q.UD = record.GB;
			if (Q.UD > XB)
			{
				Q.UD = XB;
			}
			// Q.SD is cleared last when record.H is below 2000, overriding the caps above.
			if (record.H < 2000)
			{
				Q.SD = 0d;
			}
		}

		/// <summary>
		/// Fills an AEB record. It prices months F and H at fixed monthly rates and sets record.O
		/// against a sum of many Q amounts. It splits what remains between record.C and record.M,
		/// sends record.U to GT and leaves a remainder in record.DB.
		/// </summary>
		private void BZ()
		{
			ZenleRex.TaxEngine.TaxDataRep.AEB record = TJY.B(N.KD).Rows[O] as ZenleRex.TaxEngine.TaxDataRep.AEB;
			if (record == null)
			{
				return;
			}
			double amount;
			int months = 12;
			// With N.BC set, months comes from characters 5-6 of the JS string when it has at
			// least six characters; otherwise it stays 12.
			if (N.BC)
			{
				string period = JS(BID.B(1881), BID.B(47226));
				if (period.Length >= 6)
				{
					months = Convert.ToInt32(period.Substring(4, 2));
				}
			}
			// Each over-limit count is reported through N.IF and clamped while N.UD is briefly
			// true, then N.UD is restored. If F+H still exceeds months, both reset to 0: months 12
			// with F 8 and H 6 gives 14, so both become 0.
			if (record.F > months)
			{
				N.IF(NPC.C, OPC.BB, BID.B(1043447), Convert.ToString(months));
				bool saved = N.UD;
				N.UD = true;
				record.F = months;
				N.UD = saved;
			}
			if (record.H > months)
			{
				N.IF(NPC.C, OPC.BB, BID.B(1043447), Convert.ToString(months));
				bool saved = N.UD;
				N.UD = true;
				record.H = months;
				N.UD = saved;
			}
			if (record.F + record.H > months)
			{
				N.HF(NPC.C, OPC.CB, Convert.ToString(months));
				bool saved = N.UD;
				N.UD = true;
				record.H = record.F = 0;
				N.UD = saved;
			}
			// F is priced at 120+20 a month and H at 400+65, so F 3 and H 2 give 420 and 930.
			record.E = record.F * 120;
			record.G = record.F * 20;
			record.I = record.E + record.G;
			record.J = record.H * 400;
			record.K = record.H * 65;
			record.L = record.J + record.K;
			record.M = record.D + record.I + record.L;
			record.N = record.C + record.M;
			record.O = IS(BID.B(2489), BID.B(16180));
			// An IS amount above Q.L is replaced by IT of Q.D with 6.666666666666667.
			if (record.O > Q.L)
			{
				record.O = IT(Q.D, 6.666666666666667);
			}
			// The Q sum is read after DR returns.
			DR();
			amount = Q.CB + Q.DB + Q.FB + Q.HB + Q.PB + Q.QB + Q.RB + Q.SB + Q.TB + Q.XB + Q.AC + Q.CC + Q.QD + Q.DC + Q.FC + Q.GC + Q.HC + Q.IC + Q.UB + Q.VB + Q.JC + IS(BID.B(943), BID.B(18785));
			// When GD is off, Q.SD, Q.TD and Q.UD are cleared instead of added, so later readers
			// also see zero.
			if (this.GD)
			{
				amount = amount + Q.SD;
				amount = amount + Q.TD;
				amount = amount + Q.UD;
			}
			else
			{
				Q.SD = 0d;
				Q.TD = 0d;
				Q.UD = 0d;
			}
			record.P = amount;
			record.Q = HT(record.O, record.P);
			// record.R is the smaller of record.C and record.Q, so Q 500 and C 300 give R 300.
			// record.T is the smaller of record.S and record.M.
			record.R = record.C > record.Q ? record.Q : record.C;
			record.S = HT(record.Q, record.R);
			record.T = record.S > record.M ? record.M : record.S;
			record.U = record.R + record.T;
			GT(BID.B(1773), BID.B(43497), record.U);
			record.V = record.N;
			record.W = record.U;
			amount = record.V - record.W;
			record.X = amount > 0d ? amount : 0d;
			amount = record.M;
			// record.Y is record.M capped at ZB. Its excess over record.AB, floored at zero and
			// times OW, caps record.CB unless N.JD is set.
			record.Y = amount > ZB ? ZB : amount;
			record.AB = record.T;
			amount = record.Y - record.AB;
			record.BB = amount > 0d ? amount : 0d;
			amount = record.BB * OW;
			if (!N.JD)
			{
				if (record.CB > amount)
				{
					record.CB = amount;
				}
			}
			record.DB = HT(record.X, record.CB);
		}

		/// <summary>
		/// WP and XP return 0 here; a derived class may override them.
		/// </summary>
		protected virtual double WP
		{
			get
			{
				return 0d;
			}
		}

		protected virtual double XP
		{
			get
			{
				return 0d;
			}
		}

		/// <summary>
		/// Scans the OPY rows. A null percentage means a share of 1, a negative one means 0, and a
		/// share above 1 or with PS(share, 0d) true means 1. Rows with a nonzero amount and at
		/// least 1 unit add to head and to the result. Zero units put a string with the 1-based row
		/// index in IB.
		/// </summary>
		private double CZ(out double head)
		{
			double total = 0d;
			double share = 1d;
			double amount = 0d;
			double units = 0d;
			head = 0d;
			System.Data.DataTable table = OPY.B(N.KD);
			if (table == null)
			{
				return 0d;
			}
			int index = 0;
			foreach (System.Data.DataRow item in table.Rows)
			{
				try
				{
					// index rises before any read, so a row that throws still counts in the
					// numbering used for IB.
					index++;
					share = 1d;
					if (!item.IsNull(BID.B(36897)))
					{
						// A value of 50 gives 0.5, halving the amount and the units. A cell that
						// is not a double throws on the cast, and the catch skips the row.
						share = ((double)item[BID.B(36897)]) / 100;
					}
					if (share < 0d)
					{
						share = 0d;
					}
					else if (PS(share, 0d) || share > 1d)
					{
						share = 1d;
					}
					if (!item.IsNull(BID.B(12186)))
					{
						amount = ((double)item[BID.B(12186)]) * share;
						if (!PS(amount, 0d))
						{
							units = 0d;
							if (!item.IsNull(BID.B(11934)))
							{
								units += ((double)item[BID.B(11934)]) * share;
							}
							if (!item.IsNull(BID.B(40032)))
							{
								units += ((double)item[BID.B(40032)]) * share;
							}
							// Units above 0 but below 1 contribute nothing. A later zero-unit row
							// overwrites IB.
							if (PS(units, 0d))
							{
								IB = string.Concat(BID.B(1051756), index, BID.B(1044448));
							}
							else if (units >= 1d)
							{
								head += amount;
								total += units;
							}
						}
					}
				}
				catch (System.Exception)
				{
				}
			}
			return total;
		}

		/// <summary>
		/// Same scan as CZ over the PPY rows, with another amount column, a single unit column and
		/// its own IB string.
		/// </summary>
		protected double DZ(out double head)
		{
			double total = 0d;
			double share = 1d;
			double amount = 0d;
			double units = 0d;
			head = 0d;
			int index = 0;
			System.Data.DataTable table = PPY.B(N.KD);
			if (table == null)
			{
				return 0d;
			}
			foreach (System.Data.DataRow item in table.Rows)
			{
				try
				{
					index++;
					share = 1d;
					if (!item.IsNull(BID.B(36897)))
					{
						share = ((double)item[BID.B(36897)]) / 100;
					}
					if (share < 0d)
					{
						share = 0d;
					}
					else if (PS(share, 0d) || share > 1d)
					{
						share = 1d;
					}
					if (!item.IsNull(BID.B(2791)))
					{
						amount = ((double)item[BID.B(2791)]) * share;
						if (!PS(amount, 0d))
						{
							units = 0d;
							if (!item.IsNull(BID.B(3439)))
							{
								units = ((double)item[BID.B(3439)]) * share;
							}
							if (PS(units, 0d))
							{
								IB = string.Concat(BID.B(1051763), index, BID.B(1044448));
							}
							else if (units >= 1d)
							{
								head += amount;
								total += units;
							}
						}
					}
				}
				catch (System.Exception)
				{
				}
			}
			return total;
		}

		/// <summary>
		/// Same scan over the RPY rows but without a share, so amounts and units are used as
		/// stored.
		/// </summary>
		protected double EZ(out double head)
		{
			double total = 0d;
			double amount = 0d;
			double units = 0d;
			head = 0d;
			int index = 0;
			System.Data.DataTable table = RPY.B(N.KD);
			if (table == null)
			{
				return 0d;
			}
			foreach (System.Data.DataRow item in table.Rows)
			{
				try
				{
					index++;
					if (!item.IsNull(BID.B(13168)))
					{
						amount = (double)item[BID.B(13168)];
						if (!PS(amount, 0d))
						{
							units = 0d;
							if (!item.IsNull(BID.B(13142)))
							{
								units = (double)item[BID.B(13142)];
							}
							if (PS(units, 0d))
							{
								IB = string.Concat(BID.B(1051770), index, BID.B(1044448));
							}
							else if (units >= 1d)
							{
								head += amount;
								total += units;
							}
						}
					}
				}
				catch (System.Exception)
				{
				}
			}
			return total;
		}

		/// <summary>
		/// Same OPY table and IB string as CZ, but another amount column and one unit column, so a
		/// row can feed both results.
		/// </summary>
		private double FZ(out double head)
		{
			double total = 0d;
			double share = 1d;
			double amount = 0d;
			double units = 0d;
			head = 0d;
			System.Data.DataTable table = OPY.B(N.KD);
			if (table == null)
			{
				return 0d;
			}
			int index = 0;
			foreach (System.Data.DataRow item in table.Rows)
			{
				try
				{
					index++;
					share = 1d;
					if (!item.IsNull(BID.B(36897)))
					{
						share = ((double)item[BID.B(36897)]) / 100;
					}
					if (share < 0d)
					{
						share = 0d;
					}
					else if (PS(share, 0d) || share > 1d)
					{
						share = 1d;
					}
					if (!item.IsNull(BID.B(12173)))
					{
						amount = ((double)item[BID.B(12173)]) * share;
						if (!PS(amount, 0d))
						{
							units = 0d;
							if (!item.IsNull(BID.B(11429)))
							{
								units += ((double)item[BID.B(11429)]) * share;
							}
							// For example, amount 300 with 2 units at a 100 share adds 300 to head
							// and 2 to the result.
							if (PS(units, 0d))
							{
								IB = string.Concat(BID.B(1051756), index, BID.B(1044448));
							}
							else if (units >= 1d)
							{
								head += amount;
								total += units;
							}
						}
					}
				}
				catch (System.Exception)
				{
				}
			}
			return total;
		}
	}
}
