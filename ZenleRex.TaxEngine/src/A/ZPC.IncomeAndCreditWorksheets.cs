/*
 * Computes return worksheet lines by reading the first typed row of several DataTables reached
 * through FF, writing intermediate figures back into those rows and into the KF and IF records,
 * and returning totals or leaving results in IF. The methods share state through these records, so
 * call order matters. GFB reads IF.OG, which HFB writes. RFB reports on IF.RF, SF, TF and AG,
 * which SFB fills. NFB runs UFB, OGB, FGB and IHB before reading their records. GP maps a changed
 * name to the recalculation routines to run, and PQ runs the full fixed sequence.
 */
namespace A
{
    using ZenleRex.TaxEngine;
    using System;
    using System.Collections.Specialized;
    using System.Data;

    public partial class ZPC : YPC
    {
        /// <summary>
        /// Writes C, D, M, O, P, U, V, T, W and EB into the first FVC row. It then forms the
        /// subtotals S, CB and MB and returns their sum together with the row's other top-level
        /// lines. Fields not assigned here, such as E to L, N, Q, R, X, Y, Z, AB, BB, DB, FB to JB,
        /// KB and LB, enter the sums with whatever the row already holds. Reading the property also
        /// sets IF.XD as a side effect.
        /// </summary>
        private double AFB
        {
            get
            {
                DataRow row = VVY.B(this.FF).Rows[0];
                TaxQCDataRep.FVC income = row as TaxQCDataRep.FVC;
                income.C = this.BT(NTY.B(N.KD), BID.B(2843));
                income.D = this.BT(MGZ.B(this.FF), BID.B(19345));
                income.M = this.BT(OTY.B(N.KD), BID.B(11986));
                income.O = this.BT(MGZ.B(this.FF), BID.B(19433));
                income.P = this.BT(RGZ.B(this.FF), BID.B(19288));
                // S is built only after C, D, M, O and P are written, so it mixes this pass's
                // values with the stored E to L, N, Q and R.
                income.S = ((((((((((((((income.C + income.D) + income.E) + income.F) + income.G) + income.H) + income.I) + income.J) + income.K) + income.L) + income.M) + income.N) + income.O) + income.P) + income.Q) + income.R;
                income.T = P.NB;
                income.U = this.IS(BID.B(2114), BID.B(2739));
                income.V = this.BT(FVY.B(this.FF), BID.B(19356));
                income.W = P.KB;
                income.CB = ((income.Y + income.Z) + income.AB) + income.BB;
                income.EB = this.BT(CHZ.B(this.FF), BID.B(19266));
                income.MB = income.KB + income.LB;
                // ZEB is given the row after S, CB and MB are refreshed, so it sees this pass's
                // subtotals.
                this.IF.XD = this.ZEB(income);
                // Only the subtotals S, CB and MB are added, never their parts, so each component
                // counts once. For example, Y reaches the result only through CB, and KB only
                // through MB.
                return (income.S + income.T + income.U + income.V + income.W + income.X + income.CB + income.DB + income.EB + income.FB + income.GB + income.HB + income.IB + income.JB + income.MB);
            }
        }

        private double BFB
        {
            get
            {
                double total = 0.0;
                DataRow row = EWY.B(this.FF).Rows[0];
                TaxQCDataRep.GVC details = row as TaxQCDataRep.GVC;
                DataRow row2 = VVY.B(this.FF).Rows[0];
                TaxQCDataRep.FVC income = row2 as TaxQCDataRep.FVC;
                details.D = this.BT(MGZ.B(this.FF), BID.B(19356));
                details.E = income.F;
                details.F = income.I;
                details.G = income.GB;
                details.L = this.IS(WVY.B(this.FF), BID.B(13700));
                // The total is taken after D, E, F, G and L are written, so it sums this pass's
                // values.
                total = (((((((details.D + details.E) + details.F) + details.G) + details.H) + details.I) + details.J) + details.K) + details.L;
                // The code is 0 when LS holds for none of D to L. It is 1 to 9 when LS holds for
                // exactly one field, counting D as 1 through L as 9. It is 28 when LS holds for
                // two or more fields.
                int code = 0;
                // The else-if chain picks the first field in D to L order for which LS holds, and
                // the checks inside that branch cover only the later fields. For example, if LS
                // holds for F and K only, the F branch sets 3 and the K check turns it into 28.
                if (this.LS(details.D))
                {
                    code++;
                    if (this.LS(details.E))
                    {
                        code = 28;
                    }
                    if (this.LS(details.F) && (code != 28))
                    {
                        code = 28;
                    }
                    if (this.LS(details.G) && (code != 28))
                    {
                        code = 28;
                    }
                    if (this.LS(details.H) && (code != 28))
                    {
                        code = 28;
                    }
                    if (this.LS(details.I) && (code != 28))
                    {
                        code = 28;
                    }
                    if (this.LS(details.J) && (code != 28))
                    {
                        code = 28;
                    }
                    if (this.LS(details.K) && (code != 28))
                    {
                        code = 28;
                    }
                    if (this.LS(details.L) && (code != 28))
                    {
                        code = 28;
                    }
                }
                else if (this.LS(details.E))
                {
                    code += 2;
                    if (this.LS(details.F) && (code != 28))
                    {
                        code = 28;
                    }
                    if (this.LS(details.G) && (code != 28))
                    {
                        code = 28;
                    }
                    if (this.LS(details.H) && (code != 28))
                    {
                        code = 28;
                    }
                    if (this.LS(details.I) && (code != 28))
                    {
                        code = 28;
                    }
                    if (this.LS(details.J) && (code != 28))
                    {
                        code = 28;
                    }
                    if (this.LS(details.K) && (code != 28))
                    {
                        code = 28;
                    }
                    if (this.LS(details.L) && (code != 28))
                    {
                        code = 28;
                    }
                }
                else if (this.LS(details.F))
                {
                    code += 3;
                    if (this.LS(details.G) && (code != 28))
                    {
                        code = 28;
                    }
                    if (this.LS(details.H) && (code != 28))
                    {
                        code = 28;
                    }
                    if (this.LS(details.I) && (code != 28))
                    {
                        code = 28;
                    }
                    if (this.LS(details.J) && (code != 28))
                    {
                        code = 28;
                    }
                    if (this.LS(details.K) && (code != 28))
                    {
                        code = 28;
                    }
                    if (this.LS(details.L) && (code != 28))
                    {
                        code = 28;
                    }
                }
                else if (this.LS(details.G))
                {
                    code += 4;
                    if (this.LS(details.H) && (code != 28))
                    {
                        code = 28;
                    }
                    if (this.LS(details.I) && (code != 28))
                    {
                        code = 28;
                    }
                    if (this.LS(details.J) && (code != 28))
                    {
                        code = 28;
                    }
                    if (this.LS(details.K) && (code != 28))
                    {
                        code = 28;
                    }
                    if (this.LS(details.L) && (code != 28))
                    {
                        code = 28;
                    }
                }
                else if (this.LS(details.H))
                {
                    code += 5;
                    if (this.LS(details.I) && (code != 28))
                    {
                        code = 28;
                    }
                    if (this.LS(details.J) && (code != 28))
                    {
                        code = 28;
                    }
                    if (this.LS(details.K) && (code != 28))
                    {
                        code = 28;
                    }
                    if (this.LS(details.L) && (code != 28))
                    {
                        code = 28;
                    }
                }
                else if (this.LS(details.I))
                {
                    code += 6;
                    if (this.LS(details.J) && (code != 28))
                    {
                        code = 28;
                    }
                    if (this.LS(details.K) && (code != 28))
                    {
                        code = 28;
                    }
                    if (this.LS(details.L) && (code != 28))
                    {
                        code = 28;
                    }
                }
                else if (this.LS(details.J))
                {
                    code += 7;
                    if (this.LS(details.K) && (code != 28))
                    {
                        code = 28;
                    }
                    if (this.LS(details.L) && (code != 28))
                    {
                        code = 28;
                    }
                }
                else if (this.LS(details.K))
                {
                    code += 8;
                    if (this.LS(details.L) && (code != 28))
                    {
                        code = 28;
                    }
                }
                else if (this.LS(details.L))
                {
                    // L is last in order, so no field remains to check, and a lone L leaves the
                    // code at 9.
                    code += 9;
                }
                // The code and the returned total are independent, so a zero total can still come
                // with a non-zero code if LS holds for a negative field.
                this.IF.FE = code;
                return total;
            }
        }

