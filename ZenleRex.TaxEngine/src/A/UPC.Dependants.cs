/*
 * Fills computed fields on several table rows for the row index O. MY resolves the people named in
 * the primary row and each child row to index numbers with BS and records each accepted index in
 * an int array. A second pass over the same child rows then computes per-row amounts and running
 * sums, and a walk over the NPY rows adds totals into X and vsaRecord.FB. RY builds a two-part
 * amount on the LZ row from parameters chosen by the string XO, reading QY (which also writes
 * CB.ZC) and, in one case, NY. SY caps and splits amounts on the EEB row.
 */
using System;

using System.Data;
using System.Collections.Specialized;
using System.Windows.Forms;

namespace A
{
	public abstract partial class UPC : TPC
	{
		private void MY()
		{
			// Holds each person index that MY has already accepted. BS results of 0 are never
			// stored, so zero slots never match a real index.
			int[] dpArr = new int[20];
			YD = false;
			// Both rows are read at index O. If either cast fails, the method returns with YD
			// already false and nothing else changed.
			ZenleRex.TaxEngine.TaxDataRep.JZ teacherRecord = GQY.B(N.KD).Rows[O] as ZenleRex.TaxEngine.TaxDataRep.JZ;
			ZenleRex.TaxEngine.TaxDataRep.TDB vsaRecord = MJY.B(N.KD).Rows[O] as ZenleRex.TaxEngine.TaxDataRep.TDB;
			if (teacherRecord == null || vsaRecord == null)
			{
				return;
			}

			int iSECount = 0;

			// The value is checked only when it is non-empty. It must be exactly four digits,
			// split as a 1–12 part and a 1–31 part. For example "1305" fails on 13, "0229" passes,
			// and a non-numeric part parses to 0 and fails. Failure is reported through EF and
			// clears teacherRecord.C.
			string sSDateT = JS(teacherRecord, BID.B(5440));

			if (!sSDateT.Equals(""))
			{
				bool iSDate_error = false;
				if (sSDateT.Length != 4)
				{
					iSDate_error = true;
				}
				else
				{
					int sI = 0;
					if (!int.TryParse(sSDateT.Substring(0, 2), out sI))
						sI = 0;
					int sD = 0;
					if (!int.TryParse(sSDateT.Substring(2, 2), out sD))
						sD = 0;

					if (sI > 12 || sD > 31 || sI == 0 || sD == 0)
					{
						iSDate_error = true;
					}
				}

				if (iSDate_error)
				{
					N.EF(NPC.C, OPC.YB);
					teacherRecord.C = "";
				}
			}

			bool bT = false;
			int dpCount = 0;
			bool bS = false;

			// These copies are made before the try block, so they always happen. S feeds W below,
			// Z feeds each child's L, and CB feeds each child's Y.
			teacherRecord.S = NC;
			teacherRecord.Z = OC;
			teacherRecord.CB = QC;

			try
			{
				if (!teacherRecord.WB() && !teacherRecord.UB())
				{
					if (teacherRecord.J.Length != 0 && teacherRecord.I.Length != 0)
					{
						// A BS result of 0 means no match and skips all of this. Any other result
						// is treated as one-based, so iD = _iT - 1 is used for every N.SE and N.QE
						// lookup.
						int _iT = BS(teacherRecord.J, teacherRecord.I);
						if (_iT != 0 && CAB(teacherRecord.J) && DAB(teacherRecord.J))
						{
							IY(BID.B(72760), 0, _iT);
							YD = true;
							if (UP)
							{
								int iD = _iT - 1;
								double fdfd = 0;
								string sBDate = N.SE(BID.B(123), BID.B(3876), iD);
								int _iAge = 0;
								// Age is ZGD.B minus the first four characters of an
								// eight-character date. For example "19900515" with ZGD.B 2020
								// gives 30. Any other length, or a failed parse, leaves the age at
								// 0.
								if (sBDate.Length == 8 && int.TryParse(sBDate.Substring(0, 4), out _iAge))
									_iAge = ZGD.B - _iAge;
								// When LY holds, R gets the same value that later selects NPY
								// rows. fdfd is then 2000 if the person is at least 18 or the KT
								// flag on AKY's row is set.
								if (LY(N.SE(BID.B(123), BID.B(3876), iD), N.SE(BID.B(123), BID.B(3953), iD)))
								{
									teacherRecord.R = BID.B(1043522);
									if (_iAge >= 18 || KT(AKY.B(N.KD), BID.B(43124)))
										fdfd = 2000;
									else
										fdfd = 0;
								}
								else
								{
									teacherRecord.R = BID.B(1043574);
									fdfd = 0;
								}
								// Without the KT flag, U takes the computed amount. With it, the
								// existing U is kept only when PS holds for 2000 or for 0, and
								// otherwise it is reset to 0.
								if (!KT(teacherRecord, BID.B(5697)))
								{
									teacherRecord.U = fdfd;
								}
								else if (!PS(teacherRecord.U, 2000))
									if (!PS(teacherRecord.U, 0))
										teacherRecord.U = 0;
								teacherRecord.T = teacherRecord.X = N.QE(BID.B(123), BID.B(4099), iD);
								teacherRecord.W = teacherRecord.S + teacherRecord.U;
								teacherRecord.Y = IT(HT(teacherRecord.W, teacherRecord.T), PW);
								// bS and bT become true only on this path. bT later decides
								// whether a child row that names the primary person is excluded
								// from the first child amount or receives teacherRecord.Y as BB.
								bS = true;
								bT = true;
								if (OS(teacherRecord.X))
								{
									teacherRecord.X = 1;
								}

								teacherRecord.K = teacherRecord.J + BID.B(1043568) + teacherRecord.I;
								teacherRecord.P = sBDate.Length > 4 ? sBDate.Substring(0, 4) : "";
								teacherRecord.Q = N.SE(BID.B(123), BID.B(3977), iD);

								string q = N.SE(BID.B(123), BID.B(3929), iD);
								// Long values are split at the first separator found at or after
								// position 20; if none exists the whole value goes to L.
								if (q.Length > 25)
								{
									// IndexOf searches from position 20 to the end. For a
									// 30-character value with the separator at 23, L gets 23
									// characters and N gets the remaining 7, which start with the
									// separator.
									int q1 = q.IndexOf(BID.B(1043568), 20, q.Length - 20);
									if (q1 < 0)
										q1 = q.Length;
									teacherRecord.L = q.Substring(0, q1);
									teacherRecord.N = q.Substring(q1);
								}
								else
								{
									teacherRecord.L = q;
								}
							}
						}
					}
				}
			}
			catch (Exception err) {}

			// This runs whenever the full path above did not finish, including after an exception
			// part way through. It clears every derived field, so partly written values do not
			// remain.
			if (!bS)
			{
				teacherRecord.K = teacherRecord.L = teacherRecord.N = "";
				teacherRecord.P = teacherRecord.Q = teacherRecord.R = "";
				teacherRecord.Y = 0;
				teacherRecord.U = 0;
				teacherRecord.X = 0;
				teacherRecord.W = 0;
				YD = false;
			}

			bS = false;

			// In the first child pass, each row can name two people, E/D and P/O. Each index is
			// accepted once across all rows. A repeat has its row's two fields cleared, with N.UD
			// raised for the writes and then restored. The primary person is not placed in dpArr,
			// so naming them here is not treated as a repeat.
			int iC = 0;
			while (iC < FUY.B(N.KD).Rows.Count)
			{
				ZenleRex.TaxEngine.TaxDataRep.KZ childRecord = FUY.B(N.KD).Rows[iC] as ZenleRex.TaxEngine.TaxDataRep.KZ;
				if (childRecord != null)
				{
					bS = false;

					try
					{
						if (!childRecord.NB() && !childRecord.LB() && childRecord.E.Length != 0
								&& childRecord.D.Length != 0)
						{
							int _iT = BS(childRecord.E, childRecord.D);
							if (_iT != 0)
							{
								if (!KY(dpArr, _iT))
								{
									// This pass must run before the second pass, because the
									// second pass only uses people whose index was stored here.
									dpArr[dpCount++] = _iT;
									JY(iC, _iT);
									bS = true;
								}
								else
								{
									// Since we already have this person listed, zero it out.
									N.EF(NPC.C, OPC.KC);
									bool previous = N.UD;
									N.UD = true;
									N.AE(BID.B(246), BID.B(5867), iC, "");
									N.AE(BID.B(246), BID.B(5880), iC, "");
									N.UD = previous;
								}
							}
						}

						if (!childRecord.JC() && !childRecord.HC())
						{
							if (childRecord.P.Length != 0 && childRecord.O.Length != 0)
							{
								int _iT = BS(childRecord.P, childRecord.O);
								if (_iT != 0)
								{
									if (!KY(dpArr, _iT))
									{
										dpArr[dpCount++] = _iT;
										JY(iC, _iT);
										bS = true;
									}
									else
									{
										// Since we already have this person listed, zero it out.
										N.EF(NPC.C, OPC.KC);
										bool previous = N.UD;
										N.UD = true;
										N.AE(BID.B(246), BID.B(6009), iC, "");
										N.AE(BID.B(246), BID.B(5996), iC, "");
										N.UD = previous;
									}
								}
							}
						}
					}
					catch (Exception err) {}
				}
				iC++;
			}

			// ssnList collects the keys used for the first amount. This lets the second amount
			// skip a person already used on this row or on any earlier row.
			StringCollection ssnList = new StringCollection();
			double dS_Exempt_Total = 0;
			double dSTot = 0;
			double dS_Total = 0;
			X.CC = 0;
			// dTAmt is the cap for each child's L, and dTC is the factor used in computing L.
			double dTC = PW;
			double dTAmt = IT(PC, dTC);
			int iC1 = 0;

			while (iC1 < FUY.B(N.KD).Rows.Count)
			{
				ZenleRex.TaxEngine.TaxDataRep.KZ cRecord = FUY.B(N.KD).Rows[iC1] as ZenleRex.TaxEngine.TaxDataRep.KZ;
				if (cRecord != null)
				{
					try
					{
						bS = false;
						if (!cRecord.NB() && !cRecord.LB())
						{
							if (cRecord.E.Length != 0 && cRecord.D.Length != 0)
							{
								int _iT = BS(cRecord.E, cRecord.D);
								int iD = _iT - 1;
								string sBDate = N.SE(BID.B(123), BID.B(3876), iD);
								int _iAge = 0;
								if (sBDate.Length == 8 && int.TryParse(sBDate.Substring(0, 4), out _iAge))
									_iAge = ZGD.B - _iAge;

								// The first amount needs an age of at least 18 and an index
								// accepted in the first pass. It is skipped when bT is set and the
								// row's E/D match the primary person's J/I.
								if (_iAge >= 18 && KY(dpArr, _iT))
								{
									if (!bT ||
											(!teacherRecord.J.Equals(cRecord.E) ||
											!teacherRecord.I.Equals(cRecord.D)))
									{
										cRecord.K = N.QE(NPY.B(N.KD), BID.B(4099), iD);
										cRecord.L = IT(HT(teacherRecord.Z, cRecord.K), dTC);
										// L is capped at dTAmt before it is added to
										// dS_Exempt_Total. That total later bounds
										// teacherRecord.AB.
										if (cRecord.L > dTAmt)
											cRecord.L = dTAmt;

										dS_Exempt_Total += cRecord.L;
										bS = true;

										cRecord.F = cRecord.E + BID.B(1043568) + cRecord.D;
										ssnList.Add(cRecord.F);

										cRecord.J = N.SE(BID.B(123), BID.B(3977), iD);
										cRecord.I = sBDate.Length > 4 ? sBDate.Substring(0, 4) : "";
										string _sTemp = N.SE(BID.B(123), BID.B(3929), iD);
										if (_sTemp.Length > 25)
										{
											int _iIdx = _sTemp.IndexOf(BID.B(1043568), 20, _sTemp.Length - 20);
											if (_iIdx < 0)
												_iIdx = _sTemp.Length;
											cRecord.G = _sTemp.Substring(0, _iIdx);
											cRecord.H = _sTemp.Substring(_iIdx);
										}
										else
										{
											cRecord.G = _sTemp;
										}
									}
								}
							}
						}
						// This clears the first group whenever no first amount was set, including
						// rows whose checks failed.
						if (!bS)         // Zero out these records.
						{
							cRecord.F = cRecord.G = cRecord.H = "";
							cRecord.I = cRecord.J = "";
							cRecord.K = cRecord.L = 0;
						}

						bS = false;
						if (!cRecord.JC() && !cRecord.HC() && cRecord.P.Length != 0 && cRecord.O.Length != 0)
						{
							int _iT = BS(cRecord.P, cRecord.O);
							// The same age rule and dpArr check as the first amount apply to the
							// second person, P/O.
							int iD = _iT - 1;
							string sBDate = N.SE(BID.B(123), BID.B(3876), iD);
							int _iAge = 0;
							if (sBDate.Length == 8 && int.TryParse(sBDate.Substring(0, 4), out _iAge))
								_iAge = ZGD.B - _iAge;

							if (_iAge >= 18 && KY(dpArr, _iT))
							{
								if (!ssnList.Contains(cRecord.P + BID.B(1043568) + cRecord.O))
								{
									// The cap that finally applies is chosen after W is settled:
									// SC when PS holds for W and 2000, RC otherwise. The
									// assignments made before that point are replaced.
									double maxCreditAmount = RC;
									double dCTot = 0;
									if (LY(N.SE(BID.B(123), BID.B(3876), iD), N.SE(BID.B(123), BID.B(3953), iD)))
									{
										cRecord.V = BID.B(1043522);
										dCTot = 2000;
										maxCreditAmount = SC;
									}
									else
									{
										cRecord.V = BID.B(1043574);
										dCTot = 0;
									}

									if (!KT(cRecord, BID.B(6125)))
									{
										cRecord.W = dCTot;
									}
									else if (!PS(cRecord.W, 2000))
										if (!PS(cRecord.W, 0))
										{
											maxCreditAmount = RC;
											cRecord.W = 0;
										}

									if (PS(cRecord.W, 2000))
									{
										// iSECount counts rows whose W ends up matching 2000 under
										// PS. It is stored in teacherRecord.G after the loop.
										iSECount++;
										maxCreditAmount = SC;
									}
									else
										maxCreditAmount = RC;

									// BB carries the primary person's Y only when this second
									// person is the primary person. Otherwise it is 0.
									if (bT && teacherRecord.J.Equals(cRecord.P) && teacherRecord.I.Equals(cRecord.O))
										cRecord.BB = teacherRecord.Y;
									else
										cRecord.BB = 0;

									cRecord.Z = N.QE(NPY.B(N.KD), BID.B(4099), iD);
									// Y adds teacherRecord.CB to W. AB is HT of Y and Z, capped at
									// maxCreditAmount. CB is then derived from AB and BB with PW
									// and summed into dSTot, which later bounds teacherRecord.DB.
									cRecord.Y = teacherRecord.CB + cRecord.W;
									cRecord.AB = HT(cRecord.Y, cRecord.Z);
									if (cRecord.AB > maxCreditAmount)
										cRecord.AB = maxCreditAmount;
									cRecord.CB = IT(HT(cRecord.AB, cRecord.BB), PW);
									dSTot += cRecord.CB;
									bS = true;

									cRecord.Q = cRecord.P + BID.B(1043568) + cRecord.O;
									cRecord.T = sBDate.Length > 4 ? sBDate.Substring(0, 4) : "";
									cRecord.U = N.SE(BID.B(123), BID.B(3977), iD);
									string _sTemp = N.SE(BID.B(123), BID.B(3929), iD);
									if (_sTemp.Length > 25)
									{
										int _iIdx = _sTemp.IndexOf(BID.B(1043568), 20, _sTemp.Length - 20);
										if (_iIdx < 0)
											_iIdx = _sTemp.Length;
										cRecord.R = _sTemp.Substring(0, _iIdx);
										cRecord.S = _sTemp.Substring(_iIdx);
									}
									else
									{
										cRecord.R = _sTemp;
									}
								}
							}
						}
						// This clears the second group whenever no second amount was set.
						if (!bS)          // Zero it out.
						{
							cRecord.Q = cRecord.R = cRecord.S = "";
							cRecord.T = cRecord.U = cRecord.V = "";
							cRecord.W = cRecord.Y = cRecord.Z = cRecord.AB = cRecord.BB = cRecord.CB = 0;
						}
					}
					catch (Exception ex)
					{
					}
				}
				iC1++;
			}

			teacherRecord.G = iSECount;
			int iK = 0;
			// Only NPY rows whose GB equals the value MY writes into R and V when LY holds are
			// used. VP is called with the one-based row number before this row's X fields are
			// written.
			while (iK < NPY.B(N.KD).Rows.Count)
			{
				ZenleRex.TaxEngine.TaxDataRep.BZ currentChild = NPY.B(N.KD).Rows[iK] as ZenleRex.TaxEngine.TaxDataRep.BZ;
				if (currentChild != null)
				{
					try
					{
						if (!currentChild.BE())
						{
							if (currentChild.GB.Equals(BID.B(1043522)))
							{
								VP(iK + 1);

								double creditable = currentChild.X;
								double child_amt = currentChild.AB;
								X.ZB = child_amt;
								// Both creditable and futuret_fd start at 3% of X, then get
								// separate caps: RB for creditable, and X.DC for futuret_fd. For
								// example, X 10000 gives 300 for both; with RB 250, creditable
								// becomes 250 while futuret_fd stays 300 until compared with X.DC.
								double futuret_fd = creditable = creditable * 0.03;
								if (creditable > RB)
									creditable = RB;
								X.AC = creditable;
								double cTotal = HT(child_amt, creditable);
								dS_Total += cTotal;

								if (futuret_fd > X.DC)
									futuret_fd = X.DC;
								double future_cTotal = HT(child_amt, futuret_fd);

								// The future figure is capped at X.EC, stored in X.BC, and summed
								// in X.CC, which was reset to 0 earlier in this method.
								if (future_cTotal > X.EC)
									future_cTotal = X.EC;

								X.BC = future_cTotal;
								X.CC += future_cTotal;
							}
						}
					}
					catch (Exception err) {}
				}
				iK++;
			}

			// With the KT flag, the existing AB is kept unless it exceeds the computed total, and
			// it is lowered only when N.JD is false. Without the flag, AB is set to the total
			// under a raised N.UD whenever PS does not hold.
			if (KT(teacherRecord, BID.B(5773)))
			{
				if (teacherRecord.AB > dS_Exempt_Total)
				{
					if (!N.JD)
						teacherRecord.AB = dS_Exempt_Total;
				}
			}
			else
			{
				bool previous = N.UD;
				N.UD = true;
				if (!PS(teacherRecord.AB, dS_Exempt_Total))
					teacherRecord.AB = dS_Exempt_Total;
				N.UD = previous;
			}

			// The same rule applies to DB, using dSTot from the second child amounts.
			if (KT(teacherRecord, BID.B(5814)))
			{
				if (teacherRecord.DB > dSTot)
				{
					if (!N.JD)
						teacherRecord.DB = dSTot;
				}
			}
			else
			{
				bool previous = N.UD;
				N.UD = true;
				if (!PS(teacherRecord.DB, dSTot))
					teacherRecord.DB = dSTot;
				N.UD = previous;
			}
			vsaRecord.FB = dS_Total;
		}

