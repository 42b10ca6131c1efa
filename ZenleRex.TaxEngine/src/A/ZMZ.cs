/*
 * Supplies one jurisdiction's amounts, rates and row calculations to the WEZ base, for the row at
 * index V in several tables of A.BM. The constructor seeds constants into GN, OX, AN and YN. OKX
 * clears HX, BX and the PS2 row before handing off to CFX. The overridden properties and small
 * methods feed fixed rates and row values to base-class code. OPX, reached through PKX, fills the
 * P428 row in order: bracket tax, credit amounts, running totals, and then
 * CalculateTaxAfterCredits, which runs the two NLT schedules between its reduction steps. UPX
 * fills the NLT1129 schedule and publishes its total in E.LX.
 */
using System;
using System.Data;
using System.Collections.Specialized;
using ZenleRex;
using ZenleRex.Status;

namespace A
{
    public class ZMZ : WEZ
    {
        /// <summary>
        /// Scaled by the proration factor in OPX to give TS2.QP; WPX exposes the equal
        /// personalAmountCap.
        /// </summary>
        double basicPersonalAmount = 9498.0;
        /// <summary>
        /// FPX returns dependantBaseAmount; dependantMaxAmount, scaled by the factor, caps TS2.VP
        /// in OPX.
        /// </summary>
        double dependantBaseAmount = 8538.0;
        double dependantMaxAmount = 7761.0;

        /// <summary>
        /// OPX uses spouseBaseAmount as the starting amount TS2.IP; spouseMaxAmount caps the
        /// resulting TS2.YP.
        /// </summary>
        double spouseBaseAmount = 8538.0;
        double spouseMaxAmount = 7761.0;
        double ageAmount = 6063.0;

        /// <summary>
        /// RPX and IPX return ageThreshold and incomeLimit.
        /// </summary>
        double ageThreshold = 33226.0;
        double personalAmountCap = 9498.0;
        double incomeLimit = 17757.0;

        public ZMZ(NTZ engine, int index)
            : base(engine, index)
        {
            E.LX = 0.0;

            GN.K = 1150.0;
            GN.P = 500.0;
            GN.Z = 0.0;
            GN.M = 0.75;
            GN.O = 0.0;
            GN.B = 100.0;
            GN.U = 0.5;
            GN.S = 75.0;

            GN.R = 550.0;
            GN.Q = 0.3333;
            GN.W = 300.0;

            OX.S = 0.15;

            VN = 3016.0; 
            JN = 3016.0; 

            // These four OX values repeat the XC, ZC and MC values below; OX.EX is 9425 = 6409 +
            // 3016, which matches OC.
            OX.AX = 6409.0;
            OX.YX = 3016.0;
            OX.VX = 2564.0;
            OX.EX = 9425.0;
            
            XC =  6409.0;
            ZC =  3016.0;
            MC =  2564.0;
            // OC = 6409 + 3016 = 9425.
            OC = XC + ZC;

            OX.VP = 2069.0;
            // OX.JP is set far above any realistic amount.
            OX.JP = 100000000.0;
            AN.K = 6063.0;
            AN.P = 1000.0;
            YN.K = 60.0;
            YN.P = 200.0;
            YN.Z = 5000.0;
            E.LX = 0.0;
        }

        /// <summary>
        /// Fields on HX and BX, and BKX (stored in HX.PM), are reset before the row type check.
        /// Because of that order, they end up cleared even when the method returns early.
        /// </summary>
        public override void OKX()
        {
          
            HX.OZ = "";
            HX.DP = "";
            HX.EP = "";
            HX.TP = "";
            HX.TO = MXM.Z(404663);
            HX.PO = 0.0;
            HX.MO = 0.0;
          

            HX.UB = 0.0;
            HX.RB = 0.0;
            HX.WB = 0.0;


            HX.VB = 0.0;
            HX.UH = 0.0;

            BX.FZ = 0.0;
            BX.C = "";
            BX.D = "";
            BX.E = "";
            BKX = 0.0;

            // If row V of PS2 is not an ILP, the method returns before any row fields are zeroed
            // and before CFX runs.
            if (!(this.A.BM.PS2.Rows[this.V] is ZenleRex.TaxEngine.TaxDataRep.ILP))
            {
                return;
            }

            ZenleRex.TaxEngine.TaxDataRep.ILP TS2 = this.A.BM.PS2.Rows[V] as ZenleRex.TaxEngine.TaxDataRep.ILP;

            TS2.S = TS2.Q = TS2.Z = TS2.M = TS2.O = TS2.B = TS2.U = 0.0;
            TS2.L = TS2.W = 0.0;

            CFX();

        }

