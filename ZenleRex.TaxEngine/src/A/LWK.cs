/*
 * Declares many sealed internal classes; each one gives itself a static field A that is set to a
 * new instance of that same class during type initialization. No field initializer here refers to
 * another class, so reading LWK.A initializes LWK alone and leaves LWL and the others untouched.
 * None of the fields is readonly, and where a class declares no constructor the compiler supplies
 * a public parameterless one, so code in the assembly can create more instances or replace the
 * stored one. Fields are either protected internal or plain internal; since every class here is
 * sealed and internal, both forms grant the same access in practice.
 */
namespace A
{
    /// <summary>
    /// Sealed, so LWK cannot serve as a base class, and whenever A is non-null its runtime type is
    /// exactly LWK.
    /// </summary>
    internal sealed class LWK
    {
        /// <summary>
        /// The initializer runs as part of LWK's type initialization; with no static constructor
        /// the runtime may run it at any point before A is first read, not necessarily at program
        /// start.
        /// </summary>
        protected internal static LWK A = new LWK();
    }

    internal sealed class LWL
    {
        /// <summary>
        /// Read it as LWL.A: C# rejects reaching a static field through an instance expression, so
        /// LWL.A.A does not compile.
        /// </summary>
        protected internal static LWL A = new LWL();
    }

    internal sealed class LWM
    {
        protected internal static LWM A = new LWM();
    }

    internal sealed class LWN
    {
        /// <summary>
        /// Plain internal rather than protected internal; since LWN is sealed, no derived class
        /// exists to use the protected half, so the access matches its neighbors'.
        /// </summary>
        internal static LWN A = new LWN();
    }

    internal sealed class LWO
    {
        protected internal static LWO A = new LWO();
    }

    internal sealed class LWQ
    {
        /// <summary>
        /// No Equals override here, so comparisons use reference identity: LWQ.A == LWQ.A is true,
        /// while LWQ.A == new LWQ() is false.
        /// </summary>
        protected internal static LWQ A = new LWQ();
    }

    internal sealed class LWR
    {
        protected internal static LWR A = new LWR();
    }

    internal sealed class LWS
    {
        /// <summary>
        /// Not readonly: an assignment such as LWS.A = new LWS() changes what every later reader
        /// sees, while references copied out earlier still point to the first instance.
        /// </summary>
        protected internal static LWS A = new LWS();
    }

    internal sealed class LWT
    {
        protected internal static LWT A = new LWT();
    }

    internal sealed class LWU
    {
        protected internal static LWU A = new LWU();
    }

    internal sealed class LWV
    {
        /// <summary>
        /// The type declares no instance fields, so the object in A carries no data; its only
        /// observable traits are its type and its reference identity.
        /// </summary>
        protected internal static LWV A = new LWV();
    }

    internal sealed class LWW
    {
        protected internal static LWW A = new LWW();
    }

    internal sealed class LWX
    {
        protected internal static LWX A = new LWX();
    }

    internal sealed class LWY
    {
        protected internal static LWY A = new LWY();
    }

    internal sealed class LWZ
    {
        /// <summary>
        /// Reads and writes of this reference are atomic in .NET, so a thread reading LWZ.A sees
        /// either the old object or the new one, never a mix of the two.
        /// </summary>
        protected internal static LWZ A = new LWZ();
    }

    internal sealed class LXAB
    {
        protected internal static LXAB A = new LXAB();
    }

    internal sealed class LXBB
    {
        protected internal static LXBB A = new LXBB();
    }

    internal sealed class LXCB
    {
        /// <summary>
        /// Until LXCB's type initialization completes, the field holds null; the initializer is
        /// what makes A non-null by the first ordinary read.
        /// </summary>
        protected internal static LXCB A = new LXCB();
    }

    internal sealed class LXD
    {
        protected internal static LXD A = new LXD();
    }

    internal sealed class LXDB
    {
        protected internal static LXDB A = new LXDB();
    }

    internal sealed class LXE
    {
        protected internal static LXE A = new LXE();
    }

    internal sealed class LXEB
    {
        protected internal static LXEB A = new LXEB();
    }

    internal sealed class LXF
    {
        protected internal static LXF A = new LXF();
    }

    internal sealed class LXFB
    {
        /// <summary>
        /// Declared plain internal, like LWN.A, which gives the same reach as the protected
        /// internal fields beside it because LXFB cannot be inherited.
        /// </summary>
        internal static LXFB A = new LXFB();
    }

    internal sealed class LXG
    {
        protected internal static LXG A = new LXG();
    }

    internal sealed class LXGB
    {
        protected internal static LXGB A = new LXGB();
    }

    internal sealed class LXH
    {
        /// <summary>
        /// If null is ever assigned here, any later member call through LXH.A throws
        /// NullReferenceException, since nothing creates a replacement instance.
        /// </summary>
        protected internal static LXH A = new LXH();
    }

    internal sealed class LXI
    {
        protected internal static LXI A = new LXI();
    }

    internal sealed class LXJ
    {
        protected internal static LXJ A = new LXJ();
    }

    internal sealed class LXK
    {
        protected internal static LXK A = new LXK();
    }

    internal sealed class LXL
    {
        protected internal static LXL A = new LXL();
    }

    internal sealed class LXM
    {
        /// <summary>
        /// The runtime runs LXM's type initializer once, so unless some code assigns the field,
        /// every read of LXM.A returns the same reference.
        /// </summary>
        protected internal static LXM A = new LXM();
    }

    internal sealed class LXO
    {
        protected internal static LXO A = new LXO();
    }

    internal sealed class LXP
    {
        protected internal static LXP A = new LXP();
    }

    internal sealed class LXQ
    {
        protected internal static LXQ A = new LXQ();
    }

