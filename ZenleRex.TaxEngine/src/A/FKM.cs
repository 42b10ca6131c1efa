/*
 * Supplies one set of rates, amounts and rules to the RGM base calculation through overridden
 * members, and fills three worksheet rows. OAZ drives the main pass: it calls LMZ, which derives
 * QZ.VA (capped at 942) and JZ.DF. It then writes fixed bracket thresholds into the P428 row,
 * picks one of four brackets from that row's K value, adds up the credit columns and runs PMK
 * twice around YIZ. SAZ fills the P479 row, also calls LMZ, and passes its capped total on to
 * VZ.OZ. BKZ clears results and the PS2 row before ZDZ runs.
 */
namespace A
{
  using static ZenleRex.TaxEngine.TaxDataRep;
  using System.Data;

  public class FKM : RGM
  {
    /// <summary>
    /// These amounts are read by the overridden properties and by OAZ. They are static and not
    /// readonly, so a change to one affects every instance.
    /// </summary>
    private static double BasicPersonalAmount = 15609.0;
    private static double SpouseAmountBase = 15609.0;
    private static double AgeAmount = 7635.0;
    private static double AgeIncomeThreshold = 39826.0;
    private static double DependantAmount = 15609.0;
    private static double InfirmAmount = 12658.0;
    private static double InfirmIncomeThreshold = 22844.0;

    public FKM(GLM V, int Z)
      : base(V, Z)
    {
      this.QZ.L = 0.15;
      this.ES = 5174.0;
      this.RS = 5174.0;
      this.QZ.OZ = 12658.0;
      this.QZ.PZ = 5174.0;
      this.QZ.CZ = 3030.0;
      this.QZ.VK = 17832.0;
      this.UH = 12658.0;
      this.FH = 5174.0;
      this.XH = 3030.0;
      // GH is built from UH and FH, so it must come after both are set: 12658 + 5174 = 17832.
      this.GH = this.UH + this.FH;
      this.QZ.HK = 2479.0;
      this.QZ.EK = 5000.0;
      // SS.V reuses the static AgeAmount. SS.Z of 1000 later caps sna1.QM in OAZ.
      this.SS.V = FKM.AgeAmount;
      this.SS.Z = 1000.0;
      this.HS.V = 120.0;
      this.HS.Z = 400.0;
      this.HS.K = 5000.0;
      this.JZ.YU = 0.0;
      this.NH.K = "";
    }

    /// <summary>
    /// Resets the text and numeric results, then zeroes nine columns of the PS2 row at index C. If
    /// that row is missing or is not a BJA, the method returns before ZDZ runs.
    /// </summary>
    public override void BKZ()
    {
      this.JZ.YA = "";
      this.JZ.GA = "";
      this.JZ.QA = "";
      this.JZ.NA = "";
      this.JZ.YM = 0.0;
      this.LZ.SZ = 0.0;
      this.LZ.OA = 0.0;
      this.LZ.C = "";
      this.LZ.S = "";
      this.LZ.E = "";
      this.WKZ = 0.0;
      BJA S = this.P.DM.PS2.Rows[this.C] as BJA;
      if (S == null)
        return;
      S.K = S.A = S.M = S.U = S.L = S.B = 0.0;
      S.Q = S.W = S.D = 0.0;
      this.ZDZ();
    }

    protected override double HAZ
    {
      get
      {
        return FKM.AgeAmount;
      }
    }

    protected override double EAZ
    {
      get
      {
        return FKM.AgeIncomeThreshold;
      }
    }

    protected override double RAZ
    {
      get
      {
        return FKM.DependantAmount;
      }
    }

    protected override double VMZ
    {
      get
      {
        return this.JZ.AA;
      }
    }

    protected override double ZMZ
    {
      get
      {
        return FKM.InfirmAmount;
      }
    }

    protected override double KMZ
    {
      get
      {
        return FKM.InfirmIncomeThreshold;
      }
    }

    /// <summary>
    /// Has no field of its own: reads and writes go straight to JZ.YM, so BKZ's reset of WKZ also
    /// clears JZ.YM.
    /// </summary>
    public override double WKZ
    {
      get
      {
        return this.JZ.YM;
      }
      set
      {
        this.JZ.YM = value;
      }
    }

    protected override double PKZ()
    {
      return 0.0;
    }