        protected override double BPX
        {
            get { return IKM.B; }
        }

        protected override double SPX
        {
            get { return ageAmount; }
        }

        protected override double RPX
        {
            get { return ageThreshold; }
        }

        protected override double FPX
        {
            get { return dependantBaseAmount; }
        }

        protected override double QPX
        {
            get { return HX.VP; }
        }

        protected override double WPX
        {
            get { return personalAmountCap; }
        }

        protected override double IPX
        {
            get { return incomeLimit; }
        }

        public override double BKX
        {
            get { return HX.PM; }
            set { HX.PM = value; }
        }

        /// <summary>
        /// Picks a bracket rate by comparing HX.Z with the thresholds HX.A, HX.KX, HX.BX and HX.WX,
        /// and adds it to the base result. The rate is given in percent (8.7), while TKX and EKX
        /// give the same rates as fractions (0.087 and 0.183). Example: if HX.Z lies between HX.A
        /// and HX.KX, the method returns 14.5 plus the base value.
        /// </summary>
        protected override double ET(double value)
        {

            double TX = base.ET(value);
            double rate = 0.0;

            if (HX.Z <= HX.A)
            {
                rate = 8.7;
            }
            else if (HX.Z <= HX.KX && HX.Z > HX.A)
            {
                rate = 14.5;
            }
            else if (HX.Z <= HX.BX && HX.Z > HX.KX)
            {
                rate = 15.8;
            }
            else if (HX.Z <= HX.WX && HX.Z > HX.BX)
            {
                rate = 17.3;
            }
            else
            {
                rate = 18.3;
            }


            return rate + TX;
        }

        protected override double QKX()
        {
            return 0.00;
           
       }

      

        public override string  KT 
        {
            get 
           {
               return MXM.Z(980);
            }
        }

        protected override string TE
        {
            get { return MXM.Z(404867); }
        }

      
        /// <summary>
        /// Takes the base collection and passes it to FZP, which receives the same instance before
        /// it is returned.
        /// </summary>
        protected override StringCollection YE
        {
            get
            {
                ZenleRex.TaxEngine.TaxDataRep.XLP T4 = this.A.BM.P428.Rows[V] as ZenleRex.TaxEngine.TaxDataRep.XLP;
                StringCollection Sc = base.YE;
                FZP(Sc);
                return Sc;
            }
        }

        protected override StringCollection VE
        {
            get
            {
                return  base.VE;
            }
        } 

      

        /// <summary>
        /// EKX and TKX are the highest and lowest bracket rates used in OPX, as fractions.
        /// </summary>
        protected override double EKX
        {
            get { return 0.183; }
        }

        protected override double TKX
        {
            get { return 0.087; }
        }

        protected override double KXX
        {
            set { HX.KO = value; }
        }


        protected override double XXX
        {
            get { return 0.054; }
        }

        protected override double PXX
        {
            get { return 0.035; }
        }

        protected override double ZXX
        {
            get { return HX.NO; }
        }

        protected override double MXX
        {
            get { return HX.OH; }
        }

        protected override double OXX
        {
            get { return IX.S; }
        }

        protected override double BXX
        {
            get { return GX.N; }
        }

        protected override double HXX
        {
            get { return HX.CZ; }
        }

        protected override double UXX
        {
            get { return HX.EZ; }
        }

        protected override double XE
        {
            get { return HX.EZ;}
        }

        /// <summary>
        /// Returns UX.EZ only when A.EP is set; otherwise it returns zero.
        /// </summary>
        protected override double ZE
        {
            get
            {
                if (A.EP) return UX.EZ; else return 0.0;
            }
        }

        protected override double EPX
        {
            get { return N.ZP; }
        }
       
        protected override double NXX
        {
            get { return HX.QH; }
        }

        

        protected override Boolean JE
        {
            get { return WUX((DataRow)HX, MXM.Z(404695)); }   
        }

