/*
 * Computes one return's amounts for a four-band income tax with rates of 4, 7, 9 and 11.5 percent,
 * as a subclass of RGM that plugs in this tax's constants and row formulas. The constructor seeds
 * shared limits on QZ, SS and HS. OAZ fills the SNA row from P428: credits, bracket tax,
 * reductions and net tax. SAZ fills the ENA row from P479 and writes its total to VZ.OZ.
 * Overridden properties let the base read back fields of JZ, BZ, OZ and PZ. BKZ zeroes the BJA row
 * and its mirrored fields, and LKZ toggles a P479 flag when CapitalDependants is cleared.
 */
using ZenleRex.TaxEngine;
using ZenleRex.TaxEngine.Structures;
using static ZenleRex.TaxEngine.TaxDataRep;
using System;

namespace A
{
    /// <summary>
    /// Overrides hooks of RGM. Most hooks return a constant or read one field of JZ, BZ, OZ, PZ, KZ
    /// or RZ, and the heavy work sits in OAZ and SAZ.
    /// </summary>
    public class UKM : RGM
    {
        /// <summary>
        /// OAZ passes this, together with XDZ, to FLZ to get sNA.CK.
        /// </summary>
        private static double BasicPersonalAmount = 16862.0;

        /// <summary>
        /// OAZ turns this into sNA.EK, passed through FLZ with XDZ only when P.EK is false.
        /// </summary>
        private static double SpouseAmount = 16862.0;

        /// <summary>
        /// Exposed through HAZ, and also copied into SS.V by the constructor.
        /// </summary>
        private static double AgeAmount = 10764.0;

        /// <summary>
        /// Exposed to the base through EAZ.
        /// </summary>
        private static double AgeAmountThreshold = 39826.0;

        /// <summary>
        /// Exposed to the base through RAZ.
        /// </summary>
        private static double EligibleDependantAmount = 16862.0;

        /// <summary>
        /// Exposed to the base through ZMZ and paired with OtherThreshold through KMZ.
        /// </summary>
        private static double OtherAmount = 12515.0;

        private static double OtherThreshold = 22844.0;

        /// <summary>
        /// OAZ uses this as sNA.WF only when the IIILine45Col1 check passes and P.EK is false. In
        /// every other case WF is 0.
        /// </summary>
        private static double Line45Amount = 632.0;

        /// <summary>
        /// Runs after the base constructor, so these assignments replace any values that RGM set.
        /// Several values go in pairs, such as QZ.OZ and UH at 14352, or QZ.PZ and FH at 5174.
        /// </summary>
        public UKM(GLM V, int Z) : base(V, Z)
        {
            this.QZ.L = 0.15;
            this.ES = 5174.0;
            this.RS = 5174.0;
            this.QZ.OZ = 14352.0;
            this.QZ.PZ = 5174.0;
            this.QZ.CZ = 3030.0;
            this.QZ.VK = 19526.0;
            this.UH = 14352.0;
            this.FH = 5174.0;
            this.XH = 3030.0;
            this.GH = 19526.0;
            // OAZ caps sNA.SM at this value.
            this.QZ.HK = 2479.0;
            this.QZ.EK = 100000000.0;
            this.SS.V = UKM.AgeAmount;
            // OAZ caps sNA.QM at this value.
            this.SS.Z = 2000.0;
            // OMZ multiplies V.M by HS.V (120) and V.N by HS.Z (400).
            this.HS.V = 120.0;
            this.HS.Z = 400.0;
            this.HS.K = 5000.0;
            this.NH.K = "";
        }

