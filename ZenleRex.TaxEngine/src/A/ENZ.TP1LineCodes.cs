/*
 * Computes line totals and selection codes from tables reached through P.DM, HL, EL and CWZ, and
 * writes the results into the first row of several HL tables and into fields of KN and VN. Most
 * double-valued getters fill their target row and return a sum of its lines. YRZ, SRZ, HRZ and QVK
 * also store a code in VN that names the single line EGZ accepts, or a shared code when more than
 * one line qualifies. Several members read rows that others fill: HRZ reads rows SRZ and CRZ
 * update, and MVK reads rows YRZ and SRZ update. YRZ calls ZVK itself before it reads KN.VK, so
 * call order decides which values each member sees.
 */
using System;
using System.Collections;
using System.Data;
using ZenleRex.TaxEngine;

namespace A
{
	public partial class ENZ : RGM
	{
		private double YRZ
		{
			get
			{
				TaxQCDataRep.HMZ hMZ = (TaxQCDataRep.HMZ)((DataTable)(object)HL.TP_D297).Rows[0];
				// K adds three RL1 lines and half of KZ.U plus the T691 L30 total. For example,
				// KZ.U = 200 and CGZ = 100 add 150 on top of the RL1 lines.
				hMZ.K = RQZ((DataTable)P.DM.RL1, P.DM.RL1.LineL9Column) + RQZ((DataTable)P.DM.RL1, P.DM.RL1.LineL9_1Column) + RQZ((DataTable)P.DM.RL1, P.DM.RL1.LineL10Column) + (KZ.U + CGZ((DataTable)P.DM.T691, P.DM.T691.L30Column)) * 0.5;
				// M and N are running subtotals. K and M enter the result only through N, so they
				// are not added again in the sum below.
				hMZ.M = hMZ.K + hMZ.A;
				hMZ.N = hMZ.M + hMZ.U + hMZ.Q + hMZ.L;
				// ZVK must run before KZ is assigned from KN.VK, because ZVK is what sets KN.VK.
				ZVK();
				hMZ.S = KZ.AZ + KZ.FZ + KZ.GZ;
				hMZ.KZ = KN.VK;
				hMZ.LZ = S.P;
				hMZ.JZ = S.EZ;
				// The sum also includes lines this getter never assigns, such as B, W and D; those
				// keep whatever the row already held.
				double result = hMZ.N + hMZ.B + hMZ.W + hMZ.D + hMZ.T + hMZ.O + hMZ.P + hMZ.C + hMZ.S + hMZ.E + hMZ.R + hMZ.KZ + hMZ.AZ + hMZ.UZ + hMZ.FZ + hMZ.XZ + hMZ.GZ + hMZ.QZ + hMZ.LZ + hMZ.JZ + hMZ.BZ;
				int num = 0;
				// The first line that EGZ accepts sets its own code, and any later accepted line
				// turns it into 88. For example, W alone gives 4, while W and T together give 88.
				if (EGZ(hMZ.N))
				{
					num = 2;
				}
				if (EGZ(hMZ.B))
				{
					num = ((num == 0) ? 3 : 88);
				}
				if (EGZ(hMZ.W))
				{
					num = ((num == 0) ? 4 : 88);
				}
				if (EGZ(hMZ.D))
				{
					num = ((num == 0) ? 5 : 88);
				}
				if (EGZ(hMZ.T))
				{
					num = ((num == 0) ? 6 : 88);
				}
				if (EGZ(hMZ.O))
				{
					num = ((num == 0) ? 7 : 88);
				}
				if (EGZ(hMZ.P))
				{
					num = ((num == 0) ? 8 : 88);
				}
				if (EGZ(hMZ.C))
				{
					num = ((num == 0) ? 9 : 88);
				}
				if (EGZ(hMZ.S))
				{
					num = ((num == 0) ? 12 : 88);
				}
				if (EGZ(hMZ.E))
				{
					num = ((num == 0) ? 13 : 88);
				}
				if (EGZ(hMZ.R))
				{
					num = ((num == 0) ? 14 : 88);
				}
				if (EGZ(hMZ.KZ))
				{
					num = ((num == 0) ? 16 : 88);
				}
				if (EGZ(hMZ.AZ))
				{
					num = ((num == 0) ? 17 : 88);
				}
				if (EGZ(hMZ.UZ))
				{
					num = ((num == 0) ? 19 : 88);
				}
				if (EGZ(hMZ.FZ))
				{
					num = ((num == 0) ? 20 : 88);
				}
				if (EGZ(hMZ.XZ))
				{
					num = ((num == 0) ? 21 : 88);
				}
				if (EGZ(hMZ.GZ))
				{
					num = ((num == 0) ? 22 : 88);
				}
				if (EGZ(hMZ.QZ))
				{
					num = ((num == 0) ? 23 : 88);
				}
				if (EGZ(hMZ.LZ))
				{
					num = ((num == 0) ? 24 : 88);
				}
				if (EGZ(hMZ.JZ))
				{
					num = ((num == 0) ? 25 : 88);
				}
				// BZ sets 88 even when no other line was accepted, so BZ never gets a code of its
				// own.
				if (EGZ(hMZ.BZ))
				{
					num = 88;
				}
				VN.BF = num;
				return result;
			}
		}

