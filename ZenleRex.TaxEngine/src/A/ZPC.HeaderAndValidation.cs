/*
 * Fills a depreciation line, builds header identifiers from values kept in ApplicationStorage, and
 * collects validation messages for a tax return. HO sets N.RD, calls NO, then AEB, then PCB, and
 * always calls IO and clears N.RD afterwards. ValidateReturn and VO each append messages to a
 * StringCollection. SO starts from a fresh VO result and adds consistency messages. XDB, YDB, ZDB,
 * CheckCode and UpdateHeader read and write shared stored values. HEB feeds UpdateHeader,
 * ValidateReturn, VO and the income limit in EligibleByAgeAndIncome.
 */
using System;
using System.Collections;
using System.Collections.Specialized;
using System.Data;
using System.Reflection;
using System.IO;
using System.Runtime.Serialization.Formatters.Binary;
using System.Windows.Forms;
using ZenleRex.TaxEngine;

namespace A
{
	public partial class ZPC:YPC
	{
		/// <summary>
		/// Works on the first row of JGZ.B(FF) and only when CE equals BID.B(56849). Exactly one of
		/// three branches sets SB, WB, AC, EC and IC, and MC is then recomputed from IC in every
		/// case.
		/// </summary>
		private void CalculateDepreciation()
		{
			TaxQCDataRep.EWC objLine = (TaxQCDataRep.EWC)JGZ.B(FF).Rows[0];

			if (CE.Equals(BID.B(56849)))
			{
				// G gets ZGD.C before the branch is chosen, so it is set even when every amount
				// ends up zero.
				objLine.G = ZGD.C;
				// First branch: P has 8 characters and either TD() holds or R lacks 8 characters.
				// No rate applies here, so IC takes the whole WB.
				if (!objLine.PD() && (objLine.P.Length == 8) && (objLine.TD() || objLine.R.Length != 8))
				{
					// SB takes L when LS(L) holds and defaults to 100 otherwise.
					if (LS(objLine.L))
					{
						objLine.SB = objLine.L;
					}
					else
					{
						objLine.SB = 100;
					}
					// SB is passed to IT as a fraction. With the default of 100 the factor is 1.
					objLine.WB = IT(objLine.OB, objLine.SB / 100);
					objLine.AC = 0;
					objLine.EC = 0;
					objLine.IC = objLine.WB;
				}
				else if (!objLine.TD() && objLine.R.Length == 8)
				{
					if (LS(objLine.L))
					{
						objLine.SB = objLine.L;
					}
					else
					{
						objLine.SB = 100;
					}
					objLine.WB = IT(objLine.OB, objLine.SB / 100);
					objLine.AC = GetDepreciationRate(objLine.S);
					objLine.EC = IT(objLine.WB, objLine.AC / 100);
					objLine.IC = objLine.EC;
				}
				else
				{
					// When neither branch applies, every amount is zeroed, so MC reduces to JC +
					// KC + LC.
					objLine.SB = 0;
					objLine.WB = 0;
					objLine.AC = 0;
					objLine.EC = 0;
					objLine.IC = 0;
				}
				objLine.MC = objLine.IC + objLine.JC + objLine.KC + objLine.LC;
			}
		}
		/// <summary>
		/// Step function over bands of 12. Below 12 (negatives included) gives 0, 12–23 gives 25,
		/// 24–35 gives 40, 36–47 gives 55, 48–59 gives 70, 60–71 gives 80, and 72 or more gives 85.
		/// For example, 47 gives 55.
		/// </summary>
		private double GetDepreciationRate(int Year)
		{
			if (Year < 12)
			{
				return 0;
			}
			else if ((Year >= 12) && (Year < 24))
			{
				return 25;
			}
			else if ((Year >= 24) && (Year < 36))
			{
				return 40;
			}
			else if ((Year >= 36) && (Year < 48))
			{
				return 55;
			}
			else if ((Year >= 48) && (Year < 60))
			{
				return 70;
			}
			else if ((Year >= 60) && (Year < 72))
			{
				return 80;
			}
			else if ((Year >= 72))
			{
				return 85;
			}
			return 0;
		}
		/// <summary>
		/// Built lazily: the first read creates OE through KGZ.B(), uses binary remoting format,
		/// and merges a DataSet deserialized from an embedded resource. Later reads return that
		/// same cached OE.
		/// </summary>
		public static QCNetfileDS WDB
		{ 
			get
			{
				if (OE != null) 
					return OE;
                OE =KGZ.B();
				OE.RemotingFormat = System.Data.SerializationFormat.Binary;

				BinaryFormatter bf = new BinaryFormatter();
				Assembly myAssembly;
				myAssembly = Assembly.GetExecutingAssembly();
				Stream s = myAssembly.GetManifestResourceStream(SPC.M + BID.B(1053674));
				OE.Merge((DataSet)bf.Deserialize(s));
				return OE;
			}
		}

