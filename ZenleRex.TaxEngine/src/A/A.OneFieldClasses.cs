/*
 * Declares a long run of sealed classes in namespace A that carry no behavior: each holds a single
 * static field typed as the class itself, with no initializer, constructor, method or instance
 * state. Because the field is static and not readonly, each class amounts to one shared,
 * reassignable slot that holds either null or an instance of that exact class, and nothing in the
 * file fills any slot. The one interface, HGD, is public and describes a mostly read-only set of
 * string properties, one property of type GGD and one read-write integer. The file gives no
 * implementation of HGD. No call order is imposed, since nothing here runs code.
 */
using SeriousBit;
using SeriousBit.Licensing;
using SeriousBit.NativeDatabase;
using SeriousBit.NativeDatabase.Language;
using System.Management;
using System.Security;
using System.Security.Cryptography;
using System.Security.Cryptography.X509Certificates;
using System.Security.Permissions;
using System.Windows.Forms;
using System.Xml.Schema;
using A;
using D;
using D.A;
using E;
using F;
using Microsoft.Win32;
using TaxEngine;
using TaxEngine.A;
using TaxEngine.Queries;
using C;
using TaxEngine.Data;
using TaxEngine.Tab27.A;
using TaxEngine.Update;
using TaxEngine.Update.A;
using D.B;

namespace A
{
	/// <summary>
	/// The class is sealed and has no instance fields, so every instance is interchangeable except
	/// for its reference identity. No constructor is declared, so the compiler supplies a
	/// parameterless one, and that is the only way an instance can be made. Because the field's
	/// type is this same sealed class, A can only ever refer to an HEJ or be null.
	/// </summary>
	internal sealed class HEJ
	{
		/// <summary>
		/// The field has no initializer, so it starts as null and stays null until some code
		/// assigns it. Reading A and then dereferencing it before that point throws a
		/// NullReferenceException. The field is not readonly, so any code in the assembly can
		/// replace it at any time, and all readers share this one slot.
		/// </summary>
		protected internal static HEJ A;
	}
	internal sealed class HEK
	{
		protected internal static HEK A;
	}
	internal sealed class HEL
	{
		protected internal static HEL A;
	}
	internal sealed class HEM
	{
		protected internal static HEM A;
	}
	internal sealed class HEN
	{
		protected internal static HEN A;
	}
	internal sealed class HEO
	{
		/// <summary>
		/// This field is plain internal, while most of its neighbours are protected internal. The
		/// class is sealed, so no derived class can exist, and the protected part adds no reach.
		/// Both forms therefore give the same effective access, and switching between them changes
		/// nothing for callers in this assembly. The class itself is internal, which caps the
		/// member's reach: even a public field here would not be visible outside the assembly.
		/// </summary>
		internal static HEO A;
	}
	internal sealed class HER
	{
		protected internal static HER A;
	}
	internal sealed class HES
	{
		protected internal static HES A;
	}
	internal sealed class HET
	{
		protected internal static HET A;
	}
	internal sealed class HEU
	{
		protected internal static HEU A;
	}
	internal sealed class HEV
	{
		protected internal static HEV A;
	}
	internal sealed class HEW
	{
		protected internal static HEW A;
	}
	internal sealed class HEX
	{
		protected internal static HEX A;
	}
	internal sealed class HEY
	{
		protected internal static HEY A;
	}
	/// <summary>
	/// None of these classes overrides Equals, GetHashCode or the == operator, so comparisons
	/// involving A fall back to object reference identity. Two separately constructed instances
	/// never compare equal, even though neither carries any state.
	/// </summary>
	internal sealed class HFAB
	{
		protected internal static HFAB A;
	}
	internal sealed class HFBB
	{
		protected internal static HFBB A;
	}
	internal sealed class HFCB
	{
		protected internal static HFCB A;
	}
	internal sealed class HFDB
	{
		protected internal static HFDB A;
	}
	internal sealed class HFE
	{
		protected internal static HFE A;
	}
	internal sealed class HFEB
	{
		protected internal static HFEB A;
	}
	internal sealed class HFFB
	{
		protected internal static HFFB A;
	}
	internal sealed class HFG
	{
		protected internal static HFG A;
	}
	internal sealed class HFGB
	{
		protected internal static HFGB A;
	}
	internal sealed class HFH
	{
		protected internal static HFH A;
	}
	internal sealed class HFI
	{
		protected internal static HFI A;
	}
	internal sealed class HFJ
	{
		protected internal static HFJ A;
	}
	internal sealed class HFL
	{
		protected internal static HFL A;
	}
	internal sealed class HFM
	{
		protected internal static HFM A;
	}
	internal sealed class HFN
	{
		protected internal static HFN A;
	}
	internal sealed class HFO
	{
		internal static HFO A;
	}
	internal sealed class HFP
	{
		protected internal static HFP A;
	}
	internal sealed class HFQ
	{
		protected internal static HFQ A;
	}
	internal sealed class HFS
	{
		protected internal static HFS A;
	}
	internal sealed class HFT
	{
		protected internal static HFT A;
	}
	internal sealed class HFU
	{
		protected internal static HFU A;
	}
	internal sealed class HFV
	{
		protected internal static HFV A;
	}
	internal sealed class HFW
	{
		protected internal static HFW A;
	}
	internal sealed class HFX
	{
		protected internal static HFX A;
	}
	internal sealed class HFY
	{
		protected internal static HFY A;
	}
	internal sealed class HFZ
	{
		internal static HFZ A;
	}
	internal sealed class HGAB
	{
		protected internal static HGAB A;
	}
	internal sealed class HGBB
	{
		protected internal static HGBB A;
	}
	internal sealed class HGCB
	{
		protected internal static HGCB A;
	}
	/// <summary>
	/// HGD is public, so any type in or outside the assembly may implement it. The language then
	/// requires every type in its member signatures to be at least as accessible, so GGD must be
	/// public for this to compile. Adding a member without a body forces every implementing type to
	/// change.
	/// </summary>
	public interface HGD
	{
		/// <summary>
		/// A get-only member in the interface only requires a getter. The interface makes no
		/// promise about null or empty strings, so whether D can return either depends entirely on
		/// the implementing type.
		/// </summary>
		string D { get; }

