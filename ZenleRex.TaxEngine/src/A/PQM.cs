/*
 * Keeps a process-wide registry of GLM objects in a list whose index is stored in each object's
 * RZ, tracks one of them as active, and fills freed slots with a shared placeholder that XA later
 * reuses. Other members read fields from the licence record Q, hand out sequence numbers and
 * time-based identifiers, and keep up to four stored recent entries. The helper methods raise the
 * class's events, mostly with the active object as sender. GA picks an FE subclass from a type
 * code read out of a GLM, and calls QA(GLM) before that object's WOZ runs, so the T778List table
 * is rebuilt from the dependant rows first.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Data;
using SeriousBit.Licensing;
using ZenleRex;

namespace A
{
	public static class PQM
	{
		public static XQM WZ
		{
			get
			{
				return PQM.wzSetting;
			}
			set
			{
				// The value is stored before the active object is notified through XU, so that
				// call already sees the new setting.
				PQM.wzSetting = value;
				if (PQM.activeReturn != null)
				{
					PQM.activeReturn.XU(YNM.K(1020));
				}
			}
		}

		public static bool DZ
		{
			get
			{
				return PQM.dzFlag;
			}
			set
			{
				PQM.dzFlag = value;
			}
		}

		/// <summary>
		/// Throws while Q is null, as do IZ and CZ, so callers that only need a yes/no should test
		/// SZ first.
		/// </summary>
		public static string TZ
		{
			get
			{
				if (PQM.Q == null)
				{
					throw new Exception(YNM.K(473192));
				}
				return PQM.Q.V;
			}
		}

		public static string IZ
		{
			get
			{
				if (PQM.Q == null)
				{
					throw new Exception(YNM.K(473192));
				}
				return PQM.Q.Z;
			}
		}

		/// <summary>
		/// True only when TZ is exactly five letters or digits. For example "AB12C" gives true and
		/// "AB-12" gives false. Because it reads TZ, it throws rather than returning false when Q
		/// is null.
		/// </summary>
		public static bool YZ
		{
			get
			{
				string text = PQM.TZ;
				if (string.IsNullOrEmpty(text) || text.Length != 5)
				{
					return false;
				}
				foreach (char c in text.ToCharArray())
				{
					if (!char.IsLetterOrDigit(c))
					{
						return false;
					}
				}
				return true;
			}
		}

		public static string OZ
		{
			get
			{
				return PQM.TZ;
			}
		}

		public static string PZ
		{
			get
			{
				return PQM.IZ;
			}
		}

		public static string CZ
		{
			get
			{
				if (PQM.Q == null)
				{
					throw new Exception(YNM.K(473192));
				}
				return PQM.Q.K;
			}
		}

		public static bool SZ
		{
			get
			{
				return PQM.Q == null;
			}
		}

		public static GQM HZ
		{
			get
			{
				if (PQM.Q == null)
				{
					return GQM.V;
				}
				return PQM.Q.M;
			}
		}

		/// <summary>
		/// Three outcomes: SQM.V whenever Q is set; otherwise SQM.K or SQM.Z depending on ME.OXZ.
		/// </summary>
		public static SQM EZ
		{
			get
			{
				if (PQM.Q != null)
				{
					return SQM.V;
				}
				if (ME.OXZ)
				{
					return SQM.K;
				}
				return SQM.Z;
			}
		}

		public static string RZ
		{
			get
			{
				if (ZenleRex.TaxEngine.ApplicationStorage.LicID != -1)
				{
					// Offsets the licence ID so the number starts at seven digits. For example
					// LicID 5 gives 1000004, which is then formatted and given a prefix.
					int licenceNumber = 999999 + ZenleRex.TaxEngine.ApplicationStorage.LicID;
					return YNM.K(473237) + licenceNumber.ToString(YNM.K(462401));
				}
				string text = ZenleRex.TaxEngine.ApplicationStorage.KZ(YNM.K(462534));
				if (string.IsNullOrEmpty(text))
				{
					// When nothing is stored yet, builds a value from the active return's EZ and
					// the current time, hashes it, and appends a second hash of the time.
					text = Convert.ToString(PQM.PK.EZ) + DateTime.Now.ToString(YNM.K(542));
					int hash = text.GetHashCode();
					if (hash < 0)
					{
						hash *= -1;
					}
					text = Convert.ToString(hash);
					hash = DateTime.Now.ToString(YNM.K(525)).GetHashCode();
					if (hash < 0)
					{
						hash *= -1;
					}
					text += Convert.ToString(hash);
					// Forces the identifier to exactly 13 characters: it is cut when longer and
					// right-padded with '0' when shorter. It is then stored, so later calls read
					// the same value back instead of generating a new one.
					if (text.Length > 13)
					{
						text = text.Substring(0, 13);
					}
					else
					{
						text = text.PadRight(13, '0');
					}
					ZenleRex.TaxEngine.ApplicationStorage.AZ(YNM.K(462534), text);
				}
				return text;
			}
		}

		public static GQM VK
		{
			get
			{
				if (PQM.Q == null)
				{
					return GQM.V;
				}
				return PQM.Q.M;
			}
		}

		/// <summary>
		/// True only on a Windows NT kernel whose version is exactly 6.0.
		/// </summary>
		public static bool ZK()
		{
			OperatingSystem osVersion = Environment.OSVersion;
			return osVersion.Platform == PlatformID.Win32NT && osVersion.Version.Major == 6 && osVersion.Version.Minor == 0;
		}

		public static int KK
		{
			get
			{
				// Post-increment: the getter returns the current number, records it in C, and
				// advances. After KK = 10, a read returns 10, C becomes 10 and the next read
				// returns 11.
				PQM.C = PQM.nextSequence;
				return PQM.nextSequence++;
			}
			set
			{
				// Setting a new start resets C to 0, so C again means that no number has been
				// handed out since.
				PQM.C = 0;
				PQM.nextSequence = value;
			}
		}

		public static int AK
		{
			get
			{
				return PQM.P;
			}
			set
			{
				PQM.P = value;
			}
		}

		public static string MK
		{
			get
			{
				DateTime now = DateTime.Now;
				// Only the minute and second are compared with the previous call. A repeat within
				// that pair bumps sameSecondCount, so two identifiers made in the same second
				// still differ.
				if (now.Second == PQM.lastTimestamp.Second && now.Minute == PQM.lastTimestamp.Minute)
				{
					PQM.sameSecondCount++;
				}
				else
				{
					PQM.lastTimestamp = now;
					PQM.sameSecondCount = 0;
				}
				string prefix = YNM.K(119).Substring(2);
				string month = now.Month.ToString(YNM.K(462401));
				string day = now.Day.ToString(YNM.K(462401));
				if (day.Length != 1)
				{
					// A day or hour that formats to more than one character is replaced by an
					// entry from highDigitCodes at the value minus 16. For example day 20 uses
					// index 4.
					day = PQM.highDigitCodes[now.Day - 16];
				}
				string hour = now.Hour.ToString(YNM.K(462401));
				if (hour.Length != 1)
				{
					hour = PQM.highDigitCodes[now.Hour - 16];
				}
				// The counter is seconds since the top of the hour plus the repeat count. At
				// 12:05:07 it is 307, and a second call in that same second gives 308. It is
				// left-padded with zeros to at least three characters.
				int seconds = now.Second + now.Minute * 60 + PQM.sameSecondCount;
				string counter = seconds.ToString(YNM.K(462401));
				return prefix + month + day + hour + counter.PadLeft(3, '0');
			}
		}

		public static int UK
		{
			get
			{
				return PQM.sameSecondCount;
			}
			set
			{
				PQM.sameSecondCount = value;
			}
		}

		public static event PQM.NQM KZ;

		public static event PQM.JQM MZ;

		public static event PQM.BQM UZ;

		public static event PQM.WQM FZ;

		public static event PQM.DQM XZ;

		public static event PQM.TQM GZ;

		public static event PQM.IQM QZ;

		public static event PQM.YQM LZ;

		public static event PQM.OQM JZ;

		public static void FK(object V)
		{
			// BZ is true only while JZ handlers run, so code reached from those handlers can tell
			// it is inside this dispatch.
			PQM.BZ = true;
			if (PQM.JZ != null)
			{
				PQM.JZ(V);
			}
			PQM.BZ = false;
		}

		public static void XK(object V, string Z)
		{
			if (PQM.LZ != null)
			{
				PQM.LZ(V, Z);
			}
		}

		public static void GK(object V)
		{
			if (PQM.XZ != null)
			{
				PQM.XZ(V);
			}
		}

		public static void QK(object V)
		{
			if (PQM.GZ != null)
			{
				PQM.GZ(V);
			}
		}

		public static void NK(object V)
		{
			if (PQM.QZ != null)
			{
				PQM.QZ(V);
			}
		}

		public static void JK(object V, string Z)
		{
			if (PQM.KZ != null)
			{
				PQM.KZ(V, Z);
			}
		}

		/// <summary>
		/// Raises MZ while AZ is false, or UZ while AZ is true. If the event for the current mode
		/// has no handlers, nothing is raised. The sender is the active return, which may be null.
		/// </summary>
		public static void BK(LZM V, NZM Z)
		{
			string text = BZM.L(Z);
			if (PQM.MZ != null && !PQM.AZ)
			{
				PQM.MZ(PQM.activeReturn, text, V);
				return;
			}
			if (PQM.AZ && PQM.UZ != null)
			{
				PQM.UZ(PQM.activeReturn, text, V);
			}
		}

		public static void BK(string V, LZM Z)
		{
			if (PQM.MZ != null && !PQM.AZ)
			{
				PQM.MZ(PQM.activeReturn, V, Z);
				return;
			}
			if (PQM.AZ && PQM.UZ != null)
			{
				PQM.UZ(PQM.activeReturn, V, Z);
			}
		}

		/// <summary>
		/// Raises FZ with the active return as sender; V is not passed on.
		/// </summary>
		public static void WK(string V)
		{
			if (PQM.FZ != null)
			{
				PQM.FZ(PQM.activeReturn);
			}
		}

		/// <summary>
		/// Loaded once from storage and then cached. Slots 1 to 4 each hold two values joined by a
		/// separator, and a slot is skipped when either value is missing or empty, so there are at
		/// most four entries.
		/// </summary>
		public static StringCollection DK
		{
			get
			{
				if (PQM.recentEntries != null)
				{
					return PQM.recentEntries;
				}
				PQM.recentEntries = new StringCollection();
				for (int i = 1; i < 5; i++)
				{
					string text = ZenleRex.TaxEngine.ApplicationStorage.KZ(YNM.K(473242), YNM.K(26943) + Convert.ToString(i));
					string text2 = ZenleRex.TaxEngine.ApplicationStorage.KZ(YNM.K(473242), YNM.K(473257) + Convert.ToString(i));
					if (text != null && text.Length != 0 && text2 != null && text2.Length != 0)
					{
						PQM.recentEntries.Add(text + YNM.K(473266) + text2);
					}
				}
				return PQM.recentEntries;
			}
		}

		/// <summary>
		/// Same loading scheme as DK, but read through the previous-year storage class and cached
		/// separately.
		/// </summary>
		public static StringCollection TK
		{
			get
			{
				if (PQM.previousYearEntries != null)
				{
					return PQM.previousYearEntries;
				}
				PQM.previousYearEntries = new StringCollection();
				for (int i = 1; i < 5; i++)
				{
					string text = ZenleRex.TaxEngine2021.ApplicationStorage.KZ(YNM.K(473242), YNM.K(26943) + Convert.ToString(i));
					string text2 = ZenleRex.TaxEngine2021.ApplicationStorage.KZ(YNM.K(473242), YNM.K(473257) + Convert.ToString(i));
					if (text != null && text.Length != 0 && text2 != null && text2.Length != 0)
					{
						PQM.previousYearEntries.Add(text + YNM.K(473266) + text2);
					}
				}
				return PQM.previousYearEntries;
			}
		}

		public static void IK()
		{
			StringCollection dk = PQM.DK;
			if (dk.Count == 0)
			{
				return;
			}
			try
			{
				int num = 0;
				while (num < 4 && num < dk.Count)
				{
					string text = dk[num];
					// Splits at the first separator. The stored value begins one character after
					// the separator's position.
					string text2 = text.Substring(0, text.IndexOf(YNM.K(473266)));
					string value = text.Substring(text.IndexOf(YNM.K(473266)) + 1);
					// Entries are written back packed into slots 1 to Count. Slots above Count are
					// not cleared, and any exception ends the loop quietly, leaving the slots
					// already written in place.
					ZenleRex.TaxEngine.ApplicationStorage.AZ(YNM.K(473242), YNM.K(26943) + Convert.ToString(num + 1), text2);
					ZenleRex.TaxEngine.ApplicationStorage.AZ(YNM.K(473242), YNM.K(473257) + Convert.ToString(num + 1), value);
					num++;
				}
			}
			catch (Exception)
			{
			}
		}

		public static GLM YK(bool V)
		{
			GLM glm = new GLM(false);
			PQM.returns.Add(glm);
			// RZ records the list position, which the lookups and the freeing methods use as the
			// object's slot.
			glm.RZ = PQM.returns.IndexOf(glm);
			if (V)
			{
				PQM.activeReturn = glm;
			}
			return glm;
		}

		/// <summary>
		/// Never returns null: the empty placeholder stands in when nothing is active, and
		/// assigning null clears the active return.
		/// </summary>
		public static GLM PK
		{
			get
			{
				if (PQM.activeReturn == null)
				{
					return PQM.emptyReturn;
				}
				return PQM.activeReturn;
			}
			set
			{
				PQM.activeReturn = value;
			}
		}

		internal static int CK(GLM V)
		{
			PQM.returns.Add(V);
			V.RZ = PQM.returns.IndexOf(V);
			return V.RZ;
		}

		/// <summary>
		/// Frees only the first entry whose EZ matches. Its slot is overwritten with the
		/// placeholder rather than removed, so other objects' RZ indices stay valid. If it was
		/// active, the active return is cleared.
		/// </summary>
		public static void HK(int V)
		{
			foreach (GLM glm in PQM.returns)
			{
				if (glm.EZ == V)
				{
					if (glm.RZ >= 0)
					{
						if (PQM.PK == PQM.returns[glm.RZ])
						{
							PQM.PK = null;
						}
						PQM.returns[glm.RZ] = PQM.emptyReturn;
					}
					return;
				}
			}
		}

		/// <summary>
		/// Frees a slot by index without touching the active return; indices at or past Count are
		/// ignored.
		/// </summary>
		public static void EK(int V)
		{
			if (V < PQM.returns.Count)
			{
				PQM.returns[V] = PQM.emptyReturn;
			}
		}

		/// <summary>
		/// Counts the entries whose EZ is not -1.
		/// </summary>
		public static int RK()
		{
			int num = 0;
			using (List<GLM>.Enumerator enumerator = PQM.returns.GetEnumerator())
			{
				while (enumerator.MoveNext())
				{
					if (enumerator.Current.EZ != -1)
					{
						num++;
					}
				}
			}
			return num;
		}

		public static bool VA(int V)
		{
			foreach (GLM glm in PQM.returns)
			{
				if (V == glm.EZ)
				{
					return true;
				}
			}
			return false;
		}

		/// <summary>
		/// Out-of-range indices give the placeholder, whereas KA gives null when no EZ matches.
		/// </summary>
		public static GLM ZA(int V)
		{
			if (V < 0)
			{
				return PQM.emptyReturn;
			}
			if (V >= PQM.returns.Count)
			{
				return PQM.emptyReturn;
			}
			return PQM.returns[V];
		}

		public static GLM KA(int V)
		{
			foreach (GLM glm in PQM.returns)
			{
				if (glm.EZ == V)
				{
					return glm;
				}
			}
			return null;
		}

		/// <summary>
		/// Returns -1 when no entry has that EZ. Otherwise it activates the entry, raises JZ
		/// through FK, calls the entry's PA, and returns its slot.
		/// </summary>
		public static int AA(int V)
		{
			GLM glm = PQM.KA(V);
			if (glm == null)
			{
				return -1;
			}
			PQM.PK = glm;
			PQM.FK(glm);
			glm.PA();
			return glm.RZ;
		}

		/// <summary>
		/// Unlike ZA, the index is not range-checked, and PA is not called.
		/// </summary>
		public static int FA(int V)
		{
			GLM glm = PQM.returns[V];
			PQM.PK = glm;
			PQM.FK(glm);
			return glm.RZ;
		}

		public static int XA(UQM V, KQM Z)
		{
			GLM glm = new GLM(V, Z);
			// Reuses the first freed slot, found by reference to the placeholder, before
			// appending. For example slots [a, empty, b] put the new object at 1.
			for (int i = 0; i < PQM.returns.Count; i++)
			{
				if (PQM.returns[i] == PQM.emptyReturn)
				{
					PQM.returns[i] = glm;
					glm.RZ = i;
					return glm.RZ;
				}
			}
			PQM.returns.Add(glm);
			glm.RZ = PQM.returns.IndexOf(glm);
			return glm.RZ;
		}

		public static FE GA(GLM V, int Z)
		{
			string text = V.QF(YNM.K(1020), YNM.K(8465)).ToString();
			FE wke = null;
			// WM stays true while the form object is chosen and set up, and is cleared only after
			// WOZ has run.
			V.WM = true;
			if (text == YNM.K(473269))
			{
				wke = new XKM(V, Z);
			}
			else if (text == YNM.K(473284))
			{
				wke = new RZM(V, Z);
			}
			else if (text == YNM.K(473299) || text == YNM.K(473332))
			{
				wke = new VKM(V, Z);
			}
			else if (text == YNM.K(473373) || text == YNM.K(473424))
			{
				wke = new AKM(V, Z);
			}
			else if (text == YNM.K(473471) || text == YNM.K(473512))
			{
				wke = new GKM(V, Z);
			}
			else if (text == YNM.K(473553) || text == YNM.K(473576))
			{
				wke = new MKM(V, Z);
			}
			else if (text == YNM.K(473605) || text == YNM.K(473632))
			{
				wke = new KKM(V, Z);
			}
			else if (text == YNM.K(473667))
			{
				wke = new ENZ(V, Z, true);
			}
			else if (text == YNM.K(473676))
			{
				wke = new ZKM(V, Z);
			}
			else if (text == YNM.K(473693))
			{
				wke = new PGM(V, Z);
			}
			else if (text == YNM.K(473718) || text == YNM.K(473761))
			{
				wke = new FKM(V, Z);
			}
			else if (text == YNM.K(473812))
			{
				wke = new CGM(V, Z);
			}
			else if (text == YNM.K(473823))
			{
				wke = new UKM(V, Z);
			}
			else
			{
				// A type code not matched above is still accepted, as ENZ, when it starts and ends
				// with the two marker strings; any other code throws with the code in the message.
				if (!text.StartsWith(YNM.K(473838)) || !text.EndsWith(YNM.K(473843)))
				{
					throw new Exception(YNM.K(473850) + text + YNM.K(473895));
				}
				wke = new ENZ(V, Z, true);
			}
			// The T778List rows are rebuilt before the XU/GU calls and WOZ, so the form object is
			// set up from current dependant data.
			PQM.QA(V);
			V.XU(YNM.K(7238));
			V.GU();
			V.XU(YNM.K(9253));
			wke.WOZ(V);
			V.WM = false;
			V.XU(YNM.K(7238));
			return wke;
		}

		public static void QA()
		{
			GLM pk = PQM.PK;
			PQM.QA(pk);
			// When the active return's AA is set, the object in its XA is rebuilt as well.
			if (pk.AA)
			{
				PQM.QA(pk.XA);
			}
		}

		/// <summary>
		/// Sums U over the DependExp rows whose A equals Z, skipping rows where E() or AZ() is
		/// true. As a side effect it writes N = U - Q into each matching row, floored at 0. For
		/// example U=500, Q=200 gives N=300, and U=100, Q=150 gives N=0. K true returns the sum of
		/// N, otherwise the sum of U.
		/// </summary>
		public static double NA(GLM V, string Z, bool K)
		{
			double num = 0.0;
			double num2 = 0.0;
			foreach (object obj in ((IEnumerable)V.DM.DependExp.Rows))
			{
				DataRow dataRow = (DataRow)obj;
				if (dataRow is ZenleRex.TaxEngine.TaxDataRep.NQA nqa && !nqa.E() && !nqa.AZ() && Z.Equals(nqa.A))
				{
					num += nqa.U;
					nqa.N = nqa.U - nqa.Q;
					if (nqa.N < 0.0)
					{
						nqa.N = 0.0;
					}
					num2 += nqa.N;
				}
			}
			if (K)
			{
				return num2;
			}
			return num;
		}

		public static void QA(GLM V)
		{
			// Grows T778List to at least one row per dependant. Every row is then reset before
			// refilling, so rows not reused below keep only Z set.
			int num = V.DM.T778List.Rows.Count;
			while (num < V.DM.Dependant.Rows.Count)
			{
				DataRow dataRow = V.DM.T778List.NewRow();
				V.DM.T778List.M(dataRow as ZenleRex.TaxEngine.TaxDataRep.LTA);
				num++;
			}
			foreach (object obj in ((IEnumerable)V.DM.T778List.Rows))
			{
				DataRow dataRow2 = (DataRow)obj;
				if (dataRow2 is ZenleRex.TaxEngine.TaxDataRep.LTA lta)
				{
					lta.Z = V.EZ;
					lta.K = 0;
					lta.A = "";
					lta.U = "";
					lta.M = "";
					lta.Q = "";
					lta.L = 0.0;
					lta.N = 0.0;
				}
			}
			int num2 = 0;
			bool flag = V.BA.Equals(YNM.K(1412));
			foreach (object obj2 in ((IEnumerable)V.DM.Dependant.Rows))
			{
				DataRow dataRow3 = (DataRow)obj2;
				ZenleRex.TaxEngine.TaxDataRep.LQA lqa = dataRow3 as ZenleRex.TaxEngine.TaxDataRep.LQA;
				if (dataRow3 != null && !lqa.JK() && !lqa.WK())
				{
					string text = lqa.M;
					double num3 = 0.0;
					if (flag)
					{
						num3 = PQM.NA(V, lqa.U, true);
					}
					if (text.Length != 0)
					{
						bool flag2 = false;
						// Age is a fixed year minus the first four characters of M, so M must
						// start with a four-digit number or Convert.ToInt32 throws.
						int num4 = 2022 - Convert.ToInt32(text.Substring(0, 4));
						// There are three qualifying cases. When D equals the first key and KA()
						// is false, any age of zero or more qualifies subject to the O/GA test.
						// Otherwise age 6 or under always qualifies. Otherwise ages 7 to 16, or up
						// to 17 with the second D key, qualify subject to the same O/GA test.
						if (num4 >= 0 && !lqa.KA() && lqa.D.Equals(YNM.K(598)))
						{
							flag2 = lqa.GA() || !(lqa.O.Equals(YNM.K(19685)) || lqa.O.Equals(YNM.K(19707)) || lqa.O.Equals(YNM.K(19880)) || lqa.O.Equals(YNM.K(19903)) || lqa.O.Equals(YNM.K(19698)) || lqa.O.Equals(YNM.K(19720)) || lqa.O.Equals(YNM.K(19859)) || lqa.O.Equals(YNM.K(19926)));
						}
						else if (num4 <= 6)
						{
							flag2 = true;
						}
						else if ((num4 <= 16 && num4 > 6) || (num4 <= 17 && !lqa.KA() && lqa.D.Equals(YNM.K(595))))
						{
							flag2 = lqa.GA() || !(lqa.O.Equals(YNM.K(19685)) || lqa.O.Equals(YNM.K(19707)) || lqa.O.Equals(YNM.K(19880)) || lqa.O.Equals(YNM.K(19903)) || lqa.O.Equals(YNM.K(19698)) || lqa.O.Equals(YNM.K(19720)) || lqa.O.Equals(YNM.K(19859)) || lqa.O.Equals(YNM.K(19926)));
						}
						if (flag2)
						{
							string text2 = "";
							if (!lqa.TK())
							{
								text2 += lqa.Q;
								text2 += YNM.K(280);
							}
							if (!lqa.WK())
							{
								text2 += lqa.U;
							}
							// Qualifying dependants fill list rows in order, so row k holds the
							// k-th qualifying dependant. When the list has no row at num2, the
							// values go through V.BU instead.
							if (V.DM.T778List.Rows.Count <= num2)
							{
								V.BU(YNM.K(27637), YNM.K(15898), num2, lqa.A);
								if (!lqa.JK())
								{
									V.BU(YNM.K(27637), YNM.K(7404), num2, lqa.M);
								}
								// The description and amount fields are filled only when the net
								// expense from NA exceeds 0.001; otherwise they are blanked.
								if (num3 > 0.001)
								{
									V.BU(YNM.K(27637), YNM.K(27654), num2, text2);
									if (!lqa.GA())
									{
										V.BU(YNM.K(27637), YNM.K(27669), num2, lqa.O);
									}
									if (!lqa.UM())
									{
										V.BU(YNM.K(27637), YNM.K(473932), num2, lqa.UZ);
									}
									if (!lqa.QM())
									{
										V.BU(YNM.K(27637), YNM.K(473939), num2, lqa.XZ);
									}
								}
								else
								{
									V.BU(YNM.K(27637), YNM.K(27654), num2, "");
									V.BU(YNM.K(27637), YNM.K(27669), num2, "");
									V.BU(YNM.K(27637), YNM.K(473932), num2, 0.0);
									V.BU(YNM.K(27637), YNM.K(473939), num2, 0.0);
								}
							}
							else
							{
								ZenleRex.TaxEngine.TaxDataRep.LTA lta = V.DM.T778List.Rows[num2] as ZenleRex.TaxEngine.TaxDataRep.LTA;
								lta.K = num2;
								lta.A = lqa.A;
								if (!lqa.JK())
								{
									lta.U = lqa.M;
								}
								if (num3 > 0.001)
								{
									lta.M = text2;
									if (!lqa.GA())
									{
										lta.Q = lqa.O;
									}
									if (!lqa.UM())
									{
										lta.L = lqa.UZ;
									}
									if (!lqa.QM())
									{
										lta.N = lqa.XZ;
									}
								}
								else
								{
									lta.M = "";
									lta.Q = "";
									lta.L = (lta.N = 0.0);
								}
							}
							num2++;
						}
					}
				}
			}
		}

		/// <summary>
		/// Slot index equals each object's RZ; freed slots hold emptyReturn rather than being
		/// removed.
		/// </summary>
		private static List<GLM> returns = new List<GLM>();

		private static GLM activeReturn = null;

		private static GLM emptyReturn = GLM.HZ();

		private static StringCollection recentEntries = null;

		private static StringCollection previousYearEntries = null;

		public static string U = "";

		public static QQM Q = null;

		private static XQM wzSetting = XQM.V;

		public static int N = -16776961;

		public static int B = -13146881;

		public static int W = -16777216;

		public static int D = -8206081;

		public static int T = -8355712;

		private static bool dzFlag = false;

		/// <summary>
		/// Read and written through AK.
		/// </summary>
		public static int P = 3;

		/// <summary>
		/// Last number handed out by KK, or 0 right after KK is set.
		/// </summary>
		public static int C = 1;

		private static int nextSequence = 1;

		/// <summary>
		/// Twenty entries, read by MK at value minus 16, so they cover the values 16 to 35.
		/// </summary>
		private static string[] highDigitCodes = new string[]
		{
			YNM.K(522),
			YNM.K(27972),
			YNM.K(8976),
			YNM.K(27975),
			YNM.K(462383),
			YNM.K(462386),
			YNM.K(461543),
			YNM.K(3688),
			YNM.K(25619),
			YNM.K(462389),
			YNM.K(27966),
			YNM.K(462392),
			YNM.K(8880),
			YNM.K(9563),
			YNM.K(27969),
			YNM.K(462395),
			YNM.K(462398),
			YNM.K(462401),
			YNM.K(1102),
			YNM.K(462404)
		};

		private static int sameSecondCount = 0;

		private static DateTime lastTimestamp = DateTime.Now;

		/// <summary>
		/// Chooses whether BK raises MZ (false) or UZ (true).
		/// </summary>
		public static bool AZ = false;

		public static bool BZ = false;

		public delegate void NQM(object sender, string toForm);

		/// <summary>
		/// JQM and BQM have the same shape, so both BK overloads can pass one message and severity
		/// to either event.
		/// </summary>
		public delegate void JQM(object sender, string Msg, LZM sev);

		public delegate void BQM(object sender, string Msg, LZM sev);

		public delegate void WQM(object sender);

		public delegate void DQM(object sender);

		public delegate void TQM(object sender);

		public delegate void IQM(object sender);

		public delegate void YQM(object sender, string filename);

		public delegate void OQM(object sender);
	}
}
