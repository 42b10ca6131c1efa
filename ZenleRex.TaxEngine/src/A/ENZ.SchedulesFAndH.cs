/*
 * Turns values held in the shared rows GN, VN and JN, and in rows of the HL tables, into derived
 * tax-analysis amounts and markers. JZK builds the report row in HL.TP_F and ends with one chosen
 * amount in VN.UQ, which GZK and QZK then read. PZK is the entry point for JN: when the class
 * field CX matches either of two codes it first runs IZK, which counts days per year through TZK
 * and then calls YZK and OZK. It then computes four prorated amount blocks and two fixed-amount
 * blocks, and leaves their totals in JN.RM, JN.NG and JN.SL. The WZK getter tests those three
 * totals and splits twelve coded JN strings with DZK, so its result reflects the last PZK run.
 */
using System;

namespace A
{
    public partial class ENZ  : RGM
    {
        #region Analyse _F
    
        /// <summary>
        /// Derives capped amounts in GN from two ratios. Each ratio is a share rounded to 4
        /// decimals, and it is non-zero only when its divisor passes EGZ and is at least the
        /// dividend. Example: QZ=2 and LZ=3 give 0.6667, so JZ is FLZ(0.6667, 100) and BZ is GZ
        /// scaled by 0.6667.
        /// </summary>
        void XZK()
        {
            // FZ is forced to 0 here, so XZ is always ULZ of UZ against zero.
            GN.UZ = GN.AZ + GN.MZ;
            GN.FZ = 0;
            GN.XZ = ULZ(GN.UZ, GN.FZ );

            // The ratio stays 0 when LZ fails EGZ or is smaller than QZ, so JZ and BZ then come
            // from a zero factor.
            double ratio = (double)0;
            if (EGZ(GN.LZ))
            {
                if (GN.LZ >= GN.QZ)
                {
                    ratio = Math.Round((double)(GN.QZ / GN.LZ), 4, MidpointRounding.AwayFromZero);
                }
            }
            GN.JZ = FLZ(ratio, 100);
            GN.BZ = FLZ(GN.GZ, ratio);

            // The ratio is reset before the second pair so that CZ/PZ never inherits the QZ/LZ
            // result.
            ratio = (double)0;
            if (EGZ(GN.CZ))
            {
                if (GN.CZ >= GN.PZ)
                {
                    ratio = Math.Round((double)(GN.PZ / GN.CZ), 4, MidpointRounding.AwayFromZero);
                }
            }
            GN.SZ = FLZ(ratio, 100);
            GN.HZ = FLZ(GN.OZ, ratio);

            // RZ is the sum of both scaled amounts and serves as the ceiling for VK.
            GN.RZ = GN.BZ + GN.HZ;
            GN.VK = 0;
            GN.ZK = 0;
            GN.VK = GN.UZ;
            // VK ends as the smaller of UZ and RZ. Example: UZ=900 and RZ=600 give VK=600, so ZK
            // is FLZ(600, 0.85).
            if (GN.VK > GN.RZ)
            {
                GN.VK = GN.RZ;
            }
            GN.ZK = FLZ(GN.VK, 85 * 0.01);
        }

        #endregion Region file _F //  24-10-2022

        #region General calculations

        /// <summary>
        /// Reads VN.UQ, which JZK sets in every branch, so the value tracks the last JZK call.
        /// </summary>
        public bool GZK
        {
            get
            {
                return (EGZ(VN.UQ));
            }
        }

        /// <summary>
        /// Reports a filled report row only while VN.UQ fails the ZQZ test. It then returns true if
        /// any one of ten report fields passes EGZ.
        /// </summary>
        public bool QZK
        {
            get
            {
                // HL.TP_F must already hold at least one row, because row 0 is read before the
                // VN.UQ check.
                ZenleRex.TaxEngine.TaxQCDataRep.VUZ report = (ZenleRex.TaxEngine.TaxQCDataRep.VUZ)HL.TP_F.Rows[0];
                // Nothing in the report : No error
                if (ZQZ(VN.UQ))
                {
                    return false;
                }
                // Some variable if filled then announce the error
                return (
                    EGZ(report.N) ||
                    EGZ(report.S) ||
                    EGZ(report.E) ||
                    EGZ(report.R) ||
                    EGZ(report.AZ) ||
                    EGZ(report.MZ) ||
                    EGZ(report.XZ) ||
                    EGZ(report.GZ) ||
                    EGZ(report.WZ) ||
                    EGZ(report.DZ)
                );
            }
        }

        #endregion General calculations

        #region Analyse file 2042

        /// <summary>
        /// Returns a copy of the table V, so V itself is never modified. When report.SZ passes the
        /// GQZ test against YW, it blanks Q and L on the rows that match a fixed filter.
        /// </summary>
        System.Data.DataTable LZK(ZenleRex.TaxEngine.QCNetfileDS.AnnexeFDataTable V)
        {
            ZenleRex.TaxEngine.TaxQCDataRep.VUZ report = (ZenleRex.TaxEngine.TaxQCDataRep.VUZ)HL.TP_F.Rows[0];
            var table = V.Copy();

            // Only refundable will be treated
            if (GQZ(report.SZ, YW))
            {
                // Select runs on the copy, so the edits below change only the returned table.
                foreach (System.Data.DataRow DataRowSource in table.Select(YNM.K(28977)))
                {
                    ZenleRex.TaxEngine.QCNetfileDS.OMM row = (ZenleRex.TaxEngine.QCNetfileDS.OMM)DataRowSource;

                    row.Q = "";
                    row.L = "";

                }
            }

            // AcceptChanges marks the blanked rows as unchanged, so later change tracking on the
            // copy does not see them as edits.
            table.AcceptChanges();
            return table;
        }

        /// <summary>
        /// Zeroes the ten result fields of the report row used by the threshold exit in JZK. Inputs
        /// such as K, L, VZ and KZ are left as they were set.
        /// </summary>
        void NZK(ZenleRex.TaxEngine.TaxQCDataRep.VUZ V)
        {
            V.TZ = 0;
            V.IZ = 0;
            V.YZ = 0;
            V.CZ = 0;
            V.SZ = 0;
            V.EZ = 0;
            V.RZ = 0;
            V.KK = 0;
            V.AK = 0;
            V.UK = 0;
        }

