/*
 * Calculates a set of schedule, worksheet and credit lines from the dependant rows and the
 * per-filer tables in P.DM, and writes the results back into typed data rows. NKZ runs the full
 * pass in a fixed order: LMZ fills the worksheet, QMZ checks the schedule, OAZ runs on either side
 * of NMZ, and SAZ runs last. LKZ runs only the part that a given key needs. Subclasses supply the
 * abstract amounts and may override the virtual defaults, which are mostly zero, true, false or
 * empty hooks. The bracket and limit structs and the H fields are shared state: this class reads
 * them, and it writes only JH, WH, QH and NH.
 */
using System;
using System.Data;
using System.Collections.Specialized;
using static ZenleRex.TaxEngine.TaxDataRep;

namespace A
{
   /// <summary>
   /// Abstract. This class only reads CS, SS, HS, ES, RS, UH, FH, XH, GH, ZH, KH, AH and MH, so
   /// their values come from outside this class.
   /// </summary>
   public abstract class RGM : FE
   {
      protected RGM.SGM CS;
      
      /// <summary>
      /// Bracket table that RFK reads. U, N and V are rising band ceilings. Each band uses a start
      /// point (K, U or N), a rate (A, Q or B) and a base amount (M, L or W). Z is the flat result
      /// used above V.
      /// </summary>
      protected struct SGM
      {
         public double V, Z, K, A, M, U, Q, L, N, B, W;
      }
      
      protected RGM.HGM SS;
      
      /// <summary>
      /// SS.V is the ceiling above which ValidateScheduleAmounts zeroes V.K. SS.Z is the cap it
      /// applies to V.A.
      /// </summary>
      protected struct HGM
      {
         public double V, Z;
      }
      
      protected RGM.EGM HS;
      
      /// <summary>
      /// HS.V and HS.Z are the per-month multipliers used in OMZ. HS.K caps V.U and row.XZ, and DKZ
      /// exposes it.
      /// </summary>
      protected struct EGM
      {
         public double V, Z, K;
      }

      /// <summary>
      /// Per-dependant limits for the two dependant loops in LMZ: ES for the first loop and RS for
      /// the second.
      /// </summary>
      protected double ES, RS;
      
      /// <summary>
      /// CalculateDependantCredit uses UH, FH, XH and GH, and MXK uses ZH, KH, AH and MH. QH
      /// collects the total dependant credit.
      /// </summary>
      protected double VH, ZH, KH, AH, MH, UH, FH, XH, GH, QH;
      
      /// <summary>
      /// First row of PS14, taken once in the constructor. It is null if that row is not a JJA.
      /// </summary>
      protected ZenleRex.TaxEngine.TaxDataRep.JJA NH;
      
      /// <summary>
      /// Upper age bound for the second branch in YFK. OFK uses a fixed 16 instead.
      /// </summary>
      protected int BH = 16;
      
      /// <summary>
      /// Running totals written by YFK (JH) and OFK (WH). Each method resets its total to zero at
      /// the start.
      /// </summary>
      protected double JH, WH;

      /// <summary>
      /// Registers this instance on V.ZK and sets P.BA to TVZ. Indexing Rows[0] throws if PS14 has
      /// no rows.
      /// </summary>
      public RGM( GLM V, int Z ) : base( V, Z ) 
      {
         V.ZK = this;
         P.BA = TVZ;
         NH = P.DM.PS14.Rows[0] as ZenleRex.TaxEngine.TaxDataRep.JJA;
      }
      
      protected abstract void OAZ();

      protected abstract void SAZ();

      protected abstract double QAZ
      {
         get;
      }

      protected abstract double LAZ(); 

      protected abstract double NAZ();

      protected abstract double JAZ();

      protected abstract double WAZ();

      protected abstract double BAZ();

      protected abstract double DAZ();

      protected abstract double TAZ();

      protected abstract double IAZ();

      protected abstract double YAZ
      {
         get;
      }

      /// <summary>
      /// Exposes HS.K, the same cap that ValidateScheduleAmounts and NMZ apply.
      /// </summary>
      public override double DKZ
      {
         get
         {
            return HS.K;
         }
      }
      
      public override void GKZ( bool V )
      {
         QKZ( V );
      }

      /// <summary>
      /// Copies CZ.A into OZ.A when V is true, and clears it otherwise. IMZ calls it with true on
      /// the fill path and false on the clear path.
      /// </summary>
      protected virtual void XMZ( bool V )
      {
         OZ.A = V ? CZ.A : 0;
      }
      
      /// <summary>
      /// Returns the AF value from NWZ's PS11 only when the XF field equals the compared key, and 0
      /// otherwise. IMZ uses it for V.U.
      /// </summary>
      protected virtual double AUZ()
      {
         if( NWZ.XF( NWZ.DM.PS11, YNM.K(9925) ).Equals( YNM.K(1102) ) )
            return NWZ.AF( NWZ.DM.PS11, YNM.K(3767) );
         return 0;
      }

      /// <summary>
      /// Default of zero with a setter that discards its value. ValidateScheduleAmounts adds both
      /// YMZ and ZUZ into V.Q, so overriding them changes that total.
      /// </summary>
      protected virtual double YMZ
      {
         get
         {
            return 0;
         }
         
         set
         {}
      }

      protected virtual double ZUZ
      {
         get
         {
            return 0;
         }
         
         set
         {}
      }

      /// <summary>
      /// Reads NWZ's PWS row at index C, which throws if that row is missing or not a WJA. IMZ
      /// passes V.K through FLZ with XDZ only when this is false, that is, when AQZ(row.A, HAZ)
      /// holds.
      /// </summary>
      protected virtual bool KUZ
      {
         get
         {
            WJA row = NWZ.DM.PWS.Rows[C] as WJA;

            return !AQZ( row.A, HAZ );
         }
      }
      
      /// <summary>
      /// On the fill path, every listed field comes from the subclass's abstract methods, apart
      /// from V.U, which comes from AUZ. V.A, V.Q and the total fields are left to
      /// ValidateScheduleAmounts.
      /// </summary>
      protected virtual void IMZ( BJA V, bool Z )
      {
         if( Z && !WLZ( P.DM.UserSchedule2, YNM.K(19287) ) )
         {
            DataRow row = NWZ.DM.PWS.Rows[C];
            
            XMZ( true );

            // XDZ is read before LAZ, so the factor reflects the state from before the subclass
            // computes V.K.
            float factor = XDZ;
            
            V.K = LAZ();
            
            if( !KUZ )
               V.K = FLZ( V.K, factor );
            
            V.M = NAZ();
            V.U = AUZ();
            V.L = JAZ();
            V.N = WAZ();
            V.B = BAZ();
            V.W = DAZ();
            V.D = TAZ();
         }
         else
         {
            XMZ( false );

            // The clear path zeroes the same eight fields that the fill path sets, so a later pass
            // never sees stale amounts.
            V.W = V.D = V.B = V.N = V.L = V.U = V.M = V.K = 0;
         }
      }

