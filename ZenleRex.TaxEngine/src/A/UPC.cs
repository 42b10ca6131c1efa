/*
 * Fills the row at index O of several data tables from values held on this partial class and on
 * other tables. RW computes a banded amount, a capped sum RC and a running total MD in an RDB row.
 * SW sums two groups of YEB values, records their signed difference and writes a QBB split row,
 * then runs TW. TW counts qualifying children and lets one of YW, ZW or AX fill its row while the
 * other two rows are zeroed through VW, WW and XW. The row-filling methods fetch their row through
 * accessors keyed by N.KD and return quietly when the row at O is absent or of another type, and
 * flags such as GD, JT, WY and N.GC shared across the class pick their branches.
 */
namespace A {
  using System;
  using System.Data;

  public abstract partial class UPC : TPC {

    /// <summary>
    /// Recomputes the RDB row at O. The final MD is the sum of about thirty row fields, and ND and
    /// PD are derived from it. Helper calls (LAB, MY, AZ or YY, LZ, JW, LW, MW, ZY, NW, HW) sit
    /// between the reads of row fields, so keep their order when editing.
    /// </summary>
    protected void RW() {
      ZenleRex.TaxEngine.TaxDataRep.RDB row = AKY.B(N.KD).Rows[O] as ZenleRex.TaxEngine.TaxDataRep.RDB;
      if (row == null) {
        return;
      }

      LAB();
      // Zeroes 24 columns whose names are built from two BID strings and the numbers i (2–8,
      // skipping 5) and i2 (1–4). Columns built with i = 5 keep their values.
      for (int i = 2; i < 9; i++) {
        for (int i2 = 1; i2 < 5; i2++) {
          if (i != 5) {
            row[BID.B(1044585) + i + BID.B(1051540) + i2] = (object)0.0;
          }

        }

      }

      row.C = IS(BID.B(2489), BID.B(16180));
      // The thresholds L < R < X split C into four bands further down. O, U and AB are fixed
      // amounts added to the result of the second, third and fourth bands, while the first band
      // adds I.
      row.L = (double)42707.0;
      row.R = (double)85414.0;
      row.X = (double)132406.0;

      row.O = (double)6406.0;
      row.U = (double)15802.0;
      row.AB = (double)28020.0;

      // factor is read once from PW. It scales CB, JC and PB and is passed to NW, so all scaled
      // fields use the same value.
      double factor = PW;
      MY();
      row.CB = (float)OB * factor;
      row.DB = IS(BID.B(1827), BID.B(44823));
      row.HB = IS(BID.B(239), BID.B(5736));
      row.QB = IS(BID.B(239), BID.B(5762));
      double total = BT(BID.B(1528), BID.B(2791));
      total += BT(BID.B(1528), BID.B(2804));
      // GD picks AZ or YY and the flag passed to RZ. The same flag later decides whether SD, TD
      // and UD are summed or zeroed, and whether RB goes to CB.NB or CB.MB.
      if (GD) {
        AZ();
        RZ(true);
      }
      else {
        YY();
        RZ(false);
      }
      // FC is recomputed by BAB unless KT reports the row's flag and JT is true. When N.GC is set
      // and WY is false, the recomputed value is forced to 0.
      if (!KT((System.Data.DataRow)row, BID.B(43388)) || !JT) {
        row.FC = BAB();
        if (N.GC) {
          if (!WY) {
            row.FC = (double)0.0;
          }
        }
      }
      LZ();
      row.HC = IS(BID.B(239), BID.B(5803));
      row.IC = IS(BID.B(1827), BID.B(45089));
      row.JC = IT(BT(BID.B(1827), BID.B(45302)), factor);
      JW();
      // Only one of HB and FB keeps a value, as chosen by SS. The other is zeroed, so the two
      // never enter the final total together.
      if (SS(row.HB, row.FB)) {
        row.FB = 0.0;
      }
      else {
        row.HB = 0.0;
      }
      // GD and HD are read from N.IC only when N.GC is set. Otherwise they keep their current
      // values, and GD still enters RC below.
      if (N.GC) {
        row.GD = N.IC.QE(BID.B(1773), BID.B(43832));
        row.HD = N.IC.QE(BID.B(1773), BID.B(43853));
      }
      double limit1 = QHD.I;
      double limit2 = QHD.J;
      double limit3 = QHD.K;
      bool allowFirst = KT((System.Data.DataRow)Q, BID.B(43772));
      bool allowSecond = KT((System.Data.DataRow)Q, BID.B(43787));
      // RC starts from three pairs of amounts, each capped at its own QHD limit. The first pair's
      // caps are skipped one by one when allowFirst or allowSecond from Q is set. Example: limit1
      // = 3000, UC = 3500, XC = 2000 and no flags gives 3000 + 2000 = 5000.
      row.RC = ((row.UC > limit1 && !allowFirst ? limit1 : row.UC) + (row.XC > limit1 && !allowSecond ? limit1 : row.XC));
      row.RC += ((row.VC > limit2 ? limit2 : row.VC) + (row.YC > limit2 ? limit2 : row.YC));
      row.RC += ((row.WC > limit3 ? limit3 : row.WC) + (row.ZC > limit3 ? limit3 : row.ZC));
      row.ID = ET(BID.B(571));
      row.RC += row.ID;
      row.RC += BT(BID.B(1528), BID.B(36804));
      row.RC += row.GD;
      // ED is lowered to RC before it is subtracted. Example: RC = 4000 and ED = 5500 gives ED =
      // 4000 and RC = 0.
      if (row.ED > row.RC) {
        row.ED = row.RC;
      }
      row.RC -= row.ED;
      if (row.RC < 0.0) {
        row.RC = (double)0.0;
      }
      // SC is 3% of P.OB, limited to RB. Example: P.OB = 40000 gives 1200, and with RB = 1000, SC
      // becomes 1000.
      total = P.OB * 0.03;
      row.SC = total < RB ? total : RB;
      row.TC = HT(row.RC, row.SC);
      row.JD = IS(BID.B(239), BID.B(5831));
      row.KD = row.TC + row.JD;
      // Exactly one band runs, chosen by where C falls. Its fields are written and D takes its
      // result, while the other bands' fields keep what they held. Example: C = 50000 lies in
      // (42707, 85414], so M = 7293, N = IT(7293, 0.22) and D = N + O.
      if (row.C <= row.L) {
        row.E = row.C;
        row.G = row.C - row.F;
        row.H = IT(row.G, (double)0.15);
        row.J = row.H + row.I;
        row.D = row.J;
      }
      else if (row.C <= row.R) {
        row.K = row.C;
        row.M = row.C - row.L;
        row.N = IT(row.M, (double)0.22);
        row.P = row.N + row.O;
        row.D = row.P;
      }
      else if (row.C <= row.X) {
        row.Q = row.C;
        row.S = row.C - row.R;
        row.T = IT(row.S, (double)0.26);
        row.V = row.T + row.U;
        row.D = row.V;
      }
      else {
        row.W = row.C;
        row.Y = row.C - row.X;
        row.Z = IT(row.Y, (double)0.29);
        row.BB = row.Z + row.AB;
        row.D = row.BB;
      }

      // When KT reports the flag, XB keeps its entered value up to V.D + V.F. Otherwise XB is
      // replaced by that sum, and in both cases TB caps it next.
      double averageCap = V.D + V.F;
      if (KT((System.Data.DataRow)row, BID.B(43286))) {
        if (row.XB > averageCap) {
          row.XB = averageCap;
        }
      }
      else {
        row.XB = averageCap;
      }
      if (row.XB > TB) {
        row.XB = TB;
      }
      if (GD) {
        CB.NB = row.RB;
      }
      else {
        CB.MB = row.RB;
      }
      // A count from OP or PP replaces JB or MB only when the row's flag is unset and the count is
      // non-negative. A negative count clears the field only when N.GC is set, and otherwise
      // leaves the earlier value. Both fields are then capped at 22.
      if (!KT((System.Data.DataRow)row, BID.B(43071))) {
        int count = OP;
        if (count >= 0) {
          row.JB = count;
        }
        else if (N.GC) {
          row.JB = 0;
        }
      }
      if (row.JB > 22) {
        row.JB = 22;
      }
      if (!KT((System.Data.DataRow)row, BID.B(43124))) {
        int secondCount = PP;
        if (secondCount >= 0) {
          row.MB = secondCount;
        }
        else if (N.GC) {
          row.MB = 0;
        }
      }
      if (row.MB > 22) {
        row.MB = 22;
      }
      LW();
      MW();
      // PB scales the two count-based amounts by factor. Example: JB = 2, UB = 500, MB = 1, VB =
      // 300 and factor = 1 gives LB = 1000, OB = 300 and PB = 1300.
      row.LB = row.JB * UB;
      row.OB = row.MB * VB;
      row.PB = (row.LB + row.OB) * factor;
      if (row.DC > WB) {
        row.DC = WB;
      }
      ZY();
      // row.VB is either 3000 or 0, depending only on this flag.
      if (KT((System.Data.DataRow)row, BID.B(43252))) {
        row.VB = (double)3000.0;
      }
      else {
        row.VB = (double)0.0;
      }
      total = 0.0;
      total += row.CB;
      total += row.DB;
      total += row.FB;
      total += row.HB;
      total += row.PB;
      total += row.QB;
      total += row.RB;
      total += row.SB;
      total += row.TB;
      total += row.UB;
      total += row.VB;
      // With GD false, SD, TD and UD are cleared so the row does not show values that were left
      // out of the total.
      if (GD) {
        total += row.SD;
        total += row.TD;
        total += row.UD;
      }
      else {
        row.SD = 0.0;
        row.TD = 0.0;
        row.UD = 0.0;
      }
      NW(factor);
      row.QC = IT(IS(BID.B(2033), BID.B(2715)), factor);
      row.AC = row.ZB + BT(BID.B(1528), BID.B(36791));
      total += row.XB;
      total += row.AC;
      total += row.CC;
      total += row.QD;
      total += row.DC;
      total += row.FC;
      total += row.GC;
      total += row.HC;
      total += row.IC;
      total += row.JC;
      total += row.KC;
      total += row.LC;
      total += row.MC;
      total += row.QC;
      total += row.KD;
      total += IS(BID.B(943), BID.B(18785));
      // MD holds the full sum, ND is IT of it at 0.15, and PD adds OD, which this method does not
      // set.
      row.MD = total;
      row.ND = IT(total, (double)0.15);
      row.PD = row.ND + row.OD;
      HW();
    }

