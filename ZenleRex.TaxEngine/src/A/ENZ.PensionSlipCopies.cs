/*
 * Copies amounts from several slip tables under P.DM (T4ARCA, UserT4A, UserT4AP, UserT4RSP,
 * UserT4RIF) into rows of hlps.RL1O or CWZ.RL2 that are keyed by an RL1A index, and it also fills
 * in T4 text fields and summary totals. REZ, KRZ, ARZ, URZ and FRZ share one pattern. Each returns
 * early when its source or target table is null or when the page TPSH value starts with "TP". Each
 * then sorts the rows into those whose amounts are passed to P.BU and linked rows that get 0d. ZRZ
 * runs the four RL2 transfers in a fixed order. The GRZ and QRZ properties total TP_D148 and
 * TP_D107 and record in VN which term was nonzero.
 */
namespace A
{
    public partial class ENZ : RGM
    {
        /// <summary>
        /// Both null checks and the TPSH check run before any row is read, so an early exit leaves
        /// RL1O untouched. Every exception inside the try is caught, and the method returns with
        /// whatever work was already done.
        /// </summary>
        private void REZ()
        {
            var t4 = P.DM.T4ARCA;
            var RL1 = P.DM.RL1;
            var hlps = P.QK as ZenleRex.TaxEngine.TaxQCDataRep;
            if (t4 == null || RL1 == null)
                return;
            if (P.XF("PageData", "TPSH").StartsWith("TP"))
                return;

            var usedT4ARCA = new System.Collections.Generic.List<ZenleRex.TaxEngine.TaxDataRep.ODA>();
            var usedT4ARCATP = new System.Collections.Generic.List<ZenleRex.TaxEngine.TaxDataRep.ODA>();
            try
            {
                var en = P.DM.T4ARCA.Rows.GetEnumerator();
                while (en.MoveNext())
                {
                    ZenleRex.TaxEngine.TaxDataRep.ODA row = (ZenleRex.TaxEngine.TaxDataRep.ODA)en.Current;
                    // A row counts as used when it is linked (A is nonzero) or when AQZ(x, 0d)
                    // fails for any of L, N, W or D. A row is skipped (oth) when its linked RL1A
                    // row has a ZI value starting with "TP".
                    bool usedRow = row.A != 0 || !AQZ(row.L, 0d) || !AQZ(row.N, 0d) || !AQZ(row.W, 0d) || !AQZ(row.D, 0d);
                    bool oth = row.A > 0 && P.XF("RL1A", "ZI", row.A - 1).StartsWith("TP");
                    // A row that is unused, not empty by E() and linked lands in the second list,
                    // so its RL1O line gets 0d. An unlinked row without amounts goes into neither
                    // list.
                    if (usedRow && !oth)
                        usedT4ARCA.Add(row);
                    else if (!row.E())
                        if (row.A > 0 && !oth)
                            usedT4ARCATP.Add(row);
                }
                var rows = usedT4ARCA.GetEnumerator();
                while (rows.MoveNext())
                {
                    ZenleRex.TaxEngine.TaxDataRep.ODA row = rows.Current;
                    // A is the 1-based RL1A link, so A = 3 gives index 2. When A is 0 the index
                    // comes from FE.XWZ, which looks the row up by its K value.
                    int rl1aI = row.A - 1;
                    if (rl1aI < 0)
                        rl1aI = FE.XWZ(t4, "RL1A", row.K, P);

                    bool exists = false;
                    // This is a linear scan for an RL1O row whose K equals the index. It runs
                    // again for every used slip.
                    en = hlps.RL1O.Rows.GetEnumerator();
                    while (en.MoveNext())
                    {
                        ZenleRex.TaxEngine.TaxQCDataRep.TAZ trl1ip = (ZenleRex.TaxEngine.TaxQCDataRep.TAZ)en.Current;
                        if (trl1ip.K == rl1aI)
                        {
                            exists = true;
                            break;
                        }
                    }
                    // add row if not exists
                    if (!exists)
                    {
                        // The new row gets 0 in every Decimal and Int32 column before it is added.
                        // LineARQ gets the index and LineSE gets P.EZ, so the lookup above finds
                        // this row on later passes.
                        var hlpsT4 = hlps.RL1O.NewRow();
                        foreach (System.Data.DataColumn c in hlps.RL1O.Columns)
                            if (c.DataType.ToString().Equals("System.Decimal"))
                                hlpsT4[c.ColumnName] = 0d;
                            else if (c.DataType.ToString().Equals("System.Int32"))
                                hlpsT4[c.ColumnName] = 0;
                        hlpsT4[hlps.RL1O.LineARQColumn] = rl1aI;
                        hlpsT4[hlps.RL1O.LineSEColumn] = P.EZ;
                        hlps.RL1O.Rows.Add(hlpsT4);
                    }
                    // The value passed is the sum of the four amounts. For example, L = 100, N =
                    // 0, W = 25.5 and D = 0 give 125.5.
                    P.BU(hlps.RL1O, hlps.RL1O.LineRQColumn, rl1aI, row.L + row.N + row.W + row.D);
                }
                rows = usedT4ARCATP.GetEnumerator();
                while (rows.MoveNext())
                {
                    int rl1aI = rows.Current.A - 1;
                    P.BU(hlps.RL1O, hlps.RL1O.LineRQColumn, rl1aI, 0d);
                }
                // EEZ runs only after both passes finish without throwing.
                EEZ();
            }
            catch (System.Exception ex)
            {
            }
        }

