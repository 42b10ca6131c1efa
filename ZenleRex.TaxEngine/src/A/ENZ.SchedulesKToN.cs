/*
 * Computes several rows of HL tables and fields of QN and VN. UKK picks the code in VN.XQ, counts
 * flagged months, fills one of four branches of QN fields and then derives HM, LU and VN.GQ. FKK,
 * XKK and QKK read the QN fields UKK leaves behind: FKK and XKK remove child elements of an
 * XmlDocument root, and QKK adds messages. BKK, DKK and IKK each total one table row and write
 * results back into VN. NKK, JKK, WKK and TKK test those rows with EGZ, and YKK, which OKK
 * returns, decides a yes/no from AN, MN and limit fields.
 */
using System;
using System.Collections.Specialized;
using System.Xml;
namespace A
{
	public partial class ENZ : RGM
	{
		/// <summary>
		/// Runs in fixed stages: pick VN.XQ, set base amounts, count flagged months, clear and fill
		/// one branch by QN.D and WEZ, then derive HM, LU and VN.GQ. Each stage reads fields the
		/// one before wrote, so reordering them would read stale values.
		/// </summary>
		private void UKK()
		{
			ZenleRex.TaxEngine.TaxQCDataRep.DMZ row = HL.TP_D148.Rows[0] as ZenleRex.TaxEngine.TaxQCDataRep.DMZ;
			// Computed before VN.XQ is changed. It gates the IK/YK counts and the LU stage, and
			// FKK repeats the same test.
			bool flag = WEZ && WLZ(QN, YNM.K(30207));
			int code = VN.XQ;
			// An existing code is kept only if it is 1 to 26 other than 22, or exactly 33 or 35.
			// Example: 25 is kept; 33 is at least 27 but is excluded by the test, so it is kept;
			// 30 is recomputed from zero.
			if (code <= 0 || ((code >= 27 || code == 22) && code != 33 && code != 35))
			{
				code = 0;
				int primaryAge = WGZ();
				int age = DGZ();
				bool eligible = QN.TU() || !WLZ(QN.K);
				if (WEZ)
				{
					// The else-if chain takes only the first match. A second age of exactly 60 or
					// 65 fits none of the three tests and leaves code 0.
					if (primaryAge > 65 && age > 65 && row.N > SD && eligible)
						code = 28;
					else if (primaryAge > 65 && row.N > HD && age > 60 && age < 65 && eligible)
						code = 29;
					else if (primaryAge > 65 && row.N > ED && age < 60 && eligible)
						code = 31;
					// Tested after the age tests, so when it holds it replaces any of 28, 29 or
					// 31.
					if (YEZ + VN.GZ <= VT)
						code = 34;
				}
				else if (primaryAge < 18)
				{
					code = 22;
				}
				else if (primaryAge > 65 && row.N > CD && eligible)
				{
					code = 27;
				}
				else if (YEZ <= RD)
				{
					code = 32;
				}
			}
			// GDZ forces zero whatever code was found above, and either of the two flag tests on
			// the next line can also clear it.
			VN.XQ = (GDZ ? 0 : code);
			if (WLZ(QN, YNM.K(28257)) || WLZ(QN, YNM.K(30218)))
				VN.XQ = 0;
			QN.Q = (WEZ ? ZT : KT);
			int dependantCount = GKK;
			// Both are cleared first, so a dependant count of zero, or the branch not taken,
			// leaves zero rather than a previous value.
			QN.L = (QN.N = 0.0);
			if (WEZ)
			{
				if (dependantCount == 1)
					QN.L = MT;
				else if (dependantCount > 1)
					QN.L = FT;
			}
			else if (dependantCount == 1)
				QN.N = XT;
			else if (dependantCount > 1)
				QN.N = GT;
			if (!QN.MF() && WLZ(QN.B))
				QN.N = 0.0;
			// The threshold 14 matches the tests in FKK and QKK. L is not cleared here, so W below
			// can still include it.
			if (VN.XQ >= 14 && !flag)
			{
				QN.A = 0.0;
				QN.M = 0.0;
				QN.Q = 0.0;
				QN.N = 0.0;
			}
			else
			{
				QN.A = YEZ;
				QN.M = VN.GZ;
			}
			QN.U = QN.A + QN.M;
			QN.W = QN.Q + QN.L + QN.N;
			// When D passes ZQZ, every month count and its total is zeroed; FKK and QKK later read
			// these.
			QN.D = ULZ(QN.U, QN.W);
			if (ZQZ(QN.D))
			{
				QN.IK = 0;
				QN.IZ = (QN.YZ = (QN.OZ = 0));
				QN.YK = (QN.PK = 0);
			}
			else
			{
				// Counting starts only when at least one of these ten flags is set. Six flags then
				// each add one to IZ and six others add one to YZ, so each count runs 0 to 6 and
				// OZ runs 0 to 12.
				if (WLZ(QN, YNM.K(4412)) || WLZ(QN, YNM.K(25737)) || WLZ(QN, YNM.K(4435)) || WLZ(QN, YNM.K(30231)) || WLZ(QN, YNM.K(30244)) || WLZ(QN, YNM.K(5768)) || WLZ(QN, YNM.K(7630)) || WLZ(QN, YNM.K(30257)) || WLZ(QN, YNM.K(30270)) || WLZ(QN, YNM.K(28257)))
				{
					QN.IZ = 0;
					if (WLZ(QN, YNM.K(30283)))
						QN.IZ++;
					if (WLZ(QN, YNM.K(30292)))
						QN.IZ++;
					if (WLZ(QN, YNM.K(30301)))
						QN.IZ++;
					if (WLZ(QN, YNM.K(30310)))
						QN.IZ++;
					if (WLZ(QN, YNM.K(30319)))
						QN.IZ++;
					if (WLZ(QN, YNM.K(30328)))
						QN.IZ++;
					QN.YZ = 0;
					if (WLZ(QN, YNM.K(30337)))
						QN.YZ++;
					if (WLZ(QN, YNM.K(30346)))
						QN.YZ++;
					if (WLZ(QN, YNM.K(30355)))
						QN.YZ++;
					if (WLZ(QN, YNM.K(30364)))
						QN.YZ++;
					if (WLZ(QN, YNM.K(30373)))
						QN.YZ++;
					if (WLZ(QN, YNM.K(30382)))
						QN.YZ++;
					QN.OZ = QN.IZ + QN.YZ;
				}
				else
				{
					QN.IZ = 0;
					QN.YZ = 0;
					QN.OZ = 0;
				}
				if (flag)
				{
					// Same pattern as above for IK, YK and PK, but only when flag holds; otherwise
					// all three stay zero.
					if (WLZ(QN, YNM.K(28465)) || WLZ(QN, YNM.K(30391)) || WLZ(QN, YNM.K(7563)) || WLZ(QN, YNM.K(30404)) || WLZ(QN, YNM.K(30417)) || WLZ(QN, YNM.K(30430)) || WLZ(QN, YNM.K(30443)) || WLZ(QN, YNM.K(28211)) || WLZ(QN, YNM.K(30456)) || WLZ(QN, YNM.K(30218)))
					{
						QN.IK = 0;
						if (WLZ(QN, YNM.K(30469)))
							QN.IK++;
						if (WLZ(QN, YNM.K(30478)))
							QN.IK++;
						if (WLZ(QN, YNM.K(30487)))
							QN.IK++;
						if (WLZ(QN, YNM.K(30496)))
							QN.IK++;
						if (WLZ(QN, YNM.K(30505)))
							QN.IK++;
						if (WLZ(QN, YNM.K(30514)))
							QN.IK++;
						QN.YK = 0;
						if (WLZ(QN, YNM.K(30523)))
							QN.YK++;
						if (WLZ(QN, YNM.K(30532)))
							QN.YK++;
						if (WLZ(QN, YNM.K(30541)))
							QN.YK++;
						if (WLZ(QN, YNM.K(30550)))
							QN.YK++;
						if (WLZ(QN, YNM.K(30559)))
							QN.YK++;
						if (WLZ(QN, YNM.K(30568)))
							QN.YK++;
						QN.PK = QN.IK + QN.YK;
					}
					else
					{
						QN.IK = 0;
						QN.YK = 0;
						QN.PK = 0;
					}
				}
				else
				{
					QN.IK = 0;
					QN.YK = 0;
					QN.PK = 0;
				}
			}
			// These are set before LKK, which does not touch them, so they survive the reset.
			QN.PA = QT;
			QN.GM = LT;
			QN.EA = IT;
			QN.NM = ST;
			QN.WA = 0.0;
			QN.ZM = 0.0;
			// Clears every branch field, so only the branch chosen below leaves non-zero values
			// from this run.
			LKK();
			// Four branches by D against AI and by WEZ; each caps its amount at MI and copies it
			// into BM. The non-WEZ branches fill CK, VA, FA and NA and zero HK, ZA, XA and JA; the
			// WEZ branches do the reverse.
			if (QN.D <= AI)
			{
				if (!WEZ)
				{
					QN.BA = QN.D;
					QN.DA = ULZ(QN.BA, QN.WA);
					QN.TA = FLZ(QN.DA, JT);
					QN.YA = QN.TA + 0.0;
					if (QN.YA > MI)
						QN.YA = MI;
					QN.BM = QN.YA;
					QN.EK = QN.WA;
					QN.KA = JT * 100.0;
					QN.GA = 0.0;
					QN.CK = QN.BA;
					QN.VA = QN.DA;
					QN.FA = QN.TA;
					QN.NA = QN.YA;
					QN.HK = (QN.ZA = (QN.XA = (QN.JA = 0.0)));
					QN.PZ = "";
					QN.CZ = "";
					QN.SZ = "";
					QN.HZ = "";
					QN.EZ = "";
					QN.RZ = "";
					QN.VK = "";
					QN.ZK = "";
					QN.KK = "";
					QN.AK = "";
				}
				else
				{
					QN.VM = QN.D;
					QN.KM = ULZ(QN.VM, QN.ZM);
					QN.AM = FLZ(QN.KM, DT);
					QN.FM = QN.AM + 0.0;
					if (QN.FM > MI)
						QN.FM = MI;
					QN.BM = QN.FM;
					QN.KA = 0.0;
					QN.HK = QN.VM;
					QN.ZA = QN.KM;
					QN.XA = QN.AM;
					QN.JA = QN.FM;
					QN.CK = (QN.VA = (QN.FA = (QN.NA = 0.0)));
					QN.RK = QN.ZM;
					QN.AA = DT * 100.0;
					QN.QA = 0.0;
				}
			}
			else if (!WEZ)
			{
				QN.OA = QN.D;
				QN.CA = ULZ(QN.OA, QN.PA);
				QN.HA = FLZ(QN.CA, WT);
				// The above-AI branches add a fixed amount before the MI cap: IT here and ST in
				// the WEZ branch. The below-AI branches add nothing.
				QN.GA = IT;
				QN.RA = QN.HA + QN.GA;
				if (QN.RA > MI)
					QN.RA = MI;
				QN.BM = QN.RA;
				QN.EK = QN.PA;
				QN.KA = WT * 100.0;
				QN.CK = QN.OA;
				QN.VA = QN.CA;
				QN.FA = QN.HA;
				QN.NA = QN.RA;
				QN.HK = (QN.ZA = (QN.XA = (QN.JA = (QN.AA = (QN.RK = (QN.QA = 0.0))))));
			}
			else
			{
				QN.XM = QN.D;
				QN.QM = ULZ(QN.XM, QN.GM);
				QN.LM = FLZ(QN.QM, TT);
				QN.JM = QN.LM + ST;
				if (QN.JM > MI)
					QN.JM = MI;
				QN.BM = QN.JM;
				QN.KA = 0.0;
				QN.HK = QN.XM;
				QN.ZA = QN.QM;
				QN.XA = QN.LM;
				QN.JA = QN.JM;
				QN.CK = (QN.VA = (QN.FA = (QN.NA = 0.0)));
				QN.RK = QN.GM;
				QN.AA = TT * 100.0;
				QN.QA = ST;
			}
			// HM is derived only for code 0; otherwise it keeps the zero that LKK set.
			if (VN.XQ == 0)
			{
				// The cast keeps the month fraction real: with OZ of 3, 3/12 gives 0.25, where
				// integer division would give 0.
				QN.WM = FLZ(QN.BM, (double)QN.OZ / 12.0);
				QN.DM = ULZ(QN.BM, QN.WM);
				QN.TM = (EGZ(QN.BM) ? HT : 0.0);
				QN.PM = FLZ(QN.IZ, ET);
				QN.CM = FLZ(QN.YZ, RT);
				QN.OM = QN.PM + QN.CM;
				QN.SM = ULZ(QN.TM, QN.OM);
				// Picks the smaller value: with DM 5 and SM 3, !(5 > 3) is false, so HM is 3. On a
				// tie DM is used.
				QN.HM = ((!(QN.DM > QN.SM)) ? QN.DM : QN.SM);
			}
			if (flag)
			{
				QN.RM = QN.BM;
				QN.VU = FLZ(QN.RM, (double)QN.PK / 12.0);
				QN.ZU = ULZ(QN.RM, QN.VU);
				QN.FU = FLZ(QN.IK, ZI);
				QN.XU = FLZ(QN.YK, KI);
				QN.UU = QN.FU + QN.XU;
				QN.KU = VI;
				QN.GU = ULZ(QN.KU, QN.UU);
				// Also picks the smaller of the two: ZU is chosen only when it is below GU.
				QN.LU = ((!(QN.ZU < QN.GU)) ? QN.GU : QN.ZU);
				if (OF)
				{
					NWZ.BU(YNM.K(7053), YNM.K(30577), 20);
				}
			}
			else
			{
				QN.KU = 0.0;
				QN.RM = 0.0;
				QN.VU = 0.0;
				QN.ZU = 0.0;
				QN.UU = 0.0;
				QN.GU = 0.0;
				QN.LU = 0.0;
				QN.FU = 0.0;
				QN.XU = 0.0;
			}
			QN.BU = QN.HM + QN.LU;
			// VN.GQ copies VN.XQ unless BU passes EGZ, in which case it is zero.
			VN.GQ = (EGZ(QN.BU) ? 0 : VN.XQ);
		}

