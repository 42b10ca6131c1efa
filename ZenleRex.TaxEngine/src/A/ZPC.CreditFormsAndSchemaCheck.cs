/*
 * Computes the amounts on several form rows of a tax return data set, picks a validation message
 * for one form, and validates an XML document against two embedded schemas. Each calculation
 * method reads the first row (or a given row) of a table, derives its fields in a fixed order, and
 * stores one result in an IF field. A matching bool property passes that stored field to LS, so
 * the calculation has to run before the property reports a current value. YBB reads IF.WE, which
 * OCB writes, and FCB fills row.H through HCB or GCB before using it. Several methods return at
 * once unless CE equals a particular code.
 */
using System;
using ZenleRex.TaxEngine;
using System.Data;
using System.Xml.Schema;
using System.Reflection;
using System.Xml;
namespace A
{
    public partial class ZPC : YPC
    {
        /// <summary>
        /// Reports on the amount YBB produces: it first checks the summary row's S, and only when
        /// LS rejects that does it fall back to LS of IF.KE.
        /// </summary>
        public bool XBB
        {
            get
            {
                TaxQCDataRep.DVC summary = AWY.B(FF).Rows[0] as TaxQCDataRep.DVC;
                if (!LS(summary.S))
                {
                    return LS(IF.KE);
                }
                return true;
            }
        }

        /// <summary>
        /// Fills the first credit row from IF.DE, IF.WE and IF.TC and from lookups on the GWY
        /// table, then writes the result twice: the capped X into summary.S and the final IB into
        /// IF.KE. Fields such as H, P, Q, S, T, Z, AB, DB and EB are read as they already stand in
        /// the row.
        /// </summary>
        void YBB()
        {
            TaxQCDataRep.FXC credit = HWY.B(FF).Rows[0] as TaxQCDataRep.FXC;
            TaxQCDataRep.DVC summary = AWY.B(FF).Rows[0] as TaxQCDataRep.DVC;
            credit.C = IF.DE;
            credit.D = IF.WE;
            credit.E = IF.TC;
            credit.F = credit.D + credit.E;
            credit.G = HT(credit.C, credit.F);
            credit.I = BT(GWY.B(FF), BID.B(19242));
            credit.J = BT(GWY.B(FF), BID.B(19266));
            credit.K = credit.H + credit.I + credit.J;
            credit.L = BT(GWY.B(FF), BID.B(19277));
            credit.M = HT(credit.K, credit.L);
            credit.N = BT(GWY.B(FF), BID.B(19288));
            credit.O = credit.L + credit.N;
            credit.R = HT(credit.P, credit.Q);
            credit.U = credit.N + credit.S + credit.T;
            credit.V = HT(credit.M, credit.U);
            credit.W = HT(credit.R, credit.V);
            credit.X = credit.W;
            // X is capped at O, which is L plus N, so summary.S never exceeds O.
            if (credit.X > credit.O)
            { credit.X = credit.O; }
            summary.S = credit.X;
            credit.Y = BT(GWY.B(FF), BID.B(19288));
            credit.BB = credit.Y + credit.Z + credit.AB;
            credit.CB = HT(credit.M, credit.BB);
            credit.FB = credit.DB + credit.EB;
            credit.GB = HT(credit.CB, credit.FB);
            // HB is ten percent of G; for example, G = 50000 gives HB = 5000.
            credit.HB = credit.G * 0.10;
            // IB ends as the smallest of I, GB and HB; with I = 7000, GB = 6000 and HB = 5000 it
            // becomes 5000, and that value goes to IF.KE.
            credit.IB = credit.I;
            if (credit.IB > credit.GB)
            { credit.IB = credit.GB; }
            if (credit.IB > credit.HB)
            { credit.IB = credit.HB; }
            IF.KE = credit.IB;
        }

        /// <summary>
        /// Reports on GB of the first UWC row, the value ACB computes and returns.
        /// </summary>
        public bool ZBB
        {
            get
            {
                TaxQCDataRep.UWC row = IWY.B(FF).Rows[0] as TaxQCDataRep.UWC;
                return LS(row.GB);
            }
        }