    protected void SW() {
      ZenleRex.TaxEngine.TaxDataRep.YEB row = YJY.B(N.KD).Rows[O] as ZenleRex.TaxEngine.TaxDataRep.YEB;
      if (row == null) {
        return;
      }

      ZenleRex.TaxEngine.TaxDataRep.QBB split = WPY.B(N.KD).Rows[O] as ZenleRex.TaxEngine.TaxDataRep.QBB;
      row.E = IS(BID.B(1827), BID.B(44615));
      // J starts as the sum of eleven BT lookups.
      row.J = BT(BID.B(1528), BID.B(2856)) + BT(BID.B(2330), BID.B(2856)) + BT(BID.B(2434), BID.B(11986)) + BT(BID.B(2296), BID.B(2856)) + BT(BID.B(2368), BID.B(2856)) + BT(BID.B(2368), BID.B(11429)) + BT(BID.B(2383), BID.B(2856)) + BT(BID.B(2415), BID.B(11973)) + BT(BID.B(2351), BID.B(2856)) + BT(BID.B(1573), BID.B(36765)) + BT(BID.B(1533), BID.B(2856));
      // The QBB split records J on both sides of an adjustment by LB. With the flag unset, MB is J
      // before and NB is J after subtracting LB (J = 10000, LB = 1500 gives MB = 10000 and NB =
      // 8500). With the flag set, OB is J before and PB is J after adding LB. When KD holds, the
      // other pair is read from JD instead of derived.
      if (!KT(BID.B(1124), BID.B(21590))) {
        split.MB = row.J;
        row.J -= split.LB;
        split.NB = row.J;
        if (KD) {
          split.OB = JD.QE(BID.B(1124), BID.B(21917));
          split.PB = JD.QE(BID.B(1124), BID.B(21934));
        }
        else {
          split.PB = split.OB + split.LB;
        }
      }
      else {
        split.OB = row.J;
        row.J += split.LB;
        split.PB = row.J;
        if (KD) {
          split.MB = JD.QE(BID.B(1124), BID.B(21883));
          split.NB = JD.QE(BID.B(1124), BID.B(21900));
        }
        else {
          split.NB = HT(split.MB, split.LB);
        }
      }
      // Outside GD, three more amounts are added to J. M keeps J before K is added, and J is then
      // floored at 0.
      if (!GD) {
        row.J += BT(BID.B(994), BID.B(19299));
        row.J += BT((System.Data.DataTable)OTY.B(N.KD), BID.B(2869));
        row.J += BT((System.Data.DataTable)NTY.B(N.KD), BID.B(2869));
        row.M = row.J;
        row.J += row.K;
      }
      if (row.J < 0.0) {
        row.J = (double)0.0;
      }
      if (GD) {
        bool capped = false;
        // The cap on N is IT at 0.45 of a limit rebuilt from J's sources. The 1528 table is summed
        // row by row, skipping null cells, rows whose ZS-mapped value matches a given string, and
        // any row whose conversion throws. The 1533 term is left out, and the 21872 value is
        // subtracted or added by the same flag that chose the split direction.
        if (LS(row.N)) {
          double limit = 0.0;
          System.Data.DataTable table = N.ND(BID.B(1528));
          if (table != null) {
            for (int i = 0; i < table.Rows.Count; i++) {
              try {
                if (table.Rows[i].IsNull(table.Columns[BID.B(2856)])) {
                  continue;
                }

                if (!ZS(table.Rows[i][BID.B(2726)].ToString()).Equals(BID.B(1043921))) {
                  limit += System.Convert.ToDouble(table.Rows[i][BID.B(2856)]);
                }
              }
              catch (System.Exception) {
                continue;
              }
            }

          }
          limit += BT(BID.B(2330), BID.B(2856));
          limit += BT(BID.B(2434), BID.B(11986));
          limit += BT(BID.B(2296), BID.B(2856));
          limit += BT(BID.B(2368), BID.B(2856));
          limit += BT(BID.B(2368), BID.B(11429));
          limit += BT(BID.B(2383), BID.B(2856));
          limit += BT(BID.B(2415), BID.B(11973));
          limit += BT(BID.B(2351), BID.B(2856));
          limit += BT(BID.B(1573), BID.B(36765));
          if (!KT(BID.B(1124), BID.B(21590))) {
            limit -= IS(BID.B(1124), BID.B(21872));
          }
          else {
            limit += IS(BID.B(1124), BID.B(21872));
          }
          limit = IT(limit, (double)0.45);
          // capped is set only when N is lowered here. Either capped or DE matching a given string
          // triggers HP.
          if (row.N > limit) {
            capped = true;
            row.N = limit;
          }
        }
        // Under GD, O is derived from J and N through HT. R, DB and Q are cleared to match their
        // exclusion from EB, and clearing H removes it from I.
        row.O = HT(row.J, row.N);
        row.V = HT(row.S, Q.TD);
        row.H = 0.0;
        row.R = 0.0;
        row.DB = 0.0;
        row.Q = 0.0;
        // P is IT at 0.165 of one IS amount when LS accepts it, and of R.L otherwise.
        if (LS(IS(BID.B(1632), BID.B(38608)))) {
          row.P = IT(IS(BID.B(1632), BID.B(38661)), 0.165);
        }
        else {
          row.P = IT(R.L, (double)0.165);
        }
        CB.TC = 0.0;
        CB.UC = 0.0;
        if (capped || DE.Equals(BID.B(15711))) {
          HP();
        }
      }
      else {
        // Outside GD, Q is kept only when XO matches a given string. O, P, V and N are cleared,
        // and CB.UC is dropped whenever LS accepts CB.TC.
        if (!XO.Equals(BID.B(1043589))) {
          row.Q = 0.0;
        }
        row.O = 0.0;
        row.P = 0.0;
        row.V = 0.0;
        row.N = 0.0;
        CB.TC = BT(BID.B(994), BID.B(19299)) + S.K;
        CB.UC = BT(BID.B(994), BID.B(19242)) + S.L;
        if (LS(CB.TC)) {
          CB.UC = 0.0;
        }
      }
      BY();
      if (!N.BC) {
        row.W = IS(BID.B(1827), BID.B(46032));
      }
      else {
        row.W = (double)0.0;
      }
      // W is cleared when LS accepts it and either U test passes: NG false with a four-character
      // AC, or PG false with a four-character BC. Because && binds tighter than ||, each pair is
      // tested as a unit.
      if (LS(row.W)) {
        if (!U.NG()&& U.AC.Length==4 || !U.PG()&& U.BC.Length==4) {
          row.W = (double)0.0;
        }
      }
      row.AB = ES(BID.B(13155));
      double total = 0.0;
      total += row.C;
      total += row.D;
      total += row.E;
      total += row.F;
      total += row.G;
      total += row.H;
      row.I = total;
      // The base of EB is O under GD and J otherwise, and R, S, DB and Q are added only outside
      // GD.
      if (GD) {
        total = row.O;
      }
      else {
        total = row.J;
      }
      RY();
      row.CB = ET(BID.B(432));
      total += row.P;
      total += row.V;
      total += row.W;
      total += row.X;
      total += row.Z;
      total += row.AB;
      total += row.BB;
      total += row.CB;
      if (!GD) {
        total += row.R;
        total += row.S;
        total += row.DB;
        total += row.Q;
      }
      row.EB = total;
      // The signed difference is split into two non-negative fields. Example: I = 5000 and EB =
      // 6200 gives FB = −1200, HB = 1200 and GB = 0.
      row.FB = row.I - row.EB;
      if (row.FB < 0.0) {
        row.HB = -row.FB;
        row.GB = (double)0.0;
      }
      else {
        row.GB = row.FB;
        row.HB = (double)0.0;
      }
      QP();
      ZenleRex.TaxEngine.TaxDataRep.HCB member = MTY.B(N.KD).Rows[O] as ZenleRex.TaxEngine.TaxDataRep.HCB;
      // When the member row's flag is set, its K, M and L strings are blanked.
      if (KT((System.Data.DataRow)member, BID.B(29860))) {
        member.K = member.M = member.L = "";
      }
      // Any exception from TW is discarded. SW's fields stay written, and TW's row may be only
      // partly filled.
      try {
        TW();
      }
      catch (System.Exception) {
      }
    }