		/// <summary>
		/// Removes elements only when D passed ZQZ, or when the code is 14 or more without flag,
		/// which is the case where UKK zeroed the base amounts.
		/// </summary>
		private void FKK(XmlDocument document)
		{
			bool flag = WEZ && WLZ(QN, YNM.K(30207));
			if ((VN.XQ < 14 || flag) && !ZQZ(QN.D))
			{
				return;
			}
			string[] array = new string[11]
			{
				YNM.K(30592),
				YNM.K(30599),
				YNM.K(30606),
				YNM.K(30613),
				YNM.K(30620),
				YNM.K(30627),
				YNM.K(30634),
				YNM.K(30641),
				YNM.K(30648),
				YNM.K(30655),
				YNM.K(30662)
			};
			// SelectSingleNode returns only the first match, so each name removes at most one
			// element per call. The path is rebuilt from the root name on every pass.
			for (int i = 0; i < array.Length; i++)
			{
				string name = array[i];
				XmlElement documentElement = document.DocumentElement;
				XmlNode xmlNode = documentElement.SelectSingleNode(YNM.K(12306) + documentElement.Name + YNM.K(12306) + name);
				if (xmlNode != null)
				{
					documentElement.RemoveChild(xmlNode);
				}
			}
			// This second group is also removed by XKK, which applies only the PK test.
			if (QN.PK == 0)
			{
				string[] array2 = new string[10]
				{
					YNM.K(30669),
					YNM.K(30676),
					YNM.K(30683),
					YNM.K(30690),
					YNM.K(30697),
					YNM.K(30704),
					YNM.K(30711),
					YNM.K(30718),
					YNM.K(30725),
					YNM.K(30732)
				};
				for (int j = 0; j < array2.Length; j++)
				{
					string name2 = array2[j];
					XmlElement documentElement2 = document.DocumentElement;
					XmlNode xmlNode2 = documentElement2.SelectSingleNode(YNM.K(12306) + documentElement2.Name + YNM.K(12306) + name2);
					if (xmlNode2 != null)
					{
						documentElement2.RemoveChild(xmlNode2);
					}
				}
			}
		}