        /// <summary>
        /// Walks the OGZ rows in order and builds two pools. L amounts go into the 25 percent pool,
        /// and E and F amounts go into the 15 percent pool. A row's amount counts as 0 when its MB,
        /// Y or AB flag holds. The combined pools may not pass 5000: the first addition that
        /// crosses it replaces the pool just added to with HT(5000, other pool) and ends the walk.
        /// IF.YG receives the rated pools, capped at 1250.
        /// </summary>
        private void CFB()
        {
            double amountAt15 = 0.0;
            double amountAt25 = 0.0;
            DataTable table = OGZ.B(this.FF);
            int index = 0;
            while (index < table.Rows.Count)
            {
                DataRow row = table.Rows[index];
                TaxQCDataRep.DUC entry = row as TaxQCDataRep.DUC;
                // Within a row the order is L, then E, then F, and the amount that crosses the
                // 5000 limit is the one adjusted. For example, with L = 4000 and E = 2000 in the
                // first row, the sum reaches 6000 after E. The 15 percent pool becomes HT(5000,
                // 4000), and F and all later rows are ignored.
                double lAmount = !entry.MB() ? entry.L : 0.0;
                amountAt25 += lAmount;
                if ((amountAt15 + amountAt25) > 5000.0)
                {
                    // The break means no later amount is examined once the limit is crossed, even
                    // an amount that is zero or negative.
                    amountAt25 = this.HT(5000.0, amountAt15);
                    break;
                }
                double eAmount = !entry.Y() ? entry.E : 0.0;
                amountAt15 += eAmount;
                if ((amountAt15 + amountAt25) > 5000.0)
                {
                    amountAt15 = this.HT(5000.0, amountAt25);
                    break;
                }
                double fAmount = !entry.AB() ? entry.F : 0.0;
                amountAt15 += fAmount;
                if ((amountAt15 + amountAt25) > 5000.0)
                {
                    amountAt15 = this.HT(5000.0, amountAt25);
                    break;
                }
                index++;
            }
            // Each pool is rated with IT at its own rate, and the two results are added before the
            // cap.
            this.IF.YG = this.IT(amountAt15, 0.15) + this.IT(amountAt25, 0.25);
            if (this.IF.YG > 1250.0)
            {
                this.IF.YG = 1250.0;
            }
        }

        /// <summary>
        /// F comes from V.W, I = G + H, and J = F − I. G and H are not set here, so they must
        /// already hold their values on KF.
        /// </summary>
        private void DFB()
        {
            this.KF.F = V.W;
            this.KF.I = this.KF.G + this.KF.H;
            this.KF.J = this.KF.F - this.KF.I;
        }

        /// <summary>
        /// Reloads X only when KT fails for KF with this key, so an X that passes KT is kept. AB =
        /// Y + Z, and BB = HT(X, AB).
        /// </summary>
        private void EFB()
        {
            if (!this.KT(this.KF, BID.B(63532)))
            {
                // N.UD is set to true only while P.R is read. Its previous value is written back
                // afterwards, so later code sees the flag unchanged.
                bool previous = N.UD;
                N.UD = true;
                this.KF.X = P.R;
                N.UD = previous;
            }
            this.KF.AB = this.KF.Y + this.KF.Z;
            this.KF.BB = this.HT(this.KF.X, this.KF.AB);
        }