    /// <summary>
    /// Adds a bracket value to the base result, chosen by comparing JZ.K with JZ.T, JZ.VZ and JZ.XZ
    /// in that order. The first match wins, so a K exactly equal to JZ.T gives base + 5.9, and any
    /// K above JZ.XZ gives base + 14.05.
    /// </summary>
    protected override double QZZ(double V)
    {
      double num1 = base.QZZ(V);
      double num2 = 0.0;
      if (this.JZ.K <= this.JZ.T)
        num2 = 5.9;
      else if (this.JZ.K <= this.JZ.VZ && this.JZ.K > this.JZ.T)
        num2 = 8.6;
      else if (this.JZ.K <= this.JZ.XZ && this.JZ.K > this.JZ.VZ)
        num2 = 12.2;
      else
        num2 = 14.05;
      return num2 + num1;
    }

    public override string TVZ
    {
      get
      {
        return YNM.K(1082);
      }
    }

    protected override string DVZ
    {
      get
      {
        return YNM.K(465483);
      }
    }

    protected override double QAZ
    {
      get
      {
        return this.JZ.AG;
      }
    }

    protected override double T1206LineCol2
    {
      get
      {
        return 0.1405;
      }
    }

    protected override double BZZ
    {
      get
      {
        return 0.059;
      }
    }

    protected override double WZZ
    {
      set
      {
        this.JZ.YU = value;
      }
    }

    protected override double DZZ
    {
      get
      {
        return 0.115;
      }
    }

    protected override double TZZ
    {
      get
      {
        return 0.06;
      }
    }

    protected override double IZZ
    {
      get
      {
        return this.JZ.QF;
      }
    }

    protected override double YZZ
    {
      get
      {
        return this.JZ.IF;
      }
    }

    protected override double OZZ
    {
      get
      {
        return this.OZ.L;
      }
    }

    protected override double PZZ
    {
      get
      {
        return this.PZ.P;
      }
    }

    protected override double CZZ
    {
      get
      {
        return this.JZ.JM;
      }
    }

    protected override double SZZ
    {
      get
      {
        return this.JZ.WM;
      }
    }

    protected override double DR
    {
      get
      {
        return this.JZ.WM;
      }
    }

    /// <summary>
    /// Reports BZ.WM only while P.AA is set; otherwise it yields 0.
    /// </summary>
    protected override double IR
    {
      get
      {
        if (this.P.AA)
          return this.BZ.WM;
        return 0.0;
      }
    }

    protected override double SKZ
    {
      get
      {
        return 47.05;
      }
    }

    protected override YZM QVZ
    {
      get
      {
        YZM yzm = new YZM();
        // A new list is built on each read. The warning is added only when QLZ holds and both EGZ
        // on LZ.IZ and ZQZ on LZ.SZ return true.
        if (this.QLZ && this.EGZ(this.LZ.IZ) && this.ZQZ(this.LZ.SZ))
          yzm.Add(BZM.L(NZM.WARNING_20));
        return yzm;
      }
    }

    protected override YZM GVZ
    {
      get
      {
        // Starts from the base list. str1 and str2 are each compared with two code strings, and
        // the four checks are independent, so one read can add several messages.
        YZM yzm = base.GVZ;
        string str1 = this.SGZ(YNM.K(1020), YNM.K(1037));
        string str2 = this.SGZ(YNM.K(1020), YNM.K(1087));
        if (!str1.Equals(YNM.K(619)) && !str1.Equals(YNM.K(696)))
          yzm.Add(BZM.L(NZM.BC_NT_Tlicho_Empty));
        if (str1.Equals(YNM.K(619)) && str2.Equals(YNM.K(619)))
          yzm.Add(BZM.L(NZM.NT_Tlicho1and2_error));
        if (!str2.Equals(YNM.K(619)) && !this.AZ.AG() && this.AZ.IK.Equals(YNM.K(619)))
          yzm.Add(BZM.L(NZM.NT_Tlicho2_error1));
        if (str2.Equals(YNM.K(619)) && (this.AZ.AG() || !this.AZ.IK.Equals(YNM.K(619)) && !this.AZ.IK.Equals(YNM.K(696))))
          yzm.Add(BZM.L(NZM.NT_Tlicho2_error2));
        return yzm;
      }
    }

    protected override double LAZ()
    {
      return this.BZ.HK;
    }

    protected override double NAZ()
    {
      return this.BZ.JM;
    }

