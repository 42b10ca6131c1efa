/*
 * Computes one row's tax, allowance and deduction figures from fixed constants and rates, as a
 * sealed override of PR. The constructor loads constant holders (YD, T, ZD, AE, V.KC), and LO
 * clears V and U fields and the ANC row before calling BV. RP computes a four-band charge on P.BB
 * into the SMC row, builds deductions and a net amount, sets O.F and ends by calling SP. SP caps
 * the TMC row's amounts against O.F and spreads each leftover over three fields in order.
 * GetBranchRate maps Q.GC to a rate that both WO and ApplyBranchRate use, and ApplyBranchRate
 * writes its results to O.Q and O.H.
 */
using System;
using ZenleRex.NativeDatabase;
using System.Collections.Specialized;
using ZenleRex.TaxEngine2010;
using static ZenleRex.TaxEngine.TaxDataRep;

namespace A
{
    public sealed class GYC :PR
    {

        /// <summary>
        /// Passes source and rowIndex to the base, then fills the constant holders by plain
        /// assignment, so any later write to these holders replaces the values set here.
        /// </summary>
        public GYC( OBB source, int rowIndex ):base(source,rowIndex)
        {
              
            YD.A = 1150;
            YD.B = 500;
            YD.C = 0;
            YD.D = .75;
            YD.E = 0;
            YD.F = 100;
            YD.G = 0.5;
            YD.H = 75;
            YD.I = 550;
            YD.J = .3333;
            YD.K = 300;


            // Static fields are initialised before any instance runs, so T.DC receives 2052 here;
            // RP uses the same allowanceCap for row.DD, so changing it moves both.
            T.DC = allowanceCap ;
            T.EC = 100000000 ;
            T.MB = GR.TC ;
            T.NB = GR.UC ;
            
            ZD.A = 32961;
            ZD.B = 6537;
            ZD.C = 2000;
            
            AE.A = 120;
            AE.B = 400;
            AE.C = 5000;
            
            V.KC = 0;

        }

        #region Methods

        /// <summary>
        /// RP multiplies this by the factor LV through VR to give row.SB.
        /// </summary>
        static double baseAllowance= 10527 ;
        static double allowanceCap = 2052 ;

        /// <summary>
        /// Resets a fixed set of V and U fields, then zeroes the ANC row's columns and calls BV.
        /// When the row cast fails it returns before zeroing the row and BV is not called.
        /// </summary>
        public override void LO()
        {

            V.CC = 0 ;
            V.DC = "" ;
            U.BB = 0 ;
            U.CB = 0 ;
            U.MB = 0 ;
            U.NB = 0 ;
            U.PB = 0 ;
            U.QB = 0 ;
            U.TB = 0 ;
            U.DC = 0 ;
            U.EC = 0 ;
            U.GC = 0 ;
            U.IC = 0 ;
            U.AD = 0 ;
            U.P = "" ;
            U.Q = "" ;
            U.R = "" ;

            // MO's setter writes V.AD, so this clears that field.
            MO = 0;


            ANC row = SDD.B(J.KD ).Rows[K] as ANC;

            if( row == null )
            {
                
                return;
                
            }
            
            row.C = row.D = row.E = row.F = row.H = row.I = 0;
            row.G = row.J = row.K = 0;

            BV();

        }


        /// <summary>
        /// Reads and writes V.AD and keeps no state of its own.
        /// </summary>
        public override double MO
        {

            get
            {

                return V.AD ;

            }


            set
            {

                V.AD = value ;

            }


        }


        /// <summary>
        /// 0.1276 is also the top-band rate in RP and the rate RP applies to the Ca50 cell.
        /// </summary>
        protected override double ZO
        {

            get
            {

                return 12.76 / 100 ;
                
            }

            
        }


        /// <summary>
        /// Write-only; a value assigned here is stored in V.YD.
        /// </summary>
        protected override double AP
        {


            set
            {
                
                V.YD = value ;
                
            }


        }


        /// <summary>
        /// RP passes the same two literals, 15.08/100 and 4.51/100, straight to VZ instead of
        /// reading BP and CP.
        /// </summary>
        protected override double BP
        {

            get
            {

                return 15.08 / 100 ;

            }

        }


        protected override double CP
        {

            get
            {

                return 4.51 / 100 ;

            }

        }
        

        protected override double DP
        {

            get
            {

                return V.AF ;
                
            }


        }
        

