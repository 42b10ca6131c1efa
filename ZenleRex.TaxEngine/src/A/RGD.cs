/*
 * Keeps the process-wide state of the tax engine. This covers a list of ZGD sessions and the
 * current one, the recent-files list kept in ApplicationStorage, and events that raise
 * notifications. A closed session's slot is overwritten with a shared placeholder rather than
 * removed, so each session's EB keeps matching its list position and DC can reuse freed slots. EC
 * picks the form object for a session from a lazily built type table and prepares it. FC and GC
 * rebuild a session's dependents table from its person rows.
 */
using System;
using System.Collections.Generic;
using SeriousBit;
using ZenleRex.TaxEngine;
using System.Data;
using System.Collections.Specialized;

namespace A
{
	public static class RGD
	{
		public delegate void IGD(object sender, string toForm);

		public delegate void JGD(object sender, string Msg, NPC sev);

		public delegate void KGD(object sender, string Msg, NPC sev);

		public delegate void LGD(object sender);

		public delegate void MGD(object sender);

		public delegate void NGD(object sender);

		public delegate void OGD(object sender);

		public delegate void PGD(object sender, string filename);

		public delegate void QGD(object sender);

		/// <summary>
		/// Slot index equals each session's EB. Closed slots hold emptySession instead of being
		/// removed, so the indexes stay stable.
		/// </summary>
		private static List<ZGD> sessions;

		/// <summary>
		/// When this is null, TB returns emptySession, so readers of TB never get null. NB and OB
		/// pass this field itself, which can be null, as the sender.
		/// </summary>
		private static ZGD current;

		private static ZGD emptySession;

		/// <summary>
		/// Null until first use. PB fills it from storage and QB creates it empty, so whichever
		/// runs first decides its contents.
		/// </summary>
		private static StringCollection recentFiles;

		/// <summary>
		/// V, W, AB and GB throw when this is null. CB and DB return GGD.A instead.
		/// </summary>
		public static HGD E;

		public static FGD F;

		private static bool flagU;

		public static int H;

		public static int I;

		private static int nextId;

		public static bool L;

		public static bool U
		{
			get
			{
				return RGD.flagU;
			}
			set
			{
				RGD.flagU = value;
			}
		}

		public static string V
		{
			get
			{
				if (RGD.E == null)
				{
					throw new Exception(BID.B(1131065));
				}
				return RGD.E.D;
			}
		}

		public static string W
		{
			get
			{
				if (RGD.E == null)
				{
					throw new Exception(BID.B(1131065));
				}
				return RGD.E.E;
			}
		}

		/// <summary>
		/// True only for a five-character V made of a letter followed by four digits. For example,
		/// "A1234" gives true and "AB123" gives false. This throws when E is null, because V does.
		/// </summary>
		public static bool X
		{
			get
			{
				string code = RGD.V;
				if (string.IsNullOrEmpty(code) || code.Length != 5)
				{
					return false;
				}
				char[] chars = code.ToCharArray();
				if (!char.IsLetter(chars[0]))
				{
					return false;
				}
				for (int i = 1; i < chars.Length; i++)
				{
					if (!char.IsDigit(chars[i]))
					{
						return false;
					}
				}
				return true;
			}
		}

		public static string Y
		{
			get
			{
				return RGD.V;
			}
		}

		public static string Z
		{
			get
			{
				return RGD.W;
			}
		}

		public static string AB
		{
			get
			{
				if (RGD.E == null)
				{
					throw new Exception(BID.B(1131065));
				}
				return RGD.E.F;
			}
		}

		public static bool BB
		{
			get
			{
				return RGD.E == null;
			}
		}

		public static GGD CB
		{
			get
			{
				if (RGD.E == null)
				{
					return GGD.A;
				}
				return RGD.E.P;
			}
		}

		/// <summary>
		/// Same as CB, except that GGD.C is reported as GGD.B.
		/// </summary>
		public static GGD DB
		{
			get
			{
				if (RGD.E == null)
				{
					return GGD.A;
				}
				if (RGD.E.P == GGD.C)
				{
					return GGD.B;
				}
				return RGD.E.P;
			}
		}

		public static int EB
		{
			get
			{
				RGD.I = RGD.nextId;
				return RGD.nextId++;
			}
			set
			{
				RGD.I = 0;
				RGD.nextId = value;
			}
		}