        /// <summary>
        /// XKX and MKX set HX.TO the same way: one key when flag is true and another when it is
        /// false.
        /// </summary>
        public override void XKX(Boolean flag)
        {
            if (flag)
            {
                HX.TO = MXM.Z(1005);
            }
            else
            {
                HX.TO = MXM.Z(5195);
            }
        }

        protected override double IKX
        {
            get { return 51.3; }
        }

        protected override double CXX()
        {
            return UX.WP;
        }

        protected override double DXX()
        {
            return UX.CZ;
        }

        /// <summary>
        /// 11.49425287356322 is 1 / 0.087, the reciprocal of the lowest bracket rate. When JX.FX
        /// exceeds HX.A, UX.TM goes through OUX with that value; otherwise JX.FX is used directly.
        /// JX.WX is added in both cases.
        /// </summary>
        protected override double EXX()
        {
            double amount = JX.FX;

            if (amount > HX.A)
            {
                return OUX(UX.TM, 11.49425287356322) + JX.WX;
            }
            else
            {
                return amount + JX.WX;
            }
        }

        protected override double TXX()
        {
            return UX.QP;
        }

        protected override double KPX()
        {
            return UX.TM;
        }

        protected override double XPX()
        {
            return UX.AH + NFX;
        }

        protected override double PPX()
        {
            return UX.XM;
        }

        protected override double ZPX()
        {
            return HX.JH + JFX;
        }

        public override void MKX(Boolean flag)
        {
            if (flag)
            {
                HX.TO = MXM.Z(1005);
            }
            else
            {
                HX.TO = MXM.Z(5195);
            }
        }

       

        /// <summary>
        /// This getter has a side effect: it copies HX.TM into GX.C before choosing between the
        /// same two forms as EXX, using T.FX and T.WX.
        /// </summary>
        protected override double MPX
        {
            get
            {
                GX.C = HX.TM;

                if (T.FX > HX.A)
                {
                    return OUX(HX.TM, 11.49425287356322) + T.WX;
                }
                else
                {
                    return T.FX + T.WX;
                }
            }
        }