		/// <summary>
		/// Removes the same second group as FKK whenever PK is zero, without FKK's code and D
		/// tests.
		/// </summary>
		private void XKK(XmlDocument document)
		{
			if (QN.PK != 0)
			{
				return;
			}
			string[] array = new string[10]
			{
				YNM.K(30669),
				YNM.K(30676),
				YNM.K(30683),
				YNM.K(30690),
				YNM.K(30697),
				YNM.K(30704),
				YNM.K(30711),
				YNM.K(30718),
				YNM.K(30725),
				YNM.K(30732)
			};
			for (int i = 0; i < array.Length; i++)
			{
				string name = array[i];
				XmlElement documentElement = document.DocumentElement;
				XmlNode xmlNode = documentElement.SelectSingleNode(YNM.K(12306) + documentElement.Name + YNM.K(12306) + name);
				if (xmlNode != null)
				{
					documentElement.RemoveChild(xmlNode);
				}
			}
		}

		/// <summary>
		/// A row is skipped when JK() holds or M is not eight characters. Otherwise the first four
		/// characters are read as a year and subtracted from the fixed year in the code. Non-digit
		/// characters there make Convert.ToInt32 throw a FormatException.
		/// </summary>
		private int GKK
		{
			get
			{
				int count = 0;
				foreach (ZenleRex.TaxEngine.TaxDataRep.LQA item in P.DM.Dependant.Rows)
				{
					if (!item.JK() && item.M.Length == 8)
					{
						int birthYear = Convert.ToInt32(item.M.Substring(0, 4));
						// Someone aged exactly 18 by year is handled by the second branch.
						if (2022 - birthYear < 18)
						{
							// Under 18 by year, a row counts if EK() holds or B is empty. At 18 or
							// over, it counts only if IA() does not hold and E passes EGZ.
							if (item.EK() || item.B.Length == 0)
							{
								count++;
							}
						}
						else if (2022 - birthYear >= 18 && !item.IA() && EGZ(item.E))
						{
							count++;
						}
					}
				}
				return count;
			}
		}

