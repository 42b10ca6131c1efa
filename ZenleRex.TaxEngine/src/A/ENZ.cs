/*
 * Binds a partial form class derived from RGM to a TaxQCDataRep data set, which it takes from the
 * GLM argument or creates and registers. It caches the row at index C of many tables, plus several
 * DataTables from P.DM. The shown methods fill computed fields on single-row sections (TP1029_SA,
 * TP752_HA, TP1029_TM, TP1029_BF, TP_274) from the main row VN and from AZ. Validation routines
 * add localized messages to a StringCollection when a field is absent or badly formed. Properties
 * such as POZ, EOZ and VPZ decide whether a section applies, and as a side effect copy values into
 * it, so reading them is part of the flow.
 */
using ZenleRex.Forms.Hfi;
using ZenleRex.TaxEngine;
using System;
using System.Collections.Specialized;
using System.Data;
using System.Xml.XPath;

namespace A
{
    public partial class ENZ : RGM
    {
        /// <summary>
        /// Re-entrancy guard for HOZ: it is set true only while HOZ calls XAZ(""), so a nested pass
        /// skips that call.
        /// </summary>
        private bool GG;
        private bool GQ;
        private const double JQ = 456815;
        private const double BQ = 500000;
        /// <summary>
        /// Data set that every cached TaxQCDataRep row and the section rows come from; set once in
        /// the constructor and never null afterwards.
        /// </summary>
        private TaxQCDataRep HL;
        /// <summary>
        /// Second data set read by MPZ; the constructor leaves it null, so it must be assigned
        /// before MPZ runs.
        /// </summary>
        private TaxQCDataRep EL;
        private bool RL;
        /// <summary>
        /// Row at index C of TP_D; most calculations read their inputs from it and write their
        /// results back into it (VL, WX, HQ).
        /// </summary>
        private TaxQCDataRep.JMZ VN;
        /// <summary>
        /// Compared with VN in FPZ; while it is null, FPZ returns false.
        /// </summary>
        private TaxQCDataRep.JMZ ZN;
        private TaxQCDataRep.KUZ KN;
        private TaxQCDataRep.QUZ AN;
        private TaxQCDataRep.LUZ MN;
        private TaxQCDataRep.DUZ UN;
        private TaxQCDataRep.JUZ FN;
        private TaxQCDataRep.LMZ XN;
        private TaxQCDataRep.RMZ GN;
        private TaxQCDataRep.UUZ QN;
        private TaxQCDataRep.AUZ JN;
        private TaxQCDataRep.SFZ WN;
        private DataTable DN;
        private DataTable TN;
        private DataTable IN;
        private DataTable YN;
        private DataTable PN;
        private DataTable CN;
        private DataTable HN;
        private DataTable EN;
        private bool GB;
        private int DB;
        private double XW;
        private const double GW = 14605;
        private const double QW = 10675;
        private const double LW = 5375;
        private int JW;
        private bool UI;