        /// <summary>
        /// CB and EB are taken from EG and FG. FB = HT(CB, DB), GB = IT(FB, GG), and HB = HT(CB,
        /// GB). IB becomes the smaller of DB and HB. DB is read but not set here, so it must be
        /// filled first. EB is only stored.
        /// </summary>
        private void FFB()
        {
            this.KF.CB = EG;
            this.KF.EB = FG;
            this.KF.FB = this.HT(this.KF.CB, this.KF.DB);
            this.KF.GB = this.IT(this.KF.FB, GG);
            this.KF.HB = this.HT(this.KF.CB, this.KF.GB);
            // On a tie DB and HB are equal, so either branch yields the same IB.
            if (this.KF.DB <= this.KF.HB)
            {
                this.KF.IB = this.KF.DB;
            }
            else
            {
                this.KF.IB = this.KF.HB;
            }
        }

        /// <summary>
        /// The age value from CS picks which lines hold values. At 65 or more JB takes S, and below
        /// 65 it is 0. MB is cleared unless the value is exactly 65, and KB is set to NB only at
        /// exactly 65. For example, at 70, JB = S, MB = 0 and NB = HT(S, 0). At 65, NB = HT(S,
        /// stored MB), and KB copies it.
        /// </summary>
        private void GFB()
        {
            int age = this.CS();
            this.KF.QB = IG;
            if (age >= 0x41)
            {
                this.KF.JB = this.KF.S;
            }
            else
            {
                this.KF.JB = 0.0;
            }
            if (age != 0x41)
            {
                this.KF.MB = 0.0;
            }
            this.KF.NB = this.HT(this.KF.JB, this.KF.MB);
            if (age == 0x41)
            {
                this.KF.KB = this.KF.NB;
            }
            // PB and RB step down from NB by OB and QB. RB is capped at JG, and SB = IT(RB, HG) is
            // capped at KG.
            this.KF.PB = this.HT(this.KF.NB, this.KF.OB);
            this.KF.RB = this.HT(this.KF.PB, this.KF.QB);
            if (this.KF.RB > JG)
            {
                this.KF.RB = JG;
            }
            this.KF.SB = this.IT(this.KF.RB, HG);
            if (this.KF.SB > KG)
            {
                this.KF.SB = KG;
            }
            // TB reads IF.OG as left by HFB, so HFB must run first for this figure to be current.
            this.KF.TB = this.IF.OG;
            this.KF.UB = (this.IF.KF + this.IF.LF) + this.IF.MF;
            this.KF.VB = this.IT(this.KF.UB, LG);
            this.KF.WB = this.HT(this.KF.TB, this.KF.VB);
            // XB takes the smaller of SB and WB. That is the value GFB hands back through IF.EG.
            this.KF.XB = this.KF.SB;
            if (this.KF.XB > this.KF.WB)
            {
                this.KF.XB = this.KF.WB;
            }
            this.IF.EG = this.KF.XB;
        }

        /// <summary>
        /// Clears all three column groups first, so only the group for the chosen range holds
        /// values afterwards. YB = IF.HF is compared with NG first and then with MG. Whichever
        /// group is chosen computes HT(YB, its threshold), rates that with IT, adds a fixed amount,
        /// and writes the result to IF.OG.
        /// </summary>
        private void HFB()
        {
            this.KF.LC = 0.0;
            this.KF.MC = 0.0;
            this.KF.NC = 0.0;
            this.KF.OC = 0.0;
            this.KF.PC = 0.0;
            this.KF.QC = 0.0;
            this.KF.FC = 0.0;
            this.KF.GC = 0.0;
            this.KF.HC = 0.0;
            this.KF.IC = 0.0;
            this.KF.JC = 0.0;
            this.KF.KC = 0.0;
            this.KF.ZB = 0.0;
            this.KF.AC = 0.0;
            this.KF.BC = 0.0;
            this.KF.CC = 0.0;
            this.KF.DC = 0.0;
            this.KF.EC = 0.0;
            this.KF.YB = this.IF.HF;
            // Because NG is tested first, a YB above both NG and MG uses the NG group (LC to QC).
            // FC to KC and ZB to EC then stay 0.
            if (this.KF.YB > NG)
            {
                this.KF.LC = this.KF.YB;
                this.KF.MC = NG;
                this.KF.NC = this.HT(this.KF.LC, this.KF.MC);
                this.KF.OC = this.IT(this.KF.NC, QG);
                this.KF.PC = SG;
                this.KF.QC = this.KF.OC + this.KF.PC;
                this.IF.OG = this.KF.QC;
            }
            else if (this.KF.YB > MG)
            {
                this.KF.FC = this.KF.YB;
                this.KF.GC = MG;
                this.KF.HC = this.HT(this.KF.FC, this.KF.GC);
                this.KF.IC = this.IT(this.KF.HC, PG);
                this.KF.JC = RG;
                this.KF.KC = this.KF.IC + this.KF.JC;
                this.IF.OG = this.KF.KC;
            }
            else
            {
                // The lowest range uses a threshold of 0 and a fixed amount of 0, so EC equals
                // IT(HT(YB, 0), OG).
                this.KF.ZB = this.KF.YB;
                this.KF.AC = 0.0;
                this.KF.BC = this.HT(this.KF.ZB, this.KF.AC);
                this.KF.CC = this.IT(this.KF.BC, OG);
                this.KF.DC = 0.0;
                this.KF.EC = this.KF.CC + this.KF.DC;
                this.IF.OG = this.KF.EC;
            }
            // IF.PG is set to a lookup string when NS holds for the new IF.OG, and to an empty
            // string otherwise, so a stale flag never remains.
            if (this.NS(this.IF.OG))
            {
                this.IF.PG = BID.B(1043522);
            }
            else
            {
                this.IF.PG = "";
            }
        }