    internal sealed class LXR
    {
        /// <summary>
        /// Object.ReferenceEquals(LXR.A, LXR.A) returns true as long as nothing assigns the field
        /// between the two reads.
        /// </summary>
        protected internal static LXR A = new LXR();
    }

    internal sealed class LXS
    {
        protected internal static LXS A = new LXS();
    }

    internal sealed class LXT
    {
        protected internal static LXT A = new LXT();
    }

    internal sealed class LXU
    {
        protected internal static LXU A = new LXU();
    }

    internal sealed class LXV
    {
        /// <summary>
        /// If the constructor threw during type initialization, every later access to LXV,
        /// including LXV.A, would raise TypeInitializationException rather than retry.
        /// </summary>
        protected internal static LXV A = new LXV();
    }

    internal sealed class LXW
    {
        protected internal static LXW A = new LXW();
    }

    internal sealed class LXX
    {
        protected internal static LXX A = new LXX();
    }

    internal sealed class LXY
    {
        protected internal static LXY A = new LXY();
    }

    internal sealed class LXZ
    {
        /// <summary>
        /// Static storage belongs to the type, not to objects, so there is a single LXZ.A however
        /// many LXZ objects are created.
        /// </summary>
        protected internal static LXZ A = new LXZ();
    }

    internal sealed class LYAB
    {
        protected internal static LYAB A = new LYAB();
    }

    internal sealed class LYBB
    {
        protected internal static LYBB A = new LYBB();
    }

    internal sealed class LYCB
    {
        protected internal static LYCB A = new LYCB();
    }

    internal sealed class LYD
    {
        /// <summary>
        /// new LYD() calls the parameterless constructor; where none is declared, the compiler's
        /// default one runs and only calls the object base constructor.
        /// </summary>
        protected internal static LYD A = new LYD();
    }

    internal sealed class LYDB
    {
        protected internal static LYDB A = new LYDB();
    }

    internal sealed class LYE
    {
        protected internal static LYE A = new LYE();
    }

    internal sealed class LYEB
    {
        protected internal static LYEB A = new LYEB();
    }

    internal sealed class LYF
    {
        protected internal static LYF A = new LYF();
    }

    internal sealed class LYFB
    {
        /// <summary>
        /// Protected internal on a sealed class leaves only the internal part usable, so LYFB.A is
        /// read from code that can see this assembly's internal members.
        /// </summary>
        protected internal static LYFB A = new LYFB();
    }

    internal sealed class LYG
    {
        protected internal static LYG A = new LYG();
    }

    internal sealed class LYGB
    {
        protected internal static LYGB A = new LYGB();
    }

    internal sealed class LYH
    {
        protected internal static LYH A = new LYH();
    }

    internal sealed class LYI
    {
        /// <summary>
        /// The field shares its name with its neighbors but not its object: LYI.A and LYH.A are
        /// unrelated instances of unrelated types.
        /// </summary>
        protected internal static LYI A = new LYI();
    }

    internal sealed class LYJ
    {
        protected internal static LYJ A = new LYJ();
    }

    internal sealed class LYK
    {
        protected internal static LYK A = new LYK();
    }

    internal sealed class LYL
    {
        protected internal static LYL A = new LYL();
    }

    internal sealed class LYM
    {
        protected internal static LYM A = new LYM();
    }

    internal sealed class LYN
    {
        /// <summary>
        /// Internal, not protected internal; for a sealed type the two give the same access, so
        /// readers of LYN.A need no change if one form is swapped for the other.
        /// </summary>
        internal static LYN A = new LYN();
    }

    internal sealed class LYO
    {
        protected internal static LYO A = new LYO();
    }

    internal sealed class LYP
    {
        protected internal static LYP A = new LYP();
    }

    internal sealed class LYQ
    {
        protected internal static LYQ A = new LYQ();
    }

    internal sealed class LYR
    {
        protected internal static LYR A = new LYR();
    }

    internal sealed class LYS
    {
        /// <summary>
        /// Field initializers run in textual order within one type; LYS has only this one, so no
        /// other initializer in LYS can observe A while it is still null.
        /// </summary>
        protected internal static LYS A = new LYS();
    }

    internal sealed class LYT
    {
        protected internal static LYT A = new LYT();
    }

    internal sealed class LYU
    {
        protected internal static LYU A = new LYU();
    }

    internal sealed class LYV
    {
        protected internal static LYV A = new LYV();
    }

    internal sealed class LYW
    {
        protected internal static LYW A = new LYW();
    }

    internal sealed class LYX
    {
        /// <summary>
        /// Because A is writable, a reference to LYX.A taken earlier is not guaranteed to equal the
        /// current LYX.A once any code may have replaced it.
        /// </summary>
        protected internal static LYX A = new LYX();
    }

    internal sealed class LYY
    {
        protected internal static LYY A = new LYY();
    }

    internal sealed class LYZ
    {
        protected internal static LYZ A = new LYZ();
    }

    internal sealed class LZAB
    {
        protected internal static LZAB A = new LZAB();
    }

    internal sealed class LZBB
    {
        protected internal static LZBB A = new LZBB();
    }

    internal sealed class LZCB
    {
        /// <summary>
        /// The stored object comes from the same new expression any other code could use, so LZCB.A
        /// differs from other LZCB instances only by being the one kept here.
        /// </summary>
        protected internal static LZCB A = new LZCB();
    }

    internal sealed class LZD
    {
        protected internal static LZD A = new LZD();
    }

    internal sealed class LZDB
    {
        protected internal static LZDB A = new LZDB();
    }

    internal sealed class LZE
    {
        protected internal static LZE A = new LZE();
    }

    internal sealed class LZEB
    {
        protected internal static LZEB A = new LZEB();
    }

    internal sealed class LZF
    {
        protected internal static LZF A = new LZF();
    }