		public static int FB
		{
			get
			{
				return RGD.H;
			}
			set
			{
				RGD.H = value;
			}
		}

		public static int GB
		{
			get
			{
				if (RGD.E == null)
				{
					throw new Exception(BID.B(1131065));
				}
				return RGD.E.L;
			}
		}

		public static event RGD.IGD K;

		public static event RGD.JGD M;

		public static event RGD.KGD N;

		public static event RGD.LGD O;

		public static event RGD.MGD P;

		public static event RGD.NGD Q;

		public static event RGD.OGD R;

		public static event RGD.PGD S;

		public static event RGD.QGD T;

		public static void HB(object A)
		{
			if (RGD.T != null)
			{
				RGD.T(A);
			}
		}

		public static void IB(object A, string B)
		{
			if (RGD.S != null)
			{
				RGD.S(A, B);
			}
		}

		public static void JB(object A)
		{
			if (RGD.P != null)
			{
				RGD.P(A);
			}
		}

		public static void KB(object A)
		{
			if (RGD.Q != null)
			{
				RGD.Q(A);
			}
		}

		public static void LB(object A)
		{
			if (RGD.R != null)
			{
				RGD.R(A);
			}
		}

		public static void MB(object A, string B)
		{
			if (RGD.K != null)
			{
				RGD.K(A, B);
			}
		}

		/// <summary>
		/// L selects the channel: when L is false, only M is raised; when L is true, only N is
		/// raised. If the selected event has no handler, nothing happens. The text comes from
		/// QPC.H.
		/// </summary>
		public static void NB(NPC A, OPC B)
		{
			string text = QPC.H(B);
			if (RGD.M != null && !RGD.L)
			{
				RGD.M(RGD.current, text, A);
			}
			else
			{
				if (RGD.L && RGD.N != null)
				{
					RGD.N(RGD.current, text, A);
				}
			}
		}

		public static void NB(string A, NPC B)
		{
			if (RGD.M != null && !RGD.L)
			{
				RGD.M(RGD.current, A, B);
			}
			else
			{
				if (RGD.L && RGD.N != null)
				{
					RGD.N(RGD.current, A, B);
				}
			}
		}

		/// <summary>
		/// The string argument is not used; O receives only the current session.
		/// </summary>
		public static void OB(string A)
		{
			if (RGD.O != null)
			{
				RGD.O(RGD.current);
			}
		}

		public static StringCollection PB
		{
			get
			{
				StringCollection result;
				if (RGD.recentFiles != null)
				{
					result = RGD.recentFiles;
				}
				else
				{
					RGD.recentFiles = new StringCollection();
					// Reads slots 1 to 4. A slot is skipped when its name or its path is empty or
					// missing. The two parts are joined with the same separator that RB splits on.
					for (int i = 1; i < 5; i++)
					{
						string entryName = ApplicationStorage.N(BID.B(1131110), BID.B(3192) + Convert.ToString(i));
						string entryPath = ApplicationStorage.N(BID.B(1131110), BID.B(1131125) + Convert.ToString(i));
						if (entryName != null && entryName.Length != 0 && entryPath != null)
						{
							if (entryPath.Length != 0)
							{
								RGD.recentFiles.Add(entryName + BID.B(1131134) + entryPath);
							}
						}
					}
					result = RGD.recentFiles;
				}
				return result;
			}
		}

		public static StringCollection QB
		{
			get
			{
				StringCollection result;
				if (RGD.recentFiles != null)
				{
					result = RGD.recentFiles;
				}
				else
				{
					RGD.recentFiles = new StringCollection();
					result = RGD.recentFiles;
				}
				return result;
			}
		}

		/// <summary>
		/// Writes back at most the first four entries to keys 1 to 4. The path starts one character
		/// after the first separator. Any exception ends the loop silently, and entries already
		/// written stay written.
		/// </summary>
		public static void RB()
		{
			StringCollection files = RGD.PB;
			if (files.Count != 0)
			{
				try
				{
					for (int i = 0; i < 4 && i < files.Count; i++)
					{
						string entry = files[i];
						string entryName = entry.Substring(0, entry.IndexOf(BID.B(1131134)));
						string entryPath = entry.Substring(entry.IndexOf(BID.B(1131134)) + 1);
						ApplicationStorage.O(BID.B(1131110), BID.B(3192) + Convert.ToString(i + 1), entryName);
						ApplicationStorage.O(BID.B(1131110), BID.B(1131125) + Convert.ToString(i + 1), entryPath);
					}
				}
				catch (Exception)
				{
				}
			}
		}

