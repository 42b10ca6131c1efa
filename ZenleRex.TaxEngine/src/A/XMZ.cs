/*
 * Fills tax form rows held in data tables and builds lists of message strings about them. OPX
 * fills the BM.P428 row bracket by bracket, then runs a chain of sub-form helpers. UPX fills the
 * BM.P479 and BM.MB479A rows, and PKX picks which of the two to run from a key. The constructor
 * and the static fields set fixed amounts and limits, which the overridden properties pass to the
 * base class WEZ. Values move between methods through shared objects such as HX and BX and through
 * rows fetched at index V, so call order decides what each helper reads.
 */
using System;
using System.Data;
using System.Collections.Specialized;
using static ZenleRex.TaxEngine.TaxDataRep;

namespace A
{
    /// <summary>
    /// Overrides the WEZ hooks with fixed values and with fields read from the shared row objects.
    /// It also holds the OPX and UPX calculations and the checks that produce messages.
    /// </summary>
    public class XMZ : WEZ
    {
        /// <summary>
        /// Re-entry guard for the paired UFX.TM calls in UPX. It is false only while those two
        /// calls run, so a nested UPX pass does not make them again.
        /// </summary>
        private bool syncEnabled = true;

        /// <summary>
        /// Runs the base constructor first, then overwrites its fields with this class's constants.
        /// </summary>
        public XMZ( NTZ K, int P )
            : base( K, P )
        {
            // The GN, AN and YN fields take fixed amounts here. AN.P (1000.00) is the cap that OPX
            // puts on form428.VZ.
            GN.K = 2325.00;
            GN.P = 1000.00;
            GN.Z = 0.00;
            GN.M = 0.75;
            GN.O = 0.00;
            GN.B = 400.00;
            GN.U = 0.50;
            GN.S = 300.00;
            GN.R = 750.00;
            GN.Q = 0.3333;
            GN.W = 475.00;
            OX.S = 0.150;
            // VN and JN get the same value. The four OX amounts set next are copied into XC, ZC,
            // MC and OC. OPX uses OX.AX as form428.CZ when C.NP is positive.
            VN = 3605.00;
            JN = 3605.00;
            OX.AX = 6180.00;
            OX.YX = 3605.00;
            OX.VX = 2112.00;
            OX.EX = 9785.00;
            XC = 6180.00;
            ZC = 3605.00;
            MC = 2112.00;
            OC = 9785.00;
            // OX.VP (1728.00) is the most that OPX allows for form428.HM. For example, 3% of 60000
            // is 1800, which is cut to 1728.
            OX.VP = 1728.00;
            OX.JP = 100000000.00;
            AN.K = 3728.00;
            AN.P = 1000.00;
            YN.K = 120.00;
            YN.P = 400.00;
            YN.Z = 5000.00;
            // HX.KO starts at zero here. Later it changes only through the KXX setter.
            HX.KO = 0.00;
            DN = 360.00;
            EN = 180.00;
            TN = 180.00;
            KC = 90.00;
        }

        
        /// <summary>
        /// These are private static fields, so every instance of the class shares them, and any
        /// assignment would affect all instances. AgeAmount equals the AN.K value the constructor
        /// sets. SchoolCreditIncomeLimit equals the upper limit used in
        /// CalculateSeniorsSchoolCredit.
        /// </summary>
        private static double BasicPersonalAmount = 9838.00;
        private static double SpouseAmount = 9134.00;
        private static double CreditLimit = 1800.00;
        private static double AgeAmount = 3728.00;
        private static double AgeAmountThreshold = 27749.00;
        private static double DependantAmount = 9134.00;
        private static double IncomeFloor = 8720.00;
        private static double IncomeCeiling = 15917.00;
        private static double SeniorsIncomeLimit = 63500.00;
        private static double SchoolCreditIncomeLimit = 23800.00;

        /// <summary>
        /// Clears the HX, BX and BKX fields back to empty strings and zeros. BX.FZ is the exception
        /// and is set to 1.00. If the PS2 row at V is missing or of another type, the `as` cast
        /// gives null and the method returns early. In that case the nine schedule2 fields are not
        /// cleared and CFX is not called.
        /// </summary>
        public override void OKX()
        {
            HX.OZ = "";
            HX.DP = "";
            HX.EP = "";
            HX.TP = "";
            HX.DO = 0;
            HX.KB = 0;
            HX.PB = 0;
            HX.CB = 0.00;
            HX.ZH = 0.00;
            // The four BX string fields get the same key that UPX and MKX use for their "off"
            // state.
            BX.T = MXM.Z( 404663 );
            BX.KX = MXM.Z( 404663 );
            BX.XX = MXM.Z( 404663 );
            BX.PX = MXM.Z( 404663 );
            BX.GX = 0;
            BX.YX = 0;
            BX.CX = 0.00;
            BX.PP = 0.00;
            BX.MP = 0.00;
            BX.OP = 0.00;
            BX.EP = 0.00;
            BX.BZ = 0.00;
            BX.LZ = 0.00;
            BX.JZ = 0.00;
            BX.NZ = 0.00;
            BX.FZ = 1.00;
            BX.QZ = "";
            BX.C = "";
            BX.D = "";
            BX.E = "";
            BX.EZ = 0.00;
            // This assignment goes through the BKX setter, so it clears HX.PM.
            BKX = 0.00;
            ILP schedule2 = A.BM.PS2.Rows[V] as ILP;
            if ( schedule2 == null )
            {
                return;
            }
            // These are the same nine schedule2 fields that NPX clears under its own conditions.
            schedule2.Z = 0.00;
            schedule2.M = 0.00;
            schedule2.O = 0.00;
            schedule2.B = 0.00;
            schedule2.U = 0.00;
            schedule2.S = 0.00;
            schedule2.Q = 0.00;
            schedule2.L = 0.00;
            schedule2.W = 0.00;
            CFX();
        }

        /// <summary>
        /// SPX, RPX, FPX, WPX and IPX give the base class the matching static amounts. QPX is
        /// different: it reads HX.VP each time it is called.
        /// </summary>
        protected override double SPX
        {
            get
            {
                return AgeAmount;
            }
        }

        protected override double RPX
        {
            get
            {
                return AgeAmountThreshold;
            }
        }

        protected override double FPX
        {
            get
            {
                return DependantAmount;
            }
        }
        protected override double QPX
        {
            get
            {
                return HX.VP;
            }
        }
        protected override double WPX
        {
            get
            {
                return IncomeFloor;
            }
        }
        protected override double IPX
        {
            get
            {
                return IncomeCeiling;
            }
        }

        /// <summary>
        /// Adds a flat amount to the base result, chosen by where HX.Z falls against HX.A and
        /// HX.KX. When HX.Z equals HX.A, the first branch applies and adds 10.80. The second branch
        /// runs only when HX.Z is above HX.A and at most HX.KX, and it adds 12.75. Anything above
        /// HX.KX adds 17.40. The three figures match the percentage rates used in the OPX brackets.
        /// </summary>
        protected override double ET( double K )
        {
            double total = base.ET( K );
            double amount = 0.00;
            if ( HX.Z <= HX.A )
            {
                amount = 10.80;
            }
            else if ( HX.Z <= HX.KX && HX.Z > HX.A )
            {
                amount = 12.75;
            }
            else
            {
                amount = 17.40;
            }
            return amount + total;
        }

        /// <summary>
        /// Reads and writes HX.PM directly, so BKX and HX.PM always hold the same value. This is
        /// separate from BX.PM, which CalculateMBT1256 sets.
        /// </summary>
        public override double BKX
        {
            get
            {
                return HX.PM;
            }
            set
            {
                HX.PM = value;
            }
        }

        public override string KT
        {
            get
            {
                return MXM.Z( 701 );
            }
        }

        protected override String TE
        {
            get
            {
                return MXM.Z( 404668 );
            }
        }

        protected override double NXX
        {
            get
            {
                return HX.QH;
            }
        }

