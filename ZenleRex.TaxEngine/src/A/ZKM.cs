/*
 * Works out one return's amounts and warning messages from the rows selected by C across several
 * data tables, building on the base RGM calculation. The constructor loads fixed figures, and the
 * static fields give the base class further amounts through property overrides. LKZ sends each key
 * to either SAZ or OAZ. OAZ fills the P428 row bracket by bracket, then runs ComputeMB428A and the
 * ApplyReductions chain (the ComputeT1256 helpers and ComputeT1241) twice. SAZ fills the P479 and
 * MB479A rows, and QVZ, GVZ and CR gather messages that read the same rows.
 */
using System;
using System.Collections.Specialized;
using SeriousBit.Licensing;

using ZenleRex.TaxEngine;
using static ZenleRex.TaxEngine.TaxDataRep;

namespace A {
  /// <summary>
  /// Each instance is tied to one row index (C), which every row lookup below uses, so one instance
  /// serves one return.
  /// </summary>
  public class ZKM : RGM {
    /// <summary>
    /// Guards the write-back in SAZ: it is cleared before the two NWZ.BU calls and set again after
    /// them, so a nested SAZ run started by those writes skips the block.
    /// </summary>
    private bool canSync=true;

    /// <summary>
    /// SS.V reads the static ageAmount; static initializers run before any instance constructor, so
    /// the value is already set here.
    /// </summary>
    public ZKM(GLM owner,int index) : base(owner,index) {
      CS.V=2325;
      CS.Z=1000;
      CS.K=0;
      CS.A=.75;
      CS.M=0;
      CS.U=400;
      CS.Q=.5;
      CS.L=300;
      CS.N=750;
      CS.B=.3333;
      CS.W=475;
      QZ.L=.15;
      ES=3605;
      RS=3605;
      QZ.OZ=6180;
      QZ.PZ=3605;
      QZ.CZ=2112;
      QZ.VK=9785;
      // UH, FH, XH and GH get the same four figures as QZ.OZ, QZ.PZ, QZ.CZ and QZ.VK just above.
      UH=6180;
      FH=3605;
      XH=2112;
      GH=9785;
      QZ.HK=1728;
      QZ.EK=1E8;
      SS.V=ageAmount;
      SS.Z=1000;
      HS.V=120;
      HS.Z=400;
      HS.K=5000;
      // JZ.YU is cleared on construction; the WZZ setter later writes the same field.
      JZ.YU=0;
      ZH=528;
      KH=264;
      AH=264;
      MH=132;
    } // public ZKM

    /// <summary>
    /// These statics are shared by all instances, and the shown code only reads them, mostly
    /// through property overrides and the OAZ and QVZ limits.
    /// </summary>
    private static double basicPersonalAmount=10145;
    private static double spouseAmount=9134;
    private static double creditLimit=1800;
    private static double ageAmount=3728;
    private static double ageAmountThreshold=27749;
    private static double dependantAmount=9134;
    private static double secondaryAmount=8720;
    private static double secondaryThreshold=15917;
    private static double schoolCreditLimit65=63500;
    private static double schoolCreditLimit55=23750;

    /// <summary>
    /// Resets the JZ and LZ fields and the PS2 row to blank strings and zeros, then calls ZDZ; when
    /// no PS2 row exists it returns early, and ZDZ is not called.
    /// </summary>
    public override void BKZ() {
      JZ.YA="";
      JZ.GA="";
      JZ.QA="";
      JZ.NA="";
      JZ.TF=0;
      JZ.OF=0;
      JZ.CF=0;
      JZ.JX=0;
      JZ.OX=0;
      LZ.R=YNM.K(464978);
      LZ.VZ=YNM.K(464978);
      LZ.KZ=YNM.K(464978);
      LZ.AZ=YNM.K(464978);
      LZ.MZ=YNM.K(464978);
      LZ.PZ=0;
      LZ.HZ=0;
      LZ.ZK=0;
      LZ.XK=0;
      LZ.QK=0;
      LZ.NK=0;
      LZ.FA=0;
      LZ.WA=0;
      LZ.RA=0;
      LZ.AM=0;
      LZ.UM=0;
      LZ.GM=0;
      LZ.LM=0;
      LZ.OA=1;
      LZ.PA="";
      LZ.C="";
      LZ.S="";
      LZ.E="";
      LZ.GM=0;
			// Writing WKZ clears JZ.YM through the property setter below.
			this.WKZ=0;
      BJA row=P.DM.PS2.Rows[C] as BJA;
      if (row==null) return;
			// A chained assignment sets K, A, M, U, L and B to 0; the next chain does the same for
			// Q, W and D.
			row.K=
			row.A=
			row.M=
			row.U=
			row.L=
			row.B=0;
			row.Q=
			row.W=
			row.D=0;
      ZDZ();
    } // public override void BKZ

    protected override double NZZ() {
      return MXK();
    } // protected override double NZZ

    protected override double HAZ {
      get {
        return ageAmount;
      }
    } // protected override double HAZ

    protected override double EAZ {
      get {
        return ageAmountThreshold;
      }
    } // protected override double EAZ
    protected override double RAZ {
      get {
        return dependantAmount;
      }
    } // protected override double RAZ

    protected override double VMZ {
      get {
        return JZ.AA;
      }
    } // protected override double VMZ

    protected override double ZMZ {
      get {
        return secondaryAmount;
      }
    } // protected override double ZMZ

    protected override double KMZ {
      get {
        return secondaryThreshold;
      }
    } // protected override double KMZ

    /// <summary>
    /// Adds a bracket figure to the base result, chosen by comparing JZ.K with JZ.T and JZ.VZ; a
    /// JZ.K equal to JZ.T takes the first branch because the test is &lt;=, and the three figures
    /// are the OAZ bracket factors .108, .1275 and .174 scaled by 100.
    /// </summary>
    protected override double QZZ(double amount) {
      double baseValue=base.QZZ(amount);
      double rate=0;
      if (JZ.K<=JZ.T) rate=10.8;
      else if (JZ.K<=JZ.VZ) rate=12.75;
      else rate=17.4;
      return rate+baseValue;
    } // protected override double QZZ

    /// <summary>
    /// Stored in JZ.YM, so BKZ clearing WKZ clears that field.
    /// </summary>
    public override double WKZ {
      get {
        return JZ.YM;
      }
      set {
        JZ.YM=value;
      }
    } // public override double WKZ

    public override string TVZ {
      get {
        return YNM.K(798);
      }
    } // public override string TVZ

