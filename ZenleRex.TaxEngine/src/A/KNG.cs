/*
 * Computes one set of tax amounts by overriding OPG hooks. The constructor fills the KS, TL and ML
 * fields with fixed values; most getters return a constant or forward a field. DES is the main
 * routine: it calls ZSS, fills a P428 row, applies a four-bracket rate table to row.W, subtracts
 * credits, and settles the balance through UpdateBalance, calling it twice around HMS. BES fills a
 * P479 row and calls ZSS partway through. ZSS works out one amount from YS.MS in three brackets
 * capped at 942, and a second from ZS.AK capped at 500. QD adds validation messages that depend on
 * two answers read through GNS.
 */
using System;
using System.Collections.Specialized;
using static ZenleRex.TaxEngine.TaxDataRep;

namespace A
{
    public class KNG : OPG
    {
        /// <summary>
        /// Fills the shared fields before any calculation runs. AgeAmount and AgeAmountThreshold
        /// repeat the values given to TL.N and TL.S, and InfirmDependantAmount repeats KS.HS, so a
        /// change to one of these values should be made in both places.
        /// </summary>
        public KNG(UBG S, int N)
            : base(S, N)
        {
            {
                KS.T = 15.0 / 100.0;
                UL = 4803d;
                FL = 4804.0d;
                KS.IS = 4804.0d;
                KS.XS = 2814.0d;
                KS.HS = 11753.0d;
                KS.PS = 16557.0d;
                KS.FJ = 2302.0d;
                KS.QJ = 5000.0d;
                TL.S = 36976.0d;
                TL.N = 7089.0d;
                TL.W = 1000.0d;
                ML.S = 120.0d;
                ML.N = 400.0d;
                ML.W = 5000.0d;
                ZS.JW = 0.0d;
            }
        }
        /// <summary>
        /// Clears the string and numeric fields to empty or zero. If the PS2 row at index R exists,
        /// it zeroes that row's amounts and then calls DYS; if the row is missing, it returns
        /// before DYS runs.
        /// </summary>
        public override void DP()
        {
            ZS.EG = "";
            ZS.XJ = "";
            ZS.RJ = "";
            ZS.HJ = "";
            ZS.EN = 0.0d;
            YS.RS = 0.0d;
            YS.QG = 0.0d;
            YS.D = "";
            YS.P = "";
            YS.B = "";
            // Assigning PP goes through its setter and writes ZS.EN again, which was already
            // zeroed two lines above.
            PP = 0.0d;
            OIJ row = C.MN.PS2.Rows[R] as OIJ;
            if (row == null) return;
            row.M = row.A = 0.0d;
            row.Z = row.K = row.O = row.W = 0.0d;
            row.Q = row.U = row.T = 0.0d;
            DYS();
        }
        /// <summary>
        /// These statics are not readonly and are shared by every instance, so assigning one
        /// changes the result for all instances. The getters below return them directly.
        /// </summary>
        private static double BasicAmount = 14492.00d;
        private static double SpouseAmount = 14492.00d;
        private static double AgeAmount = 7089.00d;
        private static double AgeAmountThreshold = 36976.00d;
        private static double EligibleDependantAmount = 14492.00d;
        private static double CaregiverAmount = 11619.00d;
        private static double CaregiverThreshold = 21209.00d;
        private static double InfirmDependantAmount = 11753.00d;
        protected override double ESS
        {
            get { return AgeAmount; }
        }
        protected override double SSS
        {
            get { return AgeAmountThreshold; }
        }
        protected override double JSS
        {
            get { return EligibleDependantAmount; }
        }
        protected override double GSS
        {
            get { return ZS.VJ; }
        }
        protected override double NSS
        {
            get { return CaregiverAmount; }
        }
        protected override double WSS
        {
            get { return CaregiverThreshold; }
        }
        protected override double OSS
        {
            get { return InfirmDependantAmount; }
        }
        /// <summary>
        /// PP has no storage of its own; reading or writing it reads or writes ZS.EN.
        /// </summary>
        public override double PP
        {
            get
            {
                return ZS.EN;
            }
            set
            {
                ZS.EN = value;
            }
        }
        protected override double WB()
        {
            return 0d;
        }
        /// <summary>
        /// Picks a rate by comparing ZS.W with ZS.C, ZS.SS and ZS.YS, then adds base.QP(S). For
        /// example, a ZS.W above ZS.C but not above ZS.SS gives 8.6 plus the base rate. The four
        /// rates match the ones DES applies to row.W.
        /// </summary>
        protected override double QP(double S)
        {
            double baseRate = base.QP(S);
            double rate = 0d;
            if (ZS.W <= ZS.C)
            {
                rate = 5.9;
            }
            else if (ZS.W > ZS.C && ZS.W <= ZS.SS)
            {
                rate = 8.6;
            }
            else if (ZS.W > ZS.SS && ZS.W <= ZS.YS)
            {
                rate = 12.2;
            }
            else
            {
                rate = 14.05;
            }
            return rate + baseRate;
        }
        public override string BD
        {
            get { return REN.W(975); }
        }
        protected override string PD
        {
            get { return REN.W(385628); }
        }
        protected override double VES
        {
            get { return ZS.AK; }
        }
        /// <summary>
        /// CB and XB return the highest and lowest bracket rates in QP as fractions: 14.05 becomes
        /// 0.1405, and 5.9 becomes 0.059.
        /// </summary>
        protected override double CB {
            get {
            return 14.05 / 100.0;
        }
        }
        protected override double XB {
            get   {
            return 5.9 / 100.0;   }
        }
        /// <summary>
        /// Write-only. The value is kept in ZS.JW, which the constructor sets to zero.
        /// </summary>
        protected override double RB
        {
            set
            {
                ZS.JW = value;
            }
        }
        /// <summary>
        /// HB and DB return the same two rates that DES passes to AEJ when it computes row.KW.
        /// </summary>
        protected override double HB {
            get {
            return 11.5 / 100.0;
        }
        }
        protected override double DB {
            get {
            return 6.0 / 100.0;
        }
        }
        protected override double PB {
            get
            {
                return ZS.XW;
            }
        }
        protected override double BB {
           get { return  ZS.BW; }
        }
        protected override double EES {
            get    {
        return QS.M;
        }
        }
        protected override double SES {
            get {
        return VS.L;
        }
        }
        protected override double JES {
            get {
        return ZS.XG;
        }
        }
        protected override double GES {
            get {
        return ZS.HG;
        }
        }
        protected override double KB
        {
            get
            {
                return 47.05;
            }
        }

