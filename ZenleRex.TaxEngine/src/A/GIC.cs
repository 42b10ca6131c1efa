/*
 * Computes a set of derived amounts for one row of a table in a single ordered pass. GIC.LL sums
 * fixed groups of row columns and combines them with other row fields into three net amounts. For
 * each net amount it builds a ceiling that cannot go below zero (the amount itself, 30 percent, or
 * 10 percent), caps an entered amount at that ceiling, and adds the capped amounts into a total.
 * That total is written to the row and to L.U, and a separate difference is passed to ZO. The rest
 * of the namespace is a long run of sealed classes that hold only static fields, most a single
 * field typed as their own class.
 */
using System;
using System.Collections.Generic;

using ZenleRex.TaxEngine;
using ZenleRex.TaxEngine.Locale;
using ZenleRex.TaxEngine.Locale.Cultures ;
using static ZenleRex.TaxEngine.TaxDataRep;


namespace A
{
     /// <summary>
     /// Sealed subclass of NR that declares no fields. Its behaviour is entirely the LL override,
     /// so every input and output goes through the row, through members it does not declare itself
     /// (J, K, L, EP, ZO), and through the helpers IEU and NIC.
     /// </summary>
     public sealed class GIC:NR
    {
        /// <summary>
        /// Hands its single argument unchanged to the base constructor and does nothing else. GIC
        /// needs no setup of its own because LL reads all its data when it is called.
        /// </summary>
        public GIC(ZS A):base(A)
        {
        }



        #region Processo
        /// <summary>
        /// Fills in every derived field of the row at index K of the table that IEU.B returns for
        /// J.DD, then returns one of two NIC.B strings: one when there is no usable row, the other
        /// after the full pass. Each field set here is read by a later line. If a line moves above
        /// the one that fills its input, it uses whatever stale value the row already held.
        /// </summary>
        public override string LL()
        {
            // The as cast yields null instead of throwing when the entry is not a DZB. That lets
            // the single check below cover both a null entry and a row of another type.
            DZB R= IEU.B(J.DD).Rows[K] as DZB;
            // On this path nothing is written to the row or to L.U and ZO is not called. The
            // caller gets only the NIC.B(1414) string.
            if (R==null)
                return NIC.B(1414);
            // One counter and one running total serve all eight summing loops. t must be reset to
            // zero before each loop, or a group's sum would include the previous group's.
            int i;
            double t=0;
            // CD is cleared before anything reads it, so the DD step near the end multiplies BD by
            // zero. For BD = 800 that gives 800 * 0 / 100 * 0.25 = 0, so DD adds nothing to ED
            // whatever CD held on entry, for any finite BD.
            R.CD = 0;

            for (i = 1; i <= 3; i++)
                t += EP(R[NIC.B(735909) + i]);
            R.I = t;

            // Same three-column pattern with a different key prefix, stored in M. The next five
            // groups differ only in their prefix and target field.
            t = 0;
            for (i = 1; i <= 3; i++)
                t += EP(R[NIC.B(735918) + i]);
            R.M = t;

            t = 0;
            for (i = 1; i <= 3; i++)
                t += EP(R[NIC.B(735927) + i]);
            R.Q = t;

            t = 0;
            for (i = 1; i <= 3; i++)
                t += EP(R[NIC.B(735936) + i]);
            // U is picked up again below as AC, the first term of DC in the second chain.
            R.U = t;

            t = 0;
            for (i = 1; i <= 3; i++)
                t += EP(R[NIC.B(735945) + i]);
            R.Y = t;

            t = 0;
            for (i = 1; i <= 3; i++)
                t += EP(R[NIC.B(735954) + i]);
            R.CB = t;

            t = 0;
            for (i = 1; i <= 3; i++)
                t += EP(R[NIC.B(735963) + i]);
            // GB is the group that feeds the separate FD and HD steps at the end, not the ED
            // total.
            R.GB= t;

            R.KB = R.I;
            R.NB= R.KB + R.LB + R.MB;
            R.AC = R.U;
            R.DC = R.AC + R.BC + R.CC;
            // PC copies OC, another field taken from the row as it stands; it is the positive term
            // of TC below.
            R.PC = R.OC;
            t = 0;
            // This group sums six columns, with suffixes 1 through 6, instead of three. The result
            // goes into UB, which is subtracted when VB is formed.
            for (i = 1; i <= 6; i++)
                t += EP(R[NIC.B(735972) + i]);
            R.UB = t;
            // IC and SC collect the amounts subtracted in the second and third chains. Both must
            // be set before JC and TC read them.
            R.IC = R.EC + R.FC + R.GC + R.HC;
            R.SC = R.QC + R.RC;
            // Forms three independent net amounts that the rest of the method handles in parallel:
            // VB is JB plus NB less UB, JC is ZB plus DC less IC, and TC is NC plus PC less SC.
            // For example, JB 0, NB 5000 and UB 1200 give VB 3800.
            R.VB = R.JB + R.NB- R.UB;
            R.JC = R.ZB + R.DC - R.IC;
            R.TC = R.NC + R.PC - R.SC;
            // Each chain gets a ceiling that is never negative: WB is VB itself, KC is 30 percent
            // of JC and UC is 10 percent of TC, and a negative result is raised to zero. For
            // example, JC 1000 gives KC 300, while JC -200 gives -60, which becomes 0.
            R.WB = R.VB;
            if (R.WB < 0)
                R.WB = 0;
            R.KC = R.JC * 0.3;
            if (R.KC < 0)
                R.KC = 0;
            // The same floor, applied after the multiplication; a TC of 500 gives UC 50, and any
            // negative TC gives 0.
            R.UC = R.TC * 0.1;
            if (R.UC < 0)
                R.UC = 0;

            // Caps XB, read from the row, at WB and writes the capped value back over the entered
            // one. Only an upper bound is applied, so a negative XB is left as it is. YB is what
            // remains of VB after the capped XB; with VB 3800 and XB 1000, XB stays 1000 and YB is
            // 2800.
            if (R.XB > R.WB)
                R.XB = R.WB;
            R.YB = R.VB - R.XB;
            // Same cap for the second chain. With JC 1000, KC 300 and LC entered as 450, LC is cut
            // to 300 and MC = 1000 - 300 = 700. With JC -200, KC is 0, so a positive LC drops to 0
            // and MC equals JC.
            if (R.LC > R.KC)
                R.LC = R.KC;
            R.MC = R.JC - R.LC;
            // Third chain: with TC 500 and UC 50, a VC entered as 80 becomes 50 and WC = 450,
            // while a VC of 30 is kept and WC = 470.
            if (R.VC > R.UC)
                R.VC = R.UC;
            R.WC = R.TC - R.VC;
            // ZC adds the three amounts after capping, not as entered. With the figures above (XB
            // 1000, LC 300, VC 50) it is 1350.
            R.ZC = R.XB + R.LC + R.VC;
            // Evaluated left to right as ((BD * CD) / 100) * 0.25, a quarter of CD percent of BD.
            // With CD cleared at the start, this term is zero.
            R.DD = R.BD * R.CD / 100 * 0.25;
            // ED is the final total: the capped sum ZC, plus AD (a row field this method does not
            // set), plus DD. ZC 1350, AD 200 and DD 0 give ED 1550.
            R.ED = R.ZC + R.AD + R.DD;
            // ED is also copied to U on L, so the total is visible outside the row. This must come
            // after ED is computed; the null-row return skips it and leaves L.U unchanged.
            L.U = R.ED;
            // Separate from the ED chain: FD takes the seventh group's sum GB, and HD subtracts
            // GD, another field read from the row. GB 900 and GD 150 give HD 750.
            R.FD = R.GB;
            R.HD = R.FD - R.GD;
            // HD goes to ZO together with two NIC.B strings. This runs only on the non-null path,
            // after HD is set, and is the last step before the method returns.
            ZO(NIC.B(683), NIC.B(725895), R.HD);

            // This success string differs from the null-row string above, which lets the caller
            // tell the two outcomes apart.
            return NIC.B(133073);
        }
        #endregion
    }



