/*
 * Keeps a process-wide table of text entries keyed by OPC values. Each entry has a long and a
 * short message, and some entries also have a long and a short caption. The table fills itself on
 * the first lookup: G and H call D, which calls L to append every entry. They then scan the list
 * and return the first entry whose id matches. The static flag behind E chooses whether lookups
 * return the short or the long form, and I, J and K pass H's result to string.Format with one to
 * three arguments. F is a separate helper that cuts the text form of a number a fixed distance
 * after a search string.
 */
using System;
using System.Collections;

namespace A
{
    /// <summary>
    /// All members are static and share one list and one flag, so every caller in the process sees
    /// the same entries and the same short/long choice.
    /// </summary>
    public sealed class QPC
    {
        #region Ctor
        /// <summary>
        /// Holds Phrase objects in the order L adds them. The list is non-generic, so the foreach
        /// loops in G and H cast each element back to Phrase. An empty list is the signal that the
        /// table has not been built yet.
        /// </summary>
        private static ArrayList phrases = new ArrayList();

        /// <summary>
        /// Starts false, so G and H return the long message and caption until E is set to true.
        /// Changing it affects every later lookup, including text already formatted through I, J or
        /// K on the next call.
        /// </summary>
        private static bool preferShort = false;

        /// <summary>
        /// Builds an entry with no captions. The Phrase constructor stores empty captions in this
        /// case, so G returns an empty string for any id added through this overload.
        /// </summary>
        private static void AddPhrase(OPC id, string message, string shortMessage)
        {
            phrases.Add(new Phrase(id, message, shortMessage));
        }

        /// <summary>
        /// Used only for the entries that also need a caption pair. The argument order here is
        /// message, short message, caption, short caption, matching the five-argument Phrase
        /// constructor, so swapping two arguments in a call in L would swap the texts returned by G
        /// or H.
        /// </summary>
        private static void AddPhrase(OPC id, string message, string shortMessage, string caption, string shortCaption)
        {
            phrases.Add(new Phrase(id, message, shortMessage, caption, shortCaption));
        }

        #endregion Ctor

        #region Properties

        /// <summary>
        /// Fills the table by delegating to L. Nothing checks whether entries already exist, so
        /// each call appends a full second set. Because G and H stop at the first matching id, the
        /// earliest copy of an entry is the one that is returned.
        /// </summary>
        public static void D()
        {
            L();
        }

        /// <summary>
        /// Una flag que se activa si se prefiere
        /// los mensajes con menos letras.
        /// </summary>
        public static bool E
        {
            // Reads the shared flag that G and H test on every lookup.
            get
            {
                return preferShort;
            }
            // Stores the choice for all callers. It does not rebuild the table, because each entry
            // already holds both the short and the long form.
            set
            {
                preferShort = value;
            }
        }

        #endregion Properties

        #region Methods

        /// <summary>
        /// Devuelve el valor de una cantidad. Limita el valor a dos
        /// decimales.
        /// </summary>
        /// <param name="amount">Cantidad</param>
        /// <returns>Cantidad con dos decimales</returns>
        public static string F(double amount)
        {
            // Convert.ToString formats the double with the current culture's defaults, so the
            // characters in text depend on the thread culture and on the size of the value.
            string text = Convert.ToString(amount);
            // Position of the first occurrence of the search string, or -1 when it is absent, for
            // example when the value has no fractional part in its text form.
            int separator = text.IndexOf(BID.B(837957));
            // Keeps the text up to the found position plus three characters, so the result is
            // truncated, not rounded. For example, with the match at index 2 of a seven-character
            // text, 2 + 3 = 5 is less than 7, so the first five characters are returned. When the
            // text already ends within those three characters, or there is no match, it is
            // returned unchanged.
            if (separator >= 0 && separator + 3 < text.Length)
                return text.Substring(0, separator + 3);
            else
                return text;
        }

        /// <summary>
        /// Returns the caption for id, choosing the short or long form by the shared flag. Entries
        /// added with the three-argument AddPhrase have empty captions, so for them the result is
        /// an empty string, exactly as for an id that is not in the table.
        /// </summary>
        public static string G(OPC id)
        {
            // en caso de que todavia no se haya inicializado
            // los valores en el string table
            if (phrases.Count == 0)
                D();

            // Linear scan in insertion order, so lookup time grows with the number of entries, and
            // the first entry with a matching Id wins.
            foreach (Phrase phrase in phrases)
            {
                if (phrase.Id == id)
                {
                    // The flag is read at each call, so the same id can give different captions
                    // before and after E changes.
                    if (preferShort == true)
                        return phrase.ShortCaption;
                    else
                        return phrase.Caption;
                }
            }

            // A missing id yields an empty string, not an exception. Callers cannot tell it apart
            // from a present entry with an empty caption.
            return "";
        }

        /// <summary>
        /// Returns the message for id, short or long by the shared flag, building the table first
        /// if the list is still empty. I, J and K depend on this method for their format strings.
        /// </summary>
        public static string H(OPC id)
        {
            // en caso de que todavia no se haya inicializado
            // los valores en el string table
            if (phrases.Count == 0)
                D();

            // Same first-match scan as in G, over the same shared list.
            foreach (Phrase phrase in phrases)
            {
                if (phrase.Id == id)
                {
                    // Both forms were stored when the entry was built, so switching E never needs
                    // the table rebuilt.
                    if (preferShort == true)
                        return phrase.ShortMessage;
                    else
                        return phrase.Message;
                }
            }

            // For an id with no entry, returns a fixed prefix joined to the id's string form, so a
            // missing entry shows up in the output instead of failing.
            return BID.B(837960) + id;
        }

