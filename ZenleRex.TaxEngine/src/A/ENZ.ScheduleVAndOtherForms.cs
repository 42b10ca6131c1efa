/*
 * Computes results for several forms inside the ENZ partial class: the TP_V row, TP232_1, the
 * TP348 rows matched to T1M slips, the WN chain, TP78_4 and TP75_2. The computed values are
 * written into shared VN, WN and GN fields and into other rows such as TP_D207 and TP_D154, so any
 * later code that reads those fields depends on these methods running first. The FAZ override
 * recomputes VN.FM through MCZ and then calls the base FAZ. Boolean getters report whether a
 * result cell is non-blank, and two methods add messages to a StringCollection.
 */
using ZenleRex.TaxEngine;
using ZenleRex.TaxEngine.General;
using static ZenleRex.TaxEngine.TaxDataRep;
using static ZenleRex.TaxEngine.TaxQCDataRep;
using System;
using System.Collections.Specialized;

namespace A
{
	public partial class ENZ : RGM
	{
		/// <summary>
		/// Works on row C of both TP_V and UserSchedule9 and takes one of two paths. The first path
		/// fills the KN fields using a 200 threshold and the rates 0.2, 0.2575 and 0.24. The second
		/// path fills the TP_V row itself. Both paths end by setting VN.BX, and they zero VN.JX
		/// only when that result is still unwritten.
		/// </summary>
		private void RPZ()
		{
			TUZ row = HL.TP_V.Rows[C] as TUZ;
			QIA schedule = base.P.DM.UserSchedule9.Rows[C] as QIA;
			double income = ULZ(schedule.K + schedule.BK, VN.LX);
			bool overridden = WLZ(row, "A");
			// The KN path runs only when A has no override and every listed schedule and row input
			// is unwritten. Entering any one of them switches to the row-based path.
			if (!overridden && valueNotWritten(schedule.L) && valueNotWritten(schedule.B) && valueNotWritten(row.A) && valueNotWritten(row.Q) && valueNotWritten(row.L) && valueNotWritten(row.W) && valueNotWritten(row.T) && valueNotWritten(row.P) && valueNotWritten(row.S) && valueNotWritten(row.AZ) && valueNotWritten(row.GZ) && valueNotWritten(row.QZ) && valueNotWritten(row.JZ) && valueNotWritten(row.WZ) && valueNotWritten(row.TZ) && valueNotWritten(row.BK) && valueNotWritten(row.TK) && valueNotWritten(row.ZA))
			{
				row.M = 0.0;
				row.PZ = row.CZ = row.PA = 0.0;
				KN.EA = income;
				VN.JX = income;
				KN.RA = 200.0;
				KN.KM = MJ;
				// Traced example: an income of 150 goes to the else branch, giving FM 150 and VM
				// 0. An income of 500 gives VM 300, and FM is capped at 200.
				if (income > KN.RA)
				{
					KN.VM = income - KN.RA;
					KN.ZM = VN.TF;
					KN.AM = ULZ(KN.ZM, KN.KM);
					KN.UM = ULZ(KN.VM, KN.AM);
					KN.FM = KN.EA;
					if (KN.FM > KN.RA)
					{
						KN.FM = KN.RA;
					}
				}
				else
				{
					KN.FM = KN.EA;
					KN.VM = 0.0;
					KN.ZM = KN.AM = KN.UM = 0.0;
				}
				KN.XM = FLZ(KN.FM, 0.2);
				KN.GM = KN.VM;
				// GM is VM capped at AM.
				if (KN.GM > KN.AM)
				{
					KN.GM = KN.AM;
				}
				KN.QM = FLZ(KN.GM, 0.2575);
				KN.LM = KN.UM;
				KN.NM = FLZ(KN.LM, 0.24);
				KN.JM = KN.XM + KN.QM + KN.NM;
				VN.BX = KN.JM;
				// VN.JX keeps the income only when BX was written.
				if (!valueNotWritten(VN.BX))
				{
					return;
				}
				VN.JX = 0.0;
			}
			else
			{
				// The KN fields are cleared here so that values left from the other path do not
				// remain.
				row.VK = 200.0;
				row.KK = KN.XU;
				KN.EA = 0.0;
				KN.VM = 0.0;
				KN.ZM = KN.AM = KN.UM = KN.FM = KN.XM = KN.GM = KN.QM = KN.LM = KN.JM = KN.NM = 0.0;
				row.M = ULZ(schedule.K + schedule.BK, VN.LX);
				row.U = schedule.L;
				row.B = schedule.N + schedule.B;
				row.N = FLZ(row.L, 1.5);
				row.D = FLZ(row.W, 1.5);
				row.O = FLZ(row.T, 1.25);
				row.C = FLZ(row.P, 1.25);
				row.E = FLZ(row.S, 1.25);
				row.R = row.M + row.U + row.Q + row.B + row.N + row.D + row.O + row.C + row.E;
				row.BZ = FLZ(row.JZ, 1.5);
				row.DZ = FLZ(row.WZ, 1.25);
				row.IZ = FLZ(row.TZ, 1.25);
				row.YZ = row.GZ + row.QZ + row.LZ + row.BZ + row.DZ + row.IZ;
				// PZ follows R unless A is overridden. An overridden value above R is kept only
				// while P.WM is true.
				if (!WLZ(row, "A"))
				{
					row.PZ = row.R;
				}
				else if (row.PZ > row.R)
				{
					if (!base.P.WM)
					{
						row.PZ = row.R;
					}
				}
				// CZ follows the same rule against YZ, using the override key A8.
				if (!WLZ(row, "A8"))
				{
					row.CZ = row.YZ;
				}
				else if (row.CZ > row.YZ && !base.P.WM)
				{
					row.CZ = row.YZ;
				}
				row.EZ = row.PZ + row.CZ;
				VN.JX = row.EZ;
				row.RZ = ULZ(row.EZ, row.VK);
				row.ZK = VN.TF;
				row.AK = ULZ(row.ZK, row.KK);
				row.MK = ULZ(row.RZ, row.AK);
				row.UK = row.EZ;
				// UK is EZ capped at 200, so an EZ of 350 gives a UK of 200.
				if (row.UK > 200.0)
				{
					row.UK = 200.0;
				}
				row.XK = row.RZ;
				if (row.XK > row.AK)
				{
					row.XK = row.AK;
				}
				row.QK = row.MK;
				row.FK = FLZ(row.UK, FJ);
				row.GK = FLZ(row.XK, GJ);
				row.NK = FLZ(row.QK, XJ);
				row.JK = row.FK + row.GK + row.NK;
				row.IA = row.JK;
				// BK is kept only within 5000 to 25000, so 4000 or 30000 both become 0. DK then
				// takes the larger of BK and TK.
				if (row.BK < 5000.0 || row.BK > 25000.0)
				{
					row.BK = 0.0;
				}
				row.DK = row.BK;
				if (row.DK < row.TK)
				{
					row.DK = row.TK;
				}
				// This is computed after the reset above, so an out-of-range BK on its own does
				// not count as an amount.
				bool hasAmounts = !valueNotWritten(row.BK) || !valueNotWritten(row.TK);
				row.IK = FLZ(row.DK, 0.25);
				if (cellNotBlank(row.IK))
				{
					// CK and PK are always filled here, while YK, HK, EK and RK are zero when
					// there are no amounts. VA is IK capped at RK.
					row.YK = (hasAmounts ? VN.SX : 0.0);
					row.CK = VN.ZX + VN.KX;
					row.PK = FLZ(row.CK, 0.2);
					row.HK = (hasAmounts ? VN.VX + VN.FX + VN.GX + VN.QX + VN.WX + VN.YX + VN.PX : 0.0);
					row.EK = (hasAmounts ? row.PK + row.HK : 0.0);
					row.RK = (hasAmounts ? ULZ(row.YK, row.EK) : 0.0);
					row.VA = row.IK;
					if (row.VA > row.RK)
					{
						row.VA = row.RK;
					}
				}
				else
				{
					row.YK = row.CK = row.PK = row.HK = row.EK = row.RK = row.VA = 0.0;
				}
				row.YA = row.VA;
				// A ZA below 25000 is cleared together with its dependent fields, which leaves OA
				// at 0.
				if (row.ZA < 25000.0)
				{
					row.ZA = 0.0;
					row.QA = row.GA = row.NA = row.JA = row.WA = row.TA = 0.0;
				}
				else
				{
					row.TA = FLZ(row.ZA, 0.3);
				}
				row.OA = row.TA;
				row.PA = row.IA + row.YA + row.OA;
				VN.BX = row.PA;
				if (!valueNotWritten(VN.BX))
				{
					return;
				}
				VN.JX = 0.0;
			}
		}