		string E { get; }

		string F { get; }

		string G { get; }

		string H { get; }

		/// <summary>
		/// P is the only member whose type is neither string nor int. Callers reach it through the
		/// getter alone, so they cannot replace it through HGD, though they may still act on the
		/// object it returns.
		/// </summary>
		GGD P { get; }

		/// <summary>
		/// L is the only member with a setter, so it is the only value a holder of an HGD can
		/// change through the interface. An implementation backed by an auto-property would start
		/// at 0 until set.
		/// </summary>
		int L { get; set; }

		string M { get; }

		string N { get; }

		string O { get; }

		/// <summary>
		/// The members are not declared in letter order, and that order has no effect. An
		/// implementing type matches each member by name and type, not by position.
		/// </summary>
		string I { get; }

		string J { get; }

		string K { get; }

		string Q { get; }

		string R { get; }

		string S { get; }

		/// <summary>
		/// An implementing class may add a setter to any of these get-only properties in its own
		/// declaration. Code holding only an HGD reference still cannot call that setter without
		/// casting to the concrete type.
		/// </summary>
		string T { get; }
	}
	/// <summary>
	/// The classes after the interface follow the same single-static-field pattern as those before
	/// it. Their position in the file relative to HGD has no effect on how any of them compile or
	/// behave.
	/// </summary>
	internal sealed class HGDB
	{
		protected internal static HGDB A;
	}
	internal sealed class HGE
	{
		protected internal static HGE A;
	}
	internal sealed class HGEB
	{
		protected internal static HGEB A;
	}
	internal sealed class HGF
	{
		protected internal static HGF A;
	}
	internal sealed class HGFB
	{
		protected internal static HGFB A;
	}
	internal sealed class HGGB
	{
		protected internal static HGGB A;
	}
	internal sealed class HGH
	{
		protected internal static HGH A;
	}
	internal sealed class HGI
	{
		protected internal static HGI A;
	}
	internal sealed class HGJ
	{
		protected internal static HGJ A;
	}
	internal sealed class HGK
	{
		protected internal static HGK A;
	}
	internal sealed class HGL
	{
		protected internal static HGL A;
	}
	internal sealed class HGM
	{
		protected internal static HGM A;
	}
	internal sealed class HGN
	{
		protected internal static HGN A;
	}
	internal sealed class HGO
	{
		/// <summary>
		/// Another plain internal field in a sealed class. As with the others, its effective access
		/// matches that of the protected internal fields around it. Renaming the class also means
		/// renaming the field's type, and the compiler reports any mismatch.
		/// </summary>
		internal static HGO A;
	}
	internal sealed class HGP
	{
		protected internal static HGP A;
	}
	internal sealed class HGR
	{
		protected internal static HGR A;
	}
	internal sealed class HGS
	{
		protected internal static HGS A;
	}
	internal sealed class HGT
	{
		protected internal static HGT A;
	}
	internal sealed class HGU
	{
		protected internal static HGU A;
	}
	internal sealed class HGV
	{
		protected internal static HGV A;
	}
	internal sealed class HGW
	{
		protected internal static HGW A;
	}
	internal sealed class HGX
	{
		protected internal static HGX A;
	}
	internal sealed class HGY
	{
		protected internal static HGY A;
	}
	internal sealed class HGZ
	{
		protected internal static HGZ A;
	}
	internal sealed class HHAB
	{
		protected internal static HHAB A;
	}
	internal sealed class HHBB
	{
		protected internal static HHBB A;
	}
	internal sealed class HHCB
	{
		protected internal static HHCB A;
	}
	internal sealed class HHDB
	{
		protected internal static HHDB A;
	}
	internal sealed class HHE
	{
		protected internal static HHE A;
	}
	internal sealed class HHEB
	{
		protected internal static HHEB A;
	}
	internal sealed class HHF
	{
		protected internal static HHF A;
	}
	internal sealed class HHFB
	{
		protected internal static HHFB A;
	}
	internal sealed class HHG
	{
		protected internal static HHG A;
	}
	internal sealed class HHGB
	{
		protected internal static HHGB A;
	}
	internal sealed class HHH
	{
		protected internal static HHH A;
	}
	internal sealed class HHI
	{
		protected internal static HHI A;
	}
	internal sealed class HHJ
	{
		protected internal static HHJ A;
	}
	internal sealed class HHK
	{
		protected internal static HHK A;
	}
	internal sealed class HHL
	{
		protected internal static HHL A;
	}
	internal sealed class HHM
	{
		protected internal static HHM A;
	}
	internal sealed class HHN
	{
		protected internal static HHN A;
	}
	internal sealed class HHO
	{
		/// <summary>
		/// Since the slot is static, whatever instance is stored in it stays reachable for the
		/// lifetime of the application domain. It becomes collectable only after A is overwritten
		/// or set to null and no other reference to it remains.
		/// </summary>
		internal static HHO A;
	}
	internal sealed class HHP
	{
		protected internal static HHP A;
	}
	internal sealed class HHQ
	{
		protected internal static HHQ A;
	}
	internal sealed class HHR
	{
		protected internal static HHR A;
	}
	internal sealed class HHS
	{
		protected internal static HHS A;
	}
	internal sealed class HHT
	{
		protected internal static HHT A;
	}
	internal sealed class HHU
	{
		protected internal static HHU A;
	}
	internal sealed class HHV
	{
		protected internal static HHV A;
	}
	internal sealed class HHW
	{
		protected internal static HHW A;
	}
	internal sealed class HHX
	{
		protected internal static HHX A;
	}
	internal sealed class HHY
	{
		protected internal static HHY A;
	}
	internal sealed class HHZ
	{
		protected internal static HHZ A;
	}
	internal sealed class HIAB
	{
		protected internal static HIAB A;
	}
	internal sealed class HIBB
	{
		protected internal static HIBB A;
	}
	internal sealed class HICB
	{
		protected internal static HICB A;
	}
	internal sealed class HID
	{
		internal static HID A;
	}
	internal sealed class HIDB
	{
		protected internal static HIDB A;
	}
	internal sealed class HIE
	{
		protected internal static HIE A;
	}
	internal sealed class HIEB
	{
		protected internal static HIEB A;
	}
	internal sealed class HIF
	{
		protected internal static HIF A;
	}
	internal sealed class HIFB
	{
		protected internal static HIFB A;
	}
	internal sealed class HIG
	{
		protected internal static HIG A;
	}
	internal sealed class HIGB
	{
		protected internal static HIGB A;
	}
	internal sealed class HIH
	{
		protected internal static HIH A;
	}
	internal sealed class HII
	{
		protected internal static HII A;
	}
	internal sealed class HIJ
	{
		protected internal static HIJ A;
	}
	internal sealed class HIK
	{
		protected internal static HIK A;
	}
	internal sealed class HIL
	{
		protected internal static HIL A;
	}
	internal sealed class HIM
	{
		protected internal static HIM A;
	}
	internal sealed class HIN
	{
		protected internal static HIN A;
	}
	internal sealed class HIO
	{
		internal static HIO A;
	}
	internal sealed class HIP
	{
		protected internal static HIP A;
	}
	internal sealed class HIQ
	{
		protected internal static HIQ A;
	}
	internal sealed class HIT
	{
		protected internal static HIT A;
	}
	internal sealed class HIU
	{
		protected internal static HIU A;
	}
	internal sealed class HIV
	{
		protected internal static HIV A;
	}
	internal sealed class HIW
	{
		protected internal static HIW A;
	}
	internal sealed class HIX
	{
		protected internal static HIX A;
	}
	internal sealed class HIY
	{
		protected internal static HIY A;
	}
	internal sealed class HIZ
	{
		internal static HIZ A;
	}
	internal sealed class HJAB
	{
		protected internal static HJAB A;
	}
	internal sealed class HJBB
	{
		protected internal static HJBB A;
	}
	internal sealed class HJCB
	{
		protected internal static HJCB A;
	}
	internal sealed class HJD
	{
		internal static HJD A;
	}
	internal sealed class HJDB
	{
		protected internal static HJDB A;
	}
	internal sealed class HJE
	{
		protected internal static HJE A;
	}
	internal sealed class HJEB
	{
		protected internal static HJEB A;
	}
	internal sealed class HJF
	{
		protected internal static HJF A;
	}
	internal sealed class HJFB
	{
		protected internal static HJFB A;
	}
	internal sealed class HJG
	{
		protected internal static HJG A;
	}
	internal sealed class HJGB
	{
		protected internal static HJGB A;
	}
	internal sealed class HJH
	{
		protected internal static HJH A;
	}
	internal sealed class HJJ
	{
		protected internal static HJJ A;
	}
	internal sealed class HJK
	{
		protected internal static HJK A;
	}
	internal sealed class HJL
	{
		protected internal static HJL A;
	}
	internal sealed class HJM
	{
		protected internal static HJM A;
	}
	internal sealed class HJN
	{
		protected internal static HJN A;
	}
	internal sealed class HJO
	{
		protected internal static HJO A;
	}
	internal sealed class HJP
	{
		protected internal static HJP A;
	}
	internal sealed class HJQ
	{
		protected internal static HJQ A;
	}
	internal sealed class HJR
	{
		protected internal static HJR A;
	}
	internal sealed class HJS
	{
		protected internal static HJS A;
	}
	internal sealed class HJT
	{
		protected internal static HJT A;
	}
	internal sealed class HJU
	{
		protected internal static HJU A;
	}
	internal sealed class HJV
	{
		protected internal static HJV A;
	}
	internal sealed class HJW
	{
		protected internal static HJW A;
	}
	internal sealed class HJX
	{
		protected internal static HJX A;
	}
	internal sealed class HJY
	{
		protected internal static HJY A;
	}
	internal sealed class HJZ
	{
		internal static HJZ A;
	}
	internal sealed class HKAB
	{
		protected internal static HKAB A;
	}
	internal sealed class HKBB
	{
		protected internal static HKBB A;
	}
	internal sealed class HKCB
	{
		protected internal static HKCB A;
	}
	internal sealed class HKD
	{
		internal static HKD A;
	}
	internal sealed class HKDB
	{
		protected internal static HKDB A;
	}
	internal sealed class HKE
	{
		protected internal static HKE A;
	}
	internal sealed class HKEB
	{
		protected internal static HKEB A;
	}
	internal sealed class HKF
	{
		protected internal static HKF A;
	}
	internal sealed class HKFB
	{
		protected internal static HKFB A;
	}
	internal sealed class HKG
	{
		protected internal static HKG A;
	}
	internal sealed class HKGB
	{
		protected internal static HKGB A;
	}
	internal sealed class HKH
	{
		protected internal static HKH A;
	}
	internal sealed class HKI
	{
		protected internal static HKI A;
	}
	internal sealed class HKJ
	{
		protected internal static HKJ A;
	}
	internal sealed class HKK
	{
		protected internal static HKK A;
	}
	internal sealed class HKN
	{
		protected internal static HKN A;
	}
	internal sealed class HKO
	{
		protected internal static HKO A;
	}
	internal sealed class HKQ
	{
		protected internal static HKQ A;
	}
	internal sealed class HKR
	{
		protected internal static HKR A;
	}
	internal sealed class HKS
	{
		protected internal static HKS A;
	}
	internal sealed class HKT
	{
		protected internal static HKT A;
	}
	internal sealed class HKU
	{
		protected internal static HKU A;
	}
	internal sealed class HKV
	{
		protected internal static HKV A;
	}
	internal sealed class HKW
	{
		protected internal static HKW A;
	}
	internal sealed class HKX
	{
		protected internal static HKX A;
	}
	internal sealed class HKY
	{
		protected internal static HKY A;
	}
	internal sealed class HKZ
	{
		internal static HKZ A;
	}
	internal sealed class HLAB
	{
		protected internal static HLAB A;
	}
	internal sealed class HLBB
	{
		protected internal static HLBB A;
	}
	internal sealed class HLCB
	{
		protected internal static HLCB A;
	}
	internal sealed class HLD
	{
		internal static HLD A;
	}
	internal sealed class HLDB
	{
		protected internal static HLDB A;
	}
	internal sealed class HLE
	{
		protected internal static HLE A;
	}
	internal sealed class HLEB
	{
		protected internal static HLEB A;
	}
	internal sealed class HLF
	{
		protected internal static HLF A;
	}
	internal sealed class HLFB
	{
		protected internal static HLFB A;
	}
	internal sealed class HLG
	{
		protected internal static HLG A;
	}
	internal sealed class HLGB
	{
		protected internal static HLGB A;
	}
	internal sealed class HLH
	{
		protected internal static HLH A;
	}
	internal sealed class HLI
	{
		protected internal static HLI A;
	}
	internal sealed class HLJ
	{
		protected internal static HLJ A;
	}
	internal sealed class HLK
	{
		protected internal static HLK A;
	}
	internal sealed class HLL
	{
		protected internal static HLL A;
	}
	internal sealed class HLN
	{
		protected internal static HLN A;
	}
	internal sealed class HLO
	{
		protected internal static HLO A;
	}
	internal sealed class HLP
	{
		protected internal static HLP A;
	}
	internal sealed class HLQ
	{
		protected internal static HLQ A;
	}
	internal sealed class HLR
	{
		protected internal static HLR A;
	}
	internal sealed class HLS
	{
		protected internal static HLS A;
	}
	internal sealed class HLT
	{
		protected internal static HLT A;
	}
	internal sealed class HLU
	{
		protected internal static HLU A;
	}
	internal sealed class HLV
	{
		protected internal static HLV A;
	}
	internal sealed class HLW
	{
		protected internal static HLW A;
	}
	internal sealed class HLX
	{
		protected internal static HLX A;
	}
	internal sealed class HLY
	{
		protected internal static HLY A;
	}
	internal sealed class HLZ
	{
		internal static HLZ A;
	}
	internal sealed class HMAB
	{
		protected internal static HMAB A;
	}
	internal sealed class HMBB
	{
		protected internal static HMBB A;
	}
	internal sealed class HMCB
	{
		protected internal static HMCB A;
	}
	internal sealed class HMD
	{
		internal static HMD A;
	}
	internal sealed class HMDB
	{
		protected internal static HMDB A;
	}
	internal sealed class HME
	{
		protected internal static HME A;
	}
	internal sealed class HMEB
	{
		protected internal static HMEB A;
	}
	internal sealed class HMF
	{
		protected internal static HMF A;
	}
	internal sealed class HMFB
	{
		protected internal static HMFB A;
	}
	internal sealed class HMG
	{
		protected internal static HMG A;
	}
	internal sealed class HMGB
	{
		protected internal static HMGB A;
	}
	internal sealed class HMH
	{
		protected internal static HMH A;
	}
	internal sealed class HMI
	{
		protected internal static HMI A;
	}
	internal sealed class HMJ
	{
		protected internal static HMJ A;
	}
	internal sealed class HMK
	{
		protected internal static HMK A;
	}
	internal sealed class HML
	{
		protected internal static HML A;
	}
	internal sealed class HMM
	{
		protected internal static HMM A;
	}
	internal sealed class HMO
	{
		protected internal static HMO A;
	}
	internal sealed class HMP
	{
		protected internal static HMP A;
	}
	internal sealed class HMQ
	{
		protected internal static HMQ A;
	}
	internal sealed class HMR
	{
		protected internal static HMR A;
	}
	internal sealed class HMS
	{
		protected internal static HMS A;
	}
	internal sealed class HMT
	{
		protected internal static HMT A;
	}
	internal sealed class HMU
	{
		protected internal static HMU A;
	}
	internal sealed class HMV
	{
		protected internal static HMV A;
	}
	internal sealed class HMW
	{
		protected internal static HMW A;
	}
	internal sealed class HMX
	{
		protected internal static HMX A;
	}
	internal sealed class HMY
	{
		protected internal static HMY A;
	}
	/// <summary>
	/// With no static constructor and no field initializer, there is no type-initialization code to
	/// run. The first access to A in any of these classes simply sees the default null.
	/// </summary>
	internal sealed class HNAB
	{
		protected internal static HNAB A;
	}
	internal sealed class HNBB
	{
		protected internal static HNBB A;
	}
	internal sealed class HNCB
	{
		protected internal static HNCB A;
	}
	internal sealed class HND
	{
		internal static HND A;
	}
	internal sealed class HNDB
	{
		protected internal static HNDB A;
	}
	internal sealed class HNE
	{
		protected internal static HNE A;
	}
	internal sealed class HNEB
	{
		protected internal static HNEB A;
	}
	internal sealed class HNF
	{
		protected internal static HNF A;
	}
	internal sealed class HNFB
	{
		protected internal static HNFB A;
	}
	internal sealed class HNG
	{
		protected internal static HNG A;
	}
	internal sealed class HNGB
	{
		protected internal static HNGB A;
	}
	internal sealed class HNH
	{
		protected internal static HNH A;
	}
	internal sealed class HNI
	{
		protected internal static HNI A;
	}
	internal sealed class HNJ
	{
		protected internal static HNJ A;
	}
	internal sealed class HNK
	{
		protected internal static HNK A;
	}
	internal sealed class HNL
	{
		protected internal static HNL A;
	}
	internal sealed class HNM
	{
		protected internal static HNM A;
	}
	internal sealed class HNN
	{
		protected internal static HNN A;
	}
	internal sealed class HNO
	{
		protected internal static HNO A;
	}
	internal sealed class HNP
	{
		protected internal static HNP A;
	}
	internal sealed class HNQ
	{
		protected internal static HNQ A;
	}
	internal sealed class HNR
	{
		protected internal static HNR A;
	}
	internal sealed class HNS
	{
		protected internal static HNS A;
	}
	internal sealed class HNT
	{
		protected internal static HNT A;
	}
	internal sealed class HNU
	{
		protected internal static HNU A;
	}
	internal sealed class HNV
	{
		protected internal static HNV A;
	}
	internal sealed class HNW
	{
		protected internal static HNW A;
	}
	internal sealed class HNX
	{
		protected internal static HNX A;
	}
	internal sealed class HNY
	{
		internal static HNY A;
	}
	internal sealed class HNZ
	{
		internal static HNZ A;
	}
	internal sealed class HOAB
	{
		protected internal static HOAB A;
	}
	internal sealed class HOBB
	{
		protected internal static HOBB A;
	}
	internal sealed class HOCB
	{
		protected internal static HOCB A;
	}
	internal sealed class HOD
	{
		internal static HOD A;
	}
	internal sealed class HODB
	{
		protected internal static HODB A;
	}
	internal sealed class HOE
	{
		protected internal static HOE A;
	}
	internal sealed class HOEB
	{
		protected internal static HOEB A;
	}
	internal sealed class HOFB
	{
		protected internal static HOFB A;
	}
	internal sealed class HOG
	{
		protected internal static HOG A;
	}
	internal sealed class HOGB
	{
		protected internal static HOGB A;
	}
	internal sealed class HOH
	{
		protected internal static HOH A;
	}
	internal sealed class HOI
	{
		protected internal static HOI A;
	}
	internal sealed class HOJ
	{
		protected internal static HOJ A;
	}
	internal sealed class HOK
	{
		protected internal static HOK A;
	}
	internal sealed class HOL
	{
		protected internal static HOL A;
	}
	internal sealed class HOM
	{
		protected internal static HOM A;
	}
	internal sealed class HON
	{
		internal static HON A;
	}
	internal sealed class HOO
	{
		protected internal static HOO A;
	}
	internal sealed class HOP
	{
		protected internal static HOP A;
	}
	internal sealed class HOR
	{
		protected internal static HOR A;
	}
	internal sealed class HOS
	{
		protected internal static HOS A;
	}
	internal sealed class HOT
	{
		protected internal static HOT A;
	}
	internal sealed class HOU
	{
		protected internal static HOU A;
	}
	internal sealed class HOV
	{
		protected internal static HOV A;
	}
	internal sealed class HOW
	{
		protected internal static HOW A;
	}
	internal sealed class HOX
	{
		protected internal static HOX A;
	}
	internal sealed class HOY
	{
		protected internal static HOY A;
	}
	internal sealed class HOZ
	{
		internal static HOZ A;
	}
	internal sealed class HPAB
	{
		protected internal static HPAB A;
	}
	internal sealed class HPBB
	{
		protected internal static HPBB A;
	}
	internal sealed class HPCB
	{
		protected internal static HPCB A;
	}
	internal sealed class HPD
	{
		internal static HPD A;
	}
	internal sealed class HPDB
	{
		protected internal static HPDB A;
	}
	internal sealed class HPE
	{
		protected internal static HPE A;
	}
	internal sealed class HPEB
	{
		protected internal static HPEB A;
	}
	internal sealed class HPF
	{
		protected internal static HPF A;
	}
	internal sealed class HPFB
	{
		protected internal static HPFB A;
	}
	internal sealed class HPG
	{
		protected internal static HPG A;
	}
	internal sealed class HPGB
	{
		protected internal static HPGB A;
	}
	internal sealed class HPH
	{
		protected internal static HPH A;
	}
	internal sealed class HPI
	{
		protected internal static HPI A;
	}
	internal sealed class HPJ
	{
		protected internal static HPJ A;
	}
	internal sealed class HPK
	{
		protected internal static HPK A;
	}
	internal sealed class HPL
	{
		protected internal static HPL A;
	}
	internal sealed class HPM
	{
		protected internal static HPM A;
	}
	internal sealed class HPN
	{
		internal static HPN A;
	}
	internal sealed class HPO
	{
		protected internal static HPO A;
	}
	internal sealed class HPP
	{
		protected internal static HPP A;
	}
	internal sealed class HPQ
	{
		protected internal static HPQ A;
	}
	internal sealed class HPR
	{
		protected internal static HPR A;
	}
	internal sealed class HPS
	{
		protected internal static HPS A;
	}
	internal sealed class HPT
	{
		protected internal static HPT A;
	}
	internal sealed class HPU
	{
		protected internal static HPU A;
	}
	internal sealed class HPV
	{
		protected internal static HPV A;
	}
	internal sealed class HPW
	{
		protected internal static HPW A;
	}
	internal sealed class HPX
	{
		protected internal static HPX A;
	}
	internal sealed class HPY
	{
		protected internal static HPY A;
	}
	internal sealed class HPZ
	{
		protected internal static HPZ A;
	}
	internal sealed class HQAB
	{
		protected internal static HQAB A;
	}
	internal sealed class HQBB
	{
		protected internal static HQBB A;
	}
	internal sealed class HQCB
	{
		protected internal static HQCB A;
	}
	internal sealed class HQD
	{
		internal static HQD A;
	}
	internal sealed class HQDB
	{
		protected internal static HQDB A;
	}
	internal sealed class HQE
	{
		protected internal static HQE A;
	}
	internal sealed class HQEB
	{
		protected internal static HQEB A;
	}
	internal sealed class HQF
	{
		protected internal static HQF A;
	}
	internal sealed class HQFB
	{
		protected internal static HQFB A;
	}
	internal sealed class HQG
	{
		protected internal static HQG A;
	}
	internal sealed class HQGB
	{
		protected internal static HQGB A;
	}
	internal sealed class HQH
	{
		protected internal static HQH A;
	}
	internal sealed class HQI
	{
		protected internal static HQI A;
	}
	internal sealed class HQJ
	{
		protected internal static HQJ A;
	}
	internal sealed class HQK
	{
		protected internal static HQK A;
	}
	internal sealed class HQL
	{
		protected internal static HQL A;
	}
	internal sealed class HQN
	{
		internal static HQN A;
	}
	internal sealed class HQO
	{
		protected internal static HQO A;
	}
	internal sealed class HQP
	{
		protected internal static HQP A;
	}
	internal sealed class HQQ
	{
		protected internal static HQQ A;
	}
	internal sealed class HQR
	{
		protected internal static HQR A;
	}
	internal sealed class HQS
	{
		protected internal static HQS A;
	}
	internal sealed class HQT
	{
		protected internal static HQT A;
	}
	internal sealed class HQU
	{
		protected internal static HQU A;
	}
	internal sealed class HQV
	{
		protected internal static HQV A;
	}
	internal sealed class HQW
	{
		protected internal static HQW A;
	}
	internal sealed class HQY
	{
		protected internal static HQY A;
	}
	internal sealed class HQZ
	{
		protected internal static HQZ A;
	}
	internal sealed class HRAB
	{
		protected internal static HRAB A;
	}
	internal sealed class HRBB
	{
		protected internal static HRBB A;
	}
	internal sealed class HRCB
	{
		protected internal static HRCB A;
	}
	internal sealed class HRD
	{
		internal static HRD A;
	}
	internal sealed class HRDB
	{
		protected internal static HRDB A;
	}
	internal sealed class HRE
	{
		protected internal static HRE A;
	}
	internal sealed class HREB
	{
		protected internal static HREB A;
	}
	internal sealed class HRF
	{
		protected internal static HRF A;
	}
	internal sealed class HRFB
	{
		protected internal static HRFB A;
	}
	internal sealed class HRG
	{
		protected internal static HRG A;
	}
	internal sealed class HRGB
	{
		protected internal static HRGB A;
	}
	internal sealed class HRH
	{
		protected internal static HRH A;
	}
	internal sealed class HRI
	{
		protected internal static HRI A;
	}
	internal sealed class HRJ
	{
		protected internal static HRJ A;
	}
	internal sealed class HRK
	{
		protected internal static HRK A;
	}
	internal sealed class HRL
	{
		protected internal static HRL A;
	}
	internal sealed class HRN
	{
		internal static HRN A;
	}
	internal sealed class HRO
	{
		protected internal static HRO A;
	}
	internal sealed class HRP
	{
		protected internal static HRP A;
	}
	internal sealed class HRQ
	{
		protected internal static HRQ A;
	}
	internal sealed class HRS
	{
		protected internal static HRS A;
	}
	internal sealed class HRU
	{
		protected internal static HRU A;
	}
	internal sealed class HRV
	{
		protected internal static HRV A;
	}
	internal sealed class HRW
	{
		protected internal static HRW A;
	}
	internal sealed class HRX
	{
		protected internal static HRX A;
	}
	internal sealed class HRY
	{
		protected internal static HRY A;
	}
	internal sealed class HRZ
	{
		protected internal static HRZ A;
	}
	internal sealed class HSAB
	{
		protected internal static HSAB A;
	}
	internal sealed class HSBB
	{
		protected internal static HSBB A;
	}
	internal sealed class HSCB
	{
		protected internal static HSCB A;
	}
	internal sealed class HSD
	{
		internal static HSD A;
	}
	internal sealed class HSDB
	{
		protected internal static HSDB A;
	}
	internal sealed class HSE
	{
		protected internal static HSE A;
	}
	internal sealed class HSEB
	{
		protected internal static HSEB A;
	}
	internal sealed class HSF
	{
		protected internal static HSF A;
	}
	internal sealed class HSFB
	{
		protected internal static HSFB A;
	}
	internal sealed class HSG
	{
		protected internal static HSG A;
	}
	internal sealed class HSGB
	{
		protected internal static HSGB A;
	}
	internal sealed class HSH
	{
		protected internal static HSH A;
	}
	internal sealed class HSI
	{
		protected internal static HSI A;
	}
	internal sealed class HSJ
	{
		protected internal static HSJ A;
	}
	internal sealed class HSK
	{
		protected internal static HSK A;
	}
	internal sealed class HSL
	{
		protected internal static HSL A;
	}
	internal sealed class HSM
	{
		protected internal static HSM A;
	}
	internal sealed class HSN
	{
		internal static HSN A;
	}
	internal sealed class HSO
	{
		protected internal static HSO A;
	}
	internal sealed class HSP
	{
		protected internal static HSP A;
	}
	internal sealed class HSQ
	{
		protected internal static HSQ A;
	}
	internal sealed class HSS
	{
		protected internal static HSS A;
	}
	internal sealed class HST
	{
		protected internal static HST A;
	}
	internal sealed class HSU
	{
		protected internal static HSU A;
	}
	internal sealed class HSV
	{
		protected internal static HSV A;
	}
	internal sealed class HSW
	{
		protected internal static HSW A;
	}
	internal sealed class HSX
	{
		protected internal static HSX A;
	}
	internal sealed class HSY
	{
		protected internal static HSY A;
	}
	internal sealed class HSZ
	{
		protected internal static HSZ A;
	}
	internal sealed class HTAB
	{
		protected internal static HTAB A;
	}
	internal sealed class HTBB
	{
		protected internal static HTBB A;
	}
	internal sealed class HTCB
	{
		protected internal static HTCB A;
	}
	internal sealed class HTD
	{
		internal static HTD A;
	}
	internal sealed class HTDB
	{
		protected internal static HTDB A;
	}
	internal sealed class HTE
	{
		protected internal static HTE A;
	}
	internal sealed class HTEB
	{
		protected internal static HTEB A;
	}
	internal sealed class HTF
	{
		protected internal static HTF A;
	}
	internal sealed class HTFB
	{
		protected internal static HTFB A;
	}
	internal sealed class HTG
	{
		protected internal static HTG A;
	}
	internal sealed class HTGB
	{
		protected internal static HTGB A;
	}
	internal sealed class HTH
	{
		protected internal static HTH A;
	}
	internal sealed class HTI
	{
		protected internal static HTI A;
	}
	internal sealed class HTJ
	{
		protected internal static HTJ A;
	}
	internal sealed class HTK
	{
		protected internal static HTK A;
	}
	internal sealed class HTL
	{
		protected internal static HTL A;
	}
	internal sealed class HTM
	{
		protected internal static HTM A;
	}
	internal sealed class HTN
	{
		internal static HTN A;
	}
	internal sealed class HTO
	{
		protected internal static HTO A;
	}
	internal sealed class HTP
	{
		protected internal static HTP A;
	}
	internal sealed class HTR
	{
		protected internal static HTR A;
	}
	internal sealed class HTS
	{
		protected internal static HTS A;
	}
	internal sealed class HTT
	{
		protected internal static HTT A;
	}
	internal sealed class HTU
	{
		protected internal static HTU A;
	}
	internal sealed class HTV
	{
		protected internal static HTV A;
	}
	internal sealed class HTW
	{
		protected internal static HTW A;
	}
	internal sealed class HTX
	{
		protected internal static HTX A;
	}
	internal sealed class HTY
	{
		protected internal static HTY A;
	}
	internal sealed class HTZ
	{
		protected internal static HTZ A;
	}
	internal sealed class HUAB
	{
		protected internal static HUAB A;
	}
	internal sealed class HUBB
	{
		protected internal static HUBB A;
	}
	internal sealed class HUCB
	{
		protected internal static HUCB A;
	}
	internal sealed class HUD
	{
		internal static HUD A;
	}
	internal sealed class HUDB
	{
		protected internal static HUDB A;
	}
	internal sealed class HUE
	{
		protected internal static HUE A;
	}
	internal sealed class HUEB
	{
		protected internal static HUEB A;
	}
	internal sealed class HUF
	{
		protected internal static HUF A;
	}
	internal sealed class HUFB
	{
		internal static HUFB A;
	}
	internal sealed class HUG
	{
		protected internal static HUG A;
	}
	internal sealed class HUGB
	{
		protected internal static HUGB A;
	}
	internal sealed class HUH
	{
		protected internal static HUH A;
	}
	internal sealed class HUI
	{
		protected internal static HUI A;
	}
	internal sealed class HUJ
	{
		protected internal static HUJ A;
	}
	internal sealed class HUK
	{
		protected internal static HUK A;
	}
	internal sealed class HUL
	{
		protected internal static HUL A;
	}
	internal sealed class HUM
	{
		protected internal static HUM A;
	}
	internal sealed class HUN
	{
		internal static HUN A;
	}
	internal sealed class HUO
	{
		protected internal static HUO A;
	}
	internal sealed class HUP
	{
		protected internal static HUP A;
	}
	internal sealed class HUQ
	{
		protected internal static HUQ A;
	}
	internal sealed class HUR
	{
		protected internal static HUR A;
	}
	internal sealed class HUS
	{
		protected internal static HUS A;
	}
	internal sealed class HUT
	{
		protected internal static HUT A;
	}
	internal sealed class HUU
	{
		protected internal static HUU A;
	}
	internal sealed class HUV
	{
		protected internal static HUV A;
	}
	internal sealed class HUW
	{
		protected internal static HUW A;
	}
	internal sealed class HUX
	{
		protected internal static HUX A;
	}
	internal sealed class HUY
	{
		protected internal static HUY A;
	}
	internal sealed class HUZ
	{
		protected internal static HUZ A;
	}
	internal sealed class HVAB
	{
		protected internal static HVAB A;
	}
	internal sealed class HVBB
	{
		protected internal static HVBB A;
	}
	internal sealed class HVCB
	{
		protected internal static HVCB A;
	}
	internal sealed class HVD
	{
		protected internal static HVD A;
	}
	internal sealed class HVDB
	{
		protected internal static HVDB A;
	}
	/// <summary>
	/// A worked trace of the pattern, using the last class. Before any assignment, HVE.A == null is
	/// true. After HVE.A = new HVE(), the slot holds that object, and every reader in the assembly
	/// sees it. A second HVE.A = new HVE() replaces it. The first instance then compares unequal to
	/// the new one and becomes collectable if nothing else refers to it.
	/// </summary>
	internal sealed class HVE
	{
		protected internal static HVE A;
	}
}