    protected override string DVZ {
      get {
        return YNM.K(464983);
      }
    } // protected override string DVZ

    protected override double QAZ {
      get {
        return JZ.AG;
      }
    } // protected override double QAZ

    /// <summary>
    /// Adds this class's warnings to base.QVZ. Because || short-circuits, row428.P is read only
    /// when LZ.PZ is nonzero.
    /// </summary>
    protected override YZM QVZ {
      get {
        SLA row428=P.DM.MB428A.Rows[C] as SLA;
				HLA row479=P.DM.MB479A.Rows[C] as HLA;
        YZM messages=base.QVZ;
        if (EGZ(JZ.JM)) {
          if (LZ.PZ==0||row428.P==0) {
						messages.Add(BZM.L(NZM.MB479DisabledCredit));
					}
        }
        // spouseAge stays 0 without QLZ, and 0 fails every spouse test below (18–24, >=55, >=65).
        int spouseAge=0;
        int age=WGZ();
        if (QLZ) spouseAge=DGZ();
        if ((age>=18&&age<25)||(spouseAge>=18&&spouseAge<25))
          messages.Add(BZM.L(NZM.MB48FitnessCredit2));
        if(EGZ(JZ.HA)) if(QLZ) if(!P.AA)
          messages.Add(BZM.L(NZM.ArtsClaimed));
        if(EGZ(JZ.OA)) if(QLZ) if(!P.AA)
          messages.Add(BZM.N(NZM.FitnessClaimed,YNM.K(32901)));
        // spouseClaimed is computed only when P.AA is set, and BZ.DC() returning true leaves it
        // false without calling WLZ.
        bool claimed=WLZ(JZ,YNM.K(465010));
        bool spouseClaimed=false;
        if (P.AA) spouseClaimed=!BZ.DC()&&WLZ(BZ.YF);
        // Someone aged 70 passes both the 65 and the 55 test, so both school-credit messages can
        // be added; with LZ.T at 30000 only the first fires, since 30000 < 63500 but not < 23750.
        if(age>=65||spouseAge>=65) if(!claimed) if(!spouseClaimed) {
          if (LZ.T<schoolCreditLimit65) messages.Add(BZM.L(NZM.MBSchoolCreditLess65));
        }
        if(age>=55||spouseAge>=55) if(!claimed) if(!spouseClaimed) {
          if (LZ.T<schoolCreditLimit55) messages.Add(BZM.L(NZM.MBSchoolCreditLess55));
        }
        if(claimed&&age>=65) if(ZQZ(row479.VZ)) if(LZ.T<schoolCreditLimit65) messages.Add(BZM.L(NZM.MBF6106Zero));
        return messages;
      }
    } // protected override YZM QVZ

    /// <summary>
    /// Shared by CR and GVZ; it only appends to the collection passed in. The nested ifs act as
    /// &amp;&amp; chains.
    /// </summary>
    private void AddSanityMessages(StringCollection messages) {
      HLA row479=P.DM.MB479A.Rows[C] as HLA;
      if(EGZ(LZ.LM))
        if(ZQZ(UZ.UZ+UZ.YZ+UZ.EZ))
          messages.Add(BZM.L(NZM.MBL6148_SANITY));
      if (P.AA) if (WLZ(LZ,YNM.K(9806))) {
        // This PS2 row is read from NWZ.DM, not from P.DM as in GVZ.
        BJA ps2=NWZ.DM.PS2.Rows[C] as BJA;
        if (EGZ(ps2.K)||EGZ(ps2.M)) if (EGZ(ps2.D)) messages.Add(BZM.L(NZM.MB779S2Error));
      }
      if (P.AA) if (WLZ(LZ,YNM.K(9320))) if (EGZ(BZ.KA)) messages.Add(BZM.L(NZM.MB479ClmF5812));
      if(EGZ(LZ.QK)) if(ZQZ(LZ.NK)) if(LZ.EG()||!WLZ(LZ.UZ))
        messages.Add(BZM.W(NZM.MB_AMOUNT1_REQUIRE_AMOUNT2,YNM.K(9137),YNM.K(9148),YNM.K(32925)));
      if(EGZ(row479.D)) if(!LZ.SG()) if(WLZ(LZ.MZ)) if(LZ.VQ()||!WLZ(LZ.FZ))
        messages.Add(BZM.L(NZM.F61260_MessContainement));
      // Fires when exactly one of LZ.KX and LZ.HF is set. The two labels passed are swapped
      // between this block and the next, and PQM.WZ chooses between two label pairs.
      if(EGZ(LZ.KX)) if(ZQZ(LZ.HF)) {
        if(PQM.WZ!=XQM.Z)
          messages.Add(BZM.B(NZM.MB479_RENT_MONTHS,YNM.K(465023),YNM.K(465062)));
        else
          messages.Add(BZM.B(NZM.MB479_RENT_MONTHS,YNM.K(465095),YNM.K(465138)));
      }
      if(EGZ(LZ.HF)) if(ZQZ(LZ.KX)) {
        if(PQM.WZ!=XQM.Z)
          messages.Add(BZM.B(NZM.MB479_RENT_MONTHS,YNM.K(465062),YNM.K(465023)));
        else
          messages.Add(BZM.B(NZM.MB479_RENT_MONTHS,YNM.K(465138),YNM.K(465095)));
      }
    } // private void AddSanityMessages

    /// <summary>
    /// Returns the sanity messages only for the one matching key; any other key gets an empty
    /// collection.
    /// </summary>
    protected override YZM CR(string key) {
      YZM messages=new YZM();
      if (key==YNM.K(464875)) AddSanityMessages(messages);
      return messages;
    } // protected override YZM CR

    /// <summary>
    /// The message order is base, sanity, WFK, then the P.AA limit checks. YFK and OFK are called
    /// just before JH and WH are read, so keep that order.
    /// </summary>
    protected override YZM GVZ {
      get {
        YZM messages=base.GVZ;
        AddSanityMessages(messages);
        WFK(messages);
        if (P.AA) {
          YFK();
          BH=17;
          // Adds 500 for each of taxpayer and spouse under 25; with JH at 1000, a taxpayer of 22
          // and a spouse of 30 give a limit of 1500. Unlike QVZ, DGZ is called here regardless of
          // QLZ.
          double limit=JH; if (WGZ()<25) limit+=500; if (DGZ()<25) limit+=500;
          if (P.AF(P.FA,YNM.K(20262),YNM.K(465167))+JZ.OA>limit)
            messages.Add(BZM.N(NZM.LNK_L365,YNM.K(32901)));
          OFK();
          if (P.AF(P.FA,YNM.K(20262),YNM.K(465178))+JZ.HA>WH)
            messages.Add(BZM.N(NZM.LNK_L370,YNM.K(32901)));
        }
        if (P.AA) if (WLZ(WZ,YNM.K(9806))) {
          BJA ps2=P.DM.PS2.Rows[C] as BJA;
          if (EGZ(ps2.K)||EGZ(ps2.M)) messages.Add(BZM.L(NZM.MB779S2Error2));
        }
        return messages;
      } // get
    } // protected override YZM GVZ