        /// <summary>
        /// The first loop covers only the first min(RL1 count, T4 count) T4 rows. It stops at the
        /// first row whose ZI value is 0, because that index becomes -1.
        /// </summary>
        private void VRZ()
        {
            var t4 = P.DM.T4;
            var rl1 = P.DM.RL1;
            if (t4 == null || rl1 == null)
                return;
            var rl1Cnt = rl1.Rows.Count;
            var t4Cnt = t4.Rows.Count;
            // T4
            for (var t4i = 0; t4i < rl1Cnt && t4i < t4Cnt; t4i++)
            {
                var rl1I = P.GF(t4, "ZI", t4i) - 1;
                if (rl1I == -1)
                    break;
                var rl1a = rl1.Rows[rl1I] as ZenleRex.TaxEngine.TaxDataRep.VBA;
                var t4a = t4.Rows[t4i] as ZenleRex.TaxEngine.TaxDataRep.YDA;
                // VZ is copied into TZ only when UM() is false, VZ is non-empty, and either FU()
                // holds or TZ starts with "(100)".
                if (!rl1a.UM())
                    if (rl1a.VZ.Length > 0)
                        if (t4a.FU() || t4a.TZ.StartsWith("(100)"))
                            t4a.TZ = rl1a.VZ;
                if (!rl1a.IM())
                    if (rl1a.XZ.Length > 0)
                    {
                        // When neither BU() holds nor YZ starts with "(100)", YZ keeps its value.
                        if (!t4a.BU())
                            if (!t4a.YZ.StartsWith("(100)"))
                                continue;
                        t4a.YZ = rl1a.XZ;
                    }
            }
            // For each HN row, the sum of HN's RD, RE, RF and T at the JF index is passed to P.BU
            // for EN's T column.
            for (var hi = 0; hi < HN.Rows.Count; hi++)
            {
                var rl1I = P.JF(HN, hi);
                P.BU(EN, "T", rl1I, P.AF(HN, "RD", rl1I) + P.AF(HN, "RE", rl1I) + P.AF(HN, "RF", rl1I) + P.AF(HN, "T", rl1I));
            }
            for (var di = 0; di < EN.Rows.Count; di++)
            {
                var rl1I = P.JF(EN, di);
                var sum = 0d;
                // Columns 0 and 1 of EN are left out of the sum. The sum is passed to HN's RQ
                // column only when EGZ accepts it.
                for (var ci = 2; ci < EN.Columns.Count; ci++)
                    sum += P.AF(EN, EN.Columns[ci].ColumnName, rl1I);
                if (EGZ(sum))
                    P.BU(HN, "RQ", rl1I, sum);
            }
        }

