/*
 * Holds static numeric values, one string table and one membership test, so callers reach them
 * without an instance. The fifteen doubles are plain public fields that any caller can reassign,
 * and every reader in the process then sees the new value. L is filled from OIS.N once, when the
 * type initializer runs. U calls OIS.N afresh on every call.
 */
namespace A
{
    /// <summary>
    /// The class is not static, but every member is, so an instance would carry no state of its
    /// own.
    /// </summary>
    public class CIS
    {
        /// <summary>
        /// These are not const or readonly, so a write is seen by every reader in the process. C, E
        /// and D start at the same value, as do S, Z and R. Each is still a separate field, so
        /// changing one leaves the others as they were.
        /// </summary>
        public static double C = 16255.0;

        public static double E = 16255.0;

        public static double N = 13247.0;

        public static double S = 10000.0;

        public static double M = 12910.0;

        public static double K = 12704.0;

        public static double D = 16255.0;

        public static double Z = 10000.0;

        public static double R = 10000.0;

        public static double T = 5000.0;

        public static double A = 2000.0;

        public static double W = 14633.0;

        public static double O = 7317.0;

        public static double P = 2927.0;

        public static double B = 27230.0;

        /// <summary>
        /// The type initializer fills this once, after the doubles, in declaration order. It holds
        /// 255 strings and starts with OIS.N(357). The array is public and mutable, so an element
        /// written by any caller stays changed for the process. If OIS.N throws here, the first use
        /// of CIS fails with TypeInitializationException.
        /// </summary>
        public static string[] L = new string[]
        {
            OIS.N(357), OIS.N(410220), OIS.N(410253), OIS.N(410290), OIS.N(410315), OIS.N(410340), OIS.N(410379), OIS.N(410404), OIS.N(410427), OIS.N(410454),
            OIS.N(410485), OIS.N(410534), OIS.N(410563), OIS.N(410588), OIS.N(410609), OIS.N(410638), OIS.N(410663), OIS.N(410694), OIS.N(410717), OIS.N(410754),
            OIS.N(410779), OIS.N(410810), OIS.N(410837), OIS.N(410862), OIS.N(410887), OIS.N(410910), OIS.N(410931), OIS.N(410956), OIS.N(410979), OIS.N(411052),
            OIS.N(411127), OIS.N(411182), OIS.N(411209), OIS.N(411246), OIS.N(411269), OIS.N(411340), OIS.N(411385), OIS.N(411412), OIS.N(411475), OIS.N(411500),
            OIS.N(411551), OIS.N(411578), OIS.N(411605), OIS.N(411644), OIS.N(411675), OIS.N(411714), OIS.N(411773), OIS.N(411792), OIS.N(411813), OIS.N(411856),
            OIS.N(411923), OIS.N(411980), OIS.N(412007), OIS.N(412032), OIS.N(412053), OIS.N(412172), OIS.N(412207), OIS.N(412238), OIS.N(412303), OIS.N(412328),
            OIS.N(412347), OIS.N(412372), OIS.N(412395), OIS.N(412434), OIS.N(412459), OIS.N(412486), OIS.N(412513), OIS.N(412560), OIS.N(412585), OIS.N(412606),
            OIS.N(412639), OIS.N(412684), OIS.N(412709), OIS.N(412734), OIS.N(412761), OIS.N(412826), OIS.N(412863), OIS.N(412882), OIS.N(412907), OIS.N(412930),
            OIS.N(412967), OIS.N(413010), OIS.N(413075), OIS.N(413096), OIS.N(413119), OIS.N(413144), OIS.N(413169), OIS.N(413190), OIS.N(413219), OIS.N(413242),
            OIS.N(413271), OIS.N(413296), OIS.N(413327), OIS.N(413346), OIS.N(413375), OIS.N(413402), OIS.N(413425), OIS.N(413462), OIS.N(413485), OIS.N(413506),
            OIS.N(413583), OIS.N(413652), OIS.N(413679), OIS.N(413708), OIS.N(413733), OIS.N(413758), OIS.N(413779), OIS.N(413808), OIS.N(413869), OIS.N(413888),
            OIS.N(413913), OIS.N(413946), OIS.N(413969), OIS.N(413990), OIS.N(414015), OIS.N(414036), OIS.N(414059), OIS.N(414082), OIS.N(414113), OIS.N(414134),
            OIS.N(414161), OIS.N(414264), OIS.N(414327), OIS.N(414350), OIS.N(414381), OIS.N(414456), OIS.N(414479), OIS.N(414504), OIS.N(414529), OIS.N(414554),
            OIS.N(414575), OIS.N(414612), OIS.N(414641), OIS.N(414672), OIS.N(414693), OIS.N(414788), OIS.N(414819), OIS.N(414844), OIS.N(414867), OIS.N(414894),
            OIS.N(414921), OIS.N(414940), OIS.N(414961), OIS.N(415004), OIS.N(415035), OIS.N(415066), OIS.N(415095), OIS.N(415120), OIS.N(415143), OIS.N(415216),
            OIS.N(415267), OIS.N(415290), OIS.N(415317), OIS.N(415348), OIS.N(415379), OIS.N(415404), OIS.N(415435), OIS.N(415476), OIS.N(415501), OIS.N(415522),
            OIS.N(415543), OIS.N(415576), OIS.N(415613), OIS.N(415646), OIS.N(415675), OIS.N(415696), OIS.N(415721), OIS.N(415740), OIS.N(415779), OIS.N(415822),
            OIS.N(415881), OIS.N(415904), OIS.N(415923), OIS.N(415950), OIS.N(415971), OIS.N(415994), OIS.N(416037), OIS.N(416064), OIS.N(416083), OIS.N(416116),
            OIS.N(416143), OIS.N(416166), OIS.N(416193), OIS.N(416226), OIS.N(416247), OIS.N(416272), OIS.N(416297), OIS.N(416344), OIS.N(416367), OIS.N(416410),
            OIS.N(416509), OIS.N(416562), OIS.N(416595), OIS.N(416658), OIS.N(416719), OIS.N(416794), OIS.N(416815), OIS.N(416846), OIS.N(416899), OIS.N(416934),
            OIS.N(416959), OIS.N(416982), OIS.N(417013), OIS.N(417048), OIS.N(417077), OIS.N(417138), OIS.N(417201), OIS.N(417228), OIS.N(417269), OIS.N(417294),
            OIS.N(417329), OIS.N(417428), OIS.N(417461), OIS.N(417482), OIS.N(417511), OIS.N(417532), OIS.N(417559), OIS.N(417614), OIS.N(417643), OIS.N(417666),
            OIS.N(417699), OIS.N(417750), OIS.N(417773), OIS.N(417804), OIS.N(417871), OIS.N(417898), OIS.N(417931), OIS.N(417950), OIS.N(417975), OIS.N(417996),
            OIS.N(418045), OIS.N(418070), OIS.N(418093), OIS.N(418128), OIS.N(418187), OIS.N(418210), OIS.N(418233), OIS.N(418258), OIS.N(418309), OIS.N(418406),
            OIS.N(418443), OIS.N(418526), OIS.N(418551), OIS.N(418582), OIS.N(418637), OIS.N(418714), OIS.N(418741), OIS.N(418800), OIS.N(418853), OIS.N(418898),
            OIS.N(418957), OIS.N(418996), OIS.N(419017), OIS.N(419040), OIS.N(419067)
        };