    protected override double JAZ()
    {
      double jz = this.RZ.JZ;
      // RZ.JZ is used as is when it does not exceed JZ.T. Above JZ.T, the FLZ result from BZ.IU
      // replaces it. RZ.WZ is added in both cases.
      if (jz > this.JZ.T)
        return this.FLZ(this.BZ.IU, 16.949152542372882) + this.RZ.WZ;
      return jz + this.RZ.WZ;
    }

    protected override double BAZ()
    {
      return this.BZ.CK;
    }

    protected override double WAZ()
    {
      return this.BZ.IU;
    }

    protected override double DAZ()
    {
      return this.BZ.GG + this.VDZ;
    }

    protected override double TAZ()
    {
      return this.BZ.IM;
    }

    protected override double IAZ()
    {
      return this.JZ.JG + this.RWZ;
    }

    protected override double YAZ
    {
      get
      {
        // Follows the same threshold rule as JAZ, but reads KZ and JZ.IU.
        if (this.KZ.JZ > this.JZ.T)
          return this.FLZ(this.JZ.IU, 16.949152542372882) + this.KZ.WZ;
        return this.KZ.JZ + this.KZ.WZ;
      }
    }

    /// <summary>
    /// Empty body, so the flag has no effect here.
    /// </summary>
    public override void JKZ(bool V)
    {
    }