        /// <summary>
        /// Fills the report row from VN, the D250 and D276 rows and the parameter V, then picks one
        /// final amount for VN.UQ. When KZ fails the threshold BW, it exits early after NZK.
        /// Otherwise it computes net IZ and takes one of three paths. If IZ passes both BW and WW,
        /// the amount comes from RZ, KK, AK and UK and is capped at OW. If IZ passes BW only, it
        /// comes from YZ, CZ, SZ and EZ and is capped at YW. Otherwise the result is zero.
        /// </summary>
        void JZK(double V)
        {
            // Each of the three tables must hold a row at index 0. The casts assume the typed row
            // classes named here.
            ZenleRex.TaxEngine.TaxQCDataRep.VUZ report = (ZenleRex.TaxEngine.TaxQCDataRep.VUZ)HL.TP_F.Rows[0];
            ZenleRex.TaxEngine.TaxQCDataRep.OMZ d250Row = (ZenleRex.TaxEngine.TaxQCDataRep.OMZ)HL.TP_D250.Rows[0];
            ZenleRex.TaxEngine.TaxQCDataRep.PMZ d276Row = (ZenleRex.TaxEngine.TaxQCDataRep.PMZ)HL.TP_D276.Rows[0];

            // Anaylsis of I
            report.K = VN.YA + d276Row.W;
            // When the report row fails the WLZ check, A is taken straight from VN.EZ. Otherwise a
            // larger existing A is lowered to VN.EZ unless P.WM is set.
            if (!WLZ(report, YNM.K(29030)))
            {
                report.A = VN.EZ;
            }
            else
            {
                if (report.A > VN.EZ)
                {
                    if (!P.WM)
                    {
                        report.A = VN.EZ;
                    }
                }
            }
            // U
            report.U = VN.KK;

            // L is ULZ of K against A plus U, and it later feeds KZ through VZ.
            report.Q = report.A + report.U;
            report.L =  ULZ(report.K, report.Q);

            // Analysis of M
            // B
            report.B = VN.XK;

            // Analysis of P
            // W
            report.W = VN.DK;
            // D
            report.D = VN.JK + VN.BK;

            // T is ULZ of W against D, where D adds the two VN amounts JK and BK.
            report.T = ULZ(report.W, report.D);

            report.O = VN.QA;
            report.P = VN.NA;
            report.C = VN.JA;

            // 12 (F)
            report.S = VN.XF;

            // VZ
            report.VZ = report.N + report.B + report.T + report.O + report.P + report.C + report.S + report.E + report.R;

            // KZ
            report.KZ = ULZ(report.L, report.VZ);

            // OZ, MK and VK are loaded from class-level values before the threshold test, so they
            // stay on the report even on the early exit.
            report.OZ = DW;
            report.MK = IW;
            // 05-05-2023 Refund
            report.HZ = 0;

            report.VK = TW;

            // Exemption seuil imposition
            if (!GQZ(report.KZ, BW))
            {
                // Early exit: VN.UQ is zeroed and the result fields are cleared, while the inputs
                // up to VK keep their values.
                VN.UQ = 0;
                NZK(report);
                return;
            }

            // UZ
            report.UZ = FN.C;
            // FZ
            report.FZ = V;
            // GZ 
            report.GZ = d250Row.A + d250Row.M + d250Row.U + d250Row.P + d250Row.R + d250Row.VZ;
            // The four VN amounts are copied so that TZ below sums twelve report fields: AZ, MZ,
            // UZ, FZ, XZ, GZ, QZ, LZ, JZ, BZ, WZ and DZ.
            report.QZ = VN.YM;
            report.LZ = VN.UM;
            report.JZ = VN.XM;
            report.BZ = VN.BM;

            // TZ
            report.TZ = report.AZ + report.MZ + report.UZ + report.FZ + report.XZ + report.GZ + report.QZ + report.LZ + report.JZ + report.BZ + report.WZ+ report.DZ;

            // Taxe nette
            report.IZ = ULZ(report.KZ , report.TZ);

            // The branches are chosen by IZ: passing GQZ against BW and then against WW picks the
            // RZ path, passing BW only picks the YZ path, and anything else falls to the zero
            // path.
            if (GQZ(report.IZ, BW)) // Positive
            {
                // Compare IZ with the minimum
                if (GQZ(report.IZ, WW))
                {
                    // Treated as I
                    report.RZ = report.IZ;

                    // KK is ULZ of RZ against VK, and AK is KK scaled by 0.01.
                    report.KK = ULZ(report.RZ , report.VK);

                    // Taux personalisé
                    report.AK = FLZ(report.KK ,0.01);

                    // UK adds MK to AK and is capped at OW, and the capped value becomes VN.UQ.
                    report.UK = report.AK + report.MK;

                    // The cap replaces UK with OW exactly when UK passes the GQZ test against OW.
                    if (GQZ(report.UK, OW))
                    {
                        report.UK = OW;
                    }
                    // ZK and FK copy VK and MK as the carried-over values, and the YZ path fields
                    // are zeroed so that only this path shows amounts.
                    VN.UQ = report.UK;

                    // Reprise
                    report.ZK = report.VK;
                    report.FK = report.MK;

                    // Imposition uniquement pour trace
                    report.YZ = 0;
                    report.PZ = 0;
                    report.CZ = 0;
                    report.SZ = 0;
                    report.EZ = 0;
                }
                else // M
                {
                    // The YZ path leaves MK zeroed at its end and clears every field of the RZ
                    // path.
                    report.YZ = report.IZ;
                    report.CZ = ULZ(report.YZ , report.OZ);

                    // SZ is CZ scaled by 0.01 and capped at YW. EZ then adds HZ and is capped
                    // again, and because HZ was set to 0 above, EZ equals the capped SZ.
                    report.SZ = FLZ(report.CZ , 0.01);
                    if (GQZ(report.SZ, YW))
                    {
                        report.SZ = YW;
                    }

                    report.EZ = report.SZ + report.HZ;
                    if (GQZ(report.EZ, YW))
                    {
                        report.EZ = YW;
                    }

                    // PZ copies OZ so that the rate used is recorded next to the amount.
                    VN.UQ = report.EZ;

                    // Imposition ou taux personnaliée identique
                    report.PZ = report.OZ;

                    // Analyse
                    report.RZ = 0;
                    report.ZK = 0;
                    report.KK = 0;
                    report.AK = 0;
                    report.UK = 0;

                    // Reprise
                    report.MK = 0;
                }
            }
            else
            {
                // Negative or 0
                report.YZ = 0;
                // On the zero path MK, PZ, ZK and FK are not touched, and they keep whatever was
                // assigned earlier in this call.
                report.CZ = 0;
                report.SZ = 0;
                report.EZ = 0;
                report.RZ = 0;
                report.KK = 0;
                report.AK = 0;
                report.UK = 0;

                // VN.UQ is zeroed so that GZK reports no amount after this path.
                VN.UQ = 0;
            }

        }

