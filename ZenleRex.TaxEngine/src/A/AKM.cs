/*
 * Supplies fixed amounts and rates to the RGM base class through overridden properties, and fills
 * the P428 row with a banded tax calculation. LKZ routes a key either to OAZ or to SAZ. OAZ builds
 * the band table, credit amounts and totals, then calls CalculateTaxAfterCredits, which runs the
 * NLT1272 and NLT1297 steps in a fixed order. SAZ totals the NL479Att rows into the P479NL row and
 * publishes the result in VZ.OZ. Values pass between steps through base members such as JZ, QZ, E
 * and LZ, so each step reads what an earlier one wrote.
 */
namespace A
{
    using ZenleRex.TaxEngine;
    using static ZenleRex.TaxEngine.TaxDataRep;
    using System;
    using System.Data;

    /// <summary>
    /// The band rates 0.087 to 0.218 appear both as fractions in OAZ and as percents in QZZ, so a
    /// rate change has to be made in both places.
    /// </summary>
    public class AKM : RGM
    {
        /// <summary>
        /// basicPersonalAmount and personalAmount both hold 9803. OAZ scales the first by the XDZ
        /// factor into sna.CK, and ZMZ returns the second unscaled.
        /// </summary>
        private double basicPersonalAmount = 9803d;
        /// <summary>
        /// spouseBaseAmount is read only through RAZ. spouseMaximum is scaled by the XDZ factor in
        /// OAZ and caps sna.AA.
        /// </summary>
        private double spouseBaseAmount = 8813d;
        private double spouseMaximum = 8011d;
        /// <summary>
        /// dependantBaseAmount becomes sna.EK in OAZ. dependantMaximum caps sna.KA before any
        /// scaling by the factor.
        /// </summary>
        private double dependantBaseAmount = 8813d;
        private double dependantMaximum = 8011d;
        /// <summary>
        /// ageAmount feeds both HAZ and SS.V in the constructor, so one edit changes both.
        /// </summary>
        private double ageAmount = 6258d;
        private double ageIncomeThreshold = 34293d;
        private double personalAmount = 9803d;
        /// <summary>
        /// incomeThreshold is read only through KMZ.
        /// </summary>
        private double incomeThreshold = 18327d;

        /// <summary>
        /// GH is computed as UH + FH = 6615 + 3113 = 9728, the same figure stored directly in
        /// QZ.VK. The two stay equal only while these constants agree.
        /// </summary>
        public AKM(GLM V, int Z) : base(V, Z)
        {
            base.VZ.OZ = 0;
            base.CS.V = 1150d;
            base.CS.Z = 500d;
            base.CS.K = 0;
            base.CS.A = 0.75;
            base.CS.M = 0;
            base.CS.U = 100d;
            base.CS.Q = 0.5;
            base.CS.L = 75d;
            base.CS.N = 550d;
            base.CS.B = 0.3333;
            base.CS.W = 300d;
            // 0.15 is the same rate SAZ applies to qna.K.
            base.QZ.L = 0.15;
            base.ES = 3113d;
            base.RS = 3113d;
            base.QZ.OZ = 6615d;
            base.QZ.PZ = 3113d;
            base.QZ.CZ = 2646d;
            base.QZ.VK = 9728d;
            base.UH = 6615d;
            base.FH = 3113d;
            base.XH = 2646d;
            base.GH = base.UH + base.FH;
            // QZ.HK (2135) later caps sna.SM in OAZ, and SS.Z (1000) caps sna.QM.
            base.QZ.HK = 2135d;
            base.QZ.EK = 100000000d;
            base.SS.V = this.ageAmount;
            base.SS.Z = 1000d;
            base.HS.V = 60d;
            base.HS.Z = 200d;
            base.HS.K = 5000d;
            base.VZ.OZ = 0;
            base.ZH = 656d;
            base.KH = 328d;
            base.AH = 328d;
            base.MH = 164d;
        }

        /// <summary>
        /// Clears text and amount fields of JZ and LZ and zeroes WKZ, then zeroes the PS2 row at
        /// index C. ZDZ runs only when that row is a BJA.
        /// </summary>
        public override void BKZ()
        {
            base.JZ.YA = "";
            base.JZ.GA = "";
            base.JZ.QA = "";
            base.JZ.NA = "";
            base.JZ.YF = A.YNM.K(0x71852);
            base.JZ.PU = 0;
            base.JZ.SU = 0;
            base.JZ.ZX = 0;
            base.JZ.AX = 0;
            base.JZ.FX = 0;
            base.JZ.LX = 0;
            base.JZ.EX = 0;
            base.LZ.OA = 0;
            base.LZ.C = "";
            base.LZ.S = "";
            base.LZ.E = "";
            base.LZ.QZ = base.LZ.JZ = 0;
            // Assigning WKZ goes through its setter, so this zeroes base.JZ.YM.
            this.WKZ = 0;
            // The as-cast yields null for a row that is not a BJA, which skips both the zeroing
            // and ZDZ.
            ZenleRex.TaxEngine.TaxDataRep.BJA oa = base.P.DM.PS2.Rows[base.C] as ZenleRex.TaxEngine.TaxDataRep.BJA;
            if (oa != null)
            {
                oa.L = oa.B = 0;
                oa.U = 0;
                oa.M = 0;
                oa.K = oa.A = 0;
                oa.D = 0;
                oa.Q = oa.W = 0;
                this.ZDZ();
            }
        }

