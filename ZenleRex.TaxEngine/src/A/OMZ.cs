/*
 * Supplies one jurisdiction's figures and row calculations to the WEZ base class. The constructor
 * writes fixed amounts into the shared static holders OX, OMZ.AN and OMZ.YN. The property
 * overrides return constants or values read from the static HX, IX, GX and UX objects. The row
 * methods fill rows of tables in this.A.BM at index this.V. OPX works out a four-bracket amount
 * and a chain of credit totals down to row.CO. UPX fills a capped P479 row and stores its result
 * in this.E.LX. OKX blanks shared fields before calling CFX, and PKX writes dependent values
 * through this.A.KZ.TM.
 */
using ZenleRex.TaxEngine;
using static ZenleRex.TaxEngine.TaxDataRep;
using System;
using System.Collections.Specialized;
using System.Data;
namespace A
{
  public class OMZ : WEZ
  {
    /// <summary>
    /// Every assignment here targets a static member, so constructing any instance overwrites the
    /// values seen by all instances and by any other code reading OX, OMZ.AN or OMZ.YN. Several
    /// figures (13877, 5003, 2930, 18880) are written to both an OX field and an OMZ field.
    /// </summary>
    public OMZ(NTZ K, int P)
      : base(K, P)
    {
      OX.S = 0.15;
      OMZ.VN = 5003.0;
      OMZ.JN = 5002.0;
      OX.AX = 13877.0;
      OX.YX = 5003.0;
      OX.VX = 2930.0;
      OX.EX = 18880.0;
      OMZ.XC = 13877.0;
      OMZ.ZC = 5003.0;
      OMZ.MC = 2930.0;
      OMZ.OC = 18880.0;
      OX.VP = 2397.0;
      OX.JP = 100000000.0;
      // AN.K takes ageAmount, the same 10408 that SPX returns; static field initializers run
      // before this constructor, so the value is already set.
      OMZ.AN.K = OMZ.ageAmount;
      OMZ.AN.P = 2000.0;
      OMZ.YN.K = 120.0;
      OMZ.YN.P = 400.0;
      OMZ.YN.Z = 5000.0;
    }

    /// <summary>
    /// Static amounts read by the property overrides and by OPX; spouseAmount is used unscaled when
    /// this.A.YP is set, and is otherwise passed through OUX with the PQX factor.
    /// </summary>
    private static double basicPersonalAmount = 16304.0;
    private static double spouseAmount = 16304.0;
    private static double ageAmount = 10408.0;
    private static double ageIncomeThreshold = 38508.0;
    private static double dependantAmount = 16304.0;
    private static double otherCreditAmount = 12101.0;
    private static double otherCreditThreshold = 22087.0;
    private static double flatCreditAmount = 611.0;

    /// <summary>
    /// The HX and BX fields are cleared before the row lookup, so they are reset even when PS2 has
    /// no row at V. The row fields, BKX and the CFX call are reached only when the row exists.
    /// </summary>
    public override void OKX()
    {
      HX.OZ = "";
      HX.DP = "";
      HX.EP = "";
      HX.TP = "";
      HX.NO = 0.0;
      HX.TO = "";
      HX.NP = 0;
      BX.HP = 0.0;
      BX.FZ = 0.0;
      BX.C = "";
      BX.D = "";
      BX.E = "";
      BX.AP = 0.0;
      ILP row = this.A.BM.PS2.Rows[this.V] as ILP;
      if (row == null)
        return;
      row.Z = row.M = row.O = row.B = row.S = row.Q = 0.0;
      row.U = row.W = row.L = row.V = 0.0;
      this.BKX = 0.0;
      this.CFX();
    }

    protected override double SPX
    {
      get
      {
        return OMZ.ageAmount;
      }
    }

    protected override double RPX
    {
      get
      {
        return OMZ.ageIncomeThreshold;
      }
    }

    protected override double FPX
    {
      get
      {
        return OMZ.dependantAmount;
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
        return OMZ.otherCreditAmount;
      }
    }

    protected override double IPX
    {
      get
      {
        return OMZ.otherCreditThreshold;
      }
    }

    /// <summary>
    /// Backed by the static HX.PM, so the value is shared across instances rather than held per
    /// object.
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