        /// <summary>
        /// Obtiene el mensaje localizado.
        /// </summary>
        /// <param name="id">Identificador del mensaje.</param>
        /// <param name="value0">Valor que va a reemplazar param0</param>
        /// <returns>Mensaje formateado y localizado.</returns>
        public static string I(OPC id, string value0)
        {
            // H's result is used as the format string, so its placeholders decide where value0
            // appears. string.Format throws FormatException if that text refers to an argument
            // index beyond those supplied. A null value0 is formatted as an empty string.
            return string.Format(QPC.H(id), value0);
        }

        public static string J(OPC id, string value0, string value1)
        {
            return string.Format(QPC.H(id), value0, value1);
        }

        public static string K(OPC id, string value0, string value1, string value2)
        {
            return string.Format(QPC.H(id), value0, value1, value2);
        }

        #endregion Methods

        /// <summary>
        /// Appends every entry to the shared list, with no check for existing entries. Texts come
        /// from BID.B calls, and some are joined with values read from ZGD. Those joins are
        /// evaluated once, when the entry is built, so later changes to ZGD do not alter entries
        /// already stored.
        /// </summary>
        public static void L()
        {
            #region Universal
            // The order of these calls only matters if an id were added twice, since lookups
            // return the first match. The blank lines group entries without changing behaviour.
            AddPhrase(OPC.A, BID.B(837999), BID.B(838028));
            // The ZGD.C value is placed between two BID.B pieces in the long message and appended
            // to the end of the short one, fixed at the moment this line runs.
            AddPhrase(OPC.B, BID.B(838065) + ZGD.C + BID.B(838168), BID.B(838247) + ZGD.C);
            AddPhrase(OPC.C, BID.B(838443) + ZGD.C + BID.B(838168), BID.B(838530) + ZGD.C);
            AddPhrase(OPC.D, BID.B(838726), BID.B(838966));
            AddPhrase(OPC.E, BID.B(839256), BID.B(839590));
            AddPhrase(OPC.F, BID.B(839918), BID.B(840035));
            AddPhrase(OPC.G, BID.B(840187), BID.B(840288));
            AddPhrase(OPC.H, BID.B(840488), BID.B(840652));
            AddPhrase(OPC.I, BID.B(840830), BID.B(841044));
            AddPhrase(OPC.J, BID.B(841324), BID.B(841488));
            AddPhrase(OPC.K, BID.B(841674), BID.B(841838));
            AddPhrase(OPC.L, BID.B(842022), BID.B(842206));
            AddPhrase(OPC.M, BID.B(842400), BID.B(842572));
            AddPhrase(OPC.N, BID.B(842734), BID.B(842914));
            AddPhrase(OPC.O, BID.B(843060), BID.B(843198));
            AddPhrase(OPC.P, BID.B(843336), BID.B(843550));
            AddPhrase(OPC.Q, BID.B(843794), BID.B(843966));
            AddPhrase(OPC.R, BID.B(844144), BID.B(844304));
            AddPhrase(OPC.S, BID.B(844494), BID.B(844708));
            AddPhrase(OPC.T, BID.B(844974), BID.B(845108));
            AddPhrase(OPC.XH, BID.B(845268), BID.B(845730));
            AddPhrase(OPC.YH, BID.B(846256), BID.B(846442));
            AddPhrase(OPC.ZH, BID.B(846730), BID.B(847206));
            AddPhrase(OPC.AI, BID.B(847814), BID.B(848368));

            AddPhrase(OPC.U, BID.B(849102), BID.B(849217));
            AddPhrase(OPC.V, BID.B(849369), BID.B(849486));
            AddPhrase(OPC.W, BID.B(849644), BID.B(849918));
            AddPhrase(OPC.X, BID.B(850176), BID.B(850338));
            AddPhrase(OPC.Y, BID.B(850510), BID.B(850718));
            AddPhrase(OPC.Z, BID.B(850870), BID.B(850997));
            AddPhrase(OPC.AB, BID.B(851151), BID.B(851309));
            AddPhrase(OPC.BB, BID.B(851485), BID.B(851552));
            AddPhrase(OPC.CB, BID.B(851621), BID.B(851767));
            AddPhrase(OPC.DB, BID.B(851935), BID.B(852048));
            AddPhrase(OPC.EB, BID.B(852163), BID.B(852455));
            AddPhrase(OPC.FB, BID.B(852759), BID.B(853061));
            AddPhrase(OPC.GB, BID.B(853413), BID.B(853522));
            AddPhrase(OPC.HB, BID.B(853676), BID.B(853858));
            AddPhrase(OPC.IB, BID.B(854040), BID.B(854344));
            AddPhrase(OPC.JB, BID.B(854638), BID.B(854840));

            AddPhrase(OPC.KB, BID.B(855014), BID.B(855172));
            AddPhrase(OPC.LB, BID.B(855382), BID.B(855493));
            AddPhrase(OPC.MB, BID.B(855747), BID.B(855874));
            AddPhrase(OPC.NB, BID.B(856132), BID.B(856239));
            AddPhrase(OPC.OB, BID.B(856389), BID.B(856476));
            AddPhrase(OPC.PB, BID.B(856603), BID.B(856650));
            AddPhrase(OPC.QB, BID.B(856705), BID.B(856796));
            AddPhrase(OPC.RB, BID.B(856899), BID.B(857045));
            AddPhrase(OPC.SB, BID.B(857205), BID.B(857337));
            AddPhrase(OPC.TB, BID.B(857483), BID.B(857623));

            AddPhrase(OPC.IG, BID.B(857807), BID.B(857926));
            AddPhrase(OPC.UB, BID.B(858086), BID.B(858284));
            AddPhrase(OPC.VB, BID.B(858500), BID.B(858583));
            AddPhrase(OPC.WB, BID.B(858670), BID.B(858715));
            AddPhrase(OPC.XB, BID.B(858756), BID.B(858867));
            AddPhrase(OPC.YB, BID.B(858994), BID.B(859027));
            AddPhrase(OPC.ZB, BID.B(859076), BID.B(859236));

            AddPhrase(OPC.VH, BID.B(859414), BID.B(859630));
            AddPhrase(OPC.WH, BID.B(859892), BID.B(860112));
            AddPhrase(OPC.AC, BID.B(860348), BID.B(860514));
            AddPhrase(OPC.BC, BID.B(860738), BID.B(860803));
            AddPhrase(OPC.CC, BID.B(860876), BID.B(860955));
            AddPhrase(OPC.DC, BID.B(861036), BID.B(861184));
            AddPhrase(OPC.EC, BID.B(861406), BID.B(861538));
            AddPhrase(OPC.FC, BID.B(861692), BID.B(861868));
            AddPhrase(OPC.GC, BID.B(862020), BID.B(862218));
            AddPhrase(OPC.HC, BID.B(862430), BID.B(862604));
            AddPhrase(OPC.IC, BID.B(862826), BID.B(863076));
            AddPhrase(OPC.JC, BID.B(863376), BID.B(863750));
            AddPhrase(OPC.KC, BID.B(864188), BID.B(864315));
            AddPhrase(OPC.LC, BID.B(864477), BID.B(864572));
            AddPhrase(OPC.PC, BID.B(864685), BID.B(864776));
            AddPhrase(OPC.MC, BID.B(864891), BID.B(865035));
            AddPhrase(OPC.NC, BID.B(865207), BID.B(865415));
            AddPhrase(OPC.OC, BID.B(865607), BID.B(865811));
            AddPhrase(OPC.HG, BID.B(865999), BID.B(866066));

            // Both forms end with the current ZGD.C value, captured into the stored strings when
            // the table is built.
            AddPhrase(OPC.QC, BID.B(866167) + ZGD.C, BID.B(866331) + ZGD.C);
            AddPhrase(OPC.RC, BID.B(866511), BID.B(866643));
            AddPhrase(OPC.SC, BID.B(866764), BID.B(866928));
            AddPhrase(OPC.XC, BID.B(867114), BID.B(867175));
            AddPhrase(OPC.YC, BID.B(867222), BID.B(867275));
            AddPhrase(OPC.ZC, BID.B(867324), BID.B(867532));
            AddPhrase(OPC.AD, BID.B(867794), BID.B(868030));
            AddPhrase(OPC.TC, BID.B(868300), BID.B(868524));
            AddPhrase(OPC.UC, BID.B(868780), BID.B(868978));
            AddPhrase(OPC.VC, BID.B(869208), BID.B(869508));
            AddPhrase(OPC.WC, BID.B(869756), BID.B(869920));
            AddPhrase(OPC.BD, BID.B(870128), BID.B(870504));
            AddPhrase(OPC.CD, BID.B(870908), BID.B(871184));
            AddPhrase(OPC.DD, BID.B(871448), BID.B(871728));
            AddPhrase(OPC.ED, BID.B(872020), BID.B(872390));
            AddPhrase(OPC.FD, BID.B(872812), BID.B(873346));
            AddPhrase(OPC.GD, BID.B(873952), BID.B(874342));
            AddPhrase(OPC.HD, BID.B(874816), BID.B(874998));
            AddPhrase(OPC.ID, BID.B(875190), BID.B(875550));
            AddPhrase(OPC.JD, BID.B(875982), BID.B(876298));
            AddPhrase(OPC.KD, BID.B(876570), BID.B(876994));
            AddPhrase(OPC.LD, BID.B(877490), BID.B(877624));
            AddPhrase(OPC.MD, BID.B(877854), BID.B(877988));
            AddPhrase(OPC.ND, BID.B(878202), BID.B(878368));
            AddPhrase(OPC.OD, BID.B(878614), BID.B(878748));
            AddPhrase(OPC.PD, BID.B(878962), BID.B(879158));
            AddPhrase(OPC.QD, BID.B(879404), BID.B(879644));

            // The parentheses make the subtraction happen before concatenation, so a number is
            // inserted: if ZGD.B were 10, the text would contain 9. The short form ends with the
            // same BID.B(837957) string that F searches for.
            AddPhrase(OPC.EI, BID.B(879880) + (ZGD.B - 1) + BID.B(880078), BID.B(880095) + (ZGD.B - 1) + BID.B(837957));

            AddPhrase(OPC.RD, BID.B(880379), BID.B(880807));
            AddPhrase(OPC.SD, BID.B(881351), BID.B(881719));
            AddPhrase(OPC.TD, BID.B(882141), BID.B(882401));
            AddPhrase(OPC.UD, BID.B(882735), BID.B(883209));
            AddPhrase(OPC.OG, BID.B(883679), BID.B(884213));
            AddPhrase(OPC.PG, BID.B(884859), BID.B(885297));
            AddPhrase(OPC.QG, BID.B(885801), BID.B(886127));
            AddPhrase(OPC.VD, BID.B(886495), BID.B(886769));
            AddPhrase(OPC.WD, BID.B(887131), BID.B(887186));
            AddPhrase(OPC.XD, BID.B(887285), BID.B(887481));
            AddPhrase(OPC.YD, BID.B(887739), BID.B(887862));
            AddPhrase(OPC.ZD, BID.B(888026), BID.B(888392));
            AddPhrase(OPC.AE, BID.B(888778), BID.B(889148));
            AddPhrase(OPC.BE, BID.B(889496), BID.B(889621));
            AddPhrase(OPC.CE, BID.B(889783), BID.B(890125));
            AddPhrase(OPC.DE, BID.B(890519), BID.B(890661));
            AddPhrase(OPC.EE, BID.B(890809), BID.B(891135));
            AddPhrase(OPC.FE, BID.B(891427), BID.B(891755));
            AddPhrase(OPC.GE, BID.B(892099), BID.B(892427));
            // JG and KG are given identical message and short message texts, so H returns the same
            // result for both ids.
            AddPhrase(OPC.JG, BID.B(892769), BID.B(892894));
            AddPhrase(OPC.KG, BID.B(892769), BID.B(892894));
            AddPhrase(OPC.LG, BID.B(893017), BID.B(893155));
            AddPhrase(OPC.MG, BID.B(893335), BID.B(893525));
            AddPhrase(OPC.HE, BID.B(893747), BID.B(893969));
            AddPhrase(OPC.IE, BID.B(894211), BID.B(894433));
            AddPhrase(OPC.JE, BID.B(894673), BID.B(895051));
            AddPhrase(OPC.KE, BID.B(895499), BID.B(895751));
            AddPhrase(OPC.NG, BID.B(896031), BID.B(896241));
            AddPhrase(OPC.LE, BID.B(896535), BID.B(897131));
            AddPhrase(OPC.ME, BID.B(897881), BID.B(898057));
            AddPhrase(OPC.NE, BID.B(898273), BID.B(898473));
            AddPhrase(OPC.OE, BID.B(898719), BID.B(898851));
            AddPhrase(OPC.PE, BID.B(899033), BID.B(899193));
            AddPhrase(OPC.QE, BID.B(899381), BID.B(899517));
            AddPhrase(OPC.RE, BID.B(899683), BID.B(899827));
            AddPhrase(OPC.SE, BID.B(899985), BID.B(900106));
            AddPhrase(OPC.TE, BID.B(900246), BID.B(900351));
            AddPhrase(OPC.UE, BID.B(900535), BID.B(900640));
            AddPhrase(OPC.VE, BID.B(900824), BID.B(900941));
            AddPhrase(OPC.WE, BID.B(901054), BID.B(901171));
            AddPhrase(OPC.XE, BID.B(901288), BID.B(901409));
            AddPhrase(OPC.YE, BID.B(901547), BID.B(901747));
            AddPhrase(OPC.ZE, BID.B(901953), BID.B(902141));
            AddPhrase(OPC.AF, BID.B(902333), BID.B(902551));
            AddPhrase(OPC.BF, BID.B(902785), BID.B(903035));
            AddPhrase(OPC.CF, BID.B(903279), BID.B(903429));
            AddPhrase(OPC.DF, BID.B(903561), BID.B(903727));
            AddPhrase(OPC.EF, BID.B(903913), BID.B(904123));
            AddPhrase(OPC.FF, BID.B(904357), BID.B(904605));
            AddPhrase(OPC.GF, BID.B(904915), BID.B(905121));
            AddPhrase(OPC.HF, BID.B(905377), BID.B(905591));
            AddPhrase(OPC.IF, BID.B(905857), BID.B(906071));
            AddPhrase(OPC.JF, BID.B(906349), BID.B(906537));
            AddPhrase(OPC.KF, BID.B(906789), BID.B(906977));
            AddPhrase(OPC.LF, BID.B(907273), BID.B(907461));
            AddPhrase(OPC.MF, BID.B(907757), BID.B(907951));
            AddPhrase(OPC.NF, BID.B(908227), BID.B(908421));
            AddPhrase(OPC.OF, BID.B(908697), BID.B(908915));
            AddPhrase(OPC.PF, BID.B(909165), BID.B(909327));
            AddPhrase(OPC.QF, BID.B(909525), BID.B(909719));
            AddPhrase(OPC.RF, BID.B(909971), BID.B(910349));
            AddPhrase(OPC.SF, BID.B(910747), BID.B(910911));
            AddPhrase(OPC.TF, BID.B(911139), BID.B(911331));
            AddPhrase(OPC.UF, BID.B(911563), BID.B(911705));
            AddPhrase(OPC.VF, BID.B(911851), BID.B(912029));
            AddPhrase(OPC.WF, BID.B(912239), BID.B(912477));
            AddPhrase(OPC.XF, BID.B(912773), BID.B(912882));
            AddPhrase(OPC.YF, BID.B(913030), BID.B(913145));
            AddPhrase(OPC.ZF, BID.B(913272), BID.B(913440));
            AddPhrase(OPC.AG, BID.B(913676), BID.B(913852));
            AddPhrase(OPC.FG, BID.B(914038), BID.B(914127));
            AddPhrase(OPC.BG, BID.B(914234), BID.B(914317));
            AddPhrase(OPC.CG, BID.B(914418), BID.B(914688));
            AddPhrase(OPC.DG, BID.B(914928), BID.B(915388));
            AddPhrase(OPC.EG, BID.B(915846), BID.B(916098));
            AddPhrase(OPC.GG, BID.B(916292), BID.B(916361));
            AddPhrase(OPC.WG, BID.B(916434), BID.B(916590));
            AddPhrase(OPC.RG, BID.B(916760), BID.B(917306));
            AddPhrase(OPC.SG, BID.B(917900), BID.B(918336));
            AddPhrase(OPC.TG, BID.B(918812), BID.B(918859));
            AddPhrase(OPC.UG, BID.B(918906), BID.B(919088));
            AddPhrase(OPC.VG, BID.B(919312), BID.B(919544));
            AddPhrase(OPC.XG, BID.B(919768), BID.B(920024));
            AddPhrase(OPC.YG, BID.B(920386), BID.B(920572));
            AddPhrase(OPC.ZG, BID.B(920850), BID.B(920943));
            AddPhrase(OPC.AH, BID.B(921042), BID.B(921129));
            AddPhrase(OPC.BH, BID.B(921224), BID.B(921289));
            AddPhrase(OPC.CH, BID.B(921396), BID.B(921503));
            AddPhrase(OPC.DH, BID.B(921616), BID.B(921733));
            AddPhrase(OPC.EH, BID.B(921854), BID.B(922000));
            AddPhrase(OPC.FH, BID.B(922154), BID.B(922460));
            AddPhrase(OPC.GH, BID.B(922788), BID.B(922998));
            AddPhrase(OPC.HH, BID.B(923236), BID.B(923446));
            AddPhrase(OPC.IH, BID.B(923684), BID.B(923892));
            AddPhrase(OPC.JH, BID.B(924108), BID.B(924480));
            AddPhrase(OPC.KH, BID.B(924882), BID.B(925064));
            AddPhrase(OPC.LH, BID.B(925304), BID.B(925556));
            AddPhrase(OPC.MH, BID.B(925816), BID.B(926052));
            AddPhrase(OPC.NH, BID.B(926282), BID.B(926468));
            AddPhrase(OPC.OH, BID.B(926684), BID.B(926838));
            AddPhrase(OPC.PH, BID.B(927012), BID.B(927252));
            AddPhrase(OPC.QH, BID.B(927542), BID.B(927814));
            AddPhrase(OPC.RH, BID.B(928138), BID.B(928344));
            AddPhrase(OPC.SH, BID.B(928552), BID.B(928794));
            AddPhrase(OPC.TH, BID.B(929126), BID.B(929316));
            AddPhrase(OPC.UH, BID.B(929578), BID.B(929824));
            AddPhrase(OPC.BI, BID.B(930126), BID.B(930354));
            AddPhrase(OPC.CI, BID.B(930608), BID.B(930874));
            AddPhrase(OPC.DI, BID.B(931176), BID.B(931422));
            AddPhrase(OPC.FI, BID.B(931762), BID.B(931932));
            AddPhrase(OPC.GI, BID.B(932136), BID.B(932412));
            AddPhrase(OPC.KI, BID.B(932700), BID.B(932954));
            AddPhrase(OPC.LI, BID.B(933222), BID.B(933448));
            AddPhrase(OPC.MI, BID.B(933704), BID.B(933862));
            AddPhrase(OPC.NI, BID.B(934050), BID.B(934167));
            AddPhrase(OPC.OI, BID.B(934280), BID.B(934434));
            AddPhrase(OPC.PI, BID.B(934628), BID.B(934762));
            AddPhrase(OPC.TI, BID.B(934938), BID.B(935037));
            AddPhrase(OPC.QI, BID.B(935156), BID.B(935320));
            AddPhrase(OPC.RI, BID.B(935484), BID.B(935652));
            AddPhrase(OPC.SI, BID.B(935862), BID.B(935969));
            AddPhrase(OPC.UI, BID.B(936145), BID.B(936459));
            AddPhrase(OPC.AJ, BID.B(936767), BID.B(936866));
            AddPhrase(OPC.VI, BID.B(936967), BID.B(937199));
            AddPhrase(OPC.WI, BID.B(937443), BID.B(937851));
            AddPhrase(OPC.XI, BID.B(938405), BID.B(939009));
            AddPhrase(OPC.YI, BID.B(939743), BID.B(940133));
            AddPhrase(OPC.ZI, BID.B(940655), BID.B(941001));
            AddPhrase(OPC.BJ, BID.B(941281), BID.B(941404));
            AddPhrase(OPC.CJ, BID.B(941572), BID.B(941878));
            AddPhrase(OPC.DJ, BID.B(942266), BID.B(942588));
            AddPhrase(OPC.FJ, BID.B(942984), BID.B(943228));
            AddPhrase(OPC.EJ, BID.B(943492), BID.B(943826));
            AddPhrase(OPC.IJ, BID.B(944246), BID.B(944448));
            AddPhrase(OPC.JJ, BID.B(944714), BID.B(944872));
            AddPhrase(OPC.KJ, BID.B(945038), BID.B(945268));
            AddPhrase(OPC.MJ, BID.B(945526), BID.B(945792));
            AddPhrase(OPC.LJ, BID.B(946132), BID.B(946320));
            AddPhrase(OPC.GJ, BID.B(946560), BID.B(946844));
            AddPhrase(OPC.HJ, BID.B(947230), BID.B(947532));
            AddPhrase(OPC.NJ, BID.B(947928), BID.B(948432));
            AddPhrase(OPC.OJ, BID.B(948872), BID.B(949038));
            AddPhrase(OPC.PJ, BID.B(949264), BID.B(949504));
            AddPhrase(OPC.QJ, BID.B(949760), BID.B(949879));
            AddPhrase(OPC.RJ, BID.B(950075), BID.B(950176));
            AddPhrase(OPC.SJ, BID.B(950358), BID.B(950504));
            AddPhrase(OPC.TJ, BID.B(950706), BID.B(950844));
            AddPhrase(OPC.UJ, BID.B(951032), BID.B(951170));
            AddPhrase(OPC.VJ, BID.B(951338), BID.B(951482));
            AddPhrase(OPC.WJ, BID.B(951640), BID.B(951844));
            AddPhrase(OPC.XJ, BID.B(952072), BID.B(952320));
            AddPhrase(OPC.YJ, BID.B(952606), BID.B(952729));
            AddPhrase(OPC.ZJ, BID.B(952867), BID.B(953161));
            AddPhrase(OPC.AK, BID.B(953545), BID.B(953931));
            AddPhrase(OPC.BK, BID.B(954363), BID.B(954679));
            AddPhrase(OPC.CK, BID.B(954983), BID.B(955199));
            AddPhrase(OPC.DK, BID.B(955441), BID.B(955719));
            AddPhrase(OPC.EK, BID.B(956033), BID.B(956313));
            AddPhrase(OPC.FK, BID.B(956657), BID.B(956861));
            // Like the entry on QC, both forms end with the ZGD.C value read when the table is
            // built.
            AddPhrase(OPC.GK, BID.B(957097) + ZGD.C, BID.B(957261) + ZGD.C);
            AddPhrase(OPC.HK, BID.B(957437), BID.B(957542));
            AddPhrase(OPC.IK, BID.B(957665), BID.B(957939));
            AddPhrase(OPC.JK, BID.B(958249), BID.B(958389));
            // ZGD.C sits between two pieces in both forms, and each form uses its own trailing
            // piece.
            AddPhrase(OPC.KK, BID.B(958581) + ZGD.C + BID.B(958753), BID.B(958770) + ZGD.C + BID.B(958978));
            AddPhrase(OPC.LK, BID.B(958997), BID.B(959179));
            AddPhrase(OPC.MK, BID.B(959306), BID.B(959502));
            AddPhrase(OPC.NK, BID.B(959726), BID.B(959906));
            AddPhrase(OPC.OK, BID.B(960228), BID.B(960444));
            AddPhrase(OPC.PK, BID.B(960796), BID.B(961030));
            AddPhrase(OPC.QK, BID.B(961346), BID.B(961488));
            AddPhrase(OPC.RK, BID.B(961674), BID.B(961820));
            AddPhrase(OPC.SK, BID.B(962004), BID.B(962168));
            AddPhrase(OPC.TK, BID.B(962366), BID.B(962682));
            AddPhrase(OPC.UK, BID.B(963014), BID.B(963115));
            AddPhrase(OPC.VK, BID.B(963245), BID.B(963471));
            AddPhrase(OPC.WK, BID.B(963691), BID.B(964135));
            AddPhrase(OPC.XK, BID.B(964665), BID.B(964885));
            AddPhrase(OPC.YK, BID.B(965147), BID.B(965252));
            AddPhrase(OPC.ZK, BID.B(965406), BID.B(965481));
            AddPhrase(OPC.AL, BID.B(965574), BID.B(965639));
            AddPhrase(OPC.BL, BID.B(965720), BID.B(965815));
            AddPhrase(OPC.CL, BID.B(965934), BID.B(966158));
            AddPhrase(OPC.HI, BID.B(966432), BID.B(966531));
            AddPhrase(OPC.II, BID.B(966673), BID.B(966895));
            AddPhrase(OPC.JI, BID.B(967167), BID.B(967775));
            AddPhrase(OPC.DL, BID.B(968503), BID.B(968651));
            AddPhrase(OPC.EL, BID.B(968744), BID.B(969348));
            AddPhrase(OPC.FL, BID.B(969928), BID.B(970354));
            AddPhrase(OPC.GL, BID.B(970886), BID.B(971458));
            AddPhrase(OPC.HL, BID.B(972016), BID.B(972127));
            AddPhrase(OPC.IL, BID.B(972250), BID.B(972690));
            AddPhrase(OPC.JL, BID.B(973272), BID.B(973680));
            AddPhrase(OPC.KL, BID.B(974166), BID.B(974550));
            AddPhrase(OPC.LL, BID.B(975018), BID.B(975212));
            AddPhrase(OPC.ML, BID.B(975482), BID.B(975686));
            AddPhrase(OPC.NL, BID.B(975972), BID.B(976252));
            
            AddPhrase(OPC.OL, BID.B(976568), BID.B(976712));
            // One of the few entries with captions, so G returns non-empty text for it. PL, QL, RL
            // and WL share the same caption pair, and SL, TL, UL and VL share another, so G gives
            // equal results within each group.
            AddPhrase(OPC.PL, BID.B(976862), BID.B(977372), BID.B(977966), BID.B(978069));
            AddPhrase(OPC.QL, BID.B(978150), BID.B(978664), BID.B(977966), BID.B(978069));
            AddPhrase(OPC.RL, BID.B(979284), BID.B(979988), BID.B(977966), BID.B(978069));
            // The messages embed ZGD.C between two pieces, while the captions are plain BID.B
            // texts shared with TL, UL and VL.
            AddPhrase(OPC.SL, BID.B(980820) + ZGD.C + BID.B(981050), BID.B(981346) + ZGD.C + BID.B(981642), BID.B(981910), BID.B(982013));
            AddPhrase(OPC.TL, BID.B(982094) + ZGD.C + BID.B(982244), BID.B(982662) + ZGD.C + BID.B(982842), BID.B(981910), BID.B(982013));
            AddPhrase(OPC.UL, BID.B(983236) + ZGD.C + BID.B(983325), BID.B(983967) + ZGD.C + BID.B(984068), BID.B(981910), BID.B(982013));
            AddPhrase(OPC.VL, BID.B(984686), BID.B(985128), BID.B(981910), BID.B(982013));
            AddPhrase(OPC.WL, BID.B(985522), BID.B(986052), BID.B(977966), BID.B(978069));
            AddPhrase(OPC.XL, BID.B(986750), BID.B(987056));
            AddPhrase(OPC.YL, BID.B(987406), BID.B(987586));
            AddPhrase(OPC.ZL, BID.B(987804), BID.B(987974));
            AddPhrase(OPC.AM, BID.B(988166), BID.B(988318));
            AddPhrase(OPC.BM, BID.B(988492), BID.B(988613));
            AddPhrase(OPC.CM, BID.B(988757), BID.B(988878));
            AddPhrase(OPC.DM, BID.B(989022), BID.B(989145));
            AddPhrase(OPC.EM, BID.B(989289), BID.B(989479));
            // Each of the four message pieces is separate, so the long and short forms differ on
            // both sides of the embedded ZGD.C value.
            AddPhrase(OPC.FM, BID.B(989707) + ZGD.C + BID.B(989843), BID.B(990523) + ZGD.C + BID.B(990805));
            AddPhrase(OPC.GM, BID.B(991443) + ZGD.C + BID.B(991647), BID.B(991762) + ZGD.C + BID.B(992018));
            AddPhrase(OPC.HM, BID.B(992162), BID.B(992354));
            AddPhrase(OPC.IM, BID.B(992574), BID.B(992780));
            AddPhrase(OPC.JM, BID.B(993032), BID.B(993135));
            AddPhrase(OPC.KM, BID.B(993246), BID.B(993468));
            AddPhrase(OPC.LM, BID.B(993712), BID.B(994036));
            AddPhrase(OPC.MM, BID.B(994498), BID.B(994936));
            AddPhrase(OPC.NM, BID.B(995288), BID.B(995446));
            // Here the parentheses matter for correctness of the number: without them, "+ ZGD.B +
            // 1" would append ZGD.B and then the digit 1. For example, 10 would become "101"
            // instead of 11. Only the long form has trailing text after the number.
            AddPhrase(OPC.OM, BID.B(995648) + (ZGD.B + 1) + BID.B(995886), BID.B(995925) + (ZGD.B + 1));
            AddPhrase(OPC.PM, BID.B(996221), BID.B(996373));
            AddPhrase(OPC.QM, BID.B(996543), BID.B(996670));
            AddPhrase(OPC.RM, BID.B(996822), BID.B(997104));
            AddPhrase(OPC.SM, BID.B(997392), BID.B(997630));
            AddPhrase(OPC.TM, BID.B(997888), BID.B(998120));
            AddPhrase(OPC.UM, BID.B(998466), BID.B(998692));
            AddPhrase(OPC.VM, BID.B(999038), BID.B(999554));
            AddPhrase(OPC.WM, BID.B(1000174), BID.B(1000338));
            AddPhrase(OPC.XM, BID.B(1000530), BID.B(1000625));
            AddPhrase(OPC.YM, BID.B(1000759), BID.B(1000921));
            AddPhrase(OPC.ZM, BID.B(1001105), BID.B(1001293));
            AddPhrase(OPC.AN, BID.B(1001505), BID.B(1001775));
            AddPhrase(OPC.BN, BID.B(1002065), BID.B(1002657));
            AddPhrase(OPC.CN, BID.B(1003293), BID.B(1003505));
            // DN and EN share the first piece of their long message but differ in what follows
            // ZGD.C and in their short forms.
            AddPhrase(OPC.DN, BID.B(1003751) + ZGD.C + BID.B(1003872), BID.B(1004038) + ZGD.C + BID.B(1004180));
            AddPhrase(OPC.EN, BID.B(1003751) + ZGD.C + BID.B(1004378), BID.B(1004532) + ZGD.C + BID.B(1004670));
            AddPhrase(OPC.FN, BID.B(1004848), BID.B(1005034));
            AddPhrase(OPC.GN, BID.B(1005246), BID.B(1005418));
            AddPhrase(OPC.HN, BID.B(1005646), BID.B(1005808));
            AddPhrase(OPC.IN, BID.B(1006022), BID.B(1006162));
            AddPhrase(OPC.JN, BID.B(1006356), BID.B(1006554));
            AddPhrase(OPC.KN, BID.B(1006776), BID.B(1007194));
            AddPhrase(OPC.LN, BID.B(1007650), BID.B(1008000));
            AddPhrase(OPC.MN, BID.B(1008450), BID.B(1008772));
            AddPhrase(OPC.NN, BID.B(1009134), BID.B(1009225));
            AddPhrase(OPC.ON, BID.B(1009371), BID.B(1009519));
            AddPhrase(OPC.PN, BID.B(1009699), BID.B(1009947));
            AddPhrase(OPC.QN, BID.B(1010223), BID.B(1010389));
            // RN, SN and TN reuse the long messages of L, M and N with different short messages.
            // With E false, H returns the same text for each pair; with E true, it returns
            // different text.
            AddPhrase(OPC.RN, BID.B(842022), BID.B(1010567));
            AddPhrase(OPC.SN, BID.B(842400), BID.B(1010767));
            AddPhrase(OPC.TN, BID.B(842734), BID.B(1010949));
            AddPhrase(OPC.UN, BID.B(1011115), BID.B(1011299));
            AddPhrase(OPC.VN, BID.B(1011513), BID.B(1011707));
            AddPhrase(OPC.WN, BID.B(1011993), BID.B(1012118));
            AddPhrase(OPC.XN, BID.B(1012250), BID.B(1012390));
            AddPhrase(OPC.YN, BID.B(1012542), BID.B(1012710));
            AddPhrase(OPC.ZN, BID.B(1012914), BID.B(1013088));
            AddPhrase(OPC.AO, BID.B(1013276), BID.B(1013432));
            AddPhrase(OPC.BO, BID.B(1013618), BID.B(1013808));
            AddPhrase(OPC.CO, BID.B(1014040), BID.B(1014151));
            AddPhrase(OPC.DO, BID.B(1014317), BID.B(1014497));
            AddPhrase(OPC.EO, BID.B(1014671), BID.B(1014825));
            AddPhrase(OPC.FO, BID.B(1014983), BID.B(1015173));
            AddPhrase(OPC.GO, BID.B(1015343), BID.B(1015525));
            AddPhrase(OPC.HO, BID.B(1015705), BID.B(1015871));
            AddPhrase(OPC.IO, BID.B(1016045), BID.B(1016247));
            AddPhrase(OPC.JO, BID.B(1016481), BID.B(1016655));
            AddPhrase(OPC.KO, BID.B(1016847), BID.B(1017027));
            AddPhrase(OPC.LO, BID.B(1017203), BID.B(1017328));
            AddPhrase(OPC.MO, BID.B(1017494), BID.B(1017640));
            AddPhrase(OPC.NO, BID.B(1017691), BID.B(1017863));
            AddPhrase(OPC.OO, BID.B(1018035), BID.B(1018205));
            AddPhrase(OPC.PO, BID.B(1018409), BID.B(1018709));
            AddPhrase(OPC.QO, BID.B(1019025), BID.B(1019237));
            AddPhrase(OPC.RO, BID.B(1019475), BID.B(1019713));
            AddPhrase(OPC.SO, BID.B(1020027), BID.B(1020373));
            AddPhrase(OPC.TO, BID.B(1020781), BID.B(1021101));
            AddPhrase(OPC.UO, BID.B(1021487), BID.B(1021751));
            AddPhrase(OPC.VO, BID.B(1022049), BID.B(1022134));
            AddPhrase(OPC.WO, BID.B(1022239), BID.B(1022352));
            AddPhrase(OPC.XO, BID.B(1022471), BID.B(1022645));
            AddPhrase(OPC.YO, BID.B(1022887), BID.B(1023049));
            AddPhrase(OPC.ZO, BID.B(1023249), BID.B(1023451));
            AddPhrase(OPC.AP, BID.B(1023697), BID.B(1023847));
            AddPhrase(OPC.BP, BID.B(1024027), BID.B(1024169));
            AddPhrase(OPC.CP, BID.B(1024353), BID.B(1024627));
            AddPhrase(OPC.DP, BID.B(1025003), BID.B(1025421));
            AddPhrase(OPC.EP, BID.B(1025857), BID.B(1026085));
            AddPhrase(OPC.FP, BID.B(1026319), BID.B(1026521));
            AddPhrase(OPC.HP, BID.B(1026781), BID.B(1026989));
            AddPhrase(OPC.IP, BID.B(1027251) + ZGD.C, BID.B(1027360) + ZGD.C);
            AddPhrase(OPC.GP, BID.B(1027479), BID.B(1027711));
            AddPhrase(OPC.JP, BID.B(1027987), BID.B(1028257));
            AddPhrase(OPC.KP, BID.B(1028649), BID.B(1028805));
            AddPhrase(OPC.LP, BID.B(1028969), BID.B(1029133));
            AddPhrase(OPC.MP, BID.B(1029313), BID.B(1029535));
            AddPhrase(OPC.NP, BID.B(1029829), BID.B(1030311));
            AddPhrase(OPC.OP, BID.B(1030823), BID.B(1030963));
            AddPhrase(OPC.PP, BID.B(1031161), BID.B(1031393));
            AddPhrase(OPC.QP, BID.B(1031645), BID.B(1031783));
            AddPhrase(OPC.RP, BID.B(1031919), BID.B(1032093));
            AddPhrase(OPC.SP, BID.B(1032285), BID.B(1032404));
            AddPhrase(OPC.TP, BID.B(1032538), BID.B(1032645));
            AddPhrase(OPC.UP, BID.B(1032756), BID.B(1032871));
            AddPhrase(OPC.VP, BID.B(1032986), BID.B(1033107));
            AddPhrase(OPC.WP, BID.B(1033228), BID.B(1033416));
            AddPhrase(OPC.XP, BID.B(1033670), BID.B(1033761));
            AddPhrase(OPC.YP, BID.B(1033878), BID.B(1034062));
            AddPhrase(OPC.ZP, BID.B(1034332), BID.B(1034516));
            AddPhrase(OPC.AQ, BID.B(1034786), BID.B(1034924));
            AddPhrase(OPC.BQ, BID.B(1035102), BID.B(1035638));
            AddPhrase(OPC.CQ, BID.B(1036218), BID.B(1036356));
            AddPhrase(OPC.DQ, BID.B(1036512), BID.B(1036674));
            AddPhrase(OPC.EQ, BID.B(1036850), BID.B(1036959));
            AddPhrase(OPC.FQ, BID.B(1037101), BID.B(1037351));
            AddPhrase(OPC.GQ, BID.B(1037647), BID.B(1037909));
            AddPhrase(OPC.HQ, BID.B(1038189), BID.B(1038290));
            AddPhrase(OPC.IQ, BID.B(1038417), BID.B(1038687));
            AddPhrase(OPC.JQ, BID.B(1038995), BID.B(1039381));
            AddPhrase(OPC.KQ, BID.B(1039871), BID.B(1040037));
            AddPhrase(OPC.LQ, BID.B(1040237), BID.B(1040407));
            AddPhrase(OPC.MQ, BID.B(1040587), BID.B(1040789));
            AddPhrase(OPC.NQ, BID.B(1041011), BID.B(1041405));
            AddPhrase(OPC.OQ, BID.B(1041931), BID.B(1042257));
            AddPhrase(OPC.PQ, BID.B(1042637), BID.B(1042789));
            #endregion
        }