        protected override double EP
        {

            get
            {

                // V.SF is the same field ApplyBranchRate copies into its row.FD.
                return V.SF ;
                
            }


        }
        
            
        protected override double TP
        {

            get
            {

                return V.AG ;
                
            }


        }
        

        public override string ZN
        {

            get
            {


                return "20075" ;
                
            }


        }
        

        protected override string YN
        {

            get
            {

                return "30010110370002750012776062405" ;
                
            }


        }
        

        /// <summary>
        /// Starts from the base list and adds one message for "20075" only when AR holds for both
        /// W.N and M.LB.
        /// </summary>
        protected override StringCollection TN
        {

            get
            {

                StringCollection list=base.TN;

                if(AR( W.N))
                {
                    if(AR(M.LB))
                    {


                        list.Add( XEC.I( VEC.NH , "20075" ) )  ;


                    }


                }


                return list;



            }


        }
        

        /// <summary>
        /// Empty override, so calling it here has no effect.
        /// </summary>
        public override void HO(bool flag)
        {



        }
        

        protected override double CQ
        { 
    
            get{

                return NEC.G ;


            }

        }
        

        /// <summary>
        /// VP, WP and YP each read a single cell through J.QE for the given index.
        /// </summary>
        protected override double VP(int index)
        {

            return J.QE( index , "A2" , "1" ) ;
            
        }


        protected override double WP(int index)
        {

            return J.QE( index , "A2" , "2" ) ;
            
        }


        protected override double YP(int index)
        {

            return J.QE( index , "praed01" , "DisabledCovered" ) ;
            
        }


        /// <summary>
        /// Adds eleven cells: nine A2 columns, column 21 of A7 and column 20 of A44.
        /// </summary>
        protected override double ZP(int index)
        {

            return J.QE( index , "A2" , "3" ) + J.QE( index , "A2" , "20" ) + J.QE( index , "A2" , "12" ) + J.QE( index , "A2" , "5" ) + J.QE( index , "A2" , "4" ) + J.QE( index , "A2" , "21" ) + J.QE( index , "A2" , "11" ) + J.QE( index , "A2" , "10" ) + J.QE( index , "A2" , "9" ) + J.QE( index , "A7" , "21" ) + J.QE( index , "A44" , "20" ) ;
            
        }


        /// <summary>
        /// Sums A2 columns tp9 to tp23 (fifteen columns, upper bound exclusive), then adds A2
        /// column 11, M.LB, M.QB and A44 column 20.
        /// </summary>
        protected override double FQ()
        {

            double total=0;
            
            for(int i=9;i<24;i++)
            {
                
                total+=XQ("A2","tp"+Convert.ToString(i));
                    

            }
            

            total+=XQ("A2","11");
            total+=M.LB;
            total+=M.QB;
            total+=XQ("A44","20");
            


            return total;
            
        }


        public override void KO(bool flag)
        {



         }


        /// <summary>
        /// Uses VR on V.WD only when P.BB exceeds V.M; otherwise P.BB is returned as it stands.
        /// </summary>
        protected override double GQ
        {

            get
            {


                if(P.BB>V.M)
                {

                    return VR( V.WD , 14.204545454545453 ) ;


                }


                    return P.BB ;


            }


        }
        

