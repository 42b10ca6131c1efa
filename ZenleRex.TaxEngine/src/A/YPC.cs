/*
 * Derives computed amounts for one entry, index O, and writes them into typed rows of the engine's
 * data set, N.KD, in place. HP runs the full sequence DR, CR, QQ, HR, QQ, RQ. GP recomputes only
 * the section matching a key and then runs QQ and MZ. Subclasses supply the abstract per-period
 * amounts and the values behind SQ, FR and ER(). The band table FE, the limits GE and HE, and the
 * caps IE and JE are read here but not assigned in this class.
 */
using A;
using System;
using System.Data;
using System.Data.Common;

namespace A
{
	public abstract class YPC : UPC
	{
		protected YPC.VPC FE;

		/// <summary>
		/// B is the ceiling for row.C, where a larger amount is reset to 0 rather than clamped. C
		/// is the cap that row.D is clamped to.
		/// </summary>
		protected YPC.WPC GE;

		/// <summary>
		/// A and B are the multipliers applied in GR. C is the cap on row.F and on form.Y in HR,
		/// and it is also the value returned by LP.
		/// </summary>
		protected YPC.XPC HE;

		/// <summary>
		/// Per-entry ceiling on form.Q in DR's first entry loop.
		/// </summary>
		protected double IE;

		/// <summary>
		/// Per-entry ceiling on form.DB in DR's second entry loop.
		/// </summary>
		protected double JE;

		protected double KE;

		public override double LP
		{
			get
			{
				return this.HE.C;
			}
		}

		protected abstract void QQ();

		protected abstract void RQ();

		protected abstract double SQ
		{
			get;
		}

		protected abstract double UQ(int period);

		protected abstract double VQ(int period);

		protected abstract double XQ(int period);

		protected abstract double YQ(int period);

		protected abstract double ER();

		protected abstract double FR
		{
			get;
		}

		/// <summary>
		/// The base constructor runs first, so N and XO are available here. The instance registers
		/// itself as the engine's GB.
		/// </summary>
		public YPC(ZGD engine, int index) : base(engine, index)
		{
			engine.GB = this;
			this.N.NC = this.XO;
		}

		public override void EP(bool value)
		{
			this.FP(value);
		}

		/// <summary>
		/// When enabled, copies the amount IS reads from one section/field pair into the field GT
		/// writes. Otherwise that field is set to 0.
		/// </summary>
		protected virtual void TQ(bool enabled)
		{
			if (enabled)
			{
				this.GT(BID.B(907), BID.B(2638), this.IS(BID.B(2033), BID.B(2638)));
				return;
			}
			this.GT(BID.B(907), BID.B(2638), 0.0);
		}

		/// <summary>
		/// Returns the section amount only when the period's flag field equals the expected code.
		/// Any other flag value yields 0.
		/// </summary>
		protected virtual double WQ(int period)
		{
			if (this.N.SE(period, BID.B(898), BID.B(12989)).Equals(BID.B(1044486)))
			{
				return this.N.QE(period, BID.B(898), BID.B(2843));
			}
			return 0.0;
		}

		protected virtual double ZQ
		{
			get
			{
				return 0.0;
			}
		}

		/// <summary>
		/// Fills row.D nowhere here, because ApplyLimits sets it. When enabled and the table check
		/// is false, TQ(true) runs first and the five amounts come from the subclass's per-period
		/// getters. In every other case all five amounts are zeroed and TQ(false) runs.
		/// </summary>
		protected virtual void AR(ZenleRex.TaxEngine.TaxDataRep.ZAB row, bool enabled)
		{
			if (enabled)
			{
				if (!this.KT((DataTable)OJY.B(this.N.KD), BID.B(49246)))
				{
					int period = this.N.HC;
					this.TQ(true);
					row.C = this.UQ(period);
					row.E = this.VQ(period);
					row.F = this.WQ(period);
					row.H = this.XQ(period);
					row.I = this.YQ(period);
					return;
				}
			}
			this.TQ(false);
			row.C = 0.0;
			row.E = 0.0;
			row.F = 0.0;
			row.H = 0.0;
			row.I = 0.0;
		}