        /// <summary>
        /// Adds warning messages to the base list. The checks look at the ages from VBX and JBX and
        /// at the income limits. They also look at whether the row flag keyed by MXM.Z( 404695 ) is
        /// set on HX. The spouse age stays 0 unless UUX is true, and 0 never passes any of the age
        /// tests.
        /// </summary>
        protected override StringCollection VE
        {
            get
            {
                // These are direct casts, so a row of another type throws InvalidCastException
                // here. OKX and OPX use `as` with a null check instead.
                ZGP familyBenefit = ( ZGP )A.BM.MB428A.Rows[V];
                MGP form479A = ( MGP )A.BM.MB479A.Rows[V];
                StringCollection messages = base.VE;
                if ( ZHX( HX.CZ ) )
                {
                    if ( BX.GX == 0 || familyBenefit.N == 0 )
                    {
                        messages.Add( YZZ.S( LZZ.MB479DisabledCredit ) );
                    }
                }
                int spouseAge = 0;
                int age = VBX();
                if ( UUX )
                {
                    spouseAge = JBX();
                }
                // The message appears when either person is aged 18 to 24 inclusive. For example,
                // age 24 qualifies and age 25 does not.
                if ( ( age >= 18 && age < 25 ) || ( spouseAge >= 18 && spouseAge < 25 ) )
                {
                    messages.Add( YZZ.S( LZZ.MB48FitnessCredit2 ) );
                }
                if ( ZHX( HX.UZ ) && UUX )
                {
                    if ( !A.EP )
                    {
                        messages.Add( YZZ.S( LZZ.ArtsClaimed ) );
                    }
                }
                if ( ZHX( HX.BZ ) )
                {
                    if ( UUX )
                    {
                        if ( !A.EP )
                        {
                            messages.Add( YZZ.R( LZZ.FitnessClaimed, MXM.Z( 29277 ) ) );
                        }
                    }
                }
                // SubFed can only become true under A.EP, and only when UX.TV() is false.
                bool F6106 = WUX( ( DataRow )HX, MXM.Z( 404695 ) );
                bool SubFed = false;
                if ( A.EP )
                {
                    if ( !UX.TV() )
                    {
                        SubFed = WUX( UX.TO );
                    }
                }
                // A person aged 65 or more also passes the age 55 test below, so that person can
                // get both messages when both income limits allow it.
                if ( age >= 65 || spouseAge >= 65 )
                {
                    if ( !F6106 && !SubFed && BX.A < SeniorsIncomeLimit )
                    {
                        messages.Add( YZZ.S( LZZ.MBSchoolCreditLess65 ) );
                    }
                }
                if ( age >= 55 || spouseAge >= 55 )
                {
                    if ( !F6106 && !SubFed && BX.A < SchoolCreditIncomeLimit )
                    {
                        messages.Add( YZZ.S( LZZ.MBSchoolCreditLess55 ) );
                    }
                }
                // The checks after the form flag use only the filer's own age and ignore
                // spouseAge.
                if ( F6106 && age >= 65 )
                {
                    if ( OHX( form479A.ZX ) )
                    {
                        if ( BX.A < SeniorsIncomeLimit )
                        {
                            messages.Add( YZZ.S( LZZ.MBF6106Zero ) );
                        }
                    }
                }
                if ( F6106 && age >= 55 )
                {
                    if ( OHX( BX.EP ) )
                    {
                        if ( BX.A < SchoolCreditIncomeLimit )
                        {
                            messages.Add( YZZ.S( LZZ.MBF6122Zero ) );
                        }
                    }
                }
                return messages;
            }
        }

        /// <summary>
        /// Adds message strings for sanity checks on the MB479A row, on BX.KM, and on PS2 and UX
        /// under A.EP. Both HE (for one key) and YE call it, so these messages can appear in both
        /// lists.
        /// </summary>
        private void AddCommonErrors( StringCollection messages )
        {
            MGP form479A = ( MGP )A.BM.MB479A.Rows[V];
            if ( ZHX( form479A.V ) )
            {
                if ( ZHX( HX.SH ) )
                {
                    messages.Add( YZZ.S( LZZ.MBL6145_6086_SANITY ) );
                }
            }
            // Compares the stored form479A.V with PX.M. Any excess adds a message, with no
            // rounding allowance.
            if ( form479A.V > PX.M )
            {
                messages.Add( YZZ.S( LZZ.MBL6145_SANITY ) );
            }
            if ( ZHX( BX.KM ) )
            {
                if ( OHX( XX.MX + XX.LX + XX.NX ) )
                {
                    messages.Add( YZZ.S( LZZ.MBL6148_SANITY ) );
                }
            }
            if ( A.EP )
            {
                if ( WUX( ( DataRow )BX, MXM.Z( 9135 ) ) )
                {
                    // This reads the PS2 row from UFX.BM, while YE and NPX read it from A.BM.
                    ILP schedule2 = ( ILP )UFX.BM.PS2.Rows[V];
                    if ( ZHX( schedule2.Z ) || ZHX( schedule2.O ) )
                    {
                        if ( ZHX( schedule2.L ) )
                        {
                            messages.Add( YZZ.S( LZZ.MB779S2Error ) );
                        }
                    }
                }
            }
            if ( A.EP )
            {
                if ( WUX( ( DataRow )BX, MXM.Z( 8603 ) ) )
                {
                    if ( ZHX( UX.YP ) )
                    {
                        messages.Add( YZZ.S( LZZ.MB479ClmF5812 ) );
                    }
                }
            }
        }

        /// <summary>
        /// Builds a new list instead of extending a base list. The common errors are added only
        /// when K matches one key. The double-claim check compares the two MB479A rows, one from
        /// A.BM and one from UFX.BM. It fires when one row has FX positive and the other has WX
        /// positive, in either direction.
        /// </summary>
        protected override StringCollection HE( String K )
        {
            StringCollection messages = new StringCollection();
            if ( K == MXM.Z( 404535 ) )
            {
                AddCommonErrors( messages );
            }
            if ( NO )
            {
                MGP form479A = ( MGP )A.BM.MB479A.Rows[V];
                MGP spouseForm479A = ( MGP )UFX.BM.MB479A.Rows[V];
                if ( ( spouseForm479A.FX > 0.00 && form479A.WX > 0.00 ) || ( spouseForm479A.WX > 0.00 && form479A.FX > 0.00 ) )
                {
                    messages.Add( YZZ.S( LZZ.MB61271_61271DblClm ) );
                }
            }
            return messages;
        }

        /// <summary>
        /// Adds the common errors to the base list, and then the FZP messages. Under A.EP it also
        /// compares the claimed fitness and arts amounts with their limits.
        /// </summary>
        protected override StringCollection YE
        {
            get
            {
                StringCollection messages = base.YE;

                AddCommonErrors( messages );
                FZP( messages );

                if ( A.EP )
                {
                    // SC is set before UC is read for the fitness limit.
                    SC = 17;
                    double fitnessLimit = UC;
                    // Each of VBX and JBX under 25 adds 500.00 to the limit. For example, both
                    // under 25 gives UC + 1000.00, and one under 25 gives UC + 500.00.
                    if ( VBX() < 25 )
                    {
                        fitnessLimit += 500.00;
                    }
                    if ( JBX() < 25 )
                    {
                        fitnessLimit += 500.00;
                    }
                    // GZP runs before the fitness comparison and LZP runs before the arts
                    // comparison. Each comparison adds an A.AO total to the HX amount and sets it
                    // against its limit.
                    GZP();
                    if ( A.AO( A.TP, MXM.Z( 16587 ), MXM.Z( 404708 ) ) + HX.BZ > fitnessLimit )
                    {
                        messages.Add( YZZ.R( LZZ.LNK_L365, MXM.Z( 29277 ) ) );
                    }
                    LZP();
                    if ( A.AO( A.TP, MXM.Z( 16587 ), MXM.Z( 404719 ) ) + HX.UZ > RC )
                    {
                        messages.Add( YZZ.R( LZZ.LNK_L370, MXM.Z( 29277 ) ) );
                    }
                }
                if ( A.EP )
                {
                    if ( WUX( ( DataRow )SX, MXM.Z( 9135 ) ) )
                    {
                        ILP schedule2 = ( ILP )A.BM.PS2.Rows[V];
                        if ( ZHX( schedule2.Z ) || ZHX( schedule2.O ) )
                        {
                            messages.Add( YZZ.S( LZZ.MB779S2Error2 ) );
                        }
                    }
                }
                return messages;
            }
        }

        protected override double BPX
        {
            get
            {
                return IKM.M;
            }
        }

        /// <summary>
        /// True when the row flag keyed by MXM.Z( 8603 ) is set on BX. UPX, AddCommonErrors and
        /// CountDependantChildren test the same key.
        /// </summary>
        protected override bool JE
        {
            get
            {
                return WUX( ( DataRow )BX, MXM.Z( 8603 ) );
            }
        }

        /// <summary>
        /// Sets BX.T to one of two keyed strings, depending on K.
        /// </summary>
        public override void XKX( bool K )
        {
            if ( K )
            {
                BX.T = MXM.Z( 1005 );
            }
            else
            {
                BX.T = MXM.Z( 5195 );
            }
        }

        /// <summary>
        /// EKX and TKX return the top and lowest bracket rates that OPX uses for form428.
        /// </summary>
        protected override double EKX
        {
            get
            {
                return 0.174;
            }
        }

        protected override double TKX
        {
            get
            {
                return 0.108;
            }
        }

        /// <summary>
        /// Setter only. It writes HX.KO, which the constructor first set to zero.
        /// </summary>
        protected override double KXX
        {
            set
            {
                HX.KO = value;
            }
        }