      /// <summary>
      /// Writes Z to V.IA only when AQZ(V.IA, Z) is false.
      /// </summary>
      protected void BFK( SNA V, double Z )
      {
         if( !AQZ( V.IA, Z ) )
            V.IA = Z;
      }

      /// <summary>
      /// Per-dependant cap used by CAZ. With the default of zero, each counted dependant adds
      /// min(P, 0), so positive amounts contribute nothing.
      /// </summary>
      protected virtual double PAZ
      {
         get
         {
            return 0;
         }
      }
      
      /// <summary>
      /// Adds one message when the claimed amount is greater than CAZ. The claimed amount is JZ.IA,
      /// plus BZ.IA when P.AA is set. For example, 300 plus 200 against a maximum of 400 adds a
      /// message, while an exact match adds none. P.AA also selects which message is used.
      /// </summary>
      protected void WFK( StringCollection V )
      {
         double primaryAmount = 0;
         
         if( P.AA )
            primaryAmount = BZ.IA;
         
         double maximum = CAZ();
         
         double claimed = JZ.IA + primaryAmount;
         
         if( claimed > maximum )
            V.Add( P.AA ? BZM.B( NZM.PrimaryCombinedClaimed, string.Format( YNM.K(6381), claimed ), string.Format( YNM.K(6381), maximum ) ) : BZM.B( NZM.CombinedClaimed, string.Format( YNM.K(6381), claimed ), string.Format( YNM.K(6381), maximum ) ) );
      }
      
      /// <summary>
      /// Returns a fresh YZM for every key and ignores V.
      /// </summary>
      protected override YZM CR( string V )
      {
         return new YZM();
      }

      /// <summary>
      /// Adds min(P, PAZ) for each dependant for whom NA() is false, WK() is false and U is
      /// non-empty.
      /// </summary>
      protected virtual double CAZ()
      {
         double total = 0;

         foreach( LQA dependant in P.DM.Dependant.Rows )
         {
            if( !dependant.NA() )
            {
               if( !dependant.WK() &&  dependant.U.Length != 0 )
               {
                  if( dependant.P > PAZ )
                     total += PAZ;
                  else
                     total += dependant.P;
               }
            }
         }

         return total;
      }
      
      /// <summary>
      /// Returns early when row C of PS2 is not a BJA. IMZ refills the row only when P.AA is set,
      /// but ValidateScheduleAmounts always runs afterwards to cap and total it.
      /// </summary>
      protected virtual void QMZ()
      {
         BJA schedule = P.DM.PS2.Rows[C] as BJA;

         if( schedule == null )
            return;
         
         if( P.AA )
            IMZ( schedule, true );
         
         ValidateScheduleAmounts( schedule );
      }
      
      protected bool DFK
      {
         get
         {
            return WLZ( SZ, YNM.K(465410) );
         }
      }

      /// <summary>
      /// Has two paths. When K is false, ZQZ(UZ.VZ) fails and ZQZ(UZ.AZ) holds, only UZ.VZ is
      /// processed with V, and LM mirrors WM. Otherwise JM comes from UZ.AZ with Z, NM is
      /// ULZ(UZ.VZ, UZ.AZ), BM is NM with V, WM is JM plus BM, and LM is zero. Passing K = true
      /// forces the second path.
      /// </summary>
      protected double TFK( double V, double Z, bool K = false )
      {
         if( !K )
         {
            if( !ZQZ( UZ.VZ ) )
            {
               if( ZQZ( UZ.AZ ) )
               {
                  // All four fields are reset first so that nothing left from an earlier long-path
                  // result survives.
                  QZ.JM = QZ.NM = QZ.BM = QZ.WM = 0;
                  QZ.NM = UZ.VZ;
                  QZ.WM = QZ.BM = FLZ( UZ.VZ, V );
                  QZ.LM = QZ.WM;
                  
                  return QZ.LM;
               }
            }
         }
         
         QZ.LM = 0;
         QZ.JM = FLZ( UZ.AZ, Z );
         QZ.NM = ULZ( UZ.VZ, UZ.AZ );
         QZ.BM = FLZ( QZ.NM, V );
         QZ.WM = QZ.JM + QZ.BM;

         return QZ.WM;
      }
      
      /// <summary>
      /// Resets every JZ field and four LZ fields in one chained assignment.
      /// </summary>
      protected void IFK()
      {
         JZ.UK = JZ.AK = JZ.KK = JZ.VK = JZ.RZ = JZ.HZ = JZ.SZ = JZ.PZ = JZ.OZ = JZ.IZ = JZ.TZ = JZ.WZ = JZ.JZ = JZ.QZ = JZ.GZ = JZ.FZ = JZ.UZ = JZ.AZ = JZ.KZ = JZ.R = JZ.S = JZ.P = JZ.O = JZ.D = JZ.B = JZ.L = JZ.Q = JZ.M = 0;
         LZ.GZ = LZ.QZ = LZ.LZ = LZ.JZ = 0;
      }

      //=========================================================================
      private void ValidateScheduleAmounts( BJA V )
      {
         // Separate filing requires the first P.KA check to hold and the second to fail.
         bool separateFiling = P.KA( YNM.K(9253), YNM.K(9283) ) && !P.KA( YNM.K(9253), YNM.K(9298) );

         // When this is true, V.K and V.M are copied from XZ, and the SS.Z cap on V.A is skipped.
         bool useSourceAmounts = TVZ.Equals( YNM.K(4229) ) && WLZ( LZ, YNM.K(9320) );

         // With neither LLZ nor separate filing, and P.WM off, the method may post a message and
         // then zeroes every amount and total. It returns before any cap below applies.
         if( !LLZ && !separateFiling )
         {
            if( !P.WM )
            {
               if( !WLZ( P.DM.NETFILE, YNM.K(9298) ) )
               {
                  // The message is considered only when NETFILE fails the check and either group
                  // of amounts is non-zero according to EGZ. It is posted only when CX matches,
                  // and BZM.A selects the alternative message key.
                  if( EGZ( V.K + V.A + V.M +  V.U ) || EGZ( V.L + V.B ) )
                  {
                     string messageKey = YNM.K(467584);

                     if( BZM.A )
                        messageKey = YNM.K(467627);

                     if( CX.Equals( YNM.K(4211) ) )
                        P.JX( LZM.K, NZM.NotMarried, messageKey );
                  }
               }
               
               V.O = V.P = V.T = V.K = V.A = V.M = V.U = V.L = V.B = V.W = V.D = V.Q = 0;
               
               return;
            }
         }

         // V.K survives only when DGZ() is at least 65, AZ.BF() holds, or AZ.SZ is not 8
         // characters long. In that case it is taken from XZ, or zeroed rather than capped when it
         // exceeds SS.V.
         if( DGZ() >= 65 || ( AZ.BF() || AZ.SZ.Length != 8 ) )
         {
            if( useSourceAmounts )
               V.K = XZ.K;
            
            else if( V.K > SS.V )
               V.K = 0;
         }
         else
            V.K = 0;


         // Without P.AA, IMZ did not run, so V.A comes from XZ.
         if( !P.AA )
            V.A = XZ.A;

         // V.A is capped at SS.Z, unlike V.K, V.M and V.U, which are zeroed when they exceed their
         // limit.
         if( V.A > SS.Z && !useSourceAmounts )
            V.A = SS.Z;

         if( useSourceAmounts )
            V.M = XZ.M;
         else
         {
            // A non-zero DGZ below 18 uses QZ.VK as the limit for V.M. Zero or anything from 18 up
            // uses QZ.OZ.
            if( DGZ() < 18 && DGZ() != 0 )
            {
               if( V.M > QZ.VK )
               {
                  V.M = 0;
               }
            }
            else if( V.M > QZ.OZ )
            {
               V.M = 0;
            }
         }

         
         if( V.U > HS.K )
         {
            V.U = 0;
         }

         // V.Q sums the four amounts plus the two virtual extras, and V.T sums B, W and D. Both
         // totals are then combined through ULZ into V.O and V.P.
         V.Q = V.K + V.A + V.M + V.U + YMZ + ZUZ;
         V.T = V.B + V.W + V.D;

         V.O = ULZ( V.L, V.T );
         V.P = ULZ( V.Q, V.O );
      }
      