        /// <summary>
        /// Returns true when C equals any of 27 strings from OIS.N. The string == operator compares
        /// ordinally and is case-sensitive, so a value that differs only in case or padding does
        /// not match. The || chain stops at the first match, so a call runs OIS.N only for the
        /// comparisons it reaches. The parameter C hides the static field C inside this method.
        /// </summary>
        public static bool U(string C)
        {
            return C == OIS.N(1223)
                || C == OIS.N(3835)
                || C == OIS.N(4452)
                || C == OIS.N(31613)
                || C == OIS.N(4997)
                || C == OIS.N(14293)
                || C == OIS.N(8192)
                || C == OIS.N(5875)
                || C == OIS.N(4539)
                || C == OIS.N(4954)
                || C == OIS.N(4496)
                || C == OIS.N(4595)
                || C == OIS.N(4899)
                || C == OIS.N(6014)
                || C == OIS.N(4850)
                || C == OIS.N(146)
                || C == OIS.N(14800)
                || C == OIS.N(31209)
                || C == OIS.N(1274)
                || C == OIS.N(3753)
                || C == OIS.N(22709)
                || C == OIS.N(5505)
                || C == OIS.N(30982)
                || C == OIS.N(176)
                || C == OIS.N(31250)
                || C == OIS.N(29957)
                || C == OIS.N(6678);
        }
    }
}