    /// <summary>
    /// Adds a bracket rate to the base result, chosen by where HX.Z falls against HX.A, HX.KX and
    /// HX.BX. For example, an HX.Z above HX.KX but at most HX.BX gives 9.0 plus the base value. EKX
    /// and TKX return the top and bottom rates as fractions.
    /// </summary>
    protected override double ET(double K)
    {
      double baseValue = base.ET(K);
      double rate = 0.0;
      if (HX.Z <= HX.A)
        rate = 4.0;
      else if (HX.Z <= HX.KX && HX.Z > HX.A)
        rate = 7.0;
      else if (HX.Z <= HX.BX && HX.Z > HX.KX)
        rate = 9.0;
      else
        rate = 11.5;
      return rate + baseValue;
    }

    public override string KT
    {
      get
      {
        return MXM.Z(8576);
      }
    }

    protected override string TE
    {
      get
      {
        return MXM.Z(404995);
      }
    }

    protected override double EKX
    {
      get
      {
        return 0.115;
      }
    }

    protected override double TKX
    {
      get
      {
        return 0.04;
      }
    }

    protected override double KXX
    {
      set
      {
        HX.KO = value;
      }
    }

    protected override double XXX
    {
      get
      {
        return 0.0551;
      }
    }

    protected override double PXX
    {
      get
      {
        return 0.0261;
      }
    }

    protected override double ZXX
    {
      get
      {
        return HX.YO;
      }
    }