		private double ORZ
		{
			get
			{
				double num = 0.0;
				// The flag is read once before the loop, so VN.CU decides for every row whether BZ
				// is added.
				bool num2 = VN.CU > 0.0;
				IEnumerator enumerator = P.DM.RL1.Rows.GetEnumerator();
				try
				{
					while (enumerator.MoveNext())
					{
						TaxDataRep.VBA vBA = (TaxDataRep.VBA)enumerator.Current;
						double num3 = vBA.AZ;
						if (num2)
						{
							num3 += vBA.BZ;
						}
						// B is added only when KQZ holds for D and AQZ holds between B and the sum
						// of the seven listed columns.
						if (KQZ(vBA.D) && AQZ(vBA.B, vBA.GZ + vBA.QZ + vBA.JZ + vBA.PZ + vBA.KK + vBA.AK + vBA.UK))
						{
							num3 += vBA.B;
						}
						// Each row contributes at most its own B. For example, AZ = 100, BZ = 50,
						// CU > 0 and B = 120 gives 150, capped to 120.
						if (num3 > vBA.B)
						{
							num3 = vBA.B;
						}
						num += num3;
					}
					return num;
				}
				finally
				{
					// The enumerator is disposed in finally, so it is released even if a row cast
					// throws. The other loops over rows in this file follow the same pattern.
					if (enumerator is IDisposable disposable)
					{
						disposable.Dispose();
					}
				}
			}
		}

		/// <summary>
		/// Each line of V that EGZ accepts maps to a fixed code from 3 to 17; a second accepted
		/// line makes the result 77. It returns 0 when no line is accepted.
		/// </summary>
		private int PRZ(TaxQCDataRep.OMZ V)
		{
			int num = 0;
			if (EGZ(V.K))
			{
				num = 3;
			}
			if (EGZ(V.A))
			{
				num = ((num == 0) ? 4 : 77);
			}
			if (EGZ(V.M))
			{
				num = ((num == 0) ? 5 : 77);
			}
			if (EGZ(V.U))
			{
				num = ((num == 0) ? 6 : 77);
			}
			if (EGZ(V.Q))
			{
				num = ((num == 0) ? 7 : 77);
			}
			if (EGZ(V.D))
			{
				num = ((num == 0) ? 8 : 77);
			}
			if (EGZ(V.T))
			{
				num = ((num == 0) ? 9 : 77);
			}
			if (EGZ(V.P))
			{
				num = ((num == 0) ? 11 : 77);
			}
			if (EGZ(V.C))
			{
				num = ((num == 0) ? 12 : 77);
			}
			if (EGZ(V.R))
			{
				num = ((num == 0) ? 14 : 77);
			}
			if (EGZ(V.VZ))
			{
				num = ((num == 0) ? 15 : 77);
			}
			if (EGZ(V.KZ))
			{
				num = ((num == 0) ? 16 : 77);
			}
			if (EGZ(V.UZ))
			{
				num = ((num == 0) ? 17 : 77);
			}
			return num;
		}

		private double CRZ
		{
			get
			{
				TaxQCDataRep.YMZ yMZ = (TaxQCDataRep.YMZ)((DataTable)(object)HL.TP_D246).Rows[0];
				// Only K, A, T, P, C, R and VZ are assigned here. The other lines added in the
				// return keep whatever the row held before, and HRZ later reads U, P and N from
				// this same row.
				yMZ.K = RQZ((DataTable)P.DM.UserT4AOAS, CWZ.UserT4AOAS.Line20Column);
				yMZ.A = RQZ((DataTable)HL.RL5, HL.RL5.LineHColumn);
				double rl6LineD = RQZ((DataTable)HL.RL6, HL.RL6.LineDColumn);
				yMZ.T = ULZ(RQZ((DataTable)P.DM.UserT4E, CWZ.UserT4E.Line30Column), rl6LineD);
				yMZ.P = RQZ((DataTable)HL.RL5, HL.RL5.LinePColumn);
				yMZ.C = rl6LineD;
				yMZ.R = RQZ((DataTable)P.DM.RL1, CWZ.RL1.LO8Column);
				yMZ.VZ = RQZ((DataTable)P.DM.RL1, CWZ.RL1.LO9Column) + RQZ((DataTable)P.DM.UserT4E, CWZ.UserT4E.Line30_1Column);
				return yMZ.K + yMZ.A + yMZ.M + yMZ.U + yMZ.Q + yMZ.L + yMZ.N + yMZ.B + yMZ.W + yMZ.D + yMZ.T + yMZ.O + yMZ.P + yMZ.C + yMZ.S + yMZ.E + yMZ.R + yMZ.VZ;
			}
		}