		/// <summary>
		/// Adds the message when A in row 0 is non-blank but PA is unwritten.
		/// </summary>
		private void VCZ(StringCollection messages)
		{
			TUZ row = HL.TP_V.Rows[0] as TUZ;
			if (cellNotBlank(row.A) && valueNotWritten(row.PA))
			{
				messages.Add(BZM.L(NZM.ScheduleVL80NoClaim));
			}
		}

		/// <summary>
		/// Returns true when LZ is non-blank; otherwise the result depends on WZ.
		/// </summary>
		public bool ZCZ
		{
			get
			{
				LFZ form = HL.TP232_1.Rows[0] as LFZ;
				if (!cellNotBlank(form.LZ))
				{
					return cellNotBlank(form.WZ);
				}
				return true;
			}
		}

		/// <summary>
		/// LZ is built from three grouped sums plus QZ and is published to VN.JM. JZ is FK capped
		/// at LZ, and the resulting WZ goes to VN.BM.
		/// </summary>
		public void KCZ()
		{
			LFZ form = HL.TP232_1.Rows[0] as LFZ;
			form.UZ = form.U + form.W + form.C + form.KZ;
			form.FZ = form.Q + form.D + form.S + form.AZ;
			form.XZ = form.L + form.T + form.E + form.MZ;
			form.GZ = ULZ(form.UZ + form.FZ, form.XZ);
			form.LZ = form.GZ + form.QZ;
			VN.JM = form.LZ;
			form.HZ = form.DZ * 2.0;
			form.EZ = FLZ(form.TZ, 1.5);
			form.RZ = FLZ(form.IZ, 4.0 / 3.0);
			form.VK = FLZ(form.YZ, 4.0 / 3.0);
			form.ZK = FLZ(form.OZ, 4.0 / 3.0);
			// A CZ of zero or below gives a KK of 0 and avoids the division. A CZ of 4 passes 0.25
			// as the factor.
			if (form.CZ > 0.0)
			{
				form.KK = FLZ(form.PZ, 1.0 / form.CZ);
			}
			else
			{
				form.KK = 0.0;
			}
			form.AK = form.SZ * 2.0;
			form.MK = form.HZ + form.EZ + form.RZ + form.VK + form.ZK + form.KK + form.AK;
			form.FK = ULZ(form.MK, form.UK);
			form.JZ = form.FK;
			if (form.JZ > form.LZ)
			{
				form.JZ = form.LZ;
			}
			form.BZ = ULZ(form.LZ, form.JZ);
			form.WZ = FLZ(form.BZ, 0.5);
			VN.BM = form.WZ;
		}