		/// <summary>
		/// Every read advances a stored counter and writes it back, so two reads return different
		/// values. A missing value starts at 1, a numeric one is incremented, and a non-numeric one
		/// is replaced by a random value from 1 to 9998.
		/// </summary>
		public string XDB
		{
			get
			{
				int tmpNumber = 1;

				string strTmpNumber = ApplicationStorage.N(BID.B(1053741));
				if (!string.IsNullOrEmpty(strTmpNumber))
				{
					if (Int32.TryParse(strTmpNumber, out tmpNumber))
					{
						tmpNumber++;
					}
					else
					{
						Random rnd = new Random();
						tmpNumber = rnd.Next(1, 9999); //4 digits
					}
				}
				
				string strInc = Convert.ToString(tmpNumber);
				ApplicationStorage.O(BID.B(1053741), strInc);
				// The first two characters of the DU result are dropped and YDB is put in front of
				// what remains.
				string toReturn = DU(strInc, 9, '0');
				toReturn = YDB + toReturn.Substring(2);
				return toReturn; 
			}
		}
		/// <summary>
		/// The stored text is used only if it has exactly 2 characters and parses to 10–99.
		/// Otherwise BID.B(1044960) is returned. For example, "07" parses to 7 and is rejected.
		/// </summary>
		public string YDB
		{
			get
			{
				string strYear = ApplicationStorage.N(BID.B(1053754));
				string year;

				if (strYear == null || strYear.Length != 2)
				{
					year = BID.B(1044960);
				}
				else
				{
					year = strYear;
				}

				int tmpYear = 0;

				if (Int32.TryParse(year, out tmpYear))
				{
					if ((tmpYear > 9) && (tmpYear < 100))
					{
						return year;
					}
				}

				return BID.B(1044960);
			}
		}