        #endregion Analyse file 2042

        #region Region analyse M (2042)

        /// <summary>
        /// BZK controle si la chaine contient référencé des informations valides
        /// </summary>
        public bool BZK
        {
            // Valid only when the row at index C passes three checks, T has exactly 8 characters,
            // and both O and P are non-empty. Because && short-circuits, each length test runs
            // only after the check before it is false.
            get
            {
                // C must be a valid row index in HL.TP1029_AN_A.
                ZenleRex.TaxEngine.TaxQCDataRep.SUZ row = (ZenleRex.TaxEngine.TaxQCDataRep.SUZ)HL.TP1029_AN_A.Rows[C];

                return (
                    (!row.HZ()) &&
                    (row.T.Length == 8) &&
                    (!row.RZ()) &&
                    (row.O.Length > 0) &&
                    (!row.ZK()) &&
                    (row.P.Length > 0)
                    );
            }
        }

        #endregion Region analyse M (2042)

        #region Analyse des fichiers de contrôles

        /// <summary>
        /// Analysis results staying in memory
        /// </summary>
        public bool WZK
        {
            // The getter has side effects: besides returning whether RM, NG or SL passes EGZ, it
            // rewrites twelve head and suffix field pairs in JN.
            get
            {
                // hasAmount is fixed before any splitting, so it depends only on the totals left
                // by PZK.
                bool hasAmount;
                if (EGZ(JN.RM) || EGZ(JN.NG) || EGZ(JN.SL))
                {
                    hasAmount = true;
                }
                else
                {
                    hasAmount = false;
                }

                // suffix is shared across all calls, and DZK resets it to "" each time, so no
                // value leaks from one pair into the next.
                string suffix = "";
                // Analysis for D10 & D11 & D12
                if (!JN.BJ())
                {
                    // A pair is split only when its check is false and its source is non-empty.
                    // Otherwise the target head and suffix fields keep their previous values.
                    if (JN.VZ.Length > 0)
                    {
                        JN.AZ = DZK(JN.VZ, out suffix);
                        JN.UZ = suffix;
                    }
                }
                if (!JN.RJ())
                {
                    if (JN.XZ.Length > 0)
                    {
                        JN.QZ = DZK(JN.XZ, out suffix);
                        JN.JZ = suffix;
                    }
                }

                // Analysis for D12 / 5
                if (!JN.XD())
                {
                    if (JN.NK.Length > 0)
                    {
                        JN.JK = DZK(JN.NK, out suffix);
                        JN.BK = suffix;
                    }
                }
                if (!JN.WD())
                {
                    if (JN.WK.Length > 0)
                    {
                        JN.DK = DZK(JN.WK, out suffix);
                        JN.TK = suffix;
                    }
                }

                // Analysis for D13 & D13 / 4
                if (!JN.TP())
                {
                    if (JN.AU.Length > 0)
                    {
                        JN.MU = DZK(JN.AU, out suffix);
                        JN.UU = suffix;
                    }
                }
                if (!JN.EP())
                {
                    if (JN.FU.Length > 0)
                    {
                        JN.XU = DZK(JN.FU, out suffix);
                        JN.GU = suffix;
                    }
                }

                // Analysis for D11 / 3 another timegap
                if (!JN.CS())
                {
                    if (JN.AF.Length > 0)
                    {
                        JN.MF = DZK(JN.AF, out suffix);
                        JN.UF = suffix;
                    }
                }
                if (!JN.ZH())
                {
                    if (JN.FF.Length > 0)
                    {
                        JN.XF = DZK(JN.FF, out suffix);
                        JN.GF = suffix;
                    }
                }

                // Analysis for D14
                // 05-05-2023 New items to the 8DY
                if (!JN.TZZ())
                {
                    if (JN.WG.Length > 0)
                    {
                        JN.DG = DZK(JN.WG, out suffix);
                        JN.TG = suffix;
                    }
                }
                if (!JN.SZZ())
                {
                    if (JN.IG.Length > 0)
                    {
                        JN.YG = DZK(JN.IG, out suffix);
                        JN.OG = suffix;
                    }
                }

                // Analysis for D15
                // 05-05-2023 New items to the 8DY
                if (!JN.XAZ())
                {
                    if (JN.QQ.Length > 0)
                    {
                        JN.LQ = DZK(JN.QQ, out suffix);
                        JN.NQ = suffix;
                    }
                }
                if (!JN.BAZ())
                {
                    if (JN.JQ.Length > 0)
                    {
                        JN.BQ = DZK(JN.JQ, out suffix);
                        JN.WQ = suffix;
                    }
                }
                // Reading the property twice gives the same JN state, because each split depends
                // only on its unchanged source field.
                return hasAmount;
            }
        }

        /// <summary>
        /// <para>Terme optionnel au format "D10 / 12" </para>
        /// <para>Pour launalyse de la deuxième ou dernière date</para>
        /// </summary>
        string DZK(string V, out string Z)
        {
            // Splits V into a head of at most 11 characters and a suffix Z of at most 9 characters
            // taken from position 11. V must not be null, and the callers pass only non-empty
            // strings.
            string head = "";
            Z = "";
            // Strings of 11 characters or fewer become the head whole, with Z left as "".
            if (V.Length <= 11)
            {
                head = V;
            }
            else
            {
                head = V.Substring(0, 11);
                // Example: a 15-character V gives the first 11 as head and the last 4 as Z. A
                // 25-character V gives Z as characters 11 to 19, and the last 5 are dropped.
                if (V.Length > 20)
                {
                    Z = V.Substring(11, 9);
                }
                else
                {
                    Z = V.Substring(11);
                }
            }
            return head;
        }