		private void NY(ZenleRex.TaxEngine.TaxDataRep.LZ record)
		{
			// Fills the eight LZ fields from N.QE at the return index N.HC. RY uses this instead
			// of its own U and CB values when withSpouse and N.GC are both set.
			int returnIndex = N.HC;
			record.J = N.QE(returnIndex, BID.B(261), BID.B(6312));
			record.K = N.QE(returnIndex, BID.B(261), BID.B(6321));
			record.L = N.QE(returnIndex, BID.B(261), BID.B(6330));
			record.M = N.QE(returnIndex, BID.B(261), BID.B(6339));
			record.V = N.QE(returnIndex, BID.B(261), BID.B(6402));
			record.W = N.QE(returnIndex, BID.B(261), BID.B(6411));
			record.X = N.QE(returnIndex, BID.B(261), BID.B(6420));
			record.Z = N.QE(returnIndex, BID.B(261), BID.B(6442));
		}

		private double OY()
		{
			double total = 0;
			// Adds only positive values from eight columns of every QPY row. A null column is
			// skipped, so for example FB 100 and GB -50 add 100.
			foreach (ZenleRex.TaxEngine.TaxDataRep.BDB row in QPY.B(N.KD).Rows)
			{
				if (!row.IsNull(BID.B(12199)) && row.FB > 0)
					total += row.FB;
				if (!row.IsNull(BID.B(13142)) && row.GB > 0)
					total += row.GB;
				if (!row.IsNull(BID.B(13168)) && row.HB > 0)
					total += row.HB;
				if (!row.IsNull(BID.B(2843)) && row.V > 0)
					total += row.V;
				if (!row.IsNull(BID.B(12989)) && row.W > 0)
					total += row.W;
				if (!row.IsNull(BID.B(4904)) && row.IB > 0)
					total += row.IB;
				if (!row.IsNull(BID.B(11416)) && row.X > 0)
					total += row.X;
				if (!row.IsNull(BID.B(13262)) && row.JB > 0)
					total += row.JB;
			}
			return total;
		}