        /// <summary>
        /// Recomputes the first UWC row and returns GB, but only when CE matches one code; for any
        /// other code it returns GB as it is already stored.
        /// </summary>
        double ACB()
        {
            TaxQCDataRep.UWC row = IWY.B(FF).Rows[0] as TaxQCDataRep.UWC;
            if (CE.Equals(BID.B(57120)))
            {
                // H and X are both forced to the fixed figure 28.78 before anything uses them.
                row.H = 28.78;
                row.X = 28.78;
                // Percentages above 100 are reset to 0 rather than clamped, so F = 120 becomes 0,
                // not 100.
                if (row.F > 100)
                {
                    row.F = 0;
                }
                if (row.O > 100)
                {
                    row.O = 0;
                }
                // Day counts above 365 are reset to 0 in the same way.
                if (row.V > 365)
                {
                    row.V = 0;
                }
                if (row.EB > 365)
                {
                    row.EB = 0;
                }
                // S is the remaining share; F = 30 gives S = 70, and BB copies it.
                row.S = 100 - row.F;
                row.BB = row.S;
                // C, J and M are yearly figures turned into daily ones; C = 36500 gives D = 100.
                row.D = row.C / 365.0d;
                row.E = IT(row.D, 0.8);
                row.G = IT(row.E, row.F / 100.0d);
                row.I = IT(row.H, row.F / 100.0d);
                row.K = row.J / 365.0d;
                row.L = IT(row.K, 0.8);
                row.N = row.M / 365.0d;
                row.P = IT(row.N, row.O / 100.0d);
                row.Q = IT(row.P, 0.8);
                row.R = HT(row.Q, row.G);
                row.T = IT(row.R, row.S / 100.0d);
                row.U = HT(row.T, row.L);
                row.W = row.U * row.V;
                row.Y = IT(row.X, row.O / 100.0d);
                row.Z = row.G;
                // Z is the smaller of G and I.
                if (row.Z > row.I)
                {
                    row.Z = row.I;
                }
                row.AB = HT(row.Y, row.Z);
                row.CB = IT(row.BB, row.AB / 100.0d);
                row.DB = HT(row.CB, row.L);
                // EB is overwritten with V here, so the earlier range check on EB does not survive
                // into FB.
                row.EB = row.V;
                row.FB = IT(row.DB, row.EB);
                row.GB = row.FB;
                // GB is capped at W, which is U times the day count V.
                if (row.GB > row.W)
                {
                    row.GB = row.W;
                }
                return row.GB;
            }
            return row.GB;
        }
        /// <summary>
        /// Exposes the KT check on the first CWC row against one code; CCB checks the same thing
        /// first.
        /// </summary>
        public bool BCB
        {
            get
            {
                TaxQCDataRep.CWC row = JWY.B(FF).Rows[0] as TaxQCDataRep.CWC;
                return KT(row, BID.B(12212));
            }
        }