        /// <summary>
        /// Reads the data set from V.QK with an "as" cast, so any other type counts as absent and
        /// triggers creating and registering a new one. Every TaxQCDataRep table used below must
        /// already hold a row at position C, or the row indexer throws. A row of an unexpected type
        /// leaves its field null.
        /// </summary>
        public ENZ(GLM V, int Z, bool K)
            : base(V, Z)
        {
            this.HL = V.QK as TaxQCDataRep;

            if (this.HL == null)
            {
                this.HL = new TaxQCDataRep();
                // Registers the new data set with V through JK, passing V.EZ and the caller's flag
                // K, so that later lookups through V see the same instance.
                V.JK(this.HL, V.EZ, K);
            }

            this.VN = this.HL.TP_D.Rows[this.C] as TaxQCDataRep.JMZ;
            this.KN = this.HL.TP_GR.Rows[this.C] as TaxQCDataRep.KUZ;
            this.AN = this.HL.TP_P.Rows[this.C] as TaxQCDataRep.QUZ;
            this.MN = this.HL.TP_P1.Rows[this.C] as TaxQCDataRep.LUZ;
            this.UN = this.HL.TP_T.Rows[this.C] as TaxQCDataRep.DUZ;
            this.FN = this.HL.TP_R.Rows[this.C] as TaxQCDataRep.JUZ;
            this.XN = this.HL.TP_B.Rows[this.C] as TaxQCDataRep.LMZ;
            this.QN = this.HL.TP_K.Rows[this.C] as TaxQCDataRep.UUZ;
            this.GN = this.HL.TP_E.Rows[this.C] as TaxQCDataRep.RMZ;
            this.JN = this.HL.TP_H.Rows[this.C] as TaxQCDataRep.AUZ;
            this.WN = this.HL.TP776_42.Rows[this.C] as TaxQCDataRep.SFZ;
            this.DN = this.P.DM.T4;
            this.TN = this.P.DM.UserT4A;
            this.IN = this.P.DM.UserT4AP;
            this.YN = this.P.DM.UserT4RSP;
            this.PN = this.P.DM.UserT4RIF;
            this.HN = this.P.DM.RL1;
            this.EN = this.HL.RL1O;
            this.CN = this.P.DM.RL2;
            this.QZ.EK = 100000000;

            // PEZ runs before OEZ; any exception from either is caught and dropped, so
            // construction completes even if they fail part-way.
            try
            {
                this.PEZ();
                this.OEZ();
            }
            catch (Exception)
            {
            }

            // Runs after PEZ and OEZ, so EL is null and RL false once construction finishes,
            // whatever those calls set.
            this.EL = null;
            this.RL = false;
        }