        /// <summary>
        /// XXX and PXX return the same two rates that OPX passes to WZP for form428.OO.
        /// </summary>
        protected override double XXX
        {
            get
            {
                return 0.08;
            }
        }

        protected override double PXX
        {
            get
            {
                return 0.007835;
            }
        }

        protected override double ZXX
        {
            get
            {
                return HX.KH;
            }
        }

        protected override double MXX
        {
            get
            {
                return HX.FH;
            }
        }

        protected override double OXX
        {
            get
            {
                return IX.S;
            }
        }

        protected override double BXX
        {
            get
            {
                return GX.N;
            }
        }

        protected override double HXX
        {
            get
            {
                return HX.CZ;
            }
        }

        /// <summary>
        /// UXX and XE both return HX.EZ.
        /// </summary>
        protected override double UXX
        {
            get
            {
                return HX.EZ;
            }
        }

        protected override double XE
        {
            get
            {
                return HX.EZ;
            }
        }

        /// <summary>
        /// Gives UX.EZ only under A.EP. Otherwise it gives zero.
        /// </summary>
        protected override double ZE
        {
            get
            {
                if ( A.EP )
                {
                    return UX.EZ;
                }
                return 0.00;
            }
        }

        protected override double IKX
        {
            get
            {
                return 50.40;
            }
        }

        /// <summary>
        /// CXX and DXX both give zero under A.EP when SX has the row flag keyed by MXM.Z( 9135 ).
        /// Otherwise each reads one line of UFX's P428 form.
        /// </summary>
        protected override double CXX()
        {
            if ( A.EP )
            {
                if ( WUX( ( DataRow )SX, MXM.Z( 9135 ) ) )
                {
                    return 0.00;
                }
            }
            return UFX.AO( UFX.BM.P428, MXM.Z( 4047 ) );
        }

        protected override double DXX()
        {
            if ( A.EP )
            {
                if ( WUX( ( DataRow )SX, MXM.Z( 9135 ) ) )
                {
                    return 0.00;
                }
            }
            return UFX.AO( UFX.BM.P428, MXM.Z( 3849 ) );
        }

        /// <summary>
        /// When JX.FX is above HX.A, the method uses UX.TM scaled through OUX by 100/10.80, which
        /// is about 9.259, instead of the income itself. JX.WX is added in either case. MPX does
        /// the same with T and HX.
        /// </summary>
        protected override double EXX()
        {
            double income = JX.FX;
            if ( income > HX.A )
            {
                return OUX( UX.TM, ( 100.00 / 10.80 ) ) + JX.WX;
            }
            return income + JX.WX;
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
            // Adds UX.AH to the L5120 column of UFX's RC269 form. ZPX and OPX read the same column
            // from A.BM.
            return UX.AH + UFX.AO( UFX.BM.RC269, UFX.BM.RC269.L5120Column );
        }
        protected override double PPX()
        {
            return UX.XM;
        }
        /// <summary>
        /// While the P479 row is in neither the BH nor the UH state, K is ignored. The four fields
        /// and N are set from the row flag keyed by MXM.Z( 9135 ), and the method returns.
        /// Otherwise K alone decides the four fields, and N is left as it is.
        /// </summary>
        public override void MKX( bool K )
        {
            ZLP form479 = ( ZLP )A.BM.P479.Rows[V];
            if( !form479.BH() )
            {
                if( !form479.UH() )
                {
                    if( WUX( ( DataRow )form479, MXM.Z( 9135 ) ) )
                    {
                        form479.T = MXM.Z( 1005 );
                        form479.KX = MXM.Z( 1005 );
                        form479.XX = MXM.Z( 1005 );
                        form479.PX = MXM.Z( 1005 );
                        form479.N = MXM.Z( 5195 );
                    }
                    else
                    {
                        form479.T = MXM.Z( 404663 );
                        form479.KX = MXM.Z( 404663 );
                        form479.XX = MXM.Z( 404663 );
                        form479.PX = MXM.Z( 404663 );
                        form479.N = MXM.Z( 1005 );
                    }
                    return;
                }
            }
            if( K )
            {
                form479.T = MXM.Z( 1005 );
                form479.KX = MXM.Z( 1005 );
                form479.XX = MXM.Z( 1005 );
                form479.PX = MXM.Z( 1005 );
            }
            else
            {
                form479.T = MXM.Z( 404663 );
                form479.KX = MXM.Z( 404663 );
                form479.XX = MXM.Z( 404663 );
                form479.PX = MXM.Z( 404663 );
            }
        }

        /// <summary>
        /// Sums the twelve P428 lines numbered 9 to 20, each built as the MXM.Z( 9192 ) prefix plus
        /// the number. It then adds the HX, C and RC269 amounts that OPX also adds into form428.AH
        /// and form428.QM.
        /// </summary>
        protected override double ZPX()
        {
            double total = 0.00;
            for ( int line = 9; line <= 20; line++ )
            {
                total += KHX( A.BM.P428, MXM.Z( 9192 ) + Convert.ToString( line ) );
            }
            total += HX.MZ;
            total += HX.BZ;
            total += KHX( A.BM.RC269, A.BM.RC269.L5120Column );
            total += C.UP;
            total += C.RP;
            total += C.QP;
            total += HX.UZ;

            return total;
        }

        protected override double MPX
        {
            get
            {
                if ( T.FX > HX.A )
                {
                    return OUX( HX.TM, ( 100.00 / 10.80 ) ) + T.WX;
                }
                return T.FX + T.WX;
            }
        }