    protected override double PAZ {
      get {
        return ANM.A;
      }
    } // protected override double PAZ

    protected override bool LVZ {
      get {
        return WLZ(LZ,YNM.K(9320));
      }
    } // protected override bool LVZ

    public override void QKZ(bool selected) {
      if (selected) LZ.R=YNM.K(1102);
      else LZ.R=YNM.K(3688);
    } // public override void QKZ

    /// <summary>
    /// .174 and .108 (BZZ) match the top and first bracket factors used in OAZ.
    /// </summary>
    protected override double T1206LineCol2 {
      get { return .174; }
    } // protected override double T1206LineCol2

    protected override double BZZ {
      get {
        return .108;
      }
    } // protected override double BZZ

    protected override double WZZ {
      set {
        JZ.YU=value;
      }
    } // protected override double WZZ

    /// <summary>
    /// DZZ and TZZ equal the two figures OAZ passes to TFK.
    /// </summary>
    protected override double DZZ {
      get {
        return .08;
      }
    } // protected override double DZZ

    protected override double TZZ {
      get {
        return .007835;
      }
    } // protected override double TZZ

    protected override double IZZ {
      get {
        return JZ.TX;
      }
    } // protected override double IZZ

    protected override double YZZ {
      get {
        return JZ.KG;
      }
    } // protected override double YZZ

    protected override double OZZ {
      get {
        return OZ.L;
      }
    } // protected override double OZZ

    protected override double PZZ {
      get {
        return PZ.P;
      }
    } // protected override double PZZ

    protected override double CZZ {
      get {
        return JZ.JM;
      }
    } // protected override double CZZ

    protected override double SZZ {
      get {
        return JZ.WM;
      }
    } // protected override double SZZ

    protected override double DR {
      get { return JZ.WM; }
    } // protected override double DR

    /// <summary>
    /// Gives 0 unless P.AA is set.
    /// </summary>
    protected override double IR {
      get { return P.AA ? BZ.WM : 0; }
    } // protected override double IR

    protected override double SKZ
    { get { return 50.4; } } // protected override double SKZ

    /// <summary>
    /// LAZ and NAZ give 0 when P.AA is set and the WZ flag is on; otherwise they read a column of
    /// the P428 row in NWZ.DM.
    /// </summary>
    protected override double LAZ()
    {
			if (P.AA) if (WLZ(WZ,YNM.K(9806))) return 0;
      return HQM.Z(NWZ.DM.P428,CWZ.P428.Line10Column);
    } // protected override double LAZ

    protected override double NAZ()
    {
			if (P.AA) if (WLZ(WZ,YNM.K(9806))) return 0;
      return HQM.Z(NWZ.DM.P428,CWZ.P428.Line19Column);
    } // protected override double NAZ

    protected override double JAZ()
    {
      double income=RZ.JZ;
      // 9.25925925925926 is 1/.108 to the shown precision. RZ.WZ is added in both branches.
      if (income>JZ.T) return FLZ(BZ.IU,9.25925925925926)+RZ.WZ;
      return income+RZ.WZ;
    } // protected override double JAZ

    protected override double BAZ() { return BZ.CK; } // protected override double BAZ

    protected override double WAZ() { return BZ.IU; } // protected override double WAZ

    protected override double DAZ() {
      return BZ.GG+NWZ.AF(NWZ.DM.RC269,NWZ.DM.RC269.L5120Column);
    } // protected override double DAZ

    protected override double TAZ() { return BZ.IM; } // protected override double TAZ

    /// <summary>
    /// When neither KG() nor MG() holds on the row, the claim argument is ignored: the row's own
    /// WLZ flag picks the values, row.P is set as well, and the method returns. Otherwise claim
    /// picks the values and row.P is left as it is.
    /// </summary>
    public override void JKZ(bool claim) {
      ENA row=P.DM.P479.Rows[C] as ENA;
      if (!row.KG()&&!row.MG()) {
				if (WLZ(row,YNM.K(9806))) {
					row.R=YNM.K(1102);
					row.VZ=YNM.K(1102);
					row.KZ=YNM.K(1102);
					row.AZ=YNM.K(1102);
					row.P=YNM.K(3688);
				} else {
					row.R=YNM.K(464978);
					row.VZ=YNM.K(464978);
					row.KZ=YNM.K(464978);
					row.AZ=YNM.K(464978);
					row.P=YNM.K(1102);
				}
				return;
			}
      if (claim) {
        row.R=YNM.K(1102);
        row.VZ=YNM.K(1102);
        row.KZ=YNM.K(1102);
        row.AZ=YNM.K(1102);
      } else {
        row.R=YNM.K(464978);
        row.VZ=YNM.K(464978);
        row.KZ=YNM.K(464978);
        row.AZ=YNM.K(464978);
      }
    } // public override void JKZ

    protected override double IAZ() {
      double total=0;
      // Sums the twelve P428 columns named by the prefix plus 9 through 20, for example
      // prefix+"9".
      for (int line=9;line<=20;line++)
        total+=CGZ(P.DM.P428,YNM.K(9863)+Convert.ToString(line));
      total+=JZ.IA;
      total+=JZ.OA;
      total+=CGZ(P.DM.RC269,P.DM.RC269.L5120Column);
      total+=E.NK;
      total+=E.JK;
      total+=E.WK;
      total+=JZ.HA;
      return total;
    } // protected override double IAZ

    protected override double YAZ {
      get {
        if (KZ.JZ>JZ.T)
          return FLZ(JZ.IU,9.25925925925926)+KZ.WZ;
        return KZ.JZ+KZ.WZ;
      }
    } // protected override double YAZ