		/// <summary>
		/// The new session is appended and its EB becomes its list position. It becomes current
		/// only when A is true.
		/// </summary>
		public static ZGD SB(bool A)
		{
			ZGD session = new ZGD(false);
			RGD.sessions.Add(session);
			session.EB = RGD.sessions.IndexOf(session);
			if (A)
			{
				RGD.current = session;
			}
			return session;
		}

		public static ZGD TB
		{
			get
			{
				if (RGD.current != null)
				{
					return RGD.current;
				}
				return RGD.emptySession;
			}
			set
			{
				RGD.current = value;
			}
		}

		internal static int UB(ZGD A)
		{
			RGD.sessions.Add(A);
			A.EB = RGD.sessions.IndexOf(A);
			return A.EB;
		}

		/// <summary>
		/// Only the first session whose DB equals A is handled. Its slot is replaced with the
		/// placeholder if EB is not negative, and the search stops even when EB is negative.
		/// </summary>
		public static void VB(int A)
		{
			foreach (ZGD session in RGD.sessions)
			{
				if (session.DB == A)
				{
					if (session.EB >= 0)
					{
						RGD.sessions[session.EB] = RGD.emptySession;
					}
					return;
				}
			}
		}

		/// <summary>
		/// An index at or past Count is ignored. A negative index throws from the list indexer.
		/// </summary>
		public static void WB(int A)
		{
			if (A < RGD.sessions.Count)
			{
				RGD.sessions[A] = RGD.emptySession;
			}
		}

		public static int XB()
		{
			int count = 0;
			foreach (ZGD session in sessions)
			{
				if (session.DB != -1)
				{
					count++;
				}
			}
			return count;
		}

		public static bool YB(int A)
		{
			foreach (ZGD session in RGD.sessions)
			{
				if (A == session.DB)
				{
					return true;
				}
			}
			return false;
		}

		/// <summary>
		/// Out-of-range indexes return the placeholder instead of throwing, unlike CC.
		/// </summary>
		public static ZGD ZB(int A)
		{
			if (A < 0)
			{
				return RGD.emptySession;
			}
			if (A >= RGD.sessions.Count)
			{
				return RGD.emptySession;
			}
			return RGD.sessions[A];
		}

		/// <summary>
		/// Returns null when no session has DB equal to A, unlike ZB, which returns the
		/// placeholder.
		/// </summary>
		public static ZGD AC(int A)
		{
			foreach (ZGD session in RGD.sessions)
			{
				if (session.DB == A)
				{
					return session;
				}
			}
			return null;
		}

		/// <summary>
		/// Makes the matching session current, raises T through HB and calls TC on the session. It
		/// returns the session's slot, or -1 when none matches.
		/// </summary>
		public static int BC(int A)
		{
			ZGD session = RGD.AC(A);
			int result;
			if (session == null)
			{
				result = -1;
			}
			else
			{
				RGD.TB = session;
				RGD.HB(session);
				session.TC();
				result = session.EB;
			}
			return result;
		}

		/// <summary>
		/// Indexes the list directly, so an out-of-range A throws. Unlike BC, this does not call
		/// TC.
		/// </summary>
		public static int CC(int A)
		{
			ZGD session = RGD.sessions[A];
			RGD.TB = session;
			RGD.HB(session);
			return session.EB;
		}

		/// <summary>
		/// The first placeholder slot, matched by reference, is reused. For example, with slots
		/// [s0, empty, s2] the new session takes slot 1 and returns 1. With no placeholder, the
		/// session is appended.
		/// </summary>
		public static int DC(ZFD A, CGD B)
		{
			ZGD session = new ZGD(A, B);
			int i = 0;
			while (i < RGD.sessions.Count)
			{
				if (!object.ReferenceEquals(RGD.sessions[i], RGD.emptySession))
				{
					i++;
				}
				else
				{
					RGD.sessions[i] = session;
					session.EB = i;
					return session.EB;
				}
			}
			RGD.sessions.Add(session);
			session.EB = RGD.sessions.IndexOf(session);
			return session.EB;
		}