		/// <summary>
		/// Writes the value only when PS returns false for the current EC and the new value, so a
		/// row is not touched when PS accepts the existing value.
		/// </summary>
		protected void YAB(ZenleRex.TaxEngine.TaxDataRep.RAB row, double value)
		{
			if (!this.PS(row.EC, value))
			{
				row.EC = value;
			}
		}

		protected virtual double BR
		{
			get
			{
				return 0.0;
			}
		}

		/// <summary>
		/// Adds each dependant's O capped at BR, skipping rows where RC() is true. For example,
		/// with BR 500 and O values 300 and 800 the total is 300 + 500 = 800. With the base BR of
		/// 0, positive amounts add nothing.
		/// </summary>
		protected double ZAB()
		{
			double total = 0.0;
			foreach (DataRow dataRow in NPY.B(this.N.KD).Rows)
			{
				ZenleRex.TaxEngine.TaxDataRep.BZ dependant;
				if (!(dependant = (dataRow as ZenleRex.TaxEngine.TaxDataRep.BZ)).RC())
				{
					if (dependant.O > this.BR)
					{
						total += this.BR;
					}
					else
					{
						total += dependant.O;
					}
				}
			}
			return total;
		}

		/// <summary>
		/// Returns without changes when the entry's row is missing. AR only repopulates the row
		/// when N.GC is set, but limits are applied in both cases.
		/// </summary>
		protected virtual void CR()
		{
			ZenleRex.TaxEngine.TaxDataRep.ZAB row = PJY.B(this.N.KD).Rows[this.O] as ZenleRex.TaxEngine.TaxDataRep.ZAB;
			if (row == null)
			{
				return;
			}
			if (this.N.GC)
			{
				this.AR(row, true);
			}
			this.ApplyLimits(row);
		}

		protected bool ABB
		{
			get
			{
				return this.KT(this.CB, BID.B(10844));
			}
		}

		/// <summary>
		/// When NS is false for V.N and true for V.P, the whole of V.N is taken at firstRate.
		/// Otherwise V.P is taken at secondRate and HT(V.N, V.P) at firstRate, and the two parts
		/// are summed. Intermediates are kept in X.LD and X.MD through X.PD.
		/// </summary>
		protected double BBB(double firstRate, double secondRate)
		{
			if (!this.NS(this.V.N) && this.NS(this.V.P))
			{
				this.X.LD = this.IT(this.V.N, firstRate);
				return this.X.LD;
			}
			this.X.LD = 0.0;
			this.X.ND = this.IT(this.V.P, secondRate);
			this.X.MD = this.HT(this.V.N, this.V.P);
			this.X.OD = this.IT(this.X.MD, firstRate);
			this.X.PD = this.X.ND + this.X.OD;
			return this.X.PD;
		}

