/*
 * Part of the abstract class UPC that recomputes derived values on the rows of tables fetched
 * through B(this.N.KD) and writes the results back into typed row fields. KAB sorts BZ rows into
 * three counted groups by code tables and by the difference between ZGD.B and the leading four
 * digits of BZ.E, then chains a series of sums, caps and minimums. EAB, EQ, NAB, RAB, SAB and LAB
 * each compute one group of totals or limits, and OQ rebuilds combined text fields after a column
 * changes. Code lookup tables are built on first use and cached in ZHD fields, so later calls only
 * do a TryGetValue. Several loops swallow exceptions, which leaves whatever totals were reached
 * before the failure.
 */
using System;
using System.Collections.Generic;
using ZenleRex.TaxEngine;
using System.Data;
using System.Data.SqlClient;
using static ZenleRex.TaxEngine.TaxDataRep;
using ZenleRex.Utilities;
using System.Windows.Forms;

namespace A
{
	public abstract partial class UPC : TPC
	{
        /// <summary>
        /// Finds the first BZ row whose F equals key, skipping rows where ZB() or XB() is true and
        /// rows whose E is not exactly 8 characters long. It returns ZGD.B minus the number parsed
        /// from the first four characters of E. For example, with ZGD.B at 30 and an E starting
        /// "0012", the result is 18. If the parse fails, the exception is caught and the search
        /// moves on to later rows. It returns 0 when no row qualifies.
        /// </summary>
        protected int HY(string key)
        {
            foreach (DataRow DataRow in NPY.B(N.KD).Rows)
            {
                BZ BZ = DataRow as BZ;
                if (!BZ.ZB())
                {
                    if (BZ.F.Equals(key) && !BZ.XB())
                    {
                        if (BZ.E.Length != 8)
                        {
                            continue;
                        }
                        try
                        {
                            return ZGD.B - Convert.ToInt32(BZ.E.Substring(0, 4));
                        }
                        catch (Exception)
                        {
                        }
                    }
                }
            }
            return 0;
        }

		/// <summary>
		/// Sums CZ rows that match key into two totals. The raw total is the sum of F. The adjusted
		/// total is the sum of HT(F, G), and each matching row's H is set to this value as a side
		/// effect. When key is null, CAB(D) decides which rows match; otherwise D must equal key.
		/// The adjusted flag chooses which total is returned.
		/// </summary>
		protected double EAB(string key, bool adjusted)
		{
			double DoubleValue1 = 0.0;
			double DoubleValue2 = 0.0;
			double DoubleValue3 = 0.0;
			// Boolean1 enables the split below, which separates the adjusted sum from the first
			// eight counted rows from the adjusted sum of the rows after them.
			bool Boolean1 = this.XO.Equals(this.BID.B(1043921));
			int Int32_1 = 0;
            foreach(DataRow DataRow in this.VPY.B(this.N.KD).Rows)
            {
                CZ CZ = DataRow as CZ;
                if (CZ != null)
                {
                    if (!CZ.P())
                    {
                        if (!CZ.T())
                        {
                            if (key == null)
                            {
                                if (this.CAB(CZ.D))
                                {
                                    DoubleValue1 = DoubleValue1 + CZ.F;
                                    CZ.H = this.HT(CZ.F, CZ.G);
                                    DoubleValue3 = DoubleValue3 + CZ.H;
                                }
                            }
                            else
                            {
                                if (key.Equals(CZ.D))
                                {
                                    DoubleValue1 = DoubleValue1 + CZ.F;
                                    CZ.H = this.HT(CZ.F, CZ.G);
                                    DoubleValue3 = DoubleValue3 + CZ.H;
                                }
                            }
                            // The counter goes up for every row that is not skipped, whether or
                            // not it matched. The post-increment lets counter values 0 through 7
                            // through, which is eight rows. While the flag is set, DoubleValue2
                            // follows the running adjusted sum over those rows, so DoubleValue3 -
                            // DoubleValue2 is what later rows added. For example, if rows 1
                            // through 8 add 500 and rows 9 and 10 add 120, the value passed on is
                            // 120.
                            if (Int32_1++ <= 7 && Boolean1)
                            {
                                DoubleValue2 = DoubleValue3;
                            }
                        }
                    }
                 }
            }
            if (Boolean1)
            {
                this.N.AE(this.BID.B(56502), this.BID.B(6642), (object)(DoubleValue3 - DoubleValue2));
            }
			if (adjusted)
			{
				return DoubleValue3;
			}
			return DoubleValue1;
		}

		/// <summary>
		/// Returns false when code is one of the 15 entries in the cached table, and true
		/// otherwise, including when code is null. Every switch case returns false, so the switch
		/// is only a membership test. KAB uses a true result to keep a row.
		/// </summary>
		private bool FAB(string code)
		{
			string String1;
			if ((String1 = code) != null)
			{
				if (ZHD.G == null)
				{
					Dictionary<string, int> Dictionary1 = new Dictionary<string, int>(15);
					Dictionary1.Add(this.BID.B(1051791), 0);
					Dictionary1.Add(this.BID.B(1051804), 1);
					Dictionary1.Add(this.BID.B(1051813), 2);
					Dictionary1.Add(this.BID.B(1051826), 3);
					Dictionary1.Add(this.BID.B(1051835), 4);
					Dictionary1.Add(this.BID.B(1051844), 5);
					Dictionary1.Add(this.BID.B(1051855), 6);
					Dictionary1.Add(this.BID.B(1051876), 7);
					Dictionary1.Add(this.BID.B(1051895), 8);
					Dictionary1.Add(this.BID.B(1051930), 9);
					Dictionary1.Add(this.BID.B(1051965), 10);
					Dictionary1.Add(this.BID.B(1051986), 11);
					Dictionary1.Add(this.BID.B(1052009), 12);
					Dictionary1.Add(this.BID.B(1052032), 13);
					Dictionary1.Add(this.BID.B(1052053), 14);
					ZHD.G = Dictionary1;
				}
				int Int32_1;
				if (ZHD.G.TryGetValue(String1, out Int32_1))
				{
                    switch (Int32_1)
                    {
                        case 0:
                        case 1:
                        case 2:
                        case 3:
                        case 4:
                        case 5:
                        case 6:
                        case 7:
                        case 8:
                        case 9:
                        case 10:
                        case 11:
                        case 12:
                        case 13:
                        case 14:
                            return false;
                    }
				}
			}
			return true;
		}