		/// <summary>
		/// Every path adds the number parsed from YDB + BID.B(1047832). On the non-empty paths,
		/// 11000000 is added instead when that text does not parse.
		/// </summary>
		public int ZDB
		{
			get
			{
				string userID = ApplicationStorage.N(BID.B(1053775));
				// Only this path writes to storage: it saves 111111 plus the appended value and
				// returns it.
				if (userID == null || userID.Equals(string.Empty))
				{
					int staticVal = 111111;
					int appendVal = 0;
					if (Int32.TryParse(YDB + BID.B(1047832), out appendVal))
					{
						staticVal = staticVal + appendVal;
					}
					ApplicationStorage.O(BID.B(1053775), Convert.ToString(staticVal));
					return staticVal;
				}
				else
				{
					int tempID;
					if (Int32.TryParse(userID, out tempID))
					{
						int appendVal = 0;
						if (Int32.TryParse(YDB + BID.B(1047832), out appendVal))
						{
							tempID = tempID + appendVal;
						}
						else
						{
							tempID = tempID + 11000000;
						}
						return tempID;
					}
					else
					{
						// Stored text that is not a number is replaced by a random base from
						// 111111 to 999998. This value is returned but not saved.
						Random rnd = new Random();
						tempID = rnd.Next(111111,999999);
						int appendVal = 0;
						if (Int32.TryParse(YDB + BID.B(1047832), out appendVal))
						{
							tempID = tempID + appendVal;
						}
						else
						{
							tempID = tempID + 11000000;
						}
						return tempID;
					}
				}
			}
			// The value is normalised to 8 digits, either by keeping the last 8 or by left-padding
			// with zeros, and BID.B(1043497) replaces the first two digits. For example, 123
			// becomes "00000123", which is stored as that prefix plus "000123". 1234567890 keeps
			// "34567890" and stores the prefix plus "567890".
			set
			{
				string userID = Convert.ToString(value);
				if (userID.Length > 8)
				{
					userID = userID.Substring(userID.Length - 8);
				}
				else if (userID.Length < 8)
				{
					userID = userID.PadLeft(8, '0');
				}
				userID = BID.B(1043497) + userID.Substring(2);
				ApplicationStorage.O(BID.B(1053775), Convert.ToString(userID));
			}
		}
		/// <summary>
		/// FH is set only when UX() is false and EH is non-empty. Otherwise FH is left as it was.
		/// </summary>
		public void AEB()
        {
			if (!IF.UX())
			{
				if (IF.EH.Length != 0)
					IF.FH = BID.B(1053788) + IF.EH;
			}
        }
		/// <summary>
		/// N.RD stays true for the whole run. The finally block calls IO and resets N.RD even if
		/// NO, AEB or PCB throws. AEB runs first, so FH already reflects EH when PCB is called.
		/// </summary>
		public override void HO(string XMLData, BHD erroMsg, bool log)
		{
			try 
			{
                N.RD = true;
				NO();
                AEB();
                PCB(XMLData, erroMsg, log);
			} 
			finally 
			{
				IO();
                N.RD = false;
			}
		}
		/// <summary>
		/// Both outputs are cleared first, so no match leaves them empty. Rows where BC() or ZB()
		/// holds are skipped. The first row whose G, separator and F joined together equal
		/// countyStrID supplies F and G.
		/// </summary>
		private void FindCounty(string countyStrID, ref string countyNo, ref string city)
		{
			countyNo = string.Empty;
			city = string.Empty;
			foreach (DataRow objRow in NPY.B(N.KD).Rows)
			{
				TaxDataRep.BZ objLine = objRow as TaxDataRep.BZ;
				if ((objRow != null) && (!objLine.BC()) && (!objLine.ZB()))
				{
					if (countyStrID.Equals(objLine.G + BID.B(1043568) + objLine.F))
					{
						countyNo = objLine.F;
						city = objLine.G;
						return;
					}
				}
			}
		}
		/// <summary>
		/// Checks the ids in order and stops at the first equal one. An empty list returns false.
		/// </summary>
		private static bool IsAnyOf(string value, params int[] ids)
		{
			foreach (int id in ids)
			{
				if (value.Equals(BID.B(id)))
				{
					return true;
				}
			}
			return false;
		}
		/// <summary>
		/// Groups are tested in order and the first group containing the value decides the result.
		/// Null or unknown input gives an empty string, which ValidateReturn reports as QO.
		/// </summary>
		private string MapFilingStatus(string filingStatus)
		{
			if (filingStatus == null)
			{
				return string.Empty;
			}
			if (IsAnyOf(filingStatus, 1044627, 1044644, 1044655, 1044662, 1044671, 1044698, 1044723, 1044740))
			{
				return BID.B(1043441);
			}
			if (IsAnyOf(filingStatus, 1053628, 1053639, 1053650, 1053663, 1052070, 1052083, 1052094, 1052109))
			{
				return BID.B(1043450);
			}
			if (IsAnyOf(filingStatus, 1051791, 1051804, 1051813, 1051826))
			{
				return BID.B(1043444);
			}
			if (IsAnyOf(filingStatus, 1051835, 1051844, 1051855, 1051876))
			{
				return BID.B(1044205);
			}
			if (IsAnyOf(filingStatus, 1051895, 1051930))
			{
				return BID.B(1044208);
			}
			if (IsAnyOf(filingStatus, 1051965, 1051986, 1052009, 1052032))
			{
				return BID.B(1052742);
			}
			if (IsAnyOf(filingStatus, 1052053))
			{
				return BID.B(1047824);
			}
			return string.Empty;
		}
		/// <summary>
		/// Appends messages without stopping early, so their order follows the order of the checks.
		/// It ends by passing the same collection to UHB, XHB and ZFB.
		/// </summary>
		private void ValidateReturn(StringCollection objErr)
		{
			DataTable objTable = TTY.B(N.KD);
			if (objTable != null)
			{
				try
				{
					// An exception on any row ends this row loop and is discarded. The checks
					// after the try block still run.
					for (int i = 0; i < objTable.Rows.Count; i++)
					{
						// When column 2726 is empty and LS holds for 2778, ON is added and
						// continue skips the second check for that row.
						if ((objTable.Rows[i].IsNull(objTable.Columns[BID.B(2726)])) || (objTable.Rows[i][BID.B(2726)].ToString().Length == 0))
						{
							if (!objTable.Rows[i].IsNull(objTable.Columns[BID.B(2778)]))
							{
								if (LS((double)objTable.Rows[i][BID.B(2778)]))
								{
									objErr.Add(QPC.H(OPC.ON));
									continue;
								}
							}
						}
						if (!objTable.Rows[i].IsNull(objTable.Columns[BID.B(2726)]) && ZS(objTable.Rows[i][BID.B(2726)].ToString()).Equals(BID.B(1043921)))
						{
							
							// Row i of KWY.B(N.KD) is paired with row i of this table by position,
							// and only when that row exists.
							DataTable dt = KWY.B(N.KD);
							if (dt.Rows.Count > i)
							{
								// Because && binds tighter than ||, the last part reads as (2804
								// set and LS) or (13541 set and LS).
								if (dt.Rows[i].IsNull(dt.Columns[BID.B(19242)]) || (NS((double)dt.Rows[i][BID.B(19242)]) &&
									!objTable.Rows[i].IsNull(objTable.Columns[BID.B(2778)]) &&
									LS((double)objTable.Rows[i][BID.B(2778)]) &&
									(!objTable.Rows[i].IsNull(objTable.Columns[BID.B(2804)]) && LS((double)objTable.Rows[i][BID.B(2804)]) ||
									!objTable.Rows[i].IsNull(objTable.Columns[BID.B(13541)]) && LS((double)objTable.Rows[i][BID.B(13541)]))))
								{
									objErr.Add(QPC.H(OPC.PN));
								}
							}
							
						}
					}
				}
				catch (Exception ex)
				{
					ex.ToString();
				}
			}

			// Starts from BID.B(1043606) or the JS value and appends name parts. RN is added when
			// the result is empty.
			string name = BID.B(1043606);
			if (JS(U, BID.B(47023)).Length > 0)
			{
				name = JS(U, BID.B(47023));
			}
			// J is appended only together with L. When J is missing, L alone is appended.
			if (!U.FD() && U.J.Length > 0)
			{
				if (!U.JD() && U.L.Length > 0)
				{
					name += U.J;
					name += U.L;
				}
			}
			else
			{
				if (!U.JD() && U.L.Length > 0)
				{
					name += U.L;
				}
			}
			if (!U.PD() && U.O.Length != 0)
			{
				name += GU(U.O);
			}
			if (!U.VD() && U.R.Length != 0)
			{
				name += GU(U.R);
			}
			if (string.IsNullOrEmpty(name))
			{
				objErr.Add(QPC.H(OPC.RN));
			}
			if (string.IsNullOrEmpty(U.S))
			{
				objErr.Add(QPC.H(OPC.SN));
			}
			if (string.IsNullOrEmpty(U.U) || U.U.Length != 6)
			{
				objErr.Add(QPC.H(OPC.TN));
			}
			if (!U.T.Equals(BID.B(1043921)))
			{
				objErr.Add(QPC.H(OPC.UN));
			}
			// VN is added only when neither Z nor AB has 10 characters.
			if ((U.LE() || U.Z.Length != 10) && (U.NE() || U.AB.Length != 10))
			{
				objErr.Add(QPC.H(OPC.VN));
			}
			// The first four characters of an 8-character J must parse and equal ZGD.B.
			if (!IF.EK() && IF.J.Length == 8)
			{
				int iBusiDate = 0;
				if (!Int32.TryParse(IF.J.Substring(0, 4), out iBusiDate) || iBusiDate != ZGD.B)
				{
					objErr.Add(QPC.H(OPC.CQ));
				}
			}
			if (HEB)
			{
				if (U.NF() || U.NB.Length != 8)
				{
					objErr.Add(QPC.H(OPC.WN));
				}
				if (U.JF() || U.LF() || U.LB.Length < 2 || U.MB.Length < 2)
				{
					objErr.Add(QPC.H(OPC.XN));
				}
				if ((NS(IF.X) && !KT(IF, BID.B(60506))))
				{
					objErr.Add(QPC.H(OPC.YN));
				}
				if (U.KB != 0 && U.KB == IF.ID)
				{
					objErr.Add(QPC.H(OPC.ZN));
				}
			}
			if ((IF.YJ() || IF.G.Length == 0))
			{
				objErr.Add(QPC.H(OPC.AO));
			}
			if ((LS(BT(BID.B(56366), BID.B(19266))) && NS(BT(BID.B(56366), BID.B(19253))) && NS(BT(BID.B(56366), BID.B(58837)))))
			{
				objErr.Add(QPC.H(OPC.BO));
			}
			if (KT(IF, BID.B(60556)))
			{
				if (NS(OF.Q))
				{
					if (!PS(IF.DB, PE))
					{
						if (!KT(OF, BID.B(1053793)))
						{
							objErr.Add(QPC.H(OPC.CO));
						}
					}
				}
			}

			// Each of the following checks pairs a code value on IF with a JS field that must not
			// be empty.
			if (IF.QB == 5 || IF.QB == 9)
			{
				if (IF.IN() || IF.YB.Length == 0)
				{
					objErr.Add(QPC.H(OPC.DO));
				}
			}
			if (IF.UC == 19)
			{
				if (JS(BID.B(56535), BID.B(62483)).Length == 0)
				{
					objErr.Add(QPC.H(OPC.EO));
				}
			}
			if (IF.VC == 15 || IF.VC == 66)
			{
				if (JS(BID.B(56550), BID.B(62533)).Length == 0)
				{
					objErr.Add(QPC.H(OPC.FO));
				}
			}
			if (IF.DD == 13 || IF.DD == 22)
			{
				if (JS(BID.B(56565), BID.B(62577)).Length == 0)
				{
					objErr.Add(QPC.H(OPC.GO));
				}
			}
			if (IF.XD == 16 || IF.XD == 77)
			{
				if (JS(BID.B(56580), BID.B(62895)).Length == 0)
				{
					objErr.Add(QPC.H(OPC.HO));
				}
			}
			if (IF.FE == 28)
			{
				if (JS(BID.B(56595), BID.B(62939)).Length == 0)
				{
					objErr.Add(QPC.H(OPC.IO));
				}
			}
			if (IF.IE == 80)
			{
				if (JS(BID.B(56511), BID.B(60966)).Length == 0)
				{
					objErr.Add(QPC.H(OPC.JO));
				}
			}
			if (IF.WE > IF.QC)
			{
				if (NS(IS(XVY.B(FF), BID.B(36817))))
				{
					objErr.Add(QPC.K(OPC.MJ, BID.B(1053804), BID.B(1053817), BID.B(1050317)));
				}
			}
			if (IF.EF == 88)
			{
				if (JS(BID.B(56640), BID.B(63062)).Length == 0)
				{
					objErr.Add(QPC.H(OPC.KO));
				}
			}
			// Any of these EF values always adds FQ.
			if (IF.EF == 7 || IF.EF == 11 || IF.EF == 15 || IF.EF == 18 || IF.EF == 20)
			{
				objErr.Add(QPC.H(OPC.FQ));
			}
			if (KT(IF, BID.B(61746)) || LS(IF.GH))
			{
				if (IF.UX() || IF.EH.Length == 0)
				{
					objErr.Add(QPC.H(OPC.LO));
				}
			}
			if (IF.CI == 20)
			{
				if (!HEB)
				{
					objErr.Add(QPC.H(OPC.MO));
				}
			}
			if (IF.RI == 99)
			{
				if (JS(BID.B(56655), BID.B(63201)).Length == 0)
				{
					objErr.Add(QPC.H(OPC.NO));
				}
			}
			if (IF.RI == 3)
			{
				if (JS(BID.B(56655), BID.B(63128)).Length == 0)
				{
					if (JS(BID.B(56655), BID.B(63128)).Length == 0)
					{
						objErr.Add(QPC.H(OPC.OO));
					}
				}
			}
			// For each BID.B(12) row where MS holds for the relationship value, the month must be
			// non-zero and both text fields must be non-empty.
			int iDep = N.CE(BID.B(12));
			for (int iCounter = 0; iCounter < iDep; iCounter++)
			{
				double tmpRelationship = IS(BID.B(12), BID.B(2638), iCounter);
				if (MS(tmpRelationship))
				{
					int tempMonth = KS(BID.B(12), BID.B(3143), iCounter);
					string tempSSN = N.SE(BID.B(12), BID.B(3121), iCounter);
					string tempDOB = N.SE(BID.B(12), BID.B(3132), iCounter);
					if (tempMonth == 0 || tempSSN.Length == 0 || tempDOB.Length == 0)
					{
						objErr.Add(QPC.H(OPC.PO));
					}
				}
			}

			if (IF.XD == 16 || IF.XD == 77)
			{
				if (JS(BID.B(56580), BID.B(62895)).Length == 0)
				{
					objErr.Add(QPC.H(OPC.HO));
				}
			}

			// Counts rows with a non-empty 40480 value. The first such row whose 40495 value
			// MapFilingStatus cannot map adds QO and stops the loop, so iAct counts only the rows
			// before it. Six or more counted rows add RO.
			int iNC = N.CE(BID.B(1676));
			int iAct = 0;
			for (int i = 0; i < iNC; i++)
			{
				string tmpNC = N.SE(BID.B(1676), BID.B(40480), i);
				if (tmpNC.Length != 0)
				{
					if (MapFilingStatus(N.SE(BID.B(1676), BID.B(40495), i)).Length == 0)
					{
						objErr.Add(QPC.H(OPC.QO));
						break;
					}
					iAct++;
				}
			}

			if (iAct >= 6)
			{
				objErr.Add(QPC.H(OPC.RO));
			}

		    TaxQCDataRep.ZTC objLine1 = (TaxQCDataRep.ZTC) NGZ.B(FF).Rows[0];
			if (KT(objLine1, BID.B(5324)))
			{
				if (objLine1.W() || objLine1.H.Length != 5 || objLine1.Y() || objLine1.I.Length != 3 || objLine1.AB() || objLine1.J.Length == 0)
				{
					objErr.Add(QPC.H(OPC.SO));
				}
			}
			else if (!objLine1.W() && objLine1.H.Length != 0 || !objLine1.Y() && objLine1.I.Length != 0 || !objLine1.AB() && objLine1.J.Length != 0)
			{
				objErr.Add(QPC.H(OPC.TO));
			}

			// The net effect is that UO is added whenever CCB is non-empty. The exception is when
			// ECB is false, BCB is true and EligibleByAgeAndIncome is false: then CP is added
			// instead.
			string scheduleAttached = CCB;
			string strErr = QPC.I(OPC.UO, scheduleAttached);

			if (ECB)
			{
				if (!scheduleAttached.Equals(string.Empty))
				{
					objErr.Add(strErr);
				}
			}
			else
			{
				if (BCB)
				{
					if (!EligibleByAgeAndIncome)
					{
						objErr.Add(QPC.H(OPC.CP));
					}
					else
					{
						if (!scheduleAttached.Equals(string.Empty))
						{
							objErr.Add(strErr);
						}
					}
				}
				else
				{
					if (!scheduleAttached.Equals(string.Empty))
					{
						objErr.Add(strErr);
					}
				}
			}

			if (BCB)
			{
				TaxQCDataRep.CWC objCWC = (TaxQCDataRep.CWC)JWY.B(FF).Rows[0];
				if (!objCWC.Y())
				{
					if (objCWC.G.Equals(BID.B(1043522)))
					{
						if (objCWC.GB() && objCWC.K > 0)
						{
							objErr.Add(QPC.H(OPC.DQ));
						}
					}
				}
			}

			// DP is added only when LS holds for both amounts and PS fails for the pair.
			double dividends = BT(MGZ.B(FF), BID.B(19277));
			double otherDividends = BT(CUY.B(N.KD), BID.B(2726));
			if (LS(dividends) && LS(otherDividends))
			{
				if (!PS(dividends, otherDividends))
				{
					objErr.Add(QPC.H(OPC.DP));
				}
			}

			// HF is true only after LoadLinkedReturn found GF. Values in FF are compared with JF,
			// and values in GF with IF. FP is checked only if the EP comparison passed.
			if (HF)
			{
				if (!PS(IS(LGZ.B(FF), BID.B(38615)), JF.LI))
				{
					objErr.Add(QPC.H(OPC.EP));
				}
				else if (!PS(IS(LGZ.B(GF), BID.B(38615)), IF.LI))
				{
					objErr.Add(QPC.H(OPC.FP));
				}
				if (!PS(IS(MVY.B(FF), BID.B(12173)), JF.LF) || !PS(IS(MVY.B(GF), BID.B(12173)), IF.LF))
				{
					objErr.Add(QPC.H(OPC.GP));
				}
				if (!PS(IS(QVY.B(GF), BID.B(65934)), IS(PVY.B(FF), BID.B(67197))))
				{
					objErr.Add(QPC.H(OPC.HP));
				}
			}

			// An 8-character AB must begin with ZGD.C.
			if (!IF.ML() && IF.AB.Length == 8)
			{
				if (!IF.AB.Substring(0, 4).Equals(ZGD.C))
				{
					objErr.Add(QPC.H(OPC.IP));
				}
			}

			UHB(objErr);
			XHB(objErr);
			ZFB(objErr);
		}