        /// <summary>
        /// KRZ, ARZ and URZ all pass values for LineC2, KRZ and FRZ both pass values for LineB1,
        /// and URZ and FRZ share lines G, H and E. For a row that appears in several tables, this
        /// order decides which value is passed last.
        /// </summary>
        private void ZRZ()
        {
            KRZ();
            ARZ();
            URZ();
            FRZ();
        }

        private void KRZ()
        {
            var t4 = P.DM.UserT4A;
            var rl1 = P.DM.RL2;
            var svrl = P.QK;
            if (t4 == null || rl1 == null)
                return;
            if (P.XF("PageData", "TPSH").StartsWith("TP"))
                return;
            var usedUT4A = new System.Collections.Generic.List<ZenleRex.TaxEngine.TaxDataRep.TIA>();
            var usedUT4ATP = new System.Collections.Generic.List<ZenleRex.TaxEngine.TaxDataRep.TIA>();
            try
            {
                var en = P.DM.UserT4A.Rows.GetEnumerator();
                while (en.MoveNext())
                {
                    ZenleRex.TaxEngine.TaxDataRep.TIA row = (ZenleRex.TaxEngine.TaxDataRep.TIA)en.Current;
                    bool oth = row.A > 0 && P.XF("RL1A", "ZI", row.A - 1).StartsWith("TP");
                    if (oth)
                        continue;
                    if (row.A > 0)
                    {
                        // A linked row is used only when its own K matches the index that HGZ
                        // reads from the RL1A row minus one, and the linked type is empty or equal
                        // to YNM.K(3752).
                        int linkedIndex = HGZ("RL1A", YNM.K(19077), row.A - 1) - 1;
                        string linkedType = SGZ("RL1A", YNM.K(19086), row.A - 1);
                        if (row.K != linkedIndex || (!string.IsNullOrEmpty(linkedType) && !linkedType.Equals(YNM.K(3752))))
                            continue;
                    }
                    // A row with EQZ true and HQZ false is used. A row with EQZ false that is not
                    // FA() and is linked is set to zeros. Rows with both HQZ and EQZ true are
                    // ignored.
                    if (!ME.HQZ(row) || !ME.EQZ(row))
                    {
                        if (ME.EQZ(row))
                            usedUT4A.Add(row);
                        else if (!row.FA())
                            if (row.A > 0)
                                usedUT4ATP.Add(row);
                    }
                }
                var rows = usedUT4A.GetEnumerator();
                while (rows.MoveNext())
                {
                    ZenleRex.TaxEngine.TaxDataRep.TIA row = rows.Current;
                    int rl1I = row.A - 1;
                    if (rl1I < 0)
                        rl1I = FE.XWZ(t4, "RL1A", row.K, P);

                    // Unlike ARZ, URZ and FRZ, this method does not check the Unlnk column before
                    // passing values. LineA gets Q + GZ, and LineC2 gets L + HZ.
                    P.BU(CWZ.RL2, CWZ.RL2.LineAColumn, rl1I, row.Q + row.GZ);
                    P.BU(CWZ.RL2, CWZ.RL2.LineB1Column, rl1I, row.VK);
                    P.BU(CWZ.RL2, CWZ.RL2.LineB2Column, rl1I, row.W);
                    P.BU(CWZ.RL2, CWZ.RL2.LineC2Column, rl1I, row.L + row.HZ);
                }
                rows = usedUT4ATP.GetEnumerator();
                while (rows.MoveNext())
                {
                    int rl1I = rows.Current.A - 1;
                    P.BU(CWZ.RL2, CWZ.RL2.LineAColumn, rl1I, 0d);
                    P.BU(CWZ.RL2, CWZ.RL2.LineB1Column, rl1I, 0d);
                    P.BU(CWZ.RL2, CWZ.RL2.LineB2Column, rl1I, 0d);
                    P.BU(CWZ.RL2, CWZ.RL2.LineC2Column, rl1I, 0d);
                }
            }
            catch (System.Exception ex)
            {
            }
        }