		/// <summary>
		/// Returns true for a null or empty code, or for any of four fixed codes, and false for
		/// everything else. The same four codes appear in the table used by IAB.
		/// </summary>
		private bool GAB(string code)
		{
            if (string.IsNullOrEmpty(code))
            {
                return true;
            }
            string String1;
            if ((String1 = code) != null)
            {
                if (String1 == this.BID.B(1044627)
                 || String1 == this.BID.B(1044644)
                 || String1 == this.BID.B(1044655)
                 || String1 == this.BID.B(1044662))
                {
                    return true;
                }
            }
			return false;
		}

		/// <summary>
		/// Works like FAB, but with a 7-entry table whose keys are all among FAB's 15. It returns
		/// false for a listed code and true otherwise, including null.
		/// </summary>
		private bool HAB(string code)
		{
			string String1;
			if ((String1 = code) != null)
			{
				if (ZHD.H == null)
				{
					Dictionary<string, int> Dictionary1 = new Dictionary<string, int>(7);
					Dictionary1.Add(this.BID.B(1051835), 0);
					Dictionary1.Add(this.BID.B(1051844), 1);
					Dictionary1.Add(this.BID.B(1051855), 2);
					Dictionary1.Add(this.BID.B(1051876), 3);
					Dictionary1.Add(this.BID.B(1051895), 4);
					Dictionary1.Add(this.BID.B(1051930), 5);
					Dictionary1.Add(this.BID.B(1052053), 6);
					ZHD.H = Dictionary1;
				}
				int Int32_1;
				if (ZHD.H.TryGetValue(String1, out Int32_1))
				{
                    switch (Int32_1)
                    {
                        case 0:
                        case 1:
                        case 2:
                        case 3:
                        case 4:
                        case 5:
                        case 6:
                            return false;
                    }
				}
			}
			return true;
		}

		/// <summary>
		/// The inverse test of FAB: it returns true only when code is among the 12 cached entries.
		/// That set holds the four codes from GAB and eight more. Null returns false.
		/// </summary>
		private bool IAB(string code)
		{
			string String1;
			if ((String1 = code) != null)
			{
				if (ZHD.I == null)
				{
					Dictionary<string, int> Dictionary1 = new Dictionary<string, int>(12);
					Dictionary1.Add(this.BID.B(1044627), 0);
					Dictionary1.Add(this.BID.B(1044644), 1);
					Dictionary1.Add(this.BID.B(1044655), 2);
					Dictionary1.Add(this.BID.B(1044662), 3);
					Dictionary1.Add(this.BID.B(1052070), 4);
					Dictionary1.Add(this.BID.B(1052083), 5);
					Dictionary1.Add(this.BID.B(1052094), 6);
					Dictionary1.Add(this.BID.B(1052109), 7);
					Dictionary1.Add(this.BID.B(1044671), 8);
					Dictionary1.Add(this.BID.B(1044698), 9);
					Dictionary1.Add(this.BID.B(1044723), 10);
					Dictionary1.Add(this.BID.B(1044740), 11);
					ZHD.I = Dictionary1;
				}
				int Int32_1;
				if (ZHD.I.TryGetValue(String1, out Int32_1))
				{
                    switch (Int32_1)
                    {
                        case 0:
                        case 1:
                        case 2:
                        case 3:
                        case 4:
                        case 5:
                        case 6:
                        case 7:
                        case 8:
                        case 9:
                        case 10:
                        case 11:
                            return true;
                    }
				}
			}
			return false;
		}

        /// <summary>
        /// True when N.GC is set, or when U.GB equals either of two fixed codes. KAB needs this
        /// before it will take the reset branch.
        /// </summary>
        public bool JAB
        {
            get
            {
                if (this.N.GC
                    || U.GB.Equals(this.BID.B(1043441))
                    || U.GB.Equals(this.BID.B(1043450)))
                {
                    return true;
                }
                return false;
            }
        }