    protected override void OAZ()
    {
      // LMZ runs before the row lookup, so its updates to QZ and JZ happen even when the P428 row
      // is missing.
      this.LMZ();
      SNA sna1 = this.P.DM.P428.Rows[this.C] as SNA;
      if (sna1 == null)
        return;
      this.IFK();
      // Fixed thresholds T, VZ and XZ, with base amounts C, MZ and LZ, are read by the bracket
      // branch further down.
      sna1.T = 45462.0;
      sna1.C = 2682.26;
      sna1.VZ = 90927.0;
      sna1.MZ = 6592.25;
      sna1.XZ = 147826.0;
      sna1.LZ = 13533.93;
      int num1 = this.P.EK ? 1 : 0;
      // The float cast narrows XDZ before it becomes the factor for CK and, depending on P.EK, for
      // PM and the spouse amounts.
      double num2 = (float) this.XDZ;
      sna1.CK = this.FLZ(FKM.BasicPersonalAmount, num2);
      sna1.K = this.KZ.JZ;
      sna1.HK = this.QZ.B;
      sna1.AA = this.QZ.O;
      // When WLZ holds for this column, FA is only capped at QZ.KZ, and not even capped while P.WM
      // is set. Otherwise FA is replaced by QZ.KZ unless AQZ accepts the pair.
      if (this.WLZ((System.Data.DataRow) sna1, YNM.K(464710)))
      {
        if (sna1.FA > this.QZ.KZ && !this.P.WM)
          sna1.FA = this.QZ.KZ;
      }
      else if (!this.AQZ(sna1.FA, this.QZ.KZ))
        sna1.FA = this.QZ.KZ;
      // Applies the same rule to LM against QZ.IZ.
      if (this.WLZ((System.Data.DataRow) sna1, YNM.K(464729)))
      {
        if (sna1.LM > this.QZ.IZ && !this.P.WM)
          sna1.LM = this.QZ.IZ;
      }
      else if (!this.AQZ(sna1.LM, this.QZ.IZ))
        sna1.LM = this.QZ.IZ;
      // Under 18 this takes QZ.EZ. Otherwise it takes QZ.OZ when E.VA is positive, and 0 if not.
      // FLZ with FDZ is then applied to whichever value was chosen.
      if (this.WGZ() < 18)
        sna1.JM = this.QZ.EZ;
      else if (this.E.VA > 0.0)
        sna1.JM = this.QZ.OZ;
      else
        sna1.JM = 0.0;
      sna1.JM = this.FLZ(sna1.JM, (float) this.FDZ);
      if (sna1.SW() || !this.WLZ(sna1.NA))
        sna1.WM = this.QH;
      sna1.EM = this.QZ.CK;
      sna1.FM = this.E.UK;
      sna1.XM = this.E.XK;
      sna1.GM = this.E.QK;
      sna1.QM = this.E.RK;
      if (sna1.QM > this.SS.Z)
        sna1.QM = this.SS.Z;
      sna1.TM = this.E.FA;
      sna1.VF = this.R.L;
      sna1.IM = this.PZ.AZ;
      sna1.PM = this.FLZ(this.OZ.P, this.P.EK ? num2 : 1.0);
      sna1.UU = this.CGZ((DataTable) this.CWZ.UserSchedule9, this.CWZ.UserSchedule9.Line16Column);
      sna1.XU = this.CGZ((DataTable) this.CWZ.UserSchedule9, this.CWZ.UserSchedule9.Line17Column);
      // Only the matched bracket's columns are written, and each branch sets IU. Columns of the
      // other brackets keep earlier values. For example, K = 50000 exceeds T = 45462 but not VZ =
      // 90927, so O = 4538 and S = FLZ(4538, 0.086) + 2682.26.
      if (sna1.K <= sna1.T)
      {
        sna1.M = sna1.K;
        sna1.Q = sna1.M - sna1.U;
        sna1.L = this.FLZ(sna1.Q, 0.059);
        sna1.B = sna1.L + sna1.N;
        sna1.IU = sna1.B;
      }
      else if (sna1.K <= sna1.VZ && sna1.K > sna1.T)
      {
        sna1.D = sna1.K;
        sna1.O = sna1.D - sna1.T;
        sna1.P = this.FLZ(sna1.O, 0.086);
        sna1.S = sna1.P + sna1.C;
        sna1.IU = sna1.S;
      }
      else if (sna1.K <= sna1.XZ && sna1.K > sna1.VZ)
      {
        sna1.R = sna1.K;
        sna1.KZ = sna1.R - sna1.VZ;
        sna1.AZ = this.FLZ(sna1.KZ, 0.122);
        sna1.UZ = sna1.AZ + sna1.MZ;
        sna1.IU = sna1.UZ;
      }
      else
      {
        sna1.FZ = sna1.K;
        sna1.GZ = sna1.FZ - sna1.XZ;
        sna1.QZ = this.FLZ(sna1.GZ, 0.1405);
        sna1.JZ = sna1.QZ + sna1.LZ;
        sna1.IU = sna1.JZ;
      }
      // When num1 is 0, the factor is applied to the base EK. Otherwise EK stays whole, and the
      // factor is applied to KA after ULZ instead.
      if (num1 == 0)
        sna1.EK = this.FLZ(FKM.SpouseAmountBase, num2);
      else
        sna1.EK = FKM.SpouseAmountBase;
      if (this.QLZ)
      {
        sna1.RK = this.E.CZ;
        sna1.KA = this.ULZ(sna1.EK, sna1.RK);
        if (num1 != 0)
          sna1.KA = this.FLZ(sna1.KA, num2);
        // Even after being computed, KA is zeroed whenever ZX is false.
        if (!this.ZX)
          sna1.KA = 0.0;
      }
      else
      {
        sna1.KA = sna1.RK = sna1.VA = 0.0;
      }
      // Keeps only one of AA and KA. AA is dropped when it does not exceed KA or when E.HZ is at
      // most E.PZ; otherwise KA is dropped.
      if (sna1.AA <= sna1.KA || this.E.HZ <= this.E.PZ)
        sna1.AA = 0.0;
      else
        sna1.KA = 0.0;
      double gk = this.S.GK;
      // A negative UZ.QZ raises gk by its size: a GK of 40000 with QZ at -2000 gives 42000. A zero
      // or positive value leaves gk unchanged.
      if (this.UZ.QZ < 0.0)
        gk -= this.UZ.QZ;
      sna1.VU = gk;
      sna1.KU = this.FLZ(gk, 0.03);
      // SM is the smaller of KU and QZ.HK, which the constructor sets to 2479.
      sna1.SM = sna1.KU < this.QZ.HK ? sna1.KU : this.QZ.HK;
      sna1.CM = this.E.IA;
      sna1.HM = this.ULZ(sna1.CM, sna1.SM);
      sna1.RM = sna1.HM + sna1.EM;
      // Each subtotal builds on the one before: XG and GG feed QG, then NG, JG and BG, and finally
      // ZU, which adds RM and the RC269 L5120 value.
      double num6 = sna1.CK;
      double num7 = num6 + sna1.HK;
      double num8 = num7 + sna1.KA;
      double num9 = num8 + sna1.AA;
      double num10 = num9 + sna1.FA;
      sna1.XG = num10;
      double num11 = sna1.FM;
      double num12 = num11 + sna1.XM;
      double num13 = num12 + sna1.GM;
      double num14 = num13 + this.E.NK;
      sna1.GG = num14;
      sna1.QG = sna1.XG + sna1.GG;
      sna1.NG = sna1.QG + sna1.QM + sna1.LM;
      sna1.JG = sna1.NG + sna1.JM + sna1.WM;
      sna1.BG = sna1.JG + sna1.TM + sna1.IM + sna1.AM + sna1.PM;
      sna1.ZU = sna1.BG + sna1.RM + (double) this.CGZ((DataTable) this.P.DM.RC269, this.P.DM.RC269.L5120Column);
      sna1.MU = this.FLZ(sna1.ZU, 0.059);
      sna1.FU = this.FLZ(sna1.UU, 0.059);
      sna1.GU = this.FLZ(sna1.XU, 0.1405);
      sna1.BU = sna1.FU + sna1.GU;
      sna1.CU = sna1.DU = sna1.MU + sna1.BU;
      sna1.OU = sna1.IU + sna1.YU;
      // TFK receives the same rates that DZZ and TZZ expose.
      sna1.HU = this.TFK(0.115, 0.06, true);
      sna1.ZF = this.FLZ(sna1.VF, 0.45);
      sna1.AF = sna1.CU + sna1.HU + sna1.ZF;
      sna1.MF = this.ULZ(sna1.OU, sna1.AF);
      // FF takes the T691 L117 value only when EGZ holds for the T691 L95 value; otherwise it is
      // 0.
      if (this.EGZ(this.CGZ((DataTable) this.P.DM.T691, this.P.DM.T691.L95Column)))
        sna1.FF = (double) this.CGZ((DataTable) this.P.DM.T691, this.P.DM.T691.L117Column);
      else
        sna1.FF = 0.0;
      sna1.UF = this.FLZ(sna1.FF, 0.45);
      sna1.GF = sna1.MF + sna1.UF;
      // QF is zeroed so that the first PMK gives IF without it, and YIZ receives that figure. Only
      // then is QF read from T2209 and PMK run again, so this order must be kept.
      sna1.QF = 0.0;
      this.PMK(sna1);
      this.YIZ(sna1.IF);
      sna1.QF = this.CGZ((DataTable) this.P.DM.T2209, this.P.DM.T2209.LP5Column);
      this.PMK(sna1);
      this.EBZ();
      this.NDZ();
    }