        /// <summary>
        /// Calls the base first. Under A.EP, when SX has the MXM.Z( 9135 ) flag and both
        /// schedule2.L and C.HZ pass OHX, it clears nine PS2 fields and seven UserSchedule2 fields.
        /// </summary>
        protected override void NPX()
        {
            base.NPX();
            if ( A.EP )
            {
                ILP schedule2 = ( ILP )A.BM.PS2.Rows[V];
                if ( WUX( ( DataRow )SX, MXM.Z( 9135 ) ) )
                {
                    if ( OHX( schedule2.L ) )
                    {
                        if ( OHX( C.HZ ) )
                        {
                            WJP userSchedule2 = ( WJP )A.BM.UserSchedule2.Rows[V];
                            schedule2.Z = 0.00;
                            schedule2.M = 0.00;
                            schedule2.O = 0.00;
                            schedule2.B = 0.00;
                            schedule2.U = 0.00;
                            schedule2.S = 0.00;
                            schedule2.Q = 0.00;
                            schedule2.L = 0.00;
                            schedule2.W = 0.00;
                            userSchedule2.Z = 0.00;
                            userSchedule2.L = 0.00;
                            userSchedule2.M = 0.00;
                            userSchedule2.O = 0.00;
                            userSchedule2.B = 0.00;
                            userSchedule2.S = 0.00;
                            userSchedule2.R = 0.00;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Fills the MB428A row and stores the final amount in HX.WZ. Most lines are either the
        /// fixed 2065.00 or 2752.00 or zero, depending on one test each. L, A and V instead pass a
        /// count through OUX with 2752.00. E totals all nine lines. The income-based T is then set
        /// against E with MUX, and the result is scaled by PQX.
        /// </summary>
        private void CalculateFamilyTaxBenefit()
        {
            ZGP familyBenefit = ( ZGP )A.BM.MB428A.Rows[V];
            ILP schedule2 = ( ILP )A.BM.PS2.Rows[V];
            familyBenefit.M = 2065.00;
            if ( UUX )
            {
                // Because && binds tighter than ||, this reads as (not FX() and WUX(U)) or
                // ZHX(HX.YP). A true HX.YP test alone is therefore enough.
                if ( !familyBenefit.FX() && WUX( familyBenefit.U ) || ZHX( HX.YP ) )
                {
                    familyBenefit.B = 2065.00;
                }
                else
                {
                    familyBenefit.B = 0.00;
                }
            }
            else
            {
                familyBenefit.B = 0.00;
            }
            if ( YKX )
            {
                familyBenefit.S = 2065.00;
            }
            else
            {
                familyBenefit.S = 0.00;
            }
            if ( VBX() >= 65 )
            {
                familyBenefit.R = 2065.00;
            }
            else
            {
                familyBenefit.R = 0.00;
            }
            // Q needs schedule2.Z to be positive and also above schedule2.V. W compares different
            // fields (N against B) once schedule2.O is positive.
            if ( schedule2.Z > 0.00 )
            {
                if ( schedule2.Z > schedule2.V )
                {
                    familyBenefit.Q = 2065.00;
                }
                else
                {
                    familyBenefit.Q = 0.00;
                }
            }
            else
            {
                familyBenefit.Q = 0.00;
            }
            if ( schedule2.O > 0.00 )
            {
                if ( schedule2.N > schedule2.B )
                {
                    familyBenefit.W = 2752.00;
                }
                else
                {
                    familyBenefit.W = 0.00;
                }
            }
            else
            {
                familyBenefit.W = 0.00;
            }
            // Only under A.EP is familyBenefit.D recounted. Otherwise the D already stored in the
            // row is used at familyBenefit.V.
            if ( A.EP )
            {
                CountDependantChildren( familyBenefit );
            }
            bool AFPSTest = ( N.ZP > KX.CX );
            familyBenefit.L = OUX( familyBenefit.N, 2752.00 );
            if ( AFPSTest )
            {
                familyBenefit.A = OUX( familyBenefit.C, 2752.00 );
            }
            else
            {
                familyBenefit.A = 0.00;
            }
            familyBenefit.V = OUX( familyBenefit.D, 2752.00 );
            familyBenefit.E = familyBenefit.M + familyBenefit.B + familyBenefit.S + familyBenefit.R + familyBenefit.Q + familyBenefit.W + familyBenefit.L + familyBenefit.A + familyBenefit.V;
            double income = N.ZP;
            if ( A.YP )
            {
                income += KX.FX;
            }
            // A negative XX.UX is subtracted, which raises income by its size. For example, N.ZP
            // 30000 with XX.UX -500 gives 30500. A zero or positive XX.UX changes nothing.
            if ( XX.UX < 0.00 )
            {
                income -= XX.UX;
            }
            familyBenefit.T = OUX( income, 0.0900 );
            familyBenefit.KX = MUX( familyBenefit.E, familyBenefit.T );
            familyBenefit.KX *= PQX;
            HX.WZ = familyBenefit.KX;
        }

        /// <summary>
        /// Fills the P428 row in a fixed order. It sets the bracket constants and computes tax on
        /// the income in T.FX. It then builds the credit lines and adds them up from GH through QM.
        /// Next it works out the net amounts down to TB and runs ApplyTaxReductions twice. The
        /// first pass uses form428.KH at zero, and the second uses KH read from another form after
        /// DIX. If the P428 row is missing, the method returns after CPX.
        /// </summary>
        protected override void OPX()
        {
            CPX();
            XLP form428 = A.BM.P428.Rows[V] as XLP;
            if ( form428 == null )
            {
                return;
            }
            IZP();

            // A and KX are the two bracket edges. C and ZX are the fixed amounts added in the
            // middle and top brackets.
            form428.A = 33389.00;
            form428.C = 3606.00;
            form428.KX = 72164.00; 
            form428.ZX = 8550.00;
            bool prorate = A.YP;
            double factor = PQX;
            form428.QP = OUX( BasicPersonalAmount, factor );
            double amount = 0.00;
            form428.Z = T.FX;
            form428.WP = OX.Q;
            form428.VP = OX.V;
            // If the MXM.Z( 404370 ) flag is not set, JP is forced to OX.XX. If the flag is set, a
            // larger value is cut down to OX.XX, unless A.OM holds. JZ gets the same treatment
            // against OX.GX below.
            if ( !WUX( ( DataRow )form428, MXM.Z( 404370 ) ) )
            {
                if ( !HHX( form428.JP, OX.XX ) )
                {
                    form428.JP = OX.XX;
                }
            }
            else if ( form428.JP > OX.XX )
            {
                if ( !A.OM )
                {
                    form428.JP = OX.XX;
                }
            }
            if ( !WUX( ( DataRow )form428, MXM.Z( 404389 ) ) )
            {
                if ( !HHX( form428.JZ, OX.GX ) )
                {
                    form428.JZ = OX.GX;
                }
            }
            else if ( form428.JZ > OX.GX )
            {
                if ( !A.OM )
                {
                    form428.JZ = OX.GX;
                }
            }
            // Under 18, CZ takes OX.CX. From 18 on, it takes OX.AX only when C.NP is positive.
            // Either value is then scaled by XQX.
            if ( VBX() < 18 )
            {
                form428.CZ = OX.CX;
            }
            else
            {
                if ( C.NP > 0.00 )
                {
                    form428.CZ = OX.AX;    
                }
                else
                {
                    form428.CZ = 0.00;
                }
            }
            form428.CZ = OUX( form428.CZ, XQX );
            if ( form428.AW() || !WUX( form428.TP ) )
            {
                form428.EZ = HC;
            }
            form428.SM = OX.YP;
            form428.LZ = C.ZP;
            form428.AZ = C.OP;
            form428.YZ = C.HP;
            form428.VZ = C.JP;
            if ( form428.VZ > AN.P )
            {
                form428.VZ = AN.P;
            }
            form428.KM = C.KZ;
            form428.XM = GX.PX;
            form428.OM = OUX( IX.N, A.YP ? factor : 1.00 );
            form428.LM = KHX( YFX.UserSchedule9, YFX.UserSchedule9.Line16Column );
            form428.YM = KHX( YFX.UserSchedule9, YFX.UserSchedule9.Line17Column );
            // Z at exactly A uses the first branch, and Z at exactly KX uses the middle one. For
            // example, Z 50000 falls in the middle branch with V = 50000 − 33389 = 16611. Each
            // branch writes only its own fields plus TM.
            if ( form428.Z <= form428.A )
            {
                form428.O = form428.Z;
                form428.U = form428.O - form428.B;
                form428.S = OUX( form428.U, 0.1080 );
                form428.Q = form428.S + form428.R;
                form428.TM = form428.Q;
            }
            else if ( form428.Z <= form428.KX && form428.Z > form428.A )
            {
                form428.L = form428.Z;
                form428.V = form428.L - form428.A;
                form428.N = OUX( form428.V, 0.1275 );
                form428.D = form428.N + form428.C;
                form428.TM = form428.D;
            }
            else
            {
                form428.T = form428.Z;
                form428.XX = form428.T - form428.KX;
                form428.PX = OUX( form428.XX, 0.1740 );
                form428.MX = form428.PX + form428.ZX;
                form428.TM = form428.MX;
            }
            // The factor is applied once either way. Without prorating it scales SpouseAmount
            // before the MUX with GP. With prorating, IP stays full and the result is scaled
            // afterwards into YP.
            if ( !prorate )
            {
                form428.IP = OUX( SpouseAmount, factor );
            }
            else
            {
                form428.IP = SpouseAmount;
            }
            if ( UUX )
            {
                form428.GP = C.VX;
                form428.YP = form428.LP = MUX( form428.IP, form428.GP );
                if ( prorate )
                {
                    form428.YP = OUX( form428.LP, factor );
                }
                if ( !ZB )
                {
                    form428.YP = 0.00;
                }
            }
            else
            {
                form428.GP = form428.LP = form428.YP = 0.00;
            }
            // After this block, at most one of YP and VP is non-zero. If VP is the larger, the
            // comparison of C.NX with C.YX decides which one is kept. Otherwise VP is cleared.
            if ( form428.VP > form428.YP )
            {
                if ( C.NX > C.YX )
                {
                    form428.YP = 0.00;
                }
                else
                {
                    form428.VP = 0.00;
                }
            }
            else
            {
                form428.VP = 0.00;
            }
            double amountCap = OX.VP;
            amount = N.ZP;
            if ( XX.UX < 0.00 )
            {
                amount -= XX.UX;
            }
            // HM is 3% of the adjusted income, capped at OX.VP. For example, 40000 gives 1200,
            // which stays below the 1728.00 cap.
            amount = amount * 0.0300;
            form428.HM = amount < amountCap ? amount : amountCap;
            form428.BM = C.UZ;
            form428.UM = MUX( form428.BM, form428.HM );
            form428.RM = form428.UM + form428.SM;
            if ( !WUX( ( DataRow )form428, MXM.Z( 404408 ) ) || !UUX )
            {
                // A.VM is set true while RZP runs and is then restored to its earlier value, so
                // the caller's setting survives. The same pattern wraps the BZ assignment and the
                // Q assignment in CalculateMBT1241.
                bool previousState = A.VM;
                A.VM = true;
                RZP( form428, HPX() );
                if ( A.EP && !HIX )
                {
                    RZP( form428, 0.00 );
                }
                A.VM = previousState;
            }
            // When this branch runs, BZ is recomputed from the dependants. It is zero only under
            // UUX and A.EP when N.ZP is not above KX.CX. When it does not run, the stored BZ is
            // kept, and a value above 500.00 raises a message only while RH holds the one key. RH
            // is then cleared, so the message is not repeated until RH is set to that key again.
            if ( form428.OI() || !WUX( form428.HZ ) )
            {
                bool claimFitness;
                if ( UUX )
                {
                    if ( A.EP )
                    {
                        claimFitness = ( N.ZP > KX.CX );
                    }
                    else
                    {
                        claimFitness = true;
                    }
                }
                else
                {
                    claimFitness = true;
                }
                double fitnessAmount = CalculateFitnessAmount();
                bool previousState = A.VM;
                A.VM = true;
                if ( claimFitness )
                {
                    if ( !HHX( form428.BZ, fitnessAmount ) )
                    {
                        form428.BZ = fitnessAmount;
                    }
                }
                else
                {
                    if ( !HHX( form428.BZ, 0.00 ) )
                    {
                        form428.BZ = 0.00;
                    }
                }
                A.VM = previousState;
            }
            else
            {
                if ( form428.BZ > 500.00 )
                {
                    if ( RH.Equals( MXM.Z( 404708 ) ) )
                    {
                        A.DB( GZZ.K, LZZ.FitnessArtMaxClaimed, MXM.Z( 404730 ), MXM.Z( 404737 ) );
                        RH = "";
                    }
                }
            }
            // AZP runs before the sums, which read form428.UZ and form428.MZ.
            AZP();
            amount = form428.QP;
            amount += form428.WP;
            amount += form428.YP;
            amount += form428.VP;
            amount += form428.JP;
            form428.GH = amount;
            amount = form428.LZ;
            amount += form428.AZ;
            amount += form428.YZ;
            amount += C.UP;
            amount += C.RP;
            amount += C.QP;
            amount += form428.BZ;
            amount += form428.UZ;
            amount += form428.MZ;
            form428.AH = amount;
            form428.YH = form428.GH + form428.AH;
            form428.VH = form428.YH + form428.VZ + form428.JZ;
            form428.JH = form428.VH + form428.CZ + form428.EZ;
            // Runs after JH is totalled and before NH, which adds form428.WZ.
            CalculateFamilyTaxBenefit();
            form428.NH = form428.JH + form428.KM + form428.XM + form428.IZ + form428.OM + form428.WZ;
            form428.QM = form428.NH + form428.RM + KHX( A.BM.RC269, A.BM.RC269.L5120Column );
            form428.GM = OUX( form428.QM, 0.108 );
            form428.AM = OUX( form428.LM, 0.108 );
            form428.VM = OUX( form428.YM, 0.174 );
            form428.NM = form428.AM + form428.VM;
            form428.DM = form428.GM + form428.NM;
            form428.ZO = form428.DM;
            form428.XO = form428.TM + form428.KO;
            form428.BO = D.U;
            form428.UO = D.S;
            // The two rates match XXX and PXX.
            form428.OO = WZP( 0.0800, 0.007835, false );
            form428.SO = OUX( form428.UO, 0.5000 );
            form428.FO = form428.ZO + form428.OO + form428.SO;
            form428.QO = MUX( form428.XO, form428.FO );
            if ( ZHX( KHX( MXM.Z( 6107 ), MXM.Z( 6852 ) ) ) )
            {
                form428.IO = MUX( KHX( MXM.Z( 6107 ), MXM.Z( 404546 ) ), KHX( MXM.Z( 6107 ), MXM.Z( 404555 ) ) );
            }
            else
            {
                form428.IO = 0.00;
            }
            form428.WO = OUX( form428.IO, 0.5000 );
            form428.AO = form428.QO + form428.WO;
            form428.YB = OX.DP;
            form428.JB = MUX( form428.AO, form428.YB );
            // A stored CB above CreditLimit (1800.00) is overwritten in the row, not just limited
            // for this sum.
            if ( form428.CB > CreditLimit )
            {
                form428.CB = CreditLimit;
            }
            form428.TB = MUX( form428.JB, form428.CB );
            form428.KH = 0.00;
            ApplyTaxReductions( form428 );
            // DIX gets zero when the line keyed by MXM.Z( 6852 ) passes ZHX. Otherwise it gets the
            // FH from the first reductions pass.
            if ( ZHX( KHX( MXM.Z( 6107 ), MXM.Z( 6852 ) ) ) )
            {
                DIX( 0.00 );
            }
            else
            {
                DIX( form428.FH );
            }
            form428.KH = KHX( MXM.Z( 5386 ), MXM.Z( 404564 ) );
            ApplyTaxReductions( form428 );
            if ( VBX() <= 17 )
            {
                MGX();
            }
            FillDependantList();
            BQX();
        }

        /// <summary>
        /// Steps from TB down to FH through four sub-forms, each step a MUX with one reduction.
        /// CalculateMBT1256 reads HX.XH and writes HX.ZH. Part1 reads HX.MH and writes HX.OH. Part2
        /// reads HX.BH and writes HX.HH. CalculateMBT1241 reads HX.UH and writes HX.SH. Form428.ZH
        /// is capped at 27000.00 and form428.OH at 67500.00 before use.
        /// </summary>
        private void ApplyTaxReductions( XLP form428 )
        {
            form428.XH = MUX( form428.TB, form428.KH );
            CalculateMBT1256();
            if ( form428.ZH > 27000.00 )
            {
                form428.ZH = 27000.00;
            }
            form428.MH = MUX( form428.XH, form428.ZH );
            CalculateMBT1256Part1();
            if ( form428.OH > 67500.00 )
            {
                form428.OH = 67500.00;
            }
            form428.BH = MUX( form428.MH, form428.OH );
            CalculateMBT1256Part2();
            form428.UH = MUX( form428.BH, form428.HH );
            CalculateMBT1241();
            form428.FH = MUX( form428.UH, form428.SH );
            MGX();
        }

        /// <summary>
        /// Copies up to four qualifying dependants, in row order, into numbered slots 1 to 4 of the
        /// MBDep row, then blanks the slots that are left. For example, two qualifying dependants
        /// fill slots 1 and 2 and clear slots 3 and 4. The dependant filter is the same as in
        /// CountDependantChildren.
        /// </summary>
        private void FillDependantList()
        {
            OGP dependantForm = A.BM.MBDep.Rows[V] as OGP;
            if ( dependantForm == null )
            {
                return;
            }
            int index = 1; int birthYear;
            foreach ( VWP dependant in A.BM.Dependant.Rows )
            {
                if ( !dependant.RP() )
                {
                    // Only 8-character O values are used. The first four characters must parse as
                    // an integer, since Convert.ToInt32 throws FormatException otherwise. The two
                    // later 2-character pieces go to their own fields.
                    if ( dependant.O.Length == 8 )
                    {
                        birthYear = Convert.ToInt32( dependant.O.Substring( 0, 4 ) );
                        // Birth year 2002 gives 18 and is included, while 2001 gives 19 and is
                        // skipped. The index <= 4 test stops filling after the fourth slot.
                        if ( 2020 - birthYear <= 18 && index <= 4 )
                        {
                            if ( dependant.JP() || dependant.Q.Length == 0 )
                            {
                                // index only advances when a dependant is written, so the slots
                                // have no gaps.
                                String suffix = Convert.ToString( index++ );
                                dependantForm[MXM.Z( 11163 ) + suffix] = dependant.M;
                                dependantForm[MXM.Z( 404742 ) + suffix] = dependant.O.Substring( 0, 4 );
                                dependantForm[MXM.Z( 404747 ) + suffix] = dependant.O.Substring( 4, 2 );
                                dependantForm[MXM.Z( 404752 ) + suffix] = dependant.O.Substring( 6, 2 );
                                dependantForm[MXM.Z( 404757 ) + suffix] = dependant.LP() ? "" : dependant.S;
                                dependantForm[MXM.Z( 21402 ) + suffix] = dependant.MZ() ? "" : dependant.V;
                            }
                        }
                    }
                }
            }
            for ( int slot = index; slot <= 4; slot++ )
            {
                String suffix = Convert.ToString( slot );
                dependantForm[MXM.Z( 11163 ) + suffix] = "";
                dependantForm[MXM.Z( 404742 ) + suffix] = "";
                dependantForm[MXM.Z( 404747 ) + suffix] = "";
                dependantForm[MXM.Z( 404752 ) + suffix] = "";
                dependantForm[MXM.Z( 21402 ) + suffix] = "";
                dependantForm[MXM.Z( 404757 ) + suffix] = "";
            }
        }

        /// <summary>
        /// Counts dependants with the same filter as FillDependantList, but without the cap of
        /// four. Both outputs are reset first, so a failed condition leaves zero rather than an
        /// older count. familyBenefit.D takes the count when UUX is false or N.ZP is above KX.CX.
        /// BX.CX takes it when BX has the MXM.Z( 8603 ) flag.
        /// </summary>
        private void CountDependantChildren( ZGP familyBenefit )
        {
            familyBenefit.D = 0;
            BX.CX = 0.00;
            int count = 0;
            foreach ( VWP dependant in A.BM.Dependant.Rows )
            {
                if ( !dependant.RP() )
                {
                    if ( dependant.O.Length == 8 )
                    {
                        int birthYear = Convert.ToInt32( dependant.O.Substring( 0, 4 ) );
                        if ( 2020 - birthYear <= 18 )
                        {
                            if ( dependant.JP() || dependant.Q.Length == 0 )
                            {
                                count++;
                            }
                        }
                    }
                }
            }
            if ( !UUX || N.ZP > KX.CX )
            {
                familyBenefit.D = count;
            }
            if ( WUX( ( DataRow )BX, MXM.Z( 8603 ) ) )
            {
                BX.CX = count;
            }
        }

        /// <summary>
        /// Gives true unless every nested test passes. Only then does AX.IX decide it, and AX.IX
        /// equal to 1 still gives true. For false, all of these must hold: A.IP is false, KX.WX
        /// differs from the key or AX lacks the flag, the three BX fields are empty, and AX.IX is
        /// not 1.
        /// </summary>
        private bool SkipResidenceAmounts
        {
            get
            {
                if ( !A.IP )
                {
                    if ( !KX.WX.Equals( MXM.Z( 504 ) ) || !WUX( ( DataRow )AX, MXM.Z( 1208 ) ) )
                    {
                        if ( XHX( ( DataRow )BX, MXM.Z( 3951 ) ).Length == 0 )
                        {
                            if ( XHX( ( DataRow )BX, MXM.Z( 3962 ) ).Length == 0 )
                            {
                                if ( XHX( ( DataRow )BX, MXM.Z( 3973 ) ).Length == 0 )
                                {
                                    return AX.IX == 1;
                                }
                            }
                        }
                    }
                }
                return true;
            }
        }

        /// <summary>
        /// Fills the P479 row and the MB479A row. It first syncs a pair of keyed flags with UFX
        /// under A.EP. It then computes the income lines and the fixed per-person amounts when the
        /// MXM.Z( 8603 ) flag is set. Next come the capped property and school lines, the FZ share,
        /// and the MB479A totals. The result is written to E.LX.
        /// </summary>
        protected override void UPX()
        {
            CPX();
            MGP form479A = ( MGP )A.BM.MB479A.Rows[V];
            ZLP form479 = A.BM.P479.Rows[V] as ZLP;
            if ( form479 == null )
            {
                return;
            }
            if ( A.EP )
            {
                // Setting one of the two keyed choices on this row also sets this row's four
                // fields. UFX is told to clear that key and set the other one, guarded by
                // syncEnabled.
                if ( SH.Equals( MXM.Z( 6252 ) ) )
                {
                    if ( RH.Equals( MXM.Z( 9135 ) ) || RH.Equals( MXM.Z( 404427 ) ) )
                    {
                        if ( RH.Equals( MXM.Z( 9135 ) ) )
                        {
                            if ( WUX( ( DataRow )form479, MXM.Z( 9135 ) ) )
                            {
                                form479.T = MXM.Z( 1005 );
                                form479.KX = MXM.Z( 1005 );
                                form479.XX = MXM.Z( 1005 );
                                form479.PX = MXM.Z( 1005 );
                                if ( syncEnabled )
                                {
                                    syncEnabled = false;
                                    UFX.TM( MXM.Z( 6252 ), MXM.Z( 9135 ), MXM.Z( 5195 ) );
                                    UFX.TM( MXM.Z( 6252 ), MXM.Z( 404427 ), MXM.Z( 1005 ) );
                                    syncEnabled = true;
                                }
                            }
                        }
                        else if ( RH.Equals( MXM.Z( 404427 ) ) )
                        {
                            if ( WUX( ( DataRow )form479, MXM.Z( 404427 ) ) )
                            {
                                form479.T = MXM.Z( 404663 );
                                form479.KX = MXM.Z( 404663 );
                                form479.XX = MXM.Z( 404663 );
                                form479.PX = MXM.Z( 404663 );
                                if ( syncEnabled )
                                {
                                    syncEnabled = false;
                                    UFX.TM( MXM.Z( 6252 ), MXM.Z( 404427 ), MXM.Z( 5195 ) );
                                    UFX.TM( MXM.Z( 6252 ), MXM.Z( 9135 ), MXM.Z( 1005 ) );
                                    syncEnabled = true;
                                }
                            }
                        }
                    }
                }
            }
            double netIncome = MUX( N.ZP, KWX );
            bool noResidence = false;
            // Both the skip case and a non-zero AX.IX zero lines S to L and mark noResidence,
            // which later limits spouseEligible.
            if ( !SkipResidenceAmounts )
            {
                if ( AX.IX == 0 )
                {
                    form479.S = KX.CX;
                    form479.R = KX.EX + KX.KP;
                    form479.Q = form479.S + form479.R;
                    form479.W = KX.DX + KX.TX;
                    form479.L = MUX( form479.Q, form479.W );
                }
                else
                {
                    noResidence = true;
                    form479.S = 0.00;
                    form479.R = 0.00;
                    form479.Q = 0.00;
                    form479.W = 0.00;
                    form479.L = 0.00;
                }
            }
            else
            {
                noResidence = true;
                form479.S = 0.00;
                form479.R = 0.00;
                form479.Q = 0.00;
                form479.W = 0.00;
                form479.L = 0.00;
            }
            form479.Z = netIncome;
            form479.M = N.N + N.CX;
            form479.O = form479.Z + form479.M;
            form479.B = XX.N + XX.OX;
            form479.U = MUX( form479.O, form479.B );
            form479.A = form479.L + form479.U;
            int age = VBX();
            // For a filer under 19 with UUX false, the MXM.Z( 8603 ) flag is set before it is
            // tested on the next line.
            if ( !UUX && age < 19 )
            {
                A.TM( MXM.Z( 6252 ), MXM.Z( 8603 ), MXM.Z( 13916 ) );
            }
            if ( WUX( ( DataRow )form479, MXM.Z( 8603 ) ) )
            {
                form479.HX = 195.00;
                if ( age >= 65 )
                {
                    form479.SX = 113.00;
                }
                else
                {
                    form479.SX = 0.00;
                }
                if ( HX.VP > 0 )
                {
                    form479.IX = 195.00;
                }
                else
                {
                    form479.IX = 0.00;
                }
                bool FPSBit;
                // FPSBit is true for the first two KX.WX keys. For the third key it is true only
                // when the AX field matches MXM.Z( 522 ). Any other value gives false.
                if ( KX.WX.Equals( MXM.Z( 498 ) ) )
                {
                    FPSBit = true;
                }
                else if ( KX.WX.Equals( MXM.Z( 501 ) ) )
                {
                    FPSBit = true;
                }
                else if ( KX.WX.Equals( MXM.Z( 504 ) ) )
                {
                    if ( XHX( ( DataRow )AX, MXM.Z( 1208 ) ).Equals( MXM.Z( 522 ) ) )
                    {
                        FPSBit = true;
                    }
                    else
                    {
                        FPSBit = false;
                    }
                }
                else
                {
                    FPSBit = false;
                }
                bool FPS = FPSBit;
                bool spouseEligible = FPS && AX.IX == 0 && OHX( form479.IX ) && !QZP;
                // With no residence amounts and no FPS, spouseEligible is already false, because
                // it requires FPS. This check can only confirm that.
                if ( noResidence && !FPS )
                {
                    if ( OHX( HX.YP ) )
                    {
                        spouseEligible = false;
                    }
                }
                if ( spouseEligible && WUX( ( DataRow )form479, MXM.Z( 404764 ) ) )
                {
                    form479.RX = 195.00;
                }
                else
                {
                    form479.RX = 0.00;
                }
                if ( spouseEligible && WUX( ( DataRow )form479, MXM.Z( 404777 ) ) )
                {
                    if ( JBX() >= 65 )
                    {
                        form479.FX = 113.00;
                    }
                    else
                    {
                        form479.FX = 0.00;
                    }
                }
                else
                {
                    form479.FX = 0.00;
                }
                if ( spouseEligible && WUX( ( DataRow )form479, MXM.Z( 404790 ) ) )
                {
                    if ( A.EP )
                    {
                        if ( !UFX.NO( UFX.BM.UserFedWorkSheet, MXM.Z( 17573 ) ).Equals( MXM.Z( 1005 ) ) )
                        {
                            form479.QX = 0.00;
                        }
                        else
                        {
                            form479.QX = 113.00;
                        }
                    }
                    else
                    {
                        form479.QX = 113.00;
                    }
                }
                else
                {
                    form479.QX = 0.00;
                }
                form479.WX = form479.RX + form479.FX + form479.QX;
                // GX, YX and CX are counts multiplied by fixed amounts. For example, GX of 2 gives
                // AX = 226.00.
                form479.AX = form479.GX * 113.00;
                form479.JX = form479.YX * 62.00;
                form479.NX = form479.CX * 26.00;
                form479.DX = form479.HX + form479.SX + form479.WX + form479.IX + form479.AX + form479.JX + form479.NX;
                // This changes form479.A in the row itself. EX, IP, and the FHX and MUX checks
                // further down all see the raised value.
                if ( A.YP )
                {
                    form479.A += KX.FX;
                }
                form479.EX = OUX( form479.A, 0.0100 );
                form479.XP = MUX( form479.DX, form479.EX );
            }
            else
            {
                for ( int line = 4; line < 17; line++ )
                {
                    form479[MXM.Z( 9192 ) + line.ToString()] = 0.00;
                }
            }
            form479.UZ = form479.XP;
            // An OP above 700.00 is not capped. It is reset to zero, and a message is raised.
            if ( form479.OP > 700.00 )
            {
                form479.OP = 0.00;
                A.DB( GZZ.Z, LZZ.Min_To_Max, MXM.Z( 208 ), MXM.Z( 404803 ) );
            }
            form479.ZP = OUX( form479.PP, 0.2000 );
            form479.BP = form479.ZP + form479.MP + form479.OP;
            form479.WP = 1100.00;
            // Under 65, LP is fixed at 700.00. From 65 on, LP starts from 1100.00 less IP, with
            // 700.00 as the floor in both cases. AP takes BP when BP is smaller than LP, otherwise
            // LP. For example, BP 650 gives AP 650.
            if ( age < 65 )
            {
                form479.LP = 700.00;
                form479.GP = 0.00;
                form479.IP = 0.00;
            }
            else
            {
                form479.IP = OUX( form479.A, 0.0100 );
                form479.GP = MUX( form479.WP, form479.IP);
                form479.LP = form479.GP;
            }
            if ( form479.LP < 700.00 )
            {
                form479.LP = 700.00;
            }
            if ( form479.BP < form479.LP )
            {
                form479.AP = form479.BP;
            }
            else
            {
                form479.AP = form479.LP;
            }
            form479.NP = MUX( form479.AP, form479.OP );
            // form479A and form479ATotals below are the same MB479A row, since Rows[V] returns the
            // same DataRow object each time. Writes through either name are visible through the
            // other.
            form479A.BX = 40000.00;
            if ( age >= 65 && WUX( ( DataRow )HX, MXM.Z( 404695 ) ) && FHX( form479.A, SeniorsIncomeLimit ) )
            {
                form479A.MX = form479.AP;
                form479A.OX = MUX( form479A.ZX, form479A.MX );
                if ( form479A.OX > 470.00 )
                {
                    form479A.OX = 470.00;
                }
                form479A.HX = MUX( form479.A, form479A.BX );
                form479A.UX = OUX( form479A.HX, 0.0200 );
                form479A.SX = MUX( form479A.OX, form479A.UX );
            }
            else
            {
                form479A.UX = 0.00;
                form479A.HX = 0.00;
                form479A.MX = 0.00;
                form479A.OX = 0.00;
                form479A.SX = 0.00;
            }
            form479A.RX = form479.NP + form479A.SX;
            // School credit: the smallest of the income-scaled amount, EP less 160.00 less SX,
            // and the property tax room that is left.
            if ( age >= 55 && WUX( ( DataRow )HX, MXM.Z( 404695 ) ) && FHX( form479.A, SchoolCreditIncomeLimit ) )
            {
                form479.DP = CalculateSeniorsSchoolCredit( form479 );
                form479.TP = MUX( form479.EP, 160.00 );
                form479.JP = MUX( form479.TP, form479A.SX );
                form479.KZ = form479.BP;
                form479.XZ = form479.AP;
                form479.PZ = MUX( form479.KZ, form479.XZ );
                double limit = form479.DP;
                if ( form479.JP < form479.DP )
                {
                    limit = form479.JP;
                }
                if ( form479.PZ < limit )
                {
                    form479.MZ = form479.PZ;
                }
                else
                {
                    form479.MZ = limit;
                }
            }
            else
            {
                // The input EP is cleared as well, so a later eligible pass starts from zero
                // unless EP is entered again.
                form479.EP = 0.00;
                form479.JP = 0.00;
                form479.MZ = 0.00;
                form479.XZ = 0.00;
                form479.PZ = 0.00;
                form479.KZ = 0.00;
                form479.DP = 0.00;
                form479.TP = 0.00;
            }
            form479.OZ = form479A.RX + form479.MZ;
            form479.HZ = MUX( form479.OZ, form479.BZ );
            form479.SZ = form479.HZ + form479.UZ;
            form479.IZ = 0.00;
            // FZ is the multiplier applied to SZ for GZ. IZ records it as a percentage, with
            // 100.00 for 1.00, 101.00 when FZ passes OHX, and FZ*100 otherwise. For example, FZ
            // 0.5 gives IZ 50.00.
            if ( OHX( XX.OP ) )
            {
                form479.FZ = 1.00;
                form479.QZ = "";
                form479.IZ = 0.00;
            }
            else if( form479.FZ == 1.00 )
            {
                form479.IZ = 100.00;
            }
            else if( OHX( form479.FZ ) )
            {
                form479.IZ = 101.00;
            }
            else
            {
                form479.IZ = form479.FZ * 100.00;
            }
            form479.GZ = form479.SZ * form479.FZ;
            int maxCount;
            // Any of the three MB479A counts above KV.YHX is reset to zero, not capped.
            maxCount = KV.YHX;
            MGP form479ATotals = ( MGP )A.BM.MB479A.Rows[V];
            if( form479ATotals.M > maxCount )
            {
                form479ATotals.M = 0;
            }
            if( form479ATotals.U > maxCount )
            {
                form479ATotals.U = 0;
            }
            if( form479ATotals.Q > maxCount )
            {
                form479ATotals.Q = 0;
            }
            // L is set to 1400.00 only when TH() is false, ZX passes WUX, and L passes OHX. Any
            // stored L is capped at 1400.00 after that.
            if( !form479.TH() )
            {
                if( WUX( form479.ZX ) )
                {
                    if( OHX( form479ATotals.L ) )
                    {
                        form479ATotals.L = 1400.00;
                    }
                }
            }
            if( form479ATotals.L > 1400.00 )
            {
                form479ATotals.L = 1400.00;
            }
            form479ATotals.A = form479.GZ + form479ATotals.L;
            double factor = XQX;
            form479ATotals.NX = form479ATotals.D;
            // The D total goes through OUX twice, first with 0.4000 and then with XQX, and the
            // result is capped at 8000.00.
            form479ATotals.E = OUX(OUX( form479ATotals.NX, 0.4000 ), factor);
            if( form479ATotals.E > 8000.00 )
            {
                form479ATotals.E = 8000.00;
            }
            form479ATotals.T = form479ATotals.A + form479ATotals.E;
            // FX and WX are 200.00 each or zero. WX also needs JBX() of 65 or more and FWX to be
            // false.
            if( age >= 65 && !form479ATotals.UM() )
            {
                if( WUX( form479ATotals.QX ) )
                {
                    form479ATotals.FX = 200.00;
                }
                else
                {
                    form479ATotals.FX = 0.00;
                }
            }
            else
            {
                form479ATotals.FX = 0.00;
            }
            if( JBX() >= 65 && !form479ATotals.QM() )
            {
                if( WUX( form479ATotals.IX ) )
                {
                    if( !FWX )
                    {
                        form479ATotals.WX = 200.00;
                    }
                    else
                    {
                        form479ATotals.WX = 0.00;
                    }
                }
                else
                {
                    form479ATotals.WX = 0.00;
                }
            }
            else
            {
                form479ATotals.WX = 0.00;
            }
            form479ATotals.GX = form479ATotals.FX + form479ATotals.WX;
            form479ATotals.LX = form479ATotals.T + form479ATotals.GX;
            form479ATotals.YX = form479ATotals.LX + form479ATotals.AX;
            form479ATotals.JX = form479ATotals.VX + form479ATotals.YX;
            form479.CZ = form479.JZ + form479.NZ;
            form479.DZ = form479ATotals.JX + form479.CZ;
            form479.TZ = form479.DZ + form479.EZ;
            form479.XM = form479.TZ + form479.KM;
            // PM and OM are each capped at 27000.00 in the row before being added into E.LX.
            if( form479.PM > 27000.00 )
            {
                form479.PM = 27000.00;
            }
            form479.ZM = form479.XM + form479.PM;
            if( form479.OM > 27000.00 )
            {
                form479.OM = 27000.00;
            }
            E.LX = form479.ZM + form479.OM;
        }

        /// <summary>
        /// Gives 175.00 at incomes up to 15100.00 and zero above 23800.00. Between the two, the
        /// amount drops by 2.00 per full 100.00 step.
        /// </summary>
        private double CalculateSeniorsSchoolCredit( ZLP form479 )
        {
            double income = form479.A;
            double lowerLimit = 15100.00;
            double upperLimit = 23800.00;
            double step = 100.00;
            if ( income <= lowerLimit )
            {
                return 175.00;
            }
            // Income exactly at 23800.00 is not cut off here. It falls through to the step
            // formula, which gives 175 - 87*2 = 1.00.
            if ( income > upperLimit )
            {
                return 0.00;
            }
            // Each full 100.00 of income above 15100.00 takes 2.00 off the 175.00 maximum. For
            // example, income 15250.00 gives (int)(150/100) = 1 step, so 173.00.
            return 175.00 - ( int )( ( income - lowerLimit ) / step ) * 2.00;
        }

        /// <summary>
        /// Finds R, the smaller of U and HX.UH, where U is Z plus M passed through OUX with 0.3.
        /// When the MXM.Z( 404810 ) flag is set, a stored Q larger than R is cut down to R, and a
        /// smaller one is kept. Otherwise Q is forced to R. Q is copied to HX.SH, and V is the MUX
        /// of U and Q.
        /// </summary>
        private void CalculateMBT1241()
        {
            BGP form1241 = A.BM.MBT1241.Rows[V] as BGP;
            if ( form1241 == null )
            {
                return;
            }
            form1241.B = OUX( form1241.M, 0.3 );
            form1241.U = form1241.Z + form1241.B;
            form1241.S = HX.UH;
            if ( form1241.U < form1241.S )
            {
                form1241.R = form1241.U;
            }
            else
            {
                form1241.R = form1241.S;
            }
            if ( WUX( ( DataRow )form1241, MXM.Z( 404810 ) ) )
            {
                if ( form1241.Q > form1241.R )
                {
                    form1241.Q = form1241.R;
                }
            }
            else
            {
                bool previousState = A.VM;
                A.VM = true;
                if ( !HHX( form1241.Q, form1241.R ) )
                {
                    form1241.Q = form1241.R;
                }
                A.VM = previousState;
            }
            HX.SH = form1241.Q;
            form1241.L = form1241.U;
            form1241.A = form1241.Q;
            form1241.V = MUX( form1241.L, form1241.A );
        }

        /// <summary>
        /// Caps M at 202500.00 and O at 27000.00. R is their sum, capped at 27000.00. A is the
        /// smallest of HX.BH, U less R, and 67500.00 less R. For example, M 30000, O 5000, Z 1000
        /// and HX.BH 5000 give R 27000, Q 9000, L 40500, A 5000 and V 4000.
        /// </summary>
        private void CalculateMBT1256Part2()
        {
            SGP form1256Part2 = A.BM.MBT1256_2.Rows[V] as SGP;
            if ( form1256Part2 == null )
            {
                return;
            }
            if ( form1256Part2.M > 202500.00 )
            {
                form1256Part2.M = 202500.00;
            }
            if ( form1256Part2.O > 27000.00 )
            {
                form1256Part2.O = 27000.00;
            }
            form1256Part2.B = form1256Part2.M + form1256Part2.O;
            form1256Part2.U = form1256Part2.B + form1256Part2.Z;
            form1256Part2.R = form1256Part2.B;
            if ( form1256Part2.R > 27000.00 )
            {
                form1256Part2.R = 27000.00;
            }
            BX.OM = form1256Part2.R;
            form1256Part2.S = HX.BH;
            form1256Part2.Q = form1256Part2.U - form1256Part2.R;
            form1256Part2.W = 67500.00;
            form1256Part2.L = form1256Part2.W - form1256Part2.R;
            form1256Part2.A = form1256Part2.S;
            if ( form1256Part2.A > form1256Part2.Q )
            {
                form1256Part2.A = form1256Part2.Q;
            }
            if ( form1256Part2.A > form1256Part2.L )
            {
                form1256Part2.A = form1256Part2.L;
            }
            HX.HH = form1256Part2.A;
            form1256Part2.V = form1256Part2.Q - form1256Part2.A;
        }

        /// <summary>
        /// Caps M at 202500.00. U is O plus M, capped at 67500.00, and R is the smaller of U and
        /// HX.MH. R goes to HX.OH, and Q is the MUX of the uncapped sum B and R.
        /// </summary>
        private void CalculateMBT1256Part1()
        {
            UGP form1256Part1 = A.BM.MBT1256_1.Rows[V] as UGP;
            if ( form1256Part1 == null )
            {
                return;
            }
            if ( form1256Part1.M > 202500.00 )
            {
                form1256Part1.M = 202500.00;
            }
            form1256Part1.B = form1256Part1.O + form1256Part1.M;
            form1256Part1.U = form1256Part1.B;
            if ( form1256Part1.U > 67500.00 )
            {
                form1256Part1.U = 67500.00;
            }
            form1256Part1.S = HX.MH;
            form1256Part1.R = form1256Part1.U;
            if ( form1256Part1.R > form1256Part1.S )
            {
                form1256Part1.R = form1256Part1.S;
            }
            HX.OH = form1256Part1.R;
            form1256Part1.Q = MUX( form1256Part1.B, form1256Part1.R );
        }

        /// <summary>
        /// Caps B at 27000.00 and Z plus B at 27000.00. W is the smaller of R (the MUX of that sum
        /// and B) and HX.XH. W goes to HX.ZH, and the capped B is copied to BX.PM.
        /// </summary>
        private void CalculateMBT1256()
        {
            HGP form1256 = A.BM.MBT1256.Rows[V] as HGP;
            if ( form1256 == null )
            {
                return;
            }
            if ( form1256.B > 27000.00 )
            {
                form1256.B = 27000.00;
            }
            form1256.U = form1256.Z + form1256.B;
            if ( form1256.U > 27000.00 )
            {
                form1256.U = 27000.00;
            }
            form1256.S = form1256.B;
            form1256.R = MUX( form1256.U, form1256.S );
            form1256.Q = HX.XH;
            form1256.W = form1256.R;
            if ( form1256.W > form1256.Q )
            {
                form1256.W = form1256.Q;
            }
            HX.ZH = form1256.W;
            BX.PM = form1256.S;
            form1256.L = form1256.Z;
            form1256.A = form1256.W;
            form1256.V = MUX( form1256.L, form1256.A );
        }

        /// <summary>
        /// Adds up an amount for each dependant with an 8-character O value that is not in the RP
        /// state. Dependants with JZ() true add nothing. A dependant matching the MXM.Z( 501 ) key,
        /// aged 18 or less and not in TP(), adds PX up to 500.00, plus another 500.00 when PX is at
        /// least 100.00. For example, PX 300 adds 800 and PX 80 adds 80. Every other dependant
        /// under 18 adds only PX up to 500.00.
        /// </summary>
        private double CalculateFitnessAmount()
        {
            double total = 0.00;
            foreach ( VWP dependant in A.BM.Dependant.Rows )
            {
                if ( !dependant.RP() )
                {
                    if ( dependant.O.Length == 8 )
                    {
                        int birthYear = Convert.ToInt32( dependant.O.Substring( 0, 4 ) );
                        if ( !dependant.TP() )
                        {
                            if ( dependant.L.Equals( MXM.Z( 501 ) ) && 2020 - birthYear <= 18 )
                            {
                                if ( dependant.JZ() )
                                {
                                    continue;
                                }
                                else
                                {
                                    if ( dependant.PX <= 500.00 )
                                    {
                                        total += dependant.PX;
                                    }
                                    else
                                    {
                                        total += 500.00;
                                    }
                                    if ( dependant.PX >= 100.00 )
                                    {
                                        total += 500.00;
                                    }
                                }
                            }
                            else
                            {
                                // This branch uses a strict under-18 test. A dependant aged
                                // exactly 18 by this arithmetic counts only through the keyed
                                // branch above.
                                if ( 2020 - birthYear < 18 )
                                {
                                    if ( !dependant.JZ() )
                                    {
                                        if ( dependant.PX <= 500.00 )
                                        {
                                            total += dependant.PX;
                                        }
                                        else
                                        {
                                            total += 500.00;
                                        }
                                    }
                                }
                            }
                        }
                        else
                        {
                            if ( 2020 - birthYear < 18 )
                            {
                                if ( !dependant.JZ() )
                                {
                                    if ( dependant.PX <= 500.00 )
                                    {
                                        total += dependant.PX;
                                    }
                                    else
                                    {
                                        total += 500.00;
                                    }
                                }
                            }
                        }
                    }
                }
            }
            return total;
        }

        protected override void CPX()
        {
            base.CPX();
        }

        /// <summary>
        /// Runs UPX for one key and OPX for any of five others, and returns true for both. Any
        /// other key goes to the base class.
        /// </summary>
        public override bool PKX( String K )
        {
            if ( K == MXM.Z( 29312 ) )
            {
                UPX();
                return true;
            }
            if ( K == MXM.Z( 29336 ) || K == MXM.Z( 29351 ) || K == MXM.Z( 29366 ) || K == MXM.Z( 29385 ) || K == MXM.Z( 29288 ) )
            {
                OPX();
                return true;
            }
            return base.PKX( K );
        }
    }
}