		/// <summary>
		/// The birth date is read as yyyyMMdd. Age is counted in whole months up to May 31 of ZGD.B
		/// + 2, ignoring the day. For example, a June birth 18 years before that year gives 12*18 +
		/// (5-6) = 215 months, so age 17 and the result is false. Any parse or date error also
		/// returns false.
		/// </summary>
		private bool EligibleByAgeAndIncome
		{
			get
			{
				string birthDate = Convert.ToString(WJY.C(N.KD).Rows[O][BID.B(47131)]);
				try
				{
					int year = Convert.ToInt32(birthDate.Substring(0, 4));
					int month = Convert.ToInt32(birthDate.Substring(4, 2));
					int day = Convert.ToInt32(birthDate.Substring(6, 2));
					DateTime birth = new DateTime(year, month, day);
					DateTime reference = new DateTime(ZGD.B + 2, 5, 31);
					int months = 12 * (reference.Year - birth.Year) + (reference.Month - birth.Month);
					int age = months / 12;
					if (age < 18)
					{
						return false;
					}
				}
				catch (Exception)
				{
					return false;
				}
				// The limit is ZH × 1945 plus 54050 when HEB holds, or plus 49680 otherwise. For
				// example, ZH = 2 without HEB gives 3890 + 49680 = 53570, and DE + X must not
				// exceed it.
				double limit = IF.ZH * 1945;
				if (HEB)
				{
					limit += 54050;
				}
				else
				{
					limit += 49680;
				}
				double income = IF.DE + IF.X;
				return income <= limit;
			}
		}
		/// <summary>
		/// Applies the same KT(5324) test used on the ZTC row in ValidateReturn.
		/// </summary>
		public bool FEB
		{
			get
			{
				TaxQCDataRep.ZTC gtcLine = (TaxQCDataRep.ZTC)NGZ.B(FF).Rows[0];
				return (KT(gtcLine, BID.B(5324)));
			}
		}
		/// <summary>
		/// Each read builds a new collection, so messages added by SO never accumulate across
		/// reads.
		/// </summary>
		public override StringCollection VO
		{
			get
			{
				StringCollection objErr = new StringCollection(); 
				// Only when NS holds for IF.KI: column 2856 is summed over rows whose ZS(2726)
				// value differs from BID.B(1043921). A row that throws is skipped, and GQ is added
				// when LS holds for the total.
				if (NS(IF.KI))
				{
					double totalOverflowed = 0;
					DataTable schedRow = N.ND(BID.B(1528));
					if (schedRow != null)
					{
						try
						{
							for (int num = 0; num < schedRow.Rows.Count; num++)
							{
								try
								{
									if (!schedRow.Rows[num].IsNull(schedRow.Columns[BID.B(2856)]))
									{
										if (!ZS(schedRow.Rows[num][BID.B(2726)].ToString()).Equals(BID.B(1043921)))
										{
											totalOverflowed += Convert.ToDouble(schedRow.Rows[num][BID.B(2856)]);
										}
									}
								}
								catch (Exception ex)
								{
									ex.ToString();
								}
							}
						}
						catch (Exception ex)
						{
							ex.ToString();
						}
					}
					if (LS(totalOverflowed))
					{
						objErr.Add(QPC.H(OPC.GQ));
					}
				}
				if (LS(IF.DC) && LS(IS(BID.B(56802), BID.B(13421))))
				{
					objErr.Add(QPC.H(OPC.BQ));
				}
				if ((LS(BT(OGZ.B(FF), BID.B(19253)) + BT(OGZ.B(FF), BID.B(58837)))) && (NS(P.F)))
				{
					objErr.Add(QPC.H(OPC.JP));
				}
				// KP is added when exactly one side holds: either LS for 19253 + 58837 while NS
				// for 19266, or the reverse.
				if (((LS(BT(OGZ.B(FF), BID.B(19253)) + BT(OGZ.B(FF), BID.B(58837)))
					&& NS(BT(OGZ.B(FF), BID.B(19266)))) ||
					(LS(BT(OGZ.B(FF), BID.B(19266)))
					&& NS(BT(OGZ.B(FF), BID.B(19253)) + BT(OGZ.B(FF), BID.B(58837))))))
				{
					objErr.Add(QPC.H(OPC.KP));
				}
				if ((LS(BT(OGZ.B(FF), BID.B(19253)) + BT(OGZ.B(FF), BID.B(58837)))) && (NS(R.U)))
				{
					objErr.Add(QPC.H(OPC.LP));
				}
				// MP and NP cover opposite cases: MP when the person is eligible but BCB is false,
				// NP when BCB is true but FEB is false.
				if (!BCB && EligibleByAgeAndIncome)
				{
					objErr.Add(QPC.H(OPC.MP));
				}
				if (BCB && !FEB)
				{
					objErr.Add(QPC.H(OPC.NP));
				}
				if (NS(IF.XE))
				{
					if (LS(BT((DataTable)KWY.B(N.KD), BID.B(19455))))
					{
						objErr.Add(QPC.H(OPC.P));
					}
				}

				if ((U.FD() || U.J.Length == 0))
				{
					objErr.Add(QPC.H(OPC.O));
				}
				if (NS(IF.VD) && LS(IF.TD))
				{
					objErr.Add(QPC.H(OPC.NQ));
				}
				return objErr;
			}
		}
		/// <summary>
		/// Returns a new empty list with capacity 5 on every call.
		/// </summary>
		public ArrayList GEB()
        {
			ArrayList barr = new ArrayList(5);
			return barr;
        }
		/// <summary>
		/// False when ZE() holds. True for either of the first two GB values. For the third value
		/// the result comes from KT, and any other value gives false.
		/// </summary>
		public bool HEB
		{
			get 
			{
				if (!U.ZE())
				{
					if (U.GB.Equals(BID.B(1043441)) || U.GB.Equals(BID.B(1043450)))
					{
						return true;;
					}
					else if (U.GB.Equals(BID.B(1043444)))
					{
						return KT(BID.B(607), BID.B(10374));
					}
				}
				return false;
			}
		}
		/// <summary>
		/// Runs at most once: it returns early when GF is already set or N.GC is false. HF becomes
		/// true only when N.IC.QB is a TaxQCDataRep.
		/// </summary>
		private void LoadLinkedReturn()
		{
			if (GF != null || !N.GC)
				return;
			GF = N.IC.QB as TaxQCDataRep;
			if (GF == null)
				return;
			JF = SVY.B(GF).Rows[O] as TaxQCDataRep.AVC;
			HF = true;
			
			if (!KT(PF, BID.B(28419)))
			{
				if (!KT(MVY.B(GF), BID.B(28419)))
				{
					// PF.U is written with N.UD forced to true, and the finally block restores the
					// earlier N.UD even if the assignment throws.
					bool tmp = N.UD;
					N.UD = true;
					try
					{
						PF.U = BID.B(1044486);
					}
					finally
					{
						N.UD = tmp;
					}
				}
			}
		}
		/// <summary>
		/// Takes values from row 0 of PGZ.B(N.KD). IF.ID is later compared with U.KB in
		/// ValidateReturn.
		/// </summary>
		protected override void MP()
		{

			P.W = BT(PGZ.B(N.KD), BID.B(2627));
			P.R = BT(PGZ.B(N.KD), BID.B(2638));
			IF.ID = KS(PGZ.B(N.KD), BID.B(3143), 0);
		}
		protected override void OQ(string str)
		{
			// The header is rebuilt after the base handling, so it reflects any values the base
			// changed.
			base.OQ(str);
			UpdateHeader();
		}
		public override string XO
		{
			get
			{
				return BID.B(1043921);
			}
		}
		/// <summary>
		/// Generated once and then stored, so later reads return the saved value. Two hash codes
		/// are each made non-negative and concatenated, then the text is cut or right-padded with
		/// zeros to 13 characters. For example, hashes 12345 and 678 give "1234567800000".
		/// </summary>
		private string CheckCode
		{
			get
			{
				string checkcode = ApplicationStorage.N(BID.B(1053824));

				if (string.IsNullOrEmpty(checkcode))
				{
					string tmp3 = Convert.ToString(IF.B);
					DateTime tmp1 = System.DateTime.Now;
					string tmp2 = tmp1.ToString(BID.B(1043394));
					tmp3 = tmp3 + tmp2;
					int tmp4 = tmp3.GetHashCode();
					if (tmp4 < 0)
					{
						tmp4 = tmp4 * -1;
					}
					checkcode = Convert.ToString(tmp4);
					DateTime tmp5 = System.DateTime.Now;

					string tmp6 = tmp5.ToString(BID.B(1043377));
					tmp4 = tmp6.GetHashCode();
					if (tmp4 < 0)
					{
						tmp4 = tmp4 * -1;
					}
                    checkcode = checkcode + Convert.ToString(tmp4); 
					if (checkcode.Length > 13)
					{
						checkcode = checkcode.Substring(0, 13);
					}
					else
					{
						checkcode = checkcode.PadRight(13, '0');
					}
					ApplicationStorage.O(BID.B(1053824), checkcode);
				}
				return checkcode;
			}
		}
		