        /// <summary>
        /// Clears the JZ and LZ fields to empty or zero first. The BJA row at index C is reset only
        /// if it exists and is a BJA.
        /// </summary>
        public override void BKZ()
        {
            this.JZ.YA = "";
            this.JZ.GA = "";
            this.JZ.QA = "";
            this.JZ.NA = "";
            this.JZ.WF = 0.0;
            this.JZ.YF = "";
            this.JZ.XA = 0;
            this.LZ.BK = 0.0;
            this.LZ.OA = 0.0;
            this.LZ.C = "";
            this.LZ.S = "";
            this.LZ.E = "";
            this.LZ.EK = 0.0;
            BJA bJA = this.P.DM.PS2.Rows[base.C] as BJA;
            if (bJA != null)
            {
                // Chained assignment, so all six fields end at 0.0.
                bJA.K = (bJA.A = (bJA.M = (bJA.U = (bJA.L = (bJA.B = 0.0)))));
                bJA.Q = (bJA.W = (bJA.D = (bJA.O = 0.0)));
                // Goes through the WKZ setter, which writes JZ.YM. ZDZ runs after the zeroing, so
                // it sees the cleared values.
                this.WKZ = 0.0;
                this.ZDZ();
            }
        }

        /// <summary>
        /// Backed by JZ.YM and holds no state of its own.
        /// </summary>
        public override double WKZ
        {
            get
            {
                return this.JZ.YM;
            }
            set
            {
                this.JZ.YM = value;
            }
        }

        protected override double HAZ
        {
            get
            {
                return UKM.AgeAmount;
            }
        }

        protected override double EAZ
        {
            get
            {
                return UKM.AgeAmountThreshold;
            }
        }

        protected override double RAZ
        {
            get
            {
                return UKM.EligibleDependantAmount;
            }
        }

        protected override double VMZ
        {
            get
            {
                return this.JZ.AA;
            }
        }

        protected override double ZMZ
        {
            get
            {
                return UKM.OtherAmount;
            }
        }

        protected override double KMZ
        {
            get
            {
                return UKM.OtherThreshold;
            }
        }

        /// <summary>
        /// Adds a band value to the base result. JZ.K chooses the band, with upper bounds inclusive
        /// at JZ.T, JZ.VZ and JZ.XZ. Example: K equal to T adds 4, and K just above T adds 7.
        /// Anything above XZ adds 11.5.
        /// </summary>
        protected override double QZZ(double V)
        {
            double num = base.QZZ(V);
            double result;
            if (this.JZ.K <= this.JZ.T)
            {
                result = 4.0;
            }
            else if (this.JZ.K <= this.JZ.VZ && this.JZ.K > this.JZ.T)
            {
                result = 7.0;
            }
            else if (this.JZ.K <= this.JZ.XZ && this.JZ.K > this.JZ.VZ)
            {
                result = 9.0;
            }
            else
            {
                result = 11.5;
            }
            return result + num;
        }

        public override string TVZ
        {
            get
            {
                return "T1206 Line 96/T213 Line 248/T1301 Line 351";
            }
        }

        protected override string DVZ
        {
            get
            {
                return "T1201MB19900-BC161 Line 93 Column 3";
            }
        }

        /// <summary>
        /// Equals the top band rate that OAZ applies above sNA.XZ.
        /// </summary>
        protected override double T1206LineCol2
        {
            get
            {
                return 0.115;
            }
        }

        protected override double BZZ
        {
            get
            {
                return 0.04;
            }
        }

        /// <summary>
        /// Only has a setter, so values the base assigns are stored in JZ.YU and never read back
        /// here.
        /// </summary>
        protected override double WZZ
        {
            set
            {
                this.JZ.YU = value;
            }
        }

        /// <summary>
        /// The same two rates that OAZ passes to TFK to get sNA.HU.
        /// </summary>
        protected override double DZZ
        {
            get
            {
                return 0.0551;
            }
        }

        protected override double TZZ
        {
            get
            {
                return 0.0261;
            }
        }

        protected override double IZZ
        {
            get
            {
                return this.JZ.QF;
            }
        }

        protected override double YZZ
        {
            get
            {
                return this.JZ.DF;
            }
        }

        protected override double OZZ
        {
            get
            {
                return this.OZ.L;
            }
        }

        protected override double PZZ
        {
            get
            {
                return this.PZ.P;
            }
        }

        protected override double CZZ
        {
            get
            {
                return this.JZ.JM;
            }
        }

        protected override double SZZ
        {
            get
            {
                return this.JZ.WM;
            }
        }

        protected override double DR
        {
            get
            {
                return this.JZ.WM;
            }
        }