		private double SRZ
		{
			get
			{
				TaxQCDataRep.OMZ oMZ = (TaxQCDataRep.OMZ)((DataTable)(object)HL.TP_D250).Rows[0];
				oMZ.K = S.XK;
				oMZ.A = ((CGZ(YNM.K(5985), YNM.K(3828)) + S.VK));
				oMZ.M = RQZ((DataTable)CWZ.RL2, YNM.K(1471));
				oMZ.U = S.RZ;
				// D and UZ are subtotals built from lines this getter does not assign, so they
				// reflect whatever L, N, B, W, AZ and MZ already hold.
				oMZ.D = oMZ.L + oMZ.N + oMZ.B + oMZ.W;
				oMZ.O = RQZ((DataTable)HL.RL20, YNM.K(19554));
				oMZ.UZ = oMZ.AZ + oMZ.MZ + oMZ.O;
				// S defaults to C unless WLZ reports the flagged column for this row. Either way,
				// S is then capped at C.
				if (!WLZ((DataRow)oMZ, YNM.K(28454)))
				{
					oMZ.S = oMZ.C;
				}
				if (oMZ.S > oMZ.C)
				{
					oMZ.S = oMZ.C;
				}
				// The code is computed after S has been adjusted. S itself is not part of the
				// returned sum, but HRZ copies it into its own Q line.
				VN.SM = PRZ(oMZ);
				return oMZ.K + oMZ.A + oMZ.M + oMZ.U + oMZ.Q + oMZ.D + oMZ.T + oMZ.P + oMZ.C + oMZ.R + oMZ.VZ + oMZ.KZ + oMZ.UZ;
			}
		}

		private double HRZ
		{
			get
			{
				TaxQCDataRep.PMZ pMZ = (TaxQCDataRep.PMZ)((DataTable)(object)HL.TP_D276).Rows[0];
				TaxQCDataRep.OMZ oMZ = (TaxQCDataRep.OMZ)((DataTable)(object)HL.TP_D250).Rows[0];
				TaxQCDataRep.YMZ yMZ = (TaxQCDataRep.YMZ)((DataTable)(object)HL.TP_D246).Rows[0];
				// This getter reads the rows that SRZ and CRZ fill. If they have not run, Q, M and
				// U come from whatever those rows held before.
				pMZ.A = RQZ((DataTable)HL.RL5, YNM.K(1471));
				pMZ.M = yMZ.U + yMZ.P;
				pMZ.U = yMZ.N;
				pMZ.Q = oMZ.S;
				pMZ.D = CGZ((DataTable)HL.TP_N, YNM.K(28465));
				// The sum uses the values as updated by the reassignments above.
				double result = pMZ.A + pMZ.M + pMZ.U + pMZ.Q + pMZ.L + pMZ.N + pMZ.B + pMZ.W + pMZ.D;
				int num = 0;
				// This uses the same first-line-wins scheme as YRZ, with codes 1 to 9 and 28 when
				// more than one line is accepted.
				if (EGZ(pMZ.A))
				{
					num = 1;
				}
				if (EGZ(pMZ.M))
				{
					num = ((num == 0) ? 2 : 28);
				}
				if (EGZ(pMZ.U))
				{
					num = ((num == 0) ? 3 : 28);
				}
				if (EGZ(pMZ.Q))
				{
					num = ((num == 0) ? 4 : 28);
				}
				if (EGZ(pMZ.L))
				{
					num = ((num == 0) ? 5 : 28);
				}
				if (EGZ(pMZ.N))
				{
					num = ((num == 0) ? 6 : 28);
				}
				if (EGZ(pMZ.B))
				{
					num = ((num == 0) ? 7 : 28);
				}
				if (EGZ(pMZ.W))
				{
					num = ((num == 0) ? 8 : 28);
				}
				if (EGZ(pMZ.D))
				{
					num = ((num == 0) ? 9 : 28);
				}
				VN.MU = num;
				return result;
			}
		}

		private void ERZ()
		{
			double num = 0.0;
			// When WGZ() is 65 or more, GG is set to 0 and RL10 is not read at all.
			if (WGZ() >= 65)
			{
				VN.GG = 0.0;
				return;
			}
			DataTable rL = HL.RL10;
			for (int i = 0; i < rL.Rows.Count; i++)
			{
				TaxQCDataRep.NAZ nAZ = (TaxQCDataRep.NAZ)((DataTable)(object)rL).Rows[i];
				double num2 = num;
				// For each row, T is added unless RZ() holds, and M is added unless GZ() holds.
				num = num2 + ((!nAZ.RZ()) ? nAZ.T : 0.0) + ((!nAZ.GZ()) ? nAZ.M : 0.0);
			}
			// The summed amount is capped at 5000 before GLZ is applied, and the GLZ result is
			// capped separately at 750.
			if (num > 5000.0)
			{
				num = 5000.0;
			}
			VN.GG = GLZ(num, 0.15);
			if (VN.GG > 750.0)
			{
				VN.GG = 750.0;
			}
		}

		private void RRZ()
		{
			// B is U minus the sum of Q and L, using plain subtraction, so it can be negative.
			KN.U = UZ.LZ;
			KN.N = KN.Q + KN.L;
			KN.B = KN.U - KN.N;
		}

		private void VVK()
		{
			// XZ is replaced by S.KZ only when the two differ and WLZ does not report the flagged
			// column. P.MU is set to true just for that write and then restored to its previous
			// value.
			if (!AQZ(KN.XZ, S.KZ) && !WLZ((DataRow)(object)KN, YNM.K(28478)))
			{
				bool mU = P.MU;
				P.MU = true;
				KN.XZ = S.KZ;
				P.MU = mU;
			}
			KN.LZ = KN.GZ + KN.QZ;
			KN.JZ = ULZ(KN.XZ, KN.LZ);
		}