        public string CCB
        {
            get
            {
                TaxQCDataRep.CWC row = JWY.B(FF).Rows[0] as TaxQCDataRep.CWC;
                // When the KT check fails, no message is produced at all.
                if (!KT(row, BID.B(12212)))
                {
                    return String.Empty;
                }
                // In C#, && binds tighter than ||, so this fires when U() is true or when E holds
                // neither accepted code.
                if (row.U() || 
                    !row.E.Equals( BID.B(1043522)) && !row.E.Equals(BID.B(1043574)))
                {
                    return QPC.H(OPC.UO);
                }
                // G and H are tested the same way as E, and one shared message covers both.
                if (row.Y()
                    ||
                    !row.G.Equals(BID.B(1043522))
                    && !row.G.Equals(BID.B(1043574))
                    ||
                    row.AB()
                    ||
                    !row.H.Equals(BID.B(1043522))
                    && !row.H.Equals(BID.B(1043574)))
                {
                    return QPC.H(OPC.WO);
                }
                if (row.E.Equals(BID.B(1043574)))
                {
                    if (!row.W() &&
                       (row.F.Equals(BID.B(1043522)) || row.F.Equals(BID.B(1043574)))
                       ||
                        (!row.CB() &&
                        ((row.I.Equals(BID.B(1043522)) || row.I.Equals(BID.B(1043574))))
                       ||
                        !row.KB() &&
                        ((row.M.Equals(BID.B(1043522)) || row.M.Equals(BID.B(1043574)))))
                       ) {
                        return QPC.H(OPC.XO);
                    }
                }
                if (row.EB()) {
                    if (!row.AB() &&
                        row.H.Equals(BID.B(1043522))
                       ||
                        !row.CB() &&
                        row.I.Equals(BID.B(1043522))
                       ) {
                        return QPC.H(OPC.YO);
                    }
                } else
                {
                    if (row.J.Length != 0
                        && !row.J.Equals(BID.B(1051727))
                        && (row.AB() || !row.H.Equals(BID.B(1043522)))
                        && (row.CB() || !row.I.Equals(BID.B(1043522)))
                       ) {
                        return QPC.H(OPC.ZO);
                    }
                }
                // Both of the blocks below test the same K condition. AP takes precedence over BP,
                // because this block returns first.
                if (!row.GB() && row.K != 0)
                {
                    if (row.EB() || !row.J.Equals(BID.B(1043522)))
                    {
                        return QPC.H(OPC.AP);
                    }
                }
                if (!row.GB() && row.K != 0)
                {
                    if (!row.Y() && row.G.Equals(BID.B(1043522)))
                    {
                        return QPC.H(OPC.BP);
                    }
                }
                // An empty result means the row passed every check.
                return String.Empty;
            }
        }
        /// <summary>
        /// Stamps D with today's date, in the format code 1043377, when S() is true, or when D is
        /// not eight characters long and the KT check passes. Because &amp;&amp; binds tighter than
        /// ||, S() alone is enough.
        /// </summary>
        void DCB()
        {
            TaxQCDataRep.CWC row = JWY.B(FF).Rows[0] as TaxQCDataRep.CWC;
            if (row.S() || row.D.Length != 8 && KT(row, BID.B(12212)))
            {
                row.D = DateTime.Now.ToString(BID.B(1043377));
            }
        }
        /// <summary>
        /// Reports on IF.SD, which FCB writes.
        /// </summary>
        public bool ECB
        {
            get
            {
                return LS(IF.SD);
            }
        }
        /// <summary>
        /// Computes the OWC form row and stores its total in IF.SD, running only for three CE
        /// codes. First HCB or GCB fills the day and count fields, then four slot blocks split the
        /// amounts between the UB–XB and YB–BC columns and add them into totals.FB or totals.GB.
        /// </summary>
        void FCB()
        {
            if (!CE.Equals(BID.B(57034))
            &&
            !CE.Equals(BID.B(1500))
            &&
            !CE.Equals(BID.B(1511))) {
                return;
            }

            TaxDataRep.IBB totals = KWY.B(N.KD).Rows[0] as TaxDataRep.IBB;
            TaxQCDataRep.OWC row = LWY.B(FF).Rows[0] as TaxQCDataRep.OWC;
            // The KT flag chooses where H comes from. HCB counts days between two dates on the
            // row; GCB copies H, J, O and Q from another table and fills the four slots.
            if (KT(row, BID.B(69594)))
            {
                HCB(row);
            }
            else
            {
                // N.UD is set to true only while GCB runs and then put back, so the caller's
                // setting is kept.
                bool previous = N.UD; N.UD = true; GCB(row); N.UD = previous;
            }
            // ZC relates the day count H to the length of the year, using 366 in leap years.
            row.ZC = IT((double)row.H / (DateTime.IsLeapYear(ZGD.B) ? 366 : 365), 100);
            // H, J, O and Q are each multiplied by 8.25; for example, H = 100 gives I = 825.
            row.I = (double)row.H * 8.25;
            row.K = (double)row.J * 8.25;
            row.L = row.I + row.K;
            row.M = BT(KWY.B(N.KD), BID.B(19378));
            row.N = HT(row.L, row.M);
            row.P = (double)row.O * 8.25;
            row.R = (double)row.Q * 8.25;
            row.S = row.P + row.R;
            // T is half of S.
            row.T = row.S * 0.50;
            row.V = HT(row.T, row.U);
            row.W = row.N + row.V;
            // X is taken from IF.DE alone, so Y does not depend on how often the calculation is
            // repeated.
            row.X = IF.DE;
            row.Y = IT((double)row.X, 0.20);
            row.Z = row.Y;
            if (row.Z > row.W)
            {
                row.Z = row.W;
            }
            // Both totals are cleared before the slots add to them, so running this again does not
            // double count.
            totals.FB = 0;
            totals.GB = 0;
            // For each slot, the KT flag decides which of the two columns receives the amount, and
            // the other column is set to 0.
            if (KT(row, BID.B(69671)))
            {
                row.UB = 0;
                row.YB = row.IB;
                // The amount is capped by both limits; IB = 1200, MB = 1000 and QB = 800 give 800.
                if (row.YB > row.MB) {
                    row.YB = row.MB;
                }
                if (row.YB > row.QB) {
                    row.YB = row.QB;
                }
                // A second flag decides whether the slot's amount goes into totals.GB or
                // totals.FB.
                if (KT(row, BID.B(69601)))
                {
                    totals.GB += row.YB;
                }
                else
                {
                    totals.FB += row.YB;
                }
            }
            else
            {
                row.YB = 0;
                row.UB = row.IB;
                if (row.UB > row.MB) {
                    row.UB = row.MB;
                }
                if (row.UB > row.QB) {
                    row.UB = row.QB;
                }
                if (KT(row, BID.B(69601)))
                {
                    totals.GB += row.UB;
                }
                else
                {
                    totals.FB += row.UB;
                }
            }
            // Second slot: the same pattern applied to JB, capped by NB and RB.
            if (KT(row, BID.B(69682)))
            {
                row.VB = 0;
                row.ZB = row.JB;
                if (row.ZB > row.NB) {
                    row.ZB = row.NB;
                }
                if (row.ZB > row.RB) {
                    row.ZB = row.RB;
                }
                if (KT(row, BID.B(69608)))
                {
                    totals.GB += row.ZB;
                }
                else
                {
                    totals.FB += row.ZB;
                }
            }
            else
            {
                row.ZB = 0;
                row.VB = row.JB;
                if (row.VB > row.NB) {
                    row.VB = row.NB;
                }
                if (row.VB > row.RB) {
                    row.VB = row.RB;
                }
                if (KT(row, BID.B(69608)))
                {
                    totals.GB += row.VB;
                }
                else
                {
                    totals.FB += row.VB;
                }
            }
            // Third slot: the same pattern applied to KB, capped by OB and SB.
            if (KT(row, BID.B(69693)))
            {
                row.WB = 0;
                row.AC = row.KB;
                if (row.AC > row.OB) {
                    row.AC = row.OB;
                }
                if (row.AC > row.SB) {
                    row.AC = row.SB;
                }
                if (KT(row, BID.B(69615)))
                {
                    totals.GB += row.AC;
                }
                else
                {
                    totals.FB += row.AC;
                }
            }
            else
            {
                row.AC = 0;
                row.WB = row.KB;
                if (row.WB > row.OB) {
                    row.WB = row.OB;
                }
                if (row.WB > row.SB) {
                    row.WB = row.SB;
                }
                if (KT(row, BID.B(69615)))
                {
                    totals.GB += row.WB;
                }
                else
                {
                    totals.FB += row.WB;
                }
            }
            // Fourth slot: the same pattern applied to LB, capped by PB and TB.
            if (KT(row, BID.B(69704)))
            {
                row.XB = 0;
                row.BC = row.LB;
                if (row.BC > row.PB) {
                    row.BC = row.PB;
                }
                if (row.BC > row.TB) {
                    row.BC = row.TB;
                }
                if (KT(row, BID.B(69622)))
                {
                    totals.GB += row.BC;
                }
                else
                {
                    totals.FB += row.BC;
                }
            }
            else
            {
                row.BC = 0;
                row.XB = row.LB;
                if (row.XB > row.PB) {
                    row.XB = row.PB;
                }
                if (row.XB > row.TB) {
                    row.XB = row.TB;
                }
                if (KT(row, BID.B(69622)))
                {
                    totals.GB += row.XB;
                }
                else
                {
                    totals.FB += row.XB;
                }
            }
            row.IC = row.Z;
            // GC sums the first column across the four slots and HC the second. Only the second
            // column is passed through IT with 0.50 before MC adds everything together.
            row.GC = row.UB + row.VB + row.WB + row.XB;
            row.HC = row.YB + row.ZB + row.AC + row.BC;
            row.JC = row.GC;
            row.KC = row.HC;
            row.LC = IT(row.KC, 0.50);
            row.MC = row.LC + row.JC + row.IC;
            IF.SD = row.MC;
        }

