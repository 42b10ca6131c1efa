/*
 * Computes credits, a five-band tax and a chain of reductions for one record, and writes them into
 * the worksheet and form rows at index C of several tables. OAZ drives the main pass. It sets
 * SZ.JM, calls LMZ, fills the P428WS row's spouse fields, and copies the amounts that JMZ, WMZ and
 * TMZ leave in that row into the P428 row. It then applies the band tax, totals the credits and
 * runs CalculateReductions twice around YIZ. SAZ and YMK rebuild the P479NS rows from the
 * Dependant table. LKZ routes a changed key to OAZ or SAZ, and BKZ clears the result fields before
 * ZDZ.
 */
using System;
using System.Collections;
using System.Collections.Specialized;
using System.Data;
using ZenleRex.TaxEngine;
using static ZenleRex.TaxEngine.TaxDataRep;

namespace A
{
	/// <summary>
	/// Each method works on the row at index C of whatever table it reads, so one instance handles
	/// one record's rows.
	/// </summary>
	public class MKM : RGM
	{
        /// <summary>
        /// Resets the JZ and LZ result fields, and WKZ, which writes through to JZ.YM, then zeroes
        /// the BJA row's amounts. If the PS2 row at C is not a BJA, the method returns early and
        /// ZDZ is not reached.
        /// </summary>
        public override void BKZ()
		{
			JZ.YA = string.Empty;
			JZ.GA = string.Empty;
			JZ.QA = string.Empty;
			JZ.NA = string.Empty;
			JZ.DM = 0.0;
			JZ.HF = 0.0;
			JZ.YX = 0.0;
			JZ.IX = 0.0;
			JZ.OX = 0.0;
			JZ.PX = 0.0;
			JZ.EX = 0.0;
			JZ.RX = 0.0;
			JZ.YF = string.Empty;
			LZ.BZ = 0.0;
			LZ.TZ = 0.0;
			LZ.IZ = 0.0;
			LZ.KK = 0.0;
			LZ.AK = 0.0;
			LZ.FK = 0.0;
			LZ.IK = 0.0;
			LZ.JK = 0.0;
			LZ.YK = 0.0;
			LZ.HK = 0.0;
			LZ.EK = 0.0;
			LZ.OA = 0.0;
			LZ.C = string.Empty;
			LZ.S = string.Empty;
			LZ.E = string.Empty;
			LZ.VZ = string.Empty;
			WKZ = 0.0;
			BJA bja = P.DM.PS2.Rows[C] as BJA;
			if (bja == null)
			{
				return;
			}
			bja.K = (bja.A = (bja.M = (bja.U = (bja.L = (bja.B = 0.0)))));
			bja.Q = (bja.W = (bja.D = 0.0));
			ZDZ();
		}

        /// <summary>
        /// Loads the constants into base fields. Several values are set under two names: QZ.OZ and
        /// UH are 7341, QZ.PZ and FH are 3449, QZ.CZ and XH are 2346, and QZ.VK and GH are 10790. A
        /// change to one should be mirrored in its twin. SS.V takes the static MaxAgeAmount, which
        /// is ready because static initialisers run before any instance constructor.
        /// </summary>
        public MKM(GLM V, int Z) : base(V, Z)
		{
			CS.V = 0.0;
			CS.Z = 0.0;
			CS.K = 0.0;
			CS.A = 0.0;
			CS.M = 0.0;
			CS.U = 0.0;
			CS.Q = 0.0;
			CS.L = 0.0;
			CS.N = 0.0;
			CS.B = 0.0;
			CS.W = 0.0;
			QZ.L = 0.15;
			ES = 2798.0;
			RS = 4898.0;
			QZ.OZ = 7341.0;
			QZ.PZ = 3449.0;
			QZ.CZ = 2346.0;
			QZ.VK = 10790.0;
			UH = 7341.0;
			FH = 3449.0;
			XH = 2346.0;
			GH = 10790.0;
			// 1637 here matches MaxMedicalThreshold, which caps sna.SM in OAZ.
			QZ.HK = 1637.0;
			QZ.EK = 100000000.0;
			SS.V = MaxAgeAmount;
			// SS.Z is the cap that OAZ applies to sna.QM.
			SS.Z = 1173.0;
			HS.V = 60.0;
			HS.Z = 200.0;
			HS.K = 5000.0;
			ZH = 496.0;
			KH = 248.0;
			AH = 248.0;
			MH = 124.0;
		}

        protected override double HAZ
        {
            get
            {
                return AgeAmount;
            }
        }

        protected override double EAZ
        {
            get
            {
                return AgeAmountThreshold;
            }
        }

        protected override double RAZ
        {
            get
            {
                return DependantAmountBase;
            }
        }

        protected override double VMZ
        {
            get
            {
                return JZ.AA;
            }
        }

        protected override double ZMZ
        {
            get
            {
                return SpouseClaimAmount;
            }
        }

        protected override double KMZ
        {
            get
            {
                return SpouseClaimLimit;
            }
        }

        /// <summary>
        /// A pass-through to JZ.YM, so assigning WKZ, as BKZ does, clears JZ.YM.
        /// </summary>
        public override double WKZ
        {
            get
            {
                return JZ.YM;
            }
            set
            {
                JZ.YM = value;
            }
        }

        protected override double NZZ()
        {
            return MXK();
        }

        protected override double PKZ()
        {
            return 0.0;
        }

        /// <summary>
        /// Adds a band rate to the base result, chosen by where JZ.K falls among JZ.T, JZ.VZ, JZ.XZ
        /// and JZ.DZ. The values 8.79 to 21.0 are OAZ's band rates 0.0879 to 0.21 written as
        /// percentages. Upper bounds are inclusive: JZ.K equal to JZ.VZ gets 14.95, not 16.67.
        /// </summary>
        protected override double QZZ(double V)
        {
            double num = base.QZZ(V);
            double value = 0.0;
            if (JZ.K <= JZ.T)
            {
                value = 8.79;
            }
            else if (JZ.K <= JZ.VZ && JZ.K > JZ.T)
            {
                value = 14.95;
            }
            else if (JZ.K <= JZ.XZ && JZ.K > JZ.VZ)
            {
                value = 16.67;
            }
            else if (JZ.K <= JZ.DZ && JZ.K > JZ.XZ)
            {
                value = 17.5;
            }
            else
            {
                value = 21.0;
            }
            return value + num;
        }

        public override string TVZ
        {
            get
            {
                return YNM.K(7131);
            }
        }

        protected override string DVZ
        {
            get
            {
                return YNM.K(465368);
            }
        }

        protected override double QAZ
        {
            get
            {
                return JZ.AG;
            }
        }

        /// <summary>
        /// 0.21 here and 0.0879 in BZZ match the top and bottom band rates in OAZ. DZZ and TZZ hold
        /// the same 0.0885 and 0.0299 pair that OAZ passes to TFK.
        /// </summary>
        protected override double T1206LineCol2
        {
            get
            {
                return 0.21;
            }
        }