    private void TW() {
      // Fills the OBB row. It counts qualifying children and has UW, YW, ZW or AX set their rows.
      // It then computes or copies four amounts and their mean GC, copies many values from N.IC
      // when N.GC is set, and splits H or TB four ways.
      ZenleRex.TaxEngine.TaxDataRep.OBB row = PTY.B(N.KD).Rows[O] as ZenleRex.TaxEngine.TaxDataRep.OBB;
      if (row == null) {
        return;
      }

      bool shared = N.GC;
      int children = 0;
      int custodial = 0;
      // A child counts when XB() is false, E has exactly 8 characters, and ZGD.B minus the number
      // in E's first four characters is below 18. A value 17 below ZGD.B counts, while one 18
      // below does not. A non-numeric prefix makes Convert.ToInt32 throw, which ends TW. custodial
      // counts the subset where LC() is false and L matches a given string.
      foreach (DataRow dataRow in NPY.B(N.KD).Rows)
      {
        ZenleRex.TaxEngine.TaxDataRep.BZ child = dataRow as ZenleRex.TaxEngine.TaxDataRep.BZ;
        if (!child.XB()) {
          if (child.E.Length == 8) {
            int birthYear = System.Convert.ToInt32(child.E.Substring(0, 4));
            if (ZGD.B - birthYear < 18) {
              children++;
              if (!child.LC() && child.L.Equals(BID.B(1043450)))
              {
                custodial++;
              }
            }
          }
        }
      }

      // Only one of the OZ, PZ and QZ rows keeps computed values. UW clears all three, and YW, ZW
      // and AX each clear the other two before filling their own. JT selects YW regardless of the
      // child count.
      if (U.LG() || !U.ZB.Equals(BID.B(1043790))) {
        UW();
      }
      else if (JT) {
        YW(children);
      }
      else if (children == 0) {
        ZW(children);
      }
      else {
        AX(children);
      }
      // Unless both N.GC and WY hold, CX, DX and EX run and VB, BC, DC and FC are zeroed.
      // Otherwise those four are read from N at index N.HC and UB, AC, CC and EC are zeroed. GC
      // divides four of these by 12, and EC is left out when XO matches a given string. Example:
      // 1200 + 2400 + 600 + 0 gives 350.
      if (!shared || !WY) {
        CX(children);
        DX(children);
        EX(custodial);
        row.VB = (double)0.0;
        row.BC = (double)0.0;
        row.DC = (double)0.0;
        row.FC = (double)0.0;
        if (XO.Equals(BID.B(1044471))) {
          row.GC = (row.UB + row.AC + row.CC) / 12.0;
        }
        else {
          row.GC = (row.UB + row.AC + row.CC + row.EC) / 12.0;
        }
      }
      else {
        row.UB = (double)0.0;
        row.AC = (double)0.0;
        row.CC = (double)0.0;
        row.EC = (double)0.0;
        if (shared) {
          int index = N.HC;
          row.VB = N.QE(index, BID.B(1098), BID.B(20650));
          row.BC = N.QE(index, BID.B(1098), BID.B(20704));
          row.DC = N.QE(index, BID.B(1098), BID.B(20728));
          row.FC = N.QE(index, BID.B(1098), BID.B(20748));
          row.GC = (row.VB + row.BC + row.DC + row.FC) / 12.0;
        }
        else {
          row.VB = (double)0.0;
          row.BC = (double)0.0;
          row.DC = (double)0.0;
          row.FC = (double)0.0;
        }
      }
      row.C = U.C;
      row.E = P.LB + P.NB;
      row.F = IS(BID.B(797), BID.B(15512), 0) + IS(BID.B(797), BID.B(15527), 0);
      row.G = IS(BID.B(797), BID.B(15512), 1) + IS(BID.B(797), BID.B(15527), 1);
      if (shared) {
        ZGD source = N.IC;
        row.D = U.LB;
        row.I = source.QE(BID.B(1860), BID.B(15199));
        row.J = source.QE(BID.B(1098), BID.B(20102));
        row.K = source.QE(BID.B(1933), BID.B(15542));
        row.L = source.QE(BID.B(2489), BID.B(16165));
        row.M = source.QE(BID.B(2489), BID.B(16180));
        row.N = source.QE(BID.B(2524), BID.B(15606));
        row.O = source.QE(BID.B(2524), BID.B(15651));
        row.P = source.QE(BID.B(2524), BID.B(15681));
        row.Q = source.QE(BID.B(2524), BID.B(15696));
        row.R = source.QE(BID.B(2524), BID.B(15921));
        row.S = source.QE(BID.B(2524), BID.B(15951));
        row.T = source.QE(BID.B(2524), BID.B(15936));
        row.U = source.QE(BID.B(772), BID.B(15199), 0);
        row.V = source.QE(BID.B(1098), BID.B(20121));
        row.W = source.QE(BID.B(797), BID.B(15542), 0);
        row.X = source.QE(BID.B(859), BID.B(16165), 0);
        row.Y = source.QE(BID.B(859), BID.B(16180), 0);
        row.Z = source.QE(BID.B(828), BID.B(15606), 0);
        row.AB = source.QE(BID.B(828), BID.B(15651), 0);
        row.BB = source.QE(BID.B(828), BID.B(15681), 0);
        row.CB = source.QE(BID.B(828), BID.B(15696), 0);
        row.DB = source.QE(BID.B(828), BID.B(15921), 0);
        row.EB = source.QE(BID.B(828), BID.B(15951), 0);
        row.FB = source.QE(BID.B(828), BID.B(15936), 0);
        row.GB = source.QE(BID.B(772), BID.B(15199), 1);
        row.HB = source.QE(BID.B(1098), BID.B(20142));
        row.IB = source.QE(BID.B(797), BID.B(15542), 1);
        row.JB = source.QE(BID.B(859), BID.B(16165), 1);
        row.KB = source.QE(BID.B(859), BID.B(16180), 1);
        row.LB = source.QE(BID.B(828), BID.B(15606), 1);
        row.MB = source.QE(BID.B(828), BID.B(15651), 1);
        row.NB = source.QE(BID.B(828), BID.B(15681), 1);
        row.OB = source.QE(BID.B(828), BID.B(15696), 1);
        row.PB = source.QE(BID.B(828), BID.B(15921), 1);
        row.QB = source.QE(BID.B(828), BID.B(15951), 1);
        row.RB = source.QE(BID.B(828), BID.B(15936), 1);
        row.SB = source.SE(BID.B(1881), BID.B(47760));
        row.TB = source.QE(BID.B(1098), BID.B(20163));
        row.VB = source.QE(BID.B(1098), BID.B(20650));
      }
      else {
        row.D = BID.B(1051543);
        row.I = 0.0;
        row.J = 0.0;
        row.K = 0.0;
        row.L = 0.0;
        row.M = 0.0;
        row.N = 0.0;
        row.O = 0.0;
        row.P = 0.0;
        row.Q = 0.0;
        row.R = 0.0;
        row.S = 0.0;
        row.T = 0.0;
        row.U = 0.0;
        row.V = 0.0;
        row.W = 0.0;
        row.X = 0.0;
        row.Y = 0.0;
        row.Z = 0.0;
        row.AB = 0.0;
        row.BB = 0.0;
        row.CB = 0.0;
        row.DB = 0.0;
        row.EB = 0.0;
        row.FB = 0.0;
        row.GB = 0.0;
        row.HB = 0.0;
        row.IB = 0.0;
        row.JB = 0.0;
        row.KB = 0.0;
        row.LB = 0.0;
        row.MB = 0.0;
        row.NB = 0.0;
        row.OB = 0.0;
        row.PB = 0.0;
        row.QB = 0.0;
        row.RB = 0.0;
        row.SB = "";
        row.TB = 0.0;
        row.VB = 0.0;
      }
      // amount is H unless NS rejects it, in which case TB is used. Below 25 the whole amount goes
      // into WB; from 25 upward each of the four fields gets IT(amount, 0.25). Example: amount =
      // 20 gives WB = 20 and XB = YB = ZB = 0.
      double amount = row.H;
      if (NS(amount)) {
        amount = row.TB;
      }
      if (amount < 25.0) {
        row.WB = amount;
        row.XB = 0.0;
        row.YB = 0.0;
        row.ZB = 0.0;
      }
      else {
        row.WB = IT(amount, (double)0.25);
        row.XB = IT(amount, (double)0.25);
        row.YB = IT(amount, (double)0.25);
        row.ZB = IT(amount, (double)0.25);
      }
    }