        void GCB(TaxQCDataRep.OWC target)
        {
            TaxDataRep.UCB source = NWY.B(N.KD).Rows[O] as TaxDataRep.UCB;
            // F and G are copied only when the source's ND() and RD() checks are false, so
            // otherwise the target keeps its existing dates.
            if (!source.ND()){target.F = source.I;}
            if (!source.RD()) { target.G = source.K; }
            target.H = source.UB; target.J = source.WB; target.O = source.CC; target.Q = source.EC;

            // The table found through code 1511 supplies only the row count; each entry is read
            // from the MWY table at the same index.
            DataTable table = N.ND(BID.B(1511));
            int found = 0;
            if (table != null)
            {
                try
                {
                    // All four slots are cleared first, so slots that go unfilled on this pass
                    // keep no values from an earlier one.
                    target.IB = 0;target.MB = 0;target.QB = 0;
                    target.EB = "";target.CC = "";
                    target.JB = 0;target.NB = 0;target.RB = 0;
                    target.FB = "";target.DC = "";
                    target.KB = 0;target.OB = 0;target.SB = 0;
                    target.GB = "";target.EC = "";
                    target.LB = 0;target.PB = 0;target.TB = 0;
                    target.HB = "";target.FC = "";
                    for (int i = 0; i < table.Rows.Count; i++)
                    {
                        TaxDataRep.VCB entry = MWY.B(N.KD).Rows[i] as TaxDataRep.VCB; 
                        if( entry!=null){ 
                        if (LS(entry.I))
                        {
                            switch (found)
                            {
                                case 0:
                                    target.IB = entry.H;target.MB = entry.I;target.QB = entry.J;
                                    // Rows at index 8 or later mark the slot with the first code,
                                    // and earlier rows mark it with the second.
                                    if (i>7)
                                    {
                                        target.EB = BID.B(1043522);
                                    }
                                    else
                                    {
                                        target.EB = BID.B(1043574);
                                    }
                                    // CC is set only when S() is false and E equals code 1044138;
                                    // otherwise it stays empty.
                                    if (!entry.S()) {
                                    if (entry.E.Equals(BID.B(1044138)))
                                    {
                                        target.CC = BID.B(1043522);
                                    }
                                    }
                                    break;
                                case 1:
                                    target.JB = entry.H;target.NB = entry.I;target.RB = entry.J;
                                    if (i > 7)
                                    {
                                        target.FB = BID.B(1043522);
                                    }
                                    else
                                    {
                                        target.FB = BID.B(1043574);
                                    }
                                    if (!entry.S()) {
                                    if (entry.E.Equals(BID.B(1044138)))
                                    {
                                        target.DC = BID.B(1043522);
                                    }
                                    }
                                    break;
                                case 2:
                                    target.KB = entry.H;target.OB = entry.I;target.SB = entry.J;
                                   if (i > 7)
                                    {
                                        target.GB = BID.B(1043522);
                                    }
                                    else
                                    {
                                        target.GB = BID.B(1043574);
                                    }
                                    if (!entry.S()) {
                                    if (entry.E.Equals(BID.B(1044138)))
                                    {
                                        target.EC = BID.B(1043522);
                                    }
                                    }
                                    break;
                                case 3:
                                    target.LB = entry.H;target.PB = entry.I;target.TB = entry.J;
                                    if (i > 7)
                                    {
                                        target.HB = BID.B(1043522);
                                    }
                                    else
                                    {
                                        target.HB = BID.B(1043574);
                                    }
                                    if (!entry.S())
                                    {
                                        if (entry.E.Equals(BID.B(1044138))) { target.FC = BID.B(1043522); }
                                    }
                                    break;
                                // A fifth qualifying row raises error SM, sets target.C and stops;
                                // slots filled so far are kept.
                                default:
                                    N.EF(NPC.C, OPC.SM);
                                    target.C = BID.B(1043522); return;
                            }
                            // found counts only qualifying rows, so slots are filled in order even
                            // when rows in between are skipped.
                            found++;
                        }
                        }
                    }

                }
                catch (Exception)
                {
                }
            }
        }