        /// <summary>
        /// CPX runs before the row type check. So a row V in P428 that is not an XLP still gets
        /// CPX, but nothing after it.
        /// </summary>
        protected override void OPX()
        {
            CPX();

            if (!(this.A.BM.P428.Rows[V] is ZenleRex.TaxEngine.TaxDataRep.XLP))
            {
                return;
            }


            ZenleRex.TaxEngine.TaxDataRep.XLP TS2 = this.A.BM.P428.Rows[V] as ZenleRex.TaxEngine.TaxDataRep.XLP;

            IZP();

            // Bracket thresholds come in pairs with the tax accumulated up to each threshold.
            // Example: 37929 × 0.087 ≈ 3300, then 3300 + (75858 − 37929) × 0.145 ≈ 8800, then 8800
            // + 59574 × 0.158 ≈ 18212, then 18212 + 54172 × 0.173 ≈ 27584.
            TS2.A = 37929.0;
            TS2.C = 3300.0;
            TS2.KX = 75858.0;
            TS2.ZX = 8800.0;
            TS2.BX = 135432.0;
            TS2.SX = 18212.0;
            TS2.WX = 189604.0;
            TS2.LX = 27584.0;

            Boolean isPartYear = A.YP;

            if (isPartYear)
            {
                float prorationFactor = XQX;
            }

            float factor = PQX;

            TS2.QP = OUX(basicPersonalAmount, factor);

            double amount = 0.0;

            TS2.Z = KHX(MXM.Z(6700), MXM.Z(10525));
            TS2.WP = OX.Q;

            amount = OX.V;
            double limit = OUX(dependantMaxAmount, factor);

            // Keeps the smaller of OX.V and the scaled dependantMaxAmount.
            TS2.VP = (amount > limit) ? limit : amount;

            // If the WUX check on the row fails, JP is set to OX.XX unless HHX holds for the two
            // values. If the check passes, the row's JP is kept, but it is lowered to OX.XX when
            // larger, unless A.OM is set. JZ follows the same pattern against OX.GX.
            if (!WUX((DataRow)TS2, MXM.Z(404370)))
            {
                if (!HHX(TS2.JP, OX.XX))
                {
                    TS2.JP = OX.XX;
                }
            }
            else if (TS2.JP > OX.XX)
            {
                if (!this.A.OM)
                {
                    TS2.JP = OX.XX;
                }
            }

            if (!WUX((DataRow)TS2, MXM.Z(404389)))
            {
                if (!HHX(TS2.JZ, OX.GX))
                {
                    TS2.JZ = OX.GX;
                }
            }
            else if (TS2.JZ > OX.GX && !this.A.OM)
            {
                TS2.JZ = OX.GX;
            }

            // VBX() below 18 selects OX.CX. Otherwise OX.AX is used when C.NP is positive, and
            // zero when it is not. The chosen value is then passed through OUX with XQX.
            if (VBX() < 18)
            {
                TS2.CZ = OX.CX;
            }
            else if (C.NP > 0.0)
            {
                TS2.CZ = OX.AX;
            }
            else
            {
                TS2.CZ = 0.0;
            }
            TS2.CZ = OUX(TS2.CZ, XQX);

            if (TS2.AW() || !WUX(TS2.TP))
            {
                TS2.EZ = HC;
            }

            TS2.SM = OX.YP;
            TS2.LZ = C.ZP;
            TS2.AZ = C.OP;
            TS2.YZ = C.HP;
            TS2.VZ = C.JP;
            // VZ is capped at AN.P, which the constructor sets to 1000.
            if (TS2.VZ > AN.P)
            {
                TS2.VZ = AN.P;
            }
            TS2.KM = C.KZ;
            TS2.XM = GX.PX;
            TS2.OM = OUX(IX.N, this.A.YP ? factor : 1.0);

            // Exactly one branch runs, chosen by taxable amount TS2.Z. The excess over the bracket
            // floor goes through OUX at that bracket's rate and is added to the floor's
            // accumulated tax. Example: Z = 50000 gives V = 50000 − 37929 = 12071 at 0.145, plus C
            // = 3300. The result always lands in TS2.TM.
            if (TS2.Z <= TS2.A)
            {
                TS2.O = TS2.Z;
                TS2.U = TS2.O - TS2.B;
                TS2.S = OUX(TS2.U, 0.087);
                TS2.Q = TS2.S + TS2.R;
                TS2.TM = TS2.Q;
            }
            else if (TS2.Z <= TS2.KX && TS2.Z > TS2.A)
            {
                TS2.L = TS2.Z;
                TS2.V = TS2.L - TS2.A;
                TS2.N = OUX(TS2.V, 0.145);
                TS2.D = TS2.N + TS2.C;
                TS2.TM = TS2.D;
            }
            else if (TS2.Z <= TS2.BX && TS2.Z > TS2.KX)
            {
                TS2.T = TS2.Z;
                TS2.XX = TS2.T - TS2.KX;
                TS2.PX = OUX(TS2.XX, 0.158);
                TS2.MX = TS2.PX + TS2.ZX;
                TS2.TM = TS2.MX;
            }
            else if (TS2.Z <= TS2.WX && TS2.Z > TS2.BX)
            {
                TS2.OX = TS2.Z;
                TS2.HX = TS2.OX - TS2.BX;
                TS2.UX = OUX(TS2.HX, 0.173);
                TS2.RX = TS2.UX + TS2.SX;
                TS2.TM = TS2.RX;
            }
            else
            {
                TS2.QX = TS2.Z;
                TS2.IX = TS2.QX - TS2.WX;
                TS2.GX = OUX(TS2.IX, 0.183);
                TS2.AX = TS2.GX + TS2.LX;
                TS2.TM = TS2.AX;
            }

            // In a full year, the proration factor is applied to IP here. In a part year, IP stays
            // unscaled, and YP is scaled after the spouseMaxAmount cap instead.
            if (!isPartYear)
            {
                TS2.IP = OUX(spouseBaseAmount, factor);
            }
            else
            {
                TS2.IP = spouseBaseAmount;
            }

            // When UUX is false, GP, LP and YP are all zeroed. When it is true, AP is IP minus
            // C.VX floored at zero, and YP is that amount capped at spouseMaxAmount and zeroed
            // again unless ZB holds.
            if (UUX)
            {
                TS2.GP = C.VX;
                amount = TS2.IP - TS2.GP;
                amount = amount < 0.0 ? 0.0 : amount;
                TS2.AP = amount;
                TS2.YP = amount > spouseMaxAmount ? spouseMaxAmount : amount;
                if (isPartYear)
                {
                    TS2.YP = OUX(TS2.YP, factor);
                }
                if (!ZB)
                {
                    TS2.YP = 0.0;
                }
            }
            else
            {
                TS2.GP = TS2.LP = TS2.YP = 0.0;
            }

            // Only one of VP and YP survives. VP is kept, and YP zeroed, only when VP is larger
            // and C.NX exceeds C.YX; in every other case VP is zeroed. Example: VP 5000, YP 3000,
            // C.NX ≤ C.YX zeroes VP.
            if (TS2.VP > TS2.YP && C.NX > C.YX)
            {
                TS2.YP = 0.0;
            }
            else
            {
                TS2.VP = 0.0;
            }

            // A negative XX.UX is subtracted, which increases the base. Three percent of the
            // result is then capped at OX.VP (2069). Example: 50000 gives 1500, which is below the
            // cap, so it stays 1500.
            amount = N.ZP;
            if (XX.UX < 0.0)
            {
                amount -= XX.UX;
            }
            amount *= 0.03;
            TS2.HM = amount < OX.VP ? amount : OX.VP;
            TS2.BM = C.UZ;
            TS2.UM = MUX(TS2.BM, TS2.HM);
            TS2.RM = TS2.UM + TS2.SM;

            // A.VM is forced true only for the RZP calls. The finally block restores the previous
            // value even if RZP throws.
            Boolean previousState = this.A.VM;
            this.A.VM = true;
            try
            {
                if (!WUX((DataRow)TS2, MXM.Z(404408)) || !UUX)
                {
                    RZP(TS2, HPX());
                    if (this.A.EP && !HIX)
                    {
                        RZP(TS2, 0.0);
                    }
                }
            }
            finally
            {
                this.A.VM = previousState;
            }

            // Running totals build on one another: GH and AH feed YH, then VH, JH, NH and QM in
            // turn. Each total must be computed after the fields it sums.
            TS2.GH = TS2.QP + TS2.WP + TS2.YP + TS2.VP + TS2.JP;
            TS2.AH = TS2.LZ + TS2.AZ + TS2.YZ + C.UP + C.RP + C.QP + N.C + TS2.MZ;
            TS2.YH = TS2.GH + TS2.AH;
            TS2.VH = TS2.YH + TS2.VZ + TS2.JZ;
            TS2.JH = TS2.VH + TS2.CZ + TS2.EZ;
            TS2.NH = TS2.JH + TS2.KM + TS2.XM + TS2.IZ + TS2.OM;
            TS2.QM = TS2.NH + TS2.RM + JFX;
            TS2.GM = OUX(TS2.QM, 0.087);
            // The two UserSchedule9 lines are taken at the lowest and highest bracket rates, 0.087
            // and 0.183.
            TS2.AM = OUX(KHX((DataTable)this.A.BM.UserSchedule9, this.A.BM.UserSchedule9.Line16Column), 0.087);
            TS2.VM = OUX(KHX((DataTable)this.A.BM.UserSchedule9, this.A.BM.UserSchedule9.Line17Column), 0.183);
            TS2.NM = TS2.AM + TS2.VM;
            TS2.ZO = TS2.DM = TS2.GM + TS2.NM;
            TS2.XO = TS2.TM + TS2.KO;
            TS2.UO = D.S;
            HX.OO = WZP(0.054, 0.035, true);
            TS2.SO = OUX(TS2.UO, 0.58);
            TS2.FO = TS2.ZO + TS2.OO + TS2.HO + TS2.SO;
            TS2.QO = MUX(TS2.XO, TS2.FO);

            // IO is taken from T691 only when ZHX holds for the other T691 value; otherwise it is
            // zero.
            if (ZHX(KHX((DataTable)this.A.BM.T691, MXM.Z(6852))))
            {
                TS2.IO = KHX((DataTable)this.A.BM.T691, MXM.Z(404894));
            }
            else
            {
                TS2.IO = 0.0;
            }

            TS2.WO = OUX(TS2.IO, 0.58);
            TS2.AO = TS2.QO + TS2.WO;
            DIX(TS2.AO);
            TS2.NO = KHX((DataTable)this.A.BM.T2209, MXM.Z(404564));
            // CalculateTaxAfterCredits must follow DIX and the NO lookup, because it starts from
            // AO and NO. SH then uses the MH it sets.
            CalculateTaxAfterCredits(TS2);
            MGX();
            TS2.SH = MUX(TS2.MH, TS2.GB);
            BQX();
        }