        /// <summary>
        /// Handles two parallel amounts, RC and UC. Each is replaced by its limit (TG or VG) when
        /// RS holds, and that writes back into KF. Each is then split into a part capped at UG or
        /// WG and the rest from HT. The capped part is rated with XG and the rest with YG. The four
        /// products are summed into BD, capped at ZG, and stored in IF.VG.
        /// </summary>
        private void IFB()
        {
            // The adjusted RC replaces the stored value, so a later run starts from the limited
            // figure.
            if (this.RS(this.KF.RC, TG))
            {
                this.KF.RC = TG;
            }
            this.KF.SC = this.KF.RC;
            if (this.KF.SC > UG)
            {
                this.KF.SC = UG;
            }
            this.KF.TC = this.HT(this.KF.RC, this.KF.SC);
            this.KF.XC = this.IT(this.KF.SC, XG);
            this.KF.YC = this.IT(this.KF.TC, YG);
            if (this.RS(this.KF.UC, VG))
            {
                this.KF.UC = VG;
            }
            this.KF.VC = this.KF.UC;
            if (this.KF.VC > WG)
            {
                this.KF.VC = WG;
            }
            this.KF.WC = this.HT(this.KF.UC, this.KF.VC);
            this.KF.ZC = this.IT(this.KF.VC, XG);
            this.KF.AD = this.IT(this.KF.WC, YG);
            this.KF.BD = (((this.KF.XC + this.KF.YC) + this.KF.ZC) + this.KF.AD);
            if (this.KF.BD > ZG)
            {
                this.KF.BD = ZG;
            }
            this.IF.VG = this.KF.BD;
        }

        /// <summary>
        /// ND adds ten KF lines, of which ED and MD are refreshed here from IF.QC and IF.HF. The
        /// others must already be set. The chain then runs QD = HT(OD, PD), WD = HT(ND, QD), XD =
        /// IT(WD, DH), BE = HT(YD, ZD) and CE = HT(XD, BE). It ends with GE = CE − HT(DE, EE). VD
        /// is stored but does not feed GE.
        /// </summary>
        private void JFB()
        {
            this.KF.DD = this.IF.QC;
            this.KF.ED = this.IT(this.KF.DD, AH);
            this.KF.MD = this.IF.HF;
            this.KF.ND = (((((((((this.KF.CD + this.KF.ED) + this.KF.FD) + this.KF.GD) + this.KF.HD) + this.KF.ID) + this.KF.JD) + this.KF.KD) + this.KF.LD) + this.KF.MD);
            this.KF.OD = this.IF.HC;
            this.KF.PD = this.IF.FC + this.IF.GC;
            this.KF.QD = this.HT(this.KF.OD, this.KF.PD);
            this.KF.SD = this.IT(this.IF.RD, BH);
            this.KF.UD = CH;
            this.KF.VD = ((this.KF.QD + this.KF.SD) + this.KF.TD) + this.KF.UD;
            this.KF.WD = this.HT(this.KF.ND, this.KF.QD);
            this.KF.XD = this.IT(this.KF.WD, DH);
            this.KF.YD = this.IF.NG;
            this.KF.AE = this.IF.AG;
            this.KF.ZD = this.IT(this.KF.AE, EH);
            this.KF.BE = this.HT(this.KF.YD, this.KF.ZD);
            this.KF.CE = this.HT(this.KF.XD, this.KF.BE);
            this.KF.DE = this.IF.AH;
            this.KF.EE = this.IF.BH;
            this.KF.FE = this.HT(this.KF.DE, this.KF.EE);
            this.KF.GE = this.KF.CE - this.KF.FE;
        }

        /// <summary>
        /// Reads the first TVC row. HE takes its R, with negatives raised to 0. VE is the smaller
        /// of PE and UE. WE adds HE, the row's X, JE and VE, and it is then limited, rated and
        /// capped to give ZE. BF is ZE after HT with IT(ME, LH), set to 0 when at or below NH. CF
        /// and the IF.SH flag are derived from these figures.
        /// </summary>
        private void KFB()
        {
            TaxQCDataRep.TVC details = DHZ.B(this.FF).Rows[0] as TaxQCDataRep.TVC;
            this.KF.HE = details.R;
            if (this.KF.HE < 0.0)
            {
                this.KF.HE = 0.0;
            }
            this.KF.KE = this.IF.EB;
            this.KF.LE = this.IF.BB;
            this.KF.ME = this.KF.KE + this.KF.LE;
            this.KF.NE = this.IT(this.KF.ME, FH);
            this.KF.OE = GH;
            this.KF.PE = this.KF.NE + this.KF.OE;
            this.KF.QE = this.IF.LB;
            this.KF.TE = this.KF.RE + this.KF.SE;
            this.KF.UE = this.HT(this.KF.QE, this.KF.TE);
            // VE takes PE only when PE is strictly below UE. On a tie UE is used, which is the
            // same value.
            if (this.KF.PE < this.KF.UE)
            {
                this.KF.VE = this.KF.PE;
            }
            else
            {
                this.KF.VE = this.KF.UE;
            }
            this.KF.WE = ((this.KF.HE + details.X) + this.KF.JE) + this.KF.VE;
            if (this.RS(this.KF.WE, HH))
            {
                this.KF.WE = HH;
            }
            this.KF.XE = IH;
            this.KF.YE = this.HT(this.KF.WE, this.KF.XE);
            this.KF.ZE = this.IT(this.KF.YE, JH);
            if (this.KF.ZE > KH)
            {
                this.KF.ZE = KH;
            }
            this.KF.AF = this.IT(this.KF.ME, LH);
            this.KF.BF = this.HT(this.KF.ZE, this.KF.AF);
            if (this.KF.BF <= NH)
            {
                this.KF.BF = 0.0;
            }
            // When NS holds for the row's X, CF is rated straight from BF. Otherwise CF is
            // recomputed from HE + JE + VE without X, through the same limit, cap and threshold
            // steps. BF then keeps X but CF does not.
            if (this.NS(details.X))
            {
                this.KF.CF = this.IT(this.KF.BF, MH);
            }
            else
            {
                double baseAmount = (this.KF.HE + this.KF.JE) + this.KF.VE;
                if (this.RS(baseAmount, HH))
                {
                    baseAmount = HH;
                }
                double cappedAmount = this.IT(this.HT(baseAmount, this.KF.XE), JH);
                if (cappedAmount > KH)
                {
                    cappedAmount = KH;
                }
                double reduced = this.HT(cappedAmount, this.IT(this.KF.ME, LH));
                if (reduced <= NH)
                {
                    reduced = 0.0;
                }
                this.KF.CF = this.IT(reduced, MH);
            }
            // IF.SH takes the first lookup string only when LS holds for IE and BF is above NH.
            // Every other case takes the second string.
            if (this.LS(this.KF.IE))
            {
                if (this.KF.BF > NH)
                {
                    this.IF.SH = BID.B(1043522);
                }
                else
                {
                    this.IF.SH = BID.B(1043574);
                }
            }
            else
            {
                this.IF.SH = BID.B(1043574);
            }
        }