        /// <summary>
        /// Sets H to the number of days, within the tax year, between the eight-character dates F
        /// and G. Characters 0–3 are the year, 4–5 the month and 6–7 the day.
        /// </summary>
        void HCB(TaxQCDataRep.OWC row)
        {
            // H is cleared first, so every early return leaves 0.
            row.H = 0;
            if (row.ID() || row.KD())
            {
                return;
            }
            if (row.F.Length == 8)
            {
            if (row.G.Length == 8)
            {
            string start = row.F;
            string end = row.G;
            int year = ZGD.B;
            DateTime yearEnd = new DateTime(year, 12, 31);
            // The cutoff is 31 December of ZGD.B unless N.BC is set, in which case N.CC is used
            // instead.
            bool hasEndDate = N.BC;
            if (hasEndDate)
            {
                yearEnd = N.CC;
            }
            int days = 0;
            DateTime startDate = DateTime.Now;
            DateTime endDate = DateTime.Now;
            try
            {
                int startMonth=0,endMonth=0,day=0;int extraMonths = 0;
                // When the start year differs from ZGD.C, the months before the year begins are
                // counted in extraMonths: 12 if the start is two or more years earlier, otherwise
                // the months left in the start year. A start month of 09 gives 12 − 9 + 1 = 4. The
                // start is then moved into the current year.
                if (!start.Substring(0, 4).Equals(ZGD.C))
                {
                    int startYear = Convert.ToInt32(start.Substring(0, 4));
                    // The else takes the single statement that follows it, so extraMonths is set
                    // only one way.
                    if (startYear < year - 1) { extraMonths = 12; } else
                        
                    extraMonths = 12 - Convert.ToInt32(start.Substring(4, 2)) + 1;


                     start=ZGD.C+BID.B(1052319);
                }
                // An end date in the following year adds its month to extraMonths and is moved
                // back into the current year. Other end years are left as they are.
                if (!end.Substring(0, 4).Equals(ZGD.C))
                {
                    int endYear = Convert.ToInt32(end.Substring(0, 4));
                    if(endYear == year+1){
                        
                    extraMonths += Convert.ToInt32(end.Substring(4, 2));
                    end= ZGD.C + BID.B(1052328);
                    }
                }
                startMonth = Convert.ToInt32(start.Substring(4, 2));
                day = Convert.ToInt32(start.Substring(6, 2));
                startDate = new DateTime(year, startMonth, day);
                try
                {
                    endMonth = Convert.ToInt32(end.Substring(4, 2));
                    day = Convert.ToInt32(end.Substring(6, 2));
                    endDate = new DateTime(year, endMonth, day);
                    // Days are counted only when the start falls before both the cutoff and the
                    // end date; otherwise days stays 0.
                    if (yearEnd > startDate && endDate > startDate)
                    {
                        if (endDate > yearEnd)
                        {
                            endDate = yearEnd;
                        }
                        // The count includes both ends; 1 March to 31 March gives 31.
                        days = ((TimeSpan)(endDate - startDate)).Days + 1;
                        // Spans shorter than six months, counting extra months, give 0 days and
                        // raise error VH. For example, 20230301 to 20230731 gives 7 − 3 + 1 = 5.
                        if (endMonth - startMonth + 1 + extraMonths < 6)
                        {
                            days = 0;
                            N.EF(NPC.C, OPC.VH);
                            // F is cleared under N.UD = true, and the previous setting is restored
                            // afterwards.
                            bool previous = N.UD;
                            N.UD = true;
                            if (!row.KD())
                            {
                                if (!row.G.Equals(""))
                                {
                                    row.F = "";
                                }
                            }
                            N.UD = previous;
                        }
                    }
                }
                catch (Exception)
                {
                    // A bad end date clears G, and a bad start date (below) clears F; both raise
                    // error YB.
                    days = 0;
                    row.G = "";
                    N.EF(NPC.C, OPC.YB);
                }
            }
            catch (Exception)
            {
                days = 0;
                row.F = "";
                N.EF(NPC.C,OPC.YB);
            }
          row.H = days;
        }
        }
        }
        