    /// <summary>
    /// After the base step, the PS2 and UserSchedule2 rows are zeroed only when P.AA is set, the WZ
    /// flag is on, and both row.D and E.BA are zero.
    /// </summary>
    protected override void QMZ() {
      base.QMZ();
      if (P.AA) {
	        BJA row=P.DM.PS2.Rows[C] as BJA;
        if (WLZ(WZ,YNM.K(9806)))
          if (ZQZ(row.D))
            if (ZQZ(E.BA)) {
              UIA schedule=P.DM.UserSchedule2.Rows[C] as UIA;
              row.K=row.A=row.M=row.U=row.Q=row.L=row.B=row.W=row.D=0;
              schedule.K=schedule.S=schedule.A=schedule.M=schedule.U=schedule.L=schedule.B=0;
            }
      }
    } // protected override void QMZ

    /// <summary>
    /// Fills the MB428A row and stores its last result, row.VZ, in JZ.KM. OAZ calls this after JG
    /// and before it forms BG.
    /// </summary>
    private void ComputeMB428A() {
      SLA row=P.DM.MB428A.Rows[C] as SLA;
      BJA ps2=P.DM.PS2.Rows[C] as BJA;
      // XDZ is held as a float, and 2065d*prorateFactor promotes it to double.
      float prorateFactor=XDZ;
			row.A=2065d*prorateFactor;
      // Since && binds tighter than ||, this reads QLZ && ((!row.BZ() && WLZ(row.Q)) ||
      // EGZ(JZ.KA)).
      if ((QLZ)&&(!row.BZ()&&WLZ(row.Q)||EGZ(JZ.KA)))
			  row.U=2065d*prorateFactor;
			else row.U=0;
      if (VAZ) row.L=2065d*prorateFactor; else row.L=0;
      if (WGZ()>=65) row.N=2065d*prorateFactor; else row.N=0;
      if (ps2.K>0&&ps2.K>ps2.O) row.B=2065d*prorateFactor; else row.B=0;
      if (ps2.M>0&&ps2.P>ps2.U) row.W=2752d*prorateFactor; else row.W=0;
			// Without P.AA, CountDependants is not called and row.S keeps its earlier value.
			if (P.AA) CountDependants(row);
      bool aboveThreshold=S.GK>AZ.EZ;
      row.D=FLZ(row.P,2752)*prorateFactor;
      row.T=aboveThreshold ? FLZ(row.C,2752)*prorateFactor : 0;
      row.O=FLZ(row.S,2752)*prorateFactor;
      row.E=row.A+row.U+row.L+row.N+row.B+row.W+row.D+row.T+row.O;
      double income=S.GK;
      if (P.EK) income+=AZ.BZ;
      // Subtracting a negative UZ.QZ raises income; for example, -200 adds 200.
      if (UZ.QZ<0) income-=UZ.QZ;
      row.R=FLZ(income,.09);
      row.VZ=ULZ(row.E,row.R);
      JZ.KM=row.VZ;
    } // private void ComputeMB428A