		/// <summary>
		/// Fills the WEB row at index O. BZ rows are counted into three groups (G, I, K), with
		/// their EAB amounts summed into CB.C, CB.S and CB.R. The counts are then weighted, capped
		/// by EAB totals and by two-thirds of an income-like sum, and offset by T. GT receives the
		/// results. A second stage, gated by PS and LS, builds the combined figure AC. Under some
		/// conditions a reset branch clears the row instead of counting.
		/// </summary>
		private void KAB()
		{
			WEB WEB1 = DUY.B(this.N.KD).Rows[this.O] as WEB;
			if (WEB1 == null)
			{
				return;
			}
			bool Boolean1 = false;
			double DoubleValue1 = this.IS(this.BID.B(1933), this.BID.B(15542)) + this.P.M;
			double DoubleValue2 = this.IS(this.BID.B(1881), this.BID.B(47508));
            if (this.N.GC)
            {
                DoubleValue2 += this.N.QE(this.N.HC, this.BID.B(1933), this.BID.B(15347));
            }
            // Boolean2 is true when DoubleValue2 is below DoubleValue1. On an exact tie, it is
            // true only when U.B exceeds U.KB.
            bool Boolean2 = false;
			if (DoubleValue2 < DoubleValue1)
			{
				Boolean2 = true;
			}
			else
			{
				if (DoubleValue2 == DoubleValue1)
				{
					if (this.U.B > this.U.KB)
					{
						Boolean2 = true;
					}
				}
			}
			WEB1.VB = DoubleValue1 + this.P.NB;
			bool Boolean3;
            // Boolean4 is true when any one of the six KT flags is set on this row. It later
            // selects the HB/JB path instead of the plain U result.
            if (!KT(WEB1, this.BID.B(54902))
                && !KT(WEB1, this.BID.B(54907))
				&& !KT(WEB1, this.BID.B(54912))
				&& !KT(WEB1, this.BID.B(54917))
				&& !KT(WEB1, this.BID.B(54922))
				&& !KT(WEB1, this.BID.B(54927)))
			{
				Boolean3 = false;
			}
			else
			{
				Boolean3 = true;
			}
			bool Boolean4 = Boolean3;
			WEB1.E = 0.0;
            foreach(DataRow DataRow in this.VPY.B(this.N.KD).Rows)
            {
                CZ CZ = DataRow as CZ;
                // Any J value above 52 is put back to 0 and reported through N.IF before the
                // totals are used.
                if (!CZ.BB())
                {
                    if (CZ.J > 52)
                    {
                        CZ.J = 0;
                        this.N.IF(NPC.C, OPC.BB, this.BID.B(1043447), this.BID.B(1052120));
                    }
                 }
            }
            bool Boolean_Reset = false;
            // The reset branch needs JAB, Boolean2, no KT flag and N.JD unset. It then blanks
            // every column whose name starts with the fixed prefix (except two columns), writing
            // "" or 0 depending on the column's data type. The counted sums are not rebuilt in
            // this case.
            if (this.JAB)
			{
				if (Boolean2 && !Boolean4)
				{
					if (!this.N.JD)
					{
						Boolean1 = true;
						foreach (DataColumn DataColumn in DUY.B(this.N.KD).Columns)
						{
							if (DataColumn.ColumnName.Length >= 4)
							{
								if (DataColumn.ColumnName.Substring(0, 4).Equals(this.BID.B(1044585)))
								{
									if (!DataColumn.ColumnName.Equals(this.BID.B(12813)))
									{
										if (!DataColumn.ColumnName.Equals(this.BID.B(14069)))
										{
											if (DataColumn.DataType.ToString().Equals(this.BID.B(1052125)))
											{
												WEB1[DataColumn.ColumnName] = "";
											}
											else
											{
												WEB1[DataColumn.ColumnName] = 0;
											}
										}
									}
								}
							}
						}
						this.CB.C = 0.0;
						this.CB.S = 0.0;
						this.CB.R = 0.0;
						WEB1.G = 0;
						WEB1.K = 0;
						WEB1.I = 0;
						this.GT(this.BID.B(1933), this.BID.B(15347), WEB1.U);
						Boolean_Reset = true;
					}
				}
			}
			// Both branches zero the counts and the CB sums first, so totals never carry over from
			// an earlier run.
			if (!Boolean_Reset)
			{
				WEB1.G = 0;
				WEB1.K = 0;
				WEB1.I = 0;
				try
				{
					this.CB.C = 0.0;
					this.CB.S = 0.0;
					this.CB.R = 0.0;
					// Each exception is caught outside the loop. A failure on any row stops the
					// counting, and the counts and sums gathered up to that point are kept.
					foreach(DataRow DataRow in this.NPY.B(this.N.KD).Rows)
					{
						BZ BZ = DataRow as BZ;
						if (DataRow != null)
						{
							if (!BZ.XB())
							{
								if (!BZ.ZB())
								{
									string String1 = BZ.E;
									double DoubleValue3 = this.EAB(BZ.F);
									int Int32_1;
									if (String1.Length >= 4 && int.TryParse(String1.Substring(0, 4), out Int32_1))
									{
										int Int32_2 = ZGD.B - Int32_1;
										if (Int32_1 <= ZGD.B)
										{
											if (!BZ.LC())
											{
												if (BZ.L.Equals(this.BID.B(1043450)))
												{
													// When PC() is false, the row counts only if FAB
													// returns true, meaning N is not in FAB's table.
													// G-group rows skip this filter.
													if (!BZ.PC())
														if (!this.FAB(BZ.N))
															continue;
													WEB1.I++;
													this.CB.S += DoubleValue3;
													continue;
												}
											}
										}
										// A difference of 6 or less, including a negative one,
										// goes to G.
										if (Int32_2 <= 6)
										{
											WEB1.G++;
											this.CB.C += DoubleValue3;
										}
										else
										{
											// Because && binds tighter than ||, this reads as a
											// difference from 7 to 16, or else a difference of at
											// most 17 with LC() false and L equal to the second
											// code. So a difference of 17 counts only through the
											// second clause.
											if (Int32_2 <= 16 && Int32_2 > 6 || Int32_2 <= 17 && !BZ.LC() && BZ.L.Equals(this.BID.B(1043441)))
											{
												if (!BZ.PC())
													if (!this.FAB(BZ.N))
														continue;
												WEB1.K++;
												this.CB.R += DoubleValue3;
											}
										}
									}
								}
							}
						}
					}
				}
				catch (Exception)
				{
				}
				// The weighted totals are the counts times 7000, 10000 and 4000. For example, G=2,
				// I=0 and K=1 give H=14000, J=0, L=4000 and M=18000.
				WEB1.H = (double)WEB1.G * 7000.0;
				WEB1.J = (double)WEB1.I * 10000.0;
				WEB1.L = (double)WEB1.K * 4000.0;
				WEB1.M = WEB1.H + WEB1.L + WEB1.J;
				// EAB(null) lets CAB choose the CZ rows, and the total it returns is stored in
				// both E and N.
				WEB1.N = (WEB1.E = this.EAB(null));
				if (this.XO.Equals(this.BID.B(1043921)))
				{
					this.N.AE(this.BID.B(56502), this.BID.B(6660), WEB1.N);
				}
				JEB JEB1 = ZTY.B(this.N.KD).Rows[this.O] as JEB;
				// The five V fields below are added only when they are positive, so negative
				// values there never reduce P.
				WEB1.P = this.V.D + this.V.F + this.BT(XTY.B(this.N.KD), this.BID.B(14839)) + JEB1.J + this.V.UB;
				if (this.V.CB > 0.0)
				{
					WEB1.P += this.V.CB;
				}
				if (this.V.GB > 0.0)
				{
					WEB1.P += this.V.GB;
				}
				if (this.V.IB > 0.0)
				{
					WEB1.P += this.V.IB;
				}
				if (this.V.KB > 0.0)
				{
					WEB1.P += this.V.KB;
				}
				if (this.V.NB > 0.0)
				{
					WEB1.P += this.V.NB;
				}
				WEB1.O = WEB1.P + WEB1.Q;
				// R is two-thirds of O. S is the smallest of M, N and R: M=18000, N=12000 and
				// O=30000 (R=20000) give S=12000.
				WEB1.R = 2.0 * WEB1.O / 3.0;
				double DoubleValue4 = WEB1.M;
				if (DoubleValue4 > WEB1.N)
				{
					DoubleValue4 = WEB1.N;
				}
				if (DoubleValue4 > WEB1.R)
				{
					DoubleValue4 = WEB1.R;
				}
				WEB1.S = DoubleValue4;
				// T is recomputed only when N.GC is set and Boolean2 is false, using the linked
				// WEB row's six KT flags. In any other case, T keeps the value the row already
				// held.
				if (this.N.GC)
				{
					if (!Boolean2)
					{
						WEB WEB2 = DUY.B(this.N.IC.KD).Rows[this.O] as WEB;
						bool Boolean5;
						if (!KT(WEB2, this.BID.B(54902))
						   && !KT(WEB2, this.BID.B(54907))
							&& !KT(WEB2, this.BID.B(54912))
							&& !KT(WEB2, this.BID.B(54917))
							&& !KT(WEB2, this.BID.B(54922))
							&& !KT(WEB2, this.BID.B(54927)))
						{
							Boolean5 = false;
						}
						else
						{
							Boolean5 = true;
						}
						bool Boolean6 = Boolean5;
						if (Boolean6)
						{
							WEB1.T = this.N.IC.QE(this.BID.B(1933), this.BID.B(15347));
						}
						else
						{
							WEB1.T = 0.0;
						}
					}
				}
				// U is S minus T, floored at 0, and GT receives it. If Boolean4 holds, GT is then
				// called again with LB instead.
				DoubleValue4 = WEB1.S - WEB1.T;
				WEB1.U = ((DoubleValue4 < 0.0) ? 0.0 : DoubleValue4);
				this.GT(this.BID.B(1933), this.BID.B(15347), WEB1.U);
				if (Boolean4)
				{
					WEB1.U = 0.0;
					WEB1.T = 0.0;
					Boolean1 = true;
					WEB1.EB = WEB1.M;
					// FB is IT(EB, 0.025). HB uses GB only when the first flag is set, and JB uses
					// IB when any of the other five is set. LB is the smaller of S and their sum
					// KB.
					WEB1.FB = this.IT(WEB1.EB, 0.025);
					if (KT(WEB1, this.BID.B(54902)))
					{
						WEB1.HB = WEB1.GB * WEB1.FB;
					}
					else
					{
						WEB1.HB = 0.0;
					}
					if (KT(WEB1, this.BID.B(54907)) || KT(WEB1, this.BID.B(54912)) || KT(WEB1, this.BID.B(54917)) || KT(WEB1, this.BID.B(54922)) || KT(WEB1, this.BID.B(54927)))
					{
						WEB1.JB = WEB1.IB * WEB1.FB;
					}
					else
					{
						WEB1.JB = 0.0;
					}
					WEB1.KB = WEB1.HB + WEB1.JB;
					WEB1.LB = ((WEB1.S < WEB1.KB) ? WEB1.S : WEB1.KB);
					this.GT(this.BID.B(1933), this.BID.B(15347), WEB1.LB);
				}
				else
				{
					WEB1.EB = (WEB1.FB = 0.0);
				}
			}
			// MY runs on every path, whichever branch was taken above. It runs before the PS and
			// LS gate.
			this.MY();
			if (this.PS(WEB1.R, WEB1.S))
			{
				if (this.LS(this.IS(this.BID.B(2004), this.BID.B(3439))))
				{
					WEB1.NB = this.IT(WEB1.M, 0.025);
					WEB1.OB = WEB1.PB * WEB1.NB;
					WEB1.QB = WEB1.RB * WEB1.NB;
					WEB1.SB = WEB1.OB + WEB1.QB;
					if (Boolean1)
					{
						// Boolean1 marks the reset or flagged paths. On those paths LB replaces U
						// in TB, UB and ZB, and XB (KB minus R) becomes one more cap on YB.
						WEB1.TB = this.HT(WEB1.M, WEB1.LB);
						WEB1.UB = this.HT(WEB1.N, WEB1.LB);
					}
					else
					{
						WEB1.TB = this.HT(WEB1.M, WEB1.U);
						WEB1.UB = this.HT(WEB1.N, WEB1.U);
					}
					WEB1.WB = this.IT(WEB1.VB, 0.66666666666666663);
					if (Boolean1)
					{
						WEB1.XB = WEB1.KB - WEB1.R;
					}
					else
					{
						WEB1.XB = 0.0;
					}
					// YB is SB capped in turn by TB, UB and WB (two-thirds of VB), and by XB when
					// Boolean1 is set. AC adds the chosen base ZB to YB, and GT receives AC last,
					// replacing the value written earlier.
					WEB1.YB = WEB1.SB;
					if (WEB1.YB > WEB1.TB)
					{
						WEB1.YB = WEB1.TB;
					}
					if (WEB1.YB > WEB1.UB)
					{
						WEB1.YB = WEB1.UB;
					}
					if (WEB1.YB > WEB1.WB)
					{
						WEB1.YB = WEB1.WB;
					}
					if (Boolean1)
					{
						if (WEB1.YB > WEB1.XB)
						{
							WEB1.YB = WEB1.XB;
						}
					}
					if (Boolean1)
					{
						WEB1.ZB = WEB1.LB;
					}
					else
					{
						WEB1.ZB = WEB1.U;
					}
					WEB1.AC = WEB1.YB + WEB1.ZB;
					this.GT(this.BID.B(1933), this.BID.B(15347), WEB1.AC);
				}
			}
		}