    /// <summary>
    /// Clears the computed fields of the OZ, PZ and QZ rows.
    /// </summary>
    private void UW() {
      VW();
      WW();
      XW();
    }

    /// <summary>
    /// Zeroes the OZ fields F–K, M, O and P, while C, D, E, L and N keep their values.
    /// </summary>
    private void VW() {
      ZenleRex.TaxEngine.TaxDataRep.OZ row = QTY.B(N.KD).Rows[O] as ZenleRex.TaxEngine.TaxDataRep.OZ;
      if (row == null) {
        return;
      }

      row.F = 0.0;
      row.G = 0.0;
      row.H = 0.0;
      row.I = 0.0;
      row.J = 0.0;
      row.K = 0.0;
      row.M = 0.0;
      row.O = 0.0;
      row.P = 0.0;
    }

    /// <summary>
    /// Zeroes every PZ field that ZW writes except C and E.
    /// </summary>
    private void WW() {
      ZenleRex.TaxEngine.TaxDataRep.PZ row = RTY.B(N.KD).Rows[O] as ZenleRex.TaxEngine.TaxDataRep.PZ;
      if (row == null) {
        return;
      }

      row.D = 0.0;
      row.F = 0.0;
      row.H = 0.0;
      row.I = 0.0;
      row.J = 0.0;
      row.K = 0.0;
      row.L = 0.0;
      row.M = 0.0;
      row.N = 0.0;
      row.P = 0.0;
      row.R = 0.0;
      row.S = 0.0;
    }