        protected override double BR
        {
            get
            {
                return QHD.H;
            }
        }

        /// <summary>
        /// Returns 0x37 (55) at once when LS holds for IF.RH. Otherwise it returns 1 to 5 when LS
        /// holds for exactly one of MH, NH, OH, PH and QH, in that order, 0 when it holds for none,
        /// and 55 when it holds for two or more. For example, with NH and PH it sets 2 at NH, then
        /// PH finds a non-zero code and sets 55. Later hits keep 55.
        /// </summary>
        private int LFB
        {
            get
            {
                int code = 0;
                if (this.LS(this.IF.RH))
                {
                    return 0x37;
                }
                if (this.LS(this.IF.MH))
                {
                    code = 1;
                }
                if (this.LS(this.IF.NH))
                {
                    if (code == 0)
                    {
                        code = 2;
                    }
                    else
                    {
                        code = 0x37;
                    }
                }
                if (this.LS(this.IF.OH))
                {
                    if (code == 0)
                    {
                        code = 3;
                    }
                    else
                    {
                        code = 0x37;
                    }
                }
                if (this.LS(this.IF.PH))
                {
                    if (code == 0)
                    {
                        code = 4;
                    }
                    else
                    {
                        code = 0x37;
                    }
                }
                if (this.LS(this.IF.QH))
                {
                    if (code == 0)
                    {
                        code = 5;
                    }
                    else
                    {
                        code = 0x37;
                    }
                }
                return code;
            }
        }

        /// <summary>
        /// Follows the same pattern as LFB on the fields of a KVC row. A hit on CB returns 0x63
        /// (99) at once. A single hit returns that field's code, which runs 1 to 12 for C to T,
        /// then 15, 18, 19, 20, 21, 23 and 24 for U, V, W, X, Y, AB and BB. No hit gives 0, and two
        /// or more give 99. For example, hits on C and U give 1 and then 99.
        /// </summary>
        private int MFB(TaxQCDataRep.KVC A)
        {
            int code = 0;
            if (this.LS(A.CB))
            {
                return 0x63;
            }
            if (this.LS(A.C))
            {
                code = 1;
            }
            if (this.LS(A.D))
            {
                if (code == 0)
                {
                    code = 2;
                }
                else
                {
                    code = 0x63;
                }
            }
            if (this.LS(A.E))
            {
                if (code == 0)
                {
                    code = 3;
                }
                else
                {
                    code = 0x63;
                }
            }
            if (this.LS(A.H))
            {
                if (code == 0)
                {
                    code = 4;
                }
                else
                {
                    code = 0x63;
                }
            }
            if (this.LS(A.I))
            {
                if (code == 0)
                {
                    code = 5;
                }
                else
                {
                    code = 0x63;
                }
            }
            if (this.LS(A.K))
            {
                if (code == 0)
                {
                    code = 6;
                }
                else
                {
                    code = 0x63;
                }
            }
            if (this.LS(A.L))
            {
                if (code == 0)
                {
                    code = 7;
                }
                else
                {
                    code = 0x63;
                }
            }
            if (this.LS(A.O))
            {
                if (code == 0)
                {
                    code = 8;
                }
                else
                {
                    code = 0x63;
                }
            }
            if (this.LS(A.P))
            {
                if (code == 0)
                {
                    code = 9;
                }
                else
                {
                    code = 0x63;
                }
            }
            if (this.LS(A.Q))
            {
                if (code == 0)
                {
                    code = 10;
                }
                else
                {
                    code = 0x63;
                }
            }
            if (this.LS(A.R))
            {
                if (code == 0)
                {
                    code = 11;
                }
                else
                {
                    code = 0x63;
                }
            }
            if (this.LS(A.T))
            {
                if (code == 0)
                {
                    code = 12;
                }
                else
                {
                    code = 0x63;
                }
            }
            if (this.LS(A.U))
            {
                if (code == 0)
                {
                    code = 15;
                }
                else
                {
                    code = 0x63;
                }
            }
            if (this.LS(A.V))
            {
                if (code == 0)
                {
                    code = 0x12;
                }
                else
                {
                    code = 0x63;
                }
            }
            if (this.LS(A.W))
            {
                if (code == 0)
                {
                    code = 0x13;
                }
                else
                {
                    code = 0x63;
                }
            }
            if (this.LS(A.X))
            {
                if (code == 0)
                {
                    code = 20;
                }
                else
                {
                    code = 0x63;
                }
            }
            if (this.LS(A.Y))
            {
                if (code == 0)
                {
                    code = 0x15;
                }
                else
                {
                    code = 0x63;
                }
            }
            if (this.LS(A.AB))
            {
                if (code == 0)
                {
                    code = 0x17;
                }
                else
                {
                    code = 0x63;
                }
            }
            if (this.LS(A.BB))
            {
                if (code == 0)
                {
                    code = 0x18;
                }
                else
                {
                    code = 0x63;
                }
            }
            return code;
        }

