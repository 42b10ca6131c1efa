/*
 * Computes derived amounts in place on dataset rows and on the shared objects SF, MF, OF and NF,
 * from inputs read through IF, JF, U and the table accessors keyed by FF or GF. Boolean properties
 * report whether a section holds any amount. Results pass between members through this shared
 * state, so the order of calls matters. OHB writes IF.FI and the first FVC row's HB, which NHB
 * then reads. THB sets the BWC limits that UHB checks, and WHB caps NF.U by NF.T before XHB turns
 * NF's state into messages.
 */
namespace A {
    public partial class ZPC : YPC {
        /// <summary>
        /// Fills SF. K is IF.DE plus IF.X, and M is HT of K and YJ. D through H are copied from U
        /// or cleared only when DE matches the key and HEB is set. O, P and Q are derived only when
        /// SF.E and SF.F both pass their checks.
        /// </summary>
        private void IHB() {
            SF.I = IF.DE;
            SF.J = IF.X;
            SF.K = SF.I + SF.J;
            SF.L = YJ;
            SF.M = HT(SF.K, SF.L);
            if (DE.Equals(BID.B(66766))) {
                if (HEB) {
                    if (KT(SF, BID.B(66766))) {
                        SF.D = BID.B(1052053);
                        // E, F and H take an empty string instead of the U value when the matching
                        // U test (LF, JF, NF) is true, so the Length reads further down always
                        // find a string.
                        SF.E = U.LF() ? "" : U.MB;
                        SF.F = U.JF() ? "" : U.LB;
                        SF.G = U.KB;
                        SF.H = U.NF() ? "" : U.NB;
                    } else {
                        // The else branch clears the same five fields, so values left from an
                        // earlier call do not remain when the KT test fails.
                        SF.D = "";
                        SF.E = "";
                        SF.F = "";
                        SF.G = 0;
                        SF.H = "";
                    }
                }
            }
            // SF.N is replaced by ZJ when RS(SF.N, ZJ) holds. This runs before O is derived from
            // SF.N, so O sees the replaced value.
            if (RS(SF.N, ZJ)) {
                SF.N = ZJ;
            }
            // The && chain runs left to right, so SF.E.Length is read only after !SF.MB() passes,
            // and SF.F.Length only after !SF.OB() passes.
            if (!SF.MB() && SF.E.Length != 0 && !SF.OB() && SF.F.Length != 0) {
                SF.O = IT(SF.N, AK);
                SF.P = IT(SF.M, BK);
                SF.Q = HT(SF.O, SF.P);
            } else {
                // Zeroing all three keeps earlier results out of the fields when either value is
                // missing.
                SF.O = 0d;
                SF.P = 0d;
                SF.Q = 0d;
            }
        }
        /// <summary>
        /// Both JS lookups run before the LS(LF.JB) test, so they are evaluated even when that test
        /// returns true. Otherwise the result is true only when both values are non-blank after
        /// trimming.
        /// </summary>
        public bool JHB {
            get {
                string firstValue = JS(BID.B(56782), BID.B(64881));
                string secondValue = JS(BID.B(56782), BID.B(13404));
                if (LS(LF.JB)) {
                    return true;
                }
                return firstValue.Trim().Length != 0 && secondValue.Trim().Length != 0;
            }
        }
        public bool KHB {
            get {
                return LS(LF.JB);
            }
        }
        /// <summary>
        /// W gets at most the first four characters of V. For example, "ABCDEFG" gives "ABCD" and
        /// "AB" stays "AB". When ND() is true, W is empty and V is never read.
        /// </summary>
        private void LHB() {
            ZenleRex.TaxEngine.TaxQCDataRep.XVC row = QVY.B(FF).Rows[O] as ZenleRex.TaxEngine.TaxQCDataRep.XVC;
            if (!row.ND() && row.V.Length > 4) {
                row.W = row.V.Substring(0, 4);
            } else if (!row.ND()) {
                row.W = row.V;
            } else {
                row.W = "";
            }
        }
        /// <summary>
        /// Fills the XVC row in stages. F to M use the FF tables, N to U use the GF tables when HF
        /// is set, and BB and GB come next. One of two MF calculations, chosen by HEB, follows,
        /// each keeping the larger of a basic and an extended result. The last stage is JB = HB +
        /// IB, where eligible gates both HB and IB.
        /// </summary>
        private void MHB() {
            ZenleRex.TaxEngine.TaxQCDataRep.XVC row = QVY.B(FF).Rows[O] as ZenleRex.TaxEngine.TaxQCDataRep.XVC;
            ZenleRex.TaxEngine.TaxQCDataRep.TVC current = DHZ.B(FF).Rows[O] as ZenleRex.TaxEngine.TaxQCDataRep.TVC;
            // Once the first comparison fails, CS() < 18 is already true, so the age part reduces
            // to CS() >= 18 || HEB. NS must also hold on the sum of the two OZY totals.
            bool eligible = NS(IS((System.Data.DataTable)OZY.B(FF), BID.B(12989)) + IS((System.Data.DataTable)OZY.B(FF), BID.B(67312))) && (CS() >= 18 || CS() < 18 && HEB);
            // C and D are set only when BC(), DC() and eligible all hold. This step only writes
            // values and never clears them.
            if (row.BC() && row.DC()) {
                if (eligible) {
                    row.C = BID.B(1043522);
                    row.D = BID.B(1043574);
                }
            }
            // These overrides run after eligible is first computed. They can force it to true (DE
            // matches and the first KT passes) or to false (DC() is false and the second KT
            // passes). The final value then gates HB and IB at the end.
            if (DE.Equals(BID.B(66904)) && KT(row, BID.B(66904))) {
                row.D = BID.B(1043574);
                eligible = true;
            } else if (!row.DC()) {
                if (KT(row, BID.B(66919))) {
                    row.C = BID.B(1043574);
                    eligible = false;
                }
            }
            row.F = IF.LB + IF.PB;
            row.G = IF.RB;
            row.H = BT((System.Data.DataTable)GVY.B(FF), BID.B(59100));
            row.I = 0d;
            // Only the positive values among current's D, G, I, M and Q are added, so a negative
            // entry is skipped rather than lowering I. For example, D=100, G=-40 and Q=25 give
            // I=125.
            if (current.D > 0d) {
                row.I += current.D;
            }
            if (current.G > 0d) {
                row.I += current.G;
            }
            if (current.I > 0d) {
                row.I += current.I;
            }
            if (current.M > 0d) {
                row.I += current.M;
            }
            if (current.Q > 0d) {
                row.I += current.Q;
            }
            row.J = IS((System.Data.DataTable)AWY.B(FF), BID.B(2752));
            // K totals F through J, and M is HT of K and IF.XE. M is the primary amount both MF
            // branches start from.
            row.K = row.F + row.G + row.H + row.I + row.J;
            row.L = IF.XE;
            row.M = HT(row.K, row.L);
            if (HF) {
                ZenleRex.TaxEngine.TaxQCDataRep.TVC other = DHZ.B(GF).Rows[O] as ZenleRex.TaxEngine.TaxQCDataRep.TVC;
                row.N = JF.LB + JF.PB;
                row.O = JF.RB;
                row.P = BT((System.Data.DataTable)GVY.B(GF), BID.B(59100));
                row.Q = 0d;
                if (other.D > 0d) {
                    row.Q += other.D;
                }
                if (other.G > 0d) {
                    row.Q += other.G;
                }
                if (other.I > 0d) {
                    row.Q += other.I;
                }
                if (other.M > 0d) {
                    row.Q += other.M;
                }
                if (other.Q > 0d) {
                    row.Q += other.Q;
                }
                row.T = JF.XE;
            } else if (!HEB) {
                row.N = 0d;
                row.O = 0d;
                row.P = 0d;
                row.Q = 0d;
                row.T = 0d;
            }
            // S adds R, which this method never writes, so R comes from the row as it stands. U is
            // derived only under HEB and is 0 otherwise.
            if (HEB) {
                row.S = row.N + row.O + row.P + row.Q + row.R;
                row.U = HT(row.S, row.T);
            } else {
                row.U = 0d;
            }
            // AB starts from IF.X and, with HF set, adds a value from JD.QE. BB = Z + AB becomes
            // MF.J or MF.KB, the base for the 0.1 step in both branches.
            row.Z = IF.DE + IF.P;
            row.AB = IF.X;
            if (HF) {
                row.AB += JD.QE(BID.B(56511), BID.B(2830));
            }
            row.BB = row.Z + row.AB;
            row.CB = CK;
            row.DB = DT(MGZ.B(FF), BID.B(19503));
            // FB is the smaller of DB and EB, and GB is CB times FB. For example, CB=2, DB=300 and
            // EB=250 give FB=250 and GB=500.
            if (row.DB > row.EB) {
                row.FB = row.EB;
            } else {
                row.FB = row.DB;
            }
            row.GB = row.CB * row.FB;
            // QFB runs before MF is loaded from EK through OK. The HEB branch reads MF's D, F, K,
            // P, R and W, and the other branch reads EB, GB, LB, QB, SB and XB.
            QFB();
            MF.P = EK;
            MF.D = DK;
            MF.EB = FK;
            MF.QB = GK;
            MF.F = HK;
            MF.R = IK;
            MF.GB = JK;
            MF.SB = KK;
            MF.K = LK;
            MF.W = MK;
            MF.LB = NK;
            MF.XB = OK;
            // extended decides whether the second calculation runs, and whether its results or 0
            // are copied into the row.
            bool extended = KT((System.Data.DataTable)MJY.B(N.KD), BID.B(43452)) || KT(row, BID.B(66936));
            // XB and YB are reset so the rates stored on the row come only from this call. Each
            // stays 0 when its branch does not run.
            row.XB = 0d;
            row.YB = 0d;
            // The rate is 7 when ND() is true or V is empty, and 25 otherwise, so row.XB / 100
            // passes 0.07 or 0.25 to IT. The extended step uses 9 or 20 the same way.
            if (HEB) {
                MF.C = row.M + row.U;
                // E is the smaller of C and the cap D. For example, C=12000 and D=10000 give
                // E=10000.
                if (MF.C < MF.D) {
                    MF.E = MF.C;
                } else {
                    MF.E = MF.D;
                }
                MF.G = HT(MF.E, MF.F);
                if (row.ND() || row.V == "") {
                    MF.H = BID.B(1052742);
                    row.XB = 7d;
                    MF.I = IT(MF.G, row.XB / 100d);
                } else {
                    MF.H = BID.B(1053931);
                    row.XB = 25d;
                    MF.I = IT(MF.G, row.XB / 100d);
                }
                MF.J = row.BB;
                MF.L = HT(MF.J, MF.K);
                MF.M = IT(MF.L, 0.1);
                MF.N = HT(MF.I, MF.M);
                if (extended) {
                    MF.O = row.M + row.U;
                    if (MF.O < MF.P) {
                        MF.Q = MF.O;
                    } else {
                        MF.Q = MF.P;
                    }
                    MF.S = HT(MF.Q, MF.R);
                    if (row.ND() || row.V == "") {
                        MF.T = BID.B(1054494);
                        row.YB = 9d;
                        MF.U = IT(MF.S, row.YB / 100d);
                    } else {
                        row.YB = 20d;
                        MF.T = BID.B(1054497);
                        MF.U = IT(MF.S, row.YB / 100d);
                    }
                    MF.V = row.BB;
                    MF.X = HT(MF.V, MF.W);
                    MF.Y = IT(MF.X, 0.1);
                    MF.Z = HT(MF.U, MF.Y);
                }
                // AB keeps the larger of N and Z. For example, N=800 and Z=950 give AB=950.
                MF.AB = MF.N;
                if (MF.AB < MF.Z) {
                    MF.AB = MF.Z;
                }
                // MF.BB is refreshed from the GF table only when HF is set.
                if (HF) {
                    MF.BB = IS((System.Data.DataTable)QVY.B(GF), BID.B(65934));
                }
                MF.CB = HT(MF.AB, MF.BB);
                // IB takes CB only when eligible holds. The fields below are copied either way,
                // with the extended-only ones written as 0 when extended is false.
                if (eligible) {
                    row.IB = MF.CB;
                } else {
                    row.IB = 0d;
                }
                row.KB = MF.D;
                row.LB = extended ? MF.P : 0d;
                row.MB = MF.F;
                row.NB = MF.I;
                row.OB = extended ? MF.U : 0d;
                row.PB = MF.K;
                row.QB = extended ? MF.W : 0d;
                row.RB = MF.M;
                row.SB = extended ? MF.Y : 0d;
                row.TB = MF.N;
                row.UB = extended ? MF.Z : 0d;
                row.VB = MF.AB;
                row.WB = MF.CB;
            } else {
                // Mirrors the HEB branch using the alternate caps, with RD() and X in place of
                // ND() and V. The rates are 7 or 30, and 9 or 25 for the extended step. Unlike the
                // HEB branch, it writes VB as 0.
                MF.DB = row.M + row.U;
                if (MF.DB < MF.EB) {
                    MF.FB = MF.DB;
                } else {
                    MF.FB = MF.EB;
                }
                MF.HB = HT(MF.FB, MF.GB);
                if (row.RD() || row.X == "") {
                    MF.IB = BID.B(1052742);
                    row.XB = 7d;
                    MF.JB = IT(MF.HB, row.XB / 100d);
                } else {
                    MF.IB = BID.B(1054502);
                    row.XB = 30d;
                    MF.JB = IT(MF.HB, row.XB / 100d);
                }
                MF.KB = row.BB;
                MF.MB = HT(MF.KB, MF.LB);
                MF.NB = IT(MF.MB, 0.1);
                MF.OB = HT(MF.JB, MF.NB);
                if (extended) {
                    MF.PB = row.M + row.U;
                    if (MF.PB < MF.QB) {
                        MF.RB = MF.PB;
                    } else {
                        MF.RB = MF.QB;
                    }
                    MF.TB = HT(MF.RB, MF.SB);
                    if (row.RD() || row.X == "") {
                        MF.UB = BID.B(1054494);
                        row.YB = 9d;
                        MF.VB = IT(MF.TB, row.YB / 100d);
                    } else {
                        MF.UB = BID.B(1053931);
                        row.YB = 25d;
                        MF.VB = IT(MF.TB, row.YB / 100d);
                    }
                    MF.WB = row.BB;
                    MF.YB = HT(MF.WB, MF.XB);
                    MF.ZB = IT(MF.YB, 0.1);
                    MF.AC = HT(MF.VB, MF.ZB);
                }
                MF.BC = MF.OB;
                if (MF.BC < MF.AC) {
                    MF.BC = MF.AC;
                }
                if (eligible) {
                    row.IB = MF.BC;
                } else {
                    row.IB = 0d;
                }
                row.KB = MF.EB;
                row.LB = extended ? MF.QB : 0d;
                row.MB = MF.GB;
                row.NB = MF.JB;
                row.OB = extended ? MF.VB : 0d;
                row.PB = MF.LB;
                row.QB = extended ? MF.XB : 0d;
                row.RB = MF.NB;
                row.SB = extended ? MF.ZB : 0d;
                row.TB = MF.OB;
                row.UB = extended ? MF.AC : 0d;
                row.VB = 0d;
                row.WB = MF.BC;
            }
            // HB takes GB only when eligible holds, so an ineligible row ends with JB = 0 + IB =
            // 0.
            if (eligible) {
                row.HB = row.GB;
            } else {
                row.HB = 0d;
            }
            row.JB = row.HB + row.IB;
            // When NS(JB) holds, the rates XB and YB and the row's AB are cleared, after they have
            // already fed the amounts above.
            if (NS(row.JB)) {
                row.XB = 0d;
                row.YB = 0d;
                row.AB = 0d;
            }
        }
        /// <summary>
        /// Both values read here are written by OHB, so the result reflects OHB's latest run.
        /// </summary>
        public bool NHB {
            get {
                ZenleRex.TaxEngine.TaxQCDataRep.FVC row = VVY.B(FF).Rows[0] as ZenleRex.TaxEngine.TaxQCDataRep.FVC;
                if (LS(IF.FI)) {
                    return true;
                }
                return LS(row.HB);
            }
        }
        /// <summary>
        /// Fills the first ZVC row. When HEB is false or the KT test fails, every computed field is
        /// zeroed and the method returns early, which also clears IF.FI and summary.HB. Otherwise
        /// CS() &gt;= 65 chooses one of two branches, and both end by deriving Z from W, X and Y.
        /// </summary>
        private void OHB() {
            ZenleRex.TaxEngine.TaxQCDataRep.ZVC row = AHZ.B(FF).Rows[0] as ZenleRex.TaxEngine.TaxQCDataRep.ZVC;
            ZenleRex.TaxEngine.TaxQCDataRep.FVC summary = VVY.B(FF).Rows[0] as ZenleRex.TaxEngine.TaxQCDataRep.FVC;
            if (!HEB || !KT(row, BID.B(67247))) {
                row.D = 0;
                row.E = 0d;
                row.I = 0d;
                row.J = 0d;
                row.K = 0d;
                row.M = 0d;
                row.N = 0d;
                row.O = 0d;
                row.S = 0d;
                row.T = 0d;
                row.U = 0d;
                IF.FI = 0d;
                summary.HB = 0d;
                row.W = 0d;
                row.X = 0d;
                row.Y = 0d;
                row.Z = 0d;
                return;
            }
            // K is limited to the IT(J, 0.5) value, and replaced by it outright when the KT test
            // fails. For example, a halfAmount of 300 with K=500 sets K=300.
            if (CS() >= 65) {
                row.E = IF.DC;
                row.I = row.F + row.G + row.H;
                row.J = HT(row.E, row.I);
                double halfAmount = IT(row.J, 0.5);
                if (!KT(row, BID.B(37714)) || row.K > halfAmount) {
                    row.K = halfAmount;
                }
                summary.HB = row.K;
                row.X = row.K;
                row.Y = row.E;
                double total = 0d;
                foreach (System.Data.DataRow dataRow in FVY.B(FF).Rows) {
                    ZenleRex.TaxEngine.TaxQCDataRep.JUC expense = dataRow as ZenleRex.TaxEngine.TaxQCDataRep.JUC;
                    if (expense != null) {
                        if (!expense.HB() && LS(expense.G) || !expense.JB() && LS(expense.H) || !expense.LB() && LS(expense.I) || !expense.FC() && LS(expense.S)) {
                            total += expense.R;
                        }
                    }
                }
                row.W = total;
                // Fields used only by the other branch are zeroed, so the two sets of results are
                // not left side by side.
                row.M = 0d;
                row.N = 0d;
                row.O = 0d;
                row.S = 0d;
                row.T = 0d;
                row.U = 0d;
            } else {
                // Each FVY row adds its first and second amounts to total when LS holds. The
                // related column is added at most once per row: after the first amount counts or,
                // if it did not, after the second does. For example, a row with both amounts
                // counted and related 40 adds 40 once.
                double total = 0d;
                double amount = 0d;
                double related = 0d;
                System.Data.DataTable table = FVY.B(FF);
                for (int index = 0; index < table.Rows.Count; index++) {
                    // Any exception, such as a failed double cast, is swallowed. The rest of that
                    // row is skipped, and whatever was already added stays.
                    try {
                        bool counted = false;
                        if (!table.Rows[index].IsNull(table.Columns[BID.B(19242)])) {
                            amount = (double)table.Rows[index][BID.B(19242)];
                            if (LS(amount)) {
                                counted = true;
                                total += amount;
                                if (!table.Rows[index].IsNull(table.Columns[BID.B(19367)])) {
                                    related += (double)table.Rows[index][BID.B(19367)];
                                }
                            }
                        }
                        if (!table.Rows[index].IsNull(table.Columns[BID.B(59400)])) {
                            amount = (double)table.Rows[index][BID.B(59400)];
                            if (LS(amount)) {
                                total += amount;
                                if (!counted) {
                                    if (!table.Rows[index].IsNull(table.Columns[BID.B(19367)])) {
                                        related += (double)table.Rows[index][BID.B(19367)];
                                    }
                                }
                            }
                        }
                    } catch (System.Exception) {
                    }
                }
                // M takes total, O adds N, S sums P, Q and R, and T is HT of O and S. U is then
                // limited to IT(T, 0.5) the same way K is in the other branch.
                row.W = related;
                row.M = total;
                row.O = row.M + row.N;
                row.S = row.P + row.Q + row.R;
                row.T = HT(row.O, row.S);
                double limit = IT(row.T, 0.5);
                if (!KT(row, BID.B(13331)) || row.U > limit) {
                    row.U = limit;
                }
                if (!HEB) {
                    row.U = 0d;
                }
                summary.HB = row.U;
                row.X = row.U;
                row.Y = row.O;
                row.E = 0d;
                row.I = 0d;
                row.J = 0d;
                row.K = 0d;
            }
            // NS(Y) is checked before dividing. For example, W=200, X=300 and Y=1200 give Z = 200
            // * 300 / 1200 = 50.
            if (!NS(row.Y)) {
                row.Z = row.W * row.X / row.Y;
            } else {
                row.Z = 0d;
            }
            // IF.FI carries Z to NHB. D is refreshed from U.KB only when U.HF() is false.
            IF.FI = row.Z;
            if (!U.HF()) {
                row.D = U.KB;
            }
        }
        /// <summary>
        /// True when any of OF's O, N, P or Q passes LS, otherwise the result of LS(OF.AB). RHB
        /// writes all five.
        /// </summary>
        public bool PHB {
            get {
                if (!LS(OF.O) && !LS(OF.N) && !LS(OF.P) && !LS(OF.Q)) {
                    return LS(OF.AB);
                }
                return true;
            }
        }
        /// <summary>
        /// Returns a copy of the annexe with G and H blanked on lines chosen by B. Lines with B up
        /// to 3048 are blanked when OF.N and OF.O both pass NS, and lines above it when OF.AB
        /// passes NS. For example, B=3048 belongs to the first group and 3049 to the second. The
        /// input table itself is not edited here.
        /// </summary>
        private System.Data.DataTable QHB(ZenleRex.TaxEngine.QCNetfileDS.AnnexeRDataTable annexe) {
            System.Data.DataTable copy = annexe.Copy();
            if (NS(OF.N)) {
                if (NS(OF.O)) {
                    foreach (ZenleRex.TaxEngine.QCNetfileDS.DDD line in copy.Rows) {
                        if (line.B <= 3048) {
                            line.G = "";
                            line.H = "";
                        }
                    }
                }
            }
            if (NS(OF.AB)) {
                foreach (ZenleRex.TaxEngine.QCNetfileDS.DDD line in copy.Rows) {
                    if (line.B > 3048) {
                        line.G = "";
                        line.H = "";
                    }
                }
            }
            // AcceptChanges marks the blanked rows as unchanged, so the copy carries no pending
            // edits.
            copy.AcceptChanges();
            return copy;
        }
        /// <summary>
        /// Fills OF in three stages. V is a capped amount that gives W, and AB = HT(W, Z) follows.
        /// The last stage is the M, N and O chain, where N is capped by SK and O can be adjusted by
        /// E.
        /// </summary>
        private void RHB() {
            ZenleRex.TaxEngine.TaxQCDataRep.TVC current = DHZ.B(FF).Rows[O] as ZenleRex.TaxEngine.TaxQCDataRep.TVC;
            // D is clamped to at least 0. C gets its fixed value only when D is strictly between 0
            // and PK.
            OF.D = current.R;
            if (OF.D < 0d) {
                OF.D = 0d;
            }
            if (OF.D > 0d && OF.D < PK) {
                OF.C = BID.B(1043522);
            } else {
                OF.C = "";
            }
            System.Data.DataTable incomeTable = N.ND(BID.B(1528));
            double incomeTotal = 0d;
            if (incomeTable != null) {
                for (int index = 0; index < incomeTable.Rows.Count; index++) {
                    // A row counts toward P when its key column is null or its ZS value differs
                    // from the compared key. A null amount in a counted row adds nothing, and a
                    // null table leaves P at 0.
                    if (incomeTable.Rows[index].IsNull(incomeTable.Columns[BID.B(2726)]) || !ZS(incomeTable.Rows[index][BID.B(2726)].ToString()).Equals(BID.B(1043921))) {
                        if (!incomeTable.Rows[index].IsNull(incomeTable.Columns[BID.B(2778)])) {
                            incomeTotal += System.Convert.ToDouble(incomeTable.Rows[index][BID.B(2778)]);
                        }
                    }
                }
            }
            OF.P = incomeTotal;
            OF.R = OF.P + OF.Q;
            OF.S = UK;
            double deductionTotal = 0d;
            System.Data.DataTable amountTable = KWY.B(N.KD);
            System.Data.DataTable flagTable = TTY.B(N.KD);
            if (amountTable != null && flagTable != null) {
                // Rows are paired by index, and the loop stops at the end of the shorter table.
                // For each row not excluded by KT, the first usable amount is added: the amount
                // table's column, then the flag table's column, then the second amount column.
                // Usable means not null and OS false. An exception skips the row.
                for (int index = 0; index < flagTable.Rows.Count && index < amountTable.Rows.Count; index++) {
                    try {
                        bool excluded = KT(flagTable.Rows[index], BID.B(36735));
                        if (!excluded) {
                            if (!amountTable.Rows[index].IsNull(amountTable.Columns[BID.B(19356)]) && !OS(System.Convert.ToDouble(amountTable.Rows[index][BID.B(19356)]))) {
                                deductionTotal += System.Convert.ToDouble(amountTable.Rows[index][BID.B(19356)]);
                            } else if (!flagTable.Rows[index].IsNull(flagTable.Columns[BID.B(13571)]) && !OS(System.Convert.ToDouble(flagTable.Rows[index][BID.B(13571)]))) {
                                deductionTotal += System.Convert.ToDouble(flagTable.Rows[index][BID.B(13571)]);
                            } else if (!amountTable.Rows[index].IsNull(amountTable.Columns[BID.B(19242)]) && !OS(System.Convert.ToDouble(amountTable.Rows[index][BID.B(19242)]))) {
                                deductionTotal += System.Convert.ToDouble(amountTable.Rows[index][BID.B(19242)]);
                            }
                        }
                    } catch (System.Exception) {
                    }
                }
            }
            OF.T = deductionTotal;
            OF.U = HT(OF.S, OF.T);
            // V is the smaller of R and U. W is derived from V only when R reaches PK, and is 0
            // otherwise.
            if (OF.R < OF.U) {
                OF.V = OF.R;
            } else {
                OF.V = OF.U;
            }
            if (OF.R >= PK) {
                OF.W = IT(OF.V, VK);
            } else {
                OF.W = 0d;
            }
            OF.X = S.S;
            OF.Y = S.V;
            OF.Z = HT(OF.X, OF.Y);
            OF.AB = HT(OF.W, OF.Z);
            OF.E = current.X;
            OF.F = OF.D + OF.E;
            OF.G = QK;
            // H falls back to the second column when OS holds for the first.
            OF.H = BT(BID.B(994), BID.B(19356));
            if (OS(OF.H)) {
                OF.H = BT(BID.B(994), BID.B(19242));
            }
            OF.J = OF.R;
            OF.K = OF.H + OF.J;
            OF.L = HT(OF.G, OF.K);
            bool limitedByOther = false;
            // M is the smaller of F and L. limitedByOther is set only when F is kept and E passes
            // LS, and that switches O to a formula built on HT(M, E).
            if (OF.F > OF.L) {
                OF.M = OF.L;
            } else {
                OF.M = OF.F;
                if (LS(OF.E)) {
                    limitedByOther = true;
                }
            }
            // N is derived only when F + K reaches PK, and is replaced by SK when RS(N, SK) holds.
            // The limitedByOther path builds O without using N, so this cap does not reach it.
            if (OF.F + OF.K >= PK) {
                OF.N = IT(OF.M, RK);
            } else {
                OF.N = 0d;
            }
            if (RS(OF.N, SK)) {
                OF.N = SK;
            }
            if (limitedByOther) {
                OF.O = IT(IT(HT(OF.M, OF.E), RK), TK);
            } else {
                OF.O = IT(OF.N, TK);
            }
            if (OF.O <= 0.02) {
                OF.O = 0d;
            }
            if (LS(OF.O)) {
                OF.I = OF.H;
            } else {
                OF.I = 0d;
            }
        }
        /// <summary>
        /// Two of the four totals summed in the fallback are the same pair MHB uses in its eligible
        /// test.
        /// </summary>
        public bool SHB {
            get {
                if (LS(IS((System.Data.DataTable)OZY.B(FF), BID.B(2791)))) {
                    return true;
                }
                return LS(IS((System.Data.DataTable)OZY.B(FF), BID.B(12989)) + IS((System.Data.DataTable)OZY.B(FF), BID.B(67312)) + IS((System.Data.DataTable)OZY.B(FF), BID.B(67329)) + IS((System.Data.DataTable)OZY.B(FF), BID.B(67346)));
            }
        }
        /// <summary>
        /// Fills the first BWC row. E is C + D only when D passes LS. F comes from U.Y only when
        /// CS() is exactly 18. N is derived from K and M. When N.JD is false, O, P, Q and R are
        /// trimmed in that order against N.
        /// </summary>
        private void THB() {
            ZenleRex.TaxEngine.TaxQCDataRep.BWC row = OZY.B(FF).Rows[0] as ZenleRex.TaxEngine.TaxQCDataRep.BWC;
            row.C = WK;
            row.D = BT((System.Data.DataTable)JHZ.B(FF), BID.B(19242));
            if (RS(row.D, XK)) {
                row.D = XK;
            }
            if (LS(row.D)) {
                row.E = row.C + row.D;
            } else {
                row.E = 0d;
            }
            // The length must be exactly 8 so Substring(4, 2) stays in range. Its fifth and sixth
            // characters go through Convert.ToInt32, so "07" makes AB = YK * 7.
            if (CS() == 18 && !U.JE() && U.Y.Length == 8) {
                row.Y = YK;
                row.Z = U.Y.Substring(4, 2);
                row.AB = row.Y * System.Convert.ToInt32(row.Z);
                row.F = row.AB;
            } else {
                row.Y = 0d;
                row.Z = "";
                row.AB = 0d;
                row.F = 0d;
            }
            row.I = IT(row.H, 5d);
            row.G = IF.JF;
            row.J = row.F + row.G + row.I;
            row.K = HT(row.E, row.J);
            row.L = IF.HF;
            row.M = IT(row.L, 0.8);
            row.N = HT(row.K, row.M);
            // O is first capped to N itself. Each later field is reduced to HT of N and the sum
            // before it, so a later field is trimmed only after the earlier ones are fixed.
            if (!N.JD) {
                if (row.O > row.N) {
                    row.O = row.N;
                }
                if (row.O + row.P > row.N) {
                    row.P = HT(row.N, row.O);
                }
                if (row.O + row.P + row.Q > row.N) {
                    row.Q = HT(row.N, row.O + row.P);
                }
                if (row.O + row.P + row.Q + row.R > row.N) {
                    row.R = HT(row.N, row.O + row.P + row.Q);
                }
            }
        }
        /// <summary>
        /// Adds one message when O + P on the first BWC row exceeds N. It reads whatever THB left,
        /// including untrimmed values when N.JD is true.
        /// </summary>
        private void UHB(System.Collections.Specialized.StringCollection messages) {
            ZenleRex.TaxEngine.TaxQCDataRep.BWC row = OZY.B(FF).Rows[0] as ZenleRex.TaxEngine.TaxQCDataRep.BWC;
            if (row.O + row.P > row.N) {
                messages.Add(BID.B(1054507));
            }
        }
        /// <summary>
        /// True when any of NF's I, J or U passes LS, otherwise the result of LS(NF.T).
        /// </summary>
        public bool VHB {
            get {
                if (!LS(NF.I) && !LS(NF.J) && !LS(NF.U)) {
                    return LS(NF.T);
                }
                return true;
            }
        }
        private void WHB() {
            NF.C = BT((System.Data.DataTable)JHZ.B(FF), BID.B(19266));
            // Values below 100.01 become 0, so 100.00 is dropped while 100.01 is kept.
            if (NF.C < 100.01) {
                NF.C = 0d;
            }
            NF.K = NF.C;
            NF.L = NF.K * AL;
            NF.M = IF.OG;
            NF.N = IF.KF + IF.LF + IF.MF + IF.NF + IF.UF + IF.WF + IF.XF;
            NF.O = NF.N * BL;
            NF.P = IF.DG + IF.FG + IF.KG + IF.MG;
            NF.Q = NF.O + NF.P;
            NF.R = HT(NF.M, NF.Q);
            NF.S = HT(NF.L, NF.R);
            NF.T = NF.S * CL;
            // U is lowered to T here. XHB reports a U above T as a message.
            if (NF.U > NF.T) {
                NF.U = NF.T;
            }
            NF.D = NF.U;
            NF.E = HT(NF.C, NF.D);
            NF.G = NF.E + NF.F;
            if (!KT(NF, BID.B(67523))) {
                double remaining = HT(IF.NG, NF.I * 0.2);
                NF.I = HT(IF.OG, remaining) / 0.2;
            }
            if (NF.I > NF.G) {
                NF.I = NF.G;
            }
            NF.J = HT(NF.G, NF.I);
            IF.YF = NF.I;
            // V, W, X and Y mirror K, N, P and T only when U passes LS, and are zeroed otherwise.
            if (LS(NF.U)) {
                NF.V = NF.K;
                NF.W = NF.N;
                NF.X = NF.P;
                NF.Y = NF.T;
            } else {
                NF.V = 0d;
                NF.W = 0d;
                NF.X = 0d;
                NF.Y = 0d;
            }
        }
        /// <summary>
        /// Works only when NF.U passes LS. It adds one message when U exceeds T, and another when
        /// AD(), YC() or CD() is true or any of AB, Z and BB is empty.
        /// </summary>
        private void XHB(System.Collections.Specialized.StringCollection messages) {
            if (LS(NF.U)) {
                if (NF.U > NF.T) {
                    messages.Add(BID.B(1054695));
                }
                if (NF.AD() || NF.YC() || NF.CD() || NF.AB.Length == 0 || NF.Z.Length == 0 || NF.BB.Length == 0) {
                    messages.Add(BID.B(1054883));
                }
            }
        }
    }
}