		/// <summary>
		/// Clamps or resets each amount of the row, then derives the totals G, J and K.
		/// </summary>
		private void ApplyLimits(ZenleRex.TaxEngine.TaxDataRep.ZAB row)
		{
			bool useEnteredAmounts = this.XO.Equals(BID.B(1044456)) && this.KT(this.Y, BID.B(13985));
			// Zeroes all nine amounts when JT is false or the table check holds. A warning is
			// raised only in the case where the check is false and some amount was nonzero.
			if (!this.JT || this.KT((DataTable)NJY.B(this.N.KD), BID.B(10434)))
			{
				if (!this.KT((DataTable)NJY.B(this.N.KD), BID.B(10434)))
				{
					if (this.LS(row.C + row.D + row.E + row.F) || this.LS(row.H + row.I))
					{
						string message = BID.B(1052195);
						if (QPC.E)
						{
							message = BID.B(1052238);
						}
						this.N.HF(NPC.C, OPC.EB, message);
					}
				}
				row.C = (row.D = (row.E = (row.F = (row.G = (row.H = (row.I = (row.J = (row.K = 0.0))))))));
				return;
			}
			// row.C is forced to 0 when DS() is below 65 and the looked-up text is non-empty.
			// Otherwise it takes the entered amount, or it is reset to 0 when it exceeds GE.B.
			if (this.DS() < 65 && this.JS(this.U, BID.B(47470)).Length != 0)
			{
				row.C = 0.0;
			}
			else if (useEnteredAmounts)
			{
				row.C = this.IS(BID.B(2033), BID.B(2627));
			}
			else if (row.C > this.GE.B)
			{
				row.C = 0.0;
			}
			// row.D is read directly when N.GC is false. It is then clamped to GE.C unless entered
			// amounts are in use.
			if (!this.N.GC)
			{
				row.D = this.IS(BID.B(2033), BID.B(2638));
			}
			if (row.D > this.GE.C && !useEnteredAmounts)
			{
				row.D = this.GE.C;
			}
			// Unless entered amounts are used, E is reset to 0 when it exceeds the applicable
			// limit. That limit is X.NB for DS() from 1 to 17, and X.MB otherwise, including when
			// DS() is 0.
			if (useEnteredAmounts)
			{
				row.E = this.IS(BID.B(2033), BID.B(2649));
			}
			else if (this.DS() < 18 && this.DS() != 0)
			{
				if (row.E > this.X.NB)
				{
					row.E = 0.0;
				}
			}
			else if (row.E > this.X.MB)
			{
				row.E = 0.0;
			}
			if (row.F > this.HE.C)
			{
				row.F = 0.0;
			}
			row.G = row.C + row.D + row.E + row.F + this.ZQ;
			row.J = this.HT(row.H, row.I);
			row.K = this.HT(row.G, row.J);
			// When XD is false, every amount is cleared after the computation.
			if (!this.XD)
			{
				row.K = 0.0;
				row.C = (row.D = (row.E = (row.F = (row.G = (row.H = (row.I = (row.J = (row.K = 0.0))))))));
			}
		}

		private int LookupIndex(string section, string field)
		{
			return this.N.EC(section, field);
		}

