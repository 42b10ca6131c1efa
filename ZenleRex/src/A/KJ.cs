/*
 * Supplies a form-selection tab group with a fixed table of form entries and works out which form
 * names apply to the current data. The table property returns the static standardForms array,
 * except when XC.AC equals IK.B(70761): then it builds, once, a copy with some entries swapped for
 * replacementForms entries and one extra entry appended at the end. The name-list property builds
 * a fresh collection on every read by running a long series of OD, PD, XC.UB and XC.WE checks,
 * each of which can add one or more names. Initialization runs the base setup first, then calls BD
 * for each name from XC.IE and selects the first tab page if there is one.
 */
using System;
using System.Collections.Specialized;

namespace A {

  /// <summary>
  /// Sealed subclass of FC that overrides the two name hooks, the initialization step and the two
  /// form properties. All of its tables are static, so every instance shares them.
  /// </summary>
  public sealed class KJ : FC {

    /// <summary>
    /// All four arguments go unchanged to the FC constructor. The class adds no per-instance state
    /// of its own.
    /// </summary>
    public KJ(ZUB tax,
        Crownwood.Magic.Controls.TabGroupLeaf tabGroupLeaf, int i, int baseIndex)
        : base(tax, tabGroupLeaf, i, baseIndex) {
    }

    /// <summary>
    /// Lazily built variant of the form table, shared by all instances. It stays null until LC is
    /// first read while XC.AC equals IK.B(70761). After that, every such read returns this same
    /// array, and nothing resets it.
    /// </summary>
    private static BH[] cachedForms;
    /// <summary>
    /// Label arrays are passed to BH as a whole and shared by consecutive entries that differ only
    /// in their leading int and in the int passed after the second argument.
    /// </summary>
    private static string[] labels165 = { IK.B(306214), IK.B(306253), IK.B(306292), IK.B(306331), IK.B(306370) };
    private static string[] labels163 = { IK.B(306407), IK.B(306446), IK.B(306485), IK.B(306524), IK.B(306563), IK.B(306602) };
    private static string[] labels130 = { IK.B(306639), IK.B(306678), IK.B(306717), IK.B(306756), IK.B(306795), IK.B(306834) };
    private static string[] labels105 = { IK.B(306869), IK.B(306906), IK.B(306943) };
    private static string[] labels107 = { IK.B(306980), IK.B(307017), IK.B(307054) };
    private static string[] labels102 = { IK.B(307091), IK.B(307140), IK.B(307189) };
    private static string[] labels106 = { IK.B(307238), IK.B(307275), IK.B(307312), IK.B(307349) };
    /// <summary>
    /// Matches labels130 except in its second element; the other five IK.B calls are the same.
    /// </summary>
    private static string[] labels142 = { IK.B(306639), IK.B(307386), IK.B(306717), IK.B(306756), IK.B(306795), IK.B(306834) };
    /// <summary>
    /// Its last element is the same IK.B(306834) call that ends labels130 and labels142.
    /// </summary>
    private static string[] labels171 = { IK.B(307427), IK.B(307466), IK.B(307505), IK.B(307544), IK.B(306834) };
    private static string[] labels114 = { IK.B(307583), IK.B(307628), IK.B(307673) };
    private static string[] labels119 = { IK.B(307718), IK.B(307759), IK.B(307800) };
    /// <summary>
    /// Only two elements, yet entries 148 to 159 pass it with int arguments from 0 to 11. That int
    /// is therefore not kept within this array's length here.
    /// </summary>
    private static string[] labels148 = { IK.B(307841), IK.B(307878) };
    private static string[] labels160 = { IK.B(307915), IK.B(307952) };
    private static string[] labels111 = { IK.B(307989), IK.B(308024) };
    /// <summary>
    /// Alternate entries used only by LC. Indices 0, 1, 3 and 4 take the place of the standard
    /// entries whose B value is IK.B(304212), IK.B(304219), IK.B(176141) and IK.B(304226). Each
    /// keeps that same second argument and the trailing strings but differs in the third; index 0
    /// also changes its leading int from 79 to 80. Index 2, built on IK.B(140405), has no standard
    /// counterpart and is appended after all copied entries.
    /// </summary>
    private static BH[] replacementForms = { new BH(80, IK.B(304212), IK.B(308059), IK.B(308102), IK.B(308145), IK.B(308190), false), new BH(81, IK.B(304219), IK.B(308235), IK.B(308272), IK.B(308428), true), new BH(90, IK.B(140405), IK.B(308574), IK.B(308613), IK.B(308799), true), new BH(90, IK.B(176141), IK.B(309001), IK.B(309040), IK.B(309139), true), new BH(88, IK.B(304226), IK.B(309275), IK.B(309312), IK.B(309446), true) };
    /// <summary>
    /// The first four slots are null, and LC's copy loop starts at index 4 because of them. From
    /// there the leading ints run from 79 upward, mostly one by one, with 111 used three times
    /// (sub-indices 0, 1 and 2), a gap after 119, and a final entry of 300. The last bool is false
    /// only for the 79, 80 and 300 entries.
    /// </summary>
    private static BH[] standardForms = { null, null, null, null, new BH(79, IK.B(304212), IK.B(309632), IK.B(309677), IK.B(308145), IK.B(308190), false), new BH(80, IK.B(309722), IK.B(309729), IK.B(309772), IK.B(309805), false), new BH(81, IK.B(304219), IK.B(309834), IK.B(308272), IK.B(308428), true), new BH(82, IK.B(304621), IK.B(309873), IK.B(309918), IK.B(309963), IK.B(310036), true), new BH(83, IK.B(304666), IK.B(310111), IK.B(310152), IK.B(310243), true), new BH(84, IK.B(304786), IK.B(310336), IK.B(310375), IK.B(310458), true), new BH(85, IK.B(70415), IK.B(310537), IK.B(310576), IK.B(310639), true), new BH(86, IK.B(83996), IK.B(310740), IK.B(310785), IK.B(310830), IK.B(310905), true), new BH(87, IK.B(304839), IK.B(311012), IK.B(311051), IK.B(311201), true), new BH(88, IK.B(304226), IK.B(311397), IK.B(309312), IK.B(309446), true), new BH(89, IK.B(304891), IK.B(311436), IK.B(311475), IK.B(311536), true), new BH(90, IK.B(176141), IK.B(311563), IK.B(309040), IK.B(309139), true), new BH(91, IK.B(305730), IK.B(311604), IK.B(311645), IK.B(311690), true), new BH(92, IK.B(305107), IK.B(311737), IK.B(311776), IK.B(311815), IK.B(311906), true), new BH(93, IK.B(305188), IK.B(312042), IK.B(312077), IK.B(312190), true), new BH(94, IK.B(305212), IK.B(312305), IK.B(312340), IK.B(312467), true), new BH(95, IK.B(305281), IK.B(312613), IK.B(312652), IK.B(312691), IK.B(312744), true), new BH(96, IK.B(305094), IK.B(312819), IK.B(312854), IK.B(312963), true), new BH(97, IK.B(305257), IK.B(313105), IK.B(313140), IK.B(313302), true), new BH(98, IK.B(304959), IK.B(313472), IK.B(313507), IK.B(313584), true), new BH(99, IK.B(305294), IK.B(313687), IK.B(313722), IK.B(313791), true), new BH(100, IK.B(305547), IK.B(313878), IK.B(313917), IK.B(313956), IK.B(314081), true), new BH(101, IK.B(305314), IK.B(314235), IK.B(314270), IK.B(314373), true), new BH(102, IK.B(305601), -1, labels102, IK.B(314492), IK.B(314587), true), new BH(103, IK.B(305338), IK.B(314708), IK.B(314747), IK.B(314786), IK.B(314859), true), new BH(104, IK.B(305656), IK.B(314976), IK.B(315011), IK.B(315104), true), new BH(105, IK.B(306033), -1, labels105, IK.B(315248), IK.B(315335), true), new BH(106, IK.B(306051), -1, labels106, IK.B(315434), IK.B(315493), true), new BH(107, IK.B(175231), -1, labels107, IK.B(315564), IK.B(315635), true), new BH(108, IK.B(305360), IK.B(315726), IK.B(315759), IK.B(315830), true), new BH(109, IK.B(305623), IK.B(315935), IK.B(315972), IK.B(316009), IK.B(316126), true), new BH(110, IK.B(305120), IK.B(316253), IK.B(316294), IK.B(316335), IK.B(316446), true), new BH(111, IK.B(296070), 0, labels111, IK.B(316626), IK.B(316691), true), new BH(111, IK.B(296085), 1, labels111, IK.B(316778), IK.B(316843), true), new BH(111, IK.B(296100), 2, labels111, IK.B(316930), IK.B(316995), true), new BH(112, IK.B(305721), IK.B(317082), IK.B(317117), IK.B(317152), IK.B(317215), true), new BH(113, IK.B(317310), IK.B(317325), IK.B(317366), IK.B(317447), true), new BH(114, IK.B(70284), -1, labels114, IK.B(317568), IK.B(317603), true), new BH(115, IK.B(302862), IK.B(317658), IK.B(317693), IK.B(317728), IK.B(317811), true), new BH(116, IK.B(69768), IK.B(307915), IK.B(307952), IK.B(317910), IK.B(317985), true), new BH(117, IK.B(318048), IK.B(318059), IK.B(318096), IK.B(318133), IK.B(318323), true), new BH(118, IK.B(305968), IK.B(318589), IK.B(318626), IK.B(318663), IK.B(318746), true), new BH(119, IK.B(318847), -1, labels119, IK.B(318856), IK.B(318967), true), new BH(130, IK.B(319133), 0, labels130, IK.B(319152), IK.B(319209), true), new BH(131, IK.B(319280), 1, labels130, IK.B(319299), IK.B(319356), true), new BH(132, IK.B(319427), 2, labels130, IK.B(319446), IK.B(319503), true), new BH(133, IK.B(319574), 3, labels130, IK.B(319593), IK.B(319650), true), new BH(134, IK.B(319721), 4, labels130, IK.B(319740), IK.B(319797), true), new BH(135, IK.B(319868), 5, labels130, IK.B(319887), IK.B(319944), true), new BH(136, IK.B(320015), 6, labels130, IK.B(320036), IK.B(320155), true), new BH(137, IK.B(320285), 7, labels130, IK.B(320306), IK.B(320425), true), new BH(138, IK.B(320555), 8, labels130, IK.B(320576), IK.B(320695), true), new BH(139, IK.B(320825), 9, labels130, IK.B(320846), IK.B(320965), true), new BH(140, IK.B(321095), 10, labels130, IK.B(321116), IK.B(321235), true), new BH(141, IK.B(321365), 11, labels130, IK.B(321386), IK.B(321505), true), new BH(142, IK.B(321635), 12, labels142, IK.B(321654), IK.B(321747), true), new BH(143, IK.B(321885), 13, labels142, IK.B(321904), IK.B(321997), true), new BH(144, IK.B(322135), 14, labels142, IK.B(322154), IK.B(322247), true), new BH(145, IK.B(322385), 15, labels142, IK.B(322404), IK.B(322497), true), new BH(146, IK.B(322635), 16, labels142, IK.B(322654), IK.B(322747), true), new BH(147, IK.B(322885), 17, labels142, IK.B(322904), IK.B(322997), true), new BH(148, IK.B(205557), 0, labels148, IK.B(323135), IK.B(323190), true), new BH(149, IK.B(205574), 1, labels148, IK.B(323257), IK.B(323312), true), new BH(150, IK.B(205591), 2, labels148, IK.B(323379), IK.B(323434), true), new BH(151, IK.B(205608), 3, labels148, IK.B(323501), IK.B(323556), true), new BH(152, IK.B(205625), 4, labels148, IK.B(323623), IK.B(323678), true), new BH(153, IK.B(205642), 5, labels148, IK.B(323745), IK.B(323800), true), new BH(154, IK.B(323867), 6, labels148, IK.B(323884), IK.B(323939), true), new BH(155, IK.B(324006), 7, labels148, IK.B(324023), IK.B(324078), true), new BH(156, IK.B(324145), 8, labels148, IK.B(324162), IK.B(324217), true), new BH(157, IK.B(324284), 9, labels148, IK.B(324303), IK.B(324360), true), new BH(158, IK.B(324429), 10, labels148, IK.B(324448), IK.B(324505), true), new BH(159, IK.B(324574), 11, labels148, IK.B(324593), IK.B(324650), true), new BH(160, IK.B(302871), 0, labels160, IK.B(324719), IK.B(324800), true), new BH(161, IK.B(302888), 1, labels160, IK.B(324869), IK.B(324950), true), new BH(162, IK.B(302905), 2, labels160, IK.B(325019), IK.B(325100), true), new BH(163, IK.B(49848), -1, labels163, IK.B(325169), IK.B(325254), true), new BH(164, IK.B(306111), IK.B(325329), IK.B(325368), IK.B(325407), IK.B(325595), true), new BH(165, IK.B(49734), 0, labels165, IK.B(325867), IK.B(325922), true), new BH(166, IK.B(49753), 1, labels165, IK.B(325979), IK.B(326034), true), new BH(167, IK.B(49772), 2, labels165, IK.B(326091), IK.B(326146), true), new BH(168, IK.B(49791), 3, labels165, IK.B(326203), IK.B(326258), true), new BH(169, IK.B(49810), 4, labels165, IK.B(326315), IK.B(326370), true), new BH(170, IK.B(49829), 5, labels165, IK.B(326427), IK.B(326482), true), new BH(171, IK.B(326539), 18, labels171, IK.B(326558), IK.B(326641), true), new BH(172, IK.B(326779), 19, labels171, IK.B(326798), IK.B(326881), true), new BH(173, IK.B(327019), 20, labels171, IK.B(327038), IK.B(327121), true), new BH(174, IK.B(327259), 21, labels171, IK.B(327278), IK.B(327361), true), new BH(175, IK.B(327499), 22, labels171, IK.B(327518), IK.B(327601), true), new BH(176, IK.B(327739), 23, labels171, IK.B(327758), IK.B(327841), true), new BH(300, IK.B(70793), IK.B(327979), IK.B(328018), IK.B(328081), false) };