    /// <summary>
    /// Starts the run of sealed classes with no instance members. Each static field of the class's
    /// own type is one reference slot per type, not per instance, and it starts out null until some
    /// code assigns it.
    /// </summary>
    internal sealed class AAD
    {
        /// <summary>
        /// Being internal, both the class and the field can be reached from anywhere in the same
        /// assembly. Reading the field before any assignment yields null.
        /// </summary>
        internal static AAD A;
    }
    internal sealed class ABD
    {
        /// <summary>
        /// protected internal on a member of a sealed class reaches no further than internal, since
        /// no derived class can exist. This field is therefore reachable from exactly the same code
        /// as AAD.A.
        /// </summary>
        protected internal static ABD A;
    }
    internal sealed class ACD
    {
        protected internal static ACD A;
    }
    internal sealed class AJC
    {
        protected internal static AJC A;
    }
    internal sealed class ALC
    {
        protected internal static ALC A;
    }
    internal sealed class AMC
    {
        protected internal static AMC A;
    }
    internal sealed class ANC
    {
        protected internal static ANC A;
    }
    internal sealed class AOC
    {
        internal static AOC A;
    }
    internal sealed class APC
    {
        internal static APC A;
    }
    internal sealed class AQC
    {
        internal static AQC A;
    }
    internal sealed class ARC
    {
        internal static ARC A;
    }
    internal sealed class ASC
    {
        internal static ASC A;
    }
    internal sealed class ATC
    {
        internal static ATC A;
    }
    internal sealed class AUC
    {
        internal static AUC A;
    }
    internal sealed class AVC
    {
        internal static AVC A;
    }
    internal sealed class AWC
    {
        internal static AWC A;
    }
    internal sealed class AYC
    {
        internal static AYC A;
    }
    internal sealed class AZC
    {
        internal static AZC A;
    }
    internal sealed class BAD
    {
        internal static BAD A;
    }
    internal sealed class BBD
    {
        protected internal static BBD A;
    }
    internal sealed class BCD
    {
        protected internal static BCD A;
    }
    internal sealed class BDD
    {
        protected internal static BDD A;
    }
    internal sealed class BJC
    {
        protected internal static BJC A;
    }
    internal sealed class BLC
    {
        protected internal static BLC A;
    }
    internal sealed class BMC
    {
        protected internal static BMC A;
    }
    internal sealed class BNC
    {
        protected internal static BNC A;
    }
    internal sealed class BOC
    {
        internal static BOC A;
    }
    internal sealed class BPC
    {
        internal static BPC A;
    }
    internal sealed class BRC
    {
        internal static BRC A;
    }
    internal sealed class BSC
    {
        internal static BSC A;
    }
    internal sealed class BTC
    {
        internal static BTC A;
    }
    internal sealed class BUC
    {
        internal static BUC A;
    }
    internal sealed class BVC
    {
        internal static BVC A;
    }
    internal sealed class BWC
    {
        internal static BWC A;
    }
    internal sealed class BZC
    {
        internal static BZC A;
    }
    internal sealed class CAD
    {
        internal static CAD A;
    }
    internal sealed class CBD
    {
        protected internal static CBD A;
    }
    internal sealed class CCD
    {
        protected internal static CCD A;
    }
    internal sealed class CJC
    {
        protected internal static CJC A;
    }
    internal sealed class CLC
    {
        protected internal static CLC A;
    }
    internal sealed class CMC
    {
        protected internal static CMC A;
    }
    internal sealed class CNC
    {
        protected internal static CNC A;
    }
    internal sealed class COC
    {
        internal static COC A;
    }
    internal sealed class CPC
    {
        internal static CPC A;
    }
    internal sealed class CRC
    {
        internal static CRC A;
    }
    internal sealed class CSC
    {
        internal static CSC A;
    }
    internal sealed class CTC
    {
        internal static CTC A;
    }
    internal sealed class CUC
    {
        internal static CUC A;
    }
    internal sealed class CVC
    {
        internal static CVC A;
    }
    internal sealed class CWC
    {
        internal static CWC A;
    }
    internal sealed class CZC
    {
        internal static CZC A;
    }
    internal sealed class DAD
    {
        internal static DAD A;
    }
    internal sealed class DBD
    {
        protected internal static DBD A;
    }
    internal sealed class DCD
    {
        protected internal static DCD A;
    }
    internal sealed class DDD
    {
        protected internal static DDD A;
    }
    internal sealed class DJC
    {
        /// <summary>
        /// DJC has two independent static fields of its own type. A and B both start as null, and
        /// setting one leaves the other unchanged.
        /// </summary>
        protected internal static DJC A;
        /// <summary>
        /// B is internal and A is protected internal; because DJC is sealed, both can be reached
        /// from the same code.
        /// </summary>
        internal static DJC B;
    }
    internal sealed class DKC
    {
        protected internal static DKC A;
    }
    internal sealed class DLC
    {
        protected internal static DLC A;
    }
    internal sealed class DMC
    {
        protected internal static DMC A;
    }
    internal sealed class DNC
    {
        protected internal static DNC A;
    }
    internal sealed class DOC
    {
        internal static DOC A;
    }
    internal sealed class DPC
    {
        internal static DPC A;
    }
    internal sealed class DRC
    {
        internal static DRC A;
    }
    internal sealed class DSC
    {
        internal static DSC A;
    }
    internal sealed class DTC
    {
        internal static DTC A;
    }
    internal sealed class DUC
    {
        internal static DUC A;
    }
    internal sealed class DVC
    {
        internal static DVC A;
    }
    internal sealed class DWC
    {
        internal static DWC A;
    }
    internal sealed class DZC
    {
        internal static DZC A;
    }
    internal sealed class EAD
    {
        internal static EAD A;
    }
    internal sealed class EBD
    {
        protected internal static EBD A;
    }
    internal sealed class ECD
    {
        protected internal static ECD A;
    }
    internal sealed class EDD
    {
        protected internal static EDD A;
    }
    internal sealed class EJC
    {
        protected internal static EJC A;
    }
    internal sealed class EKC
    {
        protected internal static EKC A;
    }
    internal sealed class ELC
    {
        protected internal static ELC A;
    }
    internal sealed class EMC
    {
        protected internal static EMC A;
    }
    internal sealed class ENC
    {
        protected internal static ENC A;
    }
    internal sealed class EOC
    {
        internal static EOC A;
    }
    internal sealed class EPC
    {
        internal static EPC A;
    }
    internal sealed class ERC
    {
        internal static ERC A;
    }
    internal sealed class ESC
    {
        internal static ESC A;
    }
    internal sealed class ETC
    {
        internal static ETC A;
    }
    internal sealed class EUC
    {
        internal static EUC A;
    }
    internal sealed class EVC
    {
        internal static EVC A;
    }
    internal sealed class EWC
    {
        internal static EWC A;
    }
    internal sealed class EZC
    {
        internal static EZC A;
    }
    internal sealed class FAD
    {
        internal static FAD A;
    }
    internal sealed class FBD
    {
        protected internal static FBD A;
    }
    internal sealed class FCD
    {
        protected internal static FCD A;
    }
    internal sealed class FJC
    {
        protected internal static FJC A;
    }
    internal sealed class FKC
    {
        protected internal static FKC A;
    }
    internal sealed class FLC
    {
        protected internal static FLC A;
    }
    internal sealed class FMC
    {
        protected internal static FMC A;
    }
    internal sealed class FNC
    {
        protected internal static FNC A;
    }
    internal sealed class FOC
    {
        internal static FOC A;
    }
    internal sealed class FPC
    {
        internal static FPC A;
    }
    internal sealed class FRC
    {
        internal static FRC A;
    }
    internal sealed class FSC
    {
        internal static FSC A;
    }
    internal sealed class FTC
    {
        internal static FTC A;
    }
    internal sealed class FUC
    {
        internal static FUC A;
    }
    internal sealed class FVC
    {
        internal static FVC A;
    }
    internal sealed class FWC
    {
        internal static FWC A;
    }
    internal sealed class FZC
    {
        internal static FZC A;
    }
    internal sealed class GAD
    {
        internal static GAD A;
    }
    internal sealed class GBD
    {
        protected internal static GBD A;
    }
    internal sealed class GJC
    {
        protected internal static GJC A;
    }
    internal sealed class GKC
    {
        protected internal static GKC A;
    }
    internal sealed class GLC
    {
        protected internal static GLC A;
    }
    internal sealed class GMC
    {
        protected internal static GMC A;
    }
    internal sealed class GNC
    {
        protected internal static GNC A;
    }
    internal sealed class GOC
    {
        internal static GOC A;
    }
    internal sealed class GPC
    {
        internal static GPC A;
    }
    internal sealed class GRC
    {
        internal static GRC A;
    }
    internal sealed class GSC
    {
        internal static GSC A;
    }
    internal sealed class GTC
    {
        internal static GTC A;
    }
    internal sealed class GUC
    {
        internal static GUC A;
    }
    internal sealed class GVC
    {
        internal static GVC A;
    }
    internal sealed class GWC
    {
        internal static GWC A;
    }
    internal sealed class GZC
    {
        internal static GZC A;
    }
    internal sealed class HAD
    {
        internal static HAD A;
    }
    internal sealed class HBD
    {
        protected internal static HBD A;
    }
    internal sealed class HJC
    {
        protected internal static HJC A;
    }
    internal sealed class HKC
    {
        protected internal static HKC A;
    }
    internal sealed class HLC
    {
        protected internal static HLC A;
    }
    internal sealed class HMC
    {
        protected internal static HMC A;
    }
    internal sealed class HNC
    {
        protected internal static HNC A;
    }
    internal sealed class HOC
    {
        internal static HOC A;
    }
    internal sealed class HPC
    {
        internal static HPC A;
    }
    internal sealed class HRC
    {
        internal static HRC A;
    }
    internal sealed class EVNODOR
    {
        internal static EVNODOR A;
    }
    internal sealed class HTC
    {
        internal static HTC A;
    }
    internal sealed class HUC
    {
        internal static HUC A;
    }
    internal sealed class HVC
    {
        internal static HVC A;
    }
    internal sealed class HWC
    {
        internal static HWC A;
    }
    internal sealed class HZC
    {
        internal static HZC A;
    }
    internal sealed class IAD
    {
        internal static IAD A;
    }
    internal sealed class IBD
    {
        protected internal static IBD A;
    }
    internal sealed class IJC
    {
        protected internal static IJC A;
    }
    internal sealed class IKC
    {
        protected internal static IKC A;
    }
    internal sealed class ILC
    {
        protected internal static ILC A;
    }
    internal sealed class IMC
    {
        protected internal static IMC A;
    }
    internal sealed class INC
    {
        protected internal static INC A;
    }
    internal sealed class IOC
    {
        internal static IOC A;
    }
    internal sealed class IPC
    {
        internal static IPC A;
    }
    internal sealed class IRC
    {
        internal static IRC A;
    }
    internal sealed class ISC
    {
        internal static ISC A;
    }
    internal sealed class ITC
    {
        internal static ITC A;
    }
    internal sealed class IUC
    {
        internal static IUC A;
    }
    internal sealed class IVC
    {
        internal static IVC A;
    }
    internal sealed class IWC
    {
        internal static IWC A;
    }
    internal sealed class IZC
    {
        internal static IZC A;
    }
    internal sealed class JAD
    {
        internal static JAD A;
    }
    internal sealed class JBD
    {
        protected internal static JBD A;
    }
    internal sealed class JJC
    {
        protected internal static JJC A;
    }
    internal sealed class JKC
    {
        protected internal static JKC A;
    }
    internal sealed class JLC
    {
        protected internal static JLC A;
    }
    internal sealed class JMC
    {
        protected internal static JMC A;
    }
    internal sealed class JNC
    {
        protected internal static JNC A;
    }
    internal sealed class JOC
    {
        internal static JOC A;
    }
    internal sealed class JPC
    {
        internal static JPC A;
    }
    internal sealed class JRC
    {
        internal static JRC A;
    }
    internal sealed class JSC
    {
        internal static JSC A;
    }
    internal sealed class JTC
    {
        internal static JTC A;
    }
    internal sealed class JUC
    {
        internal static JUC A;
    }
    internal sealed class JVC
    {
        internal static JVC A;
    }
    internal sealed class JWC
    {
        internal static JWC A;
    }
    internal sealed class JYC
    {
        internal static JYC A;
    }
    internal sealed class JZC
    {
        internal static JZC A;
    }
    internal sealed class KAD
    {
        internal static KAD A;
    }
    internal sealed class KBD
    {
        protected internal static KBD A;
    }
    internal sealed class KKC
    {
        protected internal static KKC A;
    }
    internal sealed class KLC
    {
        protected internal static KLC A;
    }
    internal sealed class KMC
    {
        protected internal static KMC A;
    }
    internal sealed class KNC
    {
        internal static KNC A;
    }
    internal sealed class KOC
    {
        internal static KOC A;
    }
    internal sealed class KPC
    {
        internal static KPC A;
    }
    internal sealed class KRC
    {
        internal static KRC A;
    }
    internal sealed class KSC
    {
        internal static KSC A;
    }
    internal sealed class KTC
    {
        internal static KTC A;
    }
    internal sealed class KUC
    {
        internal static KUC A;
    }
    internal sealed class KVC
    {
        internal static KVC A;
    }
    internal sealed class KWC
    {
        internal static KWC A;
    }
    internal sealed class KYC
    {
        internal static KYC A;
    }
    internal sealed class KZC
    {
        internal static KZC A;
    }
    internal sealed class LAD
    {
        internal static LAD A;
    }
    internal sealed class LBD
    {
        protected internal static LBD A;
    }
    /// <summary>
    /// The one class in the run whose fields are lookup tables rather than references to its own
    /// type: eight static Dictionary&lt;string, int&gt; fields, each null until assigned.
    /// </summary>
    internal sealed class LIC
    {
        /// <summary>
        /// A Dictionary&lt;string, int&gt; built with the default comparer matches string keys
        /// ordinally and case-sensitively, throws ArgumentNullException for a null key, throws
        /// KeyNotFoundException from the indexer for a missing key, and rejects a duplicate key in
        /// Add. TryGetValue reports a missing key without throwing. These fields are shared by all
        /// code in the assembly.
        /// </summary>
        internal static Dictionary<string, int> A;
        internal static Dictionary<string, int> D;
        internal static Dictionary<string, int> E;
        internal static Dictionary<string, int> F;
        internal static Dictionary<string, int> G;
        internal static Dictionary<string, int> H;
        internal static Dictionary<string, int> I;
        internal static Dictionary<string, int> L;
    }
    internal sealed class LKC
    {
        protected internal static LKC A;
    }
    internal sealed class LLC
    {
        protected internal static LLC A;
    }
    internal sealed class LMC
    {
        protected internal static LMC A;
    }
    internal sealed class LNC
    {
        /// <summary>
        /// Like DJC, LNC has two static fields of its own type, here with A internal and B
        /// protected internal; the class is sealed, so both levels grant the same reach.
        /// </summary>
        internal static LNC A;
        protected internal static LNC B;
    }
    internal sealed class LOC
    {
        internal static LOC A;
    }
    internal sealed class LPC
    {
        internal static LPC A;
    }
    internal sealed class LRC
    {
        internal static LRC A;
    }
    internal sealed class LSC
    {
        internal static LSC A;
    }
    internal sealed class LTC
    {
        internal static LTC A;
    }
    internal sealed class LUC
    {
        internal static LUC A;
    }
    internal sealed class LVC
    {
        internal static LVC A;
    }
    internal sealed class LWC
    {
        internal static LWC A;
    }
    internal sealed class LXC
    {
        internal static LXC A;
    }
    internal sealed class LYC
    {
        internal static LYC A;
    }
    internal sealed class LZC
    {
        internal static LZC A;
    }
    internal sealed class MAD
    {
        internal static MAD A;
    }
    internal sealed class MBD
    {
        protected internal static MBD A;
    }
    internal sealed class MKC
    {
        protected internal static MKC A;
    }
    internal sealed class MLC
    {
        protected internal static MLC A;
    }
    internal sealed class MMC
    {
        protected internal static MMC A;
    }
    internal sealed class MNC
    {
        internal static MNC A;
    }
    internal sealed class MOC
    {
        internal static MOC A;
    }
    internal sealed class MPC
    {
        internal static MPC A;
    }
    internal sealed class MQC
    {
        internal static MQC A;
    }
    internal sealed class MRC
    {
        internal static MRC A;
    }
    internal sealed class MSC
    {
        internal static MSC A;
    }
    internal sealed class MTC
    {
        internal static MTC A;
    }
    internal sealed class MUC
    {
        internal static MUC A;
    }
    internal sealed class MVC
    {
        internal static MVC A;
    }
    internal sealed class MWC
    {
        internal static MWC A;
    }
    internal sealed class MXC
    {
        internal static MXC A;
    }
    internal sealed class MYC
    {
        internal static MYC A;
    }
    internal sealed class MZC
    {
        internal static MZC A;
    }
    internal sealed class NAD
    {
        internal static NAD A;
    }
    internal sealed class NBD
    {
        protected internal static NBD A;
    }
    internal sealed class NKC
    {
        protected internal static NKC A;
    }
    internal sealed class NLC
    {
        protected internal static NLC A;
    }
    internal sealed class NMC
    {
        protected internal static NMC A;
    }
    internal sealed class NNC
    {
        internal static NNC A;
    }
    internal sealed class NOC
    {
        internal static NOC A;
    }
    internal sealed class NQC
    {
        internal static NQC A;
    }
    internal sealed class NRC
    {
        internal static NRC A;
    }
    internal sealed class NSC
    {
        internal static NSC A;
    }
    internal sealed class NTC
    {
        internal static NTC A;
    }
    internal sealed class NUC
    {
        internal static NUC A;
    }
    internal sealed class NVC
    {
        internal static NVC A;
    }
    internal sealed class NWC
    {
        internal static NWC A;
    }
    internal sealed class NXC
    {
        internal static NXC A;
    }
    internal sealed class NYC
    {
        internal static NYC A;
    }
    internal sealed class NZC
    {
        internal static NZC A;
    }
    internal sealed class OAD
    {
        internal static OAD A;
    }
    internal sealed class OBD
    {
        protected internal static OBD A;
    }
    internal sealed class OCD
    {
        protected internal static OCD A;
    }
    internal sealed class OKC
    {
        protected internal static OKC A;
    }
    internal sealed class OLC
    {
        protected internal static OLC A;
    }
    internal sealed class OMC
    {
        internal static OMC A;
    }
    internal sealed class ONC
    {
        internal static ONC A;
    }
    internal sealed class OOC
    {
        internal static OOC A;
    }
    internal sealed class OQC
    {
        internal static OQC A;
    }
    internal sealed class ORC
    {
        internal static ORC A;
    }
    internal sealed class OSC
    {
        internal static OSC A;
    }
    internal sealed class OTC
    {
        internal static OTC A;
    }
    internal sealed class OUC
    {
        internal static OUC A;
    }
    internal sealed class OVC
    {
        internal static OVC A;
    }
    internal sealed class OWC
    {
        internal static OWC A;
    }
    internal sealed class OYC
    {
        internal static OYC A;
    }
    internal sealed class OZC
    {
        internal static OZC A;
    }
    /// <summary>
    /// Static fields such as PAD.A are shared by every thread of the application. Reads and writes
    /// of a reference are atomic, but nothing here locks, so code that checks for null and then
    /// assigns has to coordinate on its own.
    /// </summary>
    internal sealed class PAD
    {
        protected internal static PAD A;
    }
    internal sealed class PBD
    {
        protected internal static PBD A;
    }
    internal sealed class PCD
    {
        protected internal static PCD A;
    }
    internal sealed class PJC
    {
        protected internal static PJC A;
    }
    internal sealed class PKC
    {
        protected internal static PKC A;
    }
    internal sealed class PLC
    {
        protected internal static PLC A;
    }
    internal sealed class PMC
    {
        internal static PMC A;
    }
    internal sealed class PNC
    {
        internal static PNC A;
    }
    internal sealed class POC
    {
        internal static POC A;
    }
    internal sealed class PPC
    {
        internal static PPC A;
    }
    internal sealed class PQC
    {
        internal static PQC A;
    }
    internal sealed class PRC
    {
        internal static PRC A;
    }
    internal sealed class PSC
    {
        internal static PSC A;
    }
    internal sealed class PTC
    {
        internal static PTC A;
    }
    internal sealed class PUC
    {
        internal static PUC A;
    }
    internal sealed class PVC
    {
        internal static PVC A;
    }
    internal sealed class PWC
    {
        internal static PWC A;
    }
    internal sealed class PYC
    {
        internal static PYC A;
    }
    internal sealed class PZC
    {
        internal static PZC A;
    }
    /// <summary>
    /// Classes in this run declare no constructor, so C# supplies a public parameterless one.
    /// Because each class is internal, instances can still be created only from within the
    /// assembly.
    /// </summary>
    internal sealed class QAD
    {
        protected internal static QAD A;
    }
    internal sealed class QBD
    {
        protected internal static QBD A;
    }
    internal sealed class QCD
    {
        protected internal static QCD A;
    }
    internal sealed class QJC
    {
        protected internal static QJC A;
    }
    internal sealed class QKC
    {
        protected internal static QKC A;
    }
    internal sealed class QLC
    {
        protected internal static QLC A;
    }
    internal sealed class QMC
    {
        protected internal static QMC A;
    }
    internal sealed class QNC
    {
        internal static QNC A;
    }
    internal sealed class QOC
    {
        internal static QOC A;
    }
    internal sealed class QQC
    {
        internal static QQC A;
    }
    internal sealed class QRC
    {
        internal static QRC A;
    }
    internal sealed class QSC
    {
        internal static QSC A;
    }
    internal sealed class QTC
    {
        internal static QTC A;
    }
    internal sealed class QUC
    {
        internal static QUC A;
    }
    internal sealed class QVC
    {
        internal static QVC A;
    }
    internal sealed class QWC
    {
        internal static QWC A;
    }
    internal sealed class QYC
    {
        internal static QYC A;
    }
    internal sealed class QZC
    {
        internal static QZC A;
    }
    internal sealed class RAD
    {
        protected internal static RAD A;
    }
    internal sealed class RBD
    {
        protected internal static RBD A;
    }
    internal sealed class RCD
    {
        protected internal static RCD A;
    }
    internal sealed class RJC
    {
        protected internal static RJC A;
    }
    internal sealed class RKC
    {
        protected internal static RKC A;
    }
    internal sealed class RLC
    {
        protected internal static RLC A;
    }
    internal sealed class RMC
    {
        protected internal static RMC A;
    }
    internal sealed class RNC
    {
        internal static RNC A;
    }
    internal sealed class ROC
    {
        internal static ROC A;
    }
    internal sealed class RQC
    {
        internal static RQC A;
    }
    internal sealed class RRC
    {
        internal static RRC A;
    }
    internal sealed class RSC
    {
        internal static RSC A;
    }
    internal sealed class RTC
    {
        internal static RTC A;
    }
    internal sealed class RUC
    {
        internal static RUC A;
    }
    internal sealed class RVC
    {
        internal static RVC A;
    }
    internal sealed class RWC
    {
        internal static RWC A;
    }
    internal sealed class RYC
    {
        internal static RYC A;
    }
    internal sealed class RZC
    {
        internal static RZC A;
    }
    internal sealed class SAD
    {
        protected internal static SAD A;
    }
    internal sealed class SBD
    {
        protected internal static SBD A;
    }
    internal sealed class SCD
    {
        protected internal static SCD A;
    }
    internal sealed class SKC
    {
        protected internal static SKC A;
    }
    internal sealed class SLC
    {
        protected internal static SLC A;
    }
    internal sealed class SMC
    {
        protected internal static SMC A;
    }
    internal sealed class SNC
    {
        internal static SNC A;
    }
    internal sealed class SOC
    {
        internal static SOC A;
    }
    internal sealed class SQC
    {
        internal static SQC A;
    }
    internal sealed class SRC
    {
        internal static SRC A;
    }
    internal sealed class SSC
    {
        internal static SSC A;
    }
    internal sealed class STC
    {
        internal static STC A;
    }
    internal sealed class SUC
    {
        internal static SUC A;
    }
    internal sealed class SVC
    {
        internal static SVC A;
    }
    internal sealed class SWC
    {
        internal static SWC A;
    }
    internal sealed class SXC
    {
        internal static SXC A;
    }
    internal sealed class SYC
    {
        internal static SYC A;
    }
    internal sealed class SZC
    {
        internal static SZC A;
    }
    internal sealed class TBD
    {
        protected internal static TBD A;
    }
    internal sealed class TCD
    {
        protected internal static TCD A;
    }
    /// <summary>
    /// THC is the only interface here and, with GIC, the only public type. Any class implementing
    /// it must supply a PK method that takes no arguments and returns nothing.
    /// </summary>
    public interface THC
    {
        /// <summary>
        /// As an interface member, PK is implicitly public and abstract, so an implementation must
        /// be a public method or an explicit THC.PK.
        /// </summary>
        void PK();
    }
    internal sealed class TIC
    {
        protected internal static TIC A;
    }
    internal sealed class TJC
    {
        protected internal static TJC A;
    }
    internal sealed class TKC
    {
        protected internal static TKC A;
    }
    internal sealed class TLC
    {
        internal static TLC A;
    }
    internal sealed class TMC
    {
        internal static TMC A;
    }
    internal sealed class TNC
    {
        internal static TNC A;
    }
    internal sealed class TOC
    {
        internal static TOC A;
    }
    internal sealed class TQC
    {
        internal static TQC A;
    }
    internal sealed class TRC
    {
        internal static TRC A;
    }
    internal sealed class TSC
    {
        internal static TSC A;
    }
    internal sealed class TTC
    {
        internal static TTC A;
    }
    internal sealed class TUC
    {
        internal static TUC A;
    }
    internal sealed class TVC
    {
        internal static TVC A;
    }
    internal sealed class TWC
    {
        internal static TWC A;
    }
    internal sealed class TXC
    {
        internal static TXC A;
    }
    internal sealed class TYC
    {
        internal static TYC A;
    }
    internal sealed class TZC
    {
        internal static TZC A;
    }
    internal sealed class UBD
    {
        protected internal static UBD A;
    }
    internal sealed class UCD
    {
        protected internal static UCD A;
    }
    internal sealed class UIC
    {
        protected internal static UIC A;
    }
    internal sealed class UJC
    {
        protected internal static UJC A;
    }
    internal sealed class UKC
    {
        protected internal static UKC A;
    }
    internal sealed class ULC
    {
        internal static ULC A;
    }
    internal sealed class UMC
    {
        protected internal static UMC A;
    }
    internal sealed class UNC
    {
        internal static UNC A;
    }
    internal sealed class UOC
    {
        internal static UOC A;
    }
    internal sealed class UQC
    {
        internal static UQC A;
    }
    internal sealed class URC
    {
        internal static URC A;
    }
    internal sealed class USC
    {
        internal static USC A;
    }
    internal sealed class UTC
    {
        internal static UTC A;
    }
    internal sealed class UUC
    {
        internal static UUC A;
    }
    internal sealed class UVC
    {
        internal static UVC A;
    }
    internal sealed class UWC
    {
        internal static UWC A;
    }
    internal sealed class UXC
    {
        internal static UXC A;
    }
    internal sealed class UYC
    {
        internal static UYC A;
    }
    internal sealed class UZC
    {
        internal static UZC A;
    }
    internal sealed class VAD
    {
        protected internal static VAD A;
    }
    internal sealed class VBD
    {
        protected internal static VBD A;
    }
    internal sealed class VCD
    {
        protected internal static VCD A;
    }
    internal sealed class VIC
    {
        protected internal static VIC A;
    }
    internal sealed class VJC
    {
        protected internal static VJC A;
    }
    internal sealed class VKC
    {
        protected internal static VKC A;
    }
    internal sealed class VLC
    {
        internal static VLC A;
    }
    internal sealed class VMC
    {
        protected internal static VMC A;
    }
    internal sealed class VNC
    {
        internal static VNC A;
    }
    internal sealed class VOC
    {
        internal static VOC A;
    }
    internal sealed class VPC
    {
        internal static VPC A;
    }
    internal sealed class VQC
    {
        internal static VQC A;
    }
    internal sealed class VRC
    {
        internal static VRC A;
    }
    internal sealed class VSC
    {
        internal static VSC A;
    }
    internal sealed class VTC
    {
        internal static VTC A;
    }
    internal sealed class VUC
    {
        internal static VUC A;
    }
    internal sealed class VVC
    {
        internal static VVC A;
    }
    internal sealed class VWC
    {
        internal static VWC A;
    }
    internal sealed class VXC
    {
        internal static VXC A;
    }
    internal sealed class VYC
    {
        internal static VYC A;
    }
    internal sealed class VZC
    {
        internal static VZC A;
    }
    internal sealed class WAD
    {
        protected internal static WAD A;
    }
    internal sealed class WBD
    {
        protected internal static WBD A;
    }
    internal sealed class WCD
    {
        protected internal static WCD A;
    }
    internal sealed class WIC
    {
        protected internal static WIC A;
    }
    internal sealed class WJC
    {
        protected internal static WJC A;
    }
    internal sealed class WKC
    {
        protected internal static WKC A;
    }
    internal sealed class WLC
    {
        internal static WLC A;
    }
    internal sealed class WMC
    {
        internal static WMC A;
    }
    internal sealed class WNC
    {
        internal static WNC A;
    }
    internal sealed class WOC
    {
        internal static WOC A;
    }
    internal sealed class WPC
    {
        internal static WPC A;
    }
    internal sealed class WQC
    {
        internal static WQC A;
    }
    internal sealed class WRC
    {
        internal static WRC A;
    }
    internal sealed class WSC
    {
        internal static WSC A;
    }
    internal sealed class WTC
    {
        internal static WTC A;
    }
    internal sealed class WUC
    {
        internal static WUC A;
    }
    internal sealed class WVC
    {
        internal static WVC A;
    }
    internal sealed class WWC
    {
        internal static WWC A;
    }
    internal sealed class WXC
    {
        internal static WXC A;
    }
    internal sealed class WYC
    {
        internal static WYC A;
    }
    internal sealed class WZC
    {
        internal static WZC A;
    }
    internal sealed class XAD
    {
        protected internal static XAD A;
    }
    internal sealed class XBD
    {
        protected internal static XBD A;
    }
    internal sealed class XIC
    {
        protected internal static XIC A;
    }
    internal sealed class XJC
    {
        protected internal static XJC A;
    }
    internal sealed class XKC
    {
        protected internal static XKC A;
    }
    internal sealed class XLC
    {
        internal static XLC A;
    }
    internal sealed class XMC
    {
        protected internal static XMC A;
    }
    internal sealed class XNC
    {
        internal static XNC A;
    }
    internal sealed class XOC
    {
        internal static XOC A;
    }
    internal sealed class XPC
    {
        internal static XPC A;
    }
    internal sealed class XQC
    {
        internal static XQC A;
    }
    internal sealed class XRC
    {
        internal static XRC A;
    }
    internal sealed class XSC
    {
        internal static XSC A;
    }
    internal sealed class XTC
    {
        internal static XTC A;
    }
    internal sealed class XUC
    {
        internal static XUC A;
    }
    internal sealed class XVC
    {
        internal static XVC A;
    }
    internal sealed class XWC
    {
        internal static XWC A;
    }
    internal sealed class XXC
    {
        internal static XXC A;
    }
    internal sealed class XYC
    {
        internal static XYC A;
    }
    internal sealed class XZC
    {
        internal static XZC A;
    }
    internal sealed class YAD
    {
        protected internal static YAD A;
    }
    internal sealed class YBD
    {
        protected internal static YBD A;
    }
    internal sealed class YIC
    {
        protected internal static YIC A;
    }
    internal sealed class YJC
    {
        protected internal static YJC A;
    }
    internal sealed class YKC
    {
        protected internal static YKC A;
    }
    internal sealed class YLC
    {
        protected internal static YLC A;
    }
    internal sealed class YMC
    {
        internal static YMC A;
    }
    internal sealed class YNC
    {
        internal static YNC A;
    }
    internal sealed class YOC
    {
        internal static YOC A;
    }
    internal sealed class YQC
    {
        internal static YQC A;
    }
    internal sealed class YRC
    {
        internal static YRC A;
    }
    internal sealed class YSC
    {
        internal static YSC A;
    }
    internal sealed class YTC
    {
        internal static YTC A;
    }
    internal sealed class YUC
    {
        internal static YUC A;
    }
    internal sealed class YVC
    {
        internal static YVC A;
    }
    internal sealed class YWC
    {
        internal static YWC A;
    }
    internal sealed class YXC
    {
        internal static YXC A;
    }
    internal sealed class YYC
    {
        internal static YYC A;
    }
    internal sealed class YZC
    {
        internal static YZC A;
    }
    internal sealed class ZAD
    {
        protected internal static ZAD A;
    }
    internal sealed class ZBD
    {
        protected internal static ZBD A;
    }
    internal sealed class ZIC
    {
        protected internal static ZIC A;
    }
    internal sealed class ZKC
    {
        protected internal static ZKC A;
    }
    internal sealed class ZLC
    {
        protected internal static ZLC A;
    }
    /// <summary>
    /// ZMC closes the run with the same pattern as the rest: one static field typed as ZMC, null
    /// until set, and no instance state.
    /// </summary>
    internal sealed class ZMC
    {
        internal static ZMC A;
    }
}