        /// <summary>
        /// Reports on IF.PI, which JCB writes.
        /// </summary>
        public bool ICB
        {
            get
            {
                return LS(IF.PI);
            }
        }

        /// <summary>
        /// Runs for one CE code only. It builds two text fields on the first HXC row, then computes
        /// the row's amounts and stores S in IF.PI.
        /// </summary>
        void JCB()
        {
            if (!CE.Equals(BID.B(57327)))
            {
                return;
            }
            TaxQCDataRep.HXC row = OWY.B(FF).Rows[0] as TaxQCDataRep.HXC;
            if (!row.FD())
            {
                // K is E alone, or E followed by a separator and J when PD() is false.
                row.K = row.E; if (!row.PD()) { row.K += BID.B(1043568) + row.J; }
            }
            if (!row.JD())
            {
                if (!row.LD()) {
                    row.I = row.G + BID.B(1052337) + row.H; }
            }
            // Seventeen column pairs each give one result, and UC adds all seventeen together.
            row.DC = HT(row.T, row.LB);
            row.EC = HT(row.U, row.MB);
            row.FC = HT(row.V, row.NB);
            row.GC = HT(row.W, row.OB);
            row.HC = HT(row.X, row.PB);
            row.IC = HT(row.Y, row.QB);
            row.JC = HT(row.Z, row.RB);
            row.KC = HT(row.AB, row.SB);
            row.LC = HT(row.BB, row.TB);
            row.MC = HT(row.CB, row.UB);
            row.NC = HT(row.DB, row.VB);
            row.OC = HT(row.EB, row.WB);
            row.PC = HT(row.FB, row.XB);
            row.QC = HT(row.GB, row.YB);
            row.RC = HT(row.HB, row.ZB);
            row.SC = HT(row.IB, row.AC);
            row.TC = HT(row.JB, row.BC);
            row.UC = row.DC + row.EC + row.FC + row.GC + row.HC + row.IC + row.JC + row.KC + row.LC + row.MC + row.NC + row.OC + row.PC + row.QC + row.RC + row.SC + row.TC;
            row.VC = HT(row.KB, row.CC);
            row.N = row.UC;
            row.Q = row.VC;
            row.O = row.M + row.N;
            // The same factor, 0.0868, is applied to both O and Q before they are added into S.
            row.P = IT(row.O, 0.0868);
            row.R = IT(row.Q, 0.0868);
            row.S = row.P + row.R;
            IF.PI = row.S;
        }
       /// <summary>
       /// Returns false when the index is past the end of the PWY rows, so callers can test rows
       /// without going out of range. Otherwise it applies the same LS fallback pattern as XBB to
       /// row.Y.
       /// </summary>
       public bool KCB(int index)
        {
            if (PWY.B(FF).Rows.Count <= index) {  return false; }
            TaxQCDataRep.PWC row = PWY.B(FF).Rows[index] as TaxQCDataRep.PWC;
            if (!LS(row.Y)) {
                return LS(row.Y);
            }
            return true;
        }