        /// <summary>
        /// Fixed amounts and rates used by the calculations. Of those shown, VG, KG, AG, MG, FG and
        /// XG are copied into the TP1029_SA row by OOZ on every run.
        /// </summary>
        private static double VG = 4000;
        private static double KG = 39350;
        private static double AG = 2000;
        private static double MG = 39350;
        private static double FG = 2000;
        private static double XG = 24195;
        private static double QG = 4000;
        private static double NG = 4000;
        private static double JG = 0.75;
        private static double BG = 17398;
        private static double WG = 23816;
        private static double DG = 11238;
        private static double TG = 15714;
        private static double IG = 300;
        private static double YG = 600;
        private static double OG = 0.15;
        private static double PG = 0.05;
        private static double CG = 0.15;
        private static double SG = 5000;
        private static double HG = 5000;
        private static double EG = 5000;
        private static double RG = 66590;
        private static double VQ = 69590;
        private static double ZQ = 11000;
        private static double KQ = 10000;
        private static double AQ = 10000;
        private static double MQ = 11000;
        private static double UQ = 600;
        private static double FQ = 36590;
        private static double XQ = 1650;
        private static double QQ = 1245;
        private static double LQ = 500;
        private static double NQ = 1745;
        private static int V = 0;
        private static string K = "";
        private static char WQ = Convert.ToChar(13);
        private static QCNetfileDS DQ = null;
        public static string TQ = "";
        public static string IQ = YNM.K(32469);
        private static double YQ = 434.72;
        private static double OQ = 1235;
        private static double CQ = 14528.7;
        private static double SQ = 16143;
        private static double HQ = 0.0495;
        private static double EQ = 0.054;
        private static double RQ = 0.108;
        private static double VL = 0.131579;
        private static double ZL = 0.057;
        private static double KL = 0.0615;
        private static double ML = 0.015;
        private static double UL = 0.121951;
        private static double FL = 0.0075;
        public static double XL = 1.38;
        public static double GL = 1.15;
        private static double QL = 0.16146;
        private static double JL = 0.03933;
        private static double BL = 3584;
        private static double WL = 450;
        private static double DL = 146450;
        private static double TL = 500;
        private static double IL = 1000;
        private static double YL = 125;
        private static double OL = 44630;
        private static double PL = 40;
        private static double SL = 38;
        private static double RN = 15000;
        private static double VJ = 30000;
        private static double ZJ = 0.5;
        private static double KJ = 46295;
        private static double AJ = 92580;
        private static double MJ = 112655;
        private static double UJ = 0.15;
        private static double FJ = 0.2;
        private static double XJ = 0.24;
        private static double GJ = 0.2575;
        private static double QJ = 6944.25;
        private static double NJ = 16201.25;
        private static double JJ = 21019.25;
        private static double BJ = 200;
        private static double WJ = 50;
        private static double DJ = 0.85;
        private static double TJ = 0.75;
        private static double IJ = 155;
        private static double YJ = 0.6;
        private static double OJ = 0.6;
        private static double PJ = 40000;
        private static double CJ = 0.15;
        private static double SJ = 16.260163;
        private static double HJ = 3500;
        private static double EJ = FE.UM;
        private static double RJ = 3500;
        private static double VB = 0.123;
        private static double ZB = 7552.2;
        private static double KB = 2;
        private static double UB = 0.439024;
        private static double FB = 0.03;
        private static StringCollection XB = null;
        private static double QB = 6202;
        private static double JB = 3101;
        private static double BB = 4519;
        private static double WB = 376.58;
        private static double TB = 36590;
        private static double IB = 1850;
        private static double YB = 2284;
        private static double OB = 190.33;
        private static double PB = 3395;
        private static double CB = 3395;
        private static double SB = 0.1875;
        private static double HB = 1.25;
        private static double EB = 3017;
        private static double RB = 0.03;
        private static double VW = 50115;
        private static double ZW = 3260;
        private static double KW = 0.25;
        private static double AW = 1274;
        private static double MW = 24635;
        private static double UW = 0.05;
        private static double FW = 250;
        /// <summary>
        /// Seven pairs. The first column rises from 21555 to 104170 while the second falls from 78
        /// to 70, so a lookup by the first value yields a smaller second value as it grows.
        /// </summary>
        private static int[,] NW = new int[,] {
            {
                21555,
                78
            },
            {
                38010,
                75
            },
            {
                39415,
                74
            },
            {
                40830,
                73
            },
            {
                42220,
                72
            },
            {
                43635,
                71
            },
            {
                104170,
                70
            }
        };
        private static double BW = 15765;
        private static double WW = 54820;
        /// <summary>
        /// DW and TW take the values of BW and WW during static initialization; a later change to
        /// BW or WW does not reach them.
        /// </summary>
        private static double DW = BW;
        private static double TW = WW;
        private static double IW = 150;
        private static double YW = 150;
        private static double OW = 1000;
        private static double PW = 2598;
        private static double CW = 23055;
        private static double SW = 0.16;
        private static double HW = 1299;
        private static double EW = 1299;
        private static double RW = 23055;
        private static double VD = 0.16;
        private static double ZD = 5200;
        private static double KD = 1299;
        private static double AD = 0.65;
        private static double MD = 0.75;
        private static double UD = 0.7;
        private static double FD = 0.8;
        private static double XD = 0.05;
        private static double GD = 61725;
        private static double QD = 0.36;
        private static double ND = 7020;
        private static double JD = 9180;
        private static double BD = 14040;
        private static double WD = 16200;
        private static double DD = 18360;
        private static double TD = 18360;
        private static double YD = 0.03;
        private static double OD = 600;
        private static double PD = 1200;
        private static double CD = 11249;
        private static double SD = 6736;
        private static double HD = 6216;
        private static double ED = 10457;
        private static double RD = 17940;
        private static double VT = 29080;
        private static double ZT = 29080;
        private static double KT = 17940;
        private static double MT = 3670;
        private static double FT = 7055;
        private static double XT = 11140;
        private static double GT = 14810;
        private static double QT = 5000;
        private static double LT = 5000;
        private static double JT = 0.0736;
        private static double WT = 0.1105;
        private static double DT = 0.0369;
        private static double TT = 0.0553;
        private static double IT = 368;
        private static double ST = 184.5;
        private static double HT = 710;
        private static double ET = 59.17;
        private static double RT = 59.17;
        private static double VI = 710;
        private static double ZI = 59.17;
        private static double KI = 59.17;
        private static double AI = 5000;
        private static double MI = 710;
        private static double FI = 0.5;
        private static double XI = 200;
        private static double GI = 17398;
        private static double QI = 23816;
        private static double NI = 11238;
        private static double JI = 15714;
        private static double BI = 3600;
        private static double WI = 1200;
        private static double DI = 2400;
        private static double TI = 1200;
        private static double II = 17398;
        private static double YI = 23816;
        private static double OI = 11238;
        private static double PI = 15714;
        private static double CI = 2400;
        private static double HI = 3600;
        private static double EI = 37752;
        private static double RI = 51893;
        private static double VY = 51999;
        private static double ZY = 69048;
        private static double KY = 2000;
        private static double AY = 88000;
        private static double MY = 0.00878;
        private static double UY = 772.64;
        private static double FY = 0.43736;
        private static double XY = 88000;
        private static double GY = 0.00494;
        private static double QY = 4879;
        private static double LY = 6202;
        private static double NY = 3101;
        private static double JY = 6.66;
        private static double BY = 406.58;
        private static double WY = 0.08;
        private static double DY = 0.2;