    /// <summary>
    /// Fills the P428 row. The order matters: the bracket tax, the credit sums, MB428A, the totals
    /// and then two passes of ApplyReductions, each step reading fields written above it.
    /// </summary>
    protected override void OAZ() {
      LMZ();
      SNA row=P.DM.P428.Rows[C] as SNA;
      if (row==null) return;
      IFK();
      // Fixed bracket thresholds (T, VZ) and the base amounts added to each bracket's tax (C, MZ).
      row.T=34431;
      row.C=3718.55;
      row.VZ=74416;
      row.MZ=8816.64;
      bool prorated=P.EK;
      double factor=XDZ;
      row.CK=FLZ(basicPersonalAmount,factor);
      double amount=0;
      row.K=KZ.JZ;
      row.HK=QZ.B;
      row.AA=QZ.O;
			// When the row flag is off, FA is reset to QZ.KZ unless AQZ reports them equal. When
			// it is on, a user value is only lowered to QZ.KZ, and only when P.WM is off. LM below
			// follows the same rule.
			if (!WLZ(row,YNM.K(464710))) {
				if (!AQZ(row.FA,QZ.KZ))
          row.FA=QZ.KZ;
			} else if(row.FA>QZ.KZ) if(!P.WM)
        row.FA=QZ.KZ;
			if (!WLZ(row,YNM.K(464729))) {
				if (!AQZ(row.LM,QZ.IZ))
          row.LM=QZ.IZ;
			} else if(row.LM>QZ.IZ) if(!P.WM)
        row.LM=QZ.IZ;
      if (WGZ()<18) row.JM=QZ.EZ;
      else if (E.VA>0) row.JM=QZ.OZ;
      else row.JM=0;
      row.JM=FLZ(row.JM,FDZ);
      if (row.SW()||!WLZ(row.NA)) row.WM=QH;
      row.EM=QZ.CK;
      row.FM=E.UK;
      row.XM=E.XK;
      row.GM=E.QK;
      row.QM=E.RK;
      // QM is capped at SS.Z, set to 1000 in the constructor.
      if (row.QM>SS.Z) row.QM=SS.Z;
      row.TM=E.FA;
      row.IM=PZ.AZ;
      row.PM=FLZ((OZ.P),P.EK?factor:1);
			row.UU=CGZ(CWZ.UserSchedule9,CWZ.UserSchedule9.Line16Column);
			row.XU=CGZ(CWZ.UserSchedule9,CWZ.UserSchedule9.Line17Column);
      // The income in row.K selects one bracket. For 30000 (<=34431) the first branch runs. For
      // 50000 the middle one runs, with O = 50000-34431 = 15569. For 100000 the last runs, with KZ
      // = 25584. Only the chosen branch's fields are written, and the others keep earlier values.
      if (row.K<=row.T) {
        row.M=row.K;
        row.Q=row.M-row.U;
        row.L=FLZ(row.Q,.108);
        row.B=row.L+row.N;
        row.IU=row.B;
      } else if (row.K<=row.VZ) {
        row.D=row.K;
        row.O=row.D-row.T;
        row.P=FLZ(row.O,.1275);
        row.S=row.P+row.C;
        row.IU=row.S;
      } else {
        row.R=row.K;
        row.KZ=row.R-row.VZ;
        row.AZ=FLZ(row.KZ,.174);
        row.UZ=row.AZ+row.MZ;
        row.IU=row.UZ;
      }
      // Proration is applied to EK when not prorated, and to KA at 555 when prorated.
      if (!prorated) row.EK=FLZ(spouseAmount,factor);
      else row.EK=spouseAmount;
      if (QLZ) {
				row.RK=E.CZ;
	      row.KA=row.VA=ULZ(row.EK,row.RK);
	      if (prorated) row.KA=FLZ(row.VA,factor);
	      if (!ZX) row.KA=0;
			} else row.RK=row.VA=row.KA=0;
      // After this line, at least one of KA and AA is zero: KA is dropped only when AA exceeds it
      // and E.HZ > E.PZ, and otherwise AA is dropped.
      if (row.AA>row.KA&&E.HZ>E.PZ) row.KA=0;
      else row.AA=0;
      amount=S.GK;
      if (UZ.QZ<0) amount-=UZ.QZ;
			row.VU=amount;
      row.KU=FLZ(amount,.03);
      // SM is the smaller of KU and QZ.HK (1728 from the constructor).
      row.SM=row.KU<QZ.HK ? row.KU : QZ.HK;
      row.CM=E.IA;
      row.HM=ULZ(row.CM,row.SM);
      row.RM=row.HM+row.EM;
      if (!WLZ(row,YNM.K(464748))||!QLZ) {
        // P.MU is forced on only during the BFK calls, and its earlier value is put back
        // afterwards.
        bool saved=P.MU;
        P.MU=true;
				BFK(row,CAZ());
        if (P.AA) if (!MIZ) BFK(row,0);
        P.MU=saved;
      }
      if (row.DD()||!WLZ(row.PA)) {
        // ?: binds looser than &&, so the income test applies only when both QLZ and P.AA hold; in
        // every other case, allowed is true.
        bool allowed=QLZ&&P.AA?S.GK>AZ.EZ:true;
        double childAmount=ChildActivityAmount();
        bool saved=P.MU;
        P.MU=true;
        if (allowed) { if (!AQZ(row.OA,childAmount)) row.OA=childAmount; }
        else if (!AQZ(row.OA,0)) row.OA=0;
        P.MU=saved;
      } else if (row.OA>500)
        if (SX.Equals(YNM.K(465167))) {
          P.BX(LZM.V,NZM.FitnessArtMaxClaimed,YNM.K(465189),YNM.K(465196));
          SX=YNM.K(464978);
        } // if (SX.Equals(

      PFK();
      amount=row.CK;
      amount+=row.HK;
      amount+=row.KA;
      amount+=row.AA;
      amount+=row.FA;
      row.XG=amount;
      amount=row.FM;
      amount+=row.XM;
      amount+=row.GM;
      amount+=E.NK;
      amount+=E.JK;
      amount+=E.WK;
      amount+=row.OA;
      amount+=row.HA;
      amount+=row.IA;
      row.GG=amount;
      row.QG=row.XG+row.GG;
      row.NG=row.QG+row.QM+row.LM;
      row.JG=row.NG+row.JM+row.WM;
      ComputeMB428A();
      row.BG=row.JG+row.TM+row.IM+row.AM+row.PM+row.KM;
      row.ZU=row.BG+row.RM+CGZ(P.DM.RC269,P.DM.RC269.L5120Column);
      row.MU=FLZ(row.ZU,.108);
      row.FU=FLZ(row.UU,.108);
      row.GU=FLZ(row.XU,.174);
      row.BU=row.FU+row.GU;
      row.DU=row.CU=row.MU+row.BU;
      row.OU=row.IU+row.YU;
      row.EU=R.Q;
      row.VF=R.L;
      // Uses the same two figures that DZZ and TZZ return.
      row.HU=TFK(.08,.007835,false);
      row.ZF=FLZ(row.VF,.5);
      row.AF=row.CU+row.HU+row.ZF;
      row.MF=ULZ(row.OU,row.AF);
      // The T691 L95 flag decides both FF and whether YIZ gets 0 or the first-pass KG.
      bool kv=EGZ(HQM.Z(P.DM.T691,P.DM.T691.L95Column));
      if (kv)
        row.FF=ULZ(HQM.Z(P.DM.T691,P.DM.T691.L108Column),HQM.Z(P.DM.T691,P.DM.T691.L111Column));
      else row.FF=0;
      row.UF=FLZ(row.FF,.5);
      row.GF=row.MF+row.UF;
      row.QX=QZ.VA;
      row.NX=ULZ(row.GF,row.QX);
      // A user-entered JX above creditLimit (1800) is lowered to it.
      if (row.JX>creditLimit) row.JX=creditLimit;
      row.DX=ULZ(row.NX,row.JX);
      // The reduction chain runs twice. The first pass uses TX of 0, and the second uses the T2209
      // value read after YIZ.
      row.TX=0;
      ApplyReductions(row);
      if (kv) YIZ(0); else YIZ(row.KG);
      row.TX=HQM.Z(P.DM.T2209,P.DM.T2209.LP5Column);
      ApplyReductions(row);
      if (WGZ()<=17) EBZ();
      FillDependants();
      NDZ();
    } // protected override void OAZ

    /// <summary>
    /// Each step takes ULZ of the previous result and one deduction: DX to IX to PX to SX to EX to
    /// KG. Each helper runs just before its deduction is read; for example, ComputeT1256 reads
    /// JZ.IX and writes JZ.OX, named like the row.IX set before it and the row.OX read after it.
    /// </summary>
    private void ApplyReductions(SNA row) {
      row.IX=ULZ(row.DX,row.TX);
      ComputeT1256();
      if (row.OX>27000) row.OX=27000;
      row.PX=ULZ(row.IX,row.OX);
      ComputeT1256Part1();
      if (row.CX>67500) row.CX=67500;
      row.SX=ULZ(row.PX,row.CX);
      ComputeT1256Part2();
      row.EX=ULZ(row.SX,row.HX);
      ComputeT1241();
      row.KG=ULZ(row.EX,row.RX);
      EBZ();
    } // private void ApplyReductions