		/// <summary>
		/// When JT is false, its inputs are zeroed first, so FC comes out 0. FC is otherwise half
		/// of HC and/or half of IC, capped by GC. For example, HC=4000, IC=0 and GC=1500 give a
		/// half of 2000, which is capped to 1500. A negative result is raised to 0.
		/// </summary>
		private void LAB()
		{
			if (!this.JT)
			{
				this.CB.HC = 0.0;
				this.CB.IC = 0.0;
				this.CB.GC = 0.0;
				this.CB.HD = 0.0;
				this.U.QB = 0.0;
				this.U.RB = 0.0;
			}
			double DoubleValue1 = this.CB.HC * 0.5;
			double DoubleValue2 = this.CB.IC * 0.5;
			this.CB.FC = 0.0;
			if (DoubleValue1 <= 0.0 && DoubleValue2 > 0.0)
			{
				if (DoubleValue2 < this.CB.GC)
				{
					this.CB.FC = DoubleValue2;
				}
				else
				{
					this.CB.FC = this.CB.GC;
				}
			}
			else
			{
				if (DoubleValue1 > 0.0 && DoubleValue2 <= 0.0)
				{
					if (DoubleValue1 < this.CB.GC)
					{
						this.CB.FC = DoubleValue1;
					}
					else
					{
						this.CB.FC = this.CB.GC;
					}
				}
				else
				{
					if (this.CB.GC <= DoubleValue1 + DoubleValue2)
					{
						this.CB.FC = this.CB.GC;
					}
					else
					{
						this.CB.FC = DoubleValue1 + DoubleValue2;
					}
				}
			}
			if (this.CB.FC < 0.0)
			{
				this.CB.FC = 0.0;
			}
			// The comparison uses values truncated to int, so 10.9 against 10 counts as equal and
			// leaves CB.M as it is.
			if ((int)this.CB.M > (int)this.P.S)
			{
				this.CB.M = 0.0;
				this.N.EF(NPC.C, OPC.V);
			}
			if (this.AT(this.BID.B(1528), this.BID.B(2778)) && this.JS(this.CB, this.BID.B(10658)).Equals(this.BID.B(1043522)))
			{
				this.CB.UB = 5;
			}
			else
			{
				this.CB.UB = 0;
			}
			if (this.JT && this.JS(this.CB, this.BID.B(10460)).Equals(this.BID.B(1043522)))
			{
				this.CB.CB = 1;
			}
			else
			{
				this.CB.CB = 0;
			}
			if (this.JT && this.JS(this.CB, this.BID.B(10497)).Equals(this.BID.B(1043522)))
			{
				this.CB.FB = 1;
			}
			else
			{
				this.CB.FB = 0;
			}
			// CB.V records the previous state of the flag, so the calls below run only when the
			// flag changes. Going 0 to 1 calls MY. Going 1 to 0 calls DY, clears Q.FB and only
			// then calls MY.
			if (this.JS(this.CB, this.BID.B(10359)).Equals(this.BID.B(1043522)))
			{
				if (this.CB.V == 0)
				{
					this.MY();
				}
				this.CB.V = 1;
			}
			else
			{
				if (this.CB.V == 1)
				{
					this.DY();
					this.Q.FB = 0.0;
					this.MY();
				}
				this.CB.V = 0;
			}
		}