        /// <summary>
        /// True when EGZ accepts VN.VL, the result that OOZ stores, so it reflects the last OOZ
        /// run.
        /// </summary>
        public bool IOZ
        {
            get
            {
                return EGZ(VN.VL);
            }
        }

        /// <summary>
        /// Clears groups of result fields on a TP1029_SA row; Z names the group to keep. Z of 0
        /// also clears M and Q and every group. Values 1, 2 and 3 keep N/T/C/W/D, E/AZ/FZ/VZ/KZ and
        /// GZ/BZ/LZ/JZ respectively. Any other value, such as 4, clears all three groups but keeps
        /// M and Q.
        /// </summary>
        private void YOZ(TaxQCDataRep.VFZ V, int Z)
        {
            if (Z == 0)
            {
                V.M = (V.Q = 0.0);
            }

            if (Z != 1)
            {
                double T;
                V.N = (T = (V.T = (V.C = 0.0)));
                V.W = (V.D = T);
            }

            if (Z != 2)
            {
                double T2;
                V.E = (T2 = (V.AZ = (V.FZ = 0.0)));
                V.VZ = (V.KZ = T2);
            }

            if (Z != 3)
            {
                double T3;
                V.GZ = (T3 = (V.BZ = 0.0));
                V.LZ = (V.JZ = T3);
            }
        }