        /// <summary>
        /// Applies successive reductions through MUX: NO, OX.DP, the NLT1272 schedule (through RB),
        /// the NLT1297 schedule (through HB), RH and WB, ending with MH, which gives OH. Each
        /// schedule call sits between the step whose result it reads and the step that uses its
        /// output.
        /// </summary>
        private void CalculateTaxAfterCredits(ZenleRex.TaxEngine.TaxDataRep.XLP row)
        {
            row.CO = MUX(row.AO, row.NO);
            row.XB = OX.DP;
            row.ZB = MUX(row.CO, row.XB);
            CalculateScheduleNLT1272();
            row.QB = MUX(row.ZB, row.RB);
            CalculateScheduleNLT1297();
            row.GB = MUX(row.QB, row.HB);

            // VB is capped at 75000 before it is added to UH.
            if (row.VB > 75000.0)
            {
                row.VB = 75000.0;
            }
            row.RH = row.VB + row.UH;
            row.PH = MUX(row.GB, row.RH);

            // WB is loaded when A.EP is set, then forced to zero in a part year. It is also forced
            // to zero when SUX is false, ZHX(WB) holds and the WUX check on AX fails.
            if (this.A.EP)
            {
                row.WB = UFX.AO((DataTable)UFX.BM.P428, MXM.Z(404903));
            }
            if (this.A.YP)
            {
                row.WB = 0.0;
            }
            if (!SUX && ZHX(row.WB) && !WUX((DataRow)AX, MXM.Z(14645)))
            {
                row.WB = 0.0;
            }
            row.IB = MUX(row.PH, row.WB);

            // The BX block assembles BX.A from KX, N and XX values, using MUX. BX.A is used below
            // as EB.
            BX.S = MUX(QFX, AX.GP);
            BX.R = KX.EX + KX.KP;
            BX.Q = BX.S + BX.R;
            BX.W = KX.DX + KX.TX;
            BX.L = MUX(BX.Q, BX.W);
            BX.Z = MUX(N.OP, KWX + BX.KB);
            BX.M = N.N + N.CX;
            BX.O = BX.Z + BX.M;
            BX.B = XX.N + XX.OX;
            BX.U = MUX(BX.O, BX.B);
            BX.A = BX.L + BX.U;

            // && binds tighter than ||, so this reads as (!UUX || (OHX(WB) && WUX check)) && not
            // part year.
            if ((!UUX || OHX(row.WB) && WUX((DataRow)row, MXM.Z(404695))) && !this.A.YP)
            {
                row.YB = 859.0;
                if (UUX)
                {
                    row.JB = 479.0;
                }
                else
                {
                    row.JB = 0.0;
                }
                if (ZHX(row.VP))
                {
                    row.CB = 479.0;
                }
                else
                {
                    row.CB = 0.0;
                }
                // The sum is capped at 1338 = 859 + 479, so when both JB and CB are 479 the total
                // of 1817 drops to 1338.
                row.DB = row.YB + row.JB + row.CB;
                if (row.DB > 1338.0)
                {
                    row.DB = 1338.0;
                }
                row.EB = BX.A;
                // A nonzero JB or CB selects the higher threshold, 34727, instead of 20537. The
                // difference is passed through OUX at 0.16 and taken from DB to give MH.
                if (ZHX(row.JB) || ZHX(row.CB))
                {
                    row.TB = 34727.0;
                }
                else
                {
                    row.TB = 20537.0;
                }
                row.KH = MUX(row.EB, row.TB);
                row.XH = OUX(row.KH, 0.16);
                row.MH = MUX(row.DB, row.XH);
            }
            else
            {
                row.YB = row.JB = row.CB = row.DB = row.EB = row.TB = row.KH = row.MH = row.XH = 0.0;
            }

            row.OH = MUX(row.IB, row.MH);
        }