        private void ARZ()
        {
            var t4ap = P.DM.UserT4AP;
            var rl1 = P.DM.RL2;
            var svrl = P.QK;
            if (t4ap == null || rl1 == null)
                return;
            if (P.XF("PageData", "TPSH").StartsWith("TP"))
                return;
            var usedT4AP = new System.Collections.Generic.List<ZenleRex.TaxEngine.TaxDataRep.OIA>();
            var usedT4APTP = new System.Collections.Generic.List<ZenleRex.TaxEngine.TaxDataRep.OIA>();
            try
            {
                var en = P.DM.UserT4AP.Rows.GetEnumerator();
                while (en.MoveNext())
                {
                    ZenleRex.TaxEngine.TaxDataRep.OIA row = (ZenleRex.TaxEngine.TaxDataRep.OIA)en.Current;
                    bool oth = row.A > 0 && P.XF("RL1A", "ZI", row.A - 1).StartsWith("TP");
                    if (oth)
                        continue;
                    if (row.A > 0)
                    {
                        int linkedIndex = HGZ("RL1A", YNM.K(19077), row.A - 1) - 1;
                        string linkedType = SGZ("RL1A", YNM.K(19086), row.A - 1);
                        // This check has the same shape as in KRZ but compares against
                        // YNM.K(3986).
                        if (row.K != linkedIndex || (!string.IsNullOrEmpty(linkedType) && !linkedType.Equals(YNM.K(3986))))
                            continue;
                    }
                    // A slip with any of L, N, B, W, T or D set is transferred; the rest are
                    // cleared when linked.
                    if (MRZ(row.L) || MRZ(row.N) || MRZ(row.B) || MRZ(row.W) || MRZ(row.T) || MRZ(row.D))
                        usedT4AP.Add(row);
                    else if (!row.AZ())
                        if (row.A > 0)
                            usedT4APTP.Add(row);
                }
                var rows = usedT4AP.GetEnumerator();
                while (rows.MoveNext())
                {
                    ZenleRex.TaxEngine.TaxDataRep.OIA row = rows.Current;
                    int rl1I = row.A - 1;
                    if (rl1I < 0)
                        rl1I = FE.XWZ(t4ap, "RL1A", row.K, P);

                    // A row whose Unlnk value passes WLZ gets no new amounts, but a linked row
                    // without amounts still gets zeros in the second pass.
                    if (!WLZ(P.XF(CWZ.RL2, CWZ.RL2.UnlnkColumn, rl1I)))
                    {
                        // LineC1 gets the sum of five amounts. For example, L = 10, N = 0, B = 5,
                        // W = 0 and T = 2 give 17. D goes to LineC2 on its own.
                        P.BU(CWZ.RL2, CWZ.RL2.LineC1Column, rl1I, row.L + row.N + row.B + row.W + row.T);
                        P.BU(CWZ.RL2, CWZ.RL2.LineC2Column, rl1I, row.D);
                    }
                }
                rows = usedT4APTP.GetEnumerator();
                while (rows.MoveNext())
                {
                    int rl1I = rows.Current.A - 1;
                    P.BU(CWZ.RL2, CWZ.RL2.LineC1Column, rl1I, 0d);
                    P.BU(CWZ.RL2, CWZ.RL2.LineC2Column, rl1I, 0d);
                }
            }
            catch (System.Exception ex)
            {
            }
        }