		private double PY(string tableName, string columnName)
		{
			double total = 0;
			// Returns 0 when N.ND finds no table. A row whose value cannot be converted is skipped
			// by the catch, and the loop goes on with the next row.
			DataTable table = N.ND(tableName);
			if (table == null)
			{
				return 0;
			}
			for (int i = 0; i < table.Rows.Count; i++)
			{
				try
				{
					if (!table.Rows[i].IsNull(table.Columns[columnName]))
					{
						double value = Convert.ToDouble(table.Rows[i][columnName]);
						if (value > 0)
							total += value;
					}
				}
				catch (Exception) {}
			}
			return total;
		}

		private double QY
		{
			// Each read of this property also writes CB.ZC, as HT of the total and the positive V
			// fields. RY reads it once near its start and may later set CB.ZC to 0, so that order
			// decides the final CB.ZC.
			get
			{
				double total = 0;
				double deductions = 0;
				total += PY(BID.B(1384), BID.B(22706));
				total += PY(BID.B(1135), BID.B(22706));
				total += PY(BID.B(1444), BID.B(22695));
				total += OY();
				if (V.CB > 0)
					deductions += V.CB;
				if (V.GB > 0)
					deductions += V.GB;
				if (V.IB > 0)
					deductions += V.IB;
				if (V.NB > 0)
					deductions += V.NB;
				if (V.KB > 0)
					deductions += V.KB;
				CB.ZC = HT(total, deductions);
				return total;
			}
		}