		/// <summary>
		/// Runs DY, GY, VY, XY and BZ in this fixed order.
		/// </summary>
		private void MAB()
		{
			this.DY();
			this.GY();
			this.VY();
			this.XY();
			this.BZ();
		}

		/// <summary>
		/// P.Q is reset to 0 and then built up from each WUY row's EQ(index) result. KX runs once
		/// at the end, after the total is complete.
		/// </summary>
		protected virtual void EQ()
		{
			this.P.Q = 0.0;
			int Int32_1 = this.WUY.B(this.N.KD).Rows.Count;
			for (int Int32_2 = 0; Int32_2 < this.WUY.B(this.N.KD).Rows.Count; Int32_2++)
			{
				this.P.Q += this.EQ(Int32_2);
			}
			this.KX();
		}

		/// <summary>
		/// Copies U.C and U.D into the row, then sets X to HT(V, W). If X is below 40, the row's DC
		/// and BC are zeroed and it adds 0. Otherwise ZB is the sum of 15 columns named by the
		/// fixed prefix plus 1 through 15, BC is HT(ZB, AC), and DC is BC capped by CC.
		/// </summary>
		private double EQ(int index)
		{
			ICB ICB1 = this.WUY.B(this.N.KD).Rows[index] as ICB;
			if (ICB1 == null)
			{
				return 0.0;
			}
			ICB1.D = this.U.C;
			ICB1.E = this.U.D;
			ICB1.X = this.HT(ICB1.V, ICB1.W);
			if (ICB1.X < 40.0)
			{
				ICB1.DC = 0.0;
				ICB1.BC = 0.0;
				return 0.0;
			}
			double DoubleValue1 = 0.0;
			for (int Int32_1 = 1; Int32_1 <= 15; Int32_1++)
			{
				DoubleValue1 += this.IS(this.BID.B(1340), this.BID.B(1044585) + Int32_1.ToString(), index);
			}
			ICB1.ZB = DoubleValue1;
			ICB1.BC = this.HT(ICB1.ZB, ICB1.AC);
			ICB1.DC = ICB1.BC;
			if (ICB1.DC > ICB1.CC)
			{
				ICB1.DC = ICB1.CC;
			}
			return ICB1.DC;
		}

