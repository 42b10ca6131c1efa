/*
 * Holds a set of public static numeric values, an ordered table of string names and a membership
 * test over names, all reached through the type without any instance. The numbers are plain
 * mutable fields set once when the type is first used, so any code that assigns to one changes the
 * value for every later reader in the process. D is a positional table whose index order is fixed
 * by its initializer, and B answers whether a given name belongs to a fixed set that only partly
 * overlaps D.
 */
using System.Windows.Forms;
using System.Resources;

namespace A
{
    public class NSR
    {
        /// <summary>
        /// Does nothing; every member below is static, so callers use them without constructing an
        /// NSR.
        /// </summary>
        public NSR()
        {
        }

        /// <summary>
        /// Each of these fields is public, static and not readonly, so its starting value here
        /// holds only until some code assigns to it; nothing in this type checks or restores them.
        /// </summary>
        public static double S = 16563;
        public static double U = 16563;
        public static double R = 13247;
        public static double A = 10000;
        public static double K = 13156;
        public static double T = 12818;
        /// <summary>
        /// Static field initializers run in textual order, so S already holds 16563 when M is set;
        /// moving M above S would leave M at 0. Because double is a value type, a later assignment
        /// to S leaves M at 16563, so the two can drift apart.
        /// </summary>
        public static double M = S;
        public static double O = 10000;
        public static double N = 10000;
        public static double Q = 5000;
        public static double W = 2000;
        public static double L = 14911;
        public static double C = 7456;
        public static double V = 2982;
        public static double Z = 27830;

        /// <summary>
        /// Index 0 holds the empty string and the names start at index 1. The order does not follow
        /// the numeric suffixes: "normal30" sits between "normal017" and "normal018", and
        /// "normalDC" sits between "normal031" and "normal033". An index therefore cannot be worked
        /// out from a name's digits and must be looked up in the array. Inserting or removing an
        /// entry shifts every later index.
        /// </summary>
        public static string[] D = new string[] {
            "",
            "normal000",
            "normal001",
            "normal002",
            "normal003",
            "normal004",
            "normal005",
            "normal006",
            "normal007",
            "normal008",
            "normal009",
            "normal010",
            "normal011",
            "normal012",
            "normal013",
            "normal014",
            "normal015",
            "normal016",
            "normal017",
            "normal30",
            "normal018",
            "normal019",
            "normal020",
            "normal021",
            "normal022",
            "normal023",
            "normal024",
            "normal025",
            "normal026",
            "normal027",
            "normal028",
            "normal029",
            "normal032",
            "normal031",
            "normalDC",
            "normal033",
            "normal034",
            "normal035",
            "normal110",
            "normal036",
            "normal037",
            "normal038",
            "normal039",
            "normal040",
            "normal042",
            "normal043",
            "normal044",
            "normal045",
            "normal046",
            "normal047",
            "normal048",
            "normal049",
            "normal050",
            "normal051",
            "normal052",
            "normal053",
            "normal112",
            "normal111",
            "normal054",
            "normal115",
            "normal055",
            "normal056",
            "normal057",
            "normal058",
            "normal059",
            "normal060",
            "normal061",
            "normal062",
            "normal063",
            "normal064",
            "normal121",
            "normal065",
            "normal066",
            "normal067",
            "normal068",
            "normal116",
            "normal117",
            "normal118",
            "normal069",
            "normal070",
            "normal071",
            "normal072",
            "normal73",
            "normal140",
            "normal074",
            "normal075",
            "normal076",
            "normal077",
            "normal078",
            "normal079",
            "normal080",
            "normal081",
            "normal082",
            "normal083",
            "normal84",
            "normal085",
            "normal",
            "normal141",
            "normal142",
            "normal143",
            "normal144",
            "normal145",
            "normal146",
            "normal147",
            "normal148",
            "normal149",
            "normal150",
            "normal151",
            "normal152",
            "normal153",
            "normal154",
            "normal155",
            "normal156",
            "normal157",
            "normal158",
            "normal159",
            "normal160",
            "normal161",
            "normal162",
            "normal163",
            "normal164",
            "normal165",
            "normal166",
            "normal167",
            "normal168",
            "normal169",
            "normal170",
            "normal171",
            "normal172",
            "normal173",
            "normal174",
            "normal175",
            "normal176",
            "normal177",
            "normal178",
            "normal179",
            "normal180",
            "normal181",
            "normal182",
            "normal183",
            "normal184",
            "normal185",
            "normal186",
            "normal187",
            "normal188",
            "normal189",
            "normal190",
            "normal191",
            "normal192",
            "normal193",
            "normal194",
            "normal195",
            "normal196",
            "normal197",
            "normal198",
            "normal199",
            "normal200",
            "normal201",
            "normal202",
            "normal203",
            "normal204",
            "normal205",
            "normal206",
            "normal207",
            "normal208",
            "normal209",
            "normal210",
            "normal211",
            "normal212",
            "normal213",
            "normal214",
            "normal215",
            "normal216",
            "normal217",
            "normal218",
            "normal219",
            "normal220",
            "normal221",
            "normal222",
            "normal223",
            "normal224",
            "normal225",
            "normal226",
            "normal227",
            "normal228",
            "normal229",
            "normal230",
            "normal231",
            "normal232",
            "normal233",
            "normal234",
            "normal235",
            "normal236",
            "normal237",
            "normal238",
            "normal239",
            "normal240",
            "normal241",
            "normal242",
            "normal243",
            "normal244",
            "normal245",
            "normal246",
            "normal247",
            "normal248",
            "normal249",
            "normal250",
            "normal251",
            "normal252",
            "normal253",
            "normal254",
            "normal255",
            "normal256",
            "normal257",
            "normal258",
            "normal259",
            "normal260",
            "normal261",
            "normal262",
            "normal263",
            "normal264",
            "normal265",
            "normal266",
            "normal267",
            "normal268",
            "normal269",
            "normal270",
            "normal271",
            "normal272",
            "normal273",
            "normal274",
            "normal275",
            "normal276",
            "normal277",
            "normal278",
            "normal279",
            "normal280",
            "normal281",
            "normal282",
            "normal283",
            "normal284",
            "normal285",
            "normal286",
            "normal287",
            "normal288",
            "normal289",
            "normal290",
            "normal291",
            "normal292",
            "normal293"
        };

        /// <summary>
        /// Returns true only for an exact, case-sensitive match with one of the listed strings; any
        /// other input, including null, falls through to false because a null string matches no
        /// case label.
        /// </summary>
        public static bool B(string value)
        {
            // The set is tested by a string switch, so the order of the labels has no effect, and
            // adding a name only needs one more case label before the shared return.
            switch (value)
            {
                case "normal074":
                case "normal075":
                case "normal045":
                case "normal071":
                case "normal024":
                case "normal027":
                case "normal019":
                case "normal032":
                case "normal066":
                case "normal013":
                case "normal038":
                case "normal069":
                case "normal050":
                // This label and the "String1" and "String2" labels below are not entries of D, so
                // B can return true for names that D does not contain.
                case "normal{0A0D546E-3436-4006-AF87-640A3168070E}":
                case "normal070":
                case "normal016":
                case "normal025":
                case "normal022":
                case "normal043":
                case "normal048":
                case "normal067":
                case "normal023":
                case "normal077":
                case "String2":
                case "String1":
                case "normal060":
                case "normal057":
                    return true;
            }

            // Reached for every name not listed above, so any name outside the case set yields
            // false, whether or not it appears in D.
            return false;
        }
    }
}