      /// <summary>
      /// Per-dependant cap for YFK, with a default of 500.
      /// </summary>
      protected virtual double VUZ
      {
         get
         {
            return 500;
         }
      }
      
      /// <summary>
      /// Counts only dependants with JK() false, an 8-character M, WK() false and a non-empty U.
      /// The age is 2022 minus the first four digits of M, and Convert.ToInt32 throws if those are
      /// not numeric. For example, AZ = 300 in the first branch adds 300 plus the extra 500, giving
      /// 800.
      /// </summary>
      protected void YFK()
      {
         JH = 0;

         double limit = VUZ;
         
         foreach( LQA dependant in P.DM.Dependant.Rows )
         {
            if( !dependant.JK() )
            {
               if( dependant.M.Length == 8 )
               {
                  if( !dependant.WK() )
                  {
                     if( dependant.U.Length != 0 )
                     {
                        int birthYear = Convert.ToInt32( dependant.M.Substring( 0, 4 ) );

                        // The first branch requires KA() false, D equal to the key, and an age of
                        // 18 or less. Anyone else up to BH falls to the second branch, which has
                        // no extra 500.
                        if( !dependant.KA() && dependant.D.Equals( YNM.K(598) ) && 2022 - birthYear <= 18 )
                        {
                           if( dependant.VM() )
                           {
                           }
                           else
                           {
                              if( dependant.AZ <= limit )
                                 JH = JH + dependant.AZ;
                              else
                                 JH = JH + limit;
                              
                              if( dependant.AZ >= 100 )
                                 JH = JH + 500;
                           }
                        }
                        else if( 2022 - birthYear <= BH )
                        {
                           if( !dependant.VM() )
                           {
                              if( dependant.AZ <= limit )
                                 JH = JH + dependant.AZ;
                              else
                                 JH = JH + limit;
                           }
                        }
                     }
                  }
               }
            }
         }
      }

      /// <summary>
      /// Follows YFK's filters, but reads MZ, tests KM(), and uses fixed limits of 500 and age 16.
      /// For example, MZ = 700 in the first branch adds 500 plus the extra 500, giving 1000.
      /// </summary>
      protected void OFK()
      {
         WH = 0;
         
         foreach( LQA dependant in P.DM.Dependant.Rows )
         {
            if( !dependant.JK() )
            {
               if( dependant.M.Length == 8 )
               {
                  if( !dependant.WK() )
                  {
                     if( dependant.U.Length != 0 )
                     {
                        int birthYear = Convert.ToInt32( dependant.M.Substring( 0, 4 ) );

                        if( !dependant.KA() && dependant.D.Equals( YNM.K(598) ) && 2022 - birthYear <= 18 )
                        {
                           if( dependant.KM() )
                           {
                           }
                           else
                           {
                              if( dependant.MZ <= 500 )
                                 WH = WH + dependant.MZ;
                              else
                                 WH = WH + 500;
                              
                              if( dependant.MZ >= 100 )
                              {
                                 WH = WH + 500;
                              }
                           }
                        }
                        else if( 2022 - birthYear <= 16 )
                        {
                           if( !dependant.KM() )
                           {
                              if( dependant.MZ <= 500 )
                                 WH = WH + dependant.MZ;
                              else
                                 WH = WH + 500;
                           }
                        }
                     }
                  }
               }
            }
         }
      }

      protected void PFK()
      {
         // Recomputes JZ.HA only when JZ.SD() holds or JZ.EA fails WLZ. Otherwise it may post a
         // one-off message.
         if( JZ.SD() || !WLZ( JZ.EA ) )
         {
            // The amount is withheld only when both QLZ and P.AA hold and S.GK does not exceed
            // AZ.EZ.
            bool eligible = !( QLZ && P.AA ) || S.GK > AZ.EZ;
            
            double amount = 0;

            OFK();

            amount = WH;

            // P.MU is forced to true around the JZ.HA assignment and then restored to its saved
            // value.
            bool savedFlag = P.MU;

            P.MU = true;

            if( eligible )
            {
               if( !AQZ( JZ.HA, amount ) )
                  JZ.HA = amount;
            }
            else
            {
               if( !AQZ( JZ.HA, 0 ) )
                  JZ.HA = 0;
            }

            P.MU = savedFlag;
         }
         else
         {
            if( JZ.HA > 0 )
            {
               // Clearing SX after posting means the message appears only until SX is set again.
               if( SX.Equals( YNM.K(467666) ) )
               {
                  P.BX( LZM.V, NZM.FitnessArtMaxClaimed, YNM.K(465189), YNM.K(7354) );

                  SX = "";
               }
            }
         }
      }