        /// <summary>
        /// Computes PWY row index for one CE code and adds its total Y into one of two totals on
        /// the first EVC row. Rows past the end are ignored.
        /// </summary>
        void LCB(int index)
        {
            if (!CE.Equals(BID.B(57049)))
            {
                return;
            }
            if (PWY.B(FF).Rows.Count <= index) { return; }
            TaxQCDataRep.PWC row = PWY.B(FF).Rows[index] as TaxQCDataRep.PWC;
            TaxQCDataRep.EVC totals = ZVY.B(FF).Rows[0] as TaxQCDataRep.EVC;
            row.GC = HT(row.XB + row.AC, (double)row.DC);
            // JC is half the amount by which AC exceeds DC; AC = 10000 and DC = 6000 give 2000.
            if (row.AC > row.DC)
            {
                row.JC = (row.AC - row.DC) * 0.5;
            }
            else
            {
                row.JC = 0;
            }
            row.MC = HT(row.GC, row.JC);
            // Cap is 30 percent of MC; MC = 5000 gives 1500. Without the KT flag, PC is forced to
            // the cap; with the flag, an entered PC is kept unless it exceeds the cap.
            double cap = row.MC * 0.30;
            if (!KT(row, BID.B(70026)) || row.PC > cap)
            {
                row.PC = cap;
            }
            row.TC = row.MC - row.PC;
            // The second and third groups repeat this pattern for BC/EC and CC/FC.
            row.HC = HT(row.YB + row.BC, (double)row.EC);
            if (row.BC > row.EC)
            {
                row.KC = (row.BC - row.EC) * 0.5;
            }
            else
            {
                row.KC = 0;
            }
            row.NC = HT(row.HC, row.KC);
            cap = row.NC * 0.30;
            if (!KT(row, BID.B(70026)) || row.QC > cap)
            {
                row.QC = cap;
            }
            row.UC = row.NC - row.QC;
            row.IC = HT(row.ZB + row.CC, (double)row.FC);
            if (row.CC > row.FC)
            {
                row.LC = (row.CC - row.FC) * 0.5;
            }
            else
            {
                row.LC = 0;
            }
            row.OC = HT(row.IC, row.LC);
            cap = row.OC * 0.30;
            if (!KT(row, BID.B(70026)) || row.RC > cap)
            {
                row.RC = cap;
            }
            row.VC = row.OC - row.RC;
            row.IB = row.PC + row.QC + row.RC;
            // DB is BB as a percentage of CB, so BB = 3 and CB = 4 give 75. A zero CB gives 0
            // instead of dividing.
            if (row.CB != 0)
            {
                row.DB = (double)row.BB / (double)row.CB * 100;
            }
            else
            {
                row.DB = 0;
            }
            row.NB = row.EB + row.FB + row.GB + row.HB + row.IB + row.JB + row.KB + row.LB;
            if (row.CB != 0)
            {
                row.OB = row.NB * ((double)row.BB / (double)row.CB);
            }
            else
            {
                row.OB = 0;
            }
            row.QB = HT(row.OB, row.PB);
            row.L = row.QB;
            row.CD = row.WC + row.XC + row.YC + row.ZC + row.BD;
            row.ED = HT(row.CD, row.DD);
            row.GD = row.ED + row.FD;
            row.ID = row.W;
            row.KD = row.ID + row.JD;
            row.LD = HT(row.HD, row.KD);
            row.MD = row.GD;
            // MD is the smaller of GD and LD.
            if (row.MD > row.LD)
            {
                row.MD = row.LD;
            }
            row.ND = HT(row.GD, row.MD);
            row.X = row.MD;
            row.J = row.K * 0.5;
            row.M = row.N * 0.5;
            row.W = row.G + row.H + row.I + row.J + row.L + row.M + row.O + row.P + row.Q + row.R + row.U + row.V;
            row.Y = row.W + row.X;
            // Y is added to the totals, not assigned, so calling this for each index builds up a
            // running sum in G or K.
            if (KT(row, BID.B(69759)))
            {
                totals.G += row.Y;
                return;
            }

            totals.K += row.Y;
        }