        protected override double PAZ =>
            ANM.U;

        protected override double HAZ =>
            this.ageAmount;

        protected override double EAZ =>
            this.ageIncomeThreshold;

        protected override double RAZ =>
            this.spouseBaseAmount;

        protected override double VMZ =>
            base.JZ.AA;

        protected override double ZMZ =>
            this.personalAmount;

        protected override double KMZ =>
            this.incomeThreshold;

        /// <summary>
        /// WKZ has no storage of its own; reads and writes go straight to base.JZ.YM.
        /// </summary>
        public override double WKZ
        {
            get =>
                base.JZ.YM;
            set
            {
                base.JZ.YM = value;
            }
        }

        /// <summary>
        /// Adds a percent rate to the base result, chosen by where JZ.K falls among the JZ
        /// thresholds, tested in the order T, VZ, XZ, DZ, CZ, ZK, XK. At or below T the rate is
        /// 8.7. Each band up to XK then gets 14.5 to 21.3, and everything else gets 21.8. These are
        /// the OAZ band rates times 100.
        /// </summary>
        protected override double QZZ(double V)
        {
            double num = base.QZZ(V);
            double num2 = 0;
            if (base.JZ.K > base.JZ.T)
            {
                // Each test repeats the lower bound already excluded by the previous test, and the
                // first matching band wins.
                if ((base.JZ.K <= base.JZ.VZ) && (base.JZ.K > base.JZ.T))
                {
                    num2 = 14.5;
                }
                else if ((base.JZ.K <= base.JZ.XZ) && (base.JZ.K > base.JZ.VZ))
                {
                    num2 = 15.8;
                }
                else if ((base.JZ.K <= base.JZ.DZ) && (base.JZ.K > base.JZ.XZ))
                {
                    num2 = 17.8;
                }
                else if ((base.JZ.K <= base.JZ.CZ) && (base.JZ.K > base.JZ.DZ))
                {
                    num2 = 19.8;
                }
                else if ((base.JZ.K <= base.JZ.ZK) && (base.JZ.K > base.JZ.CZ))
                {
                    num2 = 20.8;
                }
                else if ((base.JZ.K <= base.JZ.XK) && (base.JZ.K > base.JZ.ZK))
                {
                    num2 = 21.3;
                }
                else
                {
                    num2 = 21.8;
                }
            }
            else
            {
                num2 = 8.7;
            }
            return (num2 + num);
        }

        protected override double NZZ() =>
            base.MXK();

        protected override double PKZ() =>
            0;

        /// <summary>
        /// Returns 1 only when LLZ is false, SZ.UZ is 1 and JZ.NX is positive; otherwise the base
        /// value is used. NX becomes 494 in CalculateTaxAfterCredits only when QLZ holds.
        /// </summary>
        protected override int AVZ
        {
            get
            {
                if (!base.LLZ && (base.SZ.UZ == 1))
                {
                    if (base.JZ.NX > 0)
                    {
                        return 1;
                    }
                }
                return base.AVZ;
            }
        }

        public override string TVZ =>
            A.YNM.K(0x435);

        protected override string DVZ =>
            A.YNM.K(0x719b2);

        /// <summary>
        /// Extends the base message list with WFK's messages. With P.AA set, it adds one more when
        /// GQZ holds for the combined Q of this P479NL row and NWZ's row against 2000, the same
        /// ceiling SAZ puts on each row's M.
        /// </summary>
        protected override YZM GVZ
        {
            get
            {
                _ = base.P.DM.P428.Rows[base.C];
                YZM messages = base.GVZ;
                this.WFK(messages);
                if (base.P.AA)
                {
                    ZenleRex.TaxEngine.TaxDataRep.VJA own = base.P.DM.P479NL.Rows[base.C] as ZenleRex.TaxEngine.TaxDataRep.VJA;
                    ZenleRex.TaxEngine.TaxDataRep.VJA spouse = base.NWZ.DM.P479NL.Rows[base.C] as ZenleRex.TaxEngine.TaxDataRep.VJA;
                    if (this.GQZ(own.Q + spouse.Q, 2000d))
                    {
                        // The message text carries the combined amount.
                        messages.Add(A.BZM.N(NZM.NL_ActivityCreditTooHigh, string.Format(A.YNM.K(0x18ed), (own.Q + spouse.Q))));
                    }
                }
                return messages;
            }
        }