        private double NFB
        {
            get
            {
                DataRow row = EHZ.B(this.FF).Rows[0];
                TaxQCDataRep.KVC credits = row as TaxQCDataRep.KVC;
                double total = 0.0;
                this.UFB();
                credits.C = this.PF.RB;
                total += credits.C;
                // BB is set right after UFB from PF.XB and is counted once, in the final sum.
                credits.BB = this.PF.XB;
                this.OGB();
                credits.D = this.TF.HD + this.TF.U;
                total += credits.D;
                this.FGB();
                credits.I = this.QF.SB;
                total += credits.I;
                // N.UD is forced true while the limit is applied. The finally block restores it
                // even if ZAB, KT or PS throws.
                bool previous = N.UD;
                N.UD = true;
                try
                {
                    double limit = this.IT(this.ZAB(), 0.5);
                    // The limit is half of ZAB's result. When KT holds, K is only lowered if it
                    // exceeds the limit. Otherwise K is replaced by the limit unless PS holds for
                    // K and the limit.
                    if (this.KT(credits, BID.B(63150)))
                    {
                        if (credits.K > limit)
                        {
                            credits.K = limit;
                        }
                    }
                    else if (!this.PS(credits.K, limit))
                    {
                        credits.K = limit;
                    }
                }
                finally
                {
                    N.UD = previous;
                }
                // Only R, which is half of S, enters the total, not S itself.
                credits.R = this.IT(credits.S, 0.5);
                total += credits.R;
                this.IHB();
                credits.Y = this.SF.Q;
                total += credits.Y;
                total += credits.E + credits.H + credits.K + credits.L + credits.O + credits.P + credits.Q + credits.T + credits.U + credits.V + credits.W + credits.X + credits.AB + credits.BB + credits.CB;
                // MFB runs after every field has its final value, so the code reflects this pass.
                this.IF.RI = this.MFB(credits);
                return total;
            }
        }

        /// <summary>
        /// Runs two parallel chains that share EF = RF / 12 and FF = HT(DF, EF). For example, an RF
        /// of 24000 gives an EF of 2000. The first chain rates GF by 0.3, takes HT with EF and then
        /// with FF, and multiplies by the LF rate to give MF. The second does the same with OF and
        /// the TF rate to give UF. IF.TI receives MF + UF.
        /// </summary>
        private void OFB()
        {
            DataRow row = FHZ.B(this.FF).Rows[0];
            TaxQCDataRep.QVC details = row as TaxQCDataRep.QVC;
            this.KF.DF = this.BT(WGZ.B(this.FF), BID.B(19299));
            this.KF.EF = details.RF / 12.0;
            this.KF.FF = this.HT(this.KF.DF, this.KF.EF);
            this.KF.GF = details.TD;
            // GF falls back to the row's PE when NS holds for TD.
            if (this.NS(this.KF.GF))
            {
                this.KF.GF = details.PE;
            }
            this.KF.HF = this.IT(this.KF.GF, 0.3);
            this.KF.IF = this.KF.EF;
            this.KF.JF = this.HT(this.KF.HF, this.KF.IF);
            this.KF.KF = this.HT(this.KF.FF, this.KF.JF);
            this.KF.MF = this.IT(this.KF.KF, this.KF.LF);
            this.KF.NF = this.KF.FF;
            this.KF.PF = this.IT(this.KF.OF, 0.3);
            this.KF.QF = this.KF.EF;
            this.KF.RF = this.HT(this.KF.PF, this.KF.QF);
            this.KF.SF = this.HT(this.KF.NF, this.KF.RF);
            this.KF.UF = this.IT(this.KF.SF, this.KF.TF);
            this.KF.VF = this.KF.MF;
            this.KF.WF = this.KF.UF;
            this.KF.XF = this.KF.VF + this.KF.WF;
            this.IF.TI = this.KF.XF;
        }

        /// <summary>
        /// Returns true as soon as a row in NPY qualifies. A row qualifies when its XB flag is
        /// false, its E has 8 characters, ZGD.B minus the year in E's first four characters is at
        /// most 18 (0x12), and either HC holds or J is empty. Age is by year only. Unlike SFB, the
        /// year is read with Convert.ToInt32, so a non-numeric prefix raises a FormatException
        /// instead of skipping the row.
        /// </summary>
        private bool PFB
        {
            get
            {
                foreach (DataRow row in NPY.B(N.KD).Rows)
                {
                    TaxDataRep.BZ dependant = row as TaxDataRep.BZ;
                    if (!dependant.XB() && (dependant.E.Length == 8))
                    {
                        int birthYear = Convert.ToInt32(dependant.E.Substring(0, 4));
                        if (((ZGD.B - birthYear) <= 0x12) && (dependant.HC() || (dependant.J.Length == 0)))
                        {
                            return true;
                        }
                    }
                }
                return false;
            }
        }

        /// <summary>
        /// Resets the MF cells starting at column 1, so column 0 is left as is. Double columns
        /// become 0.0 and string columns become empty. The one double column with the looked-up
        /// name also fails the string test, so it is left unchanged, along with columns of any
        /// other type.
        /// </summary>
        private void QFB()
        {
            int index = 1;
            while (index < PVY.B(this.FF).Columns.Count)
            {
                DataColumn column = PVY.B(this.FF).Columns[index];
                if (!column.ColumnName.Equals(BID.B(67197)) && (column.DataType == typeof(double)))
                {
                    this.MF[index] = 0.0;
                }
                else if (column.DataType == typeof(string))
                {
                    this.MF[index] = "";
                }
                index++;
            }
        }

        public override void FP(bool A)
        {
        }

        protected override void RQ()
        {
        }

        /// <summary>
        /// This single-argument overload always throws, so callers must use the three-argument
        /// form.
        /// </summary>
        public override bool GP(string A)
        {
            throw new ApplicationException(BID.B(1054024));
        }

