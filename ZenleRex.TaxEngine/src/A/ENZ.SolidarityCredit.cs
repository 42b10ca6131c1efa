/*
 * Derives and stores amounts in the rows of the HL tables for one return. BVK fills the LE35 row
 * as a long chain of amounts taken from an RC381 row, the TP_L row and VN values, and writes two
 * of its results back to VN. DVK fills the QCIS row from fixed amounts, TP_SD fields, dependant
 * rows and the TP_B row. LKZ dispatches on a key string: it builds the XB key set once, runs a
 * handler for each key it matches, and reports whether it handled the key. YVK splits two text
 * fields of each TP_A_C row into pieces before testing several amounts with EGZ.
 */
using ZenleRex.Interfaces;
using ZenleRex.TaxEngine;
using static ZenleRex.TaxEngine.TaxDataRep;
using static ZenleRex.TaxEngine.TaxQCDataRep;
using ZenleRex.Utilities;
using ZenleRex.Utilities.TaxEngineLibrary;
using System;
using System.Collections.Specialized;

namespace A
{
	public partial class ENZ : RGM
	{
		#region QC_Computations

		/// <summary>
		/// Fields are filled in a fixed order, and later steps read earlier results such as C, E,
		/// P, OZ and EK, so each field must be assigned before any line that reads it. C selects
		/// which RC381 row is used.
		/// </summary>
		private void BVK()
		{
			MAZ qM = (MAZ)HL.LE35.Rows[0];
			CJA y = (CJA)P.DM.RC381.Rows[C];
			FUZ h = (FUZ)HL.TP_L.Rows[0];
			qM.K = y.M;
			qM.A = y.U;
			qM.M = VN.DZ;
			qM.U = VN.YZ;
			qM.Q = qM.M + qM.U;
			// Guards the division: when M plus U is 0.0001 or less, L is 0. For example, M=300 and
			// U=100 give Q=400 and L=RIZ(0.75).
			if (qM.Q > 0.0001)
			{
				qM.L = RIZ(qM.M / qM.Q);
			}
			else
			{
				qM.L = 0.0;
			}

			qM.N = y.S;
			qM.B = qM.L * qM.N;
			qM.W = qM.L;
			qM.D = ULZ(qM.K, qM.N);
			qM.T = qM.W * qM.D;
			qM.O = ULZ(qM.M, qM.B);
			qM.P = qM.T;
			// Caps P at O. For example, T=500 and O=400 leave P=400.
			if (qM.P > qM.O)
			{
				qM.P = qM.O;
			}

			qM.C = GLZ(qM.P, HQ);
			qM.S = qM.P;
			qM.E = FLZ(qM.S, FL);
			qM.UZ = qM.U;
			// A negative AZ from TP_L is clamped to 0, so it cannot lower the QZ total.
			if (h.AZ < 0.0)
			{
				qM.FZ = 0.0;
			}
			else
			{
				qM.FZ = h.AZ;
			}

			qM.XZ = h.QZ;
			// GZ is not assigned in this method, so QZ uses whatever value the row already holds.
			qM.QZ = qM.UZ + qM.FZ + qM.XZ + qM.GZ;
			qM.LZ = y.JZ;
			qM.JZ = qM.B;
			qM.BZ = ULZ(qM.LZ, qM.JZ);
			qM.WZ = ULZ(qM.QZ, qM.BZ);
			qM.DZ = qM.A;
			qM.TZ = qM.LZ;
			qM.IZ = ULZ(qM.DZ, qM.TZ);
			qM.YZ = qM.P;
			qM.OZ = ULZ(qM.IZ, qM.YZ);
			qM.PZ = qM.WZ;
			if (qM.PZ > qM.OZ)
			{
				qM.PZ = qM.OZ;
			}

			qM.CZ = FLZ(qM.PZ, EQ);
			qM.SZ = qM.PZ;
			qM.HZ = FLZ(qM.SZ, FL);
			qM.EZ = VN.WZ;
			qM.RZ = VN.IZ;
			qM.VK = qM.EZ + qM.RZ;
			qM.ZK = qM.C;
			qM.KK = qM.CZ;
			qM.AK = qM.ZK + qM.KK;
			qM.MK = qM.E;
			qM.UK = qM.HZ;
			qM.FK = qM.MK + qM.UK;
			qM.XK = qM.AK + qM.FK;
			qM.GK = ULZ(qM.VK, qM.XK);
			// VN.WQ is set partway through the chain, and no later step in this method reads it
			// back.
			VN.WQ = qM.GK;
			qM.QK = qM.EZ;
			qM.NK = FLZ(qM.QK, VL);
			qM.JK = qM.RZ;
			qM.BK = FLZ(qM.JK, UL);
			qM.WK = qM.NK + qM.BK;
			qM.DK = qM.QZ;
			qM.TK = qM.BZ;
			qM.IK = ULZ(qM.DK, qM.TK);
			qM.YK = qM.OZ;
			if (qM.YK > qM.IK)
			{
				qM.YK = qM.IK;
			}

			qM.PK = FLZ(qM.YK, FL);
			qM.CK = qM.MK;
			qM.HK = qM.PK + qM.CK;
			qM.EK = qM.WK;
			if (qM.EK > qM.HK)
			{
				qM.EK = qM.HK;
			}

			qM.RK = qM.C;
			qM.VA = qM.E;
			qM.ZA = qM.RK + qM.VA;
			qM.KA = qM.VK;
			if (qM.KA > qM.ZA)
			{
				qM.KA = qM.ZA;
			}

			// KA, which is capped at ZA, is scaled by 1/ZL. The remainder that ULZ produces from
			// VK and KA is scaled by 1/KL, and the two scaled parts are summed in NA.
			qM.AA = FLZ(qM.KA, 1.0 / ZL);
			qM.FA = qM.VK;
			qM.XA = qM.KA;
			qM.GA = ULZ(qM.FA, qM.XA);
			qM.QA = FLZ(qM.GA, 1.0 / KL);
			qM.NA = qM.AA + qM.QA;
			qM.JA = qM.LZ;
			qM.BA = qM.NA + qM.JA;
			qM.WA = qM.Q;
			qM.DA = ULZ(qM.BA, qM.WA);
			qM.TA = qM.FZ;
			qM.IA = qM.XZ;
			qM.YA = qM.GZ;
			qM.OA = qM.TA + qM.IA + qM.YA;
			qM.PA = qM.DA;
			qM.CA = ULZ(qM.OA, qM.PA);
			qM.HA = qM.IZ;
			qM.EA = qM.NA;
			qM.RA = ULZ(qM.HA, qM.EA);
			qM.VM = qM.CA;
			// VM takes the smaller of CA and RA, and it feeds both KM and UM.
			if (qM.VM > qM.RA)
			{
				qM.VM = qM.RA;
			}

			qM.ZM = qM.VM;
			qM.KM = FLZ(qM.ZM, RQ);
			qM.AM = qM.VM;
			qM.UM = FLZ(qM.AM, ML);
			qM.GM = qM.KM + qM.UM;
			// VN.MQ receives the sum of the two scaled shares of VM.
			VN.MQ = qM.GM;
			qM.QM = qM.KM;
			qM.LM = FLZ(qM.QM, .5);
			qM.NM = qM.UM;
			qM.JM = qM.EK;
			qM.BM = qM.NM + qM.JM;
			qM.WM = qM.LM + qM.BM;
			// CJZ runs only when CX equals this key, after every field above has been set.
			if (CX.Equals(YNM.K(21249)))
			{
				CJZ();
			}
		}