        /// <summary>
        /// Adds the empty-credit warning at most once. With P.AA set, AQZ must hold against 0 for
        /// both rows; otherwise it must hold for the own row alone.
        /// </summary>
        protected override YZM QVZ
        {
            get
            {
                YZM warnings = base.QVZ;
                ZenleRex.TaxEngine.TaxDataRep.VJA own = base.P.DM.P479NL.Rows[base.C] as ZenleRex.TaxEngine.TaxDataRep.VJA;
                if (base.P.AA)
                {
                    ZenleRex.TaxEngine.TaxDataRep.VJA spouse = base.NWZ.DM.P479NL.Rows[base.C] as ZenleRex.TaxEngine.TaxDataRep.VJA;
                    if (this.AQZ(own.Q, 0) && this.AQZ(spouse.Q, 0))
                    {
                        warnings.Add(A.BZM.L(NZM.NL_ActivityCreditEmptyWarning));
                    }
                }
                else if (this.AQZ(own.Q, 0))
                {
                    warnings.Add(A.BZM.L(NZM.NL_ActivityCreditEmptyWarning));
                }
                return warnings;
            }
        }

        /// <summary>
        /// 0.218 equals the top band rate used in OAZ, and BZZ's 0.087 equals the lowest.
        /// </summary>
        protected override double T1206LineCol2 =>
            0.218;

        protected override double BZZ =>
            0.087;

        /// <summary>
        /// Write-only: any value the base class assigns lands in base.JZ.YU.
        /// </summary>
        protected override double WZZ
        {
            set
            {
                base.JZ.YU = value;
            }
        }

        /// <summary>
        /// DZZ (0.063) and TZZ (0.032) are the same two rates OAZ passes to TFK.
        /// </summary>
        protected override double DZZ =>
            0.063;

        protected override double TZZ =>
            0.032;

        protected override double IZZ =>
            base.JZ.WF;

        protected override double YZZ =>
            base.JZ.CX;

        protected override double OZZ =>
            base.OZ.L;

        protected override double PZZ =>
            base.PZ.P;

        protected override double CZZ =>
            base.JZ.JM;

        protected override double SZZ =>
            base.JZ.WM;

        /// <summary>
        /// DR and SZZ both return JZ.WM.
        /// </summary>
        protected override double DR =>
            base.JZ.WM;

        /// <summary>
        /// Reads BZ.WM only when P.AA is set, and returns 0 otherwise.
        /// </summary>
        protected override double IR
        {
            get
            {
                if (base.P.AA)
                {
                    return base.BZ.WM;
                }
                return 0;
            }
        }

        protected override double QAZ =>
            base.JZ.AG;

        /// <summary>
        /// Tests the same key 0x71872 that CalculateTaxAfterCredits checks on the P428 row.
        /// </summary>
        protected override bool LVZ =>
            this.WLZ(base.JZ, A.YNM.K(0x71872));

        /// <summary>
        /// QKZ and JKZ have identical bodies: each sets JZ.YF to one of two keyed strings depending
        /// on V.
        /// </summary>
        public override void QKZ(bool V)
        {
            if (V)
            {
                base.JZ.YF = A.YNM.K(0x44e);
            }
            else
            {
                base.JZ.YF = A.YNM.K(0xe68);
            }
        }

        protected override double SKZ =>
            54.8;

        protected override double LAZ() =>
            base.BZ.HK;

        protected override double NAZ() =>
            base.BZ.JM;

        /// <summary>
        /// Above JZ.T, applies FLZ to BZ.IU with 11.49425287356322, which is 1 / 0.087, the lowest
        /// band rate. At or below JZ.T it uses RZ.JZ directly. RZ.WZ is added in both cases.
        /// </summary>
        protected override double JAZ()
        {
            double jz = base.RZ.JZ;
            if (jz > base.JZ.T)
            {
                return (this.FLZ(base.BZ.IU, 11.49425287356322) + base.RZ.WZ);
            }
            return (jz + base.RZ.WZ);
        }

        protected override double BAZ() =>
            base.BZ.CK;

        protected override double WAZ() =>
            base.BZ.IU;

        protected override double DAZ() =>
            (base.BZ.GG + this.VDZ);

        protected override double TAZ() =>
            base.BZ.IM;

        protected override double IAZ() =>
            (base.JZ.JG + this.RWZ);

        public override void JKZ(bool V)
        {
            if (V)
            {
                base.JZ.YF = A.YNM.K(0x44e);
            }
            else
            {
                base.JZ.YF = A.YNM.K(0xe68);
            }
        }