		/// <summary>
		/// Returns false for an index past the end of TP348 instead of reading a missing row.
		/// </summary>
		public bool ACZ(int V)
		{
			if (HL.TP348.Rows.Count <= V)
			{
				return false;
			}
			NFZ row = HL.TP348.Rows[V] as NFZ;
			return cellNotBlank(row.MZ);
		}

		protected override void FAZ()
		{
			// VN.FM is recomputed before the base FAZ runs.
			MCZ();
			base.FAZ();
		}

		private void MCZ()
		{
			// Once a missing row has set GQ, the whole sum is skipped and VN.FM is left unchanged.
			if (GQ)
			{
				return;
			}
			VN.FM = 0.0;
			int count = base.P.DM.T1M.Rows.Count;
			for (int i = 0; i < base.P.DM.T1M.Rows.Count; i++)
			{
				VN.FM += FAZ(i);
			}
		}

		private double FAZ(int index)
		{
			// Reports the missing row through P.BU; that index then contributes nothing.
			if (HL.TP348.Rows.Count <= index)
			{
				GQ = true;
				base.P.BU(HL.TP348, "ENZ.FAZ", index, base.P.EZ);
				return 0.0;
			}
			// GQ is set to true only by the missing-row case above, and an existing row clears it.
			GQ = false;
			NFZ row = HL.TP348.Rows[index] as NFZ;
			OWA slip = base.P.DM.T1M.Rows[index] as OWA;
			slip.XZ = ULZ(slip.UZ, slip.FZ);
			// A slip whose XZ is below 40 has DK and BK zeroed and contributes 0, and the TP348
			// row is left untouched.
			if (slip.XZ < 40.0)
			{
				slip.DK = 0.0;
				slip.BK = 0.0;
				return 0.0;
			}
			double total = 0.0;
			// Adds columns L1 to L15 of this slip's T1M row.
			for (int i = 1; i <= 15; i++)
			{
				total += CGZ(base.P.DM.T1M, "L" + i, index);
			}
			total += row.O;
			total += row.P;
			// KZ is refreshed from slip.WK when HK() is true or when WLZ on AZ is false.
			if (row.HK() || !WLZ(row.AZ))
			{
				row.KZ = slip.WK;
			}
			row.C = total;
			row.S = ULZ(row.N + row.B, row.W);
			row.R = row.S + row.E;
			row.VZ = ULZ(row.C, row.R);
			// MZ is the smaller of VZ and KZ and is also the return value. For example, a VZ of
			// 900 with a KZ of 600 gives 600.
			return row.MZ = row.VZ <= row.KZ ? row.VZ : row.KZ;
		}

