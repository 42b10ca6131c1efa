/*
 * Keeps one static, process-wide table that maps MXA keys to a main text and an alternate text,
 * plus an optional main and alternate title, and returns one member of each pair according to a
 * shared flag. The table starts empty. The first lookup through N or Z sees a zero count and calls
 * M, which calls C to append every row. After that, each lookup scans the rows in insertion order
 * and returns the first row whose key matches. The flag behind U is read on every lookup, so
 * changing it switches all later results without rebuilding anything. W, V and Q feed N's text to
 * string.Format as the format string, D forwards to N, and O shortens a number's string form to
 * two characters after a separator.
 */
using System;
using System.Collections;

namespace A 
{
	/// <summary>
	/// Every member is static and the public constructor sets nothing, so all instances and all
	/// callers share one table and one flag.
	/// </summary>
	public class OXA
	{
		/// <summary>
		/// One table row: a key with its main and alternate text and its main and alternate title;
		/// no shown code writes these fields after construction.
		/// </summary>
		private class Entry
		{
			/// <summary>
			/// Returned by N in place of Text while the flag is on.
			/// </summary>
			public string AlternateText;

			public string Text;

			/// <summary>
			/// Returned by Z in place of Title while the flag is on; empty for rows built by the
			/// three-argument constructor.
			/// </summary>
			public string AlternateTitle;

			public string Title;

			/// <summary>
			/// Compared with == during lookups; nothing enforces uniqueness, so when a key appears
			/// twice the earlier row wins and the later one is never returned.
			/// </summary>
			public MXA Key;

			/// <summary>
			/// Used for rows without titles. Both titles become the empty string rather than null,
			/// so Z gives "" for such a key, the same result it gives for a key with no row at all.
			/// </summary>
			public Entry(MXA key, string text, string alternateText)
			{
				this.AlternateText = alternateText;
				this.Text = text;
				this.AlternateTitle = "";
				this.Title = "";
				this.Key = key;
			}

			/// <summary>
			/// Used only through the five-argument Add, which the shown code calls for eight keys;
			/// all four strings are stored exactly as passed.
			/// </summary>
			public Entry(MXA key, string text, string alternateText, string title, string alternateTitle)
			{
				this.AlternateText = alternateText;
				this.Text = text;
				this.AlternateTitle = alternateTitle;
				this.Title = title;
				this.Key = key;
			}
		}

		/// <summary>
		/// Insertion-ordered list of Entry rows shared by every caller. It is empty until the first
		/// lookup fills it, and no shown code removes or replaces rows, so its order after C is
		/// fixed for the life of the process.
		/// </summary>
		private static ArrayList entries = new ArrayList();

		/// <summary>
		/// Selects the alternate strings for every later N and Z call; false by default, so the
		/// main text and title are returned until U is set.
		/// </summary>
		private static bool useAlternate = false;

		public OXA()
		{
		}

		/// <summary>
		/// Appends without looking for an existing row with the same key, so a repeated key is
		/// shadowed by whichever row was appended first.
		/// </summary>
		private static void Add(MXA key, string text, string alternateText)
		{
			OXA.Entry entry = new OXA.Entry(key, text, alternateText);
			OXA.entries.Add(entry);
		}

		private static void Add(MXA key, string text, string alternateText, string title, string alternateTitle)
		{
			OXA.Entry entry = new OXA.Entry(key, text, alternateText, title, alternateTitle);
			OXA.entries.Add(entry);
		}

		/// <summary>
		/// Fills the table unconditionally. If the list already holds rows, a second full set is
		/// appended after them; lookups stop at the first match, so those copies are never
		/// returned.
		/// </summary>
		public static void M()
		{
			OXA.C();
		}

		/// <summary>
		/// Each row already holds both variants, so setting this neither rebuilds nor reorders the
		/// table; the next N or Z call just reads the other field. It can be set before the first
		/// lookup because the fill does not depend on it.
		/// </summary>
		public static bool U
		{
			get
			{ 
				return OXA.useAlternate;
			}
			set
			{
				OXA.useAlternate = value;
			}
		}

		/// <summary>
		/// Truncates rather than rounds: only the first two characters after the first occurrence
		/// of the QEA.K(2180) string are kept, and anything after them is dropped.
		/// </summary>
		public static string O(double value)
		{
			// Convert.ToString(double) formats with the current culture, so the cut below happens
			// only when that culture's output contains the searched string.
			string str = Convert.ToString(value);
			// String IndexOf gives -1 when the string is absent, as for a whole number printed
			// without any separator; the condition below then fails and the text is returned
			// whole.
			int separator = str.IndexOf(QEA.K(2180));
			// The 3 is one position for the separator plus two for the kept characters. For "12" +
			// sep + "3456" the separator is at 2; 2 + 3 = 5 is less than the length 7, so
			// Substring(0, 5) gives "12" + sep + "34". For "12" + sep + "34", 5 equals the length
			// and nothing is cut.
			if (separator >= 0 && separator + 3 < str.Length)
			{
				// Keeps positions 0 through separator + 2: everything before the separator, the
				// separator itself, and two characters after it.
				return str.Substring(0, separator + 3);
			}
			// Reached when the separator is missing or when at most two characters follow it.
			return str;
		}

		/// <summary>
		/// Returns the title for the key or "". Rows added without titles also give "", so an empty
		/// result does not tell a missing key apart from an untitled one.
		/// </summary>
		public static string Z(MXA key)
		{
			// Lazy fill: whichever lookup runs first builds the whole table, so callers need no
			// separate setup call before Z or N.
			if (OXA.entries.Count == 0)
			{
				OXA.M();
			}
			// Linear scan in insertion order that returns on the first match, so the cost grows
			// with how late in C the key was appended, and an unknown key costs a walk over every
			// row.
			IEnumerator enumerator = OXA.entries.GetEnumerator();
			while (enumerator.MoveNext())
			{
				OXA.Entry current = enumerator.Current as OXA.Entry;
				// The as cast yields null for any item that is not an Entry, and the null check
				// then skips it instead of throwing.
				if (current != null && current.Key == key)
				{
					// Read on each call, so a change made through U applies to the very next
					// lookup.
					if (OXA.useAlternate)
					{
						return current.AlternateTitle;
					}
					return current.Title;
				}
			}
			return "";
		}

		/// <summary>
		/// Gives the same result as N for every key, including the fallback text for an unknown
		/// key.
		/// </summary>
		public static string D(MXA key)
		{
			return OXA.N(key);
		}

		/// <summary>
		/// Returns the main or alternate text of the first row with this key, chosen by the flag at
		/// call time; it fills the table on first use the same way Z does.
		/// </summary>
		public static string N(MXA key)
		{
			if (OXA.entries.Count == 0)
			{
				OXA.M();
			}
			IEnumerator enumerator = OXA.entries.GetEnumerator();
			while (enumerator.MoveNext())
			{
				OXA.Entry current = enumerator.Current as OXA.Entry;
				if (current != null)
				{
					if (current.Key == key)
					{
						if (OXA.useAlternate)
						{
							return current.AlternateText;
						}
						return current.Text;
					}
				}
			}
			// An unknown key gives QEA.K(32790) followed by the key's string form instead of an
			// exception. The key's name then shows up in the output, and because string
			// concatenation in C# yields a string even when an operand is null, this path never
			// returns null.
			return QEA.K(32790) + key;
		}

		/// <summary>
		/// The looked-up text acts as the format string. {0} becomes first, a placeholder with a
		/// higher index makes string.Format throw FormatException, and literal braces in the stored
		/// text must be doubled. A null first formats as an empty string.
		/// </summary>
		public static string W(MXA key, string first)
		{
			return string.Format(OXA.N(key), first);
		}

		/// <summary>
		/// Two-argument form: {0} takes first and {1} takes second, and a stored text that refers
		/// to {2} or above throws FormatException.
		/// </summary>
		public static string V(MXA key, string first, string second)
		{
			return string.Format(OXA.N(key), first, second);
		}

		/// <summary>
		/// Three-argument form, for texts that use placeholders {0} through {2}; the fallback text
		/// for an unknown key is passed through string.Format here as well.
		/// </summary>
		public static string Q(MXA key, string first, string second, string third)
		{
			return string.Format(OXA.N(key), first, second, third);
		}