      /// <summary>
      /// Copies up to four young dependants into the numbered slot columns of MBDep row C and
      /// returns a month figure. Returns 0 when either the MBDep row or the UserT778 row is
      /// missing.
      /// </summary>
      protected int CFK( bool V )
      {
         ELA row = P.DM.MBDep.Rows[C] as ELA;
         VYA formRow = P.DM.UserT778.Rows[C] as VYA;
         DataRow summaryRow = P.DM.FS5.Rows[C];

         if( formRow == null || row == null )
            return 0;

         int months = 0;
         int slot = 1;
         
         foreach( LQA dependant in P.DM.Dependant.Rows )
         {
            if( !dependant.WK() && !dependant.TK() )
            {
               if( dependant.U.Length != 0 )
               {
                  if( dependant.Q.Length != 0 )
                  {
                     if( !dependant.JK() && dependant.M.Length == 8 )
                     {
                        int birthYear = Convert.ToInt32( dependant.M.Substring( 0, 4 ) );

                        // Only dependants aged 6 or under in 2022 who also pass the filters above
                        // are placed. Once four slots are filled, later dependants are skipped.
                        if( 2022 - birthYear <= 6 && slot <= 4 )
                        {
                           if( dependant.EK() || dependant.B.Length == 0 )
                           {
                              string suffix = Convert.ToString( slot++ );

                              row[ YNM.K(11976) + suffix ] = dependant.A;
                              row[ YNM.K(465201) + suffix ] = dependant.M.Substring( 0, 4 );
                              row[ YNM.K(465206) + suffix ] = dependant.M.Substring( 4, 2 );
                              row[ YNM.K(465211) + suffix ] = dependant.M.Substring( 6, 2 );
                              row[ YNM.K(27669) + suffix ] = dependant.GA() ? "" : dependant.O;

                              // When V is true, the entered months are validated and summed, and
                              // the continue skips the write-back below. When V is false, the
                              // months column is filled from the dependant, and months counts one
                              // per placed dependant.
                              if( V )
                              {
                                 try
                                 {
                                    int maxMonths = 12;

                                    if( 2022 == birthYear )
                                    {
                                       int birthMonth = Convert.ToInt32( dependant.M.Substring( 4, 2 ) );

                                       // For a dependant born in 2022, the maximum is the number
                                       // of months from the birth month to month 12. For example,
                                       // a birth month of 05 gives 8.
                                       maxMonths = 12 - birthMonth + 1;
                                    }
                                    
                                    int enteredMonths = 0;

                                    if( !row.IsNull( YNM.K(467675) + suffix ) )
                                       enteredMonths = ToInt( row[ YNM.K(467675) + suffix ] );

                                    // A birth month of 00 would give 13, so the maximum is clamped
                                    // back to 12.
                                    if( maxMonths > 12 )
                                       maxMonths = 12;

                                    // Entered months above the maximum post a message, and the
                                    // stored value is reset to 0.
                                    if( enteredMonths > maxMonths )
                                    {
                                       P.BX( LZM.K, NZM.Min_To_Max, YNM.K(264), Convert.ToString( maxMonths ) );
                                       
                                       row[ YNM.K(467675) + suffix ] = 0;
                                    }
                                    
                                    months += enteredMonths;
                                 }
                                 catch( Exception )
                                 {
                                 }

                                 continue;
                              }

                              if( dependant.YK() )
                                 row[ YNM.K(467675) + suffix ] = "";
                              else
                                 row[ YNM.K(467675) + suffix ] = dependant.L;
                              
                              months++;
                           }
                        }
                     }
                  }
               }
            }
         }

         // Blanks the slots from the first unused one through slot 4, so rows from an earlier run
         // do not linger.
         for( int index = slot; index <= 4; index++ )
         {
            string suffix = Convert.ToString( index );
            
            row[ YNM.K(11976) + suffix ] = "";
            row[ YNM.K(465201) + suffix ] = "";
            row[ YNM.K(465206) + suffix ] = "";
            row[ YNM.K(465211) + suffix ] = "";
            row[ YNM.K(27669) + suffix ] = "";
            row[ YNM.K(467675) + suffix ] = "";
         }

         return months;
      }

      /// <summary>
      /// Returns 0 whenever Convert.ToInt32 throws.
      /// </summary>
      private int ToInt( Object V )
      {
         try
         {
            return Convert.ToInt32( V );
         }
         catch( Exception )
         {
         }

         return 0;
      }
      
      /// <summary>
      /// Returns -1 when QLZ holds unless P.AA and MIZ are both set. Otherwise it counts dependants
      /// whose KA() is false, whose D equals the key, whose WK() is false and whose U is non-empty.
      /// </summary>
      protected int HFK
      {
         get
         {
            if( !QLZ || ( P.AA && MIZ ) )
            {
               int count = 0;

               foreach( LQA dependant in P.DM.Dependant.Rows )
               {
                  if( !dependant.KA() && dependant.D.Equals( YNM.K(598) ) )
                  {
                     if( !dependant.WK() )
                     {
                        if( dependant.U.Length != 0 )
                        {
                           count++;
                        }
                     }
                  }
               }

               return count;
            }
            
            return -1;
         }
      }

      /// <summary>
      /// Same as HFK, but D may match either of two keys.
      /// </summary>
      protected int EFK
      {
         get
         {
            if( !QLZ || ( P.AA && MIZ ) )
            {
               int count = 0;

               foreach( LQA dependant in P.DM.Dependant.Rows )
               {
                  if( !dependant.KA() && ( dependant.D.Equals( YNM.K(598) ) || dependant.D.Equals( YNM.K(595) ) ) )
                  {
                     if( !dependant.WK() )
                     {
                        if( dependant.U.Length != 0 )
                        {
                           count++;
                        }
                     }
                  } 
               }
               
               return count;
            }
            
            return -1;
         }
      }

      /// <summary>
      /// Caps the first amount at 10000 unless onlyFiler holds, the second at 5000 and the third at
      /// 2000, and leaves the fourth uncapped. For example, 12000, 6000, 1000 and 400 with
      /// onlyFiler false store 16400.
      /// </summary>
      protected override void AAZ( int V )
      {
         bool onlyFiler = WLZ( YNM.K(6030), YNM.K(467682), V );
         
         double first = CGZ( YNM.K(6030), YNM.K(467695), V );
         double second = CGZ( YNM.K(6030), YNM.K(467704), V );
         double third = CGZ( YNM.K(6030), YNM.K(467713), V );
         double fourth = CGZ( YNM.K(6030), YNM.K(467722), V );

         if( !onlyFiler )
         {
            if( first > 10000 )
               first = 10000;
         }
         
         if( second > 5000 )
            second = 5000;
         
         if( third > 2000 )
            third = 2000;
         

         MLZ( YNM.K(6030), YNM.K(467731), V, first + second + third + fourth );
      }