    internal sealed class LZFB
    {
        /// <summary>
        /// LZFB.A is typed LZFB, so only an LZFB or null can be assigned; the sealed class rules
        /// out storing a derived object.
        /// </summary>
        protected internal static LZFB A = new LZFB();
    }

    internal sealed class LZG
    {
        protected internal static LZG A = new LZG();
    }

    internal sealed class LZGB
    {
        protected internal static LZGB A = new LZGB();
    }

    internal sealed class LZH
    {
        protected internal static LZH A = new LZH();
    }

    internal sealed class LZI
    {
        protected internal static LZI A = new LZI();
    }

    internal sealed class LZJ
    {
        protected internal static LZJ A = new LZJ();
    }

    internal sealed class LZK
    {
        protected internal static LZK A = new LZK();
    }

    internal sealed class LZL
    {
        protected internal static LZL A = new LZL();
    }

    /// <summary>
    /// One of the classes whose field is plain internal; the class is sealed like the rest, so no
    /// subclass can add members to it.
    /// </summary>
    internal sealed class LZN
    {
        internal static LZN A = new LZN();
    }

    internal sealed class LZO
    {
        protected internal static LZO A = new LZO();
    }

    internal sealed class LZP
    {
        protected internal static LZP A = new LZP();
    }

    internal sealed class LZQ
    {
        protected internal static LZQ A = new LZQ();
    }

    internal sealed class LZR
    {
        protected internal static LZR A = new LZR();
    }

    internal sealed class LZS
    {
        /// <summary>
        /// No lock or lazy wrapper appears: the field initializer depends on the runtime running
        /// LZS's type initialization once to create LZS.A a single time.
        /// </summary>
        protected internal static LZS A = new LZS();
    }

    internal sealed class LZT
    {
        protected internal static LZT A = new LZT();
    }

    internal sealed class LZU
    {
        protected internal static LZU A = new LZU();
    }

    internal sealed class LZV
    {
        protected internal static LZV A = new LZV();
    }

    internal sealed class LZW
    {
        protected internal static LZW A = new LZW();
    }

    internal sealed class LZX
    {
        /// <summary>
        /// LZX declares no static constructor and its initializer names no other type, so
        /// initializing other classes never triggers this one; only touching LZX does.
        /// </summary>
        protected internal static LZX A = new LZX();
    }

    internal sealed class LZY
    {
        protected internal static LZY A = new LZY();
    }

    internal sealed class MAAB
    {
        /// <summary>
        /// A simple read such as var x = MAAB.A can be the moment MAAB's type initializer runs, so
        /// the first read may do the allocation and later reads only load the reference.
        /// </summary>
        protected internal static MAAB A = new MAAB();
    }

    internal sealed class MABB
    {
        protected internal static MABB A = new MABB();
    }

    internal sealed class MACB
    {
        protected internal static MACB A = new MACB();
    }

    internal sealed class MADB
    {
        protected internal static MADB A = new MADB();
    }

    internal sealed class MAE
    {
        protected internal static MAE A = new MAE();
    }

    internal sealed class MAEB
    {
        protected internal static MAEB A = new MAEB();
    }

    internal sealed class MAF
    {
        /// <summary>
        /// Comparing MAF.A with MAE.A using == does not compile, because the two sealed classes are
        /// unrelated reference types with no conversion between them.
        /// </summary>
        protected internal static MAF A = new MAF();
    }

    internal sealed class MAFB
    {
        protected internal static MAFB A = new MAFB();
    }

    internal sealed class MAG
    {
        protected internal static MAG A = new MAG();
    }

    internal sealed class MAGB
    {
        protected internal static MAGB A = new MAGB();
    }

    internal sealed class MAH
    {
        protected internal static MAH A = new MAH();
    }

    internal sealed class MAI
    {
        protected internal static MAI A = new MAI();
    }

    internal sealed class MAJ
    {
        /// <summary>
        /// GetHashCode on MAJ.A comes from object, so it stays fixed for this instance but carries
        /// no meaning beyond identity.
        /// </summary>
        protected internal static MAJ A = new MAJ();
    }

    internal sealed class MAK
    {
        protected internal static MAK A = new MAK();
    }

    internal sealed class MAL
    {
        protected internal static MAL A = new MAL();
    }

    internal sealed class MAM
    {
        protected internal static MAM A = new MAM();
    }

    internal sealed class MAN
    {
        protected internal static MAN A = new MAN();
    }

    internal sealed class MAO
    {
        /// <summary>
        /// Plain internal static, matching MBO.A and MCO.A further down; access is unchanged by the
        /// missing protected keyword because MAO cannot be subclassed.
        /// </summary>
        internal static MAO A = new MAO();
    }

    internal sealed class MAP
    {
        protected internal static MAP A = new MAP();
    }

    internal sealed class MAQ
    {
        protected internal static MAQ A = new MAQ();
    }

    internal sealed class MAS
    {
        protected internal static MAS A = new MAS();
    }

    internal sealed class MAT
    {
        protected internal static MAT A = new MAT();
    }

    internal sealed class MAU
    {
        /// <summary>
        /// ToString on MAU.A falls back to object's version and returns the full type name, A.MAU,
        /// since the class overrides nothing.
        /// </summary>
        protected internal static MAU A = new MAU();
    }

    internal sealed class MAV
    {
        protected internal static MAV A = new MAV();
    }

    internal sealed class MAW
    {
        protected internal static MAW A = new MAW();
    }

    internal sealed class MAX
    {
        protected internal static MAX A = new MAX();
    }

    internal sealed class MAY
    {
        protected internal static MAY A = new MAY();
    }

    internal sealed class MAZ
    {
        protected internal static MAZ A = new MAZ();
    }

    internal sealed class MBAB
    {
        /// <summary>
        /// typeof(MBAB) and MBAB.A.GetType() name the same type while A is non-null, because MBAB
        /// is sealed.
        /// </summary>
        protected internal static MBAB A = new MBAB();
    }