		/// <summary>
		/// Appends every row in a fixed order. Each QEA.K call and each read of DFA.A or DFA.K is
		/// evaluated here, once, so the stored strings keep the values those members had when the
		/// table was first filled and do not follow later changes. Order matters only when a key
		/// repeats, because N and Z stop at the first row.
		/// </summary>
		public static void C()
		{
			// First row appended, so it is the cheapest key to look up.
			OXA.Add(MXA.P, QEA.K(32829), QEA.K(32858));
			// The main text places DFA.A between two strings and the alternate text ends with it;
			// both values are fixed when C runs.
			OXA.Add(MXA.K, QEA.K(32897) + DFA.A + QEA.K(33000), (QEA.K(33073) + DFA.A != null) ? QEA.K(33073) + DFA.A : "");
			// Same shape as the row above, with its own surrounding strings: DFA.A is inside the
			// main text and at the end of the alternate one.
			OXA.Add(MXA.A, QEA.K(33285) + DFA.A + QEA.K(33372), (QEA.K(33451) + DFA.A != null) ? QEA.K(33451) + DFA.A : "");
			OXA.Add(MXA.M, QEA.K(33655), QEA.K(34099));
			OXA.Add(MXA.U, QEA.K(34635), QEA.K(34879));
			OXA.Add(MXA.O, QEA.K(35185), QEA.K(35519));
			OXA.Add(MXA.Z, QEA.K(35853), QEA.K(35970));
			OXA.Add(MXA.D, QEA.K(36130), QEA.K(36231));
			OXA.Add(MXA.N, QEA.K(36439), QEA.K(36548));
			OXA.Add(MXA.W, QEA.K(36694), QEA.K(36858));
			OXA.Add(MXA.V, QEA.K(37052), QEA.K(37266));
			OXA.Add(MXA.Q, QEA.K(37554), QEA.K(37718));
			OXA.Add(MXA.C, QEA.K(37906), QEA.K(38070));
			OXA.Add(MXA.R, QEA.K(38256), QEA.K(38440));
			OXA.Add(MXA.S, QEA.K(38630), QEA.K(38802));
			OXA.Add(MXA.L, QEA.K(38978), QEA.K(39158));
			OXA.Add(MXA.B, QEA.K(39318), QEA.K(39500));
			OXA.Add(MXA.T, QEA.K(39686), QEA.K(39824));
			OXA.Add(MXA.XP, QEA.K(39956), QEA.K(40168));
			OXA.Add(MXA.PP, QEA.K(40408), QEA.K(40580));
			OXA.Add(MXA.KP, QEA.K(40758), QEA.K(40912));
			OXA.Add(MXA.AP, QEA.K(41076), QEA.K(41236));
			OXA.Add(MXA.MP, QEA.K(41430), QEA.K(41644));
			OXA.Add(MXA.UP, QEA.K(41904), QEA.K(42038));
			OXA.Add(MXA.WD, QEA.K(42198), QEA.K(42660));
			OXA.Add(MXA.VD, QEA.K(43264), QEA.K(43450));
			OXA.Add(MXA.GD, QEA.K(43684), QEA.K(44164));
			OXA.Add(MXA.JD, QEA.K(44790), QEA.K(45346));
			OXA.Add(MXA.OP, QEA.K(46112), QEA.K(46227));
			OXA.Add(MXA.HP, QEA.K(46379), QEA.K(46496));
			OXA.Add(MXA.ZP, QEA.K(46654), QEA.K(46928));
			OXA.Add(MXA.DP, QEA.K(47254), QEA.K(47416));
			OXA.Add(MXA.YP, QEA.K(47646), QEA.K(47854));
			OXA.Add(MXA.NP, QEA.K(48136), QEA.K(48263));
			OXA.Add(MXA.WP, QEA.K(48447), QEA.K(48605));
			OXA.Add(MXA.VP, QEA.K(48809), QEA.K(48876));
			OXA.Add(MXA.GP, QEA.K(48951), QEA.K(49097));
			OXA.Add(MXA.JP, QEA.K(49259), QEA.K(49372));
			OXA.Add(MXA.IP, QEA.K(49487), QEA.K(49899));
			OXA.Add(MXA.QP, QEA.K(50269), QEA.K(50687));
			OXA.Add(MXA.RP, QEA.K(51153), QEA.K(51262));
			OXA.Add(MXA.FP, QEA.K(51422), QEA.K(51604));
			OXA.Add(MXA.EP, QEA.K(51838), QEA.K(52290));
			OXA.Add(MXA.LP, QEA.K(52796), QEA.K(52998));
			OXA.Add(MXA.BP, QEA.K(53174), QEA.K(53332));
			OXA.Add(MXA.TP, QEA.K(53542), QEA.K(53653));
			OXA.Add(MXA.XK, QEA.K(53909), QEA.K(54036));
			OXA.Add(MXA.PK, QEA.K(54296), QEA.K(54403));
			OXA.Add(MXA.KK, QEA.K(54553), QEA.K(54640));
			OXA.Add(MXA.AK, QEA.K(54767), QEA.K(54814));
			OXA.Add(MXA.MK, QEA.K(54869), QEA.K(54960));
			OXA.Add(MXA.UK, QEA.K(55059), QEA.K(55205));
			OXA.Add(MXA.HK, QEA.K(55365), QEA.K(55497));
			OXA.Add(MXA.ZK, QEA.K(55643), QEA.K(55783));
			OXA.Add(MXA.WH, QEA.K(55965), QEA.K(56084));
			OXA.Add(MXA.DK, QEA.K(56248), QEA.K(56446));
			OXA.Add(MXA.YK, QEA.K(56662), QEA.K(56745));
			OXA.Add(MXA.NK, QEA.K(56838), QEA.K(56883));
			OXA.Add(MXA.WK, QEA.K(56930), QEA.K(57041));
			OXA.Add(MXA.VK, QEA.K(57168), QEA.K(57201));
			OXA.Add(MXA.GK, QEA.K(57250), QEA.K(57410));
			OXA.Add(MXA.YD, QEA.K(57588), QEA.K(57804));
			OXA.Add(MXA.ND, QEA.K(58068), QEA.K(58288));
			OXA.Add(MXA.JK, QEA.K(58526), QEA.K(58694));
			OXA.Add(MXA.IK, QEA.K(58930), QEA.K(58995));
			OXA.Add(MXA.QK, QEA.K(59068), QEA.K(59169));
			OXA.Add(MXA.CK, QEA.K(59268), QEA.K(59416));
			OXA.Add(MXA.RK, QEA.K(59648), QEA.K(59780));
			OXA.Add(MXA.FK, QEA.K(59954), QEA.K(60130));
			OXA.Add(MXA.EK, QEA.K(60296), QEA.K(60494));
			OXA.Add(MXA.BK, QEA.K(60730), QEA.K(60960));
			OXA.Add(MXA.TK, QEA.K(61254), QEA.K(61428));
			OXA.Add(MXA.XA, QEA.K(61650), QEA.K(61822));
			OXA.Add(MXA.PA, QEA.K(62014), QEA.K(62202));
			OXA.Add(MXA.KA, QEA.K(62474), QEA.K(62724));
			OXA.Add(MXA.AA, QEA.K(63032), QEA.K(63406));
			OXA.Add(MXA.OA, QEA.K(63794), QEA.K(63921));
			OXA.Add(MXA.HA, QEA.K(64181), QEA.K(64276));
			OXA.Add(MXA.NA, QEA.K(64391), QEA.K(64482));
			OXA.Add(MXA.ZA, QEA.K(64593), QEA.K(64737));
			OXA.Add(MXA.DA, QEA.K(64931), QEA.K(65139));
			OXA.Add(MXA.YA, QEA.K(65341), QEA.K(65545));
			OXA.Add(MXA.NH, QEA.K(65743), QEA.K(65810));
			// DFA.A is appended to the end of both texts, so it shows up whichever way the flag is
			// set.
			OXA.Add(MXA.WA, QEA.K(65913) + DFA.A, QEA.K(66079) + DFA.A);
			OXA.Add(MXA.VA, QEA.K(66275), QEA.K(66407));
			OXA.Add(MXA.GA, QEA.K(66563), QEA.K(66727));
			OXA.Add(MXA.RA, QEA.K(66919), QEA.K(66980));
			OXA.Add(MXA.FA, QEA.K(67037), QEA.K(67090));
			OXA.Add(MXA.EA, QEA.K(67141), QEA.K(67349));
			OXA.Add(MXA.BA, QEA.K(67597), QEA.K(67835));
			OXA.Add(MXA.JA, QEA.K(68113), QEA.K(68337));
			OXA.Add(MXA.IA, QEA.K(68603), QEA.K(68801));
			OXA.Add(MXA.QA, QEA.K(69041), QEA.K(69341));
			OXA.Add(MXA.CA, QEA.K(69669), QEA.K(69833));
			OXA.Add(MXA.TA, QEA.K(70035), QEA.K(70413));
			OXA.Add(MXA.XM, QEA.K(70833), QEA.K(71109));
			OXA.Add(MXA.PM, QEA.K(71399), QEA.K(71681));
			OXA.Add(MXA.KM, QEA.K(72005), QEA.K(72375));
			OXA.Add(MXA.AM, QEA.K(72855), QEA.K(73391));
			OXA.Add(MXA.UM, QEA.K(73997), QEA.K(74387));
			OXA.Add(MXA.OM, QEA.K(74865), QEA.K(75049));
			OXA.Add(MXA.HM, QEA.K(75249), QEA.K(75609));
			OXA.Add(MXA.ZM, QEA.K(76069), QEA.K(76389));
			OXA.Add(MXA.DM, QEA.K(76727), QEA.K(77153));
			OXA.Add(MXA.YM, QEA.K(77693), QEA.K(77827));
			OXA.Add(MXA.NM, QEA.K(78023), QEA.K(78157));
			OXA.Add(MXA.WM, QEA.K(78353), QEA.K(78519));
			OXA.Add(MXA.VM, QEA.K(78745), QEA.K(78879));
			OXA.Add(MXA.GM, QEA.K(79075), QEA.K(79273));
			OXA.Add(MXA.JM, QEA.K(79539), QEA.K(79761));
			// The parentheses make DFA.K - 1 an integer subtraction before it becomes text;
			// without them C# would read string minus number and reject the line. A DFA.K of 10
			// puts 9 into both texts. The alternate text ends with the same QEA.K(2180) string
			// that O searches for.
			OXA.Add(MXA.SD, QEA.K(80015) + (DFA.K - 1) + QEA.K(80215), QEA.K(80232) + (DFA.K - 1) + QEA.K(2180));
			OXA.Add(MXA.IM, QEA.K(80550), QEA.K(80982));
			OXA.Add(MXA.CM, QEA.K(81500), QEA.K(81836));
			OXA.Add(MXA.QM, QEA.K(82236), QEA.K(82610));
			OXA.Add(MXA.RM, QEA.K(83048), QEA.K(83308));
			OXA.Add(MXA.SM, QEA.K(83636), QEA.K(84110));
			OXA.Add(MXA.AZ, QEA.K(84646), QEA.K(85182));
			OXA.Add(MXA.MZ, QEA.K(85834), QEA.K(86272));
			OXA.Add(MXA.UZ, QEA.K(86768), QEA.K(87094));
			OXA.Add(MXA.FM, QEA.K(87460), QEA.K(87734));
			OXA.Add(MXA.EM, QEA.K(88086), QEA.K(88141));
			OXA.Add(MXA.LM, QEA.K(88238), QEA.K(88436));
			OXA.Add(MXA.BM, QEA.K(88690), QEA.K(88813));
			OXA.Add(MXA.TM, QEA.K(88973), QEA.K(89339));
			OXA.Add(MXA.XU, QEA.K(89721), QEA.K(90093));
			OXA.Add(MXA.PU, QEA.K(90441), QEA.K(90566));
			OXA.Add(MXA.KU, QEA.K(90744), QEA.K(91088));
			OXA.Add(MXA.AU, QEA.K(91564), QEA.K(91706));
			OXA.Add(MXA.MU, QEA.K(91858), QEA.K(92184));
			OXA.Add(MXA.UU, QEA.K(92556), QEA.K(92884));
			OXA.Add(MXA.OU, QEA.K(93300), QEA.K(93628));
			OXA.Add(MXA.VH, QEA.K(94042), QEA.K(94388));
			OXA.Add(MXA.GH, QEA.K(94756), QEA.K(94900));
			OXA.Add(MXA.JH, QEA.K(95128), QEA.K(95450));
			OXA.Add(MXA.IH, QEA.K(95742), QEA.K(95956));
			OXA.Add(MXA.QH, QEA.K(96248), QEA.K(96442));
			OXA.Add(MXA.CH, QEA.K(96680), QEA.K(96805));
			OXA.Add(MXA.RH, QEA.K(96949), QEA.K(97081));
			OXA.Add(MXA.SH, QEA.K(97227), QEA.K(97407));
			OXA.Add(MXA.FH, QEA.K(97629), QEA.K(97933));
			OXA.Add(MXA.EH, QEA.K(98321), QEA.K(98565));
			OXA.Add(MXA.BH, QEA.K(98943), QEA.K(99143));
			OXA.Add(MXA.TH, QEA.K(99429), QEA.K(99593));
			OXA.Add(MXA.XZ, QEA.K(99773), QEA.K(99947));
			OXA.Add(MXA.PZ, QEA.K(100143), QEA.K(100411));
			OXA.Add(MXA.HU, QEA.K(100789), QEA.K(100971));
			OXA.Add(MXA.ZU, QEA.K(101183), QEA.K(101359));
			OXA.Add(MXA.DU, QEA.K(101569), QEA.K(101829));
			OXA.Add(MXA.YU, QEA.K(102181), QEA.K(102451));
			OXA.Add(MXA.WU, QEA.K(102801), QEA.K(103129));
			OXA.Add(MXA.KZ, QEA.K(103493), QEA.K(103695));
			OXA.Add(MXA.VU, QEA.K(103973), QEA.K(104577));
			OXA.Add(MXA.GU, QEA.K(105331), QEA.K(105507));
			OXA.Add(MXA.JU, QEA.K(105721), QEA.K(105921));
			OXA.Add(MXA.IU, QEA.K(106165), QEA.K(106297));
			OXA.Add(MXA.CU, QEA.K(106487), QEA.K(106647));
			OXA.Add(MXA.RU, QEA.K(106865), QEA.K(107001));
			OXA.Add(MXA.SU, QEA.K(107197), QEA.K(107341));
			OXA.Add(MXA.FU, QEA.K(107501), QEA.K(107622));
			OXA.Add(MXA.EU, QEA.K(107762), QEA.K(107867));
			OXA.Add(MXA.LU, QEA.K(108061), QEA.K(108166));
			OXA.Add(MXA.BU, QEA.K(108360), QEA.K(108477));
			OXA.Add(MXA.TU, QEA.K(108590), QEA.K(108707));
			OXA.Add(MXA.XO, QEA.K(108830), QEA.K(108951));
			OXA.Add(MXA.PO, QEA.K(109095), QEA.K(109295));
			OXA.Add(MXA.KO, QEA.K(109567), QEA.K(109755));
			OXA.Add(MXA.AO, QEA.K(109971), QEA.K(110189));
			OXA.Add(MXA.MO, QEA.K(110425), QEA.K(110675));
			OXA.Add(MXA.UO, QEA.K(110949), QEA.K(111099));
			OXA.Add(MXA.OO, QEA.K(111253), QEA.K(111419));
			OXA.Add(MXA.HO, QEA.K(111607), QEA.K(111817));
			OXA.Add(MXA.ZO, QEA.K(112039), QEA.K(112295));
			OXA.Add(MXA.DO, QEA.K(112601), QEA.K(112821));
			OXA.Add(MXA.YO, QEA.K(113101), QEA.K(113313));
			OXA.Add(MXA.NO, QEA.K(113599), QEA.K(113815));
			OXA.Add(MXA.WO, QEA.K(114117), QEA.K(114305));
			OXA.Add(MXA.VO, QEA.K(114559), QEA.K(114751));
			OXA.Add(MXA.GO, QEA.K(115047), QEA.K(115239));
			OXA.Add(MXA.JO, QEA.K(115535), QEA.K(115731));
			OXA.Add(MXA.IO, QEA.K(116007), QEA.K(116203));
			OXA.Add(MXA.QO, QEA.K(116479), QEA.K(116699));
			OXA.Add(MXA.CO, QEA.K(116949), QEA.K(117111));
			OXA.Add(MXA.RO, QEA.K(117317), QEA.K(117549));
			OXA.Add(MXA.SO, QEA.K(117859), QEA.K(118239));
			OXA.Add(MXA.FO, QEA.K(118655), QEA.K(118819));
			OXA.Add(MXA.EO, QEA.K(119055), QEA.K(119247));
			OXA.Add(MXA.BO, QEA.K(119497), QEA.K(119639));
			OXA.Add(MXA.TO, QEA.K(119801), QEA.K(119979));
			OXA.Add(MXA.XH, QEA.K(120189), QEA.K(120427));
			OXA.Add(MXA.PH, QEA.K(120715), QEA.K(120824));
			OXA.Add(MXA.KH, QEA.K(120968), QEA.K(121083));
			OXA.Add(MXA.AH, QEA.K(121210), QEA.K(121378));
			OXA.Add(MXA.MH, QEA.K(121626), QEA.K(121802));
			OXA.Add(MXA.DH, QEA.K(121994), QEA.K(122083));
			OXA.Add(MXA.UH, QEA.K(122192), QEA.K(122275));
			OXA.Add(MXA.OH, QEA.K(122378), QEA.K(122648));
			OXA.Add(MXA.HH, QEA.K(122890), QEA.K(123350));
			OXA.Add(MXA.ZH, QEA.K(123848), QEA.K(124100));
			OXA.Add(MXA.YH, QEA.K(124298), QEA.K(124367));
			OXA.Add(MXA.WZ, QEA.K(124444), QEA.K(124600));
			OXA.Add(MXA.OZ, QEA.K(124772), QEA.K(125206));
			OXA.Add(MXA.HZ, QEA.K(125708), QEA.K(126144));
			OXA.Add(MXA.DZ, QEA.K(126630), QEA.K(126677));
			OXA.Add(MXA.YZ, QEA.K(126744), QEA.K(126926));
			OXA.Add(MXA.NZ, QEA.K(127194), QEA.K(127426));
			OXA.Add(MXA.VZ, QEA.K(127670), QEA.K(127928));
			OXA.Add(MXA.GZ, QEA.K(128296), QEA.K(128482));
			OXA.Add(MXA.JZ, QEA.K(128750), QEA.K(128843));
			OXA.Add(MXA.IZ, QEA.K(128940), QEA.K(129027));
			OXA.Add(MXA.QZ, QEA.K(129124), QEA.K(129189));
			OXA.Add(MXA.CZ, QEA.K(129276), QEA.K(129383));
			OXA.Add(MXA.RZ, QEA.K(129496), QEA.K(129613));
			OXA.Add(MXA.SZ, QEA.K(129745), QEA.K(129891));
			OXA.Add(MXA.FZ, QEA.K(130051), QEA.K(130166));
			OXA.Add(MXA.EZ, QEA.K(130277), QEA.K(130583));
			OXA.Add(MXA.LZ, QEA.K(130923), QEA.K(131133));
			OXA.Add(MXA.BZ, QEA.K(131369), QEA.K(131579));
			OXA.Add(MXA.TZ, QEA.K(131815), QEA.K(132023));
			OXA.Add(MXA.XD, QEA.K(132239), QEA.K(132611));
			OXA.Add(MXA.PD, QEA.K(133047), QEA.K(133231));
			OXA.Add(MXA.KD, QEA.K(133473), QEA.K(133727));
			OXA.Add(MXA.AD, QEA.K(134023), QEA.K(134259));
			OXA.Add(MXA.MD, QEA.K(134537), QEA.K(134723));
			OXA.Add(MXA.UD, QEA.K(134941), QEA.K(135095));
			OXA.Add(MXA.OD, QEA.K(135271), QEA.K(135511));
			OXA.Add(MXA.HD, QEA.K(135803), QEA.K(136075));
			OXA.Add(MXA.ZD, QEA.K(136391), QEA.K(136597));
			OXA.Add(MXA.DD, QEA.K(136835), QEA.K(137079));
			OXA.Add(MXA.QD, QEA.K(137419), QEA.K(137647));
			OXA.Add(MXA.CD, QEA.K(137967), QEA.K(138233));
			OXA.Add(MXA.RD, QEA.K(138535), QEA.K(138847));
			OXA.Add(MXA.FD, QEA.K(139269), QEA.K(139439));
			OXA.Add(MXA.ED, QEA.K(139641), QEA.K(139917));
			OXA.Add(MXA.KY, QEA.K(140203), QEA.K(140459));
			OXA.Add(MXA.JC, QEA.K(140743), QEA.K(141093));
			OXA.Add(MXA.AY, QEA.K(141511), QEA.K(141737));
			OXA.Add(MXA.MY, QEA.K(142011), QEA.K(142112));
			OXA.Add(MXA.UY, QEA.K(142215), QEA.K(142373));
			OXA.Add(MXA.OY, QEA.K(142579), QEA.K(142713));
			OXA.Add(MXA.DY, QEA.K(142861), QEA.K(142960));
			OXA.Add(MXA.HY, QEA.K(143081), QEA.K(143249));
			OXA.Add(MXA.ZY, QEA.K(143451), QEA.K(143558));
			OXA.Add(MXA.YY, QEA.K(143726), QEA.K(144040));
			OXA.Add(MXA.JY, QEA.K(144352), QEA.K(144451));
			OXA.Add(MXA.NY, QEA.K(144554), QEA.K(144962));
			OXA.Add(MXA.WY, QEA.K(145542), QEA.K(146156));
			OXA.Add(MXA.VY, QEA.K(146978), QEA.K(147378));
			OXA.Add(MXA.GY, QEA.K(147888), QEA.K(148234));
			OXA.Add(MXA.IY, QEA.K(148644), QEA.K(148767));
			OXA.Add(MXA.QY, QEA.K(148945), QEA.K(149253));
			OXA.Add(MXA.CY, QEA.K(149603), QEA.K(149923));
			OXA.Add(MXA.SY, QEA.K(150281), QEA.K(150527));
			OXA.Add(MXA.RY, QEA.K(150793), QEA.K(151125));
			OXA.Add(MXA.LY, QEA.K(151497), QEA.K(152185));
			// Shares its alternate text with the LY row above, so LY and BY give the same string
			// while the flag is on and differ only in their main text.
			OXA.Add(MXA.BY, QEA.K(153011), QEA.K(152185));
			OXA.Add(MXA.TY, QEA.K(153373), QEA.K(153525));
			OXA.Add(MXA.XN, QEA.K(153687), QEA.K(153919));
			OXA.Add(MXA.AN, QEA.K(154183), QEA.K(154449));
			OXA.Add(MXA.PN, QEA.K(154801), QEA.K(154989));
			OXA.Add(MXA.KN, QEA.K(155235), QEA.K(155645));
			OXA.Add(MXA.FY, QEA.K(156189), QEA.K(156527));
			OXA.Add(MXA.EY, QEA.K(156943), QEA.K(157383));
			OXA.Add(MXA.MN, QEA.K(157885), QEA.K(158409));
			OXA.Add(MXA.UN, QEA.K(158979), QEA.K(159145));
			OXA.Add(MXA.HN, QEA.K(159343), QEA.K(159583));
			OXA.Add(MXA.ZN, QEA.K(159847), QEA.K(159966));
			OXA.Add(MXA.DN, QEA.K(160134), QEA.K(160235));
			OXA.Add(MXA.YN, QEA.K(160425), QEA.K(160571));
			OXA.Add(MXA.WN, QEA.K(160783), QEA.K(160921));
			OXA.Add(MXA.VN, QEA.K(161119), QEA.K(161301));
			OXA.Add(MXA.GN, QEA.K(161515), QEA.K(161705));
			OXA.Add(MXA.JN, QEA.K(161925), QEA.K(162123));
			OXA.Add(MXA.IN, QEA.K(162375), QEA.K(162571));
			OXA.Add(MXA.QN, QEA.K(162843), QEA.K(163091));
			OXA.Add(MXA.CN, QEA.K(163369), QEA.K(163492));
			OXA.Add(MXA.RN, QEA.K(163638), QEA.K(163735));
			OXA.Add(MXA.FN, QEA.K(163852), QEA.K(164146));
			OXA.Add(MXA.EN, QEA.K(164596), QEA.K(164982));
			OXA.Add(MXA.TN, QEA.K(165434), QEA.K(165750));
			OXA.Add(MXA.XW, QEA.K(166086), QEA.K(166302));
			OXA.Add(MXA.PW, QEA.K(166546), QEA.K(166824));
			OXA.Add(MXA.KW, QEA.K(167140), QEA.K(167420));
			OXA.Add(MXA.AW, QEA.K(167766), QEA.K(167970));
			// DFA.A is appended to both texts, as in the WA row.
			OXA.Add(MXA.MW, QEA.K(168202) + DFA.A, QEA.K(168370) + DFA.A);
			OXA.Add(MXA.UW, QEA.K(168564), QEA.K(168671));
			OXA.Add(MXA.OW, QEA.K(168798), QEA.K(169072));
			OXA.Add(MXA.HW, QEA.K(169414), QEA.K(169554));
			// DFA.A sits between a prefix and a suffix in both the main and the alternate text.
			OXA.Add(MXA.ZW, QEA.K(169766) + DFA.A + QEA.K(169938), QEA.K(169955) + DFA.A + QEA.K(170169));
			OXA.Add(MXA.DW, QEA.K(170190), QEA.K(170372));
			OXA.Add(MXA.YW, QEA.K(170554), QEA.K(170750));
			OXA.Add(MXA.NW, QEA.K(170970), QEA.K(171154));
			OXA.Add(MXA.WW, QEA.K(171488), QEA.K(171706));
			OXA.Add(MXA.VW, QEA.K(172066), QEA.K(172302));
			OXA.Add(MXA.GW, QEA.K(172626), QEA.K(172768));
			OXA.Add(MXA.JW, QEA.K(172956), QEA.K(173102));
			OXA.Add(MXA.IW, QEA.K(173302), QEA.K(173466));
			OXA.Add(MXA.QW, QEA.K(173672), QEA.K(173988));
			OXA.Add(MXA.CW, QEA.K(174366), QEA.K(174467));
			OXA.Add(MXA.RW, QEA.K(174582), QEA.K(174808));
			OXA.Add(MXA.SW, QEA.K(175108), QEA.K(175440));
			OXA.Add(MXA.FW, QEA.K(175818), QEA.K(176042));
			OXA.Add(MXA.EW, QEA.K(176324), QEA.K(176429));
			OXA.Add(MXA.LW, QEA.K(176585), QEA.K(176660));
			OXA.Add(MXA.BW, QEA.K(176755), QEA.K(176842));
			OXA.Add(MXA.TW, QEA.K(176941), QEA.K(177095));
			OXA.Add(MXA.XV, QEA.K(177267), QEA.K(177457));
			OXA.Add(MXA.PV, QEA.K(177651), QEA.K(177815));
			OXA.Add(MXA.KV, QEA.K(178007), QEA.K(178253));
			OXA.Add(MXA.AV, QEA.K(178597), QEA.K(178692));
			OXA.Add(MXA.MV, QEA.K(178813), QEA.K(179037));
			OXA.Add(MXA.UV, QEA.K(179311), QEA.K(179583));
			OXA.Add(MXA.BD, QEA.K(179965), QEA.K(180064));
			OXA.Add(MXA.TD, QEA.K(180191), QEA.K(180413));
			OXA.Add(MXA.XY, QEA.K(180679), QEA.K(181303));
			OXA.Add(MXA.PY, QEA.K(182071), QEA.K(182649));
			OXA.Add(MXA.OV, QEA.K(183373), QEA.K(183521));
			OXA.Add(MXA.HV, QEA.K(183677), QEA.K(184285));
			OXA.Add(MXA.ZV, QEA.K(184983), QEA.K(185411));
			OXA.Add(MXA.DV, QEA.K(185937), QEA.K(186525));
			OXA.Add(MXA.YV, QEA.K(187085), QEA.K(187196));
			OXA.Add(MXA.NV, QEA.K(187319), QEA.K(187757));
			OXA.Add(MXA.WV, QEA.K(188365), QEA.K(188773));
			OXA.Add(MXA.VV, QEA.K(189261), QEA.K(189645));
			OXA.Add(MXA.GV, QEA.K(190121), QEA.K(190315));
			OXA.Add(MXA.JV, QEA.K(190589), QEA.K(190793));
			OXA.Add(MXA.IV, QEA.K(191079), QEA.K(191209));
			OXA.Add(MXA.QV, QEA.K(191379), QEA.K(191659));
			OXA.Add(MXA.CV, QEA.K(191983), QEA.K(192127));
			// First of the eight rows that carry titles, so Z returns non-empty strings only for
			// RV, SV, EV, XG, PG, KG, AG and MG. RV, SV, EV and MG share one title pair, so
			// editing those two arguments changes the titles of all four.
			OXA.Add(MXA.RV, QEA.K(192289), QEA.K(192867), QEA.K(193587), QEA.K(193757));
			OXA.Add(MXA.SV, QEA.K(193949), QEA.K(194531), QEA.K(193587), QEA.K(193757));
			// FV, between titled rows, is added without titles, so Z returns "" for it.
			OXA.Add(MXA.FV, QEA.K(195249), QEA.K(195677));
			OXA.Add(MXA.EV, QEA.K(196249), QEA.K(197023), QEA.K(193587), QEA.K(193757));
			OXA.Add(MXA.BV, QEA.K(197979), QEA.K(198309));
			OXA.Add(MXA.TV, QEA.K(198691), QEA.K(199057));
			// XG, PG, KG and AG share the second title pair. The texts of the first three embed
			// DFA.A between two strings, while AG's texts do not.
			OXA.Add(MXA.XG, QEA.K(199471) + DFA.A + QEA.K(199715), QEA.K(200077) + DFA.A + QEA.K(200401), QEA.K(200823), QEA.K(200993));
			OXA.Add(MXA.PG, QEA.K(201185) + DFA.A + QEA.K(201335), QEA.K(201819) + DFA.A + QEA.K(201993), QEA.K(200823), QEA.K(200993));
			OXA.Add(MXA.KG, QEA.K(202555) + DFA.A + QEA.K(202644), QEA.K(203364) + DFA.A + QEA.K(203512), QEA.K(200823), QEA.K(200993));
			OXA.Add(MXA.AG, QEA.K(204326), QEA.K(204972), QEA.K(200823), QEA.K(200993));
			// MG reuses the title pair of RV, SV and EV.
			OXA.Add(MXA.MG, QEA.K(205630), QEA.K(206228), QEA.K(193587), QEA.K(193757));
			OXA.Add(MXA.OG, QEA.K(207050), QEA.K(207356));
			OXA.Add(MXA.HG, QEA.K(207708), QEA.K(207890));
			OXA.Add(MXA.DG, QEA.K(208090), QEA.K(208260));
			OXA.Add(MXA.YG, QEA.K(208448), QEA.K(208600));
			OXA.Add(MXA.NG, QEA.K(208774), QEA.K(208895));
			OXA.Add(MXA.WG, QEA.K(209041), QEA.K(209162));
			// VG and GG both embed DFA.A between a prefix and a suffix in each text, like the rows
			// above them.
			OXA.Add(MXA.VG, QEA.K(209308) + DFA.A + QEA.K(209444), QEA.K(209854) + DFA.A + QEA.K(210136));
			OXA.Add(MXA.GG, QEA.K(210558) + DFA.A + QEA.K(210762), QEA.K(210877) + DFA.A + QEA.K(211149));
			OXA.Add(MXA.JG, QEA.K(211281), QEA.K(211477));
			OXA.Add(MXA.IG, QEA.K(211703), QEA.K(211909));
			OXA.Add(MXA.QG, QEA.K(212195), QEA.K(212419));
			OXA.Add(MXA.CG, QEA.K(212689), QEA.K(212792));
			OXA.Add(MXA.RG, QEA.K(212905), QEA.K(213127));
			OXA.Add(MXA.SG, QEA.K(213371), QEA.K(213695));
			OXA.Add(MXA.FG, QEA.K(214157), QEA.K(214597));
			OXA.Add(MXA.EG, QEA.K(215079), QEA.K(215237));
			// The parentheses make DFA.K + 1 numeric addition. A DFA.K of 5 inserts 6, whereas
			// without them the concatenation would append 5 and then 1, giving "51". The alternate
			// text ends with the number.
			OXA.Add(MXA.BG, QEA.K(215467) + (DFA.K + 1) + QEA.K(215707), QEA.K(215746) + (DFA.K + 1));
			OXA.Add(MXA.TG, QEA.K(216074), QEA.K(216226));
			OXA.Add(MXA.XJ, QEA.K(216398), QEA.K(216525));
			OXA.Add(MXA.PJ, QEA.K(216683), QEA.K(216806));
			OXA.Add(MXA.KJ, QEA.K(216952), QEA.K(217234));
			OXA.Add(MXA.AJ, QEA.K(217550), QEA.K(217788));
			OXA.Add(MXA.MJ, QEA.K(218112), QEA.K(218354));
			OXA.Add(MXA.UJ, QEA.K(218710), QEA.K(218936));
			OXA.Add(MXA.OJ, QEA.K(219282), QEA.K(219800));
			OXA.Add(MXA.HJ, QEA.K(220446), QEA.K(220608));
			OXA.Add(MXA.ZJ, QEA.K(220788), QEA.K(220976));
			OXA.Add(MXA.DJ, QEA.K(221190), QEA.K(221460));
			OXA.Add(MXA.YJ, QEA.K(221766), QEA.K(222366));
			OXA.Add(MXA.NJ, QEA.K(223056), QEA.K(223268));
			OXA.Add(MXA.WJ, QEA.K(223522), QEA.K(223704));
			OXA.Add(MXA.VJ, QEA.K(223920), QEA.K(224102));
			// GJ and IJ share the same main and alternate prefixes plus DFA.A and differ only in
			// their suffixes; JJ and QJ pair up the same way. A change to a shared prefix argument
			// therefore alters two rows.
			OXA.Add(MXA.GJ, QEA.K(224318) + DFA.A + QEA.K(224439), QEA.K(224605) + DFA.A + QEA.K(224751));
			OXA.Add(MXA.JJ, QEA.K(224945) + DFA.A + QEA.K(225089), QEA.K(225223) + DFA.A + QEA.K(225391));
			OXA.Add(MXA.IJ, QEA.K(224318) + DFA.A + QEA.K(225545), QEA.K(224605) + DFA.A + QEA.K(225697));
			OXA.Add(MXA.QJ, QEA.K(224945) + DFA.A + QEA.K(225869), QEA.K(225223) + DFA.A + QEA.K(226021));
			OXA.Add(MXA.CJ, QEA.K(226193), QEA.K(226377));
			OXA.Add(MXA.RJ, QEA.K(226579), QEA.K(226765));
			OXA.Add(MXA.SJ, QEA.K(226973), QEA.K(227145));
			OXA.Add(MXA.FJ, QEA.K(227373), QEA.K(227535));
			OXA.Add(MXA.EJ, QEA.K(227753), QEA.K(227876));
			OXA.Add(MXA.BJ, QEA.K(228020), QEA.K(228164));
			OXA.Add(MXA.TJ, QEA.K(228370), QEA.K(228568));
			OXA.Add(MXA.XI, QEA.K(228788), QEA.K(229208));
			OXA.Add(MXA.PI, QEA.K(229674), QEA.K(229898));
			OXA.Add(MXA.KI, QEA.K(230098), QEA.K(230346));
			OXA.Add(MXA.AI, QEA.K(230598), QEA.K(230804));
			OXA.Add(MXA.MI, QEA.K(231068), QEA.K(231159));
			OXA.Add(MXA.UI, QEA.K(231307), QEA.K(231457));
			OXA.Add(MXA.OI, QEA.K(231617), QEA.K(231865));
			OXA.Add(MXA.HI, QEA.K(232137), QEA.K(232341));
			OXA.Add(MXA.ZI, QEA.K(232561), QEA.K(232729));
			OXA.Add(MXA.DI, QEA.K(232909), QEA.K(233137));
			OXA.Add(MXA.YI, QEA.K(233409), QEA.K(233627));
			OXA.Add(MXA.NI, QEA.K(233889), QEA.K(234071));
			OXA.Add(MXA.WI, QEA.K(234279), QEA.K(234571));
			// VI reuses the main text of the S row and JI reuses that of the L row; only their
			// alternate texts differ from those rows.
			OXA.Add(MXA.VI, QEA.K(38630), QEA.K(234871));
			OXA.Add(MXA.GI, QEA.K(235053), QEA.K(235241));
			OXA.Add(MXA.JI, QEA.K(38978), QEA.K(235423));
			OXA.Add(MXA.II, QEA.K(235589), QEA.K(235773));
			OXA.Add(MXA.QI, QEA.K(235999), QEA.K(236193));
			OXA.Add(MXA.CI, QEA.K(236467), QEA.K(236592));
			OXA.Add(MXA.RI, QEA.K(236724), QEA.K(236864));
			OXA.Add(MXA.FI, QEA.K(237016), QEA.K(237184));
			OXA.Add(MXA.EI, QEA.K(237418), QEA.K(237594));
			OXA.Add(MXA.BI, QEA.K(237788), QEA.K(237938));
			OXA.Add(MXA.TI, QEA.K(238116), QEA.K(238272));
			OXA.Add(MXA.XQ, QEA.K(238458), QEA.K(238648));
			OXA.Add(MXA.KQ, QEA.K(238888), QEA.K(238999));
			OXA.Add(MXA.AQ, QEA.K(239155), QEA.K(239335));
			OXA.Add(MXA.MQ, QEA.K(239523), QEA.K(239677));
			OXA.Add(MXA.UQ, QEA.K(239845), QEA.K(240035));
			OXA.Add(MXA.OQ, QEA.K(240215), QEA.K(240397));
			OXA.Add(MXA.HQ, QEA.K(240587), QEA.K(240753));
			OXA.Add(MXA.ZQ, QEA.K(240937), QEA.K(241139));
			OXA.Add(MXA.DQ, QEA.K(241383), QEA.K(241557));
			OXA.Add(MXA.YQ, QEA.K(241761), QEA.K(241941));
			OXA.Add(MXA.NQ, QEA.K(242127), QEA.K(242252));
			OXA.Add(MXA.WQ, QEA.K(242396), QEA.K(242489));
			OXA.Add(MXA.VQ, QEA.K(242592), QEA.K(242740));
			OXA.Add(MXA.GQ, QEA.K(242896), QEA.K(243068));
			OXA.Add(MXA.JQ, QEA.K(243250), QEA.K(243420));
			OXA.Add(MXA.IQ, QEA.K(243656), QEA.K(243958));
			OXA.Add(MXA.QQ, QEA.K(244330), QEA.K(244606));
			OXA.Add(MXA.CQ, QEA.K(244950), QEA.K(245166));
			OXA.Add(MXA.RQ, QEA.K(245432), QEA.K(245672));
			OXA.Add(MXA.SQ, QEA.K(245992), QEA.K(246338));
			OXA.Add(MXA.FQ, QEA.K(246746), QEA.K(247066));
			OXA.Add(MXA.EQ, QEA.K(247450), QEA.K(247724));
			OXA.Add(MXA.LQ, QEA.K(248098), QEA.K(248330));
			OXA.Add(MXA.BQ, QEA.K(248602), QEA.K(248830));
			OXA.Add(MXA.TQ, QEA.K(249088), QEA.K(249290));
			OXA.Add(MXA.KC, QEA.K(249552), QEA.K(249760));
			// MC ends both texts with DFA.A.
			OXA.Add(MXA.MC, QEA.K(250012) + DFA.A, QEA.K(250121) + DFA.A);
			OXA.Add(MXA.XC, QEA.K(250251), QEA.K(250483));
			OXA.Add(MXA.UC, QEA.K(250773), QEA.K(251043));
			OXA.Add(MXA.OC, QEA.K(251383), QEA.K(251539));
			OXA.Add(MXA.HC, QEA.K(251711), QEA.K(252093));
			OXA.Add(MXA.ZC, QEA.K(252481), QEA.K(252703));
			OXA.Add(MXA.DC, QEA.K(252997), QEA.K(253471));
			OXA.Add(MXA.YC, QEA.K(253983), QEA.K(254217));
			OXA.Add(MXA.NC, QEA.K(254469), QEA.K(254607));
			OXA.Add(MXA.WC, QEA.K(254757), QEA.K(254931));
			OXA.Add(MXA.VC, QEA.K(255133), QEA.K(255254));
			OXA.Add(MXA.GC, QEA.K(255418), QEA.K(255552));
			OXA.Add(MXA.CC, QEA.K(255726), QEA.K(255845));
			OXA.Add(MXA.RC, QEA.K(255979), QEA.K(256086));
			OXA.Add(MXA.SC, QEA.K(256197), QEA.K(256312));
			OXA.Add(MXA.FC, QEA.K(256429), QEA.K(256550));
			OXA.Add(MXA.EC, QEA.K(256673), QEA.K(256861));
			OXA.Add(MXA.TC, QEA.K(257145), QEA.K(257236));
			OXA.Add(MXA.XR, QEA.K(257351), QEA.K(257537));
			OXA.Add(MXA.KR, QEA.K(257811), QEA.K(257997));
			OXA.Add(MXA.AR, QEA.K(258271), QEA.K(258409));
			OXA.Add(MXA.MR, QEA.K(258589), QEA.K(259125));
			OXA.Add(MXA.UR, QEA.K(259741), QEA.K(259881));
			OXA.Add(MXA.OR, QEA.K(260045), QEA.K(260207));
			OXA.Add(MXA.HR, QEA.K(260383), QEA.K(260492));
			OXA.Add(MXA.ZR, QEA.K(260636), QEA.K(260886));
			OXA.Add(MXA.DR, QEA.K(261204), QEA.K(261466));
			OXA.Add(MXA.YR, QEA.K(261764), QEA.K(261865));
			OXA.Add(MXA.NR, QEA.K(262001), QEA.K(262271));
			OXA.Add(MXA.WR, QEA.K(262591), QEA.K(262977));
			OXA.Add(MXA.VR, QEA.K(263511), QEA.K(263903));
			OXA.Add(MXA.GR, QEA.K(264423), QEA.K(264773));
			OXA.Add(MXA.JR, QEA.K(265157), QEA.K(265527));
			OXA.Add(MXA.IR, QEA.K(265975), QEA.K(266127));
			OXA.Add(MXA.QR, QEA.K(266327), QEA.K(266663));
			OXA.Add(MXA.CR, QEA.K(267043), QEA.K(267573));
			OXA.Add(MXA.FR, QEA.K(268209), QEA.K(268326));
			OXA.Add(MXA.ER, QEA.K(268474), QEA.K(268517));
			OXA.Add(MXA.BR, QEA.K(268564), QEA.K(268752));
			OXA.Add(MXA.XS, QEA.K(268956), QEA.K(269386));
			OXA.Add(MXA.PS, QEA.K(269882), QEA.K(270092));
			OXA.Add(MXA.KS, QEA.K(270314), QEA.K(270656));
			OXA.Add(MXA.AS, QEA.K(271046), QEA.K(271298));
			OXA.Add(MXA.MS, QEA.K(271620), QEA.K(271950));
			OXA.Add(MXA.OS, QEA.K(272348), QEA.K(272768));
			OXA.Add(MXA.HS, QEA.K(273240), QEA.K(273630));
			OXA.Add(MXA.ZS, QEA.K(274070), QEA.K(274266));
			OXA.Add(MXA.YS, QEA.K(274504), QEA.K(274860));
			OXA.Add(MXA.WS, QEA.K(275302), QEA.K(275448));
			OXA.Add(MXA.VS, QEA.K(275616), QEA.K(275796));
			OXA.Add(MXA.GS, QEA.K(276004), QEA.K(276144));
			OXA.Add(MXA.JS, QEA.K(276294), QEA.K(276484));
			OXA.Add(MXA.IS, QEA.K(276726), QEA.K(276950));
			OXA.Add(MXA.QS, QEA.K(277274), QEA.K(277538));
			OXA.Add(MXA.CS, QEA.K(277822), QEA.K(278168));
			OXA.Add(MXA.RS, QEA.K(278600), QEA.K(278804));
			OXA.Add(MXA.SS, QEA.K(279056), QEA.K(279436));
			OXA.Add(MXA.FS, QEA.K(279902), QEA.K(280015));
			OXA.Add(MXA.ES, QEA.K(280142), QEA.K(280219));
			OXA.Add(MXA.LS, QEA.K(280304), QEA.K(280580));
			OXA.Add(MXA.BS, QEA.K(280946), QEA.K(281108));
			OXA.Add(MXA.TS, QEA.K(281324), QEA.K(281736));
			OXA.Add(MXA.XF, QEA.K(282256), QEA.K(282402));
			OXA.Add(MXA.PF, QEA.K(282544), QEA.K(282754));
			OXA.Add(MXA.KF, QEA.K(282998), QEA.K(283472));
			OXA.Add(MXA.AF, QEA.K(284138), QEA.K(284328));
			OXA.Add(MXA.MF, QEA.K(284544), QEA.K(284838));
			OXA.Add(MXA.UF, QEA.K(285152), QEA.K(285396));
			OXA.Add(MXA.OF, QEA.K(285664), QEA.K(286038));
			OXA.Add(MXA.HF, QEA.K(286556), QEA.K(286663));
			OXA.Add(MXA.ZF, QEA.K(286795), QEA.K(286920));
			OXA.Add(MXA.DF, QEA.K(287104), QEA.K(287213));
			OXA.Add(MXA.YF, QEA.K(287359), QEA.K(287553));
			OXA.Add(MXA.WF, QEA.K(287759), QEA.K(288011));
			OXA.Add(MXA.VF, QEA.K(288283), QEA.K(288455));
			OXA.Add(MXA.GF, QEA.K(288667), QEA.K(288839));
			OXA.Add(MXA.JF, QEA.K(289051), QEA.K(289150));
			OXA.Add(MXA.IF, QEA.K(289273), QEA.K(289372));
			OXA.Add(MXA.QF, QEA.K(289495), QEA.K(289731));
			OXA.Add(MXA.CF, QEA.K(290001), QEA.K(290237));
			OXA.Add(MXA.RF, QEA.K(290507), QEA.K(290687));
			OXA.Add(MXA.SF, QEA.K(290903), QEA.K(291083));
			OXA.Add(MXA.FF, QEA.K(291299), QEA.K(291443));
			OXA.Add(MXA.BF, QEA.K(291613), QEA.K(291947));
			OXA.Add(MXA.TF, QEA.K(292359), QEA.K(292719));
			OXA.Add(MXA.XE, QEA.K(293217), QEA.K(293801));
			OXA.Add(MXA.KE, QEA.K(294483), QEA.K(294675));
			OXA.Add(MXA.AE, QEA.K(294873), QEA.K(295003));
			OXA.Add(MXA.ME, QEA.K(295133), QEA.K(295403));
			OXA.Add(MXA.UE, QEA.K(295705), QEA.K(295937));
			OXA.Add(MXA.HE, QEA.K(296239), QEA.K(296555));
			OXA.Add(MXA.ZE, QEA.K(296883), QEA.K(297079));
			OXA.Add(MXA.DE, QEA.K(297323), QEA.K(297453));
			OXA.Add(MXA.YE, QEA.K(297649), QEA.K(297931));
			OXA.Add(MXA.NE, QEA.K(298321), QEA.K(298545));
			OXA.Add(MXA.WE, QEA.K(298873), QEA.K(299033));
			OXA.Add(MXA.VE, QEA.K(299231), QEA.K(299419));
			OXA.Add(MXA.GE, QEA.K(299625), QEA.K(299698));
			OXA.Add(MXA.JE, QEA.K(299773), QEA.K(299872));
			OXA.Add(MXA.IE, QEA.K(299979), QEA.K(300133));
			OXA.Add(MXA.QE, QEA.K(300291), QEA.K(300493));
			OXA.Add(MXA.CE, QEA.K(300739), QEA.K(300975));
			OXA.Add(MXA.RE, QEA.K(301209), QEA.K(301324));
			OXA.Add(MXA.SE, QEA.K(301472), QEA.K(301904));
			OXA.Add(MXA.FE, QEA.K(302350), QEA.K(302576));
			OXA.Add(MXA.EE, QEA.K(302822), QEA.K(303112));
			OXA.Add(MXA.BE, QEA.K(303416), QEA.K(303738));
			OXA.Add(MXA.TE, QEA.K(304124), QEA.K(304366));
			OXA.Add(MXA.XL, QEA.K(304630), QEA.K(304930));
			OXA.Add(MXA.PL, QEA.K(305256), QEA.K(305588));
			OXA.Add(MXA.KL, QEA.K(305794), QEA.K(305984));
			OXA.Add(MXA.ML, QEA.K(306206), QEA.K(306676));
			OXA.Add(MXA.UL, QEA.K(307174), QEA.K(307342));
			OXA.Add(MXA.OL, QEA.K(307548), QEA.K(307846));
			OXA.Add(MXA.HL, QEA.K(308172), QEA.K(308402));
			OXA.Add(MXA.ZL, QEA.K(308618), QEA.K(308826));
			OXA.Add(MXA.DL, QEA.K(309036), QEA.K(309286));
			OXA.Add(MXA.YL, QEA.K(309610), QEA.K(309926));
			OXA.Add(MXA.WL, QEA.K(310326), QEA.K(310930));
			OXA.Add(MXA.VL, QEA.K(311748), QEA.K(312156));
			OXA.Add(MXA.GL, QEA.K(312636), QEA.K(312914));
			OXA.Add(MXA.JL, QEA.K(313260), QEA.K(313672));
			OXA.Add(MXA.IL, QEA.K(314138), QEA.K(314263));
			OXA.Add(MXA.QL, QEA.K(314417), QEA.K(314547));
			OXA.Add(MXA.RL, QEA.K(314707), QEA.K(314820));
			OXA.Add(MXA.SL, QEA.K(314970), QEA.K(315134));
			OXA.Add(MXA.FL, QEA.K(315320), QEA.K(315640));
			OXA.Add(MXA.EL, QEA.K(316044), QEA.K(316388));
			OXA.Add(MXA.BL, QEA.K(316718), QEA.K(316856));
			OXA.Add(MXA.TL, QEA.K(317028), QEA.K(317109));
			OXA.Add(MXA.XB, QEA.K(317200), QEA.K(317338));
			OXA.Add(MXA.PB, QEA.K(317494), QEA.K(317808));
			OXA.Add(MXA.KB, QEA.K(318146), QEA.K(318574));
			// UB places DFA.A between two strings in both texts.
			OXA.Add(MXA.UB, QEA.K(319020) + DFA.A + QEA.K(319103), QEA.K(319463) + DFA.A + QEA.K(319542));
			OXA.Add(MXA.OB, QEA.K(319918), QEA.K(320236));
			OXA.Add(MXA.HB, QEA.K(320606), QEA.K(320792));
			OXA.Add(MXA.ZB, QEA.K(320982), QEA.K(321268));
			OXA.Add(MXA.DB, QEA.K(321646), QEA.K(321892));
			OXA.Add(MXA.YB, QEA.K(322204), QEA.K(322315));
			OXA.Add(MXA.WB, QEA.K(322438), QEA.K(323144));
			OXA.Add(MXA.VB, QEA.K(324032), QEA.K(324252));
			OXA.Add(MXA.GB, QEA.K(324490), QEA.K(324652));
			OXA.Add(MXA.JB, QEA.K(324820), QEA.K(325040));
			OXA.Add(MXA.IB, QEA.K(325278), QEA.K(325456));
			OXA.Add(MXA.QB, QEA.K(325660), QEA.K(325804));
			OXA.Add(MXA.CB, QEA.K(325938), QEA.K(326104));
			OXA.Add(MXA.RB, QEA.K(326326), QEA.K(326570));
			OXA.Add(MXA.SB, QEA.K(326904), QEA.K(327168));
			OXA.Add(MXA.FB, QEA.K(327374), QEA.K(327594));
			OXA.Add(MXA.EB, QEA.K(327854), QEA.K(328074));
			OXA.Add(MXA.BB, QEA.K(328334), QEA.K(328640));
			OXA.Add(MXA.TB, QEA.K(328992), QEA.K(329670));
			OXA.Add(MXA.XT, QEA.K(330134), QEA.K(330294));
			OXA.Add(MXA.KT, QEA.K(330516), QEA.K(330690));
			OXA.Add(MXA.MT, QEA.K(330894), QEA.K(331110));
			OXA.Add(MXA.HT, QEA.K(331364), QEA.K(331538));
			OXA.Add(MXA.ZT, QEA.K(331748), QEA.K(332042));
			OXA.Add(MXA.DT, QEA.K(332378), QEA.K(332522));
			OXA.Add(MXA.WT, QEA.K(332674), QEA.K(332775));
			OXA.Add(MXA.VT, QEA.K(332905), QEA.K(333075));
			OXA.Add(MXA.UXP, QEA.K(333263), QEA.K(333380));
			OXA.Add(MXA.GT, QEA.K(333520), QEA.K(333690));
			OXA.Add(MXA.JT, QEA.K(333878), QEA.K(334048));
			OXA.Add(MXA.IT, QEA.K(334236), QEA.K(334406));
			OXA.Add(MXA.QT, QEA.K(334594), QEA.K(334832));
			OXA.Add(MXA.RT, QEA.K(335104), QEA.K(335306));
			OXA.Add(MXA.ST, QEA.K(335528), QEA.K(335766));
			OXA.Add(MXA.FT, QEA.K(336038), QEA.K(336240));
			OXA.Add(MXA.ET, QEA.K(336462), QEA.K(336700));
			OXA.Add(MXA.LT, QEA.K(336972), QEA.K(337174));
			OXA.Add(MXA.TT, QEA.K(337396), QEA.K(337634));
			OXA.Add(MXA.XXP, QEA.K(337906), QEA.K(338108));
			OXA.Add(MXA.PXP, QEA.K(338330), QEA.K(338470));
			OXA.Add(MXA.KXP, QEA.K(338622), QEA.K(338762));
			OXA.Add(MXA.AXP, QEA.K(338914), QEA.K(339092));
			OXA.Add(MXA.MXP, QEA.K(339302), QEA.K(339405));
			OXA.Add(MXA.OXP, QEA.K(339502), QEA.K(339654));
			OXA.Add(MXA.HXP, QEA.K(339820), QEA.K(340012));
			OXA.Add(MXA.ZXP, QEA.K(340224), QEA.K(340402));
			OXA.Add(MXA.DXP, QEA.K(340596), QEA.K(340920));
			OXA.Add(MXA.YXP, QEA.K(341330), QEA.K(341526));
			OXA.Add(MXA.NXP, QEA.K(341748), QEA.K(341920));
			OXA.Add(MXA.WXP, QEA.K(342104), QEA.K(342242));
			OXA.Add(MXA.VXP, QEA.K(342392), QEA.K(342548));
			OXA.Add(MXA.GXP, QEA.K(342722), QEA.K(342839));
			OXA.Add(MXA.JXP, QEA.K(342971), QEA.K(343155));
			// IXP places DFA.A between two strings in both texts; it is the last row in the table
			// that depends on DFA.A.
			OXA.Add(MXA.IXP, QEA.K(343399) + DFA.A + QEA.K(343835), QEA.K(344097) + DFA.A + QEA.K(344639));
			OXA.Add(MXA.QXP, QEA.K(344961), QEA.K(345040));
			OXA.Add(MXA.CXP, QEA.K(345125), QEA.K(345238));
			OXA.Add(MXA.RXP, QEA.K(345359), QEA.K(345605));
			OXA.Add(MXA.SXP, QEA.K(345925), QEA.K(346275));
			OXA.Add(MXA.FXP, QEA.K(346649), QEA.K(346893));
			OXA.Add(MXA.EXP, QEA.K(347155), QEA.K(347293));
			OXA.Add(MXA.LXP, QEA.K(347443), QEA.K(347803));
			OXA.Add(MXA.BXP, QEA.K(348273), QEA.K(348519));
			OXA.Add(MXA.TXP, QEA.K(348861), QEA.K(348986));
			OXA.Add(MXA.XPP, QEA.K(349116), QEA.K(349264));
			OXA.Add(MXA.PPP, QEA.K(349422), QEA.K(349515));
			OXA.Add(MXA.KPP, QEA.K(349612), QEA.K(349729));
			OXA.Add(MXA.APP, QEA.K(349889), QEA.K(350006));
			OXA.Add(MXA.MPP, QEA.K(350170), QEA.K(350328));
			OXA.Add(MXA.UPP, QEA.K(350516), QEA.K(350658));
			OXA.Add(MXA.OPP, QEA.K(350822), QEA.K(351072));
			OXA.Add(MXA.HPP, QEA.K(351340), QEA.K(351584));
			OXA.Add(MXA.ZPP, QEA.K(351848), QEA.K(352048));
			OXA.Add(MXA.DPP, QEA.K(352278), QEA.K(352410));
			OXA.Add(MXA.YPP, QEA.K(352560), QEA.K(352880));
			OXA.Add(MXA.NPP, QEA.K(353248), QEA.K(353760));
			OXA.Add(MXA.WPP, QEA.K(354416), QEA.K(354846));
			OXA.Add(MXA.VPP, QEA.K(355358), QEA.K(355828));
			OXA.Add(MXA.GPP, QEA.K(356390), QEA.K(356860));
			OXA.Add(MXA.JPP, QEA.K(357428), QEA.K(357914));
			OXA.Add(MXA.IPP, QEA.K(358510), QEA.K(359046));
			OXA.Add(MXA.QPP, QEA.K(359688), QEA.K(359868));
			OXA.Add(MXA.CPP, QEA.K(360056), QEA.K(360179));
			OXA.Add(MXA.RPP, QEA.K(360317), QEA.K(360499));
			OXA.Add(MXA.SPP, QEA.K(360703), QEA.K(360897));
			OXA.Add(MXA.FPP, QEA.K(361141), QEA.K(361204));
			OXA.Add(MXA.EPP, QEA.K(361279), QEA.K(361423));
			OXA.Add(MXA.LPP, QEA.K(361587), QEA.K(361851));
			OXA.Add(MXA.BPP, QEA.K(362139), QEA.K(362541));
			OXA.Add(MXA.TPP, QEA.K(363073), QEA.K(363489));
			OXA.Add(MXA.XKP, QEA.K(364009), QEA.K(364773));
			OXA.Add(MXA.PKP, QEA.K(365685), QEA.K(365977));
			OXA.Add(MXA.KKP, QEA.K(366309), QEA.K(367087));
			OXA.Add(MXA.AKP, QEA.K(367925), QEA.K(368349));
			OXA.Add(MXA.MKP, QEA.K(368929), QEA.K(369365));
			OXA.Add(MXA.UKP, QEA.K(369925), QEA.K(370293));
			OXA.Add(MXA.OKP, QEA.K(370745), QEA.K(371107));
			OXA.Add(MXA.HKP, QEA.K(371539), QEA.K(371899));
			OXA.Add(MXA.ZKP, QEA.K(372345), QEA.K(372577));
			OXA.Add(MXA.DKP, QEA.K(372825), QEA.K(373247));
			OXA.Add(MXA.YKP, QEA.K(373751), QEA.K(374497));
			OXA.Add(MXA.NKP, QEA.K(375397), QEA.K(375915));
			OXA.Add(MXA.WKP, QEA.K(376547), QEA.K(376915));
			OXA.Add(MXA.VKP, QEA.K(377347), QEA.K(377673));
			OXA.Add(MXA.GKP, QEA.K(378031), QEA.K(378395));
			OXA.Add(MXA.JKP, QEA.K(378761), QEA.K(379133));
			OXA.Add(MXA.IKP, QEA.K(379649), QEA.K(380133));
			// Last row appended. Once C returns, the count is no longer zero, so later N and Z
			// calls skip the fill, and keys near here take the longest scan to find.
			OXA.Add(MXA.QKP, QEA.K(380541), QEA.K(381051));
		}
	}
}