		private void ZVK()
		{
			// VK ends up as the smaller of CZ and RZ. RZ is PZ passed to ULZ together with EZ, and
			// EZ comes from GLZ applied to HZ and ZJ.
			KN.PZ = RN;
			KN.SZ = VJ;
			KN.HZ = ULZ(KN.PZ, KN.CZ);
			KN.EZ = GLZ(KN.HZ, ZJ);
			KN.RZ = ULZ(KN.PZ, KN.EZ);
			if (KN.CZ > KN.RZ)
			{
				KN.VK = KN.RZ;
			}
			else
			{
				KN.VK = KN.CZ;
			}
		}

		private void KVK()
		{
			// Every bracket field is reset and the threshold constants are reloaded first, so only
			// the branch chosen below leaves non-zero working values.
			KN.FU = 0.0;
			KN.XU = MJ;
			KN.GU = 0.0;
			KN.LU = 0.0;
			KN.BU = JJ;
			KN.WU = 0.0;
			KN.VU = 0.0;
			KN.ZU = AJ;
			KN.KU = 0.0;
			KN.AU = 0.0;
			KN.MU = NJ;
			KN.UU = 0.0;
			KN.PM = 0.0;
			KN.CM = KJ;
			KN.SM = 0.0;
			KN.HM = 0.0;
			KN.EM = QJ;
			KN.RM = 0.0;
			KN.WM = 0.0;
			KN.DM = 0.0;
			KN.TM = 0.0;
			KN.IM = 0.0;
			KN.YM = 0.0;
			KN.OM = 0.0;
			KN.BM = VN.TF;
			// The thresholds are tested in the order MJ, AJ, KJ, and the first one BM exceeds
			// picks the branch. Each branch writes its total to VN.SX.
			if (KN.BM > MJ)
			{
				KN.FU = KN.BM;
				KN.GU = ULZ(KN.FU, KN.XU);
				// Only this first branch uses FLZ; the other branches use GLZ with their own rate.
				KN.LU = FLZ(KN.GU, GJ);
				KN.WU = KN.LU + KN.BU;
				VN.SX = KN.WU;
			}
			else if (KN.BM > AJ)
			{
				KN.VU = KN.BM;
				KN.KU = ULZ(KN.VU, KN.ZU);
				KN.AU = GLZ(KN.KU, XJ);
				KN.UU = KN.AU + KN.MU;
				VN.SX = KN.UU;
			}
			else if (KN.BM > KJ)
			{
				KN.PM = KN.BM;
				KN.SM = ULZ(KN.PM, KN.CM);
				KN.HM = GLZ(KN.SM, FJ);
				KN.RM = KN.HM + KN.EM;
				VN.SX = KN.RM;
			}
			else
			{
				// DM and YM were just set to 0, so this branch passes BM to ULZ with 0 and adds 0
				// to IM.
				KN.WM = KN.BM;
				KN.TM = ULZ(KN.WM, KN.DM);
				KN.IM = GLZ(KN.TM, UJ);
				KN.OM = KN.IM + KN.YM;
				VN.SX = KN.OM;
			}
			// HX gets YNM.K(619) when ZQZ holds for SX, and an empty string otherwise.
			if (ZQZ(VN.SX))
			{
				VN.HX = YNM.K(619);
			}
			else
			{
				VN.HX = "";
			}
		}

		private void AVK()
		{
			// DU is cut back to BJ when GQZ holds. TU is then the part of DU up to WJ, and IU is
			// DU passed to ULZ together with TU.
			if (GQZ(KN.DU, BJ))
			{
				KN.DU = BJ;
			}
			KN.TU = KN.DU;
			if (KN.TU > WJ)
			{
				KN.TU = WJ;
			}
			KN.IU = ULZ(KN.DU, KN.TU);
			KN.CU = GLZ(KN.TU, DJ);
			KN.SU = GLZ(KN.IU, TJ);
			// The two parts are combined after GLZ is applied to each with its own rate, and the
			// sum is capped at IJ before it is copied to VN.MG.
			KN.RU = KN.CU + KN.SU;
			if (KN.RU > IJ)
			{
				KN.RU = IJ;
			}
			VN.MG = KN.RU;
		}