    /// <summary>
    /// Copies up to four qualifying dependants into numbered slots of the MBDep row, then blanks
    /// the unused slots.
    /// </summary>
    private void FillDependants() {
      ELA dependants=P.DM.MBDep.Rows[C] as ELA;
      if (dependants==null) return;
			int slot=1;
			foreach (LQA dependant in P.DM.Dependant.Rows)
        if (!dependant.JK()) if (dependant.M.Length==8) {
          int birthYear=Convert.ToInt32(dependant.M.Substring(0,4));
          // 2022-birthYear <= 18 admits 2004 but not 2003. slot advances only when a slot is
          // filled, so dependants after the fourth are skipped.
          if (2022-birthYear<=18&&slot<=4) if (dependant.EK()||dependant.B.Length==0) {
            string index=Convert.ToString(slot++);
            dependants[YNM.K(11976)+index]=dependant.A;
            dependants[YNM.K(465201)+index]=dependant.M.Substring(0,4);
            dependants[YNM.K(465206)+index]=dependant.M.Substring(4,2);
            dependants[YNM.K(465211)+index]=dependant.M.Substring(6,2);
            dependants[YNM.K(465216)+index]=dependant.YK()?YNM.K(464978):dependant.L;
            dependants[YNM.K(27669)+index]=dependant.GA()?YNM.K(464978):dependant.O;
          }
        }
      // When all four slots were filled, slot is 5 and this loop does nothing.
      for (int i=slot;i<=4;i++) {
        string index=Convert.ToString(i);
        dependants[YNM.K(11976)+index]=YNM.K(464978);
        dependants[YNM.K(465201)+index]=YNM.K(464978);
        dependants[YNM.K(465206)+index]=YNM.K(464978);
        dependants[YNM.K(465211)+index]=YNM.K(464978);
        dependants[YNM.K(27669)+index]=YNM.K(464978);
        dependants[YNM.K(465216)+index]=YNM.K(464978);
      } // for i
    } // private void FillDependants

    /// <summary>
    /// Uses the same filter as FillDependants but with no cap of four. row.S gets the count only
    /// without QLZ or when S.GK exceeds AZ.EZ; otherwise it stays 0.
    /// </summary>
    private void CountDependants(SLA row) {
      row.S=0;
      LZ.ZK=0;
      int count=0;
			foreach (LQA dependant in P.DM.Dependant.Rows)
				if (!dependant.JK()) if (dependant.M.Length==8) {
		  	int birthYear=Convert.ToInt32(dependant.M.Substring(0,4));
		  	if(2022-birthYear<=18) {
		    	if(dependant.EK()||dependant.B.Length==0) {
						count++;
		    	}
		  	} // if birthYear
				} // if
      if(!QLZ||S.GK>AZ.EZ) row.S=count;
      if (WLZ(LZ,YNM.K(9320))) LZ.ZK=count;
    } // private void CountDependants

    /// <summary>
    /// True when P.YK is set, when AZ.DZ matches the key and the SZ flag is on, or when any of the
    /// three LZ strings is non-empty; otherwise the result is SZ.TZ==1.
    /// </summary>
    private bool IsExcluded {
      get {
        if(!P.YK) if(!AZ.DZ.Equals(YNM.K(601)) || !WLZ(SZ,YNM.K(1351)))
          if(SGZ(LZ,YNM.K(4239)).Length==0) if(SGZ(LZ,YNM.K(4250)).Length==0)
            if(SGZ(LZ,YNM.K(4261)).Length==0) return SZ.TZ==1;
        return true;
      } // get
    } // private bool IsExcluded