		/// <summary>
		/// Copies up to four qualifying dependants into numbered slot fields, suffix "1" to "4", of
		/// the entry's summary row, then blanks the unused slots. Returns 0 when either row is
		/// missing. With validateMonths set, it returns the sum of the stored month counts. Without
		/// it, each filled slot adds 1 and the months field is copied from the dependant.
		/// </summary>
		protected int CBB(bool validateMonths)
		{
			ZenleRex.TaxEngine.TaxDataRep.ZZ summaryRow = BVY.B(this.N.KD).Rows[this.O] as ZenleRex.TaxEngine.TaxDataRep.ZZ;
			ZenleRex.TaxEngine.TaxDataRep.WEB householdRow = DUY.B(this.N.KD).Rows[this.O] as ZenleRex.TaxEngine.TaxDataRep.WEB;
			object infoRow = GQY.B(this.N.KD).Rows[this.O];
			if (householdRow == null || summaryRow == null)
			{
				return 0;
			}
			int totalMonths = 0;
			int slot = 1;
			foreach (DataRow dataRow in NPY.B(this.N.KD).Rows)
			{
				ZenleRex.TaxEngine.TaxDataRep.BZ dependant;
				if (!(dependant = (dataRow as ZenleRex.TaxEngine.TaxDataRep.BZ)).ZB() && !dependant.ZB() && dependant.F.Length != 0 && dependant.G.Length != 0 && !dependant.XB() && dependant.E.Length == 8)
				{
					// E holds a date as yyyymmdd. Characters 0 to 3 are the year, 4 to 5 the month
					// and 6 to 7 the day, and these are written to separate slot fields.
					int birthYear = Convert.ToInt32(dependant.E.Substring(0, 4));
					// Only dependants born within 6 years of ZGD.B qualify. Once four slots are
					// used, later dependants are ignored.
					if (ZGD.B - birthYear <= 6 && slot <= 4 && (dependant.HC() || dependant.J.Length == 0))
					{
						string suffix = Convert.ToString(slot++);
						summaryRow[BID.B(1052277) + suffix] = dependant.D;
						summaryRow[BID.B(1052282) + suffix] = dependant.E.Substring(0, 4);
						summaryRow[BID.B(1052287) + suffix] = dependant.E.Substring(4, 2);
						summaryRow[BID.B(1052292) + suffix] = dependant.E.Substring(6, 2);
						summaryRow[BID.B(40495) + suffix] = (dependant.PC() ? "" : dependant.N);
						if (validateMonths)
						{
							try
							{
								int maxMonths = 12;
								// A dependant born in the year ZGD.B can have at most 12 - month +
								// 1 months, so a birth month of 03 allows 10.
								if (ZGD.B == birthYear)
								{
									maxMonths = 12 - Convert.ToInt32(dependant.E.Substring(4, 2)) + 1;
								}
								int months = 0;
								if (!summaryRow.IsNull(BID.B(1052297) + suffix))
								{
									months = Convert.ToInt32(summaryRow[BID.B(1052297) + suffix]);
								}
								if (maxMonths > 12)
								{
									maxMonths = 12;
								}
								// When the stored months exceed the maximum, a warning carrying
								// the maximum is raised and the stored field is set to 0.
								if (months > maxMonths)
								{
									this.N.IF(NPC.C, OPC.BB, BID.B(1043447), Convert.ToString(maxMonths));
									summaryRow[BID.B(1052297) + suffix] = 0;
								}
								totalMonths += months;
								continue;
							}
							catch (Exception)
							{
								continue;
							}
						}
						summaryRow[BID.B(1052297) + suffix] = (dependant.DC() ? "" : dependant.H);
						totalMonths += 1;
					}
				}
			}
			// Blanking the remaining slots clears values left over from earlier runs.
			for (int i = slot; i <= 4; i++)
			{
				string emptySuffix = Convert.ToString(i);
				summaryRow[BID.B(1052277) + emptySuffix] = "";
				summaryRow[BID.B(1052282) + emptySuffix] = "";
				summaryRow[BID.B(1052287) + emptySuffix] = "";
				summaryRow[BID.B(1052292) + emptySuffix] = "";
				summaryRow[BID.B(40495) + emptySuffix] = "";
				summaryRow[BID.B(1052297) + emptySuffix] = "";
			}
			return totalMonths;
		}

		/// <summary>
		/// Returns -1 when JT is set and either N.GC or WY is false. Otherwise it counts dependants
		/// with LC() false whose L matches the code.
		/// </summary>
		protected int DBB
		{
			get
			{
				if (this.JT && (!this.N.GC || !this.WY))
				{
					return -1;
				}
				int count = 0;
				foreach (DataRow dataRow in NPY.B(this.N.KD).Rows)
				{
					ZenleRex.TaxEngine.TaxDataRep.BZ dependant;
					if (!(dependant = (dataRow as ZenleRex.TaxEngine.TaxDataRep.BZ)).LC() && dependant.L.Equals(BID.B(1043450)))
					{
						count++;
					}
				}
				return count;
			}
		}

		/// <summary>
		/// Uses the same -1 rule as DBB but counts dependants whose L matches either of two codes.
		/// </summary>
		protected int EBB
		{
			get
			{
				if (this.JT && (!this.N.GC || !this.WY))
				{
					return -1;
				}
				int count = 0;
				foreach (DataRow dataRow in NPY.B(this.N.KD).Rows)
				{
					ZenleRex.TaxEngine.TaxDataRep.BZ dependant;
					if (!(dependant = (dataRow as ZenleRex.TaxEngine.TaxDataRep.BZ)).LC() && (dependant.L.Equals(BID.B(1043450)) || dependant.L.Equals(BID.B(1043441))))
					{
						count++;
					}
				}
				return count;
			}
		}