        /// <summary>
        /// Reads HX.ZB and writes the allowed claim to HX.RB. Returns without changes when row V is
        /// not a GGP.
        /// </summary>
        private void CalculateScheduleNLT1272()
        {
            ZenleRex.TaxEngine.TaxDataRep.GGP schedule = this.A.BM.NLT1272.Rows[V] as ZenleRex.TaxEngine.TaxDataRep.GGP;
            if (schedule == null)
            {
                return;
            }

            // When VBX() is under 18, a positive Z is zeroed. A diagnostic is raised through A.DB
            // only when A.FM equals one specific key.
            if (VBX() < 18 && schedule.Z > 0.0)
            {
                if (this.A.FM.Equals(MXM.Z(29487)))
                {
                    this.A.DB(GZZ.Z, LZZ.AgeLess18, MXM.Z(498), MXM.Z(404916));
                }
                schedule.Z = 0.0;
            }

            schedule.O = schedule.Z + schedule.M;
            schedule.B = schedule.O;
            // The claim is capped at 50,000 and then at HX.ZB, so this credit can never exceed the
            // tax it reduces.
            if (schedule.B > 50000.0)
            {
                schedule.B = 50000.0;
            }
            schedule.U = HX.ZB;
            // S is the smaller of the capped claim and U. Example: O = 60000 is capped to B =
            // 50000, and U = 20000 gives S = 20000. W is then MUX of 60000 and 20000.
            schedule.S = schedule.B;
            if (schedule.S > schedule.U)
            {
                schedule.S = schedule.U;
            }
            HX.RB = schedule.S;
            schedule.R = schedule.O;
            schedule.Q = schedule.S;
            schedule.W = MUX(schedule.R, schedule.Q);
            schedule.N = schedule.L + schedule.A + schedule.V;
            schedule.C = MUX(schedule.W, schedule.N);
        }