        /// <summary>
        /// Caps the TMC row in stages against O.F. Example: O.F = 30000 and T.GC = 10000 give Z =
        /// 10000 and GB = 20000; with BB + CB = 27000, JB is cut to 20000, which is also under the
        /// 25000 ceiling.
        /// </summary>
        protected override void SP()
        {

            TMC row = UDD.B(J.KD ).Rows[K] as TMC;

            if( row == null )
            {
                return;
            }

            

            // When SQ() is below 19 and AR holds for row.BB, BB is cleared and J.EF reports it.
            if(SQ()<19)
            {
                if(AR(row.BB))
                {

                    row.BB=0;

                    J.EF( UEC.C , VEC.Z ) ;




                }


            }


            row.X = T.GC ;
            row.Y = row.EB = O.F ;
            row.Z = row.X ;


            if( row.Z > row.Y )
            {

                row.Z = row.Y ;


            }


            row.DB = row.BB + row.CB ;
            row.FB = row.Z ;
            row.GB = row.EB - row.FB ;
            row.JB = row.DB ;


            if( row.JB > row.GB )
            {
                
                row.JB = row.GB ;

            
            }



            if( row.JB > 25000 )
            {
                
                row.JB = 25000 ;

            
            }


            // A QB above 1250 is reset to 0 and reported through J.HF, not capped at 1250.
            if( row.QB > 1250 )
            {

                row.QB= 0 ;

                J.HF( UEC.C, VEC.M , "قسط الرسم" , "كتلة الـ10010 لم تكن زيرو قمت بتصفيرها" );
            
            }
            
            row.VB = row.QB + row.TB ;
            row.WB = O.F ;
            // YB is what O.F leaves after Z and JB, so ZB can only take room the first two stages
            // did not use.
            row.XB = row.Z + row.JB ;
            row.YB = row.WB - row.XB ;
            row.ZB = row.VB ;


            if( row.ZB > row.YB )
            {
                
                row.ZB = row.YB ;

            
            }


            row.KC = row.JB + row.ZB + row.IC ;
            // ApplyBranchRate looks up the same table by J.KD and K and writes ID there, so it has
            // to run before row.MC reads row.ID.
            ApplyBranchRate();
            row.MC = row.ID;
            row.NC = row.Z + row.KC + row.MC;
            O.DB = row.NC ;
            // The part of DB not used by JB is split over MB, NB and PB in that order. Example:
            // remaining 5000, MB 3000 and NB 4000 leave MB at 3000, cut NB to 2000 and set PB to
            // 0.
            double remaining = row.DB - row.JB ;
            row.AC = remaining ;


            // When J.JD is true, MB, NB and PB keep their values uncapped, while AC is still set.
            if( !J.JD )
            {
                
                if( row.MB > remaining )
                {
                    
                    row.MB = remaining ;

                    row.NB=row.PB=0;
                
                }
                else 
                {
                    
                    remaining -= row.MB ;

                    if( row.NB > remaining )
                    {
                        
                        row.NB = remaining ;

                        row.PB = 0 ;
                    
                    }
                    else 
                    {
                        
                        remaining -= row.NB ;

                        if( row.PB > remaining )
                        {
                            
                            row.PB = remaining ;
                        
                        }

                    }

                }

            
            }
            


            // The same ordered split is applied to DC, EC and GC against VB minus ZB.
            remaining = row.VB - row.ZB ;
            row.BC = remaining ;


            if( row.DC > remaining )
            {
                
                row.DC = remaining ;

                row.EC = row.GC = 0 ;
            
            }
            else
            {
                
                remaining -= row.DC ;

                if( row.EC > remaining )
                {
                    
                    row.EC = remaining ;

                    row.GC = 0 ;
                
                }
                else
                {

                    remaining -= row.EC ;

                    if( row.GC > remaining )
                    {
                        
                        row.GC = remaining ;
                    
                    }



                }

            }

                            
            OV();
       
        }
        

        protected override void HQ ( ZMC row )
        {

            row.F = row.E * AE.A ;                
            row.G = row.E * 20 ;   
            row.H = row.F + row.G ;             
            row.J = row.I * AE.B ;                    
            row.K = row.I * 65 ;   
            row.L = row.J + row.K ;                             

        }
        