    internal sealed class MBBB
    {
        protected internal static MBBB A = new MBBB();
    }

    internal sealed class MBCB
    {
        protected internal static MBCB A = new MBCB();
    }

    internal sealed class MBDB
    {
        protected internal static MBDB A = new MBDB();
    }

    internal sealed class MBE
    {
        protected internal static MBE A = new MBE();
    }

    internal sealed class MBEB
    {
        protected internal static MBEB A = new MBEB();
    }

    internal sealed class MBF
    {
        /// <summary>
        /// Assigning MBF.A twice in a row leaves only the second object reachable through the
        /// field; the first stays alive only while something else references it.
        /// </summary>
        protected internal static MBF A = new MBF();
    }

    internal sealed class MBFB
    {
        protected internal static MBFB A = new MBFB();
    }

    internal sealed class MBG
    {
        protected internal static MBG A = new MBG();
    }

    internal sealed class MBGB
    {
        protected internal static MBGB A = new MBGB();
    }

    internal sealed class MBH
    {
        protected internal static MBH A = new MBH();
    }

    internal sealed class MBI
    {
        protected internal static MBI A = new MBI();
    }

    internal sealed class MBJ
    {
        /// <summary>
        /// A static field keeps its object reachable for the life of the application unless
        /// reassigned, so the garbage collector never reclaims the instance held in MBJ.A.
        /// </summary>
        protected internal static MBJ A = new MBJ();
    }

    internal sealed class MBK
    {
        protected internal static MBK A = new MBK();
    }

    internal sealed class MBL
    {
        protected internal static MBL A = new MBL();
    }

    internal sealed class MBM
    {
        protected internal static MBM A = new MBM();
    }

    internal sealed class MBN
    {
        protected internal static MBN A = new MBN();
    }

    internal sealed class MBO
    {
        /// <summary>
        /// Internal, not protected internal; since MBO is sealed, a reader in this assembly gets
        /// the same access to MBO.A under either form.
        /// </summary>
        internal static MBO A = new MBO();
    }

    internal sealed class MBP
    {
        protected internal static MBP A = new MBP();
    }

    internal sealed class MBQ
    {
        protected internal static MBQ A = new MBQ();
    }

    internal sealed class MBR
    {
        protected internal static MBR A = new MBR();
    }

    internal sealed class MBS
    {
        protected internal static MBS A = new MBS();
    }

    internal sealed class MBT
    {
        protected internal static MBT A = new MBT();
    }

    internal sealed class MBU
    {
        /// <summary>
        /// In single-threaded code, reading MBU.A twice with no write in between gives the same
        /// reference, so caching it in a local is equivalent to reading the field again.
        /// </summary>
        protected internal static MBU A = new MBU();
    }

    internal sealed class MBV
    {
        protected internal static MBV A = new MBV();
    }

    internal sealed class MBW
    {
        protected internal static MBW A = new MBW();
    }

    internal sealed class MBX
    {
        protected internal static MBX A = new MBX();
    }

    internal sealed class MBY
    {
        protected internal static MBY A = new MBY();
    }

    internal sealed class MBZ
    {
        protected internal static MBZ A = new MBZ();
    }

    internal sealed class MCAB
    {
        /// <summary>
        /// The initializer calls only MCAB's own constructor, so creating MCAB.A triggers no other
        /// class's type initialization.
        /// </summary>
        protected internal static MCAB A = new MCAB();
    }

    internal sealed class MCBB
    {
        protected internal static MCBB A = new MCBB();
    }

    internal sealed class MCCB
    {
        protected internal static MCCB A = new MCCB();
    }

    internal sealed class MCDB
    {
        protected internal static MCDB A = new MCDB();
    }

    internal sealed class MCE
    {
        protected internal static MCE A = new MCE();
    }

    internal sealed class MCEB
    {
        protected internal static MCEB A = new MCEB();
    }

    internal sealed class MCF
    {
        /// <summary>
        /// MCF is a class, so every read of MCF.A hands out the same reference rather than a fresh
        /// copy of a value.
        /// </summary>
        protected internal static MCF A = new MCF();
    }

    internal sealed class MCFB
    {
        protected internal static MCFB A = new MCFB();
    }

    internal sealed class MCG
    {
        protected internal static MCG A = new MCG();
    }

    internal sealed class MCGB
    {
        protected internal static MCGB A = new MCGB();
    }

    internal sealed class MCH
    {
        protected internal static MCH A = new MCH();
    }

    internal sealed class MCJ
    {
        /// <summary>
        /// A read of MCJ.A inside MCJ itself goes through the same static field and sees the same
        /// instance as outside readers.
        /// </summary>
        protected internal static MCJ A = new MCJ();
    }

    internal sealed class MCK
    {
        protected internal static MCK A = new MCK();
    }

    internal sealed class MCL
    {
        protected internal static MCL A = new MCL();
    }

    internal sealed class MCM
    {
        protected internal static MCM A = new MCM();
    }

    internal sealed class MCN
    {
        protected internal static MCN A = new MCN();
    }

    internal sealed class MCO
    {
        /// <summary>
        /// Plain internal like MBO.A and MDO.A; it grants the same access as protected internal
        /// here since MCO cannot have subclasses.
        /// </summary>
        internal static MCO A = new MCO();
    }

    internal sealed class MCP
    {
        protected internal static MCP A = new MCP();
    }

    internal sealed class MCQ
    {
        protected internal static MCQ A = new MCQ();
    }

    internal sealed class MCR
    {
        protected internal static MCR A = new MCR();
    }

    internal sealed class MCS
    {
        protected internal static MCS A = new MCS();
    }

    internal sealed class MCT
    {
        /// <summary>
        /// With no instance state in MCT, two MCT objects behave identically except under reference
        /// comparison, so replacing A with a new MCT shows only through identity checks.
        /// </summary>
        protected internal static MCT A = new MCT();
    }