		private void MVK()
		{
			// UF and XF read the SRZ and YRZ rows, so those getters should run first for current
			// values.
			TaxQCDataRep.OMZ oMZ = (TaxQCDataRep.OMZ)((DataTable)(object)HL.TP_D250).Rows[0];
			TaxQCDataRep.HMZ hMZ = (TaxQCDataRep.HMZ)((DataTable)(object)HL.TP_D297).Rows[0];
			KN.VF = VN.GA;
			KN.ZF = GLZ(KN.VF, YJ);
			KN.MF = VN.DM;
			KN.UF = oMZ.T;
			KN.FF = ULZ(VN.GU, VN.WU);
			KN.XF = hMZ.K + hMZ.E;
			KN.QF = VN.CX;
			KN.JF = KN.ZF + KN.AF + KN.MF + KN.UF + KN.FF + KN.XF + KN.GF + KN.QF;
			KN.BF = VN.DK;
			KN.WF = VN.JK + VN.BK;
			KN.DF = ULZ(KN.BF, KN.WF);
			KN.IF = GLZ(VN.BM, OJ);
			KN.OF = PJ;
			KN.PF = KN.DF + KN.IF + KN.YF + KN.OF;
			KN.CF = ULZ(KN.JF, KN.PF);
			KN.SF = GLZ(KN.CF, CJ);
			KN.HF = VN.CX;
			KN.RF = VN.PX;
			KN.VX = ULZ(KN.HF, KN.RF);
			KN.ZX = ULZ(KN.SF, KN.VX);
			KN.KX = VN.NG;
			KN.AX = VN.JG;
			KN.MX = ULZ(KN.KX, KN.AX);
			// UX uses plain subtraction rather than ULZ, so it is not passed through that helper.
			KN.UX = KN.ZX - KN.MX;
		}

		private void UVK()
		{
			TaxQCDataRep.MAZ mAZ = (TaxQCDataRep.MAZ)((DataTable)(object)HL.LE35).Rows[0];
			TaxQCDataRep.FUZ fUZ = (TaxQCDataRep.FUZ)((DataTable)(object)HL.TP_L).Rows[0];
			// Both rows at index C are fetched before the TJZ check, so the tables must have a row
			// C even when the method returns early.
			TaxDataRep.CJA cJA = (TaxDataRep.CJA)((DataTable)(object)P.DM.RC381).Rows[C];
			TaxDataRep.MLA mLA = (TaxDataRep.MLA)((DataTable)(object)P.DM.FS8Q).Rows[C];
			if (TJZ)
			{
				return;
			}
			double num = 0.0;
			// The count from mLA.K replaces the one from cJA.A whenever K is positive, and only
			// positive values are used. For example, A = 6 with K = 0 gives 6 / 12 = 0.5.
			if (cJA.A > 0)
			{
				num = (double)cJA.A;
			}
			if (mLA.K > 0)
			{
				num = (double)mLA.K;
			}
			KN.FX = GLZ(fUZ.AZ, num / 12.0);
			if (KN.FX < 0.0)
			{
				KN.FX = 0.0;
			}
			KN.GX = mAZ.R;
			KN.QX = VN.IZ;
			KN.LX = GLZ(KN.QX, SJ);
			KN.NX = HJ;
			KN.JX = KN.LX + KN.NX;
			KN.BX = VN.YZ;
			// PX is BX capped at JX when ZQZ fails for either VN.IZ or VN.YZ; otherwise PX is 0.
			if (!ZQZ(VN.IZ) || !ZQZ(VN.YZ))
			{
				KN.PX = KN.BX;
				if (KN.PX > KN.JX)
				{
					KN.PX = KN.JX;
				}
			}
			else
			{
				KN.PX = 0.0;
			}
			KN.CX = KN.FX + fUZ.QZ + KN.GX + KN.PX;
			if (GQZ(KN.CX, EJ))
			{
				KN.CX = EJ;
			}
			KN.SX = RJ;
			KN.HX = ULZ(KN.CX, KN.SX);
			KN.EX = GLZ(KN.HX, VB);
			if (KN.EX > ZB)
			{
				KN.EX = ZB;
			}
			KN.RX = GLZ(KN.QX, KB);
			KN.VG = ULZ(KN.EX, KN.RX);
			// VG is zeroed when it does not exceed FB.
			if (KN.VG <= FB)
			{
				KN.VG = 0.0;
			}
			double num2 = KN.VG;
			// When ZQZ holds for fUZ.QZ, KG is based on VG. Otherwise the same chain is recomputed
			// without fUZ.QZ, and KG and AG are based on that result instead.
			if (ZQZ(fUZ.QZ))
			{
				KN.KG = GLZ(KN.VG, UB);
			}
			else
			{
				double num3 = KN.FX + KN.GX + KN.PX;
				if (GQZ(num3, EJ))
				{
					num3 = EJ;
				}
				double cappedAmount = GLZ(ULZ(num3, KN.SX), VB);
				if (cappedAmount > ZB)
				{
					cappedAmount = ZB;
				}
				num2 = ULZ(cappedAmount, GLZ(KN.QX, KB));
				if (num2 <= FB)
				{
					num2 = 0.0;
				}
				KN.KG = GLZ(num2, UB);
			}
			// AQ takes YNM.K(619) only when EGZ accepts XX and VG exceeds FB.
			if (!EGZ(KN.XX) || !(KN.VG > FB))
			{
				VN.AQ = YNM.K(696);
			}
			else
			{
				VN.AQ = YNM.K(619);
			}
			KN.AG = num2;
			KN.MG = FLZ(KN.AG, UL);
			KN.FG = KN.QX;
			KN.XG = FLZ(KN.FG, UL);
			KN.GG = KN.HX;
			KN.QG = FLZ(KN.GG, FL);
			KN.NG = KN.XG;
			// NG is the smaller of XG and QG.
			if (KN.NG > KN.QG)
			{
				KN.NG = KN.QG;
			}
			KN.JG = KN.KG + KN.MG + KN.NG;
			// CJZ runs only when ZQZ holds for SZ.OZ or SZ.YZ and CX matches YNM.K(21249).
			if ((ZQZ(SZ.OZ) || ZQZ(SZ.YZ)) && CX.Equals(YNM.K(21249)))
			{
				CJZ();
			}
		}

