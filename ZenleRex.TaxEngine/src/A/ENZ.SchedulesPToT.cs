/*
 * Computes figures for several schedules and writes them into typed rows held in HL's tables. HKK
 * builds a credit row from the taxpayer's amounts and, when present, a spouse's amounts; it then
 * runs one of two parallel calculations, one with a spouse and one without, and can write back
 * into the spouse's tables. ZAK, FAK and MAK fill the schedule Q row, the schedule S row and the
 * FN fields in the same way, through capped, clamped and proportional steps. The bool members
 * group EGZ tests over related amounts, and AAK and QAK return accepted copies of annexe tables
 * with some line text blanked. KAK and AAK read FN values that MAK writes.
 */
using System;
using System.Data;
using ZenleRex.TaxEngine;
using QCN = ZenleRex.TaxEngine.QCNetfileDS;
using RYA = ZenleRex.TaxEngine.TaxQCDataRep;
using SOA = ZenleRex.TaxEngine.TaxDataRep;
using System.Collections.Specialized;
using System.Globalization;

namespace A {
	public partial class ENZ : RGM {
		/// <summary>
		/// XZ gets the first four characters of FZ when RM() is false and FZ is longer than four,
		/// FZ unchanged when it has four or fewer, and an empty string when RM() is true; for
		/// example, FZ "ABCDEF" gives "ABCD".
		/// </summary>
		private void PKK() {
			RYA.QUZ summary = (RYA.QUZ)HL.TP_P.Rows[C];
			if(!summary.RM()) {
				if(summary.FZ.Length > 4) {
					summary.XZ = summary.FZ.Substring(0, 4);
					return;
				}
			}
			if(!summary.RM()) {
				summary.XZ = summary.FZ;
			} else {
				summary.XZ = ""; }
		}
		private bool CKK {
			get {
				// Skips a dependant whose B is non-null and non-empty, tests the rest with DYZ on
				// O when GA() is false, and returns true on the first match; an empty table gives
				// false.
				foreach(SOA.LQA dependant in P.DM.Dependant.Rows) {
					if(!dependant.EK()) {
						if(dependant.B.Length != 0) {
							continue;
						}
					}
					if(!dependant.GA()) {
						if(DYZ(dependant.O)) {
							return true;
						}
					}
				}
				return false;
			}
		}
		private void SKK() {
			// Column 0 is left alone, and so are columns that are neither double nor string.
			// NonDedCharityCon keeps its value across the reset, so the amount HKK later caps and
			// compares survives.
			int column = 1;
			while(column < HL.TP_P1.Columns.Count) {
				if(!HL.TP_P1.Columns[column].ColumnName.Equals("NonDedCharityCon") && HL.TP_P1.Columns[column].DataType == typeof(double)) {
					MN[column] = 0.0;
				} else if(HL.TP_P1.Columns[column].DataType == typeof(string)) {
					MN[column] = "";
				}
				column++;
			}
		}
		private void HKK() {
			RYA.QUZ credit = (RYA.QUZ)HL.TP_P.Rows[C];
			RYA.FUZ lines = (RYA.FUZ)HL.TP_L.Rows[C];
			RYA.TMZ deductions = (RYA.TMZ)HL.TP_D154.Rows[0];
			RYA.BUZ scheduleS = (RYA.BUZ)HL.TP_S.Rows[C];
			// The reset must come before the MN fields below are loaded, or it would wipe them.
			SKK();
			credit.WZ = XI;
			MN.C = QI;
			MN.A = GI;
			MN.WZ = NI;
			MN.VK = JI;
			MN.U = BI;
			MN.E = WI;
			MN.TZ = DI;
			MN.KK = TI;
			MN.W = II;
			MN.MZ = YI;
			MN.CZ = OI;
			MN.XK = PI;
			int rateCount = HGZ((DataTable)P.DM.UserSchedule11, "sched E1 rate");
			bool hasSpouse = BEZ;
			// A qualifying dependant found by CKK cancels both exclusion causes: a rate count
			// above 3, or UN.VK equal to "N" while OU() is false.
			bool excluded = (rateCount > 3 || (!UN.OU() && UN.VK.Equals("N"))) && !CKK;
			// Since the under-18 test only pairs with hasSpouse, this age part holds when WGZ() is
			// at least 18 or there is a spouse; DEZ must also hold.
			bool eligible = ((WGZ() >= 18 || (WGZ() < 18 && hasSpouse)) && !excluded) && DEZ;
			if(PQM.PK.OM.Equals("28673")) {
				if(WLZ((System.Data.DataRow)credit, "28673")) {
					credit.K = "17409";
					eligible = false;
				}
			}
			// Only the first matching branch applies, so its order decides which of K and A is set
			// and whether eligibility is turned on or off.
			if(!ZQZ(scheduleS.S + scheduleS.E + scheduleS.R + scheduleS.VZ)) {
				credit.K = "17409";
				eligible = false;
			} else if((!WLZ((System.Data.DataRow)credit, "28690") && !WLZ((System.Data.DataRow)credit, "28673")) && eligible) {
				credit.K = "N";
				credit.A = "17409";
			} else if(!P.WM && WLZ((System.Data.DataRow)credit, "28690") && !PQM.PK.OM.Equals("28673")) {
				credit.A = "17409";
				eligible = true;
			} else if(!credit.FA() && !credit.KA()) {
				if(credit.A.StartsWith("N")) {
					if(!credit.K.StartsWith("N")) {
						if(!PQM.PK.OM.Equals("28690")) {
							// P.MU is forced true only around the write to K and then restored, so
							// whatever it held before is kept.
							bool previous = P.MU;
							P.MU = true;
							credit.K = "17409";
							P.MU = previous;
							eligible = false;
						}
					}
				}
			}
			// A negative VN.KK adds nothing; the spouse side does the same clamp with Math.Max.
			double amount = VN.KK;
			if(amount < 0) {
				amount = 0;
			}
			credit.L = ULZ(VN.EZ + amount, RQZ((DataTable)P.DM.RL1, "TaxPaid"));
			credit.N = VN.MK;
			credit.B = deductions.U;
			credit.W = 0.0;
			// Only positive line amounts are summed, so A=100, W=-20, T=50 gives W=150.
			if(lines.A > 0) {
				credit.W += lines.A;
			}
			if(lines.W > 0) {
				credit.W += lines.W;
			}
			if(lines.T > 0) {
				credit.W += lines.T;
			}
			if(lines.S > 0) {
				credit.W += lines.S;
			}
			if(lines.KZ > 0) {
				credit.W += lines.KZ;
			}
			credit.D = CGZ((DataTable)HL.TP_D154, "SolarLessIncentive");
			credit.T = credit.L + credit.N + credit.B + credit.W + credit.D;
			if(credit.UM() || !WLZ(credit.P)) {
				credit.O = VN.KF;
			}
			// O is capped at the total T only when P.WM is false.
			if(credit.O > credit.T) {
				if(!P.WM) {
					credit.O = credit.T;
				}
			}
			credit.C = ULZ(credit.T, credit.O);
			// With RL, the spouse figures come from EL and ZN. With no spouse at all, every spouse
			// field and the P1 row's LZ are zeroed. With a spouse but no RL, the earlier spouse
			// values stay as they were.
			if(RL) {
				RYA.FUZ spouseLines = (RYA.FUZ)EL.TP_L.Rows[C];
				RYA.TMZ spouseDeductions = (RYA.TMZ)EL.TP_D154.Rows[0];
				credit.S = ULZ(ZN.EZ + Math.Max(0.0, ZN.KK), RQZ((DataTable)NWZ.DM.RL1, "TaxPaid"));
				credit.E = ZN.MK;
				credit.R = spouseDeductions.U;
				credit.VZ = 0.0;
				if(spouseLines.A > 0) {
					credit.VZ += spouseLines.A;
				}
				if(spouseLines.W > 0) {
					credit.VZ += spouseLines.W;
				}
				if(spouseLines.T > 0) {
					credit.VZ += spouseLines.T;
				}
				if(spouseLines.S > 0) {
					credit.VZ += spouseLines.S;
				}
				if(spouseLines.KZ > 0) {
					credit.VZ += spouseLines.KZ;
				}
				credit.MZ = ZN.KF;
			} else if(!hasSpouse) {
				credit.S = 0;
				credit.E = 0;
				credit.R = 0;
				credit.VZ = 0;
				credit.KZ = 0;
				credit.MZ = 0;
				((RYA.LUZ)HL.TP_P1.Rows[C]).LZ = 0.0;
			}
			// AZ also counts KZ, which this method does not compute except to zero it.
			if(hasSpouse) {
				credit.AZ = credit.S + credit.E + credit.R + credit.VZ + credit.KZ;
				credit.UZ = ULZ(credit.AZ, credit.MZ);
			} else {
				credit.UZ = 0;
			}
			credit.LZ = VN.KU + VN.C;
			credit.JZ = hasSpouse ? VN.GZ : 0.0;
			credit.BZ = XLZ(credit.LZ) + XLZ(credit.JZ);
			credit.TZ = eligible ? ZLZ(HL.RL5, "SolarLessIncentive") : 0;
			// YZ is the lesser of TZ and IZ, and OZ is WZ times that; DZ is only written when OZ
			// is positive.
			if(credit.TZ > credit.IZ) {
				credit.YZ = credit.IZ;
			} else {
				credit.YZ = credit.TZ;
			}
			credit.OZ = credit.WZ * credit.YZ;
			if(credit.OZ > 0) {
				credit.DZ = credit.WZ;
			}
			// Either flag turns on the supplementary leg in both branches below.
			var supplementary = WLZ((DataTable)P.DM.UserFedWorkSheet, "NegResToFedScD") || WLZ(credit, "SpecResSeniorTaxCredit");
			credit.HK = 0;
			credit.EK = 0;
			// Each branch caps credit.C + credit.UZ at a threshold, applies ULZ with a reduction
			// and then a percentage rate, and subtracts a 10% leg built from BZ. The result is the
			// larger of the main and supplementary amounts.
			if(hasSpouse) {
				MN.K = credit.C + credit.UZ;
				if(MN.K < MN.A) {
					MN.M = MN.K;
				} else {
					MN.M = MN.A;
				}
				MN.Q = ULZ(MN.M, MN.U);
				if(credit.RM() || credit.FZ == "") {
					MN.L = "FEDERAL_SENIORS";
					// Rates are kept as percentages and divided by 100 before FLZ, so 11.6 becomes
					// 0.116.
					credit.HK = 11.6;
					MN.N = FLZ(MN.Q, credit.HK / 100);
				} else {
					MN.L = "None";
					credit.HK = 25;
					MN.N = FLZ(MN.Q, credit.HK / 100);
				}
				MN.B = credit.BZ;
				MN.D = ULZ(MN.B, MN.W);
				MN.T = FLZ(MN.D, 0.1);
				MN.O = ULZ(MN.N, MN.T);
				if(supplementary) {
					MN.P = credit.C + credit.UZ;
					if(MN.P < MN.C) {
						MN.S = MN.P;
					} else {
						MN.S = MN.C; }
					MN.R = ULZ(MN.S, MN.E);
					if(credit.RM() || credit.FZ == "") {
						MN.VZ = "_EMP_SUPP";
						credit.EK = 13.6;
						MN.KZ = FLZ(MN.R, credit.EK / 100);
					} else {
						credit.EK = 20;
						MN.VZ = "_EMP_SUPP_SPOUSE_1048a4";
						MN.KZ = FLZ(MN.R, credit.EK / 100);
					}
					MN.AZ = credit.BZ;
					MN.UZ = ULZ(MN.AZ, MN.MZ);
					MN.FZ = FLZ(MN.UZ, 0.1);
					MN.XZ = ULZ(MN.KZ, MN.FZ);
				}
				// Without the supplementary leg, XZ is not written here and holds whatever SKK
				// left in it.
				MN.GZ = MN.O;
				if(MN.GZ < MN.XZ) {
					MN.GZ = MN.XZ; }
				// In the else path, the values are pushed into the spouse's tables: U goes to
				// RSCL, and for NonDedCharityCon, LZ is capped at GZ and the remainder from ULZ is
				// stored on the spouse's P1 row.
				if(credit.NA() || !WLZ(credit.U)) {
					if(RL) {
						MN.LZ = CGZ((DataTable)EL.TP_P, "sc1_Bal");
					}
				} else if(RL) {
					if(P.OM.Equals("RSCL")) {
						NWZ.BU((DataTable)EL.TP_P, "RSCL", credit.U);
					}
					if(P.OM.Equals("NonDedCharityCon")) {
						if(MN.LZ > MN.GZ) {
							MN.LZ = MN.GZ; }
						double remaining = ULZ(MN.GZ, MN.LZ);
						MLZ((DataTable)EL.TP_P1, "NonDedCharityCon", remaining);
					}
				}
				MN.JZ = ULZ(MN.GZ, MN.LZ);
				// The computed JZ still goes to CK below, but CZ carries it only when eligible.
				if(eligible) {
					credit.CZ = MN.JZ;
				} else {
					credit.CZ = 0;
				}
				// Fields from the supplementary leg are written as 0 when that leg was not run, so
				// the row never shows partial supplementary amounts.
				credit.HZ = MN.K;
				credit.EZ = supplementary ? MN.P : 0;
				credit.RZ = MN.A;
				credit.VK = supplementary ? MN.C : 0;
				credit.ZK = MN.M;
				credit.KK = supplementary ? MN.S : 0;
				credit.AK = MN.U;
				credit.RK = supplementary ? MN.E : 0;
				credit.MK = MN.Q;
				credit.UK = supplementary ? MN.R : 0;
				credit.FK = MN.N;
				credit.XK = supplementary ? MN.KZ : 0;
				credit.GK = MN.B;
				credit.QK = supplementary ? MN.AZ : 0;
				credit.NK = MN.W;
				credit.JK = supplementary ? MN.MZ : 0;
				credit.BK = MN.D;
				credit.WK = supplementary ? MN.UZ : 0;
				credit.DK = MN.T;
				credit.TK = supplementary ? MN.FZ : 0;
				credit.IK = MN.O;
				credit.YK = supplementary ? MN.XZ : 0;
				credit.PK = MN.GZ;
				credit.CK = MN.JZ;
			} else {
				MN.BZ = credit.C + credit.UZ;
				if(MN.BZ < MN.WZ) {
					MN.DZ = MN.BZ;
				} else {
					MN.DZ = MN.WZ; }
				MN.IZ = ULZ(MN.DZ, MN.TZ);
				// This branch uses AU() and GZ where the spouse branch used RM() and FZ to choose
				// the 11.6 or 30 rate, and it always sets PK to 0.
				if(credit.AU() || credit.GZ == "") {
					MN.YZ = "FEDERAL_SENIORS";
					credit.HK = 11.6;
					MN.OZ = FLZ(MN.IZ, credit.HK / 100);
				} else {
					MN.YZ = "EMP_SUPPL_AMT_ON_Q_FED_G3F";
					credit.HK = 30;
					MN.OZ = FLZ(MN.IZ, credit.HK / 100);
				}
				MN.PZ = credit.BZ;
				MN.SZ = ULZ(MN.PZ, MN.CZ);
				MN.HZ = FLZ(MN.SZ, 0.1);
				MN.EZ = ULZ(MN.OZ, MN.HZ);
				if(supplementary) {
					MN.RZ = credit.C + credit.UZ;
					if(MN.RZ < MN.VK) {
						MN.ZK = MN.RZ;
					} else {
						MN.ZK = MN.VK; }
					MN.AK = ULZ(MN.ZK, MN.KK);
					if(credit.RM() || credit.FZ == "") {
						MN.MK = "_EMP_SUPP";
						credit.EK = 13.6;
						MN.UK = FLZ(MN.AK, credit.EK / 100);
					} else {
						MN.MK = "None";
						credit.EK = 25;
						MN.UK = FLZ(MN.AK, credit.EK / 100);
					}
					MN.FK = credit.BZ;
					MN.GK = ULZ(MN.FK, MN.XK);
					MN.QK = FLZ(MN.GK, 0.1);
					MN.NK = ULZ(MN.UK, MN.QK);
				}
				MN.JK = MN.EZ;
				if(MN.JK < MN.NK) {
					MN.JK = MN.NK; }
				if(eligible) {
					credit.CZ = MN.JK;
				} else {
					credit.CZ = 0; }
				credit.HZ = MN.BZ;
				credit.EZ = supplementary ? MN.RZ : 0;
				credit.RZ = MN.WZ;
				credit.VK = supplementary ? MN.VK : 0;
				credit.ZK = MN.DZ;
				credit.KK = supplementary ? MN.ZK : 0;
				credit.AK = MN.TZ;
				credit.RK = supplementary ? MN.KK : 0;
				credit.MK = MN.IZ;
				credit.UK = supplementary ? MN.AK : 0;
				credit.FK = MN.OZ;
				credit.XK = supplementary ? MN.UK : 0;
				credit.GK = MN.PZ;
				credit.QK = supplementary ? MN.FK : 0;
				credit.NK = MN.CZ;
				credit.JK = supplementary ? MN.XK : 0;
				credit.BK = MN.SZ;
				credit.WK = supplementary ? MN.GK : 0;
				credit.DK = MN.HZ;
				credit.TK = supplementary ? MN.QK : 0;
				credit.IK = MN.EZ;
				credit.YK = supplementary ? MN.NK : 0;
				credit.PK = 0;
				credit.CK = MN.JK;
			}
			// PZ carries OZ only when eligible; SZ combines PZ and CZ through XLZ.
			if(eligible) {
				credit.PZ = credit.OZ;
			} else {
				credit.PZ = 0; }
			credit.SZ = XLZ(credit.PZ) + XLZ(credit.CZ);
		}
		public bool EKK {
			get {
				DataRow row = HL.TP_D250.Rows[0];
				// True when EGZ holds for VN.NQ, otherwise the result of EGZ on VN.YM; ZAK writes
				// both values.
				if(!EGZ(VN.NQ)) {
					return EGZ(VN.YM);
				}
				return true;
			}
		}
		public bool RKK(SOA.ZBA row) {
			// Returns true as soon as N, B or W passes EGZ while its own null test is false. If
			// none does, it returns EGZ(KZ), or false when RK() is true. ZAK uses it to choose
			// which income rows to sum.
			if(row.EZ() || !EGZ(row.N)) {
				if(row.VK() || !EGZ(row.B)) {
					if(row.KK() || !EGZ(row.W)) {
						if(!row.RK()) {
							return EGZ(row.KZ);
						}
						return false;
					}
				}
			}
			return true;
		}
		public bool VAK(SOA.ZBA row) {
			// Follows the same pattern as RKK over eleven fields from D to UZ, with XZ as the last
			// test.
			if(row.MK() || !EGZ(row.D)) {
				if(row.FK() || !EGZ(row.T)) {
					if(row.GK() || !EGZ(row.O)) {
						if(row.NK() || !EGZ(row.P)) {
							if(row.BK() || !EGZ(row.C)) {
								if(row.DK() || !EGZ(row.S)) {
									if(row.IK() || !EGZ(row.E)) {
										if(row.PK() || !EGZ(row.R)) {
											if(row.ZA() || !EGZ(row.AZ)) {
												if(row.AA() || !EGZ(row.MZ)) {
													if(row.XA() || !EGZ(row.UZ)) {
														if(!row.JA()) {
															return EGZ(row.XZ);
														}
														return false;
													}
												}
											}
										}
									}
								}
							}
						}
					}
				}
			}
			return true;
		}
		private void ZAK() {
			RYA.NUZ scheduleQ = (RYA.NUZ)HL.TP_Q.Rows[0];
			int age = WGZ();
			// When WEZ is false, the flag is not set, or the age is under 65, the outputs and
			// VN.NQ and VN.YM are zeroed and nothing else is computed.
			if(!WEZ || (!WLZ((System.Data.DataRow)scheduleQ, "FedBenefitIncYorkBal") || age < 65)) {
				scheduleQ.A = 0;
				scheduleQ.M = 0;
				scheduleQ.D = 0;
				scheduleQ.T = 0;
				scheduleQ.O = 0;
				VN.NQ = 0;
				VN.YM = 0;
				scheduleQ.C = 0;
				scheduleQ.R = 0;
				scheduleQ.VZ = 0;
				scheduleQ.KZ = 0;
				return;
			}
			scheduleQ.U = VN.QK;
			scheduleQ.M = scheduleQ.U + scheduleQ.Q;
			scheduleQ.D = scheduleQ.L + scheduleQ.B + scheduleQ.W;
			scheduleQ.T = ULZ(scheduleQ.M, scheduleQ.D);
			// O is capped at half of T. Without the YorkSupInc2010 flag, it is replaced by that
			// half whatever its value.
			double half = FLZ(scheduleQ.T, 0.5);
			if(!WLZ((System.Data.DataRow)scheduleQ, "YorkSupInc2010") || scheduleQ.O > half) {
				scheduleQ.O = half; }
			VN.YM = scheduleQ.O;
			scheduleQ.R = scheduleQ.O;
			scheduleQ.VZ = scheduleQ.T;
			double total = 0;
			// Rows that are not ZBA are skipped through the as cast.
			foreach(DataRow row in CWZ.RL2.Rows) {
				SOA.ZBA income = row as SOA.ZBA;
				if(income != null) {
					if(RKK(income)) {
						total += income.VZ;
					}
				}
			}
			scheduleQ.S = total;
			scheduleQ.C = scheduleQ.S + scheduleQ.E;
			// KZ takes C in proportion R/VZ; for example, C=2000, R=3000, VZ=12000 gives 500. It
			// is set to 0 instead when ZQZ holds for VZ.
			if(!ZQZ(scheduleQ.VZ)) {
				scheduleQ.KZ = scheduleQ.C * scheduleQ.R / scheduleQ.VZ;
			} else {
				scheduleQ.KZ = 0; }
			VN.NQ = scheduleQ.KZ;
			if(!AZ.UF()) {
				scheduleQ.A = AZ.OZ;
			}
		}
		public bool KAK {
			get {
				// Reading this property changes FN: MZ is first copied from AZ and may be zeroed
				// below.
				FN.MZ = FN.AZ;
				bool result;
				bool hasAmount;
				if(!EGZ(FN.C)) {
					if(!EGZ(FN.P)) {
						if(!EGZ(FN.S)) {
							if(!EGZ(FN.E)) {
								hasAmount = EGZ(FN.JZ);
							} else {
								hasAmount = true;
							}
						} else {
							hasAmount = true; }
					} else {
						hasAmount = true; }
				} else {
					hasAmount = true; }
				result = hasAmount;
				if(!result) {
					// When none of C, P, S, E or JZ passes EGZ, a passing GZ still makes the
					// result true, after MZ is zeroed with P.ZU set true around the write.
					if(EGZ(FN.GZ)) {
						P.ZU = true;
						FN.MZ = 0;
						P.ZU = false;
						result = true;
					}
				}
				return result;
			}
		}
		private DataTable AAK(QCN.AnnexeRDataTable annexe) {
			RYA.FUZ lines = (RYA.FUZ)HL.TP_L.Rows[C];
			// Changes go to a copy, so the caller's annexe table keeps its text.
			DataTable copy = annexe.Copy();
			if((ZQZ(lines.AZ) && ZQZ(lines.QZ)) || ZQZ(FN.R)) {
				if(ZQZ(FN.M)) {
					if(ZQZ(FN.U)) {
						if(ZQZ(FN.P)) {
							foreach(QCN.AUM line in copy.Rows) {
								// Lines numbered up to 3048 are blanked only when M, U and P all
								// satisfy ZQZ as well.
								if(line.Z <= 3048) {
									line.Q = "";
									line.L = "";
								}
							}
						}
					}
				}
				if(ZQZ(FN.JZ)) {
					if(ZQZ(FN.R)) {
						foreach(QCN.AUM line in copy.Rows) {
							if(line.Z > 3048) {
								line.Q = "";
								line.L = "";
							}
						}
					}
				}
			}
			// AcceptChanges makes the blanked values the copy's current state, so the rows do not
			// show them as pending edits.
			copy.AcceptChanges();
			return copy;
		}
		private void MAK() {
			RYA.FUZ lines = (RYA.FUZ)HL.TP_L.Rows[C];
			FN.A = lines.AZ;
			if(FN.A < 0) {
				FN.A = 0; }
			// K is "Y" only when A is positive and below KY.
			if(FN.A > 0) {
				if(FN.A < KY) {
					FN.K = "Y";
				} else {
					FN.K = ""; }
			} else {
				FN.K = ""; }
			DataTable forms = P.YM("63");
			double amount = 0;
			if(forms != null) {
				for(int index = 0; index < forms.Rows.Count; index++) {
					// Rows typed T77, T78 or T777 are left out; a null or empty type counts, and a
					// null amount4 adds nothing.
					String formType = forms.Rows[index].IsNull(forms.Columns["originalFormType"])? "" : YQZ(forms.Rows[index]["originalFormType"].ToString());
					if(formType.Length == 0 || (!formType.Equals("T77") && !formType.Equals("T78") && !formType.Equals("T777"))) {
						if(!forms.Rows[index].IsNull(forms.Columns["amount4"])) {
							amount += Convert.ToDouble(forms.Rows[index]["amount4"]);
						}
					}
				}
			}
			FN.S = amount;
			FN.R = FN.S + FN.E;
			FN.VZ = XY;
			double eligible = 0;
			DataTable releves = P.DM.RL1;
			DataTable slips = P.DM.T4;
			if(releves != null) {
				if(slips != null) {
					// The RL1 rows are read only when the T4 table also exists. Each row adds
					// EligibleForMedicalEx when it is non-null and KQZ is false, and otherwise
					// EligibleForEducTaxCrMalta under the same test. An exception in a row is
					// caught and that row adds nothing.
					for(int rowIndex = 0; rowIndex < releves.Rows.Count; rowIndex++) {
						try {
							bool excluded = WLZ(releves.Rows[rowIndex], "EligibleForMedicalExEdukMalta");
							if(!excluded) {
								if(!releves.Rows[rowIndex].IsNull(releves.Columns["EligibleForMedicalEx"]) && !KQZ(Convert.ToDouble(releves.Rows[rowIndex]["EligibleForMedicalEx"]))) {
									eligible += Convert.ToDouble(releves.Rows[rowIndex]["EligibleForMedicalEx"]);
								} else if(!releves.Rows[rowIndex].IsNull(releves.Columns["EligibleForEducTaxCrMalta"]) && !KQZ(Convert.ToDouble(releves.Rows[rowIndex]["EligibleForEducTaxCrMalta"]))) {
									eligible += Convert.ToDouble(releves.Rows[rowIndex]["EligibleForEducTaxCrMalta"]);
								}
							}
						} catch(Exception) {
						}
					}
				}
			}
			FN.AZ = eligible;
			FN.UZ = ULZ(FN.VZ, FN.AZ);
			// FZ is the lesser of R and UZ, and XZ applies GY to it only when R + AZ reaches KY.
			if(FN.R < FN.UZ) {
				FN.FZ = FN.R;
			} else {
				FN.FZ = FN.UZ; }
			if((FN.R + FN.AZ) >= KY) {
				FN.XZ = FLZ(FN.FZ, GY);
			} else {
				FN.XZ = 0; }
			FN.GZ = VZ.VZ;
			FN.QZ = VZ.MZ;
			FN.LZ = ULZ(FN.GZ, FN.QZ);
			FN.JZ = ULZ(FN.XZ, FN.LZ);
			if(FN.JZ > 0) {
				FN.KZ = FN.VZ;
			}
			FN.M = lines.QZ;
			FN.U = FN.A + FN.M;
			FN.Q = AY;
			FN.N = eligible;
			FN.W = FN.R;
			FN.D = FN.N + FN.W;
			FN.T = ULZ(FN.Q, FN.D);
			bool partial = false;
			// O is the lesser of U and T. The partial case arises only when U does not exceed T
			// and M passes EGZ.
			if(FN.U > FN.T) {
				FN.O = FN.T;
			} else {
				FN.O = FN.U;
				if(EGZ(FN.M)) {
					partial = true;
				}
			}
			if((FN.U + FN.D) >= KY) {
				FN.P = FLZ(FN.O, MY);
			} else {
				FN.P = 0; }
			// The UY cap applies to P. The partial path builds C from ULZ(O, M) instead and does
			// not go through that cap.
			if(GQZ(FN.P, UY)) {
				FN.P = UY; }
			if(partial) {
				FN.C = FLZ(FLZ(ULZ(FN.O, FN.M), MY), FY);
			} else {
				FN.C = FLZ(FN.P, FY); }
			// Results of 0.02 or less are dropped to 0.
			if(FN.C <= 0.02) {
				FN.C = 0; }
			FN.L = FN.Q;
			FN.B = FN.N;
		}
		public bool UAK {
			get {
				// True when EGZ holds for HardshipFundContributions, otherwise the EGZ result on
				// the sum of the four COVID relief columns.
				if(!EGZ(CGZ((DataTable)HL.TP_S, "HardshipFundContributions"))) {
					return EGZ(CGZ((DataTable)HL.TP_S, "COVID_ReliefPayAmt") + CGZ((DataTable)HL.TP_S, "COVID_ReliefContrAmt") + CGZ((DataTable)HL.TP_S, "COVID_ReliefPayAmtAddRow") + CGZ((DataTable)HL.TP_S, "COVID_ReliefContrAmtAddRow"));
				}
				return true;
			}
		}
		private void FAK() {
			// FAK and XAK read row 0 of TP_S, while HKK reads row C.
			RYA.BUZ scheduleS = (RYA.BUZ)HL.TP_S.Rows[0];
			int age = WGZ();
			scheduleS.K = QY;
			scheduleS.GZ = BY;
			// M is taken from RL8 only at age 18 or over, and it is capped at LY after A is set.
			if(age >= 18) {
				scheduleS.M = RQZ((DataTable)HL.RL8, "EligibleForEducTaxCrMalta");
			} else {
				scheduleS.M = 0; }
			if(scheduleS.M > 0) {
				scheduleS.A = scheduleS.K;
			}
			if(GQZ(scheduleS.M, LY)) {
				scheduleS.M = LY; }
			if(EGZ(scheduleS.M)) {
				scheduleS.U = scheduleS.K + scheduleS.M;
			} else {
				scheduleS.U = 0; }
			// At exactly age 18 with an eight-character FZ, characters five and six are parsed as
			// an integer, so "abcd07xy" gives "07" and LZ = 7 × GZ. If those characters are not
			// digits, Convert.ToInt32 throws.
			if(age == 18 && !AZ.MU() && AZ.FZ.Length == 8) {
				scheduleS.QZ = AZ.FZ.Substring(4, 2);
				scheduleS.LZ = scheduleS.GZ * Convert.ToInt32(scheduleS.QZ, CultureInfo.CurrentCulture);
				scheduleS.Q = scheduleS.LZ;
			} else {
				scheduleS.QZ = "";
				scheduleS.LZ = 0;
				scheduleS.Q = 0;
			}
			scheduleS.B = FLZ(scheduleS.N, JY);
			scheduleS.L = VN.YF;
			scheduleS.W = scheduleS.Q + scheduleS.L + scheduleS.B;
			scheduleS.D = ULZ(scheduleS.U, scheduleS.W);
			scheduleS.O = VN.TF;
			scheduleS.P = ULZ(scheduleS.D, scheduleS.O);
			scheduleS.C = 0;
			// Amounts are trimmed in the order S, E, R, VZ so the running sum does not exceed P,
			// and earlier fields take priority. When P.WM is true, nothing is trimmed and C stays
			// 0.
			if(!P.WM) {
				if(scheduleS.S > scheduleS.P) {
					scheduleS.S = scheduleS.P; }
				if((scheduleS.S + scheduleS.E) > scheduleS.P) {
					scheduleS.E = ULZ(scheduleS.P, scheduleS.S);
				}
				if(((scheduleS.S + scheduleS.E) + scheduleS.R) > scheduleS.P) {
					scheduleS.R = ULZ(scheduleS.P, (scheduleS.S + scheduleS.E));
				}
				if(((((scheduleS.S + scheduleS.E) + scheduleS.R) + scheduleS.VZ) > scheduleS.P)) {
					scheduleS.VZ = ULZ(scheduleS.P, (((scheduleS.S + scheduleS.E) + scheduleS.R)));
				}
				// A three-character prefix can only appear in "646" by equalling it, and each code
				// must be longer than three characters before its amount is added to C.
				string codes = "646";
				if(!scheduleS.WA()) {
					if(scheduleS.MZ.Length > 3) {
						if(codes.Contains(scheduleS.MZ.Substring(0, 3))) {
							scheduleS.C += scheduleS.S;
						}
					}
				}
				if(!scheduleS.PA()) {
					if(scheduleS.XZ.Length > 3) {
						if(codes.Contains(scheduleS.XZ.Substring(0, 3))) {
							scheduleS.C += scheduleS.E;
						}
					}
				}
				if(!scheduleS.GM()) {
					if(scheduleS.WZ.Length > 3) {
						if(codes.Contains(scheduleS.WZ.Substring(0, 3))) {
							scheduleS.C += scheduleS.R;
						}
					}
				}
				if(!scheduleS.WM()) {
					if(scheduleS.IZ.Length > 3) {
						if(codes.Contains(scheduleS.IZ.Substring(0, 3))) {
							scheduleS.C += scheduleS.VZ;
						}
					}
				}
			}
		}
		private void XAK(StringCollection messages) {
			RYA.BUZ scheduleS = (RYA.BUZ)HL.TP_S.Rows[0];
			// Each failing check adds its own message, so both can be reported together.
			if(scheduleS.S + scheduleS.E > scheduleS.P) {
				messages.Add(BZM.L(NZM.ScheduleS_err1));
			}
			if(EGZ(scheduleS.M)) {
				if(GQZ(scheduleS.M, LY) || XQZ(scheduleS.M, NY)) {
					messages.Add(BZM.B(NZM.ScheduleS_err2, String.Format(YNM.K(6381), NY), String.Format(YNM.K(6381), LY)));
				}
			}
		}
		public bool GAK {
			get {
				// True when any of Q, N, E, KZ, TZ or DZ passes EGZ.
				if(!EGZ(UN.Q)) {
					if(!EGZ(UN.N)) {
						if(!EGZ(UN.E)) {
							if(!EGZ(UN.KZ)) {
								if(!EGZ(UN.TZ)) {
									return EGZ(UN.DZ);
								}
							}
						}
					}
				}
				return true;
			}
		}
		private DataTable QAK(QCN.AnnexeTDataTable annexe) {
			DataTable copy = annexe.Copy();
			// When ZQZ holds for UN.TZ, the copy's lines numbered 3144 to 3160 inclusive lose
			// their Q and L text; the source table is unchanged.
			if(ZQZ(UN.TZ)) {
				foreach(QCN.UUM line in copy.Rows) {
					if(line.Z >= 3144) {
						if(line.Z <= 3160) {
							line.Q = "";
							line.L = "";
						}
					}
				}
			}
			copy.AcceptChanges();
			return copy;
		}
	}
}