		/// <summary>
		/// Rounds V to cents away from zero, multiplies the result by Z, subtracts 0.001 and rounds
		/// to cents again. The subtraction makes an exact half-cent product round down: V=10.005
		/// rounds to 10.01, times Z=0.5 gives 5.005, minus 0.001 gives 5.004, which rounds to 5.00.
		/// </summary>
		private double WVK(double V, double Z)
		{
			return Math.Round(Math.Round(V, 2, MidpointRounding.AwayFromZero) * Z - .001, 2, MidpointRounding.AwayFromZero);
		}

		public override void QKZ(bool V)
		{
		}

		#endregion QC_Computations

		#region QCIS

		protected override void SAZ()
		{
		}

		/// <summary>
		/// RZ and MK are fixed amounts that are later combined with TP_B's M through ULZ. ZK and FK
		/// start at 3 and are raised to 6 under some conditions; they are divided by 100 to give
		/// the factors for KK and XK.
		/// </summary>
		private void DVK()
		{
			QAZ m = (QAZ)HL.QCIS.Rows[0];
			WUZ p = (WUZ)HL.TP_SD.Rows[0];
			LMZ n = (LMZ)HL.TP_B.Rows[0];
			m.RZ = 36790;
			m.MK = 39160;
			m.ZK = m.FK = 3;
			// When WLZ fails for TP_SD, the computed amounts are zeroed, ZK and FK are set to 0,
			// and the method returns. RZ, MK, T, AZ and MZ keep their values.
			if (!WLZ(p, YNM.K(4294)))
			{
				m.K = m.A = m.U = m.Q = m.L = m.N = m.W = m.D = 0.0;
				m.VZ = m.KZ = m.R = m.E = m.S = m.C = m.P = m.O = 0.0;
				m.TZ = m.IZ = m.WZ = m.DZ = m.BZ = m.JZ = m.LZ = m.QZ = m.GZ = m.XZ = 0.0;
				m.GK = m.QK = m.KK = m.XK = m.UK = m.VK = m.AK = m.EZ = m.HZ = m.SZ = 0.0;
				m.ZK = m.FK = 0;
				m.TK = m.EK = m.DK = m.HK = m.WK = m.NK = m.CK = m.BK = m.PK = m.JK = m.YK = m.IK = 0.0;
				return;
			}

			bool v = !p.GA() && p.MZ.StartsWith(YNM.K(1102));
			// z starts at 1 and takes any larger integer parsed from VZ, AZ, QZ or JZ, skipping a
			// field when its check method returns true. Text that does not parse is ignored. For
			// example, "2", "" and "3" give z=3.
			int z = 1;
			if (!p.VA())
			{
				if (p.VZ.Length > 0)
				{
					int a = 0;
					if (int.TryParse(p.VZ, out a) && a > z)
					{
						z = a;
					}
				}
			}

			if (!p.FA())
			{
				if (p.AZ.Length > 0)
				{
					int b = 0;
					if (int.TryParse(p.AZ, out b) && b > z)
					{
						z = b;
					}
				}
			}

			if (!p.OA())
			{
				if (p.QZ.Length > 0)
				{
					int c = 0;
					if (int.TryParse(p.QZ, out c) && c > z)
					{
						z = c;
					}
				}
			}

			if (!p.EA())
			{
				if (p.JZ.Length > 0)
				{
					int d = 0;
					if (int.TryParse(p.JZ, out d) && d > z)
					{
						z = d;
					}
				}
			}

			m.K = 309.0;
			m.L = 329.0;
			// A equals K unless XA is false and WLZ(M) holds, in which case A is 0. N follows the
			// same rule with L, YA and B.
			if (v)
			{
				m.A = ((!m.XA() && WLZ(m.M)) ? 0.0 : m.K);
				m.N = ((!m.YA() && WLZ(m.B)) ? 0.0 : m.L);
				m.U = (m.W = 0.0);
			}

			// This check runs after the v branch and overrides it: U and W get 147 and 156, and A
			// and N are zeroed.
			if (!p.RZ() && p.L.StartsWith(YNM.K(1102)))
			{
				m.U = 147.0;
				m.W = 156.0;
				m.A = (m.N = 0.0);
			}

			// With only the v branch and both tests failing, Q=309+309+0=618 and D=329+329+0=658.
			m.Q = m.K + m.A + m.U;
			m.D = m.L + m.N + m.W;
			// The block runs when any of four TP_SD text fields whose check is false is longer
			// than three characters. Otherwise the amounts are zeroed in the else branch.
			if ((!p.YK() && p.S.Length > 3) || (!p.KA() && p.KZ.Length > 3) || (!p.BA() && p.FZ.Length > 3) || (!p.CA() && p.LZ.Length > 3))
			{
				bool flag = !m.SM() && WLZ(m.UZ);
				bool flag2 = !m.EM() && WLZ(m.FZ);
				m.ZK = m.FK = 6;
				int num = 0;
				int num2 = 0;
				// Dependant rows are scanned only when at least one of the two flags is false, and
				// a count is stored only for a flag that is false.
				if (!flag || !flag2)
				{
					foreach (LQA item in P.DM.Dependant.Rows)
					{
						if (!item.WK() && item.U.Length > 0 && !item.JK() && item.M.Length == 8)
						{
							// Only items with an eight-character M are counted. Its first four
							// characters are converted to an integer, and the item qualifies when
							// the constant minus that integer is at most 18. Convert.ToInt32
							// throws if those characters are not a valid integer.
							int value = Convert.ToInt32(item.M.Substring(0, 4));
							if (2022 - value <= 18 && !item.GA() && DYZ(item.O))
							{
								if (item.EK() || item.B.Length == 0)
								{
									num++;
								}
								else
								{
									num2++;
								}
							}
						}
					}
				}

				if (!flag)
				{
					m.AZ = num;
				}

				if (!flag2)
				{
					m.MZ = num2;
				}

				// Because z is at least 1, exactly one branch applies. With v false and z=1, O=599
				// and E=638. With v true and z≤2, both are 708. With v true and z=4, both are
				// FLZ(699, 0.5). With v false and z=3, both are FLZ(699, 1/3).
				if (!v && z == 1)
				{
					m.O = 599.0;
					m.E = 638.0;
					m.T = YNM.K(28178);
				}
				else if (v && z <= 2)
				{
					m.O = 708.0;
					m.E = 708.0;
					m.T = YNM.K(28183);
				}
				else if (v && z > 2)
				{
					m.O = FLZ(699.0, 2.0 / (double)z);
					m.E = FLZ(699.0, 2.0 / (double)z);
					m.T = YNM.K(28517);
				}
				else if (!v && z > 1)
				{
					m.O = FLZ(699.0, 1.0 / (double)z);
					m.E = FLZ(699.0, 1.0 / (double)z);
					m.T = YNM.K(28517);
				}

				// Per-count amounts: AZ=2 and MZ=1 give P=256, R=272, C=64 and VZ=68.
				m.P = 128.0 * (double)m.AZ;
				m.R = 136.0 * (double)m.AZ;
				m.C = 64.0 * (double)m.MZ;
				m.VZ = 68.0 * (double)m.MZ;
				m.S = m.O + m.P + m.C;
				m.KZ = m.E + m.R + m.VZ;
			}
			else
			{
				m.S = (m.KZ = 0.0);
				m.VZ = (m.C = 0.0);
				m.R = (m.P = 0.0);
				m.E = (m.O = 0.0);
				m.T = YNM.K(19222);
			}

			if (!m.HU() && WLZ(m.YZ))
			{
				m.XZ = 1818.0;
				m.BZ = 1935.0;
			}
			else
			{
				m.BZ = 0.0;
				m.XZ = 0.0;
			}

			if (!m.RU() && WLZ(m.OZ))
			{
				m.GZ = 1818.0;
				m.WZ = 1935.0;
			}
			else
			{
				m.WZ = 0.0;
				m.GZ = 0.0;
			}

			if (!m.ZF() && WLZ(m.PZ))
			{
				m.QZ = (double)m.AZ * 393.0;
				m.DZ = (double)m.AZ * 418.0;
			}
			else
			{
				m.DZ = 0.0;
				m.QZ = 0.0;
			}

			if (!m.AF() && WLZ(m.CZ))
			{
				m.LZ = (double)m.MZ * 197.0;
				m.TZ = (double)m.MZ * 209.0;
			}
			else
			{
				m.TZ = 0.0;
				m.LZ = 0.0;
			}

			m.JZ = m.XZ + m.GZ + m.QZ + m.LZ;
			m.IZ = m.BZ + m.WZ + m.DZ + m.TZ;
			// When EGZ(JZ) holds, ZK and FK become 6 whatever the earlier branch set.
			if (EGZ(m.JZ))
			{
				m.ZK = m.FK = 6;
			}

			m.SZ = m.Q + m.S + m.JZ;
			m.HZ = m.D + m.KZ + m.IZ;
			// EZ and AK both take TP_B's M, and ULZ combines them with RZ and MK. ZK=6 then gives
			// a factor of 0.06.
			m.EZ = (m.AK = n.M);
			m.VK = ULZ(m.EZ, m.RZ);
			m.UK = ULZ(m.AK, m.MK);
			m.KK = FLZ(m.VK, (double)m.ZK / 100.0);
			m.XK = FLZ(m.UK, (double)m.FK / 100.0);
			m.GK = ULZ(m.SZ, m.KK);
			m.QK = ULZ(m.HZ, m.XK);
			// GK is spread by size. At 800 or more, six fields each get a twelfth (1200 gives 100
			// each). Above 240, NK and WK each get a quarter (400 gives 100 each). Otherwise NK
			// gets half, or 0 when GK is below 2, and the rest are zeroed.
			double num3 = 0.0;
			if (m.GK >= 800.0)
			{
				num3 = m.GK / 12.0;
				m.NK = (m.JK = (m.BK = (m.WK = (m.DK = (m.TK = num3)))));
			}
			else if (m.GK > 240.0)
			{
				num3 = m.GK / 4.0;
				m.NK = (m.WK = num3);
				m.JK = (m.BK = (m.DK = (m.TK = 0.0)));
			}
			else
			{
				m.NK = ((!(m.GK < 2.0)) ? (m.GK / 2.0) : 0.0);
				m.JK = (m.WK = (m.BK = (m.TK = (m.DK = 0.0))));
			}

			// QK is spread the same way over IK, YK, PK, CK, HK and EK.
			if (m.QK >= 800.0)
			{
				num3 = m.QK / 12.0;
				m.IK = (m.YK = (m.PK = (m.CK = (m.HK = (m.EK = num3)))));
			}
			else if (m.QK > 240.0)
			{
				num3 = m.QK / 4.0;
				m.IK = (m.CK = num3);
				m.YK = (m.PK = (m.HK = (m.EK = 0.0)));
			}
			else
			{
				m.IK = ((!(m.QK < 2.0)) ? (m.QK / 2.0) : 0.0);
				m.YK = (m.PK = (m.CK = (m.EK = (m.HK = 0.0))));
			}
		}