		public bool UCZ
		{
			get
			{
				// GN.S is written by FCZ.
				return cellNotBlank(GN.S);
			}
		}

		/// <summary>
		/// Runs a fixed chain of WN fields from TP_G row 0, TP_N row 0, VN and GN, and publishes
		/// GN.S and GN.P. Each step reads fields set earlier in the chain, so reordering lines
		/// changes the results.
		/// </summary>
		private void FCZ()
		{
			ZUZ rowG = HL.TP_G.Rows[0] as ZUZ;
			GUZ rowN = HL.TP_N.Rows[0] as GUZ;
			WN.B = 40000.0;
			WN.EZ = rowG.PK + WN.HZ;
			// EZ is floored at 0, and RZ is PK floored at 0.
			if (WN.EZ < 0.0)
			{
				WN.EZ = 0.0;
			}
			if (rowG.PK < 0.0)
			{
				WN.RZ = 0.0;
			}
			else
			{
				WN.RZ = rowG.PK;
			}
			WN.VK = ULZ(WN.EZ, WN.RZ);
			WN.AK = ULZ(WN.ZK, WN.KK);
			WN.XK = WN.UK + WN.FK;
			WN.GK = ULZ(WN.MK, WN.XK);
			WN.NK = WN.AK + WN.GK + WN.QK;
			WN.WK = WN.JK + WN.BK;
			WN.YK = WN.DK + WN.TK + WN.IK;
			WN.CK = ULZ(WN.YK, WN.PK);
			WN.EK = CGZ(HL.TP_D297, HSO.E);
			WN.RK = WN.HK + VN.DM + CGZ(HL.TP_D250, "HT") + WN.EK;
			WN.KA = WN.VA + WN.ZA;
			WN.AA = ULZ(WN.RK, WN.KA);
			WN.GA = WN.FA + WN.XA;
			WN.NA = ULZ(WN.GA, WN.QA);
			WN.TA = WN.JA + WN.BA + WN.WA + WN.DA;
			WN.OA = FLZ(WN.YA, 0.5);
			WN.CA = VN.BU + WN.TA + WN.OA;
			WN.EA = VN.JK + VN.BK;
			WN.RA = VN.DK - WN.EA;
			WN.VM = VN.BM + VN.CU;
			WN.UM = WN.VM - WN.KM;
			WN.FM = FLZ(WN.UM, 0.6);
			WN.XM = WN.HA + WN.RA + WN.FM;
			WN.GM = rowN.Q + rowN.AZ;
			WN.QM = WN.YK;
			if (WN.QM > WN.CK)
			{
				WN.QM = WN.CK;
			}
			WN.JM = rowN.M + WN.HK;
			WN.BM = WN.JM;
			if (WN.BM > WN.AA)
			{
				WN.BM = WN.AA;
			}
			WN.DM = rowN.VZ + WN.KM;
			WN.TM = FLZ(WN.DM, 0.6);
			WN.IM = WN.NK + WN.WK + WN.QM + WN.BM + WN.DA + WN.TM;
			WN.YM = WN.GM - WN.IM;
			WN.OM = rowN.C + WN.VK;
			WN.SM = FLZ(WN.OM, 0.6);
			WN.HM = rowN.S + WN.VK + WN.SM;
			WN.RM = WN.HM - WN.RA;
			WN.VU = ULZ(WN.YM, WN.RM);
			WN.ZU = rowN.E + rowN.QZ;
			WN.KU = WN.ZU - WN.VU;
			WN.AU = ULZ(WN.RM, WN.YM);
			WN.UU = WN.AU;
			// UU is capped first by MU and then by VN.EM, so FU, which is VN.EM minus UU, is never
			// negative.
			if (WN.UU > WN.MU)
			{
				WN.UU = WN.MU;
			}
			if (WN.UU > VN.EM)
			{
				WN.UU = VN.EM;
			}
			WN.FU = VN.EM - WN.UU;
			WN.K = VN.TF;
			WN.A = WN.EZ;
			WN.M = FLZ(WN.A, 0.6);
			WN.Q = WN.K + WN.VK + WN.NK + WN.WK + WN.CK + WN.AA + WN.NA + WN.M + WN.FU + WN.U + WN.CA;
			WN.L = WN.XM + WN.KU;
			WN.N = WN.Q - WN.L;
			WN.D = ULZ(WN.N, WN.B);
			WN.T = FLZ(WN.D, 0.15);
			WN.P = VN.PX;
			WN.E = VN.CX - WN.P;
			WN.R = ULZ(WN.T, WN.E);
			// VZ defaults to 100 unless A1 is overridden and acts as a percentage. A VZ of 50
			// halves both AZ and JZ.
			if (!WLZ(WN, "A1"))
			{
				WN.VZ = 100.0;
			}
			WN.AZ = WN.R * WN.VZ / 100.0;
			WN.MZ = ULZ(WN.AZ, GN.Q);
			GN.S = WN.MZ;
			WN.UZ = VN.NG;
			if (WN.UZ < 0.0)
			{
				WN.UZ = 0.0;
			}
			WN.FZ = ULZ(WN.UZ, VN.JG);
			WN.XZ = GN.M;
			WN.GZ = VN.CX + GN.N + VN.FG + VN.JG + WN.R;
			WN.QZ = ULZ(WN.XZ, WN.GZ);
			WN.JZ = WN.QZ * WN.VZ / 100.0;
			WN.WZ = WN.FZ;
			// WZ is FZ capped by JZ and then by BZ.
			if (WN.WZ > WN.JZ)
			{
				WN.WZ = WN.JZ;
			}
			if (WN.WZ > WN.BZ)
			{
				WN.WZ = WN.BZ;
			}
			GN.P = WN.WZ;
			WN.DZ = WN.AZ;
			WN.TZ = WN.FZ + GN.Q + VN.MG + VN.XG + VN.GG;
			WN.IZ = ULZ(WN.TZ, WN.WZ);
			WN.YZ = ULZ(WN.DZ, WN.IZ);
			WN.OZ = ULZ(WN.BZ, WN.WZ);
			WN.PZ = WN.YZ + WN.OZ;
			WN.SZ = WN.PZ + WN.CZ;
		}