    /// <summary>
    /// Derives JF from GF and QF, then IF from JF and DF, both through ULZ. Running it again after
    /// QF changes refreshes both values.
    /// </summary>
    private void PMK(SNA V)
    {
      V.JF = this.ULZ(V.GF, V.QF);
      V.IF = this.ULZ(V.JF, V.DF);
    }

    public override void QKZ(bool V)
    {
      if (V)
        this.LZ.R = YNM.K(1102);
      else
        this.LZ.R = YNM.K(3688);
    }

    protected override void SAZ()
    {
      // Fills the P479 row at index C, returning early if that row is missing or is not an ENA.
      ENA ena1 = this.P.DM.P479.Rows[this.C] as ENA;
      if (ena1 == null)
        return;
      ena1.GZ = this.S.GK;
      // Applies the same negative-UZ.QZ adjustment as OAZ.
      if (this.UZ.QZ < 0.0)
        ena1.GZ -= this.UZ.QZ;
      ena1.QZ = this.KZ.Q + this.KZ.K;
      ena1.JZ = this.KZ.FZ;
      ena1.LZ = this.ULZ(ena1.GZ, ena1.QZ);
      ena1.WZ = this.ULZ(ena1.LZ, ena1.JZ);
      this.LMZ();
      // With P.EK set, DZ is zeroed; otherwise it keeps whatever value the row already holds.
      if (this.P.EK)
        ena1.DZ = 0.0;
      // Without QLZ, TZ is 350 only at age 18 or over, while IZ and SZ are 0. With QLZ, TZ and IZ
      // become 350 only when WLZ holds and P.EK is clear, and check1 is written through NWZ when
      // P.AA is set.
      if (!this.QLZ)
      {
        ena1.TZ = 0.0;
        if (this.WGZ() >= 18)
          ena1.TZ = 350.0;
        ena1.IZ = 0.0;
        ena1.SZ = 0.0;
      }
      else
      {
        if (this.WLZ((System.Data.DataRow) ena1, YNM.K(9320)) && !this.P.EK)
        {
          ena1.TZ = 350.0;
          ena1.IZ = 350.0;
          if (this.P.AA)
            this.NWZ.BU((DataTable) this.NWZ.DM.P479, this.CWZ.P479.check1Column, (object) YNM.K(3688));
        }
        else
        {
          if (this.P.AA && !this.P.VA)
            this.NWZ.BU((DataTable) this.NWZ.DM.P479, this.CWZ.P479.check1Column, (object) YNM.K(1102));
          ena1.TZ = 0.0;
          ena1.IZ = 0.0;
          ena1.SZ = 0.0;
        }
      }
      ena1.YZ = ena1.TZ + ena1.IZ;
      ena1.OZ = ena1.DZ;
      // When P.AA is set, SZ is replaced by the P479 Line6 value read through NWZ, overriding any
      // zero assigned above.
      if (this.P.AA)
        ena1.SZ = this.NWZ.AF((DataTable) this.NWZ.DM.P479, this.CWZ.P479.Line6Column);
      ena1.RZ = ena1.OZ + ena1.SZ;
      ena1.VK = this.ULZ(ena1.YZ, ena1.RZ);
      ena1.KK = ena1.DZ + ena1.VK;
      // KK is capped at 942, the same cap LMZ applies to QZ.VA, before it is handed to VZ.OZ.
      if (ena1.KK > 942.0)
        ena1.KK = 942.0;
      this.VZ.OZ = ena1.KK;
    }