		/// <summary>
		/// lineNumber is 1-based, while the indexed fields are 0-based. The first three amounts are
		/// capped at 10000, 5000 and 2000, and the fourth is uncapped. For example, 12000, 3000,
		/// 2500 and 100 give 10000 + 3000 + 2000 + 100 = 15100.
		/// </summary>
		protected override void VP(int lineNumber)
		{
			int index = lineNumber - 1;
			double first = this.IS(BID.B(123), BID.B(4146), index);
			double second = this.IS(BID.B(123), BID.B(4155), index);
			double third = this.IS(BID.B(123), BID.B(4164), index);
			double fourth = this.IS(BID.B(123), BID.B(4173), index);
			if (first > 10000.0)
			{
				first = 10000.0;
			}
			if (second > 5000.0)
			{
				second = 5000.0;
			}
			if (third > 2000.0)
			{
				third = 2000.0;
			}
			this.GT(BID.B(123), BID.B(4137), index, first + second + third + fourth);
		}

		/// <summary>
		/// For each qualifying dependant, allowed = min(base + extra, max(0, base + extra + added -
		/// income)), and the extra is dropped when the dependant is 18 or older. For example, base
		/// 4000, extra 500, added 1000 and income 2000 give subtotal 4500 and total 5500, so
		/// allowed is 3500. YB accumulates over all dependants, while RB to XB keep only the last
		/// one's values.
		/// </summary>
		private void ComputeDependantAmounts(ZenleRex.TaxEngine.TaxDataRep.ABB form)
		{
			DataRow householdRow = DUY.B(this.N.KD).Rows[this.O];
			form.YB = 0.0;
			double baseAmount = form.QB;
			foreach (DataRow dataRow in NPY.B(this.N.KD).Rows)
			{
				ZenleRex.TaxEngine.TaxDataRep.BZ dependant;
				if ((dependant = (dataRow as ZenleRex.TaxEngine.TaxDataRep.BZ)) != null && !dependant.BC() && !dependant.ZB() && !dependant.LC() && dependant.L.Equals(BID.B(1043450)) && !dependant.NC() && dependant.M.Equals(BID.B(1043522)))
				{
					double extraAmount = dependant.MB;
					double addedAmount = dependant.OB;
					double income = dependant.QB;
					if (!dependant.XB() && dependant.E.Length > 4)
					{
						int birthYear = Convert.ToInt32(dependant.E.Substring(0, 4));
						if (ZGD.B - birthYear >= 18)
						{
							extraAmount = 0.0;
						}
					}
					double subtotal = baseAmount + extraAmount;
					double total = subtotal + addedAmount;
					double remaining = total - income;
					double reduced = (remaining > 0.0) ? remaining : 0.0;
					double allowed = (subtotal < reduced) ? subtotal : reduced;
					form.YB += allowed;
					form.RB = extraAmount;
					form.SB = subtotal;
					form.TB = addedAmount;
					form.UB = total;
					form.VB = income;
					form.WB = reduced;
					form.XB = allowed;
				}
			}
		}