		/// <summary>
		/// IF.F changes only for the two recognised FB values. IF.W is set only when both name
		/// parts are present. Reading CheckCode may create and store a new code.
		/// </summary>
		private void UpdateHeader()
		{
			if (!U.XE())
			{
				if (U.FB.Equals(BID.B(1043482)))
					IF.F = BID.B(1043450);
				else if (U.FB.Equals(BID.B(1053849)))
					IF.F = BID.B(1043441);
			}
			if (!U.JF())
			{
				if (!U.LF())
					IF.W = U.MB + BID.B(1051781) + U.LB;
			}
			if (HEB)
				IF.E = BID.B(1043450);
			else
				IF.E = BID.B(1043441);
			IF.D = CheckCode;

			if ((int)RGD.CB == 0)
				IF.C = BID.B(1053866);
			else
				IF.C = BID.B(1053885);
			if (!U.NG())
			{
				string year = JS(U, BID.B(47779));
				// The year is kept only when it has 4 characters; otherwise the fallback value is
				// used.
				if (year.Length == 4)
					IF.M = ZGD.C + year;
				else
					IF.M = BID.B(1043606);
			}
			if (!U.PG())
			{
				string year2 = JS(U, BID.B(47798));
				if (year2.Length == 4)
					IF.N = ZGD.C + year2;
				else
					IF.N = BID.B(1043606);
			}
		}
		