    /// <summary>
    /// Zeroes the QZ fields F, H–L and N–P.
    /// </summary>
    private void XW() {
      ZenleRex.TaxEngine.TaxDataRep.QZ row = STY.B(N.KD).Rows[O] as ZenleRex.TaxEngine.TaxDataRep.QZ;
      if (row == null) {
        return;
      }

      row.F = 0.0;
      row.H = 0.0;
      row.I = 0.0;
      row.J = 0.0;
      row.K = 0.0;
      row.L = 0.0;
      row.N = 0.0;
      row.O = 0.0;
      row.P = 0.0;
    }

    /// <summary>
    /// G is 530 plus 140 per child, so 2 children give 810. K is floored at 0 and passed with 34561
    /// to HT. O is 5% of that result, and P = HT(G, O) is stored through GT under the key ZW and AX
    /// also use.
    /// </summary>
    private void YW(int children) {
      ZenleRex.TaxEngine.TaxDataRep.OZ row = QTY.B(N.KD).Rows[O] as ZenleRex.TaxEngine.TaxDataRep.OZ;
      if (row == null) {
        return;
      }

      WW();
      XW();
      row.C = (double)265.0;
      row.D = (double)265.0;
      row.E = children;
      row.F = (double)children * 140.0;
      row.G = row.C + row.D + row.F;
      row.H = HT(IS(BID.B(1933), BID.B(15542)), WX + Y.JF) + HT(IS(BID.B(1881), BID.B(47508)), CB.FC + CB.HD);
      row.I = V.L + U.QB;
      row.J = U.RB + P.L;
      row.K = row.H - row.I + row.J;
      if (row.K < 0.0) {
        row.K = (double)0.0;
      }
      row.L = (double)34561.0;
      row.M = HT(row.K, row.L);
      row.O = row.M * 0.05;
      row.P = HT(row.G, row.O);
      GT(BID.B(1098), BID.B(20163), row.P);
    }