        /// <summary>
        /// Fills the TP1029_SA row and sets VN.VL. num comes from DGZ() only when WEZ is true,
        /// otherwise it stays 0. Exactly one of three calculation groups is kept; YOZ then clears
        /// the others, so stale results from an earlier branch never remain.
        /// </summary>
        private void OOZ()
        {
            TaxQCDataRep.VFZ vFZ = this.HL.TP1029_SA.Rows[0] as TaxQCDataRep.VFZ;
            DataRow dataRow = this.HL.TP_D462.Rows[0];
            bool wEZ = this.WEZ;
            int wgz = this.WGZ();
            int num = 0;

            if (wEZ)
            {
                num = this.DGZ();
            }

            // Limits are rewritten from the static constants on every run, so anything stored in
            // these fields beforehand is overwritten.
            vFZ.L = ENZ.VG;
            vFZ.B = ENZ.KG;
            vFZ.S = ENZ.AG;
            vFZ.R = ENZ.MG;
            vFZ.XZ = ENZ.FG;
            vFZ.QZ = ENZ.XG;
            // Reset first so that VL stays 0 when no branch computes a result.
            this.VN.VL = 0.0;

            if ((wgz < 70) && (num < 70))
            {
                this.YOZ(vFZ, 0);
            }
            else
            {
                // flag is true only when wgz is at least 70 and either TZ() is true or WLZ rejects
                // K; flag2 applies the same test to num with YZ() and A.
                bool flag = (wgz >= 70) && ((vFZ.TZ()) || !(this.WLZ(vFZ.K)));
                bool flag2 = (num >= 70) && ((vFZ.YZ()) || !(this.WLZ(vFZ.A)));
                // Q is M plus U, where U takes VN.GZ only when WEZ is true. With M 30000 and WEZ
                // false, Q is 30000.
                vFZ.M = this.VN.KU;
                vFZ.U = (wEZ) ? this.VN.GZ : 0.0;
                vFZ.Q = vFZ.M + vFZ.U;

                // Both flags set: the N/W/D/T/C group works from Q with limits B and L. Examples
                // for the next branches: flag true, flag2 false and num 3 takes the second group;
                // flag false and flag2 true also takes it. flag true with num 0 falls through to
                // the third group.
                if ((flag) && (flag2))
                {
                    vFZ.N = vFZ.Q;
                    vFZ.W = this.ULZ(vFZ.N, vFZ.B);
                    // GLZ applies the 0.05 rate to W. The same ULZ, GLZ and ULZ chain repeats in
                    // each branch with that branch's own limits.
                    vFZ.D = this.GLZ(vFZ.W, 0.05);
                    vFZ.T = this.ULZ(vFZ.L, vFZ.D);
                    vFZ.C = this.ULZ(vFZ.T, vFZ.O);
                    this.VN.VL = vFZ.C;
                    this.YOZ(vFZ, 1);
                }
                else if ((flag && num > 0) || (flag2 && !flag))
                {
                    vFZ.E = vFZ.Q;
                    vFZ.VZ = this.ULZ(vFZ.E, vFZ.R);
                    vFZ.KZ = this.GLZ(vFZ.VZ, 0.05);
                    vFZ.AZ = this.ULZ(vFZ.S, vFZ.KZ);
                    vFZ.FZ = this.ULZ(vFZ.AZ, vFZ.MZ);
                    this.VN.VL = vFZ.FZ;
                    this.YOZ(vFZ, 2);
                }
                else if (flag)
                {
                    vFZ.GZ = vFZ.Q;
                    vFZ.LZ = this.ULZ(vFZ.GZ, vFZ.QZ);
                    vFZ.JZ = this.GLZ(vFZ.LZ, 0.05);
                    vFZ.BZ = this.ULZ(vFZ.XZ, vFZ.JZ);
                    this.VN.VL = vFZ.BZ;
                    this.YOZ(vFZ, 3);
                }
                else
                {
                    this.YOZ(vFZ, 0);
                }
            }
        }

        /// <summary>
        /// Reading this property writes N on the TP752_HA row each time. It is true only when CZ()
        /// is false, WLZ accepts K and YZ is positive. YZ is set by HOZ, so the result depends on
        /// HOZ having run.
        /// </summary>
        public bool POZ
        {
            get
            {
                TaxQCDataRep.OFZ oFZ = this.HL.TP752_HA.Rows[0] as TaxQCDataRep.OFZ;
                oFZ.N = YNM.K(1412);
                return !oFZ.CZ() && this.WLZ(oFZ.K) && oFZ.YZ > 0.0;
            }
        }

        /// <summary>
        /// Scans left to right and returns at the first digit: "12B" returns true at index 0, "Rue"
        /// returns false after three characters, an empty string returns false. A null argument
        /// throws, because Length is read.
        /// </summary>
        private bool COZ(string V)
        {
            int index = 0;

            while (index < V.Length)
            {
                if (char.IsDigit(V[index]))
                {
                    return true;
                }

                index++;
            }

            return false;
        }

        /// <summary>
        /// Does nothing unless POZ holds. Then it adds one HouseNumberInvalid message if ZK() is
        /// true, U has fewer than 2 characters, or U has no digit. For example "7" fails on length,
        /// "AB" fails for lack of a digit, and "7A" passes.
        /// </summary>
        private void SOZ(StringCollection V)
        {
            TaxQCDataRep.OFZ oFZ = this.HL.TP752_HA.Rows[0] as TaxQCDataRep.OFZ;

            if (!this.POZ)
            {
                return;
            }

            if (oFZ.ZK() || oFZ.U.Length < 2 || !this.COZ(oFZ.U))
            {
                int num = V.Add(BZM.L(NZM.HouseNumberInvalid));
            }
        }