    /// <summary>
    /// Passes the name straight on to XC.BE. This class adds nothing else.
    /// </summary>
    public override void GC(string name) {
      XC.BE(name);
    }

    /// <summary>
    /// Passes the name straight on to XC.EE, in the same way GC uses XC.BE.
    /// </summary>
    public override void HC(string name) {
      XC.EE(name);
    }

    /// <summary>
    /// The base initialization must run before the loop, because BD is then called once per name on
    /// whatever the base call set up.
    /// </summary>
    public override void IC() {
      base.IC();
      // The names come from XC.IE, not from MC. The tabs built here follow whatever that
      // collection holds, in its order, and a duplicate name leads to a second BD call.
      StringCollection forms = XC.IE();
      foreach (string name in forms)
        BD(name);
      // The count check guards the [0] index. With no tabs, nothing is selected and nothing is
      // thrown.
      if (A.TabPages.Count != 0)
        A.TabPages[0].Selected = true;
    }

    /// <summary>
    /// Returns either the shared standardForms array or the cached variant. Callers get the array
    /// itself rather than a copy.
    /// </summary>
    public override BH[] LC {
      get {
        // This is the same XC.AC test that gates the IK.B(140405) name in MC. In this mode the
        // form table gains the entry built on that name, and MC can add the matching name.
        if (XC.AC.Equals(IK.B(70761))) {
          // Once built, the cache is returned for as long as this mode holds. If XC.AC later
          // differs, the method falls through and returns standardForms, while the cache stays in
          // place for a later switch back.
          if (cachedForms != null)
            return cachedForms;
          // GetLength(0) on a one-dimensional array is its length. The extra slot holds the
          // appended entry: with n standard slots, the copies fill 0 to n-1 and slot n takes
          // replacementForms[2].
          cachedForms = new BH[standardForms.GetLength(0) + 1];
          // Mirrors the four null leading slots of standardForms, so positions 0 to 3 line up
          // between the two tables.
          cachedForms[0] = cachedForms[1] = cachedForms[2] = cachedForms[3] = null;
          // The counter is declared outside the loop because its final value, equal to the
          // standard length, names the slot written after the loop ends.
          int i;
          // Each copied entry keeps its index, so every standard position maps to the same
          // position in the cache. Starting at 4 skips the null slots, whose B would throw if
          // read.
          for (i = 4; i < standardForms.GetLength(0); i++) {
            string name = standardForms[i].B;
            // The == operator on strings compares values. Exactly four B values are swapped, and
            // any other entry, including the one built on IK.B(140405) if present, is copied as it
            // is.
            if (name == IK.B(304212))
              cachedForms[i] = replacementForms[0];
            else if (name == IK.B(304219))
              cachedForms[i] = replacementForms[1];
            else if (name == IK.B(176141))
              cachedForms[i] = replacementForms[3];
            else if (name == IK.B(304226))
              cachedForms[i] = replacementForms[4];
            else
              cachedForms[i] = standardForms[i];
          }
          // After the loop, i equals the standard length, which is the last slot of the one-longer
          // array. replacementForms[2] goes there.
          cachedForms[i] = replacementForms[2];
          return cachedForms;
        }
        // Any other XC.AC value gives the plain table without building or touching the cache.
        return standardForms;
      }
    }