        /// <summary>
        /// Runs the main calculation on the SMC row and returns early if the cast fails. The steps
        /// depend on each other: the band charge, the deductions and net amount, then O.F, and
        /// finally SP, which reads O.F.
        /// </summary>
        protected override void RP()
        {

            SMC row = TDD.B(J.KD ).Rows[K] as SMC;

            if(row==null){return;}
            
            EQ();

            int i,j;
            float factor;
            double total, amount;

            // Clears tp2_2 to tp5_8 but keeps column 5 in each group, so 4 × 6 = 24 cells are
            // zeroed.
            for (i = 2; i <= 5; i++)
            {

                for (j = 2; j < 9; j++)
                {
                    

                    if(j!=5)
                    {
                        
                        row["tp"+i+"_"+j] = 0d ;

                    
                    }


                    
                }
                
            
            }
            

            row.C = P.BB ;
            
            row.M = 41544 ;
            row.P = 2925 ;
            row.T = 83088 ;
            row.W = 6946 ;
            row.Z = 128800 ;
            row.CB = 12176 ;

            // Four bands with thresholds M, T and Z and base amounts P, W and CB; the amount above
            // the band's lower threshold is charged through VR at that band's rate. Example: C =
            // 50000 falls in the second band, so N = 8456, O = VR(8456, 0.0968) and Q = O + 2925.
            if( row.C <= row.M)
            {

                row.E = row.C; 
                row.G = row.E - row.F; 
                row.H = VR( row.G , 0.0704 );
                row.J = row.H + row.I;


                row.WD=row.J;

            
            }
            else if (row.C <= row.T && row.C > row.M)
            {

                row.L = row.C; row.N = row.L - row.M; row.O = VR(row.N, 0.0968 ); row.Q = row.O + row.P; row.WD = row.Q;

            }
            else if (row.C <= row.Z && row.C > row.T)
            {

                row.S = row.C; row.U = row.S - row.T; row.V = VR(row.U, 0.1144); row.X = row.V + row.W; row.WD = row.X;

            }
            else
            {

                row.Y = row.C; row.AB = row.Y - row.Z; row.BB = VR(row.AB, 0.1276); row.DB = row.BB + row.CB; row.WD = row.DB;

            }
            



            // factor is a float, so LV is held at single precision before it goes to VR.
            factor=LV;


            
            row.SB=VR(baseAllowance,factor);
            row.TB=M.DB;
            row.YB=M.FB;
            row.ZB=M.HB;



            row.AC=M.MB;
            row.KC=M.NB;
            row.LC=M.OB;
            row.MC=M.PB;
            row.NC=M.TB;
            row.OC=M.VB;




            row.EC=M.BC;
            row.QC=row.EC;
            row.SC=M.CC;
            row.UC=M.DC;
            row.VC=M.EC;
            row.WC=M.FC;
            row.YC=M.GC;


            row.ZC=XQ("L16X", "A2_A1121");

            row.BD=VR( XQ( "L18X" , "3" ) , factor );

            // Only one of YB and ZB is kept: ZB if it is strictly larger, otherwise YB, so on a
            // tie ZB is zeroed.
            if(row.ZB>row.YB)
            {

                row.YB=0;
            }
            else
            {

                row.ZB=0;

            }


            row.CD=M.NC;

            
            // DD is 3% of L.OB up to allowanceCap. Example: L.OB = 50000 gives 1500; L.OB = 100000
            // gives 3000, which is cut to 2052.
            amount=L.OB*0.03;

            row.DD=(amount<allowanceCap)?amount:allowanceCap;

            row.FD=UR(row.CD,row.DD);

            row.HD=M.FD;
            row.ID=row.FD+row.HD;


            

            total=0;
            // This loop includes tp9 to tp25 (seventeen columns), two more than FQ's tp9 to tp23.
            for(i=9;i<=25;i++)
            {
                total+=Convert.ToDouble(row["tp"+i]);
            }
            
            
            total+=row.IC;
            total+=row.BD;
            total+=M.QB;
            row.CC=M.YB;
            total+=row.CC;
            total+=M.LB;
            total+=row.ID;
            total+=XQ("A44","20");
            row.KD=total;
            
            
            
            


            row.OD=VR(total,0.0704);
            


            row.QD=VR(XQ("L27X","Ca49"),0.0704);
            row.SD=VR(XQ("L27X","Ca50"),0.1276);
            
            
            
            
            row.TD=row.QD+row.SD;
            row.CE=row.UD=row.OD+row.TD;
            row.AE=row.WD+row.YD;
            
                


            row.EE=VZ(15.08/100,4.51/100);


            row.FE= N.H * 0.44;
            row.GE=N.I*0.44;
            row.JE=row.CE+row.EE+row.FE+row.GE;
            row.KE=UR(row.AE,row.JE);
            
            
            // HE takes the RNX2 8Z2 cell only when AR holds for ght7, the same test
            // ApplyBranchRate uses to choose its DD.
            if(AR(XQ("RNX2","ght7")))
            {
            row.HE=XQ("RNX2","8Z2");
            }
            else
            {
            row.HE=0;
            }


            row.LE= row.HE * 0.44;
            row.NE  =row.KE+ row.LE;
            

            row.OE=row.NE;
            
            
            row.QE=6000;
            


            // TE is UR of OE and the fixed 6000, and XE below is 5% of it.
            row.TE=UR(row.OE,row.QE);

            
            
            


            // ApplyBranchRate runs again inside SP at the end of this method.
            ApplyBranchRate();



            
            row.XE= row.TE * 0.05 ; 
            

            row.ZE=row.NE+row.XE;
            

            row.DF=L.OB;
            row.EF=R.L;

            row.FF=UR(row.DF,row.EF);

            


            row.KF=15000;
            
            // HF = 300 and JF = FF only when FF is under 25000 and either WR is false or VX is
            // true; every other case sets both to 0.
            if(row.FF<25000)
            {
                if(!WR||VX)
                {

                    row.HF=300;
                    row.JF=row.FF; 
                
                }
                else 
                {

                    row.HF=0;
                    row.JF=0;
                
                }
            }
            else
            {

                row.HF=0;
                row.JF=0;
            
            
            }



            // AF is zeroed so the first ComputeNetAmount works without it. That figure goes to FY,
            // then AF is reloaded from RXX amt5 and the net amount is computed again with it.
            row.AF=0;
            FY(ComputeNetAmount(row));
            row.AF=XQ("RXX","amt5");




            row.SF=ComputeNetAmount(row);



            // At SQ() 17 or below KY is called; otherwise O.F takes SF, which SP then uses as the
            // cap for its first stage.
            if(SQ()<=17)
            {

                KY();
            
            }
            else
            {
                
                O.F = row.SF;
            
            
            }


            SP();



        }
        /// <summary>
        /// Writes its working fields into the row as it goes. BF is UR of ZE and AF, the 3% figure
        /// NF comes from UR of JF and KF, and OF is UR of HF and NF. RF is OF limited to 80% of BF,
        /// and the result is UR of BF and RF.
        /// </summary>
        private double ComputeNetAmount(SMC row)
        {


            row.BF = UR(row.ZE, row.AF);
            row.LF = UR(row.JF, row.KF);
            row.NF = row.LF * 0.03;
            row.OF = UR(row.HF, row.NF);
            row.PF = row.BF * 0.8;
            row.RF = row.OF;
            if (row.RF > row.PF) { row.RF = row.PF; }
            return UR(row.BF, row.RF);


        }