        /// <summary>
        /// Builds the OH name list once, on the first call when OH is null. Four specific names
        /// then run FQ, JQ, LQ or KQ, but only when B equals the given key. Those four names are
        /// also in OH, so they go on to QQ and return true. A name in OH, matched exactly and
        /// case-sensitively, runs QQ. Otherwise three prefixes lead to form handling plus QQ, to
        /// DCB alone, or to KBB plus QQ. Any other name returns false.
        /// </summary>
        public override bool GP(string A, string B, int C)
        {
            if (OH == null)
            {
                OH = new StringCollection();
                OH.Add(BID.B(56697));
                OH.Add(BID.B(56511));
                OH.Add(BID.B(56840));
                OH.Add(BID.B(56755));
                OH.Add(BID.B(56493));
                OH.Add(BID.B(56502));
                OH.Add(BID.B(56688));
                OH.Add(BID.B(56670));
                OH.Add(BID.B(56679));
                OH.Add(BID.B(56717));
                OH.Add(BID.B(56708));
                OH.Add(BID.B(56737));
                OH.Add(BID.B(56746));
                OH.Add(BID.B(56764));
                OH.Add(BID.B(56773));
                OH.Add(BID.B(56782));
                OH.Add(BID.B(56791));
                OH.Add(BID.B(56802));
                OH.Add(BID.B(56811));
                OH.Add(BID.B(56820));
                OH.Add(BID.B(994));
                OH.Add(BID.B(56323));
                OH.Add(BID.B(56366));
                OH.Add(BID.B(56373));
                OH.Add(BID.B(56380));
                OH.Add(BID.B(56387));
                OH.Add(BID.B(56394));
                OH.Add(BID.B(56401));
                OH.Add(BID.B(56287));
                OH.Add(BID.B(56269));
                OH.Add(BID.B(56296));
                OH.Add(BID.B(56305));
                OH.Add(BID.B(56339));
                OH.Add(BID.B(56348));
                OH.Add(BID.B(56357));
                OH.Add(BID.B(57279));
                OH.Add(BID.B(56441));
                OH.Add(BID.B(56454));
                OH.Add(BID.B(56467));
                OH.Add(BID.B(56480));
                OH.Add(BID.B(56535));
                OH.Add(BID.B(56580));
                OH.Add(BID.B(56640));
                OH.Add(BID.B(56655));
                OH.Add(BID.B(56849));
                OH.Add(BID.B(57008));
                OH.Add(BID.B(57049));
                OH.Add(BID.B(57171));
                OH.Add(BID.B(57180));
                OH.Add(BID.B(57107));
                OH.Add(BID.B(57143));
                OH.Add(BID.B(57154));
                OH.Add(BID.B(57092));
                OH.Add(BID.B(57034));
                OH.Add(BID.B(56984));
                OH.Add(BID.B(57262));
                OH.Add(BID.B(57245));
                OH.Add(BID.B(1054071));
                OH.Add(BID.B(57327));
                OH.Add(BID.B(56054));
                OH.Add(BID.B(57120));
            }
            if (A.Equals(BID.B(56323)))
            {
                if (B.Equals(BID.B(58930)))
                {
                    this.FQ();
                }
            }
            if (A.Equals(BID.B(56366)))
            {
                if (B.Equals(BID.B(58930)))
                {
                    this.JQ();
                }
            }
            if (A.Equals(BID.B(56380)))
            {
                if (B.Equals(BID.B(58930)))
                {
                    this.LQ();
                }
            }
            if (A.Equals(BID.B(56287)))
            {
                if (B.Equals(BID.B(58930)))
                {
                    this.KQ();
                }
            }
            // OH membership is checked before the prefixes, so a name both listed and matching a
            // prefix takes only the OH path.
            if (OH.Contains(A))
            {
                this.QQ();
                return true;
            }
            if (A.StartsWith(BID.B(1054086)))
            {
                // The form is looked up with C. When the lookup does not yield a WFD, QJB is
                // skipped but QQ still runs.
                WFD form = N.GF(BID.B(1429), C) as WFD;
                if (form != null)
                {
                    form.QJB();
                }
                this.QQ();
                return true;
            }
            if (A.StartsWith(BID.B(56829)))
            {
                this.DCB();
                return true;
            }
            if (A.StartsWith(BID.B(57023)))
            {
                this.KBB();
                this.QQ();
                return true;
            }
            return false;
        }

        /// <summary>
        /// Runs the nine routines in this fixed order, so each routine sees the results of those
        /// before it.
        /// </summary>
        protected override void PQ()
        {
            this.FQ();
            this.GQ();
            this.HQ();
            this.IQ();
            this.JQ();
            this.KQ();
            this.LQ();
            this.MQ();
            this.NQ();
        }

        public bool RFB
        {
            get
            {
                foreach (DataRow row in HEZ.B(this.FF).Rows)
                {
                    TaxQCDataRep.WUC entry = row as TaxQCDataRep.WUC;
                    if (entry.AB())
                    {
                        entry.F = "";
                    }
                    else
                    {
                        string first = entry.D;
                        if (first.Length <= 10)
                        {
                            entry.F = first;
                            entry.G = "";
                        }
                        else
                        {
                            int extra = first.Length - 10;
                            if (extra > 4)
                            {
                                extra = 4;
                            }
                            entry.F = first.Substring(0, 10);
                            entry.G = first.Substring(10, extra);
                        }
                    }
                    if (entry.CB())
                    {
                        entry.H = "";
                    }
                    else
                    {
                        string second = entry.E;
                        if (second.Length <= 10)
                        {
                            entry.H = second;
                            entry.I = "";
                        }
                        else
                        {
                            int extra2 = second.Length - 10;
                            if (extra2 > 4)
                            {
                                extra2 = 4;
                            }
                            entry.H = second.Substring(0, 10);
                            entry.I = second.Substring(10, extra2);
                        }
                    }
                }
                return (((this.LS(this.IF.RF) || this.LS(this.IF.SF)) || this.LS(this.IF.TF)) || this.LS(this.IF.AG));
            }
        }