        protected override double BZZ
        {
            get
            {
                return 0.0879;
            }
        }

        protected override double WZZ
        {
            set
            {
                JZ.YU = value;
            }
        }

        protected override double DZZ
        {
            get
            {
                return 0.0885;
            }
        }

        protected override double TZZ
        {
            get
            {
                return 0.0299;
            }
        }

        protected override double IZZ
        {
            get
            {
                return JZ.WF;
            }
        }

        protected override double YZZ
        {
            get
            {
                return JZ.CX;
            }
        }

        protected override double OZZ
        {
            get
            {
                return OZ.L;
            }
        }

        protected override double PZZ
        {
            get
            {
                return PZ.P;
            }
        }

        protected override double CZZ
        {
            get
            {
                return JZ.JM;
            }
        }

        protected override double SZZ
        {
            get
            {
                return JZ.WM;
            }
        }

        protected override double DR
        {
            get
            {
                return JZ.WM;
            }
        }

        /// <summary>
        /// Yields BZ.WM only when P.AA is set, otherwise zero.
        /// </summary>
        protected override double IR
        {
            get
            {
                if (P.AA)
                {
                    return BZ.WM;
                }
                return 0.0;
            }
        }

        protected override double SKZ
        {
            get
            {
                return 54.0;
            }
        }

        /// <summary>
        /// Appends review messages to the given collection. The second message needs JZ.RX to pass
        /// EGZ, UZ.ZK to pass ZQZ, flag2 to be false, and XQZ to hold for the UserSchedule9 value
        /// read into num. flag2 is true only when QLZ is set, AZ.MX() is false and AZ.MK equals the
        /// looked-up key. The two checks under P.AA test JZ and BZ together, and compare LZ.QZ +
        /// WZ.QZ with a value from RQZ.
        /// </summary>
        private void AddReviewMessages(StringCollection messages)
        {
            // The first message is raised when JZ.RX exceeds the UserSchedule9 Line340 value.
            if (JZ.RX > HQM.Z(CWZ.UserSchedule9, CWZ.UserSchedule9.Line340Column))
            {
                messages.Add(BZM.N(NZM.F5898F340, YNM.K(33089)));
            }
            bool flag;
            if (this.QLZ && !AZ.MX())
            {
                flag = AZ.MK.Equals(YNM.K(868));
            }
            else
            {
                flag = false;
            }
            bool flag2 = flag;
            double num = this.CGZ(P.DM.UserSchedule9, YNM.K(16055));
            if (EGZ(JZ.RX) && ZQZ(UZ.ZK) && !flag2 && XQZ(num, JZ.RX))
            {
                messages.Add(BZM.N(NZM.F5898F141, YNM.K(33089)));
            }
            if (P.AA)
            {
                if (WLZ(JZ, YNM.K(465010)) && WLZ(BZ, YNM.K(465010)))
                {
                    messages.Add(BZM.L(NZM.NSLowTax));
                }
                double num2 = RQZ(YNM.K(33270), YNM.K(465395));
                if (GQZ(LZ.QZ + WZ.QZ, num2))
                {
                    messages.Add(BZM.B(NZM.NSFitness, string.Format(YNM.K(6381), LZ.QZ + WZ.QZ), string.Format(YNM.K(6381), num2)));
                }
            }
        }

        /// <summary>
        /// Review messages are produced only when V matches one key; any other key returns an empty
        /// collection. GVZ, by contrast, always appends them to the base list.
        /// </summary>
        protected override YZM CR(string V)
        {
            YZM yzm = new YZM();
            if (V == YNM.K(465319))
            {
                AddReviewMessages(yzm);
            }
            return yzm;
        }

        protected override YZM GVZ
        {
            get
            {
                YZM yzm = base.GVZ;
                AddReviewMessages(yzm);
                return yzm;
            }
        }

        /// <summary>
        /// Builds warnings separately from AddReviewMessages. The last check fires when E.JK or
        /// E.WK passes EGZ while LZ.JK passes ZQZ. It also fires when both E values pass ZQZ while
        /// LZ.JK passes EGZ.
        /// </summary>
        protected override YZM QVZ
        {
            get
            {
                YZM yzm = new YZM();
                if (QLZ && !WLZ(SZ, YNM.K(465410)) && JZ.PF > 0.0)
                {
                    yzm.Add(BZM.N(NZM.WARNING_23, YNM.K(33089)));
                }
                // The YoungChildrenAmount message is added only when VXK holds and JZ.XA is zero.
                if (VXK)
                {
                    if (JZ.XA == 0)
                    {
                        yzm.Add(BZM.B(NZM.YoungChildrenAmount, YNM.K(33089), YNM.K(465425)));
                    }
                }
                if ((EGZ(E.JK) || EGZ(E.WK)) && ZQZ(LZ.JK) || (ZQZ(E.JK) && ZQZ(E.WK) && EGZ(LZ.JK)))
                {
                    yzm.Add(BZM.L(NZM.NS428FireFighter));
                }
                return yzm;
            }
        }

        protected override bool LVZ
        {
            get
            {
                return WLZ(JZ, YNM.K(465010));
            }
        }

        /// <summary>
        /// Writes JZ.YF only when JZ.DC() is true or YF is empty, so a non-empty YF with DC() false
        /// is kept. V chooses which of two keys is written. JKZ has the same body.
        /// </summary>
        public override void QKZ(bool V)
        {
            if (JZ.DC() || JZ.YF.Length == 0)
            {
                if (V)
                {
                    JZ.YF = YNM.K(1102);
                    return;
                }
                JZ.YF = YNM.K(3688);
            }
        }

        protected override double LAZ()
        {
            return BZ.HK;
        }

        protected override double NAZ()
        {
            return BZ.JM;
        }

        /// <summary>
        /// When RZ.JZ is above JZ.T, the result is taken from BZ.IU through FLZ with a fixed factor
        /// instead of RZ.JZ itself. In both cases RZ.WZ is added. YAZ applies the same rule to KZ.
        /// </summary>
        protected override double JAZ()
        {
            double jz = RZ.JZ;
            if (jz > JZ.T)
            {
                return FLZ(BZ.IU, 11.376564277588168) + RZ.WZ;
            }
            return jz + RZ.WZ;
        }

        protected override double BAZ()
        {
            return BZ.CK;
        }

        protected override double WAZ()
        {
            return BZ.IU;
        }

        protected override double DAZ()
        {
            return BZ.GG + NWZ.AF(NWZ.DM.RC269, YNM.K(465434));
        }

        protected override double TAZ()
        {
            return BZ.IM;
        }