      private void CalculateDependantCredit( WJA V )
      {
         System.Data.DataRow formRow = P.DM.UserT778.Rows[C];

         QH = 0;
         
         // P.EK selects which multiplier is active: creditFactor becomes FDZ, or factor becomes
         // XDZ. The other one stays 1.
         double factor = 1;
         
         double creditFactor = 1;

         if( P.EK )
            creditFactor = FDZ;
         else
            factor = XDZ;
         
         // The base amount, supplement limit and threshold are written to the worksheet and used
         // for every dependant. factor applies to them only when GDZ is set.
         double baseAmount = V.AK = FLZ( UH, GDZ ? factor : 1 );
         double supplementLimit = V.MK = FLZ( FH, GDZ ? factor : 1 );
         double threshold = V.FK = FLZ( XH, GDZ ? factor : 1 );
         
         foreach( LQA dependant in P.DM.Dependant.Rows )
         {
            if( dependant != null )
            {
               if( !dependant.TK() )
               {
                  if( !dependant.WK() )
                  {
                     if( !dependant.KA() )
                     {
                        if( dependant.D.Equals( YNM.K(598) ) )
                        {
                           if( !dependant.FA() )
                           {
                              // A dependant is counted only after passing each nested filter,
                              // ending with T equal to the key.
                              if( dependant.T.Equals( YNM.K(619) ) )
                              {
                                 double income = dependant.IZ;
                                 double adjustment = dependant.EZ;
                                 double netIncome = dependant.CZ + ( dependant.MK * T1206LineCol2 ) / BZZ;
                                 
                                 double supplement = 0;
                                 double excess = 0;
                                 
                                 if( !dependant.JK() )
                                 {
                                    if( dependant.M.Length > 4 )
                                    {
                                       int birthYear = Convert.ToInt32( dependant.M.Substring( 0, 4 ) );

                                       // Dependants aged 18 or over get no income, excess or
                                       // supplement. Under 18, excess is ULZ(income, threshold)
                                       // and the supplement is ULZ(supplementLimit, excess). With
                                       // JK() set or M too short, both stay zero.
                                       if( 2022 - birthYear >= 18 )
                                       {
                                          income = excess = supplement = 0;
                                       }
                                       else
                                       {
                                          excess = ULZ( income, threshold );
                                          supplement = ULZ( supplementLimit, excess );
                                       }
                                    }
                                 }

                                 double amount = baseAmount + supplement;

                                 // The base plus the supplement is capped at GH.
                                 if( amount > GH )
                                    amount = GH;

                                 double total = amount + adjustment;
                                 double reduced = ULZ( total, netIncome );

                                 double credit = amount;
                                 
                                 // The credit is the smaller of amount and ULZ(amount +
                                 // adjustment, netIncome).
                                 if( credit > reduced )
                                    credit = reduced;

                                 // Each dependant overwrites the V.DK to V.WK detail fields, so
                                 // the worksheet shows the last counted dependant, while QH holds
                                 // the sum that goes to JZ.JA.
                                 V.DK = FLZ( credit, creditFactor );

                                 QH += V.DK;
                                 V.UK = income;
                                 V.XK = excess;
                                 V.GK = supplement;
                                 V.QK = amount;
                                 V.NK = adjustment;
                                 V.JK = total;
                                 V.BK = netIncome;
                                 V.WK = reduced;
                              }
                           }
                        }
                     }
                  }
               }
            }
         }

         JZ.JA = QH;
      }
      
      /// <summary>
      /// Defaults for the hooks LMZ uses: offsets, bases and limits default to zero, GMZ to true,
      /// PMZ and DMZ to false, and the void hooks do nothing.
      /// </summary>
      protected virtual double VMZ
      {
         get
         {
            return 0;
         }
      }

      protected virtual double HAZ
      {
         get
         {
            return 0;
         }
      }

      protected virtual double EAZ
      {
         get
         {
            return 0;
         }
      }

      protected virtual double RAZ
      {
         get
         {
            return 0;
         }
      }

      protected virtual double ZMZ
      {
         get
         {
            return 0;
         }
      }

      protected virtual double KMZ
      {
         get
         {
            return 0;
         }
      }

      protected virtual bool GMZ
      {
         get
         {
            return true;
         }
      }
      
      protected virtual bool PMZ
      {
         get
         {
            return false;
         }
      }
      
      protected virtual void JMZ( double V, double Z )
      {
      }
      
      protected virtual void WMZ( double V, double Z )
      {
      }
      
      protected virtual void BMZ()
      {
      }

      protected virtual void TMZ( double V, double Z )
      {
      }

      protected virtual bool DMZ
      {
         get
         {
            return false;
         }
      }

      /// <summary>
      /// EMZ defaults to S.NK and feeds the age-65 calculation in LMZ.
      /// </summary>
      protected virtual double EMZ
      {
         get
         {
            return S.NK;
         }
      }