        /// <summary>
        /// Returns true when AQZ(V, 0d) fails, which is the "has an amount" test in ARZ, URZ and
        /// FRZ.
        /// </summary>
        private bool MRZ(double V)
        {
            return !AQZ(V, 0d);
        }

        private void URZ()
        {
            var t4rsp = P.DM.UserT4RSP;
            var rl1 = P.DM.RL2;
            var svrl = P.QK;
            if (t4rsp == null || rl1 == null)
                return;
            if (P.XF("PageData", "TPSH").StartsWith("TP"))
                return;
            var usedT4RSP = new System.Collections.Generic.List<ZenleRex.TaxEngine.TaxDataRep.HIA>();
            var usedT4RSPTP = new System.Collections.Generic.List<ZenleRex.TaxEngine.TaxDataRep.HIA>();
            try
            {
                var en = P.DM.UserT4RSP.Rows.GetEnumerator();
                while (en.MoveNext())
                {
                    ZenleRex.TaxEngine.TaxDataRep.HIA row = (ZenleRex.TaxEngine.TaxDataRep.HIA)en.Current;
                    bool oth = row.A > 0 && P.XF("RL1A", "ZI", row.A - 1).StartsWith("TP");
                    // Rows linked to a "TP" RL1A row fall through to the second test, but the !oth
                    // condition there keeps them out of the zero list.
                    if (!oth)
                        if (MRZ(row.W) || MRZ(row.N) || MRZ(row.B) || MRZ(row.T) || MRZ(row.O) || MRZ(row.C) || MRZ(row.E) || MRZ(row.P))
                        {
                            usedT4RSP.Add(row);
                            continue;
                        }
                    if (!row.XZ())
                        if (row.A > 0 && !oth)
                            usedT4RSPTP.Add(row);
                }
                var rows = usedT4RSP.GetEnumerator();
                while (rows.MoveNext())
                {
                    ZenleRex.TaxEngine.TaxDataRep.HIA row = rows.Current;
                    int rl1I = row.A - 1;
                    if (rl1I < 0)
                        rl1I = FE.XWZ(t4rsp, "RL1A", row.K, P);

                    if (!WLZ(P.XF(CWZ.RL2, CWZ.RL2.UnlnkColumn, rl1I)))
                    {
                        // Each of the eight amounts goes to its own RL2 line: W to C2, N to D, B
                        // to F, T to L, O to G, C to H, E to E and P to O.
                        P.BU(CWZ.RL2, CWZ.RL2.LineC2Column, rl1I, row.W);
                        P.BU(CWZ.RL2, CWZ.RL2.LineDColumn, rl1I, row.N);
                        P.BU(CWZ.RL2, CWZ.RL2.LineFColumn, rl1I, row.B);
                        P.BU(CWZ.RL2, CWZ.RL2.LineLColumn, rl1I, row.T);
                        P.BU(CWZ.RL2, CWZ.RL2.LineGColumn, rl1I, row.O);
                        P.BU(CWZ.RL2, CWZ.RL2.LineHColumn, rl1I, row.C);
                        P.BU(CWZ.RL2, CWZ.RL2.LineEColumn, rl1I, row.E);
                        P.BU(CWZ.RL2, CWZ.RL2.LineOColumn, rl1I, row.P);
                    }
                }
                rows = usedT4RSPTP.GetEnumerator();
                while (rows.MoveNext())
                {
                    int rl1I = rows.Current.A - 1;
                    P.BU(CWZ.RL2, CWZ.RL2.LineC2Column, rl1I, 0d);
                    P.BU(CWZ.RL2, CWZ.RL2.LineDColumn, rl1I, 0d);
                    P.BU(CWZ.RL2, CWZ.RL2.LineFColumn, rl1I, 0d);
                    P.BU(CWZ.RL2, CWZ.RL2.LineLColumn, rl1I, 0d);
                    P.BU(CWZ.RL2, CWZ.RL2.LineGColumn, rl1I, 0d);
                    P.BU(CWZ.RL2, CWZ.RL2.LineHColumn, rl1I, 0d);
                    P.BU(CWZ.RL2, CWZ.RL2.LineEColumn, rl1I, 0d);
                    P.BU(CWZ.RL2, CWZ.RL2.LineOColumn, rl1I, 0d);
                }
            }
            catch (System.Exception ex)
            {
            }
        }