		/// <summary>
		/// Reads OZ, PK and LU as UKK left them. flag selects between two message sets.
		/// StringCollection keeps duplicates, so messageResources can be added up to three times.
		/// </summary>
		private void QKK(StringCollection messageList)
		{
			bool flag = PQM.WZ == XQM.V;
			string messageResources = flag ? YNM.K(30957) : YNM.K(30739);
			if (VN.XQ >= 14)
			{
				if (QN.OZ != 0 || QN.PK != 0 || QN.LU > 0.0)
				{
					messageList.Add(messageResources);
				}
			}
			// Fires when one of the ten flags that start the IZ/YZ counts is set but no month was
			// counted. The code decides which message is added.
			if (QN.OZ == 0 && (WLZ(QN, YNM.K(4412)) || WLZ(QN, YNM.K(25737)) || WLZ(QN, YNM.K(4435)) || WLZ(QN, YNM.K(30231)) || WLZ(QN, YNM.K(30244)) || WLZ(QN, YNM.K(5768)) || WLZ(QN, YNM.K(7630)) || WLZ(QN, YNM.K(30257)) || WLZ(QN, YNM.K(30270)) || WLZ(QN, YNM.K(28257))))
			{
				if (VN.XQ >= 14)
				{
					messageList.Add(messageResources);
				}
				else
				{
					messageList.Add(flag ? YNM.K(31327) : YNM.K(31173));
				}
			}
			if (QN.PK == 0 && (WLZ(QN, YNM.K(28465)) || WLZ(QN, YNM.K(30391)) || WLZ(QN, YNM.K(7563)) || WLZ(QN, YNM.K(30404)) || WLZ(QN, YNM.K(30417)) || WLZ(QN, YNM.K(30430)) || WLZ(QN, YNM.K(30443)) || WLZ(QN, YNM.K(28211)) || WLZ(QN, YNM.K(30456)) || WLZ(QN, YNM.K(30218))))
			{
				if (VN.XQ >= 14)
				{
					messageList.Add(messageResources);
				}
				else
				{
					messageList.Add(flag ? YNM.K(31657) : YNM.K(31503));
				}
			}
			// Only rows with this flag reach the age test, and primary ages 18 to 26 inclusive add
			// nothing.
			if (!WLZ(QN, YNM.K(30244)))
			{
				return;
			}
			int primaryAge = WGZ();
			if (primaryAge >= 18 && primaryAge <= 26)
			{
				return;
			}
			messageList.Add(flag ? YNM.K(32001) : YNM.K(31819));
		}