		/// <summary>
		/// Form-type strings map to indexes in a 19-entry table built once and shared through
		/// ZHD.Z. Several indexes map to the same class. An unknown type throws with the type in
		/// the message. JD stays true from the start until WAB has run on the new object.
		/// </summary>
		public static UPC EC(ZGD A, int B)
		{
			string formType = A.UE(BID.B(1881), BID.B(47086)).ToString();
			UPC result = null;
			A.JD = true;
			if (formType != null)
			{
				if (ZHD.Z == null)
				{
					Dictionary<string, int> formTypes = new Dictionary<string, int>(19);
					formTypes.Add(BID.B(1131137), 0);
					formTypes.Add(BID.B(1131152), 1);
					formTypes.Add(BID.B(1131167), 2);
					formTypes.Add(BID.B(1131200), 3);
					formTypes.Add(BID.B(1131241), 4);
					formTypes.Add(BID.B(1131292), 5);
					formTypes.Add(BID.B(1131339), 6);
					formTypes.Add(BID.B(1131380), 7);
					formTypes.Add(BID.B(1131423), 8);
					formTypes.Add(BID.B(1131446), 9);
					formTypes.Add(BID.B(1131477), 10);
					formTypes.Add(BID.B(1131504), 11);
					formTypes.Add(BID.B(1131539), 12);
					formTypes.Add(BID.B(1131552), 13);
					formTypes.Add(BID.B(1131569), 14);
					formTypes.Add(BID.B(1131594), 15);
					formTypes.Add(BID.B(1131637), 16);
					formTypes.Add(BID.B(1131688), 17);
					formTypes.Add(BID.B(1131699), 18);
					ZHD.Z = formTypes;
				}

				int index;
				if (ZHD.Z.TryGetValue(formType, out index))
				{
					switch (index)
					{
					case 0:
						result = new KQC(A, B);
						break;
					case 1:
						result = new CQC(A, B);
						break;
					case 2:
					case 3:
						result = new DQC(A, B);
						break;
					case 4:
					case 5:
						result = new GQC(A, B);
						break;
					case 6:
					case 7:
						result = new LQC(A, B);
						break;
					case 8:
					case 9:
						result = new HQC(A, B);
						break;
					case 10:
					case 11:
						result = new FQC(A, B);
						break;
					case 12:
						result = new ZPC(A, B, true);
						break;
					case 13:
						result = new EQC(A, B);
						break;
					case 14:
						result = new XFD(A, B);
						break;
					case 15:
					case 16:
						result = new JQC(A, B);
						break;
					case 17:
						result = new YFD(A, B);
						break;
					case 18:
						result = new IQC(A, B);
						break;
					}
				}
			}
			if (result == null)
			{
				throw new Exception(BID.B(1131714) + formType + BID.B(1131759));
			}
			// The dependents table is rebuilt, and XD and YD run, before WAB receives the session.
			RGD.FC(A);
			A.XD(BID.B(1860));
			A.YD();
			A.XD(BID.B(607));
			result.WAB(A);
			A.JD = false;
			A.XD(BID.B(1860));
			return result;
		}

		/// <summary>
		/// Rebuilds the dependents of the current session, and also of IC when GC is true.
		/// </summary>
		public static void FC()
		{
			ZGD session = RGD.TB;
			RGD.FC(session);
			if (session.GC)
			{
				RGD.FC(session.IC);
			}
		}

		/// <summary>
		/// Looks only at CZ rows that fail both P and T and whose D equals B. For each such row, H
		/// is set to F minus G, floored at 0. The method returns the sum of H when C is true and
		/// the sum of F otherwise. For example, rows with F 100, G 30 and F 20, G 50 give H values
		/// of 70 and 0, returning 70 when C is true and 120 when it is false.
		/// </summary>
		public static double GC(ZGD A, string B, bool C)
		{
			double total = 0.0;
			double remaining = 0.0;
			bool flag = A.NC.Equals(BID.B(1043921));
			foreach (DataRow dataRow in A.KD.PD.Rows)
			{
				TaxDataRep.CZ item = dataRow as TaxDataRep.CZ;
				if (item != null)
				{
					if (!item.P() && !item.T())
					{
						if (B.Equals(item.D))
						{
							total += item.F;
							item.H = item.F - item.G;
							if (item.H < 0.0)
							{
								item.H = 0.0;
							}
							remaining += item.H;
						}
					}
				}
			}
			double result;
			if (C)
			{
				result = remaining;
			}
			else
			{
				result = total;
			}
			return result;
		}