        /// <summary>
        /// Recomputes the TP752_HA row and VN.WX. DZ is fixed at 1500 on every run, and IZ is
        /// derived from it.
        /// </summary>
        private void HOZ()
        {
            TaxQCDataRep.OFZ oFZ = this.HL.TP752_HA.Rows[0] as TaxQCDataRep.OFZ;
            oFZ.DZ = 1500.0;

            // Section not applicable: every computed amount and VN.WX are zeroed, so POZ then
            // reports false because YZ is 0.
            if (oFZ.CZ() || !WLZ(oFZ.K))
            {
                oFZ.XZ = (oFZ.GZ = (oFZ.LZ = (oFZ.JZ = (oFZ.BZ = (oFZ.WZ = (oFZ.IZ = (oFZ.YZ = 0.0)))))));
                this.VN.WX = 0.0;
            }
            else
            {
                oFZ.XZ = this.VN.SX;
                oFZ.GZ = this.VN.OF + this.VN.PF + this.VN.CF;
                oFZ.QZ = 15.0;
                // LZ is the result of FLZ on the sum GZ at the 0.15 rate, which QZ also records as
                // 15.
                oFZ.LZ = this.FLZ(oFZ.GZ, 0.15);
                oFZ.JZ = this.VN.GX + this.VN.YX;
                oFZ.BZ = oFZ.LZ + oFZ.JZ;
                oFZ.WZ = this.ULZ(oFZ.XZ, oFZ.BZ);
                oFZ.IZ = this.ULZ(oFZ.DZ, oFZ.TZ);
                // YZ is WZ capped at IZ: WZ 2000 with IZ 1200 gives 1200, while WZ 800 stays 800.
                // The capped value goes to VN.WX.
                oFZ.YZ = oFZ.WZ;

                if (oFZ.YZ > oFZ.IZ)
                {
                    oFZ.YZ = oFZ.IZ;
                }

                this.VN.WX = oFZ.YZ;

                try
                {
                    // The copied text fields are filled only when HZ() is false and WLZ accepts A;
                    // any exception in this block is caught, so the amounts above remain set.
                    if (!oFZ.HZ() && WLZ(oFZ.A))
                    {
                        // GG is set around the XAZ call, so if XAZ leads back into HOZ the nested
                        // pass skips XAZ instead of recursing.
                        if (!this.GG)
                        {
                            this.GG = true;
                            this.XAZ("");
                            this.GG = false;
                        }

                        oFZ.M = (!this.AZ.ZM()) ? this.AZ.W : "";
                        if (!this.AZ.RA())
                        {
                            // U keeps at most the first 10 characters of AZ.B: a 12-character
                            // value is cut to 10, a shorter one is copied whole.
                            if (this.AZ.B.Length > 10)
                            {
                                oFZ.U = this.AZ.B.Substring(0, 10);
                            }
                            else
                            {
                                oFZ.U = this.AZ.B;
                            }
                        }
                        else
                        {
                            oFZ.U = "";
                        }

                        oFZ.Q = (!this.VN.IN()) ? this.VN.N : "";
                        oFZ.L = (!this.AZ.YM()) ? this.AZ.R : "";
                        oFZ.N = YNM.K(1412);
                        oFZ.B = (!this.AZ.SM()) ? this.AZ.KZ : "";
                    }
                }
                catch (Exception)
                {
                }
            }
        }