    internal sealed class MCU
    {
        protected internal static MCU A = new MCU();
    }

    internal sealed class MCV
    {
        protected internal static MCV A = new MCV();
    }

    internal sealed class MCX
    {
        protected internal static MCX A = new MCX();
    }

    internal sealed class MCY
    {
        protected internal static MCY A = new MCY();
    }

    internal sealed class MCZ
    {
        protected internal static MCZ A = new MCZ();
    }

    internal sealed class MDAB
    {
        /// <summary>
        /// Used as a dictionary key or in a HashSet, MDAB.A is matched by identity, since MDAB
        /// inherits Equals and GetHashCode from object.
        /// </summary>
        protected internal static MDAB A = new MDAB();
    }

    internal sealed class MDBB
    {
        protected internal static MDBB A = new MDBB();
    }

    internal sealed class MDCB
    {
        protected internal static MDCB A = new MDCB();
    }

    internal sealed class MDDB
    {
        protected internal static MDDB A = new MDDB();
    }

    internal sealed class MDE
    {
        protected internal static MDE A = new MDE();
    }

    internal sealed class MDEB
    {
        protected internal static MDEB A = new MDEB();
    }

    internal sealed class MDF
    {
        /// <summary>
        /// A check such as MDF.A is MDF is true exactly when A is non-null, because the sealed type
        /// admits no other runtime type.
        /// </summary>
        protected internal static MDF A = new MDF();
    }

    internal sealed class MDFB
    {
        protected internal static MDFB A = new MDFB();
    }

    internal sealed class MDG
    {
        protected internal static MDG A = new MDG();
    }

    internal sealed class MDGB
    {
        protected internal static MDGB A = new MDGB();
    }

    internal sealed class MDH
    {
        protected internal static MDH A = new MDH();
    }

    internal sealed class MDI
    {
        protected internal static MDI A = new MDI();
    }

    internal sealed class MDJ
    {
        /// <summary>
        /// The initializer always produces an object, so a null check on MDJ.A only matters if some
        /// code later stores null in the field.
        /// </summary>
        protected internal static MDJ A = new MDJ();
    }

    internal sealed class MDK
    {
        protected internal static MDK A = new MDK();
    }

    internal sealed class MDL
    {
        protected internal static MDL A = new MDL();
    }

    internal sealed class MDN
    {
        protected internal static MDN A = new MDN();
    }

    internal sealed class MDO
    {
        /// <summary>
        /// Internal static; because MDO is sealed, this reaches exactly the code a protected
        /// internal field would.
        /// </summary>
        internal static MDO A = new MDO();
    }

    internal sealed class MDQ
    {
        protected internal static MDQ A = new MDQ();
    }

    internal sealed class MDR
    {
        protected internal static MDR A = new MDR();
    }

    internal sealed class MDS
    {
        protected internal static MDS A = new MDS();
    }

    internal sealed class MDT
    {
        protected internal static MDT A = new MDT();
    }

    internal sealed class MDU
    {
        protected internal static MDU A = new MDU();
    }

    internal sealed class MDV
    {
        /// <summary>
        /// new MDV() allocates on the managed heap when the runtime initializes MDV, which happens
        /// no later than the first read of A.
        /// </summary>
        protected internal static MDV A = new MDV();
    }

    internal sealed class MDW
    {
        protected internal static MDW A = new MDW();
    }

    internal sealed class MDX
    {
        protected internal static MDX A = new MDX();
    }

    internal sealed class MDY
    {
        protected internal static MDY A = new MDY();
    }

    internal sealed class MDZ
    {
        protected internal static MDZ A = new MDZ();
    }

    internal sealed class MEAB
    {
        protected internal static MEAB A = new MEAB();
    }

    internal sealed class MEBB
    {
        /// <summary>
        /// Reflection finds A on MEBB only with BindingFlags.Static and BindingFlags.NonPublic,
        /// since protected internal members are not public.
        /// </summary>
        protected internal static MEBB A = new MEBB();
    }

    internal sealed class MECB
    {
        protected internal static MECB A = new MECB();
    }

    internal sealed class MEDB
    {
        protected internal static MEDB A = new MEDB();
    }

    internal sealed class MEE
    {
        protected internal static MEE A = new MEE();
    }

    internal sealed class MEEB
    {
        protected internal static MEEB A = new MEEB();
    }

    internal sealed class MEF
    {
        protected internal static MEF A = new MEF();
    }

    internal sealed class MEFB
    {
        /// <summary>
        /// FieldInfo.IsFamilyOrAssembly is true for this field, which is how reflection reports
        /// protected internal.
        /// </summary>
        protected internal static MEFB A = new MEFB();
    }

    internal sealed class MEG
    {
        protected internal static MEG A = new MEG();
    }

    internal sealed class MEGB
    {
        protected internal static MEGB A = new MEGB();
    }

    internal sealed class MEH
    {
        protected internal static MEH A = new MEH();
    }

    internal sealed partial class MEI
    {
        /// <summary>
        /// Holds the shared MEI instance made with MEI's parameterless constructor when MEI is
        /// initialized; MEI is the only partial class among these declarations.
        /// </summary>
        protected internal static MEI A = new MEI();
    }

    internal sealed class MEJ
    {
        protected internal static MEJ A = new MEJ();
    }

    internal sealed class MEK
    {
        protected internal static MEK A = new MEK();
    }

    internal sealed class MEL
    {
        protected internal static MEL A = new MEL();
    }

    internal sealed class MEM
    {
        protected internal static MEM A = new MEM();
    }

    internal sealed class MEN
    {
        protected internal static MEN A = new MEN();
    }

    internal sealed class MEO
    {
        /// <summary>
        /// FieldInfo.IsAssembly is true for this plain internal field, unlike the protected
        /// internal fields around it, which report IsFamilyOrAssembly.
        /// </summary>
        internal static MEO A = new MEO();
    }