        /// <summary>
        /// Returns BZ.WM only when P.AA is set. Otherwise the base gets 0.
        /// </summary>
        protected override double IR
        {
            get
            {
                double result;
                if (this.P.AA)
                {
                    result = this.BZ.WM;
                }
                else
                {
                    result = 0.0;
                }
                return result;
            }
        }

        protected override double QAZ
        {
            get
            {
                return this.JZ.AG;
            }
        }

        protected override double SKZ
        {
            get
            {
                return 44.5;
            }
        }

        /// <summary>
        /// Empty override, so a call has no effect for this class.
        /// </summary>
        public override void QKZ(bool V)
        {
        }

        /// <summary>
        /// Starts from the base list. It adds ERROR_NU_5823_5900 only when both the T2202MAStudent
        /// line and JZ.NM pass EGZ.
        /// </summary>
        protected override YZM GVZ
        {
            get
            {
                YZM gVZ = base.GVZ;
                if (this.EGZ(this.CGZ("T2202MAStudent", "T2202MA19900-BC161 Line 1.5")) && this.EGZ(this.JZ.NM))
                {
                    gVZ.Add(BZM.L(NZM.ERROR_NU_5823_5900));
                }
                return gVZ;
            }
        }

        /// <summary>
        /// Builds a new list instead of extending the base one. It adds the YoungChildrenAmount
        /// entry when VXK is set and JZ.XA, the dependant count that OAZ also works with, is zero.
        /// </summary>
        protected override YZM QVZ
        {
            get
            {
                YZM yZM = new YZM();
                if (this.VXK)
                {
                    if (this.JZ.XA == 0)
                    {
                        yZM.Add(BZM.B(NZM.YoungChildrenAmount, "3135", "T1201MB19900-BC161  Line 98 Column 2"));
                    }
                }
                return yZM;
            }
        }

        protected override double LAZ()
        {
            return this.BZ.HK;
        }

        protected override double NAZ()
        {
            return this.BZ.JM;
        }

        /// <summary>
        /// Returns RZ.JZ as it stands when it is at most JZ.T. Above that it returns FLZ of BZ.IU
        /// with 25.0, so the second source comes from BZ and not RZ.
        /// </summary>
        protected override double JAZ()
        {
            double jZ = this.RZ.JZ;
            double result;
            if (jZ <= this.JZ.T)
            {
                result = jZ;
            }
            else
            {
                result = this.FLZ(this.BZ.IU, 25.0);
            }
            return result;
        }

        protected override double BAZ()
        {
            return this.BZ.CK;
        }

        protected override double WAZ()
        {
            return this.BZ.IU;
        }

        /// <summary>
        /// Adds VDZ to BZ.GG.
        /// </summary>
        protected override double DAZ()
        {
            return this.BZ.GG + this.VDZ;
        }

        protected override double TAZ()
        {
            return this.BZ.IM;
        }

        /// <summary>
        /// Sets V.R before calling the base in both branches, so the base always sees the fresh
        /// value. It is FLZ of BZ.NM with XDZ when Z is true, and 0 otherwise.
        /// </summary>
        protected override void IMZ(BJA V, bool Z)
        {
            if (Z)
            {
                float xDZ = this.XDZ;
                V.R = this.FLZ(this.BZ.NM, (double)xDZ);
                base.IMZ(V, Z);
            }
            else
            {
                V.R = 0.0;
                base.IMZ(V, Z);
            }
        }

        protected override double YMZ
        {
            get
            {
                return this.OZ.R;
            }
            set
            {
                this.OZ.R = value;
            }
        }

        /// <summary>
        /// Always 0 for this class.
        /// </summary>
        protected override double PKZ()
        {
            return 0.0;
        }

        /// <summary>
        /// Adds RWZ, the same value that OAZ adds into sNA.ZU.
        /// </summary>
        protected override double IAZ()
        {
            return this.JZ.JG + this.RWZ;
        }

        /// <summary>
        /// Empty override, so a call has no effect for this class.
        /// </summary>
        public override void JKZ(bool V)
        {
        }