		/// <summary>
		/// Fills the entry's form section by section. Each section zeroes its outputs first, so an
		/// exception caught silently leaves zeros or partial results. The section finishes with the
		/// band computation on SQ.
		/// </summary>
		protected virtual void DR()
		{
			ZenleRex.TaxEngine.TaxDataRep.JZ infoRow = GQY.B(this.N.KD).Rows[this.O] as ZenleRex.TaxEngine.TaxDataRep.JZ;
			ZenleRex.TaxEngine.TaxDataRep.ABB form = SJY.B(this.N.KD).Rows[this.O] as ZenleRex.TaxEngine.TaxDataRep.ABB;
			if (form == null)
			{
				return;
			}
			double income = this.IS(BID.B(1933), BID.B(15542));
			double diff = 0.0;
			form.D = (form.H = (form.I = 0.0));
			// Only when CS() is at least 65: D = income - WX, F = max(0, D - E), H = F * G and I =
			// max(0, C - H).
			if (this.CS() >= 65)
			{
				form.D = income - this.WX;
				diff = form.D - form.E;
				form.F = ((diff < 0.0) ? 0.0 : diff);
				form.H = form.F * form.G;
				diff = form.C - form.H;
				form.I = ((diff < 0.0) ? 0.0 : diff);
			}
			form.L = (form.M = 0.0);
			try
			{
				if (!infoRow.WB() && infoRow.J.Length != 0 && this.UP && this.DAB(infoRow.J))
				{
					form.L = infoRow.M;
					form.M = this.HT(form.K, form.L);
				}
				else
				{
					form.L = 0.0;
					form.M = 0.0;
				}
			}
			catch (Exception)
			{
			}
			// For each usable entry, Q = min(IE, O - P) floored at 0, where P is the entry's K. R
			// is set to M only when the entry matches the info row's identifiers. S accumulates
			// max(0, Q - R), and P, Q and R keep only the last entry's values. For example, O
			// 3000, P 1000 and IE 1500 give Q 1500, and with R 500 this adds 1000.
			try
			{
				form.P = (form.Q = (form.R = (form.S = 0.0)));
				for (int i = 0; i < FUY.B(this.N.KD).Rows.Count; i++)
				{
					ZenleRex.TaxEngine.TaxDataRep.KZ entry;
					if ((entry = (FUY.B(this.N.KD).Rows[i] as ZenleRex.TaxEngine.TaxDataRep.KZ)) != null && !entry.NB() && !entry.LB() && entry.E.Length != 0 && entry.D.Length != 0)
					{
						form.P = entry.K;
						form.R = 0.0;
						try
						{
							if (entry.E.Equals(infoRow.J) && entry.D.Equals(infoRow.I))
							{
								form.R = form.M;
							}
						}
						catch (Exception)
						{
						}
						diff = form.O - form.P;
						diff = ((diff > this.IE) ? this.IE : diff);
						form.Q = ((diff < 0.0) ? 0.0 : diff);
						diff = form.Q - form.R;
						form.S += ((diff < 0.0) ? 0.0 : diff);
					}
				}
			}
			catch (Exception)
			{
			}
			// Mirrors the previous loop, except that the difference is floored before it is capped
			// at JE, and the match also requires UB() to be false.
			try
			{
				form.CB = (form.DB = (form.EB = (form.FB = 0.0)));
				for (int j = 0; j < FUY.B(this.N.KD).Rows.Count; j++)
				{
					ZenleRex.TaxEngine.TaxDataRep.KZ otherEntry;
					if ((otherEntry = (FUY.B(this.N.KD).Rows[j] as ZenleRex.TaxEngine.TaxDataRep.KZ)) != null && !otherEntry.JC() && !otherEntry.HC() && otherEntry.P.Length != 0 && otherEntry.O.Length != 0)
					{
						form.CB = otherEntry.Z;
						form.EB = 0.0;
						try
						{
							if (!infoRow.WB() && !infoRow.UB() && otherEntry.P.Equals(infoRow.J) && otherEntry.O.Equals(infoRow.I))
							{
								form.EB = form.M;
							}
						}
						catch (Exception)
						{
						}
						diff = form.BB - form.CB;
						diff = ((diff < 0.0) ? 0.0 : diff);
						form.DB = ((diff > this.JE) ? this.JE : diff);
						diff = this.HT(form.DB, form.EB);
						form.FB += ((diff < 0.0) ? 0.0 : diff);
					}
				}
			}
			catch (Exception)
			{
			}
			// KB and LB are computed only when the answer equals the code and CS() is below 18.
			// Otherwise IB, KB and LB are cleared.
			try
			{
				string answer = this.JS(BID.B(1827), BID.B(43452)).ToString();
				if (answer.Equals(BID.B(1044486)))
				{
					if (this.CS() < 18)
					{
						diff = form.IB - form.JB;
						form.KB = ((diff < 0.0) ? 0.0 : diff);
						diff = form.HB - form.KB;
						form.LB = ((diff < 0.0) ? 0.0 : diff);
					}
					else
					{
						form.IB = (form.KB = (form.LB = 0.0));
					}
				}
				else
				{
					form.IB = (form.KB = (form.LB = 0.0));
				}
			}
			catch (Exception)
			{
			}
			this.ComputeDependantAmounts(form);
			double taxableIncome = this.SQ;
			// Clears the 18 composed fields for k from 1 to 3 and l from 1 to 6 before a band
			// writes its own values.
			for (int k = 1; k < 4; k++)
			{
				for (int l = 1; l < 7; l++)
				{
					form[BID.B(1052304) + k + BID.B(1051540) + l] = 0.0;
				}
			}
			// Each band computes (x - band start) * rate + addition and writes both its own total
			// and GC. A value exactly on a bound falls in the lower band. For example, with C 0, D
			// 0.1, E 0 and F 10000, an x of 8000 gives 800. Above FE.A, GC is the flat FE.B.
			if (taxableIncome <= this.FE.F)
			{
				form.HC = taxableIncome;
				form.IC = this.FE.C;
				form.JC = form.HC - form.IC;
				form.KC = form.JC * this.FE.D;
				form.LC = this.FE.E;
				form.GC = (form.MC = form.KC + form.LC);
				return;
			}
			if (taxableIncome > this.FE.F && taxableIncome <= this.FE.I)
			{
				form.NC = taxableIncome;
				form.OC = this.FE.F;
				form.PC = form.NC - form.OC;
				form.QC = form.PC * this.FE.G;
				form.RC = this.FE.H;
				form.GC = (form.SC = form.QC + form.RC);
				return;
			}
			if (taxableIncome > this.FE.I && taxableIncome <= this.FE.A)
			{
				form.TC = taxableIncome;
				form.UC = this.FE.I;
				form.VC = form.TC - form.UC;
				form.WC = form.VC * this.FE.J;
				form.XC = this.FE.K;
				form.GC = (form.YC = form.WC + form.XC);
				return;
			}
			form.GC = this.FE.B;
		}