		#endregion QCIS

		#region Form_Validated

		/// <summary>
		/// For each AMZ row whose VZ check is false, N becomes U+L for one key and U−L for another.
		/// Rows of other types and rows with other keys are left unchanged.
		/// </summary>
		private void TVK()
		{
			_ = HL.TP_1_R_2.Rows[0];
			foreach (object row in HL.TP_1_R_2.Rows)
			{
				if (!(row is AMZ entry))
				{
					continue;
				}

				if (!entry.VZ())
				{
					if (entry.Q.Equals(YNM.K(20246)))
					{
						entry.N = entry.U + entry.L;
						continue;
					}
				}

				if (!entry.VZ() && entry.Q.Equals(YNM.K(383)))
				{
					entry.N = entry.U - entry.L;
				}
			}
		}

		#endregion Form_Validated

		#region Form_Population

		/// <summary>
		/// This overload always throws, so callers must use the three-argument form.
		/// </summary>
		public override bool LKZ(string V)
		{
			throw new ApplicationException(YNM.K(28522));
		}

		/// <summary>
		/// XB is built on the first call and reused afterwards. The handlers above the XB check run
		/// for their keys but do not return, so a key that is also in XB, such as 18997, runs its
		/// handler and then OAZ and returns true.
		/// </summary>
		public override bool LKZ(string V, string Z, int K)
		{
			if (XB == null)
			{
				XB = new StringCollection();
				XB.Add(YNM.K(21728));
				XB.Add(YNM.K(7053));
				XB.Add(YNM.K(17800));
				XB.Add(YNM.K(17778));
				XB.Add(YNM.K(21542));
				XB.Add(YNM.K(19669));
				XB.Add(YNM.K(21719));
				XB.Add(YNM.K(21701));
				XB.Add(YNM.K(21710));
				XB.Add(YNM.K(21748));
				XB.Add(YNM.K(21739));
				XB.Add(YNM.K(15426));
				XB.Add(YNM.K(17895));
				XB.Add(YNM.K(21757));
				XB.Add(YNM.K(28569));
				XB.Add(YNM.K(21249));
				XB.Add(YNM.K(21766));
				XB.Add(YNM.K(21775));
				XB.Add(YNM.K(21786));
				XB.Add(YNM.K(19502));
				XB.Add(YNM.K(21795));
				XB.Add(YNM.K(21815));
				XB.Add(YNM.K(4171));
				XB.Add(YNM.K(19053));
				XB.Add(YNM.K(21396));
				XB.Add(YNM.K(21403));
				XB.Add(YNM.K(21410));
				XB.Add(YNM.K(21417));
				XB.Add(YNM.K(21424));
				XB.Add(YNM.K(21431));
				XB.Add(YNM.K(21333));
				XB.Add(YNM.K(21315));
				XB.Add(YNM.K(21342));
				XB.Add(YNM.K(21351));
				XB.Add(YNM.K(21369));
				XB.Add(YNM.K(21378));
				XB.Add(YNM.K(21387));
				XB.Add(YNM.K(22557));
				XB.Add(YNM.K(21962));
				XB.Add(YNM.K(21490));
				XB.Add(YNM.K(21503));
				XB.Add(YNM.K(21516));
				XB.Add(YNM.K(21529));
				XB.Add(YNM.K(21566));
				XB.Add(YNM.K(17833));
				XB.Add(YNM.K(21611));
				XB.Add(YNM.K(21596));
				XB.Add(YNM.K(21671));
				XB.Add(YNM.K(21686));
				XB.Add(YNM.K(21641));
				XB.Add(YNM.K(21849));
				XB.Add(YNM.K(21872));
				XB.Add(YNM.K(22222));
				XB.Add(YNM.K(17756));
				XB.Add(YNM.K(22263));
				XB.Add(YNM.K(22404));
				XB.Add(YNM.K(22413));
				XB.Add(YNM.K(22302));
				XB.Add(YNM.K(22355));
				XB.Add(YNM.K(22387));
				XB.Add(YNM.K(22287));
				XB.Add(YNM.K(22338));
				XB.Add(YNM.K(22248));
				XB.Add(YNM.K(22516));
				XB.Add(YNM.K(22499));
				XB.Add(YNM.K(28578));
				XB.Add(YNM.K(22578));
				XB.Add(YNM.K(21271));
				XB.Add(YNM.K(22366));
				XB.Add(YNM.K(22315));
				XB.Add(YNM.K(21981));
				XB.Add(YNM.K(22000));
				XB.Add(YNM.K(21899));
				XB.Add(YNM.K(21918));
				XB.Add(YNM.K(28593));
				XB.Add(YNM.K(28612));
				XB.Add(YNM.K(22040));
				XB.Add(YNM.K(22021));
				XB.Add(YNM.K(18997));
			}

			if (V.Equals(YNM.K(18997)))
			{
				if (Z.Equals(YNM.K(19018)))
				{
					CEZ();
				}
			}

			if (V.Equals(YNM.K(19053)) && Z.Equals(YNM.K(4160)))
			{
				EZZ();
			}

			if (V.Equals(YNM.K(21396)))
			{
				if (Z.Equals(YNM.K(4160)))
				{
					KKZ();
				}
			}

			if (V.Equals(YNM.K(21410)))
			{
				if (Z.Equals(YNM.K(4160)))
				{
					MKZ();
				}
			}

			if (V.Equals(YNM.K(21333)))
			{
				if (Z.Equals(YNM.K(4160)))
				{
					AKZ();
				}
			}

			if (V.Equals(YNM.K(4171)))
			{
				VRZ();
			}

			// GB is set while OAZ and XU run for this key, so a call made while GB is true skips
			// the block. It is reset to false on every call.
			if (!GB && V.Equals(YNM.K(21786)))
			{
				GB = true;
				OAZ();
				if (P.AA)
				{
					P.XA.XU(YNM.K(21786));
				}
			}

			GB = false;
			if (XB.Contains(V))
			{
				OAZ();
				return true;
			}

			// These two keys lie outside XB. LUK runs only when NX returns an OGM for K, and OAZ
			// runs either way.
			if (V == YNM.K(28633) || V == YNM.K(22426))
			{
				if (P.NX(YNM.K(202), K) is OGM ogm)
				{
					ogm.LUK();
				}

				OAZ();
				return true;
			}

			if (V == YNM.K(21804))
			{
				KSZ();
				return true;
			}

			if (V == YNM.K(22237))
			{
				MCZ();
				OAZ();
				return true;
			}

			if (V.Equals(YNM.K(21451)))
			{
				TVK();
				return true;
			}

			if (V.Equals(YNM.K(21289)))
			{
				DVK();
				return true;
			}

			// An unrecognised key changes nothing and returns false.
			return false;
		}