    /// <summary>
    /// Fills the P479 and MB479A rows; an optional write-back block comes first, then the totals
    /// and credits in order.
    /// </summary>
    protected override void SAZ() {
      LMZ();
      HLA row479=P.DM.MB479A.Rows[C] as HLA;
      ENA row=P.DM.P479.Rows[C] as ENA;
      if (row==null) return;

      // The write-back runs only when P.AA is set and CX matches. The two SX keys push opposite
      // value pairs into the NWZ P479 row.
      if (P.AA) if (CX.Equals(YNM.K(6543))) {
        if (SX.Equals(YNM.K(9806))||SX.Equals(YNM.K(464767))) {
          if (SX.Equals(YNM.K(9806))) {
            if (WLZ(row,YNM.K(9806))) {
              row.R=YNM.K(1102);
              row.VZ=YNM.K(1102);
              row.KZ=YNM.K(1102);
              row.AZ=YNM.K(1102);
              if (canSync) {
                canSync=false;
                NWZ.BU(NWZ.DM.P479,CWZ.P479.ClmIntrColumn,YNM.K(3688));
                NWZ.BU(NWZ.DM.P479,CWZ.P479.pstColumn,YNM.K(1102));
                canSync=true;
              } // if (canSync)
            } // if (WLZ
          } // if SX.Equals(YNM.K(9806))
          if (SX.Equals(YNM.K(464767))) if (WLZ(row,YNM.K(464767))) {
            row.R=YNM.K(464978);
            row.VZ=YNM.K(464978);
            row.KZ=YNM.K(464978);
            row.AZ=YNM.K(464978);
            if (canSync) {
              canSync=false;
              NWZ.BU(NWZ.DM.P479,CWZ.P479.ClmIntrColumn,YNM.K(1102));
              NWZ.BU(NWZ.DM.P479,CWZ.P479.pstColumn,YNM.K(3688));
              canSync=true;
            } // if (canSync)
          } // if WLZ
        } // if (SX.Equals
      } // if (CX.Equals
      double netIncome=ULZ(S.NK,UTZ);
      bool excluded=false;
      // Needs both a false IsExcluded and SZ.TZ of 0; otherwise excluded is set, which also
      // affects spouseEligible at 776.
      if (!IsExcluded&&SZ.TZ==0) {
          row.L=ULZ(DWZ,SZ.IK);
          row.N=AZ.VK+AZ.KK;
          row.B=row.L+row.N;
          row.W=AZ.RZ+AZ.ZK;
          row.D=ULZ(row.B,row.W);
      } else {
        excluded=true;
        row.L=row.N=row.B=row.W=row.D=0;
      }
      row.K=netIncome;
      row.A=S.P+S.EZ;
      row.M=row.K+row.A;
      row.U=UZ.P+UZ.FZ;
      row.Q=ULZ(row.M,row.U);
      row.T=row.D+row.Q;
      int age=WGZ();
      if(!QLZ&&age<19) P.BU(CWZ.P479,CWZ.P479.check1Column,YNM.K(18670));
      if(WLZ(row,YNM.K(9320))) {
        row.JZ=195;
        if(age>=65) row.WZ=113;
        else row.WZ=0;
        if(JZ.AA>0) row.OZ=195; else row.OZ=0;
        bool eligibleStatus=AZ.DZ.Equals(YNM.K(595))||AZ.DZ.Equals(YNM.K(598))||(AZ.DZ.Equals(YNM.K(601))&&!SZ.UX()&&SZ.FZ.Equals(YNM.K(619)));
				// && binds tighter than ?:, so !DFK is used only when all three tests pass;
				// otherwise the result is false.
				bool spouseEligible=eligibleStatus&&SZ.TZ==0&&ZQZ(row.OZ)?!DFK:false;
        if (excluded&&!eligibleStatus) if(ZQZ(JZ.KA)) spouseEligible=false;
        if(spouseEligible&&WLZ(row,YNM.K(465223))) row.DZ=195;
        else row.DZ=0;
        if(spouseEligible&&WLZ(row,YNM.K(465236))&&DGZ()>=65) row.TZ=113;
        else row.TZ=0;
        if(spouseEligible&&WLZ(row,YNM.K(465249))) {
          if(P.AA&&!HQM.K(NWZ.DM.UserFedWorkSheet,CWZ.UserFedWorkSheet.Line316Column).Equals(YNM.K(1102))) row.IZ=0;
				  else row.IZ=113;
        } else row.IZ=0;
        row.YZ=row.DZ+row.TZ+row.IZ;
        // Each count is multiplied by a fixed unit amount; for example, PZ=2 gives SZ=226.
        row.SZ=row.PZ*113;
        row.RZ=row.HZ*62;
        row.VK=row.ZK*26;
        row.KK=row.JZ+row.WZ+row.YZ+row.OZ+row.SZ+row.RZ+row.VK;
        // AZ.BZ is added to row.T only after row.T fed row.M's sibling totals, so AK and the later
        // income tests see the larger value.
        if(P.EK) row.T+=AZ.BZ;
        row.AK=FLZ(row.T,.01);
        row.FK=ULZ(row.KK,row.AK);
      } else for (int i=4;i<17;i++) row[YNM.K(9863)+i.ToString()]=0.0;
      row.WA=row.FK;
      // An NK over 525 is cleared to 0, and a message is posted.
      if(row.NK>525) {
				row.NK=0;
				P.BX(LZM.K,NZM.Min_To_Max,YNM.K(264),YNM.K(465262));
      }
      row.GK=FLZ(row.XK,.2);
      row.JK=row.QK+row.NK;
      row.WK=FLZ(row.JK,.625);
      row.YK=687.5;
      if (age<65) { row.HK=437.5;row.CK=0;row.PK=0; }
      else {
				row.PK=FLZ(row.T,.00625);
        row.CK=row.HK=ULZ(row.YK,row.PK);
			}
      if(row.HK<437.5) row.HK=437.5;
      row.RK=row.EM+row.RM+row.VU+row.ZU;
      // The day total is capped at 365, so VA ranges from 0 to 1. For example, 400 becomes 365 and
      // gives 1, and 182.5 gives 0.5.
      row.RK=row.RK>365 ? 365 : row.RK;
      row.VA=row.RK/365;
      row.TA=FLZ(row.HK,row.VA);
      row.EK=row.WK<row.TA ? row.WK : row.TA;
      row.KA=ULZ(row.EK,row.NK);

      double rentPaid=0;
      int months=0;
      // P() excludes a row's amount and S() excludes its months, separately. Null rows are
      // skipped.
      foreach (RNA rent in P.DM.P479MBRent.Rows) {
			  if (rent!=null) {
          if(!rent.P()) rentPaid+=rent.M;
          if(!rent.S()) months+=rent.U;
        }
			}
      // Under 16 the rent is cleared, but the months still count.
      if(age<16) rentPaid=0;
      row.KX=rentPaid;
      row.IF=825;
      row.YF=row.T;
      row.OF=FLZ(row.YF,.0075); if (row.OF>300) row.OF=300;
      row.PF=ULZ(row.IF,row.OF);
      row.CF=row.PF/12;
      // When both people are under 65, CF, PF and OF are cleared, so SF falls back to its floor of
      // 43.75.
      if(age<65) if(DGZ()<65) row.CF=row.PF=row.OF=0;
      row.SF=row.CF<43.75 ? 43.75 : row.CF;
      // Months over 12 are capped; for example, 14 gives 12.
      row.HF=months>12 ? 12 : months;
      row.RF=FLZ(row.SF,row.HF);
      row.VX=row.KX>row.RF ? row.RF : row.KX;
      row.ZX=row.KA+row.VX;
      row479.MZ=40000;
      row.XA=15000;
      // Someone aged 65 or over who also passes the 55 test runs both this block and the next.
      if(age>=65&&WLZ(JZ,YNM.K(465010))&&XQZ(row.T,schoolCreditLimit65)) {
        row.DK=FLZ(row479.VZ,.625);
        row479.KZ=row.EK;
        row479.AZ=ULZ(row.DK,row479.KZ);
        if(row479.AZ>293.75) row479.AZ=293.75;
        row479.UZ=ULZ(row.T,row479.MZ);
        row479.FZ=FLZ(row479.UZ,.0125);
        row479.XZ=ULZ(row479.AZ,row479.FZ);
      } else row.DK=row479.KZ=row479.AZ=row479.UZ=row479.FZ=row479.XZ=0;
      row479.GZ=row.ZX+row479.XZ;
      if (age>=55&&WLZ(JZ,YNM.K(465010))&&XQZ(row.T,schoolCreditLimit55)) {
        row479.QZ=0;
        row479.QZ=109.38;
        row.FA=ULZ(row.T,row.XA);
        row479.LZ=FLZ(row.FA,.0125);
        row.AA=ULZ(row479.QZ,row479.LZ);
        row479.JZ=row.WK;
        row479.BZ=row.EK;
        row.ZA=ULZ(row479.JZ,row479.BZ);
        row479.WZ=row479.XZ;
        row.NA=ULZ(row.ZA,row479.WZ);
        row.JA=row.NA;
        // JA is the smaller of NA and AA.
        if(row.JA>row.AA) row.JA=row.AA;
      } else {
        row.FA=row479.QZ=0;
        row.AA=row.XA=row479.JZ=row479.BZ=row479.WZ=row.NA=row.ZA=row.JA=0;
      }
      row.BA=row479.GZ+row.JA;
      row.DA=row.BA+row.WA;
      row.HA=0;
			// With no UZ.NK, OA is reset to 1 and HA to 0. Otherwise an OA of 1 gives 100, 0 gives
			// 101, and any other value is scaled by 100; for example, 0.5 gives 50.
			if (ZQZ(UZ.NK)) { row.OA=1;row.PA=YNM.K(464978);row.HA=0; }
			else if(row.OA==1) row.HA=100; else if(ZQZ(row.OA)) row.HA=101; else row.HA=row.OA*100;
      row.EA=row.DA*row.OA;
      int maxCount=ME.WQZ;
      // Counts above ME.WQZ are reset to 0 instead of being capped.
      if(row479.A>maxCount) row479.A=0;
      if(row479.Q>maxCount) row479.Q=0;
      if(row479.B>maxCount) row479.B=0;
      if(row479.D>1400) row479.D=1400;
			row479.T=row.EA+row479.D;
      double prorateN;
      prorateN=FDZ;
      row479.CZ=row479.O;
      row479.P=FLZ(FLZ(row479.CZ,.4),prorateN);
      if(row479.P>8000) row479.P=8000;
      row479.C=row479.T+row479.P;
      row479.YZ=row479.C+row479.IZ;
      row479.PZ=row479.OZ+row479.YZ;
      row.FM=row.AM+row.UM;
      row.XM=row479.PZ+row.FM;
      row.QM=row.XM+row.GM;
      row.NM=row.QM+row.LM;
      if(row.JM>27000) row.JM=27000;
      row.BM=row.NM+row.JM;
      if(row.WM>27000) row.WM=27000;
      row.DM=row.BM+row.WM;
      row479.SZ=VZ.BZ;
      row479.HZ=FLZ(row479.SZ,.15);
      VZ.OZ=row479.HZ+row.DM;
    } // protected override void SAZ