		/// <summary>
		/// CAZ uses this value as the per-dependant cap.
		/// </summary>
		protected override double PAZ => ANM.L;

		private int FVK
		{
			get
			{
				int num = 0;
				// VN fields are mapped to codes 1 to 6, with 55 when more than one is accepted and
				// 0 when none is.
				if (EGZ(VN.HG))
				{
					num = 1;
				}
				if (EGZ(VN.EG))
				{
					num = ((num == 0) ? 2 : 55);
				}
				if (EGZ(VN.RG))
				{
					num = ((num == 0) ? 3 : 55);
				}
				if (EGZ(VN.VQ))
				{
					num = ((num == 0) ? 4 : 55);
				}
				if (EGZ(VN.ZQ))
				{
					num = ((num == 0) ? 5 : 55);
				}
				if (EGZ(VN.KQ))
				{
					num = ((num == 0) ? 6 : 55);
				}
				return num;
			}
		}

		private int XVK(TaxQCDataRep.EMZ V)
		{
			int num = 0;
			// When EGZ accepts SZ, the result is 99 and no other line is checked.
			if (EGZ(V.SZ))
			{
				return 99;
			}
			if (EGZ(V.K))
			{
				num = 1;
			}
			if (EGZ(V.A))
			{
				num = ((num == 0) ? 2 : 99);
			}
			if (EGZ(V.N))
			{
				num = ((num == 0) ? 5 : 99);
			}
			if (EGZ(V.W))
			{
				num = ((num == 0) ? 6 : 99);
			}
			if (EGZ(V.T))
			{
				num = ((num == 0) ? 7 : 99);
			}
			if (EGZ(V.C))
			{
				num = ((num == 0) ? 8 : 99);
			}
			if (EGZ(V.S))
			{
				num = ((num == 0) ? 9 : 99);
			}
			if (EGZ(V.E))
			{
				num = ((num == 0) ? 10 : 99);
			}
			if (EGZ(V.R))
			{
				num = ((num == 0) ? 11 : 99);
			}
			if (EGZ(V.KZ))
			{
				num = ((num == 0) ? 15 : 99);
			}
			if (EGZ(V.AZ))
			{
				num = ((num == 0) ? 18 : 99);
			}
			if (EGZ(V.MZ))
			{
				num = ((num == 0) ? 19 : 99);
			}
			if (EGZ(V.FZ))
			{
				num = ((num == 0) ? 24 : 99);
			}
			if (EGZ(V.XZ))
			{
				num = ((num == 0) ? 25 : 99);
			}
			if (EGZ(V.LZ))
			{
				num = ((num == 0) ? 28 : 99);
			}
			if (EGZ(V.JZ))
			{
				num = ((num == 0) ? 29 : 99);
			}
			if (EGZ(V.BZ))
			{
				num = ((num == 0) ? 30 : 99);
			}
			if (EGZ(V.PZ))
			{
				num = ((num == 0) ? 32 : 99);
			}
			if (EGZ(V.CZ))
			{
				num = ((num == 0) ? 33 : 99);
			}
			return num;
		}

		private double GVK()
		{
			double num = 0.0;
			IEnumerator enumerator = P.DM.Dependant.Rows.GetEnumerator();
			try
			{
				while (enumerator.MoveNext())
				{
					TaxDataRep.LQA lQA = (TaxDataRep.LQA)((DataRow)enumerator.Current);
					// A row is counted only when WK() is false, U is non-empty and NA() is false.
					if (!lQA.WK())
					{
						if (lQA.U.Length > 0 && !lQA.NA())
						{
							num += lQA.P;
						}
					}
				}
				return num;
			}
			finally
			{
				if (enumerator is IDisposable disposable)
				{
					disposable.Dispose();
				}
			}
		}

		protected override double CAZ()
		{
			double num = 0.0;
			IEnumerator enumerator = P.DM.Dependant.Rows.GetEnumerator();
			try
			{
				while (enumerator.MoveNext())
				{
					TaxDataRep.LQA lQA = (TaxDataRep.LQA)((DataRow)enumerator.Current);
					if (!lQA.WK() && lQA.U.Length > 0 && !lQA.NA())
					{
						// This uses the same row filter as GVK, but each row's GLZ result with 0.5
						// is capped at PAZ on its own. For example, two rows that both exceed PAZ
						// add 2 × PAZ.
						double num2 = GLZ(lQA.P, 0.5);
						num += ((!(num2 > PAZ)) ? num2 : PAZ);
					}
				}
				return num;
			}
			finally
			{
				if (enumerator is IDisposable disposable)
				{
					disposable.Dispose();
				}
			}
		}