        protected override StringCollection VD
        {
            get
            {
                // Builds a new collection on each read. WARNING_20 is added only when TWS,
                // WNS(YS.QS) and KNS(YS.RS) are all true; otherwise the collection is empty.
                StringCollection warnings = new StringCollection(); if (TWS) {  if (WNS((YS.QS))) { if (KNS(YS.RS)) { warnings.Add(XGG.A(IGG.WARNING_20)); } } } return warnings;
            }
        }
        protected override StringCollection QD
        {
            get
            {
                // Starts from the base messages and adds to them. The checks below compare the two
                // answers with the strings REN.W(499) and REN.W(576).
                StringCollection messages = base.QD;
                string first = GNS(REN.W(913), REN.W(930));
                string second = GNS(REN.W(913), REN.W(980));
                // A first answer that matches neither string gets the empty-answer message.
                if (!first.Equals(REN.W(499)))
                {
                    if (!first.Equals(REN.W(576)))
                    {
                        messages.Add(XGG.A(IGG.BC_NT_Tlicho_Empty));
                    }
                }
                // If both answers equal REN.W(499), the pair is reported as a conflict.
                if (first.Equals(REN.W(499)) && second.Equals(REN.W(499)))
                {
                    messages.Add(XGG.A(IGG.NT_Tlicho1and2_error));
                }
                // If the second answer is not REN.W(499), SS.GY() is false and SS.CJ equals
                // REN.W(499), error1 is added.
                if (!second.Equals(REN.W(499)) && !SS.GY())
                {
                    if (SS.CJ.Equals(REN.W(499)))
                    {
                        messages.Add(XGG.A(IGG.NT_Tlicho2_error1));
                    }
                }
                // If the second answer is REN.W(499), error2 is added when SS.GY() is true or
                // SS.CJ matches neither string.
                if (second.Equals(REN.W(499)))
                {
                    if (SS.GY() || !(SS.CJ.Equals(REN.W(499)) || SS.CJ.Equals(REN.W(576))))
                    {
                        messages.Add(XGG.A(IGG.NT_Tlicho2_error2));
                    }
                }
                return messages;
            }
        }
        protected override double IES()
        {
            return TS.TJ;
        }
        protected override double CES()
        {
            return TS.XG;
        }
        /// <summary>
        /// When LS.FS is above ZS.C, the result is built from KWS applied to TS.SW with a fixed
        /// factor, not from LS.FS itself; otherwise LS.FS is used. LS.VS is added in both cases.
        /// HES follows the same pattern with ES and ZS.
        /// </summary>
        protected override double XES()
        {
            double income = LS.FS;
            if (income > ZS.C)
            {

                return KWS(TS.SW, 16.949152542372882) + LS.VS;
            }
            return income + LS.VS;
        }
        protected override double RES()
        {
            return TS.ZJ + TS.AG + TS.FG + TS.QG + TS.BG + RS.TJ + UYS.HW(UYS.MN.RC269, REN.W(13172));
        }
        protected override double LES()
        {
            double total = 0d;
            // Covers entries 9 through 20, which is twelve reads. Each key is made by appending
            // the number to the REN.W(8138) prefix.
            for (int line = 9; line < 21; line++)
            {
                total += JNS(REN.W(16291), REN.W(8138) + Convert.ToString(line));
            }
            total += JNS(REN.W(8265), REN.W(13172));
            total += D.TJ;
            return total;
        }
        protected override double HES {
            get {
           if (ES.FS > ZS.C)
            {
                    return  KWS(ZS.SW, 16.949152542372882) +  ES.VS;
            }
            return ES.FS +  ES.VS;
        }
              }
        public override void HP(bool S)
        {
        }
        protected override void DES()
        {
            // ZSS runs before the row lookup, so its values are set even when the P428 row is
            // missing and the method returns early.
            ZSS();
            XVJ row = C.MN.P428.Rows[R] as XVJ;
            if (row == null) return;
            UEJ();
            // Bracket bounds and base amounts for the four-rate table below: C, SS and YS are the
            // upper bounds, and D, WS and MS are the base amounts added in the upper three
            // brackets.
            row.C = 42209d;
            row.D = 2490d;
            row.SS = 84420d;
            row.WS = 6120d;
            row.YS = 137248d;
            row.MS = 12565d;
            bool prorated = C.XJ;
            if (prorated)
            {
                // Unlike prorationFactor, this variable is only declared and assigned, and it is
                // never read.
                float prorationAdjustment = GZS;
            }
            float prorationFactor = NZS;
            row.ZJ = KWS(BasicAmount, prorationFactor);
            double amount = 0d;
            row.W = ES.FS;
            row.TJ = KS.A;
            row.VJ = KS.C;
            // When VWS returns false, row.IJ is reset to KS.ES unless ZNS shows it already
            // matches. When VWS returns true, an entered value is lowered to KS.ES only if it is
            // larger and C.TN is false. IG and HG below follow the same rule with KS.QS and KS.ZJ.
            if (!VWS(row, REN.W(384906)))
            {
                if (!ZNS(row.IJ, KS.ES))
                {
                    row.IJ = KS.ES;
                }
            }
            else if (row.IJ > KS.ES)
            {
                if (!C.TN)
                {
                    row.IJ = KS.ES;
                }
            }
            if (!VWS(row, REN.W(384925)))
            {
                if (!ZNS(row.IG, KS.QS))
                {
                    row.IG = KS.QS;
                }
            }
            else if (row.IG > KS.QS)
            {
                if (!C.TN)
                {
                    row.IG = KS.QS;
                }
            }
            // Under 18 with a positive KS.LS, the amount is KS.LS plus KS.HS, capped at KS.PS. For
            // example, 2000 plus 11753 gives 13753, which is under 16557. At 18 or over, the
            // amount is KS.HS only when D.HJ is positive. Either result then goes through KWS with
            // GZS.
            if (LGS() < 18.0)
            {
                amount = KS.LS;
                if (amount > 0.0d)
                {
                   amount += KS.HS;
                    row.XG = amount > KS.PS ? KS.PS : amount;
                }
                else
                {
                    row.XG = 0d;
                }
            }
            else
            {
   if(D.  HJ> 0.0d)
                {
                   
                   row.  XG=  KS.HS;
                }
                else{
row.  XG= 0.0d;
                }
            }
  row.  XG=   KWS(row.  XG  , GZS );
            if(!VWS(row,REN.W ( 384965 )))
            {
                if(!ZNS(row.  HG ,KS.  ZJ))
                {
                   row.  HG=  KS.ZJ;
                }
            }
            else
            {
if( row.  HG> KS.  ZJ&& !C.  TN)
                {
                   row.  HG=  KS.ZJ;
                }
            }
            row.  ZN=  KS.UJ;
            row.  AG=  D.OJ;
            row.  FG=  D.YJ;
            row.  QG=  D.ZJ;
            row.  VG=  D.RJ ;
            if(row.VG> TL.W)
                    {
               row.VG=TL.W;
            }
            row.  PG=  D.  EG;
            row.  TW=  P.  M;
            row.  BG=  EWS(C.MN.PS11,REN.W (4944 ));
            row.  GN=  KWS(JNS(C.MN.PS2,REN.W ( 7679 )),C.XJ? prorationFactor:1.0 );
            row.  VN=  JNS(C.MN.UserSchedule9,REN.W (3894 ));
            row.  CN=  JNS(C.MN.UserSchedule9,REN.W (4748 ));
            // Exactly one branch runs. For example, with W = 50000, the second branch applies: R =
            // 50000 - 42209 = 7791, L = KWS(7791, 0.086), and SW = L + 2490.
            if(row.W<= row.C)
            {
                row.K=row.W;
                 row.T=row.K- row.Z  ;
                 row.M=  KWS(  row.T,0.059);
                 row.U=row.M+ row.A  ;
                   row.SW=row.U  ;
            }
            else
            {
             if( row.W <=   row.SS&& row.W> row.C  )
                {
                    row.V=row.W ;
                     row.R=  row.V-row.C  ;
                     row.L=KWS(  row.R ,0.086);
                     row.P=row.L+row.D;
                    row.SW= row.P;
               }
               else
               {
                   if(row.W<= row.YS && row.W> row.SS)
                    {
                        row.ES=  row.W;
                        row.JS=row.ES-row.SS;
                       row.GS=KWS(row.JS, 0.122);
                       row.OS=row.GS+row.WS;
                        row.SW=row.OS;
                    }
                    else
                    {
                        row.KS=row.W ;
                        row.ZS=row.KS-row.YS;
                        row.TS=  KWS( row.ZS ,0.1405);
                        row.AS=row.TS+  row.MS  ;
                         row.SW= row.AS;
                    }
                }
                    
            }
            // prorationFactor is applied once on either path. Without proration it goes into MJ;
            // with proration MJ stays at SpouseAmount and the factor is applied to QJ after OWS.
            if(!prorated)
            {
                row.MJ=KWS(SpouseAmount,prorationFactor);
            }
            else{
                row.  MJ=SpouseAmount;
            }
            if(TWS)
            {
               row.AJ=D.HS;
               row.  QJ=  OWS(row.MJ,row.AJ);
                if(prorated)
                {
                    row.QJ=KWS(row.QJ, prorationFactor);
                }
                // When MW is false, the spouse amount is dropped even if TWS is true.
                if(!MW )
                {
                   row.QJ  =0.0d ;
                }
                }
                else
                {
                    row.AJ=    row.UJ=0.0d;
                    row.  QJ=0.0d;
                    }
            // At most one of QJ and VJ is kept. VJ survives only when it is larger than QJ and
            // D.BS exceeds D.LS, and in that case QJ is cleared.
            if(row.  VJ>row.QJ  )
            {
                if(D.BS>D.LS )
                {

                    row.QJ=0.0d;
                    
                }
                else
                {
                    row.VJ=0.0d;
                }
            }
            else
            {
                row.VJ=0.0d;
            }


           // A negative JS.OS is added back by subtracting it. The total is then multiplied by 3%
           // and capped at KS.FJ. For example, 50000 gives 1500, which is below 2302.
           amount=L. WJ;
            if(JS.OS<0.0d)
            {
                amount-=JS.OS;
            }
            amount *= 0.03d;
        row.  KN=   amount < KS.FJ?amount: KS.FJ;
        row.  WN=  D.  KG;
        row.  YN=   OWS(row.  WN ,row.  KN );
        row.  TN=   row.  YN +   row.  ZN ;
 // Sums the credit amounts into row.AN. D.TJ is added directly, row.TG is included though this
 // method never sets it, and the RC269 entry is added at the end.
 amount=  row.  ZJ;
            amount+=row.TJ;
            amount+=row.QJ;
            amount+=row.  VJ   ;
            amount +=row.  IJ;
            amount+=row.AG;
            amount+=row.FG;
            amount+=D.TJ;
            amount+=row.QG;
            amount+=row.  VG;
            amount+=row.  IG;
            amount +=row.  XG;
            amount+=row.  HG;
            amount+=row.  PG;
            amount+=row.BG;
            amount+=row.TG;
            amount+=row.  GN;
            amount+=row.  TN   ;
            amount+=JNS(C.MN.RC269,REN.W ( 13172));
            row.  AN=amount;
            // The summed credits use the lowest rate, 0.059. Of the two UserSchedule9 amounts, VN
            // uses 0.059 and CN uses 0.1405.
            row.  QN=KWS(amount,0.059);
            row.IN=KWS(row.  VN,0.059);
            row.XN=KWS(row.  CN,0.1405);
            row.  HN=   row.IN +   row.  XN ;
            row.  PN=row.  WW=   row.QN +   row.  HN ;
            row.GW=row.  SW+row.JW;
            // The rates passed to AEJ are the values returned by HB and DB.
            row.KW=AEJ(0.115,0.06);
 row.MW=KWS(row.TW,0.45);
row.UW=row.WW+row.KW+row.MW;
row.FW=OWS(row.GW,row.UW);
// VW is taken from T691 only when WNS accepts that form's REN.W(5946) entry; otherwise it is zero.
if(WNS(JNS(C.MN.T691,REN.W ( 5946))))
{
    row.  VW=JNS(C.MN.T691,REN.W ( 385481 ));
}
else
{
    row.VW=0.0d;
}
row.QW=KWS(row.VW,0.45);
row.CW=row.FW+row.QW;
// The balance is computed first with XW at zero, so HMS receives BW before the T2209 amount is
// known. UpdateBalance then runs again once XW is read. Changing this order would change what HMS
// sees.
row.  XW=0.0d;
UpdateBalance(row);
HMS(row.BW);
row.XW=JNS(C.MN.T2209,REN.W(385042));
UpdateBalance(row);
JAS();
YZS();
        }
        /// <summary>
        /// Derives RW from CW and XW, then BW from RW and DW. It has to be called again whenever XW
        /// or DW changes.
        /// </summary>
        private void UpdateBalance(XVJ S)
        {
            S.RW=OWS(S.CW,S.XW);
            S.BW=OWS(S.RW,S.DW);
        }
        public override void XP(bool S)
        {
            if (S)
            {
                YS.ES = REN.W(995);
            }
            else
            {
                YS.ES=REN.W(7168);
            }
        }
        /// <summary>
        /// Fills the P479 row, sets B.VS to its capped total SJ, and calls ZSS in the middle.
        /// Without TWS, FS is 350 only at age 18 or over. With TWS, FS and QS are both 350 only
        /// when VWS approves the REN.W(7557) entry and C.XJ is false.
        /// </summary>
        protected override void BES()
        {
            LVJ row = C.MN.P479.Rows[R] as LVJ;
            if (row == null) return;
            row.OS = L. WJ;
            if(JS.OS<0.0d)
            {
                row.OS   -=JS.OS;
            }
            row.KS=ES.M+ES.W;
            row.  ZS = ES.YS;
            row.  YS=OWS(row.OS,row.KS);
            row.MS=OWS(row.YS,row.ZS);
            ZSS();
            // row.AS is zeroed only when C.XJ is set; otherwise it keeps whatever value the row
            // already holds.
            if (C.XJ) { row.AS = 0d;}
            if (!TWS)
            {
                row.FS = 0d;
                if (LGS() >= 18.0)
                {
                    row.FS = 350d;
                }
                row.QS = 0d;
                row.RS = 0d;
            }
            else if (VWS(row, REN.W(7557)) && !C.XJ)
            {
                row.FS = 350d;
                row.QS = 350d;
                if (C.BJ)
                {
                    UYS.OW(UYS.MN.P479, REN.W(7557),   REN.W(7168));
                }
            }
            else
            {
                if (C.BJ)
                {
                    if (!C.HJ)
                    {
                        UYS.OW(UYS.MN.P479, REN.W(7557),   REN.W(995));
                    }
                }
                row.FS = 0d;
                row.QS = 0d;
                row.RS = 0d;
            }
            row.VS = row.FS + row.QS;
            row.IS = row.AS;
            // When C.BJ is set, RS is reloaded from the P479 REN.W(4807) entry, overriding the
            // zeros set above.
            if (C.BJ)
            {
                row.RS = UYS.HW(UYS.MN.P479, REN.W(4807));
            }
            row.PS = row.IS + row.RS;
            row.BS = OWS(row.VS, row.PS);
            row.SJ = row.AS + row.BS;
            // SJ is capped at 942, the same cap that ZSS applies to KS.IJ.
            if (row.SJ > 942.0d)
            {
                row.SJ = 942.0d;
            }
            B.VS = row.SJ;
        }
        /// <summary>
        /// Runs the base ZSS first. It then computes a three-bracket amount from YS.MS into YS.AS
        /// and a second amount from ZS.AK into ZS.DW.
        /// </summary>
        protected override void ZSS()
        {
            double income = 0d;
            base.ZSS();
            GPG brackets = default(GPG);
                // The bracket tops chain without a gap: 12000 at 0.026 gives 312, which is M, and
                // 312 plus 36000 at 0.0125 gives 762, which is Q.
                brackets.W = 0;
                brackets.O = 26.0/1000;
                brackets.K = 0;
                brackets.Z = 12000.00;
                brackets.T = 125.0/10000d;
                brackets.M = 312;
                brackets.A = 48000.00;
                brackets.U = 10.0/1000;
                brackets.Q = 762.00;
            income = YS.MS;
            // For example, an income of 20000 falls in the second bracket: (20000 - 12000) ×
            // 0.0125 = 100, plus 312 gives 412. An income of 100000 gives 1282, which is then
            // capped at 942.
            if (income <= brackets.Z)
            {
                KS.CJ = income;
                KS.XJ = brackets.W;
                KS.RJ = KS.CJ - KS.XJ;
                KS.HJ = KS.RJ * brackets.O;
                KS.DJ = brackets.K;
                KS.IJ = KS.PJ = KS.HJ + KS.DJ;
            }
            else if (income > brackets.Z && income <= brackets.A)
            {
                KS.BJ = income;
                KS.EG = brackets.Z;
                KS.SG = KS.BJ - KS.EG;
                KS.JG = KS.SG * brackets.T;
                KS.GG = brackets.M;
                KS.IJ = KS.NG = KS.JG + KS.GG;
            }
            else if (income > brackets.A)
            {
                KS.WG = income;
                KS.OG = brackets.A;
                KS.KG = KS.WG - KS.OG;
                KS.YG = KS.KG * brackets.U;
                KS.TG = brackets.Q;
                KS.IJ = KS.MG = KS.YG + KS.TG;
            }
            if (KS.IJ > 942.0d)
            {
                KS.IJ = 942.0d;
            }
            YS.AS = KS.IJ;
            KS.SS = ZS.AK;
            KS.JS = 100.00;
            KS.KS = 100.00;
            // Below 100, ZS.DW takes ZS.AK directly and the intermediate fields are zeroed.
            // Otherwise half of OWS(AK, 100) is added to 100 and capped at 500. For example, if
            // OWS gives 200, the result is 200; the cap is reached when OWS gives 800.
            if (KS.SS < 100.00)
            {
                ZS.DW = ZS.AK;
                KS.GS = KS.OS = KS.YS = 0.0d;
                return;
            }
            KS.GS = OWS(KS.SS, KS.JS);
            KS.OS = KS.GS * 0.5;
            KS.YS = KS.OS + KS.KS;
            if (KS.YS > 500.0d) KS.YS = 500.00;
            ZS.DW = KS.YS;
        }
    }
}