        /// <summary>
        /// Same steps as the NLT1272 schedule, without the age check. It reads HX.QB and writes
        /// HX.HB, and returns when row V is not an LGP.
        /// </summary>
        private void CalculateScheduleNLT1297()
        {
            ZenleRex.TaxEngine.TaxDataRep.LGP schedule = this.A.BM.NLT1297.Rows[V] as ZenleRex.TaxEngine.TaxDataRep.LGP;
            if (schedule == null)
            {
                return;
            }

            schedule.O = schedule.Z + schedule.M;
            schedule.B = schedule.O;
            if (schedule.B > 50000.0)
            {
                schedule.B = 50000.0;
            }
            schedule.U = HX.QB;
            schedule.S = schedule.B;
            if (schedule.S > schedule.U)
            {
                schedule.S = schedule.U;
            }
            HX.HB = schedule.S;
            schedule.R = schedule.O;
            schedule.Q = schedule.S;
            schedule.W = MUX(schedule.R, schedule.Q);
            schedule.N = schedule.L + schedule.A + schedule.V;
            schedule.C = MUX(schedule.W, schedule.N);
        }

        /// <summary>
        /// M is Z passed through OUX at 0.15, and U is O + B. Their sum is stored both in the
        /// schedule and in E.LX, which the constructor starts at zero.
        /// </summary>
        protected override void UPX()
        {
            ZenleRex.TaxEngine.TaxDataRep.IGP schedule = this.A.BM.NLT1129.Rows[V] as ZenleRex.TaxEngine.TaxDataRep.IGP;
            if (schedule == null)
            {
                return;
            }

            schedule.M = OUX(schedule.Z, 0.15);

            schedule.U = schedule.O + schedule.B;
            schedule.S = schedule.M + schedule.U;
            E.LX = schedule.S;


        }

        /// <summary>
        /// Two keys run OPX and one runs UPX, each returning true. Any other key goes to the base
        /// implementation.
        /// </summary>
        public override Boolean PKX(string key)
        {
            if (key == MXM.Z(29487)) { OPX(); return true;}
            if (key == MXM.Z(29502)) { OPX(); return true;}
            if (key == MXM.Z(29472)) { UPX(); return true;}

            return base.PKX(key);
        }



    }
}