        /// <summary>
        /// Same threshold split as JAZ but over KZ, and KZ.WZ is added in both branches. It
        /// compares KZ.JZ with JZ.T.
        /// </summary>
        protected override double YAZ
        {
            get
            {
                double result;
                if (this.KZ.JZ > this.JZ.T)
                {
                    result = this.FLZ(this.JZ.IU, 25.0) + this.KZ.WZ;
                }
                else
                {
                    result = this.KZ.JZ + this.KZ.WZ;
                }
                return result;
            }
        }

        /// <summary>
        /// Two pairs of products and their sums. With M = 2, U = 240 and Q = 40, so L = 280. With N
        /// = 1, B = 400 and W = 65, so D = 465.
        /// </summary>
        protected override void OMZ(QJA V)
        {
            V.U = V.M * this.HS.V;
            V.Q = V.M * 20.0;
            V.L = V.U + V.Q;
            V.B = V.N * this.HS.Z;
            V.W = V.N * 65.0;
            V.D = V.B + V.W;
        }

        /// <summary>
        /// Works only when row C of P479 exists as an ENA. Its last step writes the total VA to
        /// VZ.OZ.
        /// </summary>
        protected override void SAZ()
        {
            ENA eNA = this.P.DM.P479.Rows[base.C] as ENA;
            if (eNA != null)
            {
                eNA.GZ = this.S.GK;
                // A negative UZ.QZ is subtracted, which raises GZ by its size. A positive value
                // leaves GZ as S.GK.
                if (this.UZ.QZ < 0.0)
                {
                    eNA.GZ -= this.UZ.QZ;
                }
                eNA.QZ = this.KZ.Q;
                eNA.LZ = this.ULZ(eNA.GZ, eNA.QZ);
                if (!this.P.EK)

                {
                    eNA.JZ = this.KZ.FZ + this.CGZ(this.CWZ.UserT1Line115, this.CWZ.UserT1Line115.Line05Column) * 0.15;

                } else

                    eNA.JZ = 0.0;
                eNA.WZ = this.ULZ(eNA.LZ, eNA.JZ);
                eNA.DZ = eNA.WZ;
                eNA.IZ = this.FLZ(eNA.DZ, 0.02);
                // IZ is capped at 1500.
                if (eNA.IZ > 1500.0)
                {
                    eNA.IZ = 1500.0;
                }
                eNA.OZ = 60000.0;
                // The second part is computed only when MG() is false, WLZ(P) holds and P.EK is
                // false. Otherwise YZ, SZ and VK are all zero.
                if (!eNA.MG() && this.WLZ(eNA.P) && !this.P.EK)

                {
                    eNA.YZ = eNA.WZ;
                    eNA.SZ = this.ULZ(eNA.YZ, eNA.OZ);
                    eNA.VK = this.FLZ(eNA.SZ, 0.02);
                    // VK is capped at 255.12.
                    if (eNA.VK > 255.12)
                    {
                        eNA.VK = 255.12;
                    }
                } else

                    eNA.YZ = (eNA.SZ = (eNA.VK = 0.0));
                eNA.KK = eNA.IZ + eNA.VK;
                // FK follows AG in three ranges. Up to 100 it is AG itself. Above 900 it is 500.
                // In between it is 100 plus half the part above 100. Example: AG = 500 gives 100 +
                // 200 = 300, and AG = 900 reaches exactly 500.
                if (this.JZ.AG <= 100.0)
                {
                    eNA.FK = this.JZ.AG;
                }
                else if (this.JZ.AG > 900.0)
                {
                    eNA.FK = 500.0;
                }
                else
                {
                    eNA.QA = this.JZ.AG;
                    eNA.NA = 100.0;
                    eNA.JA = eNA.QA - eNA.NA;
                    eNA.WA = eNA.JA * 0.5;
                    eNA.DA = 100.0;
                    eNA.TA = eNA.WA + eNA.DA;
                    if (eNA.TA > 500.0)
                    {
                        eNA.TA = 500.0;
                    }
                    eNA.FK = eNA.TA;
                }
                eNA.QK = eNA.KK;
                eNA.GK = this.JZ.JF;
                eNA.NK = this.ULZ(eNA.GK, eNA.QK);
                // JK is FK limited to NK.
                eNA.JK = eNA.FK;
                if (eNA.JK > eNA.NK)
                {
                    eNA.JK = eNA.NK;
                }
                eNA.VA = eNA.KK + eNA.JK;
                this.VZ.OZ = eNA.VA;
            }
        }