		/// <summary>
		/// First blanks D and F on every UQ row whose M is false. It then writes each qualifying
		/// person from HP into UQ in order: existing rows are overwritten, and rows past the end
		/// are added through AE. UQ rows beyond the last included person keep only what the
		/// blanking left.
		/// </summary>
		public static void FC(ZGD A)
		{
			foreach (DataRow dataRow in A.KD.UQ.Rows)
			{
				TaxDataRep.KDB item = dataRow as TaxDataRep.KDB;
				if (dataRow != null)
				{
					if (!item.M())
					{
						item.D = "";
						item.F = "";
					}
				}
			}
			int index = 0;
			bool checkAmounts = A.NC.Equals(BID.B(1043921));
			foreach (DataRow dataRow2 in A.KD.HP.Rows)
			{
				TaxDataRep.BZ person = dataRow2 as TaxDataRep.BZ;
				if (dataRow2 != null)
				{
					if (!person.XB() && !person.ZB())
					{
						string birthDate = person.E;
						double amount = 0.0;
						if (checkAmounts)
						{
							// The amount is computed only when NC equals the chosen value and
							// stays 0 otherwise. As a result, the name, N and X are added to new
							// rows only in that case.
							amount = RGD.GC(A, person.F, true);
						}
						if (birthDate.Length != 0)
						{
							// Age is ZGD.B minus the number parsed from the first four characters
							// of E. For example, a year five less than ZGD.B gives 5, which passes
							// the age-6 branch.
							int age = ZGD.B - Convert.ToInt32(birthDate.Substring(0, 4));
							bool include = false;
							if (age <= ZGD.B && !person.LC() && person.L.Equals(BID.B(1043450)))
							{
								include = true;
							}
							else if (age <= 6)
							{
								include = true;
							}
							else
							{
								// From 7 to 16, or at 17 with LC false and the matching L, a
								// person is included only when PC is true or N is none of the
								// eight listed values.
								if (age > 6 && age <= 16 || (age <= 17 && !person.LC() && person.L.Equals(BID.B(1043441))))
								{
									if (person.PC() || !(person.N.Equals(BID.B(1051791)) || person.N.Equals(BID.B(1051813)) || person.N.Equals(BID.B(1051986)) || person.N.Equals(BID.B(1052009)) || person.N.Equals(BID.B(1051804)) || person.N.Equals(BID.B(1051826)) || person.N.Equals(BID.B(1051965)) || person.N.Equals(BID.B(1052032))))
									{
										include = true;
									}
								}
							}
							if (include)
							{
								string name = "";
								if (!person.BC())
								{
									name += person.G;
									name += BID.B(1043568);
								}
								if (!person.ZB())
								{
									name += person.F;
								}
								// Existing rows are filled without the amount check, while new
								// rows get the name, N and X only when the amount exceeds 0.001.
								if (A.KD.UQ.Rows.Count <= index)
								{
									A.AE(BID.B(1676), BID.B(3865), index, person.D);
									if (!person.XB())
									{
										A.AE(BID.B(1676), BID.B(3876), index, person.E);
									}
									if (amount > 0.001)
									{
										A.AE(BID.B(1676), BID.B(40480), index, name);
										if (!person.PC())
										{
											A.AE(BID.B(1676), BID.B(40495), index, person.N);
										}
										if (!person.JD())
										{
											A.AE(BID.B(1676), BID.B(40502), index, person.X);
										}
									}
								}
								else
								{
									TaxDataRep.KDB entry = A.KD.UQ.Rows[index] as TaxDataRep.KDB;
									entry.D = person.D;
									entry.E = name;
									if (!person.XB())
									{
										entry.F = person.E;
									}
									if (!person.PC())
									{
										entry.G = person.N;
									}
									if (!person.JD())
									{
										entry.H = person.X;
									}
								}
								// Counts only included persons, so it is also the next UQ row to
								// fill.
								index++;
							}
						}
					}
				}
			}
		}

		/// <summary>
		/// H starts at 3 and the id counter starts at 1.
		/// </summary>
		static RGD()
		{
			RGD.sessions = new List<ZGD>();
			RGD.current = null;
			RGD.emptySession = ZGD.CB();
			RGD.recentFiles = null;
			RGD.E = null;
			RGD.F = FGD.A;
			RGD.flagU = false;
			RGD.H = 3;
			RGD.I = 1;
			RGD.nextId = 1;
			RGD.L = false;
		}
	}

}