		public bool XCZ
		{
			get
			{
				EFZ form = HL.TP78_4.Rows[0] as EFZ;
				return cellNotBlank(form.T);
			}
		}

		/// <summary>
		/// The result T is D capped at M and is copied to deductions.M.
		/// </summary>
		private void GCZ()
		{
			EFZ form = HL.TP78_4.Rows[0] as EFZ;
			IMZ deductions = HL.TP_D207.Rows[0] as IMZ;
			form.M = form.K + form.A;
			bool overridden = WLZ(form, "N");
			double rate = 0.5;
			form.AK = ULZ(form.RZ + form.VK, form.KK);
			form.MK = form.KK - form.VK + form.ZK;
			if (form.MK < 0.0)
			{
				form.MK = 0.0;
			}
			// UK and FK are floored at 0.
			form.UK = rate * (form.ZK - form.MK);
			if (form.UK < 0.0)
			{
				form.UK = 0.0;
			}
			form.FK = 0.5 * (form.VK - form.ZK - form.KK);
			if (form.FK < 0.0)
			{
				form.FK = 0.0;
			}
			form.XK = ULZ(form.AK + form.UK, form.FK);
			double limit = 0.2 * form.XK;
			// QK defaults to 20 percent of XK, and an overridden QK is cut back to that limit. For
			// example, an XK of 1000 gives a limit of 200, so an entry of 250 becomes 200.
			if (!overridden)
			{
				form.QK = limit;
			}
			if (form.QK > limit)
			{
				form.QK = limit;
			}
			form.NK = ULZ(form.AK, form.QK);
			form.N = form.QK;
			form.B = form.U + form.Q + form.L + form.N;
			form.D = ULZ(form.B, form.W);
			form.T = form.D;
			if (form.T > form.M)
			{
				form.T = form.M;
			}
			deductions.M = form.T;
		}