        /// <summary>
        /// LMZ runs before the P428 row is fetched. The row is filled only if row C exists as an
        /// SNA, and EBZ and NDZ run only in that case.
        /// </summary>
        protected override void OAZ()
        {
            this.LMZ();
            SNA sNA = this.P.DM.P428.Rows[base.C] as SNA;
            if (sNA != null)
            {
                this.IFK();
                // Band limits and cumulative base amounts. 1914.48 is 47862 × 0.04. 5264.82 adds
                // (95724 − 47862) × 0.07. 10655.91 adds (155625 − 95724) × 0.09.
                sNA.T = 47862.0;
                sNA.C = 1914.48;
                sNA.VZ = 95724.0;
                sNA.MZ = 5264.82;
                sNA.XZ = 155625.0;
                sNA.LZ = 10655.91;
                bool ek = this.P.EK;
                float xDZ = this.XDZ;
                sNA.CK = this.FLZ(UKM.BasicPersonalAmount, (double)xDZ);
                double num = 0.0;
                sNA.K = this.KZ.JZ;
                sNA.HK = this.QZ.B;
                sNA.AA = this.QZ.O;
                // If the IIMainCn check fails, FA is set to QZ.KZ unless AQZ already matches them.
                // If it passes, FA is only clamped down to QZ.KZ, and only when P.WM is false. LM
                // below follows the same rule with QZ.IZ.
                if (!this.WLZ(sNA, "IIMainCn"))
                {
                    if (!this.AQZ(sNA.FA, this.QZ.KZ))
                    {
                        sNA.FA = this.QZ.KZ;
                    }
                }
                else if (sNA.FA > this.QZ.KZ && !this.P.WM)
                {
                    sNA.FA = this.QZ.KZ;
                }
                if (!this.WLZ(sNA, "IIMainDb"))
                {
                    if (!this.AQZ(sNA.LM, this.QZ.IZ))
                    {
                        sNA.LM = this.QZ.IZ;
                    }
                }
                else if (sNA.LM > this.QZ.IZ && !this.P.WM)
                {
                    sNA.LM = this.QZ.IZ;
                }
                // JM comes from QZ.EZ when WGZ() is under 18, from QZ.OZ when E.VA is positive,
                // and is 0 otherwise. It is then passed through FLZ with FDZ.
                if (this.WGZ() < 18)
                {
                    sNA.JM = this.QZ.EZ;
                }
                else if (this.E.VA > 0.0)
                {
                    sNA.JM = this.QZ.OZ;
                }
                else
                {
                    sNA.JM = 0.0;
                }
                sNA.JM = this.FLZ(sNA.JM, this.FDZ);
                // WM is overwritten with QH only when SW() holds or NA fails WLZ. Otherwise the
                // row keeps its existing value.
                if (sNA.SW() || !this.WLZ(sNA.NA))
                {
                    sNA.WM = (double)this.QH;
                }
                sNA.FM = this.E.UK;
                sNA.XM = this.E.XK;
                sNA.GM = this.E.QK;
                sNA.QM = this.E.RK;
                if (sNA.QM > this.SS.Z)
                {
                    sNA.QM = this.SS.Z;
                }
                sNA.TM = this.E.FA;
                sNA.IM = this.PZ.AZ;
                sNA.PM = this.FLZ(this.OZ.P, ek ? ((double)xDZ) : 1.0);
                // Only one band branch runs, and it sets IU. Bounds are inclusive at the top, so K
                // = 47862 takes the 4 percent branch on M − U. Anything above 155625 takes 11.5
                // percent on the part over XZ, plus LZ.
                if (sNA.K <= sNA.T)
                {
                    sNA.M = sNA.K;
                    sNA.Q = sNA.M - sNA.U;
                    sNA.L = this.FLZ(sNA.Q, 0.04);
                    sNA.B = sNA.L + sNA.N;
                    sNA.IU = sNA.B;
                }
                else if (sNA.K <= sNA.VZ && sNA.K > sNA.T)
                {
                    sNA.D = sNA.K;
                    sNA.O = sNA.D - sNA.T;
                    sNA.P = this.FLZ(sNA.O, 0.07);
                    sNA.S = sNA.P + sNA.C;
                    sNA.IU = sNA.S;
                }
                else if (sNA.K <= sNA.XZ && sNA.K > sNA.VZ)
                {
                    sNA.R = sNA.K;
                    sNA.KZ = sNA.R - sNA.VZ;
                    sNA.AZ = this.FLZ(sNA.KZ, 0.09);
                    sNA.UZ = sNA.AZ + sNA.MZ;
                    sNA.IU = sNA.UZ;
                }
                else
                {
                    sNA.FZ = sNA.K;
                    sNA.GZ = sNA.FZ - sNA.XZ;
                    sNA.QZ = this.FLZ(sNA.GZ, 0.115);
                    sNA.JZ = sNA.QZ + sNA.LZ;
                    sNA.IU = sNA.JZ;
                }
                // FLZ with XDZ is applied at one of two points. Without P.EK it acts on EK itself.
                // With P.EK, EK stays whole and FLZ acts on the result of ULZ, in KA.
                if (!ek)
                {
                    sNA.EK = this.FLZ(UKM.SpouseAmount, (double)xDZ);
                }
                else
                {
                    sNA.EK = UKM.SpouseAmount;
                }
                if (this.QLZ)
                {
                    sNA.RK = this.E.CZ;
                    sNA.VA = (sNA.KA = this.ULZ(sNA.EK, sNA.RK));
                    if (ek)
                    {
                        sNA.KA = this.FLZ(sNA.VA, (double)xDZ);
                    }
                    // KA is dropped to 0 whenever ZX is false.
                    if (!this.ZX)
                    {
                        sNA.KA = 0.0;
                    }
                }
                else
                {
                    sNA.KA = (sNA.RK = 0.0);
                }
                // At most one of AA and KA survives. AA is cleared when it does not exceed KA or
                // when E.HZ ≤ E.PZ. Otherwise KA is cleared.
                if (sNA.AA <= sNA.KA || this.E.HZ <= this.E.PZ)
                {
                    sNA.AA = 0.0;
                }
                else
                {
                    sNA.KA = 0.0;
                }
                // Same adjusted base as SAZ: S.GK, raised by the size of a negative UZ.QZ.
                num = this.S.GK;
                if (this.UZ.QZ < 0.0)
                {
                    num -= this.UZ.QZ;
                }
                sNA.VU = num;
                sNA.KU = this.FLZ(num, 0.03);
                // SM is KU capped at QZ.HK, which the constructor sets to 2479.
                sNA.SM = ((sNA.KU < this.QZ.HK) ? sNA.KU : this.QZ.HK);
                sNA.CM = this.E.IA;
                sNA.HM = this.ULZ(sNA.CM, sNA.SM);
                sNA.EM = this.QZ.CK;
                sNA.RM = sNA.HM + sNA.EM;
                int cFK = this.CFK(false);
                // When the CapitalDependants check fails, XA is recomputed from CFK(false). With
                // P.AA set, this happens only if S.GK is below AZ.EZ, and XA is otherwise 0.
                // Either way XA is then capped at cFK.
                if (!this.WLZ(this.LZ, "CapitalDependants"))
                {
                    sNA.XA = 0;
                    if (!this.P.AA || (this.P.AA && this.S.GK < this.AZ.EZ))
                    {
                        sNA.XA = cFK;
                    }
                }
                if (sNA.XA > cFK)
                {
                    sNA.XA = cFK;
                }
                // Example: 2 dependants pass 2400 to FLZ along with XDZ.
                sNA.NM = this.FLZ((double)sNA.XA * 1200.0, (double)xDZ);
                // XG sums the credit amounts CK, HK, KA, AA, FA and NM. GG sums FM, XM, GM and
                // E.NK. The following lines build the running totals up to ZU.
                num = sNA.CK;
                num += sNA.HK;
                num += sNA.KA;
                num += sNA.AA;
                num += sNA.FA;
                num += sNA.NM;
                sNA.XG = num;
                num = sNA.FM;
                num += sNA.XM;
                num += sNA.GM;
                num += this.E.NK;
                sNA.GG = num;
                sNA.QG = sNA.XG + sNA.GG;
                sNA.NG = sNA.QG + sNA.QM + sNA.LM;
                sNA.JG = sNA.NG + sNA.JM + sNA.WM;
                sNA.BG = sNA.JG + sNA.TM + sNA.IM + sNA.AM + sNA.PM;
                sNA.ZU = sNA.BG + this.RWZ + sNA.RM;
                sNA.MU = this.FLZ(sNA.ZU, 0.04);
                sNA.FU = this.FLZ(this.CGZ(this.P.DM.UserSchedule9, this.P.DM.UserSchedule9.Line16Column), 0.04);
                sNA.GU = this.FLZ(this.CGZ(this.P.DM.UserSchedule9, this.P.DM.UserSchedule9.Line17Column), 0.115);
                sNA.BU = sNA.FU + sNA.GU;
                sNA.DU = sNA.MU + sNA.BU;
                // OU is the band tax IU plus YU. YU is not assigned in this method, so it keeps
                // whatever the row already holds.
                sNA.OU = sNA.YU + sNA.IU;
                sNA.CU = sNA.DU;
                sNA.VF = this.R.L;
                sNA.HU = this.TFK(0.0551, 0.0261, true);
                sNA.ZF = this.FLZ(sNA.VF, 0.45);
                sNA.AF = sNA.CU + sNA.HU + sNA.ZF;
                sNA.MF = this.ULZ(sNA.OU, sNA.AF);
                if (this.EGZ(this.CGZ(this.P.DM.T691, this.P.DM.T691.L95Column)))
                {
                    sNA.FF = this.CGZ(this.P.DM.T691, this.P.DM.T691.L117Column);
                }
                else
                {
                    sNA.FF = 0.0;
                }
                sNA.UF = this.FLZ(sNA.FF, 0.45);
                sNA.GF = sNA.MF + sNA.UF;
                this.YIZ(sNA.GF);
                sNA.QF = this.CGZ(this.P.DM.T2209, this.P.DM.T2209.LP5Column);
                sNA.JF = this.ULZ(sNA.GF, sNA.QF);
                if (this.WLZ(sNA, "IIILine45Col1"))
                {
                    if (!this.P.EK)
                    {
                        sNA.WF = UKM.Line45Amount;
                    }
                    else
                    {
                        sNA.WF = 0.0;
                    }
                } else

                    sNA.WF = 0.0;
                sNA.DF = this.ULZ(sNA.JF, sNA.WF);
                this.EBZ();
                this.NDZ();
            }
        }