		#endregion Form_Population


		#region All_Events

		/// <summary>
		/// Runs nine handlers in a fixed order. GAZ uses it, and EKZ uses it before calling the
		/// base EKZ.
		/// </summary>
		private void IVK()
		{
			EZZ();
			RZZ();
			VKZ();
			ZKZ();
			KKZ();
			AKZ();
			MKZ();
			UKZ();
			FKZ();
		}
		protected override void GAZ()
		{
			IVK();
		}

		protected override void EKZ(bool V)
		{
			IVK();
			base.EKZ(V);
		}
		#endregion All_Events

		#region Validation

		/// <summary>
		/// The getter writes data: each GMZ row's A is split into U, its first ten characters, and
		/// Q, at most four more. A 16-character A loses its last two characters. M is split into L
		/// and N the same way. When GZ or LZ is true, only U or L is cleared, and Q or N is left as
		/// it was.
		/// </summary>
		public bool YVK
		{
			get
			{
				UMZ e = (UMZ)HL.TP_A.Rows[C];
				foreach (object row in HL.TP_A_C.Rows)
				{
					if (!(row is GMZ w))
					{
						continue;
					}

					if (w.GZ())
					{
						w.U = "";
					}
					else
					{
						string x = w.A;
						if (x.Length <= 10)
						{
							w.U = x;
							w.Q = "";
						}
						else
						{
							int num = x.Length - 10;
							if (num > 4)
							{
								num = 4;
							}

							w.U = x.Substring(0, 10);
							w.Q = x.Substring(10, num);
						}
					}

					if (w.LZ())
					{
						w.L = "";
						continue;
					}

					string z = w.M;
					if (z.Length <= 10)
					{
						w.L = z;
						w.N = "";
						continue;
					}

					int num2 = z.Length - 10;
					if (num2 > 4)
					{
						num2 = 4;
					}

					w.L = z.Substring(0, 10);
					w.N = z.Substring(10, num2);
				}

				// Returns true when EGZ holds for any of e's M, U or Q. Only when it holds for
				// none is the result EGZ(VN.PX).
				if (!EGZ(e.M) && !EGZ(e.U) && !EGZ(e.Q))
				{
					return EGZ(VN.PX);
				}

				return true;
			}
		}
		#endregion Validation
	}
}