		/// <summary>
		/// Sets H = E * HE.A and L = I * HE.B. Subclasses can override this to change how those two
		/// amounts are derived.
		/// </summary>
		protected virtual void GR(ZenleRex.TaxEngine.TaxDataRep.YAB row)
		{
			row.H = row.E * this.HE.A;
			row.L = row.I * this.HE.B;
		}

		protected virtual void HR()
		{
			ZenleRex.TaxEngine.TaxDataRep.YAB form = CVY.B(this.N.KD).Rows[this.O] as ZenleRex.TaxEngine.TaxDataRep.YAB;
			ZenleRex.TaxEngine.TaxDataRep.AEB source = TJY.B(this.N.KD).Rows[this.O] as ZenleRex.TaxEngine.TaxDataRep.AEB;
			if (form == null || source == null)
			{
				return;
			}
			form.D = source.D;
			form.E = source.F;
			form.I = source.H;
			this.GR(form);
			form.M = form.D + form.H + form.L;
			form.N = form.C + form.M;
			form.O = this.FR;
			form.P = this.ER();
			double diff = form.O - form.P;
			form.Q = ((diff > 0.0) ? diff : 0.0);
			form.R = ((form.C > form.Q) ? form.Q : form.C);
			diff = form.Q - form.R;
			form.S = ((diff > 0.0) ? diff : 0.0);
			form.T = ((form.S > form.M) ? form.M : form.S);
			form.U = form.R + form.T;
			form.V = form.N;
			form.W = form.U;
			diff = form.V - form.W;
			form.X = ((diff > 0.0) ? diff : 0.0);
			diff = form.M;
			// Y is M capped at HE.C, and AB = max(0, Y - T). BB is capped at IT(AB, OW) unless
			// N.JD is set.
			form.Y = ((diff > this.HE.C) ? this.HE.C : diff);
			form.Z = form.T;
			diff = form.Y - form.Z;
			form.AB = ((diff > 0.0) ? diff : 0.0);
			diff = this.IT(form.AB, this.OW);
			if (!this.N.JD && form.BB > diff)
			{
				form.BB = diff;
			}
			form.CB = this.HT(form.X, form.BB);
		}

