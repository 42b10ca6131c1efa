using System;
using System.Linq;
using ZenleRex;
using ZenleRex.TaxEngine;
using static ZenleRex.TaxEngine.TaxDataRep;

namespace A
{
    public class RLM : ME
    {
        public RLM(GLM V) : base(V) { }

        new void XQK(KTA x) { 
            UWA uwa = P.DM.T1206.Rows[(int)C] as UWA;
            x.DU = x.OM;
            x.TU = x.PA;
            x.IU = uwa.KZ;
            x.YU = ULZ(x.TU, x.IU);
            x.OU = x.YM;
            x.PU = x.RA;
            x.CU = x.OU - x.PU;
            // A zero or negative HU sets SU to 0 instead of dividing, so there is no division by
            // zero.
            if (x.HU > 0) { x.SU = x.CU * x.TM / x.HU; } else { x.SU = 0; }
            x.EU = x.YU + x.SU;
            x.RU = ULZ(x.DU, x.EU);
        }
        new void GQK(KTA x)
        {
            UWA uwa = P.DM.T1206.Rows[(int)C] as UWA;
            x.ZF = x.YA;
            x.KF = uwa.KZ;
            x.AF = x.ZF - x.KF;
            x.MF = x.JA;
            x.UF = ULZ(x.AF, x.MF);
            x.FF = x.VF;
            // FF is VF capped at UF.
            if (x.FF > x.UF) { x.FF = x.UF; }

            x.XF = x.VF - R.L;
            // XQK reads OM, PA, YM, RA and TM, so its results only hold once the caller has set them.
            XQK(x);
            x.GF = x.RU;
            x.QF = x.XF + x.GF;
            x.BF = x.QF - x.JF;
        }