        #region Phrase Class

        /// <summary>
        /// Private Phrase Class.
        /// </summary>
        private sealed class Phrase
        {
            #region Data Members

            /// <summary>
            /// Returned by H when the shared flag is true. It is a public field, so anything
            /// holding a Phrase could change it after construction.
            /// </summary>
            public string ShortMessage;

            /// <summary>
            /// Returned by H when the shared flag is false, and used as the format template by I, J
            /// and K in that case.
            /// </summary>
            public string Message;
            /// <summary>
            /// Returned by G when the shared flag is true. It is empty for entries built without
            /// captions.
            /// </summary>
            public string ShortCaption;
            public string Caption;

            /// <summary>
            /// The key G and H compare with ==. It is not required to be unique in the list, and
            /// the first match wins.
            /// </summary>
            public OPC Id;

            /// <summary>
            /// Used by the three-argument AddPhrase. Captions are set to empty strings rather than
            /// left null, so G never returns null for these entries.
            /// </summary>
            public Phrase(OPC id, string message, string shortMessage)
            {
                this.ShortMessage = shortMessage;
                this.Message = message;
                this.ShortCaption = "";
                this.Caption = "";
                this.Id = id;
            }

            /// <summary>
            /// Stores all five values exactly as passed, in the same order as the five-argument
            /// AddPhrase.
            /// </summary>
            public Phrase(OPC id, string message, string shortMessage, string caption, string shortCaption)
            {
                this.ShortMessage = shortMessage;
                this.Message = message;
                this.ShortCaption = shortCaption;
                this.Caption = caption;
                this.Id = id;
            }

            #endregion Data Members
        }

        #endregion
    }
}