        /// <summary>
        /// The T2091 row at index C is read with "as", so a row of another type gives null and
        /// false; a missing row makes the indexer throw. The result is true when EGZ accepts D, C
        /// is nonzero, or W is present with exactly 4 characters. When true, N, U and Q are copied
        /// into the TP_274 row, each replaced by an empty string when its presence check reports it
        /// absent.
        /// </summary>
        public bool EOZ
        {
            get
            {
                TaxDataRep.GDA gDA = this.P.DM.T2091.Rows[this.C] as TaxDataRep.GDA;
                TaxQCDataRep.MMZ mMZ = this.HL.TP_274.Rows[0] as TaxQCDataRep.MMZ;
                bool flag = gDA != null && (this.EGZ(gDA.D) || gDA.C != 0 || (!gDA.KM() && gDA.W.Length == 4));

                if (flag)
                {
                    mMZ.Q = (!gDA.EA()) ? gDA.N : "";
                    mMZ.L = (!gDA.IA()) ? gDA.U : "";
                    mMZ.N = (!gDA.OA()) ? gDA.Q : "";
                }

                return flag;
            }
        }

        protected override void HZZ()
        {
        }

        /// <summary>
        /// Reading EOZ both gates this check and refreshes the TP_274 text fields. One call can add
        /// up to two messages: one for BZ, and one if any of WZ, DZ or TZ is absent or lacks the
        /// YNM.K(1102) prefix.
        /// </summary>
        private void ROZ(StringCollection V)
        {
            if (!this.EOZ)
            {
                return;
            }

            TaxQCDataRep.MMZ mMZ = this.HL.TP_274.Rows[0] as TaxQCDataRep.MMZ;

            if (mMZ.FM() || !mMZ.BZ.StartsWith(YNM.K(1102)))
            {
                V.Add(BZM.L(NZM.TP274_IND1Error));
            }

            if (mMZ.GM() || !mMZ.WZ.StartsWith(YNM.K(1102)) || mMZ.LM() || !mMZ.DZ.StartsWith(YNM.K(1102)) || mMZ.JM() || !mMZ.TZ.StartsWith(YNM.K(1102)))
            {
                V.Add(BZM.L(NZM.TP274_TermsError));
            }
        }

        /// <summary>
        /// True when EGZ accepts IZ, the total written by ZPZ. When true, five AZ values are copied
        /// into the TP1029_TM row, each replaced by an empty string when its check reports it
        /// absent.
        /// </summary>
        public bool VPZ
        {
            get
            {
                TaxQCDataRep.ZFZ zFZ = this.HL.TP1029_TM.Rows[0] as TaxQCDataRep.ZFZ;
                bool flag = this.EGZ(zFZ.IZ);

                if (flag)
                {
                    zFZ.K = (this.AZ.ZM()) ? "" : this.AZ.W;
                    zFZ.A = (!this.AZ.RA()) ? this.AZ.B : "";
                    zFZ.M = (!this.AZ.AM()) ? this.AZ.D : "";
                    zFZ.U = (!this.AZ.YM()) ? this.AZ.R : "";
                    zFZ.Q = (!this.AZ.SM()) ? this.AZ.KZ : "";
                }

                return flag;
            }
        }

        /// <summary>
        /// Returns the TP1029_TM total and stores it in IZ; when WEZ is false, the W, D and B
        /// strings are cleared first.
        /// </summary>
        private double ZPZ()
        {
            TaxQCDataRep.ZFZ zFZ = this.HL.TP1029_TM.Rows[0] as TaxQCDataRep.ZFZ;

            if (!this.WEZ)
            {
                zFZ.W = (zFZ.D = (zFZ.B = ""));
            }

            // Each of QZ and WZ is capped at 500, and the cap is written back into the row. QZ 620
            // with WZ 300 becomes 500 plus 300, a DZ of 800, before ULZ applies TZ.
            if (this.WGZ() >= 65)
            {
                if (zFZ.QZ > 500.0)
                {
                    zFZ.QZ = 500.0;
                }

                if (zFZ.WZ > 500.0)
                {
                    zFZ.WZ = 500.0;
                }

                zFZ.DZ = zFZ.QZ + zFZ.WZ;
                zFZ.IZ = this.ULZ(zFZ.DZ, zFZ.TZ);
                return zFZ.IZ;
            }

            // Below the 65 threshold all four amounts are zeroed and the result is 0.
            double zero = (zFZ.QZ = (zFZ.WZ = 0.0));
            zFZ.DZ = zero;
            zFZ.IZ = zero;
            return 0.0;
        }