        /// <summary>
        /// Sums twelve P428 columns named by a fixed prefix plus 9 through 20; the loop stops
        /// before 21. It then adds JZ.NM, the RC269 L5120 value and E.NK.
        /// </summary>
        protected override double IAZ()
        {
            double num = 0.0;
            for (int i = 9; i < 21; i++)
            {
                num += CGZ(P.DM.P428, YNM.K(9863) + Convert.ToString(i));
            }
            num += JZ.NM;
            num += HQM.Z(P.DM.RC269, P.DM.RC269.L5120Column);
            return num + E.NK;
        }

        public override void JKZ(bool V)
        {
            if (JZ.DC() || JZ.YF.Length == 0)
            {
                if (V)
                {
                    JZ.YF = YNM.K(1102);
                    return;
                }
                JZ.YF = YNM.K(3688);
            }
        }

        /// <summary>
        /// Reading this property has a side effect: it copies JZ.IU into PZ.C before returning.
        /// </summary>
        protected override double YAZ
        {
            get
            {
                PZ.C = JZ.IU;
                if (KZ.JZ > JZ.T)
                {
                    return FLZ(JZ.IU, 11.376564277588168) + KZ.WZ;
                }
                return KZ.JZ + KZ.WZ;
            }
        }

        /// <summary>
        /// Adds 500 for each Dependant row that is not JK() and whose M is 8 characters long with a
        /// leading four-digit value N where 2022 - N is 18 or less. N = 2004 gives 18 and counts; N
        /// = 2003 gives 19 and does not. Rows with an M of another length are skipped.
        /// Convert.ToInt32 throws if the first four characters are not numeric.
        /// </summary>
        private double ChildrenUnder19Amount
        {
            get
            {
                double num = 0.0;
                {
                    IEnumerator enumerator = P.DM.Dependant.Rows.GetEnumerator();
                    while (enumerator.MoveNext())
                    {
                        LQA lqa = enumerator.Current as LQA;
                        if (!lqa.JK())
                        {
                            if (lqa.M.Length == 8)
                            {
                                int num2 = Convert.ToInt32(lqa.M.Substring(0, 4));
                                if (2022 - num2 <= 18)
                                {
                                    num += 500.0;
                                }
                            }
                        }
                    }
                }
                return num;
            }
        }

        /// <summary>
        /// Fills the basic-amount fields of the P428WS row. KZ.JZ at or below
        /// BasicSupplementThreshold gives MaxBasicAmount, and at or above BasicSupplementEnd gives
        /// BasicAmount. Between them, M is KZ.JZ plus SZ.JM and Q is its excess over U via ULZ. L
        /// is Q at BasicSupplementRate, and the supplement A is passed through ULZ with L before
        /// being added to K and capped. V scales the constants only when GDZ is true, but the cap
        /// always uses V. Z is applied to W on every path.
        /// </summary>
        protected override void JMZ(double V, double Z)
        {
            HNA hna = P.DM.P428WS.Rows[C] as HNA;
            hna.K = FLZ(BasicAmount, GDZ ? V : 1.0);
            hna.A = FLZ(BasicSupplement, GDZ ? V : 1.0);
            hna.U = BasicSupplementThreshold;
            // Exactly 25000 takes the maximum branch, and exactly 75000 takes the plain
            // BasicAmount branch.
            if (KZ.JZ <= BasicSupplementThreshold)
            {
                hna.W = FLZ(MaxBasicAmount, GDZ ? V : 1.0);
            }
            else
            {
                if (KZ.JZ >= BasicSupplementEnd)
                {
                    hna.W = FLZ(BasicAmount, GDZ ? V : 1.0);
                }
                else
                {
                    hna.M = KZ.JZ + SZ.JM;
                    hna.Q = FLZ(ULZ(hna.M, hna.U), GDZ ? V : 1.0);
                    hna.L = FLZ(hna.Q, BasicSupplementRate);
                    hna.N = ULZ(hna.A, hna.L);
                    hna.B = hna.K + hna.N;
                    double num = FLZ(MaxBasicAmount, V);
                    if (hna.B > num)
                    {
                        hna.B = num;
                    }
                    hna.W = hna.B;
                }
            }
            hna.W = FLZ(hna.W, Z);
        }

        protected override void BMZ()
        {
            HNA hna = P.DM.P428WS.Rows[C] as HNA;
            // Zeroes the age fields that WMZ otherwise fills.
            hna.S = (hna.E = (hna.C = (hna.P = (hna.T = 0.0))));
        }

        /// <summary>
        /// Fills the age fields. T is KZ.JZ plus SZ.JM, P is T over the scaled threshold O via ULZ,
        /// and C is P at AgeSupplementRate. S is the supplement D after ULZ with C, then scaled by
        /// Z. E adds QZ.B to S and is capped at MaxAgeAmount scaled by V. AgeAmount 4141 plus
        /// AgeSupplement 1465 equals MaxAgeAmount 5606.
        /// </summary>
        protected override void WMZ(double V, double Z)
        {
            HNA hna = P.DM.P428WS.Rows[C] as HNA;
            hna.D = FLZ(AgeSupplement, GDZ ? V : 1.0);
            hna.O = FLZ(AgeSupplementThreshold, GDZ ? V : 1.0);
            hna.T = KZ.JZ + SZ.JM;
            hna.P = ULZ(hna.T, hna.O);
            hna.C = FLZ(hna.P, AgeSupplementRate);
            hna.S = ULZ(hna.D, hna.C);
            hna.S = FLZ(hna.S, Z);
            hna.E = QZ.B + hna.S;
            double num = FLZ(MaxAgeAmount, V);
            if (hna.E > num)
            {
                hna.E = num;
            }
        }

        protected override bool DMZ
        {
            get
            {
                return true;
            }
        }