		/// <summary>
		/// S.F and S.DB are reset to 0 before the steps run, and the steps run in the fixed order
		/// shown, ending with VEB.
		/// </summary>
		private void CalculateAll()
		{
			S.F = 0;
			S.DB = 0;
			GW();
			HQ();
			IQ();
			GQ();
			KQ();
			JQ();
			LQ();
			MQ();
			NQ();
			VEB();
		}

		/// <summary>
		/// These overrides do nothing or return constants: KP reads -1 and ignores writes, ZP
		/// ignores writes, RP is 29, and the rest return 0.
		/// </summary>
		public override void JP()
		{
		}
		public override double KP
		{
			get { return -1; }
			set { }
		}
		protected override double SQ
		{
			get { return 0; }
		}
		protected override double YP
		{
			get { return 0; }
		}
		protected override double ZP
		{
			set { }
		}
		protected override double AQ
		{
			get { return 0; }
		}
		protected override double BQ
		{
			get { return 0; }
		}
		protected override double CQ
		{
			get { return 0; }
		}
		protected override double DQ
		{
			get { return 0; }
		}
		protected override double RP
		{
			get { return 29; }
		}
		protected override string WO
		{
			get { return BID.B(1053904); }
		}

		protected override double UQ(int A)
		{
			return 0;
		}
		protected override double VQ(int A)
		{
			return 0;
		}
		protected override double XQ(int A)
		{
			return 0;
		}
		protected override double YQ(int A)
		{
			return 0;
		}
		protected override double ER()
		{
			return 0;
		}
		protected override double FR
		{
			get{return 0;}
		}
		/// <summary>
		/// Adds to VO's fresh collection. Each check adds RM when one side of a pair has a value
		/// and the other does not. The pairs are charities with US bonds, cash certificates with
		/// tax-exempt interest, and either of those with interest and with dividends.
		/// </summary>
		protected override StringCollection SO
		{
			get
			{
				StringCollection objErr = VO;
				bool bHasCharities = LS(BT(PPY.B(N.KD), BID.B(11934)));
				bool bHasCashCert = LS(BT(PPY.B(N.KD), BID.B(2739)));
				bool bHasInterest = LS(BT(HGZ.B(FF), BID.B(19266)));
				bool bHasInterestUSAbonds = LS(BT(HGZ.B(FF), BID.B(19253)));
				bool bHasTaxExemptIOrest = LS(BT(HGZ.B(FF), BID.B(58837)));
				bool bHasDividendIncome = LS(BT(HGZ.B(FF), BID.B(19277)));

				if (((bHasCharities && (!bHasInterestUSAbonds)))
					|| (!bHasCharities && ((bHasInterestUSAbonds))))
				{
					objErr.Add(QPC.J(OPC.RM, BID.B(1053931), BID.B(6823)));
				}

				if (((bHasCashCert && (!bHasTaxExemptIOrest)))
					|| (!bHasCashCert && ((bHasTaxExemptIOrest))))
				{
					objErr.Add(QPC.J(OPC.RM, BID.B(1044944), BID.B(6828)));
				}

				if (((bHasCharities || bHasCashCert)
					&& (!bHasInterest))
					|| (!bHasCharities && !bHasCashCert
					&& ((bHasInterest))))
				{
					objErr.Add(QPC.J(OPC.RM, BID.B(1053936), BID.B(1044138)));
				}

				if (((bHasCharities || bHasCashCert)
					&& (!bHasDividendIncome))
					|| (!bHasCharities && !bHasCashCert
					&& ((bHasDividendIncome))))
				{
					objErr.Add(QPC.J(OPC.RM, BID.B(1053936), BID.B(1053947)));
				}

				return objErr;
			}
		}
    }
}