    private void ZW(int children) {
      ZenleRex.TaxEngine.TaxDataRep.PZ row = RTY.B(N.KD).Rows[O] as ZenleRex.TaxEngine.TaxDataRep.PZ;
      if (row == null) {
        return;
      }

      VW();
      XW();
      row.C = (double)265.0;
      row.D = HT(IS(BID.B(1933), BID.B(15542)), WX);
      row.E = (double)8608.0;
      row.F = HT(row.D, row.E);
      row.H = row.F * 0.02;
      row.I = row.H;
      if (row.I > 140.0) {
        row.I = (double)140.0;
      }
      row.J = row.C + row.I;
      row.K = row.D;
      row.L = V.L;
      row.M = P.L;
      row.N = row.K - row.L + row.M;
      if (row.N < 0.0) {
        row.N = (double)0.0;
      }
      row.P = HT(row.N, (double)34561.0);
      row.R = row.P * 0.05;
      row.S = HT(row.J, row.R);
      GT(BID.B(1098), BID.B(20163), row.S);
    }

    /// <summary>
    /// H is 265 + 265, plus 140 for each child after the first, plus a further 140. Three children
    /// give 530 + 280 + 140 = 950, the same as YW's G for that count. L, N, P and Q then follow
    /// YW's steps.
    /// </summary>
    private void AX(int children) {
      ZenleRex.TaxEngine.TaxDataRep.QZ row = STY.B(N.KD).Rows[O] as ZenleRex.TaxEngine.TaxDataRep.QZ;
      if (row == null) {
        return;
      }

      VW();
      WW();
      row.C = (double)265.0;
      row.D = (double)265.0;
      row.E = children - 1;
      row.F = (double)(children - 1) * 140.0;
      row.G = 140.0;
      row.H = row.C + row.D + row.F + row.G;
      row.I = HT(IS(BID.B(1933), BID.B(15542)), WX + Y.JF);
      row.J = V.L;
      row.K = P.L;
      row.L = row.I - row.J + row.K;
      if (row.L < 0.0) {
        row.L = (double)0.0;
      }
      row.N = HT(row.L, (double)34561.0);
      row.P = row.N * 0.05;
      row.Q = HT(row.H, row.P);
      GT(BID.B(1098), BID.B(20163), row.Q);
    }