    internal sealed class MEQ
    {
        protected internal static MEQ A = new MEQ();
    }

    internal sealed class MER
    {
        protected internal static MER A = new MER();
    }

    internal sealed class MES
    {
        protected internal static MES A = new MES();
    }

    internal sealed class MET
    {
        protected internal static MET A = new MET();
    }

    internal sealed class MEU
    {
        protected internal static MEU A = new MEU();
    }

    internal sealed class MEV
    {
        /// <summary>
        /// If two threads read MEV.A for the first time at once, both get the same object, because
        /// the runtime lets one thread run MEV's type initializer while the other waits.
        /// </summary>
        protected internal static MEV A = new MEV();
    }

    internal sealed class MEW
    {
        protected internal static MEW A = new MEW();
    }

    internal sealed class MEX
    {
        protected internal static MEX A = new MEX();
    }

    internal sealed class MEY
    {
        protected internal static MEY A = new MEY();
    }

    internal sealed class MEZ
    {
        protected internal static MEZ A = new MEZ();
    }

    internal sealed class MFAB
    {
        protected internal static MFAB A = new MFAB();
    }

    internal sealed class MFBB
    {
        /// <summary>
        /// MFBB.A is a field rather than a property, so it can be passed by ref, letting the callee
        /// replace the shared instance directly.
        /// </summary>
        protected internal static MFBB A = new MFBB();
    }

    internal sealed class MFCB
    {
        protected internal static MFCB A = new MFCB();
    }

    internal sealed class MFDB
    {
        protected internal static MFDB A = new MFDB();
    }

    internal sealed class MFE
    {
        protected internal static MFE A = new MFE();
    }

    internal sealed class MFEB
    {
        protected internal static MFEB A = new MFEB();
    }

    internal sealed class MFFB
    {
        protected internal static MFFB A = new MFFB();
    }

    internal sealed class MFG
    {
        /// <summary>
        /// As a writable field, A can be the target of Interlocked.CompareExchange, which swaps
        /// MFG.A only if it still holds the expected reference.
        /// </summary>
        protected internal static MFG A = new MFG();
    }

    internal sealed class MFGB
    {
        protected internal static MFGB A = new MFGB();
    }

    internal sealed class MFH
    {
        protected internal static MFH A = new MFH();
    }

    internal sealed class MFI
    {
        protected internal static MFI A = new MFI();
    }

    internal sealed class MFJ
    {
        protected internal static MFJ A = new MFJ();
    }

    internal sealed class MFL
    {
        protected internal static MFL A = new MFL();
    }

    internal sealed class MFM
    {
        protected internal static MFM A = new MFM();
    }

    internal sealed class MFN
    {
        protected internal static MFN A = new MFN();
    }

    internal sealed class MFO
    {
        /// <summary>
        /// Plain internal; with MFO sealed, the protected half of protected internal would add no
        /// reach, so this field is as visible as its neighbors'.
        /// </summary>
        internal static MFO A = new MFO();
    }

    internal sealed class MFP
    {
        protected internal static MFP A = new MFP();
    }

    internal sealed class MFQ
    {
        protected internal static MFQ A = new MFQ();
    }

    internal sealed class MFR
    {
        protected internal static MFR A = new MFR();
    }

    internal sealed class MFS
    {
        protected internal static MFS A = new MFS();
    }

    internal sealed class MFT
    {
        protected internal static MFT A = new MFT();
    }

    internal sealed class MFU
    {
        /// <summary>
        /// new MFU() appears only in this initializer, so the class allocates its one instance
        /// during type initialization and reads of MFU.A afterwards never allocate.
        /// </summary>
        protected internal static MFU A = new MFU();
    }

    internal sealed class MFV
    {
        protected internal static MFV A = new MFV();
    }

    internal sealed class MFW
    {
        protected internal static MFW A = new MFW();
    }

    internal sealed class MFX
    {
        protected internal static MFX A = new MFX();
    }

    internal sealed class MFZ
    {
        protected internal static MFZ A = new MFZ();
    }

    internal sealed class MGAB
    {
        protected internal static MGAB A = new MGAB();
    }

    internal sealed class MGBB
    {
        /// <summary>
        /// The name A recurs in every class, so code must qualify it: MGBB.A and MGCB.A are
        /// separate fields that only share an identifier.
        /// </summary>
        protected internal static MGBB A = new MGBB();
    }

    internal sealed class MGCB
    {
        protected internal static MGCB A = new MGCB();
    }

    internal sealed class MGDB
    {
        protected internal static MGDB A = new MGDB();
    }

    internal sealed class MGE
    {
        protected internal static MGE A = new MGE();
    }

    internal sealed class MGEB
    {
        protected internal static MGEB A = new MGEB();
    }

    internal sealed class MGF
    {
        protected internal static MGF A = new MGF();
    }

    internal sealed class MGFB
    {
        /// <summary>
        /// MGFB adds no members of its own, so MGFB.A offers only what object provides, such as
        /// Equals, GetHashCode, GetType and ToString.
        /// </summary>
        protected internal static MGFB A = new MGFB();
    }

    internal sealed class MGG
    {
        protected internal static MGG A = new MGG();
    }

    internal sealed class MGGB
    {
        protected internal static MGGB A = new MGGB();
    }

    internal sealed class MGH
    {
        protected internal static MGH A = new MGH();
    }

    internal sealed class MGI
    {
        protected internal static MGI A = new MGI();
    }

    internal sealed class MGJ
    {
        protected internal static MGJ A = new MGJ();
    }

    internal sealed class MGL
    {
        protected internal static MGL A = new MGL();
    }

    internal sealed class MGM
    {
        protected internal static MGM A = new MGM();
    }

    internal sealed class MGN
    {
        protected internal static MGN A = new MGN();
    }