		public bool QCZ
		{
			get
			{
				IMZ deductions = HL.TP_D207.Rows[0] as IMZ;
				TMZ totals = HL.TP_D154.Rows[0] as TMZ;
				IFZ form = HL.TP75_2.Rows[0] as IFZ;
				bool applies;
				// Besides returning the result, the getter writes IZ as DZ/TZ when the conditions
				// hold.
				if (!cellNotBlank(deductions.B))
				{
					applies = cellNotBlank(totals.E);
				}
				else
				{
					applies = true;
				}
				if (applies && !form.ZU() && !form.AU() && form.DZ.Length > 0 && form.TZ.Length > 0)
				{
					form.IZ = form.DZ + "/" + form.TZ;
				}
				return applies;
			}
		}

		private void LCZ()
		{
			IFZ form = HL.TP75_2.Rows[0] as IFZ;
			IMZ deductions = HL.TP_D207.Rows[0] as IMZ;
			TMZ totals = HL.TP_D154.Rows[0] as TMZ;
			// OZ and GK are rebuilt only when CX equals CP.
			if (CX.Equals("CP"))
			{
				if (!form.XU())
				{
					form.OZ = form.YZ + (form.WU() ? "" : ("/" + form.PZ));
				}
				if (!form.TF() && form.XK.Length > 0)
				{
					form.GK = "#";
				}
				else
				{
					form.GK = "";
				}
			}
			form.U = QQ;
			form.M = form.K;
			// M is the smaller of K and A, and L is then capped at LQ.
			if (form.M > form.A)
			{
				form.M = form.A;
			}
			form.Q = ULZ(form.M, form.U);
			form.L = form.Q;
			if (form.L > LQ)
			{
				form.L = LQ;
			}
			deductions.L = form.L;
			form.T = form.D * 0.05;
			form.O = form.T;
			// O is at least NQ.
			if (form.O < NQ)
			{
				form.O = NQ;
			}
			form.C = ULZ(form.W, form.O);
			form.E = form.C + form.S;
			form.N = VN.KU;
			// B and P are zero while E is blank.
			form.B = ((!cellNotBlank(form.E)) ? 0.0 : form.N);
			form.P = (cellNotBlank(form.E) ? form.O : 0.0);
			// VZ follows E unless C is overridden, and it is capped at N in both cases.
			if (!WLZ(form, "C"))
			{
				form.VZ = form.E;
			}
			if (form.VZ > form.N)
			{
				form.VZ = form.N;
			}
			deductions.N = form.VZ;
			form.KZ = ULZ(form.E, form.VZ);
			// Clears the apportioned fields. UZ is not cleared, so it keeps its earlier value
			// whenever no branch below assigns it.
			form.GZ = (form.QZ = (form.LZ = (form.JZ = (form.BZ = 0.0))));
			if (cellNotBlank(form.MZ))
			{
				if (cellNotBlank(form.L) && cellNotBlank(form.C))
				{
					form.JZ = form.L + form.C;
					form.BZ = form.K;
					if (form.BZ > form.W)
					{
						form.BZ = form.W;
					}
					// Each divisor must exceed 1. For example, an MZ of 100 with a JZ of 300 and a
					// BZ of 600 gives an LZ of 50.
					if (form.BZ > 1.0)
					{
						form.LZ = form.MZ * form.JZ / form.BZ;
						form.UZ = form.LZ;
					}
				}
				else if (cellNotBlank(form.L))
				{
					if (form.K > 1.0)
					{
						form.GZ = form.MZ * form.L / form.K;
						form.UZ = form.GZ;
					}
				}
				else if (cellNotBlank(form.C))
				{
					if (form.W > 1.0)
					{
						form.QZ = form.MZ * form.C / form.W;
						form.UZ = form.QZ;
					}
				}
			}
			form.FZ = ULZ(form.MZ, form.UZ);
			form.XZ = ULZ(form.AZ, form.FZ);
			totals.E = form.XZ;
		}