    /// <summary>
    /// Sums a rate per child by age band (under 7, 7–11, 12–15 and 16–17) and multiplies by 12;
    /// ages 18 and over add nothing. Example: ages 5 and 13 give (107.66 + 128.66) × 12 = 2835.84.
    /// Children are filtered as in TW.
    /// </summary>
    private double BX() {
      int youngest = 0;
      int younger = 0;
      int older = 0;
      int oldest = 0;
      foreach (DataRow dataRow in NPY.B(N.KD).Rows)
      {
        ZenleRex.TaxEngine.TaxDataRep.BZ child = dataRow as ZenleRex.TaxEngine.TaxDataRep.BZ;
        if (!child.XB()) {
          if (child.E.Length == 8) {
            int age = ZGD.B - System.Convert.ToInt32(child.E.Substring(0, 4));
            if (age < 7) {
              youngest++;
            }
            else if (age < 12) {
              younger++;
            }
            else if (age < 16) {
              older++;
            }
            else if (age < 18) {
              oldest++;
            }
          }
        }
      }
      return ((double)youngest * 107.66 + (double)younger * 115.0 + (double)older * 128.66 + (double)oldest * 136.25) * 12.0;
    }

    /// <summary>
    /// The base is 117.08 × 12 per child, or BX's banded total when XO matches a given string, and
    /// each child beyond two adds 8.16 × 12. Example: 3 children give 4214.88 + 97.92 = 4312.8. The
    /// rate applied to income above 42707 goes from 0.02 to 0.04 once there is more than one child.
    /// </summary>
    private void CX(int children) {
      double amount = (double)children * 117.08 * 12.0;
      if (XO.Equals(BID.B(1044471))) {
        amount = BX();
      }
      double extra = 0.0;
      if (children > 2) {
        extra = (double)(children - 2) * 8.16 * 12.0;
      }
      double total = amount + extra;
      double income = IS(BID.B(1933), BID.B(15542)) + IS(BID.B(1881), BID.B(47508));
      double threshold = (double)42707.0;
      double excess = HT(income, threshold);
      double reduction = IT(excess, (double)0.02);
      if (children > 1) {
        reduction = IT(excess, (double)0.04);
      }
      double result = HT(total, reduction);
      GT(BID.B(1098), BID.B(20650), result);
    }

    /// <summary>
    /// The tiers are 2176.92 for the first child, 1926 for the second and 152.66 × 12 for each
    /// further child. The rate applied to income above 24863 rises with the count: 0.122, 0.23,
    /// then 0.333. Example: 3 children give 5934.84 at rate 0.333, and with no children the total
    /// is 0.
    /// </summary>
    private void DX(int children) {
      double first = 0.0;
      double rate = (double)0.122;
      if (children > 0) {
        first = 2176.92;
      }
      double second = 0.0;
      if (children > 1) {
        second = (double)1926.0;
        rate = (double)0.23;
      }
      double others = 0.0;
      if (children > 2) {
        others = (double)(children - 2) * 152.66 * 12.0;
        rate = (double)0.333;
      }
      double total = first + second + others;
      double income = IS(BID.B(1933), BID.B(15542)) + IS(BID.B(1881), BID.B(47508));
      double threshold = (double)24863.0;
      double excess = HT(income, threshold);
      double reduction = IT(excess, rate);
      double result = HT(total, reduction);
      GT(BID.B(1098), BID.B(20704), result);
    }

    /// <summary>
    /// Receives the custodial count from TW. Each child adds 214.58 × 12, so 1 gives 2574.96, and
    /// the income rule matches CX.
    /// </summary>
    private void EX(int children) {
      double amount = (double)children * 214.58 * 12.0;
      double income = IS(BID.B(1933), BID.B(15542)) + IS(BID.B(1881), BID.B(47508));
      double excess = HT(income, (double)42707.0);
      double reduction = IT(excess, (double)0.02);
      if (children > 1) {
        reduction = IT(excess, (double)0.04);
      }
      double result = HT(amount, reduction);
      GT(BID.B(1098), BID.B(20728), result);
    }