		private void RY()
		{
			ZenleRex.TaxEngine.TaxDataRep.LZ record = UPY.B(N.KD).Rows[O] as ZenleRex.TaxEngine.TaxDataRep.LZ;
			if (record == null)
			{
				return;
			}

			double expenses = QY;
			// eligible starts as the negation of N.BC. When N.YB is set, month and day come from
			// characters 4–5 and 6–7 of N.UE's text, in year ZGD.B, and a date on or before 30
			// June makes it false. For example "20200815" keeps it.
			bool eligible = !N.BC;
			if (N.YB)
			{
				string dateText = N.UE(BID.B(1881), BID.B(47203)).ToString();
				int month = Convert.ToInt32(dateText.Substring(4, 2));
				int day = Convert.ToInt32(dateText.Substring(6, 2));
				DateTime date = new DateTime(ZGD.B, month, day);
				if (date <= new DateTime(ZGD.B, 6, 30))
					eligible = false;
			}

			if (eligible)
			{
				string firstValue = "";
				string secondValue = "";
				if (!U.NG())
					firstValue = JS(U, BID.B(47779));
				if (!U.PG())
					secondValue = JS(U, BID.B(47798));
				// Eligibility also requires both JS values to be empty. Any value that is not null
				// blocks it.
				eligible = firstValue.Length == 0 && secondValue.Length == 0;
			}

			if (!eligible)
			{
				record.D = BID.B(1051727);
				record.C = BID.B(1051727);
				record.CB = BID.B(1051727);
				record.DB = BID.B(1051727);
			}

			int dependantCount = KS(BID.B(2004), BID.B(30317));
			// These conditions set the same four marker values: CS() below 19 with neither JT nor
			// KW, more than three counted entries without the 6294 flag, or the KT flag on CB.
			if ((CS() < 19 && !JT && !KW) || (dependantCount > 3 && !KT(record, BID.B(6294))) || KT(CB, BID.B(10859)))
			{
				record.D = BID.B(1051727);
				record.C = BID.B(1051727);
				record.CB = BID.B(1051727);
				record.DB = BID.B(1051727);
			}

			if (JT)
			{
				if (JS(CB, BID.B(10497)).Equals(BID.B(1043522)))
					record.D = BID.B(1043574);
				if (!U.GB.Equals(BID.B(1043441)) && !U.GB.Equals(BID.B(1043450))
						&& KT(CB, BID.B(10359)) && !KT(CB, BID.B(10389)))
				{
					record.D = BID.B(1043574);
					record.EB = BID.B(1043574);
				}
			}
			else
			{
				if (KT(record, BID.B(6303)))
					record.D = BID.B(1051727);
				record.EB = BID.B(1051727);
			}

			bool withSpouse = KT(record, BID.B(6303));
			// When LS holds, C is recomputed from the primary person's age, replacing any marker
			// set above. If the lookup fails, the age stays 0, so C takes the under-19 value.
			if (LS(Q.HB))
			{
				ZenleRex.TaxEngine.TaxDataRep.JZ personRecord = GQY.B(N.KD).Rows[O] as ZenleRex.TaxEngine.TaxDataRep.JZ;
				int age = 0;
				try
				{
					if (!personRecord.WB() && !personRecord.UB()
							&& personRecord.J.Length != 0 && personRecord.I.Length != 0)
					{
						int personIndex = BS(personRecord.J, personRecord.I);
						int iD = personIndex - 1;
						string birthDate = N.SE(BID.B(123), BID.B(3876), iD);
						if (birthDate.Length == 8 && int.TryParse(birthDate.Substring(0, 4), out age))
							age = ZGD.B - age;
					}
				}
				catch (Exception) {}

				if (age < 19)
					record.C = BID.B(1043522);
				else
					record.C = BID.B(1051727);
			}

			bool withDependant = KT(record, BID.B(6294));
			bool single = !withSpouse && !withDependant;
			record.E = V.D + V.F;
			double baseAmount = BT(XTY.B(N.KD), BID.B(54196));
			// F is derived from baseAmount and 500 only when both KS counts are zero.
			if (KS(BID.B(2004), BID.B(8774)) == 0 && KS(BID.B(2004), BID.B(30317)) == 0)
				record.F = HT(baseAmount, 500);
			else
				record.F = 0;
			record.G = expenses;
			record.P = HT(P.OB, WX + Y.JF);
			record.R = P.L + P.JB;
			record.T = V.L + V.S;
			if (withSpouse)
			{
				if (N.GC)
				{
					NY(record);
				}
				else
				{
					record.V = HT(U.PB, CB.FC + CB.HD);
					record.X = U.RB + U.TB;
					record.Z = U.QB + U.SB;
				}
			}
			else
			{
				record.J = 0;
				record.K = 0;
				record.L = 0;
				record.M = 0;
				record.V = 0;
				record.W = 0;
				record.X = 0;
				record.Z = 0;
			}

			// These are built in order: I, N and O from the parts, S and U, Y and AB, then BB = U
			// + AB. BB is the amount both reductions measure against a threshold.
			record.I = record.E + record.F + record.G + record.H;
			record.N = record.J + record.K + record.L + record.M;
			record.O = record.I + record.N;
			record.S = record.P + record.Q + record.R;
			record.U = HT(record.S, record.T);
			record.Y = record.V + record.W + record.X;
			record.AB = HT(record.Y, record.Z);
			record.BB = record.U + record.AB;
			// These defaults, and the rates below, apply when XO matches none of the four strings.
			// In the last branch the spouse-and-dependant case is checked first, so it wins over
			// the single-flag cases.
			record.GB = 3000;
			record.TB = 1150;

			double firstRateSelected = 25;
			double firstRateOther = 25;
			double reductionRateSelected = 15;
			double reductionRateOther = 15;
			double secondRate = 0.25;
			double firstMaxSingle = 970;
			double firstMaxFamily = 1762;
			double firstThresholdSingle = 11011;
			double firstThresholdFamily = 15205;
			double secondThresholdSingle = 17478;
			double secondThresholdFamily = 26950;
			double secondReductionSelected = 7.5;
			double secondReductionOther = 15;
			double secondMax = 485;

			string province = XO;
			if (province == BID.B(1044476))
			{
				record.GB = 4750;
				record.TB = 2295;
				firstRateSelected = firstRateOther = 21;
				firstMaxSingle = 1206;
				firstMaxFamily = 1914;
				firstThresholdSingle = 12059;
				firstThresholdFamily = 16254;
				reductionRateSelected = reductionRateOther = 17;
				secondRate = 0.21;
				secondMax = 540;
				secondThresholdSingle = 19154;
				secondThresholdFamily = 27511;
				secondReductionSelected = 8.5;
				secondReductionOther = 17;
			}
			else if (province == BID.B(1044471))
			{
				record.GB = 2760;
				record.TB = 910;
				firstRateSelected = firstRateOther = 20;
				firstMaxSingle = 1059;
				firstMaxFamily = 1589;
				firstThresholdSingle = 11535;
				firstThresholdFamily = 15730;
				reductionRateSelected = reductionRateOther = 15;
				secondRate = 0.25;
				secondMax = 485;
				secondThresholdSingle = 18596;
				secondThresholdFamily = 26321;
				secondReductionSelected = 7.5;
				secondReductionOther = 15;
			}
			else if (province == BID.B(1044481))
			{
				record.GB = 6000;
				record.TB = 4800;
				if (withSpouse || withDependant)
				{
					firstRateSelected = 10;
					firstRateOther = 10;
					reductionRateSelected = 8;
					reductionRateOther = 8;
				}
				else
				{
					firstRateSelected = 5;
					firstRateOther = 5;
					reductionRateSelected = 4;
					reductionRateOther = 4;
				}
				firstMaxSingle = 608;
				firstMaxFamily = 1216;
				firstThresholdSingle = 20973;
				firstThresholdFamily = 26740;
				secondRate = 0.25;
				secondMax = 296;
				secondThresholdSingle = 36178;
				secondThresholdFamily = 41946;
				secondReductionSelected = 7.5;
				secondReductionOther = 15;
			}
			else if (province == BID.B(1043921))
			{
				secondRate = 0.2;
				firstThresholdSingle = 10653.19;
				firstThresholdFamily = 10653.19;
				if (withSpouse && withDependant)
				{
					record.GB = 3600;
					firstRateSelected = 8;
					firstRateOther = 8;
					firstMaxSingle = 949.76;
					firstMaxFamily = 949.76;
					firstThresholdSingle = 16459.57;
					firstThresholdFamily = 16459.57;
					secondThresholdSingle = 21208.37;
					secondThresholdFamily = 21208.37;
				}
				else if (withSpouse)
				{
					record.GB = 3600;
					firstRateSelected = 20.5;
					firstRateOther = 20.5;
					firstMaxSingle = 2433.76;
					firstMaxFamily = 2433.76;
					firstThresholdSingle = 16459.57;
					firstThresholdFamily = 16459.57;
					secondThresholdSingle = 28628.37;
					secondThresholdFamily = 28628.37;
				}
				else if (withDependant)
				{
					record.GB = 2400;
					firstRateSelected = 12;
					firstRateOther = 12;
					firstMaxSingle = 913.68;
					firstMaxFamily = 913.68;
					secondThresholdSingle = 15221.59;
					secondThresholdFamily = 15221.59;
				}
				else
				{
					record.GB = 2400;
					firstRateSelected = 20.5;
					firstRateOther = 20.5;
					firstMaxSingle = 1560.87;
					firstMaxFamily = 1560.87;
					secondRate = 0.4;
					secondThresholdSingle = 18457.54;
					secondThresholdFamily = 18457.54;
				}
				record.TB = 1200;
				reductionRateSelected = 20;
				reductionRateOther = 20;
				secondMax = 501.42;
				secondReductionSelected = 10;
				secondReductionOther = 20;
			}

			// The 6649 flag picks the Selected variants; otherwise the Other ones are used.
			// Percent values are stored as given and divided by 100 where applied.
			if (KT(record, BID.B(6649)))
			{
				record.IB = firstRateSelected;
				record.PB = reductionRateSelected;
				record.AC = secondReductionSelected;
			}
			else
			{
				record.IB = firstRateOther;
				record.PB = reductionRateOther;
				record.AC = secondReductionOther;
			}

			// The first part takes HT of O and GB, applies IB, and caps the result at KB; for
			// example, a JB of 1200 for a single filer gives LB 970 under the defaults. It then
			// subtracts the reduction computed from BB above NB at rate PB.
			if (KT(record, BID.B(6524)))
			{
				record.FB = record.O;
				record.HB = HT(record.FB, record.GB);
				record.JB = IT(record.HB, record.IB / 100d);
				if (single)
				{
					record.KB = firstMaxSingle;
					record.NB = firstThresholdSingle;
				}
				else
				{
					record.KB = firstMaxFamily;
					record.NB = firstThresholdFamily;
				}
				record.LB = record.JB;
				if (record.LB > record.KB)
					record.LB = record.KB;
				record.MB = record.BB;
				record.OB = HT(record.MB, record.NB);
				record.QB = IT(record.OB, record.PB / 100d);
				record.RB = HT(record.LB, record.QB);
			}
			else
			{
				record.FB = 0;
				record.HB = 0;
				record.JB = 0;
				record.KB = 0;
				record.NB = 0;
				record.LB = 0;
				record.MB = 0;
				record.OB = 0;
				record.QB = 0;
				record.RB = 0;
			}

			// Without the 6533 flag, the second part is zeroed, S.X takes RB alone, and the method
			// returns early. CB.ZC is cleared when NS holds.
			if (!KT(record, BID.B(6533)))
			{
				record.SB = 0;
				record.UB = 0;
				record.VB = 0;
				record.WB = 0;
				record.XB = 0;
				record.YB = 0;
				record.ZB = 0;
				record.CC = 0;
				record.DC = 0;
				record.EC = 0;
				record.FC = 0;
				S.X = record.RB;
				if (NS(S.X))
					CB.ZC = 0;
				return;
			}

			record.SB = record.I;
			record.UB = HT(record.SB, record.TB);
			record.VB = IT(record.UB, secondRate);
			// WB ends as the smaller of secondMax and VB. For example, with the default 485 and a
			// VB of 300, WB is 300.
			record.WB = secondMax;
			if (record.WB > record.VB)
				record.WB = record.VB;
			record.XB = record.BB;
			if (single)
				record.YB = secondThresholdSingle;
			else
				record.YB = secondThresholdFamily;
			record.ZB = HT(record.XB, record.YB);
			record.CC = IT(record.ZB, record.AC / 100d);
			record.DC = HT(record.WB, record.CC);
			record.EC = record.RB;
			// FC adds the second part's result to the first part's RB, copied into EC. The sum
			// goes to S.X with the same CB.ZC rule as the early return.
			record.FC = record.DC + record.EC;
			S.X = record.FC;
			if (NS(S.X))
				CB.ZC = 0;
		}