        /// <summary>
        /// Fills the spouse fields of the P428WS row when QLZ and ZX hold, and zeroes them
        /// otherwise. VZ is E.CZ raised to at least the scaled SpouseIncomeFloor. KZ is R after ULZ
        /// with VZ, capped at MaxSpouseBaseAmount. The supplement AZ goes through ULZ twice, first
        /// with 0.06 of the income above SpouseSupplementThreshold, then with E.CZ. JZ adds both
        /// parts and is capped at MaxSpouseAmount. Any exception is caught, leaving the fields as
        /// far as they had been written.
        /// </summary>
        private void CalculateSpouseAmount(double factor, double proration)
        {
            HNA hna = P.DM.P428WS.Rows[C] as HNA;
            try
            {
                // 9329 minus the 848 floor is 8481, the same as MaxSpouseBaseAmount, and 8481 plus
                // the 3000 supplement is the 11481 maximum.
                hna.R = FLZ(SpouseAmountBase, GDZ ? factor : 1.0);
                if (this.QLZ && ZX)
                {
                    hna.VZ = E.CZ;
                    double num = FLZ(SpouseIncomeFloor, factor);
                    if (hna.VZ < num)
                    {
                        hna.VZ = num;
                    }
                    hna.KZ = ULZ(hna.R, hna.VZ);
                    num = FLZ(MaxSpouseBaseAmount, factor);
                    if (hna.KZ > num)
                    {
                        hna.KZ = num;
                    }
                    hna.AZ = FLZ(SpouseSupplement, GDZ ? factor : 1.0);
                    hna.UZ = FLZ(SpouseSupplementThreshold, GDZ ? factor : 1.0);
                    hna.MZ = KZ.JZ + SZ.JM;
                    hna.FZ = ULZ(hna.MZ, SpouseSupplementThreshold);
                    hna.XZ = FLZ(hna.FZ, 0.06);
                    hna.GZ = ULZ(hna.AZ, hna.XZ);
                    hna.QZ = E.CZ;
                    hna.LZ = ULZ(hna.GZ, hna.QZ);
                    hna.JZ = hna.KZ + hna.LZ;
                    num = FLZ(MaxSpouseAmount, factor);
                    if (hna.JZ > num)
                    {
                        hna.JZ = num;
                    }
                }
                else
                {
                    hna.VZ = (hna.KZ = (hna.MZ = (hna.FZ = (hna.XZ = (hna.GZ = (hna.QZ = (hna.LZ = (hna.JZ = 0.0))))))));
                }
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Fills the dependant fields from the FS5 row, but only when that row is not ZA(), its S
        /// is non-empty, VAZ holds and FE.NYZ accepts S. WZ and DZ are cleared first, so they stay
        /// zero on the other path or if an exception is caught. The steps mirror
        /// CalculateSpouseAmount, with DependantIncomeFloor and the Dependant constants. Here EZ is
        /// also scaled by Z.
        /// </summary>
        protected override void TMZ(double V, double Z)
        {
            HNA hna = P.DM.P428WS.Rows[C] as HNA;
            RQA rqa = P.DM.FS5.Rows[C] as RQA;
            hna.WZ = (hna.DZ = 0.0);
            try
            {
                hna.BZ = FLZ(RAZ, GDZ ? V : 1.0);
                if (!rqa.ZA() && rqa.S.Length != 0 && VAZ && FE.NYZ(P, rqa.S))
                {
                    hna.WZ = rqa.WZ;
                    double num = FLZ(DependantIncomeFloor, V);
                    if (hna.WZ < num)
                    {
                        hna.WZ = num;
                    }
                    hna.DZ = ULZ(hna.BZ, hna.WZ);
                    num = FLZ(MaxDependantBaseAmount, V);
                    if (hna.DZ > num)
                    {
                        hna.DZ = num;
                    }
                    hna.TZ = FLZ(DependantSupplement, GDZ ? V : 1.0);
                    hna.YZ = FLZ(DependantSupplementThreshold, GDZ ? V : 1.0);
                    hna.IZ = KZ.JZ + SZ.JM;
                    hna.OZ = ULZ(hna.IZ, DependantSupplementThreshold);
                    hna.PZ = FLZ(hna.OZ, 0.06);
                    hna.CZ = ULZ(hna.TZ, hna.PZ);
                    // HZ counts rqa.WZ as zero whenever AQZ(rqa.WZ, 1.0) holds.
                    hna.HZ = (AQZ(rqa.WZ, 1.0) ? 0.0 : rqa.WZ);
                    hna.SZ = ULZ(hna.CZ, hna.HZ);
                    hna.EZ = hna.DZ + hna.SZ;
                    num = FLZ(MaxDependantAmount, V);
                    if (hna.EZ > num)
                    {
                        hna.EZ = num;
                    }
                    hna.EZ = FLZ(hna.EZ, Z);
                }
                else
                {
                    hna.SZ = (hna.HZ = (hna.CZ = (hna.PZ = (hna.OZ = (hna.IZ = (hna.EZ = 0.0))))));
                }
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Main pass for the P428 row, and the order of steps matters. SZ.JM is set before LMZ and
        /// before CalculateSpouseAmount, which reads KZ.JZ + SZ.JM. hna.W, hna.E, hna.JZ and hna.EZ
        /// must already hold results when they are copied into CK, HK, KA and AA. When P.EK is
        /// false, num stays 1.0 and SZ.JM is zero.
        /// </summary>
        protected override void OAZ()
        {
            bool ek = P.EK;
            double num = 1.0;
            float xdz = this.XDZ;
            double num2 = 0.0;
            if (ek)
            {
                num = FDZ;
                SZ.JM = AZ.BZ;
            }
            else
            {
                SZ.JM = 0.0;
            }
            LMZ();
            HNA hna = P.DM.P428WS.Rows[C] as HNA;
            SNA sna = P.DM.P428.Rows[C] as SNA;
            IFK();
            // Band constants. Each base equals the previous base plus the previous band's width at
            // its rate. 29590 × 0.0879 = 2600.96. 2600.96 + 29590 × 0.1495 = 7024.67. 7024.67 +
            // 33820 × 0.1667 = 12662.46. 12662.46 + 57000 × 0.175 = 22637.46. Changing a threshold
            // or rate means recomputing every base after it.
            sna.T = 29590.0;
            sna.C = 2600.96;
            sna.VZ = 59180.0;
            sna.MZ = 7024.67;
            sna.XZ = 93000.0;
            sna.LZ = 12662.46;
            sna.DZ = 150000.0;
            sna.YZ = 22637.46;
            CalculateSpouseAmount(xdz, num);
            sna.K = KZ.JZ;
            sna.CK = hna.W;
            sna.HK = hna.E;
            sna.KA = FLZ(hna.JZ, FDZ);
            sna.AA = hna.EZ;
            // If the row does not pass WLZ with this key, FA is forced to QZ.KZ. If it does pass,
            // FA is only lowered to QZ.KZ, and P.WM leaves a larger value untouched. LM below
            // follows the same rule with QZ.IZ.
            if (!WLZ(sna, YNM.K(464710)))
            {
                if (!AQZ(sna.FA, QZ.KZ))
                {
                    sna.FA = QZ.KZ;
                }
            }
            else if (sna.FA > QZ.KZ && !P.WM)
            {
                sna.FA = QZ.KZ;
            }
            if (!WLZ(sna, YNM.K(464729)))
            {
                if (!AQZ(sna.LM, QZ.IZ))
                {
                    sna.LM = QZ.IZ;
                }
            }
            else if (sna.LM > QZ.IZ && !P.WM)
            {
                sna.LM = QZ.IZ;
            }
            // When WGZ() is at least 18, JM is QZ.OZ only if E.VA is positive, otherwise zero.
            // Below 18 it takes QZ.EZ. The result is then scaled by FDZ.
            if (WGZ() >= 18)
            {
                sna.JM = ((E.VA > 0.0) ? QZ.OZ : 0.0);
            }
            else
            {
                sna.JM = QZ.EZ;
            }
            sna.JM = FLZ(sna.JM, FDZ);
            if (sna.SW() || !WLZ(sna.NA))
            {
                sna.WM = QH;
            }
            sna.FM = E.UK;
            sna.XM = E.XK;
            sna.GM = E.QK;
            sna.QM = E.RK;
            if (sna.QM > SS.Z)
            {
                sna.QM = SS.Z;
            }
            sna.TM = E.FA;
            sna.VF = R.L;
            sna.IM = PZ.AZ;
            sna.PM = FLZ(OZ.P, P.EK ? xdz : 1.0);
            sna.UU = CGZ(CWZ.UserSchedule9, CWZ.UserSchedule9.Line16Column);
            sna.XU = CGZ(CWZ.UserSchedule9, CWZ.UserSchedule9.Line17Column);
            sna.SU = UZ.VZ;
            // Picks the band for sna.K; upper bounds are inclusive, so K = 29590 stays in the
            // first band. For K = 40000, the value is above 29590 and at most 59180, so the second
            // branch runs. O is 10410, P is FLZ(10410, 0.1495), S adds the 2600.96 base, and IU
            // takes S.
            if (sna.K <= sna.T)
            {
                sna.M = sna.K;
                sna.Q = sna.M - sna.U;
                sna.L = FLZ(sna.Q, 0.0879);
                sna.B = sna.L + sna.N;
                sna.IU = sna.B;
            }
            else
            {
                if (sna.K <= sna.VZ && sna.K > sna.T)
                {
                    sna.D = sna.K;
                    sna.O = sna.D - sna.T;
                    sna.P = FLZ(sna.O, 0.1495);
                    sna.S = sna.P + sna.C;
                    sna.IU = sna.S;
                }
                else
                {
                    if (sna.K <= sna.XZ && sna.K > sna.VZ)
                    {
                        sna.R = sna.K;
                        sna.KZ = sna.R - sna.VZ;
                        sna.AZ = FLZ(sna.KZ, 0.1667);
                        sna.UZ = sna.AZ + sna.MZ;
                        sna.IU = sna.UZ;
                    }
                    else
                    {
                        if (sna.K <= sna.DZ && sna.K > sna.XZ)
                        {
                            sna.FZ = sna.K;
                            sna.GZ = sna.FZ - sna.XZ;
                            sna.QZ = FLZ(sna.GZ, 0.175);
                            sna.JZ = sna.QZ + sna.LZ;
                            sna.IU = sna.JZ;
                        }
                        else
                        {
                            sna.WZ = sna.K;
                            sna.TZ = sna.WZ - sna.DZ;
                            sna.IZ = FLZ(sna.TZ, 0.21);
                            sna.OZ = sna.IZ + sna.YZ;
                            sna.IU = sna.OZ;
                        }
                    }
                }
            }
            // Only one of KA and AA survives. AA is kept and KA zeroed when AA is larger and E.HZ
            // exceeds E.PZ; in every other case, including a tie, AA is zeroed.
            if (sna.AA > sna.KA && E.HZ > E.PZ)
            {
                sna.KA = 0.0;
            }
            else
            {
                sna.AA = 0.0;
            }
            // VU is S.GK plus the size of UZ.QZ when that is negative. For example, S.GK 40000
            // with UZ.QZ -2000 gives 42000. KU is 0.03 of VU through FLZ, SM is the lower of KU
            // and 1637, and RM is CM after ULZ with SM, plus EM.
            num2 = S.GK;
            if (UZ.QZ < 0.0)
            {
                num2 -= UZ.QZ;
            }
            sna.VU = num2;
            sna.KU = FLZ(num2, 0.03);
            sna.SM = ((sna.KU < MaxMedicalThreshold) ? sna.KU : MaxMedicalThreshold);
            sna.EM = QZ.CK;
            sna.CM = E.IA;
            sna.HM = ULZ(sna.CM, sna.SM);
            sna.RM = sna.HM + sna.EM;
            // CFK(true) is stored in XA only when LZ does not pass WLZ with the key and either
            // P.AA is off or S.GK is below AZ.EZ. Otherwise XA keeps its prior value. Under P.EK,
            // XA is capped at the two characters at positions 4 and 5 of AZ.JZ, parsed as an
            // integer. NM is XA times 100 through FLZ, so three gives 300.
            int num3 = CFK(true);
            if (!WLZ(LZ, YNM.K(9320)))
            {
                sna.XA = 0;
                if (!P.AA || (P.AA && S.GK < AZ.EZ))
                {
                    sna.XA = num3;
                }
            }
            if (P.EK)
            {
                int num4 = Convert.ToInt32(AZ.JZ.Substring(4, 2));
                if (sna.XA > num4)
                {
                    sna.XA = num4;
                }
            }
            sna.NM = FLZ((double)(sna.XA * MonthlyChildAmount), 1.0);
            // A running sum builds nested subtotals. XG covers CK to NM, GG covers FM, XM, GM and
            // E.NK, and QG adds the two. NG, JG, BG and ZU each extend the previous total.
            // Inserting a term therefore shifts every later subtotal.
            num2 = sna.CK;
            num2 += sna.HK;
            num2 += sna.KA;
            num2 += sna.AA;
            num2 += sna.FA;
            num2 += sna.NM;
            sna.XG = num2;
            num2 = sna.FM;
            num2 += sna.XM;
            num2 += sna.GM;
            num2 += E.NK;
            sna.GG = num2;
            sna.QG = sna.XG + sna.GG;
            num2 = sna.QG;
            num2 += sna.QM;
            num2 += sna.LM;
            sna.NG = num2;
            num2 += sna.JM;
            num2 += sna.WM;
            sna.JG = num2;
            num2 += sna.DM;
            num2 += sna.TM;
            num2 += sna.IM;
            num2 += sna.AM;
            num2 += sna.PM;
            sna.BG = num2;
            num2 += sna.RM;
            num2 += this.CGZ(P.DM.RC269, P.DM.RC269.L5120Column);
            sna.ZU = num2;
            // MU applies the bottom band rate to ZU, FU applies it to UU, and GU applies the top
            // rate to XU. CU and DU both receive MU + BU. AF sums CU, HU and 0.575 of VF, and MF
            // is OU (band tax IU plus YU) after ULZ with AF.
            sna.MU = FLZ(num2, 0.0879);
            sna.FU = FLZ(sna.UU, 0.0879);
            sna.GU = FLZ(sna.XU, 0.21);
            sna.BU = sna.FU + sna.GU;
            sna.CU = (sna.DU = sna.MU + sna.BU);
            sna.OU = sna.IU + sna.YU;
            JZ.HU = TFK(0.0885, 0.0299, false);
            sna.ZF = FLZ(sna.VF, 0.575);
            sna.AF = sna.CU + sna.HU + sna.ZF;
            sna.MF = ULZ(sna.OU, sna.AF);
            // FF is taken from T691 L117 only when the T691 L95 value passes EGZ.
            if (EGZ(CGZ(P.DM.T691, P.DM.T691.L95Column)))
            {
                sna.FF = CGZ(P.DM.T691, P.DM.T691.L117Column);
            }
            else
            {
                sna.FF = 0.0;
            }
            sna.UF = FLZ(sna.FF, 0.575);
            sna.GF = sna.MF + sna.UF;
            // WF is cleared so the first CalculateReductions pass runs without it, and the
            // resulting CX is handed to YIZ. WF is then loaded from T2209 LP5 and the pass is
            // repeated, so the final row values include it. EBZ and NDZ run only after the second
            // pass.
            sna.WF = 0.0;
            CalculateReductions(sna);
            YIZ(sna.CX);
            sna.WF = CGZ(P.DM.T2209, P.DM.T2209.LP5Column);
            CalculateReductions(sna);
            EBZ();
            NDZ();
        }

        /// <summary>
        /// DF is GF after ULZ with WF. The LZ fields build two ULZ-based parts: D from the AZ
        /// amounts less SZ.IK, AZ.RZ and AZ.ZK, and Q from S.GK-based amounts less UZ.P and UZ.FZ.
        /// Their sum T feeds UX below.
        /// </summary>
        private void CalculateReductions(SNA row)
        {
            row.DF = ULZ(row.GF, row.WF);
            double num = ULZ(S.GK, UTZ + LZ.BF);
            LZ.L = ULZ(AZ.EZ, SZ.IK);
            LZ.N = AZ.VK + AZ.KK;
            LZ.B = LZ.L + LZ.N;
            LZ.W = AZ.RZ + AZ.ZK;
            LZ.D = ULZ(LZ.B, LZ.W);
            LZ.K = num;
            LZ.A = S.P + S.EZ;
            LZ.M = LZ.K + LZ.A;
            LZ.U = UZ.P + UZ.FZ;
            LZ.Q = ULZ(LZ.M, LZ.U);
            LZ.T = LZ.D + LZ.Q;
            // Writes a fixed key into JZ.YF when P.WM is off, WGZ() is under 19, QLZ is off and
            // neither E.HZ nor JZ.AA passes EGZ.
            if (!P.WM && WGZ() < 19 && !this.QLZ && !EGZ(E.HZ) && !EGZ(JZ.AA))
            {
                JZ.YF = YNM.K(18670);
            }
            // The block runs only when P.EK is off, and either QLZ is off with DC() or an empty YF
            // on the row, or the row passes WLZ with the key. Otherwise every field in it is
            // zeroed. Example: QLZ on, SZ not flagged and VAZ on give IF 300, PF 300 then reset to
            // 0, and SF 300, so KX is 600. Two children counted by IKZ add RF 330, making ZX 930.
            if (((!this.QLZ && (row.DC() || row.YF.Length == 0)) || WLZ(row, YNM.K(465010))) && !P.EK)
            {
                row.IF = 300.0;
                if (this.QLZ && !WLZ(SZ, YNM.K(465410)))
                {
                    row.PF = 300.0;
                }
                else
                {
                    row.PF = 0.0;
                }
                if (VAZ)
                {
                    row.SF = 300.0;
                    if (this.QLZ)
                    {
                        row.PF = 0.0;
                    }
                }
                else
                {
                    row.SF = 0.0;
                }
                row.HF = IKZ;
                row.KX = row.IF + row.PF + row.SF;
                if (row.KX > 600.0)
                {
                    row.KX = 600.0;
                }
                row.RF = row.HF * 165.0;
                row.ZX = row.KX + row.RF;
                row.UX = LZ.T;
                // QX is 0.05 of the part of LZ.T above 15000, and NX is ZX after ULZ with QX.
                row.FX = 15000.0;
                row.XX = ULZ(row.UX, row.FX);
                row.QX = FLZ(row.XX, 0.05);
                row.NX = ULZ(row.ZX, row.QX);
            }
            else
            {
                row.KX = (row.ZX = (row.QX = (row.XX = (row.UX = (row.FX = (row.NX = (row.RF = (row.SF = (row.PF = (row.IF = 0.0))))))))));
                row.HF = 0.0;
            }
            // The running amount passes through ULZ repeatedly: JX, then WX less BX (0.75 of AG,
            // capped at 750), then HX less SX (0.25 of RX), then TX less DX (0.2 of YX, capped at
            // 2000).
            row.JX = ULZ(row.DF, row.NX);
            row.BX = FLZ(row.AG, 0.75);
            if (row.BX > 750.0)
            {
                row.BX = 750.0;
            }
            row.WX = ULZ(row.JX, row.BX);
            row.SX = FLZ(row.RX, 0.25);
            row.HX = ULZ(row.WX, row.SX);
            row.DX = FLZ(row.YX, 0.2);
            if (row.DX > 2000.0)
            {
                row.DX = 2000.0;
            }
            row.TX = ULZ(row.HX, row.DX);
            // The call sits after TX is set and before OX is derived from IX; it reads JZ.TX and
            // writes JZ.IX. The two schedule credits read JZ.OX and JZ.WG, so they follow OX and
            // WG.
            CalculateSchedule1285Credit();
            row.OX = ULZ(row.TX, row.IX);
            row.WG = ULZ(row.OX, this.Schedule225Credit);
            row.DG = ULZ(row.WG, this.Schedule224Credit);
            // PX is 1000 only when WGZ() is 65 or more and KZ.JZ is below 24000; KZ.JZ of exactly
            // 24000 gives 0.
            if (WGZ() >= 65 && KZ.JZ < 24000.0)
            {
                row.PX = 1000.0;
            }
            else
            {
                row.PX = 0.0;
            }
            row.CX = ULZ(row.DG, row.PX);
        }

        /// <summary>
        /// Counts Dependant rows under the same age rule as ChildrenUnder19Amount. Each row must
        /// also not be WK(), must have a non-empty U, and must not match both the L305FN and L305LN
        /// values from FS5 in U and Q. A match on both excludes the row. The count becomes row.HF,
        /// worth 165 each in RF.
        /// </summary>
        protected override int IKZ
        {
            get
            {
                int num = 0;
                string text = SGZ(CWZ.FS5, CWZ.FS5.L305FNColumn);
                string text2 = SGZ(CWZ.FS5, CWZ.FS5.L305LNColumn);
                {
                    IEnumerator enumerator = P.DM.Dependant.Rows.GetEnumerator();
                    while (enumerator.MoveNext())
                    {
                        LQA lqa = enumerator.Current as LQA;
                        if (!lqa.JK())
                        {
                            if (lqa.M.Length == 8)
                            {
                                if (!lqa.WK() && lqa.U.Length > 0)
                                {
                                    int num2 = Convert.ToInt32(lqa.M.Substring(0, 4));
                                    if (2022 - num2 <= 18)
                                    {
                                        if (!lqa.U.Equals(text) || !lqa.Q.Equals(text2))
                                        {
                                            num++;
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
                return num;
            }
        }

        /// <summary>
        /// When WGZ() is under 19, K, A and Q are zeroed and 0 is returned. Otherwise K is capped
        /// at 250000 and written back, and Q is the lower of K + A and JZ.OX. For example, K 300000
        /// becomes 250000, and with A 0 and JZ.OX 1200, Q is 1200.
        /// </summary>
        private double Schedule225Credit
        {
            get
            {
                DNA dna = P.DM.NST225.Rows[C] as DNA;
                if (WGZ() < 19)
                {
                    dna.K = (dna.A = (dna.Q = 0.0));
                    return 0.0;
                }
                if (dna.K > 250000.0)
                {
                    dna.K = 250000.0;
                }
                dna.U = JZ.OX;
                dna.M = dna.K + dna.A;
                dna.Q = dna.M;
                if (dna.Q > dna.U)
                {
                    dna.Q = dna.U;
                }
                dna.L = ULZ(dna.M, dna.Q);
                return dna.Q;
            }
        }

        /// <summary>
        /// Same shape as Schedule225Credit, with a 75000 cap on K and JZ.WG as the limit.
        /// </summary>
        private double Schedule224Credit
        {
            get
            {
                WNA wna = P.DM.NST224.Rows[C] as WNA;
                if (WGZ() < 19)
                {
                    wna.K = (wna.A = (wna.Q = 0.0));
                    return 0.0;
                }
                if (wna.K > 75000.0)
                {
                    wna.K = 75000.0;
                }
                wna.U = JZ.WG;
                wna.M = wna.K + wna.A;
                wna.Q = wna.M;
                if (wna.Q > wna.U)
                {
                    wna.Q = wna.U;
                }
                wna.L = ULZ(wna.M, wna.Q);
                return wna.Q;
            }
        }

        /// <summary>
        /// Returns without touching JZ.IX when the NST1285 row is missing. U is K + A capped at
        /// 17500, and L is the lower of U and JZ.TX, written to JZ.IX. For example, K 12000 and A
        /// 8000 give M 20000 and U 17500; with JZ.TX at 9000, L is 9000. When P.WM is off and GQZ(D
        /// + T + O, W) holds, those three are cleared before P and S are computed.
        /// </summary>
        private void CalculateSchedule1285Credit()
        {
            BNA bna = P.DM.NST1285.Rows[C] as BNA;
            if (bna == null)
            {
                return;
            }
            bna.M = bna.K + bna.A;
            bna.U = bna.M;
            if (bna.U > 17500.0)
            {
                bna.U = 17500.0;
            }
            bna.Q = JZ.TX;
            bna.L = bna.U;
            if (bna.L > bna.Q)
            {
                bna.L = bna.Q;
            }
            JZ.IX = bna.L;
            bna.N = bna.M;
            bna.B = bna.L;
            bna.W = ULZ(bna.N, bna.B);
            if (!P.WM && GQZ(bna.D + bna.T + bna.O, bna.W))
            {
                bna.T = (bna.O = (bna.D = 0.0));
            }
            bna.P = bna.D + bna.T + bna.O;
            bna.S = ULZ(bna.W, bna.P);
        }

        /// <summary>
        /// JK is recomputed only when TG() holds or VZ does not start with the key. It becomes 500
        /// when the UZ.U, E.JK and E.WK sum exceeds 0.001, otherwise 0. Any JK is then capped at
        /// 500, and P.EK forces it to 0. LZ is the YMK total at 0.0879, and JZ is copied into
        /// VZ.OZ.
        /// </summary>
        protected override void SAZ()
        {
            ENA ena = P.DM.P479.Rows[C] as ENA;
            double num = UZ.U + E.JK + E.WK;
            if (ena.TG() || !ena.VZ.StartsWith(YNM.K(1102)))
            {
                ena.JK = ((num > 0.001) ? 500.0 : 0.0);
            }
            if (ena.JK > 500.0)
            {
                ena.JK = 500.0;
            }
            if (P.EK)
            {
                ena.JK = 0.0;
            }
            double num2 = YMK();
            ena.QZ = num2;
            ena.LZ = FLZ(ena.QZ, 0.0879);
            ena.JZ = ena.JK + ena.LZ;
            VZ.OZ = ena.JZ;
        }

        /// <summary>
        /// The first loop clears each P479NS row (Z, A, N, Q, M) unless O() is false and its A
        /// matches a dependant that is neither WK() nor TK(). A match is by GetDependantName or by
        /// plain U + Q. So rows for removed dependants do not linger.
        /// </summary>
        protected double YMK()
        {
            double num = 0.0;
            try
            {
                {
                    IEnumerator enumerator = CWZ.P479NS.Rows.GetEnumerator();
                    while (enumerator.MoveNext())
                    {
                        object obj = enumerator.Current;
                        ZJA zja = (ZJA)obj;
                        bool flag = false;
                        {
                            IEnumerator enumerator2 = CWZ.Dependant.Rows.GetEnumerator();
                            while (enumerator2.MoveNext())
                            {
                                obj = enumerator2.Current;
                                LQA lqa = (LQA)obj;
                                if (!zja.O() && !lqa.WK() && !lqa.TK() && (zja.A.Equals(this.GetDependantName(lqa)) || zja.A.Equals(lqa.U + lqa.Q)))
                                {
                                    flag = true;
                                    break;
                                }
                            }
                        }
                        if (!flag)
                        {
                            zja.Z = 0;
                            zja.A = "";
                            zja.N = (zja.Q = (zja.M = 0.0));
                        }
                    }
                }
                // The second loop takes dependants that are not JK(), have an 8-character M, are
                // not WK() or TK(), have non-empty U and Q, and are not both KM() and VM(). The
                // row is found by formatted name, then by U + Q. When 2022 - N is 19 or more, the
                // row is cleared. Otherwise KQZ(AZ + MZ) true clears it, and false fills the found
                // row or a new one from P.RF. Q is capped at 500, and N goes into the total.
                int num2 = 0;
                {
                    IEnumerator enumerator = P.DM.Dependant.Rows.GetEnumerator();
                    while (enumerator.MoveNext())
                    {
                        LQA lqa2 = enumerator.Current as LQA;
                        if (!lqa2.JK() && lqa2.M.Length == 8 && !lqa2.WK() && !lqa2.TK() && lqa2.U.Length != 0 && lqa2.Q.Length != 0 && (!lqa2.KM() || !lqa2.VM()))
                        {
                            int num3 = Convert.ToInt32(lqa2.M.Substring(0, 4));
                            DataRow dataRow = P.BF(P.DM.P479NS, P.DM.P479NS.CNameColumn, this.GetDependantName(lqa2));
                            if (dataRow == null)
                            {
                                dataRow = P.BF(P.DM.P479NS, P.DM.P479NS.CNameColumn, lqa2.U + lqa2.Q);
                            }
                            if (2022 - num3 >= 19)
                            {
                                if (dataRow != null)
                                {
                                    ((ZJA)dataRow).Z = 0;
                                    ((ZJA)dataRow).A = "";
                                    ZJA zja2 = (ZJA)dataRow;
                                    ((ZJA)dataRow).N = (((ZJA)dataRow).U = (zja2.M = (zja2.Q = (((ZJA)dataRow).L = 0.0))));
                                }
                            }
                            else
                            {
                                double num4 = lqa2.AZ + lqa2.MZ;
                                if ((dataRow != null && this.KQZ(num4)) || (dataRow == null && this.KQZ(num4)))
                                {
                                    if (dataRow != null)
                                    {
                                        ((ZJA)dataRow).Z = 0;
                                        ((ZJA)dataRow).A = "";
                                        ZJA zja3 = (ZJA)dataRow;
                                        ((ZJA)dataRow).N = (((ZJA)dataRow).U = (zja3.M = (zja3.Q = (((ZJA)dataRow).L = 0.0))));
                                    }
                                }
                                else
                                {
                                    if (dataRow != null && !this.KQZ(num4))
                                    {
                                        ZJA zja4 = (ZJA)dataRow;
                                        zja4.A = this.GetDependantName(lqa2);
                                        zja4.M = lqa2.AZ + lqa2.MZ;
                                        zja4.Q = this.ULZ(zja4.M, zja4.U);
                                        if (zja4.Q > 500.0)
                                        {
                                            zja4.Q = 500.0;
                                        }
                                        zja4.N = this.ULZ(zja4.Q, zja4.L);
                                        num += zja4.N;
                                    }
                                    else
                                    {
                                        DataRow newRow = P.RF(YNM.K(33270));
                                        num2++;
                                        ZJA zja5 = (ZJA)newRow;
                                        zja5.Z = lqa2.Z;
                                        zja5.A = this.GetDependantName(lqa2);
                                        zja5.M = lqa2.AZ + lqa2.MZ;
                                        zja5.Q = this.ULZ(zja5.M, zja5.U);
                                        if (zja5.Q > 500.0)
                                        {
                                            zja5.Q = 500.0;
                                        }
                                        zja5.N = this.ULZ(zja5.Q, zja5.L);
                                        num += zja5.N;
                                    }
                                }
                            }
                        }
                    }
                    // On an exception, the catch falls through and returns the total accumulated
                    // up to that point.
                    return num;
                }
            }
            catch (Exception)
            {
            }
            return num;
        }

        /// <summary>
        /// Joins U, a separator key and Q. Text longer than 23 characters is cut to 23, trimmed,
        /// and given a suffix key, so the result can still exceed 23. YMK matches stored A values
        /// against this output, so changing the format breaks those lookups.
        /// </summary>
        private string GetDependantName(LQA dependant)
        {
            string text = dependant.U + YNM.K(280) + dependant.Q;
            if (text.Length > 23)
            {
                text = text.Substring(0, 23).Trim() + YNM.K(2528);
            }
            return text;
        }

        /// <summary>
        /// Three keys run OAZ and return true without calling the base. Three others run SAZ; then,
        /// when P.AA holds and Z equals the key, the P479 check1 and P428 Line14_1 values are
        /// written through P.XA.BU. The base is then called with a fixed key. Any other key goes
        /// straight to the base.
        /// </summary>
        public override bool LKZ(string V, string Z, int K)
        {
            if (V == YNM.K(17708) || V == YNM.K(17723) || V == YNM.K(17736))
            {
                this.OAZ();
                return true;
            }
            if (V == YNM.K(6543) || V == YNM.K(33270) || V == YNM.K(32949))
            {
                this.SAZ();
                if (P.AA && Z.Equals(YNM.K(9320)))
                {
                    // P.MU is saved, forced true during the writes and restored afterwards.
                    bool mu = P.MU;
                    P.MU = true;
                    if (this.WLZ(LZ, YNM.K(9320)))
                    {
                        P.XA.BU(P.XA.DM.P479, CWZ.P479.check1Column, YNM.K(1102));
                        if (JZ.XA != 0)
                        {
                            JZ.XA = 0;
                        }
                        P.XA.BU(P.XA.DM.P428, CWZ.P428.Line14_1Column, 0);
                    }
                    else
                    {
                        P.XA.BU(P.XA.DM.P479, CWZ.P479.check1Column, YNM.K(3688));
                    }
                    P.MU = mu;
                }
                return base.LKZ(YNM.K(20262));
            }
            return base.LKZ(V);
        }

        /// <summary>
        /// BasicAmount plus BasicSupplement equals MaxBasicAmount (8481 + 3000 = 11481).
        /// BasicSupplement divided by BasicSupplementRate is 50000, the gap between the 25000
        /// threshold and the 75000 end, so these four values move together.
        /// </summary>
        private static double BasicAmount = 8481.0;

        private static double MaxBasicAmount = 11481.0;

        private static double BasicSupplement = 3000.0;

        private static double BasicSupplementThreshold = 25000.0;

        private static double BasicSupplementEnd = 75000.0;

        private static double BasicSupplementRate = 0.06;

        private static double AgeAmount = 4141.0;

        private static double AgeAmountThreshold = 30828.0;

        private static double AgeSupplement = 1465.0;

        private static double AgeSupplementThreshold = 25000.0;

        /// <summary>
        /// 1465 / 0.0293 is also 50000, matching the gap used for the basic supplement.
        /// </summary>
        private static double AgeSupplementRate = 0.0293;

        private static double MaxAgeAmount = 5606.0;

        private static double SpouseAmountBase = 9329.0;

        private static double SpouseIncomeFloor = 848.0;

        private static double MaxSpouseBaseAmount = 8481.0;

        private static double MaxSpouseAmount = 11481.0;

        private static double SpouseSupplement = 3000.0;

        private static double SpouseSupplementThreshold = 25000.0;

        private static double MonthlyChildAmount = 100.0;

        private static double MaxMedicalThreshold = 1637.0;

        /// <summary>
        /// The dependant values repeat the spouse values (9329, 848, 8481, 3000, 25000, 11481), and
        /// TMZ uses the same 0.06 rate literal as CalculateSpouseAmount.
        /// </summary>
        private static double DependantAmountBase = 9329.0;

        private static double DependantIncomeFloor = 848.0;

        private static double MaxDependantBaseAmount = 8481.0;

        private static double DependantSupplement = 3000.0;

        private static double DependantSupplementThreshold = 25000.0;

        private static double MaxDependantAmount = 11481.0;

        /// <summary>
        /// Returned through ZMZ and KMZ.
        /// </summary>
        private static double SpouseClaimAmount = 8481.0;

        private static double SpouseClaimLimit = 18575.0;
	}
}