        /// <summary>
        /// Every read also sets PZ.C to JZ.IU, so reading this property changes state. Otherwise it
        /// mirrors JAZ, using KZ in place of RZ and JZ.IU in place of BZ.IU.
        /// </summary>
        protected override double YAZ
        {
            get
            {
                base.PZ.C = base.JZ.IU;
                if (base.KZ.JZ > base.JZ.T)
                {
                    return (this.FLZ(base.JZ.IU, 11.49425287356322) + base.KZ.WZ);
                }
                return (base.KZ.JZ + base.KZ.WZ);
            }
        }

        /// <summary>
        /// LMZ always runs first. Everything after it, including CalculateTaxAfterCredits, EBZ and
        /// NDZ, is skipped when the P428 row is not an SNA.
        /// </summary>
        protected override void OAZ()
        {
            this.LMZ();
            ZenleRex.TaxEngine.TaxDataRep.SNA sna = base.P.DM.P428.Rows[base.C] as ZenleRex.TaxEngine.TaxDataRep.SNA;
            if (sna != null)
            {
                this.IFK();
                // Each band base equals the previous base plus the band width times its rate. For
                // example, C = 39147 × 0.087 ≈ 3405.79, and MZ = 3405.79 + (78294 − 39147) × 0.145
                // ≈ 9082.1. Changing a threshold or rate means recomputing every later base.
                sna.T = 39147d;
                sna.C = 3405.79;
                sna.VZ = 78294d;
                sna.MZ = 9082.1;
                sna.XZ = 139780d;
                sna.LZ = 18796.89;
                sna.DZ = 195693d;
                sna.YZ = 28749.41;
                sna.CZ = 250000d;
                sna.EZ = 39502.19;
                sna.ZK = 500000d;
                sna.MK = 91502.19;
                sna.XK = 1000000d;
                sna.NK = 198002.19;
                // P.EK decides where the factor hits the dependant amount and whether it scales
                // PM. In CalculateTaxAfterCredits it also zeroes FX and blocks the QX block.
                bool isSpecialCase = base.P.EK;
                if (isSpecialCase)
                {
                    _ = this.FDZ;
                }
                // The factor scales CK and the spouse cap. Depending on P.EK, it also scales EK or
                // KA, and PM.
                float factor = this.XDZ;
                sna.CK = this.FLZ(this.basicPersonalAmount, factor);
                double amount = 0;
                sna.K = base.KZ.JZ;
                sna.HK = base.QZ.B;
                amount = base.QZ.O;
                double spouseLimit = this.FLZ(this.spouseMaximum, factor);
                // AA is QZ.O capped at the scaled spouse maximum.
                sna.AA = (amount > spouseLimit) ? spouseLimit : amount;
                // When WLZ fails for this key, FA is reset to QZ.KZ unless AQZ already holds. When
                // WLZ holds, FA is only lowered to QZ.KZ, and only with P.WM unset, so a larger FA
                // survives whenever P.WM is set.
                if (!this.WLZ(sna, A.YNM.K(0x71746)))
                {
                    if (!this.AQZ(sna.FA, base.QZ.KZ))
                    {
                        sna.FA = base.QZ.KZ;
                    }
                }
                else if (sna.FA > base.QZ.KZ)
                {
                    if (!base.P.WM)
                    {
                        sna.FA = base.QZ.KZ;
                    }
                }
                // LM follows the same pattern against QZ.IZ under its own key.
                if (!this.WLZ(sna, A.YNM.K(0x71759)))
                {
                    if (!this.AQZ(sna.LM, base.QZ.IZ))
                    {
                        sna.LM = base.QZ.IZ;
                    }
                }
                else if (sna.LM > base.QZ.IZ)
                {
                    if (!base.P.WM)
                    {
                        sna.LM = base.QZ.IZ;
                    }
                }
                // 0x12 is 18. WGZ() below 18 takes QZ.EZ; otherwise JM is QZ.OZ when E.VA is
                // positive, else 0. The result then passes through FLZ with FDZ.
                if (this.WGZ() < 0x12)
                {
                    sna.JM = base.QZ.EZ;
                }
                else if (base.E.VA > 0)
                {
                    sna.JM = base.QZ.OZ;
                }
                else
                {
                    sna.JM = 0;
                }
                sna.JM = this.FLZ(sna.JM, this.FDZ);
                // WM is refreshed from QH when SW() holds or WLZ fails on NA; otherwise the
                // existing WM is kept.
                if (sna.SW() || !this.WLZ(sna.NA))
                {
                    sna.WM = base.QH;
                }
                sna.EM = base.QZ.CK;
                sna.FM = base.E.UK;
                sna.XM = base.E.XK;
                sna.GM = base.E.QK;
                sna.QM = base.E.RK;
                // QM is capped at SS.Z, which the constructor sets to 1000.
                if (sna.QM > base.SS.Z)
                {
                    sna.QM = base.SS.Z;
                }
                sna.TM = base.E.FA;
                sna.IM = base.PZ.AZ;
                // The factor reaches PM only when P.EK is set; otherwise FLZ gets 1.
                sna.PM = this.FLZ(base.OZ.P, base.P.EK ? factor : 1);
                // Exactly one band branch runs, chosen by K against the thresholds just set. It
                // fills its own fields and copies its total into IU, leaving other bands' fields
                // untouched. For example, K = 100000 is above VZ 78294 and not above XZ 139780, so
                // the third branch sets UZ = AZ + 9082.1.
                if (sna.K <= sna.T)
                {
                    sna.M = sna.K;
                    // The lowest band measures from sna.U rather than from a threshold, and adds
                    // sna.N instead of a table base.
                    sna.Q = this.ULZ(sna.M, sna.U);
                    sna.L = this.FLZ(sna.Q, 0.087);
                    sna.B = sna.L + sna.N;
                    sna.IU = sna.B;
                }
                else if ((sna.K <= sna.VZ) && (sna.K > sna.T))
                {
                    sna.D = sna.K;
                    sna.O = this.ULZ(sna.D, sna.T);
                    sna.P = this.FLZ(sna.O, 0.145);
                    sna.S = sna.P + sna.C;
                    sna.IU = sna.S;
                }
                else if ((sna.K <= sna.XZ) && (sna.K > sna.VZ))
                {
                    sna.R = sna.K;
                    sna.KZ = this.ULZ(sna.R, sna.VZ);
                    sna.AZ = this.FLZ(sna.KZ, 0.158);
                    sna.UZ = sna.AZ + sna.MZ;
                    sna.IU = sna.UZ;
                }
                else if ((sna.K <= sna.DZ) && (sna.K > sna.XZ))
                {
                    sna.FZ = sna.K;
                    sna.GZ = this.ULZ(sna.FZ, sna.XZ);
                    sna.QZ = this.FLZ(sna.GZ, 0.178);
                    sna.JZ = sna.QZ + sna.LZ;
                    sna.IU = sna.JZ;
                }
                else if ((sna.K <= sna.CZ) && (sna.K > sna.DZ))
                {
                    sna.WZ = sna.K;
                    sna.TZ = this.ULZ(sna.WZ, sna.DZ);
                    sna.IZ = this.FLZ(sna.TZ, 0.198);
                    sna.OZ = sna.IZ + sna.YZ;
                    sna.IU = sna.OZ;
                }
                else if ((sna.K <= sna.ZK) && (sna.K > sna.CZ))
                {
                    sna.PZ = sna.K;
                    sna.SZ = this.ULZ(sna.PZ, sna.CZ);
                    sna.HZ = this.FLZ(sna.SZ, 0.208);
                    sna.RZ = sna.HZ + sna.EZ;
                    sna.IU = sna.RZ;
                }
                else if ((sna.K <= sna.XK) && (sna.K > sna.ZK))
                {
                    sna.VK = sna.K;
                    sna.KK = this.ULZ(sna.VK, sna.ZK);
                    sna.AK = this.FLZ(sna.KK, 0.213);
                    sna.UK = sna.AK + sna.MK;
                    sna.IU = sna.UK;
                }
                else
                {
                    sna.FK = sna.K;
                    sna.GK = this.ULZ(sna.FK, sna.XK);
                    sna.QK = this.FLZ(sna.GK, 0.218);
                    sna.JK = sna.QK + sna.NK;
                    sna.IU = sna.JK;
                }
                // The factor is applied once to the dependant amount either way. Normally it
                // scales EK up front; with P.EK set it scales KA after capping.
                if (!isSpecialCase)
                {
                    sna.EK = this.FLZ(this.dependantBaseAmount, factor);
                }
                else
                {
                    sna.EK = this.dependantBaseAmount;
                }
                bool savedMU;
                if (this.QLZ)
                {
                    // ZA is EK less RK, floored at 0. KA is ZA capped at dependantMaximum (8011),
                    // and zeroed when ZX is false.
                    sna.RK = base.E.CZ;
                    amount = this.ULZ(sna.EK, sna.RK);
                    amount = (amount < 0) ? 0 : amount;
                    sna.ZA = amount;
                    sna.KA = (amount > this.dependantMaximum) ? this.dependantMaximum : amount;
                    if (isSpecialCase)
                    {
                        sna.KA = this.FLZ(sna.KA, factor);
                    }
                    if (!base.ZX)
                    {
                        sna.KA = 0;
                    }
                }
                else
                {
                    // Without QLZ the dependant fields are cleared, so only AA can survive the
                    // next test.
                    sna.KA = sna.VA = sna.RK = 0;
                }
                // Only one of AA and KA is kept. AA wins, zeroing KA, only when it is strictly
                // larger and E.HZ exceeds E.PZ; in every other case AA is zeroed. For example, AA
                // 5000 against KA 3000 with HZ above PZ keeps AA, while equal amounts zero AA.
                if ((sna.AA > sna.KA) && (base.E.HZ > base.E.PZ))
                {
                    sna.KA = 0;
                }
                else
                {
                    sna.AA = 0;
                }
                // Subtracting a negative UZ.QZ raises VU by its magnitude; a zero or positive
                // UZ.QZ changes nothing.
                amount = base.S.GK;
                if (base.UZ.QZ < 0)
                {
                    amount -= base.UZ.QZ;
                }
                sna.VU = amount;
                // SM is KU capped at QZ.HK, which the constructor sets to 2135.
                sna.KU = this.FLZ(amount, 0.03);
                if (sna.KU >= base.QZ.HK)
                {
                    sna.SM = base.QZ.HK;
                }
                else
                {
                    sna.SM = sna.KU;
                }
                sna.CM = base.E.IA;
                sna.HM = this.ULZ(sna.CM, sna.SM);
                sna.RM = sna.HM + sna.EM;
                // P.MU is forced true while BFK runs, and the finally block restores the saved
                // value even if BFK throws.
                savedMU = base.P.MU;
                base.P.MU = true;
                try
                {
                    if (!this.WLZ(sna, A.YNM.K(0x7176c)) || !this.QLZ)
                    {
                        // BFK runs first with CAZ(), then with 0 when P.AA is set and MIZ is
                        // false.
                        this.BFK(sna, this.CAZ());
                        if (base.P.AA && !this.MIZ)
                        {
                            this.BFK(sna, 0);
                        }
                    }
                }
                finally
                {
                    base.P.MU = savedMU;
                }
                // XG sums CK, HK, KA, AA and FA after the AA/KA choice above. The later totals GG,
                // QG, NG, JG, BG and ZU each build on the one before, so their order matters.
                amount = sna.CK;
                amount += sna.HK;
                amount += sna.KA;
                amount += sna.AA;
                amount += sna.FA;
                sna.XG = amount;
                amount = sna.FM;
                amount += sna.XM;
                amount += sna.GM;
                amount += base.E.NK;
                amount += base.E.JK;
                amount += base.E.WK;
                amount += base.S.C;
                amount += sna.IA;
                sna.GG = amount;
                sna.QG = sna.XG + sna.GG;
                sna.NG = (sna.QG + sna.QM) + sna.LM;
                sna.JG = (sna.NG + sna.JM) + sna.WM;
                sna.BG = ((sna.JG + sna.TM) + sna.IM) + sna.AM + sna.PM;
                sna.ZU = (sna.BG + sna.RM) + this.RWZ;
                sna.MU = this.FLZ(sna.ZU, 0.087);
                sna.FU = this.FLZ(this.CGZ((DataTable)base.P.DM.UserSchedule9, base.P.DM.UserSchedule9.Line16Column), 0.087);
                sna.GU = this.FLZ(this.CGZ((DataTable)base.P.DM.UserSchedule9, base.P.DM.UserSchedule9.Line17Column), 0.218);
                sna.BU = sna.FU + sna.GU;
                sna.CU = sna.DU = sna.MU + sna.BU;
                sna.OU = sna.IU + sna.YU;
                sna.VF = A.R.L;
                // HU is written on JZ through TFK, using the DZZ and TZZ rates, just before AF
                // adds sna.HU.
                base.JZ.HU = this.TFK(0.063, 0.032, true);
                sna.ZF = this.FLZ(sna.VF, 0.58);
                sna.AF = ((sna.CU + sna.HU) + sna.RU) + sna.ZF;
                sna.MF = this.ULZ(sna.OU, sna.AF);
                if (this.EGZ(this.CGZ((DataTable)base.P.DM.T691, base.P.DM.T691.L95Column)))
                {
                    sna.FF = this.CGZ((DataTable)base.P.DM.T691, base.P.DM.T691.L117Column);
                }
                else
                {
                    sna.FF = 0;
                }
                sna.UF = this.FLZ(sna.FF, 0.58);
                sna.GF = sna.MF + sna.UF;
                // YIZ receives GF before WF is read and before CalculateTaxAfterCredits subtracts
                // WF.
                this.YIZ(sna.GF);
                sna.WF = this.CGZ((DataTable)base.P.DM.T2209, base.P.DM.T2209.LP5Column);
                this.CalculateTaxAfterCredits(sna);
                this.EBZ();
                // RX runs after EBZ and uses the GX and PX that CalculateTaxAfterCredits set.
                sna.RX = this.ULZ(sna.GX, sna.PX);
                this.NDZ();
            }
        }