		private void SY()
		{
			ZenleRex.TaxEngine.TaxDataRep.EEB record = GUY.B(N.KD).Rows[O] as ZenleRex.TaxEngine.TaxDataRep.EEB;
			if (record == null)
			{
				return;
			}

			double remaining = 0;
			// D and E are filled from ET when CS() is at most 71, when JT holds and DS() is at
			// most 71, or when LS holds for P. Otherwise both are 0.
			if (CS() <= 71 || (JT && DS() <= 71) || LS(record.P))
			{
				record.D = ET(BID.B(1001));
				record.E = ET(BID.B(1026));
			}
			else
			{
				record.D = 0;
				record.E = 0;
			}

			// q1 adds F and G, each capped at 2500; for example, 3000 and 1000 give 3500. H
			// includes q1, but J does not.
			double q1 = 0;
			if (record.F > 2500)
				q1 += 2500;
			else
				q1 += record.F;

			if (record.G > 2500)
				q1 += 2500;
			else
				q1 += record.G;

			record.H = record.D + record.E + q1;
			record.I = record.C + record.H;
			record.J = record.C + record.D + record.E;

			// K is capped at J. L is then reduced so that K plus L does not exceed J.
			if (record.K > record.J)
				record.K = record.J;

			record.M = record.K + record.L;

			if (record.M > record.J)
			{
				record.L = HT(record.J, record.K);
				record.M = record.K + record.L;
			}

			V.Z = HT(record.CB, record.K);
			V.AB = HT(record.DB, record.L);

			// N is what remains of J after M, floored at 0. O is lowered to N only when N.JD is
			// false.
			remaining = record.J - record.M;
			record.N = remaining > 0 ? remaining : 0;

			if (record.O > record.N)
			{
				if (!N.JD)
					record.O = record.N;
			}

			record.Q = record.O + record.P;
			record.R = record.Q < record.N ? record.Q : record.N;

			// R is the smaller of O + P and N. If P alone exceeds R, P is zeroed under a raised
			// N.UD, Q and R are recomputed, and the change is reported through EF.
			if (record.P > record.R)
			{
				bool previous = N.UD;
				N.UD = true;

				record.P = 0;

				N.UD = previous;
				record.Q = record.O + record.P;
				record.R = record.Q < record.N ? record.Q : record.N;
				N.EF(NPC.C, OPC.TB);
			}

			// q1 is added to R only after the cap, so GT receives R with q1 included. S subtracts
			// R without q1 from N and is floored at 0.
			record.R += q1;

			GT(BID.B(1933), BID.B(15272), record.R);

			record.S = record.N - (record.R - q1);
			if (record.S < 0)
				record.S = 0;

			record.T = BT(BID.B(2434), BID.B(11960));
			record.V = BT(BID.B(2434), BID.B(11934));
		}
	}
}