      /// <summary>
      /// Builds PWS row C in stages. Each stage after the first is wrapped in a try, so an
      /// exception abandons only that stage and leaves whatever it had already zeroed or written.
      /// The method returns early when PWS row C is not a WJA.
      /// </summary>
      protected virtual void LMZ()
      {
         RQA summary = P.DM.FS5.Rows[C] as RQA;
         WJA worksheet = P.DM.PWS.Rows[C] as WJA;

         if( worksheet == null )
            return;

         HTZ();
         
         double difference = 0;

         double factor = 1;

         double creditFactor = 1;
         
         // As in CalculateDependantCredit, P.EK decides whether FDZ goes into creditFactor or XDZ
         // goes into factor.
         if( P.EK )
            creditFactor = FDZ;
         else
            factor = XDZ;

         JMZ( factor, creditFactor );

         worksheet.A = FLZ( HAZ, GDZ ? factor : 1 );
         worksheet.U = FLZ( EAZ, GDZ ? factor : 1 );

         worksheet.Q = worksheet.B = worksheet.M = worksheet.N = 0;

         // From WGZ() of 65 up: Q = max(M - U, 0), N = Q * L, and B = max(A - N, 0) passed through
         // FLZ with creditFactor. For example, M = 50000, U = 40000 and L = 0.15 give N = 1500, so
         // A = 8000 leaves 6500.
         if( WGZ() >= 65 )
         {
            worksheet.M = ULZ( EMZ + AZ.BZ, UTZ );

            difference = worksheet.M - worksheet.U;
            worksheet.Q = difference < 0 ? 0 : difference;
            worksheet.N = worksheet.Q * worksheet.L;

            difference = worksheet.A - worksheet.N;
            worksheet.B = FLZ( difference < 0 ? 0 : difference, creditFactor );

            WMZ( factor, creditFactor );
         }
         else
         {
            BMZ();
         }

         // When DMZ is true, TMZ replaces the default T and O calculation entirely.
         if( DMZ )
            TMZ( factor, creditFactor );
         else
         {
            worksheet.T = worksheet.O = 0;

            try
            {
               worksheet.D = FLZ( RAZ, GDZ ? factor : 1 );

               if( !summary.ZA() && summary.S.Length != 0 )
               {
                  // T is taken from summary.QZ only when VAZ holds and FE.NYZ accepts summary.S.
                  // Otherwise T and O stay zero.
                  if( VAZ && FE.NYZ( P, summary.S ) )
                  {
                     worksheet.T = summary.QZ;
                     worksheet.O = FLZ( ULZ( worksheet.D, worksheet.T ), creditFactor );
                  }
                  else
                  {
                     worksheet.T = 0;
                     worksheet.O = 0;
                  }
               }
               else
               {
                  worksheet.T = 0;
                  worksheet.O = 0;
               }
            }
            catch( Exception )
            {
            }
         }

         try
         {
            double baseAmount;

            // Without P.EK, the base is adjusted here by factor (when GDZ is set). With P.EK, the
            // whole KZ total is adjusted by creditFactor after the loop.
            if( !P.EK )
               baseAmount = FLZ( ZMZ, GDZ ? factor : 1 );
            else
               baseAmount = ZMZ;

            worksheet.KZ = 0;

            // Clears the first-loop columns on PWS rows 0 to 2. If PWS has fewer than three rows,
            // the exception skips this entire stage and KZ stays 0.
            for( int lineIndex = 0; lineIndex < 3; lineIndex++ )
            {
               WJA lineRow = P.DM.PWS.Rows[lineIndex] as WJA;

               lineRow.C = lineRow.S = lineRow.E = lineRow.R = lineRow.VZ = 0;
            }

            int filled = 0;

            for( int index = 0; index < P.DM.Dependant.Rows.Count; index++ )
            {
               LQA dependant = P.DM.Dependant.Rows[index] as LQA;

               if( dependant != null )
               {
                  if( !dependant.WK() && dependant.U.Length != 0 )
                  {
                     int age = 0;

                     // Age stays 0 when JK() holds or M is not 8 characters, so such dependants
                     // never reach the age-18 test.
                     if( !dependant.JK() && dependant.M.Length == 8 )
                        age = 2022 - Convert.ToInt32( dependant.M.Substring( 0 , 4 ) );

                     if( !dependant.KF() && dependant.AK.StartsWith( YNM.K(1102) ) && age >= 18 )
                     {
                        double income = dependant.UZ;
                        double offset = 0;

                        try
                        {
                           // The VMZ offset applies only to the dependant whose U and C match the
                           // summary row's S and C.
                           if( !summary.ZA() && dependant.U.Equals( summary.S ) && dependant.Q.Equals( summary.C ) )
                              offset = VMZ;
                        }
                        catch( Exception )
                        {
                        }
         
                        double limit = ES;

                        if( !P.EK )
                           limit = FLZ( ES, GDZ ? factor : 1 );

                        // The claim is base minus income, capped at the limit, floored at zero,
                        // and then reduced by the offset through ULZ. For example, a base of
                        // 12000, income of 4000 and a limit of 7000 give 7000 before the offset.
                        difference = baseAmount - income;

                        difference = difference > limit ? limit : difference;

                        double reduced = difference < 0 ? 0 : difference;

                        double claim = ULZ( reduced, offset );

                        worksheet.KZ = worksheet.KZ + claim;

                        // Every qualifying dependant adds to KZ, but only the first three get a
                        // detail line.
                        if( filled < 3 )
                        {
                           WJA line = P.DM.PWS.Rows[filled++] as WJA;

                           line.C = baseAmount;
                           line.S = income;
                           line.E = reduced;
                           line.R = offset;
                           line.VZ = claim;
                        }
                     }
                  }
               }
            }

            if( P.EK )
               worksheet.KZ = FLZ( worksheet.KZ, creditFactor );
         }
         catch ( Exception )
         {
         }

         try
         {
            double secondBase;

            if( !P.EK )
               secondBase = FLZ( KMZ, GDZ ? factor : 1 );
            else
               secondBase = KMZ;

            worksheet.IZ = 0;

            for( int lineIndex = 0; lineIndex < 3; lineIndex++ )
            {
               WJA lineRow = P.DM.PWS.Rows[lineIndex] as WJA;

               lineRow.JZ = lineRow.BZ = lineRow.WZ = lineRow.DZ = lineRow.TZ = 0;
            }

            double dependantIncome;

            int secondFilled = 0;

            for( int index = 0; index < P.DM.Dependant.Rows.Count; index++ )
            {
               LQA dependant = P.DM.Dependant.Rows[index] as LQA;

               if( dependant != null )
               {
                  if( !dependant.EU() && WLZ( dependant.ZK ) )
                  {
                     if( !dependant.WK() && dependant.U.Length != 0 )
                     {
                        int age = 0;

                        if( !dependant.JK() && dependant.M.Length == 8 )
                           age = 2022 - Convert.ToInt32( dependant.M.Substring( 0 , 4 ) );

                        // When GMZ is true, this loop takes dependants who fail the first loop's
                        // KF/AK test. Unlike the first loop, RS is adjusted by factor whenever GDZ
                        // is set, even with P.EK.
                        if( !GMZ || dependant.KF() || !dependant.AK.StartsWith( YNM.K(1102) ) )
                        {
                           if( age >= 18 )
                           {
                              // Under 65, or at any age when PMZ is true, the relation must match
                              // one of two keys. Dependants aged 65 or over otherwise skip that
                              // check.
                              if( age < 65 || PMZ )
                              {
                                 string relation = dependant.KA() ? "" : dependant.D;

                                 if( string.IsNullOrEmpty( relation ) || ( !relation.Equals( YNM.K(595) ) && !relation.Equals( YNM.K(598) ) ) )
                                    continue;
                              }

                              dependantIncome = dependant.UZ;

                              double offset = 0;

                              try
                              {
                                 if( !summary.ZA() && !summary.RK() && dependant.U.Equals( summary.S ) && dependant.Q.Equals( summary.C ) )
                                    offset = VMZ;
                              }
                              catch( Exception )
                              {
                              }
                  
                              // The order differs from the first loop: ULZ against income comes
                              // first, then the cap at the limit, then the offset, and there is no
                              // floor at zero.
                              difference = ULZ( secondBase ,dependantIncome );
                              double limit = FLZ( RS ,GDZ ? factor : 1 );
                              double capped = difference > limit ? limit : difference;
                              double claim = ULZ( capped, offset );

                              worksheet.IZ = worksheet.IZ + claim;

                              if( secondFilled < 3 )
                              {
                                 WJA line = P.DM.PWS.Rows[secondFilled++] as WJA;

                                 line.JZ = secondBase;
                                 line.BZ = dependantIncome;
                                 line.WZ = capped;
                                 line.DZ = offset;
                                 line.TZ = claim;
                              }
                           }
                        }
                     }
                  }
               }
            }
         }
         catch ( Exception )
         {
         }

         try
         {
            // A matching PA is required. Under 18 by WGZ, EZ is HZ + OZ capped at VK. From 18 up,
            // EZ is just OZ. Without a match, HZ, EZ and SZ are all zero.
            if( ( GZ.ZW() ? "" : GZ.PA ).Equals( YNM.K(1102) ) )
            {
               if( WGZ() < 18 )
               {
                  worksheet.SZ = ULZ( GZ.EA, worksheet.CZ );

                  worksheet.HZ = ULZ( worksheet.PZ, worksheet.SZ );

                  worksheet.EZ = worksheet.HZ + worksheet.OZ;

                  if( worksheet.EZ > worksheet.VK )
                     worksheet.EZ = worksheet.VK;
               }
               else
               {
                  worksheet.HZ = worksheet.SZ = 0;

                  worksheet.EZ = worksheet.OZ;
               }
            }
            else
            {
               worksheet.HZ = worksheet.EZ = worksheet.SZ = 0;
            }
         }
         catch ( Exception )
         {
         }

         // The dependant credit and the bracket calculation run outside any try, so their
         // exceptions reach the caller.
         CalculateDependantCredit( worksheet );

         double taxableAmount = QAZ;

         RFK( worksheet, taxableAmount );
      }
      