		private void NAB()
		{
            ZCB ZCB1 = XUY.B(this.N.KD).Rows[this.O] as ZCB;
			if (ZCB1 == null)
			{
				return;
			}
            // AC is the plain sum of the nine fields IB through QB, with no caps applied.
            ZCB1.C = this.FD;
            ZCB1.AC = ZCB1.IB + ZCB1.JB + ZCB1.KB + ZCB1.LB + ZCB1.MB + ZCB1.NB + ZCB1.OB + ZCB1.PB + ZCB1.QB;
		}

		/// <summary>
		/// FQ through NQ do nothing in this class, and derived classes can override them.
		/// </summary>
		protected virtual void FQ()
		{
		}

		protected virtual void GQ()
		{
		}

		protected virtual void HQ()
		{
		}

		protected virtual void IQ()
		{
		}

		protected virtual void JQ()
		{
		}

		protected virtual void KQ()
		{
		}

		protected virtual void LQ()
		{
		}

		protected virtual void MQ()
		{
		}

		protected virtual void NQ()
		{
		}

		/// <summary>
		/// For every row of the table from N.ND, each of two columns is put back to 0 and reported
		/// through N.IF when its value is above 12. A conversion failure is caught per row, so the
		/// loop moves on. A failure on the first column also skips the check on the second column
		/// for that row.
		/// </summary>
		private void OAB()
		{
			DataTable DataTable1 = this.N.ND(this.BID.B(2351));
			if (DataTable1 == null)
			{
				return;
			}
			for (int Int32_1 = 0; Int32_1 < DataTable1.Rows.Count; Int32_1++)
			{
				try
				{
					if (Convert.ToInt32(DataTable1.Rows[Int32_1][this.BID.B(11416)]) > 12)
					{
						DataTable1.Rows[Int32_1][this.BID.B(11416)] = 0;
						this.N.IF(NPC.C, OPC.BB, this.BID.B(1043447), this.BID.B(1052152));
					}
					if (Convert.ToInt32(DataTable1.Rows[Int32_1][this.BID.B(2869)]) > 12)
					{
						DataTable1.Rows[Int32_1][this.BID.B(2869)] = 0;
						this.N.IF(NPC.C, OPC.BB, this.BID.B(1043447), this.BID.B(1052152));
					}
				}
				catch (Exception)
				{
				}
			}
		}

		/// <summary>
		/// Fetches an SPC through N.GF with index 18 and calls OO on it when one is returned.
		/// </summary>
		private void PAB()
		{
			SPC SPC1 = this.N.GF(this.BID.B(1429), 18);
			if (SPC1 != null)
			{
				string String_Z = SPC1.OO();
			}
		}

		/// <summary>
		/// Chooses which N.GF index (6, 0 or both) gets OO called, depending on columnName. In the
		/// third case, each index is used only when its BT value is above 0.
		/// </summary>
		private void QAB(string columnName)
		{
			if (columnName.Equals(this.BID.B(2843)))
			{
				SPC SPC1 = this.N.GF(this.BID.B(1429), 6);
				if (SPC1 != null)
				{
					string String_Z = SPC1.OO();
				}
			}
			else
			{
				if (columnName.Equals(this.BID.B(13378)))
				{
					SPC SPC2 = this.N.GF(this.BID.B(1429), 0);
					if (SPC2 != null)
					{
						string String_Z2 = SPC2.OO();
					}
				}
				else
				{
					if (columnName.Equals(this.BID.B(1052157)))
					{
						if (this.BT(this.BID.B(2296), this.BID.B(2843)) > 0.0)
						{
							SPC SPC3 = this.N.GF(this.BID.B(1429), 6);
							if (SPC3 != null)
							{
								string String_Z3 = SPC3.OO();
							}
						}
						if (this.BT(this.BID.B(2296), this.BID.B(13378)) > 0.0)
						{
							SPC SPC4 = this.N.GF(this.BID.B(1429), 0);
							if (SPC4 != null)
							{
								string String_Z4 = SPC4.OO();
							}
						}
					}
				}
			}
		}