    /// <summary>
    /// Computed on every read with no caching. The result depends on the current values returned by
    /// OD, PD, XC.UB and XC.WE, and on XC.AC.
    /// </summary>
    public override StringCollection MC {
      get {
        // A new collection is made each time, so callers may change it without affecting later
        // reads.
        StringCollection forms = new StringCollection();
        // The only name added with no condition. Every result has at least this one entry, placed
        // first.
        forms.Add(IK.B(304212));
        if (OD(IK.B(174925), IK.B(3479)) != 0 || OD(IK.B(174925), IK.B(278832)) != 0) 
          forms.Add(IK.B(304219));
        // Any one of these OD results being non-zero is enough to add the name. Most keys share
        // the IK.B(304233) section, but two use IK.B(304440).
        if (OD(IK.B(304233), IK.B(304260)) != 0 ||
            OD(IK.B(304233), IK.B(304275)) != 0 ||
            OD(IK.B(304233), IK.B(304290)) != 0 ||
            OD(IK.B(304233), IK.B(304305)) != 0 ||
            OD(IK.B(304233), IK.B(304320)) != 0 ||
            OD(IK.B(304233), IK.B(304335)) != 0 ||
            OD(IK.B(304233), IK.B(304350)) != 0 ||
            OD(IK.B(304233), IK.B(304365)) != 0 ||
            OD(IK.B(304233), IK.B(304380)) != 0 ||
            OD(IK.B(304233), IK.B(304395)) != 0 ||
            OD(IK.B(304233), IK.B(304410)) != 0 ||
            OD(IK.B(304233), IK.B(304425)) != 0 ||
            OD(IK.B(304440), IK.B(304471)) != 0 ||
            OD(IK.B(304440), IK.B(304486)) != 0 ||
            OD(IK.B(304233), IK.B(304501)) != 0 ||
            OD(IK.B(304233), IK.B(304516)) != 0 ||
            OD(IK.B(304233), IK.B(304531)) != 0 ||
            OD(IK.B(304233), IK.B(304546)) != 0 ||
            OD(IK.B(304233), IK.B(304561)) != 0 ||
            OD(IK.B(304233), IK.B(304576)) != 0 ||
            OD(IK.B(304233), IK.B(304591)) != 0 ||
            OD(IK.B(304233), IK.B(304606)) != 0) {
          // The nested check below runs only once this name is in. IK.B(304666) can never appear
          // without IK.B(304621) before it.
          forms.Add(IK.B(304621));
          if (OD(IK.B(304440), IK.B(304628)) != 0 ||
              OD(IK.B(304440), IK.B(304647)) != 0)
            forms.Add(IK.B(304666));
        }
        if (OD(IK.B(83996), IK.B(304685)) != 0 ||
            OD(IK.B(83996), IK.B(304692)) != 0)
          forms.Add(IK.B(83996));
        if (OD(IK.B(304699), IK.B(304726)) != 0 ||
            OD(IK.B(304699), IK.B(304741)) != 0 ||
            OD(IK.B(304699), IK.B(304756)) != 0 ||
            OD(IK.B(304699), IK.B(304771)) != 0)
          forms.Add(IK.B(304786));
        if (OD(IK.B(70415), IK.B(304793)) != 0 ||
            OD(IK.B(70415), IK.B(304806)) != 0 ||
            OD(IK.B(70415), IK.B(304817)) != 0 ||
            OD(IK.B(70415), IK.B(304828)) != 0)
          forms.Add(IK.B(70415));
        // Same pattern for another section: six keys, any of which being non-zero adds a single
        // name.
        if (OD(IK.B(82409), IK.B(3479)) != 0 ||
            OD(IK.B(82409), IK.B(278832)) != 0 ||
            OD(IK.B(82409), IK.B(3499)) != 0 ||
            OD(IK.B(82409), IK.B(45904)) != 0 ||
            OD(IK.B(82409), IK.B(262529)) != 0 ||
            OD(IK.B(82409), IK.B(253090)) != 0)
          forms.Add(IK.B(304839));
        // This group mixes two sections and ends with a PD string comparison. The name is added if
        // any OD result is non-zero or if that PD value equals IK.B(38417).
        if (OD(IK.B(304226), IK.B(304846)) != 0 ||
            OD(IK.B(304226), IK.B(304853)) != 0 ||
            OD(IK.B(304226), IK.B(304860)) != 0 ||
            OD(IK.B(42743), IK.B(222336)) != 0 ||
            OD(IK.B(42743), IK.B(222366)) != 0 ||
            OD(IK.B(42743), IK.B(222351)) != 0 ||
            OD(IK.B(42743), IK.B(49264)) != 0 ||
            OD(IK.B(42743), IK.B(222381)) != 0 ||
            OD(IK.B(42743), IK.B(304756)) != 0 ||
            PD(IK.B(70793), IK.B(304865)).Equals(IK.B(38417)))
          forms.Add(IK.B(304226));
        if (OD(IK.B(32873), IK.B(3468)) != 0 ||
            OD(IK.B(32873), IK.B(3523)) != 0 ||
            OD(IK.B(32873), IK.B(3534)) != 0 ||
            OD(IK.B(32873), IK.B(45917)) != 0 ||
            OD(IK.B(32873), IK.B(304876)) != 0)
          forms.Add(IK.B(304891));
        if (OD(IK.B(176150), IK.B(253090)) != 0 ||
            OD(IK.B(176150), IK.B(253467)) != 0 ||
            OD(IK.B(176150), IK.B(3479)) != 0 ||
            OD(IK.B(176150), IK.B(278832)) != 0 ||
            OD(IK.B(176150), IK.B(3584)) != 0 ||
            OD(IK.B(176150), IK.B(253467)) != 0 ||
            OD(IK.B(176150), IK.B(259587)) != 0)
          forms.Add(IK.B(176141));
        // The && is evaluated first, so outside the IK.B(70761) mode none of the OD calls in the
        // parentheses run and the name is never added. This keeps the name list in step with LC,
        // which only includes the IK.B(140405) entry in that mode.
        if (XC.AC.Equals(IK.B(70761)) &&
            (OD(IK.B(176150), IK.B(253090)) != 0 ||
             OD(IK.B(140405), IK.B(140666)) != 0 ||
             OD(IK.B(140405), IK.B(141453)) != 0 ||
             OD(IK.B(140405), IK.B(304898)) != 0 ||
             OD(IK.B(140405), IK.B(304853)) != 0 ||
             OD(IK.B(140405), IK.B(143216)) != 0 ||
             OD(IK.B(140405), IK.B(304903)) != 0 ||
             OD(IK.B(140405), IK.B(304910)) != 0 ||
             OD(IK.B(140405), IK.B(304917)) != 0))
          forms.Add(IK.B(140405));
        if (OD(IK.B(304924), IK.B(304943)) != 0 ||
            OD(IK.B(304924), IK.B(304952)) != 0)
          forms.Add(IK.B(304959));
        if (OD(IK.B(126012), IK.B(304972)) != 0 ||
            OD(IK.B(126012), IK.B(304985)) != 0 ||
            OD(IK.B(126012), IK.B(305000)) != 0 ||
            OD(IK.B(126012), IK.B(305015)) != 0 ||
            OD(IK.B(126012), IK.B(305032)) != 0 ||
            OD(IK.B(126012), IK.B(305049)) != 0 ||
            OD(IK.B(126012), IK.B(305066)) != 0)
          forms.Add(IK.B(175231));
        if (OD(IK.B(305083), IK.B(3479)) != 0 ||
            OD(IK.B(305083), IK.B(3512)) != 0 ||
            OD(IK.B(305083), IK.B(3534)) != 0)
          forms.Add(IK.B(305094));
        // Gated on an exact string match rather than a non-zero OD result.
        if (PD(IK.B(70266), IK.B(84702)).Equals(IK.B(5436)))
          forms.Add(IK.B(305107));
        if (OD(IK.B(305120), IK.B(3499)) != 0)
          forms.Add(IK.B(305120));
        if (OD(IK.B(305133), IK.B(45917)) != 0 ||
            OD(IK.B(305133), IK.B(3512)) != 0 ||
            OD(IK.B(305133), IK.B(305144)) != 0 ||
            OD(IK.B(305133), IK.B(305155)) != 0 ||
            OD(IK.B(305133), IK.B(305166)) != 0 ||
            OD(IK.B(305133), IK.B(305177)) != 0)
          forms.Add(IK.B(305188));
        if (OD(IK.B(305201), IK.B(45917)) != 0 ||
            OD(IK.B(305201), IK.B(45928)) != 0 ||
            OD(IK.B(305201), IK.B(252955)) != 0)
          forms.Add(IK.B(305212));
        if (OD(IK.B(305225), IK.B(305236)) != 0 ||
            OD(IK.B(305225), IK.B(305243)) != 0 ||
            OD(IK.B(305225), IK.B(305250)) != 0)
          forms.Add(IK.B(305257));
        if (OD(IK.B(73960), IK.B(3479)) != 0 ||
            OD(IK.B(73960), IK.B(305270)) != 0 ||
            OD(IK.B(73960), IK.B(207514)) != 0 ||
            OD(IK.B(73960), IK.B(59044)) != 0 ||
            OD(IK.B(73960), IK.B(263901)) != 0)
          forms.Add(IK.B(305281));
        if (OD(IK.B(136127), IK.B(3523)) != 0 ||
            OD(IK.B(136127), IK.B(3584)) != 0)
          forms.Add(IK.B(305294));
        if (OD(IK.B(136127), IK.B(305307)) != 0)
          forms.Add(IK.B(305314));
        if (OD(IK.B(305327), IK.B(59044)) != 0 ||
            OD(IK.B(305327), IK.B(3573)) != 0 ||
            OD(IK.B(305327), IK.B(278832)) != 0 ||
            OD(IK.B(305327), IK.B(3597)) != 0 ||
            OD(IK.B(305327), IK.B(3499)) != 0 ||
            OD(IK.B(305327), IK.B(207514)) != 0 ||
            OD(IK.B(305327), IK.B(207551)) != 0)
          forms.Add(IK.B(305338));
        if (OD(IK.B(305351), IK.B(45928)) != 0)
          forms.Add(IK.B(305360));
        if (OD(IK.B(305371), IK.B(305382)) != 0 ||
            OD(IK.B(305371), IK.B(305393)) != 0 ||
            OD(IK.B(305371), IK.B(305404)) != 0 ||
            OD(IK.B(305371), IK.B(305415)) != 0 ||
            OD(IK.B(305371), IK.B(305426)) != 0 ||
            OD(IK.B(305371), IK.B(305437)) != 0 ||
            OD(IK.B(305371), IK.B(305448)) != 0 ||
            OD(IK.B(305371), IK.B(305459)) != 0 ||
            OD(IK.B(305371), IK.B(305470)) != 0 ||
            OD(IK.B(305371), IK.B(305481)) != 0 ||
            OD(IK.B(305371), IK.B(305492)) != 0 ||
            OD(IK.B(305371), IK.B(305503)) != 0 ||
            OD(IK.B(305371), IK.B(305514)) != 0 ||
            OD(IK.B(305371), IK.B(305525)) != 0 ||
            OD(IK.B(305371), IK.B(305536)) != 0)
          forms.Add(IK.B(305547));
        if (OD(IK.B(305560), IK.B(305571)) != 0 ||
            OD(IK.B(305560), IK.B(305580)) != 0 ||
            OD(IK.B(305560), IK.B(305585)) != 0 ||
            OD(IK.B(305560), IK.B(305590)) != 0 ||
            OD(IK.B(305560), IK.B(305571)) != 0)
          forms.Add(IK.B(305601));
        if (OD(IK.B(138196), IK.B(283540)) != 0 ||
            OD(IK.B(138196), IK.B(283629)) != 0 ||
            OD(IK.B(138196), IK.B(283767)) != 0 ||
            OD(IK.B(138196), IK.B(305614)) != 0)
          forms.Add(IK.B(305623));
        if (OD(IK.B(305634), IK.B(305645)) != 0)
          forms.Add(IK.B(305656));
        if (OD(IK.B(305669), IK.B(305676)) != 0 ||
            OD(IK.B(305669), IK.B(305681)) != 0 ||
            OD(IK.B(305669), IK.B(305686)) != 0 ||
            OD(IK.B(305669), IK.B(305691)) != 0 ||
            OD(IK.B(305669), IK.B(305696)) != 0 ||
            OD(IK.B(305669), IK.B(305705)) != 0 ||
            OD(IK.B(305669), IK.B(305714)) != 0)
          forms.Add(IK.B(305721));
        // The || chain stops at the first true test. The tests combine XC.UB flags, one PD
        // equality check and PD values that only need to be non-empty (Length greater than 0).
        if (XC.UB(IK.B(305730), IK.B(305739)) ||
            PD(IK.B(305730), IK.B(305754)).Equals(IK.B(305765)) ||
            PD(IK.B(305730), IK.B(305778)).Length > 0 ||
            PD(IK.B(305730), IK.B(305793)).Length > 0 ||
            PD(IK.B(305730), IK.B(305808)).Length > 0 ||
            PD(IK.B(305730), IK.B(305823)).Length > 0 ||
            PD(IK.B(305730), IK.B(305840)).Length > 0 ||
            PD(IK.B(305730), IK.B(305857)).Length > 0 ||
            XC.UB(IK.B(305730), IK.B(305874)) ||
            XC.UB(IK.B(305730), IK.B(305889)) ||
            XC.UB(IK.B(305730), IK.B(305904)) ||
            PD(IK.B(305730), IK.B(305923)).Length > 0 ||
            PD(IK.B(305730), IK.B(305938)).Length > 0 ||
            PD(IK.B(305730), IK.B(305953)).Length > 0)
          forms.Add(IK.B(305730));
        if (XC.UB(IK.B(305968), IK.B(305977)))
          forms.Add(IK.B(305968));
        if (OD(IK.B(303801), IK.B(305998)) != 0 ||
            OD(IK.B(303801), IK.B(306009)) != 0)
          forms.Add(IK.B(302862));
        if (OD(IK.B(306020), IK.B(276693)) != 0)
          forms.Add(IK.B(306033));
        if (OD(IK.B(142789), IK.B(306044)) != 0)
          forms.Add(IK.B(306051));
        // Three numbered names are built from slots 0 to 2. The label is the slot number plus one,
        // so slot 0 gives IK.B(306062) + "1" + IK.B(80552).
        for (var j = 0; j < 3; j++) {
          GN item = XC.WE(IK.B(303808), j);
          // A slot counts only when XC.WE returns an item and its QJ is true. A null item is
          // skipped without reading QJ.
          if (item != null && item.QJ)
            forms.Add(IK.B(306062) + Convert.ToString(j + 1) + IK.B(80552));
        }
        // The gn variable is reused by every loop below, and each loop overwrites it on its first
        // pass.
        GN gn = XC.WE(IK.B(49152), 0);
        if (gn != null && gn.QJ) {
          forms.Add(IK.B(49848));
          // Runs only inside the block above, so IK.B(306111) depends both on slot 0 of
          // IK.B(49152) passing and on these three OD checks.
          if (OD(IK.B(306075), IK.B(306090)) != 0 ||
              OD(IK.B(306075), IK.B(306097)) != 0 ||
              OD(IK.B(306075), IK.B(306104)) != 0)
            forms.Add(IK.B(306111));
        }
        // Twelve slots of IK.B(205226), numbered 1 to 12 in the added names.
        for (var i = 0; i < 12; i++) {
          gn = XC.WE(IK.B(205226), i);
          if (gn != null && gn.QJ)
            forms.Add(IK.B(306124) + Convert.ToString(i + 1) + IK.B(80552));
        }
        // Six slots of IK.B(49137), numbered 1 to 6 in the same prefix, number, suffix form.
        for (var i = 0; i < 6; i++) {
          gn = XC.WE(IK.B(49137), i);
          if (gn != null && gn.QJ)
            forms.Add(IK.B(306137) + Convert.ToString(i + 1) + IK.B(80552));
        }
        // This loop and the next three each read one block of six from IK.B(130376). The offsets
        // 6, 12, 18 and 0 cover slots 0 to 23, and each block has its own prefix but restarts its
        // numbers at 1. For example, i2 = 2 here reads slot 8 and adds IK.B(306152) + "3" +
        // IK.B(80552).
        for (var i2 = 0; i2 < 6; i2++) {
          gn = XC.WE(IK.B(130376), 6 + i2);
          if (gn != null && gn.QJ)
            forms.Add(IK.B(306152) + Convert.ToString(i2 + 1) + IK.B(80552));
        }
        for (var i2 = 0; i2 < 6; i2++) {
          gn = XC.WE(IK.B(130376), 12 + i2);
          if (gn != null && gn.QJ)
            forms.Add(IK.B(306169) + Convert.ToString(i2 + 1) + IK.B(80552));
        }
        for (var i2 = 0; i2 < 6; i2++) {
          gn = XC.WE(IK.B(130376), 18 + i2);
          if (gn != null && gn.QJ)
            forms.Add(IK.B(306184) + Convert.ToString(i2 + 1) + IK.B(80552));
        }
        // The block for slots 0 to 5 is read last, so its names come after those of slots 6 to 23
        // in the collection.
        for (var i2 = 0; i2 < 6; i2++) {
          gn = XC.WE(IK.B(130376), i2);
          if (gn != null && gn.QJ)
            forms.Add(IK.B(306199) + Convert.ToString(i2 + 1) + IK.B(80552));
        }
        // Names appear in the order their checks ran, and no check removes a name added earlier.
        return forms;
      }
    }

    /// <summary>
    /// Appends the elements of sr to strings one by one, keeping their order. A null sr would make
    /// foreach throw a NullReferenceException.
    /// </summary>
    private void AddAll(StringCollection strings, string[] sr) {
      foreach (string str in sr)
        strings.Add(str);
    }
  }

}