      /// <summary>
      /// Zeroes the 3 by 6 grid of named bracket cells, then fills only the fields for the band
      /// that holds Z. For example, with CS.U = 10000, CS.K = 0, CS.A = 0.1 and CS.M = 0, Z = 8000
      /// gives VA = 800. Above CS.V, VA is the flat CS.Z.
      /// </summary>
      protected void RFK( WJA V, double Z )
      {
         for( int group = 1; group < 4; group++ )
            for( int bracket = 1; bracket < 7; bracket++ )
               V[YNM.K(465704) + group.ToString() + YNM.K(19284) + bracket.ToString()] = 0;

         if( Z <= CS.U )
         {
            V.ZA = Z;
            V.KA = CS.K;
            V.AA = V.ZA - V.KA;
            V.FA = V.AA * CS.A;
            V.XA = CS.M;
            V.VA = V.GA = V.FA + V.XA;
         }
         else if( Z > CS.U && Z <= CS.N )
         {
            V.QA = Z;
            V.NA = CS.U;
            V.JA = V.QA - V.NA;
            V.BA = V.JA * CS.Q;
            V.WA = CS.L;
            V.VA = V.DA = V.BA + V.WA;
         }
         else if( Z > CS.N && Z <= CS.V )
         {
            V.TA = Z;
            V.IA = CS.N;
            V.YA = V.TA - V.IA;
            V.OA = V.YA * CS.B;
            V.PA = CS.W;
            V.VA = V.CA = V.OA + V.PA;
         }
         else
         {
            V.VA = CS.Z;
         }
      }

      /// <summary>
      /// Converts the month counts into amounts: L = M * HS.V and D = N * HS.Z.
      /// </summary>
      protected virtual void OMZ( QJA V )
      {
         V.L = V.M * HS.V;
         V.D = V.N * HS.Z;
      }

      /// <summary>
      /// Month ceiling used by RMZ, with a default of 12. MMZ, UMZ and FMZ are deductions from the
      /// schedule values, each defaulting to zero.
      /// </summary>
      protected virtual int AMZ
      {
         get
         {
            return 12;
         }
      }

      protected virtual double MMZ
      {
         get
         {
            return 0;
         }
      }

      protected virtual int UMZ
      {
         get
         {
            return 0;
         }
      }

      protected virtual int FMZ
      {
         get
         {
            return 0;
         }
      }

      /// <summary>
      /// Throws if row C of UserSchedule11 is missing. M and N are floored at zero and capped at
      /// AMZ.
      /// </summary>
      protected virtual void RMZ( QJA V )
      {
         MIA schedule = P.DM.UserSchedule11.Rows[C] as MIA;
         
         V.A = ULZ( schedule.U, MMZ );
         V.M = schedule.W - UMZ;
         if( V.M < 0 )
            V.M = 0;
         V.N = schedule.C - FMZ;
         if( V.N < 0 )
            V.N = 0;
         
         int lv_oyday_monmax = AMZ;

         if( V.N > lv_oyday_monmax )
            V.N = lv_oyday_monmax;

         if( V.M > lv_oyday_monmax )
            V.M = lv_oyday_monmax;
         
         // When LU() is false and EZ passes WLZ, the M months are moved into N and M becomes zero.
         if( !schedule.LU() )
         {
            if( WLZ( schedule.EZ ) )
            {
               V.N += schedule.W - UMZ;
               if( V.N > lv_oyday_monmax )
                  V.N = lv_oyday_monmax;
               if( V.N < 0 )
                  V.N = 0;
               V.M = 0;
            }
         }
         
         // The combined months may not exceed the ceiling, and N takes priority. For example, N =
         // 8 and M = 7 with a ceiling of 12 leave M = 4.
         if( V.N + V.M > lv_oyday_monmax )
            V.M = lv_oyday_monmax - V.N;
         
         OMZ( V );

         V.T = V.A + V.L + V.D;
      }

      /// <summary>
      /// Chains the PS11 row fields in order, so each line depends on the ones above. For example,
      /// K = 1000, T = 3000 and E = 2500 give R = 1000, VZ = 1500, KZ = 1500, AZ = 2500 and FZ =
      /// 1500.
      /// </summary>
      protected virtual void NMZ()
      {
         QJA row = P.DM.PS11.Rows[C] as QJA;

         RMZ( row );

         row.O = row.K + row.T;
         
         row.P = YAZ;

         row.S = IAZ();

         row.E = ULZ( row.P, row.S );

         row.R = row.K > row.E ? row.E : row.K;

         double amount = row.E - row.R;

         row.VZ = amount > 0 ? amount : 0;
         
         row.KZ = row.VZ > row.T ? row.T : row.VZ;

         row.AZ = row.R + row.KZ;

         row.MZ = row.O;

         row.UZ = row.AZ;

         amount = row.MZ - row.UZ;

         row.FZ = amount > 0 ? amount : 0;

         amount = row.T;
         
         // XZ is T capped at HS.K. The remainder after KZ then limits LZ, through FLZ with FDZ,
         // unless P.WM is set.
         row.XZ = amount > HS.K ? HS.K : amount;

         row.GZ = row.KZ;

         amount = row.XZ - row.GZ;

         row.QZ = amount > 0 ? amount : 0;

         amount = FLZ( row.QZ, FDZ );

         if( !P.WM )
         {
            if( row.LZ > amount )
               row.LZ = amount;
         }

         row.JZ = ULZ( row.FZ, row.LZ );
      }

      /// <summary>
      /// True when at least one counted dependant is 6 or under, using the same filters as CFK
      /// apart from Q and TK().
      /// </summary>
      protected bool VXK
      {
         get
         {
            int count = 0;

            foreach( LQA dependant in P.DM.Dependant.Rows )
            {
               if( !dependant.JK() )
               {
                  if( dependant.M.Length == 8 )
                  {
                     if( !dependant.WK() )
                     {
                        if( dependant.U.Length != 0 )
                        {
                           int birthYear = Convert.ToInt32( dependant.M.Substring( 0, 4 ) );
                           if( 2022 - birthYear <= 6 )
                              count++;
                        }
                     }
                  }
               }
            }

            return count > 0;
         }
      }
      
      /// <summary>
      /// Counts dependants aged 4 through 17 under the same filters.
      /// </summary>
      protected int ZXK
      {
         get
         {
            int count = 0;

            foreach( LQA dependant in P.DM.Dependant.Rows )
            {
               if( !dependant.JK() )
               {
                  if( dependant.M.Length == 8 )
                  {
                     if( !dependant.WK() )
                     {
                        if( dependant.U.Length != 0 )
                        {
                           int birthYear = Convert.ToInt32( dependant.M.Substring( 0, 4 ) );
                           int age = 2022 - birthYear;
                           if( age >= 4 && age < 18 )
                              count++;
                        }
                     }
                  }
               }
            }

            return count;
         }
      }
      
      /// <summary>
      /// LMZ must run before QMZ and NMZ because it fills the worksheet. OAZ runs both before and
      /// after NMZ, and SAZ runs last.
      /// </summary>
      public override void NKZ()
      {
         LMZ();
         QMZ();
         OAZ();
         NMZ();
         OAZ();
         SAZ();
      }
      