        /// <summary>
        /// <para>On tente de detecter l'intervalle de date j/mm, j/mm</para>
        /// <para>Il ya donc besoin de rendre cohérent le code D10 & D10 / 12</para>
        /// <para>Possible même si le champs ne comporte pas la variable générique dispo !</para> 
        /// </summary>
        int TZK(int V, string Z, string K)
        {
            // Counts the inclusive days between two dates in year V, each read from a JN column
            // named by Z and K as 4 digits of month then day. It returns 0 when either column is
            // null, either text is not 4 characters, any part fails to parse, the date is invalid,
            // or the end is not after the start.
            int startMonth = 0;
            int startDay = 0;
            int endMonth = 0;
            int endDay = 0;
            // Z and K are column names used through the JN indexer, so both must name columns of
            // that row.
            if (!JN.IsNull(Z))
            {
                if (!JN.IsNull(K))
                {
                    // The casts assume both columns hold strings.
                    string startText = (string)JN[Z];
                    string endText = (string)JN[K];

                    if (startText.Length == 4)
                    {
                        if (endText.Length == 4)
                        {
                            // Date 1
                            if (int.TryParse(startText.Substring(0, 2), out startMonth))
                            {
                                if (int.TryParse(startText.Substring(2), out startDay))
                                {
                                    // Date 2
                                    if (int.TryParse(endText.Substring(0, 2), out endMonth))
                                    {
                                        if (int.TryParse(endText.Substring(2), out endDay))
                                        {
                                            // This range check rejects values above 12 or 31
                                            // early. Zero, negative or impossible dates such as
                                            // day 31 of a 30-day month still reach the constructor
                                            // and end in the catch.
                                            if (startMonth > 12 || startDay > 31 || endMonth > 12 || endDay > 31)
                                            {
                                                return 0;
                                            }
                                            // Any DateTime constructor failure, for example a
                                            // month of 0 or 29 February in a non-leap year, is
                                            // turned into 0.
                                            try
                                            {
                                                DateTime startDate = new DateTime(V, startMonth, startDay);
                                                DateTime endDate = new DateTime(V, endMonth, endDay);

                                                // An end equal to the start is not counted and falls
                                                // through to 0, so a single-day span yields 0 rather
                                                // than 1.
                                                if (endDate > startDate)
                                                {
                                                    // End - start
                                                    TimeSpan span = endDate - startDate;
                                                    // The +1 makes the count inclusive. Example: start
                                                    // 0301 and end 0310 in 2022 span 9 days, so 10 is
                                                    // returned. 0101 to 1231 in 2021 gives 365.
                                                    return span.Days + 1;
                                                }
                                            }
                                            catch (Exception)
                                            {
                                                return 0;
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
            }
            return 0;
        }

        /// <summary>
        /// On calcul les nb jours sur les deux blocs fusionnés 4BA
        /// On retourne le nb de jours en JL
        /// </summary>
        void IZK()
        {
            // Copies identity fields from AZ into JN when JN.S starts with a code, counts the days
            // per year for the primary block pair (VZ) and the alternate pair (NK), and sets the
            // full-year, half-year and span markers. It then runs YZK and OZK for the other block
            // pairs.
            int days2021;
            int days2022;
            int days2023;
            int altDays2021;
            int altDays2022;
            int altDays2023;

            // When WEZ is false, only JN.A is cleared, and the copy step below is skipped.
            if (!WEZ)
            {
                JN.A = "";
            }
            else
            {
                if ((!JN.FJ()) && (JN.S.Length > 0))
                {
                    // P.MU is saved and set to true only when P.OM matches the override code, and
                    // it is restored under the same condition, so its value is unchanged after
                    // this block.
                    bool savedFlag = P.MU;
                    bool isOverride = P.OM.Equals(YNM.K(29041));
                    if (isOverride)
                    {
                        P.MU = true;
                    }
                    // Each AZ field is copied only when its own check is false. Otherwise the JN
                    // field is set to "" or 0.
                    if (JN.S.StartsWith(YNM.K(1102)))
                    {
                        JN.E = PQM.WZ == XQM.Z ? YNM.K(19947) : YNM.K(29054);
                        JN.XZ = !AZ.XF() ? AZ.PZ : "";
                        JN.VZ = !AZ.QF() ? AZ.CZ : "";
                        JN.WZ = !AZ.UF() ? AZ.OZ : 0;
                        JN.TZ = !AZ.BF() ? AZ.SZ : "";

                        // 15-04-24 Report revenu brut & salaire 1BH/1BJ
                        JN.PA = VN.GZ;
                    }
                    else
                    {
                        // Without the prefix, the copied fields are blanked only under the
                        // override. Otherwise they keep their previous values.
                        if (isOverride)
                        {
                            JN.WZ = 0;
                            JN.XZ = JN.TZ = JN.VZ = JN.E = "";
                        }
                    }

                    if (isOverride)
                    {
                        P.MU = savedFlag;
                    }
                }
            }

            // The counts stay 0 unless the BJ check is false and VZ is non-empty, and each year
            // reads its own pair of JN columns.
            days2021 = 0;
            days2022 = 0;
            days2023 = 0;
            if (!JN.BJ()) // 4 BA
            {
                if (JN.VZ.Length > 0)
                {
                    days2021 = TZK(2021, YNM.K(29067), YNM.K(29080)); // Sauf quand nul
                    days2022 = TZK(2022, YNM.K(29093), YNM.K(29106));
                    days2023 = TZK(2023, YNM.K(29119), YNM.K(29132));
                }
            }
            // Each year's count is written to two fields. Only the first of each pair is capped at
            // 365 below, and the second keeps the raw count.
            JN.SZ = JN.EZ = days2021; // 1anBA Bloc1 et Bloc 2
            JN.ZK = JN.KK = days2022; // 2anBA
            JN.UK = JN.FK = days2023; // 3anBA

            if (JN.SZ > 365)
            {
                JN.SZ = 365;
            }
            if (JN.ZK > 365)
            {
                JN.ZK = 365;
            }
            if (JN.UK > 365)
            {
                JN.UK = 365;
            }

            // The alternate block repeats the same counting with its own guard (XD and NK) and its
            // own column pairs.
            altDays2021 = 0;
            altDays2022 = 0;
            altDays2023 = 0;
            if (!JN.XD()) // 4 BA alt
            {
                if (JN.NK.Length > 0)
                {
                    altDays2021 = TZK(2021, YNM.K(29145), YNM.K(29158));
                    altDays2022 = TZK(2022, YNM.K(29171), YNM.K(29184));
                    altDays2023 = TZK(2023, YNM.K(29197), YNM.K(29210));
                }
            }
            JN.HK = JN.EK = altDays2021; // 1anBA Bloc3 et Bloc 4
            JN.ZA = JN.KA = altDays2022; // 2anBA
            JN.XA = JN.GA = altDays2023; // 3anBA

            if (JN.HK > 365)
            {
                JN.HK = 365;
            }
            if (JN.ZA > 365)
            {
                JN.ZA = 365;
            }
            if (JN.XA > 365)
            {
                JN.XA = 365;
            }

            // Exonération tant complet
            if ((days2022 == 365) || (days2022 == 366))
            {
                // The 2022 count chooses the markers: 365 or 366 sets NA only, more than 182 sets
                // QA only, and anything else clears both. Example: 200 days sets QA, and 100 days
                // clears both.
                JN.QA = "";
                JN.NA = YNM.K(619);
            }
            else
            {
                // Exonération mi temps
                if (days2022 > 182) // 6Mois au moins
                {
                    JN.QA = YNM.K(619);
                    JN.NA = "";
                }
                else
                {
                    // Exonération inf 6Mois
                    JN.QA = "";
                    JN.NA = "";
                }
            }

            // For the bloc 1 & 2
            if ((((days2021 + days2022) >= 365) &&
                (days2022 != 365) && (days2022 != 366) &&
                (!JN.ZW()) && (JN.PZ.Equals(YNM.K(29223))) && (!JN.NW()) && (JN.RZ.Equals(YNM.K(18661)))) ||
                (((days2022 + days2023) >= 365) && (!JN.BW()) && (JN.VK.Equals(YNM.K(29223))) && (!JN.OW()) && (JN.AK.Equals(YNM.K(18661)))))
            {
                // JA is set when 2021 plus 2022 reach 365 without 2022 being a full year and four
                // JN fields pass their checks, or when 2022 plus 2023 reach 365 and four other
                // fields pass theirs. Both tests use the raw, uncapped counts.
                JN.JA = YNM.K(619);
            }
            else
            {
                JN.JA = "";
            }

            // For the bloc 3 & 4
            // Exonération tant complet
            if ((altDays2022 == 365) || (altDays2022 == 366))
            {
                // The alternate block applies the same three-way rule to altDays2022 for WA and
                // DA, and the same span rule for TA.
                JN.WA = "";
                JN.DA = YNM.K(619);
            }
            else
            {
                // Exonération mi temps
                if (altDays2022 > 182) // 6Mois au moins
                {
                    JN.WA = YNM.K(619);
                    JN.DA = "";
                }
                else
                {
                    // Exonération inf 6Mois
                    JN.WA = "";
                    JN.DA = "";
                }
            }

            // For the bloc 3 & 4
            if ((((altDays2021 + altDays2022) >= 365) &&
                (altDays2022 != 365) && (altDays2022 != 366) &&
                (!JN.ZT()) && (JN.CK.Equals(YNM.K(29223))) && (!JN.QT()) && (JN.RK.Equals(YNM.K(18661)))) ||
                (((altDays2022 + altDays2023) >= 365) && (!JN.JT()) && (JN.VA.Equals(YNM.K(29223))) && (!JN.HT()) && (JN.AA.Equals(YNM.K(18661)))))
            {
                JN.TA = YNM.K(619);
            }
            else
            {
                JN.TA = "";
            }

            // Analysis result for subsequent D20 jump
            YZK();

            // Analysis for 5YJ
            OZK();

        }
        /// <summary>
        /// On calcul les nb jours sur les deux blocs fusionnés 4BA
        /// On retourne le nb de jours en JL
        /// </summary>
        void YZK()
        {
            // Applies the day counting, 365 caps and marker rules of IZK to the AU block (guarded
            // by TP) and the AF block (guarded by CS). Its results go to the VX, ZX and KX markers
            // and the MX, UX and FX markers.
            int days2021 = 0;
            int days2022 = 0;
            int days2023 = 0; 

            // When the guard check is true or AU is empty, all three counts stay 0, so both
            // markers below end up "".
            if (!JN.TP())
            {
                if (JN.AU.Length > 0)
                {
                    days2021 = TZK(2021, YNM.K(29232), YNM.K(29247));
                    days2022 = TZK(2022, YNM.K(29262), YNM.K(29277));
                    days2023 = TZK(2023, YNM.K(29292), YNM.K(29307));
                }
            }

            // As in IZK, only the first field of each pair is capped at 365.
            JN.IU = JN.YU = days2021; // 1anBA
            JN.CU = JN.SU = days2022; // 2anBA 
            JN.RU = JN.VF = days2023; // 3anBA

            if (JN.IU > 365)
            {
                JN.IU = 365;
            }
            if (JN.CU > 365)
            {
                JN.CU = 365;
            }
            if (JN.RU > 365)
            {
                JN.RU = 365;
            }

            int altDays2021 = 0;
            int altDays2022 = 0;
            int altDays2023 = 0;
            if (!JN.CS())
            {
                if (JN.AF.Length > 0)
                {
                    altDays2021 = TZK(2021, YNM.K(29322), YNM.K(29337));
                    altDays2022 = TZK(2022, YNM.K(29352), YNM.K(29367));
                    altDays2023 = TZK(2023, YNM.K(29382), YNM.K(29397));
                }
            }

            JN.DF = JN.TF = altDays2021; // 1anBA
            JN.OF = JN.PF = altDays2022; // 2anBA 
            JN.HF = JN.RF = altDays2023; // 3anBA

            if (JN.DF > 365)
            {
                JN.DF = 365;
            }
            if (JN.OF > 365)
            {
                JN.OF = 365;
            }
            if (JN.HF > 365)
            {
                JN.HF = 365;
            }

            // Exonération complète PEA
            if ((days2022 == 365) || (days2022 == 366))
            {
                // ZX is set for a full 2022 year, VX for more than 182 days, and neither
                // otherwise.
                JN.VX = "";
                JN.ZX = YNM.K(619);
            }
            else
            {
                // Exonération mi temps
                if (days2022 > 182) // 6Mois au moins
                {
                    JN.VX = YNM.K(619);
                    JN.ZX = "";
                }
                else
                {
                    // Exonération inf 6Mois
                    JN.VX = "";
                    JN.ZX = "";
                }
            }

            // For the bloc 1 & 2
            if (((days2021 + days2022) >= 365) &&
                (days2022 != 365) && (days2022 != 366) &&
                ((!JN.TC()) && (JN.TU.Equals(YNM.K(29223))) && (!JN.EC()) && (JN.OU.Equals(YNM.K(18661)))) ||
                (((days2022 + days2023) >= 365) && (!JN.VS()) && (JN.PU.Equals(YNM.K(29223))) && (!JN.XS()) && (JN.HU.Equals(YNM.K(18661)))))
            {
                // The set value is the same code used for every marker in this class, and "" means
                // not set.
                JN.KX = YNM.K(619);
            }
            else
            {
                JN.KX = "";
            }

            // For the bloc 3 & 4
            // Exonération tant complet
            if ((altDays2022 == 365) || (altDays2022 == 366))
            {
                JN.MX = "";
                JN.UX = YNM.K(619);
            }
            else
            {
                // Exonération mi temps
                if (altDays2022 > 182) // 6Mois au moins
                {
                    JN.MX = YNM.K(619);
                    JN.UX = "";
                }
                else
                {
                    // Exonération inf 6Mois
                    JN.MX = "";
                    JN.UX = "";
                }
            }

            // For the bloc 3 & 4
            if (((altDays2021 + altDays2022) >= 365) &&
                (altDays2022 != 365) && (altDays2022 != 366) &&
                ((!JN.WH()) && (JN.WF.Equals(YNM.K(29223))) && (!JN.PH()) && (JN.IF.Equals(YNM.K(18661)))) ||
                (((altDays2022 + altDays2023) >= 365) && (!JN.SH()) && (JN.YF.Equals(YNM.K(29223))) && (!JN.KE()) && (JN.CF.Equals(YNM.K(18661)))))
            {
                JN.FX = YNM.K(619);
            }
            else
            {
                JN.FX = "";
            }
        }

        /// <summary>
        /// Applies the same counting and marker rules to the WG block (guarded by TZZ) and the QQ
        /// block (guarded by XAZ). It sets UL, FL and XL for the first block and QL, JL and BL for
        /// the second.
        /// </summary>
        void OZK()
        {
            int days2021 = 0;
            int days2022 = 0;
            int days2023 = 0;

            // The guard and source field here match those used by WZK and by the FIFTH and SIXTH
            // blocks of PZK.
            if (!JN.TZZ())
            {
                if (JN.WG.Length > 0)
                {
                    days2021 = TZK(2021, YNM.K(29412), YNM.K(29427));
                    days2022 = TZK(2022, YNM.K(29442), YNM.K(29457));
                    days2023 = TZK(2023, YNM.K(29472), YNM.K(29487));
                }
            }

            // Only the first field of each pair is later capped at 365, and the second keeps the
            // raw count.
            JN.EG = JN.RG = days2021; // 1anBA
            JN.KQ = JN.AQ = days2022; // 2anBA 
            JN.FQ = JN.XQ = days2023; // 3anBA

            if (JN.EG > 365)
            {
                JN.EG = 365;
            }
            if (JN.KQ > 365)
            {
                JN.KQ = 365;
            }
            if (JN.FQ > 365)
            {
                JN.FQ = 365;
            }

            int altDays2021 = 0;
            int altDays2022 = 0;
            int altDays2023 = 0;
            if (!JN.XAZ())
            {
                if (JN.QQ.Length > 0)
                {
                    altDays2021 = TZK(2021, YNM.K(29502), YNM.K(29517));
                    altDays2022 = TZK(2022, YNM.K(29532), YNM.K(29547));
                    altDays2023 = TZK(2023, YNM.K(29562), YNM.K(29577));
                }
            }

            JN.OQ = JN.CQ = altDays2021; // 1anBA
            JN.EQ = JN.RQ = altDays2022; // 2anBA 
            JN.KL = JN.ML = altDays2023; // 3anBA

            if (JN.OQ > 365)
            {
                JN.OQ = 365;
            }
            if (JN.EQ > 365)
            {
                JN.EQ = 365;
            }
            if (JN.KL > 365)
            {
                JN.KL = 365;
            }

            // Exonération complète PEA
            if ((days2022 == 365) || (days2022 == 366))
            {
                // FL marks a full 2022 year and UL more than 182 days. Both stay "" for shorter
                // spans or when counting was skipped.
                JN.UL = "";
                JN.FL = YNM.K(619);
            }
            else
            {
                // Exonération mi temps
                if (days2022 > 182) // 6Mois au moins
                {
                    JN.UL = YNM.K(619);
                    JN.FL = "";
                }
                else
                {
                    // Exonération inf 6Mois
                    JN.UL = "";
                    JN.FL = "";
                }
            }

            // For the bloc 1 & 2
            if (((days2021 + days2022) >= 365) &&
                (days2022 != 365) && (days2022 != 366) &&
                (!JN.GKZ()) && (JN.HG.Equals(YNM.K(29223))) && (!JN.WKZ()) && (JN.VQ.Equals(YNM.K(18661))) ||
                (((days2022 + days2023) >= 365) && (!JN.TKZ()) && (JN.ZQ.Equals(YNM.K(29223))) && (!JN.SKZ()) && (JN.MQ.Equals(YNM.K(18661)))))
            {
                // && binds tighter than ||, so this is the same two-alternative span rule used in
                // IZK.
                JN.XL = YNM.K(619);
            }
            else
            {
                JN.XL = "";
            }

            // For the bloc 3 & 4
            // Exonération tant complet
            if ((altDays2022 == 365) || (altDays2022 == 366))
            {
                JN.QL = "";
                JN.JL = YNM.K(619);
            }
            else
            {
                // Exonération mi temps
                if (altDays2022 > 182) // 6Mois au moins
                {
                    JN.QL = YNM.K(619);
                    JN.JL = "";
                }
                else
                {
                    // Exonération inf 6Mois
                    JN.QL = "";
                    JN.JL = "";
                }
            }

            // For the bloc 3 & 4
            if (((altDays2021 + altDays2022) >= 365) &&
                (altDays2022 != 365) && (altDays2022 != 366) &&
                (!JN.RAZ()) && (JN.YQ.Equals(YNM.K(29223))) && (!JN.UMZ()) && (JN.SQ.Equals(YNM.K(18661))) ||
                ((altDays2022 + altDays2023) >= 365) && (!JN.XMZ()) && (JN.HQ.Equals(YNM.K(29223))) && (!JN.BMZ()) && (JN.VL.Equals(YNM.K(18661))))
            {
                // BL follows the same span rule for the QQ block counts.
                JN.BL = YNM.K(619);
            }
            else
            {
                JN.BL = "";
            }
        }

        /// <summary>
        /// <para>Checks D11 admissibilité offre OK !</para>
        /// </summary>
        void PZK()
        {
            // 12.10-2022 Gestion des recalculs abbatement sur 10%overflow
            // Based on the 2BJ 2BK
            JN.YA = PW;
            // These base amounts are loaded on every call, even when the CX test below fails and
            // no block is computed.
            JN.CA = CW;
            JN.GM = PW;
            JN.NM = CW;
            // GX and CX feed the third and fourth blocks, and LX and HX give their income
            // deductions.
            JN.GX = JN.CX = EW;
            JN.LX = JN.HX = RW;

            // Only for these two CX codes are the day counts refreshed and the six blocks
            // recomputed. Otherwise RM, NG and SL keep the values from an earlier call.
            if (CX.Equals(YNM.K(21739)) || CX.Equals(YNM.K(1020)))
            {
                // Calculer le nb de jours at this stager
                IZK();

                // Remettre P.YA & S.YA en dynam dans le document 'source' JN
                if (!WLZ(JN, YNM.K(29592)))
                {
                    // Booléens préemptés
                    if (!AZ.GM())
                    {
                        // B and T are filled from AZ only when JN fails the WLZ check and the
                        // matching AZ check is false.
                        JN.B = AZ.O;
                    }

                    if (!AZ.SM())
                    {
                        JN.T = AZ.KZ;
                    }
                }

                // Shared by all four blocks. TryParse resets them on each attempt, so a failed
                // parse leaves 0.
                int birthYear = 0;
                int months = 0;

                #region FIRST
                // A block runs when both of its checks are false, both source strings are
                // non-empty, and the WLZ tests pass as a || (b && c) || d. Otherwise all of its
                // amounts are zeroed.
                if (!JN.BJ() && !JN.RJ() && (JN.VZ.Length > 0) && (JN.XZ.Length > 0) &&
                    (WLZ(JN, YNM.K(29603)) || (WLZ(JN, YNM.K(29614)) && WLZ(JN, YNM.K(29625)) || WLZ(JN, YNM.K(29636)))))
                {
                    // Income HA is ULZ of PA against CA, then scaled by SW into EA, and RA takes
                    // EA capped at HW.
                    JN.HA = ULZ(JN.PA, JN.CA); // Rev 2022
                    JN.EA = JN.HA * SW;

                    // 28/01/2023
                    if (JN.EA > HW)
                    {
                        JN.RA = HW;
                    }
                    else
                    {
                        JN.RA = JN.EA;
                    }

                    // 10% logé check incoming
                    JN.VM = ULZ(JN.YA, JN.RA);

                    // #2918 Problème enfant plus de 18ans ?
                    JN.ZM = 0;
                    // The proration ZM applies only when TZ is 8 characters, its first four digits
                    // give a year exactly 18 below 2022, and characters 4 and 5 give a positive
                    // month count. Example: VM=1200 and months=6 give 1200/12*6=600.
                    if (!JN.OB())
                    {
                        if (JN.TZ.Length == 8)
                        {
                            if (int.TryParse(JN.TZ.Substring(0, 4), out birthYear))
                            {
                                if (((2022 - birthYear) == 18) && (int.TryParse(JN.TZ.Substring(4, 2), out months)))
                                {
                                    if (months > 0)
                                    {
                                        JN.ZM = JN.VM / 12 * months;
                                    }
                                }
                            }
                        }
                    }

                    // 20-10-2022 #1143
                    JN.AM = JN.KM + JN.ZM;
                    // UM is ULZ of VM against KM plus the proration. FM is then lowered to UM
                    // unless P.WM is set, and XM is ULZ of UM against FM.
                    JN.UM = ULZ(JN.VM, JN.AM);

                    // 24-10-2022
                    // Minimum
                    if (JN.FM > JN.UM)
                    {
                        if (!P.WM)
                        {
                            JN.FM = JN.UM;
                        }
                    }
                    JN.XM = ULZ(JN.UM, JN.FM);
                }
                else
                {
                    // FM is not reset here, so it keeps its earlier value when the block is
                    // skipped.
                    JN.HA = 0;
                    JN.EA = 0;
                    JN.RA = 0;
                    JN.VM = 0;

                    // Overload JZ
                    JN.ZM = 0;

                    // 20-10-2022 #1143
                    JN.AM = 0;
                    JN.UM = 0;
                    // 12-10-2022 Gestion des recalculs abbatement sur 10%overflow
                    JN.XM = 0;
                }
                #endregion

                #region SECOND
                // The second block repeats the first with LM, NM, GM, IM and PM, and it ends in
                // CM.
                if (!JN.XD() && !JN.WD() && (JN.NK.Length > 0) && (JN.WK.Length > 0) &&
                    (WLZ(JN, YNM.K(29647)) || (WLZ(JN, YNM.K(29658)) && WLZ(JN, YNM.K(29669)) || WLZ(JN, YNM.K(29680)))))
                {
                    JN.JM = ULZ(JN.LM, JN.NM); // Rev 2022
                    JN.BM = JN.JM * SW;

                    // 28/01/2023
                    if (JN.BM > HW)
                    {
                        JN.WM = HW;
                    }
                    else
                    {
                        JN.WM = JN.BM;
                    }

                    // 10% logé check incoming
                    JN.DM = ULZ(JN.GM, JN.WM);

                    // #2918 Problème enfant plus de 18ans ?
                    JN.TM = 0;
                    if (!JN.HD())
                    {
                        if (JN.YK.Length == 8)
                        {
                            if (int.TryParse(JN.YK.Substring(0, 4), out birthYear))
                            {
                                if (((2022 - birthYear) == 18) && (int.TryParse(JN.YK.Substring(4, 2), out months)))
                                {
                                    if (months > 0)
                                    {
                                        JN.TM = JN.DM / 12 * months;
                                    }
                                }
                            }
                        }
                    }

                    // 20-10-2022 #1143
                    JN.YM = JN.IM + JN.TM;
                    JN.OM = ULZ(JN.DM, JN.YM);

                    // 24-10-2022
                    // Minimum
                    if (JN.PM > JN.OM)
                    {
                        if (!P.WM)
                        {
                            JN.PM = JN.OM;
                        }
                    }
                    JN.CM = ULZ(JN.OM, JN.PM);
                }
                else
                {
                    JN.JM = 0;
                    JN.BM = 0;
                    JN.WM = 0;
                    JN.DM = 0;

                    // #2918 Problème enfant plus de 18ans ?
                    JN.TM = 0;

                    // 20-10-2022 #1143
                    JN.YM = 0;
                    JN.OM = 0;

                    // 12-10-2022 Gestion des recalculs abbatement sur 10%overflow
                    JN.CM = 0;
                }
                #endregion

                #region TIERCE
                // The third and fourth blocks scale by VD instead of SW, keep the same HW cap and
                // proration, and end in PX and QG.
                if (!JN.TP() && !JN.EP() && (JN.AU.Length > 0) && (JN.FU.Length > 0) &&
                    (WLZ(JN, YNM.K(29691)) || (WLZ(JN, YNM.K(29704)) && WLZ(JN, YNM.K(29717)) || WLZ(JN, YNM.K(29730)))))
                {
                    JN.NX = ULZ(JN.QX, JN.LX); // Rev 2022
                    JN.JX = JN.NX * VD;

                    // 28/01/2023
                    if (JN.JX > HW)
                    {
                        JN.BX = HW;
                    }
                    else
                    {
                        JN.BX = JN.JX;
                    }

                    // 10% logé check incoming
                    JN.WX = ULZ(JN.GX, JN.BX);

                    // #2918 Problème enfant plus de 18ans ?
                    JN.DX = 0;
                    if (!JN.XC())
                    {
                        if (JN.BU.Length == 8)
                        {
                            if (int.TryParse(JN.BU.Substring(0, 4), out birthYear))
                            {
                                if (((2022 - birthYear) == 18) && (int.TryParse(JN.BU.Substring(4, 2), out months)))
                                {
                                    if (months > 0)
                                    {
                                        JN.DX = JN.WX / 12 * months;
                                    }
                                }
                            }
                        }
                    }

                    // 20-10-2022 #1143
                    JN.IX = JN.TX + JN.DX;
                    JN.YX = ULZ(JN.WX, JN.IX);

                    // 24-10-2022
                    // Minimum
                    if ((JN.OX > JN.YX) && (!P.WM))
                    {
                        JN.OX = JN.YX;
                    }
                    JN.PX = ULZ(JN.YX, JN.OX);
                }
                else
                {
                    JN.NX = 0;
                    JN.JX = 0;
                    JN.BX = 0;
                    JN.WX = 0;

                    // #2918 Problème enfant plus de 18ans ?
                    JN.DX = 0;

                    // 20-10-2022 #1143
                    JN.IX = 0;
                    JN.YX = 0;

                    // 12-10-2022 Gestion des recalculs abbatement sur 10%overflow
                    JN.PX = 0;
                }
                #endregion

                #region FOUR
                // The fourth block uses SX, HX and CX, and its proration reads the date string JF.
                if (!JN.CS() && !JN.ZH() && (JN.AF.Length > 0) && (JN.FF.Length > 0) &&
                    (WLZ(JN, YNM.K(29743)) || (WLZ(JN, YNM.K(29756)) && WLZ(JN, YNM.K(29769)) || WLZ(JN, YNM.K(29782)))))
                {
                    JN.EX = ULZ(JN.SX, JN.HX); // Rev 2022
                    JN.RX = JN.EX * VD;

                    // 28/01/2023
                    if (JN.RX > HW)
                    {
                        JN.VG = HW;
                    }
                    else
                    {
                        JN.VG = JN.RX;
                    }

                    // 10% logé check incoming
                    JN.KG = ULZ(JN.CX, JN.VG);

                    // #2918 Problème enfant plus de 18ans ?
                    JN.AG = 0;
                    if (!JN.QH())
                    {
                        if (JN.JF.Length == 8)
                        {
                            if (int.TryParse(JN.JF.Substring(0, 4), out birthYear))
                            {
                                if (((2022 - birthYear) == 18) && (int.TryParse(JN.JF.Substring(4, 2), out months)))
                                {
                                    if (months > 0)
                                    {
                                        JN.AG = JN.KG / 12 * months;
                                    }
                                }
                            }
                        }
                    }

                    // 20-10-2022 #1143
                    JN.FG = JN.MG + JN.AG;
                    JN.XG = ULZ(JN.KG, JN.FG);

                    // 24-10-2022
                    // Minimum
                    if (JN.GG > JN.XG)
                    {
                        if (!P.WM)
                        {
                            JN.GG = JN.XG;
                        }
                    }
                    JN.QG = ULZ(JN.XG, JN.GG);
                }
                else
                {
                    JN.EX = 0;
                    JN.RX = 0;
                    JN.VG = 0;
                    JN.KG = 0;

                    // #2918 Problème enfant plus de 18ans ?
                    JN.AG = 0;

                    // 20-10-2022 #1143
                    JN.FG = 0;
                    JN.XG = 0;

                    // 12-10-2022 Gestion des recalculs abbatement sur 10%overflow
                    JN.QG = 0;
                }
                #endregion

                // SM sums the two results of the first and second blocks.
                JN.SM = JN.XM + JN.CM;
                // The ceiling grows by ZD for each of XM and CM that is positive. Example: both
                // positive allow 2*ZD, while neither allows 0, so a positive HM is forced to 0.
                double ceiling = (double)0;
                if (JN.XM > 0)
                {
                    ceiling = ZD;
                }
                if (JN.CM > 0)
                {
                    ceiling += ZD;
                }
                // HM is capped before EM, and EM is HM scaled by 0.3, so RM is SM plus that share.
                if (JN.HM > ceiling)
                {
                    JN.HM = ceiling;
                }

                // EM sommes également aux minimal
                JN.EM = FLZ(JN.HM, 0.3);

                // RM
                JN.RM = JN.SM + JN.EM;

                // NG
                JN.NG = JN.PX + JN.QG;

                #region FIFTH

                // 05-05-2023 Gestion des 2 bloc DOM/TOM
                // 15-04-24 Dépendance sur D14/15 : G1 + G2 #2928

                if (!JN.TZZ() && !JN.SZZ() && (JN.WG.Length > 0) && (JN.IG.Length > 0) &&
                    (WLZ(JN, YNM.K(29795)) || (WLZ(JN, YNM.K(29808)) && WLZ(JN, YNM.K(29821)) || WLZ(JN, YNM.K(29834)))))
                {
                    // The fifth and sixth blocks use the fixed amount KD rather than a prorated
                    // income. Each leaves ULZ of KD against TL or OL, and zeroes both fields when
                    // its conditions fail.
                    JN.DL = KD;
                    JN.IL = ULZ(JN.DL, JN.TL);
                }
                else
                {
                    JN.DL = JN.IL = 0;
                }
                #endregion

                #region SIXTH
                // 05-05-2023 Gestion des 2 bloc DOM/TOM
                if (!JN.XAZ() && !JN.BAZ() && (JN.QQ.Length > 0) && (JN.JQ.Length > 0) &&
                    (WLZ(JN, YNM.K(29847)) || (WLZ(JN, YNM.K(29860)) && WLZ(JN, YNM.K(29873)) || WLZ(JN, YNM.K(29886)))))
                {
                    JN.YL = KD;
                    JN.PL = ULZ(JN.YL, JN.OL);
                }
                else
                {
                    JN.YL = JN.PL = 0;
                }
                #endregion

                // SL is one of the three totals that WZK tests.
                JN.SL = JN.IL + JN.PL;
            }
        }

        #endregion Ananlyse des fichiers de contrôle
    }
}