        /// <summary>
        /// Recomputes four totals in separate passes. IF.RF comes from the IFZ rows for ages up to
        /// 18. IF.SF and the count XH come from the UFZ rows for ages 18 and over. IF.TF comes from
        /// the HEZ rows for ages 18 and over, skipping anyone already matched in UFZ. IF.AG comes
        /// from the OAZ rows. Each total is zeroed before its pass, so repeated runs do not
        /// accumulate.
        /// </summary>
        private void SFB()
        {
            this.IF.RF = 0.0;
            foreach (DataRow row in IFZ.B(this.FF).Rows)
            {
                TaxQCDataRep.UUC child = row as TaxQCDataRep.UUC;
                if (child.I > 4030.0)
                {
                    child.I = 4030.0;
                }
                // An age of -1 marks a birth value that is missing, not 8 characters long, or
                // non-numeric, and such rows never qualify. Age is the year difference only.
                int age = -1;
                if (!child.AB() && (child.G.Length == 8))
                {
                    int year = 0;
                    if (int.TryParse(child.G.Substring(0, 4), out year))
                    {
                        age = ZGD.B - year;
                    }
                }
                if ((!child.U() && !string.IsNullOrEmpty(child.D)) && ((!child.W() && !string.IsNullOrEmpty(child.E)) && ((age != -1) && (age <= 0x12))))
                {
                    child.L = child.J + child.K;
                    child.N = this.HT(child.L, child.M);
                    child.O = this.IT(child.N, 0.8);
                    child.P = this.HT(child.I, child.O);
                    this.IF.RF += child.P;
                }
                else
                {
                    child.L = 0.0;
                    child.N = 0.0;
                    child.O = 0.0;
                    child.P = 0.0;
                }
            }
            this.IF.SF = 0.0;
            this.IF.XH = 0;
            foreach (DataRow row in UFZ.B(this.FF).Rows)
            {
                TaxQCDataRep.VUC student = row as TaxQCDataRep.VUC;
                int studentAge = -1;
                if (!student.T() && (student.G.Length == 8))
                {
                    int studentYear = 0;
                    if (int.TryParse(student.G.Substring(0, 4), out studentYear))
                    {
                        studentAge = ZGD.B - studentYear;
                    }
                }
                if (((!student.N() && !string.IsNullOrEmpty(student.D)) && ((!student.P() && !string.IsNullOrEmpty(student.E)) && (studentAge != -1))) && (studentAge >= 0x12))
                {
                    this.IF.SF += student.I;
                    if (this.LS(student.I))
                    {
                        this.IF.XH++;
                    }
                }
            }
            this.IF.TF = 0.0;
            foreach (DataRow row in HEZ.B(this.FF).Rows)
            {
                TaxQCDataRep.WUC dependant = row as TaxQCDataRep.WUC;
                // M is set on every HEZ row, qualifying or not, to IT(2930, PW).
                dependant.M = this.IT(2930.0, PW);
                int dependantAge = -1;
                if (!dependant.OB() && (dependant.K.Length == 8))
                {
                    int dependantYear = 0;
                    if (int.TryParse(dependant.K.Substring(0, 4), out dependantYear))
                    {
                        dependantAge = ZGD.B - dependantYear;
                    }
                }
                if (((!dependant.AB() && !string.IsNullOrEmpty(dependant.D)) && ((!dependant.CB() && !string.IsNullOrEmpty(dependant.E)) && (dependantAge != -1))) && (dependantAge >= 0x12))
                {
                    // When XH is non-zero, a dependant whose D and E match a listed student has O,
                    // R, T, U and V cleared and is skipped. This keeps the same person out of both
                    // the SF and TF totals.
                    if (this.IF.XH != 0)
                    {
                        bool found = false;
                        foreach (DataRow studentRow in UFZ.B(this.FF).Rows)
                        {
                            TaxQCDataRep.VUC student = studentRow as TaxQCDataRep.VUC;
                            if ((!student.N() && !string.IsNullOrEmpty(student.D)) && (!student.P() && !string.IsNullOrEmpty(student.E)))
                            {
                                if (dependant.D.Equals(student.D) && dependant.E.Equals(student.E))
                                {
                                    dependant.O = 0.0;
                                    dependant.R = 0.0;
                                    dependant.T = 0.0;
                                    dependant.U = 0.0;
                                    dependant.V = 0.0;
                                    found = true;
                                    break;
                                }
                            }
                        }
                        if (found)
                        {
                            continue;
                        }
                    }
                    dependant.N = 0.0;
                    // Only at an age of exactly 18 does N use characters 5 and 6 of K. For
                    // example, a value of 03 gives N = 3 × 244.17 = 732.51. If those characters do
                    // not parse, N stays 0.
                    if (dependantAge == 0x12)
                    {
                        int months = 0;
                        if (int.TryParse(dependant.K.Substring(4, 2), out months))
                        {
                            dependant.N = months * 244.17;
                        }
                    }
                    dependant.O = this.HT(dependant.M, dependant.N);
                    dependant.R = dependant.P + dependant.Q;
                    dependant.T = this.HT(dependant.R, dependant.S);
                    dependant.U = this.IT(dependant.T, 0.8);
                    dependant.V = this.HT(dependant.O, dependant.U);
                    this.IF.TF += dependant.V;
                }
                else
                {
                    dependant.O = 0.0;
                    dependant.R = 0.0;
                    dependant.T = 0.0;
                    dependant.U = 0.0;
                    dependant.V = 0.0;
                }
            }
            this.IF.AG = 0.0;
            foreach (DataRow row in OAZ.B(this.FF).Rows)
            {
                TaxQCDataRep.XUC other = row as TaxQCDataRep.XUC;
                // OAZ rows need only the two false flags and non-empty D and E. No age test
                // applies.
                if (!other.N() && (!string.IsNullOrEmpty(other.D) && (!other.P() && !string.IsNullOrEmpty(other.E))))
                {
                    this.IF.AG += other.I;
                }
            }
        }

        /// <summary>
        /// Returns true when LS holds for any of PF.T, PF.BB, PF.RB, IF.LF or IF.XF.
        /// </summary>
        public bool TFB
        {
            get
            {
                if (!(((this.LS(this.PF.T) || this.LS(this.PF.BB)) || this.LS(this.PF.RB)) || this.LS(this.IF.LF)))
                {
                    return this.LS(this.IF.XF);
                }
                return true;
            }
        }
    }
}