		private void LKK()
		{
			QN.BA = 0.0;
			QN.DA = 0.0;
			QN.TA = 0.0;
			QN.YA = 0.0;
			QN.VM = 0.0;
			QN.KM = 0.0;
			QN.AM = 0.0;
			QN.FM = 0.0;
			QN.OA = 0.0;
			QN.CA = 0.0;
			QN.HA = 0.0;
			QN.RA = 0.0;
			QN.XM = 0.0;
			QN.QM = 0.0;
			QN.LM = 0.0;
			QN.JM = 0.0;
			QN.LU = 0.0;
			QN.HM = 0.0;
			QN.DM = 0.0;
			QN.SM = 0.0;
			QN.CK = (QN.VA = (QN.FA = (QN.NA = (QN.QA = (QN.AA = (QN.RK = (QN.JA = (QN.XA = (QN.ZA = (QN.HK = 0.0))))))))));
		}

		/// <summary>
		/// True when any of twelve TP_L fields passes EGZ: the result falls through to KZ only if
		/// none of the eleven in the chain does.
		/// </summary>
		public bool NKK
		{
			get
			{
				ZenleRex.TaxEngine.TaxQCDataRep.FUZ lineRow = HL.TP_L.Rows[0] as ZenleRex.TaxEngine.TaxQCDataRep.FUZ;
				if (!EGZ(lineRow.GZ) && !EGZ(lineRow.QZ) && !EGZ(lineRow.K) && !EGZ(lineRow.A) && !EGZ(lineRow.N) && !EGZ(lineRow.W) && !EGZ(lineRow.D) && !EGZ(lineRow.T) && !EGZ(lineRow.O) && !EGZ(lineRow.S) && !EGZ(lineRow.VZ))
				{
					return EGZ(lineRow.KZ);
				}
				return true;
			}
		}