    internal sealed class MGO
    {
        /// <summary>
        /// Internal static; the instance it holds comes from the same kind of default construction
        /// as in the protected internal classes, so only the access wording differs.
        /// </summary>
        internal static MGO A = new MGO();
    }

    internal sealed class MGP
    {
        protected internal static MGP A = new MGP();
    }

    internal sealed class MGQ
    {
        protected internal static MGQ A = new MGQ();
    }

    internal sealed class MGR
    {
        protected internal static MGR A = new MGR();
    }

    internal sealed class MGS
    {
        protected internal static MGS A = new MGS();
    }

    internal sealed class MGT
    {
        protected internal static MGT A = new MGT();
    }

    internal sealed class MGU
    {
        protected internal static MGU A = new MGU();
    }

    internal sealed class MGV
    {
        /// <summary>
        /// MGV is a reference type, so passing MGV.A to a method passes the reference, and the
        /// callee works with the very object stored here.
        /// </summary>
        protected internal static MGV A = new MGV();
    }

    internal sealed class MGW
    {
        protected internal static MGW A = new MGW();
    }

    internal sealed class MGX
    {
        protected internal static MGX A = new MGX();
    }

    internal sealed class MGY
    {
        protected internal static MGY A = new MGY();
    }

    internal sealed class MGZ
    {
        protected internal static MGZ A = new MGZ();
    }

    internal sealed class MHAB
    {
        protected internal static MHAB A = new MHAB();
    }

    internal sealed class MHBB
    {
        /// <summary>
        /// Typed as MHBB rather than object, so callers need no cast to use anything declared on
        /// MHBB.
        /// </summary>
        protected internal static MHBB A = new MHBB();
    }

    internal sealed class MHCB
    {
        protected internal static MHCB A = new MHCB();
    }

    internal sealed class MHDB
    {
        protected internal static MHDB A = new MHDB();
    }

    internal sealed class MHE
    {
        protected internal static MHE A = new MHE();
    }

    internal sealed class MHEB
    {
        protected internal static MHEB A = new MHEB();
    }

    internal sealed class MHF
    {
        protected internal static MHF A = new MHF();
    }

    internal sealed class MHFB
    {
        /// <summary>
        /// Replacing MHFB.A does not rerun the type initializer; the initializer's object is
        /// created only the first time the type is initialized.
        /// </summary>
        protected internal static MHFB A = new MHFB();
    }

    internal sealed class MHG
    {
        protected internal static MHG A = new MHG();
    }

    internal sealed class MHGB
    {
        protected internal static MHGB A = new MHGB();
    }

    internal sealed class MHH
    {
        protected internal static MHH A = new MHH();
    }

    internal sealed class MHI
    {
        protected internal static MHI A = new MHI();
    }

    internal sealed class MHJ
    {
        protected internal static MHJ A = new MHJ();
    }

    internal sealed class MHK
    {
        protected internal static MHK A = new MHK();
    }

    internal sealed class MHL
    {
        protected internal static MHL A = new MHL();
    }

    internal sealed class MHM
    {
        protected internal static MHM A = new MHM();
    }

    internal sealed class MHN
    {
        protected internal static MHN A = new MHN();
    }

    internal sealed class MHO
    {
        /// <summary>
        /// Internal static; since MHO is sealed, only code in this assembly, or in assemblies it
        /// grants internals to, can read or change MHO.A.
        /// </summary>
        internal static MHO A = new MHO();
    }

    internal sealed class MHP
    {
        protected internal static MHP A = new MHP();
    }

    internal sealed class MHQ
    {
        protected internal static MHQ A = new MHQ();
    }

    internal sealed class MHR
    {
        protected internal static MHR A = new MHR();
    }

    internal sealed class MHS
    {
        protected internal static MHS A = new MHS();
    }

    internal sealed class MHT
    {
        protected internal static MHT A = new MHT();
    }

    internal sealed class MHU
    {
        /// <summary>
        /// MHU.A == null is false right after initialization, since the initializer stores a
        /// freshly constructed object.
        /// </summary>
        protected internal static MHU A = new MHU();
    }

    internal sealed class MHV
    {
        protected internal static MHV A = new MHV();
    }

    internal sealed class MHW
    {
        protected internal static MHW A = new MHW();
    }

    internal sealed class MHY
    {
        protected internal static MHY A = new MHY();
    }

    internal sealed class MHZ
    {
        protected internal static MHZ A = new MHZ();
    }

    internal sealed class MIAB
    {
        protected internal static MIAB A = new MIAB();
    }

    internal sealed class MIBB
    {
        protected internal static MIBB A = new MIBB();
    }

    internal sealed class MICB
    {
        protected internal static MICB A = new MICB();
    }

    internal sealed class MID
    {
        /// <summary>
        /// Internal static, and MID is sealed like the rest, so no derived class could ever use the
        /// protected access its neighbors spell out.
        /// </summary>
        internal static MID A = new MID();
    }

    internal sealed class MIDB
    {
        protected internal static MIDB A = new MIDB();
    }

    internal sealed class MIE
    {
        protected internal static MIE A = new MIE();
    }

    internal sealed class MIEB
    {
        protected internal static MIEB A = new MIEB();
    }

    internal sealed class MIF
    {
        protected internal static MIF A = new MIF();
    }

    internal sealed class MIFB
    {
        protected internal static MIFB A = new MIFB();
    }

    internal sealed class MIG
    {
        /// <summary>
        /// The object in MIG.A is the only MIG the class itself creates; any other MIG comes from
        /// code outside the class calling new MIG().
        /// </summary>
        protected internal static MIG A = new MIG();
    }

    internal sealed class MIGB
    {
        protected internal static MIGB A = new MIGB();
    }

    internal sealed class MIH
    {
        protected internal static MIH A = new MIH();
    }