        /// <summary>
        /// Reduces GF in a fixed chain, leaving CX: WF, then QZ.VA, then AX, then VX, then LX + EX,
        /// then FX, then PX. Each ULZ result feeds the next step, so the two Apply calls must stay
        /// where they are.
        /// </summary>
        private void CalculateTaxAfterCredits(ZenleRex.TaxEngine.TaxDataRep.SNA V)
        {
            V.DF = this.ULZ(V.GF, V.WF);
            V.PF = base.QZ.VA;
            V.SF = this.ULZ(V.DF, V.PF);
            // ApplyForm1272Credit caps against JZ.SF and writes JZ.AX, and the next line reads
            // V.AX.
            this.ApplyForm1272Credit();
            V.UX = this.ULZ(V.SF, V.AX);
            this.ApplyForm1297Credit();
            V.GX = this.ULZ(V.UX, V.VX);
            // LX is capped at 75000 before joining EX in VG.
            if (V.LX > 75000d)
            {
                V.LX = 75000d;
            }
            V.VG = V.LX + V.EX;
            V.YX = this.ULZ(V.GX, V.VG);
            if (base.P.AA)
            {
                V.FX = base.NWZ.AF(base.NWZ.DM.P428, CWZ.P428.Line76Column);
            }
            if (base.P.EK)
            {
                V.FX = 0;
            }
            if (!base.LLZ && (this.EGZ(V.FX) && !this.WLZ(base.SZ, A.YNM.K(0x2434))))
            {
                V.FX = 0;
            }
            V.XX = this.ULZ(V.YX, V.FX);
            // These LZ assignments form a chain ending in LZ.T = LZ.D + LZ.Q, and each step reads
            // only values set above it. LZ.T becomes WX below.
            base.LZ.L = this.ULZ(base.DWZ, base.SZ.IK);
            base.LZ.N = base.AZ.VK + base.AZ.KK;
            base.LZ.B = base.LZ.L + base.LZ.N;
            base.LZ.W = base.AZ.RZ + base.AZ.ZK;
            base.LZ.D = this.ULZ(base.LZ.B, base.LZ.W);
            base.LZ.K = this.ULZ(base.S.NK, base.UTZ + base.LZ.BF);
            base.LZ.A = base.S.P + base.S.EZ;
            base.LZ.M = base.LZ.K + base.LZ.A;
            base.LZ.U = base.UZ.P + base.UZ.FZ;
            base.LZ.Q = this.ULZ(base.LZ.M, base.LZ.U);
            base.LZ.T = base.LZ.D + base.LZ.Q;
            // The block runs only with P.EK unset, and then only when QLZ is false or both ZQZ(FX)
            // and the 0x71872 key test hold. Otherwise every field in it, including PX, is zeroed.
            if ((!this.QLZ || (this.ZQZ(V.FX) && this.WLZ(V, A.YNM.K(0x71872)))) && !base.P.EK)
            {
                V.QX = 886d;
                if (this.QLZ)
                {
                    V.NX = 494d;
                }
                else
                {
                    V.NX = 0;
                }
                if (this.EGZ(V.AA))
                {
                    V.JX = 494d;
                }
                else
                {
                    V.JX = 0;
                }
                // 1380 equals 886 + 494. With both NX and JX at 494, the sum 1874 is cut to 1380.
                V.BX = (V.QX + V.NX) + V.JX;
                if (V.BX > 1380d)
                {
                    V.BX = 1380d;
                }
                V.WX = base.LZ.T;
                // The higher DX of 35842 applies when EGZ holds for NX or JX; otherwise DX is
                // 21196.
                if (this.EGZ(V.NX) || this.EGZ(V.JX))
                {
                    V.DX = 35842d;
                }
                else
                {
                    V.DX = 21196d;
                }
                // IX applies 0.16 to the ULZ of WX and DX, and PX is BX reduced by IX. For
                // example, with QLZ false and AA zero, BX is 886 and DX is 21196.
                V.TX = this.ULZ(V.WX, V.DX);
                V.IX = this.FLZ(V.TX, 0.16);
                V.PX = this.ULZ(V.BX, V.IX);
            }
            else
            {
                V.IX = V.PX = 0;
                V.TX = V.DX = V.WX = V.BX = V.JX = V.NX = V.QX = 0;
            }
            V.CX = this.ULZ(V.XX, V.PX);
        }