		public bool JKK
		{
			get
			{
				ZenleRex.TaxEngine.TaxQCDataRep.FAZ limitRow = HL.LM53.Rows[0] as ZenleRex.TaxEngine.TaxQCDataRep.FAZ;
				return EGZ(limitRow.T);
			}
		}

		private void BKK()
		{
			ZenleRex.TaxEngine.TaxQCDataRep.FUZ lineRow = HL.TP_L.Rows[0] as ZenleRex.TaxEngine.TaxQCDataRep.FUZ;
			lineRow.N = UZ.ZA;
			// B gets a fixed string only when ZA passes KQZ and KA passes EGZ; otherwise it is
			// cleared.
			if (KQZ(UZ.ZA) && EGZ(UZ.KA))
			{
				lineRow.B = YNM.K(619);
			}
			else
			{
				lineRow.B = "";
			}
			lineRow.W = UZ.ZK;
			lineRow.D = UZ.AA;
			lineRow.T = UZ.UK;
			lineRow.K = lineRow.M + lineRow.Q;
			lineRow.A = lineRow.U + lineRow.L;
			lineRow.O = lineRow.P + lineRow.C;
			lineRow.S = lineRow.E + lineRow.R;
			// AZ must be complete before the test below, which compares it with the amount read
			// from FS10.
			lineRow.AZ = lineRow.A + lineRow.W + lineRow.T + lineRow.S + lineRow.KZ;
			if (!WLZ(P.DM.FS10.Rows[0], YNM.K(19524)))
			{
				double reported = CGZ(P.DM.FS10, YNM.K(15891));
				// UI is set around the three calls, so a nested entry into this method during them
				// skips the block instead of starting them again.
				if (((lineRow.AZ > 0.0 && !AQZ(reported, lineRow.AZ)) || (lineRow.AZ < 0.0 && EGZ(reported))) && !UI)
				{
					UI = true;
					CJZ();
					GIZ();
					LDZ();
					UI = false;
				}
			}
			// GZ is summed after the possible recalculation, from AZ plus MZ and the copied FZ.
			lineRow.XZ = lineRow.FZ;
			lineRow.GZ = lineRow.AZ + lineRow.MZ + lineRow.XZ;
			ZenleRex.TaxEngine.TaxQCDataRep.FAZ limitRow = HL.LM53.Rows[0] as ZenleRex.TaxEngine.TaxQCDataRep.FAZ;
			limitRow.S = limitRow.O + limitRow.P + limitRow.C;
			limitRow.E = ULZ(limitRow.T, limitRow.S);
			// R is a percentage: with R of 15 the factor is 0.15. The chained assignment gives QZ
			// and VZ the same value.
			lineRow.QZ = (limitRow.VZ = FLZ(limitRow.E, limitRow.R / 100.0));
		}