		/// <summary>
		/// Stops early when the HBB row or RGD.E is missing. Any exception from building F and G is
		/// caught, for example when U.U is shorter than 6 characters. The fields assigned before
		/// the failure keep their new values.
		/// </summary>
		private void RAB()
		{
			HBB HBB1 = YUY.B(this.N.KD).Rows[this.O] as HBB;
			if (HBB1 == null || RGD.E == null)
			{
				return;
			}
			HBB1.D = RGD.E.Q;
			double DoubleValue1;
			try
			{
				HBB1.F = (this.U.LD() ? "" : this.U.M);
				HBB1.G = this.U.S + this.BID.B(1043568) + this.U.T + this.BID.B(1051781) + this.U.U.Substring(0, 3) + this.BID.B(1043568) + this.U.U.Substring(3, 3);
			}
			catch (Exception)
			{
			}
			DoubleValue1 = this.S.HB;
			// K is HB times 0.85 below 300, and 255 from 300 upward. Both parts agree at 300 (300
			// × 0.85 = 255). For example, HB=200 gives K=170. L is HT(HB, 300) times 0.95.
			if (DoubleValue1 < 300.0)
			{
				HBB1.K = DoubleValue1 * 0.84999999999999998;
			}
			else
			{
				HBB1.K = 255.0;
			}
			HBB1.L = this.HT(DoubleValue1, 300.0) * 0.94999999999999996;
			HBB1.M = HBB1.K + HBB1.L;
			// N is raised to M when the KT flag is set and N.JD is false. A larger existing N is
			// kept. When the flag is unset, N is 0.
			if (KT(HBB1, this.BID.B(19000)))
			{
				if (HBB1.N < HBB1.M)
				{
					if (!this.N.JD)
					{
						HBB1.N = HBB1.M;
					}
				}
			}
			else
			{
				HBB1.N = 0.0;
			}
			// O, P and R are capped at 1.5, 3.9 and 2.1 before the sum S. Q is added uncapped.
			if (HBB1.O > 1.5)
			{
				HBB1.O = 1.5;
			}
			if (HBB1.P > 3.8999999999999999)
			{
				HBB1.P = 3.8999999999999999;
			}
			if (HBB1.R > 2.1000000000000001)
			{
				HBB1.R = 2.1000000000000001;
			}
			HBB1.S = HBB1.O + HBB1.P + HBB1.Q + HBB1.R;
			HBB1.T = this.HT(HBB1.N, HBB1.S);
			HBB1.U = this.HT(DoubleValue1, HBB1.N);
		}

		private void SAB()
		{
			FCB FCB1 = AVY.B(this.N.KD).Rows[this.O] as FCB;
			FCB1.E = this.U.C + this.BID.B(1043568) + this.U.D;
			foreach (DataRow DataRow in ZUY.B(this.N.KD).Rows)
			{
				GCB GCB1 = DataRow as GCB;
				if (GCB1 != null)
				{
					if (!GCB1.T() && GCB1.G.Equals(this.BID.B(1052164)))
					{
						GCB1.I = GCB1.F + GCB1.H;
					}
					else
					{
						if (!GCB1.T() && GCB1.G.Equals(this.BID.B(1043571)))
						{
							GCB1.I = GCB1.F - GCB1.H;
						}
					}
				}
			}
		}

		/// <summary>
		/// Passes the event's three values to VAB, but only while ED is set.
		/// </summary>
		private void TAB(object sender, ZGD.UGD e)
		{
			if (this.ED)
			{
				this.VAB(e.A, e.B, e.C);
			}
		}