        /// <summary>
        /// Caps the NLT1272 amounts and publishes the result in JZ.AX, so it depends on JZ.SF
        /// holding the current figure.
        /// </summary>
        private void ApplyForm1272Credit()
        {
            ZenleRex.TaxEngine.TaxDataRep.LNA lna = base.P.DM.NLT1272.Rows[base.C] as ZenleRex.TaxEngine.TaxDataRep.LNA;
            if (lna != null)
            {
                // With WGZ() below 18, a positive K is cleared. When P.PM matches the keyed
                // string, an AgeLess18 message is raised through BX before the clear.
                if (this.WGZ() < 0x12)
                {
                    if (lna.K > 0)
                    {
                        if (base.P.PM.Equals(A.YNM.K(0x451d)))
                        {
                            base.P.BX(A.LZM.K, NZM.AgeLess18, A.YNM.K(0x253), A.YNM.K(0x719cd));
                        }
                        lna.K = 0;
                    }
                }
                // M = K + A is capped at 50000 in U, and L is U capped at JZ.SF. For example, K
                // 30000 and A 25000 give M 55000 and U 50000; with SF 12000, L and AX become
                // 12000.
                lna.M = lna.K + lna.A;
                lna.U = lna.M;
                if (lna.U > 50000d)
                {
                    lna.U = 50000d;
                }
                lna.Q = base.JZ.SF;
                lna.L = lna.U;
                if (lna.L > lna.Q)
                {
                    lna.L = lna.Q;
                }
                base.JZ.AX = lna.L;
                lna.N = lna.M;
                lna.B = lna.L;
                // W is M reduced by the capped L, and C is W reduced by D + T + O.
                lna.W = this.ULZ(lna.N, lna.B);
                lna.P = (lna.D + lna.T) + lna.O;
                lna.C = this.ULZ(lna.W, lna.P);
            }
        }