		public bool WKK
		{
			get
			{
				// True when either CGZ value passes EGZ; the second is read only if the first does
				// not.
				if (!EGZ(CGZ(HL.TP_M, YNM.K(32173))))
				{
					return EGZ(CGZ(HL.TP_M, YNM.K(17787)));
				}
				return true;
			}
		}

		/// <summary>
		/// With P.WM set, neither A nor U is overwritten and U is not capped, so the stored values
		/// stand.
		/// </summary>
		private void DKK()
		{
			ZenleRex.TaxEngine.TaxQCDataRep.XUZ row = HL.TP_M.Rows[0] as ZenleRex.TaxEngine.TaxQCDataRep.XUZ;
			if (!WLZ(row, YNM.K(32186)) && !P.WM)
			{
				row.A = E.FA;
			}
			row.M = row.K + row.A;
			if (!WLZ(row, YNM.K(32201)) && !P.WM)
			{
				row.U = row.M;
			}
			// Caps U at M: with M 100 and U 120, U becomes 100. Q is then the ULZ result of M and
			// U.
			if (row.U > row.M && !P.WM)
			{
				row.U = row.M;
			}
			row.Q = ULZ(row.M, row.U);
			VN.AX = row.U;
		}

		public bool TKK
		{
			get
			{
				ZenleRex.TaxEngine.TaxQCDataRep.GUZ row = HL.TP_N.Rows[0] as ZenleRex.TaxEngine.TaxQCDataRep.GUZ;
				// True when any single test passes EGZ, when S passes EGZ with both L and N
				// passing ZQZ, or when the row has the flag; otherwise the result is EGZ of LZ.
				if (!EGZ(row.K) && !EGZ(row.M) && !EGZ(row.U) && !EGZ(row.Q) && (!EGZ(row.S) || !ZQZ(row.L) || !ZQZ(row.N)) && !EGZ(row.B) && !EGZ(row.O) && !EGZ(row.C) && !EGZ(row.E) && !WLZ(row, YNM.K(32216)) && !EGZ(row.TZ))
				{
					return EGZ(row.LZ);
				}
				return true;
			}
		}