    /// <summary>
    /// The tiers 715, 650, 390 and 130 cover the first four children, so four or more give 1885,
    /// which equals the cap's ceiling. The cap is 8% of HT(earnings, 2760), and the result is
    /// reduced by 4% of HT(income, 34897).
    /// </summary>
    private double FX(int children) {
      double amount = 0.0;
      double earnings = V.D + IS(BID.B(1881), BID.B(47508));
      double income = IS(BID.B(1933), BID.B(15542)) + IS(BID.B(1881), BID.B(47508));
      if (children > 0) {
        amount += (double)715.0;
      }
      if (children > 1) {
        amount += (double)650.0;
      }
      if (children > 2) {
        amount += (double)390.0;
      }
      if (children > 3) {
        amount += (double)130.0;
      }
      double cap = HT(earnings, (double)2760.0) * 0.08;
      if (cap > 1885.0) {
        cap = (double)1885.0;
      }
      if (amount > cap) {
        amount = cap;
      }
      double reduction = HT(income, (double)34897.0) * 0.04;
      return HT(amount, reduction);
    }

    /// <summary>
    /// Returns a value only when earnings exceed 10000 and income is below 21480, and returns 0
    /// otherwise. Example: 3 children give 12 + 6.96 + 5.83 × 12 = 88.92.
    /// </summary>
    private double GX(int children) {
      double amount = 0.0;
      double earnings = V.D + IS(BID.B(1881), BID.B(47508));
      double income = IS(BID.B(1933), BID.B(15542)) + IS(BID.B(1881), BID.B(47508));
      if (earnings > 10000.0 && income < 21480.0) {
        if (children > 0) {
          amount += (double)12.0;
        }
        if (children > 1) {
          amount += 6.959999999999999;
        }
        double others = 0.0;
        if (children > 2) {
          others = (double)(children - 2) * 5.83 * 12.0;
        }
        amount += others;
        return amount;
      }
      return (double)0.0;
    }

    /// <summary>
    /// Writes FX or GX under one key depending on XO, and writes nothing for any other XO.
    /// </summary>
    private void HX(int children, int other) {
      string status = XO;
      if (status == BID.B(1044471)) {
        GT(BID.B(1098), BID.B(20748), FX(children));
      }
      else if (status == BID.B(1044476)) {
        GT(BID.B(1098), BID.B(20748), GX(children));
      }
    }

    /// <summary>
    /// Virtual so subclasses can replace it. The base version clears S.JB and S.KB, and SW calls it
    /// after the YEB totals are set.
    /// </summary>
    protected virtual void QP() {
      S.JB = (double)0.0;
      S.KB = (double)0.0;
    }

    /// <summary>
    /// Fills the XEB row and sets BB to P.OB minus the row total, floored at 0 (P.OB = 30000 with a
    /// total of 32000 gives 0). H is replaced by V.SB unless P.MB exceeds JC and V.RB is positive.
    /// </summary>
    private void IX() {
      ZenleRex.TaxEngine.TaxDataRep.XEB row = XJY.B(N.KD).Rows[O] as ZenleRex.TaxEngine.TaxDataRep.XEB;
      if (row == null) {
        return;
      }

      row.C = BT(BID.B(1528), BID.B(13262));
      row.D = BT(BID.B(1528), BID.B(13142));
      if (!(P.MB > JC) || !(V.RB > 0.0)) {
        row.H = V.SB;
      }
      row.F = BT(BID.B(1528), BID.B(13168)) + BT(BID.B(1528), BID.B(4904));
      row.G = IS(BID.B(1243), BID.B(2660)) / 2.0;
      row.E = row.F + row.G + IS(BID.B(1632), BID.B(6600)) + IS((System.Data.DataTable)CQY.B(N.KD), BID.B(18858));
      row.T = IS(BID.B(2368), BID.B(11416));
      // U weights two IS values. Example: 1000 and 200 give 150 + 100 = 250. V through Z enter S
      // as already stored.
      row.U = IS(BID.B(2210), BID.B(53532)) * 0.15 + IS(BID.B(2210), BID.B(53650)) * 0.5;
      row.S = row.T + row.U + row.V + row.W + row.X + row.Y + row.Z;
      row.I = row.J + row.K;
      double total = 0.0;
      total += row.C;
      total += row.D;
      total += row.E;
      total += row.H;
      total += row.I;
      row.L = row.M + row.O + row.N;
      total += row.L;
      total += row.P;
      total += row.Q;
      // When LS accepts this value, the first SPC for that key is fetched and OO is run on it,
      // between adding Q and adding R.
      if (LS(IS(BID.B(1500), BID.B(3439)))) {
        SPC form = N.GF(BID.B(1500), 0);
        if (form != null)
          form.OO();
      }
      total += row.R;
      total += row.S;
      row.AB = total;
      double remaining = P.OB - total;
      row.BB = remaining < 0.0 ? 0.0 : remaining;
      // RW runs before MAB and again after it. The second pass recomputes RW's fields from the
      // state MAB leaves and overwrites the first.
      RW();
      MAB();
      RW();
    }
  }
}