      /// <summary>
      /// Sums L over every row of PS12Att, and separately over rows whose K exceeds 15. Q is capped
      /// at 10000, and the method returns N, or 0 when row C of PS12 is missing.
      /// </summary>
      protected double QMK()
      {
         LJA row = P.DM.PS12.Rows[C] as LJA;

         if( row == null )
            return 0;

         double total = 0;
         double overFifteen = 0;

         foreach( NJA attachment in P.DM.PS12Att.Rows )
         {
            total += attachment.L;

            if( attachment.K > 15 )
               overFifteen += attachment.L;
         }

         row.K = overFifteen;
         row.A = total;
         row.Q = ULZ( row.A, row.M );

         if( row.Q > 10000 )
            row.Q = 10000;

         row.N = ULZ( row.Q, row.L );

         return row.N;
      }

      /// <summary>
      /// Counts dependants under 18 for whom GA() holds or FE.OYZ accepts O, under the usual JK, M,
      /// WK and U filters.
      /// </summary>
      private int MinorDependantCount
      {
         get
         {
            int count = 0;

            foreach( LQA dependant in P.DM.Dependant.Rows )
            {
               if( !dependant.JK() )
               {
                  if( dependant.M.Length == 8 )
                  {
                     if( dependant.GA() || FE.OYZ( dependant.O ) )
                     {
                        if( !dependant.WK() )
                        {
                           if( dependant.U.Length != 0 )
                           {
                              int birthYear = Convert.ToInt32( dependant.M.Substring( 0, 4 ) );
                              if( 2022 - birthYear < 18 )
                                 count++;
                           }
                        }
                     }
                  }
               }
            }

            return count;
         }
      }

      /// <summary>
      /// Zeroes every computed field. W is zeroed only when OZ() holds or D fails WLZ, so otherwise
      /// its stored value is kept. Returns 0 so callers can return it directly.
      /// </summary>
      private double ClearCredit( JJA V )
      {
         V.U = V.Q = V.B = V.T = V.O = V.P = V.C = 0;

         if( V.OZ() || !WLZ( V.D ) )
            V.W = 0;

         return 0;
      }

      protected double MXK()
      {
         JJA row = P.DM.PS14.Rows[0] as JJA;

         // The && binds first, so P.EK on its own is enough to clear the credit.
         if( !row.MZ() && WLZ( row.M ) || P.EK )
         {
            return ClearCredit( row );
         }
         
         if( WGZ() < 18 && !QLZ )
            if( !VAZ )
               return ClearCredit( row );

         if( !AZ.TX() )
            if( AZ.NK.Length >= 4 )
               return ClearCredit( row );
         
         int cutoffDate = 20230332;

         // AZ.LZ counts only when it is 8 characters long. A parsed value below cutoffDate clears
         // the credit, while text that does not parse is ignored.
         string dateText = AZ.DU() || AZ.LZ.Length != 8 ? "" : AZ.LZ;

         if( dateText.Length != 0 )
         {
            int dateValue = 0;
            if( Int32.TryParse( dateText, out dateValue ) )
               if( dateValue < cutoffDate )
                  return ClearCredit( row );
         }

         bool eligible = false;

         // Without QLZ, or without P.AA, the credit is eligible. Otherwise eligibility comes from
         // this row, the other filer's PS14 row, or comparing S.GK with WWZ.
         if( !QLZ )
            eligible = true;
         else if( P.AA )
         {
            JJA otherRow = NWZ.DM.PS14.Rows[0] as JJA;

            if( !row.KZ() && SX.Equals( YNM.K(4294) ) )
            {
               if( CX.Equals( YNM.K(20458) ) && WLZ( row.A ) )
                  NWZ.BU( YNM.K(20458), YNM.K(4294), YNM.K(19222) );
            }
            
            if( !row.KZ() && WLZ( row.A ) )
               eligible = true;
            else if( row.KZ() || otherRow.KZ() || !WLZ( otherRow.A ) )
            {
               double amount = S.GK;
               double threshold = WWZ;
            
               // Equality by AQZ also qualifies, but only when AZ.Z is greater than AZ.OZ.
               if( amount > threshold )
                  eligible = true;
               else if( AQZ( threshold, amount ) && AZ.Z > AZ.OZ )
                  eligible = true;
            }

            // An M value on the other row that passes WLZ sets eligibility regardless of the
            // checks above.
            if( !otherRow.MZ() )
            {
               if( WLZ( otherRow.M ) )
                  eligible = true;
            }
         }
         else
         {
            eligible = true;
         }

         if( !eligible || WLZ( SZ, YNM.K(18689) ) )
            return ClearCredit( row );

         row.U = ZH;

         int childCount = MinorDependantCount;

         string secondDateText = AZ.DF() || AZ.HZ.Length != 8 ? "" : AZ.HZ;

         row.Q = 0;

         // Q is set to KH only under LLZ with the SZ and row conditions, and only when AZ.HZ is
         // absent, unparsable or above cutoffDate.
         if( LLZ )
         {
            if( ( SZ.WL() || !WLZ( SZ.EK ) ) && !WLZ( SZ, YNM.K(18704) ) && ( row.LZ() || !WLZ( row.L ) ) )
            {
               bool qualifies = true;

               if( secondDateText.Length != 0 )
               {
                  int secondDate = 0;
                  if( Int32.TryParse( secondDateText, out secondDate ) )
                     qualifies = secondDate > cutoffDate;
               }

               if( qualifies )
                  row.Q = KH;
            }
            
         }

         // When Q passes ZQZ and there is a minor, that minor is used for B, so W counts one child
         // fewer. For example, three minors give W = 2 and T = 2 * MH.
         if( ZQZ( row.Q ) && childCount > 0 )
         {
            row.B = row.BZ() || !WLZ( row.N ) ? AH : 0;
            childCount--;
         }
         else
         {
            row.B = 0;
         }
         
         // W is overwritten with the count only when OZ() holds or D fails WLZ. Otherwise the
         // stored W is multiplied by MH as is.
         if( row.OZ() || !WLZ( row.D ) )
         {
            row.W = childCount;
         }
         row.T = row.W * MH;

         row.O = row.U + row.Q + row.B + row.T;
         // P is O passed through FLZ with 0.1, or zero when SZ.HW() holds or KU does not start
         // with the key. C is O plus P.
         row.P = ( SZ.HW() || !SZ.KU.StartsWith( YNM.K(1102) ) ) ? 0 : ( row.P = FLZ( row.O, 0.1 ) );

         row.C = row.O + row.P;

         return row.C;
      }

      /// <summary>
      /// Runs only the stages that the given key affects, then OAZ and EBZ. Returns false and does
      /// nothing for keys it does not recognise.
      /// </summary>
      public override bool LKZ( string V )
      {
         bool handled = false;
         
         if( V == YNM.K(6543) || V == YNM.K(33283) || V == YNM.K(33270) || V == YNM.K(34036) )
         {
            LMZ();
            SAZ();

            handled = true;
         }
         else if( V == YNM.K(4211) )
         {
            QMZ();
            
            handled = true;
         }
         else if( V == YNM.K(7583) )
         {
            NMZ();

            handled = true;
         }
         else if( V == YNM.K(20262) )
         {
            LMZ();

            handled = true;
         }

         if( handled )
         {
            OAZ();
            EBZ();
         }

         return handled;
      }
   }
}