        private void FRZ()
        {
            var t4rif = P.DM.UserT4RIF;
            var rl1 = P.DM.RL2;
            var svrl = P.QK;
            if (t4rif == null || rl1 == null)
                return;
            if (P.XF("PageData", "TPSH").StartsWith("TP"))
                return;
            var usedT4RIF = new System.Collections.Generic.List<ZenleRex.TaxEngine.TaxDataRep.SIA>();
            var usedT4RIFTP = new System.Collections.Generic.List<ZenleRex.TaxEngine.TaxDataRep.SIA>();
            try
            {
                var en = P.DM.UserT4RIF.Rows.GetEnumerator();
                while (en.MoveNext())
                {
                    ZenleRex.TaxEngine.TaxDataRep.SIA row = (ZenleRex.TaxEngine.TaxDataRep.SIA)en.Current;
                    bool oth = row.A > 0 && P.XF("RL1A", "ZI", row.A - 1).StartsWith("TP");
                    if (!oth)
                        if (MRZ(row.Q) || MRZ(row.N) || MRZ(row.W) || MRZ(row.L))
                        {
                            usedT4RIF.Add(row);
                            continue;
                        }
                    if (!row.R())
                        if (row.A > 0 && !oth)
                            usedT4RIFTP.Add(row);
                }
                var rows = usedT4RIF.GetEnumerator();
                while (rows.MoveNext())
                {
                    ZenleRex.TaxEngine.TaxDataRep.SIA row = rows.Current;
                    int rl1I = row.A - 1;
                    if (rl1I < 0)
                        rl1I = FE.XWZ(t4rif, "RL1A", row.K, P);

                    if (!WLZ(P.XF(CWZ.RL2, CWZ.RL2.UnlnkColumn, rl1I)))
                    {
                        P.BU(CWZ.RL2, CWZ.RL2.LineB1Column, rl1I, row.Q);
                        P.BU(CWZ.RL2, CWZ.RL2.LineGColumn, rl1I, row.N);
                        P.BU(CWZ.RL2, CWZ.RL2.LineHColumn, rl1I, row.W);
                        P.BU(CWZ.RL2, CWZ.RL2.LineEColumn, rl1I, row.L);
                    }
                }
                rows = usedT4RIFTP.GetEnumerator();
                while (rows.MoveNext())
                {
                    int rl1I = rows.Current.A - 1;
                    P.BU(CWZ.RL2, CWZ.RL2.LineB1Column, rl1I, 0d);
                    P.BU(CWZ.RL2, CWZ.RL2.LineGColumn, rl1I, 0d);
                    P.BU(CWZ.RL2, CWZ.RL2.LineHColumn, rl1I, 0d);
                    P.BU(CWZ.RL2, CWZ.RL2.LineEColumn, rl1I, 0d);
                }
            }
            catch (System.Exception ex)
            {
            }
        }