		private double QVK
		{
			get
			{
				TaxQCDataRep.EMZ eMZ = (TaxQCDataRep.EMZ)((DataTable)(object)HL.TP_D462).Rows[0];
				// The M line and the running total both start at zero.
				double num = (eMZ.M = 0.0);
				// CVK, PZK and XZK each run just before the XN, JN and GN values they are followed
				// by are read.
				CVK();
				eMZ.K = XN.MK;
				num += eMZ.K;
				eMZ.FZ = XN.JK;
				PZK();
				eMZ.A = JN.RM + JN.NG + JN.SL;
				num += eMZ.A;
				XZK();
				eMZ.N = GN.ZK;
				num += eMZ.N;
				bool mU = P.MU;
				// P.MU is forced to true while W and D are set and is restored in finally, even if
				// CAZ or GVK throws.
				P.MU = true;
				try
				{
					double num2 = CAZ();
					// If WLZ reports the flagged column, W is only lowered to CAZ() when it is
					// larger and P.WM is false. Otherwise W is overwritten whenever it differs
					// from CAZ().
					if (WLZ((DataRow)eMZ, YNM.K(28495)))
					{
						if (eMZ.W > num2 && !P.WM)
						{
							eMZ.W = num2;
						}
					}
					else if (!AQZ(eMZ.W, num2))
					{
						eMZ.W = num2;
					}
					// D is filled from GVK only when W is not AQZ-equal to 0.
					if (!AQZ(eMZ.W, 0.0))
					{
						eMZ.D = GVK();
					}
				}
				finally
				{
					P.MU = mU;
				}
				eMZ.R = LPZ();
				num += eMZ.R;
				eMZ.CZ = WPZ();
				// LVK fills XZ, YZ and OZ on this row before they are read: XZ goes into the sum
				// and into the XVK code.
				LVK(eMZ);
				// The age split is only filled in at 70 or older and at or below the OL income
				// limit; otherwise all three lines are zeroed. Both parts are prorated by their
				// share of num2, and both are zero when WZ plus DZ is zero.
				if (WGZ() >= 70)
				{
					if (VN.KU <= OL)
					{
						double num2 = eMZ.WZ + eMZ.DZ;
						eMZ.LZ = GLZ(num2, 0.2);
						if (eMZ.LZ > PL)
						{
							eMZ.LZ = PL;
						}
						eMZ.TZ = ZQZ(num2) ? 0.0 : GLZ(eMZ.LZ, eMZ.WZ / num2);
						eMZ.IZ = ZQZ(num2) ? 0.0 : GLZ(eMZ.LZ, eMZ.DZ / num2);
					}
					else
					{
						eMZ.LZ = 0.0;
						eMZ.TZ = 0.0;
						eMZ.IZ = 0.0;
					}
				}
				else
				{
					eMZ.LZ = 0.0;
					eMZ.TZ = 0.0;
					eMZ.IZ = 0.0;
				}
				eMZ.JZ = ZPZ();
				OOZ();
				// FZ was assigned from XN.JK above and is added only here, so it is counted once.
				num += eMZ.L + eMZ.W + eMZ.T + eMZ.C + eMZ.S + eMZ.E + eMZ.KZ + eMZ.AZ + eMZ.MZ + eMZ.FZ + eMZ.XZ + eMZ.LZ + eMZ.JZ + eMZ.BZ + eMZ.CZ + eMZ.SZ;
				VN.RQ = XVK(eMZ);
				return num;
			}
		}