    protected override double MXX
    {
      get
      {
        return HX.CO;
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
    /// Yields UX.EZ only while this.A.EP is set and zero otherwise.
    /// </summary>
    protected override double ZE
    {
      get
      {
        return this.A.EP ? UX.EZ : 0.0;
      }
    }

    protected override double NXX
    {
      get
      {
        return HX.QH;
      }
    }

    protected override double IKX
    {
      get
      {
        return 44.5;
      }
    }

    /// <summary>
    /// Empty override, so calling it has no effect for this class.
    /// </summary>
    public override void XKX(bool K)
    {
    }

    protected override StringCollection YE
    {
      get
      {
        StringCollection strs = base.YE;
        // Extends the base list with one error message, added only when both the KHX lookup and
        // HX.NZ pass ZHX.
        if (this.ZHX(this.KHX(MXM.Z(3918), MXM.Z(3537))) && this.ZHX(HX.NZ))
          strs.Add(YZZ.S(LZZ.ERROR_NU_5823_5900));
        return strs;
      }
    }

    protected override StringCollection VE
    {
      get
      {
        StringCollection strs = new StringCollection();
        if (this.CZP && HX.NP == 0)
          strs.Add(YZZ.Q(LZZ.YoungChildrenAmount, MXM.Z(29613), MXM.Z(404969)));
        return strs;
      }
    }

    protected override double CXX()
    {
      return UX.WP;
    }

    protected override double DXX()
    {
      return UX.CZ;
    }

    protected override double EXX()
    {
      // Returns JX.FX unless it exceeds HX.A, in which case OUX of UX.TM with 25.0 is returned
      // instead; MPX applies the same test to T.FX.
      double fx = JX.FX;
      if (fx > HX.A)
        return this.OUX(UX.TM, 25.0);
      return fx;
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
      return UX.AH + this.NFX;
    }

    protected override double PPX()
    {
      return UX.XM;
    }

    /// <summary>
    /// K.T is set before delegating so that the base method sees it: OUX of UX.NZ with PQX when P
    /// is true, and zero otherwise.
    /// </summary>
    protected override void MZX(ILP K, bool P)
    {
      if (P)
      {
        float factor = this.PQX;
        K.T = this.OUX(UX.NZ, factor);
        base.MZX(K, P);
      }
      else
      {
        K.T = 0.0;
        base.MZX(K, P);
      }
    }

    protected override double OZX
    {
      get
      {
        return IX.T;
      }
      set
      {
        IX.T = value;
      }
    }

    protected override double QKX()
    {
      return 0.0;
    }

    protected override double ZPX()
    {
      return HX.JH + this.JFX;
    }

    public override void MKX(bool K)
    {
    }

    protected override double MPX
    {
      get
      {
        if (T.FX > HX.A)
          return this.OUX(HX.TM, 25.0) + T.WX;
        return T.FX + T.WX;
      }
    }

    /// <summary>
    /// Builds two totals from counts. With K.O = 2, K.B = 240 (YN.K is 120), K.U = 40 and K.S =
    /// 280. With K.R = 3, K.Q = 1200 (YN.P is 400), K.W = 195 and K.L = 1395.
    /// </summary>
    protected override void BZX(RLP K)
    {
      K.B = K.O * OMZ.YN.K;
      K.U = K.O * 20.0;
      K.S = K.B + K.U;
      K.Q = K.R * OMZ.YN.P;
      K.W = K.R * 65.0;
      K.L = K.Q + K.W;
    }

    protected override void UPX()
    {
      ZLP row = this.A.BM.P479.Rows[this.V] as ZLP;
      if (row == null)
        return;
      // A negative XX.UX is subtracted, which raises MX by its magnitude; OPX adjusts its income
      // figure in the same way.
      row.MX = N.ZP;
      if (XX.UX < 0.0)
        row.MX -= XX.UX;
      row.OX = T.S;
      row.BX = this.MUX(row.MX, row.OX);
      // Precedence applies the 0.15 only to the KHX value, which is then added to T.BX; the whole
      // amount is zero while this.A.YP is set.
      row.HX = this.A.YP ? 0.0 : T.BX + this.KHX((DataTable) this.YFX.UserT1Line115, this.YFX.UserT1Line115.Line05Column) * 0.15;
      row.SX = this.MUX(row.BX, row.HX);
      row.RX = row.SX;
      row.QX = this.OUX(row.RX, 0.02);
      // QX is capped at 1500 after OUX with 0.02.
      if (row.QX > 1500.0)
        row.QX = 1500.0;
      row.IX = 60000.0;
      // This part runs only when row.UH() is false, WUX(row.N) holds and this.A.YP is off;
      // otherwise WX, AX and NX are zeroed. NX is capped at 255.12.
      if (!row.UH() && this.WUX(row.N) && !this.A.YP)
      {
        row.WX = row.SX;
        row.AX = this.MUX(row.WX, row.IX);
        row.NX = this.OUX(row.AX, 0.02);
        if (row.NX > 255.12)
          row.NX = 255.12;
      }
      else
        row.WX = row.AX = row.NX = 0.0;
      row.DX = row.QX + row.NX;
      // XP follows HX.QH piecewise. Values up to 100 pass through unchanged, and values above 900
      // give 500. Values in between give 100 plus half the excess over 100, capped at 500: QH 500
      // gives 100 + 200 = 300.
      if (HX.QH <= 100.0)
        row.XP = HX.QH;
      else if (HX.QH > 900.0)
      {
        row.XP = 500.0;
      }
      else
      {
        row.XZ = HX.QH;
        row.PZ = 100.0;
        row.MZ = row.XZ - row.PZ;
        row.BZ = row.MZ * 0.5;
        row.HZ = 100.0;
        row.UZ = row.BZ + row.HZ;
        if (row.UZ > 500.0)
          row.UZ = 500.0;
        row.XP = row.UZ;
      }
      // BP is XP limited to OP, which is MUX of HX.VO and DX; the sum DX + BP becomes E.LX.
      row.MP = row.DX;
      row.ZP = HX.VO;
      row.OP = this.MUX(row.ZP, row.MP);
      row.BP = row.XP;
      if (row.BP > row.OP)
        row.BP = row.OP;
      row.VP = row.DX + row.BP;
      this.E.LX = row.VP;
    }

    protected override void OPX()
    {
      // CPX runs before the row lookup, so it is called even when P428 has no row at V.
      this.CPX();
      XLP row = this.A.BM.P428.Rows[this.V] as XLP;
      if (row == null)
        return;
      this.IZP();
      // Thresholds A, KX and BX and base amounts C, ZX and SX feed the bracket chain below.
      row.A = 46277.0;
      row.C = 1851.0;
      row.KX = 92555.0;
      row.ZX = 5091.0;
      row.BX = 150473.0;
      row.SX = 10303.0;
      bool yp = this.A.YP;
      if (yp)
      {
        int count = this.XQX;
      }
      float factor = this.PQX;
      row.QP = this.OUX(OMZ.basicPersonalAmount, factor);
      row.Z = T.FX;
      row.WP = OX.Q;
      row.VP = OX.V;
      // When WUX fails for this field, JP is reset to OX.XX unless HHX accepts the current value.
      // When WUX holds, JP is only lowered to OX.XX if it exceeds it and this.A.OM is off. JZ is
      // handled the same way against OX.GX.
      if (!this.WUX((DataRow) row, MXM.Z(404370)))
      {
        if (!this.HHX(row.JP, OX.XX))
          row.JP = OX.XX;
      }
      else if (row.JP > OX.XX && !this.A.OM)
        row.JP = OX.XX;
      if (!this.WUX((DataRow) row, MXM.Z(404389)))
      {
        if (!this.HHX(row.JZ, OX.GX))
          row.JZ = OX.GX;
      }
      else if (row.JZ > OX.GX && !this.A.OM)
        row.JZ = OX.GX;
      // For a VBX() of 18 or more, CZ is OX.AX when C.NP is positive and 0 otherwise; below 18 it
      // is OX.CX. The result is then scaled by XQX through OUX.
      row.CZ = this.VBX() >= 18 ? (C.NP <= 0.0 ? 0.0 : OX.AX) : OX.CX;
      row.CZ = this.OUX(row.CZ, (float) this.XQX);
      if (row.AW() || !this.WUX(row.TP))
        row.EZ = OMZ.HC;
      row.LZ = C.ZP;
      row.AZ = C.OP;
      row.YZ = C.HP;
      row.VZ = C.JP;
      // VZ is capped at AN.P, which the constructor sets to 2000.
      if (row.VZ > OMZ.AN.P)
        row.VZ = OMZ.AN.P;
      row.KM = C.KZ;
      row.XM = GX.PX;
      row.OM = this.OUX(IX.N, this.A.YP ? factor : 1.0);
      // Exactly one bracket branch runs, each writing its own fields and then TM. For example,
      // row.Z = 100000 falls in the third branch: XX = 100000 − 92555 = 7445, and MX = OUX(7445,
      // 0.09) + 5091. The first branch reads row.B and row.R, which this method does not set.
      if (row.Z <= row.A)
      {
        row.O = row.Z;
        row.U = row.O - row.B;
        row.S = this.OUX(row.U, 0.04);
        row.Q = row.S + row.R;
        row.TM = row.Q;
      }
      else if (row.Z <= row.KX && row.Z > row.A)
      {
        row.L = row.Z;
        row.V = row.L - row.A;
        row.N = this.OUX(row.V, 0.07);
        row.D = row.N + row.C;
        row.TM = row.D;
      }
      else if (row.Z <= row.BX && row.Z > row.KX)
      {
        row.T = row.Z;
        row.XX = row.T - row.KX;
        row.PX = this.OUX(row.XX, 0.09);
        row.MX = row.PX + row.ZX;
        row.TM = row.MX;
      }
      else
      {
        row.OX = row.Z;
        row.HX = row.OX - row.BX;
        row.UX = this.OUX(row.HX, 0.115);
        row.RX = row.UX + row.SX;
        row.TM = row.RX;
      }
      row.IP = yp ? OMZ.spouseAmount : this.OUX(OMZ.spouseAmount, factor);
      if (this.UUX)
      {
        row.GP = C.VX;
        row.LP = row.YP = this.MUX(row.IP, row.GP);
        if (yp)
          row.YP = this.OUX(row.LP, factor);
        if (!this.ZB)
          row.YP = 0.0;
      }
      else
        row.YP = row.GP = 0.0;
      // At most one of VP and YP survives. VP is zeroed when it is not larger than YP or when C.NX
      // is at most C.YX; otherwise YP is zeroed.
      if (row.VP <= row.YP || C.NX <= C.YX)
        row.VP = 0.0;
      else
        row.YP = 0.0;
      double income = this.N.ZP;
      if (this.XX.UX < 0.0)
        income -= this.XX.UX;
      // HM is OUX of the adjusted income with 0.03, capped at OX.VP, which the constructor sets to
      // 2397.
      double incomeShare = this.OUX(income, 0.03);
      row.HM = incomeShare >= OX.VP ? OX.VP : incomeShare;
      row.BM = C.UZ;
      row.UM = this.MUX(row.BM, row.HM);
      row.SM = OX.YP;
      row.RM = row.UM + row.SM;
      int childLimit = this.YZP(false);
      // NP is recomputed only when WUX fails for BX. It is then childLimit, except that with
      // this.A.EP set and N.ZP at or above KX.CX it stays 0. The childLimit cap applies in every
      // case.
      if (!this.WUX((DataRow) this.BX, MXM.Z(8603)))
      {
        row.NP = 0;
        if (!this.A.EP || this.A.EP && this.N.ZP < (double) this.KX.CX)
          row.NP = childLimit;
      }
      if (row.NP > childLimit)
        row.NP = childLimit;
      // NP × 1200 is scaled by factor: 2 children give 2400 passed to OUX.
      row.NZ = this.OUX(row.NP * 1200.0, factor);
      // Running totals build on each other from GH through QM; QM with 0.04 gives GM.
      double creditSum = row.QP + row.WP + row.YP + row.VP + row.JP + row.NZ;
      row.GH = creditSum;
      double amountSum = row.LZ + row.AZ + row.YZ + C.UP;
      row.AH = amountSum;
      row.YH = row.GH + row.AH;
      row.VH = row.YH + row.VZ + row.JZ;
      row.JH = row.VH + row.CZ + row.EZ;
      row.NH = row.JH + row.KM + row.XM + row.IZ + row.OM;
      row.QM = row.NH + this.JFX + row.RM;
      row.GM = this.OUX(row.QM, 0.04);
      row.AM = this.OUX(this.KHX((DataTable) this.A.BM.UserSchedule9, this.A.BM.UserSchedule9.Line16Column), 0.04);
      row.VM = this.OUX(this.KHX((DataTable) this.A.BM.UserSchedule9, this.A.BM.UserSchedule9.Line17Column), 0.115);
      row.NM = row.AM + row.VM;
      row.DM = row.GM + row.NM;
      // XO adds KO to the bracket result TM, FO gathers the offsets, and QO is MUX of XO and FO.
      row.XO = row.KO + row.TM;
      row.ZO = row.DM;
      row.UO = this.D.S;
      row.OO = this.WZP(0.0551, 0.0261, true);
      row.SO = this.OUX(row.UO, 0.45);
      row.FO = row.ZO + row.OO + row.SO;
      row.QO = this.MUX(row.XO, row.FO);
      if (this.ZHX(this.KHX((DataTable) this.A.BM.T691, MXM.Z(6852))))
        row.IO = this.KHX((DataTable) this.A.BM.T691, MXM.Z(404894));
      else
        row.IO = 0.0;
      row.WO = this.OUX(row.IO, 0.45);
      row.AO = row.QO + row.WO;
      // DIX receives AO before the YO and NO reductions are applied.
      this.DIX(row.AO);
      row.YO = this.KHX((DataTable) this.A.BM.T2209, MXM.Z(404564));
      row.VO = this.MUX(row.AO, row.YO);
      // NO is flatCreditAmount (611) only when WUX holds for this field and this.A.YP is off.
      row.NO = !this.WUX((DataRow) row, MXM.Z(404695)) || this.A.YP ? 0.0 : OMZ.flatCreditAmount;
      row.CO = this.MUX(row.VO, row.NO);
      this.MGX();
      this.BQX();
    }

    /// <summary>
    /// For either of two keys, when this.A.EP is set and P matches, dependent values are written
    /// through KZ.TM with this.A.VM forced true, and its previous value is restored afterwards.
    /// Both keys then return base.PKX with a fixed key; any other key is passed to base.PKX
    /// unchanged.
    /// </summary>
    public override bool PKX(string K, string P, int Z)
    {
      if (K == MXM.Z(6252) || K == MXM.Z(29325))
      {
        if (this.A.EP && P.Equals(MXM.Z(8603)))
        {
          bool previous = this.A.VM;
          this.A.VM = true;
          if (this.WUX((DataRow) this.BX, MXM.Z(8603)))
          {
            this.A.KZ.TM(MXM.Z(6252), MXM.Z(8603), (object) MXM.Z(1005));
            // HX.NP is cleared directly, in addition to the zero written through KZ.TM below.
            if (HX.NP != 0)
              HX.NP = 0;
            this.A.KZ.TM(MXM.Z(16587), MXM.Z(404978), (object) 0);
          }
          else
            this.A.KZ.TM(MXM.Z(6252), MXM.Z(8603), (object) MXM.Z(5195));
          this.A.VM = previous;
        }
        return base.PKX(MXM.Z(16587));
      }
      return base.PKX(K);
    }
  }
}