        void QQK(KTA c)
        {
            c.WF = c.JZ;
            if (ZQZ(c.FX)) { c.SX = 0; }
            // When P.WM is not set, DF is reset to KZ.E if TP() holds or TF does not start with
            // dat.
            if ((c.TP() == true) || (!c.TF.StartsWith(dat))) { if (!P.WM) { c.DF = KZ.E; } }
            // When P.WM is not set, DF is capped at KZ.E.
            if (c.DF > KZ.E) { if (!P.WM) { c.DF = KZ.E; } }
            c.IF = c.WF - c.DF;
            c.YF = c.HF * 2;
            // Fixed weights: 3/2 turns 1000 into 1500 and 4/3 turns 3000 into 4000.
            c.OF = c.RF * 3 / 2;
            c.PF = c.VX * 4 / 3;
            c.SF = c.KX * 2;
            c.AX = c.YF + c.OF + c.PF + c.CF + c.SF;
            c.MX = c.IF;
            // MX is IF capped at the weighted total AX.
            if (c.MX > c.AX) { c.MX = c.AX; }
            c.UX = c.FX * 2;
            c.XX = c.JX * 2;
            c.QX = c.WX * 4 / 3;
            c.LX = c.DX * 3 / 2;
            c.NX = c.TX * 2;
            c.IX = c.XX + c.QX + c.LX + c.NX;
            c.YX = ULZ(c.UX, c.IX);
            c.OX = c.AX - c.MX;
            c.PX = c.YX;
            // PX is capped at what AX has left after MX.
            if (c.PX > c.OX) { c.PX = c.OX; }
            c.CX = c.PX * .8;
            c.SX = c.CX;
            // Capped at 2000, e.g. a PX of 3000 gives CX 2400, which is cut to 2000.
            if (c.SX > 2000) { c.SX = 2000; }
            c.HX = c.MX * .8;
            c.EX = c.SX + c.HX;
            c.RX = KZ.S;
            c.VG = ULZ(c.EX , c.RX);
        }
        public override string KVZ()
        {
            // Returns "OK" when this row has no KTA record, so no figures on the return are
            // touched.
            UWA uwa = P.DM.T1206.Rows[(int)C] as UWA;
            KTA main = P.DM.T691.Rows[ (int)C] as KTA;
            if (main == null) return "OK";
            bool debug = ZQZ(main.RM);
            // Everything below reads and writes the KTA row picked by C; the helper steps assume
            // that same row has already been filled this far.
            main.K = S.FK - S.XK - KZ.LZ; //* tad busload fare income
            main.U = ULZ(main.A, main.M);//inheritance
            main.N = ULZ(main.Q, main.L);//donation
            main.T = main.B + main.W + main.D;//share of divident income
            main.P = main.K + main.U + main.N + main.T;//* other sum
            main.VZ = main.C + main.S + main.E;//share of capital gain
            main.KZ = ULZ(main.O, main.VZ);//* capital gain  
            main.AZ = main.P + main.KZ; //income from apportionment

            main.MZ = CGZ("Part_B_Sec_B_Section_BI_1.6" , "4_2");//*375
            main.GZ = CGZ("Part_B_Sec_A", "5.1")  + CGZ("Part_B_Sec_A", "6.1");
            
            // A negative value makes chargeable income, the 30% figure and the exempted amount all
            // zero, while the current-year allowance is still recorded.
            if (main.MZ < 0)
            {
                main.LZ = 0;
                main.DZ = 0;
                main.JZ = 0;
                main.WZ = UZ.QZ;
                main.BZ = 0;
            }
            else
            {
                main.LZ = main.UZ + main.FZ + main.GZ + main.QZ; // brought forward allowances b/f
                main.JZ = main.MZ - main.LZ; //* chargeable income
                main.BZ = main.JZ * .3;
                main.WZ = UZ.QZ; //* current year allowance c/y
                if (main.JZ > 0)
                {
                    main.DZ = main.BZ;
                }
                else
                {
                    // When chargeable income is zero or below, the 30% figure is capped at the
                    // current-year allowance; above zero it is taken whole.
                    main.DZ = main.BZ; if (main.DZ > main.WZ) { main.DZ = main.WZ; } //* chargeable income exempted c/y
                }
            }
            main.PZ = main.AZ + main.DZ;//* individual income for tax calculation unit

            main.OZ = RQZ("Part_B_Sec_B", "Section_BI_2.3") + CGZ("Part_G_HAWK_B", "24_4") * .5;
            main.SZ = main.OZ;
            main.HZ = main.CZ; //* Deductible allowance of contribution of MPF scheme
            main.EZ = ULZ(main.SZ, main.HZ);
            // 40% of whatever ULZ leaves of SZ after HZ, e.g. 5000 gives 2000.
            main.RZ = main.EZ * .4;
            main.VK = main.CZ + main.RZ;
            main.ZK = ULZ(main.OZ, main.VK);//* portion of deductible voluntary contribution

            main.KK = RQZ("Part_B_Sec_B", "Section_BI_3.1");
            main.UK = main.KK + main.AK + main.MK;
            main.FK = main.UK * .6; //* rental expenses

            main.JK = main.QK + main.NK; //* Interest payable

            main.BK = main.PZ + main.ZK + main.FK + main.JK; //* Share of net income from investment
            main.CK = UZ.VZ;
            main.TK = UZ.AZ;
            // Fixed rate on TK, e.g. 23000 * .130435 is about 3000.
            main.IK = main.TK * .130435;
            main.PK = ULZ(main.CK, main.TK);//* home loanonterest
            // Fixed rate on the ULZ result, e.g. 69000 * .275362 is about 19000.
            main.YK = main.PK * .275362;
            main.WK = main.IK + main.YK; //* portion of deductible home loan interest
            main.HK = S.R;
            main.DK = main.HK * .6; //* rent deductible at 60%

            // QQK fills VG on the same row, so it has to run before EK is read.
            QQK(main);
            main.EK = main.VG;
            main.RK = main.WK + main.DK + main.EK; //* allowances
            main.VA = ULZ(main.BK, main.RK); //* share of net income for TCU b/f special Deduction

            // Fixed special deduction; KA is left as ULZ of VA and this amount.
            main.ZA = 40000; //* BI special deduction
            main.KA = ULZ(main.VA, main.ZA);
            main.AA = main.KA; //* Net chargeable income

            main.FA = main.AA * .15;
            main.XA = E.CM; //* PI net income from establishments
            main.GA = E.RK + E.KA + E.JA + E.BA;
            main.QA = main.GA * .15;
            main.NA = main.XA - main.QA + R.VZ; //* surplus (+) or deficit (-) from establishments
            main.JA = ULZ(main.FA, main.NA); //* Share of net income

            main.BA = R.A;
            main.WA = E.CM;
            main.DA = R.U;
            main.TA = R.Q;
            main.IA = main.WA + main.DA + main.TA; //* PI rental income from properties
            main.YA = ULZ(main.BA, main.IA); //* Share of net income

            // GQK reads YA and JA and writes FF, so it has to run after both are set and before OA
            // is read.
            GQK(main);
            main.OA = main.FF;
            main.PA = main.YA - main.OA; //* apportioned tax reduction

            main.RA = CGZ("Part_B_Property_MPF", "Schedule_B_C3"); //* Item 1 annual allocable amount
            main.HA = CGZ("Part_G_Property_Charts", "26_8");
            main.EA = main.PA + main.CA + main.HA; //* item 3
            main.ZM = main.RA + main.VM;
            main.KM = ULZ(main.EA , main.ZM);


            main.AM = R.UZ;
            if (AZ.AZ.Equals("invalid 473269") )
            {
                main.UM = 0;
            }
            else
            {
                main.UM = CGZ("Part_G_Property_Charts", "23.1");
            } 
            main.FM = R.GZ; //* item J actual MR allowance excluding negative rental income
            main.XM = main.AM + main.UM + main.FM;
            
            main.GM = ULZ(main.KM, main.XM); //* total allowance 


            main.QM = CGZ("Part_B_Property_MPF", "Schedule_B_C1"); //* rents 
            main.LM = CGZ("Part_B_Property_MPF", "Schedule_B_C2"); //*premiums 
            main.NM = main.QM + main.LM;
            main.JM = main.NM * .15;
            main.WM = CGZ("Part_B_Property_MPF", "5.1");
            // Two thirds of WM, e.g. 3000 gives about 2000.
            main.BM = main.WM * .666666;
            main.TM = main.BM + main.DM;
            main.IM = main.JM;
            if (main.IM > main.TM) main.IM = main.TM;
            main.YM = main.IM;
            // YM is first capped at TM, then raised to at least RA, so RA acts as a floor.
            if (main.YM < main.RA) main.YM = main.RA; //* smaller of elect expenses and allowance on MR


            main.OM = main.JA;
            // OM, PA, YM, RA and TM are all set now, so GQK runs again to fill RU, GF, QF and BF.
            GQK(main);
            main.PM = main.YM;
            main.CM = ULZ(main.OM, main.PM);//! net chargeable income for tax calculation purposes


            main.SM = main.GM;
            main.HM = main.CA;
            main.EM = ULZ(main.SM, main.HM);

            main.RM = ULZ(main.CM, main.EM);//* net income from victualling business
            // When P.YK is set, RM is forced to zero and so goes down the ZQZ branch below.
            if (P.YK == true) { main.RM = 0; }
            if (ZQZ(main.RM))
            { for (int ijk = 96; ijk <= 107; ijk++) { main[LK.K + System.Convert.ToString(ijk)] = 0d; } main.ZU = uwa.TZ; main.UU = uwa.TZ; main.BU = uwa.OZ; if (!debug) { return "OK"; } }
            else
            {
                main.VU = main.PA;
                main.AU = main.OM;
                main.XU = main.CM;
                main.ZU = uwa.TZ;
                main.KU = ULZ(main.VU, main.ZU);
                main.MU = main.KU;
                // MU is at least AU.
                if (main.MU < main.AU) main.MU = main.AU;
                main.UU = uwa.TZ;
                main.FU = main.MU + main.UU;
                main.LU = main.XU + main.GU;
                main.BU = uwa.OZ;

                main.WU = main.LU;
                // WU is at least BU.
                if (main.WU < main.BU) main.WU = main.BU;

                // Only this path copies WU into R.JZ and returns "OK"; any other RM that is not
                // zeroed returns "END".
                if (EGZ(main.RM)) { R.JZ = main.WU; return "OK"; }

            }
            
            return "END";
        }
    }
}