    internal sealed class MII
    {
        protected internal static MII A = new MII();
    }

    internal sealed class MIJ
    {
        protected internal static MIJ A = new MIJ();
    }

    internal sealed class MIK
    {
        protected internal static MIK A = new MIK();
    }

    internal sealed class MIL
    {
        /// <summary>
        /// default(MIL) is null, which is the field's value only before type initialization
        /// finishes or after code stores null in it.
        /// </summary>
        protected internal static MIL A = new MIL();
    }

    internal sealed class MIM
    {
        protected internal static MIM A = new MIM();
    }

    internal sealed class MIN
    {
        protected internal static MIN A = new MIN();
    }

    internal sealed class MIO
    {
        protected internal static MIO A = new MIO();
    }

    internal sealed class MIP
    {
        protected internal static MIP A = new MIP();
    }

    internal sealed class MIQ
    {
        protected internal static MIQ A = new MIQ();
    }

    internal sealed class MIR
    {
        /// <summary>
        /// A generic method given MIL.A's neighbor MIR.A infers its type parameter as MIR, since
        /// the field's declared type is MIR itself.
        /// </summary>
        protected internal static MIR A = new MIR();
    }

    internal sealed class MIS
    {
        protected internal static MIS A = new MIS();
    }

    internal sealed class MIT
    {
        protected internal static MIT A = new MIT();
    }

    internal sealed class MIU
    {
        protected internal static MIU A = new MIU();
    }

    internal sealed class MIV
    {
        protected internal static MIV A = new MIV();
    }

    internal sealed class MIW
    {
        protected internal static MIW A = new MIW();
    }

    internal sealed class MIX
    {
        protected internal static MIX A = new MIX();
    }

    internal sealed class MIY
    {
        protected internal static MIY A = new MIY();
    }

    internal sealed class MIZ
    {
        /// <summary>
        /// Internal static, unlike the protected internal fields of MIT through MIY just above; the
        /// access is the same in practice because MIZ is sealed.
        /// </summary>
        internal static MIZ A = new MIZ();
    }

    internal sealed class MJAB
    {
        protected internal static MJAB A = new MJAB();
    }

    internal sealed class MJBB
    {
        protected internal static MJBB A = new MJBB();
    }

    internal sealed class MJCB
    {
        protected internal static MJCB A = new MJCB();
    }

    internal sealed class MJD
    {
        /// <summary>
        /// Internal static, between MJCB and MJDB, which both use protected internal, with no
        /// difference in which code can read the field.
        /// </summary>
        internal static MJD A = new MJD();
    }

    internal sealed class MJDB
    {
        protected internal static MJDB A = new MJDB();
    }

    internal sealed class MJE
    {
        protected internal static MJE A = new MJE();
    }

    internal sealed class MJEB
    {
        protected internal static MJEB A = new MJEB();
    }

    internal sealed class MJF
    {
        protected internal static MJF A = new MJF();
    }

    internal sealed class MJFB
    {
        protected internal static MJFB A = new MJFB();
    }

    internal sealed class MJG
    {
        /// <summary>
        /// Reading MJG.A in a loop returns the same reference on every iteration unless some code
        /// assigns the field in between.
        /// </summary>
        protected internal static MJG A = new MJG();
    }

    internal sealed class MJGB
    {
        protected internal static MJGB A = new MJGB();
    }

    internal sealed class MJH
    {
        protected internal static MJH A = new MJH();
    }

    internal sealed class MJJ
    {
        protected internal static MJJ A = new MJJ();
    }

    internal sealed class MJK
    {
        protected internal static MJK A = new MJK();
    }

    internal sealed class MJL
    {
        protected internal static MJL A = new MJL();
    }

    internal sealed class MJM
    {
        /// <summary>
        /// Nothing in MJM's declaration reads A, so the class neither depends on its own shared
        /// instance nor checks it for null.
        /// </summary>
        protected internal static MJM A = new MJM();
    }

    internal sealed class MJN
    {
        protected internal static MJN A = new MJN();
    }

    internal sealed class MJO
    {
        protected internal static MJO A = new MJO();
    }

    internal sealed class MJP
    {
        protected internal static MJP A = new MJP();
    }

    internal sealed class MJQ
    {
        protected internal static MJQ A = new MJQ();
    }

    internal sealed class MJR
    {
        protected internal static MJR A = new MJR();
    }

    internal sealed class MJS
    {
        protected internal static MJS A = new MJS();
    }

    internal sealed class MJT
    {
        /// <summary>
        /// MJT's initializer is independent of every other class's, so no class here has to be
        /// touched before MJT.A can be read.
        /// </summary>
        protected internal static MJT A = new MJT();
    }

    internal sealed class MJU
    {
        protected internal static MJU A = new MJU();
    }

    internal sealed class MJV
    {
        protected internal static MJV A = new MJV();
    }

    internal sealed class MJW
    {
        protected internal static MJW A = new MJW();
    }

    internal sealed class MJX
    {
        protected internal static MJX A = new MJX();
    }

    internal sealed class MJY
    {
        protected internal static MJY A = new MJY();
    }

    internal sealed class MJZ
    {
        /// <summary>
        /// Internal static; like MIZ.A it uses plain internal where the preceding MJY.A uses
        /// protected internal, with the same effective access.
        /// </summary>
        internal static MJZ A = new MJZ();
    }

    internal sealed class MKAB
    {
        protected internal static MKAB A = new MKAB();
    }

    /// <summary>
    /// Sealed and internal like every class in this file, so MKBB cannot be extended and is visible
    /// only to code with internal access to this assembly.
    /// </summary>
    internal sealed class MKBB
    {
        /// <summary>
        /// The last shared instance in the file; for this sealed class, protected internal grants
        /// the same access as plain internal.
        /// </summary>
        protected internal static MKBB A = new MKBB();
    }
}