    /// <summary>
    /// When the row flag is on, a user B is only lowered to N; otherwise B is forced to N, the
    /// smaller of Q and JZ.EX, with P.MU on during the AQZ check. JZ.RX gets B.
    /// </summary>
    private void ComputeT1241() {
      RLA row=P.DM.MBT1241.Rows[C] as RLA;
      if (row==null) return;
      row.U=FLZ(row.A,.3);
      row.Q=row.K+row.U;
      row.L=JZ.EX;
      row.N=row.Q<row.L ? row.Q : row.L;
      if (WLZ(row,YNM.K(465273))) {
        if (row.B>row.N) row.B=row.N;
      } else {
        bool saved=P.MU;
        P.MU=true;
        if (!AQZ(row.B,row.N)) row.B=row.N;
        P.MU=saved;
      }
      JZ.RX=row.B;
      row.D=row.Q;
      row.T=row.B;
      row.O=ULZ(row.D,row.T);
    } // private void ComputeT1241

    /// <summary>
    /// N is U capped at 27000. T is the smallest of JZ.SX, B and D. For example, A=30000 and M=0
    /// give U=30000, N=27000 and D=40500.
    /// </summary>
    private void ComputeT1256Part2() {
      ANA row=P.DM.MBT1256_2.Rows[C] as ANA;
      if (row==null) return;
      if (row.A>202500) row.A=202500;
      if (row.M>27000) row.M=27000;
      row.U=row.A+row.M;
      row.Q=row.U+row.K;
      row.N=row.U;
      if (row.N>27000) row.N=27000;
      LZ.WM=row.N;
      row.L=JZ.SX;
      row.B=row.Q-row.N;
      row.W=67500;
      row.D=row.W-row.N;
      row.T=row.L;
      if(row.T>row.B) row.T=row.B;
      if(row.T>row.D) row.T=row.D;
      JZ.HX=row.T;
      row.O=row.B-row.T;
    } // private void ComputeT1256Part2

    /// <summary>
    /// Q is U capped at 120000, and N, the smaller of Q and JZ.PX, goes to JZ.CX.
    /// </summary>
    private void ComputeT1256Part1() {
      ZNA row=P.DM.MBT1256_1.Rows[C] as ZNA;
      if (row==null) return;
      if (row.A>202500) row.A=202500;
      if (row.K>225000) row.K=225000;
      row.U=row.M+row.A+row.K;
      row.Q=row.U;
      if (row.Q>120000) row.Q=120000;
      row.L=JZ.PX;
      row.N=row.Q;
      if (row.N>row.L) row.N=row.L;
      JZ.CX=row.N;
      row.B=ULZ(row.U,row.L);
    } // private void ComputeT1256Part1

    /// <summary>
    /// W is the smaller of N and JZ.IX and goes to JZ.OX. LZ.JM gets U after its 27000 cap.
    /// </summary>
    private void ComputeT1256() {
      VNA row=P.DM.MBT1256.Rows[C] as VNA;
      if (row==null) return;
      if (row.U>27000) row.U=27000;
      row.Q=row.K+row.U;
      if (row.Q>27000) row.Q=27000;
      row.L=row.U;
      row.N=ULZ(row.Q,row.L);
      row.B=JZ.IX;
      row.W=row.N;
      if(row.W>row.B) row.W=row.B;
      JZ.OX=row.W;
      LZ.JM=row.L;
      row.D=row.K;
      row.T=row.W;
      row.O=ULZ(row.D,row.T);
    } // private void ComputeT1256

    /// <summary>
    /// For a matching dependant aged 18 or under, a VM() dependant is skipped. Otherwise AZ is
    /// added up to 500, plus another 500 when AZ is at least 100; for example, 300 gives 800 and 50
    /// gives 50. Any other dependant must be under 18, not 18 or under.
    /// </summary>
    private double ChildActivityAmount() {
      double total=0;
			foreach (LQA dependant in P.DM.Dependant.Rows)
				if (!dependant.JK()) if (dependant.M.Length==8) {
					int birthYear=Convert.ToInt32(dependant.M.Substring(0,4));
        	if(!dependant.KA()&&dependant.D.Equals(YNM.K(598))&&2022-birthYear<=18) {
          	if(dependant.VM()) continue;
						if (dependant.AZ<=500) total+=dependant.AZ; else total+=500;
						if (dependant.AZ>=100) total+=500;
        	} else if(2022-birthYear<18) if(!dependant.VM()) if (dependant.AZ<=500) total+=dependant.AZ; else total+=500;
				} // if birthYear
      return total;
    } // private double ChildActivityAmount

    protected override void LMZ() {
      base.LMZ();
    } // protected override void LMZ

    /// <summary>
    /// Two keys run SAZ and five run OAZ, each returning true; any other key goes to the base
    /// class.
    /// </summary>
    public override bool LKZ(string key) {
      if (key==YNM.K(32936)||key==YNM.K(33236)) {
        SAZ();
        return true;
      }
      if (key==YNM.K(17637)||key==YNM.K(17652)||key==YNM.K(32960)||key==YNM.K(32979)||key==YNM.K(32912)) {
        OAZ();
        return true;
      }
      return base.LKZ(key);
    } // public override bool LKZ
  } // public class ZKM
} // namespace A