        /// <summary>
        /// Repeats ApplyForm1272Credit's steps without the WGZ check, capping against JZ.UX and
        /// writing JZ.VX.
        /// </summary>
        private void ApplyForm1297Credit()
        {
            ZenleRex.TaxEngine.TaxDataRep.NNA nna = base.P.DM.NLT1297.Rows[base.C] as ZenleRex.TaxEngine.TaxDataRep.NNA;
            if (nna != null)
            {
                nna.M = nna.K + nna.A;
                nna.U = nna.M;
                if (nna.U > 50000d)
                {
                    nna.U = 50000d;
                }
                nna.Q = base.JZ.UX;
                nna.L = nna.U;
                if (nna.L > nna.Q)
                {
                    nna.L = nna.Q;
                }
                base.JZ.VX = nna.L;
                nna.N = nna.M;
                nna.B = nna.L;
                nna.W = this.ULZ(nna.N, nna.B);
                nna.P = (nna.D + nna.T) + nna.O;
                nna.C = this.ULZ(nna.W, nna.P);
            }
        }

        /// <summary>
        /// Sums L over every NL479Att row into K; with no rows, K is 0. M is K less A, capped at
        /// 2000, Q is M less U, and L applies 0.087 to Q. B adds the NLT1129 total, and the result
        /// goes to VZ.OZ.
        /// </summary>
        protected override void SAZ()
        {
            ZenleRex.TaxEngine.TaxDataRep.QNA qna = base.P.DM.NLT1129.Rows[base.C] as ZenleRex.TaxEngine.TaxDataRep.QNA;
            ZenleRex.TaxEngine.TaxDataRep.VJA vja = base.P.DM.P479NL.Rows[base.C] as ZenleRex.TaxEngine.TaxDataRep.VJA;
            double num = 0;
            foreach (ZenleRex.TaxEngine.TaxDataRep.GNA current in base.P.DM.NL479Att.Rows)
            {
                num += current.L;
            }
            vja.K = num;
            vja.M = this.ULZ(vja.K, vja.A);
            // This 2000 cap matches the combined test in GVZ.
            if (vja.M > 2000d)
            {
                vja.M = 2000d;
            }
            vja.Q = this.ULZ(vja.M, vja.U);
            vja.L = this.FLZ(vja.Q, 0.087);
            // 0.15 equals QZ.L from the constructor. The NLT1129 total is that amount plus M + U.
            qna.A = this.FLZ(qna.K, 0.15);
            qna.Q = qna.M + qna.U;
            qna.L = qna.A + qna.Q;
            vja.N = qna.L;
            vja.B = vja.L + vja.N;
            base.VZ.OZ = vja.B;
        }

        /// <summary>
        /// Two keys run OAZ and three run SAZ, each returning true. Any other key goes to the base
        /// class, whose answer is returned.
        /// </summary>
        public override bool LKZ(string V)
        {
            if ((V == A.YNM.K(0x451d)) || (V == A.YNM.K(0x8127)))
            {
                this.OAZ();
                return true;
            }
            if ((V == A.YNM.K(0x8118)) || (V == A.YNM.K(0x81e9)) || (V == A.YNM.K(0x8107)))
            {
                this.SAZ();
                return true;
            }
            return base.LKZ(V);
        }
    }
}