		private void IKK()
		{
			ZenleRex.TaxEngine.TaxQCDataRep.GUZ row = HL.TP_N.Rows[0] as ZenleRex.TaxEngine.TaxQCDataRep.GUZ;
			row.A = VN.XM;
			row.Q = row.K + row.A + row.M + row.U;
			row.L = VN.DK;
			row.N = VN.AA;
			row.W = RQZ(YNM.K(21396), YNM.K(27877));
			row.D = CGZ(HL.TP_D154, YNM.K(3828)) * FI;
			row.T = RQZ(YNM.K(19053), YNM.K(32233));
			// C is recomputed only when the row lacks this flag, so a flagged row keeps its stored
			// C.
			if (!WLZ(row, YNM.K(24462)))
			{
				row.C = ULZ(VN.GA, VN.ZF);
			}
			row.S = row.L + row.N + row.B + row.W + row.D + row.T + row.O + row.C;
			row.E = ULZ(row.Q, row.S);
			// The ULZ result of S and Q is capped at LZ, so with LZ 100 any larger result becomes
			// 100.
			VN.EM = ULZ(row.S, row.Q);
			if (VN.EM > row.LZ)
			{
				VN.EM = row.LZ;
			}
			row.R = VN.IU;
			if (!WLZ(row, YNM.K(32216)))
			{
				row.VZ = VN.CU;
			}
			row.AZ = row.R + row.VZ;
			// FZ and XZ carry S and Q only when AZ is positive. Further down, JZ and BZ carry E
			// and QZ only when LZ is positive, so a zero or negative driver zeroes the pair.
			if (row.AZ > 0.0)
			{
				row.FZ = row.S;
				row.XZ = row.Q;
			}
			else
			{
				row.FZ = 0.0;
				row.XZ = 0.0;
			}
			row.GZ = ULZ(row.FZ, row.XZ);
			row.QZ = ULZ(row.AZ, row.GZ);
			if (row.LZ > 0.0)
			{
				row.JZ = row.E;
				row.BZ = row.QZ;
			}
			else
			{
				row.JZ = 0.0;
				row.BZ = 0.0;
			}
			row.WZ = row.LZ + row.JZ + row.BZ;
			row.DZ = VN.EM;
			row.TZ = ULZ(row.WZ, row.DZ);
			VN.ZU = row.E;
		}

		public bool YKK
		{
			get
			{
				// Returns false at once for this flag, or when T and AZ both pass ZQZ without the
				// second flag.
				if (WLZ(AN, YNM.K(32246)))
				{
					return false;
				}
				string taxValue = SGZ(YNM.K(21766), YNM.K(25703));
				string taxValue2 = SGZ(YNM.K(21766), YNM.K(25720));
				if (ZQZ(AN.T) && ZQZ(AN.AZ) && !WLZ(AN, YNM.K(32263)))
				{
					return false;
				}
				double total = AN.C + AN.UZ;
				bool yearEnd = !AN.GA() && WLZ(AN.M);
				bool flag = true;
				// flag starts true and is cleared only by the first matching test. QLZ picks
				// limits HI, RI and ZY; otherwise CI, EI and VY apply. Example under QLZ: a total
				// at or below HI clears it whatever BZ is; above HI, BZ is compared with RI or ZY
				// depending on yearEnd.
				if (QLZ)
				{
					if (total <= HI)
					{
						flag = false;
					}
					else if (!yearEnd && AN.BZ > RI)
					{
						flag = false;
					}
					else if (yearEnd && AN.BZ > ZY)
					{
						flag = false;
					}
				}
				else if (total <= CI)
				{
					flag = false;
				}
				else if (!yearEnd && AN.BZ > EI)
				{
					flag = false;
				}
				else if (yearEnd && AN.BZ > VY)
				{
					flag = false;
				}
				// Any of these makes the result true, including both SGZ values being non-blank
				// after Trim. Only when none holds do the MN fields decide, and then the second AN
				// flag gives the answer.
				if (EGZ(AN.SZ) || EGZ(VN.HQ) || (taxValue.Trim().Length != 0 && taxValue2.Trim().Length != 0) || (!AN.BA() && WLZ(AN.Q)) || EGZ(AN.OZ) || flag)
				{
					return true;
				}
				if (EGZ(MN.T) || EGZ(MN.FZ) || EGZ(MN.HZ) || EGZ(MN.QK))
				{
					return WLZ(AN, YNM.K(32263));
				}
				return false;
			}
		}

		/// <summary>
		/// Returns YKK unchanged, so both properties always agree.
		/// </summary>
		public bool OKK
		{
			get
			{
				return YKK;
			}
		}
	}
}