		private void NCZ(StringCollection messages)
		{
			IFZ form = HL.TP75_2.Rows[0] as IFZ;
			string fmt = HSO.sss;
			// The message format depends on PQM.WZ.
			if (PQM.WZ == XQM.Z)
			{
				fmt = HSO.ttt;
			}
			// Adds one message for each of ZK, AK and KK whose check is false, whose value is
			// longer than one character and which does not start with S282 under an ordinal
			// comparison.
			if (!form.KF() && form.ZK.Length > 1 && !form.ZK.StartsWith("S282", StringComparison.Ordinal))
			{
				messages.Add(string.Format(fmt, form.ZK, "S282"));
			}
			if (!form.FF() && form.AK.Length > 1 && !form.AK.StartsWith("S282", StringComparison.Ordinal))
			{
				messages.Add(string.Format(fmt, form.AK, "S282"));
			}
			if (!form.MF() && form.KK.Length > 1 && !form.KK.StartsWith("S282", StringComparison.Ordinal))
			{
				messages.Add(string.Format(fmt, form.KK, "S282"));
			}
		}

		public bool JCZ
		{
			get
			{
				HFZ form = HL.TP78.Rows[0] as HFZ;
				// Returns whether HZ in row 0 of TP78 is non-blank.
				return cellNotBlank(form.HZ);
			}
		}
	}
}