        private double XRZ
        {
            get
            {
                // Sums Line10 of the UserT5007 rows whose JF value is not -1 and whose RL5 row at
                // the same position does not pass WLZ on Unlnk.
                double res = 0d;
                var hl = HL.RL5;
                for (var i = 0; i < hl.Rows.Count; i++)
                {
                    var rl5i = i;
                    if (P.JF(P.DM.UserT5007, i) != -1)
                        if (rl5i >= hl.Rows.Count || !WLZ(hl, HL.RL5.UnlnkColumn, rl5i))
                            res += P.AF(P.DM.UserT5007, CWZ.UserT5007.Line10Column, i);
                }
                return res;
            }
        }
        private double GRZ
        {
            get
            {
                var ptd = HL.TP_D148.Rows[0] as ZenleRex.TaxEngine.TaxQCDataRep.DMZ;
                int ids = 0;
                // ids records which term is nonzero by ZQZ: 1 for K, 2 for A, 3 for M, 4 for U, 5
                // for Q, 6 for L and 7 for N, or 19 once more than one term is nonzero. For
                // example, nonzero K and M give 1 and then 19.
                ptd.K = RQZ(HL.RL5, HL.RL5.LineCColumn) + RQZ(HL.RL1O, HL.RL1O.LineRTColumn);
                if (!ZQZ(ptd.K)) { ids = 1; }
                ptd.A = RQZ(HL.RL5, HL.RL5.LineEColumn);
                if (!ZQZ(ptd.A)) { ids = ids == 0 ? 2 : 19; }
                ptd.M = RQZ(HL.RL5, HL.RL5.LineDColumn);
                if (!ZQZ(ptd.M)) { ids = ids == 0 ? 3 : 19; }
                ptd.U = RQZ(HL.RL5, HL.RL5.LineKColumn);
                if (!ZQZ(ptd.U)) { ids = ids == 0 ? 4 : 19; }
                // Q is read from the TP_D148 row as it stands and is not computed here.
                if (!ZQZ(ptd.Q)) { ids = ids == 0 ? 5 : 19; }
                // L takes the XRZ total only when ZQZ holds for both the RL5 line C total and A.
                // Otherwise L is 0d.
                if (ZQZ(RQZ(HL.RL5, HL.RL5.LineCColumn)) && ZQZ(ptd.A))
                    ptd.L = XRZ;
                else
                    ptd.L = 0d;
                if (!ZQZ(ptd.L)) { ids = ids == 0 ? 6 : 19; }
                ptd.N = RQZ(P.DM.UserT4AOAS, P.DM.UserT4AOAS.Line21Column);
                if (!ZQZ(ptd.N)) { ids = ids == 0 ? 7 : 19; }
                VN.BA = ids;
                // VN.FF gets the same total as the returned value but without Q.
                VN.FF = ptd.K + ptd.L + ptd.N + ptd.M + ptd.A + ptd.U;
                return ptd.K + ptd.A + ptd.M + ptd.U + ptd.Q + ptd.L + ptd.N;
            }
        }
        private double QRZ
        {
            get
            {
                var ptd = HL.TP_D107.Rows[0] as ZenleRex.TaxEngine.TaxQCDataRep.WMZ;
                int ids = 0;
                // The codes are 1 to 5 for K, A, M, U and L, or 9 when more than one term is
                // nonzero. K, U and L are read from the TP_D107 row without being set here.
                if (!ZQZ(ptd.K)) { ids = 1; }
                VN.TA = CGZ(P.DM.UserT1Line104, CWZ.UserT1Line104.WLPPExpColumn);
                // A is ULZ applied to the RL1O line RN total and VN.TA. VN.TA is set on the line
                // above from the UserT1Line104 WLPPExp column.
                ptd.A = ULZ(RQZ(HL.RL1O, HL.RL1O.LineRNColumn), VN.TA);
                if (!ZQZ(ptd.A)) { ids = ids == 0 ? 2 : 9; }
                ptd.M = RQZ(HL.RL25, HL.RL25.LineD2Column);
                if (!ZQZ(ptd.M)) { ids = ids == 0 ? 3 : 9; }
                if (!ZQZ(ptd.U)) { ids = ids == 0 ? 4 : 9; }
                if (!ZQZ(ptd.L)) { ids = ids == 0 ? 5 : 9; }
                VN.AK = ids;
                return ptd.K + ptd.A + ptd.M + ptd.U + ptd.L;
            }
        }
    }
}