        protected override double WO
        {


            get
            {



                // When CR holds for RNX2 ght7, returns O.Q, the value ApplyBranchRate last stored
                // there.
                if(CR( XQ("RNX2","ght7")))
                {

                    return O.Q;
                
                }
                
                bool found;

                
                // With no rate match, found is false and WO returns 0 without calling VR.
                double rate= GetBranchRate( out found );
                
                if(found)
                {

                    return VR( N.L , rate ) ;

                
                }
                else
                {
                    
                    return 0;
                
                
                }


            }

            

        }


        /// <summary>
        /// Seven branch names give .95 and four give .75. When Q.WG() is true, when the name is not
        /// listed, or when an exception is thrown, the method returns 0 with found false.
        /// </summary>
        private double GetBranchRate(out bool found)
        {
            
            
            double rate=0;
            
            found=false;

            try
            {

                if(!Q.WG())

                    switch(Q.GC)
                    {

                        case "فروع الأسكندرية" :
                        case "فروع أسيوط" :
                        case "فروع الأقاليم" :
                        case "فروع الجيزة" :
                        case "فروع الدقهلية" :
                        case "فروع الغربية" :
                        case "فروع القاهرة" :
                            
                            found=true;
                            rate=.95;
                            break;
                        
                        case "فروع الأقاليم الصحراوية" :
                        case "فروع القاهرة الكبرى" :
                        case "فروع جنوب الصعيد" :
                        case "فروع شمال الصعيد" : 
                            
                            found=true;
                            rate=.75;
                            break;

                    }
                        
            }
            catch (Exception)
            {

                
            }
                
            return rate;



        }
        
        
        /// <summary>
        /// Applies the branch rate to the TMC row and publishes results to O.Q and O.H; if the row
        /// cast fails, nothing is written.
        /// </summary>
        private void ApplyBranchRate()
        {

            TMC row = UDD.B(J.KD ).Rows[K] as TMC;

            if( row == null )
            {

                return;

            
            }

            bool found;

            
            double rate= GetBranchRate( out found );

            // ND is written before the found check, so an unmatched branch leaves ND at 0.
            row.ND=rate;
            
            if(found)
            {

                if(AR( XQ("RNX2","ght7")))
                {
                
                    row.DD=XQ("RNX2","8Z2");
                
                
                }
                else
                {


                    row.DD=N.L;


                }


                row.ED=VR(row.DD,rate);


                O.Q=row.ED;
                

                row.FD=V.SF;
                row.GD=row.KC;
                row.HD=UR( row.FD , row.GD );
                // ID uses a fixed 0.95, not the branch rate; for a .75 branch only ED uses .75.
                row.ID=VR( row.HD , 0.95 );
                
                
                row.JD=row.ED+row.ID;
                
                O.H=row.JD;



            
            }
            else
            {

                // When no rate is found, the row fields and both O.Q and O.H are reset to 0, so
                // results from an earlier call do not remain.
                row.DD=row.ED=row.FD=row.GD=row.HD=row.ID=row.JD=O.H=0;
                O.Q=0;
            
            }



        }



        #endregion


    }


}