		/// <summary>
		/// True when at least one dependant has an 8-character birth date within 6 years of ZGD.B.
		/// Unlike CBB, no other dependant checks apply.
		/// </summary>
		protected bool FBB
		{
			get
			{
				int count = 0;
				foreach (DataRow dataRow in NPY.B(this.N.KD).Rows)
				{
					ZenleRex.TaxEngine.TaxDataRep.BZ dependant;
					if (!(dependant = (dataRow as ZenleRex.TaxEngine.TaxDataRep.BZ)).XB() && dependant.E.Length == 8)
					{
						int birthYear = Convert.ToInt32(dependant.E.Substring(0, 4));
						if (ZGD.B - birthYear <= 6)
						{
							count++;
						}
					}
				}
				return count > 0;
			}
		}

		/// <summary>
		/// DR runs before CR, and QQ runs both after CR and again after HR. This way QQ sees the
		/// limited row and then HR's results before RQ runs.
		/// </summary>
		public override void HP()
		{
			this.DR();
			this.CR();
			this.QQ();
			this.HR();
			this.QQ();
			this.RQ();
		}

		/// <summary>
		/// Totals H over every row and, separately, over rows with C above 15. F = HT(D, E) is
		/// capped at 10000, and H = HT(F, G) is returned. A missing form returns 0.
		/// </summary>
		protected double GBB()
		{
			ZenleRex.TaxEngine.TaxDataRep.GZ form = EVY.B(this.N.KD).Rows[this.O] as ZenleRex.TaxEngine.TaxDataRep.GZ;
			if (form == null)
			{
				return 0.0;
			}
			double total = 0.0;
			double eligible = 0.0;
			foreach (ZenleRex.TaxEngine.TaxDataRep.HZ item in DVY.B(this.N.KD).Rows)
			{
				total += item.H;
				if (item.C > 15)
				{
					eligible += item.H;
				}
			}
			form.C = eligible;
			form.D = total;
			form.F = this.HT(form.D, form.E);
			if (form.F > 10000.0)
			{
				form.F = 10000.0;
			}
			form.H = this.HT(form.F, form.G);
			return form.H;
		}

		/// <summary>
		/// A null or unmatched section returns false and skips QQ and MZ. Two of the keys rerun DR
		/// followed by RQ.
		/// </summary>
		public override bool GP(string section)
		{
			bool result = false;
			if (section != null)
			{
				if (section == BID.B(743))
				{
					this.DR();
					result = true;
				}
				else if (section == BID.B(907))
				{
					this.CR();
					result = true;
				}
				else if (section == BID.B(898))
				{
					this.HR();
					result = true;
				}
				else if (section == BID.B(752) || section == BID.B(914))
				{
					this.DR();
					this.RQ();
					result = true;
				}
			}
			if (result)
			{
				this.QQ();
				this.MZ();
			}
			return result;
		}

		/// <summary>
		/// Layout of the band table held in FE.
		/// </summary>
		protected struct VPC
		{
			public double A;

			public double B;

			public double C;

			public double D;

			public double E;

			public double F;

			public double G;

			public double H;

			public double I;

			public double J;

			public double K;
		}

		/// <summary>
		/// Layout of the limits held in GE.
		/// </summary>
		protected struct WPC
		{
			public double A;

			public double B;

			public double C;
		}

		/// <summary>
		/// Layout of the multipliers and cap held in HE.
		/// </summary>
		protected struct XPC
		{
			public double A;

			public double B;

			public double C;
		}
	}
}