		private void LVK(TaxQCDataRep.EMZ V)
		{
			// When KU plus GZ exceeds DL, the three lines are zeroed and dependants are not read.
			if (VN.KU + VN.GZ > DL)
			{
				V.XZ = 0.0;
				V.YZ = 0.0;
				V.OZ = 0.0;
				return;
			}
			// eligible is false only when LLZ and P.AA both hold and KU does not exceed GZ.
			bool eligible = !LLZ || !P.AA || VN.KU > VN.GZ;
			double num = 0.0;
			V.YZ = 0.0;
			V.OZ = 0.0;
			IEnumerator enumerator = P.DM.Dependant.Rows.GetEnumerator();
			try
			{
				while (enumerator.MoveNext())
				{
					TaxDataRep.LQA lQA = (TaxDataRep.LQA)((DataRow)enumerator.Current);
					if (!lQA.WK() && lQA.U.Length > 0 && !lQA.JK() && lQA.M.Length == 8)
					{
						// M must be exactly 8 characters. The leading four are parsed, and
						// Convert.ToInt32 throws if they are not digits.
						int num2 = Convert.ToInt32(lQA.M.Substring(0, 4));
						int num3 = 2022 - num2;
						double num4 = 0.0;
						double num5 = 0.0;
						double tL = TL;
						double iL = IL;
						// In this branch, each of AZ and MZ is capped at tL, and tL is added again
						// when the part exceeds YL. The per-dependant total is then capped at iL.
						if (!lQA.KA() && lQA.D.Equals(YNM.K(598)) && num3 <= 18 && num3 >= 6)
						{
							if (!lQA.VM())
							{
								num5 = lQA.AZ;
								if (num5 > tL)
								{
									num5 = tL;
								}
								if (num5 > YL)
								{
									num5 += tL;
								}
								V.YZ += num5;
								num4 += num5;
							}
							if (!lQA.KM())
							{
								num5 = lQA.MZ;
								if (num5 > tL)
								{
									num5 = tL;
								}
								if (num5 > YL)
								{
									num5 += tL;
								}
								V.OZ += num5;
								num4 += num5;
							}
							if (!(num4 > iL))
							{
								num += num4;
								continue;
							}
							num += iL;
						}
						else if (num3 <= 16 && num3 >= 6)
						{
							if (!lQA.VM())
							{
								num5 = lQA.AZ;
								if (num5 > tL)
								{
									num5 = tL;
								}
								V.YZ += num5;
								num4 += num5;
							}
							if (!lQA.KM())
							{
								num5 = lQA.MZ;
								if (num5 > tL)
								{
									num5 = tL;
								}
								V.OZ += num5;
								num4 += num5;
							}
							if (!(num4 > tL))
							{
								num += num4;
							}
							else
							{
								num += tL;
							}
						}
					}
				}
			}
			finally
			{
				if (enumerator is IDisposable disposable)
				{
					disposable.Dispose();
				}
			}
			double num6 = GLZ(num, 0.2);
			// When P.AA holds, the XZ line of the first EL TP_D462 row is passed to ULZ together
			// with num6.
			if (P.AA)
			{
				TaxQCDataRep.EMZ obj = (TaxQCDataRep.EMZ)((DataTable)(object)EL.TP_D462).Rows[0];
				num6 = ULZ(num6, obj.XZ);
			}
			// If WLZ does not report the flagged column, XZ is set to num6, or to 0 when not
			// eligible, with P.MU true during the write. In every case XZ is then capped at num6.
			if (!WLZ((DataRow)(object)V, YNM.K(28506)))
			{
				if (!eligible)
				{
					num6 = 0.0;
				}
				bool mU = P.MU;
				P.MU = true;
				if (!AQZ(V.XZ, num6))
				{
					V.XZ = num6;
				}
				P.MU = mU;
			}
			if (V.XZ > num6)
			{
				V.XZ = num6;
			}
			if (ZQZ(V.XZ))
			{
				V.YZ = 0.0;
				V.OZ = 0.0;
				return;
			}
			// A non-zero XZ is split between YZ and OZ by their shares of num7. For example, YZ =
			// 300 and OZ = 100 give shares of 0.75 and 0.25.
			double num7 = V.YZ + V.OZ;
			V.YZ = GLZ(V.XZ, V.YZ / num7);
			V.OZ = GLZ(V.XZ, V.OZ / num7);
		}

		private void NVK()
		{
			TaxQCDataRep.MUZ mUZ = (TaxQCDataRep.MUZ)((DataTable)(object)HL.TP_J).Rows[0];
			KN.VQ = RQZ((DataTable)HL.RL19, YNM.K(4178));
			KN.KQ = mUZ.HF;
			// 0.08333… is one twelfth, applied through GLZ to KQ.
			KN.ZQ = GLZ(KN.KQ, 0.08333333333333333);
			KN.AQ = ULZ(KN.VQ, KN.ZQ);
			KN.MQ = mUZ.PM;
			// MQ falls back to mUZ.OU when ZQZ holds for PM.
			if (ZQZ(KN.MQ))
			{
				KN.MQ = mUZ.OU;
			}
			KN.UQ = GLZ(KN.MQ, 0.36);
			KN.FQ = KN.ZQ;
			KN.XQ = ULZ(KN.UQ, KN.FQ);
			KN.GQ = ULZ(KN.AQ, KN.XQ);
			KN.LQ = GLZ(KN.GQ, KN.QQ);
			KN.NQ = KN.AQ;
			KN.BQ = GLZ(KN.JQ, 0.36);
			KN.WQ = KN.ZQ;
			KN.DQ = ULZ(KN.BQ, KN.WQ);
			KN.TQ = ULZ(KN.NQ, KN.DQ);
			KN.YQ = GLZ(KN.TQ, KN.IQ);
			KN.OQ = KN.LQ;
			KN.CQ = KN.YQ;
			// SQ adds the two GLZ results, one using QQ and one using IQ, and is copied to VN.KL.
			KN.SQ = KN.OQ + KN.CQ;
			VN.KL = KN.SQ;
		}

		private bool JVK
		{
			get
			{
				IEnumerator enumerator = P.DM.Dependant.Rows.GetEnumerator();
				try
				{
					while (enumerator.MoveNext())
					{
						TaxDataRep.LQA lQA = (TaxDataRep.LQA)((DataRow)enumerator.Current);
						if (!lQA.WK())
						{
							if (lQA.U.Length > 0 && !lQA.JK() && lQA.M.Length == 8)
							{
								int num = Convert.ToInt32(lQA.M.Substring(0, 4));
								// The first dependant that passes every test returns true right
								// away; the finally block still disposes the enumerator.
								if (2022 - num <= 18 && (lQA.EK() || lQA.B.Length == 0) && !lQA.GA() && DYZ(lQA.O))
								{
									return true;
								}
							}
						}
					}
				}
				finally
				{
					if (enumerator is IDisposable disposable)
					{
						disposable.Dispose();
					}
				}
				return false;
			}
		}
	}
}