        /// <summary>
        /// Rebuilds derived U fields after columnName changes. When XO matches, the JS value is
        /// checked against a cached table of 11 codes. A non-empty value outside the table clears
        /// U.GC and triggers N.EF. N.XD is then called either way.
        /// </summary>
        protected virtual void OQ(string columnName)
        {
            if (this.XO.Equals(this.BID.B(1043589)))
            {
                string Text = JS(U, this.BID.B(47887));
                if (Text.Length != 0)
                {
                    string String1;
                    bool Boolean_Known = false;
                    if ((String1 = Text) != null)
                    {
                        if (ZHD.J == null)
                        {
                            Dictionary<string, int> Dictionary1 = new Dictionary<string, int>(11);
                            Dictionary1.Add(this.BID.B(1043594), 0);
                            Dictionary1.Add(this.BID.B(1043605), 1);
                            Dictionary1.Add(this.BID.B(1043616), 2);
                            Dictionary1.Add(this.BID.B(1043627), 3);
                            Dictionary1.Add(this.BID.B(1043638), 4);
                            Dictionary1.Add(this.BID.B(1043649), 5);
                            Dictionary1.Add(this.BID.B(1043660), 6);
                            Dictionary1.Add(this.BID.B(1043671), 7);
                            Dictionary1.Add(this.BID.B(1043682), 8);
                            Dictionary1.Add(this.BID.B(1043693), 9);
                            Dictionary1.Add(this.BID.B(1043704), 10);
                            ZHD.J = Dictionary1;
                        }
                        int Int32_1;
                        if (ZHD.J.TryGetValue(String1, out Int32_1))
                        {
                            switch (Int32_1)
                            {
                                case 0:
                                case 1:
                                case 2:
                                case 3:
                                case 4:
                                case 5:
                                case 6:
                                case 7:
                                case 8:
                                case 9:
                                case 10:
                                    // For a listed code, U.HC is set except when the edited column
                                    // is the one excluded here.
                                    if (!columnName.Equals(this.BID.B(47914)))
                                    {
                                        this.U.HC = this.BID.B(1043522);
                                    }
                                    Boolean_Known = true;
                                    break;
                            }
                        }
                    }
                    if (!Boolean_Known)
                    {
                        this.U.GC = "";
                        this.N.EF(NPC.C, OPC.NB);
                    }
                }
                this.N.XD(this.BID.B(743));
            }

            this.U.E = this.U.C + this.BID.B(1043568) + this.JS(this.U, this.BID.B(46839));

            if (this.U.RD())
            {
                this.U.P = "";
            }
            if (this.U.JD())
            {
                this.U.L = "";
            }
            // text2 gathers K, J and L, each with its separator, and P receives it. The optional O
            // prefix is added after that. M is the trimmed result, and N is the untrimmed result
            // with S and T appended. P is reassigned here even if RD() cleared it above.
            string text2 = "";
            if (!this.U.HD() && this.U.K.Length > 0)
            {
                text2 = text2 + this.U.K + this.BID.B(1043571);
            }
            if (!this.U.FD() && this.U.J.Length > 0)
            {
                text2 = text2 + this.U.J + this.BID.B(1043568);
            }
            text2 += this.U.L;
            this.U.P = text2;
            if (!this.U.PD() && this.U.O.Length != 0)
            {
                text2 = this.BID.B(1046100) + this.U.O + this.BID.B(1043568) + text2;
            }

            this.U.M = text2.Trim();

            if (!this.U.XD() && this.U.S.Length != 0)
            {
                text2 = text2 + this.BID.B(1043568) + this.U.S;
            }
            if (!this.U.ZD() && this.U.T.Length != 0)
            {
                text2 = text2 + this.BID.B(1043568) + this.U.T;
            }
            this.U.N = text2;

            if (this.XO.Equals(this.BID.B(1043921)))
            {
                string text3 = this.U.L;
                if (!this.U.TD() && this.U.Q.Length != 0)
                {
                    // The GU result of Q gets one of two prefixes, chosen by RGD.F, unless its
                    // upper-case form already contains any of three fixed markers. R's separator
                    // is dropped when text3 is still empty.
                    string text4 = this.GU(this.U.Q);
                    if (!text4.ToUpper().Contains(this.BID.B(1043534)) && !text4.ToUpper().Contains(this.BID.B(68134)) && !text4.ToUpper().Contains(this.BID.B(1043541)))
                    {
                        if (RGD.F == FGD.B)
                        {
                            text4 = this.BID.B(1043546) + text4;
                        }
                        else
                        {
                            text4 = this.BID.B(1043553) + text4;
                        }
                    }
                    text3 = text3 + this.BID.B(1051781) + text4;
                }
                if (!this.U.VD() && this.U.R.Length != 0)
                {
                    string text5 = this.BID.B(1051781);
                    if (text3.Length == 0)
                    {
                        text5 = "";
                    }
                    text3 += text5 + this.U.R;
                }
                this.N.AE(this.BID.B(56511), this.BID.B(1052167), text3);
            }
            if (this.N.GC)
            {
                if (!this.U.LG() && this.U.ZB.Equals(this.BID.B(1043790)) && this.N.SE(this.N.HC, this.BID.B(1881), this.BID.B(47760)).Equals(this.BID.B(1043790)))
                {
                    this.N.AE(this.N.HC, this.BID.B(1881), this.BID.B(47760), this.BID.B(1044928));
                }
                if (this.LS(this.V.L) && this.LS(this.U.QB))
                {
                    // N.UD is saved and set true around the PS check, then restored, so the flag
                    // leaves in the state it came in. EF still runs afterward whether or not V.L
                    // was zeroed.
                    bool UD = this.N.UD;
                    this.N.UD = true;
                    if (!this.PS(this.V.L, 0.0))
                    {
                        this.V.L = 0.0;
                    }
                    this.N.UD = UD;
                    this.N.EF(NPC.C, OPC.XG);
                }
                this.N.AE(this.N.HC, this.BID.B(1860), this.BID.B(14914), this.U.QB);
            }

            if (columnName.Equals(DKM.B(this.WJY.C(this.N.KD)).ColumnName)
                || columnName.Equals(EKM.B(this.WJY.C(this.N.KD)).ColumnName)
                || columnName.Equals(FKM.B(this.WJY.C(this.N.KD)).ColumnName)
                || columnName.Equals(GKM.B(this.WJY.C(this.N.KD)).ColumnName)
                || columnName.Equals(HKM.B(this.WJY.C(this.N.KD)).ColumnName)
                || columnName.Equals(this.BID.B(47798))
                || columnName.Equals(this.BID.B(47779)))
            {
                this.SP();
            }
            if (!this.U.HG() && !this.U.XB.Equals(this.BID.B(1043734)))
            {
                this.U.YB = "";
            }
            if ((int)RGD.CB != 0)
            {
                this.RAB();
            }
            if (!this.JT && (this.LS(this.U.QB) || this.LS(this.U.RB)))
            {
                this.U.QB = 0.0;
                this.U.RB = 0.0;
            }
            // A 10-character Z, or failing that AB, is split 3/3/4, so "1234567890" gives "123",
            // "456" and "7890". Other lengths leave S.LB, MB and NB as they were.
            if (!this.U.LE() && this.U.Z.Length == 10)
            {
                this.S.LB = this.U.Z.Substring(0, 3);
                this.S.MB = this.U.Z.Substring(3, 3);
                this.S.NB = this.U.Z.Substring(6, 4);
            }
            else
            {
                if (!this.U.NE() && this.U.AB.Length == 10)
                {
                    this.S.LB = this.U.AB.Substring(0, 3);
                    this.S.MB = this.U.AB.Substring(3, 3);
                    this.S.NB = this.U.AB.Substring(6, 4);
                }
            }
            if (columnName.Equals(this.BID.B(47760)))
            {
                this.SP();
            }
            if (!this.U.FE())
            {
                try
                {
                    // Moves W into NC and clears W for either of two codes. The try/finally
                    // restores N.UD even if an assignment throws, and the outer catch swallows
                    // that exception.
                    if (this.U.W.Equals(this.BID.B(1043522))
                        || this.U.W.Equals(this.BID.B(1043574)))
                    {
                        bool Boolean_UD = this.N.UD;
                        this.N.UD = true;
                        try
                        {
                            this.U.NC = this.U.W;
                            this.U.W = "";
                        }
                        finally
                        {
                            this.N.UD = Boolean_UD;
                        }
                    }
                }
                catch (Exception)
                {
                }
            }
        }
	}
}