    protected override void LMZ()
    {
      // The base LMZ runs first. A three-tier computation on LZ.WZ follows, with fixed break
      // points at 12000 and 48000.
      base.LMZ();
      RGM.SGM sgm = new RGM.SGM();
      sgm.K = 0.0;
      sgm.A = 0.026;
      sgm.M = 0.0;
      sgm.U = 12000.0;
      sgm.Q = 0.0125;
      sgm.L = 312.0;
      sgm.N = 48000.0;
      sgm.B = 0.01;
      sgm.W = 762.0;
      double wz = this.LZ.WZ;
      // Each tier takes the excess over its lower break point at its own rate, plus a fixed
      // amount. For example, 10000 gives 10000 × 0.026 = 260, 30000 gives 18000 × 0.0125 + 312 =
      // 537, and 60000 gives 12000 × 0.01 + 762 = 882.
      if (wz <= sgm.U)
      {
        this.QZ.ZA = wz;
        this.QZ.KA = sgm.K;
        this.QZ.AA = this.QZ.ZA - this.QZ.KA;
        this.QZ.FA = this.QZ.AA * sgm.A;
        this.QZ.XA = sgm.M;
        this.QZ.VA = this.QZ.GA = this.QZ.FA + this.QZ.XA;
      }
      else if (wz > sgm.U && wz <= sgm.N)
      {
        this.QZ.QA = wz;
        this.QZ.NA = sgm.U;
        this.QZ.JA = this.QZ.QA - this.QZ.NA;
        this.QZ.BA = this.QZ.JA * sgm.Q;
        this.QZ.WA = sgm.L;
        this.QZ.VA = this.QZ.DA = this.QZ.BA + this.QZ.WA;
      }
      else if (wz > sgm.N)
      {
        this.QZ.TA = wz;
        this.QZ.IA = sgm.N;
        this.QZ.YA = this.QZ.TA - this.QZ.IA;
        this.QZ.OA = this.QZ.YA * sgm.B;
        this.QZ.PA = sgm.W;
        this.QZ.VA = this.QZ.CA = this.QZ.OA + this.QZ.PA;
      }
      // Any tier result above 942 is capped, and LZ.DZ receives the capped value.
      if (this.QZ.VA > 942.0)
        this.QZ.VA = 942.0;
      this.LZ.DZ = this.QZ.VA;
      this.QZ.AZ = this.JZ.AG;
      this.QZ.MZ = 100.0;
      this.QZ.GZ = 100.0;
      // Below 100, JZ.DF is JZ.AG itself and the three QZ columns are zeroed. From 100 up, JZ.DF
      // is half of ULZ(AZ, 100) plus 100, capped at 500.
      if (this.QZ.AZ < 100.0)
      {
        this.JZ.DF = this.JZ.AG;
        this.QZ.UZ = this.QZ.XZ = this.QZ.QZ = 0.0;
      }
      else
      {
        this.QZ.UZ = this.ULZ(this.QZ.AZ, this.QZ.MZ);
        this.QZ.XZ = this.QZ.UZ * 0.5;
        this.QZ.QZ = this.QZ.XZ + this.QZ.GZ;
        if (this.QZ.QZ > 500.0)
          this.QZ.QZ = 500.0;
        this.JZ.DF = this.QZ.QZ;
      }
    }
  }
}