        void MCB(int index)
        {
            if (QWY.B(FF).Rows.Count <= index)
            {
                return;
            }
            TaxQCDataRep.QWC row = QWY.B(FF).Rows[index] as TaxQCDataRep.QWC;
            if (!row.OC())
            {
                row.K = row.E; if (!row.YC()) { row.K += BID.B(1043568) + row.J; }
            }
            if (!row.SC())
            {
                if (!row.UC()) { row.I = row.G + BID.B(1052337) + row.H; }
            }

        }
        /// <summary>
        /// Reports on IF.WE, which OCB writes.
        /// </summary>
        public bool NCB
        {
            get
            {
                return LS(IF.WE);
            }
        }
        /// <summary>
        /// Computes the first SWC row from its own columns, the first NVC row, the SWY table and
        /// IF.QE and IF.RD. The result CD goes to IF.WE, which YBB and NCB read, so OCB must run
        /// first.
        /// </summary>
        void OCB()
        {
            TaxQCDataRep.SWC row = TWY.B(FF).Rows[0] as TaxQCDataRep.SWC;
            TaxQCDataRep.NVC source = XVY.B(FF).Rows[0] as TaxQCDataRep.NVC;
            row.DB = HT(row.AB, row.BB);
            row.EB = HT(row.CB, row.DB);
            row.JB = HT(row.GB, row.HB);
            row.KB = HT(row.IB, row.JB);
            row.PB = HT(row.MB, row.NB);
            row.QB = HT(row.OB, row.PB);
            row.VB = HT(row.SB, row.TB);
            row.WB = HT(row.UB, row.VB);
            row.BC = HT(row.YB, row.ZB);
            row.CC = HT(row.AC, row.BC);
            row.HC = HT(row.EC, row.FC);
            row.IC = HT(row.GC, row.HC);
            row.D = source.NB - source.QB;
            row.C = row.D * 0.5;
            row.E = source.OB;
            row.F = row.C + row.E;
            // F, G and J are floored at 0.
            if (row.F < 0)
            {
                row.F = 0;
            }
            row.G = (source.GB + source.MB) * 0.5;
            if (row.G < 0)
            {
                row.G = 0;
            }
            row.H = source.JB * 0.5;
            row.I = source.SB - ( BT(SWY.B(FF),BID.B(19242) ) - BT(SWY.B(FF), BID.B(19345) ) ) * 0.5;
            row.J = row.I + row.E;
            if (row.J < 0)
            {
                row.J = 0;
            }
            row.K = row.F;
            // K is the smaller of F and J.
            if (row.K > row.J)
            {
                row.K = row.J;
            }
            row.L = IF.QE;
            if (row.L > row.I)
            {
                if (row.I > 0)
                {
                    row.L = row.I;
                }
            }
            row.M = row.J - row.K;
            row.N = HT(row.L, row.M);
            row.O = IF.RD;
            row.P = row.N + row.O;
            row.Q = HT(row.K, row.P);
            row.R = row.BB + row.HB + row.NB + row.TB + row.ZB + row.FC;
            row.S = row.R + row.K;
            row.V = row.EB + row.KB + row.QB + row.WB + row.CC + row.IC;
            row.X = row.FB + row.LB + row.RB + row.XB + row.DC + row.JC;

            row.Y = row.T + row.U + row.V + row.W + row.P + row.X;
            row.Z = HT(row.S, row.Y);

            row.KC = LE;
            row.LC = row.FB;
            // The four columns are scaled by three quarters, two thirds, one half and two thirds
            // before being added into VC.
            row.MC = row.NC * 3.0 / 4.0;
            row.OC = row.PC * 2.0 / 3.0;
            row.QC = row.RC * 0.5;
            row.TC = row.UC * 2.0 / 3.0;
            row.VC = row.LC + row.MC + row.OC + row.QC + row.SC + row.TC;
            row.WC = HT(row.KC, row.VC);

            row.XC = row.G;
            if (row.XC > row.WC)
            {
                row.XC = row.WC;
            }
            // YC is derived from a fixed figure of 250000 and VC.
            row.YC = HT(250000.0, row.VC);

            row.ZC = row.H;
            if (row.ZC > row.YC)
            {
                row.ZC = row.YC;
            }
            row.AD = row.XC + row.ZC;

            // BD ends as the smallest of Q, Z, WC and AD.
            row.BD = row.Q;
            if (row.BD > row.Z)
            {
                row.BD = row.Z;
            }
            if (row.BD > row.WC)
            {
                row.BD = row.WC;
            }
            if (row.BD > row.AD)
            {
                row.BD = row.AD;
            }
            // When the KT flag is set on the first RWY row and the IS value is below BD, that
            // lower value replaces it.
            if (KT(RWY.B(N.KD).Rows[0], BID.B(37847))
                && IS(RWY.B(N.KD), BID.B(13391)) < row.BD)
            {
                row.CD = IS(RWY.B(N.KD), BID.B(13391));
            }
            else
            {
                row.CD = row.BD;
            }
            IF.WE = row.CD;
        }

        /// <summary>
        /// Loads two schemas from resources embedded in this assembly, with names starting with
        /// SPC.M. Each access builds a new set.
        /// </summary>
        public static XmlSchemaSet KR
        {
            get
            {
                Assembly assembly = Assembly.GetExecutingAssembly();
                XmlSchemaSet set = new XmlSchemaSet();
                System.IO.Stream stream = assembly.GetManifestResourceStream(SPC.M + BID.B(1052342));
                XmlTextReader reader = new XmlTextReader(stream);
                set.Add((string)null, reader);
                stream = assembly.GetManifestResourceStream(SPC.M + BID.B(1052447));
                reader = new XmlTextReader(stream);
                set.Add((string)null, reader);
                return set;
            }
        }

        /// <summary>
        /// Validation callback: it appends each message and a separator to B and counts it in A.
        /// Both are static, so this state is shared by every ZPC.
        /// </summary>
        public static void PR(Object sender, ValidationEventArgs args) {
            B = B + args.Message + BID.B(1044110);
        A++;
        }

        /// <summary>
        /// Validates the document against both schemas and throws one exception that lists every
        /// message found.
        /// </summary>
        public void QR(XmlDocument document)
        {
            // A and B are reset first, so messages from an earlier call are not carried into this
            // one.
            B="";
        ZPC.A=0;
        document.Schemas.Add(KR);
        document.Validate(PR);
        // Validate reports problems through PR, not by throwing, so this count is the only sign
        // that validation failed.
        if (ZPC.A>0){
            throw new Exception(B);
        }
        }
        
    }
}