        /// <summary>
        /// Runs only when EGZ accepts the value returned by CGZ for the two keys. It adds L27 when
        /// T is absent or starts with neither prefix. It adds L40 when any of FZ, XZ or GZ is
        /// absent or shorter than 4 characters.
        /// </summary>
        private void KPZ(StringCollection V)
        {
            if (!this.EGZ(this.CGZ(YNM.K(22040), YNM.K(14274))))
            {
                return;
            }

            TaxQCDataRep.ZFZ zFZ = this.HL.TP1029_TM.Rows[0] as TaxQCDataRep.ZFZ;

            if (zFZ.DK() || (!zFZ.T.StartsWith(YNM.K(1102)) && !zFZ.T.StartsWith(YNM.K(3688))))
            {
                V.Add(BZM.L(NZM.TP1029TML27));
            }

            if (zFZ.YA() || zFZ.FZ.Length < 4 || zFZ.PA() || zFZ.XZ.Length < 4 || zFZ.HA() || zFZ.GZ.Length < 4)
            {
                V.Add(BZM.L(NZM.TP1029TML40));
            }

            // When QLZ holds, the method returns here, so L26 is never added in that case.
            if (this.QLZ)
            {
                return;
            }

            // L26 is added when W or D is present with exactly 8 characters; a 7-character W does
            // not trigger it.
            if ((!zFZ.NK() && zFZ.W.Length == 8) || (!zFZ.BK() && zFZ.D.Length == 8))
            {
                V.Add(BZM.L(NZM.TP1029TML26));
            }
        }

        /// <summary>
        /// True when EGZ accepts IA on the TP1029_BF row; UPZ writes 0 to that field.
        /// </summary>
        public bool APZ
        {
            get
            {
                TaxQCDataRep.HUZ hUZ = this.HL.TP1029_BF.Rows[0] as TaxQCDataRep.HUZ;
                return this.EGZ(hUZ.IA);
            }
        }

        /// <summary>
        /// Copies O from EL's TP1029_BF row only when FU() is false there; EL must already point to
        /// a data set that has that row.
        /// </summary>
        private void MPZ()
        {
            TaxQCDataRep.HUZ hUZ = this.HL.TP1029_BF.Rows[0] as TaxQCDataRep.HUZ;
            TaxQCDataRep.HUZ hUZ2 = this.EL.TP1029_BF.Rows[0] as TaxQCDataRep.HUZ;

            if (!hUZ2.FU())
            {
                hUZ.O = hUZ2.O;
            }
        }

        /// <summary>
        /// Zeroes five amounts on the TP1029_BF row and VN.HQ together, so the section and the main
        /// row stay consistent.
        /// </summary>
        private void UPZ()
        {
            TaxQCDataRep.HUZ hUZ = this.HL.TP1029_BF.Rows[0] as TaxQCDataRep.HUZ;
            double zero = (hUZ.XA = (hUZ.NA = 0.0));
            hUZ.BA = zero;
            hUZ.WA = zero;
            hUZ.IA = zero;
            this.VN.HQ = zero;
        }

        /// <summary>
        /// False when ZN is null. True at once when VN.TF exceeds ZN.TF: 10 against 8 is true
        /// without looking at AZ. When AQZ accepts the two TF values, the result is true only if
        /// AZ.Z exceeds AZ.OZ. Any other case is false.
        /// </summary>
        private bool FPZ
        {
            get
            {
                if (this.ZN == null)
                {
                    return false;
                }

                if (this.VN.TF > this.ZN.TF)
                {
                    return true;
                }
                else
                {
                    if (this.AQZ(this.VN.TF, this.ZN.TF))
                    {

                        if (this.AZ.Z > this.AZ.OZ)
                        {
                            return true;
                        }
                    }
                }

                return false;
            }
        }
    }
}