        /// <summary>
        /// Any "Clear" or "Reset" ends in base.LKZ("Clear"), so Reset is forwarded as Clear. Other
        /// actions go to base.LKZ with V unchanged, and Z and K are used only in the
        /// CapitalDependants case.
        /// </summary>
        public override bool LKZ(string V, string Z, int K)
        {
            if (V == "Clear" || V == "Reset")
            {
                if (this.P.AA && Z.Equals("CapitalDependants"))
                {
                    // P.MU is forced to true while the P479 flag and the P428 field are written,
                    // then restored to its saved value.
                    bool mU = this.P.MU;
                    this.P.MU = true;
                    if (this.WLZ(this.LZ, "CapitalDependants"))
                    {
                        this.NWZ.BU(this.NWZ.DM.P479, this.CWZ.P479.check1Column, "No");
                        if (this.JZ.XA != 0)
                        {
                            this.JZ.XA = 0;
                        }
                        this.NWZ.BU(this.NWZ.DM.P428, this.CWZ.P428.Line14_1Column, 0);
                    }
                    else
                    {
                        this.NWZ.BU(this.NWZ.DM.P479, this.CWZ.P479.check1Column, "Yes");
                    }
                    this.P.MU = mU;
                }
                return base.LKZ("Clear");
            }
            return base.LKZ(V);
        }


    }
}
